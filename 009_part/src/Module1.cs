/*
 * Gathers static helpers that bridge managed code and native Win32, COM, ATL and MFC data, mostly
 * by casting a pointer to a native wrapper and reading or writing its first 8 bytes. Many wrappers
 * hold one pointer-sized slot: a BSTR, a COM interface pointer, a kernel handle or a GCHandle.
 * Helpers such as ResetXmlNode zero that slot, GetXmlNode reads it, and MoveHandle, ReleaseHandle
 * and SwapXmlNodes hand it on. The checked-arithmetic helpers return 0 on success and the negative
 * code -2147024362 on overflow. The Delete helpers destroy the object and free its memory when bit
 * 0 of flags is set, and the GCHandle helpers must run Allocate first and Free last.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using Microsoft.VisualC.MFC;
using ATL;
using MSXML2;
using NativeLayouts;
using System.Diagnostics;
using System.Windows.Forms;

internal partial class Module1
{
    /// <summary>
    /// Placement form: size is ignored and the caller's buffer comes back unchanged, so no memory
    /// is allocated here.
    /// </summary>
    internal static unsafe void* AllocatePlacement(ulong size, void* _Where) => _Where;

    /// <summary>
    /// Placement partner of AllocatePlacement; it does nothing because the storage belongs to
    /// whoever supplied place.
    /// </summary>
    internal static unsafe void delete(void* pointer, void* place)
    {
    }

    /// <summary>
    /// Forwards unchanged to the wide-character FormatMessageW; the same pattern covers
    /// GetTempFileName, CopyFile, SendMessage, MessageBox and GetClassName below.
    /// </summary>
    internal static unsafe uint FormatMessage(uint dwFlags, void* lpSource, uint dwMessageId, uint dwLanguageId, char* lpBuffer, uint nSize, sbyte** Arguments) =>
        Module1.FormatMessageW(dwFlags, lpSource, dwMessageId, dwLanguageId, lpBuffer, nSize, Arguments);

    internal static unsafe uint GetTempFileName(char* lpPathName, char* lpPrefixString, uint uUnique, char* lpTempFileName) =>
        Module1.GetTempFileNameW(lpPathName, lpPrefixString, uUnique, lpTempFileName);

    internal static unsafe int CopyFile(char* lpExistingFileName, char* lpNewFileName, int bFailIfExists) =>
        Module1.CopyFileW(lpExistingFileName, lpNewFileName, bFailIfExists);

    /// <summary>
    /// Non-positive inputs pass through unchanged, so 0 stays 0 and values whose top bit is set are
    /// kept as they are. A positive code keeps only its low 16 bits, ORed with the 0x80070000 mask:
    /// x = 5 gives 0x80070005, which is -2147024891 as an int.
    /// </summary>
    internal static int HRESULT_FROM_WIN32(uint x) =>
        (int)x <= 0 ? (int)x : (int)x & (int)ushort.MaxValue | -2147024896;

    internal static unsafe long SendMessage(HWND__* hWnd, uint Msg, ulong wParam, long lParam) =>
        Module1.SendMessageW(hWnd, Msg, wParam, lParam);

    internal static unsafe int MessageBox(HWND__* hWnd, char* lpText, char* lpCaption, uint uType) =>
        Module1.MessageBoxW(hWnd, lpText, lpCaption, uType);

    internal static unsafe int GetClassName(HWND__* hWnd, char* lpClassName, int nMaxCount) =>
        Module1.GetClassNameW(hWnd, lpClassName, nMaxCount);

    /// <summary>
    /// _N counts UTF-16 characters, so it is doubled to get the byte count that memmove expects;
    /// memmove keeps overlapping ranges correct.
    /// </summary>
    internal static unsafe char* wmemmove(char* _S1, char* _S2, ulong _N) =>
        (char*)Module1.memmove((void*)_S1, (void*)_S2, _N * 2UL);

    /// <summary>
    /// Multiplies in 64 bits so the true product is always exact before the range check.
    /// </summary>
    internal static unsafe int TryMultiplyUInt32(uint* piResult, uint iLeft, uint iRight)
    {
        ulong product = (ulong)iLeft * (ulong)iRight;
        // Example: 70000 * 70000 = 4,900,000,000 exceeds uint.MaxValue, so this branch returns the
        // failure code and *piResult is left untouched; 65536 * 65535 = 4,294,901,760 still fits.
        if (product > (ulong)uint.MaxValue)
            return -2147024362;
        *piResult = (uint)product;
        return 0;
    }

    /// <summary>
    /// Raises a structured exception that carries no arguments (count 0, null argument array).
    /// </summary>
    internal static unsafe void RaiseWin32Exception(uint dwExceptionCode, uint dwExceptionFlags) =>
        Module1.RaiseException(dwExceptionCode, dwExceptionFlags, 0U, 0L);

    /// <summary>
    /// Maps a failing HRESULT to an MFC exception.
    /// </summary>
    internal static void ThrowOleError(int hr)
    {
        // This single code goes to AfxThrowMemoryException; every other hr goes to
        // AfxThrowOleException, which is reached here only if the memory call returns.
        if (hr == -2147024882)
            Module1.AfxThrowMemoryException();
        Module1.AfxThrowOleException(hr);
    }

    internal static unsafe void InitializeCriticalSection(CComCriticalSection* b)
    {
    }

    /// <summary>
    /// Returns 0 when rit reports success (nonzero); otherwise it returns an HRESULT built from
    /// GetLastError.
    /// </summary>
    internal static unsafe int EnterCriticalSectionChecked(CComCriticalSection* b)
    {
        int result = 0;
        if (Module1.rit((_RTL_CRITICAL_SECTION*)b, 0U, 0U) == 0)
        {
            uint lastError = Module1.GetLastError();
            uint hr;
            // Same conversion as HRESULT_FROM_WIN32: a last error of 8 becomes 0x80070008, and 0
            // or top-bit values pass through unchanged.
            if ((int)lastError <= 0)
                hr = lastError;
            else
                hr = lastError & (uint)ushort.MaxValue | 2147942400U;
            result = (int)hr;
        }
        return result;
    }

    /// <summary>
    /// Always reports 0, because DeleteCriticalSection returns no status.
    /// </summary>
    internal static unsafe int DestroyCriticalSection(CComCriticalSection* b)
    {
        Module1.DeleteCriticalSection((_RTL_CRITICAL_SECTION*)b);
        return 0;
    }

    /// <summary>
    /// A CComBSTR's first 8 bytes are its BSTR pointer; this reads it without copying or taking
    /// ownership.
    /// </summary>
    internal static unsafe char* GetBstrPointer(CComBSTR* b) => (char*)*(long*)b;

    /// <summary>
    /// A null BSTR clones to null. Otherwise it copies by byte length rather than up to the first
    /// null, so embedded null characters and the exact length carry over. The caller owns the new
    /// string.
    /// </summary>
    internal static unsafe char* CloneBstr(CComBSTR* b) =>
        *(long*)b == 0L ? (char*)null : Module1.SysAllocStringByteLen((char*)*(long*)b, Module1.SysStringByteLen((char*)*(long*)b));

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsBstrEmpty(CComBSTR* b) => *(long*)b == 0L;

    /// <summary>
    /// Frees the BSTR but leaves the stale pointer in the slot, so the wrapper must not be read or
    /// freed again afterwards.
    /// </summary>
    internal static unsafe void FreeBstr(CComBSTR* b) => Module1.SysFreeString((char*)*(long*)b);

    internal static unsafe void ClearVariant(CComVariant* b) => Module1.VariantClear((tagVARIANT*)b);

    /// <summary>
    /// The first 16 bits of a VARIANT are its type tag, and zeroing them marks it empty, so lqg
    /// never treats leftover memory as a value it must release.
    /// </summary>
    internal static unsafe CComVariant* InitVariantFromString(CComVariant* b, char* lpszSrc)
    {
        *(short*)b = (short)0;
        Module1.lqg(b, lpszSrc);
        return b;
    }

    /// <summary>
    /// Same as ClearVariant, but the HRESULT is returned to the caller rather than dropped.
    /// </summary>
    internal static unsafe int ClearVariantResult(CComVariant* b) => Module1.VariantClear((tagVARIANT*)b);

    internal static unsafe int CopyVariant(CComVariant* b, tagVARIANT* pSrc) => Module1.VariantCopy((tagVARIANT*)b, pSrc);

    /// <summary>
    /// Only a negative (failing) HRESULT leads to ThrowOleError; any success code returns quietly.
    /// </summary>
    internal static unsafe void ClearVariantOrThrow(CComVariant* b)
    {
        int hr = Module1.VariantClear((tagVARIANT*)b);
        if (hr >= 0)
            return;
        Module1.ThrowOleError(hr);
    }

    /// <summary>
    /// The string manager pointer is stored in the first 8 bytes of the nil-string block; no
    /// reference is taken.
    /// </summary>
    internal static unsafe void AssignStringManager(CNilStringData* b, IAtlStringMgr* pMgr) => *(long*)b = (long)pMgr;

    internal static unsafe void CleanupTry(AFX_EXCEPTION_LINK* b) => Module1.AfxTryCleanup();

    /// <summary>
    /// Zeroes the 64-bit time value and returns the same object so calls can be chained.
    /// </summary>
    internal static unsafe CTime* ResetTime(CTime* b)
    {
        *(long*)b = 0L;
        return b;
    }

    [SpecialName]
    internal static unsafe CFileTimeSpan* AssignTimeSpan(CFileTimeSpan* b, CFileTimeSpan* span)
    {
        *(long*)b = *(long*)span;
        return b;
    }

    /// <summary>
    /// Copies through CopyRect, which relies on CRect sharing the tagRECT layout, as RectAsNative
    /// does.
    /// </summary>
    internal static unsafe CRect* CopyRectangle(CRect* b, tagRECT* srcRect)
    {
        Module1.CopyRect((tagRECT*)b, srcRect);
        return b;
    }

    /// <summary>
    /// Reinterprets the rectangle's first two ints, left and top, as a point.
    /// </summary>
    internal static unsafe CPoint* RectAsPoint(CRect* b) => (CPoint*)b;

    internal static unsafe tagRECT* RectAsNative(CRect* b) => (tagRECT*)b;

    /// <summary>
    /// Returns PtInRect's nonzero/zero result unchanged.
    /// </summary>
    internal static unsafe int RectContainsPoint(CRect* b, tagPOINT point) => Module1.PtInRect((tagRECT*)b, point);

    internal static unsafe void OffsetRectangle(CRect* b, int x, int y) => Module1.OffsetRect((tagRECT*)b, x, y);

    /// <summary>
    /// Always reports 0; there is no managed initialization step.
    /// </summary>
    internal static int _AfxInitManaged() => 0;

    internal static unsafe CObject* GetObjectPointer(CObject* b) => b;

    internal static unsafe void ResetObject(CObject* b)
    {
    }

    internal static unsafe void SerializeObject(CObject* b, CArchive* ar)
    {
    }

    /// <summary>
    /// DeleteBlock and AllocateBlock forward to the module's delete and new, so blocks obtained
    /// from one must be released through the other.
    /// </summary>
    internal static unsafe void DeleteBlock(void* p) => Module1.delete(p);

    internal static unsafe void* AllocateBlock(ulong nSize) => Module1.@new(nSize);

    internal static unsafe void DisposeObject(CObject* b)
    {
    }

    internal static unsafe void DumpObject(CObject* b, CDumpContext* dc)
    {
    }

    /// <summary>
    /// The read must return exactly nCount bytes; any short read, including hitting end of data
    /// early, raises an archive exception (cause 3, no file name).
    /// </summary>
    internal static unsafe void ReadArchiveExactly(CArchive* b, void* lpBuf, uint nCount)
    {
        if ((long)Module1.rzb(b, lpBuf, nCount) == (long)nCount)
            return;
        Module1.AfxThrowArchiveException(3, (sbyte*)null);
    }

    [SpecialName]
    internal static unsafe CDumpContext* AssignDumpContext(CDumpContext* b, CDumpContext* dcSrc) => b;

    [SpecialName]
    internal static unsafe CHandle* MoveHandle(CHandle* b, CHandle* h)
    {
        void* pointer = *(void**)h;
        *(IntPtr*)h = (IntPtr)((void*)null);
        *(IntPtr*)b = (IntPtr)pointer;
        return b;
    }

    internal static unsafe void SetHandle(CHandle* b, void* h) => *(IntPtr*)b = (IntPtr)h;

    /// <summary>
    /// Hands the raw handle to the caller and clears the slot, so the wrapper no longer owns or
    /// closes it.
    /// </summary>
    internal static unsafe void* ReleaseHandle(CHandle* b)
    {
        void* pointer = (void*)*(long*)b;
        *(IntPtr*)b = (IntPtr)((void*)null);
        return pointer;
    }

    internal static unsafe IAtlStringMgr* AsStringManager(CAtlStringMgr* b) => (IAtlStringMgr*)b;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsGlobalStateReady()
    {
        Module1.lsj();
        return true;
    }

    /// <summary>
    /// Calls lsj first, then sets djh, so lsj always runs before the flag is raised.
    /// </summary>
    internal static unsafe void MarkGlobalStateReady()
    {
        Module1.lsj();
        Module1.djh = true;
    }

    /// <summary>
    /// Narrowing succeeds for values up to 4,294,967,295. Example: 4,294,967,296 fails; *puResult
    /// is then set to all ones (0xFFFFFFFF) and the negative overflow code is returned.
    /// </summary>
    internal static unsafe int ULongLongToUInt(ulong ullOperand, uint* puResult)
    {
        if (ullOperand <= (ulong)uint.MaxValue)
        {
            *puResult = (uint)ullOperand;
            return 0;
        }
        *(int*)puResult = -1;
        return -2147024362;
    }

    /// <summary>
    /// Same logic as ULongLongToUInt, including the all-ones output on overflow.
    /// </summary>
    internal static unsafe int ULongLongToULong(ulong ullOperand, uint* pulResult)
    {
        if (ullOperand <= (ulong)uint.MaxValue)
        {
            *pulResult = (uint)ullOperand;
            return 0;
        }
        *(int*)pulResult = -1;
        return -2147024362;
    }

    internal static unsafe int LoadMenuResource(CMenu* b, uint nIDResource)
    {
        // The ID is cut to its low 16 bits and passed as a pointer-sized integer, the integer-ID
        // form of resource name; for example 0x10065 becomes 0x0065. The same pointer is used to
        // find the module and to load the menu.
        char* wResourceID = (char*)(long)(ushort)nIDResource;
        return Module1.sbh(b, Module1.LoadMenuW(Module1.AfxFindResourceHandle(wResourceID, (char*)4L), wResourceID));
    }

    internal static unsafe int ShowMessageBox(CWnd* b, char* lpszText, char* lpszCaption, uint nType) => Module1.rzx(b, lpszText, lpszCaption, nType);

    /// <summary>
    /// The type and size arguments are ignored; OnSizingRect below also ends in the same rzy call.
    /// </summary>
    internal static unsafe void OnSizeChanged(CWnd* b, uint nType, int cx, int cy) => Module1.rzy(b);

    internal static unsafe void OnSizingRect(CWnd* b, uint nSide, tagRECT* lpRect) => Module1.rzy(b);

    internal static unsafe void DoDataExchange(CWnd* b, CDataExchange* pDX)
    {
    }

    /// <summary>
    /// As in LoadMenuResource, the template ID is cut to 16 bits before being passed on.
    /// </summary>
    internal static unsafe int CreateDialogFromId(CDialog* b, uint nIDTemplate, CWnd* pParentWnd) => Module1.ltq(b, (ulong)(ushort)nIDTemplate, pParentWnd);

    /// <summary>
    /// Each of the four bitmap IDs is cut to 16 bits separately before the call.
    /// </summary>
    internal static unsafe int LoadBitmapButtonImages(CBitmapButton* b, uint nIDBitmapResource, uint nIDBitmapResourceMelnetor, uint nIDBitmapResourceFocus, uint nIDBitmapResourceDisabled) => Module1.lug(b, (ulong)(ushort)nIDBitmapResource, (ulong)(ushort)nIDBitmapResourceMelnetor, (ulong)(ushort)nIDBitmapResourceFocus, (ulong)(ushort)nIDBitmapResourceDisabled);

    internal static double hypot(double x, double y) => Module1._hypot(x, y);

    internal static unsafe void DestroyDispatchDriver(COleDispatchDriver* b) => Module1.ryz(b);

    internal static unsafe COleVariant* InitOleVariant(COleVariant* b)
    {
        // Puts the variant into its initial state before use; it must be cleared later with
        // ClearOleVariant.
        Module1.AfxVariantInit((tagVARIANT*)b);
        return b;
    }

    internal static unsafe void ClearOleVariant(COleVariant* b) => Module1.VariantClear((tagVARIANT*)b);

    /// <summary>
    /// These Set/Refresh/Load helpers copy one module-level value into another global, so they must
    /// run after their source has been set up.
    /// </summary>
    internal static void SetCurrentViewInfo() => Module1.cvi = Module1.dan;

    internal static void RefreshProfileObject() => Module1.cpo = Module1.czp;

    /// <summary>
    /// Reads a 64-bit value through an imported pointer; LoadReportNameString and
    /// LoadLabelTextString use the same method for their globals.
    /// </summary>
    internal static unsafe void LoadDocFormatString() => Module1.doc = *(long*)Module1.__imp_MSG_FORMATS_H_T_9;

    internal static void RefreshViewPointer() => Module1.cvp = Module1.rjq();

    internal static unsafe void ResetSelectedCell(CArcFlashReportAnalyzerDlg.SelectedCell* b)
    {
    }

    internal static unsafe void LoadReportNameString() => Module1.cnr = *(long*)Module1.__imp_MSG_ARCFLASHREPORTANALYZER_CPP_T_1;

    internal static unsafe void LoadLabelTextString() => Module1.clt = *(long*)Module1.__imp_MSG_ARCFLASHREPORTANALYZER_CPP_T_2;

    internal static unsafe void ClearAnalyzerState(CArcFlashReportAnalyzerDlg* b)
    {
    }

    /// <summary>
    /// The wrapper is cast to cu* and destroyed with rqq; DestroyTextWrapper,
    /// DestroySeqOpReportData and DestroyFindWordPara do the same, so these types must start with
    /// the cu layout.
    /// </summary>
    internal static unsafe void DestroyStringWrapper(jb* b)
    {
        Module1.rqq((cu*)b);
    }

    internal static unsafe void DestroyGridWrapper(jc* b)
    {
        Module1.rvb((FixedBlock16Part10*)b);
    }

    internal static unsafe void DestroyTextWrapper(jd* b)
    {
        Module1.rqq((cu*)b);
    }

    internal static unsafe void DestroySeqOpReportData(AFSeqOpReportData* b)
    {
        Module1.rqq((cu*)b);
    }

    /// <summary>
    /// Runs mma and then mmf on the dialog; sender and e are ignored.
    /// </summary>
    internal static unsafe void OnAnalyzerLoad(CArcFlashReportAnalyzerDlg* b, object sender, EventArgs e)
    {
        Module1.mma(b);
        Module1.mmf(b);
    }

    internal static unsafe void DestroyListWrapper(jk* b)
    {
        Module1.rrm((FixedBlock16Part16*)b);
    }

    internal static unsafe void DestroyMapWrapper(jm* b) => Module1.rwt((FixedBlock16Part23*)b);

    /// <summary>
    /// Builds the cu part with rqp; DestroyFindWordPara later tears it down with rqq, so the two
    /// must be paired.
    /// </summary>
    internal static unsafe CArcFlashReportAnalyzerDlg.CustomLabelFindWordHWndPara* InitFindWordPara(CArcFlashReportAnalyzerDlg.CustomLabelFindWordHWndPara* b)
    {
        Module1.rqp((cu*)b);
        return b;
    }

    internal static unsafe void DestroyFindWordPara(CArcFlashReportAnalyzerDlg.CustomLabelFindWordHWndPara* b)
    {
        Module1.rqq((cu*)b);
    }

    internal static unsafe void DestroyQueueWrapper(jn* b)
    {
        Module1.rwy((FixedBlock16Part09*)b);
    }

    internal static unsafe void OnGridCellEvent(CArcFlashReportAnalyzerDlg* b, object sender, DataGridViewCellEventArgs e)
    {
    }

    internal static unsafe void DestroySetWrapper(jq* b)
    {
        Module1.rxh((FixedBlock16Part26*)b);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool EqualsStrings(cu* str1, cu* str2) => Module1.rqt(str1, (char*)Module1.rqi((kb*)str2)) == 0;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool EqualsStringToPsz(cu* str1, char* psz2) => Module1.rqt(str1, psz2) == 0;

    /// <summary>
    /// The arguments are swapped so that the cu* string comes first, the form rqt expects; this
    /// only works because equality is symmetric.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool EqualsPszToString(char* psz1, cu* str2) => Module1.rqt(str2, psz1) == 0;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool NotEqualsStringToPsz(cu* str1, char* psz2) => Module1.rqt(str1, psz2) != 0;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsStringLessThan(cu* str1, cu* str2) => Module1.rqt(str1, (char*)Module1.rqi((kb*)str2)) < 0;

    [SecuritySafeCritical]
    internal static unsafe CWinFormsEventsHelper GetEventsHelper(lj* b) => (CWinFormsEventsHelper)((GCHandle)new IntPtr(*(long*)b)).Target;

    /// <summary>
    /// Same body as GetEventsHelper; both read the same handle and return the same object.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe CWinFormsEventsHelper GetEventsHelperCopy(lj* b) => (CWinFormsEventsHelper)((GCHandle)new IntPtr(*(long*)b)).Target;

    internal static unsafe hj* ResetHandleWrapper(hj* b)
    {
        *(long*)b = 0L;
        return b;
    }

    internal static unsafe IXMLDOMElement* GetXmlElement(ox* b) => (IXMLDOMElement*)*(long*)b;

    internal static unsafe IXMLDOMElement** GetXmlElementAddress(ox* b) => (IXMLDOMElement**)b;

    /// <summary>
    /// Reads the stored pointer as oy* and leaves the slot unchanged, so b still holds the element;
    /// DetachXmlDocument and DetachXmlNode behave the same.
    /// </summary>
    internal static unsafe oy* DetachXmlElement(ox* b) => (oy*)*(long*)b;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsXmlElementNull(ox* b) => *(long*)b == 0L;

    internal static unsafe hn* ResetHandleWrapperN(hn* b)
    {
        *(long*)b = 0L;
        return b;
    }

    internal static unsafe IXMLDOMDocument* GetXmlDocument(oz* b) => (IXMLDOMDocument*)*(long*)b;

    internal static unsafe IXMLDOMDocument** GetXmlDocumentAddress(oz* b) => (IXMLDOMDocument**)b;

    internal static unsafe pa* DetachXmlDocument(oz* b) => (pa*)*(long*)b;

    internal static unsafe pc* GetPbPointer(pb* b) => (pc*)*(long*)b;

    internal static unsafe hp* ResetHandleWrapperP(hp* b)
    {
        *(long*)b = 0L;
        return b;
    }

    internal static unsafe IXMLDOMNode* GetXmlNode(pd* b) => (IXMLDOMNode*)*(long*)b;

    internal static unsafe IXMLDOMNode** GetXmlNodeAddress(pd* b) => (IXMLDOMNode**)b;

    internal static unsafe pe* DetachXmlNode(pd* b) => (pe*)*(long*)b;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsXmlNodeNull(pd* b) => *(long*)b == 0L;

    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe qf* AllocateGcHandle(qf* b)
    {
        *(long*)b = (long)((IntPtr)GCHandle.Alloc((object)null)).ToPointer();
        return b;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeGcHandle(qf* b)
    {
        ((GCHandle)new IntPtr(*(long*)b)).Free();
        *(long*)b = 0L;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe qf* SetEditingControl(qf* b, DataGridViewTextBoxEditingControl t)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)b);
        handle.Target = (object)t;
        return b;
    }

    [SecuritySafeCritical]
    internal static unsafe DataGridViewTextBoxEditingControl GetEditingControl(qf* b) => (DataGridViewTextBoxEditingControl)((GCHandle)new IntPtr(*(long*)b)).Target;

    /// <summary>
    /// Each DestroyWrapper helper casts to a shared layout and calls its destroy routine. Several
    /// pairs share one routine (Sj and Te use rxp; Sm, St and Th use rxs), so those types must
    /// match in layout.
    /// </summary>
    internal static unsafe void DestroyWrapperSj(FixedBlock16Part93* b) => Module1.rxp((FixedBlock16Part48*)b);

    internal static unsafe void DestroyWrapperSk(FixedBlock16Part101* b) => Module1.rxq((FixedBlock16Part29*)b);

    internal static unsafe void DestroyWrapperSl(FixedBlock16Part79* b) => Module1.rxr((FixedBlock16Part34*)b);

    internal static unsafe void DestroyWrapperSm(FixedBlock16Part99* b) => Module1.rxs((FixedBlock16Part28*)b);

    internal static unsafe void DestroyWrapperSn(FixedBlock16Part85* b) => Module1.rxt((FixedBlock16Part40*)b);

    internal static unsafe void DestroyWrapperSo(FixedBlock16Part83* b) => Module1.rxu((FixedBlock16Part38*)b);

    internal static unsafe void DestroyWrapperSp(FixedBlock16Part92* b) => Module1.rxv((FixedBlock16Part47*)b);

    internal static unsafe void DestroyWrapperSq(FixedBlock16Part78* b) => Module1.rxw((FixedBlock16Part33*)b);

    internal static unsafe void DestroyWrapperSs(FixedBlock16Part87* b) => Module1.rxy((FixedBlock16Part42*)b);

    internal static unsafe void DestroyWrapperSt(FixedBlock16Part100* b) => Module1.rxs((FixedBlock16Part28*)b);

    internal static unsafe void DestroyWrapperSu(FixedBlock16Part86* b) => Module1.rxz((FixedBlock16Part41*)b);

    internal static unsafe void DestroyWrapperSv(FixedBlock16Part103* b) => Module1.rya((FixedBlock16Part31*)b);

    internal static unsafe void DestroyWrapperTe(FixedBlock16Part73* b) => Module1.rxp((FixedBlock16Part48*)b);

    internal static unsafe void DestroyWrapperTf(FixedBlock16Part54* b) => Module1.rxq((FixedBlock16Part29*)b);

    internal static unsafe void DestroyWrapperTg(FixedBlock16Part59* b) => Module1.rxr((FixedBlock16Part34*)b);

    internal static unsafe void DestroyWrapperTh(FixedBlock16Part53* b) => Module1.rxs((FixedBlock16Part28*)b);

    internal static unsafe void DestroyWrapperTi(FixedBlock16Part65* b) => Module1.rxt((FixedBlock16Part40*)b);

    internal static unsafe void DestroyWrapperTj(FixedBlock16Part63* b) => Module1.rxu((FixedBlock16Part38*)b);

    internal static unsafe void DestroyWrapperTk(FixedBlock16Part72* b) => Module1.rxv((FixedBlock16Part47*)b);

    internal static unsafe void DestroyWrapperTl(FixedBlock16Part58* b) => Module1.rxw((FixedBlock16Part33*)b);

    internal static unsafe void DestroyWrapperTp(FixedBlock16Part67* b) => Module1.rxy((FixedBlock16Part42*)b);

    internal static unsafe void DestroyWrapperTq(FixedBlock16Part66* b) => Module1.rxz((FixedBlock16Part41*)b);

    internal static unsafe void DestroyWrapperTr(FixedBlock16Part56* b) => Module1.rya((FixedBlock16Part31*)b);

    internal static unsafe IAtlStringMgr* GetStringManager() => Module1.AfxGetStringManager();

    internal static unsafe hl* ResetHandleHl(hl* b)
    {
        *(long*)b = 0L;
        return b;
    }

    internal static unsafe hq* ResetHandleHq(hq* b)
    {
        *(long*)b = 0L;
        return b;
    }

    internal static unsafe hs* ResetHandleHs(hs* b)
    {
        *(long*)b = 0L;
        return b;
    }

    internal static unsafe ht* ResetHandleHt(ht* b)
    {
        *(long*)b = 0L;
        return b;
    }

    /// <summary>
    /// Swaps the raw interface pointers without AddRef or Release, so the reference counts stay
    /// where they were and only ownership moves.
    /// </summary>
    internal static unsafe void SwapXmlNodes(pd* b, pd* other)
    {
        IXMLDOMNode* xmldomNode = (IXMLDOMNode*)*(long*)b;
        *(IntPtr*)b = (IntPtr)(void*)*(IntPtr*)other;
        *(IntPtr*)other = (IntPtr)(void*)xmldomNode;
    }

    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe wt* AllocateGcHandleWt(wt* b)
    {
        *(long*)b = (long)((IntPtr)GCHandle.Alloc((object)null)).ToPointer();
        return b;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeGcHandleWt(wt* b)
    {
        ((GCHandle)new IntPtr(*(long*)b)).Free();
        *(long*)b = 0L;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe wt* SetDelegateProxy(wt* b, CArcFlashReportAnalyzerDlg.delegate_proxy_type t)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)b);
        handle.Target = (object)t;
        return b;
    }

    [SecuritySafeCritical]
    internal static unsafe CArcFlashReportAnalyzerDlg.delegate_proxy_type GetDelegateProxy(wt* b) => (CArcFlashReportAnalyzerDlg.delegate_proxy_type)((GCHandle)new IntPtr(*(long*)b)).Target;

    [SecuritySafeCritical]
    internal static unsafe CArcFlashReportAnalyzerDlg.delegate_proxy_type GetDelegateProxyCopy(wt* b) => (CArcFlashReportAnalyzerDlg.delegate_proxy_type)((GCHandle)new IntPtr(*(long*)b)).Target;

    internal static unsafe ox* ResetXmlElement(ox* b)
    {
        *(long*)b = 0L;
        return b;
    }

    internal static unsafe oz* ResetXmlDocument(oz* b)
    {
        *(long*)b = 0L;
        return b;
    }

    internal static unsafe pb* ResetPb(pb* b)
    {
        *(long*)b = 0L;
        return b;
    }

    internal static unsafe pd* ResetXmlNode(pd* b)
    {
        *(long*)b = 0L;
        return b;
    }

    /// <summary>
    /// Checks for overflow without doing the add: if tLeft = ulong.MaxValue - 5 and tRight = 10,
    /// the remaining room is 5, which is less than 10, so it fails.
    /// </summary>
    internal static unsafe int TryAddUInt64(ulong* ptResult, ulong tLeft, ulong tRight)
    {
        if (ulong.MaxValue - tLeft < tRight)
            return -2147024362;
        *(long*)ptResult = (long)(tLeft + tRight);
        return 0;
    }

    /// <summary>
    /// Every RegisterCategory helper ignores the category name and returns b unchanged.
    /// </summary>
    internal static unsafe aie* RegisterCategoryAie(aie* b, char* pszCategoryName) => b;

    internal static unsafe aig* RegisterCategoryAig(aig* b, char* pszCategoryName) => b;

    internal static unsafe aii* RegisterCategoryAii(aii* b, char* pszCategoryName) => b;

    internal static unsafe aik* RegisterCategoryAik(aik* b, char* pszCategoryName) => b;

    internal static unsafe aim* RegisterCategoryAim(aim* b, char* pszCategoryName) => b;

    internal static unsafe aio* RegisterCategoryAio(aio* b, char* pszCategoryName) => b;

    internal static unsafe aiq* RegisterCategoryAiq(aiq* b, char* pszCategoryName) => b;

    internal static unsafe ais* RegisterCategoryAis(ais* b, char* pszCategoryName) => b;

    internal static unsafe aiu* RegisterCategoryAiu(aiu* b, char* pszCategoryName) => b;

    internal static unsafe aiw* RegisterCategoryAiw(aiw* b, char* pszCategoryName) => b;

    internal static unsafe aiy* RegisterCategoryAiy(aiy* b, char* pszCategoryName) => b;

    internal static unsafe aja* RegisterCategoryAja(aja* b, char* pszCategoryName) => b;

    internal static unsafe ajc* RegisterCategoryAjc(ajc* b, char* pszCategoryName) => b;

    internal static unsafe aje* RegisterCategoryAje(aje* b, char* pszCategoryName) => b;

    internal static unsafe ajg* RegisterCategoryAjg(ajg* b, char* pszCategoryName) => b;

    internal static unsafe aji* RegisterCategoryAji(aji* b, char* pszCategoryName) => b;

    internal static unsafe ajk* RegisterCategoryAjk(ajk* b, char* pszCategoryName) => b;

    internal static unsafe ajm* RegisterCategoryAjm(ajm* b, char* pszCategoryName) => b;

    internal static unsafe ajo* RegisterCategoryAjo(ajo* b, char* pszCategoryName) => b;

    internal static unsafe ajq* RegisterCategoryAjq(ajq* b, char* pszCategoryName) => b;

    internal static unsafe ajs* RegisterCategoryAjs(ajs* b, char* pszCategoryName) => b;

    internal static unsafe aju* RegisterCategoryAju(aju* b, char* pszCategoryName) => b;

    internal static unsafe ajw* RegisterCategoryAjw(ajw* b, char* pszCategoryName) => b;

    internal static unsafe int TryMultiplyUInt64(ulong* ptResult, ulong tLeft, ulong tRight)
    {
        // A zero tLeft is handled first; it always gives 0 and avoids dividing by zero in the
        // check below.
        if (tLeft == 0UL)
        {
            *(long*)ptResult = 0L;
            return 0;
        }
        // Division tests for room without overflowing: tLeft = 2 and tRight = 2^63 fails, because
        // ulong.MaxValue / 2 = 2^63 - 1.
        if (18446744073709551615UL / tLeft < tRight)
            return -2147024362;
        *(long*)ptResult = (long)(tLeft * tRight);
        return 0;
    }

    internal static unsafe int TryAddInt32(int* ptResult, int tLeft, int tRight)
    {
        // Example: tLeft = 2147483600 leaves room for 47, so tRight = 100 returns the failure code
        // and *ptResult is not written.
        if (int.MaxValue - tLeft < tRight)
            return -2147024362;
        *ptResult = tLeft + tRight;
        return 0;
    }

    internal static unsafe void DestroyKc(kc* b)
    {
        Module1.mpy(b);
    }

    /// <summary>
    /// Rounds n up to a multiple of nAlign, which must be a power of two for the mask to work. n =
    /// 10 with nAlign = 8 gives (10 + 7) &amp; ~7 = 16, and n = 16 stays 16; nAlign = 0 gives 0.
    /// </summary>
    internal static int AlignUp(int n, uint nAlign) => (int)(uint)((long)(uint)n + (long)nAlign - 1L) & ~(int)((uint)nAlign - 1U);

    internal static unsafe int TryAddUInt32(uint* ptResult, uint tLeft, uint tRight)
    {
        // Same room check as TryAddUInt64, done on 32-bit values.
        if (4294967295U - tLeft < tRight)
            return -2147024362;
        *(int*)ptResult = (int)(tLeft + tRight);
        return 0;
    }

    /// <summary>
    /// Destroys the object first; then, only if bit 0 of flags is set, it frees its memory. The
    /// returned pointer is b either way and is invalid after a free. Every Delete helper below
    /// follows this pattern.
    /// </summary>
    internal static unsafe void* DeleteControlSiteOrWnd(COleControlSiteOrWnd* b, uint flags)
    {
        Module1.snx(b);
        if ((flags & 1U) != 0U)
            Module1.delete((void*)b);
        return (void*)b;
    }

    /// <summary>
    /// Passes the managed control type so that mut can host an AFRAResultCtrl; the next three
    /// Create helpers do the same for their control types.
    /// </summary>
    internal static unsafe int CreateAfraResultCtrl(il* b, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, int nID) =>
        Module1.mut(b, typeof (MelraTo.AFRAResultCtrl), dwStyle, rect, pParentWnd, nID);

    internal static unsafe int CreateAfraReportCtrl(im* b, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, int nID) =>
        Module1.muw(b, typeof (MelraTo.AFRAReportCtrl), dwStyle, rect, pParentWnd, nID);

    internal static unsafe int CreateAfraSelectionCtrl(io* b, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, int nID) =>
        Module1.muz(b, typeof (MelraTo.AFRASelectionCtrl), dwStyle, rect, pParentWnd, nID);

    internal static unsafe int CreateAfraCategoryCtrl(ip* b, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, int nID) =>
        Module1.mvc(b, typeof (MelraTo.AFRACategoryCtrl), dwStyle, rect, pParentWnd, nID);

    internal static unsafe void* DeleteWrapperJa(ja* b, uint flags)
    {
        Module1.rpi(b);
        if ((flags & 1U) != 0U)
            Module1.delete((void*)b);
        return (void*)b;
    }

    internal static unsafe void* DeleteStudyReport(STUDY_REPORT* b, uint flags)
    {
        Module1.nwn(b);
        if ((flags & 1U) != 0U)
            Module1.delete((void*)b);
        return (void*)b;
    }

    /// <summary>
    /// Has no destroy step before the optional free, unlike DeleteSelectedCellNative, which calls
    /// rjo first.
    /// </summary>
    internal static unsafe void* DeleteSelectedCell(CArcFlashReportAnalyzerDlg.SelectedCell* b, uint flags)
    {
        if ((flags & 1U) != 0U)
            Module1.delete((void*)b);
        return (void*)b;
    }

    internal static unsafe void* DeleteSelectedCellNative(SELECTED_CELL* b, uint flags)
    {
        Module1.rjo(b);
        if ((flags & 1U) != 0U)
            Module1.delete((void*)b);
        return (void*)b;
    }

    internal static unsafe void* DeleteWrapperJl(jl* b, uint flags)
    {
        Module1.mob(b);
        if ((flags & 1U) != 0U)
            Module1.delete((void*)b);
        return (void*)b;
    }

    /// <summary>
    /// Destroys through the cu layout with rqq, as DestroyStringWrapper does, then frees when bit 0
    /// is set; DeleteTextWrapper does the same for jd.
    /// </summary>
    internal static unsafe void* DeleteStringWrapper(jb* b, uint flags)
    {
        Module1.rqq((cu*)b);
        if ((flags & 1U) != 0U)
            Module1.delete((void*)b);
        return (void*)b;
    }

    internal static unsafe void* DeleteCellData(LFRACellData* b, uint flags)
    {
        Module1.rjn(b);
        if ((flags & 1U) != 0U)
            Module1.delete((void*)b);
        return (void*)b;
    }

    internal static unsafe void* DeleteViewerData(AFSQOPViewerData* b, uint flags)
    {
        Module1.rqf(b);
        if ((flags & 1U) != 0U)
            Module1.delete((void*)b);
        return (void*)b;
    }

    internal static unsafe void* DeleteBusArcFlash(AFRABusArcFlash* b, uint flags)
    {
        Module1.mxp(b);
        if ((flags & 1U) != 0U)
            Module1.delete((void*)b);
        return (void*)b;
    }

    internal static unsafe void* DeletePdArcFlash(AFRAPDArcFlash* b, uint flags)
    {
        Module1.mxq(b);
        if ((flags & 1U) != 0U)
            Module1.delete((void*)b);
        return (void*)b;
    }

    internal static unsafe void* DeletePermitElement(WokrPermitElemStru* b, uint flags)
    {
        Module1.mor(b);
        if ((flags & 1U) != 0U)
            Module1.delete((void*)b);
        return (void*)b;
    }

    internal static unsafe void* DeleteTextWrapper(jd* b, uint flags)
    {
        Module1.rqq((cu*)b);
        if ((flags & 1U) != 0U)
            Module1.delete((void*)b);
        return (void*)b;
    }
}
