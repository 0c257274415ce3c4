/*
 * Implements a WPF search box that opens a web page for the typed phrase. The phrase is trimmed,
 * UTF-8 encoded and Base64-encoded, then appended as the szukana_fraza query parameter to Adres
 * and opened through Logowanie.OtworzStrone. Afterwards it calls OknoZawartoscZamknijPineska on
 * the main window. A placeholder fills the box when it is empty on load and is cleared on focus.
 * Adres and OknoZawartosc must be set before searching, since Szukaj reads both.
 */
using TalviRix.Logowanie;
using System;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace TalviRix.Kontrolki
{
    /// <summary>
    /// Interaction logic for WyszukiwarkaFraza.xaml
    /// </summary>
    public partial class WyszukiwarkaFraza : UserControl
    {
        /// <summary>
        /// The placeholder text. btnSzukaj_Click compares it against the trimmed text, while
        /// txtFraza_GotFocus compares it against the exact text.
        /// </summary>
        private string domyslnyTytułProsba = "szukana fraza";
        private string fraza;
        private string adres;

        private Okna.OknoZawartosc oknoZawartosc;

        public string Fraza
        {
            get { return fraza; }
            set
            {
                fraza = value;
                // Writing the box raises TextChanged, and txtSearch_TextChanged then reassigns
                // fraza from the box.
                txtFraza.Text = fraza;
            }
        }

        public string Adres { get => adres; set => adres = value; }
        public Okna.OknoZawartosc OknoZawartosc { get => oknoZawartosc; set => oknoZawartosc = value; }

        public WyszukiwarkaFraza()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs for the button and for Enter (txtFraza_KeyDown), so both go through the empty and
        /// placeholder checks below.
        /// </summary>
        void btnSzukaj_Click(object sender, RoutedEventArgs e)
        {
            if (txtFraza.Text.Trim() != string.Empty && txtFraza.Text.Trim() != domyslnyTytułProsba)
            {

                textBlockKomunikat.Text = string.Empty;


                Szukaj();
            }
            else
            {
                textBlockKomunikat.Text = domyslnyTytułProsba;
            }
        }

        private void Szukaj()
        {
            fraza = txtFraza.Text.Trim();

            byte[] fuzya = System.Text.Encoding.UTF8.GetBytes(fraza);

            // For example, "ab" becomes bytes 0x61 0x62 and then "YWI=". After this, fraza holds
            // the encoded form until the text next changes.
            fraza = Convert.ToBase64String(fuzya);
            
            Logowanie.Logowanie.OtworzStrone(Adres + "?szukana_fraza=" + fraza, OknoZawartosc.OknoGlowne.GetIsInitialized());

            OknoZawartosc.OknoGlowne.OknoZawartoscZamknijPineska();
        }

        void txtFraza_GotFocus(object sender, RoutedEventArgs e)
        {
            var tbox = sender as TextBox;
            if (tbox.Text == domyslnyTytułProsba)
            {
                tbox.Text = string.Empty;
            }
        }

        void NameSearch_Loaded(object sender, RoutedEventArgs e)
        {
            if (txtFraza.Text == string.Empty)
            {
                txtFraza.Text = domyslnyTytułProsba;
            }
            // Focusing the button rather than the box keeps GotFocus from clearing the placeholder
            // right after it is set.
            btnSzukaj.Focus();
        }

        public event TextChangedEventHandler OnTextChanged;

        void txtSearch_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Stores the raw, untrimmed text. Szukaj trims it again on its own.
            fraza = txtFraza.Text;

            if (OnTextChanged != null)
                OnTextChanged(this, e);

        }

        private void txtFraza_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                // KeyEventArgs derives from RoutedEventArgs, so the key event can be passed
                // straight to the click handler.
                btnSzukaj_Click(btnSzukaj, e);
            }
        }
    }
}
