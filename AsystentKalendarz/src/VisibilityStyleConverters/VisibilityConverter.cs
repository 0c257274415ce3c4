using AsystentBazaDanych.Entities.Terminarz;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Enums = AsystentBazaDanych.Enums;

namespace VisibilityStyleConverters
{
    /// <summary>
    /// MultiConverter do ustawiania stylu dnia w zależności od tego,
    /// czy w danym dniu występuje dowolne widoczne wydarzenie
    /// </summary>
    class VisibilityConverter : IMultiValueConverter
    {
        /// <summary>
        /// Metoda która zwraca styl dnia
        /// </summary>
        /// <param name="values">Tablica obiektów przekazywana do konvertera</param>
        /// <param name="targetType">Typ elementu docelowego</param>
        /// <param name="parameter">Drugi parametr, jeżeli występuje</param>
        /// <param name="culture">Ustawienia kultowe aplikacji</param>
        /// <returns>Zwraca styl dnia bieżącego, styl dnia z wydarzeniami lub styl domyślny</returns>
        public object Convert(object[] values, Type targetType, object parameter,
                       System.Globalization.CultureInfo culture)
        {
            Style defaultStyle = values[0] as Style;
            Style eventStyle = values[1] as Style;
            Style todayStyle = values[2] as Style;
            // Ustawiam wartości kolekcji przekazanej w converterze jako zmienna
            ObservableCollection<Event> events = values[3] as ObservableCollection<Event>;
            // If the date binding is unset or not a DateTime, the default style is used.
            if (!(values[4] is DateTime))
            {
                return defaultStyle;
            }
            DateTime date = (DateTime)values[4];

            // Dzień bieżący ma własny styl
            if (date.Date == DateTime.Now.Date)
            {
                return todayStyle;
            }

            // Only events for the style checks below; no visibility values are read when the
            // collection is empty.
            if (events == null || !events.Any())
            {
                return defaultStyle;
            }

            // Each kind has two visibility sources (A and B); a kind counts only when both are
            // Visible.
            Visibility polandVisibilityA = GetVisibility(values[5]);
            Visibility worldVisibilityA = GetVisibility(values[6]);
            Visibility userVisibilityA = GetVisibility(values[7]);
            Visibility polandVisibilityB = GetVisibility(values[8]);
            Visibility worldVisibilityB = GetVisibility(values[9]);
            Visibility userVisibilityB = GetVisibility(values[10]);

            int sum = 0;
            // Zliczam liczbę wydarzeń widocznych typów
            if (polandVisibilityA == Visibility.Visible && polandVisibilityB == Visibility.Visible)
            {
                sum = sum + events.Where(x => x.EventKind == Enums.EventKind.EXTERNAL_BUDGET).Count();
            }
            // Once one kind has events, later kinds are skipped, since any non-zero sum already
            // picks eventStyle.
            if (sum == 0 && worldVisibilityA == Visibility.Visible && worldVisibilityB == Visibility.Visible)
            {
                sum = sum + events.Where(x => x.EventKind == Enums.EventKind.EXTERNAL_GENERAL).Count();
            }
            if (sum == 0 && userVisibilityA == Visibility.Visible && userVisibilityB == Visibility.Visible)
            {
                sum = sum + events.Where(x => x.EventKind == Enums.EventKind.USER).Count();
            }
            // For example, two hidden Poland events and one visible World event give sum 1 and the
            // event style.
            return sum == 0 ? defaultStyle : eventStyle;
        }

        /// <summary>
        /// Metoda pomocnicza odczytująca wartość Visibility. Brak wartości oznacza Visible
        /// </summary>
        /// <param name="value">Wartość przekazana do konvertera</param>
        /// <returns>Wartość Visibility</returns>
        private static Visibility GetVisibility(object value)
        {
            // An unresolved binding arrives as UnsetValue; treating it and null as Visible keeps
            // the kind counted rather than hiding it.
            if (value == null || value == DependencyProperty.UnsetValue)
            {
                return Visibility.Visible;
            }

            // Any other non-Visibility value throws here.
            return (Visibility)value;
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
