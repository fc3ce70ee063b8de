// Stand-in of the functions and data that 105_part's Module1 calls and that no folder holds (project converter):
// the simple C runtime functions managed in their plain meaning, the rest of the C runtime and Win32 from the
// system libraries (DllImport); new/delete use the unmanaged heap; the
// module's own natives (obfuscated names) are placeholders that do nothing and return the default.
using System.Runtime.InteropServices;
using System;
using std;

internal partial class Module1
{
    // C++ operators new and delete: the unmanaged heap.
    internal static unsafe void* @new(uint size) => (void*)System.Runtime.InteropServices.Marshal.AllocHGlobal((System.IntPtr)(long)System.Math.Max(size, 1U));
    internal static unsafe void delete(void* p) { if (p != null) System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)p); }
    // C runtime (the simple string, memory and math functions managed, in their plain meaning; the rest from
    // msvcrt) and Win32 functions (the system libraries themselves).
    [DllImport("msvcrt.dll")]
    internal static extern unsafe int _wtoi(object p0);
    [DllImport("ole32.dll")]
    internal static extern unsafe void CoTaskMemFree(void* p0);
    [DllImport("ole32.dll")]
    internal static extern unsafe void* CoTaskMemRealloc(void* p0, uint p1);
    [DllImport("user32.dll")]
    internal static extern unsafe void EnableWindow(HWND__* p0, int p1);
    [DllImport("kernel32.dll")]
    internal static extern unsafe int GetTickCount();
    internal static unsafe byte* memmove(void* p0, byte* p1, uint p2) { System.Buffer.MemoryCopy((void*)p1, (void*)p0, (long)p2, (long)p2); return (byte*)p0; }
    internal static unsafe void* memmove(void* p0, void* p1, uint p2) { System.Buffer.MemoryCopy((void*)p1, (void*)p0, (long)p2, (long)p2); return (void*)p0; }
    [DllImport("user32.dll")]
    internal static extern unsafe int SendMessageW(HWND__* p0, uint p1, uint p2, int p3);
    [DllImport("user32.dll")]
    internal static extern unsafe int SendMessageW(HWND__* p0, uint p1, uint p2, ushort p3);
    [DllImport("user32.dll")]
    internal static extern unsafe int SendMessageW(int p0, uint p1, uint p2, int p3);
    [DllImport("oleaut32.dll")]
    internal static extern unsafe void SysFreeString(char* p0);
    [DllImport("oleaut32.dll")]
    internal static extern unsafe void VariantClear(tagVARIANT* p0);
    // The module's own natives, absent here: placeholders that do nothing and return the default.
    internal static void ess() { }
    internal static unsafe void _atexit_m(delegate*<void> p0) { }
    internal static unsafe void AfxThrowMemoryException() { }
    internal static unsafe void AfxThrowOleException(int p0) { }
    internal static unsafe void DDX_Check(CDataExchange* p0, int p1, int* p2) { }
    internal static unsafe void DDX_Control(CDataExchange* p0, int p1, CWnd* p2) { }
    internal static unsafe void DDX_Text(CDataExchange* p0, int p1, ATL.ad* p2) { }
    internal static unsafe void dge(ATL.CDBPropSet* p0, int p1, bool p2, int p3) { }
    internal static unsafe void dge(ATL.CDBPropSet* p0, int p1, int p2, int p3) { }
    internal static unsafe void dgg(ATL.CAccessorBase* p0, IUnknown* p1) { }
    internal static unsafe bool dht(CMappingDbHelper* p0, ATL.ad* p1) => default;
    internal static unsafe bool dhv(CMappingDbHelper* p0) => default;
    internal static unsafe void djs(std.bh* p0, bool p1, uint p2) { }
    internal static unsafe void djs(std.bh* p0, bool p1, int p2) { }
    internal static unsafe void djx(ATL.bx* p0, IRowset* p1) { }
    internal static unsafe void djz(ATL.bp* p0) { }
    internal static unsafe void dkd(ATL.bz* p0, IRowset* p1) { }
    internal static unsafe void dkf(ATL.br* p0) { }
    internal static unsafe void dkj(ATL.ca* p0, IRowset* p1) { }
    internal static unsafe void dkl(ATL.bt* p0) { }
    internal static unsafe void dkp(ATL.cb* p0, IRowset* p1) { }
    internal static unsafe void dkr(ATL.bv* p0) { }
    internal static unsafe void dky(std.bh* p0, std.bh* p1, uint p2, uint p3) { }
    internal static unsafe bh* dky(std.bh* p0, sbyte* p1, uint p2) => default;
    internal static unsafe void dky(std.bh* p0, std.bh* p1, int p2, uint p3) { }
    internal static unsafe int dll(ATL.be* p0, IUnknown** p1, int p2, tagDBPROPSET* p3, int* p4, uint p5) => default;
    internal static unsafe int dlx(ATL.bb* p0, IUnknown** p1, int p2, tagDBPROPSET* p3, int* p4, uint p5) => default;
    internal static unsafe int dlz(ATL.bc* p0, IUnknown** p1, int p2, tagDBPROPSET* p3, int* p4, uint p5) => default;
    internal static unsafe int dmb(ATL.bd* p0, IUnknown** p1, int p2, tagDBPROPSET* p3, int* p4, uint p5) => default;
    internal static unsafe void dmj(ATL.cb* p0) { }
    internal static unsafe int dmk(ATL.cb* p0, int p1, int p2, IUnknown* p3) => default;
    internal static unsafe void dmn(ATL.bx* p0) { }
    internal static unsafe int dmo(ATL.bx* p0, int p1, int p2, IUnknown* p3) => default;
    internal static unsafe void dmp(ATL.bz* p0) { }
    internal static unsafe int dmq(ATL.bz* p0, int p1, int p2, IUnknown* p3) => default;
    internal static unsafe void dmr(ATL.ca* p0) { }
    internal static unsafe int dms(ATL.ca* p0, int p1, int p2, IUnknown* p3) => default;
    internal static unsafe void dnr(std.bg* p0, int p1) { }
    internal static unsafe int doz(CPOETObjectIdxParser.TypeValName.Parameter* p0, std.fr* p1, CPOETObjectIdxParser* p2) => default;
    internal static unsafe int dpw(std.bh* p0, uint p1, uint p2, sbyte* p3, uint p4) => default;
    internal static unsafe int dpw(std.bh* p0, int p1, uint p2, sbyte* p3, uint p4) => default;
    internal static unsafe void dsh(std.fr* p0) { }
    internal static unsafe void dsm(std.gb* p0) { }
    internal static unsafe void dsp(std.fs* p0, uint p1) { }
    internal static unsafe void dsp(std.fs* p0, int p1) { }
    internal static unsafe void dsw(std.fv* p0, int p1) { }
    internal static unsafe void dsy(std.ge* p0, int p1) { }
    internal static unsafe bh* dtb(std.bh* p0, sbyte* p1, uint p2) => default;
    internal static unsafe void duq(std.ft* p0, byte* p1, byte* p2, std.forward_iterator_tag p3) { }
    internal static unsafe void dux(std.ft* p0, uint p1) { }
    internal static unsafe void dvc(std.ft* p0, std.ft* p1) { }
    internal static unsafe ATL.ad* dvq(ATL.ad* p0, ATL.ad* p1, ATL.ad* p2, std.gu* p3, int p4, std._Nonscalar_ptr_iterator_tag p5) => default;
    internal static unsafe void dvy(CComponentMinimumInfo* p0, CComponentMinimumInfo* p1) { }
    internal static unsafe void dwi(CComponentMinimumInfo* p0) { }
    internal static unsafe void eaz(std.il* p0, uint p1) { }
    internal static unsafe void ebb(std.fn* p0, uint p1) { }
    internal static unsafe void ebg(std.iu* p0, uint p1) { }
    internal static unsafe void ebi(std.iv* p0, uint p1) { }
    internal static unsafe void ebz(std.fn* p0, int p1, int p2) { }
    internal static unsafe int ecc(std.jh* p0) => default;
    internal static unsafe void ech(std.bh* p0, std.bh* p1) { }
    internal static unsafe int ecl(std.jr* p0, int p1, int p2) => default;
    internal static unsafe std.jg* ecm(std.ix* p0, std.jo* p1) => default;
    internal static unsafe void ecn(std.ip* p0, std.ju* p1, bool p2, std.it* p3, std.jg* p4) { }
    internal static unsafe AFX_MSGMAP* eop() => default;
    internal static unsafe void eor(CFusePropPage* p0, int p1) { }
    internal static unsafe AFX_MSGMAP* epb() => default;
    internal static unsafe void epe(CLVCBPropPage* p0, int p1) { }
    internal static unsafe AFX_MSGMAP* epn() => default;
    internal static unsafe void epp(CRelayPropPage* p0, int p1) { }
    internal static unsafe int eqa(CDialog* p0, ushort p1, CWnd* p2) => default;
    internal static unsafe void etp(std.ht* p0, uint p1) { }
    internal static unsafe void etu(PDMappingItem* p0, PDMappingItem* p1) { }
    internal static unsafe void etw(PDMappingItem* p0, uint p1) { }
    internal static unsafe AFX_MSGMAP* euo() => default;
    internal static unsafe std.ie* eyn(std.ie* p0, std.ie* p1, std.ie* p2, std.ns* p3, int p4, std._Nonscalar_ptr_iterator_tag p5) => default;
    internal static unsafe void eyo(CCxNetworkBuffer* p0, uint p1) { }
    internal static unsafe void eyp(CNordevanProtectiveUtil.CNordevanPDLVCB* p0) { }
    internal static unsafe void eyq(CNordevanProtectiveUtil.CNordevanPDFuse* p0) { }
    internal static unsafe void eyr(CNordevanProtectiveUtil.CNordevanPDRelay* p0) { }
    internal static unsafe void eys(CNordevanProtectiveUtil.CNordevanPDOverload* p0) { }
    internal static unsafe void eyz(CNordevanProtectiveUtil.CSetting* p0) { }
    internal static unsafe void faf(CNordevanToNorritixMapBase* p0) { }
    internal static unsafe void fag(CNordevanToNorritixMapBase* p0, std.gb* p1, std.bf* p2, std.fn* p3, void* p4) { }
    internal static unsafe void fcp(std.gb* p0, std.bf* p1) { }
    internal static unsafe void fen(CNordevanProtectiveUtil.CSetting* p0, CNordevanProtectiveUtil.CSetting* p1) { }
    internal static unsafe void fge(std.kv* p0, uint p1) { }
    internal static unsafe void fmi() { }
    internal static unsafe void fml(std._Container_base0* p0) { }
    internal static unsafe void fmn(ATL.ad* p0, uint p1, int p2) { }
    internal static unsafe void fmn(ATL.ad* p0, uint p1, int p2, int p3) { }
    internal static unsafe void fmo(ATL.ad* p0, ATL.ad* p1) { }
    internal static unsafe int fmp(ATL.bi* p0) => default;
    internal static unsafe void fmq(ATL.ad* p0) { }
    internal static unsafe int fmr(ATL.bi* p0) => default;
    internal static unsafe void fms(void* p0) { }
    internal static unsafe void fmz(std._Container_base0* p0, std._Container_base0* p1) { }
    internal static unsafe void fns(CWnd* p0, int p1) { }
    internal static unsafe CRuntimeClass* foi() => default;
    internal static unsafe void foy(CWinApp* p0) { }
    internal static unsafe sbyte fpd(ATL.bi* p0, int p1) => default;
    internal static unsafe CRuntimeClass* fqb() => default;
}
