/*
 * Shows a month view and a week view in tabs and fills both with the current date once the control
 * loads, except in the designer. Day clicks from either view are passed on through one
 * ClickDayEvent, so a host subscribes in one place. Tab header text is recoloured whenever the
 * selected tab changes.
 */
using AsystentKalendarz.Entities;
using AsystentKalendarz.Events;
using AsystentKalendarz.Helpers;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace AsystentKalendarz.Views
{
    public partial class MonthWeekViewSwitcher : UserControl, INotifyPropertyChanged
    {        
        /// <summary>
        /// Raised with the month or week view as sender, not this control, so handlers can tell
        /// which view was clicked.
        /// </summary>
        public event EventHandler<ClickDayEventArgs> ClickDayEvent;
        
        #region Properties
        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the PropertyChanged event.
        /// </summary>
        private void NotifyPropertyChanged(string name)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(name));
        }
        #endregion

        public MonthWeekViewSwitcher()
        {
            InitializeComponent();
        }

        private void LoadDataContext(object sender, RoutedEventArgs e)
        {
            // Skipping this in design mode keeps the designer from calling ScheduleFactory.
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                DateTime date = DateTime.Now;

                monthView.MonthInfo = ScheduleFactory.Instance.GetMonthInfo(date.Year, date.Month);

                WeekInfo weekInfo = ScheduleFactory.Instance.GetWeekInfo(date);

                if (weekInfo != null) {
                    if (weekInfo.DaysInfo != null)
                    {
                        List<DayInfo> list = weekInfo.DaysInfo.ToList();

                        if (list != null && list.Any())
                        {
                            // Only the date parts are compared, so the current time of day does
                            // not stop today's entry from matching; each match is flagged
                            // Selected, so the week view opens with today marked.
                            List<DayInfo> lDays = list.Where((DayInfo x) => DateTime.Compare(x.Date.Date, date.Date) == 0).ToList();

                            lDays.ForEach(x => x.Selected = true);
                        }
                    }
                }
                
                // Set even when GetWeekInfo returned null, in which case the week view gets null.
                weekView.WeekInfo = weekInfo;
            }            
        }

        private void MonthView_ClickDayEvent(object sender, ClickDayEventArgs e) {
            SendClickDayEvent(sender, e);
        }

        private void WeekView_ClickDayEvent(object sender, ClickDayEventArgs e)
        {
            SendClickDayEvent(sender, e);
        }

        private void SendClickDayEvent(object sender, ClickDayEventArgs e) {
            // Without this check, raising the event with no subscriber would throw.
            if (ClickDayEvent != null) {
                ClickDayEvent(sender, e);
            }
        }

        private void TabControl_SelectionChanged(object sender, SelectionChangedEventArgs e){            
            var tabControl = sender as TabControl;

            if (tabControl != null)
            {                
                // Every TextBlock header is rewritten on each change: black for the selected tab,
                // white for the rest, so no earlier highlight is left behind.
                foreach (TabItem item in tabControl.Items)
                {
                    if (item.Header is TextBlock t)
                    {
                        if (item.IsSelected)
                        {
                            t.Foreground = new SolidColorBrush(Colors.Black);
                        }
                        else
                        {
                            t.Foreground = new SolidColorBrush(Colors.White);
                        }
                    }
                }
            }
        }       
    }
}
