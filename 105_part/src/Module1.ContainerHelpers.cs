/*
 * Low-level helpers that work on raw 32-bit object layouts by fixed offsets. They cover
 * count-checked allocation, memmove copies, and push-back, size and tidy routines for vectors read
 * as three words (first, last, end of storage). They also do string assign, compare and swap on a
 * 24-byte string layout, and clean up tree nodes. A second group handles 184-byte component
 * records: it copies them field by field, moves those with out-of-range coordinates onto a
 * 200-step grid, and sorts pointers to them by their second string. The rest serves dialog pages
 * and list controls. Protective-device pages share one data-exchange routine, item notifications
 * forward an index, and window calls use the handle stored at offset 32.
 */
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
    // ========================================================================
    // Allocation and copy helpers
    // ========================================================================

    /// <summary>
    /// Allocates storage for an array of 4-byte string handles
    /// </summary>
    internal static unsafe ATL.ad* AllocateStringArray(uint _Count, ATL.ad* typeTag)
    {
        // block stays null for a zero count, so a zero-length request returns null without calling
        // @new or fmi.
        void* block = null;
        if (_Count != 0u)
        {
            // 1073741823 is the largest count whose byte size, count << 2, still fits in 32 bits.
            // For example, 1073741824 << 2 would wrap to 0, so larger counts leave block null and
            // take the failure branch.
            if (_Count <= 1073741823u)
            {
                block = @new(_Count << 2);
            }
            if (block == null)
            {
                // Reached both when the count is over the bound and when @new returns null; either
                // way the caller gets null after fmi.
                fmi();
                return null;
            }
        }
        return (ATL.ad*)block;
    }

    /// <summary>
    /// Allocates storage for an array of 24-byte nodes
    /// </summary>
    internal static unsafe std.go* AllocateNodeArray(uint _Count, std.go* typeTag)
    {
        void* block = null;
        if (_Count != 0u)
        {
            // 178956970 * 24 = 4294967280 still fits in 32 bits, while 178956971 * 24 = 4294967304
            // would wrap, so this bound keeps the multiplication from overflowing.
            if (_Count <= 178956970u)
            {
                block = @new(_Count * 24u);
            }
            if (block == null)
            {
                fmi();
                return null;
            }
        }
        return (std.go*)block;
    }

    /// <summary>
    /// Allocates storage for an array of 24-byte pair nodes
    /// </summary>
    internal static unsafe std.gq* AllocatePairNodeArray(uint _Count, std.gq* typeTag)
    {
        void* block = null;
        if (_Count != 0u)
        {
            // Same 24-byte bound as AllocateNodeArray, so count * 24 cannot wrap.
            if (_Count <= 178956970u)
            {
                block = @new(_Count * 24u);
            }
            if (block == null)
            {
                fmi();
                return null;
            }
        }
        return (std.gq*)block;
    }

    /// <summary>
    /// Assigns a byte range to a byte vector, growing its storage when needed
    /// </summary>
    internal static unsafe void AssignBytes(std.ft* _Pvector, byte* _First, byte* _Last, std.forward_iterator_tag tag)
    {
        // An empty range makes the vector empty but keeps its storage.
        if (_First != _Last)
        {
            // The vector is read as three 32-bit words: first at word 0, last at word 1, end of
            // storage at word 2.
            uint _Count = (uint)(_Last - _First);

            // cap is the byte capacity, end of storage minus first, not the current size.
            uint cap = (uint)((int*)_Pvector)[2] - (uint)((int*)_Pvector)[0];
            // Storage is replaced only when the range will not fit; otherwise the bytes go into
            // the existing block.
            if (cap < _Count)
            {
                // Growth rule: the new capacity is cap plus half of cap, so cap 10 gives 15. If
                // that is still below _Count, _Count is used, so cap 10 with _Count 40 gives 40.
                uint newCap = cap >> 1;
                // Guards cap + cap/2 against 32-bit wraparound. On overflow newCap becomes 0, and
                // the next check raises it to _Count.
                if (0xFFFFFFFFu - newCap < cap)
                {
                    newCap = 0u;
                }
                else
                {
                    newCap += cap;
                }
                if (newCap < _Count)
                {
                    newCap = _Count;
                }
                // drt is called on the vector before dux is given newCap. Whatever ends up in word
                // 0 becomes the destination of the copy below.
                drt(_Pvector);
                dux(_Pvector, newCap);
            }
            // Word 0 is reread after any regrowth, so the copy targets the current storage. Word 1
            // becomes dest + _Count, making the size exactly _Count, e.g. 5 bytes at D leave last
            // at D + 5.
            void* dest = (void*)((int*)_Pvector)[0];
            ((int*)_Pvector)[1] = (int)((byte*)memmove(dest, _First, _Count) + _Count);
        }
        else
        {
            ((int*)_Pvector)[1] = ((int*)_Pvector)[0];
        }
    }

    /// <summary>
    /// STL node deallocation
    /// </summary>
    internal static unsafe void FreeNode(std.fy* _Parg, std.go* _Newnode)
    {
        delete((void*)_Newnode);
    }

    /// <summary>
    /// STL node deallocation for pair nodes
    /// </summary>
    internal static unsafe void FreePairNode(std.fz* _Parg, std.gq* _Newnode)
    {
        delete((void*)_Newnode);
    }

    /// <summary>
    /// Copies string handles into uninitialized storage
    /// </summary>
    internal static unsafe ATL.ad* UninitializedCopyStrings(ATL.ad* _First, ATL.ad* _Last, ATL.ad* _Dest, std.gu* _Al)
    {
        // Passes dvq the nonscalar iterator tag and a zero argument, unlike the scalar copies
        // below that use memmove directly; dvq's result is returned as is.
        return dvq(_First, _Last, _Dest, _Al, 0, default(std._Nonscalar_ptr_iterator_tag));
    }

    /// <summary>
    /// Copy elements via memmove for bytes
    /// </summary>
    internal static unsafe byte* CopyBytes(byte* _First, byte* _Last, byte* _Dest, std.gj* allocator, byte* typeHint, std._Scalar_ptr_iterator_tag tag)
    {
        // For bytes the byte count equals the element count; copying 5 bytes to D returns D + 5,
        // one past the last byte written.
        uint _Count = (uint)(_Last - _First);
        // memmove allows the source and destination ranges to overlap.
        void* result = memmove((void*)_Dest, (void*)_First, _Count);
        return (byte*)((uint)result + _Count);
    }

    /// <summary>
    /// Copy elements via memmove with scalar iterator
    /// </summary>
    internal static unsafe uint* CopyUInts(uint* _First, uint* _Last, uint* _Dest, std.gz* allocator, uint* typeHint, std._Scalar_ptr_iterator_tag tag)
    {
        // Element count times 4 gives the byte count, so copying 3 values moves 12 bytes and
        // returns _Dest advanced by 3 elements.
        uint byteCount = (uint)((_Last - _First) * 4);
        void* result = memmove((void*)_Dest, (void*)_First, byteCount);
        return (uint*)((uint)result + byteCount);
    }

    /// <summary>
    /// Byte vector move constructor (takes over the storage of the source)
    /// </summary>
    internal static unsafe std.ft* MoveConstructByteVector(std.ft* retstr, std.ft* _Right)
    {
        *(int*)retstr = 0;
        *(int*)((uint)retstr + 4) = 0;
        *(int*)((uint)retstr + 8) = 0;

        // retstr is zeroed first so fmz sees two well-formed objects. After the three words are
        // copied, _Right's words are cleared so the storage has a single owner.
        fmz((std._Container_base0*)retstr, (std._Container_base0*)_Right);

        *(int*)retstr = *(int*)_Right;
        *(int*)((uint)retstr + 4) = *(int*)((uint)_Right + 4);
        *(int*)((uint)retstr + 8) = *(int*)((uint)_Right + 8);
        *(int*)_Right = 0;
        *(int*)((uint)_Right + 4) = 0;
        *(int*)((uint)_Right + 8) = 0;
        return retstr;
    }

    /// <summary>
    /// Delete wrapper
    /// </summary>
    internal static unsafe void FreeBlock(void* ptr)
    {
        delete(ptr);
    }

    // ========================================================================
    // Component map functions
    // ========================================================================

    /// <summary>
    /// Releases the string held at the start of the object
    /// </summary>
    internal static unsafe void DestroyOwnedString(std.fm* thisPtr)
    {
        // djs is called with true and 0 on the string at offset 0; DestroyStringRange makes the
        // same call for each element.
        djs((std.bh*)thisPtr, true, 0u);
    }

    /// <summary>
    /// Accepts the given components unconditionally
    /// </summary>
    internal static unsafe int CheckMappedComponents(CNordevanToNorritixMapBase* thisPtr, std.fn* components, std.bf* context)
    {
        // Returns 1 without reading any argument, so every component vector passes this check.
        return 1;
    }

    /// <summary>
    /// ComponentMinimumInfo assignment
    /// </summary>
    internal static unsafe CComponentMinimumInfo* AssignComponentInfo(CComponentMinimumInfo* retval, CComponentMinimumInfo* _Right)
    {
        ((int*)retval)[0] = ((int*)_Right)[0];
        ((int*)retval)[1] = ((int*)_Right)[1];
        ((int*)retval)[2] = ((int*)_Right)[2];
        ((int*)retval)[3] = ((int*)_Right)[3];
        ((int*)retval)[4] = ((int*)_Right)[4];
        ((int*)retval)[5] = ((int*)_Right)[5];
        ((int*)retval)[6] = ((int*)_Right)[6];

        // Copy std::string members (3 strings at offset 28, 52, 76)
        AssignString((std.bh*)((byte*)retval + 28), (std.bh*)((byte*)_Right + 28));
        // The three strings are 24 bytes each and sit back to back: 28 + 24 = 52, 52 + 24 = 76,
        // and 76 + 24 = 100, where the entries begin.
        AssignString((std.bh*)((byte*)retval + 52), (std.bh*)((byte*)_Right + 52));
        AssignString((std.bh*)((byte*)retval + 76), (std.bh*)((byte*)_Right + 76));

        // Copy the three name/value entries starting at offset 100
        for (int entry = 0; entry < 3; entry++)
        {
            // Each entry is 28 bytes: a 24-byte string, then an int at offset 24. Entry 0 spans
            // 100-127, entry 1 128-155 and entry 2 156-183, ending at the 184-byte record size
            // used by the vector routines.
            int offset = 100 + entry * 28;
            AssignString((std.bh*)((byte*)retval + offset), (std.bh*)((byte*)_Right + offset));
            *(int*)((byte*)retval + offset + 24) = *(int*)((byte*)_Right + offset + 24);
        }

        return retval;
    }

    /// <summary>
    /// Moves a component with out-of-range coordinates onto the next free grid position
    /// </summary>
    internal static unsafe int RepositionComponent(CComponentMinimumInfo* minInfo, int nInitialTop, int* nTop, int* nLeft, std.fn* vecMinInfo)
    {
        // Words 1 and 2 hold the coordinates, written below from *nLeft and *nTop. Word 11 (offset
        // 44) and word 17 (offset 68) are the length words of the strings at 28 and 52, since a
        // string's length sits 16 bytes into it.
        int* fields = (int*)minInfo;
        // The unsigned cast makes negative values compare as huge, so a record is left alone only
        // when both coordinates lie in 0..32767; -1 reads as 4294967295 and is repositioned.
        if ((uint)fields[1] <= 32767u && (uint)fields[2] <= 32767u)
        {
            return 1;
        }

        // Only components whose two name strings are both non-empty are moved
        if (fields[11] != 0 && fields[17] != 0)
        {
            // Placement goes row by row. Each move advances nLeft by 200, and on reaching 19600 it
            // wraps to 0 while nTop grows by 200. From 0,0 the 98th component lands at 19400,0 and
            // the 99th at 0,200.
            fields[1] = *nLeft;
            fields[2] = *nTop;
            *nLeft += 200;
            if (*nLeft >= 19600)
            {
                *nLeft = 0;
                *nTop += 200;
            }
            // nTop is clamped to 19600, so once the grid is full, later components keep landing on
            // that bottom row instead of moving below it.
            if (*nTop >= 19600)
            {
                *nTop = 19600;
            }
        }
        // Returns 1 on every path, whether or not the component was moved.
        return 1;
    }

    internal static int GetLayoutLimit()
    {
        return 16000;
    }

    // ========================================================================
    // Map destructors (all forward to the base class destructor)
    // ========================================================================

    internal static unsafe void DestroyLoadNonMotorMap(CNordevanToNorritixMapLoadNonMotor* thisPtr)
    {
        // Each map destructor below casts to the base type and calls faf. The unsafe pointer cast
        // does not adjust the address, so the base part must start at the same address as the
        // derived object.
        faf((CNordevanToNorritixMapBase*)thisPtr);
    }

    internal static unsafe void DestroyInductMotorMap(CNordevanToNorritixMapInductMotor* thisPtr)
    {
        faf((CNordevanToNorritixMapBase*)thisPtr);
    }

    internal static unsafe void DestroyDCLoadMap(CNordevanToNorritixMapDCLoad* thisPtr)
    {
        faf((CNordevanToNorritixMapBase*)thisPtr);
    }

    internal static unsafe void DestroyBusMap(CNordevanToNorritixMapBus* thisPtr)
    {
        faf((CNordevanToNorritixMapBase*)thisPtr);
    }

    internal static unsafe void DestroyXformer2Map(CNordevanToNorritixMapXformer2* thisPtr)
    {
        faf((CNordevanToNorritixMapBase*)thisPtr);
    }

    internal static unsafe void DestroyXformer3Map(CNordevanToNorritixMapXformer3* thisPtr)
    {
        faf((CNordevanToNorritixMapBase*)thisPtr);
    }

    internal static unsafe void DestroyPiMap(CNordevanToNorritixMapPi* thisPtr)
    {
        faf((CNordevanToNorritixMapBase*)thisPtr);
    }

    internal static unsafe void DestroyXlineMap(CNordevanToNorritixMapXline* thisPtr)
    {
        faf((CNordevanToNorritixMapBase*)thisPtr);
    }

    internal static unsafe void DestroyUtilityMap(CNordevanToNorritixMapUtility* thisPtr)
    {
        faf((CNordevanToNorritixMapBase*)thisPtr);
    }

    internal static unsafe void DestroySynchGeneratorMap(CNordevanToNorritixMapSynchGenerator* thisPtr)
    {
        faf((CNordevanToNorritixMapBase*)thisPtr);
    }

    internal static unsafe void DestroySynchMotorMap(CNordevanToNorritixMapSynchMotor* thisPtr)
    {
        faf((CNordevanToNorritixMapBase*)thisPtr);
    }

    internal static unsafe void DestroyScheduleMap(CNordevanToNorritixMapSchedule* thisPtr)
    {
        faf((CNordevanToNorritixMapBase*)thisPtr);
    }

    internal static unsafe void DestroyFilterMap(CNordevanToNorritixMapFilter* thisPtr)
    {
        faf((CNordevanToNorritixMapBase*)thisPtr);
    }

    internal static unsafe void DestroyAnnotationMap(CNordevanToNorritixMapAnnotation* thisPtr)
    {
        faf((CNordevanToNorritixMapBase*)thisPtr);
    }

    internal static unsafe void DestroyAutoSwitchMap(CNordevanToNorritixMapAutoSwitch* thisPtr)
    {
        faf((CNordevanToNorritixMapBase*)thisPtr);
    }

    internal static unsafe void DestroyVarCompMap(CNordevanToNorritixMapVarComp* thisPtr)
    {
        faf((CNordevanToNorritixMapBase*)thisPtr);
    }

    internal static unsafe void DestroyUPSMap(CNordevanToNorritixMapUPS* thisPtr)
    {
        faf((CNordevanToNorritixMapBase*)thisPtr);
    }

    internal static unsafe void DestroyBatteryMap(CNordevanToNorritixMapBattery* thisPtr)
    {
        faf((CNordevanToNorritixMapBase*)thisPtr);
    }

    internal static unsafe void DestroyDCBusMap(CNordevanToNorritixMapDCBus* thisPtr)
    {
        faf((CNordevanToNorritixMapBase*)thisPtr);
    }

    internal static unsafe void DestroyDCMotorMap(CNordevanToNorritixMapDCMotor* thisPtr)
    {
        faf((CNordevanToNorritixMapBase*)thisPtr);
    }

    internal static unsafe void DestroyTrainMap(CNordevanToNorritixMapTrain* thisPtr)
    {
        faf((CNordevanToNorritixMapBase*)thisPtr);
    }

    internal static unsafe void DestroyInverterMap(CNordevanToNorritixMapInverter* thisPtr)
    {
        faf((CNordevanToNorritixMapBase*)thisPtr);
    }

    internal static unsafe void DestroyDCCapacitorMap(CNordevanToNorritixMapDCCapacitor* thisPtr)
    {
        faf((CNordevanToNorritixMapBase*)thisPtr);
    }

    internal static unsafe void DestroyDCDCConvMap(CNordevanToNorritixMapDCDCConv* thisPtr)
    {
        faf((CNordevanToNorritixMapBase*)thisPtr);
    }

    internal static unsafe void DestroyMeterMap(CNordevanToNorritixMapMeter* thisPtr)
    {
        faf((CNordevanToNorritixMapBase*)thisPtr);
    }

    internal static unsafe void DestroyProtectiveMap(CNordevanToNorritixMapProtective* thisPtr)
    {
        faf((CNordevanToNorritixMapBase*)thisPtr);
    }

    internal static unsafe void DestroyRectifierMap(CNordevanToNorritixMapRectifier* thisPtr)
    {
        faf((CNordevanToNorritixMapBase*)thisPtr);
    }

    internal static unsafe void DestroyMotorControllerMap(CNordevanToNorritixMapMotorController* thisPtr)
    {
        faf((CNordevanToNorritixMapBase*)thisPtr);
    }

    /// <summary>
    /// Sort comparator for component info pointers (by the string at offset 52)
    /// </summary>
    internal static unsafe int CompareComponentPointers(void* p1, void* p2)
    {
        // The sort hands over addresses of elements, so each argument is dereferenced once to
        // reach the record, and offset 52 then selects that record's second string.
        std.bh* rightName = (std.bh*)(*(byte**)p2 + 52);
        std.bh* leftName = (std.bh*)(*(byte**)p1 + 52);

        uint rightLength = ((uint*)rightName)[4];
        // When word 5 is 16 or more the text is reached through the pointer in word 0; otherwise
        // the characters are read from the object's own bytes.
        sbyte* szPtr = (((uint*)rightName)[5] >= 16u)
            ? *(sbyte**)rightName
            : (sbyte*)rightName;

        // dpw gets all of leftName (start 0, length from its word 4) plus the right text and
        // length; its result is the comparator value unchanged.
        return dpw(leftName, 0u, ((uint*)leftName)[4], szPtr, rightLength);
    }

    // ========================================================================
    // std::string operations
    // ========================================================================

    /// <summary>
    /// std::string::operator=(const std::string&)
    /// </summary>
    internal static unsafe std.bh* AssignString(std.bh* retstr, std.bh* _Right)
    {
        // Assigning a string to itself returns at once without calling dky.
        if (retstr != _Right)
        {
            dky(retstr, _Right, 0u, uint.MaxValue);
        }
        return retstr;
    }

    /// <summary>
    /// std::string::compare(const std::string&)
    /// </summary>
    internal static unsafe int CompareStrings(std.bh* thisPtr, std.bh* _Right)
    {
        // Uses the same inline-or-pointer choice on word 5 as CompareComponentPointers, then
        // compares the whole of thisPtr against that text.
        uint _Count2 = ((uint*)_Right)[4];
        sbyte* szPtr = (((uint*)_Right)[5] >= 16u)
            ? *(sbyte**)_Right
            : (sbyte*)_Right;

        return dpw(thisPtr, 0u, ((uint*)thisPtr)[4], szPtr, _Count2);
    }

    // ========================================================================
    // Vector operations
    // ========================================================================

    internal static unsafe void DestroyIntVector(std.il* thisPtr)
    {
        TidyIntVector(thisPtr);
    }

    internal static unsafe uint IntVectorSize(std.il* thisPtr)
    {
        // Words 0 and 1 are first and last; shifting their byte difference right by 2 divides by
        // the 4-byte element size, so a 20-byte span gives 5.
        return (uint)((((int*)thisPtr)[1] - ((int*)thisPtr)[0]) >> 2);
    }

    /// <summary>
    /// std::vector&lt;int&gt;::push_back (handles a value that lives inside the vector)
    /// </summary>
    internal static unsafe void PushBackInt(std.il* thisPtr, int* _Val)
    {
        // _Val may point into this very vector, and growing it can move the elements. So the index
        // is taken before eaz runs and the source is found again in the current storage
        // afterwards.
        int* first = ((int**)thisPtr)[0];
        int* last = ((int**)thisPtr)[1];
        bool insideVector = _Val < last && _Val >= first;
        long index = _Val - first;

        // The vector is full when last equals end of storage; eaz is then asked for room for one
        // more element.
        if (last == ((int**)thisPtr)[2])
        {
            eaz(thisPtr, 1u);
        }

        int* source = insideVector ? ((int**)thisPtr)[0] + index : _Val;
        int* slot = ((int**)thisPtr)[1];
        // The value is stored only into a non-null slot; word 1 then moves forward one 4-byte
        // element.
        if (slot != null)
        {
            *slot = *source;
        }
        ((int*)thisPtr)[1] += 4;
    }

    internal static unsafe void ClearIntVector(std.il* thisPtr)
    {
        // fml runs first; storage stays allocated and only last is set back to first, so capacity
        // is kept.
        fml((std._Container_base0*)thisPtr);
        ((int*)thisPtr)[1] = ((int*)thisPtr)[0];
    }

    /// <summary>
    /// std::vector&lt;ComponentMinimumInfo&gt;::push_back
    /// </summary>
    internal static unsafe void PushBackComponentInfo(std.fn* thisPtr, CComponentMinimumInfo* _Val)
    {
        byte* first = ((byte**)thisPtr)[0];
        byte* last = ((byte**)thisPtr)[1];
        bool insideVector = (byte*)_Val < last && (byte*)_Val >= first;
        // The index counts whole 184-byte records: a _Val 368 bytes past first is record 2, which
        // is found again at the same index after ebb.
        long index = ((byte*)_Val - first) / 184;

        if (last == ((byte**)thisPtr)[2])
        {
            ebb(thisPtr, 1u);
        }

        CComponentMinimumInfo* source = insideVector
            ? (CComponentMinimumInfo*)(((byte**)thisPtr)[0] + index * 184)
            : _Val;
        CComponentMinimumInfo* slot = ((CComponentMinimumInfo**)thisPtr)[1];
        if (slot != null)
        {
            // dvy is given the end slot and the source record; the size then grows by one 184-byte
            // record.
            dvy(slot, source);
        }
        ((int*)thisPtr)[1] += 184;
    }

    /// <summary>
    /// std::vector&lt;ComponentMinimumInfo*&gt;::push_back
    /// </summary>
    internal static unsafe void PushBackComponentPointer(std.iu* thisPtr, CComponentMinimumInfo** _Val)
    {
        CComponentMinimumInfo** first = ((CComponentMinimumInfo***)thisPtr)[0];
        CComponentMinimumInfo** last = ((CComponentMinimumInfo***)thisPtr)[1];
        // Same aliasing guard as PushBackInt, with 4-byte pointer elements and ebg doing the
        // growth.
        bool insideVector = _Val < last && _Val >= first;
        long index = _Val - first;

        if (last == ((CComponentMinimumInfo***)thisPtr)[2])
        {
            ebg(thisPtr, 1u);
        }

        CComponentMinimumInfo** source = insideVector ? ((CComponentMinimumInfo***)thisPtr)[0] + index : _Val;
        CComponentMinimumInfo** slot = ((CComponentMinimumInfo***)thisPtr)[1];
        if (slot != null)
        {
            *slot = *source;
        }
        ((int*)thisPtr)[1] += 4;
    }

    internal static unsafe void DestroyComponentPointerVector(std.iu* thisPtr)
    {
        TidyComponentPointerVector(thisPtr);
    }

    /// <summary>
    /// std::vector size for 16-byte elements
    /// </summary>
    internal static unsafe uint RecordVectorSize16(std.ih* thisPtr)
    {
        // Shifting right by 4 divides the byte span by 16, so a 64-byte span holds 4 records.
        return (uint)((((int*)thisPtr)[1] - ((int*)thisPtr)[0]) >> 4);
    }

    /// <summary>
    /// std::vector&lt;ComponentMinimumInfo*&gt;::push_back (second pointer vector)
    /// </summary>
    internal static unsafe void PushBackSortedComponentPointer(std.iv* thisPtr, CComponentMinimumInfo** _Val)
    {
        CComponentMinimumInfo** first = ((CComponentMinimumInfo***)thisPtr)[0];
        CComponentMinimumInfo** last = ((CComponentMinimumInfo***)thisPtr)[1];
        // Same aliasing guard again, here growing through ebi.
        bool insideVector = _Val < last && _Val >= first;
        long index = _Val - first;

        if (last == ((CComponentMinimumInfo***)thisPtr)[2])
        {
            ebi(thisPtr, 1u);
        }

        CComponentMinimumInfo** source = insideVector ? ((CComponentMinimumInfo***)thisPtr)[0] + index : _Val;
        CComponentMinimumInfo** slot = ((CComponentMinimumInfo***)thisPtr)[1];
        if (slot != null)
        {
            *slot = *source;
        }
        ((int*)thisPtr)[1] += 4;
    }

    internal static unsafe void DestroySortedComponentPointerVector(std.iv* thisPtr)
    {
        TidySortedComponentPointerVector(thisPtr);
    }

    internal static unsafe uint SortedComponentPointerCount(std.iv* thisPtr)
    {
        return (uint)((((int*)thisPtr)[1] - ((int*)thisPtr)[0]) >> 2);
    }

    internal static unsafe uint RecordVectorSize28(std.ij* thisPtr)
    {
        // Record size 28 is not a power of two, so a true division is used; an 84-byte span gives
        // 3.
        return (uint)((((int*)thisPtr)[1] - ((int*)thisPtr)[0]) / 28);
    }

    internal static unsafe void DestroyStringVector(std.ik* thisPtr)
    {
        TidyStringVector(thisPtr);
    }

    /// <summary>
    /// Deletes the block whose address is stored in the first word; that word itself is left
    /// unchanged.
    /// </summary>
    internal static unsafe void FreeFirstBlock(std.iw* thisPtr)
    {
        delete(*(void**)thisPtr);
    }

    /// <summary>
    /// std::vector _Tidy (release storage)
    /// </summary>
    internal static unsafe void TidyIntVector(std.il* thisPtr)
    {
        // Does nothing when the first word is 0. Otherwise fml runs, the block is deleted and all
        // three words are zeroed, so a second call also does nothing.
        if (((int*)thisPtr)[0] != 0)
        {
            fml((std._Container_base0*)thisPtr);
            delete(*(void**)thisPtr);
            ((int*)thisPtr)[0] = 0;
            ((int*)thisPtr)[1] = 0;
            ((int*)thisPtr)[2] = 0;
        }
    }

    // ========================================================================
    // Tree and list helpers
    // ========================================================================

    internal static unsafe std.ip* ConstructTree(std.ip* thisPtr, std.jd* _Parg, std.je* _Al)
    {
        ((int*)thisPtr)[0] = 0;
        ((int*)thisPtr)[1] = 0;
        ((int*)thisPtr)[0] = (int)ecc((std.jh*)thisPtr);
        // On return word 0 holds the node pointer from ecc and word 1 is 0.
        return thisPtr;
    }

    /// <summary>
    /// Erases a subtree without rebalancing
    /// </summary>
    internal static unsafe void EraseSubtree(std.ip* thisPtr, std.jg* _Rootnode)
    {
        // Recurses into the subtree at offset 8 and loops down the pointer at offset 0, so
        // recursion follows one side only. The walk stops at a node whose byte 13 is nonzero, and
        // that node is not deleted.
        std.jg* node = _Rootnode;
        while (((sbyte*)node)[13] == 0)
        {
            EraseSubtree(thisPtr, *(std.jg**)((byte*)node + 8));
            std.jg* left = *(std.jg**)node;
            delete((void*)node);
            node = left;
        }
    }

    internal static unsafe void TidyComponentPointerVector(std.iu* thisPtr)
    {
        if (((int*)thisPtr)[0] != 0)
        {
            fml((std._Container_base0*)thisPtr);
            delete(*(void**)thisPtr);
            ((int*)thisPtr)[0] = 0;
            ((int*)thisPtr)[1] = 0;
            ((int*)thisPtr)[2] = 0;
        }
    }

    internal static unsafe void TidySortedComponentPointerVector(std.iv* thisPtr)
    {
        if (((int*)thisPtr)[0] != 0)
        {
            fml((std._Container_base0*)thisPtr);
            delete(*(void**)thisPtr);
            ((int*)thisPtr)[0] = 0;
            ((int*)thisPtr)[1] = 0;
            ((int*)thisPtr)[2] = 0;
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IteratorsEqual(std.io* thisPtr, std.io* _Right)
    {
        // Only the first word of each iterator is compared.
        return *(int*)thisPtr == *(int*)_Right;
    }

    internal static unsafe void TidyStringVector(std.ik* thisPtr)
    {
        if (((int*)thisPtr)[0] != 0)
        {
            fml((std._Container_base0*)thisPtr);
            // Each string is released through djs before the block holding them is deleted.
            DestroyStringRange(thisPtr, ((std.bh**)thisPtr)[0], ((std.bh**)thisPtr)[1]);
            delete(*(void**)thisPtr);
            ((int*)thisPtr)[0] = 0;
            ((int*)thisPtr)[1] = 0;
            ((int*)thisPtr)[2] = 0;
        }
    }

    internal static unsafe void FreeTreeNode(std.jh* thisPtr, std.jg* _Pnode)
    {
        delete((void*)_Pnode);
    }

    internal static unsafe std.ie* ConstructListIterator(std.ie* thisPtr, std.jb* _Pnode, std.ja* _Plist)
    {
        *(std.jb**)thisPtr = _Pnode;
        // Only the node pointer is stored; _Plist is not kept.
        return thisPtr;
    }

    internal static unsafe uint StringVectorSize(std.ik* thisPtr)
    {
        // Strings are 24 bytes each, so a 72-byte span holds 3.
        return (uint)((((int*)thisPtr)[1] - ((int*)thisPtr)[0]) / 24);
    }

    internal static unsafe void DestroyStringRange(std.ik* thisPtr, std.bh* _First, std.bh* _Last)
    {
        // Steps 24 bytes at a time, so _First and _Last must lie a whole number of strings apart
        // for the loop to meet _Last.
        for (std.bh* current = _First; current != _Last; current = (std.bh*)((byte*)current + 24))
        {
            djs(current, true, 0u);
        }
    }

    internal static unsafe void DestroyComponentRange(std.fn* thisPtr, CComponentMinimumInfo* _First, CComponentMinimumInfo* _Last)
    {
        // Same walk with 184-byte records, calling dwi on each.
        for (CComponentMinimumInfo* current = _First; current != _Last; current = (CComponentMinimumInfo*)((byte*)current + 184))
        {
            dwi(current);
        }
    }

    /// <summary>
    /// Allocates storage for an array of 28-byte tree nodes
    /// </summary>
    internal static unsafe std.jg* AllocateTreeNodeArray(uint _Count, std.jg* typeTag)
    {
        void* block = null;
        if (_Count != 0u)
        {
            // 153391689 * 28 = 4294967292 fits in 32 bits, while one more element would wrap, so
            // this bound keeps count * 28 from overflowing.
            if (_Count <= 153391689u)
            {
                block = @new(_Count * 28u);
            }
            if (block == null)
            {
                fmi();
                return null;
            }
        }
        return (std.jg*)block;
    }

    /// <summary>
    /// std::string::swap
    /// </summary>
    internal static unsafe void SwapStrings(std.bh* thisPtr, std.bh* _Right)
    {
        if (thisPtr != _Right)
        {
            fmz((std._Container_base0*)thisPtr, (std._Container_base0*)_Right);
            // After ech, words 4 and 5 are swapped here. Exchanging both keeps each string's
            // length paired with the word 5 value that decides where its text is read from.
            ech(thisPtr, _Right);
            int size = ((int*)thisPtr)[4];
            ((int*)thisPtr)[4] = ((int*)_Right)[4];
            ((int*)_Right)[4] = size;
            int capacity = ((int*)thisPtr)[5];
            ((int*)thisPtr)[5] = ((int*)_Right)[5];
            ((int*)_Right)[5] = capacity;
        }
    }

    /// <summary>
    /// Inserts a new node holding the value into the tree
    /// </summary>
    internal static unsafe std.ju* InsertTreeNode(std.ip* thisPtr, std.ju* retval, std.jo* _Val)
    {
        // ecm builds the node from _Val; ecn then gets false, the address 16 bytes into the node
        // and the node itself, and writes its outcome into retval.
        std.jg* node = ecm((std.ix*)thisPtr, _Val);
        ecn(thisPtr, retval, false, (std.it*)((byte*)node + 16), node);
        return retval;
    }

    /// <summary>
    /// Constructs a string copy in place
    /// </summary>
    internal static unsafe void ConstructStringCopy(std.iz* thisPtr, std.bh* _Ptr, std.bh* _Val)
    {
        // A null _Ptr does nothing. Otherwise words 4 and 5 are cleared before djs and dky run,
        // since the memory at _Ptr has not been set up as a string yet.
        if (_Ptr != null)
        {
            ((int*)_Ptr)[4] = 0;
            ((int*)_Ptr)[5] = 0;
            djs(_Ptr, false, 0u);
            dky(_Ptr, _Val, 0u, uint.MaxValue);
        }
    }

    // ========================================================================
    // Vector copy helpers
    // ========================================================================

    internal static unsafe int* CopyInts(int* _First, int* _Last, int* _Dest, std.iy* allocator, int* typeHint, std._Scalar_ptr_iterator_tag tag)
    {
        // Same memmove copy as CopyUInts, returning one past the last int written.
        uint _Count = (uint)((_Last - _First) * 4);
        void* result = memmove((void*)_Dest, (void*)_First, _Count);
        return (int*)((uint)result + _Count);
    }

    internal static unsafe CComponentMinimumInfo** CopyComponentPointers(CComponentMinimumInfo** _First, CComponentMinimumInfo** _Last, CComponentMinimumInfo** _Dest, std.ji* allocator, CComponentMinimumInfo** typeHint, std._Scalar_ptr_iterator_tag tag)
    {
        // Pointers are 4 bytes wide here, so the byte count is the element count times 4.
        uint _Count = (uint)((_Last - _First) * 4);
        void* result = memmove((void*)_Dest, (void*)_First, _Count);
        return (CComponentMinimumInfo**)((uint)result + _Count);
    }

    internal static unsafe CComponentMinimumInfo** CopySortedComponentPointers(CComponentMinimumInfo** _First, CComponentMinimumInfo** _Last, CComponentMinimumInfo** _Dest, std.jj* allocator, CComponentMinimumInfo** typeHint, std._Scalar_ptr_iterator_tag tag)
    {
        uint _Count = (uint)((_Last - _First) * 4);
        void* result = memmove((void*)_Dest, (void*)_First, _Count);
        return (CComponentMinimumInfo**)((uint)result + _Count);
    }

    /// <summary>
    /// Constructs a string copy in place inside a tree node
    /// </summary>
    internal static unsafe void ConstructTreeStringCopy(std.jt* thisPtr, std.bh* _Ptr, std.bh* source)
    {
        // Same steps as ConstructStringCopy, applied to a string inside a tree node.
        if (_Ptr != null)
        {
            ((int*)_Ptr)[4] = 0;
            ((int*)_Ptr)[5] = 0;
            djs(_Ptr, false, 0u);
            dky(_Ptr, source, 0u, uint.MaxValue);
        }
    }

    /// <summary>
    /// Initializes an empty rectangle
    /// </summary>
    internal static unsafe CRect* InitEmptyRect(CRect* thisPtr)
    {
        *(int*)thisPtr = 0;
        *(int*)((uint)thisPtr + 4) = 0;
        *(int*)((uint)thisPtr + 8) = 0;
        *(int*)((uint)thisPtr + 12) = 0;
        return thisPtr;
    }

    // ========================================================================
    // Protective device property pages
    // ========================================================================

    internal static unsafe CRuntimeClass* GetPageRuntimeClass()
    {
        return foi();
    }

    /// <summary>
    /// CNordevanPDPropPage::DoDataExchange
    /// </summary>
    internal static unsafe void ExchangeProtectiveDeviceData(CNordevanPDPropPage* thisPtr, CDataExchange* pDX)
    {
        // Binds controls and text fields at fixed offsets in the page. Each derived page calls
        // this, so those offsets must hold in every derived layout.
        DDX_Control(pDX, 1026, (CWnd*)((byte*)thisPtr + 304));
        DDX_Text(pDX, 1027, (ATL.ad*)((byte*)thisPtr + 176));
        DDX_Text(pDX, 1028, (ATL.ad*)((byte*)thisPtr + 180));
        DDX_Text(pDX, 1029, (ATL.ad*)((byte*)thisPtr + 184));
        DDX_Control(pDX, 1033, (CWnd*)((byte*)thisPtr + 188));
        DDX_Control(pDX, 1041, (CWnd*)((byte*)thisPtr + 420));
        DDX_Control(pDX, 1038, (CWnd*)((byte*)thisPtr + 536));
    }

    /// <summary>
    /// CFusePropPage::DoDataExchange (calls parent CNordevanPDPropPage::DoDataExchange)
    /// </summary>
    internal static unsafe void ExchangeFuseData(CFusePropPage* thisPtr, CDataExchange* pDX)
    {
        // Adds nothing of its own; only the shared controls and fields are exchanged.
        ExchangeProtectiveDeviceData((CNordevanPDPropPage*)thisPtr, pDX);
    }

    /// <summary>
    /// CFusePropPage::GetMessageMap
    /// </summary>
    internal static unsafe AFX_MSGMAP* GetFuseMessageMap(CFusePropPage* thisPtr)
    {
        return eop();
    }

    /// <summary>
    /// CFusePropPage item notification
    /// </summary>
    internal static unsafe void OnFuseItemNotify(CFusePropPage* thisPtr, tagNMHDR* pNMHDR, int* pResult)
    {
        // Reads the code at offset 20 and the item at offset 12 of the notification block. Only
        // codes 1 and 3 with a non-negative item reach eor, and *pResult is set to 0 on every
        // path.
        uint code = *(uint*)((byte*)pNMHDR + 20);
        if (code == 1u || code == 3u)
        {
            int item = *(int*)((byte*)pNMHDR + 12);
            if (item >= 0)
            {
                eor(thisPtr, item);
            }
        }
        *pResult = 0;
    }

    /// <summary>
    /// CLVCBPropPage::DoDataExchange
    /// </summary>
    internal static unsafe void ExchangeBreakerData(CLVCBPropPage* thisPtr, CDataExchange* pDX)
    {
        ExchangeProtectiveDeviceData((CNordevanPDPropPage*)thisPtr, pDX);
    }

    /// <summary>
    /// CLVCBPropPage::GetMessageMap
    /// </summary>
    internal static unsafe AFX_MSGMAP* GetBreakerMessageMap(CLVCBPropPage* thisPtr)
    {
        return epb();
    }

    /// <summary>
    /// CLVCBPropPage item notification
    /// </summary>
    internal static unsafe void OnBreakerItemNotify(CLVCBPropPage* thisPtr, tagNMHDR* pNMHDR, int* pResult)
    {
        // Same filter as OnFuseItemNotify, forwarding to epe.
        uint code = *(uint*)((byte*)pNMHDR + 20);
        if (code == 1u || code == 3u)
        {
            int item = *(int*)((byte*)pNMHDR + 12);
            if (item >= 0)
            {
                epe(thisPtr, item);
            }
        }
        *pResult = 0;
    }

    /// <summary>
    /// CRelayPropPage::DoDataExchange
    /// </summary>
    internal static unsafe void ExchangeRelayData(CRelayPropPage* thisPtr, CDataExchange* pDX)
    {
        ExchangeProtectiveDeviceData((CNordevanPDPropPage*)thisPtr, pDX);
    }

    /// <summary>
    /// CRelayPropPage::GetMessageMap
    /// </summary>
    internal static unsafe AFX_MSGMAP* GetRelayMessageMap(CRelayPropPage* thisPtr)
    {
        return epn();
    }

    /// <summary>
    /// CRelayPropPage item notification
    /// </summary>
    internal static unsafe void OnRelayItemNotify(CRelayPropPage* thisPtr, tagNMHDR* pNMHDR, int* pResult)
    {
        // Same filter again, forwarding to epp.
        uint code = *(uint*)((byte*)pNMHDR + 20);
        if (code == 1u || code == 3u)
        {
            int item = *(int*)((byte*)pNMHDR + 12);
            if (item >= 0)
            {
                epp(thisPtr, item);
            }
        }
        *pResult = 0;
    }

    // ========================================================================
    // Record vector sizes
    // ========================================================================

    internal static unsafe uint RecordVectorSize28(std.kv* thisPtr)
    {
        return (uint)((((int*)thisPtr)[1] - ((int*)thisPtr)[0]) / 28);
    }

    internal static unsafe uint RecordVectorSize92(std.kw* thisPtr)
    {
        // Byte span over the 92-byte record size; a 276-byte span gives 3.
        return (uint)((((int*)thisPtr)[1] - ((int*)thisPtr)[0]) / 92);
    }

    internal static unsafe uint RecordVectorSize84(std.kx* thisPtr)
    {
        return (uint)((((int*)thisPtr)[1] - ((int*)thisPtr)[0]) / 84);
    }

    internal static unsafe uint RecordVectorSize68(std.ky* thisPtr)
    {
        return (uint)((((int*)thisPtr)[1] - ((int*)thisPtr)[0]) / 68);
    }

    // ========================================================================
    // Dialog controls
    // ========================================================================

    /// <summary>
    /// CDialog::Create from a numeric template id
    /// </summary>
    internal static unsafe int CreateFromTemplate(CDialog* thisPtr, uint nIDTemplate, CWnd* pParentWnd)
    {
        // The template id is cut to 16 bits, so an id of 65537 would arrive as 1.
        return eqa(thisPtr, (ushort)nIDTemplate, pParentWnd);
    }

    /// <summary>
    /// CListCtrl::GetNextSelectedItem (iterates selected list items)
    /// </summary>
    internal static unsafe int GetNextSelectedItem(CListCtrl* thisPtr, __POSITION** pos)
    {
        // pos holds an item index plus one. tmp takes the stored index, the message asks for the
        // next item after tmp, and the reply plus one goes back into pos. So pos 4 returns item 3,
        // and a reply of -1 leaves pos at 0.
        uint tmp = (uint)(*(int*)pos - 1);
        HWND__* hwnd = *(HWND__**)((byte*)thisPtr + 32);
        *(int*)pos = SendMessageW(hwnd, 4108u, tmp, 2) + 1;
        return (int)tmp;
    }

    /// <summary>
    /// CListCtrl::GetNextItem
    /// </summary>
    internal static unsafe int GetNextItem(CListCtrl* thisPtr, int nItem, int nFlags)
    {
        // nFlags is cut to 16 bits before sending; the window handle is read from offset 32, as in
        // the enable helpers.
        return SendMessageW(*(HWND__**)((byte*)thisPtr + 32), 4108u, (uint)nItem, (ushort)nFlags);
    }

    /// <summary>
    /// CObject::Serialize (no-op)
    /// </summary>
    internal static unsafe void SerializeObject(CObject* thisPtr, CArchive* ar)
    {
    }

    /// <summary>
    /// CObject::AssertValid (no-op)
    /// </summary>
    internal static unsafe void AssertObjectValid(CObject* thisPtr)
    {
    }

    /// <summary>
    /// CObject::Dump (no-op)
    /// </summary>
    internal static unsafe void DumpObject(CObject* thisPtr, CDumpContext* dc)
    {
    }

    /// <summary>
    /// CWnd::DoDataExchange virtual base
    /// </summary>
    internal static unsafe void ExchangeWindowData(CWnd* thisPtr, CDataExchange* pDX)
    {
    }

    /// <summary>
    /// CWnd::EnableWindow false
    /// </summary>
    internal static unsafe void DisableControl(CWnd* thisPtr)
    {
        // The window handle is read from offset 32 of the object.
        EnableWindow(*(HWND__**)((byte*)thisPtr + 32), 0);
    }

    /// <summary>
    /// CWnd::EnableWindow true
    /// </summary>
    internal static unsafe void EnableControl(CWnd* thisPtr)
    {
        EnableWindow(*(HWND__**)((byte*)thisPtr + 32), 1);
    }

    // ========================================================================
    // CNordevanTabFileParser helpers
    // ========================================================================

    /// <summary>
    /// Number of 16-byte records held in the parser's vector at offset 12
    /// </summary>
    internal static unsafe int GetParsedRecordCount(CNordevanTabFileParser* thisPtr)
    {
        // Word 3 is first and word 4 is last; a 48-byte span shifted right by 4 gives 3 records.
        return (((int*)thisPtr)[4] - ((int*)thisPtr)[3]) >> 4;
    }
}
