/*
 * Information kinds with fixed values; NONE, zero, is what unassigned fields hold.
 */
namespace TalreTra.Enums
{
    public enum InformationKind
    {
        NONE = 0,
        INFORMATION_ABOUT_ACCOUNT_COMPLETION = 1,
        INFORMATION_ABOUT_PROCESSING_EMAIL = 2,
        INFORMATION_ABOUT_DATA_SECURITY = 3
    }
}
