using System.Collections.Generic;
using System.Linq;

namespace TalviRix.Narzedziowe
{
    /// <summary>
    /// Pomocnicze operacje na sekwencjach.
    /// </summary>
    public static class EnumerableExt
    {
        /// <summary>
        /// Sekwencja z elementem dołączonym na końcu.
        /// </summary>
        public static IEnumerable<T> Concat<T>(IEnumerable<T> sekwencja, T element)
        {
            return sekwencja.Concat(new[] { element });
        }
    }
}
