/*
 * Provides small helpers that work directly on native memory laid out as 8-byte pointer fields.
 * The release helpers free the block whose address sits in an owner's first field. Iterator and
 * cursor helpers store, read, clear, swap and compare those raw addresses, or step a fixed number
 * of bytes past them. Slot accessors return three consecutive pointer slots, a char-buffer pair
 * allocates and frees UTF-16 storage, and a group of GCHandle functions keeps a managed object
 * reachable from a native slot. Most methods hand back one of their arguments unchanged so calls
 * can be chained, and they share no state beyond the memory the caller passes in.
 */
using System;
using System.Runtime.InteropServices;
using FenbeRex;

internal unsafe partial class Module1
{
    /// <summary>
    /// Compares two iterators by the 8-byte value at the start of each and returns true when the
    /// stored addresses differ. The U1 marshaling gives native callers a one-byte bool. AreEqual
    /// for the same iterator type further down returns the exact opposite.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool AreDifferentGc(IndexListIterator* left, IndexListIterator* right)
    {
        return *(long*)left != *(long*)right;
    }

    /// <summary>
    /// Copies the first 8 bytes of source into target by reusing CopyAdqToAdr, then returns source
    /// rather than target, so a caller chaining on the result keeps working with the source view.
    /// </summary>
    internal static TrailerView* CopyTrailerView(TrailerView* source, TrailerView* target)
    {
        Module1.CopyAdqToAdr((NativeTrailer*)source, (TrailerCursor*)target);
        return source;
    }

    /// <summary>
    /// Moves only the 8-byte pointer at the start of source into the start of target and touches
    /// nothing past it. Returns target so the call can sit inside a larger expression.
    /// </summary>
    internal static TrailerCursor* CopyAdqToAdr(NativeTrailer* source, TrailerCursor* target)
    {
        *(long*)target = *(long*)source;
        return target;
    }

    /// <summary>
    /// Reads the address held in the cursor's first 8 bytes and steps 32 bytes past it. A stored
    /// address of 4096 gives 4128. A zero-cleared cursor yields 32, not null, so callers must know
    /// the cursor holds a real address first.
    /// </summary>
    internal static NativeEntryNode* OffsetAdr32(TrailerCursor* cursor)
    {
        return (NativeEntryNode*)(*(long*)cursor + 32L);
    }

    /// <summary>
    /// Uses the same raw 8-byte comparison as AreDifferentGc, for cache-list iterators: differing
    /// stored addresses give true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool AreDifferentGd(CacheListIterator* left, CacheListIterator* right)
    {
        return *(long*)left != *(long*)right;
    }

    /// <summary>
    /// Deletes the block whose address is held in the owner's first 8 bytes. The owner's field is
    /// left holding that address, so afterward the owner must not be released or read through
    /// again.
    /// </summary>
    internal static void ReleaseAdt(NativeDescriptorSource* owner)
    {
        Module1.delete(*(void**)owner);
    }

    /// <summary>
    /// Follows the ReleaseAdt pattern. Every ReleaseAd* and ReleaseOwnedBlock overload in this
    /// class differs only in the owner's type and frees the pointer held in the owner's first
    /// field.
    /// </summary>
    internal static void ReleaseAdu(OwnedBlock01* owner)
    {
        Module1.delete(*(void**)owner);
    }

    internal static void ReleaseAdv(OwnedBlock02* owner)
    {
        Module1.delete(*(void**)owner);
    }

    internal static void ReleaseAdw(OwnedBlock03* owner)
    {
        Module1.delete(*(void**)owner);
    }

    internal static void ReleaseAdx(OwnedBlock04* owner)
    {
        Module1.delete(*(void**)owner);
    }

    /// <summary>
    /// Each overload from here on takes a distinct owner type, so overload resolution picks one
    /// from the pointer's static type. The body is always the same single delete of the stored
    /// pointer.
    /// </summary>
    internal static void ReleaseOwnedBlock(OwnedBlock05* owner)
    {
        Module1.delete(*(void**)owner);
    }

    internal static void ReleaseOwnedBlock(OwnedBlock06* owner)
    {
        Module1.delete(*(void**)owner);
    }

    internal static void ReleaseOwnedBlock(OwnedBlock07* owner)
    {
        Module1.delete(*(void**)owner);
    }

    internal static void ReleaseOwnedBlock(OwnedBlock08* owner)
    {
        Module1.delete(*(void**)owner);
    }

    internal static void ReleaseOwnedBlock(OwnedBlock09* owner)
    {
        Module1.delete(*(void**)owner);
    }

    internal static void ReleaseOwnedBlock(OwnedBlock10* owner)
    {
        Module1.delete(*(void**)owner);
    }

    internal static void ReleaseOwnedBlock(OwnedBlock11* owner)
    {
        Module1.delete(*(void**)owner);
    }

    internal static void ReleaseOwnedBlock(OwnedBlock12* owner)
    {
        Module1.delete(*(void**)owner);
    }

    internal static void ReleaseOwnedBlock(OwnedBlock13* owner)
    {
        Module1.delete(*(void**)owner);
    }

    internal static void ReleaseOwnedBlock(OwnedBlock14* owner)
    {
        Module1.delete(*(void**)owner);
    }

