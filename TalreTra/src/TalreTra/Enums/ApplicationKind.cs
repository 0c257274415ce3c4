/*
 * Application kinds with explicit values; NONE, at zero, is the default.
 */
namespace TalreTra.Enums
{
    /// <summary>
    /// Typy aplikacji
    /// </summary>
    public enum ApplicationKind
    {
        NONE = 0,
        DRUKI_NORDAZO = 1,
        ASYSTENT_NORDAZO = 2,
        E_WYDANIE = 3
    }
}
