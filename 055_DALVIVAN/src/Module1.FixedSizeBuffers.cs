/*
 * Manages native memory and raw addresses for a set of pointer-based container types. The Allocate
 * methods return null for a zero count. For any other count they check that count times the
 * element size cannot exceed ulong.MaxValue, then call @new. If that check fails or @new returns
 * null, they call ReportAllocationFailure and return null. The Release methods pass the block
 * straight to the native delete, and the MaxCount methods return the bounds the allocators check.
 * Cursor helpers treat a cursor's first eight bytes as an address: they store it, read it back,
 * step it by a fixed stride, or add a header offset to it. Many of the remaining methods return
 * one of their arguments retyped, so the same memory can be handed on under another pointer type.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
    /// <summary>
    /// Native release routine that every Release method in this type forwards to. Cdecl means the
    /// caller removes the argument from the stack. SetLastError makes the runtime save the native
    /// error code after the call. SuppressUnmanagedCodeSecurity skips the per-call security stack
    /// walk on runtimes that enforce it.
    /// </summary>
    [DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true), SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe void delete(void* block);

    [DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true), SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void ReportAllocationFailure();

    /// <summary>
    /// Has an empty body, so neither pointer is read or written.
    /// </summary>
    internal static unsafe void CopyFrameSlotNoop(FenbeRex.FrameSlot* target, FenbeRex.FrameLink* source)
    {
    }

    internal static unsafe void CopyListNodeNoop(FenbeRex.ListNode* target, FenbeRex.CxhCursor* source)
    {
    }

    /// <summary>
    /// Only the block reaches delete. The owner pointer is not read.
    /// </summary>
    internal static unsafe void ReleaseListNode(FenbeRex.ListNode* owner, FenbeRex.CYdRef* block)
    {
        delete(block);
    }

    /// <summary>
    /// Returns its argument retyped, so a cursor can be passed where the same pointer is expected.
    /// </summary>
    internal static unsafe FenbeRex.CxhCursor* ListHeadIdentity(FenbeRex.CxhCursor* self)
    {
        return self;
    }

    /// <summary>
    /// The element count is not passed on. delete receives only the block address, so the count
    /// does not affect how much is released.
    /// </summary>
    internal static unsafe void ReleaseTableNode(FenbeRex.Encoder* owner, FenbeRex.CYdRef* block, ulong count)
    {
        delete(block);
    }

    internal static unsafe void CopyTableSlotNoop(FenbeRex.TableSlot* target, FenbeRex.FrameLink* source)
    {
    }

    /// <summary>
    /// Has an empty body, so neither the node nor the head is read or written.
    /// </summary>
    internal static unsafe void BindQueueNodeHead(FenbeRex.QueueNode* node, FenbeRex.CxiCursor* head)
    {
    }

    /// <summary>
    /// Forwards only the block to delete. The owning node is not touched.
    /// </summary>
    internal static unsafe void ReleaseQueueNode(FenbeRex.QueueNode* owner, FenbeRex.CYiRef* block)
    {
        delete(block);
    }

    /// <summary>
    /// Returns the head argument unchanged. The node is not read.
    /// </summary>
    internal static unsafe FenbeRex.CxiCursor* QueueHeadPassThrough(FenbeRex.QueueNode* node, FenbeRex.CxiCursor* head)
    {
        return head;
    }

    /// <summary>
    /// Reinterprets the block as an array of CYiRef pointers without reading it. Element 0 of the
    /// result aliases the block's first eight bytes.
    /// </summary>
    internal static unsafe FenbeRex.CYiRef** QueueBlockAsPointers(FenbeRex.CYiRef* block)
    {
        return (FenbeRex.CYiRef**)block;
    }

    /// <summary>
    /// Stores the target address in the cursor's first eight bytes, overwriting what was there.
    /// Returns the same cursor so the call can be nested. The index argument is not read.
    /// </summary>
    internal static unsafe FenbeRex.ListCursor* SetListCursor(FenbeRex.ListCursor* cursor, FenbeRex.CYyRef* target, FenbeRex.CursorIndex* index)
    {
        *(long*)cursor = (long)target;
        return cursor;
    }

    /// <summary>
    /// Same store-and-return pattern as SetListCursor: the target address goes into the first eight
    /// bytes and the cursor itself is returned.
    /// </summary>
    internal static unsafe FenbeRex.NativeFlagD* SetRangeCursor(FenbeRex.NativeFlagD* cursor, FenbeRex.CYdRef* target, FenbeRex.RangeIndex* index)
    {
        *(long*)cursor = (long)target;
        return cursor;
    }

    /// <summary>
    /// Writes the block address into the cursor's leading eight bytes and hands back the same
    /// cursor pointer, not a copy.
    /// </summary>
    internal static unsafe FenbeRex.NativeFlagJ* SetQueueCursor(FenbeRex.NativeFlagJ* cursor, FenbeRex.CYiRef* target, FenbeRex.QueueIndex* index)
    {
        *(long*)cursor = (long)target;
        return cursor;
    }

    /// <summary>
    /// Passes the cursor, viewed as a QueueCursorTail, to defq and returns the original pointer. No
    /// copy is made, so any change defq makes is visible through the returned cursor.
    /// </summary>
    internal static unsafe FenbeRex.NativeFlagJ* ClearQueueCursor(FenbeRex.NativeFlagJ* cursor)
    {
        defq((FenbeRex.QueueCursorTail*)cursor);
        return cursor;
    }

    /// <summary>
    /// Returns the list argument. The owner is not read.
    /// </summary>
    internal static unsafe FenbeRex.ByteList* ByteListIdentity(FenbeRex.ByteListOwner* owner, FenbeRex.ByteList* list)
    {
        return list;
    }

    /// <summary>
    /// Releases a byte block through delete. The count argument plays no part in the release.
    /// </summary>
    internal static unsafe void ReleaseByteBlock(FenbeRex.ByteList* owner, FenbeRex.ByteBlock* block, ulong count)
    {
        delete(block);
    }

    internal static unsafe void CopyTripleRowNoop(FenbeRex.NativeRecordArrayB* owner, FenbeRex.DgfRef* target, FenbeRex.DgfRef* source)
    {
    }

    /// <summary>
    /// Returns the buffer argument unchanged and ignores the owner.
    /// </summary>
    internal static unsafe FenbeRex.Builder* TripleBufferIdentity(FenbeRex.TripleOwner* owner, FenbeRex.Builder* buffer)
    {
        return buffer;
    }

    /// <summary>
    /// Sends the row block to delete. Neither the owner nor the count is used.
    /// </summary>
    internal static unsafe void ReleaseTripleRow(FenbeRex.Builder* owner, FenbeRex.DgfRef* block, ulong count)
    {
        delete(block);
    }

    /// <summary>
    /// Returns its argument retyped, so the span reference can be used where the same pointer is
    /// expected.
    /// </summary>
    internal static unsafe FenbeRex.NativeUlongSpanRef* UInt64BufferIdentity(FenbeRex.NativeUlongSpanRef* self)
    {
        return self;
    }

    /// <summary>
    /// Releases a block of 64-bit values through delete. The count is not passed on.
    /// </summary>
    internal static unsafe void ReleaseUInt64Block(FenbeRex.NativeUlongSpanRef* owner, ulong* block, ulong count)
    {
        delete(block);
    }

    /// <summary>
    /// Returns ulong.MaxValue / 16, which is the same bound AllocateSixteenByteBlocks checks before
    /// multiplying a count by 16.
    /// </summary>
    internal static unsafe ulong UInt64OwnerMaxCount(FenbeRex.NativeBufferArray16* self)
    {
        return 1152921504606846975ul;
    }

    /// <summary>
    /// Returns the policy pointer unchanged.
    /// </summary>
    internal static unsafe FenbeRex.DHlPolicy* SixteenByteBufferIdentity(FenbeRex.DHlPolicy* self)
    {
        return self;
    }

    /// <summary>
    /// Forwards the 16-byte element block to delete. The count is ignored.
    /// </summary>
    internal static unsafe void ReleaseSixteenByteBlock(FenbeRex.DHlPolicy* owner, FenbeRex.DHlRef* block, ulong count)
    {
        delete(block);
    }

    /// <summary>
    /// Returns ulong.MaxValue / 8, which is the bound the eight-byte allocators check before
    /// multiplying by 8.
    /// </summary>
    internal static unsafe ulong SixteenByteOwnerMaxCount(FenbeRex.NativeItemArray* self)
    {
        return 2305843009213693951ul;
    }

    internal static unsafe FenbeRex.EightByteBuffer* EightByteBufferIdentity(FenbeRex.EightByteBuffer* self)
    {
        return self;
    }

    /// <summary>
    /// The block is an array of pointers, and only that array is passed to delete. The blocks its
    /// entries point to are not released here.
    /// </summary>
    internal static unsafe void ReleaseEightByteBlockPointers(FenbeRex.EightByteBuffer* owner, FenbeRex.EightByteBlock** block, ulong count)
    {
        delete(block);
    }

    /// <summary>
    /// Returns ulong.MaxValue / 8, the same value as EightByteBufferMaxCount.
    /// </summary>
    internal static unsafe ulong EightByteOwnerMaxCount(FenbeRex.EightByteOwner* self)
    {
        return 2305843009213693951ul;
    }

    /// <summary>
    /// Reinterprets the descriptor as an array of NativeHandleList pointers. The cursor is not read
    /// and no memory is touched.
    /// </summary>
    internal static unsafe FenbeRex.NativeHandleList** PointerTableCast(FenbeRex.DKoCursor* cursor, FenbeRex.DescriptorRef* descriptor)
    {
        return (FenbeRex.NativeHandleList**)descriptor;
    }

    /// <summary>
    /// Releases the block through delete. The table owner is not consulted.
    /// </summary>
    internal static unsafe void ReleasePairBlock(FenbeRex.PairTable* owner, FenbeRex.DKoBlock* block)
    {
        delete(block);
    }

    internal static unsafe FenbeRex.DKqRef* PairOwnerIdentity(FenbeRex.DKqRef* self)
    {
        return self;
    }

    /// <summary>
    /// Only the block is released. The memory cursor and count play no part.
    /// </summary>
    internal static unsafe void ReleasePairBuffer(FenbeRex.MemoryCursor* owner, FenbeRex.DKoBlock* block, ulong count)
    {
        delete(block);
    }

    internal static unsafe void ReleaseSpanBlock(FenbeRex.SpanTable* owner, FenbeRex.DKtRef* block)
    {
        delete(block);
    }

    /// <summary>
    /// Returns the buffer argument. The owning table is not read.
    /// </summary>
    internal static unsafe FenbeRex.HtCursor* SpanTableBuffer(FenbeRex.SpanTable* owner, FenbeRex.HtCursor* buffer)
    {
        return buffer;
    }

    internal static unsafe void ReleaseSpanBuffer(FenbeRex.HtCursor* owner, FenbeRex.DKtRef* block, ulong count)
    {
        delete(block);
    }

    /// <summary>
    /// Stores the block address in the first eight bytes of the cursor and returns the same cursor.
    /// </summary>
    internal static unsafe FenbeRex.DFQRef* SetSpanCursorA(FenbeRex.DFQRef* cursor, FenbeRex.DKoBlock* target, FenbeRex.SpanIndexA* index)
    {
        *(long*)cursor = (long)target;
        return cursor;
    }

    /// <summary>
    /// Stores the target address in the cursor's first eight bytes. The index is not read.
    /// </summary>
    internal static unsafe FenbeRex.NativeKeyB* SetSpanCursorB(FenbeRex.NativeKeyB* cursor, FenbeRex.DKtRef* target, FenbeRex.SpanIndexB* index)
    {
        *(long*)cursor = (long)target;
        return cursor;
    }

    /// <summary>
    /// Reads back the address that SetHeadCursor stores in the cursor's first eight bytes.
    /// </summary>
    internal static unsafe FenbeRex.DKtRef* ReadHeadCursor(FenbeRex.HeadCursor* cursor)
    {
        return *(FenbeRex.DKtRef**)cursor;
    }

    /// <summary>
    /// Loads the address held in the cursor's first eight bytes and adds 32 bytes. For example, a
    /// stored 1000 gives 1032. The stored address is dereferenced rather than the cursor itself, so
    /// the cursor must already hold a block address.
    /// </summary>
    internal static unsafe FenbeRex.ElementAddress* ElementAddressAfterHeader(FenbeRex.ElementCursor* cursor)
    {
        return (FenbeRex.ElementAddress*)(*(long*)cursor + 32L);
    }

    /// <summary>
    /// Writes the element pointer into the cursor's leading eight bytes. The tag argument is not
    /// read.
    /// </summary>
    internal static unsafe FenbeRex.FirstComparable* SetStrideCursorA(FenbeRex.FirstComparable* cursor, FenbeRex.ElementPointerY* target, FenbeRex.ArrayTag* tag)
    {
        *(long*)cursor = (long)target;
        return cursor;
    }

    internal static unsafe void CopyStrideCursorANoop(FenbeRex.FirstComparable* target, FenbeRex.FirstComparable* source)
    {
    }

    /// <summary>
    /// Follows the same pattern as SetStrideCursorA, but for a different cursor and element type.
    /// </summary>
    internal static unsafe FenbeRex.NativeIndexCursor* SetStrideCursorB(FenbeRex.NativeIndexCursor* cursor, FenbeRex.ElementPointerZ* target, FenbeRex.ArrayTag* tag)
    {
        *(long*)cursor = (long)target;
        return cursor;
    }

    internal static unsafe void CopyStrideCursorBNoop(FenbeRex.NativeIndexCursor* target, FenbeRex.NativeIndexCursor* source)
    {
    }

    /// <summary>
    /// Stores the target address in the cursor and returns that cursor for chaining.
    /// </summary>
    internal static unsafe FenbeRex.NativeSlotCursor* SetStrideCursorC(FenbeRex.NativeSlotCursor* cursor, FenbeRex.ElementPointerX* target, FenbeRex.ArrayTag* tag)
    {
        *(long*)cursor = (long)target;
        return cursor;
    }

    internal static unsafe void CopyStrideCursorCNoop(FenbeRex.NativeSlotCursor* target, FenbeRex.NativeSlotCursor* source)
    {
    }

    internal static unsafe void CopyStrideRangeNoop(FenbeRex.BlockRef5* target, FenbeRex.BlockRef5* source)
    {
    }

    /// <summary>
    /// Returns ulong.MaxValue / 24 rounded down. AllocateTwentyFourByteArray and
    /// AllocateRecordBuffer check this bound before computing count * 24.
    /// </summary>
    internal static unsafe ulong CapacityHolderAMaxCount(FenbeRex.CapacityHolderA* self)
    {
        return 768614336404564650ul;
    }

    internal static unsafe FenbeRex.DoTPolicy* RecordTableIdentity(FenbeRex.DoTPolicy* self)
    {
        return self;
    }

    /// <summary>
    /// Returns ulong.MaxValue / 72 rounded down. The 72-byte allocators use this bound so that
    /// count * 72 cannot wrap.
    /// </summary>
    internal static unsafe ulong CapacityHolderBMaxCount(FenbeRex.CapacityHolderB* self)
    {
        return 256204778801521550ul;
    }

    /// <summary>
    /// Returns the policy pointer unchanged.
    /// </summary>
    internal static unsafe FenbeRex.DoXPolicy* WideRecordTableIdentity(FenbeRex.DoXPolicy* self)
    {
        return self;
    }

    /// <summary>
    /// Releases the key block through delete. The table is not read.
    /// </summary>
    internal static unsafe void ReleaseKeyBlock(FenbeRex.KeyTable2* owner, FenbeRex.DKcRef* block)
    {
        delete(block);
    }

    internal static unsafe FenbeRex.KeyBuffer* KeyTableBuffer(FenbeRex.KeyTable2* owner, FenbeRex.KeyBuffer* buffer)
    {
        return buffer;
    }

    /// <summary>
    /// Only the block reaches delete. The count is not used.
    /// </summary>
    internal static unsafe void ReleaseKeyBuffer(FenbeRex.KeyBuffer* owner, FenbeRex.DKcRef* block, ulong count)
    {
        delete(block);
    }

    /// <summary>
    /// Writes the key block address into the cursor's first eight bytes and returns the same
    /// cursor.
    /// </summary>
    internal static unsafe FenbeRex.FifthComparable* SetKeyCursor(FenbeRex.FifthComparable* cursor, FenbeRex.DKcRef* target, FenbeRex.KeyIndex* index)
    {
        *(long*)cursor = (long)target;
        return cursor;
    }

    /// <summary>
    /// Returns the marker argument unchanged. The cursor is not read.
    /// </summary>
    internal static unsafe FenbeRex.ApKRef** MarkerTablePassThrough(FenbeRex.DKhCursor* cursor, FenbeRex.ApKRef** marker)
    {
        return marker;
    }

    internal static unsafe void ReleaseLinkBlock(FenbeRex.LinkTable* owner, FenbeRex.DKhRef* block)
    {
        delete(block);
    }

    /// <summary>
    /// Reinterprets the link block as an array of pointers without reading it.
    /// </summary>
    internal static unsafe FenbeRex.DKhRef** LinkBlockPointers(FenbeRex.DKhRef* block)
    {
        return (FenbeRex.DKhRef**)block;
    }

    /// <summary>
    /// Stores the link block address in the cursor. The index is not read.
    /// </summary>
    internal static unsafe FenbeRex.LinkCursor2* SetLinkCursor(FenbeRex.LinkCursor2* cursor, FenbeRex.DKhRef* target, FenbeRex.LinkIndex* index)
    {
        *(long*)cursor = (long)target;
        return cursor;
    }

    /// <summary>
    /// Releases the offset block through delete. The owning table is not used.
    /// </summary>
    internal static unsafe void ReleaseOffsetBlockFromTable(FenbeRex.OffsetTable* owner, FenbeRex.DKoRef* block)
    {
        delete(block);
    }

    internal static unsafe void ReleaseOffsetBlock(FenbeRex.OffsetOwner* owner, FenbeRex.DKoRef* block)
    {
        delete(block);
    }

    internal static unsafe FenbeRex.ApKCursor* OffsetOwnerBuffer(FenbeRex.OffsetOwner* owner, FenbeRex.ApKCursor* buffer)
    {
        return buffer;
    }

    /// <summary>
    /// Puts the target address in the cursor's first eight bytes and returns the cursor.
    /// </summary>
    internal static unsafe FenbeRex.FifthComparableB* SetOffsetCursor(FenbeRex.FifthComparableB* cursor, FenbeRex.DKoRef* target, FenbeRex.OffsetIndex* index)
    {
        *(long*)cursor = (long)target;
        return cursor;
    }

    /// <summary>
    /// Reads the address stored at the start of the struct and adds 16 bytes. For example, a stored
    /// 2000 gives 2016. The result is an address and nothing is read from it.
    /// </summary>
    internal static unsafe FenbeRex.CRiRef* TailAddressAfterHeader(FenbeRex.NativeCopyDest* cursor)
    {
        return (FenbeRex.CRiRef*)(*(long*)cursor + 16L);
    }

    /// <summary>
    /// Stores the chain block address into the cursor. ChainCursorBlock reads it back.
    /// </summary>
    internal static unsafe FenbeRex.ChainCursor* SetChainCursor(FenbeRex.ChainCursor* cursor, FenbeRex.ChainBlock* target, FenbeRex.ChainIndex* index)
    {
        *(long*)cursor = (long)target;
        return cursor;
    }

    /// <summary>
    /// Returns the handle retyped as a NativeBlock02 pointer. The table is not read.
    /// </summary>
    internal static unsafe FenbeRex.NativeBlock02* ViewTableCast(FenbeRex.DJfRef* table, FenbeRex.HandleRef2* handle)
    {
        return (FenbeRex.NativeBlock02*)handle;
    }

    /// <summary>
    /// Writes the cell address into the cursor's first eight bytes and returns the same cursor.
    /// </summary>
    internal static unsafe FenbeRex.DisposableScope* SetViewCursor(FenbeRex.DisposableScope* cursor, FenbeRex.Cell3* target, FenbeRex.ViewIndex* index)
    {
        *(long*)cursor = (long)target;
        return cursor;
    }

    /// <summary>
    /// Adds 32 bytes to the address held in the cursor, skipping the same 32-byte span as
    /// ElementAddressAfterHeader.
    /// </summary>
    internal static unsafe FenbeRex.HandleRef2* ViewBlockAfterHeader(FenbeRex.DisposableScope* cursor)
    {
        return (FenbeRex.HandleRef2*)(*(long*)cursor + 32L);
    }

    /// <summary>
    /// Moves the stored address forward by eight bytes in place. Starting from 1000, repeated calls
    /// give 1008, then 1016. The cursor itself is returned, so the caller sees the updated value.
    /// </summary>
    internal static unsafe FenbeRex.EighthComparable* AdvanceScanCursorByEight(FenbeRex.EighthComparable* cursor)
    {
        *(long*)cursor = *(long*)cursor + 8L;
        return cursor;
    }

    internal static unsafe void CopyScanCursorNoop(FenbeRex.EighthComparable* target, FenbeRex.EighthComparable* source)
    {
    }

    internal static unsafe void CopyScanRangeNoop(FenbeRex.NativeMarkerKind* target, FenbeRex.NativeMarkerKind* source)
    {
    }

    /// <summary>
    /// Stores the source address in the cursor. AdvanceSkipCursorByTwentyFour then steps that
    /// stored address.
    /// </summary>
    internal static unsafe FenbeRex.NativeUintCursor* SetSkipCursor(FenbeRex.NativeUintCursor* cursor, FenbeRex.SkipSource* target, FenbeRex.ArrayTag* tag)
    {
        *(long*)cursor = (long)target;
        return cursor;
    }

    /// <summary>
    /// Adds 24 bytes to the address held in the cursor and returns the same cursor. For example,
    /// 1000 becomes 1024, and a second call gives 1048.
    /// </summary>
    internal static unsafe FenbeRex.NativeUintCursor* AdvanceSkipCursorByTwentyFour(FenbeRex.NativeUintCursor* cursor)
    {
        *(long*)cursor = *(long*)cursor + 24L;
        return cursor;
    }

    internal static unsafe void CopySkipCursorNoop(FenbeRex.NativeUintCursor* target, FenbeRex.NativeUintCursor* source)
    {
    }

    /// <summary>
    /// Returns the buffer argument. The owning table is not read.
    /// </summary>
    internal static unsafe FenbeRex.TextBuffer* TextTableBuffer(FenbeRex.TextTable* owner, FenbeRex.TextBuffer* buffer)
    {
        return buffer;
    }

    /// <summary>
    /// Releases the text block through delete. The count is not passed on.
    /// </summary>
    internal static unsafe void ReleaseTextBuffer(FenbeRex.TextBuffer* owner, FenbeRex.NativeHeaderHandle* block, ulong count)
    {
        delete(block);
    }

    /// <summary>
    /// Writes the block address into the cursor's first eight bytes. TextCursorBlock reads it back.
    /// </summary>
    internal static unsafe FenbeRex.NativePairCursor* SetTextCursor(FenbeRex.NativePairCursor* cursor, FenbeRex.NativeHeaderHandle* target, FenbeRex.ArrayTag* tag)
    {
        *(long*)cursor = (long)target;
        return cursor;
    }

    /// <summary>
    /// Reads back the address that SetTextCursor stored in the first eight bytes of the cursor.
    /// </summary>
    internal static unsafe FenbeRex.NativeHeaderHandle* TextCursorBlock(FenbeRex.NativePairCursor* cursor)
    {
        return *(FenbeRex.NativeHeaderHandle**)cursor;
    }

    internal static unsafe void CopyTextCursorNoop(FenbeRex.NativePairCursor* target, FenbeRex.NativePairCursor* source)
    {
    }

    /// <summary>
    /// Stores the address of a pointer slot, not the FlagBlock it points to, in the cursor.
    /// </summary>
    internal static unsafe FenbeRex.FlagCursor* SetFlagCursor(FenbeRex.FlagCursor* cursor, FenbeRex.FlagBlock** target, FenbeRex.ArrayTag* tag)
    {
        *(long*)cursor = (long)target;
        return cursor;
    }

    internal static unsafe void CopyFlagCursorNoop(FenbeRex.FlagCursor* target, FenbeRex.FlagCursor* source)
    {
    }

    /// <summary>
    /// Like SetFlagCursor, this stores the address of a pointer slot, here for the B variant of the
    /// cursor.
    /// </summary>
    internal static unsafe FenbeRex.FlagCursorB* SetFlagCursorB(FenbeRex.FlagCursorB* cursor, FenbeRex.FlagBlockB** target, FenbeRex.ArrayTag* tag)
    {
        *(long*)cursor = (long)target;
        return cursor;
    }

    internal static unsafe void CopyFlagCursorBNoop(FenbeRex.FlagCursorB* target, FenbeRex.FlagCursorB* source)
    {
    }

    /// <summary>
    /// Writes the chain block address into this cursor variant and returns it.
    /// </summary>
    internal static unsafe FenbeRex.ChainCursorA* SetChainCursorA(FenbeRex.ChainCursorA* cursor, FenbeRex.ChainBlock* target, FenbeRex.ChainIndex* index)
    {
        *(long*)cursor = (long)target;
        return cursor;
    }

    /// <summary>
    /// Uses the same store-and-return pattern for the B variant of the chain cursor.
    /// </summary>
    internal static unsafe FenbeRex.ChainCursorB* SetChainCursorB(FenbeRex.ChainCursorB* cursor, FenbeRex.ChainBlock* target, FenbeRex.ChainIndex* index)
    {
        *(long*)cursor = (long)target;
        return cursor;
    }

    /// <summary>
    /// Stores the address of a float element in the cursor's first eight bytes. The tag is not
    /// read.
    /// </summary>
    internal static unsafe FenbeRex.FloatRef* SetSingleCursor(FenbeRex.FloatRef* cursor, float* target, FenbeRex.ArrayTag* tag)
    {
        *(long*)cursor = (long)target;
        return cursor;
    }

    /// <summary>
    /// Stores the span block address in the first eight bytes of the span struct.
    /// </summary>
    internal static unsafe FenbeRex.SingleSpan* SetSingleSpan(FenbeRex.SingleSpan* cursor, FenbeRex.DKtRef* target, FenbeRex.SpanIndexB* index)
    {
        *(long*)cursor = (long)target;
        return cursor;
    }

    /// <summary>
    /// Writes the key block address into the first eight bytes of this key cursor.
    /// </summary>
    internal static unsafe FenbeRex.KeyCursorB* SetKeyCursorB(FenbeRex.KeyCursorB* cursor, FenbeRex.DKcRef* target, FenbeRex.KeyIndex* index)
    {
        *(long*)cursor = (long)target;
        return cursor;
    }

    /// <summary>
    /// Stores the offset block address in the first eight bytes of the target and returns it.
    /// </summary>
    internal static unsafe FenbeRex.NativeLinkTarget* SetOffsetCursorB(FenbeRex.NativeLinkTarget* cursor, FenbeRex.DKoRef* target, FenbeRex.OffsetIndex* index)
    {
        *(long*)cursor = (long)target;
        return cursor;
    }

    internal static unsafe FenbeRex.UInt32Buffer* UInt32BufferIdentity(FenbeRex.UInt32Buffer* self)
    {
        return self;
    }

    /// <summary>
    /// Releases a uint block through delete. The owner and count are not used.
    /// </summary>
    internal static unsafe void ReleaseUInt32Block(FenbeRex.UInt32Buffer* owner, uint* block, ulong count)
    {
        delete(block);
    }

    internal static unsafe uint* AllocateUInt32Array(FenbeRex.NativeBlob* owner, ulong count)
    {
        // A zero count returns null without calling ReportAllocationFailure, so a null result on
        // its own does not mean failure.
        if (count == 0ul)
        {
            return null;
        }
        // The bound is ulong.MaxValue / 4. Any larger count would make count * 4 wrap, so it skips
        // @new and goes to the failure path. For example, a count of 10 requests 40 bytes.
        void* block = count <= 4611686018427387903ul ? @new(count * 4ul) : null;
        if (block == null)
        {
            ReportAllocationFailure();
            return null;
        }
        return (uint*)block;
    }

    /// <summary>
    /// Returns the same bound AllocateUInt32Array checks, ulong.MaxValue / 4.
    /// </summary>
    internal static unsafe ulong UInt32MaxCount(FenbeRex.NativeBlob* self)
    {
        return 4611686018427387903ul;
    }

    /// <summary>
    /// Passes the table to a with both extra arguments zero and returns the result unchanged.
    /// </summary>
    internal static unsafe FenbeRex.ChainBlock* ChainTableBlock(FenbeRex.ChainTable* table)
    {
        return a(table, 0L, 0L);
    }

    internal static unsafe FenbeRex.ChainBuffer* ChainTableBuffer(FenbeRex.ChainTable* owner, FenbeRex.ChainBuffer* buffer)
    {
        return buffer;
    }

    /// <summary>
    /// Releases the chain block through delete. The count is not used.
    /// </summary>
    internal static unsafe void ReleaseChainBuffer(FenbeRex.ChainBuffer* owner, FenbeRex.ChainBlock* block, ulong count)
    {
        delete(block);
    }

    /// <summary>
    /// The array of pointers is released, but the blocks its entries refer to are not.
    /// </summary>
    internal static unsafe void ReleaseZeroBlockTable(FenbeRex.BlockCursor* owner, FenbeRex.BlockRef** block, ulong count)
    {
        delete(block);
    }

    /// <summary>
    /// Allocates an array of count pointers, eight bytes each. A zero count returns null without
    /// reporting failure.
    /// </summary>
    internal static unsafe FenbeRex.BlockRef** AllocateZeroBlockTable(FenbeRex.EightByteTable* owner, ulong count)
    {
        if (count == 0ul)
        {
            return null;
        }
        // The guard is ulong.MaxValue / 8, so count * 8 stays in range. For example, a count of 4
        // requests 32 bytes.
        void* block = count <= 2305843009213693951ul ? @new(count * 8ul) : null;
        if (block == null)
        {
            ReportAllocationFailure();
            return null;
        }
        return (FenbeRex.BlockRef**)block;
    }

    internal static unsafe ulong EightByteTableMaxCount(FenbeRex.EightByteTable* self)
    {
        return 2305843009213693951ul;
    }

    /// <summary>
    /// Returns the second argument. The first is not read.
    /// </summary>
    internal static unsafe FenbeRex.FloatBuffer* FloatBufferPassThrough(FenbeRex.FloatBuffer* self, FenbeRex.FloatBuffer* other)
    {
        return other;
    }

    /// <summary>
    /// SpecialName flags this method in metadata as having a special meaning to tools. The body
    /// returns the first argument and ignores the second.
    /// </summary>
    [SpecialName]
    internal static unsafe FenbeRex.FloatBuffer* FloatBufferAddressOf(FenbeRex.FloatBuffer* self, FenbeRex.FloatBuffer* other)
    {
        return self;
    }

    /// <summary>
    /// Allocates count floats, four bytes each. It follows the same zero-count, size-check and
    /// failure-report sequence as AllocateUInt32Array.
    /// </summary>
    internal static unsafe float* AllocateFloatArray(FenbeRex.FloatBuffer* owner, ulong count)
    {
        if (count == 0ul)
        {
            return null;
        }
        // ulong.MaxValue / 4 keeps count * 4 from wrapping. For example, a count of 256 requests
        // 1024 bytes.
        void* block = count <= 4611686018427387903ul ? @new(count * 4ul) : null;
        if (block == null)
        {
            ReportAllocationFailure();
            return null;
        }
        return (float*)block;
    }

    /// <summary>
    /// Returns ulong.MaxValue / 4, matching the float allocators' guard.
    /// </summary>
    internal static unsafe ulong FloatOwnerMaxCount(FenbeRex.FloatOwner* self)
    {
        return 4611686018427387903ul;
    }

    /// <summary>
    /// Releases the node block through delete. Neither the owner nor the count is used.
    /// </summary>
    internal static unsafe void ReleaseNodeBlockB(FenbeRex.BJCursorAlt* owner, FenbeRex.BJRef* block, ulong count)
    {
        delete(block);
    }

    internal static unsafe FenbeRex.BJCursor* NodeOwnerBIdentity(FenbeRex.BJCursor* self)
    {
        return self;
    }

    internal static unsafe FenbeRex.NativeMapOwner2* TableOwnerIdentity(FenbeRex.NativeMapOwner2* self)
    {
        return self;
    }

    internal static unsafe FenbeRex.Encoder* TableNodeIdentity(FenbeRex.Encoder* self)
    {
        return self;
    }

    /// <summary>
    /// Returns the address of the slot 16 bytes past the address held in the links struct, not the
    /// pointer stored in that slot. This lets the slot be read or overwritten through the result.
    /// </summary>
    internal static unsafe FenbeRex.CYiRef** QueueSourceHeadAddress(FenbeRex.NativeListLinks* links)
    {
        return (FenbeRex.CYiRef**)(*(long*)links + 16L);
    }

    /// <summary>
    /// Works like QueueSourceHeadAddress, but the slot is 8 bytes past the stored address instead
    /// of 16.
    /// </summary>
    internal static unsafe FenbeRex.CYiRef** QueueSourceTailAddress(FenbeRex.NativeListLinks* links)
    {
        return (FenbeRex.CYiRef**)(*(long*)links + 8L);
    }

    internal static unsafe FenbeRex.CxiCursor* QueueHeadIdentity(FenbeRex.CxiCursor* self)
    {
        return self;
    }

    /// <summary>
    /// Releases the queue block through delete. The count is ignored.
    /// </summary>
    internal static unsafe void ReleaseQueueHeadBlock(FenbeRex.CxiCursor* owner, FenbeRex.CYiRef* block, ulong count)
    {
        delete(block);
    }

    /// <summary>
    /// Stores the target address in the cursor's first eight bytes and returns the cursor.
    /// </summary>
    internal static unsafe FenbeRex.ListCursorB* SetListCursorB(FenbeRex.ListCursorB* cursor, FenbeRex.CYyRef* target, FenbeRex.CursorIndex* index)
    {
        *(long*)cursor = (long)target;
        return cursor;
    }

    /// <summary>
    /// Writes the range block address into the cursor's first eight bytes. The index is not read.
    /// </summary>
    internal static unsafe FenbeRex.RangeCursorB* SetRangeCursorB(FenbeRex.RangeCursorB* cursor, FenbeRex.CYdRef* target, FenbeRex.RangeIndex* index)
    {
        *(long*)cursor = (long)target;
        return cursor;
    }

    /// <summary>
    /// Stores the queue block address in the tail cursor, which is the type ClearQueueCursor passes
    /// to defq.
    /// </summary>
    internal static unsafe FenbeRex.QueueCursorTail* SetQueueCursorTail(FenbeRex.QueueCursorTail* cursor, FenbeRex.CYiRef* target, FenbeRex.QueueIndex* index)
    {
        *(long*)cursor = (long)target;
        return cursor;
    }

    /// <summary>
    /// Releases the byte block through delete. The table owner is not used.
    /// </summary>
    internal static unsafe void ReleaseByteTableBlock(FenbeRex.ByteTable* owner, FenbeRex.ByteBlock* block, ulong count)
    {
        delete(block);
    }

    internal static unsafe FenbeRex.ByteList* ByteListIdentityB(FenbeRex.ByteList* self)
    {
        return self;
    }

    /// <summary>
    /// Returns ulong.MaxValue / 40 rounded down, which is the bound AllocateTripleRows checks
    /// before computing count * 40.
    /// </summary>
    internal static unsafe ulong TripleTableMaxCount(FenbeRex.NativeRecordArrayB* self)
    {
        return 461168601842738790ul;
    }

    /// <summary>
    /// Releases the row block through delete. The count is not used.
    /// </summary>
    internal static unsafe void ReleaseTripleBlock(FenbeRex.DgfCursor* owner, FenbeRex.DgfRef* block, ulong count)
    {
        delete(block);
    }

    internal static unsafe FenbeRex.Builder* TripleBufferIdentityB(FenbeRex.Builder* self)
    {
        return self;
    }

    /// <summary>
    /// Releases the 64-bit block through delete. The owner and count are ignored.
    /// </summary>
    internal static unsafe void ReleaseUInt64Table(FenbeRex.NativeUlongOwner* owner, ulong* block, ulong count)
    {
        delete(block);
    }

    internal static unsafe ulong* AllocateUInt64Array(FenbeRex.NativeUlongSpanRef* owner, ulong count)
    {
        if (count == 0ul)
        {
            return null;
        }
        // The guard keeps count * 8 in range. For example, a count of 3 requests 24 bytes.
        void* block = count <= 2305843009213693951ul ? @new(count * 8ul) : null;
        if (block == null)
        {
            ReportAllocationFailure();
            return null;
        }
        return (ulong*)block;
    }

    /// <summary>
    /// Returns the same bound AllocateUInt64Array checks.
    /// </summary>
    internal static unsafe ulong UInt64BufferMaxCount(FenbeRex.NativeUlongSpanRef* self)
    {
        return 2305843009213693951ul;
    }

    /// <summary>
    /// Places no limit, so every ulong count is within bounds.
    /// </summary>
    internal static unsafe ulong MaxBoundsUnlimited(FenbeRex.MaxBounds* self)
    {
        return ulong.MaxValue;
    }

    /// <summary>
    /// Returns the number of 32-bit words needed to hold bitCount bits, rounded up. The + binds
    /// tighter than &gt;&gt;, so 33 bits gives (33 + 31) &gt;&gt; 5 = 2, 32 bits gives 1, and 0
    /// bits gives 0. For bitCount above ulong.MaxValue - 31, the addition wraps and the result is
    /// small.
    /// </summary>
    internal static ulong BitWordCount(ulong bitCount)
    {
        return bitCount + 31ul >> 5;
    }

    /// <summary>
    /// Copies the set's first eight bytes, the address BitWordAddress indexes from, into the cursor
    /// and returns the cursor.
    /// </summary>
    internal static unsafe FenbeRex.BitCursor* BitCursorFromSet(FenbeRex.BitSet* set, FenbeRex.BitCursor* cursor)
    {
        *(long*)cursor = *(long*)set;
        return cursor;
    }

    /// <summary>
    /// Returns the address of the word at index, four bytes per word, from the address in the set's
    /// first eight bytes. For example, index 3 is 12 bytes in. The index is not checked, so it must
    /// stay below the set's word count.
    /// </summary>
    internal static unsafe uint* BitWordAddress(FenbeRex.BitSet* set, ulong index)
    {
        return (uint*)(*(long*)set + (long)(index * 4ul));
    }

    /// <summary>
    /// Releases the 16-byte element table through delete. The count is not used.
    /// </summary>
    internal static unsafe void ReleaseSixteenByteTable(FenbeRex.DHlCursor* owner, FenbeRex.DHlRef* block, ulong count)
    {
        delete(block);
    }

    internal static unsafe FenbeRex.DHlRef* AllocateSixteenByteBlocks(FenbeRex.DHlPolicy* owner, ulong count)
    {
        if (count == 0ul)
        {
            return null;
        }
        // The bound is ulong.MaxValue / 16. For example, a count of 5 requests 80 bytes, while a
        // count of 1152921504606846976 fails before @new is called.
        void* block = count <= 1152921504606846975ul ? @new(count * 16ul) : null;
        if (block == null)
        {
            ReportAllocationFailure();
            return null;
        }
        return (FenbeRex.DHlRef*)block;
    }

    /// <summary>
    /// Returns the same bound AllocateSixteenByteBlocks checks.
    /// </summary>
    internal static unsafe ulong SixteenByteBufferMaxCount(FenbeRex.DHlPolicy* self)
    {
        return 1152921504606846975ul;
    }

    /// <summary>
    /// Releases the pointer array through delete. The blocks it points to are not released.
    /// </summary>
    internal static unsafe void ReleaseEightByteTable(FenbeRex.EightByteTable2* owner, FenbeRex.EightByteBlock** block, ulong count)
    {
        delete(block);
    }

    /// <summary>
    /// Allocates an array of count pointers. A zero count returns null without a failure report.
    /// </summary>
    internal static unsafe FenbeRex.EightByteBlock** AllocateEightBytePointers(FenbeRex.EightByteBuffer* owner, ulong count)
    {
        if (count == 0ul)
        {
            return null;
        }
        // count * 8 cannot wrap below this bound. For example, a count of 16 requests 128 bytes.
        void* block = count <= 2305843009213693951ul ? @new(count * 8ul) : null;
        if (block == null)
        {
            ReportAllocationFailure();
            return null;
        }
        return (FenbeRex.EightByteBlock**)block;
    }

    internal static unsafe ulong EightByteBufferMaxCount(FenbeRex.EightByteBuffer* self)
    {
        return 2305843009213693951ul;
    }

    internal static unsafe FenbeRex.MemoryCursor* PairBufferIdentity(FenbeRex.MemoryCursor* self)
    {
        return self;
    }

    /// <summary>
    /// Passes the span table to a with two zero arguments and returns the result.
    /// </summary>
    internal static unsafe FenbeRex.DKtRef* SpanTableBlock(FenbeRex.SpanTable* table)
    {
        return a(table, 0L, 0L);
    }

    internal static unsafe FenbeRex.HtCursor* SpanBufferIdentity(FenbeRex.HtCursor* self)
    {
        return self;
    }

    /// <summary>
    /// Releases the span block through delete. The count is not used.
    /// </summary>
    internal static unsafe void ReleaseSpanOwner(FenbeRex.DHtCursor* owner, FenbeRex.DKtRef* block, ulong count)
    {
        delete(block);
    }

    /// <summary>
    /// Stores the block address in the first eight bytes of the cursor and returns it.
    /// </summary>
    internal static unsafe FenbeRex.DisposeBase* SetPairCursor(FenbeRex.DisposeBase* cursor, FenbeRex.DKoBlock* target, FenbeRex.SpanIndexA* index)
    {
        *(long*)cursor = (long)target;
        return cursor;
    }

    /// <summary>
    /// Writes the span block address that ReadHeadCursor later reads back.
    /// </summary>
    internal static unsafe FenbeRex.HeadCursor* SetHeadCursor(FenbeRex.HeadCursor* cursor, FenbeRex.DKtRef* target, FenbeRex.SpanIndexB* index)
    {
        *(long*)cursor = (long)target;
        return cursor;
    }

    internal static unsafe FenbeRex.DoTCursor* RecordBufferIdentity(FenbeRex.DoTCursor* self)
    {
        return self;
    }

    /// <summary>
    /// Allocates count records of 24 bytes each. It follows the same null-on-zero and
    /// report-on-failure sequence as the other allocators.
    /// </summary>
    internal static unsafe FenbeRex.DoTRef* AllocateTwentyFourByteArray(FenbeRex.DoTPolicy* owner, ulong count)
    {
        if (count == 0ul)
        {
            return null;
        }
        // The bound is ulong.MaxValue / 24 rounded down. For example, a count of 3 requests 72
        // bytes, and 768614336404564651 takes the failure path.
        void* block = count <= 768614336404564650ul ? @new(count * 24ul) : null;
        if (block == null)
        {
            ReportAllocationFailure();
            return null;
        }
        return (FenbeRex.DoTRef*)block;
    }

    /// <summary>
    /// Releases the record block through delete. The policy and count are not used.
    /// </summary>
    internal static unsafe void ReleaseRecordTable(FenbeRex.DoTPolicy* owner, FenbeRex.DoTRef* block, ulong count)
    {
        delete(block);
    }

    /// <summary>
    /// Returns the same bound AllocateTwentyFourByteArray checks, which also equals
    /// CapacityHolderAMaxCount.
    /// </summary>
    internal static unsafe ulong RecordTableMaxCount(FenbeRex.DoTPolicy* self)
    {
        return 768614336404564650ul;
    }

    internal static unsafe FenbeRex.DoXCursor* WideBufferIdentity(FenbeRex.DoXCursor* self)
    {
        return self;
    }

    /// <summary>
    /// Allocates count records of 72 bytes each, with the same zero-count and failure handling as
    /// the other allocators.
    /// </summary>
    internal static unsafe FenbeRex.Buffer* AllocateSeventyTwoByteArray(FenbeRex.DoXPolicy* owner, ulong count)
    {
        if (count == 0ul)
        {
            return null;
        }
        // ulong.MaxValue / 72 rounded down keeps count * 72 in range. For example, a count of 2
        // requests 144 bytes.
        void* block = count <= 256204778801521550ul ? @new(count * 72ul) : null;
        if (block == null)
        {
            ReportAllocationFailure();
            return null;
        }
        return (FenbeRex.Buffer*)block;
    }

    /// <summary>
    /// Releases the wide record block through delete. The count is ignored.
    /// </summary>
    internal static unsafe void ReleaseWideRecordTable(FenbeRex.DoXPolicy* owner, FenbeRex.Buffer* block, ulong count)
    {
        delete(block);
    }

    /// <summary>
    /// Returns the same bound AllocateSeventyTwoByteArray checks.
    /// </summary>
    internal static unsafe ulong WideRecordTableMaxCount(FenbeRex.DoXPolicy* self)
    {
        return 256204778801521550ul;
    }

    /// <summary>
    /// Passes the key table to a with two zero arguments and returns the result.
    /// </summary>
    internal static unsafe FenbeRex.DKcRef* KeyTableBlock(FenbeRex.KeyTable2* table)
    {
        return a(table, 0L, 0L);
    }

    internal static unsafe FenbeRex.KeyBuffer* KeyBufferIdentity(FenbeRex.KeyBuffer* self)
    {
        return self;
    }

    /// <summary>
    /// Releases the key block through delete. The count is not used.
    /// </summary>
    internal static unsafe void ReleaseKeyTableB(FenbeRex.DKcCursor* owner, FenbeRex.DKcRef* block, ulong count)
    {
        delete(block);
    }

    /// <summary>
    /// Stores the key block address in the cursor's first eight bytes and returns the cursor.
    /// </summary>
    internal static unsafe FenbeRex.KeyCursorC* SetKeyCursorC(FenbeRex.KeyCursorC* cursor, FenbeRex.DKcRef* target, FenbeRex.KeyIndex* index)
    {
        *(long*)cursor = (long)target;
        return cursor;
    }

    /// <summary>
    /// Returns the address of the pointer slot 8 bytes past the address held in the cursor. The
    /// slot's contents are not read.
    /// </summary>
    internal static unsafe FenbeRex.DKhRef** MarkerTableSlot(FenbeRex.DKhCursor* cursor)
    {
        return (FenbeRex.DKhRef**)(*(long*)cursor + 8L);
    }

    internal static unsafe FenbeRex.ApKRef** MarkerPointerIdentity(FenbeRex.ApKRef** self)
    {
        return self;
    }

    /// <summary>
    /// Returns the buffer argument. The link table is not read.
    /// </summary>
    internal static unsafe FenbeRex.ApKCursorZ* LinkTableBuffer(FenbeRex.LinkTable* owner, FenbeRex.ApKCursorZ* buffer)
    {
        return buffer;
    }

    /// <summary>
    /// Releases the link block through delete. The count is not used.
    /// </summary>
    internal static unsafe void ReleaseLinkBuffer(FenbeRex.ApKCursorZ* owner, FenbeRex.DKhRef* block, ulong count)
    {
        delete(block);
    }

    /// <summary>
    /// Marshals the result as a single byte for native callers. The method compares only the first
    /// eight bytes of each argument, so two structs are equal when their leading addresses match,
    /// whatever follows.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool PointerPairsEqual(FenbeRex.FyRef* left, FenbeRex.FyRef* right)
    {
        return *(long*)left == *(long*)right;
    }

    /// <summary>
    /// Passes the owner to a with two zero arguments and returns the result.
    /// </summary>
    internal static unsafe FenbeRex.DKoRef* OffsetOwnerBlock(FenbeRex.OffsetOwner* owner)
    {
        return a(owner, 0L, 0L);
    }

    internal static unsafe FenbeRex.ApKCursor* OffsetBufferIdentity(FenbeRex.ApKCursor* self)
    {
        return self;
    }

    /// <summary>
    /// Releases the offset block through delete. The count is not used.
    /// </summary>
    internal static unsafe void ReleaseOffsetBuffer(FenbeRex.ApKCursor* owner, FenbeRex.DKoRef* block, ulong count)
    {
        delete(block);
    }

    /// <summary>
    /// Stores the offset block address that OffsetSourceBlock reads back.
    /// </summary>
    internal static unsafe FenbeRex.OffsetSource* SetOffsetSource(FenbeRex.OffsetSource* cursor, FenbeRex.DKoRef* target, FenbeRex.OffsetIndex* index)
    {
        *(long*)cursor = (long)target;
        return cursor;
    }

    /// <summary>
    /// Reads the address that SetOffsetSource wrote into the first eight bytes.
    /// </summary>
    internal static unsafe FenbeRex.DKoRef* OffsetSourceBlock(FenbeRex.OffsetSource* cursor)
    {
        return *(FenbeRex.DKoRef**)cursor;
    }

    /// <summary>
    /// Reads back the address that SetChainCursor stored in the cursor.
    /// </summary>
    internal static unsafe FenbeRex.ChainBlock* ChainCursorBlock(FenbeRex.ChainCursor* cursor)
    {
        return *(FenbeRex.ChainBlock**)cursor;
    }

    /// <summary>
    /// Returns the address of the slot 8 bytes past the address held in the table struct.
    /// MarkerTableSlot uses the same offset.
    /// </summary>
    internal static unsafe FenbeRex.Cell3** ViewTablePointers(FenbeRex.DJfRef* table)
    {
        return (FenbeRex.Cell3**)(*(long*)table + 8L);
    }

    /// <summary>
    /// Reinterprets the cell as an array of Cell3 pointers without reading it.
    /// </summary>
    internal static unsafe FenbeRex.Cell3** ViewPointerCast(FenbeRex.Cell3* cell)
    {
        return (FenbeRex.Cell3**)cell;
    }

    /// <summary>
    /// Stores the cell address in the first eight bytes of the target and returns it.
    /// </summary>
    internal static unsafe FenbeRex.NativeReleaseTarget* SetViewCursorB(FenbeRex.NativeReleaseTarget* cursor, FenbeRex.Cell3* target, FenbeRex.ViewIndex* index)
    {
        *(long*)cursor = (long)target;
        return cursor;
    }

    /// <summary>
    /// Releases the text block through delete. The table and count are not used.
    /// </summary>
    internal static unsafe void ReleaseTextTableB(FenbeRex.TextTableB* owner, FenbeRex.NativeHeaderHandle* block, ulong count)
    {
        delete(block);
    }

    internal static unsafe FenbeRex.TextBuffer* TextBufferIdentity(FenbeRex.TextBuffer* self)
    {
        return self;
    }

    /// <summary>
    /// Does the same as AllocateUInt32Array for a different owner type: it returns null on zero,
    /// checks against ulong.MaxValue / 4, and reports failure before returning null.
    /// </summary>
    internal static unsafe uint* AllocateUInt32Block(FenbeRex.UInt32Buffer* owner, ulong count)
    {
        if (count == 0ul)
        {
            return null;
        }
        // For example, a count of 100 requests 400 bytes. Any count above the bound skips @new.
        void* block = count <= 4611686018427387903ul ? @new(count * 4ul) : null;
        if (block == null)
        {
            ReportAllocationFailure();
            return null;
        }
        return (uint*)block;
    }

    /// <summary>
    /// Returns the bound AllocateUInt32Block checks.
    /// </summary>
    internal static unsafe ulong UInt32BlockMaxCount(FenbeRex.UInt32Buffer* self)
    {
        return 4611686018427387903ul;
    }

    internal static unsafe FenbeRex.ChainBuffer* ChainBufferIdentity(FenbeRex.ChainBuffer* self)
    {
        return self;
    }

    /// <summary>
    /// Releases the chain block through delete. The count is ignored.
    /// </summary>
    internal static unsafe void ReleaseChainTableB(FenbeRex.ChainTableB* owner, FenbeRex.ChainBlock* block, ulong count)
    {
        delete(block);
    }

    /// <summary>
    /// Allocates count pointer slots of eight bytes each. A zero count returns null without a
    /// failure report.
    /// </summary>
    internal static unsafe FenbeRex.BlockRef** AllocateZeroBlockPointers(FenbeRex.BlockCursor* owner, ulong count)
    {
        if (count == 0ul)
        {
            return null;
        }
        // The guard is ulong.MaxValue / 8. For example, a count of 2 requests 16 bytes.
        void* block = count <= 2305843009213693951ul ? @new(count * 8ul) : null;
        if (block == null)
        {
            ReportAllocationFailure();
            return null;
        }
        return (FenbeRex.BlockRef**)block;
    }

    /// <summary>
    /// Returns the same bound AllocateZeroBlockPointers checks.
    /// </summary>
    internal static unsafe ulong ZeroBlockTableMaxCount(FenbeRex.BlockCursor* self)
    {
        return 2305843009213693951ul;
    }

    /// <summary>
    /// Returns ulong.MaxValue / 4, the same value FloatOwnerMaxCount returns.
    /// </summary>
    internal static unsafe ulong FloatBufferMaxCount(FenbeRex.FloatBuffer* self)
    {
        return 4611686018427387903ul;
    }

    internal static unsafe FenbeRex.Decoder* ZeroCursorIdentity(FenbeRex.Decoder* self)
    {
        return self;
    }

    /// <summary>
    /// Releases the block through delete. The count is not used.
    /// </summary>
    internal static unsafe void ReleaseZeroCursor(FenbeRex.Decoder* owner, FenbeRex.CYiRef* block, ulong count)
    {
        delete(block);
    }

    internal static unsafe FenbeRex.DgfCursor* TripleBlockIdentity(FenbeRex.DgfCursor* self)
    {
        return self;
    }

    internal static unsafe FenbeRex.DgfRef* AllocateTripleRows(FenbeRex.Builder* owner, ulong count)
    {
        if (count == 0ul)
        {
            return null;
        }
        // ulong.MaxValue / 40 rounded down keeps count * 40 in range. For example, a count of 6
        // requests 240 bytes.
        void* block = count <= 461168601842738790ul ? @new(count * 40ul) : null;
        if (block == null)
        {
            ReportAllocationFailure();
            return null;
        }
        return (FenbeRex.DgfRef*)block;
    }

    /// <summary>
    /// Returns the same bound AllocateTripleRows checks and TripleTableMaxCount returns.
    /// </summary>
    internal static unsafe ulong TripleRowMaxCount(FenbeRex.Builder* self)
    {
        return 461168601842738790ul;
    }

    /// <summary>
    /// Allocates count 64-bit values with the same steps as AllocateUInt64Array.
    /// </summary>
    internal static unsafe ulong* AllocateUInt64Table(FenbeRex.NativeUlongOwner* owner, ulong count)
    {
        if (count == 0ul)
        {
            return null;
        }
        // For example, a count of 1000 requests 8000 bytes, and counts above ulong.MaxValue / 8
        // take the failure path.
        void* block = count <= 2305843009213693951ul ? @new(count * 8ul) : null;
        if (block == null)
        {
            ReportAllocationFailure();
            return null;
        }
        return (ulong*)block;
    }

    /// <summary>
    /// Returns the bound AllocateUInt64Table checks.
    /// </summary>
    internal static unsafe ulong UInt64TableMaxCount(FenbeRex.NativeUlongOwner* self)
    {
        return 2305843009213693951ul;
    }

    /// <summary>
    /// Returns ulong.MaxValue / 4. This matches the four-byte word stride BitWordAddress uses.
    /// </summary>
    internal static unsafe ulong BitSetMaxCount(FenbeRex.BitSet* self)
    {
        return 4611686018427387903ul;
    }

    /// <summary>
    /// Has an empty body, so neither word pointer is read or written.
    /// </summary>
    internal static unsafe void BitSetCopyNoop(FenbeRex.BitSet* set, uint* target, uint* source)
    {
    }

    /// <summary>
    /// Allocates count 16-byte elements with the same zero-count, size-check and failure-report
    /// steps as AllocateSixteenByteBlocks.
    /// </summary>
    internal static unsafe FenbeRex.DHlRef* AllocateSixteenByteArray(FenbeRex.DHlCursor* owner, ulong count)
    {
        if (count == 0ul)
        {
            return null;
        }
        // The bound is ulong.MaxValue / 16. For example, a count of 8 requests 128 bytes.
        void* block = count <= 1152921504606846975ul ? @new(count * 16ul) : null;
        if (block == null)
        {
            ReportAllocationFailure();
            return null;
        }
        return (FenbeRex.DHlRef*)block;
    }

    /// <summary>
    /// Returns the bound AllocateSixteenByteArray checks.
    /// </summary>
    internal static unsafe ulong SixteenByteTableMaxCount(FenbeRex.DHlCursor* self)
    {
        return 1152921504606846975ul;
    }

    /// <summary>
    /// Allocates an array of count pointers for this table type. A zero count returns null without
    /// a failure report.
    /// </summary>
    internal static unsafe FenbeRex.EightByteBlock** AllocateEightByteBlocks(FenbeRex.EightByteTable2* owner, ulong count)
    {
        if (count == 0ul)
        {
            return null;
        }
        // The guard keeps count * 8 from wrapping. For example, a count of 7 requests 56 bytes.
        void* block = count <= 2305843009213693951ul ? @new(count * 8ul) : null;
        if (block == null)
        {
            ReportAllocationFailure();
            return null;
        }
        return (FenbeRex.EightByteBlock**)block;
    }

    /// <summary>
    /// Returns the same bound AllocateEightByteBlocks checks.
    /// </summary>
    internal static unsafe ulong EightByteTableMaxCount2(FenbeRex.EightByteTable2* self)
    {
        return 2305843009213693951ul;
    }

    internal static unsafe FenbeRex.DHtCursor* SpanOwnerIdentity(FenbeRex.DHtCursor* self)
    {
        return self;
    }

    /// <summary>
    /// Releases the record block through delete. The count is ignored.
    /// </summary>
    internal static unsafe void ReleaseRecordBuffer(FenbeRex.DoTCursor* owner, FenbeRex.DoTRef* block, ulong count)
    {
        delete(block);
    }

    /// <summary>
    /// Allocates count records of 24 bytes each, following the same steps as
    /// AllocateTwentyFourByteArray.
    /// </summary>
    internal static unsafe FenbeRex.DoTRef* AllocateRecordBuffer(FenbeRex.DoTCursor* owner, ulong count)
    {
        if (count == 0ul)
        {
            return null;
        }
        // For example, a count of 10 requests 240 bytes. Counts above ulong.MaxValue / 24 report
        // failure without calling @new.
        void* block = count <= 768614336404564650ul ? @new(count * 24ul) : null;
        if (block == null)
        {
            ReportAllocationFailure();
            return null;
        }
        return (FenbeRex.DoTRef*)block;
    }

    /// <summary>
    /// Returns the bound AllocateRecordBuffer checks.
    /// </summary>
    internal static unsafe ulong RecordBufferMaxCount(FenbeRex.DoTCursor* self)
    {
        return 768614336404564650ul;
    }

    /// <summary>
    /// Releases the 72-byte record block through delete. The count is not used.
    /// </summary>
    internal static unsafe void ReleaseWideBuffer(FenbeRex.DoXCursor* owner, FenbeRex.Buffer* block, ulong count)
    {
        delete(block);
    }

    /// <summary>
    /// Allocates count records of 72 bytes each for this owner type, returning null on zero or
    /// after a reported failure.
    /// </summary>
    internal static unsafe FenbeRex.Buffer* AllocateWideBuffer(FenbeRex.DoXCursor* owner, ulong count)
    {
        if (count == 0ul)
        {
            return null;
        }
        // For example, a count of 4 requests 288 bytes. The bound is ulong.MaxValue / 72 rounded
        // down.
        void* block = count <= 256204778801521550ul ? @new(count * 72ul) : null;
        if (block == null)
        {
            ReportAllocationFailure();
            return null;
        }
        return (FenbeRex.Buffer*)block;
    }

    /// <summary>
    /// Returns the bound AllocateWideBuffer checks.
    /// </summary>
    internal static unsafe ulong WideBufferMaxCount(FenbeRex.DoXCursor* self)
    {
        return 256204778801521550ul;
    }
}
