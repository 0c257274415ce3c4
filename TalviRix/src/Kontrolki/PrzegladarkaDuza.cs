/*
 * Hosts a WPF WebBrowser that shows a module's page either live from its address or from a copy
 * kept as an .htm file under the roaming directory, and routes clicks in the page back into the
 * application. NavigateToPage is the entry point: it sets the module and asks
 * SprawdzOstatniaOdwdiedzonaStrone whether the module's value in the file named by
 * NazwaPlikuModulowReklamowych differs from the one stored in NazwaPlikuModulow. It then either
 * navigates live and saves a copy through ZapiszStrone, or loads the saved copy through
 * WczytajStrone. ZapiszStrone writes the new value back into the stored list so later comparisons
 * match. After each completed load, ParsujStrone attaches COM click, drag and mouse handlers to
 * the MSHTML document through DHTMLEventHandler objects, and for REKLAMA_HORIZONTAL and
 * REKLAMA_VERTICAL the mouse handlers update hover flags on the main window.
 */
#pragma warning disable CS1591

using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Navigation;
using TalviRix.Klasy;
using TalviRix.Enums;
using TalviRix.Narzedziowe;
using TalviRix.Okna;
using TalviRix.Teksty;
using ASYSTENTStaleGlobalne;
using WpfSkalowanie;
using mshtml;
using MyInfoDialog;
using MyInfoDialog.Teksty;
using Bledy = TalviRix.Teksty.Bledy;

namespace TalviRix.Kontrolki
{
    /// <summary>
    /// Kontrolka przeglądarki w głównym oknie.
    /// </summary>
	public partial class PrzegladarkaDuza : UserControl
	{
        #region POLA UŻYTKOWE KLASY

        /// <summary>
        /// Identyfikator modułu, którego strona nie jest zapisywana lokalnie.
        /// </summary>
        private const int ModulBezZapisu = 7;

        /// <summary>
        /// Identyfikator modułu, którego strony zależą od wybranej opcji.
        /// </summary>
        private const int ModulZOpcjami = 9;

        /// <summary>
        /// Name of the file holding the module values last saved together with a page copy; this
        /// control reads it and, in ZapiszStrone, rewrites it in the roaming directory.
        /// </summary>
        private readonly string NazwaPlikuModulow;

        /// <summary>
        /// Name of the file whose module values are compared against NazwaPlikuModulow; a module id
        /// absent from it makes the comparison return false, and its module count must match the
        /// stored list.
        /// </summary>
        private readonly string NazwaPlikuModulowReklamowych;

        /// <summary>
        /// Nazwa katalogu zawierającego strony filmów.
        /// </summary>
		public static readonly string KatalogZeStronami;

        /// <summary>
        /// Document of the last completed load, cast from webBrowserGlowne.Document; the script
        /// injection, the event handler objects and UstawFokus all use it.
        /// </summary>
        private HTMLDocument _mshtmlDoc;

        private HTMLDocumentEvents2_Event _mshtmlDocEvent;

        /// <summary>
        /// Deserialized contents of NazwaPlikuModulow; ZapiszStrone edits and re-serializes this
        /// same instance, so it must come from the latest comparison.
        /// </summary>
        private Moduly listaModulow;

        /// <summary>
        /// Deserialized contents of NazwaPlikuModulowReklamowych, reloaded on every comparison.
        /// </summary>
        private Moduly listaModulowReklam;

        /// <summary>
        /// Value read for the module, or its selected option, from NazwaPlikuModulowReklamowych;
        /// ZapiszStrone stores it after saving a copy.
        /// </summary>
        private string wartoscDoZapisu;

        /// <summary>
        /// Value read for the module from NazwaPlikuModulow; it is not reset between calls, so a
        /// module absent from that list compares against whatever the previous call left, an empty
        /// string at first.
        /// </summary>
        private string wartoscZapisana;

        /// <summary>
        /// True while the page came from NavigateToStream, where Source stays null; WyczyscZrodlo
        /// reads it to decide whether to reset the browser.
        /// </summary>
        private bool czyWczytanoZeStrumienia;

        private FileInfo infoOPliku;

        /// <summary>
        /// Stream over the local copy handed to NavigateToStream; it is kept open until
        /// webBrowserGlowne_LoadCompleted closes it after the load.
        /// </summary>
        private FileStream plik;

        private ModulyAplikacji modul;

        private string nazwaWybranejOpcji;

        /// <summary>
        /// Set true after a live load that saved a copy and false after loading from the copy or
        /// after a ModulBezZapisu live load; while true, WyswietlStronePublic does nothing.
        /// </summary>
        private bool CzyOdswiezycPrzegladarke;

        private OknoZawartosc oknoZawartosc;

        private OknoGlowne oknoGlowne;

        private string adresUrl;
        
        /// <summary>
        /// The current module as its integer enum value, compared against ModulBezZapisu and
        /// ModulZOpcjami and used in the copy's file name.
        /// </summary>
        private int idWczytanegoFilmu;

        /// <summary>
        /// Full path of the local .htm copy for the current module; NavigateToPage builds it and
        /// ZapiszStrone and WczytajStrone read and write it.
        /// </summary>
        private string plikPomocy;

