unsafe partial class Module1
{
    /// <summary>
    /// Reinterprets the node pointer as a pointer to 8-byte pointer slots without reading any
    /// memory, so callers can index the same address as an array of node pointers.
    /// </summary>
    static internal FenbeRex.NodeRecord** CastToNodeSlots(FenbeRex.NodeRecord* node)
    {
        return (FenbeRex.NodeRecord**)node;
    }

    /// <summary>
    /// Releases the whole block with one delete call. The owner and count arguments are not read,
    /// because delete frees the allocation as a single unit no matter how many elements it holds.
    /// </summary>
    static internal void ReleaseEntryBlock(FenbeRex.HandleSet* owner, FenbeRex.NativeBlock02* block, ulong count)
    {
        delete((void*)block);
    }

    /// <summary>
    /// Returns slot unchanged and never reads source, so the result is exactly the address the
    /// caller passed in.
    /// </summary>
    static internal FenbeRex.BlockRef** ReturnZvSlot(FenbeRex.IndexSource* source, FenbeRex.BlockRef** slot)
    {
        return slot;
    }

    /// <summary>
    /// Frees the block with delete and does not read the owner argument.
    /// </summary>
    static internal void ReleaseAOaBlock(FenbeRex.Record104Bytes16* owner, FenbeRex.AtdValue* block)
    {
        delete((void*)block);
    }

    /// <summary>
    /// Writes the node address into the first 8 bytes of handle and returns handle so the call can
    /// be chained. The options argument is not read.
    /// </summary>
    static internal FenbeRex.AtwHandle* StoreNodeHandle(FenbeRex.AtwHandle* handle, FenbeRex.NodeRecord* node, FenbeRex.NodeOptions* options)
    {
        *(long*)handle = (long)node;
        return handle;
    }

    /// <summary>
    /// Empty body, so calling it leaves both blocks and the handle unchanged.
    /// </summary>
    static internal void NoOpEntryCopy(FenbeRex.BtbHandle* handle, FenbeRex.NativeBlock02* first, FenbeRex.NativeBlock02* second)
    {
    }

    /// <summary>
    /// Returns handleSet as given and does not read owner.
    /// </summary>
    static internal FenbeRex.HandleSet* PassThroughEntry(FenbeRex.crF* owner, FenbeRex.HandleSet* handleSet)
    {
        return handleSet;
    }

    /// <summary>
    /// Stores owner in the first 8 bytes of handle, the same layout StoreNodeHandle uses.
    /// LoadQbHandle reads those bytes back: if 0x2000 is stored here, LoadQbHandle on the same
    /// handle returns 0x2000. The tag argument is not read.
    /// </summary>
    static internal FenbeRex.CrqHandle* StoreQbHandle(FenbeRex.CrqHandle* handle, FenbeRex.NativeOwner* owner, FenbeRex.ArrayTag* tag)
    {
        *(long*)handle = (long)owner;
        return handle;
    }

    /// <summary>
    /// Reinterprets the first 8 bytes of handle as an address and returns it, which is the inverse
    /// of StoreQbHandle.
    /// </summary>
    static internal FenbeRex.NativeOwner* LoadQbHandle(FenbeRex.CrqHandle* handle)
    {
        return (FenbeRex.NativeOwner*)*(long*)handle;
    }

    /// <summary>
    /// Empty body, so neither handle is written.
    /// </summary>
    static internal void NoOpQbCopy(FenbeRex.CrqHandle* target, FenbeRex.CrqHandle* source)
    {
    }

    /// <summary>
    /// Copies the first 8-byte field of range into result. Afterwards result holds the same base
    /// address that GetCsKBase reads from range.
    /// </summary>
    static internal FenbeRex.cnF* CopyRangeStart(FenbeRex.crr* range, FenbeRex.cnF* result)
    {
        *(long*)result = *(long*)range;
        return result;
    }

    /// <summary>
    /// Frees the block with delete and does not read owner.
    /// </summary>
    static internal void ReleaseCsKBlock(FenbeRex.CsfHandle* owner, FenbeRex.csK* block)
    {
        delete((void*)block);
    }

    /// <summary>
    /// Stores the value address in the first 8 bytes of handle and returns handle. The options
    /// argument is not read.
    /// </summary>
    static internal FenbeRex.AtdHandle* StoreAOaHandle(FenbeRex.AtdHandle* handle, FenbeRex.AtdValue* value, FenbeRex.IndexOptions* options)
    {
        *(long*)handle = (long)value;
        return handle;
    }

    /// <summary>
    /// Empty body, so the bit set is not changed by the value passed.
    /// </summary>
    static internal void NoOpFeSetter(FenbeRex.BitSet64* bits, FenbeRex.Fe value)
    {
    }

    /// <summary>
    /// Identity helpers: each one returns its argument with no read or write through it.
    /// </summary>
    static internal ulong* PassThroughUlongPtr(ulong* value)
    {
        return value;
    }

    static internal FenbeRex.AqbHandle* PassThroughQbPtr(FenbeRex.AqbHandle* handle)
    {
        return handle;
    }

    /// <summary>
    /// Frees the node block with delete. The owner and count arguments are not needed because
    /// delete releases the allocation as a whole.
    /// </summary>
    static internal void ReleaseNodeBlock(FenbeRex.aSi* owner, FenbeRex.NodeRecord* block, ulong count)
    {
        delete((void*)block);
    }

    /// <summary>
    /// Frees the entry array with delete and does not read owner or count.
    /// </summary>
    static internal void ReleaseEntryArray(FenbeRex.NativeHandle* owner, FenbeRex.NativeBlock02* block, ulong count)
    {
        delete((void*)block);
    }

    static internal FenbeRex.HandleSet* PassThroughCshPtr(FenbeRex.HandleSet* handleSet)
    {
        return handleSet;
    }

