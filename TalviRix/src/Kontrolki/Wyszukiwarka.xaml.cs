/*
 * A WPF user control that holds five search tabs and keeps the phrase the user typed as they
 * switch between them. When a tab is selected, SterowanieControlem can first redirect the
 * selection to a named tab, then the shared phrase or a default is passed to that tab's
 * WyszukiwarkaFraza. The tab's Adres and OknoZawartosc are also set, it is highlighted, and its
 * name is written to the global configuration. Text typed in any tab flows back into Fraza, so the
 * next tab opened starts with the same words.
 */
namespace TalviRix.Kontrolki
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Media;
    using TalviRix.Enums;
    using TalviRix.Okna;
    using AsystentKonfiguracjaProgramu.Helpers;
    using ASYSTENTUstawienia;

    public partial class Wyszukiwarka : UserControl
    {
        /// <summary>
        /// Phrase shared across tabs; it is updated from every tab's text-changed event and copied
        /// into whichever tab is selected next.
        /// </summary>
        private string fraza;

        private OknoZawartosc oknoZawartosc;

        /// <summary>
        /// Name of a tab to select on the next selection change; it is compared against the TabItem
        /// names and cleared once used.
        /// </summary>
        private string sterowanieControlem;

        /// <summary>
        /// Default phrase used when the user has typed nothing or has left the default unchanged.
        /// </summary>
        private readonly string frazaWyszukiwania;

        public Wyszukiwarka()
        {
            this.frazaWyszukiwania = "lekarz  -egzamin-lek--stomatolog  + stomatologi +specjalista";
            this.InitializeComponent();
            // Must run after InitializeComponent, because it reads the widths of the tab items
            // created from the markup.
            this.SetSkalowalnosc();
        }

        public string Fraza
        {
            get { return this.fraza; }
            set { this.fraza = value; }
        }

        public OknoZawartosc OknoZawartosc
        {
            get { return this.oknoZawartosc; }
            set { this.oknoZawartosc = value; }
        }

        internal string SterowanieControlem
        {
            get { return this.sterowanieControlem; }
            set { this.sterowanieControlem = value; }
        }

        private void TabControl_OnLoaded(object sender, RoutedEventArgs e)
        {
            WyloguwanieSieNiePrzeszukiwanieLock();
        }

        private void WyloguwanieSieNiePrzeszukiwanieLock()
        {
            // A non-empty PlatneKlucz hides the not-logged-in notice; a null or empty value shows
            // it.
            if (!string.IsNullOrEmpty(TalviRix.Rejestr.ObslugaRejestru.PlatneKlucz))
            {
                this.InformacjaNiezalogowany.Visibility = Visibility.Collapsed;
                return;
            }

            this.InformacjaNiezalogowany.Visibility = Visibility.Visible;
            return;
        }

        private void Zakladki_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Only an exact name match redirects the selection; an unmatched or empty value leaves
            // the user's own choice in place.
            if (this.SterowanieControlem == this.tabItemSGK.Name)
            {
                this.Zakladki.SelectedItem = this.tabItemSGK;
            }
            else if (this.SterowanieControlem == this.tabItemCzk.Name)
            {
                this.Zakladki.SelectedItem = this.tabItemCzk;
            }
            else if (this.SterowanieControlem == this.tabItemGp.Name)
            {
                this.Zakladki.SelectedItem = this.tabItemGp;
            }
            else if (this.SterowanieControlem == this.tabItemNordazoPl.Name)
            {
                this.Zakladki.SelectedItem = this.tabItemNordazoPl;
            }
            else if (this.SterowanieControlem == this.tabItemSB.Name)
            {
                this.Zakladki.SelectedItem = this.tabItemSB;
            }

            // Clearing this stops a later tab click from being forced back to the requested tab.
            this.SterowanieControlem = string.Empty;

            var selectedTab = this.Zakladki.SelectedItem as TabItem;
            // The cast assumes every tab's Content is a WyszukiwarkaFraza and that a tab is
            // selected.
            var wyszukiwarkaFraza = (WyszukiwarkaFraza) selectedTab.Content;

            // For example, if Fraza is null or still equals the default, the tab shows the
            // default; if the user typed other text, that text is carried over.
            if (string.IsNullOrEmpty(this.Fraza) || this.Fraza == this.frazaWyszukiwania)
            {
                wyszukiwarkaFraza.Fraza = this.frazaWyszukiwania;
            }
            else
            {
                wyszukiwarkaFraza.Fraza = this.Fraza;
            }

            // Resets all five headers to white so that only the selected one ends up black below.
            this.tabItemNordazoPl.Foreground = new SolidColorBrush(Colors.White);
            this.tabItemSGK.Foreground = new SolidColorBrush(Colors.White);
            this.tabItemCzk.Foreground = new SolidColorBrush(Colors.White);
            this.tabItemGp.Foreground = new SolidColorBrush(Colors.White);
            this.tabItemSB.Foreground = new SolidColorBrush(Colors.White);

            // Tabs are matched by Name, and the matching search control is given its address and
            // the host window before it is used.
            if (selectedTab.Name == this.tabItemNordazoPl.Name)
            {
                this.wyszukiwarkaFrazaNordazo.Adres = TalviRix.Klasy.Adresy.AdresWyszukiwarkaNordazo.adres;
                this.wyszukiwarkaFrazaNordazo.OknoZawartosc = this.OknoZawartosc;
                this.tabItemNordazoPl.Foreground = new SolidColorBrush(Colors.Black);
            }
            else if (selectedTab.Name == this.tabItemSGK.Name)
            {
                this.wyszukiwarkaFrazaSgk.Adres = TalviRix.Klasy.Adresy.AdresWyszukiwarkaSgk.adres;
                this.wyszukiwarkaFrazaSgk.OknoZawartosc = this.OknoZawartosc;
                this.tabItemSGK.Foreground = new SolidColorBrush(Colors.Black);
            }
            else if (selectedTab.Name == this.tabItemCzk.Name)
            {
                this.wyszukiwarkaFrazaCzk.Adres = TalviRix.Klasy.Adresy.AdresWyszukiwarkaCzk.adres;
                this.wyszukiwarkaFrazaCzk.OknoZawartosc = this.OknoZawartosc;
                this.tabItemCzk.Foreground = new SolidColorBrush(Colors.Black);
            }
            else if (selectedTab.Name == this.tabItemGp.Name)
            {
                this.wyszukiwarkaGp.Adres = TalviRix.Klasy.Adresy.AdresWyszukiwarkaGp.adres;
                this.wyszukiwarkaGp.OknoZawartosc = this.OknoZawartosc;
                this.tabItemGp.Foreground = new SolidColorBrush(Colors.Black);
            }
            else if (selectedTab.Name == this.tabItemSB.Name)
            {
                this.wyszukiwarkaSB.Adres = TalviRix.Klasy.Adresy.AdresWyszukiwarkaSB.adres;
                this.wyszukiwarkaSB.OknoZawartosc = this.OknoZawartosc;
                this.tabItemSB.Foreground = new SolidColorBrush(Colors.Black);
            }

            // Records the selected tab's name as the searched service in the configuration
            // singleton.
            ConfigurationManager.Instance.Configuration.KonfiguracjaOgolna.PrzeszukiwanySerwis
                = selectedTab.Name;
        }

        private void WyszukiwarkaFraza_OnTextChanged(object sender, TextChangedEventArgs e)
        {
            var textBox = sender as WyszukiwarkaFraza;
            // Keeps Fraza in step with the tab being edited, so switching tabs carries the current
            // text over.
            this.Fraza = textBox.Fraza;
        }

        private void RejestracjaKY_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Closes the content window before the main window opens the user-zone login tab and
            // records it in the recent tabs.
            this.OknoZawartosc.Zamknij();
            this.OknoZawartosc.OknoGlowne.UpdateRecentTabs(ZakladkiStrefaUzytkownikaNazwy.zakladkaStrefaLogowanie
                        .ToString(), ModulyAplikacji.STREFA_UZYTKOWNIKA);
            this.OknoZawartosc.OknoGlowne.OpenUserZoneTab(ZakladkiStrefaUzytkownikaNazwy.zakladkaStrefaLogowanie
                        .ToString());
        }

        private void SetSkalowalnosc()
        {
            var tabItemGp = this.tabItemGp.Width;
            var tabItemNordazoPl = this.tabItemNordazoPl.Width;
            var tabItemCzk = this.tabItemCzk.Width;
            var tabItemSgk = this.tabItemSGK.Width;
            var tabItemSB = this.tabItemSB.Width;
            // Splits the spare width of the tab strip evenly across the five tabs; for example, a
            // strip 600 wide with five tabs of 100 gives (600 − 500) / 5 = 20, so each tab becomes
            // 120. A negative result shrinks the tabs by the same amount.
            var wsp = (this.Zakladki.Width - (tabItemNordazoPl + tabItemCzk + tabItemGp + tabItemSB + tabItemSgk))/5;
            this.tabItemNordazoPl.Width += wsp;
            this.tabItemCzk.Width += wsp;
            this.tabItemGp.Width += wsp;
            this.tabItemSB.Width += wsp;
            this.tabItemSGK.Width += wsp;
        }
    }
}
