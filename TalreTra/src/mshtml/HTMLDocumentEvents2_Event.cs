/*
 * Exposes the document's click and context-menu callbacks as .NET events; ComEventInterface names
 * HTMLDocumentEvents2 as both source and provider.
 */
namespace mshtml
{
    using System.Runtime.InteropServices;

    [TypeIdentifier("3050f1c5-98b5-11cf-bb82-00aa00bdce0b", "mshtml.HTMLDocumentEvents2_Event")]
    [ComEventInterface(typeof(HTMLDocumentEvents2), typeof(HTMLDocumentEvents2))]
    public interface HTMLDocumentEvents2_Event
    {
        event HTMLDocumentEvents2_onclickEventHandler onclick;

        event HTMLDocumentEvents2_oncontextmenuEventHandler oncontextmenu;
    }
}
