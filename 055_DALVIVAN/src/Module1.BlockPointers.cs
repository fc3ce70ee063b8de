/*
 * Supplies typed helpers for native memory reached through raw pointers: allocators that size a
 * buffer as count times an element width, release helpers that pass a block to the native delete
 * entry, and accessors that read, write or offset the pointer stored in the first field of a
 * holder structure. Each allocator checks count against a limit before multiplying, and on an
 * oversized count or a null from @new it calls cpar and returns null; the matching Get*Max method
 * returns that same limit, so the two must change together. Equality helpers compare only the
 * first eight bytes of their operands, and the Identity, PickSecond and Combine overloads pass a
 * pointer through so typed call sites can chain without casts.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using FenbeRex;

internal partial class Module1
{
	/// <summary>
	/// Returns its argument unchanged; the same pass-through pattern recurs below for many pointer
	/// types.
	/// </summary>
	internal static unsafe NativeSource* Identity(NativeSource* value)
	{
		return value;
	}

	/// <summary>
	/// Native release routine behind every FreeBlock overload in this class; SetLastError makes the
	/// runtime capture the native error code right after each call, where Marshal.GetLastWin32Error
	/// can read it.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void delete(void* p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void cpar();

	/// <summary>
	/// Releases a block through delete; only the block pointer reaches the native side, so owner
	/// and count play no part in how much is freed. The block must come from the matching
	/// allocation path, and passing the same block twice hands it to delete twice.
	/// </summary>
	internal static unsafe void FreeBlock(NativeState* owner, Record59Bytes48* block, ulong count)
	{
		delete(block);
	}

	/// <summary>
	/// Reads the first pointer-sized field of holder as a BlockB** and returns it, the base of the
	/// slot array the holder refers to; GetSecondSlot and GetThirdSlot for azh further down start
	/// from this same stored pointer.
	/// </summary>
	internal static unsafe BlockB** ReadPointer(azh* holder)
	{
		return *(BlockB***)holder;
	}

	/// <summary>
	/// Ignores first and returns second unchanged.
	/// </summary>
	internal static unsafe NativeComparer* PickSecond(aDK* first, NativeComparer* second)
	{
		return second;
	}

	/// <summary>
	/// Same release path as the NativeState overload above: the BlockB block goes straight to
	/// delete.
	/// </summary>
	internal static unsafe void FreeBlock(NativeBlockWriter* owner, BlockB* block, ulong count)
	{
		delete(block);
	}

	internal static unsafe aMQ* PickSecond(aMQ* first, aMQ* second)
	{
		return second;
	}

	internal static unsafe aMQ* Identity(aMQ* value)
	{
		return value;
	}

	/// <summary>
	/// Returns first unchanged and never reads second; the SpecialName attribute only marks the
	/// method's name as special in metadata and does not alter this behaviour.
	/// </summary>
	[SpecialName]
	internal static unsafe aMQ* Combine(aMQ* first, aMQ* second)
	{
		return first;
	}

	/// <summary>
	/// Reinterprets the block address as an array of BlockB pointers without reading memory;
	/// element i then lies i times the pointer width from the block start, 8 bytes apart in a
	/// 64-bit process.
	/// </summary>
	internal static unsafe BlockB** ViewAsSlots(BlockB* block)
	{
		return (BlockB**)block;
	}

	/// <summary>
	/// Stores value into the first pointer-sized field of target and returns target so the call can
	/// be chained; the tag argument takes no part in the store. Whatever pointer was held there is
	/// overwritten without being released, so a caller that owned it must free it first.
	/// </summary>
	internal static unsafe Record63Bytes8* WritePointer(Record63Bytes8* target, Record56Bytes40* value, Record62Bytes16* tag)
	{
		*(Record56Bytes40**)target = value;
		return target;
	}

	/// <summary>
	/// Same read as the azh overload: the first field of an aBv holder comes back as the base of
	/// its BlockC slot array.
	/// </summary>
	internal static unsafe BlockC** ReadPointer(aBv* holder)
	{
		return *(BlockC***)holder;
	}

	internal static unsafe aIC* PickSecond(aDW* first, aIC* second)
	{
		return second;
	}

	/// <summary>
	/// BlockC blocks are released here through the same single delete call.
	/// </summary>
	internal static unsafe void FreeBlock(NativeFlagWriter* owner, BlockC* block, ulong count)
	{
		delete(block);
	}

	internal static unsafe aNH* PickSecond(aNH* first, aNH* second)
	{
		return second;
	}

	internal static unsafe aNH* Identity(aNH* value)
	{
		return value;
	}

	[SpecialName]
	internal static unsafe aNH* Combine(aNH* first, aNH* second)
	{
		return first;
	}

	internal static unsafe BlockC** ViewAsSlots(BlockC* block)
	{
		return (BlockC**)block;
	}

	/// <summary>
	/// Offsets the stored pointer, not the holder: the first field of holder is read as a
	/// Record65Bytes192** and advanced by one element. If that field holds p, the result is p + 1,
	/// one pointer width past p (8 bytes on 64-bit); the holder's own second field is never read.
	/// </summary>
	internal static unsafe Record65Bytes192** GetSecondSlot(aBw* holder)
	{
		return *(Record65Bytes192***)holder + 1;
	}

	internal static unsafe Record65Bytes192** ViewAsSlots(Record65Bytes192* block)
	{
		return (Record65Bytes192**)block;
	}

	/// <summary>
	/// Returns the base of the BlockD slot array stored in the first field of an aBy holder, the
	/// start point for the aBy slot helpers further down.
	/// </summary>
	internal static unsafe BlockD** ReadPointer(aBy* holder)
	{
		return *(BlockD***)holder;
	}

	internal static unsafe NativeTarget* PickSecond(aDX* first, NativeTarget* second)
	{
		return second;
	}

	internal static unsafe void FreeBlock(NativeRangeWriter* owner, BlockD* block, ulong count)
	{
		delete(block);
	}

	internal static unsafe aNL* PickSecond(aNL* first, aNL* second)
	{
		return second;
	}

	internal static unsafe aNL* Identity(aNL* value)
	{
		return value;
	}

	[SpecialName]
	internal static unsafe aNL* Combine(aNL* first, aNL* second)
	{
		return first;
	}

	internal static unsafe BlockD** ViewAsSlots(BlockD* block)
	{
		return (BlockD**)block;
	}

	/// <summary>
	/// As with the aBw overload, the result is the stored base pointer plus one Record68Bytes48*
	/// element, not the holder's second field.
	/// </summary>
	internal static unsafe Record68Bytes48** GetSecondSlot(aBz* holder)
	{
		return *(Record68Bytes48***)holder + 1;
	}

	internal static unsafe Record68Bytes48** ViewAsSlots(Record68Bytes48* block)
	{
		return (Record68Bytes48**)block;
	}

	/// <summary>
	/// Allocates count entries of 176 bytes each. A count of 0 skips allocation and returns null
	/// without calling cpar, so a null result alone does not signal failure. The limit is
	/// ulong.MaxValue / 176 rounded down: 104811045873349725 * 176 still fits in a ulong, while one
	/// more entry would wrap, so the check must run before the multiplication.
	/// </summary>
	internal static unsafe apZ* AllocateEntries(aIY* owner, ulong count)
	{
		void* buffer = null;
		if (count != 0)
		{
			if (104811045873349725uL < count)
			{
				cpar();
				return null;
			}
			// The guard above keeps this product within 64 bits; for example, count 3 requests 528
			// bytes.
			buffer = @new(count * 176);
			// A null from @new counts as failure: cpar is called and null returned, the same
			// outcome as an oversized count.
			if (buffer == null)
			{
				cpar();
				return null;
			}
		}
		return (apZ*)buffer;
	}

	/// <summary>
	/// Reports the limit AllocateEntries enforces; if the 176-byte entry width changes, this value,
	/// the aIY overload further down and the guard must change together.
	/// </summary>
	internal static unsafe ulong GetEntryMax(EqualityProbe* owner)
	{
		return 104811045873349725uL;
	}

	internal static unsafe aJg* PickSecond(aJg* first, aJg* second)
	{
		return second;
	}

	[SpecialName]
	internal static unsafe aJg* Combine(aJg* first, aJg* second)
	{
		return first;
	}

	internal static unsafe void FreeBlock(aJg* owner, ArcHandle* block, ulong count)
	{
		delete(block);
	}

	/// <summary>
	/// Allocates count pointer-sized slots of 8 bytes each; 2305843009213693951 is ulong.MaxValue /
	/// 8 (2^61 - 1), the largest count whose byte size fits in 64 bits. As in AllocateEntries,
	/// count 0 returns null without calling cpar, and count 5 requests 40 bytes.
	/// </summary>
	internal static unsafe ArcHandle* AllocateSlots(aJg* owner, ulong count)
	{
		void* buffer = null;
		if (count != 0)
		{
			if (2305843009213693951uL < count)
			{
				cpar();
				return null;
			}
			buffer = @new(count * 8);
			if (buffer == null)
			{
				cpar();
				return null;
			}
		}
		return (ArcHandle*)buffer;
	}

	/// <summary>
	/// Matches the AllocateSlots guard; the ValueCompare and aJg overloads further down return the
	/// same value.
	/// </summary>
	internal static unsafe ulong GetSlotMax(ArcArg* owner)
	{
		return 2305843009213693951uL;
	}

	/// <summary>
	/// The array of NativeSegment2 pointers is handed to delete as one block.
	/// </summary>
	internal static unsafe void FreeBlock(aJy* owner, NativeSegment2** block, ulong count)
	{
		delete(block);
	}

	internal static unsafe NativeSlotArray* Identity(NativeSlotArray* value)
	{
		return value;
	}

	internal static unsafe void FreeBlock(aQD* owner, NativeSegment2*** block, ulong count)
	{
		delete(block);
	}

	/// <summary>
	/// Returns the base of the BlockO slot array stored in the first field of an aCw holder;
	/// GetSecondSlot and GetThirdSlot for aCw offset this same pointer by one and two elements.
	/// </summary>
	internal static unsafe BlockO** ReadPointer(aCw* holder)
	{
		return *(BlockO***)holder;
	}

	internal static unsafe NativeMapWriter* PickSecond(Record90Bytes16* first, NativeMapWriter* second)
	{
		return second;
	}

	internal static unsafe void FreeBlock(NativeMapWriter* owner, BlockO* block, ulong count)
	{
		delete(block);
	}

	internal static unsafe BlockO** ViewAsSlots(BlockO* block)
	{
		return (BlockO**)block;
	}

	internal static unsafe void FreeBlock(aJM* owner, NativeBlock256Seq3** block, ulong count)
	{
		delete(block);
	}

	internal static unsafe NativeSegmentId* Identity(NativeSegmentId* value)
	{
		return value;
	}

	internal static unsafe BlockX** ReadPointer(aCE* holder)
	{
		return *(BlockX***)holder;
	}

	internal static unsafe NativeSetWriter* PickSecond(Record96Bytes16* first, NativeSetWriter* second)
	{
		return second;
	}

	internal static unsafe void FreeBlock(NativeSetWriter* owner, BlockX* block, ulong count)
	{
		delete(block);
	}

	internal static unsafe BlockX** ViewAsSlots(BlockX* block)
	{
		return (BlockX**)block;
	}

	/// <summary>
	/// Returns the base Record97Bytes48 slot pointer of an aCF holder; GetSecondSlot right below
	/// and GetThirdSlot further down add one and two elements to the same value.
	/// </summary>
	internal static unsafe Record97Bytes48** ReadPointer(aCF* holder)
	{
		return *(Record97Bytes48***)holder;
	}

	internal static unsafe Record97Bytes48** GetSecondSlot(aCF* holder)
	{
		return *(Record97Bytes48***)holder + 1;
	}

	internal static unsafe NativeQueueWriter* PickSecond(Record98Bytes16* first, NativeQueueWriter* second)
	{
		return second;
	}

	internal static unsafe void FreeBlock(NativeQueueWriter* owner, Record97Bytes48* block, ulong count)
	{
		delete(block);
	}

	internal static unsafe Record97Bytes48** ViewAsSlots(Record97Bytes48* block)
	{
		return (Record97Bytes48**)block;
	}

	internal static unsafe BlockY** ReadPointer(aCH* holder)
	{
		return *(BlockY***)holder;
	}

	internal static unsafe NativeStackWriter* PickSecond(Record99Bytes16* first, NativeStackWriter* second)
	{
		return second;
	}

	internal static unsafe void FreeBlock(NativeStackWriter* owner, BlockY* block, ulong count)
	{
		delete(block);
	}

	internal static unsafe BlockY** ViewAsSlots(BlockY* block)
	{
		return (BlockY**)block;
	}

	/// <summary>
	/// Compares the first eight bytes of each operand as a long, so two blocks that agree there
	/// count as equal whatever follows; where the first field holds a pointer, as after a
	/// WritePointer call, this compares the stored pointers in a 64-bit process. The U1 return
	/// attribute fixes the bool as one byte at a native boundary.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsNotEqual(NativeBlock07* left, NativeBlock07* right)
	{
		return *(long*)left != *(long*)right;
	}

	/// <summary>
	/// Stores a Record97Bytes48 pointer into an aKw, the same view ResetHandle later passes to
	/// cysr; the old pointer is overwritten without being freed.
	/// </summary>
	internal static unsafe aKw* WritePointer(aKw* target, Record97Bytes48* value, aKu* tag)
	{
		*(Record97Bytes48**)target = value;
		return target;
	}

	internal static unsafe void FreeBlock(aKC* owner, NativePair* block, ulong count)
	{
		delete(block);
	}

	internal static unsafe NativePairId* Identity(NativePairId* value)
	{
		return value;
	}

	internal static unsafe void FreeBlock(aRh* owner, NativePairRef** block, ulong count)
	{
		delete(block);
	}

	internal static unsafe NativePairKey* Identity(NativePairKey* value)
	{
		return value;
	}

	/// <summary>
	/// Writes null into the first pointer-sized field of target and returns target; like
	/// WritePointer, it does not free what was stored there.
	/// </summary>
	internal static unsafe Record115Bytes8* ClearPointer(Record115Bytes8* target)
	{
		*(void**)target = null;
		return target;
	}

	internal static unsafe Record115Bytes8* WritePointer(Record115Bytes8* target, NativeByteList* value, Record114Bytes16* tag)
	{
		*(NativeByteList**)target = value;
		return target;
	}

	internal static unsafe NativeResetTarget* WritePointer(NativeResetTarget* target, NativeStringList* value, Record116Bytes16* tag)
	{
		*(NativeStringList**)target = value;
		return target;
	}

	internal static unsafe Record118Bytes8* WritePointer(Record118Bytes8* target, Record26Bytes1784* value, Record117Bytes16* tag)
	{
		*(Record26Bytes1784**)target = value;
		return target;
	}

	internal static unsafe Record120Bytes8* WritePointer(Record120Bytes8* target, NativeIntList* value, Record119Bytes16* tag)
	{
		*(NativeIntList**)target = value;
		return target;
	}

	internal static unsafe NativeTreeWriter* PickSecond(Record122Bytes16* first, NativeTreeWriter* second)
	{
		return second;
	}

	internal static unsafe void FreeBlock(NativeTreeWriter* owner, Record121Bytes48* block, ulong count)
	{
		delete(block);
	}

	internal static unsafe aRj* WritePointer(aRj* target, Record121Bytes48* value, Record123Bytes16* tag)
	{
		*(Record121Bytes48**)target = value;
		return target;
	}

	internal static unsafe Record125Bytes8* WritePointer(Record125Bytes8* target, Record24Bytes1784* value, Record124Bytes16* tag)
	{
		*(Record24Bytes1784**)target = value;
		return target;
	}

	internal static unsafe Record127Bytes8* WritePointer(Record127Bytes8* target, Record65Bytes192* value, Record126Bytes16* tag)
	{
		*(Record65Bytes192**)target = value;
		return target;
	}

	internal static unsafe NativeGraphList** ReadPointer(aDk* holder)
	{
		return *(NativeGraphList***)holder;
	}

	internal static unsafe NativeGraphWriter* PickSecond(Record130Bytes16* first, NativeGraphWriter* second)
	{
		return second;
	}

	internal static unsafe void FreeBlock(NativeGraphWriter* owner, NativeGraphList* block, ulong count)
	{
		delete(block);
	}

	internal static unsafe NativeGraphList** ViewAsSlots(NativeGraphList* block)
	{
		return (NativeGraphList**)block;
	}

	internal static unsafe aPc* WritePointer(aPc* target, NativeGraphList* value, aRl* tag)
	{
		*(NativeGraphList**)target = value;
		return target;
	}

	/// <summary>
	/// True exactly when the first eight bytes match; IsNotEqual below is its negation, and both
	/// must keep reading the same width.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsEqual(Gb* left, Gb* right)
	{
		return *(long*)left == *(long*)right;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsNotEqual(Gb* left, Gb* right)
	{
		return *(long*)left != *(long*)right;
	}

	/// <summary>
	/// Returns the base Record131Bytes80 slot pointer stored in a NativeHeader; the second and
	/// third slot helpers below start from this same value.
	/// </summary>
	internal static unsafe Record131Bytes80** ReadPointer(NativeHeader* holder)
	{
		return *(Record131Bytes80***)holder;
	}

	/// <summary>
	/// Returns the stored base pointer advanced by two Record131Bytes80* elements, 16 bytes on
	/// 64-bit; only the holder's first field is read, and the result is not checked against any
	/// bound.
	/// </summary>
	internal static unsafe Record131Bytes80** GetThirdSlot(NativeHeader* holder)
	{
		return *(Record131Bytes80***)holder + 2;
	}

	internal static unsafe Record131Bytes80** GetSecondSlot(NativeHeader* holder)
	{
		return *(Record131Bytes80***)holder + 1;
	}

	/// <summary>
	/// Does nothing with either argument; a call through it has no effect.
	/// </summary>
	internal static unsafe void Noop(aEx* owner, Handle* handle)
	{
	}

	internal static unsafe NativeIndexWriter* Identity(NativeIndexWriter* value)
	{
		return value;
	}

	internal static unsafe void FreeBlock(NativeIndexWriter* owner, Record131Bytes80* block, ulong count)
	{
		delete(block);
	}

	internal static unsafe Record131Bytes80** ViewAsSlots(Record131Bytes80* block)
	{
		return (Record131Bytes80**)block;
	}

	internal static unsafe aLb* WritePointer(aLb* target, Record131Bytes80* value, aLa* tag)
	{
		*(Record131Bytes80**)target = value;
		return target;
	}

	/// <summary>
	/// Same slot-reading pattern as NativeHeader, for NativeCacheList slots held in a
	/// NativeTrailer: element 0 here, elements 2 and 1 in the next two helpers.
	/// </summary>
	internal static unsafe NativeCacheList** ReadPointer(NativeTrailer* holder)
	{
		return *(NativeCacheList***)holder;
	}

	internal static unsafe NativeCacheList** GetThirdSlot(NativeTrailer* holder)
	{
		return *(NativeCacheList***)holder + 2;
	}

	internal static unsafe NativeCacheList** GetSecondSlot(NativeTrailer* holder)
	{
		return *(NativeCacheList***)holder + 1;
	}

	internal static unsafe NativeCacheWriter* Identity(NativeCacheWriter* value)
	{
		return value;
	}

	internal static unsafe void FreeBlock(NativeCacheWriter* owner, NativeCacheList* block, ulong count)
	{
		delete(block);
	}

	internal static unsafe NativeCacheList** ViewAsSlots(NativeCacheList* block)
	{
		return (NativeCacheList**)block;
	}

	internal static unsafe aLg* WritePointer(aLg* target, NativeCacheList* value, aLf* tag)
	{
		*(NativeCacheList**)target = value;
		return target;
	}

	internal static unsafe aMo* WritePointer(aMo* target, NativeKeyList* value, SlotHandle* tag)
	{
		*(NativeKeyList**)target = value;
		return target;
	}

	/// <summary>
	/// Compares ObjectSlot values by their first eight bytes only; IsNotEqual below returns the
	/// opposite result for the same inputs.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsEqual(ObjectSlot* left, ObjectSlot* right)
	{
		return *(long*)left == *(long*)right;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsNotEqual(ObjectSlot* left, ObjectSlot* right)
	{
		return *(long*)left != *(long*)right;
	}

	/// <summary>
	/// Writes a BlockB pointer into an aMO and returns the aMO pointer; nothing previously stored
	/// there is released.
	/// </summary>
	internal static unsafe aMO* WritePointer(aMO* target, BlockB* value, HandleB* tag)
	{
		*(BlockB**)target = value;
		return target;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsEqual(ObjectSlotB* left, ObjectSlotB* right)
	{
		return *(long*)left == *(long*)right;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsNotEqual(ObjectSlotB* left, ObjectSlotB* right)
	{
		return *(long*)left != *(long*)right;
	}

	/// <summary>
	/// Stores a BlockC pointer in a NativeBlock12, whose IsEqual and IsNotEqual below then compare
	/// this stored pointer in a 64-bit process.
	/// </summary>
	internal static unsafe NativeBlock12* WritePointer(NativeBlock12* target, BlockC* value, HandleC* tag)
	{
		*(BlockC**)target = value;
		return target;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsEqual(NativeBlock12* left, NativeBlock12* right)
	{
		return *(long*)left == *(long*)right;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsNotEqual(NativeBlock12* left, NativeBlock12* right)
	{
		return *(long*)left != *(long*)right;
	}

	internal static unsafe aNJ* WritePointer(aNJ* target, BlockD* value, HandleD* tag)
	{
		*(BlockD**)target = value;
		return target;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsEqual(NativeBlock13* left, NativeBlock13* right)
	{
		return *(long*)left == *(long*)right;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsNotEqual(NativeBlock13* left, NativeBlock13* right)
	{
		return *(long*)left != *(long*)right;
	}

	internal static unsafe NativeBlock24* WritePointer(NativeBlock24* target, BlockO* value, HandleF* tag)
	{
		*(BlockO**)target = value;
		return target;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsEqual(NativeBlock24* left, NativeBlock24* right)
	{
		return *(long*)left == *(long*)right;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsNotEqual(NativeBlock24* left, NativeBlock24* right)
	{
		return *(long*)left != *(long*)right;
	}

	internal static unsafe aOw* WritePointer(aOw* target, BlockX* value, HandleN* tag)
	{
		*(BlockX**)target = value;
		return target;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsEqual(NativeBlock28* left, NativeBlock28* right)
	{
		return *(long*)left == *(long*)right;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsNotEqual(NativeBlock28* left, NativeBlock28* right)
	{
		return *(long*)left != *(long*)right;
	}

	internal static unsafe NativeBlock29* WritePointer(NativeBlock29* target, BlockY* value, HandleQ* tag)
	{
		*(BlockY**)target = value;
		return target;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsEqual(NativeBlock29* left, NativeBlock29* right)
	{
		return *(long*)left == *(long*)right;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsNotEqual(NativeBlock29* left, NativeBlock29* right)
	{
		return *(long*)left != *(long*)right;
	}

	internal static unsafe NativeSink* Identity(NativeSink* value)
	{
		return value;
	}

	/// <summary>
	/// Allocates count 16-byte elements; 1152921504606846975 is ulong.MaxValue / 16 (2^60 - 1).
	/// Count 4 requests 64 bytes, count 0 returns null with no cpar call, and FreeBlock for
	/// NativeSink below releases the result.
	/// </summary>
	internal static unsafe ArenaBlock* AllocatePairs(NativeSink* owner, ulong count)
	{
		void* buffer = null;
		if (count != 0)
		{
			if (1152921504606846975uL < count)
			{
				cpar();
				return null;
			}
			buffer = @new(count * 16);
			if (buffer == null)
			{
				cpar();
				return null;
			}
		}
		return (ArenaBlock*)buffer;
	}

	internal static unsafe void FreeBlock(NativeSink* owner, ArenaBlock* block, ulong count)
	{
		delete(block);
	}

	/// <summary>
	/// Each element is one byte, so the requested size equals count itself and no multiplication is
	/// needed; GetByteMax reports the same bound used in the check.
	/// </summary>
	internal static unsafe sbyte* AllocateBytes(SbytePtrHolder* owner, ulong count)
	{
		void* buffer = null;
		if (count != 0)
		{
			if (ulong.MaxValue < count)
			{
				cpar();
				return null;
			}
			buffer = @new(count);
			if (buffer == null)
			{
				cpar();
				return null;
			}
		}
		return (sbyte*)buffer;
	}

	internal static unsafe ulong GetByteMax(SbytePtrHolder* owner)
	{
		return ulong.MaxValue;
	}

	/// <summary>
	/// Sizes the buffer at 2 bytes per char, the managed char width; 9223372036854775807 is
	/// ulong.MaxValue / 2, so count 10 requests 20 bytes and any larger count than the limit goes
	/// to cpar and null.
	/// </summary>
	internal static unsafe char* AllocateChars(CharPtrHolder* owner, ulong count)
	{
		void* buffer = null;
		if (count != 0)
		{
			if (9223372036854775807uL < count)
			{
				cpar();
				return null;
			}
			buffer = @new(count * 2);
			if (buffer == null)
			{
				cpar();
				return null;
			}
		}
		return (char*)buffer;
	}

	internal static unsafe ulong GetCharMax(CharPtrHolder* owner)
	{
		return 9223372036854775807uL;
	}

	internal static unsafe aPh* Identity(aPh* value)
	{
		return value;
	}

	internal static unsafe aPi* Identity(aPi* value)
	{
		return value;
	}

	internal static unsafe aPj* Identity(aPj* value)
	{
		return value;
	}

	/// <summary>
	/// Each PV.NativeDescriptor takes 584 bytes; 31586890537173889 is ulong.MaxValue / 584 rounded
	/// down, and count 2 requests 1168 bytes. GetDescriptorMax below must return the same limit.
	/// </summary>
	internal static unsafe PV.NativeDescriptor* AllocateDescriptors(aGb* owner, ulong count)
	{
		void* buffer = null;
		if (count != 0)
		{
			if (31586890537173889uL < count)
			{
				cpar();
				return null;
			}
			buffer = @new(count * 584);
			if (buffer == null)
			{
				cpar();
				return null;
			}
		}
		return (PV.NativeDescriptor*)buffer;
	}

	internal static unsafe ulong GetDescriptorMax(aGb* owner)
	{
		return 31586890537173889uL;
	}

	internal static unsafe aPk* Identity(aPk* value)
	{
		return value;
	}

	internal static unsafe aPl* Identity(aPl* value)
	{
		return value;
	}

	/// <summary>
	/// Returns the NativeKeyList slot two elements past the base pointer stored in the cursor;
	/// GetSecondSlot below returns the one in between.
	/// </summary>
	internal static unsafe NativeKeyList** GetThirdSlot(NativeCursor2* holder)
	{
		return *(NativeKeyList***)holder + 2;
	}

	internal static unsafe NativeKeyList** GetSecondSlot(NativeCursor2* holder)
	{
		return *(NativeKeyList***)holder + 1;
	}

	internal static unsafe aRI* Identity(aRI* value)
	{
		return value;
	}

	internal static unsafe void FreeBlock(aRI* owner, NativeKeyList* block, ulong count)
	{
		delete(block);
	}

	internal static unsafe ulong GetSlotMax(ValueCompare* owner)
	{
		return 2305843009213693951uL;
	}

	internal static unsafe aPF* Identity(aPF* value)
	{
		return value;
	}

	internal static unsafe NativeState* Identity(NativeState* value)
	{
		return value;
	}

	/// <summary>
	/// With ReadPointer and GetSecondSlot for azh, this gives the addresses of elements 0, 1 and 2
	/// of the slot array whose base the holder stores; all three read the same first field.
	/// </summary>
	internal static unsafe BlockB** GetThirdSlot(azh* holder)
	{
		return *(BlockB***)holder + 2;
	}

	internal static unsafe BlockB** GetSecondSlot(azh* holder)
	{
		return *(BlockB***)holder + 1;
	}

	internal static unsafe void FreeBlock(aMQ* owner, BlockB* block, ulong count)
	{
		delete(block);
	}

	internal static unsafe BlockC** GetThirdSlot(aBv* holder)
	{
		return *(BlockC***)holder + 2;
	}

	internal static unsafe BlockC** GetSecondSlot(aBv* holder)
	{
		return *(BlockC***)holder + 1;
	}

	internal static unsafe void FreeBlock(aNH* owner, BlockC* block, ulong count)
	{
		delete(block);
	}

	internal static unsafe BlockD** GetThirdSlot(aBy* holder)
	{
		return *(BlockD***)holder + 2;
	}

	internal static unsafe BlockD** GetSecondSlot(aBy* holder)
	{
		return *(BlockD***)holder + 1;
	}

	internal static unsafe void FreeBlock(aNL* owner, BlockD* block, ulong count)
	{
		delete(block);
	}

	/// <summary>
	/// aIY is the owner type AllocateEntries takes, and this returns the same guard value as the
	/// EqualityProbe overload.
	/// </summary>
	internal static unsafe ulong GetEntryMax(aIY* owner)
	{
		return 104811045873349725uL;
	}

	internal static unsafe ulong GetSlotMax(aJg* owner)
	{
		return 2305843009213693951uL;
	}

	internal static unsafe BlockO** GetThirdSlot(aCw* holder)
	{
		return *(BlockO***)holder + 2;
	}

	internal static unsafe BlockO** GetSecondSlot(aCw* holder)
	{
		return *(BlockO***)holder + 1;
	}

	internal static unsafe NativeMapWriter* Identity(NativeMapWriter* value)
	{
		return value;
	}

	internal static unsafe void FreeBlock(aSF* owner, BlockO* block, ulong count)
	{
		delete(block);
	}

	internal static unsafe BlockX** GetThirdSlot(aCE* holder)
	{
		return *(BlockX***)holder + 2;
	}

	internal static unsafe BlockX** GetSecondSlot(aCE* holder)
	{
		return *(BlockX***)holder + 1;
	}

	internal static unsafe NativeSetWriter* Identity(NativeSetWriter* value)
	{
		return value;
	}

	internal static unsafe void FreeBlock(aSL* owner, BlockX* block, ulong count)
	{
		delete(block);
	}

	internal static unsafe Record97Bytes48** GetThirdSlot(aCF* holder)
	{
		return *(Record97Bytes48***)holder + 2;
	}

	internal static unsafe NativeQueueWriter* Identity(NativeQueueWriter* value)
	{
		return value;
	}

	internal static unsafe void FreeBlock(aSN* owner, Record97Bytes48* block, ulong count)
	{
		delete(block);
	}

	internal static unsafe BlockY** GetThirdSlot(aCH* holder)
	{
		return *(BlockY***)holder + 2;
	}

	internal static unsafe BlockY** GetSecondSlot(aCH* holder)
	{
		return *(BlockY***)holder + 1;
	}

	internal static unsafe NativeStackWriter* Identity(NativeStackWriter* value)
	{
		return value;
	}

	internal static unsafe void FreeBlock(aSO* owner, BlockY* block, ulong count)
	{
		delete(block);
	}

	/// <summary>
	/// Passes the same memory to cysr viewed as an aKw, the type WritePointer stores
	/// Record97Bytes48 pointers into, then returns handle for chaining; the reset itself is decided
	/// inside cysr.
	/// </summary>
	internal static unsafe NativeBlock07* ResetHandle(NativeBlock07* handle)
	{
		cysr((aKw*)handle);
		return handle;
	}

	internal static unsafe aRh* Identity(aRh* value)
	{
		return value;
	}

	/// <summary>
	/// Same pattern as ResetHandle: cyst receives the slot viewed as Record115Bytes8, the type
	/// ClearPointer and one WritePointer overload write into.
	/// </summary>
	internal static unsafe NativeBlock36* ResetSlot(NativeBlock36* slot)
	{
		cyst((Record115Bytes8*)slot);
		return slot;
	}

	/// <summary>
	/// Unlike the slot readers, this returns the stored NativeStringList pointer itself, the value
	/// the NativeResetTarget WritePointer overload places there.
	/// </summary>
	internal static unsafe NativeStringList* ReadPointer(NativeResetTarget* holder)
	{
		return *(NativeStringList**)holder;
	}

	internal static unsafe Record121Bytes48** GetThirdSlot(NativeWriteRef* holder)
	{
		return *(Record121Bytes48***)holder + 2;
	}

	internal static unsafe Record121Bytes48** GetSecondSlot(NativeWriteRef* holder)
	{
		return *(Record121Bytes48***)holder + 1;
	}

	internal static unsafe NativeTreeWriter* Identity(NativeTreeWriter* value)
	{
		return value;
	}

	internal static unsafe void FreeBlock(aSZ* owner, Record121Bytes48* block, ulong count)
	{
		delete(block);
	}

	/// <summary>
	/// Reads back the Record121Bytes48 pointer that the aRj WritePointer overload stores.
	/// </summary>
	internal static unsafe Record121Bytes48* ReadPointer(aRj* holder)
	{
		return *(Record121Bytes48**)holder;
	}

	internal static unsafe NativeGraphList** GetThirdSlot(aDk* holder)
	{
		return *(NativeGraphList***)holder + 2;
	}

	internal static unsafe NativeGraphList** GetSecondSlot(aDk* holder)
	{
		return *(NativeGraphList***)holder + 1;
	}

	internal static unsafe NativeGraphWriter* Identity(NativeGraphWriter* value)
	{
		return value;
	}

	internal static unsafe void FreeBlock(aTa* owner, NativeGraphList* block, ulong count)
	{
		delete(block);
	}

	/// <summary>
	/// Writes a NativeGraphList pointer into a Gb; IsEqual and IsNotEqual for Gb then compare
	/// exactly this stored pointer in a 64-bit process.
	/// </summary>
	internal static unsafe Gb* WritePointer(Gb* target, NativeGraphList* value, aRl* tag)
	{
		*(NativeGraphList**)target = value;
		return target;
	}

	/// <summary>
	/// czbi receives the Gb viewed as an aTb, whose first field ReadPointer for aTb reads back as a
	/// NativeGraphList pointer; handle is returned unchanged.
	/// </summary>
	internal static unsafe Gb* ResetHandleGb(Gb* handle)
	{
		czbi((aTb*)handle);
		return handle;
	}

	internal static unsafe NativeGraphList* ReadPointer(aTb* holder)
	{
		return *(NativeGraphList**)holder;
	}

	internal static unsafe NativeCell* PickSecond(NativeHeader* first, NativeCell* second)
	{
		return second;
	}

	internal static unsafe NativeCellKey* Identity(NativeCellKey* value)
	{
		return value;
	}

	/// <summary>
	/// A second release path for Record131Bytes80 blocks beside the NativeIndexWriter overload;
	/// both end in the same delete call.
	/// </summary>
	internal static unsafe void FreeBlock(NativeCellKey* owner, Record131Bytes80* block, ulong count)
	{
		delete(block);
	}

	/// <summary>
	/// cyts receives the slot as an aLb, the type WritePointer stores Record131Bytes80 pointers
	/// into; the Gc pointer is returned unchanged.
	/// </summary>
	internal static unsafe Gc* ResetSlotGc(Gc* slot)
	{
		cyts((aLb*)slot);
		return slot;
	}

	internal static unsafe NativeFlag* PickSecond(NativeTrailer* first, NativeFlag* second)
	{
		return second;
	}

	internal static unsafe NativeFlagKey* Identity(NativeFlagKey* value)
	{
		return value;
	}

	/// <summary>
	/// Releases NativeCacheList blocks the same way as the NativeCacheWriter overload, through one
	/// delete call.
	/// </summary>
	internal static unsafe void FreeBlock(NativeFlagKey* owner, NativeCacheList* block, ulong count)
	{
		delete(block);
	}

	/// <summary>
	/// Last of the reset wrappers: cyty gets the slot as an aLg, where WritePointer stores
	/// NativeCacheList pointers, and the Gd pointer comes back unchanged for chaining.
	/// </summary>
	internal static unsafe Gd* ResetSlotGd(Gd* slot)
	{
		cyty((aLg*)slot);
		return slot;
	}
}
