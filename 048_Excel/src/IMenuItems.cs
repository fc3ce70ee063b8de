/*
 * Declares the COM collection of entries inside an Excel menu, which can hold both menu items and
 * submenus. Add creates a MenuItem and AddMenu creates a Menu, while the indexer and the
 * enumerator hand elements back as plain IDispatch objects. Every member reaches the COM object
 * through its slot in declaration order.
 */
#pragma warning disable 1591


namespace Excel
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport()]
    [Guid("00020867-0001-0000-C000-000000000046")]
    [TypeLibType(4112)]
    public interface IMenuItems : System.Collections.IEnumerable
    {
        [DispId(148)]
        Application Application { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(149)]
        XlCreator Creator { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(150)]
        object Parent { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// Only Caption is required. The other seven parameters are optional VARIANTs that a C#
        /// caller may leave out, so Add("Open") passes just the caption.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        MenuItem Add([In()][MarshalAs(UnmanagedType.BStr)] string Caption, [In()][Optional()][MarshalAs(UnmanagedType.Struct)] object OnAction, [In()][Optional()][MarshalAs(UnmanagedType.Struct)] object ShortcutKey, [In()][Optional()][MarshalAs(UnmanagedType.Struct)] object Before, [In()][Optional()][MarshalAs(UnmanagedType.Struct)] object Restore, [In()][Optional()][MarshalAs(UnmanagedType.Struct)] object StatusBar, [In()][Optional()][MarshalAs(UnmanagedType.Struct)] object HelpFile, [In()][Optional()][MarshalAs(UnmanagedType.Struct)] object HelpContextID);

        /// <summary>
        /// AddMenu shares Caption, Before and Restore with Add but returns a Menu, whose own
        /// MenuItems can then hold further entries.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Menu AddMenu([In()][MarshalAs(UnmanagedType.BStr)] string Caption, [In()][Optional()][MarshalAs(UnmanagedType.Struct)] object Before, [In()][Optional()][MarshalAs(UnmanagedType.Struct)] object Restore);

        [DispId(118)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// The element type is object because the collection can hold either kind of entry. Callers
        /// cast the result, for example to MenuItem, and a wrong cast fails at run time.
        /// </summary>
        [IndexerName("_Default")]
        [DispId(0)]
        object this[[In()][MarshalAs(UnmanagedType.Struct)] object Index] { [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short)1024)][return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object get_Item([In()][MarshalAs(UnmanagedType.Struct)] object Index);

        /// <summary>
        /// The marshaler turns the COM enumerator into an IEnumerator, and each element it yields
        /// also needs a cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short)1024)][return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        System.Collections.IEnumerator GetEnumerator();
    }
}
