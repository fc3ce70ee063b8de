/*
 * Static helpers on Module1 that work on raw native memory through pointers. The typed allocators
 * check an element count against a bound, multiply it by the element size and call @new. A zero
 * count gives null, and a failed allocation calls xap. The construct helpers copy one value into a
 * slot inside a try/finally, while the matching destroy helpers have empty bodies. The range copy
 * and move helpers only build an iterator tag and pass the range to qbg, qbf or qbj. The rest
 * reads and writes the first word of several structures: CBitSet as a 32-bit flag mask, InsData as
 * a service state in its low 16 bits with flag and change bits above it, and Delete* helpers that
 * run a cleanup call and free the object only when bit 0 of flags is set.
 */
using System;

internal unsafe partial class Module1
{
    /// <summary>
    /// Empty body, so no element in the range is touched. The four-argument overload that takes a
    /// tag is likewise empty.
    /// </summary>
    internal static void DestroyConsoleStateRange(CONSOLE_STATE* _First, CONSOLE_STATE* _Last, AllocatorKc* _Al)
    {
    }

    internal static NativeBlock16C* AddressOfBlock(NativeBlock16C* _Val)
    {
        return _Val;
    }

    internal static EntryNode** AddressOfEntryNodePtr(EntryNode** _Val)
    {
        return _Val;
    }

    internal static void DestroyEntryNodePtr(AllocatorKw* self, EntryNode** _Ptr)
    {
    }

    internal static CONSOLE_STATE* AllocateConsoleStates(ulong _Count, CONSOLE_STATE* hint)
    {
        void* memory = null;
        if (_Count != 0)
        {
            if (_Count <= 658812288346769700ul)
                memory = @new(_Count * 28ul);
            // Reached both when @new returns null and when the count exceeded the bound, since
            // memory then stays null. Either way xap is called, and if it returns, null is
            // returned, so callers must handle null even for a nonzero count.
            if (memory == null)
            {
                xap();
                return null;
            }
        }
        return (CONSOLE_STATE*)memory;
    }

    /// <summary>
    /// Exchanges the two bytes through a temporary. Passing the same pointer twice leaves the byte
    /// unchanged.
    /// </summary>
    internal static void SwapChars(sbyte* _Left, sbyte* _Right)
    {
        sbyte saved;

        saved = *_Left;
        *_Left = *_Right;
        *_Right = saved;
    }

    internal static sbyte* AllocateChars(ulong _Count, sbyte* hint)
    {
        void* memory = null;
        if (_Count != 0)
        {
            if (_Count <= ulong.MaxValue)
                memory = @new(_Count);
            if (memory == null)
            {
                xap();
                return null;
            }
        }
        return (sbyte*)memory;
    }

    internal static char* AllocateWideChars(ulong _Count, char* hint)
    {
        void* memory = null;
        if (_Count != 0)
        {
            if (_Count <= 0x7FFFFFFFFFFFFFFFul)
                memory = @new(_Count * 2ul);
            if (memory == null)
            {
                xap();
                return null;
            }
        }
        return (char*)memory;
    }

