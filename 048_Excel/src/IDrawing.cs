/*
 * Exposes a drawing object from Excel to managed code as a COM interface, so callers can read and
 * change its position, size, text, formatting and vertices. No managed class implements it. A COM
 * object obtained elsewhere is cast to this interface, and the runtime forwards each call to the
 * native object. Strings cross as BSTRs, loosely typed values as VARIANTs, and related objects as
 * interface pointers, as the MarshalAs attributes direct. Because the interface is treated as dual
 * by default, callers can bind through the vtable or late through IDispatch.
 */
namespace Excel;

using global::System;
using global::System.Diagnostics;
using global::System.Runtime.CompilerServices;

/// <summary>
/// ComImport tells the runtime that the interface is defined in COM and identified by the GUID
/// below, so a cast succeeds only if the native object answers QueryInterface for that GUID. No
/// InterfaceType attribute is given, so the runtime treats the interface as dual and calls go
/// through vtable slots in declaration order. Inserting, removing or reordering members would
/// therefore send calls to the wrong native method.
/// </summary>
[global::System.Runtime.InteropServices.ComImport()]
[global::System.Runtime.InteropServices.Guid("000208A8-0001-0000-C000-000000000046")]
[global::System.Runtime.InteropServices.TypeLibType(4112)]
public interface IDrawing
{
    /// <summary>
    /// The DispId is the dispatch identifier used when this member is reached through IDispatch,
    /// for example through dynamic in C#. It must match the identifier the native object reports
    /// for the member.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(148)]
    global::Excel.Application Application
    {
        // InternalCall with no body means the runtime supplies the accessor. It wraps the returned
        // interface pointer in a runtime callable wrapper that is typed as Application.
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        get;
    }

