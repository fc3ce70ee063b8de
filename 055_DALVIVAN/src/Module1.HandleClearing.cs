internal partial class Module1
{
	/// <summary>
	/// Resizes a block from the COM task allocator to hold count items of size bytes each. If the
	/// product does not fit in 32 bits, it returns null and never passes the block to the
	/// allocator, so the caller still owns the original block unchanged.
	/// </summary>
	internal static unsafe void* ReallocateChecked(void* block, uint count, uint size)
	{
		// Widening one operand to ulong makes the multiply run in 64 bits, so a product past
		// uint.MaxValue is caught instead of wrapping. For example, 70000 × 70000 = 4 900 000 000
		// exceeds 4 294 967 295 and leads to the null return.
		ulong total = count * (ulong)size;
		uint bytes;

		if (total <= uint.MaxValue)
		{
			bytes = (uint) total;
		}
		else
		{
			// A null return here means the size overflowed, not that the allocation failed, but
			// callers see the same value in both cases.
			return null;
		}
		// The byte count passed here has already been checked to fit in uint.
		return CoTaskMemRealloc(block, bytes);
	}

	/// <summary>
	/// Returns a fixed value and ignores all state.
	/// </summary>
	internal static uint GetMinorVersion()
	{
		return 3;
	}

	/// <summary>
	/// Returns its pointer argument unchanged and ignores length.
	/// </summary>
	internal static unsafe char* AsCharPointer(char* text, uint length)
	{
		return text;
	}

	internal static unsafe char* PassThroughChars(char* text)
	{
		return text;
	}

	/// <summary>
	/// Moves ownership of the stored pointer out of the holder. The holder's first pointer-sized
	/// field is read and then cleared, so the holder no longer refers to the buffer and the caller
	/// becomes responsible for freeing it.
	/// </summary>
	internal static unsafe char* TakeHandleValue(FenbeRex.Hd* holder)
	{
		// The read must come before the slot is nulled, or the value would be lost.
		var value = *(char**) holder;
		*(char**) holder = null;
		return value;
	}

	/// <summary>
	/// The block must have come from the same COM task allocator that ReallocateChecked and the
	/// free helpers below use.
	/// </summary>
	internal static unsafe void FreeMemory(void* block)
	{
		CoTaskMemFree(block);
	}

	/// <summary>
	/// gxn is set only after cxyg returns. If cxyg throws, the flag keeps its old value.
	/// </summary>
	internal static unsafe void ResetGlobalState()
	{
		cxyg();
		gxn = true;
	}

	/// <summary>
	/// Copies one static into another. Nothing is checked or converted.
	/// </summary>
	internal static void ApplyPendingState2()
	{
		anlj = anpz;
	}

	internal static void ApplyPendingHandle()
	{
		anhq = anpb;
	}

	/// <summary>
	/// Treats cnuw as the address of a stored int pointer and caches the pointer found there. cnuw
	/// must point to readable pointer-sized storage when this runs.
	/// </summary>
	internal static unsafe void LoadCachedPointer()
	{
		aobr = *(int**) cnuw;
	}

	/// <summary>
	/// The MarshalAs U1 attribute makes the bool cross the native boundary as one byte. This method
	/// always reports false.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool IsUnsupported()
	{
		return false;
	}

	/// <summary>
	/// Ignores every argument and always returns the same negative HRESULT. Because the top bit is
	/// set, callers that test for failure take the failure path.
	/// </summary>
	internal static unsafe int QueryFailed(char** name, ulong* length, FenbeRex.ana* info, byte* buffer, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool flag)
	{
		return unchecked((int) 0x80004005);
	}

	/// <summary>
	/// Always returns zero, which counts as success under HRESULT rules. The name pointer is not
	/// read.
	/// </summary>
	internal static unsafe int GetSuccessCode(char** name)
	{
		return 0;
	}

	/// <summary>
	/// The body is empty, so the object pointer is neither read nor released.
	/// </summary>
	internal static unsafe void ReleaseComObject(FenbeRex.amZ* obj)
	{
	}

	/// <summary>
	/// Always reports false, whatever object is passed.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool IsComObjectReleased(FenbeRex.amZ* obj)
	{
		return false;
	}

	/// <summary>
	/// Forwards the block unchanged to the single-letter helper b.
	/// </summary>
	internal static unsafe void ReleaseBlock(FenbeRex.anh* block)
	{
		b(block);
	}

	/// <summary>
	/// Makes two calls on the same block, each with the context cast to a different pointer type,
	/// in a fixed order. The first call's result is discarded, and the method returns only the
	/// second call's result.
	/// </summary>
	internal static unsafe int ReleaseBlockWithContext(FenbeRex.anh* block, FenbeRex.GY* context)
	{
		a(block, (FenbeRex.and*) context);
		return a((FenbeRex.amZ*) block, context);
	}

	/// <summary>
	/// Rounds (*value + offset) up to the next multiple of alignment and writes the result back
	/// through the pointer. The mask trick is only correct when alignment is a power of two.
	/// </summary>
	internal static unsafe void AlignPointerUp(ulong* value, ulong offset, ulong alignment)
	{
		// The alignment is narrowed to uint before the mask is built. Example: value 13, offset 0,
		// alignment 8 gives (7 + 13) & ~7 = 20 & ~7 = 16.
		var align = (uint) alignment;
		*value = (align - 1u + *value + offset) & ~(align - 1UL);
	}

	/// <summary>
	/// Frees the block that the handle's first field points to and then clears that field. Clearing
	/// it means the slot no longer holds the freed address after the call.
	/// </summary>
	internal static unsafe void FreeHandle(FenbeRex.ano* handle)
	{
		CoTaskMemFree(*(void**) handle);
		*(void**) handle = null;
	}

	internal static unsafe void FreeBuffer(FenbeRex.anp* handle)
	{
		CoTaskMemFree(*(void**) handle);
		*(void**) handle = null;
	}

	internal static unsafe void FreeSlot(FenbeRex.anD* handle)
	{
		CoTaskMemFree(*(void**) handle);
		*(void**) handle = null;
	}

	internal static unsafe void FreeEntry(FenbeRex.anF* handle)
	{
		CoTaskMemFree(*(void**) handle);
		*(void**) handle = null;
	}

	/// <summary>
	/// Always reports false, so callers treat the collection as having items. The items pointer is
	/// never read.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool HasNoItems(FenbeRex.bya* items)
	{
		return false;
	}

	/// <summary>
	/// Always returns null and ignores its argument. Callers must handle a null result.
	/// </summary>
	internal static unsafe FenbeRex.aAN** GetItemsHandle(FenbeRex.bya* items)
	{
		return null;
	}

	internal static unsafe FenbeRex.aAN* GetItemsPointer(FenbeRex.bya* items)
	{
		return null;
	}

	/// <summary>
	/// Parses both strings as doubles with the current culture's number format and returns value
	/// divided by base. Example: base "4", value "10" gives 2.5. A zero base returns 0, and a parse
	/// failure on either string returns -1.
	/// </summary>
	internal static double ComputeRatio(string baseText, string valueText)
	{
		double baseValue;
		double value;

		// The && short-circuits, so valueText is not parsed when baseText fails to parse.
		if (double.TryParse(baseText, out baseValue) && double.TryParse(valueText, out value))
		{
			if (baseValue == 0.0) return 0.0;
			return value / baseValue;
		}
		return -1.0;
	}

	/// <summary>
	/// Behaves like ComputeRatio except that a zero base falls into the same -1 result as a parse
	/// failure, not 0.
	/// </summary>
	internal static double ComputeRatioNonZero(string baseText, string valueText)
	{
		double baseValue;
		double value;

		if (double.TryParse(baseText, out baseValue) && double.TryParse(valueText, out value) && baseValue != 0)
		{
			return value / baseValue;
		}
		return -1d;
	}

	/// <summary>
	/// Computes factor × value / base, where factor is 1 when singlePhase is true and 1.7320508
	/// otherwise. A zero base returns 0, and a parse failure returns -1.
	/// </summary>
	internal static double ComputeScaledRatio(string baseText, string valueText, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool singlePhase)
	{
		double baseValue;
		// The factor is a float, so it carries only about seven significant digits and is widened
		// to double in the multiply.
		float factor = singlePhase ? 1.0e0f : 1.7320508e0f;
		double value;

		if (double.TryParse(baseText, out baseValue) && double.TryParse(valueText, out value))
		{
			if (baseValue == 0.0) return 0.0;
			// Evaluated left to right. Example: base "10", value "2", singlePhase false gives
			// 1.7320508 × 2 / 10 ≈ 0.3464.
			return factor * value / baseValue;
		}
		return -1.0;
	}

	/// <summary>
	/// Checks phases A, B and C in turn. For each one it divides that phase's amps by the rated
	/// amps, or uses -1 when either string fails to parse or the rating is zero, and passes the
	/// result as a float to dczv. The method returns true if dczv gives less than 5 for any phase.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool HasUnbalancedLoading(DALVIVAN.UBLFViewerLoadingItem item)
	{
		double ratio;

		var flagB = false;
		var flagC = false;
		var flagA = false;
		double ratedA;
		double phaseA;

		// m_RatedAmp is parsed again for each phase. The three blocks do not depend on each other
		// except through the shared ratio variable, which each block overwrites.
		if (double.TryParse(item.m_RatedAmp, out ratedA) && double.TryParse(item.m_phAAmp, out phaseA) && ratedA != 0)
		{
			ratio = phaseA / ratedA;
		}
		else
		{
			ratio = -1;
		}
		// A flag starts false and can only be switched to true, never back. It turns true when
		// dczv's result is below 5.
		flagA = dczv((float)(ratio)) >= 5 ? flagA : true;

		double ratedB;
		double phaseB;

		if (double.TryParse(item.m_RatedAmp, out ratedB) && double.TryParse(item.m_phBAmp, out phaseB) && ratedB != 0)
		{
			ratio = phaseB / ratedB;
		}
		else
		{
			ratio = -1;
		}
		flagB = dczv((float)(ratio)) >= 5 ? flagB : true;

		double ratedC;
		double phaseC;

		if (double.TryParse(item.m_RatedAmp, out ratedC) && double.TryParse(item.m_phCAmp, out phaseC) && ratedC != 0)
		{
			ratio = phaseC / ratedC;
		}
		else
		{
			ratio = -1;
		}
		flagC = dczv((float)(ratio)) >= 5 ? flagC : true;
		// All three flags are computed before this line, so every phase is evaluated even when an
		// earlier one already matched.
		return flagC || flagB || flagA;
	}

	internal static unsafe FenbeRex.NativeControlList* GetDefaultEntry()
	{
		return cpuc();
	}

	/// <summary>
	/// Passes the view on to cozj as a native handle pointer. This method does no other work.
	/// </summary>
	internal static unsafe void CloseView(FenbeRex.Block216Slot1* view)
	{
		cozj((FenbeRex.EtapNativeHandle*) view);
	}

	/// <summary>
	/// Returns 10 to the power of minus exponent by repeated multiplication by 0.1. A zero or
	/// negative exponent returns 1.0. Each multiply rounds, so large exponents give close
	/// approximations rather than exact decimal powers.
	/// </summary>
	internal static double PowerOfTenFraction(int exponent)
	{
		if (0 == exponent)
		{
			return 1.0;
		}
		double result = 1;
		uint blocks;
		int remaining;
		var done = 0;

		// For exponents of 8 or more, the work is done in whole blocks of eight multiplies, and
		// the leftover steps are handled by the loop below.
		if (exponent >= 8)
		{
			// The number of blocks is floor((exponent - 8) / 8) + 1. Example: exponent 19 gives
			// (11 >> 3) + 1 = 2 blocks, so done = 16.
			blocks = (uint) (((exponent - 8) >> 3) + 1);
			done = unchecked((int) blocks) << 3;
			do
			{
				result = result * 0.1 * 0.1 * 0.1 * 0.1 * 0.1 * 0.1 * 0.1 * 0.1;
			} while (--blocks > 0);
		}
		// Finishes the leftover steps one at a time. Continuing the example, 19 - 16 = 3 more
		// multiplies, 19 in total. A negative exponent never enters here, because done (0) is not
		// less than it.
		if (done < exponent)
		{
			remaining = exponent - done;
			do
			{
				result = result * 0.1;
			} while (--remaining > 0);
		}
		return result;
	}

	/// <summary>
	/// Maps phaseType groups 1–3, 4–6, 7–12 and 13–14 to enum values, with flag choosing between
	/// two results per group. Example: phaseType 9 with flag false returns 5. Any value outside
	/// 1–14 returns 7.
	/// </summary>
	internal static FenbeRex.cMQ MapPhaseType(int phaseType, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool flag)
	{
		switch ((phaseType))
		{
			case 1:
			case 2:
			case 3:
				// When flag is true, groups 1–3 and 4–6 both map to the same value, 1.
				int first = flag ? 1 : 6;
				return (FenbeRex.cMQ) first;

			case 4:
			case 5:
			case 6:
				int second = flag ? 1 : 4;
				return (FenbeRex.cMQ) second;

			case 7:
			case 8:
			case 9:
			case 10:
			case 11:
			case 12:
				int third = flag ? 3 : 5;
				return (FenbeRex.cMQ) third;

			case 13:
			case 14:
				int fourth = flag ? 0 : 2;
				return (FenbeRex.cMQ) fourth;
		}
		return (FenbeRex.cMQ) 7;
	}

	/// <summary>
	/// Runs coxm on the counter and returns the same pointer so the call can be chained.
	/// </summary>
	internal static unsafe FenbeRex.Block40Slot2* InitializeCounter(FenbeRex.Block40Slot2* counter)
	{
		coxm((FenbeRex.NativeEntry*) counter);
		return counter;
	}

	/// <summary>
	/// Passes the counter to FreeEn, cast to a native entry pointer.
	/// </summary>
	internal static unsafe void ResetCounter(FenbeRex.Block40Slot2* counter)
	{
		FreeEn((FenbeRex.NativeEntry*) counter);
	}

	/// <summary>
	/// This method and the five after it ignore all state and return fixed values.
	/// </summary>
	internal static uint GetStatusOne()
	{
		return 1;
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool IsEnabledTrue()
	{
		return true;
	}

	internal static uint GetModeOne()
	{
		return 1;
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool IsReadyTrue()
	{
		return true;
	}

	internal static uint GetLevelOne()
	{
		return 1;
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool IsActiveTrue()
	{
		return true;
	}

	internal static unsafe FenbeRex.NativeControlList* GetPrimaryEntry()
	{
		return cptx();
	}

	/// <summary>
	/// The owner argument is never used. The result comes solely from cydg.
	/// </summary>
	internal static unsafe FenbeRex.CursorRecord* GetSecondaryHandle(FenbeRex.Block1248Slot1* owner)
	{
		return cydg();
	}

	/// <summary>
	/// The Clear*Handle methods null the first pointer-sized field without freeing what it pointed
	/// to, then return the same pointer for chaining. Any block still referenced there must be
	/// released first, or it stays allocated with no reference through this slot.
	/// </summary>
	internal static unsafe FenbeRex.avF* ClearFlagHandle(FenbeRex.avF* handle)
	{
		*(void**) handle = null;
		return handle;
	}

	internal static unsafe FenbeRex.ane* ClearNodeHandle(FenbeRex.ane* handle)
	{
		*(void**) handle = null;
		return handle;
	}

	/// <summary>
	/// The Get*Handle methods read the pointer stored in the owner's first field. The Get*Ref
	/// methods return the owner's own address, retyped, so a caller can write a new pointer into
	/// that field.
	/// </summary>
	internal static unsafe FenbeRex.anb* GetNestedHandle(FenbeRex.azr* owner)
	{
		return *(FenbeRex.anb**) owner;
	}

	/// <summary>
	/// No memory is read here. The result is the owner's own address, retyped.
	/// </summary>
	internal static unsafe FenbeRex.anb** GetNestedHandleRef(FenbeRex.azr* owner)
	{
		return (FenbeRex.anb**) owner;
	}

	internal static unsafe FenbeRex.azs* GetNestedSegment(FenbeRex.azr* owner)
	{
		return *(FenbeRex.azs**) owner;
	}

	internal static unsafe FenbeRex.azu* GetLinkTarget(FenbeRex.azt* owner)
	{
		return *(FenbeRex.azu**) owner;
	}

	internal static unsafe FenbeRex.and** GetRecordRef(FenbeRex.azw* owner)
	{
		return (FenbeRex.and**) owner;
	}

	internal static unsafe FenbeRex.ani* ClearIndexHandle(FenbeRex.ani* handle)
	{
		*(void**) handle = null;
		return handle;
	}

	internal static unsafe FenbeRex.azy** GetChildRef(FenbeRex.azx* owner)
	{
		return (FenbeRex.azy**) owner;
	}

	internal static unsafe FenbeRex.azz* GetChildHandle(FenbeRex.azx* owner)
	{
		return *(FenbeRex.azz**) owner;
	}

	/// <summary>
	/// Frees through NativeFree, not CoTaskMemFree, so the stored block must come from the
	/// allocator that NativeFree matches. The slot is then nulled.
	/// </summary>
	internal static unsafe void ReleaseCachedBlock(FenbeRex.azE* handle)
	{
		NativeFree(*(void**) handle);
		*(void**) handle = null;
	}

	internal static unsafe FenbeRex.ann* ClearMarkerHandle(FenbeRex.ann* handle)
	{
		*(void**) handle = null;
		return handle;
	}

	internal static unsafe FenbeRex.azH** GetBucketRef(FenbeRex.azG* owner)
	{
		return (FenbeRex.azH**) owner;
	}

	internal static unsafe FenbeRex.azI* GetBucketHandle(FenbeRex.azG* owner)
	{
		return *(FenbeRex.azI**) owner;
	}

	internal static unsafe FenbeRex.ano* ClearFreeHandle(FenbeRex.ano* handle)
	{
		*(void**) handle = null;
		return handle;
	}

	/// <summary>
	/// Frees the table block with the COM task allocator and clears the slot. FreeTableHandleAlt
	/// further down does exactly the same.
	/// </summary>
	internal static unsafe void FreeTableHandle(FenbeRex.azJ* handle)
	{
		CoTaskMemFree(*(void**) handle);
		*(void**) handle = null;
	}

	internal static unsafe FenbeRex.azK* GetTableHandle(FenbeRex.azJ* owner)
	{
		return *(FenbeRex.azK**) owner;
	}

	internal static unsafe FenbeRex.azK** GetTableRef(FenbeRex.azJ* owner)
	{
		return (FenbeRex.azK**) owner;
	}

	internal static unsafe FenbeRex.azV** GetRowRef(FenbeRex.azW* owner)
	{
		return (FenbeRex.azV**) owner;
	}

	internal static unsafe FenbeRex.azX* GetRowHandle(FenbeRex.azW* owner)
	{
		return *(FenbeRex.azX**) owner;
	}

	internal static unsafe FenbeRex.anB* ClearCursorHandle(FenbeRex.anB* handle)
	{
		*(void**) handle = null;
		return handle;
	}

	internal static unsafe FenbeRex.aAc** GetColumnRef(FenbeRex.aAb* owner)
	{
		return (FenbeRex.aAc**) owner;
	}

	internal static unsafe FenbeRex.aAd* GetColumnHandle(FenbeRex.aAb* owner)
	{
		return *(FenbeRex.aAd**) owner;
	}

	internal static unsafe FenbeRex.anC* ClearSpanHandle(FenbeRex.anC* handle)
	{
		*(void**) handle = null;
		return handle;
	}

	internal static unsafe FenbeRex.aAf** GetCellRef(FenbeRex.aAe* owner)
	{
		return (FenbeRex.aAf**) owner;
	}

	internal static unsafe FenbeRex.aAg* GetCellHandle(FenbeRex.aAe* owner)
	{
		return *(FenbeRex.aAg**) owner;
	}

	/// <summary>
	/// Clears the slot without freeing it. FreeSlot is the method that both frees the block and
	/// clears the slot.
	/// </summary>
	internal static unsafe FenbeRex.anD* ClearSlotHandle(FenbeRex.anD* handle)
	{
		*(void**) handle = null;
		return handle;
	}

	internal static unsafe void FreeStringBuffer(FenbeRex.aAh* handle)
	{
		CoTaskMemFree(*(void**) handle);
		*(void**) handle = null;
	}

	internal static unsafe char** GetStringBufferRef(FenbeRex.aAh* owner)
	{
		return (char**) owner;
	}

	internal static unsafe FenbeRex.aAl** GetNodeRef(FenbeRex.aAm* owner)
	{
		return (FenbeRex.aAl**) owner;
	}

	internal static unsafe FenbeRex.aAn* GetNodeHandle(FenbeRex.aAm* owner)
	{
		// Reads the owner's first field as a node pointer. The owner must have been set up, since
		// no null check is made.
		return *(FenbeRex.aAn**) owner;
	}

	internal static unsafe FenbeRex.anI* ClearListHandle(FenbeRex.anI* handle)
	{
		*(void**) handle = null;
		return handle;
	}

	internal static unsafe FenbeRex.aAp** GetItemRef(FenbeRex.aAo* owner)
	{
		return (FenbeRex.aAp**) owner;
	}

	internal static unsafe FenbeRex.aAq* GetItemHandle(FenbeRex.aAo* owner)
	{
		return *(FenbeRex.aAq**) owner;
	}

	internal static unsafe FenbeRex.anJ* ClearQueueHandle(FenbeRex.anJ* handle)
	{
		*(void**) handle = null;
		return handle;
	}

	internal static unsafe FenbeRex.aAs** GetEntryRef(FenbeRex.aAr* owner)
	{
		return (FenbeRex.aAs**) owner;
	}

	internal static unsafe FenbeRex.aAt* GetEntryHandle(FenbeRex.aAr* owner)
	{
		return *(FenbeRex.aAt**) owner;
	}

	internal static unsafe FenbeRex.anP* ClearStackHandle(FenbeRex.anP* handle)
	{
		*(void**) handle = null;
		return handle;
	}

	internal static unsafe FenbeRex.aAB** GetValueRef(FenbeRex.aAA* owner)
	{
		return (FenbeRex.aAB**) owner;
	}

	internal static unsafe FenbeRex.aAC* GetValueHandle(FenbeRex.aAA* owner)
	{
		return *(FenbeRex.aAC**) owner;
	}

	internal static unsafe FenbeRex.anQ* ClearMapHandle(FenbeRex.anQ* handle)
	{
		*(void**) handle = null;
		return handle;
	}

	internal static unsafe FenbeRex.aAE** GetKeyRef(FenbeRex.aAD* owner)
	{
		return (FenbeRex.aAE**) owner;
	}

	internal static unsafe FenbeRex.aAF* GetKeyHandle(FenbeRex.aAD* owner)
	{
		return *(FenbeRex.aAF**) owner;
	}

	internal static unsafe FenbeRex.anS* ClearSetHandle(FenbeRex.anS* handle)
	{
		*(void**) handle = null;
		return handle;
	}

	internal static unsafe FenbeRex.aAK** GetTagRef(FenbeRex.aAJ* owner)
	{
		return (FenbeRex.aAK**) owner;
	}

	internal static unsafe FenbeRex.aAL* GetTagHandle(FenbeRex.aAJ* owner)
	{
		return *(FenbeRex.aAL**) owner;
	}

	/// <summary>
	/// These three result checks pass the same fixed arguments, 0 and true, and differ only in the
	/// pointer type given to a.
	/// </summary>
	internal static unsafe int CheckFirstResult(FenbeRex.Block40Slot3* result)
	{
		return a(result, 0, true);
	}

	internal static unsafe int CheckSecondResult(FenbeRex.Block40Slot4* result)
	{
		return a(result, 0, true);
	}

	internal static unsafe int CheckThirdResult(FenbeRex.Block40Slot5* result)
	{
		return a(result, 0, true);
	}

	internal static unsafe FenbeRex.azr* ClearNestedHandle(FenbeRex.azr* handle)
	{
		*(void**) handle = null;
		return handle;
	}

	internal static unsafe FenbeRex.ang* ClearGroupHandle(FenbeRex.ang* handle)
	{
		*(void**) handle = null;
		return handle;
	}

	internal static unsafe FenbeRex.and* GetRecordHandle(FenbeRex.azw* owner)
	{
		return *(FenbeRex.and**) owner;
	}

	internal static unsafe FenbeRex.aMS* GetRecordSegment(FenbeRex.azw* owner)
	{
		return *(FenbeRex.aMS**) owner;
	}

	internal static unsafe FenbeRex.azx* ClearChildHandle(FenbeRex.azx* handle)
	{
		*(void**) handle = null;
		return handle;
	}

	/// <summary>
	/// Behaves the same as ReleaseCachedBlock.
	/// </summary>
	internal static unsafe void ReleaseCachedBlockAlt(FenbeRex.azE* handle)
	{
		NativeFree(*(void**) handle);
		*(void**) handle = null;
	}

	internal static unsafe FenbeRex.azG* ClearBucketHandle(FenbeRex.azG* handle)
	{
		*(void**) handle = null;
		return handle;
	}

	internal static unsafe FenbeRex.anp* ClearBufferHandle(FenbeRex.anp* handle)
	{
		*(void**) handle = null;
		return handle;
	}

	internal static unsafe void FreeTableHandleAlt(FenbeRex.azJ* handle)
	{
		CoTaskMemFree(*(void**) handle);
		*(void**) handle = null;
	}

	internal static unsafe FenbeRex.aAb* ClearColumnHandle(FenbeRex.aAb* handle)
	{
		*(void**) handle = null;
		return handle;
	}

	internal static unsafe FenbeRex.aAe* ClearCellHandle(FenbeRex.aAe* handle)
	{
		*(void**) handle = null;
		return handle;
	}

	internal static unsafe FenbeRex.anF* ClearEntryHandle(FenbeRex.anF* handle)
	{
		*(void**) handle = null;
		return handle;
	}

	internal static unsafe void FreeStringBufferAlt(FenbeRex.aAh* handle)
	{
		CoTaskMemFree(*(void**) handle);
		*(void**) handle = null;
	}

	internal static unsafe FenbeRex.aAo* ClearItemHandle(FenbeRex.aAo* handle)
	{
		*(void**) handle = null;
		return handle;
	}

	internal static unsafe FenbeRex.aAr* ClearEntryRefHandle(FenbeRex.aAr* handle)
	{
		*(void**) handle = null;
		return handle;
	}

	internal static unsafe FenbeRex.aAA* ClearValueHandle(FenbeRex.aAA* handle)
	{
		*(void**) handle = null;
		return handle;
	}

	internal static unsafe FenbeRex.aAD* ClearKeyHandle(FenbeRex.aAD* handle)
	{
		*(void**) handle = null;
		return handle;
	}

	internal static unsafe FenbeRex.aAJ* ClearTagHandle(FenbeRex.aAJ* handle)
	{
		*(void**) handle = null;
		return handle;
	}

	internal static unsafe void NoOpFree(void* block)
	{
	}

	/// <summary>
	/// Forwards all arguments to a, with 0 inserted as the second argument. The result is returned
	/// unchanged.
	/// </summary>
	internal static unsafe int CheckResultWithFlags(FenbeRex.Block320Slot1* result, FenbeRex.anz* status, long* value, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool flag, uint flags)
	{
		return a(result, 0, status, value, flag, flags);
	}

	/// <summary>
	/// Uses the same two-call order as ReleaseBlockWithContext, and only the second call's result
	/// is returned.
	/// </summary>
	internal static unsafe int ReleaseViewWithContext(FenbeRex.Block264Slot1* view, FenbeRex.GY* context)
	{
		a(view, (FenbeRex.and*) context);
		return a((FenbeRex.amZ*) view, context);
	}

	internal static unsafe FenbeRex.and* GetFirstHandle(FenbeRex.Block40Slot3* owner)
	{
		return *(FenbeRex.and**) owner;
	}

	internal static unsafe int CheckSecondResultWithFlags(FenbeRex.Block320Slot2* result, FenbeRex.anz* status, long* value, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool flag, uint flags)
	{
		return a(result, 0, status, value, flag, flags);
	}

	internal static unsafe int ReleaseSecondViewWithContext(FenbeRex.Block264Slot2* view, FenbeRex.GY* context)
	{
		a(view, (FenbeRex.and*) context);
		return a((FenbeRex.amZ*) view, context);
	}

	internal static unsafe FenbeRex.and* GetSecondHandle(FenbeRex.Block40Slot4* owner)
	{
		return *(FenbeRex.and**) owner;
	}

	internal static unsafe int CheckThirdResultWithFlags(FenbeRex.Block312Slot1* result, FenbeRex.anz* status, long* value, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool flag, uint flags)
	{
		return a(result, 0, status, value, flag, flags);
	}

	internal static unsafe int ReleaseThirdViewWithContext(FenbeRex.Block256Slot1* view, FenbeRex.GY* context)
	{
		a(view, (FenbeRex.and*) context);
		return a((FenbeRex.amZ*) view, context);
	}

	internal static unsafe FenbeRex.and* GetThirdHandle(FenbeRex.Block40Slot5* owner)
	{
		return *(FenbeRex.and**) owner;
	}

	/// <summary>
	/// Runs b on the block first and then deletes the block's storage only when bit 0 of flags is
	/// set. Example: flags 3 deletes and flags 2 does not.
	/// </summary>
	internal static unsafe void* DeleteBlock(FenbeRex.aLu* block, uint flags)
	{
		b((FenbeRex.anh*) block);
		// Only the lowest bit is tested. Other bits in flags do not change the outcome.
		if (1 == (flags & 1))
		{
			delete((void*) block);
		}
		// The original address is returned even after delete. When bit 0 was set, callers must not
		// read through the returned pointer.
		return (void*) block;
	}

	internal static unsafe void ReleaseLargeBlock(FenbeRex.aLu* block)
	{
		b((FenbeRex.anh*) block);
	}

	internal static unsafe void ReleaseSmallBlock(FenbeRex.azF* block)
	{
		b((FenbeRex.anh*) block);
	}

	internal static unsafe FenbeRex.azt* ClearLinkHandle(FenbeRex.azt* handle)
	{
		*(void**) handle = null;
		return handle;
	}

	internal static unsafe FenbeRex.bCl* ClearSessionHandle(FenbeRex.bCl* handle)
	{
		*(void**) handle = null;
		return handle;
	}

	internal static unsafe FenbeRex.bCm* ClearTokenHandle(FenbeRex.bCm* handle)
	{
		*(void**) handle = null;
		return handle;
	}

	internal static unsafe FenbeRex.azJ* ClearTableHandle(FenbeRex.azJ* handle)
	{
		*(void**) handle = null;
		return handle;
	}

	internal static unsafe FenbeRex.aAh* ClearStringHandle(FenbeRex.aAh* handle)
	{
		*(void**) handle = null;
		return handle;
	}

	/// <summary>
	/// Reads the same field as GetValueHandle but returns it under a different pointer type.
	/// </summary>
	internal static unsafe FenbeRex.aAB* GetValueHandleAlt(FenbeRex.aAA* owner)
	{
		return *(FenbeRex.aAB**) owner;
	}

	internal static unsafe FenbeRex.azw* ClearRecordHandle(FenbeRex.azw* handle)
	{
		*(void**) handle = null;
		return handle;
	}

	internal static unsafe FenbeRex.aMT* ClearCommandHandle(FenbeRex.aMT* handle)
	{
		*(void**) handle = null;
		return handle;
	}

	internal static unsafe FenbeRex.azE* ClearCacheHandle(FenbeRex.azE* handle)
	{
		*(void**) handle = null;
		return handle;
	}

	internal static unsafe FenbeRex.ana* GetCacheHandle(FenbeRex.azE* owner)
	{
		return *(FenbeRex.ana**) owner;
	}

	internal static unsafe FenbeRex.and** GetFirstRef(FenbeRex.Block40Slot3* owner)
	{
		return (FenbeRex.and**) owner;
	}

	internal static unsafe FenbeRex.and** GetSecondRef(FenbeRex.Block40Slot4* owner)
	{
		return (FenbeRex.and**) owner;
	}

	internal static unsafe FenbeRex.and** GetThirdRef(FenbeRex.Block40Slot5* owner)
	{
		return (FenbeRex.and**) owner;
	}

	internal static unsafe FenbeRex.aTW* ClearResultHandle(FenbeRex.aTW* handle)
	{
		*(void**) handle = null;
		return handle;
	}

	/// <summary>
	/// Uses NativeFree like ReleaseCachedBlock, then nulls the slot. ReleaseResultBlockAlt is
	/// identical.
	/// </summary>
	internal static unsafe void ReleaseResultBlock(FenbeRex.aTW* handle)
	{
		NativeFree(*(void**) handle);
		*(void**) handle = null;
	}

	/// <summary>
	/// The stored field is read as a pointer to an array of character pointers.
	/// </summary>
	internal static unsafe char** GetResultHandle(FenbeRex.aTW* owner)
	{
		return *(char***) owner;
	}

	internal static unsafe void FreeOutputBuffer(FenbeRex.aRn* handle)
	{
		CoTaskMemFree(*(void**) handle);
		*(void**) handle = null;
	}

	internal static unsafe void FreeInputBuffer(FenbeRex.aRo* handle)
	{
		CoTaskMemFree(*(void**) handle);
		*(void**) handle = null;
	}

	/// <summary>
	/// Like QueryFailed, these three status checks ignore their arguments and return the same
	/// failure HRESULT. The paired Get*Code methods return 0.
	/// </summary>
	internal static unsafe int CheckFirstStatus(FenbeRex.Block320Slot1* result, long* value, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool flag)
	{
		return unchecked((int) 0x80004005);
	}

	internal static unsafe int GetFirstCode(FenbeRex.Block40Slot3* owner)
	{
		return 0;
	}

	internal static unsafe int CheckSecondStatus(FenbeRex.Block320Slot2* result, long* value, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool flag)
	{
		return unchecked((int) 0x80004005);
	}

	internal static unsafe int GetSecondCode(FenbeRex.Block40Slot4* owner)
	{
		return 0;
	}

	internal static unsafe int CheckThirdStatus(FenbeRex.Block312Slot1* result, long* value, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool flag)
	{
		return unchecked((int) 0x80004005);
	}

	internal static unsafe int GetThirdCode(FenbeRex.Block40Slot5* owner)
	{
		return 0;
	}

	internal static unsafe void ReleaseResultBlockAlt(FenbeRex.aTW* handle)
	{
		NativeFree(*(void**) handle);
		*(void**) handle = null;
	}

	internal static unsafe FenbeRex.aRn* ClearOutputHandle(FenbeRex.aRn* handle)
	{
		*(void**) handle = null;
		return handle;
	}

	internal static unsafe void FreeArrayBlock(FenbeRex.aTX* handle)
	{
		CoTaskMemFree(*(void**) handle);
		*(void**) handle = null;
	}

	/// <summary>
	/// Reads the array pointer stored in the owner. GetArrayRef gives the field's address for
	/// writing.
	/// </summary>
	internal static unsafe FenbeRex.aRQ* GetArrayHandle(FenbeRex.aTX* owner)
	{
		return *(FenbeRex.aRQ**) owner;
	}

	internal static unsafe FenbeRex.aRQ** GetArrayRef(FenbeRex.aTX* owner)
	{
		return (FenbeRex.aRQ**) owner;
	}

	internal static unsafe FenbeRex.bCn* ClearPairHandle(FenbeRex.bCn* handle)
	{
		*(void**) handle = null;
		return handle;
	}

	internal static unsafe FenbeRex.bCp** GetSlotRef(FenbeRex.bCo* owner)
	{
		return (FenbeRex.bCp**) owner;
	}

	internal static unsafe FenbeRex.bCq* GetSlotHandle(FenbeRex.bCo* owner)
	{
		return *(FenbeRex.bCq**) owner;
	}

	internal static unsafe FenbeRex.bmV** GetCommandRef(FenbeRex.aMT* owner)
	{
		return (FenbeRex.bmV**) owner;
	}

	internal static unsafe FenbeRex.aRo* ClearInputHandle(FenbeRex.aRo* handle)
	{
		*(void**) handle = null;
		return handle;
	}

	internal static unsafe void FreeArrayBlockAlt(FenbeRex.aTX* handle)
	{
		CoTaskMemFree(*(void**) handle);
		*(void**) handle = null;
	}

	/// <summary>
	/// Clears the slot without freeing it, then returns the same pointer for chaining.
	/// </summary>
	internal static unsafe FenbeRex.bCo* ClearSlotHandleAlt(FenbeRex.bCo* handle)
	{
		*(void**) handle = null;
		return handle;
	}

	internal static unsafe FenbeRex.aTX* ClearArrayHandle(FenbeRex.aTX* handle)
	{
		*(void**) handle = null;
		return handle;
	}

	/// <summary>
	/// Clamps *value into the range [*minimum, *maximum] in place. The lower bound is applied
	/// first, so if minimum exceeds maximum the upper bound wins. Example: value 3, min 5, max 4
	/// becomes 5 and then 4.
	/// </summary>
	internal static unsafe void ClampToRange(int* value, int* minimum, int* maximum)
	{
		int upper;
		var lower = *minimum;

		if (*value < lower)
		{
			*value = lower;
		}
		// Maximum is read only after the lower clamp. If maximum and value are the same variable,
		// it therefore sees the updated value.
		upper = *maximum;
		if (*value > upper)
		{
			*value = upper;
		}
	}

	/// <summary>
	/// Rounds value up to a multiple of alignment, which must be a power of two. Example: 100 with
	/// alignment 64 gives (63 + 100) &amp; ~63 = 128. A value already aligned is returned
	/// unchanged.
	/// </summary>
	internal static ulong AlignUp(ulong value, uint alignment)
	{
		return (alignment - 1u + value) & ~(alignment - 1UL);
	}

	/// <summary>
	/// These four methods have empty bodies and ignore their arguments.
	/// </summary>
	internal static unsafe void NoOpBlockA(FenbeRex.aqQ* block, int value)
	{
	}

	internal static unsafe void NoOpBlockB(FenbeRex.aqR* block, int value)
	{
	}

	internal static unsafe void NoOpBlockC(FenbeRex.aqU* block, int value)
	{
	}

	internal static unsafe void NoOpBlockD(FenbeRex.aqT* block, int value)
	{
	}

	/// <summary>
	/// Passes the UBLFViewerForm type to a, along with the style, rectangle, parent and id, and
	/// returns a's result.
	/// </summary>
	internal static unsafe int ShowViewForm(FenbeRex.Block216Slot1* view, uint style, FenbeRex.Descriptor* rect, FenbeRex.EtapNativeHandle* parent, int id)
	{
		return a(view, typeof(DALVIVAN.UBLFViewerForm), style, rect, parent, id);
	}

	/// <summary>
	/// The C runtime's _mktime64 treats the broken-down time as local time and returns seconds
	/// since the Unix epoch, or -1 if the time cannot be represented.
	/// </summary>
	internal static unsafe long ConvertToUnixTime(FenbeRex.NativeTimeRef* time)
	{
		return _mktime64(time);
	}

	/// <summary>
	/// Identical to ResetGlobalState: cxyg runs first, and then gxn is set.
	/// </summary>
	internal static unsafe void ResetGlobalStateAlt()
	{
		cxyg();
		gxn = true;
	}

	internal static void ApplyPendingEntry()
	{
		apje = apng;
	}

	internal static void ApplyPendingGroup()
	{
		apgx = apmi;
	}

	/// <summary>
	/// Stores the result of InitAndReturnTrueAfterCleanup in giv. RefreshCurrentState below does
	/// the same.
	/// </summary>
	internal static void RefreshCurrentValue()
	{
		giv = InitAndReturnTrueAfterCleanup();
	}

	/// <summary>
	/// Like LoadCachedPointer, it reads through cnuw, but it stores into a different static.
	/// </summary>
	internal static unsafe void LoadCachedHandle2()
	{
		apws = *(int**) cnuw;
	}

	internal static unsafe void NoOpNotify(FenbeRex.cNI* notifier)
	{
	}

	/// <summary>
	/// Casts the notifier to another pointer type for cqmh and returns cqmh's result.
	/// </summary>
	internal static unsafe FenbeRex.Block1296Slot1* GetNotifyResult(FenbeRex.cNI* notifier)
	{
		return cqmh((FenbeRex.cNA*) notifier);
	}

	/// <summary>
	/// Win32 MessageBoxW returns the identifier of the button the user chose, or 0 if the box could
	/// not be shown.
	/// </summary>
	internal static unsafe int ShowMessageBox(FenbeRex.IntValue4* owner, char* text, char* caption, uint type)
	{
		return MessageBoxW(owner, text, caption, type);
	}

	internal static unsafe void ResetGlobalStateBeta()
	{
		cxyg();
		gxn = true;
	}

	internal static void ApplyPendingLoad()
	{
		aqkg = aqol;
	}

	internal static void ApplyPendingHandleBeta()
	{
		aqho = aqnn;
	}

	internal static unsafe void LoadCachedFlags()
	{
		aqyf = *(int**) cnuw;
	}

	internal static void RefreshCurrentState()
	{
		giv = InitAndReturnTrueAfterCleanup();
	}

	internal static unsafe void CloseDataView(FenbeRex.Block216Slot2* view)
	{
		cozj((FenbeRex.EtapNativeHandle*) view);
	}

	/// <summary>
	/// Handles Ctrl+C and Ctrl+V on the grid. Other keys, and presses without Control, pass through
	/// untouched.
	/// </summary>
	internal static unsafe void HandleGridKeyDown(FenbeRex.cOi* owner, object sender, System.Windows.Forms.KeyEventArgs e)
	{
		if (e.Control)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.C)
			{
				// SuppressKeyPress also marks the event handled, so the grid's built-in copy does
				// not run as well. It is set even when the sender is not a LoadingCategoryGridView
				// and nothing gets copied.
				e.SuppressKeyPress = true;
				System.Windows.Forms.DataObject content;
				// The as cast yields null for any other sender type, so nothing is copied in that
				// case.
				var grid = sender as MelraTo.LoadingCategoryGridView;
				if (null != grid)
				{
					content = ((System.Windows.Forms.DataGridView) grid).GetClipboardContent();
					if (content != null)
					{
						// Passing true keeps the data on the clipboard after the application
						// exits. A null content, such as from an empty selection, is skipped.
						System.Windows.Forms.Clipboard.SetDataObject(content, true);
					}
				}
			}
			else if (e.KeyCode == System.Windows.Forms.Keys.V)
			{
				// Ctrl+V is suppressed here too, and the same owner, sender and event are
				// forwarded to c.
				e.SuppressKeyPress = true;
				c(owner, sender, (System.EventArgs) e);
			}
		}
	}

	/// <summary>
	/// Does the same copy as the Ctrl+C branch but needs no key, so it can be wired to a menu or
	/// button event.
	/// </summary>
	internal static unsafe void CopyGridSelection(FenbeRex.cOi* owner, object sender, System.EventArgs e)
	{
		System.Windows.Forms.DataObject content;
		var grid = sender as MelraTo.LoadingCategoryGridView;
		if (null != grid)
		{
			content = ((System.Windows.Forms.DataGridView) grid).GetClipboardContent();
			if (content != null)
			{
				System.Windows.Forms.Clipboard.SetDataObject(content, true);
			}
		}
	}

	/// <summary>
	/// The slot's first field holds a GCHandle stored as a raw pointer. It is turned back into the
	/// handle, and the target is unboxed as a Color.
	/// </summary>
	[System.Security.SecuritySafeCritical]
	internal static unsafe System.Drawing.Color GetColorFromHandle(FenbeRex.HandleSlot* slot)
	{
		var pointer = new System.IntPtr(*(void**) slot);
		var handle = (System.Runtime.InteropServices.GCHandle) pointer;
		// The unbox throws if the target is null or not a Color, so the slot must hold a live
		// handle whose target is a Color.
		return (System.Drawing.Color) handle.Target;
	}

	/// <summary>
	/// Both ReleaseCollection methods cast their argument to one pointer type and pass it to cqnb.
	/// </summary>
	internal static unsafe void ReleaseCollection(FenbeRex.Block16Slot8* collection)
	{
		cqnb((FenbeRex.Block16Slot3*) collection);
	}

	internal static unsafe void ReleaseCollectionAlt(FenbeRex.cPv* collection)
	{
		cqnb((FenbeRex.Block16Slot3*) collection);
	}

	/// <summary>
	/// Expected lifecycle: AllocateGcHandle, then SetGcHandleTarget, then GetGcHandleTarget, and
	/// finally FreeGcHandle. The handle starts with no target.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough, System.Security.SecuritySafeCritical]
	internal static unsafe FenbeRex.HandleSlot2* AllocateGcHandle(FenbeRex.HandleSlot2* slot)
	{
		// The handle is converted to an IntPtr and stored as a raw pointer in the slot, so native
		// memory can carry a reference to a managed object.
		var pointer = (System.IntPtr) System.Runtime.InteropServices.GCHandle.Alloc(null);
		*(void**) slot = pointer.ToPointer();
		return slot;
	}

	/// <summary>
	/// Frees the handle stored in the slot and clears the slot. Each allocated handle must be freed
	/// exactly once.
	/// </summary>
	[System.Security.SecurityCritical, System.Diagnostics.DebuggerStepThrough]
	internal static unsafe void FreeGcHandle(FenbeRex.HandleSlot2* slot)
	{
		var pointer = new System.IntPtr(*(void**) slot);
		var handle = (System.Runtime.InteropServices.GCHandle) pointer;
		// The slot is nulled after Free, so it no longer holds the freed handle's value.
		handle.Free();
		*(void**) slot = null;
	}

	/// <summary>
	/// Replaces the target of the existing handle. The handle must already exist, so
	/// AllocateGcHandle has to run first.
	/// </summary>
	[System.Security.SecurityCritical, System.Diagnostics.DebuggerStepThrough]
	internal static unsafe FenbeRex.HandleSlot2* SetGcHandleTarget(FenbeRex.HandleSlot2* slot, FenbeRex.cOi.HandleTarget target)
	{
		var pointer = new System.IntPtr(*(void**) slot);
		var handle = (System.Runtime.InteropServices.GCHandle) pointer;
		// The GCHandle struct is a local copy, but the target is stored in the runtime's handle
		// table, so the change is visible through the slot.
		handle.Target = target;
		return slot;
	}

	/// <summary>
	/// Reads back the target set by SetGcHandleTarget.
	/// </summary>
	[System.Security.SecuritySafeCritical]
	internal static unsafe FenbeRex.cOi.HandleTarget GetGcHandleTarget(FenbeRex.HandleSlot2* slot)
	{
		var pointer = new System.IntPtr(*(void**) slot);
		var handle = (System.Runtime.InteropServices.GCHandle) pointer;
		// The cast throws if the stored target is some other type.
		return (FenbeRex.cOi.HandleTarget) handle.Target;
	}
}