        private bool nieZapisujPlikuLokalnie;

        private bool czyWczytanoWideoporady;

        private bool czyWymagaLogowania;

        /// <summary>
        /// When true, ParsujStrone injects no scripts and attaches no handlers, so the page keeps
        /// its own click and drag behaviour.
        /// </summary>
        private bool niePrzechwytujZdarzen;

        #endregion

        #region POLA PUBLICZNE KLASY

        #region POLA PUBLICZNE TYLKO DO ODCZYTU

        /// <summary>
        /// Moduł.
        /// </summary>
        internal ModulyAplikacji Modul
        {
            // Setting this does not navigate; NavigateToPage overwrites it with its own argument.
            get { return modul; }
            set { modul = value; }
        }

        /// <summary>
        /// Nazwa wybranej opcji menu modułu.
        /// </summary>
        internal string GetSelectedOptionName()
        {
            // For ModulZOpcjami only, this name selects which entry of the module's Opcje list is
            // compared and saved and becomes part of the copy's file name, so it must be set
            // before NavigateToPage.
            return nazwaWybranejOpcji;
        }

        /// <summary>
        /// Ustawia nazwę wybranej opcji menu modułu.
        /// </summary>
        internal void SetSelectedOptionName(string value)
        {
            nazwaWybranejOpcji = value;
        }

        /// <summary>
        /// Okno zawartości.
        /// </summary>
        public OknoZawartosc OknoZawartosc
        {
            get { return oknoZawartosc; }
            set { oknoZawartosc = value; }
        }

        /// <summary>
        /// Okno główne.
        /// </summary>
        public OknoGlowne OknoGlowne
        {
            get { return oknoGlowne; }
            set { oknoGlowne = value; }
        }

        /// <summary>
        /// Plik do wyświetlania w przeglądarce.
        /// </summary>
		public string Plik
        {
            get { return plikPomocy; }
            set { plikPomocy = value; }
        }

        /// <summary>
        /// Adres www do wyświetlenia .
        /// </summary>
		public string AdresUrl
        {
            get { return adresUrl; }
            set { adresUrl = value; }
        }
        
        /// <summary>
        /// Czy już wczytano wideoporady dla danego modułu.
        /// </summary>
        public bool CzyWczytanoWideoporady { get => czyWczytanoWideoporady; set => czyWczytanoWideoporady = value; }

        /// <summary>
        /// Czy otwieranie stron wymaga logowania.
        /// </summary>
        internal bool GetRequiresLogin()
        {
            // Passed to Logowanie.OtworzStrone only when no content window is set; otherwise the
            // main window's initialized state is passed instead.
            return czyWymagaLogowania;
        }

        /// <summary>
        /// Ustawia, czy otwieranie stron wymaga logowania.
        /// </summary>
        internal void SetRequiresLogin(bool value)
        {
            czyWymagaLogowania = value;
        }

        /// <summary>
        /// Czy strona ma być wyświetlana bez zapisywania pliku lokalnie.
        /// </summary>
        public bool NieZapisujPlikuLokalnie
        {
            // When true, NavigateToPage navigates live without comparing values or saving a copy,
            // and leaves AdresUrl and CzyOdswiezycPrzegladarke unchanged.
            get { return nieZapisujPlikuLokalnie; }
            set { nieZapisujPlikuLokalnie = value; }
        }

        /// <summary>
        /// Read by ParsujStrone on each completed load, so a change takes effect from the next load
        /// on.
        /// </summary>
        public bool NiePrzechwytujZdarzen { get => niePrzechwytujZdarzen; set => niePrzechwytujZdarzen = value; }


        #endregion

        #endregion

        #region METODY FUNKCYJNE
        /// <summary>
        /// Konstruktor przeglądarki.
        /// </summary>
		public PrzegladarkaDuza()
        {
            // File names are read once per instance from the shared configuration.
            NazwaPlikuModulow = ASYSTENTStaleGlobalne.KonfiguracjaPliku.NazwaPlikuModulow;

            NazwaPlikuModulowReklamowych = ASYSTENTStaleGlobalne.KonfiguracjaPliku.NazwaPlikuModulowReklam;

            wartoscDoZapisu = string.Empty;

            // Starting both values as empty strings keeps the final Equals in
            // SprawdzOstatniaOdwdiedzonaStrone from being called on null when a module is missing
            // from the stored list.
            wartoscZapisana = string.Empty;

            // InitializeComponent creates webBrowserGlowne, so the Navigated handler can only be
            // attached after it.
            this.InitializeComponent();

            this.webBrowserGlowne.Navigated += new NavigatedEventHandler(webBrowser1_Navigated);
        }

        /// <summary>
        /// Metoda usuwająca dźwięki w przeglądarce przy każdym jej wczytaniu.
        /// </summary>
		private void webBrowser1_Navigated(object sender, NavigationEventArgs e)
        {
           // Called from Navigated, so it runs for live loads and NavigateToStream loads alike.
           Mechanizmy.SetSilent(this.webBrowserGlowne, true);
        }

