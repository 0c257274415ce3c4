/*
 * Returns one of four Style objects for a multi-binding, chosen by the string form of the first
 * bound value, with values[4] as the fallback.
 */
using System;
using System.Windows.Data;


namespace StyleSelection
{
    class StyleSelectConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Calling ToString on a null first value throws, so the key binding must always supply
            // a value.
            string y = values[0].ToString();
            // Cases compare exact text: "1" and "2" pick values[1] and values[2], "nie" picks
            // values[3] and "tak" picks values[4].
            switch(y)
            {
                case "1":
                    return values[1] as System.Windows.Style;
                case "2":
                    return values[2] as System.Windows.Style;
                case "nie":
                    return values[3] as System.Windows.Style;
                case "tak":
                    return values[4] as System.Windows.Style;
            }
            // Any other key, such as "0", also gets values[4], so fewer than five values throws.
            return values[4] as System.Windows.Style;
        }
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
