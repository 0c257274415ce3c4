/*
 * Keeps one process-wide copy of the calendar events loaded through an NHibernate session and
 * pushes them to registered observers. Each observer receives only the events in its
 * EventsDateFrom–EventsDateTo window, with repeating events expanded into generated occurrences
 * for that window. Events are loaded when the singleton is built and reloaded only by
 * EventsHasChanged, which then pushes the fresh list to every subscriber.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AsystentBazaDanych.Enums;
using AsystentBazaDanych.Entities.Terminarz;
using AsystentBazaDanych.Interfaces;
using System.Collections.ObjectModel;

namespace AsystentBazaDanych.Helpers
{
    /// <summary>
    /// Klasa dostarcza informacji dotyczących zdarzeń obserwatorom.
    /// Obserwator może pobrać informacje o zdarzeniach z <see cref="GiveMeEvents"/>.
    /// Aby dowiadywać się o zmianach w terminarzu należy <see cref="Subscribe"/>.
    /// </summary>
    public class EventsSupplier : IEventsSupplier
    {
        private static volatile EventsSupplier _instance;
        private static readonly object LockedObject = new object();
        /// <summary>
        /// Replaced as a whole by GetEventsFromDatabase rather than edited in place.
        /// </summary>
        private ObservableCollection<Event> _events = new ObservableCollection<Event>();
        private readonly List<IEventsObserver> _observers;
        public static EventsSupplier Instance
        {
            get
            {
                if( _instance==null)
                {
                    lock(LockedObject)
                    {
                        // The second check inside the lock stops two threads that both passed the
                        // outer check from each building an instance and querying the database.
                        if (_instance == null)
                        {
                            _instance = new EventsSupplier();
                        }
                    }
                }

                return _instance;
            }
        }
        /// <summary>
        /// The first Instance access triggers a database query, because construction loads the
        /// events immediately.
        /// </summary>
        private EventsSupplier() { _observers = new List<IEventsObserver>(); GetEventsFromDatabase(); }
        /// <summary>
        /// Zapisuje obserwatora w celu powiadamiania o zmianach w zdarzeniach.
        /// </summary>
        /// <param name="observer">Obserwator do zapisania.</param>
        public void Subscribe(IEventsObserver observer)
        {
            // Duplicate subscriptions are ignored, so one observer is notified once per change.
            if (!_observers.Contains(observer))
            {
                _observers.Add(observer);
            }
            // A new or repeated subscriber gets the current events at once, without waiting for a
            // change.
            GiveMeEvents(observer);
        }
        /// <summary>
        /// Wypisuje elelment obserwatora z listy obserwatorów. 
        /// </summary>
        /// <param name="observer">Element do wypisania.</param>
        public void Unsubscribe(IEventsObserver observer)
        {
            _observers.Remove(observer);
        }
        /// <summary>
        /// Przekazuje obserwatorowi informacje dotyczące zdarzeń.
        /// </summary>
        /// <param name="observer">Obserwator, któremu przekazywane są zdarzenia.</param>
        public void GiveMeEvents(IEventsObserver observer)
        {            
            ProvideDataTo(observer);
        }
        /// <summary>
        /// Powiadamia obserwatorów o zmianach w zdarzeniach
        /// </summary>
        public void EventsHasChanged()
        {
            // Reloading first makes the notification below carry the new state.
            GetEventsFromDatabase();
            NotifyObservers();
        }
        /// <summary>
        /// Pobiera informacje o zdarzeniach z bazy.
        /// </summary>
        private  void GetEventsFromDatabase()
        {
            var events = Event.GetList(NHibernateSessionManager.Instance.GetSession());
            _events = events == null ? null : new ObservableCollection<Event>(events);
        }
        /// <summary>
        /// Powiadamia obserwatorów o zmianach.
        /// </summary>
        private void NotifyObservers()
        {
            if (_observers.Any())
            {
                _observers.ForEach(observer => ProvideDataTo(observer));
            }
        }
        /// <summary>
        /// Przekazuje dane <paramref name="theObserver"/>'owi.
        /// </summary>
        /// <param name="theObserver">Obserwator, któremu przekazywane są dane.</param>
        private void ProvideDataTo(IEventsObserver theObserver)
        {
            // Stored events whose calendar day lies in the observer's window, inclusive at both
            // ends, with times of day ignored. This includes the base date of a repeating event
            // when it falls in the window.
            List<Event> generatedEventsFromObserver = _events.Where(x => x.Date.Date >= theObserver.EventsDateFrom.Date && x.Date.Date <= theObserver.EventsDateTo.Date).ToList();
            // GenerateDates drops or steps past each base date, so a base occurrence is not added
            // twice.
            IEnumerable<Event> events = _events.Where(x => x.RepeatKind != EventRepeatKind.NONE);
            if (events.Any())
            {
                foreach( Event obsevedevent in events)
                {
                    IEnumerable<DateTime> generatedDates= GenerateDates(obsevedevent.Date,theObserver.EventsDateFrom ,theObserver.EventsDateTo, obsevedevent.RepeatKind);
                    if (generatedDates!=null && generatedDates.Any()) { foreach (DateTime date in generatedDates) { generatedEventsFromObserver.Add(Event.CreateRepeatedEvent(obsevedevent, date)); } }
                }
            }
            // The list is not sorted: stored matches come first, then generated occurrences in
            // base-event order.
            theObserver.EventsLoad(generatedEventsFromObserver);
        }
        private IEnumerable<DateTime> GenerateDates(DateTime eventDate, DateTime dateFrom, DateTime dateTo ,EventRepeatKind rkind)
        {
            // Null means nothing to generate: no repetition, a reversed window, or an event that
            // starts after the window ends.
            if (rkind == EventRepeatKind.NONE || DateTime.Compare(dateFrom.Date,dateTo.Date)>0 || DateTime.Compare(eventDate.Date,dateTo.Date)>0) { return null; }
            var dates = new List<DateTime>();
            if (rkind == EventRepeatKind.EVERY_DAY)
            {
                // Occurrences cannot precede the event, so the window start moves up to the event
                // date.
                if (DateTime.Compare(dateFrom.Date, eventDate.Date) < 0) { dateFrom = eventDate; }
                // Inclusive day count: an event on the 3rd and a window from the 1st to the 5th
                // gives 5 − 3 + 1 = 3 days (the 3rd, 4th and 5th).
                int dayscount = (int)(dateTo.Date.Subtract(dateFrom.Date)).TotalDays + 1;
                if (dayscount > 0)
                {
                    dates = Enumerable.Range(0, dayscount).Select(x => dateFrom.Date.AddDays(x)).ToList();                    
                    // The base date is already in the stored list, so it is dropped, leaving the
                    // 4th and 5th.
                    dates.RemoveAll(x=>DateTime.Compare(x.Date,eventDate.Date)==0);
                }
            }
            else
            {
                // The date is advanced before it is tested, so the base date is never added; the
                // last step may overshoot the window end and is filtered out below.
                DateTime datetoevent = eventDate.Date;                
                while (DateTime.Compare(datetoevent.Date, dateTo.Date) <= 0)
                {
                    switch (rkind)
                    {
                        case EventRepeatKind.EVERY_WEEK:
                            datetoevent = datetoevent.Date.AddDays(7);
                            break;
                        case EventRepeatKind.EVERY_MONTH:
                            // AddMonths clamps to a shorter month's last day, so a series starting
                            // on the 31st continues from the 28th or 29th after February.
                            datetoevent = datetoevent.Date.AddMonths(1);
                            break;
                        case EventRepeatKind.EVERY_YEAR:
                            datetoevent = datetoevent.Date.AddYears(1);
                            break;
                    }
                    // Dates before the window start are stepped through but not kept; for example,
                    // a weekly event from January with a March window walks each week until March.
                    if (DateTime.Compare(datetoevent.Date, dateFrom.Date) >= 0 && DateTime.Compare(datetoevent.Date, dateTo.Date) <= 0) { dates.Add(datetoevent); }
                }
            }
            return dates;
        }
    }
}
