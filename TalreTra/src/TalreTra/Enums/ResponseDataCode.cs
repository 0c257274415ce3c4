/*
 * An integer status such as 403 casts straight to its member.
 */
namespace TalreTra.Enums
{
    public enum ResponseDataCode
    {
        #region Statusy HTTP, używane w autlogowaniu
        SUCCESS = 200,
        UNAUTHORIZED_ACCESS = 403,
        FAIL = 500
        #endregion
    }
}
