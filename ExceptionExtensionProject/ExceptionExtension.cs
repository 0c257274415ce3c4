using System;
using System.Text;

namespace ExceptionExtensionProject
{
    /// <summary>
    /// Rozszerzenia wyjątków.
    /// </summary>
    public static class ExceptionExtension
    {
        /// <summary>
        /// Pełny opis błędu: typ, komunikat i stos wywołań wyjątku oraz wszystkich wyjątków wewnętrznych.
        /// </summary>
        public static string ErrorInfo(this Exception wyjatek)
        {
            StringBuilder opis = new StringBuilder();
            for (Exception biezacy = wyjatek; biezacy != null; biezacy = biezacy.InnerException)
            {
                opis.AppendLine(biezacy.GetType().FullName + ": " + biezacy.Message);
                opis.AppendLine(biezacy.StackTrace);
            }
            return opis.ToString();
        }
    }
}