        /// <summary>
        /// Metoda sprawdzająca, czy strona danego modułu zmieniła się względem wersji zapisanej lokalnie.
        /// </summary>
		private bool SprawdzOstatniaOdwdiedzonaStrone(int modul)
        {
            // Returns true only when the module's value in NazwaPlikuModulowReklamowych differs
            // from the one in NazwaPlikuModulow, which sends the caller to a fresh live load and
            // save; every other outcome, errors included, returns false and the caller falls back
            // to the local copy. Example: stored "a" and current "b" give true; both "a" give
            // false.
            try
            {
                if (!System.IO.File.Exists(System.IO.Path.Combine(ASYSTENTUstawienia.Ustawienia.KatalogRoaming, NazwaPlikuModulow))
                    || !System.IO.File.Exists(System.IO.Path.Combine(ASYSTENTUstawienia.Ustawienia.KatalogRoaming, NazwaPlikuModulowReklamowych)))
                {
                    // When either file is missing from the roaming directory an update is
                    // attempted; if it reports success, the main window's refresh timer is started
                    // unless it is already running, and false is returned without comparing. If it
                    // reports failure, the comparison continues.
                    if (AppUpdate.UpdateManager.CheckAndUpdate())
                    {
                        if (this.OknoGlowne != null && this.OknoGlowne.TimerOdswiezenieOknaGlownego != null && !this.OknoGlowne.TimerOdswiezenieOknaGlownego.IsEnabled)
                        {
                            this.OknoGlowne.TimerOdswiezenieOknaGlownego.Start();
                        }

                        return false;
                    }
                }

                listaModulowReklam = global::Klasy.XmlSerializacja.Serializacja(NazwaPlikuModulowReklamowych);

                // A module id absent from this list cannot be compared, so the caller treats the
                // saved copy as current.
                if (!listaModulowReklam.ListaModulow.Where(x => x.Id == modul).Any())
                {
                    return false;
                }

                if (modul == ModulZOpcjami)
                {
                    // For ModulZOpcjami the value belongs to the option named by
                    // nazwaWybranejOpcji. A missing module or option makes Find return null and
                    // the property access throw; the handler downloads the update file, rereads
                    // the list and tries once more, and a second failure falls to the outer catch.
                    try
                    {
                        wartoscDoZapisu = listaModulowReklam.ListaModulow.Find(x => x.Id == modul).Opcje.Find(y => y.Nazwa == this.nazwaWybranejOpcji).Data;
                    }
                    catch
                    {
                        AppUpdate.UpdateManager.DownloadUpdateFile();

                        listaModulowReklam = global::Klasy.XmlSerializacja.Serializacja(NazwaPlikuModulowReklamowych);

                        wartoscDoZapisu = listaModulowReklam.ListaModulow.Find(x => x.Id == modul).Opcje.Find(y => y.Nazwa == this.nazwaWybranejOpcji).Data;
                    }
                }
                else
                {
                    // Other modules keep a single value on the module entry itself; the id was
                    // found in this list above, so this Find returns an entry.
                    wartoscDoZapisu = listaModulowReklam.ListaModulow.Find(x => x.Id == modul).Data;
                }

                listaModulow = global::Klasy.XmlSerializacja.Serializacja(NazwaPlikuModulow);

                if (modul == ModulZOpcjami)
                {
                    try
                    {
                        // Same single retry as above, this time refreshing the stored list.
                        wartoscZapisana = listaModulow.ListaModulow.Find(x => x.Id == modul).Opcje.Find(y => y.Nazwa == this.nazwaWybranejOpcji).Data;
                    }
                    catch
                    {
                        AppUpdate.UpdateManager.DownloadUpdateFile();

                        listaModulow = global::Klasy.XmlSerializacja.Serializacja(NazwaPlikuModulow);

                        wartoscZapisana = listaModulow.ListaModulow.Find(x => x.Id == modul).Opcje.Find(y => y.Nazwa == this.nazwaWybranejOpcji).Data;
                    }
                }
                else if (listaModulow.ListaModulow.Where(x => x.Id == modul).Any())
                {
                    // Read only when present; otherwise wartoscZapisana keeps the value from the
                    // previous call.
                    wartoscZapisana = listaModulow.ListaModulow.Find(x => x.Id == modul).Data;
                }

                // Differing module counts mean the two files are out of step: the update file is
                // downloaded, the stored list reread and false returned, so this call still uses
                // the local copy.
                if (!listaModulowReklam.ListaModulow.Count.Equals(listaModulow.ListaModulow.Count))
                {
                    AppUpdate.UpdateManager.DownloadUpdateFile();

                    listaModulow = global::Klasy.XmlSerializacja.Serializacja(NazwaPlikuModulow);

                    return false;
                }

                // string.Equals(string) compares ordinally and case-sensitively, so any difference
                // in the text counts as a change.
                return !wartoscZapisana.Equals(wartoscDoZapisu);
            }
            catch (Exception ex)
            {
                // Any failure is shown to the user and reported as no change.
                MyError.Pokaz(Bledy.Inne.BladAplikacji, ex.ToString(), NapisyOk.ZamknijOkno, true);

                return false;
            }
        }

