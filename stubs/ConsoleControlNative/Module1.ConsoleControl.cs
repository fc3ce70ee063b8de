// Stand-in of the functions and data that 016's Module1 and TALROREN classes call and that no folder holds:
// the online system (its information block, the light update pto, the database request ptt, the state texts
// and the permission lists; kept in OnlineSystem), the ATL string's character buffer (pte); the simple C runtime functions
// managed, the rest of the C runtime and Win32 from the system libraries (DllImport); new/delete use the unmanaged heap; the
// module's own natives (obfuscated names) are placeholders that do nothing and return the default.
using System;
using System.Runtime.InteropServices;
using ConsoleControlNative;
using TALROREN;

internal partial class Module1
{
    // The online system.
    internal static unsafe COnLineInfo* onLineInfoPointer;
    internal static bool awp;

    internal static string FormatValueStatusText(ConsoleStateEnum_CLR state) => OnlineSystem.StatusText((int)state);

    internal static void pto(CONSOLE_MODULE light, MODULE_STATE state) => OnlineSystem.ShowLight((int)light, (int)state);

    internal static unsafe void ptt(COnLineInfo* info, int consoleNumber, CONSOLE_MODULE light, MODULE_STATE state) =>
        OnlineSystem.RequestState(consoleNumber, (int)light, (int)state);

    internal static unsafe void FixControlPermission(string ids, std.yg* list) => OnlineSystem.SetList((IntPtr)list, ids);

    // ATL CString: its first member points at the characters.
    internal static unsafe char* pte(ATL.gl* str) => *(char**)str;

