/*
 * Fixed Polish messages for failures to save, clear or read remembered login data; each static
 * property returns its own string literal, with no lookup by culture.
 */
using System;

namespace Localization
{
    /// <summary>
    /// Komunikaty zapisu, odczytu i czyszczenia zapamiętanych danych logowania.
    /// </summary>
    public static class Lang
    {
        public static String SaveLoginDataError { get { return "Nie udało się zapamiętać danych logowania."; } }
        public static String LoginDataSessionResetError { get { return "Nie udało się usunąć zapamiętanych danych logowania."; } }
        public static String LoginDataTakeError { get { return "Nie udało się odczytać zapamiętanych danych logowania."; } }
    }
}
