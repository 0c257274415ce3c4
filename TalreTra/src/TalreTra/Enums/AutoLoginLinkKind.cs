/*
 * Two auto-login link kinds; ACCOUNT, at zero, is the default value.
 */
namespace TalreTra.Enums
{
    public enum AutoLoginLinkKind
    {
        ACCOUNT = 0,
        LICENSE = 1
    }
}