    // C++ operators new and delete: the unmanaged heap.
    internal static unsafe void* @new(uint size) => (void*)Marshal.AllocHGlobal((IntPtr)(long)Math.Max(size, 1U));
    internal static unsafe void delete(void* p) { if (p != null) Marshal.FreeHGlobal((IntPtr)p); }
    // C runtime and Win32 functions: the system libraries themselves.
    internal static unsafe double _hypot(double p0, double p1) => System.Math.Sqrt(p0 * p0 + p1 * p1);
    [DllImport("kernel32.dll")]
    internal static extern unsafe void CloseHandle(int p0);
    [DllImport("kernel32.dll")]
    internal static extern unsafe void DeleteCriticalSection(_RTL_CRITICAL_SECTION* p0);
    [DllImport("msvcrt.dll")]
    internal static extern unsafe void free(void* p0);
    [DllImport("kernel32.dll")]
    internal static extern unsafe uint GetLastError();
    [DllImport("kernel32.dll")]
    internal static extern unsafe void* HeapAlloc(int p0, uint p1, uint p2);
    [DllImport("kernel32.dll")]
    internal static extern unsafe void HeapFree(int p0, uint p1, void* p2);
    [DllImport("kernel32.dll")]
    internal static extern unsafe uint HeapSize(int p0, uint p1, void* p2);
    internal static unsafe byte* memmove(void* p0, void* p1, uint p2) { System.Buffer.MemoryCopy((void*)p1, (void*)p0, (long)p2, (long)p2); return (byte*)p0; }
    [DllImport("kernel32.dll")]
    internal static extern unsafe void RaiseException(uint p0, uint p1, uint p2, int p3);
    [DllImport("user32.dll")]
    internal static extern unsafe int SendMessageW(HWND__* p0, uint p1, uint p2, int p3);
    [DllImport("oleaut32.dll")]
    internal static extern unsafe char* SysAllocStringByteLen(int p0, object p1);
    [DllImport("oleaut32.dll")]
    internal static extern unsafe char* SysAllocStringByteLen(int p0, uint p1);
    [DllImport("oleaut32.dll")]
    internal static extern unsafe int SysStringByteLen(uint p0);
    [DllImport("oleaut32.dll")]
    internal static extern unsafe void VariantClear(tagVARIANT* p0);
    [DllImport("oleaut32.dll")]
    internal static extern unsafe int VariantCopy(tagVARIANT* p0, tagVARIANT* p1);
    // The module's own natives, absent here: placeholders that do nothing and return the default.
    internal static unsafe int cez;
    internal static unsafe int cvw;
    internal static unsafe int dbx;
    internal static unsafe int dcv;
    internal static unsafe void __ExceptionPtrCopy(void* p0, void* p1) { }
    internal static unsafe byte* AfxGetModuleState() => default;
    internal static unsafe IAtlStringMgr* AfxGetStringManager() => default;
    internal static unsafe void AfxThrowInvalidArgException() { }
    internal static unsafe void AfxThrowMemoryException() { }
    internal static unsafe void AfxThrowOleException(int p0) { }
    internal static unsafe void AfxVariantInit(tagVARIANT* p0) { }
    internal static unsafe int CreateMutexW(int p0, int p1, int p2) => default;
    internal static unsafe void delete(CDefaultValues* p0) { }
    internal static unsafe void delete(CDefaultBase* p0) { }
    internal static unsafe void delete(CDefaultKeyPath* p0) { }
    internal static unsafe void delete(CDefaultSToolEntry* p0) { }
    internal static unsafe void delete(CConsoleControl_data* p0) { }
    internal static unsafe void delete(CONSOLE_STATE* p0) { }
    internal static unsafe void delete(sbyte* p0) { }
    internal static unsafe void delete(char* p0) { }
    internal static unsafe void iaq() { }
    internal static unsafe void iea(CONSOLE_STATE* p0, CONSOLE_STATE* p1) { }
    internal static unsafe void ihp(CDefaultKeyPath* p0) { }
    internal static unsafe void ikp(std.jb* p0, std.jb* p1) { }
    internal static unsafe void ikr(std.jb* p0, std.jb* p1) { }
    internal static unsafe void iku(std.jb* p0, CONSOLE_STATE* p1) { }
    internal static unsafe void iln(fp* p0, fp* p1, uint p2, uint p3) { }
    internal static unsafe fp* iln(fp* p0, sbyte* p1, uint p2) => default;
    internal static unsafe void ilp(fp* p0, bool p1, uint p2) { }
    internal static unsafe void ilv(ga* p0, ga* p1, uint p2, uint p3) { }
    internal static unsafe void ilx(ga* p0, bool p1, uint p2) { }
    internal static unsafe void iml(jb* p0, uint p1) { }
    internal static unsafe void imm(std.jb* p0) { }
    internal static unsafe void ioq(kv* p0) { }
    internal static unsafe int iqi(ki* p0) => default;
    internal static unsafe void iyh(std.yg* p0, uint p1) { }
    internal static unsafe void jmt(IdLink* p0, IdLink* p1) { }
    internal static unsafe void jmu(IdLink* p0) { }
    internal static unsafe void jnh(IdList_Base* p0) { }
    internal static unsafe void jnn(LordelinEventLink_Base* p0, LordelinEventLink_Base* p1) { }
    internal static unsafe void jno(LordelinEventLink_Base* p0) { }
    internal static unsafe void jny(LordelinEvent* p0) { }
    internal static unsafe void jph(PowerStation.CRegValue* p0) { }
    internal static unsafe void jya(DBLink* p0) { }
    internal static unsafe void kyq(CUserEnumeratedProperty* p0) { }
    internal static unsafe void lsi(CBritishSCDeviceRating* p0) { }
    internal static unsafe int lstrcmpW(uint p0, uint p1) => default;
    internal static unsafe void luz(CConfigurationValues* p0) { }
    internal static unsafe void lvf(CSuggestedFireProtectionThicknessValues* p0) { }
    internal static unsafe void lvk(CHVBRAnsiConstPortingT* p0) { }
    internal static unsafe void lvp(CHVBRSuggestedAnsiRatedIntValues* p0) { }
    internal static unsafe void lvu(CHVBRSuggestedAnsiMaxIntValues* p0) { }
    internal static unsafe void lvz(CHVBRSuggestedAnsiRMSClosingLatchingValues* p0) { }
    internal static unsafe void lwe(CHVBRSuggestedAnsiCrestClosingLatchingValues* p0) { }
    internal static unsafe void lzr(CBracingSymmRMSValues* p0) { }
    internal static unsafe void lzx(CBracingASymmRMSValues* p0) { }
    internal static unsafe void mul(CRecloserSuggestedAnsiRMSClosingLatchingValues* p0) { }
    internal static unsafe void mva(CRecloserSuggestedAnsiCrestClosingLatchingValues* p0) { }
    internal static unsafe void mvf(CRecloserSuggestedIECMakingValues* p0) { }
    internal static unsafe void nlc(std.abh* p0) { }
    internal static unsafe void nlm(std.ix* p0, uint p1, bool p2) { }
    internal static unsafe void nqg(std.abh* p0) { }
    internal static unsafe int psz(_RTL_CRITICAL_SECTION* p0, uint p1, uint p2) => default;
    internal static unsafe void ptc(std._Container_base0* p0) { }
    internal static unsafe void ptf(ATL.dn* p0) { }
    internal static unsafe void ptg(ATL.dn* p0) { }
    internal static unsafe void pth(dn* p0, dn* p1) { }
    internal static unsafe void pth(ATL.dn* p0, ATL.dn* p1) { }
    internal static unsafe uint ptk(CDefaultColor* p0) => default;
    internal static unsafe void ptl(CDefaultValues* p0) { }
    internal static unsafe bool pts(COnLineInfo* p0, uint p1, char* p2) => default;
    internal static unsafe void ptv(CDefaultSToolEntry* p0) { }
    internal static unsafe void ptz(std.exception* p0) { }
    internal static unsafe void pua() { }
    internal static unsafe void pud(CDefaultBase* p0) { }
    internal static unsafe int puf(ATL.gl* p0) => default;
    internal static unsafe int puh(ATL.dn* p0, char* p1) => default;
    internal static unsafe void puj(DBLink* p0, uint p1) { }
    internal static unsafe void pul(CArchive* p0, void* p1, uint p2) { }
    internal static unsafe void pum(CArchive* p0, void* p1, uint p2) { }
    internal static unsafe int pur(IdList_Base* p0) => default;
    internal static unsafe void pvh(CableAccess* p0, CableAccess* p1) { }
    internal static unsafe void pvn(CTranslatableEnumProperty* p0, CTranslatableEnumProperty* p1) { }
    internal static unsafe void pvt(CGISCoordinates* p0, CGISCoordinates* p1) { }
    internal static unsafe void pvz(CUserEnumeratedProperty* p0, CUserEnumeratedProperty* p1) { }
    internal static unsafe void pwb(CMCLib* p0) { }
    internal static unsafe void pwc(CUserEnumeratedNumbers* p0, CUserEnumeratedNumbers* p1) { }
    internal static unsafe int pwj(CableInfo* p0) => default;
    internal static unsafe void pwm(CEnumeratedProperty* p0, CEnumeratedProperty* p1) { }
    internal static unsafe int ReleaseMutex(int p0) => default;
    internal static unsafe uint WaitForSingleObject(int p0, uint p1) => default;
}
