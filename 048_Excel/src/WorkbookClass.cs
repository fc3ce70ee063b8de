/*
 * Wraps a COM workbook object so that managed code can call its methods through early-bound
 * interop. Every member is an extern stub with no managed body, and the runtime turns each call
 * into a call on the COM object under that member's DispId. Parameters typed as object are
 * marshaled as VARIANTs, so optional ones a C# caller leaves out are sent as "missing" markers
 * rather than null, and string parameters go across as BSTRs. Members marked with LCIDConversion
 * also get the caller's locale ID inserted by the runtime. Three hidden members (_PrintOut,
 * _Protect, _SaveAs) sit beside visible ones of the same name without the underscore, under
 * different DispIds.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace Excel
{
    /// <summary>
    /// ComImport together with the Guid marks this as a class whose instances come from COM under
    /// that class ID. ClassInterface None means the runtime builds no class interface of its own,
    /// so COM clients see only the implemented interfaces. FCanCreate records that the type library
    /// allows the object to be created. The ComSourceInterfaces string names the event source
    /// interface, and the list must end in two null characters, so keep that ending if the list is
    /// edited.
    /// </summary>
    [ComImport]
    [ComSourceInterfaces("Excel.WorkbookEvents\0\0")]
    [Guid("00020819-0000-0000-C000-000000000046")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class WorkbookClass : _Workbook, Workbook, WorkbookEvents_Event
    {
        /// <summary>
        /// DispId 304 is the number the call is sent under, so changing it would route the call to
        /// a different member or make it fail. LCIDConversion(0) on a method with no parameters
        /// makes the locale ID the only argument on the unmanaged side.
        /// </summary>
        [DispId(304)]
        [LCIDConversion(0)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Activate();

        /// <summary>
        /// LCIDConversion(3) puts the locale ID at zero-based position 3, after Mode, WritePassword
        /// and Notify. If a caller leaves out the two Optional VARIANTs, Type.Missing is sent in
        /// their place.
        /// </summary>
        [DispId(989)]
        [LCIDConversion(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ChangeFileAccess([In] XlFileAccess Mode, [In][Optional][MarshalAs(UnmanagedType.Struct)] object WritePassword, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Notify);

        /// <summary>
        /// Type uses an ordinary C# default, so the caller supplies xlLinkTypeExcelLinks and an
        /// actual value is always sent. This differs from the Optional object parameters elsewhere,
        /// which reach the object as missing markers.
        /// </summary>
        [DispId(802)]
        [LCIDConversion(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ChangeLink([In][MarshalAs(UnmanagedType.BStr)] string Name, [In][MarshalAs(UnmanagedType.BStr)] string NewName, [In] XlLinkType Type = XlLinkType.xlLinkTypeExcelLinks);

        /// <summary>
        /// All three parameters are optional VARIANTs. Close() with no arguments therefore sends
        /// three missing markers and then the locale ID at position 3.
        /// </summary>
        [DispId(277)]
        [LCIDConversion(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Close([In][Optional][MarshalAs(UnmanagedType.Struct)] object SaveChanges, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Filename, [In][Optional][MarshalAs(UnmanagedType.Struct)] object RouteWorkbook);

        [DispId(397)]
        [LCIDConversion(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DeleteNumberFormat([In][MarshalAs(UnmanagedType.BStr)] string NumberFormat);

        /// <summary>
        /// The COM boolean result comes back converted to a managed bool. There is no input, and
        /// the locale ID is the only argument.
        /// </summary>
        [DispId(1168)]
        [LCIDConversion(0)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool ExclusiveAccess();

        [DispId(973)]
        [LCIDConversion(0)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ForwardMailer();

        /// <summary>
        /// The result is a VARIANT unwrapped into object, so callers must test or cast its runtime
        /// type. There are four declared parameters, and the locale ID follows them at position 4.
        /// </summary>
        [DispId(807)]
        [LCIDConversion(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object LinkInfo([In][MarshalAs(UnmanagedType.BStr)] string Name, [In] XlLinkInfo LinkInfo, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Type, [In][Optional][MarshalAs(UnmanagedType.Struct)] object EditionRef);

        [DispId(808)]
        [LCIDConversion(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object LinkSources([In][Optional][MarshalAs(UnmanagedType.Struct)] object Type);

        /// <summary>
        /// There is no LCIDConversion, so no locale argument is added. Filename is a VARIANT but
        /// has no Optional attribute, so callers must pass it.
        /// </summary>
        [DispId(1446)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void MergeWorkbook([In][MarshalAs(UnmanagedType.Struct)] object Filename);

        /// <summary>
        /// The returned interface pointer is marshaled as a Window. The runtime wraps it in a
        /// callable wrapper that keeps a COM reference to the window until that wrapper is
        /// released.
        /// </summary>
        [DispId(280)]
        [LCIDConversion(0)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Window NewWindow();

        [DispId(803)]
        [LCIDConversion(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void OpenLinks([In][MarshalAs(UnmanagedType.BStr)] string Name, [In][Optional][MarshalAs(UnmanagedType.Struct)] object ReadOnly, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Type);

        [DispId(1449)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern PivotCaches PivotCaches();

        [DispId(1166)]
        [LCIDConversion(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Post([In][Optional][MarshalAs(UnmanagedType.Struct)] object DestName);

        /// <summary>
        /// This is hidden and non-browsable. It has the same first seven parameters as PrintOut
        /// (DispId 1772) but lacks PrToFileName, so its locale ID sits at position 7 instead of 8.
        /// Each call reaches whichever member its own DispId names.
        /// </summary>
        [DispId(905)]
        [LCIDConversion(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FNonBrowsable)]
        public virtual extern void _PrintOut([In][Optional][MarshalAs(UnmanagedType.Struct)] object From, [In][Optional][MarshalAs(UnmanagedType.Struct)] object To, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Copies, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Preview, [In][Optional][MarshalAs(UnmanagedType.Struct)] object ActivePrinter, [In][Optional][MarshalAs(UnmanagedType.Struct)] object PrintToFile, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Collate);

        [DispId(281)]
        [LCIDConversion(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PrintPreview([In][Optional][MarshalAs(UnmanagedType.Struct)] object EnableChanges);

        /// <summary>
        /// This takes the same three optional parameters as Protect (DispId 2029) and, like it, has
        /// no locale argument. The two differ only in DispId and in this one being hidden from
        /// browsers.
        /// </summary>
        [DispId(282)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FNonBrowsable)]
        public virtual extern void _Protect([In][Optional][MarshalAs(UnmanagedType.Struct)] object Password, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Structure, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Windows);

        [DispId(1450)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ProtectSharing([In][Optional][MarshalAs(UnmanagedType.Struct)] object Filename, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Password, [In][Optional][MarshalAs(UnmanagedType.Struct)] object WriteResPassword, [In][Optional][MarshalAs(UnmanagedType.Struct)] object ReadOnlyRecommended, [In][Optional][MarshalAs(UnmanagedType.Struct)] object CreateBackup, [In][Optional][MarshalAs(UnmanagedType.Struct)] object SharingPassword);

        [DispId(1452)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RefreshAll();

        [DispId(977)]
        [LCIDConversion(0)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Reply();

        [DispId(978)]
        [LCIDConversion(0)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ReplyAll();

        /// <summary>
        /// Index is a plain int rather than a VARIANT, so callers must pass it, and it is sent as a
        /// 32-bit integer with no locale ID.
        /// </summary>
        [DispId(1453)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RemoveUser([In] int Index);

        [DispId(946)]
        [LCIDConversion(0)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Route();

        /// <summary>
        /// The enum argument crosses as its underlying integer value, and the locale ID follows it
        /// at position 1.
        /// </summary>
        [DispId(634)]
        [LCIDConversion(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RunAutoMacros([In] XlRunAutoMacro Which);

        [DispId(283)]
        [LCIDConversion(0)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Save();

        /// <summary>
        /// There are eleven parameters, and the locale ID comes at position 11. AccessMode is a
        /// value-type enum, so a missing marker cannot stand for it; DefaultParameterValue supplies
        /// xlNoChange when a caller omits it. SaveAs (DispId 1925) adds Local and moves the locale
        /// ID to position 12.
        /// </summary>
        [DispId(284)]
        [LCIDConversion(11)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FNonBrowsable)]
        public virtual extern void _SaveAs([In][Optional][MarshalAs(UnmanagedType.Struct)] object Filename, [In][Optional][MarshalAs(UnmanagedType.Struct)] object FileFormat, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Password, [In][Optional][MarshalAs(UnmanagedType.Struct)] object WriteResPassword, [In][Optional][MarshalAs(UnmanagedType.Struct)] object ReadOnlyRecommended, [In][Optional][MarshalAs(UnmanagedType.Struct)] object CreateBackup, [In][Optional][DefaultParameterValue(XlSaveAsAccessMode.xlNoChange)] XlSaveAsAccessMode AccessMode, [In][Optional][MarshalAs(UnmanagedType.Struct)] object ConflictResolution, [In][Optional][MarshalAs(UnmanagedType.Struct)] object AddToMru, [In][Optional][MarshalAs(UnmanagedType.Struct)] object TextCodepage, [In][Optional][MarshalAs(UnmanagedType.Struct)] object TextVisualLayout);

        [DispId(175)]
        [LCIDConversion(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SaveCopyAs([In][Optional][MarshalAs(UnmanagedType.Struct)] object Filename);

        [DispId(947)]
        [LCIDConversion(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SendMail([In][MarshalAs(UnmanagedType.Struct)] object Recipients, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Subject, [In][Optional][MarshalAs(UnmanagedType.Struct)] object ReturnReceipt);

        /// <summary>
        /// The Optional VARIANT FileFormat comes before Priority, which has a C# default of
        /// xlPriorityNormal. Calling SendMailer() sends a missing marker, then normal priority,
        /// then the locale ID at position 2.
        /// </summary>
        [DispId(980)]
        [LCIDConversion(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SendMailer([In][Optional][MarshalAs(UnmanagedType.Struct)] object FileFormat, [In] XlPriority Priority = XlPriority.xlPriorityNormal);

        [DispId(809)]
        [LCIDConversion(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetLinkOnData([In][MarshalAs(UnmanagedType.BStr)] string Name, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Procedure);

        [DispId(285)]
        [LCIDConversion(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Unprotect([In][Optional][MarshalAs(UnmanagedType.Struct)] object Password);

        [DispId(1455)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void UnprotectSharing([In][Optional][MarshalAs(UnmanagedType.Struct)] object SharingPassword);

        [DispId(995)]
        [LCIDConversion(0)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void UpdateFromFile();

        [DispId(804)]
        [LCIDConversion(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void UpdateLink([In][Optional][MarshalAs(UnmanagedType.Struct)] object Name, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Type);

        [DispId(1458)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void HighlightChangesOptions([In][Optional][MarshalAs(UnmanagedType.Struct)] object When, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Who, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Where);

        /// <summary>
        /// Days is a required int, while SharingPassword is optional. No locale argument is added.
        /// </summary>
        [DispId(1464)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PurgeChangeHistoryNow([In] int Days, [In][Optional][MarshalAs(UnmanagedType.Struct)] object SharingPassword);

        [DispId(1466)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AcceptAllChanges([In][Optional][MarshalAs(UnmanagedType.Struct)] object When, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Who, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Where);

        [DispId(1467)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RejectAllChanges([In][Optional][MarshalAs(UnmanagedType.Struct)] object When, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Who, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Where);

        /// <summary>
        /// All sixteen parameters are optional VARIANTs, and the locale ID is appended at position
        /// 16. With named arguments, a caller can set, for example, only SourceData and
        /// TableDestination; the other fourteen are sent as missing markers. The method is hidden
        /// but not marked non-browsable.
        /// </summary>
        [DispId(684)]
        [LCIDConversion(16)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void PivotTableWizard([In][Optional][MarshalAs(UnmanagedType.Struct)] object SourceType, [In][Optional][MarshalAs(UnmanagedType.Struct)] object SourceData, [In][Optional][MarshalAs(UnmanagedType.Struct)] object TableDestination, [In][Optional][MarshalAs(UnmanagedType.Struct)] object TableName, [In][Optional][MarshalAs(UnmanagedType.Struct)] object RowGrand, [In][Optional][MarshalAs(UnmanagedType.Struct)] object ColumnGrand, [In][Optional][MarshalAs(UnmanagedType.Struct)] object SaveData, [In][Optional][MarshalAs(UnmanagedType.Struct)] object HasAutoFormat, [In][Optional][MarshalAs(UnmanagedType.Struct)] object AutoPage, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Reserved, [In][Optional][MarshalAs(UnmanagedType.Struct)] object BackgroundQuery, [In][Optional][MarshalAs(UnmanagedType.Struct)] object OptimizeCache, [In][Optional][MarshalAs(UnmanagedType.Struct)] object PageFieldOrder, [In][Optional][MarshalAs(UnmanagedType.Struct)] object PageFieldWrapCount, [In][Optional][MarshalAs(UnmanagedType.Struct)] object ReadData, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Connection);

        [DispId(1468)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ResetColors();

        /// <summary>
        /// Address is the only required parameter and is sent as a BSTR. The other six are optional
        /// VARIANTs, and no locale ID is added.
        /// </summary>
        [DispId(1470)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void FollowHyperlink([In][MarshalAs(UnmanagedType.BStr)] string Address, [In][Optional][MarshalAs(UnmanagedType.Struct)] object SubAddress, [In][Optional][MarshalAs(UnmanagedType.Struct)] object NewWindow, [In][Optional][MarshalAs(UnmanagedType.Struct)] object AddHistory, [In][Optional][MarshalAs(UnmanagedType.Struct)] object ExtraInfo, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Method, [In][Optional][MarshalAs(UnmanagedType.Struct)] object HeaderInfo);

        [DispId(1476)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AddToFavorites();

        /// <summary>
        /// The locale ID comes at position 8, after PrToFileName. Calling PrintOut() sends eight
        /// missing markers and then the locale ID.
        /// </summary>
        [DispId(1772)]
        [LCIDConversion(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PrintOut([In][Optional][MarshalAs(UnmanagedType.Struct)] object From, [In][Optional][MarshalAs(UnmanagedType.Struct)] object To, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Copies, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Preview, [In][Optional][MarshalAs(UnmanagedType.Struct)] object ActivePrinter, [In][Optional][MarshalAs(UnmanagedType.Struct)] object PrintToFile, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Collate, [In][Optional][MarshalAs(UnmanagedType.Struct)] object PrToFileName);

        [DispId(1818)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void WebPagePreview();

        /// <summary>
        /// Encoding is an enum from the Office core library and crosses as its integer value. There
        /// is no locale argument.
        /// </summary>
        [DispId(1821)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ReloadAs([In] Microsoft.Office.Core.MsoEncoding Encoding);

        /// <summary>
        /// This is hidden from type library browsers but is called in the same way as the visible
        /// members, under DispId 2044, with its int argument sent directly.
        /// </summary>
        [DispId(2044)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void Dummy17([In] int calcid);

        [DispId(1826)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void sblt([In][MarshalAs(UnmanagedType.BStr)] string s);

        /// <summary>
        /// Unlike ChangeLink, this Type parameter has no default, so every caller must pass a link
        /// type explicitly.
        /// </summary>
        [DispId(2047)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void BreakLink([In][MarshalAs(UnmanagedType.BStr)] string Name, [In] XlLinkType Type);

        [DispId(2048)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void Dummy16();

        /// <summary>
        /// For example, SaveAs(path) sends path, five missing markers, xlNoChange for AccessMode
        /// and five more missing markers, ending with Local. The locale ID follows at position 12.
        /// </summary>
        [DispId(1925)]
        [LCIDConversion(12)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SaveAs([In][Optional][MarshalAs(UnmanagedType.Struct)] object Filename, [In][Optional][MarshalAs(UnmanagedType.Struct)] object FileFormat, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Password, [In][Optional][MarshalAs(UnmanagedType.Struct)] object WriteResPassword, [In][Optional][MarshalAs(UnmanagedType.Struct)] object ReadOnlyRecommended, [In][Optional][MarshalAs(UnmanagedType.Struct)] object CreateBackup, [In][Optional][DefaultParameterValue(XlSaveAsAccessMode.xlNoChange)] XlSaveAsAccessMode AccessMode, [In][Optional][MarshalAs(UnmanagedType.Struct)] object ConflictResolution, [In][Optional][MarshalAs(UnmanagedType.Struct)] object AddToMru, [In][Optional][MarshalAs(UnmanagedType.Struct)] object TextCodepage, [In][Optional][MarshalAs(UnmanagedType.Struct)] object TextVisualLayout, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Local);

        /// <summary>
        /// All three parameters are optional VARIANTs, and no locale ID is sent.
        /// </summary>
        [DispId(2051)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CheckIn([In][Optional][MarshalAs(UnmanagedType.Struct)] object SaveChanges, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Comments, [In][Optional][MarshalAs(UnmanagedType.Struct)] object MakePublic);

        [DispId(2053)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool CanCheckIn();

        [DispId(2054)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SendForReview([In][Optional][MarshalAs(UnmanagedType.Struct)] object Recipients, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Subject, [In][Optional][MarshalAs(UnmanagedType.Struct)] object ShowMessage, [In][Optional][MarshalAs(UnmanagedType.Struct)] object IncludeAttachment);

        [DispId(2057)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ReplyWithChanges([In][Optional][MarshalAs(UnmanagedType.Struct)] object ShowMessage);

        [DispId(2058)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void EndReview();

        /// <summary>
        /// All four encryption settings are optional VARIANTs. A caller can set just the ones it
        /// needs by name, and the rest are sent as missing markers.
        /// </summary>
        [DispId(2062)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetPasswordEncryptionOptions([In][Optional][MarshalAs(UnmanagedType.Struct)] object PasswordEncryptionProvider, [In][Optional][MarshalAs(UnmanagedType.Struct)] object PasswordEncryptionAlgorithm, [In][Optional][MarshalAs(UnmanagedType.Struct)] object PasswordEncryptionKeyLength, [In][Optional][MarshalAs(UnmanagedType.Struct)] object PasswordEncryptionFileProperties);

        [DispId(2029)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Protect([In][Optional][MarshalAs(UnmanagedType.Struct)] object Password, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Structure, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Windows);

        [DispId(2065)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RecheckSmartTags();

        [DispId(2267)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SendFaxOverInternet([In][Optional][MarshalAs(UnmanagedType.Struct)] object Recipients, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Subject, [In][Optional][MarshalAs(UnmanagedType.Struct)] object ShowMessage);

        /// <summary>
        /// ImportMap is an out interface parameter, so the caller provides a variable that the call
        /// fills in. The outcome is returned as the XlXmlImportResult enum. Url is required, while
        /// Overwrite and Destination are optional.
        /// </summary>
        [DispId(2270)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern XlXmlImportResult XmlImport([In][MarshalAs(UnmanagedType.BStr)] string Url, [MarshalAs(UnmanagedType.Interface)] out XmlMap ImportMap, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Overwrite, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Destination);

        /// <summary>
        /// This has the same shape as XmlImport, but the first argument is the XML text in Data
        /// rather than a URL. The map is again handed back through the out parameter.
        /// </summary>
        [DispId(2277)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern XlXmlImportResult XmlImportXml([In][MarshalAs(UnmanagedType.BStr)] string Data, [MarshalAs(UnmanagedType.Interface)] out XmlMap ImportMap, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Overwrite, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Destination);

        /// <summary>
        /// Both arguments are required. Map is passed as an interface pointer, so an XmlMap
        /// obtained through XmlImport's ImportMap can be given here.
        /// </summary>
        [DispId(2278)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SaveAsXMLData([In][MarshalAs(UnmanagedType.BStr)] string Filename, [In][MarshalAs(UnmanagedType.Interface)] XmlMap Map);

        /// <summary>
        /// This takes no arguments and has no locale argument or result. As with the other members,
        /// a failing HRESULT from the COM side is raised in managed code as an exception.
        /// </summary>
        [DispId(2279)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ToggleFormsDesign();
    }
}
