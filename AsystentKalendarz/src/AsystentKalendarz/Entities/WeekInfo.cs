/*
 * WeekInfo holds a year, a week number and an observable collection of DayInfo, and raises
 * PropertyChanged when any of them changes. Assigning DaysInfo moves the collection-change handler
 * from the old collection to the new one, and that handler subscribes to each added day and
 * unsubscribes each removed one. A change on a subscribed day is re-raised to the week's
 * listeners, followed by a DaysInfo notification from the week itself.
 */
using System.ComponentModel;
using System.Linq.Expressions;

namespace AsystentKalendarz.Entities
{
    public class WeekInfo : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public int WeekNumber
        {
            get
            {
                return weekNumber;
            }
            set
            {
                // Assigning the current value raises nothing, so the constructors' zero
                // assignments on a fresh object stay silent.
                if (weekNumber != value)
                {
                    weekNumber = value;
                    OnPropertyChanged(this, ClassExtensionProject.MembersOf<WeekInfo>.GetName(w => w.WeekNumber));
                }
            }
        }

        public System.Collections.ObjectModel.ObservableCollection<AsystentKalendarz.Entities.DayInfo> DaysInfo
        {
            get
            {
                return daysInfo;
            }
            set
            {
                // Assigning DaysInfo raises no PropertyChanged of its own; listeners hear only
                // later additions, removals and day changes.
                if (daysInfo != null)
                {
                    daysInfo.CollectionChanged -= DaysInfo_CollectionChanged;
                }
                daysInfo = value;
                if (daysInfo != null)
                {
                    // Removing before adding leaves exactly one subscription if the same
                    // collection is assigned again.
                    daysInfo.CollectionChanged -= DaysInfo_CollectionChanged;
                    daysInfo.CollectionChanged += DaysInfo_CollectionChanged;
                }
            }
        }

        public int Year
        {
            get
            {
                return year;
            }
            set
            {
                if(year != value)
                {
                    year = value;
                    OnPropertyChanged(this, ClassExtensionProject.MembersOf<WeekInfo>.GetName(w => w.Year));
                }
            }
        }

        private int weekNumber;
        private System.Collections.ObjectModel.ObservableCollection<DayInfo> daysInfo;
        private int year;

        public WeekInfo()
        {
            this.WeekNumber = 0;
            this.Year = 0;
            this.DaysInfo = new System.Collections.ObjectModel.ObservableCollection<DayInfo>();
        }

        public WeekInfo(int year,int weekNumber)
        {
            this.Year = year;
            this.WeekNumber = weekNumber;
            this.DaysInfo = new System.Collections.ObjectModel.ObservableCollection<DayInfo>();
        }

        void DaysInfo_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if(e.NewItems != null)
            {
                foreach(DayInfo info in e.NewItems)
                {
                    if(info != null)
                    {
                        // Remove-then-add keeps a day that is added twice or re-added with a
                        // single handler, so its changes are not relayed more than once.
                        info.PropertyChanged -= DayInfo_PropertyChanged;
                        info.PropertyChanged += DayInfo_PropertyChanged;
                    }
                }
            }
            if(e.OldItems != null)
            {
                foreach(DayInfo info in e.OldItems)
                {
                    if(info != null)
                    {
                        info.PropertyChanged -= DayInfo_PropertyChanged;
                    }
                }
            }

            // Any add, remove or replace is reported as a change to DaysInfo.
            OnPropertyChanged(this, ClassExtensionProject.MembersOf<WeekInfo>.GetName(w => w.DaysInfo));
        }

        void DayInfo_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The day stays the sender here, so week listeners receive the day's own property name
            // with the day as source.
            OnPropertyChanged(sender, e.PropertyName);
            OnPropertyChanged(this, ClassExtensionProject.MembersOf<WeekInfo>.GetName(w => w.DaysInfo));
        }

        /// <summary>
        /// Sender may be this week or a DayInfo; with no subscribers nothing is raised.
        /// </summary>
        void OnPropertyChanged(object sender, string property)
        {
            if(PropertyChanged != null)
            {
                PropertyChanged(sender, new PropertyChangedEventArgs(property));
            }
        }
    }
}
