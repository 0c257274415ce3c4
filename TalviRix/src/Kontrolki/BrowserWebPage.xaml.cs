/*
 * A user control that shows a module's web page, either from a copy saved under the roaming folder
 * or straight from its URL. NavigateToPage picks the source. Unless local saving is switched off,
 * it compares two XML module lists: ListaModulov.xml holds the version data offered by the
 * updater, and ListaModulovDostepnychDlaWebpage.xml holds the version data recorded when the page
 * was last saved. WczytajStrone loads the saved copy, or downloads it again when it is absent,
 * empty or not HTML. PobierzPlikKomunikatow then writes the new version data back, so that a later
 * comparison matches and the saved copy is used.
 */
namespace TalviRix.Kontrolki
{
    using TalviRix.Enums;
    using TalviRix.Klasy;
    using TalviRix.Narzedziowe;
    using TalviRix.Teksty.Bledy;
    using TalviRix.Okna;
    using ASYSTENTUstawienia;
    using MyInfoDialog;
    using System;
    using System.Net;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.IO;
    using System.Xml.Serialization;
    public partial class BrowserWebPage : UserControl
    {
        /// <summary>
        /// Name of the XML list, relative to the roaming folder, that records which version data
        /// each saved page was downloaded with.
        /// </summary>
        private readonly string PlikZUstawieniami;
        /// <summary>
        /// Name of the XML list, relative to the roaming folder, that holds the current version
        /// data from the updater.
        /// </summary>
        private readonly string PlikZPlikamiModulow;
        /// <summary>
        /// Subfolder of the roaming folder for saved pages; NavigateToPage creates it before a page
        /// can be saved.
        /// </summary>
        public static readonly string KatalogZeStronami = "StronyInternetowe";
        private Moduly ModulyDlaWebPage;
        private Moduly ModulyZPlikami;
        /// <summary>
        /// Version data recorded for the saved page; it keeps its previous value when a
        /// non-after-hours module is absent from the webpage list.
        /// </summary>
        private String KatalogWideoporad;
        /// <summary>
        /// Current version data from the updater; PobierzPlikKomunikatow stores it as the saved
        /// page's version after a download.
        /// </summary>
        private string KatalogAutomatycznejAktualizacji;
        /// <summary>
        /// True only while the browser shows the saved file; used on unload to decide whether the
        /// address must be cleared.
        /// </summary>
        private Boolean CzyLokalne;
        private FileInfo Info;
        private ModulyAplikacji modul;
        internal Enums.ModulyAplikacji Modul
        {
            get
            {
                return this.modul;
            }
            set
            {
                this.modul = value;
            }
        }

        private string nazwaOpcji;

        /// <summary>
        /// Option name used to pick the entry from a module's Opcje list when the module is
        /// PO_GODZINACH.
        /// </summary>
        internal string GetOptionName()
        {
            return this.nazwaOpcji;
        }

        internal void SetOptionName(string value)
        {
            this.nazwaOpcji = value;
        }

        public Okna.OknoZawartosc OknoZawartosc
        {
            get { return this.oknoZawartosc; }
            set { this.oknoZawartosc = value; }
        }

        private Okna.OknoZawartosc oknoZawartosc;

        public OknoGlowne OknoGlowne
        {
            get { return this.oknoGlowne; }
            set { this.oknoGlowne = value; }
        }

        private OknoGlowne oknoGlowne;

        private int ModulId;

        public String Plik
        {
            get { return plik; }
            set { plik = value; }
        }

        private String plik;

        public String AdresUrl
        {
            get { return adresUrl; }
            set { adresUrl = value; }
        }

        private String adresUrl;

        public Boolean CzyWczytanoWideoporady
        {
            get { return czyWczytanoWideoporady; }
            set { czyWczytanoWideoporady = value; }
        }

        private Boolean czyWczytanoWideoporady;

        internal bool GetStateFlag()
        {
            return this.czyWczytanoKomunikaty;
        }

        internal void SetStateFlag(bool value)
        {
            this.czyWczytanoKomunikaty = value;
        }

        private bool czyWczytanoKomunikaty;

