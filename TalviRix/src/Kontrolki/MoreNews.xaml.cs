/*
 * Shows either company or budget news in a WPF list, depending on ApplicationSubjectKind, using
 * responses already cached on the main window. The constructor picks the matching response, stores
 * the first item's date in the registry and shows an error panel if the response failed. Loading
 * and every link click call laduj, which marks items visited against the main window's
 * VisitedNewsList before binding them. A click opens the page, records the visit, calls
 * AddNewsMainPage and rebinds the list.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Navigation;
using AsystentKonfiguracjaProgramu.Enums;
using TalviRix.Klasy;
using TalviRix.Logowanie;
using TalviRix.Okna;
using TalviRix.Rejestr;

namespace TalviRix.Kontrolki
{
    public partial class MoreNews
    {
        public OknoZawartosc OknoZawartosc { get; set; }
        public ApplicationSubjectKind ApplicationSubjectKind { get; set; }
        public OknoGlowne OknoGlowne { get; set; }
        /// <summary>
        /// Set in the constructor, then reassigned by laduj from the main window each time it runs.
        /// </summary>
        public Response<System.Collections.Generic.List<News>> News { get; set; }

        public MoreNews(string buttonWebsiteText, ApplicationSubjectKind applicationSubjectKind, OknoZawartosc oknoZawartosc, OknoGlowne oknoGlowne)
        {
            InitializeComponent();
            ButtonWebsiteText.Text = buttonWebsiteText;
            ApplicationSubjectKind = applicationSubjectKind;
            OknoZawartosc = oknoZawartosc;
            OknoGlowne = oknoGlowne;


            // This initial value is always replaced in one of the two branches below.
            Response<System.Collections.Generic.List<News>> news = OknoGlowne.NewsFirm;
            Action ustawDate;
            if (applicationSubjectKind == ApplicationSubjectKind.COMPANY)
            {
                news = OknoGlowne.NewsFirm;
                // The lambda reads Content[0] only when invoked; the constructor calls it only
                // after Status is true and when Content holds at least one item, newest first.
                ustawDate = () => { ObslugaRejestru.NewsFirmDate = news.Content[0].VisibleDateFrom; };
            }
            else
            {
                news = OknoGlowne.NewsBudget;
                ustawDate = () => { ObslugaRejestru.NewsBudgetDate = news.Content[0].VisibleDateFrom; };
            }

            News = news;
            if (news.Status)
            {
                // An empty list skips the lambda, which would otherwise index Content[0].
                if (news.Content.Count > 0)
                    ustawDate();
                ConnectionErrorControls.Visibility = Visibility.Collapsed;
            }
            else
            {
                ConnectionErrorControls.Visibility = Visibility.Visible;
            }

        }

        /// <summary>
        /// Picks the address for the current subject kind; a null or empty address makes the click
        /// do nothing, so the pin-close call is skipped as well.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            string adresOpisuProblemu;

            if (ApplicationSubjectKind == ApplicationSubjectKind.COMPANY)
            {
                adresOpisuProblemu = Adresy.AdresAktualnosci.adres;
            }
            else
            {
                adresOpisuProblemu = Adresy.AdresAktualnosciBudzet.adres;
            }
            
            if (string.IsNullOrEmpty(adresOpisuProblemu)) return;
                
            Logowanie.Logowanie.OtworzStrone(adresOpisuProblemu, OknoZawartosc.OknoGlowne.GetIsInitialized());
            OknoZawartosc.OknoGlowne.OknoZawartoscZamknijPineska();
        }

        /// <summary>
        /// Items are bound only if the response taken in the constructor succeeded; otherwise the
        /// list stays empty beside the visible error panel.
        /// </summary>
        private void MoreNews_OnLoaded(object sender, RoutedEventArgs e)
        {
            if (News.Status)
            {
                laduj();
            }
        }

        private void laduj()
        {
            if (System.ComponentModel.DesignerProperties.GetIsInDesignMode(this))
            {
                return;
            }

            // Reading the main window again means a newer cached response replaces the one kept by
            // the constructor; Status is not checked here.
            News = ApplicationSubjectKind == ApplicationSubjectKind.COMPANY ? OknoGlowne.NewsFirm : OknoGlowne.NewsBudget;

            // IsVisited is set both ways, so an item is cleared if its entry is no longer in the
            // visited list; a match needs both Id and Source.
            foreach (var news in News.Content)
            {
                VisitedNews item = OknoGlowne.VisitedNewsList.Find(x => x.Id == news.Id && x.Source == news.Source);
                if (item != null)
                {
                    news.IsVisited = true;
                }
                else
                {
                    news.IsVisited = false;
                }
            }
            MoreNewsNewsItemsControl.ItemsSource = News.Content;
        }

        private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            (OknoZawartosc.OknoGlowne).OknoZawartoscZamknijPineska();
            Logowanie.Logowanie.OtworzStrone(e.Uri.AbsoluteUri, OknoGlowne.GetIsInitialized());
            // Marks the event handled so the hyperlink does no navigation of its own.
            e.Handled = true;

            // The hyperlink's Tag must hold a News item, or this cast throws.
            var news = (News)((Hyperlink)sender).Tag;

            var visitedNews = new VisitedNews(news.Id, news.Source);
            // The Id and Source check keeps a second click from adding a duplicate entry.
            if (OknoGlowne.VisitedNewsList.Find(x => x.Id == news.Id && x.Source == news.Source) == null)
            {
                OknoGlowne.VisitedNewsList.Add(visitedNews);
            }
            OknoGlowne.AddNewsMainPage();
            // Rebinding makes the clicked item show as visited at once.
            laduj();
        }
    }
}
