/*
 * Holds the calendar's static helpers: Polish weekday names and abbreviations, lowercased month
 * names from the current UI culture, and ISO 8601 style week arithmetic built on the invariant
 * Gregorian calendar. WeekNumberAndYear relies on WeekNumber to decide which year a week that
 * spans New Year belongs to, and FirstDateOfWeek turns a year and week back into that week's
 * Monday. The Properties namespace adds the resource manager and settings singleton.
 */
namespace AsystentKalendarz {
    public abstract class Settings {
        /// <summary>
        /// Builds a new list on every call, so callers may change it freely; index 0 is Monday and
        /// index 6 is Sunday.
        /// </summary>
        public static System.Collections.Generic.List<string> DaysNames {
            get {
                return new System.Collections.Generic.List<string>(){
                    "Poniedziałek",
                    "Wtorek",
                    "Środa",
                    "Czwartek",
                    "Piątek",
                    "Sobota",
                    "Niedziela"
                };
            }
        }

        /// <summary>
        /// Same Monday-first order as DaysNames, so one index serves both lists.
        /// </summary>
        public static System.Collections.Generic.List<string> DaysNamesAbbreviations {
            get {
                return new System.Collections.Generic.List<string>(){
                    "Pon",
                    "Wt",
                    "Śr",
                    "Czw",
                    "Pt",
                    "Sob",
                    "Nied"
                };
            }
        }

        public static string[] MonthNames {
            get {
                // The culture's MonthNames array has 13 entries, and all of them are kept.
                var names = global::System.Globalization.CultureInfo.CurrentUICulture.DateTimeFormat.MonthNames;
                // ToLower uses the current culture's casing rules.
                names = System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(names, x => x.ToLower()));
                return names;
            }
        }
    }

    public abstract class Tools {
        public static int WeekNumber(System.DateTime date)
        {
            System.Globalization.Calendar calendar = System.Globalization.CultureInfo.InvariantCulture.Calendar;
            System.DayOfWeek day = calendar.GetDayOfWeek(date);
            // GetWeekOfYear with FirstFourDayWeek can give 53 for a Monday to Wednesday late in
            // December that ISO counts as week 1. Moving to the Thursday of the same week fixes
            // this: Monday 2007-12-31 becomes 2008-01-03, which gives week 1.
            if (day >= System.DayOfWeek.Monday && day <= System.DayOfWeek.Wednesday)
                date = date.AddDays(3);
            return calendar.GetWeekOfYear(date, System.Globalization.CalendarWeekRule.FirstFourDayWeek, System.DayOfWeek.Monday);
        }

        public static void WeekNumberAndYear(System.DateTime date, out int weekNumber, out int year)
        {
            System.Globalization.Calendar calendar = System.Globalization.CultureInfo.InvariantCulture.Calendar;
            System.DateTime monday = date;
            while (monday.DayOfWeek != System.DayOfWeek.Monday)
                monday = monday.AddDays(-1.0);
            System.DateTime sunday = monday.AddDays(6.0);
            // The week spans New Year. If it is week 1, Sunday's year is used; otherwise Monday's.
            // For example, 2007-12-31 is in week 1, so Sunday 2008-01-06 yields week 1, year 2008.
            if (monday.Year != sunday.Year)
                date = (WeekNumber(date) == 1) ? sunday : monday;
            weekNumber = calendar.GetWeekOfYear(date, System.Globalization.CalendarWeekRule.FirstFourDayWeek, System.DayOfWeek.Monday);
            year = date.Year;
        }

        public static System.DateTime FirstDateOfWeek(int year, int weekOfYear)
        {
            System.DateTime day = new System.DateTime(year, 1, 1);
            // Sunday is 0, so this lands on a Thursday between Dec 29 and Jan 7. For 2011 (Jan 1
            // is a Saturday), the offset is -2, giving Thursday 2010-12-30.
            int daysOffset = 4 - (int)day.DayOfWeek;
            System.DateTime firstWeekDay;
            int firstWeek = System.Globalization.CultureInfo.InvariantCulture.Calendar.GetWeekOfYear(firstWeekDay = day.AddDays(daysOffset), System.Globalization.CalendarWeekRule.FirstFourDayWeek, System.DayOfWeek.Monday);
            // If that Thursday is already in week 1, one week is dropped so that adding
            // weekOfYear*7 lands on the requested week. In 2011 it is week 52 of 2010, so week 1
            // gives 2011-01-06, and minus 3 days gives Monday 2011-01-03.
            if (firstWeek <= 1)
            {
                weekOfYear -= 1;
            }
            System.DateTime firstDateOfYear;
            return (firstDateOfYear = firstWeekDay.AddDays(weekOfYear * 7)).AddDays(-3);
        }
    }
}

namespace AsystentKalendarz.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    internal class Resources {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // The manager is created on first access and then reused.
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("AsystentKalendarz.Properties.Resources", typeof(global::AsystentKalendarz.Properties.Resources).Assembly);
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed class Settings: global::System.Configuration.ApplicationSettingsBase {
        /// <summary>
        /// One shared instance, wrapped by Synchronized so that access goes through a synchronized
        /// settings object.
        /// </summary>
        private static global::AsystentKalendarz.Properties.Settings defaultInstance = (global::AsystentKalendarz.Properties.Settings)global::System.Configuration.SettingsBase.Synchronized(new global::AsystentKalendarz.Properties.Settings());

        public static global::AsystentKalendarz.Properties.Settings Default {
            get {
                return defaultInstance;
            }
        }
    }
}
