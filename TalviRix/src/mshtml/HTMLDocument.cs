// Deklaracje COM dokumentu MSHTML (przeglądarka IE w WebBrowser), których używają
// Kontrolki/PrzegladarkaDuza i Okna/OknoZnaczenieImion. Kopie z TalreTra/src/mshtml są
// typami osadzonymi ([TypeIdentifier]), których inne zestawy nie widzą, więc program ma własne.
// Tylko składowe wołane przez program; interfejsy dispatch, więc składowe bez DispId są
// wywoływane po nazwie (IDispatch::GetIDsOfNames).
namespace mshtml
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Dokument HTML wyświetlany w przeglądarce (WebBrowser.Document).
    /// </summary>
    [ComImport, Guid("626FC520-A41E-11CF-A731-00A0C9082637"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface HTMLDocument : DispHTMLDocument, HTMLDocumentEvents2_Event
    {
    }

    /// <summary>
    /// Interfejs dispatch dokumentu: okno, obsługa zdarzeń, fokus.
    /// </summary>
    [ComImport, Guid("3050F55F-98B5-11CF-BB82-00AA00BDCE0B"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface DispHTMLDocument
    {
        IHTMLWindow2 parentWindow { get; }

        object onclick { get; set; }

        object ondragstart { get; set; }

        object onmousemove { get; set; }

        object onmouseout { get; set; }

        object onmouseover { get; set; }

        void focus();
    }

    /// <summary>
    /// Zdarzenia dokumentu (program tylko trzyma referencję).
    /// </summary>
    [ComImport, Guid("3050F613-98B5-11CF-BB82-00AA00BDCE0B"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface HTMLDocumentEvents2_Event
    {
    }

    /// <summary>
    /// Okno dokumentu: wykonanie skryptu i bieżące zdarzenie.
    /// </summary>
    [ComImport, Guid("332C4427-26CB-11D0-B483-00C04FD90119"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IHTMLWindow2
    {
        object execScript(string code, string language);

        IHTMLEventObj @event { get; }
    }

    /// <summary>
    /// Obiekt zdarzenia DHTML.
    /// </summary>
    [ComImport, Guid("3050F32D-98B5-11CF-BB82-00AA00BDCE0B"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IHTMLEventObj
    {
        [DispId(0x3e9)]
        IHTMLElement srcElement { get; }

        [DispId(0x3ef)]
        object returnValue { get; set; }
    }

    /// <summary>
    /// Element dokumentu.
    /// </summary>
    [ComImport, Guid("3050F1FF-98B5-11CF-BB82-00AA00BDCE0B"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IHTMLElement
    {
        [DispId(-2147417610)]
        object getAttribute(string strAttributeName, int lFlags = 0);

        [DispId(-2147417111)]
        string className { get; set; }

        [DispId(-2147417108)]
        string tagName { get; }

        IHTMLElement parentElement { get; }
    }
}
