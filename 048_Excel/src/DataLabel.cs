/*
 * Declares a managed view of a COM chart data-label object so C# code can read and change a
 * label's text, position, formatting and the parts of the data point it shows. Every member binds
 * late: the runtime turns each property access or method call into an IDispatch invoke keyed by
 * the member's DispId, and the COM server supplies the implementation and all state. Getters and
 * setters of one property share a single DispId and differ only in invoke kind. Several values are
 * typed object and cross the boundary as VARIANTs, so callers must pass and unpack the variant
 * contents the server expects.
 */
namespace Excel
{
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;

  /// <summary>
  /// ComImport with a dispatch-only interface type means the CLR never calls through a vtable for
  /// this interface; binding is by DispId, so member order here is free, but changing a DispId or
  /// the Guid breaks the match with the server's type.
  /// </summary>
  [ComImport]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  [TypeLibType(TypeLibTypeFlags.FDispatchable)]
  [Guid("000208B2-0000-0000-C000-000000000046")]
  public interface DataLabel
  {
    /// <summary>
    /// Returns an interface pointer wrapped as another imported interface; PreserveSig with
    /// InternalCall on each accessor leaves the body to the runtime's COM call machinery rather
    /// than to managed code.
    /// </summary>
    [DispId(148)]
    Application Application { [DispId(148), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

    [DispId(149)]
    XlCreator Creator { [DispId(149), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] get; }

    /// <summary>
    /// Parent is marshaled as a raw IDispatch and typed object, so callers must cast it to whatever
    /// interface the actual parent supports.
    /// </summary>
    [DispId(150)]
    object Parent { [DispId(150)] [return: MarshalAs(UnmanagedType.IDispatch)] [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] get; }

    [DispId(110)]
    string Name { [DispId(110)] [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] get; }

    /// <summary>
    /// Select and Delete take no arguments but return a VARIANT unpacked into object; callers that
    /// do not need a result can ignore it.
    /// </summary>
    [return: MarshalAs(UnmanagedType.Struct)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(235)]
    object Select();

    [DispId(128)]
    Border Border { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(128)] get; }

    /// <summary>
    /// Delete acts on the COM object itself; after it returns, this reference should not be used
    /// for further property access.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Struct)]
    [DispId(117)]
    object Delete();

    [DispId(129)]
    Interior Interior { [DispId(129)] [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] get; }

    [DispId(1663)]
    ChartFillFormat Fill { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(1663)] get; }

