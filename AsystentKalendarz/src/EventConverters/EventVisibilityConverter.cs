/*
 * Picks the style for one calendar day cell from multi-binding values: the default, event, today,
 * today-with-event or other-month style. Other-month cells are settled first. Days with no events
 * come next. Otherwise events of three kinds are counted, each kind only when both of its paired
 * visibility flags are Visible, and any nonzero count selects an event style.
 */
using AsystentBazaDanych.Entities.Terminarz;
using AsystentBazaDanych.Enums;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Data;

namespace EventConverters
{
    /// <summary>
    /// Binding indexes: 0–4 are the styles, 5 the event collection, 6 the cell date, 7 the
    /// displayed month, and 8–13 visibility flags paired per kind as (8,11), (9,12) and (10,13).
    /// </summary>
    internal class EventVisibilityConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            Style style = values[0] as Style;
            Style WydarzenieStyle = values[1] as Style;
            Style DzisiajStyle = values[2] as Style;
            Style DzisiajWydarzenieStyle = values[3] as Style;
            Style InnyMiesiacStyle = values[4] as Style;
            ObservableCollection<Event> Wydarzenia = values[5] as ObservableCollection<Event>;
            // If the date or month binding is unset, the default style is used.
            if (!(values[6] is DateTime) || !(values[7] is int))
            {
                return style;
            }
            DateTime DataTemp = (DateTime)values[6];
            // Only the date parts are compared, so the time of day does not matter.
            bool dzisiaj = DateTime.Compare(DataTemp.Date, DateTime.Now.Date) == 0;

            // This check runs before the today check, so a date of 31 March shown with month 4
            // gets the other-month style even if it is today.
            if ((int)values[7] != DataTemp.Month)
            {
                return InnyMiesiacStyle;
            }

            if (Wydarzenia == null || !Wydarzenia.Any())
            {
                return dzisiaj ? DzisiajStyle : style;
            }

            // Null or unset flags become Visible, so an unbound flag does not hide events.
            Visibility visibility8 = PobierzVisibility(values[8]);
            Visibility visibility9 = PobierzVisibility(values[9]);
            Visibility visibility10 = PobierzVisibility(values[10]);
            Visibility visibility11 = PobierzVisibility(values[11]);
            Visibility visibility12 = PobierzVisibility(values[12]);
            Visibility visibility13 = PobierzVisibility(values[13]);

            int ilosc = 0;

            // Once a kind adds a nonzero count, the later blocks are skipped because only zero
            // versus nonzero is used.
            if (ilosc == 0 && visibility8 == Visibility.Visible && visibility11 == Visibility.Visible)
            {
                ilosc += Wydarzenia.Where(x => x.EventKind == EventKind.EXTERNAL_BUDGET).Count();
            }

            if (ilosc == 0 && visibility9 == Visibility.Visible && visibility12 == Visibility.Visible)
            {
                ilosc += Wydarzenia.Where(x => x.EventKind == EventKind.USER).Count();
            }

            if (ilosc == 0 && visibility10 == Visibility.Visible && visibility13 == Visibility.Visible)
            {
                ilosc += Wydarzenia.Where(x => x.EventKind == EventKind.EXTERNAL_GENERAL).Count();
            }

            if (ilosc == 0)
            {
                return dzisiaj ? DzisiajStyle : style;
            }

            return dzisiaj ? DzisiajWydarzenieStyle : WydarzenieStyle;
        }

        private static Visibility PobierzVisibility(object value)
        {
            if (value == null || value == DependencyProperty.UnsetValue)
            {
                return Visibility.Visible;
            }

            // Any other value is cast directly, so a non-Visibility value throws
            // InvalidCastException.
            return (Visibility)value;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
