/*
 * Pairs an address string with an activation-module value; the constructor sets both, and either
 * can be replaced later through its public setter.
 */
namespace TalviRix.Klasy
{
    public class AdresLogowanie
    {
        public string adres { get; set; }


        public TalviRix.Enums.ModulyAktywacji modulAktywacji { get; set; }

        /// <summary>
        /// Część adresu opisu zmian przed numerem wersji (Okna.OknoAktualizacjaAplikacji).
        /// </summary>
        public string Aktualizacja => "?wersja=";

        public AdresLogowanie(string adres, TalviRix.Enums.ModulyAktywacji modulAktywacji)
        {

            this.adres = adres;
            this.modulAktywacji = modulAktywacji;
        }
    }
}
