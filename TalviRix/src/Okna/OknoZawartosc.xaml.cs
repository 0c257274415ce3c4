/*
 * A content window shown beside the main window's menu bar, hosting one application module at a
 * time in dockPanelZawartosc. The owner sets OknoGlowne, PolozenieMenu and Modul; on Loaded the
 * window stays collapsed, and on ContentRendered LoadModuleContent builds the module's control and
 * the window becomes visible. LoadModuleContent replaces the panel's child, wires the control back
 * to this window through its OknoZawartosc property, and re-places the window next to the menu.
 * Pin icons reflect and update a per-module list in the shared configuration. Refresh, Closing and
 * Unloaded route through ZapiszZmiany, so unsaved settings or user-zone login state are dealt with
 * before the content goes away.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using TalviRix.Enums;
using AsystentKalendarz.Events;
using AsystentKonfiguracjaProgramu.Enums;
using AsystentKonfiguracjaProgramu.Helpers;
using AsystentKonfiguracjaProgramu.Klasy;
using StatusOperacji;
using TalviRix.Logowanie;
using TalviRix.Narzedziowe;
using TalviRix.Klasy;
using TalviRix.Kontrolki;
using TalviRix.Teksty;
using TalviRix.DaneLogowania;
using WpfSkalowanie;
using System.Windows.Threading;
using ConfigurableProxy.Entities;
using System.Windows.Interop;
using ClassExtensionProject;

namespace TalviRix.Okna
{
    public partial class OknoZawartosc : System.ComponentModel.INotifyPropertyChanged, IDisposable
    {

        #region Metody i operacje zależne od ustawień

        #region pineski

        /// <summary>
        /// Chooses which pin image is visible for the current Modul. If pins are turned off
        /// globally, both images are hidden. A module with no entry in ListaModulPineska counts as
        /// unpinned and shows ImagePineskaOn. An entry with Wartosc true shows ImagePineskaOff.
        /// Exists is checked before First, so First never runs against a list with no match. If
        /// duplicate entries exist, only the first one decides.
        /// </summary>
        public void PokazPineski()
        {
            if (!AsystentKonfiguracjaProgramu.Helpers.ConfigurationManager.Instance.Configuration.KonfiguracjaOgolna.PokazujPineski)
            {
                ImagePineskaOn.Visibility = Visibility.Collapsed;
                ImagePineskaOff.Visibility = Visibility.Collapsed;
                return;
            }
            if (!AsystentKonfiguracjaProgramu.Helpers.ConfigurationManager.Instance.Configuration.KonfiguracjaOgolna.ListaModulPineska.Exists(c => c.Modul == (int)Modul))
            {
                ImagePineskaOn.Visibility = Visibility.Visible;
                ImagePineskaOff.Visibility = Visibility.Collapsed;
            }
            else
            {
                if (AsystentKonfiguracjaProgramu.Helpers.ConfigurationManager.Instance.Configuration.KonfiguracjaOgolna.ListaModulPineska.First(c => c.Modul == (int)Modul).Wartosc)
                {
                    ImagePineskaOn.Visibility = Visibility.Collapsed;
                    ImagePineskaOff.Visibility = Visibility.Visible;
                }
                else
                {
                    ImagePineskaOn.Visibility = Visibility.Visible;
                    ImagePineskaOff.Visibility = Visibility.Collapsed;
                }
            }
        }

        #endregion

        #endregion

        #region Metody

        #region przygotowanie okna z treścią
        
        #region tworzenie okna

        /// <summary>
        /// Only builds the XAML tree. OknoGlowne, Modul and PolozenieMenu must be set before Loaded
        /// and ContentRendered fire, because those handlers read them.
        /// </summary>
        public OknoZawartosc()
        {
            InitializeComponent();
        }
        
        /// <summary>
        /// Places the window against OknoGlowne according to which screen edge the menu bar is
        /// docked to. It runs after each content load and on every size change, so the window
        /// follows the size of its current content.
        /// </summary>
        public void UstawPozycjeOkna()
        {
            this.Top = TalviRix.Klasy.Mechanizmy.LiczTopOkna(this, OknoGlowne, this.PolozenieMenu, 0);
            this.Left = TalviRix.Klasy.Mechanizmy.LiczLeftOkna(this, OknoGlowne, this.PolozenieMenu);
        }
        
        #endregion
        
        #endregion
        
        #region właściwości
        /// <summary>
        /// Okno rodzica
        /// </summary>
        public OknoGlowne OknoGlowne { get; set; }

        /// <summary>
        ///  Wymusza zwolnienie nieużywanej pamięci
        /// </summary>
        public void Dispose()
        {
            // Releases nothing owned by this window. It only asks the garbage collector for a full
            // collection, and is called from the Unloaded handler after Close.
            GC.Collect();
        }

        /// <summary>
        /// Backing field for PolozenieMenu.
        /// </summary>
        private AppBarEdge lMenuPoloenie;

        /// <summary>
        /// Pasek menu
        /// </summary>
        public AppBarEdge PolozenieMenu
        {
            get
            {
                return lMenuPoloenie;
            }
            set
            {
                // The event fires only on a real change, so setting the same edge twice notifies
                // listeners once. The name passed in the event args comes from the property
                // expression rather than a string literal.
                if (lMenuPoloenie != value)
                {
                    lMenuPoloenie = value;

                    if(PropertyChanged != null)
                        PropertyChanged(this, new PropertyChangedEventArgs(MembersOf<OknoZawartosc>.GetName(x => x.PolozenieMenu)));
                }
            }
        }

        /// <summary>
        /// Search text stored by SetSearchText. It is read only when the search module
        /// (WYSZUKIWARKA) is loaded, where it is handed to the new control.
        /// </summary>
        private string searchText;

        /// <summary>
        /// Tekst przekazywany do wyszukiwarki
        /// </summary>
        internal string GetSearchText()
        {
            return searchText;
        }

        internal void SetSearchText(string value)
        {
            searchText = value;
        }

        /// <summary>
        /// Moduł do wyświetlenia
        /// </summary> 
        internal ModulyAplikacji Modul { get; set; }  

        #endregion

        #region zarządzanie zawartością okna

        /// <summary>
        /// The window is collapsed here and made visible in ContentRendered, after the module
        /// content exists, so an empty frame never shows. When the program is not set to follow
        /// Windows interface scaling, the border's DPI scaling is reversed so the content keeps its
        /// designed pixel size.
        /// </summary>
        private void OknoZawartosc_Loaded(object sender, RoutedEventArgs e)
        {
            this.Visibility = Visibility.Collapsed;
            if (!OknoGlowne.KonfiguracjaProgramu.KonfiguracjaOgolna.DostosujDoInterfejsuWindows)
            {
                Skalowanie.OdwrocDpi(borderOknoZawartosc);
            }
            PokazPineski();
        }

        /// <summary>
        /// Ładuje do okna zawartość wskazanego modułu
        /// </summary>
        internal void LoadModuleContent(ModulyAplikacji modul, bool wymuszenieRelodu)
        {
            // A forced reload first reapplies the proxy settings from the configuration, so any
            // network-backed content created below uses the current proxy.
            if (wymuszenieRelodu)
            {
                Narzedziowe.InternetConnection.ApplyProxyConfig(AsystentKonfiguracjaProgramu.Helpers.ConfigurationManager.Instance.Configuration.KonfiguracjaProxy);
            }
            // Each handled module clears the panel and adds a freshly built control, so at most
            // one module control is hosted at a time. For the modules that only break, and for any
            // enum value with no case, the current content stays as it is.
            switch (modul)
            {
                case ModulyAplikacji.TERMINARZ:
                {
                    ViewTerminarz lViewTerminarz = new ViewTerminarz();
                    // Only the calendar view forwards link clicks, through OpenLinkEvent, to
                    // ViewTerminarz_OpenLink.
                    lViewTerminarz.OpenLinkEvent += ViewTerminarz_OpenLink;
                    dockPanelZawartosc.Children.Clear();
                    dockPanelZawartosc.Children.Add(lViewTerminarz);
                    lViewTerminarz.SetTabItem(this.OknoGlowne.KonfiguracjaProgramu.KonfiguracjaOgolna.ApplicationSubjectKind);
                    break;
                }
                case ModulyAplikacji.NORDAZO:
                    {
                        NordazoPage lNordazoPage = new NordazoPage
                        {
                            Width = 750,
                            Height = 420,
                            OknoZawartosc = this
                        };
                        dockPanelZawartosc.Children.Clear();
                        dockPanelZawartosc.Children.Add(lNordazoPage);
                        break;
                    }
                // These modules have no content of their own here, so selecting one leaves the
                // panel unchanged.
                case ModulyAplikacji.MASZ_SYGNAL:
                case ModulyAplikacji.REZERWA1:
                case ModulyAplikacji.REKLAMA_VERTICAL:
                case ModulyAplikacji.REKLAMA_HORIZONTAL:
                case ModulyAplikacji.REKLAMA_VERTICAL_SRODEK:
                case ModulyAplikacji.REKLAMA_HORIZONTAL_SRODEK:
                case ModulyAplikacji.MASZ_KOMENTARZ_FORUM:
                case ModulyAplikacji.INTERVALS:
                case ModulyAplikacji.MAIN_PAGE_NEWS:
                case ModulyAplikacji.MASZ_AKTUALNOSCI:
                    break;
                case ModulyAplikacji.WYSZUKIWARKA:
                {
                    dockPanelZawartosc.Children.Clear();
                    Wyszukiwarka lWyszukiwarka = new Wyszukiwarka
                        {
                            OknoZawartosc = this
                        };
                    lWyszukiwarka.SterowanieControlem = GetSearchText();
                    if (wymuszenieRelodu)
                    {
                        // On a forced reload the panel's current rendered size is fixed as its
                        // explicit size before the new child is added. This keeps the window from
                        // shrinking or jumping while the replacement control lays itself out.
                        dockPanelZawartosc.Width = dockPanelZawartosc.ActualWidth;
                        dockPanelZawartosc.Height = dockPanelZawartosc.ActualHeight;
                    }
                    dockPanelZawartosc.Children.Add(lWyszukiwarka);
                    break;
                }
                case ModulyAplikacji.PRENUMERATA:
                case ModulyAplikacji.OFERTA_DLA_CIEBIE:
                    {
                        OknoPrenumerata lOknoPrenumerata = new OknoPrenumerata();
                        lOknoPrenumerata.Width = 754;
                        lOknoPrenumerata.Height = 450;
                        lOknoPrenumerata.OknoZawartosc = this;
                        dockPanelZawartosc.Children.Clear();
                        dockPanelZawartosc.Children.Add(lOknoPrenumerata);
                        break;
                    }
                case ModulyAplikacji.SKLEP:
                    {
                        // The address is an empty string, so WyswietlStroneWww takes its else
                        // branch and shows the connection-error control at 750 by 600.
                        WyswietlStroneWww(string.Empty, modul, 750, 600);
                        break;
                    }
                case ModulyAplikacji.AKTUALNOSCI:
                    {
                        Kontrolki.OknoAktualnosci lOknoAktualnosci = new Kontrolki.OknoAktualnosci
                        {
                            Width = 750
                        };
                        lOknoAktualnosci.SetItemHeight(300);
                        lOknoAktualnosci.OknoZawartosc = this;
                        lOknoAktualnosci.Modul = modul;
                        lOknoAktualnosci.OknoGlowne = OknoGlowne;
                        lOknoAktualnosci.VideoHelper = OknoGlowne.VideoHelper;
                        lOknoAktualnosci.Podcast = OknoGlowne.Podcast;
                        lOknoAktualnosci.SetNewsWindow();
                        if (wymuszenieRelodu)
                        {
                            dockPanelZawartosc.Width = dockPanelZawartosc.ActualWidth;
                            dockPanelZawartosc.Height = dockPanelZawartosc.ActualHeight;
                        }
                        dockPanelZawartosc.Children.Clear();
                        dockPanelZawartosc.Children.Add(lOknoAktualnosci);
                        break;
                    }
                case ModulyAplikacji.STREFA_UZYTKOWNIKA:
                    {
                        StrefaUzytkownika lStrefaUzytkownika = new StrefaUzytkownika();
                        dockPanelZawartosc.Children.Clear();
                        lStrefaUzytkownika.Modul = modul;
                        lStrefaUzytkownika.Width = 750;
                        // Restores the last opened tab for this module from OknoGlowne.RecentTabs.
                        // The lookup compares against the Modul property, not the modul argument.
                        // If no entry matches, the control keeps its default tab.
                        OstatnioOtwarteZakladki y = OknoGlowne.RecentTabs.Find(c => c.modul == Modul);
                        if (y != null)
                            lStrefaUzytkownika.SetSelectedTabName(y.zakladka);
                        lStrefaUzytkownika.SetHeight(500);
                        lStrefaUzytkownika.OknoZawartosc = this;
                        dockPanelZawartosc.Children.Add(lStrefaUzytkownika);
                        break;
                    }
                case ModulyAplikacji.USTAWIENIA:
                    {
                        ZakladkaUstawienia lZakladkaUstawienia = new ZakladkaUstawienia();
                        lZakladkaUstawienia.OknoZawartosc = this;
                        dockPanelZawartosc.Children.Clear();
                        dockPanelZawartosc.Children.Add(lZakladkaUstawienia);
                        // The tools icon is hidden while the settings tab is shown, since that
                        // icon itself opens settings.
                        ImageNarzedzia.Visibility = Visibility.Collapsed;
                        break;
                    }
                case ModulyAplikacji.PO_GODZINACH:
                    {
                        Kontrolki.PoGodzinach lPoGodzinach = new Kontrolki.PoGodzinach();
                        lPoGodzinach.Width = 750;
                        lPoGodzinach.SetHeight(600);
                        lPoGodzinach.Modul = modul;

                        // Each sub-section of the after-hours control gets a reference back to
                        // this window. The home-and-garden and tourism sections are filled with
                        // articles from GetArticles, for categories 2 and 3.
                        lPoGodzinach.CookingAfterHours.OknoZawartosc = this;
                        lPoGodzinach.HomeAndGarden.OknoZawartosc = this;
                        lPoGodzinach.Turistic.OknoZawartosc = this;

                        ArticlesAfterHours lArticlesAfterHours = new ArticlesAfterHours();
                        lPoGodzinach.HomeAndGarden.Articles = lArticlesAfterHours.GetArticles(2);
                        lPoGodzinach.Turistic.Articles = lArticlesAfterHours.GetArticles(3);

                        OstatnioOtwarteZakladki y = OknoGlowne.RecentTabs.Find(c => c.modul == Modul);
                        if (y != null)
                            lPoGodzinach.SetSelectedTabName(y.zakladka);

                        lPoGodzinach.OknoZawartosc = this;
                        if (wymuszenieRelodu)
                        {
                            dockPanelZawartosc.Width = dockPanelZawartosc.ActualWidth;
                            dockPanelZawartosc.Height = dockPanelZawartosc.ActualHeight;
                        }
                        dockPanelZawartosc.Children.Clear();
                        dockPanelZawartosc.Children.Add(lPoGodzinach);
                        break;
                    }
                case ModulyAplikacji.NARZEDZIA:
                    {
                        ToolsWindow lToolsWindow = new ToolsWindow();
                        lToolsWindow.Width = 750;
                        lToolsWindow.SetHeight(600);
                        lToolsWindow.OknoZawartosc = this;
                        lToolsWindow.Modul = modul;
                        dockPanelZawartosc.Children.Clear();
                        dockPanelZawartosc.Children.Add(lToolsWindow);
                        break;
                    }
                case ModulyAplikacji.FORUM:
                    {
                        {
                            dockPanelZawartosc.Children.Clear();

                            ZakladkiForum lZakladkaForum = new ZakladkiForum();
                            lZakladkaForum.Width = 750;
                            lZakladkaForum.SetHeight(510);
                            lZakladkaForum.Modul = modul;
                            lZakladkaForum.OknoZawartosc = this;

                            // The forum control is filled from post lists already held by
                            // OknoGlowne, not fetched here.
                            lZakladkaForum.LatestForumPost = OknoGlowne.LatestForumPosts;
                            lZakladkaForum.ForumPostTopic = OknoGlowne.ForumPostTopic;
                            lZakladkaForum.PopularForumPosts = OknoGlowne.PopularForumPosts;
                            lZakladkaForum.LatestCommentsForumPosts = OknoGlowne.LatestCommentsForumPosts;

                            OstatnioOtwarteZakladki y;


                            // The same recent-tab lookup as above, applied to the forum tabs
                            // through SetCurrentTab.
                            y = OknoGlowne.RecentTabs.Find(c => c.modul == Modul);
                            if (y != null)
                                lZakladkaForum.SetCurrentTab(y.zakladka);

                            if (wymuszenieRelodu)
                            {
                                dockPanelZawartosc.Width = dockPanelZawartosc.ActualWidth;
                                dockPanelZawartosc.Height = dockPanelZawartosc.ActualHeight;
                            }
                            dockPanelZawartosc.Children.Add(lZakladkaForum);
                        }
                        break;
                    }
                case ModulyAplikacji.SYGNALY_DNIA:
                    {
                        OknoSygnalyDnia okno = new OknoSygnalyDnia
                                                   {
                                                       Width = 750
                                                   };
                        okno.SetBannerHeight(300);
                        okno.OknoZawartosc = this;
                        okno.Modul = modul;
                        okno.OknoGlowne = OknoGlowne;

                        dockPanelZawartosc.Children.Clear();
                        dockPanelZawartosc.Children.Add(okno);
                        break;
                    }
                case ModulyAplikacji.OKNO_POWITALNE:
                    {
                        dockPanelZawartosc.Children.Clear();
                        OknoPowitalne lOknoPowitane = new OknoPowitalne();
                        lOknoPowitane.OknoZawartosc = this;
                        lOknoPowitane.SetTabItem(this.OknoGlowne.KonfiguracjaProgramu.KonfiguracjaOgolna.ApplicationSubjectKind);
                        if (wymuszenieRelodu)
                        {
                            dockPanelZawartosc.Width = dockPanelZawartosc.ActualWidth;
                            dockPanelZawartosc.Height = dockPanelZawartosc.ActualHeight;
                        }
                        dockPanelZawartosc.Children.Add(lOknoPowitane);
                        break;
                    }
            }
            // The new content may have a different size, so the window position is recalculated
            // after every load, including the no-op cases.
            UstawPozycjeOkna();
        }

        /// <summary>
        /// Unpins the content window through the main window, then opens the clicked address
        /// through the logging module, passing the main window's initialisation state.
        /// </summary>
        private void ViewTerminarz_OpenLink(object sender, OpenLinkEventArgs e)
        {
            this.OknoGlowne.OknoZawartoscZamknijPineska();
            Logowanie.Logowanie.OtworzStrone(e.Address.ToString(), this.oknoZawartosc.OknoGlowne.GetIsInitialized());
        }

        void
        WyswietlStroneWww(string adres, ModulyAplikacji modul, double szerokosc, double widthForHeight)
        {
            // The web page is shown only when the address is non-empty and the connection check
            // for it passes. Because of short-circuiting, an empty address never reaches
            // SprawdzPolaczenie. In every other case OknoBladPolaczenia is shown instead, at the
            // same size. widthForHeight is used as the height.
            if (!string.IsNullOrEmpty(adres) && Narzedziowe.InternetConnection.SprawdzPolaczenie(adres))
            {
                BrowserWebPage lBrowserWebPage = new BrowserWebPage();
                dockPanelZawartosc.Children.Clear();
                lBrowserWebPage.Width = szerokosc;
                lBrowserWebPage.Height = widthForHeight;
                lBrowserWebPage.Modul = modul;
                lBrowserWebPage.AdresUrl = adres;
                lBrowserWebPage.OknoZawartosc = this;
                lBrowserWebPage.WyswietlStronePublic();
                dockPanelZawartosc.Children.Add(lBrowserWebPage);
            }
            else
            {
                dockPanelZawartosc.Children.Clear();
                OknoBladPolaczenia lOknoBladPolaczenia = new OknoBladPolaczenia();
                lOknoBladPolaczenia.Width = szerokosc;
                lOknoBladPolaczenia.Height = widthForHeight;
                dockPanelZawartosc.Children.Add(lOknoBladPolaczenia);
            }
        }
        /// <summary>
        /// Zamyka okno zawartości
        /// </summary>
        private void ImageZamknij_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Zamknij();
        }

        /// <summary>
        /// Closing is delegated to OknoGlowne, which owns the lifetime of this window. The close
        /// icon, the tools icon and callers outside this class all use this path.
        /// </summary>
        public void Zamknij()
        {
            OknoGlowne.OknoZawartoscZamknij();
        }

        /// <summary>
        /// Zdarzenie odświeżenia zawartości okna
        /// </summary>
        /// <param name="sender">not important</param>
        /// <param name="e">not important</param>
        public void Image_MouseLeftButtonDownOdswiez(object sender, MouseButtonEventArgs e)
        {
            // Pending settings are handled before anything else, because the reload at the end
            // replaces the current control. If the update check returns true, the main window's
            // refresh timer is started unless it is already running. Old update files are then
            // deleted. The ads are flagged as new and refilled, and the current module is rebuilt
            // with a forced reload, which also reapplies the proxy.
            ZapiszZmiany();
            if (AppUpdate.UpdateManager.CheckAndUpdate())
            {
                if (!OknoGlowne.TimerOdswiezenieOknaGlownego.IsEnabled)
                {
                    OknoGlowne.TimerOdswiezenieOknaGlownego.Start();
                }
            }
            AppUpdate.UpdateManager.DeleteOldFiles();
            oknoZawartosc.OknoGlowne.CzySaNoweReklamy = true;

            oknoZawartosc.OknoGlowne.UzupelnijReklameOknoGlowne();
            this.LoadModuleContent(this.Modul, true);
        }

        private void ImageNarzedzia_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Closes this window first and then opens the settings tab in the main window.
            // Settings therefore appear as a fresh load rather than on top of the current module.
            Zamknij();
            OknoGlowne.OpenSettingsTab();
        }

        void ImagePineskaOn_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Clicking the "on" image pins the module, stored as true, and swaps the images
            // directly without calling PokazPineski again.
            this.UstawPineske((int)Modul, true);
            ImagePineskaOn.Visibility = Visibility.Collapsed;
            ImagePineskaOff.Visibility = Visibility.Visible;
        }

        void ImagePineskaOff_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // The reverse of the above: stores false and shows the "on" image again.
            this.UstawPineske((int)Modul, false);
            ImagePineskaOn.Visibility = Visibility.Visible;
            ImagePineskaOff.Visibility = Visibility.Collapsed;
        }
        private void UstawPineske(int modul, bool statys)
        {
            // Matches are copied with ToList before removal, so the configuration list is not
            // changed while it is being enumerated. Every existing entry for the module is removed
            // and exactly one new entry is added. For example, two stale entries for module 5
            // become a single ModulPineska(5, statys). The change is made only in memory; nothing
            // is saved here.
            var c1 = ConfigurationManager.Instance.Configuration.KonfiguracjaOgolna.ListaModulPineska.Where(x => x.Modul == modul).ToList();
            if (c1.Any())
            {
                foreach (ModulPineska lModulPineska in c1)
                {
                    ConfigurationManager.Instance.Configuration.KonfiguracjaOgolna.ListaModulPineska.Remove(lModulPineska);
                }
            }
            AsystentKonfiguracjaProgramu.Helpers.ConfigurationManager.Instance.Configuration.KonfiguracjaOgolna.ListaModulPineska.Add(new ModulPineska(modul, statys));  
        }



        /// <summary>
        /// Zapisuje zmiany przy zamykaniu okna
        /// </summary>
        private void OknoZawartosc_Closing(object sender, CancelEventArgs e)
        {
            // Closing triggers the same save prompt and login cleanup as a refresh.
            ZapiszZmiany();
        }



        /// <summary>
        /// Zdarzenie wyrenderowania zawartości okna
        /// </summary>
        private void OknoZawartosc_ContentRendered(object sender, EventArgs e)
        {
            // Content is built here, after the first render, with no forced reload. Only then are
            // the window, its stack panel and its border shown. Any exception while changing
            // visibility is ignored.
            this.LoadModuleContent(this.Modul, false);
            try
            {
                this.Visibility = Visibility.Visible;
                this.StackPanelZawartosc.Visibility = Visibility.Visible;
                this.borderOknoZawartosc.Visibility = Visibility.Visible;
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Zdarzenie zmiany rozmiaru okna
        /// </summary>
        private void OknoZawartosc_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Keeps the window aligned to the menu edge whenever its size changes, for example
            // after new content is laid out.
            UstawPozycjeOkna();
        }
        /// <summary>
        /// Pyta o zapis zmienionych ustawień, a po opuszczeniu strefy użytkownika czyści dane logowania
        /// </summary>
        private void ZapiszZmiany()
        {
            UIElement userControl;
            ZakladkaUstawienia zakladkaUstawienia;
            // Acts only when the panel holds exactly one child, which is the normal state after
            // LoadModuleContent. With zero children, or more than one, nothing is saved or
            // cleared.
            if (dockPanelZawartosc.Children.Count == 1)
            {
                userControl = dockPanelZawartosc.Children[0];
                if (userControl != null)
                {
                    zakladkaUstawienia = userControl as ZakladkaUstawienia;
                    if (zakladkaUstawienia != null)
                    {
                        // The user is asked only when the settings tab reports changes, and
                        // changes are saved only if they answer Yes. Any other answer leaves them
                        // unsaved.
                        if (zakladkaUstawienia.ThereAreChanges)
                        {
                            if (MyInfoDialog.MyPytanie.Pokaz(false, Teksty.Pytania.UstawieniaProgramu.CzyZapisacZmiany, true) == System.Windows.Forms.DialogResult.Yes)
                            {
                                zakladkaUstawienia.Zapisz();
                            }
                        }
                    }
                    // When leaving the user zone, stored login data for paid services and for the
                    // forum is cleared. Each kind is cleared independently, unless its
                    // LoginDataHelper flag says it should be restored.
                    if (userControl is StrefaUzytkownika)
                    {
                        if (!LoginDataHelper.PayServicesLoginDataShouldBeRestored)
                        {
                            LoginDataHelper.ClearLoginData(RodzajDanychLogowania.SERWISY_PLATNE);
                        }
                        if (!LoginDataHelper.ForumLoginDataShouldBeRestored)
                        {
                            LoginDataHelper.ClearLoginData(RodzajDanychLogowania.FORUM);
                        }

                        return;
                    }
                }
            }
        }

        private void OknoZawartosc_KeyDown(object sender, KeyEventArgs e)
        {
            // In WPF, Alt combinations arrive as Key.System with the real key in SystemKey.
            // Marking Alt+F4 as handled stops later WPF handlers from acting on it, so closing
            // goes through Zamknij and OknoGlowne.
            if (e.Key == System.Windows.Input.Key.System && e.SystemKey == System.Windows.Input.Key.F4)
            {
                e.Handled = true;
            }
        }

        private void OknoZawartosc_Unloaded(object sender, RoutedEventArgs e)
        {
            // The handlers are detached first so Close and the events it raises do not run the
            // save prompt or content loading again. Close and Dispose follow.
            this.Loaded -= OknoZawartosc_Loaded;
            this.ContentRendered -= OknoZawartosc_ContentRendered;
            this.Closing -= OknoZawartosc_Closing;
            Close();
            Dispose();
        }

        #endregion

        #endregion

        #region INotifyPropertyChanged
        /// <summary>
        /// Zdarzenie zmiany właściwości
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        #endregion
    }
}
