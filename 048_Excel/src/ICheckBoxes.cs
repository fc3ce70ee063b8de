/*
 * Declares a COM interface for a collection of check-box controls owned by the host application.
 * No member has a managed body: each is marked InternalCall, so the runtime forwards every
 * property access and method call to the COM object behind the interface. Settings such as
 * Enabled, Caption or Value and actions such as Delete or Select go to the COM side as one call on
 * the collection. Count, Item and GetEnumerator reach single objects, and Add creates a new one.
 * Members are declared in the slot order the COM side expects, and placeholder methods keep that
 * order intact.
 */
namespace Excel
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport marks the interface as defined by COM, and the Guid is the interface identifier
    /// the runtime queries for when it casts a COM object to this type. Deriving from IEnumerable
    /// is what lets foreach use the GetEnumerator declared at the end.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable), Guid("00020880-0001-0000-C000-000000000046")]
    public interface ICheckBoxes : IEnumerable
    {
        /// <summary>
        /// DispId gives the dispatch identifier used for late-bound calls. The returned interface
        /// pointer is wrapped in a runtime callable wrapper.
        /// </summary>
        [DispId(0x94)]
        Application Application { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x95)]
        XlCreator Creator { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// Marshaled as IDispatch and typed object, so the caller must cast it or use late binding
        /// to reach its members.
        /// </summary>
        [DispId(150)]
        object Parent { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// Placeholder that occupies an interface slot so every later member lines up with the COM
        /// layout. Removing or reordering it would shift all following calls onto the wrong slot.
        /// PreserveSig stops a failing HRESULT from this slot becoming an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FNonBrowsable)]
        void _Dummy3();

        /// <summary>
        /// A Struct return is a VARIANT that the runtime converts to whatever managed type it
        /// holds, so callers must test or cast the result.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        object BringToFront();

        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        object Copy();

        /// <summary>
        /// When the caller omits them, the printer appearance and picture format defaults written
        /// here are passed.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        object CopyPicture([In] XlPictureAppearance Appearance = XlPictureAppearance.xlPrinter, [In] XlCopyPictureFormat Format = XlCopyPictureFormat.xlPicture);

        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        object Cut();

        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        object Delete();

        /// <summary>
        /// Unlike the VARIANT-returning actions, this returns a raw IDispatch pointer, typed
        /// object.
        /// </summary>
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        object Duplicate();

        [DispId(600)]
        bool Enabled
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            // The value only flows to the COM side. The same pattern holds for every setter below.
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(0x7b)]
        double Height
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// Another slot keeper; see _Dummy3. Its position between Height and Left matters for the
        /// same reason.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FNonBrowsable)]
        void _Dummy12();

        [DispId(0x7f)]
        double Left
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(0x10d)]
        bool Locked
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FNonBrowsable)]
        void _Dummy15();

        /// <summary>
        /// Both directions marshal as BSTR. The getter and setter are hidden in the type library
        /// but remain callable from C#.
        /// </summary>
        [DispId(0x254)]
        string OnAction
        {
            [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [param: In, MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
            set;
        }

        /// <summary>
        /// Typed object and marshaled as a VARIANT, so any value the runtime can convert to a
        /// VARIANT is accepted here. Interpreting it is left to the COM side.
        /// </summary>
        [DispId(0x269)]
        object Placement
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            [param: In, MarshalAs(UnmanagedType.Struct)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(0x26a)]
        bool PrintObject
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// Replace is optional; an omitted argument is passed as a missing-parameter VARIANT rather
        /// than as null.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        object Select([In, Optional, MarshalAs(UnmanagedType.Struct)] object Replace);

        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        object SendToBack();

        [DispId(0x7e)]
        double Top
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FNonBrowsable)]
        void _Dummy22();

        [DispId(0x22e)]
        bool Visible
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(0x7a)]
        double Width
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// No setter is declared, so this value can only be read.
        /// </summary>
        [DispId(0x26e)]
        int ZOrder
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Returns the collection's shapes as a ShapeRange interface wrapper.
        /// </summary>
        [DispId(0x5f8)]
        ShapeRange ShapeRange { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x8b)]
        string Caption
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [param: In, MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// IndexerName makes the C# indexer appear as Characters to other languages. Start and
        /// Length are optional VARIANT arguments, and the indexer returns a Characters interface.
        /// </summary>
        [IndexerName("Characters"), DispId(0x25b)]
        Characters this[[In, Optional, MarshalAs(UnmanagedType.Struct)] object Start, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Length] { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// All four arguments are optional VARIANTs. Any of them may be omitted and is then sent as
        /// a missing parameter.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        object CheckSpelling([In, Optional, MarshalAs(UnmanagedType.Struct)] object CustomDictionary, [In, Optional, MarshalAs(UnmanagedType.Struct)] object IgnoreUppercase, [In, Optional, MarshalAs(UnmanagedType.Struct)] object AlwaysSuggest, [In, Optional, MarshalAs(UnmanagedType.Struct)] object SpellLang);

        [DispId(0x268)]
        bool LockedText
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(0x8a)]
        string Text
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [param: In, MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(0x34e)]
        object Accelerator
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            [param: In, MarshalAs(UnmanagedType.Struct)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(0x80)]
        Border Border { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// DispId 0 is the default member that late-bound callers reach without naming a property.
        /// Here it is an int, and it is hidden from browsing.
        /// </summary>
        [DispId(0)]
        int _Default
        {
            [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
            get;
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
            set;
        }

        [DispId(0x462)]
        bool Display3DShading
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(0x81)]
        Interior Interior { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x422)]
        string LinkedCell
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [param: In, MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// Like Accelerator, this is read and written as a VARIANT rather than as a typed value.
        /// </summary>
        [DispId(0x461)]
        object PhoneticAccelerator
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            [param: In, MarshalAs(UnmanagedType.Struct)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(6)]
        object Value
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            [param: In, MarshalAs(UnmanagedType.Struct)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// The only member that creates an object. The four doubles give its position and size and
        /// are passed by value, and the new control comes back as a CheckBox interface.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        CheckBox Add([In] double Left, [In] double Top, [In] double Width, [In] double Height);

        [DispId(0x76)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        GroupObject Group();

        /// <summary>
        /// Index is marshaled as a VARIANT, so any convertible value can be passed. The result is
        /// an untyped IDispatch, which callers cast to the interface they need.
        /// </summary>
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        object Item([In, MarshalAs(UnmanagedType.Struct)] object Index);

        /// <summary>
        /// The custom marshaler, named by an assembly-qualified string, wraps the COM enumerator as
        /// a managed IEnumerator. This satisfies IEnumerable so foreach walks the collection.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable), MethodImpl(MethodImplOptions.InternalCall)]
        IEnumerator GetEnumerator();
    }
}
