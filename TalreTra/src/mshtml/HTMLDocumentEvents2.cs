/*
 * Declares the COM dispatch source interface for document events, limited to click and
 * context-menu callbacks, which HTMLDocumentEvents2_Event exposes as .NET events.
 */
namespace mshtml
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("3050F613-98B5-11CF-BB82-00AA00BDCE0B"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeIdentifier]
    [ComImport]
    public interface HTMLDocumentEvents2
    {
        /// <summary>
        /// PreserveSig passes the bool result straight back instead of wrapping it as an HRESULT.
        /// </summary>
        [DispId(-600), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool onclick([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
        [DispId(0x3ff), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool oncontextmenu([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
    }
}
