/*
 * Connects native-layout objects to managed objects, and implements wide and narrow strings,
 * string vectors and error codes over raw memory. The native cable sizing wrapper keeps a 32-bit
 * GCHandle slot at offset 4, and the config defaults object keeps one at offset 8. Each call
 * recovers the managed target through that slot, copies any wide C strings into managed strings
 * and forwards the call. A root is initialised by allocating a handle, retargeted by assign, read
 * by get, and zeroed when freed. The strings are 24 bytes, with the character count at offset 16,
 * the capacity at offset 20, and a small inline buffer at offset 0 until the capacity reaches a
 * threshold. A string vector is three 32-bit pointers that step through elements 24 bytes apart.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Security;

internal unsafe partial class Module1
{
    /// <summary>
    /// Reads the managed accessor through the handle slot 4 bytes into the wrapper and asks it to
    /// open. The root must already hold an accessor, because the method is called on whatever
    /// GetAccessor returns.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool OpenAccessor(CableSizingWrapper* _this)
    {
        return GetAccessor((AccessorRoot*)((byte*)_this + 4)).OpenCableSizingAccessor();
    }

    /// <summary>
    /// Copies both null-terminated wide strings into managed strings before forwarding. The
    /// looked-up value comes back through fColData, and the bool is the accessor's own answer. This
    /// overload takes an integer key.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool GetValueFromTable(CableSizingWrapper* _this, char* whichTable, int iUniqueKey, char* whichCol, float* fColData)
    {
        return GetAccessor((AccessorRoot*)((byte*)_this + 4)).GetValueFromTable(new string(whichTable), iUniqueKey, new string(whichCol), fColData);
    }

    /// <summary>
    /// Forwards in the same way as the integer-key overload, but the float key selects the
    /// accessor's float-key lookup.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool GetValueFromTable(CableSizingWrapper* _this, char* whichTable, float fUniqueKey, char* whichCol, float* fColData)
    {
        return GetAccessor((AccessorRoot*)((byte*)_this + 4)).GetValueFromTable(new string(whichTable), fUniqueKey, new string(whichCol), fColData);
    }

    /// <summary>
    /// Asks the accessor held at offset 4 whether it is open, without opening it.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsAccessorOpened(CableSizingWrapper* _this)
    {
        return GetAccessor((AccessorRoot*)((byte*)_this + 4)).IsCableSizingAccessorOpened();
    }

    /// <summary>
    /// Calls bel on the wrapper first, then frees the memory only when bit 0 of flags is set. With
    /// flags 0 the memory stays with the caller. With flags 1 the returned pointer no longer refers
    /// to live memory.
    /// </summary>
    internal static void* DeleteCableSizingWrapper(CableSizingWrapper* _this, uint flags)
    {
        bel(_this);
        if ((flags & 1u) != 0u)
        {
            delete((void*)_this);
        }
        return (void*)_this;
    }

    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static AccessorRoot* InitAccessorRoot(AccessorRoot* _this)
    {
        // Allocating a handle to null reserves a slot whose Target AssignAccessorRoot can set
        // later. The handle is stored as a 32-bit int in the first word of the root, so this
        // layout depends on the handle value fitting in an int.
        IntPtr handle = (IntPtr)GCHandle.Alloc(null);
        *(int*)_this = handle.ToInt32();
        return _this;
    }

    /// <summary>
    /// Allocates a handle that already targets t, so GetAccessor works at once with no separate
    /// assign step.
    /// </summary>
    internal static AccessorRoot* InitAccessorRoot(AccessorRoot* _this, ObveRio.CableSizingAccessor t)
    {
        IntPtr handle = (IntPtr)GCHandle.Alloc(t);
        *(int*)_this = handle.ToInt32();
        return _this;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void FreeAccessorRoot(AccessorRoot* _this)
    {
        // Rebuilds the handle from the stored int and frees it, then zeroes the slot. The root
        // must be initialised again before it is read or assigned.
        GCHandle handle = (GCHandle)new IntPtr(*(int*)_this);
        handle.Free();
        *(int*)_this = 0;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static AccessorRoot* AssignAccessorRoot(AccessorRoot* _this, ObveRio.CableSizingAccessor t)
    {
        // Retargets the existing handle instead of allocating a new one, so InitAccessorRoot must
        // have run on this root first.
        GCHandle handle = (GCHandle)new IntPtr(*(int*)_this);
        handle.Target = t;
        return _this;
    }

    internal static AccessorRoot* AssignAccessorRoot(AccessorRoot* _this, AccessorRoot* r)
    {
        // Copies the target, not the handle. Both roots then refer to the same accessor, while
        // each keeps, and must free, its own handle.
        ObveRio.CableSizingAccessor accessor = AccessorOf(r);
        GCHandle handle = (GCHandle)new IntPtr(*(int*)_this);
        handle.Target = accessor;
        return _this;
    }

    [SecuritySafeCritical]
    internal static ObveRio.CableSizingAccessor GetAccessor(AccessorRoot* _this)
    {
        // Returns the handle's current target, which is null for a root initialised without an
        // accessor and not yet assigned.
        GCHandle handle = (GCHandle)new IntPtr(*(int*)_this);
        return (ObveRio.CableSizingAccessor)handle.Target;
    }

    [SecuritySafeCritical]
    internal static ObveRio.CableSizingAccessor AccessorOf(AccessorRoot* _this)
    {
        // Does the same lookup as GetAccessor; AssignAccessorRoot uses this one to read its source
        // root.
        GCHandle handle = (GCHandle)new IntPtr(*(int*)_this);
        return (ObveRio.CableSizingAccessor)handle.Target;
    }

    internal static IConfigDefaults* CreateConfigDefaults(CDefaultData* ConfigEntries, int nEntries, IUseDefaults* Owner)
    {
        // Reserves the object's 24 bytes before bew constructs it in place.
        CConfigDefaults* memory = (CConfigDefaults*)@new(24u);
        // Stays false if bew throws, so the finally block frees the raw memory that never became
        // an object. On success, ownership passes to the returned pointer.
        bool constructed = false;
        CConfigDefaults* result;

        try
        {
            if (memory != null)
            {
                result = bew(memory, ConfigEntries, nEntries, Owner);
            }
            else
            {
                // A null allocation gives a null result without calling bew. constructed is still
                // set, so nothing is deleted.
                result = null;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)memory);
            }
        }

        return (IConfigDefaults*)result;
    }

    internal static void DestroyConfigDefaults(IConfigDefaults* Defaults)
    {
        // A null pointer is ignored. Otherwise the pointer is cast back to the concrete type and
        // passed to bev with flag 1.
        if (Defaults != null)
        {
            bev((CConfigDefaults*)Defaults, 1u);
        }
    }

    internal static void ResizeDefaultDataToNumber(CConfigDefaults* _this, int nEntries)
    {
        // The int at offset 20 acts as the number of entries already handed to the config behind
        // offset 8. With a count of 3 and nEntries 5, entries 3 and 4 are added and the count ends
        // at 5. When nEntries is not larger than the count, nothing happens.
        if (*(int*)((byte*)_this + 20) < nEntries)
        {
            ConfigRoot* config = (ConfigRoot*)((byte*)_this + 8);
            do
            {
                int index = *(int*)((byte*)_this + 20);
                *(int*)((byte*)_this + 20) = index + 1;
                // The count is bumped before this fetch, so the entry read is the one at the old
                // count, and the stored count already includes it.
                TalreRix.TalreRixData data = bey(_this, index);
                GetConfig(config).AddLateEntry(data);
            }
            while (*(int*)((byte*)_this + 20) < nEntries);
        }
    }

    /// <summary>
    /// Copies the name into a managed string and returns the config's integer for it; the float and
    /// colour getters below follow the same path.
    /// </summary>
    internal static int GetIntItemFromDefaults(CConfigDefaults* _this, char* EntryName)
    {
        return GetConfig((ConfigRoot*)((byte*)_this + 8)).GetInt(new string(EntryName));
    }

    internal static float GetFloatItemFromDefaults(CConfigDefaults* _this, char* EntryName)
    {
        return GetConfig((ConfigRoot*)((byte*)_this + 8)).GetFloat(new string(EntryName));
    }

    /// <summary>
    /// Packs the colour with red in the low byte, green in the next and blue in the third, leaving
    /// the top byte zero, so alpha is dropped. For R=0x12, G=0x34, B=0x56: blue shifted gives
    /// 0x5600, OR green and shift gives 0x563400, and OR red gives 0x00563412.
    /// </summary>
    internal static uint GetColorItemFromDefaults(CConfigDefaults* _this, char* EntryName)
    {
        Color color = GetConfig((ConfigRoot*)((byte*)_this + 8)).GetColor(new string(EntryName));
        uint blueShifted = (uint)color.B << 8;
        uint greenBlue = (color.G | blueShifted) << 8;
        return color.R | greenBlue;
    }

    /// <summary>
    /// Delegates writing entirely to the config's Save.
    /// </summary>
    internal static void SaveToFile(CConfigDefaults* _this)
    {
        GetConfig((ConfigRoot*)((byte*)_this + 8)).Save();
    }

    /// <summary>
    /// Maps an entry's type name to a code: 2 for System.Single; 1 for System.Int32, System.Boolean
    /// and System.Drawing.Color; 0 for a missing key or any other type. The names are compared as
    /// exact strings.
    /// </summary>
    internal static int GetItemTypeFromDefaults(CConfigDefaults* _this, char* theKey)
    {
        int itemType = 0;
        TalreRix.TalreRixData data = GetConfig((ConfigRoot*)((byte*)_this + 8)).GetConfigData(new string(theKey));
        // The cast to object makes this a reference test against null, so no equality operator
        // defined on the data type takes part.
        if (null != (object)data)
        {
            if (data.TypeName == "System.Single")
            {
                itemType = 2;
            }
            else if (data.TypeName == "System.Int32" || data.TypeName == "System.Boolean" || data.TypeName == "System.Drawing.Color")
            {
                itemType = 1;
            }
        }
        return itemType;
    }

    internal static void DestroyWideCString(ATL.WideCString* _this)
    {
        bga((ATL.SimpleWideString*)_this);
    }

    /// <summary>
    /// The first int of the simple string is the character pointer itself, so reading it yields the
    /// buffer directly.
    /// </summary>
    internal static char* GetSimpleStringPointer(ATL.SimpleWideString* _this)
    {
        return (char*)*(int*)_this;
    }

    /// <summary>
    /// Zeroing the size at offset 16 and the capacity at offset 20 puts the string in the
    /// inline-buffer state before bgd is called with false and 0.
    /// </summary>
    internal static std.WString* ConstructWString(std.WString* _this)
    {
        *(int*)((byte*)_this + 16) = 0;
        *(int*)((byte*)_this + 20) = 0;
        bgd(_this, false, 0u);
        return _this;
    }

    /// <summary>
    /// Counts characters up to, but not including, the terminator: for "ab" the scan stops at index
    /// 2, giving 2. An empty string skips the scan and gives 0. _Ptr must be non-null, because its
    /// first character is read before any check.
    /// </summary>
    internal static std.WString* ConstructWString(std.WString* _this, char* _Ptr)
    {
        *(int*)((byte*)_this + 16) = 0;
        *(int*)((byte*)_this + 20) = 0;
        bgd(_this, false, 0u);
        uint length;
        if (*(ushort*)_Ptr == 0)
        {
            length = 0u;
        }
        else
        {
            char* end = _Ptr;
            do
            {
                end++;
            }
            while (*end != '\0');
            length = (uint)(end - _Ptr);
        }
        bgc(_this, _Ptr, length);
        return _this;
    }

    /// <summary>
    /// Starts from the empty state so that MoveAssignWString can overwrite the storage and both
    /// size words.
    /// </summary>
    internal static std.WString* MoveConstructWString(std.WString* _this, std.WString* _Right)
    {
        *(int*)((byte*)_this + 16) = 0;
        *(int*)((byte*)_this + 20) = 0;
        bgd(_this, false, 0u);
        MoveAssignWString(_this, _Right);
        return _this;
    }

    /// <summary>
    /// Calls bgd with true, where every constructor here passes false.
    /// </summary>
    internal static void DestroyWString(std.WString* _this)
    {
        bgd(_this, true, 0u);
    }

    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static ConfigRoot* InitConfigRoot(ConfigRoot* _this)
    {
        // Uses the same handle-slot pattern as the accessor root, here for the config object. The
        // target stays null until AssignConfigRoot sets it.
        IntPtr handle = (IntPtr)GCHandle.Alloc(null);
        *(int*)_this = handle.ToInt32();
        return _this;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void FreeConfigRoot(ConfigRoot* _this)
    {
        // Frees the handle and zeroes the slot, so GetConfig on this root no longer has a usable
        // handle.
        GCHandle handle = (GCHandle)new IntPtr(*(int*)_this);
        handle.Free();
        *(int*)_this = 0;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static ConfigRoot* AssignConfigRoot(ConfigRoot* _this, TalreRix.TalreRix t)
    {
        // Retargets the existing handle, so InitConfigRoot must have run on this root first.
        GCHandle handle = (GCHandle)new IntPtr(*(int*)_this);
        handle.Target = t;
        return _this;
    }

    [SecuritySafeCritical]
    internal static TalreRix.TalreRix GetConfig(ConfigRoot* _this)
    {
        // Every defaults getter in this file reaches the config through this lookup on the root at
        // offset 8.
        GCHandle handle = (GCHandle)new IntPtr(*(int*)_this);
        return (TalreRix.TalreRix)handle.Target;
    }

    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static HandleRoot* InitHandleRoot(HandleRoot* _this)
    {
        // Handle roots are only initialised and freed here. The null-target handle stays allocated
        // until FreeHandleRoot releases it and zeroes the slot.
        IntPtr handle = (IntPtr)GCHandle.Alloc(null);
        *(int*)_this = handle.ToInt32();
        return _this;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void FreeHandleRoot(HandleRoot* _this)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(int*)_this);
        handle.Free();
        *(int*)_this = 0;
    }

    internal static void MoveAssignWString(std.WString* _this, std.WString* _Right)
    {
        // A capacity below 8 means the characters are in the inline buffer, so size+1 characters
        // are copied, terminator included, at 2 bytes each: size 3 moves 4 characters, which is 8
        // bytes. Otherwise the heap pointer is taken over and the source's pointer word is
        // cleared, so only the destination refers to the buffer.
        if ((uint)*(int*)((byte*)_Right + 20) < 8u)
        {
            uint count = (uint)(*(int*)((byte*)_Right + 16) + 1);
            if (count != 0u)
            {
                memmove((void*)_this, (void*)_Right, count << 1);
            }
        }
        else
        {
            char** target = (char**)_this;
            bool constructed = false;
            try
            {
                if (_this != null)
                {
                    *(int*)_this = *(int*)_Right;
                }
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    delete((void*)target, (void*)_this);
                }
            }
            *(int*)_Right = 0;
        }
        *(int*)((byte*)_this + 16) = *(int*)((byte*)_Right + 16);
        *(int*)((byte*)_this + 20) = *(int*)((byte*)_Right + 20);
        // Size and capacity have already been copied, so bgd can reset the source last without
        // losing them.
        bgd(_Right, false, 0u);
    }

    /// <summary>
    /// Measures the string with the same scan as the constructor and returns bgc's result
    /// unchanged.
    /// </summary>
    internal static std.WString* AssignWString(std.WString* _this, char* _Ptr)
    {
        uint length;
        if (*(ushort*)_Ptr == 0)
        {
            length = 0u;
        }
        else
        {
            char* end = _Ptr;
            do
            {
                end++;
            }
            while (*end != '\0');
            length = (uint)(end - _Ptr);
        }
        return bgc(_this, _Ptr, length);
    }

    /// <summary>
    /// The character allocators hold no state, so constructing one, fetching one or wrapping one
    /// just returns a pointer.
    /// </summary>
    internal static std.WCharAllocator* ConstructWCharAllocator(std.WCharAllocator* _this)
    {
        return _this;
    }

    /// <summary>
    /// Clears only the size and capacity words; the word at offset 0 is left as it was, and the
    /// allocator argument is not read.
    /// </summary>
    internal static std.WStringValue* ConstructWStringValue(std.WStringValue* _this, std.WCharAllocator* allocator)
    {
        *(int*)((byte*)_this + 16) = 0;
        *(int*)((byte*)_this + 20) = 0;
        return _this;
    }

    internal static std.WrappedWCharAllocator* GetWStringAllocator(std.WStringValue* _this, std.WrappedWCharAllocator* result)
    {
        return result;
    }

    /// <summary>
    /// The string header takes the 16 bytes just before the characters, so stepping back 16 from
    /// the stored pointer reaches it: a buffer at 0x1010 has its header at 0x1000.
    /// </summary>
    internal static ATL.CStringData* GetStringData(ATL.SimpleWideString* _this)
    {
        return (ATL.CStringData*)(*(int*)_this - 16);
    }

    /// <summary>
    /// Stores the new size and writes a terminator at index _Newsize in whichever buffer is active.
    /// _Newsize must stay within the capacity, since nothing checks it. For example, size 5 with
    /// capacity 7 writes into the inline buffer at character 5.
    /// </summary>
    internal static void SetWStringLength(std.WString* _this, uint _Newsize)
    {
        *(int*)((byte*)_this + 16) = (int)_Newsize;
        char* buffer;
        if (8u <= (uint)*(int*)((byte*)_this + 20))
        {
            buffer = (char*)*(int*)_this;
        }
        else
        {
            buffer = (char*)_this;
        }
        buffer[_Newsize] = '\0';
    }

    internal static std.WrappedWCharAllocator* ConstructWrappedWCharAllocator(std.WrappedWCharAllocator* _this)
    {
        return _this;
    }

    /// <summary>
    /// The count is not used; the whole block is released.
    /// </summary>
    internal static void DeallocateWChars(std.WrappedWCharAllocator* _this, char* _Ptr, uint _Count)
    {
        delete((void*)_Ptr);
    }

    internal static std.WStringBase* ConstructWStringBase(std.WStringBase* _this)
    {
        *(int*)((byte*)_this + 16) = 0;
        *(int*)((byte*)_this + 20) = 0;
        return _this;
    }

    /// <summary>
    /// Tests whether _Ptr lies in [begin, begin+size) of the active buffer; the terminator and
    /// spare capacity count as outside. With size 4, begin+3 is inside and begin+4 is not. Null
    /// gives false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsInsideWString(std.WString* _this, char* _Ptr)
    {
        if (_Ptr != null)
        {
            uint capacity = (uint)*(int*)((byte*)_this + 20);
            char* first = 8u <= capacity ? (char*)*(int*)_this : (char*)_this;
            if (_Ptr >= first)
            {
                char* begin = 8u <= capacity ? (char*)*(int*)_this : (char*)_this;
                if (begin + *(int*)((byte*)_this + 16) > _Ptr)
                {
                    return true;
                }
            }
        }
        return false;
    }

    internal static void DeallocateWChars(std.WCharAllocator* _this, char* _Ptr, uint count)
    {
        delete((void*)_Ptr);
    }

    internal static uint WStringSize(std.WString* _this)
    {
        return (uint)*(int*)((byte*)_this + 16);
    }

    /// <summary>
    /// Returns 2147483646, one below the 2147483647 limit used by the character allocators.
    /// </summary>
    internal static uint WStringMaxSize(std.WString* _this)
    {
        return 2147483646u;
    }

    internal static char* AllocateWChars(std.WrappedWCharAllocator* _this, uint _Count)
    {
        void* memory = null;
        if (_Count != 0u)
        {
            if (2147483647u < _Count)
            {
                eir();
                return null;
            }
            memory = @new(_Count << 1);
            if (memory == null)
            {
                eir();
                return null;
            }
        }
        return (char*)memory;
    }

    internal static uint WCharMaxSize(std.WrappedWCharAllocator* _this)
    {
        return 2147483647u;
    }

    /// <summary>
    /// Applies the same sizing rules as the wrapped allocator's overload.
    /// </summary>
    internal static char* AllocateWChars(std.WCharAllocator* _this, uint _Count)
    {
        void* memory = null;
        if (_Count != 0u)
        {
            if (2147483647u < _Count)
            {
                eir();
                return null;
            }
            memory = @new(_Count << 1);
            if (memory == null)
            {
                eir();
                return null;
            }
        }
        return (char*)memory;
    }

    internal static uint WCharMaxSize(std.WCharAllocator* _Al)
    {
        return 2147483647u;
    }

    internal static uint WCharAllocatorMaxSize(std.WCharAllocator* _this)
    {
        return 2147483647u;
    }

    internal static std.WString* ForwardWString(std.WString* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Copies the pointer stored at value into the slot at _Ptr when the slot is non-null. The
    /// finally branch can only reach the two-argument delete, whose body is empty.
    /// </summary>
    internal static void ConstructWCharPointer(std.WrappedWCharAllocator* _this, char** _Ptr, char** value)
    {
        char** target = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                *(int*)_Ptr = *(int*)value;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)target, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// A char pointer needs no teardown, so this does nothing.
    /// </summary>
    internal static void DestroyWCharPointer(std.WrappedWCharAllocator* _this, char** _Ptr)
    {
    }

    internal static char* AddressOf(char* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Sizes in the same way as the allocator members; hint is never read.
    /// </summary>
    internal static char* AllocateWChars(uint _Count, char* hint)
    {
        void* memory = null;
        if (_Count != 0u)
        {
            if (2147483647u < _Count)
            {
                eir();
                return null;
            }
            memory = @new(_Count << 1);
            if (memory == null)
            {
                eir();
                return null;
            }
        }
        return (char*)memory;
    }

    internal static char** AddressOf(char** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Makes the same guarded pointer copy as the wrapped-allocator overload.
    /// </summary>
    internal static void ConstructWCharPointer(std.WCharAllocator* _Al, char** _Ptr, char** value)
    {
        char** target = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                *(int*)_Ptr = *(int*)value;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)target, (void*)_Ptr);
            }
        }
    }

    internal static void DestroyWCharPointer(std.WCharAllocator* _Al, char** _Ptr)
    {
    }

    internal static void ConstructWCharPointerCopy(std.WCharAllocator* _this, char** _Ptr, char** value)
    {
        char** target = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                *(int*)_Ptr = *(int*)value;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)target, (void*)_Ptr);
            }
        }
    }

    internal static void DestroyWCharPointerCopy(std.WCharAllocator* _this, char** _Ptr)
    {
    }

    internal static void delete(void* memory, void* place)
    {
    }

    /// <summary>
    /// Returns the caller's address unchanged and ignores size.
    /// </summary>
    internal static void* @new(uint size, void* _Where)
    {
        return _Where;
    }

    internal static void AssignChar(char* _Left, char* _Right)
    {
        *(ushort*)_Left = *(ushort*)_Right;
    }

    /// <summary>
    /// Counts characters before the terminator, so "abc" gives 3. An empty string returns 0 without
    /// scanning. _First must not be null.
    /// </summary>
    internal static uint WCharLength(char* _First)
    {
        uint length;
        if (*(ushort*)_First == 0)
        {
            length = 0u;
        }
        else
        {
            char* end = _First;
            do
            {
                end++;
            }
            while (*end != '\0');
            length = (uint)(end - _First);
        }
        return length;
    }

    /// <summary>
    /// _N counts characters and is doubled into bytes for memmove, so overlapping ranges are
    /// handled.
    /// </summary>
    internal static char* wmemmove(char* _S1, char* _S2, uint _N)
    {
        return (char*)memmove((void*)_S1, (void*)_S2, _N << 1);
    }

    /// <summary>
    /// A count of zero returns the destination untouched without calling memmove.
    /// </summary>
    internal static char* CopyWChars(char* _First1, char* _First2, uint _Count)
    {
        char* result;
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

    /// <summary>
    /// Categories are compared by address, so two distinct category objects are unequal here.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool CategoryEquals(std.error_category* _this, std.error_category* _Right)
    {
        return _this == _Right;
    }

    /// <summary>
    /// An error_code holds its value at offset 0 and its category pointer at offset 4;
    /// ErrorCodeCategory reads the second word.
    /// </summary>
    internal static int ErrorCodeValue(std.error_code* _this)
    {
        return *(int*)_this;
    }

    internal static std.error_category* ErrorCodeCategory(std.error_code* _this)
    {
        return (std.error_category*)*(int*)((byte*)_this + 4);
    }

    /// <summary>
    /// error_condition uses the same 8-byte layout, with the category pointer stored as a 32-bit
    /// int.
    /// </summary>
    internal static std.error_condition* ConstructErrorCondition(std.error_condition* _this, int _Val, std.error_category* _Cat)
    {
        *(int*)_this = _Val;
        *(int*)((byte*)_this + 4) = (int)_Cat;
        return _this;
    }

    internal static int ErrorConditionValue(std.error_condition* _this)
    {
        return *(int*)_this;
    }

    internal static std.error_category* ErrorConditionCategory(std.error_condition* _this)
    {
        return (std.error_category*)*(int*)((byte*)_this + 4);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ErrorConditionEquals(std.error_condition* _this, std.error_condition* _Right)
    {
        // Equal only when the category addresses and the values both match; the category is
        // compared first.
        return *(int*)((byte*)_this + 4) == *(int*)((byte*)_Right + 4) && *(int*)_this == *(int*)_Right;
    }

    /// <summary>
    /// Fills the caller's storage with this category and the value, and returns that same storage.
    /// </summary>
    internal static std.error_condition* MakeErrorCondition(std.error_category* _this, std.error_condition* _Errcnd, int _Errval)
    {
        *(int*)_Errcnd = _Errval;
        *(int*)((byte*)_Errcnd + 4) = (int)_this;
        return _Errcnd;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool CategoryEqualsCode(std.error_category* _this, std.error_code* _Code, int _Errval)
    {
        // True when the code's category word is this category's address and its value equals
        // _Errval.
        return (int)_this == *(int*)((byte*)_Code + 4) && *(int*)_Code == _Errval;
    }

    /// <summary>
    /// These three exception types are each torn down by calling ejb on their exception base.
    /// </summary>
    internal static void DestroySystemErrorBase(std._System_error* _this)
    {
        ejb((std.exception*)_this);
    }

    internal static void DestroySystemError(std.system_error* _this)
    {
        ejb((std.exception*)_this);
    }

    internal static void DestroyIosFailure(std.ios_base.failure* _this)
    {
        ejb((std.exception*)_this);
    }

    internal static void* DeleteRegExWrapper(CRegExWrapper* _this, uint flags)
    {
        // Has the same shape as the cable sizing deleter: bjg runs first, and memory is freed only
        // when bit 0 of flags is set.
        bjg(_this);
        if ((flags & 1u) != 0u)
        {
            delete((void*)_this);
        }
        return (void*)_this;
    }

    /// <summary>
    /// Starts empty, like the wide strings, then gives bjx the source with start 0 and count
    /// uint.MaxValue.
    /// </summary>
    internal static std.NarrowString* ConstructNarrowString(std.NarrowString* _this, std.NarrowString* _Right)
    {
        *(int*)((byte*)_this + 16) = 0;
        *(int*)((byte*)_this + 20) = 0;
        bjz(_this, false, 0u);
        bjx(_this, _Right, 0u, uint.MaxValue);
        return _this;
    }

    /// <summary>
    /// The narrow length is a byte count up to the zero terminator, so "abc" gives 3, and "" gives
    /// 0 without a scan. _Ptr must be non-null.
    /// </summary>
    internal static std.NarrowString* ConstructNarrowString(std.NarrowString* _this, sbyte* _Ptr)
    {
        *(int*)((byte*)_this + 16) = 0;
        *(int*)((byte*)_this + 20) = 0;
        bjz(_this, false, 0u);
        uint length;
        if (*_Ptr == 0)
        {
            length = 0u;
        }
        else
        {
            sbyte* end = _Ptr;
            do
            {
                end++;
            }
            while (*end != 0);
            length = (uint)(end - _Ptr);
        }
        bjx(_this, _Ptr, length);
        return _this;
    }

    internal static void DestroyNarrowString(std.NarrowString* _this)
    {
        bjz(_this, true, 0u);
    }

    internal static ATL.WideCString* ConstructWideCString(ATL.WideCString* _this, ATL.WideCString* strSrc)
    {
        bke((ATL.SimpleWideString*)_this, (ATL.SimpleWideString*)strSrc);
        return _this;
    }

    /// <summary>
    /// Unlike the std string helpers, this accepts null and treats it as length 0. The scan runs
    /// only when the first character is non-zero, so "" also gives 0.
    /// </summary>
    internal static ATL.WideCString* ConstructWideCString(ATL.WideCString* _this, char* pszSrc)
    {
        int length;
        if (pszSrc == null)
        {
            length = 0;
        }
        else
        {
            char* end = pszSrc;
            if (*pszSrc != '\0')
            {
                do
                {
                    end++;
                }
                while (*end != '\0');
            }
            length = (int)(end - pszSrc);
        }
        bla((ATL.SimpleWideString*)_this, pszSrc, length);
        return _this;
    }

    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static RegExAccessorRoot* InitRegExRoot(RegExAccessorRoot* _this)
    {
        // Uses the same handle-slot pattern as the accessor root, for the regex accessor; the
        // target stays null until it is assigned.
        IntPtr handle = (IntPtr)GCHandle.Alloc(null);
        *(int*)_this = handle.ToInt32();
        return _this;
    }

    internal static RegExAccessorRoot* InitRegExRoot(RegExAccessorRoot* _this, ObveRio.RegExStrAccessor t)
    {
        IntPtr handle = (IntPtr)GCHandle.Alloc(t);
        *(int*)_this = handle.ToInt32();
        return _this;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void FreeRegExRoot(RegExAccessorRoot* _this)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(int*)_this);
        handle.Free();
        *(int*)_this = 0;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static RegExAccessorRoot* AssignRegExRoot(RegExAccessorRoot* _this, ObveRio.RegExStrAccessor t)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(int*)_this);
        handle.Target = t;
        return _this;
    }

    internal static RegExAccessorRoot* AssignRegExRoot(RegExAccessorRoot* _this, RegExAccessorRoot* r)
    {
        // Copies only the target from r, so both roots refer to one accessor while each keeps its
        // own handle.
        ObveRio.RegExStrAccessor accessor = GetRegExAccessor(r);
        GCHandle handle = (GCHandle)new IntPtr(*(int*)_this);
        handle.Target = accessor;
        return _this;
    }

    [SecuritySafeCritical]
    internal static ObveRio.RegExStrAccessor GetRegExAccessor(RegExAccessorRoot* _this)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(int*)_this);
        return (ObveRio.RegExStrAccessor)handle.Target;
    }

    [SecuritySafeCritical]
    internal static ObveRio.RegExStrAccessor RegExAccessorOf(RegExAccessorRoot* _this)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(int*)_this);
        return (ObveRio.RegExStrAccessor)handle.Target;
    }

    /// <summary>
    /// The vector is three 32-bit pointers: the first element at offset 0, the end of the used
    /// elements at 4, and the end of storage at 8. All zero means empty with no storage.
    /// </summary>
    internal static std.WStringVector* ConstructWStringVector(std.WStringVector* _this)
    {
        *(int*)_this = 0;
        *(int*)((byte*)_this + 4) = 0;
        *(int*)((byte*)_this + 8) = 0;
        return _this;
    }

    internal static std.WStringVector* ConstructWStringVector(std.WStringVector* _this, std.WStringVector* _Right)
    {
        *(int*)_this = 0;
        *(int*)((byte*)_this + 4) = 0;
        *(int*)((byte*)_this + 8) = 0;
        // After eiw, the three pointers are taken from _Right and _Right's are zeroed, so the
        // storage has one owner. Tidying _Right afterwards frees nothing.
        eiw((std._Container_base0*)_this, (std._Container_base0*)_Right);
        *(int*)_this = *(int*)_Right;
        *(int*)((byte*)_this + 4) = *(int*)((byte*)_Right + 4);
        *(int*)((byte*)_this + 8) = *(int*)((byte*)_Right + 8);
        *(int*)_Right = 0;
        *(int*)((byte*)_Right + 4) = 0;
        *(int*)((byte*)_Right + 8) = 0;
        return _this;
    }

    internal static void DestroyWStringVector(std.WStringVector* _this)
    {
        TidyWStringVector(_this);
    }

    internal static uint WStringVectorSize(std.WStringVector* _this)
    {
        // Each element is a 24-byte string, so 72 used bytes make 3 elements.
        return (uint)((*(int*)((byte*)_this + 4) - *(int*)_this) / 24);
    }

    internal static std.WString* WStringVectorAt(std.WStringVector* _this, uint _Pos)
    {
        // The address is the first element plus pos times 24, so position 2 lands 48 bytes in.
        // _Pos must be below the size, as nothing checks it.
        return (std.WString*)((int)(_Pos * 24u) + *(int*)_this);
    }

    /// <summary>
    /// Measures the string with the same narrow length scan as the constructor, then returns bjx's
    /// result.
    /// </summary>
    internal static std.NarrowString* AssignNarrowString(std.NarrowString* _this, sbyte* _Ptr)
    {
        uint length;
        if (*_Ptr == 0)
        {
            length = 0u;
        }
        else
        {
            sbyte* end = _Ptr;
            do
            {
                end++;
            }
            while (*end != 0);
            length = (uint)(end - _Ptr);
        }
        return bjx(_this, _Ptr, length);
    }

    internal static uint NarrowStringSize(std.NarrowString* _this)
    {
        return (uint)*(int*)((byte*)_this + 16);
    }

    internal static std.CharAllocator* ConstructCharAllocator(std.CharAllocator* _this)
    {
        return _this;
    }

    internal static std.NarrowStringValue* ConstructNarrowStringValue(std.NarrowStringValue* _this, std.CharAllocator* allocator)
    {
        *(int*)((byte*)_this + 16) = 0;
        *(int*)((byte*)_this + 20) = 0;
        return _this;
    }

    internal static std.WrappedCharAllocator* GetNarrowStringAllocator(std.NarrowStringValue* _this, std.WrappedCharAllocator* result)
    {
        return result;
    }

    internal static std.WrappedCharAllocator* CopyWrappedCharAllocator(std.WrappedCharAllocator* _this, std.WrappedCharAllocator* result)
    {
        return result;
    }

    /// <summary>
    /// A null source is assigned as length 0 instead of being read.
    /// </summary>
    internal static ATL.SimpleWideString* AssignSimpleString(ATL.SimpleWideString* _this, char* pszSrc)
    {
        int length;
        if (pszSrc == null)
        {
            length = 0;
        }
        else
        {
            char* end = pszSrc;
            if (*pszSrc != '\0')
            {
                do
                {
                    end++;
                }
                while (*end != '\0');
            }
            length = (int)(end - pszSrc);
        }
        bla(_this, pszSrc, length);
        return _this;
    }

    internal static void MoveWStringVector(std.WStringVector* _this, std.WStringVector* _Right, std.MoveTag tag)
    {
        // Overwrites this vector's three pointers without releasing them, so this vector must hold
        // no storage before the call. _Right is left empty.
        eiw((std._Container_base0*)_this, (std._Container_base0*)_Right);
        *(int*)_this = *(int*)_Right;
        *(int*)((byte*)_this + 4) = *(int*)((byte*)_Right + 4);
        *(int*)((byte*)_this + 8) = *(int*)((byte*)_Right + 8);
        *(int*)_Right = 0;
        *(int*)((byte*)_Right + 4) = 0;
        *(int*)((byte*)_Right + 8) = 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsInsideWStringVector(std.WStringVector* _this, std.WString* _Ptr)
    {
        // True for addresses in [first, end of used elements); the unused capacity past the used
        // elements counts as outside.
        return !((uint)_Ptr >= (uint)*(int*)((byte*)_this + 4)) && !((uint)*(int*)_this > (uint)_Ptr);
    }

    internal static void TidyWStringVector(std.WStringVector* _this)
    {
        // Skips a vector with no storage. Otherwise it calls eiv, destroys each element, frees the
        // block and zeroes all three pointers, so a second call does nothing.
        if (*(int*)_this != 0)
        {
            eiv((std._Container_base0*)_this);
            DestroyWStringRange(_this, (std.WString*)*(int*)_this, (std.WString*)*(int*)((byte*)_this + 4));
            delete((void*)*(int*)_this);
            *(int*)_this = 0;
            *(int*)((byte*)_this + 4) = 0;
            *(int*)((byte*)_this + 8) = 0;
        }
    }

    internal static void OrphanWStringRange(std.WStringVector* _this, std.WString* first, std.WString* last)
    {
    }

    internal static std.WStringAllocator* ConstructWStringAllocator(std.WStringAllocator* _this)
    {
        return _this;
    }

    /// <summary>
    /// Produces the same all-zero empty state as a default-constructed vector.
    /// </summary>
    internal static std.WStringVectorValue* ConstructWStringVectorValue(std.WStringVectorValue* _this, std.WStringAllocator* allocator)
    {
        *(int*)_this = 0;
        *(int*)((byte*)_this + 4) = 0;
        *(int*)((byte*)_this + 8) = 0;
        return _this;
    }

    internal static std.WrappedWStringAllocator* GetWStringVectorAllocator(std.WStringVectorValue* _this, std.WrappedWStringAllocator* result)
    {
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsInsideNarrowString(std.NarrowString* _this, sbyte* _Ptr)
    {
        if (_Ptr != null)
        {
            // Narrow strings stay inline until the capacity reaches 16 bytes, where wide strings
            // switch at 8 characters; both fill the same 16-byte area. The range tested is [begin,
            // begin+size).
            uint capacity = (uint)*(int*)((byte*)_this + 20);
            sbyte* first = 16u <= capacity ? (sbyte*)*(int*)_this : (sbyte*)_this;
            if (_Ptr >= first)
            {
                sbyte* begin = 16u <= capacity ? (sbyte*)*(int*)_this : (sbyte*)_this;
                if (begin + *(int*)((byte*)_this + 16) > _Ptr)
                {
                    return true;
                }
            }
        }
        return false;
    }

    internal static std.WrappedCharAllocator* ConstructWrappedCharAllocator(std.WrappedCharAllocator* _this)
    {
        return _this;
    }

    internal static std.WrappedCharAllocator* ConstructWrappedCharAllocator(std.WrappedCharAllocator* _this, std.CharAllocator* _Right)
    {
        return _this;
    }

    internal static void DeallocateChars(std.WrappedCharAllocator* _this, sbyte* _Ptr, uint _Count)
    {
        delete((void*)_Ptr);
    }

    internal static std.CharAllocator* AssignCharAllocator(std.CharAllocator* _this, std.CharAllocator* _Al)
    {
        return _this;
    }

    internal static std.NarrowStringBase* ConstructNarrowStringBase(std.NarrowStringBase* _this)
    {
        *(int*)((byte*)_this + 16) = 0;
        *(int*)((byte*)_this + 20) = 0;
        return _this;
    }

    internal static char* GetSimpleStringBuffer(ATL.SimpleWideString* _this)
    {
        // Reads the same word as GetSimpleStringPointer.
        return (char*)*(int*)_this;
    }

    /// <summary>
    /// Does the same null-tolerant assignment as AssignSimpleString but returns nothing.
    /// </summary>
    internal static void SetSimpleString(ATL.SimpleWideString* _this, char* pszSrc)
    {
        int length;
        if (pszSrc == null)
        {
            length = 0;
        }
        else
        {
            char* end = pszSrc;
            if (*pszSrc != '\0')
            {
                do
                {
                    end++;
                }
                while (*end != '\0');
            }
            length = (int)(end - pszSrc);
        }
        bla(_this, pszSrc, length);
    }

    /// <summary>
    /// Stores the address 16 bytes past the header, where the characters begin; this undoes the
    /// step back in GetStringData.
    /// </summary>
    internal static void AttachStringData(ATL.SimpleWideString* _this, ATL.CStringData* pData)
    {
        *(int*)_this = (int)((byte*)pData + 16);
    }

    internal static uint WStringVectorUnusedCapacity(std.WStringVector* _this)
    {
        // Counts the spare slots between the end of the used elements and the end of storage, in
        // 24-byte elements: 48 spare bytes leave room for 2 strings.
        return (uint)((*(int*)((byte*)_this + 8) - *(int*)((byte*)_this + 4)) / 24);
    }

    internal static uint WStringVectorMaxSize(std.WStringVector* _this)
    {
        // 178956970 is 4294967295 divided by the 24-byte element size and rounded down, so the
        // largest vector's byte size fits in 32 bits.
        return 178956970u;
    }

    internal static void DestroyWStringRange(std.WStringVector* _this, std.WString* _First, std.WString* _Last)
    {
        // Steps 24 bytes at a time, calling bgd with true on each element; an empty range does
        // nothing. _Last must be a whole number of elements past _First, or the loop never meets
        // it.
        std.WString* current = _First;
        if (_First != _Last)
        {
            do
            {
                bgd(current, true, 0u);
                current = (std.WString*)((byte*)current + 24);
            }
            while (current != _Last);
        }
    }

    internal static uint GrowWStringVectorTo(std.WStringVector* _this, uint _Count)
    {
        // Grows the capacity by half: capacity 10 gives 15, so a request for 12 returns 15 and a
        // request for 20 returns 20. When adding half would pass 178956970, the growth is dropped
        // to 0 and the requested count is returned.
        uint capacity = (uint)((*(int*)((byte*)_this + 8) - *(int*)_this) / 24);
        uint half = capacity >> 1;
        uint grown;
        if (178956970u - half < capacity)
        {
            grown = 0u;
        }
        else
        {
            grown = half + capacity;
        }
        uint result;
        if (grown >= _Count)
        {
            result = grown;
        }
        else
        {
            result = _Count;
        }
        return result;
    }

    internal static std.WrappedWStringAllocator* ConstructWrappedWStringAllocator(std.WrappedWStringAllocator* _this)
    {
        return _this;
    }
}
