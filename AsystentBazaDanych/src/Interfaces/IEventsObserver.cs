using System;
using System.Collections.Generic;
using AsystentBazaDanych.Entities.Terminarz;

namespace AsystentBazaDanych.Interfaces
{
    /// <summary>
    /// Interfejs dla Obserwatora (Observer) wydarzeń. Implementuje go każdy komponent, który
    /// chce aby Supplier (dostarczyciel zdarzeń) z nim współpracował. Zastosowanie pattern
    /// Observer jest maksymalnie ogólne, umożliwia definiowanie dowolnych aktywności do
    /// wykonania w momencie, gdy powstanie event.
    /// </summary>
    public interface IEventsObserver
    {
        /// <summary>
        /// Zwraca daty określające od kiedy mają być ładowane eventy.
        /// </summary>
        DateTime EventsDateFrom {
            // Start of the date range this observer wants; a supplier reads it when choosing which
            // events to pass to EventsLoad.
            get;
        }

        /// <summary>
        /// Zwraca daty określające do kiedy mają być ładowane eventy.
        /// </summary>
        DateTime EventsDateTo {
            // End of that same range, read together with EventsDateFrom; each observer can ask for
            // its own window.
            get;
        }

        /// <summary>
        /// Metoda służąca do aktualizowania kolekcji eventami.
        /// Nowa kolekcja eventów jest przekazywana w parametrze events.
        /// </summary>
        /// <param name="events"></param>
        void EventsLoad(IEnumerable<Event> events);

        /// <summary>
        /// Metoda służąca do rejestracji dostawcy wydarzeń.
        /// </summary>
        /// <param name="eventsSupplier"></param>
        void RegisterSupplier(IEventsSupplier eventsSupplier);

    }
}
