/*
 * Models one day card of a calendar for data binding: it holds a date, derives the month and
 * weekday names from it, and keeps observable collections of namedays and holidays. Changes to
 * either collection, or to any item wired through its CollectionChanged handler, are re-raised as
 * this object's PropertyChanged, so a view bound to the card refreshes. The collection setters
 * move the CollectionChanged handler from the old collection to the new one. A nameday supplier
 * passed to the constructor gets this card as an observer, and NamedayLoad refills the namedays
 * that match the card's day and month.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using AsystentBazaDanych.Entities.Imieniny;
using AsystentBazaDanych.Entities.Swieta;
using AsystentBazaDanych.Interfaces;
using ClassExtensionProject;

namespace TalviRix.Klasy
{

    /// <summary>
    /// Dzień na kartce kalendarza
    /// </summary>
    public class KartkaKalendarza : INotifyPropertyChanged, INamedayObserver
    {
        #region prywatne zmienne
        private DateTime data;
        private ObservableCollection<Imieniny> imieniny;
        private ObservableCollection<Swieto> swieta;
        /// <summary>
        /// Kept so that the finalizer can unsubscribe from the same supplier; null when the
        /// parameterless constructor is used.
        /// </summary>
        private readonly INamedaySupplier namedaySupplier;
        #endregion

        #region właściwości

        /// <summary>
        /// Data kalendarza
        /// </summary>
        public DateTime Data
        {
            get { return data; }
            set
            {
                // DateTime.Compare compares ticks, so the same day with a different time of day
                // still counts as a change and raises notifications.
                bool change = DateTime.Compare(data, value) != 0;
                if (change)
                {
                    data = value;
                    NotifyPropertyChanged(this, MembersOf<KartkaKalendarza>.GetName(x => x.Data));
                    // The month and weekday names are computed from Data, so bound views must be
                    // told they changed as well.
                    NotifyPropertyChanged(this, MembersOf<KartkaKalendarza>.GetName(x => x.NazwaMiesiaca));
                    NotifyPropertyChanged(this, MembersOf<KartkaKalendarza>.GetName(x => x.NazwaDniaTygodnia));
                }
            }
        }

        /// <summary>
        /// Nazwa miesiąca kalendarza
        /// </summary>
        public string NazwaMiesiaca
        {
            // The name comes from the current culture, and Month (1 to 12) indexes it directly;
            // for example, March gives that culture's third month name in upper case.
            get { return DateTimeFormatInfo.CurrentInfo.GetMonthName(Data.Month).ToUpper(); }
        }

        /// <summary>
        /// Nazwa dnia tygodnia kalendarza
        /// </summary>
        public string NazwaDniaTygodnia
        {
            get { return DateTimeFormatInfo.CurrentInfo.GetDayName(Data.DayOfWeek); }
        }

        /// <summary>
        /// Imieniny
        /// </summary>
        public ObservableCollection<Imieniny> Imieniny
        {
            get { return imieniny; }
            set
            {
                // Detaching from the outgoing collection stops its later edits from raising events
                // on this card.
                if (imieniny != null)
                    imieniny.CollectionChanged -= ImieninyOnCollectionChanged;
                imieniny = value;
                if (imieniny != null)
                {
                    // Removing before adding keeps exactly one subscription, even if the same
                    // collection is assigned again.
                    imieniny.CollectionChanged -= ImieninyOnCollectionChanged;
                    imieniny.CollectionChanged += ImieninyOnCollectionChanged;
                }
                NotifyPropertyChanged(this, MembersOf<KartkaKalendarza>.GetName(x => x.Imieniny));
            }
        }

        /// <summary>
        /// Keeps the per-item PropertyChanged handlers in step with the items added to or removed
        /// from the collection, then reports the whole Imieniny property as changed.
        /// </summary>
        private void ImieninyOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs eventArgs)
        {
            if (eventArgs.NewItems != null)
                foreach (Imieniny item in eventArgs.NewItems)
                {
                    item.PropertyChanged -= ImieninyElementPropertyChanged;
                    item.PropertyChanged += ImieninyElementPropertyChanged;
                }
            if (eventArgs.OldItems != null)
                foreach (Imieniny item in eventArgs.OldItems)
                {
                    item.PropertyChanged -= ImieninyElementPropertyChanged;
                }
            NotifyPropertyChanged(this, MembersOf<KartkaKalendarza>.GetName(p => p.Imieniny));
        }

        private void ImieninyElementPropertyChanged(object sender, PropertyChangedEventArgs eventArgs)
        {
            // The item's property name is re-raised with this card as the sender, followed by
            // Imieniny, so bindings on either name refresh.
            NotifyPropertyChanged(this, eventArgs.PropertyName);
            NotifyPropertyChanged(this, MembersOf<KartkaKalendarza>.GetName(x => x.Imieniny));
        }

        /// <summary>
        /// Event informujący o zmianie właściwości
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Święta
        /// </summary>
        public ObservableCollection<Swieto> Swieta
        {
            get { return swieta; }
            set
            {
                if (swieta != null)
                    swieta.CollectionChanged -= SwietaOnCollectionChanged;
                swieta = value;
                if (swieta != null)
                {
                    swieta.CollectionChanged -= SwietaOnCollectionChanged;
                    swieta.CollectionChanged += SwietaOnCollectionChanged;
                }
                NotifyPropertyChanged(this, MembersOf<KartkaKalendarza>.GetName(x => x.Swieta));
            }
        }

        private void SwietaOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs eventArgs)
        {
            if (eventArgs.NewItems != null)
                foreach (var item in eventArgs.NewItems)
                {
                    ((Swieto)item).PropertyChanged -= SwietaElementPropertyChanged;
                    ((Swieto)item).PropertyChanged += SwietaElementPropertyChanged;
                }
            if (eventArgs.OldItems != null)
                foreach (var item in eventArgs.OldItems)
                {
                    ((Swieto)item).PropertyChanged -= SwietaElementPropertyChanged;
                }
            NotifyPropertyChanged(this, MembersOf<KartkaKalendarza>.GetName(p => p.Swieta));
        }

        private void SwietaElementPropertyChanged(object sender, PropertyChangedEventArgs eventArgs)
        {
            // Unlike the nameday handler, this re-raises the item's property name with the holiday
            // item itself as the sender.
            NotifyPropertyChanged(sender, eventArgs.PropertyName);
            NotifyPropertyChanged(this, MembersOf<KartkaKalendarza>.GetName(x => x.Swieta));
        }

        #endregion

        #region poza właściwościami

        /// <summary>
        /// Tworzy instancję obiektu
        /// </summary>
        public KartkaKalendarza()
        {
            // Data is set through the property, but no listener can be attached yet, so the
            // notifications it raises reach no one.
            Data = DateTime.Now;
            Swieta = new ObservableCollection<Swieto>();
            Imieniny = new ObservableCollection<Imieniny>();
        }

        /// <summary>
        /// Tworzy instancję obiektu
        /// </summary>
        /// <param name="data">Kartka kalendarza</param>
        /// <param name="namedaySupplier">Dostarczyciel informacji o imieninach</param>
        public KartkaKalendarza(DateTime data, INamedaySupplier namedaySupplier)
        {
            Data = data;
            Swieta = new ObservableCollection<Swieto>();
            Imieniny = new ObservableCollection<Imieniny>();
            this.namedaySupplier = namedaySupplier;
            // Registers this card with the supplier only when one is given; with null, nothing is
            // subscribed.
            namedaySupplier?.Subscribe(this);
        }

        /// <summary>
        /// tenże destruktor
        /// </summary>
        ~KartkaKalendarza()
        {
            // Runs only when the garbage collector finalizes the card, on the finalizer thread, so
            // the moment of unsubscribing is not predictable.
            namedaySupplier?.Unsubscribe(this);
        }

        /// <summary>
        /// Informuje o zmianie właściwości
        /// </summary>
        /// <param name="sender">Źródło zmiany</param>
        /// <param name="propertyName">Nazwa właściwości</param>
        private void NotifyPropertyChanged(object sender, string propertyName)
        {
            PropertyChanged?.Invoke(sender, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Publikacja zmian przez providera
        /// </summary>
        /// <param name="namedays">Kolekcja imienin</param>
        public void NamedayLoad(IEnumerable<Imieniny> namedays)
        {
            // Keeps only the namedays whose day and month match Data, ignoring the year; for
            // example, with Data on 15 March, an entry with Dzien 15 and Miesiac 3 is kept. The
            // Where is lazy and is evaluated again by each later Any and ToList.
            IEnumerable<Imieniny> imieninies = namedays != null && namedays.Any() ? namedays.Where(d => d.Dzien == Data.Day && d.Miesiac == Data.Month) : null;
            if (imieninies != null && imieninies.Any())
            {
                if (Imieniny == null)
                    Imieniny = new ObservableCollection<Imieniny>();
                // The existing collection is refilled in place, so its CollectionChanged handler
                // stays attached and each added item gets its PropertyChanged handler. Clear carries
                // no old items, so the handlers of the removed ones are detached here.
                foreach (Imieniny item in Imieniny)
                    item.PropertyChanged -= ImieninyElementPropertyChanged;
                // Clear raises a Reset event whose OldItems is null, which is why the item
                // handlers are detached in the loop above.
                Imieniny.Clear();
                // ToList takes a snapshot of the matches before anything is added to the bound
                // collection; each Add raises its own CollectionChanged.
                imieninies.ToList().ForEach(d => Imieniny.Add(d));
                return;
            }
            // When the input is null, empty, or has no entry for this day, the collection is
            // replaced with null, which detaches its handler and notifies bindings.
            Imieniny = null;
        }

        #endregion
    }
}
