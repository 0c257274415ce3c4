/*
 * Collects the program's web, API and radio stream addresses in one static catalogue. Each address
 * is built by joining resource strings from Zasoby with literal paths. Web addresses are wrapped
 * in AdresLogowanie together with a ModulyAktywacji value, and radio stations are wrapped in
 * AdresRadio. Two lifetimes coexist here. Static fields are computed once, in textual order,
 * during type initialization, while expression-bodied properties build a new object from the
 * current values on every access. Many properties build on AdresAsystent, AdresForum or AdresSgk
 * and read their adres member, so those bases are evaluated again on each call.
 */
using System;
using TalviRix.Enums;
using ClassExtensionProject;
using Nordazo.WlasnyXmlZasobow;

namespace TalviRix.Klasy
{
    /// <summary>
    /// Declared abstract and holding only static members, so it is never instantiated and every
    /// address is reached through the type name.
    /// </summary>
    public abstract class Adresy
    {
        /// <summary>
        /// Base address of the assistant's own site. AdresAsystent, AdresAsystentReklamy and every
        /// address built on them read it at the moment of access.
        /// </summary>
        private static string _adresAsystenta = Zasoby.link_Asystent;

        #region Reklamy

        /// <summary>
        /// Computed once during type initialization. It works only because _adresAsystenta is
        /// declared above it: static initializers run in textual order, and if this line ran first
        /// the base would still be null. Joining null with a string gives the string alone, so the
        /// result would be the bare banner resource. As a writable public field it keeps whatever
        /// value it last received and is never rebuilt from the base.
        /// </summary>
        public static string AdresReklamaSygnalyDnia = _adresAsystenta + Zasoby.link_BannerSygnalyDnia;
        /// <summary>
        /// A one-time join like the field above, so a later change to _adresAsystenta does not
        /// reach it.
        /// </summary>
        public static string AdresReklamaPrenumerata = _adresAsystenta + Zasoby.link_BannerPrenumerata;
        /// <summary>
        /// Public and writable. The readonly Link* fields below copy its value only once, during
        /// type initialization, while LinkIntervalApi, LinkFaqApi and the Link*Api properties at
        /// the end read it on every access. For example, if another host is assigned after startup,
        /// LinkStats still points at the old host but LinkArticleApi points at the new one.
        /// </summary>
        public static string AdresAsystentApi = Zasoby.link_AsystentApi;
        /// <summary>
        /// Must stay after AdresAsystentApi. If this initializer ran first it would see null and
        /// produce just "/api/VideoHelperObject". Because the field is readonly, its value is fixed
        /// for the program's lifetime.
        /// </summary>
        public static readonly AdresLogowanie LinkVideoHelperApi = new AdresLogowanie(AdresAsystentApi + @"/api/VideoHelperObject",ModulyAktywacji.BRAK_DANYCH);
        public static readonly AdresLogowanie LinkLastPodcast = new AdresLogowanie(AdresAsystentApi + @"/api/LastPodcast", ModulyAktywacji.BRAK_DANYCH);
        public static readonly AdresLogowanie LinkNewestFeature = new AdresLogowanie(AdresAsystentApi + @"/api/NewestFeature", ModulyAktywacji.BRAK_DANYCH);
        public static readonly AdresLogowanie LinkNews = new AdresLogowanie(AdresAsystentApi + @"/api/LinkAllNews", ModulyAktywacji.BRAK_DANYCH);
        /// <summary>
        /// Differs from LinkNews only in the endpoint name and is tagged with the same module.
        /// </summary>
        public static readonly AdresLogowanie LinkNewsBudget = new AdresLogowanie(AdresAsystentApi + @"/api/LinkAllNewsBudzet", ModulyAktywacji.BRAK_DANYCH);
        public static readonly AdresLogowanie LinkSendWishes = new AdresLogowanie(AdresAsystentApi + @"/api/LinkSendWishes", ModulyAktywacji.BRAK_DANYCH);
        public static readonly AdresLogowanie LinkDailySignals = new AdresLogowanie(AdresAsystentApi + @"/api/LinkSignalOfTheDay", ModulyAktywacji.BRAK_DANYCH);
        /// <summary>
        /// Książka kucharska użytkownika (Kontrolki.CookingAfterHours); klucz licencji idzie za adresem.
        /// </summary>
        public static readonly AdresLogowanie LinkCookbookApi = new AdresLogowanie(AdresAsystentApi + @"/api/api.php", ModulyAktywacji.SERWISY_PLATNE);
        /// <summary>
        /// Obserwowane tematy forum (Kontrolki.ZakladkiForum); klucz forum i data ostatniej wizyty idą za adresem.
        /// </summary>
        public static readonly AdresLogowanie LinkForumObservedTopics = new AdresLogowanie(AdresAsystentApi + @"/api/ForumObservedTopics", ModulyAktywacji.FORUM);
        /// <summary>
        /// Like the other readonly Link* fields, it is built once from AdresAsystentApi and tagged
        /// BRAK_DANYCH.
        /// </summary>
        public static readonly AdresLogowanie LinkStats = new AdresLogowanie(AdresAsystentApi + @"/api/LinkStats", ModulyAktywacji.BRAK_DANYCH);
        public static readonly AdresLogowanie LinkAfterWorkCookingRecipe = new AdresLogowanie(AdresAsystentApi + @"/api/AfterWorkCookingRecipe", ModulyAktywacji.BRAK_DANYCH);
        public static readonly AdresLogowanie LinkWishesCards = new AdresLogowanie(AdresAsystentApi + @"/api/WishesCards", ModulyAktywacji.BRAK_DANYCH);

