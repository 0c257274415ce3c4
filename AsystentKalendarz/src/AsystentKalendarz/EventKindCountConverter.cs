/*
 * Counts the events in the first bound value that have the event kind given as the converter
 * parameter, and returns that count as text for a WPF multi-binding; any other bound values are
 * ignored.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using AsystentBazaDanych.Entities.Terminarz;
using AsystentBazaDanych.Enums;

namespace AsystentKalendarz
{
    class EventKindCountConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            int counter = 0;
            ObservableCollection<Event> events = values[0] as ObservableCollection<Event>;
            object eventKind = parameter;

            // A missing or empty collection, or no parameter, gives "0" without reading any event.
            if (events is null) return counter.ToString();
            if (!events.Any()) return counter.ToString();
            if (eventKind is null) return counter.ToString();

            // The parameter must be a boxed EventKind, and its default value also counts as "no
            // kind", giving "0".
            var ek = (EventKind)eventKind;
            if (ek == default(EventKind)) return counter.ToString();

            counter = events.Count(x => x.EventKind == ek);
            return counter.ToString();
        }

        public object[] ConvertBack(object value, Type[] targetType, object parameter, CultureInfo culture)
        {
            // Only one-way bindings are supported.
            throw new NotSupportedException();
        }
    }
}