        /// <summary>
        /// Metoda podpinająca obsługę zdarzeń dokumentu wyświetlonego w przeglądarce.
        /// </summary>
        private void ParsujStrone()
        {
            if (niePrzechwytujZdarzen)
            {
                return;
            }

            if (webBrowserGlowne.Document == null)
            {
                return;
            }

            // MSHTML document object; the casts to DispHTMLDocument below reach its dispatch
            // members such as parentWindow and the on* event properties.
            _mshtmlDoc = (HTMLDocument)webBrowserGlowne.Document;
            double[] skalaMonitora = PobierzSkaleMonitora();

            // Scripts are injected only for modules other than the four REKLAMA ones, and only
            // when DostosujDoInterfejsuWindows is on. zwrocTekst multiplies the event's clientX by
            // the first value from PobierzSkaleMonitora; the comma-to-dot replace keeps the script
            // valid under cultures with a comma decimal separator, turning 1,25 into 1.25.
            // disableErrors returns true from window.onerror, which suppresses script error
            // reporting in the page.
            if (modul != ModulyAplikacji.REKLAMA_HORIZONTAL && modul != ModulyAplikacji.REKLAMA_VERTICAL
                && modul != ModulyAplikacji.REKLAMA_HORIZONTAL_SRODEK && modul != ModulyAplikacji.REKLAMA_VERTICAL_SRODEK
                && oknoZawartosc.OknoGlowne.KonfiguracjaProgramu.KonfiguracjaOgolna.DostosujDoInterfejsuWindows)
            {
                ((IHTMLWindow2)((DispHTMLDocument)_mshtmlDoc).parentWindow).execScript("function zwrocTekst() { return this.event.clientX*" + skalaMonitora[0].ToString().Replace(",", ".") + ";}", "JavaScript");

                ((IHTMLWindow2)((DispHTMLDocument)_mshtmlDoc).parentWindow).execScript("function disableErrors() { return true;} ", "JavaScript");

                ((DispHTMLDocument)_mshtmlDoc).parentWindow.execScript("window.onerror=disableErrors", "JavaScript");
            }

            _mshtmlDocEvent = (HTMLDocumentEvents2_Event)_mshtmlDoc;

            // Each handler object wraps the document so its Call can read parentWindow.event when
            // MSHTML invokes it; assigning it to an on* property replaces any handler the page
            // itself set there.
            DHTMLEventHandler documentClickHandler = new DHTMLEventHandler(_mshtmlDoc);

            documentClickHandler.Handler += new DHTMLEvent(ObsluzKlikniecie);

            ((DispHTMLDocument)_mshtmlDoc).onclick = documentClickHandler;

            // Drag start goes to ZablokujPrzeciaganie, which cancels it.
            DHTMLEventHandler documentDragStartHandler = new DHTMLEventHandler(_mshtmlDoc);

            documentDragStartHandler.Handler += new DHTMLEvent(ZablokujPrzeciaganie);

            ((DispHTMLDocument)_mshtmlDoc).ondragstart = documentDragStartHandler;

            // Only REKLAMA_HORIZONTAL and REKLAMA_VERTICAL track the pointer for the main window's
            // hover flags; every other module, the two SRODEK variants included, takes focus on
            // mouseover instead.
            if (Modul == ModulyAplikacji.REKLAMA_HORIZONTAL || Modul == ModulyAplikacji.REKLAMA_VERTICAL)
            {
                DHTMLEventHandler documentMouseMoveHandler = new DHTMLEventHandler(_mshtmlDoc);

                documentMouseMoveHandler.Handler += new DHTMLEvent(NajechanieNaReklame);

                ((DispHTMLDocument)_mshtmlDoc).onmousemove = documentMouseMoveHandler;

                DHTMLEventHandler documentMouseOutHandler = new DHTMLEventHandler(_mshtmlDoc);

                documentMouseOutHandler.Handler += new DHTMLEvent(OpuszczenieReklamy);

                ((DispHTMLDocument)_mshtmlDoc).onmouseout = documentMouseOutHandler;
            }
            else
            {
                DHTMLEventHandler documentMouseOverHandler = new DHTMLEventHandler(_mshtmlDoc);

                documentMouseOverHandler.Handler += new DHTMLEvent(UstawFokus);

                ((DispHTMLDocument)_mshtmlDoc).onmouseover = documentMouseOverHandler;
            }
        }

        /// <summary>
        /// Metoda zwracająca skalę monitora dla kontrolki.
        /// </summary>
        private double[] PobierzSkaleMonitora()
        {
            // Only the first element of the returned array is used, by the script ParsujStrone
            // injects.
            return Skalowanie.PrzeliczSkale(this);
        }

        #region OBSŁUGA METOD Z PARSUJSTRONE

        /// <summary>
        /// Metoda ograniczająca zdarzenie.
        /// </summary>
        private void ZablokujPrzeciaganie(IHTMLEventObj e)
        {
            try
            {
                // Setting returnValue to false cancels the event's default action, here the start
                // of a drag; any COM failure is ignored.
                e.returnValue = false;
            }
            catch
            {

            }
        }

