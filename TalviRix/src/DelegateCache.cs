using TalviRix.Enums;
using TalviRix.Klasy;

namespace TalviRix
{
    /// <summary>
    /// Warunki wyszukiwania w pliku modułów, których używa okno główne (moduły reklam i odstęp ich
    /// rotacji).
    /// </summary>
    internal sealed class DelegateCache
    {
        public static readonly DelegateCache Instance = new DelegateCache();

        /// <summary>
        /// Moduł reklamy poziomej.
        /// </summary>
        public bool MatchesIdEighteen(Modul modul)
        {
            return modul.Id == (int)ModulyAplikacji.REKLAMA_HORIZONTAL;
        }

        /// <summary>
        /// Moduł reklamy poziomej w środku paska.
        /// </summary>
        public bool HasKindTwenty(Modul modul)
        {
            return modul.Id == (int)ModulyAplikacji.REKLAMA_HORIZONTAL_SRODEK;
        }

        /// <summary>
        /// Moduł reklamy pionowej.
        /// </summary>
        public bool HasKindSeventeen(Modul modul)
        {
            return modul.Id == (int)ModulyAplikacji.REKLAMA_VERTICAL;
        }

        /// <summary>
        /// Moduł reklamy pionowej w środku paska.
        /// </summary>
        public bool HasKindNineteen(Modul modul)
        {
            return modul.Id == (int)ModulyAplikacji.REKLAMA_VERTICAL_SRODEK;
        }

        /// <summary>
        /// Moduł odstępów czasu.
        /// </summary>
        public bool HasKindTwentyTwo(Modul modul)
        {
            return modul.Id == (int)ModulyAplikacji.INTERVALS;
        }

        /// <summary>
        /// Opcja odstępu rotacji reklam (nazwa to napis 35228 z tablicy napisów).
        /// </summary>
        public bool MatchesOptionName35228(Opcja opcja)
        {
            return opcja.Nazwa == Resources2.ResourceStrings.u62qixKY9I(35228);
        }
    }
}
