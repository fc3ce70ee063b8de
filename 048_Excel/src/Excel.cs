/*
 * Declares two COM dispatch interfaces through which managed code drives a host spreadsheet's
 * chart objects: one for a chart's set of data labels and one for a chart's data table. Neither
 * interface has managed code behind it. The runtime turns each property access or method call into
 * an IDispatch call keyed by the member's DispId. That call goes to whatever COM object the
 * interface was obtained from, usually by reading a property on some other interface of this
 * namespace. Members carry no shared state on the managed side, and every value read or written
 * lives in the COM server.
 */
namespace Excel
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// InterfaceType 2 is InterfaceIsIDispatch, so calls are bound by DispId rather than by vtable
    /// slot. The Guid must match the server's interface identifier, or casting a returned COM
    /// object to this interface fails.
    /// </summary>
    [TypeLibType((short) 0x1000), ComImport, InterfaceType((short) 2), Guid("000208B3-0000-0000-C000-000000000046")]
    public interface DataLabels
    {
        /// <summary>
        /// The first three members expose the owning application, the creator code and the parent
        /// object, and they recur with the same DispIds in DataTable below.
        /// </summary>
        [DispId(0x94)]
        Excel.Application Application { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x94)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x95)]
        Excel.XlCreator Creator { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x95)] get; }
        /// <summary>
        /// Parent is marshaled as a bare IDispatch pointer typed as object, so callers must cast it
        /// to a concrete interface before using its members.
        /// </summary>
        [DispId(150)]
        object Parent { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(150)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        /// <summary>
        /// BStr marshaling converts the COM string into a managed string on return.
        /// </summary>
        [DispId(110)]
        string Name { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(110)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// The result is marshaled as a VARIANT (UnmanagedType.Struct) into object, unlike
        /// DataTable.Select, which is declared void with the same DispId.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0xeb)] [return: MarshalAs(UnmanagedType.Struct)]
        object Select();
        [DispId(0x80)]
        Excel.Border Border { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x80)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Like Select, Delete hands back the server's VARIANT result as object, whereas
        /// DataTable.Delete discards it.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x75)] [return: MarshalAs(UnmanagedType.Struct)]
        object Delete();
        [DispId(0x81)]
        Excel.Interior Interior { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x81)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x67f)]
        Excel.ChartFillFormat Fill { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x67f)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Flags 0x441 mark this member as restricted, hidden and non-browsable, so type-library
        /// browsers and late-bound script hosts do not list it. The same holds for the other _Dummy
        /// members.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x10009), TypeLibFunc((short) 0x441)]
        void _Dummy9();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), TypeLibFunc((short) 0x441), DispId(0x1000a)]
        void _Dummy10();
        [DispId(0x92)]
        Excel.Font Font { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x92)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Alignment is typed object because it travels as a VARIANT, so the accepted values and
        /// their types are decided by the server, not checked here.
        /// </summary>
        [DispId(0x88)]
        object HorizontalAlignment { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x88)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x88)] set; }
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x1000d), TypeLibFunc((short) 0x441)]
        void _Dummy13();
        /// <summary>
        /// Orientation is also a VARIANT-backed object. An assignment passes through unchanged, and
        /// an unsupported value surfaces as an exception from the COM call.
        /// </summary>
        [DispId(0x86)]
        object Orientation { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x86)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x86)] set; }
        [DispId(0x67)]
        bool Shadow { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x67)] get; [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x67)] set; }
        [TypeLibFunc((short) 0x441), DispId(0x10010), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void _Dummy16();
        [TypeLibFunc((short) 0x441), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x10011)]
        void _Dummy17();
        [DispId(0x89)]
        object VerticalAlignment { [DispId(0x89), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x89)] set; }
        /// <summary>
        /// ReadingOrder is a plain int with no managed range check, so out-of-range values are
        /// rejected, if at all, only by the server.
        /// </summary>
        [DispId(0x3cf)]
        int ReadingOrder { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x3cf)] get; [DispId(0x3cf), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] set; }
        [DispId(0x5f5)]
        object AutoScaleFont { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x5f5)] [return: MarshalAs(UnmanagedType.Struct)] get; [DispId(0x5f5), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] set; }
        [DispId(0x87)]
        bool AutoText { [DispId(0x87), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x87)] set; }
        /// <summary>
        /// NumberFormat is a BStr string, while NumberFormatLocal below is a VARIANT-backed object,
        /// so the two are read and set through different marshaling paths.
        /// </summary>
        [DispId(0xc1)]
        string NumberFormat { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0xc1)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0xc1), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// NumberFormatLinked is a separate flag with its own DispId, and setting NumberFormat does
        /// not write this flag on the managed side.
        /// </summary>
        [DispId(0xc2)]
        bool NumberFormatLinked { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0xc2)] get; [DispId(0xc2), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] set; }
        [DispId(0x449)]
        object NumberFormatLocal { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x449)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x449)] set; }
        [DispId(0xab)]
        bool ShowLegendKey { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0xab)] get; [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0xab)] set; }
        /// <summary>
        /// Type is declared as object rather than an enum, so callers pass whatever value type the
        /// server accepts.
        /// </summary>
        [DispId(0x6c)]
        object Type { [DispId(0x6c), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x6c)] set; }
        /// <summary>
        /// Position, unlike the alignments, is typed with the XlDataLabelPosition enum, which is
        /// marshaled as its underlying integer.
        /// </summary>
        [DispId(0x85)]
        Excel.XlDataLabelPosition Position { [DispId(0x85), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x85)] set; }
        /// <summary>
        /// The Show flags from here through ShowBubbleSize have consecutive DispIds and are each
        /// set independently, and the combination that actually displays is determined by the
        /// server.
        /// </summary>
        [DispId(0x7e6)]
        bool ShowSeriesName { [DispId(0x7e6), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x7e6)] set; }
        [DispId(0x7e7)]
        bool ShowCategoryName { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x7e7)] get; [DispId(0x7e7), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] set; }
        [DispId(0x7e8)]
        bool ShowValue { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x7e8)] get; [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x7e8)] set; }
        [DispId(0x7e9)]
        bool ShowPercentage { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x7e9)] get; [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x7e9)] set; }
        [DispId(0x7ea)]
        bool ShowBubbleSize { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x7ea)] get; [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x7ea)] set; }
        /// <summary>
        /// Separator is VARIANT-backed, so both text and non-text values can cross the boundary
        /// without a managed conversion.
        /// </summary>
        [DispId(0x7eb)]
        object Separator { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x7eb)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x7eb)] set; }
        /// <summary>
        /// Count and Item together give indexed access to the individual labels, and the valid
        /// index range is whatever the server reports through Count.
        /// </summary>
        [DispId(0x76)]
        int Count { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x76)] get; }
        /// <summary>
        /// The index is marshaled as a VARIANT, so the key types accepted and the behaviour on an
        /// out-of-range key come from the server, which reports failures as exceptions.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(170), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        Excel.DataLabel Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
        /// <summary>
        /// DispId -4 is the standard DISPID_NEWENUM, which the server answers with an IEnumVARIANT.
        /// The custom marshaler wraps that enumerator as a managed IEnumerator so foreach works
        /// over the collection. Flag 0x400 hides the member from browsers.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), TypeLibFunc((short) 0x400), DispId(-4)] [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        System.Collections.IEnumerator GetEnumerator();
    }

    /// <summary>
    /// DataTable is a separate dispatch interface with its own Guid, sharing several DispIds with
    /// DataLabels (Parent, Border, Font, Select, Delete, AutoScaleFont), but its Select and Delete
    /// return nothing.
    /// </summary>
    [TypeLibType((short) 0x1000), Guid("00020843-0000-0000-C000-000000000046"), ComImport, InterfaceType((short) 2)]
    public interface DataTable
    {
        [DispId(0x94)]
        Excel.Application Application { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x94)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x95)]
        Excel.XlCreator Creator { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x95)] get; }
        [DispId(150)]
        object Parent { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(150)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        /// <summary>
        /// ShowLegendKey reuses the DataLabels DispId for the same-named property, and the value is
        /// stored per object by the server.
        /// </summary>
        [DispId(0xab)]
        bool ShowLegendKey { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0xab)] get; [DispId(0xab), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// The three border flags that follow are independent booleans with consecutive DispIds,
        /// each toggling one group of the table's lines.
        /// </summary>
        [DispId(0x687)]
        bool HasBorderHorizontal { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x687)] get; [DispId(0x687), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] set; }
        [DispId(0x688)]
        bool HasBorderVertical { [DispId(0x688), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] get; [DispId(0x688), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] set; }
        [DispId(0x689)]
        bool HasBorderOutline { [DispId(0x689), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x689)] set; }
        [DispId(0x80)]
        Excel.Border Border { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x80)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x92)]
        Excel.Font Font { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x92)] get; }
        /// <summary>
        /// Any result the server produces for Select is dropped, because this signature declares no
        /// return value.
        /// </summary>
        [DispId(0xeb), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Select();
        /// <summary>
        /// Delete likewise returns nothing, so success can only be inferred from the absence of an
        /// exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x75)]
        void Delete();
        /// <summary>
        /// AutoScaleFont uses the same DispId and VARIANT marshaling as on DataLabels, so code
        /// written against one interface can set it on the other the same way.
        /// </summary>
        [DispId(0x5f5)]
        object AutoScaleFont { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x5f5)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x5f5)] set; }
    }
}
