#pragma warning disable CS1591
#pragma warning disable CS0108
#pragma warning disable CS0649

namespace Excel
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Security;
    
    
    /// <summary>
    /// ComImport with InterfaceIsIDispatch means no vtable layout is relied on: renaming or
    /// reordering members is harmless, but changing a DispIdAttribute value sends calls to a
    /// different server member. The GUID must stay equal to the interface ID the server reports, or
    /// casts of returned objects to this interface fail.
    /// </summary>
    [ComImport]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDispatchable)]
    [GuidAttribute("000208D0-0000-0000-C000-000000000046")]
    public interface ChartObjects
    {
        /// <summary>
        /// The returned pointer is wrapped as the typed Excel.Application interface because of the
        /// Interface marshaling on the getter, so callers need no cast.
        /// </summary>
        [DispIdAttribute(148)]
        Excel.Application Application
        {
            [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispIdAttribute(148)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispIdAttribute(149)]
        Excel.XlCreator Creator
        {
            [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispIdAttribute(149)]
            get;
        }

        /// <summary>
        /// Parent comes back as a bare IDispatch wrapped in object, because its type is not fixed
        /// here; callers must cast it to whatever interface they expect.
        /// </summary>
        [DispIdAttribute(150)]
        object Parent
        {
            [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispIdAttribute(150)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// The flags value 1089 combines TypeLibFuncFlags FRestricted, FHidden and FNonBrowsable,
        /// so this member is kept out of browsing tools; its dispatch ID sits in a separate range
        /// starting at 65536.
        /// </summary>
        [TypeLibFuncAttribute((short)1089)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispIdAttribute(65539)]
        void _Dummy3();
        /// <summary>
        /// Methods whose return is marked Struct hand back the server's VARIANT result as a boxed
        /// object, which may be null when the server returns nothing.
        /// </summary>
        [DispIdAttribute(602)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object BringToFront();
        [DispIdAttribute(551)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object Copy();
        /// <summary>
        /// These defaults are C# optional parameters, so they are compiled into each caller;
        /// changing them here affects only code recompiled against this declaration.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispIdAttribute(213)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object CopyPicture([In] Excel.XlPictureAppearance Appearance = Excel.XlPictureAppearance.xlPrinter, [In] Excel.XlCopyPictureFormat Format = Excel.XlCopyPictureFormat.xlPicture);

        [DispIdAttribute(565)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object Cut();
        [DispIdAttribute(117)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object Delete();
        /// <summary>
        /// Duplicate returns an untyped IDispatch wrapper, so the copy has to be cast before its
        /// members can be used.
        /// </summary>
        [DispIdAttribute(1039)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object Duplicate();
        /// <summary>
        /// A read-write property uses one dispatch ID for both accessors; COM tells the getter from
        /// the setter by the property-get versus property-put call type.
        /// </summary>
        [DispIdAttribute(600)]
        bool Enabled
        {
            [DispIdAttribute(600)]
            [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            get;
            [DispIdAttribute(600)]
            [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [DispIdAttribute(123)]
        double Height
        {
            [DispIdAttribute(123)]
            [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            get;
            [DispIdAttribute(123)]
            [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// Like _Dummy3, this is a restricted, hidden, non-browsable slot carrying its own
        /// high-range dispatch ID.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispIdAttribute(65548)]
        [TypeLibFuncAttribute((short)1089)]
        void _Dummy12();
        [DispIdAttribute(127)]
        double Left
        {
            [DispIdAttribute(127)]
            [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            get;
            [DispIdAttribute(127)]
            [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [DispIdAttribute(269)]
        bool Locked
        {
            [DispIdAttribute(269)]
            [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            get;
            [DispIdAttribute(269)]
            [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispIdAttribute(65551)]
        [TypeLibFuncAttribute((short)1089)]
        void _Dummy15();
        /// <summary>
        /// The 64 flag (FHidden) hides OnAction from browsers without restricting it; strings are
        /// marshaled as BSTR in both directions.
        /// </summary>
        [DispIdAttribute(596)]
        string OnAction
        {
            [DispIdAttribute(596)]
            [TypeLibFuncAttribute((short)64)]
            [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispIdAttribute(596)]
            [TypeLibFuncAttribute((short)64)]
            [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Placement travels as a VARIANT both ways, so the setter accepts any boxed value and
        /// leaves checking it to the server.
        /// </summary>
        [DispIdAttribute(617)]
        object Placement
        {
            [DispIdAttribute(617)]
            [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            [DispIdAttribute(617)]
            [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }

        [DispIdAttribute(618)]
        bool PrintObject
        {
            [DispIdAttribute(618)]
            [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            get;
            [DispIdAttribute(618)]
            [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// Replace is Optional: when a C# caller omits it, the compiler passes Type.Missing, which
        /// tells the server that no argument was supplied.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispIdAttribute(235)]
        object Select([In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Replace);
        [DispIdAttribute(605)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object SendToBack();
        [DispIdAttribute(126)]
        double Top
        {
            [DispIdAttribute(126)]
            [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            get;
            [DispIdAttribute(126)]
            [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// Another restricted, hidden, non-browsable placeholder with its own high-range dispatch
        /// ID.
        /// </summary>
        [DispIdAttribute(65558)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [TypeLibFuncAttribute((short)1089)]
        void _Dummy22();
        [DispIdAttribute(558)]
        bool Visible
        {
            [DispIdAttribute(558)]
            [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            get;
            [DispIdAttribute(558)]
            [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [DispIdAttribute(122)]
        double Width
        {
            [DispIdAttribute(122)]
            [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            get;
            [DispIdAttribute(122)]
            [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [TypeLibFuncAttribute((short)1089)]
        [DispIdAttribute(65561)]
        void _Dummy25();
        /// <summary>
        /// ShapeRange is read-only here and comes back already typed as Excel.ShapeRange.
        /// </summary>
        [DispIdAttribute(1528)]
        Excel.ShapeRange ShapeRange
        {
            [DispIdAttribute(1528)]
            [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// The three placeholders here occupy consecutive dispatch IDs 65563 to 65565 and carry the
        /// same restricted, hidden, non-browsable flags.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispIdAttribute(65563)]
        [TypeLibFuncAttribute((short)1089)]
        void _Dummy27();
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispIdAttribute(65564)]
        [TypeLibFuncAttribute((short)1089)]
        void _Dummy28();
        [DispIdAttribute(65565)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [TypeLibFuncAttribute((short)1089)]
        void _Dummy29();
        [DispIdAttribute(619)]
        bool RoundedCorners
        {
            [DispIdAttribute(619)]
            [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            get;
            [DispIdAttribute(619)]
            [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// Border and Interior are getter-only: callers change formatting through the returned
        /// objects, not by assigning new ones.
        /// </summary>
        [DispIdAttribute(128)]
        Excel.Border Border
        {
            [DispIdAttribute(128)]
            [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispIdAttribute(129)]
        Excel.Interior Interior
        {
            [DispIdAttribute(129)]
            [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispIdAttribute(103)]
        bool Shadow
        {
            [DispIdAttribute(103)]
            [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            get;
            [DispIdAttribute(103)]
            [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// Arguments are positional doubles in the order Left, Top, Width, Height; for example
        /// Add(10, 20, 300, 200) puts a 300-by-200 object 10 across and 20 down, so swapping
        /// arguments silently moves or resizes it.
        /// </summary>
        [DispIdAttribute(181)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Excel.ChartObject Add([In] double Left, [In] double Top, [In] double Width, [In] double Height);
        /// <summary>
        /// Count is read-only and reports the server's current number of items on each call.
        /// </summary>
        [DispIdAttribute(118)]
        int Count
        {
            [DispIdAttribute(118)]
            [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Group is flagged hidden (64), so it is omitted from object browsers, yet it stays
        /// callable and returns a typed Excel.GroupObject.
        /// </summary>
        [DispIdAttribute(46)]
        [TypeLibFuncAttribute((short)64)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Excel.GroupObject Group();
        /// <summary>
        /// Index is passed as a VARIANT, so any value the server accepts can be given; the result
        /// is a plain IDispatch wrapper that callers cast to the item interface they expect.
        /// </summary>
        [DispIdAttribute(170)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object Item([In] [MarshalAs(UnmanagedType.Struct)] object Index);
        /// <summary>
        /// Dispatch ID -4 is the standard DISPID_NEWENUM; the custom marshaler turns the
        /// IEnumVARIANT it returns into an IEnumerator, which is what lets foreach walk the
        /// collection.
        /// </summary>
        [DispIdAttribute(-4)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [TypeLibFuncAttribute((short)1024)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();
    }
}
