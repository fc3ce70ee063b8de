/*
 * Static helpers for native-style code in this class: HRESULT conversion and overflow-checked
 * arithmetic, memory and string moves, COM VARIANT and BSTR handling, GCHandle holders that let
 * native structures refer to managed objects, and accessors for pointer-sized references and
 * tables. Most helpers treat their typed pointer argument as an 8-byte slot and read or write only
 * its first long. A GCHandle holder is used in order: allocate it (empty or with a target),
 * optionally replace the target, read it, then free it, which also zeroes the slot. Failures come
 * back as negative HRESULTs or are thrown through MFC and COM error routines.
 */
using Microsoft.VisualC.MFC;
using JalleTo;
using FenbeRex;
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
	internal static unsafe void* PassThroughPointer(ulong size, void* pointer)
	{
		return pointer;
	}

	internal static unsafe void NoOpPointerCopy(void* data, void* fileName)
	{
	}

	internal static int ToHResult(uint code)
	{
		uint hResult;
		// A zero code, or one with the high bit set, is passed through unchanged because it is
		// already a success value or an HRESULT.
		if ((int)code <= 0)
		{
			hResult = code;
		}
		else
		{
			// Keeps only the low 16 bits and ORs in the failure, Win32-facility prefix. For
			// example, 5 becomes 2147942405 (int -2147024891), and 70000 becomes 4464 plus the
			// prefix, because 70000 & 65535 = 4464.
			hResult = (code & 65535u) | 2147942400u;
		}
		return (int)hResult;
	}

	internal static unsafe long SendWindowMessage(FenbeRex.IntValue4* window, uint message, ulong wParam, long lParam)
	{
		return SendMessageW(window, message, wParam, lParam);
	}

	internal static unsafe char* CopyChars(char* destination, char* source, ulong charCount)
	{
		// char is two bytes, so the byte count is charCount * 2. memmove is used, so the source
		// and destination may overlap.
		return (char*)memmove((void*)destination, (void*)source, charCount * 2uL);
	}

	internal static unsafe long GetTime64(long* timer)
	{
		// _time64 returns the current time and also stores it through timer when timer is not
		// null.
		return _time64(timer);
	}

	internal static unsafe int MultiplyUInt32ToPointer(uint* result, uint left, uint right)
	{
		// The product is formed in 64 bits so that it cannot wrap. For example, 65536 * 65536 =
		// 4294967296, which exceeds the uint range.
		ulong product = (ulong)left * (ulong)right;
		if (product > 4294967295uL)
		{
			// On overflow a negative failure code is returned and *result is left untouched, so
			// callers must check the status before reading it.
			return -2147024362;
		}
		*result = (uint)product;
		return 0;
	}

	internal static unsafe void* AllocateProduct(uint count, uint size)
	{
		ulong product = (ulong)count * (ulong)size;
		uint byteCount;
		if (product <= 4294967295uL)
		{
			byteCount = (uint)product;
		}
		else
		{
			// An overflowing size returns null without calling CoTaskMemAlloc. Callers see the
			// same null they would get if the allocation itself failed.
			return null;
		}
		return CoTaskMemAlloc(byteCount);
	}

	internal static unsafe void RaiseSehException(uint code, uint flags)
	{
		RaiseException(code, flags, 0u, null);
	}

	internal static void ThrowOnFailure(int hResult)
	{
		// Only this one failure code goes to the memory exception. No sign test is made, so every
		// other value, including 0, reaches AfxThrowOleException.
		if (hResult == -2147024882)
		{
			AfxThrowMemoryException();
		}
		AfxThrowOleException(hResult);
	}

	internal static unsafe void ReleaseCriticalSectionBlock(FenbeRex.GN* section)
	{
	}

	internal static unsafe int TryGetLastErrorHResult(FenbeRex.GN* section)
	{
		uint error;
		int result = 0;
		// A zero return from cosn counts as failure. GetLastError is read straight away, before
		// any other call can overwrite it.
		if (cosn((FenbeRex.GM*)section, 0u, 0u) == 0)
		{
			error = GetLastError();
			uint hResult;
			// The conversion matches ToHResult. If GetLastError reports 0, the result stays 0 even
			// though cosn failed.
			if ((int)error <= 0)
			{
				hResult = error;
			}
			else
			{
				hResult = (error & 65535u) | 2147942400u;
			}
			result = (int)hResult;
		}
		return result;
	}

	internal static unsafe int DeleteCriticalSectionLock(FenbeRex.GN* section)
	{
		DeleteCriticalSection((FenbeRex.GM*)section);
		return 0;
	}

	internal static unsafe char* AllocBStrFromPointer(FenbeRex.Hd* source)
	{
		// The first 8 bytes of source hold the BSTR pointer. A null BSTR gives null rather than an
		// empty allocated string.
		ulong value = (ulong)(*(long*)source);
		if (value == 0uL)
		{
			return null;
		}
		// The copy uses the byte length of the existing BSTR, so embedded null characters and odd
		// byte counts are kept.
		return SysAllocStringByteLen(*(long*)source, SysStringByteLen(value));
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsNullBStr(FenbeRex.Hd* source)
	{
		// Tests only the stored pointer. An allocated but empty BSTR counts as not null.
		return *(long*)source == 0L;
	}

	internal static unsafe int CopyVariant(FenbeRex.Hf* target, FenbeRex.LayoutContainer* source)
	{
		return VariantCopy((FenbeRex.LayoutContainer*)target, source);
	}

	internal static unsafe void AssignPointer(FenbeRex.Hm* target, FenbeRex.Hn* source)
	{
		*(long*)target = (long)source;
	}

	internal static unsafe FenbeRex.Hw* InitTimeValue(FenbeRex.Hw* time)
	{
		*(long*)time = _time64(null);
		return time;
	}

	internal static unsafe FenbeRex.Hw* ZeroTimeValue(FenbeRex.Hw* time)
	{
		*(long*)time = 0L;
		return time;
	}

	internal static unsafe FenbeRex.Hw* SetTimeValue(FenbeRex.Hw* time, long timeSource)
	{
		*(long*)time = timeSource;
		return time;
	}

	internal static unsafe long GetTimeValue(FenbeRex.Hw* time)
	{
		return *(long*)time;
	}

	[SpecialName]
	internal static unsafe FenbeRex.Hz* CopyTimeValue(FenbeRex.Hz* target, FenbeRex.Hz* source)
	{
		*(long*)target = *(long*)source;
		return target;
	}

	internal static int ReturnZero()
	{
		return 0;
	}

	internal static unsafe FenbeRex.HL* PassThroughHandle(FenbeRex.HL* handle)
	{
		return handle;
	}

	internal static unsafe void ResetHandle(FenbeRex.HL* handle)
	{
	}

	internal static unsafe void BindHandle(FenbeRex.HL* handle, FenbeRex.NativeAttachment* attachment)
	{
	}

	internal static unsafe void DeleteBuffer(void* buffer)
	{
		delete(buffer);
	}

	internal static unsafe void* NewBuffer(ulong size)
	{
		return @new(size);
	}

	internal static unsafe void ClearHandle(FenbeRex.HL* handle)
	{
	}

	internal static unsafe void AttachHandler(FenbeRex.HL* handle, FenbeRex.HR* handler)
	{
	}

	internal static unsafe void WriteArchiveBytes(FenbeRex.NativeAttachment* archive, void* buffer, uint count)
	{
		if (cozb(archive, buffer, count) != count)
		{
			AfxThrowArchiveException(3, null);
		}
	}

	[SpecialName]
	internal static unsafe FenbeRex.HR* ReturnFirstHandler(FenbeRex.HR* first, FenbeRex.HR* second)
	{
		return first;
	}

	[SpecialName]
	internal static unsafe FenbeRex.Il* MoveOwnership(FenbeRex.Il* target, FenbeRex.Il* source)
	{
		// The pointer is read before the source is cleared. If target and source are the same
		// slot, the value therefore survives: the slot is zeroed, then written back.
		long pointer = *(long*)source;
		*(long*)source = 0L;
		*(long*)target = pointer;
		return target;
	}

	internal static unsafe void SetOwnedPointer(FenbeRex.Il* holder, void* pointer)
	{
		*(long*)holder = (long)pointer;
	}

	internal static unsafe void* ReleaseOwnedPointer(FenbeRex.Il* holder)
	{
		// The slot is zeroed before return, so ownership passes to the caller and a later release
		// through the holder sees null.
		long pointer = *(long*)holder;
		*(long*)holder = 0L;
		return (void*)pointer;
	}

	internal static unsafe FenbeRex.Hn* CastToPointerHolder(FenbeRex.IM* holder)
	{
		return (FenbeRex.Hn*)holder;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool InitAndReturnTrue()
	{
		cxyg();
		return true;
	}

	internal static unsafe void InitializeGlobals()
	{
		// Runs the same cxyg call as InitAndReturnTrue, but also records completion in the gxn
		// flag.
		cxyg();
		gxn = true;
	}

	internal static unsafe int NarrowToUInt32(ulong value, uint* result)
	{
		int status;
		// Values up to 4294967295 fit. For example, 4294967296 fails: all 32 bits of *result are
		// set to ones and a negative status comes back.
		if (value <= 4294967295uL)
		{
			*result = (uint)value;
			status = 0;
		}
		else
		{
			*(int*)result = -1;
			status = -2147024362;
		}
		return status;
	}

	internal static unsafe int ExecuteWithBuffers(FenbeRex.NorritixNativeHandle* handle, char* first, char* second, uint count)
	{
		return cozh(handle, first, second, count);
	}

	internal static unsafe void ProcessJV(FenbeRex.NorritixNativeHandle* handle, uint message, FenbeRex.Descriptor* descriptor)
	{
		cozi(handle);
	}

	internal static unsafe void EmptyJVAction(FenbeRex.NorritixNativeHandle* handle, FenbeRex.NativeDataExchange* exchange)
	{
	}

	internal static unsafe int ConvertWithUlong(FenbeRex.Kp* context, uint threadId, FenbeRex.NorritixNativeHandle* handle)
	{
		// The cast to ushort keeps only the low 16 bits of threadId before widening. For example,
		// 70000 arrives as 4464.
		return cpab(context, (ulong)(uint)(ushort)threadId, handle);
	}

	internal static double HypotenuseOf(double x, double y)
	{
		return _hypot(x, y);
	}

	internal static float AbsSingle(float value)
	{
		// Widening to double and narrowing back is exact for any float, so the result equals the
		// float's magnitude.
		return (float)Math.Abs((double)value);
	}

	internal static double AbsDouble(double value)
	{
		return Math.Abs(value);
	}

	internal static float AbsFloat(float value)
	{
		return (float)Math.Abs((double)value);
	}

	internal static unsafe void ReleaseKM(FenbeRex.KM* block)
	{
		coza(block);
	}

	internal static unsafe FenbeRex.KN* InitVariant(FenbeRex.KN* variant)
	{
		AfxVariantInit((FenbeRex.LayoutContainer*)variant);
		return variant;
	}

	internal static unsafe void ClearVariant(FenbeRex.KN* variant)
	{
		// VariantClear releases what the variant owns and leaves it empty, so the variant can be
		// reused or initialized again.
		VariantClear((FenbeRex.LayoutContainer*)variant);
	}

	internal static unsafe FenbeRex.LA* SetLAFlags(FenbeRex.LA* flags)
	{
		*(int*)flags = -16777216;
		return flags;
	}

	internal static unsafe void AssignLW(FenbeRex.LV* target, FenbeRex.LW* source)
	{
		*(long*)target = (long)source;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool InitAndReturnTrueAfterCleanup()
	{
		// cxyk runs before cxyl. The method always reports true, since it has no failure path of
		// its own.
		cxyk();
		cxyl();
		return true;
	}

	internal static void ThrowComIssue(int hResult)
	{
		// Only negative HRESULTs raise. Zero and positive success codes return normally.
		if (hResult < 0)
		{
			_com_issue_error(hResult);
		}
	}

	[SpecialName]
	internal static unsafe FenbeRex.NH* CopyVariantWithCheck(FenbeRex.NH* target, FenbeRex.NH* source)
	{
		// The target is initialized first because VariantCopy clears its destination before
		// copying. Without this it would try to free whatever bytes the target held.
		VariantInit((FenbeRex.LayoutContainer*)target);
		int hResult = VariantCopy((FenbeRex.LayoutContainer*)target, (FenbeRex.LayoutContainer*)source);
		if (hResult < 0)
		{
			_com_issue_error(hResult);
		}
		return target;
	}

	internal static unsafe void EmptyNQAction(FenbeRex.NQ* owner, FenbeRex.BindingSource2* binding)
	{
	}

	internal static unsafe void ReleaseJVFromNS(FenbeRex.NS* owner)
	{
		cozj((FenbeRex.NorritixNativeHandle*)owner);
	}

	[SpecialName]
	internal static unsafe FenbeRex.Oo* CopyExceptionPtr(FenbeRex.Oo* target, FenbeRex.Oo* source)
	{
		__ExceptionPtrCopy((void*)target, (void*)source);
		return target;
	}

	internal static unsafe char* MoveChars(char* destination, char* source, ulong count)
	{
		char* result;
		// A zero count returns the destination without calling memmove.
		if (count == 0uL)
		{
			result = destination;
		}
		else
		{
			// Counts are in chars, so the byte length passed is count * 2. Overlapping ranges are
			// allowed.
			result = (char*)memmove((void*)destination, (void*)source, count * 2uL);
		}
		return result;
	}

	internal static unsafe void CopyChar(char* destination, char* source)
	{
		*(ushort*)destination = *(ushort*)source;
	}

	internal static unsafe sbyte* MoveBytes(sbyte* destination, sbyte* source, ulong count)
	{
		sbyte* result;
		if (count == 0uL)
		{
			result = destination;
		}
		else
		{
			// Unlike MoveChars, the count is already in bytes and is passed as-is.
			result = (sbyte*)memmove((void*)destination, (void*)source, count);
		}
		return result;
	}

	internal static unsafe void CopyByte(sbyte* destination, sbyte* source)
	{
		*destination = *source;
	}

	internal static unsafe void EmptyOtAction(FenbeRex.Ot* owner, void* pointer)
	{
	}

	internal static unsafe void CopyIfNotNull(FenbeRex.Ow* target, FenbeRex.Ov* source)
	{
		// A null source leaves the target unchanged rather than clearing it.
		if (source != null)
		{
			*(long*)target = *(long*)source;
		}
	}

	[SpecialName]
	internal static unsafe FenbeRex.Ox* ReturnOxFirst(FenbeRex.Ox* first, FenbeRex.Ox* second)
	{
		return first;
	}

	internal static unsafe void ReleaseBrD(FenbeRex.OD* record)
	{
		cpaq((FenbeRex.NativeRecordBase*)record);
	}

	internal static unsafe FenbeRex.OI* PassThroughOI(FenbeRex.OI* value)
	{
		return value;
	}

	[SpecialName]
	internal static unsafe FenbeRex.ActionResult* ReturnOJFirst(FenbeRex.ActionResult* first, FenbeRex.ActionResult* second)
	{
		return first;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsDescriptorEntryLess(FenbeRex.PV.NativeDescriptorRef* comparer, FenbeRex.NativeEntry* left, FenbeRex.NativeEntry* right)
	{
		// This returns true only when DalvivanLessThan reports -1. Equal entries compare as not-less,
		// which gives a strict ordering that sorting requires.
		return DalvivanLessThan(coxj((FenbeRex.NativeCharSource*)left), coxj((FenbeRex.NativeCharSource*)right)) == -1;
	}

	internal static void RefreshGis()
	{
		// Copies the current value of gog into gis. Later changes to gog are not seen until this
		// runs again.
		gis = gog;
	}

	internal static void RefreshGbw()
	{
		gbw = gni;
	}

	internal static unsafe void LoadHdh()
	{
		// Dereferences cnuw as an 8-byte location, so cnuw must point to readable memory when this
		// runs.
		hdh = *(long*)cnuw;
	}

	internal static unsafe void RaisePvEvent(FenbeRex.PV* owner, object sender, EventArgs e)
	{
		coxc(owner);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsEnCharMatch(FenbeRex.NativeEntry* entry, char* text)
	{
		// A zero result from coxq is treated as a match.
		return coxq(entry, text) == 0;
	}

	[SecuritySafeCritical]
	internal static unsafe CWinFormsEventsHelper GetEventsHelper(FenbeRex.awI* holder)
	{
		// The holder's first 8 bytes hold a GCHandle as an IntPtr. Converting a zero value throws
		// InvalidOperationException, so reading a freed holder fails loudly.
		nint pointer = new IntPtr(*(long*)holder);
		GCHandle gcHandle = (GCHandle)(IntPtr)pointer;
		// A null target returns null. A target of another type throws InvalidCastException.
		return (CWinFormsEventsHelper)gcHandle.Target;
	}

	[SecuritySafeCritical]
	internal static unsafe CWinFormsEventsHelper ResolveEventsHelper(FenbeRex.awI* holder)
	{
		// Same lookup as GetEventsHelper. Neither method allocates or frees the handle.
		nint pointer = new IntPtr(*(long*)holder);
		GCHandle gcHandle = (GCHandle)(IntPtr)pointer;
		return (CWinFormsEventsHelper)gcHandle.Target;
	}

	internal static unsafe FenbeRex.awJ* AllocTypeHandle(FenbeRex.awJ* holder, Type type)
	{
		// Allocates a normal (non-pinned) handle that keeps the Type alive until FreeTypeHandle
		// runs.
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(type);
		*(long*)holder = (long)intPtr.ToPointer();
		return holder;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void FreeTypeHandle(FenbeRex.awJ* holder)
	{
		nint pointer = new IntPtr(*(long*)holder);
		GCHandle gcHandle = (GCHandle)(IntPtr)pointer;
		// Freeing releases the managed reference. Zeroing the slot next means a repeated read or
		// free fails on the zero handle instead of using a stale one.
		gcHandle.Free();
		*(long*)holder = 0L;
	}

	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal static unsafe FenbeRex.NT* AllocNullHandle(FenbeRex.NT* holder)
	{
		// An empty handle is allocated so that a target can be attached later through the handle's
		// Target property without allocating again.
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
		*(long*)holder = (long)intPtr.ToPointer();
		return holder;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void FreeNullHandle(FenbeRex.NT* holder)
	{
		nint pointer = new IntPtr(*(long*)holder);
		GCHandle gcHandle = (GCHandle)(IntPtr)pointer;
		gcHandle.Free();
		*(long*)holder = 0L;
	}

	internal static unsafe void ResetOE(FenbeRex.OE* owner)
	{
		// Forwards to the a overload with true and a zero size. ResetPm below makes the same call
		// for its own type.
		a(owner, true, 0uL);
	}

	internal static unsafe void ResetPm(FenbeRex.Pm* owner)
	{
		a(owner, true, 0uL);
	}

	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal static unsafe FenbeRex.avB* AllocEmptyHandle(FenbeRex.avB* holder)
	{
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
		*(long*)holder = (long)intPtr.ToPointer();
		return holder;
	}

	[SpecialName]
	internal static unsafe FenbeRex.avB* CopyHandle(FenbeRex.avB* target, FenbeRex.avB* source)
	{
		nint pointer = new IntPtr(*(long*)source);
		GCHandle gcHandle = (GCHandle)(IntPtr)pointer;
		// The copy gets its own new handle to the same object, so source and target can each be
		// freed on their own without affecting the other.
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(gcHandle.Target);
		*(long*)target = (long)intPtr.ToPointer();
		return target;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void FreeHandle(FenbeRex.avB* holder)
	{
		// Each handle from AllocEmptyHandle or CopyHandle must be freed exactly once, or the
		// object stays reachable.
		nint pointer = new IntPtr(*(long*)holder);
		GCHandle gcHandle = (GCHandle)(IntPtr)pointer;
		gcHandle.Free();
		*(long*)holder = 0L;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe FenbeRex.avB* SetControlHandle(FenbeRex.avB* holder, JalleToControl control)
	{
		nint pointer = new IntPtr(*(long*)holder);
		GCHandle gcHandle = (GCHandle)(IntPtr)pointer;
		// Replaces the target of the existing handle, so the holder must already be allocated, for
		// example by AllocEmptyHandle.
		gcHandle.Target = control;
		return holder;
	}

	[SecuritySafeCritical]
	internal static unsafe JalleToControl GetControl(FenbeRex.avB* holder)
	{
		nint pointer = new IntPtr(*(long*)holder);
		GCHandle gcHandle = (GCHandle)(IntPtr)pointer;
		// GetControl and GetControlCopy both return the same object reference; neither duplicates
		// the handle.
		return (JalleToControl)gcHandle.Target;
	}

	[SecuritySafeCritical]
	internal static unsafe JalleToControl GetControlCopy(FenbeRex.avB* holder)
	{
		nint pointer = new IntPtr(*(long*)holder);
		GCHandle gcHandle = (GCHandle)(IntPtr)pointer;
		return (JalleToControl)gcHandle.Target;
	}

	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal static unsafe FenbeRex.axr* AllocEmptyRowHandle(FenbeRex.axr* holder)
	{
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
		*(long*)holder = (long)intPtr.ToPointer();
		return holder;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void FreeRowHandle(FenbeRex.axr* holder)
	{
		nint pointer = new IntPtr(*(long*)holder);
		GCHandle gcHandle = (GCHandle)(IntPtr)pointer;
		gcHandle.Free();
		*(long*)holder = 0L;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe FenbeRex.axr* SetRowDataHandle(FenbeRex.axr* holder, JalleToUpdateRowDataCollection rowData)
	{
		nint pointer = new IntPtr(*(long*)holder);
		GCHandle gcHandle = (GCHandle)(IntPtr)pointer;
		// The holder must have been set up by AllocEmptyRowHandle. Assigning the target does not
		// allocate a new handle.
		gcHandle.Target = rowData;
		return holder;
	}

	[SecuritySafeCritical]
	internal static unsafe JalleToUpdateRowDataCollection GetRowData(FenbeRex.axr* holder)
	{
		nint pointer = new IntPtr(*(long*)holder);
		GCHandle gcHandle = (GCHandle)(IntPtr)pointer;
		return (JalleToUpdateRowDataCollection)gcHandle.Target;
	}

	[SecuritySafeCritical]
	internal static unsafe JalleToUpdateRowDataCollection GetRowDataCopy(FenbeRex.axr* holder)
	{
		nint pointer = new IntPtr(*(long*)holder);
		GCHandle gcHandle = (GCHandle)(IntPtr)pointer;
		return (JalleToUpdateRowDataCollection)gcHandle.Target;
	}

	internal static unsafe FenbeRex.axt* InitializeAxt(FenbeRex.NativeSlotRef* slot, FenbeRex.axt* target, FenbeRex.NativeSlotSource* source)
	{
		// Forwards to the a overload with false and hvi; the same pattern is repeated in the other
		// Init helpers below.
		a(slot, target, false, source, hvi);
		return target;
	}

	internal static unsafe FenbeRex.NativeResetRef* CopyAxsToAxu(FenbeRex.NativeSlotRef* source, FenbeRex.NativeResetRef* target)
	{
		*(long*)target = *(long*)source;
		return target;
	}

	internal static unsafe FenbeRex.axw* CopyAxvToAxw(FenbeRex.axv* source, FenbeRex.axw* target)
	{
		*(long*)target = *(long*)source;
		return target;
	}

	internal static unsafe FenbeRex.axy* InitAxy(FenbeRex.NativeFlagSlot* slot, FenbeRex.axy* target, FenbeRex.NativeRawIndex* source)
	{
		a(slot, target, false, source, hvi);
		return target;
	}

	internal static unsafe FenbeRex.NativeDisposableRef* CopyAxxToAxA(FenbeRex.NativeFlagSlot* source, FenbeRex.NativeDisposableRef* target)
	{
		*(long*)target = *(long*)source;
		return target;
	}

	internal static unsafe void ReleaseAxB(FenbeRex.axB* table)
	{
		b(table);
	}

	internal static unsafe FenbeRex.PV.NativeDescriptor* GetAxBElement(FenbeRex.axB* table, ulong index)
	{
		// The table's first 8 bytes point to an array of 584-byte elements. For example, index 2
		// is 1168 bytes past that base. No bounds check is made.
		return (FenbeRex.PV.NativeDescriptor*)((long)(index * 584uL) + *(long*)table);
	}

	internal static unsafe FenbeRex.axD* InitAxD(FenbeRex.NativeFlagSlotB* slot, FenbeRex.axD* target, FenbeRex.NativeRawCounter* source)
	{
		a(slot, target, false, source, hvi);
		return target;
	}

	internal static unsafe FenbeRex.axE* CopyAxCToAxE(FenbeRex.NativeFlagSlotB* source, FenbeRex.axE* target)
	{
		*(long*)target = *(long*)source;
		return target;
	}

	internal static unsafe FenbeRex.axG* InitAxG(FenbeRex.NativeFlagSlotC* slot, FenbeRex.axG* target, FenbeRex.NativeRawCounterRef* source)
	{
		a(slot, target, false, source, hvi);
		return target;
	}

	internal static unsafe FenbeRex.NativeClearRef* CopyAxFToAxH(FenbeRex.NativeFlagSlotC* source, FenbeRex.NativeClearRef* target)
	{
		*(long*)target = *(long*)source;
		return target;
	}

	internal static unsafe void ReleaseAyh(FenbeRex.ayh* table)
	{
		b(table);
	}

	internal static unsafe FenbeRex.aab* AssignAab(FenbeRex.aab* target, FenbeRex.aab* source)
	{
		// The assignment is delegated to the a overload for the shared cursor type, and the target
		// is returned so calls can be chained.
		a((FenbeRex.NativeCursor2*)target, (FenbeRex.NativeCursor2*)source);
		return target;
	}

	internal static unsafe FenbeRex.ayX* InitAyX(FenbeRex.NativeFlagSlotD* slot, FenbeRex.ayX* target, FenbeRex.NativeReference2* source)
	{
		a(slot, target, false, source, hvi);
		return target;
	}

	internal static unsafe FenbeRex.NativeBlock01* CopyAyWToEM(FenbeRex.NativeFlagSlotD* source, FenbeRex.NativeBlock01* target)
	{
		*(long*)target = *(long*)source;
		return target;
	}

	internal static unsafe void ReleaseAzb(FenbeRex.azb* table)
	{
		b(table);
	}

	internal static unsafe FenbeRex.anN* ZeroAnN(FenbeRex.anN* holder)
	{
		*(long*)holder = 0L;
		return holder;
	}

	internal static unsafe FenbeRex.azV* GetAzV(FenbeRex.azW* holder)
	{
		// Returns the stored pointer itself, not the holder's address.
		return (FenbeRex.azV*)(*(long*)holder);
	}

	internal static unsafe FenbeRex.anH* ZeroAnH(FenbeRex.anH* holder)
	{
		*(long*)holder = 0L;
		return holder;
	}

	internal static unsafe FenbeRex.aBp* ElementAtAbo(FenbeRex.aBo* table, ulong index)
	{
		// Element stride is 568 bytes. For example, index 3 lies 1704 bytes past the base pointer.
		// The index is not checked.
		return (FenbeRex.aBp*)((long)(index * 568uL) + *(long*)table);
	}

	internal static unsafe FenbeRex.aBr* ElementAtAbq(FenbeRex.aBq* table, ulong index)
	{
		// Element stride is 32 bytes, so index 5 lies 160 bytes past the base.
		return (FenbeRex.aBr*)((long)(index * 32uL) + *(long*)table);
	}

	internal static unsafe FenbeRex.aBu* ElementAtAbt(FenbeRex.aBt* table, ulong index)
	{
		return (FenbeRex.aBu*)((long)(index * 584uL) + *(long*)table);
	}

	internal static unsafe FenbeRex.NativeReference2* GetAyYFromEM(FenbeRex.NativeBlock01* block)
	{
		// Returns an address 28 bytes past the pointer stored in the block. The stored pointer
		// must not be null.
		return (FenbeRex.NativeReference2*)(*(long*)block + 28L);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool NotEqualFp(FenbeRex.Fp* left, FenbeRex.Fp* right)
	{
		// Compares only the stored pointers, so two distinct objects with equal contents still
		// count as not equal.
		return *(long*)left != *(long*)right;
	}

	internal static unsafe FenbeRex.aBx* CopyAbwToAbx(FenbeRex.aBw* source, FenbeRex.aBx* target)
	{
		*(long*)target = *(long*)source;
		return target;
	}

	internal static unsafe FenbeRex.aBA* CopyAbzToAbA(FenbeRex.aBz* source, FenbeRex.aBA* target)
	{
		*(long*)target = *(long*)source;
		return target;
	}

	internal static unsafe void ReleaseAbM(FenbeRex.aBM* table)
	{
		// This table type is released through c rather than b, unlike the other Release helpers.
		c(table);
	}

	internal static unsafe void ReleaseAcj(FenbeRex.NativeIndexTable* table)
	{
		b(table);
	}

	internal static unsafe void ReleaseAcv(FenbeRex.aCv* table)
	{
		b(table);
	}

	internal static unsafe void ReleaseAcd(FenbeRex.aCD* table)
	{
		b(table);
	}

	internal static unsafe FenbeRex.aCG* CopyAcfToAcg(FenbeRex.aCF* source, FenbeRex.aCG* target)
	{
		*(long*)target = *(long*)source;
		return target;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool EqualEW(FenbeRex.NativeBlock07* left, FenbeRex.NativeBlock07* right)
	{
		return *(long*)left == *(long*)right;
	}

	internal static unsafe void ReleaseAad(FenbeRex.NativeMarker* table)
	{
		b(table);
	}

	internal static unsafe FenbeRex.NativePair* ElementAtAad(FenbeRex.NativeMarker* table, ulong index)
	{
		// Elements are 12 bytes, so index 4 lies 48 bytes past the base.
		return (FenbeRex.NativePair*)((long)(index * 12uL) + *(long*)table);
	}

	internal static unsafe void ReleaseAvn(FenbeRex.avn* table)
	{
		b(table);
	}

	internal static unsafe FenbeRex.NativeRawIndex* GetAxzFromAxA(FenbeRex.NativeDisposableRef* reference)
	{
		return (FenbeRex.NativeRawIndex*)(*(long*)reference + 28L);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool EqualFa(FenbeRex.NativeBlock36* left, FenbeRex.NativeBlock36* right)
	{
		return *(long*)left == *(long*)right;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool NotEqualFa(FenbeRex.NativeBlock36* left, FenbeRex.NativeBlock36* right)
	{
		return *(long*)left != *(long*)right;
	}

	internal static unsafe FenbeRex.NativeResetRef* ZeroAxu(FenbeRex.NativeResetRef* reference)
	{
		*(long*)reference = 0L;
		return reference;
	}

	internal static unsafe FenbeRex.NativeSlotSource* GetAvsFromAxu(FenbeRex.NativeResetRef* reference)
	{
		// The offset here is 32 bytes, while several sibling accessors use 28. Each offset goes
		// with its own reference type.
		return (FenbeRex.NativeSlotSource*)(*(long*)reference + 32L);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool NotEqualEY(FenbeRex.NativeBlock08* left, FenbeRex.NativeBlock08* right)
	{
		return *(long*)left != *(long*)right;
	}

	internal static unsafe FenbeRex.NativeClearRef* ZeroAxH(FenbeRex.NativeClearRef* reference)
	{
		*(long*)reference = 0L;
		return reference;
	}

	internal static unsafe FenbeRex.NativeRawCounterRef* GetAvCFromAxH(FenbeRex.NativeClearRef* reference)
	{
		return (FenbeRex.NativeRawCounterRef*)(*(long*)reference + 32L);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool EqualFc(FenbeRex.NativeBlock38* left, FenbeRex.NativeBlock38* right)
	{
		return *(long*)left == *(long*)right;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool NotEqualFc(FenbeRex.NativeBlock38* left, FenbeRex.NativeBlock38* right)
	{
		return *(long*)left != *(long*)right;
	}

	internal static unsafe FenbeRex.axw* ZeroAxw(FenbeRex.axw* reference)
	{
		*(long*)reference = 0L;
		return reference;
	}

	internal static unsafe FenbeRex.NativeRawRecord* GetAdcFromAxw(FenbeRex.axw* reference)
	{
		return (FenbeRex.NativeRawRecord*)(*(long*)reference + 28L);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool EqualEZ(FenbeRex.NativeBlock09* left, FenbeRex.NativeBlock09* right)
	{
		return *(long*)left == *(long*)right;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool NotEqualEZ(FenbeRex.NativeBlock09* left, FenbeRex.NativeBlock09* right)
	{
		return *(long*)left != *(long*)right;
	}

	internal static unsafe FenbeRex.aDe* InitAde(FenbeRex.NativeWriteRef* slot, FenbeRex.aDe* target, FenbeRex.NativeBuffer2* source)
	{
		a(slot, target, false, source, hvi);
		return target;
	}

	internal static unsafe FenbeRex.aDf* CopyAddToAdf(FenbeRex.NativeWriteRef* source, FenbeRex.aDf* target)
	{
		*(long*)target = *(long*)source;
		return target;
	}

	internal static unsafe FenbeRex.NativeBuffer2* GetAvuFromAdf(FenbeRex.aDf* reference)
	{
		return (FenbeRex.NativeBuffer2*)(*(long*)reference + 32L);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool NotEqualGa(FenbeRex.Ga* left, FenbeRex.Ga* right)
	{
		return *(long*)left != *(long*)right;
	}

	internal static unsafe FenbeRex.axE* ZeroAxE(FenbeRex.axE* reference)
	{
		*(long*)reference = 0L;
		return reference;
	}

	internal static unsafe FenbeRex.NativeRawCounter* GetAvvFromAxE(FenbeRex.axE* reference)
	{
		return (FenbeRex.NativeRawCounter*)(*(long*)reference + 32L);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool EqualFb(FenbeRex.NativeBlock37* left, FenbeRex.NativeBlock37* right)
	{
		return *(long*)left == *(long*)right;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool NotEqualFb(FenbeRex.NativeBlock37* left, FenbeRex.NativeBlock37* right)
	{
		return *(long*)left != *(long*)right;
	}

	internal static unsafe FenbeRex.NativeRecord* GetAdgFromAbx(FenbeRex.aBx* reference)
	{
		return (FenbeRex.NativeRecord*)(*(long*)reference + 28L);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool NotEqualAdh(FenbeRex.aDh* left, FenbeRex.aDh* right)
	{
		return *(long*)left != *(long*)right;
	}

	internal static unsafe FenbeRex.aDj* ElementAtAdi(FenbeRex.aDi* table, ulong index)
	{
		// Stride is 232 bytes. For example, index 2 lies 464 bytes past the base pointer.
		return (FenbeRex.aDj*)((long)(index * 232uL) + *(long*)table);
	}

	internal static unsafe FenbeRex.NativeLink* GetPnFromAbA(FenbeRex.aBA* reference)
	{
		return (FenbeRex.NativeLink*)(*(long*)reference + 28L);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool EqualAbA(FenbeRex.aBA* left, FenbeRex.aBA* right)
	{
		return *(long*)left == *(long*)right;
	}

	internal static unsafe FenbeRex.aDl* InitAdl(FenbeRex.aDk* slot, FenbeRex.aDl* target, FenbeRex.NativeCounterBlock* source)
	{
		a(slot, target, false, source, hvi);
		return target;
	}

	internal static unsafe FenbeRex.avD* AssignAvD(FenbeRex.avD* target, FenbeRex.avD* source)
	{
		// AssignAvD delegates to a, while CombineAvD below delegates to cytm. Both take the same
		// header casts and return the target.
		a((FenbeRex.NativeHeader*)target, (FenbeRex.NativeHeader*)source);
		return target;
	}

	internal static unsafe FenbeRex.avD* CombineAvD(FenbeRex.avD* target, FenbeRex.avD* source)
	{
		cytm((FenbeRex.NativeHeader*)target, (FenbeRex.NativeHeader*)source);
		return target;
	}

	internal static unsafe FenbeRex.aDo* CopyAdnToAdo(FenbeRex.NativeHeader* source, FenbeRex.aDo* target)
	{
		*(long*)target = *(long*)source;
		return target;
	}

	internal static unsafe FenbeRex.NativeNode* GetAdpFromAdo(FenbeRex.aDo* reference)
	{
		// Adds 32 bytes to the pointer held in the reference, so the reference must hold a
		// non-null pointer.
		return (FenbeRex.NativeNode*)(*(long*)reference + 32L);
	}
}
