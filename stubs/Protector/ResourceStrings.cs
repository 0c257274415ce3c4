// Zastępnik: ukryta tablica napisów protektora (Localization.ResourceStrings), której
// zaszyfrowanych danych nie ma w repozytorium. Niczego nie odszyfrowuje: zwraca numer
// napisu jako tekst, np. HYE7Ho5aQO(404) daje "404".
using System.Globalization;

namespace Localization
{
    /// <summary>
    /// Tablica napisów ukrytych przez protektor (okna MyInfoDialog).
    /// </summary>
    public static class ResourceStrings
    {
        /// <summary>
        /// Napis o danym numerze: tu sam numer jako tekst.
        /// </summary>
        /// <param name="id">Numer napisu w tablicy.</param>
        public static string HYE7Ho5aQO(int id)
        {
            return id.ToString(CultureInfo.InvariantCulture);
        }
    }
}