    internal static void ReleaseOwnedBlock(OwnedBlock15* owner)
    {
        Module1.delete(*(void**)owner);
    }

    internal static void ReleaseOwnedBlock(OwnedBlock16* owner)
    {
        Module1.delete(*(void**)owner);
    }

    internal static void ReleaseOwnedBlock(OwnedBlock17* owner)
    {
        Module1.delete(*(void**)owner);
    }

    internal static void ReleaseOwnedBlock(OwnedBlock18* owner)
    {
        Module1.delete(*(void**)owner);
    }

    internal static void ReleaseOwnedBlock(OwnedBlock19* owner)
    {
        Module1.delete(*(void**)owner);
    }

    internal static void ReleaseOwnedBlock(OwnedBlock20* owner)
    {
        Module1.delete(*(void**)owner);
    }

    internal static void ReleaseOwnedBlock(OwnedBlock21* owner)
    {
        Module1.delete(*(void**)owner);
    }

    internal static void ReleaseOwnedBlock(OwnedBlock22* owner)
    {
        Module1.delete(*(void**)owner);
    }

    internal static void ReleaseOwnedBlock(OwnedBlock23* owner)
    {
        Module1.delete(*(void**)owner);
    }

    internal static void ReleaseOwnedBlock(OwnedBlock24* owner)
    {
        Module1.delete(*(void**)owner);
    }

    internal static void ReleaseOwnedBlock(OwnedBlock25* owner)
    {
        Module1.delete(*(void**)owner);
    }

    internal static void ReleaseOwnedBlock(OwnedBlock26* owner)
    {
        Module1.delete(*(void**)owner);
    }

    internal static void ReleaseOwnedBlock(OwnedBlock27* owner)
    {
        Module1.delete(*(void**)owner);
    }

    internal static void ReleaseOwnedBlock(OwnedBlock28* owner)
    {
        Module1.delete(*(void**)owner);
    }

    internal static void ReleaseOwnedBlock(OwnedBlock29* owner)
    {
        Module1.delete(*(void**)owner);
    }

    /// <summary>
    /// The record-typed owners go through the same release path as the OwnedBlock types: one delete
    /// of their first 8-byte field.
    /// </summary>
    internal static void ReleaseOwnedBlock(Record01Bytes16* owner)
    {
        Module1.delete(*(void**)owner);
    }

    internal static void ReleaseOwnedBlock(Record02Bytes16* owner)
    {
        Module1.delete(*(void**)owner);
    }

    internal static void ReleaseOwnedBlock(OwnedBlock30* owner)
    {
        Module1.delete(*(void**)owner);
    }

    internal static void ReleaseOwnedBlock(OwnedBlock31* owner)
    {
        Module1.delete(*(void**)owner);
    }

    internal static void ReleaseOwnedBlock(OwnedBlock32* owner)
    {
        Module1.delete(*(void**)owner);
    }

    internal static void ReleaseOwnedBlock(OwnedBlock33* owner)
    {
        Module1.delete(*(void**)owner);
    }

    /// <summary>
    /// Forwards to AfxGetStringManager and returns its pointer unchanged. Nothing is cached here,
    /// so each call reaches the underlying function.
    /// </summary>
    internal static StringManager* GetStringManager()
    {
        return Module1.AfxGetStringManager();
    }

    /// <summary>
    /// Returns its argument unchanged. Every Identity overload in this class does only this, for
    /// its own pointer type.
    /// </summary>
    internal static ByteAllocator* Identity(ByteAllocator* self)
    {
        return self;
    }

    /// <summary>
    /// Ignores first and returns second. Each ReturnSecond overload in this class has this exact
    /// body, whatever its two pointer types.
    /// </summary>
    internal static SbytePtrHolder* ReturnSecond(SbyteAllocatorProxy* first, SbytePtrHolder* second)
    {
        return second;
    }

    internal static SbytePtrHolder* ReturnSecond(SbytePtrHolder* first, SbytePtrHolder* second)
    {
        return second;
    }

    internal static LongAllocator* Identity(LongAllocator* self)
    {
        return self;
    }

    /// <summary>
    /// Frees a buffer obtained from AllocateCharBuffer. The allocator and count are not used,
    /// because delete needs only the address. A null buffer, which AllocateCharBuffer returns for a
    /// count of zero, is passed to delete as is.
    /// </summary>
    internal static void ReleaseCharBuffer(LongAllocator* allocator, char* buffer, ulong count)
    {
        Module1.delete((void*)buffer);
    }

    /// <summary>
    /// Allocates room for count UTF-16 chars through the class's new, or returns null for a count
    /// of zero. The allocator argument is not used.
    /// </summary>
    internal static char* AllocateCharBuffer(LongAllocator* allocator, ulong count)
    {
        // The buffer stays null when count is zero, so a zero-length request returns null without
        // ever calling new.
        void* buffer = null;
        if (count != 0uL)
        {
            // Counts above 9223372036854775807, the largest signed 64-bit value, are rejected
            // through ThrowBadAllocation. The null return after that call runs only if
            // ThrowBadAllocation comes back.
            if (9223372036854775807uL < count)
            {
                Module1.ThrowBadAllocation();
                return null;
            }
            // The byte size is count times two, one UTF-16 unit each: a count of 5 asks new for 10
            // bytes.
            buffer = Module1.@new(count * 2uL);
            // A null result from new is reported the same way as an oversize count.
            if (buffer == null)
            {
                Module1.ThrowBadAllocation();
                return null;
            }
        }
        return (char*)buffer;
    }

