using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Collections.Specialized;
using AsystentBazaDanych.Entities.Terminarz;
using AsystentBazaDanych.Interfaces;
using ClassExtensionProject;

namespace AsystentKalendarz.Entities
{
    /// <summary>
    /// Info o pojedynczym dniu w kalendarzu
    /// </summary>
    public class DayInfo : INotifyPropertyChanged, IEventsObserver
    {
        /// <summary>
        /// Konstruktor - ustawia bieżącą datę oraz pustą kolekcję eventów
        /// </summary>
        public DayInfo()
        {
            // Setting Date here, before any supplier is registered, loads no events; the next line
            // creates the empty collection.
            Date = DateTime.Now;
            this.Events = new ObservableCollection<Event>();
        }

        /// <summary>
        /// Konstruktor - dzień o podanej dacie; zdarzenia wczytuje zarejestrowany później dostawca
        /// </summary>
        /// <param name="date"></param>
        public DayInfo(DateTime date) : this()
        {
            Date = date;
        }

        #region Eventy dla obserwatorów oraz implementacja interfejsu
        /// <summary>
        /// Rejestracja providera danych
        /// </summary>
        /// <param name="eventsSupplier"></param>
        public void RegisterSupplier(IEventsSupplier eventsSupplier)
        {
            _eventsSupplier = eventsSupplier;
            // A null supplier is stored but not subscribed to.
            if (_eventsSupplier != null)
                _eventsSupplier.Subscribe(this);
        }
        /// <summary>
        /// Przygotowanie listy eventów zapisanych na dany dzień
        /// </summary>
        /// <param name="events"></param>
        public void EventsLoad(IEnumerable<Event> events)
        {
            try
            {
                //wybór jedynie tych eventów, które dotyczą obserwowanego dnia
                var eventsForDay = events != null ? events.Where(e => e.Date.Date == this.Date.Date).ToList() : null;
                //jeżeli zmienna jest null, zainicjuj ją..
                if (this.Events == null)
                    this.Events = new ObservableCollection<Event>();
                //wyczyść kolekcję przed ponownym wypełnieniem
                foreach (Event ev in this.Events)
                    UnsubscribeEvents(ev);
                this.Events.Clear();
                //dane w nowej kolekcji..
                if (eventsForDay != null)
                    eventsForDay
                        .ForEach(e =>
                            {
                                // Each Add raises CollectionChanged, which attaches the property
                                // handler to the event and raises an Events change notification.
                                // Loading three events therefore raises three notifications.
                                this.Events.Add(e);
                            });
            }
            catch (Exception ex)
            {
                // Errors are shown in a dialog instead of being rethrown. The collection may stay
                // partly filled if the failure happens in the middle of the copy.
                MyInfoDialog.MyError.Pokaz(AsystentBazaDanych.Texts.Event.ErrorFillingEventsForDay, ExceptionExtensionProject.ExceptionExtension.ErrorInfo(ex), MyInfoDialog.Teksty.NapisyOk.ZamknijOkno, true);
            }
        }

        /// <summary>
        /// Wywołanie obsługi zdarzenia
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Events_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // NewItems is set for Add and Replace. For a Reset raised by Clear it is null.
            if (e.NewItems != null)
            {
                foreach (Event content in e.NewItems)
                {
                    SubscribeEvents(content);
                }
            }
            // OldItems is set for Remove and Replace, so only those actions detach handlers here.
            if (e.OldItems != null)
            {
                foreach (Event content in e.OldItems)
                {
                    UnsubscribeEvents(content);
                }
            }
            // Bindings on Events are refreshed after every change to the collection's membership.
            OnPropertyChanged(this, MembersOf<DayInfo>.GetName(p => p.Events));
        }

        /// <summary>
        /// Zarejestrowanie obsługi zdarzeń dla danego eventu
        /// </summary>
        /// <param name="e"></param>
        void SubscribeEvents(Event e)
        {
            e.PropertyChanged += Events_PropertyChanged;
        }
        /// <summary>
        /// Wyrejestrowanie obsługi zdarzeń dla danego eventu
        /// </summary>
        /// <param name="e"></param>
        void UnsubscribeEvents(Event e)
        {
            e.PropertyChanged -= Events_PropertyChanged;
        }

        /// <summary>
        /// Wywołanie obsługi zdarzenia PropertyChanged dla obserwatorów klasy
        /// </summary>
        /// <param name="e"></param>
        /// <param name="o"></param>
        void Events_PropertyChanged(object e, PropertyChangedEventArgs o)
        {
            // The change is forwarded with the event itself as sender, so listeners can tell which
            // item changed. A second notification then reports Events with this day as sender.
            OnPropertyChanged(e, o.PropertyName);
            //powiadamia że zmienił się event
            OnPropertyChanged(this, MembersOf<DayInfo>.GetName(p => p.Events));
        }
        #endregion
        #region zdarzenia
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Powiadomienie obserwatorów o zmianie właściwości
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="propertyName"></param>
        void OnPropertyChanged(object sender, string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(sender, new PropertyChangedEventArgs(propertyName));
        }
        #endregion

