/*
 * Implements a WPF user control that shows a list of statistics and a menu of entries that each
 * open a page. The constructor builds a fixed list of six keys and turns each into a
 * Response<Stats> through new Stats(key).GetAmount(). It stores the results in the observable
 * Stats collection, then loads the XAML and makes the control its own DataContext so bindings
 * resolve against its properties. Every menu handler runs the same two steps: it calls
 * OknoZawartoscZamknijPineska on OknoZawartosc.OknoGlowne, then passes one Adresy entry's adres to
 * Logowanie.OtworzStroneBezLogowania. OknoZawartosc must be assigned before any handler fires.
 */
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Collections.Generic;
using TalviRix.Enums;
using System.Windows.Controls.Primitives;
using System.Windows.Markup;
using TalviRix.Okna;
using System.Collections.ObjectModel;
using TalviRix.Klasy;
using ClassExtensionProject;

namespace TalviRix.Kontrolki
{
	public partial class ToolsWindow : UserControl, INotifyPropertyChanged, IComponentConnector
	{
        #region Properties
        /// <summary>
        /// Only the Stats setter raises this event, so the other properties here give no change
        /// notification to bindings.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        internal ModulyAplikacji Modul { get; set; }
        internal double Width { get; set; }
        /// <summary>
        /// A plain backing field read and written only through GetHeight and SetHeight, with no
        /// validation and no notification.
        /// </summary>
        private double height;
        internal double GetHeight()
        {
            return height;
        }
        internal void SetHeight(double value)
        {
            height = value;
        }
        public OknoZawartosc OknoZawartosc { get; set; }
        /// <summary>
        /// Like height, title has no notification, so a binding will not see later changes made
        /// through SetTitle.
        /// </summary>
        private string title;
        internal string GetTitle()
        {
            return title;
        }
        internal void SetTitle(string value)
        {
            title = value;
        }
        /// <summary>
        /// Holds the six keys that the constructor turns into Stats entries; nothing else in this
        /// class reads it.
        /// </summary>
        private readonly List<string> stats;
        private ObservableCollection<Response<Stats>> statsCollection;
        /// <summary>
        /// Replacing the whole collection notifies bindings through PropertyChanged, while adding
        /// or removing items is reported by the ObservableCollection itself.
        /// </summary>
        public ObservableCollection<Response<Stats>> Stats
        {
            get { return statsCollection; }
            set
            {
                statsCollection = value;
                // The event is null when nothing has subscribed, for example when the constructor
                // assigns Stats before InitializeComponent has set up any bindings, and then no
                // notification is sent.
                if (PropertyChanged != null)
                {
                    // The property name comes from MembersOf<ToolsWindow>.GetName with a lambda
                    // rather than a string literal.
                    PropertyChanged(this, new PropertyChangedEventArgs(MembersOf<ToolsWindow>.GetName(x => x.Stats)));
                }
            }
        }
        #endregion

        #region Constructor
        public ToolsWindow()
        {
            // The order of these keys sets the order of the items in Stats and so the order in
            // which a bound list shows them.
            stats = new List<string>
            {
                "organy_kontroli_skarbowej",
                "administracja_skarbowa",
                "sady",
                "sady_administracyjne",
                "trybunal",
                "zus"
            };
            // Stats is assigned through the property, but at this point no subscriber exists yet,
            // so the notification goes to nobody.
            Stats = new ObservableCollection<Response<Stats>>();
            foreach (var item in stats)
            {
                // Each GetAmount call returns before the next key is handled, so building the
                // control waits for all six, and an exception here leaves the constructor before
                // InitializeComponent runs.
                Stats.Add(new Stats(item).GetAmount());
            }
            // Runs after Stats is filled, so bindings see all six entries as soon as the XAML is
            // loaded.
            InitializeComponent();
            // Setting the DataContext to the control itself lets XAML bindings such as Stats
            // resolve to the properties above.
            this.DataContext = this;
        }
        #endregion

        #region MenuItemsEvents
        /// <summary>
        /// Each handler first calls OknoZawartoscZamknijPineska on the main window and only then
        /// opens the page, so the first step completes before the page opens.
        /// </summary>
        private void PrzepisyNordazo_MouseUp(object sender, MouseButtonEventArgs e) 
		{
			// Uses OknoZawartosc and OknoGlowne without a null check, so a NullReferenceException
			// results if either is not set when the user clicks.
			OknoZawartosc.OknoGlowne.OknoZawartoscZamknijPineska();
			Logowanie.Logowanie.OtworzStroneBezLogowania(Adresy.AdresPrzepsiyPrawne.adres);
		}
        private void Interpretacje_MouseUp(object sender, MouseButtonEventArgs e)
        {
            OknoZawartosc.OknoGlowne.OknoZawartoscZamknijPineska();
            Logowanie.Logowanie.OtworzStroneBezLogowania(Adresy.AdresInterpretacje.adres);
        }
        #region Druki+Wiedomoniki+Podcasty
        /// <summary>
        /// These handlers differ only in which Adresy entry supplies the address.
        /// </summary>
        private void Orzecznictwo_MouseUp(object sender, MouseButtonEventArgs e)
        {
            OknoZawartosc.OknoGlowne.OknoZawartoscZamknijPineska();
            Logowanie.Logowanie.OtworzStroneBezLogowania(Adresy.AdresOrzecznictwo.adres);
        }

        private void Kalkulatory_MouseUp(object sender, MouseButtonEventArgs e)
        {
            OknoZawartosc.OknoGlowne.OknoZawartoscZamknijPineska();
            Logowanie.Logowanie.OtworzStroneBezLogowania(Adresy.AdresKalkulatory.adres);
        }