        #endregion

        #region Radia

        /// <summary>
        /// Built once during type initialization. The stations below pass either three or four
        /// resource links each, in the order listed, so the AdresRadio constructor accepts
        /// differing counts.
        /// </summary>
        public static readonly AdresRadio LinkRmf = new AdresRadio(Zasoby.link_RMF_202_1, Zasoby.link_RMF_64_3, Zasoby.link_RMF_202_2, Zasoby.Link_RMF_Mp3_1);
        public static readonly AdresRadio LinkRadioZet = new AdresRadio(Zasoby.link_RadioZet_128, Zasoby.link_RadioZet_64, Zasoby.link_RadioZet_128_2);
        public static readonly AdresRadio LinkMeloRadio = new AdresRadio(Zasoby.Link_MeloRadio_128_1, Zasoby.Link_MeloRadio_128_2, Zasoby.Link_MeloRadio_128_3, Zasoby.Link_MeloRadio_128_4);
        public static readonly AdresRadio LinkChilizet = new AdresRadio(Zasoby.Link_Chilizet_128_1, Zasoby.Link_Chilizet_64_1, Zasoby.Link_Chilizet_128_2);
        public static readonly AdresRadio LinkZlotePrzeboje = new AdresRadio(Zasoby.Link_ZlotePrzeboje_128_1, Zasoby.Link_ZlotePrzeboje_128_2, Zasoby.Link_ZlotePrzeboje_128_3);

        #endregion

        #region Adresy

