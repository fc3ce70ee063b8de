/*
 * Implements a growable int vector, MFC array, archive and window helpers, and the program's
 * coordinate, point-list, id-list, event-list and handle types, all by reading and writing fixed
 * byte offsets through raw pointers. The vector keeps three 32-bit pointers at offsets 0, 4 and 8:
 * the start of storage, the end of the used elements, and the end of capacity. Size, capacity,
 * free room and growth are all derived from those three. Appends grow storage through iyh, copy
 * the int into the slot at the end pointer, and then advance that pointer by 4. The allocation
 * helpers bound element counts so that a count times 4 fits in a uint. The coordinate and list
 * helpers copy and compare the same few fields by offset; the list types keep head and tail
 * sentinel links inside the list object itself.
 */
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Appends *_Val at the end. It handles the case where _Val points into this vector's own used
    /// range separately.
    /// </summary>
    internal static unsafe void VectorPushBack(std.yg* self, int* _Val)
    {
        // Offset 0 holds the start pointer, offset 4 the end of the used elements, offset 8 the
        // end of capacity.
        byte* vector = (byte*)self;
        uint last = (uint)*(int*)(vector + 4);
        // This is true when first <= _Val < last under unsigned comparison, meaning the value
        // being appended is an element of this same vector.
        bool inside = !((uint)_Val >= last) && !((uint)*(int*)vector > (uint)_Val);
        if (inside)
        {
            // Records the element's position instead of its address. After iyh the source is
            // re-derived from the start pointer, so the read stays correct if iyh moves the
            // storage. For example, start 0x1000 and _Val 0x1008 give index 2, so the read is from
            // start + 8.
            int index = ((int)_Val - *(int*)vector) >> 2;
            // The vector is full when the end of the used elements equals the end of capacity; iyh
            // is then asked to make room for one more element.
            if ((int)last == *(int*)(vector + 8))
                iyh(self, 1u);
            int* source = (int*)(index * 4 + *(int*)vector);
            int* destination = (int*)*(int*)(vector + 4);
            // If the copy throws, the finally block passes the slot to the two-argument delete,
            // and the exception skips the end-pointer increment below, so the size is unchanged.
            bool constructed = false;
            try
            {
                if (destination != null)
                    *destination = *source;
                constructed = true;
            }
            finally
            {
                if (!constructed)
                    delete((void*)destination, (void*)destination);
            }
            *(int*)(vector + 4) += 4;
        }
        else
        {
            // Here _Val lies outside the storage, so its address is still valid after any growth
            // and can be read directly.
            if ((int)last == *(int*)(vector + 8))
                iyh(self, 1u);
            int* destination = (int*)*(int*)(vector + 4);
            bool constructed = false;
            try
            {
                if (destination != null)
                    *destination = *_Val;
                constructed = true;
            }
            finally
            {
                if (!constructed)
                    delete((void*)destination, (void*)destination);
            }
            *(int*)(vector + 4) += 4;
        }
    }

    /// <summary>
    /// Does the same as VectorPushBack for the aliasing case. When _Val lies outside the storage,
    /// it writes the value without the try/finally guard.
    /// </summary>
    internal static unsafe void VectorAppend(std.yg* self, int* _Val)
    {
        byte* vector = (byte*)self;
        uint last = (uint)*(int*)(vector + 4);
        bool inside = !((uint)_Val >= last) && !((uint)*(int*)vector > (uint)_Val);
        if (inside)
        {
            int index = ((int)_Val - *(int*)vector) >> 2;
            if ((int)last == *(int*)(vector + 8))
                iyh(self, 1u);
            int* source = (int*)(index * 4 + *(int*)vector);
            int* destination = (int*)*(int*)(vector + 4);
            bool constructed = false;
            try
            {
                if (destination != null)
                    *destination = *source;
                constructed = true;
            }
            finally
            {
                if (!constructed)
                    delete((void*)destination, (void*)destination);
            }
            *(int*)(vector + 4) += 4;
        }
        else
        {
            if ((int)last == *(int*)(vector + 8))
                iyh(self, 1u);
            // Writes into the first unused slot, then advances the end pointer by one int.
            int* destination = (int*)*(int*)(vector + 4);
            if (destination != null)
                *destination = *_Val;
            *(int*)(vector + 4) += 4;
        }
    }

    /// <summary>
    /// Calls ptc on the container base, then moves the end pointer back to the start. Size becomes
    /// 0 while offset 8 is untouched, so capacity is kept.
    /// </summary>
    internal static unsafe void VectorClear(std.yg* self)
    {
        ptc((std._Container_base0*)self);
        *(int*)((byte*)self + 4) = *(int*)self;
    }

    internal static unsafe void VectorOrphanRange(std.yg* self, int* _First, int* _Last)
    {
    }

    /// <summary>
    /// Returns whether _Ptr lies in the half-open range [start, end) of used elements. A pointer
    /// into spare capacity counts as outside.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool VectorContains(std.yg* self, int* _Ptr)
    {
        return !((uint)_Ptr >= (uint)*(int*)((byte*)self + 4)) && !((uint)*(int*)self > (uint)_Ptr);
    }

    internal static unsafe void VectorDestroyRange(std.yg* self, int* first, int* last)
    {
    }

    internal static unsafe std.ym* AllocatorCopy(std.yl* self, std.ym* allocator) => allocator;

    /// <summary>
    /// Counts the free slots as (capacity end - used end) / 4. For example, 40 bytes of storage
    /// with 12 bytes used gives 7.
    /// </summary>
    internal static unsafe uint VectorUnusedCapacity(std.yg* self) => (uint)((*(int*)((byte*)self + 8) - *(int*)((byte*)self + 4)) >> 2);

    /// <summary>
    /// Counts elements as (used end - start) &gt;&gt; 2. For example, pointers 0x1000 and 0x100C
    /// give 3.
    /// </summary>
    internal static unsafe uint VectorSize(std.yg* self) => (uint)((*(int*)((byte*)self + 4) - *(int*)self) >> 2);

    /// <summary>
    /// This is the largest int count whose byte size (count &lt;&lt; 2) still fits in a uint.
    /// </summary>
    internal static unsafe uint VectorMaxSize(std.yg* self) => 1073741823U;

    /// <summary>
    /// Returns the capacity to grow to: the current capacity plus half of it, but never less than
    /// _Count.
    /// </summary>
    internal static unsafe uint VectorGrowTo(std.yg* self, uint _Count)
    {
        // Capacity in elements is taken from the capacity end and the start pointer, not from the
        // used end.
        uint capacity = (uint)((*(int*)((byte*)self + 8) - *(int*)self) >> 2);
        uint half = capacity >> 1;
        // If adding half the capacity would exceed the maximum count, grown is 0 and _Count wins.
        // For example, capacity 1,000,000,000 gives half 500,000,000; 1,073,741,823 - 500,000,000
        // is less than the capacity, so the result falls back to _Count.
        uint grown = 1073741823U - half < capacity ? 0U : half + capacity;
        // For example, capacity 10 gives grown 15: a request for 11 returns 15, and a request for
        // 20 returns 20.
        return grown >= _Count ? grown : _Count;
    }

    internal static unsafe std.ym* AllocatorSelf(std.ym* self) => self;

    internal static unsafe uint VectorCapacity(std.yg* self) => (uint)((*(int*)((byte*)self + 8) - *(int*)self) >> 2);

    internal static unsafe std.yr* ReboundAllocatorSelf(std.yr* self) => self;

    internal static unsafe int* AllocateInts(std.ym* self, uint _Count)
    {
        void* memory = null;
        if (_Count != 0U)
        {
            // The bound check runs first, so _Count << 2 is evaluated only for counts that cannot
            // overflow. For example, 3 ints request 12 bytes.
            if (1073741823U < _Count || (memory = @new(_Count << 2)) == null)
            {
                // Both an oversized count and a failed allocation go to pua; null is returned if
                // pua comes back.
                pua();
                return null;
            }
        }
        return (int*)memory;
    }

    /// <summary>
    /// _Count is ignored; the block is released through delete on the pointer alone.
    /// </summary>
    internal static unsafe void DeallocateInts(std.ym* self, int* _Ptr, uint _Count) => delete((void*)_Ptr);

    internal static unsafe uint AllocatorMaxSize(std.ym* self) => 1073741823U;

    internal static unsafe void ReboundDeallocateInts(std.yr* self, int* _Ptr, uint count) => delete((void*)_Ptr);

    /// <summary>
    /// Allocates in the same way as AllocateInts: null for zero, pua then null on an oversized
    /// count or a failed allocation.
    /// </summary>
    internal static unsafe int* ReboundAllocateInts(std.yr* self, uint _Count)
    {
        void* memory = null;
        if (_Count != 0U)
        {
            if (1073741823U < _Count || (memory = @new(_Count << 2)) == null)
            {
                pua();
                return null;
            }
        }
        return (int*)memory;
    }

    internal static unsafe uint AllocatorTraitsMaxSize(std.yr* _Al) => 1073741823U;

    internal static unsafe uint ReboundAllocatorMaxSize(std.yr* self) => 1073741823U;

    internal static unsafe int* ForwardValue(int* _Val) => _Val;

    internal static unsafe int* ForwardArgument(int* _Arg) => _Arg;

    /// <summary>
    /// Copies *value into the slot when _Ptr is non-null. If the copy throws, the finally block
    /// passes the slot to the two-argument delete before the exception leaves.
    /// </summary>
    internal static unsafe void ConstructInt(std.ym* self, int* _Ptr, int* value)
    {
        bool constructed = false;
        try
        {
            if (_Ptr != null)
                *_Ptr = *value;
            constructed = true;
        }
        finally
        {
            if (!constructed)
                delete((void*)_Ptr, (void*)_Ptr);
        }
    }

    internal static unsafe int* MoveValue(int* _Val) => _Val;

    internal static unsafe void ConstructIntCopy(std.ym* self, int* _Ptr, int* value)
    {
        bool constructed = false;
        try
        {
            if (_Ptr != null)
                *_Ptr = *value;
            constructed = true;
        }
        finally
        {
            if (!constructed)
                delete((void*)_Ptr, (void*)_Ptr);
        }
    }

    /// <summary>
    /// Copies without the try/finally guard. A null _Ptr skips the write.
    /// </summary>
    internal static unsafe void ConstructIntUnchecked(std.ym* self, int* _Ptr, int* value)
    {
        if (_Ptr == null)
            return;
        *_Ptr = *value;
    }

    internal static unsafe void DestroyIntRange(int* _First, int* _Last, std.ym* _Al)
    {
    }

    /// <summary>
    /// Copies the ints in [_First, _Last) to _Ptr with memmove, which allows the ranges to overlap,
    /// and returns the address just past the last int written.
    /// </summary>
    internal static unsafe int* VectorMoveRange(std.yg* self, int* _First, int* _Last, int* _Ptr)
    {
        // Converts the pointer difference to a byte count rounded down to whole ints. For example,
        // 5 ints give 20 bytes and the result _Ptr + 5.
        uint byteCount = (uint)((((int)_Last - (int)_First) >> 2) * 4);
        return (int*)((byte*)memmove((void*)_Ptr, (void*)_First, byteCount) + byteCount);
    }

    /// <summary>
    /// Allocates in the same way as AllocateInts; the hint argument is not read.
    /// </summary>
    internal static unsafe int* AllocateIntArray(uint _Count, int* hint)
    {
        void* memory = null;
        if (_Count != 0U)
        {
            if (1073741823U < _Count || (memory = @new(_Count << 2)) == null)
            {
                pua();
                return null;
            }
        }
        return (int*)memory;
    }

    internal static unsafe void ReboundConstructInt(std.yr* _Al, int* _Ptr, int* value)
    {
        bool constructed = false;
        try
        {
            if (_Ptr != null)
                *_Ptr = *value;
            constructed = true;
        }
        finally
        {
            if (!constructed)
                delete((void*)_Ptr, (void*)_Ptr);
        }
    }

    internal static unsafe int* ForwardConstructArgument(int* _Arg) => _Arg;

    internal static unsafe void ReboundConstructIntCopy(std.yr* _Al, int* _Ptr, int* value)
    {
        bool constructed = false;
        try
        {
            if (_Ptr != null)
                *_Ptr = *value;
            constructed = true;
        }
        finally
        {
            if (!constructed)
                delete((void*)_Ptr, (void*)_Ptr);
        }
    }

    internal static unsafe int* ForwardCopyArgument(int* _Arg) => _Arg;

    internal static unsafe void ReboundConstructIntUnchecked(std.yr* _Al, int* _Ptr, int* value)
    {
        if (_Ptr == null)
            return;
        *_Ptr = *value;
    }

    /// <summary>
    /// Returns an empty tag value whose type selects the four-argument DestroyIntRange overload.
    /// </summary>
    internal static unsafe std._Scalar_ptr_iterator_tag GetPointerCategory(int* first, int* last) => new std._Scalar_ptr_iterator_tag();

    internal static unsafe void DestroyIntRange(
      int* _First,
      int* _Last,
      std.ym* _Al,
      std._Scalar_ptr_iterator_tag category)
    {
    }

    /// <summary>
    /// Moves ints with a single memmove and returns the destination end. Nothing is constructed one
    /// by one, because ints need no construction.
    /// </summary>
    internal static unsafe int* UninitializedMoveInts(int* _First, int* _Last, int* _Dest, std.ym* _Al)
    {
        uint byteCount = (uint)((((int)_Last - (int)_First) >> 2) * 4);
        return (int*)((byte*)memmove((void*)_Dest, (void*)_First, byteCount) + byteCount);
    }

    internal static unsafe void ReboundConstructValue(std.yr* self, int* _Ptr, int* _Val)
    {
        if (_Ptr == null)
            return;
        *_Ptr = *_Val;
    }

    internal static unsafe void ReboundConstructValueGuarded(std.yr* self, int* _Ptr, int* value)
    {
        bool constructed = false;
        try
        {
            if (_Ptr != null)
                *_Ptr = *value;
            constructed = true;
        }
        finally
        {
            if (!constructed)
                delete((void*)_Ptr, (void*)_Ptr);
        }
    }

    internal static unsafe void ReboundCopyConstructValue(std.yr* self, int* _Ptr, int* value)
    {
        bool constructed = false;
        try
        {
            if (_Ptr != null)
                *_Ptr = *value;
            constructed = true;
        }
        finally
        {
            if (!constructed)
                delete((void*)_Ptr, (void*)_Ptr);
        }
    }

    internal static unsafe int* ForwardSource(int* _Src) => _Src;

    /// <summary>
    /// Copies ints with memmove; it is identical to UninitializedMoveInts except for the name.
    /// </summary>
    internal static unsafe int* UninitializedCopyInts(int* _First, int* _Last, int* _Dest, std.ym* _Al)
    {
        uint byteCount = (uint)((((int)_Last - (int)_First) >> 2) * 4);
        return (int*)((byte*)memmove((void*)_Dest, (void*)_First, byteCount) + byteCount);
    }

    /// <summary>
    /// Stores _Src through _Dest and returns _Dest so calls can be chained.
    /// </summary>
    internal static unsafe int** AssignPointer(int** _Dest, int* _Src)
    {
        *_Dest = _Src;
        return _Dest;
    }

    internal static unsafe int* NullIntPointer(int* unused) => null;

    /// <summary>
    /// Copies scalars with memmove; the allocator, unused pointer and category tag only pick this
    /// overload.
    /// </summary>
    internal static unsafe int* UninitializedCopyScalars(
      int* _First,
      int* _Last,
      int* _Dest,
      std.ym* allocator,
      int* unused,
      std._Scalar_ptr_iterator_tag category)
    {
        uint byteCount = (uint)((((int)_Last - (int)_First) >> 2) * 4);
        return (int*)((byte*)memmove((void*)_Dest, (void*)_First, byteCount) + byteCount);
    }

    internal static unsafe int SendMessage(HWND__* hWnd, uint Msg, uint wParam, int lParam) => SendMessageW(hWnd, Msg, wParam, lParam);

    /// <summary>
    /// Reads the CTime's first 8 bytes as a single 64-bit value.
    /// </summary>
    internal static unsafe long TimeGetValue(ATL.CTime* self) => *(long*)self;

    /// <summary>
    /// Stores x at offset 0 and y at offset 4 and returns the same point.
    /// </summary>
    internal static unsafe CPoint* PointInit(CPoint* self, int initX, int initY)
    {
        *(int*)self = initX;
        *(int*)((byte*)self + 4) = initY;
        return self;
    }

    /// <summary>
    /// The element count of a CDWordArray is at offset 8 and the data pointer at offset 4.
    /// </summary>
    internal static unsafe int DWordArrayGetSize(CDWordArray* self) => *(int*)((byte*)self + 8);

    /// <summary>
    /// Returns the address of element nIndex when 0 &lt;= nIndex &lt; size. Any other index goes to
    /// AfxThrowInvalidArgException; the null return is reached only if that call comes back.
    /// </summary>
    internal static unsafe uint* DWordArrayElementAt(CDWordArray* self, int nIndex)
    {
        if (nIndex >= 0 && nIndex < *(int*)((byte*)self + 8))
            return (uint*)(nIndex * 4 + *(int*)((byte*)self + 4));
        AfxThrowInvalidArgException();
        return null;
    }

    /// <summary>
    /// Checks bounds and computes the address in the same way as DWordArrayElementAt.
    /// </summary>
    internal static unsafe uint* DWordArrayIndex(CDWordArray* self, int nIndex)
    {
        if (nIndex >= 0 && nIndex < *(int*)((byte*)self + 8))
            return (uint*)(nIndex * 4 + *(int*)((byte*)self + 4));
        AfxThrowInvalidArgException();
        return null;
    }

    /// <summary>
    /// CObArray keeps the same layout: data pointer at offset 4, count at offset 8.
    /// </summary>
    internal static unsafe int ObArrayGetSize(CObArray* self) => *(int*)((byte*)self + 8);

    /// <summary>
    /// Returns the slot address for a valid index, with the same bounds rule as the CDWordArray
    /// helpers.
    /// </summary>
    internal static unsafe CObject** ObArrayElementAt(CObArray* self, int nIndex)
    {
        if (nIndex >= 0 && nIndex < *(int*)((byte*)self + 8))
            return (CObject**)(nIndex * 4 + *(int*)((byte*)self + 4));
        AfxThrowInvalidArgException();
        return null;
    }

    /// <summary>
    /// Returns the data pointer as stored, without checking the count.
    /// </summary>
    internal static unsafe CObject** ObArrayGetData(CObArray* self) => (CObject**)*(int*)((byte*)self + 4);

    /// <summary>
    /// Uses the same bounds check and slot computation as ObArrayElementAt.
    /// </summary>
    internal static unsafe CObject** ObArrayIndex(CObArray* self, int nIndex)
    {
        if (nIndex >= 0 && nIndex < *(int*)((byte*)self + 8))
            return (CObject**)(nIndex * 4 + *(int*)((byte*)self + 4));
        AfxThrowInvalidArgException();
        return null;
    }

    internal static unsafe CObject* ObjectInit(CObject* self) => self;

    internal static unsafe void ObjectRelease(CObject* self)
    {
    }

    internal static unsafe void ObjectSerialize(CObject* self, CArchive* ar)
    {
    }

    internal static unsafe void ObjectDelete(void* p) => delete(p);

    internal static unsafe void ObjectAssertValid(CObject* self)
    {
    }

    internal static unsafe void ObjectDump(CObject* self, CDumpContext* dc)
    {
    }

    /// <summary>
    /// Bit 0 of the archive's word at offset 24 decides the result: 1 when the bit is clear, 0 when
    /// it is set. For example, flags 0 give 1 and flags 1 give 0.
    /// </summary>
    internal static unsafe int ArchiveIsStoring(CArchive* self) => ~*(int*)((byte*)self + 24) & 1;

    /// <summary>
    /// Runs iaq before setting awp, so awp is true only once iaq has returned.
    /// </summary>
    internal static void MarkInitialized()
    {
        iaq();
        awp = true;
    }

    /// <summary>
    /// Copies the operand to *piResult and returns 0 for every input.
    /// </summary>
    internal static unsafe int IntPtrToInt(int iOperand, int* piResult)
    {
        *piResult = iOperand;
        return 0;
    }

    /// <summary>
    /// Each AppFlagBit helper masks one bit of the word at offset 172. The result is the bit's
    /// value (1, 2, 4 and so on) when it is set, not 1.
    /// </summary>
    internal static unsafe int AppFlagBit1(CWinApp* self) => *(int*)((byte*)self + 172) & 1;

    internal static unsafe int AppFlagBit2(CWinApp* self) => *(int*)((byte*)self + 172) & 2;

    internal static unsafe int AppFlagBit4(CWinApp* self) => *(int*)((byte*)self + 172) & 4;

    internal static unsafe int AppFlagBit8(CWinApp* self) => *(int*)((byte*)self + 172) & 8;

    internal static unsafe int AppFlagBit16(CWinApp* self) => *(int*)((byte*)self + 172) & 16;

    internal static unsafe int AppFlagBit32(CWinApp* self) => *(int*)((byte*)self + 172) & 32;

    internal static unsafe uint AppZeroValue(CWinApp* self) => 0;

    internal static unsafe void* AppNullHandle(CWinApp* self) => null;

    internal static unsafe uint AppDefaultDelay(CWinApp* self) => 5000;

    /// <summary>
    /// Reads the application pointer from offset 4 of the module state returned by
    /// AfxGetModuleState.
    /// </summary>
    internal static unsafe CWinApp* AfxGetApp() => (CWinApp*)*(int*)((byte*)AfxGetModuleState() + 4);

    /// <summary>
    /// The window handle is read from offset 32 of the CWnd. The message, wParam and lParam pass
    /// through unchanged.
    /// </summary>
    internal static unsafe int WndSendMessage(CWnd* self, uint message, uint wParam, int lParam) => SendMessageW((HWND__*)*(int*)((byte*)self + 32), message, wParam, lParam);

    internal static unsafe int WndSendMessageAlt(CWnd* self, uint message, uint wParam, int lParam) => SendMessageW((HWND__*)*(int*)((byte*)self + 32), message, wParam, lParam);

    /// <summary>
    /// Initializes the VARIANT through AfxVariantInit and returns the same pointer.
    /// </summary>
    internal static unsafe COleVariant* VariantInit(COleVariant* self)
    {
        AfxVariantInit((tagVARIANT*)self);
        return self;
    }

    internal static unsafe void VariantRelease(COleVariant* self) => VariantClear((tagVARIANT*)self);

    internal static unsafe tagVARIANT* VariantAsTagVariant(COleVariant* self) => (tagVARIANT*)self;

    /// <summary>
    /// Returns self without storing value.
    /// </summary>
    internal static unsafe std._Wrap_int* WrapIntInit(std._Wrap_int* self, int value) => self;

    internal static unsafe void SetCounter(uint* _Counter, uint _Value) => *_Counter = _Value;

    /// <summary>
    /// Treats the data as six 32-bit words and compares it with a single uint. Any nonzero word 1
    /// to 5 makes the values unequal. For example, words {5,0,0,0,0,0} equal 5, while {5,1,0,0,0,0}
    /// do not.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool WideNotEquals(WideData192* self, uint op2)
    {
        int* words = (int*)self;
        bool highWordsSet = words[1] != 0 || words[2] != 0 || words[3] != 0 || words[4] != 0 || words[5] != 0;
        return highWordsSet || words[0] != (int)op2;
    }

    /// <summary>
    /// Only the lowest word takes part, so the result always fits in 32 bits.
    /// </summary>
    internal static unsafe uint WideAnd(WideData192* self, uint op2) => (uint)*(int*)self & op2;

    /// <summary>
    /// Writes the bitwise NOT of all six words into result. Each word is read before the same index
    /// is written, so result may be the same object as self.
    /// </summary>
    internal static unsafe WideData192* WideNot(WideData192* self, WideData192* result)
    {
        int* source = (int*)self;
        int* target = (int*)result;
        target[0] = ~source[0];
        target[1] = ~source[1];
        target[2] = ~source[2];
        target[3] = ~source[3];
        target[4] = ~source[4];
        target[5] = ~source[5];
        return result;
    }

    /// <summary>
    /// Combines the two values word by word with AND into result, which may alias either input.
    /// </summary>
    internal static unsafe WideData192* WideAnd(WideData192* self, WideData192* result, WideData192* op2)
    {
        int* source = (int*)self;
        int* operand = (int*)op2;
        int* target = (int*)result;
        target[0] = operand[0] & source[0];
        target[1] = operand[1] & source[1];
        target[2] = operand[2] & source[2];
        target[3] = operand[3] & source[3];
        target[4] = operand[4] & source[4];
        target[5] = operand[5] & source[5];
        return result;
    }

    /// <summary>
    /// Combines the two values word by word with OR into result, which may alias either input.
    /// </summary>
    internal static unsafe WideData192* WideOr(WideData192* self, WideData192* result, WideData192* op2)
    {
        int* source = (int*)self;
        int* operand = (int*)op2;
        int* target = (int*)result;
        target[0] = operand[0] | source[0];
        target[1] = operand[1] | source[1];
        target[2] = operand[2] | source[2];
        target[3] = operand[3] | source[3];
        target[4] = operand[4] | source[4];
        target[5] = operand[5] | source[5];
        return result;
    }

    /// <summary>
    /// Copies the value held in dcv into cvw.
    /// </summary>
    internal static void RestoreFirstDefault() => cvw = dcv;

    /// <summary>
    /// Copies the value held in dbx into cez.
    /// </summary>
    internal static void RestoreSecondDefault() => cez = dbx;

    /// <summary>
    /// Transfers the 8-byte coordinate as raw bytes. It tests the same archive bit as
    /// ArchiveIsStoring: pum runs when that helper would return 1, and pul runs otherwise.
    /// </summary>
    internal static unsafe void CoordinateSerialize(CCoordinate* self, CArchive* ar)
    {
        if ((*(int*)((byte*)ar + 24) & 1) == 0)
            pum(ar, (void*)self, 8U);
        else
            pul(ar, (void*)self, 8U);
    }

    /// <summary>
    /// Sets both x (offset 0) and y (offset 4) to 0.
    /// </summary>
    internal static unsafe CCoordinate* CoordinateInit(CCoordinate* self)
    {
        *(int*)((byte*)self + 4) = 0;
        *(int*)self = 0;
        return self;
    }

    internal static unsafe void CoordinateRelease(CCoordinate* self)
    {
    }

    /// <summary>
    /// Copies x and y from a CPoint, which uses the same two-int layout.
    /// </summary>
    internal static unsafe CCoordinate* CoordinateInit(CCoordinate* self, CPoint* thePoint)
    {
        *(int*)self = *(int*)thePoint;
        *(int*)((byte*)self + 4) = *(int*)((byte*)thePoint + 4);
        return self;
    }

    internal static unsafe CCoordinate* CoordinateInit(CCoordinate* self, int theX, int theY)
    {
        *(int*)self = theX;
        *(int*)((byte*)self + 4) = theY;
        return self;
    }

    /// <summary>
    /// Copies both fields from another coordinate and returns self.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe CCoordinate* CoordinateInit(CCoordinate* self, CCoordinate* other)
    {
        *(int*)self = *(int*)other;
        *(int*)((byte*)self + 4) = *(int*)((byte*)other + 4);
        return self;
    }

    internal static unsafe int CoordinateEquals(CCoordinate* self, CCoordinate* other) => *(int*)self == *(int*)other && *(int*)((byte*)self + 4) == *(int*)((byte*)other + 4) ? 1 : 0;

    internal static unsafe void CoordinateSetBoth(CCoordinate* self, int p)
    {
        *(int*)self = p;
        *(int*)((byte*)self + 4) = p;
    }

    /// <summary>
    /// Compares in three steps. With equal x, the y values decide. With equal y, the x values
    /// decide. Otherwise the result is false only when self is greater on both axes. This is not a
    /// total order: (3,1) and (2,5) are each "not greater" than the other, while (3,6) against
    /// (2,5) gives false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CoordinateNotGreater(CCoordinate* self, CCoordinate* other)
    {
        int selfX = *(int*)self;
        int otherX = *(int*)other;
        if (selfX == otherX)
            return *(int*)((byte*)self + 4) <= *(int*)((byte*)other + 4);
        int selfY = *(int*)((byte*)self + 4);
        int otherY = *(int*)((byte*)other + 4);
        if (selfY == otherY)
            return selfX <= otherX;
        return !(selfX > otherX && selfY > otherY);
    }

    /// <summary>
    /// Subtracts component-wise in place, with ordinary wrapping int arithmetic.
    /// </summary>
    internal static unsafe void CoordinateSubtract(CCoordinate* self, CCoordinate* c1)
    {
        *(int*)self = *(int*)self - *(int*)c1;
        *(int*)((byte*)self + 4) = *(int*)((byte*)self + 4) - *(int*)((byte*)c1 + 4);
    }

    internal static unsafe void CoordinateAdd(CCoordinate* self, CCoordinate* c1)
    {
        *(int*)self = *(int*)self + *(int*)c1;
        *(int*)((byte*)self + 4) = *(int*)((byte*)self + 4) + *(int*)((byte*)c1 + 4);
    }

    internal static unsafe int CoordinateIsEqual(CCoordinate* self, CCoordinate* c1) => *(int*)self == *(int*)c1 && *(int*)((byte*)self + 4) == *(int*)((byte*)c1 + 4) ? 1 : 0;

    /// <summary>
    /// Writes x and y into the caller's CPoint and returns that point.
    /// </summary>
    internal static unsafe CPoint* CoordinateToPoint(CCoordinate* self, CPoint* point)
    {
        *(int*)point = *(int*)self;
        *(int*)((byte*)point + 4) = *(int*)((byte*)self + 4);
        return point;
    }

    /// <summary>
    /// Transfers all 16 bytes of the rectangle, picking pum or pul by the same archive bit as
    /// CoordinateSerialize.
    /// </summary>
    internal static unsafe void CoordinateRectSerialize(CCoordinateRect* self, CArchive* ar)
    {
        if ((*(int*)((byte*)ar + 24) & 1) == 0)
            pum(ar, (void*)self, 16U);
        else
            pul(ar, (void*)self, 16U);
    }

    internal static unsafe void CoordinateRectRelease(CCoordinateRect* self)
    {
    }

    /// <summary>
    /// The rectangle is four ints: top-left coordinate at offset 0 and bottom-right at offset 8.
    /// Both accessors return pointers into self, not copies.
    /// </summary>
    internal static unsafe CCoordinate* CoordinateRectTopLeft(CCoordinateRect* self) => (CCoordinate*)self;

    internal static unsafe CCoordinate* CoordinateRectBottomRight(CCoordinateRect* self) => (CCoordinate*)((byte*)self + 8);

    /// <summary>
    /// Width is right x minus left x, and height is bottom y minus top y. Either can be negative if
    /// the corners are reversed.
    /// </summary>
    internal static unsafe int CoordinateRectWidth(CCoordinateRect* self) => *(int*)((byte*)self + 8) - *(int*)self;

    internal static unsafe int CoordinateRectHeight(CCoordinateRect* self) => *(int*)((byte*)self + 12) - *(int*)((byte*)self + 4);

    /// <summary>
    /// Reinterprets the same four ints as a tagRECT without copying.
    /// </summary>
    internal static unsafe tagRECT* CoordinateRectToRect(CCoordinateRect* self) => (tagRECT*)self;

    internal static unsafe void GisCoordinatesRelease(CGISCoordinates* self)
    {
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe CGISCoordinates* GisCoordinatesAssign(CGISCoordinates* self, CGISCoordinates* another)
    {
        // Copies through pvt and returns self for chaining.
        pvt(self, another);
        return self;
    }

    /// <summary>
    /// Zeroes the three pointers that nqg, nlc and GisPointsCount read as a std.abh.
    /// </summary>
    internal static unsafe CGISPoints* GisPointsInit(CGISPoints* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        return self;
    }

    internal static unsafe void GisPointsRelease(CGISPoints* self) => nqg((std.abh*)self);

    internal static unsafe void GisPointsClear(CGISPoints* self) => nlc((std.abh*)self);

    /// <summary>
    /// Elements are 24 bytes each. For example, a start of 0x2000 and an end of 0x2048 give 72 / 24
    /// = 3 points.
    /// </summary>
    internal static unsafe uint GisPointsCount(CGISPoints* self) => (uint)((*(int*)((byte*)self + 4) - *(int*)self) / 24);

    internal static unsafe int IdLinkDefault(IdLink* self, int unused) => 0;

    /// <summary>
    /// Compares only the fields at offsets 4 and 8; offset 0 is neither compared nor copied.
    /// </summary>
    internal static unsafe int IdLinkEquals(IdLink* self, IdLink* l) => *(int*)((byte*)self + 4) == *(int*)((byte*)l + 4) && *(int*)((byte*)self + 8) == *(int*)((byte*)l + 8) ? 1 : 0;

    internal static unsafe IdLink* IdLinkAssign(IdLink* self, IdLink* source)
    {
        *(int*)((byte*)self + 4) = *(int*)((byte*)source + 4);
        *(int*)((byte*)self + 8) = *(int*)((byte*)source + 8);
        return self;
    }

    /// <summary>
    /// Passes the head sentinel link (offset 4) to jmt. IdListPushFront does exactly the same.
    /// </summary>
    internal static unsafe void IdListAddHead(IdList_Base* self, IdLink* l) => jmt(l, (IdLink*)((byte*)self + 4));

    /// <summary>
    /// Passes to jmt the link pointer stored at offset 24 rather than a sentinel address.
    /// </summary>
    internal static unsafe void IdListAddTail(IdList_Base* self, IdLink* l) => jmt(l, (IdLink*)*(int*)((byte*)self + 24));

    /// <summary>
    /// Returns the link stored at offset 8 unless it is the tail sentinel at offset 16, in which
    /// case the list has no links and null is returned.
    /// </summary>
    internal static unsafe IdLink* IdListGetFirst(IdList_Base* self)
    {
        int first = *(int*)((byte*)self + 8);
        return first != (int)((byte*)self + 16) ? (IdLink*)first : null;
    }

    internal static unsafe void IdListPushFront(IdList_Base* self, IdLink* l) => jmt(l, (IdLink*)((byte*)self + 4));

    internal static unsafe void IdListRemove(IdList_Base* self, IdLink* l) => jmu(l);

    /// <summary>
    /// The list is empty when the head's forward pointer at offset 8 refers to the tail sentinel
    /// inside this same object.
    /// </summary>
    internal static unsafe int IdListIsEmpty(IdList_Base* self) => *(int*)((byte*)self + 8) == (int)((byte*)self + 16) ? 1 : 0;

    /// <summary>
    /// Compares the words at offsets 8, 12, 20 and 24, which hold raw addresses, so two lists match
    /// only when they hold the same link pointers.
    /// </summary>
    internal static unsafe int IdListEquals(IdList_Base* self, IdList_Base* lb)
    {
        byte* left = (byte*)self;
        byte* right = (byte*)lb;
        return *(int*)(left + 8) == *(int*)(right + 8) && *(int*)(left + 12) == *(int*)(right + 12) && *(int*)(left + 20) == *(int*)(right + 20) && *(int*)(left + 24) == *(int*)(right + 24) ? 1 : 0;
    }

    /// <summary>
    /// Copies the words at offsets 8 to 28, except 16. This includes offset 28, which IdListEquals
    /// does not compare.
    /// </summary>
    internal static unsafe IdList_Base* IdListAssign(IdList_Base* self, IdList_Base* source)
    {
        byte* target = (byte*)self;
        byte* origin = (byte*)source;
        *(int*)(target + 8) = *(int*)(origin + 8);
        *(int*)(target + 12) = *(int*)(origin + 12);
        *(int*)(target + 20) = *(int*)(origin + 20);
        *(int*)(target + 24) = *(int*)(origin + 24);
        *(int*)(target + 28) = *(int*)(origin + 28);
        return self;
    }

    /// <summary>
    /// Runs jnh first and frees the object only when bit 0 of deleteFlags is set. The pointer is
    /// returned in either case.
    /// </summary>
    internal static unsafe void* IdListDelete(IdList_Base* self, uint deleteFlags)
    {
        jnh(self);
        if ((deleteFlags & 1U) != 0U)
            delete((void*)self);
        return (void*)self;
    }

    internal static unsafe int EventLinkEquals(LordelinEventLink_Base* self, LordelinEventLink_Base* l) => *(int*)((byte*)self + 4) == *(int*)((byte*)l + 4) && *(int*)((byte*)self + 8) == *(int*)((byte*)l + 8) ? 1 : 0;

    internal static unsafe void EventLinkRelease(LordelinEventLink_Base* self, int unused)
    {
    }

    /// <summary>
    /// Gives the same result as EventLinkEquals, with the operands read in the other order.
    /// </summary>
    internal static unsafe int EventLinkMatches(LordelinEventLink_Base* self, LordelinEventLink_Base* lnk) => *(int*)((byte*)lnk + 4) == *(int*)((byte*)self + 4) && *(int*)((byte*)lnk + 8) == *(int*)((byte*)self + 8) ? 1 : 0;

    internal static unsafe LordelinEventLink_Base* EventLinkAssign(LordelinEventLink_Base* self, LordelinEventLink_Base* source)
    {
        *(int*)((byte*)self + 4) = *(int*)((byte*)source + 4);
        *(int*)((byte*)self + 8) = *(int*)((byte*)source + 8);
        return self;
    }

    /// <summary>
    /// Uses the same sentinel layout as IdList_Base: empty when offset 8 refers to the tail
    /// sentinel at offset 16.
    /// </summary>
    internal static unsafe int EventIsEmpty(LordelinEvent* self) => *(int*)((byte*)self + 8) == (int)((byte*)self + 16) ? 1 : 0;

    /// <summary>
    /// Compares the same four address words as IdListEquals.
    /// </summary>
    internal static unsafe int EventEquals(LordelinEvent* self, LordelinEvent* lb)
    {
        byte* left = (byte*)self;
        byte* right = (byte*)lb;
        return *(int*)(left + 8) == *(int*)(right + 8) && *(int*)(left + 12) == *(int*)(right + 12) && *(int*)(left + 20) == *(int*)(right + 20) && *(int*)(left + 24) == *(int*)(right + 24) ? 1 : 0;
    }

    /// <summary>
    /// Passes the head sentinel at offset 4 to jnn.
    /// </summary>
    internal static unsafe void EventAddHead(LordelinEvent* self, LordelinEventLink_Base* l) => jnn(l, (LordelinEventLink_Base*)((byte*)self + 4));

    internal static unsafe void EventRemove(LordelinEvent* self, LordelinEventLink_Base* l) => jno(l);

    /// <summary>
    /// EventHead and EventTail return the sentinel links inside the event object, not its first or
    /// last real link.
    /// </summary>
    internal static unsafe LordelinEventLink_Base* EventHead(LordelinEvent* self) => (LordelinEventLink_Base*)((byte*)self + 4);

    internal static unsafe LordelinEventLink_Base* EventTail(LordelinEvent* self) => (LordelinEventLink_Base*)((byte*)self + 16);

    /// <summary>
    /// Copies the four words that EventEquals compares, so an assigned event compares equal to its
    /// source.
    /// </summary>
    internal static unsafe LordelinEvent* EventAssign(LordelinEvent* self, LordelinEvent* source)
    {
        byte* target = (byte*)self;
        byte* origin = (byte*)source;
        *(int*)(target + 8) = *(int*)(origin + 8);
        *(int*)(target + 12) = *(int*)(origin + 12);
        *(int*)(target + 20) = *(int*)(origin + 20);
        *(int*)(target + 24) = *(int*)(origin + 24);
        return self;
    }

    /// <summary>
    /// Runs jny, then frees the object only if bit 0 of deleteFlags is set, and returns self.
    /// </summary>
    internal static unsafe void* EventDelete(LordelinEvent* self, uint deleteFlags)
    {
        jny(self);
        if ((deleteFlags & 1U) != 0U)
            delete((void*)self);
        return (void*)self;
    }

    /// <summary>
    /// A HERNO's value is the int at offset 4. Every helper below reads or writes only that field.
    /// </summary>
    internal static unsafe int HernoEquals(HERNO* self, HERNO* h) => *(int*)((byte*)self + 4) == *(int*)((byte*)h + 4) ? 1 : 0;

    internal static unsafe int HernoEquals(HERNO* self, int* h) => *h == *(int*)((byte*)self + 4) ? 1 : 0;

    internal static unsafe int HernoNotEquals(HERNO* self, int* h) => *h != *(int*)((byte*)self + 4) ? 1 : 0;

    internal static unsafe HERNO* HernoAssign(HERNO* self, int* h)
    {
        *(int*)((byte*)self + 4) = *h;
        return self;
    }

    internal static unsafe HERNO* HernoAssign(HERNO* self, HERNO* h)
    {
        *(int*)((byte*)self + 4) = *(int*)((byte*)h + 4);
        return self;
    }

    /// <summary>
    /// Returns 1 only when the stored value is 0.
    /// </summary>
    internal static unsafe int HernoIsZero(HERNO* self) => *(int*)((byte*)self + 4) == 0 ? 1 : 0;

    internal static unsafe uint HernoToUInt(HERNO* self) => (uint)*(int*)((byte*)self + 4);

    internal static unsafe int HernoToInt(HERNO* self) => *(int*)((byte*)self + 4);
}
