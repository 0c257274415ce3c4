using System;

namespace TalviRix.Teksty
{
    /// <summary>
    /// Nazwy pól logowania w komunikatach (Kontrolki.StrefaUzytkownika).
    /// </summary>
    public static class Logowanie
    {
        public static String E_mail { get { return "e-mail"; } }
        public static String Haslo { get { return "hasło"; } }
    }
}

namespace TalviRix
{
    /// <summary>
    /// Teksty okna aktualizacji programu.
    /// </summary>
    public static class Glowne
    {
        /// <summary>
        /// Odnośnik do opisu zmian w nowej wersji.
        /// </summary>
        public static String Wersja { get { return "Zobacz, co nowego w tej wersji"; } }
    }
}
