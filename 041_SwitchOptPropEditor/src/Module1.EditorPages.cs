/*
 * Static helpers behind a set of MFC property pages that mix native controls with hosted Windows
 * Forms controls. The feeder-page helpers read a CWinFormsControlSite pointer stored inside the
 * native page object and turn it into a managed Control through jlw. The short-circuit editor
 * helpers reach the owning dialog through qcc. They then read or write its two properties pointers
 * at offsets 616 and 620 and its CBitSet members at offsets 624 to 676. Native controls are driven
 * through the handle at offset 32 of each CWnd-based object, so any change to the native layouts
 * needs matching changes to these numbers.
 */
using Microsoft.CSharp;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml.Serialization;
using ATL;
using Microsoft.VisualC.MFC;
using UNBLoadFlowPropEditor;

internal partial class Module1
{
    /// <summary>
    /// Reads the site pointer at offset 2800 twice. The first read ends any in-progress edit on the
    /// hosted control viewed as a DataGridView, so a pending cell value is committed before the
    /// feeder checks are cleared through the same control viewed as UNBLoadFlowFeeder. If the
    /// pointer is zero, control stays null and EndEdit throws NullReferenceException. The hosted
    /// control must also be castable to both types, or a cast throws InvalidCastException.
    /// </summary>
    internal static unsafe void CommitFeederGridAndClearChecks(CUNBLoadFlowEditorPageFeeder* e)
    {
        // Offset 2800 holds the site as a raw 32-bit value, and jlw is only called for a non-null
        // site.
        CWinFormsControlSite* site = (CWinFormsControlSite*)*(int*)((IntPtr)((void*)e) + 2800);
        Control control = null;
        if (site != null)
        {
            control = jlw(site);
        }
        ((DataGridView)control).EndEdit();
        CWinFormsControlSite* site2 = (CWinFormsControlSite*)*(int*)((IntPtr)((void*)e) + 2800);
        Control control2 = null;
        if (site2 != null)
        {
            control2 = jlw(site2);
        }
        ((UNBLoadFlowFeeder)control2).SetFeederChecks(false);
    }

    /// <summary>
    /// Delegates to opj with false. RefreshFeederPageChecked makes the same call with true, so the
    /// two differ only in that flag.
    /// </summary>
    internal static unsafe void RefreshFeederPageUnchecked(CUNBLoadFlowEditorPageFeeder* e)
    {
        opj(e, false);
    }

    internal static unsafe void RefreshFeederPageChecked(CUNBLoadFlowEditorPageFeeder* e)
    {
        opj(e, true);
    }

    /// <summary>
    /// Passes str1 and qdo's result for str2 (viewed as a StringSource) to qdy. Returns true
    /// exactly when qdy yields a nonzero value. The intermediate 0/1 int and byte conversion reduce
    /// to that test, and MarshalAs U1 makes the bool cross to native callers as one byte.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AreStringsEqual(ComparableString* str1, ComparableString* str2)
    {
        int num;
        if (qdy(str1, qdo((StringSource*)str2)) == 0)
        {
            num = 0;
        }
        else
        {
            num = 1;
        }
        return (byte)num != 0;
    }

    /// <summary>
    /// Reads the site pointer at offset 108 of the handle object and returns the hosted control
    /// cast to UNBLoadFlowFeeder. A zero pointer yields null, because casting a null reference
    /// succeeds. A hosted control of another type throws InvalidCastException. GetFeederSite below
    /// does exactly the same.
    /// </summary>
    internal static unsafe UNBLoadFlowFeeder GetFeederControl(ControlSiteHandle* e)
    {
        CWinFormsControlSite* site = (CWinFormsControlSite*)*(int*)((IntPtr)((void*)e) + 108);
        Control control = null;
        if (site != null)
        {
            control = jlw(site);
        }
        return (UNBLoadFlowFeeder)control;
    }

    internal static unsafe void EnsureControlBound(CDataExchange* pDX, int nIDC, ControlSiteHandle* control)
    {
        // The && chain short-circuits: a control whose handle at offset 32 is nonzero never
        // reaches qel or opv, and opv, given nIDC and the int at offset 4 of pDX, is tried only
        // after qel returned null. Only when opv also returns zero does
        // AfxThrowNotSupportedException run.
        if (*(int*)((IntPtr)((void*)control) + 32) == 0 && qel((CWnd*)control) == null && opv(control, 0u, nIDC, *(int*)((IntPtr)((void*)pDX) + 4)) == 0)
        {
            AfxThrowNotSupportedException();
        }
    }

    /// <summary>
    /// Same lookup of offset 108 as GetFeederControl, returning null when no site is stored.
    /// </summary>
    internal static unsafe UNBLoadFlowFeeder GetFeederSite(ControlSiteHandle* e)
    {
        CWinFormsControlSite* site = (CWinFormsControlSite*)*(int*)((IntPtr)((void*)e) + 108);
        Control control = null;
        if (site != null)
        {
            control = jlw(site);
        }
        return (UNBLoadFlowFeeder)control;
    }

    /// <summary>
    /// Same site lookup as GetFeederControl, but it dereferences the control to read Handle.
    /// Callers may use it only once a site is stored at offset 108; with none, control is null and
    /// the Handle access throws NullReferenceException. Reading Control.Handle creates the window
    /// handle if the control has none yet.
    /// </summary>
    internal static unsafe HWND__* GetControlHandle(ControlSiteHandle* e)
    {
        CWinFormsControlSite* site = (CWinFormsControlSite*)*(int*)((IntPtr)((void*)e) + 108);
        Control control = null;
        if (site != null)
        {
            control = jlw(site);
        }
        return (HWND__*)control.Handle;
    }

    /// <summary>
    /// Passes the UNBLoadFlowFeeder type to opv along with the style, rectangle, parent and ID, and
    /// returns opv's int unchanged. EnsureControlBound uses a different opv overload, with a zero
    /// style and no type.
    /// </summary>
    internal static unsafe int CreateFeederControlWindow(ControlSiteHandle* e, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, int nID)
    {
        return opv(e, typeof(UNBLoadFlowFeeder), dwStyle, rect, pParentWnd, nID);
    }

    /// <summary>
    /// Forwards unchanged to Win32 MessageBoxW. The result is the ID of the button the user chose,
    /// or zero on failure.
    /// </summary>
    internal static unsafe int MessageBox(HWND__* hWnd, char* lpText, char* lpCaption, uint uType)
    {
        return MessageBoxW(hWnd, lpText, lpCaption, uType);
    }

