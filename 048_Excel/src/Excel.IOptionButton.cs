/*
 * Declares a COM interop contract through which managed code drives an option-button object that
 * lives in an unmanaged server. Every accessor and method is an InternalCall stub with no managed
 * body: the runtime routes each call through a runtime-callable wrapper into the COM object.
 * Values cross the boundary by the MarshalAs rules on each member. Object-typed results arrive as
 * VARIANTs, strings as BSTRs, and sub-objects as interface pointers wrapped in the interface types
 * the members name. No state is kept on the managed side, so every read asks the COM object again.
 */
using System;
using System.Runtime.InteropServices;

namespace Excel
{
    /// <summary>
    /// The GUID is the interface identifier the runtime uses in QueryInterface when a COM object is
    /// cast to this interface, so a changed GUID makes such casts throw InvalidCastException unless
    /// the object answers to the new identifier. ComImport tells the runtime the type is defined in
    /// COM rather than implemented in managed code. With no InterfaceTypeAttribute the interface is
    /// treated as dual, so member order fixes vtable slots and must not be rearranged.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute((global::System.Int16)4112)]
    [global::System.Runtime.InteropServices.GuidAttribute("00020881-0001-0000-C000-000000000046")]
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    public interface IOptionButton
    {
        /// <summary>
        /// DispIds identify each member for IDispatch::Invoke and must equal the numbers the COM
        /// server assigns. The declaration cannot check them, so a mismatched number is only
        /// noticed, if at all, when the call is made.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(148)]
        Application Application
        {
            // Only a getter is declared, so Application is read-only from managed code. Interface
            // marshaling hands back a COM pointer that the runtime wraps, and that wrapper holds a
            // COM reference until it is released or collected.
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// With no MarshalAs, XlCreator crosses as its underlying integer. A number the enum does
        /// not name still arrives as an undefined XlCreator value rather than raising an exception.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(149)]
        XlCreator Creator
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Because Parent is declared as object, callers get no compile-time members and must cast
        /// the result to a known interface or use dynamic.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(150)]
        object Parent
        {
            // IDispatch marshaling means the value arrives as a dispatch pointer, which the
            // runtime wraps before returning it.
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }
        
        /// <summary>
        /// Read-only Range result built from an interface pointer. Each read makes a new COM call,
        /// so two reads are not guaranteed to return the same wrapper instance.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(615)]
        Range BottomRightCell
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// The action methods declared without arguments return a VARIANT marshaled to object,
        /// which callers may ignore. The signatures do not use PreserveSig, so a failing HRESULT
        /// from the server surfaces as a COMException or a mapped .NET exception instead of a
        /// return code.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        object BringToFront();
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        object Copy();
        
        /// <summary>
        /// C# default values are compiled into each caller's call site, so omitting Appearance and
        /// Format sends xlPrinter and xlPicture. Changing these defaults reaches callers only after
        /// they are recompiled. InAttribute marks both enums as flowing only into the server.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        object CopyPicture([global::System.Runtime.InteropServices.InAttribute()] XlPictureAppearance Appearance = XlPictureAppearance.xlPrinter, [global::System.Runtime.InteropServices.InAttribute()] XlCopyPictureFormat Format = XlCopyPictureFormat.xlPicture);
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        object Cut();
        
        /// <summary>
        /// Delete leaves the managed wrapper alive. Its COM reference is dropped only when the
        /// wrapper is released or collected, so code that keeps the variable can still attempt
        /// calls through it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        object Delete();
        
        /// <summary>
        /// Unlike the other action methods, Duplicate's result is marshaled as IDispatch. The
        /// returned object is therefore a dispatch pointer that callers cast or use through
        /// dynamic, not a general VARIANT.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object Duplicate();
        
        /// <summary>
        /// A bool without MarshalAs on a COM interface crosses as VARIANT_BOOL, where true is -1
        /// and false is 0. The runtime converts in both directions, so managed code sees ordinary
        /// true and false.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(600)]
        bool Enabled
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Height, Left, Top and Width are read-write doubles passed by value. Because the setter
        /// returns nothing, any adjustment the server makes to an assigned value is visible only by
        /// reading the property back.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(123)]
        double Height
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Index has no setter, so assigning it is a compile error rather than a runtime COM
        /// failure.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(486)]
        int Index
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [global::System.Runtime.InteropServices.DispIdAttribute(127)]
        double Left
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Locked, PrintObject, Visible, LockedText and Display3DShading follow the same
        /// VARIANT_BOOL pattern as Enabled. Each assignment is a separate COM call, so setting
        /// several of them is not atomic from the managed side.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(269)]
        bool Locked
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// For BSTR marshaling, a new BSTR is allocated on each set, and the returned BSTR is
        /// copied into a managed string and freed on each get. The managed string therefore does
        /// not share the server's storage. A null string is sent as a null BSTR.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(110)]
        string Name
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Both accessors carry the same TypeLibFuncAttribute value copied from the type library.
        /// That attribute is metadata only and does not change how the BSTR is marshaled.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(596)]
        string OnAction
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.TypeLibFuncAttribute((global::System.Int16)64)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.TypeLibFuncAttribute((global::System.Int16)64)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Placement is a VARIANT in both directions, so the setter accepts any value the marshaler
        /// can turn into a VARIANT, such as an int or an enum's underlying number. Type checking
        /// happens only at call time on the server side, not at compile time.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(617)]
        object Placement
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
            get;
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }
        
        [global::System.Runtime.InteropServices.DispIdAttribute(618)]
        bool PrintObject
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Replace is optional. A C# caller may omit it, and the compiler then passes Type.Missing,
        /// which the marshaler sends as a VT_ERROR VARIANT holding DISP_E_PARAMNOTFOUND, the COM
        /// marker for an absent argument.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        object Select([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Replace);
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        object SendToBack();
        
        [global::System.Runtime.InteropServices.DispIdAttribute(126)]
        double Top
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Like BottomRightCell, this returns a Range wrapper fetched from the server on every
        /// read. Holding many such wrappers keeps their COM references alive until they are
        /// released or finalized.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(620)]
        Range TopLeftCell
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        [global::System.Runtime.InteropServices.DispIdAttribute(558)]
        bool Visible
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        [global::System.Runtime.InteropServices.DispIdAttribute(122)]
        double Width
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            set;
        }

