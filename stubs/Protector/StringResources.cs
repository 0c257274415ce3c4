// Zastępnik: ukryta tablica napisów protektora (StringResources) z TalviRix (Klasy/PoGodzinach:
// komunikaty zapisu przepisu do książki kucharskiej). Niczego nie odszyfrowuje: zwraca numer
// napisu jako tekst, np. MS9pFBM8PW(26440) daje "26440".
using System.Globalization;

/// <summary>
/// Tablica napisów ukrytych przez protektor.
/// </summary>
public static class StringResources
{
    /// <summary>
    /// Napis o danym numerze: tu sam numer jako tekst.
    /// </summary>
    /// <param name="id">Numer napisu w tablicy.</param>
    public static object MS9pFBM8PW(int id)
    {
        return id.ToString(CultureInfo.InvariantCulture);
    }
}
