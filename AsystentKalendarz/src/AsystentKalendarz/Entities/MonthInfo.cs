/*
 * Represents one calendar month (year, month number and its weeks) as an object that raises change
 * notifications for data binding. Setting WeeksInfo subscribes to that collection's changes, and
 * weeks added to it afterwards get their PropertyChanged hooked. A week's property change is
 * re-raised with the week as sender and then as a WeeksInfo change on the month. The month name is
 * read from Settings.MonthNames using the month number.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using ClassExtensionProject;

namespace AsystentKalendarz.Entities
{
    public class MonthInfo : INotifyPropertyChanged
    {
        #region Properties

        private int year;
        public int Year
        {
            get { return year; }
            set
            {
                // Notifications are raised only when the value actually changes, so re-assigning
                // the same year stays silent.
                if (year != value)
                {
                    year = value;
                    OnPropertyChanged(this, MembersOf<MonthInfo>.GetName(x => x.Year));
                }
            }
        }

        private int monthNumber;
        public int MonthNumber
        {
            get { return monthNumber; }
            set
            {
                if (monthNumber != value)
                {
                    monthNumber = value;
                    OnPropertyChanged(this, MembersOf<MonthInfo>.GetName(x => x.MonthNumber));
                    // MonthName is computed from MonthNumber, so listeners bound to the name are
                    // told to refresh as well.
                    OnPropertyChanged(this, MembersOf<MonthInfo>.GetName(x => x.MonthName));
                }
            }
        }

        public string MonthName
        {
            get
            {
                string monthName = string.Empty;
                string[] monthNames = Settings.MonthNames;
                if (monthNames != null && monthNames.Any())
                {
                    int monthNamesLength = monthNames.Count();
                    //MonthNumber ma przedział 1..12, monthNames przedziął 0..11
                    if (MonthNumber <= monthNamesLength)
                    {
                        monthName = monthNames[MonthNumber-1];
                    }
                }

                return monthName;
            }
        }

        private ObservableCollection<WeekInfo> weeksInfo;
        public ObservableCollection<WeekInfo> WeeksInfo
        {
            get { return weeksInfo; }
            set
            {
                // The handler is detached from the replaced collection so its later changes no
                // longer reach this month.
                if (weeksInfo != null)
                {
                    weeksInfo.CollectionChanged -= weekInfo_CollectionChanged;
                }

                weeksInfo = value;
                if (weeksInfo != null)
                {
                    // Removing before adding keeps at most one subscription when the same
                    // collection instance is assigned again.
                    weeksInfo.CollectionChanged -= weekInfo_CollectionChanged;
                    weeksInfo.CollectionChanged += weekInfo_CollectionChanged;
                }

                OnPropertyChanged(this, MembersOf<MonthInfo>.GetName(x => x.WeeksInfo));
            }
        }

        #endregion

        #region INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChanged(object sender, string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(sender, new PropertyChangedEventArgs(propertyName));
            }
        }

        private void ChildPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // The week's own property name is passed on with the week as sender, then WeeksInfo is
            // announced so bindings on the month refresh too.
            OnPropertyChanged(sender, e.PropertyName);
            OnPropertyChanged(this, MembersOf<MonthInfo>.GetName(x => x.WeeksInfo));
        }

        private void weekInfo_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.OldItems != null)
            {
                // Removed weeks are unhooked so their later changes no longer pass through this
                // month.
                foreach (WeekInfo item in e.OldItems)
                {
                    item.PropertyChanged -= ChildPropertyChanged;
                }
            }

            if (e.NewItems != null)
            {
                foreach (WeekInfo item in e.NewItems)
                {
                    // Removing first keeps at most one handler on a week that is added to the
                    // collection more than once.
                    item.PropertyChanged -= ChildPropertyChanged;
                    item.PropertyChanged += ChildPropertyChanged;
                }
            }
        }

        #endregion

        #region Constructors

        public MonthInfo()
        {
            // Without arguments the month defaults to the current year and month taken from the
            // local clock.
            Year = DateTime.Now.Year;
            //MonthNumber - wartości 1..12
            MonthNumber = DateTime.Now.Month;
            WeeksInfo = new ObservableCollection<WeekInfo>();
        }

        public MonthInfo(int year, int monthNumber)
        {
            WeeksInfo = new ObservableCollection<WeekInfo>();
            Year = year;
            //MonthNumber - wartości 1..12
            MonthNumber = monthNumber;
        }

        #endregion
    }
}
