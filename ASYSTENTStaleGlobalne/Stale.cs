namespace ASYSTENTStaleGlobalne
{
    /// <summary>
    /// Nazwy plików list modułów w katalogu roaming programu (te same, co w Kontrolki/BrowserWebPage).
    /// </summary>
    public static class KonfiguracjaPliku
    {
        /// <summary>
        /// Lista modułów zapisana lokalnie: daty stron, które program ma u siebie.
        /// </summary>
        public const string NazwaPlikuModulow = "ListaModulovDostepnychDlaWebpage.xml";

        /// <summary>
        /// Lista modułów pobrana z serwera (AppUpdate.UpdateManager).
        /// </summary>
        public const string NazwaPlikuModulowReklam = "ListaModulov.xml";
    }

    /// <summary>
    /// Nazwy katalogów programu w katalogu roaming.
    /// </summary>
    public static class KonfiguracjaKatalogu
    {
        /// <summary>
        /// Katalog stron zapisanych lokalnie.
        /// </summary>
        public const string KatalogZeStronamiPomocy = "StronyInternetowe";
    }
}
