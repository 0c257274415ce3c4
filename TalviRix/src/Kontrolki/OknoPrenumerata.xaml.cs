/*
 * Builds a subscription panel with two clickable grids and two embedded browsers. Each click
 * closes the pinned content window of the main window and opens a page without login. One of those
 * pages is a personalised gift address built from a freshly generated GUID. When the control
 * loads, a 100 ms timer delays setting the browsers' handlers and addresses, and that work is sent
 * back to the UI thread.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using TalviRix.Logowanie;
using TalviRix.Okna;
using System.Timers;

namespace TalviRix.Kontrolki
{
    /// <summary>
    /// Interaction logic for OknoPrenumerata.xaml
    /// </summary>
    public partial class OknoPrenumerata : UserControl
    {
        private Timer _aTimer = new Timer();
        private OknoZawartosc _oknoZawartosc;

        /// <summary>
        /// Must be set before either grid is clicked, since both click handlers reach its
        /// OknoGlowne without a null check.
        /// </summary>
        public OknoZawartosc OknoZawartosc
        {
            get { return _oknoZawartosc; }
            set { _oknoZawartosc = value; }
        }

        public OknoPrenumerata()
        {
            InitializeComponent();
        }
        private void Grid_MouseUp_2(object sender, MouseButtonEventArgs e)
        {
            var guid = Logowanie.Logowanie.GenerujGuid();
            string adres = Logowanie.Logowanie.UstawAdresSpersonalizowanyPrezent(Klasy.Adresy.AdresModulPrezentDlaCiebie.adres, guid);
            OknoZawartosc.OknoGlowne.OknoZawartoscZamknijPineska();
            Logowanie.Logowanie.OtworzStroneBezLogowania(adres);
        }
        private void Grid_MouseUp(object sender, MouseButtonEventArgs e)
        {
            OknoZawartosc.OknoGlowne.OknoZawartoscZamknijPineska();
            Logowanie.Logowanie.OtworzStroneBezLogowania(Klasy.Adresy.AdresDemo.adres);
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            _aTimer.Interval = 100;
            _aTimer.Start();
            _aTimer.Elapsed += new ElapsedEventHandler(DisplayTimeEvent);
        }

        public void DisplayTimeEvent(Object source, ElapsedEventArgs e)
        {
            // AutoReset is on by default, so stopping here keeps the browser setup to a single
            // run.
            _aTimer.Stop();
            SetBaner();
        }
        public void SetBaner()
        {
            // Elapsed runs on a thread-pool thread, so the browser properties are set through the
            // control's dispatcher.
            this.Dispatcher.Invoke(() =>
            {
                Browser.LifeSpanHandler = new BrowserHandlers.LifeSpanHandler();
                Browser.MenuHandler = new BrowserHandlers2.ContextMenuHandler();
                BrowserSecond.LifeSpanHandler = new BrowserHandlers.LifeSpanHandler();
                BrowserSecond.MenuHandler = new BrowserHandlers2.ContextMenuHandler();

                Browser.Address = Klasy.Adresy.AdresReklamaSygnalyDnia;
                BrowserSecond.Address = Klasy.Adresy.AdresReklamaPrenumerata;
            });
        }
    }
}
