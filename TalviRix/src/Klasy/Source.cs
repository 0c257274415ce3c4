/*
 * Name data for a signal's source, split into three parts plus an alternative name.
 */
using System.Runtime.CompilerServices;

namespace TalviRix.Klasy
{
    public class Source
    {
        public string NamePart1 { get; set; }
        public string NamePart2 { get; set; }
        public string NamePart3 { get; set; }
        public string AlternativeName { get; set; }
    }
}
