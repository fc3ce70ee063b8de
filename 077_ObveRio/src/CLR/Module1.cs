/*
 * Bridges native-style memory with managed objects by storing GCHandle values in the first 8 bytes
 * of small wrapper structs. It also supplies allocate/free, element-count and pointer helpers for
 * three element types (ATL.br, Profile_YearFactor, Profile_CompositeData), plus Win32
 * string-resource lookup, critical-section, BSTR, VARIANT and handle-ownership wrappers. Handle
 * wrappers follow a fixed order: an allocating method writes a new handle, readers and target
 * setters use it, and a freeing method releases it and zeroes the slot. Calls that need the
 * OCManager instance first check that OCMgr() returns non-null, and yield false or 0 when it does
 * not.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security;
using System.Xml.XPath;

using RenvaRex;
using IxteTia;
using DordeVex;
using ZentaRa;
using TalvaNor;

using CLR;

namespace CLR
{
    internal partial class Module1
    {
        /// <summary>
        /// Allocates a normal GCHandle with a null target and writes its IntPtr value into the
        /// first 8 bytes of c, so the struct owns one handle that ewl must later free.
        /// </summary>
        [SecuritySafeCritical]
        [DebuggerStepThrough]
        internal static unsafe ho* ewk(ho* c)
        {
            *(long*)c = (long)((IntPtr)GCHandle.Alloc(default(object))).ToPointer();
            return c;
        }

        /// <summary>
        /// Same as the one-argument overload but the handle targets t; each call allocates a fresh
        /// handle and overwrites whatever value c held.
        /// </summary>
        internal static unsafe ho* ewk(ho* c, ObveRio.CLoadProfileData t)
        {
            *(long*)c = (long)((IntPtr)GCHandle.Alloc(t)).ToPointer();
            return c;
        }

        /// <summary>
        /// Frees the handle stored in c and zeroes the slot; a second call, or any reader
        /// afterwards, hands IntPtr.Zero to GCHandle.FromIntPtr, which throws.
        /// </summary>
        [SecurityCritical]
        [DebuggerStepThrough]
        internal static unsafe void ewl(
          ho* c)
        {
            GCHandle.FromIntPtr(new IntPtr(*(long*)c)).Free();
            *(long*)c = 0L;
        }

        /// <summary>
        /// Retargets the existing handle in c to t without allocating; c must already hold a live
        /// handle from ewk.
        /// </summary>
        [SecurityCritical]
        [DebuggerStepThrough]
        internal static unsafe ho* ewm(ho* c, ObveRio.CLoadProfileData t)
        {
            GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(long*)c));
            handle.Target = (object)t;
            return c;
        }

        /// <summary>
        /// Reads the handle's target and casts it; a null target yields null, and an object of
        /// another type throws InvalidCastException.
        /// </summary>
        [SecuritySafeCritical]
        internal static unsafe ObveRio.CLoadProfileData ewn(ho* c)
        {
            return (ObveRio.CLoadProfileData)GCHandle.FromIntPtr(new IntPtr(*(long*)c)).Target;
        }

        /// <summary>
        /// Same lookup as ewn, returning the CLoadProfileData held by the handle in c.
        /// </summary>
        [SecuritySafeCritical]
        internal static unsafe ObveRio.CLoadProfileData ewo(ho* c)
        {
            return (ObveRio.CLoadProfileData)GCHandle.FromIntPtr(new IntPtr(*(long*)c)).Target;
        }

        /// <summary>
        /// The first 8 bytes of c hold the base pointer of an 8-byte-element array; the result is
        /// base + _Pos * 8, e.g. base 0x1000 and _Pos 3 give 0x1018; no bounds check is made.
        /// </summary>
        internal static unsafe ATL.br* ewr(std.hl* c, ulong _Pos)
        {
            return (ATL.br*)((long)_Pos * 8L + *(long*)c);
        }

        internal static unsafe void exb(std.hl* c, ATL.br* A_0, ATL.br* A_1)
        {
        }

        /// <summary>
        /// Returns d unchanged; c is not read.
        /// </summary>
        internal static unsafe std.hq* exc(std.hp* c, std.hq* d)
        {
            return d;
        }

        internal static unsafe void exd(
          std.hm* c,
          Profile_YearFactor* _First,
          Profile_YearFactor* _Last)
        {
        }

        internal static unsafe void exg(
          std.hm* c,
          Profile_YearFactor* A_0,
          Profile_YearFactor* A_1)
        {
        }

        internal static unsafe std.hv* exh(std.hu* c, std.hv* d)
        {
            return d;
        }

        internal static unsafe void exl(
          std.hn* c,
          Profile_CompositeData* A_0,
          Profile_CompositeData* A_1)
        {
        }

        internal static unsafe std.hz* exm(std.hy* c, std.hz* d)
        {
            return d;
        }

        /// <summary>
        /// Resolves a module handle via fcp(nID, 0) and returns 0 when none is found, otherwise
        /// forwards to the overload that takes the handle.
        /// </summary>
        internal static unsafe int exn(
          ATL.br* c,
          uint nID)
        {
            HINSTANCE__* hinstanceHandle = fcp(nID, 0);
            if ((IntPtr)hinstanceHandle == IntPtr.Zero)
                return 0;
            return exn(c, hinstanceHandle, nID);
        }

        /// <summary>
        /// Maximum element count for 8-byte elements: 2305843009213693951 * 8 =
        /// 18446744073709551608, the largest multiple of 8 that still fits in a ulong.
        /// </summary>
        internal static unsafe ulong exp(
          std.hl* c) => 2305843009213693951;

        internal static unsafe std.hq* ext(std.hq* c) => c;

        internal static unsafe ulong exw(
          std.hm* c)
        {
            return 2305843009213693951;
        }

        internal static unsafe std.hv* eya(std.hv* c) => c;

        /// <summary>
        /// Maximum count for 16-byte Profile_CompositeData elements: 1152921504606846975 * 16 =
        /// 18446744073709551600, still below the ulong limit.
        /// </summary>
        internal static unsafe ulong eyd(
          std.hn* c)
        {
            return 1152921504606846975;
        }

        internal static unsafe std.hz* eyh(std.hz* c) => c;

        internal static unsafe std.ic* eyj(std.ic* c) => c;

        /// <summary>
        /// Allocates _Count 8-byte elements; a zero count returns null without calling hll.
        /// </summary>
        internal static unsafe ATL.br* eyk(
          std.hq* c,
          ulong _Count)
        {
            void* p = null;
            if (_Count != 0UL)
            {
                // Counts above the limit skip allocation so _Count * 8 cannot wrap; p then stays
                // null and the failure path below runs.
                if (2305843009213693951UL >= _Count)
                    p = @new(_Count * 8UL);
                // Both an oversized count and a failed @new end here: hll is called and null
                // returned.
                if (p == null)
                {
                    hll();
                    return null;
                }
            }
            return (ATL.br*)p;
        }

        /// <summary>
        /// Releases the block with delete; _Count is ignored, so the pointer must come from a
        /// matching allocator such as eyk.
        /// </summary>
        internal static unsafe void eyl(
          std.hq* c,
          ATL.br* _Ptr,
          ulong _Count)
        {
            delete((void*)_Ptr);
        }

        internal static unsafe ulong eym(
          std.hq* c)
        {
            return 2305843009213693951;
        }

        internal static unsafe std.ie* eyo(std.ie* c) => c;

        /// <summary>
        /// Same allocation rule as eyk, typed for Profile_YearFactor, which is also sized at 8
        /// bytes per element.
        /// </summary>
        internal static unsafe Profile_YearFactor* eyp(
          std.hv* c,
          ulong _Count)
        {
            void* p = null;
            if (_Count != 0UL)
            {
                if (2305843009213693951UL >= _Count)
                    p = @new(_Count * 8UL);
                if (p == null)
                {
                    hll();
                    return null;
                }
            }
            return (Profile_YearFactor*)p;
        }

        internal static unsafe void eyq(
          std.hv* c,
          Profile_YearFactor* _Ptr,
          ulong _Count)
        {
            delete((void*)_Ptr);
        }

        internal static unsafe ulong eyr(
          std.hv* c)
        {
            return 2305843009213693951;
        }

        internal static unsafe std.ig* eyt(std.ig* c) => c;

        /// <summary>
        /// Allocates 16-byte Profile_CompositeData elements; the smaller limit keeps _Count * 16
        /// from overflowing, e.g. a count of 4 requests 64 bytes.
        /// </summary>
        internal static unsafe Profile_CompositeData* eyu(
          std.hz* c,
          ulong _Count)
        {
            void* p = null;
            if (_Count != 0UL)
            {
                if (1152921504606846975UL >= _Count)
                    p = @new(_Count * 16UL);
                if (p == null)
                {
                    hll();
                    return null;
                }
            }
            return (Profile_CompositeData*)p;
        }

        internal static unsafe void eyv(
          std.hz* c,
          Profile_CompositeData* _Ptr,
          ulong _Count)
        {
            delete((void*)_Ptr);
        }

        internal static unsafe ulong eyw(
          std.hz* c)
        {
            return 1152921504606846975;
        }

        /// <summary>
        /// Thin wrapper returning the module handle fcp gives for nID with a zero second argument.
        /// </summary>
        internal static unsafe HINSTANCE__* eyx(
          uint nID)
        {
            return fcp(nID, 0);
        }

        internal static unsafe void eyy(
          std.ic* c,
          ATL.br* _Ptr,
          ulong __unnamed001)
        {
            delete((void*)_Ptr);
        }

        /// <summary>
        /// Allocator for the std.ic allocator type, with the same zero-count, limit and hll failure
        /// rules as eyk.
        /// </summary>
        internal static unsafe ATL.br* eyz(
          std.ic* c,
          ulong _Count)
        {
            void* p = null;
            if (_Count != 0UL)
            {
                if (2305843009213693951UL >= _Count)
                    p = @new(_Count * 8UL);
                if (p == null)
                {
                    hll();
                    return null;
                }
            }
            return (ATL.br*)p;
        }

        internal static unsafe ulong eza(std.ic* _Al) => 2305843009213693951;

        internal static unsafe void ezb(
          std.ie* c,
          Profile_YearFactor* _Ptr,
          ulong __unnamed001)
        {
            delete((void*)_Ptr);
        }

        /// <summary>
        /// Profile_YearFactor allocator for std.ie, matching eyp's rules.
        /// </summary>
        internal static unsafe Profile_YearFactor* ezc(
          std.ie* c,
          ulong _Count)
        {
            void* p = null;
            if (_Count != 0UL)
            {
                if (2305843009213693951UL >= _Count)
                    p = @new(_Count * 8UL);
                if (p == null)
                {
                    hll();
                    return null;
                }
            }
            return (Profile_YearFactor*)p;
        }

        internal static unsafe ulong ezd(std.ie* _Al) => 2305843009213693951;

        internal static unsafe void eze(
          std.ig* c,
          Profile_CompositeData* _Ptr,
          ulong __unnamed001)
        {
            delete((void*)_Ptr);
        }

        /// <summary>
        /// Profile_CompositeData allocator for std.ig, matching eyu's 16-byte limit.
        /// </summary>
        internal static unsafe Profile_CompositeData* ezf(
          std.ig* c,
          ulong _Count)
        {
            void* p = null;
            if (_Count != 0UL)
            {
                if (1152921504606846975UL >= _Count)
                    p = @new(_Count * 16UL);
                if (p == null)
                {
                    hll();
                    return null;
                }
            }
            return (Profile_CompositeData*)p;
        }

        internal static unsafe ulong ezg(std.ig* _Al) => 1152921504606846975;

        internal static unsafe ulong ezh(std.ic* c) => 2305843009213693951;

        internal static unsafe ulong ezi(std.ie* c) => 2305843009213693951;

        internal static unsafe ulong ezj(std.ig* c) => 1152921504606846975;

        internal static unsafe ATL.br* ezk(
          ATL.br* _Val)
        {
            return _Val;
        }

        internal static unsafe ATL.br* ezl(
          ATL.br* _Arg)
        {
            return _Arg;
        }

        internal static unsafe ATL.br* ezn(
          ATL.br* _Val)
        {
            return _Val;
        }

        internal static unsafe Profile_YearFactor* ezq(
          Profile_YearFactor* _Val)
        {
            return _Val;
        }

        internal static unsafe Profile_CompositeData* ezt(
          Profile_CompositeData* _Val)
        {
            return _Val;
        }

        internal static unsafe void ezx(
          Profile_YearFactor* _First,
          Profile_YearFactor* _Last,
          std.hv* _Al)
        {
        }

        /// <summary>
        /// Allocator variant taking no allocator object; the second argument is only a typed
        /// placeholder and is never read.
        /// </summary>
        internal static unsafe ATL.br* fac(
          ulong _Count,
          ATL.br* __unnamed001)
        {
            void* p = null;
            if (_Count != 0UL)
            {
                if (2305843009213693951UL >= _Count)
                    p = @new(_Count * 8UL);
                if (p == null)
                {
                    hll();
                    return null;
                }
            }
            return (ATL.br*)p;
        }

        internal static unsafe Profile_YearFactor* fad(
          ulong _Count,
          Profile_YearFactor* __unnamed001)
        {
            void* p = null;
            if (_Count != 0UL)
            {
                if (2305843009213693951UL >= _Count)
                    p = @new(_Count * 8UL);
                if (p == null)
                {
                    hll();
                    return null;
                }
            }
            return (Profile_YearFactor*)p;
        }

        /// <summary>
        /// 16-byte variant of fac for Profile_CompositeData, using the 1152921504606846975 count
        /// limit.
        /// </summary>
        internal static unsafe Profile_CompositeData* fae(
          ulong _Count,
          Profile_CompositeData* __unnamed001)
        {
            void* p = null;
            if (_Count != 0UL)
            {
                if (1152921504606846975UL >= _Count)
                    p = @new(_Count * 16UL);
                if (p == null)
                {
                    hll();
                    return null;
                }
            }
            return (Profile_CompositeData*)p;
        }

        internal static unsafe ATL.br* fag(ATL.br* _Arg) => _Arg;

        internal static unsafe ATL.br* fai(ATL.br* _Arg) => _Arg;

        internal static unsafe Profile_YearFactor* fak(Profile_YearFactor* _Arg) => _Arg;

        internal static unsafe Profile_YearFactor* fam(Profile_YearFactor* _Arg) => _Arg;

        internal static unsafe Profile_CompositeData* fao(Profile_CompositeData* _Arg) => _Arg;

        internal static unsafe Profile_CompositeData* faq(Profile_CompositeData* _Arg) => _Arg;

        /// <summary>
        /// Returns a default tag value; the two pointers are not read.
        /// </summary>
        internal static unsafe std._Nonscalar_ptr_iterator_tag fas(
          ATL.br* A_0,
          ATL.br* A_1)
        {
            return default(std._Nonscalar_ptr_iterator_tag);
        }

        internal static unsafe std._Nonscalar_ptr_iterator_tag fat(
          Profile_YearFactor* A_0,
          Profile_YearFactor* A_1)
        {
            return default(std._Nonscalar_ptr_iterator_tag);
        }

        internal static unsafe void ezx(
          Profile_YearFactor* _First,
          Profile_YearFactor* _Last,
          std.hv* _Al,
          std._Nonscalar_ptr_iterator_tag __unnamed003)
        {
        }

        internal static unsafe std._Nonscalar_ptr_iterator_tag fau(
          Profile_CompositeData* A_0,
          Profile_CompositeData* A_1)
        {
            return default(std._Nonscalar_ptr_iterator_tag);
        }

        /// <summary>
        /// Forwards the range copy to fbv with a fresh tag and a null typed pointer; the result is
        /// whatever fbv returns for _Dest.
        /// </summary>
        internal static unsafe ATL.br* fav(
          ATL.br* _First,
          ATL.br* _Last,
          ATL.br* _Dest,
          std.hq* _Al)
        {
            std._Nonscalar_ptr_iterator_tag nonscalarPtrIteratorTag = new std._Nonscalar_ptr_iterator_tag();
            return fbv(_First, _Last, _Dest, _Al, (ATL.br*)null, nonscalarPtrIteratorTag);
        }

        /// <summary>
        /// Profile_YearFactor counterpart of fav, forwarding to fbx.
        /// </summary>
        internal static unsafe Profile_YearFactor* faw(
          Profile_YearFactor* _First,
          Profile_YearFactor* _Last,
          Profile_YearFactor* _Dest,
          std.hv* _Al)
        {
            std._Nonscalar_ptr_iterator_tag nonscalarPtrIteratorTag = new std._Nonscalar_ptr_iterator_tag();
            return fbx(_First, _Last, _Dest, _Al, (Profile_YearFactor*)null, nonscalarPtrIteratorTag);
        }

        /// <summary>
        /// Profile_CompositeData counterpart of fav, forwarding to fbz.
        /// </summary>
        internal static unsafe Profile_CompositeData* fax(
          Profile_CompositeData* _First,
          Profile_CompositeData* _Last,
          Profile_CompositeData* _Dest,
          std.hz* _Al)
        {
            std._Nonscalar_ptr_iterator_tag nonscalarPtrIteratorTag = new std._Nonscalar_ptr_iterator_tag();
            return fbz(_First, _Last, _Dest, _Al, (Profile_CompositeData*)null, nonscalarPtrIteratorTag);
        }

        /// <summary>
        /// Element cleanup for ATL.br runs eiz on the element, viewed as ATL.bs.
        /// </summary>
        internal static unsafe void fbf(
          std.hq* c,
          ATL.br* _Ptr)
        {
            eiz((ATL.bs*)_Ptr);
        }

        /// <summary>
        /// Profile_YearFactor elements get no cleanup, unlike the br and CompositeData variants,
        /// which run eiz.
        /// </summary>
        internal static unsafe void fbg(
          std.hv* c,
          Profile_YearFactor* _Ptr)
        {
        }

        internal static unsafe void fbh(
          std.hz* c,
          Profile_CompositeData* _Ptr)
        {
            eiz((ATL.bs*)_Ptr);
        }

        internal static unsafe ATL.br* fbi(ATL.br* _Src) => _Src;

        internal static unsafe ATL.br* fbj(
          ATL.br* _First,
          ATL.br* _Last,
          ATL.br* _Dest,
          std.hq* _Al)
        {
            std._Nonscalar_ptr_iterator_tag nonscalarPtrIteratorTag = new std._Nonscalar_ptr_iterator_tag();
            return fbv(_First, _Last, _Dest, _Al, (ATL.br*)null, nonscalarPtrIteratorTag);
        }

        /// <summary>
        /// Stores the address _Src into the 8-byte slot at _Dest and returns _Dest.
        /// </summary>
        internal static unsafe ATL.br** fbk(
          ATL.br** _Dest,
          ATL.br* _Src)
        {
            *(long*)_Dest = (long)_Src;
            return _Dest;
        }

        internal static unsafe Profile_YearFactor* fbl(Profile_YearFactor* _Src) => _Src;

        internal static unsafe Profile_YearFactor* fbm(
          Profile_YearFactor* _First,
          Profile_YearFactor* _Last,
          Profile_YearFactor* _Dest,
          std.hv* _Al)
        {
            std._Nonscalar_ptr_iterator_tag nonscalarPtrIteratorTag = new std._Nonscalar_ptr_iterator_tag();
            return fbx(_First, _Last, _Dest, _Al, (Profile_YearFactor*)null, nonscalarPtrIteratorTag);
        }

        internal static unsafe Profile_YearFactor** fbn(
          Profile_YearFactor** _Dest,
          Profile_YearFactor* _Src)
        {
            *(long*)_Dest = (long)_Src;
            return _Dest;
        }

        internal static unsafe Profile_CompositeData* fbo(
          Profile_CompositeData* _Src)
        {
            return _Src;
        }

        internal static unsafe Profile_CompositeData* fbp(
          Profile_CompositeData* _First,
          Profile_CompositeData* _Last,
          Profile_CompositeData* _Dest,
          std.hz* _Al)
        {
            std._Nonscalar_ptr_iterator_tag nonscalarPtrIteratorTag = new std._Nonscalar_ptr_iterator_tag();
            return fbz(_First, _Last, _Dest, _Al, (Profile_CompositeData*)null, nonscalarPtrIteratorTag);
        }

        internal static unsafe Profile_CompositeData** fbq(
          Profile_CompositeData** _Dest,
          Profile_CompositeData* _Src)
        {
            *(long*)_Dest = (long)_Src;
            return _Dest;
        }

        internal static unsafe void fbr(
          std.ic* _Al,
          ATL.br* _Ptr)
        {
            eiz((ATL.bs*)_Ptr);
        }

        internal static unsafe void fbs(
          std.ie* _Al,
          Profile_YearFactor* _Ptr)
        {
        }

        internal static unsafe void fbt(
          std.ig* _Al,
          Profile_CompositeData* _Ptr)
        {
            eiz((ATL.bs*)_Ptr);
        }

        /// <summary>
        /// Always returns null whatever the argument.
        /// </summary>
        internal static unsafe ATL.br* fbu(
          ATL.br* A_0)
        {
            return (ATL.br*)null;
        }

        internal static unsafe Profile_YearFactor* fbw(Profile_YearFactor* A_0) => (Profile_YearFactor*)null;

        internal static unsafe Profile_CompositeData* fby(Profile_CompositeData* A_0) => (Profile_CompositeData*)null;

        internal static unsafe void fca(
          std.ic* c,
          ATL.br* _Ptr)
        {
            eiz((ATL.bs*)_Ptr);
        }

        internal static unsafe void fcb(
          std.ie* c,
          Profile_YearFactor* _Ptr)
        {
        }

        internal static unsafe void fcc(
          std.ig* c,
          Profile_CompositeData* _Ptr)
        {
            eiz((ATL.bs*)_Ptr);
        }

        /// <summary>
        /// Runs eiz on c, then frees the memory only when bit 0 of A_0 is set: A_0 = 1 frees, A_0 =
        /// 0 only runs eiz. The returned address is freed memory in the first case and must not be
        /// dereferenced.
        /// </summary>
        internal static unsafe void* fcf(
          ATL.br* c,
          uint A_0)
        {
            eiz((ATL.bs*)c);
            if (((int)A_0 & 1) != 0)
                delete((void*)c);
            return (void*)c;
        }

        /// <summary>
        /// Same eiz-then-optional-delete sequence for a Profile_CompositeData object.
        /// </summary>
        internal static unsafe void* fcg(
          Profile_CompositeData* c,
          uint A_0)
        {
            eiz((ATL.bs*)c);
            if (((int)A_0 & 1) != 0)
                delete((void*)c);
            return (void*)c;
        }

        internal static unsafe Profile_YearFactor* fch(Profile_YearFactor* _Arg) => _Arg;

        internal static unsafe Profile_CompositeData* fcj(Profile_CompositeData* _Arg) => _Arg;

        /// <summary>
        /// String-table lookup: strings are grouped 16 per block, so the block number is id / 16 +
        /// 1, e.g. id 35 gives block 3. Returns null when FindResourceExW finds no block for that
        /// language, otherwise fcv extracts the entry.
        /// </summary>
        internal static unsafe ATL.ATLSTRINGRESOURCEIMAGE* fco(
          HINSTANCE__* hInstance,
          uint id,
          ushort wLanguage)
        {
            HRSRC__* findResourceExHandle = FindResourceExW(hInstance, 6UL, (ulong)(uint)(ushort)((id >> 4) + 1U), wLanguage);
            if ((IntPtr)findResourceExHandle == IntPtr.Zero)
                return (ATL.ATLSTRINGRESOURCEIMAGE*)null;
            return fcv(hInstance, findResourceExHandle, id);
        }

        /// <summary>
        /// Routes C runtime error codes to esr: 0 and 80 return without calling it, 12 makes one
        /// esr call, and 22 and 34 break to the two calls below. Any other code calls esr once in
        /// the default case and then also reaches those two calls. The input code is returned in
        /// every path that reaches a return.
        /// </summary>
        internal static int fcs(int nError)
        {
            switch (nError)
            {
                case 0:
                case 80:
                    return nError;
                case 12:
                    esr(-2147024882);
                    return nError;
                case 22:
                case 34:
                    break;
                default:
                    esr(-2147467259);
                    break;
            }
            esr(-2147024809);
            esr(-2147024882);
            return nError;
        }

        /// <summary>
        /// Copies _N chars from _S2 into _S1, whose capacity is _N1, using wmemcpy_s; its error
        /// code goes through fcs and the return value is discarded.
        /// </summary>
        internal static unsafe void fct(
          char* _S1,
          ulong _N1,
          char* _S2,
          ulong _N)
        {
            fcs(wmemcpy_s(_S1, _N1, (char*)_S2, _N));
        }

        /// <summary>
        /// Returns nLength unchanged; pszSrc is not read.
        /// </summary>
        internal static unsafe int fcr(char* pszSrc, int nLength)
        {
            return nLength;
        }

        /// <summary>
        /// Language-neutral variant of fco using FindResourceW, which takes the block name before
        /// the type, unlike FindResourceExW above.
        /// </summary>
        internal static unsafe ATL.ATLSTRINGRESOURCEIMAGE* fco(
          HINSTANCE__* hInstance,
          uint id)
        {
            HRSRC__* hRsrcInfoHandle = FindResourceW(hInstance, (ulong)(uint)(ushort)((id >> 4) + 1U), 6UL);
            if ((IntPtr)hRsrcInfoHandle == IntPtr.Zero)
                return (ATL.ATLSTRINGRESOURCEIMAGE*)null;
            return fcv(hInstance, hRsrcInfoHandle, id);
        }

        /// <summary>
        /// Sets alo only after esm returns, so if esm throws the flag stays unchanged.
        /// </summary>
        internal static unsafe void fcw()
        {
            esm();
            alo = true;
        }

        /// <summary>
        /// Raises the given exception code with no argument array.
        /// </summary>
        internal static unsafe void fcy(
          uint dwExceptionCode,
          uint dwExceptionFlags)
        {
            RaiseException(dwExceptionCode, dwExceptionFlags, 0U, (void*)null);
        }

        internal static unsafe void fda(ATL.CComCriticalSection* c)
        {
        }

        /// <summary>
        /// Initializes the critical section through hly; a zero return counts as failure.
        /// </summary>
        internal static unsafe int fdb(ATL.CComCriticalSection* c)
        {
            int num = 0;
            if (hly((_RTL_CRITICAL_SECTION*)c, 0U, 0U) == 0)
            {
                uint lastError = GetLastError();
                // A positive Win32 error keeps its low 16 bits and is ORed with 2147942400, e.g.
                // error 5 becomes 2147942405, which is -2147024891 as an int. Zero or values with
                // the top bit set pass through unchanged. The method returns 0 on success.
                num = (int)((int)lastError > 0 ? (lastError & (uint)ushort.MaxValue | 2147942400U) : lastError);
            }
            return num;
        }

        /// <summary>
        /// Deletes the critical section and always reports 0.
        /// </summary>
        internal static unsafe int fdc(ATL.CComCriticalSection* c)
        {
            DeleteCriticalSection((_RTL_CRITICAL_SECTION*)c);
            return 0;
        }

        /// <summary>
        /// Returns a new copy of the held BSTR, or null when none is held; the copy uses the
        /// source's byte length, so embedded nulls and odd byte counts are kept.
        /// </summary>
        internal static unsafe char* fdi(ATL.CComBSTR* c)
        {
            if (*(long*)c == 0L)
                return (char*)null;
            ulong num = (ulong)*(long*)c;
            return num == 0UL ? SysAllocStringByteLen(0L, 0U) : SysAllocStringByteLen(*(long*)c, SysStringByteLen(num));
        }

        /// <summary>
        /// True when the wrapper holds no string pointer.
        /// </summary>
        internal static unsafe bool fdj(ATL.CComBSTR* c) => *(long*)c == 0L;

        /// <summary>
        /// Copies pSrc into the variant at c via VariantCopy and returns its HRESULT.
        /// </summary>
        internal static unsafe int fer(ATL.CComVariant* c, tagVARIANT* pSrc)
        {
            return VariantCopy((tagVARIANT*)c, pSrc);
        }

        /// <summary>
        /// Copies the 8-byte span value from span into c and returns c.
        /// </summary>
        internal static unsafe ATL.CFileTimeSpan* fet(
          ATL.CFileTimeSpan* c,
          ATL.CFileTimeSpan* span)
        {
            *(long*)c = *(long*)span;
            return c;
        }

        internal static int _AfxInitManaged() => 0;

        /// <summary>
        /// Returns c without reading dcSrc, so nothing is copied.
        /// </summary>
        internal static unsafe CDumpContext* fev(
          CDumpContext* c,
          CDumpContext* dcSrc)
        {
            return c;
        }

        /// <summary>
        /// Moves ownership: the raw handle is read from h, h is zeroed, and c takes the value, so
        /// only c will close it.
        /// </summary>
        internal static unsafe ATL.CHandle* few(ATL.CHandle* c, ATL.CHandle* h)
        {
            void* ptr = (void*)*(long*)h;
            *(long*)h = 0L;
            *(long*)c = (long)ptr;
            return c;
        }

        /// <summary>
        /// Attaches h to c by overwriting the slot; any handle c held before is not closed here.
        /// </summary>
        internal static unsafe void fex(ATL.CHandle* c, void* h)
        {
            *(long*)c = (long)h;
        }

        /// <summary>
        /// Detaches the handle: returns it and zeroes c, so the caller becomes its owner.
        /// </summary>
        internal static unsafe void* fey(ATL.CHandle* c)
        {
            void* ptr = (void*)*(long*)c;
            *(long*)c = 0L;
            return ptr;
        }

        /// <summary>
        /// Same sequence as fcw: esm first, then alo is set.
        /// </summary>
        internal static unsafe void ffn()
        {
            esm();
            alo = true;
        }

        internal static double hypot(double __unnamed000, double __unnamed001)
        {
            return _hypot(__unnamed000, __unnamed001);
        }

        /// <summary>
        /// Copies the exception pointer via __ExceptionPtrCopy and returns c.
        /// </summary>
        internal static unsafe std.exception_ptr* ffq(std.exception_ptr* c, std.exception_ptr* _Rhs)
        {
            __ExceptionPtrCopy((void*)c, (void*)_Rhs);
            return c;
        }

        internal static unsafe void ffr(std._Iterator_base0* c, void* A_0)
        {
        }

        /// <summary>
        /// Copies the first 8 bytes of _Parent into c; a null parent leaves c untouched.
        /// </summary>
        internal static unsafe void ffu(std._Iterator_base12* c, std._Container_base12* _Parent)
        {
            if (_Parent == null)
                return;
            *(long*)c = *(long*)_Parent;
        }

        internal static unsafe std.la* ffv(std.la* c, std.la* A_0)
        {
            return c;
        }

        internal static unsafe std._Ignore* ffw(std._Ignore* c) => c;

        internal static unsafe std.lb* ffx(std.lb* c, std.lb* A_0)
        {
            return c;
        }

        /// <summary>
        /// Cleans up the OCManager with fph, then frees it only when bit 0 of A_0 is set, as in
        /// fcf.
        /// </summary>
        internal static unsafe void* fga(OCManager* c, uint A_0)
        {
            fph(c);
            if (((int)A_0 & 1) != 0)
                delete((void*)c);
            return (void*)c;
        }

        /// <summary>
        /// Returns false without a manager; otherwise returns fpl's result for the calendar handle.
        /// OCMgr is called again for the argument, not cached.
        /// </summary>
        internal static unsafe bool fgg(CalendarHandle* c)
        {
            bool flag = false;
            if ((IntPtr)OCMgr() != IntPtr.Zero)
                flag = fpl(OCMgr(), c);
            return flag;
        }

        /// <summary>
        /// Tariff counterpart of fgg, using fpl.
        /// </summary>
        internal static unsafe bool fgl(TariffHandle* c)
        {
            bool flag = false;
            if ((IntPtr)OCMgr() != IntPtr.Zero)
                flag = fpl(OCMgr(), c);
            return flag;
        }

        /// <summary>
        /// Like fgl but asks the manager through fpo.
        /// </summary>
        internal static unsafe bool fgm(TariffHandle* c)
        {
            bool flag = false;
            if ((IntPtr)OCMgr() != IntPtr.Zero)
                flag = fpo((OCManager*)OCMgr(), c);
            return flag;
        }

        /// <summary>
        /// Like fgl but asks the manager through fpp.
        /// </summary>
        internal static unsafe bool fgn(TariffHandle* c)
        {
            bool flag = false;
            if ((IntPtr)OCMgr() != IntPtr.Zero)
                flag = fpp((OCManager*)OCMgr(), c);
            return flag;
        }

        /// <summary>
        /// Runs fkc, then frees c when bit 0 of A_0 is set.
        /// </summary>
        internal static unsafe void* fgr(std.lc* c, uint A_0)
        {
            fkc(c);
            if (((int)A_0 & 1) != 0)
                delete((void*)c);
            return (void*)c;
        }

        /// <summary>
        /// Calls fpn on the manager only when OCMgr returns one; otherwise does nothing.
        /// </summary>
        internal static unsafe void fgs()
        {
            if ((IntPtr)OCMgr() == IntPtr.Zero)
                return;
            fpn((OCManager*)OCMgr());
        }

        internal static unsafe void* fhd(std.ld* c, uint A_0)
        {
            fkd(c);
            if (((int)A_0 & 1) != 0)
                delete((void*)c);
            return (void*)c;
        }

        /// <summary>
        /// Runs fgw on the schedule handle, then frees it when bit 0 of A_0 is set.
        /// </summary>
        internal static unsafe void* fhe(ScheduleHandle* c, uint A_0)
        {
            fgw(c);
            if (((int)A_0 & 1) != 0)
                delete((void*)c);
            return (void*)c;
        }

        internal static unsafe void* fhf(std.lf* c, uint A_0)
        {
            fkj(c);
            if (((int)A_0 & 1) != 0)
                delete((void*)c);
            return (void*)c;
        }

        /// <summary>
        /// With a manager present, fhi(c) picks the call: true uses fpl, false uses fpp; with no
        /// manager the result is false.
        /// </summary>
        internal static unsafe bool fhj(ProjectChangeHandle* c)
        {
            bool flag = false;
            if ((IntPtr)OCMgr() != IntPtr.Zero)
            {
                if (fhi(c))
                    flag = fpl(OCMgr(), c);
                else
                    flag = fpp((OCManager*)OCMgr(), c);
            }
            return flag;
        }

        internal static unsafe bool fhk(ProjectChangeHandle* c)
        {
            bool flag = false;
            if ((IntPtr)OCMgr() != IntPtr.Zero)
                flag = fpo((OCManager*)OCMgr(), c);
            return flag;
        }

        internal static unsafe bool fhl(ProjectChangeHandle* c)
        {
            bool flag = false;
            if ((IntPtr)OCMgr() != IntPtr.Zero)
                flag = fpp((OCManager*)OCMgr(), c);
            return flag;
        }

        /// <summary>
        /// Runs fhh, then frees c when bit 0 of A_0 is set.
        /// </summary>
        internal static unsafe void* fhq(ProjectChangeHandle* c, uint A_0)
        {
            fhh(c);
            if (((int)A_0 & 1) != 0)
                delete((void*)c);
            return (void*)c;
        }

        internal static unsafe void* fhr(std.lg* c, uint A_0)
        {
            fko(c);
            if (((int)A_0 & 1) != 0)
                delete((void*)c);
            return (void*)c;
        }

        /// <summary>
        /// Converts fqh's bool into 1 or 0 as a float; with no manager it returns 0 and MaxMW is
        /// not passed to anything.
        /// </summary>
        internal static unsafe float fhs(
          ATL.jf* elementId,
          float minMW,
          float lineCapacityMW,
          bool ValidSchedule,
          float* MaxMW)
        {
            bool flag = false;
            if ((IntPtr)OCMgr() != IntPtr.Zero)
                flag = fqh((OCManager*)OCMgr(), elementId, minMW, lineCapacityMW, ValidSchedule, MaxMW);
            return flag ? 1 : 0;
        }

        /// <summary>
        /// Allocates a second, independent handle to the object r refers to, so c and r must each
        /// be freed on their own.
        /// </summary>
        internal static unsafe nd* fig(nd* c, nd* r)
        {
            *(long*)c = (long)((IntPtr)GCHandle.Alloc(GCHandle.FromIntPtr(new IntPtr(*(long*)r)).Target)).ToPointer();
            return c;
        }

        /// <summary>
        /// Frees c's handle and zeroes the slot, leaving r's copy intact.
        /// </summary>
        [DebuggerStepThrough]
        [SecurityCritical]
        internal static unsafe void fih(nd* c)
        {
            GCHandle.FromIntPtr(new IntPtr(*(long*)c)).Free();
            *(long*)c = 0L;
        }

        /// <summary>
        /// Retargets c's existing handle to the OpConManager that fkb returns for r, without
        /// allocating a new handle.
        /// </summary>
        internal static unsafe nd* fii(nd* c, nd* r)
        {
            OpConManager target = fkb(r);
            GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(long*)c));
            handle.Target = (object)target;
            return c;
        }

        /// <summary>
        /// Creates an empty handle slot for a Calendar; fik must free it.
        /// </summary>
        [DebuggerStepThrough]
        [SecuritySafeCritical]
        internal static unsafe ne* fij(ne* c)
        {
            *(long*)c = (long)((IntPtr)GCHandle.Alloc(default(object))).ToPointer();
            return c;
        }

        [DebuggerStepThrough]
        [SecurityCritical]
        internal static unsafe void fik(ne* c)
        {
            GCHandle.FromIntPtr(new IntPtr(*(long*)c)).Free();
            *(long*)c = 0L;
        }

        /// <summary>
        /// Casts the handle's target to Calendar; null gives null, a different type throws.
        /// </summary>
        [SecuritySafeCritical]
        internal static unsafe Calendar fil(ne* c)
        {
            return (Calendar)GCHandle.FromIntPtr(new IntPtr(*(long*)c)).Target;
        }

        [SecuritySafeCritical]
        internal static unsafe Calendar fim(ne* c)
        {
            return (Calendar)GCHandle.FromIntPtr(new IntPtr(*(long*)c)).Target;
        }

        /// <summary>
        /// Creates an empty handle slot for a Tariff; fio frees it.
        /// </summary>
        [SecuritySafeCritical]
        [DebuggerStepThrough]
        internal static unsafe nf* fin(nf* c)
        {
            *(long*)c = (long)((IntPtr)GCHandle.Alloc(default(object))).ToPointer();
            return c;
        }

        [SecurityCritical]
        [DebuggerStepThrough]
        internal static unsafe void fio(nf* c)
        {
            GCHandle.FromIntPtr(new IntPtr(*(long*)c)).Free();
            *(long*)c = 0L;
        }

        /// <summary>
        /// Reads the handle's target as a Tariff.
        /// </summary>
        [SecuritySafeCritical]
        internal static unsafe Tariff fip(nf* c)
        {
            return (Tariff)GCHandle.FromIntPtr(new IntPtr(*(long*)c)).Target;
        }

        [SecuritySafeCritical]
        internal static unsafe Tariff fiq(nf* c)
        {
            return (Tariff)GCHandle.FromIntPtr(new IntPtr(*(long*)c)).Target;
        }

        /// <summary>
        /// Creates an empty handle slot for a Schedule; fis frees it.
        /// </summary>
        [SecuritySafeCritical]
        [DebuggerStepThrough]
        internal static unsafe ng* fir(ng* c)
        {
            *(long*)c = (long)((IntPtr)GCHandle.Alloc(default(object))).ToPointer();
            return c;
        }

        [DebuggerStepThrough]
        [SecurityCritical]
        internal static unsafe void fis(ng* c)
        {
            GCHandle.FromIntPtr(new IntPtr(*(long*)c)).Free();
            *(long*)c = 0L;
        }

        /// <summary>
        /// Reads the handle's target as a Schedule.
        /// </summary>
        [SecuritySafeCritical]
        internal static unsafe Schedule fit(ng* c)
        {
            return (Schedule)GCHandle.FromIntPtr(new IntPtr(*(long*)c)).Target;
        }

        [SecuritySafeCritical]
        internal static unsafe Schedule fiu(ng* c)
        {
            return (Schedule)GCHandle.FromIntPtr(new IntPtr(*(long*)c)).Target;
        }

        /// <summary>
        /// Allocates a handle with a null target for an nh wrapper.
        /// </summary>
        [DebuggerStepThrough]
        [SecuritySafeCritical]
        internal static unsafe nh* fiv(nh* c)
        {
            *(long*)c = (long)((IntPtr)GCHandle.Alloc(default(object))).ToPointer();
            return c;
        }

        /// <summary>
        /// Copy overload: c gets its own new handle to r's target, so both must be freed
        /// separately.
        /// </summary>
        internal static unsafe nh* fiv(nh* c, nh* r)
        {
            *(long*)c = (long)((IntPtr)GCHandle.Alloc(GCHandle.FromIntPtr(new IntPtr(*(long*)r)).Target)).ToPointer();
            return c;
        }
    }
}
