namespace StatusOperacji
{
    /// <summary>
    /// Wynik operacji: powodzenie, komunikat dla użytkownika i szczegóły błędu.
    /// </summary>
    public struct Status
    {
        public Status(bool success) : this(success, null, null)
        {
        }

        public Status(bool success, string message, string details)
        {
            Success = success;
            Message = message;
            Details = details;
        }

        /// <summary>
        /// Czy operacja się powiodła.
        /// </summary>
        public bool Success { get; set; }

        /// <summary>
        /// Komunikat dla użytkownika.
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// Szczegóły, np. pełny opis wyjątku.
        /// </summary>
        public string Details { get; set; }
    }
}
