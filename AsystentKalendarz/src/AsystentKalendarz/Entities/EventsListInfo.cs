/*
 * Keeps a selected calendar day and the nearest day that has an event of one of the accepted
 * kinds, and raises change notifications for both. Setting the selected day moves its change
 * subscription to the new day, announces the change and then recomputes the nearest day. The
 * nearest day is the selected day itself when it holds a matching event. Otherwise it is looked up
 * through the database session and the schedule factory. Property names for notifications come
 * from expression trees built over the getters and passed to MembersOf.GetName.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using AsystentBazaDanych;
using AsystentBazaDanych.Entities;
using AsystentBazaDanych.Entities.Terminarz;
using AsystentBazaDanych.Enums;
using AsystentKalendarz.Helpers;
using ClassExtensionProject;

namespace AsystentKalendarz.Entities
{
    public class EventsListInfo : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Event kinds that count when finding the nearest day. Only the selected day or its own
        /// changes trigger a recompute.
        /// </summary>
        public ObservableCollection<EventKind> AcceptableEventKinds { get; set; }

        private DayInfo _selectedDayInfo;
        public DayInfo SelectedDayInfo
        {
            get { return _selectedDayInfo; }
            set
            {
                // Detach from the old day first so it stops raising notifications for this object.
                if (_selectedDayInfo != null)
                    _selectedDayInfo.PropertyChanged -= SelfOnPropertyChanged;

                _selectedDayInfo = value;

                ParameterExpression parameterExpression = Expression.Parameter(typeof (EventsListInfo), "x");
                OnPropertyChanged(MembersOf<EventsListInfo>.GetName(
                    Expression.Lambda<Func<EventsListInfo, DayInfo>>(Expression.Property(parameterExpression, typeof(EventsListInfo).GetMethod("get_SelectedDayInfo")), parameterExpression)));

                if (_selectedDayInfo != null)
                    _selectedDayInfo.PropertyChanged += SelfOnPropertyChanged;

                SetUpNearestDayInfo();
            }
        }

        /// <summary>
        /// Any change inside the selected day is reported as a change of SelectedDayInfo and
        /// recomputes the nearest day, since its events may have changed.
        /// </summary>
        private void SelfOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            ParameterExpression parameterExpression = Expression.Parameter(typeof(EventsListInfo), "x");
            OnPropertyChanged(MembersOf<EventsListInfo>.GetName(
                Expression.Lambda<Func<EventsListInfo, DayInfo>>(Expression.Property(parameterExpression, typeof(EventsListInfo).GetMethod("get_SelectedDayInfo")), parameterExpression)));
            SetUpNearestDayInfo();
        }

        private DayInfo _nearestDayInfo;
        public DayInfo NearestDayInfo
        {
            get { return _nearestDayInfo; }
            set {
                // When the nearest day is the selected day, both handlers end up subscribed to the
                // same object.
                if (_nearestDayInfo != null)
                    _nearestDayInfo.PropertyChanged -= AmIChangedOnPropertyChanged;

                _nearestDayInfo = value;

                ParameterExpression parameterExpression = Expression.Parameter(typeof(EventsListInfo), "x");
                OnPropertyChanged(MembersOf<EventsListInfo>.GetName(
                    Expression.Lambda<Func<EventsListInfo, DayInfo>>(Expression.Property(parameterExpression, typeof(EventsListInfo).GetMethod("get_NearestDayInfo")), parameterExpression)));

                if (_nearestDayInfo != null)
                    _nearestDayInfo.PropertyChanged += AmIChangedOnPropertyChanged;
            }
        }

        public EventsListInfo()
        {
            AcceptableEventKinds = new ObservableCollection<EventKind>();
        }

        /// <summary>
        /// Assigning SelectedDayInfo already recomputes the nearest day, so it is computed again
        /// right after.
        /// </summary>
        public void DaySetUp(DayInfo dayInfo)
        {
            SelectedDayInfo = dayInfo;
            SetUpNearestDayInfo();
        }

        private void SetUpNearestDayInfo()
        {
            DateTime? nearestDate = null;

            //if there is anything today
            if (SelectedDayInfo?.Events != null && SelectedDayInfo.Events.Any(e => AcceptableEventKinds.Contains(e.EventKind)))
                NearestDayInfo = SelectedDayInfo;
            else if (SelectedDayInfo == null)
                NearestDayInfo = null;
            else
            {
                nearestDate = Event.GetNearestDateWithEvents(SelectedDayInfo.Date, AcceptableEventKinds,
                    NHibernateSessionManager.Instance.GetSession());


                // No matching date found leaves NearestDayInfo null.
                NearestDayInfo = nearestDate == null
                    ? null
                    : ScheduleFactory.Instance.GetDayInfo(nearestDate.Value);
            }
        }

        /// <summary>
        /// Reports changes inside the nearest day as a change of NearestDayInfo. It does not
        /// recompute anything.
        /// </summary>
        private void AmIChangedOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            ParameterExpression parameterExpression = Expression.Parameter(typeof(EventsListInfo), "x");
            OnPropertyChanged(MembersOf<EventsListInfo>.GetName(
                Expression.Lambda<Func<EventsListInfo, DayInfo>>(Expression.Property(parameterExpression, typeof(EventsListInfo).GetMethod("get_NearestDayInfo")), parameterExpression)));
        }

        private void OnPropertyChanged(string propertyName)
        {
            // With no subscribers, the event is null and nothing is raised.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
