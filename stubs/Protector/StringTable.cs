// Zastępnik: ukryta tablica napisów protektora (StringTable.Strings), której zaszyfrowanych
// danych nie ma w repozytorium. Niczego nie odszyfrowuje: zwraca numer napisu jako tekst,
// np. u62qixKY9I(32382) daje "32382".
using System.Globalization;

namespace StringTable
{
    /// <summary>
    /// Tablica napisów ukrytych przez protektor (zapytania JSON API programu).
    /// </summary>
    public static class Strings
    {
        /// <summary>
        /// Napis o danym numerze: tu sam numer jako tekst.
        /// </summary>
        /// <param name="id">Numer napisu w tablicy.</param>
        public static string u62qixKY9I(int id)
        {
            return id.ToString(CultureInfo.InvariantCulture);
        }
    }
}