    /// <summary>
    /// The first 8 bytes of source hold an address, which is returned as a pointer to the first of
    /// several consecutive pointer slots. GetAOaSecondSlot and GetAOaThirdSlot add 8 and 16 to the
    /// same address. If the stored address is 0x1000, the three slots are at 0x1000, 0x1008 and
    /// 0x1010.
    /// </summary>
    static internal FenbeRex.AtdValue** GetAOaBase(FenbeRex.IndexSource* source)
    {
        return (FenbeRex.AtdValue**)*(long*)source;
    }

    /// <summary>
    /// Adds 8 bytes to the stored base address, which is one pointer width past the slot GetAOaBase
    /// returns.
    /// </summary>
    static internal FenbeRex.AtdValue** GetAOaSecondSlot(FenbeRex.IndexSource* source)
    {
        return (FenbeRex.AtdValue**)(*(long*)source + 8L);
    }

    static internal FenbeRex.BlockRef** PassThroughZvSlot(FenbeRex.BlockRef** slot)
    {
        return slot;
    }

    /// <summary>
    /// Returns allocator unchanged and does not read owner.
    /// </summary>
    static internal FenbeRex.aQq* PassThroughAQq(FenbeRex.Record104Bytes16* owner, FenbeRex.aQq* allocator)
    {
        return allocator;
    }

    /// <summary>
    /// Frees the block with delete. The owner and count arguments are not read.
    /// </summary>
    static internal void ReleaseAQqBlock(FenbeRex.aQq* owner, FenbeRex.AtdValue* block, ulong count)
    {
        delete((void*)block);
    }

    /// <summary>
    /// Reinterprets the value pointer as a pointer to pointer slots. No memory is read.
    /// </summary>
    static internal FenbeRex.AtdValue** CastToAOaSlots(FenbeRex.AtdValue* value)
    {
        return (FenbeRex.AtdValue**)value;
    }

    /// <summary>
    /// Compares only the first 8 bytes of each block, that is, the address each one stores. Two
    /// distinct blocks that hold the same address count as equal, and any bytes past the first
    /// eight are ignored.
    /// </summary>
    static internal bool AreFaNotEqual(FenbeRex.NativeBlock10* left, FenbeRex.NativeBlock10* right)
    {
        return *(long*)left != *(long*)right;
    }

    /// <summary>
    /// Same base-address read as GetAOaBase, applied to a crr range. GetCsKSecondSlot and
    /// GetCsKThirdSlot offset this address by 8 and 16, and CopyRangeStart copies the same first
    /// field.
    /// </summary>
    static internal FenbeRex.csK** GetCsKBase(FenbeRex.crr* range)
    {
        return (FenbeRex.csK**)*(long*)range;
    }

    /// <summary>
    /// Returns allocator unchanged and does not read owner.
    /// </summary>
    static internal FenbeRex.csT* PassThroughCsT(FenbeRex.CsfHandle* owner, FenbeRex.csT* allocator)
    {
        return allocator;
    }

    /// <summary>
    /// Frees the block with delete and does not read owner or count.
    /// </summary>
    static internal void ReleaseCsTBlock(FenbeRex.csT* owner, FenbeRex.csK* block, ulong count)
    {
        delete((void*)block);
    }

    /// <summary>
    /// Reinterprets the csK pointer as a pointer to pointer slots.
    /// </summary>
    static internal FenbeRex.csK** CastToCsKSlots(FenbeRex.csK* value)
    {
        return (FenbeRex.csK**)value;
    }

    /// <summary>
    /// Writes the value address into the first 8 bytes of handle and returns handle. The options
    /// argument is not read.
    /// </summary>
    static internal FenbeRex.cnF* StoreCsKHandle(FenbeRex.cnF* handle, FenbeRex.csK* value, FenbeRex.csU* options)
    {
        *(long*)handle = (long)value;
        return handle;
    }

    /// <summary>
    /// AreCnFEqual and AreCnFNotEqual are exact complements: both compare only the first 8 bytes of
    /// each handle, so exactly one of them returns true for any pair.
    /// </summary>
    static internal bool AreCnFEqual(FenbeRex.cnF* left, FenbeRex.cnF* right)
    {
        return *(long*)left == *(long*)right;
    }

    static internal bool AreCnFNotEqual(FenbeRex.cnF* left, FenbeRex.cnF* right)
    {
        return *(long*)left != *(long*)right;
    }

    static internal FenbeRex.aSi* PassThroughNodeBlock(FenbeRex.aSi* block)
    {
        return block;
    }

    /// <summary>
    /// Third pointer slot, 16 bytes past the base address stored in source. With a base of 0x1000
    /// it returns 0x1010.
    /// </summary>
    static internal FenbeRex.AtdValue** GetAOaThirdSlot(FenbeRex.IndexSource* source)
    {
        return (FenbeRex.AtdValue**)(*(long*)source + 16L);
    }

    static internal FenbeRex.aQq* PassThroughAQqPtr(FenbeRex.aQq* allocator)
    {
        return allocator;
    }

    /// <summary>
    /// Frees the block with delete and does not read owner or count.
    /// </summary>
    static internal void ReleaseAOaSuBlock(FenbeRex.aSu* owner, FenbeRex.AtdValue* block, ulong count)
    {
        delete((void*)block);
    }

    /// <summary>
    /// Passes the handle, reinterpreted as an AtwHandle, to dblc. It then returns the original
    /// pointer unchanged so the caller can chain calls.
    /// </summary>
    static internal FenbeRex.NativeBlock10* ReleaseFaHandle(FenbeRex.NativeBlock10* handle)
    {
        dblc((FenbeRex.AtwHandle*)handle);
        return handle;
    }

    /// <summary>
    /// Returns the address 16 bytes past the base stored in range, which is the third 8-byte slot.
    /// </summary>
    static internal FenbeRex.csK** GetCsKThirdSlot(FenbeRex.crr* range)
    {
        return (FenbeRex.csK**)(*(long*)range + 16L);
    }

