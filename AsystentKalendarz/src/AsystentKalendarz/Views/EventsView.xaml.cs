/*
 * Hosts two child event views (external and user events), passes configuration and the selected
 * day to both, and re-raises link-open requests from the external view as its own OpenLinkEvent.
 * Once loaded, the control subscribes to ConfigurationManager.Instance as an observer. That
 * manager can then push settings through LoadConfiguration, which raises PropertyChanged for
 * Konfiguracja. After content changes, the first grid row's height is restored from the stored
 * splitter position, and each finished drag writes the new position back into the shared
 * configuration.
 */
using AsystentKalendarz.Events;
using AsystentKonfiguracjaProgramu.Interfaces;
using System;
using System.Windows;
using System.Windows.Controls;
using AsystentKonfiguracjaProgramu.Entities;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Controls.Primitives;
using AsystentKalendarz.Entities;
using System.Windows.Threading;
using AsystentKonfiguracjaProgramu.Helpers;
using ClassExtensionProject;

namespace AsystentKalendarz.Views
{
    #region Using

    #endregion

    public partial class EventsView : UserControl, IConfigurationObserver, INotifyPropertyChanged
    {
        #region Zmienne lokalne

        private IConfigurationSupplier _configurationSupplier;
        public event EventHandler<OpenLinkEventArgs> OpenLinkEvent;
        private Konfiguracja _konfiguracja;
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion

        #region Właściwości

        /// <summary>
        /// Konfiguracja programu
        /// </summary>
        public Konfiguracja Konfiguracja
        {
            get
            {
                return _konfiguracja;
            }
            private set
            {
                _konfiguracja = value;
                // Raises PropertyChanged on each assignment, even when the same object is set
                // again, so bindings to Konfiguracja refresh.
                OnPropertyChanged(MembersOf<EventsView>.GetName(u => u.Konfiguracja));
            }
        }

        #endregion

        #region Funkcje

        /// <summary>
        /// PropertyChanged – informuje o zmianie wartości własności
        /// </summary>
        /// <param name="e">
        /// Nazwa wywołanej funkcji set
        /// </param>
        private void OnPropertyChanged(string e)
        {
            // With no subscribers nothing is raised.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(e));
        }

        /// <summary>
        /// LoadConfiguration – Wczytuje konfigurację programu (IConfigurationObserver)
        /// </summary>
        /// <param name="config">
        /// Konfiguracja
        /// </param>
        public void LoadConfiguration(Konfiguracja config)
        {
            Konfiguracja = config;
        }

        #endregion

        #region Konstruktor

        public EventsView()
        {
            InitializeComponent();
        }

        #endregion


        #region Metody

        public void Configure(Konfiguracja config)
        {
            // The null-conditional passes null to both children when config is null, so no
            // exception is thrown here.
            externalEventsView.Configure(config?.KonfiguracjaTerminarza);
            userEventsView.Configure(config?.KonfiguracjaTerminarza);
        }

        public void DaySetUp(DayInfo dayInfo)
        {
            externalEventsView.DaySetUp(dayInfo);
            userEventsView.DaySetUp(dayInfo);
        }

        /// <summary>
        /// Wybiera zakładkę zdarzeń zewnętrznych: 0 - ogólne, 1 - budżetowe
        /// </summary>
        public void SetTabItem(int index)
        {
            // Only the external view's tab control changes; the user events view keeps its current
            // tab.
            externalEventsView.eventsTabControl.SelectedIndex = index;
        }
                
        #endregion

        #region Zdarzenia

        private void mainUserControl_Loaded(object sender, RoutedEventArgs e)
        {
            _configurationSupplier = ConfigurationManager.Instance;
            // If no manager instance exists, the view never subscribes and no configuration is
            // pushed to it.
            if (_configurationSupplier == null)
                return;
            _configurationSupplier.Subscribe(this);
        }

        /// <summary>
        /// OnContentChanged – wprowadza wysokość splitera do wartosci z konfiguracji
        /// </summary>
        /// <param name="oldContent">
        /// Stara wartość
        /// </param>
        /// <param name="newContent">
        /// Nowa wartość
        /// </param>
        protected override void OnContentChanged(object oldContent, object newContent)
        {
            base.OnContentChanged(oldContent, newContent);
            // ContextIdle defers the work until after layout has run, so the ActualHeight values
            // read below are measured sizes rather than zero.
            Dispatcher.BeginInvoke(DispatcherPriority.ContextIdle, new Action(() =>
            {
                GridLengthConverter gridLengthConverter = new GridLengthConverter();
                // The stored integer goes through text into a pixel GridLength, for example 250
                // becomes "250" and then a 250-pixel row.
                GridLength value = (GridLength)gridLengthConverter.ConvertFromString(
                    ConfigurationManager.Instance.Configuration.KonfiguracjaTerminarza.PozycjaGridSplitter.ToString());

                // When the splitter is hidden, the first row is instead given the full control
                // height.
                if (gridSplitter.Visibility == Visibility.Visible)
                {
                    GridGlowne.RowDefinitions[0].Height = value;
                    // Caps the row so the splitter and the user events tab stay visible, for
                    // example 600 - 5 - 30 gives a MaxHeight of 565.
                    GridGlowne.RowDefinitions[0].MaxHeight = mainUserControl.ActualHeight - gridSplitter.ActualHeight - userEventsView.userEventsTab.ActualHeight;
                }
                else                
                    GridGlowne.RowDefinitions[0].Height = (GridLength)gridLengthConverter.ConvertFromString(mainUserControl.ActualHeight.ToString());
            }));
        }

        /// <summary>
        /// gridSplitter_DragCompleted – zapisuje pozycję splitera w konfiguraji
        /// </summary>
        private void gridSplitter_DragCompleted(object sender, DragCompletedEventArgs e)
        {
            // The cast drops the fractional part, so a height of 249.7 is stored as 249.
            int gridSplitterPosition = (int)GridGlowne.RowDefinitions[0].Height.Value;
            ConfigurationManager.Instance.Configuration.KonfiguracjaTerminarza.PozycjaGridSplitter = gridSplitterPosition;
        }

        private void ExternalEventsView_OpenLinkEvent(object sender, OpenLinkEventArgs e)
        {
            // Re-raised with this control as sender, so listeners see EventsView rather than the
            // child view.
            OpenLinkEvent?.Invoke(this, e);
        }

        #endregion

      }
}
