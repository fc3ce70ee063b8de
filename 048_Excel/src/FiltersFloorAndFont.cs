/*
 * Declares three COM dispatch interfaces through which .NET code reaches objects of the Excel
 * automation model: a collection of Filter objects, a chart floor and a font. No member has a
 * body. The runtime wraps each COM object in a proxy and sends every call through IDispatch using
 * the member's DispId, so the numbers must match the server, while the names and the declaration
 * order do not matter. The three types share no state, but each exposes Application, Creator and
 * Parent under the same DispIds. Several members hand back further interop types such as Filter,
 * Interior and Border.
 */
namespace Excel
{
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    /// <summary>
    /// The Guid is the interface identifier the runtime asks for with QueryInterface when a COM
    /// object is cast to Filters, so the cast fails if the object does not support that identifier.
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(4096), Guid("00024433-0000-0000-C000-000000000046")]
    public interface Filters
    {
        /// <summary>
        /// Marshaled as IDispatch, the parent comes back as a plain object, and the caller must
        /// cast it to whichever interface it expects.
        /// </summary>
        [DispId(150)]
        object Parent { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(150)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        /// <summary>
        /// DispId 0 makes this the default member. IndexerName renames the accessor to get__Default
        /// because the default name would give get_Item, which would clash with the get_Item method
        /// declared below.
        /// </summary>
        [DispId(0), IndexerName("_Default")]
        Filter this[[In] int Index] { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), TypeLibFunc(1024), DispId(0)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Use this value as the bound when walking the collection with the indexer or get_Item.
        /// </summary>
        [DispId(118)]
        int Count { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(118)] get; }
        [DispId(149)]
        XlCreator Creator { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(149)] get; }
        [DispId(148)]
        Application Application { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(148)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Takes the same int index as the indexer but is dispatched under DispId 170 rather than
        /// 0, so the two lookups are separate calls to the server.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), SpecialName, DispId(170)] [return: MarshalAs(UnmanagedType.Interface)]
        Filter get_Item([In] int Index);
        /// <summary>
        /// DispId -4 is the standard COM member that returns a new enumerator. The custom marshaler
        /// wraps the returned IEnumVARIANT as an IEnumerator so foreach works, and each item
        /// arrives as object and must be cast to Filter.
        /// </summary>
        [TypeLibFunc(1024), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(-4)] [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();
    }
    /// <summary>
    /// Unlike Filters, this interface has settable members and action methods as well as getters,
    /// and the same QueryInterface rule applies when casting to Floor.
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(4096), Guid("000208C7-0000-0000-C000-000000000046")]
    public interface Floor
    {
        [DispId(148)]
        Application Application { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(148)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(150)]
        object Parent { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(150)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(149)]
        XlCreator Creator { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(149)] get; }
        /// <summary>
        /// Interior uses DispId 129 and Border uses 0x80, which is 128, so the two adjacent ids
        /// must not be swapped when editing.
        /// </summary>
        [DispId(129)]
        Interior Interior { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(129)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(1663)]
        ChartFillFormat Fill { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(1663)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// The VARIANT result is returned as an object and is not interpreted anywhere in this
        /// code.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(112)] [return: MarshalAs(UnmanagedType.Struct)]
        object ClearFormats();
        /// <summary>
        /// Marshaled as a BSTR, so it arrives as a string, unlike Font.Name, which is a VARIANT
        /// property.
        /// </summary>
        [DispId(110)]
        string Name { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(110)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(235)] [return: MarshalAs(UnmanagedType.Struct)]
        object Select();
        /// <summary>
        /// Declared void, so the call returns no value to inspect.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(211)]
        void Paste();
        [DispId(0x80)]
        Border Border { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x80)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// The setter converts the boxed argument into a VARIANT whose type follows the runtime
        /// type, so a boxed int goes out as a 4-byte integer and a double as an 8-byte real.
        /// </summary>
        [DispId(0xa1)]
        object PictureType { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0xa1)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0xa1)] [param: MarshalAs(UnmanagedType.Struct), In] set; }
    }
    /// <summary>
    /// All fourteen formatting properties from Background to Underline can be both read and
    /// written, and all are typed object, so every value crosses as a VARIANT.
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("0002084D-0000-0000-C000-000000000046"), TypeLibType(4096)]
    public interface Font
    {
        /// <summary>
        /// Because the getter yields object, callers should test the runtime type before casting
        /// rather than assume a particular numeric type.
        /// </summary>
        [DispId(180)]
        object Background { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(180)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(180)] [param: MarshalAs(UnmanagedType.Struct), In] set; }
        /// <summary>
        /// Assigning true sends a boolean VARIANT, and reading returns whatever VARIANT the server
        /// supplies, boxed as object.
        /// </summary>
        [DispId(0x60)]
        object Bold { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x60)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x60)] [param: MarshalAs(UnmanagedType.Struct), In] set; }
        [DispId(0x63)]
        object Color { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x63)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x63)] [param: MarshalAs(UnmanagedType.Struct), In] set; }
        [DispId(0x61)]
        object ColorIndex { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x61)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x61)] [param: MarshalAs(UnmanagedType.Struct), In] set; }
        [DispId(0xb1)]
        object FontStyle { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0xb1)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0xb1)] [param: MarshalAs(UnmanagedType.Struct), In] set; }
        [DispId(0x65)]
        object Italic { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x65)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x65)] [param: MarshalAs(UnmanagedType.Struct), In] set; }
        /// <summary>
        /// Typed object here, whereas Floor.Name is a string, so code that copies a name between
        /// the two needs a cast or conversion.
        /// </summary>
        [DispId(110)]
        object Name { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(110)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(110)] [param: MarshalAs(UnmanagedType.Struct), In] set; }
        [DispId(0xdd)]
        object OutlineFont { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0xdd)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0xdd)] [param: MarshalAs(UnmanagedType.Struct), In] set; }
        [DispId(0x67)]
        object Shadow { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x67)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x67)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        /// <summary>
        /// Writing 12 sends an integer VARIANT and writing 12.0 sends a double. The getter's result
        /// type is set by the server, so read it as object before converting.
        /// </summary>
        [DispId(0x68)]
        object Size { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x68)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x68)] [param: MarshalAs(UnmanagedType.Struct), In] set; }
        [DispId(0x69)]
        object Strikethrough { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x69)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x69)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        [DispId(0xb3)]
        object Subscript { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0xb3)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0xb3)] [param: MarshalAs(UnmanagedType.Struct), In] set; }
        [DispId(0xb2)]
        object Superscript { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0xb2)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0xb2)] [param: MarshalAs(UnmanagedType.Struct), In] set; }
        /// <summary>
        /// Like the other formatting properties, the setter's parameter attribute order differs
        /// only in writing and marshals the same way as the rest.
        /// </summary>
        [DispId(0x6a)]
        object Underline { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x6a)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x6a)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        [DispId(148)]
        Application Application { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(148)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(150)]
        object Parent { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(150)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        /// <summary>
        /// 0x95 equals 149, the same DispId that Filters and Floor write in decimal for Creator.
        /// </summary>
        [DispId(0x95)]
        XlCreator Creator { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x95)] get; }
    }
}