    internal static CharPtrHolder* ReturnSecond(CharAllocatorProxy* first, CharPtrHolder* second)
    {
        return second;
    }

    internal static CharPtrHolder* ReturnSecond(CharPtrHolder* first, CharPtrHolder* second)
    {
        return second;
    }

    /// <summary>
    /// Reads the address stored at the start of storage and returns it as the first of three
    /// consecutive pointer slots. GetAxsSecondSlot and GetAxsThirdSlot return that address plus 8
    /// and plus 16. A stored 4096 gives 4096, 4104 and 4112.
    /// </summary>
    internal static NativeStringList** GetAxsFirstSlot(NativeSlotRef* storage)
    {
        return *(NativeStringList***)storage;
    }

    internal static NativeStringList** GetAxsThirdSlot(NativeSlotRef* storage)
    {
        // The third slot is the stored address plus 16 bytes, two pointer widths in.
        return (NativeStringList**)(*(long*)storage + 16L);
    }

    internal static NativeStringList** GetAxsSecondSlot(NativeSlotRef* storage)
    {
        return (NativeStringList**)(*(long*)storage + 8L);
    }

    internal static AllocatorTag01* Identity(AllocatorTag01* self)
    {
        return self;
    }

    internal static void ReleaseOwnedBlock(OwnedBlock34* owner)
    {
        Module1.delete(*(void**)owner);
    }

    /// <summary>
    /// Builds an iterator by storing the result of CastPointer for storage and position in the
    /// iterator's first 8 bytes, then returns the iterator. The other MakeIterator overloads take
    /// the same two steps with different types.
    /// </summary>
    internal static IntListIterator* MakeIterator(IntListStorage* storage,
            IntListIterator* iterator, NativeBlock02* position)
    {
        *(void**)iterator = Module1.CastPointer(storage, (NativeRawRecord*)position);
        return iterator;
    }

    /// <summary>
    /// Uses the same three-slot layout as the GetAxs accessors. The first slot is the stored
    /// address itself; the second and third lie 8 and 16 bytes further on.
    /// </summary>
    internal static NativeIntList** GetFirstSlot(IntListStorage* storage)
    {
        return *(NativeIntList***)storage;
    }

    internal static NativeIntList** GetThirdSlot(IntListStorage* storage)
    {
        return (NativeIntList**)(*(long*)storage + 16L);
    }

    internal static NativeIntList** GetSecondSlot(IntListStorage* storage)
    {
        return (NativeIntList**)(*(long*)storage + 8L);
    }

    /// <summary>
    /// The comparer argument is not consulted; the order comes entirely from IsEntryLess on the two
    /// blocks.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsLess(Handle* comparer, NativeBlock02* left, NativeBlock02* right)
    {
        return Module1.IsEntryLess(left, right);
    }

    internal static Handle* ReturnSecond(OwnedBlock01* first, Handle* second)
    {
        return second;
    }

    internal static AllocatorTag02* Identity(AllocatorTag02* self)
    {
        return self;
    }

    internal static void ReleaseOwnedBlock(OwnedBlock35* owner)
    {
        Module1.delete(*(void**)owner);
    }

    internal static NativeDisposableRef* MakeIterator(NativeFlagSlot* storage,
            NativeDisposableRef* iterator, NativeBlock02* position)
    {
        *(void**)iterator = Module1.CastPointer(storage, (NativeRawIndex*)position);
        return iterator;
    }

    internal static NativeByteList** GetFirstSlot(NativeFlagSlot* storage)
    {
        return *(NativeByteList***)storage;
    }

    internal static NativeByteList** GetThirdSlot(NativeFlagSlot* storage)
    {
        return (NativeByteList**)(*(long*)storage + 16L);
    }

    internal static NativeByteList** GetSecondSlot(NativeFlagSlot* storage)
    {
        return (NativeByteList**)(*(long*)storage + 8L);
    }

    internal static Handle* ReturnSecond(OwnedBlock02* first, Handle* second)
    {
        return second;
    }

    internal static AllocatorTag03* Identity(AllocatorTag03* self)
    {
        return self;
    }

    internal static void ReleaseOwnedBlock(Record22Bytes16* owner)
    {
        Module1.delete(*(void**)owner);
    }

    /// <summary>
    /// Does nothing with its arguments, so the range from first to last is left as it was.
    /// </summary>
    internal static void NoOp(DescriptorStorage* storage,
            FenbeRex.PV.NativeDescriptor* first, FenbeRex.PV.NativeDescriptor* last)
    {
    }

    internal static AllocatorTag04* Identity(AllocatorTag04* self)
    {
        return self;
    }

    internal static StructAllocator* ReturnSecond(Record23Bytes24* first, StructAllocator* second)
    {
        return second;
    }

    internal static DoubleListIterator* MakeIterator(NativeFlagSlotB* storage,
            DoubleListIterator* iterator, int* position)
    {
        *(void**)iterator = Module1.CastPointer(storage, (NativeRawCounter*)position);
        return iterator;
    }

    internal static Record24Bytes1784** GetFirstSlot(NativeFlagSlotB* storage)
    {
        return *(Record24Bytes1784***)storage;
    }

