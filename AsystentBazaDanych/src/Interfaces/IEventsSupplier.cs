namespace AsystentBazaDanych.Interfaces
{
    /// <summary>
    /// <para>Interfejs dla Dostarczyciela (Supplier) wydarzeń. Implementuje go klasa
    /// listy zdarzeń. To za jego pomocą można "sterować" knotekstem Evenets w programie -
    /// albo wszystkie elementy programu będą miały te same zdarzenia i będzie można łatwo
    /// zimportować jakiś szablon, albo będą się różniły, czyli z wykorzytaniem tego mechanizmu
    /// będzie istniał sen możliwośc generacji maksymalnie ogólnych ekranów.</para>
    /// 
    /// Zastosowanie pattern Observer jest maksymalnie ogólne, umożliwia definiowanie 
    /// dowolnych aktywności do wykonania w momencie, gdy powstanie eventy.
    /// </summary>
    public interface IEventsSupplier
    {
        /// <summary>
        /// Metoda umożliwiająca rejestrację obserwatora.
        /// </summary>
        /// <param name="observer"></param>
        void Subscribe(IEventsObserver observer);
        
        /// <summary>
        /// Metoda umożliwiająca wykreślenie obserwatora.
        /// </summary>
        /// <param name="observer"></param>
        void Unsubscribe(IEventsObserver observer);

         
        /// <summary>
        /// Metoda wywoływane rejestrowanym obsererwatorom.
        /// </summary>
        void EventsHasChanged();

        /// <summary>
        /// Metoda umożliwiająca obserwatorowi dostęp do eventów.
        /// </summary>
        /// <param name="observer"></param>
        void GiveMeEvents(IEventsObserver observer);

    }
}
