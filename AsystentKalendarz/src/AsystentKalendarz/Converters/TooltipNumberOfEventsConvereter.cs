/*
 * Builds tooltip text for a day: it starts from a fixed text and appends the localized postfix
 * from Language when the bound value is a DateTime on the current local date; any other input
 * returns the fixed text alone.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace AsystentKalendarz.Converters
{
    public class TooltipNumberOfEventsConvereter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string opis = "X";

            if (value is DateTime)
            {
                DateTime date = (DateTime)value;

                // Only the date parts are compared, so any time of day today matches.
                if (DateTime.Compare(date.Date, DateTime.Now.Date) == 0)
                    opis += AsystentKalendarz.Language.UITodayNumberOfEventsPostfix;
            }

            return opis;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
