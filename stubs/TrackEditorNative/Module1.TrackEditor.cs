// Stand-in of the native functions and data that 057's Module1 calls and that no folder holds:
// the C++ runtime's new/delete in their plain meaning (unmanaged heap); the module's own native
// helpers and globals (obfuscated names) as placeholders that do nothing and return the default.
using System;
using System.Runtime.InteropServices;
using Gdiplus;
using ETTrack;

internal static partial class Module1
{
    internal static unsafe void* @new(ulong size) => (void*)Marshal.AllocHGlobal((IntPtr)(long)Math.Max(size, 1UL));
    internal static unsafe void delete(void* p) { if (p != null) Marshal.FreeHGlobal((IntPtr)p); }
    internal static unsafe void delete(void* p, void* place) { }
    internal static bool ccl;
    internal static int gir, god, gky, gpb, gyj;
    internal static unsafe int* __imp_MSG_FORMATS_H_T_9 = (int*)Marshal.AllocHGlobal(4);
    internal static unsafe void ivd() { }
    internal static unsafe void lhk(NativeInterop.ayg* p0) { }
    internal static unsafe CTrainStop* ljj(CTrainStop* p0, CTrainStop* p1, CTrainStop* p2, NativeInterop.ok* p3, NativeInterop._Nonscalar_ptr_iterator_tag p4) => default;
    internal static unsafe CTrainStop* ljk(CTrainStop* p0, CTrainStop* p1, CTrainStop* p2, NativeInterop.ok* p3, NativeInterop._Nonscalar_ptr_iterator_tag p4) => default;
    internal static unsafe CTrainTrip* ljl(CTrainTrip* p0, CTrainTrip* p1, CTrainTrip* p2, NativeInterop.oq* p3, NativeInterop._Nonscalar_ptr_iterator_tag p4) => default;
    internal static unsafe void ljr(NativeInterop.ayo* p0, NativeInterop.axr* p1, NativeInterop.piecewise_construct_t* p2, NativeInterop.SizedRecord8B* p3, NativeInterop.ft* p4) { }
    internal static unsafe void lvy(NativeInterop.SizedRecord24G* p0) { }
    internal static unsafe void lwn(NativeInterop.SizedRecord24M* p0) { }
    internal static unsafe void lxc(NativeInterop.SizedRecord24D* p0) { }
    internal static unsafe void lxr(NativeInterop.SizedRecord24Q* p0) { }
    internal static unsafe CPanelCF* mda(CPanelCF* p0, CPanelCF* p1, CPanelCF* p2, NativeInterop.qa* p3, NativeInterop._Nonscalar_ptr_iterator_tag p4) => default;
    internal static unsafe ATL.DatabaseSlot* mdd(ATL.DatabaseSlot* p0, ATL.DatabaseSlot* p1, ATL.DatabaseSlot* p2, NativeInterop.amf* p3, NativeInterop._Nonscalar_ptr_iterator_tag p4) => default;
    internal static unsafe ATL.DatabaseSlot* mde(ATL.DatabaseSlot* p0, ATL.DatabaseSlot* p1, ATL.DatabaseSlot* p2, NativeInterop.amf* p3, NativeInterop._Nonscalar_ptr_iterator_tag p4) => default;
    internal static unsafe void mrc(CTrainTrip* p0, CTrainTrip* p1) { }
    internal static unsafe void mrd(CTrainTrip* p0) { }
    internal static unsafe void mrj(ATL.DatabaseSlot* p0) { }
    internal static unsafe void ncx(CGISCoordinates* p0) { }
    internal static unsafe void ndk() { }
}