    /// <summary>
    /// The enum crosses the boundary as its underlying integer, so no MarshalAs is needed here.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(149)]
    global::Excel.XlCreator Creator
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
    }

    /// <summary>
    /// Parent comes back as an IDispatch pointer typed only as object, so callers must cast it or
    /// use late binding before calling members on it.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(150)]
    object Parent
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        get;
    }

    /// <summary>
    /// The Range result is an interface pointer wrapped like Application above. The same pattern is
    /// repeated by TopLeftCell, Font, Border, Interior and ShapeRange.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(615)]
    global::Excel.Range BottomRightCell
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        get;
    }

    /// <summary>
    /// This method and the others without parameters return their result as a VARIANT boxed into
    /// object. A VT_EMPTY result unmarshals to null, so check the value before using it.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
    object BringToFront();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
    object Copy();

    /// <summary>
    /// The C# default values apply only when the caller omits the arguments. Calling CopyPicture()
    /// sends xlPrinter and xlPicture, each as its integer enum value.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
    object CopyPicture([global::System.Runtime.InteropServices.In()] global::Excel.XlPictureAppearance Appearance = global::Excel.XlPictureAppearance.xlPrinter, [global::System.Runtime.InteropServices.In()] global::Excel.XlCopyPictureFormat Format = global::Excel.XlCopyPictureFormat.xlPicture);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
    object Cut();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
    object Delete();

    /// <summary>
    /// Unlike the other methods, Duplicate returns an IDispatch pointer instead of a VARIANT, so
    /// the result is always an object reference or null, never a boxed value.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
    object Duplicate();

    /// <summary>
    /// Each read-write property maps to a get and a put under one DispId. bool in a COM interface
    /// marshals as VARIANT_BOOL by default, so true crosses as -1 and false as 0. The [In] on the
    /// setter value marks it as passed only into COM.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(600)]
    bool Enabled
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: global::System.Runtime.InteropServices.In()]
        set;
    }

    /// <summary>
    /// Height, Left, Top and Width are plain doubles with no MarshalAs, so assigning 12.5 to one of
    /// them sends exactly 12.5 through the put accessor.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(123)]
    double Height
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: global::System.Runtime.InteropServices.In()]
        set;
    }

    /// <summary>
    /// Index has only a getter, so assigning to it will not compile.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(486)]
    int Index
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
    }

    [global::System.Runtime.InteropServices.DispId(127)]
    double Left
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: global::System.Runtime.InteropServices.In()]
        set;
    }

    [global::System.Runtime.InteropServices.DispId(269)]
    bool Locked
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: global::System.Runtime.InteropServices.In()]
        set;
    }

    /// <summary>
    /// The getter and setter both use BSTR marshaling, so a managed string goes out as a BSTR and a
    /// returned BSTR becomes a managed string.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(110)]
    string Name
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: global::System.Runtime.InteropServices.In()]
        [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        set;
    }

    /// <summary>
    /// Both accessors carry a TypeLibFunc flag. That attribute is descriptive metadata only and
    /// does not change how the string is marshaled.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(596)]
    string OnAction
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.TypeLibFunc(64)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.TypeLibFunc(64)]
        [param: global::System.Runtime.InteropServices.In()]
        [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        set;
    }

    /// <summary>
    /// Placement is a VARIANT in both directions. Setting it to a boxed int such as 1 sends a VT_I4
    /// VARIANT, and the getter returns whatever boxed value the native side supplies.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(617)]
    object Placement
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: global::System.Runtime.InteropServices.In()]
        [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        set;
    }

    [global::System.Runtime.InteropServices.DispId(618)]
    bool PrintObject
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: global::System.Runtime.InteropServices.In()]
        set;
    }

    /// <summary>
    /// Replace is optional. If the argument is omitted, C# passes Type.Missing, which marshals as a
    /// VT_ERROR VARIANT carrying DISP_E_PARAMNOTFOUND, so the native side sees no argument. Passing
    /// null sends VT_EMPTY instead, which is a real argument.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
    object Select([global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.Optional(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Replace);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
    object SendToBack();

    /// <summary>
    /// Top has the same double get and put shape as Left, so moving the object needs two separate
    /// calls, one for each coordinate.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(126)]
    double Top
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: global::System.Runtime.InteropServices.In()]
        set;
    }

    [global::System.Runtime.InteropServices.DispId(620)]
    global::Excel.Range TopLeftCell
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        get;
    }

    /// <summary>
    /// Visible marshals as VARIANT_BOOL, like Enabled.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(558)]
    bool Visible
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: global::System.Runtime.InteropServices.In()]
        set;
    }

    [global::System.Runtime.InteropServices.DispId(122)]
    double Width
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: global::System.Runtime.InteropServices.In()]
        set;
    }

    /// <summary>
    /// ZOrder can only be read. Changing the stacking order goes through BringToFront or
    /// SendToBack, which are declared above.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(622)]
    int ZOrder
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
    }

    [global::System.Runtime.InteropServices.DispId(1528)]
    global::Excel.ShapeRange ShapeRange
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        get;
    }

    /// <summary>
    /// The text-related members start here and follow the same marshaling rules: bool as
    /// VARIANT_BOOL, strings as BSTR, and loosely typed settings as VARIANT.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(1063)]
    bool AddIndent
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: global::System.Runtime.InteropServices.In()]
        set;
    }

    /// <summary>
    /// AutoScaleFont is typed object, not bool, so the getter returns a boxed VARIANT value and the
    /// setter accepts any value that can be turned into a VARIANT.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(1525)]
    object AutoScaleFont
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: global::System.Runtime.InteropServices.In()]
        [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        set;
    }

    [global::System.Runtime.InteropServices.DispId(614)]
    bool AutoSize
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: global::System.Runtime.InteropServices.In()]
        set;
    }

    /// <summary>
    /// Caption uses BSTR marshaling in both directions, like Name.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(139)]
    string Caption
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: global::System.Runtime.InteropServices.In()]
        [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        set;
    }

    /// <summary>
    /// IndexerName makes the compiler emit this indexer with the name Characters instead of Item,
    /// while C# callers still write drawing[start, length]. Both arguments are VARIANTs, so
    /// drawing[1, 5] sends two VT_I4 values, and an omitted argument is passed as Type.Missing.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(603)]
    [IndexerName("Characters")]
    global::Excel.Characters this[[global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.Optional(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Start, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.Optional(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Length]
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        get;
    }

    /// <summary>
    /// All four parameters are optional VARIANTs, so named arguments work. For example,
    /// CheckSpelling(IgnoreUppercase: true) sends a VARIANT_BOOL in the second slot and
    /// Type.Missing in the other three.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
    object CheckSpelling(
        [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.Optional(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object CustomDictionary,
        [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.Optional(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object IgnoreUppercase,
        [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.Optional(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object AlwaysSuggest,
        [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.Optional(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object SpellLang);

    [global::System.Runtime.InteropServices.DispId(146)]
    global::Excel.Font Font
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        get;
    }

    /// <summary>
    /// Formula and Text are BSTR strings like Caption.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(261)]
    string Formula
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: global::System.Runtime.InteropServices.In()]
        [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        set;
    }

    /// <summary>
    /// HorizontalAlignment, VerticalAlignment and Orientation are VARIANTs rather than enums.
    /// Reading one yields a boxed value whose type depends on the native side, so unbox it with
    /// care.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(136)]
    object HorizontalAlignment
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: global::System.Runtime.InteropServices.In()]
        [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        set;
    }

    [global::System.Runtime.InteropServices.DispId(616)]
    bool LockedText
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: global::System.Runtime.InteropServices.In()]
        set;
    }

    [global::System.Runtime.InteropServices.DispId(134)]
    object Orientation
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: global::System.Runtime.InteropServices.In()]
        [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        set;
    }

    [global::System.Runtime.InteropServices.DispId(138)]
    string Text
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: global::System.Runtime.InteropServices.In()]
        [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        set;
    }

    [global::System.Runtime.InteropServices.DispId(137)]
    object VerticalAlignment
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: global::System.Runtime.InteropServices.In()]
        [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        set;
    }

    /// <summary>
    /// ReadingOrder is a plain int rather than a VARIANT, unlike the alignment properties above.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(975)]
    int ReadingOrder
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: global::System.Runtime.InteropServices.In()]
        set;
    }

    [global::System.Runtime.InteropServices.DispId(128)]
    global::Excel.Border Border
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        get;
    }

    [global::System.Runtime.InteropServices.DispId(129)]
    global::Excel.Interior Interior
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        get;
    }

    /// <summary>
    /// Shadow marshals as VARIANT_BOOL, like Enabled.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(103)]
    bool Shadow
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: global::System.Runtime.InteropServices.In()]
        set;
    }

    /// <summary>
    /// AddVertex takes two required doubles by value. No argument can be omitted, and the result
    /// comes back as a boxed VARIANT.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
    object AddVertex([global::System.Runtime.InteropServices.In()] double Left, [global::System.Runtime.InteropServices.In()] double Top);

    /// <summary>
    /// Vertex and Insert are required and come first. Left and Top are optional VARIANTs that are
    /// sent as Type.Missing when omitted, so reordering these parameters would shift values into
    /// the wrong native slots.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
    object Reshape([global::System.Runtime.InteropServices.In()] int Vertex, [global::System.Runtime.InteropServices.In()] bool Insert, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.Optional(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Left, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.Optional(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Top);

    /// <summary>
    /// SpecialName marks get_Vertices as a property getter that takes parameters. C# cannot declare
    /// such a named property, so callers invoke get_Vertices(...) as a method. Both indexes are
    /// optional VARIANTs, and a returned VARIANT holding a SAFEARRAY unmarshals as a managed
    /// System.Array.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
    [SpecialName]
    object get_Vertices([global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.Optional(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Index1, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.Optional(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Index2);
}
