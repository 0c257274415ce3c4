/*
 * Shows forum content in a five-tab control and loads each tab's list when that tab is selected.
 * The caller assigns the Response properties and OknoZawartosc before any selection happens; the
 * selection handler reads them and binds their Content to the matching ItemsControl. Only the
 * observed-topics tab fetches its own data, using the last-visit time kept by ObslugaRejestru.
 * Unloading the control stores the current time as that last-visit value. Each selection change is
 * also reported to the main window's recent-tab list. Header clicks and links close the pinned
 * content window before opening a forum page.
 */
using CefSharp;
using CefSharp.Wpf;
using ClassExtensionProject;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Navigation;
using TalviRix.Logowanie;
using System.ComponentModel;
using TalviRix.Klasy;
using TalviRix.Okna;
using TalviRix.Rejestr;
using System.Diagnostics;
using ASYSTENTUstawienia;

namespace TalviRix.Kontrolki
{
    /// <summary>
    /// Logika interakcji dla klasy ZakladkiForum.xaml
    /// </summary>
    public partial class ZakladkiForum : UserControl, INotifyPropertyChanged
    {
        internal Enums.ModulyAplikacji Modul { get; set; }

        /// <summary>
        /// Okno na zawartość
        /// </summary>
        public OknoZawartosc OknoZawartosc { get; set; }
        /// <summary>
        /// This is a separate property from the inherited FrameworkElement.Width, so setting it
        /// does not resize the control or its tabs.
        /// </summary>
        internal double Width { get; set; }

        private double height;

        internal double GetHeight()
        {
            return this.height;
        }

        internal void SetHeight(double value)
        {
            this.height = value;
        }

        private string idSzukanejZakladki; //Identyfikator szukanej zakladki. Ustawienie tego id powoduje listowanie do zakladki o tym Id

        /// <summary>
        /// Returns the pending tab request, which Zakladki_SelectionChanged consumes and clears.
        /// </summary>
        internal string GetCurrentTab()
        {
            return this.idSzukanejZakladki;
        }

        internal void SetCurrentTab(string value)
        {
            this.idSzukanejZakladki = value;
        }

        /// <summary>
        /// Kept only for other code to get and set; nothing in this control reads it.
        /// </summary>
        private DockPanel topPanel;

        internal DockPanel GetTopPanel()
        {
            return this.topPanel;
        }

        internal void SetTopPanel(DockPanel value)
        {
            this.topPanel = value;
        }

        /// <summary>
        /// Ostatnie zagadania widoczne na stronie głównej
        /// </summary>
        public Response<List<ForumPosts>> LatestForumPost { get; set; }

        /// <summary>
        /// Tematy dziale forum
        /// </summary>
        public Response<List<ForumPostTopic>> ForumPostTopic
        {
            get { return forumPostTopic; }
            set
            {  
                forumPostTopic = value;
                // The event fires only when there are subscribers. The property name comes from a
                // lambda that selects the property, not from a string literal.
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(MembersOf<ZakladkiForum>.GetName(p => p.ForumPostTopic)));  
            }
        }

