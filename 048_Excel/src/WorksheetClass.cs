/*
 * Exposes a worksheet COM object to managed code as a runtime-callable wrapper. Every member is an
 * extern InternalCall stub with no managed body, so each call is marshalled by the runtime to the
 * COM server and matched there by its DispId. Most arguments travel as VARIANTs and strings as
 * BSTRs. Where LCIDConversion appears, the runtime adds the caller's locale as one more unmanaged
 * argument. The class declares no fields: the worksheet's state lives in the server, and its
 * events come through DocEvents_Event.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Excel
{
	/// <summary>
	/// ComImport with this Guid makes construction a COM activation of that class id rather than a
	/// managed allocation, and FCanCreate marks it creatable. ClassInterfaceType.None generates no
	/// class interface, so members are reached through _Worksheet or Worksheet. ComSourceInterfaces
	/// names DocEvents as the outgoing event interface; the string lists interface names separated
	/// by null characters and ends with two of them.
	/// </summary>
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[Guid("00020820-0000-0000-C000-000000000046")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComSourceInterfaces("Excel.DocEvents\0\0")]
	public class WorksheetClass : _Worksheet, Worksheet, DocEvents_Event
	{
		/// <summary>
		/// With no managed parameters, LCIDConversion(0) makes the caller's locale the only
		/// unmanaged argument.
		/// </summary>
		[LCIDConversion(0)]
		[DispId(304)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Activate();

		/// <summary>
		/// LCIDConversion(2) places the locale after Before and After, as the third unmanaged
		/// argument. Both are optional VARIANTs, so a caller can leave either out and Type.Missing
		/// is sent in its place.
		/// </summary>
		[DispId(551)]
		[LCIDConversion(2)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Copy([In][Optional][MarshalAs(UnmanagedType.Struct)] object Before, [In][Optional][MarshalAs(UnmanagedType.Struct)] object After);

		/// <summary>
		/// Takes no arguments, so the locale is again the sole unmanaged argument.
		/// </summary>
		[LCIDConversion(0)]
		[DispId(117)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Delete();

		/// <summary>
		/// Has the same shape as Copy: two optional VARIANT positions with the locale third. Only
		/// the DispId tells the server which operation to run; the order of the attributes has no
		/// effect.
		/// </summary>
		[DispId(637)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[LCIDConversion(2)]
		public virtual extern void Move([In][Optional][MarshalAs(UnmanagedType.Struct)] object Before, [In][Optional][MarshalAs(UnmanagedType.Struct)] object After);

		/// <summary>
		/// Hidden and non-browsable. Its seven parameters match the first seven of PrintOut below,
		/// and LCIDConversion(7) puts the locale eighth. Because it has its own DispId, 905 against
		/// 1772, the server treats the two as separate members.
		/// </summary>
		[TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FNonBrowsable)]
		[LCIDConversion(7)]
		[DispId(905)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void _PrintOut([In][Optional][MarshalAs(UnmanagedType.Struct)] object From, [In][Optional][MarshalAs(UnmanagedType.Struct)] object To, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Copies, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Preview, [In][Optional][MarshalAs(UnmanagedType.Struct)] object ActivePrinter, [In][Optional][MarshalAs(UnmanagedType.Struct)] object PrintToFile, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Collate);

		/// <summary>
		/// The single optional flag is followed by the locale at index 1.
		/// </summary>
		[LCIDConversion(1)]
		[DispId(281)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void PrintPreview([In][Optional][MarshalAs(UnmanagedType.Struct)] object EnableChanges);

		/// <summary>
		/// Hidden variant taking five protection options, with the locale at index 5. Protect below
		/// takes these same five first, adds eleven Allow flags and carries no locale argument.
		/// </summary>
		[TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FNonBrowsable)]
		[DispId(282)]
		[LCIDConversion(5)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void _Protect([In][Optional][MarshalAs(UnmanagedType.Struct)] object Password, [In][Optional][MarshalAs(UnmanagedType.Struct)] object DrawingObjects, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Contents, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Scenarios, [In][Optional][MarshalAs(UnmanagedType.Struct)] object UserInterfaceOnly);

		/// <summary>
		/// Filename is the one required parameter and is marshalled as a BSTR. The eight optional
		/// VARIANTs follow it, and LCIDConversion(9) appends the locale as the tenth unmanaged
		/// argument. SaveAs below adds a Local parameter and has no LCIDConversion.
		/// </summary>
		[TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FNonBrowsable)]
		[DispId(284)]
		[LCIDConversion(9)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void _SaveAs([In][MarshalAs(UnmanagedType.BStr)] string Filename, [In][Optional][MarshalAs(UnmanagedType.Struct)] object FileFormat, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Password, [In][Optional][MarshalAs(UnmanagedType.Struct)] object WriteResPassword, [In][Optional][MarshalAs(UnmanagedType.Struct)] object ReadOnlyRecommended, [In][Optional][MarshalAs(UnmanagedType.Struct)] object CreateBackup, [In][Optional][MarshalAs(UnmanagedType.Struct)] object AddToMru, [In][Optional][MarshalAs(UnmanagedType.Struct)] object TextCodepage, [In][Optional][MarshalAs(UnmanagedType.Struct)] object TextVisualLayout);

		/// <summary>
		/// The optional Replace flag is followed by the locale.
		/// </summary>
		[LCIDConversion(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(235)]
		public virtual extern void Select([In][Optional][MarshalAs(UnmanagedType.Struct)] object Replace);

		/// <summary>
		/// Password is optional; leaving it out sends Type.Missing rather than an empty string.
		/// </summary>
		[DispId(285)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[LCIDConversion(1)]
		public virtual extern void Unprotect([In][Optional][MarshalAs(UnmanagedType.Struct)] object Password);

		/// <summary>
		/// Hidden collection accessor with an optional Index. The result is marshalled as
		/// IDispatch, so the managed value is typed only as object and needs a cast to a known
		/// interface or late binding. The other hidden accessors below with the same signature work
		/// the same way and differ only in DispId.
		/// </summary>
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[DispId(760)]
		[LCIDConversion(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		public virtual extern object Arcs([In][Optional][MarshalAs(UnmanagedType.Struct)] object Index);

		/// <summary>
		/// Carries no LCIDConversion, so the unmanaged call receives only the BSTR file name.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1188)]
		public virtual extern void SetBackgroundPicture([In][MarshalAs(UnmanagedType.BStr)] string Filename);

		/// <summary>
		/// Same hidden IDispatch accessor pattern as Arcs.
		/// </summary>
		[LCIDConversion(1)]
		[DispId(557)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		public virtual extern object Buttons([In][Optional][MarshalAs(UnmanagedType.Struct)] object Index);

		/// <summary>
		/// Takes no arguments; the locale is the only value passed.
		/// </summary>
		[DispId(279)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[LCIDConversion(0)]
		public virtual extern void Calculate();

		/// <summary>
		/// Visible rather than hidden, but it returns an IDispatch object in the same way, so
		/// callers still cast the result.
		/// </summary>
		[LCIDConversion(1)]
		[DispId(1060)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		public virtual extern object ChartObjects([In][Optional][MarshalAs(UnmanagedType.Struct)] object Index);

		[LCIDConversion(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(824)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		public virtual extern object CheckBoxes([In][Optional][MarshalAs(UnmanagedType.Struct)] object Index);

		/// <summary>
		/// Four optional VARIANTs followed by the locale at index 4. The hidden _CheckSpelling
		/// below adds IgnoreFinalYaa and SpellScript and moves the locale to index 6.
		/// </summary>
		[DispId(505)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[LCIDConversion(4)]
		public virtual extern void CheckSpelling([In][Optional][MarshalAs(UnmanagedType.Struct)] object CustomDictionary, [In][Optional][MarshalAs(UnmanagedType.Struct)] object IgnoreUppercase, [In][Optional][MarshalAs(UnmanagedType.Struct)] object AlwaysSuggest, [In][Optional][MarshalAs(UnmanagedType.Struct)] object SpellLang);

		/// <summary>
		/// Takes no arguments; the locale is the only value passed.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[LCIDConversion(0)]
		[DispId(970)]
		public virtual extern void ClearArrows();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(772)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[LCIDConversion(1)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		public virtual extern object Drawings([In][Optional][MarshalAs(UnmanagedType.Struct)] object Index);

		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[LCIDConversion(1)]
		[DispId(88)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		public virtual extern object DrawingObjects([In][Optional][MarshalAs(UnmanagedType.Struct)] object Index);

		[DispId(836)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[LCIDConversion(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		public virtual extern object DropDowns([In][Optional][MarshalAs(UnmanagedType.Struct)] object Index);

		/// <summary>
		/// Name is required, not Optional. The return value is marshalled as a VARIANT, so the
		/// managed result's runtime type depends on what the server returns.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		[return: MarshalAs(UnmanagedType.Struct)]
		[LCIDConversion(1)]
		public virtual extern object Evaluate([In][MarshalAs(UnmanagedType.Struct)] object Name);

		/// <summary>
		/// DispId -5 is the standard automation DISPID_EVALUATE, the id that IDispatch clients use
		/// for bracketed evaluation. The signature is identical to Evaluate, and the member is
		/// non-browsable.
		/// </summary>
		[TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
		[DispId(-5)]
		[LCIDConversion(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object _Evaluate([In][MarshalAs(UnmanagedType.Struct)] object Name);

		/// <summary>
		/// Has no parameters and no LCIDConversion, so nothing at all is marshalled besides the
		/// call.
		/// </summary>
		[DispId(1426)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void ResetAllPageBreaks();

		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[LCIDConversion(1)]
		[DispId(834)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern object GroupBoxes([In][Optional][MarshalAs(UnmanagedType.Struct)] object Index);

		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[DispId(1113)]
		[LCIDConversion(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		public virtual extern object GroupObjects([In][Optional][MarshalAs(UnmanagedType.Struct)] object Index);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(841)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[LCIDConversion(1)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		public virtual extern object Labels([In][Optional][MarshalAs(UnmanagedType.Struct)] object Index);

		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[DispId(767)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[LCIDConversion(1)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		public virtual extern object Lines([In][Optional][MarshalAs(UnmanagedType.Struct)] object Index);

		[DispId(832)]
		[LCIDConversion(1)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern object ListBoxes([In][Optional][MarshalAs(UnmanagedType.Struct)] object Index);

		/// <summary>
		/// Visible accessor; like the hidden ones, it returns an object that has to be cast.
		/// </summary>
		[LCIDConversion(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(799)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		public virtual extern object OLEObjects([In][Optional][MarshalAs(UnmanagedType.Struct)] object Index);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[LCIDConversion(1)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[DispId(826)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		public virtual extern object OptionButtons([In][Optional][MarshalAs(UnmanagedType.Struct)] object Index);

		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[DispId(801)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[LCIDConversion(1)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		public virtual extern object Ovals([In][Optional][MarshalAs(UnmanagedType.Struct)] object Index);

		/// <summary>
		/// Destination and Link are optional, with the locale third.
		/// </summary>
		[LCIDConversion(2)]
		[DispId(211)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Paste([In][Optional][MarshalAs(UnmanagedType.Struct)] object Destination, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Link);

		/// <summary>
		/// Hidden and taking six options, with the locale at index 6. PasteSpecial below adds
		/// NoHTMLFormatting and puts the locale at index 7.
		/// </summary>
		[TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FNonBrowsable)]
		[DispId(1027)]
		[LCIDConversion(6)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void _PasteSpecial([In][Optional][MarshalAs(UnmanagedType.Struct)] object Format, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Link, [In][Optional][MarshalAs(UnmanagedType.Struct)] object DisplayAsIcon, [In][Optional][MarshalAs(UnmanagedType.Struct)] object IconFileName, [In][Optional][MarshalAs(UnmanagedType.Struct)] object IconIndex, [In][Optional][MarshalAs(UnmanagedType.Struct)] object IconLabel);

		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[DispId(771)]
		[LCIDConversion(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		public virtual extern object Pictures([In][Optional][MarshalAs(UnmanagedType.Struct)] object Index);

		/// <summary>
		/// Visible accessor returning an IDispatch object; Index is optional.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[LCIDConversion(1)]
		[DispId(690)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		public virtual extern object PivotTables([In][Optional][MarshalAs(UnmanagedType.Struct)] object Index);

		/// <summary>
		/// All sixteen parameters are optional VARIANTs, and LCIDConversion(16) appends the locale
		/// as the seventeenth unmanaged argument. A caller that passes only SourceData by name
		/// sends Type.Missing for the other fifteen. The return value is marshalled as a typed
		/// PivotTable interface, so it needs no cast.
		/// </summary>
		[DispId(684)]
		[LCIDConversion(16)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern PivotTable PivotTableWizard([In][Optional][MarshalAs(UnmanagedType.Struct)] object SourceType, [In][Optional][MarshalAs(UnmanagedType.Struct)] object SourceData, [In][Optional][MarshalAs(UnmanagedType.Struct)] object TableDestination, [In][Optional][MarshalAs(UnmanagedType.Struct)] object TableName, [In][Optional][MarshalAs(UnmanagedType.Struct)] object RowGrand, [In][Optional][MarshalAs(UnmanagedType.Struct)] object ColumnGrand, [In][Optional][MarshalAs(UnmanagedType.Struct)] object SaveData, [In][Optional][MarshalAs(UnmanagedType.Struct)] object HasAutoFormat, [In][Optional][MarshalAs(UnmanagedType.Struct)] object AutoPage, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Reserved, [In][Optional][MarshalAs(UnmanagedType.Struct)] object BackgroundQuery, [In][Optional][MarshalAs(UnmanagedType.Struct)] object OptimizeCache, [In][Optional][MarshalAs(UnmanagedType.Struct)] object PageFieldOrder, [In][Optional][MarshalAs(UnmanagedType.Struct)] object PageFieldWrapCount, [In][Optional][MarshalAs(UnmanagedType.Struct)] object ReadData, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Connection);

		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[LCIDConversion(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(774)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		public virtual extern object Rectangles([In][Optional][MarshalAs(UnmanagedType.Struct)] object Index);

		/// <summary>
		/// Visible accessor returning an object that has to be cast.
		/// </summary>
		[DispId(908)]
		[LCIDConversion(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		public virtual extern object Scenarios([In][Optional][MarshalAs(UnmanagedType.Struct)] object Index);

		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[LCIDConversion(1)]
		[DispId(830)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern object ScrollBars([In][Optional][MarshalAs(UnmanagedType.Struct)] object Index);

		/// <summary>
		/// Takes no arguments; the locale is the only unmanaged value.
		/// </summary>
		[DispId(794)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[LCIDConversion(0)]
		public virtual extern void ShowAllData();

		/// <summary>
		/// Takes no arguments; the locale is the only unmanaged value.
		/// </summary>
		[DispId(409)]
		[LCIDConversion(0)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void ShowDataForm();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(838)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[LCIDConversion(1)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		public virtual extern object Spinners([In][Optional][MarshalAs(UnmanagedType.Struct)] object Index);

		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[DispId(777)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[LCIDConversion(1)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		public virtual extern object TextBoxes([In][Optional][MarshalAs(UnmanagedType.Struct)] object Index);

		/// <summary>
		/// Has neither parameters nor a locale argument.
		/// </summary>
		[DispId(1436)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void ClearCircles();

		/// <summary>
		/// Same shape as ClearCircles, with no arguments and no locale; only the DispId differs.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1437)]
		public virtual extern void CircleInvalid();

		/// <summary>
		/// Takes the seven _PrintOut parameters plus PrToFileName, and LCIDConversion(8) places the
		/// locale after all eight.
		/// </summary>
		[DispId(1772)]
		[LCIDConversion(8)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void PrintOut([In][Optional][MarshalAs(UnmanagedType.Struct)] object From, [In][Optional][MarshalAs(UnmanagedType.Struct)] object To, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Copies, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Preview, [In][Optional][MarshalAs(UnmanagedType.Struct)] object ActivePrinter, [In][Optional][MarshalAs(UnmanagedType.Struct)] object PrintToFile, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Collate, [In][Optional][MarshalAs(UnmanagedType.Struct)] object PrToFileName);

		/// <summary>
		/// Six optional VARIANTs, with the locale at index 6.
		/// </summary>
		[LCIDConversion(6)]
		[DispId(1817)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FNonBrowsable)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void _CheckSpelling([In][Optional][MarshalAs(UnmanagedType.Struct)] object CustomDictionary, [In][Optional][MarshalAs(UnmanagedType.Struct)] object IgnoreUppercase, [In][Optional][MarshalAs(UnmanagedType.Struct)] object AlwaysSuggest, [In][Optional][MarshalAs(UnmanagedType.Struct)] object SpellLang, [In][Optional][MarshalAs(UnmanagedType.Struct)] object IgnoreFinalYaa, [In][Optional][MarshalAs(UnmanagedType.Struct)] object SpellScript);

		/// <summary>
		/// The required BSTR file name is followed by nine optional VARIANTs. There is no
		/// LCIDConversion, so the ten managed arguments are the whole unmanaged signature.
		/// </summary>
		[DispId(1925)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void SaveAs([In][MarshalAs(UnmanagedType.BStr)] string Filename, [In][Optional][MarshalAs(UnmanagedType.Struct)] object FileFormat, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Password, [In][Optional][MarshalAs(UnmanagedType.Struct)] object WriteResPassword, [In][Optional][MarshalAs(UnmanagedType.Struct)] object ReadOnlyRecommended, [In][Optional][MarshalAs(UnmanagedType.Struct)] object CreateBackup, [In][Optional][MarshalAs(UnmanagedType.Struct)] object AddToMru, [In][Optional][MarshalAs(UnmanagedType.Struct)] object TextCodepage, [In][Optional][MarshalAs(UnmanagedType.Struct)] object TextVisualLayout, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Local);

		/// <summary>
		/// Seven optional VARIANTs, with the locale at index 7, directly after NoHTMLFormatting.
		/// </summary>
		[DispId(1928)]
		[LCIDConversion(7)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void PasteSpecial([In][Optional][MarshalAs(UnmanagedType.Struct)] object Format, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Link, [In][Optional][MarshalAs(UnmanagedType.Struct)] object DisplayAsIcon, [In][Optional][MarshalAs(UnmanagedType.Struct)] object IconFileName, [In][Optional][MarshalAs(UnmanagedType.Struct)] object IconIndex, [In][Optional][MarshalAs(UnmanagedType.Struct)] object IconLabel, [In][Optional][MarshalAs(UnmanagedType.Struct)] object NoHTMLFormatting);

		/// <summary>
		/// Sixteen optional VARIANTs and no locale argument. Any option left out is sent as
		/// Type.Missing, so only the flags that are named reach the server with values.
		/// </summary>
		[DispId(2029)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Protect([In][Optional][MarshalAs(UnmanagedType.Struct)] object Password, [In][Optional][MarshalAs(UnmanagedType.Struct)] object DrawingObjects, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Contents, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Scenarios, [In][Optional][MarshalAs(UnmanagedType.Struct)] object UserInterfaceOnly, [In][Optional][MarshalAs(UnmanagedType.Struct)] object AllowFormattingCells, [In][Optional][MarshalAs(UnmanagedType.Struct)] object AllowFormattingColumns, [In][Optional][MarshalAs(UnmanagedType.Struct)] object AllowFormattingRows, [In][Optional][MarshalAs(UnmanagedType.Struct)] object AllowInsertingColumns, [In][Optional][MarshalAs(UnmanagedType.Struct)] object AllowInsertingRows, [In][Optional][MarshalAs(UnmanagedType.Struct)] object AllowInsertingHyperlinks, [In][Optional][MarshalAs(UnmanagedType.Struct)] object AllowDeletingColumns, [In][Optional][MarshalAs(UnmanagedType.Struct)] object AllowDeletingRows, [In][Optional][MarshalAs(UnmanagedType.Struct)] object AllowSorting, [In][Optional][MarshalAs(UnmanagedType.Struct)] object AllowFiltering, [In][Optional][MarshalAs(UnmanagedType.Struct)] object AllowUsingPivotTables);

		/// <summary>
		/// XPath is a required BSTR; SelectionNamespaces and Map are optional. The return value is
		/// marshalled as a typed Range interface rather than IDispatch.
		/// </summary>
		[DispId(2260)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern Range XmlDataQuery([In][MarshalAs(UnmanagedType.BStr)] string XPath, [In][Optional][MarshalAs(UnmanagedType.Struct)] object SelectionNamespaces, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Map);

		/// <summary>
		/// Has the same parameter and return marshalling as XmlDataQuery; only the DispId, 2263
		/// against 2260, separates the two calls.
		/// </summary>
		[DispId(2263)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Range XmlMapQuery([In][MarshalAs(UnmanagedType.BStr)] string XPath, [In][Optional][MarshalAs(UnmanagedType.Struct)] object SelectionNamespaces, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Map);
	}
}