        /// <summary>
        /// ZOrder has only a getter, so the ordering cannot be changed by assigning a number here;
        /// it can only be read.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(622)]
        int ZOrder
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// ShapeRange is another read-only sub-object getter, and its result is wrapped from an
        /// interface pointer like Range and Application.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1528)]
        ShapeRange ShapeRange
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Caption and Text have separate DispIds, so the server receives them as distinct members
        /// even though both are read-write BSTR strings. Whether they share storage is decided by
        /// the server, not by this declaration.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(139)]
        string Caption
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// IndexerNameAttribute makes the compiled indexer appear as a property named Characters,
        /// so other languages see that name while C# code writes obj[start, length]. Both arguments
        /// are optional VARIANTs, and passing Type.Missing for either marks it as absent.
        /// </summary>
        [global::System.Runtime.CompilerServices.IndexerNameAttribute("Characters")]
        [global::System.Runtime.InteropServices.DispIdAttribute(603)]
        Characters this[[global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Start, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Length]
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// All four arguments are optional VARIANTs, so a caller can supply only the ones it needs.
        /// For example, CheckSpelling(IgnoreUppercase: true) sends true for that argument, and the
        /// other three travel as missing-argument markers.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        object CheckSpelling([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object CustomDictionary, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object IgnoreUppercase, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object AlwaysSuggest, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object SpellLang);
        
        [global::System.Runtime.InteropServices.DispIdAttribute(616)]
        bool LockedText
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Text is marshaled like Name: a fresh BSTR on set, and a managed copy of the returned
        /// BSTR on get.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(138)]
        string Text
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Accelerator and PhoneticAccelerator are VARIANT-typed rather than string. A read may
        /// yield a string, another value type, or null when the server returns an empty VARIANT, so
        /// callers should test the runtime type before casting.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(846)]
        object Accelerator
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
            get;
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }
        
        /// <summary>
        /// Border and Interior return sub-object wrappers that forward each call to the server and
        /// keep no local copy, so a setting made through them takes effect immediately.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(128)]
        Border Border
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// DispId 0 is the COM default member, which late-bound clients invoke when they use the
        /// object itself as a value. Here it is an int in both directions and is separate from
        /// Value at DispId 6, so the two go through different dispatch ids.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0)]
        int _Default
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.TypeLibFuncAttribute((global::System.Int16)1024)]
            get;
            // As with OnAction, the TypeLibFuncAttribute value on both accessors is metadata only.
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.TypeLibFuncAttribute((global::System.Int16)1024)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        [global::System.Runtime.InteropServices.DispIdAttribute(1122)]
        bool Display3DShading
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        [global::System.Runtime.InteropServices.DispIdAttribute(129)]
        Interior Interior
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// LinkedCell is exchanged as a BSTR string, not as a Range, so the server receives
        /// whatever text the caller supplies and does any interpretation of it at call time.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1058)]
        string LinkedCell
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Marshaled the same way as Accelerator, so the same runtime-type check applies to values
        /// read back.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1121)]
        object PhoneticAccelerator
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
            get;
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }
        
        /// <summary>
        /// Value crosses as a VARIANT, so a read returns whatever type the server supplies and an
        /// assignment accepts any marshalable value. For example, assigning the int 1 sends a VT_I4
        /// VARIANT containing 1.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(6)]
        object Value
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
            get;
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }
        
        /// <summary>
        /// GroupBox has no setter, so the association can only be read through this interface. Its
        /// result is wrapped from an interface pointer like the other sub-object getters.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(833)]
        GroupBox GroupBox
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
    }
}
