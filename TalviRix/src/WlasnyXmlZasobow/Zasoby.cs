/*
 * Builds every address the program opens from the AdresSerwisow setting. Site pages and radio
 * resources are that setting with a path appended, while a second group returns bare paths for
 * other code to join to a base. The properties are expression-bodied, so the setting is read again
 * on each access and a changed value shows up on the next read. Radio entries are Uri objects
 * built through the Radio helper under "/radio/", apart from two playlist files taken straight
 * from "/pliki/".
 */
using System;

namespace Nordazo.WlasnyXmlZasobow
{
    /// <summary>
    /// Adresy witryn, usług i stacji radiowych wydawcy, z których Klasy.Adresy składa adresy programu.
    /// Prawdziwych adresów nie ma w repozytorium: wszystkie stoją na adresie z ustawienia
    /// AdresSerwisow, czyli na tym komputerze (zastępnik stubs/Services: JSON API pod "/api/", pliki
    /// i listy stacji radiowych pod "/pliki/"). Nazwy zaczynające się od Hosty_, plik_, Html_ i
    /// link_Banner/link_Okno to ścieżki doklejane do innego adresu.
    /// </summary>
    internal static class Zasoby
    {
        /// <summary>
        /// Joins by plain concatenation and adds or removes no slash. With setting S,
        /// Strona("/portal") gives S followed by "/portal", and an empty path gives S itself, so a
        /// trailing slash in S would put two slashes in a row.
        /// </summary>
        private static string Strona(string sciezka)
        {
            return TalviRix.Properties.Settings.Default.AdresSerwisow + sciezka;
        }

        /// <summary>
        /// Puts "/radio/" before the file name before joining, so Radio("rmf.htm") is S followed by
        /// "/radio/rmf.htm". The Uri constructor throws UriFormatException when the joined text is
        /// not an absolute URI.
        /// </summary>
        private static Uri Radio(string plik)
        {
            return new Uri(Strona("/radio/" + plik));
        }

        #region Witryny

        /// <summary>
        /// This property and the next both use an empty path, so each returns the setting unchanged
        /// and the two always match.
        /// </summary>
        public static string link_AsystentApi => Strona(string.Empty);
        public static string link_Asystent => Strona(string.Empty);
        public static string DdHtmlPierwszyZWieluFenrozo => Strona("/portal");
        public static string DdHtmlHermesEzamowienia => Strona("/prawo");
        public static string link_Nordazo => Strona("/nordazo");
        public static string link_NordazoPodpowiada => Strona("/podpowiada");
        /// <summary>
        /// The four sub-pages from here on share the "/podpowiada" prefix of the page above.
        /// </summary>
        public static string link_NordazoPodpowiadaDruki => Strona("/podpowiada/druki.htm");
        public static string link_NordazoPodpowiadaStatystyki => Strona("/podpowiada/wskazniki.htm");
        public static string link_NordazoPodpowiadaPytania => Strona("/podpowiada/pytania.htm");
        public static string link_NordazoPodpowiadaKlasyfikacje => Strona("/podpowiada/klasyfikacje.htm");
        public static string link_NordazoWideoPomocniki => Strona("/wideopomocniki.htm");
        /// <summary>
        /// From here through link_NordazoVatNordazoPl, every page lies under "/vat/".
        /// </summary>
        public static string link_NordazoVat => Strona("/vat/terminy.htm");
        public static string link_NordazoVatPodcast => Strona("/vat/podcasty.htm");
        public static string link_NordazoVatPodpowiada => Strona("/vat/podpowiada.htm");
        public static string link_NordazoVatPrzewodnikVAT => Strona("/vat/przewodnikVat.htm");
        public static string link_NordazoVatPrzewodnikKsiegowego => Strona("/vat/przewodnikKsiegowego.htm");
        public static string link_NordazoVatPrzewodnikKadrowego => Strona("/vat/przewodnikKadrowego.htm");
        public static string link_NordazoVatPolskiLad => Strona("/vat/polskiLad.htm");
        public static string link_NordazoVatTarcza => Strona("/vat/tarcza.htm");
        public static string link_NordazoVatPlanKont => Strona("/vat/planKont.htm");
        public static string link_NordazoVatSchematyKsiegowania => Strona("/vat/schematyKsiegowania.htm");
        public static string link_NordazoVatSzukajFirma => Strona("/vat/szukajFirma.htm");
        public static string link_NordazoVatSzukajBudzet => Strona("/vat/szukajBudzet.htm");
        public static string link_NordazoVatPomocnikiKsiegowego => Strona("/vat/pomocnikiKsiegowego.htm");
        public static string link_NordazoVatNordazoPl => Strona("/vat/logowanie.htm");
        public static string link_NordazoNewsForClient => Strona("/aktualnosciDlaCiebie.htm");
        public static string link_NordazoMaliling => Strona("/mailing.htm");
        public static string link_NordazoPrzypomnijHasloFormularz => Strona("/forum/przypomnijHaslo.htm");
        public static string link_ForumAkutalneWpisyZPierwszegoRacjonalizatora => Strona("/forum/najnowsze.htm");
        public static string link_ForumRekomendowaneWpisyZPierwszegoRacjonalizatora => Strona("/forum/najpopularniejsze.htm");
        public static string link_ForumAkutalneKomentarzeZPierwszegoRacjonalizatora => Strona("/forum/komentarze.htm");
        /// <summary>
        /// Unlike the Hosty_ entries in the next region, this one already carries the AdresSerwisow
        /// prefix, so it is a full address rather than a path.
        /// </summary>
        public static string Hosty_SygnalDnia => Strona("/sygnalDnia.htm");

