/*
 * Handler signature for the document context-menu event: it receives the event object and returns
 * bool.
 */
namespace mshtml
{
    using System.Runtime.InteropServices;

    [TypeIdentifier("3050f1c5-98b5-11cf-bb82-00aa00bdce0b", "mshtml.HTMLDocumentEvents2_oncontextmenuEventHandler")]
    public delegate bool HTMLDocumentEvents2_oncontextmenuEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
}