        /// <summary>
        /// Metoda nadająca ostrość przeglądarce i wyświetlanemu dokumentowi.
        /// </summary>
		private void UstawFokus(IHTMLEventObj e)
        {
            // Focusable must be true before Focus, which otherwise does not move focus; the MSHTML
            // document itself is then focused as well.
            webBrowserGlowne.Focusable = true;

            webBrowserGlowne.Focus();

            ((DispHTMLDocument)_mshtmlDoc).focus();
        }

        private void NajechanieNaReklame(IHTMLEventObj e)
        {
            // mousemove fires repeatedly; once both flags are set, later moves return at once, so
            // the main window is only updated on the first move after the pointer enters or
            // re-enters.
            if (this.OknoGlowne.CzyNajechanoNaReklame && this.OknoGlowne.CzyKursorWPrzegladarceZReklama)
            {
                return;
            }

            this.OknoGlowne.CzyKursorWPrzegladarceZReklama = true;

            this.OknoGlowne.CzyNajechanoNaReklame = true;
        }

        private void OpuszczenieReklamy(IHTMLEventObj e)
            {
                // The module test repeats the condition under which ParsujStrone attached this
                // handler. mouseout bubbles in the DOM, so it can also fire when the pointer
                // crosses between elements inside the page; the next mousemove then sets
                // CzyKursorWPrzegladarceZReklama back.
                if (Modul == ModulyAplikacji.REKLAMA_HORIZONTAL || Modul == ModulyAplikacji.REKLAMA_VERTICAL)
                {
                    if (this.OknoGlowne.CzyNajechanoNaReklame)
                    {
                        this.OknoGlowne.CzyKursorWPrzegladarceZReklama = false;

                        this.OknoGlowne.UstawWidocznoscPrzycikuZamykaniaReklamy();
                    }
                }
            }

