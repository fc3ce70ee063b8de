/*
 * Allocates, frees and addresses raw native memory for three parallel families of pointer-based
 * containers (A, B and C), and forwards a set of grid dispatch calls to a shared overload named a.
 * Each allocator refuses a count whose byte size would overflow a ulong, then requests count times
 * a fixed record size (8, 32, 40 or 48 bytes) from @new. Failures go to ReportAllocationFailure
 * and return null. Frees go to the delete or FreeEn externs. Accessors treat each handle as an
 * eight-byte cell holding an address and reach fields at fixed offsets from it. Many helpers only
 * return their argument or have empty bodies, and no method keeps state of its own.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using MelraTo;
using URPageDistanceRelay;
using LordelinDistanceRelay;

using FenbeRex;

internal unsafe partial class Module1
{
    /// <summary>
    /// Native release of one entry, called with the Cdecl convention. ReleaseEntryFromRecords,
    /// ReleaseEntryFromTable and the three ReleaseSlotRef methods all end here. SetLastError lets
    /// the native error code be read through Marshal.GetLastWin32Error after the call.
    /// </summary>
    [DllImport("",
               CallingConvention = CallingConvention.Cdecl,
               EntryPoint = "",
               SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void FreeEn(NativeEntry* entry);

    /// <summary>
    /// Native block release. Every FreePayload*, FreeReleasePayload* and FreeSlotRecord call ends
    /// here, and each drops its count and table or owner arguments before the call.
    /// </summary>
    [DllImport("",
               CallingConvention = CallingConvention.Cdecl,
               EntryPoint = "",
               SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void delete(void* block);

    [DllImport("",
               CallingConvention = CallingConvention.Cdecl,
               EntryPoint = "",
               SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void ReportAllocationFailure();

    /// <summary>
    /// Allocates count 40-byte entry records and does not read table. A count of zero returns null
    /// without reporting a failure, so a null result alone does not mean the allocation failed.
    /// </summary>
    internal static EntryRecord* AllocateEntryBlock(EntryTable* table, ulong count)
    {
        void* block = null;
        if (count != 0UL)
        {
            // 461168601842738790 is the largest count whose product with 40 fits in a ulong
            // (461168601842738790 * 40 = 18446744073709551600), so the multiply below cannot wrap.
            // Above it, @new is never called and block stays null.
            if (count <= 461168601842738790UL)
            {
                block = @new(count * 40UL);
            }
            // Reached only for nonzero counts, so a null here means either the bound was exceeded
            // or @new returned null.
            if (block == null)
            {
                ReportAllocationFailure();
                return null;
            }
        }
        return (EntryRecord*)block;
    }

    /// <summary>
    /// Reads the first eight bytes of slot as a long and reports whether they are zero. message is
    /// not read. The U1 attribute marshals the bool result as a single byte.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsZeroHandle(HandleSlot4* slot, void* message)
    {
        return *(long*)slot == 0L;
    }

    /// <summary>
    /// Writes entry's address into the first eight bytes of state and returns state so the call can
    /// be chained. SetPointerCellValue performs the same store.
    /// </summary>
    internal static ActionState* AssignPointer(ActionState* state, NativeEntry* entry)
    {
        *(long*)state = (long)entry;
        return state;
    }

    /// <summary>
    /// Returns false for every pair, even when token and other are the same pointer, because
    /// neither argument is read. AlwaysEqualToken is the counterpart that always returns true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool NeverEqual(EqualityToken* token, EqualityToken* other)
    {
        return false;
    }

    /// <summary>
    /// Returns slot unchanged. Like the other PassThrough* methods in this class, it does no work
    /// beyond returning its argument.
    /// </summary>
    internal static NativeFlags2** PassThroughPointerSlot(NativeFlags2** slot)
    {
        return slot;
    }

    /// <summary>
    /// Copies the eight-byte pointer stored at source into target when target is not null. A null
    /// target skips the store and still counts as done. context is not read.
    /// </summary>
    internal static void AssignWithRollback(CopyContext* context, NativeFlags2** target, NativeFlags2** source)
    {
        // Holds the slot as it was on entry so the finally block can refer to it.
        NativeFlags2** original = target;
        bool done = false;
        try
        {
            if (target != null)
            {
                *(long*)target = *(long*)source;
            }
            // Set only after the store, so done stays false if reading source or writing target
            // throws.
            done = true;
        }
        finally
        {
            // Runs only on the exception path. It passes the slot to NoOpPointerCopy, whose body
            // is empty, and the exception then keeps propagating.
            if (!done) NoOpPointerCopy(original, target);
        }
    }

    /// <summary>
    /// Same store as AssignWithRollback without the try/finally. Only target is checked for null,
    /// so source must point at readable memory.
    /// </summary>
    internal static void CopyIfNotNull(CopyContext* context, NativeFlags2** target, NativeFlags2** source)
    {
        if (target != null)
        {
            *(long*)target = *(long*)source;
        }
    }

    internal static HandleSlot4* PassThroughHandleSlot(HandleSlot4* slot)
    {
        return slot;
    }

    internal static ActionContext* PassThroughBlockHandle(ActionContext* context)
    {
        return context;
    }

    internal static EntryDataPointer* PassThroughSequenceA(EntryDataPointer* sequence)
    {
        return sequence;
    }

    internal static BlockDataPointer* PassThroughSequenceB(BlockDataPointer* sequence)
    {
        return sequence;
    }

    internal static IndexHandle3* PassThroughIndexHandle(IndexHandle3* index)
    {
        return index;
    }

    /// <summary>
    /// Empty body. The finally blocks of every *WithRollback method call it, so nothing is undone
    /// on those exception paths.
    /// </summary>
    internal static void NoOpPointerCopy(NativeFlags2** first, NativeFlags2** last, CopyContext* context)
    { }

    /// <summary>
    /// Empty body; first, last and context are not read.
    /// </summary>
    internal static void NoOpListCopy(DelegateCell** first, DelegateCell** last, ListContext* context)
    { }

    internal static CursorHandle3* PassThroughCursor(CursorHandle3* cursor)
    {
        return cursor;
    }

    internal static FixedBlockPointer* PassThroughValueSource(FixedBlockPointer* source)
    {
        return source;
    }

    internal static LinkedPointerTarget* PassThroughViewHandle(LinkedPointerTarget* target)
    {
        return target;
    }

    /// <summary>
    /// Reinterprets the address without reading or checking memory. The result points at a real
    /// entry only if one actually lives at context.
    /// </summary>
    internal static NativeEntry* CastBlockToEntry(ActionContext* context)
    {
        return (NativeEntry*)context;
    }

    internal static NodeRef** PassThroughSlotRecord(NodeRef** slot)
    {
        return slot;
    }

    /// <summary>
    /// Empty body, as are NoOpRecordBind and the other NoOp*Bind helpers. None of them reads or
    /// writes slot.
    /// </summary>
    internal static void NoOpSlotBind(NodeSizeInfo* info, NodeRef** slot)
    { }

    internal static EntryRecord** PassThroughEntryRecord(EntryRecord** slot)
    {
        return slot;
    }

    internal static void NoOpRecordBind(RecordArray* records, EntryRecord** slot)
    { }

    internal static NativeEntry* CastSequenceAToEntry(EntryDataPointer* sequence)
    {
        return (NativeEntry*)sequence;
    }

    internal static NativeEntry* CastSequenceBToEntry(BlockDataPointer* sequence)
    {
        return (NativeEntry*)sequence;
    }

    /// <summary>
    /// Views the index handle's memory as an int, so dereferencing the result reads the first four
    /// bytes of the handle.
    /// </summary>
    internal static int* CastIndexToInt(IndexHandle3* index)
    {
        return (int*)index;
    }

    internal static NativeEntry* PassThroughEntry(NativeEntry* entry)
    {
        return entry;
    }

    /// <summary>
    /// records is ignored, and entry is handed unchanged to the native FreeEn.
    /// </summary>
    internal static void ReleaseEntryFromRecords(RecordArray* records, NativeEntry* entry)
    {
        FreeEn(entry);
    }

    /// <summary>
    /// Same scheme as AllocateEntryBlock, but for 32-byte records. 576460752303423487 * 32 =
    /// 18446744073709551584, the largest multiple of 32 below 2^64, so the size never wraps. hint
    /// is not read.
    /// </summary>
    internal static MemoryBlock* AllocateRecordBlock32(ulong count, MemoryBlock* hint)
    {
        void* block = null;
        if (count != 0UL)
        {
            if (count <= 576460752303423487UL)
            {
                block = @new(count * 32UL);
            }
            if (block == null)
            {
                ReportAllocationFailure();
                return null;
            }
        }
        return (MemoryBlock*)block;
    }

    /// <summary>
    /// Exchanges the two cell contents through a temporary. If *first holds P and *second holds Q
    /// before the call, *first holds Q and *second holds P afterwards. Passing the same cell twice
    /// leaves it unchanged.
    /// </summary>
    internal static void SwapCellPointers(BlockRecord** first, BlockRecord** second)
    {
        BlockRecord* held = *first;
        *first = *second;
        *second = held;
    }

    /// <summary>
    /// Allocates count eight-byte pointer slots. 2305843009213693951 * 8 = 18446744073709551608, so
    /// any larger count is refused before the multiply. hint is not read.
    /// </summary>
    internal static NativeFlags2** AllocatePointerSlots8(ulong count, NativeFlags2** hint)
    {
        void* block = null;
        if (count != 0UL)
        {
            if (count <= 2305843009213693951UL)
            {
                block = @new(count * 8UL);
            }
            if (block == null)
            {
                ReportAllocationFailure();
                return null;
            }
        }
        return (NativeFlags2**)block;
    }

    /// <summary>
    /// Same guarded eight-byte copy as AssignWithRollback, here for NodeRef slots. info is not
    /// read.
    /// </summary>
    internal static void AssignSlotWithRollback(NodeSizeInfo* info, NodeRef** target, NodeRef** source)
    {
        NodeRef** original = target;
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
            if (!done) NoOpPointerCopy(original, target);
        }
    }

    /// <summary>
    /// Same guarded copy for EntryRecord slots. records is not read.
    /// </summary>
    internal static void AssignEntryWithRollback(RecordArray* records, EntryRecord** target, EntryRecord** source)
    {
        EntryRecord** original = target;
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
            if (!done) NoOpPointerCopy(original, target);
        }
    }

    /// <summary>
    /// Allocates 48-byte records. 384307168202282325 * 48 = 18446744073709551600, just under 2^64.
    /// The same bound and size recur in every other 48-byte allocator below.
    /// </summary>
    internal static NodeRef* AllocateSlotRecords48(ulong count, NodeRef* hint)
    {
        void* block = null;
        if (count != 0UL)
        {
            if (count <= 384307168202282325UL)
            {
                block = @new(count * 48UL);
            }
            if (block == null)
            {
                ReportAllocationFailure();
                return null;
            }
        }
        return (NodeRef*)block;
    }

    /// <summary>
    /// Same body as AllocateEntryBlock, but with count first and an unread hint. MaxEntryCount
    /// returns this same bound.
    /// </summary>
    internal static EntryRecord* AllocateSlots40(ulong count, EntryRecord* hint)
    {
        void* block = null;
        if (count != 0UL)
        {
            if (count <= 461168601842738790UL)
            {
                block = @new(count * 40UL);
            }
            if (block == null)
            {
                ReportAllocationFailure();
                return null;
            }
        }
        return (EntryRecord*)block;
    }

    /// <summary>
    /// Empty body; provider and type are not read.
    /// </summary>
    internal static void IgnoreEqualityKey(LimitProvider* provider, BindFlag type)
    { }

    /// <summary>
    /// Returns entry unchanged; provider is not read.
    /// </summary>
    internal static NativeEntry* PassEntryThrough(LimitProvider* provider, NativeEntry* entry)
    {
        return entry;
    }

    internal static FrameLink* PassResultRef(ResultHandle* handle, FrameLink* value)
    {
        return value;
    }

    /// <summary>
    /// Copies the first eight bytes of state into pointer and returns pointer. The B and C variants
    /// below do the same for their own types.
    /// </summary>
    internal static ListPointerA* LoadPointerFromListStateA(ListStateA* state, ListPointerA* pointer)
    {
        *(long*)pointer = *(long*)state;
        return pointer;
    }

    internal static ListPointerB* LoadPointerFromListStateB(ListStateB* state, ListPointerB* pointer)
    {
        *(long*)pointer = *(long*)state;
        return pointer;
    }

    internal static ListPointerC* LoadPointerFromListStateC(ListStateC* state, ListPointerC* pointer)
    {
        *(long*)pointer = *(long*)state;
        return pointer;
    }

    /// <summary>
    /// Passes link, reinterpreted as a RecordBuffer, to b, then returns the original link so the
    /// call can be chained.
    /// </summary>
    internal static RecordLink* ResetHandle(RecordLink* link)
    {
        b((RecordBuffer*)link);
        return link;
    }

    /// <summary>
    /// Reads the address stored in pointer and adds 32 bytes without dereferencing it, so a stored
    /// 0x1000 yields 0x1020. A stored null yields address 32 rather than null, so a null check on
    /// the result is meaningless. ReadListPointerAEnd computes the same value.
    /// </summary>
    internal static NativeListNode* GetListPointerAEnd(ListPointerA* pointer)
    {
        return (NativeListNode*)(*(long*)pointer + 32L);
    }

    /// <summary>
    /// B form of the +32 offset; the arithmetic is identical to GetListPointerAEnd.
    /// </summary>
    internal static NativeMapNode* GetListPointerBEnd(ListPointerB* pointer)
    {
        return (NativeMapNode*)(*(long*)pointer + 32L);
    }

    /// <summary>
    /// C form of the +32 offset; the arithmetic is identical to GetListPointerAEnd.
    /// </summary>
    internal static NativeSetNode* GetListPointerCEnd(ListPointerC* pointer)
    {
        return (NativeSetNode*)(*(long*)pointer + 32L);
    }

    internal static NativeEntry* PassThroughEntryAgain(NativeEntry* nodes)
    {
        return nodes;
    }

    /// <summary>
    /// Stores whatever a(state, entry) returns into pointer's first eight bytes, then returns
    /// pointer.
    /// </summary>
    internal static ListPointerA* SetListPointerAFromEntry(ListStateA* state, ListPointerA* pointer, NativeEntry* entry)
    {
        *(long*)pointer = (long)a(state, entry);
        return pointer;
    }

    /// <summary>
    /// state's first eight bytes hold a block address, and this returns that address itself as a
    /// slot pointer. GetListStateANext and GetListStateATail return the slots 8 and 16 bytes
    /// further on. Only state itself is read.
    /// </summary>
    internal static NativeListCursor** GetListStateAHead(ListStateA* state)
    {
        return (NativeListCursor**)(*(long*)state);
    }

    internal static NativeListCursor** GetListStateATail(ListStateA* state)
    {
        // Offset 16 rather than 8, because the slot at 8 is the one GetListStateANext returns.
        return (NativeListCursor**)(*(long*)state + 16L);
    }

    internal static NativeListCursor** GetListStateANext(ListStateA* state)
    {
        return (NativeListCursor**)(*(long*)state + 8L);
    }

    internal static FrameLink* PassThroughViewRefA(ViewRefA* view, FrameLink* value)
    {
        return value;
    }

    internal static NodeActionA* PassThroughPayloadTableA(PayloadViewA* view, NodeActionA* table)
    {
        return table;
    }

    /// <summary>
    /// table and count are not read; the whole payload block goes to delete.
    /// </summary>
    internal static void FreePayloadA(NodeActionA* table, NativeListCursor* payload, ulong count)
    {
        delete(payload);
    }

    /// <summary>
    /// Reinterprets the payload block as an array of cursor pointers without copying anything.
    /// </summary>
    internal static NativeListCursor** ViewPayloadAAsPointers(NativeListCursor* payload)
    {
        return (NativeListCursor**)payload;
    }

    /// <summary>
    /// Same as SetListPointerAFromEntry, but with the B types.
    /// </summary>
    internal static ListPointerB* SetListPointerBFromEntry(ListStateB* state, ListPointerB* pointer, NativeEntry* entry)
    {
        *(long*)pointer = (long)a(state, entry);
        return pointer;
    }

    /// <summary>
    /// B layout matches A: head slot at offset 0, next slot at 8 and tail slot at 16 from the
    /// stored address.
    /// </summary>
    internal static NativeMapCursor** GetListStateBHead(ListStateB* state)
    {
        return (NativeMapCursor**)(*(long*)state);
    }

    internal static NativeMapCursor** GetListStateBTail(ListStateB* state)
    {
        return (NativeMapCursor**)(*(long*)state + 16L);
    }

    internal static NativeMapCursor** GetListStateBNext(ListStateB* state)
    {
        return (NativeMapCursor**)(*(long*)state + 8L);
    }

    internal static FrameLink* PassThroughViewRefB(ViewRefB* view, FrameLink* value)
    {
        return value;
    }

    internal static NodeActionB* PassThroughPayloadTableB(PayloadViewB* view, NodeActionB* table)
    {
        return table;
    }

    /// <summary>
    /// table and count are not read; payload goes to delete.
    /// </summary>
    internal static void FreePayloadB(NodeActionB* table, NativeMapCursor* payload, ulong count)
    {
        delete(payload);
    }

    internal static NativeMapCursor** ViewPayloadBAsPointers(NativeMapCursor* payload)
    {
        return (NativeMapCursor**)payload;
    }

    /// <summary>
    /// Same as SetListPointerAFromEntry, but with the C types.
    /// </summary>
    internal static ListPointerC* SetListPointerCFromEntry(ListStateC* state, ListPointerC* pointer, NativeEntry* entry)
    {
        *(long*)pointer = (long)a(state, entry);
        return pointer;
    }

    /// <summary>
    /// C layout matches A: offsets 0, 8 and 16 from the address stored in state.
    /// </summary>
    internal static NativeSetCursor** GetListStateCHead(ListStateC* state)
    {
        return (NativeSetCursor**)(*(long*)state);
    }

    internal static NativeSetCursor** GetListStateCTail(ListStateC* state)
    {
        return (NativeSetCursor**)(*(long*)state + 16L);
    }

    internal static NativeSetCursor** GetListStateCNext(ListStateC* state)
    {
        return (NativeSetCursor**)(*(long*)state + 8L);
    }

    internal static FrameLink* PassThroughViewRefC(ViewRefC* view, FrameLink* value)
    {
        return value;
    }

    internal static NodeAllocatorFactory* PassThroughPayloadTableC(PayloadViewC* view, NodeAllocatorFactory* table)
    {
        return table;
    }

    /// <summary>
    /// table and count are not read; payload goes to delete.
    /// </summary>
    internal static void FreePayloadC(NodeAllocatorFactory* table, NativeSetCursor* payload, ulong count)
    {
        delete(payload);
    }

    internal static NativeSetCursor** ViewPayloadCAsPointers(NativeSetCursor* payload)
    {
        return (NativeSetCursor**)payload;
    }

    /// <summary>
    /// Stores head as pointer's address and does not read key. A later ReadListPointerAEnd on this
    /// pointer then yields head + 32.
    /// </summary>
    internal static ListPointerA* SetListPointerAHead(ListPointerA* pointer, NativeListCursor* head, LinkKeyA* key)
    {
        *(long*)pointer = (long)head;
        return pointer;
    }

    internal static NativeListNode* ReadListPointerAEnd(ListPointerA* pointer)
    {
        return (NativeListNode*)(*(long*)pointer + 32L);
    }

    /// <summary>
    /// Hands the handle, reinterpreted as a HeadStateA, to dfdq and returns the same handle. The B
    /// and C forms pair with dfdu and dfdy.
    /// </summary>
    internal static HeadHandleA* FinalizeHeadHandleA(HeadHandleA* handle)
    {
        dfdq((HeadStateA*)handle);
        return handle;
    }

    /// <summary>
    /// Compares only the first eight bytes of each handle, so two handles are equal exactly when
    /// they store the same head address. Anything after those eight bytes is ignored.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool HeadHandleAEquals(HeadHandleA* handle, HeadHandleA* other)
    {
        return *(long*)handle == *(long*)other;
    }

    /// <summary>
    /// Reads back the address that SetHeadStateAValue stores.
    /// </summary>
    internal static NativeListCursor* GetHeadStateAValue(HeadStateA* state)
    {
        return (NativeListCursor*)(*(long*)state);
    }

    internal static ListPointerB* SetListPointerBHead(ListPointerB* pointer, NativeMapCursor* head, LinkKeyB* key)
    {
        *(long*)pointer = (long)head;
        return pointer;
    }

    internal static NativeMapNode* ReadListPointerBEnd(ListPointerB* pointer)
    {
        return (NativeMapNode*)(*(long*)pointer + 32L);
    }

    internal static HeadHandleB* FinalizeHeadHandleB(HeadHandleB* handle)
    {
        dfdu((HeadStateB*)handle);
        return handle;
    }

    /// <summary>
    /// Same eight-byte address comparison as HeadHandleAEquals.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool HeadHandleBEquals(HeadHandleB* handle, HeadHandleB* other)
    {
        return *(long*)handle == *(long*)other;
    }

    internal static NativeMapCursor* GetHeadStateBValue(HeadStateB* state)
    {
        return (NativeMapCursor*)(*(long*)state);
    }

    internal static ListPointerC* SetListPointerCHead(ListPointerC* pointer, NativeSetCursor* head, LinkKeyC* key)
    {
        *(long*)pointer = (long)head;
        return pointer;
    }

    internal static NativeSetNode* ReadListPointerCEnd(ListPointerC* pointer)
    {
        return (NativeSetNode*)(*(long*)pointer + 32L);
    }

    internal static HeadHandleC* FinalizeHeadHandleC(HeadHandleC* handle)
    {
        dfdy((HeadStateC*)handle);
        return handle;
    }

    /// <summary>
    /// Same eight-byte address comparison as HeadHandleAEquals.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool HeadHandleCEquals(HeadHandleC* handle, HeadHandleC* other)
    {
        return *(long*)handle == *(long*)other;
    }

    internal static NativeSetCursor* GetHeadStateCValue(HeadStateC* state)
    {
        return (NativeSetCursor*)(*(long*)state);
    }

    internal static NativeListNode* PassThroughSlotRefA(NativeListNode* node)
    {
        return node;
    }

    internal static NativeMapNode* PassThroughSlotRefB(NativeMapNode* node)
    {
        return node;
    }

    internal static NativeSetNode* PassThroughSlotRefC(NativeSetNode* node)
    {
        return node;
    }

    /// <summary>
    /// state is not read; the node address is reinterpreted as an entry.
    /// </summary>
    internal static NativeEntry* ConvertSlotRefAToEntry(ListStateA* state, NativeListNode* node)
    {
        return (NativeEntry*)node;
    }

    internal static NodeActionA* PassThroughPayloadTableAAgain(NodeActionA* table)
    {
        return table;
    }

    /// <summary>
    /// owner and count are ignored; only payload reaches delete.
    /// </summary>
    internal static void FreeReleasePayloadA(NativeListOwner* owner, NativeListCursor* payload, ulong count)
    {
        delete(payload);
    }

    internal static NativeEntry* ConvertSlotRefBToEntry(ListStateB* state, NativeMapNode* node)
    {
        return (NativeEntry*)node;
    }

    internal static NodeActionB* PassThroughPayloadTableBAgain(NodeActionB* table)
    {
        return table;
    }

    internal static void FreeReleasePayloadB(NativeMapOwner* owner, NativeMapCursor* payload, ulong count)
    {
        delete(payload);
    }

    internal static NativeEntry* ConvertSlotRefCToEntry(ListStateC* state, NativeSetNode* node)
    {
        return (NativeEntry*)node;
    }

    internal static NodeAllocatorFactory* PassThroughPayloadTableCAgain(NodeAllocatorFactory* table)
    {
        return table;
    }

    internal static void FreeReleasePayloadC(NativeSetOwner* owner, NativeSetCursor* payload, ulong count)
    {
        delete(payload);
    }

    /// <summary>
    /// Same store as SetListPointerAHead, applied to a head handle. ReadHeadHandleAEnd then yields
    /// head + 32.
    /// </summary>
    internal static HeadHandleA* SetHeadHandleAHead(HeadHandleA* handle, NativeListCursor* head, LinkKeyA* key)
    {
        *(long*)handle = (long)head;
        return handle;
    }

    internal static NativeListNode* ReadHeadHandleAEnd(HeadHandleA* handle)
    {
        return (NativeListNode*)(*(long*)handle + 32L);
    }

    internal static HeadHandleB* SetHeadHandleBHead(HeadHandleB* handle, NativeMapCursor* head, LinkKeyB* key)
    {
        *(long*)handle = (long)head;
        return handle;
    }

    internal static NativeMapNode* ReadHeadHandleBEnd(HeadHandleB* handle)
    {
        return (NativeMapNode*)(*(long*)handle + 32L);
    }

    internal static HeadHandleC* SetHeadHandleCHead(HeadHandleC* handle, NativeSetCursor* head, LinkKeyC* key)
    {
        *(long*)handle = (long)head;
        return handle;
    }

    internal static NativeSetNode* ReadHeadHandleCEnd(HeadHandleC* handle)
    {
        return (NativeSetNode*)(*(long*)handle + 32L);
    }

    internal static NativeListOwner* PassThroughReleaseTableA(NativeListOwner* owner)
    {
        return owner;
    }

    internal static NativeMapOwner* PassThroughReleaseTableB(NativeMapOwner* owner)
    {
        return owner;
    }

    internal static NativeSetOwner* PassThroughReleaseTableC(NativeSetOwner* owner)
    {
        return owner;
    }

    /// <summary>
    /// Writes stream into the first eight bytes of state, the same cell GetHeadStateAValue reads.
    /// key is not read.
    /// </summary>
    internal static HeadStateA* SetHeadStateAValue(HeadStateA* state, NativeListCursor* stream, LinkKeyA* key)
    {
        *(long*)state = (long)stream;
        return state;
    }

    internal static HeadStateB* SetHeadStateBValue(HeadStateB* state, NativeMapCursor* stream, LinkKeyB* key)
    {
        *(long*)state = (long)stream;
        return state;
    }

    internal static HeadStateC* SetHeadStateCValue(HeadStateC* state, NativeSetCursor* stream, LinkKeyC* key)
    {
        *(long*)state = (long)stream;
        return state;
    }

    /// <summary>
    /// Same 48-byte scheme as AllocateSlotRecords48, so a count of 3 requests 144 bytes. table is
    /// not read.
    /// </summary>
    internal static NativeListCursor* AllocatePayloadABlock48(NodeActionA* table, ulong count)
    {
        void* block = null;
        if (count != 0UL)
        {
            if (count <= 384307168202282325UL)
            {
                block = @new(count * 48UL);
            }
            if (block == null)
            {
                ReportAllocationFailure();
                return null;
            }
        }
        return (NativeListCursor*)block;
    }

    /// <summary>
    /// Same 48-byte scheme; table is not read.
    /// </summary>
    internal static NativeMapCursor* AllocatePayloadBBlock48(NodeActionB* table, ulong count)
    {
        void* block = null;
        if (count != 0UL)
        {
            if (count <= 384307168202282325UL)
            {
                block = @new(count * 48UL);
            }
            if (block == null)
            {
                ReportAllocationFailure();
                return null;
            }
        }
        return (NativeMapCursor*)block;
    }

    /// <summary>
    /// owner is not read. The bound, record size and failure handling match the 48-byte payload
    /// allocators.
    /// </summary>
    internal static NativeListCursor* AllocateReleaseBlockA48(NativeListOwner* owner, ulong count)
    {
        void* block = null;
        if (count != 0UL)
        {
            if (count <= 384307168202282325UL)
            {
                block = @new(count * 48UL);
            }
            if (block == null)
            {
                ReportAllocationFailure();
                return null;
            }
        }
        return (NativeListCursor*)block;
    }

    /// <summary>
    /// Same as AllocateReleaseBlockA48, but for B cursors.
    /// </summary>
    internal static NativeMapCursor* AllocateReleaseBlockB48(NativeMapOwner* owner, ulong count)
    {
        void* block = null;
        if (count != 0UL)
        {
            if (count <= 384307168202282325UL)
            {
                block = @new(count * 48UL);
            }
            if (block == null)
            {
                ReportAllocationFailure();
                return null;
            }
        }
        return (NativeMapCursor*)block;
    }

    /// <summary>
    /// Forwards its arguments to a, inserting typeof(UREditInputPhaseGrid) after handle, and
    /// returns a's int unchanged. The ten Dispatch* methods below follow the same shape, each with
    /// its own type.
    /// </summary>
    internal static int DispatchInputPhaseGrid(InputPhaseGridHandle* handle, uint id, Descriptor* theApp, NorritixNativeHandle* dc, int dispGridType)
    {
        return a(handle, typeof(UREditInputPhaseGrid), id, theApp, dc, dispGridType);
    }

    internal static int DispatchCurrentSummerGrid(CurrentSummerGridHandle* handle, uint id, Descriptor* theApp, NorritixNativeHandle* dc, int dispGridType)
    {
        return a(handle, typeof(UREditCurrentSummerGrid), id, theApp, dc, dispGridType);
    }

    internal static int DispatchGroundInputGrid(GroundInputGridHandle* handle, uint id, Descriptor* theApp, NorritixNativeHandle* dc, int dispGridType)
    {
        return a(handle, typeof(UREditGroundInputGrid), id, theApp, dc, dispGridType);
    }

    internal static int DispatchVoltageInputGrid(VoltageInputGridHandle* handle, uint id, Descriptor* theApp, NorritixNativeHandle* dc, int dispGridType)
    {
        return a(handle, typeof(UREditVoltageInputGrid), id, theApp, dc, dispGridType);
    }

    internal static int DispatchInputDigitalGrid(InputDigitalGridHandle* handle, uint id, Descriptor* theApp, NorritixNativeHandle* dc, int dispGridType)
    {
        return a(handle, typeof(UREditInputDigitalGrid), id, theApp, dc, dispGridType);
    }

    internal static int DispatchInputMappingGrid(InputMappingGridHandle* handle, uint id, Descriptor* theApp, NorritixNativeHandle* dc, int dispGridType)
    {
        return a(handle, typeof(UREditInputMappingGrid), id, theApp, dc, dispGridType);
    }

    internal static int DispatchIBaseGrid(IBaseGridHandle* handle, uint id, Descriptor* theApp, NorritixNativeHandle* dc, int dispGridType)
    {
        return a(handle, typeof(UREditIBase), id, theApp, dc, dispGridType);
    }

    internal static int DispatchOutputGrid(OutputGridHandle* handle, uint id, Descriptor* theApp, NorritixNativeHandle* dc, int dispGridType)
    {
        return a(handle, typeof(UREditOutputGrid), id, theApp, dc, dispGridType);
    }

    internal static int DispatchInterlockGrid(InterlockGridHandle* handle, uint id, Descriptor* theApp, NorritixNativeHandle* dc, int dispGridType)
    {
        return a(handle, typeof(UREditInterlockGrid), id, theApp, dc, dispGridType);
    }

    /// <summary>
    /// The type passed here is DistanceRelaySettingGrid, which has no UREdit prefix.
    /// </summary>
    internal static int DispatchDistanceRelaySettingGrid(DistanceRelaySettingGridHandle* handle, uint id, Descriptor* theApp, NorritixNativeHandle* dc, int dispGridType)
    {
        return a(handle, typeof(DistanceRelaySettingGrid), id, theApp, dc, dispGridType);
    }

    /// <summary>
    /// Passes DistanceRelayLogicTabCtrl rather than a type named after a grid; changing it changes
    /// which type a receives.
    /// </summary>
    internal static int DispatchDistanceRelayLogicGrid(DistanceRelayLogicGridHandle* handle, uint id, Descriptor* theApp, NorritixNativeHandle* dc, int dispGridType)
    {
        return a(handle, typeof(DistanceRelayLogicTabCtrl), id, theApp, dc, dispGridType);
    }

    internal static CbiHandle* PassThroughCbiHandle(CbiHandle* handle)
    {
        return handle;
    }

    internal static ViewHandleX* PassThroughViewHandleX(ViewHandleX* logicCtrl)
    {
        return logicCtrl;
    }

    /// <summary>
    /// Performs the same store as AssignPointer.
    /// </summary>
    internal static ActionState* SetPointerCellValue(ActionState* state, NativeEntry* entry)
    {
        *(long*)state = (long)entry;
        return state;
    }

    internal static ActionState* PassThroughPointerCell(ActionState* state)
    {
        return state;
    }

    /// <summary>
    /// Returns true for every pair, including null pointers, because neither argument is read.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool AlwaysEqualToken(EqualityToken* token, EqualityToken* other)
    {
        return true;
    }

    /// <summary>
    /// Returns a default-initialized Result without reading either block.
    /// </summary>
    internal static Result DefaultResultA(MemoryBlock* block, MemoryBlock* other)
    {
        return default(Result);
    }

    /// <summary>
    /// Adds a default Result as a fifth argument and returns whatever a yields for the three blocks
    /// and the token.
    /// </summary>
    internal static MemoryBlock* ForwardRecordBlockCompare(MemoryBlock* first, MemoryBlock* second, MemoryBlock* third, EqualityToken* token)
    {
        Result tag = default(Result);
        return a(first, second, third, token, tag);
    }

    internal static NativeFlags2** PassThroughPointerSlotAgain(NativeFlags2** slot)
    {
        return slot;
    }

    /// <summary>
    /// Same guarded eight-byte copy as AssignWithRollback, but with a CopyTargetB context that is
    /// not read.
    /// </summary>
    internal static void AssignCopyTargetWithRollback(CopyTargetB* context, NativeFlags2** target, NativeFlags2** source)
    {
        NativeFlags2** original = target;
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
            if (!done) NoOpPointerCopy(original, target);
        }
    }

    internal static NativeFlags2** PassThroughPointerSlotThird(NativeFlags2** slot)
    {
        return slot;
    }

    /// <summary>
    /// Same unguarded store as CopyIfNotNull. Only target is null-checked.
    /// </summary>
    internal static void CopyTargetIfNotNull(CopyTargetB* context, NativeFlags2** target, NativeFlags2** source)
    {
        if (target != null)
        {
            *(long*)target = *(long*)source;
        }
    }

    internal static Result DefaultResultFromValueSource(FixedBlockPointer* source, FixedBlockPointer* other)
    {
        return default(Result);
    }

    /// <summary>
    /// Returns a default BlockResult; neither pointer is read.
    /// </summary>
    internal static BlockResult DefaultResultB(NativeFlags2** first, NativeFlags2** other)
    {
        return default(BlockResult);
    }

    /// <summary>
    /// Empty body; none of the four arguments is read.
    /// </summary>
    internal static void NoOpPointerCopyWithResult(NativeFlags2** first, NativeFlags2** last, CopyContext* context, BlockResult result)
    { }

    internal static BlockResult DefaultResultBList(DelegateCell** first, DelegateCell** other)
    {
        return default(BlockResult);
    }

    internal static void NoOpListCopyWithResult(DelegateCell** first, DelegateCell** last, ListContext* context, BlockResult result)
    { }

    internal static void NoOpSlotTableBind(NodeAllocator* allocator, NodeRef** slot)
    { }

    internal static void NoOpEntryTableBind(EntryTable* table, EntryRecord** slot)
    { }

    /// <summary>
    /// table is ignored. Like ReleaseEntryFromRecords, it passes entry straight to FreeEn.
    /// </summary>
    internal static void ReleaseEntryFromTable(EntryTable* table, NativeEntry* entry)
    {
        FreeEn(entry);
    }

    internal static BlockRecord** PassThroughSwapCell(BlockRecord** infos)
    {
        return infos;
    }

    internal static NodeRef** PassThroughSlotRecordAgain(NodeRef** slot)
    {
        return slot;
    }

    /// <summary>
    /// Same guarded copy for NodeRef slots; allocator is not read.
    /// </summary>
    internal static void AssignSlotTableWithRollback(NodeAllocator* allocator, NodeRef** target, NodeRef** source)
    {
        NodeRef** original = target;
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
            if (!done) NoOpPointerCopy(original, target);
        }
    }

    internal static EntryRecord** PassThroughEntryRecordAgain(EntryRecord** slot)
    {
        return slot;
    }

    /// <summary>
    /// Same guarded copy for EntryRecord slots; table is not read.
    /// </summary>
    internal static void AssignEntryTableWithRollback(EntryTable* table, EntryRecord** target, EntryRecord** source)
    {
        EntryRecord** original = target;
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
            if (!done) NoOpPointerCopy(original, target);
        }
    }

    internal static NativeListNode* PassThroughSlotRefAAgain(NativeListNode* node)
    {
        return node;
    }

    /// <summary>
    /// Reinterprets the node as an entry and frees it through FreeEn. table is not read.
    /// ReleaseSlotRefB and ReleaseSlotRefC do the same for their node types.
    /// </summary>
    internal static void ReleaseSlotRefA(NodeActionA* table, NativeListNode* node)
    {
        FreeEn((NativeEntry*)node);
    }

    internal static NativeMapNode* PassThroughSlotRefBAgain(NativeMapNode* node)
    {
        return node;
    }

    internal static void ReleaseSlotRefB(NodeActionB* table, NativeMapNode* node)
    {
        FreeEn((NativeEntry*)node);
    }

    internal static NativeSetNode* PassThroughSlotRefCAgain(NativeSetNode* node)
    {
        return node;
    }

    internal static void ReleaseSlotRefC(NodeAllocatorFactory* table, NativeSetNode* node)
    {
        FreeEn((NativeEntry*)node);
    }

    internal static NativeEntry* CastSlotRefAToEntry(NativeListNode* node)
    {
        return (NativeEntry*)node;
    }

    internal static NativeListCursor** PassThroughPayloadPointer(NativeListCursor** slot)
    {
        return slot;
    }

    internal static void NoOpPayloadBind(NodeActionA* table, NativeListCursor** slot)
    { }

    internal static NativeEntry* CastSlotRefBToEntry(NativeMapNode* node)
    {
        return (NativeEntry*)node;
    }

    internal static NativeMapCursor** PassThroughPayloadPointerB(NativeMapCursor** slot)
    {
        return slot;
    }

    internal static void NoOpPayloadBindB(NodeActionB* table, NativeMapCursor** slot)
    { }

    internal static NativeEntry* CastSlotRefCToEntry(NativeSetNode* node)
    {
        return (NativeEntry*)node;
    }

    internal static NativeSetCursor** PassThroughPayloadPointerC(NativeSetCursor** slot)
    {
        return slot;
    }

    internal static void NoOpPayloadBindC(NodeAllocatorFactory* table, NativeSetCursor** slot)
    { }

    /// <summary>
    /// Same guarded eight-byte copy as AssignWithRollback, for A cursor slots. table is not read.
    /// </summary>
    internal static void AssignPayloadAWithRollback(NodeActionA* table, NativeListCursor** target, NativeListCursor** source)
    {
        NativeListCursor** original = target;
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
            if (!done) NoOpPointerCopy(original, target);
        }
    }

    /// <summary>
    /// Same guarded copy for B cursor slots; table is not read.
    /// </summary>
    internal static void AssignPayloadBWithRollback(NodeActionB* table, NativeMapCursor** target, NativeMapCursor** source)
    {
        NativeMapCursor** original = target;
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
            if (!done) NoOpPointerCopy(original, target);
        }
    }

    /// <summary>
    /// Count-first form of AllocatePayloadABlock48 with an unread hint. The bound and failure
    /// handling are identical.
    /// </summary>
    internal static NativeListCursor* AllocatePayloadASlots48(ulong count, NativeListCursor* hint)
    {
        void* block = null;
        if (count != 0UL)
        {
            if (count <= 384307168202282325UL)
            {
                block = @new(count * 48UL);
            }
            if (block == null)
            {
                ReportAllocationFailure();
                return null;
            }
        }
        return (NativeListCursor*)block;
    }

    /// <summary>
    /// Count-first form of AllocatePayloadBBlock48 with an unread hint.
    /// </summary>
    internal static NativeMapCursor* AllocatePayloadBSlots48(ulong count, NativeMapCursor* hint)
    {
        void* block = null;
        if (count != 0UL)
        {
            if (count <= 384307168202282325UL)
            {
                block = @new(count * 48UL);
            }
            if (block == null)
            {
                ReportAllocationFailure();
                return null;
            }
        }
        return (NativeMapCursor*)block;
    }

    /// <summary>
    /// handle is not read. record goes to delete, whereas the ReleaseSlotRef methods free their
    /// nodes through FreeEn.
    /// </summary>
    internal static void FreeSlotRecord(SlotReleaseHandle* handle, NodeRef* record)
    {
        delete(record);
    }

    /// <summary>
    /// Returns the bound used by the 40-byte allocators, so any count up to this value passes their
    /// size check. provider is not read.
    /// </summary>
    internal static ulong MaxEntryCount(LimitProvider* provider)
    {
        return 461168601842738790UL;
    }
}
