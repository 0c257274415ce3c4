/*
 * Turns clicks on the page's elements into opening fixed web addresses without logging in. Each
 * handler first closes the pinned content window through the main window, then passes one address
 * from Adresy to Logowanie.OtworzStroneBezLogowania.
 */
using TalviRix.Klasy;
using TalviRix.Logowanie;
using TalviRix.Okna;
using System.Windows.Controls;

namespace TalviRix.Kontrolki
{
    /// <summary>
    /// Interaction logic for NordazoPage.xaml
    /// </summary>
    public partial class NordazoPage : UserControl
    {
        private OknoZawartosc _oknoZawartosc;

        /// <summary>
        /// Holds the window that hosts this page; every click handler reaches the main window
        /// through it, so it must be set before any click is handled.
        /// </summary>
        public OknoZawartosc OknoZawartosc
        {
            get { return _oknoZawartosc; }
            set { _oknoZawartosc = value; }
        }

        public NordazoPage()
        {
            InitializeComponent();
        }

        private void iKonta_MouseUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Closes the pinned content window before the page opens; the other handlers repeat
            // this step.
            OknoZawartosc.OknoGlowne.OknoZawartoscZamknijPineska();
            Logowanie.Logowanie.OtworzStroneBezLogowania(Adresy.AdresNordazo.adres);
        }
        private void iInfo_MouseUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            OknoZawartosc.OknoGlowne.OknoZawartoscZamknijPineska();
            Logowanie.Logowanie.OtworzStroneBezLogowania(Adresy.AdresInfoWydawnictwo.adres);
        }
        private void iInfoZalety_MouseUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            OknoZawartosc.OknoGlowne.OknoZawartoscZamknijPineska();
            Logowanie.Logowanie.OtworzStroneBezLogowania(Adresy.AdresZaletyTalviRix.adres);
        }
        private void RejetracjaOnPoznajProdukty(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            OknoZawartosc.OknoGlowne.OknoZawartoscZamknijPineska();
            Logowanie.Logowanie.OtworzStroneBezLogowania(Adresy.AdresPoznajProdukty.adres);
        }
        private void XSobotaInfoKontakt_MouseUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            OknoZawartosc.OknoGlowne.OknoZawartoscZamknijPineska();
            Logowanie.Logowanie.OtworzStroneBezLogowania(Adresy.AdresKontoFormularzKontaktowy.adres);
        }
    }
}
