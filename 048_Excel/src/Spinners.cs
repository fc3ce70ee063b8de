/*
 * Declares a COM interop view of a spreadsheet collection of spinner controls, through which
 * managed code reads and writes the controls' layout, state and value range, and adds, counts,
 * indexes and enumerates them. Every member is implemented by the runtime and reached by its
 * DispId through IDispatch, so the interop layer supplies the bodies. Each property accessor
 * repeats its property's DispId. Objects that are returned come back as wrapped COM references
 * that the caller casts to the interface it needs.
 */
namespace Excel
{
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The Guid must match the interface ID in the server's type library. InterfaceType(2) makes
    /// this a dispatch-only interface, so calls are late-bound through IDispatch::Invoke by DispId
    /// rather than by position. Reordering members is harmless, but changing a DispId sends the
    /// call to a different server member or makes it fail. DefaultMember names _Default as the
    /// member that late-bound callers reach without giving a name.
    /// </summary>
    [Guid("0002088E-0000-0000-C000-000000000046")]
    [DefaultMember("_Default")]
    [TypeLibType(4112)]
    [InterfaceType(2)]
    [ComImport()]
    public interface Spinners
    {
        
        /// <summary>
        /// Read-only. The getter returns an interface pointer wrapped as Application, and it
        /// carries the property's DispId so the get resolves to the same dispatch member.
        /// </summary>
        [DispId(148)]
        Application Application
        {
            [DispId(148)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispId(149)]
        XlCreator Creator
        {
            [DispId(149)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Returned as a raw IDispatch inside object, since this interface fixes no concrete type
        /// for it; the caller must cast it or use late binding.
        /// </summary>
        [DispId(150)]
        object Parent
        {
            [DispId(150)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
        
        /// <summary>
        /// Takes no arguments and returns nothing. TypeLibFunc(1089) combines the restricted,
        /// hidden and non-browsable flags. _Dummy12, _Dummy15 and _Dummy22 are declared the same
        /// way.
        /// </summary>
        [DispId(65539)]
        [TypeLibFunc(1089)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void _Dummy3();
        
        /// <summary>
        /// A return typed object with UnmanagedType.Struct receives a VARIANT, which the marshaler
        /// converts to the matching managed value, or to null for an empty VARIANT. Callers should
        /// not assume a particular result type.
        /// </summary>
        [DispId(602)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object BringToFront();
        
        [DispId(551)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object Copy();
        
        /// <summary>
        /// Both arguments are optional. When they are omitted, the DefaultParameterValue values are
        /// passed, so a bare CopyPicture() sends XlPictureAppearance.xlPrinter and
        /// XlCopyPictureFormat.xlPicture.
        /// </summary>
        [DispId(213)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object CopyPicture([In, Optional, DefaultParameterValue(XlPictureAppearance.xlPrinter)] XlPictureAppearance Appearance, [In, Optional, DefaultParameterValue(XlCopyPictureFormat.xlPicture)] XlCopyPictureFormat Format);
        
        [DispId(565)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object Cut();
        
        [DispId(117)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object Delete();
        
        /// <summary>
        /// Unlike the neighbouring action methods, the result is marshaled as IDispatch, so it
        /// arrives as a COM object reference rather than a converted VARIANT value.
        /// </summary>
        [DispId(1039)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object Duplicate();
        
        /// <summary>
        /// Each settable property pairs a getter and a setter under one DispId. The setter's value
        /// is marked In, so it is only sent to the server and never copied back.
        /// </summary>
        [DispId(600)]
        bool Enabled
        {
            [DispId(600)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            get;
            [DispId(600)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        
        [DispId(123)]
        double Height
        {
            [DispId(123)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            get;
            [DispId(123)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        
        [DispId(65548)]
        [TypeLibFunc(1089)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void _Dummy12();
        
        [DispId(127)]
        double Left
        {
            [DispId(127)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            get;
            [DispId(127)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        
        [DispId(269)]
        bool Locked
        {
            [DispId(269)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            get;
            [DispId(269)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        
        [DispId(65551)]
        [TypeLibFunc(1089)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void _Dummy15();
        
        /// <summary>
        /// Both accessors carry TypeLibFunc(64), the hidden flag, and marshal the string as a BSTR
        /// in each direction; a null managed string crosses as a null BSTR.
        /// </summary>
        [DispId(596)]
        string OnAction
        {
            [DispId(596)]
            [TypeLibFunc(64)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(596)]
            [TypeLibFunc(64)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Typed as a VARIANT-marshaled object rather than an enum, so the getter may return any
        /// value type the server reports and the setter accepts any value. This interface does no
        /// checking, so the server does any validation.
        /// </summary>
        [DispId(617)]
        object Placement
        {
            [DispId(617)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            [DispId(617)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }
        
        [DispId(618)]
        bool PrintObject
        {
            [DispId(618)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            get;
            [DispId(618)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        
        /// <summary>
        /// Replace is optional and marshaled as a VARIANT, so a call site may leave it out.
        /// </summary>
        [DispId(235)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object Select([Optional, In, MarshalAs(UnmanagedType.Struct)] object Replace);
        
        [DispId(605)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object SendToBack();
        
        [DispId(126)]
        double Top
        {
            [DispId(126)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            get;
            [DispId(126)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        
        [DispId(65558)]
        [TypeLibFunc(1089)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void _Dummy22();
        
        [DispId(558)]
        bool Visible
        {
            [DispId(558)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            get;
            [DispId(558)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        
        [DispId(122)]
        double Width
        {
            [DispId(122)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            get;
            [DispId(122)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        
        /// <summary>
        /// Read-only: no setter is declared, so assigning ZOrder does not compile.
        /// </summary>
        [DispId(622)]
        int ZOrder
        {
            [DispId(622)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Marshaled as an interface pointer rather than IDispatch, so it arrives already typed as
        /// ShapeRange.
        /// </summary>
        [DispId(1528)]
        ShapeRange ShapeRange
        {
            [DispId(1528)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// DispId 0 is the standard value member, and the interface's DefaultMember points here.
        /// Late-bound callers that use the object without a member name therefore read or write
        /// this int. TypeLibFunc(1024) marks it non-browsable.
        /// </summary>
        [DispId(0)]
        int _Default
        {
            [DispId(0)]
            [TypeLibFunc(1024)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            get;
            [DispId(0)]
            [TypeLibFunc(1024)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        
        [DispId(1122)]
        bool Display3DShading
        {
            [DispId(1122)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            get;
            [DispId(1122)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        
        /// <summary>
        /// The cell reference crosses as a BSTR in both directions; this interface neither parses
        /// nor checks the string.
        /// </summary>
        [DispId(1058)]
        string LinkedCell
        {
            [DispId(1058)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1058)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Max, Min, SmallChange and Value are plain 32-bit ints on the managed side. The interface
        /// imposes no ordering between Min and Max and no range on Value, so any such rule rests
        /// with the server.
        /// </summary>
        [DispId(842)]
        int Max
        {
            [DispId(842)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            get;
            [DispId(842)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        
        [DispId(843)]
        int Min
        {
            [DispId(843)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            get;
            [DispId(843)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        
        [DispId(844)]
        int SmallChange
        {
            [DispId(844)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            get;
            [DispId(844)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        
        /// <summary>
        /// Although both are ints, Value and _Default are separate dispatch members that differ
        /// only in DispId, 6 versus 0; a named access to Value never reaches _Default.
        /// </summary>
        [DispId(6)]
        int Value
        {
            [DispId(6)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            get;
            [DispId(6)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        
        /// <summary>
        /// The four doubles are passed positionally in the order Left, Top, Width, Height. Swapping
        /// two of them at a call site still compiles and silently sends them to the wrong
        /// parameters. The new control comes back wrapped as a Spinner interface.
        /// </summary>
        [DispId(181)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Spinner Add([In] double Left, [In] double Top, [In] double Width, [In] double Height);
        
        /// <summary>
        /// Read-only. Each read is a separate dispatch call into the server, so a loop bound is
        /// best read once before the loop.
        /// </summary>
        [DispId(118)]
        int Count
        {
            [DispId(118)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Takes no arguments and returns a GroupObject interface pointer rather than a VARIANT.
        /// </summary>
        [DispId(46)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GroupObject Group();
        
        /// <summary>
        /// Index is marshaled as a VARIANT, so an int, a string or another value can be passed, and
        /// the server decides how to interpret it. The result is a raw IDispatch in object that the
        /// caller must cast. No indexer is declared, so C# callers must call Item explicitly.
        /// </summary>
        [DispId(170)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
        
        /// <summary>
        /// DispId -4 is the standard new-enumerator member. The custom marshaler wraps the server's
        /// IEnumVARIANT as an IEnumerator, which lets foreach walk the collection, with each
        /// element arriving as object. The marshaler is named by a fully qualified strong name, so
        /// that CustomMarshalers assembly must load at runtime.
        /// </summary>
        [DispId(-4)]
        [TypeLibFunc(1024)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        System.Collections.IEnumerator GetEnumerator();
    }
}
