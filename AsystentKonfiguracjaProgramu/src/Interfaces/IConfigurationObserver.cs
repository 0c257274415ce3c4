/*
 * Lets an object take in a Konfiguracja handed to it through LoadConfiguration.
 */
namespace AsystentKonfiguracjaProgramu.Interfaces
{
    public interface IConfigurationObserver
    {
        void LoadConfiguration(Entities.Konfiguracja config);
    }
}
