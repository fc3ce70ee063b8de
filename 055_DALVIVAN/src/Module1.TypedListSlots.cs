/*
 * Static pointer helpers for Module1's native data: identity pass-throughs, reinterpreting casts,
 * pointer swaps, guarded slot assignments and sized array allocators built on @new. The Allocate
 * methods follow one pattern. A zero count returns null without allocating. A count above
 * ulong.MaxValue divided by the element size is refused before multiplying, so the byte size
 * cannot wrap. That refusal, or a null from @new, calls ReportAllocationFailure and returns null.
 * The Assign...Safely methods copy one pointer from a source slot into a target slot, skip a null
 * target, and call NoOpPointerCopy only if the copy throws. Releases go through the external
 * DestroyNativeHandle, DestroyNativeBuffer and FreeEn routines.
 */
using FenbeRex;

internal partial class Module1
{
	/// <summary>
	/// Implemented outside managed code. In this file its only caller is ReleaseHandleSlot, which
	/// passes its handle straight through.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DestroyNativeHandle(NativeHandle3* handle);
	/// <summary>
	/// Implemented outside managed code. SetTreeWriterBuffer forwards its buffer argument here, so
	/// that method releases the buffer rather than storing it.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DestroyNativeBuffer(NativeBuffer2* buffer);
	/// <summary>
	/// Native release routine for an entry pointer. FreeTarget reinterprets its argument as
	/// NativeEntry* to reach it. SetLastError = true makes the runtime capture the last error code
	/// after the call, and Marshal.GetLastWin32Error can read it.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void FreeEn(NativeEntry* entry);
	[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern void ReportAllocationFailure();
	/// <summary>
	/// Identity helper that returns its pointer without reading through it, so a null argument
	/// comes back as null.
	/// </summary>
	internal static unsafe NativeCursor2* PassCursor(NativeCursor2* value)
	{
		return value;
	}
	/// <summary>
	/// Returns its argument unchanged and dereferences nothing, like the other Pass methods here.
	/// </summary>
	internal static unsafe NativeReference2* PassReference(NativeReference2* value)
	{
		return value;
	}
	internal static unsafe void SetTableReference(NativeTable* owner, NativeReference2* item)
	{
	}
	internal static unsafe NativeIterator* PassIterator(NativeIterator* value)
	{
		return value;
	}
	internal static unsafe void CopyNodeArray(ArcHandle* first, ArcHandle* second, ArcArg* allocator)
	{
	}
	/// <summary>
	/// The result is owner itself; item does not affect it, and a null owner yields null.
	/// </summary>
	internal static unsafe NativeSlot* SelectSlot(NativeSlot* owner, NativeSlotArray* item)
	{
		return owner;
	}
	internal static unsafe void SetSlotArraySegment(NativeSlotArray* owner, NativeSegment2*** item)
	{
	}
	/// <summary>
	/// Returns owner as given; the key pointer plays no part in the result.
	/// </summary>
	internal static unsafe NativeCell* SelectCell(NativeCell* owner, NativeCellKey* item)
	{
		return owner;
	}
	internal static unsafe NativeHeader* PassHeader(NativeHeader* value)
	{
		return value;
	}
	internal static unsafe NativeTrailer* PassTrailer(NativeTrailer* value)
	{
		return value;
	}
	internal static unsafe NativeBuffer2* PassBuffer(NativeBuffer2* value)
	{
		return value;
	}
	internal static unsafe NativeRecord* PassRecord(NativeRecord* value)
	{
		return value;
	}
	internal static unsafe NativeLink* PassLink(NativeLink* value)
	{
		return value;
	}
	internal static unsafe NativeNode* PassNode(NativeNode* value)
	{
		return value;
	}
	internal static unsafe NativeEntryNode* PassEntryNode(NativeEntryNode* value)
	{
		return value;
	}
	internal static unsafe NativeStringList** PassStringList(NativeStringList** value)
	{
		return value;
	}
	internal static unsafe void SetStringListSlot(NativeStringListWriter* owner, NativeStringList** item)
	{
	}
	/// <summary>
	/// Reinterprets the record pointer as NativeBlock02* without conversion. The address stays the
	/// same, so the memory must really hold a NativeBlock02 layout before anything is read through
	/// the result.
	/// </summary>
	internal static unsafe NativeBlock02* ToAddress(NativeRawRecord* value)
	{
		return (NativeBlock02*)value;
	}
	internal static unsafe NativeIntList** PassIntList(NativeIntList** value)
	{
		return value;
	}
	internal static unsafe void SetIntListSlot(NativeIntListWriter* owner, NativeIntList** item)
	{
	}
	/// <summary>
	/// Same address-preserving cast as ToAddress, applied to an index pointer.
	/// </summary>
	internal static unsafe NativeBlock02* ToAddressFromIndex(NativeRawIndex* value)
	{
		return (NativeBlock02*)value;
	}
	internal static unsafe NativeByteList** PassByteList(NativeByteList** value)
	{
		return value;
	}
	internal static unsafe void SetByteListSlot(NativeByteListWriter* owner, NativeByteList** item)
	{
	}
	/// <summary>
	/// Views the counter's memory as an int*. Reading through it yields the first four bytes at
	/// that address.
	/// </summary>
	internal static unsafe int* ToIntPointer(NativeRawCounter* value)
	{
		return (int*)value;
	}
	internal static unsafe Record24Bytes1784** PassDoubleList(Record24Bytes1784** value)
	{
		return value;
	}
	internal static unsafe void SetDoubleListSlot(NativeDoubleListWriter* owner, Record24Bytes1784** item)
	{
	}
	/// <summary>
	/// Plain reinterpreting cast; no callback object is created or checked.
	/// </summary>
	internal static unsafe NativeCallback* ToCounterRef(NativeRawCounterRef* value)
	{
		return (NativeCallback*)value;
	}
	internal static unsafe Record26Bytes1784** PassLongList(Record26Bytes1784** value)
	{
		return value;
	}
	internal static unsafe void SetLongListSlot(NativeLongListWriter* owner, Record26Bytes1784** item)
	{
	}
	/// <summary>
	/// Exchanges the two list pointers stored at left and right. Passing the same slot twice leaves
	/// it unchanged. Both arguments must be non-null because each is read and written.
	/// </summary>
	internal static unsafe void SwapKeyLists(NativeKeyList** left, NativeKeyList** right)
	{
		// Left's value is saved first. Without the temporary, both slots would end up holding
		// right's pointer.
		NativeKeyList* saved = *left;
		*left = *right;
		*right = saved;
	}
	/// <summary>
	/// Exchanges two 64-bit values in place, using the same save-then-overwrite order as
	/// SwapKeyLists.
	/// </summary>
	internal static unsafe void SwapULongs(ulong* left, ulong* right)
	{
		ulong saved = *left;
		*left = *right;
		*right = saved;
	}
	internal static unsafe NativeKeyList** PassKeyList(NativeKeyList** value)
	{
		return value;
	}
	internal static unsafe void SetKeyListSlot(NativeKeyWriter* owner, NativeKeyList** item)
	{
	}
	internal static unsafe int* ToIntFromReference(NativeReference2* value)
	{
		return (int*)value;
	}
	internal static unsafe Record56Bytes40** PassValueList(Record56Bytes40** value)
	{
		return value;
	}
	internal static unsafe void SetValueListSlot(NativeTable* owner, Record56Bytes40** item)
	{
	}
	internal static unsafe BlockB** PassBlockList(BlockB** value)
	{
		return value;
	}
	internal static unsafe void SetBlockListSlot(NativeBlockWriter* owner, BlockB** item)
	{
	}
	internal static unsafe BlockC** PassFlagList(BlockC** value)
	{
		return value;
	}
	internal static unsafe void SetFlagListSlot(NativeFlagWriter* owner, BlockC** item)
	{
	}
	/// <summary>
	/// Same address reinterpreted as NativeNodeRef*; no node data is read.
	/// </summary>
	internal static unsafe NativeNodeRef* ToNodeRef(NativeRecord* value)
	{
		return (NativeNodeRef*)value;
	}
	internal static unsafe BlockD** PassRangeList(BlockD** value)
	{
		return value;
	}
	internal static unsafe void SetRangeListSlot(NativeRangeWriter* owner, BlockD** item)
	{
	}
	internal static unsafe void SetSlotSegment(NativeSlotArray* owner, NativeSegment2** item)
	{
	}
	internal static unsafe void SetSinkBlock(NativeSink* owner, ArenaBlock* item)
	{
	}
	internal static unsafe void SwapSegments(NativeSegment2** first, NativeSegment2** second, NativeSlotArray* allocator)
	{
	}
	internal static unsafe BlockO** PassMapList(BlockO** value)
	{
		return value;
	}
	internal static unsafe void SetMapListSlot(NativeMapWriter* owner, BlockO** item)
	{
	}
	internal static unsafe void SwapSegmentRefs(NativeBlock256Seq3** first, NativeBlock256Seq3** second, NativeSegmentId* allocator)
	{
	}
	internal static unsafe BlockX** PassSetList(BlockX** value)
	{
		return value;
	}
	internal static unsafe void SetSetListSlot(NativeSetWriter* owner, BlockX** item)
	{
	}
	internal static unsafe Record97Bytes48** PassQueueList(Record97Bytes48** value)
	{
		return value;
	}
	internal static unsafe void SetQueueListSlot(NativeQueueWriter* owner, Record97Bytes48** item)
	{
	}
	internal static unsafe BlockY** PassStackList(BlockY** value)
	{
		return value;
	}
	internal static unsafe void SetStackListSlot(NativeStackWriter* owner, BlockY** item)
	{
	}
	internal static unsafe void SwapPairs(NativePair* first, NativePair* second, NativePairId* allocator)
	{
	}
	internal static unsafe void SwapPairRefs(NativePairRef** first, NativePairRef** second, NativePairKey* allocator)
	{
	}
	internal static unsafe Record121Bytes48** PassTreeList(Record121Bytes48** value)
	{
		return value;
	}
	internal static unsafe void SetTreeListSlot(NativeTreeWriter* owner, Record121Bytes48** item)
	{
	}
	internal static unsafe NativeGraphList** PassGraphList(NativeGraphList** value)
	{
		return value;
	}
	internal static unsafe void SetGraphListSlot(NativeGraphWriter* owner, NativeGraphList** item)
	{
	}
	/// <summary>
	/// Swaps the index-list pointers held in two slots. Same order and non-null requirement as
	/// SwapKeyLists.
	/// </summary>
	internal static unsafe void SwapIndexLists(Record131Bytes80** left, Record131Bytes80** right)
	{
		Record131Bytes80* saved = *left;
		*left = *right;
		*right = saved;
	}
	internal static unsafe NativeBlock02* ToAddressFromNode(NativeNode* value)
	{
		return (NativeBlock02*)value;
	}
	internal static unsafe Record131Bytes80** PassIndexList(Record131Bytes80** value)
	{
		return value;
	}
	internal static unsafe void SetIndexListSlot(NativeIndexWriter* owner, Record131Bytes80** item)
	{
	}
	internal static unsafe NativeBlock02* ToAddressFromEntry(NativeEntryNode* value)
	{
		return (NativeBlock02*)value;
	}
	internal static unsafe NativeCacheList** PassCacheList(NativeCacheList** value)
	{
		return value;
	}
	internal static unsafe void SetCacheListSlot(NativeCacheWriter* owner, NativeCacheList** item)
	{
	}
	internal static unsafe NativeCacheRef* PassCacheRef(NativeCacheRef* value)
	{
		return value;
	}
	internal static unsafe NativeCacheKey* PassCacheKey(NativeCacheKey* value)
	{
		return value;
	}
	internal static unsafe void SetKeyWriterCacheKey(NativeKeyWriter* owner, NativeCacheKey* item)
	{
	}
	internal static unsafe NativeEntry* AllocateMemoryBlock(ulong count, NativeEntry* hint)
	{
		void* block = null;
		// A zero count is not a failure. Block stays null and is returned without reporting
		// anything.
		if (count != 0UL)
		{
			// 2305843009213693951 is ulong.MaxValue / 8. Any larger count would wrap count * 8:
			// for example, 2305843009213693952 * 8 is 2^64, which wraps to 0. The comparison runs
			// first, so @new only sees a byte size that fits.
			if (2305843009213693951UL < count || (block = @new(count * 8UL)) == null)
			{
				// Reached for both an oversized count and a null from @new. Null is then returned
				// in place of a block.
				ReportAllocationFailure();
				return null;
			}
		}
		return (NativeEntry*)block;
	}
	internal static unsafe NativeLockRef* PassLockRef(NativeLockRef* value)
	{
		return value;
	}
	internal static unsafe NativeHandle3* PassHandle(NativeHandle3* value)
	{
		return value;
	}
	/// <summary>
	/// Hands handle directly to DestroyNativeHandle; owner takes no part in the call.
	/// </summary>
	internal static unsafe void ReleaseHandleSlot(NativeFlagWriter* owner, NativeHandle3* handle)
	{
		DestroyNativeHandle(handle);
	}
	internal static unsafe NativeLockList* PassLockList(NativeLockList* value)
	{
		return value;
	}
	internal static unsafe void SetLockListSlot(NativeRangeWriter* owner, NativeLockList* item)
	{
	}
	/// <summary>
	/// Same pattern as AllocateMemoryBlock with 176-byte elements.
	/// </summary>
	internal static unsafe NativeRecord176* AllocateRecords176(ulong count, NativeRecord176* hint)
	{
		void* block = null;
		if (count != 0UL)
		{
			// 104811045873349725 is ulong.MaxValue / 176. For example, count 3 asks @new for 528
			// bytes.
			if (104811045873349725UL < count || (block = @new(count * 176UL)) == null)
			{
				ReportAllocationFailure();
				return null;
			}
		}
		return (NativeRecord176*)block;
	}
	/// <summary>
	/// Same eight-byte element size and limit as AllocateMemoryBlock, typed as ArcHandle*.
	/// </summary>
	internal static unsafe ArcHandle* AllocateNodeArray(ulong count, ArcHandle* hint)
	{
		void* block = null;
		if (count != 0UL)
		{
			if (2305843009213693951UL < count || (block = @new(count * 8UL)) == null)
			{
				ReportAllocationFailure();
				return null;
			}
		}
		return (ArcHandle*)block;
	}
	internal static unsafe NativeScopeRef* PassScopeRef(NativeScopeRef* value)
	{
		return value;
	}
	internal static unsafe void SetMapWriterScope(NativeMapWriter* owner, NativeScopeRef* item)
	{
	}
	internal static unsafe NativeScopeList* PassScopeList(NativeScopeList* value)
	{
		return value;
	}
	internal static unsafe void SetSetWriterScope(NativeSetWriter* owner, NativeScopeList* item)
	{
	}
	internal static unsafe void SetQueueWriterCache(NativeQueueWriter* owner, NativeCacheRef* item)
	{
	}
	internal static unsafe ControlItem** PassScopeId(ControlItem** value)
	{
		return value;
	}
	internal static unsafe void SetStackWriterScope(NativeStackWriter* owner, ControlItem** item)
	{
	}
	/// <summary>
	/// Passes buffer on to DestroyNativeBuffer; nothing is written into owner.
	/// </summary>
	internal static unsafe void SetTreeWriterBuffer(NativeTreeWriter* owner, NativeBuffer2* buffer)
	{
		DestroyNativeBuffer(buffer);
	}
	internal static unsafe NativeCounterBlock* PassCounterBlock(NativeCounterBlock* value)
	{
		return value;
	}
	internal static unsafe void SetGraphWriterCounter(NativeGraphWriter* owner, NativeCounterBlock* item)
	{
	}
	/// <summary>
	/// Returns true for any pair, null included, without reading either cell. MarshalAs U1 makes
	/// the bool a single byte for native callers.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool CellsEqual(NativeCell* left, NativeCell* right)
	{
		return true;
	}
	internal static unsafe void SetIndexWriterNode(NativeIndexWriter* owner, NativeNode* item)
	{
	}
	/// <summary>
	/// Like CellsEqual, this returns true without reading either flag.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool FlagsEqual(NativeFlag* left, NativeFlag* right)
	{
		return true;
	}
	internal static unsafe void SetCacheWriterEntry(NativeCacheWriter* owner, NativeEntryNode* item)
	{
	}
	/// <summary>
	/// Allocates count descriptors of 584 bytes each, using the same zero, limit and failure
	/// handling as the other Allocate methods.
	/// </summary>
	internal static unsafe DescriptorTypes.NativeDescriptor* AllocateDescriptors(ulong count, DescriptorTypes.NativeDescriptor* hint)
	{
		void* block = null;
		if (count != 0UL)
		{
			// 31586890537173889 is ulong.MaxValue / 584. For example, count 2 requests 1168 bytes.
			if (31586890537173889UL < count || (block = @new(count * 584UL)) == null)
			{
				ReportAllocationFailure();
				return null;
			}
		}
		return (DescriptorTypes.NativeDescriptor*)block;
	}
	/// <summary>
	/// Swaps two cache-list pointers in place, in the same order as SwapKeyLists.
	/// </summary>
	internal static unsafe void SwapCacheLists(NativeCacheList** left, NativeCacheList** right)
	{
		NativeCacheList* saved = *left;
		*left = *right;
		*right = saved;
	}
	/// <summary>
	/// Returns owner; the key pointer is not consulted.
	/// </summary>
	internal static unsafe NativeFlag* PassFlagKey(NativeFlag* owner, NativeFlagKey* item)
	{
		return owner;
	}
	/// <summary>
	/// Allocates count 16-byte blocks typed as ArenaBlock*.
	/// </summary>
	internal static unsafe ArenaBlock* AllocateBlock16(ulong count, ArenaBlock* hint)
	{
		void* block = null;
		if (count != 0UL)
		{
			// 1152921504606846975 is ulong.MaxValue / 16, which is 2^60 - 1.
			if (1152921504606846975UL < count || (block = @new(count * 16UL)) == null)
			{
				ReportAllocationFailure();
				return null;
			}
		}
		return (ArenaBlock*)block;
	}
	internal static unsafe sbyte* AllocateBytes(ulong count, sbyte* hint)
	{
		void* block = null;
		if (count != 0UL)
		{
			// No ulong exceeds 18446744073709551615 (ulong.MaxValue), so the first comparison is
			// always false. Only a null from @new leads to ReportAllocationFailure.
			if (18446744073709551615UL < count || (block = @new(count)) == null)
			{
				ReportAllocationFailure();
				return null;
			}
		}
		return (sbyte*)block;
	}
	/// <summary>
	/// Copies the list pointer held in *source into *target. A null target makes the call a no-op.
	/// Source is not checked, so it must point at a readable slot whenever target is non-null.
	/// </summary>
	internal static unsafe void AssignStringListSafely(NativeStringListWriter* owner, NativeStringList** target, NativeStringList** source)
	{
		// Keeps the target address for the finally block. Target is never reassigned, so both hold
		// the same address there.
		NativeStringList** original = target;
		// Done is set only after the copy or after the null-target return, so it stays false only
		// when the copy throws.
		bool done = false;
		try
		{
			if (target == null)
			{
				done = true;
				return;
			}
			*target = *source;
			done = true;
		}
		finally
		{
			// Runs only if reading *source or writing *target threw. The exception keeps
			// propagating once NoOpPointerCopy returns.
			if (!done)
			{
				NoOpPointerCopy((void*)original, (void*)target);
			}
		}
	}
	/// <summary>
	/// Same guarded one-pointer copy as AssignStringListSafely, for NativeIntList slots.
	/// </summary>
	internal static unsafe void AssignIntListSafely(NativeIntListWriter* owner, NativeIntList** target, NativeIntList** source)
	{
		NativeIntList** original = target;
		bool done = false;
		try
		{
			if (target == null)
			{
				done = true;
				return;
			}
			*target = *source;
			done = true;
		}
		finally
		{
			if (!done)
			{
				NoOpPointerCopy((void*)original, (void*)target);
			}
		}
	}
	/// <summary>
	/// Same guarded copy for NativeByteList slots. A null target returns without touching source.
	/// </summary>
	internal static unsafe void AssignByteListSafely(NativeByteListWriter* owner, NativeByteList** target, NativeByteList** source)
	{
		NativeByteList** original = target;
		bool done = false;
		try
		{
			if (target == null)
			{
				done = true;
				return;
			}
			*target = *source;
			done = true;
		}
		finally
		{
			if (!done)
			{
				NoOpPointerCopy((void*)original, (void*)target);
			}
		}
	}
	/// <summary>
	/// Same guarded copy for Record24Bytes1784 slots.
	/// </summary>
	internal static unsafe void AssignDoubleListSafely(NativeDoubleListWriter* owner, Record24Bytes1784** target, Record24Bytes1784** source)
	{
		Record24Bytes1784** original = target;
		bool done = false;
		try
		{
			if (target == null)
			{
				done = true;
				return;
			}
			*target = *source;
			done = true;
		}
		finally
		{
			if (!done)
			{
				NoOpPointerCopy((void*)original, (void*)target);
			}
		}
	}
	/// <summary>
	/// Same guarded copy for Record26Bytes1784 slots.
	/// </summary>
	internal static unsafe void AssignLongListSafely(NativeLongListWriter* owner, Record26Bytes1784** target, Record26Bytes1784** source)
	{
		Record26Bytes1784** original = target;
		bool done = false;
		try
		{
			if (target == null)
			{
				done = true;
				return;
			}
			*target = *source;
			done = true;
		}
		finally
		{
			if (!done)
			{
				NoOpPointerCopy((void*)original, (void*)target);
			}
		}
	}
	/// <summary>
	/// Same guarded copy for key-list slots. NoOpPointerCopy runs only on an exception.
	/// </summary>
	internal static unsafe void AssignKeyListSafely(NativeKeyWriter* owner, NativeKeyList** target, NativeKeyList** source)
	{
		NativeKeyList** original = target;
		bool done = false;
		try
		{
			if (target == null)
			{
				done = true;
				return;
			}
			*target = *source;
			done = true;
		}
		finally
		{
			if (!done)
			{
				NoOpPointerCopy((void*)original, (void*)target);
			}
		}
	}
	/// <summary>
	/// Same guarded copy for value-list slots held by a NativeTable.
	/// </summary>
	internal static unsafe void AssignValueListSafely(NativeTable* owner, Record56Bytes40** target, Record56Bytes40** source)
	{
		Record56Bytes40** original = target;
		bool done = false;
		try
		{
			if (target == null)
			{
				done = true;
				return;
			}
			*target = *source;
			done = true;
		}
		finally
		{
			if (!done)
			{
				NoOpPointerCopy((void*)original, (void*)target);
			}
		}
	}
	/// <summary>
	/// Same guarded copy for BlockB slots.
	/// </summary>
	internal static unsafe void AssignBlockListSafely(NativeBlockWriter* owner, BlockB** target, BlockB** source)
	{
		BlockB** original = target;
		bool done = false;
		try
		{
			if (target == null)
			{
				done = true;
				return;
			}
			*target = *source;
			done = true;
		}
		finally
		{
			if (!done)
			{
				NoOpPointerCopy((void*)original, (void*)target);
			}
		}
	}
	/// <summary>
	/// Same guarded copy for BlockC slots.
	/// </summary>
	internal static unsafe void AssignFlagListSafely(NativeFlagWriter* owner, BlockC** target, BlockC** source)
	{
		BlockC** original = target;
		bool done = false;
		try
		{
			if (target == null)
			{
				done = true;
				return;
			}
			*target = *source;
			done = true;
		}
		finally
		{
			if (!done)
			{
				NoOpPointerCopy((void*)original, (void*)target);
			}
		}
	}
	/// <summary>
	/// Same guarded copy for BlockD slots.
	/// </summary>
	internal static unsafe void AssignRangeListSafely(NativeRangeWriter* owner, BlockD** target, BlockD** source)
	{
		BlockD** original = target;
		bool done = false;
		try
		{
			if (target == null)
			{
				done = true;
				return;
			}
			*target = *source;
			done = true;
		}
		finally
		{
			if (!done)
			{
				NoOpPointerCopy((void*)original, (void*)target);
			}
		}
	}
	/// <summary>
	/// Same guarded copy for BlockO slots.
	/// </summary>
	internal static unsafe void AssignMapListSafely(NativeMapWriter* owner, BlockO** target, BlockO** source)
	{
		BlockO** original = target;
		bool done = false;
		try
		{
			if (target == null)
			{
				done = true;
				return;
			}
			*target = *source;
			done = true;
		}
		finally
		{
			if (!done)
			{
				NoOpPointerCopy((void*)original, (void*)target);
			}
		}
	}
	/// <summary>
	/// Same guarded copy for BlockX slots.
	/// </summary>
	internal static unsafe void AssignSetListSafely(NativeSetWriter* owner, BlockX** target, BlockX** source)
	{
		BlockX** original = target;
		bool done = false;
		try
		{
			if (target == null)
			{
				done = true;
				return;
			}
			*target = *source;
			done = true;
		}
		finally
		{
			if (!done)
			{
				NoOpPointerCopy((void*)original, (void*)target);
			}
		}
	}
	/// <summary>
	/// Same guarded copy for Record97Bytes48 slots.
	/// </summary>
	internal static unsafe void AssignQueueListSafely(NativeQueueWriter* owner, Record97Bytes48** target, Record97Bytes48** source)
	{
		Record97Bytes48** original = target;
		bool done = false;
		try
		{
			if (target == null)
			{
				done = true;
				return;
			}
			*target = *source;
			done = true;
		}
		finally
		{
			if (!done)
			{
				NoOpPointerCopy((void*)original, (void*)target);
			}
		}
	}
	/// <summary>
	/// Same guarded copy for BlockY slots.
	/// </summary>
	internal static unsafe void AssignStackListSafely(NativeStackWriter* owner, BlockY** target, BlockY** source)
	{
		BlockY** original = target;
		bool done = false;
		try
		{
			if (target == null)
			{
				done = true;
				return;
			}
			*target = *source;
			done = true;
		}
		finally
		{
			if (!done)
			{
				NoOpPointerCopy((void*)original, (void*)target);
			}
		}
	}
	/// <summary>
	/// Same guarded copy for Record121Bytes48 slots.
	/// </summary>
	internal static unsafe void AssignTreeListSafely(NativeTreeWriter* owner, Record121Bytes48** target, Record121Bytes48** source)
	{
		Record121Bytes48** original = target;
		bool done = false;
		try
		{
			if (target == null)
			{
				done = true;
				return;
			}
			*target = *source;
			done = true;
		}
		finally
		{
			if (!done)
			{
				NoOpPointerCopy((void*)original, (void*)target);
			}
		}
	}
	/// <summary>
	/// Same guarded copy for graph-list slots.
	/// </summary>
	internal static unsafe void AssignGraphListSafely(NativeGraphWriter* owner, NativeGraphList** target, NativeGraphList** source)
	{
		NativeGraphList** original = target;
		bool done = false;
		try
		{
			if (target == null)
			{
				done = true;
				return;
			}
			*target = *source;
			done = true;
		}
		finally
		{
			if (!done)
			{
				NoOpPointerCopy((void*)original, (void*)target);
			}
		}
	}
	/// <summary>
	/// Same guarded copy for Record131Bytes80 slots.
	/// </summary>
	internal static unsafe void AssignIndexListSafely(NativeIndexWriter* owner, Record131Bytes80** target, Record131Bytes80** source)
	{
		Record131Bytes80** original = target;
		bool done = false;
		try
		{
			if (target == null)
			{
				done = true;
				return;
			}
			*target = *source;
			done = true;
		}
		finally
		{
			if (!done)
			{
				NoOpPointerCopy((void*)original, (void*)target);
			}
		}
	}
	/// <summary>
	/// Same guarded copy for cache-list slots.
	/// </summary>
	internal static unsafe void AssignCacheListSafely(NativeCacheWriter* owner, NativeCacheList** target, NativeCacheList** source)
	{
		NativeCacheList** original = target;
		bool done = false;
		try
		{
			if (target == null)
			{
				done = true;
				return;
			}
			*target = *source;
			done = true;
		}
		finally
		{
			if (!done)
			{
				NoOpPointerCopy((void*)original, (void*)target);
			}
		}
	}
	/// <summary>
	/// Allocates count 48-byte string-list records.
	/// </summary>
	internal static unsafe NativeStringList* AllocateStringList(ulong count, NativeStringList* hint)
	{
		void* block = null;
		if (count != 0UL)
		{
			// 384307168202282325 is ulong.MaxValue / 48. For example, count 10 requests 480 bytes.
			if (384307168202282325UL < count || (block = @new(count * 48UL)) == null)
			{
				ReportAllocationFailure();
				return null;
			}
		}
		return (NativeStringList*)block;
	}
	/// <summary>
	/// 48-byte elements with the same limit as AllocateStringList.
	/// </summary>
	internal static unsafe NativeIntList* AllocateIntList(ulong count, NativeIntList* hint)
	{
		void* block = null;
		if (count != 0UL)
		{
			if (384307168202282325UL < count || (block = @new(count * 48UL)) == null)
			{
				ReportAllocationFailure();
				return null;
			}
		}
		return (NativeIntList*)block;
	}
	/// <summary>
	/// Allocates count 40-byte elements.
	/// </summary>
	internal static unsafe NativeByteList* AllocateByteList(ulong count, NativeByteList* hint)
	{
		void* block = null;
		if (count != 0UL)
		{
			// 461168601842738790 is ulong.MaxValue / 40. For example, count 4 requests 160 bytes.
			if (461168601842738790UL < count || (block = @new(count * 40UL)) == null)
			{
				ReportAllocationFailure();
				return null;
			}
		}
		return (NativeByteList*)block;
	}
	/// <summary>
	/// Allocates count 1784-byte records, the largest element size in this file.
	/// </summary>
	internal static unsafe Record24Bytes1784* AllocateDoubleList(ulong count, Record24Bytes1784* hint)
	{
		void* block = null;
		if (count != 0UL)
		{
			// 10340103180330466 is ulong.MaxValue / 1784. For example, count 2 asks for 3568
			// bytes.
			if (10340103180330466UL < count || (block = @new(count * 1784UL)) == null)
			{
				ReportAllocationFailure();
				return null;
			}
		}
		return (Record24Bytes1784*)block;
	}
	/// <summary>
	/// Same 1784-byte size and limit as AllocateDoubleList.
	/// </summary>
	internal static unsafe Record26Bytes1784* AllocateLongList(ulong count, Record26Bytes1784* hint)
	{
		void* block = null;
		if (count != 0UL)
		{
			if (10340103180330466UL < count || (block = @new(count * 1784UL)) == null)
			{
				ReportAllocationFailure();
				return null;
			}
		}
		return (Record26Bytes1784*)block;
	}
	/// <summary>
	/// 48-byte elements, limit ulong.MaxValue / 48.
	/// </summary>
	internal static unsafe NativeKeyList* AllocateKeyList(ulong count, NativeKeyList* hint)
	{
		void* block = null;
		if (count != 0UL)
		{
			if (384307168202282325UL < count || (block = @new(count * 48UL)) == null)
			{
				ReportAllocationFailure();
				return null;
			}
		}
		return (NativeKeyList*)block;
	}
	/// <summary>
	/// 40-byte elements, limit ulong.MaxValue / 40.
	/// </summary>
	internal static unsafe Record56Bytes40* AllocateValueList(ulong count, Record56Bytes40* hint)
	{
		void* block = null;
		if (count != 0UL)
		{
			if (461168601842738790UL < count || (block = @new(count * 40UL)) == null)
			{
				ReportAllocationFailure();
				return null;
			}
		}
		return (Record56Bytes40*)block;
	}
	/// <summary>
	/// Allocates count 80-byte elements.
	/// </summary>
	internal static unsafe BlockB* AllocateBlockList(ulong count, BlockB* hint)
	{
		void* block = null;
		if (count != 0UL)
		{
			// 230584300921369395 is ulong.MaxValue / 80. For example, count 3 requests 240 bytes.
			if (230584300921369395UL < count || (block = @new(count * 80UL)) == null)
			{
				ReportAllocationFailure();
				return null;
			}
		}
		return (BlockB*)block;
	}
	/// <summary>
	/// 40-byte elements, with the same limit as AllocateByteList.
	/// </summary>
	internal static unsafe BlockC* AllocateFlagList(ulong count, BlockC* hint)
	{
		void* block = null;
		if (count != 0UL)
		{
			if (461168601842738790UL < count || (block = @new(count * 40UL)) == null)
			{
				ReportAllocationFailure();
				return null;
			}
		}
		return (BlockC*)block;
	}
	/// <summary>
	/// Allocates count 72-byte elements.
	/// </summary>
	internal static unsafe BlockD* AllocateRangeList(ulong count, BlockD* hint)
	{
		void* block = null;
		if (count != 0UL)
		{
			// 256204778801521550 is ulong.MaxValue / 72. For example, count 5 requests 360 bytes.
			if (256204778801521550UL < count || (block = @new(count * 72UL)) == null)
			{
				ReportAllocationFailure();
				return null;
			}
		}
		return (BlockD*)block;
	}
	/// <summary>
	/// 48-byte elements, limit ulong.MaxValue / 48.
	/// </summary>
	internal static unsafe BlockO* AllocateMapList(ulong count, BlockO* hint)
	{
		void* block = null;
		if (count != 0UL)
		{
			if (384307168202282325UL < count || (block = @new(count * 48UL)) == null)
			{
				ReportAllocationFailure();
				return null;
			}
		}
		return (BlockO*)block;
	}
	/// <summary>
	/// 48-byte elements, limit ulong.MaxValue / 48.
	/// </summary>
	internal static unsafe BlockX* AllocateSetList(ulong count, BlockX* hint)
	{
		void* block = null;
		if (count != 0UL)
		{
			if (384307168202282325UL < count || (block = @new(count * 48UL)) == null)
			{
				ReportAllocationFailure();
				return null;
			}
		}
		return (BlockX*)block;
	}
	/// <summary>
	/// 48-byte elements, limit ulong.MaxValue / 48.
	/// </summary>
	internal static unsafe Record97Bytes48* AllocateQueueList(ulong count, Record97Bytes48* hint)
	{
		void* block = null;
		if (count != 0UL)
		{
			if (384307168202282325UL < count || (block = @new(count * 48UL)) == null)
			{
				ReportAllocationFailure();
				return null;
			}
		}
		return (Record97Bytes48*)block;
	}
	/// <summary>
	/// 40-byte elements, limit ulong.MaxValue / 40.
	/// </summary>
	internal static unsafe BlockY* AllocateStackList(ulong count, BlockY* hint)
	{
		void* block = null;
		if (count != 0UL)
		{
			if (461168601842738790UL < count || (block = @new(count * 40UL)) == null)
			{
				ReportAllocationFailure();
				return null;
			}
		}
		return (BlockY*)block;
	}
	/// <summary>
	/// 48-byte elements, limit ulong.MaxValue / 48.
	/// </summary>
	internal static unsafe Record121Bytes48* AllocateTreeList(ulong count, Record121Bytes48* hint)
	{
		void* block = null;
		if (count != 0UL)
		{
			if (384307168202282325UL < count || (block = @new(count * 48UL)) == null)
			{
				ReportAllocationFailure();
				return null;
			}
		}
		return (Record121Bytes48*)block;
	}
	/// <summary>
	/// 40-byte elements, limit ulong.MaxValue / 40.
	/// </summary>
	internal static unsafe NativeGraphList* AllocateGraphList(ulong count, NativeGraphList* hint)
	{
		void* block = null;
		if (count != 0UL)
		{
			if (461168601842738790UL < count || (block = @new(count * 40UL)) == null)
			{
				ReportAllocationFailure();
				return null;
			}
		}
		return (NativeGraphList*)block;
	}
	/// <summary>
	/// 80-byte elements, with the same limit as AllocateBlockList.
	/// </summary>
	internal static unsafe Record131Bytes80* AllocateIndexList(ulong count, Record131Bytes80* hint)
	{
		void* block = null;
		if (count != 0UL)
		{
			if (230584300921369395UL < count || (block = @new(count * 80UL)) == null)
			{
				ReportAllocationFailure();
				return null;
			}
		}
		return (Record131Bytes80*)block;
	}
	/// <summary>
	/// 80-byte elements, limit ulong.MaxValue / 80.
	/// </summary>
	internal static unsafe NativeCacheList* AllocateCacheList(ulong count, NativeCacheList* hint)
	{
		void* block = null;
		if (count != 0UL)
		{
			if (230584300921369395UL < count || (block = @new(count * 80UL)) == null)
			{
				ReportAllocationFailure();
				return null;
			}
		}
		return (NativeCacheList*)block;
	}
	/// <summary>
	/// Reinterprets target as NativeEntry* and hands it to the native FreeEn routine.
	/// </summary>
	internal static unsafe void FreeTarget(NativeFreeTarget* target)
	{
		FreeEn((NativeEntry*)target);
	}
	internal static unsafe void SetSlotRefValue(NativeSlotRef* owner, BindFlag flag)
	{
	}
	/// <summary>
	/// Returns source reinterpreted as NativeEntry*; owner is not read.
	/// </summary>
	internal static unsafe NativeEntry* GetSlotSource(NativeSlotRef* owner, NativeSlotSource* source)
	{
		return (NativeEntry*)source;
	}
	/// <summary>
	/// Returns the descriptor pointer as given; owner plays no part.
	/// </summary>
	internal static unsafe DescriptorTypes.NativeDescriptorRef* PassDescriptorRef(NativeDescriptorSource* owner, DescriptorTypes.NativeDescriptorRef* descriptor)
	{
		return descriptor;
	}
	internal static unsafe void SetFlagSlotValue(NativeFlagSlot* owner, BindFlag flag)
	{
	}
	internal static unsafe void SetFlagSlotBValue(NativeFlagSlotB* owner, BindFlag flag)
	{
	}
	internal static unsafe void SetFlagSlotCValue(NativeFlagSlotC* owner, BindFlag flag)
	{
	}
	internal static unsafe void SetFlagSlotDValue(NativeFlagSlotD* owner, BindFlag flag)
	{
	}
	/// <summary>
	/// Copies the first eight bytes of source into target as one long, then returns target so the
	/// call can be nested. Both pointers need at least eight valid bytes; anything past the eighth
	/// byte is left alone.
	/// </summary>
	internal static unsafe NativeValueRef* CopyValueFromSource(NativeOwner3* source, NativeValueRef* target)
	{
		*(long*)target = *(long*)source;
		return target;
	}
	/// <summary>
	/// Calls a on the same address viewed as NativeComparableBase*, then returns the original
	/// pointer unchanged.
	/// </summary>
	internal static unsafe NativeComparable* PassComparable(NativeComparable* value)
	{
		a((NativeComparableBase*)value);
		return value;
	}
	/// <summary>
	/// Compares the first eight bytes of each operand as a long and returns true only when they
	/// differ. Equal values give 1, and 1 == 0 is false. For example, 5 and 5 yield false, while 5
	/// and 6 yield true.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool ComparableEquals(NativeComparable* left, NativeComparable* right)
	{
		return (*(long*)left == *(long*)right ? 1 : 0) == 0;
	}
	/// <summary>
	/// Calls b on the address viewed as Record63Bytes8*, then returns the pointer as given.
	/// </summary>
	internal static unsafe NativeBlock01* PassDisposable(NativeBlock01* value)
	{
		b((Record63Bytes8*)value);
		return value;
	}
	/// <summary>
	/// Calls b through a Record115Bytes8* view of the same address, then returns value.
	/// </summary>
	internal static unsafe NativeDisposableRef* PassDisposableRef(NativeDisposableRef* value)
	{
		b((Record115Bytes8*)value);
		return value;
	}
	/// <summary>
	/// Calls b through a NativeResetTarget* view, then returns value unchanged.
	/// </summary>
	internal static unsafe NativeResetRef* PassResetRef(NativeResetRef* value)
	{
		b((NativeResetTarget*)value);
		return value;
	}
	/// <summary>
	/// Calls b through a Record118Bytes8* view, then returns value unchanged.
	/// </summary>
	internal static unsafe NativeClearRef* PassClearRef(NativeClearRef* value)
	{
		b((Record118Bytes8*)value);
		return value;
	}
	internal static unsafe void SetWriteRefValue(NativeWriteRef* owner, BindFlag flag)
	{
	}
	/// <summary>
	/// Returns the buffer pointer reinterpreted as NativeEntry*; owner is not read.
	/// </summary>
	internal static unsafe NativeEntry* GetWriteRefSource(NativeWriteRef* owner, NativeBuffer2* source)
	{
		return (NativeEntry*)source;
	}
}
