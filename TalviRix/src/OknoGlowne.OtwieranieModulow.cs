/*
 * Opens and closes the main window's content modules, and handles related menu, configuration,
 * recent-tab and advertisement state. Button handlers and internal or public entry points first
 * restyle the menu with resource text 780 against the relevant button. They then open a module
 * through OpenLoginModule, OpenModuleWithUrl or OpenModule. The public entry points called without
 * a click first run OknoZawartoscZamknij, which closes any open content window, sets OtwartyModul
 * to BRAK_DANYCH, resets the menu buttons and starts HideTimer. The same window also tracks the
 * menu edge, the recently opened tab per module, and whether the cursor is over an advertisement.
 */
using AsystentKonfiguracjaProgramu.Entities;
using AsystentKonfiguracjaProgramu.Enums;
using AsystentKonfiguracjaProgramu.Helpers;
using AsystentKonfiguracjaProgramu.Interfaces;
using TalviRix.Klasy;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using TalviRix.Enums;

namespace TalviRix
{
    /// <summary>
    /// Interaction logic for OknoGlowne.xaml
    /// </summary>
    public partial class OknoGlowne : Window, INotifyPropertyChanged, IConfigurationObserver
    {
        private void OnAfterHoursClick(object sender, RoutedEventArgs e)
        {
            Button button = sender as Button;
            ApplyMenuStyle((string)GetResourceText(780), button);
            OpenLoginModule(ModulyAplikacji.PO_GODZINACH);
        }

        private void OnSearchClick(object sender, RoutedEventArgs e)
        {
            Button button = sender as Button;
            ApplyMenuStyle((string)GetResourceText(780), button);
            // The search module gets the configured searched service from the general
            // configuration as its URL argument, instead of a tab name.
            OpenModuleWithUrl(ModulyAplikacji.WYSZUKIWARKA, ConfigurationManager.Instance.Configuration.KonfiguracjaOgolna.PrzeszukiwanySerwis);
        }

        private void OnNordazoClick(object sender, RoutedEventArgs e)
        {
            Button button = sender as Button;
            ApplyMenuStyle((string)GetResourceText(780), button);
            OpenLoginModule(ModulyAplikacji.NORDAZO);
        }

        private void OnWelcomeClick(object sender, RoutedEventArgs e)
        {
            Button button = sender as Button;
            ShowWelcomeWindow(button);
        }

        private void ShowWelcomeWindow(Button button)
        {
            ApplyMenuStyle((string)GetResourceText(780), button);
            OpenModule(ModulyAplikacji.OKNO_POWITALNE, string.Empty);
            // The flag is set only after the module is opened; OknoZawartoscZamknij clears it
            // again, but only when a content window exists.
            isClosing = true;
        }

        internal void OpenUserZoneTab(string zakladka)
        {
            ApplyMenuStyle((string)GetResourceText(780), btnStrefaUzytkownika);
            OpenModuleWithUrl(ModulyAplikacji.STREFA_UZYTKOWNIKA, zakladka);
        }

        internal void OpenSettingsTab()
        {
            ApplyMenuStyle((string)GetResourceText(780), btnUstawienia);
            OpenLoginModule(ModulyAplikacji.USTAWIENIA);
        }

        internal void OpenModuleFromButton(Button button, ModulyAplikacji modul)
        {
            ApplyMenuStyle((string)GetResourceText(780), button);
            OpenLoginModule(modul);
            // Blinking is stopped after the module is opened, so the button's attention signal
            // ends once the user has reacted to it.
            StopBlink(button);
        }

        internal void OpenForumTab()
        {
            ApplyMenuStyle((string)GetResourceText(780), btnForum);

            // When a new forum comment is flagged, the observed-topics tab is recorded as the
            // forum's recent tab and the notification is updated before the forum module is
            // opened.
            if (JestNowyKomentarzForum)
            {
                UpdateRecentTabs(ASYSTENTUstawienia.ZakladkiForumNazwy.zakladkaForumObserwowaneTematy.ToString(), ModulyAplikacji.FORUM);
                UpdateForumNotification();
            }

            OpenLoginModule(ModulyAplikacji.FORUM);
        }

