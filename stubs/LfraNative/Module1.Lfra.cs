// Stand-in of the functions and data that 009_part's Module1 calls and that no folder holds (load-flow result analyzer):
// the simple C runtime functions managed in their plain meaning, the rest of the C runtime and Win32 from the
// system libraries (DllImport); new/delete use the unmanaged heap; the
// module's own natives (obfuscated names) are placeholders that do nothing and return the default.
using ATL;
using MSXML2;
using Microsoft.VisualC.MFC;
using NativeLayouts;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows.Forms;
using System;

internal partial class Module1
{
    // C++ operators new and delete: the unmanaged heap.
    internal static unsafe void* @new(ulong size) => (void*)System.Runtime.InteropServices.Marshal.AllocHGlobal((System.IntPtr)(long)System.Math.Max(size, 1UL));
    // C runtime (the simple string, memory and math functions managed, in their plain meaning; the rest from
    // msvcrt) and Win32 functions (the system libraries themselves).
    internal static unsafe double _hypot(double p0, double p1) => System.Math.Sqrt(p0 * p0 + p1 * p1);
    [DllImport("kernel32.dll")]
    internal static extern unsafe int CopyFileW(char* p0, char* p1, int p2);
    [DllImport("user32.dll")]
    internal static extern unsafe void CopyRect(tagRECT* p0, tagRECT* p1);
    [DllImport("ole32.dll")]
    internal static extern unsafe void* CoTaskMemAlloc(uint p0);
    [DllImport("ole32.dll")]
    internal static extern unsafe void CoTaskMemFree(void* p0);
    [DllImport("ole32.dll")]
    internal static extern unsafe void* CoTaskMemRealloc(void* p0, uint p1);
    [DllImport("kernel32.dll")]
    internal static extern unsafe void DeleteCriticalSection(_RTL_CRITICAL_SECTION* p0);
    [DllImport("kernel32.dll")]
    internal static extern unsafe uint FormatMessageW(uint p0, void* p1, uint p2, uint p3, char* p4, uint p5, sbyte** p6);
    [DllImport("user32.dll")]
    internal static extern unsafe int GetClassNameW(HWND__* p0, char* p1, int p2);
    [DllImport("kernel32.dll")]
    internal static extern unsafe uint GetLastError();
    [DllImport("kernel32.dll")]
    internal static extern unsafe uint GetTempFileNameW(char* p0, char* p1, uint p2, char* p3);
    [DllImport("user32.dll")]
    internal static extern unsafe int LoadMenuW(object p0, char* p1);
    internal static unsafe char* memmove(void* p0, void* p1, ulong p2) { System.Buffer.MemoryCopy((void*)p1, (void*)p0, (long)p2, (long)p2); return (char*)p0; }
    [DllImport("user32.dll")]
    internal static extern unsafe int MessageBoxW(HWND__* p0, char* p1, char* p2, uint p3);
    [DllImport("user32.dll")]
    internal static extern unsafe void OffsetRect(tagRECT* p0, int p1, int p2);
    [DllImport("user32.dll")]
    internal static extern unsafe int PtInRect(tagRECT* p0, tagPOINT p1);
    [DllImport("kernel32.dll")]
    internal static extern unsafe void RaiseException(uint p0, uint p1, uint p2, long p3);
    [DllImport("user32.dll")]
    internal static extern unsafe long SendMessageW(HWND__* p0, uint p1, ulong p2, long p3);
    internal static unsafe float sqrtf(float p0) => (float)System.Math.Sqrt(p0);
    [DllImport("oleaut32.dll")]
    internal static extern unsafe char* SysAllocStringByteLen(char* p0, uint p1);
    [DllImport("oleaut32.dll")]
    internal static extern unsafe void SysFreeString(char* p0);
    [DllImport("oleaut32.dll")]
    internal static extern unsafe uint SysStringByteLen(char* p0);
    [DllImport("oleaut32.dll")]
    internal static extern unsafe int VariantClear(tagVARIANT* p0);
    [DllImport("oleaut32.dll")]
    internal static extern unsafe int VariantCopy(tagVARIANT* p0, tagVARIANT* p1);
    // The module's own natives, absent here: placeholders that do nothing and return the default.
    internal static unsafe long* __imp_MSG_ARCFLASHREPORTANALYZER_CPP_T_1;
    internal static unsafe long* __imp_MSG_ARCFLASHREPORTANALYZER_CPP_T_2;
    internal static unsafe long* __imp_MSG_FORMATS_H_T_9;
    internal static unsafe long clt;
    internal static unsafe long cnr;
    internal static unsafe int cpo;
    internal static unsafe int cvi;
    internal static unsafe int cvp;
    internal static unsafe int czp;
    internal static unsafe int dan;
    internal static unsafe bool djh;
    internal static unsafe long doc;
    internal static unsafe char* grg;
    internal static unsafe char* gsk;
    internal static unsafe char* gta;
    internal static unsafe char* guq;
    internal static unsafe char* gvo;
    internal static unsafe char* gwt;
    internal static unsafe char* gzd;
    internal static unsafe char* hbn;
    internal static unsafe char* hej;
    internal static unsafe char* him;
    internal static unsafe char* hot;
    internal static unsafe char* hpk;
    internal static unsafe char* hqc;
    internal static unsafe char* hqm;
    internal static unsafe char* huk;
    internal static unsafe char* hwv;
    internal static unsafe char* hxh;
    internal static unsafe int AfxFindResourceHandle(char* p0, char* p1) => default;
    internal static unsafe IAtlStringMgr* AfxGetStringManager() => default;
    internal static unsafe void AfxThrowArchiveException(int p0, sbyte* p1) { }
    internal static unsafe void AfxThrowMemoryException() { }
    internal static unsafe void AfxThrowOleException(int p0) { }
    internal static unsafe void AfxTryCleanup() { }
    internal static unsafe void AfxVariantInit(tagVARIANT* p0) { }
    internal static unsafe void lqg(CComVariant* p0, char* p1) { }
    internal static unsafe void lsj() { }
    internal static unsafe int ltq(CDialog* p0, ulong p1, CWnd* p2) => default;
    internal static unsafe int lug(CBitmapButton* p0, ulong p1, ulong p2, ulong p3, ulong p4) => default;
    internal static unsafe void mma(CArcFlashReportAnalyzerDlg* p0) { }
    internal static unsafe void mmf(CArcFlashReportAnalyzerDlg* p0) { }
    internal static unsafe void mmr(STUDY_REPORT* p0, STUDY_REPORT* p1) { }
    internal static unsafe void mob(jl* p0) { }
    internal static unsafe void mor(WokrPermitElemStru* p0) { }
    internal static unsafe void mpy(kc* p0) { }
    internal static unsafe int mut(il* p0, System.Type p1, uint p2, tagRECT* p3, CWnd* p4, int p5) => default;
    internal static unsafe int muw(im* p0, System.Type p1, uint p2, tagRECT* p3, CWnd* p4, int p5) => default;
    internal static unsafe int muz(io* p0, System.Type p1, uint p2, tagRECT* p3, CWnd* p4, int p5) => default;
    internal static unsafe int mvc(ip* p0, System.Type p1, uint p2, tagRECT* p3, CWnd* p4, int p5) => default;
    internal static unsafe void mxp(AFRABusArcFlash* p0) { }
    internal static unsafe void mxq(AFRAPDArcFlash* p0) { }
    internal static unsafe void nmx(NativeLayouts.KeyValue* p0, bool p1, ulong p2) { }
    internal static unsafe void nov(NativeLayouts.KeyValue* p0, NativeLayouts.KeyValue* p1, ulong p2, ulong p3) { }
    internal static unsafe void nwn(STUDY_REPORT* p0) { }
    internal static unsafe void nyn(LFRABusDataStru* p0, LFRABusDataStru* p1) { }
    internal static unsafe void nyq(LFRAXfmr3DataStru* p0, LFRAXfmr3DataStru* p1) { }
    internal static unsafe void nyr(LFRAXfmr2DataStru* p0, LFRAXfmr2DataStru* p1) { }
    internal static unsafe void obp(ATL.CDBPropSet* p0, ATL.CDBPropSet* p1) { }
    internal static unsafe void obr(ATL.CDBPropIDSet* p0, ATL.CDBPropIDSet* p1) { }
    internal static unsafe int obw(ATL.CAccessorBase* p0, IUnknown* p1) => default;
    internal static unsafe void ock(ATL.CDynamicAccessor* p0) { }
    internal static unsafe void ocl(ATL.CDynamicAccessor* p0, IRowset* p1) { }
    internal static unsafe void ogp(LFRACableLineDataStru* p0, LFRACableLineDataStru* p1) { }
    internal static unsafe void ogx(LFRAReactorDataStru* p0, LFRAReactorDataStru* p1) { }
    internal static unsafe void ohf(LFRAImpedanceDataStru* p0, LFRAImpedanceDataStru* p1) { }
    internal static unsafe void ohw(LFRAEqCableDataStru* p0, LFRAEqCableDataStru* p1) { }
    internal static unsafe void oie(LFLoadSourceDataStru* p0, LFLoadSourceDataStru* p1) { }
    internal static unsafe void oim(LFRASVCDataStru* p0, LFRASVCDataStru* p1) { }
    internal static unsafe int ony(ATL.RowsetBkh* p0, int p1, bool p2) => default;
    internal static unsafe int oon(ATL.RowsetBkn* p0, int p1, bool p2) => default;
    internal static unsafe int oox(ATL.RowsetBkr* p0, int p1, bool p2) => default;
    internal static unsafe int opc(ATL.RowsetBku* p0, int p1, bool p2) => default;
    internal static unsafe int opp(ATL.RowsetBla* p0, int p1, bool p2) => default;
    internal static unsafe int opu(ATL.RowsetBld* p0, int p1, bool p2) => default;
    internal static unsafe int opz(ATL.RowsetBlg* p0, int p1, bool p2) => default;
    internal static unsafe int oqe(ATL.RowsetBlj* p0, int p1, bool p2) => default;
    internal static unsafe int oqj(ATL.RowsetBlm* p0, int p1, bool p2) => default;
    internal static unsafe int oqo(ATL.RowsetBlp* p0, int p1, bool p2) => default;
    internal static unsafe int oqz(ATL.RowsetBlv* p0, int p1, bool p2) => default;
    internal static unsafe int ore(ATL.RowsetBly* p0, int p1, bool p2) => default;
    internal static unsafe int orj(ATL.RowsetBmb* p0, int p1, bool p2) => default;
    internal static unsafe bmc* orl(bmc* p0) => default;
    internal static unsafe bmd* orp(bmd* p0) => default;
    internal static unsafe void paf(NativeLayouts.CableLineRange* p0) { }
    internal static unsafe long pes(NativeLayouts.FixedBlock16Part18* p0, NativeLayouts.KeyValue* p1) => default;
    internal static unsafe long pet(NativeLayouts.FixedBlock16Part18* p0, NativeLayouts.KeyValue* p1) => default;
    internal static unsafe long pfk(NativeLayouts.FixedBlock16Part19* p0, NativeLayouts.KeyValue* p1) => default;
    internal static unsafe long pfl(NativeLayouts.FixedBlock16Part19* p0, NativeLayouts.KeyValue* p1) => default;
    internal static unsafe void rbi(NativeLayouts.BlsValue* p0, uint p1) { }
    internal static unsafe void rbj(NativeLayouts.BkkValue* p0) { }
    internal static unsafe void rbk(NativeLayouts.BkxValue* p0) { }
    internal static unsafe LFRABusDataStru* rcw(LFRABusDataStru* p0, LFRABusDataStru* p1, LFRABusDataStru* p2, NativeLayouts.BusDataAllocator* p3, void* p4, NativeLayouts._Nonscalar_ptr_iterator_tag p5) => default;
    internal static unsafe LFRAXfmr3DataStru* rcy(LFRAXfmr3DataStru* p0, LFRAXfmr3DataStru* p1, LFRAXfmr3DataStru* p2, NativeLayouts.Xfmr3DataAllocator* p3, void* p4, NativeLayouts._Nonscalar_ptr_iterator_tag p5) => default;
    internal static unsafe LFRAXfmr2DataStru* rda(LFRAXfmr2DataStru* p0, LFRAXfmr2DataStru* p1, LFRAXfmr2DataStru* p2, NativeLayouts.Xfmr2DataAllocator* p3, void* p4, NativeLayouts._Nonscalar_ptr_iterator_tag p5) => default;
    internal static unsafe LFRACableLineDataStru* rdd(LFRACableLineDataStru* p0, LFRACableLineDataStru* p1, LFRACableLineDataStru* p2, NativeLayouts.CableLineDataAllocator* p3, void* p4, NativeLayouts._Nonscalar_ptr_iterator_tag p5) => default;
    internal static unsafe LFRAReactorDataStru* rdf(LFRAReactorDataStru* p0, LFRAReactorDataStru* p1, LFRAReactorDataStru* p2, NativeLayouts.ReactorDataAllocator* p3, void* p4, NativeLayouts._Nonscalar_ptr_iterator_tag p5) => default;
    internal static unsafe LFRAImpedanceDataStru* rdh(LFRAImpedanceDataStru* p0, LFRAImpedanceDataStru* p1, LFRAImpedanceDataStru* p2, NativeLayouts.ImpedanceDataAllocator* p3, void* p4, NativeLayouts._Nonscalar_ptr_iterator_tag p5) => default;
    internal static unsafe int rit(_RTL_CRITICAL_SECTION* p0, uint p1, uint p2) => default;
    internal static unsafe void rjn(LFRACellData* p0) { }
    internal static unsafe void rjo(SELECTED_CELL* p0) { }
    internal static unsafe int rjq() => default;
    internal static unsafe void rpi(ja* p0) { }
    internal static unsafe void rqf(AFSQOPViewerData* p0) { }
    internal static unsafe char* rqi(kb* p0) => default;
    internal static unsafe void rqp(cu* p0) { }
    internal static unsafe void rqq(cu* p0) { }
    internal static unsafe int rqt(cu* p0, char* p1) => default;
    internal static unsafe void rrm(FixedBlock16Part16* p0) { }
    internal static unsafe void rvb(FixedBlock16Part10* p0) { }
    internal static unsafe void rwt(FixedBlock16Part23* p0) { }
    internal static unsafe void rwy(FixedBlock16Part09* p0) { }
    internal static unsafe void rxh(FixedBlock16Part26* p0) { }
    internal static unsafe void rxp(FixedBlock16Part48* p0) { }
    internal static unsafe void rxq(FixedBlock16Part29* p0) { }
    internal static unsafe void rxr(FixedBlock16Part34* p0) { }
    internal static unsafe void rxs(FixedBlock16Part28* p0) { }
    internal static unsafe void rxt(FixedBlock16Part40* p0) { }
    internal static unsafe void rxu(FixedBlock16Part38* p0) { }
    internal static unsafe void rxv(FixedBlock16Part47* p0) { }
    internal static unsafe void rxw(FixedBlock16Part33* p0) { }
    internal static unsafe void rxy(FixedBlock16Part42* p0) { }
    internal static unsafe void rxz(FixedBlock16Part41* p0) { }
    internal static unsafe void rya(FixedBlock16Part31* p0) { }
    internal static unsafe void ryz(COleDispatchDriver* p0) { }
    internal static unsafe long rzb(CArchive* p0, void* p1, uint p2) => default;
    internal static unsafe int rzx(CWnd* p0, char* p1, char* p2, uint p3) => default;
    internal static unsafe void rzy(CWnd* p0) { }
    internal static unsafe int sbh(CMenu* p0, object p1) => default;
    internal static unsafe void sds(void* p0) { }
    internal static unsafe void snx(COleControlSiteOrWnd* p0) { }
}
