using ASYSTENTUstawienia;

namespace TempStorage
{
    /// <summary>
    /// Miejsce na pliki tymczasowe programu.
    /// </summary>
    public static class TempPathProvider
    {
        /// <summary>
        /// Katalog plików tymczasowych programu (Ustawienia.SciezkaTymczasowa); może jeszcze nie istnieć.
        /// </summary>
        public static string GetTempFilePath()
        {
            return Ustawienia.SciezkaTymczasowa;
        }
    }
}
