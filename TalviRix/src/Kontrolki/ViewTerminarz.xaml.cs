/*
 * Hosts an events view that shows one day's schedule and keeps it in step with the program
 * configuration. The constructor loads today's day info from ScheduleFactory into the view. It
 * then registers the control as an observer with ConfigurationManager, so configurations delivered
 * through LoadConfiguration go straight to the view. The Unloaded handler ends that subscription.
 * Clicked days replace the displayed day, and link requests from the view are re-raised to outside
 * listeners.
 */
using AsystentKalendarz.Entities;
using AsystentKalendarz.Events;
using AsystentKalendarz.Helpers;
using AsystentKalendarz.Views;
using AsystentKonfiguracjaProgramu.Entities;
using AsystentKonfiguracjaProgramu.Enums;
using AsystentKonfiguracjaProgramu.Helpers;
using AsystentKonfiguracjaProgramu.Interfaces;
using System;
using System.Windows;
using System.Windows.Controls;

namespace TalviRix.Kontrolki
{
    /// <summary>
    /// Interaction logic for ViewTerminarz.xaml
    /// </summary>
    public partial class ViewTerminarz : UserControl, IConfigurationObserver
    {
        #region Events

        /// <summary>
        /// Raised from HandleOpenLinkEvent with this control as sender, not the inner events view.
        /// </summary>
        public event EventHandler<OpenLinkEventArgs> OpenLinkEvent;

        #endregion Events

        /// <summary>
        /// Kept so the Unloaded handler can unsubscribe from the same supplier; stays null if the
        /// manager instance was null.
        /// </summary>
        private IConfigurationSupplier configurationSupplier;

        #region Constructors

        public ViewTerminarz() : base()
        {
            // Załadowanie Recource dla AsystentKalendarz.Views.EventsView
            this.InitializeComponent();

            // The view starts on the current date until a clicked day replaces it.
            var day = ScheduleFactory.Instance.GetDayInfo(DateTime.Now);
            SetDayInfo(day);

            this.configurationSupplier = ConfigurationManager.Instance;
            // Without a manager instance the control still works but gets no configuration
            // updates.
            if (this.configurationSupplier != null)
            {
                this.configurationSupplier.Subscribe(this);
            }


        }
        #endregion Constructors

        #region Private Methods

        private void SetDayInfo(DayInfo dayInfo)
        {
            // Both the initial date and clicked days reach the view through this single path.
            eventsView.DaySetUp(dayInfo);
        }


        /// <summary>
        /// Metoda obsługuje kliknięcie dnia
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HandleClickDayEvent(object sender, ClickDayEventArgs e)
        {
            SetDayInfo(e.DayInfo);
        }


        /// <summary>
        /// Metoda obsługująca wyłączenie obsługi konfiguracji
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            // Also covers the case where no supplier existed at construction.
            if (configurationSupplier == null)
                return;

            configurationSupplier.Unsubscribe(this);
        }

        #endregion Private Methods

        #region Public Methods

        public void SetTabItem(ApplicationSubjectKind applicationSubjectKind)
        {
            // Only a firm (COMPANY) selects the general events tab 0. Every other kind falls through
            // to the budget tab 1.
            eventsView.SetTabItem(applicationSubjectKind == ApplicationSubjectKind.COMPANY ? 0 : 1);
        }



        #endregion Public Methods

        /// <summary>
        /// IConfigurationObserver callback; the settings are passed unchanged to the inner events
        /// view.
        /// </summary>
        public void LoadConfiguration(Konfiguracja config)
        {
            eventsView.Configure(config);
        }

        private void HandleOpenLinkEvent(object sender, OpenLinkEventArgs e)
        {
            // The null-conditional call does nothing when no listener is attached.
            OpenLinkEvent?.Invoke(this, e);
        }

    }
}
