/*
 * Declares the COM collection of Excel menu bars. Add creates a bar, Count and the indexer read
 * what is there, and GetEnumerator lets foreach walk it. Every element comes back typed as
 * MenuBar, and every member reaches the COM object through its place in declaration order.
 */
#pragma warning disable 1591

namespace Excel
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport()]
    [Guid("00020863-0001-0000-C000-000000000046")]
    [TypeLibType(4112)]
    public interface IMenuBars : System.Collections.IEnumerable
    {
        [DispId(148)]
        Application Application { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(149)]
        XlCreator Creator { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(150)]
        object Parent { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// Name travels as a VARIANT and is optional, so a call with no argument is valid.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        MenuBar Add([In()][Optional()][MarshalAs(UnmanagedType.Struct)] object Name);

        [DispId(118)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// The indexer and get_Item both send Index as a VARIANT, so the caller chooses its type,
        /// and both return a MenuBar. Only the indexer carries dispatch ID 0, the default member.
        /// </summary>
        [IndexerName("_Default")]
        [DispId(0)]
        MenuBar this[[In()][MarshalAs(UnmanagedType.Struct)] object Index] { [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short)1024)][return: MarshalAs(UnmanagedType.Interface)] get; }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        MenuBar get_Item([In()][MarshalAs(UnmanagedType.Struct)] object Index);

        /// <summary>
        /// The custom marshaler wraps the COM enumerator returned here in a .NET IEnumerator, which
        /// is what lets foreach walk the collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short)1024)][return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        System.Collections.IEnumerator GetEnumerator();
    }
}
