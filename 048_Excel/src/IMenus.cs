/*
 * Declares the COM collection of menus reached from a menu bar's Menus property. Add creates a
 * Menu from a caption, Count and the indexer read what is there, and GetEnumerator lets foreach
 * walk it. Its shape matches the other collections except that elements are typed as Menu.
 */
#pragma warning disable 1591


namespace Excel
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport()]
    [Guid("00020865-0001-0000-C000-000000000046")]
    [TypeLibType(4112)]
    public interface IMenus : System.Collections.IEnumerable
    {
        [DispId(148)]
        Application Application { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(149)]
        XlCreator Creator { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(150)]
        object Parent { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// Caption is required and sent as a BSTR, while Before and Restore are optional VARIANTs
        /// that may be omitted.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Menu Add([In()][MarshalAs(UnmanagedType.BStr)] string Caption, [In()][Optional()][MarshalAs(UnmanagedType.Struct)] object Before, [In()][Optional()][MarshalAs(UnmanagedType.Struct)] object Restore);

        [DispId(118)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// The indexer and get_Item take the same VARIANT Index and return a Menu, but only the
        /// indexer carries dispatch ID 0.
        /// </summary>
        [IndexerName("_Default")]
        [DispId(0)]
        Menu this[[In()][MarshalAs(UnmanagedType.Struct)] object Index] { [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short)1024)][return: MarshalAs(UnmanagedType.Interface)] get; }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        Menu get_Item([In()][MarshalAs(UnmanagedType.Struct)] object Index);

        /// <summary>
        /// The custom marshaler converts the COM enumerator into a .NET IEnumerator, so foreach can
        /// walk the menus.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short)1024)][return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        System.Collections.IEnumerator GetEnumerator();
    }
}
