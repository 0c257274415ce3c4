/*
 * Replaces the stored events returned by Event.GetExternalList with the set sent by the Terminarz
 * web service, through one lazily created shared instance. SyncCalendarEvents opens a database
 * session and calls the service. Only when the reply reports success does it delete the old events
 * and save one Event per returned Termin, all inside a single transaction. After commit it tells
 * EventsSupplier that events changed, and the client and session are disposed in reverse order of
 * creation.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.ServiceModel;
using NHibernate;

using TalviRix.TerminarzWebService;

using AsystentBazaDanych;
using AsystentBazaDanych.Entities;
using AsystentBazaDanych.Entities.Terminarz;
using AsystentBazaDanych.Helpers;
using System.IO.IsolatedStorage;
using System.Net.Mail;
using System.Windows;
using Task = System.Threading.Tasks.Task;

namespace Shell {
    class CalendarSyncer {
        /// <summary>
        /// Marked volatile so a thread that skips the lock in GetInstance sees a fully constructed
        /// object.
        /// </summary>
        private static volatile CalendarSyncer instance;
        private static readonly object instanceLock = new object();

        private CalendarSyncer() {
        }

        /// <summary>
        /// Double-checked locking: the outer null test avoids the lock once the instance exists,
        /// and the inner test stops two threads that both passed the outer test from creating two
        /// objects.
        /// </summary>
        internal static CalendarSyncer GetInstance() {
            if (instance == null) {
                lock (instanceLock) {
                    if (instance == null) {
                        instance = new CalendarSyncer();
                    }
                }
            }

            return instance;
        }

        internal void SyncCalendarEvents() {
            try {
                var session = NHibernateSessionManager.Instance.GetSession();

                try {
                    var ws = new TalviRix.TerminarzWebService.TerminarzPortTypeClient();

                    try {
                        var result = ws.TerminyPobierzDomyslnyZakres();

                        // Any other status leaves the stored events untouched and sends no change
                        // notification.
                        if (result.Status == true) {
                            // Deletion and insertion run in one transaction: if the insert
                            // fails, the delete is rolled back with it.
                            var tra = session.BeginTransaction();
                            try {
                                var eventsRemove = Event.GetExternalList(session);

                                if (eventsRemove != null && eventsRemove.Any()) {
                                    foreach (var eventRemove in eventsRemove) {
                                        session.Delete(eventRemove);
                                    }
                                }

                                if (result.Terminy != null && result.Terminy.Any()) {
                                    var terminy = result.Terminy;

                                    TalviRix.TerminarzWebService.Termin termin = null;

                                    for (var i = 0; i < terminy.Length; i++) {
                                        termin = terminy[i];

                                        // A null or empty Link becomes null; otherwise new Uri
                                        // throws on a malformed value, which skips Commit so none
                                        // of this batch is saved. EventKindInt is cast straight to
                                        // the enum, so an int with no matching member is stored as
                                        // is.
                                        var readOnlyEvent = new Event {
                                            Date = termin.Data,
                                            Description = termin.Tytul,
                                            Link = string.IsNullOrEmpty(termin.Link)
                                                       ? null
                                                       : new Uri(termin.Link),
                                            EventKind = (AsystentBazaDanych.Enums.EventKind)termin.EventKindInt
                                        };

                                        session.Save(readOnlyEvent);
                                    }
                                }

                                tra.Commit();
                            }
                            finally {
                                tra.Dispose();
                            }

                            // Reached only after Commit returned, so listeners are notified only
                            // of committed data.
                            EventsSupplier.Instance.EventsHasChanged();
                        }
                    }
                    finally {
                        ((IDisposable)ws).Dispose();
                    }
                }
                finally {
                    session.Dispose();
                }
            } catch {

            }
        }
    }
}