    internal static Record24Bytes1784** GetThirdSlot(NativeFlagSlotB* storage)
    {
        return (Record24Bytes1784**)(*(long*)storage + 16L);
    }

    internal static Record24Bytes1784** GetSecondSlot(NativeFlagSlotB* storage)
    {
        return (Record24Bytes1784**)(*(long*)storage + 8L);
    }

    /// <summary>
    /// Performs a strict less-than on the pointed-to ints and ignores the comparer. 3 and 5 give
    /// true, while 5 and 5 give false, so equal keys never count as ordered.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsLess(NativeTarget* comparer, int* left, int* right)
    {
        return *left < *right;
    }

    internal static NativeTarget* ReturnSecond(OwnedBlock03* first, NativeTarget* second)
    {
        return second;
    }

    internal static AllocatorTag05* Identity(AllocatorTag05* self)
    {
        return self;
    }

    internal static void ReleaseOwnedBlock(Record25Bytes16* owner)
    {
        Module1.delete(*(void**)owner);
    }

    internal static NativeClearRef* MakeIterator(NativeFlagSlotC* storage,
            NativeClearRef* iterator, NativeCallback* position)
    {
        *(void**)iterator = Module1.CastPointer(storage, (NativeRawCounterRef*)position);
        return iterator;
    }

    internal static Record26Bytes1784** GetFirstSlot(NativeFlagSlotC* storage)
    {
        return *(Record26Bytes1784***)storage;
    }

    internal static Record26Bytes1784** GetThirdSlot(NativeFlagSlotC* storage)
    {
        return (Record26Bytes1784**)(*(long*)storage + 16L);
    }

    internal static Record26Bytes1784** GetSecondSlot(NativeFlagSlotC* storage)
    {
        return (Record26Bytes1784**)(*(long*)storage + 8L);
    }

    internal static AllocatorTag22* ReturnSecond(OwnedBlock04* first, AllocatorTag22* second)
    {
        return second;
    }

    internal static AllocatorTag06* Identity(AllocatorTag06* self)
    {
        return self;
    }

    internal static void ReleaseOwnedBlock(Record27Bytes16* owner)
    {
        Module1.delete(*(void**)owner);
    }

    /// <summary>
    /// Allocates a GCHandle of the default Normal kind with no target and stores its IntPtr form in
    /// the slot's first 8 bytes. This must run before SetGcHandleTarget or either getter, because
    /// they all rebuild the handle from that stored value.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecuritySafeCritical]
    internal static Record28Bytes8* AllocGcHandle(Record28Bytes8* slot)
    {
        IntPtr handle = (IntPtr)GCHandle.Alloc(null);
        *(void**)slot = handle.ToPointer();
        return slot;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static void FreeGcHandle(Record28Bytes8* slot)
    {
        // Rebuilds the handle from the stored value. A slot already passed through FreeGcHandle
        // holds 0, and converting zero to a GCHandle throws InvalidOperationException.
        IntPtr pointer = new IntPtr(*(long*)slot);
        GCHandle handle = (GCHandle)pointer;
        // Freeing releases the handle's hold on its target. Zeroing the slot on the next line
        // marks the slot as holding no handle.
        handle.Free();
        *(long*)slot = 0L;
    }

    /// <summary>
    /// Points the slot's existing handle at target. A Normal handle keeps that object alive until
    /// it is retargeted or FreeGcHandle runs. Returns the slot for chaining.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static Record28Bytes8* SetGcHandleTarget(Record28Bytes8* slot,
            FenbeRex.PV.ManagedTarget target)
    {
        IntPtr pointer = new IntPtr(*(long*)slot);
        GCHandle handle = (GCHandle)pointer;
        handle.Target = target;
        return slot;
    }

    /// <summary>
    /// Reads the handle's target and casts it to ManagedTarget. A null target, as right after
    /// AllocGcHandle, yields null, while an object of any other type throws InvalidCastException.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static FenbeRex.PV.ManagedTarget GetGcHandleTarget(Record28Bytes8* slot)
    {
        IntPtr pointer = new IntPtr(*(long*)slot);
        GCHandle handle = (GCHandle)pointer;
        return (FenbeRex.PV.ManagedTarget)handle.Target;
    }

    /// <summary>
    /// Repeats GetGcHandleTarget step for step, with the same null and cast behavior.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static FenbeRex.PV.ManagedTarget GetGcHandleTargetAlt(Record28Bytes8* slot)
    {
        IntPtr pointer = new IntPtr(*(long*)slot);
        GCHandle handle = (GCHandle)pointer;
        return (FenbeRex.PV.ManagedTarget)handle.Target;
    }

    internal static AllocatorTag07* Identity(AllocatorTag07* self)
    {
        return self;
    }

    internal static AllocatorTag23* ReturnSecond(Record33Bytes24* first, AllocatorTag23* second)
    {
        return second;
    }

    internal static AllocatorTag08* Identity(AllocatorTag08* self)
    {
        return self;
    }

    internal static void ReleaseOwnedBlock(Record49Bytes16* owner)
    {
        Module1.delete(*(void**)owner);
    }