    /// <summary>
    /// Copies the pointer stored at source into the slot at _Ptr, so source must be readable
    /// whenever _Ptr is non-null. A null _Ptr writes nothing but still counts as constructed. The
    /// finally block calls delete(target, _Ptr) only if the assignment throws before constructed
    /// becomes true. The other pointer-slot construct helpers here repeat this shape.
    /// </summary>
    internal static void ConstructEntryNodePtr(AllocatorKw* self, EntryNode** _Ptr, EntryNode** source)
    {
        EntryNode** target = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
                *_Ptr = *source;
            constructed = true;
        }
        finally
        {
            if (!constructed)
                delete(target, _Ptr);
        }
    }

    internal static EntryNode* AllocateEntryNodes(ulong _Count, EntryNode* hint)
    {
        void* memory = null;
        if (_Count != 0)
        {
            if (_Count <= 0x555555555555555ul)
                memory = @new(_Count * 48ul);
            if (memory == null)
            {
                xap();
                return null;
            }
        }
        return (EntryNode*)memory;
    }

    /// <summary>
    /// Always true for any two pointers, so every AllocatorKc counts as interchangeable with every
    /// other.
    /// </summary>
    internal static bool AllocatorsEqual(AllocatorKc* _Left, AllocatorKc* _Right)
    {
        return true;
    }

    /// <summary>
    /// Returns a fresh nonscalar tag whatever range is passed. The copy and move helpers below
    /// build the same tag themselves and pass it to qbg, qbf or qbj.
    /// </summary>
    internal static std._Nonscalar_ptr_iterator_tag GetConsoleStateIteratorCategory(CONSOLE_STATE* first, CONSOLE_STATE* last)
    {
        std._Nonscalar_ptr_iterator_tag result = new std._Nonscalar_ptr_iterator_tag();

        return result;
    }

    /// <summary>
    /// Builds a nonscalar tag and hands the whole range and destination to qbg, returning what qbg
    /// returns. CopyConsoleStateRange makes the identical call.
    /// </summary>
    internal static CONSOLE_STATE* CopyConsoleStates(CONSOLE_STATE* _First, CONSOLE_STATE* _Last, CONSOLE_STATE* _Dest, AllocatorKc* _Al)
    {
        std._Nonscalar_ptr_iterator_tag tag = new std._Nonscalar_ptr_iterator_tag();

        return qbg(_First, _Last, _Dest, _Al, tag);
    }

    internal static CONSOLE_STATE* ForwardConsoleState(CONSOLE_STATE* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Unlike the pointer-slot helpers, the element is filled by pks(_Ptr, source) instead of a
    /// direct assignment. Every CONSOLE_STATE construct helper in this file has this shape and
    /// differs only in allocator type. If pks throws, delete(target, _Ptr) runs before the
    /// exception propagates.
    /// </summary>
    internal static void ConstructConsoleState(AllocatorKa* _Al, CONSOLE_STATE* _Ptr, CONSOLE_STATE* source)
    {
        CONSOLE_STATE* target = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
                pks(_Ptr, source);
            constructed = true;
        }
        finally
        {
            if (!constructed)
                delete(target, _Ptr);
        }
    }

    internal static CONSOLE_STATE* MoveConsoleState(CONSOLE_STATE* _Arg)
    {
        return _Arg;
    }

    internal static void ConstructConsoleStateCopy(AllocatorKa* _Al, CONSOLE_STATE* _Ptr, CONSOLE_STATE* source)
    {
        CONSOLE_STATE* target = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
                pks(_Ptr, source);
            constructed = true;
        }
        finally
        {
            if (!constructed)
                delete(target, _Ptr);
        }
    }

    internal static sbyte** ForwardCharPtr(sbyte** _Arg)
    {
        return _Arg;
    }

    internal static void ConstructCharPtr(AllocatorJk* _Al, sbyte** _Ptr, sbyte** source)
    {
        sbyte** target = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
                *_Ptr = *source;
            constructed = true;
        }
        finally
        {
            if (!constructed)
                delete(target, _Ptr);
        }
    }

    internal static void DestroyCharPtr(AllocatorJk* _Al, sbyte** _Ptr)
    {
    }

    internal static char** ForwardWideCharPtr(char** _Arg)
    {
        return _Arg;
    }

    internal static void ConstructWideCharPtr(AllocatorJs* _Al, char** _Ptr, char** source)
    {
        char** target = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
                *_Ptr = *source;
            constructed = true;
        }
        finally
        {
            if (!constructed)
                delete(target, _Ptr);
        }
    }

    internal static void DestroyWideCharPtr(AllocatorJs* _Al, char** _Ptr)
    {
    }

    internal static void DestroyConsoleStateRange(CONSOLE_STATE* _First, CONSOLE_STATE* _Last, AllocatorKc* _Al, std._Nonscalar_ptr_iterator_tag category)
    {
    }

    /// <summary>
    /// Passes null as the fifth argument to qbj along with a nonscalar tag. MoveConsoleStateRange
    /// makes the same call.
    /// </summary>
    internal static CONSOLE_STATE* MoveConsoleStates(CONSOLE_STATE* _First, CONSOLE_STATE* _Last, CONSOLE_STATE* _Dest, AllocatorKc* _Al)
    {
        std._Nonscalar_ptr_iterator_tag tag = new std._Nonscalar_ptr_iterator_tag();

        return qbj(_First, _Last, _Dest, _Al, null, tag);
    }

    internal static void DestroyEntryNodeLink(AllocatorKz* _Al, EntryNode** _Ptr)
    {
    }

    internal static sbyte* ForwardChars(sbyte* _Arg)
    {
        return _Arg;
    }

    internal static EntryNode** ForwardEntryNodePtr(EntryNode** _Arg)
    {
        return _Arg;
    }

    internal static void ConstructEntryNodeLink(AllocatorKz* _Al, EntryNode** _Ptr, EntryNode** source)
    {
        EntryNode** target = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
                *_Ptr = *source;
            constructed = true;
        }
        finally
        {
            if (!constructed)
                delete(target, _Ptr);
        }
    }

    internal static void ConstructConsoleStateValue(AllocatorKa* self, CONSOLE_STATE* _Ptr, CONSOLE_STATE* _Val)
    {
        CONSOLE_STATE* target = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
                pks(_Ptr, _Val);
            constructed = true;
        }
        finally
        {
            if (!constructed)
                delete(target, _Ptr);
        }
    }

    internal static CONSOLE_STATE* ConsoleStateFromSource(CONSOLE_STATE* _Src)
    {
        return _Src;
    }

    /// <summary>
    /// Delegates to qbf rather than qbg, using the same nonscalar tag, and returns what qbf
    /// returns.
    /// </summary>
    internal static CONSOLE_STATE* UninitializedCopyConsoleStates(CONSOLE_STATE* _First, CONSOLE_STATE* _Last, CONSOLE_STATE* _Dest, AllocatorKc* _Al)
    {
        std._Nonscalar_ptr_iterator_tag tag = new std._Nonscalar_ptr_iterator_tag();

        return qbf(_First, _Last, _Dest, _Al, tag);
    }

    /// <summary>
    /// Stores _Src into *_Dest and returns the destination slot, not the stored value. AssignIntPtr
    /// does the same for ints.
    /// </summary>
    internal static CONSOLE_STATE** AssignConsoleStatePtr(CONSOLE_STATE** _Dest, CONSOLE_STATE* _Src)
    {
        *_Dest = _Src;
        return _Dest;
    }

    internal static bool StateAllocatorsEqual(AllocatorKa* left, AllocatorKa* right)
    {
        return true;
    }

    internal static CONSOLE_STATE* CopyConsoleStateRange(CONSOLE_STATE* _First, CONSOLE_STATE* _Last, CONSOLE_STATE* _Dest, AllocatorKc* _Al)
    {
        std._Nonscalar_ptr_iterator_tag tag = new std._Nonscalar_ptr_iterator_tag();

        return qbg(_First, _Last, _Dest, _Al, tag);
    }

    internal static void ConstructConsoleStateFrom(AllocatorKa* self, CONSOLE_STATE* _Ptr, CONSOLE_STATE* source)
    {
        CONSOLE_STATE* target = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
                pks(_Ptr, source);
            constructed = true;
        }
        finally
        {
            if (!constructed)
                delete(target, _Ptr);
        }
    }

    internal static void ConstructCharPtrFrom(AllocatorJk* self, sbyte** _Ptr, sbyte** source)
    {
        sbyte** target = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
                *_Ptr = *source;
            constructed = true;
        }
        finally
        {
            if (!constructed)
                delete(target, _Ptr);
        }
    }

    internal static void DestroyCharPtrSlot(AllocatorJk* self, sbyte** _Ptr)
    {
    }

    internal static void ConstructWideCharPtrFrom(AllocatorJs* self, char** _Ptr, char** source)
    {
        char** target = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
                *_Ptr = *source;
            constructed = true;
        }
        finally
        {
            if (!constructed)
                delete(target, _Ptr);
        }
    }

    internal static void DestroyWideCharPtrSlot(AllocatorJs* self, char** _Ptr)
    {
    }

    internal static void DestroyConsoleStateSlot(AllocatorKc* self, CONSOLE_STATE* _Ptr)
    {
    }

    internal static CONSOLE_STATE* MoveConsoleStateRange(CONSOLE_STATE* _First, CONSOLE_STATE* _Last, CONSOLE_STATE* _Dest, AllocatorKc* _Al)
    {
        std._Nonscalar_ptr_iterator_tag tag = new std._Nonscalar_ptr_iterator_tag();

        return qbj(_First, _Last, _Dest, _Al, null, tag);
    }

    internal static void DestroyEntryNodeLinkSlot(AllocatorKz* self, EntryNode** _Ptr)
    {
    }

    internal static void ConstructEntryNodeLinkFrom(AllocatorKz* self, EntryNode** _Ptr, EntryNode** source)
    {
        EntryNode** target = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
                *_Ptr = *source;
            constructed = true;
        }
        finally
        {
            if (!constructed)
                delete(target, _Ptr);
        }
    }

    /// <summary>
    /// Treats the first pointer-sized field of the vector as its first-element pointer, so
    /// ConsoleStateVector must begin with that field.
    /// </summary>
    internal static CONSOLE_STATE* FirstConsoleState(ConsoleStateVector* self)
    {
        return *(CONSOLE_STATE**)self;
    }

    internal static std._Nonscalar_ptr_iterator_tag ConsoleStateIteratorCategory(CONSOLE_STATE* first, CONSOLE_STATE* last)
    {
        std._Nonscalar_ptr_iterator_tag result = new std._Nonscalar_ptr_iterator_tag();

        return result;
    }

    internal static void DestroyConsoleState(AllocatorKa* _Al, CONSOLE_STATE* _Ptr)
    {
    }

    /// <summary>
    /// Ignores its argument and always returns null.
    /// </summary>
    internal static CONSOLE_STATE* NullConsoleState(CONSOLE_STATE* state)
    {
        return null;
    }

    internal static void DestroyStateSlot(AllocatorKa* self, CONSOLE_STATE* _Ptr)
    {
    }

    internal static void ConstructConsoleStateSlot(AllocatorKc* self, CONSOLE_STATE* _Ptr, CONSOLE_STATE* source)
    {
        CONSOLE_STATE* target = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
                pks(_Ptr, source);
            constructed = true;
        }
        finally
        {
            if (!constructed)
                delete(target, _Ptr);
        }
    }

    internal static CONSOLE_STATE* PassConsoleState(CONSOLE_STATE* _Arg)
    {
        return _Arg;
    }

    internal static void ConstructConsoleStateMoved(AllocatorKa* _Al, CONSOLE_STATE* _Ptr, CONSOLE_STATE* source)
    {
        CONSOLE_STATE* target = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
                pks(_Ptr, source);
            constructed = true;
        }
        finally
        {
            if (!constructed)
                delete(target, _Ptr);
        }
    }

    internal static void ConstructConsoleStateCopied(AllocatorKa* self, CONSOLE_STATE* _Ptr, CONSOLE_STATE* source)
    {
        CONSOLE_STATE* target = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
                pks(_Ptr, source);
            constructed = true;
        }
        finally
        {
            if (!constructed)
                delete(target, _Ptr);
        }
    }

    /// <summary>
    /// Calls phi first and sets awf only after phi returns, so if phi throws, awf keeps its
    /// previous value. InitializeRuntimeStateSecond and InitializeRuntimeStateThird repeat these
    /// two steps.
    /// </summary>
    internal static void InitializeRuntimeState()
    {
        phi();
        awf = true;
    }

    internal static void InitializeRuntimeStateSecond()
    {
        phi();
        awf = true;
    }

    /// <summary>
    /// Midpoints round away from zero: 2.5f gives 3 and -2.5f gives -3, where Math.Round's default
    /// to-even mode would give 2 and -2. The rounded value is then cast to int. The double overload
    /// works the same way.
    /// </summary>
    internal static int RoundAwayFromZero(float val)
    {
        return (int)Math.Round(val, MidpointRounding.AwayFromZero);
    }

    internal static int RoundAwayFromZero(double val)
    {
        return (int)Math.Round(val, MidpointRounding.AwayFromZero);
    }

    internal static void DestroyIntRange(NativeBlock24O* self, int* _First, int* _Last)
    {
    }

    internal static void DestroyIntRangeInBlock(NativeBlock24O* self, int* first, int* last)
    {
    }

    /// <summary>
    /// Ignores the rebind object and returns the source allocator pointer itself.
    /// </summary>
    internal static IntAllocator* RebindIntAllocator(IntAllocatorRebind* self, IntAllocator* source)
    {
        return source;
    }

    /// <summary>
    /// Returns the same fixed maximum as the int allocator helpers. 0x3FFFFFFFFFFFFFFF times 4
    /// bytes still fits in a ulong.
    /// </summary>
    internal static ulong MaxIntBlockSize(NativeBlock24O* self)
    {
        return 0x3FFFFFFFFFFFFFFF;
    }

    internal static IntAllocator* ConstructIntAllocator(IntAllocator* self)
    {
        return self;
    }

    internal static IntBufferAllocator* ConstructIntBufferAllocator(IntBufferAllocator* self)
    {
        return self;
    }

    internal static int* AllocateIntsFromAllocator(IntAllocator* self, ulong _Count)
    {
        void* memory = null;
        if (_Count != 0)
        {
            if (_Count <= 0x3FFFFFFFFFFFFFFFul)
                memory = @new(_Count * 4ul);
            if (memory == null)
            {
                xap();
                return null;
            }
        }
        return (int*)memory;
    }

    /// <summary>
    /// Frees through delete(_Ptr) and ignores _Count, so the whole block is released whatever count
    /// is passed. DeallocateBufferInts does the same.
    /// </summary>
    internal static void DeallocateInts(IntAllocator* self, int* _Ptr, ulong _Count)
    {
        delete(_Ptr);
    }

    internal static ulong IntAllocatorMaxSize(IntAllocator* self)
    {
        return 0x3FFFFFFFFFFFFFFF;
    }

    internal static void DeallocateBufferInts(IntBufferAllocator* self, int* _Ptr, ulong count)
    {
        delete(_Ptr);
    }

    internal static int* AllocateBufferInts(IntBufferAllocator* self, ulong _Count)
    {
        void* memory = null;
        if (_Count != 0)
        {
            if (_Count <= 0x3FFFFFFFFFFFFFFFul)
                memory = @new(_Count * 4ul);
            if (memory == null)
            {
                xap();
                return null;
            }
        }
        return (int*)memory;
    }

    /// <summary>
    /// Both buffer size queries report the same maximum count as IntAllocatorMaxSize.
    /// </summary>
    internal static ulong IntBufferMaxSize(IntBufferAllocator* _Al)
    {
        return 0x3FFFFFFFFFFFFFFF;
    }

    internal static ulong IntBufferMaxCount(IntBufferAllocator* self)
    {
        return 0x3FFFFFFFFFFFFFFF;
    }

    internal static int* AddressOfInt(int* _Val)
    {
        return _Val;
    }

    internal static int* ForwardInt(int* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// The int at source is copied unless _Ptr is null, and delete(target, _Ptr) runs only if the
    /// copy throws. ConstructIntFrom and the ConstructBufferInt variants repeat this.
    /// </summary>
    internal static void ConstructInt(IntAllocator* self, int* _Ptr, int* source)
    {
        int* target = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
                *_Ptr = *source;
            constructed = true;
        }
        finally
        {
            if (!constructed)
                delete(target, _Ptr);
        }
    }

    internal static int* AddressOfIntValue(int* _Val)
    {
        return _Val;
    }

    internal static void ConstructIntFrom(IntAllocator* self, int* _Ptr, int* source)
    {
        int* target = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
                *_Ptr = *source;
            constructed = true;
        }
        finally
        {
            if (!constructed)
                delete(target, _Ptr);
        }
    }

    /// <summary>
    /// Performs the same copy as ConstructInt but without the try/finally, so nothing is deleted if
    /// the write throws. A null _Ptr is skipped.
    /// </summary>
    internal static void StoreInt(IntAllocator* self, int* _Ptr, int* source)
    {
        if (_Ptr != null)
        {
            *_Ptr = *source;
        }
    }

    internal static void DestroyInts(int* _First, int* _Last, IntAllocator* _Al)
    {
    }

    internal static int* AllocateInts(ulong _Count, int* hint)
    {
        void* memory = null;
        if (_Count != 0)
        {
            if (_Count <= 0x3FFFFFFFFFFFFFFFul)
                memory = @new(_Count * 4ul);
            if (memory == null)
            {
                xap();
                return null;
            }
        }
        return (int*)memory;
    }

    internal static void ConstructBufferInt(IntBufferAllocator* _Al, int* _Ptr, int* source)
    {
        int* target = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
                *_Ptr = *source;
            constructed = true;
        }
        finally
        {
            if (!constructed)
                delete(target, _Ptr);
        }
    }

    internal static int* ForwardIntArg(int* _Arg)
    {
        return _Arg;
    }

    internal static void ConstructBufferIntFrom(IntBufferAllocator* _Al, int* _Ptr, int* source)
    {
        int* target = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
                *_Ptr = *source;
            constructed = true;
        }
        finally
        {
            if (!constructed)
                delete(target, _Ptr);
        }
    }

    internal static int* MoveIntArg(int* _Arg)
    {
        return _Arg;
    }

    internal static void StoreBufferInt(IntBufferAllocator* _Al, int* _Ptr, int* source)
    {
        if (_Ptr != null)
            *_Ptr = *source;
    }

    /// <summary>
    /// Int ranges get a scalar tag, unlike the nonscalar tag built for CONSOLE_STATE ranges.
    /// </summary>
    internal static std._Scalar_ptr_iterator_tag GetIntIteratorCategory(int* first, int* last)
    {
        std._Scalar_ptr_iterator_tag result = new std._Scalar_ptr_iterator_tag();

        return result;
    }

    internal static void DestroyInts(int* _First, int* _Last, IntAllocator* _Al, std._Scalar_ptr_iterator_tag category)
    {
    }

    internal static void StoreBufferIntValue(IntBufferAllocator* self, int* _Ptr, int* _Val)
    {
        if (_Ptr != null)
            *_Ptr = *_Val;
    }

    internal static void ConstructBufferIntCopy(IntBufferAllocator* self, int* _Ptr, int* source)
    {
        int* target = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
                *_Ptr = *source;
            constructed = true;
        }
        finally
        {
            if (!constructed)
                delete(target, _Ptr);
        }
    }

    internal static void ConstructBufferIntMoved(IntBufferAllocator* self, int* _Ptr, int* source)
    {
        int* target = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
                *_Ptr = *source;
            constructed = true;
        }
        finally
        {
            if (!constructed)
                delete(target, _Ptr);
        }
    }

    internal static int* IntFromSource(int* _Src)
    {
        return _Src;
    }

    internal static int** AssignIntPtr(int** _Dest, int* _Src)
    {
        *_Dest = _Src;
        return _Dest;
    }

    internal static int* NullInt(int* value)
    {
        return null;
    }

    /// <summary>
    /// Forwards all four arguments to SendMessageW and returns its result unchanged.
    /// </summary>
    internal static long SendMessage(HWND__* hWnd, uint Msg, ulong wParam, long lParam)
    {
        return SendMessageW(hWnd, Msg, wParam, lParam);
    }

    /// <summary>
    /// Reads the first 64-bit word of the CTime object as its time value.
    /// </summary>
    internal static long GetTime(ATL.CTime* self)
    {
        return *(long*)self;
    }

    internal static CObject* ConstructObject(CObject* self)
    {
        return self;
    }

    internal static void DestroyObject(CObject* self)
    {
    }

    internal static void SerializeObject(CObject* self, CArchive* ar)
    {
    }

    /// <summary>
    /// Frees p with delete directly. Unlike the Delete* helpers further down, no cleanup call runs
    /// first.
    /// </summary>
    internal static void DeleteObject(void* p)
    {
        delete(p);
    }

    internal static void AssertObjectValid(CObject* self)
    {
    }

    internal static void DumpObject(CObject* self, CDumpContext* dc)
    {
    }

    internal static void InitializeRuntimeStateThird()
    {
        phi();
        awf = true;
    }

    /// <summary>
    /// Adding 0x80000000 shifts the int range [-2147483648, 2147483647] onto [0, 0xFFFFFFFF] as an
    /// unsigned value, so one comparison checks both ends. For example, -2147483648 becomes 0 and
    /// passes, 2147483647 becomes 0xFFFFFFFF and passes, and 2147483648 becomes 0x100000000 and
    /// fails.
    /// </summary>
    internal static int LongLongToInt(long llOperand, int* piResult)
    {
        int result;

        if (unchecked((ulong)(llOperand + 0x80000000L)) <= 0xFFFFFFFF)
        {
            *piResult = unchecked((int)llOperand);
            result = 0;
        }
        else
        {
            *piResult = -1;
            // When out of range, the output is set to -1 and a negative code is returned instead
            // of 0. Callers should test the return value, since -1 is also a valid in-range
            // result.
            result = -2147024362;
        }
        return result;
    }

    /// <summary>
    /// Returns fixed values for any application object: 0 here, null from GetApplicationHandle and
    /// 5000 from GetApplicationTimeout.
    /// </summary>
    internal static uint GetApplicationFlags(CWinApp* self)
    {
        return 0;
    }

    internal static void* GetApplicationHandle(CWinApp* self)
    {
        return null;
    }

    internal static uint GetApplicationTimeout(CWinApp* self)
    {
        return 5000;
    }

    /// <summary>
    /// Passes the object's own memory to AfxVariantInit as a VARIANT and returns self. ClearVariant
    /// and VariantPointer use the same cast, so COleVariant must start with the VARIANT layout.
    /// </summary>
    internal static COleVariant* InitVariant(COleVariant* self)
    {
        AfxVariantInit((tagVARIANT*)self);
        return self;
    }

    /// <summary>
    /// VariantClear releases whatever the variant holds and leaves it empty, so the object can be
    /// reused or dropped afterward.
    /// </summary>
    internal static void ClearVariant(COleVariant* self)
    {
        VariantClear((tagVARIANT*)self);
    }

    internal static tagVARIANT* VariantPointer(COleVariant* self)
    {
        return (tagVARIANT*)self;
    }

    /// <summary>
    /// Ignores value and returns self unchanged.
    /// </summary>
    internal static std._Wrap_int* WrapInt(std._Wrap_int* self, int value)
    {
        return self;
    }

    internal static void SetCounter(uint* _Counter, uint _Value)
    {
        *_Counter = _Value;
    }

    /// <summary>
    /// ANDs the structure's first 32-bit word with op2 and returns the result without writing back.
    /// For example, word 0x0F with op2 0x05 gives 0x05.
    /// </summary>
    internal static uint MaskFlags(WideData192* self, uint op2)
    {
        return *(uint*)self & op2;
    }

    /// <summary>
    /// Copies eci into dvl. InitializeSecondStatic does the same with ebk into deq.
    /// </summary>
    internal static void InitializeFirstStatic()
    {
        dvl = eci;
    }

    internal static void InitializeSecondStatic()
    {
        deq = ebk;
    }

    internal static void DestroyCoordinate(CCoordinate* self)
    {
    }

    internal static void DestroyCoordinateRect(CCoordinateRect* self)
    {
    }

    /// <summary>
    /// Reinterprets the rectangle's own address as a CCoordinate. RectOfCoordinateRect reinterprets
    /// it as a tagRECT, so both views share memory starting at offset zero.
    /// </summary>
    internal static CCoordinate* CoordinateOfRect(CCoordinateRect* self)
    {
        return (CCoordinate*)self;
    }

    internal static tagRECT* RectOfCoordinateRect(CCoordinateRect* self)
    {
        return (tagRECT*)self;
    }

    internal static void DestroyGisCoordinates(CGISCoordinates* self)
    {
    }

    /// <summary>
    /// Delegates the copy to xci and returns self so assignments can be chained.
    /// </summary>
    internal static CGISCoordinates* AssignGisCoordinates(CGISCoordinates* self, CGISCoordinates* another)
    {
        xci(self, another);
        return self;
    }

    /// <summary>
    /// Both the constructor and destructor cast to NativeBlock24E and delegate, to uwx and uru
    /// respectively.
    /// </summary>
    internal static void ConstructGisPoints(CGISPoints* self)
    {
        uwx((NativeBlock24E*)self);
    }

    internal static void DestroyGisPoints(CGISPoints* self)
    {
        uru((NativeBlock24E*)self);
    }

    internal static int GetIdLinkValue(IdLink* self, int value)
    {
        return 0;
    }

    internal static void RemoveIdLink(IdList_Base* self, IdLink* l)
    {
        qtk(l);
    }

    /// <summary>
    /// Runs qtx on the object, then frees it only when bit 0 of flags is set. With flags 0, the
    /// object is cleaned up but its memory is kept. self is returned in both cases, so after a
    /// freeing call the returned pointer must not be dereferenced. DeleteEvent, DeleteMcLib,
    /// DeleteRegValue and DeleteDbLink follow the same steps with their own cleanup call.
    /// </summary>
    internal static void* DeleteIdList(IdList_Base* self, uint flags)
    {
        qtx(self);
        if ((flags & 1) != 0)
            delete(self);
        return self;
    }

    internal static void NotifyEventLink(LordelinEventLink_Base* self, int value)
    {
    }

    internal static void RemoveEventLink(LordelinEvent* self, LordelinEventLink_Base* l)
    {
        que(l);
    }

    internal static void* DeleteEvent(LordelinEvent* self, uint flags)
    {
        quo(self);
        if ((flags & 1) != 0)
            delete(self);
        return self;
    }

    internal static void* DeleteMcLib(CMCLib* self, uint flags)
    {
        xcq(self);
        if ((flags & 1) != 0)
            delete(self);
        return self;
    }

    internal static void* DeleteRegValue(PowerStation.CRegValue* self, uint flags)
    {
        qvx(self);
        if ((flags & 1) != 0)
            delete(self);
        return self;
    }

    internal static void DestroyBitSet(CBitSet* self)
    {
    }

    /// <summary>
    /// BitSetData and BitSetConstData both expose the set's single 32-bit word at offset zero.
    /// </summary>
    internal static uint* BitSetData(CBitSet* self)
    {
        return (uint*)self;
    }

    internal static uint* BitSetConstData(CBitSet* self)
    {
        return (uint*)self;
    }

    internal static uint BitSetValue(CBitSet* self)
    {
        return *(uint*)self;
    }

    /// <summary>
    /// Overwrites the whole word with dw, discarding any earlier bits. The parameterless overload
    /// writes 0 instead.
    /// </summary>
    internal static CBitSet* InitBitSet(CBitSet* self, uint dw)
    {
        *(uint*)self = dw;
        return self;
    }

    /// <summary>
    /// Copies the word through an int. The bit pattern is identical to a uint copy.
    /// </summary>
    internal static CBitSet* AssignBitSet(CBitSet* self, CBitSet* other)
    {
        *(int*)self = *(int*)other;
        return self;
    }

    /// <summary>
    /// Returns 1 when no bit is set and 0 otherwise, as an int rather than a bool.
    /// </summary>
    internal static int IsBitSetEmpty(CBitSet* self)
    {
        return *(int*)self == 0 ? 1 : 0;
    }

    internal static CBitSet* InitBitSet(CBitSet* self)
    {
        *(int*)self = 0;
        return self;
    }

    internal static void SetBits(CBitSet* self, uint bits)
    {
        *(uint*)self |= bits;
    }

    internal static void SetBitSetValue(CBitSet* self, uint value)
    {
        *(uint*)self = value;
    }

    /// <summary>
    /// Writing -1 as an int sets all 32 bits, the same pattern as 0xFFFFFFFF.
    /// </summary>
    internal static void SetAllBits(CBitSet* self)
    {
        *(int*)self = -1;
    }

    /// <summary>
    /// Clears only the bits given: word 0b1111 with bits 0b0101 leaves 0b1010.
    /// </summary>
    internal static void ClearBits(CBitSet* self, uint bits)
    {
        *(uint*)self &= ~bits;
    }

    internal static void ClearAllBits(CBitSet* self)
    {
        *(int*)self = 0;
    }

    /// <summary>
    /// Any nonzero setFlag sets the bits, and zero clears them.
    /// </summary>
    internal static void ChangeBits(CBitSet* self, uint bits, int setFlag)
    {
        if (setFlag != 0)
            *(uint*)self |= bits;
        else
            *(uint*)self &= ~bits;
    }

    /// <summary>
    /// An empty mask returns 0 rather than counting as contained. Otherwise every requested bit
    /// must be set: word 0b0110 with bits 0b0110 gives 1, and with bits 0b0111 gives 0.
    /// </summary>
    internal static int HasAllBits(CBitSet* self, uint bits)
    {
        if (bits == 0)
            return 0;
        return (*(uint*)self & bits) == bits ? 1 : 0;
    }

    /// <summary>
    /// Also returns 0 for an empty mask. Otherwise one overlapping bit is enough, so word 0b0100
    /// with bits 0b0111 gives 1.
    /// </summary>
    internal static int HasAnyBits(CBitSet* self, uint bits)
    {
        if (bits == 0)
            return 0;
        return (*(uint*)self & bits) != 0 ? 1 : 0;
    }

    /// <summary>
    /// Positions are 1-based, from 1 to 32. Subtracting one and comparing as unsigned rejects both
    /// ends at once: pos 0 wraps to 0xFFFFFFFF and pos 33 gives 32, both above 31, so both return
    /// 0. Pos 1 tests mask 1, and pos 32 tests mask 0x80000000.
    /// </summary>
    internal static int IsBitSet(CBitSet* self, int pos)
    {
        int result;

        if (unchecked((uint)(pos - 1)) > 31)
        {
            result = 0;
        }
        else
        {
            uint mask = 1u << (pos - 1);
            result = (*(uint*)self & mask) == mask ? 1 : 0;
        }
        return result;
    }

    /// <summary>
    /// Uses the same 1-based range as IsBitSet. Positions outside 1 to 32 leave the word unchanged
    /// and raise no error.
    /// </summary>
    internal static void SetBit(CBitSet* self, int pos)
    {
        if (unchecked((uint)(pos - 1)) <= 31)
            *(uint*)self |= 1u << (pos - 1);
    }

    /// <summary>
    /// Always returns null, whatever type is asked for.
    /// </summary>
    internal static void* GetDeleter(std._Ref_count_base* self, type_info* type)
    {
        return null;
    }

    internal static void DeletePlacement(void* memory, void* place)
    {
    }

    internal static void OnNotify(Notifier* self, DBLink* fromLink, uint wNotifyType)
    {
    }

    internal static void OnNotifyArg(Notifier* self, DBLink* fromLink, void* arg)
    {
    }

    /// <summary>
    /// Returns 0 for any link and argument.
    /// </summary>
    internal static int QueryNotify(Notifier* self, DBLink* fromLink, void* arg)
    {
        return 0;
    }

    /// <summary>
    /// Runs rer, frees the link only when bit 0 of flags is set, and returns self either way.
    /// </summary>
    internal static void* DeleteDbLink(DBLink* self, uint flags)
    {
        rer(self);
        if ((flags & 1) != 0)
            delete(self);
        return self;
    }

    /// <summary>
    /// Compares only when both strings are non-null, with lstrcmpW deciding the order. A null on
    /// either side gives false, so a null string sorts neither before nor after any other string.
    /// </summary>
    internal static bool LessWideString(less_LPCTSTR* self, char** x, char** y)
    {
        ulong left;
        ulong right;

        left = (ulong)*x;
        if (left != 0)
        {
            right = (ulong)*y;
            if (right != 0)
                return lstrcmpW(left, right) < 0;
        }
        return false;
    }

    internal static less_LPCTSTR* CopyLessWideString(less_LPCTSTR* self, less_LPCTSTR* other)
    {
        return self;
    }

    /// <summary>
    /// Converts y with wzu, then compares x against the result with xaw. A negative result means x
    /// sorts first.
    /// </summary>
    internal static bool LessCString(less_CString* self, CStringKey* x, CStringKey* y)
    {
        return xaw(x, wzu((CStringValue*)y)) < 0;
    }

    internal static less_CString* CopyLessCString(less_CString* self, less_CString* other)
    {
        return self;
    }

    internal static void DestroyRevQuery(RevQuery* self)
    {
    }

    /// <summary>
    /// Casts the link to DBLink and passes it with arg to xaz.
    /// </summary>
    internal static void DBNotify_Func(IdLink* link, uint arg)
    {
        xaz((DBLink*)link, arg);
    }

    /// <summary>
    /// A fresh InsData word is 1, and ResetInsData restores that same value.
    /// </summary>
    internal static InsData* InitInsData(InsData* self)
    {
        *(int*)self = 1;
        return self;
    }

    /// <summary>
    /// Copies the whole 32-bit word, so the state, flag and change bits all carry over.
    /// AssignInsData does the same.
    /// </summary>
    internal static InsData* InitInsData(InsData* self, InsData* id)
    {
        *(int*)self = *(int*)id;
        return self;
    }

    internal static void DestroyInsData(InsData* self)
    {
    }

    internal static void ResetInsData(InsData* self)
    {
        *(int*)self = 1;
    }

    internal static InsData* AssignInsData(InsData* self, InsData* id)
    {
        *(int*)self = *(int*)id;
        return self;
    }

    /// <summary>
    /// Compares the whole word, so two values with the same service state but different flag or
    /// change bits are unequal.
    /// </summary>
    internal static bool InsDataEquals(InsData* self, InsData* id)
    {
        return *(int*)self == *(int*)id;
    }

    internal static uint InsDataValue(InsData* self)
    {
        return *(uint*)self;
    }

    /// <summary>
    /// Bits 16 to 23 (mask 0xFF0000) hold flags. This returns true when none of them is set, and
    /// HasInsDataFlags returns the exact opposite.
    /// </summary>
    internal static bool HasNoInsDataFlags(InsData* self)
    {
        return (*(int*)self & 0xFF0000) == 0;
    }

    internal static bool HasInsDataFlags(InsData* self)
    {
        return (*(int*)self & 0xFF0000) != 0;
    }

    /// <summary>
    /// The service state occupies the low 16 bits, so flag and change bits above it do not affect
    /// the comparison.
    /// </summary>
    internal static bool IsServiceState(InsData* self, InsData.SERVICE_STATE st)
    {
        return (*(uint*)self & 0xFFFF) == (uint)st;
    }

    internal static InsData.SERVICE_STATE DefaultServiceState()
    {
        return InsData.SERVICE_STATE.SERVICE_STOPPED;
    }

    /// <summary>
    /// Does nothing when the low 16 bits already equal st, so repeating a state sets no change bit.
    /// Otherwise the low 16 bits are replaced with st and the upper 16 bits are kept.
    /// </summary>
    internal static void SetServiceState(InsData.SERVICE_STATE st, InsData* insdata)
    {
        uint current = *(uint*)insdata;
        uint updated;

        if ((current & 0xFFFF) != (uint)st)
        {
            updated = current & 0xFFFF0000 | (uint)st;
            *(uint*)insdata = updated;

            // A state above 0x10 clears bits 17 to 23 and sets bit 16, and bit 24 is then set for
            // every state change. For example, word 0x00000001 with st 0x20 becomes 0x20, then
            // 0x10020, then 0x1010020.
            if ((updated & 0xFFFF) > 0x10)
                *(uint*)insdata = (updated & 0xFF01FFFF) | 0x10000;
            *(uint*)insdata |= 0x1000000;
        }
    }

    /// <summary>
    /// Sets bits 24 and 25. ClearInsDataChanges clears bits 24 to 26 with mask 0xF8FFFFFF, and
    /// IsInsDataChanged tests those same three bits. A word marked here or by SetServiceState
    /// therefore reads as changed until it is cleared.
    /// </summary>
    internal static void MarkInsDataChanged(InsData* self)
    {
        *(uint*)self |= 0x3000000;
    }

    internal static void ClearInsDataChanges(InsData* self)
    {
        *(uint*)self &= 0xF8FFFFFF;
    }

    internal static bool IsInsDataChanged(InsData* self)
    {
        return (*(uint*)self & 0x7000000) != 0;
    }
}
