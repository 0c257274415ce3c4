namespace AsystentBazaDanych.Interfaces
{
    /// <summary>
    /// Interfejs dla Dostarczyciela (Supplier) imienin. Implementuje go klasa
    /// listy imienin.
    /// </summary>
    public interface INamedaySupplier
    {
        /// <summary>
        /// Metoda umożliwiająca rejestrację obserwatora.
        /// </summary>
        /// <param name="observer"></param>
        void Subscribe(INamedayObserver observer);

        /// <summary>
        /// Metoda umożliwiająca wykreślenie obserwatora.
        /// </summary>
        /// <param name="observer"></param>
        void Unsubscribe(INamedayObserver observer);

        /// <summary>
        /// Metoda wywoływane rejestrowanym obserwatorom.
        /// </summary>
        void NamedaysHasChanged();
    }
}
