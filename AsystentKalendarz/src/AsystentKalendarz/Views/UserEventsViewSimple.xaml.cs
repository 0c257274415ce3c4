/*
 * Passes a day's data straight to the embedded userEventsList, and its mouse-up handler raises
 * ShowScheduleEvent to any subscribers.
 */
using AsystentKalendarz.Entities;
using MyInfoDialog;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace AsystentKalendarz.Views
{
    /// <summary>
    /// Interaction logic for UserEventsViewSimple.xaml
    /// </summary>
    public partial class UserEventsViewSimple : UserControl
    {
        //***********************************************************
        public event EventHandler ShowScheduleEvent;

        public UserEventsViewSimple()
        {
            InitializeComponent();
        }

        //***********************************************************
        public void DaySetUp(DayInfo dayInfo)
        {
            // This view keeps no copy of dayInfo; the list control does all the work.
            userEventsList.DaySetUp(dayInfo);
        }

        //***********************************************************
        private void mouseUp_ShowSchedule(object sender, MouseButtonEventArgs e)
        {
            // With no subscribers the delegate is null and invoking it would throw, so nothing is
            // raised.
            if (ShowScheduleEvent != null)
                ShowScheduleEvent(this, EventArgs.Empty);
        }
    }
}
