namespace AsystentKalendarz.Enums
{
    /// <summary>
    /// Kierunek przewijania kalendarza (miesiąca lub tygodnia).
    /// </summary>
    public enum MonthShift
    {
        Previous,
        Next
    }
}
