using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
    /// <summary>
    /// Copies source into target through hmb, but only when target is non-null, so a null target is
    /// a silent no-op. The allocator argument is never read.
    /// </summary>
    internal static unsafe void ConstructString(std.oa* allocator, ATL.jf* target, ATL.jf* source)
    {
        // Stays false until hmb has returned, so the finally block can tell a completed copy from
        // one that threw.
        bool constructed = false;
        try
        {
            if (target != null)
            {
                hmb(target, source);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                // Reached only when hmb threw: the target is passed to delete and the exception
                // then keeps propagating to the caller.
                delete(target, target);
            }
        }
    }

    /// <summary>
    /// Returns its pointer unchanged. Callers use it only to forward an argument, not to copy it.
    /// </summary>
    internal static unsafe _SYSTEMTIME* SystemTimeValue(_SYSTEMTIME* value)
    {
        return value;
    }

    internal static unsafe ScheduleHandle** ScheduleHandleValue(ScheduleHandle** value)
    {
        return value;
    }

    /// <summary>
    /// Stores the handle pointer held in *source into *target when target is non-null. The failure
    /// branch runs only if that pointer store itself raises.
    /// </summary>
    internal static unsafe void ConstructScheduleHandle(std.oj* allocator, ScheduleHandle** target, ScheduleHandle** source)
    {
        bool constructed = false;
        try
        {
            if (target != null)
            {
                *target = *source;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(target, target);
            }
        }
    }

    /// <summary>
    /// Same pointer store as ConstructScheduleHandle but without the delete-on-failure wrapper. A
    /// null target skips the store.
    /// </summary>
    internal static unsafe void PlaceScheduleHandle(std.oj* allocator, ScheduleHandle** target, ScheduleHandle** source)
    {
        if (target != null)
        {
            *target = *source;
        }
    }

    internal static unsafe ProjectChangeHandle** ProjectChangeHandleValue(ProjectChangeHandle** value)
    {
        return value;
    }

    /// <summary>
    /// Same store-with-cleanup pattern as ConstructScheduleHandle, applied to a ProjectChangeHandle
    /// slot.
    /// </summary>
    internal static unsafe void ConstructProjectChangeHandle(std.oo* allocator, ProjectChangeHandle** target, ProjectChangeHandle** source)
    {
        bool constructed = false;
        try
        {
            if (target != null)
            {
                *target = *source;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(target, target);
            }
        }
    }

    internal static unsafe void PlaceProjectChangeHandle(std.oo* allocator, ProjectChangeHandle** target, ProjectChangeHandle** source)
    {
        if (target != null)
        {
            *target = *source;
        }
    }

    internal static unsafe std.nt** TreeNodePointerValue(std.nt** value)
    {
        return value;
    }

    /// <summary>
    /// Has an empty body, so it releases neither the slot nor the node it points to.
    /// </summary>
    internal static unsafe void DestroyTreeNodePointer(std.xq* allocator, std.nt** target)
    {
    }

    internal static unsafe ATL.jf* AllocateStrings(ulong count, ATL.jf* hint)
    {
        if (count == 0)
        {
            // A zero count yields null without touching @new, so callers must accept null for an
            // empty request.
            return null;
        }
        // Any count above ulong.MaxValue / 8 (2305843009213693951) would wrap the product to a
        // small size. Such counts skip @new and are handled as a failed allocation.
        void* memory = count <= ulong.MaxValue / 8 ? @new(count * 8) : null;
        if (memory == null)
        {
            // On failure hll is called first; null is returned only if hll comes back.
            hll();
            return null;
        }
        return (ATL.jf*)memory;
    }

    internal static unsafe _SYSTEMTIME* AllocateSystemTimes(ulong count, _SYSTEMTIME* hint)
    {
        if (count == 0)
        {
            return null;
        }
        // Each _SYSTEMTIME takes 16 bytes, so count = 3 requests 48 bytes. Any count above
        // 1152921504606846975 is treated as a failure.
        void* memory = count <= ulong.MaxValue / 16 ? @new(count * 16) : null;
        if (memory == null)
        {
            hll();
            return null;
        }
        return (_SYSTEMTIME*)memory;
    }

    /// <summary>
    /// Swaps the two bytes through a temporary. Passing the same pointer twice leaves the byte
    /// unchanged.
    /// </summary>
    internal static unsafe void SwapBytes(sbyte* left, sbyte* right)
    {
        sbyte saved = *left;
        *left = *right;
        *right = saved;
    }

    internal static unsafe void DestroyNodeValue(std.xq* allocator, std.nl* target)
    {
        // Treats the start of the node value as an ATL.jf and hands it to hmc. This is the same
        // layout NodeKey relies on when it reads the key.
        hmc((ATL.jf*)target);
    }

    /// <summary>
    /// Same 8-byte-per-element allocation as AllocateStrings, cast to an array of ScheduleHandle
    /// pointers.
    /// </summary>
    internal static unsafe ScheduleHandle** AllocateScheduleHandles(ulong count, ScheduleHandle** hint)
    {
        if (count == 0)
        {
            return null;
        }
        void* memory = count <= ulong.MaxValue / 8 ? @new(count * 8) : null;
        if (memory == null)
        {
            hll();
            return null;
        }
        return (ScheduleHandle**)memory;
    }

    /// <summary>
    /// Same 8-byte-per-element allocation, cast to an array of ProjectChangeHandle pointers.
    /// </summary>
    internal static unsafe ProjectChangeHandle** AllocateProjectChangeHandles(ulong count, ProjectChangeHandle** hint)
    {
        if (count == 0)
        {
            return null;
        }
        void* memory = count <= ulong.MaxValue / 8 ? @new(count * 8) : null;
        if (memory == null)
        {
            hll();
            return null;
        }
        return (ProjectChangeHandle**)memory;
    }

    /// <summary>
    /// Copies a node pointer into *target, deleting target if the store raises. A null target is
    /// skipped.
    /// </summary>
    internal static unsafe void ConstructTreeNodePointer(std.xq* allocator, std.nt** target, std.nt** source)
    {
        bool constructed = false;
        try
        {
            if (target != null)
            {
                *target = *source;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(target, target);
            }
        }
    }

    /// <summary>
    /// Tree nodes take 48 bytes each. The guard divisor matches TreeMaxSize, so any count that
    /// TreeMaxSize allows also passes here: count = 2 requests 96 bytes.
    /// </summary>
    internal static unsafe std.nt* AllocateTreeNodes(ulong count, std.nt* hint)
    {
        if (count == 0)
        {
            return null;
        }
        void* memory = count <= ulong.MaxValue / 48 ? @new(count * 48) : null;
        if (memory == null)
        {
            hll();
            return null;
        }
        return (std.nt*)memory;
    }

    /// <summary>
    /// Pass-through helpers like this return their argument as is.
    /// </summary>
    internal static unsafe ATL.jf* StringArgument(ATL.jf* argument)
    {
        return argument;
    }

    internal static unsafe std.lf** ListNodePointerArgument(std.lf** argument)
    {
        return argument;
    }

    internal static unsafe std.xg* TreeArgument(std.xg* argument)
    {
        return argument;
    }

    /// <summary>
    /// Behaves exactly like ConstructString. Only the allocator's pointer type differs, and it is
    /// still not read.
    /// </summary>
    internal static unsafe void AllocatorConstructString(std.os* allocator, ATL.jf* target, ATL.jf* source)
    {
        bool constructed = false;
        try
        {
            if (target != null)
            {
                hmb(target, source);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(target, target);
            }
        }
    }

    internal static unsafe _SYSTEMTIME* SystemTimeArgument(_SYSTEMTIME* argument)
    {
        return argument;
    }

    internal static unsafe _SYSTEMTIME* SystemTimeArgumentCopy(_SYSTEMTIME* argument)
    {
        return argument;
    }

    internal static unsafe ScheduleHandle** ScheduleHandleArgument(ScheduleHandle** argument)
    {
        return argument;
    }

    /// <summary>
    /// Same guarded pointer store as ConstructScheduleHandle, for the std.ou allocator type.
    /// </summary>
    internal static unsafe void AllocatorConstructScheduleHandle(std.ou* allocator, ScheduleHandle** target, ScheduleHandle** source)
    {
        bool constructed = false;
        try
        {
            if (target != null)
            {
                *target = *source;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(target, target);
            }
        }
    }

    internal static unsafe ScheduleHandle** ScheduleHandleArgumentCopy(ScheduleHandle** argument)
    {
        return argument;
    }

    /// <summary>
    /// Unguarded store variant for the std.ou allocator. A null target is skipped.
    /// </summary>
    internal static unsafe void AllocatorPlaceScheduleHandle(std.ou* allocator, ScheduleHandle** target, ScheduleHandle** source)
    {
        if (target != null)
        {
            *target = *source;
        }
    }

    internal static unsafe ProjectChangeHandle** ProjectChangeHandleArgument(ProjectChangeHandle** argument)
    {
        return argument;
    }

    /// <summary>
    /// Guarded ProjectChangeHandle store for the std.ov allocator type.
    /// </summary>
    internal static unsafe void AllocatorConstructProjectChangeHandle(std.ov* allocator, ProjectChangeHandle** target, ProjectChangeHandle** source)
    {
        bool constructed = false;
        try
        {
            if (target != null)
            {
                *target = *source;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(target, target);
            }
        }
    }

    internal static unsafe ProjectChangeHandle** ProjectChangeHandleArgumentCopy(ProjectChangeHandle** argument)
    {
        return argument;
    }

    internal static unsafe void AllocatorPlaceProjectChangeHandle(std.ov* allocator, ProjectChangeHandle** target, ProjectChangeHandle** source)
    {
        if (target != null)
        {
            *target = *source;
        }
    }

    /// <summary>
    /// Forwards the range [first, last) and destination to fyv, with null and a
    /// _Nonscalar_ptr_iterator_tag that select fyv's element-by-element overload. The result is
    /// fyv's result.
    /// </summary>
    internal static unsafe ATL.jf* UninitializedCopyStrings(ATL.jf* first, ATL.jf* last, ATL.jf* destination, std.oa* allocator)
    {
        return fyv(first, last, destination, allocator, null, default(std._Nonscalar_ptr_iterator_tag));
    }

    /// <summary>
    /// Same forwarding for _SYSTEMTIME ranges, delegated to fyx.
    /// </summary>
    internal static unsafe _SYSTEMTIME* UninitializedCopySystemTimes(_SYSTEMTIME* first, _SYSTEMTIME* last, _SYSTEMTIME* destination, std.oe* allocator)
    {
        return fyx(first, last, destination, allocator, null, default(std._Nonscalar_ptr_iterator_tag));
    }

    /// <summary>
    /// Empty body; the node pointer is left as it is.
    /// </summary>
    internal static unsafe void AllocatorDestroyTreeNodePointer(std.xt* allocator, std.nt** target)
    {
    }

    internal static unsafe sbyte* ByteArgument(sbyte* argument)
    {
        return argument;
    }

    /// <summary>
    /// Releases the node value through hmc exactly as DestroyNodeValue does.
    /// </summary>
    internal static unsafe void AllocatorDestroyNodeValue(std.xt* allocator, std.nl* target)
    {
        hmc((ATL.jf*)target);
    }

    internal static unsafe std.nt** TreeNodePointerArgument(std.nt** argument)
    {
        return argument;
    }

    /// <summary>
    /// Guarded node-pointer store, identical to ConstructTreeNodePointer apart from the allocator
    /// type.
    /// </summary>
    internal static unsafe void AllocatorConstructTreeNodePointer(std.xt* allocator, std.nt** target, std.nt** source)
    {
        bool constructed = false;
        try
        {
            if (target != null)
            {
                *target = *source;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(target, target);
            }
        }
    }

    /// <summary>
    /// Returns the node value's own address as the key, so the key must sit at the start of the
    /// value. Neither tree nor any field is read.
    /// </summary>
    internal static unsafe ATL.jf* NodeKey(std.nj* tree, std.nl* value)
    {
        return (ATL.jf*)value;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CompareStringsLess(std.xh* comparer, ATL.jf* left, ATL.jf* right)
    {
        // Converts right through hme (viewing it as ATL.ls) and compares left against the result
        // with hmg. Only a negative result means less: if hmg returns -1 this is true, and if it
        // returns 0 it is false. That strictness keeps equal keys from ordering before each other.
        // The comparer argument is unused.
        return hmg(left, hme((ATL.ls*)right)) < 0;
    }

    /// <summary>
    /// Returns the comparer it was given; tree is not consulted.
    /// </summary>
    internal static unsafe std.xh* KeyComparer(std.xj* tree, std.xh* comparer)
    {
        return comparer;
    }

    internal static unsafe void FreeTreeNode(std.xk* allocator, std.nt* node)
    {
        // Frees only the node block. It does not run hmc on the value inside, so a value needing
        // release must be destroyed first.
        delete(node);
    }

    /// <summary>
    /// Stores *value into *target unless target is null; there is no cleanup on failure.
    /// </summary>
    internal static unsafe void PlaceScheduleHandleValue(std.ou* allocator, ScheduleHandle** target, ScheduleHandle** value)
    {
        if (target != null)
        {
            *target = *value;
        }
    }

    internal static unsafe std.nk* InitializeTreeIterator(std.nk* iterator)
    {
        // Runs fxj on the iterator viewed as std.oh and returns the same pointer, so construction
        // can be chained.
        fxj((std.oh*)iterator);
        return iterator;
    }

    internal static unsafe void PlaceProjectChangeHandleValue(std.ov* allocator, ProjectChangeHandle** target, ProjectChangeHandle** value)
    {
        if (target != null)
        {
            *target = *value;
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsStringLess(ATL.jf* first, ATL.jf* second)
    {
        // Same hmg/hme comparison as CompareStringsLess, without a comparer parameter.
        return hmg(first, hme((ATL.ls*)second)) < 0;
    }

    internal static unsafe std.nm* InitializeConstTreeIterator(std.nm* iterator)
    {
        // Const-iterator counterpart of InitializeTreeIterator, using the same fxj call.
        fxj((std.oh*)iterator);
        return iterator;
    }

    internal static unsafe std.nl* NodeValueArgument(std.nl* argument)
    {
        return argument;
    }

    /// <summary>
    /// Identical in behaviour to AllocatorConstructString for the std.os allocator.
    /// </summary>
    internal static unsafe void ConstructStringInPlace(std.os* allocator, ATL.jf* target, ATL.jf* source)
    {
        bool constructed = false;
        try
        {
            if (target != null)
            {
                hmb(target, source);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(target, target);
            }
        }
    }

    /// <summary>
    /// In-place form of the guarded ScheduleHandle store; it matches
    /// AllocatorConstructScheduleHandle.
    /// </summary>
    internal static unsafe void ConstructScheduleHandleInPlace(std.ou* allocator, ScheduleHandle** target, ScheduleHandle** source)
    {
        bool constructed = false;
        try
        {
            if (target != null)
            {
                *target = *source;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(target, target);
            }
        }
    }

    /// <summary>
    /// In-place form of the guarded ProjectChangeHandle store.
    /// </summary>
    internal static unsafe void ConstructProjectChangeHandleInPlace(std.ov* allocator, ProjectChangeHandle** target, ProjectChangeHandle** source)
    {
        bool constructed = false;
        try
        {
            if (target != null)
            {
                *target = *source;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(target, target);
            }
        }
    }

    internal static unsafe ATL.jf* StringSource(ATL.jf* source)
    {
        return source;
    }

    internal static unsafe ATL.jf* UninitializedMoveStrings(ATL.jf* first, ATL.jf* last, ATL.jf* destination, std.oa* allocator)
    {
        // Calls fyv with exactly the same arguments as UninitializedCopyStrings, so moving a range
        // takes the copy path.
        return fyv(first, last, destination, allocator, null, default(std._Nonscalar_ptr_iterator_tag));
    }

    /// <summary>
    /// Writes the source pointer into the slot and returns the slot's address rather than the
    /// stored value.
    /// </summary>
    internal static unsafe ATL.jf** StoreStringPointer(ATL.jf** destination, ATL.jf* source)
    {
        *destination = source;
        return destination;
    }

    internal static unsafe _SYSTEMTIME* SystemTimeSource(_SYSTEMTIME* source)
    {
        return source;
    }

    internal static unsafe _SYSTEMTIME* UninitializedMoveSystemTimes(_SYSTEMTIME* first, _SYSTEMTIME* last, _SYSTEMTIME* destination, std.oe* allocator)
    {
        // Same as UninitializedCopySystemTimes: fyx is called with identical arguments.
        return fyx(first, last, destination, allocator, null, default(std._Nonscalar_ptr_iterator_tag));
    }

    internal static unsafe _SYSTEMTIME** StoreSystemTimePointer(_SYSTEMTIME** destination, _SYSTEMTIME* source)
    {
        *destination = source;
        return destination;
    }

    internal static unsafe ScheduleHandle** ScheduleHandleSource(ScheduleHandle** source)
    {
        return source;
    }

    /// <summary>
    /// Stores one level of pointer indirection and returns the destination slot, like the other
    /// Store* helpers.
    /// </summary>
    internal static unsafe ScheduleHandle*** StoreScheduleHandlePointer(ScheduleHandle*** destination, ScheduleHandle** source)
    {
        *destination = source;
        return destination;
    }

    internal static unsafe ProjectChangeHandle** ProjectChangeHandleSource(ProjectChangeHandle** source)
    {
        return source;
    }

    internal static unsafe ProjectChangeHandle*** StoreProjectChangeHandlePointer(ProjectChangeHandle*** destination, ProjectChangeHandle** source)
    {
        *destination = source;
        return destination;
    }

    /// <summary>
    /// Empty body, same as DestroyTreeNodePointer.
    /// </summary>
    internal static unsafe void DestroyTreeNodePointerInPlace(std.xt* allocator, std.nt** target)
    {
    }

    internal static unsafe void DestroyNodeValueInPlace(std.xt* allocator, std.nl* target)
    {
        // Runs hmc on the value start, matching AllocatorDestroyNodeValue.
        hmc((ATL.jf*)target);
    }

    /// <summary>
    /// Guarded node-pointer store for the std.xt allocator type.
    /// </summary>
    internal static unsafe void ConstructTreeNodePointerInPlace(std.xt* allocator, std.nt** target, std.nt** source)
    {
        bool constructed = false;
        try
        {
            if (target != null)
            {
                *target = *source;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(target, target);
            }
        }
    }

    /// <summary>
    /// Reinterprets the value pointer as its key, with no offset, as NodeKey does.
    /// </summary>
    internal static unsafe ATL.jf* NodeKeyOf(std.nl* value)
    {
        return (ATL.jf*)value;
    }

    internal static unsafe void* NodeValueDeletingDestructor(std.nl* value, uint flags)
    {
        // The value is always released through hmc before the flags are examined.
        hmc((ATL.jf*)value);
        // Only bit 0 of flags decides whether the memory itself is freed: flags = 1 or 3 frees it,
        // while flags = 0 or 2 keeps it. Other bits are ignored.
        if ((flags & 1u) != 0u)
        {
            delete(value);
        }
        // Returns the same address that was passed in, whether or not it was freed.
        return value;
    }

    /// <summary>
    /// Runs hmc without freeing the value's memory, like the deleting destructor with bit 0 clear.
    /// </summary>
    internal static unsafe void NodeValueDestructor(std.nl* value)
    {
        hmc((ATL.jf*)value);
    }

    internal static unsafe ulong TreeMaxSize(std.nj* tree)
    {
        // Returns ulong.MaxValue / 48 = 384307168202282325, the largest node count whose byte size
        // still fits the AllocateTreeNodes guard. The tree argument is not read.
        return ulong.MaxValue / 48;
    }

    internal static unsafe ulong NodeAllocatorMaxSize(std.xq* allocator)
    {
        // Same 48-byte limit; each of the four node-allocator limits returns this value.
        return ulong.MaxValue / 48;
    }

    internal static unsafe ulong WrappedNodeAllocatorMaxSize(std.xt* allocator)
    {
        return ulong.MaxValue / 48;
    }

    internal static unsafe ulong WrappedNodeAllocatorMaxSizeInternal(std.xt* allocator)
    {
        return ulong.MaxValue / 48;
    }

    internal static unsafe std.nt* PassTreeNode(std.nj* tree, std.nt* node, std.nl* value)
    {
        // Returns node unchanged; tree and value are ignored.
        return node;
    }

    internal static unsafe std.nk* TreeIteratorArgument(std.nk* argument)
    {
        return argument;
    }

    internal static unsafe bool* BoolArgument(bool* argument)
    {
        return argument;
    }

    /// <summary>
    /// Returns the iterator pointer as given; no iterator state is changed.
    /// </summary>
    internal static unsafe std.nk* TreeIteratorForward(std.nk* argument)
    {
        return argument;
    }

    internal static unsafe ATL.jf* EmptyStringPointer(ATL.jf* pointer)
    {
        // Returns null whatever pointer is passed in, as each of the Empty* helpers below does.
        return null;
    }

    internal static unsafe _SYSTEMTIME* EmptySystemTimePointer(_SYSTEMTIME* pointer)
    {
        return null;
    }

    internal static unsafe ScheduleHandle** EmptyScheduleHandlePointer(ScheduleHandle** pointer)
    {
        return null;
    }

    internal static unsafe ProjectChangeHandle** EmptyProjectChangeHandlePointer(ProjectChangeHandle** pointer)
    {
        return null;
    }

    internal static unsafe _SYSTEMTIME* SystemTimeForward(_SYSTEMTIME* argument)
    {
        return argument;
    }

    internal static unsafe std.lf** ListNodePointerForward(std.lf** argument)
    {
        return argument;
    }

    internal static unsafe ObveRio.IHolidayManager* GetHolidayManager()
    {
        // Requests 24 bytes from @new for the manager object before it is initialised.
        ObveRio.IHolidayManager_implementation* memory = (ObveRio.IHolidayManager_implementation*)@new(24ul);
        bool constructed = false;
        ObveRio.IHolidayManager_implementation* manager;
        try
        {
            // When @new returns null, fzj is skipped and null is returned. Otherwise fzj
            // initialises the block with true and its result becomes the manager.
            manager = memory != null ? fzj(memory, true) : null;
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                // Runs only when fzj threw: the raw block is released and the exception
                // propagates.
                delete(memory);
            }
        }
        return (ObveRio.IHolidayManager*)manager;
    }

    /// <summary>
    /// Follows the same allocate-then-initialise path as GetHolidayManager; the only difference is
    /// that false is passed to fzj.
    /// </summary>
    internal static unsafe ObveRio.IHolidayManager* MakeDuplicateHolidayManager()
    {
        ObveRio.IHolidayManager_implementation* memory = (ObveRio.IHolidayManager_implementation*)@new(24ul);
        bool constructed = false;
        ObveRio.IHolidayManager_implementation* manager;
        try
        {
            manager = memory != null ? fzj(memory, false) : null;
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(memory);
            }
        }
        return (ObveRio.IHolidayManager*)manager;
    }

    /// <summary>
    /// Creates a normal GCHandle with no target and writes its IntPtr into the first pointer-sized
    /// field of root. This must happen before SetHolidayManagerRoot, HolidayManagerRootValue or
    /// FreeHolidayManagerRoot read that field.
    /// </summary>
    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe yo* AllocHolidayManagerRoot(yo* root)
    {
        *(IntPtr*)root = GCHandle.ToIntPtr(GCHandle.Alloc(null));
        return root;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeHolidayManagerRoot(yo* root)
    {
        GCHandle handle = GCHandle.FromIntPtr(*(IntPtr*)root);
        // Releases the handle so the object it held can be collected. The field is then zeroed, so
        // a second Free ends in GCHandle.FromIntPtr on IntPtr.Zero, which throws.
        handle.Free();
        *(IntPtr*)root = IntPtr.Zero;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe yo* SetHolidayManagerRoot(yo* root, ObveRio.LordelinHolidayManager target)
    {
        GCHandle handle = GCHandle.FromIntPtr(*(IntPtr*)root);
        // Replaces whatever object the handle held. The normal handle keeps the new target alive
        // until it is reassigned or freed.
        handle.Target = target;
        return root;
    }

    [SecuritySafeCritical]
    internal static unsafe ObveRio.LordelinHolidayManager HolidayManagerRootValue(yo* root)
    {
        GCHandle handle = GCHandle.FromIntPtr(*(IntPtr*)root);
        // Returns null when no target has been set since allocation; any other object type would
        // fail the cast.
        return (ObveRio.LordelinHolidayManager)handle.Target;
    }

    [SecuritySafeCritical]
    internal static unsafe ObveRio.LordelinHolidayManager HolidayManagerRootAccess(yo* root)
    {
        GCHandle handle = GCHandle.FromIntPtr(*(IntPtr*)root);
        // Same lookup as HolidayManagerRootValue.
        return (ObveRio.LordelinHolidayManager)handle.Target;
    }

    internal static unsafe void InitializeHolidayManagerModule()
    {
        // Calls esm, then sets alo. If esm throws, alo is left unchanged. The three
        // Initialize*Module methods share this body.
        esm();
        alo = true;
    }

    internal static unsafe void InitializeProjectModule()
    {
        esm();
        alo = true;
    }

    /// <summary>
    /// Empty body, like ObveRioDllForceTerm below.
    /// </summary>
    internal static void ObveRioDllEnsureInit()
    {
    }

    internal static void ObveRioDllForceTerm()
    {
    }

    internal static unsafe IProjectLogger* CreateProjectLogger()
    {
        // Uses the same 24-byte allocate-then-initialise pattern as GetHolidayManager, with gca
        // doing the initialisation.
        ProjectLogger* memory = (ProjectLogger*)@new(24ul);
        bool constructed = false;
        ProjectLogger* logger;
        try
        {
            logger = memory != null ? gca(memory) : null;
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                // Releases the raw block only if gca threw.
                delete(memory);
            }
        }
        return (IProjectLogger*)logger;
    }

    /// <summary>
    /// Same GCHandle slot scheme as the holiday-manager root, here holding a NorritixProjectLogger.
    /// </summary>
    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe zm* AllocProjectLoggerRoot(zm* root)
    {
        *(IntPtr*)root = GCHandle.ToIntPtr(GCHandle.Alloc(null));
        return root;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeProjectLoggerRoot(zm* root)
    {
        GCHandle handle = GCHandle.FromIntPtr(*(IntPtr*)root);
        // Frees the logger handle and zeroes the field, so the slot must not be freed twice.
        handle.Free();
        *(IntPtr*)root = IntPtr.Zero;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe zm* SetProjectLoggerRoot(zm* root, SelriRel.NorritixProjectLogger target)
    {
        GCHandle handle = GCHandle.FromIntPtr(*(IntPtr*)root);
        // The slot's handle now keeps the logger reachable for the managed collector.
        handle.Target = target;
        return root;
    }

    [SecuritySafeCritical]
    internal static unsafe SelriRel.NorritixProjectLogger ProjectLoggerRootValue(zm* root)
    {
        GCHandle handle = GCHandle.FromIntPtr(*(IntPtr*)root);
        // Null until SetProjectLoggerRoot has stored a logger.
        return (SelriRel.NorritixProjectLogger)handle.Target;
    }

    internal static unsafe void InitializeProjectLoggerModule()
    {
        esm();
        alo = true;
    }

    internal static unsafe ATL.br* ResetString(ATL.br* text)
    {
        // Runs gdm on text, then passes its result through gdn, and returns gdn's result.
        return gdn(gdm(text));
    }

    /// <summary>
    /// Same GCHandle slot scheme, holding a WorkBook object.
    /// </summary>
    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe zp* AllocWorkBookRoot(zp* root)
    {
        *(IntPtr*)root = GCHandle.ToIntPtr(GCHandle.Alloc(null));
        return root;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeWorkBookRoot(zp* root)
    {
        GCHandle handle = GCHandle.FromIntPtr(*(IntPtr*)root);
        // Frees the WorkBook handle and clears the field; after this the slot needs
        // AllocWorkBookRoot again before any other use.
        handle.Free();
        *(IntPtr*)root = IntPtr.Zero;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe zp* SetWorkBookRoot(zp* root, SmartXLS.WorkBook target)
    {
        GCHandle handle = GCHandle.FromIntPtr(*(IntPtr*)root);
        // Replaces the WorkBook the slot refers to.
        handle.Target = target;
        return root;
    }

    [SecuritySafeCritical]
    internal static unsafe SmartXLS.WorkBook WorkBookRootValue(zp* root)
    {
        GCHandle handle = GCHandle.FromIntPtr(*(IntPtr*)root);
        // Returns null when no WorkBook has been set.
        return (SmartXLS.WorkBook)handle.Target;
    }

    [SecuritySafeCritical]
    internal static unsafe SmartXLS.WorkBook WorkBookRootAccess(zp* root)
    {
        GCHandle handle = GCHandle.FromIntPtr(*(IntPtr*)root);
        return (SmartXLS.WorkBook)handle.Target;
    }

    internal static unsafe void DestroyBstr(std.hl* value)
    {
        // Releases one element through gdo.
        gdo(value);
    }

    internal static unsafe ATL.br* ConstructStringFromChars(ATL.br* text, char* chars, int length, ATL.IAtlStringMgr* stringManager)
    {
        // Passes the text (viewed as ATL.bs), the characters, the length and the string manager to
        // eqf, then returns text so calls can be chained.
        eqf((ATL.bs*)text, chars, length, stringManager);
        return text;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AreStringsEqual(ATL.br* first, ATL.br* second)
    {
        // Reads the first pointer-sized field of second as a character pointer and has gdu compare
        // first against it. The strings count as equal only when gdu returns 0.
        char* chars = *(char**)second;
        return gdu(first, chars) == 0;
    }

    /// <summary>
    /// Empty body, so the elements in [first, last) are not released here.
    /// </summary>
    internal static unsafe void DestroyBstrRange(std.zo* vector, std.hl* first, std.hl* last)
    {
    }

    internal static unsafe std.zr* BstrVectorAllocator(std.zq* vector, std.zr* allocator)
    {
        return allocator;
    }

    internal static unsafe ulong BstrVectorMaxSize(std.zo* vector)
    {
        // Returns ulong.MaxValue / 24 = 768614336404564650, matching the 24-byte element guard in
        // the allocators below.
        return ulong.MaxValue / 24;
    }

    internal static unsafe std.zr* BstrAllocatorArgument(std.zr* allocator)
    {
        return allocator;
    }

    internal static unsafe std.zv* WrappedBstrAllocatorArgument(std.zv* allocator)
    {
        return allocator;
    }

    /// <summary>
    /// Requests 24 bytes per element, so count = 2 needs 48 bytes. A zero count returns null, and
    /// any count past the limit counts as a failure that calls hll.
    /// </summary>
    internal static unsafe std.hl* AllocateBstrsFromAllocator(std.zr* allocator, ulong count)
    {
        if (count == 0)
        {
            return null;
        }
        void* memory = count <= ulong.MaxValue / 24 ? @new(count * 24) : null;
        if (memory == null)
        {
            hll();
            return null;
        }
        return (std.hl*)memory;
    }

    internal static unsafe void DeallocateBstrs(std.zr* allocator, std.hl* values, ulong count)
    {
        // Frees the whole block through delete; count is not used.
        delete(values);
    }

    internal static unsafe ulong BstrAllocatorMaxSize(std.zr* allocator)
    {
        return ulong.MaxValue / 24;
    }

    internal static unsafe void DeallocateBstrsFromWrappedAllocator(std.zv* allocator, std.hl* values, ulong count)
    {
        delete(values);
    }

    /// <summary>
    /// Same 24-byte allocation as AllocateBstrsFromAllocator; only the allocator type differs.
    /// </summary>
    internal static unsafe std.hl* AllocateBstrsFromWrappedAllocator(std.zv* allocator, ulong count)
    {
        if (count == 0)
        {
            return null;
        }
        void* memory = count <= ulong.MaxValue / 24 ? @new(count * 24) : null;
        if (memory == null)
        {
            hll();
            return null;
        }
        return (std.hl*)memory;
    }

    internal static unsafe ulong WrappedBstrAllocatorMaxSize(std.zv* allocator)
    {
        return ulong.MaxValue / 24;
    }

    internal static unsafe ulong WrappedBstrAllocatorMaxSizeInternal(std.zv* allocator)
    {
        return ulong.MaxValue / 24;
    }

    internal static unsafe std.hl* BstrValue(std.hl* value)
    {
        return value;
    }

    /// <summary>
    /// Copies source into target through gdi when target is non-null. If gdi throws, target is
    /// passed to delete.
    /// </summary>
    internal static unsafe void ConstructBstr(std.zr* allocator, std.hl* target, std.hl* source)
    {
        bool constructed = false;
        try
        {
            if (target != null)
            {
                gdi(target, source);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(target, target);
            }
        }
    }

    internal static unsafe void ConstructBstrInPlace(std.zr* allocator, std.hl* target, std.hl* source)
    {
        bool constructed = false;
        try
        {
            if (target != null)
            {
                gdi(target, source);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(target, target);
            }
        }
    }

    /// <summary>
    /// Free-standing form of the 24-byte allocator; the hint is ignored.
    /// </summary>
    internal static unsafe std.hl* AllocateBstrs(ulong count, std.hl* hint)
    {
        if (count == 0)
        {
            return null;
        }
        void* memory = count <= ulong.MaxValue / 24 ? @new(count * 24) : null;
        if (memory == null)
        {
            hll();
            return null;
        }
        return (std.hl*)memory;
    }

    internal static unsafe std.hl* BstrArgument(std.hl* argument)
    {
        return argument;
    }

    /// <summary>
    /// Guarded gdi copy for the std.zv allocator type.
    /// </summary>
    internal static unsafe void AllocatorConstructBstr(std.zv* allocator, std.hl* target, std.hl* source)
    {
        bool constructed = false;
        try
        {
            if (target != null)
            {
                gdi(target, source);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(target, target);
            }
        }
    }

    internal static unsafe std.hl* BstrArgumentCopy(std.hl* argument)
    {
        return argument;
    }

    /// <summary>
    /// Identical to AllocatorConstructBstr.
    /// </summary>
    internal static unsafe void AllocatorConstructBstrCopy(std.zv* allocator, std.hl* target, std.hl* source)
    {
        bool constructed = false;
        try
        {
            if (target != null)
            {
                gdi(target, source);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(target, target);
            }
        }
    }

    internal static unsafe std.hl* UninitializedCopyBstrs(std.hl* first, std.hl* last, std.hl* destination, std.zr* allocator)
    {
        // Forwards the range and destination to gfr with the element-wise iterator tag. The move
        // variant uses the same call.
        return gfr(first, last, destination, allocator, null, default(std._Nonscalar_ptr_iterator_tag));
    }

    /// <summary>
    /// Always returns the element-by-element tag; first and last are not read.
    /// </summary>
    internal static unsafe std._Nonscalar_ptr_iterator_tag BstrIteratorCategory(std.hl* first, std.hl* last)
    {
        return default(std._Nonscalar_ptr_iterator_tag);
    }

    /// <summary>
    /// Guarded gdi copy, identical to AllocatorConstructBstr.
    /// </summary>
    internal static unsafe void ConstructBstrValue(std.zv* allocator, std.hl* target, std.hl* value)
    {
        bool constructed = false;
        try
        {
            if (target != null)
            {
                gdi(target, value);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(target, target);
            }
        }
    }

    /// <summary>
    /// Copies the first pointer-sized field of value into the iterator, rather than the address of
    /// value itself.
    /// </summary>
    internal static unsafe std.zn* BstrPointerIterator(std.hl* value, std.zn* iterator)
    {
        *(IntPtr*)iterator = *(IntPtr*)value;
        return iterator;
    }

    /// <summary>
    /// Returns other, not vector.
    /// </summary>
    internal static unsafe std.hq* BstrVectorValue(std.hq* vector, std.hq* other)
    {
        return other;
    }

    /// <summary>
    /// Returns vector as is; the allocator is ignored.
    /// </summary>
    internal static unsafe std.hq* BstrVectorFromAllocator(std.hq* vector, std.ic* allocator)
    {
        return vector;
    }

    internal static unsafe std.ic* BstrVectorAllocatorCopy(std.ic* allocator, std.ic* other)
    {
        return allocator;
    }

    internal static unsafe std.zn* InitializeBstrIterator(std.zn* iterator, ATL.br* value, std._Container_base0* container)
    {
        *(ATL.br**)iterator = value;
        return iterator;
    }

    internal static unsafe std.ic* BstrVectorAllocatorAssign(std.ic* allocator, std.ic* other)
    {
        // Returns other, not the allocator being assigned to.
        return other;
    }

    [SpecialName]
    internal static unsafe std.ic* BstrVectorAllocatorCopyConstruct(std.ic* allocator, std.ic* other)
    {
        return allocator;
    }

    /// <summary>
    /// Guarded gdi copy for the std.zv allocator type.
    /// </summary>
    internal static unsafe void ConstructBstrFromValue(std.zv* allocator, std.hl* target, std.hl* source)
    {
        bool constructed = false;
        try
        {
            if (target != null)
            {
                gdi(target, source);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(target, target);
            }
        }
    }

    internal static unsafe std.hl* BstrSource(std.hl* source)
    {
        return source;
    }

    internal static unsafe std.hl* UninitializedMoveBstrs(std.hl* first, std.hl* last, std.hl* destination, std.zr* allocator)
    {
        // Makes the same gfr call as UninitializedCopyBstrs.
        return gfr(first, last, destination, allocator, null, default(std._Nonscalar_ptr_iterator_tag));
    }

    internal static unsafe std.hl** StoreBstrPointer(std.hl** destination, std.hl* source)
    {
        *destination = source;
        return destination;
    }

    internal static unsafe void AllocatorDestroyBstr(std.zr* allocator, std.hl* value)
    {
        // Releases one element through gdo, like DestroyBstr.
        gdo(value);
    }

    internal static unsafe std.hl* EmptyBstrPointer(std.hl* pointer)
    {
        return null;
    }

    internal static unsafe void WrappedAllocatorDestroyBstr(std.zv* allocator, std.hl* value)
    {
        // Same gdo release as DestroyBstr.
        gdo(value);
    }

    /// <summary>
    /// Unlike every other Construct*Bstr helper, this one fills target through jbn instead of gdi.
    /// The same delete-on-throw cleanup still applies.
    /// </summary>
    internal static unsafe void MoveConstructBstr(std.zr* allocator, std.hl* target, std.hl* source)
    {
        bool constructed = false;
        try
        {
            if (target != null)
            {
                jbn(target, source);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(target, target);
            }
        }
    }
}
