/*
 * Low-level helpers for raw native memory and for the events of two DataGridView grids, collected
 * as static members of one partial class. The allocators turn an element count into a block of
 * count times 8 bytes and reject zero, oversized and failed requests. Many small helpers copy,
 * clear, compare or offset the first pointer-sized word of a cursor, link or block structure, and
 * most of them return the target so calls can chain. The slot helpers copy one pointer or int from
 * a source slot into a non-null target slot. The event handlers forward each grid event to a
 * shared routine, passing true for the primary grid and false for the secondary one. Combo box
 * editing controls are stored and read through a GCHandle kept in the first word of a native
 * handle.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Resources;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Security;
using System.Windows.Forms;
using FenbeRex;

internal partial class Module1
{
  internal static unsafe Index** AllocateArena(Arena2* arena, ulong count)
  {
    void* block = null;
    if (count != 0)
    {
      // 2305843009213693951 is 2^61 - 1, the largest count whose product with 8 still fits in 64
      // bits. It is checked before multiplying because a larger count would wrap around and
      // request a block far smaller than needed.
      if (2305843009213693951 < count)
      {
        cpar();
        return null;
      }

      block = @new(count * 8);
      if (block == null)
      {
        cpar();
        return null;
      }
    }

    return (Index**)block;
  }

  /// <summary>
  /// Reports the same fixed bound that the allocators enforce; the arena passed in is not
  /// consulted.
  /// </summary>
  internal static unsafe ulong GetArenaMaxCount(Arena2* arena)
  {
    return 2305843009213693951;
  }

  internal static unsafe ulong GetReserveMaxCount(Reserve* reserve)
  {
    return 2305843009213693951;
  }

  /// <summary>
  /// Capacity is also that constant rather than a figure read from the arena, so it does not
  /// reflect how many slots were actually allocated.
  /// </summary>
  internal static unsafe ulong GetArenaCapacity(Arena2* arena)
  {
    return 2305843009213693951;
  }

  internal static unsafe ulong GetReserveCapacity(Reserve* reserve)
  {
    return 2305843009213693951;
  }

  /// <summary>
  /// Exchanges the two ints through a temporary. If both pointers refer to the same int, the value
  /// stays as it was.
  /// </summary>
  internal static unsafe void SwapInts(int* first, int* second)
  {
    int temp = *first;
    *first = *second;
    *second = temp;
  }

  internal static unsafe Index** PassIndexPointer(Index** pointer)
  {
    return pointer;
  }

  /// <summary>
  /// Copies the pointer held in source into target only when target is not null; with a null
  /// target, source is not read either. The flag is set only after the copy completes. The finally
  /// block therefore calls NoOpPointerCopy with the saved target only when an exception interrupted
  /// the copy, for example while reading through source.
  /// </summary>
  internal static unsafe void AssignStoreSlot(Store2* store, Index** target, Index** source)
  {
    Index** original = target;
    bool assigned = false;
    try
    {
      if (target != null)
      {
        *target = *source;
      }

      // Reached only when the try body finishes normally; the finally block relies on this flag to
      // tell a normal exit from an exception.
      assigned = true;
    }
    finally
    {
      if (!assigned)
      {
        NoOpPointerCopy(original, target);
      }
    }
  }

  /// <summary>
  /// Performs the same copy as AssignStoreSlot without the exception path. A null target also skips
  /// the read of source.
  /// </summary>
  internal static unsafe void CopyStoreSlot(Store2* store, Index** target, Index** source)
  {
    if (target != null)
    {
      *target = *source;
    }
  }

  internal static unsafe Item** PassItemPointer(Item** pointer)
  {
    return pointer;
  }

  /// <summary>
  /// Grid counterpart of AssignStoreSlot for Item pointer slots, with the same null and exception
  /// handling.
  /// </summary>
  internal static unsafe void AssignGridSlot(Grid* grid, Item** target, Item** source)
  {
    Item** original = target;
    bool assigned = false;
    try
    {
      if (target != null)
      {
        *target = *source;
      }

      assigned = true;
    }
    finally
    {
      if (!assigned)
      {
        NoOpPointerCopy(original, target);
      }
    }
  }

  internal static unsafe void CopyGridSlot(Grid* grid, Item** target, Item** source)
  {
    if (target != null)
    {
      *target = *source;
    }
  }

  internal static unsafe int* IntPointerSelf(int* pointer)
  {
    return pointer;
  }

  /// <summary>
  /// Int version of the guarded assignment: target is written only when it is not null, and
  /// NoOpPointerCopy runs only if the copy throws.
  /// </summary>
  internal static unsafe void AssignIntWithRollback(aNS* owner, int* target, int* source)
  {
    int* original = target;
    bool assigned = false;
    try
    {
      if (target != null)
      {
        *target = *source;
      }

      assigned = true;
    }
    finally
    {
      if (!assigned)
      {
        NoOpPointerCopy(original, target);
      }
    }
  }

  internal static unsafe void CopyIntSlot(aNS* owner, int* target, int* source)
  {
    if (target != null)
    {
      *target = *source;
    }
  }

  internal static unsafe void DestroyStoreSlots(Index** first, Index** last, Store2* store)
  {
  }

  internal static unsafe void DestroyGridSlots(Item** first, Item** last, Grid* grid)
  {
  }

  internal static unsafe Item** ItemPointerSelf(Item** pointer)
  {
    return pointer;
  }

  internal static unsafe Item** AllocateItemPointers(ulong count, Item** hint)
  {
    void* block = null;
    if (count != 0)
    {
      if (2305843009213693951 < count)
      {
        cpar();
        return null;
      }

      block = @new(count * 8);
      if (block == null)
      {
        cpar();
        return null;
      }
    }

    return (Item**)block;
  }

  /// <summary>
  /// Index-pointer twin of AllocateItemPointers, with identical limits and results on zero or
  /// failure.
  /// </summary>
  internal static unsafe Index** AllocateIndexPointers(ulong count, Index** hint)
  {
    void* block = null;
    if (count != 0)
    {
      if (2305843009213693951 < count)
      {
        cpar();
        return null;
      }

      block = @new(count * 8);
      if (block == null)
      {
        cpar();
        return null;
      }
    }

    return (Index**)block;
  }

  internal static unsafe int* ForwardIntPointer(int* pointer)
  {
    return pointer;
  }

  internal static unsafe uint* PassUIntPointer(uint* pointer)
  {
    return pointer;
  }

  internal static unsafe NativeCallback* PassNativeCallback(NativeCallback* callback)
  {
    return callback;
  }

  internal static unsafe Index** IndexPointerSelf(Index** pointer)
  {
    return pointer;
  }

  internal static unsafe void AssignArenaSlot(Arena2* arena, Index** target, Index** source)
  {
    Index** original = target;
    bool assigned = false;
    try
    {
      if (target != null)
      {
        *target = *source;
      }

      assigned = true;
    }
    finally
    {
      if (!assigned)
      {
        NoOpPointerCopy(original, target);
      }
    }
  }

  internal static unsafe Index** ReturnIndexPointer(Index** pointer)
  {
    return pointer;
  }

  internal static unsafe void CopyArenaSlot(Arena2* arena, Index** target, Index** source)
  {
    if (target != null)
    {
      *target = *source;
    }
  }

  /// <summary>
  /// Returns a zero-initialized BlockResult; the range pointers are not read.
  /// </summary>
  internal static unsafe BlockResult GetIndexRangeResult(Index** first, Index** last)
  {
    BlockResult result = default(BlockResult);
    return result;
  }

  internal static unsafe Item** ReturnItemPointer(Item** pointer)
  {
    return pointer;
  }

  internal static unsafe void AssignReserveSlot(Reserve* reserve, Item** target, Item** source)
  {
    Item** original = target;
    bool assigned = false;
    try
    {
      if (target != null)
      {
        *target = *source;
      }

      assigned = true;
    }
    finally
    {
      if (!assigned)
      {
        NoOpPointerCopy(original, target);
      }
    }
  }

  internal static unsafe Item** ItemPointerIdentity(Item** pointer)
  {
    return pointer;
  }

  internal static unsafe void CopyReserveSlot(Reserve* reserve, Item** target, Item** source)
  {
    if (target != null)
    {
      *target = *source;
    }
  }

  internal static unsafe BlockResult GetItemRangeResult(Item** first, Item** last)
  {
    BlockResult result = default(BlockResult);
    return result;
  }

  internal static unsafe void AssignIterIntWithRollback(aIT* owner, int* target, int* source)
  {
    int* original = target;
    bool assigned = false;
    try
    {
      if (target != null)
      {
        *target = *source;
      }

      assigned = true;
    }
    finally
    {
      if (!assigned)
      {
        NoOpPointerCopy(original, target);
      }
    }
  }

  internal static unsafe void CopyIterInt(aIT* owner, int* target, int* source)
  {
    if (target != null)
    {
      *target = *source;
    }
  }

  internal static unsafe void DestroyStoreSlotsWithResult(Index** first, Index** last, Store2* store, BlockResult result)
  {
  }

  internal static unsafe void DestroyGridSlotsWithResult(Item** first, Item** last, Grid* grid, BlockResult result)
  {
  }

  internal static unsafe Item** ForwardItemPointer(Item** pointer)
  {
    return pointer;
  }

  /// <summary>
  /// Returns null whatever pointer is passed in.
  /// </summary>
  internal static unsafe Item** NullItemPointer(Item** pointer)
  {
    return null;
  }

  internal static unsafe void CopyArenaSlotIfPresent(Arena2* arena, Index** target, Index** source)
  {
    if (target != null)
    {
      *target = *source;
    }
  }

  internal static unsafe void CopyReserveSlotIfPresent(Reserve* reserve, Item** target, Item** source)
  {
    if (target != null)
    {
      *target = *source;
    }
  }

  internal static unsafe void CopyIterIntIfPresent(aIT* owner, int* target, int* source)
  {
    if (target != null)
    {
      *target = *source;
    }
  }

  /// <summary>
  /// Casts the table to aPF* and hands every argument to dets unchanged, which is the same call
  /// ForwardAction makes.
  /// </summary>
  internal static unsafe void ForwardTableAction(NativeTable* table, NativeReference2* reference, ActionKey* key, ValueDqm* value, ActionResult* result)
  {
    dets((aPF*)table, reference, key, value, result);
  }

  internal static unsafe void AssignArenaSlotWithRollback(Arena2* arena, Index** target, Index** source)
  {
    Index** original = target;
    bool assigned = false;
    try
    {
      if (target != null)
      {
        *target = *source;
      }

      assigned = true;
    }
    finally
    {
      if (!assigned)
      {
        NoOpPointerCopy(original, target);
      }
    }
  }

  internal static unsafe void AssignReserveSlotWithRollback(Reserve* reserve, Item** target, Item** source)
  {
    Item** original = target;
    bool assigned = false;
    try
    {
      if (target != null)
      {
        *target = *source;
      }

      assigned = true;
    }
    finally
    {
      if (!assigned)
      {
        NoOpPointerCopy(original, target);
      }
    }
  }

  internal static unsafe void StoreIterIntWithRollback(aIT* owner, int* target, int* source)
  {
    int* original = target;
    bool assigned = false;
    try
    {
      if (target != null)
      {
        *target = *source;
      }

      assigned = true;
    }
    finally
    {
      if (!assigned)
      {
        NoOpPointerCopy(original, target);
      }
    }
  }

  /// <summary>
  /// Writes value into the slot and returns the slot itself, so the caller can keep using the
  /// updated location.
  /// </summary>
  internal static unsafe Item*** StoreItemPointer(Item*** slot, Item** value)
  {
    *slot = value;
    return slot;
  }

  internal static unsafe Index** IndexPointerPassThrough(Index** pointer)
  {
    return pointer;
  }

  internal static unsafe Index*** StoreIndexPointer(Index*** slot, Index** value)
  {
    *slot = value;
    return slot;
  }

  /// <summary>
  /// Treats the first pointer-sized word of buffer as the address of the int data and returns that
  /// address.
  /// </summary>
  internal static unsafe int* ReadIntBuffer(dnf* buffer)
  {
    return *(int**)buffer;
  }

  /// <summary>
  /// Passes the range and the comparer to a, with null as the fourth argument.
  /// </summary>
  internal static unsafe void SortInts(int* first, int* last, Comparer2 comparer)
  {
    a(first, last, comparer, null);
  }

  internal static unsafe void ForwardAction(aPF* table, NativeReference2* reference, ActionKey* key, ValueDqm* value, ActionResult* result)
  {
    dets(table, reference, key, value, result);
  }

  internal static unsafe Index** NullIndexPointer(Index** pointer)
  {
    return null;
  }

  internal static unsafe int* NullIntPointer(int* pointer)
  {
    return null;
  }

  /// <summary>
  /// Uses strict less-than on the pointed-to values, so equal values give false. The comparer
  /// argument is not consulted.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool IsIntLess(Comparer2* comparer, int* left, int* right)
  {
    return *left < *right;
  }

  internal static unsafe void SwapIntValues(int* first, int* second)
  {
    int temp = *first;
    *first = *second;
    *second = temp;
  }

  internal static unsafe long* NullLongPointer(int* pointer)
  {
    return null;
  }

  /// <summary>
  /// Orders three ints in place so that first &lt;= middle &lt;= last, comparing raw values
  /// directly. Example: 5, 3, 1 first becomes 3, 5, 1. Since 1 &lt; 5, the last two then give 3, 1,
  /// 5. Since 1 &lt; 3, the first two then give 1, 3, 5.
  /// </summary>
  internal static unsafe void SortThreeInts(int* first, int* middle, int* last, Comparer2 comparer)
  {
    int middleValue = *middle;
    int firstValue = *first;
    if (middleValue < firstValue)
    {
      *middle = firstValue;
      *first = middleValue;
    }

    int lastValue = *last;
    // Compares against the possibly updated middle, which after the first step holds the larger of
    // the first two values.
    if (lastValue < *middle)
    {
      *last = *middle;
      *middle = lastValue;
      // Re-read because the first step may have changed *first, and the new middle value must also
      // be checked against it.
      firstValue = *first;
      if (lastValue < firstValue)
      {
        *middle = firstValue;
        *first = lastValue;
      }
    }
  }

  internal static unsafe int** PassIntPointerPointer(int** pointer)
  {
    return pointer;
  }

  /// <summary>
  /// Runs cxyg before setting gxn, so gxn becomes true only if cxyg returns normally. An exception
  /// leaves gxn unchanged.
  /// </summary>
  internal static unsafe void InitializeOnce()
  {
    cxyg();
    gxn = true;
  }

  internal static unsafe void StoreUInt(uint* target, uint value)
  {
    *target = value;
  }

  internal static unsafe void* NullQwPointer(Qw* first, Qx* second)
  {
    return null;
  }

  internal static unsafe void IgnorePointers(void* first, void* second)
  {
  }

  internal static void InitializeFieldA()
  {
    cgyw = chdr;
  }

  internal static void InitializeFieldB()
  {
    cguo = chct;
  }

  internal static unsafe void InitializeFieldC()
  {
    // Reads a 64-bit value from the address held in cnuw, so cnuw must point to readable memory
    // when this runs.
    chpw = *(long*)cnuw;
  }

  /// <summary>
  /// Each grid handle type is reinterpreted as EtapNativeHandle* and passed to the same cozj call.
  /// </summary>
  internal static unsafe void DisposeOutputGrid(OutputGridHandle* grid)
  {
    cozj((EtapNativeHandle*)grid);
  }

  internal static unsafe void DisposeInterlockGrid(InterlockGridHandle* grid)
  {
    cozj((EtapNativeHandle*)grid);
  }

  internal static unsafe void DisposeDistanceRelaySettingGrid(DistanceRelaySettingGridHandle* grid)
  {
    cozj((EtapNativeHandle*)grid);
  }

  /// <summary>
  /// Calls a(holder, value) only when crxw yields a non-null object whose cszy result is this same
  /// holder address. Otherwise the call is skipped, so a holder that is not the one linked back
  /// from its own crxw object is left untouched.
  /// </summary>
  internal static unsafe void ApplyIfCurrent(HandleHolder* holder, int value)
  {
    if (crxw((akQ*)holder) != null && (void*)cszy((beg*)crxw((akQ*)holder)) == (void*)holder)
    {
      a(holder, value);
    }
  }

  /// <summary>
  /// Writes 0 first so that result is defined on every path, then writes 1 only when detv reports
  /// HandleHolder.a.Modified. The scope argument is not read.
  /// </summary>
  internal static unsafe void QueryStateFlag(HandleHolder* holder, NativeScope* scope, long* result)
  {
    *result = 0;
    if (detv(holder) == HandleHolder.a.Modified)
    {
      *result = 1;
    }
  }

  /// <summary>
  /// Reinterprets both pointers as TableCounter, delegates the assignment to a and returns target
  /// for chaining.
  /// </summary>
  internal static unsafe bMt* AssignTableCounter(bMt* target, bMt* source)
  {
    a((TableCounter*)target, (TableCounter*)source);
    return target;
  }

  /// <summary>
  /// ApplyWithFlag and ApplyWithoutFlag differ only in the boolean third argument they pass to a.
  /// </summary>
  internal static unsafe void ApplyWithFlag(HandleHolder* holder, int value)
  {
    a(holder, value, true);
  }

  internal static unsafe void ApplyWithoutFlag(HandleHolder* holder, int value)
  {
    a(holder, value, false);
  }

  internal static unsafe void AttachGridView(HandleHolder* holder, MelraTo.LoadingCategoryGridView view)
  {
  }

  internal static unsafe void NoOpHolder(HandleHolder* holder)
  {
  }

  /// <summary>
  /// Each primary handler passes true as the last argument and its matching secondary handler
  /// passes false, so one shared routine serves both grids. The sender argument is not read.
  /// </summary>
  internal static unsafe void OnPrimaryEventA(HandleHolder* holder, object sender, EventArgs e)
  {
    d(holder, true);
  }

  internal static unsafe void OnPrimaryCellEvent(HandleHolder* holder, object sender, DataGridViewCellEventArgs e)
  {
    a(holder, e, true);
  }

  /// <summary>
  /// The call is qualified as Module1.e because the parameter named e would otherwise hide the
  /// method of the same name.
  /// </summary>
  internal static unsafe void OnPrimaryEventB(HandleHolder* holder, object sender, EventArgs e)
  {
    Module1.e(holder, true);
  }

  internal static unsafe void OnPrimaryCellParsing(HandleHolder* holder, object sender, DataGridViewCellParsingEventArgs e)
  {
    a(holder, e, true);
  }

  internal static unsafe void OnPrimaryCellFormatting(HandleHolder* holder, object sender, DataGridViewCellFormattingEventArgs e)
  {
    a(holder, e, true);
  }

  /// <summary>
  /// Setting ThrowException to false stops the DataGridView from rethrowing the data error after
  /// this handler. Cancel is set to true, so a bad cell value is absorbed here instead of surfacing
  /// as an exception.
  /// </summary>
  internal static unsafe void OnPrimaryDataError(HandleHolder* holder, object sender, DataGridViewDataErrorEventArgs e)
  {
    e.ThrowException = false;
    e.Cancel = true;
  }

  internal static unsafe void OnPrimaryEventC(HandleHolder* holder, object sender, EventArgs e)
  {
    g(holder, true);
  }

  internal static unsafe void OnPrimaryEventD(HandleHolder* holder, object sender, EventArgs e)
  {
    h(holder, true);
  }

  /// <summary>
  /// OnPrimaryEventE and OnPrimaryEventF make the identical call f(holder, true), so both events
  /// lead to the same handling.
  /// </summary>
  internal static unsafe void OnPrimaryEventE(HandleHolder* holder, object sender, EventArgs e)
  {
    f(holder, true);
  }

  internal static unsafe void OnPrimaryEventF(HandleHolder* holder, object sender, EventArgs e)
  {
    f(holder, true);
  }

  internal static unsafe void OnSecondaryEventA(HandleHolder* holder, object sender, EventArgs e)
  {
    d(holder, false);
  }

  internal static unsafe void OnSecondaryCellEvent(HandleHolder* holder, object sender, DataGridViewCellEventArgs e)
  {
    a(holder, e, false);
  }

  internal static unsafe void OnSecondaryEventB(HandleHolder* holder, object sender, EventArgs e)
  {
    Module1.e(holder, false);
  }

  internal static unsafe void OnSecondaryCellFormatting(HandleHolder* holder, object sender, DataGridViewCellFormattingEventArgs e)
  {
    a(holder, e, false);
  }

  internal static unsafe void OnSecondaryCellParsing(HandleHolder* holder, object sender, DataGridViewCellParsingEventArgs e)
  {
    a(holder, e, false);
  }

  /// <summary>
  /// Mirrors OnPrimaryDataError for the secondary grid: the error is neither rethrown nor left
  /// uncancelled.
  /// </summary>
  internal static unsafe void OnSecondaryDataError(HandleHolder* holder, object sender, DataGridViewDataErrorEventArgs e)
  {
    e.ThrowException = false;
    e.Cancel = true;
  }

  internal static unsafe void OnSecondaryEventC(HandleHolder* holder, object sender, EventArgs e)
  {
    g(holder, false);
  }

  internal static unsafe void OnSecondaryEventD(HandleHolder* holder, object sender, EventArgs e)
  {
    h(holder, false);
  }

  internal static unsafe void OnSecondaryEventE(HandleHolder* holder, object sender, EventArgs e)
  {
    f(holder, false);
  }

  internal static unsafe void OnSecondaryEventF(HandleHolder* holder, object sender, EventArgs e)
  {
    f(holder, false);
  }

  /// <summary>
  /// Gets a change from cszi for the given row, column and item. It then returns whatever
  /// ImplementColorChange produces from those same three values plus that change.
  /// </summary>
  internal static unsafe GI* GetColorChange(HandleHolder* holder, BindingSource2* rowObject, EtapNativeHandle* columnObject, uint item)
  {
    GI* change = cszi((aXI*)holder, rowObject, columnObject, item);
    return ImplementColorChange(rowObject, columnObject, item, change);
  }

  internal static unsafe void ResetHolderAlt(HandleHolderAlt* holder)
  {
  }

  internal static unsafe void OnCellCancelEvent(HandleHolderAlt* holder, object sender, DataGridViewCellCancelEventArgs e)
  {
  }

  /// <summary>
  /// Calls csyz, csyh, csyi and f on the view in this order; csyz receives the view reinterpreted
  /// as czm*.
  /// </summary>
  internal static unsafe void DisposeView(cvy* view)
  {
    csyz((czm*)view);
    csyh(view);
    csyi(view);
    f(view);
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool IsTextEqual(char* text, NativeEntry* entry)
  {
    // True only when coxq returns exactly 0; any other result, negative or positive, counts as
    // unequal.
    return coxq(entry, text) == 0;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool DiffersFromChar([MarshalAs(UnmanagedType.U2)] char value, NativeEntry* entry)
  {
    bool differs;
    // Gives false only when coxk reports 1 and csyn at position 0 equals value. Every other case,
    // including any other coxk result, gives true.
    if (coxk((NativeCharSource*)entry) == 1 && csyn((NativeCharSource*)entry, 0) == value)
    {
      differs = false;
    }
    else
    {
      differs = true;
    }

    return differs;
  }

  /// <summary>
  /// Copies the first pointer-sized word of factory into link and returns link. The other CopyTo
  /// helpers below follow the same pattern for their own types.
  /// </summary>
  internal static unsafe RecordLinkB* CopyBinderToLink(NodeBinderFactory* factory, RecordLinkB* link)
  {
    *(void**)link = *(void**)factory;
    return link;
  }

  internal static unsafe NativeBlock16Seq47* LookupEntry(aor* source, NativeBlock16Seq47* block, NativeEntry* entry)
  {
    // Passes false and the field chyu as fixed arguments to a, then returns block for chaining.
    a((LimitProvider*)source, block, false, entry, chyu);
    return block;
  }

  internal static unsafe RecordLink* CopyLimitToLink(LimitProvider* limits, RecordLink* link)
  {
    *(void**)link = *(void**)limits;
    return link;
  }

  internal static unsafe LinkedPointer* CopyToLinkedPointer(bOu* source, LinkedPointer* target)
  {
    *(void**)target = *(void**)source;
    return target;
  }

  internal static unsafe void ReleaseTableCounter(TableCounter* counter)
  {
    c(counter);
  }

  internal static unsafe MemoryBlock* MemoryBlockAt(TableCounter* counter, ulong index)
  {
    // Elements are 32 bytes apart, so index 3 yields the address 96 bytes past the base pointer
    // stored in the counter's first word. The index is not checked, so it must lie within the
    // allocated elements.
    return (MemoryBlock*)(*(byte**)counter + (long)(index * 32));
  }

  internal static unsafe EntryPointer* CopyToEntryPointer(EntryIndexHolder* source, EntryPointer* target)
  {
    *(void**)target = *(void**)source;
    return target;
  }

  internal static unsafe RecordBlockB* CopyToRecordBlock(SlotCountProviderB* source, RecordBlockB* target)
  {
    *(void**)target = *(void**)source;
    return target;
  }

  internal static unsafe NativeIteratorE* CopyToIteratorE(IndexHandle2* source, NativeIteratorE* target)
  {
    *(void**)target = *(void**)source;
    return target;
  }

  internal static unsafe IntSlot* CopyToIntSlot(IntVectorPointers* source, IntSlot* target)
  {
    *(void**)target = *(void**)source;
    return target;
  }

  internal static unsafe FixedBlock* CopyToFixedBlock(bPC* source, FixedBlock* target)
  {
    *(void**)target = *(void**)source;
    return target;
  }

  internal static unsafe void ReleasePointerRange(PointerRange* range)
  {
    c(range);
  }

  internal static unsafe PointerCursor* CopyToPointerCursor(PointerRange* source, PointerCursor* target)
  {
    *(void**)target = *(void**)source;
    return target;
  }

  [SecurityCritical]
  [DebuggerStepThrough]
  internal static unsafe cBe* SetComboBoxEditingControl(cBe* handle, DataGridViewComboBoxEditingControl control)
  {
    // The handle's first word holds a GCHandle as a raw pointer. Converting it back and setting
    // Target replaces the managed object it refers to, while the handle value stays the same.
    IntPtr handlePointer = new IntPtr(*(void**)handle);
    GCHandle gcHandle = (GCHandle)handlePointer;
    gcHandle.Target = control;
    return handle;
  }

  [SecuritySafeCritical]
  internal static unsafe DataGridViewComboBoxEditingControl GetComboBoxEditingControl(cBe* handle)
  {
    // Converting a zero word throws InvalidOperationException, and the cast throws
    // InvalidCastException if the target has some other type. A null target is returned as null.
    IntPtr handlePointer = new IntPtr(*(void**)handle);
    GCHandle gcHandle = (GCHandle)handlePointer;
    return (DataGridViewComboBoxEditingControl)gcHandle.Target;
  }

  [SecuritySafeCritical]
  internal static unsafe DataGridViewComboBoxEditingControl ReadComboBoxEditingControl(cBe* handle)
  {
    // Performs the same read as GetComboBoxEditingControl and has the same failure cases.
    IntPtr handlePointer = new IntPtr(*(void**)handle);
    GCHandle gcHandle = (GCHandle)handlePointer;
    return (DataGridViewComboBoxEditingControl)gcHandle.Target;
  }

  internal static unsafe void ReleaseDelegateRange(DelegateRange* range)
  {
    c(range);
  }

  internal static unsafe DelegateCursor* CopyToDelegateCursor(DelegateRange* source, DelegateCursor* target)
  {
    *(void**)target = *(void**)source;
    return target;
  }

  [DebuggerStepThrough]
  [SecuritySafeCritical]
  internal static unsafe cBl* AllocateStringListHandle(cBl* list)
  {
    // Allocates a normal GCHandle with no target and stores its address in the list's first word,
    // overwriting whatever was there. A target can be assigned later through the handle.
    IntPtr handlePointer = (IntPtr)GCHandle.Alloc(null);
    *(void**)list = handlePointer.ToPointer();
    return list;
  }

  internal static unsafe DataView* GetDataView(NativeBlock137* block)
  {
    // Returns the address 32 bytes past the pointer stored in the block's first word.
    // GetIntSlotIndex, GetRecordLinkEntry, GetEntryData, GetActionContext and GetBlockData use the
    // same fixed offset.
    return (DataView*)(*(byte**)block + 32);
  }

  /// <summary>
  /// Sets only the first word to null and returns the cursor; nothing it pointed to is freed.
  /// </summary>
  internal static unsafe PointerCursor* ClearPointerCursor(PointerCursor* cursor)
  {
    *(void**)cursor = null;
    return cursor;
  }

  internal static unsafe NativeFlags2** GetPointerCursorSlots(PointerCursor* cursor)
  {
    return *(NativeFlags2***)cursor;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool PointerCursorStatesEqual(PointerCursorState* left, PointerCursorState* right)
  {
    // Compares the stored addresses, not the data behind them, so two states are equal only when
    // they refer to the same location.
    return *(void**)left == *(void**)right;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool PointerCursorStatesDiffer(PointerCursorState* left, PointerCursorState* right)
  {
    return *(void**)left != *(void**)right;
  }

  internal static unsafe DelegateCursor* ClearDelegateCursor(DelegateCursor* cursor)
  {
    *(void**)cursor = null;
    return cursor;
  }

  internal static unsafe DelegateCell** GetDelegateCursorCells(DelegateCursor* cursor)
  {
    return *(DelegateCell***)cursor;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool DelegateCursorStatesEqual(DelegateCursorState* left, DelegateCursorState* right)
  {
    return *(void**)left == *(void**)right;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool DelegateCursorStatesDiffer(DelegateCursorState* left, DelegateCursorState* right)
  {
    return *(void**)left != *(void**)right;
  }

  internal static unsafe HandleSlot4* AssignHandleSlot(HandleSlot4* target, HandleSlot4* source)
  {
    // Reinterprets both slots as CursorHandle3, delegates the copy to a and returns target.
    a((CursorHandle3*)target, (CursorHandle3*)source);
    return target;
  }

  internal static unsafe BlockRecord* GetHandleSlotRecord(HandleSlot4* slot)
  {
    return *(BlockRecord**)slot;
  }

  internal static unsafe IndexHandle3* GetIntSlotIndex(IntSlot* slot)
  {
    return (IndexHandle3*)(*(byte**)slot + 32);
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool IntPointerRefsDiffer(IntPointerRef* left, IntPointerRef* right)
  {
    return *(void**)left != *(void**)right;
  }

  internal static unsafe NativeBlock15* ClearBlockPointer(NativeBlock15* block)
  {
    *(void**)block = null;
    return block;
  }

  internal static unsafe FixedBlockPointer* GetFixedBlockPointer(FixedBlock* block)
  {
    return *(FixedBlockPointer**)block;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool FixedBlockOwnersDiffer(FixedBlockOwner* left, FixedBlockOwner* right)
  {
    return *(void**)left != *(void**)right;
  }

  internal static unsafe NativeEntry* GetRecordLinkEntry(RecordLink* link)
  {
    return (NativeEntry*)(*(byte**)link + 32);
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool RecordLinksDiffer(RecordLink* left, RecordLink* right)
  {
    return *(void**)left != *(void**)right;
  }

  internal static unsafe LinkedPointer* ClearLinkedPointer(LinkedPointer* pointer)
  {
    *(void**)pointer = null;
    return pointer;
  }

  internal static unsafe LinkedPointerTarget* GetLinkedPointerTarget(LinkedPointer* pointer)
  {
    return *(LinkedPointerTarget**)pointer;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool LinkedCursorsDiffer(LinkedCursor* left, LinkedCursor* right)
  {
    return *(void**)left != *(void**)right;
  }

  internal static unsafe EntryPointer* ClearEntryPointer(EntryPointer* pointer)
  {
    *(void**)pointer = null;
    return pointer;
  }

  internal static unsafe EntryDataPointer* GetEntryData(EntryPointer* pointer)
  {
    return (EntryDataPointer*)(*(byte**)pointer + 32);
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool EntryIteratorsDiffer(EntryIterator* left, EntryIterator* right)
  {
    return *(void**)left != *(void**)right;
  }

  internal static unsafe RecordLinkB* ClearRecordLinkB(RecordLinkB* link)
  {
    *(void**)link = null;
    return link;
  }

  internal static unsafe ActionContext* GetActionContext(RecordLinkB* link)
  {
    return (ActionContext*)(*(byte**)link + 32);
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool ResourceBlocksDiffer(ResourceBlock* left, ResourceBlock* right)
  {
    return *(void**)left != *(void**)right;
  }

  internal static unsafe RecordBlockB* ClearRecordBlock(RecordBlockB* block)
  {
    *(void**)block = null;
    return block;
  }

  internal static unsafe BlockDataPointer* GetBlockData(RecordBlockB* block)
  {
    return (BlockDataPointer*)(*(byte**)block + 32);
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool BlockIteratorsDiffer(BlockIterator* left, BlockIterator* right)
  {
    return *(void**)left != *(void**)right;
  }

  internal static unsafe RecordLinkB* BindLinkForEntry(NodeBinderFactory* factory, RecordLinkB* link, NativeEntry* entry)
  {
    *(void**)link = a(factory, entry);
    return link;
  }

  /// <summary>
  /// With p as the pointer in the factory's first word, this returns p itself, GetNodeRefsLast
  /// returns p plus 8 bytes and GetNodeRefsEnd returns p plus 16 bytes. None of the three reads
  /// memory at those addresses.
  /// </summary>
  internal static unsafe NodeRef** GetNodeRefsFirst(NodeBinderFactory* factory)
  {
    return *(NodeRef***)factory;
  }

  internal static unsafe NodeRef** GetNodeRefsEnd(NodeBinderFactory* factory)
  {
    return (NodeRef**)(*(byte**)factory + 16);
  }

  internal static unsafe NodeRef** GetNodeRefsLast(NodeBinderFactory* factory)
  {
    return (NodeRef**)(*(byte**)factory + 8);
  }

  /// <summary>
  /// Returns link unchanged; owner is not read.
  /// </summary>
  internal static unsafe FrameLink* SelectFrameLink(aDP* owner, FrameLink* link)
  {
    return link;
  }

  internal static unsafe NativeBlock16Seq47* LookupLimitEntry(LimitProvider* limits, NativeBlock16Seq47* block, NativeEntry* entry)
  {
    a(limits, block, false, entry, chyu);
    return block;
  }

  /// <summary>
  /// Returns the pointer stored in the first word of limits, reinterpreted as a record array.
  /// </summary>
  internal static unsafe EntryRecord** GetEntryRecords(LimitProvider* limits)
  {
    return *(EntryRecord***)limits;
  }

  internal static unsafe void FreeRecordBuffer(Record77Bytes16* record)
  {
    // Frees the buffer whose address is in the record's first word. The record itself and that
    // word are left unchanged, so the same record must not be freed twice.
    delete(*(void**)record);
  }

  internal static unsafe void IgnoreEqualityToken(bTQ* owner, EqualityToken* token)
  {
  }

  internal static unsafe EqualityToken* SelectEqualityToken(bTQ* owner, EqualityToken* token)
  {
    return token;
  }

  internal static unsafe void FreeMemoryBlock(EqualityToken* token, MemoryBlock* block, ulong count)
  {
    // Only block is passed to delete; token and count are not read.
    delete(block);
  }

  internal static unsafe EntryPointer* BindEntryPointer(EntryIndexHolder* holder, EntryPointer* pointer, NativeEntry* entry)
  {
    *(void**)pointer = a(holder, entry);
    return pointer;
  }

  /// <summary>
  /// Mirrors the node-reference accessors: the stored pointer p, then p plus 8 and p plus 16 bytes
  /// from GetBufferSlotsLast and GetBufferSlotsEnd.
  /// </summary>
  internal static unsafe BufferSlot** GetBufferSlotsFirst(EntryIndexHolder* holder)
  {
    return *(BufferSlot***)holder;
  }

  internal static unsafe BufferSlot** GetBufferSlotsEnd(EntryIndexHolder* holder)
  {
    return (BufferSlot**)(*(byte**)holder + 16);
  }

  internal static unsafe BufferSlot** GetBufferSlotsLast(EntryIndexHolder* holder)
  {
    return (BufferSlot**)(*(byte**)holder + 8);
  }

  internal static unsafe FrameLink* SelectFrameLinkForTree(dRt* owner, FrameLink* link)
  {
    return link;
  }
}