    /// <summary>
    /// Returns the address 8 bytes past the base stored in range, which is the second slot.
    /// </summary>
    static internal FenbeRex.csK** GetCsKSecondSlot(FenbeRex.crr* range)
    {
        return (FenbeRex.csK**)(*(long*)range + 8L);
    }

    static internal FenbeRex.csT* PassThroughCsTPtr(FenbeRex.csT* allocator)
    {
        return allocator;
    }

    /// <summary>
    /// Frees the block with delete and does not read owner or count.
    /// </summary>
    static internal void ReleaseCtbBlock(FenbeRex.ctb* owner, FenbeRex.csK* block, ulong count)
    {
        delete((void*)block);
    }

    /// <summary>
    /// Hands the handle to dbli as an AtdHandle and returns the same pointer.
    /// </summary>
    static internal FenbeRex.NativeBlock18* ReleaseFiHandle(FenbeRex.NativeBlock18* handle)
    {
        dbli((FenbeRex.AtdHandle*)handle);
        return handle;
    }

    /// <summary>
    /// Hands the handle to dbmr as a cte and returns the same pointer.
    /// </summary>
    static internal FenbeRex.cnF* ReleaseCnFHandle(FenbeRex.cnF* handle)
    {
        dbmr((FenbeRex.cte*)handle);
        return handle;
    }

    /// <summary>
    /// Stores the value address in the first 8 bytes of handle. LoadCsKFromCte reads that address
    /// back.
    /// </summary>
    static internal FenbeRex.cte* StoreCteHandle(FenbeRex.cte* handle, FenbeRex.csK* value, FenbeRex.csU* options)
    {
        *(long*)handle = (long)value;
        return handle;
    }

    /// <summary>
    /// Reads the address that StoreCteHandle wrote into the first 8 bytes of handle.
    /// </summary>
    static internal FenbeRex.csK* LoadCsKFromCte(FenbeRex.cte* handle)
    {
        return (FenbeRex.csK*)*(long*)handle;
    }

    static internal FenbeRex.aSu* PassThroughAsu(FenbeRex.aSu* allocator)
    {
        return allocator;
    }

    static internal FenbeRex.ctb* PassThroughCtb(FenbeRex.ctb* allocator)
    {
        return allocator;
    }

    static internal FenbeRex.NodeRecord* AllocateNodeArray(FenbeRex.AqbHandle* owner, ulong count)
    {
        void* memory = null;
        if (count != 0ul)
        {
            if (count > 0x666666666666666UL || (memory = @new(count * 40ul)) == null)
            {
                cpar();
                return null;
            }
        }
        return (FenbeRex.NodeRecord*)memory;
    }

    /// <summary>
    /// Same logic as AllocateNodeArray with 40-byte elements. The owner argument is not read.
    /// </summary>
    static internal FenbeRex.AtdValue* AllocateAOaArray(FenbeRex.aQq* owner, ulong count)
    {
        void* memory = null;
        if (count != 0ul)
        {
            if (count > 0x666666666666666UL || (memory = @new(count * 40ul)) == null)
            {
                cpar();
                return null;
            }
        }
        return (FenbeRex.AtdValue*)memory;
    }

    /// <summary>
    /// Same pattern with 72-byte elements. The limit 0x38E38E38E38E38E is the largest count whose
    /// product with 72 fits in 64 bits. A count of 2 requests 144 bytes, and a count of zero
    /// returns null without allocating.
    /// </summary>
    static internal FenbeRex.clm* AllocateClmArray(FenbeRex.clo* owner, ulong count)
    {
        void* memory = null;
        if (count != 0ul)
        {
            if (count > 0x38E38E38E38E38EUL || (memory = @new(count * 72ul)) == null)
            {
                cpar();
                return null;
            }
        }
        return (FenbeRex.clm*)memory;
    }

    /// <summary>
    /// Same 40-byte allocation and limit as AllocateNodeArray. The owner argument is not read.
    /// </summary>
    static internal FenbeRex.csK* AllocateCsKFromCsT(FenbeRex.csT* owner, ulong count)
    {
        void* memory = null;
        if (count != 0ul)
        {
            if (count > 0x666666666666666UL || (memory = @new(count * 40ul)) == null)
            {
                cpar();
                return null;
            }
        }
        return (FenbeRex.csK*)memory;
    }

    /// <summary>
    /// Same 40-byte allocation and limit as AllocateNodeArray.
    /// </summary>
    static internal FenbeRex.NodeRecord* AllocateNodeFromSi(FenbeRex.aSi* owner, ulong count)
    {
        void* memory = null;
        if (count != 0ul)
        {
            if (count > 0x666666666666666UL || (memory = @new(count * 40ul)) == null)
            {
                cpar();
                return null;
            }
        }
        return (FenbeRex.NodeRecord*)memory;
    }

    /// <summary>
    /// Same 40-byte allocation and limit as AllocateNodeArray.
    /// </summary>
    static internal FenbeRex.AtdValue* AllocateAOaFromSu(FenbeRex.aSu* owner, ulong count)
    {
        void* memory = null;
        if (count != 0ul)
        {
            if (count > 0x666666666666666UL || (memory = @new(count * 40ul)) == null)
            {
                cpar();
                return null;
            }
        }
        return (FenbeRex.AtdValue*)memory;
    }

    /// <summary>
    /// Same 72-byte allocation and limit as AllocateClmArray.
    /// </summary>
    static internal FenbeRex.clm* AllocateClmFromClq(FenbeRex.clq* owner, ulong count)
    {
        void* memory = null;
        if (count != 0ul)
        {
            if (count > 0x38E38E38E38E38EUL || (memory = @new(count * 72ul)) == null)
            {
                cpar();
                return null;
            }
        }
        return (FenbeRex.clm*)memory;
    }

