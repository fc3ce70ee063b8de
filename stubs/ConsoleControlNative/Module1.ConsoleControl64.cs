// Stand-in of the functions and data that 017's Module1 (the 64-bit build of 016) calls and that no folder
// holds: the ATL string's character buffer (GetStringChars); the simple C runtime functions managed, the rest of the
// C runtime and Win32 from the system libraries (DllImport); new/delete use the unmanaged heap; the module's own natives (obfuscated
// names) are placeholders that do nothing and return the default.
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
    // ATL CString: its first member points at the characters.
    internal static unsafe char* GetStringChars(CStringValue* str) => *(char**)str;

    // C++ operators new and delete: the unmanaged heap.
    internal static unsafe void* @new(ulong size) => (void*)Marshal.AllocHGlobal((IntPtr)(long)Math.Max(size, 1UL));
    internal static unsafe void delete(void* p) { if (p != null) Marshal.FreeHGlobal((IntPtr)p); }
    // C runtime and Win32 functions: the system libraries themselves.
    internal static unsafe double _hypot(double p0, double p1) => System.Math.Sqrt(p0 * p0 + p1 * p1);
    [DllImport("kernel32.dll")]
    internal static extern unsafe void DeleteCriticalSection(_RTL_CRITICAL_SECTION* p0);
    [DllImport("kernel32.dll")]
    internal static extern unsafe uint GetLastError();
    internal static unsafe void memmove(OtiVariant* p0, OtiVariant* p1, ulong p2) { System.Buffer.MemoryCopy((void*)p1, (void*)p0, (long)p2, (long)p2); }
    internal static unsafe char* memmove(void* p0, void* p1, ulong p2) { System.Buffer.MemoryCopy((void*)p1, (void*)p0, (long)p2, (long)p2); return (char*)p0; }
    [DllImport("kernel32.dll")]
    internal static extern unsafe void RaiseException(uint p0, uint p1, uint p2, void* p3);
    [DllImport("user32.dll")]
    internal static extern unsafe long SendMessageW(HWND__* p0, uint p1, ulong p2, long p3);
    [DllImport("oleaut32.dll")]
    internal static extern unsafe char* SysAllocStringByteLen(void* p0, uint p1);
    [DllImport("oleaut32.dll")]
    internal static extern unsafe uint SysStringByteLen(ulong p0);
    [DllImport("oleaut32.dll")]
    internal static extern unsafe void VariantClear(tagVARIANT* p0);
    [DllImport("oleaut32.dll")]
    internal static extern unsafe int VariantCopy(tagVARIANT* p0, tagVARIANT* p1);
    // The module's own natives, absent here: placeholders that do nothing and return the default.
    internal static bool awf;
    internal static unsafe int deq;
    internal static unsafe int dvl;
    internal static unsafe int ebk;
    internal static unsafe int eci;
    internal static bool ModuleInitialized;
    internal static unsafe void __ExceptionPtrCopy(void* p0, void* p1) { }
    internal static unsafe ATL.IAtlStringMgr* AfxGetStringManager() => default;
    internal static unsafe void AfxThrowMemoryException() { }
    internal static unsafe void AfxThrowOleException(int p0) { }
    internal static unsafe void AfxVariantInit(tagVARIANT* p0) { }
    internal static unsafe void AssignDefaultS(CDefaultS* p0, CDefaultS* p1) { }
    internal static unsafe void ClearTreeHeadLink(TreeHead* p0) { }
    internal static unsafe void CopyConsoleState(CONSOLE_STATE* p0, CONSOLE_STATE* p1) { }
    internal static unsafe void DestroyException(std.exception* p0) { }
    internal static unsafe void DestructDefaultBase(CDefaultBase* p0) { }
    internal static unsafe void DestructDefaultKeyPath(CDefaultKeyPath* p0) { }
    internal static unsafe void DestructDefaultToolEntry(CDefaultSToolEntry* p0) { }
    internal static unsafe void DestructDefaultValues(CDefaultValues* p0) { }
    internal static unsafe int InitializeCriticalSectionEx(_RTL_CRITICAL_SECTION* p0, uint p1, uint p2) => default;
    internal static unsafe void InitializeModule() { }
    internal static unsafe int lstrcmpW(ulong p0, ulong p1) => default;
    internal static unsafe void phi() { }
    internal static unsafe void pks(CONSOLE_STATE* p0, CONSOLE_STATE* p1) { }
    internal static unsafe CONSOLE_STATE* qbf(CONSOLE_STATE* p0, CONSOLE_STATE* p1, CONSOLE_STATE* p2, AllocatorKc* p3, std._Nonscalar_ptr_iterator_tag p4) => default;
    internal static unsafe CONSOLE_STATE* qbg(CONSOLE_STATE* p0, CONSOLE_STATE* p1, CONSOLE_STATE* p2, AllocatorKc* p3, std._Nonscalar_ptr_iterator_tag p4) => default;
    internal static unsafe CONSOLE_STATE* qbj(CONSOLE_STATE* p0, CONSOLE_STATE* p1, CONSOLE_STATE* p2, AllocatorKc* p3, void* p4, std._Nonscalar_ptr_iterator_tag p5) => default;
    internal static unsafe void qtk(IdLink* p0) { }
    internal static unsafe void qtx(IdList_Base* p0) { }
    internal static unsafe void que(LordelinEventLink_Base* p0) { }
    internal static unsafe void quo(LordelinEvent* p0) { }
    internal static unsafe void qvx(PowerStation.CRegValue* p0) { }
    internal static unsafe void rdw(HeavyProp* p0) { }
    internal static unsafe uint ReadDefaultColor(CDefaultColor* p0) => default;
    internal static unsafe void ReleaseGmStorage(ReleasableGm* p0) { }
    internal static unsafe void rer(DBLink* p0) { }
    internal static unsafe void rge(OtiField* p0, OtiField* p1) { }
    internal static unsafe void sfh(CUserEnumeratedProperty* p0) { }
    internal static unsafe void sza(CBritishSCDeviceRating* p0) { }
    internal static unsafe void tbr(CConfigurationValues* p0) { }
    internal static unsafe void tbx(CSuggestedFireProtectionThicknessValues* p0) { }
    internal static unsafe void tcc(CHVBRAnsiConstPortingT* p0) { }
    internal static unsafe void tch(CHVBRSuggestedAnsiRatedIntValues* p0) { }
    internal static unsafe void tcm(CHVBRSuggestedAnsiMaxIntValues* p0) { }
    internal static unsafe void tcr(CHVBRSuggestedAnsiRMSClosingLatchingValues* p0) { }
    internal static unsafe void tcw(CHVBRSuggestedAnsiCrestClosingLatchingValues* p0) { }
    internal static unsafe void tgj(CBracingSymmRMSValues* p0) { }
    internal static unsafe void tgp(CBracingASymmRMSValues* p0) { }
    internal static unsafe void ThrowBadAlloc() { }
    internal static unsafe void TidyConsoleBlock(NativeBlock24F* p0) { }
    internal static unsafe void TidyFp(FpHolder* p0, bool p1, uint p2) { }
    internal static unsafe void TidyGa(GaHolder* p0, bool p1, uint p2) { }
    internal static unsafe float ToDoubleInvariant(char* p0) => default;
    internal static unsafe void uru(NativeBlock24E* p0) { }
    internal static unsafe void utm(ByteBuffer* p0, ulong p1) { }
    internal static unsafe void uwx(NativeBlock24E* p0) { }
    internal static unsafe int wzu(CStringValue* p0) => default;
    internal static unsafe void wzw(ATL.CStringKey* p0) { }
    internal static unsafe void xap() { }
    internal static unsafe int xaw(CStringKey* p0, object p1) => default;
    internal static unsafe void xaz(DBLink* p0, uint p1) { }
    internal static unsafe void xbl(DBProp* p0) { }
    internal static unsafe void xbv(CableAccess* p0) { }
    internal static unsafe void xci(CGISCoordinates* p0, CGISCoordinates* p1) { }
    internal static unsafe void xco(CUserEnumeratedProperty* p0, CUserEnumeratedProperty* p1) { }
    internal static unsafe void xcq(CMCLib* p0) { }
    internal static unsafe void xcr(CUserEnumeratedNumbers* p0, CUserEnumeratedNumbers* p1) { }
    internal static unsafe void xcu(CableInfo* p0, ATL.CStringKey* p1) { }
    internal static unsafe void xdb(CEnumeratedProperty* p0, CEnumeratedProperty* p1) { }
    internal static unsafe void xdh(CUnits* p0, CUnits* p1) { }
}
