/*
 * Groups fixed Polish user-facing messages by area into static classes, one read-only property per
 * text: activation and licence release, updates, general errors, program settings, name editing
 * and networking. Each getter returns a string literal, so repeated reads give the same interned
 * instance and nothing is built or looked up at run time. Most texts are complete sentences shown
 * as they are. BladAktywacjaWypelnijPole is a format template, and the four module properties hold
 * single words.
 */
using System;

namespace TalviRix.Teksty.Bledy
{
    /// <summary>
    /// Błędy rejestracji, aktywacji i zwalniania licencji.
    /// </summary>
    public static class Aktywacja
    {
        /// <summary>
        /// Covers activation data that cannot be written for lack of rights, and tells the user to
        /// run the program as administrator, unlike the current-user variant below.
        /// </summary>
        public static String AktywacjaRejestrBrakUprawnienAdministratora { get { return "Brak uprawnień do zapisu danych aktywacyjnych w rejestrze. Uruchom program jako administrator."; } }
        /// <summary>
        /// Counterpart of the administrator message for registration data in the current user's
        /// part of the registry; it gives no advice to restart with other rights.
        /// </summary>
        public static String AktywacjaRejestracjaBrakUprawnienCurrentUser { get { return "Brak uprawnień do zapisu danych rejestracji w rejestrze bieżącego użytkownika."; } }
        /// <summary>
        /// Wzór z miejscem {0} na nazwę pustego pola.
        /// </summary>
        public static String BladAktywacjaWypelnijPole { get { return "Wypełnij pole: {0}."; } }
        public static String BladDeaktywacjaAplikacji { get { return "Nie udało się zwolnić licencji."; } }
        public static String BladNiezgodnoscDanychAktywacyjnychIWartosciSecure { get { return "Dane aktywacyjne nie zgadzają się z zapisaną sumą kontrolną."; } }
        public static String BladNiezidentyfikowanyRodzajAktywacji { get { return "Nieznany rodzaj aktywacji."; } }
        public static String BladPobraniaDanychApi { get { return "Nie udało się pobrać danych z serwera."; } }
        public static String BladRejestracjaAktywacjaAplikacji { get { return "Nie udało się aktywować programu."; } }
        public static String BladRejestracjaAplikacji { get { return "Nie udało się zarejestrować programu."; } }
        /// <summary>
        /// Kept apart from the next text: this one covers a server that was reached but gave no
        /// answer, the next one a connection that could not be made at all.
        /// </summary>
        public static String BladSerwerAktywacjiBrakOdpowiedzi { get { return "Serwer aktywacji nie odpowiedział."; } }
        public static String BladSerwerAktywacjiBrakPolaczenia { get { return "Brak połączenia z serwerem aktywacji."; } }
        /// <summary>
        /// Zwolnienie licencji modułu usuwa z rejestru wartości, których nazwy zawierają ten tekst
        /// (ObliczLicencje, DeleteMatchingKeys): początek nazw wartości modułu (Klucze.Machine).
        /// </summary>
        public static String BladSerwerAktywacjiWeryfikacjaAktywacjiModuluPlatne { get { return "Platne"; } }
        /// <summary>
        /// Like Platne above, returns a single word rather than a sentence, so it reads as a module
        /// name and not as an error message.
        /// </summary>
        public static String BladSerwerAktywacjiWeryfikacjaAktywacjiModuluForum { get { return "Forum"; } }
        public static String BladSerwerAktywacjiWeryfikacjaAktywacjiModuluSklep { get { return "Sklep"; } }
        public static String BladSerwerAktywacjiWeryfikacjaAktywacjiModuluRejestracja { get { return "Rejestracja"; } }
        public static String BladSerwerAktywacjiWeryfikacjaOtrzymanychDanych { get { return "Dane otrzymane z serwera aktywacji są niezgodne z wysłanymi."; } }
        /// <summary>
        /// Differs from BladSerwerAktywacjiBrakPolaczenia only by leaving out the word for
        /// activation.
        /// </summary>
        public static String BladSerwerBrakPolaczenia { get { return "Brak połączenia z serwerem."; } }
        public static String BladUsuwanieDanychAktywacyjnych { get { return "Nie udało się usunąć danych aktywacyjnych."; } }
        public static String BladWeryfikacjaPolaLogowaniePoczatek { get { return "Nie można się zalogować."; } }
        public static String BladWeryfikacjaWprowadzonychDanych { get { return "Wprowadzone dane są niepoprawne."; } }
        public static String BladZadanieWeryfikacjiAdresuEmail { get { return "Nie udało się wysłać prośby o potwierdzenie adresu e-mail."; } }
        public static String BladZapisDanychAktywacyjnych { get { return "Nie udało się zapisać danych aktywacyjnych."; } }
    }

    /// <summary>
    /// Błędy sprawdzania i pobierania aktualizacji programu.
    /// </summary>
    public static class Aktualizacja
    {
        public static String BladAktualizacjaPobieranieAktualizacji { get { return "Nie udało się pobrać aktualizacji."; } }
        public static String BladAktualizacjaSprawdzanieDostepnychAktualizacji { get { return "Nie udało się sprawdzić dostępnych aktualizacji."; } }
        public static String BladAktualizacjaUruchamianieInstalatora { get { return "Nie udało się uruchomić instalatora."; } }
        /// <summary>
        /// Close in meaning to BladAktualizacjaSprawdzanieDostepnychAktualizacji but worded
        /// differently; the two are separate properties, so changing one leaves the other as it
        /// was.
        /// </summary>
        public static String BladSprawdzanieAktualizacji { get { return "Błąd podczas sprawdzania aktualizacji."; } }
    }

    /// <summary>
    /// Błędy ogólne programu.
    /// </summary>
    public static class Inne
    {
        public static String BladAplikacji { get { return "Wystąpił błąd programu."; } }
        public static String BladBrakPliku { get { return "Brak pliku potrzebnego programowi."; } }
        public static String BladBrakUstawienRegionalnych { get { return "Brak ustawień regionalnych potrzebnych programowi."; } }
        public static String BladOtwarciaAdresuWww { get { return "Nie udało się otworzyć strony internetowej."; } }
        /// <summary>
        /// Returns exactly the same text as Networking.Brakinternetu; they are separate literals,
        /// so editing one does not change the other.
        /// </summary>
        public static String BladPolaczenieInternetowe { get { return "Brak połączenia z internetem."; } }
    }

    /// <summary>
    /// Błędy zapisu ustawień programu.
    /// </summary>
    public static class UstawieniaProgramu
    {
        public static String NieUdaloSieZapisacZmian { get { return "Nie udało się zapisać zmian w ustawieniach."; } }
    }

    /// <summary>
    /// Błędy edycji imion.
    /// </summary>
    public static class Imieniny
    {
        /// <summary>
        /// Rule for a single field in the name editor, while BladProszePoprawicBledy is the general
        /// prompt that names no field.
        /// </summary>
        public static String BladImieNieMozeBycPuste { get { return "Imię nie może być puste."; } }
        public static String BladProszePoprawicBledy { get { return "Proszę poprawić błędy."; } }
        public static String BladZapisImie { get { return "Nie udało się zapisać imienia."; } }
    }

    /// <summary>
    /// Błędy sieci.
    /// </summary>
    public static class Networking
    {
        /// <summary>
        /// Same text as Inne.BladPolaczenieInternetowe, kept as its own property.
        /// </summary>
        public static String Brakinternetu { get { return "Brak połączenia z internetem."; } }
    }
}
