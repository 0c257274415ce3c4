/*
 * Shows one month of a calendar as a WPF user control. The MonthInfo set on it becomes its
 * DataContext, and the arrow handlers replace it with the previous or next month built by
 * ScheduleFactory. A click on a day cell raises ClickDayEvent with that cell's DayInfo, but only
 * for days of the displayed month. While loaded, the control is subscribed to ConfigurationManager
 * and EventsTabSupplier, which call LoadConfiguration and EventsTabSelectionHasChange to update
 * the schedule configuration and the visibility of general and budget events. Unloaded removes
 * both subscriptions.
 */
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
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace AsystentKalendarz.Views
{
    public partial class MonthView : UserControl, INotifyPropertyChanged, IConfigurationObserver, 
        IEventsTabIsChangingObserver
    {
        /// <summary>
        /// Backing fields for the bound visibility flags; default(Visibility) is Visible, so all
        /// three start visible until a tab notification collapses some of them.
        /// </summary>
        private Visibility userEventsVisibility;
        private Visibility budgetEventsVisibility;
        private Visibility generalEventsVisibility;
        private event EventHandler<ClickDayEventArgs> eventOnClickDay;
        private event PropertyChangedEventHandler propertyChanged;
        /// <summary>
        /// Stays null until a caller assigns MonthInfo, and until then the month arrows do nothing.
        /// </summary>
        private global::AsystentKalendarz.Entities.MonthInfo monthInfo;
        private KonfiguracjaTerminarza scheduleConfiguration;
        /// <summary>
        /// Both suppliers are kept from Loaded so that Unloaded unsubscribes from the same
        /// instances it subscribed to.
        /// </summary>
        private IConfigurationSupplier configurationSupplier;
        private IEventsTabIsChangingSupplier eventsTabSupplier;

        #region Dostęp

        public Visibility UserEventsVisibility
        {
            get
            {
                return userEventsVisibility;
            }
            set
            {
                // Assigning the current value raises no notification, so repeated identical tab
                // notifications cause no binding refresh.
                if (userEventsVisibility != value)
                {
                    userEventsVisibility = value;
                    OnPropertyChanged(MembersOf<WeekView>.GetName(x => x.UserEventsVisibility));
                }
            }
        }

        public Visibility BudgetEventsVisibility
        {
            get
            {
                return budgetEventsVisibility;
            }
            set
            {
                if (budgetEventsVisibility != value)
                {
                    budgetEventsVisibility = value;
                    OnPropertyChanged(MembersOf<WeekView>.GetName(x => x.BudgetEventsVisibility));
                }
            }
        }

        public Visibility GeneralEventsVisibility
        {
            get
            {
                return generalEventsVisibility;
            }
            set
            {
                if (generalEventsVisibility != value)
                {
                    generalEventsVisibility = value;
                    OnPropertyChanged(MembersOf<WeekView>.GetName(x => x.GeneralEventsVisibility));
                }
            }
        }

        public global::AsystentKalendarz.Entities.MonthInfo MonthInfo
        {
            get
            {
                return monthInfo;
            }
            // There is no equality check here: every assignment resets DataContext and raises
            // PropertyChanged, even for the same instance.
            set
            {
                monthInfo = value;
                // Making the month the DataContext lets the XAML bind to it, so swapping MonthInfo
                // redraws the whole month grid.
                DataContext = MonthInfo;
                OnPropertyChanged(MembersOf<MonthView>.GetName(x => x.MonthInfo));
            }
        }

        public KonfiguracjaTerminarza ScheduleConfiguration
        {
            get
            {
                return scheduleConfiguration;
            }
            // A private setter means LoadConfiguration is the only way to change it from outside.
            private set
            {
                scheduleConfiguration = value;
                OnPropertyChanged(MembersOf<WeekView>.GetName(x => x.ScheduleConfiguration));
            }
        }

        /// <summary>
        /// Explicit accessors store handlers in the private field, which lets
        /// monthDayBorder_MouseDown null-check it and invoke it directly.
        /// </summary>
        public event EventHandler<ClickDayEventArgs> ClickDayEvent
        {

            add
            {
                eventOnClickDay += value;
            }
            remove
            {
                eventOnClickDay -= value;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged
        {

            add
            {
                propertyChanged += value;
            }
            remove
            {
                propertyChanged -= value;
            }
        }

        #endregion Dostęp

        #region Inicjacja
        public MonthView()
        {
            InitializeComponent();
            this.UserEventsVisibility = Visibility.Visible;
        }

        public void LoadConfiguration(Konfiguracja config)
        {
            // A null configuration clears the stored schedule configuration instead of keeping the
            // previous one.
            if (config != null)
                this.ScheduleConfiguration = config.KonfiguracjaTerminarza;
            else
                this.ScheduleConfiguration = null;
        }

        public void EventsTabSelectionHasChange(bool generalTabIsSelected, bool budgetTabIsSelected)
        {
            // Both flags are derived independently, so both, one or neither event kind may be
            // shown.
            GeneralEventsVisibility = generalTabIsSelected ? Visibility.Visible : Visibility.Collapsed;
            BudgetEventsVisibility = budgetTabIsSelected ? Visibility.Visible : Visibility.Collapsed;
        }

        #endregion Inicjacja

        #region Zdarzenia

        private void monthBack_MouseDown(object sender, MouseButtonEventArgs e)
        {
            SetMonth(MonthShift.Previous);
        }

        private void monthForward_MouseDown(object sender, MouseButtonEventArgs e)
        {
            SetMonth(MonthShift.Next);
        }

        /// <summary>
        /// Ustala miesiąc, który ma zostać wyświetlony.
        /// </summary>
        private void SetMonth(MonthShift mdirection)
        {
            DateTime changeDate = new DateTime();
            if (MonthInfo == null)
            {
                return;
            }

            // Anchoring on day 1 keeps AddMonths from clamping the day. The year rolls over as
            // needed, so month 12 with Next gives month 1 of the following year.
            changeDate = new DateTime(MonthInfo.Year, MonthInfo.MonthNumber, 1);
            if (mdirection == MonthShift.Previous)
            {
                changeDate = changeDate.AddMonths(-1);
            }
            else if (mdirection == MonthShift.Next)
            {
                changeDate = changeDate.AddMonths(1);
            }
            // Any other MonthShift value leaves the date unchanged, but the month is still rebuilt
            // and reassigned through the setter.
            MonthInfo = ScheduleFactory.Instance.GetMonthInfo(changeDate.Year, changeDate.Month);
        }

        private void monthDayBorder_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // The sender is expected to be a day cell whose DataContext is a DayInfo; any other
            // sender or context is ignored.
            FrameworkElement element = sender as FrameworkElement;
            if (element == null)
            {
                return;
            }
            var dayInfo = element.DataContext as Entities.DayInfo;
            if (dayInfo == null)
            {
                return;
            }

            //Kliknięto na inny miesiąc. Nie reagujmy
            if (dayInfo.Date.Month != MonthInfo.MonthNumber)
            {
                return;
            }

            // Listeners receive the DayInfo of the clicked cell. Because only the month number is
            // compared above, a cell's year is not checked.
            if (eventOnClickDay != null)
            {
                eventOnClickDay(this, new ClickDayEventArgs(dayInfo));
            }
        }
        #endregion Zdarzenia

        #region Zgłaszanie zmian w właściwościach

        /// <summary>
        /// Wysyła informację o właściwości, która się zmieniła.
        /// </summary>
        private void OnPropertyChanged(string propertyName)
        {
            // Without subscribers nothing is raised, so setters can call this safely before any
            // binding attaches.
            if (propertyChanged != null)
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion Zgłaszanie zmian w właściwościach

        #region Event handlers

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Subscribing on Loaded and unsubscribing on Unloaded ties the configuration and tab
            // callbacks to the control's time in the visual tree.
            configurationSupplier = ConfigurationManager.Instance;
            if (configurationSupplier != null)
            {
                configurationSupplier.Subscribe(this);
            }
            eventsTabSupplier = EventsTabSupplier.Instance;
            if (eventsTabSupplier != null)
            {
                eventsTabSupplier.Subscribe(this);
            }
        }

        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            // These null checks cover an Unloaded that follows a Loaded which found no supplier
            // instance.
            if (configurationSupplier != null)
            {
                configurationSupplier.Unsubscribe(this);
            }
            if (eventsTabSupplier != null)
            {
                eventsTabSupplier.Unsubscribe(this);
            }
        }

        #endregion Event handlers
    }
}
