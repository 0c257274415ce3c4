// Zastępnik: ukryta tablica napisów protektora (Resources2.ResourceStrings), której
// zaszyfrowanych danych nie ma w repozytorium. Niczego nie odszyfrowuje: zwraca numer
// napisu jako tekst, np. u62qixKY9I(866) daje "866".
using System.Globalization;

namespace Resources2
{
    /// <summary>
    /// Tablica napisów ukrytych przez protektor (rejestr, logowanie, aktywacja, aktualizacja modułów, kartki z życzeniami).
    /// </summary>
    public static class ResourceStrings
    {
        /// <summary>
        /// Napis o danym numerze: tu sam numer jako tekst.
        /// </summary>
        /// <param name="id">Numer napisu w tablicy.</param>
        public static string u62qixKY9I(int id)
        {
            return id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Ten sam napis pod drugą nazwą wejścia (kartki z życzeniami).
        /// </summary>
        /// <param name="id">Numer napisu w tablicy.</param>
        public static string GetString(int id)
        {
            return u62qixKY9I(id);
        }
    }
}
