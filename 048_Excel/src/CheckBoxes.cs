/*
 * Declares, for the .NET COM interop layer, a dispatch-only interface over a collection of
 * checkbox objects. Through it a caller can create one with Add, count them with Count, fetch one
 * with Item and walk them with foreach. It can also read or set layout, text and state properties
 * on the collection as a whole. Every call becomes an IDispatch::Invoke on a COM object, keyed by
 * the DispId on each member, and a getter and its setter share one id. Arguments and results cross
 * as BSTR strings, VARIANTs, doubles, ints, bools or COM interface pointers, as each MarshalAs or
 * type decides.
 */
namespace Excel {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The Guid is the interface id that QueryInterface matches when a runtime callable wrapper is
    /// cast to this type, so changing it breaks every cast. InterfaceType 2 is
    /// ComInterfaceType.InterfaceIsIDispatch, which binds each call by DispId rather than by member
    /// order. TypeLibType 4112 is FDispatchable (4096) plus FHidden (16). ComImport tells the
    /// runtime that the type is defined in COM.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.GuidAttribute("00020880-0000-0000-C000-000000000046")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4112)))]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(((short)(2)))]
    public interface CheckBoxes {
        
        /// <summary>
        /// Returns an Application interface, marshaled as a COM interface pointer; the property and
        /// its getter both carry DispId 148, which is the only key Invoke uses.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(148)]
        Application Application {
            // InternalCall means the runtime, not managed IL, supplies this accessor's body and
            // routes it to the COM object; the same MethodImpl pair recurs on every member below.
            [System.Runtime.InteropServices.DispIdAttribute(148)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Read-only; the XlCreator value crosses as its underlying integer, so a number with no
        /// named member still arrives as an enum value and a switch over it needs a default branch.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(149)]
        XlCreator Creator {
            [System.Runtime.InteropServices.DispIdAttribute(149)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Typed only as object because the result comes back as a raw IDispatch pointer; callers
        /// must cast it or use dynamic to reach its members.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(150)]
        object Parent {
            [System.Runtime.InteropServices.DispIdAttribute(150)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }
        
        /// <summary>
        /// TypeLibFunc 0x441 combines FRestricted (1), FHidden (0x40) and FNonBrowsable (0x400),
        /// which keeps this member out of type browsers; DispId 0x10003 has 3 in its low part,
        /// matching the numeral in the name.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x10003)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(0x441)))]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void _Dummy3();
        
        /// <summary>
        /// Takes no arguments and returns a VARIANT converted to a managed object; nothing here
        /// fixes its runtime type, so callers should test it before casting.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(602)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object BringToFront();
        
        /// <summary>
        /// Binding goes by DispId 551, not by name, so renaming the method leaves calls working,
        /// while changing the id sends them to another member.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(551)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object Copy();
        
        /// <summary>
        /// These are C# default parameters, compiled into each caller, so a changed default reaches
        /// a caller only after it recompiles. Both enums are sent as their integer values and
        /// marked In, so nothing flows back through them.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(213)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object CopyPicture([System.Runtime.InteropServices.InAttribute()] XlPictureAppearance Appearance = XlPictureAppearance.xlPrinter, [System.Runtime.InteropServices.InAttribute()] XlCopyPictureFormat Format = XlCopyPictureFormat.xlPicture);
        
        /// <summary>
        /// Same shape as Copy: no arguments and a VARIANT result; only DispId 565 separates the two
        /// calls.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(565)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object Cut();
        
        /// <summary>
        /// DispId 117 with no arguments; the VARIANT result is converted to object just as for the
        /// other actions.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(117)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object Delete();
        
        /// <summary>
        /// Unlike the VARIANT-returning actions, this returns a raw IDispatch pointer typed as
        /// object, so the caller gets a COM object that must be cast or used through dynamic.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1039)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object Duplicate();
        
        /// <summary>
        /// A bool crosses IDispatch as a VARIANT_BOOL, where true is -1 and false is 0. The
        /// marshaler converts in both directions, so managed code only sees true or false.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(600)]
        bool Enabled {
            // The getter and the setter share DispId 600 and differ only in the invoke kind,
            // property-get versus property-put.
            [System.Runtime.InteropServices.DispIdAttribute(600)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // The In attribute marks the new value as input only; the setter returns nothing, so a
            // value the COM object refuses shows up only as an error from the call.
            [System.Runtime.InteropServices.DispIdAttribute(600)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Height, Left, Top and Width are plain doubles passed unchanged. The interface has no
        /// range or unit check, so negatives or NaN reach the COM object as given.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(123)]
        double Height {
            [System.Runtime.InteropServices.DispIdAttribute(123)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // Each setter is its own Invoke, so moving and resizing through Left, Top, Width and
            // Height costs four calls, whereas Add takes all four values at once.
            [System.Runtime.InteropServices.DispIdAttribute(123)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Hidden, restricted and non-browsable like _Dummy3; 0x1000C is 65548, whose low part 0xC
        /// is 12, the numeral in the name.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x1000C)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(0x441)))]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void _Dummy12();
        
        /// <summary>
        /// Shares the double handling described for Height; DispId 127 is what separates it from
        /// Top at 126.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(127)]
        double Left {
            [System.Runtime.InteropServices.DispIdAttribute(127)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(127)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// A read-write bool carried as VARIANT_BOOL, the same as Enabled; the interface puts no
        /// ordering between this setter and any other.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(269)]
        bool Locked {
            [System.Runtime.InteropServices.DispIdAttribute(269)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(269)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Low part of 0x1000F is 15, matching the name; it carries the same 0x441 flags as the
        /// other underscored members.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x1000F)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(0x441)))]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void _Dummy15();
        
        /// <summary>
        /// Both accessors carry TypeLibFunc 64, the FHidden flag, so type browsers hide the
        /// property while code can still call it. The value crosses as a BSTR that is converted to
        /// and from a managed string.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(596)]
        string OnAction {
            [System.Runtime.InteropServices.DispIdAttribute(596)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            // A null managed string marshals as a null BSTR; the interface does not say how the
            // COM object treats that, so callers should not rely on it.
            [System.Runtime.InteropServices.DispIdAttribute(596)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Marshaled as a VARIANT in both directions, so the setter takes any managed value the
        /// marshaler can convert: a boxed int goes as VT_I4 and a string as VT_BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(617)]
        object Placement {
            [System.Runtime.InteropServices.DispIdAttribute(617)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            get;
            // A value the marshaler cannot turn into a VARIANT fails in managed code before the
            // COM object is reached.
            [System.Runtime.InteropServices.DispIdAttribute(617)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }
        
        /// <summary>
        /// A bool property at DispId 618; its get and put pair behaves like Enabled.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(618)]
        bool PrintObject {
            [System.Runtime.InteropServices.DispIdAttribute(618)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(618)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Replace is optional: a C# caller that omits it passes Type.Missing, which the marshaler
        /// sends as VT_ERROR with DISP_E_PARAMNOTFOUND, the COM marker for an omitted argument.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(235)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object Select([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Replace);
        
        /// <summary>
        /// Same signature as BringToFront, with no arguments and a VARIANT result; only DispId 605
        /// tells them apart.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(605)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object SendToBack();
        
        /// <summary>
        /// Double handling as for Height; DispId 126 sits next to Left at 127, so swapping ids
        /// would swap the two axes without any compile error.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(126)]
        double Top {
            [System.Runtime.InteropServices.DispIdAttribute(126)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(126)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// 0x10016 is 65558, whose low part 0x16 is 22, the numeral in the name; it is hidden and
        /// restricted like the others.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x10016)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(0x441)))]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void _Dummy22();
        
        /// <summary>
        /// A bool property at DispId 558, carried as VARIANT_BOOL.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(558)]
        bool Visible {
            [System.Runtime.InteropServices.DispIdAttribute(558)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(558)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Double handling as for Height, at DispId 122.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(122)]
        double Width {
            [System.Runtime.InteropServices.DispIdAttribute(122)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(122)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Only a getter exists, so assigning ZOrder does not compile.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(622)]
        int ZOrder {
            [System.Runtime.InteropServices.DispIdAttribute(622)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Returns a ShapeRange interface pointer under DispId 1528.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1528)]
        ShapeRange ShapeRange {
            [System.Runtime.InteropServices.DispIdAttribute(1528)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Caption (DispId 139) and Text (DispId 138) are separate members with their own ids, even
        /// though both are BSTR strings, so setting one is a different Invoke from setting the
        /// other.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(139)]
        string Caption {
            [System.Runtime.InteropServices.DispIdAttribute(139)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(139)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// IndexerName renames the indexer's underlying property to Characters, so C# writes
        /// this[Start, Length] while reflection sees Characters. Both arguments are optional
        /// VARIANTs; for example, this[1, 5] sends two VT_I4 values, and Type.Missing in either
        /// slot sends the omitted-argument marker.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(603)]
        [System.Runtime.CompilerServices.IndexerNameAttribute("Characters")]
        Characters this[[System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Start, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Length] {
            // There is no setter, so the indexer is read-only; its result is a Characters
            // interface pointer.
            [System.Runtime.InteropServices.DispIdAttribute(603)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// All four arguments are optional VARIANTs, and Invoke matches them by position. A call
        /// with none sends four omitted-argument markers; passing only SpellLang by name makes C#
        /// fill the first three with Type.Missing.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(505)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object CheckSpelling([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object CustomDictionary, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object IgnoreUppercase, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object AlwaysSuggest, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object SpellLang);
        
        /// <summary>
        /// A bool property at DispId 616 with the usual VARIANT_BOOL conversion.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(616)]
        bool LockedText {
            [System.Runtime.InteropServices.DispIdAttribute(616)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(616)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// A BSTR string both ways at DispId 138, separate from Caption.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(138)]
        string Text {
            [System.Runtime.InteropServices.DispIdAttribute(138)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            // The setter's BStr MarshalAs must match the getter's; the string is converted to a
            // BSTR for the put call.
            [System.Runtime.InteropServices.DispIdAttribute(138)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// VARIANT-typed, so the managed type chosen matters: a boxed char marshals as VT_UI2,
        /// while a one-character string marshals as VT_BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(846)]
        object Accelerator {
            [System.Runtime.InteropServices.DispIdAttribute(846)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(846)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }
        
        /// <summary>
        /// A read-only Border interface pointer; the interface offers no way to replace it, only to
        /// read it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(128)]
        Border Border {
            [System.Runtime.InteropServices.DispIdAttribute(128)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// DispId 0 is DISPID_VALUE, the member COM clients reach when they use the object itself
        /// as a value. It is an int and is distinct from Value at DispId 6. TypeLibFunc 0x400 is
        /// FNonBrowsable, which hides it from browsers without blocking calls.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        int _Default {
            [System.Runtime.InteropServices.DispIdAttribute(0)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(0x400)))]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // The setter shares DispId 0, so a property-put on the object's default value lands
            // here.
            [System.Runtime.InteropServices.DispIdAttribute(0)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(0x400)))]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// A bool property at DispId 1122, converted like Enabled.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1122)]
        bool Display3DShading {
            [System.Runtime.InteropServices.DispIdAttribute(1122)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1122)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// A read-only Interior interface pointer at DispId 129.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(129)]
        Interior Interior {
            [System.Runtime.InteropServices.DispIdAttribute(129)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// A BSTR string both ways; the interface neither parses nor checks its contents, and the
        /// COM object receives the text exactly as given.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1058)]
        string LinkedCell {
            [System.Runtime.InteropServices.DispIdAttribute(1058)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1058)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// VARIANT-typed, like Accelerator, so the same rules on boxed types apply.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1121)]
        object PhoneticAccelerator {
            [System.Runtime.InteropServices.DispIdAttribute(1121)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1121)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }
        
        /// <summary>
        /// The getter returns whatever the marshaler makes of the VARIANT: VT_I4 becomes a boxed
        /// int and VT_EMPTY becomes null. Callers should check for null and test the type before
        /// casting.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        object Value {
            [System.Runtime.InteropServices.DispIdAttribute(6)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(6)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }
        
        /// <summary>
        /// Takes four positional doubles in the order Left, Top, Width, Height. Because all four
        /// share one type, swapping two still compiles; Add(10, 20, 100, 15) passes Left 10, Top
        /// 20, Width 100, Height 15. Returns a typed CheckBox interface, unlike Item.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(181)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        CheckBox Add([System.Runtime.InteropServices.InAttribute()] double Left, [System.Runtime.InteropServices.InAttribute()] double Top, [System.Runtime.InteropServices.InAttribute()] double Width, [System.Runtime.InteropServices.InAttribute()] double Height);
        
        /// <summary>
        /// Each read is a separate Invoke, so a loop that tests Count on every pass makes one
        /// cross-boundary call per iteration; reading it once into a local avoids that.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(118)]
        int Count {
            [System.Runtime.InteropServices.DispIdAttribute(118)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Takes no arguments and returns a GroupObject interface pointer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(46)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        GroupObject Group();
        
        /// <summary>
        /// Index is a VARIANT, so an int goes as VT_I4 and a string as VT_BSTR. The result is a raw
        /// IDispatch pointer typed as object, and casting it to CheckBox needs a QueryInterface
        /// that the COM object must answer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(170)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object Item([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index);
        
        /// <summary>
        /// DispId -4 is DISPID_NEWENUM. The custom marshaler wraps the returned IEnumVARIANT in a
        /// managed IEnumerator, which is what lets foreach walk the collection, with each element
        /// arriving as object. The marshaler type name is split only by string concatenation and
        /// must stay one assembly-qualified name. Flag 0x400 hides the member from browsers.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(0x400)))]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomM" +
            "arshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" +
            "")]
        System.Collections.IEnumerator GetEnumerator();
    }
}
