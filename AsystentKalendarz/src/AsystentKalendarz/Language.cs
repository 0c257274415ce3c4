namespace AsystentKalendarz
{
    /// <summary>
    /// Teksty interfejsu terminarza.
    /// </summary>
    public abstract class Language
    {
        /// <summary>
        /// Dopisek do podpowiedzi dnia dzisiejszego.
        /// </summary>
        public static string UITodayNumberOfEventsPostfix { get { return " (dziś)"; } }

        /// <summary>
        /// Nagłówek jednego miesiąca: {0} miesiąc, {1} rok, np. "marzec 2024".
        /// </summary>
        public static string UIDateFinderMonthYearFormat { get { return "{0} {1}"; } }

        /// <summary>
        /// Nagłówek dwóch miesięcy jednego roku: {0} i {1} miesiące, {2} rok, np. "marzec - kwiecień 2024".
        /// </summary>
        public static string UIDateFinderMonthMonthYearFormat { get { return "{0} - {1} {2}"; } }

        /// <summary>
        /// Nagłówek na przełomie lat: {0} miesiąc, {1} rok, {2} miesiąc, {3} rok, np. "grudzień 2024 - styczeń 2025".
        /// </summary>
        public static string UIDateFinderMonthYearToMonthYearFormat { get { return "{0} {1} - {2} {3}"; } }
    }
}