        public void OtworzOknoPoGodzinachZakladkaWyslijZyczenia()
        {
            OknoZawartoscZamknij();

            ApplyMenuStyle((string)GetResourceText(780), btnPoGodzinach);

            OpenModuleWithUrl(ModulyAplikacji.PO_GODZINACH, ASYSTENTUstawienia.ZakladkiPoGodzinachNazwy.zakladkaPoGodzinachWyslijZyczenia);
        }

        public void OtworzTerminarzBezKlikniecia()
        {
            OknoZawartoscZamknij();

            ApplyMenuStyle((string)GetResourceText(780), btnTerminarz);

            OpenLoginModule(ModulyAplikacji.TERMINARZ);
        }

        public void OtworzOknoMaszSygnal(Button button, ModulyAplikacji oknoPush)
        {
            OknoZawartoscZamknij();

            // The tray icon is reset to the application icon from resources at that icon's own
            // size.
            TrayIcon.Icon = new System.Drawing.Icon(Properties.Resources.AppIcon, Properties.Resources.AppIcon.Size);

            ApplyMenuStyle((string)GetResourceText(780), button);

            OpenLoginModule(oknoPush);
        }

        public void OtworzOknoMaszKomentarzForum()
        {
            OknoZawartoscZamknij();

            ApplyMenuStyle((string)GetResourceText(780), btnForum);

            OpenLoginModule(ModulyAplikacji.MASZ_KOMENTARZ_FORUM);
        }

        /// <summary>
        /// Zamknij okno zawartości głównej aplikacji.
        /// </summary>
        public void OknoZawartoscZamknij()
        {
            // The window is closed and both the IsClosing property and the isClosing field are
            // cleared only when a content window exists. The module reset, menu reset and timer
            // start below still run when it is null.
            if (oknoZawartosc != null)
            {
                oknoZawartosc.Close();
                IsClosing = false;
                isClosing = false;
            }

            OtwartyModul = ModulyAplikacji.BRAK_DANYCH;

            ResetMenuButtons();

            HideTimer.Start();
        }

        public void OknoZawartoscZamknijPineska()
        {
            // The content window stays open only when pins are shown and the open module's pin
            // entry has Wartosc true. For example, with PokazujPineski true and an entry for the
            // open module whose Wartosc is false, the window is closed. Note that Any and First
            // use two different predicates, MatchesOpenModule and MatchesOpenModuleId.
            if (!ConfigurationManager.Instance.Configuration.KonfiguracjaOgolna.PokazujPineski)
            {
                OknoZawartoscZamknij();
                return;
            }

            if (!ConfigurationManager.Instance.Configuration.KonfiguracjaOgolna.ListaModulPineska.Any(MatchesOpenModule))
            {
                OknoZawartoscZamknij();
                return;
            }

            if (!ConfigurationManager.Instance.Configuration.KonfiguracjaOgolna.ListaModulPineska.First(MatchesOpenModuleId).Wartosc)
            {
                OknoZawartoscZamknij();
            }
        }

        #region LoadConfiguration

        public void LoadConfiguration(Konfiguracja config)
        {
            // The configuration is stored even when null; only the later steps are guarded.
            KonfiguracjaProgramu = config;

            if (config != null && config.KonfiguracjaOgolna != null)
            {
                // The bar is rearranged only once the window is loaded and only when the
                // configured edge differs from the current one, avoiding a needless re-layout.
                if (this.IsLoaded && PolozenieMenu != config.KonfiguracjaOgolna.LokalizacjaPaskaProgramu)
                {
                    ArrangeForEdge(config.KonfiguracjaOgolna.LokalizacjaPaskaProgramu);
                }

                if (oknoZawartosc != null)
                {
                    oknoZawartosc.PokazPineski();
                }
            }

            if (config == null)
            {
                return;
            }

            // Proxy settings are applied only for a non-null configuration.
            Narzedziowe.InternetConnection.ApplyProxyConfig(config.KonfiguracjaProxy);
        }

        #endregion

        #region MenuItemLokalizacja_Click

        public void MenuItemLokalizacja_Click(AppBarEdge krawedz)
        {
            // The bar is arranged first, then the new edge is written into the in-memory
            // configuration so later reloads compare against it.
            ArrangeForEdge(krawedz);

            KonfiguracjaProgramu.KonfiguracjaOgolna.LokalizacjaPaskaProgramu = krawedz;
        }

        #endregion

        #region PropertyChanged

