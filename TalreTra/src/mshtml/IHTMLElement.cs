/*
 * Declares three element members: attribute lookup, class name and tag name. TypeIdentifier and
 * the GUID let this local declaration stand in type equivalence with the native COM interface.
 */
namespace mshtml
{
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TypeIdentifier, Guid("3050F1FF-98B5-11CF-BB82-00AA00BDCE0B")]
    [ComImport]
    public interface IHTMLElement
    {
        /// <summary>
        /// The result comes back as a VARIANT boxed into object; lFlags defaults to 0, so callers
        /// may pass only the name.
        /// </summary>
        [DispId(-2147417610), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object getAttribute(
            [In, MarshalAs(UnmanagedType.BStr)] string strAttributeName,
            [In] int lFlags = 0);

        /// <summary>
        /// className is read-write, and both accessors marshal a BSTR.
        /// </summary>
        [DispId(-2147417111)]
        string className { [DispId(-2147417111), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(-2147417111), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// tagName has only a getter.
        /// </summary>
        [DispId(-2147417108)]
        string tagName { [DispId(-2147417108), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

    }


}
