/*
 * Kinds of edit; UNKNOWN comes first, so it is the default value.
 */
namespace AsystentKalendarz.Enums
{
    public enum EditOperations
    {
        UNKNOWN,
        ADD,
        EDTIT,
        REMOVE
    }
}
