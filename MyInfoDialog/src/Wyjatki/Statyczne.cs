namespace MyInfoDialog.Wyjątki
{
    /// <summary>
    /// Stałe napisy okien informacyjnych.
    /// </summary>
    public static class Statyczne
    {
        /// <summary>
        /// Słownik fraz; fraza 0 to domyślny napis przycisku "OK".
        /// </summary>
        private static readonly string[] SlownikFrazy = { "OK" };

        /// <summary>
        /// Fraza ze słownika o danym numerze.
        /// </summary>
        /// <param name="indeks">Numer frazy.</param>
        public static string Tlumaczenie_GetSlownikFrazy(int indeks)
        {
            return SlownikFrazy[indeks];
        }
    }
}
