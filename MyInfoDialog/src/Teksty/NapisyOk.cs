namespace MyInfoDialog.Teksty
{
    /// <summary>
    /// Napisy na przycisku zamykającym okna MyError i MyInformacja.
    /// </summary>
    public static class NapisyOk
    {
        public static string ZamknijOkno { get { return Properties.Resources.ZamknijOkno; } }
    }
}
