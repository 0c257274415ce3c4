using System;
using System.Windows;
using System.Windows.Controls;
using ASYSTENTUstawienia;
using TalviRix.Klasy;
using System.Windows.Threading;
using TalviRix.Enums;
using AsystentKonfiguracjaProgramu.Enums;


namespace TalviRix.Okna
{
    /// <summary>
    /// Interaction logic for Przegladarka.xaml
    /// </summary>
    public partial class OknoPrzegladarka : Window
    {
        #region wlasciwosci, konstruktor
        /// <summary>
        /// Ustawia odwolanie do głównego okna programu
        /// </summary>
        public OknoGlowne OknoGlowne { get; set; }

        /// <summary>
        /// Ustawia łącze do strony na której ma się załadować przeglądarka
        /// </summary>
        public string Adres { get; set; }

        /// <summary>
        /// Miejsce, w którym umieszczać ma się przeglądarka
        /// </summary>
        public AppBarEdge PolozenieMenu { get; set; }


        /// <summary>
        /// Moduł, do którego należy otwierana przeglądarka przy sprawdzaniu dostępności Internetu
        /// </summary>
        internal ModulyAplikacji Modul { get; set; }

        public OknoPrzegladarka()
        {
            InitializeComponent();
        }
        #endregion

        /// <summary>
        /// Loading waits until the window content has been rendered, so Adres and Modul must be set
        /// before the window is shown; an empty address leaves the window blank.
        /// </summary>
        private void Okno_ContentRendered(object sender, EventArgs e)
        {
            LadujAdres(Adres, Modul);
        }

        /// <summary>
        /// Ładuje podany adres w przeglądarce
        /// </summary>
        private void LadujAdres(string url, ModulyAplikacji modul)
        {
            if (!String.IsNullOrEmpty(url))
            {
                // Removes whatever the panel holds, including the browser control itself, so the
                // same control can be added back once as the only child and fill the dock panel.
                dockPanelZawartosc.Children.Clear();
                przegladarkaDuza.Modul = modul;
                przegladarkaDuza.AdresUrl = url;
                // The web page opened in this window is never saved to a local file.
                przegladarkaDuza.NieZapisujPlikuLokalnie = true;
                dockPanelZawartosc.Children.Add(przegladarkaDuza);
                // Module and address are set on the control before navigation, so the control
                // already knows them when the page starts loading.
                przegladarkaDuza.NavigateToPage(url, modul);
            }
        }

        /// <summary>
        /// Ustawia pozycję okna relatywną do głównego okna
        /// </summary>
        public void UstawPozycjeOkna()
        {
            // Position depends on the current window size and the menu edge, so call this after
            // the size is known and again when the main window moves.
            Top = Mechanizmy.LiczTopOkna(this, this.OknoGlowne, PolozenieMenu, 0);
            Left = Mechanizmy.LiczLeftOkna(this, this.OknoGlowne, PolozenieMenu);
        }
    }
}