        private void Druki_MouseUp(object sender, MouseButtonEventArgs e)
        {
            OknoZawartosc.OknoGlowne.OknoZawartoscZamknijPineska();
            Logowanie.Logowanie.OtworzStroneBezLogowania(Adresy.AdresDruki.adres);
        }

        private void Wskazniki_MouseUp(object sender, MouseButtonEventArgs e)
        {
            OknoZawartosc.OknoGlowne.OknoZawartoscZamknijPineska();
            Logowanie.Logowanie.OtworzStroneBezLogowania(Adresy.AdresWskazniki.adres);
        }

        private void PytaniaCzytelnikow_MouseUp(object sender, MouseButtonEventArgs e)
        {
            OknoZawartosc.OknoGlowne.OknoZawartoscZamknijPineska();
            Logowanie.Logowanie.OtworzStroneBezLogowania(Adresy.AdresPytaniaCzytelnikow.adres);
        }

        private void Klasyfikacje_MouseUp(object sender, MouseButtonEventArgs e)
        {
            OknoZawartosc.OknoGlowne.OknoZawartoscZamknijPineska();
            Logowanie.Logowanie.OtworzStroneBezLogowania(Adresy.AdresKlasyfikacje.adres);
        }

        private void Wiedopomocniki_MouseUp(object sender, MouseButtonEventArgs e)
        {
            OknoZawartosc.OknoGlowne.OknoZawartoscZamknijPineska();
            Logowanie.Logowanie.OtworzStroneBezLogowania(Adresy.AdresWideopomocniki.adres);
        }

        private void Terminy_MouseUp(object sender, MouseButtonEventArgs e)
        {
            OknoZawartosc.OknoGlowne.OknoZawartoscZamknijPineska();
            Logowanie.Logowanie.OtworzStroneBezLogowania(Adresy.AdresTerminy.adres);
        }

        private void Podcasty_MouseUp(object sender, MouseButtonEventArgs e)
        {
            OknoZawartosc.OknoGlowne.OknoZawartoscZamknijPineska();
            Logowanie.Logowanie.OtworzStroneBezLogowania(Adresy.AdresPodcasty.adres);
        }

        private void Podpowiada_MouseUp(object sender, MouseButtonEventArgs e)
        {
            OknoZawartosc.OknoGlowne.OknoZawartoscZamknijPineska();
            Logowanie.Logowanie.OtworzStroneBezLogowania(Adresy.AdresPodpowiada.adres);
        }
        #endregion
        #region Eksperci
        /// <summary>
        /// Same two-step pattern as above; each handler reads adres from its own Adresy entry.
        /// </summary>
        private void PrzewodnikiVAT_MouseUp(object sender, MouseButtonEventArgs e)
        {
            OknoZawartosc.OknoGlowne.OknoZawartoscZamknijPineska();
            Logowanie.Logowanie.OtworzStroneBezLogowania(Adresy.AdresPrzewodnikVAT.adres);
        }

        private void PrzewodnikiKsiegowego_MouseUp(object sender, MouseButtonEventArgs e)
        {
            OknoZawartosc.OknoGlowne.OknoZawartoscZamknijPineska();
            Logowanie.Logowanie.OtworzStroneBezLogowania(Adresy.AdresPrzewodnikKsiegowego.adres);
        }

        private void PrzewodnikKadrowego_MouseUp(object sender, MouseButtonEventArgs e)
        {
            OknoZawartosc.OknoGlowne.OknoZawartoscZamknijPineska();
            Logowanie.Logowanie.OtworzStroneBezLogowania(Adresy.AdresPrzewodnikKadrowego.adres);
        }

        private void PolskiLad_MouseUp(object sender, MouseButtonEventArgs e)
        {
            OknoZawartosc.OknoGlowne.OknoZawartoscZamknijPineska();
            Logowanie.Logowanie.OtworzStroneBezLogowania(Adresy.AdresPolskiLad.adres);
        }

        private void Tarcza_MouseUp(object sender, MouseButtonEventArgs e)
        {
            OknoZawartosc.OknoGlowne.OknoZawartoscZamknijPineska();
            Logowanie.Logowanie.OtworzStroneBezLogowania(Adresy.AdresTarcza.adres);
        }
        private void PlanKont_MouseUp(object sender, MouseButtonEventArgs e)
        {
            OknoZawartosc.OknoGlowne.OknoZawartoscZamknijPineska();
            Logowanie.Logowanie.OtworzStroneBezLogowania(Adresy.AdresPlanKont.adres);
        }

        private void Schematy_MouseUp(object sender, MouseButtonEventArgs e)
        {
            OknoZawartosc.OknoGlowne.OknoZawartoscZamknijPineska();
            Logowanie.Logowanie.OtworzStroneBezLogowania(Adresy.AdresSchematy.adres);
        }

        private void IndeksFirma_MouseUp(object sender, MouseButtonEventArgs e)
        {
            OknoZawartosc.OknoGlowne.OknoZawartoscZamknijPineska();
            Logowanie.Logowanie.OtworzStroneBezLogowania(Adresy.AdresIndeksFirma.adres);
        }

        private void IndeksBudzet_MouseUp(object sender, MouseButtonEventArgs e)
        {
            OknoZawartosc.OknoGlowne.OknoZawartoscZamknijPineska();
            Logowanie.Logowanie.OtworzStroneBezLogowania(Adresy.AdresIndeksBudzet.adres);
        }
        #endregion

        /// <summary>
        /// Unlike the other handlers this one is bound to a Click event, not MouseUp, but it
        /// follows the same two steps with AdresPomocnikiKsiegowego.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            OknoZawartosc.OknoGlowne.OknoZawartoscZamknijPineska();
            Logowanie.Logowanie.OtworzStroneBezLogowania(Adresy.AdresPomocnikiKsiegowego.adres);
        }
        #endregion
    }
}
