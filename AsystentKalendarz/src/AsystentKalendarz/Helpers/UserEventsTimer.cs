/*
 * Watches a day's list of user-kind calendar events and raises ThereIsUserEventEvent when the
 * current minute matches an event's time. The singleton is built with a 60-second DispatcherTimer
 * and registers with the shared events supplier. Each tick first asks the supplier for fresh
 * events once the one-day window has passed, then checks the held events. The event list is
 * replaced through EventsLoad, and nothing is checked until TimerStart runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Threading;
using AsystentBazaDanych.Helpers;
using AsystentBazaDanych.Entities.Terminarz;
using AsystentBazaDanych.Interfaces;
using AsystentBazaDanych.Enums;

namespace AsystentKalendarz.Helpers
{
    public class UserEventsTimer : IEventsObserver
    {
        /// <summary>
        /// Backing delegate for ThereIsUserEventEvent; the custom accessors update it without a
        /// lock, and VerifyEvents invokes it directly.
        /// </summary>
        private EventHandler ThereIsUserEventEventHandler;
        /// <summary>
        /// Volatile so a thread reading Instance outside the lock does not see a stale null after
        /// another thread has assigned it.
        /// </summary>
        private static volatile UserEventsTimer instance;
        private static object syncRoot = new Object();
        private List<Event> events;
        private IEventsSupplier eventsSupplier;
        private DispatcherTimer timer;

        public event EventHandler ThereIsUserEventEvent
        {
            // Compare-and-swap loop: the combined delegate is stored only if the field still holds
            // the value read, otherwise it retries with the newer value, so concurrent subscribers
            // are not lost.
            add
            {
                EventHandler x = ThereIsUserEventEventHandler;
                EventHandler y;
                do
                {
                    y = x;
                    x = System.Threading.Interlocked.CompareExchange<EventHandler>(
                        ref ThereIsUserEventEventHandler, (EventHandler)System.Delegate.Combine(y, value), y);
                }
                while (x != y);
            }
            remove
            {
                EventHandler x = ThereIsUserEventEventHandler;
                EventHandler y;
                do
                {
                    y = x;
                    x = System.Threading.Interlocked.CompareExchange<EventHandler>(
                        ref ThereIsUserEventEventHandler, (EventHandler)System.Delegate.Remove(y, value), y);
                }
                while (x != y);
            }
        }

        public DateTime EventsDateFrom { get; private set; }

        /// <summary>
        /// The window is exactly 24 hours from EventsDateFrom, e.g. a start at 09:15 gives an end
        /// at 09:15 the next day.
        /// </summary>
        public DateTime EventsDateTo => EventsDateFrom.AddDays(1);

        public static UserEventsTimer Instance
        {
            get
            {
                // Checked twice, outside and inside the lock, so only the first callers pay for
                // locking and only one instance is ever created.
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new UserEventsTimer();
                        }
                    }
                }

                return instance;
            }
        }

        private UserEventsTimer() : this(60)
        {
        }

        /// <summary>
        /// The timer is created stopped; TimerStart must be called before any check runs.
        /// </summary>
        /// <param name="interval">Co ile sekund sprawdzać zdarzenia</param>
        public UserEventsTimer(int interval)
        {
            //pobieram systemowy czas
            EventsDateFrom = DateTime.Now;
            RegisterSupplier(EventsSupplier.Instance);
            timer = new DispatcherTimer { Interval = new TimeSpan(0, 0, interval) };
            timer.Tick += TimerTick;
        }

        /// <summary>
        /// Fires every interval (60 s for Instance) on the dispatcher thread. A day change is
        /// detected when now reaches EventsDateFrom + 1 day, so the reload happens 24 h after the
        /// last load, not at midnight.
        /// </summary>
        private void TimerTick(object sender, EventArgs e)
        {
            DateTime now = DateTime.Now;
            // With EventsDateFrom at 09:15 Monday, a tick at 09:15:30 Tuesday passes this test and
            // moves the window start to that moment.
            if (DateTime.Compare(now, EventsDateTo) >= 0)
            {
                //zmiana dnia
                EventsDateFrom = now;

                if (eventsSupplier != null)
                    eventsSupplier.GiveMeEvents(this);
            }

            VerifyEvents();
        }

        private void VerifyEvents()
        {
            if (events == null)
                return;
            if (!events.Any())
                return;
            //ucinam sekundy i milisekundy - dla porównań z godzinami ustawionymi przez użytkownika
            DateTime now = DateTime.Now;
            // A tick at 14:30:42 becomes 14:30:00, so an event stored as 14:30:00 matches; an
            // event whose Date carries seconds never compares equal.
            DateTime now0 = new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, 0);
            IEnumerable<Event> userEvents = events.Where(x => x.EventKind == EventKind.USER);
            if (userEvents != null && userEvents.Any(x => x.Date.CompareTo(now0) == 0))
            {
                if (ThereIsUserEventEventHandler != null)
                    ThereIsUserEventEventHandler.Invoke(this, EventArgs.Empty);
            }
        }

        public void TimerStart()
        {
            if (timer != null)
                timer.Start();
        }

        public void TimerStop()
        {
            if (timer != null)
                timer.Stop();
        }

        public void EventsLoad(IEnumerable<Event> events)
        {
            if (this.events != null)
            {
                // Empties the previous list before it is replaced.
                this.events.Clear();
            }
            // Null or empty input leaves events null, so VerifyEvents returns at once; only
            // USER-kind events are kept here.
            this.events = (events != null && events.Any()) ?
                events.Where(e => e.EventKind == EventKind.USER).ToList() :
                null;
        }

        public void RegisterSupplier(IEventsSupplier eventsSupplier)
        {
            this.eventsSupplier = eventsSupplier;
            // Subscribes only a non-null supplier; passing null just clears the field, so later
            // day changes request nothing.
            if (this.eventsSupplier != null)
                eventsSupplier.Subscribe(this);
        }
    }
}
