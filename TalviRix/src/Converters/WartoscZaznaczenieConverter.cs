using System;
using System.Windows.Data;

namespace TalviRix.Converters
{
    /// <summary>
    /// Zaznaczenie przycisku opcji, gdy ustawienie ma wartość podaną w ConverterParameter (nazwę
    /// wartości wyliczenia albo "True"/"False"); zaznaczony przycisk zapisuje tę wartość, odznaczony
    /// nie zmienia niczego (wartość zapisuje przycisk zaznaczony w tej samej grupie).
    /// </summary>
    public class WartoscZaznaczenieConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return value != null && value.ToString() == (string)parameter;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (!(value is bool zaznaczony) || !zaznaczony)
                return Binding.DoNothing;
            return targetType.IsEnum ? Enum.Parse(targetType, (string)parameter) : System.Convert.ChangeType(parameter, targetType);
        }
    }
}
