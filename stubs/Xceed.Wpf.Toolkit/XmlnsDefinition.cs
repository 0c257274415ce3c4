// Zastępnik (stubs/): przestrzeń XAML kontrolek Xceed.Wpf.Toolkit, której używają pliki XAML programu.
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.xceed.com/wpf/xaml/toolkit", "Xceed.Wpf.Toolkit")]
