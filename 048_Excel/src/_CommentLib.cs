/*
 * Declares two COM interfaces: IComment exposes one comment's author, shape, visibility and text,
 * and returns other Comment objects through Next and Previous. IComments is a counted collection
 * read through Item, an int indexer or foreach. The runtime forwards every member call to the
 * underlying COM object.
 */
namespace Excel
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The Guid is the interface identifier requested when a COM object is cast to IComment.
    /// </summary>
    [ComImport, Guid("00024427-0001-0000-C000-000000000046"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    public interface IComment
    {
        [DispId(0x94)]
        Application Application { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x95)]
        XlCreator Creator { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(150)]
        object Parent { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// Read-only: only a getter is declared, and the BSTR comes back as a managed string.
        /// </summary>
        [DispId(0x23e)]
        string Author { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(0x62e)]
        Shape Shape { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x22e)]
        bool Visible
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// All three arguments are optional VARIANTs. Omitted ones are sent as missing parameters,
        /// and the BSTR result is converted to a string.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        string Text([In, Optional, MarshalAs(UnmanagedType.Struct)] object Text, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Start, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Overwrite);

        /// <summary>
        /// Without PreserveSig, a failing HRESULT from this call is thrown as an exception instead
        /// of being returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Delete();

        /// <summary>
        /// Returns a Comment interface wrapper for another comment; Previous below does the same in
        /// the other direction.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        Comment Next();

        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        Comment Previous();
    }

    [Guid("00024426-0001-0000-C000-000000000046"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable), ComImport]
    public interface IComments : IEnumerable
    {
        [DispId(0x94)]
        Application Application { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x95)]
        XlCreator Creator { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(150)]
        object Parent { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x76)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// Unlike the check-box collection's Item, the index here is a plain int and the result is
        /// already typed as Comment.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        Comment Item([In] int Index);

        /// <summary>
        /// DispId 0 makes this the default member. IndexerName exposes the int indexer as _Default,
        /// and it reaches the same kind of result as Item.
        /// </summary>
        [IndexerName("_Default"), DispId(0)]
        Comment this[[In] int Index] { [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// The custom marshaler wraps the COM enumerator as an IEnumerator, which is what lets
        /// foreach iterate the comments.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable), MethodImpl(MethodImplOptions.InternalCall)]
        IEnumerator GetEnumerator();
    }
}
