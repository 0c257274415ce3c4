namespace Nordazo.InternetConnection.Texts
{
    /// <summary>
    /// Przechowuje statyczne komunikaty klasy InternetConnection.
    /// </summary>
    public static class InternetConnectionTexts
    {
        /// <summary>
        /// Błąd: Wystąpił podczas pobierania pliku.
        /// </summary>
        public static string ErrorDownloadingFileGeneral { get { return "Wystąpił wyjątek podczas pobierania pliku: "; } }
        /// <summary>
        /// Pobrany plik jest pusty.
        /// </summary>
        public static string ErrorDownloadingFileEmptyFile { get { return "Pobrany plik jest pusty."; } }
    }
}
