namespace AsystentKonfiguracjaProgramu.Entities
{
    /// <summary>
    /// Login and password are kept as byte arrays, not strings; either may be null until set.
    /// </summary>
    public class DaneLogowania
    {
        /// <summary>
        /// Login
        /// </summary>
        public byte[] Login { get; set; }
        /// <summary>
        /// Hasło
        /// </summary>
        public byte[] Haslo { get; set; }
        /// <summary>
        /// Zapamiętaj dane logowania
        /// </summary>
        public bool ZapamietajDaneLogowania { get; set; }
    }
}
