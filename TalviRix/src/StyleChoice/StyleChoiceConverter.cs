/*
 * Selects one of four Style bindings in a multi-binding, keyed by the text form of the first bound
 * value; conversion runs one way only.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace StyleChoice
{
    class StyleChoiceConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A null first value throws here, and at least five values are needed for the fallback
            // to work.
            string y = values[0].ToString();
            // The string comparison is exact and case-sensitive, so "Tak" or " 1" does not match a
            // case.
            switch (y)
            {
                case "1":
                    return values[1] as Style;
                case "2":
                    return values[2] as Style;
                case "nie":
                    return values[3] as Style;
                case "tak":
                    return values[4] as Style;
            }
            // Unmatched keys fall back to the same style as "tak"; for example "3" returns
            // values[4].
            return values[4] as Style;
        }
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
