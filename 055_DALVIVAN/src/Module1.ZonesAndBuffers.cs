/*
 * Native imports and small pointer helpers that treat native structures as 64-bit slots. Most
 * helpers read or write the first eight bytes of a structure, or add a fixed offset to the address
 * stored there. Allocation helpers cap the element count so that count times element size fits in
 * a ulong, then call @new; if no block comes back they call cpar and return null. Release helpers
 * pass the block's start address to the imported delete. GCHandle helpers keep a managed Color or
 * delegate reachable from a native slot: allocate the handle first, then set or read its Target,
 * then free it last.
 */
using FenbeRex;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Security;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

#pragma warning disable CS0109

internal partial class Module1
{
	#region 
	/// <summary>
	/// Imported cdecl entry that turns a NativeCharSource pointer into a char pointer.
	/// IsElementLess passes that result straight to coxq. Because SetLastError is set,
	/// Marshal.GetLastWin32Error reflects this call when read right after it.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe extern static char* coxj(NativeCharSource* p0);
	
	/// <summary>
	/// Imported cdecl entry that takes an entry and a char pointer and returns an Int32.
	/// IsElementLess reads only its sign: a negative result means "less".
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe extern static Int32 coxq(NativeEntry* p0, char* p1);
	
	/// <summary>
	/// Imported release routine that the Release* and Free* helpers below all call. Each pointer
	/// handed to it is a block start, such as the result of the Alloc* helpers, and must be handed
	/// over only once.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe extern static void delete(void* p0);
	
	/// <summary>
	/// Imported routine with no arguments and no result. The Alloc* helpers call it only when they
	/// end up with a null block, and return null right after it.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static void cpar();

	#endregion

