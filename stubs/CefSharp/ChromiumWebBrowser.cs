// Zastępnik (stubs/): kontrolka przeglądarki Chromium (CefSharp.Wpf.ChromiumWebBrowser). Silnika
// nie ma: kontrolka trzyma adres strony i obsługi programu, ale niczego nie wyświetla.
using System.Windows.Controls;

namespace CefSharp.Wpf
{
    /// <summary>
    /// Przeglądarka w oknie WPF: adres strony i obsługi okien i menu.
    /// </summary>
    public class ChromiumWebBrowser : Control, IWebBrowser
    {
        /// <summary>
        /// Adres wyświetlanej strony; null, gdy żadnej.
        /// </summary>
        public string Address { get; set; }

        /// <summary>
        /// Obsługa okien, które otwiera strona.
        /// </summary>
        public ILifeSpanHandler LifeSpanHandler { get; set; }

        /// <summary>
        /// Obsługa menu kontekstowego strony.
        /// </summary>
        public IContextMenuHandler MenuHandler { get; set; }
    }
}
