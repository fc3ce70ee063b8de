/*
 * Declares a dispatch-only COM interface through which managed code drives a chart legend-key
 * object that lives in another process or component. Every call is routed by the runtime through
 * IDispatch using the DispId on each member, so the numeric IDs, not the order or names of
 * members, decide which remote operation runs. Nothing here holds state; each property read or
 * write is a separate round trip to the COM object. Instances come from other COM calls, such as a
 * property on a parent object, and are cast to this interface rather than constructed.
 */
namespace Excel {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// ComImport plus the Guid ties this interface to an existing COM type, so the identifier must
    /// stay byte-for-byte identical or casts from the runtime callable wrapper will fail.
    /// InterfaceIsIDispatch means no vtable layout is assumed, so members may be reordered safely
    /// while DispIds stay fixed.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.GuidAttribute("000208BC-0000-0000-C000-000000000046")]
    public interface LegendKey {
        
        /// <summary>
        /// Returns whatever VARIANT the COM side produces; UnmanagedType.Struct is the marshaling
        /// for a VARIANT, so the managed caller receives a boxed value or null and should not rely
        /// on a particular type.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(112)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        object ClearFormats();
        
        /// <summary>
        /// Like ClearFormats, the result arrives as a VARIANT boxed into object. A maintainer
        /// adding further methods should copy this same attribute set, since every method and
        /// accessor here uses PreserveSig with InternalCall.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(117)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        object Delete();
        
        /// <summary>
        /// Dispatched under DispId 235; changing that number would invoke a different member on the
        /// COM object without any compile-time error.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(235)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        object Select();
        
        /// <summary>
        /// Marshaled as a COM interface pointer and wrapped in the managed Application type, so the
        /// caller gets a typed wrapper rather than a raw object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(148)]
        Application Application {
            // Read-only: only a getter is declared, so no property-put is ever sent for this
            // DispId.
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Read-only value returned directly as the XlCreator enum; the runtime converts the
        /// underlying integer to that enum without checking that it matches a defined member.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(149)]
        XlCreator Creator {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Unlike Application, the parent comes back as a bare IDispatch pointer typed as object,
        /// because its concrete type is not fixed; callers must cast or use late binding to reach
        /// its members.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(150)]
        object Parent {
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Each access makes a new dispatch call and returns a wrapped interface, so repeated reads
        /// may yield distinct wrapper objects for the same underlying border.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(128)]
        Border Border {
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Returned as an interface pointer like Border; the setting of interior formatting happens
        /// on the returned object, not through this interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(129)]
        Interior Interior {
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// DispId 1663 is far outside the range used by the other members, but the runtime treats
        /// it like any other dispatch identifier.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1663)]
        ChartFillFormat Fill {
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Read-write boolean; the In attribute on the setter parameter marks the value as passed
        /// one way to the COM side, with no copy-back.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(132)]
        bool InvertIfNegative {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute]
            set;
        }
        
        /// <summary>
        /// Plain integer colour value under DispId 73; it is a separate dispatch member from
        /// MarkerBackgroundColorIndex, and nothing in this interface links the two, so any
        /// interaction between them is decided by the COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(73)]
        int MarkerBackgroundColor {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute]
            set;
        }
        
        /// <summary>
        /// Enum-typed counterpart using DispId 74; the managed XlColorIndex is sent as its
        /// underlying integer, so an undefined enum value still reaches the COM side unchanged.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(74)]
        XlColorIndex MarkerBackgroundColorIndex {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute]
            set;
        }
        
        /// <summary>
        /// Integer foreground colour under DispId 75, paired by position with
        /// MarkerForegroundColorIndex at 76 in the same way as the background pair.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(75)]
        int MarkerForegroundColor {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute]
            set;
        }
        
        /// <summary>
        /// Setting this enum is a separate property-put from MarkerForegroundColor; the shown code
        /// gives no ordering requirement between the two.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(76)]
        XlColorIndex MarkerForegroundColorIndex {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute]
            set;
        }
        
        /// <summary>
        /// Integer size passed straight through; no range checking happens on the managed side, so
        /// an out-of-range value is rejected or clamped only by the COM object, if at all.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(231)]
        int MarkerSize {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute]
            set;
        }
        
        /// <summary>
        /// Marker style travels as the XlMarkerStyle enum's underlying integer in both directions.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(72)]
        XlMarkerStyle MarkerStyle {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute]
            set;
        }
        
        /// <summary>
        /// Typed as int rather than an enum, so callers must supply the raw numeric code the COM
        /// side expects; no managed validation applies.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(161)]
        int PictureType {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute]
            set;
        }
        
        /// <summary>
        /// Integer like PictureType and dispatched independently under DispId 162.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(162)]
        int PictureUnit {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute]
            set;
        }
        
        /// <summary>
        /// Read-write boolean sent through its own property-put; each get re-queries the COM object
        /// rather than using a cached value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(163)]
        bool Smooth {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute]
            set;
        }
        
        /// <summary>
        /// Left, Top, Width and Height are read-only doubles; position and size can be read through
        /// this interface but never assigned, since no setters are declared.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(127)]
        double Left {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(126)]
        double Top {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(122)]
        double Width {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(123)]
        double Height {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Read-write boolean under DispId 103, following the same get/set attribute pattern as the
        /// other writable properties.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(103)]
        bool Shadow {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute]
            set;
        }
    }
}
