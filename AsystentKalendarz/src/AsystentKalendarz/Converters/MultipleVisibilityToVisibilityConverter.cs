/*
 * Merges two Visibility bindings for a WPF MultiBinding: the result is Visible only when both
 * inputs are Visible, otherwise Collapsed, so Hidden in either input also collapses the target.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace AsystentKalendarz.Converters
{
    public class MultipleVisibilityToVisibilityConverter : System.Windows.Data.IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // A null or unset input counts as Visible, so only an input that is actually not
            // Visible hides the target; values must hold at least two entries.
            Visibility widoczność = values[0] == null || values[0] == DependencyProperty.UnsetValue ?
                Visibility.Visible : (Visibility)values[0];
            Visibility grupaWidoczność = values[1] == null || values[1] == DependencyProperty.UnsetValue ? Visibility.Visible : (Visibility)values[1];

            if (widoczność == grupaWidoczność && widoczność == Visibility.Visible)
                return Visibility.Visible;
            else return Visibility.Collapsed;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
