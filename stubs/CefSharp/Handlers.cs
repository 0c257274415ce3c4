// Zastępnik (stubs/): interfejsy przeglądarki Chromium (CefSharp), które implementują obsługi
// okien i menu programu. Tylko składowe, których używa TalviRix; silnika nie ma.
namespace CefSharp
{
    /// <summary>
    /// Kontrolka przeglądarki.
    /// </summary>
    public interface IWebBrowser
    {
    }

    /// <summary>
    /// Przeglądarka silnika.
    /// </summary>
    public interface IBrowser
    {
    }

    /// <summary>
    /// Ramka strony.
    /// </summary>
    public interface IFrame
    {
    }

    /// <summary>
    /// Cechy okienka, które strona chce otworzyć.
    /// </summary>
    public interface IPopupFeatures
    {
    }

    /// <summary>
    /// Okno nowej przeglądarki.
    /// </summary>
    public interface IWindowInfo
    {
    }

    /// <summary>
    /// Ustawienia nowej przeglądarki.
    /// </summary>
    public interface IBrowserSettings
    {
    }

    /// <summary>
    /// Miejsce i cel kliknięcia, które otwiera menu.
    /// </summary>
    public interface IContextMenuParams
    {
    }

    /// <summary>
    /// Wywołanie zwrotne własnego menu.
    /// </summary>
    public interface IRunContextMenuCallback
    {
    }

    /// <summary>
    /// Pozycje menu kontekstowego.
    /// </summary>
    public interface IMenuModel
    {
        /// <summary>
        /// Usuwa wszystkie pozycje; true, gdy się udało.
        /// </summary>
        bool Clear();
    }

    /// <summary>
    /// Gdzie strona chce otworzyć nowe okno.
    /// </summary>
    public enum WindowOpenDisposition
    {
    }

    /// <summary>
    /// Polecenie menu.
    /// </summary>
    public enum CefMenuCommand
    {
    }

    /// <summary>
    /// Klawisze i przyciski wciśnięte przy poleceniu.
    /// </summary>
    public enum CefEventFlags
    {
    }

    /// <summary>
    /// Obsługa tworzenia i zamykania okien przeglądarki.
    /// </summary>
    public interface ILifeSpanHandler
    {
        bool DoClose(IWebBrowser browserControl, IBrowser browser);

        void OnAfterCreated(IWebBrowser browserControl, IBrowser browser);

        void OnBeforeClose(IWebBrowser browserControl, IBrowser browser);

        /// <summary>
        /// Strona chce otworzyć nowe okno; true je anuluje.
        /// </summary>
        bool OnBeforePopup(IWebBrowser browserControl, IBrowser browser, IFrame frame, string targetUrl, string targetFrameName, WindowOpenDisposition targetDisposition,
            bool userGesture, IPopupFeatures popupFeatures, IWindowInfo windowInfo, IBrowserSettings browserSettings, ref bool noJavascriptAccess, out IWebBrowser newBrowser);
    }

    /// <summary>
    /// Obsługa menu kontekstowego strony.
    /// </summary>
    public interface IContextMenuHandler
    {
        /// <summary>
        /// Przed pokazaniem menu: tu można zmienić jego pozycje.
        /// </summary>
        void OnBeforeContextMenu(IWebBrowser browserControl, IBrowser browser, IFrame frame, IContextMenuParams parameters, IMenuModel model);

        bool OnContextMenuCommand(IWebBrowser browserControl, IBrowser browser, IFrame frame, IContextMenuParams parameters, CefMenuCommand commandId, CefEventFlags eventFlags);

        void OnContextMenuDismissed(IWebBrowser browserControl, IBrowser browser, IFrame frame);

        /// <summary>
        /// true: menu pokazuje program; false: przeglądarka.
        /// </summary>
        bool RunContextMenu(IWebBrowser browserControl, IBrowser browser, IFrame frame, IContextMenuParams parameters, IMenuModel model, IRunContextMenuCallback callback);
    }
}
