/*
 * WPF code-behind for a control that shows one week of a calendar. The current WeekInfo is also
 * the DataContext, and the previous and next buttons replace it with a week seven days away, built
 * by ScheduleFactory. While loaded, the control is subscribed to the configuration and events-tab
 * suppliers. Their callbacks update ScheduleConfiguration and the budget and general visibility
 * properties, which raise PropertyChanged for bindings. Selecting a day in the list raises
 * ClickDayEvent with that DayInfo.
 */
#pragma warning disable 1591

namespace AsystentKalendarz.Views
{
    using AsystentKalendarz.Entities;
    using AsystentKalendarz.Enums;
    using AsystentKalendarz.Events;
    using AsystentKalendarz.Helpers;
    using AsystentKalendarz.Interfaces;
    using AsystentKonfiguracjaProgramu.Entities;
    using AsystentKonfiguracjaProgramu.Helpers;
    using AsystentKonfiguracjaProgramu.Interfaces;
    using ClassExtensionProject;
    using System;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;

    public partial class WeekView : INotifyPropertyChanged, IConfigurationObserver, IEventsTabIsChangingObserver
    {
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raised only when a DayInfo is selected in the days list and at least one handler is
        /// attached.
        /// </summary>
        public event EventHandler<ClickDayEventArgs> ClickDayEvent;

        private WeekInfo weekInfo;
        private Visibility userEventsVisibility;
        private Visibility budgetEventsVisibility;
        private Visibility generalEventsVisibility;
        private KonfiguracjaTerminarza scheduleConfiguration;
        private IConfigurationSupplier configurationSupplier;
        private IEventsTabIsChangingSupplier eventsTabSupplier;

        public WeekInfo WeekInfo
        {
            get { return weekInfo; }

            set
            {
                weekInfo = value;
                // Replacing DataContext rebinds every element of the control to the new week; a
                // null value clears the bindings.
                this.DataContext = value;
            }
        }

        public Visibility UserEventsVisibility
        {
            get { return userEventsVisibility; }
            set
            {
                // The equality check means setting the current value raises no notification.
                if (UserEventsVisibility == value) return;
                userEventsVisibility = value;
                OnPropertyChanged(MembersOf<WeekView>.GetName(x => x.UserEventsVisibility));
            }
        }

        public Visibility BudgetEventsVisibility
        {
            get { return budgetEventsVisibility; }
            set
            {
                if (budgetEventsVisibility == value) return;
                budgetEventsVisibility = value;
                OnPropertyChanged(MembersOf<WeekView>.GetName(x => x.BudgetEventsVisibility));
            }
        }

        public Visibility GeneralEventsVisibility
        {
            get { return generalEventsVisibility; }
            set
            {
                if (generalEventsVisibility == value) return;
                generalEventsVisibility = value;
                OnPropertyChanged(MembersOf<WeekView>.GetName(x => x.GeneralEventsVisibility));
            }
        }

        public KonfiguracjaTerminarza ScheduleConfiguration
        {
            get { return scheduleConfiguration; }

            private set
            {
                // There is no equality check here, so every assignment, including null over null,
                // raises PropertyChanged.
                scheduleConfiguration = value;
                OnPropertyChanged(MembersOf<WeekView>.GetName(x => x.ScheduleConfiguration));
            }
        }

        public WeekView()
        {
            InitializeComponent();
            // Budget and general visibility keep the Visibility default, Visible, until
            // EventsTabSelectionHasChange first sets them.
            UserEventsVisibility = Visibility.Visible;
        }

        public void LoadConfiguration(Konfiguracja config)
        {
            // A null configuration clears the schedule configuration instead of keeping the
            // previous one.
            if (config != null)
                this.ScheduleConfiguration = config.KonfiguracjaTerminarza;
            else
                this.ScheduleConfiguration = null;
        }

        public void EventsTabSelectionHasChange(bool generalTabIsSelected, bool budgetTabIsSelected)
        {
            // Each flag is applied on its own, so both panels, or neither, can be visible at once.
            GeneralEventsVisibility = generalTabIsSelected ? Visibility.Visible : Visibility.Collapsed;
            BudgetEventsVisibility = budgetTabIsSelected ? Visibility.Visible : Visibility.Collapsed;
        }

        void PrevWeekButton_MouseDown(object sender, MouseButtonEventArgs e)
        {
            ChangeDate(MonthShift.Previous);
        }

        void NextWeekButton_MouseDown(object sender, MouseButtonEventArgs e)
        {
            ChangeDate(MonthShift.Next);
        }

        private void ChangeDate(MonthShift shift)
        {
            // In the designer, no factory call is made and the week is left unchanged.
            if (DesignerProperties.GetIsInDesignMode(this))
                return;

            // A missing or empty week cannot be shifted, so WeekInfo is reset to null, which also
            // clears the DataContext.
            if (this.WeekInfo == null || this.WeekInfo.DaysInfo == null || !this.WeekInfo.DaysInfo.Any())
            {
                WeekInfo = null;
                return;
            }

            // The earliest date is the anchor whatever the list order. For example, days 3 to 9
            // with Next give day 10, and the factory builds the week for that date.
            DateTime newWeekDate = this.WeekInfo.DaysInfo.OrderBy(day => day.Date).First().Date;
            int amountOfDays = 0;

            // Any other MonthShift value leaves the offset at 0, so the same week is rebuilt.
            if (shift == MonthShift.Previous)
                amountOfDays = -7;
            else if (shift == MonthShift.Next)
                amountOfDays = 7;

            newWeekDate = newWeekDate.AddDays(amountOfDays);

            WeekInfo = ScheduleFactory.Instance.GetWeekInfo(newWeekDate);
        }

        private void OnPropertyChanged(string name)
        {
            // Copying to a local keeps the handler from becoming null between the check and the
            // call.
            var handler = this.PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(name));
        }

        private void weekViewControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Subscribing here and unsubscribing in Unloaded ties the supplier callbacks to the
            // time the control is in the visual tree. A control that is loaded again subscribes
            // again.
            configurationSupplier = ConfigurationManager.Instance;
            if (configurationSupplier != null)
                configurationSupplier.Subscribe(this);
           
            eventsTabSupplier = EventsTabSupplier.Instance;
            if (eventsTabSupplier != null)
                eventsTabSupplier.Subscribe(this);

        }

        private void weekViewControl_Unloaded(object sender, RoutedEventArgs e)
        {
            if (configurationSupplier != null)
                configurationSupplier.Unsubscribe(this);
            if (eventsTabSupplier != null)
                eventsTabSupplier.Unsubscribe(this);
        }

        private void daysList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // With no subscribers, the selection is ignored and left unhandled, so the routed
            // event keeps bubbling.
            if (ClickDayEvent == null)
                return;

            var listView = sender as ListView;
            if (listView == null)
                return;

            var selectedDay = listView.SelectedItem as DayInfo;
            if (selectedDay == null)
                return;

            // Marking the event handled stops SelectionChanged from reaching parent selectors.
            e.Handled = true;

            ClickDayEvent(this, new ClickDayEventArgs(selectedDay));
        }
    }
}
#pragma warning restore 1591
