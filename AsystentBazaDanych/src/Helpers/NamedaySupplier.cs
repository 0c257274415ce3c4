/*
 * Keeps one process-wide copy of the nameday list read from the database and pushes it to
 * registered observers. The list loads when the single instance is first created and reloads each
 * time NamedaysHasChanged is called, after which every subscriber receives the new list; a new
 * subscriber gets the current list at once.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using AsystentBazaDanych.Entities.Imieniny;
using AsystentBazaDanych.Interfaces;

namespace AsystentBazaDanych.Helpers {
    public class NamedaySupplier : INamedaySupplier {
        private static volatile NamedaySupplier instance;
        private static readonly object Mutex = new object();

        private ObservableCollection<Imieniny> namedayList;
        private readonly List<INamedayObserver> namedayObservers;

        public static NamedaySupplier Instance {
            get {
                if (instance == null) {
                    lock (Mutex) {
                        // The second null check inside the lock stops two threads that both saw
                        // null from each building an instance.
                        if (instance == null)
                            instance = new NamedaySupplier();
                    }
                }

                return instance;
            }
        }

        private NamedaySupplier() {
            namedayList = new ObservableCollection<Imieniny>();
            namedayObservers = new List<INamedayObserver>();
            loadNamedayData();
        }

        public void Subscribe(INamedayObserver observer) {
            // Duplicate subscriptions are ignored, so an observer is notified once per change.
            if (namedayObservers.Contains(observer)) return;
            namedayObservers.Add(observer);
            notifyObserver(observer);
        }

        public void Unsubscribe(INamedayObserver observer) {
            namedayObservers.Remove(observer);
        }

        public void NamedaysHasChanged() {
            loadNamedayData();
            notifyNamedayObservers();
        }

        private void loadNamedayData() {
            using (var session = NHibernateSessionManager.Instance.GetSession()) {
                var namedays = Imieniny.GetList(session);
                // When GetList returns null, observers receive null rather than an empty
                // collection.
                namedayList = namedays != null ? new ObservableCollection<Imieniny>(namedays) : null;
            }
        }

        private void notifyNamedayObservers() {
            if (!namedayObservers.Any()) return;
            namedayObservers.ForEach(notifyObserver);
        }

        private void notifyObserver(INamedayObserver observer) {
            // Each reload replaces the collection object instead of editing it, so observers see
            // new data only through this call.
            observer.NamedayLoad(namedayList);
        }
    }
}
