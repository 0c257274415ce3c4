/*
 * A user control that lists news items from a Response and opens them as links. SetControl marks
 * each item visited if the main window's visited list has the same Id and Source, shortens long
 * titles in place, then binds only the leading items. Clicking a link opens the page, records the
 * visit once, runs SetControl again and reopens the news module if it is open. OknoGlowne and News
 * must both be set before SetControl runs.
 */
using TalviRix.Klasy;
using ClassExtensionProject;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Controls;
using System.ComponentModel;
using System.Linq;
using TalviRix.Logowanie;

namespace TalviRix.Kontrolki
{
    /// <summary>
    /// Logika interakcji dla klasy NewsMainPage.xaml
    /// </summary>
    public partial class NewsMainPage : UserControl, INotifyPropertyChanged  
    {
        /// <summary>
        /// Titles longer than this many words are cut to one word fewer, plus an ellipsis.
        /// </summary>
        private const int MaxTitleWords = 7;
        private const string TitleWordSeparator = " ";
        private const string TitleEllipsis = "...";

        public event PropertyChangedEventHandler PropertyChanged;
        private OknoGlowne _oknoGlowne;
        public OknoGlowne OknoGlowne
        {
            get { return _oknoGlowne; }
            set
            {
                _oknoGlowne = value;
            }
        }
        public Response<List<News>> news;
        /// <summary>
        /// Assigning News only raises PropertyChanged; SetControl must still be called to rebind
        /// the list.
        /// </summary>
        public Response<List<News>> News
        {
            get { return news; }
            set
            {
                news = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(MembersOf<NewsMainPage>.GetName(
                        () => News)));
                }
            }
        }

        public NewsMainPage()  
        {
            InitializeComponent();
        }

        public void SetControl()
        {
            if (DesignerProperties.GetIsInDesignMode(this))
            {
                return;
            }

            // A missing, failed or empty response leaves whatever ItemsSource was bound before.
            if (this.News == null || !this.News.Status || this.News.Content == null)
            {
                return;
            }

            int todayCount = 0;
            foreach (TalviRix.Klasy.News item in this.News.Content)
            {
                // A visit counts only when both Id and Source match.
                item.IsVisited = this.OknoGlowne.VisitedNewsList.Find(x => x.Id == item.Id && x.Source == item.Source) != null;

                string[] words = item.Title.Split(' ');
                // Only the date part is compared with today's local date, so any time of day
                // counts.
                if (Convert.ToDateTime(item.VisibleDateFrom).Date == DateTime.Now.Date)
                {
                    todayCount++;
                }

                item.Title = string.Empty;
                int wordCount = words.Length > MaxTitleWords ? MaxTitleWords - 1 : words.Length;
                StringBuilder title = new StringBuilder();
                // With more than MaxTitleWords words, only the first six words are kept, each
                // followed by a space. A 10-word title becomes six words plus "..."; a shorter
                // title keeps all its words.
                for (int i = 0; i < wordCount; i++)
                {
                    title.Append(words[i] + TitleWordSeparator);
                }

                if (words.Length > MaxTitleWords)
                {
                    title.Append(TitleEllipsis);
                }

                item.Title = title.ToString();
            }

            // At least four items are shown, or more when more are dated today. With 6 today and
            // 10 items, 6 are shown; with 2 today and 10 items, 4; with 3 items in total, 3.
            int count = Math.Min(todayCount > 4 ? todayCount : 4, this.News.Content.Count);
            this.NewsItemsControl.ItemsSource = this.News.Content.GetRange(0, count);
        }


        private void RequestNavigateHandler(object sender, System.Windows.Navigation.RequestNavigateEventArgs e)
        {
            Logowanie.Logowanie.OtworzStrone(e.Uri.AbsoluteUri, OknoGlowne.GetIsInitialized());
            // Handled stops the Hyperlink's own navigation, so the page is opened only by the call
            // above.
            e.Handled = true;

            // The Hyperlink's Tag must hold the News item, or this cast throws.
            TalviRix.Klasy.News news = (TalviRix.Klasy.News)((System.Windows.Documents.Hyperlink)sender).Tag;

            VisitedNews visit = new VisitedNews(news.Id, news.Source);
            if (this.OknoGlowne.VisitedNewsList.Find(x => x.Id == visit.Id && x.Source == visit.Source) == null)
            {
                this.OknoGlowne.VisitedNewsList.Add(visit);
            }
            // Rebinding refreshes each item's IsVisited flag from the updated list.
            SetControl();

            if (this.OknoGlowne.OtwartyModul == Enums.ModulyAplikacji.AKTUALNOSCI)
            {
                this.OknoGlowne.OpenModuleFromButton(this.OknoGlowne.btnAktualnosci, Enums.ModulyAplikacji.AKTUALNOSCI);
            }
        }
    }
}  