    /// <summary>
    /// Copies the 8-byte value at the start of source into target and returns target; only that
    /// first field moves.
    /// </summary>
    internal static NativeBlock04* CopyBlockPointer(NativePoolBase* source, NativeBlock04* target)
    {
        *(long*)target = *(long*)source;
        return target;
    }

    internal static ValueCompare* Identity(ValueCompare* self)
    {
        return self;
    }

    internal static CompareResult* ReturnSecond(Record55Bytes24* first, CompareResult* second)
    {
        return second;
    }

    internal static CompareResult* ReturnSecond(CompareResult* first, CompareResult* second)
    {
        return second;
    }

    internal static NativeBlock01* MakeIterator(NativeFlagSlotD* storage,
            NativeBlock01* iterator, int* position)
    {
        *(void**)iterator = Module1.CastPointer(storage, (NativeReference2*)position);
        return iterator;
    }

    internal static Record56Bytes40** GetFirstSlot(NativeFlagSlotD* storage)
    {
        return *(Record56Bytes40***)storage;
    }

    internal static Record56Bytes40** GetThirdSlot(NativeFlagSlotD* storage)
    {
        return (Record56Bytes40**)(*(long*)storage + 16L);
    }

    internal static Record56Bytes40** GetSecondSlot(NativeFlagSlotD* storage)
    {
        return (Record56Bytes40**)(*(long*)storage + 8L);
    }

    internal static NativeTarget* ReturnSecond(OwnedBlock06* first, NativeTarget* second)
    {
        return second;
    }

    internal static AllocatorTag09* Identity(AllocatorTag09* self)
    {
        return self;
    }

    internal static void ReleaseOwnedBlock(Record57Bytes16* owner)
    {
        Module1.delete(*(void**)owner);
    }

    internal static NativeObject* Identity(NativeObject* self)
    {
        return self;
    }

    internal static Record59Bytes48** GetFirstSlot(NativeOwner3* storage)
    {
        return *(Record59Bytes48***)storage;
    }

    internal static Record59Bytes48** GetThirdSlot(NativeOwner3* storage)
    {
        return (Record59Bytes48**)(*(long*)storage + 16L);
    }

    internal static Record59Bytes48** GetSecondSlot(NativeOwner3* storage)
    {
        return (Record59Bytes48**)(*(long*)storage + 8L);
    }

    /// <summary>
    /// Writes value into the cursor's first 8 bytes and returns the cursor; owner is not read.
    /// Every StorePointer overload in this class has this body.
    /// </summary>
    internal static NativeComparable* StorePointer(NativeComparable* cursor,
            Record59Bytes48* value, Record60Bytes16* owner)
    {
        *(void**)cursor = value;
        return cursor;
    }

    internal static void ReleaseOwnedBlock(Record34Bytes16* owner)
    {
        Module1.delete(*(void**)owner);
    }

    internal static NativeBlockWriter* ReturnSecond(Record34Bytes16* first, NativeBlockWriter* second)
    {
        return second;
    }

    internal static NativeBlockWriter* ReturnSecond(NativeBlockWriter* first, NativeBlockWriter* second)
    {
        return second;
    }

    /// <summary>
    /// Sets the cell's 8-byte value to zero so it holds no address. Whatever it pointed to is not
    /// freed here.
    /// </summary>
    internal static PointerCellA* ClearPointer(PointerCellA* cell)
    {
        *(long*)cell = 0L;
        return cell;
    }

    /// <summary>
    /// Exchanges the 8-byte addresses held by the two cells through a temporary. Nothing they point
    /// to is touched or freed, and passing the same cell twice leaves it unchanged.
    /// </summary>
    internal static void Swap(PointerCellA* left, PointerCellA* right)
    {
        PointerCellTargetA* previous = *(PointerCellTargetA**)left;
        *(long*)left = *(long*)right;
        *(PointerCellTargetA**)right = previous;
    }

    internal static PointerCellB* ClearPointer(PointerCellB* cell)
    {
        *(long*)cell = 0L;
        return cell;
    }

    internal static void Swap(PointerCellB* left, PointerCellB* right)
    {
        PointerCellTargetB* previous = *(PointerCellTargetB**)left;
        *(long*)left = *(long*)right;
        *(PointerCellTargetB**)right = previous;
    }

    /// <summary>
    /// Reads the cell's first 8 bytes as a pointer and returns it without any check, so a cleared
    /// cell gives null.
    /// </summary>
    internal static PointerCellTargetB* ReadPointer(PointerCellB* cell)
    {
        return *(PointerCellTargetB**)cell;
    }

    internal static NativeBlock01* StorePointer(NativeBlock01* cursor,
            Record56Bytes40* value, Record62Bytes16* owner)
    {
        *(void**)cursor = value;
        return cursor;
    }

    /// <summary>
    /// Returns the address 28 bytes past the record the cursor holds: a held 4096 gives 4124. Each
    /// cursor type uses its own fixed offset, 28 for some and 32 for others, and no offset is ever
    /// computed at run time.
    /// </summary>
    internal static NativeReference2* GetTargetPointer(NativeBlock01* cursor)
    {
        return (NativeReference2*)(*(long*)cursor + 28L);
    }

    /// <summary>
    /// Passes the cursor, viewed as a value slot, to ReleaseValueSlot and returns the same cursor.
    /// What happens to the slot is decided inside that call.
    /// </summary>
    internal static NativeBlock01* ReleaseIterator(NativeBlock01* cursor)
    {
        Module1.ReleaseValueSlot((Record63Bytes8*)cursor);
        return cursor;
    }

