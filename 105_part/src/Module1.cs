/*
 * Low-level helpers for a 32-bit native data layer that work on raw pointers at fixed byte
 * offsets. They release OLE DB property sets, accessor buffers and COM allocations, fill binding
 * records, open and bind rowsets, and carry out string, vector and tree operations. Vectors are
 * three pointers at offsets 0, 4 and 8: first element, one past the last element, and end of
 * storage. Sizes divide last minus first by the element size, and release routines free the
 * storage and then zero all three pointers. Rowset wrappers keep their interface pointer in a slot
 * just past an accessor block, and teardown works through that accessor before the slot is
 * handled.
 */
using std;
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// Return Type: void
    ///i: CDBPropSet*
    internal static unsafe void dgd(ATL.CDBPropSet* i)
    {
        int offset;
        uint index = 0;
        // The property count sits at byte 4 and the array pointer at byte 0; each entry is 52
        // bytes with a VARIANT at entry offset 36. A zero count skips the loop, so an empty set
        // only frees its array. Example: a count of 2 clears the variants at array+36 and
        // array+88.
        if (0 < (uint)*(int*)(((byte*)i) + 4))
        {
            offset = 0;
            for (; ; )
            {
                // Each entry's VARIANT is cleared before the array is freed, so any memory or
                // interface it holds is released first.
                VariantClear((tagVARIANT*)(*(int*)i + offset + 36));
                index = index + 1;
                offset = offset + 52;
                if (index >= (uint)*(int*)(((byte*)i) + 4))
                    break;
            }
        }
        // The array pointer at byte 0 is freed but not zeroed, so the set must not be released
        // again or reused afterward.
        CoTaskMemFree((void*)*(int*)i);
    }

    /// Return Type: void
    ///pBinding: tagDBBINDING*
    ///nOrdinal: ULONG->unsigned int
    ///wType: DBTYPE->_tagDBTYPEENUM
    ///nLength: ULONG->unsigned int
    ///nPrecision: BYTE->unsigned char
    ///nScale: BYTE->unsigned char
    ///eParamIO: _tagDBPARAMIOENUM
    ///nDataOffset: ULONG->unsigned int
    ///nLengthOffset: ULONG->unsigned int
    ///nStatusOffset: ULONG->unsigned int
    ///pdbobject: tagDBOBJECT*
    internal static unsafe void dgj(tagDBBINDING* pBinding, uint nOrdinal, ushort wType, uint nLength, byte nPrecision, byte nScale, uint eParamIO, uint nDataOffset, uint nLengthOffset, uint nStatusOffset, tagDBOBJECT* pdbobject)
    {
        // dnu throws for every code, so a null binding never reaches the writes below.
        if ((pBinding == null))
        {
            dnu(-2147467259);
        }
        // If bit 16384 of wType is set, the field at byte 32 gets 1; any other type gets 0.
        if (((ushort)((wType & 16384)) != 0))
        {
            *(int*)(((byte*)pBinding) + 32) = 1;
        }
        else
        {
            *(int*)(((byte*)pBinding) + 32) = 0;
        }
        *(int*)(((byte*)pBinding) + 20) = ((int)(pdbobject));
        *(int*)(((byte*)pBinding) + 36) = ((int)(eParamIO));
        *(int*)pBinding = ((int)(nOrdinal));
        *(ushort*)(((byte*)pBinding) + 48) = wType;
        *(byte*)(((byte*)pBinding) + 50) = nPrecision;
        *(byte*)(((byte*)pBinding) + 51) = nScale;
        *(int*)(((byte*)pBinding) + 44) = 0;
        *(int*)(((byte*)pBinding) + 4) = ((int)(nDataOffset));
        *(int*)(((byte*)pBinding) + 8) = 0;
        *(int*)(((byte*)pBinding) + 12) = 0;
        *(int*)(((byte*)pBinding) + 16) = 0;
        *(int*)(((byte*)pBinding) + 24) = 0;
        *(int*)(((byte*)pBinding) + 40) = ((int)(nLength));
        *(int*)(((byte*)pBinding) + 28) = 1;
        // The field at byte 28 starts as 1. A non-zero length offset makes it 3 and stores that
        // offset at byte 8. A zero offset counts as absent, so a length cannot be bound at offset
        // 0.
        if ((nLengthOffset != 0))
        {
            *(int*)(((byte*)pBinding) + 28) = 3;
            *(int*)(((byte*)pBinding) + 8) = ((int)(nLengthOffset));
        }
        // A status offset ORs in 4 and is stored at byte 12. Both offsets together give 7, and
        // only a status offset gives 5. The type-info and extension fields stay 0 from the writes
        // above.
        if ((nStatusOffset != 0))
        {
            *(int*)(((byte*)pBinding) + 28) = *(int*)(((byte*)pBinding) + 28) | 4;
            *(int*)(((byte*)pBinding) + 12) = ((int)(nStatusOffset));
        }
    }

    /// Return Type: void
    ///i: CDynamicAccessor*
    internal static unsafe void dgo(ATL.CDynamicAccessor* i)
    {
        // Two blocks are released through CoTaskMemFree and two through fms. Each pointer is
        // zeroed right after its release, so a second call releases nothing twice.
        CoTaskMemFree((void*)*(int*)(((byte*)i) + 20));
        *(int*)(((byte*)i) + 20) = 0;
        CoTaskMemFree((void*)*(int*)(((byte*)i) + 24));
        *(int*)(((byte*)i) + 24) = 0;
        fms((void*)*(int*)(((byte*)i) + 8));
        *(int*)(((byte*)i) + 8) = 0;
        // The field at byte 12 is zeroed along with the one at 16, but it has no release of its
        // own.
        fms((void*)*(int*)(((byte*)i) + 16));
        *(int*)(((byte*)i) + 16) = 0;
        *(int*)(((byte*)i) + 12) = 0;
    }

    /// Return Type: void
    ///i: aq*
    internal static unsafe void dgu(ATL.aq* i)
    {
        // After zeroing, a repeated call passes null, which CoTaskMemFree accepts.
        CoTaskMemFree((void*)*(int*)i);
        *(int*)i = 0;
    }

    /// Return Type: void
    ///i: CMappingDbHelper*
    ///propset: CDBPropSet*
    ///bForWriting: bool
    internal static unsafe void dhw(CMappingDbHelper* i, ATL.CDBPropSet* propset, [MarshalAs(UnmanagedType.U1)] bool bForWriting)
    {
        // Both modes set property 133 to true. Writing also sets 127 to true and 117 to 7; reading
        // sets 127 to false and leaves 117 untouched. The trailing 0 goes unchanged to every dge
        // call.
        if (bForWriting)
        {
            dge(propset, 133, true, 0);
            dge(propset, 127, true, 0);
            dge(propset, 117, 7, 0);
        }
        else
        {
            dge(propset, 133, true, 0);
            dge(propset, 127, false, 0);
        }
    }

    /// Return Type: std::basic_string<char,std::char_traits<char>,std::allocator<char> >*
    ///i: std::basic_string<char,std::char_traits<char>,std::allocator<char> >*
    internal static unsafe bh* din(std.bh* i)
    {
        *((int*)(((byte*)i) + 16)) = 0;
        *((int*)(((byte*)i) + 20)) = 0;
        // In djr the field at byte 16 gives the character count and the one at 20 chooses between
        // inline and heap storage. Both are zeroed before djs works on the new object.
        djs(i, false, 0);
        return i;
    }

    /// Return Type: std::basic_string<char,std::char_traits<char>,std::allocator<char> >*
    ///i: std::basic_string<char,std::char_traits<char>,std::allocator<char> >*
    ///_Right: std::basic_string<char,std::char_traits<char>,std::allocator<char> >*
    internal static unsafe bh* fqn(std.bh* i, std.bh* _Right)
    {
        *((int*)(((byte*)i) + 16)) = 0;
        *((int*)(((byte*)i) + 20)) = 0;
        djs(i, false, 0);
        // Once the empty object is set up, djr moves _Right's contents in and resets _Right, so
        // _Right is not copied.
        djr(i, _Right);
        return i;
    }

    /// Return Type: void
    ///i: std::basic_string<char,std::char_traits<char>,std::allocator<char> >*
    internal static unsafe void dio(std.bh* i)
    {
        // Passes true to djs, whereas the constructors in this module pass false.
        djs(i, true, 0);
    }

    /// Return Type: std::basic_string<char,std::char_traits<char>,std::allocator<char> >*
    ///i: std::basic_string<char,std::char_traits<char>,std::allocator<char> >*
    ///_Ptr: char*
    internal static unsafe bh* dip(std.bh* i, sbyte* _Ptr)
    {
        sbyte* end;
        uint length;
        // Measures the C string by hand. An empty string gives 0 directly; otherwise end steps
        // forward until it reaches the terminator. Example: for a two-character string, end stops
        // at _Ptr+2, giving length 2.
        if ((*_Ptr == 0))
        {
            length = 0;
        }
        else
        {
            end = _Ptr;
            for (; ; )
            {
                end = (end + 1);
                if (*end == 0)
                    break;
            }
            length = ((uint)(int)(((end - _Ptr))));
        }
        // The length excludes the terminator and goes with the pointer to dky, whose result is
        // returned.
        return dky(i, _Ptr, length);
    }

    internal static unsafe void diq(ATL.bj* i)
    {
        // The pointer is released through fms and then zeroed, so the holder reads as empty.
        fms((void*)*(int*)i);
        *(int*)i = 0;
    }

    /// <summary>
    /// Initialises the holder by zeroing its first word and returns the same pointer.
    /// </summary>
    internal static unsafe ATL.au* dir(ATL.au* i)
    {
        *(int*)i = 0;
        return i;
    }

    /// <summary>
    /// Tears down a rowset wrapper whose interface pointer is stored at byte 2068 and whose
    /// accessor base is at byte 2056. Nothing happens if the slot is zero.
    /// </summary>
    internal static unsafe void diy(ATL.bo* i)
    {
        int rowsetHandle;
        ATL.bo* rowsetSlot;
        rowsetSlot = (ATL.bo*)(((byte*)i) + 2068);
        rowsetHandle = *((int*)(rowsetSlot));
        if ((rowsetHandle != 0))
        {
            // djx and dgg both receive the rowset pointer, so they run before djz is given the
            // slot that holds it.
            djx(((ATL.bx*)(i)), ((IRowset*)(rowsetHandle)));
            dgg(((ATL.CAccessorBase*)(((byte*)i) + 2056)), ((IUnknown*)(rowsetHandle)));
            djz(((ATL.bp*)(rowsetSlot)));
        }
    }

    /// <summary>
    /// Same teardown as diy, using djx's counterpart dkd and slot handler dkf, with the same
    /// offsets 2056 and 2068.
    /// </summary>
    internal static unsafe void djc(ATL.bq* i)
    {
        int rowsetHandle;
        ATL.bq* rowsetSlot;
        rowsetSlot = (ATL.bq*)(((byte*)i) + 2068);
        rowsetHandle = *((int*)(rowsetSlot));
        if ((rowsetHandle != 0))
        {
            dkd(((ATL.bz*)(i)), ((IRowset*)(rowsetHandle)));
            dgg(((ATL.CAccessorBase*)(((byte*)i) + 2056)), ((IUnknown*)(rowsetHandle)));
            dkf(((ATL.br*)(rowsetSlot)));
        }
    }

    /// <summary>
    /// Same teardown order for this wrapper type: dkj, then the accessor release through dgg, then
    /// dkl on the slot.
    /// </summary>
    internal static unsafe void djg(ATL.bs* i)
    {
        IRowset* rowset;
        int rowsetHandle;
        ATL.bs* rowsetSlot;
        rowsetSlot = (ATL.bs*)(((byte*)i) + 2068);
        rowsetHandle = *((int*)(rowsetSlot));
        if ((rowsetHandle != 0))
        {
            rowset = (IRowset*)rowsetHandle;
            dkj(((ATL.ca*)(i)), rowset);
            dgg(((ATL.CAccessorBase*)(((byte*)i) + 2056)), ((IUnknown*)(rowset)));
            dkl(((ATL.bt*)(rowsetSlot)));
        }
    }

    /// <summary>
    /// Same teardown as diy for a larger wrapper: the slot is at byte 30740 and the accessor base
    /// at byte 30728.
    /// </summary>
    internal static unsafe void djk(ATL.bu* i)
    {
        IRowset* rowset;
        int rowsetHandle;
        ATL.bu* rowsetSlot;
        rowsetSlot = (ATL.bu*)(((byte*)i) + 30740);
        rowsetHandle = *((int*)(rowsetSlot));
        if ((rowsetHandle != 0))
        {
            rowset = (IRowset*)rowsetHandle;
            dkp(((ATL.cb*)(i)), rowset);
            dgg(((ATL.CAccessorBase*)(((byte*)i) + 30728)), ((IUnknown*)(rowset)));
            dkr(((ATL.bv*)(rowsetSlot)));
        }
    }

    /// <summary>
    /// Deletes the block whose pointer is the first word; the pointer is not zeroed.
    /// </summary>
    internal static unsafe void djn(std.bw* i)
    {
        delete((void*)*(int*)i);
    }

    /// Return Type: void
    ///i: std::basic_string<char,std::char_traits<char>,std::allocator<char> >*
    ///_Right: std::basic_string<char,std::char_traits<char>,std::allocator<char> >*
    internal static unsafe void djr(std.bh* i, std.bh* _Right)
    {
        sbyte** target;
        uint byteCount;
        // If the field at byte 20 is below 16, the text lives inline in the first 16 bytes and is
        // copied. Otherwise only the heap pointer is taken over.
        if (((uint)(*((int*)(((byte*)_Right) + 20))) < 16))
        {
            // Copies the size plus one so the terminator comes along. Example: size 5 copies 6
            // bytes.
            byteCount = ((uint)((*((int*)(((byte*)_Right) + 16))) + 1));
            if ((byteCount != 0))
            {
                memmove((void*)i, (void*)_Right, byteCount);
            }
        }
        else
        {
            // The heap pointer is transferred and _Right's first word is zeroed, so only one
            // object owns the buffer. If the copy throws, the matching placement delete runs, and
            // it does nothing.
            target = ((sbyte**)i);
            bool done = false;
            try
            {
                if ((i != null))
                {
                    *(int*)i = *((int*)_Right);
                }
                done = true;
            }
            finally
            {
                if (!done)
                {
                    delete((void*)target, (void*)i);
                }
            }
            *(int*)_Right = 0;
        }
        *((int*)(((byte*)i) + 16)) = *((int*)(((byte*)_Right) + 16));
        *((int*)(((byte*)i) + 20)) = *((int*)(((byte*)_Right) + 20));
        // Size and capacity are copied into i before djs resets _Right; reading them after the
        // reset would lose them.
        djs(_Right, false, 0);
    }

    /// <summary>
    /// Zeroes the first word and returns the same pointer.
    /// </summary>
    internal static unsafe ATL.at* djt(ATL.at* i)
    {
        *(int*)i = 0;
        return i;
    }

    /// <summary>
    /// Builds an iterator in p from the container's first word and returns p.
    /// </summary>
    internal static unsafe ce* dju(std.bn* i, ce* p)
    {
        *(int*)p = *(int*)i;
        return p;
    }

    /// <summary>
    /// Opens a rowset into the slot at byte 30740 through dll, then binds through dlm only when
    /// bBind is set. A failure code from dll is returned without binding. With bBind false, dll's
    /// success code is passed back unchanged.
    /// </summary>
    internal static unsafe int dko(ATL.be* i, tagDBPROPSET* pPropSet, int* pRowsAffected, [MarshalAs(UnmanagedType.U1)] bool bBind, uint ulPropSets)
    {
        int result;
        int hr;
        hr = dll(i, ((IUnknown**)(((byte*)i) + 30740)), 0, pPropSet, pRowsAffected, ulPropSets);
        if ((hr < 0))
        {
            result = hr;
        }
        else
        {
            if (bBind)
            {
                // When binding, dll's success code is replaced by dlm's result, which is either 0
                // or a failure code.
                result = dlm(((ATL.bu*)(i)));
            }
            else
            {
                result = hr;
            }
        }
        return result;
    }

    /// <summary>
    /// Two iterators compare equal exactly when their first words match.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool dkv(std.ag* i, std.ag* _Right)
    {
        return ((*((int*)i) == *((int*)_Right) ? 1 : 0) != 0);
    }

    /// <summary>
    /// Same open-then-bind flow as dko for wrappers whose slot is at byte 2068; dlx opens and dly
    /// binds.
    /// </summary>
    internal static unsafe int djw(ATL.bb* i, tagDBPROPSET* pPropSet, int* pRowsAffected, [MarshalAs(UnmanagedType.U1)] bool bBind, uint ulPropSets)
    {
        int result;
        int hr;
        hr = dlx(i, ((IUnknown**)(((byte*)i) + 2068)), 0, pPropSet, pRowsAffected, ulPropSets);
        if ((hr < 0))
        {
            result = hr;
        }
        else
        {
            if (bBind)
            {
                result = dly(((ATL.bo*)(i)));
            }
            else
            {
                result = hr;
            }
        }
        return result;
    }

    /// <summary>
    /// Same open-then-bind flow as djw, with dlz opening into the slot at byte 2068 and dma
    /// binding.
    /// </summary>
    internal static unsafe int dkc(ATL.bc* i, tagDBPROPSET* pPropSet, int* pRowsAffected, [MarshalAs(UnmanagedType.U1)] bool bBind, uint ulPropSets)
    {
        int result;
        int hr;
        hr = dlz(i, ((IUnknown**)(((byte*)i) + 2068)), 0, pPropSet, pRowsAffected, ulPropSets);
        if ((hr < 0))
        {
            result = hr;
        }
        else
        {
            if (bBind)
            {
                result = dma(((ATL.bq*)(i)));
            }
            else
            {
                result = hr;
            }
        }
        return result;
    }

    /// <summary>
    /// Same open-then-bind flow again, with dmb opening and dmc binding.
    /// </summary>
    internal static unsafe int dki(ATL.bd* i, tagDBPROPSET* pPropSet, int* pRowsAffected, [MarshalAs(UnmanagedType.U1)] bool bBind, uint ulPropSets)
    {
        int result;
        int hr;
        hr = dmb(i, ((IUnknown**)(((byte*)i) + 2068)), 0, pPropSet, pRowsAffected, ulPropSets);
        if ((hr < 0))
        {
            result = hr;
        }
        else
        {
            if (bBind)
            {
                result = dmc(((ATL.bs*)(i)));
            }
            else
            {
                result = hr;
            }
        }
        return result;
    }

    /// <summary>
    /// Counts 48-byte elements as (last - first) / 48; for example, a 144-byte span gives 3.
    /// </summary>
    internal static unsafe uint dlg(std.bf* i)
    {
        return ((uint)((*((int*)(((byte*)i) + 4)) - *(int*)i) / 48));
    }

    /// <summary>
    /// Binds the rowset held in the slot at byte 30740. With an empty slot it returns a failure
    /// code and changes nothing.
    /// </summary>
    internal static unsafe int dlm(ATL.bu* i)
    {
        int rowsetHandle;
        IRowset* rowset;
        int hr;
        int result;
        rowsetHandle = *((int*)(((byte*)i) + 30740));
        if ((rowsetHandle == 0))
        {
            return -2147467259;
        }
        rowset = (IRowset*)rowsetHandle;
        *((int*)(((byte*)i) + 30736)) = ((int)(i));
        // The wrapper's own address is stored at byte 30736 before dmj and dmk run. dmk receives
        // 1, the accessor offset 30728 that djk also uses, and the rowset.
        dmj(((ATL.cb*)(i)));
        hr = dmk(((ATL.cb*)(i)), 1, 30728, ((IUnknown*)(rowset)));
        // Any non-negative result from dmk is reported as 0, so callers never see a positive
        // success code from binding.
        if ((hr < 0))
        {
            result = hr;
        }
        else
        {
            result = 0;
        }
        return result;
    }

    /// <summary>
    /// Destroys each 48-byte element in [_First, _Last) with dnr(element, 0) and frees no storage.
    /// An empty range does nothing; otherwise _Last must be reachable in 48-byte steps.
    /// </summary>
    internal static unsafe void dln(std.bf* i, std.bg* _First, std.bg* _Last)
    {
        std.bg* element;
        element = _First;
        if ((_First != _Last))
        {
            do
            {
                dnr(element, 0);
                element = ((std.bg*)(((byte*)element) + 48));
            }
            while ((element != _Last));
        }
    }

    /// <summary>
    /// Releases the first word through fms and zeroes it so the holder reads as empty.
    /// </summary>
    internal static unsafe void dlo(ATL.co* i)
    {
        fms((void*)*(int*)i);
        *(int*)i = 0;
    }

    /// <summary>
    /// Frees the first word through CoTaskMemFree and zeroes it, so a repeated call passes null.
    /// </summary>
    internal static unsafe void dlq(ATL.cp* i)
    {
        CoTaskMemFree((void*)*(int*)i);
        *(int*)i = 0;
    }

    /// <summary>
    /// Recursively frees a subtree. A node counts as real while its byte 13 is zero. Each pass
    /// recurses into the child at byte 8, steps to the child at byte 0, and frees the current node,
    /// so recursion goes down only one side.
    /// </summary>
    internal static unsafe void dlu(std.bn* i, std.cf* _Rootnode)
    {
        std.cf* node;
        node = _Rootnode;
        if ((*(((sbyte*)_Rootnode) + 13) == 0))
        {
            do
            {
                dlu(i, ((std.cf*)(*((int*)(((byte*)node) + 8)))));
                node = ((std.cf*)(*(int*)node));
                std.ci* value;
                value = ((std.ci*)(((byte*)_Rootnode) + 16));
                // Before the node is deleted, fmq releases the member at byte 4 of the value
                // stored at node byte 16.
                fmq(((ATL.ad*)(((byte*)value) + 4)));
                delete((void*)_Rootnode);
                _Rootnode = node;
            }
            while ((*(((sbyte*)node) + 13) == 0));
        }
    }

    /// <summary>
    /// Same binding flow as dlm for wrappers whose slot is at byte 2068. The self pointer goes to
    /// byte 2064, and dmo receives accessor offset 2056, the same offset diy uses.
    /// </summary>
    internal static unsafe int dly(ATL.bo* i)
    {
        int rowsetHandle;
        IRowset* rowset;
        int hr;
        int result;
        rowsetHandle = *((int*)(((byte*)i) + 2068));
        if ((rowsetHandle == 0))
        {
            return -2147467259;
        }
        rowset = (IRowset*)rowsetHandle;
        *((int*)(((byte*)i) + 2064)) = ((int)(i));
        dmn(((ATL.bx*)(i)));
        hr = dmo(((ATL.bx*)(i)), 1, 2056, ((IUnknown*)(rowset)));
        if ((hr < 0))
        {
            result = hr;
        }
        else
        {
            result = 0;
        }
        return result;
    }

    /// <summary>
    /// Same binding flow as dly, using dmp and dmq with offsets 2064, 2068 and 2056.
    /// </summary>
    internal static unsafe int dma(ATL.bq* i)
    {
        int rowsetHandle;
        IRowset* rowset;
        int hr;
        int result;
        rowsetHandle = *((int*)(((byte*)i) + 2068));
        if ((rowsetHandle == 0))
        {
            return -2147467259;
        }
        rowset = (IRowset*)rowsetHandle;
        *((int*)(((byte*)i) + 2064)) = ((int)(i));
        dmp(((ATL.bz*)(i)));
        hr = dmq(((ATL.bz*)(i)), 1, 2056, ((IUnknown*)(rowset)));
        if ((hr < 0))
        {
            result = hr;
        }
        else
        {
            result = 0;
        }
        return result;
    }

    /// <summary>
    /// Same binding flow as dly, using dmr and dms with offsets 2064, 2068 and 2056.
    /// </summary>
    internal static unsafe int dmc(ATL.bs* i)
    {
        int rowsetHandle;
        IRowset* rowset;
        int hr;
        int result;
        rowsetHandle = *((int*)(((byte*)i) + 2068));
        if ((rowsetHandle == 0))
        {
            return -2147467259;
        }
        rowset = (IRowset*)rowsetHandle;
        *((int*)(((byte*)i) + 2064)) = ((int)(i));
        dmr(((ATL.ca*)(i)));
        hr = dms(((ATL.ca*)(i)), 1, 2056, ((IUnknown*)(rowset)));
        if ((hr < 0))
        {
            result = hr;
        }
        else
        {
            result = 0;
        }
        return result;
    }

    /// <summary>
    /// Builds an iterator that holds only the node pointer; _Plist is not stored.
    /// </summary>
    internal static unsafe std.cj* dme(std.cj* i, std.cf* _Pnode, std.cm* _Plist)
    {
        *(int*)i = (int)_Pnode;
        return i;
    }

    /// <summary>
    /// Zeroes the first word and returns the same pointer.
    /// </summary>
    internal static unsafe ATL.cr* dmm(ATL.cr* i)
    {
        *(int*)i = 0;
        return i;
    }

    /// <summary>
    /// Allocates room for _Count 24-byte nodes. A zero count returns null without being treated as
    /// a failure.
    /// </summary>
    internal static unsafe std.cf* dng(uint _Count, std.cf* __unnamed001)
    {
        void* block;
        bool failed = false;
        block = ((void*)(((IntPtr)0).ToPointer()));
        if ((_Count != 0))
        {
            // 178956970 is the largest count whose byte size fits in 32 bits: 178956970 * 24 =
            // 4294967280, while one more gives a size above 4294967295.
            if ((178956970 < _Count))
            {
                failed = true;
            }
            else
            {
                block = @new(_Count * 24);
                if ((block == null))
                {
                    failed = true;
                }
            }
        }
        if (failed)
        {
            // Both an oversized count and a null allocation call fmi; null is returned only if fmi
            // returns.
            fmi();
            return null;
        }
        return ((std.cf*)block);
    }

    /// Return Type: std::basic_string<char,std::char_traits<char>,std::allocator<char> >*
    ///i: std::basic_string<char,std::char_traits<char>,std::allocator<char> >*
    ///_Ptr: char*
    internal static unsafe std.bh* din(std.bh* i, sbyte* _Ptr)
    {
        // Constructs like the other din overloads, then assigns from a C string using the same
        // length scan as dip. dky's result is discarded and i is returned.
        sbyte* end;
        uint length;
        *((int*)(((byte*)i) + 16)) = 0;
        *((int*)(((byte*)i) + 20)) = 0;
        djs(i, false, 0);
        if ((*_Ptr == 0))
        {
            length = 0;
        }
        else
        {
            end = _Ptr;
            for (; ; )
            {
                end = (end + 1);
                if (*end == 0)
                    break;
            }
            length = ((uint)(int)(((end - _Ptr))));
        }
        dky(i, _Ptr, length);
        return i;
    }

    /// <summary>
    /// Frees one node the same way dlu frees each node: fmq releases the member first, then the
    /// node is deleted.
    /// </summary>
    internal static unsafe void dnj(std.bn* i, std.cf* _Newnode)
    {
        std.ci* value;
        value = ((std.ci*)(((byte*)_Newnode) + 16));
        fmq(((ATL.ad*)(((byte*)value) + 4)));
        delete((void*)_Newnode);
    }

    /// Return Type: void
    ///ptr: void*
    ///place: void*
    internal static unsafe void delete(void* ptr, void* place)
    {
    }

    /// Return Type: void*
    ///pvMemory: void*
    ///nCount: DWORD->unsigned int
    ///nSize: UINT->unsigned int
    internal static unsafe void* dns(void* pvMemory, uint nCount, uint nSize)
    {
        ulong byteCount;
        uint size;
        // The product is computed in 64 bits so overflow shows up. Example: 65536 * 65536 =
        // 4294967296 exceeds uint.MaxValue, so null is returned and pvMemory is left as it was.
        byteCount = ((ulong)(nCount)) * ((ulong)(nSize));
        if ((byteCount <= uint.MaxValue))
        {
            size = ((uint)(byteCount));
        }
        else
        {
            return ((void*)(((IntPtr)0).ToPointer()));
        }
        return CoTaskMemRealloc(pvMemory, size);
    }

    /// Return Type: void
    ///i: ATL::CComBSTR*
    internal static unsafe void dnt(ATL.CComBSTR* i)
    {
        // Frees the BSTR held in the first word. The pointer is not zeroed, so the object must not
        // be freed again.
        SysFreeString((char*)*(int*)i);
    }

    /// Return Type: void
    ///hr: HRESULT->LONG->int
    internal static void dnu(int hr)
    {
        // AfxThrowMemoryException throws, so only other codes reach AfxThrowOleException; either
        // way dnu does not return normally.
        if ((hr == -2147024882))
        {
            AfxThrowMemoryException();
        }
        AfxThrowOleException(hr);
    }

    /// <summary>
    /// Counts 276-byte entries in the vector embedded at byte 52 of the parser, whose first and
    /// last pointers sit at bytes 52 and 56.
    /// </summary>
    internal static unsafe int dor(CPOETObjectIdxParser* i)
    {
        return (*((int*)(((byte*)i) + 52 + 4)) - *((int*)(((byte*)i) + 52))) / 276;
    }

    /// <summary>
    /// Forwards all three arguments to doz and returns its result.
    /// </summary>
    internal static unsafe int dpb(CPOETObjectIdxParser.TypeValName.Parameter* parameter, std.fr* vecProps, CPOETObjectIdxParser* pThis)
    {
        return doz(parameter, vecProps, pThis);
    }

    /// Return Type: int
    ///i: CPOETObjectIdxParser*
    ///strDbPath: ATL::CString*
    internal static unsafe int dpp(CPOETObjectIdxParser* i, ATL.ad* strDbPath)
    {
        int result;
        // Turns the bool from the helper embedded at byte 100 into 1 or 0 for callers that expect
        // an int.
        if (dht(((CMappingDbHelper*)(((byte*)i) + 100)), strDbPath))
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        return result;
    }

    /// Return Type: int
    ///i: CPOETObjectIdxParser*
    internal static unsafe int dpq(CPOETObjectIdxParser* i)
    {
        int result;
        // Same 1-or-0 conversion for dhv on the helper at byte 100.
        if (dhv(((CMappingDbHelper*)(((byte*)i) + 100))))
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
    /// Stores the caller's pointer at byte 132 without copying the vector, so the vector must
    /// outlive its use by the parser. Always returns 1.
    /// </summary>
    internal static unsafe int dpr(CPOETObjectIdxParser* i, std.ht* pVecPDMapping)
    {
        *(int*)(((byte*)i) + 132) = ((int)(pVecPDMapping));
        return 1;
    }

    /// Return Type: std::basic_string<char,std::char_traits<char>,std::allocator<char> >*
    ///i: std::basic_string<char,std::char_traits<char>,std::allocator<char> >*
    ///_Right: std::basic_string<char,std::char_traits<char>,std::allocator<char> > const &
    internal static unsafe bh* din(std.bh* i, std.bh* _Right)
    {
        *((int*)(((byte*)i) + 16)) = 0;
        *((int*)(((byte*)i) + 20)) = 0;
        // Constructs and then copies from _Right through dky, passing start 0 and count
        // uint.MaxValue. This differs from fqn, which moves through djr.
        djs(i, false, 0);
        dky(i, _Right, 0, uint.MaxValue);
        return i;
    }

    /// Return Type: std::basic_string<char,std::char_traits<char>,std::allocator<char> >*
    ///i: std::basic_string<char,std::char_traits<char>,std::allocator<char> >*
    ///_Right: std::basic_string<char,std::char_traits<char>,std::allocator<char> > const &
    internal static unsafe bh* dip(std.bh* i, std.bh* _Right)
    {
        // Skipping self-assignment matters: djs would reset the object before djr could read it as
        // the source.
        if ((i != _Right))
        {
            // djs runs with true, as in dio, and then djr moves _Right's contents in and resets
            // _Right.
            djs(i, true, 0);
            djr(i, _Right);
        }
        return i;
    }

    /// Return Type: std::basic_string<char,std::char_traits<char>,std::allocator<char> >*
    ///i: std::basic_string<char,std::char_traits<char>,std::allocator<char> >*
    ///_Ptr: char const *
    internal static unsafe bh* dpt(std.bh* i, sbyte* _Ptr)
    {
        sbyte* end;
        uint length;
        // Same length scan as dip, but the pointer and length go to dtb.
        if ((*_Ptr == 0))
        {
            length = 0;
        }
        else
        {
            end = _Ptr;
            for (; ; )
            {
                end = (end + 1);
                if (*end == 0)
                    break;
            }
            length = ((uint)(int)(((end - _Ptr))));
        }
        return dtb(i, _Ptr, length);
    }

    /// Return Type: int
    ///i: std::basic_string<char,std::char_traits<char>,std::allocator<char> >*
    ///_Ptr: char const *
    internal static unsafe int dpw(std.bh* i, sbyte* _Ptr)
    {
        sbyte* end;
        uint length;
        if ((*_Ptr == 0))
        {
            length = 0;
        }
        else
        {
            end = _Ptr;
            for (; ; )
            {
                end = (end + 1);
                if (*end == 0)
                    break;
            }
            length = ((uint)(int)(((end - _Ptr))));
        }
        // Compares against the whole string: start 0, the current size from byte 16, the pointer
        // and the measured length go to the five-argument dpw.
        return dpw(i, 0, ((uint)(*((int*)(((byte*)i) + 16)))), _Ptr, length);
    }

    /// <summary>
    /// Forwards to drt, which frees the storage and zeroes the pointers.
    /// </summary>
    internal static unsafe void dpx(std.ft* i)
    {
        drt(i);
    }

    /// <summary>
    /// Returns the span in bytes, which is the element count for one-byte elements.
    /// </summary>
    internal static unsafe uint dpz(std.ft* i)
    {
        return ((uint)(*((int*)(((byte*)i) + 4)) - *(int*)i));
    }

    /// <summary>
    /// Empties the vector without freeing it. After fml, last is set back to first, so the storage
    /// and the end pointer at byte 8 are kept. No element destructors run.
    /// </summary>
    internal static unsafe void dqa(std.ft* i)
    {
        fml((std._Container_base0*)i);
        *((int*)(((byte*)i) + 4)) = *(int*)i;
    }

    /// <summary>
    /// Forwards to drv for full release.
    /// </summary>
    internal static unsafe void dqc(std.fw* i)
    {
        drv(i);
    }

    /// <summary>
    /// Empties without freeing, as dqa does.
    /// </summary>
    internal static unsafe void dqd(std.fw* i)
    {
        fml((std._Container_base0*)i);
        *((int*)(((byte*)i) + 4)) = *(int*)i;
    }

    /// <summary>
    /// Forwards to drx for full release.
    /// </summary>
    internal static unsafe void dqe(std.fq* i)
    {
        drx(i);
    }

    /// <summary>
    /// Counts 276-byte elements as (last - first) / 276.
    /// </summary>
    internal static unsafe uint dqf(std.fq* i)
    {
        return ((uint)((*((int*)(((byte*)i) + 4)) - *(int*)i) / 276));
    }

    /// <summary>
    /// Empties without freeing, as dqa does.
    /// </summary>
    internal static unsafe void dqi(std.fq* i)
    {
        fml((std._Container_base0*)i);
        *((int*)(((byte*)i) + 4)) = *(int*)i;
    }

    /// <summary>
    /// Forwards to drz for full release.
    /// </summary>
    internal static unsafe void dqj(std.fx* i)
    {
        drz(i);
    }

    /// <summary>
    /// Empties without freeing, as dqa does.
    /// </summary>
    internal static unsafe void dql(std.fx* i)
    {
        fml((std._Container_base0*)i);
        *((int*)(((byte*)i) + 4)) = *(int*)i;
    }

    /// <summary>
    /// Builds an iterator in p from the container's first word and returns p.
    /// </summary>
    internal static unsafe ga* dqp(std.fz* i, ga* p)
    {
        *(int*)p = *(int*)i;
        return p;
    }

    /// <summary>
    /// Forwards to dsh.
    /// </summary>
    internal static unsafe void dqr(std.fr* i)
    {
        dsh(i);
    }

    /// <summary>
    /// Counts 12-byte elements as (last - first) / 12.
    /// </summary>
    internal static unsafe uint dqs(std.fr* i)
    {
        return ((uint)((*((int*)(((byte*)i) + 4)) - *(int*)i) / 12));
    }

    /// <summary>
    /// Forwards to dsi, which destroys each element before freeing.
    /// </summary>
    internal static unsafe void dqv(std.bf* i)
    {
        dsi(i);
    }

    internal static unsafe void dqw(std.gb* i)
    {
        dsm(i);
    }

    /// <summary>
    /// Forwards to dsq, which releases each element before freeing.
    /// </summary>
    internal static unsafe void dqy(std.fs* i)
    {
        dsq(i);
    }

    /// <summary>
    /// Counts 4-byte elements by shifting the byte span right by 2.
    /// </summary>
    internal static unsafe uint dqz(std.fs* i)
    {
        return ((uint)((*((int*)(((byte*)i) + 4)) - *(int*)i) >> 2));
    }

    /// <summary>
    /// Appends a copy of *_Val. Since _Val may point into this vector and growing through dsp can
    /// move the storage, its index is saved first and its address rebuilt afterward.
    /// </summary>
    internal static unsafe void drb(std.fs* i, ATL.ad* _Val)
    {
        ATL.ad* eax;
        ATL.ad* ecx;
        ATL.ad* ebx;
        ATL.ad* eax0;
        uint last;
        int insideVector;
        last = ((uint)((*((int*)(((byte*)i) + 4)))));
        // The value is inside when first <= _Val < last, using the last pointer read before any
        // growth.
        if (!((uint)_Val >= last) && !(((uint)(*(int*)i)) > ((uint)_Val)))
        {
            insideVector = 1;
        }
        else
        {
            insideVector = 0;
        }
        if (((byte)((insideVector)) != 0))
        {
            // Example: _Val at first+12 gives index 3, so after growth the source is the new first
            // plus 12.
            var diff = ((int)_Val) - *(int*)i;
            diff = diff >> 2;
            // Storage grows by one slot only when last equals the end of storage at byte 8.
            if (((int)last == *(int*)(((byte*)i) + 8)))
            {
                dsp(i, 1);
            }
            ebx = ((ATL.ad*)(((diff * 4)) + *(int*)i));
            eax = ((ATL.ad*)*((int*)(((byte*)i) + 4)));
            eax0 = eax;
            bool done = false;
            try
            {
                if ((eax != null))
                {
                    // fmo builds the new element at the current last position. Last advances by 4
                    // only if that succeeds, because an exception skips the increment.
                    fmo(eax, ebx);
                }
                done = true;
            }
            finally
            {
                if (!done)
                {
                    delete((void*)eax0, (void*)eax);
                }
            }
            *((int*)(((byte*)i) + 4)) = *((int*)(((byte*)i) + 4)) + 4;
        }
        else
        {
            // A value outside the vector cannot be moved by growth, so no index is saved.
            if (((int)last == *(int*)(((byte*)i) + 8)))
            {
                dsp(i, 1);
            }
            ecx = ((ATL.ad*)*((int*)(((byte*)i) + 4)));
            eax = ecx;
            bool done = false;
            try
            {
                if ((ecx != null))
                {
                    fmo(ecx, _Val);
                }
                done = true;
            }
            finally
            {
                if (!done)
                {
                    delete((void*)eax, (void*)ecx);
                }
            }
            *((int*)(((byte*)i) + 4)) = *((int*)(((byte*)i) + 4)) + 4;
        }
    }

    /// <summary>
    /// Forwards to dsv for full release.
    /// </summary>
    internal static unsafe void drc(std.fu* i)
    {
        dsv(i);
    }

    /// <summary>
    /// Counts 2-byte elements by shifting the byte span right by 1.
    /// </summary>
    internal static unsafe uint dre(std.fu* i)
    {
        return ((uint)((*((int*)(((byte*)i) + 4)) - *(int*)i) >> 1));
    }

    /// <summary>
    /// Forwards to dsx, which releases each inner vector first.
    /// </summary>
    internal static unsafe void drh(std.fv* i)
    {
        dsx(i);
    }

    /// <summary>
    /// Counts 12-byte elements as (last - first) / 12.
    /// </summary>
    internal static unsafe uint dri(std.fv* i)
    {
        return ((uint)((*((int*)(((byte*)i) + 4)) - *(int*)i) / 12));
    }

    /// <summary>
    /// Same append logic as drb for 12-byte elements that are themselves vectors; dsw grows the
    /// storage and dvc builds the copy.
    /// </summary>
    internal static unsafe void drk(std.fv* i, std.ft* _Val)
    {
        std.ft* eax;
        std.ft* ecx;
        std.ft* ebx;
        std.ft* eax0;
        uint last;
        int insideVector;
        last = ((uint)((*((int*)(((byte*)i) + 4)))));
        if (!((uint)_Val >= last) && !(((uint)(*(int*)i)) > ((uint)_Val)))
        {
            insideVector = 1;
        }
        else
        {
            insideVector = 0;
        }
        if (((byte)((insideVector)) != 0))
        {
            var diff = ((int)_Val) - *(int*)i;
            // Example: _Val at first+36 gives index 3, and after growth the source is rebuilt at
            // new first+36.
            diff = diff / 12;
            if (((int)last == *(int*)(((byte*)i) + 8)))
            {
                dsw(i, 1);
            }
            ebx = ((std.ft*)(((diff * 12)) + *(int*)i));
            eax = ((std.ft*)*((int*)(((byte*)i) + 4)));
            eax0 = eax;
            bool done = false;
            try
            {
                if ((eax != null))
                {
                    // Last advances by 12 only after dvc succeeds.
                    dvc(eax, ebx);
                }
                done = true;
            }
            finally
            {
                if (!done)
                {
                    delete((void*)eax0, (void*)eax);
                }
            }
            *((int*)(((byte*)i) + 4)) = *((int*)(((byte*)i) + 4)) + 12;
        }
        else
        {
            if (((int)last == *(int*)(((byte*)i) + 8)))
            {
                dsw(i, 1);
            }
            ecx = ((std.ft*)*((int*)(((byte*)i) + 4)));
            eax = ecx;
            bool done = false;
            try
            {
                if ((ecx != null))
                {
                    dvc(ecx, _Val);
                }
                done = true;
            }
            finally
            {
                if (!done)
                {
                    delete((void*)eax, (void*)ecx);
                }
            }
            *((int*)(((byte*)i) + 4)) = *((int*)(((byte*)i) + 4)) + 12;
        }
    }

    /// <summary>
    /// Forwards to dsz for full release.
    /// </summary>
    internal static unsafe void drl(std.ge* i)
    {
        dsz(i);
    }

    /// <summary>
    /// Counts 4-byte elements by shifting the byte span right by 2.
    /// </summary>
    internal static unsafe uint drm(std.ge* i)
    {
        return ((uint)((*((int*)(((byte*)i) + 4)) - *(int*)i) >> 2));
    }

    /// <summary>
    /// Appends a 4-byte value with the same aliasing guard as drb, but copies the word directly
    /// instead of through a constructor.
    /// </summary>
    internal static unsafe void drn(std.ge* i, uint* _Val)
    {
        uint* eax;
        uint* ebx;
        uint* ecx;
        uint* eax0;
        uint last;
        int insideVector;
        last = ((uint)((*((int*)(((byte*)i) + 4)))));
        if (!((uint)_Val >= last) && !(((uint)(*(int*)i)) > ((uint)_Val)))
        {
            insideVector = 1;
        }
        else
        {
            insideVector = 0;
        }
        if (((byte)((insideVector)) != 0))
        {
            var diff = ((int)_Val) - *(int*)i;
            diff = diff >> 2;
            if (((int)last == *(int*)(((byte*)i) + 8)))
            {
                dsy(i, 1);
            }
            ebx = ((uint*)(((diff * 4)) + *(int*)i));
            eax = ((uint*)*((int*)(((byte*)i) + 4)));
            eax0 = eax;
            bool done = false;
            try
            {
                if ((eax != null))
                {
                    *(int*)eax = *(int*)ebx;
                }
                done = true;
            }
            finally
            {
                if (!done)
                {
                    delete((void*)eax0, (void*)eax);
                }
            }
            *((int*)(((byte*)i) + 4)) = *((int*)(((byte*)i) + 4)) + 4;
        }
        else
        {
            if (((int)last == *(int*)(((byte*)i) + 8)))
            {
                dsy(i, 1);
            }
            ecx = ((uint*)*((int*)(((byte*)i) + 4)));
            // On this path the word is copied without the try block used on the inside path.
            if ((ecx != null))
            {
                *(int*)ecx = *(int*)_Val;
            }
            *((int*)(((byte*)i) + 4)) = *((int*)(((byte*)i) + 4)) + 4;
        }
    }

    /// <summary>
    /// Deletes the block held in the first word; the pointer is not zeroed.
    /// </summary>
    internal static unsafe void dro(std.gf* i)
    {
        delete((void*)*(int*)i);
    }

    internal static unsafe void drp(std.gg* i)
    {
        delete((void*)*(int*)i);
    }

    /// <summary>
    /// Releases storage only when first is non-null, then zeroes first, last and end, so a second
    /// call does nothing. No per-element destructor runs.
    /// </summary>
    internal static unsafe void drt(std.ft* i)
    {
        if ((*(int*)i != 0))
        {
            fml((std._Container_base0*)i);
            delete((void*)*(int*)i);
            *(int*)i = 0;
            *((int*)(((byte*)i) + 4)) = 0;
            *((int*)(((byte*)i) + 8)) = 0;
        }
    }

    /// <summary>
    /// Same release as drt for this vector type.
    /// </summary>
    internal static unsafe void drv(std.fw* i)
    {
        if ((*(int*)i != 0))
        {
            fml((std._Container_base0*)i);
            delete((void*)*(int*)i);
            *(int*)i = 0;
            *((int*)(((byte*)i) + 4)) = 0;
            *((int*)(((byte*)i) + 8)) = 0;
        }
    }

    internal static unsafe void drx(std.fq* i)
    {
        if ((*(int*)i != 0))
        {
            fml((std._Container_base0*)i);
            delete((void*)*(int*)i);
            *(int*)i = 0;
            *((int*)(((byte*)i) + 4)) = 0;
            *((int*)(((byte*)i) + 8)) = 0;
        }
    }

    internal static unsafe void drz(std.fx* i)
    {
        if ((*(int*)i != 0))
        {
            fml((std._Container_base0*)i);
            delete((void*)*(int*)i);
            *(int*)i = 0;
            *((int*)(((byte*)i) + 4)) = 0;
            *((int*)(((byte*)i) + 8)) = 0;
        }
    }

    /// <summary>
    /// Builds an iterator in p from the container's first word and returns p.
    /// </summary>
    internal static unsafe gn* dsa(std.fy* i, gn* p)
    {
        *(int*)p = *(int*)i;
        return p;
    }

    /// <summary>
    /// Same subtree release as dlu, except that nodes here are deleted without releasing any member
    /// first.
    /// </summary>
    internal static unsafe void dsb(std.fy* i, std.go* _Rootnode)
    {
        std.go* node;
        node = _Rootnode;
        if ((*(((sbyte*)_Rootnode) + 13) == 0))
        {
            do
            {
                dsb(i, ((std.go*)(*((int*)(((byte*)node) + 8)))));
                node = ((std.go*)(*(int*)node));
                delete((void*)_Rootnode);
                _Rootnode = node;
            }
            while ((*(((sbyte*)node) + 13) == 0));
        }
    }

    /// <summary>
    /// Same subtree release as dsb for this node type.
    /// </summary>
    internal static unsafe void dsd(std.fz* i, std.gq* _Rootnode)
    {
        std.gq* node;
        node = _Rootnode;
        if ((*(((sbyte*)_Rootnode) + 13) == 0))
        {
            do
            {
                dsd(i, ((std.gq*)(*((int*)(((byte*)node) + 8)))));
                node = ((std.gq*)(*(int*)node));
                delete((void*)_Rootnode);
                _Rootnode = node;
            }
            while ((*(((sbyte*)node) + 13) == 0));
        }
    }

    /// <summary>
    /// Like drt, but before the buffer is freed each 48-byte element is destroyed with dnr(element,
    /// 0), the same walk as dln.
    /// </summary>
    internal static unsafe void dsi(std.bf* i)
    {
        if ((*(int*)i != 0))
        {
            fml((std._Container_base0*)i);
            std.bg* element;
            std.bg* last;
            last = ((std.bg*)(*((int*)(((byte*)i) + 4))));
            element = ((std.bg*)(*(int*)i));
            if ((element != last))
            {
                do
                {
                    dnr(element, 0);
                    element = ((std.bg*)(((byte*)element) + 48));
                }
                while ((element != last));
            }
            delete((void*)*(int*)i);
            *(int*)i = 0;
            *((int*)(((byte*)i) + 4)) = 0;
            *((int*)(((byte*)i) + 8)) = 0;
        }
    }

    /// <summary>
    /// Counts 8-byte elements by shifting the byte span right by 3.
    /// </summary>
    internal static unsafe uint dsj(std.gb* i)
    {
        return ((uint)((*((int*)(((byte*)i) + 4)) - *(int*)i) >> 3));
    }

    /// <summary>
    /// Counts 184-byte elements as (last - first) / 184.
    /// </summary>
    internal static unsafe uint dsn(std.fn* i)
    {
        return ((uint)((*((int*)(((byte*)i) + 4)) - *(int*)i) / 184));
    }

    /// <summary>
    /// Releases each 4-byte element through fmq and leaves the storage in place; an empty range
    /// does nothing.
    /// </summary>
    internal static unsafe void dso(std.fs* i, ATL.ad* _First, ATL.ad* _Last)
    {
        ATL.ad* element;
        element = _First;
        if ((_First != _Last))
        {
            do
            {
                fmq(element);
                element = ((ATL.ad*)(((byte*)element) + 4));
            }
            while ((element != _Last));
        }
    }

    internal static unsafe void dsq(std.fs* i)
    {
        if ((*(int*)i != 0))
        {
            fml((std._Container_base0*)i);
            // Elements are released through dso before the buffer holding them is deleted.
            dso(i, ((ATL.ad*)(*(int*)i)), ((ATL.ad*)(*((int*)(((byte*)i) + 4)))));
            delete((void*)*(int*)i);
            *(int*)i = 0;
            *((int*)(((byte*)i) + 4)) = 0;
            *((int*)(((byte*)i) + 8)) = 0;
        }
    }

    /// <summary>
    /// Two iterators compare equal exactly when their first words match.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool dsr(std.fj* i, std.fj* _Right)
    {
        return ((*((int*)i) == *((int*)_Right) ? 1 : 0) != 0);
    }

    /// <summary>
    /// Drops the last _Count two-byte elements by moving last back _Count * 2 bytes. Nothing is
    /// checked, so _Count must not exceed the current size.
    /// </summary>
    internal static unsafe void dss(std.fu* i, uint _Count)
    {
        ushort* newLast;
        newLast = ((ushort*)(*((int*)(((byte*)i) + 4)) - ((int)((_Count << 1)))));
        *((int*)(((byte*)i) + 4)) = ((int)(newLast));
    }

    /// <summary>
    /// Frees storage and zeroes the three pointers, as drt does.
    /// </summary>
    internal static unsafe void dsv(std.fu* i)
    {
        if ((*(int*)i != 0))
        {
            fml((std._Container_base0*)i);
            delete((void*)*(int*)i);
            *(int*)i = 0;
            *((int*)(((byte*)i) + 4)) = 0;
            *((int*)(((byte*)i) + 8)) = 0;
        }
    }

    /// <summary>
    /// Each 12-byte element is an inner vector, freed through dtq with drt before the outer buffer
    /// is deleted.
    /// </summary>
    internal static unsafe void dsx(std.fv* i)
    {
        if ((*(int*)i != 0))
        {
            fml((std._Container_base0*)i);
            dtq(i, ((std.ft*)(*(int*)i)), ((std.ft*)(*((int*)(((byte*)i) + 4)))));
            delete((void*)*(int*)i);
            *(int*)i = 0;
            *((int*)(((byte*)i) + 4)) = 0;
            *((int*)(((byte*)i) + 8)) = 0;
        }
    }

    /// <summary>
    /// Frees storage and zeroes the three pointers, as drt does.
    /// </summary>
    internal static unsafe void dsz(std.ge* i)
    {
        if ((*(int*)i != 0))
        {
            fml((std._Container_base0*)i);
            delete((void*)*(int*)i);
            *(int*)i = 0;
            *((int*)(((byte*)i) + 4)) = 0;
            *((int*)(((byte*)i) + 8)) = 0;
        }
    }

    /// <summary>
    /// Two iterators compare equal exactly when their first words match.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool dta(std.fi* i, std.fi* _Right)
    {
        return ((*((int*)i) == *((int*)_Right) ? 1 : 0) != 0);
    }

    /// <summary>
    /// Deletes a single node and releases nothing inside it.
    /// </summary>
    internal static unsafe void dti(std.gp* i, std.go* _Pnode)
    {
        delete((void*)_Pnode);
    }

    internal static unsafe void dtl(std.gr* i, std.gq* _Pnode)
    {
        delete((void*)_Pnode);
    }

    /// <summary>
    /// Calls drt on each 12-byte inner vector in [_First, _Last) and keeps the outer storage.
    /// </summary>
    internal static unsafe void dtq(std.fv* i, std.ft* _First, std.ft* _Last)
    {
        std.ft* element;
        element = _First;
        if ((_First != _Last))
        {
            do
            {
                drt(element);
                element = ((std.ft*)(((byte*)element) + 12));
            }
            while ((element != _Last));
        }
    }

    /// <summary>
    /// Builds an iterator that holds only the node pointer; _Plist is not stored.
    /// </summary>
    internal static unsafe gw* dtt(std.gw* i, std.gq* _Pnode, std.gv* _Plist)
    {
        *(int*)i = (int)_Pnode;
        return i;
    }

    internal static unsafe hb* dtz(std.hb* i, std.go* _Pnode, std.hd* _Plist)
    {
        *(int*)i = (int)_Pnode;
        return i;
    }

    /// <summary>
    /// Replaces the contents with the bytes in [_First, _Last): dqa empties the vector without
    /// freeing it, then duq receives the range and an iterator tag value.
    /// </summary>
    internal static unsafe void duk(std.ft* i, byte* _First, byte* _Last)
    {
        dqa(i);
        std.forward_iterator_tag forwardTag;
        std.random_access_iterator_tag randomAccessTag;
        forwardTag = randomAccessTag;
        duq(i, _First, _Last, forwardTag);
    }
}
