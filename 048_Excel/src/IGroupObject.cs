/*
 * Gives managed code a COM-imported view of a spreadsheet group drawing object. Through it, code
 * can read and change the group's position, size, formatting and stacking, and can copy, delete,
 * duplicate or ungroup it. None of the members has a managed body. Calls go through the
 * runtime-callable wrapper to the COM object, with strings sent as BSTR, untyped values as VARIANT
 * and object results as interface or IDispatch pointers. Members are declared in vtable order, so
 * the sequence of properties, methods and placeholder entries is part of the binary contract with
 * the COM side.
 */
namespace Excel
{
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The GUID must match the COM interface exactly, or casting a wrapper to this type throws
    /// InvalidCastException. ComImport tells the runtime that the implementation lives in COM.
    /// DefaultMember makes _Default the member that late-bound callers reach when they use the
    /// object without naming a member.
    /// </summary>
    [Guid("00020898-0001-0000-C000-000000000046"), TypeLibType((short)0x1010), DefaultMember("_Default")]
    [ComImport]
    public interface IGroupObject
    {
        /// <summary>
        /// Members of a ComImport interface map to vtable slots in declaration order. DispId gives
        /// the identifier used when the property is reached through IDispatch instead. The getter
        /// returns an interface pointer wrapped as Application, and there is no setter.
        /// </summary>
        [DispId(0x94)]
        Application Application { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// Read-only: the enum value comes back unchanged from the COM getter.
        /// </summary>
        [DispId(0x95)]
        XlCreator Creator { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// Declared as object and marshaled from an IDispatch pointer, so callers must cast it or
        /// use dynamic binding to reach its members.
        /// </summary>
        [DispId(0x96)]
        object Parent { [return: MarshalAs(UnmanagedType.IDispatch)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// Read-only Range reference. Only a getter is declared, so assigning to it does not
        /// compile.
        /// </summary>
        [DispId(0x267)]
        Range BottomRightCell { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// No explicit DispId is given here. Without PreserveSig, a failing HRESULT is raised as an
        /// exception, and the VARIANT result comes back as the method's return value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Struct)]
        object BringToFront();
        [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Struct)]
        object Copy();
        /// <summary>
        /// Omitting both arguments sends xlPrinter and xlPicture. C# compiles these defaults into
        /// each call site, so changing them here only affects callers that are recompiled.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Struct)]
        object CopyPicture([In] XlPictureAppearance Appearance = XlPictureAppearance.xlPrinter, [In] XlCopyPictureFormat Format = XlCopyPictureFormat.xlPicture);
        [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Struct)]
        object Cut();
        [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Struct)]
        object Delete();
        /// <summary>
        /// The copy comes back as a raw IDispatch pointer typed as object, so the caller must cast
        /// it to a concrete interface before using typed members.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)]
        object Duplicate();
        /// <summary>
        /// The setter's argument is marked In, so it is marshaled to COM only and never copied
        /// back.
        /// </summary>
        [DispId(0x258)]
        bool Enabled { [MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// The value is not checked on the managed side. It goes straight to the COM setter, and
        /// any failure HRESULT comes back as a COMException.
        /// </summary>
        [DispId(0x7b)]
        double Height { [MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// Read-only position of the object within its collection, as reported by the COM side.
        /// </summary>
        [DispId(0x1e6)]
        int Index { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x7f)]
        double Left { [MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(0x10d)]
        bool Locked { [MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// Marshaled as BSTR in both directions. The getter returns a new managed string on each
        /// call, not a live view of the name.
        /// </summary>
        [DispId(0x6e)]
        string Name { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// Both accessors carry TypeLibFunc flags, unlike their neighbours. These flags are
        /// type-library metadata and do not change how the call is marshaled.
        /// </summary>
        [DispId(0x254)]
        string OnAction { [return: MarshalAs(UnmanagedType.BStr)] [TypeLibFunc(0x40), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [TypeLibFunc(0x40), MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// The setter accepts any object and marshals it as a VARIANT. A value of the wrong kind
        /// therefore compiles and is rejected, if at all, only at call time.
        /// </summary>
        [DispId(0x269)]
        object Placement { [return: MarshalAs(UnmanagedType.Struct)] [MethodImpl(MethodImplOptions.InternalCall)] get; [param: In, MarshalAs(UnmanagedType.Struct)] [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(0x26a)]
        bool PrintObject { [MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// Replace is optional with no default value, so C# callers may omit it and the wrapper
        /// passes a missing VARIANT in its place.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Struct)]
        object Select([In, Optional, MarshalAs(UnmanagedType.Struct)] object Replace);
        [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Struct)]
        object SendToBack();
        [DispId(0x7e)]
        double Top { [MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(0x26c)]
        Range TopLeftCell { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x22e)]
        bool Visible { [MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(0x7a)]
        double Width { [MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// Read-only. Stacking order changes through BringToFront and SendToBack, not by
        /// assignment.
        /// </summary>
        [DispId(0x26e)]
        int ZOrder { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// Returns the group as a ShapeRange interface, giving a second typed view of the same
        /// object.
        /// </summary>
        [DispId(0x5f8)]
        ShapeRange ShapeRange { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// The _Dummy placeholders keep vtable slots occupied so that later members line up with
        /// the COM layout. Removing or reordering any of them moves every later member onto the
        /// wrong slot. PreserveSig means no HRESULT is turned into an exception for these entries.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), TypeLibFunc((short)0x441)]
        void _Dummy27();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), TypeLibFunc((short)0x441)]
        void _Dummy28();
        [DispId(0x427)]
        bool AddIndent { [MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), TypeLibFunc((short)0x441)]
        void _Dummy30();
        /// <summary>
        /// This and the two following arrowhead properties travel as VARIANT, so their values are
        /// typed as object and must be cast by the caller.
        /// </summary>
        [DispId(0x263)]
        object ArrowHeadLength { [return: MarshalAs(UnmanagedType.Struct)] [MethodImpl(MethodImplOptions.InternalCall)] get; [param: In, MarshalAs(UnmanagedType.Struct)] [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(0x264)]
        object ArrowHeadStyle { [return: MarshalAs(UnmanagedType.Struct)] [MethodImpl(MethodImplOptions.InternalCall)] get; [param: In, MarshalAs(UnmanagedType.Struct)] [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(0x265)]
        object ArrowHeadWidth { [return: MarshalAs(UnmanagedType.Struct)] [MethodImpl(MethodImplOptions.InternalCall)] get; [param: In, MarshalAs(UnmanagedType.Struct)] [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(0x266)]
        bool AutoSize { [MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// Read-only reference. Formatting changes are made through properties of the returned
        /// Border, not by replacing it.
        /// </summary>
        [DispId(0x80)]
        Border Border { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), TypeLibFunc((short)0x441)]
        void _Dummy36();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), TypeLibFunc((short)0x441)]
        void _Dummy37();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), TypeLibFunc((short)0x441)]
        void _Dummy38();
        /// <summary>
        /// All four parameters are optional VARIANTs without defaults, so any subset can be omitted
        /// and each missing one is sent as a missing VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Struct)]
        object CheckSpelling([In, Optional, MarshalAs(UnmanagedType.Struct)] object CustomDictionary, [In, Optional, MarshalAs(UnmanagedType.Struct)] object IgnoreUppercase, [In, Optional, MarshalAs(UnmanagedType.Struct)] object AlwaysSuggest, [In, Optional, MarshalAs(UnmanagedType.Struct)] object SpellLang);
        /// <summary>
        /// DispId 0 is the COM default-value identifier, matching the DefaultMember attribute on
        /// the interface. It is a read-write int.
        /// </summary>
        [DispId(0)]
        int _Default { [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short)0x400)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short)0x400)] set; }
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), TypeLibFunc((short)0x441)]
        void _Dummy41();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), TypeLibFunc((short)0x441)]
        void _Dummy42();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), TypeLibFunc((short)0x441)]
        void _Dummy43();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), TypeLibFunc((short)0x441)]
        void _Dummy44();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), TypeLibFunc((short)0x441)]
        void _Dummy45();
        /// <summary>
        /// Read-only Font reference. Text formatting is changed through its members.
        /// </summary>
        [DispId(0x92)]
        Font Font { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), TypeLibFunc((short)0x441)]
        void _Dummy47();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), TypeLibFunc((short)0x441)]
        void _Dummy48();
        /// <summary>
        /// Carried as a VARIANT, so the setter takes any object and the getter's result must be
        /// cast.
        /// </summary>
        [DispId(0x88)]
        object HorizontalAlignment { [return: MarshalAs(UnmanagedType.Struct)] [MethodImpl(MethodImplOptions.InternalCall)] get; [param: In, MarshalAs(UnmanagedType.Struct)] [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), TypeLibFunc((short)0x441)]
        void _Dummy50();
        [DispId(0x81)]
        Interior Interior { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), TypeLibFunc((short)0x441)]
        void _Dummy52();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), TypeLibFunc((short)0x441)]
        void _Dummy53();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), TypeLibFunc((short)0x441)]
        void _Dummy54();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), TypeLibFunc((short)0x441)]
        void _Dummy55();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), TypeLibFunc((short)0x441)]
        void _Dummy56();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), TypeLibFunc((short)0x441)]
        void _Dummy57();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), TypeLibFunc((short)0x441)]
        void _Dummy58();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), TypeLibFunc((short)0x441)]
        void _Dummy59();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), TypeLibFunc((short)0x441)]
        void _Dummy60();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), TypeLibFunc((short)0x441)]
        void _Dummy61();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), TypeLibFunc((short)0x441)]
        void _Dummy62();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), TypeLibFunc((short)0x441)]
        void _Dummy63();
        /// <summary>
        /// Also VARIANT-typed, with the same casting rule as the alignment properties.
        /// </summary>
        [DispId(0x86)]
        object Orientation { [return: MarshalAs(UnmanagedType.Struct)] [MethodImpl(MethodImplOptions.InternalCall)] get; [param: In, MarshalAs(UnmanagedType.Struct)] [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), TypeLibFunc((short)0x441)]
        void _Dummy65();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), TypeLibFunc((short)0x441)]
        void _Dummy66();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), TypeLibFunc((short)0x441)]
        void _Dummy67();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), TypeLibFunc((short)0x441)]
        void _Dummy68();
        /// <summary>
        /// Plain bool property: the setter marshals the value in, and the getter returns the
        /// current flag.
        /// </summary>
        [DispId(0x26b)]
        bool RoundedCorners { [MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), TypeLibFunc((short)0x441)]
        void _Dummy70();
        [DispId(0x67)]
        bool Shadow { [MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), TypeLibFunc((short)0x441)]
        void _Dummy72();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), TypeLibFunc((short)0x441)]
        void _Dummy73();
        /// <summary>
        /// Returns the result as a raw IDispatch pointer typed as object, like Duplicate, so
        /// callers cast it before use.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)]
        object Ungroup();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), TypeLibFunc((short)0x441)]
        void _Dummy75();
        /// <summary>
        /// VARIANT-typed, and paired with HorizontalAlignment above.
        /// </summary>
        [DispId(0x89)]
        object VerticalAlignment { [return: MarshalAs(UnmanagedType.Struct)] [MethodImpl(MethodImplOptions.InternalCall)] get; [param: In, MarshalAs(UnmanagedType.Struct)] [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), TypeLibFunc((short)0x441)]
        void _Dummy77();
        /// <summary>
        /// Read-write int and the last declared member, so its slot marks the end of the layout
        /// this interface describes.
        /// </summary>
        [DispId(0x3cf)]
        int ReadingOrder { [MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }
}