    /// <summary>
    /// Same 40-byte allocation and limit as AllocateNodeArray.
    /// </summary>
    static internal FenbeRex.csK* AllocateCsKFromCtb(FenbeRex.ctb* owner, ulong count)
    {
        void* memory = null;
        if (count != 0ul)
        {
            if (count > 0x666666666666666UL || (memory = @new(count * 40ul)) == null)
            {
                cpar();
                return null;
            }
        }
        return (FenbeRex.csK*)memory;
    }

    /// <summary>
    /// Empty body, so neither the owner nor the slot is written.
    /// </summary>
    static internal void NoOpQbUlongSlot(FenbeRex.AqbHandle* owner, ulong* slot)
    {
    }

    static internal FenbeRex.NativeOwner* PassThroughQb(FenbeRex.NativeOwner* owner)
    {
        return owner;
    }

    static internal FenbeRex.NodeRecord** PassThroughNodeSlot(FenbeRex.NodeRecord** slot)
    {
        return slot;
    }

    static internal void NoOpQbNodeSlot(FenbeRex.AqbHandle* owner, FenbeRex.NodeRecord** slot)
    {
    }

    static internal FenbeRex.AtdValue** PassThroughAOaSlot(FenbeRex.AtdValue** slot)
    {
        return slot;
    }

    static internal void NoOpAQqSlot(FenbeRex.aQq* owner, FenbeRex.AtdValue** slot)
    {
    }

    /// <summary>
    /// Empty body, so the entry range and the handle set are left as they are.
    /// </summary>
    static internal void NoOpEntryPair(FenbeRex.NativeBlock02* first, FenbeRex.NativeBlock02* last, FenbeRex.HandleSet* handleSet)
    {
    }

    static internal FenbeRex.csK** PassThroughCsKSlot(FenbeRex.csK** slot)
    {
        return slot;
    }

    static internal void NoOpCsTSlot(FenbeRex.csT* owner, FenbeRex.csK** slot)
    {
    }

    static internal FenbeRex.BlockRef** PassThroughZvSlotAlt(FenbeRex.BlockRef** slot)
    {
        return slot;
    }

    static internal void NoOpAQqZvSlot(FenbeRex.aQq* owner, FenbeRex.BlockRef** slot)
    {
    }

    static internal FenbeRex.amH** PassThroughAmHSlot(FenbeRex.amH** slot)
    {
        return slot;
    }

    static internal void NoOpCsTAmHSlot(FenbeRex.csT* owner, FenbeRex.amH** slot)
    {
    }

    /// <summary>
    /// Copies 8 bytes from value into slot, but only when slot is non-null. The value pointer is
    /// dereferenced only in that case, so a null value is harmless when slot is null. A null slot
    /// is a silent no-op that still marks the call as assigned. If reading value or writing slot
    /// throws, assigned stays false and the finally block calls NoOpPointerCopy with slot as both
    /// arguments before the exception propagates. The owner argument is not read.
    /// </summary>
    static internal void AssignNodeSlotSafely(FenbeRex.AqbHandle* owner, FenbeRex.NodeRecord** slot, FenbeRex.NodeRecord** value)
    {
        bool assigned = false;
        try
        {
            if (slot != null)
                *(long*)slot = *(long*)value;
            assigned = true;
        }
        finally
        {
            if (!assigned)
                NoOpPointerCopy((void*)slot, (void*)slot);
        }
    }

    /// <summary>
    /// Same guarded 8-byte copy as AssignNodeSlotSafely, applied to AtdValue slots.
    /// </summary>
    static internal void AssignAOaSlotSafely(FenbeRex.aQq* owner, FenbeRex.AtdValue** slot, FenbeRex.AtdValue** value)
    {
        bool assigned = false;
        try
        {
            if (slot != null)
                *(long*)slot = *(long*)value;
            assigned = true;
        }
        finally
        {
            if (!assigned)
                NoOpPointerCopy((void*)slot, (void*)slot);
        }
    }

    /// <summary>
    /// Same guarded 8-byte copy, applied to clm slots.
    /// </summary>
    static internal void AssignClmSlotSafely(FenbeRex.clo* owner, FenbeRex.clm** slot, FenbeRex.clm** value)
    {
        bool assigned = false;
        try
        {
            if (slot != null)
                *(long*)slot = *(long*)value;
            assigned = true;
        }
        finally
        {
            if (!assigned)
                NoOpPointerCopy((void*)slot, (void*)slot);
        }
    }

    /// <summary>
    /// Same guarded 8-byte copy, applied to csK slots.
    /// </summary>
    static internal void AssignCsKSlotSafely(FenbeRex.csT* owner, FenbeRex.csK** slot, FenbeRex.csK** value)
    {
        bool assigned = false;
        try
        {
            if (slot != null)
                *(long*)slot = *(long*)value;
            assigned = true;
        }
        finally
        {
            if (!assigned)
                NoOpPointerCopy((void*)slot, (void*)slot);
        }
    }

    /// <summary>
    /// The ByCount variants repeat the zero-count and limit logic of the owner-based allocators and
    /// never read the hint argument. The 40-byte variants reject counts above 0x666666666666666.
    /// </summary>
    static internal FenbeRex.NodeRecord* AllocateNodeArrayByCount(ulong count, FenbeRex.NodeRecord* hint)
    {
        void* memory = null;
        if (count != 0ul)
        {
            if (count > 0x666666666666666UL || (memory = @new(count * 40ul)) == null)
            {
                cpar();
                return null;
            }
        }
        return (FenbeRex.NodeRecord*)memory;
    }

    /// <summary>
    /// Same as AllocateNodeArrayByCount for AtdValue elements, 40 bytes each.
    /// </summary>
    static internal FenbeRex.AtdValue* AllocateAOaArrayByCount(ulong count, FenbeRex.AtdValue* hint)
    {
        void* memory = null;
        if (count != 0ul)
        {
            if (count > 0x666666666666666UL || (memory = @new(count * 40ul)) == null)
            {
                cpar();
                return null;
            }
        }
        return (FenbeRex.AtdValue*)memory;
    }

