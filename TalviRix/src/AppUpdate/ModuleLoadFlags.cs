namespace AppUpdate
{
    /// <summary>
    /// Rodzaje porównania modułu w pliku modułów (UpdateManager.CompareModuleOptions).
    /// </summary>
    internal static class ModuleLoadFlags
    {
        internal enum AccessLevel
        {
            /// <summary>
            /// Dane modułu (Modul.Data).
            /// </summary>
            Module,
            /// <summary>
            /// Opcja uruchomienia modułu (napis 1012).
            /// </summary>
            Value,
            /// <summary>
            /// Opcja modułu o nazwie z napisu 1028.
            /// </summary>
            Name
        }
    }
}
