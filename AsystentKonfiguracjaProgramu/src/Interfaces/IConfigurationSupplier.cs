/*
 * Exposes a settable Konfiguracja, lets observers register and unregister, and saves the
 * configuration, returning a Status for the outcome.
 */
using StatusOperacji;
using AsystentKonfiguracjaProgramu.Entities;

namespace AsystentKonfiguracjaProgramu.Interfaces
{
    public interface IConfigurationSupplier
    {
        Konfiguracja Configuration { get; set; }
        void Subscribe(IConfigurationObserver observer);
        void Unsubscribe(IConfigurationObserver observer);
        Status SaveConfiguration();
    }
}
