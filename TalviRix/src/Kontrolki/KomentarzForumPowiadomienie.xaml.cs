/*
 * Shows a forum comment notification. Clicking it closes the content window and opens the forum
 * comment window, both through the main window of the content window assigned to OknoZawartosc.
 */
using System.Windows.Controls;
using System.Windows.Input;

namespace TalviRix.Kontrolki
{
    /// <summary>
    /// Interaction logic for KomentarzForumPowiadomienie.xaml
    /// </summary>
    public partial class KomentarzForumPowiadomienie : UserControl
    {
        public KomentarzForumPowiadomienie()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must be assigned through OknoZawartosc before Czytaj_Click can run, because the handler
        /// uses it without a null check.
        /// </summary>
        Okna.OknoZawartosc oknoZawartosc;

        public Okna.OknoZawartosc OknoZawartosc
        {
            get { return oknoZawartosc; }
            set { oknoZawartosc = value; }
        }

        private void Czytaj_Click(object sender, MouseButtonEventArgs e)
        {
            // The current content window is closed before the forum comment window is opened.
            oknoZawartosc.OknoGlowne.OknoZawartoscZamknij();
            oknoZawartosc.OknoGlowne.OtworzOknoMaszKomentarzForum();
        }
    }
}