    /// <summary>
    /// Stores time as the raw 64-bit value at the start of the span and returns the same pointer.
    /// No unit conversion happens, so time must already be in the span's own unit, which ATL's
    /// CTimeSpan keeps as seconds.
    /// </summary>
    internal static unsafe ATL.CTimeSpan* InitTimeSpanTicks(ATL.CTimeSpan* e, long time)
    {
        *(long*)e = time;
        return e;
    }

    /// <summary>
    /// Integer-divides the stored span by 60, truncating toward zero: 150 gives 2, 59 gives 0 and
    /// -90 gives -1.
    /// </summary>
    internal static unsafe long GetTimeSpanMinutes(ATL.CTimeSpan* e)
    {
        return *(long*)e / 60L;
    }

    /// <summary>
    /// Reads the 32-bit int at offset 8 of the array object as the element count. Nothing is
    /// checked, so the value is right only while the layout matches.
    /// </summary>
    internal static unsafe int GetStringArrayCount2(CStringArray* e)
    {
        return *(int*)((IntPtr)((void*)e) + 8);
    }

    internal static unsafe void InvalidateEditorState()
    {
        // dlo is set only after jkp returns, so an exception from jkp leaves the flag unchanged.
        jkp();
        dlo = true;
    }

    /// <summary>
    /// Sends synchronously to the handle at offset 32 and returns the target window procedure's
    /// result. SendChildMessage below is identical.
    /// </summary>
    internal static unsafe int SendControlMessage(CWnd* e, uint message, uint wParam, int lParam)
    {
        return SendMessageW(*(int*)((IntPtr)((void*)e) + 32), message, wParam, lParam);
    }

    internal static unsafe int SendChildMessage(CWnd* e, uint message, uint wParam, int lParam)
    {
        return SendMessageW(*(int*)((IntPtr)((void*)e) + 32), message, wParam, lParam);
    }

    /// <summary>
    /// Maps the Win32 parent of the handle at offset 32 back to a CWnd pointer through qye.
    /// GetForegroundWindowWrapper and SelectParentSheetPage use the same qye mapping.
    /// </summary>
    internal static unsafe CWnd* GetParentWindow(CWnd* e)
    {
        return qye(GetParent(*(int*)((IntPtr)((void*)e) + 32)));
    }

    internal static unsafe CWnd* GetForegroundWindowWrapper()
    {
        return qye(GetForegroundWindow());
    }

    /// <summary>
    /// Ignores nState, pWndOther and bMinimized and discards qyf's result. OnCreateWindow makes the
    /// same qyf call but returns its value.
    /// </summary>
    internal static unsafe void OnActivateNotify(CWnd* e, uint nState, CWnd* pWndOther, int bMinimized)
    {
        qyf(e);
    }

    internal static unsafe int OnCreateWindow(CWnd* e, tagCREATESTRUCTW* lpCreateStruct)
    {
        return qyf(e);
    }

    /// <summary>
    /// Sends BM_SETCHECK (241) with nCheck as the new state, the same message the SelectMode
    /// handlers send directly. It produces no click notification, so no click handler runs as a
    /// result.
    /// </summary>
    internal static unsafe void SetCheckState(CButton* e, int nCheck)
    {
        SendMessageW(*(int*)((IntPtr)((void*)e) + 32), 241u, (uint)nCheck, 0);
    }

    internal static unsafe CWaitCursor* InitWaitCursor(CWaitCursor* e)
    {
        // Passes the int at offset 4 of the module state to qzk and returns e without writing to
        // it.
        qzk(*(int*)((IntPtr)((void*)AfxGetModuleState()) + 4));
        return e;
    }

    internal static void ResetCurrentMode()
    {
        // Copies static ijb into iet. ResetActiveMode does the same from iic into ibk.
        iet = ijb;
    }

    internal static void ResetActiveMode()
    {
        ibk = iic;
    }

    /// <summary>
    /// Writes two consecutive floats, 0 at offset 0 and 999 at offset 4, and returns the same
    /// pointer for chaining. InitRange100To106 fills the same two slots with 100 and 106.
    /// </summary>
    internal static unsafe Range0_999p9* InitRange0To999(Range0_999p9* e)
    {
        *(float*)e = 0f;
        *(float*)((IntPtr)((void*)e) + 4) = 999f;
        return e;
    }

    internal static unsafe Range100p106p* InitRange100To106(Range100p106p* e)
    {
        *(float*)e = 100f;
        *(float*)((IntPtr)((void*)e) + 4) = 106f;
        return e;
    }

    /// <summary>
    /// Only the first float is written, so any bytes after it keep their previous contents.
    /// </summary>
    internal static unsafe InitToZero* InitZeroValue(InitToZero* e)
    {
        *(float*)e = 0f;
        return e;
    }

    internal static unsafe void InitMessageFormatId()
    {
        // Reads an int through the imported pointer and caches it in static ite. The cache is not
        // refreshed later by anything here.
        ite = *(int*)__imp_MSG_FORMATS_H_T_9;
    }

    /// <summary>
    /// Returns the pointer at offset 620, which page-side code reaches as GetPageSelectedProps and
    /// which the SelectMode handlers write into. Offset 616 holds a second properties pointer (see
    /// GetShortCircuitProps).
    /// </summary>
    internal static unsafe CUNBShortCircuitProps* GetEditedProps(CDialogUNBShortCircuitPropertyEditor* e)
    {
        return (CUNBShortCircuitProps*)*(int*)((IntPtr)((void*)e) + 620);
    }

    /// <summary>
    /// Returns the address of the CBitSet embedded at offset 624, not a copy, so changes through it
    /// alter the dialog. This getter and the next thirteen cover fourteen slots spaced 4 bytes
    /// apart, from 624 to 676.
    /// </summary>
    internal static unsafe CBitSet* GetDialogFlagSet624(CDialogUNBShortCircuitPropertyEditor* e)
    {
        return (CBitSet*)((IntPtr)((void*)e) + 624);
    }

    internal static unsafe CBitSet* GetDialogFlagSet628(CDialogUNBShortCircuitPropertyEditor* e)
    {
        return (CBitSet*)((IntPtr)((void*)e) + 628);
    }

    internal static unsafe CBitSet* GetDialogFlagSet632(CDialogUNBShortCircuitPropertyEditor* e)
    {
        return (CBitSet*)((IntPtr)((void*)e) + 632);
    }

    internal static unsafe CBitSet* GetDialogFlagSet636(CDialogUNBShortCircuitPropertyEditor* e)
    {
        return (CBitSet*)((IntPtr)((void*)e) + 636);
    }

