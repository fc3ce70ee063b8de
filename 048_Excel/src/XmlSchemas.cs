/*
 * Exposes a COM collection of XML schemas through IDispatch: callers read the owning application,
 * creator and parent, count the entries, fetch one by index, or enumerate them. Each member is
 * reached by its DispId, so these ids must match the ones the COM server publishes.
 */
namespace Excel
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    ///   XmlSchemas - The wrapper class for the COM interface class "Microsoft.Office.Interop.Excel.XmlSchemas"
    /// </summary>
    [ComImport, Guid("0002447A-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface XmlSchemas
    {
        [DispId(0x94)]
        Application Application { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x94)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x95)]
        XlCreator Creator { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x95)] get; }

        /// <summary>
        /// Parent comes back as a plain IDispatch object, so callers must cast it to whatever
        /// concrete type they expect.
        /// </summary>
        [DispId(0x96)]
        object Parent { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x96)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// DispId 0 makes this the default member, and the Index object is marshaled as a VARIANT,
        /// so the server decides which key types it accepts.
        /// </summary>
        [IndexerName("_Default"), DispId(0)]
        XmlSchema this[[In, MarshalAs(UnmanagedType.Struct)] object Index] { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FNonBrowsable), DispId(0)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// Fetches an entry with the same VARIANT index as the indexer, but through its own DispId
        /// rather than the default member.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), SpecialName, DispId(0xaa)]
        [return: MarshalAs(UnmanagedType.Interface)]
        XmlSchema get_Item([In, MarshalAs(UnmanagedType.Struct)] object Index);

        [DispId(0x76)]
        int Count { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x76)] get; }

        /// <summary>
        /// DispId -4 is the standard new-enumerator id, and the custom marshaler turns the returned
        /// IEnumVARIANT into an IEnumerator so foreach works.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(-4), TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        System.Collections.IEnumerator GetEnumerator();

    }
}
