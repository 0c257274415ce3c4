using System;
using System.Linq.Expressions;

namespace ClassExtensionProject
{
    /// <summary>
    /// Nazwy składowych typu <typeparamref name="T"/> pobierane z wyrażeń, bez literałów tekstowych.
    /// </summary>
    public static class MembersOf<T>
    {
        /// <summary>
        /// Zwraca nazwę składowej wskazanej wyrażeniem, np. <c>GetName(x =&gt; x.Imie)</c> daje "Imie".
        /// </summary>
        public static string GetName<TProp>(Expression<Func<T, TProp>> wyrazenie)
        {
            Expression cialo = wyrazenie.Body;
            if (cialo is UnaryExpression konwersja)
                cialo = konwersja.Operand;
            return ((MemberExpression)cialo).Member.Name;
        }

        /// <summary>
        /// Zwraca nazwę składowej wskazanej wyrażeniem bez parametru, np. <c>GetName(() =&gt; News)</c> daje "News".
        /// </summary>
        public static string GetName<TProp>(Expression<Func<TProp>> wyrazenie)
        {
            return ((MemberExpression)wyrazenie.Body).Member.Name;
        }
    }
}
