/*
 * Bridges managed code and native structures through small static helpers on one partial class.
 * Pointer helpers copy, construct, destroy or re-type native list, map, set, block and entry
 * records, and the factories allocate raw memory, build an object in place and release that memory
 * only if construction throws. The grid and radio dialog exchange routines sync whole flag sets
 * with a shared dialog state record around the per-control transfers, and on the nonzero pass they
 * finish by applying that state. The meter wrappers each fix one W_TAGVAR tag for SetMeterValue.
 * GCHandle slots let native memory hold a fixture runner or an Assembly in the order Allocate, set
 * target, get, Free, and a group of static flags and status fields is queried or reset during
 * module load.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security;
using fia;

internal partial class Module1
{
	/// <summary>
	/// Runs DestructMemoryBlock on the block in place; no delete follows, so the block's storage
	/// stays allocated, unlike FreeBlockIfFlagged when bit 0 is set.
	/// </summary>
	internal static unsafe void ReleaseBlockOwner(FenbeRex.Handle2* owner, FenbeRex.MemoryBlock* block)
	{
		DestructMemoryBlock(block);
	}

	/// <summary>
	/// Forwards all five arguments unchanged to ConstructListNode, so copy behaviour and failure
	/// handling are entirely that constructor's; CopyMapNode and CopySetNode below have the same
	/// shape for their node types.
	/// </summary>
	internal static unsafe void CopyListNode(FenbeRex.NativeListOwner* owner, FenbeRex.NativeListNode* node, FenbeRex.ActionKey* key, FenbeRex.ForwardArgBYO* argument, FenbeRex.ActionResult* result)
	{
		ConstructListNode(owner, node, key, argument, result);
	}

	/// <summary>
	/// Returns the cursor argument as it came in; GetMapCursor and GetSetCursor below do the same
	/// for their cursor types.
	/// </summary>
	internal static unsafe FenbeRex.NativeListCursor* GetListCursor(FenbeRex.ListStateA* state, FenbeRex.NativeListCursor* cursor, FenbeRex.NativeListNode* node)
	{
		return cursor;
	}

	internal static unsafe void CopyMapNode(FenbeRex.NativeMapOwner* owner, FenbeRex.NativeMapNode* node, FenbeRex.ActionKey* key, FenbeRex.ForwardArgBYO* argument, FenbeRex.ActionResult* result)
	{
		ConstructMapNode(owner, node, key, argument, result);
	}

	internal static unsafe FenbeRex.NativeMapCursor* GetMapCursor(FenbeRex.ListStateB* state, FenbeRex.NativeMapCursor* cursor, FenbeRex.NativeMapNode* node)
	{
		return cursor;
	}

	internal static unsafe void CopySetNode(FenbeRex.NativeSetOwner* owner, FenbeRex.NativeSetNode* node, FenbeRex.ActionKey* key, FenbeRex.ForwardArgBYO* argument, FenbeRex.ActionResult* result)
	{
		ConstructSetNode(owner, node, key, argument, result);
	}

	internal static unsafe FenbeRex.NativeSetCursor* GetSetCursor(FenbeRex.ListStateC* state, FenbeRex.NativeSetCursor* cursor, FenbeRex.NativeSetNode* node)
	{
		return cursor;
	}

	/// <summary>
	/// Copies one pointer-sized value, read as 8 bytes through long*, from the source slot into the
	/// target slot. A null target turns the call into a no-op, and source is dereferenced only on
	/// the non-null path.
	/// </summary>
	internal static unsafe void CopyRefSlot(FenbeRex.BufferAllocator* allocator, FenbeRex.BufferSlot** target, FenbeRex.BufferSlot** source)
	{
		FenbeRex.BufferSlot** original;
		original = target;
		// completed stays 0 only if the copy throws; the catch uses it to decide whether to call
		// NoOpPointerCopy, then rethrows with throw; so the original exception and stack trace
		// reach the caller.
		int completed = 0;
		try
		{
			if (target != null)
			{
				*(long*)target = *((long*)source);
				completed = 1;
			}
			else
			{
				// A null target skips the copy but still counts as completed, so the catch path
				// never runs for it.
				completed = 1;
			}
		}
		catch
		{
			if (completed == 0)
			{
				NoOpPointerCopy((void*)original, (void*)target);
			}

			throw;
		}
	}

	internal static unsafe void ClearRefSlot(FenbeRex.BufferAllocator* allocator, FenbeRex.BufferSlot** target)
	{
	}

	/// <summary>
	/// Same 8-byte slot copy and completion tracking as CopyRefSlot, applied to BlockData pointer
	/// slots.
	/// </summary>
	internal static unsafe void CopyValueSlot(FenbeRex.IndexBlock* block, FenbeRex.BlockData** target, FenbeRex.BlockData** source)
	{
		FenbeRex.BlockData** original;
		original = target;
		int completed = 0;
		try
		{
			if (target != null)
			{
				*(long*)target = *((long*)source);
				completed = 1;
			}
			else
			{
				completed = 1;
			}
		}
		catch
		{
			if (completed == 0)
			{
				NoOpPointerCopy((void*)original, (void*)target);
			}

			throw;
		}
	}

	internal static unsafe void ClearValueSlot(FenbeRex.IndexBlock* block, FenbeRex.BlockData** target)
	{
	}

	/// <summary>
	/// Same 8-byte slot copy as CopyRefSlot, applied to IntPointerBlock pointer slots.
	/// </summary>
	internal static unsafe void CopyFlagSlot(FenbeRex.HashSlotBlock* block, FenbeRex.IntPointerBlock** target, FenbeRex.IntPointerBlock** source)
	{
		FenbeRex.IntPointerBlock** original;
		original = target;
		int completed = 0;
		try
		{
			if (target != null)
			{
				*(long*)target = *((long*)source);
				completed = 1;
			}
			else
			{
				completed = 1;
			}
		}
		catch
		{
			if (completed == 0)
			{
				NoOpPointerCopy((void*)original, (void*)target);
			}

			throw;
		}
	}

	internal static unsafe void ClearFlagSlot(FenbeRex.HashSlotBlock* block, FenbeRex.IntPointerBlock** target)
	{
	}

	/// <summary>
	/// Returns the slot address it was given, so callers can treat it as a reference to the cursor
	/// slot.
	/// </summary>
	internal static unsafe FenbeRex.NativeSetCursor** GetSetCursorRef(FenbeRex.NativeSetCursor** cursor)
	{
		return cursor;
	}

	/// <summary>
	/// Behaves exactly like CopySetCursorSlot: one 8-byte copy into a non-null target, with the
	/// same completion flag and rethrow.
	/// </summary>
	internal static unsafe void AssignValueSafe(FenbeRex.NativeSetOwner* owner, FenbeRex.NativeSetCursor** target, FenbeRex.NativeSetCursor** source)
	{
		FenbeRex.NativeSetCursor** original;
		original = target;
		int completed = 0;
		try
		{
			if (target != null)
			{
				*(long*)target = *((long*)source);
				completed = 1;
			}
			else
			{
				completed = 1;
			}
		}
		catch
		{
			if (completed == 0)
			{
				NoOpPointerCopy((void*)original, (void*)target);
			}

			throw;
		}
	}

	/// <summary>
	/// Always destroys the block, and also frees its storage when bit 0 of flags is set. For
	/// example, flags = 1 destructs and then deletes, while flags = 0 or 2 only destructs and
	/// leaves the memory with the caller.
	/// </summary>
	internal static unsafe void* FreeBlockIfFlagged(FenbeRex.MemoryBlock* block, uint flags)
	{
		DestructMemoryBlock(block);
		if ((flags & 1) != 0)
		{
			delete((void*)block);
		}

		// The same address is returned either way; when bit 0 was set it now refers to freed
		// memory and must not be dereferenced.
		return (void*)block;
	}

	/// <summary>
	/// Copies the first 8 bytes of source over the first 8 bytes of target and returns target so
	/// calls can be chained; both pointers must be non-null.
	/// </summary>
	internal static unsafe FenbeRex.ActionState* CopyPointerBox(FenbeRex.ActionState* target, FenbeRex.ActionState* source)
	{
		*((long*)target) = *((long*)source);
		return target;
	}

	internal static unsafe FenbeRex.MemoryBlock* GetBlock(FenbeRex.MemoryBlock* block)
	{
		return block;
	}

	/// <summary>
	/// Copies a whole block through CopyMemoryBlock into target when target is non-null; a null
	/// target is skipped but still marked completed.
	/// </summary>
	internal static unsafe void CopyBlockOwner(FenbeRex.Handle2* owner, FenbeRex.MemoryBlock* target, FenbeRex.MemoryBlock* source)
	{
		FenbeRex.MemoryBlock* original;
		original = target;
		int completed = 0;
		try
		{
			if (target != null)
			{
				CopyMemoryBlock(target, source);
				completed = 1;
			}
			else
			{
				completed = 1;
			}
		}
		catch
		{
			if (completed == 0)
			{
				NoOpPointerCopy((void*)original, (void*)target);
			}

			throw;
		}
	}

	/// <summary>
	/// Same guarded copy as CopyBlockOwner, but it delegates the element copy to CopyNativeEntry.
	/// </summary>
	internal static unsafe void CopyEntryOwner(FenbeRex.EntryTable* table, FenbeRex.NativeEntry* target, FenbeRex.NativeEntry* source)
	{
		FenbeRex.NativeEntry* original;
		original = target;
		int completed = 0;
		try
		{
			if (target != null)
			{
				CopyNativeEntry(target, source);
				completed = 1;
			}
			else
			{
				completed = 1;
			}
		}
		catch
		{
			if (completed == 0)
			{
				NoOpPointerCopy((void*)original, (void*)target);
			}

			throw;
		}
	}

	/// <summary>
	/// This and the five accessors below return their pointer argument unchanged.
	/// </summary>
	internal static unsafe FenbeRex.ListPointerA* GetTextReader(FenbeRex.ListPointerA* pointer)
	{
		return pointer;
	}

	internal static unsafe FenbeRex.ListPointerA* GetTextReaderAlt(FenbeRex.ListPointerA* pointer)
	{
		return pointer;
	}

	internal static unsafe FenbeRex.ListPointerB* GetTextWriter(FenbeRex.ListPointerB* pointer)
	{
		return pointer;
	}

	internal static unsafe FenbeRex.ListPointerB* GetTextWriterAlt(FenbeRex.ListPointerB* pointer)
	{
		return pointer;
	}

	internal static unsafe FenbeRex.ListPointerC* GetTextCursor(FenbeRex.ListPointerC* pointer)
	{
		return pointer;
	}

	internal static unsafe FenbeRex.ListPointerC* GetTextCursorAlt(FenbeRex.ListPointerC* pointer)
	{
		return pointer;
	}

	internal static unsafe void CopySetCursorSlot(FenbeRex.NativeSetOwner* owner, FenbeRex.NativeSetCursor** target, FenbeRex.NativeSetCursor** source)
	{
		FenbeRex.NativeSetCursor** original;
		original = target;
		int completed = 0;
		try
		{
			if (target != null)
			{
				*(long*)target = *((long*)source);
				completed = 1;
			}
			else
			{
				completed = 1;
			}
		}
		catch
		{
			if (completed == 0)
			{
				NoOpPointerCopy((void*)original, (void*)target);
			}

			throw;
		}
	}

	/// <summary>
	/// Reinterprets the state pointer as a result pointer with no conversion or copy, so both names
	/// refer to the same memory.
	/// </summary>
	internal static unsafe FenbeRex.ActionResult* AsResult(FenbeRex.ActionState* state)
	{
		return (FenbeRex.ActionResult*)(state);
	}

	internal static unsafe FenbeRex.CbiHandle* GetTextBuffer(FenbeRex.CbiHandle* handle)
	{
		return handle;
	}

	internal static unsafe FenbeRex.NativeEntry* GetEntry(FenbeRex.NativeEntry* entry)
	{
		return entry;
	}

	/// <summary>
	/// Same behaviour as CopyBlockOwner: a CopyMemoryBlock into a non-null target, guarded by the
	/// completion flag.
	/// </summary>
	internal static unsafe void CopyBlockOwnerSlot(FenbeRex.Handle2* owner, FenbeRex.MemoryBlock* target, FenbeRex.MemoryBlock* source)
	{
		FenbeRex.MemoryBlock* original;
		original = target;
		int completed = 0;
		try
		{
			if (target != null)
			{
				CopyMemoryBlock(target, source);
				completed = 1;
			}
			else
			{
				completed = 1;
			}
		}
		catch
		{
			if (completed == 0)
			{
				NoOpPointerCopy((void*)original, (void*)target);
			}

			throw;
		}
	}

	/// <summary>
	/// Same behaviour as CopyEntryOwner: a CopyNativeEntry into a non-null target, guarded by the
	/// completion flag.
	/// </summary>
	internal static unsafe void CopyEntryOwnerSlot(FenbeRex.EntryTable* table, FenbeRex.NativeEntry* target, FenbeRex.NativeEntry* source)
	{
		FenbeRex.NativeEntry* original;
		original = target;
		int completed = 0;
		try
		{
			if (target != null)
			{
				CopyNativeEntry(target, source);
				completed = 1;
			}
			else
			{
				completed = 1;
			}
		}
		catch
		{
			if (completed == 0)
			{
				NoOpPointerCopy((void*)original, (void*)target);
			}

			throw;
		}
	}

	internal static unsafe FenbeRex.ActionState* GetPointerBox(FenbeRex.ActionState* state)
	{
		return state;
	}

	/// <summary>
	/// Reads the leading pointer-sized field of the state record and returns it as a NativeEntry
	/// pointer; this is the same field that CopyPointerBox copies.
	/// </summary>
	internal static unsafe FenbeRex.NativeEntry* DerefEntry(FenbeRex.ActionState* state)
	{
		return *((FenbeRex.NativeEntry**)state);
	}

	/// <summary>
	/// The flag is set only after InitializeNativeState returns, so if initialization throws,
	/// nativeStateInitialized keeps its previous value. InitNativeGlobalsB, C and D repeat this
	/// exact sequence.
	/// </summary>
	internal static unsafe void InitNativeGlobals()
	{
		InitializeNativeState();
		nativeStateInitialized = true;
	}

	internal static void SetGlobalState()
	{
		// Stores the result of InitAndReturnTrueAfterCleanup in globalState; SetGlobalStateB and
		// SetGlobalStateC write the same field in the same way.
		globalState = InitAndReturnTrueAfterCleanup();
	}

	/// <summary>
	/// Copies one static field into another; the value is taken at call time, so later changes to
	/// sourceValueA are not reflected until this runs again.
	/// </summary>
	internal static void SetCachedValueA()
	{
		cachedValueA = sourceValueA;
	}

	internal static void SetCachedValueB()
	{
		cachedValueB = sourceValueB;
	}

	/// <summary>
	/// Reads 8 bytes at nativeHandleSource, which must already point at readable memory holding the
	/// handle value; SetCachedHandleB and C read the same address into their own fields.
	/// </summary>
	internal static unsafe void SetCachedHandle()
	{
		cachedHandleA = *(long*)nativeHandleSource;
	}

	/// <summary>
	/// Reinterprets the owner as the generic native handle type and passes it to
	/// DestroyNativeHandle; ReleaseWattOwner does the same for watt owners.
	/// </summary>
	internal static unsafe void ReleaseDialogHost(FenbeRex.NativeDialogOwner* owner)
	{
		DestroyNativeHandle((FenbeRex.NorritixNativeHandle*)owner);
	}

	/// <summary>
	/// Orders rows by ID alone and returns negative, zero or positive in the usual comparer sense.
	/// For example, IDs 3 and 7 give a negative result, so the row with ID 3 sorts first, and rows
	/// with equal IDs compare as equal.
	/// </summary>
	internal static int CompareVoltageRowsById(MelraTo.VoltageStabilityData first, MelraTo.VoltageStabilityData second)
	{
		return System.Convert.ToInt32(first.ID.CompareTo(second.ID));
	}

	internal static unsafe FenbeRex.NativeDialogBase* CreateGridDialog(FenbeRex.NativeDialogArgs* args, FenbeRex.NativeDialogArgs* unused)
	{
		FenbeRex.NativeGridDialog* memory;
		// The byte count given to @new must cover the whole NativeGridDialog that
		// ConstructGridDialog builds in place.
		memory = (FenbeRex.NativeGridDialog*)@new(11184);
		int completed = 0;
		FenbeRex.NativeGridDialog* dialog;
		try
		{
			if (memory != null)
			{
				dialog = ConstructGridDialog(memory, args);
			}
			else
			{
				dialog = null;
			}

			// completed is set after either branch, so a null allocation returns null without
			// going through the cleanup path.
			completed = 1;
		}
		catch
		{
			if (completed == 0)
			{
				// Reached only when ConstructGridDialog throws. The raw memory is released through
				// DeleteBuffer via InvokeDeleter and the exception is rethrown, so no half-built
				// dialog is returned.
				InvokeDeleter((delegate*<void*, void>)(&DeleteBuffer), (void*)memory);
			}

			throw;
		}

		// Returns the new dialog upcast to the base dialog pointer, or null when allocation
		// failed.
		return ((FenbeRex.NativeDialogBase*)dialog);
	}

	/// <summary>
	/// Same allocate, construct and clean-up-on-throw sequence as CreateGridDialog, using a smaller
	/// allocation and ConstructRadioDialog.
	/// </summary>
	internal static unsafe FenbeRex.NativeDialogBase* CreateRadioDialog(FenbeRex.NativeDialogArgs* args, FenbeRex.NativeDialogArgs* unused)
	{
		FenbeRex.NativeRadioDialog* memory;
		memory = (FenbeRex.NativeRadioDialog*)@new(6912);
		int completed = 0;
		FenbeRex.NativeRadioDialog* dialog;
		try
		{
			if (memory != null)
			{
				dialog = ConstructRadioDialog(memory, args);
			}
			else
			{
				dialog = null;
			}

			completed = 1;
		}
		catch
		{
			if (completed == 0)
			{
				InvokeDeleter((delegate*<void*, void>)(&DeleteBuffer), (void*)memory);
			}

			throw;
		}

		return ((FenbeRex.NativeDialogBase*)dialog);
	}

	/// <summary>
	/// Delegates to GetGridDialogInfo; GetRadioControlInfo does the same with GetRadioDialogInfo.
	/// </summary>
	internal static unsafe FenbeRex.CursorRecord* GetGridControlInfo(FenbeRex.NativeGridDialog* dialog)
	{
		return GetGridDialogInfo();
	}

	internal static unsafe FenbeRex.NativeControlList* GetControlList()
	{
		return GetDialogControlList();
	}

	/// <summary>
	/// Runs the base dialog exchange first, then the grid options, then the per-control transfers
	/// against the state record returned by GetDialogState.
	/// </summary>
	internal static unsafe void ExchangeGridDialogData(FenbeRex.NativeGridDialog* dialog, FenbeRex.NativeDataExchange* exchange)
	{
		ExchangeBaseDialogData((FenbeRex.NativeDialogBase*)dialog, exchange);
		ExchangeGridDialogOptions(dialog, exchange);
		FenbeRex.NativeDialogState* state;
		state = GetDialogState((FenbeRex.NativeDialogBase*)dialog);
		// The leading int of the exchange record selects the pass. When it is zero, the whole
		// primary and secondary flag sets are exchanged with the state before any control touches
		// a bit; when it is nonzero, the same exchange runs after all controls, at the end.
		if (*((int*)exchange) == 0)
		{
			DDX_CBitSet(exchange, GetPrimaryFlags((FenbeRex.NativeDialogBase*)dialog), GetStatePrimaryFlags(state));
			DDX_CBitSet(exchange, GetSecondaryFlags((FenbeRex.NativeDialogBase*)dialog), GetStateSecondaryFlags(state));
		}

		// The two view flag sets are exchanged on both passes, not only on one side of the
		// controls.
		DDX_CBitSet(exchange, GetFirstViewFlags((FenbeRex.NativeDialogBase*)dialog), GetStateFirstViewFlags(state));
		DDX_CBitSet(exchange, GetSecondViewFlags((FenbeRex.NativeDialogBase*)dialog), GetStateSecondViewFlags(state));
		DDX_Radio(exchange, 10328, GetStateMode(state));
		DDX_OtiEdit(exchange, 1831, (FenbeRex.NativeBlock3*)GetStateValueA(state));
		DDX_OtiEdit(exchange, 10334, (FenbeRex.NativeBlock3*)GetStateValueB(state));
		// These three check boxes use distinct single-bit masks on the primary flag set, so each
		// one toggles only its own bit.
		DDX_CBitSet(exchange, 10330, GetPrimaryFlags((FenbeRex.NativeDialogBase*)dialog), 33554432);
		DDX_CBitSet(exchange, 10331, GetPrimaryFlags((FenbeRex.NativeDialogBase*)dialog), 67108864);
		DDX_CBitSet(exchange, 10332, GetPrimaryFlags((FenbeRex.NativeDialogBase*)dialog), 134217728);
		DDX_OtiButton(exchange, 10497, GetStateButtonValue(state));
		// Masks 1, 2 and 4 are likewise independent bits of the secondary flag set.
		DDX_CBitSet(exchange, 10498, GetSecondaryFlags((FenbeRex.NativeDialogBase*)dialog), 1);
		DDX_CBitSet(exchange, 10499, GetSecondaryFlags((FenbeRex.NativeDialogBase*)dialog), 2);
		DDX_CBitSet(exchange, 10500, GetSecondaryFlags((FenbeRex.NativeDialogBase*)dialog), 4);
		DDX_OtiEdit(exchange, 10501, (FenbeRex.NativeBlock3*)GetStateValueC(state));
		DDX_OtiEdit(exchange, 10502, (FenbeRex.NativeBlock3*)GetStateValueD(state));
		DDX_OtiEdit(exchange, 10503, (FenbeRex.NativeBlock3*)GetStateValueE(state));
		DDX_OtiEdit(exchange, 10504, (FenbeRex.NativeBlock3*)GetStateValueF(state));
		DDX_OtiEdit(exchange, 10505, (FenbeRex.NativeBlock3*)GetStateValueG(state));
		DDX_OtiEdit(exchange, 10506, (FenbeRex.NativeBlock3*)GetStateValueH(state));
		DDX_OtiEdit(exchange, 10507, (FenbeRex.NativeBlock3*)GetStateValueI(state));
		DDX_OtiEdit(exchange, 1377, (FenbeRex.NativeBlock3*)GetStateValueJ(state));
		DDX_OtiEdit(exchange, 1378, (FenbeRex.NativeBlock3*)GetStateValueK(state));
		// On the nonzero pass the flag sets are exchanged after every control call above, and only
		// then does ApplyGridDialogState receive the dialog and its state.
		if (*((int*)exchange) != 0)
		{
			DDX_CBitSet(exchange, GetPrimaryFlags((FenbeRex.NativeDialogBase*)dialog), GetStatePrimaryFlags(state));
			DDX_CBitSet(exchange, GetSecondaryFlags((FenbeRex.NativeDialogBase*)dialog), GetStateSecondaryFlags(state));
			ApplyGridDialogState(dialog, state);
		}
	}

	/// <summary>
	/// Runs the base reset first, then calls SetFlagBits with mask 2 on both view flag sets.
	/// SetGridDialogFlagsA and SetGridDialogFlagsB do the same with masks 1 and 8.
	/// </summary>
	internal static unsafe void ResetGridDialog(FenbeRex.NativeGridDialog* dialog)
	{
		ResetGridDialogBase(dialog);
		SetFlagBits(GetSecondViewFlags((FenbeRex.NativeDialogBase*)dialog), 2);
		SetFlagBits(GetFirstViewFlags((FenbeRex.NativeDialogBase*)dialog), 2);
	}

	internal static unsafe void SetGridDialogFlagsA(FenbeRex.NativeGridDialog* dialog)
	{
		SetFlagBits(GetSecondViewFlags((FenbeRex.NativeDialogBase*)dialog), 1);
		SetFlagBits(GetFirstViewFlags((FenbeRex.NativeDialogBase*)dialog), 1);
	}

	internal static unsafe void SetGridDialogFlagsB(FenbeRex.NativeGridDialog* dialog)
	{
		SetFlagBits(GetSecondViewFlags((FenbeRex.NativeDialogBase*)dialog), 8);
		SetFlagBits(GetFirstViewFlags((FenbeRex.NativeDialogBase*)dialog), 8);
	}

	internal static unsafe FenbeRex.CursorRecord* GetRadioControlInfo(FenbeRex.NativeRadioDialog* dialog)
	{
		return GetRadioDialogInfo();
	}

	internal static unsafe FenbeRex.NativeControlList* GetRadioControlList()
	{
		return GetDialogControlList();
	}

	/// <summary>
	/// Mirrors the grid exchange, but only the primary flag set brackets the controls here, and the
	/// third and fourth view flag sets are exchanged on both passes.
	/// </summary>
	internal static unsafe void ExchangeRadioDialogData(FenbeRex.NativeRadioDialog* dialog, FenbeRex.NativeDataExchange* exchange)
	{
		ExchangeBaseDialogData((FenbeRex.NativeDialogBase*)dialog, exchange);
		ExchangeRadioDialogOptions(dialog, exchange);
		FenbeRex.NativeDialogState* state;
		state = GetDialogState((FenbeRex.NativeDialogBase*)dialog);
		// On the zero pass the primary flags are exchanged with the state before the three bit
		// check boxes below read from them.
		if (*((int*)exchange) == 0)
		{
			DDX_CBitSet(exchange, GetPrimaryFlags((FenbeRex.NativeDialogBase*)dialog), GetStatePrimaryFlags(state));
		}

		DDX_CBitSet(exchange, GetThirdViewFlags((FenbeRex.NativeDialogBase*)dialog), GetStateThirdViewFlags(state));
		DDX_CBitSet(exchange, GetFourthViewFlags((FenbeRex.NativeDialogBase*)dialog), GetStateFourthViewFlags(state));
		// Three distinct single-bit masks of the primary flag set, one per check box.
		DDX_CBitSet(exchange, 10336, GetPrimaryFlags((FenbeRex.NativeDialogBase*)dialog), 268435456);
		DDX_CBitSet(exchange, 10333, GetPrimaryFlags((FenbeRex.NativeDialogBase*)dialog), 536870912);
		DDX_CBitSet(exchange, 10335, GetPrimaryFlags((FenbeRex.NativeDialogBase*)dialog), 1073741824);
		DDX_Radio(exchange, 1117, GetStateRadioA(state));
		DDX_Radio(exchange, 1114, GetStateRadioB(state));
		// On the nonzero pass the primary flags are exchanged after the controls have run, and
		// then ApplyRadioDialogState receives the dialog and its state.
		if (*((int*)exchange) != 0)
		{
			DDX_CBitSet(exchange, GetPrimaryFlags((FenbeRex.NativeDialogBase*)dialog), GetStatePrimaryFlags(state));
			ApplyRadioDialogState(dialog, state);
		}
	}

	/// <summary>
	/// Hosts a VoltageStabilityPropEditor.VSGridView through ShowHostedControl, passing the owner,
	/// style, descriptor, parent and id through, and returns its result.
	/// </summary>
	internal static unsafe int ShowDialogForType(FenbeRex.NativeDialogOwner* owner, uint style, FenbeRex.Descriptor* descriptor, FenbeRex.NorritixNativeHandle* parent, int id)
	{
		return ShowHostedControl(owner, typeof(VoltageStabilityPropEditor.VSGridView), style, descriptor, parent, id);
	}

	internal static unsafe void InitNativeGlobalsB()
	{
		InitializeNativeState();
		nativeStateInitialized = true;
	}

	internal static void SetGlobalStateB()
	{
		globalState = InitAndReturnTrueAfterCleanup();
	}

	internal static void SetCachedValueC()
	{
		cachedValueC = sourceValueC;
	}

	internal static void SetCachedValueD()
	{
		cachedValueD = sourceValueD;
	}

	internal static unsafe void SetCachedHandleB()
	{
		cachedHandleB = *(long*)nativeHandleSource;
	}

	internal static unsafe void ReleaseWattOwner(FenbeRex.NativeWattOwner* owner)
	{
		DestroyNativeHandle((FenbeRex.NorritixNativeHandle*)owner);
	}

	internal static unsafe FenbeRex.CursorRecord* GetMeterControlInfo(FenbeRex.NativeMeterOwner* owner)
	{
		return GetMeterDialogInfo();
	}

	internal static unsafe FenbeRex.NativeControlList* GetMeterControlList()
	{
		return GetMeterBaseControlList();
	}

	/// <summary>
	/// Reinterprets the meter owner as its meter base and passes it to DestroyMeterBase.
	/// </summary>
	internal static unsafe void ReleaseMeterOwner(FenbeRex.NativeMeterOwner* owner)
	{
		DestroyMeterBase((FenbeRex.NativeMeterBase*)owner);
	}

	/// <summary>
	/// Casting 0 to W_TAGVAR, boxing it and calling Convert.ToInt32 yields the enum's underlying
	/// value, so tag is 0 here. Every tag from 0 to 34 has exactly one such wrapper below, though
	/// they appear out of numeric order.
	/// </summary>
	internal static unsafe void SetMeterValueTag0(FenbeRex.NativeMeterOwner* owner, int* index, float* value)
	{
		int tag = System.Convert.ToInt32((object)(MelraTo.W_TAGVAR)0);
		// index and value are passed through as pointers, so SetMeterValue reads them itself and
		// they must be valid for that call.
		SetMeterValue(owner, tag, index, value);
	}

	internal static unsafe void SetMeterValueTag4(FenbeRex.NativeMeterOwner* owner, int* index, float* value)
	{
		int tag = System.Convert.ToInt32((object)(MelraTo.W_TAGVAR)4);
		SetMeterValue(owner, tag, index, value);
	}

	internal static unsafe void SetMeterValueTag12(FenbeRex.NativeMeterOwner* owner, int* index, float* value)
	{
		int tag = System.Convert.ToInt32((object)(MelraTo.W_TAGVAR)12);
		SetMeterValue(owner, tag, index, value);
	}

	internal static unsafe void SetMeterValueTag25(FenbeRex.NativeMeterOwner* owner, int* index, float* value)
	{
		int tag = System.Convert.ToInt32((object)(MelraTo.W_TAGVAR)25);
		SetMeterValue(owner, tag, index, value);
	}

	internal static unsafe void SetMeterValueTag8(FenbeRex.NativeMeterOwner* owner, int* index, float* value)
	{
		int tag = System.Convert.ToInt32((object)(MelraTo.W_TAGVAR)8);
		SetMeterValue(owner, tag, index, value);
	}

	internal static unsafe void SetMeterValueTag34(FenbeRex.NativeMeterOwner* owner, int* index, float* value)
	{
		int tag = System.Convert.ToInt32((object)(MelraTo.W_TAGVAR)34);
		SetMeterValue(owner, tag, index, value);
	}

	internal static unsafe void SetMeterValueTag1(FenbeRex.NativeMeterOwner* owner, int* index, float* value)
	{
		int tag = System.Convert.ToInt32((object)(MelraTo.W_TAGVAR)1);
		SetMeterValue(owner, tag, index, value);
	}

	internal static unsafe void SetMeterValueTag2(FenbeRex.NativeMeterOwner* owner, int* index, float* value)
	{
		int tag = System.Convert.ToInt32((object)(MelraTo.W_TAGVAR)2);
		SetMeterValue(owner, tag, index, value);
	}

	internal static unsafe void SetMeterValueTag3(FenbeRex.NativeMeterOwner* owner, int* index, float* value)
	{
		int tag = System.Convert.ToInt32((object)(MelraTo.W_TAGVAR)3);
		SetMeterValue(owner, tag, index, value);
	}

	internal static unsafe void SetMeterValueTag5(FenbeRex.NativeMeterOwner* owner, int* index, float* value)
	{
		int tag = System.Convert.ToInt32((object)(MelraTo.W_TAGVAR)5);
		SetMeterValue(owner, tag, index, value);
	}

	internal static unsafe void SetMeterValueTag6(FenbeRex.NativeMeterOwner* owner, int* index, float* value)
	{
		int tag = System.Convert.ToInt32((object)(MelraTo.W_TAGVAR)6);
		SetMeterValue(owner, tag, index, value);
	}

	internal static unsafe void SetMeterValueTag7(FenbeRex.NativeMeterOwner* owner, int* index, float* value)
	{
		int tag = System.Convert.ToInt32((object)(MelraTo.W_TAGVAR)7);
		SetMeterValue(owner, tag, index, value);
	}

	internal static unsafe void SetMeterValueTag13(FenbeRex.NativeMeterOwner* owner, int* index, float* value)
	{
		int tag = System.Convert.ToInt32((object)(MelraTo.W_TAGVAR)13);
		SetMeterValue(owner, tag, index, value);
	}

	internal static unsafe void SetMeterValueTag14(FenbeRex.NativeMeterOwner* owner, int* index, float* value)
	{
		int tag = System.Convert.ToInt32((object)(MelraTo.W_TAGVAR)14);
		SetMeterValue(owner, tag, index, value);
	}

	internal static unsafe void SetMeterValueTag15(FenbeRex.NativeMeterOwner* owner, int* index, float* value)
	{
		int tag = System.Convert.ToInt32((object)(MelraTo.W_TAGVAR)15);
		SetMeterValue(owner, tag, index, value);
	}

	internal static unsafe void SetMeterValueTag19(FenbeRex.NativeMeterOwner* owner, int* index, float* value)
	{
		int tag = System.Convert.ToInt32((object)(MelraTo.W_TAGVAR)19);
		SetMeterValue(owner, tag, index, value);
	}

	internal static unsafe void SetMeterValueTag20(FenbeRex.NativeMeterOwner* owner, int* index, float* value)
	{
		int tag = System.Convert.ToInt32((object)(MelraTo.W_TAGVAR)20);
		SetMeterValue(owner, tag, index, value);
	}

	internal static unsafe void SetMeterValueTag21(FenbeRex.NativeMeterOwner* owner, int* index, float* value)
	{
		int tag = System.Convert.ToInt32((object)(MelraTo.W_TAGVAR)21);
		SetMeterValue(owner, tag, index, value);
	}

	internal static unsafe void SetMeterValueTag16(FenbeRex.NativeMeterOwner* owner, int* index, float* value)
	{
		int tag = System.Convert.ToInt32((object)(MelraTo.W_TAGVAR)16);
		SetMeterValue(owner, tag, index, value);
	}

	internal static unsafe void SetMeterValueTag17(FenbeRex.NativeMeterOwner* owner, int* index, float* value)
	{
		int tag = System.Convert.ToInt32((object)(MelraTo.W_TAGVAR)17);
		SetMeterValue(owner, tag, index, value);
	}

	internal static unsafe void SetMeterValueTag18(FenbeRex.NativeMeterOwner* owner, int* index, float* value)
	{
		int tag = System.Convert.ToInt32((object)(MelraTo.W_TAGVAR)18);
		SetMeterValue(owner, tag, index, value);
	}

	internal static unsafe void SetMeterValueTag22(FenbeRex.NativeMeterOwner* owner, int* index, float* value)
	{
		int tag = System.Convert.ToInt32((object)(MelraTo.W_TAGVAR)22);
		SetMeterValue(owner, tag, index, value);
	}

	internal static unsafe void SetMeterValueTag23(FenbeRex.NativeMeterOwner* owner, int* index, float* value)
	{
		int tag = System.Convert.ToInt32((object)(MelraTo.W_TAGVAR)23);
		SetMeterValue(owner, tag, index, value);
	}

	internal static unsafe void SetMeterValueTag24(FenbeRex.NativeMeterOwner* owner, int* index, float* value)
	{
		int tag = System.Convert.ToInt32((object)(MelraTo.W_TAGVAR)24);
		SetMeterValue(owner, tag, index, value);
	}

	internal static unsafe void SetMeterValueTag26(FenbeRex.NativeMeterOwner* owner, int* index, float* value)
	{
		int tag = System.Convert.ToInt32((object)(MelraTo.W_TAGVAR)26);
		SetMeterValue(owner, tag, index, value);
	}

	internal static unsafe void SetMeterValueTag27(FenbeRex.NativeMeterOwner* owner, int* index, float* value)
	{
		int tag = System.Convert.ToInt32((object)(MelraTo.W_TAGVAR)27);
		SetMeterValue(owner, tag, index, value);
	}

	internal static unsafe void SetMeterValueTag28(FenbeRex.NativeMeterOwner* owner, int* index, float* value)
	{
		int tag = System.Convert.ToInt32((object)(MelraTo.W_TAGVAR)28);
		SetMeterValue(owner, tag, index, value);
	}

	internal static unsafe void SetMeterValueTag29(FenbeRex.NativeMeterOwner* owner, int* index, float* value)
	{
		int tag = System.Convert.ToInt32((object)(MelraTo.W_TAGVAR)29);
		SetMeterValue(owner, tag, index, value);
	}

	internal static unsafe void SetMeterValueTag30(FenbeRex.NativeMeterOwner* owner, int* index, float* value)
	{
		int tag = System.Convert.ToInt32((object)(MelraTo.W_TAGVAR)30);
		SetMeterValue(owner, tag, index, value);
	}

	internal static unsafe void SetMeterValueTag31(FenbeRex.NativeMeterOwner* owner, int* index, float* value)
	{
		int tag = System.Convert.ToInt32((object)(MelraTo.W_TAGVAR)31);
		SetMeterValue(owner, tag, index, value);
	}

	internal static unsafe void SetMeterValueTag32(FenbeRex.NativeMeterOwner* owner, int* index, float* value)
	{
		int tag = System.Convert.ToInt32((object)(MelraTo.W_TAGVAR)32);
		SetMeterValue(owner, tag, index, value);
	}

	internal static unsafe void SetMeterValueTag33(FenbeRex.NativeMeterOwner* owner, int* index, float* value)
	{
		int tag = System.Convert.ToInt32((object)(MelraTo.W_TAGVAR)33);
		SetMeterValue(owner, tag, index, value);
	}

	internal static unsafe void SetMeterValueTag9(FenbeRex.NativeMeterOwner* owner, int* index, float* value)
	{
		int tag = System.Convert.ToInt32((object)(MelraTo.W_TAGVAR)9);
		SetMeterValue(owner, tag, index, value);
	}

	internal static unsafe void SetMeterValueTag10(FenbeRex.NativeMeterOwner* owner, int* index, float* value)
	{
		int tag = System.Convert.ToInt32((object)(MelraTo.W_TAGVAR)10);
		SetMeterValue(owner, tag, index, value);
	}

	internal static unsafe void SetMeterValueTag11(FenbeRex.NativeMeterOwner* owner, int* index, float* value)
	{
		int tag = System.Convert.ToInt32((object)(MelraTo.W_TAGVAR)11);
		SetMeterValue(owner, tag, index, value);
	}

	/// <summary>
	/// Same hosting path as ShowDialogForType, but for MelraTo.WattMeterCtrl.
	/// </summary>
	internal static unsafe int ShowWattMeterForType(FenbeRex.NativeWattOwner* owner, uint style, FenbeRex.Descriptor* descriptor, FenbeRex.NorritixNativeHandle* parent, int id)
	{
		return ShowHostedControl(owner, typeof(MelraTo.WattMeterCtrl), style, descriptor, parent, id);
	}

	internal static unsafe void InitNativeGlobalsC()
	{
		InitializeNativeState();
		nativeStateInitialized = true;
	}

	internal static void SetCachedValueE()
	{
		cachedValueE = sourceValueE;
	}

	internal static void SetCachedValueF()
	{
		cachedValueF = sourceValueF;
	}

	internal static unsafe void SetCachedHandleC()
	{
		cachedHandleC = *(long*)nativeHandleSource;
	}

	internal static void SetGlobalStateC()
	{
		globalState = InitAndReturnTrueAfterCleanup();
	}

	/// <summary>
	/// GCHandle.Alloc(null) creates a normal handle with no target yet, and its IntPtr is stored in
	/// the slot's first pointer-sized field. SetGcHandleTarget attaches the runner later, and
	/// FreeGcHandle must eventually release the handle.
	/// </summary>
	[SecuritySafeCritical]
	[System.Diagnostics.DebuggerStepThrough]
	internal static unsafe FenbeRex.NativeHandleSlot* AllocateGcHandle(FenbeRex.NativeHandleSlot* slot)
	{
		IntPtr handle = (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(null);
		*((void**)slot) = handle.ToPointer();
		return slot;
	}

	/// <summary>
	/// Rebuilds the GCHandle from the stored pointer, frees it, and zeroes the slot so it no longer
	/// holds a handle value.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void FreeGcHandle(FenbeRex.NativeHandleSlot* slot)
	{
		// Converting a zero pointer back to a GCHandle throws InvalidOperationException, so
		// calling this on an already freed slot fails at this line.
		IntPtr pointer = new IntPtr(*(long*)slot);
		System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
		handle.Free();
		*((long*)slot) = 0;
	}

	/// <summary>
	/// Sets the handle's target to the runner. A normal handle keeps the runner reachable until
	/// FreeGcHandle runs, even when only native memory refers to it.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe FenbeRex.NativeHandleSlot* SetGcHandleTarget(FenbeRex.NativeHandleSlot* slot, OtiTest.OTIFixtureRunner runner)
	{
		IntPtr pointer = new IntPtr(*(long*)slot);
		System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
		handle.Target = runner;
		return slot;
	}

	/// <summary>
	/// Returns the handle's target cast to OTIFixtureRunner: null if no target was set, and an
	/// InvalidCastException if the target is some other type.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe OtiTest.OTIFixtureRunner GetFixtureRunner(FenbeRex.NativeHandleSlot* slot)
	{
		IntPtr pointer = new IntPtr(*(long*)slot);
		System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
		return (OtiTest.OTIFixtureRunner)handle.Target;
	}

	/// <summary>
	/// Same allocation as AllocateGcHandle, for a slot that will hold an Assembly; it pairs with
	/// SetAssemblyHandleTarget, the two getters and FreeAssemblyHandle.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	[SecuritySafeCritical]
	internal static unsafe FenbeRex.NativeAssemblyHandle* AllocateAssemblyHandle(FenbeRex.NativeAssemblyHandle* slot)
	{
		IntPtr handle = (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(null);
		*((void**)slot) = handle.ToPointer();
		return slot;
	}

	[SecurityCritical]
	[System.Diagnostics.DebuggerStepThrough]
	internal static unsafe void FreeAssemblyHandle(FenbeRex.NativeAssemblyHandle* slot)
	{
		IntPtr pointer = new IntPtr(*(long*)slot);
		System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
		handle.Free();
		*((long*)slot) = 0;
	}

	[System.Diagnostics.DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe FenbeRex.NativeAssemblyHandle* SetAssemblyHandleTarget(FenbeRex.NativeAssemblyHandle* slot, Assembly assembly)
	{
		IntPtr pointer = new IntPtr(*(long*)slot);
		System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
		handle.Target = assembly;
		return slot;
	}

	/// <summary>
	/// Returns the target as an Assembly, or null if unset; GetAssemblyFromHandleAlt below behaves
	/// identically.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe Assembly GetAssemblyFromHandle(FenbeRex.NativeAssemblyHandle* slot)
	{
		IntPtr pointer = new IntPtr(*(long*)slot);
		System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
		return (Assembly)handle.Target;
	}

	[SecuritySafeCritical]
	internal static unsafe Assembly GetAssemblyFromHandleAlt(FenbeRex.NativeAssemblyHandle* slot)
	{
		IntPtr pointer = new IntPtr(*(long*)slot);
		System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
		return (Assembly)handle.Target;
	}

	internal static unsafe void InitNativeGlobalsD()
	{
		InitializeNativeState();
		nativeStateInitialized = true;
	}

	/// <summary>
	/// Allocates 40 raw bytes and builds a string buffer in them with ConstructStringBuffer; a null
	/// allocation returns null, and a constructor exception frees the bytes and is rethrown.
	/// </summary>
	internal static unsafe FenbeRex.NativeStringOwner* CreateStringBuffer(FenbeRex.NativeStringArgs* args)
	{
		FenbeRex.NativeStringBuffer* memory;
		memory = (FenbeRex.NativeStringBuffer*)@new(40);
		int completed = 0;
		FenbeRex.NativeStringBuffer* buffer;
		try
		{
			if (memory != null)
			{
				buffer = ConstructStringBuffer(memory, args);
			}
			else
			{
				buffer = null;
			}

			completed = 1;
		}
		catch
		{
			if (completed == 0)
			{
				// Unlike the dialog factories, this path releases the memory with delete directly
				// instead of going through InvokeDeleter.
				delete((void*)memory);
			}

			throw;
		}

		return (FenbeRex.NativeStringOwner*)buffer;
	}

	/// <summary>
	/// Deletes the object the slot points to, then zeroes the slot so the same slot no longer holds
	/// the freed address.
	/// </summary>
	internal static unsafe void FreeStringOwner(FenbeRex.NativeStringOwner** owner)
	{
		delete(*((void**)owner));
		*((long*)owner) = 0;
	}

	/// <summary>
	/// True for every nativeState value except uint.MaxValue; for example, 0, 1 and 2 all give
	/// true.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsFlagNotMax()
	{
		int result = nativeState == uint.MaxValue ? 0 : 1;
		return System.Convert.ToBoolean(result);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsFlagOne()
	{
		return System.Convert.ToBoolean(nativeState == 1 ? 1 : 0);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsFlagZero()
	{
		return System.Convert.ToBoolean(nativeState == 0 ? 1 : 0);
	}

	/// <summary>
	/// True when nativeState is uint.MaxValue, and otherwise true only when it is neither 1 nor 0.
	/// For example, 2 passes both negated checks and gives true, 1 fails the first check and gives
	/// false, and 0 fails the second check and gives false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsFlagOther()
	{
		int notMax = nativeState == uint.MaxValue ? 0 : 1;
		if (!System.Convert.ToBoolean(notMax))
		{
			return true;
		}

		int result = 0;
		result = System.Convert.ToInt32(!System.Convert.ToBoolean(nativeState == 1 ? 1 : 0));
		result = System.Convert.ToInt32(System.Convert.ToBoolean(result) && System.Convert.ToBoolean(!System.Convert.ToBoolean(nativeState == 0 ? 1 : 0)));
		return System.Convert.ToBoolean(result);
	}

	/// <summary>
	/// Throws a ModuleLoadExceptionHandlerException that carries both the exception that stopped
	/// the load and the later nested one.
	/// </summary>
	internal static void ThrowNestedLoadError(System.Exception primary, System.Exception nested)
	{
		throw new fia.ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", primary, nested);
	}

	internal static void ThrowModuleLoadError(string message)
	{
		throw new fia.ModuleLoadException(message);
	}

	internal static void ThrowModuleLoadErrorWithInner(string message, System.Exception inner)
	{
		throw new fia.ModuleLoadException(message, inner);
	}

	/// <summary>
	/// Adds the handler to the ShutdownEventStack singleton.
	/// </summary>
	internal static void RegisterLoadHandler(System.EventHandler handler)
	{
		FenbeRex.ShutdownEventStack.Instance.Register(handler);
	}

	[SecuritySafeCritical]
	internal static unsafe int KeepAliveAndReturnZero(void* pointer)
	{
		System.GC.KeepAlive(int.MaxValue);
		return 0;
	}

	[SecuritySafeCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool ShouldUseNativeStatus()
	{
		// Because && binds tighter than ||, this reads as (primary active and not handled) or
		// (secondary active and not handled and statusKind equal to 0). For example, an unhandled
		// primary mode gives true whatever statusKind is.
		int result = System.Convert.ToInt32(IsPrimaryModeActive() && !primaryModeHandled || IsSecondaryModeActive() && !secondaryModeHandled && System.Convert.ToInt32(statusKind) == 0);
		return System.Convert.ToBoolean(result);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool GetNativeStatusFlag()
	{
		return System.Convert.ToBoolean(nativeStatusFlag);
	}

	/// <summary>
	/// Each reset helper here writes only its own static field, so they can run in any order.
	/// </summary>
	internal static void ResetCounterA()
	{
		counterA = 0;
	}

	internal static void ResetCounterB()
	{
		counterB = 0;
	}

	internal static void ResetFlag()
	{
		statusFlag = false;
	}

	internal static void ResetStatusA()
	{
		// default sets the field to its type's default value, which is zero, null or false
		// depending on that type.
		statusA = default;
	}

	internal static void ResetStatusB()
	{
		statusB = default;
	}

	internal static void ResetStatusC()
	{
		statusC = default;
	}

	internal static void ResetStatusD()
	{
		statusD = default;
	}
}
