/*
 * A calendar side panel hosts a day-events view, a list of signals and a banner area. The
 * constructor fills the events view with today's schedule and starts timer c1. On the timer's
 * first tick the timer stops and SetBaner runs. SetBaner shows the newest-feature notice when the
 * service returns content, and otherwise loads the advertisement page into the embedded browser.
 * On Loaded the timer restarts, the signals list is filled from the main window, and the control
 * subscribes to ConfigurationManager. It unsubscribes on Unloaded.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Navigation;
using AsystentKalendarz.Entities;
using AsystentKalendarz.Helpers;
using AsystentKonfiguracjaProgramu.Entities;
using AsystentKonfiguracjaProgramu.Helpers;
using AsystentKonfiguracjaProgramu.Interfaces;
using TalviRix.Enums;
using TalviRix.Klasy;
using TalviRix.Logowanie;
using TalviRix.Okna;
using BrowserHandlers;
using BrowserHandlers2;
using ClassExtensionProject;

namespace TalviRix.Kontrolki
{
    /// <summary>
    /// Interaction logic for OknoSygnalyDnia.xaml
    /// </summary>
    public partial class OknoSygnalyDnia : UserControl, IConfigurationObserver, INotifyPropertyChanged
    {
        /// <summary>
        /// Interfejs now wymagany przez interfejs IConfigurationObserver
        /// </summary>
        private AsystentKonfiguracjaProgramu.Interfaces.IConfigurationSupplier _configurationSubject;

        private Konfiguracja _config;
        private double _widthOknoSygnalyDnia;
        private double _bannerHeight;
        /// <summary>
        /// The timer is used as a short one-shot delay. Its handler stops it, so each Start leads
        /// to one SetBaner call on a thread-pool thread.
        /// </summary>
        private System.Timers.Timer c1;
       
        public OknoGlowne OknoGlowne { get; set; }
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Konfiguracja
        /// </summary>
        public Konfiguracja Konfiguracja
        {
            get { return _config; }
            private set
            {
                _config = value;
                // Info dla innych, że konfigurację zmieniono
                NotifyPropertyChanged(MembersOf<OknoSygnalyDnia>.GetName(x => x.Konfiguracja));
            }
        }
        /// <summary>
        /// Referencja na moduł aplikacji, będącej dzieckiem
        /// </summary>
        internal ModulyAplikacji Modul { get; set; }
        /// <summary>
        /// Parametr do zmiany szerokości panelu Sygnalów dnia
        /// </summary>
        internal double Width
        {
            get => _widthOknoSygnalyDnia;
            set
            {
                _widthOknoSygnalyDnia = value;
                // The setter also resizes the embedded events view, so the panel width and the
                // view width stay equal.
                userEventsView.Width = value;
            }
        }

        internal double GetBannerHeight()
        {
            return _bannerHeight;
        }

        internal void SetBannerHeight(double value)
        {
            _bannerHeight = value;
        }

        /// <summary>
        /// Referencja na okno zawartości
        /// </summary>
        public OknoZawartosc OknoZawartosc { get; set; }

        public NewestFeatures DataNewestFeatures { get; set; }
        
        public OknoSygnalyDnia()
        {
            c1 = new System.Timers.Timer();

            InitializeComponent();

            // The events view gets the schedule for the current date once, at construction, using
            // the local time of that moment.
            userEventsView.DaySetUp(ScheduleFactory.Instance.GetDayInfo(DateTime.Now));
            
            // When the timer should elapse - every 100 miliseconds
            c1.Interval = 100;
            // Start the timer
            c1.Start();
            // When the timer should raise the event
            c1.Elapsed += new ElapsedEventHandler(DisplayTimeEvent);
        }
        /// <summary>
        /// Ustawienie banera
        /// </summary>
        public void SetBaner()
        {
            // This runs on the timer's thread, not the UI thread, so the service call does not
            // block the interface.
            var response =new GetNewestFeatures().GetDataNewestFeatures();
            
            if (response.Status && response.Content != null)
            {
                // WPF elements may only be touched on their owning thread, and Invoke marshals the
                // updates to the UI dispatcher.
                Dispatcher.Invoke(new Action(() =>
                {
                    NewestFeature.Visibility = Visibility.Visible;
                    DataNewestFeatures = response.Content;
                    // The marker is turned into a line break before display. For example,
                    // "A@@br@@B" becomes "A" and "B" on two lines.
                    DataNewestFeatures.Nazwa = DataNewestFeatures.Nazwa.Replace("@@br@@", "\n");
                    NameNewestFeature.Text = DataNewestFeatures.Nazwa;
                }));
                return;
            }
            
            // This fallback is reached when Status is false or Content is null, and it shows the
            // advertisement browser instead of the feature notice.
            Dispatcher.Invoke(new Action(() =>
            {
                BorderAdvertisement.Visibility = Visibility.Visible;
                // The handlers are assigned before Address, so they are in place when the page
                // starts loading.
                Browser.LifeSpanHandler = new LifeSpanHandler();
                Browser.MenuHandler = new ContextMenuHandler();
                Browser.Address = Adresy.AdresReklamaSygnalyDnia;
            }));
        }
        /// <summary>
        /// Zdarzenie timera - zatrzymanie timera i ustawienie banera
        /// </summary>
        /// <param name="source"></param>
        /// <param name="e"></param>
        public void DisplayTimeEvent(object source, ElapsedEventArgs e)
        {
            // Stop the timer
            c1.Stop();
            // The timer is stopped before the banner is set, so the 100 ms interval leads to one
            // banner update rather than a repeating one.
            SetBaner();
        }

        public void LoadConfiguration(Konfiguracja config)
        {
            // The property setter raises PropertyChanged for Konfiguracja, so bound listeners see
            // each new configuration.
            Konfiguracja = config;
        }

        #region ButtonEvent

        private void ButtonZamknij_OnClickEvent(object sender, RoutedEventArgs e)
        {
            OknoZawartosc.OknoGlowne.OknoZawartoscZamknijPineska();
            // The main window is asked whether it is initialized, and that value is passed to
            // decide how the page is opened.
            Logowanie.Logowanie.OtworzStrone(Adresy.AdresSygnalyDnia.adres, OknoZawartosc.OknoGlowne.GetIsInitialized());
        }

        private void ButtonPrzypnij_OnClickEvent(object sender, RoutedEventArgs e)
        {
            // This only sets a flag in the shared configuration object. The panel itself is not
            // hidden here.
            ConfigurationManager.Instance.Configuration.KonfiguracjaSygnalyDnia.ZamknietoKomunikatSygnalyDnia = true;
        }
        #endregion

        #region Events
        /// <summary>
        /// Event - Załadowanie kontrolki
        /// </summary>
        private void mainUserControl_OnLoadedEvent(object sender, RoutedEventArgs e)
        {
            // Each Loaded restarts the delay, so the banner is fetched again whenever the control
            // is reloaded into the visual tree.
            c1.Interval = 100;
            c1.Start();
            c1.Elapsed += new ElapsedEventHandler(DisplayTimeEvent);

            // Outside the designer, OknoGlowne must be assigned before the control loads, because
            // SignalsControl reads its Signals.
            SignalsControl();

            //Subskrybuję się pod wszelkie zmiany w obiekcie typu configuration
            _configurationSubject = ConfigurationManager.Instance;
            
            // This is paired with the Unsubscribe in the Unloaded handler, so the configuration
            // manager does not keep notifying a panel that has been removed.
            if (_configurationSubject != null)
                _configurationSubject.Subscribe(this);
        }
        /// <summary>
        /// Event - Podłanie sygnałów
        /// </summary>
        private void SignalsControl()
        {
            // In the designer the method returns before reading OknoGlowne, and the controls keep
            // their XAML state.
            if (DesignerProperties.GetIsInDesignMode(this))
            {
                return;
            }

            var response = OknoGlowne.Signals;
            
            //Ustawienie kontrolki dla sygnałów
            if (response.Content == null)
            {
                SignalsItemsControl.Visibility = Visibility.Collapsed;
                ConnectionErrorControls.Visibility = Visibility.Visible;
                return;
            }
            
            ConnectionErrorControls.Visibility = Visibility.Collapsed;
            SignalsItemsControl.ItemsSource = response.Content;
            SignalsItemsControl.Visibility = Visibility.Visible;
        }

        private void mainUserControl_OnUnloadedEvent(object sender, RoutedEventArgs e)
        {
            if (_configurationSubject != null)
                _configurationSubject.Unsubscribe(this);
        }
        
        private void UserEventsView_OnShowScheduleEvent(object sender, EventArgs e)
        {
            OknoZawartosc.OknoGlowne.OtworzTerminarzBezKlikniecia();
        }
        #endregion

        #region Events Notification
        /// <summary>
        /// NotifyPropertyChanged - Niech reszta wie, że zmieniono ustawienia
        /// </summary>
        /// <param name="member"></param>
        private void NotifyPropertyChanged(string member)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(member));
        }
        #endregion

        private void GridSplitter_OnDragCompleted(object sender, DragCompletedEventArgs e)
        {
            // The second row's height is cast to int. For example, 180.6 is stored as 180 in the
            // configuration.
            int rowPos = (int)GridGlowne.RowDefinitions[1].Height.Value;

            ConfigurationManager.Instance.Configuration.KonfiguracjaSygnalyDnia.
                PozycjaGridSplitter = rowPos;
        }

        private void Hyperlink_OnRequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            OknoZawartosc.OknoGlowne.OknoZawartoscZamknijPineska();
            // Passing the absolute URI to Process.Start lets the operating system open it. Setting
            // Handled stops the Hyperlink's own navigation.
            Process.Start(new ProcessStartInfo(e.Uri.AbsoluteUri));
            e.Handled = true;
        }

        private void ButtonBaner_OnMouseUpEvent(object sender, MouseButtonEventArgs e)
        {
            OknoZawartosc.OknoGlowne.OknoZawartoscZamknijPineska();
            // Unlike the close button, which goes through OtworzStrone, this opens the news page
            // through the method without login.
            Logowanie.Logowanie.OtworzStroneBezLogowania(Adresy.AdresNewsForClient.adres);
        }
    }
}