        /// <summary>
        /// PropertyChanged metoda propagowania eventu ustawienia zmian na properciach.
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="propertyName"></param>
        private void RaisePropertyChanged(object obj, string propertyName)
        {
            // Checking for subscribers avoids invoking a null delegate; obj, not this, is passed
            // as the sender.
            if (propertyChanged != null)
            {
                propertyChanged(obj, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

        #region OtwartaZakladka

        /// <summary>
        /// Dodaj lub aktualizuj ostatnio otwartą zakładkę.
        /// </summary>
        /// <param name="nazwaFunkcjonalna"></param>
        /// <param name="modul"></param>
        internal void UpdateRecentTabs(string nazwaFunkcjonalna, ModulyAplikacji modul)
        {
            // The first entry for the module is removed and a new one appended, so the latest
            // update moves to the end. For example, [FORUM:a, TERMINARZ:b] updated with FORUM:c
            // becomes [TERMINARZ:b, FORUM:c].
            var otwZakl = RecentTabs.Find(s => s.modul == modul);

            if (otwZakl != null)
            {
                RecentTabs.Remove(otwZakl);
            }

            RecentTabs.Add(new OstatnioOtwarteZakladki(modul, nazwaFunkcjonalna));
        }

        #endregion

        /// <summary>
        /// Browsable(true) exposes this plain field wrapper in designer property grids.
        /// </summary>
        [Browsable(true)]
        public bool ActLikeOneButton
        {
            get
            {
                return actLikeOneButton;
            }
            set
            {
                actLikeOneButton = value;
            }
        }

        private void OnWindowMouseDown(object sender, MouseButtonEventArgs e)
        {
            // A click anywhere on the window marks it selected, refills the advertisement, and
            // then re-lays the menu. Top and bottom edges use the horizontal button layout; left
            // and right use ArrangeMainMenu.
            SetIsSubjectSelected(true);

            UzupelnijReklameOknoGlowne();

            if (PolozenieMenu == AppBarEdge.Bottom || PolozenieMenu == AppBarEdge.Top)
            {
                LayoutMenuButtons();
            }
            else
            {
                ArrangeMainMenu();
            }
        }

        private void OnAdMouseEnter(object sender, MouseEventArgs e)
        {
            CzyNajechanoNaReklame = true;
        }

        private void OnAdMouseLeave(object sender, MouseEventArgs e)
        {
            // Hover is cleared only when neither side advertisement panel is under the cursor and
            // the cursor is not inside the advertisement browser.
            if (!stackpanelReklamaHorizontal.IsMouseOver
                && !stackpanelReklamaVertical.IsMouseOver
                && !CzyKursorWPrzegladarceZReklama)
            {
                CzyNajechanoNaReklame = false;
            }
        }

        public void UstawWidocznoscPrzycikuZamykaniaReklamy()
        {
            // Unlike the mouse-leave handler, this checks the two middle panels too and ignores
            // the browser flag.
            if (!stackpanelReklamaVertical.IsMouseOver
                && !stackpanelReklamaHorizontal.IsMouseOver
                && !stackpanelReklamaVerticalSrodek.IsMouseOver
                && !stackpanelReklamaHorizontalSrodek.IsMouseOver)
            {
                CzyNajechanoNaReklame = false;
            }
        }

        private bool CanShowAdModule(ModulyAplikacji modul)
        {
            double szerokosc = Mechanizmy.PobierzRozdzielczoscSzerokosc();
            double wysokosc = Mechanizmy.PobierzRozdzielczoscWysokosc();

            switch (modul)
            {
                case ModulyAplikacji.REKLAMA_VERTICAL:
                case ModulyAplikacji.REKLAMA_VERTICAL_SRODEK:
                    // Vertical advertisements need a scaled screen height of at least 901. For
                    // example, 1080 × 0.9 = 972 allows them, while 1080 × 0.8 = 864 does not.
                    return !(wysokosc * scaleHeight < 901d);
                case ModulyAplikacji.REKLAMA_HORIZONTAL:
                case ModulyAplikacji.REKLAMA_HORIZONTAL_SRODEK:
                    // Horizontal advertisements need a scaled width strictly above 1600. A width
                    // of 1920 at scale 0.8 gives 1536 and is rejected, and exactly 1600 is
                    // rejected too.
                    return !(szerokosc * scaleWidth <= 1600d);
                default:
                    // Any non-advertisement module is never shown here.
                    return false;
            }
        }
    }
}
