/*
 * Keeps one calendar event as an NHibernate-mapped entity that raises PropertyChanged when a
 * setter actually changes a value, together with static helpers that query, delete and project
 * events through an ISession passed in by the caller. The query helpers mostly return deferred
 * LINQ queries, so the session must still be open when the caller enumerates them.
 * GetNearestDateWithEvents merges stored future events with projected occurrences of earlier
 * repeating events. It builds those occurrences through the private date-stepping helper and
 * CreateRepeatedEvent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using NHibernate;
using NHibernate.Linq;
using System.Linq.Expressions;
using Enumerations = AsystentBazaDanych.Enums;
using StatusOperacji;

namespace AsystentBazaDanych.Entities.Terminarz
{
    /// <summary>
    /// Members are virtual because NHibernate builds lazy-loading proxies by overriding them.
    /// </summary>
    public class Event : INotifyPropertyChanged
    {
        #region Mapowane składowe.

        private int _id;
        private string _description;
        private DateTime _date;
        private DateTime _editDate;
        /// <summary>
        /// Holds the Id of the event a generated occurrence was copied from; CreateRepeatedEvent
        /// sets it.
        /// </summary>
        private int _idRepeatBase;
        private Uri _link;
        private Enumerations.EventRepeatKind _repeatKind;
        private Enumerations.EventKind _eventKind;
        
        #endregion /Deklaracje zmiennych.

        #region Zdarzenia.

        public virtual event PropertyChangedEventHandler PropertyChanged;

        #endregion /Zdarzenia.

        #region Właściwości.

        public virtual int Id
        {
            get { return _id; }
            set
            {
                if (_id == value) return;
                _id = value;
                // Every setter follows the same pattern: return early on an equal value, store,
                // then notify with the name produced by MembersOf<Event>.GetName from a selector
                // of that property.
                OnPropertyChanged(ClassExtensionProject.MembersOf<Event>.GetName(e => e.Id));
            }
        }

        public virtual string Description
        {
            get { return _description; }
            set
            {
                // String.Compare treats two nulls as equal, so null-to-null assignments raise
                // nothing.
                if (String.Compare(_description, value) == 0) return;
                _description = value;
                OnPropertyChanged(ClassExtensionProject.MembersOf<Event>.GetName(e => e.Description));
            }
        }

        public virtual DateTime Date
        {
            get { return _date; }
            set
            {
                // DateTime.Compare looks only at ticks, so a value differing only in Kind counts
                // as unchanged and is not stored.
                if (DateTime.Compare(_date, value) == 0) return;
                _date = value;
                OnPropertyChanged(ClassExtensionProject.MembersOf<Event>.GetName(e => e.Date));
            }
        }

        public virtual DateTime EditDate
        {
            get { return _editDate; }
            set
            {
                if (DateTime.Compare(_editDate, value) == 0) return;
                _editDate = value;
                OnPropertyChanged(ClassExtensionProject.MembersOf<Event>.GetName(e => e.EditDate));
            }
        }

        public virtual int IdRepeatBase
        {
            get { return _idRepeatBase; }
            set
            {
                if (_idRepeatBase == value) return;
                _idRepeatBase = value;
                OnPropertyChanged(ClassExtensionProject.MembersOf<Event>.GetName(e => e.IdRepeatBase));
            }
        }

        public virtual Uri Link
        {
            get { return _link; }
            set
            {
                // Comparison is on the absolute URI, so assigning an equal Uri keeps the old
                // instance and raises nothing.
                if (Uri.Compare(_link, value, UriComponents.AbsoluteUri, UriFormat.SafeUnescaped, StringComparison.InvariantCulture) != 0)
                {
                    _link = value;
                    OnPropertyChanged(ClassExtensionProject.MembersOf<Event>.GetName(e => e.Link));
                    return;
                }
            }
        }

        public virtual Enumerations.EventRepeatKind RepeatKind
        {
            get { return _repeatKind; }
            set
            {
                if (_repeatKind == value) return;
                _repeatKind = value;
                OnPropertyChanged(ClassExtensionProject.MembersOf<Event>.GetName(e => e.RepeatKind));
            }
        }

        public virtual Enumerations.EventKind EventKind
        {
            get { return _eventKind; }
            set
            {
                if (_eventKind == value) return;
                _eventKind = value;
                OnPropertyChanged(ClassExtensionProject.MembersOf<Event>.GetName(e => e.EventKind));
            }
        }

        #endregion Wlaściwości.

        #region Konstruktory.

        /// <summary>
        /// Stamps creation time into EditDate; no handler can be attached yet, so the notification
        /// goes nowhere.
        /// </summary>
        public Event()
        {
            this.EditDate = DateTime.Now;
        }

        #endregion /Konstruktory.

        #region Metody statyczne.

        /// <summary>
        /// Copies baseEvent's properties through ObjectCloner, then moves the copy to newDate's day
        /// while keeping the base's hour, minute and second. Milliseconds are dropped. The copy is
        /// linked back via IdRepeatBase.
        /// </summary>
        public static Event CreateRepeatedEvent(Event baseEvent, DateTime newDate)
        {
            Event eventToAdd = ObjectCloner.ObjectCloner.Klonuj(baseEvent, ObjectCloner.KlonowaneElementy.WLASCIWOSCI);
            eventToAdd.Date = new DateTime(newDate.Year, newDate.Month, newDate.Day, baseEvent.Date.Hour, baseEvent.Date.Minute, baseEvent.Date.Second);
            eventToAdd.IdRepeatBase = baseEvent.Id;
            return eventToAdd;
        }

        /// <summary>
        /// Returns null when no event has that Id.
        /// </summary>
        public static Event Get(int id, ISession session) { return session.Query<Event>().Where(e => e.Id == id).FirstOrDefault(); }

        /// <summary>
        /// The year filter always applies; the kind filter applies only when eventKinds is non-null
        /// and non-empty. The query runs lazily when enumerated.
        /// </summary>
        public static IEnumerable<Event> GetList(int year, IEnumerable<Enumerations.EventKind> eventKinds, ISession session)
        {
            var query = session.Query<Event>().Where(e => e.Date.Year == year);

            if (eventKinds != null && eventKinds.Any()) query = query.Where(e => eventKinds.Contains(e.EventKind));

            return query;
        }

        /// <summary>
        /// Unlike the other overloads, QueryOver.List runs immediately and returns every event.
        /// </summary>
        public static IEnumerable<Event> GetList(ISession session) { return session.QueryOver<Event>().List(); }

        public static IEnumerable<Event> GetList(IEnumerable<Enumerations.EventKind> eventKinds, ISession session)
        {
            var query = session.Query<Event>().Where(e => eventKinds.Contains(e._eventKind));

            return query;
        }

        /// <summary>
        /// Returns the earliest date strictly after date's day that has either a stored event or a
        /// projected repeat of an earlier repeating event, or null when there is neither. Events
        /// falling on date's own day are matched by neither query.
        /// </summary>
        public static DateTime? GetNearestDateWithEvents(DateTime date, IEnumerable<Enumerations.EventKind> eventKinds, ISession session)
        {
            IQueryable<Event> queryNextEvents = session.Query<Event>().Where(e => e.Date.Date > date.Date);

            List<Event> queryRepeatedEventToAdd = new List<Event>();
            if (eventKinds != null && eventKinds.Any()) queryNextEvents = queryNextEvents.Where(e => eventKinds.Contains(e.EventKind));

            // Only repeating events (repeat kind value other than zero) dated before the given day
            // can project forward into the future.
            var queryPrevRepeatedEvents = session.Query<Event>().Where(e => (int)e.RepeatKind != 0 && e.Date.Date < date.Date);
            if (eventKinds != null && eventKinds.Any()) queryPrevRepeatedEvents = queryPrevRepeatedEvents.Where(e => eventKinds.Contains(e.EventKind));

            if (queryPrevRepeatedEvents != null && queryPrevRepeatedEvents.Any())
            {
                var datesForPrevEvents = new Dictionary<int, DateTime>();
                foreach (var e in queryPrevRepeatedEvents)
                {
                    // Both arguments are day-only and the event is always earlier than date, so
                    // the helper's first branch never fires from here.
                    DateTime? date2 = ObliczNajblizszaDateOdKtorejGenerowacPowtarzajacychSieZdarzen(date.Date, e.Date.Date, e.RepeatKind);
                    // Add throws if two rows share an Id.
                    if (date2.HasValue) datesForPrevEvents.Add(e.Id, date2.Value.Date);
                }

                if (datesForPrevEvents != null && datesForPrevEvents.Any())
                {
                    // Every projected occurrence except those on the single earliest projected day
                    // is discarded.
                    DateTime minDate = datesForPrevEvents.Select(x => x.Value).Distinct().Min();
                    IEnumerable<int> idsForCurrentDate = datesForPrevEvents.Where(x => DateTime.Compare(minDate.Date, x.Value.Date) == 0).Select(x => x.Key);
                    // Re-enumerates queryPrevRepeatedEvents, which runs the database query again,
                    // and keeps only the events landing on minDate.
                    IEnumerable<Event> allPrevRepeatedEvents = queryPrevRepeatedEvents.AsEnumerable().Where(x => idsForCurrentDate.Contains(x.Id));
                    if (allPrevRepeatedEvents != null && allPrevRepeatedEvents.Any())
                    {
                        foreach (Event e in allPrevRepeatedEvents)
                        {
                            queryRepeatedEventToAdd.Add(CreateRepeatedEvent(e, minDate));
                        }
                    }
                }
            }

            IEnumerable<Event> queryCurrentEventsList = new List<Event>();
            if (queryRepeatedEventToAdd != null && queryRepeatedEventToAdd.Any()) queryCurrentEventsList = queryCurrentEventsList.Concat(queryRepeatedEventToAdd).ToList();
            // Stored future events are appended after the generated copies, so the copies come
            // first in the list.
            if (queryNextEvents != null && queryNextEvents.Any()) queryCurrentEventsList = queryCurrentEventsList.Concat(queryNextEvents).ToList();
            if (queryCurrentEventsList != null && queryCurrentEventsList.Any())
            {
                // Ordering is by calendar day only, so among entries on the same day the first in
                // list order wins, and the returned value keeps that entry's time of day.
                DateTime? nearesteDate = queryCurrentEventsList.Select(x => x.Date).OrderBy(x => x.Date).FirstOrDefault();
                return nearesteDate;
            }

            return null;

        }

        /// <summary>
        /// Returns the first day strictly after date on which an event repeating from
        /// repeatEventDate occurs, or null for NONE or an unhandled kind. Daily repeats simply give
        /// the next day. Weekly, monthly and yearly repeats step forward from the base date. A
        /// monthly series based on the 31st passes through a 29-day February onto the 29th and
        /// continues on the 29th afterwards, because AddMonths clamps the day and later steps start
        /// from the clamped date.
        /// </summary>
        private static DateTime? ObliczNajblizszaDateOdKtorejGenerowacPowtarzajacychSieZdarzen(DateTime date, DateTime repeatEventDate, Enumerations.EventRepeatKind repeatKind)
        {
            switch (repeatKind)
            {
                case Enumerations.EventRepeatKind.NONE: return null;
                default:
                    DateTime? result = null;
                    if (DateTime.Compare(repeatEventDate.Date, date.Date) > 0) result = repeatEventDate.Date;
                    else if (repeatKind == Enumerations.EventRepeatKind.EVERY_DAY) result = date.Date.AddDays(1);
                    else if (repeatKind == Enumerations.EventRepeatKind.EVERY_WEEK ||
                        repeatKind == Enumerations.EventRepeatKind.EVERY_MONTH ||
                        repeatKind == Enumerations.EventRepeatKind.EVERY_YEAR)
                    {
                        // Loops until the stepped date passes date, so a base date far in the past
                        // costs one iteration per period.
                        while (DateTime.Compare(repeatEventDate.Date, date.Date) <= 0)
                        {
                            switch (repeatKind)
                            {
                                case Enumerations.EventRepeatKind.EVERY_WEEK: repeatEventDate = repeatEventDate.Date.AddDays(7); break;
                                case Enumerations.EventRepeatKind.EVERY_MONTH: repeatEventDate = repeatEventDate.Date.AddMonths(1); break;
                                case Enumerations.EventRepeatKind.EVERY_YEAR: repeatEventDate = repeatEventDate.Date.AddYears(1); break;
                            }
                        }

                        if (DateTime.Compare(repeatEventDate.Date, date.Date) > 0) result = repeatEventDate.Date;

                    }
                    return result;
            }
        }

        public static IEnumerable<Event> GetExternalList(ISession session)
        {
            // Only the general and budget entries from the outside calendar count.
            return session.Query<Event>().Where(e => e.EventKind == Enumerations.EventKind.EXTERNAL_GENERAL
                || e.EventKind == Enumerations.EventKind.EXTERNAL_BUDGET);
        }

        /// <summary>
        /// session.Delete only schedules the removal; the row goes when the session flushes.
        /// Exceptions from Delete propagate, so a returned status always reports Success.
        /// </summary>
        public static Status Delete(Event eventInfo, ISession session)
        {
            Status status = default(Status);

            session.Delete(eventInfo);

            status.Success = true;

            return status;
        }

        #endregion Metody statyczne.

        #region Metody.

        /// <summary>
        /// Metoda zgłaszająca powiadomienie o zmianie właściwości.
        /// </summary>
        private void OnPropertyChanged(String name)
        {
            // With no subscribers the event field is null, so nothing is raised.
            if (PropertyChanged == null) return;
            PropertyChanged(this, new PropertyChangedEventArgs(name));
        }

        #endregion /Metody.

    }
}
