/*
 * Declares managed views of five dispatch interfaces in the spreadsheet application's COM object
 * model, so that .NET code can drive grouped shapes, horizontal page breaks, high-low chart lines
 * and hyperlinks through COM. No member has a managed body. Each call goes through IDispatch using
 * the member's DispId, so the DispId decides which server member runs, not the member's name or
 * position. The collection interfaces pair a count, indexed access and an enumerator. The
 * single-item interfaces point back to the shared Application, Creator and Parent objects.
 * Returned interfaces are live server objects, so reads reflect the workbook's current state.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Excel {
	/// <summary>
	/// The Guid must equal the server's interface identifier, or casting a server object to this
	/// type fails. ComImport tells the runtime that calls on this type are forwarded to the COM
	/// object rather than implemented in .NET.
	/// </summary>
	[ComImport()]
	[Guid("0002443C-0000-0000-C000-000000000046")]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface GroupShapes {
		/// <summary>
		/// DispIds 148, 149 and 150 recur on every interface here, so Application, Creator and
		/// Parent resolve to the same dispatch members whichever of these objects is asked.
		/// </summary>
		[DispId(148)]
		Application Application { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(148)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		[DispId(149)]
		XlCreator Creator { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(149)] get; }
		/// <summary>
		/// Parent is marshalled as a bare IDispatch and returned as object, so callers must cast it
		/// to the concrete interface they expect.
		/// </summary>
		[DispId(150)]
		object Parent { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(150)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
		[DispId(118)]
		int Count { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(118)] get; }
		/// <summary>
		/// Index is packed as a VARIANT, so the boxed value passed in reaches the server with its
		/// runtime type unchanged. For example, a boxed int and a string arrive as different
		/// variant kinds.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(170)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Shape Item([In] [MarshalAs(UnmanagedType.Struct)] object Index);
		/// <summary>
		/// DispId 0 is the dispatch default member, which late-bound callers reach without naming a
		/// member. It takes the same VARIANT index as Item.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(0)]
		[TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Shape _Default([In] [MarshalAs(UnmanagedType.Struct)] object Index);
		/// <summary>
		/// DispId -4 is the standard new-enumerator member. The custom marshaler wraps the server's
		/// IEnumVARIANT as an IEnumerator, which is what lets foreach walk the group's shapes.
		/// </summary>
		[DispId(-4)]
		[TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		IEnumerator GetEnumerator();
		/// <summary>
		/// IndexerName makes this C# indexer surface as a property named Range. It uses DispId 197
		/// and returns a ShapeRange, whereas Item uses DispId 170 and returns a single Shape.
		/// Choose between them by the result type you need.
		/// </summary>
		[IndexerName("Range")]
		[DispId(197)]
		ShapeRange this[[In] [MarshalAs(UnmanagedType.Struct)] object Index] { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(197)] [return: MarshalAs(UnmanagedType.Interface)] get; }
	}

	/// <summary>
	/// Represents one horizontal page break on a worksheet. Unlike the collections, its Parent is
	/// typed as Worksheet, so no cast is needed.
	/// </summary>
	[ComImport()]
	[Guid("00024401-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	public interface HPageBreak {
		[DispId(148)]
		Application Application { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(148)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		[DispId(149)]
		XlCreator Creator { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(149)] get; }
		[DispId(150)]
		Worksheet Parent { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(150)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(117)]
		void Delete();
		/// <summary>
		/// RegionIndex and Direction are passed by value and are not checked on the managed side.
		/// Range checking happens only in the server.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(1420)]
		void DragOff([In] XlDirection Direction, [In] int RegionIndex);
		/// <summary>
		/// Type has both a getter and a setter on DispId 108 and is typed with the XlPageBreak
		/// enum. Hyperlink.Type shares this DispId but exposes only a plain int getter.
		/// </summary>
		[DispId(108)]
		XlPageBreak Type { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(108)] get; [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(108)] [param: In] set; }
		[DispId(1422)]
		XlPageBreakExtent Extent { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(1422)] get; }
		/// <summary>
		/// Location is both readable and writable. The setter hands the server a Range interface
		/// pointer, so the value must be a Range obtained from the same application.
		/// </summary>
		[DispId(1397)]
		Range Location { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(1397)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(1397)] [param: In] [param: MarshalAs(UnmanagedType.Interface)] set; }
	}

	[ComImport()]
	[Guid("00024404-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	public interface HPageBreaks {
		[DispId(148)]
		Application Application { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(148)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		[DispId(149)]
		XlCreator Creator { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(149)] get; }
		[DispId(150)]
		object Parent { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(150)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
		[DispId(118)]
		int Count { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(118)] get; }
		/// <summary>
		/// The index here is a plain int rather than a VARIANT, so only numeric positions can be
		/// passed through this indexer.
		/// </summary>
		[DispId(170)]
		HPageBreak this[[In] int Index] { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(170)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		/// <summary>
		/// SpecialName plus the get_ prefix gives this method the shape of a property getter for
		/// the default member _Default. It mirrors the int indexer, but through DispId 0 instead of
		/// 170.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(0)]
		[TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.Interface)]
		HPageBreak get__Default([In] int Index);
		/// <summary>
		/// As in GroupShapes, DispId -4 with the enumerator marshaler is what makes foreach work
		/// over this collection.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(-4)]
		[TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		IEnumerator GetEnumerator();
		/// <summary>
		/// Before is marshalled as an IDispatch, so it must be a COM object, such as a Range. It
		/// returns the newly created break.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(181)]
		[return: MarshalAs(UnmanagedType.Interface)]
		HPageBreak Add([In] [MarshalAs(UnmanagedType.IDispatch)] object Before);
	}

	/// <summary>
	/// Exposes the high-low lines of a chart group. It has no collection members, only identity,
	/// Border formatting, selection and deletion.
	/// </summary>
	[ComImport()]
	[Guid("000208C2-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	public interface HiLoLines {
		[DispId(148)]
		Application Application { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(148)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		[DispId(149)]
		XlCreator Creator { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(149)] get; }
		[DispId(150)]
		object Parent { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(150)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
		[DispId(110)]
		string Name { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(110)] [return: MarshalAs(UnmanagedType.BStr)] get; }
		/// <summary>
		/// Select returns a VARIANT result boxed as object rather than void, and Delete below does
		/// the same. HPageBreak.Delete, by contrast, returns nothing.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(235)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object Select();
		[DispId(128)]
		Border Border { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(128)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(117)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object Delete();
	}

	/// <summary>
	/// Represents one hyperlink. Its string members travel as BSTRs in both directions, and its
	/// Range and Shape getters return the anchor objects as interfaces.
	/// </summary>
	[ComImport()]
	[Guid("00024431-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	public interface Hyperlink {
		[DispId(148)]
		Application Application { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(148)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		[DispId(149)]
		XlCreator Creator { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(149)] get; }
		[DispId(150)]
		object Parent { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(150)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
		[DispId(110)]
		string Name { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(110)] [return: MarshalAs(UnmanagedType.BStr)] get; }
		/// <summary>
		/// DispId 197 is the same id that GroupShapes uses for its Range indexer, because dispatch
		/// ids are resolved separately on each interface.
		/// </summary>
		[DispId(197)]
		Range Range { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(197)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		[DispId(1582)]
		Shape Shape { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(1582)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		/// <summary>
		/// SubAddress and Address are separate read-write strings. Writing one does not go through
		/// the other on the managed side.
		/// </summary>
		[DispId(1471)]
		string SubAddress { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(1471)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(1471)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }
		[DispId(236)]
		string Address { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(236)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(236)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }
		[DispId(108)]
		int Type { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(108)] get; }
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(1476)]
		void AddToFavorites();
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(117)]
		void Delete();
		/// <summary>
		/// Every argument is an optional VARIANT. To leave one unspecified, pass Type.Missing
		/// rather than null, because null is marshalled as an empty variant value.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(1616)]
		void Follow([In] [Optional] [MarshalAs(UnmanagedType.Struct)] object NewWindow, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object AddHistory, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object ExtraInfo, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Method, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object HeaderInfo);
		[DispId(1883)]
		string EmailSubject { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(1883)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(1883)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }
		[DispId(1881)]
		string ScreenTip { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(1881)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(1881)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }
		[DispId(1882)]
		string TextToDisplay { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(1882)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(1882)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }
		/// <summary>
		/// Filename crosses as a BSTR, and the two flags cross as bool. What happens to an existing
		/// file is decided by the server from Overwrite.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(1884)]
		void CreateNewDocument([In] [MarshalAs(UnmanagedType.BStr)] string Filename, [In] bool EditNow, [In] bool Overwrite);
	}
}
