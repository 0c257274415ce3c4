/*
 * Static classes that return question texts by reading the named Properties.Resources strings on
 * each access; they hold no state and do no formatting.
 */
using System;

namespace TalviRix.Teksty.Pytania {
    public static class Aktywacja {
        public static String PytanieZwalnianieLicencji { get { return Properties.Resources.PytanieZwalnianieLicencji; } }
        public static String PytanieUsunDaneAktywacyjneMimoBledu { get { return Properties.Resources.PytanieUsunDaneAktywacyjneMimoBledu; } }
    }


    public static class UstawieniaProgramu {
        public static String CzyZapisacZmiany { get { return Properties.Resources.CzyZapisacZmiany; } }
    }
}
