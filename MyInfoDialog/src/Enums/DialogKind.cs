/*
 * Lists six dialog kinds numbered 1 to 6, so default(DialogKind) matches no member.
 */
namespace MyInfoDialog.Enums
{
    public enum DialogKind
    {
        INFORMACJA = 1,
        PYTANIE = 2,
        ERROR = 3,
        /// <summary>
        /// These three repeat the first three names with a CENTERPARENT suffix.
        /// </summary>
        INFORMACJACENTERPARENT = 4,
        PYTANIECENTERPARENT = 5,
        ERRORCENTERPARENT = 6
    }
}
