/*
 * A WPF user control that presents an after-hours article response. When loaded, it fills its item
 * list with the other articles, but only if the response status is true. Its read button and its
 * hyperlinks first call the owning window's pin-close method and then open a page. Articles and
 * OknoZawartosc must be set before the control loads or is clicked, because the handlers use them
 * without null checks.
 */
using TalviRix.Okna;
using System;
using AsystentBazaDanych;
using ClassExtensionProject;
using CefSharp;
using MyInfoDialog;
using Newtonsoft.Json;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using TalviRix.Klasy;
using System.Net.Mail;
using DataTable = System.Data.DataTable;
using Image = System.Windows.Controls.Image;
using Point = System.Windows.Point;
using TalviRix.Logowanie;


namespace TalviRix.Kontrolki
{
    /// <summary>
    /// Logika interakcji dla kontrolki TopicAfterHours.xaml
    /// </summary>
    public partial class TopicAfterHours : UserControl, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        public Response<ArticlesAfterHours> articles;
        public Response<ArticlesAfterHours> Articles
        {
            get { return articles; }
            set
            {
                articles = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(MembersOf<TopicAfterHours>.GetName(x => x.Articles)));
            }
        }
        private OknoZawartosc oknoZawartosc;
        public OknoZawartosc OknoZawartosc
        {
            get { return oknoZawartosc; }
            set { oknoZawartosc = value; }
        }

        public TopicAfterHours()
        {
            InitializeComponent();
            // Points XAML bindings at this control, so they resolve against Articles and its
            // change notifications.
            DataContext = this;
        }

        #region Akcja Kontrolki
        private void Czytaj_Click(object sender, RoutedEventArgs e)
        {
            OknoZawartosc.OknoGlowne.OknoZawartoscZamknijPineska();

            Logowanie.Logowanie.OtworzStroneBezLogowania(Articles.Content.TopicOfDay.Link.ToString());
        }
        #endregion

        private void TopicAfterHours_Loaded(object sender, RoutedEventArgs e)
        {
            // When Status is false, ItemsSource is left unset and the list stays empty.
            if (Articles.Status)
            {
                ArticlesItemsControl.ItemsSource = Articles.Content.OtherArticles.Articles;
            }
        }

        private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            OknoZawartosc.OknoGlowne.OknoZawartoscZamknijPineska();
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(e.Uri.AbsoluteUri));
            // Marks the navigation as handled, so the event stops routing upward after the process
            // starts.
            e.Handled = true;
        }
    }
}