        /// <summary>
        /// Every access builds a fresh AdresAsystent object just to read its adres, then builds a
        /// second AdresLogowanie for the result. Each call therefore creates two objects.
        /// </summary>
        public static AdresLogowanie AdresZmianyWProgramie => new AdresLogowanie(AdresAsystent.adres + Zasoby.Hosty_ZmianyOpisWpisem, ModulyAktywacji.BRAK_DANYCH);
        /// <summary>
        /// Used for the shop page and the only address in this class tagged SKLEP.
        /// </summary>
        public static AdresLogowanie AdresSklep => new AdresLogowanie(Zasoby.DdHtmlPierwszyZWieluFenrozo + Zasoby.Hosty_Sklep, ModulyAktywacji.SKLEP);
        public static AdresLogowanie AdresNordazo => new AdresLogowanie(Zasoby.DdHtmlPierwszyZWieluFenrozo + Zasoby.Hosty_Nordazo, ModulyAktywacji.BRAK_DANYCH);
        public static AdresLogowanie AdresTalviRix => new AdresLogowanie(AdresAsystent.adres, ModulyAktywacji.BRAK_DANYCH);
        public static AdresLogowanie AdresZaletyTalviRix => new AdresLogowanie(AdresAsystent.adres + @"/ZaletyTalviRix.pl.htm", ModulyAktywacji.BRAK_DANYCH);
        public static AdresLogowanie AdresInfoWydawnictwo => new AdresLogowanie(Zasoby.DdHtmlPierwszyZWieluFenrozo + Zasoby.Hosty_InfoOirmacjaWydawnictwie, ModulyAktywacji.BRAK_DANYCH);
        public static AdresLogowanie AdresPoznajProdukty => new AdresLogowanie(Zasoby.DdHtmlPierwszyZWieluFenrozo + Zasoby.Hosty_PoznajOferte, ModulyAktywacji.BRAK_DANYCH);
        /// <summary>
        /// Built from the same resource and the same module as AdresPoznajProdukty, so both
        /// properties yield equal addresses. Editing Hosty_PoznajOferte changes both.
        /// </summary>
        public static AdresLogowanie AdresEbook => new AdresLogowanie(Zasoby.DdHtmlPierwszyZWieluFenrozo + Zasoby.Hosty_PoznajOferte, ModulyAktywacji.BRAK_DANYCH);
        public static AdresLogowanie AdresDemo => new AdresLogowanie(Zasoby.DdHtmlPierwszyZWieluFenrozo + Zasoby.Hosty_WZFirmDemo, ModulyAktywacji.BRAK_DANYCH);
        /// <summary>
        /// AdresForum is declared further down, but as a property it is evaluated at call time, so
        /// unlike the static fields its position does not matter. Each call also builds an
        /// AdresForum object to read its adres.
        /// </summary>
        public static AdresLogowanie AdresForumMojeKonto => new AdresLogowanie(AdresForum.adres + @"/users/hermit?tab=yourData", ModulyAktywacji.FORUM);
        public static AdresLogowanie AdresMojeForum => new AdresLogowanie(AdresForum.adres + @"/users/hermit?tab=yourForumTopics", ModulyAktywacji.FORUM);
        public static AdresLogowanie AdresObserwujeForum => new AdresLogowanie(AdresForum.adres + @"/subscribedForumTopics", ModulyAktywacji.FORUM);
        public static AdresLogowanie AdresKontoRejestracja => new AdresLogowanie(Zasoby.DdHtmlPierwszyZWieluFenrozo + @"/rejestracja.htm", ModulyAktywacji.BRAK_DANYCH);
        public static AdresLogowanie AdresKontoTwojeZakladki => new AdresLogowanie(Zasoby.DdHtmlPierwszyZWieluFenrozo + @"/twojeZakladki.htm", ModulyAktywacji.BRAK_DANYCH);
        public static AdresLogowanie AdresKontoMojeDostepy => new AdresLogowanie(Zasoby.DdHtmlPierwszyZWieluFenrozo + @"/FormL/twojeDostepy.php", ModulyAktywacji.BRAK_DANYCH);
        public static AdresLogowanie AdresKontoMojeDruki => new AdresLogowanie(Zasoby.DdHtmlPierwszyZWieluFenrozo + @"/FormL/twojeDostepyDruki.php", ModulyAktywacji.BRAK_DANYCH);
        public static AdresLogowanie AdresKontoMojeeFaktury => new AdresLogowanie(Zasoby.DdHtmlPierwszyZWieluFenrozo + @"/FormL/twojeDostepyEfaktury.php", ModulyAktywacji.BRAK_DANYCH);
        public static AdresLogowanie AdresKontoMojeeBooki => new AdresLogowanie(Zasoby.DdHtmlPierwszyZWieluFenrozo + @"/FormL/twojeDostepyEbooki.php", ModulyAktywacji.BRAK_DANYCH);
        public static AdresLogowanie AdresKontoMojeNewslettery => new AdresLogowanie(Zasoby.DdHtmlPierwszyZWieluFenrozo + @"/FormL/mojeNewslettery.php", ModulyAktywacji.BRAK_DANYCH);
        /// <summary>
        /// Uses link_Nordazo as its base rather than DdHtmlPierwszyZWieluFenrozo, as do the Czk, Gp
        /// and SB search addresses and the budget news pages.
        /// </summary>
        public static AdresLogowanie AdresKontoFormularzKontaktowy => new AdresLogowanie(Zasoby.link_Nordazo + @"/kontakt.htm", ModulyAktywacji.BRAK_DANYCH);
        public static AdresLogowanie AdresKontoPomoc => new AdresLogowanie(Zasoby.DdHtmlPierwszyZWieluFenrozo + @"/helpDesk.htm", ModulyAktywacji.BRAK_DANYCH);
        /// <summary>
        /// Joins two resources with no literal path, so both parts must fit together as stored.
        /// </summary>
        public static AdresLogowanie AdresKontoPomocNordazo => new AdresLogowanie(Zasoby.DdHtmlPierwszyZWieluFenrozo + Zasoby.link_OknoNordazoNordazoBaza, ModulyAktywacji.BRAK_DANYCH);
        public static AdresLogowanie AdresSklepRejestracja => new AdresLogowanie(Zasoby.DdHtmlPierwszyZWieluFenrozo + @"/rejestracja_sklep.htm", ModulyAktywacji.BRAK_DANYCH);
        public static AdresLogowanie AdresForumRejestracja => new AdresLogowanie(Zasoby.DdHtmlPierwszyZWieluFenrozo + @"/przekierowaniaForum.php?actio=register", ModulyAktywacji.BRAK_DANYCH);
        public static AdresLogowanie AdresForumKontoKorzysci => new AdresLogowanie(Zasoby.DdHtmlPierwszyZWieluFenrozo + @"/korzysciForum.htm", ModulyAktywacji.BRAK_DANYCH);
        /// <summary>
        /// This group of three takes a complete address from a resource, with no base prepended.
        /// </summary>
        public static AdresLogowanie AdresForumLatestForumPosts => new AdresLogowanie(Zasoby.link_ForumAkutalneWpisyZPierwszegoRacjonalizatora, ModulyAktywacji.BRAK_DANYCH);
        public static AdresLogowanie AdresForumPopularForumPosts => new AdresLogowanie(Zasoby.link_ForumRekomendowaneWpisyZPierwszegoRacjonalizatora, ModulyAktywacji.BRAK_DANYCH);
        public static AdresLogowanie AdresForumLatestCommentsForumPosts => new AdresLogowanie(Zasoby.link_ForumAkutalneKomentarzeZPierwszegoRacjonalizatora, ModulyAktywacji.BRAK_DANYCH);
        /// <summary>
        /// Uses DdHtmlHermesEzamowienia as its base; the next three properties use it too.
        /// </summary>
        public static AdresLogowanie AdresPrzepsiyPrawne => new AdresLogowanie(Zasoby.DdHtmlHermesEzamowienia + @"/komentarze.htm", ModulyAktywacji.BRAK_DANYCH);
        public static AdresLogowanie AdresInterpretacje => new AdresLogowanie(Zasoby.DdHtmlHermesEzamowienia + @"/Interpretacje.php", ModulyAktywacji.BRAK_DANYCH);
        public static AdresLogowanie AdresOrzecznictwo => new AdresLogowanie(Zasoby.DdHtmlHermesEzamowienia + @"/Orzecznictwo.php", ModulyAktywacji.BRAK_DANYCH);
        public static AdresLogowanie AdresKalkulatory => new AdresLogowanie(Zasoby.DdHtmlHermesEzamowienia + @"/Kalkulatory.php", ModulyAktywacji.BRAK_DANYCH);
        public static AdresLogowanie AdresDruki => new AdresLogowanie(Zasoby.link_NordazoPodpowiadaDruki, ModulyAktywacji.BRAK_DANYCH);
        public static AdresLogowanie AdresWskazniki => new AdresLogowanie(Zasoby.link_NordazoPodpowiadaStatystyki, ModulyAktywacji.BRAK_DANYCH);
        public static AdresLogowanie AdresPytaniaCzytelnikow => new AdresLogowanie(Zasoby.link_NordazoPodpowiadaPytania, ModulyAktywacji.BRAK_DANYCH);
        public static AdresLogowanie AdresKlasyfikacje => new AdresLogowanie(Zasoby.link_NordazoPodpowiadaKlasyfikacje, ModulyAktywacji.BRAK_DANYCH);
        public static AdresLogowanie AdresWideopomocniki => new AdresLogowanie(Zasoby.link_NordazoWideoPomocniki, ModulyAktywacji.BRAK_DANYCH);
        public static AdresLogowanie AdresTerminy => new AdresLogowanie(Zasoby.link_NordazoVat,ModulyAktywacji.BRAK_DANYCH);
        public static AdresLogowanie AdresPodcasty => new AdresLogowanie(Zasoby.link_NordazoVatPodcast, ModulyAktywacji.BRAK_DANYCH);
        public static AdresLogowanie AdresPodpowiada => new AdresLogowanie(Zasoby.link_NordazoVatPodpowiada, ModulyAktywacji.BRAK_DANYCH);
        public static AdresLogowanie AdresPrzewodnikVAT => new AdresLogowanie(Zasoby.link_NordazoVatPrzewodnikVAT, ModulyAktywacji.BRAK_DANYCH);
        public static AdresLogowanie AdresPrzewodnikKsiegowego => new AdresLogowanie(Zasoby.link_NordazoVatPrzewodnikKsiegowego, ModulyAktywacji.BRAK_DANYCH);
        public static AdresLogowanie AdresPrzewodnikKadrowego => new AdresLogowanie(Zasoby.link_NordazoVatPrzewodnikKadrowego, ModulyAktywacji.BRAK_DANYCH);
        public static AdresLogowanie AdresPolskiLad => new AdresLogowanie(Zasoby.link_NordazoVatPolskiLad, ModulyAktywacji.BRAK_DANYCH);
        public static AdresLogowanie AdresTarcza => new AdresLogowanie(Zasoby.link_NordazoVatTarcza, ModulyAktywacji.BRAK_DANYCH);
        public static AdresLogowanie AdresPlanKont => new AdresLogowanie(Zasoby.link_NordazoVatPlanKont, ModulyAktywacji.BRAK_DANYCH);
        public static AdresLogowanie AdresSchematy => new AdresLogowanie(Zasoby.link_NordazoVatSchematyKsiegowania, ModulyAktywacji.BRAK_DANYCH);
        public static AdresLogowanie AdresIndeksFirma => new AdresLogowanie(Zasoby.link_NordazoVatSzukajFirma, ModulyAktywacji.BRAK_DANYCH);
        public static AdresLogowanie AdresIndeksBudzet => new AdresLogowanie(Zasoby.link_NordazoVatSzukajBudzet, ModulyAktywacji.BRAK_DANYCH);
        public static AdresLogowanie AdresPomocnikiKsiegowego => new AdresLogowanie(Zasoby.link_NordazoVatPomocnikiKsiegowego, ModulyAktywacji.BRAK_DANYCH);
        /// <summary>
        /// Unlike the neighbouring resource-only addresses, this one is tagged SERWISY_PLATNE.
        /// </summary>
        public static AdresLogowanie AdresLogowanieNordazoPl => new AdresLogowanie(Zasoby.link_NordazoVatNordazoPl, ModulyAktywacji.SERWISY_PLATNE);
        /// <summary>
        /// Acts as the base for the three forum account properties above, which append their paths
        /// to its adres.
        /// </summary>
        public static AdresLogowanie AdresForum => new AdresLogowanie(Zasoby.DdHtmlPierwszyZWieluFenrozo + @"/przekierowaniaForum.htm", ModulyAktywacji.FORUM);
        public static AdresLogowanie AdresCzasopisma => new AdresLogowanie(Zasoby.DdHtmlPierwszyZWieluFenrozo + @"/sgk/czasopisma.htm", ModulyAktywacji.SERWISY_PLATNE);
        /// <summary>
        /// Acts as the base for AdresFunkcjePinezki, which reads its adres on each call.
        /// </summary>
        public static AdresLogowanie AdresSgk => new AdresLogowanie(Zasoby.DdHtmlPierwszyZWieluFenrozo + @"/sgk/", ModulyAktywacji.SERWISY_PLATNE);
        public static AdresLogowanie AdresGp => new AdresLogowanie(Zasoby.DdHtmlPierwszyZWieluFenrozo + @"/sgk/czasopisma/gazetaPrawna.htm", ModulyAktywacji.SERWISY_PLATNE);
        public static AdresLogowanie AdresKontoPrzypomnijHaslo => new AdresLogowanie(Zasoby.DdHtmlPierwszyZWieluFenrozo + @"/przypomnijHaslo.htm", ModulyAktywacji.BRAK_DANYCH);
        public static AdresLogowanie AdresForumPrzypomnijHaslo => new AdresLogowanie(Zasoby.link_NordazoPrzypomnijHasloFormularz, ModulyAktywacji.BRAK_DANYCH);
        public static AdresLogowanie AdresWyszukiwarkaNordazo => new AdresLogowanie(Zasoby.DdHtmlPierwszyZWieluFenrozo + @"/FormP/wyszukiwanieGofinyFinanse.php", ModulyAktywacji.BRAK_DANYCH);
        public static AdresLogowanie AdresWyszukiwarkaSgk => new AdresLogowanie(Zasoby.DdHtmlPierwszyZWieluFenrozo + @"/sgkWyszukiwanie.htm", ModulyAktywacji.SERWISY_PLATNE);
        public static AdresLogowanie AdresWyszukiwarkaCzk => new AdresLogowanie(Zasoby.link_Nordazo + @"/FormP/wyszukiwanieCzyZrobionKosmetyk.php", ModulyAktywacji.SERWISY_PLATNE);
        public static AdresLogowanie AdresWyszukiwarkaGp => new AdresLogowanie(Zasoby.link_Nordazo + @"/FormP/wyszukiwanieGp.php", ModulyAktywacji.SERWISY_PLATNE);
        public static AdresLogowanie AdresWyszukiwarkaSB => new AdresLogowanie(Zasoby.link_Nordazo + @"/FormP/wyszukiwanieFinansoweAbc.php", ModulyAktywacji.SERWISY_PLATNE);
        /// <summary>
        /// Takes the Hosty_SygnalDnia resource as the complete address. Elsewhere, Hosty_*
        /// resources are appended to a base.
        /// </summary>
        public static AdresLogowanie AdresSygnalyDnia => new AdresLogowanie(Zasoby.Hosty_SygnalDnia, ModulyAktywacji.BRAK_DANYCH);
        /// <summary>
        /// Shares its address with AdresAktualnosciArtykuly and differs only in being tagged
        /// SERWISY_PLATNE; the budget pair below repeats that pattern.
        /// </summary>
        public static AdresLogowanie AdresAktualnosci => new AdresLogowanie(Zasoby.DdHtmlPierwszyZWieluFenrozo + @"/aktualnosciPelne.htm", ModulyAktywacji.SERWISY_PLATNE);
        public static AdresLogowanie AdresAktualnosciBudzet => new AdresLogowanie(Zasoby.link_Nordazo + @"/budzetowka/aktualnosciPelne.htm", ModulyAktywacji.SERWISY_PLATNE);
        public static AdresLogowanie AdresAktualnosciArtykuly => new AdresLogowanie(Zasoby.DdHtmlPierwszyZWieluFenrozo + @"/aktualnosciPelne.htm", ModulyAktywacji.BRAK_DANYCH);
        public static AdresLogowanie AdresAktualnosciBudzetArtykuly => new AdresLogowanie(Zasoby.link_Nordazo + @"/budzetowka/aktualnosciPelne.htm", ModulyAktywacji.BRAK_DANYCH);
        public static AdresLogowanie AdresNewsForClient => new AdresLogowanie(Zasoby.link_NordazoNewsForClient, ModulyAktywacji.BRAK_DANYCH);
        /// <summary>
        /// Chains through AdresSgk but is tagged BRAK_DANYCH, although AdresSgk is SERWISY_PLATNE.
        /// The module value is not inherited from the base; each property passes its own.
        /// </summary>
        public static AdresLogowanie AdresFunkcjePinezki => new AdresLogowanie(AdresSgk.adres + @"/FormL/uslugi20Newsy.php?uslugi=1&sekcja=funkcjiPinezki", ModulyAktywacji.BRAK_DANYCH);
        /// <summary>
        /// Tagged OFERTA_INDYWIDUALNA, as is AdresModulPrezentDlaCiebie; both build on
        /// AdresAsystent.
        /// </summary>
        public static AdresLogowanie AdresModulSygnalyDniaOfertaIndywidualnaSprawdzenie => new AdresLogowanie(AdresAsystent.adres + Zasoby.Hosty_SygnalyDniaZapytajOOfercieIndywidualnejSprawdzenie, ModulyAktywacji.OFERTA_INDYWIDUALNA);
        public static AdresLogowanie AdresNoweHaslaSprawdzenie => new AdresLogowanie(AdresAsystent.adres + Zasoby.Hosty_SerwisyImionNoweHasla, ModulyAktywacji.BRAK_DANYCH);
        public static AdresLogowanie AdresModulPrezentDlaCiebie => new AdresLogowanie(AdresAsystent.adres + Zasoby.Hosty_PrezentPobierz, ModulyAktywacji.OFERTA_INDYWIDUALNA);
        /// <summary>
        /// The base that many properties here build on. It is created anew from the private
        /// _adresAsystenta on each access.
        /// </summary>
        public static AdresLogowanie AdresAsystent => new AdresLogowanie(_adresAsystenta, ModulyAktywacji.BRAK_DANYCH);
        /// <summary>
        /// Appends a resource file name to the assistant's site.
        /// </summary>
        public static AdresLogowanie AdresXmlAktualizacja => new AdresLogowanie(AdresAsystent.adres + Zasoby.plik_WlasnyZXmlAsystent, ModulyAktywacji.BRAK_DANYCH);
        /// <summary>
        /// Returns a plain resource string rather than an AdresLogowanie, so no module value comes
        /// with it.
        /// </summary>
        public static string KatalogWlogowanieDoSerwisow => Zasoby.Html_WlogowanieDoSerwisow;
        /// <summary>
        /// Reads _adresAsystenta on each access, so the two banner properties below follow the
        /// current base. The banner fields at the top were fixed during type initialization.
        /// </summary>
        public static string AdresAsystentReklamy => _adresAsystenta;
        public static AdresLogowanie AdresReklamaVertical => new AdresLogowanie(AdresAsystentReklamy + Zasoby.link_BannerOknoNavigator, ModulyAktywacji.BRAK_DANYCH);
        public static AdresLogowanie AdresReklamaHorizontal => new AdresLogowanie(AdresAsystentReklamy + Zasoby.link_BannerOknoAsystent, ModulyAktywacji.BRAK_DANYCH);
        /// <summary>
        /// DateTime.Now is interpolated with its default formatting, which follows the current
        /// culture. The appended text therefore changes with the clock and differs between machines
        /// with different culture settings; two calls at different moments give different
        /// addresses.
        /// </summary>
        public static AdresLogowanie AdresZnaczenieImion => new AdresLogowanie($"{AdresAsystent.adres}{Zasoby.Hosty_ZnaczanieImion}{DateTime.Now}", ModulyAktywacji.BRAK_DANYCH);
        /// <summary>
        /// Returns the raw mailing resource as a string, with no AdresLogowanie wrapper.
        /// </summary>
        public static string LinkMailing => Zasoby.link_NordazoMaliling;
        /// <summary>
        /// Ends with a slash, so callers add their segment after it. It reads AdresAsystentApi on
        /// each access.
        /// </summary>
        public static AdresLogowanie LinkIntervalApi => new AdresLogowanie(AdresAsystentApi + @"/api/Interval/", ModulyAktywacji.BRAK_DANYCH);
        /// <summary>
        /// Reads AdresAsystentApi at call time, unlike the readonly Link* fields at the top.
        /// </summary>
        public static AdresLogowanie LinkFaqApi => new AdresLogowanie(AdresAsystentApi+@"/api/FaqReviews", ModulyAktywacji.BRAK_DANYCH);
        /// <summary>
        /// Uses the link_NordazoPodpowiada resource as its base, not the assistant API, even
        /// though it sits among the API addresses.
        /// </summary>
        public static AdresLogowanie LinkFaq => new AdresLogowanie(Zasoby.link_NordazoPodpowiada+ @"/faqInformacje.htm", ModulyAktywacji.BRAK_DANYCH);
        /// <summary>
        /// This group of six builds a new AdresLogowanie from the current AdresAsystentApi on every
        /// access, all tagged BRAK_DANYCH.
        /// </summary>
        public static AdresLogowanie LinkCulinaryArticleApi => new AdresLogowanie(AdresAsystentApi + @"/api/CulinaryArticle", ModulyAktywacji.BRAK_DANYCH);
        public static AdresLogowanie LinkArticleApi => new AdresLogowanie(AdresAsystentApi + @"/api/Article", ModulyAktywacji.BRAK_DANYCH);
        public static AdresLogowanie LinkForumThematicDivisionApi => new AdresLogowanie(AdresAsystentApi + @"/api/ForumThematicDivision", ModulyAktywacji.BRAK_DANYCH);
        /// <summary>
        /// Serves the forum's latest topics. LinkForumLatestCommentsApi below points at a separate
        /// endpoint for the comments.
        /// </summary>
        public static AdresLogowanie LinkForumLatestTopicsApi => new AdresLogowanie(AdresAsystentApi + @"/api/ForumLatestTopics", ModulyAktywacji.BRAK_DANYCH);
        public static AdresLogowanie LinkForumMostPopularApi => new AdresLogowanie(AdresAsystentApi + @"/api/ForumMostPopular", ModulyAktywacji.BRAK_DANYCH);
        public static AdresLogowanie LinkForumLatestCommentsApi => new AdresLogowanie(AdresAsystentApi + @"/api/LatestTopicsComments", ModulyAktywacji.BRAK_DANYCH);
        /// <summary>
        /// Bookmark folders of the user zone; the caller appends the paid licence key.
        /// </summary>
        public static AdresLogowanie BookmarksFolders => new AdresLogowanie(AdresAsystentApi + @"/api/BookmarksFolders", ModulyAktywacji.BRAK_DANYCH);

        #endregion
    }
}
