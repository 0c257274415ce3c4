using System.Reflection;
using System.Runtime.CompilerServices;

[assembly: AssemblyVersion("2.0.10.0")]
[assembly: AssemblyFileVersion("2.0.10.0")]
// Nazwa produktu wyznacza klucz rejestru programu (Rejestr.Sciezki.ProductPath).
[assembly: AssemblyProduct("TalviRix")]
[assembly: InternalsVisibleTo("TalviRix.Tests")]
