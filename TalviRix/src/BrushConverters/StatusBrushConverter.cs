/*
 * Converts a boolean binding value into a text brush: grey when true, otherwise red if a converter
 * parameter is given and black if not; conversion runs one way only.
 */
using System;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows;

namespace BrushConverters
{
    class StatusBrushConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The unboxing cast needs a boxed bool, so null or another type throws; any non-null
            // parameter selects red, whatever its value.
            if ((bool)value) return new SolidColorBrush(Color.FromRgb(133, 133, 133));
            else
                if (parameter != null) return new SolidColorBrush(Color.FromRgb(204, 0, 0));
                else return new SolidColorBrush(Colors.Black);
        }
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
