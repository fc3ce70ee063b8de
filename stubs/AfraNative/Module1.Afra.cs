// Stand-in of the functions and data that 003_part's Module1 calls and that no folder holds (arc-flash result analyzer):
// the simple C runtime functions managed in their plain meaning, the rest of the C runtime and Win32 from the
// system libraries (DllImport); new/delete use the unmanaged heap; the
// module's own natives (obfuscated names) are placeholders that do nothing and return the default.
using ATL;
using Microsoft.VisualC.MFC;
using System.Data;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;
using System;
using b;
using std;

internal partial class Module1
{
    // C runtime (the simple string, memory and math functions managed, in their plain meaning; the rest from
    // msvcrt) and Win32 functions (the system libraries themselves).

    // The module's own natives, absent here: placeholders that do nothing and return the default.
    internal static unsafe uint __native_dllmain_reason;
    internal static unsafe __enative_startup_state __native_startup_state;
    internal static unsafe int aav;
    internal static unsafe bool abw;
    internal static unsafe bool abx;
    internal static unsafe bool aby;
    internal static unsafe int abz;
    internal static unsafe bool ach;
    internal static unsafe uint acl;
    internal static unsafe delegate*<void>* acm;
    internal static unsafe delegate*<void>* acn;
    internal static unsafe bool xg;
    internal static unsafe void _app_exit_callback() { }
    internal static unsafe void _exit_callback() { }
    internal static unsafe void afx() { }
    internal static unsafe void aii(AFRAHRLevelStru* p0, AFRAHRLevelStru* p1) { }
    internal static unsafe void ais(AFRABusArcFlash* p0, AFRABusArcFlash* p1) { }
    internal static unsafe void ait(AFRABusArcFlash* p0) { }
    internal static unsafe void aix(AFRAPDArcFlash* p0, AFRAPDArcFlash* p1) { }
    internal static unsafe void aiy(AFRAPDArcFlash* p0) { }
    internal static unsafe void aja(AFRASeqOfOperArcFlash* p0, AFRASeqOfOperArcFlash* p1) { }
    internal static unsafe gg* akv(gg* p0, gg* p1, uint p2, uint p3) => default;
    internal static unsafe void akw(gg* p0, bool p1, uint p2) { }
    internal static unsafe void alk(dx* p0, uint p1) { }
    internal static unsafe void alo(dy* p0, uint p1) { }
    internal static unsafe void als(ed* p0, uint p1) { }
    internal static unsafe void* amg(gd* p0, bo* p1) => default;
    internal static unsafe void* amw(gh* p0, bo* p1) => default;
    internal static unsafe void apn(hp* p0) { }
    internal static unsafe void* aqp(hb* p0) => default;
    internal static unsafe void aqv(hs* p0) { }
    internal static unsafe void ash(gb* p0, gc* p1, bool p2, ee* p3, object p4) { }
    internal static unsafe void asj(gd* p0, ge* p1, bool p2, ef* p3, object p4) { }
    internal static unsafe void asm(gh* p0, gi* p1, bool p2, eg* p3, object p4) { }
    internal static unsafe void aut(kq* p0) { }
    internal static unsafe void auu(hp* p0) { }
    internal static unsafe void auv(hs* p0) { }
    internal static unsafe kl* ayw(lb* p0, ee* p1) => default;
    internal static unsafe gr* ayx(lc* p0, ef* p1) => default;
    internal static unsafe ha* ayy(gn* p0, eg* p1) => default;
    internal static unsafe AFRABusArcFlash* aza(AFRABusArcFlash* p0, AFRABusArcFlash* p1, AFRABusArcFlash* p2, hd* p3, void* p4, _Nonscalar_ptr_iterator_tag p5) => default;
    internal static unsafe AFRAPDArcFlash* azc(AFRAPDArcFlash* p0, AFRAPDArcFlash* p1, AFRAPDArcFlash* p2, hh* p3, void* p4, _Nonscalar_ptr_iterator_tag p5) => default;
    internal static unsafe AFRASeqOfOperArcFlash* aze(AFRASeqOfOperArcFlash* p0, AFRASeqOfOperArcFlash* p1, AFRASeqOfOperArcFlash* p2, hl* p3, void* p4, _Nonscalar_ptr_iterator_tag p5) => default;
    internal static unsafe void baq(AFRASeqOfOperArcFlash* p0, uint p1) { }
    internal static unsafe bool bck() => default;
    internal static unsafe bool bcl() => default;
    internal static unsafe void bco() { }
    internal static unsafe void bdc(LanguageSupport* p0) { }
    internal static unsafe void bdf() { }
    internal static unsafe void bdr(object p0) { }
    internal static unsafe int bds() => default;
    internal static unsafe void bdt() { }
    internal static unsafe void ReadAFRABusArcFlashAllColumnsNew(char* p0, dx* p1, bool p2) { }
    internal static unsafe void ReadAFRAHeaderNew(char* p0, AFRAHeadr* p1) { }
    internal static unsafe void ReadAFRAHRLevelsNew(char* p0, du* p1) { }
    internal static unsafe void ReadAFRAPDArcFlashAllColumnsNew(char* p0, dy* p1, bool p2) { }
    internal static unsafe void ReadAFRASeqOfOperAFTableNew(char* p0, ed* p1) { }
    internal static unsafe void ReadAFRAStudyCaseNew(char* p0, AFRAStudyCaseData* p1) { }
}