    internal static unsafe CBitSet* GetDialogFlagSet664(CDialogUNBShortCircuitPropertyEditor* e)
    {
        return (CBitSet*)((IntPtr)((void*)e) + 664);
    }

    internal static unsafe CBitSet* GetDialogFlagSet668(CDialogUNBShortCircuitPropertyEditor* e)
    {
        return (CBitSet*)((IntPtr)((void*)e) + 668);
    }

    internal static unsafe CBitSet* GetDialogFlagSet672(CDialogUNBShortCircuitPropertyEditor* e)
    {
        return (CBitSet*)((IntPtr)((void*)e) + 672);
    }

    internal static unsafe CBitSet* GetDialogFlagSet676(CDialogUNBShortCircuitPropertyEditor* e)
    {
        return (CBitSet*)((IntPtr)((void*)e) + 676);
    }

    internal static unsafe CBitSet* GetDialogFlagSet640(CDialogUNBShortCircuitPropertyEditor* e)
    {
        return (CBitSet*)((IntPtr)((void*)e) + 640);
    }

    internal static unsafe CBitSet* GetDialogFlagSet644(CDialogUNBShortCircuitPropertyEditor* e)
    {
        return (CBitSet*)((IntPtr)((void*)e) + 644);
    }

    internal static unsafe CBitSet* GetDialogFlagSet648(CDialogUNBShortCircuitPropertyEditor* e)
    {
        return (CBitSet*)((IntPtr)((void*)e) + 648);
    }

    internal static unsafe CBitSet* GetDialogFlagSet652(CDialogUNBShortCircuitPropertyEditor* e)
    {
        return (CBitSet*)((IntPtr)((void*)e) + 652);
    }

    internal static unsafe CBitSet* GetDialogFlagSet656(CDialogUNBShortCircuitPropertyEditor* e)
    {
        return (CBitSet*)((IntPtr)((void*)e) + 656);
    }

    internal static unsafe CBitSet* GetDialogFlagSet660(CDialogUNBShortCircuitPropertyEditor* e)
    {
        return (CBitSet*)((IntPtr)((void*)e) + 660);
    }

    /// <summary>
    /// qcc's result for the page is reinterpreted as the short-circuit dialog. The page-side flag
    /// and properties helpers below reach dialog state through this same call.
    /// </summary>
    internal static unsafe CDialogUNBShortCircuitPropertyEditor* GetPageDialog(CUNBShortCircuitEditorPage* e)
    {
        return (CDialogUNBShortCircuitPropertyEditor*)qcc((COtiMultiPageEditorPage*)e);
    }

    internal static unsafe int ExecutePageDataExchange(CUNBShortCircuitEditorPage* e, int saveAndValidate)
    {
        return qep((CWnd*)e, saveAndValidate);
    }

    /// <summary>
    /// Same offsets as the GetDialogFlagSet getters, but each call resolves the dialog through qcc
    /// first, so it works from a page pointer alone.
    /// </summary>
    internal static unsafe CBitSet* GetPageFlagSet624(CUNBShortCircuitEditorPage* e)
    {
        return (CBitSet*)((IntPtr)((void*)qcc((COtiMultiPageEditorPage*)e)) + 624);
    }

    internal static unsafe CBitSet* GetPageFlagSet628(CUNBShortCircuitEditorPage* e)
    {
        return (CBitSet*)((IntPtr)((void*)qcc((COtiMultiPageEditorPage*)e)) + 628);
    }

    internal static unsafe CBitSet* GetPageFlagSet632(CUNBShortCircuitEditorPage* e)
    {
        return (CBitSet*)((IntPtr)((void*)qcc((COtiMultiPageEditorPage*)e)) + 632);
    }

    internal static unsafe CBitSet* GetPageFlagSet636(CUNBShortCircuitEditorPage* e)
    {
        return (CBitSet*)((IntPtr)((void*)qcc((COtiMultiPageEditorPage*)e)) + 636);
    }

    internal static unsafe CBitSet* GetPageFlagSet640(CUNBShortCircuitEditorPage* e)
    {
        return (CBitSet*)((IntPtr)((void*)qcc((COtiMultiPageEditorPage*)e)) + 640);
    }

    internal static unsafe CBitSet* GetPageFlagSet644(CUNBShortCircuitEditorPage* e)
    {
        return (CBitSet*)((IntPtr)((void*)qcc((COtiMultiPageEditorPage*)e)) + 644);
    }

    internal static unsafe CBitSet* GetPageFlagSet648(CUNBShortCircuitEditorPage* e)
    {
        return (CBitSet*)((IntPtr)((void*)qcc((COtiMultiPageEditorPage*)e)) + 648);
    }

    internal static unsafe CBitSet* GetPageFlagSet652(CUNBShortCircuitEditorPage* e)
    {
        return (CBitSet*)((IntPtr)((void*)qcc((COtiMultiPageEditorPage*)e)) + 652);
    }

    internal static unsafe CBitSet* GetPageFlagSet656(CUNBShortCircuitEditorPage* e)
    {
        return (CBitSet*)((IntPtr)((void*)qcc((COtiMultiPageEditorPage*)e)) + 656);
    }

    internal static unsafe CBitSet* GetPageFlagSet660(CUNBShortCircuitEditorPage* e)
    {
        return (CBitSet*)((IntPtr)((void*)qcc((COtiMultiPageEditorPage*)e)) + 660);
    }

    internal static unsafe CBitSet* GetPageFlagSet664(CUNBShortCircuitEditorPage* e)
    {
        return (CBitSet*)((IntPtr)((void*)qcc((COtiMultiPageEditorPage*)e)) + 664);
    }

    internal static unsafe CBitSet* GetPageFlagSet668(CUNBShortCircuitEditorPage* e)
    {
        return (CBitSet*)((IntPtr)((void*)qcc((COtiMultiPageEditorPage*)e)) + 668);
    }

    internal static unsafe CBitSet* GetPageFlagSet672(CUNBShortCircuitEditorPage* e)
    {
        return (CBitSet*)((IntPtr)((void*)qcc((COtiMultiPageEditorPage*)e)) + 672);
    }

    internal static unsafe CBitSet* GetPageFlagSet676(CUNBShortCircuitEditorPage* e)
    {
        return (CBitSet*)((IntPtr)((void*)qcc((COtiMultiPageEditorPage*)e)) + 676);
    }

    /// <summary>
    /// Returns the address of one of seven consecutive ints on the adjust page, at offsets 9096 to
    /// 9120 in 4-byte steps, so callers can read or overwrite the field in place.
    /// </summary>
    internal static unsafe int* GetAdjustValue9096(CUNBShortCircuitEditorPageAdjust* e)
    {
        return (int*)((IntPtr)((void*)e) + 9096);
    }

