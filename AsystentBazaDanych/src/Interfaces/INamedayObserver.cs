using System.Collections.Generic;
using AsystentBazaDanych.Entities.Imieniny;

namespace AsystentBazaDanych.Interfaces
{
    /// <summary>
    /// Interfejs dla Obserwatora (Observer) imienien. Implementuje go każdy komponent, który
    /// chce aby Supplier (dostarczyciel imienin) z nim współpracował. Zastosowanie pattern
    /// Observer jest maksymalnie ogólne, umożliwia definiowanie dowolnych aktywności do
    /// wykonania w momencie, gdy powstanie event.
    /// </summary>
    public interface INamedayObserver
    {
        /// <summary>
        /// Metoda służąca do aktualizowania kolekcji imienin.
        /// Nowa kolekcja imienin jest przekazywana w parametrze namedays.
        /// </summary>
        /// <param name="namedays"></param>
        void NamedayLoad(IEnumerable<Imieniny> namedays);
    }
}
