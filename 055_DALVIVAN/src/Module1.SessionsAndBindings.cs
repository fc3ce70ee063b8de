/*
 * Wraps FenbeRex.BlockRef sessions in static pointer helpers and adds three cdecl native imports
 * and a set of small memory helpers that copy, zero or release raw handles. Most block helpers
 * ignore their arguments and return a fixed value (0, false, true, null or a zeroed default), so a
 * caller gets the same answer on every call. PinBuffer, PinBufferAlt and ReadHandleValue are the
 * only block helpers that pass a pointer to native code. CreateGcAnchor and FreeGcAnchor work as a
 * pair around an 8-byte slot that holds a GCHandle value. ReleaseResource calls daca every time
 * and hands the memory to delete only when bit 0 of its flags is set.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Security;
using System.Runtime.InteropServices;

internal partial class Module1
{
	/// <summary>
	/// A cdecl native import that takes a NativeBlock02 pointer and two uint values and returns a
	/// NativeBlock02 pointer. SetLastError lets Marshal.GetLastWin32Error read the native error
	/// code after a call. SuppressUnmanagedCodeSecurity skips the runtime's security stack walk on
	/// each call. PinBuffer and PinBufferAlt pass 0 for both uint values and drop the pointer this
	/// returns.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern FenbeRex.NativeBlock02* cost(FenbeRex.NativeBlock02* target, uint flags, uint reserved);

	/// <summary>
	/// A native import that ReadHandleValue calls with the entry it receives. Because
	/// ReadHandleValue passes the entry on every call, calling it twice with the same entry also
	/// reaches this import twice with that pointer.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void FreeEn(FenbeRex.NativeEntry* entry);

	/// <summary>
	/// A native import that ReleaseResource calls with the resource pointer, and only when bit 0 of
	/// the flags is set. For example, flags 1 or 3 reach it, while flags 0 or 2 do not.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void delete(void* pointer);

	/// <summary>
	/// Returns without reading either pointer, so a null block or a null callback is accepted.
	/// BindError, AttachHandle, BindState, BindEvent and BindTimer below behave the same way and
	/// leave both arguments unchanged.
	/// </summary>
	internal unsafe static void BindProgress(FenbeRex.BlockRef* block, FenbeRex.ProgressCallback* callback)
	{
	}

	internal unsafe static void BindError(FenbeRex.BlockRef* block, FenbeRex.ErrorCallback* callback)
	{
	}

	internal unsafe static void AttachHandle(FenbeRex.BlockRef* block, FenbeRex.NativeEntry* entry)
	{
	}

	internal unsafe static void BindState(FenbeRex.BlockRef* block, FenbeRex.StateListener* listener)
	{
	}

	internal unsafe static void BindEvent(FenbeRex.BlockRef* block, FenbeRex.EventListener* listener)
	{
	}

	internal unsafe static void BindTimer(FenbeRex.BlockRef* block, FenbeRex.TimerListener* listener)
	{
	}

	/// <summary>
	/// Returns 0f for any block. The pointer is never dereferenced, so a null block is accepted
	/// here and in every other fixed-value helper in this class.
	/// </summary>
	internal unsafe static float GetScaleX(FenbeRex.BlockRef* block)
	{
		return 0f;
	}

	internal unsafe static float GetScaleY(FenbeRex.BlockRef* block)
	{
		return 0f;
	}

	/// <summary>
	/// Returns 0f and ignores the flag, so the result is the same whether flag is true or false.
	/// SetRotation, SetDepth and GetWidth follow the same pattern.
	/// </summary>
	internal unsafe static float SetOpacity(FenbeRex.BlockRef* block, [MarshalAs(UnmanagedType.U1)] bool flag)
	{
		return 0f;
	}

	internal unsafe static float SetRotation(FenbeRex.BlockRef* block, [MarshalAs(UnmanagedType.U1)] bool flag)
	{
		return 0f;
	}

	internal unsafe static float SetDepth(FenbeRex.BlockRef* block, [MarshalAs(UnmanagedType.U1)] bool flag)
	{
		return 0f;
	}

	/// <summary>
	/// Returns a null NativeBinding pointer for every block and flag, so a caller must check the
	/// result before dereferencing it.
	/// </summary>
	internal unsafe static FenbeRex.NativeBinding* GetOffsetPoint(FenbeRex.BlockRef* block, [MarshalAs(UnmanagedType.U1)] bool flag)
	{
		return null;
	}

	internal unsafe static float GetWidth(FenbeRex.BlockRef* block, [MarshalAs(UnmanagedType.U1)] bool flag)
	{
		return 0f;
	}

	/// <summary>
	/// Ignores all five arguments. A later getter such as GetWidth still returns 0f after this
	/// call.
	/// </summary>
	internal unsafe static void SetValue(FenbeRex.BlockRef* block, float value, int first, int second, [MarshalAs(UnmanagedType.U1)] bool flag)
	{
	}

	/// <summary>
	/// Returns 1f whatever elements and mode are passed. The float getters above return 0f, so a
	/// caller dividing by this result never divides by zero.
	/// </summary>
	internal unsafe static float MeasureBetween(FenbeRex.BlockRef* block, FenbeRex.Element* from, FenbeRex.Element* to, int mode)
	{
		return 1f;
	}

	/// <summary>
	/// With UnmanagedType.U1 on the return, the bool crosses native boundaries as one byte (0 or 1)
	/// rather than the default 4-byte BOOL. Here the result is always false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsReady2(FenbeRex.BlockRef* block)
	{
		return false;
	}

	/// <summary>
	/// Returns 0 for every block, so a loop from 0 to GetCount runs no iterations.
	/// </summary>
	internal unsafe static int GetCount(FenbeRex.BlockRef* block)
	{
		return 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsVisible(FenbeRex.BlockRef* block)
	{
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsEnabled2(FenbeRex.BlockRef* block)
	{
		return false;
	}

	internal unsafe static void SetBrush(FenbeRex.BlockRef* block, FenbeRex.Brush* brush, [MarshalAs(UnmanagedType.U1)] bool flag)
	{
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsLocked2(FenbeRex.BlockRef* block)
	{
		return false;
	}

	/// <summary>
	/// Returns 1 for every block, unlike GetCount, which returns 0.
	/// </summary>
	internal unsafe static int GetIndex(FenbeRex.BlockRef* block)
	{
		return 1;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsDirty2(FenbeRex.BlockRef* block)
	{
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsClosed(FenbeRex.BlockRef* block)
	{
		return false;
	}

	/// <summary>
	/// Ends at once through an explicit return, leaving block, item and itemRef unread. DetachItem,
	/// ClearItem, RemoveItem and InsertItem below also leave their arguments unchanged.
	/// </summary>
	internal unsafe static void AttachItem(FenbeRex.BlockRef* block, void* item, FenbeRex.ItemRef4* itemRef)
	{
		return;
	}

	internal unsafe static void DetachItem(FenbeRex.BlockRef* block, void* item, FenbeRex.ItemRef4* itemRef)
	{
	}

	/// <summary>
	/// Returns a null pointer-to-pointer. Indexing the result, as in table[0], would dereference
	/// null, so callers must check it first. GetSlotArray, GetSlotList and GetSlotPointers return
	/// null in the same way.
	/// </summary>
	internal unsafe static FenbeRex.NativeScalarRef** GetSlotTable(FenbeRex.BlockRef* block)
	{
		return null;
	}

	internal unsafe static FenbeRex.NativeScalarRef** GetSlotArray(FenbeRex.BlockRef* block)
	{
		return null;
	}

	internal unsafe static FenbeRex.NativeScalarRef** GetSlotList(FenbeRex.BlockRef* block)
	{
		return null;
	}

	internal unsafe static FenbeRex.NativeScalarRef** GetSlotPointers(FenbeRex.BlockRef* block)
	{
		return null;
	}

	internal unsafe static void ClearItem(FenbeRex.BlockRef* block, void* item)
	{
	}

	internal unsafe static void RemoveItem(FenbeRex.BlockRef* block, void* item, FenbeRex.ItemRef4* itemRef)
	{
	}

	internal unsafe static void InsertItem(FenbeRex.BlockRef* block, void* item, FenbeRex.ItemRef4* itemRef)
	{
	}

	internal unsafe static void Reset(FenbeRex.BlockRef* block)
	{
	}

	internal unsafe static void SetRank(FenbeRex.BlockRef* block, int rank)
	{
	}

	/// <summary>
	/// Returns 0 whatever key and start are, including a null key or a negative start.
	/// </summary>
	internal unsafe static int LookupIndex(FenbeRex.BlockRef* block, FenbeRex.LookupKey* key, int start)
	{
		return 0;
	}

	/// <summary>
	/// Returns 0, the same as GetMaxCount, so a check such as min &lt;= max holds for every block.
	/// </summary>
	internal unsafe static int GetMinCount(FenbeRex.BlockRef* block)
	{
		return 0;
	}

	internal unsafe static int GetMaxCount(FenbeRex.BlockRef* block)
	{
		return 0;
	}

	/// <summary>
	/// Returns the zero-initialized value of FenbeRex.Category, the same on every call.
	/// </summary>
	internal unsafe static FenbeRex.Category GetCategory(FenbeRex.BlockRef* block)
	{
		return default(FenbeRex.Category);
	}

	internal unsafe static void Flush(FenbeRex.BlockRef* block)
	{
	}

	internal unsafe static int ComputeLayout(FenbeRex.BlockRef* block, [MarshalAs(UnmanagedType.U1)] bool firstFlag, [MarshalAs(UnmanagedType.U1)] bool secondFlag, [MarshalAs(UnmanagedType.U1)] bool thirdFlag, FenbeRex.Element* element)
	{
		return 0;
	}

	/// <summary>
	/// Returns 0 for any pair, including a block compared with null. A caller reading 0 as "equal"
	/// treats all sessions as equal, and DiffSessions below also reports 0.
	/// </summary>
	internal unsafe static int CompareSessions(FenbeRex.BlockRef* block, FenbeRex.BlockRef* other)
	{
		return 0;
	}

	internal unsafe static int DiffSessions(FenbeRex.BlockRef* block, FenbeRex.BlockRef* other)
	{
		return 0;
	}

	internal unsafe static int GetLeft(FenbeRex.BlockRef* block)
	{
		return 0;
	}

	internal unsafe static int GetTop(FenbeRex.BlockRef* block)
	{
		return 0;
	}

	internal unsafe static int GetDepthLevel2(FenbeRex.BlockRef* block)
	{
		return 0;
	}

	internal unsafe static void Activate(FenbeRex.BlockRef* block)
	{
	}

	internal unsafe static FenbeRex.Layer* GetLayerAt(FenbeRex.BlockRef* block, int index)
	{
		return null;
	}

	/// <summary>
	/// Returns a fixed -1, the only block getter in this class with a negative result; the other
	/// int getters return 0 or, for GetIndex, 1.
	/// </summary>
	internal unsafe static int GetLastError2(FenbeRex.BlockRef* block)
	{
		return -1;
	}

	internal unsafe static FenbeRex.ItemData* GetSpriteAt(FenbeRex.BlockRef* block, int index)
	{
		return null;
	}

	/// <summary>
	/// Returns 0 and never writes through flags, so *flags keeps whatever value the caller stored
	/// before the call.
	/// </summary>
	internal unsafe static int ReadFlags(FenbeRex.BlockRef* block, uint* flags)
	{
		return 0;
	}

	internal unsafe static FenbeRex.BlockRef* GetParent(FenbeRex.BlockRef* block)
	{
		return null;
	}

	/// <summary>
	/// Reports success by returning true, even though item is never read or stored, whatever the
	/// flag is.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool TryLinkItem(FenbeRex.BlockRef* block, void* item, [MarshalAs(UnmanagedType.U1)] bool flag)
	{
		return true;
	}

	/// <summary>
	/// Returns a null char pointer. If that pointer is passed to new string(char*), the result is
	/// an empty string rather than an exception.
	/// </summary>
	internal unsafe static char* GetNameBuffer(FenbeRex.BlockRef* block, int row, int column)
	{
		return null;
	}

	internal unsafe static void Close(FenbeRex.BlockRef* block)
	{
	}

	/// <summary>
	/// Returns null for any index and flag; GetTextAlt below does the same.
	/// </summary>
	internal unsafe static char* GetTextAt(FenbeRex.BlockRef* block, int index, [MarshalAs(UnmanagedType.U1)] bool flag)
	{
		return null;
	}

	internal unsafe static char* GetTextAlt(FenbeRex.BlockRef* block, int index, [MarshalAs(UnmanagedType.U1)] bool flag)
	{
		return null;
	}

	internal unsafe static void AttachBrush(FenbeRex.BlockRef* block, FenbeRex.Brush* brush)
	{
	}

	internal unsafe static FenbeRex.Block216Slot3* GetScene(FenbeRex.BlockRef* block)
	{
		return null;
	}

	/// <summary>
	/// Returns true, which matches IsClosed returning false, so the two checks never contradict
	/// each other for a block.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsOpen(FenbeRex.BlockRef* block)
	{
		return true;
	}

	/// <summary>
	/// Returns the zero-initialized FenbeRex.Phase for every block.
	/// </summary>
	internal unsafe static FenbeRex.Phase GetPhase(FenbeRex.BlockRef* block)
	{
		return default(FenbeRex.Phase);
	}

	internal unsafe static FenbeRex.NativeOwner2* GetTile(FenbeRex.BlockRef* block)
	{
		return null;
	}

	internal unsafe static void ReleaseBrush(FenbeRex.BlockRef* block, FenbeRex.Brush* brush)
	{
	}

	internal unsafe static void Commit(FenbeRex.BlockRef* block)
	{
	}

	internal unsafe static FenbeRex.NativeScalarRef* GetSlot(FenbeRex.BlockRef* block, int index)
	{
		return null;
	}

	internal unsafe static void Rollback(FenbeRex.BlockRef* block)
	{
	}

	/// <summary>
	/// Passes entry to FreeEn, never writes through value and returns 0. After the call, *value
	/// still holds what the caller put there, and the entry has been handed to the native side.
	/// </summary>
	internal unsafe static int ReadHandleValue(FenbeRex.BlockRef* block, FenbeRex.NativeEntry* entry, float* value)
	{
		FreeEn(entry);
		return 0;
	}

	internal unsafe static int GetSize(FenbeRex.BlockRef* block)
	{
		return 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsBusy(FenbeRex.BlockRef* block)
	{
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool TrySetPalette(FenbeRex.BlockRef* block, FenbeRex.Palette* palette)
	{
		return false;
	}

	internal unsafe static float MeasurePalette(FenbeRex.BlockRef* block, FenbeRex.Palette* palette)
	{
		return 0f;
	}

	/// <summary>
	/// Returns NativeEntityKind.Unknown for any frame, including a null frame.
	/// </summary>
	internal unsafe static FenbeRex.ItemData.NativeEntityKind ResolveSpriteKind(FenbeRex.BlockRef* block, FenbeRex.Frame* frame)
	{
		return FenbeRex.ItemData.NativeEntityKind.Unknown;
	}

	/// <summary>
	/// Calls cost with the buffer and two zero values, drops cost's return value and returns the
	/// same buffer pointer it received. The block argument is not used. A null buffer is passed to
	/// cost unchanged and comes back as null.
	/// </summary>
	internal unsafe static FenbeRex.NativeBlock02* PinBuffer(FenbeRex.BlockRef* block, FenbeRex.NativeBlock02* buffer)
	{
		cost(buffer, 0u, 0u);
		return buffer;
	}

	/// <summary>
	/// Returns false and never writes through result, so *result stays as the caller set it.
	/// Callers should initialize it before the call.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool TryResolveSession(FenbeRex.BlockRef* block, FenbeRex.Element* element, FenbeRex.BlockRef* session, FenbeRex.BlockRef** result)
	{
		return false;
	}

	internal unsafe static FenbeRex.BlockRef* GetOwner(FenbeRex.BlockRef* block)
	{
		return null;
	}

	internal unsafe static FenbeRex.Element* FindElement(FenbeRex.BlockRef* block, FenbeRex.Element* element)
	{
		return null;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool TryApplyStat(FenbeRex.BlockRef* block, FenbeRex.ControlArgs* args)
	{
		return false;
	}

	internal unsafe static void ApplyChange(FenbeRex.BlockRef* block, FenbeRex.ChangeRequest* request)
	{
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool TryApplyEffect(FenbeRex.BlockRef* block, FenbeRex.ControlFlags* flags)
	{
		return false;
	}

	/// <summary>
	/// Leaves the block unchanged, so IsPaused still returns false after this call.
	/// </summary>
	internal unsafe static void Pause(FenbeRex.BlockRef* block)
	{
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsPaused(FenbeRex.BlockRef* block)
	{
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsRunning(FenbeRex.BlockRef* block)
	{
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool TrySetWeight(FenbeRex.BlockRef* block, float value)
	{
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool TrySetBias(FenbeRex.BlockRef* block, float value)
	{
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool TrySetStep(FenbeRex.BlockRef* block, int index, float value)
	{
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool TrySetLimit(FenbeRex.BlockRef* block, int index, float value)
	{
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool TrySetMinimum(FenbeRex.BlockRef* block, float value)
	{
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool TrySetMaximum(FenbeRex.BlockRef* block, float value)
	{
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsFull(FenbeRex.BlockRef* block)
	{
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsEmpty(FenbeRex.BlockRef* block)
	{
		return false;
	}

	internal unsafe static void SetBounds(FenbeRex.BlockRef* block, FenbeRex.Bounds* bounds)
	{
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool TryMove(FenbeRex.BlockRef* block, FenbeRex.Direction direction, FenbeRex.Element* element)
	{
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsMovable(FenbeRex.BlockRef* block, FenbeRex.Element* element)
	{
		return false;
	}

	/// <summary>
	/// Returns true while IsReserved returns false, so a block always reads as available and not
	/// reserved.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsAvailable(FenbeRex.BlockRef* block)
	{
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsReserved(FenbeRex.BlockRef* block)
	{
		return false;
	}

	internal unsafe static FenbeRex.DataHandle* GetInfoBlock(FenbeRex.BlockRef* block)
	{
		return null;
	}

	internal unsafe static int GetPriority(FenbeRex.BlockRef* block)
	{
		return 0;
	}

	internal unsafe static void SetPriority(FenbeRex.BlockRef* block, int priority)
	{
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool TryApplyRule(FenbeRex.BlockRef* block, [MarshalAs(UnmanagedType.U1)] bool flag, FenbeRex.Rule* rule, FenbeRex.Mask* mask, FenbeRex.Option* option)
	{
		return false;
	}

	internal unsafe static FenbeRex.BlockRef* GetChildSession(FenbeRex.BlockRef* block, [MarshalAs(UnmanagedType.U1)] bool flag)
	{
		return null;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool TryApplyModifier(FenbeRex.BlockRef* block, FenbeRex.Element* element, FenbeRex.Modifier* modifier)
	{
		return false;
	}

	/// <summary>
	/// Leaves the block unchanged; IsRunning and IsOpen report the same results before and after
	/// this call.
	/// </summary>
	internal unsafe static void Shutdown(FenbeRex.BlockRef* block)
	{
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool TrySetRegion(FenbeRex.BlockRef* block, int index, float value, FenbeRex.ControlEvent* controlEvent)
	{
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool TryApplyFilter(FenbeRex.BlockRef* block, FenbeRex.QueryFilter* filter)
	{
		return false;
	}

	internal unsafe static FenbeRex.ControlEvent* GetRegion(FenbeRex.BlockRef* block, int index)
	{
		return null;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool HasPendingWork2(FenbeRex.BlockRef* block)
	{
		return false;
	}

	internal unsafe static int GetFlagCount(FenbeRex.BlockRef* block)
	{
		return 0;
	}

	internal unsafe static int GetFrameCount2(FenbeRex.BlockRef* block)
	{
		return 0;
	}

	internal unsafe static FenbeRex.BlockRef* GetRoot(FenbeRex.BlockRef* block)
	{
		return null;
	}

	internal unsafe static FenbeRex.QueryResult* GetQueryResult(FenbeRex.BlockRef* block, FenbeRex.NativeItem* item)
	{
		return null;
	}

	/// <summary>
	/// Returns false for any weight and value, as TrySetBiasFor does below.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool TrySetWeightFor(FenbeRex.BlockRef* block, FenbeRex.Weight* weight, float value)
	{
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool TrySetBiasFor(FenbeRex.BlockRef* block, FenbeRex.Weight* weight, float value)
	{
		return false;
	}

	internal unsafe static int GetUsedCount(FenbeRex.BlockRef* block)
	{
		return 0;
	}

	internal unsafe static void BindHandle(FenbeRex.BlockRef* block, FenbeRex.NativeEntry* entry, int first, int second)
	{
	}

	internal unsafe static int GetReadyCount(FenbeRex.BlockRef* block)
	{
		return 0;
	}

	internal unsafe static void Refresh(FenbeRex.BlockRef* block)
	{
	}

	internal unsafe static void SetFlag(FenbeRex.BlockRef* block, int index, [MarshalAs(UnmanagedType.U1)] bool flag)
	{
	}

	internal unsafe static void SetHidden(FenbeRex.BlockRef* block, [MarshalAs(UnmanagedType.U1)] bool flag)
	{
	}

	internal unsafe static void SetSelected(FenbeRex.BlockRef* block, [MarshalAs(UnmanagedType.U1)] bool flag)
	{
	}

	internal unsafe static void SetFocused(FenbeRex.BlockRef* block, [MarshalAs(UnmanagedType.U1)] bool flag)
	{
	}

	/// <summary>
	/// Returns false for every index, including 0 and negative values.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsIndexValid(FenbeRex.BlockRef* block, int index)
	{
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsLoaded(FenbeRex.BlockRef* block)
	{
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsSaved(FenbeRex.BlockRef* block)
	{
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsTransient(FenbeRex.BlockRef* block)
	{
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool HasElement(FenbeRex.BlockRef* block, FenbeRex.Element* element)
	{
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsDefault(FenbeRex.BlockRef* block)
	{
		return false;
	}

	internal unsafe static int GetRevision(FenbeRex.BlockRef* block)
	{
		return 0;
	}

	internal unsafe static void AttachLink(FenbeRex.BlockRef* block, FenbeRex.Link* link)
	{
	}

	internal unsafe static void DetachLink(FenbeRex.BlockRef* block, FenbeRex.Link* link)
	{
	}

	internal unsafe static void ReplaceLink(FenbeRex.BlockRef* block, FenbeRex.Link* link)
	{
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool TryLink(FenbeRex.BlockRef* block, FenbeRex.Element* element, FenbeRex.Link* link)
	{
		return false;
	}

	internal unsafe static void AttachPair(FenbeRex.BlockRef* block, FenbeRex.Pair* pair)
	{
	}

	internal unsafe static void SetMask(FenbeRex.BlockRef* block, uint mask)
	{
	}

	/// <summary>
	/// Works like PinBuffer: it calls cost with the buffer and 0, 0, ignores cost's result and
	/// returns the buffer it was given.
	/// </summary>
	internal unsafe static FenbeRex.NativeBlock02* PinBufferAlt(FenbeRex.BlockRef* block, FenbeRex.NativeBlock02* buffer)
	{
		cost(buffer, 0u, 0u);
		return buffer;
	}

	internal unsafe static void ClearLink(FenbeRex.BlockRef* block, FenbeRex.Link* link)
	{
	}

	internal unsafe static void UnlinkAll(FenbeRex.BlockRef* block, FenbeRex.Link* link)
	{
	}

	internal unsafe static void RemoveLink(FenbeRex.BlockRef* block, FenbeRex.Link* link)
	{
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool TryUnlink(FenbeRex.BlockRef* block, FenbeRex.Element* element, FenbeRex.Link* link)
	{
		return false;
	}

	/// <summary>
	/// Returns the zero-initialized ModeKind. SetMode stores nothing, so GetMode after SetMode
	/// still returns this default.
	/// </summary>
	internal unsafe static FenbeRex.Comparer.ModeKind GetMode(FenbeRex.BlockRef* block)
	{
		return default(FenbeRex.Comparer.ModeKind);
	}

	internal unsafe static void SetMode(FenbeRex.BlockRef* block, FenbeRex.Comparer.ModeKind mode)
	{
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool TryToggle(FenbeRex.BlockRef* block, [MarshalAs(UnmanagedType.U1)] bool flag)
	{
		return false;
	}

	/// <summary>
	/// Returns the zero-initialized FenbeRex.Status for every index.
	/// </summary>
	internal unsafe static FenbeRex.Status GetStatus(FenbeRex.BlockRef* block, int index)
	{
		return default(FenbeRex.Status);
	}

	internal unsafe static void SetBinding(FenbeRex.BlockRef* block, int index, FenbeRex.Binding* binding)
	{
	}

	internal unsafe static void AttachBinding(FenbeRex.BlockRef* block, FenbeRex.Binding* binding)
	{
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool TryBind(FenbeRex.BlockRef* block, FenbeRex.Element* element, FenbeRex.Binding* binding)
	{
		return false;
	}

	internal unsafe static int GetBindingCount(FenbeRex.BlockRef* block)
	{
		return 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool TryResolveNode(FenbeRex.BlockRef* block, FenbeRex.BlockRef* other, FenbeRex.Element* element, FenbeRex.NodeRef3* node)
	{
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool TryResolveNodeAlt(FenbeRex.BlockRef* block, FenbeRex.BlockRef* other, FenbeRex.Element* element, FenbeRex.NodeRefAlt* node)
	{
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsIndexUsed(FenbeRex.BlockRef* block, int index)
	{
		return false;
	}

	/// <summary>
	/// Returns true while TryBind returns false, so a caller that checks CanBind and then calls
	/// TryBind passes the check and then sees the bind fail.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool CanBind(FenbeRex.BlockRef* block, int index, FenbeRex.Binding* binding)
	{
		return true;
	}

	/// <summary>
	/// Returns NativeResultKind.Invalid for every block.
	/// </summary>
	internal unsafe static FenbeRex.NativeResultKind GetPriorityLevel(FenbeRex.BlockRef* block)
	{
		return FenbeRex.NativeResultKind.Invalid;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsQueued(FenbeRex.BlockRef* block)
	{
		return false;
	}

	internal unsafe static FenbeRex.Cursor2* GetCursor(FenbeRex.BlockRef* block)
	{
		return null;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsActive2(FenbeRex.BlockRef* block)
	{
		return true;
	}

	/// <summary>
	/// Returns true for any start and end, including start greater than end or negative bounds.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsRangeValid(FenbeRex.BlockRef* block, int start, int end)
	{
		return true;
	}

	/// <summary>
	/// Returns false, as IsDetached does, so a block reads as neither attached nor detached.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsAttached(FenbeRex.BlockRef* block)
	{
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsDetached(FenbeRex.BlockRef* block)
	{
		return false;
	}

	internal unsafe static void ReleaseItem(FenbeRex.BlockRef* block, void* item)
	{
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsSlotFree(FenbeRex.BlockRef* block, int slot)
	{
		return false;
	}

	internal unsafe static void SetSlot(FenbeRex.BlockRef* block, int slot)
	{
	}

	internal unsafe static FenbeRex.NativeOwner2* GetTileAlt(FenbeRex.BlockRef* block)
	{
		return null;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool TrySelect(FenbeRex.BlockRef* block, FenbeRex.Element* element, [MarshalAs(UnmanagedType.U1)] bool flag)
	{
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool TryLayoutRegion(FenbeRex.BlockRef* block, int x, int y, int width, int height, FenbeRex.NativeBinding* first, FenbeRex.NativeBinding* second, FenbeRex.NativeBinding* third, int mode)
	{
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool TryLayoutBox(FenbeRex.BlockRef* block, int x, int y, int size, FenbeRex.NativeBinding* first, FenbeRex.NativeBinding* second, FenbeRex.NativeBinding* third)
	{
		return false;
	}

	/// <summary>
	/// Returns Direction.Center for any element.
	/// </summary>
	internal unsafe static FenbeRex.Direction GetDirection(FenbeRex.BlockRef* block, FenbeRex.Element* element)
	{
		return FenbeRex.Direction.Center;
	}

	/// <summary>
	/// Stores no link. GetNextSession returns null afterwards, so walking the chain from any block
	/// stops after the first step.
	/// </summary>
	internal unsafe static void ChainSession(FenbeRex.BlockRef* block, FenbeRex.BlockRef* other)
	{
	}

	internal unsafe static FenbeRex.BlockRef* GetNextSession(FenbeRex.BlockRef* block)
	{
		return null;
	}

	internal unsafe static void LinkSession(FenbeRex.BlockRef* block, FenbeRex.BlockRef* other)
	{
	}

	internal unsafe static FenbeRex.BlockRef* GetPrevSession(FenbeRex.BlockRef* block)
	{
		return null;
	}

	internal unsafe static void UnlinkSession(FenbeRex.BlockRef* block, FenbeRex.BlockRef* other)
	{
	}

	internal unsafe static FenbeRex.BlockRef* GetSiblingSession(FenbeRex.BlockRef* block)
	{
		return null;
	}

	internal unsafe static void SwapSession(FenbeRex.BlockRef* block, FenbeRex.BlockRef* other)
	{
	}

	/// <summary>
	/// Copies exactly 8 bytes from source to target as a single long and returns target so calls
	/// can be chained. Both pointers must address at least 8 bytes, and passing the same pointer
	/// twice leaves the value unchanged.
	/// </summary>
	[SpecialName]
	internal unsafe static FenbeRex.RawHandle* CopyRawHandle(FenbeRex.RawHandle* target, FenbeRex.RawHandle* source)
	{
		*(long*)target = *(long*)source;
		return target;
	}

	/// <summary>
	/// Reads a long from the address in cnuw and stores it in msk. cnuw must point to at least 8
	/// readable bytes when this runs.
	/// </summary>
	internal unsafe static void InitMask()
	{
		msk = *(long*)cnuw;
	}

	/// <summary>
	/// Writes 0 over the 8-byte slot, so *holder reads as null afterwards. The earlier pointee is
	/// not released, and the int parameter is ignored. ResetCell below does the same for a Cell2
	/// slot.
	/// </summary>
	internal unsafe static void ResetHolder(FenbeRex.Holder** holder, int unused)
	{
		*(long*)holder = 0L;
	}

	internal unsafe static void ResetCell(FenbeRex.Cell2** cell, int unused)
	{
		*(long*)cell = 0L;
	}

	/// <summary>
	/// Reinterprets the ticket as a FenbeRex.Record pointer and passes it to dack without changing
	/// its address.
	/// </summary>
	internal unsafe static void ReleaseTicket(FenbeRex.Ticket* ticket)
	{
		dack((FenbeRex.Record*)ticket);
	}

	/// <summary>
	/// Passes target and source to dabq and returns target, so the result is the same pointer as
	/// the first argument.
	/// </summary>
	[SpecialName]
	internal unsafe static FenbeRex.Transform* CopyTransform(FenbeRex.Transform* target, FenbeRex.Transform* source)
	{
		dabq(target, source);
		return target;
	}

	/// <summary>
	/// Passes target and source to dabr and returns target for chaining, in the same pattern as
	/// CopyTransform.
	/// </summary>
	[SpecialName]
	internal unsafe static FenbeRex.Matrix2* CopyMatrix(FenbeRex.Matrix2* target, FenbeRex.Matrix2* source)
	{
		dabr(target, source);
		return target;
	}

	/// <summary>
	/// Zeroes only the first 8 bytes of the box, as a single long, and returns the same pointer.
	/// ZeroToken below applies the same 8-byte write to a Token.
	/// </summary>
	internal unsafe static FenbeRex.ValueBox* ZeroValueBox(FenbeRex.ValueBox* box)
	{
		*(long*)box = 0L;
		return box;
	}

	internal unsafe static FenbeRex.Token* ZeroToken(FenbeRex.Token* token)
	{
		*(long*)token = 0L;
		return token;
	}

	/// <summary>
	/// Reinterprets the resource pointer as a GcAnchor, passes it to LoadConnection and returns the
	/// result of Connect on the value it gets back.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsResourceOwned(FenbeRex.Resource* resource)
	{
		return LoadConnection((FenbeRex.GcAnchor*)resource).Connect();
	}

	/// <summary>
	/// Calls daca in every case, then calls delete only when bit 0 of flags is set. It returns the
	/// original address either way. For example, with flags 1 that address has already been given
	/// to delete, so the caller must not dereference it.
	/// </summary>
	internal unsafe static void* ReleaseResource(FenbeRex.Resource* resource, uint flags)
	{
		daca(resource);
		if ((flags & 1u) != 0u)
		{
			delete((void*)resource);
		}
		return (void*)resource;
	}

	/// <summary>
	/// Builds each managed string by reading chars up to the first NUL; a null pointer yields an
	/// empty string. UnmanagedType.U2 marshals each mode char as a 2-byte value. The comparison
	/// result comes straight from EtapStringCompare.
	/// </summary>
	internal unsafe static int CompareEtapStrings(char* first, char* second, [MarshalAs(UnmanagedType.U2)] char firstMode, [MarshalAs(UnmanagedType.U2)] char secondMode)
	{
		string firstText = new string(first);
		string secondText = new string(second);
		return RenvaRex.StringTools.EtapStringCompare(firstText, secondText, firstMode, secondMode);
	}

	/// <summary>
	/// Writes a 4-byte zero, not 8, so only the first int of the BitSet32 is cleared, and returns
	/// the same pointer.
	/// </summary>
	internal unsafe static FenbeRex.BitSet32* ZeroCounter(FenbeRex.BitSet32* counter)
	{
		*(int*)counter = 0;
		return counter;
	}

	/// <summary>
	/// Reinterprets both records as Record32Bytes16 pointers, passes them to a, and returns target.
	/// </summary>
	internal unsafe static FenbeRex.NativeSlotRecord* CopyComposite(FenbeRex.NativeSlotRecord* target, FenbeRex.NativeSlotRecord* source)
	{
		a((FenbeRex.Record32Bytes16*)target, (FenbeRex.Record32Bytes16*)source);
		return target;
	}

	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal unsafe static FenbeRex.GcAnchor* CreateGcAnchor(FenbeRex.GcAnchor* anchor)
	{
		// GCHandle.Alloc(null) creates a handle with no target, and its IntPtr value is stored in
		// the first 8 bytes of the anchor. The handle stays allocated until FreeGcAnchor runs on
		// this anchor; each call allocates a fresh handle.
		IntPtr handlePointer = (IntPtr)GCHandle.Alloc((object)null);
		*(long*)anchor = (long)handlePointer.ToPointer();
		return anchor;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void FreeGcAnchor(FenbeRex.GcAnchor* anchor)
	{
		// Rebuilds the GCHandle from the stored 8-byte value. Converting IntPtr.Zero throws
		// InvalidOperationException, so calling this on a zeroed anchor, including a second call
		// on the same anchor, throws here before anything is freed.
		IntPtr handlePointer = new IntPtr(*(long*)anchor);
		GCHandle handle = (GCHandle)handlePointer;
		// Frees the handle first and then clears the slot, so the anchor no longer holds a value
		// that could be converted and freed again.
		handle.Free();
		*(long*)anchor = 0L;
	}
}