    internal static unsafe int* GetAdjustValue9100(CUNBShortCircuitEditorPageAdjust* e)
    {
        return (int*)((IntPtr)((void*)e) + 9100);
    }

    internal static unsafe int* GetAdjustValue9104(CUNBShortCircuitEditorPageAdjust* e)
    {
        return (int*)((IntPtr)((void*)e) + 9104);
    }

    internal static unsafe int* GetAdjustValue9108(CUNBShortCircuitEditorPageAdjust* e)
    {
        return (int*)((IntPtr)((void*)e) + 9108);
    }

    internal static unsafe int* GetAdjustValue9112(CUNBShortCircuitEditorPageAdjust* e)
    {
        return (int*)((IntPtr)((void*)e) + 9112);
    }

    internal static unsafe int* GetAdjustValue9116(CUNBShortCircuitEditorPageAdjust* e)
    {
        return (int*)((IntPtr)((void*)e) + 9116);
    }

    internal static unsafe int* GetAdjustValue9120(CUNBShortCircuitEditorPageAdjust* e)
    {
        return (int*)((IntPtr)((void*)e) + 9120);
    }

    internal static unsafe AFX_MSGMAP* GetDialogMessageMap(CDialogUNBShortCircuitPropertyEditor* e)
    {
        // Ignores e, so every dialog instance gets the same map from pct.
        return pct();
    }

    internal static unsafe void InitDialogControls(CDialogUNBShortCircuitPropertyEditor* e)
    {
        pcx(e);
    }

    internal static unsafe void SetupDialogSheet(CDialogUNBShortCircuitPropertyEditor* e)
    {
        // qyw runs on the dialog as a property sheet first; then qza receives the dialog and the
        // two numbers 22112 and 22113.
        qyw((CPropertySheet*)e);
        qza((COtiMultiPageEditor*)e, 22112u, 22113u);
    }

    internal static unsafe int OnDialogCreate(CDialogUNBShortCircuitPropertyEditor* e, tagCREATESTRUCTW* lpCreateStruct)
    {
        // Starts at -1 and flips to 0 through bitwise NOT when qyf does not return -1, since ~(-1)
        // is 0. The result is 0 on success and -1 only when qyf reports -1, the value MFC's
        // OnCreate uses to abort window creation.
        int num = -1;
        if (qyf((CWnd*)e) != -1)
        {
            num = ~num;
        }
        return num;
    }

    internal static unsafe CUNBShortCircuitProps* GetShortCircuitProps(CDialogUNBShortCircuitPropertyEditor* e)
    {
        // Offset 616 is the slot SetShortCircuitProps writes and GetPageEditedProps and
        // SetPageEditedProps reach through qcc.
        return (CUNBShortCircuitProps*)*(int*)((IntPtr)((void*)e) + 616);
    }

    /// <summary>
    /// Stores only the pointer, as a 32-bit int, so the properties object must stay alive for as
    /// long as the dialog uses it.
    /// </summary>
    internal static unsafe void SetShortCircuitProps(CDialogUNBShortCircuitPropertyEditor* e, CUNBShortCircuitProps* A_0)
    {
        *(int*)((IntPtr)((void*)e) + 616) = (int)A_0;
    }

    internal static unsafe AFX_MSGMAP* GetPageMessageMap(CUNBShortCircuitEditorPage* e)
    {
        return pde();
    }

    internal static unsafe CRuntimeClass* GetPageRuntimeClass2()
    {
        return qzn();
    }

    /// <summary>
    /// Exchanges two of the dialog's bitsets with values taken from the selected properties at
    /// offset 620: first the set at 628 with qvv's result, then the set at 624 with qvu's. These
    /// are the same two sets every SelectMode handler updates together.
    /// </summary>
    internal static unsafe void ExchangePageData(CUNBShortCircuitEditorPage* e, CDataExchange* A_0)
    {
        CUNBShortCircuitProps* selectedProps = (CUNBShortCircuitProps*)*(int*)((IntPtr)((void*)qcc((COtiMultiPageEditorPage*)e)) + 620);
        CDialogUNBShortCircuitPropertyEditor* dialog = (CDialogUNBShortCircuitPropertyEditor*)qcc((COtiMultiPageEditorPage*)e);
        DDX_CBitSet(A_0, (CBitSet*)((IntPtr)((void*)dialog) + 628), qvv(selectedProps));
        // The properties pointer and the dialog are looked up again, so the second exchange sees
        // any change the first made to offset 620.
        CUNBShortCircuitProps* selectedProps2 = (CUNBShortCircuitProps*)*(int*)((IntPtr)((void*)qcc((COtiMultiPageEditorPage*)e)) + 620);
        CDialogUNBShortCircuitPropertyEditor* dialog2 = (CDialogUNBShortCircuitPropertyEditor*)qcc((COtiMultiPageEditorPage*)e);
        DDX_CBitSet(A_0, (CBitSet*)((IntPtr)((void*)dialog2) + 624), qvu(selectedProps2));
    }

    internal static unsafe void SelectParentSheetPage(CUNBShortCircuitEditorPage* e)
    {
        // The parent found through GetParent and qye is treated as a CPropertySheet. If qye
        // returns null, qyv is not called.
        CPropertySheet* ptr = (CPropertySheet*)qye(GetParent(*(int*)((IntPtr)((void*)e) + 32)));
        if (ptr != null)
        {
            qyv(ptr, 2);
        }
    }

    /// <summary>
    /// Returns 1 as soon as quv reports zero for any of seven bitsets at offsets 628, 636, 644,
    /// 652, 660, 668 and 676, and 0 only when all seven report nonzero. The sets at 624, 632 and
    /// the others in between are not consulted. Example: nonzero for 628 through 668 but zero for
    /// 676 gives 1; nonzero for all seven gives 0.
    /// </summary>
    internal static unsafe int ValidatePageInputs(CUNBShortCircuitEditorPage* e)
    {
        if (quv((CBitSet*)((IntPtr)((void*)qcc((COtiMultiPageEditorPage*)e)) + 628)) == 0)
        {
            return 1;
        }
        if (quv((CBitSet*)((IntPtr)((void*)qcc((COtiMultiPageEditorPage*)e)) + 636)) == 0)
        {
            return 1;
        }
        if (quv((CBitSet*)((IntPtr)((void*)qcc((COtiMultiPageEditorPage*)e)) + 644)) == 0)
        {
            return 1;
        }
        if (quv((CBitSet*)((IntPtr)((void*)qcc((COtiMultiPageEditorPage*)e)) + 652)) == 0)
        {
            return 1;
        }
        if (quv((CBitSet*)((IntPtr)((void*)qcc((COtiMultiPageEditorPage*)e)) + 660)) == 0)
        {
            return 1;
        }
        if (quv((CBitSet*)((IntPtr)((void*)qcc((COtiMultiPageEditorPage*)e)) + 668)) == 0)
        {
            return 1;
        }
        int num;
        // The last test is written as a value rather than an early return but follows the same
        // rule.
        if (quv((CBitSet*)((IntPtr)((void*)qcc((COtiMultiPageEditorPage*)e)) + 676)) == 0)
        {
            num = 1;
        }
        else
        {
            num = 0;
        }
        return num;
    }

