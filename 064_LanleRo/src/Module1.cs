/*
 * Static helpers over raw native memory. They do checked integer arithmetic that reports overflow
 * through an HRESULT-style return value instead of wrapping. They wrap Win32, COM and CRT calls
 * for handles, critical sections, BSTRs, VARIANTs, archives and rectangles. They also allocate,
 * place and release typed buffers. Most take the object they act on as the first pointer parameter
 * e, and many return it for chaining. Sized allocators check the count against a limit before
 * multiplying by the element size, and call jlz when the check or the allocation fails. Another
 * group forwards work to the shared static bto, and some of those return early when it is null.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Placement form: no memory is obtained; the size is ignored and the caller's address _Where
    /// comes back unchanged, so the caller constructs the object at storage it already owns.
    /// </summary>
    internal static unsafe void* @new(ulong __unnamed000, void* _Where) => _Where;

    internal static unsafe void delete(void* A_0, void* A_1)
    {
    }

    /// <summary>
    /// Maps a Win32 error code to an HRESULT. If x, read as signed, is positive, its low 16 bits
    /// are kept and 0x80070000 is OR-ed in; for example x = 5 gives 0x80070005. Zero, and any value
    /// with the top bit already set, come back unchanged, so 0 still means success.
    /// </summary>
    internal static int HRESULT_FROM_WIN32(uint x)
    {
        uint num = x;
        uint num2;
        uint num3;
        if ((int)num > 0)
        {
            num2 = num;
            num3 = num2 & 0xFFFFu;
            return (int)(num3 | 0x80070000u);
        }
        num3 = num;
        return (int)num3;
    }

    /// <summary>
    /// _N counts 16-bit characters, so the byte count passed to memmove is _N * 2; memmove
    /// tolerates overlapping source and destination.
    /// </summary>
    internal static unsafe char* wmemmove(char* _S1, char* _S2, ulong _N) => (char*)memmove(_S1, _S2, _N * 2);

    /// <summary>
    /// Multiplies two 32-bit values in 64 bits so an overflow can be seen before it is stored. For
    /// example, 0x10000 * 0x10000 = 0x100000000 exceeds 0xFFFFFFFF, so the error code is returned
    /// and *piResult is not written.
    /// </summary>
    internal static unsafe int gee(uint* piResult, uint iLeft, uint iRight)
    {
        ulong num = (ulong)iLeft * (ulong)iRight;
        if (num > 0xFFFFFFFF)
        {
            return -2147024362;
        }
        *(int*)piResult = (int)(uint)num;
        return 0;
    }

    internal static unsafe void gef(uint dwExceptionCode, uint dwExceptionFlags)
    {
        // Raises the exception with no argument array (count 0, null pointer).
        RaiseException(dwExceptionCode, dwExceptionFlags, 0u, null);
    }

    /// <summary>
    /// Turns a failing HRESULT into an MFC exception: the one code tested here goes to the
    /// memory-exception path, and every other value goes to an OLE exception that carries hr.
    /// </summary>
    internal static void geg(int hr)
    {
        if (hr == -2147024882)
        {
            AfxThrowMemoryException();
        }
        AfxThrowOleException(hr);
    }

    internal static unsafe void gei(ATL.CComCriticalSection* e)
    {
    }

    /// <summary>
    /// Returns 0 when jld reports success (non-zero). On failure it converts GetLastError with the
    /// same rule as HRESULT_FROM_WIN32, so a last error of 8 becomes 0x80070008.
    /// </summary>
    internal static unsafe int gej(ATL.CComCriticalSection* e)
    {
        int num = 0;
        if (jld((_RTL_CRITICAL_SECTION*)e, 0u, 0u) == 0)
        {
            uint lastError = GetLastError();
            uint num2 = lastError;
            uint num3;
            uint num4;
            // Positive last errors get the 0x8007 facility prefix; zero or values with the top bit
            // set pass through unchanged.
            if ((int)num2 > 0)
            {
                num3 = num2;
                num4 = num3 & 0xFFFFu;
                num = (int)(num4 | 0x80070000u);
            }
            else
            {
                num4 = num2;
                num = (int)num4;
            }
        }
        return num;
    }

    internal static unsafe int gek(ATL.CComCriticalSection* e)
    {
        DeleteCriticalSection((_RTL_CRITICAL_SECTION*)e);
        return 0;
    }

    /// <summary>
    /// Duplicates the BSTR held at the start of e by its byte length rather than by scanning for a
    /// terminator, so embedded nulls and odd byte lengths survive. A null BSTR gives null. The
    /// caller owns the new string and must free it with SysFreeString.
    /// </summary>
    internal static unsafe char* gey(ATL.CComBSTR* e)
    {
        char* str = *(char**)e;
        return (str != null) ? SysAllocStringByteLen((sbyte*)str, SysStringByteLen(str)) : null;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool gez(ATL.CComBSTR* e)
    {
        // True only when the stored BSTR pointer is null; an allocated empty string counts as
        // non-empty here.
        return *(char**)e == null;
    }

    internal static unsafe int ggh(ATL.CComVariant* e, tagVARIANT* pSrc)
    {
        // VariantCopy clears the destination before copying, so whatever e held is released, and
        // the HRESULT reports failures such as out-of-memory.
        return VariantCopy((tagVARIANT*)e, pSrc);
    }

    /// <summary>
    /// Stores the manager pointer in the first pointer-sized slot of e.
    /// </summary>
    internal static unsafe void ggl(ATL.CNilStringData* e, ATL.IAtlStringMgr* pMgr)
    {
        *(ATL.IAtlStringMgr**)e = pMgr;
    }

    [SpecialName]
    internal static unsafe ATL.CFileTimeSpan* ggm(ATL.CFileTimeSpan* e, ATL.CFileTimeSpan* span)
    {
        *(long*)e = *(long*)span;
        return e;
    }

    internal static int _AfxInitManaged()
    {
        return 0;
    }

    internal static unsafe CObject* ggn(CObject* e) => e;

    internal static unsafe void ggo(CObject* e)
    {
    }

    internal static unsafe void ggp(void* p) => delete(p);

    internal static unsafe void* ggq(ulong nSize) => @new(nSize);

    [SpecialName]
    internal static unsafe CDumpContext* ggs(
      CDumpContext* e,
      CDumpContext* dcSrc)
    {
        return e;
    }

    /// <summary>
    /// Move assignment: a handle e held before is closed; after the call the handle is held only
    /// by e and h is left empty.
    /// </summary>
    [SpecialName]
    internal static unsafe ATL.CHandle* ggt(
      ATL.CHandle* e,
      ATL.CHandle* h)
    {
        // The e != h test stops a self-move from closing the handle it is about to keep. With e ==
        // h the handle is read, cleared and written back unchanged.
        if (e != h && e->m_h != null)
        {
            CloseHandle(e->m_h);
        }
        void* hObject = h->m_h;
        h->m_h = null;
        e->m_h = hObject;
        return e;
    }

    internal static unsafe void ggu(ATL.CHandle* e, void* h)
    {
        // Overwrites the stored handle without closing the previous one; the caller must release
        // any handle held before.
        e->m_h = h;
    }

    /// <summary>
    /// Detaches the handle: the caller receives it and e no longer holds it, so e will not close it
    /// later.
    /// </summary>
    internal static unsafe void* ggv(ATL.CHandle* e)
    {
        void* mH = e->m_h;
        e->m_h = null;
        return mH;
    }

    internal static unsafe ATL.IAtlStringMgr* ghr(ATL.CAtlStringMgr* e) => (ATL.IAtlStringMgr*)e;

    /// <summary>
    /// Runs ghm and always reports true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ghs()
    {
        ghm();
        return true;
    }

    /// <summary>
    /// Runs ghm first, then sets the static flag bsu.
    /// </summary>
    internal static void ghw()
    {
        ghm();
        bsu = true;
    }

    internal static double hypot(double __unnamed000, double __unnamed001) => _hypot(__unnamed000, __unnamed001);

    /// <summary>
    /// Initializes the variant storage in place and returns e for chaining.
    /// </summary>
    internal static unsafe COleVariant* ghz(COleVariant* e)
    {
        AfxVariantInit((tagVARIANT*)e);
        return e;
    }

    internal static unsafe void gia(COleVariant* e)
    {
        // VariantClear frees whatever the variant owns (a BSTR, an interface reference) and leaves
        // it empty; the return code is discarded.
        VariantClear((tagVARIANT*)e);
    }

    [SpecialName]
    internal static unsafe std.exception_ptr* gie(std.exception_ptr* e, std.exception_ptr* _Rhs)
    {
        // Shares the exception held by _Rhs into e through the runtime copy routine, then returns
        // e.
        __ExceptionPtrCopy(e, _Rhs);
        return e;
    }

    /// <summary>
    /// Count-guarded move of 16-bit characters: with _Count 0, memmove is skipped and _First1 is
    /// returned as is; otherwise _Count * 2 bytes are moved, overlap allowed.
    /// </summary>
    internal static unsafe char* gig(char* _First1, char* _First2, ulong _Count) => _Count != 0 ? (char*)memmove(_First1, _First2, _Count * 2) : _First1;

    internal static unsafe void gih(char* _Left, char* _Right)
    {
        *(ushort*)_Left = *(ushort*)_Right;
    }

    /// <summary>
    /// Byte version of the same guarded move: _Count is already a byte count.
    /// </summary>
    internal static unsafe sbyte* gik(sbyte* _First1, sbyte* _First2, ulong _Count) => _Count != 0 ? (sbyte*)memmove(_First1, _First2, _Count) : _First1;

    internal static unsafe void gil(sbyte* _Left, sbyte* _Right)
    {
        *_Left = *_Right;
    }

    internal static unsafe void gim(std._Iterator_base0* e, void* A_0)
    {
    }

    /// <summary>
    /// A null parent leaves e untouched; otherwise the first 8 bytes of the parent are copied into
    /// the first 8 bytes of e.
    /// </summary>
    internal static unsafe void gip(std._Iterator_base12* e, std._Container_base12* _Parent)
    {
        if (_Parent != null)
        {
            *(long*)e = *(long*)_Parent;
        }
    }

    [SpecialName]
    internal static unsafe std.ft* giq(std.ft* e, std.ft* A_0)
    {
        return e;
    }

    /// <summary>
    /// Each of these release helpers casts to the std.exception base before calling jly, so the
    /// same routine handles every derived type.
    /// </summary>
    internal static unsafe void gis(std.runtime_error* e)
    {
        jly((std.exception*)e);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool gix(std.error_category* e, std.error_category* _Right)
    {
        // Categories compare equal only when they are the same object; the address is compared,
        // not the contents.
        return e == _Right;
    }

    internal static unsafe int giz(std.error_code* e)
    {
        return e->_Myval;
    }

    internal static unsafe int gjc(std.error_condition* e)
    {
        return e->_Myval;
    }

    internal static unsafe void gji(std._System_error* e)
    {
        jly((std.exception*)e);
    }

    internal static unsafe void gjk(std.system_error* e)
    {
        jly((std.exception*)e);
    }

    internal static unsafe void gke(std.ios_base.failure* e)
    {
        jly((std.exception*)e);
    }


    /// <summary>
    /// Copies the value of bks into the static bgj.
    /// </summary>
    internal static void grn()
    {
        bgj = bks;
    }

    /// <summary>
    /// Copies the value of bju into the static bcu.
    /// </summary>
    internal static void grr()
    {
        bcu = bju;
    }

    internal static unsafe std._Ignore* gsr(std._Ignore* e) => e;

    [SpecialName]
    internal static unsafe std.gh* gss(std.gh* e, std.gh* A_0) => e;

    [SpecialName]
    internal static unsafe SSync* gtd(SSync* e, SSync* A_0) => e;

    internal static unsafe void gti(Notifier* e, DBLink* fromLink, uint wNotifyType)
    {
    }

    internal static unsafe void gtj(Notifier* e, DBLink* fromLink, void* arg)
    {
    }

    internal static unsafe int gtl(Notifier* e, DBLink* fromLink, void* arg) => 0;

    /// <summary>
    /// gtv(false) runs before bto is handed to iba together with pContext.
    /// </summary>
    internal static unsafe void gtu(LanleRo.DataManContext* pContext)
    {
        gtv(false);
        iba(bto, pContext);
    }

    /// <summary>
    /// iac runs between hzs(bto, false) and hzs(bto, true), after hzt. Keep that order and pairing
    /// when changing it. Unlike gue and guf, bto is not checked for null here.
    /// </summary>
    internal static unsafe void gty(std.afa* pEdges, std.afb* pJunctions, std.afc* pSubStations)
    {
        hzs(bto, false);
        hzt(bto);
        iac(bto, pEdges, pJunctions, pSubStations);
        hzs(bto, true);
    }

    /// <summary>
    /// Same sequence as gty: hzs false, hzt, iac with the three collections, then hzs true.
    /// </summary>
    internal static unsafe void gtz(std.afa* pEdges, std.afb* pJunctions, std.afc* pSubStations)
    {
        hzs(bto, false);
        hzt(bto);
        iac(bto, pEdges, pJunctions, pSubStations);
        hzs(bto, true);
    }

    internal static unsafe void gua(
      char* pszComponentName,
      char* pszEquipmentName,
      char* pszErrorType,
      char* pszErrorDesc)
    {
        // When bto is null, gtv(false) is called first, and only then is bto passed to hzl with
        // the four strings.
        if (bto == null)
        {
            gtv(false);
        }
        hzl(bto, pszComponentName, pszEquipmentName, pszErrorType, pszErrorDesc);
    }

    internal static unsafe void gue(LordelinDBID dbid)
    {
        // A null bto makes the call a silent no-op; no error is reported.
        if (bto == null)
        {
            return;
        }
        ibg(bto, dbid);
    }

    internal static unsafe void guf(LordelinDBID dbid)
    {
        // Same null guard as gue before handing dbid to ibh.
        if (bto == null)
        {
            return;
        }
        ibh(bto, dbid);
    }

    internal static unsafe void guq(std.fu* e)
    {
        // Forwards to gve with fixed arguments true and 0.
        gve(e, true, 0);
    }

    internal static unsafe void gur(std.gf* e)
    {
        gvm(e, true, 0);
    }

    internal static unsafe void guu(std.jx* e)
    {
        gvx(e);
    }

    internal static unsafe void gux(std.lr* e)
    {
        // Releases the pointer held in the _Myptr field through the one-argument delete.
        delete(e->@_Myptr);
    }

    internal static unsafe void guy(std.lz* e)
    {
        delete(e->@_Myptr);
    }

    internal static unsafe std.me* gvf(std.me* e) => e;

    internal static unsafe std.mg* gvh(std.mf* e, std.mg* h) => h;

    internal static unsafe std.mg* gvi(std.mg* e, std.mg* h) => h;

    internal static unsafe std.mk* gvn(std.mk* e) => e;

    internal static unsafe void gvo(std.mk* e, char* _Ptr, ulong __unnamed001)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Allocates _Count 16-bit elements. The limit 0x7FFFFFFFFFFFFFFF keeps _Count * 2 within
    /// ulong, so 5 elements request 10 bytes. A zero count returns null without allocating. An
    /// oversized count or a null result calls jlz and then returns null.
    /// </summary>
    internal static unsafe char* gvp(std.mk* e, ulong _Count)
    {
        void* result = null;
        if (_Count != 0)
        {
            if (_Count > 0x7FFFFFFFFFFFFFFF)
            {
                jlz();
                return null;
            }
            result = @new(_Count * 2uL);
            if (result == null)
            {
                jlz();
                return null;
            }
        }
        return (char*)result;
    }

    internal static unsafe std.mm* gvr(std.ml* e, std.mm* h) => h;

    internal static unsafe std.mq* gvy(std.mq* e) => e;

    internal static unsafe std.ms* gwa(std.mr* e, std.ms* h) => h;

    internal static unsafe std.ny* gwd(std.ny* e) => e;

    internal static unsafe void gwe(std.nz* e) => delete(e->pHead);

    internal static unsafe std.mg* gwl(std.mg* e) => e;

    internal static unsafe std.mg* gwl(std.mg* e, std.me* _Right) => (std.mg*)e;

    internal static unsafe void gwm(std.mg* e, sbyte* _Ptr, ulong _Count)
    {
        if (_Ptr != null)
        {
            delete(_Ptr);
        }
    }

    internal static unsafe std.me* gwn(std.me* e, std.me* _Al) => (std.me*)e;

    internal static unsafe std.mm* gwu(std.mm* e, std.mm* h) => h;

    internal static unsafe std.mm* gwv(std.mm* e) => e;

    internal static unsafe void gww(std.mm* e, char* _Ptr, ulong _Count)
    {
        if (_Ptr != null)
        {
            delete(_Ptr);
        }
    }

    internal static unsafe std.ms* gxb(std.ms* e) => e;

    internal static unsafe void gxc(std.ms* e, CGISCoordinates* _Ptr, ulong _Count)
    {
        if (_Ptr != null)
        {
            delete(_Ptr);
        }
    }

    internal static unsafe std.dd* gxf(std.lf* e, std.dd* h)
    {
        *(long*)h = *(long*)e;
        return h;
    }

    internal static unsafe void gxi(std.nz* e, std.pn* _Pnode)
    {
        delete(_Pnode);
    }

    /// <summary>
    /// Returns a fixed element-count limit.
    /// </summary>
    internal static unsafe ulong gxj(std.fu* e) => 18446744073709551614uL;

    internal static unsafe std.me* gxl(std.me* e, std.me* h) => h;

    [SpecialName]
    internal static unsafe std.me* gvf(std.me* e, std.me* A_0) => e;

    internal static unsafe void gxm(std.me* e, sbyte* _Ptr, ulong __unnamed001)
    {
        delete(_Ptr);
    }

    internal static unsafe ulong gxn(std.gf* e) => 9223372036854775806uL;

    [SpecialName]
    internal static unsafe std.mk* gvn(std.mk* e, std.mk* A_0) => e;

    internal static unsafe std.mm* gwv(std.mm* e, std.mk* _Right) => (std.mm*)e;

    internal static unsafe std.mk* gxq(std.mk* e, std.mk* _Al) => e;

    internal static unsafe void gxr(std.jw* e)
    {
    }

    internal static unsafe void gxs(std.mq* e, CGISCoordinates* _Ptr, ulong __unnamed001) => delete(_Ptr);

    /// <summary>
    /// Reads the pointer stored at the start of e and returns it as a pointer to a pointer slot.
    /// </summary>
    internal static unsafe std.pn** gxu(std.lf* e) => (std.pn**)*(std.pn**)e;

    internal static unsafe std.qg* gxw(std.nz* e, std.qg* h) => h;

    internal static unsafe void gxx(std.qg* e, std.pn* _Ptr, ulong _Count)
    {
        if (_Ptr != null)
        {
            delete(_Ptr);
        }
    }

    internal static unsafe std.pn** gxy(std.pn* _Pnode) => (std.pn**)_Pnode;

    /// <summary>
    /// Stores _Pnode as the position of e; _Plist is not used.
    /// </summary>
    internal static unsafe std.dd* gyb(std.dd* e, std.pn* _Pnode, std.qh* _Plist)
    {
        e->_Ptr = _Pnode;
        return e;
    }

    /// <summary>
    /// Two of these values compare equal exactly when their _Ptr fields match; nothing else is
    /// compared.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool gyd(std.dd* e, std.dd* _Right) => e->_Ptr == _Right->_Ptr;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool gye(std.dd* e, std.dd* _Right) => e->_Ptr != _Right->_Ptr;

    internal static unsafe sbyte* gyf(std.mg* e, ulong _Count)
    {
        void* result = null;
        if (_Count != 0)
        {
            if (_Count > 0xFFFFFFFFFFFFFFFF)
            {
                jlz();
                return null;
            }
            result = @new(_Count);
            if (result == null)
            {
                jlz();
                return null;
            }
        }
        return (sbyte*)result;
    }

    internal static unsafe ulong gyg(std.mg* e) => 0xFFFFFFFFFFFFFFFFuL;

    internal static unsafe std.mk* gyh(std.mk* e, std.mk* h) => h;

    /// <summary>
    /// Same 16-bit allocation rule as gvp: counts above 0x7FFFFFFFFFFFFFFF are refused so that
    /// doubling cannot overflow.
    /// </summary>
    internal static unsafe char* gyi(std.mm* e, ulong _Count)
    {
        void* result = null;
        if (_Count != 0)
        {
            if (_Count > 9223372036854775807uL)
            {
                jlz();
                return null;
            }
            result = @new(_Count * 2uL);
            if (result == null)
            {
                jlz();
                return null;
            }
        }
        return (char*)result;
    }

    internal static unsafe ulong gyj(std.mm* e) => 9223372036854775807uL;

    internal static unsafe void gyk(std.jw* e, std.cv A_0)
    {
    }

    /// <summary>
    /// Follows the pointer stored in e and returns the address 16 bytes into that block. gyo uses
    /// offset 8 and gxu offset 0, so the three read consecutive pointer-sized slots.
    /// </summary>
    internal static unsafe std.pn** gyn(std.lf* e) => (std.pn**)(*(byte**)e + 16);

    internal static unsafe std.pn** gyo(std.lf* e) => (std.pn**)(*(byte**)e + 8);

    internal static unsafe std.qg* gyr(std.qg* e) => e;

    internal static unsafe void gys(std.qy* e, std.pn* _Ptr, ulong __unnamed001)
    {
        if (_Ptr != null)
        {
            delete(_Ptr);
        }
    }

    /// <summary>
    /// Passes e, reinterpreted as the std.rg type, to gzg, then returns e.
    /// </summary>
    internal static unsafe std.dd* gyc(std.dd* e)
    {
        gzg((std.rg*)e);
        return e;
    }

    internal static unsafe std.rg* gyy(std.rg* e, std.pn* _Pnode, std.qh* _Plist)
    {
        e->_Ptr = _Pnode;
        return e;
    }

    internal static unsafe std.pn* gyz(std.rg* e) => e->_Ptr;

    /// <summary>
    /// Same byte allocator as gyf, for the std.me type.
    /// </summary>
    internal static unsafe sbyte* gza(std.me* e, ulong _Count)
    {
        void* result = null;
        if (_Count != 0)
        {
            if (_Count > 0xFFFFFFFFFFFFFFFFuL)
            {
                jlz();
                return null;
            }
            result = @new(_Count);
            if (result == null)
            {
                jlz();
                return null;
            }
        }
        return (sbyte*)result;
    }

    internal static unsafe ulong gzb(std.me* _Al) => 0xFFFFFFFFFFFFFFFFuL;

    internal static unsafe ulong gzc(std.mk* _Al) => 9223372036854775807uL;
    internal static unsafe std.qy* gze(std.qy* e) => e;

    internal static unsafe ulong gzh(std.me* e) => 0xFFFFFFFFFFFFFFFFuL;

    internal static unsafe ulong gzi(std.mk* e) => 9223372036854775807uL;

    /// <summary>
    /// Allocates _Count elements of 40 bytes each. The limit 461168601842738790 is the largest
    /// count whose product with 40 still fits in ulong (ulong.MaxValue / 40, rounded down). Zero
    /// returns null without allocating; a larger count or a failed allocation calls jlz and returns
    /// null.
    /// </summary>
    internal static unsafe std.pn* gzj(std.qg* e, ulong _Count)
    {
        void* result = null;
        if (_Count != 0)
        {
            if (_Count > 461168601842738790uL)
            {
                jlz();
                return null;
            }
            result = @new(_Count * 40uL);
            if (result == null)
            {
                jlz();
                return null;
            }
        }
        return (std.pn*)result;
    }

    /// <summary>
    /// Identical 40-byte-element allocation, for the std.qy type.
    /// </summary>
    internal static unsafe std.pn* gzk(std.qy* e, ulong _Count)
    {
        void* result = null;
        if (_Count != 0)
        {
            if (_Count > 461168601842738790uL)
            {
                jlz();
                return null;
            }
            result = @new(_Count * 40uL);
            if (result == null)
            {
                jlz();
                return null;
            }
        }
        return (std.pn*)result;
    }

    /// <summary>
    /// Checked 64-bit add: when tRight exceeds the headroom ulong.MaxValue - tLeft, the error code
    /// is returned and *ptResult is not written; otherwise the exact sum is stored.
    /// </summary>
    internal static unsafe int gzl(ulong* ptResult, ulong tLeft, ulong tRight)
    {
        if (ulong.MaxValue - tLeft < tRight)
        {
            return -2147024362;
        }
        *(long*)ptResult = (long)unchecked(tLeft + tRight);
        return 0;
    }

    /// <summary>
    /// This whole run of helpers ignores pszCategoryName and returns e unchanged.
    /// </summary>
    internal static unsafe ATL.rk* gzm(ATL.rk* e, char* pszCategoryName) => e;

    internal static unsafe ATL.rm* gzn(ATL.rm* e, char* pszCategoryName) => e;

    internal static unsafe ATL.ro* gzo(ATL.ro* e, char* pszCategoryName) => e;

    internal static unsafe ATL.rq* gzp(ATL.rq* e, char* pszCategoryName) => e;

    internal static unsafe ATL.rs* gzq(ATL.rs* e, char* pszCategoryName) => e;

    internal static unsafe ATL.ru* gzr(ATL.ru* e, char* pszCategoryName) => e;

    internal static unsafe ATL.rw* gzs(ATL.rw* e, char* pszCategoryName) => e;

    internal static unsafe ATL.ry* gzt(ATL.ry* e, char* pszCategoryName) => e;

    internal static unsafe ATL.sa* gzu(ATL.sa* e, char* pszCategoryName) => e;

    internal static unsafe ATL.sc* gzv(ATL.sc* e, char* pszCategoryName) => e;

    internal static unsafe ATL.se* gzw(ATL.se* e, char* pszCategoryName) => e;

    internal static unsafe ATL.sg* gzx(ATL.sg* e, char* pszCategoryName) => e;

    internal static unsafe ATL.si* gzy(ATL.si* e, char* pszCategoryName) => e;

    internal static unsafe ATL.sk* gzz(ATL.sk* e, char* pszCategoryName) => e;

    internal static unsafe ATL.sm* haa(ATL.sm* e, char* pszCategoryName) => e;

    internal static unsafe ATL.so* hab(ATL.so* e, char* pszCategoryName) => e;

    internal static unsafe ATL.sq* hac(ATL.sq* e, char* pszCategoryName) => e;

    internal static unsafe ATL.ss* had(ATL.ss* e, char* pszCategoryName) => e;

    internal static unsafe ATL.su* hae(ATL.su* e, char* pszCategoryName) => e;

    internal static unsafe ATL.sw* haf(ATL.sw* e, char* pszCategoryName) => e;

    internal static unsafe ATL.sy* hag(ATL.sy* e, char* pszCategoryName) => e;

    internal static unsafe ATL.ta* hah(ATL.ta* e, char* pszCategoryName) => e;

    internal static unsafe ATL.tc* hai(ATL.tc* e, char* pszCategoryName) => e;

    /// <summary>
    /// Checked 64-bit multiply. tLeft == 0 is handled first, both because the product is 0 and
    /// because the later division would divide by zero. The test ulong.MaxValue / tLeft &lt; tRight
    /// catches overflow before it happens; for example tLeft = 2^32 and tRight = 2^32 fail it.
    /// </summary>
    internal static unsafe int haj(ulong* ptResult, ulong tLeft, ulong tRight)
    {
        if (tLeft == 0L)
        {
            *(long*)ptResult = 0L;
            return 0;
        }
        if (ulong.MaxValue / tLeft < tRight)
        {
            return -2147024362;
        }
        *(long*)ptResult = (long)checked(unchecked(tLeft * tRight));

        return 0;
    }

    /// <summary>
    /// Signed 32-bit add that refuses both directions of overflow. A positive tRight fails when
    /// tLeft &gt; int.MaxValue - tRight; a negative one fails when tLeft &lt; int.MinValue -
    /// tRight. For example, int.MaxValue + 1 is refused.
    /// </summary>
    internal static unsafe int hak(int* ptResult, int tLeft, int tRight)
    {
        if ((tRight > 0 && tLeft > int.MaxValue - tRight) || (tRight < 0 && tLeft < int.MinValue - tRight))
        {
            return -2147024362;
        }
        *ptResult = tLeft + tRight;

        return 0;
    }

    internal static unsafe void hal(ATL.hn* e)
    {
        gum(e);
    }

    /// <summary>
    /// Rounds n up to the next multiple of nAlign, which must be a power of two for the mask to
    /// work. For example, n = 13 and nAlign = 8 gives (13 + 7) &amp; ~7 = 16, and an already
    /// aligned n = 16 stays 16.
    /// </summary>
    internal static int ham(int n, uint nAlign) => unchecked((int)((uint)n + nAlign - 1u)) & ~(int)(nAlign - 1u);

    /// <summary>
    /// Unsigned 32-bit form of the add check: the error is returned when tRight exceeds 0xFFFFFFFF
    /// - tLeft, and nothing is stored.
    /// </summary>
    internal static unsafe int han(uint* ptResult, uint tLeft, uint tRight)
    {
        if (4294967295u - tLeft < tRight)
        {
            return -2147024362;
        }
        *(int*)ptResult = (int)unchecked(tLeft + tRight);

        return 0;
    }

    /// <summary>
    /// Constructs in place: copies the 8-byte pointer value from h into the slot _Ptr, and skips
    /// the copy when _Ptr is null. The flag stays false only if the copy throws; the finally block
    /// then calls the two-argument delete, which is empty in this class.
    /// </summary>
    internal static unsafe void hat(std.mg* e, sbyte** _Ptr, sbyte** h)
    {
        bool flag = false;
        try
        {
            if (_Ptr != null)
            {
                *(long*)_Ptr = *(long*)h;
            }
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                delete(_Ptr, _Ptr);
            }
        }
    }

    internal static unsafe void hau(std.mg* e, sbyte** _Ptr)
    {

    }

    internal static unsafe sbyte* hav(sbyte* _Val) => _Val;

    /// <summary>
    /// Swaps the two bytes through a temporary, so _Left and _Right exchange values, and aliasing
    /// the same byte leaves it unchanged.
    /// </summary>
    internal static unsafe void haw(sbyte* _Left, sbyte* _Right)
    {
        sbyte num = *_Left;
        *_Left = *_Right;
        *_Right = num;
    }

    internal static unsafe void hax(std.mm* e, char** _Ptr, char** h)
    {
        bool flag = false;
        try
        {
            if (_Ptr != null)
            {
                *(long*)_Ptr = *(long*)h;
            }
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                delete(_Ptr, _Ptr);
            }
        }
    }

    internal static unsafe void hay(std.mm* e, char** _Ptr)
    {

    }

    internal static unsafe char* haz(char* _Val) => _Val;

    /// <summary>
    /// Stand-alone 16-bit allocator that ignores its second argument and applies the same limit,
    /// zero-count and failure rules as gvp.
    /// </summary>
    internal static unsafe char* hba(ulong _Count, char* __unnamed001)
    {
        void* result = null;
        if (_Count != 0)
        {
            if (_Count > 0x7FFFFFFFFFFFFFFF)
            {
                jlz();
                return null;
            }
            result = @new(_Count * 2uL);
            if (result == null)
            {
                jlz();
                return null;
            }
        }

        return (char*)result;
    }

    internal static unsafe std.pn** hbc(std.pn** _Val) => _Val;

    internal static unsafe void hbd(std.qg* e, std.pn** _Ptr)
    {

    }

    internal static unsafe COTIAttr** hbe(COTIAttr** _Val) => _Val;

    internal static unsafe void hbf(std.qg* e, COTIAttr** _Ptr)
    {

    }

    /// <summary>
    /// Stand-alone byte allocator with the same zero-count and failure handling as gyf.
    /// </summary>
    internal static unsafe sbyte* hbg(ulong _Count, sbyte* __unnamed001)
    {
        void* result = null;
        if (_Count != 0)
        {
            if (_Count > 0xFFFFFFFFFFFFFFFF)
            {
                jlz();
                return null;
            }
            result = @new(_Count);
            if (result == null)
            {
                jlz();
                return null;
            }
        }

        return (sbyte*)result;
    }

    internal static unsafe void hbh(std.qg* e, std.pn** _Ptr, std.pn** h)
    {
        bool flag = false;
        try
        {
            if (_Ptr != null)
            {
                *(long*)_Ptr = *(long*)h;
            }
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                delete(_Ptr, _Ptr);
            }
        }
    }

    /// <summary>
    /// Stand-alone 40-byte-element allocator with the same count limit as gzj, so the
    /// multiplication cannot overflow.
    /// </summary>
    internal static unsafe std.pn* hbi(ulong _Count, std.pn* __unnamed001)
    {
        void* result = null;
        if (_Count != 0)
        {
            if (_Count > 461168601842738790)
            {
                jlz();
                return null;
            }
            result = @new(_Count * 40uL);
            if (result == null)
            {
                jlz();
                return null;
            }
        }

        return (std.pn*)result;
    }

    internal static unsafe sbyte** hbo(sbyte** _Arg) => _Arg;

    internal static unsafe void hbp(std.me* _Al, sbyte** _Ptr, sbyte** e)
    {
        bool flag = false;
        try
        {
            if (_Ptr != null)
            {
                *(long*)_Ptr = *(long*)e;
            }
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                delete(_Ptr, _Ptr);
            }
        }
    }

    internal static unsafe void hbq(std.me* _Al, sbyte** _Ptr)
    {

    }

    internal static unsafe sbyte* hbr(sbyte* _Arg) => _Arg;

    internal static unsafe char** hbs(char** _Arg) => _Arg;

    internal static unsafe void hbt(std.mk* _Al, char** _Ptr, char** e)
    {
        bool flag = false;
        try
        {
            if (_Ptr != null)
            {
                *(long*)_Ptr = *(long*)e;
            }
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                delete(_Ptr, _Ptr);
            }
        }
    }

    internal static unsafe void hbu(std.mk* _Al, char** _Ptr)
    {

    }

    /// <summary>
    /// Both arguments are ignored; the result is a default tag value with no state taken from them.
    /// </summary>
    internal static unsafe std._Nonscalar_ptr_iterator_tag hbv(CGISCoordinates* A_0, CGISCoordinates* A_1)
    {
        std._Nonscalar_ptr_iterator_tag result = default(std._Nonscalar_ptr_iterator_tag);
        return result;
    }

    internal static unsafe void hbw(std.qy* _Al, std.pn** _Ptr)
    {

    }

    internal static unsafe void hbx(std.qy* _Al, COTIAttr** _Ptr)
    {

    }

    internal static unsafe std.pn** hby(std.pn** _Arg) => _Arg;

    internal static unsafe void hbz(std.qy* _Al, std.pn** _Ptr, std.pn** e)
    {
        bool flag = false;
        try
        {
            if (_Ptr != null)
            {
                *(long*)_Ptr = *(long*)e;
            }
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                delete(_Ptr, _Ptr);
            }
        }
    }

    [SpecialName]
    internal static unsafe qn* hca(qn* e, qn* A_0) => e;

    internal static unsafe void hcb(std.me* e, sbyte** _Ptr, sbyte** h)
    {
        bool flag = false;
        try
        {
            if (_Ptr != null)
            {
                *(long*)_Ptr = *(long*)h;
            }
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                delete(_Ptr, _Ptr);
            }
        }
    }

    internal static unsafe void hcc(std.me* e, sbyte** _Ptr)
    {
    }

    internal static unsafe void hcd(std.mk* e, char** _Ptr, char** h)
    {
        bool flag = false;
        try
        {
            if (_Ptr != null)
            {
                *(long*)_Ptr = *(long*)h;
            }
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                delete(_Ptr, _Ptr);
            }
        }
    }

    internal static unsafe void hce(std.mk* e, char** _Ptr)
    {
    }

    /// <summary>
    /// Passes the element to jll but does not free its storage; the caller still owns that memory.
    /// </summary>
    internal static unsafe void hcf(std.ms* e, CGISCoordinates* _Ptr) => jll(_Ptr);

    internal static unsafe void hcg(std.qy* e, std.pn** _Ptr)
    {
    }

    internal static unsafe void hch(std.qy* e, COTIAttr** _Ptr)
    {
    }

    internal static unsafe void hci(std.qy* e, std.pn** _Ptr, std.pn** h)
    {
        bool flag = false;
        try
        {
            if (_Ptr != null)
            {
                *(long*)_Ptr = *(long*)h;
            }
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                delete(_Ptr, _Ptr);
            }
        }
    }

    internal static unsafe void hcj(std.mq* _Al, CGISCoordinates* _Ptr) => jll(_Ptr);

    internal static unsafe void hck(std.mq* e, CGISCoordinates* _Ptr) => jll(_Ptr);

    /// <summary>
    /// Calls jll on e, and frees e's storage only when bit 0 of A_0 is set. In both cases e is
    /// returned, so after a free the result must not be dereferenced.
    /// </summary>
    internal static unsafe void* hcl(CGISCoordinates* e, uint A_0)
    {
        jll(e);
        if ((A_0 & 1u) != 0)
        {
            delete(e);
        }
        return e;
    }

    /// <summary>
    /// Forwards to the wide-character SendMessageW and returns its result unchanged.
    /// </summary>
    internal static unsafe long SendMessage(HWND__* hWnd, uint Msg, ulong wParam, long lParam) => SendMessageW(hWnd, Msg, wParam, lParam);

    /// <summary>
    /// _localtime64 returns a pointer to a runtime-owned buffer that later calls may overwrite, so
    /// callers must copy the tm before calling again.
    /// </summary>
    internal static unsafe tm* hco(long* _Time) => _localtime64(_Time);

    /// <summary>
    /// CopyRect copies the four coordinates of srcRect into e, which is treated as a tagRECT; e is
    /// returned for chaining.
    /// </summary>
    internal static unsafe CRect* hdx(CRect* e, tagRECT* srcRect)
    {
        CopyRect((tagRECT*)e, srcRect);
        return e;
    }

    /// <summary>
    /// Reinterprets the start of the rectangle as a point, so the result aliases its first two
    /// coordinates rather than copying them.
    /// </summary>
    internal static unsafe CPoint* heb(CRect* e) => (CPoint*)e;

    internal static unsafe tagRECT* hec(CRect* e) => (tagRECT*)e;

    internal static unsafe void heg(CObject* e, CArchive* ar)
    {
    }

    internal static unsafe void heh(CObject* e)
    {
    }

    internal static unsafe void hei(CObject* e, CDumpContext* dc)
    {
    }

    /// <summary>
    /// Throws an archive exception with cause 3 whenever jrs returns a count other than nCount, so
    /// a short transfer is never silently accepted.
    /// </summary>
    internal static unsafe void hek(CArchive* e, void* lpBuf, uint nCount)
    {
        if (jrs(e, lpBuf, nCount) != nCount)
        {
            AfxThrowArchiveException(3, null);
        }
    }

    /// <summary>
    /// Same steps as ghw: ghm, then the bsu flag is set.
    /// </summary>
    internal static void hep()
    {
        ghm();
        bsu = true;
    }

    /// <summary>
    /// Narrows a 64-bit value to 32 bits. Values up to uint.MaxValue are stored exactly; anything
    /// larger stores 0xFFFFFFFF and returns the error code, so the output is always written.
    /// </summary>
    internal static unsafe int ULongLongToUInt(ulong ullOperand, uint* puResult)
    {
        int num = 0;
        if (ullOperand <= uint.MaxValue)
        {
            *puResult = (uint)ullOperand;
        }
        else
        {
            *(int*)puResult = -1;
            num = -2147024362;
        }
        return num;
    }

    /// <summary>
    /// Same narrowing rule as ULongLongToUInt, kept under a second name.
    /// </summary>
    internal static unsafe int ULongLongToULong(ulong ullOperand, uint* pulResult)
    {
        int num = 0;
        if (ullOperand <= uint.MaxValue)
        {
            *pulResult = (uint)ullOperand;
        }
        else
        {
            *(int*)pulResult = -1;
            num = -2147024362;
        }
        return num;
    }

    /// <summary>
    /// Both helpers pass only the window to jsk; the size arguments of hey are ignored.
    /// </summary>
    internal static unsafe void hex(CWnd* e) => jsk(e);

    internal static unsafe void hey(CWnd* e, uint nType, int cx, int cy) => jsk(e);

    internal static unsafe void hez(CWnd* e, CDataExchange* pDX)
    {
    }

    /// <summary>
    /// Narrows the template ID to 16 bits before widening it to ulong for the other overload, so an
    /// ID of 0x10065 arrives as 0x65.
    /// </summary>
    internal static unsafe int hfc(CDialog* e, uint nIDTemplate, CWnd* pParentWnd) => hfc(e, (ulong)(ushort)nIDTemplate, pParentWnd);

    /// <summary>
    /// Copies the value of dlt into the static dha.
    /// </summary>
    internal static void hms() => dha = dlt;
}
