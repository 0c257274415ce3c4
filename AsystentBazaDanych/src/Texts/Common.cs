/*
 * Provides the Polish user-facing validation messages as static text. FieldRequired and
 * FieldInvalid quote a field name into a fixed sentence, and the per-field properties below reuse
 * them so messages stay worded alike. The loquacious rule classes pass FieldRequired results to
 * WithMessage.
 */
namespace AsystentBazaDanych.Texts
{
    public abstract class Common
    {
        public static string FixGivenErrors { get { return "Popraw wskazane błędy"; } }

        /// <summary>
        /// Example: FieldRequired("Opis") gives Pole "Opis" jest wymagane; the name is quoted as
        /// given.
        /// </summary>
        internal static string FieldRequired(string fieldName)
        {
            return string.Format("Pole \"{0}\" jest wymagane", fieldName);
        }

        internal static string ErrorTitle { get { return "Błąd"; } }

        internal static string FieldInvalid(string fieldName)
        {
            // Example: FieldInvalid("Dzień") gives Pole "Dzień" ma niepoprawną wartość.
            return string.Format("Pole \"{0}\" ma niepoprawną wartość", fieldName);
        }

        internal static string NieMoznaWykonacWalidacjiObiektu { get { return "Nie można wykonać walidacji obiektu"; } }

        /// <summary>
        /// These properties rebuild their string on every read by calling the helpers above.
        /// </summary>
        internal static string ImieninyDzienValidateError { get { return FieldInvalid("Dzień"); } }

        internal static string ImieninyMiesiacValidateError { get { return FieldInvalid("Miesiąc"); } }

        internal static string SentencjeAutorNotNullOrEmptyValidateError { get { return FieldRequired("Autor"); } }

        internal static string SentencjeTresNotNullOrEmptyValidateError { get { return FieldRequired("Treść"); } }
    }
}