    internal static unsafe int QueryPageState(CUNBShortCircuitEditorPage* e)
    {
        return qzq((COtiMultiPageEditorPage*)e);
    }

    internal static unsafe int IgnoreMessage(CUNBShortCircuitEditorPage* e, uint wParam, int lParam)
    {
        // Ignores wParam and lParam and reports 0 for every message routed here.
        return 0;
    }

    /// <summary>
    /// Re-runs pdx only when qyq on the combo box embedded at offset 864 returns nonzero.
    /// OnComboItemChanged has the same shape but tests qyp.
    /// </summary>
    internal static unsafe void OnCurrentComboChanged(CUNBShortCircuitEditorPage* e)
    {
        if (qyq((COtiComboBox*)((IntPtr)((void*)e) + 864)) != 0)
        {
            pdx(e);
        }
    }

    internal static unsafe void OnComboItemChanged(CUNBShortCircuitEditorPage* e)
    {
        if (qyp((COtiComboBox*)((IntPtr)((void*)e) + 864)) != 0)
        {
            pdx(e);
        }
    }

    internal static unsafe CUNBShortCircuitProps* GetPageSelectedProps(CUNBShortCircuitEditorPage* e)
    {
        return (CUNBShortCircuitProps*)*(int*)((IntPtr)((void*)qcc((COtiMultiPageEditorPage*)e)) + 620);
    }

    internal static unsafe CUNBShortCircuitProps* GetPageEditedProps(CUNBShortCircuitEditorPage* e)
    {
        return (CUNBShortCircuitProps*)*(int*)((IntPtr)((void*)qcc((COtiMultiPageEditorPage*)e)) + 616);
    }

    /// <summary>
    /// Overwrites offset 616 of the owning dialog; no reference to the previous pointer is kept
    /// here.
    /// </summary>
    internal static unsafe void SetPageEditedProps(CUNBShortCircuitEditorPage* e, CUNBShortCircuitProps* A_0)
    {
        *(int*)((IntPtr)((void*)qcc((COtiMultiPageEditorPage*)e)) + 616) = (int)A_0;
    }

    internal static unsafe AFX_MSGMAP* GetInfoMessageMap(CUNBShortCircuitEditorPageInfo* e)
    {
        return pel();
    }

    /// <summary>
    /// Expects the controls from CreateInfoControls to exist already. pdt does the shared page
    /// setup first. The value edit at 3496 and its spin control are then bounded, and the state of
    /// the edits at 9356 and 9532 is taken from the button at 9184.
    /// </summary>
    internal static unsafe void InitializeInfoPage(CUNBShortCircuitEditorPageInfo* e)
    {
        pdt((CUNBShortCircuitEditorPage*)e);
        CUNBShortCircuitEditorPageInfo* valueEdit = (CUNBShortCircuitEditorPageInfo*)((IntPtr)((void*)e) + 3496);
        // qbw and qbx receive 0 and 200 for the value edit, the same bounds the spin control gets
        // below.
        qbw((CEditValue*)valueEdit, 0f);
        qbx((CEditValue*)valueEdit, 200f);
        // EM_LIMITTEXT (197) on the edit's handle at 3528 (the edit at 3496 plus 32) allows at
        // most 3 characters, enough for 200.
        SendMessageW(*(int*)((IntPtr)((void*)e) + 3528), 197u, 3u, 0);
        // UDM_SETRANGE (1125) on the spin at 3376 (handle 3408). In lParam 200, the low word is
        // the maximum and the high word the minimum, so the range is 0 to 200.
        SendMessageW(*(int*)((IntPtr)((void*)e) + 3408), 1125u, 0u, 200);
        // BM_GETCHECK (240) reads the button at 3832 and passes its state to pew, the same call
        // SelectModeOne makes after a click.
        int num = SendMessageW(*(int*)((IntPtr)((void*)e) + 3864), 240u, 0u, 0);
        pew(e, num);
        int num2 = SendMessageW(*(int*)((IntPtr)((void*)e) + 9216), 240u, 0u, 0);
        int num3;
        // Only BST_CHECKED (1) gives 1; unchecked (0) and indeterminate (2) both give 0. That flag
        // goes to qud for the edit at 9356.
        if (num2 == 1)
        {
            num3 = 1;
        }
        else
        {
            num3 = 0;
        }
        qud((CWnd*)((IntPtr)((void*)e) + 9356), num3);
        // The button is queried again instead of reusing num2, so both edits get the same flag
        // unless the state changes in between.
        int num4 = SendMessageW(*(int*)((IntPtr)((void*)e) + 9216), 240u, 0u, 0);
        int num5;
        if (num4 == 1)
        {
            num5 = 1;
        }
        else
        {
            num5 = 0;
        }
        qud((CWnd*)((IntPtr)((void*)e) + 9532), num5);
    }