    /// <summary>
    /// Two iterators are equal when they hold the same 8-byte address, so two cleared iterators,
    /// both 0, compare equal.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool AreEqual(ValueListIterator* left, ValueListIterator* right)
    {
        return *(long*)left == *(long*)right;
    }

    internal static Record56Bytes40* ReadPointer(Record63Bytes8* slot)
    {
        return *(Record56Bytes40**)slot;
    }

    internal static void ReleaseOwnedBlock(Record64Bytes16* owner)
    {
        Module1.delete(*(void**)owner);
    }

    internal static NativeFlagWriter* ReturnSecond(Record64Bytes16* first, NativeFlagWriter* second)
    {
        return second;
    }

    internal static NativeFlagWriter* ReturnSecond(NativeFlagWriter* first, NativeFlagWriter* second)
    {
        return second;
    }

    internal static LargeRecordCursor* MakeIterator(LargeRecordStorage* storage,
            LargeRecordCursor* iterator, NativeNodeRef* position)
    {
        *(void**)iterator = Module1.CastPointer(storage, (NativeRecord*)position);
        return iterator;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsLess(NodeRefComparer* comparer, NativeNodeRef* left, NativeNodeRef* right)
    {
        return Module1.IsNodeRefLess(left, right);
    }

    internal static NodeRefComparer* ReturnSecond(Record66Bytes16* first, NodeRefComparer* second)
    {
        return second;
    }

    internal static void ReleaseOwnedBlock(Record67Bytes16* owner)
    {
        Module1.delete(*(void**)owner);
    }

    internal static NativeRangeWriter* ReturnSecond(Record67Bytes16* first, NativeRangeWriter* second)
    {
        return second;
    }

    internal static NativeRangeWriter* ReturnSecond(NativeRangeWriter* first, NativeRangeWriter* second)
    {
        return second;
    }

    internal static LinkCursor* MakeIterator(LinkStorage* storage,
            LinkCursor* iterator, NativeLink* position)
    {
        *(void**)iterator = Module1.CastPointer(storage, position);
        return iterator;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsLess(LinkComparer* comparer, NativeLink* left, NativeLink* right)
    {
        return Module1.IsLinkLess(left, right);
    }

    internal static LinkComparer* ReturnSecond(Record69Bytes16* first, LinkComparer* second)
    {
        return second;
    }

    internal static AllocatorTag10* Identity(AllocatorTag10* self)
    {
        return self;
    }

    /// <summary>
    /// Does nothing; neither the allocator nor the probe is read or changed.
    /// </summary>
    internal static void NoOp(Record75Bytes24* allocator, EqualityProbe* probe)
    {
    }

    internal static EqualityProbe* ReturnSecond(Record75Bytes24* first, EqualityProbe* second)
    {
        return second;
    }

    /// <summary>
    /// Frees buffer with delete and ignores both the allocator and count.
    /// </summary>
    internal static void FreeBuffer(EqualityProbe* allocator, NativeRecord176* buffer, ulong count)
    {
        Module1.delete((void*)buffer);
    }

    internal static NativeBlock06* CopyBlockPointer(NativeIndexTable* source, NativeBlock06* target)
    {
        *(long*)target = *(long*)source;
        return target;
    }

    internal static void NoOp(NativeIndexTable* table, ArcHandle* first, ArcHandle* last)
    {
    }

    internal static AllocatorTag11* Identity(AllocatorTag11* self)
    {
        return self;
    }

    internal static ArcArg* ReturnSecond(Record105Bytes24* first, ArcArg* second)
    {
        return second;
    }

    internal static ArcArg* ReturnSecond(ArcArg* first, ArcArg* second)
    {
        return second;
    }

    internal static AllocatorTag12* Identity(AllocatorTag12* self)
    {
        return self;
    }

    internal static AllocatorTag13* Identity(AllocatorTag13* self)
    {
        return self;
    }

    internal static void ReleaseOwnedBlock(Record90Bytes16* owner)
    {
        Module1.delete(*(void**)owner);
    }

    internal static AllocatorTag14* Identity(AllocatorTag14* self)
    {
        return self;
    }

    internal static AllocatorTag15* Identity(AllocatorTag15* self)
    {
        return self;
    }

    internal static void ReleaseOwnedBlock(Record96Bytes16* owner)
    {
        Module1.delete(*(void**)owner);
    }

    internal static AllocatorTag16* Identity(AllocatorTag16* self)
    {
        return self;
    }

    internal static void ReleaseOwnedBlock(Record98Bytes16* owner)
    {
        Module1.delete(*(void**)owner);
    }

    internal static AllocatorTag17* Identity(AllocatorTag17* self)
    {
        return self;
    }

    internal static void ReleaseOwnedBlock(Record99Bytes16* owner)
    {
        Module1.delete(*(void**)owner);
    }

    /// <summary>
    /// Stores value in the cursor's first field; the owner proxy is not read.
    /// </summary>
    internal static QueueListCursor* StorePointer(QueueListCursor* cursor,
            Record97Bytes48* value, QueueListProxy* owner)
    {
        *(void**)cursor = value;
        return cursor;
    }

    internal static Record97Bytes48* ReadPointer(QueueListSlot* slot)
    {
        return *(Record97Bytes48**)slot;
    }

    internal static AllocatorTag18* Identity(AllocatorTag18* self)
    {
        return self;
    }

    /// <summary>
    /// Clears the held address to 0 without freeing what it pointed to.
    /// </summary>
    internal static NativeDisposableRef* ClearPointer(NativeDisposableRef* cursor)
    {
        *(long*)cursor = 0L;
        return cursor;
    }

    internal static NativeDisposableRef* StorePointer(NativeDisposableRef* cursor,
            NativeByteList* value, Record114Bytes16* owner)
    {
        *(void**)cursor = value;
        return cursor;
    }

    /// <summary>
    /// Returns the held address plus 28 bytes.
    /// </summary>
    internal static NativeRawIndex* GetTargetPointer(NativeDisposableRef* cursor)
    {
        return (NativeRawIndex*)(*(long*)cursor + 28L);
    }

    internal static NativeByteList* ReadPointer(Record115Bytes8* slot)
    {
        return *(NativeByteList**)slot;
    }

    internal static NativeResetRef* StorePointer(NativeResetRef* cursor,
            NativeStringList* value, Record116Bytes16* owner)
    {
        *(void**)cursor = value;
        return cursor;
    }

    /// <summary>
    /// This cursor type uses an offset of 32, not 28: a held 4096 gives 4128.
    /// </summary>
    internal static NativeSlotSource* GetTargetPointer(NativeResetRef* cursor)
    {
        return (NativeSlotSource*)(*(long*)cursor + 32L);
    }

    /// <summary>
    /// Hands the cursor, reinterpreted as a reset target, to ReleaseResetTarget and returns the
    /// unchanged cursor pointer.
    /// </summary>
    internal static NativeResetRef* ClearAxuTarget(NativeResetRef* cursor)
    {
        Module1.ReleaseResetTarget((NativeResetTarget*)cursor);
        return cursor;
    }

    internal static NativeBlock08* ClearPointer(NativeBlock08* cursor)
    {
        *(long*)cursor = 0L;
        return cursor;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool AreEqual(NativeBlock08* left, NativeBlock08* right)
    {
        return *(long*)left == *(long*)right;
    }

    internal static NativeClearRef* StorePointer(NativeClearRef* cursor,
            Record26Bytes1784* value, Record117Bytes16* owner)
    {
        *(void**)cursor = value;
        return cursor;
    }

    internal static NativeRawCounterRef* GetTargetPointer(NativeClearRef* cursor)
    {
        return (NativeRawCounterRef*)(*(long*)cursor + 32L);
    }

    /// <summary>
    /// Releases through ReleaseLongSlot, treating the cursor's memory as that slot type, and
    /// returns the cursor.
    /// </summary>
    internal static NativeClearRef* ReleaseIterator(NativeClearRef* cursor)
    {
        Module1.ReleaseLongSlot((Record118Bytes8*)cursor);
        return cursor;
    }

    internal static NativeBlock38* ClearPointer(NativeBlock38* cursor)
    {
        *(long*)cursor = 0L;
        return cursor;
    }

    internal static Record26Bytes1784* ReadPointer(Record118Bytes8* slot)
    {
        return *(Record26Bytes1784**)slot;
    }

    internal static IntListIterator* StorePointer(IntListIterator* cursor,
            NativeIntList* value, Record119Bytes16* owner)
    {
        *(void**)cursor = value;
        return cursor;
    }

    internal static NativeRawRecord* GetTargetPointer(IntListIterator* cursor)
    {
        return (NativeRawRecord*)(*(long*)cursor + 28L);
    }

    /// <summary>
    /// Releases through ReleaseIntSlot in the same way and returns the cursor for chaining.
    /// </summary>
    internal static IntListIterator* ReleaseIterator(IntListIterator* cursor)
    {
        Module1.ReleaseIntSlot((Record120Bytes8*)cursor);
        return cursor;
    }

    internal static NativeBlock09* ClearPointer(NativeBlock09* cursor)
    {
        *(long*)cursor = 0L;
        return cursor;
    }

    internal static NativeIntList* ReadPointer(Record120Bytes8* slot)
    {
        return *(NativeIntList**)slot;
    }

    /// <summary>
    /// Returns only the stored address itself; this storage type has no second or third slot
    /// accessor here.
    /// </summary>
    internal static Record121Bytes48** GetFirstSlot(NativeWriteRef* storage)
    {
        return *(Record121Bytes48***)storage;
    }

    internal static AllocatorTag19* Identity(AllocatorTag19* self)
    {
        return self;
    }

    internal static void ReleaseOwnedBlock(Record122Bytes16* owner)
    {
        Module1.delete(*(void**)owner);
    }

    internal static TreeListCursor* StorePointer(TreeListCursor* cursor,
            Record121Bytes48* value, Record123Bytes16* owner)
    {
        *(void**)cursor = value;
        return cursor;
    }

    internal static NativeBuffer2* GetTargetPointer(TreeListCursor* cursor)
    {
        return (NativeBuffer2*)(*(long*)cursor + 32L);
    }

    /// <summary>
    /// Hands the cursor to ReleaseTreeSlot as a tree-list slot and returns it unchanged.
    /// </summary>
    internal static TreeListCursor* ClearAdfTarget(TreeListCursor* cursor)
    {
        Module1.ReleaseTreeSlot((TreeListSlot*)cursor);
        return cursor;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool AreEqual(TreeListIterator* left, TreeListIterator* right)
    {
        return *(long*)left == *(long*)right;
    }

    internal static DoubleListIterator* StorePointer(DoubleListIterator* cursor,
            Record24Bytes1784* value, Record124Bytes16* owner)
    {
        *(void**)cursor = value;
        return cursor;
    }

    internal static NativeRawCounter* GetTargetPointer(DoubleListIterator* cursor)
    {
        return (NativeRawCounter*)(*(long*)cursor + 32L);
    }

    /// <summary>
    /// Releases the double-list slot through ReleaseDoubleSlot and returns the cursor.
    /// </summary>
    internal static DoubleListIterator* ReleaseIterator(DoubleListIterator* cursor)
    {
        Module1.ReleaseDoubleSlot((Record125Bytes8*)cursor);
        return cursor;
    }

    internal static NativeBlock37* ClearPointer(NativeBlock37* cursor)
    {
        *(long*)cursor = 0L;
        return cursor;
    }

    internal static Record24Bytes1784* ReadPointer(Record125Bytes8* slot)
    {
        return *(Record24Bytes1784**)slot;
    }

    internal static LargeRecordCursor* StorePointer(LargeRecordCursor* cursor,
            Record65Bytes192* value, Record126Bytes16* owner)
    {
        *(void**)cursor = value;
        return cursor;
    }

    /// <summary>
    /// This large-record cursor uses the 28-byte offset.
    /// </summary>
    internal static NativeRecord* GetTargetPointer(LargeRecordCursor* cursor)
    {
        return (NativeRecord*)(*(long*)cursor + 28L);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool AreEqual(LargeRecordIterator* left, LargeRecordIterator* right)
    {
        return *(long*)left == *(long*)right;
    }

    internal static Record65Bytes192* ReadPointer(Record127Bytes8* slot)
    {
        return *(Record65Bytes192**)slot;
    }

    internal static LinkCursor* StorePointer(LinkCursor* cursor,
            Record68Bytes48* value, Record128Bytes16* owner)
    {
        *(void**)cursor = value;
        return cursor;
    }

    internal static NativeLink* GetTargetPointer(LinkCursor* cursor)
    {
        return (NativeLink*)(*(long*)cursor + 28L);
    }

    internal static Record68Bytes48* ReadPointer(Record129Bytes8* slot)
    {
        return *(Record68Bytes48**)slot;
    }

    internal static AllocatorTag20* Identity(AllocatorTag20* self)
    {
        return self;
    }

    internal static void ReleaseOwnedBlock(Record130Bytes16* owner)
    {
        Module1.delete(*(void**)owner);
    }

    /// <summary>
    /// Builds a header cursor in two steps: it stores the result of CastPointer for storage and
    /// position in the cursor's first field, then returns the cursor.
    /// </summary>
    internal static HeaderCursor* MakeIterator(NativeHeader* storage,
            HeaderCursor* iterator, NativeBlock02* position)
    {
        *(void**)iterator = Module1.CastPointer(storage, (NativeNode*)position);
        return iterator;
    }

    internal static Handle* ReturnSecond(OwnedBlock16* first, Handle* second)
    {
        return second;
    }

    internal static NativeCell* Identity(NativeCell* self)
    {
        return self;
    }

    internal static void ReleaseOwnedBlock(Record132Bytes16* owner)
    {
        Module1.delete(*(void**)owner);
    }

    internal static HeaderCursor* StorePointer(HeaderCursor* cursor,
            Record131Bytes80* value, IndexListProxy* owner)
    {
        *(void**)cursor = value;
        return cursor;
    }

    /// <summary>
    /// This header cursor uses the 32-byte offset.
    /// </summary>
    internal static NativeNode* GetTargetPointer(HeaderCursor* cursor)
    {
        return (NativeNode*)(*(long*)cursor + 32L);
    }

    /// <summary>
    /// This is the exact negation of AreDifferentGc: true only when both stored 8-byte addresses
    /// match.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool AreEqual(IndexListIterator* left, IndexListIterator* right)
    {
        return *(long*)left == *(long*)right;
    }

    internal static Record131Bytes80* ReadPointer(IndexListSlot* slot)
    {
        return *(Record131Bytes80**)slot;
    }

    /// <summary>
    /// Builds a trailer cursor. OffsetAdr32 later reads the pointer stored here and steps 32 bytes
    /// past it.
    /// </summary>
    internal static TrailerCursor* MakeIterator(NativeTrailer* storage,
            TrailerCursor* iterator, NativeBlock02* position)
    {
        *(void**)iterator = Module1.CastPointer(storage, (NativeEntryNode*)position);
        return iterator;
    }

    internal static Handle* ReturnSecond(OwnedBlock17* first, Handle* second)
    {
        return second;
    }

    internal static NativeFlag* Identity(NativeFlag* self)
    {
        return self;
    }

    /// <summary>
    /// Frees the owner's stored pointer, the same as every release overload above.
    /// </summary>
    internal static void ReleaseOwnedBlock(OwnedBlock36* owner)
    {
        Module1.delete(*(void**)owner);
    }
}