        #endregion

        #region Ścieżki

        /// <summary>
        /// Values here are fixed literals that never read the setting. Each starts with a slash
        /// except Html_WlogowanieDoSerwisow.
        /// </summary>
        public static string Hosty_Sklep => "/sklep.htm";
        public static string Hosty_Nordazo => "/nordazo.htm";
        public static string Hosty_InfoOirmacjaWydawnictwie => "/wydawnictwo.htm";
        public static string Hosty_PoznajOferte => "/oferta.htm";
        public static string Hosty_WZFirmDemo => "/demo.htm";
        public static string Hosty_ZmianyOpisWpisem => "/zmiany.htm";
        public static string Hosty_SygnalyDniaZapytajOOfercieIndywidualnejSprawdzenie => "/ofertaIndywidualna.php";
        public static string Hosty_SerwisyImionNoweHasla => "/noweHasla.php";
        public static string Hosty_PrezentPobierz => "/prezent.php";
        /// <summary>
        /// Ends in "?data=", so the caller appends the value directly after it; nothing here
        /// encodes that value.
        /// </summary>
        public static string Hosty_ZnaczanieImion => "/znaczenieImion.php?data=";
        public static string plik_WlasnyZXmlAsystent => "/pliki/Moduly.xml";
        /// <summary>
        /// Has no leading slash but does have a trailing one, so it fits after a base that already
        /// ends in a slash.
        /// </summary>
        public static string Html_WlogowanieDoSerwisow => "wlogowanie/";
        public static string link_OknoNordazoNordazoBaza => "/pomoc/baza.htm";
        public static string link_BannerOknoNavigator => "/reklamy/pionowa.htm";
        public static string link_BannerOknoAsystent => "/reklamy/pozioma.htm";
        public static string link_BannerSygnalyDnia => "/reklamy/sygnalyDnia.htm";
        public static string link_BannerPrenumerata => "/reklamy/prenumerata.htm";

        #endregion

        #region Radia

        // Kolejność jak w Adresy: strona stacji, strumień (albo lista serwerów), logo, zapasowy strumień.
        public static Uri link_RMF_202_1 => Radio("rmf.htm");
        /// <summary>
        /// Built with Strona, not Radio, so the file comes from "/pliki/" as an .asx list in the
        /// stream slot instead of a direct stream.
        /// </summary>
        public static Uri link_RMF_64_3 => new Uri(Strona("/pliki/rmf.asx"));
        public static Uri link_RMF_202_2 => Radio("rmf.png");
        /// <summary>
        /// Fourth slot for this station: the backup stream.
        /// </summary>
        public static Uri Link_RMF_Mp3_1 => Radio("rmf.mp3");
        /// <summary>
        /// This station has only three entries (page, stream and logo) and no backup stream.
        /// </summary>
        public static Uri link_RadioZet_128 => Radio("zet.htm");
        public static Uri link_RadioZet_64 => Radio("zet.mp3");
        public static Uri link_RadioZet_128_2 => Radio("zet.png");
        public static Uri Link_MeloRadio_128_1 => Radio("melo.htm");
        public static Uri Link_MeloRadio_128_2 => Radio("melo.mp3");
        public static Uri Link_MeloRadio_128_3 => Radio("melo.png");
        /// <summary>
        /// Backup stream for this station, a second mp3 file.
        /// </summary>
        public static Uri Link_MeloRadio_128_4 => Radio("melo2.mp3");
        public static Uri Link_Chilizet_128_1 => Radio("chillizet.htm");
        public static Uri Link_Chilizet_64_1 => Radio("chillizet.mp3");
        public static Uri Link_Chilizet_128_2 => Radio("chillizet.png");
        public static Uri Link_ZlotePrzeboje_128_1 => Radio("zloteprzeboje.htm");
        /// <summary>
        /// Like the .asx list above, this .pls list is taken from "/pliki/" rather than built
        /// through Radio.
        /// </summary>
        public static Uri Link_ZlotePrzeboje_128_2 => new Uri(Strona("/pliki/zloteprzeboje.pls"));
        public static Uri Link_ZlotePrzeboje_128_3 => Radio("zloteprzeboje.png");

        #endregion
    }
}
