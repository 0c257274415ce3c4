/*
 * Login result codes with gapped values; no member is zero, so default(LoginDataCode) has no name.
 */
namespace TalreTra.Enums
{
    public enum LoginDataCode
    {
        LOGIN_SUCCESSFUL = 1,
        LOGIN_FAILED = 10,
        ACCOUNT_EXIST = 61,
        THERE_ARE_ACCOUNT = 62,
        THERE_ARE_MULTIPLE_ACCOUNTS = 63,
        ACCOUNT_NEED_TO_BE_COMPLETED = 81,
        LOGIN_FAILED_SERVER = 100
    }
}
