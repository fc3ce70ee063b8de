/*
 * Gives managed code typed access to native memory and keeps managed delegates reachable from
 * native structures. Most native structs here are handled through their first 8 bytes, which hold
 * a base pointer, a handle value or a comparison key. The array accessors read that base pointer
 * and add index times a fixed element size, with no bounds check. Each GCHandle slot follows one
 * order: an Alloc method stores a fresh handle, Set and Get or Read swap and fetch the delegate
 * held behind it, and the Free method releases it and zeroes the slot. The native buffer handle
 * follows the same pattern with alloc, free and take.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal unsafe partial class Module1
{
	[DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "")]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void delete(void* p0);

	/// <summary>
	/// Native release for memory from NativeAlloc; FreeBuffer is the only caller shown.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "")]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void NativeFree(void* p0);

	/// <summary>
	/// Native allocation taking a byte count; AllocBuffer stores its result as the buffer's base
	/// pointer.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "")]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void* NativeAlloc(ulong p0);

	internal static FenbeRex.NativeHandle5* CreateHandle(FenbeRex.NativePoolBase* pool)
	{
		// The 16 here must match the size the construction call expects to write into.
		FenbeRex.NativeHandleBlock* ptr = (FenbeRex.NativeHandleBlock*)@new(16ul);
		bool constructed = false;
		FenbeRex.NativeHandleBlock* ptr2;
		try
		{
			if (ptr != null)
			{
				ptr2 = a(ptr, pool);
			}
			else
			{
				ptr2 = null;
			}
			// Set only after construction returns or the null branch is taken, so the finally
			// block can tell success from an exception.
			constructed = true;
		}
		finally
		{
			// Runs only when an exception escaped the try. delete then receives the raw pointer
			// from @new, which may be null when allocation failed before the throw.
			if (!constructed)
			{
				delete(ptr);
			}
		}
		return (FenbeRex.NativeHandle5*)ptr2;
	}

	/// <summary>
	/// Takes the target and returns without reading or changing it.
	/// </summary>
	internal static void ClearTarget(FenbeRex.NativeTarget2* target)
	{
	}

	/// <summary>
	/// Ignores all four arguments and returns -1 for every input.
	/// </summary>
	internal static float MeasureOrFail(FenbeRex.NativeTarget2* target, FenbeRex.BlockRef* block, float value, FenbeRex.NativeBlock1142* data)
	{
		return -1f;
	}

	/// <summary>
	/// Ignores both arguments and returns false for every input; the U1 marshalling gives the
	/// result a one-byte boolean layout.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsFlagSet(FenbeRex.NativeTarget2* target, FenbeRex.NativeFlags2* flags)
	{
		return System.Convert.ToBoolean(0);
	}

	/// <summary>
	/// Same allocate, construct and clean-up pattern as CreateHandle, with a 104-byte block built
	/// from context, options and config. A null allocation gives a null result, and a throw from
	/// the construction call frees the block before the exception leaves.
	/// </summary>
	internal static FenbeRex.NativeResult* CreateTargetWith(FenbeRex.NativeContext3* context, FenbeRex.NativeOptions* options, FenbeRex.NativeConfig* config)
	{
		// 104 bytes is the block size passed to @new; the construction call writes into this
		// block.
		FenbeRex.NativeTarget2* ptr = (FenbeRex.NativeTarget2*)@new(104ul);
		bool constructed = false;
		FenbeRex.NativeTarget2* ptr2;
		try
		{
			if (ptr != null)
			{
				ptr2 = a(ptr, context, options, config);
			}
			else
			{
				ptr2 = null;
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(ptr);
			}
		}
		return (FenbeRex.NativeResult*)ptr2;
	}

	/// <summary>
	/// Reinterprets the first 4 bytes of the cell as a float, with no conversion or validation.
	/// </summary>
	internal static float ReadFloat(FenbeRex.NativeFloatCell* cell)
	{
		return *(float*)cell;
	}

	/// <summary>
	/// Reinterprets the first 8 bytes of the cell as a double.
	/// </summary>
	internal static double ReadDouble(FenbeRex.NativeDoubleCell* cell)
	{
		return *(double*)cell;
	}

	/// <summary>
	/// Reinterprets both values as range sources, copies through a, and returns thisptr so the
	/// assignment can be chained.
	/// </summary>
	internal static FenbeRex.NativeValue* CopyValue(FenbeRex.NativeValue* thisptr, FenbeRex.NativeValue* source)
	{
		a((FenbeRex.NativeRangeSource*)thisptr, (FenbeRex.NativeRangeSource*)source);
		return thisptr;
	}

	/// <summary>
	/// Passes the pool to a as its base type, along with entry; nothing is returned.
	/// </summary>
	internal static void InitWrapper(FenbeRex.NativePool* thisptr, FenbeRex.NativeEntry* entry)
	{
		a((FenbeRex.NativePoolBase*)thisptr, entry);
	}

	/// <summary>
	/// Copies only the first 8 bytes from source to target, then returns target. Other fields of
	/// either struct are not touched.
	/// </summary>
	internal static FenbeRex.NativeCopyDest* CopyToDest(FenbeRex.NativeCopySource* source, FenbeRex.NativeCopyDest* target)
	{
		*(long*)target = *(long*)source;
		return target;
	}

	/// <summary>
	/// Passes the array to c; how the array changes depends on c.
	/// </summary>
	internal static void ClearPointerArray(FenbeRex.NativePointerArray* array)
	{
		c(array);
	}

	/// <summary>
	/// Reads the base pointer from the first 8 bytes of the array and adds index shifted left by 3,
	/// so each element is 8 bytes. For example, base 4096 and index 3 give 4096 + 24 = 4120. There
	/// is no bounds check, so the caller must keep index below the element count.
	/// </summary>
	internal static FenbeRex.BlockRef** PointerAt(FenbeRex.NativePointerArray* thisptr, ulong index)
	{
		return (FenbeRex.BlockRef**)((ulong)(*(long*)thisptr) + (index << 3));
	}

	/// <summary>
	/// 4-byte float stride: index &lt;&lt; 2 multiplies by 4, so index 5 on base 4096 gives 4116.
	/// Bounds are the caller's job.
	/// </summary>
	internal static float* FloatAt(FenbeRex.NativeBufferHeader* thisptr, ulong index)
	{
		return (float*)((ulong)(*(long*)thisptr) + (index << 2));
	}

	/// <summary>
	/// Computes the same address as FloatAt for the same header and index.
	/// </summary>
	internal static float* FloatElementAt(FenbeRex.NativeBufferHeader* thisptr, ulong index)
	{
		return (float*)((ulong)(*(long*)thisptr) + (index << 2));
	}

	/// <summary>
	/// Element address with a 48-byte stride: base from the first 8 bytes plus index * 48, so index
	/// 2 is at base + 96.
	/// </summary>
	internal static FenbeRex.NativeSlot48* SlotAt(FenbeRex.NativeSlotArray48* thisptr, ulong index)
	{
		return (FenbeRex.NativeSlot48*)((ulong)(*(long*)thisptr) + index * 48);
	}

	/// <summary>
	/// 112-byte stride; index 1 is at base + 112. All the BlockAt accessors below use this form and
	/// differ only in stride and result type, which must match the real element size.
	/// </summary>
	internal static FenbeRex.NativeBlock1125* BlockAt112(FenbeRex.NativeBlockArray112* thisptr, ulong index)
	{
		return (FenbeRex.NativeBlock1125*)((ulong)(*(long*)thisptr) + index * 112);
	}

	/// <summary>
	/// 104-byte stride; index 3 is at base + 312.
	/// </summary>
	internal static FenbeRex.NativeBlock1045* BlockAt104(FenbeRex.NativeBlockArray104* thisptr, ulong index)
	{
		return (FenbeRex.NativeBlock1045*)((ulong)(*(long*)thisptr) + index * 104);
	}

	/// <summary>
	/// 64-byte stride over block states; index 4 is at base + 256.
	/// </summary>
	internal static FenbeRex.BlockState* BlockAt64(FenbeRex.NativeBlockArray64* thisptr, ulong index)
	{
		return (FenbeRex.BlockState*)((ulong)(*(long*)thisptr) + index * 64);
	}

	/// <summary>
	/// 112-byte stride like BlockAt112, over a separate array type.
	/// </summary>
	internal static FenbeRex.NativeBlock112B* BlockBAt112(FenbeRex.NativeBlockArray112B* thisptr, ulong index)
	{
		return (FenbeRex.NativeBlock112B*)((ulong)(*(long*)thisptr) + index * 112);
	}

	/// <summary>
	/// 40-byte stride; index 2 is at base + 80.
	/// </summary>
	internal static FenbeRex.NativeBlock403* BlockAt40(FenbeRex.NativeBlockArray40* thisptr, ulong index)
	{
		return (FenbeRex.NativeBlock403*)((ulong)(*(long*)thisptr) + index * 40);
	}

	/// <summary>
	/// 160-byte stride; index 3 is at base + 480.
	/// </summary>
	internal static FenbeRex.NativeBlock160* BlockAt160(FenbeRex.NativeBlockArray160* thisptr, ulong index)
	{
		return (FenbeRex.NativeBlock160*)((ulong)(*(long*)thisptr) + index * 160);
	}

	/// <summary>
	/// 120-byte stride; index 2 is at base + 240.
	/// </summary>
	internal static FenbeRex.NativeBlock1205* BlockAt120(FenbeRex.NativeBlockArray120* thisptr, ulong index)
	{
		return (FenbeRex.NativeBlock1205*)((ulong)(*(long*)thisptr) + index * 120);
	}

	internal static FenbeRex.NativeBlock120B* BlockBAt120(FenbeRex.NativeBlockArray120B* thisptr, ulong index)
	{
		return (FenbeRex.NativeBlock120B*)((ulong)(*(long*)thisptr) + index * 120);
	}

	/// <summary>
	/// 136-byte stride; index 2 is at base + 272.
	/// </summary>
	internal static FenbeRex.NativeBlock1362* BlockAt136(FenbeRex.NativeBlockArray136* thisptr, ulong index)
	{
		return (FenbeRex.NativeBlock1362*)((ulong)(*(long*)thisptr) + index * 136);
	}

	internal static FenbeRex.NativeBlock112C* BlockCAt112(FenbeRex.NativeBlockArray112C* thisptr, ulong index)
	{
		return (FenbeRex.NativeBlock112C*)((ulong)(*(long*)thisptr) + index * 112);
	}

	internal static FenbeRex.NativeBlock120C* BlockCAt120(FenbeRex.NativeBlockArray120C* thisptr, ulong index)
	{
		return (FenbeRex.NativeBlock120C*)((ulong)(*(long*)thisptr) + index * 120);
	}

	internal static FenbeRex.NativeBlock40B* BlockBAt40(FenbeRex.NativeBlockArray40B* thisptr, ulong index)
	{
		return (FenbeRex.NativeBlock40B*)((ulong)(*(long*)thisptr) + index * 40);
	}

	/// <summary>
	/// 152-byte stride over block records; index 2 is at base + 304.
	/// </summary>
	internal static FenbeRex.BlockRecord* BlockAt152(FenbeRex.NativeBlockArray152* thisptr, ulong index)
	{
		return (FenbeRex.BlockRecord*)((ulong)(*(long*)thisptr) + index * 152);
	}

	/// <summary>
	/// Passes the 32-byte slot array to b.
	/// </summary>
	internal static void ClearSlotArray(FenbeRex.NativeSlotArray32* thisptr)
	{
		b(thisptr);
	}

	/// <summary>
	/// 32-byte stride; index 3 is at base + 96.
	/// </summary>
	internal static FenbeRex.BJRef* SlotAt32(FenbeRex.NativeSlotArray32* thisptr, ulong index)
	{
		return (FenbeRex.BJRef*)((ulong)(*(long*)thisptr) + index * 32);
	}

	/// <summary>
	/// 80-byte stride; index 2 is at base + 160.
	/// </summary>
	internal static FenbeRex.NativeBlock802* BlockAt80(FenbeRex.NativeBlockArray80* thisptr, ulong index)
	{
		return (FenbeRex.NativeBlock802*)((ulong)(*(long*)thisptr) + index * 80);
	}

	/// <summary>
	/// 56-byte stride; index 2 is at base + 112.
	/// </summary>
	internal static FenbeRex.NativeBlock562* BlockAt56(FenbeRex.NativeBlockArray56* thisptr, ulong index)
	{
		return (FenbeRex.NativeBlock562*)((ulong)(*(long*)thisptr) + index * 56);
	}

	internal static FenbeRex.NativeBlock104B* BlockAt104B(FenbeRex.NativeBlockArray104B* thisptr, ulong index)
	{
		return (FenbeRex.NativeBlock104B*)((ulong)(*(long*)thisptr) + index * 104);
	}

	/// <summary>
	/// 304-byte stride; index 2 is at base + 608.
	/// </summary>
	internal static FenbeRex.NativeBlock304* BlockAt304(FenbeRex.NativeBlockArray304* thisptr, ulong index)
	{
		return (FenbeRex.NativeBlock304*)((ulong)(*(long*)thisptr) + index * 304);
	}

	/// <summary>
	/// 360-byte stride; index 2 is at base + 720.
	/// </summary>
	internal static FenbeRex.NativeBlock360* BlockAt360(FenbeRex.NativeBlockArray360* thisptr, ulong index)
	{
		return (FenbeRex.NativeBlock360*)((ulong)(*(long*)thisptr) + index * 360);
	}

	/// <summary>
	/// Computes the same address as BlockAt360.
	/// </summary>
	internal static FenbeRex.NativeBlock360* BlockAt360Indexed(FenbeRex.NativeBlockArray360* thisptr, ulong index)
	{
		return (FenbeRex.NativeBlock360*)((ulong)(*(long*)thisptr) + index * 360);
	}

	/// <summary>
	/// 24-byte stride; index 4 is at base + 96.
	/// </summary>
	internal static FenbeRex.NativeBlock243* BlockAt24(FenbeRex.NativeBlockArray24* thisptr, ulong index)
	{
		return (FenbeRex.NativeBlock243*)((ulong)(*(long*)thisptr) + index * 24);
	}

	/// <summary>
	/// 48-byte stride, on a different array type from SlotAt.
	/// </summary>
	internal static FenbeRex.NativeBlock482* BlockAt48(FenbeRex.NativeBlockArray48* thisptr, ulong index)
	{
		return (FenbeRex.NativeBlock482*)((ulong)(*(long*)thisptr) + index * 48);
	}

	/// <summary>
	/// Reinterprets both values as node links, copies through a, and returns thisptr.
	/// </summary>
	internal static FenbeRex.NativeValueC* CopyValueC(FenbeRex.NativeValueC* thisptr, FenbeRex.NativeValueC* source)
	{
		a((FenbeRex.NativeNodeLinks*)thisptr, (FenbeRex.NativeNodeLinks*)source);
		return thisptr;
	}

	/// <summary>
	/// Copies the leading 8 bytes of the node links into the target and returns the target.
	/// </summary>
	internal static FenbeRex.NativeValueCCopy* CopyValueCBase(FenbeRex.NativeNodeLinks* source, FenbeRex.NativeValueCCopy* target)
	{
		*(long*)target = *(long*)source;
		return target;
	}

	/// <summary>
	/// Reinterprets both values as tree links, copies through a, and returns thisptr.
	/// </summary>
	internal static FenbeRex.NativeValueD* CopyValueD(FenbeRex.NativeValueD* thisptr, FenbeRex.NativeValueD* source)
	{
		a((FenbeRex.NativeTreeLinks*)thisptr, (FenbeRex.NativeTreeLinks*)source);
		return thisptr;
	}

	/// <summary>
	/// Copies only the leading 8 bytes from the tree links into the target.
	/// </summary>
	internal static FenbeRex.NativeValueDCopy* CopyValueDBase(FenbeRex.NativeTreeLinks* source, FenbeRex.NativeValueDCopy* target)
	{
		*(long*)target = *(long*)source;
		return target;
	}

	/// <summary>
	/// Reinterprets both values as list links, copies through a, and returns thisptr.
	/// </summary>
	internal static FenbeRex.NativeValueE* CopyValueE(FenbeRex.NativeValueE* thisptr, FenbeRex.NativeValueE* source)
	{
		a((FenbeRex.NativeListLinks*)thisptr, (FenbeRex.NativeListLinks*)source);
		return thisptr;
	}

	/// <summary>
	/// Copies only the leading 8 bytes from the list links into the target.
	/// </summary>
	internal static FenbeRex.NativeValueECopy* CopyValueEBase(FenbeRex.NativeListLinks* source, FenbeRex.NativeValueECopy* target)
	{
		*(long*)target = *(long*)source;
		return target;
	}

	/// <summary>
	/// Two cursors are equal when their first 8 bytes match; any later bytes are ignored.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsEqualA(FenbeRex.ListCursor* thisptr, FenbeRex.ListCursor* other)
	{
		return System.Convert.ToBoolean((*(long*)thisptr == *(long*)other) ? 1 : 0);
	}

	/// <summary>
	/// True when the first 8 bytes differ. The expression compares the words, tests the result
	/// against false, then goes through int back to bool, so it is always the negation of IsEqualA.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsNotEqualA(FenbeRex.ListCursor* thisptr, FenbeRex.ListCursor* other)
	{
		return System.Convert.ToBoolean(System.Convert.ToInt32(*(long*)thisptr == *(long*)other == false));
	}

	/// <summary>
	/// Equality by the first 8 bytes only, as in IsEqualA.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsEqualD(FenbeRex.NativeFlagD* thisptr, FenbeRex.NativeFlagD* other)
	{
		return System.Convert.ToBoolean((*(long*)thisptr == *(long*)other) ? 1 : 0);
	}

	/// <summary>
	/// Negation of IsEqualD, in the same form as IsNotEqualA.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsNotEqualD(FenbeRex.NativeFlagD* thisptr, FenbeRex.NativeFlagD* other)
	{
		return System.Convert.ToBoolean(System.Convert.ToInt32(*(long*)thisptr == *(long*)other == false));
	}

	/// <summary>
	/// Equality by the first 8 bytes only.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsEqualJ(FenbeRex.NativeFlagJ* thisptr, FenbeRex.NativeFlagJ* other)
	{
		return System.Convert.ToBoolean((*(long*)thisptr == *(long*)other) ? 1 : 0);
	}

	/// <summary>
	/// Negation of IsEqualJ.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsNotEqualJ(FenbeRex.NativeFlagJ* thisptr, FenbeRex.NativeFlagJ* other)
	{
		return System.Convert.ToBoolean(System.Convert.ToInt32(*(long*)thisptr == *(long*)other == false));
	}

	/// <summary>
	/// 72-byte stride; index 2 is at base + 144.
	/// </summary>
	internal static FenbeRex.NativeBlock722* BlockAt72(FenbeRex.NativeBlockArray72* thisptr, ulong index)
	{
		return (FenbeRex.NativeBlock722*)((ulong)(*(long*)thisptr) + index * 72);
	}

	internal static FenbeRex.NativeBlock40C* BlockAt40C(FenbeRex.NativeBlockArray40C* thisptr, ulong index)
	{
		return (FenbeRex.NativeBlock40C*)((ulong)(*(long*)thisptr) + index * 40);
	}

	/// <summary>
	/// 184-byte stride; index 2 is at base + 368.
	/// </summary>
	internal static FenbeRex.NativeBlock184* BlockAt184(FenbeRex.NativeBlockArray184* thisptr, ulong index)
	{
		return (FenbeRex.NativeBlock184*)((ulong)(*(long*)thisptr) + index * 184);
	}

	internal static FenbeRex.NativeBlock32B* BlockAt32B(FenbeRex.NativeBlockArray32* thisptr, ulong index)
	{
		return (FenbeRex.NativeBlock32B*)((ulong)(*(long*)thisptr) + index * 32);
	}

	internal static FenbeRex.NativeBlock64B* BlockAt64B(FenbeRex.NativeBlockArray64B* thisptr, ulong index)
	{
		return (FenbeRex.NativeBlock64B*)((ulong)(*(long*)thisptr) + index * 64);
	}

	/// <summary>
	/// Passes the 64-byte block array to c.
	/// </summary>
	internal static void ClearBlockArray64(FenbeRex.NativeBlockArray64C* array)
	{
		c(array);
	}

	internal static FenbeRex.ByteBlock* BlockAt64C(FenbeRex.NativeBlockArray64C* thisptr, ulong index)
	{
		return (FenbeRex.ByteBlock*)((ulong)(*(long*)thisptr) + index * 64);
	}

	/// <summary>
	/// Copies the first 8 bytes of the handle state into the target and returns the target.
	/// </summary>
	internal static FenbeRex.FourthTarget* CopyHandleState(FenbeRex.NativeHandleCopySource* source, FenbeRex.FourthTarget* target)
	{
		*(long*)target = *(long*)source;
		return target;
	}

	/// <summary>
	/// Creates a normal GCHandle with no target and writes its IntPtr into the first 8 bytes of the
	/// native slot. A normal handle keeps whatever target is later set alive for the GC, so native
	/// code can hold the slot without the object being collected. Each Alloc needs exactly one
	/// matching Free.
	/// </summary>
	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal static FenbeRex.NativeGcHandleA* AllocHandleA(FenbeRex.NativeGcHandleA* handle)
	{
		// Allocating with null gives a valid handle whose Target starts as null; Set methods fill
		// it in later.
		IntPtr value = (IntPtr)GCHandle.Alloc(null);
		*(long*)handle = (long)value.ToPointer();
		return handle;
	}

	/// <summary>
	/// Rebuilds the GCHandle from the stored IntPtr, frees it, and then zeroes the slot. After
	/// that, turning the zero back into a GCHandle throws, so any Set or Get on the slot fails
	/// until the next Alloc.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void FreeHandleA(FenbeRex.NativeGcHandleA* handle)
	{
		IntPtr value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		// Free releases the handle and its hold on the target; the slot must not be freed a second
		// time.
		gCHandle.Free();
		*(long*)handle = 0L;
	}

	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal static FenbeRex.NativeGcHandleB* AllocHandleB(FenbeRex.NativeGcHandleB* handle)
	{
		IntPtr value = (IntPtr)GCHandle.Alloc(null);
		*(long*)handle = (long)value.ToPointer();
		return handle;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void FreeHandleB(FenbeRex.NativeGcHandleB* handle)
	{
		IntPtr value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		gCHandle.Free();
		*(long*)handle = 0L;
	}

	/// <summary>
	/// Replaces the handle's target with the paint-background hook and returns the slot so calls
	/// can chain. Assigning null drops the reference. The slot must hold a live handle from
	/// AllocHandleB.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static FenbeRex.NativeGcHandleB* SetPaintBgHook(FenbeRex.NativeGcHandleB* handle, TccPaintBgEvent_Hook hook)
	{
		IntPtr value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		// The old target loses this reference here; if nothing else holds it, the GC may collect
		// it.
		gCHandle.Target = hook;
		return handle;
	}

	/// <summary>
	/// Reads the handle's target and casts it to the hook type. The result is null if no hook was
	/// set, and the cast throws if the target is another type.
	/// </summary>
	[SecuritySafeCritical]
	internal static TccPaintBgEvent_Hook GetPaintBgHook(FenbeRex.NativeGcHandleB* handle)
	{
		IntPtr value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		return (TccPaintBgEvent_Hook)gCHandle.Target;
	}

	/// <summary>
	/// Does the same as GetPaintBgHook.
	/// </summary>
	[SecuritySafeCritical]
	internal static TccPaintBgEvent_Hook ReadPaintBgHook(FenbeRex.NativeGcHandleB* handle)
	{
		IntPtr value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		return (TccPaintBgEvent_Hook)gCHandle.Target;
	}

	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal static FenbeRex.NativeGcHandleC* AllocHandleC(FenbeRex.NativeGcHandleC* handle)
	{
		IntPtr value = (IntPtr)GCHandle.Alloc(null);
		*(long*)handle = (long)value.ToPointer();
		return handle;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void FreeHandleC(FenbeRex.NativeGcHandleC* handle)
	{
		IntPtr value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		gCHandle.Free();
		*(long*)handle = 0L;
	}

	/// <summary>
	/// Stores the OLV paint hook in the handle from AllocHandleC; the same rules as SetPaintBgHook
	/// apply.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static FenbeRex.NativeGcHandleC* SetPaintOlvHook(FenbeRex.NativeGcHandleC* handle, TccPaintOLVEvent_Hook hook)
	{
		IntPtr value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		gCHandle.Target = hook;
		return handle;
	}

	/// <summary>
	/// Returns the OLV paint hook, or null when none is set.
	/// </summary>
	[SecuritySafeCritical]
	internal static TccPaintOLVEvent_Hook GetPaintOlvHook(FenbeRex.NativeGcHandleC* handle)
	{
		IntPtr value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		return (TccPaintOLVEvent_Hook)gCHandle.Target;
	}

	[SecuritySafeCritical]
	internal static TccPaintOLVEvent_Hook ReadPaintOlvHook(FenbeRex.NativeGcHandleC* handle)
	{
		IntPtr value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		return (TccPaintOLVEvent_Hook)gCHandle.Target;
	}

	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal static FenbeRex.NativeGcHandleD* AllocHandleD(FenbeRex.NativeGcHandleD* handle)
	{
		IntPtr value = (IntPtr)GCHandle.Alloc(null);
		*(long*)handle = (long)value.ToPointer();
		return handle;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void FreeHandleD(FenbeRex.NativeGcHandleD* handle)
	{
		IntPtr value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		gCHandle.Free();
		*(long*)handle = 0L;
	}

	/// <summary>
	/// Stores the mouse-down hook in the handle from AllocHandleD and returns the slot.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static FenbeRex.NativeGcHandleD* SetMouseDownHook(FenbeRex.NativeGcHandleD* handle, TccMouseButtonDown_Hook hook)
	{
		IntPtr value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		gCHandle.Target = hook;
		return handle;
	}

	[SecuritySafeCritical]
	internal static TccMouseButtonDown_Hook GetMouseDownHook(FenbeRex.NativeGcHandleD* handle)
	{
		IntPtr value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		return (TccMouseButtonDown_Hook)gCHandle.Target;
	}

	[SecuritySafeCritical]
	internal static TccMouseButtonDown_Hook ReadMouseDownHook(FenbeRex.NativeGcHandleD* handle)
	{
		IntPtr value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		return (TccMouseButtonDown_Hook)gCHandle.Target;
	}

	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal static FenbeRex.NativeGcHandleE* AllocHandleE(FenbeRex.NativeGcHandleE* handle)
	{
		IntPtr value = (IntPtr)GCHandle.Alloc(null);
		*(long*)handle = (long)value.ToPointer();
		return handle;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void FreeHandleE(FenbeRex.NativeGcHandleE* handle)
	{
		IntPtr value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		gCHandle.Free();
		*(long*)handle = 0L;
	}

	/// <summary>
	/// Stores the mouse-up hook in the handle from AllocHandleE and returns the slot.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static FenbeRex.NativeGcHandleE* SetMouseUpHook(FenbeRex.NativeGcHandleE* handle, TccMouseButtonUp_Hook hook)
	{
		IntPtr value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		gCHandle.Target = hook;
		return handle;
	}

	[SecuritySafeCritical]
	internal static TccMouseButtonUp_Hook GetMouseUpHook(FenbeRex.NativeGcHandleE* handle)
	{
		IntPtr value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		return (TccMouseButtonUp_Hook)gCHandle.Target;
	}

	[SecuritySafeCritical]
	internal static TccMouseButtonUp_Hook ReadMouseUpHook(FenbeRex.NativeGcHandleE* handle)
	{
		IntPtr value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		return (TccMouseButtonUp_Hook)gCHandle.Target;
	}

	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal static FenbeRex.NativeGcHandleF* AllocHandleF(FenbeRex.NativeGcHandleF* handle)
	{
		IntPtr value = (IntPtr)GCHandle.Alloc(null);
		*(long*)handle = (long)value.ToPointer();
		return handle;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void FreeHandleF(FenbeRex.NativeGcHandleF* handle)
	{
		IntPtr value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		gCHandle.Free();
		*(long*)handle = 0L;
	}

	/// <summary>
	/// Stores the mouse-move hook in the handle from AllocHandleF and returns the slot.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static FenbeRex.NativeGcHandleF* SetMouseMoveHook(FenbeRex.NativeGcHandleF* handle, TccMouseMove_Hook hook)
	{
		IntPtr value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		gCHandle.Target = hook;
		return handle;
	}

	[SecuritySafeCritical]
	internal static TccMouseMove_Hook GetMouseMoveHook(FenbeRex.NativeGcHandleF* handle)
	{
		IntPtr value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		return (TccMouseMove_Hook)gCHandle.Target;
	}

	[SecuritySafeCritical]
	internal static TccMouseMove_Hook ReadMouseMoveHook(FenbeRex.NativeGcHandleF* handle)
	{
		IntPtr value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		return (TccMouseMove_Hook)gCHandle.Target;
	}

	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal static FenbeRex.NativeGcHandleG* AllocHandleG(FenbeRex.NativeGcHandleG* handle)
	{
		IntPtr value = (IntPtr)GCHandle.Alloc(null);
		*(long*)handle = (long)value.ToPointer();
		return handle;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void FreeHandleG(FenbeRex.NativeGcHandleG* handle)
	{
		IntPtr value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		gCHandle.Free();
		*(long*)handle = 0L;
	}

	/// <summary>
	/// Stores the double-click hook in the handle from AllocHandleG and returns the slot.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static FenbeRex.NativeGcHandleG* SetDoubleClickHook(FenbeRex.NativeGcHandleG* handle, TccMouseDoubleClick_Hook hook)
	{
		IntPtr value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		gCHandle.Target = hook;
		return handle;
	}

	[SecuritySafeCritical]
	internal static TccMouseDoubleClick_Hook GetDoubleClickHook(FenbeRex.NativeGcHandleG* handle)
	{
		IntPtr value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		return (TccMouseDoubleClick_Hook)gCHandle.Target;
	}

	[SecuritySafeCritical]
	internal static TccMouseDoubleClick_Hook ReadDoubleClickHook(FenbeRex.NativeGcHandleG* handle)
	{
		IntPtr value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		return (TccMouseDoubleClick_Hook)gCHandle.Target;
	}

	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal static FenbeRex.NativeGcHandleH* AllocHandleH(FenbeRex.NativeGcHandleH* handle)
	{
		IntPtr value = (IntPtr)GCHandle.Alloc(null);
		*(long*)handle = (long)value.ToPointer();
		return handle;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void FreeHandleH(FenbeRex.NativeGcHandleH* handle)
	{
		IntPtr value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		gCHandle.Free();
		*(long*)handle = 0L;
	}

	/// <summary>
	/// Stores the owner callback wrapper in the handle from AllocHandleH, keeping it alive while
	/// the handle exists.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static FenbeRex.NativeGcHandleH* SetOwnerCallback(FenbeRex.NativeGcHandleH* handle, CStarOwnerCallbackWrapper callback)
	{
		IntPtr value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		gCHandle.Target = callback;
		return handle;
	}

	[SecuritySafeCritical]
	internal static CStarOwnerCallbackWrapper GetOwnerCallback(FenbeRex.NativeGcHandleH* handle)
	{
		IntPtr value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		return (CStarOwnerCallbackWrapper)gCHandle.Target;
	}

	[SecuritySafeCritical]
	internal static CStarOwnerCallbackWrapper ReadOwnerCallback(FenbeRex.NativeGcHandleH* handle)
	{
		IntPtr value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		return (CStarOwnerCallbackWrapper)gCHandle.Target;
	}

	/// <summary>
	/// Reinterprets the record array as its B form and passes it, with the record, to a.
	/// </summary>
	internal static void StoreRecord(FenbeRex.NativeRecordArray* records, FenbeRex.DgfRef* record)
	{
		a((FenbeRex.NativeRecordArrayB*)records, record);
	}

	/// <summary>
	/// 40-byte stride over records; index 3 is at base + 120.
	/// </summary>
	internal static FenbeRex.DgfRef* RecordAt40(FenbeRex.NativeRecordArrayB* thisptr, ulong index)
	{
		return (FenbeRex.DgfRef*)((ulong)(*(long*)thisptr) + index * 40);
	}

	/// <summary>
	/// Passes the span to dcuu.
	/// </summary>
	internal static void ClearSpan(FenbeRex.IndexHandle2* span)
	{
		dcuu(span);
	}

	internal static FenbeRex.NativeCopyDestB* CopyStateB(FenbeRex.NativeCopySourceB* source, FenbeRex.NativeCopyDestB* target)
	{
		*(long*)target = *(long*)source;
		return target;
	}

	internal static void ClearBufferArray(FenbeRex.NativeBufferArray16* array)
	{
		b(array);
	}

	/// <summary>
	/// 16-byte stride; index 3 is at base + 48.
	/// </summary>
	internal static FenbeRex.DHlRef* BufferAt16(FenbeRex.NativeBufferArray16* thisptr, ulong index)
	{
		return (FenbeRex.DHlRef*)((ulong)(*(long*)thisptr) + index * 16);
	}

	internal static FenbeRex.NativeCopyDestC* CopyStateC(FenbeRex.NativeCopySourceC* source, FenbeRex.NativeCopyDestC* target)
	{
		*(long*)target = *(long*)source;
		return target;
	}

	/// <summary>
	/// Stores the result of NativeAlloc as the handle's pointer. Any pointer already in the handle
	/// is overwritten without being freed, and the result is not checked for null.
	/// </summary>
	internal static FenbeRex.NativeBufferHandle* AllocBuffer(FenbeRex.NativeBufferHandle* thisptr, ulong size)
	{
		*(long*)thisptr = (long)NativeAlloc(size);
		return thisptr;
	}

	/// <summary>
	/// Frees the stored pointer but leaves it in the handle, so a later BufferPointer returns
	/// memory that is no longer allocated.
	/// </summary>
	internal static void FreeBuffer(FenbeRex.NativeBufferHandle* thisptr)
	{
		NativeFree((void*)*(long*)thisptr);
	}

	/// <summary>
	/// Returns the stored pointer and keeps ownership in the handle.
	/// </summary>
	internal static sbyte* BufferPointer(FenbeRex.NativeBufferHandle* thisptr)
	{
		return (sbyte*)*(long*)thisptr;
	}

	/// <summary>
	/// Hands the pointer to the caller and zeroes the handle. The handle then no longer owns the
	/// memory, and the caller must release it.
	/// </summary>
	internal static sbyte* TakeBufferPointer(FenbeRex.NativeBufferHandle* thisptr)
	{
		FenbeRex.NativeBufferHandle* ptr = thisptr;
		// The value is read before the slot is cleared, so the zeroing cannot lose the pointer
		// that is returned.
		long result = *(long*)ptr;
		*(long*)ptr = 0L;
		return (sbyte*)result;
	}

	/// <summary>
	/// Same alloc pattern as AllocHandleA; this file shows no Set or Get for this slot type.
	/// </summary>
	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal static FenbeRex.NativeGcHandleI* AllocHandleI(FenbeRex.NativeGcHandleI* handle)
	{
		IntPtr value = (IntPtr)GCHandle.Alloc(null);
		*(long*)handle = (long)value.ToPointer();
		return handle;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void FreeHandleI(FenbeRex.NativeGcHandleI* handle)
	{
		IntPtr value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		gCHandle.Free();
		*(long*)handle = 0L;
	}

	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal static FenbeRex.NativeGcHandleJ* AllocHandleJ(FenbeRex.NativeGcHandleJ* handle)
	{
		IntPtr value = (IntPtr)GCHandle.Alloc(null);
		*(long*)handle = (long)value.ToPointer();
		return handle;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void FreeHandleJ(FenbeRex.NativeGcHandleJ* handle)
	{
		IntPtr value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		gCHandle.Free();
		*(long*)handle = 0L;
	}

	/// <summary>
	/// Stores the callback in the handle from AllocHandleJ and returns the slot.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static FenbeRex.NativeGcHandleJ* SetCallback(FenbeRex.NativeGcHandleJ* handle, FenbeRex.NativeCallback3 callback)
	{
		IntPtr value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		gCHandle.Target = callback;
		return handle;
	}

	/// <summary>
	/// Returns the stored callback, or null if none was set. The cast throws if the target is
	/// another type.
	/// </summary>
	[SecuritySafeCritical]
	internal static FenbeRex.NativeCallback3 GetCallback(FenbeRex.NativeGcHandleJ* handle)
	{
		IntPtr value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)value;
		return (FenbeRex.NativeCallback3)gCHandle.Target;
	}

	internal static void ClearItemArray(FenbeRex.NativeItemArray* array)
	{
		c(array);
	}

	/// <summary>
	/// 8-byte stride over pointers to 8-byte blocks; index 2 is at base + 16.
	/// </summary>
	internal static FenbeRex.EightByteBlock** ItemAt(FenbeRex.NativeItemArray* thisptr, ulong index)
	{
		return (FenbeRex.EightByteBlock**)((ulong)(*(long*)thisptr) + (index << 3));
	}

	internal static void ClearUlongArray(FenbeRex.EightByteOwner* array)
	{
		c(array);
	}

	/// <summary>
	/// 8-byte stride over ulong values; index 4 is at base + 32.
	/// </summary>
	internal static ulong* UlongAt(FenbeRex.EightByteOwner* thisptr, ulong index)
	{
		return (ulong*)((ulong)(*(long*)thisptr) + (index << 3));
	}

	/// <summary>
	/// Copies the cursor's first 8 bytes into the target, which OffsetPointer then reads as a base
	/// pointer.
	/// </summary>
	internal static FenbeRex.DIhRef* CopyStateD(FenbeRex.DKoCursor* source, FenbeRex.DIhRef* target)
	{
		*(long*)target = *(long*)source;
		return target;
	}

	/// <summary>
	/// Copies the first 8 bytes of the capacity info; DataPointer later reads that word as a base
	/// address.
	/// </summary>
	internal static FenbeRex.NativeCopyDestE* CopyStateE(FenbeRex.NativeCapacityInfo* source, FenbeRex.NativeCopyDestE* target)
	{
		*(long*)target = *(long*)source;
		return target;
	}

	/// <summary>
	/// Treats the stored word as an address and returns the location 32 bytes past it, without
	/// reading memory there.
	/// </summary>
	internal static FenbeRex.DescriptorRef* OffsetPointer(FenbeRex.DIhRef* thisptr)
	{
		return (FenbeRex.DescriptorRef*)(*(long*)thisptr + 32);
	}

	/// <summary>
	/// True when the first 8 bytes of the two keys differ.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsNotEqualKeyA(FenbeRex.DFQRef* left, FenbeRex.DFQRef* right)
	{
		return System.Convert.ToBoolean(System.Convert.ToInt32(*(long*)left == *(long*)right == false));
	}

	/// <summary>
	/// Returns the address 16 bytes past the stored word, typed as a pointer-to-pointer slot.
	/// </summary>
	internal static FenbeRex.EightByteBlock** DataPointer(FenbeRex.NativeCopyDestE* thisptr)
	{
		return (FenbeRex.EightByteBlock**)(*(long*)thisptr + 16);
	}

	/// <summary>
	/// True when the first 8 bytes of the two keys differ.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsNotEqualKeyB(FenbeRex.NativeKeyB* left, FenbeRex.NativeKeyB* right)
	{
		return System.Convert.ToBoolean(System.Convert.ToInt32(*(long*)left == *(long*)right == false));
	}

	/// <summary>
	/// Returns the address 32 bytes past the header's stored pointer, the same offset OffsetPointer
	/// uses.
	/// </summary>
	internal static FenbeRex.ElementAddress* BlockOffsetOf(FenbeRex.NativeBlockHeader* thisptr)
	{
		return (FenbeRex.ElementAddress*)(*(long*)thisptr + 32);
	}
}
