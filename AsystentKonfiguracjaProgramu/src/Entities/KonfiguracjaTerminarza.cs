/*
 * Holds the schedule view's settings: whether each of three event tabs is visible, a grid splitter
 * position, and which event tab is the default. Each property setter compares the incoming value
 * with its backing field and raises PropertyChanged only when the value differs. The property name
 * passed with each notification comes from a lambda over the property rather than a string
 * literal. The constructor assigns the defaults through the setters, so the same change checks
 * apply to them.
 */
using ClassExtensionProject;
using AsystentBazaDanych;
using System.ComponentModel;
using System.Windows;
using AsystentBazaDanych.Enums;
using AsystentBazaDanych.Entities;

namespace AsystentKonfiguracjaProgramu.Entities
{
    public class KonfiguracjaTerminarza : INotifyPropertyChanged
    {
        private Visibility userEventsTabVisibility;
        private Visibility generalEventsTabVisibility;
        private Visibility budgetEventsTabVisibility;
        private int pozycjaGridSplitter;
        private EventKind defaultScheduleTab;

        public Visibility UserEventsTabVisibility
        {
            get { return userEventsTabVisibility; }
            set
            {
                // Assigning the value already held returns without storing anything or notifying
                // listeners.
                if (userEventsTabVisibility != value)
                {
                    userEventsTabVisibility = value;
                    // The property name is taken from a lambda over this property rather than
                    // written out as a string.
                    OnPropertyChange(MembersOf<KonfiguracjaTerminarza>.GetName((o) => o.UserEventsTabVisibility));
                }
            }
        }

        /// <summary>
        /// Widoczność zakładki zdarzeń ogólnych.
        /// </summary>
        public Visibility GeneralEventsTabVisibility
        {
            get { return generalEventsTabVisibility; }
            set
            {
                if (generalEventsTabVisibility != value)
                {
                    generalEventsTabVisibility = value;
                    OnPropertyChange(MembersOf<KonfiguracjaTerminarza>.GetName((o) => o.GeneralEventsTabVisibility));
                }
            }
        }

        /// <summary>
        /// Widoczność zakładki zdarzeń budżetowych.
        /// </summary>
        public Visibility BudgetEventsTabVisibility
        {
            get { return budgetEventsTabVisibility; }
            set
            {
                if (budgetEventsTabVisibility != value)
                {
                    budgetEventsTabVisibility = value;
                    OnPropertyChange(MembersOf<KonfiguracjaTerminarza>.GetName((o) => o.BudgetEventsTabVisibility));
                }
            }
        }

        /// <summary>
        /// Stored as a plain int, with no range check in the setter.
        /// </summary>
        public int PozycjaGridSplitter
        {
            get { return pozycjaGridSplitter; }
            set
            {
                if (pozycjaGridSplitter != value)
                {
                    pozycjaGridSplitter = value;
                    OnPropertyChange(MembersOf<KonfiguracjaTerminarza>.GetName((o) => o.PozycjaGridSplitter));
                }
            }
        }

        public EventKind DefaultScheduleTab
        {
            get { return defaultScheduleTab; }
            set
            {
                if (defaultScheduleTab != value)
                {
                    defaultScheduleTab = value;
                    OnPropertyChange(MembersOf<KonfiguracjaTerminarza>.GetName((o) => o.DefaultScheduleTab));
                }
            }
        }

        /// <summary>
        /// Defaults are all three tabs visible, splitter at 280 and default tab EventKind.NONE. No
        /// handler can be attached while the constructor runs, so these assignments raise no
        /// notifications.
        /// </summary>
        public KonfiguracjaTerminarza()
        {
            UserEventsTabVisibility = Visibility.Visible;
            GeneralEventsTabVisibility = Visibility.Visible;
            BudgetEventsTabVisibility = Visibility.Visible;
            PozycjaGridSplitter = 280;
            DefaultScheduleTab = EventKind.NONE;
        }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// With no subscribers the event field is null, and the method does nothing.
        /// </summary>
        private void OnPropertyChange(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                // The sender is always this instance, and the arguments carry only the changed
                // property's name, not its old or new value.
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion
    }
}
