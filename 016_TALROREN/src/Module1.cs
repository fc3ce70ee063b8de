/*
 * Small static helpers that work on raw pointers to native-layout structures by reading and
 * writing fixed byte offsets, with each pointer, handle and int field held in a 4-byte slot read
 * through int*. The first part covers HRESULT building and checked multiplication, ownership
 * transfer for handles and registry keys, BSTR and VARIANT copies, DBID ordering and
 * error_code/error_condition comparisons. Failures travel as int HRESULTs until AtlThrowHResult
 * turns them into exceptions. The rest are mutex wrappers, console-state copies and accessors into
 * COnLineInfo and CDefaultValues.
 */
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Placement form: size is ignored and the caller's buffer comes back unchanged, so nothing is
    /// allocated; the matching delete below releases nothing either.
    /// </summary>
    internal static unsafe void* @new(uint size, void* _Where)
    {
        return _Where;
    }

    internal static unsafe void delete(void* pointer, void* place)
    {
    }

    /// <summary>
    /// Builds a failure HRESULT from a Win32 code by keeping its low 16 bits and OR-ing in the
    /// constant; for example x = 5 gives 2147942405, which as int is -2147024891.
    /// </summary>
    internal static int HRESULT_FROM_WIN32(uint x)
    {
        uint hr;
        // Zero, and any value whose top bit is set (so it is not positive as int), is returned
        // unchanged instead of being wrapped a second time.
        if ((int)x <= 0)
        {
            hr = x;
        }
        else
        {
            hr = x & 65535u | 2147942400u;
        }
        return (int)hr;
    }

    /// <summary>
    /// _N counts wide chars, so the shift turns it into bytes: 10 chars become 20 bytes. memmove
    /// copes with overlapping ranges.
    /// </summary>
    internal static unsafe char* wmemmove(char* _S1, char* _S2, uint _N)
    {
        return (char*)memmove((void*)_S1, (void*)_S2, _N << 1);
    }

    /// <summary>
    /// The product is formed in 64 bits so an overflow can be seen: 70000 * 3 = 210000 fits and is
    /// stored, but 65536 * 65536 = 4294967296 exceeds the 32-bit maximum.
    /// </summary>
    internal static unsafe int UIntMult(uint* piResult, uint iLeft, uint iRight)
    {
        ulong product = (ulong)iLeft * (ulong)iRight;
        if (product > 4294967295ul)
        {
            // On overflow *piResult is not written, so the caller keeps whatever value it held
            // before.
            return -2147024362;
        }
        *piResult = (uint)product;
        return 0;
    }

    /// <summary>
    /// Same checked multiply as UIntMult, applied to size values.
    /// </summary>
    internal static unsafe int SizeTMult(uint* piResult, uint iLeft, uint iRight)
    {
        ulong product = (ulong)iLeft * (ulong)iRight;
        if (product > 4294967295ul)
        {
            return -2147024362;
        }
        *piResult = (uint)product;
        return 0;
    }

    internal static unsafe void AtlRaiseException(uint dwExceptionCode, uint dwExceptionFlags)
    {
        // Raises with zero arguments and no argument array, so only the code and flags reach the
        // handler.
        RaiseException(dwExceptionCode, dwExceptionFlags, 0u, 0);
    }

    internal static void AtlThrowHResult(int hr)
    {
        // This one code is routed to AfxThrowMemoryException; every other code goes to
        // AfxThrowOleException carrying hr.
        if (hr == -2147024882)
        {
            AfxThrowMemoryException();
        }
        AfxThrowOleException(hr);
    }

    internal static unsafe void ComCriticalSectionConstruct(ATL.CComCriticalSection* self)
    {
    }

    /// <summary>
    /// Returns 0 when psz reports success; when psz returns zero, GetLastError is converted with
    /// the same rule as HRESULT_FROM_WIN32.
    /// </summary>
    internal static unsafe int ComCriticalSectionInit(ATL.CComCriticalSection* self)
    {
        uint error;
        int hr = 0;
        if (psz((_RTL_CRITICAL_SECTION*)self, 0u, 0u) == 0)
        {
            error = GetLastError();
            uint code;
            if ((int)error <= 0)
            {
                code = error;
            }
            else
            {
                code = error & 65535u | 2147942400u;
            }
            hr = (int)code;
        }
        return hr;
    }

    internal static unsafe int ComCriticalSectionTerm(ATL.CComCriticalSection* self)
    {
        // Always reports success; nothing from DeleteCriticalSection is checked.
        DeleteCriticalSection((_RTL_CRITICAL_SECTION*)self);
        return 0;
    }

    internal static unsafe HINSTANCE__* BaseModuleGetInstance(ATL.CAtlBaseModule* self)
    {
        // The module's instance handle sits in the 4-byte slot at offset 4.
        return (HINSTANCE__*)(*(int*)((nint)self + 4));
    }

    internal static unsafe void* Win32HeapAllocate(ATL.CWin32Heap* self, uint nBytes)
    {
        // The heap handle at offset 4 is shared by allocate, free and size, and all three pass
        // flags 0.
        return HeapAlloc(*(int*)((nint)self + 4), 0u, nBytes);
    }

    internal static unsafe void Win32HeapFree(ATL.CWin32Heap* self, void* p)
    {
        // A null pointer is skipped, so freeing null does nothing.
        if (p != null)
        {
            HeapFree(*(int*)((nint)self + 4), 0u, p);
        }
    }

    internal static unsafe uint Win32HeapGetSize(ATL.CWin32Heap* self, void* p)
    {
        return HeapSize(*(int*)((nint)self + 4), 0u, p);
    }

    // Assigns one CComBSTR to another
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe ATL.CComBSTR* BstrAssign(ATL.CComBSTR* self, ATL.CComBSTR* src)
    {
        // Self receives the copy before the check. A null source yields null with no error; only a
        // non-null source whose copy came back null throws, with the code AtlThrowHResult maps to
        // a memory exception.
        char* copy = BstrCopy(src);
        *(int*)self = (int)copy;
        if (*(int*)src != 0 && copy == null)
        {
            AtlThrowHResult(-2147024882);
        }
        return self;
    }

    // Makes a copy of the BSTR in the CComBSTR object
    internal static unsafe char* BstrCopy(ATL.CComBSTR* self)
    {
        // A null BSTR yields null. Otherwise a new string is allocated with the source's byte
        // length from SysStringByteLen, so every byte is copied, embedded zeros included.
        uint value = (uint)(*(int*)self);
        if (value == 0u)
        {
            return null;
        }
        if (value != 0u)
        {
            return SysAllocStringByteLen(*(int*)self, SysStringByteLen(value));
        }
        return SysAllocStringByteLen(0, 0u);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool BstrIsNull(ATL.CComBSTR* self)
    {
        // Tests only the stored pointer; an allocated empty string counts as not null.
        return *(int*)self == 0;
    }

    /// <summary>
    /// The type tag at offset 0 is cleared first, so VariantCopy, which clears its destination
    /// before copying, finds nothing to release.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe ATL.CComVariant* VariantAssign(ATL.CComVariant* self, ATL.CComVariant* varSrc)
    {
        *(short*)self = 0;
        int hr = VariantCopy((tagVARIANT*)self, (tagVARIANT*)varSrc);
        if (hr < 0)
        {
            *(short*)self = 10;
            *(int*)((nint)self + 8) = hr;
            AtlThrowHResult(hr);
        }
        return self;
    }

    internal static unsafe int VariantCopyFrom(ATL.CComVariant* self, tagVARIANT* pSrc)
    {
        // No tag reset and no throw: whatever the destination held goes to VariantCopy as it is,
        // and the caller gets hr back.
        return VariantCopy((tagVARIANT*)self, pSrc);
    }

    internal static unsafe void VariantInternalCopy(ATL.CComVariant* self, tagVARIANT* pSrc)
    {
        // Unlike VariantAssign, the tag is not reset before copying; failure is handled the same
        // way.
        int hr = VariantCopy((tagVARIANT*)self, pSrc);
        if (hr < 0)
        {
            *(short*)self = 10;
            *(int*)((nint)self + 8) = hr;
            AtlThrowHResult(hr);
        }
    }

    /// <summary>
    /// Zeroes every field except the one at offset 12, which becomes 2. The manager pointer at
    /// offset 0 stays zero until NilStringDataSetManager fills it.
    /// </summary>
    internal static unsafe ATL.CNilStringData* NilStringDataConstruct(ATL.CNilStringData* self)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 12) = 2;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        *(short*)((nint)self + 16) = 0;
        *(short*)((nint)self + 18) = 0;
        return self;
    }

    internal static unsafe void NilStringDataSetManager(ATL.CNilStringData* self, ATL.IAtlStringMgr* pMgr)
    {
        *(int*)self = (int)pMgr;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe ATL.CFileTimeSpan* FileTimeSpanAssign(ATL.CFileTimeSpan* self, ATL.CFileTimeSpan* span)
    {
        *(long*)self = *(long*)span;
        return self;
    }

    internal static int _AfxInitManaged()
    {
        return 0;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe CArchive* ArchiveAssign(CArchive* self, CArchive* arSrc)
    {
        // Only the member at offset 20 is acted on, through ptf.
        ptf((ATL.dn*)((nint)self + 20));
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe CDumpContext* DumpContextAssign(CDumpContext* self, CDumpContext* dcSrc)
    {
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe ATL.CHandle* HandleAssign(ATL.CHandle* self, ATL.CHandle* h)
    {
        // Moves ownership: the handle is read into a local before the source is zeroed. With self
        // == h, the slot is zeroed and then refilled from the local, so the handle survives.
        void* handle = (void*)(*(int*)h);
        *(int*)h = 0;
        *(int*)self = (int)handle;
        return self;
    }

    /// <summary>
    /// Overwrites the stored value without acting on the previous one.
    /// </summary>
    internal static unsafe void HandleAttach(ATL.CHandle* self, void* h)
    {
        *(int*)self = (int)h;
    }

    internal static unsafe void* HandleDetach(ATL.CHandle* self)
    {
        // Returns the handle and zeroes the slot, so this object no longer holds it.
        int handle = *(int*)self;
        *(int*)self = 0;
        return (void*)handle;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe ATL.CRegKey* RegKeyAssign(ATL.CRegKey* self, ATL.CRegKey* key)
    {
        HKEY__* hKey;
        ATL.CAtlTransactionManager* transactionManager;
        // The key, the value at offset 4 and the transaction manager at offset 8 are saved to
        // locals before the source is cleared. Self-assignment therefore ends with all three
        // intact, the same way HandleAssign does.
        uint samWow64 = (uint)(*(int*)((nint)key + 4));
        transactionManager = (ATL.CAtlTransactionManager*)(*(int*)((nint)key + 8));
        hKey = (HKEY__*)(*(int*)key);
        *(int*)key = 0;
        *(int*)((nint)key + 4) = 0;
        *(int*)((nint)key + 8) = 0;
        *(int*)self = (int)hKey;
        *(int*)((nint)self + 4) = (int)samWow64;
        *(int*)((nint)self + 8) = (int)transactionManager;
        return self;
    }

    internal static unsafe HKEY__* RegKeyDetach(ATL.CRegKey* self)
    {
        // Returns the key and zeroes all three fields, so no other field stays tied to the
        // released key.
        int hKey = *(int*)self;
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        return (HKEY__*)hKey;
    }

    /// <summary>
    /// Stores the key and zeroes the other two fields, so nothing stale from the previous key
    /// remains.
    /// </summary>
    internal static unsafe void RegKeyAttach(ATL.CRegKey* self, HKEY__* hKey)
    {
        *(int*)self = (int)hKey;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
    }

    internal static unsafe int WinModuleInit(ATL._ATL_WIN_MODULE70* pWinModule)
    {
        // A null pointer and a first field other than 44 both fail with the same code before
        // anything is written.
        if (pWinModule == null)
        {
            return -2147024809;
        }
        if (*(int*)pWinModule != 44)
        {
            return -2147024809;
        }
        *(int*)((nint)pWinModule + 28) = 0;
        // The field at offset 28 is cleared, and the critical section embedded at offset 4 is
        // initialized; its HRESULT becomes the result.
        return ComCriticalSectionInit((ATL.CComCriticalSection*)((nint)pWinModule + 4));
    }

    internal static unsafe ATL.IAtlStringMgr* StringMgrAsInterface(ATL.CAtlStringMgr* self)
    {
        // Returns the same address reinterpreted as the interface pointer; nothing is counted or
        // copied.
        return (ATL.IAtlStringMgr*)self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool InitializeModule()
    {
        // Both initializers run iaq; only the second also sets awp.
        iaq();
        return true;
    }

    internal static unsafe void InitializeModuleAndMark()
    {
        iaq();
        awp = true;
    }

    /// <summary>
    /// Values up to int.MaxValue are copied, so 5 gives 5 and 0. 3000000000 gives -1 and the
    /// failure code, so *piResult is always written.
    /// </summary>
    internal static unsafe int UIntPtrToInt(uint uOperand, int* piResult)
    {
        int hr;
        if (uOperand <= 2147483647u)
        {
            *piResult = (int)uOperand;
            hr = 0;
        }
        else
        {
            *piResult = -1;
            hr = -2147024362;
        }
        return hr;
    }

    internal static double hypot(double x, double y)
    {
        return _hypot(x, y);
    }

    /// <summary>
    /// A DBID is a gid at offset 0 and an iid at offset 4; the DBIDRef helpers below use the same
    /// layout.
    /// </summary>
    internal static unsafe LordelinDBID* DbidConstruct(LordelinDBID* self, uint _gid, uint _iid)
    {
        *(int*)self = (int)_gid;
        *(int*)((nint)self + 4) = (int)_iid;
        return self;
    }

    internal static unsafe LordelinDBID* DbidCopyTo(LordelinDBID* self, LordelinDBID* target)
    {
        *(int*)target = *(int*)self;
        *(int*)((nint)target + 4) = *(int*)((nint)self + 4);
        return target;
    }

    internal static unsafe LordelinDBID* DbidCopyTo(LordelinDBID* self, LordelinDBID* target, int order)
    {
        *(int*)target = *(int*)self;
        *(int*)((nint)target + 4) = *(int*)((nint)self + 4);
        return target;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool DbidLessThan(LordelinDBID* self, LordelinDBID* id)
    {
        uint rightGid;
        uint leftGid = (uint)(*(int*)self);
        rightGid = (uint)(*(int*)id);
        if (leftGid == rightGid)
        {
            // Because the compare is unsigned, an iid stored as a negative int sorts above every
            // positive one.
            return (uint)(*(int*)((nint)self + 4)) < (uint)(*(int*)((nint)id + 4));
        }
        return leftGid < rightGid;
    }

    /// <summary>
    /// Returns 1 or 0 as int, and only when both halves match.
    /// </summary>
    internal static unsafe int DbidEquals(LordelinDBID* self, LordelinDBID* theID)
    {
        int result;
        if (*(int*)self == *(int*)theID && *(int*)((nint)self + 4) == *(int*)((nint)theID + 4))
        {
            result = 1;
        }
        else
        {
            result = 0;
        }

        return result;
    }

    /// <summary>
    /// Gives the all-zero pair that DbidIsNull reports as null; DbidClear does the same.
    /// </summary>
    internal static unsafe void DbidReset(LordelinDBID* self)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool DbidIsNull(LordelinDBID* self)
    {
        int result;
        // Null means both halves are zero; a zero gid with a nonzero iid is not null.
        if (0 == *(int*)self && 0 == *(int*)((nint)self + 4))
        {
            result = 1;
        }
        else
        {
            result = 0;
        }

        return (sbyte)result != 0;
    }

    internal static unsafe void DbidClear(LordelinDBID* self)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
    }

    internal static unsafe DBIDRef* DbidRefConstruct(DBIDRef* self, uint _gid, uint _iid)
    {
        *(int*)self = (int)_gid;
        *(int*)((nint)self + 4) = (int)_iid;
        return self;
    }

    /// <summary>
    /// Copies both halves of the DBID, so the reference holds values, not a pointer to dbid.
    /// </summary>
    internal static unsafe DBIDRef* DbidRefConstruct(DBIDRef* self, LordelinDBID* dbid)
    {
        *(int*)self = *(int*)dbid;
        *(int*)((nint)self + 4) = *(int*)((nint)dbid + 4);
        return self;
    }

    /// <summary>
    /// Holds no resources, so there is nothing to release.
    /// </summary>
    internal static unsafe void DbidRefDestruct(DBIDRef* self)
    {
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool DbidRefLessThan(DBIDRef* self, LordelinDBID* id)
    {
        uint rightGid;
        uint leftGid = (uint)(*(int*)self);
        rightGid = (uint)(*(int*)id);
        // Same ordering as DbidLessThan, so a DBIDRef and a LordelinDBID sort consistently.
        if (leftGid == rightGid)
        {
            return (uint)(*(int*)((nint)self + 4)) < (uint)(*(int*)((nint)id + 4));
        }
        return leftGid < rightGid;
    }

    internal static unsafe int DbidRefEquals(DBIDRef* self, LordelinDBID* theID)
    {
        int result;
        // Same rule as DbidEquals: 1 only when gid and iid both match.
        if (*(int*)self == *(int*)theID && *(int*)((nint)self + 4) == *(int*)((nint)theID + 4))
        {
            result = 1;
        }
        else
        {
            result = 0;
        }

        return result;
    }

    internal static unsafe DBIDRef* DbidRefAssign(DBIDRef* self, LordelinDBID* dbid)
    {
        *(int*)self = *(int*)dbid;
        *(int*)((nint)self + 4) = *(int*)((nint)dbid + 4);
        return self;
    }

    internal static unsafe void DbidRefReset(DBIDRef* self)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
    }

    /// <summary>
    /// Valid needs a gid above zero (unsigned) and an iid either above 48 or exactly 16. (1,16) and
    /// (1,49) pass, (1,48) fails, and (0,100) fails on the gid.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool DbidIsValidObject(LordelinDBID* self)
    {
        int result = 0;
        if (0u < (uint)(*(int*)self))
        {
            uint instanceId = (uint)(*(int*)((nint)self + 4));
            if (48u < instanceId || 16u == instanceId)
            {
                result = 1;
            }
        }
        return result != 0;
    }
    
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.exception_ptr* ExceptionPtrAssign(std.exception_ptr* self, std.exception_ptr* _Rhs)
    {
        // All work, including any reference handling, is done by __ExceptionPtrCopy.
        __ExceptionPtrCopy((void*)self, (void*)_Rhs);
        return self;
    }
    
    internal static unsafe char* WideCharTraitsMove(char* _First1, char* _First2, uint _Count)
    {
        char* result;
        // A zero count returns the destination without calling memmove; otherwise the count is
        // doubled into bytes, as in wmemmove.
        if (_Count == 0u)
        {
            result = _First1;
        }
        else
        {
            result = (char*)memmove((void*)_First1, (void*)_First2, _Count << 1);
        }

        return result;
    }

    internal static unsafe void WideCharTraitsAssign(char* _Left, char* _Right)
    {
        *(ushort*)_Left = *(ushort*)_Right;
    }

    /// <summary>
    /// Counts bytes up to the first zero: "abc" gives 3.
    /// </summary>
    internal static unsafe uint CharTraitsLength(sbyte* _First)
    {
        sbyte* ptr;
        uint result;
        // The empty case is needed because the do-while advances before it tests, so without it
        // the terminator at _First would be skipped.
        if (*_First == 0)
        {
            result = 0u;
        }
        else
        {
            ptr = _First;
            do
            {
                ptr += 1;
            }
            while (*ptr != 0);
            result = (uint)(int)(ptr - _First);
        }

        return result;
    }

    internal static unsafe sbyte* CharTraitsMove(sbyte* _First1, sbyte* _First2, uint _Count)
    {
        sbyte* result;
        if (_Count == 0u)
        {
            result = _First1;
        }
        else
        {
            // Narrow chars are one byte each, so the count goes to memmove unscaled.
            result = (sbyte*)memmove((void*)_First1, (void*)_First2, (uint)(int)_Count);
        }

        return result;
    }

    internal static unsafe void CharTraitsAssign(sbyte* _Left, sbyte* _Right)
    {
        *_Left = *_Right;
    }

    internal static unsafe void IteratorBaseDelete(std._Iterator_base0* self, void* memory)
    {
    }

    /// <summary>
    /// Copies the parent's first field into the iterator; a null parent leaves the iterator
    /// unchanged.
    /// </summary>
    internal static unsafe void IteratorBaseAdopt(std._Iterator_base12* self, std._Container_base12* _Parent)
    {
        if (_Parent != null)
        {
            *(int*)self = *(int*)_Parent;
        }
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.fo* TrivialAssign(std.fo* self, std.fo* other)
    {
        return self;
    }

    internal static unsafe void RuntimeErrorDestruct(std.runtime_error* self)
    {
        ptz((std.exception*)self);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ErrorCategoryEquals(std.error_category* self, std.error_category* _Right)
    {
        // Categories match only by address identity, never by content.
        return (byte)(self == _Right ? 1 : 0) != 0;
    }

    internal static unsafe int ErrorCodeValue(std.error_code* self)
    {
        // error_code keeps its value at offset 0 and its category pointer at offset 4, the same
        // layout as error_condition.
        return *(int*)self;
    }

    internal static unsafe std.error_category* ErrorCodeCategory(std.error_code* self)
    {
        return (std.error_category*)(*(int*)((nint)self + 4));
    }

    internal static unsafe std.error_condition* ErrorConditionConstruct(std.error_condition* self, int _Val, std.error_category* _Cat)
    {
        *(int*)self = _Val;
        *(int*)((nint)self + 4) = (int)_Cat;
        return self;
    }

    internal static unsafe int ErrorConditionValue(std.error_condition* self)
    {
        return *(int*)self;
    }

    internal static unsafe std.error_category* ErrorConditionCategory(std.error_condition* self)
    {
        return (std.error_category*)(*(int*)((nint)self + 4));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ErrorConditionEquals(std.error_condition* self, std.error_condition* _Right)
    {
        int result;
        // Category pointers are compared before values, so conditions match only when both the
        // category address and the number agree.
        if ((byte)(*(int*)((nint)self + 4) == *(int*)((nint)_Right + 4) ? 1 : 0) != 0 && *(int*)self == *(int*)_Right)
        {
            result = 1;
        }
        else
        {
            result = 0;
        }

        return (sbyte)result != 0;
    }

    /// <summary>
    /// Builds a condition from the given value and this category itself, with no remapping.
    /// </summary>
    internal static unsafe std.error_condition* ErrorCategoryDefaultCondition(std.error_category* self, std.error_condition* condition, int _Errval)
    {
        *(int*)condition = _Errval;
        *(int*)((nint)condition + 4) = (int)self;
        return condition;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ErrorCategoryEquivalent(std.error_category* self, std.error_code* _Code, int _Errval)
    {
        int result;
        // True only when the code's category slot holds this category's address and its value
        // equals _Errval; value 5 under another category is false.
        if ((byte)((nint)self == *(int*)((nint)_Code + 4) ? 1 : 0) != 0 && *(int*)_Code == _Errval)
        {
            result = 1;
        }
        else
        {
            result = 0;
        }

        return (sbyte)result != 0;
    }

    internal static unsafe void SystemErrorBaseDestruct(std._System_error* self)
    {
        // Each of these destructors hands the object to ptz as its exception base.
        ptz((std.exception*)self);
    }

    internal static unsafe void SystemErrorDestruct(std.system_error* self)
    {
        ptz((std.exception*)self);
    }

    internal static unsafe void IosFailureDestruct(std.ios_base.failure* self)
    {
        ptz((std.exception*)self);
    }

    internal static unsafe std._Ignore* IgnoreConstruct(std._Ignore* self)
    {
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.gb* TrivialAssign(std.gb* self, std.gb* other)
    {
        return self;
    }
    
    /// <summary>
    /// Copies seven 4-byte fields, 28 bytes in all, writing offset 0 last; ConsoleStateCopy does
    /// exactly the same.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe CONSOLE_STATE* ConsoleStateAssign(CONSOLE_STATE* self, CONSOLE_STATE* cs)
    {
        *(int*)((nint)self + 4) = *(int*)((nint)cs + 4);
        *(int*)((nint)self + 8) = *(int*)((nint)cs + 8);
        *(int*)((nint)self + 12) = *(int*)((nint)cs + 12);
        *(int*)((nint)self + 16) = *(int*)((nint)cs + 16);
        *(int*)((nint)self + 20) = *(int*)((nint)cs + 20);
        *(int*)((nint)self + 24) = *(int*)((nint)cs + 24);
        *(int*)self = *(int*)cs;
        return self;
    }

    internal static unsafe CONSOLE_STATE* ConsoleStateCopy(CONSOLE_STATE* self, CONSOLE_STATE* cs)
    {
        *(int*)((nint)self + 4) = *(int*)((nint)cs + 4);
        *(int*)((nint)self + 8) = *(int*)((nint)cs + 8);
        *(int*)((nint)self + 12) = *(int*)((nint)cs + 12);
        *(int*)((nint)self + 16) = *(int*)((nint)cs + 16);
        *(int*)((nint)self + 20) = *(int*)((nint)cs + 20);
        *(int*)((nint)self + 24) = *(int*)((nint)cs + 24);
        *(int*)self = *(int*)cs;
        return self;
    }
    
    /// <summary>
    /// Copies ten floats, 40 bytes, field by field.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe LOAD_CATS* LoadCatsAssign(LOAD_CATS* self, LOAD_CATS* lc)
    {
        *(float*)self = *(float*)lc;
        *(float*)((nint)self + 4) = *(float*)((nint)lc + 4);
        *(float*)((nint)self + 8) = *(float*)((nint)lc + 8);
        *(float*)((nint)self + 12) = *(float*)((nint)lc + 12);
        *(float*)((nint)self + 16) = *(float*)((nint)lc + 16);
        *(float*)((nint)self + 20) = *(float*)((nint)lc + 20);
        *(float*)((nint)self + 24) = *(float*)((nint)lc + 24);
        *(float*)((nint)self + 28) = *(float*)((nint)lc + 28);
        *(float*)((nint)self + 32) = *(float*)((nint)lc + 32);
        *(float*)((nint)self + 36) = *(float*)((nint)lc + 36);
        return self;
    }

    internal static unsafe int MutexCreate(SMutex* self, int index)
    {
        *(int*)((nint)self + 4) = CreateMutexW(0, 0, 0);
        int result;
        if (*(int*)((nint)self + 4) == 0)
        {
            result = 0;
        }
        else
        {
            result = 1;
        }

        return result;
    }

    internal static unsafe void MutexClose(SMutex* self)
    {
        // CloseHandle runs only for a nonzero handle, and the slot is zeroed either way, so a
        // second call skips the close.
        if (*(int*)((nint)self + 4) != 0)
        {
            CloseHandle(*(int*)((nint)self + 4));
        }
        *(int*)((nint)self + 4) = 0;
    }

    internal static unsafe uint MutexWait(SMutex* self, int index, uint timeout)
    {
        // Returns the raw wait result unchanged; the caller has to interpret it.
        return WaitForSingleObject(*(int*)((nint)self + 4), timeout);
    }

    internal static unsafe int MutexRelease(SMutex* self, int index)
    {
        // Returns ReleaseMutex's result directly, nonzero on success.
        return ReleaseMutex(*(int*)((nint)self + 4));
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe SSync* TrivialAssign(SSync* self, SSync* other)
    {
        return self;
    }

    /// <summary>
    /// Six fields start at -1, and the three words of the list at offset 24 start at zero.
    /// </summary>
    internal static unsafe CAllConsolesState* AllConsolesStateConstruct(CAllConsolesState* self)
    {
        *(int*)self = -1;
        *(int*)((nint)self + 4) = -1;
        *(int*)((nint)self + 8) = -1;
        *(int*)((nint)self + 12) = -1;
        *(int*)((nint)self + 16) = -1;
        *(int*)((nint)self + 20) = -1;
        std.jb* list = (std.jb*)((nint)self + 24);
        *(int*)list = 0;
        *(int*)((nint)list + 4) = 0;
        *(int*)((nint)list + 8) = 0;
        return self;
    }

    internal static unsafe void AllConsolesStateDestruct(CAllConsolesState* self)
    {
        // Only the list at offset 24 needs releasing; the six ints hold nothing.
        imm((std.jb*)((nint)self + 24));
    }

    /// <summary>
    /// Copies six ints from reply offsets 16 to 36, then hands each entry, starting at offset 44,
    /// to iku together with the list at offset 24. The list is not initialized here.
    /// </summary>
    internal static unsafe CAllConsolesState* AllConsolesStateFromReply(CAllConsolesState* self, GetModulesStateReply* gms)
    {
        *(int*)self = *(int*)((nint)gms + 16);
        *(int*)((nint)self + 4) = *(int*)((nint)gms + 20);
        *(int*)((nint)self + 8) = *(int*)((nint)gms + 24);
        *(int*)((nint)self + 12) = *(int*)((nint)gms + 28);
        *(int*)((nint)self + 16) = *(int*)((nint)gms + 32);
        *(int*)((nint)self + 20) = *(int*)((nint)gms + 36);
        GetModulesStateReply* entry;
        int count = 0;
        // The entry count comes from offset 40; zero or a negative count leaves the list
        // untouched.
        if (0 < *(int*)((nint)gms + 40))
        {
            CAllConsolesState* list = (CAllConsolesState*)((nint)self + 24);
            entry = (GetModulesStateReply*)((nint)gms + 44);
            do
            {
                iku((std.jb*)list, (CONSOLE_STATE*)entry);
                count = count + 1;
                // Steps 28 bytes per entry, the size of one CONSOLE_STATE. A count of 2 reads
                // entries at offsets 44 and 72.
                entry = (GetModulesStateReply*)((nint)entry + 28);
            }
            while (count < *(int*)((nint)gms + 40));
        }

        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe CAllConsolesState* AllConsolesStateAssign(CAllConsolesState* self, CAllConsolesState* other)
    {
        *(int*)self = *(int*)other;
        *(int*)((nint)self + 4) = *(int*)((nint)other + 4);
        *(int*)((nint)self + 8) = *(int*)((nint)other + 8);
        *(int*)((nint)self + 12) = *(int*)((nint)other + 12);
        *(int*)((nint)self + 16) = *(int*)((nint)other + 16);
        *(int*)((nint)self + 20) = *(int*)((nint)other + 20);
        // Assign copies the six ints and passes the lists to ikp; AllConsolesStateCopy does the
        // same but uses ikr for the lists.
        ikp((std.jb*)((nint)self + 24), (std.jb*)((nint)other + 24));
        return self;
    }

    internal static unsafe CAllConsolesState* AllConsolesStateCopy(CAllConsolesState* self, CAllConsolesState* other)
    {
        *(int*)self = *(int*)other;
        *(int*)((nint)self + 4) = *(int*)((nint)other + 4);
        *(int*)((nint)self + 8) = *(int*)((nint)other + 8);
        *(int*)((nint)self + 12) = *(int*)((nint)other + 12);
        *(int*)((nint)self + 16) = *(int*)((nint)other + 16);
        *(int*)((nint)self + 20) = *(int*)((nint)other + 20);
        ikr((std.jb*)((nint)self + 24), (std.jb*)((nint)other + 24));
        return self;
    }
    
    internal static unsafe CCriticalSection* OnLineInfoGetLock(COnLineInfo* self)
    {
        // The lock is embedded in the object, so this returns an address inside it and creates
        // nothing.
        return (CCriticalSection*)((nint)self + 35456);
    }
    
    internal static unsafe int OnLineInfoGetTotalCount(COnLineInfo* self)
    {
        // The total at offset 1032 is the bound OnLineInfoIsAtEnd compares the index at offset
        // 1028 against.
        return *(int*)((nint)self + 1032);
    }

    internal static unsafe uint OnLineInfoGetFirstRate(COnLineInfo* self)
    {
        return (uint)(*(int*)((nint)self + 35436));
    }
    
    internal static unsafe uint OnLineInfoGetSecondRate(COnLineInfo* self)
    {
        return (uint)(*(int*)((nint)self + 35440));
    }

    internal static unsafe void OnLineInfoSetFirstRate(COnLineInfo* self, uint rate)
    {
        *(int*)((nint)self + 35436) = (int)rate;
    }

    internal static unsafe void OnLineInfoSetSecondRate(COnLineInfo* self, uint rate)
    {
        *(int*)((nint)self + 35440) = (int)rate;
    }

    internal static unsafe int OnLineInfoGetValue1(COnLineInfo* self)
    {
        return *(int*)((nint)self + 35412);
    }

    internal static unsafe int OnLineInfoGetValue2(COnLineInfo* self)
    {
        return *(int*)((nint)self + 35416);
    }
    
    internal static unsafe SERVER_STATE OnLineInfoGetServerState(COnLineInfo* self)
    {
        // The int at offset 35444 is cast straight to SERVER_STATE with no range check.
        return (SERVER_STATE)(*(int*)((nint)self + 35444));
    }
    
    internal static unsafe _SYSTEMTIME* OnLineInfoGetTime(COnLineInfo* self)
    {
        return (_SYSTEMTIME*)((nint)self + 35488);
    }
    
    internal static unsafe int* OnLineInfoGetValueRef1(COnLineInfo* self)
    {
        return (int*)((nint)self + 35504);
    }
    
    internal static unsafe int* OnLineInfoGetValueRef2(COnLineInfo* self)
    {
        return (int*)((nint)self + 35508);
    }

    /// <summary>
    /// The text buffer starts at offset 4 and pts is called with 253 as its size. When pts returns
    /// false, the first char is zeroed so the caller still gets a terminated empty string.
    /// </summary>
    internal static unsafe char* OnLineInfoGetText(COnLineInfo* self)
    {
        COnLineInfo* result = (COnLineInfo*)((nint)self + 4);
        if (!pts(self, 253u, (char*)result))
        {
            *(short*)result = 0;
        }
        return (char*)result;
    }
    
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool OnLineInfoIsAtEnd(COnLineInfo* self)
    {
        // At the end means the current index equals the total count; an index past the total does
        // not count as at the end.
        return (byte)(*(int*)((nint)self + 1028) == *(int*)((nint)self + 1032) ? 1 : 0) != 0;
    }

    internal static unsafe int OnLineInfoGetStatusByte(COnLineInfo* self)
    {
        // The status byte is widened to int, so the result is always in 0 to 255.
        return *(byte*)((nint)self + 1024);
    }

    internal static unsafe int OnLineInfoGetCurrentIndex(COnLineInfo* self)
    {
        return *(int*)((nint)self + 1028);
    }
    
    internal static unsafe RequestMsg* OnLineInfoGetRequest(COnLineInfo* self)
    {
        // The request and reply are buffers inside the object; the returned addresses stay valid
        // only as long as self does.
        return (RequestMsg*)((nint)self + 18958);
    }
    
    internal static unsafe ReplyMsg* OnLineInfoGetReply(COnLineInfo* self)
    {
        return (ReplyMsg*)((nint)self + 2574);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool OnLineInfoGetFlag1(COnLineInfo* self)
    {
        // The five flags are consecutive bytes at offsets 35348 to 35352, each read as nonzero =
        // true.
        return *(byte*)((nint)self + 35348) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool OnLineInfoGetFlag2(COnLineInfo* self)
    {
        return *(byte*)((nint)self + 35349) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool OnLineInfoGetFlag3(COnLineInfo* self)
    {
        return *(byte*)((nint)self + 35350) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool OnLineInfoGetFlag4(COnLineInfo* self)
    {
        return *(byte*)((nint)self + 35351) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool OnLineInfoGetFlag5(COnLineInfo* self)
    {
        return *(byte*)((nint)self + 35352) != 0;
    }

    internal static unsafe int OnLineInfoGetCount1(COnLineInfo* self)
    {
        // Count1 to Count10 are consecutive ints from offset 35356 to 35392.
        return *(int*)((nint)self + 35356);
    }

    internal static unsafe int OnLineInfoGetCount2(COnLineInfo* self)
    {
        return *(int*)((nint)self + 35360);
    }

    internal static unsafe int OnLineInfoGetCount3(COnLineInfo* self)
    {
        return *(int*)((nint)self + 35364);
    }

    internal static unsafe int OnLineInfoGetCount4(COnLineInfo* self)
    {
        return *(int*)((nint)self + 35368);
    }

    internal static unsafe int OnLineInfoGetCount5(COnLineInfo* self)
    {
        return *(int*)((nint)self + 35372);
    }

    internal static unsafe int OnLineInfoGetCount6(COnLineInfo* self)
    {
        return *(int*)((nint)self + 35376);
    }

    internal static unsafe int OnLineInfoGetCount7(COnLineInfo* self)
    {
        return *(int*)((nint)self + 35380);
    }

    internal static unsafe int OnLineInfoGetCount8(COnLineInfo* self)
    {
        return *(int*)((nint)self + 35384);
    }

    internal static unsafe int OnLineInfoGetCount9(COnLineInfo* self)
    {
        return *(int*)((nint)self + 35388);
    }

    internal static unsafe int OnLineInfoGetCount10(COnLineInfo* self)
    {
        return *(int*)((nint)self + 35392);
    }

    internal static unsafe uint OnLineInfoGetSetting1(COnLineInfo* self)
    {
        return (uint)(*(int*)((nint)self + 35400));
    }

    internal static unsafe uint OnLineInfoGetSetting2(COnLineInfo* self)
    {
        return (uint)(*(int*)((nint)self + 35404));
    }

    internal static unsafe int OnLineInfoGetCount11(COnLineInfo* self)
    {
        // Count11 is at offset 35396, between Count10 and Setting1, so the numbering does not
        // follow the layout.
        return *(int*)((nint)self + 35396);
    }
    
    internal static unsafe int OnLineInfoGetCount12(COnLineInfo* self)
    {
        return *(int*)((nint)self + 35408);
    }
    
    internal static unsafe uint DefaultValuesGetSetting1(CDefaultValues* self)
    {
        return (uint)(*(int*)((nint)self + 32));
    }

    internal static unsafe int DefaultValuesGetSetting2(CDefaultValues* self)
    {
        return *(int*)((nint)self + 36);
    }

    internal static unsafe int DefaultValuesGetSetting3(CDefaultValues* self)
    {
        return *(int*)((nint)self + 44);
    }

    internal static unsafe int DefaultValuesGetSetting4(CDefaultValues* self)
    {
        // Always returns 0 without reading self.
        return 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool DefaultValuesGetFlag1(CDefaultValues* self)
    {
        return *(byte*)((nint)self + 64) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool DefaultValuesGetFlag2(CDefaultValues* self)
    {
        return *(byte*)((nint)self + 65) != 0;
    }

    /// <summary>
    /// Writes the same byte at offset 65 that DefaultValuesGetFlag2 reads.
    /// </summary>
    internal static unsafe void DefaultValuesSetFlag2(CDefaultValues* self, [MarshalAs(UnmanagedType.U1)] bool value)
    {
        *(bool*)((nint)self + 65) = value;
    }

    internal static unsafe int DefaultValuesGetSetting5(CDefaultValues* self)
    {
        return *(int*)((nint)self + 56);
    }

    internal static unsafe int DefaultValuesGetSetting6(CDefaultValues* self)
    {
        return *(int*)((nint)self + 60);
    }
}
