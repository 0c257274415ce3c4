/*
 * Records a recently opened tab as a pair of an application module and a tab name. Both are set by
 * the constructor and stay settable afterwards.
 */
namespace TalviRix.Klasy
{
    public class OstatnioOtwarteZakladki
    {
        private string _zakladka;
        private Enums.ModulyAplikacji _modul;

        public string zakladka { get => _zakladka; set => _zakladka = value; }
        public Enums.ModulyAplikacji modul { get => _modul; set => _modul = value; }

        public OstatnioOtwarteZakladki(Enums.ModulyAplikacji modul, string zakladka)
        {
            _modul = modul;
            _zakladka = zakladka;
        }
    }
}
