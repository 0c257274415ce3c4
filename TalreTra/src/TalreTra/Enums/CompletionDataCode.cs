/*
 * Account completion result codes; NONE, zero, is what unset fields hold.
 */
namespace TalreTra.Enums
{
    public enum CompletionDataCode
    {
        NONE = 0,
        COMPLETION_SUCCESSFUL = 1,
        FORBIDDEN_COMPLETION = 2,
        EMAIL_EXISTS = 10,
        COMPLETION_ERROR = 100
    }
}
