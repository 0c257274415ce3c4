namespace TalreTra.Enums
{
    /// <summary>
    /// Enum określający, które okno ma być wyświetlone w trybie wyboru konta.
    /// </summary>
    public enum WindowType
    {
        /// <summary>
        /// ONE_ACCOUNT is zero, so it is the default value.
        /// </summary>
        ONE_ACCOUNT = 0,
        MULTIPLE_ACCOUNTS = 1
    }
}