    /// <summary>
    /// Caption travels as a BSTR in both directions; the In attribute on the setter marks the
    /// string as passed to the server only.
    /// </summary>
    [DispId(139)]
    string Caption
    {
      [DispId(139), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get;
      [param: In]
      [param: MarshalAs(UnmanagedType.BStr)]
      [DispId(139)]
      [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
      set;
    }

    /// <summary>
    /// Exposed as a C# indexer named Characters whose two arguments are optional VARIANTs, so a
    /// caller may supply a start, a length, both or neither, and gets back a separate Characters
    /// object for that span of the label text.
    /// </summary>
    [IndexerName("Characters")]
    [DispId(603)]
    Characters this[[In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Start, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Length] { [DispId(603)] [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] get; }

    [DispId(146)]
    Font Font { [DispId(146), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

    /// <summary>
    /// Alignment values are typed object rather than an enum, so whatever is assigned is packed
    /// into a VARIANT and the server decides which values it accepts.
    /// </summary>
    [DispId(136)]
    object HorizontalAlignment
    {
      [DispId(136), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Struct)] get;
      [param: MarshalAs(UnmanagedType.Struct)]
      [param: In]
      [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
      [DispId(136)]
      set;
    }

    /// <summary>
    /// Left and Top are plain doubles passed by value, with no VARIANT wrapping; assigning either
    /// moves the label, and each read asks the server again rather than reading a cached value.
    /// </summary>
    [DispId(127)]
    double Left
    {
      [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
      [DispId(127)]
      get;
      [param: In]
      [DispId(127)]
      [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
      set;
    }

    [DispId(134)]
    object Orientation
    {
      [DispId(134), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Struct)] get;
      [param: In]
      [param: MarshalAs(UnmanagedType.Struct)]
      [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
      [DispId(134)]
      set;
    }

    /// <summary>
    /// Boolean properties such as Shadow are declared as C# bool and rely on default interop
    /// marshaling between bool and the COM boolean type in both directions.
    /// </summary>
    [DispId(103)]
    bool Shadow
    {
      [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
      [DispId(103)]
      get;
      [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
      [param: In]
      [DispId(103)]
      set;
    }

    [DispId(138)]
    string Text
    {
      [DispId(138), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get;
      [param: MarshalAs(UnmanagedType.BStr)]
      [param: In]
      [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
      [DispId(138)]
      set;
    }

    [DispId(126)]
    double Top
    {
      [DispId(126)]
      [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
      get;
      [param: In]
      [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
      [DispId(126)]
      set;
    }

    [DispId(137)]
    object VerticalAlignment
    {
      [return: MarshalAs(UnmanagedType.Struct)]
      [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
      [DispId(137)]
      get;
      [param: In]
      [param: MarshalAs(UnmanagedType.Struct)]
      [DispId(137)]
      [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
      set;
    }

    /// <summary>
    /// ReadingOrder is a plain int, so no enum constrains it on the managed side; an out-of-range
    /// value is only caught by the server.
    /// </summary>
    [DispId(975)]
    int ReadingOrder
    {
      [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
      [DispId(975)]
      get;
      [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
      [param: In]
      [DispId(975)]
      set;
    }

    /// <summary>
    /// AutoScaleFont is read and written as a VARIANT even though its meaning is a flag, so the
    /// object returned by the getter must be tested for its runtime type before use.
    /// </summary>
    [DispId(1525)]
    object AutoScaleFont
    {
      [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Struct)] [DispId(1525)] get;
      [param: MarshalAs(UnmanagedType.Struct)]
      [param: In]
      [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
      [DispId(1525)]
      set;
    }

    [DispId(135)]
    bool AutoText
    {
      [DispId(135)]
      [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
      get;
      [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
      [param: In]
      [DispId(135)]
      set;
    }

    /// <summary>
    /// NumberFormat is a BSTR, while the related NumberFormatLocal further down is a VARIANT; the
    /// two are separate DispIds, and both may need setting if code relies on one reflecting the
    /// other.
    /// </summary>
    [DispId(193)]
    string NumberFormat
    {
      [DispId(193), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get;
      [param: In]
      [param: MarshalAs(UnmanagedType.BStr)]
      [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
      [DispId(193)]
      set;
    }

    /// <summary>
    /// NumberFormatLinked is a separate flag from the format string; code that assigns NumberFormat
    /// and also reads this flag should not assume the two stay in step without checking on the
    /// server.
    /// </summary>
    [DispId(194)]
    bool NumberFormatLinked
    {
      [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
      [DispId(194)]
      get;
      [param: In]
      [DispId(194)]
      [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
      set;
    }

    [DispId(1097)]
    object NumberFormatLocal
    {
      [DispId(1097)]
      [return: MarshalAs(UnmanagedType.Struct)]
      [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
      get;
      [param: MarshalAs(UnmanagedType.Struct)]
      [DispId(1097)]
      [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
      [param: In]
      set;
    }

    [DispId(171)]
    bool ShowLegendKey
    {
      [DispId(171)]
      [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
      get;
      [param: In]
      [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
      [DispId(171)]
      set;
    }

    /// <summary>
    /// Type is a VARIANT in both directions, so the value set is passed through unchanged and
    /// interpreted by the server.
    /// </summary>
    [DispId(108)]
    object Type
    {
      [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.Struct)]
      [DispId(108)]
      get;
      [DispId(108)]
      [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
      [param: MarshalAs(UnmanagedType.Struct)]
      [param: In]
      set;
    }

    /// <summary>
    /// Position uses the XlDataLabelPosition enum, which marshals as its underlying integer.
    /// </summary>
    [DispId(133)]
    XlDataLabelPosition Position
    {
      [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
      [DispId(133)]
      get;
      [param: In]
      [DispId(133)]
      [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
      set;
    }

    /// <summary>
    /// Each Show* flag from here down has its own consecutive DispId and toggles one part of the
    /// label content; because each is a separate COM call, setting several of them means several
    /// round trips.
    /// </summary>
    [DispId(2022)]
    bool ShowSeriesName
    {
      [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
      [DispId(2022)]
      get;
      [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
      [param: In]
      [DispId(2022)]
      set;
    }

    [DispId(2023)]
    bool ShowCategoryName
    {
      [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
      [DispId(2023)]
      get;
      [param: In]
      [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
      [DispId(2023)]
      set;
    }

    [DispId(2024)]
    bool ShowValue
    {
      [DispId(2024)]
      [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
      get;
      [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
      [param: In]
      [DispId(2024)]
      set;
    }

    [DispId(2025)]
    bool ShowPercentage
    {
      [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
      [DispId(2025)]
      get;
      [DispId(2025)]
      [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
      [param: In]
      set;
    }

    [DispId(2026)]
    bool ShowBubbleSize
    {
      [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
      [DispId(2026)]
      get;
      [param: In]
      [DispId(2026)]
      [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
      set;
    }

    /// <summary>
    /// Separator is a VARIANT, so it can carry a string or another value the server accepts; the
    /// getter returns whatever variant the server holds, unconverted.
    /// </summary>
    [DispId(2027)]
    object Separator
    {
      [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.Struct)]
      [DispId(2027)]
      get;
      [DispId(2027)]
      [param: MarshalAs(UnmanagedType.Struct)]
      [param: In]
      [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
      set;
    }
  }
}
