/*
 * Declares the event object handed to document event handlers, giving the element the event came
 * from and a writable return value.
 */
namespace mshtml
{
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TypeIdentifier, Guid("3050F32D-98B5-11CF-BB82-00AA00BDCE0B")]
    [ComImport]
    public interface IHTMLEventObj
    {
        /// <summary>
        /// Gives the element that raised the event, typed as the local IHTMLElement.
        /// </summary>
        [DispId(0x3e9)]
        IHTMLElement srcElement { [DispId(0x3e9), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Holds a VARIANT; in the MSHTML model, setting it to false cancels the default action.
        /// </summary>
        [DispId(0x3ef)]
        object returnValue { [DispId(0x3ef), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Struct)] get; [DispId(0x3ef), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
    }
}
