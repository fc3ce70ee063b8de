internal partial class Module1
{
    /// <summary>
    /// Stores the block address as a 64-bit value in the first eight bytes of the slot and returns
    /// the same slot pointer, so calls can be chained. The handle argument is not read.
    /// ReadSlotBlock reads that same leading word back, so it returns this block for a slot written
    /// here.
    /// </summary>
    internal static unsafe FenbeRex.ObjectSlot* InitObjectSlot(FenbeRex.ObjectSlot* slot, FenbeRex.NativeKeyList* block, FenbeRex.SlotHandle* handle)
    {
        *(long*)slot = (long)block;
        return slot;
    }

    /// <summary>
    /// Reinterprets the slot as a SlotRef and hands it to czbk, then returns the unchanged pointer.
    /// Whatever clearing happens takes place inside czbk; this wrapper only changes the pointer
    /// type.
    /// </summary>
    internal static unsafe FenbeRex.ObjectSlot* ClearObjectSlot(FenbeRex.ObjectSlot* slot)
    {
        czbk((FenbeRex.SlotRef*)slot);
        return slot;
    }

    internal static unsafe FenbeRex.NativeKeyList* ReadSlotBlock(FenbeRex.SlotRef* slot)
    {
        // Converts the leading 64-bit word straight back into a pointer with no null or range
        // check. A slot never written by one of the Init methods yields whatever bits it already
        // held.
        return (FenbeRex.NativeKeyList*)(*(long*)slot);
    }

    /// <summary>
    /// Uses the same layout as InitObjectSlot, for the B types: the BlockB address goes into the
    /// leading word and the handle is ignored. ReadSlotBlockB reads the address back.
    /// </summary>
    internal static unsafe FenbeRex.ObjectSlotB* InitObjectSlotB(FenbeRex.ObjectSlotB* slot, FenbeRex.BlockB* block, FenbeRex.HandleB* handle)
    {
        *(long*)slot = (long)block;
        return slot;
    }

    internal static unsafe FenbeRex.ObjectSlotB* ClearObjectSlotB(FenbeRex.ObjectSlotB* slot)
    {
        // The cast to SlotRefB relies on ObjectSlotB keeping its block pointer in the same leading
        // word that SlotRefB uses.
        czbl((FenbeRex.SlotRefB*)slot);
        return slot;
    }

    internal static unsafe FenbeRex.BlockB* ReadSlotBlockB(FenbeRex.SlotRefB* slot)
    {
        // Returns the word written by InitObjectSlotB or InitSlotRefB, reinterpreted as a BlockB
        // pointer.
        return (FenbeRex.BlockB*)(*(long*)slot);
    }

    /// <summary>
    /// The C family takes two pointer types. Clearing takes a NativeBlock12 and casts it to
    /// SlotRefC for czbm, while InitSlotRefC and ReadSlotBlockC work on SlotRefC directly. The
    /// store and the load shown here touch only the leading word.
    /// </summary>
    internal static unsafe FenbeRex.NativeBlock12* ClearObjectSlotC(FenbeRex.NativeBlock12* slot)
    {
        czbm((FenbeRex.SlotRefC*)slot);
        return slot;
    }

    /// <summary>
    /// Writes the BlockC address into the first eight bytes; the handle is ignored. After this
    /// call, ReadSlotBlockC on the same slot returns block.
    /// </summary>
    internal static unsafe FenbeRex.SlotRefC* InitSlotRefC(FenbeRex.SlotRefC* slot, FenbeRex.BlockC* block, FenbeRex.HandleC* handle)
    {
        *(long*)slot = (long)block;
        return slot;
    }

    internal static unsafe FenbeRex.BlockC* ReadSlotBlockC(FenbeRex.SlotRefC* slot)
    {
        return (FenbeRex.BlockC*)(*(long*)slot);
    }

    /// <summary>
    /// In the D family the block address can be written through a NativeBlock13 here or through a
    /// SlotRefD by InitSlotRefD. Both store into the first eight bytes, so ReadSlotBlockD reads
    /// back either one.
    /// </summary>
    internal static unsafe FenbeRex.NativeBlock13* InitObjectSlotD(FenbeRex.NativeBlock13* slot, FenbeRex.BlockD* block, FenbeRex.HandleD* handle)
    {
        *(long*)slot = (long)block;
        return slot;
    }

    internal static unsafe FenbeRex.NativeBlock13* ClearObjectSlotD(FenbeRex.NativeBlock13* slot)
    {
        // Casts NativeBlock13 to SlotRefD so that czbn sees the same leading pointer word that
        // InitObjectSlotD wrote.
        czbn((FenbeRex.SlotRefD*)slot);
        return slot;
    }

    internal static unsafe FenbeRex.BlockD* ReadSlotBlockD(FenbeRex.SlotRefD* slot)
    {
        return (FenbeRex.BlockD*)(*(long*)slot);
    }

    /// <summary>
    /// ClearObjectSlotO casts a NativeBlock24 to SlotRefJ for czbo. InitSlotRefJ and ReadSlotBlockJ
    /// store and load a BlockO address in that same leading word.
    /// </summary>
    internal static unsafe FenbeRex.NativeBlock24* ClearObjectSlotO(FenbeRex.NativeBlock24* slot)
    {
        czbo((FenbeRex.SlotRefJ*)slot);
        return slot;
    }

    internal static unsafe FenbeRex.SlotRefJ* InitSlotRefJ(FenbeRex.SlotRefJ* slot, FenbeRex.BlockO* block, FenbeRex.HandleF* handle)
    {
        *(long*)slot = (long)block;
        return slot;
    }

    internal static unsafe FenbeRex.BlockO* ReadSlotBlockJ(FenbeRex.SlotRefJ* slot)
    {
        return (FenbeRex.BlockO*)(*(long*)slot);
    }

    /// <summary>
    /// InitObjectSlotS and InitSlotRefN both write a BlockX address into the leading word, one
    /// through NativeBlock28 and one through SlotRefN. ReadSlotBlockN reads it back, and
    /// ClearObjectSlotS passes the slot to czbp.
    /// </summary>
    internal static unsafe FenbeRex.NativeBlock28* InitObjectSlotS(FenbeRex.NativeBlock28* slot, FenbeRex.BlockX* block, FenbeRex.HandleN* handle)
    {
        *(long*)slot = (long)block;
        return slot;
    }

    internal static unsafe FenbeRex.NativeBlock28* ClearObjectSlotS(FenbeRex.NativeBlock28* slot)
    {
        czbp((FenbeRex.SlotRefN*)slot);
        return slot;
    }

    internal static unsafe FenbeRex.BlockX* ReadSlotBlockN(FenbeRex.SlotRefN* slot)
    {
        return (FenbeRex.BlockX*)(*(long*)slot);
    }

    /// <summary>
    /// Casts NativeBlock29 to SlotRefO for czbq. InitSlotRefO and ReadSlotBlockO store and load a
    /// BlockY address in the leading word of a SlotRefO.
    /// </summary>
    internal static unsafe FenbeRex.NativeBlock29* ClearObjectSlotT(FenbeRex.NativeBlock29* slot)
    {
        czbq((FenbeRex.SlotRefO*)slot);
        return slot;
    }

    internal static unsafe FenbeRex.SlotRefO* InitSlotRefO(FenbeRex.SlotRefO* slot, FenbeRex.BlockY* block, FenbeRex.HandleQ* handle)
    {
        *(long*)slot = (long)block;
        return slot;
    }

    internal static unsafe FenbeRex.BlockY* ReadSlotBlockO(FenbeRex.SlotRefO* slot)
    {
        return (FenbeRex.BlockY*)(*(long*)slot);
    }

    /// <summary>
    /// Returns its argument unchanged and has no side effects.
    /// </summary>
    internal static unsafe FenbeRex.ArenaRef* ArenaRefSelf(FenbeRex.ArenaRef* arena)
    {
        return arena;
    }

    /// <summary>
    /// Passes the block to delete. Neither the arena nor the element count is read, so the release
    /// does not depend on the count given to AllocArenaBlock.
    /// </summary>
    internal static unsafe void FreeArenaBlock(FenbeRex.ArenaRef* arena, FenbeRex.ArenaBlock* block, ulong count)
    {
        delete((void*)block);
    }

    internal static unsafe FenbeRex.ArenaBlock* AllocArenaBlock(FenbeRex.ArenaRef* arena, ulong count)
    {
        void* block = null;
        if (count != 0ul)
        {
            // 1152921504606846975 is ulong.MaxValue / 16 (2^60 - 1), the largest count whose byte
            // size still fits in 64 bits; a larger count would wrap count * 16 to a small size.
            // The || short-circuits, so @new is not called for an oversized count. Oversize and a
            // null from @new both take the cpar path.
            if (count > 1152921504606846975ul || (block = @new(count * 16ul)) == null)
            {
                cpar();
                return null;
            }
        }
        return (FenbeRex.ArenaBlock*)block;
    }

    internal static unsafe sbyte* AllocBytes(FenbeRex.ByteAllocator* allocator, ulong count)
    {
        void* block = null;
        if (count != 0ul)
        {
            if ((block = @new(count)) == null)
            {
                cpar();
                return null;
            }
        }
        return (sbyte*)block;
    }

    /// <summary>
    /// Every count is accepted because each element is one byte. ByteAllocatorMaxAlt returns the
    /// same bound.
    /// </summary>
    internal static unsafe ulong ByteAllocatorMax(FenbeRex.ByteAllocator* allocator)
    {
        return ulong.MaxValue;
    }

    /// <summary>
    /// Returns 2^63 - 1, the largest signed 64-bit value, as an unsigned count. LongAllocatorMaxAlt
    /// returns the same value.
    /// </summary>
    internal static unsafe ulong LongAllocatorMax(FenbeRex.LongAllocator* allocator)
    {
        return 9223372036854775807ul;
    }

    /// <summary>
    /// These four return fixed counts and never read their argument, so each call gives the same
    /// value.
    /// </summary>
    internal static unsafe ulong Limit48Bytes(FenbeRex.aGb* allocator)
    {
        return 31586890537173889ul;
    }

    internal static unsafe ulong Limit80Bytes(FenbeRex.ValueCompare* allocator)
    {
        return 2305843009213693951ul;
    }

    internal static unsafe ulong Limit1784Bytes(FenbeRex.aIY* allocator)
    {
        return 104811045873349725ul;
    }

    internal static unsafe ulong Limit80Max(FenbeRex.aJg* allocator)
    {
        return 2305843009213693951ul;
    }

    /// <summary>
    /// Each of these returns its argument unchanged, with no reads or writes.
    /// </summary>
    internal static unsafe FenbeRex.aSF* SelfSF(FenbeRex.aSF* allocator)
    {
        return allocator;
    }

    internal static unsafe FenbeRex.aSL* SelfSL(FenbeRex.aSL* allocator)
    {
        return allocator;
    }

    internal static unsafe FenbeRex.aSN* SelfSN(FenbeRex.aSN* allocator)
    {
        return allocator;
    }

    internal static unsafe FenbeRex.aSO* SelfSO(FenbeRex.aSO* allocator)
    {
        return allocator;
    }

    internal static unsafe FenbeRex.aSZ* SelfSZ(FenbeRex.aSZ* allocator)
    {
        return allocator;
    }

    internal static unsafe FenbeRex.aTa* SelfTa(FenbeRex.aTa* allocator)
    {
        return allocator;
    }

    /// <summary>
    /// Writes the NativeGraphList address into the leading word of the aTb slot and returns the
    /// slot; the handle is ignored.
    /// </summary>
    internal static unsafe FenbeRex.aTb* InitSlotTb(FenbeRex.aTb* slot, FenbeRex.NativeGraphList* block, FenbeRex.aRl* handle)
    {
        *(long*)slot = (long)block;
        return slot;
    }

    /// <summary>
    /// Does nothing and reads neither argument, so null values are accepted.
    /// </summary>
    internal static unsafe void NoOpEyFU(FenbeRex.aEy* owner, FenbeRex.Handle* handle)
    {
    }

    /// <summary>
    /// Performs the same store as InitObjectSlot but is typed on SlotRef, so ReadSlotBlock can read
    /// the result without a cast.
    /// </summary>
    internal static unsafe FenbeRex.SlotRef* InitSlotBlock(FenbeRex.SlotRef* slot, FenbeRex.NativeKeyList* block, FenbeRex.SlotHandle* handle)
    {
        *(long*)slot = (long)block;
        return slot;
    }

    /// <summary>
    /// Writes the BlockB address into the leading word of a SlotRefB; the handle is not read.
    /// </summary>
    internal static unsafe FenbeRex.SlotRefB* InitSlotRefB(FenbeRex.SlotRefB* slot, FenbeRex.BlockB* block, FenbeRex.HandleB* handle)
    {
        *(long*)slot = (long)block;
        return slot;
    }

    /// <summary>
    /// Writes the BlockD address into the leading word; ReadSlotBlockD returns it.
    /// </summary>
    internal static unsafe FenbeRex.SlotRefD* InitSlotRefD(FenbeRex.SlotRefD* slot, FenbeRex.BlockD* block, FenbeRex.HandleD* handle)
    {
        *(long*)slot = (long)block;
        return slot;
    }

    /// <summary>
    /// Writes the BlockX address into the leading word; ReadSlotBlockN returns it.
    /// </summary>
    internal static unsafe FenbeRex.SlotRefN* InitSlotRefN(FenbeRex.SlotRefN* slot, FenbeRex.BlockX* block, FenbeRex.HandleN* handle)
    {
        *(long*)slot = (long)block;
        return slot;
    }

    internal static unsafe ulong ByteAllocatorMaxAlt(FenbeRex.ByteAllocator* allocator)
    {
        return ulong.MaxValue;
    }

    internal static unsafe ulong LongAllocatorMaxAlt(FenbeRex.LongAllocator* allocator)
    {
        return 9223372036854775807ul;
    }

    internal static unsafe FenbeRex.NativeStringList* AllocStruct48A(FenbeRex.aLG* allocator, ulong count)
    {
        void* block = null;
        if (count != 0ul)
        {
            if (count > 384307168202282325ul || (block = @new(count * 48ul)) == null)
            {
                cpar();
                return null;
            }
        }
        return (FenbeRex.NativeStringList*)block;
    }

    /// <summary>
    /// Uses the same 48-byte limit and failure path as AllocStruct48A, but returns the block typed
    /// as NativeIntList.
    /// </summary>
    internal static unsafe FenbeRex.NativeIntList* AllocStruct48B(FenbeRex.aLH* allocator, ulong count)
    {
        void* block = null;
        if (count != 0ul)
        {
            if (count > 384307168202282325ul || (block = @new(count * 48ul)) == null)
            {
                cpar();
                return null;
            }
        }
        return (FenbeRex.NativeIntList*)block;
    }

    /// <summary>
    /// Allocates 40-byte elements. 461168601842738790 is ulong.MaxValue / 40 rounded down: that
    /// count times 40 is 18446744073709551600, 15 below the maximum, while one more element would
    /// need 40 more bytes and wrap.
    /// </summary>
    internal static unsafe FenbeRex.NativeByteList* AllocStruct40A(FenbeRex.aLI* allocator, ulong count)
    {
        void* block = null;
        if (count != 0ul)
        {
            if (count > 461168601842738790ul || (block = @new(count * 40ul)) == null)
            {
                cpar();
                return null;
            }
        }
        return (FenbeRex.NativeByteList*)block;
    }

    /// <summary>
    /// Allocates 1784-byte records. 10340103180330466 times 1784 is 18446744073709551344, which
    /// leaves 271 bytes of headroom, less than one more record, so this is the largest count that
    /// fits.
    /// </summary>
    internal static unsafe FenbeRex.Record24Bytes1784* AllocStruct1784A(FenbeRex.aLK* allocator, ulong count)
    {
        void* block = null;
        if (count != 0ul)
        {
            if (count > 10340103180330466ul || (block = @new(count * 1784ul)) == null)
            {
                cpar();
                return null;
            }
        }
        return (FenbeRex.Record24Bytes1784*)block;
    }

    /// <summary>
    /// Identical to AllocStruct1784A apart from the result type.
    /// </summary>
    internal static unsafe FenbeRex.Record26Bytes1784* AllocStruct1784B(FenbeRex.aLL* allocator, ulong count)
    {
        void* block = null;
        if (count != 0ul)
        {
            if (count > 10340103180330466ul || (block = @new(count * 1784ul)) == null)
            {
                cpar();
                return null;
            }
        }
        return (FenbeRex.Record26Bytes1784*)block;
    }

    /// <summary>
    /// Applies the 48-byte rule to NativeKeyList, the block type stored in slots by InitObjectSlot
    /// and InitSlotBlock.
    /// </summary>
    internal static unsafe FenbeRex.NativeKeyList* AllocStruct48C(FenbeRex.NativeKeyWriter* allocator, ulong count)
    {
        void* block = null;
        if (count != 0ul)
        {
            if (count > 384307168202282325ul || (block = @new(count * 48ul)) == null)
            {
                cpar();
                return null;
            }
        }
        return (FenbeRex.NativeKeyList*)block;
    }

    internal static unsafe FenbeRex.Record56Bytes40* AllocStruct40B(FenbeRex.NativeTable* allocator, ulong count)
    {
        void* block = null;
        if (count != 0ul)
        {
            if (count > 461168601842738790ul || (block = @new(count * 40ul)) == null)
            {
                cpar();
                return null;
            }
        }
        return (FenbeRex.Record56Bytes40*)block;
    }

    /// <summary>
    /// Allocates 80-byte elements. 230584300921369395 times 80 is 18446744073709551600, the largest
    /// multiple of 80 that fits in a ulong.
    /// </summary>
    internal static unsafe FenbeRex.BlockB* AllocStruct80A(FenbeRex.NativeBlockWriter* allocator, ulong count)
    {
        void* block = null;
        if (count != 0ul)
        {
            if (count > 230584300921369395ul || (block = @new(count * 80ul)) == null)
            {
                cpar();
                return null;
            }
        }
        return (FenbeRex.BlockB*)block;
    }

    /// <summary>
    /// Applies the 40-byte rule to BlockC, the type that InitSlotRefC stores.
    /// </summary>
    internal static unsafe FenbeRex.BlockC* AllocStruct40C(FenbeRex.NativeFlagWriter* allocator, ulong count)
    {
        void* block = null;
        if (count != 0ul)
        {
            if (count > 461168601842738790ul || (block = @new(count * 40ul)) == null)
            {
                cpar();
                return null;
            }
        }
        return (FenbeRex.BlockC*)block;
    }

    /// <summary>
    /// Allocates 72-byte elements. 256204778801521550 times 72 is 18446744073709551600, so any
    /// larger count would wrap.
    /// </summary>
    internal static unsafe FenbeRex.BlockD* AllocStruct72A(FenbeRex.NativeRangeWriter* allocator, ulong count)
    {
        void* block = null;
        if (count != 0ul)
        {
            if (count > 256204778801521550ul || (block = @new(count * 72ul)) == null)
            {
                cpar();
                return null;
            }
        }
        return (FenbeRex.BlockD*)block;
    }

    /// <summary>
    /// Applies the 48-byte rule to BlockO, the type stored by InitSlotRefJ.
    /// </summary>
    internal static unsafe FenbeRex.BlockO* AllocStruct48D(FenbeRex.NativeMapWriter* allocator, ulong count)
    {
        void* block = null;
        if (count != 0ul)
        {
            if (count > 384307168202282325ul || (block = @new(count * 48ul)) == null)
            {
                cpar();
                return null;
            }
        }
        return (FenbeRex.BlockO*)block;
    }

    /// <summary>
    /// Applies the 48-byte rule to BlockX, the type stored by InitObjectSlotS and InitSlotRefN.
    /// </summary>
    internal static unsafe FenbeRex.BlockX* AllocStruct48E(FenbeRex.NativeSetWriter* allocator, ulong count)
    {
        void* block = null;
        if (count != 0ul)
        {
            if (count > 384307168202282325ul || (block = @new(count * 48ul)) == null)
            {
                cpar();
                return null;
            }
        }
        return (FenbeRex.BlockX*)block;
    }

    internal static unsafe FenbeRex.Record97Bytes48* AllocStruct48F(FenbeRex.NativeQueueWriter* allocator, ulong count)
    {
        void* block = null;
        if (count != 0ul)
        {
            if (count > 384307168202282325ul || (block = @new(count * 48ul)) == null)
            {
                cpar();
                return null;
            }
        }
        return (FenbeRex.Record97Bytes48*)block;
    }

    /// <summary>
    /// Applies the 40-byte rule to BlockY, the type stored by InitSlotRefO.
    /// </summary>
    internal static unsafe FenbeRex.BlockY* AllocStruct40D(FenbeRex.NativeStackWriter* allocator, ulong count)
    {
        void* block = null;
        if (count != 0ul)
        {
            if (count > 461168601842738790ul || (block = @new(count * 40ul)) == null)
            {
                cpar();
                return null;
            }
        }
        return (FenbeRex.BlockY*)block;
    }

    internal static unsafe FenbeRex.Record121Bytes48* AllocStruct48G(FenbeRex.NativeTreeWriter* allocator, ulong count)
    {
        void* block = null;
        if (count != 0ul)
        {
            if (count > 384307168202282325ul || (block = @new(count * 48ul)) == null)
            {
                cpar();
                return null;
            }
        }
        return (FenbeRex.Record121Bytes48*)block;
    }

    internal static unsafe FenbeRex.NativeGraphList* AllocStruct40E(FenbeRex.NativeGraphWriter* allocator, ulong count)
    {
        void* block = null;
        if (count != 0ul)
        {
            if (count > 461168601842738790ul || (block = @new(count * 40ul)) == null)
            {
                cpar();
                return null;
            }
        }
        return (FenbeRex.NativeGraphList*)block;
    }

    internal static unsafe FenbeRex.Record131Bytes80* AllocStruct80B(FenbeRex.NativeIndexWriter* allocator, ulong count)
    {
        void* block = null;
        if (count != 0ul)
        {
            if (count > 230584300921369395ul || (block = @new(count * 80ul)) == null)
            {
                cpar();
                return null;
            }
        }
        return (FenbeRex.Record131Bytes80*)block;
    }

    internal static unsafe FenbeRex.NativeCacheList* AllocStruct80C(FenbeRex.NativeCacheWriter* allocator, ulong count)
    {
        void* block = null;
        if (count != 0ul)
        {
            if (count > 230584300921369395ul || (block = @new(count * 80ul)) == null)
            {
                cpar();
                return null;
            }
        }
        return (FenbeRex.NativeCacheList*)block;
    }

    /// <summary>
    /// From here on, the allocators repeat the element sizes, limits and result types above, with
    /// different allocator parameter types. None of them reads its allocator argument, so a pair
    /// with the same size and result type behaves identically.
    /// </summary>
    internal static unsafe FenbeRex.NativeStringList* AllocStruct48H(FenbeRex.aPh* allocator, ulong count)
    {
        void* block = null;
        if (count != 0ul)
        {
            if (count > 384307168202282325ul || (block = @new(count * 48ul)) == null)
            {
                cpar();
                return null;
            }
        }
        return (FenbeRex.NativeStringList*)block;
    }

    internal static unsafe FenbeRex.NativeIntList* AllocStruct48I(FenbeRex.aPi* allocator, ulong count)
    {
        void* block = null;
        if (count != 0ul)
        {
            if (count > 384307168202282325ul || (block = @new(count * 48ul)) == null)
            {
                cpar();
                return null;
            }
        }
        return (FenbeRex.NativeIntList*)block;
    }

    internal static unsafe FenbeRex.NativeByteList* AllocStruct40F(FenbeRex.aPj* allocator, ulong count)
    {
        void* block = null;
        if (count != 0ul)
        {
            if (count > 461168601842738790ul || (block = @new(count * 40ul)) == null)
            {
                cpar();
                return null;
            }
        }
        return (FenbeRex.NativeByteList*)block;
    }

    internal static unsafe FenbeRex.Record24Bytes1784* AllocStruct1784C(FenbeRex.aPk* allocator, ulong count)
    {
        void* block = null;
        if (count != 0ul)
        {
            if (count > 10340103180330466ul || (block = @new(count * 1784ul)) == null)
            {
                cpar();
                return null;
            }
        }
        return (FenbeRex.Record24Bytes1784*)block;
    }

    internal static unsafe FenbeRex.Record26Bytes1784* AllocStruct1784D(FenbeRex.aPl* allocator, ulong count)
    {
        void* block = null;
        if (count != 0ul)
        {
            if (count > 10340103180330466ul || (block = @new(count * 1784ul)) == null)
            {
                cpar();
                return null;
            }
        }
        return (FenbeRex.Record26Bytes1784*)block;
    }

    internal static unsafe FenbeRex.NativeKeyList* AllocStruct48J(FenbeRex.aRI* allocator, ulong count)
    {
        void* block = null;
        if (count != 0ul)
        {
            if (count > 384307168202282325ul || (block = @new(count * 48ul)) == null)
            {
                cpar();
                return null;
            }
        }
        return (FenbeRex.NativeKeyList*)block;
    }

    internal static unsafe FenbeRex.Record56Bytes40* AllocStruct40G(FenbeRex.aPF* allocator, ulong count)
    {
        void* block = null;
        if (count != 0ul)
        {
            if (count > 461168601842738790ul || (block = @new(count * 40ul)) == null)
            {
                cpar();
                return null;
            }
        }
        return (FenbeRex.Record56Bytes40*)block;
    }

    internal static unsafe FenbeRex.BlockB* AllocStruct80D(FenbeRex.aMQ* allocator, ulong count)
    {
        void* block = null;
        if (count != 0ul)
        {
            if (count > 230584300921369395ul || (block = @new(count * 80ul)) == null)
            {
                cpar();
                return null;
            }
        }
        return (FenbeRex.BlockB*)block;
    }

    internal static unsafe FenbeRex.BlockC* AllocStruct40H(FenbeRex.aNH* allocator, ulong count)
    {
        void* block = null;
        if (count != 0ul)
        {
            if (count > 461168601842738790ul || (block = @new(count * 40ul)) == null)
            {
                cpar();
                return null;
            }
        }
        return (FenbeRex.BlockC*)block;
    }

    internal static unsafe FenbeRex.BlockD* AllocStruct72B(FenbeRex.aNL* allocator, ulong count)
    {
        void* block = null;
        if (count != 0ul)
        {
            if (count > 256204778801521550ul || (block = @new(count * 72ul)) == null)
            {
                cpar();
                return null;
            }
        }
        return (FenbeRex.BlockD*)block;
    }

    internal static unsafe FenbeRex.BlockO* AllocStruct48K(FenbeRex.aSF* allocator, ulong count)
    {
        void* block = null;
        if (count != 0ul)
        {
            if (count > 384307168202282325ul || (block = @new(count * 48ul)) == null)
            {
                cpar();
                return null;
            }
        }
        return (FenbeRex.BlockO*)block;
    }

    internal static unsafe FenbeRex.BlockX* AllocStruct48L(FenbeRex.aSL* allocator, ulong count)
    {
        void* block = null;
        if (count != 0ul)
        {
            if (count > 384307168202282325ul || (block = @new(count * 48ul)) == null)
            {
                cpar();
                return null;
            }
        }
        return (FenbeRex.BlockX*)block;
    }

    internal static unsafe FenbeRex.Record97Bytes48* AllocStruct48M(FenbeRex.aSN* allocator, ulong count)
    {
        void* block = null;
        if (count != 0ul)
        {
            if (count > 384307168202282325ul || (block = @new(count * 48ul)) == null)
            {
                cpar();
                return null;
            }
        }
        return (FenbeRex.Record97Bytes48*)block;
    }

    internal static unsafe FenbeRex.BlockY* AllocStruct40I(FenbeRex.aSO* allocator, ulong count)
    {
        void* block = null;
        if (count != 0ul)
        {
            if (count > 461168601842738790ul || (block = @new(count * 40ul)) == null)
            {
                cpar();
                return null;
            }
        }
        return (FenbeRex.BlockY*)block;
    }

    internal static unsafe FenbeRex.Record121Bytes48* AllocStruct48N(FenbeRex.aSZ* allocator, ulong count)
    {
        void* block = null;
        if (count != 0ul)
        {
            if (count > 384307168202282325ul || (block = @new(count * 48ul)) == null)
            {
                cpar();
                return null;
            }
        }
        return (FenbeRex.Record121Bytes48*)block;
    }

    internal static unsafe FenbeRex.NativeGraphList* AllocStruct40J(FenbeRex.aTa* allocator, ulong count)
    {
        void* block = null;
        if (count != 0ul)
        {
            if (count > 461168601842738790ul || (block = @new(count * 40ul)) == null)
            {
                cpar();
                return null;
            }
        }
        return (FenbeRex.NativeGraphList*)block;
    }

    internal static unsafe FenbeRex.Record131Bytes80* AllocStruct80E(FenbeRex.NativeCellKey* allocator, ulong count)
    {
        void* block = null;
        if (count != 0ul)
        {
            if (count > 230584300921369395ul || (block = @new(count * 80ul)) == null)
            {
                cpar();
                return null;
            }
        }
        return (FenbeRex.Record131Bytes80*)block;
    }

    internal static unsafe FenbeRex.NativeCacheList* AllocStruct80F(FenbeRex.NativeFlagKey* allocator, ulong count)
    {
        void* block = null;
        if (count != 0ul)
        {
            if (count > 230584300921369395ul || (block = @new(count * 80ul)) == null)
            {
                cpar();
                return null;
            }
        }
        return (FenbeRex.NativeCacheList*)block;
    }

    /// <summary>
    /// The test subtracts first, which cannot overflow because value is at most ulong.MaxValue. For
    /// example, value ulong.MaxValue - 5 with addend 6 gives 5 &lt; 6, so the code returns the
    /// negative error code and leaves *result unwritten. On success it stores the sum and returns
    /// 0.
    /// </summary>
    internal static unsafe int AddUlongChecked(ulong* result, ulong value, ulong addend)
    {
        if (ulong.MaxValue - value < addend)
        {
            return -2147024362;
        }
        *result = value + addend;
        return 0;
    }

    /// <summary>
    /// These span methods return the span pointer unchanged. The text pointer is not read, so no
    /// characters are examined or copied.
    /// </summary>
    internal static unsafe FenbeRex.CharSpanY* SelfTY(FenbeRex.CharSpanY* span, char* text)
    {
        return span;
    }

    internal static unsafe FenbeRex.aTZ* SelfTZ(FenbeRex.aTZ* span, char* text)
    {
        return span;
    }

    internal static unsafe FenbeRex.aUa* SelfUa(FenbeRex.aUa* span, char* text)
    {
        return span;
    }

    internal static unsafe FenbeRex.aUb* SelfUb(FenbeRex.aUb* span, char* text)
    {
        return span;
    }

    internal static unsafe FenbeRex.aUc* SelfUc(FenbeRex.aUc* span, char* text)
    {
        return span;
    }

    internal static unsafe FenbeRex.aUd* SelfUd(FenbeRex.aUd* span, char* text)
    {
        return span;
    }

    internal static unsafe FenbeRex.aUe* SelfUe(FenbeRex.aUe* span, char* text)
    {
        return span;
    }

    internal static unsafe FenbeRex.aUf* SelfUf(FenbeRex.aUf* span, char* text)
    {
        return span;
    }

    internal static unsafe FenbeRex.aUg* SelfUg(FenbeRex.aUg* span, char* text)
    {
        return span;
    }

    internal static unsafe FenbeRex.aUh* SelfUh(FenbeRex.aUh* span, char* text)
    {
        return span;
    }

    internal static unsafe FenbeRex.aUi* SelfUi(FenbeRex.aUi* span, char* text)
    {
        return span;
    }

    internal static unsafe FenbeRex.aUj* SelfUj(FenbeRex.aUj* span, char* text)
    {
        return span;
    }

    internal static unsafe FenbeRex.aUk* SelfUk(FenbeRex.aUk* span, char* text)
    {
        return span;
    }

    internal static unsafe FenbeRex.aUl* SelfUl(FenbeRex.aUl* span, char* text)
    {
        return span;
    }

    internal static unsafe FenbeRex.aUm* SelfUm(FenbeRex.aUm* span, char* text)
    {
        return span;
    }

    internal static unsafe FenbeRex.aUn* SelfUn(FenbeRex.aUn* span, char* text)
    {
        return span;
    }

    internal static unsafe FenbeRex.aUo* SelfUo(FenbeRex.aUo* span, char* text)
    {
        return span;
    }

    internal static unsafe FenbeRex.aUp* SelfUp(FenbeRex.aUp* span, char* text)
    {
        return span;
    }

    internal static unsafe FenbeRex.aUq* SelfUq(FenbeRex.aUq* span, char* text)
    {
        return span;
    }

    internal static unsafe FenbeRex.aUr* SelfUr(FenbeRex.aUr* span, char* text)
    {
        return span;
    }

    internal static unsafe FenbeRex.aUs* SelfUs(FenbeRex.aUs* span, char* text)
    {
        return span;
    }

    internal static unsafe FenbeRex.aUt* SelfUt(FenbeRex.aUt* span, char* text)
    {
        return span;
    }

    internal static unsafe FenbeRex.aUu* SelfUu(FenbeRex.aUu* span, char* text)
    {
        return span;
    }

    /// <summary>
    /// A zero value is handled first, because the product is zero and the division below would
    /// otherwise divide by zero. For example, value 2^32 with factor 2^32 gives ulong.MaxValue /
    /// 2^32 = 2^32 - 1 &lt; 2^32, so the error code is returned and *result is left untouched.
    /// </summary>
    internal static unsafe int MultiplyUlongChecked(ulong* result, ulong value, ulong factor)
    {
        if (value == 0ul)
        {
            *result = 0ul;
            return 0;
        }
        if (ulong.MaxValue / value < factor)
        {
            return -2147024362;
        }
        *result = value * factor;
        return 0;
    }

    /// <summary>
    /// Signed variant of AddUlongChecked. For example, value 2147483640 with addend 10 gives
    /// int.MaxValue - value = 7, which is less than 10, so it returns the error code without
    /// writing *result.
    /// </summary>
    internal static unsafe int AddIntChecked(int* result, int value, int addend)
    {
        if (int.MaxValue - value < addend)
        {
            return -2147024362;
        }
        *result = value + addend;
        return 0;
    }

    /// <summary>
    /// Forwards the pointer to cyjp and does nothing else.
    /// </summary>
    internal static unsafe void ReleaseVoidPtrS(FenbeRex.VoidPtrS* pointer)
    {
        cyjp(pointer);
    }

    /// <summary>
    /// Because + binds tighter than &amp;, this computes (value + alignment - 1) &amp; ~(alignment
    /// - 1). For example, value 13 with alignment 8 gives 20 &amp; ~7 = 16, and an already aligned
    /// 16 stays 16. The mask gives a multiple of alignment only when alignment is a power of two.
    /// </summary>
    internal static int AlignUp(int value, uint alignment)
    {
        return value + (int)alignment - 1 & ~((int)alignment - 1);
    }

    /// <summary>
    /// Unsigned 32-bit variant. For example, value 4294967290 with addend 10 gives 5 &lt; 10, so
    /// the error code is returned and *result is left unwritten.
    /// </summary>
    internal static unsafe int AddUintChecked(uint* result, uint value, uint addend)
    {
        if (uint.MaxValue - value < addend)
        {
            return -2147024362;
        }
        *result = value + addend;
        return 0;
    }

    /// <summary>
    /// Returns the argument unchanged with no side effects; the methods that follow in this style
    /// behave the same way.
    /// </summary>
    internal static unsafe FenbeRex.NativeSlotSource* SelfAvs(FenbeRex.NativeSlotSource* value)
    {
        return value;
    }

    internal static unsafe FenbeRex.NativeRawIndex* SelfAxz(FenbeRex.NativeRawIndex* value)
    {
        return value;
    }

    internal static unsafe FenbeRex.NativeDescriptor* SelfPvD(FenbeRex.NativeDescriptor* value)
    {
        return value;
    }

    internal static unsafe FenbeRex.NativeRawCounter* SelfAvv(FenbeRex.NativeRawCounter* value)
    {
        return value;
    }

    internal static unsafe FenbeRex.NativeRawCounterRef* SelfAvC(FenbeRex.NativeRawCounterRef* value)
    {
        return value;
    }

    internal static unsafe FenbeRex.aab* SelfAab(FenbeRex.aab* value)
    {
        return value;
    }

    internal static unsafe bool* SelfBool(bool* value)
    {
        return value;
    }

    /// <summary>
    /// A null target skips the copy; source is passed through without a check. The completed flag
    /// is set only after coxm returns, so the finally block calls NoOpPointerCopy only when coxm
    /// throws, and the exception then keeps propagating. The owner argument is not read.
    /// </summary>
    internal static unsafe void CopyNodeRef(FenbeRex.CompareResult* owner, FenbeRex.NativeEntry* target, FenbeRex.NativeEntry* source)
    {
        bool completed = false;
        try
        {
            if (target != null)
            {
                coxm(target, source);
            }
            completed = true;
        }
        finally
        {
            if (!completed)
            {
                NoOpPointerCopy((void*)target, (void*)target);
            }
        }
    }

    internal static unsafe FenbeRex.NativeReference2* SelfAyY(FenbeRex.NativeReference2* value)
    {
        return value;
    }

    /// <summary>
    /// The allocator argument is ignored; only value is returned.
    /// </summary>
    internal static unsafe FenbeRex.aHB* SelfAHB(FenbeRex.aHB* value, FenbeRex.aMQ* allocator)
    {
        return value;
    }

    internal static unsafe FenbeRex.aID* SelfAID(FenbeRex.aID* value, FenbeRex.aNH* allocator)
    {
        return value;
    }

    internal static unsafe FenbeRex.aIJ* SelfAIJ(FenbeRex.aIJ* value, FenbeRex.aNL* allocator)
    {
        return value;
    }

    /// <summary>
    /// Always reports the two probes as unequal without reading them. MarshalAs U1 makes the bool
    /// cross native boundaries as a single byte.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool NeverEqual(FenbeRex.EqualityProbe* left, FenbeRex.EqualityProbe* right)
    {
        return false;
    }

    internal static unsafe FenbeRex.NativeBuffer2* SelfAvu(FenbeRex.NativeBuffer2* value)
    {
        return value;
    }

    internal static unsafe FenbeRex.axE* SelfAxE(FenbeRex.axE* value)
    {
        return value;
    }

    internal static unsafe FenbeRex.NativeDisposableRef* SelfAxA(FenbeRex.NativeDisposableRef* value)
    {
        return value;
    }

    internal static unsafe FenbeRex.NativeCounterBlock* SelfADm(FenbeRex.NativeCounterBlock* value)
    {
        return value;
    }

    internal static unsafe FenbeRex.NativeClearRef* SelfAxH(FenbeRex.NativeClearRef* value)
    {
        return value;
    }

    internal static unsafe FenbeRex.avD* SelfAvD(FenbeRex.avD* value)
    {
        return value;
    }

    internal static unsafe FenbeRex.avE* SelfAvE(FenbeRex.avE* value)
    {
        return value;
    }

    /// <summary>
    /// Copies the pointer value, not the bytes it points to, so afterwards both locations refer to
    /// the same buffer. Source is dereferenced only when target is non-null. The completed flag
    /// gates the finally block exactly as in CopyNodeRef.
    /// </summary>
    internal static unsafe void CopySbytePtr(FenbeRex.SbytePtrHolder* holder, sbyte** target, sbyte** source)
    {
        bool completed = false;
        try
        {
            if (target != null)
            {
                *target = *source;
            }
            completed = true;
        }
        finally
        {
            if (!completed)
            {
                NoOpPointerCopy((void*)target, (void*)target);
            }
        }
    }

    /// <summary>
    /// Does nothing; the holder and target are not read.
    /// </summary>
    internal static unsafe void NoOpSbytePtr(FenbeRex.SbytePtrHolder* holder, sbyte** target)
    {
    }

    internal static unsafe sbyte* SelfSbytePtr(sbyte* value)
    {
        return value;
    }

    /// <summary>
    /// Swaps one byte at each address through a temporary. If left and right are the same address,
    /// the byte is left unchanged.
    /// </summary>
    internal static unsafe void SwapSbyte(sbyte* left, sbyte* right)
    {
        sbyte temp = *left;
        *left = *right;
        *right = temp;
    }

    /// <summary>
    /// The char-pointer counterpart of CopySbytePtr. It copies only the pointer and reads source
    /// only when target is non-null.
    /// </summary>
    internal static unsafe void CopyCharPtr(FenbeRex.CharPtrHolder* holder, char** target, char** source)
    {
        bool completed = false;
        try
        {
            if (target != null)
            {
                *target = *source;
            }
            completed = true;
        }
        finally
        {
            if (!completed)
            {
                NoOpPointerCopy((void*)target, (void*)target);
            }
        }
    }

    internal static unsafe void NoOpCharPtr(FenbeRex.CharPtrHolder* holder, char** target)
    {
    }

    internal static unsafe char* SelfCharPtr(char* value)
    {
        return value;
    }

    internal static unsafe char* AllocChars(ulong count, char* hint)
    {
        void* block = null;
        if (count != 0ul)
        {
            if (count > 9223372036854775807ul || (block = @new(count * 2ul)) == null)
            {
                cpar();
                return null;
            }
        }
        return (char*)block;
    }

    internal static unsafe FenbeRex.NativeSlotSource* SelfAvsB(FenbeRex.NativeSlotSource* value)
    {
        return value;
    }

    /// <summary>
    /// Passes value to cowg; the allocator argument is not read.
    /// </summary>
    internal static unsafe void FreeAvs(FenbeRex.aLG* allocator, FenbeRex.NativeSlotSource* value)
    {
        cowg(value);
    }

    internal static unsafe FenbeRex.NativeRawRecord* SelfDc(FenbeRex.NativeRawRecord* value)
    {
        return value;
    }

    /// <summary>
    /// Does nothing with either argument.
    /// </summary>
    internal static unsafe void NoOpDc(FenbeRex.aLH* allocator, FenbeRex.NativeRawRecord* value)
    {
    }

    internal static unsafe FenbeRex.NativeRawIndex* SelfAxzB(FenbeRex.NativeRawIndex* value)
    {
        return value;
    }

    /// <summary>
    /// Does nothing with either argument.
    /// </summary>
    internal static unsafe void NoOpAxz(FenbeRex.aLI* allocator, FenbeRex.NativeRawIndex* value)
    {
    }

    internal static unsafe FenbeRex.NativeRawCounter* SelfAvvB(FenbeRex.NativeRawCounter* value)
    {
        return value;
    }

    /// <summary>
    /// Passes value to cowj; the allocator argument is not read.
    /// </summary>
    internal static unsafe void FreeAvv(FenbeRex.aLK* allocator, FenbeRex.NativeRawCounter* value)
    {
        cowj(value);
    }

    internal static unsafe FenbeRex.NativeRawCounterRef* SelfAvCB(FenbeRex.NativeRawCounterRef* value)
    {
        return value;
    }

    /// <summary>
    /// Returns value unchanged; the allocator argument is ignored.
    /// </summary>
    internal static unsafe FenbeRex.aHd* SelfAHd(FenbeRex.aHd* value, FenbeRex.aRI* allocator)
    {
        return value;
    }
}
