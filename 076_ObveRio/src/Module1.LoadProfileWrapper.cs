internal partial class Module1
{
    /// <summary>
    /// Reads a holiday's altered flags from the managed load-profile object behind an unmanaged
    /// wrapper. The wrapper's bytes at offset 4 are a GC root slot, and GcRootDereference turns the
    /// handle stored there back into the CLoadProfileData. The element at holidayIndex is cast with
    /// as, so an element that is not a CLoadProfileDataHoliday yields null and the field read
    /// throws NullReferenceException. The other holiday getters below follow the same path and
    /// differ only in the field they return.
    /// </summary>
    internal static unsafe byte WrapperGetHolidayAlteredFlags(ObveRio.CLoadProfileData_wrapper_implementaion* wrapper, int holidayIndex)
    {
        return (GcRootDereference((ho*)((nint)wrapper + 4)).holidays[holidayIndex] as ObveRio.CLoadProfileDataHoliday).alteredFlags;
    }

    /// <summary>
    /// Same lookup as WrapperGetHolidayAlteredFlags, returning the holiday entry's verify flags
    /// instead.
    /// </summary>
    internal static unsafe byte WrapperGetHolidayVerifyFlags(ObveRio.CLoadProfileData_wrapper_implementaion* wrapper, int holidayIndex)
    {
        return (GcRootDereference((ho*)((nint)wrapper + 4)).holidays[holidayIndex] as ObveRio.CLoadProfileDataHoliday).verifyFlags;
    }

    internal static unsafe byte WrapperGetHolidayFlags(ObveRio.CLoadProfileData_wrapper_implementaion* wrapper, int holidayIndex)
    {
        return (GcRootDereference((ho*)((nint)wrapper + 4)).holidays[holidayIndex] as ObveRio.CLoadProfileDataHoliday).flags;
    }

    /// <summary>
    /// Reads from the entry's nested holiday value rather than from a field on the entry itself.
    /// The Year, Month and Day getters below read that same nested value.
    /// </summary>
    internal static unsafe uint WrapperGetHolidayType(ObveRio.CLoadProfileData_wrapper_implementaion* wrapper, int holidayIndex)
    {
        return (GcRootDereference((ho*)((nint)wrapper + 4)).holidays[holidayIndex] as ObveRio.CLoadProfileDataHoliday).holiday.HolidayType;
    }

    internal static unsafe ushort WrapperGetHolidayYear(ObveRio.CLoadProfileData_wrapper_implementaion* wrapper, int holidayIndex)
    {
        return (GcRootDereference((ho*)((nint)wrapper + 4)).holidays[holidayIndex] as ObveRio.CLoadProfileDataHoliday).holiday.Year;
    }

    internal static unsafe byte WrapperGetHolidayMonth(ObveRio.CLoadProfileData_wrapper_implementaion* wrapper, int holidayIndex)
    {
        return (GcRootDereference((ho*)((nint)wrapper + 4)).holidays[holidayIndex] as ObveRio.CLoadProfileDataHoliday).holiday.Month;
    }

    internal static unsafe byte WrapperGetHolidayDay(ObveRio.CLoadProfileData_wrapper_implementaion* wrapper, int holidayIndex)
    {
        return (GcRootDereference((ho*)((nint)wrapper + 4)).holidays[holidayIndex] as ObveRio.CLoadProfileDataHoliday).holiday.Day;
    }

    /// <summary>
    /// The sector getters and setters reach the managed object through the same offset-4 root. They
    /// read or write its fields directly, with no range check on the ushort values.
    /// </summary>
    internal static unsafe ushort WrapperGetSectorDataType(ObveRio.CLoadProfileData_wrapper_implementaion* wrapper)
    {
        return GcRootDereference((ho*)((nint)wrapper + 4)).m_sectorDataType;
    }

    internal static unsafe ushort WrapperGetSectorType(ObveRio.CLoadProfileData_wrapper_implementaion* wrapper)
    {
        return GcRootDereference((ho*)((nint)wrapper + 4)).m_sectorType;
    }

    /// <summary>
    /// The first 32-bit word of newValue is taken as a pointer to the string's null-terminated
    /// UTF-16 characters. new string(char*) copies them up to the terminator, so later changes to
    /// the unmanaged string do not reach the managed field. A null character pointer gives an empty
    /// string.
    /// </summary>
    internal static unsafe void WrapperSetSectorDescription(ObveRio.CLoadProfileData_wrapper_implementaion* wrapper, ATL.br* newValue)
    {
        char* text = (char*)*(int*)newValue;
        GcRootDereference((ho*)((nint)wrapper + 4)).m_strSectorDescription = new string(text);
    }

    internal static unsafe void WrapperSetSectorDataType(ObveRio.CLoadProfileData_wrapper_implementaion* wrapper, ushort newValue)
    {
        GcRootDereference((ho*)((nint)wrapper + 4)).m_sectorDataType = newValue;
    }

    internal static unsafe void WrapperSetSectorType(ObveRio.CLoadProfileData_wrapper_implementaion* wrapper, ushort newValue)
    {
        GcRootDereference((ho*)((nint)wrapper + 4)).m_sectorType = newValue;
    }

    /// <summary>
    /// From here to WrapperClearExtraBit, each wrapper call forwards straight to the managed
    /// object's own method. Any state change happens in that object, and the wrapper keeps no copy
    /// of it.
    /// </summary>
    internal static unsafe void WrapperOptimize(ObveRio.CLoadProfileData_wrapper_implementaion* wrapper)
    {
        GcRootDereference((ho*)((nint)wrapper + 4)).Optimize();
    }

    internal static unsafe void WrapperMergeAlteredIntoChecker(ObveRio.CLoadProfileData_wrapper_implementaion* wrapper)
    {
        GcRootDereference((ho*)((nint)wrapper + 4)).MergeAlteredIntoChecker();
    }

    internal static unsafe void WrapperResetAltered(ObveRio.CLoadProfileData_wrapper_implementaion* wrapper)
    {
        GcRootDereference((ho*)((nint)wrapper + 4)).ResetAltered();
    }

    internal static unsafe void WrapperClear(ObveRio.CLoadProfileData_wrapper_implementaion* wrapper)
    {
        GcRootDereference((ho*)((nint)wrapper + 4)).Clear();
    }

    internal static unsafe bool WrapperIsAltered(ObveRio.CLoadProfileData_wrapper_implementaion* wrapper)
    {
        return GcRootDereference((ho*)((nint)wrapper + 4)).IsAltered();
    }

    /// <summary>
    /// Clearing is done by passing 0 to SetExtraBit.
    /// </summary>
    internal static unsafe void WrapperClearExtraBit(ObveRio.CLoadProfileData_wrapper_implementaion* wrapper)
    {
        GcRootDereference((ho*)((nint)wrapper + 4)).SetExtraBit(0);
    }

    /// <summary>
    /// Hands the composite record to bga. This is the same per-element call that
    /// CompositeVectorDestroyRange and CompositeDestroyRange make on each 8-byte item.
    /// </summary>
    internal static unsafe void DestroyCompositeData(Profile_CompositeData* data)
    {
        bga((ATL.bs*)data);
    }

    internal static unsafe ObveRio.ILoadProfileData* CreateLoadProfileData()
    {
        ObveRio.CLoadProfileData_wrapper_implementaion* memory = (ObveRio.CLoadProfileData_wrapper_implementaion*)@new(8u);
        bool constructed = false;
        ObveRio.CLoadProfileData_wrapper_implementaion* wrapper;
        try
        {
            if (memory != null)
            {
                wrapper = bqo(memory);
                constructed = true;
            }
            else
            {
                wrapper = null;
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                delete(memory);
            }
        }
        return (ObveRio.ILoadProfileData*)wrapper;
    }

    /// <summary>
    /// Returns the position of a trimmed pattern name in patternList, appending the name first if
    /// it is new. A null name, or one that is empty after Trim, returns 255 and leaves the list
    /// unchanged. The search uses string.Compare, which is case-sensitive and culture-aware.
    /// Example: with ["Base", "Peak"], " Peak " returns 1, while "Night" is appended and returns 2,
    /// leaving three entries.
    /// </summary>
    internal static byte FindOrAddPattern(string name, System.Collections.ArrayList patternList)
    {
        byte patternIndex = 255;
        int count = patternList.Count;
        if (name == null)
        {
            return 255;
        }
        string trimmed = name.Trim();
        if (!string.IsNullOrEmpty(trimmed))
        {
            // The patternIndex == 255 test ends the loop at the first equal entry, so a later
            // duplicate is never reached.
            for (int index = 0; index < count && patternIndex == 255; index++)
            {
                if (string.Compare((string)patternList[index], trimmed) == 0)
                {
                    patternIndex = (byte)index;
                }
            }
            if (patternIndex == 255)
            {
                // The new entry's index is the count read before Add, which is exactly the
                // position Add places it at.
                patternIndex = (byte)count;
                patternList.Add(trimmed);
            }
        }
        return patternIndex;
    }

    /// <summary>
    /// Builds an empty string in place at text by passing it to bng together with the manager
    /// obtained from bpn. Returns text so the call can be used as an expression.
    /// </summary>
    internal static unsafe ATL.br* ConstructEmptyString(ATL.br* text)
    {
        ATL.IAtlStringMgr* manager = bpn();
        bng((ATL.bs*)text, manager);
        return text;
    }

    /// <summary>
    /// Creates a normal GCHandle with no target and stores its value in the first four bytes of
    /// root. A normal handle keeps whatever target it is later given alive until GcRootDestroy
    /// frees it. Every helper here reads and writes that slot as a 32-bit int.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Security.SecuritySafeCritical()]
    internal static unsafe ho* GcRootConstruct(ho* root)
    {
        System.IntPtr handle = System.Runtime.InteropServices.GCHandle.ToIntPtr(System.Runtime.InteropServices.GCHandle.Alloc(null));
        *(int*)root = (int)handle.ToPointer();
        return root;
    }

    /// <summary>
    /// Works like the parameterless form, except the handle starts out pointing at t. That keeps t
    /// alive for as long as the handle exists.
    /// </summary>
    internal static unsafe ho* GcRootConstruct(ho* root, ObveRio.CLoadProfileData t)
    {
        System.IntPtr handle = System.Runtime.InteropServices.GCHandle.ToIntPtr(System.Runtime.InteropServices.GCHandle.Alloc(t));
        *(int*)root = (int)handle.ToPointer();
        return root;
    }

    /// <summary>
    /// Frees the handle held in root and then zeroes the slot. Call it once per constructed root;
    /// afterwards the slot holds 0 and must not be dereferenced or freed again.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Security.SecurityCritical()]
    internal static unsafe void GcRootDestroy(ho* root)
    {
        System.IntPtr pointer = new System.IntPtr(*(int*)root);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
        handle.Free();
        *(int*)root = 0;
    }

    /// <summary>
    /// Retargets the existing handle to t instead of allocating a new one. The slot value stays the
    /// same, and any previous target is no longer held by this root.
    /// </summary>
    [System.Security.SecurityCritical()]
    [System.Diagnostics.DebuggerStepThrough()]
    internal static unsafe ho* GcRootAssign(ho* root, ObveRio.CLoadProfileData t)
    {
        System.IntPtr pointer = new System.IntPtr(*(int*)root);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
        handle.Target = t;
        return root;
    }

    /// <summary>
    /// Converts the stored int back to a GCHandle and casts its target. A null target returns null,
    /// and a target of another type throws InvalidCastException. GcRootDereference does the same,
    /// and it is the form the wrapper methods use.
    /// </summary>
    [System.Security.SecuritySafeCritical()]
    internal static unsafe ObveRio.CLoadProfileData GcRootGet(ho* root)
    {
        System.IntPtr pointer = new System.IntPtr(*(int*)root);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
        return (ObveRio.CLoadProfileData)handle.Target;
    }

    [System.Security.SecuritySafeCritical()]
    internal static unsafe ObveRio.CLoadProfileData GcRootDereference(ho* root)
    {
        System.IntPtr pointer = new System.IntPtr(*(int*)root);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
        return (ObveRio.CLoadProfileData)handle.Target;
    }

    /// <summary>
    /// Appends a copy of the string at _Val to a vector whose first, last and end-of-storage
    /// pointers sit at offsets 0, 4 and 8, with 4-byte elements. The order matters when _Val points
    /// into the vector's own storage. Its position is saved as an index before bub runs on a full
    /// vector, and the source is found again from the first pointer read after that call.
    /// </summary>
    internal static unsafe void StringVectorPushBack(std.hl* vector, ATL.br* _Val)
    {
        ATL.br* placed;
        ATL.br* slot;
        uint end = (uint)(*(int*)((nint)vector + 4));
        int inside;
        // Half-open range test: _Val is inside when first <= _Val < last. Example: with first
        // 0x2000, last 0x2008 and _Val 0x2004, _Val is inside at index (0x2004 - 0x2000) >> 2 = 1.
        if ((nuint)_Val >= end || (uint)(*(int*)vector) > (nuint)_Val)
        {
            inside = 0;
        }
        else
        {
            inside = 1;
        }
        ATL.CStringData* data;
        ATL.br* target;
        if ((byte)inside != 0)
        {
            nint index = (nint)_Val - *(int*)vector >> 2;
            // When last equals end-of-storage, no free slot remains, so bub is called with 1
            // before the new element is written at last.
            if ((int)end == *(int*)((nint)vector + 8))
            {
                bub(vector, 1u);
            }
            ATL.br* source = (ATL.br*)(index * 4 + *(int*)vector);
            slot = (ATL.br*)*(int*)((nint)vector + 4);
            placed = slot;
            // constructed stays false only if the construction call throws. In that case the
            // finally calls delete on the slot, and the exception propagates with last unchanged.
            bool constructed = false;
            try
            {
                if (slot != null)
                {
                    bng((ATL.bs*)slot, (ATL.bs*)source);
                    constructed = true;
                }
                else
                {
                    constructed = true;
                }
            }
            finally
            {
                if (!constructed)
                {
                    delete(placed, slot);
                }
            }
            *(int*)((nint)vector + 4) = *(int*)((nint)vector + 4) + 4;
        }
        else
        {
            if ((int)end == *(int*)((nint)vector + 8))
            {
                bub(vector, 1u);
            }
            slot = (ATL.br*)*(int*)((nint)vector + 4);
            target = slot;
            bool constructed = false;
            try
            {
                if (slot != null)
                {
                    // The character pointer minus 16 is the string's CStringData header. blc
                    // receives that header, and the slot is set to the returned header plus 16,
                    // which is where the characters of that data begin.
                    data = blc(*(int*)_Val - 16);
                    *(int*)slot = (int)((nint)data + 16);
                    constructed = true;
                }
                else
                {
                    constructed = true;
                }
            }
            finally
            {
                if (!constructed)
                {
                    delete(target, slot);
                }
            }
            *(int*)((nint)vector + 4) = *(int*)((nint)vector + 4) + 4;
        }
    }

    /// <summary>
    /// Counts elements as the byte distance between last and first, shifted right by 2. Example:
    /// first 0x1000 and last 0x100C give 3.
    /// </summary>
    internal static unsafe uint StringVectorSize(std.hl* vector)
    {
        return (uint)(*(int*)((nint)vector + 4) - *(int*)vector >> 2);
    }

    /// <summary>
    /// There is no bounds check: the slot address is first + _Pos * 4 whether or not _Pos is below
    /// the size.
    /// </summary>
    internal static unsafe ATL.br* StringVectorAt(std.hl* vector, uint _Pos)
    {
        return (ATL.br*)((int)_Pos * 4 + *(int*)vector);
    }

    /// <summary>
    /// Differs from StringVectorPushBack only in the inside branch, where the source's header is
    /// passed to blc instead of copying through bng. The growth check, index handling and outside
    /// branch are the same.
    /// </summary>
    internal static unsafe void StringVectorPushBackCopy(std.hl* vector, ATL.br* _Val)
    {
        ATL.br* slot;
        uint end = (uint)(*(int*)((nint)vector + 4));
        int inside;
        if ((nuint)_Val >= end || (uint)(*(int*)vector) > (nuint)_Val)
        {
            inside = 0;
        }
        else
        {
            inside = 1;
        }
        ATL.CStringData* data;
        ATL.br* target;
        if ((byte)inside != 0)
        {
            nint index = (nint)_Val - *(int*)vector >> 2;
            if ((int)end == *(int*)((nint)vector + 8))
            {
                bub(vector, 1u);
            }
            ATL.CStringData* sourceData;
            ATL.br* source = (ATL.br*)(index * 4 + *(int*)vector);
            slot = (ATL.br*)*(int*)((nint)vector + 4);
            target = slot;
            bool constructed = false;
            try
            {
                if (slot != null)
                {
                    sourceData = blc(*(int*)source - 16);
                    *(int*)slot = (int)((nint)sourceData + 16);
                    constructed = true;
                }
                else
                {
                    constructed = true;
                }
            }
            finally
            {
                if (!constructed)
                {
                    delete(target, slot);
                }
            }
            *(int*)((nint)vector + 4) = *(int*)((nint)vector + 4) + 4;
        }
        else
        {
            if ((int)end == *(int*)((nint)vector + 8))
            {
                bub(vector, 1u);
            }
            slot = (ATL.br*)*(int*)((nint)vector + 4);
            target = slot;
            bool constructed = false;
            try
            {
                if (slot != null)
                {
                    data = blc(*(int*)_Val - 16);
                    *(int*)slot = (int)((nint)data + 16);
                    constructed = true;
                }
                else
                {
                    constructed = true;
                }
            }
            finally
            {
                if (!constructed)
                {
                    delete(target, slot);
                }
            }
            *(int*)((nint)vector + 4) = *(int*)((nint)vector + 4) + 4;
        }
    }

    /// <summary>
    /// Destroys every element from first to last, then sets last back to first. End-of-storage is
    /// untouched, so the capacity is kept for reuse.
    /// </summary>
    internal static unsafe void StringVectorClear(std.hl* vector)
    {
        eiv((std._Container_base0*)vector);
        StringVectorDestroyRange(vector, (ATL.br*)*(int*)vector, (ATL.br*)*(int*)((nint)vector + 4));
        *(int*)((nint)vector + 4) = *(int*)vector;
    }

    /// <summary>
    /// Year factors get no per-element teardown, matching the empty YearFactorVectorDestroyRange.
    /// Clearing therefore only resets last to first.
    /// </summary>
    internal static unsafe void YearFactorVectorClear(std.hm* vector)
    {
        eiv((std._Container_base0*)vector);
        *(int*)((nint)vector + 4) = *(int*)vector;
    }

    /// <summary>
    /// Composite elements are 8 bytes, and each one gets the bga call through
    /// CompositeVectorDestroyRange before last is reset.
    /// </summary>
    internal static unsafe void CompositeVectorClear(std.hn* vector)
    {
        eiv((std._Container_base0*)vector);
        CompositeVectorDestroyRange(vector, (Profile_CompositeData*)*(int*)vector, (Profile_CompositeData*)*(int*)((nint)vector + 4));
        *(int*)((nint)vector + 4) = *(int*)vector;
    }

    /// <summary>
    /// Treats pv as an integer resource ID when it is non-null and its upper 16 bits are zero, the
    /// Windows convention for passing an ID in a pointer argument. The low 16 bits become the ID,
    /// and the string is loaded into text through buo when bzq finds a module for it. Example: pv
    /// 0x65 gives ID 101 and returns true. The result is true whenever pv was taken as an ID, even
    /// if no module was found and text was left as it was. A real pointer such as 0x00401000
    /// returns false.
    /// </summary>
    internal static unsafe bool CheckImplicitLoad(ATL.br* text, void* pv)
    {
        HINSTANCE__* instance;
        uint id;
        bool loaded = false;
        if (pv != null && ((nint)pv & -65536) == 0)
        {
            id = (ushort)(nint)pv;
            instance = bzq(id, 0);
            if (instance != null)
            {
                buo(text, instance, id);
            }
            loaded = true;
        }
        return loaded;
    }

    /// <summary>
    /// Walks [_First, _Last) in 4-byte steps, calling bga on each element; an empty range makes no
    /// calls. _Last must lie a whole number of elements past _First, because the loop only stops on
    /// exact equality.
    /// </summary>
    internal static unsafe void StringVectorDestroyRange(std.hl* vector, ATL.br* _First, ATL.br* _Last)
    {
        ATL.br* item = _First;
        if (_First != _Last)
        {
            do
            {
                bga((ATL.bs*)item);
                item = (ATL.br*)((nint)item + 4);
            }
            while (item != _Last);
        }
    }

    /// <summary>
    /// Uses the same half-open test as StringVectorPushBack, so a pointer equal to last counts as
    /// outside.
    /// </summary>
    internal static unsafe bool StringVectorIsInside(std.hl* vector, ATL.br* _Ptr)
    {
        int inside;
        if ((nuint)_Ptr >= (uint)(*(int*)((nint)vector + 4)) || (uint)(*(int*)vector) > (nuint)_Ptr)
        {
            inside = 0;
        }
        else
        {
            inside = 1;
        }
        return (byte)inside != 0;
    }

    /// <summary>
    /// Has an empty body and leaves the vector unchanged. The other OrphanRange helpers are
    /// likewise empty.
    /// </summary>
    internal static unsafe void StringVectorOrphanRange(std.hl* vector, ATL.br* first, ATL.br* last)
    {
    }

    /// <summary>
    /// Returns the allocator argument unchanged and ignores value. The other PassThrough, Self and
    /// Forward helpers in this file are identity functions as well.
    /// </summary>
    internal static unsafe std.hq* StringAllocatorPassThrough(std.hp* value, std.hq* allocator)
    {
        return allocator;
    }

    /// <summary>
    /// Has an empty body, so year-factor elements never receive a per-element call from these
    /// vector helpers.
    /// </summary>
    internal static unsafe void YearFactorVectorDestroyRange(std.hm* vector, Profile_YearFactor* _First, Profile_YearFactor* _Last)
    {
    }

    internal static unsafe bool YearFactorVectorIsInside(std.hm* vector, Profile_YearFactor* _Ptr)
    {
        int inside;
        if ((nuint)_Ptr >= (uint)(*(int*)((nint)vector + 4)) || (uint)(*(int*)vector) > (nuint)_Ptr)
        {
            inside = 0;
        }
        else
        {
            inside = 1;
        }
        return (byte)inside != 0;
    }

    internal static unsafe void YearFactorVectorOrphanRange(std.hm* vector, Profile_YearFactor* first, Profile_YearFactor* last)
    {
    }

    internal static unsafe std.hv* YearFactorAllocatorPassThrough(std.hu* value, std.hv* allocator)
    {
        return allocator;
    }

    /// <summary>
    /// Works like StringVectorDestroyRange but steps 8 bytes, the size of one Profile_CompositeData
    /// element.
    /// </summary>
    internal static unsafe void CompositeVectorDestroyRange(std.hn* vector, Profile_CompositeData* _First, Profile_CompositeData* _Last)
    {
        Profile_CompositeData* item = _First;
        if (_First != _Last)
        {
            do
            {
                bga((ATL.bs*)item);
                item = (Profile_CompositeData*)((nint)item + 8);
            }
            while (item != _Last);
        }
    }

    internal static unsafe bool CompositeVectorIsInside(std.hn* vector, Profile_CompositeData* _Ptr)
    {
        int inside;
        if ((nuint)_Ptr >= (uint)(*(int*)((nint)vector + 4)) || (uint)(*(int*)vector) > (nuint)_Ptr)
        {
            inside = 0;
        }
        else
        {
            inside = 1;
        }
        return (byte)inside != 0;
    }

    internal static unsafe void CompositeVectorOrphanRange(std.hn* vector, Profile_CompositeData* first, Profile_CompositeData* last)
    {
    }

    internal static unsafe std.hz* CompositeAllocatorPassThrough(std.hy* value, std.hz* allocator)
    {
        return allocator;
    }

    /// <summary>
    /// Returns 0 when bzq finds no module for nID, without calling buo or touching text. Otherwise
    /// it returns buo's result.
    /// </summary>
    internal static unsafe int LoadStringResource(ATL.br* text, uint nID)
    {
        HINSTANCE__* instance = bzq(nID, 0);
        if (instance == null)
        {
            return 0;
        }
        return buo(text, instance, nID);
    }

    /// <summary>
    /// Counts the free slots between last and end-of-storage in elements: (end - last) &gt;&gt; 2.
    /// </summary>
    internal static unsafe uint StringVectorUnusedCapacity(std.hl* vector)
    {
        return (uint)(*(int*)((nint)vector + 8) - *(int*)((nint)vector + 4) >> 2);
    }

    /// <summary>
    /// 1073741823 is the largest count whose byte size, count &lt;&lt; 2, still fits in 32 bits.
    /// The string allocators below reject any larger count.
    /// </summary>
    internal static unsafe uint StringVectorMaxSize(std.hl* vector)
    {
        return 1073741823u;
    }

    /// <summary>
    /// Proposes a new capacity of 1.5 times the current one, or _Count if that is larger. Example:
    /// capacity 10 gives 10 + 5 = 15, and a request for 20 returns 20. When growing by half would
    /// pass the maximum size, grown is set to 0 so _Count is returned instead. With capacity
    /// 800000000, 1073741823 - 400000000 is below 800000000, so that path is taken.
    /// </summary>
    internal static unsafe uint StringVectorGrowTo(std.hl* vector, uint _Count)
    {
        uint newCapacity;
        uint grown;
        uint capacity = (uint)(*(int*)((nint)vector + 8) - *(int*)vector >> 2);
        uint half = capacity >> 1;
        if (1073741823u - half < capacity)
        {
            grown = 0u;
        }
        else
        {
            grown = half + capacity;
        }
        newCapacity = grown;
        uint result;
        if (grown >= _Count)
        {
            result = newCapacity;
        }
        else
        {
            result = _Count;
        }
        newCapacity = result;
        return newCapacity;
    }

    internal static unsafe std.hq* StringAllocatorSelf(std.hq* allocator)
    {
        return allocator;
    }

    /// <summary>
    /// Elements here are 8 bytes, so byte distances are shifted right by 3 instead of 2.
    /// </summary>
    internal static unsafe uint YearFactorVectorUnusedCapacity(std.hm* vector)
    {
        return (uint)(*(int*)((nint)vector + 8) - *(int*)((nint)vector + 4) >> 3);
    }

    internal static unsafe uint YearFactorVectorSize(std.hm* vector)
    {
        return (uint)(*(int*)((nint)vector + 4) - *(int*)vector >> 3);
    }

    /// <summary>
    /// 536870911 is the largest count whose byte size, count &lt;&lt; 3, still fits in 32 bits.
    /// </summary>
    internal static unsafe uint YearFactorVectorMaxSize(std.hm* vector)
    {
        return 536870911u;
    }

    /// <summary>
    /// Applies the same 1.5x rule as StringVectorGrowTo, using the 8-byte maximum. Example:
    /// capacity 4 proposes 6, and a request for 9 returns 9.
    /// </summary>
    internal static unsafe uint YearFactorVectorGrowTo(std.hm* vector, uint _Count)
    {
        uint newCapacity;
        uint grown;
        uint capacity = (uint)(*(int*)((nint)vector + 8) - *(int*)vector >> 3);
        uint half = capacity >> 1;
        if (536870911u - half < capacity)
        {
            grown = 0u;
        }
        else
        {
            grown = half + capacity;
        }
        newCapacity = grown;
        uint result;
        if (grown >= _Count)
        {
            result = newCapacity;
        }
        else
        {
            result = _Count;
        }
        newCapacity = result;
        return newCapacity;
    }

    internal static unsafe std.hv* YearFactorAllocatorSelf(std.hv* allocator)
    {
        return allocator;
    }

    internal static unsafe uint CompositeVectorUnusedCapacity(std.hn* vector)
    {
        return (uint)(*(int*)((nint)vector + 8) - *(int*)((nint)vector + 4) >> 3);
    }

    internal static unsafe uint CompositeVectorSize(std.hn* vector)
    {
        return (uint)(*(int*)((nint)vector + 4) - *(int*)vector >> 3);
    }

    internal static unsafe uint CompositeVectorMaxSize(std.hn* vector)
    {
        return 536870911u;
    }

    /// <summary>
    /// Applies the same growth rule as YearFactorVectorGrowTo, to the composite vector.
    /// </summary>
    internal static unsafe uint CompositeVectorGrowTo(std.hn* vector, uint _Count)
    {
        uint newCapacity;
        uint grown;
        uint capacity = (uint)(*(int*)((nint)vector + 8) - *(int*)vector >> 3);
        uint half = capacity >> 1;
        if (536870911u - half < capacity)
        {
            grown = 0u;
        }
        else
        {
            grown = half + capacity;
        }
        newCapacity = grown;
        uint result;
        if (grown >= _Count)
        {
            result = newCapacity;
        }
        else
        {
            result = _Count;
        }
        newCapacity = result;
        return newCapacity;
    }

    internal static unsafe std.hz* CompositeAllocatorSelf(std.hz* allocator)
    {
        return allocator;
    }

    internal static unsafe uint StringVectorCapacity(std.hl* vector)
    {
        return (uint)(*(int*)((nint)vector + 8) - *(int*)vector >> 2);
    }

    internal static unsafe std.ic* StringTraitsSelf(std.ic* allocator)
    {
        return allocator;
    }

    internal static unsafe ATL.br* StringAllocatorAllocate(std.hq* allocator, uint _Count)
    {
        void* block = null;
        if (_Count != 0u)
        {
            if (1073741823u < _Count || (block = @new(_Count << 2)) == null)
            {
                eir();
                return null;
            }
        }
        return (ATL.br*)block;
    }

    /// <summary>
    /// _Count is not used here; the block is released by pointer alone.
    /// </summary>
    internal static unsafe void StringAllocatorDeallocate(std.hq* allocator, ATL.br* _Ptr, uint _Count)
    {
        delete(_Ptr);
    }

    internal static unsafe uint StringAllocatorMaxSize(std.hq* allocator)
    {
        return 1073741823u;
    }

    internal static unsafe uint YearFactorVectorCapacity(std.hm* vector)
    {
        return (uint)(*(int*)((nint)vector + 8) - *(int*)vector >> 3);
    }

    internal static unsafe std.ie* YearFactorTraitsSelf(std.ie* allocator)
    {
        return allocator;
    }

    /// <summary>
    /// The 8-byte form of the allocate pattern: the block is _Count &lt;&lt; 3 bytes, with a limit
    /// of 536870911 elements. The composite allocators below use the same numbers.
    /// </summary>
    internal static unsafe Profile_YearFactor* YearFactorAllocatorAllocate(std.hv* allocator, uint _Count)
    {
        void* block = null;
        if (_Count != 0u)
        {
            if (536870911u < _Count || (block = @new(_Count << 3)) == null)
            {
                eir();
                return null;
            }
        }
        return (Profile_YearFactor*)block;
    }

    internal static unsafe void YearFactorAllocatorDeallocate(std.hv* allocator, Profile_YearFactor* _Ptr, uint _Count)
    {
        delete(_Ptr);
    }

    internal static unsafe uint YearFactorAllocatorMaxSize(std.hv* allocator)
    {
        return 536870911u;
    }

    internal static unsafe uint CompositeVectorCapacity(std.hn* vector)
    {
        return (uint)(*(int*)((nint)vector + 8) - *(int*)vector >> 3);
    }

    internal static unsafe std.ig* CompositeTraitsSelf(std.ig* allocator)
    {
        return allocator;
    }

    internal static unsafe Profile_CompositeData* CompositeAllocatorAllocate(std.hz* allocator, uint _Count)
    {
        void* block = null;
        if (_Count != 0u)
        {
            if (536870911u < _Count || (block = @new(_Count << 3)) == null)
            {
                eir();
                return null;
            }
        }
        return (Profile_CompositeData*)block;
    }

    internal static unsafe void CompositeAllocatorDeallocate(std.hz* allocator, Profile_CompositeData* _Ptr, uint _Count)
    {
        delete(_Ptr);
    }

    internal static unsafe uint CompositeAllocatorMaxSize(std.hz* allocator)
    {
        return 536870911u;
    }

    /// <summary>
    /// Makes the same bzq lookup with a second argument of 0 that LoadStringResource and
    /// CheckImplicitLoad perform before loading.
    /// </summary>
    internal static unsafe HINSTANCE__* FindStringResourceInstance(uint nID)
    {
        return bzq(nID, 0);
    }

    internal static unsafe void StringTraitsDeallocate(std.ic* allocator, ATL.br* _Ptr, uint count)
    {
        delete(_Ptr);
    }

    internal static unsafe ATL.br* StringTraitsAllocate(std.ic* allocator, uint _Count)
    {
        void* block = null;
        if (_Count != 0u)
        {
            if (1073741823u < _Count || (block = @new(_Count << 2)) == null)
            {
                eir();
                return null;
            }
        }
        return (ATL.br*)block;
    }

    internal static unsafe uint StringTraitsMaxSize(std.ic* _Al)
    {
        return 1073741823u;
    }

    internal static unsafe void YearFactorTraitsDeallocate(std.ie* allocator, Profile_YearFactor* _Ptr, uint count)
    {
        delete(_Ptr);
    }

    internal static unsafe Profile_YearFactor* YearFactorTraitsAllocate(std.ie* allocator, uint _Count)
    {
        void* block = null;
        if (_Count != 0u)
        {
            if (536870911u < _Count || (block = @new(_Count << 3)) == null)
            {
                eir();
                return null;
            }
        }
        return (Profile_YearFactor*)block;
    }

    internal static unsafe uint YearFactorTraitsMaxSize(std.ie* _Al)
    {
        return 536870911u;
    }

    internal static unsafe void CompositeTraitsDeallocate(std.ig* allocator, Profile_CompositeData* _Ptr, uint count)
    {
        delete(_Ptr);
    }

    internal static unsafe Profile_CompositeData* CompositeTraitsAllocate(std.ig* allocator, uint _Count)
    {
        void* block = null;
        if (_Count != 0u)
        {
            if (536870911u < _Count || (block = @new(_Count << 3)) == null)
            {
                eir();
                return null;
            }
        }
        return (Profile_CompositeData*)block;
    }

    internal static unsafe uint CompositeTraitsMaxSize(std.ig* _Al)
    {
        return 536870911u;
    }

    internal static unsafe uint StringTraitsAllocatorMaxSize(std.ic* allocator)
    {
        return 1073741823u;
    }

    internal static unsafe uint YearFactorTraitsAllocatorMaxSize(std.ie* allocator)
    {
        return 536870911u;
    }

    internal static unsafe uint CompositeTraitsAllocatorMaxSize(std.ig* allocator)
    {
        return 536870911u;
    }

    internal static unsafe ATL.br* StringForwardValue(ATL.br* _Val)
    {
        return _Val;
    }

    internal static unsafe ATL.br* StringForwardArgument(ATL.br* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Constructs a string at _Ptr that shares the source's data. The source's header, its
    /// character pointer minus 16, goes to blc, and the slot gets the returned header plus 16. A
    /// null _Ptr skips construction. If blc throws, constructed stays false and the finally calls
    /// delete on the slot before the exception leaves. The Copy and Move forms, and the three
    /// StringTraitsConstruct forms, do exactly the same thing.
    /// </summary>
    internal static unsafe void StringAllocatorConstruct(std.hq* allocator, ATL.br* _Ptr, ATL.br* source)
    {
        ATL.CStringData* data;
        ATL.br* target = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                data = blc(*(int*)source - 16);
                *(int*)_Ptr = (int)((nint)data + 16);
                constructed = true;
            }
            else
            {
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                delete(target, _Ptr);
            }
        }
    }

    internal static unsafe ATL.br* StringMoveValue(ATL.br* _Val)
    {
        return _Val;
    }

    internal static unsafe void StringAllocatorConstructCopy(std.hq* allocator, ATL.br* _Ptr, ATL.br* source)
    {
        ATL.CStringData* data;
        ATL.br* target = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                data = blc(*(int*)source - 16);
                *(int*)_Ptr = (int)((nint)data + 16);
                constructed = true;
            }
            else
            {
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                delete(target, _Ptr);
            }
        }
    }

    internal static unsafe void StringAllocatorConstructMove(std.hq* allocator, ATL.br* _Ptr, ATL.br* source)
    {
        ATL.CStringData* data;
        ATL.br* target = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                data = blc(*(int*)source - 16);
                *(int*)_Ptr = (int)((nint)data + 16);
                constructed = true;
            }
            else
            {
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                delete(target, _Ptr);
            }
        }
    }

    internal static unsafe Profile_YearFactor* YearFactorForwardValue(Profile_YearFactor* _Val)
    {
        return _Val;
    }

    internal static unsafe Profile_CompositeData* CompositeForwardValue(Profile_CompositeData* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Walks the range the same way StringVectorDestroyRange does; the allocator argument is not
    /// used.
    /// </summary>
    internal static unsafe void StringDestroyRange(ATL.br* _First, ATL.br* _Last, std.hq* _Al)
    {
        ATL.br* item = _First;
        if (_First != _Last)
        {
            do
            {
                bga((ATL.bs*)item);
                item = (ATL.br*)((nint)item + 4);
            }
            while (item != _Last);
        }
    }

    /// <summary>
    /// Has an empty body, like the other year-factor destroy helpers.
    /// </summary>
    internal static unsafe void YearFactorDestroyRange(Profile_YearFactor* _First, Profile_YearFactor* _Last, std.hv* _Al)
    {
    }

    internal static unsafe void CompositeDestroyRange(Profile_CompositeData* _First, Profile_CompositeData* _Last, std.hz* _Al)
    {
        Profile_CompositeData* item = _First;
        if (_First != _Last)
        {
            do
            {
                bga((ATL.bs*)item);
                item = (Profile_CompositeData*)((nint)item + 8);
            }
            while (item != _Last);
        }
    }

    internal static unsafe ATL.br* StringAllocateCount(uint _Count, ATL.br* typeHint)
    {
        void* block = null;
        if (_Count != 0u)
        {
            if (1073741823u < _Count || (block = @new(_Count << 2)) == null)
            {
                eir();
                return null;
            }
        }
        return (ATL.br*)block;
    }

    internal static unsafe Profile_YearFactor* YearFactorAllocateCount(uint _Count, Profile_YearFactor* typeHint)
    {
        void* block = null;
        if (_Count != 0u)
        {
            if (536870911u < _Count || (block = @new(_Count << 3)) == null)
            {
                eir();
                return null;
            }
        }
        return (Profile_YearFactor*)block;
    }

    internal static unsafe Profile_CompositeData* CompositeAllocateCount(uint _Count, Profile_CompositeData* typeHint)
    {
        void* block = null;
        if (_Count != 0u)
        {
            if (536870911u < _Count || (block = @new(_Count << 3)) == null)
            {
                eir();
                return null;
            }
        }
        return (Profile_CompositeData*)block;
    }

    internal static unsafe void StringTraitsConstruct(std.ic* _Al, ATL.br* _Ptr, ATL.br* source)
    {
        ATL.CStringData* data;
        ATL.br* target = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                data = blc(*(int*)source - 16);
                *(int*)_Ptr = (int)((nint)data + 16);
                constructed = true;
            }
            else
            {
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                delete(target, _Ptr);
            }
        }
    }

    internal static unsafe ATL.br* StringForwardConstArgument(ATL.br* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void StringTraitsConstructCopy(std.ic* _Al, ATL.br* _Ptr, ATL.br* source)
    {
        ATL.CStringData* data;
        ATL.br* target = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                data = blc(*(int*)source - 16);
                *(int*)_Ptr = (int)((nint)data + 16);
                constructed = true;
            }
            else
            {
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                delete(target, _Ptr);
            }
        }
    }

    internal static unsafe ATL.br* StringForwardMoveArgument(ATL.br* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void StringTraitsConstructMove(std.ic* _Al, ATL.br* _Ptr, ATL.br* source)
    {
        ATL.CStringData* data;
        ATL.br* target = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                data = blc(*(int*)source - 16);
                *(int*)_Ptr = (int)((nint)data + 16);
                constructed = true;
            }
            else
            {
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                delete(target, _Ptr);
            }
        }
    }

    internal static unsafe Profile_YearFactor* YearFactorForwardArgument(Profile_YearFactor* _Arg)
    {
        return _Arg;
    }

    internal static unsafe Profile_YearFactor* YearFactorForwardMoveArgument(Profile_YearFactor* _Arg)
    {
        return _Arg;
    }

    internal static unsafe Profile_CompositeData* CompositeForwardArgument(Profile_CompositeData* _Arg)
    {
        return _Arg;
    }

    internal static unsafe Profile_CompositeData* CompositeForwardMoveArgument(Profile_CompositeData* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Returns a default tag value. It exists only to select the destroy overloads that take a
    /// category argument.
    /// </summary>
    internal static unsafe std._Nonscalar_ptr_iterator_tag StringIteratorCategory(ATL.br* first, ATL.br* last)
    {
        std._Nonscalar_ptr_iterator_tag category = default(std._Nonscalar_ptr_iterator_tag);
        return category;
    }

    /// <summary>
    /// Advances the _First parameter itself, 4 bytes per element, until it reaches _Last.
    /// </summary>
    internal static unsafe void StringDestroyRange(ATL.br* _First, ATL.br* _Last, std.hq* _Al, std._Nonscalar_ptr_iterator_tag category)
    {
        if (_First != _Last)
        {
            do
            {
                bga((ATL.bs*)_First);
                _First = (ATL.br*)((nint)_First + 4);
            }
            while (_First != _Last);
        }
    }

    internal static unsafe std._Nonscalar_ptr_iterator_tag YearFactorIteratorCategory(Profile_YearFactor* first, Profile_YearFactor* last)
    {
        std._Nonscalar_ptr_iterator_tag category = default(std._Nonscalar_ptr_iterator_tag);
        return category;
    }

    internal static unsafe void YearFactorDestroyRange(Profile_YearFactor* _First, Profile_YearFactor* _Last, std.hv* _Al, std._Nonscalar_ptr_iterator_tag category)
    {
    }

    internal static unsafe std._Nonscalar_ptr_iterator_tag CompositeIteratorCategory(Profile_CompositeData* first, Profile_CompositeData* last)
    {
        std._Nonscalar_ptr_iterator_tag category = default(std._Nonscalar_ptr_iterator_tag);
        return category;
    }

    /// <summary>
    /// Advances the _First parameter itself, 8 bytes per composite element, calling bga on each
    /// until it reaches _Last.
    /// </summary>
    internal static unsafe void CompositeDestroyRange(Profile_CompositeData* _First, Profile_CompositeData* _Last, std.hz* _Al, std._Nonscalar_ptr_iterator_tag category)
    {
        if (_First != _Last)
        {
            do
            {
                bga((ATL.bs*)_First);
                _First = (Profile_CompositeData*)((nint)_First + 8);
            }
            while (_First != _Last);
        }
    }

    /// <summary>
    /// Passes the range, destination and allocator to byw, along with 0 and a default category tag,
    /// and returns byw's result unchanged. The year-factor and composite forms do the same with byy
    /// and bza.
    /// </summary>
    internal static unsafe ATL.br* StringUninitializedCopy(ATL.br* _First, ATL.br* _Last, ATL.br* _Dest, std.hq* _Al)
    {
        std._Nonscalar_ptr_iterator_tag category = default(std._Nonscalar_ptr_iterator_tag);
        return byw(_First, _Last, _Dest, _Al, 0, category);
    }

    internal static unsafe Profile_YearFactor* YearFactorUninitializedCopy(Profile_YearFactor* _First, Profile_YearFactor* _Last, Profile_YearFactor* _Dest, std.hv* _Al)
    {
        std._Nonscalar_ptr_iterator_tag category = default(std._Nonscalar_ptr_iterator_tag);
        return byy(_First, _Last, _Dest, _Al, 0, category);
    }

    internal static unsafe Profile_CompositeData* CompositeUninitializedCopy(Profile_CompositeData* _First, Profile_CompositeData* _Last, Profile_CompositeData* _Dest, std.hz* _Al)
    {
        std._Nonscalar_ptr_iterator_tag category = default(std._Nonscalar_ptr_iterator_tag);
        return bza(_First, _Last, _Dest, _Al, 0, category);
    }
}
