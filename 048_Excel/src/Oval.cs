/*
 * Declares a COM dispatch interface through which managed code reads and changes an oval drawing
 * object held by a COM server, the Excel object model. The runtime turns each property access or
 * method call into an IDispatch invocation keyed by the member's DispId. Strings cross as BSTRs,
 * loosely typed values as VARIANTs, and related objects such as Range, Font, Border and Interior
 * as interface pointers. No value is cached on the managed side, so every get or set is its own
 * call to the server and reads reflect the object as it is at that moment.
 */
namespace Excel
{
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	/// <summary>
	/// ComImport with the Guid marks the interface as defined in COM, so the runtime never builds
	/// an implementation; instances come only from casting a COM object obtained from the server.
	/// InterfaceIsIDispatch makes every call late-bound through IDispatch, so members are reached
	/// by DispId and their declaration order need not match any vtable. FHidden only hides the
	/// interface from type browsers.
	/// </summary>
	[ComImport]
	[Guid("0002089E-0000-0000-C000-000000000046")]
	[global::System.Runtime.InteropServices.TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden)]
	[global::System.Runtime.InteropServices.InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface Oval
	{
		/// <summary>
		/// The property and its getter carry the same DispId. MarshalAs Interface asks for a typed
		/// interface pointer, unlike Parent, whose result is marshaled as a bare IDispatch and
		/// typed object, so callers must cast it to the container type they expect.
		/// </summary>
		[DispId(148)]
		Application Application
		{
			[DispId(148)]
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(149)]
		XlCreator Creator
		{
			[DispId(149)]
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			get;
		}

		[DispId(150)]
		object Parent
		{
			[DispId(150)]
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		/// <summary>
		/// Read-only: only a getter is declared, so assigning TopLeftCell or BottomRightCell fails
		/// at compile time.
		/// </summary>
		[DispId(615)]
		Range BottomRightCell
		{
			[DispId(615)]
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// VARIANT-returning methods like this one hand back whatever value the server places in
		/// the result, mapped to object; an empty VARIANT arrives as null, so callers should test
		/// the result before using it.
		/// </summary>
		[DispId(602)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object BringToFront();

		[DispId(551)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object Copy();

		/// <summary>
		/// The default values are compiled into each caller, so CopyPicture() sends xlPrinter and
		/// xlPicture; changing them here affects only code recompiled against this interface.
		/// </summary>
		[DispId(213)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object CopyPicture([In] XlPictureAppearance Appearance = XlPictureAppearance.xlPrinter, [In] XlCopyPictureFormat Format = XlCopyPictureFormat.xlPicture);

		[DispId(565)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object Cut();

		[DispId(117)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object Delete();

		/// <summary>
		/// Unlike the surrounding methods, the result is marshaled as an IDispatch pointer rather
		/// than a VARIANT, so it arrives as a COM wrapper typed object that must be cast before
		/// use.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		[DispId(1039)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object Duplicate();

		/// <summary>
		/// Read-write properties repeat the DispId on both accessors; [param: In] on the setter
		/// sends the value one way to the server with nothing copied back.
		/// </summary>
		[DispId(600)]
		bool Enabled
		{
			[DispId(600)]
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			get;
			[DispId(600)]
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[param: In]
			set;
		}

		/// <summary>
		/// Height, Left, Top and Width are separate properties, so resizing or moving sets each in
		/// its own call with no batching.
		/// </summary>
		[DispId(123)]
		double Height
		{
			[DispId(123)]
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			get;
			[DispId(123)]
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[param: In]
			set;
		}

		/// <summary>
		/// Index and ZOrder expose only getters and cannot be assigned.
		/// </summary>
		[DispId(486)]
		int Index
		{
			[DispId(486)]
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			get;
		}

		[DispId(127)]
		double Left
		{
			[DispId(127)]
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			get;
			[DispId(127)]
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[param: In]
			set;
		}

		[DispId(269)]
		bool Locked
		{
			[DispId(269)]
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			get;
			[DispId(269)]
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[param: In]
			set;
		}

		/// <summary>
		/// The marshaler allocates and frees the BSTR in both directions; a null string given to
		/// the setter goes across as a null BSTR.
		/// </summary>
		[DispId(110)]
		string Name
		{
			[DispId(110)]
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(110)]
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[param: MarshalAs(UnmanagedType.BStr)]
			[param: In]
			set;
		}

		/// <summary>
		/// FNonBrowsable on both accessors only hides OnAction from object browsers; code can still
		/// read and write it.
		/// </summary>
		[DispId(596)]
		string OnAction
		{
			[DispId(596)]
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
			get;
			[DispId(596)]
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
			[param: MarshalAs(UnmanagedType.BStr)]
			[param: In]
			set;
		}

		/// <summary>
		/// Placement crosses as a VARIANT both ways, so the setter takes any value the marshaler
		/// can convert, such as a boxed int, and the compiler checks nothing; the server alone
		/// decides whether the value is acceptable.
		/// </summary>
		[DispId(617)]
		object Placement
		{
			[DispId(617)]
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[return: MarshalAs(UnmanagedType.Struct)]
			get;
			[DispId(617)]
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[param: MarshalAs(UnmanagedType.Struct)]
			[param: In]
			set;
		}

		[DispId(618)]
		bool PrintObject
		{
			[DispId(618)]
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			get;
			[DispId(618)]
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[param: In]
			set;
		}

		/// <summary>
		/// Replace is optional: when a C# caller omits it, Type.Missing is passed, which reaches
		/// the server as a VARIANT marking the argument as not supplied.
		/// </summary>
		[DispId(235)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object Select([In][Optional][MarshalAs(UnmanagedType.Struct)] object Replace);

		[DispId(605)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object SendToBack();

		[DispId(126)]
		double Top
		{
			[DispId(126)]
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			get;
			[DispId(126)]
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[param: In]
			set;
		}

		[DispId(620)]
		Range TopLeftCell
		{
			[DispId(620)]
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(558)]
		bool Visible
		{
			[DispId(558)]
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			get;
			[DispId(558)]
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[param: In]
			set;
		}

		[DispId(122)]
		double Width
		{
			[DispId(122)]
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			get;
			[DispId(122)]
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[param: In]
			set;
		}

		/// <summary>
		/// Read-only, like Index.
		/// </summary>
		[DispId(622)]
		int ZOrder
		{
			[DispId(622)]
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			get;
		}

		/// <summary>
		/// Each get asks the server again for the shape range; the returned wrapper holds a
		/// reference to the server object until it is released.
		/// </summary>
		[DispId(1528)]
		ShapeRange ShapeRange
		{
			[DispId(1528)]
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1063)]
		bool AddIndent
		{
			[DispId(1063)]
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			get;
			[DispId(1063)]
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[param: In]
			set;
		}

		/// <summary>
		/// AutoScaleFont, HorizontalAlignment, Orientation and VerticalAlignment are VARIANT-typed,
		/// so a read yields a boxed value whose runtime type is chosen by the server, and a write
		/// needs a value it can interpret.
		/// </summary>
		[DispId(1525)]
		object AutoScaleFont
		{
			[DispId(1525)]
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[return: MarshalAs(UnmanagedType.Struct)]
			get;
			[DispId(1525)]
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[param: MarshalAs(UnmanagedType.Struct)]
			[param: In]
			set;
		}

		[DispId(614)]
		bool AutoSize
		{
			[DispId(614)]
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			get;
			[DispId(614)]
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[param: In]
			set;
		}

		[DispId(139)]
		string Caption
		{
			[DispId(139)]
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(139)]
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[param: MarshalAs(UnmanagedType.BStr)]
			[param: In]
			set;
		}

		/// <summary>
		/// IndexerName renames the generated indexed property to Characters for other .NET
		/// languages, while C# callers use oval[start, length]. Both arguments are optional
		/// VARIANTs, so ints or Type.Missing can be passed for them.
		/// </summary>
		[DispId(603)]
		[IndexerName("Characters")]
		Characters this[[In][Optional][MarshalAs(UnmanagedType.Struct)] object Start, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Length]
		{
			[DispId(603)]
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// All four arguments are optional VARIANTs; any left out go as Type.Missing, so
		/// CheckSpelling() sends four not-supplied markers and leaves their handling to the server.
		/// </summary>
		[DispId(505)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object CheckSpelling([In][Optional][MarshalAs(UnmanagedType.Struct)] object CustomDictionary, [In][Optional][MarshalAs(UnmanagedType.Struct)] object IgnoreUppercase, [In][Optional][MarshalAs(UnmanagedType.Struct)] object AlwaysSuggest, [In][Optional][MarshalAs(UnmanagedType.Struct)] object SpellLang);

		[DispId(146)]
		Font Font
		{
			[DispId(146)]
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Formula and Text are both BSTR strings with their own DispIds, so setting one is a
		/// separate call from setting the other.
		/// </summary>
		[DispId(261)]
		string Formula
		{
			[DispId(261)]
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(261)]
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[param: MarshalAs(UnmanagedType.BStr)]
			[param: In]
			set;
		}

		[DispId(136)]
		object HorizontalAlignment
		{
			[DispId(136)]
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[return: MarshalAs(UnmanagedType.Struct)]
			get;
			[DispId(136)]
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[param: MarshalAs(UnmanagedType.Struct)]
			[param: In]
			set;
		}

		[DispId(616)]
		bool LockedText
		{
			[DispId(616)]
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			get;
			[DispId(616)]
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[param: In]
			set;
		}

		[DispId(134)]
		object Orientation
		{
			[DispId(134)]
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[return: MarshalAs(UnmanagedType.Struct)]
			get;
			[DispId(134)]
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[param: MarshalAs(UnmanagedType.Struct)]
			[param: In]
			set;
		}

		[DispId(138)]
		string Text
		{
			[DispId(138)]
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(138)]
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[param: MarshalAs(UnmanagedType.BStr)]
			[param: In]
			set;
		}

		[DispId(137)]
		object VerticalAlignment
		{
			[DispId(137)]
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[return: MarshalAs(UnmanagedType.Struct)]
			get;
			[DispId(137)]
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[param: MarshalAs(UnmanagedType.Struct)]
			[param: In]
			set;
		}

		/// <summary>
		/// ReadingOrder is a plain int rather than an enum, so no compile-time check limits which
		/// numbers can be written.
		/// </summary>
		[DispId(975)]
		int ReadingOrder
		{
			[DispId(975)]
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			get;
			[DispId(975)]
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[param: In]
			set;
		}

		/// <summary>
		/// Border and Interior return interface pointers to the server's formatting objects;
		/// changes made through them act on the server directly.
		/// </summary>
		[DispId(128)]
		Border Border
		{
			[DispId(128)]
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(129)]
		Interior Interior
		{
			[DispId(129)]
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Every member here binds by its DispId, so a new or changed member must carry the number
		/// the server assigns to it, or the call reaches a different member or fails.
		/// </summary>
		[DispId(103)]
		bool Shadow
		{
			[DispId(103)]
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			get;
			[DispId(103)]
			[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
			[param: In]
			set;
		}
	}
}
