/*
 * Support routines for a Direct2D drawing module, working on raw pointers into native-layout
 * structures. They cover vector and iterator primitives over double, path, shape and command
 * records; an ATL-style string header, Win32 heap wrapper and BSTR holder; overflow-checked
 * integer arithmetic that returns an HRESULT; wide-string scanning; and Direct2D colour and 3x2
 * matrix construction. The vector helpers (bhr, ahk, ahl, azi) share one layout: first-element
 * pointer at offset 0, end-of-data pointer at offset 4 and end-of-capacity pointer at offset 8.
 * The CRT copy helpers map nonzero error codes to calls on axq with different HRESULT values.
 */
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Forwards to the avi overload that takes a non-scalar iterator tag, so command records go
    /// through avi rather than through the raw byte copy the double helpers below use.
    /// </summary>
    internal static unsafe XamlCanvasData.CommandData* aur(XamlCanvasData.CommandData* _First, XamlCanvasData.CommandData* _Last, XamlCanvasData.CommandData* _Dest, std.cr* _Al)
    {
        return avi(_First, _Last, _Dest, _Al, new std._Nonscalar_ptr_iterator_tag());
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool aus(std.cl* _Left, std.cl* _Right)
    {
        return false;
    }

    /// <summary>
    /// Copies the doubles in [_First, _Last) to _Dest and returns the position just past the last
    /// one written. For 3 elements the byte count is 24 and the result is _Dest + 3. memmove is
    /// used, so source and destination may overlap.
    /// </summary>
    internal static unsafe double* aut(double* _First, double* _Last, double* _Dest)
    {
        var _Count = (uint) ((_Last - _First) * sizeof(double));
        Module1.memmove((void*) _Dest, (void*) _First, _Count);
        return (double*) ((byte*) _Dest + _Count);
    }

    /// <summary>
    /// Same copy as aut but returns memmove's own result plus the byte count. The allocator
    /// argument is not read.
    /// </summary>
    internal static unsafe double* auu(std.bl* _Al, double* _First, double* _Last, double* _Ptr)
    {
        var _Count = (uint) ((_Last - _First) * sizeof(double));
        return (double*) ((byte*) Module1.memmove((void*) _Ptr, (void*) _First, _Count) + _Count);
    }

    /// <summary>
    /// The contents are always destroyed. The memory itself is freed only when bit 0 of flags is set.
    /// </summary>
    internal static unsafe void* auv(XamlCanvasData.ShapeData* this_, uint flags)
    {
        Module1.acu(this_);
        if ((flags & 1U) != 0U)
            Module1.delete((void*) this_);
        return (void*) this_;
    }

    /// <summary>
    /// Destroys the vector-like member at offset 4 with ahp, then frees the record only when bit 0
    /// of flags is set, following the same convention as auv.
    /// </summary>
    internal static unsafe void* aux(XamlCanvasData.CommandData* this_, uint flags)
    {
        Module1.ahp((std.bl*) ((ulong) this_ + 4UL));
        if ((flags & 1U) != 0U)
            Module1.delete((void*) this_);
        return (void*) this_;
    }

    /// <summary>
    /// Reads the first-element pointer stored at offset 0 of the container.
    /// </summary>
    internal static unsafe XamlCanvasData.CommandData* auy(std.bf* this_)
    {
        return *(XamlCanvasData.CommandData**) this_;
    }

    internal static unsafe D2D_POINT_2F* auz(std.be* this_)
    {
        return *(D2D_POINT_2F**) this_;
    }

    internal static unsafe D2D_POINT_2F* ava(D2D_POINT_2F* _Arg)
    {
        return _Arg;
    }

    internal static unsafe D2D1CanvasData.PathData* avc(D2D1CanvasData.PathData* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Constructs a PathData in the storage at _Ptr from _Old_ptr through abn, skipping a null
    /// target. If abn throws, the finally block calls the two-argument delete, which has an empty
    /// body, so the storage is left to its owner.
    /// </summary>
    internal static unsafe void avd(std.cd* _Al, D2D1CanvasData.PathData* _Ptr, D2D1CanvasData.PathData* _Old_ptr)
    {
        var _Ptr1 = _Ptr;
        var _Completed = false;
        try
        {
            if (_Ptr != null)
                Module1.abn(_Ptr, _Old_ptr);
            _Completed = true;
        }
        finally
        {
            if (!_Completed)
                Module1.delete((void*) _Ptr1, (void*) _Ptr);
        }
    }

    internal static unsafe XamlCanvasData.ShapeData* ave(XamlCanvasData.ShapeData* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// The same guarded construction as avd, for ShapeData records through abp.
    /// </summary>
    internal static unsafe void avf(std.cu* _Al, XamlCanvasData.ShapeData* _Ptr, XamlCanvasData.ShapeData* _Old_ptr)
    {
        var _Ptr1 = _Ptr;
        var _Completed = false;
        try
        {
            if (_Ptr != null)
                Module1.abp(_Ptr, _Old_ptr);
            _Completed = true;
        }
        finally
        {
            if (!_Completed)
                Module1.delete((void*) _Ptr1, (void*) _Ptr);
        }
    }

    internal static unsafe std._Nonscalar_ptr_iterator_tag bhx(D2D_POINT_2F* _First, D2D_POINT_2F* _Last)
    {
        return new std._Nonscalar_ptr_iterator_tag();
    }

    internal static unsafe std._Nonscalar_ptr_iterator_tag bhz(XamlCanvasData.CommandData* _First, XamlCanvasData.CommandData* _Last)
    {
        return new std._Nonscalar_ptr_iterator_tag();
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool avj(std.cl* _Left, std.cl* _Right)
    {
        return true;
    }

    internal static unsafe double* aut(double* _First, double* _Last, double* _Dest, std._Scalar_ptr_iterator_tag _Val)
    {
        var _Count = (uint) ((_Last - _First) * sizeof(double));
        Module1.memmove((void*) _Dest, (void*) _First, _Count);
        return (double*) ((byte*) _Dest + _Count);
    }

    internal static unsafe double* avk(double* _First, double* _Last, double* _Dest, std.cl* _Al)
    {
        var _Count = (uint) ((_Last - _First) * sizeof(double));
        return (double*) ((byte*) Module1.memmove((void*) _Dest, (void*) _First, _Count) + _Count);
    }

    /// <summary>
    /// Identical in behaviour to avd.
    /// </summary>
    internal static unsafe void avm(std.cd* _Al, D2D1CanvasData.PathData* _Ptr, D2D1CanvasData.PathData* _Old_ptr)
    {
        var _Ptr1 = _Ptr;
        var _Completed = false;
        try
        {
            if (_Ptr != null)
                Module1.abn(_Ptr, _Old_ptr);
            _Completed = true;
        }
        finally
        {
            if (!_Completed)
                Module1.delete((void*) _Ptr1, (void*) _Ptr);
        }
    }

    /// <summary>
    /// Identical in behaviour to avf.
    /// </summary>
    internal static unsafe void avn(std.cu* _Al, XamlCanvasData.ShapeData* _Ptr, XamlCanvasData.ShapeData* _Old_ptr)
    {
        var _Ptr1 = _Ptr;
        var _Completed = false;
        try
        {
            if (_Ptr != null)
                Module1.abp(_Ptr, _Old_ptr);
            _Completed = true;
        }
        finally
        {
            if (!_Completed)
                Module1.delete((void*) _Ptr1, (void*) _Ptr);
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool avo(std.cj* _X, std.cj* _Y)
    {
        return true;
    }

    internal static unsafe double* avp(double* _First, double* _Last, double* _Dest, std.cl* _Al)
    {
        var _Count = (uint) ((_Last - _First) * sizeof(double));
        return (double*) ((byte*) Module1.memmove((void*) _Dest, (void*) _First, _Count) + _Count);
    }

    /// <summary>
    /// The scalar-tag variant: doubles are copied as raw bytes with memmove, as in aut.
    /// </summary>
    internal static unsafe double* avq(double* _First, double* _Last, double* _Dest, std.cl* _Al, std._Scalar_ptr_iterator_tag _Val)
    {
        var _Count = (uint) ((_Last - _First) * sizeof(double));
        return (double*) ((byte*) Module1.memmove((void*) _Dest, (void*) _First, _Count) + _Count);
    }

    internal static unsafe void delete(void* _Ptr, void* _Where)
    {
    }

    internal static unsafe void* @new(uint _Size, void* _Where)
    {
        return _Where;
    }

    internal static unsafe int avr(char* pszBuffer, uint nLength, char* pszFormat, sbyte* args)
    {
        return Module1.vswprintf_s(pszBuffer, nLength, pszFormat, args);
    }

    internal static unsafe int avs(char* pszFormat, sbyte* args)
    {
        return Module1._vscwprintf(pszFormat, args);
    }

    /// <summary>
    /// Looks up the resource block holding string id, named (id &gt;&gt; 4) + 1 for the given
    /// language. Ids 0 to 15 map to block 1 and ids 16 to 31 to block 2. Returns null when the
    /// block is absent, otherwise hands the block and id to awb.
    /// </summary>
    internal static unsafe ATL.ATLSTRINGRESOURCEIMAGE* avt(HINSTANCE__* hInstance, uint id, ushort wLanguage)
    {
        var hResource = Module1.FindResourceExW(hInstance, 6, (ushort) ((id >> 4) + 1U), wLanguage);
        if (hResource == null)
            return null;
        return Module1.awb(hInstance, hResource, id);
    }

    /// <summary>
    /// True when the reference count at offset 12 of the string header is greater than 1, meaning
    /// more than one holder shares the buffer.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool avv(ATL.CStringData* this_)
    {
        return (*(int*) ((ulong) this_ + 12UL) > 1 ? 1 : 0) != 0;
    }

    /// <summary>
    /// Counts 16-bit units up to the terminating zero, returning 0 for a null pointer. For "ab" the
    /// scan stops 4 bytes in and the shift by 1 gives 2.
    /// </summary>
    internal static unsafe int avw(char* str)
    {
        if (str == null)
            return 0;
        var result = str;
        if (*(short*) result != 0)
        {
            do
            {
                result = (char*) ((ulong) result + 2UL);
            } while (*(short*) result != 0);
        }
        return (int) ((long) result - (long) str >> 1);
    }

    /// <summary>
    /// Same length scan as avw.
    /// </summary>
    internal static unsafe int avx(char* pszSrc)
    {
        int result;
        if ((long) pszSrc == 0L)
        {
            result = 0;
        }
        else
        {
            var pchNext = pszSrc;
            if (*(short*) pszSrc != 0)
            {
                do
                {
                    pchNext = (char*) ((ulong) pchNext + 2UL);
                } while (*(short*) pchNext != 0);
            }
            result = (int) ((long) pchNext - (long) pszSrc >> 1);
        }
        return result;
    }

    /// <summary>
    /// Returns 0 and 80 unchanged. Codes 12, 22 and 34 are reported through axq and then returned.
    /// Any other code is reported with a generic HRESULT and 0 is returned.
    /// </summary>
    internal static int avy(int nError)
    {
        switch (nError)
        {
            case 0:
            case 80:
                return nError;
            case 12:
                Module1.axq(-2147024882);
                Module1.axq(-2147024809);
                return nError;
            case 22:
            case 34:
                Module1.axq(-2147024809);
                return nError;
            default:
                Module1.axq(-2147467259);
                return 0;
        }
    }

    /// <summary>
    /// Copies _N wide characters with wmemcpy_s. A result of 0 or 80 returns quietly; any other
    /// result ends in axq calls.
    /// </summary>
    internal static unsafe void avz(char* _S1, uint _N1, char* _S2, uint _N)
    {
        switch (Module1.wmemcpy_s(_S1, _N1, _S2, _N))
        {
            case 0:
            case 80:
                return;
            case 12:
                Module1.axq(-2147024882);
                Module1.axq(-2147024809);
                break;
            case 22:
            case 34:
                Module1.axq(-2147024809);
                break;
        }
        Module1.axq(-2147467259);
    }

    internal static unsafe void awa(char* pszDest, int nDestLength, char* pszSrc, int nSrcLength)
    {
        // A source length of -1 means measure the source and include its terminator: for "ab" this
        // gives 3.
        if (nSrcLength == -1)
            nSrcLength = Module1.avx(pszSrc) + 1;
        switch (Module1.wmemcpy_s(pszDest, (uint) nDestLength, pszSrc, (uint) nSrcLength))
        {
            case 0:
            case 80:
                return;
            case 12:
                Module1.axq(-2147024882);
                Module1.axq(-2147024809);
                break;
            case 22:
            case 34:
                Module1.axq(-2147024809);
                break;
        }
        Module1.axq(-2147467259);
    }

    internal static unsafe int avx(char* pszSrc, int nLength)
    {
        return nLength;
    }

    /// <summary>
    /// The same lookup as the language-specific avt, without a language argument. The block-name
    /// and type arguments are passed to FindResourceW in that API's order.
    /// </summary>
    internal static unsafe ATL.ATLSTRINGRESOURCEIMAGE* avt(HINSTANCE__* hInstance, uint id)
    {
        var hResource = Module1.FindResourceW(hInstance, (ushort) ((id >> 4) + 1U), 6);
        if (hResource == null)
            return null;
        return Module1.awb(hInstance, hResource, id);
    }

    internal static unsafe void awc(std._Iterator_base0* p, void* Arg2)
    {
    }

    /// <summary>
    /// The character buffer starts right after the 16-byte header: four ints at offsets 0, 4, 8 and
    /// 12.
    /// </summary>
    internal static unsafe void* awd(ATL.CStringData* this_)
    {
        return (byte*) this_ + 16;
    }

    /// <summary>
    /// Allocates from the heap handle stored at offset 4 of the wrapper, with no flags.
    /// </summary>
    internal static unsafe void* awf(ATL.CWin32Heap* this_, uint nBytes)
    {
        return Module1.HeapAlloc(*(int*) ((ulong) this_ + 4UL), 0U, nBytes);
    }

    /// <summary>
    /// A null pointer is ignored, so callers may release unconditionally.
    /// </summary>
    internal static unsafe void awg(ATL.CWin32Heap* this_, void* p)
    {
        if (p == null)
            return;
        Module1.HeapFree(*(int*) ((ulong) this_ + 4UL), 0U, p);
    }

    internal static unsafe uint awi(ATL.CWin32Heap* this_, void* p)
    {
        return Module1.HeapSize(*(int*) ((ulong) this_ + 4UL), 0U, p);
    }

    /// <summary>
    /// Builds the shared empty string header: no manager, zero data and allocated lengths, a
    /// reference count of 2, and two zero characters as its buffer.
    /// </summary>
    internal static unsafe ATL.CNilStringData* awm(ATL.CNilStringData* this_)
    {
        *(int*) this_ = 0;
        *(int*) ((ulong) this_ + 12UL) = 2;
        *(int*) ((ulong) this_ + 4UL) = 0;
        *(int*) ((ulong) this_ + 8UL) = 0;
        *(short*) ((ulong) this_ + 16UL) = 0;
        *(short*) ((ulong) this_ + 18UL) = 0;
        return this_;
    }

    internal static unsafe void awn(ATL.CNilStringData* this_, ATL.IAtlStringMgr* pMgr)
    {
        *(ATL.IAtlStringMgr**) this_ = pMgr;
    }

    /// <summary>
    /// Multiplies in 64 bits so the overflow test is exact. For 65536 × 65536 the product is 2^32,
    /// which exceeds uint.MaxValue, so the error code is returned and *piResult is not written.
    /// </summary>
    internal static unsafe int awp(uint* piResult, uint iLeft, uint iRight)
    {
        var product = (ulong) iLeft * (ulong) iRight;
        if (product > uint.MaxValue)
            return -2147024362;
        *piResult = (uint) product;
        return 0;
    }

    /// <summary>
    /// Adds without wrapping: tLeft = uint.MaxValue and tRight = 1 gives 0 &lt; 1, so the error is
    /// returned and *ptResult is left as it was.
    /// </summary>
    internal static unsafe int awq(uint* ptResult, uint tLeft, uint tRight)
    {
        if (uint.MaxValue - tLeft < tRight)
            return -2147024362;
        *(int*) ptResult = (int) (tLeft + tRight);
        return 0;
    }

    /// <summary>
    /// Signed addition guarded by the same headroom test as awq, writing the sum only when the test
    /// passes.
    /// </summary>
    internal static unsafe int awt(int* ptResult, int tLeft, int tRight)
    {
        if (unchecked(int.MaxValue - tLeft) < tRight)
            return -2147024362;
        *ptResult = unchecked(tLeft + tRight);
        return 0;
    }

    /// <summary>
    /// Rounds n up to a multiple of nAlign, which must be a power of two. For n = 13 and nAlign =
    /// 8: 8 + 13 - 1 = 20, and 20 &amp; ~7 = 16.
    /// </summary>
    internal static int awu(int n, uint nAlign)
    {
        return unchecked((int) nAlign + n - 1 & ~((int) nAlign - 1));
    }

    /// <summary>
    /// Same checked multiply as awp.
    /// </summary>
    internal static unsafe int awv(uint* piResult, uint iLeft, uint iRight)
    {
        var product = (ulong) iLeft * (ulong) iRight;
        if (product > uint.MaxValue)
            return -2147024362;
        *piResult = (uint) product;
        return 0;
    }

    /// <summary>
    /// Values that are zero or negative as int pass through unchanged. Positive codes keep their
    /// low 16 bits and are ORed into 0x80070000, so 5 becomes 0x80070005.
    /// </summary>
    internal static int HRESULT_FROM_WIN32(uint x)
    {
        uint result;
        if ((int)x <= 0)
            result = x;
        else
            result = (x & 65535U) | 2147942400U;
        return (int)result;
    }

    /// <summary>
    /// Same checked addition as awq.
    /// </summary>
    internal static unsafe int aww(uint* ptResult, uint tLeft, uint tRight)
    {
        if (uint.MaxValue - tLeft < tRight)
            return -2147024362;
        *(int*) ptResult = (int) (tLeft + tRight);
        return 0;
    }

    internal static unsafe ATL.IAtlStringMgr* axa(ATL.CAtlStringMgr* this_)
    {
        return (ATL.IAtlStringMgr*) this_;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool axc()
    {
        Module1.axg();
        return true;
    }

    /// <summary>
    /// Runs axg and then records the fact in the static flag ti.
    /// </summary>
    internal static unsafe void axd()
    {
        Module1.axg();
        Module1.ti = true;
    }

    /// <summary>
    /// True when the reference count at offset 12 is negative, a state distinct from the shared
    /// test in avv.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool axh(ATL.CStringData* this_)
    {
        return (*(int*) ((ulong) this_ + 12UL) < 0 ? 1 : 0) != 0;
    }

    internal static unsafe char* axj(char* psz, [MarshalAs(UnmanagedType.U2)] char ch)
    {
        return Module1.wcsrchr(psz, ch);
    }

    internal static unsafe char* axk(char* pszBlock, char* pszMatch)
    {
        return Module1.wcsstr(pszBlock, pszMatch);
    }

    internal static unsafe int axl(char* pszBlock, char* pszSet)
    {
        return (int) Module1.wcscspn(pszBlock, pszSet);
    }

    internal static unsafe int axm(char* pszBlock, char* pszSet)
    {
        return (int) Module1.wcsspn(pszBlock, pszSet);
    }

    /// <summary>
    /// Advances by one 16-bit character.
    /// </summary>
    internal static unsafe char* axn(char* psz)
    {
        return (char*) ((ulong) psz + 2UL);
    }

    /// <summary>
    /// Compares two zero-terminated wide strings and returns -1, 0 or 1. Only ptrB advances. The
    /// fixed byte distance between the strings finds the matching character in pszA. For "ab"
    /// against "ac" the first characters match, then 'b' &lt; 'c' ends the loop with -1.
    /// </summary>
    internal static unsafe int axo(char* pszA, char* pszB)
    {
        var distance = (long) pszA - (long) pszB;
        var charA = *(short*) pszA;
        var ptrB = pszB;
        var charB = *(short*) ptrB;
        while (charA >= charB)
        {
            if (charA > charB)
                return 1;
            if (charA == 0)
                return 0;
            ptrB = (char*) ((ulong) ptrB + 2UL);
            charA = *(short*) (distance + (long) ptrB);
            charB = *(short*) ptrB;
        }
        return -1;
    }

    internal static unsafe ATL.CAtlException* axp(ATL.CAtlException* this_, int hr)
    {
        *(int*) this_ = hr;
        return this_;
    }

    internal static unsafe int axr(char* psz, uint nMaxLength)
    {
        int result;
        if ((long) psz == 0L)
            result = 0;
        else
            result = 1;
        return result;
    }

    /// <summary>
    /// Stores the four components in red, green, blue, alpha order at offsets 0 to 12.
    /// </summary>
    internal static unsafe D2D1.ColorF* aya(D2D1.ColorF* col, float red, float green, float blue, float alpha)
    {
        *(float*) col = red;
        *(float*) ((ulong) col + 4UL) = green;
        *(float*) ((ulong) col + 8UL) = blue;
        *(float*) ((ulong) col + 12UL) = alpha;
        return col;
    }

    internal static float fabsf(float _X)
    {
        return (float) Math.Abs((double) _X);
    }

    internal static float abs(float _X)
    {
        return (float) Math.Abs((double) _X);
    }

    /// <summary>
    /// Writes into h the product a × b of two affine matrices laid out as m11, m12, m21, m22, dx,
    /// dy, with a applied first. Sums are formed in double and rounded to float. A translation by
    /// (2,3) followed by one by (10,0) gives dx = 2·1 + 3·0 + 10 = 12 and dy = 2·0 + 3·1 + 0 = 3.
    /// </summary>
    internal static unsafe void aye(D2D1.Matrix3x2F* h, D2D1.Matrix3x2F* a, D2D1.Matrix3x2F* b)
    {
        *(float*) h = (float) ((double) *(float*) a*(double) *(float*) b + (double) *(float*) ((ulong) a + 4UL)*(double) *(float*) ((ulong) b + 8UL));
        *(float*) ((ulong) h + 4UL) = (float) ((double) *(float*) ((ulong) b + 12UL)*(double) *(float*) ((ulong) a + 4UL) + (double) *(float*) a*(double) *(float*) ((ulong) b + 4UL));
        *(float*) ((ulong) h + 8UL) = (float) ((double) *(float*) ((ulong) a + 12UL)*(double) *(float*) ((ulong) b + 8UL) + (double) *(float*) ((ulong) a + 8UL)*(double) *(float*) b);
        *(float*) ((ulong) h + 12UL) = (float) ((double) *(float*) ((ulong) a + 8UL)*(double) *(float*) ((ulong) b + 4UL) + (double) *(float*) ((ulong) b + 12UL)*(double) *(float*) ((ulong) a + 12UL));
        *(float*) ((ulong) h + 16UL) = (float) ((double) *(float*) ((ulong) a + 20UL)*(double) *(float*) ((ulong) b + 8UL) + (double) *(float*) ((ulong) a + 16UL)*(double) *(float*) b + *(float*) ((ulong) b + 16UL));
        *(float*) ((ulong) h + 20UL) = (float) ((double) *(float*) ((ulong) a + 16UL)*(double) *(float*) ((ulong) b + 4UL) + (double) *(float*) ((ulong) b + 12UL)*(double) *(float*) ((ulong) a + 20UL) + *(float*) ((ulong) b + 20UL));
    }

    /// <summary>
    /// Multiplies _this by matrix into result through aye and returns result, leaving both inputs
    /// unchanged.
    /// </summary>
    internal static unsafe D2D1.Matrix3x2F* ayf(D2D1.Matrix3x2F* _this, D2D1.Matrix3x2F* result, D2D1.Matrix3x2F* matrix)
    {
        Module1.aye(result, _this, matrix);
        return result;
    }

    /// <summary>
    /// Builds a pure translation: identity scale and shear with (x, y) as the offset row.
    /// </summary>
    internal static unsafe D2D1.Matrix3x2F* ayg(D2D1.Matrix3x2F* mat, float x, float y)
    {
        *(float*) mat = 1f;
        *(float*) ((ulong) mat + 4UL) = 0.0f;
        *(float*) ((ulong) mat + 8UL) = 0.0f;
        *(float*) ((ulong) mat + 12UL) = 1f;
        *(float*) ((ulong) mat + 16UL) = x;
        *(float*) ((ulong) mat + 20UL) = y;
        return mat;
    }

    internal static unsafe D2D1.Matrix3x2F* ayi(D2D1.Matrix3x2F* mat)
    {
        *(float*) mat = 1f;
        *(float*) ((ulong) mat + 4UL) = 0.0f;
        *(float*) ((ulong) mat + 8UL) = 0.0f;
        *(float*) ((ulong) mat + 12UL) = 1f;
        *(float*) ((ulong) mat + 16UL) = 0.0f;
        *(float*) ((ulong) mat + 20UL) = 0.0f;
        return mat;
    }

    /// <summary>
    /// Fills result through D2D1MakeRotateMatrix, so the rotation turns about center rather than
    /// the origin.
    /// </summary>
    internal static unsafe D2D1.Matrix3x2F* ayl(D2D1.Matrix3x2F* result, float angle, D2D_POINT_2F center)
    {
        Module1.D2D1MakeRotateMatrix(angle, center, (D2D_MATRIX_3X2_F*) result);
        return result;
    }

    internal static unsafe D2D1.Matrix3x2F* aym(D2D1.Matrix3x2F* this_, float m11, float m12, float m21, float m22, float m31, float m32)
    {
        *(float*) this_ = m11;
        *(float*) ((ulong) this_ + 4UL) = m12;
        *(float*) ((ulong) this_ + 8UL) = m21;
        *(float*) ((ulong) this_ + 12UL) = m22;
        *(float*) ((ulong) this_ + 16UL) = m31;
        *(float*) ((ulong) this_ + 20UL) = m32;
        return this_;
    }

    internal static unsafe int CreateDirectory(char* lpPathName, _SECURITY_ATTRIBUTES* lpSecurityAttributes)
    {
        return Module1.CreateDirectoryW(lpPathName, lpSecurityAttributes);
    }

    /// <summary>
    /// Height is bottom (offset 12) minus top (offset 4). For top 5 and bottom 25 this is 20.
    /// </summary>
    internal static unsafe int ayn(CRect* this_)
    {
        return *(int*) ((ulong) this_ + 12UL) - *(int*) ((ulong) this_ + 4UL);
    }

    /// <summary>
    /// Width is right (offset 8) minus left (offset 0).
    /// </summary>
    internal static unsafe int ayo(CRect* this_)
    {
        return *(int*) ((ulong) this_ + 8UL) - *(int*) this_;
    }

    /// <summary>
    /// Frees the string and nulls the field, so a later free of the same holder is harmless.
    /// </summary>
    internal static unsafe void ayp(ATL.CComBSTR* this_)
    {
        Module1.SysFreeString(*(char**) this_);
        *(char**) this_ = null;
    }

    internal static unsafe char* ayq(ATL.CComBSTR* this_)
    {
        return *(char**) this_;
    }

    /// <summary>
    /// Returns the field's address so a callee can store a new string into it.
    /// </summary>
    internal static unsafe char** ayr(ATL.CComBSTR* this_)
    {
        return (char**) this_;
    }

    /// <summary>
    /// Frees the string but does not clear the field, so the holder must not be used afterwards.
    /// </summary>
    internal static unsafe void ays(ATL.CComBSTR* this_)
    {
        Module1.SysFreeString(*(char**) this_);
    }

    internal static unsafe ATL.CComBSTR* ayt(ATL.CComBSTR* this_)
    {
        *(char**) this_ = null;
        return this_;
    }

    internal static unsafe CRect* ayu(CRect* this_)
    {
        *(int*) this_ = 0;
        *(int*) ((ulong) this_ + 4UL) = 0;
        *(int*) ((ulong) this_ + 8UL) = 0;
        *(int*) ((ulong) this_ + 12UL) = 0;
        return this_;
    }

    /// <summary>
    /// Unpacks 0xRRGGBB into channels scaled by 1/255. For 0xFF8000, red is 1, green is 128/255 ≈
    /// 0.502 and blue is 0.
    /// </summary>
    internal static unsafe void azb(D2D1.ColorF* this_, uint rgb, float alpha)
    {
        *(float*) this_ = (float)(((int) rgb >> 16 & (int)byte.MaxValue) / (double)byte.MaxValue);
        *(float*) ((ulong) this_ + 4UL) = (float)(((int) rgb >> 8 & (int)byte.MaxValue) / (double)byte.MaxValue);
        *(float*) ((ulong) this_ + 8UL) = (float)(((int) rgb >> 0 & (int)byte.MaxValue) / (double)byte.MaxValue);
        *(float*) ((ulong) this_ + 12UL) = alpha;
    }

    /// <summary>
    /// Decodes the known-colour value with the same 0xRRGGBB unpacking as azb, then sets alpha.
    /// </summary>
    internal static unsafe D2D1.ColorF* aya(D2D1.ColorF* this_, D2D1.ColorF.Enum knownColor, float alpha)
    {
        *(float*) this_ = (float) ((((int) knownColor >> 16) & 255) / (double)byte.MaxValue);
        *(float*) ((ulong) this_ + 4UL) = (float) ((((int) knownColor >> 8) & 255) / (double)byte.MaxValue);
        *(float*) ((ulong) this_ + 8UL) = (float) ((((int) knownColor >> 0) & 255) / (double)byte.MaxValue);
        *(float*) ((ulong) this_ + 12UL) = alpha;
        return this_;
    }

    internal static unsafe D2D1.Matrix3x2F* aym(D2D1.Matrix3x2F* result)
    {
        return result;
    }

    /// <summary>
    /// Copies the four leading floats field by field, then assigns the container at offset 16
    /// through aze instead of copying its bytes.
    /// </summary>
    internal static unsafe XamlCanvasData* azd(XamlCanvasData* this_, XamlCanvasData* rhs)
    {
        *(float*) this_ = *(float*) rhs;
        *(float*) ((ulong) this_ + 4UL) = *(float*) ((ulong) rhs + 4UL);
        *(float*) ((ulong) this_ + 8UL) = *(float*) ((ulong) rhs + 8UL);
        *(float*) ((ulong) this_ + 12UL) = *(float*) ((ulong) rhs + 12UL);
        Module1.aze((std.bo*) ((ulong) this_ + 16UL), (std.bo*) ((ulong) rhs + 16UL));
        return this_;
    }

    /// <summary>
    /// Wraps the first-element pointer (offset 0) as an iterator; ahl below does the same with the
    /// end pointer (offset 4).
    /// </summary>
    internal static unsafe std.ft* ahk(std.bl* this_, std.ft* result)
    {
        *(int*) result = *(int*) this_;
        return result;
    }

    internal static unsafe std.ft* ahl(std.bl* this_, std.ft* result)
    {
        *(int*) result = *(int*) ((ulong) this_ + 4UL);
        return result;
    }

    /// <summary>
    /// Appends the double at _Val, growing the storage by one slot through aho when it is full.
    /// </summary>
    internal static unsafe void bhr(std.bl* __this, double* _Val)
    {
        var last = *(double**) ((ulong) __this + 4UL);
        // Tests whether _Val points inside this vector's own elements. Growth may move the storage
        // and leave _Val dangling, so its position is kept as an index.
        if (_Val < last && *(double**) __this <= _Val)
        {
            var index = _Val - *(double**) __this;
            // The vector is full when the end-of-data pointer equals the end-of-capacity pointer
            // at offset 8.
            if (last == *(double**) ((ulong) __this + 8UL))
                Module1.aho(__this, 1U);
            // The source is found again from the possibly new first pointer. With _Val at first +
            // 2, the index is 2 and the read comes from new first + 2.
            var source = *(double**) __this + index;
            var ptr2 = *(double**) ((ulong) __this + 4UL);
            var ptr3 = ptr2;
            var Completed = false;
            try
            {
                if (ptr2 != null)
                    *ptr2 = *source;
                Completed = true;
            }
            finally
            {
                if (!Completed)
                    Module1.delete((void*) ptr3, (void*) ptr2);
            }
            *(double**) ((ulong) __this + 4UL) += 1;
        }
        else
        {
            // Outside values are not affected by reallocation, so the pointer is dereferenced
            // after growth.
            if (last == *(double**) ((ulong) __this + 8UL))
                Module1.aho(__this, 1U);
            var ptr = *(double**) ((ulong) __this + 4UL);
            if (ptr != null)
                *ptr = *_Val;
            *(double**) ((ulong) __this + 4UL) += 1;
        }
    }

    internal static unsafe double* azf(std.ft* this_)
    {
        return *(double**) this_;
    }

    /// <summary>
    /// Advances the iterator by one double in place and returns it.
    /// </summary>
    internal static unsafe std.ft* azg(std.ft* this_)
    {
        *(double**) this_ += 1;
        return this_;
    }

    /// <summary>
    /// Inequality test that compares only the leading int position of each iterator.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool azh(std.bc* _Left, std.bc* _Right)
    {
        var num = (*(int*) _Left == *(int*) _Right ? 1 : 0) != 0 ? 0 : 1;
        return (num != 0);
    }

    /// <summary>
    /// Empty when the first and end pointers at offsets 0 and 4 are equal.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool azi(std.bo* this_)
    {
        return (*(int*) this_ == *(int*) ((ulong) this_ + 4UL));
    }

}