        #region publiczne właściwości dla informacji o dniu
        /// <summary>
        /// Data na początek
        /// </summary>
        public DateTime EventsDateFrom { get { return Date; } }
        /// <summary>
        /// Data na koniec
        /// </summary>
        public DateTime EventsDateTo { get { return Date; } }

        /// <summary>
        /// Oznaczenie wybrania daty w celach zaznaczenia w kalendarzu
        /// </summary>
        public bool Selected
        {
            get { return _select; }
            set
            {
                // The notification is raised only when the value actually changes. Assigning the
                // same value raises nothing.
                if (_select != value)
                {
                    _select = value;
                    //powiadamia że zmieniło się zaznaczenie
                    OnPropertyChanged(this, MembersOf<DayInfo>.GetName(p => p.Selected));
                }
            }
        }
        private bool _select = false;
        /// <summary>
        /// Nazwa dnia słownie
        /// </summary>
        public string DayName
        {
            get
            {
                string value = string.Empty;
                int dayOfWeek;
                DateTime dt = this.Date;
                // DayOfWeek counts from Sunday = 0, while the name tables start at Monday. Sunday
                // maps to 6 and the other days shift down by one. For example, Wednesday (3) reads
                // index 2.
                dayOfWeek = (int)dt.DayOfWeek;

                //przesunięcie dnia tygodnia ponieważ getnames zwraca wartość po niedzieli..
                if (dayOfWeek == 0)
                    //w stałej znajdują się nazwy poprzesuwane więc nadaje się stały dzień
                    dayOfWeek = 6;
                else
                    dayOfWeek--;
                //zwraca nazwę dnia tygodnia
                return Settings.DaysNames[dayOfWeek];
            }
        }

        /// <summary>
        /// Zwraca skrócony zapis nazwy dnia tygodnia ze stałej programu
        /// </summary>
        public string DayNameAbbreviation
        {
            get
            {
                string value = string.Empty;
                int DayOfWeek;
                DateTime dt = this.Date;
                // The same mapping as in DayName applies: Sunday becomes 6 and Monday becomes 0.
                DayOfWeek = (int)dt.DayOfWeek;

                //przesunięcie dnia tygodnia ponieważ getnames zwraca wartość po niedzieli..
                //niedziela..
                if (DayOfWeek == 0)
                    DayOfWeek = 6;
                else
                    DayOfWeek--;
                //zwraca nazwę dnia tygodnia
                return Settings.DaysNamesAbbreviations[DayOfWeek];
            }
        }
        /// <summary>
        /// Informacje o dacie
        /// </summary>
        public DateTime Date
        {
            get
            {
                return _date;
            }
            set
            {
                // Values with identical ticks are treated as no change, so neither the
                // notification nor the reload runs.
                if (DateTime.Compare(_date, value) != 0)
                {
                    this._date = value;
                    // Listeners learn of the new date before the events are reloaded for it.
                    OnPropertyChanged(this, MembersOf<DayInfo>.GetName(p => p.Date));
                    //ponownie wczytaj eventy dla nowej daty
                    if (_eventsSupplier != null)
                        _eventsSupplier.GiveMeEvents(this);
                }
            }
        }

        /// <summary>
        /// Kolekcja z danymi
        /// </summary>
        public ObservableCollection<Event> Events
        {
            get { return _events; }
            set
            {
                // The handler is detached from the old collection so that a replaced collection no
                // longer raises notifications on this day.
                if (_events != null)
                    _events.CollectionChanged -= Events_CollectionChanged;
                this._events = value;
                //powiadamia że zmienił się event
                OnPropertyChanged(this, MembersOf<DayInfo>.GetName(p => p.Events));
                if (_events != null)
                {
                    // Removing before adding keeps a single handler attached, even when the same
                    // instance is assigned again.
                    _events.CollectionChanged -= Events_CollectionChanged;
                    _events.CollectionChanged += Events_CollectionChanged;
                }
            }
        }
        #endregion
        #region zmienne lokalne
        /// <summary>
        /// Zdarzenia zapisane na dany dzień
        /// </summary>
        ObservableCollection<Event> _events;
        /// <summary>
        /// Informacje o dacie
        /// </summary>
        DateTime _date;
        /// <summary>
        /// Zarejestrowany provider danych
        /// </summary>
        IEventsSupplier _eventsSupplier;
        #endregion

    }
}