    /// <summary>
    /// Creates each child control in place inside the page object. Each call gets the member's
    /// offset, a control ID, the page as parent and a further number, and some calls take more
    /// trailing arguments. These offsets are the ones InitializeInfoPage and the SelectMode
    /// handlers use later, with each control's window handle 32 bytes in.
    /// </summary>
    internal static unsafe int CreateInfoControls(CUNBShortCircuitEditorPageInfo* e)
    {
        qzh((CEditString*)((IntPtr)((void*)e) + 2696), 1601u, (CWnd*)e, 553681258, 255u, 0u);
        qfq((COtiButton*)((IntPtr)((void*)e) + 2860), 1099u, (CWnd*)e, 553681586);
        qfq((COtiButton*)((IntPtr)((void*)e) + 3032), 1101u, (CWnd*)e, 553681587);
        qfq((COtiButton*)((IntPtr)((void*)e) + 3204), 2269u, (CWnd*)e, 0);
        qpy((CEditValue*)((IntPtr)((void*)e) + 3496), 1005u, (CWnd*)e, 553681298, 0u, uint.MaxValue);
        // The spin at 3376 gets 1005 as its last argument, the ID just given to the edit at 3496.
        // The spin at 4524 likewise gets 1033, the ID of the edit at 4348.
        qpw((COtiSpinControl*)((IntPtr)((void*)e) + 3376), 1004u, (CWnd*)e, 553681299, 1005u);
        qzh((CEditString*)((IntPtr)((void*)e) + 3672), 1069u, (CWnd*)e, 553681905, 120u, 0u);
        qfq((COtiButton*)((IntPtr)((void*)e) + 3832), 2426u, (CWnd*)e, 0);
        qfq((COtiButton*)((IntPtr)((void*)e) + 4004), 1753u, (CWnd*)e, 1627423942);
        qfq((COtiButton*)((IntPtr)((void*)e) + 4176), 1016u, (CWnd*)e, 553681278);
        qpy((CEditValue*)((IntPtr)((void*)e) + 4348), 1033u, (CWnd*)e, 553681279, 0u, uint.MaxValue);
        qpw((COtiSpinControl*)((IntPtr)((void*)e) + 4524), 1018u, (CWnd*)e, 553681282, 1033u);
        qfq((COtiButton*)((IntPtr)((void*)e) + 4644), 1017u, (CWnd*)e, 553681283);
        qfq((COtiButton*)((IntPtr)((void*)e) + 4816), 1054u, (CWnd*)e, 553681280);
        qfq((COtiButton*)((IntPtr)((void*)e) + 4988), 1055u, (CWnd*)e, 553681281);
        qfq((COtiButton*)((IntPtr)((void*)e) + 5160), 1381u, (CWnd*)e, 0);
        qfq((COtiButton*)((IntPtr)((void*)e) + 5332), 2425u, (CWnd*)e, 0);
        qfq((COtiButton*)((IntPtr)((void*)e) + 5504), 1743u, (CWnd*)e, 0);
        qfq((COtiButton*)((IntPtr)((void*)e) + 5676), 1744u, (CWnd*)e, 0);
        qfq((COtiButton*)((IntPtr)((void*)e) + 5848), 1729u, (CWnd*)e, 0);
        qpy((CEditValue*)((IntPtr)((void*)e) + 6020), 1709u, (CWnd*)e, 0, 0u, uint.MaxValue);
        qpy((CEditValue*)((IntPtr)((void*)e) + 6196), 1367u, (CWnd*)e, 0, 0u, uint.MaxValue);
        qfa((COtiComboBox*)((IntPtr)((void*)e) + 6372), 2186u, (CWnd*)e, 0, 0u, 0u);
        qfa((COtiComboBox*)((IntPtr)((void*)e) + 6616), 1802u, (CWnd*)e, 0, 0u, 0u);
        qfa((COtiComboBox*)((IntPtr)((void*)e) + 6860), 2187u, (CWnd*)e, 0, 0u, 0u);
        qfq((COtiButton*)((IntPtr)((void*)e) + 7104), 1134u, (CWnd*)e, 0);
        qfq((COtiButton*)((IntPtr)((void*)e) + 7276), 1135u, (CWnd*)e, 0);
        qfq((COtiButton*)((IntPtr)((void*)e) + 7448), 1732u, (CWnd*)e, 0);
        qfq((COtiButton*)((IntPtr)((void*)e) + 7620), 1733u, (CWnd*)e, 0);
        qfq((COtiButton*)((IntPtr)((void*)e) + 7792), 1846u, (CWnd*)e, 0);
        qfq((COtiButton*)((IntPtr)((void*)e) + 7964), 1847u, (CWnd*)e, 0);
        qfq((COtiButton*)((IntPtr)((void*)e) + 8136), 1848u, (CWnd*)e, 0);
        qfq((COtiButton*)((IntPtr)((void*)e) + 8308), 1845u, (CWnd*)e, 0);
        qpy((CEditValue*)((IntPtr)((void*)e) + 8480), 1801u, (CWnd*)e, 0, 0u, uint.MaxValue);
        qpy((CEditValue*)((IntPtr)((void*)e) + 8656), 1799u, (CWnd*)e, 0, 0u, uint.MaxValue);
        qpy((CEditValue*)((IntPtr)((void*)e) + 8832), 1371u, (CWnd*)e, 0, 0u, uint.MaxValue);
        qpy((CEditValue*)((IntPtr)((void*)e) + 9008), 1372u, (CWnd*)e, 0, 0u, uint.MaxValue);
        qfq((COtiButton*)((IntPtr)((void*)e) + 9184), 2334u, (CWnd*)e, 1627428374);
        // The edit at 9356 (ID 2382) is given 0 and 9999 through qbw and qbx, and the edit at 9532
        // (ID 2384) gets 1E-06 and 0.999999.
        CUNBShortCircuitEditorPageInfo* ptr = (CUNBShortCircuitEditorPageInfo*)((IntPtr)((void*)e) + 9356);
        qpy((CEditValue*)ptr, 2382u, (CWnd*)e, 1627428375, 0u, uint.MaxValue);
        qbw((CEditValue*)ptr, 0f);
        qbx((CEditValue*)ptr, 9999f);
        CUNBShortCircuitEditorPageInfo* ptr2 = (CUNBShortCircuitEditorPageInfo*)((IntPtr)((void*)e) + 9532);
        qpy((CEditValue*)ptr2, 2384u, (CWnd*)e, 1627428376, 0u, uint.MaxValue);
        qbw((CEditValue*)ptr2, 1E-06f);
        qbx((CEditValue*)ptr2, 0.999999f);
        // pdm runs only after every member has been created, and 1 is returned whatever the calls
        // reported.
        pdm((CUNBShortCircuitEditorPage*)e);
        return 1;
    }