    /// <summary>
    /// Uses 72-byte elements with the 0x38E38E38E38E38E limit, so a count of 5 requests 360 bytes.
    /// </summary>
    static internal FenbeRex.clm* AllocateClmArrayByCount(ulong count, FenbeRex.clm* hint)
    {
        void* memory = null;
        if (count != 0ul)
        {
            if (count > 0x38E38E38E38E38EUL || (memory = @new(count * 72ul)) == null)
            {
                cpar();
                return null;
            }
        }
        return (FenbeRex.clm*)memory;
    }

    /// <summary>
    /// Uses 40-byte elements, so a count of 1 requests 40 bytes and a count of zero returns null.
    /// </summary>
    static internal FenbeRex.csK* AllocateCsKArrayByCount(ulong count, FenbeRex.csK* hint)
    {
        void* memory = null;
        if (count != 0ul)
        {
            if (count > 0x666666666666666UL || (memory = @new(count * 40ul)) == null)
            {
                cpar();
                return null;
            }
        }
        return (FenbeRex.csK*)memory;
    }

    /// <summary>
    /// Empty body, so the flag has no effect on the index.
    /// </summary>
    static internal void NoOpBgSetter(FenbeRex.IndexHandle* index, FenbeRex.BindFlag flag)
    {
    }

    /// <summary>
    /// Empty body, so the flag has no effect on the source.
    /// </summary>
    static internal void NoOpCiSetter(FenbeRex.IndexSource* source, FenbeRex.BindFlag flag)
    {
    }

    /// <summary>
    /// Passes the handle to the AtwHandle overload of b and returns the same pointer.
    /// </summary>
    static internal FenbeRex.NativeBlock10* ResetFaHandle(FenbeRex.NativeBlock10* handle)
    {
        b((FenbeRex.AtwHandle*)handle);
        return handle;
    }

    /// <summary>
    /// Passes the handle to the AtdHandle overload of b and returns the same pointer.
    /// </summary>
    static internal FenbeRex.NativeBlock18* ResetFiHandle(FenbeRex.NativeBlock18* handle)
    {
        b((FenbeRex.AtdHandle*)handle);
        return handle;
    }

    /// <summary>
    /// The count setters have empty bodies, so the count argument is discarded and the target is
    /// not written.
    /// </summary>
    static internal void SetCnGCount(FenbeRex.cnG* target, int count)
    {
    }

    static internal void SetCoLCount(FenbeRex.coL* target, int count)
    {
    }

    static internal void SetCoOCount(FenbeRex.coO* target, int count)
    {
    }

    static internal void SetApUCount(FenbeRex.apU* target, int count)
    {
    }

    /// <summary>
    /// Forwards every argument to an overload of a, inserting the LFViewerForm type object as the
    /// second argument, and returns that call's int result unchanged.
    /// </summary>
    static internal int DispatchToLfViewer(FenbeRex.JournalHandle* journal, uint message, FenbeRex.Descriptor* descriptor, FenbeRex.EtapNativeHandle* nativeHandle, int flags)
    {
        return a(journal, typeof(DALVIVAN.LFViewerForm), message, descriptor, nativeHandle, flags);
    }

    static internal FenbeRex.BlockRef** PassThroughZvSlotB(FenbeRex.BlockRef** slot)
    {
        return slot;
    }

    static internal ulong* PassThroughUlongPtrB(ulong* value)
    {
        return value;
    }

    static internal void NoOpNodeUlongSlot(FenbeRex.aSi* owner, ulong* slot)
    {
    }

    static internal void NoOpNodeSlot(FenbeRex.aSi* owner, FenbeRex.NodeRecord** slot)
    {
    }

    static internal void NoOpAsuAOaSlot(FenbeRex.aSu* owner, FenbeRex.AtdValue** slot)
    {
    }

    /// <summary>
    /// Returns the default Result for any pair of entries. Neither block is read.
    /// </summary>
    static internal FenbeRex.Result CompareEntries(FenbeRex.NativeBlock02* first, FenbeRex.NativeBlock02* second)
    {
        return default(FenbeRex.Result);
    }

    /// <summary>
    /// Empty body for this overload as well, so the result argument is also discarded.
    /// </summary>
    static internal void NoOpEntryPair(FenbeRex.NativeBlock02* first, FenbeRex.NativeBlock02* last, FenbeRex.HandleSet* handleSet, FenbeRex.Result result)
    {
    }

    static internal void NoOpCtbCsKSlot(FenbeRex.ctb* owner, FenbeRex.csK** slot)
    {
    }

    static internal void NoOpAsuZvSlot(FenbeRex.aSu* owner, FenbeRex.BlockRef** slot)
    {
    }

    static internal void NoOpCtbAmHSlot(FenbeRex.ctb* owner, FenbeRex.amH** slot)
    {
    }

    static internal FenbeRex.NodeRecord** PassThroughNodeSlotAlt(FenbeRex.NodeRecord** slot)
    {
        return slot;
    }

    /// <summary>
    /// Same guarded 8-byte copy as AssignNodeSlotSafely. The aSi owner is not read.
    /// </summary>
    static internal void AssignNodeSlotInSi(FenbeRex.aSi* owner, FenbeRex.NodeRecord** slot, FenbeRex.NodeRecord** value)
    {
        bool assigned = false;
        try
        {
            if (slot != null)
                *(long*)slot = *(long*)value;
            assigned = true;
        }
        finally
        {
            if (!assigned)
                NoOpPointerCopy((void*)slot, (void*)slot);
        }
    }

    static internal FenbeRex.AtdValue** PassThroughAOaSlotAlt(FenbeRex.AtdValue** slot)
    {
        return slot;
    }

    /// <summary>
    /// Same guarded 8-byte copy, applied to AtdValue slots.
    /// </summary>
    static internal void AssignAOaSlotInSu(FenbeRex.aSu* owner, FenbeRex.AtdValue** slot, FenbeRex.AtdValue** value)
    {
        bool assigned = false;
        try
        {
            if (slot != null)
                *(long*)slot = *(long*)value;
            assigned = true;
        }
        finally
        {
            if (!assigned)
                NoOpPointerCopy((void*)slot, (void*)slot);
        }
    }

