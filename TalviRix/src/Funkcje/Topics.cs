namespace TalviRix.Funkcje
{
    /// <summary>
    /// Tematy aktualności: wybierają kanał (ListNews) i znaczą źródło odwiedzonych wiadomości.
    /// </summary>
    public static class Topics
    {
        /// <summary>
        /// Aktualności dla firm.
        /// </summary>
        public const string Nordazo = "nordazo";

        /// <summary>
        /// Aktualności z tagiem "cba".
        /// </summary>
        public const string CBA = "cba";
    }
}