    /// <summary>
    /// Handles the button at 3832. While qhf returns nonzero, nothing happens. Otherwise qbo
    /// applies bit 1 to the bitsets at 628 and then 624, the button's GWL_USERDATA (index -21) is
    /// set to 1, and its check state goes to qwc on the selected properties.
    /// </summary>
    internal static unsafe void SelectModeOne(CUNBShortCircuitEditorPageInfo* e)
    {
        if (qhf((COtiMultiPageEditorPage*)e) == 0)
        {
            qbo((CBitSet*)((IntPtr)((void*)qcc((COtiMultiPageEditorPage*)e)) + 628), 1u);
            qbo((CBitSet*)((IntPtr)((void*)qcc((COtiMultiPageEditorPage*)e)) + 624), 1u);
            SetWindowLongW(*(int*)((IntPtr)((void*)e) + 3864), -21, 1);
            int num = SendMessageW(*(int*)((IntPtr)((void*)e) + 3864), 240u, 0u, 0);
            qwc((CUNBShortCircuitProps*)*(int*)((IntPtr)((void*)qcc((COtiMultiPageEditorPage*)e)) + 620), num);
            // When checked, BM_SETCHECK also checks the button at 4004. This sends no click, so
            // SelectModeTwo does not run and qwd is not called.
            if (num != 0)
            {
                SendMessageW(*(int*)((IntPtr)((void*)e) + 4036), 241u, 1u, 0);
            }
            pew(e, num);
        }
    }

    /// <summary>
    /// Same pattern as SelectModeOne for the button at 4004, with bit 2 and qwd receiving the check
    /// state.
    /// </summary>
    internal static unsafe void SelectModeTwo(CUNBShortCircuitEditorPageInfo* e)
    {
        if (qhf((COtiMultiPageEditorPage*)e) == 0)
        {
            qbo((CBitSet*)((IntPtr)((void*)qcc((COtiMultiPageEditorPage*)e)) + 628), 2u);
            qbo((CBitSet*)((IntPtr)((void*)qcc((COtiMultiPageEditorPage*)e)) + 624), 2u);
            SetWindowLongW(*(int*)((IntPtr)((void*)e) + 4036), -21, 1);
            int num = SendMessageW(*(int*)((IntPtr)((void*)e) + 4036), 240u, 0u, 0);
            qwd((CUNBShortCircuitProps*)*(int*)((IntPtr)((void*)qcc((COtiMultiPageEditorPage*)e)) + 620), num);
        }
    }

    /// <summary>
    /// Passes cmdShow to qeo for the edit at 4348, its spin at 4524 and the buttons at 4816 and
    /// 4988. Callers pass only 0 or 5, the Win32 SW_HIDE and SW_SHOW values.
    /// </summary>
    internal static unsafe void ShowRadioGroup(CUNBShortCircuitEditorPageInfo* e, int cmdShow)
    {
        qeo((CWnd*)((IntPtr)((void*)e) + 4348), cmdShow);
        qeo((CWnd*)((IntPtr)((void*)e) + 4524), cmdShow);
        qeo((CWnd*)((IntPtr)((void*)e) + 4816), cmdShow);
        qeo((CWnd*)((IntPtr)((void*)e) + 4988), cmdShow);
    }

    /// <summary>
    /// Handles the button at 4176, which is paired with the one at 4644. After the qhf gate, bit 2
    /// and the GWL_USERDATA tag, it unchecks the partner button before reading its own state.
    /// </summary>
    internal static unsafe void SelectModeThree(CUNBShortCircuitEditorPageInfo* e)
    {
        if (qhf((COtiMultiPageEditorPage*)e) == 0)
        {
            qbo((CBitSet*)((IntPtr)((void*)qcc((COtiMultiPageEditorPage*)e)) + 628), 2u);
            qbo((CBitSet*)((IntPtr)((void*)qcc((COtiMultiPageEditorPage*)e)) + 624), 2u);
            SetWindowLongW(*(int*)((IntPtr)((void*)e) + 4208), -21, 1);
            SendMessageW(*(int*)((IntPtr)((void*)e) + 4676), 241u, 0u, 0);
            // Checked (1) shows the group with 5 and stores PrefaultVoltage 0; unchecked hides it
            // with 0 and stores 1.
            int num = SendMessageW(*(int*)((IntPtr)((void*)e) + 4208), 240u, 0u, 0);
            int num2;
            if (num == 0)
            {
                num2 = 0;
            }
            else
            {
                num2 = 5;
            }
            int num3 = num2;
            ShowRadioGroup(e, num3);
            int num4;
            if (num == 0)
            {
                num4 = 1;
            }
            else
            {
                num4 = 0;
            }
            // The value is written through the int pointer qwm returns for the selected properties
            // at offset 620.
            CUNBShortCircuitProps.PrefaultVoltage prefaultVoltage = (CUNBShortCircuitProps.PrefaultVoltage)num4;
            *qwm((CUNBShortCircuitProps*)*(int*)((IntPtr)((void*)qcc((COtiMultiPageEditorPage*)e)) + 620)) = (int)prefaultVoltage;
        }
    }

    /// <summary>
    /// Counterpart of SelectModeThree for the button at 4644: it unchecks 4176. A checked state
    /// here hides the group and stores PrefaultVoltage 1; unchecked shows it and stores 0. Checking
    /// either button therefore leaves visibility and the stored value matching that button.
    /// </summary>
    internal static unsafe void SelectModeFour(CUNBShortCircuitEditorPageInfo* e)
    {
        if (qhf((COtiMultiPageEditorPage*)e) == 0)
        {
            qbo((CBitSet*)((IntPtr)((void*)qcc((COtiMultiPageEditorPage*)e)) + 628), 2u);
            qbo((CBitSet*)((IntPtr)((void*)qcc((COtiMultiPageEditorPage*)e)) + 624), 2u);
            SetWindowLongW(*(int*)((IntPtr)((void*)e) + 4676), -21, 1);
            SendMessageW(*(int*)((IntPtr)((void*)e) + 4208), 241u, 0u, 0);
            int num = SendMessageW(*(int*)((IntPtr)((void*)e) + 4676), 240u, 0u, 0);
            int num2;
            if (num == 0)
            {
                num2 = 5;
            }
            else
            {
                num2 = 0;
            }
            int num3 = num2;
            ShowRadioGroup(e, num3);
            int num4;
            if (num == 0)
            {
                num4 = 0;
            }
            else
            {
                num4 = 1;
            }
            CUNBShortCircuitProps.PrefaultVoltage prefaultVoltage = (CUNBShortCircuitProps.PrefaultVoltage)num4;
            *qwm((CUNBShortCircuitProps*)*(int*)((IntPtr)((void*)qcc((COtiMultiPageEditorPage*)e)) + 620)) = (int)prefaultVoltage;
        }
    }

    /// <summary>
    /// Button at 4816, one of the two buttons ShowRadioGroup toggles. It only marks bit 8 in both
    /// sets and tags the button.
    /// </summary>
    internal static unsafe void SelectModeEight(CUNBShortCircuitEditorPageInfo* e)
    {
        if (qhf((COtiMultiPageEditorPage*)e) == 0)
        {
            qbo((CBitSet*)((IntPtr)((void*)qcc((COtiMultiPageEditorPage*)e)) + 628), 8u);
            qbo((CBitSet*)((IntPtr)((void*)qcc((COtiMultiPageEditorPage*)e)) + 624), 8u);
            SetWindowLongW(*(int*)((IntPtr)((void*)e) + 4848), -21, 1);
        }
    }