    static internal FenbeRex.clm** PassThroughClmSlot2(FenbeRex.clm** slot)
    {
        return slot;
    }

    /// <summary>
    /// Same guarded 8-byte copy, applied to clm slots.
    /// </summary>
    static internal void AssignClmSlotInClq(FenbeRex.clq* owner, FenbeRex.clm** slot, FenbeRex.clm** value)
    {
        bool assigned = false;
        try
        {
            if (slot != null)
                *(long*)slot = *(long*)value;
            assigned = true;
        }
        finally
        {
            if (!assigned)
                NoOpPointerCopy((void*)slot, (void*)slot);
        }
    }

    static internal FenbeRex.csK** PassThroughCsKSlotAlt(FenbeRex.csK** slot)
    {
        return slot;
    }

    /// <summary>
    /// Same guarded 8-byte copy, applied to csK slots.
    /// </summary>
    static internal void AssignCsKSlotInCtb(FenbeRex.ctb* owner, FenbeRex.csK** slot, FenbeRex.csK** value)
    {
        bool assigned = false;
        try
        {
            if (slot != null)
                *(long*)slot = *(long*)value;
            assigned = true;
        }
        finally
        {
            if (!assigned)
                NoOpPointerCopy((void*)slot, (void*)slot);
        }
    }

    static internal ulong GetMaxNodeCount(FenbeRex.IndexHandle* index)
    {
        return 0x666666666666666UL;
    }

    static internal ulong GetMaxAOaCount(FenbeRex.IndexSource* source)
    {
        return 0x666666666666666UL;
    }

    /// <summary>
    /// Returns target and does not read source.
    /// </summary>
    static internal FenbeRex.crG* PassThroughCrG(FenbeRex.crG* target, FenbeRex.crG* source)
    {
        return target;
    }

    /// <summary>
    /// Returns target and does not read source.
    /// </summary>
    static internal FenbeRex.crN* PassThroughCrN(FenbeRex.crN* target, FenbeRex.crN* source)
    {
        return target;
    }

    static internal ulong GetMaxNodeCountFromQb(FenbeRex.AqbHandle* owner)
    {
        return 0x666666666666666UL;
    }

    static internal ulong GetMaxAOaCountFromQq(FenbeRex.aQq* owner)
    {
        return 0x666666666666666UL;
    }

    static internal ulong GetMaxNodeCountFromSi(FenbeRex.aSi* owner)
    {
        return 0x666666666666666UL;
    }

    static internal ulong GetMaxAOaCountFromSu(FenbeRex.aSu* owner)
    {
        return 0x666666666666666UL;
    }

    static internal ulong GetMaxNodeCountAlt(FenbeRex.aSi* owner)
    {
        return 0x666666666666666UL;
    }

    static internal ulong GetMaxAOaCountAlt(FenbeRex.aSu* owner)
    {
        return 0x666666666666666UL;
    }

    /// <summary>
    /// Forwards the index, reinterpreted as an AfaHandle, together with keys to a, and returns the
    /// node pointer a produces. The flag argument is not passed on.
    /// </summary>
    static internal FenbeRex.NodeRecord* AllocateNodeFromBg(FenbeRex.IndexHandle* index, FenbeRex.BindFlag flag, ulong* keys)
    {
        return a((FenbeRex.AfaHandle*)index, keys);
    }

    static internal FenbeRex.NativeBlock10* PassThroughFa(FenbeRex.NativeBlock10* handle)
    {
        return handle;
    }

    static internal FenbeRex.NativeBlock10* PassThroughFaAlt(FenbeRex.NativeBlock10* handle)
    {
        return handle;
    }

    static internal void NoOpNodeUlongSlotAlt(FenbeRex.aSi* owner, ulong* slot)
    {
    }

    /// <summary>
    /// Forwards the source, reinterpreted as an AfiHandle, together with blocks to a. The flag
    /// argument is not passed on.
    /// </summary>
    static internal FenbeRex.AtdValue* AllocateAOaFromCi(FenbeRex.IndexSource* source, FenbeRex.BindFlag flag, FenbeRex.BlockRef** blocks)
    {
        return a((FenbeRex.AfiHandle*)source, blocks);
    }

    static internal FenbeRex.NativeBlock18* PassThroughFi(FenbeRex.NativeBlock18* handle)
    {
        return handle;
    }

    static internal FenbeRex.NativeBlock18* PassThroughFiAlt(FenbeRex.NativeBlock18* handle)
    {
        return handle;
    }

    static internal void NoOpNodeSlotAlt(FenbeRex.aSi* owner, FenbeRex.NodeRecord** slot)
    {
    }

    static internal void NoOpAsuAOaSlotAlt(FenbeRex.aSu* owner, FenbeRex.AtdValue** slot)
    {
    }

    /// <summary>
    /// Empty body, so the handle set and the entry are unchanged.
    /// </summary>
    static internal void NoOpCshEntry(FenbeRex.HandleSet* handleSet, FenbeRex.NativeBlock02* entry)
    {
    }

    static internal void NoOpCtbCsKSlotAlt(FenbeRex.ctb* owner, FenbeRex.csK** slot)
    {
    }

    static internal void NoOpAsuZvSlotAlt(FenbeRex.aSu* owner, FenbeRex.BlockRef** slot)
    {
    }

    static internal void NoOpCtbAmHSlotAlt(FenbeRex.ctb* owner, FenbeRex.amH** slot)
    {
    }

    /// <summary>
    /// Same guarded 8-byte copy as AssignNodeSlotInSi.
    /// </summary>
    static internal void AssignNodeSlotInSiAlt(FenbeRex.aSi* owner, FenbeRex.NodeRecord** slot, FenbeRex.NodeRecord** value)
    {
        bool assigned = false;
        try
        {
            if (slot != null)
                *(long*)slot = *(long*)value;
            assigned = true;
        }
        finally
        {
            if (!assigned)
                NoOpPointerCopy((void*)slot, (void*)slot);
        }
    }

