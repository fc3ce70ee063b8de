/*
 * Gives pointer-level helpers over native memory that is laid out as 64-bit slots. Most methods
 * treat the first 8 bytes of the structure they receive as an address, and then write, read,
 * offset, advance, clear or compare that address. A second group keeps managed objects reachable
 * from native memory by storing a GCHandle's IntPtr in such a slot, and needs a fixed order of
 * calls: allocate, then store or read, then free. A third group sizes arrays by element count,
 * checks each multiplication against 64-bit wraparound before calling @new, and calls cpar when no
 * block results; the block-freeing methods hand blocks to the native delete import. The max-count
 * getters return the same bounds that the 32-byte and 8-byte allocators test.
 */
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{

  /// <summary>
  /// Native release routine that every block-freeing method below passes its pointer to.
  /// SetLastError lets a caller read the native error code through Marshal after the call returns.
  /// </summary>
  [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "")]
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
  [System.Security.SuppressUnmanagedCodeSecurity]
  internal extern unsafe static void delete(void* p0);

  [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "")]
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
  [System.Security.SuppressUnmanagedCodeSecurity]
  internal extern static void cpar();

  /// <summary>
  /// Writes the result of a(p_1, p_3), widened to 64 bits, into the first 8 bytes of p_2. It
  /// returns p_2 so the call can be chained. Nothing is read from p_2 before the write.
  /// </summary>
  internal unsafe static FenbeRex.RecordBlockB* StoreElementIndex(FenbeRex.SlotCountProviderB* p_1, FenbeRex.RecordBlockB* p_2, FenbeRex.NativeEntry* p_3)
    {
        *((System.Int64*)p_2) = (System.Int64)a(p_1, p_3);
        return p_2;
    }

  internal unsafe static FenbeRex.BlockData** GetBeginPointer(FenbeRex.SlotCountProviderB* p_1)
    {
        // The first 8 bytes of p_1 hold an address, and it comes back as is. GetEndPointer and
        // GetCapacityPointer return the same base plus 8 and plus 16, so together the three give
        // the addresses of three consecutive 8-byte fields of the record stored there.
        return (FenbeRex.BlockData**)(*((System.Int64*)p_1));
    }

  internal unsafe static FenbeRex.BlockData** GetCapacityPointer(FenbeRex.SlotCountProviderB* p_1)
    {
        // Uses the same base as GetBeginPointer, 16 bytes further on: a stored address of 0x1000
        // gives 0x1010. No memory at the result is read or written here.
        return (FenbeRex.BlockData**)(*((System.Int64*)p_1) + 16L);
    }

  internal unsafe static FenbeRex.BlockData** GetEndPointer(FenbeRex.SlotCountProviderB* p_1)
    {
        // Points at offset 8 of the record, which lies between the fields that GetBeginPointer and
        // GetCapacityPointer return.
        return (FenbeRex.BlockData**)(*((System.Int64*)p_1) + 8L);
    }

  internal unsafe static FenbeRex.FrameLink* PassThroughReadCursor(FenbeRex.ReadCursorTag* p_1, FenbeRex.FrameLink* p_2)
    {
        return p_2;
    }

  /// <summary>
  /// Int-vector counterpart of StoreElementIndex: the result of a(p_1, p_3) goes, widened to 64
  /// bits, into the first 8 bytes of p_2, and p_2 is returned.
  /// </summary>
  internal unsafe static FenbeRex.IntSlot* StoreIntSlot(FenbeRex.IntVectorPointers* p_1, FenbeRex.IntSlot* p_2, System.Int32* p_3)
    {
        *((System.Int64*)p_2) = (System.Int64)a(p_1, p_3);
        return p_2;
    }

  internal unsafe static FenbeRex.IntPointerBlock** GetIntBeginPointer(FenbeRex.IntVectorPointers* p_1)
    {
        // Same layout rule as GetBeginPointer, applied to IntVectorPointers. The stored address
        // itself is the result, and the +8 and +16 accessors below read off the same base.
        return (FenbeRex.IntPointerBlock**)(*((System.Int64*)p_1));
    }

  internal unsafe static FenbeRex.IntPointerBlock** GetIntCapacityPointer(FenbeRex.IntVectorPointers* p_1)
    {
        // Base plus 16: a stored 0x2000 yields 0x2010.
        return (FenbeRex.IntPointerBlock**)(*((System.Int64*)p_1) + 16L);
    }

  internal unsafe static FenbeRex.IntPointerBlock** GetIntEndPointer(FenbeRex.IntVectorPointers* p_1)
    {
        return (FenbeRex.IntPointerBlock**)(*((System.Int64*)p_1) + 8L);
    }

  internal unsafe static FenbeRex.NativeTarget* PassThroughWriteCursor(FenbeRex.WriteCursorTag* p_1, FenbeRex.NativeTarget* p_2)
    {
        return p_2;
    }

  internal unsafe static void ClearPointerRange(FenbeRex.PointerRange* p_1, FenbeRex.NativeFlags2** p_2, FenbeRex.NativeFlags2** p_3)
    {
    }

  internal unsafe static void TrimPointerRange(FenbeRex.PointerRange* p_1, FenbeRex.NativeFlags2** p_2, FenbeRex.NativeFlags2** p_3)
    {
    }

  internal unsafe static FenbeRex.CopyTargetB* PassThroughPointerAllocator(FenbeRex.CopyTargetB* p_1)
    {
        return p_1;
    }

  internal unsafe static FenbeRex.CopyContext* PassThroughSpanTag(FenbeRex.SpanTag* p_1, FenbeRex.CopyContext* p_2)
    {
        return p_2;
    }

  /// <summary>
  /// Reads the first 8 bytes of p_1 as a GCHandle IntPtr and sets that handle's Target to the
  /// delegate, so the delegate stays reachable from native memory without being pinned. The slot
  /// must already hold a live handle; a zero value makes the IntPtr-to-GCHandle conversion throw
  /// InvalidOperationException.
  /// </summary>
  [System.Security.SecurityCritical]
  [System.Diagnostics.DebuggerStepThrough]
  internal unsafe static FenbeRex.DelegateHandle* StoreDelegateInGcHandle(FenbeRex.DelegateHandle* p_1, DeviceParametersGridBase.delegate_proxy_type p_2)
    {
    System.IntPtr handle = new System.IntPtr(*((System.Int64*)p_1));
    System.Runtime.InteropServices.GCHandle gch = (System.Runtime.InteropServices.GCHandle)handle;
    gch.Target = p_2;
    return p_1;
    }

  internal unsafe static void ClearDelegateRange(FenbeRex.DelegateRange* p_1, FenbeRex.DelegateCell** p_2, FenbeRex.DelegateCell** p_3)
    {
    }

  internal unsafe static FenbeRex.DelegateBlock* PassThroughDelegateBlock(FenbeRex.DelegateBlock* p_1)
    {
        return p_1;
    }

  /// <summary>
  /// Allocates a normal, unpinned GCHandle with a null target and stores its IntPtr in the first 8
  /// bytes of p_1. The handle keeps whatever is later stored in it alive until FreeGcHandleBox
  /// runs, so each allocation needs exactly one matching free.
  /// </summary>
  [System.Diagnostics.DebuggerStepThrough]
  [System.Security.SecuritySafeCritical]
  internal unsafe static FenbeRex.GcHandleBox* AllocateGcHandleBox(FenbeRex.GcHandleBox* p_1)
    {
    System.IntPtr vh = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(null);
    *((System.Int64*)p_1) = (System.Int64)vh.ToPointer();
    return p_1;
    }

  /// <summary>
  /// Frees the handle held in p_1 and then writes null into the slot. Because the slot is cleared,
  /// a later store or read on this box fails with InvalidOperationException from the IntPtr
  /// conversion rather than using a released handle.
  /// </summary>
  [System.Diagnostics.DebuggerStepThrough]
  [System.Security.SecurityCritical]
  internal unsafe static void FreeGcHandleBox(FenbeRex.GcHandleBox* p_1)
    {
    System.IntPtr handle = new System.IntPtr(*((System.Int64*)p_1));
    System.Runtime.InteropServices.GCHandle gch = (System.Runtime.InteropServices.GCHandle)handle;
    gch.Free();
    *((System.Int64**)p_1) = null;
    }

  /// <summary>
  /// Replaces the target of the handle stored in p_1, so the previous target is no longer held by
  /// this handle. AllocateGcHandleBox must have run, and FreeGcHandleBox must not have run yet.
  /// </summary>
  [System.Diagnostics.DebuggerStepThrough]
  [System.Security.SecurityCritical]
  internal unsafe static FenbeRex.GcHandleBox* StoreObjectInGcHandleBox(FenbeRex.GcHandleBox* p_1, FenbeRex.HandleHolder.ObjectHandle p_2)
    {
    System.IntPtr handle = new System.IntPtr(*((System.Int64*)p_1));
    System.Runtime.InteropServices.GCHandle gch = (System.Runtime.InteropServices.GCHandle)handle;
    gch.Target = p_2;
    return p_1;
    }

  /// <summary>
  /// Returns the handle's current target cast to ObjectHandle. A box that was allocated but never
  /// stored into yields null, and a target of any other type makes the cast throw
  /// InvalidCastException.
  /// </summary>
  [System.Security.SecuritySafeCritical]
  internal unsafe static FenbeRex.HandleHolder.ObjectHandle ReadObjectFromGcHandleBox(FenbeRex.GcHandleBox* p_1)
    {
    System.IntPtr handle = new System.IntPtr(*((System.Int64*)p_1));
    System.Runtime.InteropServices.GCHandle gch = (System.Runtime.InteropServices.GCHandle)handle;
    return (FenbeRex.HandleHolder.ObjectHandle) gch.Target;
    }

  /// <summary>
  /// Follows the same steps as ReadObjectFromGcHandleBox. It neither frees the handle nor clears
  /// the target, so it can be called repeatedly between store and free.
  /// </summary>
  [System.Security.SecuritySafeCritical]
  internal unsafe static FenbeRex.HandleHolder.ObjectHandle PeekGcHandleBoxTarget(FenbeRex.GcHandleBox* p_1)
    {
    System.IntPtr handle = new System.IntPtr(*((System.Int64*)p_1));
    System.Runtime.InteropServices.GCHandle gch = (System.Runtime.InteropServices.GCHandle)handle;
    return (FenbeRex.HandleHolder.ObjectHandle) gch.Target;
    }

  /// <summary>
  /// Alt counterpart of AllocateGcHandleBox, with the same 8-byte slot layout and the same pairing
  /// rule: one FreeGcHandleBoxAlt for each call.
  /// </summary>
  [System.Diagnostics.DebuggerStepThrough]
  [System.Security.SecuritySafeCritical]
  internal unsafe static FenbeRex.GcHandleBoxAlt* AllocateGcHandleBoxAlt(FenbeRex.GcHandleBoxAlt* p_1)
    {
    System.IntPtr vh = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(null);
    *((System.Int64*)p_1) = (System.Int64)vh.ToPointer();
    return p_1;
    }

  /// <summary>
  /// Frees the Alt handle and nulls the slot. As with FreeGcHandleBox, any later use of the box
  /// throws instead of touching the released handle.
  /// </summary>
  [System.Diagnostics.DebuggerStepThrough]
  [System.Security.SecurityCritical]
  internal unsafe static void FreeGcHandleBoxAlt(FenbeRex.GcHandleBoxAlt* p_1)
    {
    System.IntPtr handle = new System.IntPtr(*((System.Int64*)p_1));
    System.Runtime.InteropServices.GCHandle gch = (System.Runtime.InteropServices.GCHandle)handle;
    gch.Free();
    *((System.Int64**)p_1) = null;
    }

  /// <summary>
  /// Sets the Alt handle's target. It requires a box filled by AllocateGcHandleBoxAlt that has not
  /// been freed yet.
  /// </summary>
  [System.Diagnostics.DebuggerStepThrough]
  [System.Security.SecurityCritical]
  internal unsafe static FenbeRex.GcHandleBoxAlt* StoreObjectInGcHandleBoxAlt(FenbeRex.GcHandleBoxAlt* p_1, FenbeRex.HandleHolderAlt.ObjectHandleAlt p_2)
    {
    System.IntPtr handle = new System.IntPtr(*((System.Int64*)p_1));
    System.Runtime.InteropServices.GCHandle gch = (System.Runtime.InteropServices.GCHandle)handle;
    gch.Target = p_2;
    return p_1;
    }

  /// <summary>
  /// Returns the Alt handle's target cast to ObjectHandleAlt: null if nothing was stored, and
  /// InvalidCastException for a target of another type.
  /// </summary>
  [System.Security.SecuritySafeCritical]
  internal unsafe static FenbeRex.HandleHolderAlt.ObjectHandleAlt ReadGcHandleValue(FenbeRex.GcHandleBoxAlt* p_1)
    {
    System.IntPtr handle = new System.IntPtr(*((System.Int64*)p_1));
    System.Runtime.InteropServices.GCHandle gch = (System.Runtime.InteropServices.GCHandle)handle;
    return (FenbeRex.HandleHolderAlt.ObjectHandleAlt) gch.Target;
    }

  /// <summary>
  /// Same steps as ReadGcHandleValue; the handle and its target are left as they are.
  /// </summary>
  [System.Security.SecuritySafeCritical]
  internal unsafe static FenbeRex.HandleHolderAlt.ObjectHandleAlt PeekGcHandleValue(FenbeRex.GcHandleBoxAlt* p_1)
    {
    System.IntPtr handle = new System.IntPtr(*((System.Int64*)p_1));
    System.Runtime.InteropServices.GCHandle gch = (System.Runtime.InteropServices.GCHandle)handle;
    return (FenbeRex.HandleHolderAlt.ObjectHandleAlt) gch.Target;
    }

  /// <summary>
  /// Returns the address 32 bytes past the one held in p_1, without reading memory there: a stored
  /// 0x2000 gives 0x2020. The same +32 step appears in the other methods that fetch data pointers.
  /// </summary>
  internal unsafe static FenbeRex.DataView* GetOffset32Pointer(FenbeRex.NativeBlock137* p_1)
    {
        return (FenbeRex.DataView*)(*((System.Int64*)p_1) + 32L);
    }

  /// <summary>
  /// Makes p_2 the cursor position by writing it into the first 8 bytes of p_1.
  /// AdvancePointerCursor then moves from that position.
  /// </summary>
  internal unsafe static FenbeRex.PointerCursor* StorePointerCursorStart(FenbeRex.PointerCursor* p_1, FenbeRex.NativeFlags2** p_2, FenbeRex.ArrayTag* p_3)
    {
        *((System.Int64*)p_1) = (System.Int64)p_2;
        return p_1;
    }

  /// <summary>
  /// Moves the stored address forward 8 bytes, one 64-bit pointer slot, so a cursor at 0x3000 reads
  /// 0x3008 afterwards. There is no end check here, so the caller must stop at the end of the
  /// range.
  /// </summary>
  internal unsafe static FenbeRex.PointerCursor* AdvancePointerCursor(FenbeRex.PointerCursor* p_1)
    {
        *((System.Int64*)p_1) += 8L;
        return p_1;
    }

  /// <summary>
  /// Nulls the stored address, so GetPointerCursorValue then returns null until
  /// StorePointerCursorState sets a new start.
  /// </summary>
  internal unsafe static FenbeRex.PointerCursorState* ResetPointerCursorState(FenbeRex.PointerCursorState* p_1)
    {
        *((System.Int64**)p_1) = null;
        return p_1;
    }

  internal unsafe static FenbeRex.NativeFlags2** GetPointerCursorValue(FenbeRex.PointerCursorState* p_1)
    {
        return (FenbeRex.NativeFlags2**)(*((System.Int64*)p_1));
    }

  internal unsafe static void CopyPointerCursorState(FenbeRex.PointerCursorState* p_1, FenbeRex.PointerCursorState* p_2)
    {
    }

  /// <summary>
  /// Delegate-cell version of StorePointerCursorStart: the cursor starts at p_2.
  /// </summary>
  internal unsafe static FenbeRex.DelegateCursor* StoreDelegateCursorStart(FenbeRex.DelegateCursor* p_1, FenbeRex.DelegateCell** p_2, FenbeRex.ArrayTag* p_3)
    {
        *((System.Int64*)p_1) = (System.Int64)p_2;
        return p_1;
    }

  /// <summary>
  /// Moves one 8-byte delegate-cell slot forward, with no end check.
  /// </summary>
  internal unsafe static FenbeRex.DelegateCursor* AdvanceDelegateCursor(FenbeRex.DelegateCursor* p_1)
    {
        *((System.Int64*)p_1) += 8L;
        return p_1;
    }

  /// <summary>
  /// Nulls the delegate cursor, after which GetDelegateCursorValue returns null.
  /// </summary>
  internal unsafe static FenbeRex.DelegateCursorState* ResetDelegateCursorState(FenbeRex.DelegateCursorState* p_1)
    {
        *((System.Int64**)p_1) = null;
        return p_1;
    }

  internal unsafe static FenbeRex.DelegateCell** GetDelegateCursorValue(FenbeRex.DelegateCursorState* p_1)
    {
        return (FenbeRex.DelegateCell**)(*((System.Int64*)p_1));
    }

  internal unsafe static void CopyDelegateCursorState(FenbeRex.DelegateCursorState* p_1, FenbeRex.DelegateCursorState* p_2)
    {
    }

  internal unsafe static FenbeRex.BlockRecord* GetTableHeaderPointer(FenbeRex.CursorHandle3* p_1)
    {
        // Returns the address held in the first 8 bytes of p_1, with no offset applied.
        return (FenbeRex.BlockRecord*)(*((System.Int64*)p_1));
    }

  internal unsafe static FenbeRex.IntSlot* StoreIntPointerSlot(FenbeRex.IntSlot* p_1, FenbeRex.IntPointerBlock* p_2, FenbeRex.IntTag* p_3)
    {
        *((System.Int64*)p_1) = (System.Int64)p_2;
        return p_1;
    }

  /// <summary>
  /// Stored address plus 32, computed without dereferencing it.
  /// </summary>
  internal unsafe static FenbeRex.IndexHandle3* GetIntSlotOffset32(FenbeRex.IntSlot* p_1)
    {
        return (FenbeRex.IndexHandle3*)(*((System.Int64*)p_1) + 32L);
    }

  /// <summary>
  /// Compares only the addresses held in the two slots, not the memory behind them. Slots pointing
  /// at equal contents in different places are unequal, and two null slots are equal. The bool is
  /// marshalled as a single byte for native callers.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal unsafe static System.Boolean ComparePointerValues(FenbeRex.IntPointerRef* p_1, FenbeRex.IntPointerRef* p_2)
    {
        return *((System.Int64**)p_1) == *((System.Int64**)p_2);
    }

  internal unsafe static FenbeRex.IntPointerBlock* ReadIntPointerValue(FenbeRex.IntRangeOwner* p_1)
    {
        return (FenbeRex.IntPointerBlock*)(*((System.Int64*)p_1));
    }

  /// <summary>
  /// Writes null into the first 8 bytes and returns the same pointer for chaining.
  /// </summary>
  internal unsafe static FenbeRex.Cell* ZeroPointerValue(FenbeRex.Cell* p_1)
    {
        *((System.Int64**)p_1) = null;
        return p_1;
    }

  internal unsafe static FenbeRex.FixedBlock* StoreFixedBlockPointer(FenbeRex.FixedBlock* p_1, FenbeRex.FixedBlockPointer* p_2, FenbeRex.ArrayTag* p_3)
    {
        *((System.Int64*)p_1) = (System.Int64)p_2;
        return p_1;
    }

  internal unsafe static FenbeRex.FixedBlockPointer* GetFixedBlockPointer(FenbeRex.FixedBlock* p_1)
    {
        return (FenbeRex.FixedBlockPointer*)(*((System.Int64*)p_1));
    }

  /// <summary>
  /// Adds 104 to the stored address, so starting from 0x4000, three calls give 0x4138. The step
  /// size is fixed here and must match the spacing of whatever the caller walks over.
  /// </summary>
  internal unsafe static FenbeRex.FixedBlock* AdvanceFixedBlockBy104(FenbeRex.FixedBlock* p_1)
    {
        *((System.Int64*)p_1) += 104L;
        return p_1;
    }

  /// <summary>
  /// Address equality of the two owners' slots; two slots that both hold null compare equal.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal unsafe static System.Boolean ComparePointerOwners(FenbeRex.FixedBlockOwner* p_1, FenbeRex.FixedBlockOwner* p_2)
    {
        return *((System.Int64**)p_1) == *((System.Int64**)p_2);
    }

  internal unsafe static FenbeRex.RecordLink* StoreRecordPointer(FenbeRex.RecordLink* p_1, FenbeRex.EntryRecord* p_2, FenbeRex.RecordTag* p_3)
    {
        *((System.Int64*)p_1) = (System.Int64)p_2;
        return p_1;
    }

  /// <summary>
  /// Passes the same address, reinterpreted as a RecordBuffer, to a, and returns p_1. The pointer
  /// value in p_1 is not changed by this method itself.
  /// </summary>
  internal unsafe static FenbeRex.RecordLink* ReleaseRecordBuffer(FenbeRex.RecordLink* p_1)
    {
        a((FenbeRex.RecordBuffer*)p_1);
        return p_1;
    }

  [return: MarshalAs(UnmanagedType.U1)]
  internal unsafe static System.Boolean CompareRecordPointers(FenbeRex.RecordLink* p_1, FenbeRex.RecordLink* p_2)
    {
        // Equal only when both slots hold the same address.
        return *((System.Int64**)p_1) == *((System.Int64**)p_2);
    }

  internal unsafe static FenbeRex.LinkedPointer* StoreLinkedPointer(FenbeRex.LinkedPointer* p_1, FenbeRex.LinkedPointerTarget* p_2, FenbeRex.ArrayTag* p_3)
    {
        *((System.Int64*)p_1) = (System.Int64)p_2;
        return p_1;
    }

  internal unsafe static FenbeRex.LinkedPointerTarget* GetLinkedPointer(FenbeRex.LinkedPointer* p_1)
    {
        return (FenbeRex.LinkedPointerTarget*)(*((System.Int64*)p_1));
    }

  /// <summary>
  /// Adds 88 to the stored address, so 0x5000 becomes 0x5058 after one call. There is no end check.
  /// </summary>
  internal unsafe static FenbeRex.LinkedPointer* AdvanceLinkedPointerBy88(FenbeRex.LinkedPointer* p_1)
    {
        *((System.Int64*)p_1) += 88L;
        return p_1;
    }

  /// <summary>
  /// Nulls the cursor, so CompareLinkedCursors reports two reset cursors as equal.
  /// </summary>
  internal unsafe static FenbeRex.LinkedCursor* ResetLinkedCursor(FenbeRex.LinkedCursor* p_1)
    {
        *((System.Int64**)p_1) = null;
        return p_1;
    }

  [return: MarshalAs(UnmanagedType.U1)]
  internal unsafe static System.Boolean CompareLinkedCursors(FenbeRex.LinkedCursor* p_1, FenbeRex.LinkedCursor* p_2)
    {
        return *((System.Int64**)p_1) == *((System.Int64**)p_2);
    }

  internal unsafe static FenbeRex.EntryPointer* StoreEntryPointer(FenbeRex.EntryPointer* p_1, FenbeRex.BufferSlot* p_2, FenbeRex.EntryTag* p_3)
    {
        *((System.Int64*)p_1) = (System.Int64)p_2;
        return p_1;
    }

  internal unsafe static FenbeRex.EntryDataPointer* GetEntryDataPointer(FenbeRex.EntryPointer* p_1)
    {
        // Data address 32 bytes beyond the stored slot address. Only arithmetic is done; nothing
        // is read.
        return (FenbeRex.EntryDataPointer*)(*((System.Int64*)p_1) + 32L);
    }

  internal unsafe static FenbeRex.EntryPointer* ReleaseEntryBuffer(FenbeRex.EntryPointer* p_1)
    {
        // Hands the same address, reinterpreted as an EntryRef, to deyr, and returns p_1
        // unchanged.
        deyr((FenbeRex.EntryRef*)p_1);
        return p_1;
    }

  internal unsafe static FenbeRex.EntryIterator* ResetEntryIterator(FenbeRex.EntryIterator* p_1)
    {
        *((System.Int64**)p_1) = null;
        return p_1;
    }

  [return: MarshalAs(UnmanagedType.U1)]
  internal unsafe static System.Boolean CompareEntryIterators(FenbeRex.EntryIterator* p_1, FenbeRex.EntryIterator* p_2)
    {
        // Compares the two stored addresses; a reset iterator equals any other reset iterator.
        return *((System.Int64**)p_1) == *((System.Int64**)p_2);
    }

  internal unsafe static FenbeRex.BufferSlot* ReadEntryData(FenbeRex.EntryRef* p_1)
    {
        return (FenbeRex.BufferSlot*)(*((System.Int64*)p_1));
    }

  internal unsafe static FenbeRex.RecordLinkB* StoreSlotArrayPointer(FenbeRex.RecordLinkB* p_1, FenbeRex.NodeRef* p_2, FenbeRex.SlotArrayTag* p_3)
    {
        *((System.Int64*)p_1) = (System.Int64)p_2;
        return p_1;
    }

  internal unsafe static FenbeRex.ActionContext* GetSlotArrayDataPointer(FenbeRex.RecordLinkB* p_1)
    {
        // Returns the stored address plus 32: a slot array at 0x6000 yields 0x6020.
        return (FenbeRex.ActionContext*)(*((System.Int64*)p_1) + 32L);
    }

  internal unsafe static FenbeRex.RecordLinkB* ReleaseSlotArrayBuffer(FenbeRex.RecordLinkB* p_1)
    {
        // Hands the address, reinterpreted as a ResourceBlockBase, to deyv, and returns p_1 as
        // given.
        deyv((FenbeRex.ResourceBlockBase*)p_1);
        return p_1;
    }

  internal unsafe static FenbeRex.ResourceBlock* ResetSlotCursor(FenbeRex.ResourceBlock* p_1)
    {
        *((System.Int64**)p_1) = null;
        return p_1;
    }

  [return: MarshalAs(UnmanagedType.U1)]
  internal unsafe static System.Boolean CompareSlotCursors(FenbeRex.ResourceBlock* p_1, FenbeRex.ResourceBlock* p_2)
    {
        return *((System.Int64**)p_1) == *((System.Int64**)p_2);
    }

  internal unsafe static FenbeRex.NodeRef* ReadSlotArrayData(FenbeRex.ResourceBlockBase* p_1)
    {
        return (FenbeRex.NodeRef*)(*((System.Int64*)p_1));
    }

  internal unsafe static FenbeRex.RecordBlockB* StoreBlockPointer(FenbeRex.RecordBlockB* p_1, FenbeRex.BlockData* p_2, FenbeRex.BlockTag* p_3)
    {
        *((System.Int64*)p_1) = (System.Int64)p_2;
        return p_1;
    }

  internal unsafe static FenbeRex.BlockDataPointer* GetBlockDataPointer(FenbeRex.RecordBlockB* p_1)
    {
        // Returns the stored address plus 32, the same step as the other data-pointer accessors.
        return (FenbeRex.BlockDataPointer*)(*((System.Int64*)p_1) + 32L);
    }

  internal unsafe static FenbeRex.RecordBlockB* ReleaseBlockBuffer(FenbeRex.RecordBlockB* p_1)
    {
        // Hands the address, reinterpreted as a BlockRef4, to deyz, and returns p_1 unchanged.
        deyz((FenbeRex.BlockRef4*)p_1);
        return p_1;
    }

  internal unsafe static FenbeRex.BlockIterator* ResetBlockIterator(FenbeRex.BlockIterator* p_1)
    {
        *((System.Int64**)p_1) = null;
        return p_1;
    }

  [return: MarshalAs(UnmanagedType.U1)]
  internal unsafe static System.Boolean CompareBlockIterators(FenbeRex.BlockIterator* p_1, FenbeRex.BlockIterator* p_2)
    {
        // Compares stored addresses only; nulled iterators compare equal.
        return *((System.Int64**)p_1) == *((System.Int64**)p_2);
    }

  internal unsafe static FenbeRex.BlockData* ReadBlockData(FenbeRex.BlockRef4* p_1)
    {
        return (FenbeRex.BlockData*)(*((System.Int64*)p_1));
    }

  internal unsafe static FenbeRex.DataView* PassThroughOffsetPointer(FenbeRex.DataView* p_1)
    {
        return p_1;
    }

  internal unsafe static FenbeRex.IndexHandle3* PassThroughIntPointer(FenbeRex.IndexHandle3* p_1)
    {
        return p_1;
    }

  internal unsafe static FenbeRex.FixedBlockPointer* PassThroughFixedBlockPointer(FenbeRex.FixedBlockPointer* p_1)
    {
        return p_1;
    }

  internal unsafe static FenbeRex.LinkedPointerTarget* PassThroughLinkedPointerTarget(FenbeRex.LinkedPointerTarget* p_1)
    {
        return p_1;
    }

  internal unsafe static FenbeRex.EntryDataPointer* PassThroughEntryDataPointer(FenbeRex.EntryDataPointer* p_1)
    {
        return p_1;
    }

  internal unsafe static FenbeRex.ActionContext* PassThroughSlotDataPointer(FenbeRex.ActionContext* p_1)
    {
        return p_1;
    }

  internal unsafe static FenbeRex.BlockDataPointer* PassThroughBlockDataPointer(FenbeRex.BlockDataPointer* p_1)
    {
        return p_1;
    }

  internal unsafe static FenbeRex.NativeEntry* CastSlotDataToIndex(FenbeRex.NodeBinderFactory* p_1, FenbeRex.ActionContext *p_2)
    {
        // Reinterprets p_2 as a NativeEntry pointer with no read or adjustment. Any +32 offset
        // must already have been applied by a step such as GetSlotArrayDataPointer.
        return ((FenbeRex.NativeEntry*)p_2);
    }

  internal unsafe static FenbeRex.NodeSizeInfo* PassThroughSlotBlockTable(FenbeRex.Record76Bytes16* p_1, FenbeRex.NodeSizeInfo* p_2)
    {
        return p_2;
    }

  internal unsafe static void FreeSlotBlock(FenbeRex.NodeSizeInfo* p_1, FenbeRex.NodeRef* p_2, System.UInt64 p_3)
    {
        // Hands p_2 to the native delete. It pairs with AllocateSlotBlock, which takes the same
        // NodeSizeInfo type and returns NodeRef blocks, and each block may be passed here only
        // once.
        delete((void*)p_2);
    }

  internal unsafe static FenbeRex.NodeRef** CastToSlotDataArray(FenbeRex.NodeRef* p_1)
    {
        return (FenbeRex.NodeRef**)p_1;
    }

  internal unsafe static void FreeRecordSlotTable(FenbeRex.Record77Bytes16* p_1, FenbeRex.EntryRecord* p_2)
    {
        // Releases p_2 through the native delete.
        delete((void*)p_2);
    }

  internal unsafe static FenbeRex.EntryRecord** CastToRecordSlotArray(FenbeRex.EntryRecord* p_1)
    {
        return (FenbeRex.EntryRecord**)p_1;
    }

  /// <summary>
  /// Returns the count limit that AllocateTableEntries and AllocateTableBlock test.
  /// 576460752303423487 × 32 = 18446744073709551584, the largest multiple of 32 that fits in
  /// UInt64, so no count up to this value makes the byte size wrap.
  /// </summary>
  internal unsafe static System.UInt64 GetMaxRecordCount(FenbeRex.TableCounter* p_1)
    {
        return 576460752303423487UL;
    }

  internal unsafe static FenbeRex.Handle2* PassThroughTableBlock(FenbeRex.Handle2* p_1)
    {
        return p_1;
    }

  internal unsafe static void FreeTableEntry(FenbeRex.Handle2* p_1, FenbeRex.MemoryBlock* p_2, System.UInt64 p_3)
    {
        // Pairs with AllocateTableBlock, which takes a Handle2 and returns MemoryBlock pointers;
        // the block goes to the native delete.
        delete((void*)p_2);
    }

  internal unsafe static FenbeRex.EqualityToken* PassThroughTableAllocator(FenbeRex.EqualityToken* p_1)
    {
        return p_1;
    }

  internal unsafe static FenbeRex.MemoryBlock* AllocateTableEntries(FenbeRex.EqualityToken* p_1, System.UInt64 p_2)
    {
        if(p_2 == 0)
           {
               return null;
           }

        void* _result = null;
        // Checks the bound before multiplying. With p_2 = 576460752303423488, the product in an
        // unchecked context would wrap to 0, so that count leaves _result null instead.
        if(p_2 <= 576460752303423487UL)
           {
               _result = @new(p_2 * 32);
           }

        // Reached both for an oversized count and for a null from @new. If cpar returns, the
        // method returns null.
        if(_result == null)
           {
               cpar();
           }

        return ((FenbeRex.MemoryBlock*)_result);
    }

  internal unsafe static FenbeRex.NativeEntry* CastEntryDataToIndex(FenbeRex.EntryIndexHolder* p_1, FenbeRex.EntryDataPointer* p_2)
    {
        // Pure reinterpretation of p_2; the address value stays identical.
        return ((FenbeRex.NativeEntry*)p_2);
    }

  internal unsafe static FenbeRex.DataBlock* PassThroughDataBlockTable(FenbeRex.DataBlockTable* p_1, FenbeRex.DataBlock* p_2)
    {
        return p_2;
    }

  internal unsafe static void FreeDataBlock(FenbeRex.DataBlock* p_1, FenbeRex.BufferSlot* p_2, System.UInt64 p_3)
    {
        // Frees p_2 through the native delete.
        delete((void*)p_2);
    }

  internal unsafe static FenbeRex.BufferSlot** CastToEntryDataArray(FenbeRex.BufferSlot* p_1)
    {
        return (FenbeRex.BufferSlot**)p_1;
    }

  internal unsafe static FenbeRex.NativeEntry* CastBlockDataToIndex(FenbeRex.SlotCountProviderB* p_1, FenbeRex.BlockDataPointer* p_2)
    {
        // Reinterprets p_2 as a NativeEntry pointer; no offset is added.
        return ((FenbeRex.NativeEntry*)p_2);
    }

  internal unsafe static FenbeRex.QueueAllocator* PassThroughQueueTable(FenbeRex.QueueTable* p_1, FenbeRex.QueueAllocator* p_2)
    {
        return p_2;
    }

  internal unsafe static void FreeQueueBlock(FenbeRex.QueueAllocator* p_1, FenbeRex.BlockData* p_2, System.UInt64 p_3)
    {
        // Frees p_2 through the native delete.
        delete((void*)p_2);
    }

  internal unsafe static FenbeRex.BlockData** CastToBlockDataArray(FenbeRex.BlockData* p_1)
    {
        return (FenbeRex.BlockData**)p_1;
    }

  internal unsafe static System.Int32* CastIntSlotToPointer(FenbeRex.IntVectorPointers* p_1, FenbeRex.IndexHandle3* p_2)
    {
        // Reinterprets p_2 as an Int32 pointer. The address is unchanged, so it already carries
        // any +32 added by GetIntSlotOffset32 or GetIntPointerOffset32.
        return ((System.Int32*)p_2);
    }

  internal unsafe static FenbeRex.StackBlock* PassThroughStackTable(FenbeRex.StackTable* p_1, FenbeRex.StackBlock* p_2)
    {
        return p_2;
    }

  internal unsafe static void FreeStackBlock(FenbeRex.StackBlock* p_1, FenbeRex.IntPointerBlock* p_2, System.UInt64 p_3)
    {
        // Frees p_2 through the native delete.
        delete((void*)p_2);
    }

  internal unsafe static FenbeRex.IntPointerBlock** CastToIntPointerArray(FenbeRex.IntPointerBlock* p_1)
    {
        return (FenbeRex.IntPointerBlock**)p_1;
    }

  internal unsafe static FenbeRex.HashBlock* PassThroughHashTable(FenbeRex.HashTable* p_1, FenbeRex.HashBlock* p_2)
    {
        return p_2;
    }

  /// <summary>
  /// 2305843009213693951 × 8 = 18446744073709551608, which is the bound that AllocateSpanBlock and
  /// AllocatePointerBlock test for their 8-byte elements.
  /// </summary>
  internal unsafe static System.UInt64 GetMaxPointerRangeCount(FenbeRex.PointerRange* p_1)
    {
        return 2305843009213693951UL;
    }

  internal unsafe static FenbeRex.CopyContext* PassThroughSpanAllocator(FenbeRex.CopyContext* p_1)
    {
        return p_1;
    }

  internal unsafe static void FreeSpanBlock(FenbeRex.CopyContext* p_1, FenbeRex.NativeFlags2** p_2, System.UInt64 p_3)
    {
        // Frees a pointer array obtained from AllocateSpanBlock, which takes the same CopyContext
        // type, through the native delete.
        delete((void*)p_2);
    }

  internal unsafe static FenbeRex.ListContext* PassThroughTreeTable(FenbeRex.TreeTable* p_1, FenbeRex.ListContext* p_2)
    {
        return p_2;
    }

  internal unsafe static void FreeTreeBlock(FenbeRex.ListContext* p_1, FenbeRex.DelegateCell** p_2, System.UInt64 p_3)
    {
        delete((void*)p_2);
    }

  /// <summary>
  /// Sets the cursor state to p_2; AdvancePointerCursorBy8 and GetPointerCursorValue work from this
  /// value.
  /// </summary>
  internal unsafe static FenbeRex.PointerCursorState* StorePointerCursorState(FenbeRex.PointerCursorState* p_1, FenbeRex.NativeFlags2** p_2, FenbeRex.ArrayTag* p_3)
    {
        *((System.Int64*)p_1) = (System.Int64)p_2;
        return p_1;
    }

  /// <summary>
  /// Moves one 8-byte slot forward: 0x7000 becomes 0x7008.
  /// </summary>
  internal unsafe static FenbeRex.PointerCursorState* AdvancePointerCursorBy8(FenbeRex.PointerCursorState* p_1)
    {
        *((System.Int64*)p_1) += 8L;
        return p_1;
    }

  internal unsafe static FenbeRex.DelegateCursorState* StoreDelegateCursorState(FenbeRex.DelegateCursorState* p_1, FenbeRex.DelegateCell** p_2, FenbeRex.ArrayTag* p_3)
    {
        *((System.Int64*)p_1) = (System.Int64)p_2;
        return p_1;
    }

  /// <summary>
  /// Moves the delegate cursor state one 8-byte slot forward, with no end check.
  /// </summary>
  internal unsafe static FenbeRex.DelegateCursorState* AdvanceDelegateCursorBy8(FenbeRex.DelegateCursorState* p_1)
    {
        *((System.Int64*)p_1) += 8L;
        return p_1;
    }

  internal unsafe static FenbeRex.IntPointerRef* StoreIntPointerRef(FenbeRex.IntPointerRef* p_1, FenbeRex.IntPointerBlock* p_2, FenbeRex.IntTag* p_3)
    {
        *((System.Int64*)p_1) = (System.Int64)p_2;
        return p_1;
    }

  /// <summary>
  /// Stored address plus 32, computed without dereferencing it.
  /// </summary>
  internal unsafe static FenbeRex.IndexHandle3* GetIntPointerOffset32(FenbeRex.IntPointerRef* p_1)
    {
        return (FenbeRex.IndexHandle3*)(*((System.Int64*)p_1) + 32L);
    }

  internal unsafe static FenbeRex.FixedBlockOwner* StoreFixedBlockOwner(FenbeRex.FixedBlockOwner* p_1, FenbeRex.FixedBlockPointer* p_2, FenbeRex.ArrayTag* p_3)
    {
        *((System.Int64*)p_1) = (System.Int64)p_2;
        return p_1;
    }

  internal unsafe static FenbeRex.FixedBlockPointer* ReadFixedBlockPointer(FenbeRex.FixedBlockOwner* p_1)
    {
        return (FenbeRex.FixedBlockPointer*)(*((System.Int64*)p_1));
    }

  /// <summary>
  /// Steps the owner's address by the same 104 bytes as AdvanceFixedBlockBy104, so the two stay in
  /// step when both walk the same range.
  /// </summary>
  internal unsafe static FenbeRex.FixedBlockOwner* AdvanceFixedBlockOwnerBy104(FenbeRex.FixedBlockOwner* p_1)
    {
        *((System.Int64*)p_1) += 104L;
        return p_1;
    }

  internal unsafe static void CopyFixedBlockOwner(FenbeRex.FixedBlockOwner* p_1, FenbeRex.FixedBlockOwner* p_2)
    {
    }

  internal unsafe static FenbeRex.RecordBuffer* StoreRecordBufferPointer(FenbeRex.RecordBuffer* p_1, FenbeRex.EntryRecord* p_2, FenbeRex.RecordTag* p_3)
    {
        *((System.Int64*)p_1) = (System.Int64)p_2;
        return p_1;
    }

  internal unsafe static FenbeRex.LinkedCursor* StoreLinkedCursorPointer(FenbeRex.LinkedCursor* p_1, FenbeRex.LinkedPointerTarget* p_2, FenbeRex.ArrayTag* p_3)
    {
        *((System.Int64*)p_1) = (System.Int64)p_2;
        return p_1;
    }

  internal unsafe static FenbeRex.LinkedPointerTarget* GetLinkedCursorPointer(FenbeRex.LinkedCursor* p_1)
    {
        return (FenbeRex.LinkedPointerTarget*)(*((System.Int64*)p_1));
    }

  /// <summary>
  /// Steps by 88 bytes, matching AdvanceLinkedPointerBy88.
  /// </summary>
  internal unsafe static FenbeRex.LinkedCursor* AdvanceLinkedCursorBy88(FenbeRex.LinkedCursor* p_1)
    {
        *((System.Int64*)p_1) += 88L;
        return p_1;
    }

  internal unsafe static void CopyLinkedCursor(FenbeRex.LinkedCursor* p_1, FenbeRex.LinkedCursor* p_2)
    {
    }

  internal unsafe static FenbeRex.EntryIterator* StoreEntryIteratorPointer(FenbeRex.EntryIterator* p_1, FenbeRex.BufferSlot* p_2, FenbeRex.EntryTag* p_3)
    {
        *((System.Int64*)p_1) = (System.Int64)p_2;
        return p_1;
    }

  internal unsafe static FenbeRex.EntryDataPointer* GetEntryIteratorDataPointer(FenbeRex.EntryIterator* p_1)
    {
        // Stored address plus 32.
        return (FenbeRex.EntryDataPointer*)(*((System.Int64*)p_1) + 32L);
    }

  internal unsafe static FenbeRex.EntryIterator* ReleaseEntryIteratorBuffer(FenbeRex.EntryIterator* p_1)
    {
        // Hands the iterator's address, reinterpreted as an EntryRef, to deyr, and returns p_1
        // unchanged.
        deyr((FenbeRex.EntryRef*)p_1);
        return p_1;
    }

  internal unsafe static FenbeRex.EntryRef* ResetEntryRef(FenbeRex.EntryRef* p_1)
    {
        *((System.Int64**)p_1) = null;
        return p_1;
    }

  internal unsafe static FenbeRex.ResourceBlock* StoreSlotCursorPointer(FenbeRex.ResourceBlock* p_1, FenbeRex.NodeRef* p_2, FenbeRex.SlotArrayTag* p_3)
    {
        *((System.Int64*)p_1) = (System.Int64)p_2;
        return p_1;
    }

  internal unsafe static FenbeRex.ActionContext* GetSlotCursorDataPointer(FenbeRex.ResourceBlock* p_1)
    {
        // Stored address plus 32.
        return (FenbeRex.ActionContext*)(*((System.Int64*)p_1) + 32L);
    }

  internal unsafe static FenbeRex.ResourceBlock* ReleaseSlotCursorBuffer(FenbeRex.ResourceBlock* p_1)
    {
        // Same call as ReleaseSlotArrayBuffer, made through a ResourceBlock.
        deyv((FenbeRex.ResourceBlockBase*)p_1);
        return p_1;
    }

  internal unsafe static FenbeRex.ResourceBlockBase* ResetSlotArray(FenbeRex.ResourceBlockBase* p_1)
    {
        *((System.Int64**)p_1) = null;
        return p_1;
    }

  internal unsafe static FenbeRex.BlockIterator* StoreBlockIteratorPointer(FenbeRex.BlockIterator* p_1, FenbeRex.BlockData* p_2, FenbeRex.BlockTag* p_3)
    {
        *((System.Int64*)p_1) = (System.Int64)p_2;
        return p_1;
    }

  internal unsafe static FenbeRex.BlockDataPointer* GetBlockIteratorDataPointer(FenbeRex.BlockIterator* p_1)
    {
        // Stored address plus 32.
        return (FenbeRex.BlockDataPointer*)(*((System.Int64*)p_1) + 32L);
    }

  internal unsafe static FenbeRex.BlockIterator* ReleaseBlockIteratorBuffer(FenbeRex.BlockIterator* p_1)
    {
        // Same call as ReleaseBlockBuffer, made through a BlockIterator.
        deyz((FenbeRex.BlockRef4*)p_1);
        return p_1;
    }

  internal unsafe static FenbeRex.BlockRef4* ResetBlockRef(FenbeRex.BlockRef4* p_1)
    {
        *((System.Int64**)p_1) = null;
        return p_1;
    }

  internal unsafe static FenbeRex.NodeSizeInfo* PassThroughSlotBlockRef(FenbeRex.NodeSizeInfo* p_1)
    {
        return p_1;
    }

  internal unsafe static void FreeRecordSlotBlock(FenbeRex.NodeAllocator* p_1, FenbeRex.NodeRef* p_2, System.UInt64 p_3)
    {
        // Pairs with AllocateRecordSlotBlock, which takes the same NodeAllocator type; the block
        // goes to the native delete.
        delete((void*)p_2);
    }

  internal unsafe static FenbeRex.RecordArray* PassThroughRecordTable(FenbeRex.Record77Bytes16* p_1, FenbeRex.RecordArray* p_2)
    {
        return p_2;
    }

  internal unsafe static void FreeRecordSlotArray(FenbeRex.RecordArray* p_1, FenbeRex.EntryRecord* p_2, System.UInt64 p_3)
    {
        // Pairs with AllocateRecordArray, which takes a RecordArray and returns EntryRecord
        // blocks.
        delete((void*)p_2);
    }

  internal unsafe static FenbeRex.MemoryBlock* AllocateTableBlock(FenbeRex.Handle2* p_1, System.UInt64 p_2)
    {
        if(p_2 == 0)
           {
               return null;
           }

        void* _result = null;
        // Rejects counts above 576460752303423487 so that p_2 × 32 stays within UInt64.
        if(p_2 <= 576460752303423487UL)
           {
               _result = @new(p_2 * 32);
           }

        if(_result == null)
           {
               cpar();
           }

        return ((FenbeRex.MemoryBlock*)_result);
    }

  internal unsafe static System.UInt64 GetMaxTableEntryCount(FenbeRex.EqualityToken* p_1)
    {
        // Same limit as GetMaxRecordCount, given for the EqualityToken that AllocateTableEntries
        // takes.
        return 576460752303423487UL;
    }

  internal unsafe static FenbeRex.DataBlock* PassThroughDataBlockRef(FenbeRex.DataBlock* p_1)
    {
        return p_1;
    }

  internal unsafe static void FreeDataQueueBlock(FenbeRex.BufferAllocator* p_1, FenbeRex.BufferSlot* p_2, System.UInt64 p_3)
    {
        delete((void*)p_2);
    }

  internal unsafe static FenbeRex.QueueAllocator* PassThroughQueueBlockRef(FenbeRex.QueueAllocator* p_1)
    {
        return p_1;
    }

  internal unsafe static void FreeIndexBlock(FenbeRex.IndexBlock* p_1, FenbeRex.BlockData* p_2, System.UInt64 p_3)
    {
        delete((void*)p_2);
    }

  internal unsafe static FenbeRex.StackBlock* PassThroughStackBlockRef(FenbeRex.StackBlock* p_1)
    {
        return p_1;
    }

  internal unsafe static void FreeHashSlotBlock(FenbeRex.HashSlotBlock* p_1, FenbeRex.IntPointerBlock* p_2, System.UInt64 p_3)
    {
        delete((void*)p_2);
    }

  internal unsafe static FenbeRex.HashBlock* PassThroughHashBlockRef(FenbeRex.HashBlock* p_1)
    {
        return p_1;
    }

  internal unsafe static void FreePointerBlock(FenbeRex.CopyTargetB* p_1, FenbeRex.NativeFlags2** p_2, System.UInt64 p_3)
    {
        delete((void*)p_2);
    }

  internal unsafe static FenbeRex.NativeFlags2** AllocateSpanBlock(FenbeRex.CopyContext* p_1, System.UInt64 p_2)
    {
        if(p_2 == 0)
           {
               return null;
           }

        void* _result = null;
        // With p_2 = 2305843009213693952, the product × 8 would wrap to 0, so counts past this
        // bound skip @new and reach cpar.
        if(p_2 <= 2305843009213693951UL)
           {
               _result = @new(p_2 * 8);
           }

        if(_result == null)
           {
               cpar();
           }

        return ((FenbeRex.NativeFlags2**)_result);
    }

  internal unsafe static System.UInt64 GetMaxSpanCount(FenbeRex.CopyContext* p_1)
    {
        // Matches the bound tested in AllocateSpanBlock for the same CopyContext type.
        return 2305843009213693951UL;
    }

  internal unsafe static void FreeDelegateBlock(FenbeRex.DelegateBlock* p_1, FenbeRex.DelegateCell** p_2, System.UInt64 p_3)
    {
        // Frees p_2 through the native delete.
        delete((void*)p_2);
    }

  internal unsafe static FenbeRex.ListContext* PassThroughTreeBlockRef(FenbeRex.ListContext* p_1)
    {
        return p_1;
    }

  internal unsafe static FenbeRex.IntRangeOwner* StoreIntRangeOwnerPointer(FenbeRex.IntRangeOwner* p_1, FenbeRex.IntPointerBlock* p_2, FenbeRex.IntTag* p_3)
    {
        *((System.Int64*)p_1) = (System.Int64)p_2;
        return p_1;
    }

  internal unsafe static FenbeRex.EntryRef* StoreEntryRefPointer(FenbeRex.EntryRef* p_1, FenbeRex.BufferSlot* p_2, FenbeRex.EntryTag* p_3)
    {
        *((System.Int64*)p_1) = (System.Int64)p_2;
        return p_1;
    }

  internal unsafe static FenbeRex.ResourceBlockBase* StoreSlotArrayPointerValue(FenbeRex.ResourceBlockBase* p_1, FenbeRex.NodeRef* p_2, FenbeRex.SlotArrayTag* p_3)
    {
        *((System.Int64*)p_1) = (System.Int64)p_2;
        return p_1;
    }

  internal unsafe static FenbeRex.BlockRef4* StoreBlockRefPointer(FenbeRex.BlockRef4* p_1, FenbeRex.BlockData* p_2, FenbeRex.BlockTag* p_3)
    {
        *((System.Int64*)p_1) = (System.Int64)p_2;
        return p_1;
    }

  internal unsafe static FenbeRex.NodeAllocator* PassThroughRecordSlotBlockRef(FenbeRex.NodeAllocator* p_1)
    {
        return p_1;
    }

  internal unsafe static FenbeRex.EntryRecord** GetRecordRangeEndPointer(FenbeRex.LimitProvider* p_1)
    {
        // Stored address plus 16. Together with GetRecordRangeStartPointer at plus 8, it addresses
        // two neighbouring 8-byte fields of the same record.
        return (FenbeRex.EntryRecord**)(*((System.Int64*)p_1) + 16L);
    }

  internal unsafe static FenbeRex.EntryRecord** GetRecordRangeStartPointer(FenbeRex.LimitProvider* p_1)
    {
        // Stored address plus 8: a record at 0x8000 gives 0x8008.
        return (FenbeRex.EntryRecord**)(*((System.Int64*)p_1) + 8L);
    }

  internal unsafe static FenbeRex.RecordArray* PassThroughRecordArrayRef(FenbeRex.RecordArray* p_1)
    {
        return p_1;
    }

  internal unsafe static void FreeRecordPointerArray(FenbeRex.EntryTable* p_1, FenbeRex.EntryRecord* p_2, System.UInt64 p_3)
    {
        delete((void*)p_2);
    }

  internal unsafe static System.UInt64 GetMaxTableBlockCount(FenbeRex.Handle2* p_1)
    {
        // Same 32-byte-element limit that AllocateTableBlock tests for Handle2.
        return 576460752303423487UL;
    }

  internal unsafe static FenbeRex.BufferAllocator* PassThroughDataQueueRef(FenbeRex.BufferAllocator* p_1)
    {
        return p_1;
    }

  internal unsafe static FenbeRex.IndexBlock* PassThroughIndexBlockRef(FenbeRex.IndexBlock* p_1)
    {
        return p_1;
    }

  internal unsafe static FenbeRex.HashSlotBlock* PassThroughHashSlotBlockRef(FenbeRex.HashSlotBlock* p_1)
    {
        return p_1;
    }

  internal unsafe static FenbeRex.HashHeader* PassThroughHashHeaderRef(FenbeRex.HashHeader* p_1)
    {
        return p_1;
    }

  /// <summary>
  /// Same steps and bound as AllocateSpanBlock, with 8 bytes per element, reached through a
  /// CopyTargetB. FreePointerBlock takes the same type.
  /// </summary>
  internal unsafe static FenbeRex.NativeFlags2** AllocatePointerBlock(FenbeRex.CopyTargetB* p_1, System.UInt64 p_2)
    {
        if(p_2 == 0)
           {
               return null;
           }

        void* _result = null;
        if(p_2 <= 2305843009213693951UL)
           {
               _result = @new(p_2 * 8);
           }

        if(_result == null)
           {
               cpar();
           }

        return ((FenbeRex.NativeFlags2**)_result);
    }

  internal unsafe static System.UInt64 GetMaxPointerBlockCount(FenbeRex.CopyTargetB* p_1)
    {
        // Equals the bound tested in AllocatePointerBlock.
        return 2305843009213693951UL;
    }

  internal unsafe static FenbeRex.EntryRecord* ReadRecordBufferValue(FenbeRex.RecordBuffer* p_1)
    {
        // Returns the address held in the first 8 bytes of p_1.
        return (FenbeRex.EntryRecord*)(*((System.Int64*)p_1));
    }

  internal unsafe static FenbeRex.EntryTable* PassThroughRecordPointerBlockRef(FenbeRex.EntryTable* p_1)
    {
        return p_1;
    }

  internal unsafe static System.UInt64 GetMaxTableEntryBlockCount(FenbeRex.Handle2* p_1)
    {
        return 576460752303423487UL;
    }

  internal unsafe static System.UInt64 GetMaxPointerBlockCapacity(FenbeRex.CopyTargetB* p_1)
    {
        // Same value as GetMaxPointerBlockCount, for the same CopyTargetB type.
        return 2305843009213693951UL;
    }

  internal unsafe static FenbeRex.NodeRef* AllocateSlotBlock(FenbeRex.NodeSizeInfo* p_1, System.UInt64 p_2)
    {
        if(p_2 == 0)
           {
               return null;
           }

        void* _result = null;
        if(p_2 <= 384307168202282325UL)
           {
               _result = @new(p_2 * 48);
           }

        if(_result == null)
           {
               cpar();
           }

        return ((FenbeRex.NodeRef*)_result);
    }

  internal unsafe static FenbeRex.EntryRecord* AllocateRecordArray(FenbeRex.RecordArray* p_1, System.UInt64 p_2)
    {
        if(p_2 == 0)
           {
               return null;
           }

        void* _result = null;
        if(p_2 <= 461168601842738790UL)
           {
               _result = @new(p_2 * 40);
           }

        if(_result == null)
           {
               cpar();
           }

        return ((FenbeRex.EntryRecord*)_result);
    }

  /// <summary>
  /// Same 48-per-element size, bound, zero and cpar handling as AllocateSlotBlock, reached through
  /// a NodeAllocator; FreeRecordSlotBlock takes the same type.
  /// </summary>
  internal unsafe static FenbeRex.NodeRef* AllocateRecordSlotBlock(FenbeRex.NodeAllocator* p_1, System.UInt64 p_2)
    {
        if(p_2 == 0)
           {
               return null;
           }

        void* _result = null;
        if(p_2 <= 384307168202282325UL)
           {
               _result = @new(p_2 * 48);
           }

        if(_result == null)
           {
               cpar();
           }

        return ((FenbeRex.NodeRef*)_result);
    }
}
