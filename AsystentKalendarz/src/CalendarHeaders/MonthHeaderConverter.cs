/*
 * Formats a header title for a span of calendar days in a WPF MultiBinding. The first value is
 * read as a collection of DayInfo, and its first and last dates choose one of three Language
 * format strings, which are filled with month names from Settings. A span within one month shows
 * that month and year. A span across months of one year shows two months and the year, and a span
 * across years shows both month-year pairs. A null or empty collection gives an empty string.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Globalization;
using System.Collections.ObjectModel;
using AsystentKalendarz;


namespace CalendarHeaders
{
    class MonthHeaderConverter : IMultiValueConverter
    {

        #region Instance

        public object Convert(object[] value, Type targetType, object parameter, CultureInfo culture)
        {

            string miesiac = "";
            DateTime dataKalendarza, dataDni;
            ObservableCollection<AsystentKalendarz.Entities.DayInfo> DniMiesiaca;


            // Only the first and last items are read, so the title follows their order in the
            // collection, not the smallest and largest dates.
            DniMiesiaca = value[0] as ObservableCollection<AsystentKalendarz.Entities.DayInfo>;

            if (DniMiesiaca != null)
            {
                if (DniMiesiaca.Any())
                {
                    dataDni = DniMiesiaca.First().Date;
                    dataKalendarza = DniMiesiaca.Last().Date;
                }
                else
                {
                    return miesiac;
                }

                if (dataDni.Year == dataKalendarza.Year)
                {
                    if (dataDni.Month == dataKalendarza.Month)
                    {
                        // Month numbers 1 to 12 map to indexes 0 to 11 of Settings.MonthNames. For
                        // example, a span inside March fills the format with MonthNames[2] and the
                        // year.
                        miesiac = string.Format(Language.UIDateFinderMonthYearFormat,
                            Settings.MonthNames[dataDni.Month - 1],
                            dataDni.Year);
                    }
                    else
                    {
                        // The year is taken once from the first date, because both ends share it.
                        miesiac = string.Format(Language.UIDateFinderMonthMonthYearFormat,
                            Settings.MonthNames[dataDni.Month - 1],
                            Settings.MonthNames[dataKalendarza.Month - 1],
                            dataDni.Year);
                    }

                }
                else
                {
                    // For example, a span from December into January of the next year passes
                    // MonthNames[11], the first year, MonthNames[0] and the second year.
                    miesiac = string.Format(Language.UIDateFinderMonthYearToMonthYearFormat,
                        Settings.MonthNames[dataDni.Month - 1],
                        dataDni.Year,
                        Settings.MonthNames[dataKalendarza.Month - 1],
                        dataKalendarza.Year);
                }

            }

            return miesiac;
        }

        #endregion


        public object[] ConvertBack(object value, Type[] targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