            /// <summary>
            /// Metoda obsługująca kliknięcie w dokumencie przeglądarki.
            /// </summary>
            private void ObsluzKlikniecie(IHTMLEventObj e)
            {
                // Decides from the clicked element whether the click opens a link, loads one item
                // by id or opens an OknoKsiazkaKucharska window, checking the tag first and then
                // the class names in that order. Class tests are case-sensitive substring matches,
                // so any class string containing zaznaczycTekst counts.
                try
                {
                    IHTMLElement zrodlo = e.srcElement;

                    if (zrodlo.tagName != null)
                    {
                        string href = null;

                        bool czyLink = false;

                        if (zrodlo.tagName == "A")
                        {
                            czyLink = true;
                        }
                        else if (zrodlo.className != null)
                        {
                            if (zrodlo.className.Contains("zaznaczycTekst"))
                            {
                                czyLink = true;
                            }
                            else if (zrodlo.className.Contains("passthroughselection"))
                            {
                                if (zrodlo.getAttribute("ned-pobierzid", 0) != null)
                                {
                                    // The ned-pobierzid attribute must parse as an integer; any
                                    // other value is ignored without a message. Example: "42"
                                    // passes 42 to PobierzJednaPozycje along with the content
                                    // window.
                                    if (int.TryParse(zrodlo.getAttribute("ned-pobierzid", 0).ToString(), out int idPozycja))
                                    {
                                        new Klasy.PoGodzinach().PobierzJednaPozycje(idPozycja, OknoZawartosc);
                                    }
                                }
                            }
                            else if (zrodlo.className.Contains("otworzksiazke"))
                            {
                                // The window is owned by the content window, kept topmost and
                                // shown modelessly, so this handler returns at once.
                                var Ksiazka = new OknoKsiazkaKucharska();

                                Ksiazka.Owner = this.OknoZawartosc;

                                // The book is centred over the content window, vertically as
                                // horizontally: a content window 800x600 at Top 100 and a book
                                // 400x300 give Top 100 + 150 = 250.
                                Ksiazka.Top = this.OknoZawartosc.Top + ((this.OknoZawartosc.ActualHeight - Ksiazka.Height) / 2);

                                Ksiazka.Left = this.OknoZawartosc.Left + ((this.OknoZawartosc.ActualWidth - Ksiazka.Width) / 2);

                                Ksiazka.Topmost = true;

                                Ksiazka.Show();
                            }
                        }

                        if (czyLink)
                        {
                            if (zrodlo.tagName == "A")
                            {
                                // This reads ned-pobierzlink, not the real href, so a bare anchor
                                // without that attribute leaves href null and nothing is opened.
                                href = zrodlo.getAttribute("ned-pobierzlink", 0)?.ToString();
                            }
                            else
                            {
                                // For elements marked zaznaczycTekst the address comes from the
                                // nearest enclosing anchor: the loop climbs parents until it
                                // reaches an A or the root, and only an A carrying ned-pobierzlink
                                // yields an address.
                                var element = zrodlo.parentElement;

                                while (element.tagName != "A" && element.parentElement != null)
                                {
                                    element = element.parentElement;
                                }

                                if (element != null && element.tagName == "A" && element.getAttribute("ned-pobierzlink", 0) != null)
                                {
                                    href = element.getAttribute("ned-pobierzlink", 0).ToString();
                                }
                            }
                        }

                        // Blank or whitespace-only addresses are dropped. With a content window
                        // the page opens using the main window's initialized state and
                        // OknoZawartoscZamknijPineska is called afterwards; without one the
                        // control's own login flag is passed.
                        if (href != null && href.Trim() != string.Empty)
                        {
                            if (oknoZawartosc != null)
                            {
                                Logowanie.Logowanie.OtworzStrone(href, oknoZawartosc.OknoGlowne.GetIsInitialized());

                                oknoZawartosc.OknoGlowne.OknoZawartoscZamknijPineska();
                            }
                            else
                            {
                                Logowanie.Logowanie.OtworzStrone(href, GetRequiresLogin());
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Errors show only the message; returnValue is still set afterwards.
                    MyError.Pokaz(Bledy.Inne.BladAplikacji, ex.Message, NapisyOk.ZamknijOkno, true);
                }

                // Cancelling the default action for every click in the document, links included,
                // means the browser itself never follows them; only the handling above opens
                // pages.
                e.returnValue = false;
            }

            /// <summary>
            /// Metoda zapisująca wyświetlaną stronę w pliku o nazwie odpowiadającej modułowi.
            /// </summary>
            private void ZapiszStrone()
            {
                // Fetches AdresUrl again with a separate WebClient request, apart from the
                // browser's own navigation, writes it to Plik, then records wartoscDoZapisu as the
                // module's stored value so the next comparison reports no change. The old file is
                // deleted first with errors ignored; a download failure propagates to the caller.
                System.Net.WebClient _WebClient = new System.Net.WebClient();

                _ = webBrowserGlowne.Document;

                Uri Adres = new Uri(AdresUrl, UriKind.RelativeOrAbsolute);

                try
                {
                    File.Delete(this.Plik);
                }
                catch { }

                _WebClient.DownloadFile(Adres, this.Plik);

                try
                {
                    // Both special ids store the value on the selected option's entry, all others
                    // on the module entry. This relies on listaModulow and wartoscDoZapisu from
                    // the latest SprawdzOstatniaOdwdiedzonaStrone call; any failure here is
                    // swallowed, leaving the file written but the stored value unchanged.
                    if (idWczytanegoFilmu == ModulBezZapisu || idWczytanegoFilmu == ModulZOpcjami)
                    {
                        listaModulow.ListaModulow.Find(x => x.Id == idWczytanegoFilmu).Opcje.Find(x => x.Nazwa == this.nazwaWybranejOpcji).Data = wartoscDoZapisu;
                    }
                    else
                    {
                        listaModulow.ListaModulow.Find(x => x.Id == idWczytanegoFilmu).Data = wartoscDoZapisu;
                    }

                    var serializer = new System.Xml.Serialization.XmlSerializer(typeof(Moduly));

                    // The whole list is rewritten to NazwaPlikuModulow in the roaming directory.
                    using (TextWriter writer = new System.IO.StreamWriter(System.IO.Path.Combine(ASYSTENTUstawienia.Ustawienia.KatalogRoaming, NazwaPlikuModulow)))
                    {
                        serializer.Serialize(writer, listaModulow);
                    }
                }
                catch
                {
                }
            }

            private void UserControl_Loaded(object sender, RoutedEventArgs e)
            {
            }

            /// <summary>
            /// Metoda wyświetla dany plik w przegladarce.
            /// </summary>
            public void WyswietlStronePublic()
            {
                try
                {
                    // A true flag, left by a live load that saved a copy, makes this call do
                    // nothing; any exception is swallowed.
                    if (!CzyOdswiezycPrzegladarke)
                    {
                        NavigateToPage(AdresUrl, modul);
                    }
                }
                catch
                {

                }
            }

            /// <summary>
            /// Metoda wyświetlająca w przeglądarce.
            /// </summary>
            internal void NavigateToPage(string adresWWWDoWyswietlenia, ModulyAplikacji modulAplikacji)
            {
                try
                {
                    // Three paths: with nieZapisujPlikuLokalnie set the page loads live and
                    // nothing else happens; when the comparison reports a change it loads live
                    // and, except for ModulBezZapisu, saves a copy; otherwise it loads the saved
                    // copy through WczytajStrone, or live for ModulBezZapisu.
                    modul = modulAplikacji;

                    // The cast makes the enum comparable with the numeric constants ModulBezZapisu
                    // and ModulZOpcjami.
                    idWczytanegoFilmu = (int)modulAplikacji;

                    if (nieZapisujPlikuLokalnie)
                    {
                        Uri Adres = new Uri(adresWWWDoWyswietlenia, UriKind.RelativeOrAbsolute);

                        webBrowserGlowne.Navigate(Adres);

                        czyWczytanoZeStrumienia = false;
                    }
                    else if (SprawdzOstatniaOdwdiedzonaStrone(idWczytanegoFilmu))
                    {
                        Uri Adres = new Uri(adresWWWDoWyswietlenia, UriKind.RelativeOrAbsolute);

                        AdresUrl = adresWWWDoWyswietlenia;

                        webBrowserGlowne.Navigate(Adres);

                        czyWczytanoZeStrumienia = false;

                        System.IO.Directory.CreateDirectory(System.IO.Path.Combine(ASYSTENTUstawienia.Ustawienia.KatalogRoaming, KatalogZeStronami));

                        if (idWczytanegoFilmu == ModulBezZapisu)
                        {
                            CzyOdswiezycPrzegladarke = false;
                        }
                        else
                        {
                            if (idWczytanegoFilmu == ModulZOpcjami)
                            {
                                // Copies are named by module id, with the option name added for
                                // ModulZOpcjami: id 9 with option Abc gives 9-Abc.htm, while id 3
                                // gives 3.htm.
                                Plik = System.IO.Path.Combine(System.IO.Path.Combine(ASYSTENTUstawienia.Ustawienia.KatalogRoaming, KatalogZeStronami), idWczytanegoFilmu.ToString() + "-" + nazwaWybranejOpcji + ".htm");
                            }
                            else
                            {
                                Plik = System.IO.Path.Combine(System.IO.Path.Combine(ASYSTENTUstawienia.Ustawienia.KatalogRoaming, KatalogZeStronami), idWczytanegoFilmu.ToString() + ".htm");
                            }

                            // The browser has already started the live load; ZapiszStrone
                            // downloads the same address again to keep a copy.
                            ZapiszStrone();

                            CzyOdswiezycPrzegladarke = true;
                        }
                    }
                    else
                    {
                        System.IO.Directory.CreateDirectory(System.IO.Path.Combine(ASYSTENTUstawienia.Ustawienia.KatalogRoaming, KatalogZeStronami));

                        // Same file naming as above; for ModulBezZapisu, Plik keeps its earlier
                        // value because this path does not use it.
                        if (idWczytanegoFilmu == ModulZOpcjami)
                        {
                            Plik = System.IO.Path.Combine(System.IO.Path.Combine(ASYSTENTUstawienia.Ustawienia.KatalogRoaming, KatalogZeStronami), idWczytanegoFilmu.ToString() + "-" + nazwaWybranejOpcji + ".htm");
                        }
                        else if (idWczytanegoFilmu != ModulBezZapisu)
                        {
                            Plik = System.IO.Path.Combine(System.IO.Path.Combine(ASYSTENTUstawienia.Ustawienia.KatalogRoaming, KatalogZeStronami), idWczytanegoFilmu.ToString() + ".htm");
                        }

                        // ModulBezZapisu always loads live on this path and never reads or writes
                        // a copy.
                        if (idWczytanegoFilmu == ModulBezZapisu)
                        {
                            AdresUrl = adresWWWDoWyswietlenia;

                            webBrowserGlowne.Navigate(new Uri(adresWWWDoWyswietlenia, UriKind.RelativeOrAbsolute));

                            czyWczytanoZeStrumienia = false;

                            CzyOdswiezycPrzegladarke = false;
                        }
                        else
                        {
                            WczytajStrone(Plik, adresWWWDoWyswietlenia);
                        }
                    }
                }
                catch (Exception ex)
                {
                    MyError.Pokaz(Bledy.Inne.BladAplikacji, ex.ToString(), NapisyOk.ZamknijOkno, true);
                }
            }

            /// <summary>
            /// Metoda obsługująca zdarzenie zakończonego załadowania pliku przez 
            /// przeglądarkę internetową.
            /// </summary>
            private void webBrowserGlowne_LoadCompleted(object sender, NavigationEventArgs e)
            {
                try
                {
                    // Closes the stream WczytajStrone passed to NavigateToStream now that the load
                    // has finished; the field is not cleared, and closing an already closed
                    // FileStream on a later load does nothing.
                    if (this.plik != null)
                    {
                        this.plik.Close();
                        this.plik.Dispose();
                    }

                    // Handlers are reattached after every completed load because each load brings
                    // a new document.
                    ParsujStrone();
                }
                catch (Exception ex)
                {
                    MyError.Pokaz(Bledy.Inne.BladAplikacji, ex.Message, NapisyOk.ZamknijOkno, true);
                }
            }

            /// <summary>
            /// Jeżeli plik istnieje i zawiera stronę, wyświetla jego zawartość, w przeciwnym razie
            /// wczytuje stronę z adresu i zapisuje ją do pliku.
            /// </summary>
            public void WczytajStrone(string plik, string url)
            {
                try
                {
                    // The copy is used only if it exists, is non-empty and
                    // FormatValidator.CzyZawieraHTML accepts its text; otherwise the page loads
                    // live and a fresh copy is saved.
                    infoOPliku = new FileInfo(plik);

                    AdresUrl = url;

                    if (System.IO.File.Exists(plik))
                    {
                        string test = System.IO.File.ReadAllText(plik);

                        if (infoOPliku.Length.Equals(0) || !FormatValidator.CzyZawieraHTML(test))
                        {
                            webBrowserGlowne.Navigate(new Uri(url, UriKind.RelativeOrAbsolute));

                            czyWczytanoZeStrumienia = false;

                            ZapiszStrone();

                            CzyOdswiezycPrzegladarke = true;
                        }
                        else
                        {
                            // FileShare.ReadWrite lets other code open the file for reading or
                            // writing while the browser holds this stream.
                            this.plik = new FileStream(plik, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);

                            webBrowserGlowne.NavigateToStream(this.plik);

                            czyWczytanoZeStrumienia = true;

                            CzyOdswiezycPrzegladarke = false;
                        }
                    }
                    else
                    {
                        webBrowserGlowne.Navigate(new Uri(url, UriKind.RelativeOrAbsolute));

                        czyWczytanoZeStrumienia = false;

                        ZapiszStrone();

                        CzyOdswiezycPrzegladarke = true;
                    }
                }
                catch
                {
                    // Any failure, including one from ZapiszStrone after Navigate has already run,
                    // ends in a plain live load without a saved copy.
                    Uri Adres = new Uri(url, UriKind.RelativeOrAbsolute);

                    webBrowserGlowne.Navigate(Adres);

                    czyWczytanoZeStrumienia = false;
                }
            }

            /// <summary>
            /// Metoda odpinająca zdarzenia przeglądarki przy usunięciu kontrolki.
            /// </summary>
		private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Removes Navigated, attached in the constructor, along with LoadCompleted and
                // KeyUp, then clears the source. A new delegate built from the same method equals
                // the attached one, so -= removes it.
                if (this.webBrowserGlowne != null)
                {
                    this.webBrowserGlowne.Navigated -= new NavigatedEventHandler(webBrowser1_Navigated);

                    this.webBrowserGlowne.LoadCompleted -= new LoadCompletedEventHandler(webBrowserGlowne_LoadCompleted);

                    this.webBrowserGlowne.KeyUp -= new KeyEventHandler(webBrowserGlowne_KeyUp);

                    WyczyscZrodlo();
                }
            }
            catch (Exception ex)
            {
                MyError.Pokaz(Bledy.Inne.BladAplikacji, ex.Message, NapisyOk.ZamknijOkno, false);
            }
        }

        private void webBrowserGlowne_MouseWheel(object sender, MouseWheelEventArgs e)
        {
        }
        
        /// <summary>
        /// Metoda usuwa źródło przeglądarki.
        /// </summary>
		private void WyczyscZrodlo()
        {
            try
            {
                // After NavigateToStream, Source stays null, so in that case the stream flag is
                // what triggers the reset; errors are ignored.
                if (webBrowserGlowne.Source != null)
                {
                    webBrowserGlowne.Source = null;
                }
                else if (czyWczytanoZeStrumienia)
                {
                    webBrowserGlowne.Source = null;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Metoda nadająca ostrość przeglądarce.
        /// </summary>
		private void webBrowserGlowne_MouseEnter(object sender, MouseEventArgs e)
        {
            // Focusable is set before Focus because Focus does not move focus to an element that
            // is not focusable.
            webBrowserGlowne.Focusable = true;

            webBrowserGlowne.Focus();
        }

        /// <summary>
        /// Metoda obsługująca odświeżenie modułu klawiszem F5.
        /// </summary>
        private void webBrowserGlowne_KeyUp(object sender, KeyEventArgs e)
        {
            // F5 resets the main window's CzySprawdzonoWideoporady and reloads the current module
            // through the content window's LoadModuleContent with true; without a content window
            // the key does nothing.
            if (e.Key == Key.F5)
            {
                if (oknoZawartosc != null)
                {
                    oknoZawartosc.OknoGlowne.CzySprawdzonoWideoporady = false;

                    oknoZawartosc.LoadModuleContent(modul, true);
                }
            }
        }


        #endregion

        #endregion

        #region INICJALIZACJA KLASY

        /// <summary>
        /// Statyczny konstruktor klasy.
        /// </summary>
        static PrzegladarkaDuza()
        {
            // Runs once before the type is first used, so KatalogZeStronami is set before any
            // instance builds a path.
            KatalogZeStronami = KonfiguracjaKatalogu.KatalogZeStronamiPomocy;
        }
        #endregion

        #region STRUKTURA DLA DHTML

        // Handler delegate prototype
        public delegate void DHTMLEvent(mshtml.IHTMLEventObj e);


        // Handler's target delegate prototype
        [ComVisible(true)]
        public class DHTMLEventHandler
        {
            /// <summary>
            /// Delegate invoked by Call; each handler object created in ParsujStrone gets exactly
            /// one method.
            /// </summary>
            public DHTMLEvent Handler = null;
            private mshtml.HTMLDocument _doc = null;

            /// <summary>
            /// Keeps the document so Call can read the current event from its parentWindow.
            /// </summary>
            public DHTMLEventHandler(mshtml.HTMLDocument doc)
            {
                _doc = doc;
            }

            /// <summary>
            /// DispId 0 makes Call the object's default dispatch member, which MSHTML invokes when
            /// the object is assigned to an on* event property; Call reads the current event object
            /// from the document's window and passes it to Handler.
            /// </summary>
            [DispId(0)]
            public void Call()
            {
                Handler(((mshtml.DispHTMLDocument)_doc).parentWindow.@event);
            }
        }
        #endregion
    }
}
