using AsystentBazaDanych.Entities.Terminarz;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using Enums = AsystentBazaDanych.Enums;

namespace EventCountConverters
{
    /// <summary>
    /// MultiConverter do wyświetlania całkowitej liczby wydarzeń dla danego typu, w kontekście liczby wydarzeń tego typu w ciągu dnia
    /// </summary>
    class EventCountConverter : IMultiValueConverter
    {
        /// <summary>
        /// Metoda która zwraca liczbę wydarzeń tego typu w ciągu dnia
        /// </summary>
        /// <param name="values">Tablica obiektów przekazywana do konvertera</param>
        /// <param name="targetType">Typ elementu docelowego</param>
        /// <param name="parameter">Typ wydarzenia, którego wydarzenia są zliczane</param>
        /// <param name="culture">Ustawienia kultowe aplikacji</param>
        /// <returns>Zwraca tekst zawierający liczbę wydarzeń konkretnego typu w danym dniu</returns>
        public object Convert(object[] values, Type targetType, object parameter,
                              System.Globalization.CultureInfo culture)
        {
            // The result is always text, so every early exit returns "0" rather than null or an
            // empty string.
            int sum = 0;
            ObservableCollection<Event> allEvents = values[0] as ObservableCollection<Event>;
            object eventKind = parameter;
            // No parameter means no kind to count; values[0] is read before this check, so an
            // empty values array still throws.
            if (eventKind == null)
            {
                return sum.ToString();
            }
            if (allEvents == null)
            {
                return sum.ToString();
            }
            if (allEvents.Any())
            {
                // A non-null parameter must be a boxed EventKind; a string from markup fails this
                // cast.
                Enums.EventKind kind = (Enums.EventKind)eventKind;
                // The default enum value is treated as "no kind" and yields "0" even if events of
                // that kind exist.
                if (kind != default(Enums.EventKind))
                {
                    sum = allEvents.Where(x => x.EventKind == kind).Count();
                }
            }
            return sum.ToString();
        }

        /// <summary>
        /// Metoda "cofania" konvertera. Nie jest wykorzystywana w tej klasie
        /// </summary>
        /// <param name="value">Wartość zwracana</param>
        /// <param name="targetTypes">Typ elementu docelowego</param>
        /// <param name="parameter">Parametr</param>
        /// <param name="culture">Ustawienia kulturowe aplikacji</param>
        /// <returns>Zwraca tablicę obiektów</returns>
        public object[] ConvertBack(object value, Type[] targetTypes, 
                                    object parameter, System.Globalization.CultureInfo culture)
        {
            // Nie metoda nie jest wykorzystywana w tej klasie
            throw new NotSupportedException();
        }
    }
}
