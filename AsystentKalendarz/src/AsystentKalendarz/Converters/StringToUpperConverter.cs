using System;
using System.Windows.Data;

namespace AsystentKalendarz.Converters
{
    /// <summary>
    /// Konwerter zmieniający wszystkie litery na duże
    /// </summary>
    public class StringToUpperConverter : IValueConverter
    {
        /// <summary>
        /// Metoda zmieniająca wszystkie litery na duże, a przy parametrze 1 tylko pierwszą literę
        /// </summary>
        /// <param name="value">Wartość wejściowa</param>
        /// <param name="targetType">Docelowa wartość</param>
        /// <param name="parameter">Dodatkowy parametr</param>
        /// <param name="culture">Ustawienia kultowe aplikacji</param>
        /// <returns>Tekst z dużymi literami</returns>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            int fontSize;
            // Any parameter is read through its text, so both the string "1" and the integer 1
            // select first-letter mode.
            string theParameter = parameter == null ? string.Empty : parameter.ToString();

            // A missing or non-numeric parameter falls back to 0, which means full upper-casing.
            if (!int.TryParse(theParameter, out fontSize))
            {
                fontSize = 0;
            }

            string newValue = string.Empty;
            if (value != null)
            {
                // The cast throws for non-string input, for example a number bound directly.
                newValue = (string)value;
            }

            if (fontSize == 1)
            {
                return GetNewValue(newValue);
            }

            // ToUpper uses the current thread culture, not the culture argument.
            return newValue.ToUpper();
        }

        /// <summary>
        /// Metoda pomocnicza zmieniająca pierwszą literę na dużą
        /// </summary>
        /// <param name="value">Tekst wejściowy</param>
        /// <returns>Tekst z pierwszą literą dużą</returns>
        private static string GetNewValue(string value)
        {
            // Guards the sentence[0] access below, which would throw on an empty string.
            if (string.IsNullOrEmpty(value))
            {
                return string.Empty;
            }

            char[] sentence = value.ToCharArray();

            // Only the first character changes; "wtorek" becomes "Wtorek" and the rest keeps its
            // case.
            sentence[0] = char.ToUpper(sentence[0]);

            return new string(sentence);
        }

        /// <summary>
        /// Metoda "cofania" konvertera. Nie jest wykorzystywana w tej klasie
        /// </summary>
        /// <param name="value">Wartość zwracana</param>
        /// <param name="targetType">Typ elementu docelowego</param>
        /// <param name="parameter">Parametr</param>
        /// <param name="culture">Ustawienia kulturowe aplikacji</param>
        /// <returns>Zwraca wynik metody ToLower (wszystkie litery małe)</returns>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            string newValue = string.Empty;

            if (value != null)
            {
                newValue = (string)value;
            }

            // This does not undo first-letter mode: "Wtorek" comes back as "wtorek", but
            // mixed-case originals are lost.
            return newValue.ToLower();
        }
    }
}