    /// <summary>
    /// Same guarded 8-byte copy as AssignAOaSlotInSu.
    /// </summary>
    static internal void AssignAOaSlotInSuAlt(FenbeRex.aSu* owner, FenbeRex.AtdValue** slot, FenbeRex.AtdValue** value)
    {
        bool assigned = false;
        try
        {
            if (slot != null)
                *(long*)slot = *(long*)value;
            assigned = true;
        }
        finally
        {
            if (!assigned)
                NoOpPointerCopy((void*)slot, (void*)slot);
        }
    }

    /// <summary>
    /// Same guarded 8-byte copy as AssignClmSlotInClq.
    /// </summary>
    static internal void AssignClmSlotInClqAlt(FenbeRex.clq* owner, FenbeRex.clm** slot, FenbeRex.clm** value)
    {
        bool assigned = false;
        try
        {
            if (slot != null)
                *(long*)slot = *(long*)value;
            assigned = true;
        }
        finally
        {
            if (!assigned)
                NoOpPointerCopy((void*)slot, (void*)slot);
        }
    }

    /// <summary>
    /// Same guarded 8-byte copy as AssignCsKSlotInCtb.
    /// </summary>
    static internal void AssignCsKSlotInCtbAlt(FenbeRex.ctb* owner, FenbeRex.csK** slot, FenbeRex.csK** value)
    {
        bool assigned = false;
        try
        {
            if (slot != null)
                *(long*)slot = *(long*)value;
            assigned = true;
        }
        finally
        {
            if (!assigned)
                NoOpPointerCopy((void*)slot, (void*)slot);
        }
    }

    static internal void NoOpAivEntry(FenbeRex.NativeHandle* handle, FenbeRex.NativeBlock02* entry)
    {
    }

    /// <summary>
    /// Frees the node block with delete and does not read owner.
    /// </summary>
    static internal void ReleaseFaNodeBlock(FenbeRex.AfaHandle* owner, FenbeRex.NodeRecord* block)
    {
        delete((void*)block);
    }

    /// <summary>
    /// Frees the block with delete and does not read owner.
    /// </summary>
    static internal void ReleaseFiAOaBlock(FenbeRex.AfiHandle* owner, FenbeRex.AtdValue* block)
    {
        delete((void*)block);
    }

    /// <summary>
    /// Copies the 8-byte ulong only when slot is non-null. A failed read or write leaves assigned
    /// false, so the finally block runs NoOpPointerCopy on slot.
    /// </summary>
    static internal void AssignUlongSlotSafely(FenbeRex.AqbHandle* owner, ulong* slot, ulong* value)
    {
        bool assigned = false;
        try
        {
            if (slot != null)
                *(long*)slot = *(long*)value;
            assigned = true;
        }
        finally
        {
            if (!assigned)
                NoOpPointerCopy((void*)slot, (void*)slot);
        }
    }

    /// <summary>
    /// Same guarded copy, applied to BlockRef slots.
    /// </summary>
    static internal void AssignZvSlotSafelyInAqq(FenbeRex.aQq* owner, FenbeRex.BlockRef** slot, FenbeRex.BlockRef** value)
    {
        bool assigned = false;
        try
        {
            if (slot != null)
                *(long*)slot = *(long*)value;
            assigned = true;
        }
        finally
        {
            if (!assigned)
                NoOpPointerCopy((void*)slot, (void*)slot);
        }
    }

    static internal void NoOpAivEntryAlt(FenbeRex.NativeHandle* handle, FenbeRex.NativeBlock02* entry)
    {
    }

    /// <summary>
    /// Same guarded ulong copy as AssignUlongSlotSafely.
    /// </summary>
    static internal void AssignUlongSlotInSi(FenbeRex.aSi* owner, ulong* slot, ulong* value)
    {
        bool assigned = false;
        try
        {
            if (slot != null)
                *(long*)slot = *(long*)value;
            assigned = true;
        }
        finally
        {
            if (!assigned)
                NoOpPointerCopy((void*)slot, (void*)slot);
        }
    }

    /// <summary>
    /// Same guarded copy, applied to BlockRef slots.
    /// </summary>
    static internal void AssignZvSlotInSu(FenbeRex.aSu* owner, FenbeRex.BlockRef** slot, FenbeRex.BlockRef** value)
    {
        bool assigned = false;
        try
        {
            if (slot != null)
                *(long*)slot = *(long*)value;
            assigned = true;
        }
        finally
        {
            if (!assigned)
                NoOpPointerCopy((void*)slot, (void*)slot);
        }
    }

    /// <summary>
    /// Same guarded ulong copy as AssignUlongSlotSafely.
    /// </summary>
    static internal void AssignUlongSlotInSiAlt(FenbeRex.aSi* owner, ulong* slot, ulong* value)
    {
        bool assigned = false;
        try
        {
            if (slot != null)
                *(long*)slot = *(long*)value;
            assigned = true;
        }
        finally
        {
            if (!assigned)
                NoOpPointerCopy((void*)slot, (void*)slot);
        }
    }

    /// <summary>
    /// Same guarded copy, applied to BlockRef slots.
    /// </summary>
    static internal void AssignZvSlotInSuAlt(FenbeRex.aSu* owner, FenbeRex.BlockRef** slot, FenbeRex.BlockRef** value)
    {
        bool assigned = false;
        try
        {
            if (slot != null)
                *(long*)slot = *(long*)value;
            assigned = true;
        }
        finally
        {
            if (!assigned)
                NoOpPointerCopy((void*)slot, (void*)slot);
        }
    }

    /// <summary>
    /// Passes the range to cqfc together with the fixed arguments 0 and -1.
    /// </summary>
    static internal void ClearHjRange(FenbeRex.HJ* range)
    {
        cqfc(range, 0L, -1L);
    }

