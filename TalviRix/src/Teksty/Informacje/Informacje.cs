/*
 * Static classes that expose program texts, mostly by reading the named Properties.Resources
 * strings on each access. Inne returns a fixed date pattern. Aktywacja also builds a
 * remaining-days message whose word pieces are chosen from the day count.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace TalviRix.Teksty.Informacje
{
    public static class Aktualizacja
    {
        public static String InformacjaTrwaPobieranieAktualizacji { get { return Properties.Resources.InformacjaTrwaPobieranieAktualizacji; } }
        /// <summary>
        /// Joins two resource strings with Environment.NewLine, so the text shows as two lines.
        /// </summary>
        public static String InformacjaAktualizacjaMaszNajnowszaWersje { get { return Properties.Resources.InformacjaAktualizacjaMaszNajnowszaWersje + Environment.NewLine + Properties.Resources.InformacjaAktualizacjaMaszNajnowszaWersjaStanWasnosci; } }
        public static String InformacjaAktualizacjaJestNowaWersja { get { return Properties.Resources.InformacjaAktualizacjaJestNowaWersja; } }
        public static String InformacjaAktualizacjaZakonczonePobieranie { get { return Properties.Resources.InformacjaAktualizacjaZakonczonePobieranie; } }
        public static String InformacjaAktualizacjaTrwaSprawdzanieDostepnychAktualizacji { get { return Properties.Resources.InformacjaAktualizacjaTrwaSprawdzanieDostepnychAktualizacji; } }
    }


    /// <summary>
    /// Inne stałe teksty programu.
    /// </summary>
    public static class Inne
    {
        /// <summary>
        /// Format daty bez godziny (daty licencji w sumie kontrolnej aktywacji).
        /// </summary>
        public static String FormatDatyBezCzasu { get { return "yyyy-MM-dd"; } }
    }

    public static class Aktywacja
    {
        public static String TrescZgodaPrzetwarzanieDanych { get { return Properties.Resources.AktywacjaZgoda0; } }
        public static String TrescZgodaEmailOtrzymywanieOdNordazo { get { return Properties.Resources.AktywacjaZgoda3; } }
        public static String TrescZgodaEmailOtrzymywanieOdInni { get { return Properties.Resources.AktywacjaZgoda4; } }
        public static String TrescAdministratoremDanych { get { return Properties.Resources.TresciNordazoIDaneZwiazane0; } }
        public static String PrzyjmujeDoWiadomosci { get { return Properties.Resources.PrzyjmujeDoWiadomosci; } }

        public static String InformacjaAktywacjaZblizajacySieKoniecZamow { get { return Properties.Resources.InformacjaAktywacjaZblizajacySieKoniecZamow; } }

        public static String TytulOknaWaznoscLicencji { get { return Properties.Resources.TytulOknaWaznoscLicencji; } }

        public static String InformacjaAktywacjaZblizajacySieKoniec(int liczbaDni)
        {
            String dzienDni = String.Empty;
            String sobieDni = String.Empty;

            // jednosci is the last decimal digit and dziesiatki the last two digits, e.g. 112
            // gives 2 and 12. For a negative count both are negative, no branch below matches, and
            // sobieDni stays empty.
            int jednosci = liczbaDni % 10;
            int dziesiatki = liczbaDni % 100;

            // Zero and anything above one take DniPozostaloPelnaDawka; exactly one, and any
            // negative count, take PrzedlozenieDniPozostaloKonczysz.
            if (liczbaDni == 0 || liczbaDni > 1)
            {
                dzienDni = Properties.Resources.DniPozostaloPelnaDawka;
            }
            else
            {
                dzienDni = Properties.Resources.PrzedlozenieDniPozostaloKonczysz;
            }

            if (liczbaDni == 1)
            {
                sobieDni = Properties.Resources.NaglosnienieDniPozostalo;
            }
            else if (dziesiatki >= 12 && dziesiatki <= 14)
            {
                // Last two digits 12 to 14 are tested before the last digit, so 12, 113 and 214
                // take SkracenieDniPozostalo even though their last digit is 2, 3 or 4.
                sobieDni = Properties.Resources.SkracenieDniPozostalo;
            }
            else if (new List<Int32>(){ 0, 1, 5, 6, 7, 8, 9 }.Contains(jednosci))
            {
                // Covers last digits 0, 1 and 5 to 9, e.g. 21, 100 and 5; a count of 1 never gets
                // here because the first test catches it.
                sobieDni = Properties.Resources.SkracenieDniPozostalo;
            }
            else if (new List<Int32>(){ 2, 3, 4 }.Contains(jednosci))
            {
                // Reached for last digits 2, 3 and 4 outside the 12 to 14 range, e.g. 22 or 104.
                sobieDni = Properties.Resources.CzescPiataIDziesiatki;
            }

            return Properties.Resources.CzescPierwsza + sobieDni + " "
                + liczbaDni.ToString() + " "
                + dzienDni + " " + Properties.Resources.CzescDruga;
        }

        public static String InformacjaAktywacjaKoniec { get { return Properties.Resources.InformacjaAktywacjaKoniec; } }
    }
}