    /// <summary>
    /// Same as SelectModeEight for the other grouped button, at 4988.
    /// </summary>
    internal static unsafe void SelectModeEightAlt(CUNBShortCircuitEditorPageInfo* e)
    {
        if (qhf((COtiMultiPageEditorPage*)e) == 0)
        {
            qbo((CBitSet*)((IntPtr)((void*)qcc((COtiMultiPageEditorPage*)e)) + 628), 8u);
            qbo((CBitSet*)((IntPtr)((void*)qcc((COtiMultiPageEditorPage*)e)) + 624), 8u);
            SetWindowLongW(*(int*)((IntPtr)((void*)e) + 5020), -21, 1);
        }
    }

    /// <summary>
    /// Button at 5160, marking bit 4 in both sets.
    /// </summary>
    internal static unsafe void SelectModeFourAlt(CUNBShortCircuitEditorPageInfo* e)
    {
        if (qhf((COtiMultiPageEditorPage*)e) == 0)
        {
            qbo((CBitSet*)((IntPtr)((void*)qcc((COtiMultiPageEditorPage*)e)) + 628), 4u);
            qbo((CBitSet*)((IntPtr)((void*)qcc((COtiMultiPageEditorPage*)e)) + 624), 4u);
            SetWindowLongW(*(int*)((IntPtr)((void*)e) + 5192), -21, 1);
        }
    }

    /// <summary>
    /// Button at 5332, marking bit 8, the same bit as the two grouped buttons.
    /// </summary>
    internal static unsafe void SelectModeEightB(CUNBShortCircuitEditorPageInfo* e)
    {
        if (qhf((COtiMultiPageEditorPage*)e) == 0)
        {
            qbo((CBitSet*)((IntPtr)((void*)qcc((COtiMultiPageEditorPage*)e)) + 628), 8u);
            qbo((CBitSet*)((IntPtr)((void*)qcc((COtiMultiPageEditorPage*)e)) + 624), 8u);
            SetWindowLongW(*(int*)((IntPtr)((void*)e) + 5364), -21, 1);
        }
    }

    /// <summary>
    /// Buttons at 7448 and, in the next handler, 7620 share bit 1024 and do nothing beyond the
    /// marks and the tag.
    /// </summary>
    internal static unsafe void SelectModeBit1024(CUNBShortCircuitEditorPageInfo* e)
    {
        if (qhf((COtiMultiPageEditorPage*)e) == 0)
        {
            qbo((CBitSet*)((IntPtr)((void*)qcc((COtiMultiPageEditorPage*)e)) + 628), 1024u);
            qbo((CBitSet*)((IntPtr)((void*)qcc((COtiMultiPageEditorPage*)e)) + 624), 1024u);
            SetWindowLongW(*(int*)((IntPtr)((void*)e) + 7480), -21, 1);
        }
    }

    internal static unsafe void SelectModeBit1024Alt(CUNBShortCircuitEditorPageInfo* e)
    {
        if (qhf((COtiMultiPageEditorPage*)e) == 0)
        {
            qbo((CBitSet*)((IntPtr)((void*)qcc((COtiMultiPageEditorPage*)e)) + 628), 1024u);
            qbo((CBitSet*)((IntPtr)((void*)qcc((COtiMultiPageEditorPage*)e)) + 624), 1024u);
            SetWindowLongW(*(int*)((IntPtr)((void*)e) + 7652), -21, 1);
        }
    }

    /// <summary>
    /// Buttons at 7792, 7964, 8136 and 8308 share bit 4096, and each then calls
    /// SendCommandToChildren. This handler and the next two pass 0.
    /// </summary>
    internal static unsafe void SelectModeBit4096(CUNBShortCircuitEditorPageInfo* e)
    {
        if (qhf((COtiMultiPageEditorPage*)e) == 0)
        {
            qbo((CBitSet*)((IntPtr)((void*)qcc((COtiMultiPageEditorPage*)e)) + 628), 4096u);
            qbo((CBitSet*)((IntPtr)((void*)qcc((COtiMultiPageEditorPage*)e)) + 624), 4096u);
            SetWindowLongW(*(int*)((IntPtr)((void*)e) + 7824), -21, 1);
            SendCommandToChildren(e, 0);
        }
    }

    internal static unsafe void SelectModeBit4096Alt(CUNBShortCircuitEditorPageInfo* e)
    {
        if (qhf((COtiMultiPageEditorPage*)e) == 0)
        {
            qbo((CBitSet*)((IntPtr)((void*)qcc((COtiMultiPageEditorPage*)e)) + 628), 4096u);
            qbo((CBitSet*)((IntPtr)((void*)qcc((COtiMultiPageEditorPage*)e)) + 624), 4096u);
            SetWindowLongW(*(int*)((IntPtr)((void*)e) + 7996), -21, 1);
            SendCommandToChildren(e, 0);
        }
    }

    internal static unsafe void SelectModeBit4096B(CUNBShortCircuitEditorPageInfo* e)
    {
        if (qhf((COtiMultiPageEditorPage*)e) == 0)
        {
            qbo((CBitSet*)((IntPtr)((void*)qcc((COtiMultiPageEditorPage*)e)) + 628), 4096u);
            qbo((CBitSet*)((IntPtr)((void*)qcc((COtiMultiPageEditorPage*)e)) + 624), 4096u);
            SetWindowLongW(*(int*)((IntPtr)((void*)e) + 8168), -21, 1);
            SendCommandToChildren(e, 0);
        }
    }

    /// <summary>
    /// The only one of the four bit-4096 handlers that passes 5 to SendCommandToChildren.
    /// </summary>
    internal static unsafe void SelectModeBit4096C(CUNBShortCircuitEditorPageInfo* e)
    {
        if (qhf((COtiMultiPageEditorPage*)e) == 0)
        {
            qbo((CBitSet*)((IntPtr)((void*)qcc((COtiMultiPageEditorPage*)e)) + 628), 4096u);
            qbo((CBitSet*)((IntPtr)((void*)qcc((COtiMultiPageEditorPage*)e)) + 624), 4096u);
            SetWindowLongW(*(int*)((IntPtr)((void*)e) + 8340), -21, 1);
            SendCommandToChildren(e, 5);
        }
    }
}