    /// <summary>
    /// Calls cxyg first and sets gxn only afterwards. If cxyg throws, gxn keeps its previous value.
    /// </summary>
    static internal void ResetGlobalState2()
    {
        cxyg();
        gxn = true;
    }

    static internal void ApplyDefaultAdy()
    {
        // Overwrites adyo with the current value of aedo, a one-way copy.
        adyo = aedo;
    }

    static internal void ApplyDefaultAdtv()
    {
        // Overwrites adtv with the current value of aecq.
        adtv = aecq;
    }

    static internal void LoadAeqj()
    {
        // Reads the 8 bytes at the address in cnuw into aeqj, so cnuw must point to readable
        // memory when this is called.
        aeqj = *(long*)cnuw;
    }

    static internal void ReleaseZiHandle(FenbeRex.ControlEvent* controlEvent)
    {
        // Reinterprets the control event as an ItemRef and passes it to cqfr.
        cqfr((FenbeRex.ItemRef*)controlEvent);
    }

    static internal void NoOpGridBase(DeviceParametersGridBase* grid)
    {
    }

    /// <summary>
    /// Reinterprets the handle as an EtapNativeHandle and passes it to cozj.
    /// </summary>
    static internal void ReleaseJvHandle(FenbeRex.czw* handle)
    {
        cozj((FenbeRex.EtapNativeHandle*)handle);
    }

    static internal FenbeRex.Qj* GetQjFromCzeFirst(FenbeRex.czE* source)
    {
        // The first two getters apply cqfu to the source and then cqcm or cqcn to that result. The
        // last two apply cqed and then cqeb or cqec. In every case the czE pointer is
        // reinterpreted as a cyX first.
        return cqcm(cqfu((FenbeRex.cyX*)source));
    }

    static internal FenbeRex.Qj* GetQjFromCzeSecond(FenbeRex.czE* source)
    {
        return cqcn(cqfu((FenbeRex.cyX*)source));
    }

    static internal FenbeRex.Qj* GetQjFromCzeThird(FenbeRex.czE* source)
    {
        return cqeb(cqed((FenbeRex.cyX*)source));
    }

    static internal FenbeRex.Qj* GetQjFromCzeFourth(FenbeRex.czE* source)
    {
        return cqec(cqed((FenbeRex.cyX*)source));
    }

    static internal bool CheckSixVersion()
    {
        // Returns the result of a called with the arguments 6, 0 and 0.
        return a((ushort)6, (ushort)0, (ushort)0);
    }

    static internal FenbeRex.CursorRecord* GetAvqFromCze(FenbeRex.czE* source)
    {
        // The source argument is not read. The result comes entirely from cybn.
        return cybn();
    }

    static internal void ReleaseUserDeviceInfo(DeviceParametersGridBase.UserDeviceInfo* info)
    {
        // Reinterprets the device info as a NativeEntry and passes it to FreeEn.
        FreeEn((FenbeRex.NativeEntry*)info);
    }

    static internal FenbeRex.cyX* CreateCyXHandle(FenbeRex.cyW* owner, uint mode, FenbeRex.cyW* source)
    {
        // Allocates 31144 bytes and runs the constructor a on them with mode and source; the owner
        // argument is not passed on.
        FenbeRex.NativeContext2* memory = (FenbeRex.NativeContext2*)@new(31144ul);
        bool constructed = false;
        FenbeRex.NativeContext2* context;
        try
        {
            // If @new returned null, the constructor is skipped and null is returned.
            if (memory != null)
                context = a(memory, mode, source);
            else
                context = null;
            // Reached only when the constructor returns normally. If it throws, constructed stays
            // false and the finally block hands the raw memory to b with DeleteBuffer before the
            // exception propagates.
            constructed = true;
        }
        finally
        {
            if (!constructed)
                b((delegate*<void*, void>)&DeleteBuffer, (void*)memory);
        }
        return (FenbeRex.cyX*)context;
    }

    static internal void ReleaseBNaHandle(FenbeRex.NativeBufferHeader* header)
    {
        // The Release handle helpers each pass their pointer to the matching b overload.
        b(header);
    }

    static internal void ReleaseCzKHandle(FenbeRex.czK* handle)
    {
        b(handle);
    }

    static internal void ReleaseCzNHandle(FenbeRex.EleventhSource* handle)
    {
        b(handle);
    }

    static internal void ReleaseCxlHandle(FenbeRex.cxl* handle)
    {
        b(handle);
    }

    static internal void ReleaseCxmHandle(FenbeRex.cxm* handle)
    {
        b(handle);
    }

    static internal void ReleaseCxnHandle(FenbeRex.cxn* handle)
    {
        b(handle);
    }

    static internal FenbeRex.cBe* AllocGcHandleSlot(FenbeRex.cBe* slot)
    {
        // GCHandle.Alloc with null creates a normal handle that has no target yet. Its IntPtr
        // value is stored in the first 8 bytes of slot. Each slot filled here needs one
        // FreeGcHandleSlot call to release the handle.
        System.IntPtr handle = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc((object)null);
        *(long*)slot = (long)handle.ToPointer();
        return slot;
    }

    static internal void FreeGcHandleSlot(FenbeRex.cBe* slot)
    {
        // Rebuilds the GCHandle from the 8-byte value in slot, so the slot must hold a value
        // written by AllocGcHandleSlot.
        System.IntPtr pointer = new System.IntPtr(*(long*)slot);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
        // Frees the handle before zeroing the slot, so afterwards the slot no longer holds the
        // value of a released handle.
        handle.Free();
        *(long*)slot = 0L;
    }

    static internal FenbeRex.NativeBlock137* CopyCBfToCBg(FenbeRex.CollectionHeader* header, FenbeRex.NativeBlock137* result)
    {
        *(long*)result = *(long*)header;
        return result;
    }
}