        /// <summary>
        /// Najbardziej popularne zagadania wg liczby wyświetleń/komentarzy
        /// </summary>
        public Response<List<ForumPosts>> PopularForumPosts 
        {
            get { return popularForumPosts; }
            set
            {
                popularForumPosts = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(MembersOf<ZakladkiForum>.GetName(p => p.PopularForumPosts)));  
            }
        }

        /// <summary>
        /// Ostatnie komentarze
        /// </summary>
        public Response<List<ForumPosts>> LatestCommentsForumPosts
        {
            get { return latestCommentsForumPosts; }
            set
            {
                latestCommentsForumPosts = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(MembersOf<ZakladkiForum>.GetName(p => p.LatestCommentsForumPosts)));
            }
        }

        /// <summary>
        /// Obserwowane zagadania
        /// </summary>
        public Response<List<BookmarksForumPosts>> BookmarksForumPosts
        {
            get { return bookmarksForumPosts; }
            set
            {
                bookmarksForumPosts = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(MembersOf<ZakladkiForum>.GetName(p => p.BookmarksForumPosts)));  
            }
        }

        /// <summary>
        /// Zmiana wartości
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Backing fields for the notifying properties. Assigning a field directly bypasses
        /// PropertyChanged.
        /// </summary>
        private Response<List<ForumPostTopic>> forumPostTopic;
        private Response<List<ForumPosts>> popularForumPosts;
        private Response<List<ForumPosts>> latestCommentsForumPosts;
        private Response<List<BookmarksForumPosts>> bookmarksForumPosts;

        /// <summary>
        /// InitializeComponent must run first because DopasujSzerokoscZakladek reads the tab items
        /// that the XAML creates.
        /// </summary>
        public ZakladkiForum()
        {
            InitializeComponent();
            DopasujSzerokoscZakladek();
        }

        /// <summary>
        /// Zmiana zakładki
        /// </summary>
        private void Zakladki_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // idsz ends up holding the tab id reported to the main window. A matched tab below
            // overrides whatever the pending request or the default put here.
            string idsz = string.Empty;

            if (!string.IsNullOrEmpty(GetCurrentTab()))
            {
                idsz = GetCurrentTab();

                // A pending id selects its tab item. An unknown id leaves the selection as it is.
                // Changing SelectedItem inside this handler raises a nested SelectionChanged for
                // the new tab.
                if (idsz == ZakladkiForumNazwy.zakladkaForumDzialyTematyczne)
                    Zakladki.SelectedItem = ItemDzialyTematyczne;
                else if (idsz == ZakladkiForumNazwy.zakladkaForumNajnowszeTematy)
                    Zakladki.SelectedItem = ItemNajnowszeTematy;
                else if (idsz == ZakladkiForumNazwy.zakladkaForumNajpopularniejszeTematy)
                    Zakladki.SelectedItem = ItemNajpopularniejszeTematy;
                else if (idsz == ZakladkiForumNazwy.zakladkaForumObserwowaneTematy)
                    Zakladki.SelectedItem = ItemObserwowaneTematy;
                else if (idsz == ZakladkiForumNazwy.zakladkaForumKomentarze)
                    Zakladki.SelectedItem = ItemKomentarze;
            }
            else
            {
                // With no pending request, the sections id is a fallback that is kept only if the
                // selected item matches none of the five tabs.
                idsz = ZakladkiForumNazwy.zakladkaForumDzialyTematyczne;
            }
            // Clearing the request here stops later user-driven selections from being pulled back
            // to the requested tab.
            SetCurrentTab(string.Empty);

            TabItem tab = Zakladki.SelectedItem as TabItem;

            if (tab == ItemDzialyTematyczne)
            {
                idsz = ZakladkiForumNazwy.zakladkaForumDzialyTematyczne;
                LoadTopics();
            }
            else if (tab == ItemNajnowszeTematy)
            {
                idsz = ZakladkiForumNazwy.zakladkaForumNajnowszeTematy;
                NajnowszeTematy();
            }
            else if (tab == ItemNajpopularniejszeTematy)
            {
                idsz = ZakladkiForumNazwy.zakladkaForumNajpopularniejszeTematy;
                NajpopularniejszeTematy();
            }
            else if (tab == ItemObserwowaneTematy)
            {
                idsz = ZakladkiForumNazwy.zakladkaForumObserwowaneTematy;
                ObserwowaneZagadania();

                // A positive ForumIdUser counts as logged in. With no user id, the guest notice
                // replaces the list, and ObserwowaneZagadania has already returned without
                // fetching.
                if (ObslugaRejestru.ForumIdUser > 0)
                {
                    LoggedInStackPanel.Visibility = Visibility.Visible;
                    ObservedTopicsUnloggedUser.Visibility = Visibility.Collapsed;
                }
                else
                {
                    LoggedInStackPanel.Visibility = Visibility.Collapsed;
                    ObservedTopicsUnloggedUser.Visibility = Visibility.Visible;
                }
            }
            else if (tab == ItemKomentarze)
            {
                idsz = ZakladkiForumNazwy.zakladkaForumKomentarze;
                Komentarze();
            }

            // Requires OknoZawartosc and its OknoGlowne to be set, otherwise this throws on the
            // first selection.
            OknoZawartosc.OknoGlowne.UpdateRecentTabs(idsz, Enums.ModulyAplikacji.FORUM);

            TabControl tabControl = sender as TabControl;
            if (tabControl != null)
            {
                foreach (TabItem tabZakladka in tabControl.Items)
                {
                    // Only StackPanel headers are recoloured; any other header type is skipped.
                    StackPanel header = tabZakladka.Header as StackPanel;

                    if (header == null)
                        continue;

                    if (tabZakladka.IsSelected == true)
                    {
                        // TextBlock.Foreground is an inherited attached property, so setting it on
                        // the header panel colours every text element inside it. The selected tab
                        // gets black text and the others get white.
                        System.Windows.Controls.TextBlock.SetForeground(header,
                            new System.Windows.Media.SolidColorBrush(Colors.Black));
                    }
                    else
                    {
                        System.Windows.Controls.TextBlock.SetForeground(header,
                            new System.Windows.Media.SolidColorBrush(Colors.White));
                    }
                }
            }
        }
        

        /// <summary>
        /// Ładuje działy tematyczne forum na zakładce "Działy tematyczne"
        /// </summary>
        private void LoadTopics()
        {
            // ForumPostTopic must be assigned before this tab is shown, because Status is read
            // without a null check. A false Status leaves the previous ItemsSource in place.
            // The connection-error notice shows while the sections could not be fetched.
            if (!DesignerProperties.GetIsInDesignMode(this)) ConnectionErrorTopic.Visibility = ForumPostTopic.Status ? Visibility.Collapsed : Visibility.Visible;
            if (DesignerProperties.GetIsInDesignMode(this) || !ForumPostTopic.Status) return;

            ForumTopicsItemsControl.ItemsSource = ForumPostTopic.Content;
        }

        /// <summary>
        /// Ładuje najnowsze tematy na zakładce "Najnowsze tematy"
        /// </summary>
        private void NajnowszeTematy()
        {
            // Follows the same pattern as LoadTopics: the error notice shows when Status is false,
            // and the old ItemsSource stays in place.
            if (!DesignerProperties.GetIsInDesignMode(this)) ConnectionErrorNewestPosts.Visibility = LatestForumPost.Status ? Visibility.Collapsed : Visibility.Visible;
            if (DesignerProperties.GetIsInDesignMode(this) || !LatestForumPost.Status) return;

            ForumNewTopicsItemsControl.ItemsSource = LatestForumPost.Content;
        }

        /// <summary>
        /// Ładuje najpopularniejsze forum na zakładce "Najpopularniejsze tematy"
        /// </summary>
        private void NajpopularniejszeTematy()
        {
            // This tab has no connection-error notice. A false Status just leaves the previously
            // bound list.
            if (DesignerProperties.GetIsInDesignMode(this) || !PopularForumPosts.Status) return;
            ForumPopularTopicsItemsControl.ItemsSource = PopularForumPosts.Content;
        }

        /// <summary>
        /// Ładuje ostatnie komentarze na zakładce "Komentarze"
        /// </summary>
        private void Komentarze()
        {
            // Same pattern as NajpopularniejszeTematy, binding the latest comments when Status is
            // true.
            if (DesignerProperties.GetIsInDesignMode(this) || !LatestCommentsForumPosts.Status) return;
            ForumCommentedTopicsItemsControl.ItemsSource = LatestCommentsForumPosts.Content;
        }

        /// <summary>
        /// Ładuje obserwowane tematy na zakładce "Obserwowane tematy"
        /// </summary>
        private void ObserwowaneZagadania()
        {
            string guid;
            string dataOst, dataDo;
            string adres;
            DateTime data;

            // Nothing is fetched in the designer or without a forum user id. The list then keeps
            // its previous ItemsSource.
            if (DesignerProperties.GetIsInDesignMode(this) || ObslugaRejestru.ForumIdUser == 0) return;

            // On first use there is no stored visit, so the start point defaults to one day before
            // now and is saved at once.
            if (string.IsNullOrEmpty(ObslugaRejestru.ObservedForumDate))
            {
                data = DateTime.Now.AddDays(-1);
                // The value is written with the default ToString and read back with
                // Convert.ToDateTime, both using the current culture. Changing the culture between
                // the write and the read can make the parse fail.
                ObslugaRejestru.ObservedForumDate = data.ToString();
            }
            else
            {
                data = System.Convert.ToDateTime(ObslugaRejestru.ObservedForumDate);
            }

            // A new guid is generated for every request and passed into the personalised address.
            guid = Logowanie.Logowanie.GenerujGuid();
            // The address takes the day of the last visit in dd-MM-yyyy form and its time as HH:mm.
            dataOst = data.ToString("dd-MM-yyyy");
            dataDo = data.ToString("HH:mm");

            // Builds the observed-topics address from the link, the guid, and the day and time
            // strings. For a stored time of 14:05, dataDo is "14:05".
            adres = Logowanie.Logowanie.UstawAdresSpersonalizowanyForumZakladki(Adresy.LinkForumObservedTopics.adres, guid, dataOst, dataDo);

            // The fetch runs synchronously on the UI thread. Assigning through the property raises
            // PropertyChanged before the list is bound.
            BookmarksForumPosts = new ListForumPost().GetObservedForumPosts(adres);
            ForumObservedTopicsItemsControl.ItemsSource = BookmarksForumPosts.Content;
        }

        /// <summary>
        /// Zamknięcie okienka i przejście na stronę forum
        /// </summary>
        private void DockPanelGora_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // The pinned content window is closed first, then the forum home page opens without
            // logging in.
            OknoZawartosc.OknoGlowne.OknoZawartoscZamknijPineska();
            Logowanie.Logowanie.OtworzStroneBezLogowania(Adresy.AdresForum.adres);
        }

        /// <summary>
        /// Ustawia fokus na zakładkach
        /// </summary>
        private void Zakladki_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Moves keyboard focus to the tab control when the user clicks a tab with the left
            // button.
            Zakladki.Focus();
        }

        /// <summary>
        /// Czyści identyfikator szukanej zakładki
        /// </summary>
        private void Zakladki_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            // Any mouse press on the tabs drops a pending tab request, so the clicked tab wins
            // over a programmatic one.
            SetCurrentTab(string.Empty);
        }

        /// <summary>
        /// Rozkłada szerokość kontrolki zakładek równo na wszystkie zakładki
        /// </summary>
        private void DopasujSzerokoscZakladek()
        {
            // Spreads the free width of the tab control evenly over the five tabs. For example, a
            // control 600 wide with tabs summing to 400 adds (600 - 400) / 5 = 40 to each tab. If
            // the tabs are wider than the control, the share is negative and every tab shrinks by
            // it.
            double szerokoscAplikacji = Zakladki.Width;
            double suma = ItemDzialyTematyczne.Width + ItemKomentarze.Width + ItemNajnowszeTematy.Width +
                          ItemNajpopularniejszeTematy.Width + ItemObserwowaneTematy.Width;

            double liczbaZakladek = 5;
            double calaszerokosc = (szerokoscAplikacji - suma) / liczbaZakladek;
            ItemKomentarze.Width = ItemKomentarze.Width + calaszerokosc;
            ItemNajnowszeTematy.Width = ItemNajnowszeTematy.Width + calaszerokosc;
            ItemNajpopularniejszeTematy.Width = ItemNajpopularniejszeTematy.Width + calaszerokosc;
            ItemObserwowaneTematy.Width = ItemObserwowaneTematy.Width + calaszerokosc;
            ItemDzialyTematyczne.Width = ItemDzialyTematyczne.Width + calaszerokosc;

        }

        /// <summary>
        /// Listuje do podanego linka
        /// </summary>
        private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            // Closes the pinned window even when the link is not opened below.
            OknoZawartosc.OknoGlowne.OknoZawartoscZamknijPineska();

            //przejdź do linku
            if (e.Uri != null && e.Uri.IsAbsoluteUri &&
                (e.Uri.Scheme == Uri.UriSchemeHttp || e.Uri.Scheme == Uri.UriSchemeHttps))
                Process.Start(new ProcessStartInfo(e.Uri.AbsoluteUri));

            // Marking the event handled stops the hyperlink from trying to navigate inside the
            // control itself.
            e.Handled = true;
        }

        /// <summary>
        /// Przejdź do rejestracja aktywacja użytkownika
        /// </summary>
        private void RejestracjaAktywacja(object sender, RoutedEventArgs e)
        {
            // Opens the forum registration and activation page after closing the pinned window.
            OknoZawartosc.OknoGlowne.OknoZawartoscZamknijPineska();
            TalviRix.Logowanie.Logowanie.OtworzStroneBezLogowania(Klasy.Adresy.AdresForumRejestracja.adres);
        }

        /// <summary>
        /// Handles a click on the newest-topics link: closes the pinned window, then opens that
        /// forum listing without logging in.
        /// </summary>
        private void TextBlock_MouseUp_1(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            OknoZawartosc.OknoGlowne.OknoZawartoscZamknijPineska();

            TalviRix.Logowanie.Logowanie.OtworzStroneBezLogowania(Klasy.Adresy.AdresForumLatestForumPosts.adres);
        }

        /// <summary>
        /// Same as TextBlock_MouseUp_1, but opens the popular-topics listing.
        /// </summary>
        private void TextBlock_MouseUp_2(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            OknoZawartosc.OknoGlowne.OknoZawartoscZamknijPineska();

            TalviRix.Logowanie.Logowanie.OtworzStroneBezLogowania(Klasy.Adresy.AdresForumPopularForumPosts.adres);
        }

        /// <summary>
        /// Same as TextBlock_MouseUp_1, but opens the observed-topics page.
        /// </summary>
        private void TextBlock_MouseUp_3(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            OknoZawartosc.OknoGlowne.OknoZawartoscZamknijPineska();
            TalviRix.Logowanie.Logowanie.OtworzStroneBezLogowania(Klasy.Adresy.AdresObserwujeForum.adres);
        }

        /// <summary>
        /// Przejdź do ostatnich komentarzy forum
        /// </summary>
        private void TextBlock_MouseUp_4(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Same as TextBlock_MouseUp_1, but opens the latest-comments listing.
            OknoZawartosc.OknoGlowne.OknoZawartoscZamknijPineska();
            TalviRix.Logowanie.Logowanie.OtworzStroneBezLogowania(Klasy.Adresy.AdresForumLatestCommentsForumPosts.adres);
        }

        /// <summary>
        /// Nadaj czas na aplikacji
        /// </summary>
        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            // Storing the unload time makes it the start point that ObserwowaneZagadania sends in
            // its address the next time the observed-topics tab loads.
            DateTime data = DateTime.Now;
            ObslugaRejestru.ObservedForumDate = data.ToString();
        }
    }
}
