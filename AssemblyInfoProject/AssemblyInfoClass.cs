using System.Reflection;

namespace AssemblyInfoProject
{
    /// <summary>
    /// Odczyt informacji o zestawie z jego atrybutów.
    /// </summary>
    public class AssemblyInfoClass
    {
        /// <summary>
        /// Informacje o podanym zestawie.
        /// </summary>
        public AssemblyInfoElement Info(Assembly zestaw)
        {
            AssemblyProductAttribute produkt = zestaw.GetCustomAttribute<AssemblyProductAttribute>();
            return new AssemblyInfoElement { AssemblyProduct = produkt != null ? produkt.Product : string.Empty };
        }
    }

    /// <summary>
    /// Informacje o zestawie.
    /// </summary>
    public class AssemblyInfoElement
    {
        /// <summary>
        /// Nazwa produktu (atrybut AssemblyProduct), pusta, gdy zestaw jej nie podaje.
        /// </summary>
        public string AssemblyProduct { get; set; }
    }
}