        /// <summary>
        /// Set to true after WczytajStrone has downloaded a fresh copy, so that
        /// WyswietlStronePublic does not navigate again; the other navigation paths reset it to
        /// false.
        /// </summary>
        private bool czyPobranoStrone;

        /// <summary>
        /// When true, NavigateToPage shows the URL directly and skips every version check and file
        /// operation.
        /// </summary>
        public Boolean NieZapisujPlikuLokalnie
        {
            get { return nieZapisujPlikuLokalnie; }
            set { nieZapisujPlikuLokalnie = value; }
        }

        private Boolean nieZapisujPlikuLokalnie;

        public Boolean NiePrzechwytujZdarzen
        {
            get { return niePrzechwytujZdarzen; }
            set { niePrzechwytujZdarzen = value; }
        }
        private Boolean niePrzechwytujZdarzen;

        /// <summary>
        /// The file names are assigned before InitializeComponent, so they are ready for any
        /// handler the markup wires up.
        /// </summary>
        public BrowserWebPage()
        {
            PlikZUstawieniami = @"ListaModulovDostepnychDlaWebpage.xml";
            PlikZPlikamiModulow = @"ListaModulov.xml";
            KatalogWideoporad = string.Empty;
            KatalogAutomatycznejAktualizacji = string.Empty;
            InitializeComponent();
        }

        public void SetBrowser()
        {
            Browser.Address = AdresUrl;
        }
        
        /// <summary>
        /// Wyswietla strone
        /// </summary>
        public void WyswietlStronePublic()
        {
            try
            {
                if (!czyPobranoStrone)
                {
                    NavigateToPage(AdresUrl, Modul);
                }
            }
            catch { }
        }

