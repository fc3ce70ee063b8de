/*
 * Helpers that work on raw pointers for Module1: native bindings into two libraries, wrappers that
 * release native blocks through them, forwarders that fill in fixed trailing arguments for
 * overloads named a, and small accessors on structs. Many helpers treat the first eight bytes of
 * the pointed-to struct as a pointer or handle. They read, write, zero or return that word, then
 * return the same pointer so calls can be chained. The Copy helpers share one shape: they write
 * through the destination only when it is non-null, and if that throws, a finally block passes the
 * destination to NoOpPointerCopy before the exception propagates. Iterator helpers step a stored
 * address by fixed strides of 24 or 8 bytes and compare iterators by that address alone. A
 * GCHandle kept as a raw word lets native-side structs reach a CManagedLFRAExporter; it must be
 * allocated before its target is set or read, and freed once.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using GarlaRia;

internal partial class Module1
{
	/// <summary>
	/// Binds FreeEn to the MelraTo64 export with the cdecl convention. SetLastError makes the
	/// native error code readable through Marshal.GetLastWin32Error right after the call, and
	/// SuppressUnmanagedCodeSecurity skips the per-call security stack walk. ReleaseObjectHandle
	/// and ReleaseObjectHandleAlt reach it with a NativeBlockSlot pointer reinterpreted as a
	/// NativeEntry.
	/// </summary>
	[DllImport("MelraTo64.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void FreeEn(FenbeRex.NativeEntry* p0);

	/// <summary>
	/// Same binding rules as FreeEn. The FreeNxHandle and FreeBlock helpers cast their typed
	/// pointers to void* before calling it, so the native side never sees the managed pointer type.
	/// </summary>
	[DllImport("MelraTo64.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void delete(void* p0);

	/// <summary>
	/// The only caller in this file is ReleaseRecord, which hands it a NativeIntRecord pointer
	/// unchanged.
	/// </summary>
	[DllImport("OTIGraph64.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void cpbg(FenbeRex.NativeIntRecord* p0);

	/// <summary>
	/// Takes the destination block first and the source second, and returns a block pointer.
	/// PreserveSig keeps that return value as it is rather than treating it as an HRESULT. The
	/// CopyDmsHandle family calls it only after checking the destination for null, and does not use
	/// the returned pointer.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe FenbeRex.NativeBlock80Seq128* crvo(FenbeRex.NativeBlock80Seq128* p0, FenbeRex.NativeBlock80Seq128* p1);

	/// <summary>
	/// Supplies the two trailing arguments of the six-parameter a overload, the literal 0L and a
	/// default-initialized Result, so callers pass only the range and allocator. Whatever a returns
	/// is passed back unchanged.
	/// </summary>
	internal static unsafe FenbeRex.InterfaceSet.InterfaceI* MergeInterface(FenbeRex.InterfaceSet.InterfaceI* pThis, FenbeRex.InterfaceSet.InterfaceI* first, FenbeRex.InterfaceSet.InterfaceI* last, FenbeRex.InterfaceIdI* allocator)
	{
		FenbeRex.Result tag = default(FenbeRex.Result);
		return a(pThis, first, last, allocator, 0L, tag);
	}

	/// <summary>
	/// Same forwarding as MergeInterface, for InterfaceJ pointers with an InterfaceIdJ allocator.
	/// </summary>
	internal static unsafe FenbeRex.InterfaceSet.InterfaceJ* MergeInterfaceJ(FenbeRex.InterfaceSet.InterfaceJ* pThis, FenbeRex.InterfaceSet.InterfaceJ* first, FenbeRex.InterfaceSet.InterfaceJ* last, FenbeRex.InterfaceIdJ* allocator)
	{
		FenbeRex.Result tag = default(FenbeRex.Result);
		return a(pThis, first, last, allocator, 0L, tag);
	}

	internal static unsafe void ClearSlotH(FenbeRex.SlotOwnerZ* pThis, FenbeRex.NativeBlockItem** result)
	{
	}

	internal static unsafe void ResetInterfaceK(FenbeRex.InterfaceSet.InterfaceK* pThis, FenbeRex.InterfaceSet.InterfaceK* last, FenbeRex.InterfaceIdK* allocator, FenbeRex.Result tag)
	{
	}

	/// <summary>
	/// Same forwarding as MergeInterface, for InterfaceK pointers with an InterfaceIdK allocator.
	/// </summary>
	internal static unsafe FenbeRex.InterfaceSet.InterfaceK* MergeInterfaceK(FenbeRex.InterfaceSet.InterfaceK* pThis, FenbeRex.InterfaceSet.InterfaceK* first, FenbeRex.InterfaceSet.InterfaceK* last, FenbeRex.InterfaceIdK* allocator)
	{
		FenbeRex.Result tag = default(FenbeRex.Result);
		return a(pThis, first, last, allocator, 0L, tag);
	}

	internal static unsafe void ClearSlotP(FenbeRex.SlotOwnerDqj* pThis, FenbeRex.NativePoolItem** result)
	{
	}

	/// <summary>
	/// Reinterprets the slot as a NativeEntry and passes it to FreeEn, so the slot's layout must
	/// begin with what FreeEn expects.
	/// </summary>
	internal static unsafe void ReleaseObjectHandle(FenbeRex.BoolRef* pThis, FenbeRex.NativeBlockSlot* handle)
	{
		FreeEn((FenbeRex.NativeEntry*)handle);
	}

	internal static unsafe void ClearSlotCta(FenbeRex.SlotOwnerZ* pThis, FenbeRex.NativeBlockView* result)
	{
	}

	internal static unsafe void ClearSlotCLp(FenbeRex.SlotOwnerDqj* pThis, FenbeRex.SlotCLp** result)
	{
	}

	/// <summary>
	/// Returns its argument unchanged; nothing is dereferenced, so a null pointer passes straight
	/// through.
	/// </summary>
	internal static unsafe FenbeRex.NativeBlock** IdentitySlotNx(FenbeRex.NativeBlock** p0)
	{
		return p0;
	}

	/// <summary>
	/// Copies the NativeBlock pointer stored at source into the cell at target.
	/// </summary>
	internal static unsafe void CopySlotNx(FenbeRex.BoolRef* pThis, FenbeRex.NativeBlock** target, FenbeRex.NativeBlock** source)
	{
		FenbeRex.NativeBlock** saved = target;
		bool completed = false;
		try
		{
			// A null target skips the copy but still reaches completed, so the finally does
			// nothing; source is read only when target is non-null.
			if (target != null)
			{
				*target = *source;
			}
			// Reached only if the read and write did not throw; this is what keeps the finally
			// from running its cleanup on the normal path.
			completed = true;
		}
		finally
		{
			// If dereferencing source or target threw, completed is still false. NoOpPointerCopy
			// then gets saved and target, which hold the same address because target is never
			// reassigned, and the exception keeps propagating.
			if (!completed)
			{
				NoOpPointerCopy((void*)saved, (void*)target);
			}
		}
	}

	/// <summary>
	/// Returns the NativeListItem slot address unchanged, null included.
	/// </summary>
	internal static unsafe FenbeRex.NativeListItem** IdentitySlotB(FenbeRex.NativeListItem** p0)
	{
		return p0;
	}

	/// <summary>
	/// Same guarded copy as CopySlotNx, for NativeListItem pointers.
	/// </summary>
	internal static unsafe void CopySlotB(FenbeRex.SlotOwnerX* pThis, FenbeRex.NativeListItem** target, FenbeRex.NativeListItem** source)
	{
		FenbeRex.NativeListItem** saved = target;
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
				NoOpPointerCopy((void*)saved, (void*)target);
			}
		}
	}

	/// <summary>
	/// Returns the NativeBlockItem slot address unchanged.
	/// </summary>
	internal static unsafe FenbeRex.NativeBlockItem** IdentitySlotH(FenbeRex.NativeBlockItem** p0)
	{
		return p0;
	}

	/// <summary>
	/// Same guarded copy as CopySlotNx, for NativeBlockItem pointers.
	/// </summary>
	internal static unsafe void CopySlotH(FenbeRex.SlotOwnerZ* pThis, FenbeRex.NativeBlockItem** target, FenbeRex.NativeBlockItem** source)
	{
		FenbeRex.NativeBlockItem** saved = target;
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
				NoOpPointerCopy((void*)saved, (void*)target);
			}
		}
	}

	/// <summary>
	/// Returns the NativePoolItem slot address unchanged.
	/// </summary>
	internal static unsafe FenbeRex.NativePoolItem** IdentitySlotP(FenbeRex.NativePoolItem** p0)
	{
		return p0;
	}

	/// <summary>
	/// Same guarded copy as CopySlotNx, for NativePoolItem pointers.
	/// </summary>
	internal static unsafe void CopySlotP(FenbeRex.SlotOwnerDqj* pThis, FenbeRex.NativePoolItem** target, FenbeRex.NativePoolItem** source)
	{
		FenbeRex.NativePoolItem** saved = target;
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
				NoOpPointerCopy((void*)saved, (void*)target);
			}
		}
	}

	/// <summary>
	/// Stores the address of the int, not its value, in the first pointer-sized field of pThis, so
	/// the int must stay alive and fixed for as long as the holder is used. Returns pThis so the
	/// call can be chained.
	/// </summary>
	internal static unsafe FenbeRex.IntRef* StoreIntPointer(FenbeRex.IntRef* pThis, int* value)
	{
		*(int**)pThis = value;
		return pThis;
	}

	/// <summary>
	/// Same as StoreIntPointer, storing a ulong address.
	/// </summary>
	internal static unsafe FenbeRex.ULongRef* StoreULongPointer(FenbeRex.ULongRef* pThis, ulong* value)
	{
		*(ulong**)pThis = value;
		return pThis;
	}

	/// <summary>
	/// Releases the block through the native delete export; the pointer must not be used
	/// afterwards.
	/// </summary>
	internal static unsafe void FreeNxHandle(FenbeRex.FreeOwner* pThis, FenbeRex.NativeBlock* block)
	{
		delete((void*)block);
	}

	/// <summary>
	/// When result is non-null, crvo writes p into result. If crvo throws, completed stays false
	/// and the finally passes the unchanged result pointer to NoOpPointerCopy before the exception
	/// leaves. A null result skips crvo entirely.
	/// </summary>
	internal static unsafe void CopyDmsHandle(FenbeRex.DmsOwner* pThis, FenbeRex.NativeBlock80Seq128* result, FenbeRex.NativeBlock80Seq128* p)
	{
		FenbeRex.NativeBlock80Seq128* saved = result;
		bool completed = false;
		try
		{
			if (result != null)
			{
				crvo(result, p);
			}
			completed = true;
		}
		finally
		{
			if (!completed)
			{
				NoOpPointerCopy((void*)saved, (void*)result);
			}
		}
	}

	/// <summary>
	/// Releases a NativeListItem through delete.
	/// </summary>
	internal static unsafe void FreeBlockB(FenbeRex.BlockOwnerL* pThis, FenbeRex.NativeListItem* block)
	{
		delete((void*)block);
	}

	/// <summary>
	/// Same release as FreeBlockB, reached from a BlockOwnerW.
	/// </summary>
	internal static unsafe void FreeBlockBFromW(FenbeRex.BlockOwnerW* pThis, FenbeRex.NativeListItem* block)
	{
		delete((void*)block);
	}

	/// <summary>
	/// Calls the one-argument a overload on result only when result is non-null, under the same
	/// completed flag and finally guard as the Copy helpers.
	/// </summary>
	internal static unsafe void CopyInterfaceJHandle(FenbeRex.InterfaceIdJ* pThis, FenbeRex.InterfaceSet.InterfaceJ* result)
	{
		FenbeRex.InterfaceSet.InterfaceJ* saved = result;
		bool completed = false;
		try
		{
			if (result != null)
			{
				a(result);
			}
			completed = true;
		}
		finally
		{
			if (!completed)
			{
				NoOpPointerCopy((void*)saved, (void*)result);
			}
		}
	}

	/// <summary>
	/// Releases a NativeBlockItem through delete.
	/// </summary>
	internal static unsafe void FreeBlockH(FenbeRex.BlockOwnerO* pThis, FenbeRex.NativeBlockItem* block)
	{
		delete((void*)block);
	}

	/// <summary>
	/// Same release as FreeBlockH, reached from a NativeOwnerG.
	/// </summary>
	internal static unsafe void FreeBlockHFromX(FenbeRex.NativeOwnerG* pThis, FenbeRex.NativeBlockItem* block)
	{
		delete((void*)block);
	}

	/// <summary>
	/// Returns left unchanged, so the result is always the left-hand operand's pointer.
	/// </summary>
	[SpecialName]
	internal static unsafe FenbeRex.IdentityDpE* IdentityDpE(FenbeRex.IdentityDpE* left, FenbeRex.IdentityDpE* right)
	{
		return left;
	}

	/// <summary>
	/// Returns left unchanged, as IdentityDpE does.
	/// </summary>
	[SpecialName]
	internal static unsafe FenbeRex.IdentityDpI* IdentityDpI(FenbeRex.IdentityDpI* left, FenbeRex.IdentityDpI* right)
	{
		return left;
	}

	/// <summary>
	/// Only the first eight bytes are zeroed; any bytes past them keep their values.
	/// </summary>
	internal static unsafe FenbeRex.NativeBlock16* ZeroFG(FenbeRex.NativeBlock16* pThis)
	{
		*(long*)pThis = 0L;
		return pThis;
	}

	/// <summary>
	/// Reinterprets the block as a BaseATB and passes it to b, then returns the original pointer.
	/// The cast relies on the BaseATB data starting at offset zero.
	/// </summary>
	internal static unsafe FenbeRex.NativeBlock16* ResetFG(FenbeRex.NativeBlock16* pThis)
	{
		b((FenbeRex.BaseATB*)pThis);
		return pThis;
	}

	/// <summary>
	/// Clears only the leading eight-byte word of the handle reference.
	/// </summary>
	internal static unsafe FenbeRex.NativeHandleRefB* ZeroCnE(FenbeRex.NativeHandleRefB* pThis)
	{
		*(long*)pThis = 0L;
		return pThis;
	}

	/// <summary>
	/// Passes the struct to b as a BaseCtd, with the same offset-zero layout assumption as ResetFG.
	/// </summary>
	internal static unsafe FenbeRex.NativeHandleRefB* ResetCnE(FenbeRex.NativeHandleRefB* pThis)
	{
		b((FenbeRex.BaseCtd*)pThis);
		return pThis;
	}

	/// <summary>
	/// Clears only the leading eight-byte word, as ZeroCnE does.
	/// </summary>
	internal static unsafe FenbeRex.NativeHandleRefC* ZeroCnD(FenbeRex.NativeHandleRefC* pThis)
	{
		*(long*)pThis = 0L;
		return pThis;
	}

	/// <summary>
	/// Passes the struct to b as a BaseCtc and returns the original pointer.
	/// </summary>
	internal static unsafe FenbeRex.NativeHandleRefC* ResetCnD(FenbeRex.NativeHandleRefC* pThis)
	{
		b((FenbeRex.BaseCtc*)pThis);
		return pThis;
	}

	/// <summary>
	/// Zeroes the leading word of a BaseATB directly, the same write ZeroFG makes through the
	/// derived pointer.
	/// </summary>
	internal static unsafe FenbeRex.BaseATB* ZeroATB(FenbeRex.BaseATB* pThis)
	{
		*(long*)pThis = 0L;
		return pThis;
	}

	/// <summary>
	/// Zeroes the leading word of a BaseCtd.
	/// </summary>
	internal static unsafe FenbeRex.BaseCtd* ZeroCtd(FenbeRex.BaseCtd* pThis)
	{
		*(long*)pThis = 0L;
		return pThis;
	}

	/// <summary>
	/// Zeroes the leading word of a BaseCtc.
	/// </summary>
	internal static unsafe FenbeRex.BaseCtc* ZeroCtc(FenbeRex.BaseCtc* pThis)
	{
		*(long*)pThis = 0L;
		return pThis;
	}

	/// <summary>
	/// Reinterprets the owner as a BoolRef and forwards every argument to ddgu, so ForwardAQm and
	/// ForwardASq end in the same routine.
	/// </summary>
	internal static unsafe void ForwardAQm(FenbeRex.ForwardOwnerAQm* pThis, FenbeRex.NativeBlockSlot* slot, FenbeRex.ActionKey* key, FenbeRex.ForwardArgBYO* argument, FenbeRex.ActionResult* outcome)
	{
		ddgu((FenbeRex.BoolRef*)pThis, slot, key, argument, outcome);
	}

	/// <summary>
	/// Returns the slot pointer unchanged.
	/// </summary>
	internal static unsafe FenbeRex.NativeBlockSlot* IdentityASr(FenbeRex.NativeBlockSlot* pL)
	{
		return pL;
	}

	/// <summary>
	/// Same guarded crvo copy as CopyDmsHandle.
	/// </summary>
	internal static unsafe void CopyDmsHandleAlt(FenbeRex.DmsOwner* pThis, FenbeRex.NativeBlock80Seq128* result, FenbeRex.NativeBlock80Seq128* p)
	{
		FenbeRex.NativeBlock80Seq128* saved = result;
		bool completed = false;
		try
		{
			if (result != null)
			{
				crvo(result, p);
			}
			completed = true;
		}
		finally
		{
			if (!completed)
			{
				NoOpPointerCopy((void*)saved, (void*)result);
			}
		}
	}

	/// <summary>
	/// Same as StoreIntPointer, for an IntHolder: the int's address is kept, not its value.
	/// </summary>
	internal static unsafe FenbeRex.IntHolder* StoreIntInHolder(FenbeRex.IntHolder* pThis, int* value)
	{
		*(int**)pThis = value;
		return pThis;
	}

	internal static unsafe FenbeRex.NativeListSlot* IdentitySlotY(FenbeRex.NativeListSlot* result)
	{
		return result;
	}

	internal static unsafe void ClearInterfaceI(FenbeRex.InterfaceIdI* pThis, FenbeRex.InterfaceSet.InterfaceI* item)
	{
	}

	/// <summary>
	/// Reinterprets ForwardOwnerR as SlotOwnerZ and forwards to ddhb, the routine ForwardCsZ calls
	/// directly.
	/// </summary>
	internal static unsafe void ForwardCsR(FenbeRex.ForwardOwnerR* pThis, FenbeRex.NativeBlockView* result, FenbeRex.ActionKey* key, FenbeRex.ValueDqn* argument, FenbeRex.ActionResult* outcome)
	{
		ddhb((FenbeRex.SlotOwnerZ*)pThis, result, key, argument, outcome);
	}

	/// <summary>
	/// Returns the view pointer unchanged.
	/// </summary>
	internal static unsafe FenbeRex.NativeBlockView* IdentitySlotCta(FenbeRex.NativeBlockView* result)
	{
		return result;
	}

	internal static unsafe void ClearInterfaceIdK(FenbeRex.InterfaceIdK* pThis, FenbeRex.InterfaceSet.InterfaceK* item)
	{
	}

	/// <summary>
	/// Copies one uint from p into result when result is non-null, under the same finally guard. A
	/// null p is read only if result is non-null.
	/// </summary>
	internal static unsafe void CopyUIntHandle(FenbeRex.ArenaSlot* pThis, uint* result, uint* p)
	{
		uint* saved = result;
		bool completed = false;
		try
		{
			if (result != null)
			{
				*result = *p;
			}
			completed = true;
		}
		finally
		{
			if (!completed)
			{
				NoOpPointerCopy((void*)saved, (void*)result);
			}
		}
	}

	internal static unsafe void ClearSlotCrB(FenbeRex.OwnerN* pThis, FenbeRex.SlotCrB** result)
	{
	}

	/// <summary>
	/// Releases the record through the OTIGraph64 cpbg export.
	/// </summary>
	internal static unsafe void ReleaseRecord(FenbeRex.OwnerN* pThis, FenbeRex.NativeIntRecord* record)
	{
		cpbg(record);
	}

	internal static unsafe void ClearSlotY(FenbeRex.SlotOwnerX* pThis, FenbeRex.NativeListSlot* result)
	{
	}

	internal static unsafe void ClearSlotNx(FenbeRex.BoolRef* pThis, FenbeRex.NativeBlock** result)
	{
	}

	/// <summary>
	/// Forwards to the six-parameter a overload with 0L and a default Result, as MergeInterface
	/// does, for ArcHandle pointers.
	/// </summary>
	internal static unsafe FenbeRex.ArcHandle* MergeArcHandle(FenbeRex.ArcHandle* pThis, FenbeRex.ArcHandle* first, FenbeRex.ArcHandle* last, FenbeRex.ArcArg* allocator)
	{
		FenbeRex.Result tag = default(FenbeRex.Result);
		return a(pThis, first, last, allocator, 0L, tag);
	}

	/// <summary>
	/// Passes only the block to the one-argument a overload.
	/// </summary>
	internal static unsafe void ReleaseDmsWithArg(FenbeRex.DmsArg* pThis, FenbeRex.NativeBlock80Seq128* block)
	{
		a(block);
	}

	/// <summary>
	/// Returns the block pointer unchanged.
	/// </summary>
	internal static unsafe FenbeRex.NativeBlock80Seq128* IdentityDms(FenbeRex.NativeBlock80Seq128* pL)
	{
		return pL;
	}

	/// <summary>
	/// Same fixed-argument forwarding, for NativeBlock80Seq128 ranges with a DmsArg allocator.
	/// </summary>
	internal static unsafe FenbeRex.NativeBlock80Seq128* MergeDmsHandle(FenbeRex.NativeBlock80Seq128* pThis, FenbeRex.NativeBlock80Seq128* first, FenbeRex.NativeBlock80Seq128* last, FenbeRex.DmsArg* allocator)
	{
		FenbeRex.Result tag = default(FenbeRex.Result);
		return a(pThis, first, last, allocator, 0L, tag);
	}

	/// <summary>
	/// Writes value into the pointer cell at pThis and returns the cell, so the store can be nested
	/// in a larger expression.
	/// </summary>
	internal static unsafe FenbeRex.NativeBlock80Seq128** StoreDmsPointer(FenbeRex.NativeBlock80Seq128** pThis, FenbeRex.NativeBlock80Seq128* value)
	{
		*pThis = value;
		return pThis;
	}

	internal static unsafe void ClearSlotB(FenbeRex.SlotOwnerX* pThis, FenbeRex.NativeListItem** result)
	{
	}

	/// <summary>
	/// Returns the InterfaceI pointer unchanged.
	/// </summary>
	internal static unsafe FenbeRex.InterfaceSet.InterfaceI* IdentityInterfaceI(FenbeRex.InterfaceSet.InterfaceI* result)
	{
		return result;
	}

	/// <summary>
	/// Builds exactly the same call as MergeInterface, so both give the same result for the same
	/// arguments.
	/// </summary>
	internal static unsafe FenbeRex.InterfaceSet.InterfaceI* ComposeInterfaceI(FenbeRex.InterfaceSet.InterfaceI* pThis, FenbeRex.InterfaceSet.InterfaceI* first, FenbeRex.InterfaceSet.InterfaceI* last, FenbeRex.InterfaceIdI* allocator)
	{
		FenbeRex.Result tag = default(FenbeRex.Result);
		return a(pThis, first, last, allocator, 0L, tag);
	}

	/// <summary>
	/// Stores an InterfaceI pointer into the cell and returns the cell.
	/// </summary>
	internal static unsafe FenbeRex.InterfaceSet.InterfaceI** StoreInterfaceI(FenbeRex.InterfaceSet.InterfaceI** pThis, FenbeRex.InterfaceSet.InterfaceI* value)
	{
		*pThis = value;
		return pThis;
	}

	internal static unsafe FenbeRex.InterfaceSet.InterfaceJ* IdentityInterfaceJ(FenbeRex.InterfaceSet.InterfaceJ* result)
	{
		return result;
	}

	/// <summary>
	/// Same call as MergeInterfaceJ.
	/// </summary>
	internal static unsafe FenbeRex.InterfaceSet.InterfaceJ* ComposeInterfaceJ(FenbeRex.InterfaceSet.InterfaceJ* pThis, FenbeRex.InterfaceSet.InterfaceJ* first, FenbeRex.InterfaceSet.InterfaceJ* last, FenbeRex.InterfaceIdJ* allocator)
	{
		FenbeRex.Result tag = default(FenbeRex.Result);
		return a(pThis, first, last, allocator, 0L, tag);
	}

	/// <summary>
	/// Stores an InterfaceJ pointer into the cell and returns the cell.
	/// </summary>
	internal static unsafe FenbeRex.InterfaceSet.InterfaceJ** StoreInterfaceJ(FenbeRex.InterfaceSet.InterfaceJ** pThis, FenbeRex.InterfaceSet.InterfaceJ* value)
	{
		*pThis = value;
		return pThis;
	}

	internal static unsafe void ClearSlotHAlt(FenbeRex.SlotOwnerZ* pThis, FenbeRex.NativeBlockItem** result)
	{
	}

	internal static unsafe FenbeRex.InterfaceSet.InterfaceK* IdentityInterfaceK(FenbeRex.InterfaceSet.InterfaceK* result)
	{
		return result;
	}

	/// <summary>
	/// Same call as MergeInterfaceK.
	/// </summary>
	internal static unsafe FenbeRex.InterfaceSet.InterfaceK* ComposeInterfaceK(FenbeRex.InterfaceSet.InterfaceK* pThis, FenbeRex.InterfaceSet.InterfaceK* first, FenbeRex.InterfaceSet.InterfaceK* last, FenbeRex.InterfaceIdK* allocator)
	{
		FenbeRex.Result tag = default(FenbeRex.Result);
		return a(pThis, first, last, allocator, 0L, tag);
	}

	/// <summary>
	/// Stores an InterfaceK pointer into the cell and returns the cell.
	/// </summary>
	internal static unsafe FenbeRex.InterfaceSet.InterfaceK** StoreInterfaceK(FenbeRex.InterfaceSet.InterfaceK** pThis, FenbeRex.InterfaceSet.InterfaceK* value)
	{
		*pThis = value;
		return pThis;
	}

	internal static unsafe void ClearSlotPAlt(FenbeRex.SlotOwnerDqj* pThis, FenbeRex.NativePoolItem** result)
	{
	}

	/// <summary>
	/// Same release as ReleaseObjectHandle.
	/// </summary>
	internal static unsafe void ReleaseObjectHandleAlt(FenbeRex.BoolRef* pThis, FenbeRex.NativeBlockSlot* handle)
	{
		FreeEn((FenbeRex.NativeEntry*)handle);
	}

	internal static unsafe void ClearSlotCtaAlt(FenbeRex.SlotOwnerZ* pThis, FenbeRex.NativeBlockView* result)
	{
	}

	internal static unsafe void ClearSlotCLpAlt(FenbeRex.SlotOwnerDqj* pThis, FenbeRex.SlotCLp** result)
	{
	}

	/// <summary>
	/// Identical guarded copy to CopySlotNx.
	/// </summary>
	internal static unsafe void CopySlotNxAlt(FenbeRex.BoolRef* pThis, FenbeRex.NativeBlock** target, FenbeRex.NativeBlock** source)
	{
		FenbeRex.NativeBlock** saved = target;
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
				NoOpPointerCopy((void*)saved, (void*)target);
			}
		}
	}

	/// <summary>
	/// Identical guarded copy to CopySlotB.
	/// </summary>
	internal static unsafe void CopySlotBAlt(FenbeRex.SlotOwnerX* pThis, FenbeRex.NativeListItem** target, FenbeRex.NativeListItem** source)
	{
		FenbeRex.NativeListItem** saved = target;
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
				NoOpPointerCopy((void*)saved, (void*)target);
			}
		}
	}

	/// <summary>
	/// Identical guarded copy to CopySlotH.
	/// </summary>
	internal static unsafe void CopySlotHAlt(FenbeRex.SlotOwnerZ* pThis, FenbeRex.NativeBlockItem** target, FenbeRex.NativeBlockItem** source)
	{
		FenbeRex.NativeBlockItem** saved = target;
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
				NoOpPointerCopy((void*)saved, (void*)target);
			}
		}
	}

	/// <summary>
	/// Identical guarded copy to CopySlotP.
	/// </summary>
	internal static unsafe void CopySlotPAlt(FenbeRex.SlotOwnerDqj* pThis, FenbeRex.NativePoolItem** target, FenbeRex.NativePoolItem** source)
	{
		FenbeRex.NativePoolItem** saved = target;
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
				NoOpPointerCopy((void*)saved, (void*)target);
			}
		}
	}

	/// <summary>
	/// Same null-checked call to a as CopyInterfaceJHandle, with the owner typed as NativeHandleE.
	/// </summary>
	internal static unsafe void CopyInterfaceJHandleAlt(FenbeRex.NativeHandleE* pThis, FenbeRex.InterfaceSet.InterfaceJ* item)
	{
		FenbeRex.InterfaceSet.InterfaceJ* saved = item;
		bool completed = false;
		try
		{
			if (item != null)
			{
				a(item);
			}
			completed = true;
		}
		finally
		{
			if (!completed)
			{
				NoOpPointerCopy((void*)saved, (void*)item);
			}
		}
	}

	/// <summary>
	/// Returns a fixed constant whatever pThis points to. Every GetElementSize helper in this file
	/// returns this same literal, so changing one leaves the rest out of step.
	/// </summary>
	internal static unsafe ulong GetElementSizeABO(FenbeRex.NativeRangeSource* pThis)
	{
		return 384307168202282325uL;
	}

	/// <summary>
	/// Same fixed constant, for a BlockOwnerL.
	/// </summary>
	internal static unsafe ulong GetElementSizeCrl(FenbeRex.BlockOwnerL* pThis)
	{
		return 384307168202282325uL;
	}

	/// <summary>
	/// Same guarded call as CopyInterfaceJHandle.
	/// </summary>
	internal static unsafe void CopyInterfaceJHandleTwo(FenbeRex.NativeHandleE* pThis, FenbeRex.InterfaceSet.InterfaceJ* result)
	{
		FenbeRex.InterfaceSet.InterfaceJ* saved = result;
		bool completed = false;
		try
		{
			if (result != null)
			{
				a(result);
			}
			completed = true;
		}
		finally
		{
			if (!completed)
			{
				NoOpPointerCopy((void*)saved, (void*)result);
			}
		}
	}

	/// <summary>
	/// Same fixed constant, for a BlockOwnerO.
	/// </summary>
	internal static unsafe ulong GetElementSizeCro(FenbeRex.BlockOwnerO* pThis)
	{
		return 384307168202282325uL;
	}

	/// <summary>
	/// Passes the cursor view to b as a BaseATB and returns it, as ResetFG does for NativeBlock16.
	/// </summary>
	internal static unsafe FenbeRex.NativeCursorView* ResetNW(FenbeRex.NativeCursorView* pThis)
	{
		b((FenbeRex.BaseATB*)pThis);
		return pThis;
	}

	/// <summary>
	/// Passes the iterator to b as a BaseCtd.
	/// </summary>
	internal static unsafe FenbeRex.NativeIteratorA* ResetCsG(FenbeRex.NativeIteratorA* pThis)
	{
		b((FenbeRex.BaseCtd*)pThis);
		return pThis;
	}

	/// <summary>
	/// Passes the list cursor to b as a BaseCtc.
	/// </summary>
	internal static unsafe FenbeRex.NativeListCursor2* ResetCsA(FenbeRex.NativeListCursor2* pThis)
	{
		b((FenbeRex.BaseCtc*)pThis);
		return pThis;
	}

	/// <summary>
	/// Same fixed constant as the other GetElementSize helpers.
	/// </summary>
	internal static unsafe ulong GetElementSizeAQm(FenbeRex.ForwardOwnerAQm* pThis)
	{
		return 384307168202282325uL;
	}

	/// <summary>
	/// Same fixed constant, for a NativeMapA.
	/// </summary>
	internal static unsafe ulong GetElementSizeCsP(FenbeRex.NativeMapA* pThis)
	{
		return 384307168202282325uL;
	}

	/// <summary>
	/// Same fixed constant, for a ForwardOwnerR.
	/// </summary>
	internal static unsafe ulong GetElementSizeCsR(FenbeRex.ForwardOwnerR* pThis)
	{
		return 384307168202282325uL;
	}

	/// <summary>
	/// Same fixed constant, for a BoolRef.
	/// </summary>
	internal static unsafe ulong GetElementSizeASq(FenbeRex.BoolRef* pThis)
	{
		return 384307168202282325uL;
	}

	/// <summary>
	/// Same fixed constant, for a SlotOwnerX.
	/// </summary>
	internal static unsafe ulong GetElementSizeCsX(FenbeRex.SlotOwnerX* pThis)
	{
		return 384307168202282325uL;
	}

	/// <summary>
	/// Same fixed constant, for a SlotOwnerZ.
	/// </summary>
	internal static unsafe ulong GetElementSizeCsZ(FenbeRex.SlotOwnerZ* pThis)
	{
		return 384307168202282325uL;
	}

	internal static unsafe ulong GetElementSizeASqAlt(FenbeRex.BoolRef* pThis)
	{
		return 384307168202282325uL;
	}

	internal static unsafe ulong GetElementSizeCsXAlt(FenbeRex.SlotOwnerX* pThis)
	{
		return 384307168202282325uL;
	}

	internal static unsafe ulong GetElementSizeCsZAlt(FenbeRex.SlotOwnerZ* pThis)
	{
		return 384307168202282325uL;
	}

	/// <summary>
	/// Forwards straight to ddgu without a cast, the target ForwardAQm reaches after reinterpreting
	/// its owner.
	/// </summary>
	internal static unsafe void ForwardASq(FenbeRex.BoolRef* pThis, FenbeRex.NativeBlockSlot* slot, FenbeRex.ActionKey* key, FenbeRex.ForwardArgBYO* argument, FenbeRex.ActionResult* outcome)
	{
		ddgu(pThis, slot, key, argument, outcome);
	}

	/// <summary>
	/// Returns result exactly as given.
	/// </summary>
	internal static unsafe FenbeRex.NativeBlock* PassNxThrough(FenbeRex.NativeRangeSource* pThis, FenbeRex.NativeBlock* result, FenbeRex.NativeBlockSlot* slot)
	{
		return result;
	}

	/// <summary>
	/// Returns result exactly as given.
	/// </summary>
	internal static unsafe FenbeRex.NativeListItem* PassBThrough(FenbeRex.BlockOwnerL* pThis, FenbeRex.NativeListItem* result, FenbeRex.NativeListSlot* p)
	{
		return result;
	}

	internal static unsafe void ClearInterfaceICrV(FenbeRex.NativeHandleD* pThis, FenbeRex.InterfaceSet.InterfaceI* item)
	{
	}

	/// <summary>
	/// Forwards straight to ddhb, the routine ForwardCsR reaches after a cast.
	/// </summary>
	internal static unsafe void ForwardCsZ(FenbeRex.SlotOwnerZ* pThis, FenbeRex.NativeBlockView* result, FenbeRex.ActionKey* key, FenbeRex.ValueDqn* argument, FenbeRex.ActionResult* outcome)
	{
		ddhb(pThis, result, key, argument, outcome);
	}

	/// <summary>
	/// Returns result exactly as given.
	/// </summary>
	internal static unsafe FenbeRex.NativeBlockItem* PassHThrough(FenbeRex.BlockOwnerO* pThis, FenbeRex.NativeBlockItem* result, FenbeRex.NativeBlockView* p)
	{
		return result;
	}

	internal static unsafe void ClearInterfaceKCsb(FenbeRex.NativeRangeHandleB* pThis, FenbeRex.InterfaceSet.InterfaceK* item)
	{
	}

	/// <summary>
	/// Returns null whatever pThis holds, and writes nothing through pThis.
	/// </summary>
	internal static unsafe FenbeRex.ArcHandle* ZeroArcHandle(FenbeRex.ArcHandle* pThis)
	{
		return null;
	}

	/// <summary>
	/// Passes the block to the one-argument a overload, as ReleaseDmsWithArg does.
	/// </summary>
	internal static unsafe void ReleaseDmsHandle(FenbeRex.DmsOwner* pThis, FenbeRex.NativeBlock80Seq128* block)
	{
		a(block);
	}

	/// <summary>
	/// Returns null and leaves the pointed-to block untouched.
	/// </summary>
	internal static unsafe FenbeRex.NativeBlock80Seq128* ZeroDmsHandle(FenbeRex.NativeBlock80Seq128* pThis)
	{
		return null;
	}

	/// <summary>
	/// Returns null regardless of its argument.
	/// </summary>
	internal static unsafe uint* ZeroUIntPointer(uint* result)
	{
		return null;
	}

	/// <summary>
	/// Returns the cursor view pointer unchanged; IdentityNWSecond does the same.
	/// </summary>
	internal static unsafe FenbeRex.NativeCursorView* IdentityNWAlt(FenbeRex.NativeCursorView* pThis)
	{
		return pThis;
	}

	internal static unsafe FenbeRex.NativeCursorView* IdentityNWSecond(FenbeRex.NativeCursorView* pThis)
	{
		return pThis;
	}

	/// <summary>
	/// Returns the list cursor pointer unchanged; IdentityCsASecond does the same.
	/// </summary>
	internal static unsafe FenbeRex.NativeListCursor2* IdentityCsA(FenbeRex.NativeListCursor2* pThis)
	{
		return pThis;
	}

	internal static unsafe FenbeRex.NativeListCursor2* IdentityCsASecond(FenbeRex.NativeListCursor2* pThis)
	{
		return pThis;
	}

	internal static unsafe void ClearInterfaceICrVAlt(FenbeRex.NativeHandleD* pThis, FenbeRex.InterfaceSet.InterfaceI* item)
	{
	}

	/// <summary>
	/// Returns the iterator pointer unchanged; IdentityCsGSecond does the same.
	/// </summary>
	internal static unsafe FenbeRex.NativeIteratorA* IdentityCsG(FenbeRex.NativeIteratorA* pThis)
	{
		return pThis;
	}

	internal static unsafe FenbeRex.NativeIteratorA* IdentityCsGSecond(FenbeRex.NativeIteratorA* pThis)
	{
		return pThis;
	}

	internal static unsafe void ClearInterfaceKCsbAlt(FenbeRex.NativeRangeHandleB* pThis, FenbeRex.InterfaceSet.InterfaceK* item)
	{
	}

	/// <summary>
	/// Same release through a as ReleaseDmsHandle.
	/// </summary>
	internal static unsafe void ReleaseDmsHandleAlt(FenbeRex.DmsOwner* pThis, FenbeRex.NativeBlock80Seq128* block)
	{
		a(block);
	}

	/// <summary>
	/// Same guarded crvo copy as CopyDmsHandle, with the owner typed as DmsArg.
	/// </summary>
	internal static unsafe void CopyDmsHandleWithArg(FenbeRex.DmsArg* pThis, FenbeRex.NativeBlock80Seq128* result, FenbeRex.NativeBlock80Seq128* p)
	{
		FenbeRex.NativeBlock80Seq128* saved = result;
		bool completed = false;
		try
		{
			if (result != null)
			{
				crvo(result, p);
			}
			completed = true;
		}
		finally
		{
			if (!completed)
			{
				NoOpPointerCopy((void*)saved, (void*)result);
			}
		}
	}

	/// <summary>
	/// Passes result and value to the two-argument a overload only when result is non-null, with
	/// the shared completed flag and finally guard.
	/// </summary>
	internal static unsafe void CopyInterfaceJPair(FenbeRex.InterfaceIdJ* pThis, FenbeRex.InterfaceSet.InterfaceJ* result, FenbeRex.InterfaceSet.InterfaceJ* value)
	{
		FenbeRex.InterfaceSet.InterfaceJ* saved = result;
		bool completed = false;
		try
		{
			if (result != null)
			{
				a(result, value);
			}
			completed = true;
		}
		finally
		{
			if (!completed)
			{
				NoOpPointerCopy((void*)saved, (void*)result);
			}
		}
	}

	/// <summary>
	/// Copies only the first eight bytes of value into pThis. ReadValueDqlPointer reads that word
	/// as an int pointer, so both structs end up pointing at the same int rather than holding
	/// separate copies.
	/// </summary>
	internal static unsafe FenbeRex.ValueDql* CopyValueDql(FenbeRex.ValueDql* pThis, FenbeRex.ValueDql* value)
	{
		*(long*)pThis = *(long*)value;
		return pThis;
	}

	/// <summary>
	/// Same leading-word copy as CopyValueDql.
	/// </summary>
	internal static unsafe FenbeRex.ValueDqm* CopyValueDqm(FenbeRex.ValueDqm* pThis, FenbeRex.ValueDqm* value)
	{
		*(long*)pThis = *(long*)value;
		return pThis;
	}

	/// <summary>
	/// Same leading-word copy; ReadValueDqnPointer reads this word as a ulong pointer.
	/// </summary>
	internal static unsafe FenbeRex.ValueDqn* CopyValueDqn(FenbeRex.ValueDqn* pThis, FenbeRex.ValueDqn* value)
	{
		*(long*)pThis = *(long*)value;
		return pThis;
	}

	/// <summary>
	/// Returns the ArcHandle pointer unchanged.
	/// </summary>
	internal static unsafe FenbeRex.ArcHandle* IdentityArcHandle(FenbeRex.ArcHandle* pThis)
	{
		return pThis;
	}

	internal static unsafe FenbeRex.NativeBlock80Seq128* IdentityDmsSecond(FenbeRex.NativeBlock80Seq128* pThis)
	{
		return pThis;
	}

	/// <summary>
	/// Same guarded crvo copy as CopyDmsHandle.
	/// </summary>
	internal static unsafe void CopyDmsHandleThird(FenbeRex.DmsOwner* pThis, FenbeRex.NativeBlock80Seq128* result, FenbeRex.NativeBlock80Seq128* p)
	{
		FenbeRex.NativeBlock80Seq128* saved = result;
		bool completed = false;
		try
		{
			if (result != null)
			{
				crvo(result, p);
			}
			completed = true;
		}
		finally
		{
			if (!completed)
			{
				NoOpPointerCopy((void*)saved, (void*)result);
			}
		}
	}

	internal static unsafe FenbeRex.InterfaceSet.InterfaceI* IdentityInterfaceIAlt(FenbeRex.InterfaceSet.InterfaceI* pThis)
	{
		return pThis;
	}

	internal static unsafe FenbeRex.InterfaceSet.InterfaceJ* IdentityInterfaceJAlt(FenbeRex.InterfaceSet.InterfaceJ* pThis)
	{
		return pThis;
	}

	/// <summary>
	/// Same guarded two-argument call as CopyInterfaceJPair.
	/// </summary>
	internal static unsafe void CopyInterfaceJPairAlt(FenbeRex.NativeHandleE* pThis, FenbeRex.InterfaceSet.InterfaceJ* result, FenbeRex.InterfaceSet.InterfaceJ* value)
	{
		FenbeRex.InterfaceSet.InterfaceJ* saved = result;
		bool completed = false;
		try
		{
			if (result != null)
			{
				a(result, value);
			}
			completed = true;
		}
		finally
		{
			if (!completed)
			{
				NoOpPointerCopy((void*)saved, (void*)result);
			}
		}
	}

	internal static unsafe FenbeRex.InterfaceSet.InterfaceK* IdentityInterfaceKAlt(FenbeRex.InterfaceSet.InterfaceK* pThis)
	{
		return pThis;
	}

	/// <summary>
	/// Reinterprets the pointer without copying, so writes through the returned ActionResult land
	/// in the ValueDql's own bytes.
	/// </summary>
	internal static unsafe FenbeRex.ActionResult* CastValueDqlToOutcome(FenbeRex.ValueDql* p0)
	{
		return (FenbeRex.ActionResult*)p0;
	}

	/// <summary>
	/// Same reinterpretation, for a ValueDqm.
	/// </summary>
	internal static unsafe FenbeRex.ActionResult* CastValueDqmToOutcome(FenbeRex.ValueDqm* p0)
	{
		return (FenbeRex.ActionResult*)p0;
	}

	/// <summary>
	/// Same reinterpretation, for a ValueDqn.
	/// </summary>
	internal static unsafe FenbeRex.ActionResult* CastValueDqnToOutcome(FenbeRex.ValueDqn* p0)
	{
		return (FenbeRex.ActionResult*)p0;
	}

	internal static unsafe int* IdentityIntPointer(int* pThis)
	{
		return pThis;
	}

	/// <summary>
	/// Same guarded crvo copy as CopyDmsHandle.
	/// </summary>
	internal static unsafe void CopyDmsHandleFourth(FenbeRex.DmsOwner* pThis, FenbeRex.NativeBlock80Seq128* result, FenbeRex.NativeBlock80Seq128* p)
	{
		FenbeRex.NativeBlock80Seq128* saved = result;
		bool completed = false;
		try
		{
			if (result != null)
			{
				crvo(result, p);
			}
			completed = true;
		}
		finally
		{
			if (!completed)
			{
				NoOpPointerCopy((void*)saved, (void*)result);
			}
		}
	}

	/// <summary>
	/// Same guarded two-argument call as CopyInterfaceJPair.
	/// </summary>
	internal static unsafe void CopyInterfaceJPairThird(FenbeRex.NativeHandleE* pThis, FenbeRex.InterfaceSet.InterfaceJ* result, FenbeRex.InterfaceSet.InterfaceJ* value)
	{
		FenbeRex.InterfaceSet.InterfaceJ* saved = result;
		bool completed = false;
		try
		{
			if (result != null)
			{
				a(result, value);
			}
			completed = true;
		}
		finally
		{
			if (!completed)
			{
				NoOpPointerCopy((void*)saved, (void*)result);
			}
		}
	}

	internal static unsafe FenbeRex.ValueDql* IdentityValueDql(FenbeRex.ValueDql* result)
	{
		return result;
	}

	/// <summary>
	/// Reads the leading eight bytes as an int pointer: the word that CopyValueDql copies and
	/// CastValueDqlToOutcome exposes.
	/// </summary>
	internal static unsafe int* ReadValueDqlPointer(FenbeRex.ValueDql* p0)
	{
		return *(int**)p0;
	}

	internal static unsafe FenbeRex.ValueDqm* IdentityValueDqm(FenbeRex.ValueDqm* result)
	{
		return result;
	}

	/// <summary>
	/// Reads the leading word of a ValueDqm as an int pointer.
	/// </summary>
	internal static unsafe int* ReadValueDqmPointer(FenbeRex.ValueDqm* p0)
	{
		return *(int**)p0;
	}

	internal static unsafe FenbeRex.ValueDqn* IdentityValueDqn(FenbeRex.ValueDqn* result)
	{
		return result;
	}

	/// <summary>
	/// Reads the leading word of a ValueDqn as a ulong pointer.
	/// </summary>
	internal static unsafe ulong* ReadValueDqnPointer(FenbeRex.ValueDqn* p0)
	{
		return *(ulong**)p0;
	}

	/// <summary>
	/// Calls cxyg before setting gxn, so gxn becomes true only if cxyg returns normally; an
	/// exception leaves the flag as it was. InitializeFlagB repeats the same two steps.
	/// </summary>
	internal static unsafe void InitializeFlagA()
	{
		cxyg();
		gxn = true;
	}

	/// <summary>
	/// Copies the current value of bgaw into bfwu; later changes to bgaw are not seen until this
	/// runs again.
	/// </summary>
	internal static void SyncBfwu()
	{
		bfwu = bgaw;
	}

	/// <summary>
	/// Copies the current value of bfzy into bfuo once; it does not track later changes.
	/// </summary>
	internal static void SyncBfuo()
	{
		bfuo = bfzy;
	}

	/// <summary>
	/// Reads a 64-bit value from the address held in cnuw, which must point at readable memory.
	/// LoadBhkz reads the same address.
	/// </summary>
	internal static unsafe void LoadBgkb()
	{
		bgkb = *(long*)cnuw;
	}

	/// <summary>
	/// Adds i*16 to the base pointer stored at the start of pThis; for a base of 0x1000 and i of 3
	/// the result is 0x1030. The index is not checked, so i must lie inside the array.
	/// </summary>
	internal static unsafe FenbeRex.ElementRefZK* ComputeElementAddressZK(FenbeRex.ArrayOwnerAyt* pThis, ulong i)
	{
		return (FenbeRex.ElementRefZK*)((long)(i * 16) + *(long*)pThis);
	}

	/// <summary>
	/// Stores the new handle's raw value in the first eight bytes of the holder. The handle stays
	/// allocated until FreeGcHandle is called.
	/// </summary>
	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal static unsafe FenbeRex.GcHandleHolder* AllocateGcHandle(FenbeRex.GcHandleHolder* pThis)
	{
		// GCHandle.Alloc(null) creates a Normal handle with no target yet; SetGcHandleTarget fills
		// it later.
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
		*(void**)pThis = intPtr.ToPointer();
		return pThis;
	}

	/// <summary>
	/// Rebuilds the GCHandle from the stored word, frees it, then zeroes the word. After this the
	/// holder must not be read or freed again, because converting a zero value back to a GCHandle
	/// throws InvalidOperationException.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void FreeGcHandle(FenbeRex.GcHandleHolder* pThis)
	{
		IntPtr intPtr = new IntPtr(*(long*)pThis);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		*(long*)pThis = 0L;
	}

	/// <summary>
	/// The holder must already contain a live handle from AllocateGcHandle. Once set, the handle
	/// keeps value reachable by the GC until it is freed or given another target.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe FenbeRex.GcHandleHolder* SetGcHandleTarget(FenbeRex.GcHandleHolder* pThis, CManagedLFRAExporter value)
	{
		IntPtr intPtr = new IntPtr(*(long*)pThis);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Target = value;
		return pThis;
	}

	/// <summary>
	/// Returns null when no target was set, and throws InvalidCastException if the target is not a
	/// CManagedLFRAExporter. GetGcHandleTargetAlt behaves identically.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe CManagedLFRAExporter GetGcHandleTarget(FenbeRex.GcHandleHolder* pThis)
	{
		IntPtr intPtr = new IntPtr(*(long*)pThis);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (CManagedLFRAExporter)gCHandle.Target;
	}

	[SecuritySafeCritical]
	internal static unsafe CManagedLFRAExporter GetGcHandleTargetAlt(FenbeRex.GcHandleHolder* pThis)
	{
		IntPtr intPtr = new IntPtr(*(long*)pThis);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (CManagedLFRAExporter)gCHandle.Target;
	}

	/// <summary>
	/// Same addressing as ComputeElementAddressZK with a 56-byte stride; for a base of 0x2000 and i
	/// of 2 the result is 0x2070.
	/// </summary>
	internal static unsafe FenbeRex.ElementRefBww* ComputeElementAddressBww(FenbeRex.ArrayBaseBte* pThis, ulong i)
	{
		return (FenbeRex.ElementRefBww*)((long)(i * 56) + *(long*)pThis);
	}

	/// <summary>
	/// The source comes first and the target second, the reverse of the other copy helpers. Only
	/// the leading address word is copied.
	/// </summary>
	internal static unsafe FenbeRex.IteratorCsI* CopyIteratorFromSource(FenbeRex.SourceCsH* source, FenbeRex.IteratorCsI* target)
	{
		*(long*)target = *(long*)source;
		return target;
	}

	/// <summary>
	/// Returns the iterator's current position, its leading word, typed as an ArrayBaseBte pointer.
	/// </summary>
	internal static unsafe FenbeRex.ArrayBaseBte* GetArrayBaseFromIterator(FenbeRex.IteratorCsI* pThis)
	{
		return *(FenbeRex.ArrayBaseBte**)pThis;
	}

	/// <summary>
	/// Two iterators differ exactly when their stored addresses differ; only the first eight bytes
	/// are compared. MarshalAs U1 returns the bool to native callers as one byte.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsNotEqualIteratorJ(FenbeRex.IteratorCsJ* pThis, FenbeRex.IteratorCsJ* other)
	{
		return *(long*)pThis != *(long*)other;
	}

	/// <summary>
	/// Returns the stored position as a NativeEntry pointer.
	/// </summary>
	internal static unsafe FenbeRex.NativeEntry* GetEntryFromIteratorET(FenbeRex.NativeBlock04* pThis)
	{
		return *(FenbeRex.NativeEntry**)pThis;
	}

	/// <summary>
	/// Compares only the leading address word, as IsNotEqualIteratorJ does.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsNotEqualIteratorET(FenbeRex.NativeBlock04* pThis, FenbeRex.NativeBlock04* other)
	{
		return *(long*)pThis != *(long*)other;
	}

	/// <summary>
	/// Sets the iterator's position to value and returns the iterator for chaining.
	/// </summary>
	internal static unsafe FenbeRex.IteratorCsI* StoreIteratorPointer(FenbeRex.IteratorCsI* pThis, FenbeRex.ArrayBaseBte* value, FenbeRex.ArrayTag* subscriber)
	{
		*(FenbeRex.ArrayBaseBte**)pThis = value;
		return pThis;
	}

	/// <summary>
	/// Moves the stored address forward by 24 bytes, so 0x1000 becomes 0x1018. It returns pThis, so
	/// stepping and reading can be combined in one expression.
	/// </summary>
	internal static unsafe FenbeRex.IteratorCsI* AdvanceIteratorCsI(FenbeRex.IteratorCsI* pThis)
	{
		*(long*)pThis = *(long*)pThis + 24;
		return pThis;
	}

	/// <summary>
	/// Returns the position stored in an IteratorCsJ.
	/// </summary>
	internal static unsafe FenbeRex.ArrayBaseBte* GetArrayBaseFromIteratorJ(FenbeRex.IteratorCsJ* pThis)
	{
		return *(FenbeRex.ArrayBaseBte**)pThis;
	}

	/// <summary>
	/// The equality counterpart of IsNotEqualIteratorJ; for the same pair the two always give
	/// opposite results.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsEqualIteratorJ(FenbeRex.IteratorCsJ* pThis, FenbeRex.IteratorCsJ* other)
	{
		return *(long*)pThis == *(long*)other;
	}

	/// <summary>
	/// Steps the stored address by 8 bytes, so 0x1000 becomes 0x1008.
	/// </summary>
	internal static unsafe FenbeRex.NativeBlock04* AdvanceIteratorET(FenbeRex.NativeBlock04* pThis)
	{
		*(long*)pThis = *(long*)pThis + 8;
		return pThis;
	}

	/// <summary>
	/// Equality on the leading address word, the opposite of IsNotEqualIteratorET.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsEqualIteratorET(FenbeRex.NativeBlock04* pThis, FenbeRex.NativeBlock04* other)
	{
		return *(long*)pThis == *(long*)other;
	}

	/// <summary>
	/// Sets the IteratorCsJ position to value and returns it.
	/// </summary>
	internal static unsafe FenbeRex.IteratorCsJ* StoreIteratorJPointer(FenbeRex.IteratorCsJ* pThis, FenbeRex.ArrayBaseBte* value, FenbeRex.ArrayTag* subscriber)
	{
		*(FenbeRex.ArrayBaseBte**)pThis = value;
		return pThis;
	}

	/// <summary>
	/// Same 24-byte step as AdvanceIteratorCsI.
	/// </summary>
	internal static unsafe FenbeRex.IteratorCsJ* AdvanceIteratorCsJ(FenbeRex.IteratorCsJ* pThis)
	{
		*(long*)pThis = *(long*)pThis + 24;
		return pThis;
	}

	internal static unsafe void ClearIteratorJPair(FenbeRex.IteratorCsJ* pThis, FenbeRex.IteratorCsJ* other)
	{
	}

	internal static int ReturnZero2()
	{
		return 0;
	}

	/// <summary>
	/// Same steps as InitializeFlagA, setting the same gxn flag after cxyg returns.
	/// </summary>
	internal static unsafe void InitializeFlagB()
	{
		cxyg();
		gxn = true;
	}

	/// <summary>
	/// Takes a one-time copy of bhbo into bgxm.
	/// </summary>
	internal static void SyncBgxm()
	{
		bgxm = bhbo;
	}

	/// <summary>
	/// Takes a one-time copy of bhaq into bgvh.
	/// </summary>
	internal static void SyncBgvh()
	{
		bgvh = bhaq;
	}

	/// <summary>
	/// Reads a 64-bit value from the address in cnuw into bhkz, the same source LoadBgkb reads.
	/// </summary>
	internal static unsafe void LoadBhkz()
	{
		bhkz = *(long*)cnuw;
	}
}
