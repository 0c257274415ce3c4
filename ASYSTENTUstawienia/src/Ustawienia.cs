/*
 * Static classes supply fixed settings: identifier strings for the user-zone, forum and
 * after-hours tabs, text fragments placed around a bookmark count, and application-wide constants
 * such as timing, culture name, window geometry, colours and file paths. Every member is a static
 * get-only property with no backing field, so nothing is stored and call order never matters. Path
 * properties are rebuilt on each read from the system temp folder or the current user's roaming
 * application-data folder.
 */
using System;
using System.IO;
namespace ASYSTENTUstawienia
{
    public static class ZakladkiStrefaUzytkownikaNazwy
    {
        /// <summary>
        /// Each tab key is a lowercase, hyphen-separated literal, so comparisons against these
        /// values must match case and hyphens exactly.
        /// </summary>
        public static string zakladkaStrefaUzytkownikaFaq { get { return "faq"; } }
        public static string zakladkaStrefaUzytkownikaZakladkiUzytkownika { get { return "zakladki-uzytkownika"; } }
        public static string zakladkaStrefaUzytkownikaUstawienia { get { return "ustawienia"; } }
        public static string zakladkaStrefaLogowanie { get { return "logowanie"; } }
    }

    /// <summary>
    /// Teksty zakładki "zakładki użytkownika": liczba zakładek stoi między nimi.
    /// </summary>
    public static class ZakladkiStrefaUzytkownikaTresci
    {
        /// <summary>
        /// A caller composes the full text as this prefix, then the number, then ForCurrentProgram;
        /// a count of 3 gives "Zapisane zakładki: 3 (dla tego programu).".
        /// </summary>
        public static string InfoTextWithCount { get { return "Zapisane zakładki: "; } }
        public static string ForCurrentProgram { get { return " (dla tego programu)."; } }
    }

    public static class ZakladkiForumNazwy
    {
        public static string zakladkaForumDzialyTematyczne { get { return "dzialy-tematyczne"; } }
        public static string zakladkaForumNajnowszeTematy { get { return "najnowsze-tematy"; } }
        public static string zakladkaForumNajpopularniejszeTematy { get { return "najpopularniejsze-tematy"; } }
        public static string zakladkaForumObserwowaneTematy { get { return "obserwowane-tematy"; } }
        public static string zakladkaForumKomentarze { get { return "komentarze"; } }
    }

    public static class ZakladkiPoGodzinachNazwy
    {
        public static string zakladkaPoGodzinachWyslijZyczenia { get { return "wyslij-zyczenia"; } }
        public static string zakladkaPoGodzinachKulinaria { get { return "kulinaria"; } }
        public static string zakladkaPoGodzinachTurystyka { get { return "turystyka"; } }
        public static string zakladkaPoGodzinachDomIOgrod { get { return "dom-i-ogrod"; } }
        public static string zakladkaPoGodzinachRadio { get { return "radio"; } }
    }
    public static class Ustawienia
    {
        public static Int32 SoundButtonChange { get { return 10; } }
        public static Int32 CzasBezczynnosci { get { return 1000; } }//1 sekunda
        public static string NazwaCultureInfo { get { return "pl-PL"; } }
        public static string LinkSplashScreenOffLine { get { return "Images/SplashScreen.png"; } }
        /// <summary>
        /// The folder is only named here and is not created; its location depends on the machine's
        /// temp path at the moment of the call.
        /// </summary>
        public static string SciezkaTymczasowa { get { return Path.Combine(Path.GetTempPath(), "TalviRix"); } }
        /// <summary>
        /// This resolves to the same folder as KatalogUstawieniaUzytkownika, so both names point at
        /// one directory.
        /// </summary>
        public static string KatalogRoaming { get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "TalviRix"); } }
        public static string NazwaProgramu { get { return "ASYSTENT Nordazo"; } }
        public static double WysykoscHorizontal { get { return 50.0; } }
        public static double StartowyLeft { get { return -300000; } }
        public static double StartowyTop { get { return -300000; } }
        public static double SzerokoscVertical { get { return 140.0; } }
        public static string NazwaPrenumeraty { get { return "Prenumerata"; } }
        public static string PlikBazaAsystentNazwa { get { return "BazaTalviRix.sqlite"; } }
        /// <summary>
        /// Replace turns each pair of backslashes into three; a path from Path.Combine with single
        /// separators, such as "...\TalviRix\BazaTalviRix.sqlite", comes back unchanged.
        /// </summary>
        public static string PlikBazaAsystentPelnaSciezka { get { return Path.Combine(KatalogUstawieniaUzytkownika , PlikBazaAsystentNazwa).Replace("\\\\", "\\\\\\"); } }
        public static string KatalogUstawieniaUzytkownika { get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "TalviRix"); } }
        /// <summary>
        /// The XML configuration file sits in the same folder as the database file.
        /// </summary>
        public static string SciezkaKonfiguracja { get { return Path.Combine(KatalogUstawieniaUzytkownika, "KonfiguracjaUzytkownika.xml"); } }
        public static int IloscTickMiganie { get { return 20; } }
        /// <summary>
        /// Colours are #AARRGGBB strings: this one is opaque black, and the Miganie variant below
        /// is opaque red.
        /// </summary>
        public static string KolorButtonOknoGlowne { get { return "#FF000000"; } }
        public static string KolorButtonOknoGlowneMiganie { get { return "#FFFF0000"; } }
    }
}
