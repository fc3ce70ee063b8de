/*
 * Declares a managed view of a COM dispatch interface so C# code can drive drawing objects exposed
 * by a COM server. None of the members has a managed body: ComImport and the Guid name the COM
 * interface, and the runtime turns each property access or method call into a dispatch invocation
 * keyed by the member's DispId rather than by its name. Values cross the boundary as BSTR strings,
 * typed interface pointers, untyped IDispatch objects or VARIANTs boxed in object, so callers must
 * cast untyped results themselves. Members with only a getter are read-only, and the declarations
 * impose no order of calls.
 */
namespace Excel
{
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The Guid is the interface identity the runtime asks the COM object for, so it must stay
    /// exactly as written. InterfaceType 2 is ComInterfaceType.InterfaceIsIDispatch, which makes
    /// the interface dispatch-only: calls bind through the DispId on each member, not through
    /// vtable slot order. Reordering members is therefore harmless, but changing a DispId silently
    /// sends the call to a different member of the server object.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.GuidAttribute("000208A8-0000-0000-C000-000000000046")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4112)))]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(((short)(2)))]
    public interface Drawing {
        
        /// <summary>
        /// The getter returns an interface pointer, which arrives already typed as Application, so
        /// no cast is needed. There is no setter, so assigning this property is a compile error.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(148)]
        Application Application { [System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)))] [System.Runtime.InteropServices.DispIdAttribute(148)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
        
        /// <summary>
        /// Read-only. No MarshalAs is given on the return, so the interop marshaler applies its
        /// default conversion for the declared type when it unpacks the dispatch result.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(149)]
        XlCreator Creator { [System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)))] [System.Runtime.InteropServices.DispIdAttribute(149)] get; }
        
        /// <summary>
        /// Marshaled as IDispatch into a plain object, so the caller gets an untyped COM object and
        /// must cast it to whatever interface it expects. A wrong guess fails at run time with an
        /// invalid cast, not at compile time.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(150)]
        object Parent { [System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)))] [System.Runtime.InteropServices.DispIdAttribute(150)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] get; }
        
        /// <summary>
        /// Read-only and returned as an interface pointer typed as Range. Each read is a separate
        /// dispatch call, so caching the result avoids repeated round trips.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(615)]
        Excel.Range BottomRightCell { [System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)))] [System.Runtime.InteropServices.DispIdAttribute(615)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
        
        /// <summary>
        /// Takes no arguments and returns a VARIANT boxed into object. Callers that only need the
        /// side effect can ignore the result, but it is still marshaled back on every call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(602)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)))]
        object BringToFront();
        
        /// <summary>
        /// Same shape as BringToFront: no arguments and a VARIANT result boxed into object, with
        /// its dispatch keyed by DispId 551.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(551)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)))]
        object Copy();
        
        /// <summary>
        /// The two enum defaults are C# default values, and the compiler bakes them into each
        /// calling site. If they are edited here, existing callers keep sending the old values
        /// until they are recompiled. A call such as CopyPicture() sends xlPrinter and xlPicture
        /// explicitly, not an omitted-argument marker.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(213)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)))]
        object CopyPicture(
                    [System.Runtime.InteropServices.InAttribute()] Excel.XlPictureAppearance Appearance = Excel.XlPictureAppearance.xlPrinter, 
                    [System.Runtime.InteropServices.InAttribute()] Excel.XlCopyPictureFormat Format = Excel.XlCopyPictureFormat.xlPicture);
        
        /// <summary>
        /// No arguments and a boxed VARIANT result. Like the other void-looking actions here, it
        /// returns object rather than void because the dispatch result is declared as a VARIANT.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(565)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)))]
        object Cut();
        
        /// <summary>
        /// Returns a boxed VARIANT. After this call the managed wrapper still exists, so later
        /// member calls through the same reference depend on how the server treats the removed
        /// object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(117)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)))]
        object Delete();
        
        /// <summary>
        /// Unlike the sibling actions, the result is marshaled as IDispatch, not as a VARIANT. The
        /// caller therefore receives a COM object that must be cast to the expected interface
        /// before typed members can be used.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1039)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        [System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)))]
        object Duplicate();
        
        /// <summary>
        /// Read/write bool. As a COM interface argument, bool is marshaled by default as a
        /// VARIANT_BOOL. The setter's In attribute means the value travels one way only.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(600)]
        bool Enabled { [System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)))] [System.Runtime.InteropServices.DispIdAttribute(600)] get; [System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)))] [System.Runtime.InteropServices.DispIdAttribute(600)] [param: System.Runtime.InteropServices.In()] set; }
        
        /// <summary>
        /// Read/write double. The setter's In attribute sends the value by value and nothing is
        /// copied back, so reading the property again is the only way to see what the server
        /// actually stored.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(123)]
        double Height { [System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)))] [System.Runtime.InteropServices.DispIdAttribute(123)] get; [System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)))] [System.Runtime.InteropServices.DispIdAttribute(123)] [param: System.Runtime.InteropServices.In()] set; }
        
        /// <summary>
        /// Read-only int, so assigning it does not compile. Any value it reports comes from the
        /// server at the moment of the call and can change between calls.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(486)]
        int Index { [System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)))] [System.Runtime.InteropServices.DispIdAttribute(486)] get; }
        
        /// <summary>
        /// Read/write double, dispatched through DispId 127. The parameter named Left in AddVertex
        /// is a separate double argument and does not go through this property.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(127)]
        double Left { [System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)))] [System.Runtime.InteropServices.DispIdAttribute(127)] get; [System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)))] [System.Runtime.InteropServices.DispIdAttribute(127)] [param: System.Runtime.InteropServices.In()] set; }
        
        /// <summary>
        /// Read/write bool with the same marshaling as Enabled. Each get or set is an independent
        /// dispatch call, so toggling it means one read and one write.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(269)]
        bool Locked { [System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)))] [System.Runtime.InteropServices.DispIdAttribute(269)] get; [System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)))] [System.Runtime.InteropServices.DispIdAttribute(269)] [param: System.Runtime.InteropServices.In()] set; }
        
        /// <summary>
        /// Both directions are marshaled as BSTR. The getter allocates a new managed string on each
        /// read, and the setter copies the managed string into a BSTR for the call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(110)]
        string Name { [System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)))] [System.Runtime.InteropServices.DispIdAttribute(110)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; [System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)))] [System.Runtime.InteropServices.DispIdAttribute(110)] [param: System.Runtime.InteropServices.In()] [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set; }
        
        /// <summary>
        /// Unlike its neighbours, both accessors also carry TypeLibFunc. That attribute only
        /// records type-library flags as metadata and does not change dispatch, which still binds
        /// by DispId 596 with BSTR marshaling.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(596)]
        string OnAction { [System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)))] [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))] [System.Runtime.InteropServices.DispIdAttribute(596)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; [System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)))] [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))] [System.Runtime.InteropServices.DispIdAttribute(596)] [param: System.Runtime.InteropServices.In()] [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set; }
        
        /// <summary>
        /// A read/write VARIANT exposed as object. Any boxed value compiles on assignment, so
        /// whether a given type is accepted is only found out when the server handles the call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(617)]
        object Placement { [System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)))] [System.Runtime.InteropServices.DispIdAttribute(617)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] get; [System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)))] [System.Runtime.InteropServices.DispIdAttribute(617)] [param: System.Runtime.InteropServices.In()] [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] set; }
        
        /// <summary>
        /// Read/write bool, marshaled the same way as Enabled and Locked.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(618)]
        bool PrintObject { [System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)))] [System.Runtime.InteropServices.DispIdAttribute(618)] get; [System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)))] [System.Runtime.InteropServices.DispIdAttribute(618)] [param: System.Runtime.InteropServices.In()] set; }
        
        /// <summary>
        /// Replace is an optional VARIANT. If a C# caller omits it, the compiler passes
        /// Type.Missing, which the interop marshaler sends as a parameter-not-found VARIANT so the
        /// server sees the argument as absent rather than null.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(235)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)))]
        object Select ([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Replace);
        
        /// <summary>
        /// No arguments and a boxed VARIANT result, the same shape as BringToFront but dispatched
        /// through DispId 605.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(605)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)))]
        object SendToBack();
        
        /// <summary>
        /// Read/write double with the same one-way setter as Left and Height.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(126)]
        double Top { [System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)))] [System.Runtime.InteropServices.DispIdAttribute(126)] get; [System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)))] [System.Runtime.InteropServices.DispIdAttribute(126)] [param: System.Runtime.InteropServices.In()] set; }
        
        /// <summary>
        /// Read-only, returned as a typed Range interface. Along with BottomRightCell it is one of
        /// the two Range-typed getters on this interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(620)]
        Excel.Range TopLeftCell { [System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)))] [System.Runtime.InteropServices.DispIdAttribute(620)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
        
        /// <summary>
        /// Read/write bool. Its value goes through the default VARIANT_BOOL conversion in both
        /// directions.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(558)]
        bool Visible { [System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)))] [System.Runtime.InteropServices.DispIdAttribute(558)] get; [System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)))] [System.Runtime.InteropServices.DispIdAttribute(558)] [param: System.Runtime.InteropServices.In()] set; }
        
        /// <summary>
        /// Read/write double with a one-way setter. Setting Width and Height one after the other
        /// takes two separate dispatch calls, not one atomic update.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(122)]
        double Width { [System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)))] [System.Runtime.InteropServices.DispIdAttribute(122)] get; [System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)))] [System.Runtime.InteropServices.DispIdAttribute(122)] [param: System.Runtime.InteropServices.In()] set; }
        
        /// <summary>
        /// Read-only int, so it can be observed but not assigned here. Changing it has to go
        /// through other members, such as the front and back actions above.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(622)]
        int ZOrder { [System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)))] [System.Runtime.InteropServices.DispIdAttribute(622)] get; }
        
        /// <summary>
        /// Read-only and returned as a typed ShapeRange interface pointer, so no cast is needed to
        /// use its members.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1528)]
        Excel.ShapeRange ShapeRange { [System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)))] [System.Runtime.InteropServices.DispIdAttribute(1528)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
        
        /// <summary>
        /// Read/write bool with default VARIANT_BOOL marshaling.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1063)]
        bool AddIndent { [System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)))] [System.Runtime.InteropServices.DispIdAttribute(1063)] get; [System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)))] [System.Runtime.InteropServices.DispIdAttribute(1063)] [param: System.Runtime.InteropServices.In()] set; }
        
        /// <summary>
        /// Declared as a read/write VARIANT even though its neighbours use bool. Callers must unbox
        /// the result themselves, for example with Convert or a type test, rather than assuming a
        /// bool.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1525)]
        object AutoScaleFont { [System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)))] [System.Runtime.InteropServices.DispIdAttribute(1525)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] get; [System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)))] [System.Runtime.InteropServices.DispIdAttribute(1525)] [param: System.Runtime.InteropServices.In()] [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] set; }
        
        /// <summary>
        /// Read/write bool with a one-way In setter.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(614)]
        bool AutoSize { [System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)))] [System.Runtime.InteropServices.DispIdAttribute(614)] get; [System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)))] [System.Runtime.InteropServices.DispIdAttribute(614)] [param: System.Runtime.InteropServices.In()] set; }
        
        /// <summary>
        /// Read/write string marshaled as BSTR in both directions, the same shape as Name and Text.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(139)]
        string Caption { [System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)))] [System.Runtime.InteropServices.DispIdAttribute(139)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; [System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)))] [System.Runtime.InteropServices.DispIdAttribute(139)] [param: System.Runtime.InteropServices.In()] [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set; }
        
        /// <summary>
        /// C# callers reach this through an indexer, for example drawing[start, length].
        /// IndexerName changes only the metadata property name to Characters, while the call still
        /// binds by DispId 603. Start and Length are VARIANTs, so any boxed value compiles, and the
        /// getter returns a typed Characters interface.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerNameAttribute("Characters")]
        [System.Runtime.InteropServices.DispIdAttribute(603)]
        Excel.Characters this[
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Start, 
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Length] { [System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)))] [System.Runtime.InteropServices.DispIdAttribute(603)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
        
        /// <summary>
        /// All four arguments are optional VARIANTs. Named arguments let a caller pass, say, only
        /// SpellLang, while each omitted one is sent as Type.Missing so the server applies its own
        /// handling for an absent argument. The result is a boxed VARIANT.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(505)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)))]
        object CheckSpelling(
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object CustomDictionary, 
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object IgnoreUppercase, 
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object AlwaysSuggest, 
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object SpellLang);
        
        /// <summary>
        /// Read-only, returned as a typed Font interface. Its own members change the font, but this
        /// property cannot be reassigned.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(146)]
        Excel.Font Font { [System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)))] [System.Runtime.InteropServices.DispIdAttribute(146)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
        
        /// <summary>
        /// Read/write string marshaled as BSTR. The text is passed through as-is, and any parsing
        /// of it happens on the server side of the call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(261)]
        string Formula { [System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)))] [System.Runtime.InteropServices.DispIdAttribute(261)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; [System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)))] [System.Runtime.InteropServices.DispIdAttribute(261)] [param: System.Runtime.InteropServices.In()] [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set; }
        
        /// <summary>
        /// A read/write VARIANT rather than an enum. Reads return a boxed value the caller must
        /// convert, and writes accept any object at compile time.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(136)]
        object HorizontalAlignment { [System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)))] [System.Runtime.InteropServices.DispIdAttribute(136)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] get; [System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)))] [System.Runtime.InteropServices.DispIdAttribute(136)] [param: System.Runtime.InteropServices.In()] [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] set; }
        
        /// <summary>
        /// Read/write bool, separate from Locked, with its own DispId 616.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(616)]
        bool LockedText { [System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)))] [System.Runtime.InteropServices.DispIdAttribute(616)] get; [System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)))] [System.Runtime.InteropServices.DispIdAttribute(616)] [param: System.Runtime.InteropServices.In()] set; }
        
        /// <summary>
        /// A read/write VARIANT like HorizontalAlignment. The boxed type returned can differ from
        /// the type that was assigned, so compare after converting.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(134)]
        object Orientation { [System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)))] [System.Runtime.InteropServices.DispIdAttribute(134)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] get; [System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)))] [System.Runtime.InteropServices.DispIdAttribute(134)] [param: System.Runtime.InteropServices.In()] [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] set; }
        
        /// <summary>
        /// Read/write string marshaled as BSTR in both directions.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(138)]
        string Text { [System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)))] [System.Runtime.InteropServices.DispIdAttribute(138)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; [System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)))] [System.Runtime.InteropServices.DispIdAttribute(138)] [param: System.Runtime.InteropServices.In()] [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set; }
        
        /// <summary>
        /// A read/write VARIANT, handled the same way as HorizontalAlignment.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(137)]
        object VerticalAlignment { [System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)))] [System.Runtime.InteropServices.DispIdAttribute(137)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] get; [System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)))] [System.Runtime.InteropServices.DispIdAttribute(137)] [param: System.Runtime.InteropServices.In()] [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] set; }
        
        /// <summary>
        /// Read/write int sent by value. Any range check on the number is left to the server,
        /// because the declaration accepts any int.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(975)]
        int ReadingOrder { [System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)))] [System.Runtime.InteropServices.DispIdAttribute(975)] get; [System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)))] [System.Runtime.InteropServices.DispIdAttribute(975)] [param: System.Runtime.InteropServices.In()] set; }
        
        /// <summary>
        /// Read-only, returned as a typed Border interface whose own members carry any changes.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(128)]
        Excel.Border Border { [System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)))] [System.Runtime.InteropServices.DispIdAttribute(128)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
        
        /// <summary>
        /// Read-only, returned as a typed Interior interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(129)]
        Excel.Interior Interior { [System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)))] [System.Runtime.InteropServices.DispIdAttribute(129)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
        
        /// <summary>
        /// Read/write bool with default VARIANT_BOOL marshaling.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(103)]
        bool Shadow { [System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)))] [System.Runtime.InteropServices.DispIdAttribute(103)] get; [System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)))] [System.Runtime.InteropServices.DispIdAttribute(103)] [param: System.Runtime.InteropServices.In()] set; }
        
        /// <summary>
        /// Both coordinates are required doubles passed by value, unlike Reshape, where they are
        /// optional VARIANTs. The result is a boxed VARIANT.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(601)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)))]
        object AddVertex([System.Runtime.InteropServices.InAttribute()] double Left, [System.Runtime.InteropServices.InAttribute()] double Top);
        
        /// <summary>
        /// Vertex and Insert are required and strongly typed, while Left and Top are optional
        /// VARIANTs. A call that supplies only Vertex and Insert sends the two coordinates as
        /// Type.Missing, which the server sees as absent arguments.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(604)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)))]
        object Reshape(
                    [System.Runtime.InteropServices.InAttribute()] int Vertex, 
                    [System.Runtime.InteropServices.InAttribute()] bool Insert, 
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Left, 
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Top);
        
        /// <summary>
        /// SpecialName sets the special-name flag on a method with a get_ prefix, but C# still sees
        /// it as an ordinary method, so callers write get_Vertices(i, j) rather than property
        /// syntax. Both indices are optional VARIANTs, and the result is a boxed VARIANT the caller
        /// must inspect before casting.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(621)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(((System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)))]
        [System.Runtime.CompilerServices.SpecialName()]
        object get_Vertices([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index1, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index2);
    }
}