        /// <summary>
        /// Sprawdza czy pobrano plik Aktualizacji Webpage z serwera
        /// </summary>
        /// <param name="modulyAplikacji">Identyfikator modułu</param>
        private Boolean CzyPobranoPlikAktualizacjiWebpage(int modulyAplikacji)
        {
            try
            {
                // If either list is missing, the updater is asked to fetch it. When that call
                // reports success, the main window's refresh timer is restarted and the method
                // returns false without reading the lists.
                if (!File.Exists(Path.Combine(ASYSTENTUstawienia.Ustawienia.KatalogRoaming, PlikZUstawieniami))
                    || !File.Exists(Path.Combine(ASYSTENTUstawienia.Ustawienia.KatalogRoaming, PlikZPlikamiModulow)))
                {
                    if (AppUpdate.UpdateManager.CheckAndUpdate())
                    {
                        if (OknoGlowne != null
                            && OknoGlowne.TimerOdswiezenieOknaGlownego != null
                            && !OknoGlowne.TimerOdswiezenieOknaGlownego.IsEnabled)
                        {
                            OknoGlowne.TimerOdswiezenieOknaGlownego.Start();
                        }
                        return false;
                    }
                }

                ModulyZPlikami = global::Klasy.XmlSerializacja.Serializacja(PlikZPlikamiModulow);

                // A module unknown to the updater list gets false, so its page is loaded through
                // WczytajStrone.
                if (!ModulyZPlikami.ListaModulow.Exists(new Predicate<Modul>(p => p.Id == modulyAplikacji)))
                {
                    return false;
                }

                // The after-hours module (PO_GODZINACH) keeps its version data per option, so the
                // lookup goes through the option named by GetOptionName instead of the module's own
                // Data.
                if (modulyAplikacji.Equals((int)ModulyAplikacji.PO_GODZINACH))
                {
                    // If the option lookup throws, for example because Find returned null, the
                    // update file is downloaded, the list is read again and the lookup is retried
                    // once. A second failure reaches the outer catch.
                    try
                    {
                        KatalogAutomatycznejAktualizacji = ModulyZPlikami.ListaModulow.Find(p => p.Id == modulyAplikacji).Opcje.Find(o => o.Nazwa == GetOptionName()).Data;
                    }
                    catch
                    {
                        AppUpdate.UpdateManager.DownloadUpdateFile();
                        ModulyZPlikami = global::Klasy.XmlSerializacja.Serializacja(PlikZPlikamiModulow);
                        KatalogAutomatycznejAktualizacji = ModulyZPlikami.ListaModulow.Find(p => p.Id == modulyAplikacji).Opcje.Find(o => o.Nazwa == GetOptionName()).Data;
                    }
                }
                else
                {
                    KatalogAutomatycznejAktualizacji = ModulyZPlikami.ListaModulow.Find(p => p.Id == modulyAplikacji).Data;
                }

                ModulyDlaWebPage = global::Klasy.XmlSerializacja.Serializacja(PlikZUstawieniami);

                if (modulyAplikacji.Equals((int)ModulyAplikacji.PO_GODZINACH))
                {
                    try
                    {
                        KatalogWideoporad = ModulyDlaWebPage.ListaModulow.Find(p => p.Id == modulyAplikacji).Opcje.Find(o => o.Nazwa == GetOptionName()).Data;
                    }
                    catch
                    {
                        AppUpdate.UpdateManager.DownloadUpdateFile();
                        ModulyDlaWebPage = global::Klasy.XmlSerializacja.Serializacja(PlikZUstawieniami);
                        KatalogWideoporad = ModulyDlaWebPage.ListaModulow.Find(p => p.Id == modulyAplikacji).Opcje.Find(o => o.Nazwa == GetOptionName()).Data;
                    }
                }
                else if (ModulyDlaWebPage.ListaModulow.Exists(p => p.Id == modulyAplikacji))
                {
                    KatalogWideoporad = ModulyDlaWebPage.ListaModulow.Find(p => p.Id == modulyAplikacji).Data;
                }

                int DlugoscListyModulow = ModulyZPlikami.ListaModulow.Count;

                // Lists of different lengths are treated as out of step: the update file is
                // downloaded again, the webpage list is reread and false is returned.
                if (!DlugoscListyModulow.Equals(ModulyDlaWebPage.ListaModulow.Count))
                {
                    AppUpdate.UpdateManager.DownloadUpdateFile();
                    ModulyDlaWebPage = global::Klasy.XmlSerializacja.Serializacja(PlikZUstawieniami);
                    return false;
                }

                if (KatalogWideoporad.Equals(KatalogAutomatycznejAktualizacji))
                {
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                // Errors are shown in a dialog, and execution falls through to return false.
                MyError.Pokaz(Inne.BladAplikacji, ex.ToString(), MyInfoDialog.Teksty.NapisyOk.ZamknijOkno, true);
            }
            return false;
        }

        /// <summary>
        /// Records the module, then either shows the URL directly (saving disabled, or versions
        /// differ) or hands off to WczytajStrone with Plik as the saved file.
        /// </summary>
        internal void NavigateToPage(String url, TalviRix.Enums.ModulyAplikacji modulAplikacji)
        {
            try
            {
                this.Modul = modulAplikacji;
                ModulId = (int)modulAplikacji;
                if (NieZapisujPlikuLokalnie)
                {
                    this.Browser.Address = url;
                    this.CzyLokalne = false;
                    return;
                }

                if (!this.CzyPobranoPlikAktualizacjiWebpage(ModulId))
                {
                    System.IO.Directory.CreateDirectory(Path.Combine(ASYSTENTUstawienia.Ustawienia.KatalogRoaming, KatalogZeStronami));
                    this.WczytajStrone(this.Plik, url);
                    return;
                }

                AdresUrl = url;
                this.Browser.Address = url;
                this.CzyLokalne = false;
                System.IO.Directory.CreateDirectory(Path.Combine(ASYSTENTUstawienia.Ustawienia.KatalogRoaming, KatalogZeStronami));
                this.czyPobranoStrone = false;
            }
            catch (Exception ex)
            {
                MyError.Pokaz(Inne.BladAplikacji, ex.ToString(), MyInfoDialog.Teksty.NapisyOk.ZamknijOkno, true);
            }
        }

        /// <summary>
        /// An empty path shows the URL. An existing, non-empty file that FormatValidator accepts as
        /// HTML is shown locally. Otherwise the URL is shown and a new copy is downloaded into
        /// plik.
        /// </summary>
        public void WczytajStrone(String plik, String url)
        {
            try
            {
                if (string.IsNullOrEmpty(plik))
                {
                    Browser.Address = url;
                    this.CzyLokalne = false;
                }
                else
                {
                    this.Info = new System.IO.FileInfo(plik);
                    AdresUrl = url;
                    if (System.IO.File.Exists(plik))
                    {
                        var tekst = System.IO.File.ReadAllText(plik);
                        var dlugosc = this.Info.Length;
                        // A zero-length file or text without HTML is treated like a missing file.
                        if (!dlugosc.Equals(0L) && FormatValidator.CzyZawieraHTML(tekst))
                        {
                            // The browser is pointed at the local file path.
                            this.Browser.Address = plik;
                            this.CzyLokalne = true;
                            this.czyPobranoStrone = false;
                        }
                        else
                        {
                            // The remote address is set before the download starts, so a failed
                            // download still leaves the remote page showing.
                            this.Browser.Address = url;
                            this.CzyLokalne = false;
                            this.PobierzPlikKomunikatow();
                            this.czyPobranoStrone = true;
                        }
                    }
                    else
                    {
                        this.Browser.Address = url;
                        this.CzyLokalne = false;
                        this.PobierzPlikKomunikatow();
                        this.czyPobranoStrone = true;
                    }
                }
            }
            catch
            {
                Browser.Address = url;
                this.CzyLokalne = false;
            }
        }

        /// <summary>
        /// Downloads AdresUrl into Plik. It then sets the module's (or, for PO_GODZINACH, the
        /// option's) entry in the webpage list to the updater's version and saves that list. This
        /// relies on ModulyDlaWebPage and KatalogAutomatycznejAktualizacji having been filled by
        /// CzyPobranoPlikAktualizacjiWebpage.
        /// </summary>
        private void PobierzPlikKomunikatow()
        {
            Uri uri = new Uri(AdresUrl, System.UriKind.RelativeOrAbsolute);
            try
            {
                // The old copy is removed first; a failure to delete is ignored.
                File.Delete(Plik);
            }
            catch { }

            WebClient webClient = new WebClient();
            // DownloadFile blocks until the download finishes, and its exceptions propagate to
            // WczytajStrone.
            webClient.DownloadFile(uri, Plik);
            // Failures while recording the version are ignored, so the next check may still see
            // the old version.
            try
            {
                if (ModulId.Equals((int)ModulyAplikacji.PO_GODZINACH))
                {
                    ModulyDlaWebPage.ListaModulow.Find(p => p.Id == ModulId).Opcje.Find(o => o.Nazwa == GetOptionName()).Data = KatalogAutomatycznejAktualizacji;
                }
                else
                {
                    ModulyDlaWebPage.ListaModulow.Find(p => p.Id == ModulId).Data = KatalogAutomatycznejAktualizacji;
                }
                System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(Moduly));
                using (System.IO.TextWriter writer = new StreamWriter(Path.Combine(ASYSTENTUstawienia.Ustawienia.KatalogRoaming, PlikZUstawieniami)))
                {
                    serializer.Serialize(writer, ModulyDlaWebPage);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// F5 clears the main window's video-tips check flag and asks the content window to reload
        /// this module.
        /// </summary>
        private void Browser_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.F5)
            {
                if (OknoZawartosc != null)
                {
                    OknoZawartosc.OknoGlowne.CzySprawdzonoWideoporady = false;
                    OknoZawartosc.LoadModuleContent(Modul, true);
                }
            }
        }

        private void Browser_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // Focus follows the mouse so that keyboard input such as F5 reaches the browser.
            Browser.Focusable = true;
            Browser.Focus();
        }

        /// <summary>
        /// Detaches the F5 handler and clears the address; errors are reported with their message
        /// only.
        /// </summary>
        private void Page_Unloaded(object sender, RoutedEventArgs e)
        {
            try
            {
                if (Browser != null)
                {
                    Browser.KeyUp -= Browser_KeyUp;
                    WyczyscAdresPrzegladarki();
                }
            }
            catch (Exception ex)
            {
                MyError.Pokaz("", ex.Message, "", false);
            }
        }

        private void WyczyscAdresPrzegladarki()
        {
            try
            {
                // The address is cleared only when something is loaded or a local file is being
                // shown.
                if (Browser.Address != null || CzyLokalne)
                {
                    Browser.Address = null;
                }
            }
            catch { }
        }
    }
}
