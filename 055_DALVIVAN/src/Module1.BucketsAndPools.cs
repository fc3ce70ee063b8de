/*
 * Provides the low-level pointer helpers that Module1's native container code uses to allocate,
 * free, address and copy raw memory. Almost every object is reached through a pointer whose first
 * eight bytes hold another address, and most accessors here either read or write that word or add
 * a fixed offset to it. The allocators check a count against a fixed ceiling, multiply it by the
 * element size and call @new. A zero count yields null without allocating, while a count over the
 * ceiling or a failed @new calls cpar and yields null. The freeing helpers hand blocks straight to
 * delete. A final group manages GCHandle slots (allocate, then set a target, then free and zero)
 * and adds runtime-state setters, a DataTable column test and a native string reader.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using FenbeRex;

internal partial class Module1
{
    /// <summary>
    /// Views the block reference as an Arena and passes it to the five-argument a overload with a
    /// false flag and the shared bqya value, then returns the slot so the call can be chained.
    /// FillArenaTableSlot makes the same call with an Arena that is already typed.
    /// </summary>
    internal static unsafe TableSlot2* FillTableSlot(BlockRef3* blockRef, TableSlot2* slot, NativeBlock02* block)
    {
        a((Arena*)blockRef, slot, false, block, bqya);
        return slot;
    }

    /// <summary>
    /// Treats the buffer's first word as the base of an array of eight-byte entries and returns the
    /// address of entry index. With a base of 0x1000 and index 3, the result is 0x1000 + 24 =
    /// 0x1018. Nothing checks index against the buffer's length.
    /// </summary>
    internal static unsafe NativeBlock02* ElementPointerAt(BtbHandle* buffer, ulong index)
    {
        return (NativeBlock02*)((long)(index * 8uL) + *(long*)buffer);
    }

    /// <summary>
    /// Writes the pointer that the two-argument a overload returns into the cursor's first word,
    /// and returns the cursor so it can be initialized within one expression.
    /// </summary>
    internal static unsafe Cursor* StoreElementPointer(Container2* container, Cursor* cursor, NativeBlock02* block)
    {
        *(long*)cursor = (long)a(container, block);
        return cursor;
    }

    /// <summary>
    /// This getter and the two after it read the container's leading address and add 0, 8 or 16
    /// bytes, which gives the first, second and third pointer-sized fields of the structure it
    /// points to.
    /// </summary>
    internal static unsafe Record14Bytes64** GetFirstBlockPointer(Container2* container)
    {
        return (Record14Bytes64**)*(long*)container;
    }

    internal static unsafe Record14Bytes64** GetEndBlockPointer(Container2* container)
    {
        // Offset 16 is the third eight-byte field. If that layout changes, the offsets in these
        // three getters must change together.
        return (Record14Bytes64**)(*(long*)container + 16L);
    }

    internal static unsafe Record14Bytes64** GetSecondBlockPointer(Container2* container)
    {
        return (Record14Bytes64**)(*(long*)container + 8L);
    }

    internal static unsafe Handle* PassHandleThrough(Source* source, Handle* handle)
    {
        return handle;
    }

    internal static unsafe Wrapper* IdentityWrapper(Wrapper* wrapper)
    {
        return wrapper;
    }

    /// <summary>
    /// Frees the block whose address sits in the holder's first word. The holder keeps the stale
    /// address afterwards, so releasing it again would hand delete the same block twice.
    /// </summary>
    internal static unsafe void ReleaseHolderBuffer(Record15Bytes16* holder)
    {
        delete(*(long*)holder);

    }

    internal static unsafe Chunk* SelectChunkTarget(Record15Bytes16* holder, Chunk* chunk)
    {
        return chunk;
    }
    /// <summary>
    /// The block goes to delete as a whole, whatever count is passed. It should therefore come from
    /// a single allocation such as AllocateChunkBlocks.
    /// </summary>
    internal static unsafe void FreeChunkBlock(Chunk* chunk, Record14Bytes64* block, ulong count)
    {
        delete((void*)block);
    }

    internal static unsafe Record14Bytes64** BlockAsPointerArray(Record14Bytes64* block)
    {
        return (Record14Bytes64**)block;
    }

    /// <summary>
    /// Stores the block address in the cursor's first word. GetCursorTailPointer later offsets from
    /// this value, so the cursor must be set before that call.
    /// </summary>
    internal static unsafe Cursor* SetCursorBlock(Cursor* cursor, Record14Bytes64* block, Record16Bytes16* tag)
    {
        *(long*)cursor = (long)block;
        return cursor;
    }

    /// <summary>
    /// Adds 32 bytes to the block address held in the cursor, reaching the fifth eight-byte word of
    /// a Record14Bytes64 block, which the allocators size at 64 bytes. A cursor holding 0x2000
    /// yields 0x2020.
    /// </summary>
    internal static unsafe Tail* GetCursorTailPointer(Cursor* cursor)
    {
        return (Tail*)(*(long*)cursor + 32L);
    }

    internal static unsafe NativeBlock43* ResetIterator(NativeBlock43* iterator)
    {
        // Passes the iterator, viewed as a Node, to ddnp and returns the same iterator so the
        // reset can be used inline.
        ddnp((Node*)iterator);
        return iterator;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IteratorsEqual(NativeBlock43* left, NativeBlock43* right)
    {
        // Two iterators compare equal when their leading words, the block addresses set by
        // SetIteratorBlock or zeroed by ClearIterator, are identical. No other bytes are compared.
        return *(long*)left == *(long*)right;
    }

    /// <summary>
    /// Reads back the block address that SetNodeBlock stores, or zero after ClearNode.
    /// </summary>
    internal static unsafe Record14Bytes64* ReadNodeBlock(Node* node)
    {
        return (Record14Bytes64*)*(long*)node;
    }

    internal static unsafe void CopySlotsNoOp(Allocator* allocator, Slot* target, Slot* source)
    {
    }

    internal static unsafe Bucket* BucketSelf(Bucket* bucket)
    {
        return bucket;
    }

    internal static unsafe Pool2* SelectPool(Origin* origin, Pool2* pool)
    {
        return pool;
    }

    internal static unsafe TableSlot2* FillArenaTableSlot(Arena* arena, TableSlot2* slot, NativeBlock02* block)
    {
        a(arena, slot, false, block, bqya);
        return slot;
    }

    /// <summary>
    /// Follows the same pattern as StoreElementPointer, but the a result comes from an Arena and
    /// lands in the position's first word.
    /// </summary>
    internal static unsafe NativeBlock15* StoreArenaPosition(Arena* arena, NativeBlock15* position, NativeBlock02* block)
    {
        *(long*)position = (long)a(arena, block);
        return position;
    }

    internal static unsafe Handle* ResolveReferenceHandle(Reference* reference, Handle* handle)
    {
        return handle;
    }

    /// <summary>
    /// Writes the slot address into the range's first word. SpanStart reads it back, and
    /// SpanDistance subtracts a span's word from it.
    /// </summary>
    internal static unsafe Range* SetRangeSlot(Range* range, Slot* slot, ArrayTag* tag)
    {
        *(long*)range = (long)slot;
        return range;
    }

    internal static unsafe void NoOpBufferCopy(BtbHandle* buffer, NativeBlock02* target, NativeBlock02* source)
    {
    }

    internal static unsafe Tail* TailSelf(Tail* tail)
    {
        return tail;
    }

    /// <summary>
    /// Reinterprets the tail address as an element pointer without any offset, so the result
    /// addresses the same bytes that the tail getters produced.
    /// </summary>
    internal static unsafe NativeBlock02* TailAsElementPointer(Container2* container, Tail* tail)
    {
        return (NativeBlock02*)tail;
    }

    internal static unsafe void NoOpSourceHandle(Source* source, Handle* handle)
    {
    }

    internal static unsafe void NoOpHolderChunk(Record15Bytes16* holder, Chunk* chunk)
    {
    }

    /// <summary>
    /// ReleaseHolderBuffer frees the address stored inside the holder; this method instead frees
    /// the block passed in and leaves the holder's contents as they were.
    /// </summary>
    internal static unsafe void FreeHolderBlock(Record15Bytes16* holder, Record14Bytes64* block)
    {
        delete((void*)block);

    }

    internal static unsafe Chunk* ChunkSelf(Chunk* chunk)
    {
        return chunk;
    }

    internal static unsafe void FreeStoreBlock(Store* store, Record14Bytes64* block, ulong count)
    {
        delete((void*)block);
    }

    /// <summary>
    /// Iterators share the cursor layout, with the block address in the first word.
    /// GetIteratorTailPointer's 32-byte offset and IteratorsEqual both rely on this store.
    /// </summary>
    internal static unsafe NativeBlock43* SetIteratorBlock(NativeBlock43* iterator, Record14Bytes64* block, Record16Bytes16* tag)
    {
        *(long*)iterator = (long)block;
        return iterator;
    }

    internal static unsafe Tail* GetIteratorTailPointer(NativeBlock43* iterator)
    {
        // Same arithmetic as GetCursorTailPointer: an iterator holding 0x3000 yields 0x3020.
        return (Tail*)(*(long*)iterator + 32L);
    }

    /// <summary>
    /// 768614336404564650 is the largest ulong divided by 24, the ceiling the 24-byte Slot
    /// allocators check. Any count up to it times 24 stays below 2^64.
    /// </summary>
    internal static unsafe ulong AllocatorMaxCount(Allocator* allocator)
    {
        return 768614336404564650uL;
    }

    internal static unsafe Pool2* PoolSelf(Pool2* pool)
    {
        return pool;
    }
    /// <summary>
    /// Releases slot storage from AllocatePoolSlots or AllocateBucketSlots. The count does not
    /// affect the release.
    /// </summary>
    internal static unsafe void FreePoolSlot(Pool2* pool, Slot* slot, ulong count)
    {
        delete((void*)slot);
    }

    internal static unsafe NativeBlock02* ArenaPointerSelf(Arena* arena, NativeBlock02* block)
    {
        return block;

    }

    internal static unsafe Span* SetSpanSlot(Span* span, Slot* slot, ArrayTag* tag)
    {
        *(long*)span = (long)slot;
        return span;
    }

    internal static unsafe ulong BufferMaxCount(BtbHandle* buffer)
    {
        // 2305843009213693951 is 2^61 − 1, the largest ulong divided by 8, which matches the
        // eight-byte entry size of the pointer allocators.
        return 2305843009213693951uL;
    }

    internal static unsafe Store* StoreSelf(Store* store)
    {
        return store;
    }

    internal static unsafe Node* SetNodeBlock(Node* node, Record14Bytes64* block, Record16Bytes16* tag)
    {
        *(long*)node = (long)block;
        return node;
    }
    internal static unsafe void FreeBucketSlot(Bucket* bucket, Slot* slot, ulong count)
    {
        delete((void*)slot);
    }

    internal static unsafe Slot* AllocatePoolSlots(Pool2* pool, ulong count)
    {
        void* result = null;
        if (count != 0)
        {
            // The || short-circuits, so @new runs only after the ceiling check passes. result is
            // assigned inside the condition and keeps that value on success.
            if (768614336404564650uL < count || (result = @new(count * 24uL)) == null)
            {
                cpar();
                return null;
            }
        }

        return (Slot*)result;

    }

    internal static unsafe ulong PoolSlotLimit(Pool2* pool)
    {
        return 768614336404564650uL;
    }

    internal static unsafe NativeBlock02* BlockIdentity(NativeBlock02* block)
    {
        return block;
    }

    /// <summary>
    /// Uses the same zero, ceiling and failure handling as AllocatePoolSlots, but for eight-byte
    /// entries. Four entries request 32 bytes, and counts above 2^61 − 1 are refused because count
    /// * 8 would no longer fit in 64 bits.
    /// </summary>
    internal static unsafe NativeBlock02* AllocateHandleSetEntries(HandleSet* handleSet, ulong count)
    {
        void* result = null;
        if (count != 0)
        {
            if (2305843009213693951uL < count || (result = @new(count * 8uL)) == null)
            {
                cpar();
                return null;
            }
        }

        return (NativeBlock02*)result;

    }

    internal static unsafe ulong HandleSetMaxCount(HandleSet* handleSet)
    {
        return 2305843009213693951uL;
    }

    /// <summary>
    /// Matches AllocatePoolSlots step for step, using the same 24-byte element size and the same
    /// ceiling.
    /// </summary>
    internal static unsafe Slot* AllocateBucketSlots(Bucket* bucket, ulong count)
    {
        void* result = null;
        if (count != 0)
        {
            if (768614336404564650uL < count || (result = @new(count * 24uL)) == null)
            {
                cpar();
                return null;
            }
        }

        return (Slot*)result;

    }

    internal static unsafe ulong BucketMaxCount(Bucket* bucket)
    {
        return 768614336404564650uL;
    }

    /// <summary>
    /// Eight-byte pointer allocation again. QueueMaxCount and QueueSlotLimit report the same
    /// ceiling this check uses.
    /// </summary>
    internal static unsafe NativeBlock02* AllocateQueuePointers(NativeHandle* handle, ulong count)
    {
        void* result = null;
        if (count != 0)
        {
            if (2305843009213693951uL < count || (result = @new(count * 8uL)) == null)
            {
                cpar();
                return null;
            }
        }

        return (NativeBlock02*)result;

    }

    internal static unsafe ulong QueueMaxCount(NativeHandle* handle)
    {
        return 2305843009213693951uL;
    }

    internal static unsafe ulong BucketSlotLimit(Bucket* bucket)
    {
        return 768614336404564650uL;
    }

    internal static unsafe ulong QueueSlotLimit(NativeHandle* handle)
    {
        return 2305843009213693951uL;
    }

    /// <summary>
    /// Allocates 64-byte blocks under a ceiling of 2^58 − 1, the largest ulong divided by 64. Three
    /// blocks request 192 bytes, and any count past the ceiling goes to cpar and returns null.
    /// </summary>
    internal static unsafe Record14Bytes64* AllocateChunkBlocks(Chunk* chunk, ulong count)
    {
        void* result = null;
        if (count != 0)
        {
            if (288230376151711743uL < count || (result = @new(count * 64uL)) == null)
            {
                cpar();
                return null;
            }
        }

        return (Record14Bytes64*)result;

    }

    /// <summary>
    /// Identical to AllocateChunkBlocks. StoreMaxCountA and StoreMaxCountB report its ceiling.
    /// </summary>
    internal static unsafe Record14Bytes64* AllocateStoreBlocks(Store* store, ulong count)
    {
        void* result = null;
        if (count != 0)
        {
            if (288230376151711743uL < count || (result = @new(count * 64uL)) == null)
            {
                cpar();
                return null;
            }
        }

        return (Record14Bytes64*)result;

    }

    internal static unsafe Tail* TailIdentity(Tail* tail)
    {
        return tail;
    }

    internal static unsafe void ClearChunkTail(Chunk* chunk, Tail* tail)
    {
        // Calls csfm on the tail with a zero argument. The chunk only selects this overload.
        csfm(tail, 0u);
    }

    internal static unsafe Slot* SlotSelf(Slot* slot)
    {
        return slot;
    }
    /// <summary>
    /// Copies source into target through csfl. The done flag lets the finally block tell a normal
    /// exit from an exception thrown inside csfl, and only in that case is NoOpPointerCopy called
    /// before the exception keeps propagating. saved and target hold the same address, since target
    /// is never reassigned.
    /// </summary>
    internal static unsafe void CopyPoolSlotRange(Pool2* pool, Slot* target, Slot* source)
    {
        Slot* saved = target;
        bool done = false;
        try
        {
            // A null target is accepted and skips the copy. done is still set, so the finally
            // block does nothing.
            if (target != null)
            {
                csfl(target, source);
            }

            done = true;
        }

        finally
        {
            if (!done)
            {
                NoOpPointerCopy((void*)saved, (void*)target);
            }

        }
    }
    /// <summary>
    /// Same guarded csfl copy as CopyPoolSlotRange.
    /// </summary>
    internal static unsafe void CopyPoolSlotRangeSafe(Pool2* pool, Slot* target, Slot* source)
    {
        Slot* saved = target;
        bool done = false;
        try
        {
            if (target != null)
            {
                csfl(target, source);
            }

            done = true;
        }

        finally
        {
            if (!done)
            {
                NoOpPointerCopy((void*)saved, (void*)target);
            }

        }
    }

    internal static unsafe NativeBlock02* PointerSelf(NativeBlock02* block)
    {
        return block;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ChunksDiffer(Chunk* left, Chunk* right)
    {
        // Always reports that the chunks do not differ, consistent with ChunksEqual always
        // reporting them equal, so code branching on either never takes the differing path.
        return false;
    }

    internal static unsafe NativeBlock02* TailAsPointer(Tail* tail)
    {
        return (NativeBlock02*)tail;
    }

    internal static unsafe Record14Bytes64** BlockPointerSelf(Record14Bytes64** blocks)
    {
        return blocks;
    }

    internal static unsafe void NoOpChunkBlockPointer(Chunk* chunk, Record14Bytes64** blocks)
    {
    }

    /// <summary>
    /// Allocates exactly as AllocatePoolSlots does, whatever hint points to.
    /// </summary>
    internal static unsafe Slot* AllocateSlotsCount(ulong count, Slot* hint)
    {
        void* result = null;
        if (count != 0)
        {
            if (768614336404564650uL < count || (result = @new(count * 24uL)) == null)
            {
                cpar();
                return null;
            }
        }

        return (Slot*)result;

    }

    internal static unsafe NativeBlock02* AllocatePointerSlots(ulong count, NativeBlock02* hint)
    {
        void* result = null;
        if (count != 0)
        {
            if (2305843009213693951uL < count || (result = @new(count * 8uL)) == null)
            {
                cpar();
                return null;
            }
        }

        return (NativeBlock02*)result;

    }

    /// <summary>
    /// Copies one eight-byte block address from source to target inside the same guard as the slot
    /// copies. When target is null, nothing is written and source is never read.
    /// </summary>
    internal static unsafe void CopyChunkBlockPointer(Chunk* chunk, Record14Bytes64** target, Record14Bytes64** source)
    {
        Record14Bytes64** saved = target;
        bool done = false;
        try
        {
            if (target != null)
            {
                *(long*)target = *(long*)source;
            }

            done = true;
        }

        finally
        {
            if (!done)
            {
                NoOpPointerCopy((void*)saved, (void*)target);
            }

        }
    }

    internal static unsafe Record14Bytes64* AllocateBlocks(ulong count, Record14Bytes64* hint)
    {
        void* result = null;
        if (count != 0)
        {
            if (288230376151711743uL < count || (result = @new(count * 64uL)) == null)
            {
                cpar();
                return null;
            }
        }

        return (Record14Bytes64*)result;

    }

    internal static unsafe void NoOpArenaFlag(Arena* arena, BindFlag flag)
    {
    }

    /// <summary>
    /// Views the position as a Cell, passes it to b and returns the position for chaining.
    /// </summary>
    internal static unsafe NativeBlock15* ResetPosition(NativeBlock15* position)
    {
        b((Cell*)position);
        return position;
    }
    internal static unsafe void ClearStoreTail(Store* store, Tail* tail)
    {
        csfm(tail, 0u);
    }

    internal static unsafe Slot* SlotIdentity(Slot* slot)
    {
        return slot;
    }
    /// <summary>
    /// Another guarded csfl copy. The Bucket argument only picks the overload.
    /// </summary>
    internal static unsafe void CopyBucketSlotRange(Bucket* bucket, Slot* target, Slot* source)
    {
        Slot* saved = target;
        bool done = false;
        try
        {
            if (target != null)
            {
                csfl(target, source);
            }

            done = true;
        }

        finally
        {
            if (!done)
            {
                NoOpPointerCopy((void*)saved, (void*)target);
            }

        }
    }

    internal static unsafe Slot* GetSlotIdentity(Slot* slot)
    {
        return slot;
    }
    internal static unsafe void CopyBucketSlotRangeSafe(Bucket* bucket, Slot* target, Slot* source)
    {
        Slot* saved = target;
        bool done = false;
        try
        {
            if (target != null)
            {
                csfl(target, source);
            }

            done = true;
        }

        finally
        {
            if (!done)
            {
                NoOpPointerCopy((void*)saved, (void*)target);
            }

        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ChunksEqual(Chunk* left, Chunk* right)
    {
        // Always true, so any two chunks are treated as interchangeable.
        return true;
    }

    internal static unsafe Result CreateMark(Slot* first, Slot* last)
    {
        // Returns a default Result whatever first and last are.
        Result result = default(Result);
        return result;
    }

    internal static unsafe void NoOpStoreBlockPointer(Store* store, Record14Bytes64** blocks)
    {
    }

    internal static unsafe Slot* ComputeSlotRange(Slot* first, Slot* last, Slot* destination, Pool2* pool)
    {
        Result mark = default(Result);
        // Forwards to the six-argument a overload with a zero long and a default Result, so
        // callers need not build those themselves. The pointer that a returns is passed straight
        // back.
        return a(first, last, destination, pool, 0L, mark);
    }

    internal static unsafe NativeBlock02* ComputePointerRange(NativeBlock02* first, NativeBlock02* last, NativeBlock02* destination, HandleSet* handleSet)
    {
        Result mark = default(Result);
        // Same forwarding as ComputeSlotRange, for eight-byte entries and a HandleSet.
        return a(first, last, destination, handleSet, 0L, mark);
    }

    internal static unsafe Record14Bytes64** BlockPointerIdentity(Record14Bytes64** blocks)
    {
        return blocks;
    }

    /// <summary>
    /// Guarded eight-byte address copy, the Store counterpart of CopyChunkBlockPointer.
    /// </summary>
    internal static unsafe void CopyStoreBlockPointer(Store* store, Record14Bytes64** target, Record14Bytes64** source)
    {
        Record14Bytes64** saved = target;
        bool done = false;
        try
        {
            if (target != null)
            {
                *(long*)target = *(long*)source;
            }

            done = true;
        }

        finally
        {
            if (!done)
            {
                NoOpPointerCopy((void*)saved, (void*)target);
            }

        }
    }

    internal static unsafe void FreeDisposerBlock(Disposer* disposer, Record14Bytes64* block)
    {
        delete((void*)block);

    }

    [SpecialName]
    internal static unsafe Store* CombineStores(Store* left, Store* right)
    {
        // Yields left unchanged whatever right holds.
        return left;
    }

    internal static unsafe NativeBlock43* ClearIterator(NativeBlock43* iterator)
    {
        *(long*)iterator = 0L;
        return iterator;
    }

    internal static unsafe NativeBlock43* ResetIteratorNode(NativeBlock43* iterator)
    {
        // Views the iterator as a Node, passes it to b and returns the iterator.
        b((Node*)iterator);
        return iterator;
    }
    internal static unsafe void CopyBucketSlotRangeChecked(Bucket* bucket, Slot* target, Slot* source)
    {
        Slot* saved = target;
        bool done = false;
        try
        {
            if (target != null)
            {
                csfl(target, source);
            }

            done = true;
        }

        finally
        {
            if (!done)
            {
                NoOpPointerCopy((void*)saved, (void*)target);
            }

        }
    }

    internal static unsafe ulong ArenaMaxCount(Arena* arena)
    {
        return 461168601842738790uL;
    }

    internal static unsafe long SpanDistance(Range* range, Span* span)
    {
        // Subtracts the two leading addresses and divides by 24, the Slot size the allocators use,
        // to get an element count. A range at 0x1078 and a span at 0x1000 are 120 bytes apart, so
        // the result is 5. A range that starts before the span gives a negative count, and
        // division truncates toward zero.
        return (*(long*)range - *(long*)span) / 24L;
    }

    internal static unsafe Node* ClearNode(Node* node)
    {
        *(long*)node = 0L;
        return node;
    }

    internal static unsafe ulong HeapMaxCount(Heap* heap)
    {
        return 461168601842738790uL;
    }

    internal static unsafe long SpanLength(Span* left, Span* right)
    {
        // Counts slots from right up to left in 24-byte units, so the later span must come first
        // for a positive length.
        return (*(long*)left - *(long*)right) / 24L;
    }

    internal static unsafe ulong StackMaxCount(SlotPool* pool)
    {
        return 461168601842738790uL;
    }

    internal static unsafe void NoOpSpanCopy(Span* target, Span* source)
    {
    }

    internal static unsafe ulong StackSlotLimit(SlotPool* pool)
    {
        return 461168601842738790uL;
    }

    internal static unsafe Tail* TailPassThrough(Tail* tail)
    {
        return tail;
    }

    internal static unsafe void ClearStoreTailChecked(Store* store, Tail* tail)
    {
        csfm(tail, 0u);
    }
    internal static unsafe void CopyBucketSlotRangeGuarded(Bucket* bucket, Slot* target, Slot* source)
    {
        Slot* saved = target;
        bool done = false;
        try
        {
            if (target != null)
            {
                csfl(target, source);
            }

            done = true;
        }

        finally
        {
            if (!done)
            {
                NoOpPointerCopy((void*)saved, (void*)target);
            }

        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool StoresMatch(Store* left, Store* right)
    {
        return true;
    }
    internal static unsafe void ClearPoolSlots(Pool2* pool, Slot* slot)
    {
        // Calls csfo on the slot with a zero argument. ClearBucketSlots and ClearBucketSlotsAlt
        // make the same call.
        csfo(slot, 0u);
    }

    internal static unsafe Entry* ArenaGuardEntry(Arena* arena, BindFlag flag, NativeBlock02* block)
    {
        // Views the arena as a Guard and returns the Entry pointer from the two-argument a
        // overload. The flag does not change the call.
        return a((Guard*)arena, block);
    }

    internal static unsafe NativeBlock15* PositionSelf(NativeBlock15* position)
    {
        return position;
    }

    internal static unsafe NativeBlock15* PositionSelfAlt(NativeBlock15* position)
    {
        return position;
    }

    internal static unsafe void NoOpStoreBlockArray(Store* store, Record14Bytes64** blocks)
    {
    }

    internal static unsafe Slot* SlotSelfC(Slot* slot)
    {
        return slot;
    }

    internal static unsafe Slot* ComputeSlotRangeAlt(Slot* first, Slot* last, Slot* destination, Pool2* pool)
    {
        Result mark = default(Result);
        // Same forwarding as ComputeSlotRange: zero long, default Result.
        return a(first, last, destination, pool, 0L, mark);
    }

    internal static unsafe Slot** StoreSlotPointer(Slot** target, Slot* slot)
    {
        *(long*)target = (long)slot;
        return target;
    }

    internal static unsafe NativeBlock02* PointerIdentity(NativeBlock02* block)
    {
        return block;
    }

    internal static unsafe NativeBlock02* ComputePointerRangeAlt(NativeBlock02* first, NativeBlock02* last, NativeBlock02* destination, HandleSet* handleSet)
    {
        Result mark = default(Result);
        return a(first, last, destination, handleSet, 0L, mark);
    }

    internal static unsafe NativeBlock02** StorePointerValue(NativeBlock02** target, NativeBlock02* block)
    {
        *(long*)target = (long)block;
        return target;
    }

    internal static unsafe void CopyStoreBlockPointerChecked(Store* store, Record14Bytes64** target, Record14Bytes64** source)
    {
        Record14Bytes64** saved = target;
        bool done = false;
        try
        {
            if (target != null)
            {
                *(long*)target = *(long*)source;
            }

            done = true;
        }

        finally
        {
            if (!done)
            {
                NoOpPointerCopy((void*)saved, (void*)target);
            }

        }
    }

    internal static unsafe ulong ContainerMaxCount(Container2* container)
    {
        // Reports the same 2^58 − 1 ceiling that the 64-byte block allocators check.
        return 288230376151711743uL;
    }

    internal static unsafe Cursor* ResetCursorNode(Cursor* cursor)
    {
        // Views the cursor as a Node, passes it to b and returns the cursor.
        b((Node*)cursor);
        return cursor;
    }

    internal static unsafe Slot* SpanStart(Range* range)
    {
        // Reads back the slot address that SetRangeSlot stored.
        return (Slot*)*(long*)range;
    }

    internal static unsafe ulong ChunkMaxCount(Chunk* chunk)
    {
        return 288230376151711743uL;
    }

    internal static unsafe ulong StoreMaxCountA(Store* store)
    {
        return 288230376151711743uL;
    }

    internal static unsafe ulong StoreMaxCountB(Store* store)
    {
        return 288230376151711743uL;
    }
    internal static unsafe void SortSlotRange(Slot* first, Slot* last, Comparer2 comparer)
    {
        // Passes first, last and the comparer to the four-argument a overload with a zero long.
        // SortSlotRangeAlt makes the same call through b.
        a(first, last, comparer, 0L);
    }

    internal static unsafe Record14Bytes64* BlockFromContainer(Container2* container, Record14Bytes64* block, Tail* tail)
    {
        return block;
    }

    internal static unsafe void ClearBucketSlots(Bucket* bucket, Slot* slot)
    {
        csfo(slot, 0u);
    }

    internal static unsafe Slot* NullSlot(Slot* slot)
    {
        return null;
    }

    internal static unsafe NativeBlock02* NullPointer(NativeBlock02* block)
    {
        return null;
    }
    internal static unsafe void FreeGuardEntry(Guard* guard, Entry* entry)
    {
        // Frees an entry such as the one ArenaGuardEntry returns. The guard only selects the
        // overload.
        delete((void*)entry);

    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool SlotsCompare(Comparer2* comparer, Slot* left, Slot* right)
    {
        // The result comes from csfi alone, the same test SwapSlotsSorted applies.
        return csfi(left, right);
    }
    internal static unsafe void MoveSlot(Slot* target, Slot* source)
    {
        // Hands target and source to ddov, the call SwapSlotsSorted makes when csfi holds for a
        // pair.
        ddov(target, source);
    }

    internal static unsafe long* NullLongPointer(Slot* slot)
    {
        return null;
    }

    internal static unsafe Cursor* CursorSelf(Cursor* cursor)
    {
        return cursor;
    }

    internal static unsafe Cursor* CursorSelfAlt(Cursor* cursor)
    {
        return cursor;
    }
    internal static unsafe void CopyChunkTailChecked(Chunk* chunk, Tail* target, Tail* source)
    {
        Tail* saved = target;
        bool done = false;
        try
        {
            if (target != null)
            {
                // Guarded copy like the slot variants, but for tails through csfp.
                csfp(target, source);
            }

            done = true;
        }

        finally
        {
            if (!done)
            {
                NoOpPointerCopy((void*)saved, (void*)target);
            }

        }
    }
    internal static unsafe void ClearBucketSlotsAlt(Bucket* bucket, Slot* slot)
    {
        csfo(slot, 0u);
    }
    internal static unsafe void CopyPoolSlotRangeChecked(Pool2* pool, Slot* target, Slot* source)
    {
        Slot* saved = target;
        bool done = false;
        try
        {
            if (target != null)
            {
                csfl(target, source);
            }

            done = true;
        }

        finally
        {
            if (!done)
            {
                NoOpPointerCopy((void*)saved, (void*)target);
            }

        }
    }
    internal static unsafe void SwapSlotsSorted(Slot* first, Slot* second, Slot* third, Comparer2 comparer)
    {
        // Follows a three-element sorting network: first test the first pair, then the last pair,
        // then the first pair again. If csfi tests whether its first argument belongs before the
        // second and ddov exchanges them, values 3, 1, 2 become 1, 3, 2, then 1, 2, 3, and the
        // final test finds 2 not before 1.
        if (csfi(second, first))
        {
            ddov(second, first);
        }

        if (csfi(third, second))
        {
            ddov(third, second);
            // Only a change to the middle slot can put the first pair out of order again, so this
            // recheck runs only inside the second branch.
            if (csfi(second, first))
            {
                ddov(second, first);
            }

        }

    }

    internal static unsafe Slot** SlotPointerSelf(Slot** slots)
    {
        return slots;
    }

    internal static unsafe Slot* SlotSelfD(Slot* slot)
    {
        return slot;
    }
    internal static unsafe void SortSlotRangeAlt(Slot* first, Slot* last, Comparer2 comparer)
    {
        b(first, last, comparer, 0L);
    }
    internal static unsafe void CopyStoreTailChecked(Store* store, Tail* target, Tail* source)
    {
        Tail* saved = target;
        bool done = false;
        try
        {
            if (target != null)
            {
                // Same guarded csfp tail copy, keyed on a Store.
                csfp(target, source);
            }

            done = true;
        }

        finally
        {
            if (!done)
            {
                NoOpPointerCopy((void*)saved, (void*)target);
            }

        }
    }

    internal static unsafe Slot* SlotSelfE(Slot* slot)
    {
        return slot;
    }
    internal static unsafe void CopyBucketSlotRangeAlt(Bucket* bucket, Slot* target, Slot* source)
    {
        Slot* saved = target;
        bool done = false;
        try
        {
            if (target != null)
            {
                csfl(target, source);
            }

            done = true;
        }

        finally
        {
            if (!done)
            {
                NoOpPointerCopy((void*)saved, (void*)target);
            }

        }
    }
    internal static unsafe void CopyStoreTailGuarded(Store* store, Tail* target, Tail* source)
    {
        Tail* saved = target;
        bool done = false;
        try
        {
            if (target != null)
            {
                csfp(target, source);
            }

            done = true;
        }

        finally
        {
            if (!done)
            {
                NoOpPointerCopy((void*)saved, (void*)target);
            }

        }
    }
    internal static unsafe void CopyBucketSlotRangeSafeAlt(Bucket* bucket, Slot* target, Slot* source)
    {
        Slot* saved = target;
        bool done = false;
        try
        {
            if (target != null)
            {
                csfl(target, source);
            }

            done = true;
        }

        finally
        {
            if (!done)
            {
                NoOpPointerCopy((void*)saved, (void*)target);
            }

        }
    }

    internal static unsafe Slot* SlotIdentityC(Slot* slot)
    {
        return slot;
    }

    internal static unsafe void InitializeRuntimeState()
    {
        // cxyg runs before gxn is set, so gxn becomes true only if cxyg returns without throwing.
        // ResetRuntimeState performs the identical two steps.
        cxyg();
        gxn = true;
    }

    internal static unsafe int LoadFormIcon(Form2* form, uint resourceId)
    {
        // Keeps only the low 16 bits of resourceId, so 0x10065 becomes 0x65. That value is used
        // both to locate the resource module, with resource type 2 (the Win32 bitmap type), and to
        // load the bitmap. The resulting handle goes to crxt with the form viewed as a Window2,
        // and crxt's int result is returned.
        long num = (ushort)resourceId;
        return crxt((Window2*)form, (void*)LoadBitmapW(AfxFindResourceHandle(num, 2L), num));
    }

    internal static void AssignBrtf()
    {
        brtf = brxj;
    }

    internal static void AssignBrqy()
    {
        brqy = brwl;
    }

    internal static unsafe void AssignBsjh()
    {
        // Reads eight bytes through the cnuw pointer into bsjh, so cnuw must point at readable
        // memory when this runs.
        bsjh = *(long*)cnuw;
    }

    internal static void AssignGiv2()
    {
        // Stores whatever InitAndReturnTrueAfterCleanup returns into giv.
        giv = InitAndReturnTrueAfterCleanup();
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ColumnExists(string columnName, DataTable table)
    {
        int result;
        // A null table throws NullReferenceException here before any test is made. The int held in
        // a byte then becomes true for 1 and false for 0.
        if (!table.Columns.Contains(columnName))
        {
            result = 0;
        }
        else
        {
            result = 1;
        }

        return (byte)result != 0;
    }

    internal static unsafe void ResetRuntimeState()
    {
        cxyg();
        gxn = true;
    }

    internal static void AssignBsvq()
    {
        bsvq = bszr;
    }

    internal static void AssignBstn()
    {
        bstn = bsyt;
    }

    internal static unsafe string ReadNativeString(NativeEntry* entry)
    {
        string result = string.Empty;
        // The string starts out empty and is built from coxj's character pointer only when coxl
        // reports false, so in the other case that pointer is never read. new string(char*) copies
        // characters up to the first null character.
        if (!coxl((NativeCharSource*)entry))
        {
            result = new string(coxj((NativeCharSource*)entry));
        }

        return result;
    }

    internal static unsafe void* ReleaseMemory(Memory* memory, uint flags)
    {
        // cpwi runs every time. The memory itself is freed only when bit 0 of flags is set, so
        // flags 1 or 3 free it and 0 or 2 leave it allocated. The same pointer is returned either
        // way, and after a freeing call it must not be dereferenced.
        cpwi(memory);
        if ((flags & 1u) != 0)
        {
            delete((void*)memory);

        }

        return memory;
    }

    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe HandleRef* AllocateHandleRef(HandleRef* handleRef)
    {
        // Allocates a Normal GCHandle with no target and stores its raw value in the first word.
        // The handle occupies a runtime handle entry until FreeHandleRef releases it.
        IntPtr intPtr = (IntPtr)GCHandle.Alloc((object)null);
        *(long*)handleRef = (long)intPtr.ToPointer();
        return handleRef;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeHandleRef(HandleRef* handleRef)
    {
        // Rebuilds the GCHandle from the stored word, frees it, then zeroes the word so no stale
        // handle value remains. A second call would cast a zero value to GCHandle, which throws
        // InvalidOperationException.
        IntPtr value = new IntPtr(*(long*)handleRef);
        GCHandle gCHandle = (GCHandle)value;
        gCHandle.Free();
        *(long*)handleRef = 0L;
    }

    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe HandleSlot3* AllocateHandleSlot(HandleSlot3* handleSlot)
    {
        // Same as AllocateHandleRef. SetHandleTarget and FreeHandleSlot expect the word written
        // here.
        IntPtr intPtr = (IntPtr)GCHandle.Alloc((object)null);
        *(long*)handleSlot = (long)intPtr.ToPointer();
        return handleSlot;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeHandleSlot(HandleSlot3* handleSlot)
    {
        // Frees the handle, then zeroes the word, mirroring FreeHandleRef.
        IntPtr value = new IntPtr(*(long*)handleSlot);
        GCHandle gCHandle = (GCHandle)value;
        gCHandle.Free();
        *(long*)handleSlot = 0L;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe HandleSlot3* SetHandleTarget(HandleSlot3* handleSlot, Payload payload)
    {
        // Needs a slot prepared by AllocateHandleSlot and not yet freed. The stored word is turned
        // back into a GCHandle and its Target is replaced with payload, which the Normal handle
        // keeps reachable until FreeHandleSlot runs.
        IntPtr value = new IntPtr(*(long*)handleSlot);
        GCHandle gCHandle = (GCHandle)value;
        gCHandle.Target = payload;
        return handleSlot;
    }
}