	#region 
	/// <summary>
	/// Allocates a GCHandle with no target and stores its IntPtr value as a long in the slot's
	/// first eight bytes. The slot then holds only an opaque number; SetHandleColor fills in the
	/// object later, and FreeHandle must run exactly once to release it.
	/// </summary>
	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal unsafe static HandleSlot* AllocHandle(HandleSlot* slot)
	{
		GCHandle gCHandle = GCHandle.Alloc(null);
		*(long*)slot = (long)(IntPtr)gCHandle;
		return slot;
	}
	/// <summary>
	/// Rebuilds the GCHandle from the long stored in the slot, frees it, and then zeroes the slot.
	/// After this the slot no longer names a handle, so SetHandleColor must not be called on it
	/// again until AllocHandle runs.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void FreeHandle(HandleSlot* slot)
	{
		GCHandle gCHandle = (GCHandle)new IntPtr(*(long*)slot);
		gCHandle.Free();
		*(long*)slot = 0L;
	}
	/// <summary>
	/// Boxes the Color into the handle's Target. The handle stays the same; only the object it
	/// keeps alive changes, so a native holder of the slot sees the new value at once.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static HandleSlot* SetHandleColor(HandleSlot* slot, Color color)
	{
		GCHandle gCHandle = (GCHandle)new IntPtr(*(long*)slot);
		gCHandle.Target = color;
		return slot;
	}
	/// <summary>
	/// Reads the pointer stored in the cell and returns that address plus 32 bytes, not the value
	/// found there. For example, if the cell holds 0x1000, the result is 0x1020.
	/// </summary>
	internal unsafe static DataView* GetDataPointer(NativeCell2* cell)
	{
		return (DataView*)(*(long*)cell + 32L);
	}
	/// <summary>
	/// Hands the cell to a, viewed as a NativeHeader2, and returns the same cell so the call can be
	/// chained.
	/// </summary>
	internal unsafe static NativeCell2* ClearPointerPair(NativeCell2* cell)
	{
		Module1.a((NativeHeader2*)cell);
		return cell;
	}
	/// <summary>
	/// Compares only the first 64-bit word of each cell, so two cells holding the same pointer
	/// count as equal whatever else they contain.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool NotEqualPointerPair(NativeCell2* left, NativeCell2* right)
	{
		return *(long*)left != *(long*)right;
	}
	/// <summary>
	/// Copies one 8-byte value from source to target; any bytes beyond the first eight are left
	/// alone.
	/// </summary>
	internal unsafe static cBp* CopyBtbValue(BtbHandle* source, cBp* target)
	{
		*(long*)target = *(long*)source;
		return target;
	}
	/// <summary>
	/// Forwards to a with a fixed false flag and afaf, filling target from the header seen as a
	/// CollectionBase2, and returns target.
	/// </summary>
	internal unsafe static RangeTarget* InitCollectionFromHeader(czH* header, RangeTarget* target, BlockRef** slots)
	{
		Module1.a((CollectionBase2*)header, target, false, slots, afaf);
		return target;
	}
	internal unsafe static NativeBlock18* CopyCollectionValue(CollectionBase2* source, NativeBlock18* target)
	{
		*(long*)target = *(long*)source;
		return target;
	}
	/// <summary>
	/// Returns the stored pointer itself, the element the cursor currently points at.
	/// </summary>
	internal unsafe static NativeBlock02* ReadCursorValue(CursorRef* cursor)
	{
		return (NativeBlock02*)(*(long*)cursor);
	}
	/// <summary>
	/// Moves the stored pointer forward by eight bytes, one pointer-sized step. A cursor at 0x2000
	/// moves to 0x2008; its end is found by comparing with NotEqualCursor or EqualCursor.
	/// </summary>
	internal unsafe static CursorRef* AdvanceCursor(CursorRef* cursor)
	{
		*(long*)cursor += 8L;
		return cursor;
	}
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool NotEqualCursor(CursorRef* left, CursorRef* right)
	{
		return *(long*)left != *(long*)right;
	}
	/// <summary>
	/// Like GetDataPointer, this returns the stored pointer plus 32 bytes, here typed as an array
	/// of BlockRef pointers.
	/// </summary>
	internal unsafe static BlockRef** GetZVArray(NativeBlock18* block)
	{
		return (BlockRef**)(*(long*)block + 32L);
	}
	/// <summary>
	/// Deletes the block whose address sits in the owner's first eight bytes. The owner still holds
	/// that address afterwards, so it must not be released or dereferenced again. The other
	/// Release* owner helpers follow the same pattern.
	/// </summary>
	internal unsafe static void ReleaseBv(cBv* owner)
	{
		Module1.delete((void*)(*(long*)owner));
	}
	internal unsafe static void ReleaseBw(cBw* owner)
	{
		Module1.delete((void*)(*(long*)owner));
	}
	internal unsafe static void ReleaseBx(cBx* owner)
	{
		Module1.delete((void*)(*(long*)owner));
	}
	internal unsafe static void ReleaseBB(cBB* owner)
	{
		Module1.delete((void*)(*(long*)owner));
	}
	internal unsafe static void ReleaseBC(cBC* owner)
	{
		Module1.delete((void*)(*(long*)owner));
	}
	/// <summary>
	/// Uses coxj to turn right into a char pointer, then checks coxq(left, that) for a negative
	/// result. A zero or positive result gives false, so equal elements are not "less" and the test
	/// works as a strict ordering.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsElementLess(FrameLink* comparer, NativeEntry* left, NativeEntry* right)
	{
		return (Module1.coxq(left, Module1.coxj((NativeCharSource*)right)) < 0L) ? true : false;
	}
	/// <summary>
	/// Returns its argument unchanged. The Identity*, Select* and PassThrough* helpers below work
	/// the same way: they give back one of their arguments and ignore the rest.
	/// </summary>
	internal unsafe static cBD* PassThroughCbd(cBD* value)
	{
		return value;
	}
	internal unsafe static cBF* SelectCbf(cBE* owner, cBF* value)
	{
		return value;
	}
	/// <summary>
	/// Does nothing with the owner or the range; it only exists so calls to it have a target. The
	/// other NoOp* helpers are empty in the same way.
	/// </summary>
	internal unsafe static void NoOpDoublePair(EleventhSource* owner, double* first, double* last)
	{
	}
	internal unsafe static DoubleCell* IdentityDoubleCell(DoubleCell* value)
	{
		return value;
	}
	internal unsafe static cBI* IdentityCbi(cBI* value)
	{
		return value;
	}
	internal unsafe static cBK* IdentityCbk(cBK* value)
	{
		return value;
	}
	internal unsafe static cBM* IdentityCbm(cBM* value)
	{
		return value;
	}
	internal unsafe static NativeHandle4* CopyCywToHandle(cyw* source, NativeHandle4* target)
	{
		*(long*)target = *(long*)source;
		return target;
	}
	internal unsafe static ZoneRef* IdentityZoneRef(ZoneRef* value)
	{
		return value;
	}
	internal unsafe static NativeBinding3* SelectBinding(cBR* owner, NativeBinding3* value)
	{
		return value;
	}
	internal unsafe static NativeBinding3* SelectSecondBinding(NativeBinding3* first, NativeBinding3* second)
	{
		return second;
	}
	/// <summary>
	/// Stores the pointer returned by a(header, entry) as a long in the target's first eight bytes,
	/// then returns target.
	/// </summary>
	internal unsafe static NativeBlock137* StoreCollectionEntry(CollectionHeader* header, NativeBlock137* target, NativeBlock02* entry)
	{
		*(long*)target = (long)Module1.a(header, entry);
		return target;
	}
	/// <summary>
	/// Returns the pointer stored in the header. GetItemsSecond and GetItemsTail return that same
	/// address plus 8 and plus 16, which are three consecutive 8-byte slots of the pointed-to
	/// block, not the values held in them.
	/// </summary>
	internal unsafe static ItemRef3** GetItemsHead(CollectionHeader* header)
	{
		return (ItemRef3**)(*(long*)header);
	}
	/// <summary>
	/// Offset 16 places this slot two pointer widths after GetItemsHead, e.g. a block at 0x3000
	/// gives 0x3010.
	/// </summary>
	internal unsafe static ItemRef3** GetItemsTail(CollectionHeader* header)
	{
		return (ItemRef3**)(*(long*)header + 16L);
	}
	internal unsafe static ItemRef3** GetItemsSecond(CollectionHeader* header)
	{
		return (ItemRef3**)(*(long*)header + 8L);
	}
	internal unsafe static Handle* SelectHandle(cBv* owner, Handle* value)
	{
		return value;
	}
	internal unsafe static cCa* IdentityCca(cCa* value)
	{
		return value;
	}
	internal unsafe static void ReleaseCc(cCc* owner)
	{
		Module1.delete((void*)(*(long*)owner));
	}
	internal unsafe static cCe* IdentityCce(cCe* value)
	{
		return value;
	}
	internal unsafe static void ReleaseCf(cCf* owner)
	{
		Module1.delete((void*)(*(long*)owner));
	}
	/// <summary>
	/// Same pattern as AllocHandle, but for a DelegateHandle slot. GetDelegateTarget reads the
	/// handle back, and FreeDelegateHandle must end its life.
	/// </summary>
	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal unsafe static DelegateHandle* AllocDelegateHandle(DelegateHandle* slot)
	{
		GCHandle gCHandle = GCHandle.Alloc(null);
		*(long*)slot = (long)(IntPtr)gCHandle;
		return slot;
	}
	/// <summary>
	/// Frees the handle and writes zero into the slot, so the delegate it held can be collected
	/// once nothing else refers to it.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void FreeDelegateHandle(DelegateHandle* slot)
	{
		GCHandle gCHandle = (GCHandle)new IntPtr(*(long*)slot);
		gCHandle.Free();
		*(long*)slot = 0L;
	}
	/// <summary>
	/// Rebuilds the handle from the slot and casts its Target to delegate_proxy_type. The cast
	/// fails if a different object type was stored, and the result is null while no target is set.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static DeviceParametersGridBase.delegate_proxy_type GetDelegateTarget(DelegateHandle* slot)
	{
		GCHandle gCHandle = (GCHandle)new IntPtr(*(long*)slot);
		return (DeviceParametersGridBase.delegate_proxy_type)gCHandle.Target;
	}
	/// <summary>
	/// Same steps as GetDelegateTarget: both read the live Target, so both return the same delegate
	/// instance.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static DeviceParametersGridBase.delegate_proxy_type GetDelegateTargetCopy(DelegateHandle* slot)
	{
		GCHandle gCHandle = (GCHandle)new IntPtr(*(long*)slot);
		return (DeviceParametersGridBase.delegate_proxy_type)gCHandle.Target;
	}
	/// <summary>
	/// Equality on the first 64-bit word only; it is the exact opposite of NotEqualPointerPair.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool EqualPointerPair(NativeCell2* left, NativeCell2* right)
	{
		return (*(long*)left == *(long*)right) ? true : false;
	}
	internal unsafe static ItemRef3* GetPairItem(NativeHeader2* header)
	{
		return (ItemRef3*)(*(long*)header);
	}
	/// <summary>
	/// Writes the item's address into the target's first eight bytes; the tag argument does not
	/// change what is stored.
	/// </summary>
	internal unsafe static NativeBlock137* SetItemRefTarget(NativeBlock137* target, ItemRef3* item, cCd* tag)
	{
		*(long*)target = (long)item;
		return target;
	}
	internal unsafe static void NoOp(void* value)
	{
	}
	/// <summary>
	/// Same forwarding as InitCollectionFromHeader, but it takes the collection directly with no
	/// cast.
	/// </summary>
	internal unsafe static RangeTarget* InitRangeFromCollection(CollectionBase2* collection, RangeTarget* target, BlockRef** slots)
	{
		Module1.a(collection, target, false, slots, afaf);
		return target;
	}
	internal unsafe static AtdValue** GetCollectionHead(CollectionBase2* collection)
	{
		return (AtdValue**)(*(long*)collection);
	}
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool EqualCursor(CursorRef* left, CursorRef* right)
	{
		return (*(long*)left == *(long*)right) ? true : false;
	}
	/// <summary>
	/// Points the cursor at a block by writing the block's address into its first eight bytes.
	/// SetCursorRef does the same for a CursorRef.
	/// </summary>
	internal unsafe static cBp* SetBlockCursor(cBp* cursor, NativeBlock02* block, ArrayTag* tag)
	{
		*(long*)cursor = (long)block;
		return cursor;
	}
	internal unsafe static void NoOpFloatPair(NativeBufferHeader* owner, float* first, float* last)
	{
	}
	internal unsafe static FloatBuffer* IdentityFloatBuffer(FloatBuffer* value)
	{
		return value;
	}
	internal unsafe static FloatOwner* SelectFloatOwner(bRI* owner, FloatOwner* value)
	{
		return value;
	}
	/// <summary>
	/// Releases the buffer through its start address with a single delete, whatever count is given.
	/// The other Free*Buffer helpers take the same steps.
	/// </summary>
	internal unsafe static void FreeFloatOwnerBuffer(FloatOwner* owner, float* buffer, ulong count)
	{
		Module1.delete(buffer);
	}
	internal unsafe static cBF* IdentityCbf(cBF* value)
	{
		return value;
	}
	internal unsafe static void FreeCbfBuffer(cBF* owner, cvZ* buffer, ulong count)
	{
		Module1.delete(buffer);
	}
	internal unsafe static NativeArray* SelectNativeArray(cBH* owner, NativeArray* value)
	{
		return value;
	}
	internal unsafe static void FreeNativeArrayBuffer(NativeArray* owner, double* buffer, ulong count)
	{
		Module1.delete(buffer);
	}
	internal unsafe static cCz* SelectCcz(cBJ* owner, cCz* value)
	{
		return value;
	}
	internal unsafe static void FreeCczBuffer(cCz* owner, cCy* buffer, ulong count)
	{
		Module1.delete(buffer);
	}
	internal unsafe static cCC* SelectCcc(cBL* owner, cCC* value)
	{
		return value;
	}
	internal unsafe static void FreeCccBuffer(cCC* owner, cCB* buffer, ulong count)
	{
		Module1.delete(buffer);
	}
	internal unsafe static cCF* SelectCcf(cBN* owner, cCF* value)
	{
		return value;
	}
	internal unsafe static void FreeCcfBuffer(cCF* owner, cCE* buffer, ulong count)
	{
		Module1.delete(buffer);
	}
	/// <summary>
	/// Returns the same ceiling the 24-byte allocators test before multiplying. 768614336404564650
	/// × 24 = 18446744073709551600, which is still below ulong.MaxValue.
	/// </summary>
	internal unsafe static ulong MaxCountCyw(cyw* owner)
	{
		return 768614336404564650uL;
	}
	internal unsafe static NativeBinding3* IdentityBinding(NativeBinding3* value)
	{
		return value;
	}
	internal unsafe static NativeBinding3* BindingFromZone(NativeBinding3* binding, ZoneRef* zone)
	{
		return binding;
	}
	internal unsafe static EleventhSource* AllocZoneBuffer(NativeBinding3* owner, ulong count)
	{
		if (count == 0uL)
		{
			return null;
		}
		void* result = null;
		// The cap keeps count * 24 from wrapping. Above it, result stays null and the failure path
		// runs, so a wrapped and too-small size is never requested.
		if (count <= 768614336404564650uL)
		{
			result = Module1.@new(count * 24uL);
		}
		// Reached both when @new yields null and when the count exceeds the cap. cpar runs, and
		// the caller still receives null, so callers must check the result.
		if (result == null)
		{
			Module1.cpar();
			return null;
		}
		return (EleventhSource*)result;
	}
	internal unsafe static void ReleaseZoneMemory(NativeBinding3* owner, EleventhSource* buffer, ulong count)
	{
		Module1.delete(buffer);
	}
	internal unsafe static ZoneRef* PickFirstZoneRef(ZoneRef* first, ZoneRef* second)
	{
		return first;
	}
	internal unsafe static NativeBlock02* ViewAsBlock(CollectionHeader* header, DataView* view)
	{
		return (NativeBlock02*)view;
	}
	internal unsafe static void ReleaseCcItem(cCc* owner, ItemRef3* item)
	{
		Module1.delete(item);
	}
	internal unsafe static ItemBuffer* SelectItemBuffer(cCc* owner, ItemBuffer* value)
	{
		return value;
	}
	internal unsafe static void FreeItemBuffer(ItemBuffer* owner, ItemRef3* buffer, ulong count)
	{
		Module1.delete(buffer);
	}
	internal unsafe static ItemRef3** AsItemRefSlots(ItemRef3* value)
	{
		return (ItemRef3**)value;
	}
	internal unsafe static NativeSlot2* CopySequenceHead(NativeSequence* source, NativeSlot2* target)
	{
		*(long*)target = *(long*)source;
		return target;
	}
	internal unsafe static void ReleaseCfNode(cCf* owner, NativeIndexRef* node)
	{
		Module1.delete(node);
	}
	internal unsafe static NativeCell2* SetCellItem(NativeCell2* cell, ItemRef3* item, cCd* tag)
	{
		*(long*)cell = (long)item;
		return cell;
	}
	internal unsafe static CursorRef* SetCursorRef(CursorRef* cursor, NativeBlock02* block, ArrayTag* tag)
	{
		*(long*)cursor = (long)block;
		return cursor;
	}
	internal unsafe static void NoOpCursorPair(CursorRef* left, CursorRef* right)
	{
	}
	internal unsafe static NativeHandle4* SetHandleSource(NativeHandle4* handle, EleventhSource* source, ArrayTag* tag)
	{
		*(long*)handle = (long)source;
		return handle;
	}
	internal unsafe static void FreeFloatBufferBlock(FloatBuffer* owner, float* buffer, ulong count)
	{
		Module1.delete(buffer);
	}
	internal unsafe static FloatOwner* IdentityFloatOwner(FloatOwner* value)
	{
		return value;
	}
	internal unsafe static void FreeCbdBuffer(cBD* owner, cvZ* buffer, ulong count)
	{
		Module1.delete(buffer);
	}
	internal unsafe static void FreeDoubleCellBuffer(DoubleCell* owner, double* buffer, ulong count)
	{
		Module1.delete(buffer);
	}
	internal unsafe static NativeArray* IdentityNativeArray(NativeArray* value)
	{
		return value;
	}
	internal unsafe static void FreeCbiBuffer(cBI* owner, cCy* buffer, ulong count)
	{
		Module1.delete(buffer);
	}
	internal unsafe static cCz* IdentityCcz(cCz* value)
	{
		return value;
	}
	internal unsafe static void FreeCbkBuffer(cBK* owner, cCB* buffer, ulong count)
	{
		Module1.delete(buffer);
	}
	internal unsafe static cCC* IdentityCcc(cCC* value)
	{
		return value;
	}
	internal unsafe static void FreeCbmBuffer(cBM* owner, cCE* buffer, ulong count)
	{
		Module1.delete(buffer);
	}
	internal unsafe static cCF* IdentityCcf(cCF* value)
	{
		return value;
	}
	internal unsafe static ZoneRef* PickSecondZoneRef(ZoneRef* first, ZoneRef* second)
	{
		return second;
	}
	[SpecialName]
	internal unsafe static ZoneRef* AssignZoneRef(ZoneRef* target, ZoneRef* source)
	{
		return target;
	}
	internal unsafe static void ReleaseZoneMemoryQ(ZoneRef* owner, EleventhSource* buffer, ulong count)
	{
		Module1.delete(buffer);
	}
	/// <summary>
	/// Same steps as AllocZoneBuffer with a ZoneRef owner: 0 gives null, over the cap gives cpar
	/// then null, and otherwise the block holds count × 24 bytes, e.g. 4 elements give 96 bytes.
	/// </summary>
	internal unsafe static EleventhSource* AllocZoneMemory(ZoneRef* owner, ulong count)
	{
		if (count == 0uL)
		{
			return null;
		}
		void* result = null;
		if (count <= 768614336404564650uL)
		{
			result = Module1.@new(count * 24uL);
		}
		if (result == null)
		{
			Module1.cpar();
			return null;
		}
		return (EleventhSource*)result;
	}
	internal unsafe static ulong MaxZoneCount(NativeBinding3* owner)
	{
		return 768614336404564650uL;
	}
	internal unsafe static ItemBuffer* IdentityItemBuffer(ItemBuffer* value)
	{
		return value;
	}
	internal unsafe static void ReleaseItemBuffer(ItemAllocator* owner, ItemRef3* buffer, ulong count)
	{
		Module1.delete(buffer);
	}
	internal unsafe static NativeIndexRef** GetNodesHead(NativeSequence* sequence)
	{
		return (NativeIndexRef**)(*(long*)sequence);
	}
	internal unsafe static NativeTable2* SelectNativeTable(cCf* owner, NativeTable2* value)
	{
		return value;
	}
	internal unsafe static void ReleaseNodeBuffer(NativeTable2* owner, NativeIndexRef* buffer, ulong count)
	{
		Module1.delete(buffer);
	}
	internal unsafe static NativeIndexRef** AsIndexRefSlots(NativeIndexRef* value)
	{
		return (NativeIndexRef**)value;
	}
	internal unsafe static NativeHeader2* SetHeaderItem(NativeHeader2* header, ItemRef3* item, cCd* tag)
	{
		*(long*)header = (long)item;
		return header;
	}
	internal unsafe static NativeSlot2* SetSlotIndex(NativeSlot2* slot, NativeIndexRef* index, cDu* tag)
	{
		*(long*)slot = (long)index;
		return slot;
	}
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool EntryEquals(NativeEntry2* left, NativeEntry2* right)
	{
		return (*(long*)left == *(long*)right) ? true : false;
	}
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool EntryNotEquals(NativeEntry2* left, NativeEntry2* right)
	{
		return *(long*)left != *(long*)right;
	}
	/// <summary>
	/// Same ceiling as MaxCountCyw, so a size check here and the allocator's own check agree.
	/// </summary>
	internal unsafe static ulong MaxZoneCountQ(ZoneRef* owner)
	{
		return 768614336404564650uL;
	}
	internal unsafe static ItemAllocator* IdentityItemAllocator(ItemAllocator* value)
	{
		return value;
	}
	internal unsafe static NativeIndexRef** GetNodesPlus16(NativeSequence* sequence)
	{
		return (NativeIndexRef**)(*(long*)sequence + 16L);
	}
	internal unsafe static NativeIndexRef** GetNodesPlus8(NativeSequence* sequence)
	{
		return (NativeIndexRef**)(*(long*)sequence + 8L);
	}
	internal unsafe static NativeTable2* IdentityNativeTable(NativeTable2* value)
	{
		return value;
	}
	internal unsafe static void ReleaseNodeBufferC(NativeIndex2* owner, NativeIndexRef* buffer, ulong count)
	{
		Module1.delete(buffer);
	}
	internal unsafe static NativeEntry2* SetEntryIndex(NativeEntry2* entry, NativeIndexRef* index, cDu* tag)
	{
		*(long*)entry = (long)index;
		return entry;
	}
	internal unsafe static NativeEntry2* ResetEntry(NativeEntry2* entry)
	{
		Module1.dbsj((NativeRecord2*)entry);
		return entry;
	}
	internal unsafe static NativeIndexRef* ReadRecordIndex(NativeRecord2* record)
	{
		return (NativeIndexRef*)(*(long*)record);
	}
	/// <summary>
	/// Returns the stored pointer plus 16; GetCollectionPlus8 and GetCollectionHead give the slots
	/// at +8 and +0 of the same block.
	/// </summary>
	internal unsafe static AtdValue** GetCollectionPlus16(CollectionBase2* collection)
	{
		return (AtdValue**)(*(long*)collection + 16L);
	}
	internal unsafe static AtdValue** GetCollectionPlus8(CollectionBase2* collection)
	{
		return (AtdValue**)(*(long*)collection + 8L);
	}
	internal unsafe static ulong MaxZoneCountRa(ZoneRef* owner)
	{
		return 768614336404564650uL;
	}
	internal unsafe static NativeIndex2* IdentityNativeIndex(NativeIndex2* value)
	{
		return value;
	}
	internal unsafe static NativeRecord2* SetRecordIndex(NativeRecord2* record, NativeIndexRef* index, cDu* tag)
	{
		*(long*)record = (long)index;
		return record;
	}
	/// <summary>
	/// Allocates 88-byte items. The cap 209622091746699450 × 88 = 18446744073709551600 fits in a
	/// ulong, so the product cannot wrap; 3 items request 264 bytes.
	/// </summary>
	internal unsafe static ItemRef3* AllocItemRefs(ItemBuffer* owner, ulong count)
	{
		if (count == 0uL)
		{
			return null;
		}
		void* result = null;
		// Any count above the cap skips @new and falls through to cpar and a null result.
		if (count <= 209622091746699450uL)
		{
			result = Module1.@new(count * 88uL);
		}
		if (result == null)
		{
			Module1.cpar();
			return null;
		}
		return (ItemRef3*)result;
	}
	/// <summary>
	/// Allocates 64-byte nodes. The cap 288230376151711743 × 64 = 18446744073709551552 keeps the
	/// product in range; 5 nodes request 320 bytes.
	/// </summary>
	internal unsafe static NativeIndexRef* AllocNodeRefs(NativeTable2* owner, ulong count)
	{
		if (count == 0uL)
		{
			return null;
		}
		void* result = null;
		if (count <= 288230376151711743uL)
		{
			result = Module1.@new(count * 64uL);
		}
		if (result == null)
		{
			Module1.cpar();
			return null;
		}
		return (NativeIndexRef*)result;
	}
	/// <summary>
	/// Same logic and 88-byte element size as AllocItemRefs, keyed on an ItemAllocator owner.
	/// </summary>
	internal unsafe static ItemRef3* AllocItemBuffer(ItemAllocator* owner, ulong count)
	{
		if (count == 0uL)
		{
			return null;
		}
		void* result = null;
		if (count <= 209622091746699450uL)
		{
			result = Module1.@new(count * 88uL);
		}
		if (result == null)
		{
			Module1.cpar();
			return null;
		}
		return (ItemRef3*)result;
	}
	/// <summary>
	/// Same logic and 64-byte element size as AllocNodeRefs, keyed on a NativeIndex2 owner.
	/// </summary>
	internal unsafe static NativeIndexRef* AllocNodeBuffer(NativeIndex2* owner, ulong count)
	{
		if (count == 0uL)
		{
			return null;
		}
		void* result = null;
		if (count <= 288230376151711743uL)
		{
			result = Module1.@new(count * 64uL);
		}
		if (result == null)
		{
			Module1.cpar();
			return null;
		}
		return (NativeIndexRef*)result;
	}
	internal unsafe static void NoOpContextA(NativeContext2* context)
	{
	}
	internal unsafe static void NoOpContextB(NativeContext2* context)
	{
	}
	internal unsafe static void NoOpContextC(NativeContext2* context)
	{
	}
	internal unsafe static void NoOpContextD(NativeContext2* context)
	{
	}
	/// <summary>
	/// Returns whatever cybu yields; the context argument does not affect the result.
	/// </summary>
	internal unsafe static CursorRecord* GetSystemBuffer(NativeContext2* context)
	{
		return Module1.cybu();
	}
	internal unsafe static void NoOpDoubleRange(double* first, double* last, NativeArray* owner)
	{
	}
	internal unsafe static DataView* IdentityDataView(DataView* view)
	{
		return view;
	}
	internal unsafe static void NoOpFloatRange(float* first, float* last, FloatOwner* owner)
	{
	}
	internal unsafe static NativeBlock02* CastDataViewToEO(DataView* view)
	{
		return (NativeBlock02*)view;
	}
	internal unsafe static ItemRef3** IdentityItemRefSlots(ItemRef3** value)
	{
		return value;
	}
	internal unsafe static void NoOpItemSlot(ItemBuffer* owner, ItemRef3** slot)
	{
	}
	internal unsafe static NativeIndexRef** IdentityIndexRefSlots(NativeIndexRef** value)
	{
		return value;
	}
	internal unsafe static void NoOpIndexSlot(NativeTable2* owner, NativeIndexRef** slot)
	{
	}
	/// <summary>
	/// Same as AllocZoneMemory but with no owner; the hint pointer has no effect on where the block
	/// comes from.
	/// </summary>
	internal unsafe static EleventhSource* AllocZoneMemoryFree(ulong count, EleventhSource* hint)
	{
		if (count == 0uL)
		{
			return null;
		}
		void* result = null;
		if (count <= 768614336404564650uL)
		{
			result = Module1.@new(count * 24uL);
		}
		if (result == null)
		{
			Module1.cpar();
			return null;
		}
		return (EleventhSource*)result;
	}
	internal unsafe static NativeRow* IdentityNativeRow(NativeRow* value)
	{
		return value;
	}
	/// <summary>
	/// Copies the 8-byte pointer from source into slot unless slot is null, in which case nothing
	/// is written.
	/// </summary>
	internal unsafe static void AssignItemSlot(ItemBuffer* owner, ItemRef3** slot, ItemRef3** source)
	{
		ItemRef3** ptr = slot;
		bool flag = false;
		try
		{
			// Both branches set the flag to true, so the finally block's call runs only if the
			// copy itself throws before the flag is set.
			if (ptr == null)
			{
				flag = true;
			}
			else
			{
				*(long*)slot = *(long*)source;
				flag = true;
			}
		}
		finally
		{
			// Runs NoOpPointerCopy on the slot only on that exceptional path; a normal return
			// skips it.
			if (!flag)
			{
				Module1.NoOpPointerCopy(ptr, slot);
			}
		}
	}
	/// <summary>
	/// Same guarded copy as AssignItemSlot, for NativeIndexRef slots owned by a NativeTable2.
	/// </summary>
	internal unsafe static void AssignIndexSlot(NativeTable2* owner, NativeIndexRef** slot, NativeIndexRef** source)
	{
		NativeIndexRef** ptr = slot;
		bool flag = false;
		try
		{
			if (ptr == null)
			{
				flag = true;
			}
			else
			{
				*(long*)slot = *(long*)source;
				flag = true;
			}
		}
		finally
		{
			if (!flag)
			{
				Module1.NoOpPointerCopy(ptr, slot);
			}
		}
	}
	/// <summary>
	/// Owner-free form of AllocItemRefs: the same cap, the same 88-byte size and the same null
	/// results; the hint is not consulted.
	/// </summary>
	internal unsafe static ItemRef3* AllocItemRefsFree(ulong count, ItemRef3* hint)
	{
		if (count == 0uL)
		{
			return null;
		}
		void* result = null;
		if (count <= 209622091746699450uL)
		{
			result = Module1.@new(count * 88uL);
		}
		if (result == null)
		{
			Module1.cpar();
			return null;
		}
		return (ItemRef3*)result;
	}
	/// <summary>
	/// Owner-free form of AllocNodeRefs, with 64-byte nodes and the same cap and failure path.
	/// </summary>
	internal unsafe static NativeIndexRef* AllocNodeRefsFree(ulong count, NativeIndexRef* hint)
	{
		if (count == 0uL)
		{
			return null;
		}
		void* result = null;
		if (count <= 288230376151711743uL)
		{
			result = Module1.@new(count * 64uL);
		}
		if (result == null)
		{
			Module1.cpar();
			return null;
		}
		return (NativeIndexRef*)result;
	}
	/// <summary>
	/// Indexes an array of 8-byte elements whose base is stored in the pool. Index 3 with base
	/// 0x4000 gives 0x4018; there is no bounds check against the pool's length.
	/// </summary>
	internal unsafe static NativeEntry* GetElementAt(NativePoolBase* pool, ulong index)
	{
		return (NativeEntry*)((long)(index * 8uL) + *(long*)pool);
	}
	/// <summary>
	/// Addresses fixed 120-byte records from the stored base, e.g. index 2 gives base + 240.
	/// </summary>
	internal unsafe static bLc* GetBlockAt120(bNX* owner, ulong index)
	{
		return (bLc*)((long)(index * 120uL) + *(long*)owner);
	}
	/// <summary>
	/// Addresses 104-byte records the same way, e.g. index 2 gives base + 208.
	/// </summary>
	internal unsafe static bLb* GetBlockAt104(bNY* owner, ulong index)
	{
		return (bLb*)((long)(index * 104uL) + *(long*)owner);
	}
	internal unsafe static void NoOpCollectionFlag(CollectionBase2* collection, BindFlag flag)
	{
	}
	internal unsafe static BlockRef** SelectBlockSlots(CollectionBase2* collection, BlockRef** slots)
	{
		return slots;
	}
	internal unsafe static czl.a* SelectCzlEntry(cBx* owner, czl.a* value)
	{
		return value;
	}
	internal unsafe static BlockRef** PassThroughZvSlotC(BlockRef** value)
	{
		return value;
	}
	internal unsafe static void NoOpCwl(cwl* owner, int value)
	{
	}
	internal unsafe static void NoOpCwq(cwq* owner, int value)
	{
	}
	/// <summary>
	/// Forwards to a along with the runtime Type of MelraTo.UREditDeviceParameter and the message,
	/// descriptor, parent and id unchanged, and returns a's int result as is.
	/// </summary>
	internal unsafe static int CreateDeviceParameterEditor(czw* owner, uint message, Descriptor* descriptor, NorritixNativeHandle* parent, int id)
	{
		return Module1.a(owner, typeof(MelraTo.UREditDeviceParameter), message, descriptor, parent, id);
	}
	internal unsafe static NativeEntry* IdentityNativeEntry(NativeEntry* value)
	{
		return value;
	}
	internal unsafe static DeviceParametersGridBase.UserDeviceInfo* IdentityUserDeviceInfo(DeviceParametersGridBase.UserDeviceInfo* value)
	{
		return value;
	}
	internal unsafe static NativeKey* IdentityNativeKey(NativeKey* value)
	{
		return value;
	}
	internal unsafe static void NoOpContextValue(NativeContext2* context, bLd* block, int index, float value)
	{
	}
	internal unsafe static ControlEvent* IdentityControlEvent(ControlEvent* value)
	{
		return value;
	}
	internal unsafe static czI* IdentityCzi(czI* value)
	{
		return value;
	}
	/// <summary>
	/// Returns the zero-initialised Result no matter what the two pointers hold; the other Compare*
	/// helpers and DiffZoneMemory do the same with their own result types.
	/// </summary>
	internal unsafe static Result CompareCvz(cvZ* left, cvZ* right)
	{
		return default(Result);
	}
	internal unsafe static BlockResult CompareDoubles(double* left, double* right)
	{
		return default(BlockResult);
	}
	internal unsafe static void NoOpDoubleRangeResult(double* first, double* last, NativeArray* owner, BlockResult result)
	{
	}
	internal unsafe static BlockResult CompareFloats(float* left, float* right)
	{
		return default(BlockResult);
	}
	internal unsafe static void NoOpFloatRangeResult(float* first, float* last, FloatOwner* owner, BlockResult result)
	{
	}
	internal unsafe static Result CompareCcy(cCy* left, cCy* right)
	{
		return default(Result);
	}
	internal unsafe static Result CompareCcb(cCB* left, cCB* right)
	{
		return default(Result);
	}
	internal unsafe static Result CompareCce(cCE* left, cCE* right)
	{
		return default(Result);
	}
	internal unsafe static Result DiffZoneMemory(EleventhSource* left, EleventhSource* right)
	{
		return default(Result);
	}
	internal unsafe static void NoOpAllocatorSlot(ItemAllocator* owner, ItemRef3** slot)
	{
	}
	internal unsafe static void NoOpIndexBufferSlot(NativeIndex2* owner, NativeIndexRef** slot)
	{
	}
	internal unsafe static ItemRef3** IdentityItemRefPtr(ItemRef3** value)
	{
		return value;
	}
	/// <summary>
	/// Same guarded pointer copy as AssignItemSlot, taking an ItemAllocator owner.
	/// </summary>
	internal unsafe static void AssignAllocatorSlot(ItemAllocator* owner, ItemRef3** slot, ItemRef3** source)
	{
		ItemRef3** ptr = slot;
		bool flag = false;
		try
		{
			if (ptr == null)
			{
				flag = true;
			}
			else
			{
				*(long*)slot = *(long*)source;
				flag = true;
			}
		}
		finally
		{
			if (!flag)
			{
				Module1.NoOpPointerCopy(ptr, slot);
			}
		}
	}
	internal unsafe static NativeIndexRef** IdentityNodeRefPtr(NativeIndexRef** value)
	{
		return value;
	}
	/// <summary>
	/// Same guarded pointer copy as AssignIndexSlot, taking a NativeIndex2 owner.
	/// </summary>
	internal unsafe static void AssignIndexBufferSlot(NativeIndex2* owner, NativeIndexRef** slot, NativeIndexRef** source)
	{
		NativeIndexRef** ptr = slot;
		bool flag = false;
		try
		{
			if (ptr == null)
			{
				flag = true;
			}
			else
			{
				*(long*)slot = *(long*)source;
				flag = true;
			}
		}
		finally
		{
			if (!flag)
			{
				Module1.NoOpPointerCopy(ptr, slot);
			}
		}
	}
	/// <summary>
	/// Same 104-byte stride as GetBlockAt104, read from a bNZ owner.
	/// </summary>
	internal unsafe static bLa* GetBlockAt104Z(bNZ* owner, ulong index)
	{
		return (bLa*)((long)(index * 104uL) + *(long*)owner);
	}
	internal unsafe static void ReleaseItemRef(cBB* owner, ItemRef3* item)
	{
		Module1.delete(item);
	}
	/// <summary>
	/// Reinterprets the row's address as an entry without moving it; the sequence argument plays no
	/// part.
	/// </summary>
	internal unsafe static NativeEntry* RowAsEntry(NativeSequence* sequence, NativeRow* row)
	{
		return (NativeEntry*)row;
	}
	internal unsafe static FrameLink* SelectFrameLink(cBw* owner, FrameLink* value)
	{
		return value;
	}
	/// <summary>
	/// Deletes the node itself, not an address stored inside the owner, unlike ReleaseBC.
	/// </summary>
	internal unsafe static void ReleaseNodeRef(cBC* owner, NativeIndexRef* node)
	{
		Module1.delete(node);
	}
	#endregion
}
