/*
 * Provides the module's low-level helpers, grouped by kind. Deleting destructors run a type's
 * cleanup and free its storage when bit 0 of a flag is set. Guarded construct helpers build an
 * element at a given address from a source object, and on a throw pass that address to delete.
 * ATL-style wrappers cover handles, registry keys, BSTRs, VARIANTs, Win32 heaps and critical
 * sections. Checked arithmetic returns a negative code instead of storing a wrapped result. The
 * last group reads __native_dllmain_reason and startup flags, raises module-load exceptions,
 * registers uninitializer handlers and resets shared statics; most helpers reach fields by fixed
 * byte offsets.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using c;

internal partial class Module1
{
    /// <summary>
    /// Runs the cleanup iye on b, then frees b's storage only when bit 0 of A_0 is set. With A_0 =
    /// 1 the object is cleaned up and freed; with A_0 = 0 it is only cleaned up and the memory
    /// stays with the caller. Returns b in both cases, so the caller must not use the result after
    /// a free.
    /// </summary>
    internal static unsafe void* ihl(CPickupLabel* b, uint A_0)
    {
        iye(b);
        if ((A_0 & 1u) != 0u)
        {
            delete((void*)b);
        }
        return (void*)b;
    }

    /// <summary>
    /// Same pattern as ihl for CHorzLabel, with iyg as the cleanup step.
    /// </summary>
    internal static unsafe void* ihm(CHorzLabel* b, uint A_0)
    {
        iyg(b);
        if ((A_0 & 1u) != 0u)
        {
            delete((void*)b);
        }
        return (void*)b;
    }

    /// <summary>
    /// Same pattern as ihl for CBandDelay, with iyh as the cleanup step.
    /// </summary>
    internal static unsafe void* ihn(CBandDelay* b, uint A_0)
    {
        iyh(b);
        if ((A_0 & 1u) != 0u)
        {
            delete((void*)b);
        }
        return (void*)b;
    }

    /// <summary>
    /// Same pattern as ihl for CAdjTrip, with izs as the cleanup step.
    /// </summary>
    internal static unsafe void* iho(CAdjTrip* b, uint A_0)
    {
        izs(b);
        if ((A_0 & 1u) != 0u)
        {
            delete((void*)b);
        }
        return (void*)b;
    }

    /// <summary>
    /// Same pattern as ihl for CAmpLabel, with iyc as the cleanup step.
    /// </summary>
    internal static unsafe void* ihp(CAmpLabel* b, uint A_0)
    {
        iyc(b);
        if ((A_0 & 1u) != 0u)
        {
            delete((void*)b);
        }
        return (void*)b;
    }

    /// <summary>
    /// Returns _Arg unchanged.
    /// </summary>
    internal static unsafe COCR_Inst* ihr(COCR_Inst* _Arg) => _Arg;

    /// <summary>
    /// Constructs a COCR_Inst at _Ptr from b through iyn; _Al is never read. A null _Ptr skips
    /// construction but still counts as done, so nothing is freed. If iyn throws, the finally block
    /// hands the storage to the two-argument delete and the exception continues to the caller.
    /// </summary>
    internal static unsafe void ihs(std.akn* _Al, COCR_Inst* _Ptr, COCR_Inst* b)
    {
        COCR_Inst* ptr = _Ptr;
        // Stays false only when iyn throws, which is the one case the finally block acts on.
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                iyn(_Ptr, b);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)ptr, (void*)_Ptr);
            }
        }
    }

    internal static unsafe COCR_LongTM* iht(COCR_LongTM* _Arg) => _Arg;

    /// <summary>
    /// Same guarded construction as ihs, for COCR_LongTM through jbm.
    /// </summary>
    internal static unsafe void ihu(std.aks* _Al, COCR_LongTM* _Ptr, COCR_LongTM* b)
    {
        COCR_LongTM* ptr = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                jbm(_Ptr, b);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)ptr, (void*)_Ptr);
            }
        }
    }

    internal static unsafe COCR_Volt* ihv(COCR_Volt* _Arg) => _Arg;

    /// <summary>
    /// Same guarded construction as ihs, for COCR_Volt through jbl.
    /// </summary>
    internal static unsafe void ihw(std.akx* _Al, COCR_Volt* _Ptr, COCR_Volt* b)
    {
        COCR_Volt* ptr = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                jbl(_Ptr, b);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)ptr, (void*)_Ptr);
            }
        }
    }

    internal static unsafe COLR_Theraml* ihx(COLR_Theraml* _Arg) => _Arg;

    /// <summary>
    /// Same guarded construction as ihs, for COLR_Theraml through jbk.
    /// </summary>
    internal static unsafe void ihy(std.alc* _Al, COLR_Theraml* _Ptr, COLR_Theraml* b)
    {
        COLR_Theraml* ptr = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                jbk(_Ptr, b);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)ptr, (void*)_Ptr);
            }
        }
    }

    internal static unsafe CLabel* ihz(CLabel* _Arg) => _Arg;

    /// <summary>
    /// Same guarded construction as ihs, for CLabel through jfj.
    /// </summary>
    internal static unsafe void iia(std.alt* _Al, CLabel* _Ptr, CLabel* b)
    {
        CLabel* ptr = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                jfj(_Ptr, b);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)ptr, (void*)_Ptr);
            }
        }
    }

    internal static unsafe CClrLabel* iib(CClrLabel* _Arg) => _Arg;

    /// <summary>
    /// Same guarded construction as ihs, for CClrLabel through jbj.
    /// </summary>
    internal static unsafe void iic(std.aly* _Al, CClrLabel* _Ptr, CClrLabel* b)
    {
        CClrLabel* ptr = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                jbj(_Ptr, b);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)ptr, (void*)_Ptr);
            }
        }
    }

    internal static unsafe CPickupLabel* iie(CPickupLabel* _Arg) => _Arg;

    /// <summary>
    /// Same guarded construction as ihs, for CPickupLabel through jbi.
    /// </summary>
    internal static unsafe void iif(std.amd* _Al, CPickupLabel* _Ptr, CPickupLabel* b)
    {
        CPickupLabel* ptr = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                jbi(_Ptr, b);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)ptr, (void*)_Ptr);
            }
        }
    }

    internal static unsafe CHorzLabel* iig(CHorzLabel* _Arg) => _Arg;

    /// <summary>
    /// Same guarded construction as ihs, for CHorzLabel through jbh.
    /// </summary>
    internal static unsafe void iih(std.ami* _Al, CHorzLabel* _Ptr, CHorzLabel* b)
    {
        CHorzLabel* ptr = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                jbh(_Ptr, b);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)ptr, (void*)_Ptr);
            }
        }
    }

    internal static unsafe CBandDelay* iii(CBandDelay* _Arg) => _Arg;

    /// <summary>
    /// Same guarded construction as ihs, for CBandDelay through jbg.
    /// </summary>
    internal static unsafe void iij(std.amn* _Al, CBandDelay* _Ptr, CBandDelay* b)
    {
        CBandDelay* ptr = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                jbg(_Ptr, b);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)ptr, (void*)_Ptr);
            }
        }
    }

    internal static unsafe CAdjTrip* iik(CAdjTrip* _Arg) => _Arg;

    /// <summary>
    /// Same guarded construction as ihs, for CAdjTrip through izr.
    /// </summary>
    internal static unsafe void iil(std.amt* _Al, CAdjTrip* _Ptr, CAdjTrip* b)
    {
        CAdjTrip* ptr = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                izr(_Ptr, b);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)ptr, (void*)_Ptr);
            }
        }
    }

    internal static unsafe CAmpLabel* iim(CAmpLabel* _Arg) => _Arg;

    /// <summary>
    /// Same guarded construction as ihs, for CAmpLabel through jbf.
    /// </summary>
    internal static unsafe void iin(std.amy* _Al, CAmpLabel* _Ptr, CAmpLabel* b)
    {
        CAmpLabel* ptr = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                jbf(_Ptr, b);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)ptr, (void*)_Ptr);
            }
        }
    }

    internal static unsafe CLvcbSCData* iio(CLvcbSCData* _Arg) => _Arg;

    /// <summary>
    /// Same guarded construction as ihs, for CLvcbSCData through jcn.
    /// </summary>
    internal static unsafe void iip(std.ane* _Al, CLvcbSCData* _Ptr, CLvcbSCData* b)
    {
        CLvcbSCData* ptr = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                jcn(_Ptr, b);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)ptr, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Same guarded construction as ihs, for std.aio through ijm.
    /// </summary>
    internal static unsafe void iir(std.awq* _Al, std.aio* _Ptr, std.aio* b)
    {
        std.aio* ptr = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                ijm(_Ptr, b);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)ptr, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Same guarded construction as ihs, for std.aip through ijn.
    /// </summary>
    internal static unsafe void iis(std.baq* _Al, std.aip* _Ptr, std.aip* b)
    {
        std.aip* ptr = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                ijn(_Ptr, b);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)ptr, (void*)_Ptr);
            }
        }
    }

    internal static unsafe ATL.fd* iit(ATL.fd* _Arg) => _Arg;

    /// <summary>
    /// Same guarded construction as ihs, for ATL.fd through itr.
    /// </summary>
    internal static unsafe void iiu(std.aod* _Al, ATL.fd* _Ptr, ATL.fd* b)
    {
        ATL.fd* ptr = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                itr(_Ptr, b);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)ptr, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Works like ihs, with the first parameter named b and the source named _Val; both forms call
    /// iyn and both free the slot only on a throw.
    /// </summary>
    internal static unsafe void iiv(std.akn* b, COCR_Inst* _Ptr, COCR_Inst* _Val)
    {
        COCR_Inst* ptr = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                iyn(_Ptr, _Val);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)ptr, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Same as ihu, routed through jbm.
    /// </summary>
    internal static unsafe void iiw(std.aks* b, COCR_LongTM* _Ptr, COCR_LongTM* _Val)
    {
        COCR_LongTM* ptr = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                jbm(_Ptr, _Val);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)ptr, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Same as ihw, routed through jbl.
    /// </summary>
    internal static unsafe void iix(std.akx* b, COCR_Volt* _Ptr, COCR_Volt* _Val)
    {
        COCR_Volt* ptr = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                jbl(_Ptr, _Val);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)ptr, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Same as ihy, routed through jbk.
    /// </summary>
    internal static unsafe void iiy(std.alc* b, COLR_Theraml* _Ptr, COLR_Theraml* _Val)
    {
        COLR_Theraml* ptr = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                jbk(_Ptr, _Val);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)ptr, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Same as iia, routed through jfj.
    /// </summary>
    internal static unsafe void iiz(std.alt* b, CLabel* _Ptr, CLabel* _Val)
    {
        CLabel* ptr = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                jfj(_Ptr, _Val);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)ptr, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Same as iic, routed through jbj.
    /// </summary>
    internal static unsafe void ija(std.aly* b, CClrLabel* _Ptr, CClrLabel* _Val)
    {
        CClrLabel* ptr = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                jbj(_Ptr, _Val);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)ptr, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Same as iif, routed through jbi.
    /// </summary>
    internal static unsafe void ijb(std.amd* b, CPickupLabel* _Ptr, CPickupLabel* _Val)
    {
        CPickupLabel* ptr = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                jbi(_Ptr, _Val);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)ptr, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Same as iih, routed through jbh.
    /// </summary>
    internal static unsafe void ijc(std.ami* b, CHorzLabel* _Ptr, CHorzLabel* _Val)
    {
        CHorzLabel* ptr = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                jbh(_Ptr, _Val);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)ptr, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Same as iij, routed through jbg.
    /// </summary>
    internal static unsafe void ijd(std.amn* b, CBandDelay* _Ptr, CBandDelay* _Val)
    {
        CBandDelay* ptr = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                jbg(_Ptr, _Val);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)ptr, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Same as iil, routed through izr.
    /// </summary>
    internal static unsafe void ije(std.amt* b, CAdjTrip* _Ptr, CAdjTrip* _Val)
    {
        CAdjTrip* ptr = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                izr(_Ptr, _Val);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)ptr, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Same as iin, routed through jbf.
    /// </summary>
    internal static unsafe void ijf(std.amy* b, CAmpLabel* _Ptr, CAmpLabel* _Val)
    {
        CAmpLabel* ptr = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                jbf(_Ptr, _Val);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)ptr, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Same as iip, routed through jcn.
    /// </summary>
    internal static unsafe void ijg(std.ane* b, CLvcbSCData* _Ptr, CLvcbSCData* _Val)
    {
        CLvcbSCData* ptr = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                jcn(_Ptr, _Val);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)ptr, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Same as iir; the local i holds the slot address that the finally block frees on a throw.
    /// </summary>
    internal static unsafe void iji(std.awq* b, std.aio* _Ptr, std.aio* h)
    {
        std.aio* i = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                ijm(_Ptr, h);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)i, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Same as iis, routed through ijn.
    /// </summary>
    internal static unsafe void ijj(std.baq* b, std.aip* _Ptr, std.aip* h)
    {
        std.aip* i = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                ijn(_Ptr, h);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)i, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Same as iiu, routed through itr.
    /// </summary>
    internal static unsafe void ijk(std.aod* b, ATL.fd* _Ptr, ATL.fd* h)
    {
        ATL.fd* i = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                itr(_Ptr, h);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)i, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Returns the address 4 bytes past the start of the CPlex block, just after its first 4-byte
    /// field.
    /// </summary>
    internal static unsafe void* ijo(CPlex* b) => (void*)((nint)b + 4);

    /// <summary>
    /// Writes the 32 bits of uOperand into *pulResult and reports success with 0. No range check is
    /// made.
    /// </summary>
    internal static unsafe int UIntPtrToULong(uint uOperand, uint* pulResult)
    {
        *(int*)pulResult = (int)uOperand;
        return 0;
    }

    /// <summary>
    /// True exactly when jju returns 0 for str1 and psz2.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ijp(ATL.fd* str1, char* psz2) => (byte)((jju(str1, psz2) == 0) ? 1 : 0) != 0;

    /// <summary>
    /// A value that is positive as a signed int keeps its low 16 bits and has 0x80070000 OR-ed in.
    /// Zero, and any value with the top bit set, passes through unchanged. Example: x = 5 gives
    /// 0x80070005, and x = 0 gives 0.
    /// </summary>
    internal static int HRESULT_FROM_WIN32(uint x) => (int)((((int)x > 0) ? (x & 0xFFFFu | 0x80070000u) : x) | 0);

    /// <summary>
    /// Stores uOperand unchanged and returns 0.
    /// </summary>
    internal static unsafe int UIntPtrToUInt(uint uOperand, uint* puResult)
    {
        *(int*)puResult = (int)uOperand;
        return 0;
    }

    /// <summary>
    /// Multiplies in 64 bits so the product is exact, then rejects anything above uint.MaxValue
    /// with a negative code and leaves *piResult untouched. Example: 65536 * 65536 = 4294967296
    /// fails, while 65535 * 65537 = 4294967295 fits and is stored.
    /// </summary>
    internal static unsafe int ijq(uint* piResult, uint iLeft, uint iRight)
    {
        ulong num = (ulong)iLeft * (ulong)iRight;
        if (num > 4294967295L)
        {
            return -2147024362;
        }
        *(int*)piResult = (int)num;
        return 0;
    }

    /// <summary>
    /// Same checked multiply as ijq.
    /// </summary>
    internal static unsafe int ijr(uint* piResult, uint iLeft, uint iRight)
    {
        ulong num = (ulong)iLeft * (ulong)iRight;
        if (num > 4294967295L)
        {
            return -2147024362;
        }
        *(int*)piResult = (int)num;
        return 0;
    }

    /// <summary>
    /// Raises a native exception with the given code and flags and an empty argument list.
    /// </summary>
    internal static unsafe void ijs(uint dwExceptionCode, uint dwExceptionFlags)
    {
        RaiseException(dwExceptionCode, dwExceptionFlags, 0u, 0);
    }

    internal static unsafe void iju(ATL.CComCriticalSection* b)
    {
    }

    /// <summary>
    /// Initializes the critical section at b through jfk, passing zero for both extra arguments. A
    /// zero return from jfk counts as failure: the code then reads GetLastError and maps it the
    /// same way HRESULT_FROM_WIN32 does. Success yields 0.
    /// </summary>
    internal static unsafe int ijv(ATL.CComCriticalSection* b)
    {
        int result = 0;
        if (jfk((_RTL_CRITICAL_SECTION*)b, 0u, 0u) == 0)
        {
            uint val = GetLastError();
            result = (int)(((int)val > 0) ? (val & 0xFFFFu | 0x80070000u) : val);
        }
        return result;
    }

    /// <summary>
    /// Deletes the critical section and returns 0 unconditionally.
    /// </summary>
    internal static unsafe int ijw(ATL.CComCriticalSection* b)
    {
        DeleteCriticalSection((_RTL_CRITICAL_SECTION*)b);
        return 0;
    }

    /// <summary>
    /// Reads the instance handle stored at byte offset 4 of the module object.
    /// </summary>
    internal static unsafe HINSTANCE__* ijx(ATL.CAtlBaseModule* b) => (HINSTANCE__*)(*(int*)((nint)b + 4));

    /// <summary>
    /// Allocates nBytes with no flags from the heap handle stored at offset 4.
    /// </summary>
    internal static unsafe void* ika(ATL.CWin32Heap* b, uint nBytes) => HeapAlloc(*(int*)((nint)b + 4), 0u, nBytes);

    /// <summary>
    /// A null p is skipped, so callers may release without checking first.
    /// </summary>
    internal static unsafe void ikb(ATL.CWin32Heap* b, void* p)
    {
        if (p != null)
        {
            HeapFree(*(int*)((nint)b + 4), 0u, p);
        }
    }

    /// <summary>
    /// Asks the heap at offset 4 for the allocated size of p.
    /// </summary>
    internal static unsafe uint ikd(ATL.CWin32Heap* b, void* p) => HeapSize(*(int*)((nint)b + 4), 0u, p);

    /// <summary>
    /// Assigns by duplicating src's string through ikj and storing the new pointer in b's only
    /// field. If src held a string but the duplicate came back null, gdb is called with a failure
    /// code. A null src gives a null b without error.
    /// </summary>
    [SpecialName]
    internal static unsafe ATL.CComBSTR* iki(ATL.CComBSTR* b, ATL.CComBSTR* src)
    {
        char* ptr = ikj(src);
        *(int*)b = (int)ptr;
        if (*(int*)src != 0L && ptr == null)
        {
            gdb(-2147024882);
        }
        return b;
    }

    /// <summary>
    /// Returns null for a null BSTR. Otherwise it allocates a new BSTR with SysAllocStringByteLen,
    /// using SysStringByteLen for the length so the exact byte count, embedded nulls included,
    /// carries over.
    /// </summary>
    internal static unsafe char* ikj(ATL.CComBSTR* b)
    {
        uint num = (uint)(*(int*)b);
        if (num == 0)
        {
            return null;
        }
        if (num != 0)
        {
            return SysAllocStringByteLen(*(int*)b, SysStringByteLen(num));
        }
        return SysAllocStringByteLen(0, 0u);
    }

    /// <summary>
    /// True when the stored string pointer is null.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ikk(ATL.CComBSTR* b) => (byte)((*(int*)b == 0) ? 1 : 0) != 0;

    /// <summary>
    /// Clears the type field to 0 before VariantCopy, so the destination counts as empty and no
    /// stale contents are released. On a negative result it stores type value 10 with the code at
    /// offset 8, then reports the code through gdb.
    /// </summary>
    [SpecialName]
    internal static unsafe ATL.CComVariant* ilr(ATL.CComVariant* b, ATL.CComVariant* varSrc)
    {
        *(short*)b = 0;
        int num = VariantCopy((tagVARIANT*)b, (tagVARIANT*)varSrc);
        if (num < 0)
        {
            *(short*)b = 10;
            *(int*)((nint)b + 8) = num;
            gdb(num);
        }
        return b;
    }

    internal static unsafe int ils(ATL.CComVariant* b, tagVARIANT* pSrc)
    {
        // Returns VariantCopy's result directly and leaves failure handling to the caller.
        return VariantCopy((tagVARIANT*)b, pSrc);
    }

    /// <summary>
    /// Like ilr, but without clearing the type first, so VariantCopy works on b's existing
    /// contents.
    /// </summary>
    internal static unsafe void ilt(ATL.CComVariant* b, tagVARIANT* pSrc)
    {
        int num = VariantCopy((tagVARIANT*)b, pSrc);
        if (num < 0)
        {
            *(short*)b = 10;
            *(int*)((nint)b + 8) = num;
            gdb(num);
        }
    }

    /// <summary>
    /// Zeros the fields at offsets 0, 4 and 8 and the two 16-bit fields at 16 and 18, sets offset
    /// 12 to 2, and returns b. The manager pointer at offset 0 is filled in later by ilw.
    /// </summary>
    internal static unsafe ATL.CNilStringData* ilv(ATL.CNilStringData* b)
    {
        *(int*)b = 0;
        *(int*)((nint)b + 12) = 2;
        *(int*)((nint)b + 4) = 0;
        *(int*)((nint)b + 8) = 0;
        *(short*)((nint)b + 16) = 0;
        *(short*)((nint)b + 18) = 0;
        return b;
    }

    /// <summary>
    /// Stores pMgr in the first field.
    /// </summary>
    internal static unsafe void ilw(ATL.CNilStringData* b, ATL.IAtlStringMgr* pMgr)
    {
        *(int*)b = (int)pMgr;
    }

    /// <summary>
    /// Copies the 64-bit span value and returns b.
    /// </summary>
    [SpecialName]
    internal static unsafe ATL.CFileTimeSpan* ilx(ATL.CFileTimeSpan* b, ATL.CFileTimeSpan* span)
    {
        *(long*)b = *(long*)span;
        return b;
    }

    internal static int _AfxInitManaged() => 0;

    /// <summary>
    /// Does not read arSrc: it only runs itr on the field at offset 20 of b, then returns b.
    /// </summary>
    [SpecialName]
    internal static unsafe CArchive* ily(CArchive* b, CArchive* arSrc)
    {
        itr((ATL.fd*)((nint)b + 20));
        return b;
    }

    /// <summary>
    /// Returns b without touching either object.
    /// </summary>
    [SpecialName]
    internal static unsafe CDumpContext* ilz(CDumpContext* b, CDumpContext* dcSrc) => b;

    /// <summary>
    /// Move-assigns by taking h's handle, zeroing h and storing the handle in b. Reading into num
    /// before clearing means assigning an object to itself keeps its handle.
    /// </summary>
    [SpecialName]
    internal static unsafe ATL.CHandle* ima(ATL.CHandle* b, ATL.CHandle* h)
    {
        int num = *(int*)h;
        *(int*)h = 0;
        *(int*)b = num;
        return b;
    }

    /// <summary>
    /// Stores h as b's handle.
    /// </summary>
    internal static unsafe void imb(ATL.CHandle* b, void* h)
    {
        *(int*)b = (int)h;
    }

    /// <summary>
    /// Detaches the handle: it returns the stored value and zeros b's field.
    /// </summary>
    internal static unsafe void* imc(ATL.CHandle* b)
    {
        int num = *(int*)b;
        *(int*)b = 0;
        return (void*)num;
    }

    /// <summary>
    /// Moves all three fields from key to b: the handle, the value at offset 4 and the transaction
    /// manager at offset 8. It reads all three before zeroing key, so self-assignment keeps the
    /// values.
    /// </summary>
    [SpecialName]
    internal static unsafe ATL.CRegKey* imm(ATL.CRegKey* b, ATL.CRegKey* key)
    {
        uint num = (uint)(*(int*)((nint)key + 4));
        ATL.CAtlTransactionManager* ptr2 = (ATL.CAtlTransactionManager*)(*(int*)((nint)key + 8));
        HKEY__* ptr = (HKEY__*)(*(int*)key);
        *(int*)key = 0;
        *(int*)((nint)key + 4) = 0;
        *(int*)((nint)key + 8) = 0;
        *(int*)b = (int)ptr;
        *(int*)((nint)b + 4) = (int)num;
        *(int*)((nint)b + 8) = (int)ptr2;
        return b;
    }

    /// <summary>
    /// Detaches the key: returns the handle and zeros all three fields.
    /// </summary>
    internal static unsafe HKEY__* imn(ATL.CRegKey* b)
    {
        int num = *(int*)b;
        *(int*)b = 0;
        *(int*)((nint)b + 4) = 0;
        *(int*)((nint)b + 8) = 0;
        return (HKEY__*)num;
    }

    /// <summary>
    /// Attaches hKey and zeros the fields at offsets 4 and 8.
    /// </summary>
    internal static unsafe void imo(ATL.CRegKey* b, HKEY__* hKey)
    {
        *(int*)b = (int)hKey;
        *(int*)((nint)b + 4) = 0;
        *(int*)((nint)b + 8) = 0;
    }

    /// <summary>
    /// Rejects a null module, or one whose first field is not 44, with a negative code before
    /// writing anything. Otherwise it clears offset 28 and returns ijv's result for the critical
    /// section at offset 4, so an init failure comes back as its mapped code.
    /// </summary>
    internal static unsafe int imq(ATL._ATL_WIN_MODULE70* pWinModule)
    {
        if (pWinModule == null)
        {
            return -2147024809;
        }
        if (*(int*)pWinModule != 44)
        {
            return -2147024809;
        }
        *(int*)((nint)pWinModule + 28) = 0;
        return ijv((ATL.CComCriticalSection*)((nint)pWinModule + 4));
    }

    internal static unsafe ATL.IAtlStringMgr* imy(ATL.CAtlStringMgr* b) => (ATL.IAtlStringMgr*)b;

    /// <summary>
    /// Runs imt and returns true whatever happens.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool imz()
    {
        imt();
        return true;
    }

    /// <summary>
    /// Sets fbn only after imt returns normally, so a throw from imt leaves fbn unchanged.
    /// </summary>
    internal static unsafe void ind()
    {
        imt();
        fbn = true;
    }

    /// <summary>
    /// Zeros the buffer pointer at 0, the count at 4 and the field at 8.
    /// </summary>
    internal static unsafe ATL.bzy* ink(ATL.bzy* b)
    {
        *(int*)b = 0;
        *(int*)((nint)b + 4) = 0;
        *(int*)((nint)b + 8) = 0;
        return b;
    }

    /// <summary>
    /// Returns the count at offset 4, which inn uses as its upper bound.
    /// </summary>
    internal static unsafe int inl(ATL.bzy* b) => *(int*)((nint)b + 4);

    /// <summary>
    /// Frees the buffer only when one is present, then zeros the count and the field at 8. A second
    /// call finds a null pointer and frees nothing.
    /// </summary>
    internal static unsafe void inm(ATL.bzy* b)
    {
        uint num = (uint)(*(int*)b);
        if (num != 0)
        {
            free(num);
            *(int*)b = 0;
        }
        *(int*)((nint)b + 4) = 0;
        *(int*)((nint)b + 8) = 0;
    }

    /// <summary>
    /// Returns the address of the 2-byte element at nIndex when 0 &lt;= nIndex &lt; count. With
    /// count 3, indices 0 to 2 are allowed, and index 2 maps to base + 4. Any other index raises a
    /// native exception.
    /// </summary>
    internal static unsafe ushort* inn(ATL.bzy* b, int nIndex)
    {
        if (nIndex >= 0 && nIndex < *(int*)((nint)b + 4))
        {
            return (ushort*)(*(int*)b + nIndex * 2);
        }
        RaiseException(3221225612u, 1u, 0u, 0);
        return null;
    }

    /// <summary>
    /// Checked unsigned add: uint.MaxValue - tLeft is the headroom, and that subtraction cannot
    /// wrap. Example: tLeft = 4294967290 with tRight = 6 fails because the headroom is 5, while
    /// tRight = 5 gives 4294967295.
    /// </summary>
    internal static unsafe int ins(uint* ptResult, uint tLeft, uint tRight)
    {
        if (uint.MaxValue - tLeft < tRight)
        {
            return -2147024362;
        }
        *(int*)ptResult = (int)(tLeft + tRight);
        return 0;
    }

    /// <summary>
    /// Each of these category constructors returns b without storing pszCategoryName.
    /// </summary>
    internal static unsafe ATL.cbf* inu(ATL.cbf* b, char* pszCategoryName) => b;

    internal static unsafe ATL.cbh* inv(ATL.cbh* b, char* pszCategoryName) => b;

    internal static unsafe ATL.cbj* inw(ATL.cbj* b, char* pszCategoryName) => b;

    internal static unsafe ATL.cbl* inx(ATL.cbl* b, char* pszCategoryName) => b;

    internal static unsafe ATL.cbn* iny(ATL.cbn* b, char* pszCategoryName) => b;

    internal static unsafe ATL.cbp* inz(ATL.cbp* b, char* pszCategoryName) => b;

    internal static unsafe ATL.cbr* ioa(ATL.cbr* b, char* pszCategoryName) => b;

    internal static unsafe ATL.cbt* iob(ATL.cbt* b, char* pszCategoryName) => b;

    internal static unsafe ATL.cbv* ioc(ATL.cbv* b, char* pszCategoryName) => b;

    internal static unsafe ATL.cbx* iod(ATL.cbx* b, char* pszCategoryName) => b;

    internal static unsafe ATL.cbz* ioe(ATL.cbz* b, char* pszCategoryName) => b;

    internal static unsafe ATL.ccb* iof(ATL.ccb* b, char* pszCategoryName) => b;

    internal static unsafe ATL.ccd* iog(ATL.ccd* b, char* pszCategoryName) => b;

    internal static unsafe ATL.ccf* ioh(ATL.ccf* b, char* pszCategoryName) => b;

    internal static unsafe ATL.cch* ioi(ATL.cch* b, char* pszCategoryName) => b;

    internal static unsafe ATL.ccj* ioj(ATL.ccj* b, char* pszCategoryName) => b;

    internal static unsafe ATL.ccl* iok(ATL.ccl* b, char* pszCategoryName) => b;

    internal static unsafe ATL.ccn* iol(ATL.ccn* b, char* pszCategoryName) => b;

    internal static unsafe ATL.ccp* iom(ATL.ccp* b, char* pszCategoryName) => b;

    internal static unsafe ATL.ccr* ion(ATL.ccr* b, char* pszCategoryName) => b;

    internal static unsafe ATL.cct* ioo(ATL.cct* b, char* pszCategoryName) => b;

    internal static unsafe ATL.ccv* iop(ATL.ccv* b, char* pszCategoryName) => b;

    internal static unsafe ATL.ccx* ioq(ATL.ccx* b, char* pszCategoryName) => b;

    /// <summary>
    /// Same checked unsigned add as ins.
    /// </summary>
    internal static unsafe int ior(uint* ptResult, uint tLeft, uint tRight)
    {
        if (uint.MaxValue - tLeft < tRight)
        {
            return -2147024362;
        }
        *(int*)ptResult = (int)(tLeft + tRight);
        return 0;
    }

    /// <summary>
    /// Checked signed add that tests only against int.MaxValue. Example: 2147483640 + 8 fails
    /// because the headroom is 7.
    /// </summary>
    internal static unsafe int ios(int* ptResult, int tLeft, int tRight)
    {
        if (int.MaxValue - tLeft < tRight)
        {
            return -2147024362;
        }
        *ptResult = tLeft + tRight;
        return 0;
    }

    internal static unsafe void iot(ATL.bzy* b)
    {
        // Releases the buffer and resets its fields through inm.
        inm(b);
    }

    /// <summary>
    /// Rounds n up to a multiple of nAlign; the mask needs nAlign to be a power of two. Example: n
    /// = 13 and nAlign = 8 give 20 &amp; ~7 = 16.
    /// </summary>
    internal static int iou(int n, uint nAlign) => n + (int)nAlign - 1 & ~((int)nAlign - 1);

    /// <summary>
    /// True when __native_dllmain_reason holds anything but uint.MaxValue.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool iow() => (byte)((__native_dllmain_reason != uint.MaxValue) ? 1 : 0) != 0;

    /// <summary>
    /// Reason values 1 and 0 are tested by iox and ioy respectively.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool iox() => (byte)((__native_dllmain_reason == 1) ? 1 : 0) != 0;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ioy() => (byte)((__native_dllmain_reason == 0) ? 1 : 0) != 0;

    /// <summary>
    /// True when the reason is uint.MaxValue or anything other than 0 or 1. It is false only for 0
    /// and 1.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ioz()
    {
        if (__native_dllmain_reason == uint.MaxValue)
        {
            return true;
        }
        if (__native_dllmain_reason != 1 && __native_dllmain_reason != 0)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Always throws, carrying both the first exception and the later one.
    /// </summary>
    internal static void ipa(Exception innerException, Exception nestedException)
    {
        throw new ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
    }

    internal static void ipb(string errorMessage)
    {
        // Always throws, so code after a call is never reached.
        throw new ModuleLoadException(errorMessage);
    }

    internal static void ipb(string errorMessage, Exception innerException)
    {
        throw new ModuleLoadException(errorMessage, innerException);
    }

    internal static void ipc(EventHandler handler)
    {
        // Adds handler to the shared module uninitializer's list.
        ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
    }

    /// <summary>
    /// Builds a managed Guid from the 16-byte native layout. The layout is a 32-bit field at 0,
    /// 16-bit fields at 4 and 6, and single bytes at 8 through 15.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe Guid ipd(_GUID* guid)
    {
        return new Guid((uint)(*(int*)guid), (ushort)(*(int*)((nint)guid + 4)), (ushort)(*(int*)((nint)guid + 6)), (byte)(*(sbyte*)((nint)guid + 8)), (byte)(*(sbyte*)((nint)guid + 9)), (byte)(*(sbyte*)((nint)guid + 10)), (byte)(*(sbyte*)((nint)guid + 11)), (byte)(*(sbyte*)((nint)guid + 12)), (byte)(*(sbyte*)((nint)guid + 13)), (byte)(*(sbyte*)((nint)guid + 14)), (byte)(*(sbyte*)((nint)guid + 15)));
    }

    [SecuritySafeCritical]
    internal static unsafe int ipg(void* cookie)
    {
        // Never reads cookie and always returns 0.
        GC.KeepAlive(int.MaxValue);
        return 0;
    }

    /// <summary>
    /// True when iph holds and fft is unset. It is also true when ipi holds, ffv is unset and
    /// __native_startup_state is 0.
    /// </summary>
    [SecuritySafeCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ipj() => (iph() && !fft) || (ipi() && !ffv && (int)__native_startup_state == 0);

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ipk() => ffu;

    /// <summary>
    /// Each of these reset helpers returns one shared static to zero, false or a default
    /// Progress.State.
    /// </summary>
    internal static void ipm()
    {
        ffl = 0;
    }

    internal static void ipn()
    {
        ffb = 0;
    }

    internal static void ipo()
    {
        ffg = false;
    }

    internal static void ipp()
    {
        ffo = default(Progress.State);
    }

    internal static void ipq()
    {
        ffj = default(Progress.State);
    }

    internal static void ipr()
    {
        ffr = default(Progress.State);
    }

    internal static void ips()
    {
        ffe = default(Progress.State);
    }
}
