/*
 * Passes a chosen day to the embedded events list, hides itself when the calendar configuration
 * says so, and on a left click of its label creates an event for the selected day.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using AsystentBazaDanych;
using AsystentKalendarz.Entities;
using AsystentKonfiguracjaProgramu.Entities;
using EventOperations;
using MyInfoDialog;

namespace AsystentKalendarz.Views
{
    /// <summary>
    /// Interaction logic for UserEventsView.xaml
    /// </summary>
    public partial class UserEventsView
    {
        public UserEventsView()
        {
            InitializeComponent();
        }

        #region MetodyPubliczne

        public void DaySetUp(DayInfo dayInfo)
        {
            userEventsList.DaySetUp(dayInfo);
        }

        public void Configure(KonfiguracjaTerminarza configuration)
        {
	        // A null configuration leaves the current visibility unchanged.
	        if (configuration == null) return;
            Visibility = configuration.UserEventsTabVisibility;
        }

	    #endregion

        #region ObslugaZdarzen

        private void label1_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Right and middle clicks do nothing here.
            if (e.LeftButton != MouseButtonState.Pressed) return;
            // The date comes from the day selected in the list, and the owning window and a shared
            // NHibernate session are passed to the service.
            var operationStatus = EventService.GetInstance().CreateNew(userEventsList.EventsListInfo.SelectedDayInfo.Date, Window.GetWindow(this),
                                                                NHibernateSessionManager.Instance.GetSession());
            // A failed creation shows the service's message in an error dialog.
            if (!operationStatus.Success)
                MyError.Pokaz(AsystentBazaDanych.Texts.Event.ErrorAddingEvent, operationStatus.Message, MyInfoDialog.Teksty.NapisyOk.ZamknijOkno, true);

        }

        #endregion
    }
}
