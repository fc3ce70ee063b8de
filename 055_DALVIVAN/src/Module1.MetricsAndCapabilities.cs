/*
 * Gives Module1 three native entry points (cost, cpbg, cpcw) and a long list of static helpers
 * that work on raw pointers to NativeContext, ControlItem and BlockRef. Most helpers either return
 * a fixed value or have an empty body, and do not read their pointer arguments. A few pass through
 * to native code: RefreshBinding to cztz, ApplyConfig to cpbg, GetNativeChannelCount to czmx,
 * GetNativeHandle to cpcw, and PrepareObject to cost. ReadScalar and CastToScalar reinterpret
 * memory. The class keeps no state between calls, so calling a setter does not change what any
 * getter returns.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Security;
using FenbeRex;

internal partial class Module1
{
    /// <summary>
    /// cost is imported with the Cdecl convention, so the caller cleans up the stack. SetLastError
    /// true makes the marshaller save the native error code right after the call, where
    /// Marshal.GetLastWin32Error can read it. In this file only PrepareObject calls it, passing 0u
    /// for both uint arguments.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    extern internal unsafe static NativeBlock02* cost(NativeBlock02* p0, uint p1, uint p2);
    /// <summary>
    /// cpbg takes one NativeIntRecord pointer and returns nothing. In this file ApplyConfig reaches
    /// it and hands over its record argument unchanged. It has the same attribute set as cost, so
    /// the last native error is captured after each call.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    extern internal unsafe static void cpbg(NativeIntRecord* p0);
    /// <summary>
    /// cpcw has no DllImport, only MethodImpl flags. Unmanaged marks its implementation as native
    /// code, and PreserveSig keeps the declared signature exactly as written. GetNativeHandle
    /// reaches it by reinterpreting a BlockRef pointer as a NativeContext pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    extern internal unsafe static ItemState* cpcw(NativeContext* p0);
    /// <summary>
    /// Returns false for every context and counter, null included, because neither argument is
    /// dereferenced.
    /// </summary>
    internal unsafe static bool IsLinkReady(NativeContext* context, NativeCounterRecord* counter)
    {
        return false;
    }

    /// <summary>
    /// ResetBuffer and the channel and frame calls after it either have empty bodies or return
    /// constants. None of them dereferences context, so a null context passes through them without
    /// a memory access.
    /// </summary>
    internal unsafe static void ResetBuffer(NativeContext* context)
    {
    }

    internal unsafe static void FlushBuffer(NativeContext* context)
    {
    }

    internal unsafe static void OpenChannel(NativeContext* context)
    {
    }

    internal unsafe static void CloseChannel(NativeContext* context)
    {
    }

    internal unsafe static void BeginFrame(NativeContext* context)
    {
    }

    /// <summary>
    /// Reports 0 for any context. Compare GetNativeChannelCount further down, which takes its count
    /// from czmx instead.
    /// </summary>
    internal unsafe static int GetChannelCount(NativeContext* context)
    {
        return 0;
    }

    internal unsafe static void SetChannelGain(NativeContext* context, float gain)
    {
    }

    internal unsafe static void SetChannelOffset(NativeContext* context, float offset)
    {
    }

    /// <summary>
    /// slot is a NativeBlock02 passed by value, so each call copies the struct onto the stack. The
    /// body is empty and index is not range-checked.
    /// </summary>
    internal unsafe static void BindChannelSlot(NativeContext* context, NativeBlock02 slot, int index)
    {
    }

    internal unsafe static void EndFrame(NativeContext* context)
    {
    }

    /// <summary>
    /// Returns false even after OpenChannel, because neither method records anything. For example,
    /// OpenChannel(ctx) followed by IsChannelOpen(ctx) gives false.
    /// </summary>
    internal unsafe static bool IsChannelOpen(NativeContext* context)
    {
        return false;
    }

    internal unsafe static int GetChannelMode(NativeContext* context)
    {
        return 0;
    }

    /// <summary>
    /// The segment queries return constants without reading item. Length, index, depth, width,
    /// height, offset and stride are all 0, IsSegmentValid is true and GetSegmentKind is 1.
    /// </summary>
    internal unsafe static int GetSegmentLength(ControlItem* item)
    {
        return 0;
    }

    /// <summary>
    /// Returns null for any item, so a caller has to check the result before dereferencing the
    /// owner.
    /// </summary>
    internal unsafe static NativeOwner2* GetSegmentOwner(ControlItem* item)
    {
        return null;
    }

    /// <summary>
    /// Returns null rather than item, so code that chains on the result loses the original pointer.
    /// first and second are never read.
    /// </summary>
    internal unsafe static ControlItem* AttachSegment(ControlItem* item, NativeIntRecord* first, NativeIntRecord* second)
    {
        return null;
    }

    internal unsafe static bool IsSegmentValid(ControlItem* item)
    {
        return true;
    }

    internal unsafe static int GetSegmentKind(ControlItem* item)
    {
        return 1;
    }

    internal unsafe static int GetSegmentIndex(ControlItem* item)
    {
        return 0;
    }

    /// <summary>
    /// Like AttachSegment, returns null and ignores parent, so the item's parent cannot be read
    /// back through this call.
    /// </summary>
    internal unsafe static ControlItem* SetSegmentParent(ControlItem* item, NativeAttachmentKey* parent)
    {
        return null;
    }

    internal unsafe static int GetSegmentDepth(ControlItem* item)
    {
        return 0;
    }

    internal unsafe static int GetSegmentWidth(ControlItem* item)
    {
        return 0;
    }

    internal unsafe static int GetSegmentHeight(ControlItem* item)
    {
        return 0;
    }

    internal unsafe static int GetSegmentOffset(ControlItem* item)
    {
        return 0;
    }

    internal unsafe static int GetSegmentStride(ControlItem* item)
    {
        return 0;
    }

    /// <summary>
    /// Hands binding to cztz and then returns the same pointer, so the call can sit inside an
    /// expression. Whatever cztz does has finished before the caller gets the pointer back.
    /// </summary>
    internal unsafe static NativeBinding* RefreshBinding(NativeBinding* binding)
    {
        cztz(binding);
        return binding;
    }

    /// <summary>
    /// Reinterprets the first four bytes at scalar as a float and reads them directly, so scalar
    /// must be non-null and point to at least four readable bytes. For example, the IEEE 754
    /// little-endian bytes 00 00 80 3F read as 1.0f.
    /// </summary>
    internal unsafe static float ReadScalar(NativeScalar* scalar)
    {
        return *(float*)scalar;
    }

    /// <summary>
    /// Leaves the memory untouched, so ReadScalar called afterwards still returns the float that
    /// was there before.
    /// </summary>
    internal unsafe static void ClearScalar(NativeScalar* scalar)
    {
    }

    /// <summary>
    /// Changes only the pointer's static type. The address stays the same and nothing is copied, so
    /// the result aliases scalarRef and ReadScalar on it reads the same bytes.
    /// </summary>
    internal unsafe static NativeScalar* CastToScalar(NativeScalarRef* scalarRef)
    {
        return (NativeScalar*)scalarRef;
    }

    /// <summary>
    /// Returns 0.0f, and SetScale discards its argument. So SetScale(b, 2.5f) followed by
    /// GetScale(b) still yields 0.0f.
    /// </summary>
    internal unsafe static float GetScale(BlockRef* block)
    {
        return 0.0f;
    }

    internal unsafe static void SetScale(BlockRef* block, float scale)
    {
    }

    /// <summary>
    /// Returns 0 whatever SetDepthLevel or ResetDepthLevel were given earlier, because neither of
    /// them stores anything.
    /// </summary>
    internal unsafe static int GetDepthLevel(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static void SetDepthLevel(BlockRef* block, int level)
    {
    }

    internal unsafe static void ResetDepthLevel(BlockRef* block)
    {
    }

    internal unsafe static int GetFrameCount(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static int GetLayerCount(BlockRef* block)
    {
        return 0;
    }

    /// <summary>
    /// SetLayerRef, ClearLayers and SetLayerIndexPointer have empty bodies. The int behind index is
    /// neither read nor written, so it keeps the caller's value.
    /// </summary>
    internal unsafe static void SetLayerRef(BlockRef* block, ControlKind* kind)
    {
    }

    internal unsafe static void ClearLayers(BlockRef* block)
    {
    }

    internal unsafe static void SetLayerIndexPointer(BlockRef* block, int* index)
    {
    }

    internal unsafe static int GetTileCount(BlockRef* block)
    {
        return 0;
    }

    /// <summary>
    /// Returns null even right after SetTileHandle. GetTileStatus below returns -1, the same
    /// negative value the item index lookups further down return.
    /// </summary>
    internal unsafe static NativeTile* GetTileHandle(BlockRef* block)
    {
        return null;
    }

    internal unsafe static void SetTileHandle(BlockRef* block, NativeTile* tile)
    {
    }

    internal unsafe static int GetTileStatus(BlockRef* block)
    {
        return -1;
    }

    internal unsafe static void SetTileStatus(BlockRef* block, int status)
    {
    }

    /// <summary>
    /// target is a BlockRef** through which a block could be written back, but the body writes
    /// nothing, so *target keeps whatever the caller stored there. state, counter and source are
    /// not read.
    /// </summary>
    internal unsafe static void ConnectTile(BlockRef* block, ItemState* state, NativeCounterRecord* counter, BlockRef** target, BlockRef* source)
    {
    }

    /// <summary>
    /// Returns null. SetSlotEnabled and SetSlotVisible accept any slot number, negative included,
    /// with no range check and no effect.
    /// </summary>
    internal unsafe static ControlHandle* GetSlotHandle(BlockRef* block)
    {
        return null;
    }

    internal unsafe static void SetSlotEnabled(BlockRef* block, int slot, bool enabled)
    {
    }

    internal unsafe static void SetSlotVisible(BlockRef* block, int slot, bool visible)
    {
    }

    /// <summary>
    /// FindItem, ResolveItem, CreateItem, GetItemAt, GetItemNext and FindItemForTarget all return
    /// null, and HasItem returns false. Seen through these methods, a block holds no items:
    /// CreateItem(b, r, m, 0) followed by GetItemAt(b, 0) still gives null.
    /// </summary>
    internal unsafe static Element* FindItem(BlockRef* block, NativeIntRecord* first, NativeIntRecord* second)
    {
        return null;
    }

    internal unsafe static Element* ResolveItem(BlockRef* block, Element* element)
    {
        return null;
    }

    internal unsafe static bool HasItem(BlockRef* block, Element* element)
    {
        return false;
    }

    internal unsafe static void ClearItems(BlockRef* block)
    {
    }

    internal unsafe static Element* CreateItem(BlockRef* block, NativeIntRecord* record, Mode* mode, int index)
    {
        return null;
    }

    /// <summary>
    /// element is an Element** that is never written, so *element keeps its value. The method
    /// returns null rather than either block.
    /// </summary>
    internal unsafe static BlockRef* ExchangeTarget(BlockRef* block, BlockRef* other, Element** element)
    {
        return null;
    }

    internal unsafe static NativeOwner2* LookupOwner(BlockRef* block, BlockRef* other)
    {
        return null;
    }

    internal unsafe static Element* GetItemAt(BlockRef* block, int index)
    {
        return null;
    }

    internal unsafe static Element* GetItemNext(BlockRef* block, Element* element)
    {
        return null;
    }

    /// <summary>
    /// GetItemIndex and GetItemIndexAt return -1 for every input. A caller that tests for an index
    /// of 0 or more therefore treats every element as absent.
    /// </summary>
    internal unsafe static int GetItemIndex(BlockRef* block, Element* element)
    {
        return -1;
    }

    internal unsafe static int GetItemIndexAt(BlockRef* block, int index)
    {
        return -1;
    }

    /// <summary>
    /// Returns 0 for every pair, including a block compared with a different block. A sort keyed on
    /// it treats all blocks as equal and leaves their order to the sort algorithm.
    /// </summary>
    internal unsafe static int CompareTargets(BlockRef* block, BlockRef* other)
    {
        return 0;
    }

    internal unsafe static Element* FindItemForTarget(BlockRef* block, BlockRef* other)
    {
        return null;
    }

    /// <summary>
    /// ComputeLink and ComputeLinkWithItem both return 0 and never touch controlEvent, so any
    /// fields the caller filled in stay as they were.
    /// </summary>
    internal unsafe static int ComputeLink(BlockRef* block, BlockRef* other, ControlEvent* controlEvent)
    {
        return 0;
    }

    internal unsafe static int ComputeLinkWithItem(BlockRef* block, Element* element, BlockRef* other, ControlEvent* controlEvent)
    {
        return 0;
    }

    /// <summary>
    /// Returns true, and SetItemState stores nothing, so readiness does not depend on any state set
    /// before.
    /// </summary>
    internal unsafe static bool IsItemReady(BlockRef* block, Element* element)
    {
        return true;
    }

    internal unsafe static void SetItemState(BlockRef* block, Element* element, int state)
    {
    }

    internal unsafe static void ApplyKey(BlockRef* block, NativeIntRecord* record, BindingSource2* key)
    {
    }

    /// <summary>
    /// Forwards only record to cpbg. block and collection are not passed on, so they have no effect
    /// on the native call, and a null record reaches cpbg unchecked.
    /// </summary>
    internal unsafe static void ApplyConfig(BlockRef* block, NativeIntRecord* record, NativeCollection* collection)
    {
        cpbg(record);
    }

    internal unsafe static void ResetCache(BlockRef* block)
    {
    }

    internal unsafe static void CommitCache(BlockRef* block)
    {
    }

    /// <summary>
    /// BindItemTarget, UnbindItemTarget, AddTarget and RemoveTarget keep no record. As a result
    /// HasItemTarget, CanBindTarget and SetTargetEnabled return false even straight after a bind,
    /// and GetBindingCount gives 0 for any index.
    /// </summary>
    internal unsafe static void BindItemTarget(BlockRef* block, Element* element, Brush* target)
    {
    }

    internal unsafe static bool HasItemTarget(BlockRef* block, Element* element, Brush* target)
    {
        return false;
    }

    internal unsafe static bool SetTargetEnabled(BlockRef* block, Brush* target, bool enabled)
    {
        return false;
    }

    internal unsafe static void UnbindItemTarget(BlockRef* block, Element* element, Brush* target)
    {
    }

    internal unsafe static void AddTarget(BlockRef* block, Brush* target)
    {
    }

    internal unsafe static void RemoveTarget(BlockRef* block, Brush* target)
    {
    }

    internal unsafe static bool CanBindTarget(BlockRef* block, Element* element, Brush* target)
    {
        return false;
    }

    internal unsafe static int GetBindingCount(BlockRef* block, int index)
    {
        return 0;
    }

    /// <summary>
    /// FlushPending, ReleasePending and CopyStateFrom have empty bodies, and IsDirty returns false.
    /// Calling them in any order, or repeating them, makes no difference.
    /// </summary>
    internal unsafe static void FlushPending(BlockRef* block)
    {
    }

    internal unsafe static void ReleasePending(BlockRef* block)
    {
    }

    internal unsafe static void CopyStateFrom(BlockRef* block, BlockRef* other)
    {
    }

    internal unsafe static bool IsDirty(BlockRef* block)
    {
        return false;
    }

    /// <summary>
    /// ReplaceSource and SetRange do not check their arguments. Equal old and new sources, or a
    /// start greater than end (such as SetRange(b, 10, 2)), are accepted and have no effect.
    /// </summary>
    internal unsafe static void ReplaceSource(BlockRef* block, NativeIntRecord* oldSource, NativeIntRecord* newSource)
    {
    }

    internal unsafe static void SetRange(BlockRef* block, int start, int end)
    {
    }

    /// <summary>
    /// IsAttachmentCompatible, IsReady, IsActive and CanApplyFilter return true for any input, null
    /// included. ApplyAttachment and ApplyFilter do nothing, so a check-then-apply sequence passes
    /// the check and changes no state.
    /// </summary>
    internal unsafe static bool IsAttachmentCompatible(BlockRef* block, NativeAttachment* attachment)
    {
        return true;
    }

    internal unsafe static void ApplyAttachment(BlockRef* block, NativeAttachment* attachment)
    {
    }

    internal unsafe static bool IsReady(BlockRef* block)
    {
        return true;
    }

    internal unsafe static bool IsActive(BlockRef* block)
    {
        return true;
    }

    internal unsafe static Element* ResolveSlotItem(BlockRef* block, ControlHandle* handle, Element* element)
    {
        return null;
    }

    internal unsafe static void SetPriority2(BlockRef* block, int priority)
    {
    }

    /// <summary>
    /// ReadIndex returns 0 and TryReadIndex returns false for every key, and HasIndex is false as
    /// well. A guard built on TryReadIndex or HasIndex therefore never lets the ReadIndex branch
    /// run.
    /// </summary>
    internal unsafe static int ReadIndex(BlockRef* block, uint key, NativeAttachmentKey* attachmentKey)
    {
        return 0;
    }

    internal unsafe static bool TryReadIndex(BlockRef* block, uint key, NativeAttachmentKey* attachmentKey)
    {
        return false;
    }

    internal unsafe static bool HasIndex(BlockRef* block, NativeAttachmentKey* attachmentKey)
    {
        return false;
    }

    internal unsafe static bool CanApplyFilter(BlockRef* block, NativeFilter2* filter)
    {
        return true;
    }

    internal unsafe static void ApplyFilter(BlockRef* block, NativeFilter2* filter)
    {
    }

    /// <summary>
    /// GetOutputHandle returns null and GetOutputCount returns 0, so a loop over outputs runs zero
    /// times and never uses the null handle.
    /// </summary>
    internal unsafe static EtapNativeHandle* GetOutputHandle(BlockRef* block)
    {
        return null;
    }

    internal unsafe static int GetOutputCount(BlockRef* block)
    {
        return 0;
    }

    /// <summary>
    /// This and every GetMetric method down to GetMetricDeviation, together with ComputeDifference,
    /// return the int 0 without reading block. A null block is accepted by all of them.
    /// </summary>
    internal unsafe static int GetMetricWidth(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static int GetMetricHeight(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static int GetMetricDepth(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static int GetMetricStride(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static int GetMetricPitch(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static int GetMetricMargin(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static int GetMetricPadding(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static int GetMetricOrigin(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static int GetMetricAnchor(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static int GetMetricWeight(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static int GetMetricRank(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static int GetMetricPriority(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static int GetMetricLevel(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static int GetMetricTier(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static int GetMetricPhase(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static int GetMetricCycle(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static int GetMetricPeriod(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static int GetMetricDelay(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static int GetMetricTimeout(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static int GetMetricBudget(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static int GetMetricQuota(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static int GetMetricCapacity(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static int GetMetricThreshold(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static int GetMetricCeiling(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static int GetMetricFloor(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static int GetMetricBias(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static int GetMetricGain(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static int GetMetricOffset(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static int GetMetricScaleValue(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static int GetMetricRatio(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static int GetMetricCount(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static int GetMetricLimit(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static int GetMetricMask(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static int GetMetricFlag(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static int GetMetricIndex(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static int GetMetricSize(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static int GetMetricSlot(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static int GetMetricBank(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static int GetMetricLane(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static int GetMetricRegion(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static int GetMetricSector(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static int GetMetricBlock(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static int GetMetricPage(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static int GetMetricFrame(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static int GetMetricSample(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static int GetMetricChunk(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static int GetMetricBuffer(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static int GetMetricQueue(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static int GetMetricStack(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static int GetMetricCursor(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static int GetMetricMarker(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static int GetMetricToken(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static int GetMetricSignal(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static int GetMetricEvent(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static int GetMetricKey(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static int GetMetricPort(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static int GetMetricSocket(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static int GetMetricRoute(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static int GetMetricHandleId(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static int GetMetricVersion(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static int GetMetricRevision(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static int GetMetricGeneration(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static int GetMetricEpoch(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static int GetMetricStamp(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static int GetMetricWindow(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static int GetMetricHorizon(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static int GetMetricSpan(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static int GetMetricExtent(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static int GetMetricReach(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static int GetMetricDensity(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static int GetMetricIntensity(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static int GetMetricVolume(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static int GetMetricMass(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static int GetMetricCharge(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static int GetMetricTemperature(BlockRef* block)
    {
        return 0;
    }

    /// <summary>
    /// The only metric getter with a second argument. comparer is never called or read, so the
    /// result stays 0 whatever comparer is passed.
    /// </summary>
    internal unsafe static int GetMetricSetting(BlockRef* block, Comparer* comparer)
    {
        return 0;
    }

    internal unsafe static int GetMetricRate(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static int GetMetricYield(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static int GetMetricFactor(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static int GetMetricModifier(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static int GetMetricMultiplier(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static int GetMetricDivisor(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static int GetMetricOrder(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static int GetMetricSequence(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static int GetMetricSerial(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static int GetMetricCode(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static int GetMetricLabel(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static int GetMetricTag(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static int GetMetricTitle(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static int GetMetricOption(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static int GetMetricFlags(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static int GetMetricAttribute(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static int GetMetricProperty(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static int GetMetricLayout(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static int GetMetricFormat(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static int GetMetricEncoding(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static int GetMetricHeaderSize(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static int GetMetricPayloadSize(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static int GetMetricFooter(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static int GetMetricTrailer(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static int GetMetricReserved(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static int GetMetricUsed(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static int GetMetricFree(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static int GetMetricPeak(BlockRef* block)
    {
        return 0;
    }

    /// <summary>
    /// Returns 0 for any two blocks, so comparing a block with itself gives the same result as
    /// comparing it with a different block.
    /// </summary>
    internal unsafe static int ComputeDifference(BlockRef* block, BlockRef* other)
    {
        return 0;
    }

    internal unsafe static int GetMetricLow(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static int GetMetricHigh(BlockRef* block)
    {
        return 0;
    }

    /// <summary>
    /// GetParentHandle and GetChildHandle both return null, so a walk up or down from any block
    /// stops after the first step.
    /// </summary>
    internal unsafe static BlockRef* GetParentHandle(BlockRef* block)
    {
        return null;
    }

    internal unsafe static BlockRef* GetChildHandle(BlockRef* block)
    {
        return null;
    }

    /// <summary>
    /// GetMetricMinimum and GetMetricMaximum both return 0, so a bounds test of the form min &lt;=
    /// x &lt;= max accepts only x = 0.
    /// </summary>
    internal unsafe static int GetMetricMinimum(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static int GetMetricMaximum(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static int GetMetricAverage(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static int GetMetricMedian(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static int GetMetricDeviation(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static bool IsLocked(BlockRef* block)
    {
        return false;
    }

    internal unsafe static void ApplyHandleRef(BlockRef* block, NativeHandleRef* handleRef)
    {
    }

    internal unsafe static void ApplyTileRef(BlockRef* block, NativeTileRef* tileRef)
    {
    }

    /// <summary>
    /// Never walks text, so any string, whether empty, long or null, gives a length of 0.
    /// </summary>
    internal unsafe static int ComputeSignedLength(BlockRef* block, sbyte* text)
    {
        return 0;
    }

    internal unsafe static void SetFlagMode(BlockRef* block, int mode)
    {
    }

    /// <summary>
    /// Returns true even after PauseProcessing or StopProcessing, because none of the processing
    /// controls hold any state.
    /// </summary>
    internal unsafe static bool IsEnabled(BlockRef* block)
    {
        return true;
    }

    internal unsafe static void PauseProcessing(BlockRef* block)
    {
    }

    /// <summary>
    /// Accepts a steps of 0 or below and a start greater than end without checking. Nothing here
    /// divides by steps, so no division by zero can occur.
    /// </summary>
    internal unsafe static void ApplyRange(BlockRef* block, float start, float end, int steps)
    {
    }

    internal unsafe static void SetGainLevel(BlockRef* block, int level)
    {
    }

    internal unsafe static void ApplyUnsignedValue(BlockRef* block, uint value)
    {
    }

    internal unsafe static void StartProcessing(BlockRef* block)
    {
    }

    internal unsafe static void StopProcessing(BlockRef* block)
    {
    }

    /// <summary>
    /// Reinterprets block as a NativeContext pointer without converting it and returns czmx's
    /// result unchanged. This is unlike GetChannelCount, which returns 0 for every context.
    /// </summary>
    internal unsafe static int GetNativeChannelCount(BlockRef* block)
    {
        return czmx((NativeContext*)block);
    }

    /// <summary>
    /// GetPrecisionLimit and GetPrecisionTarget both return -1.0 for any block, so comparing the
    /// limit with the target finds them equal.
    /// </summary>
    internal unsafe static double GetPrecisionLimit(BlockRef* block)
    {
        return -1.0;
    }

    internal unsafe static double GetPrecisionTarget(BlockRef* block)
    {
        return -1.0;
    }

    /// <summary>
    /// Applies the same BlockRef-to-NativeContext cast as GetNativeChannelCount and returns cpcw's
    /// ItemState pointer as is, with no null check.
    /// </summary>
    internal unsafe static ItemState* GetNativeHandle(BlockRef* block)
    {
        return cpcw((NativeContext*)block);
    }

    internal unsafe static void SetRangeBounds(BlockRef* block, int lower, int upper)
    {
    }

    /// <summary>
    /// GetActiveMode and GetDefaultMode both return 1, so a test that the active mode equals the
    /// default passes for every block.
    /// </summary>
    internal unsafe static int GetActiveMode(BlockRef* block)
    {
        return 1;
    }

    internal unsafe static void ClearOutput(BlockRef* block)
    {
    }

    internal unsafe static void FlushOutput(BlockRef* block)
    {
    }

    internal unsafe static void ResetInput(BlockRef* block)
    {
    }

    /// <summary>
    /// Returns false, so a loop that polls it until it turns false exits on the first check.
    /// </summary>
    internal unsafe static bool HasPendingWork(BlockRef* block)
    {
        return false;
    }

    internal unsafe static int GetDefaultMode(BlockRef* block)
    {
        return 1;
    }

    /// <summary>
    /// Ignores index, handle and flags and returns 0. No bounds check on index happens, so a
    /// negative index also returns 0.
    /// </summary>
    internal unsafe static short ReadShortValue(BlockRef* block, int index, EtapNativeHandle* handle, int flags)
    {
        return 0;
    }

    internal unsafe static void SetPriorityLevel(BlockRef* block, int level)
    {
    }

    /// <summary>
    /// Returns 1. BeginTransaction and EndTransaction have empty bodies, so nested or unbalanced
    /// calls to them have no effect.
    /// </summary>
    internal unsafe static int GetMaxRetries(BlockRef* block)
    {
        return 1;
    }

    internal unsafe static void BeginTransaction(BlockRef* block)
    {
    }

    internal unsafe static void EndTransaction(BlockRef* block)
    {
    }

    /// <summary>
    /// There are 25 GetCapability getters named after Greek letters plus Aleph. Twenty of them
    /// return 1 and five return 0: Zeta, Tau, Psi, Omega and Aleph. None of them reads block.
    /// </summary>
    internal unsafe static int GetCapabilityAlpha(BlockRef* block)
    {
        return 1;
    }

    internal unsafe static int GetCapabilityBeta(BlockRef* block)
    {
        return 1;
    }

    internal unsafe static int GetCapabilityGamma(BlockRef* block)
    {
        return 1;
    }

    internal unsafe static int GetCapabilityDelta(BlockRef* block)
    {
        return 1;
    }

    internal unsafe static int GetCapabilityEpsilon(BlockRef* block)
    {
        return 1;
    }

    /// <summary>
    /// Zeta is the first getter in this run to return 0. The getters after it return 1 again until
    /// Tau.
    /// </summary>
    internal unsafe static int GetCapabilityZeta(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static int GetCapabilityEta(BlockRef* block)
    {
        return 1;
    }

    internal unsafe static int GetCapabilityTheta(BlockRef* block)
    {
        return 1;
    }

    internal unsafe static int GetCapabilityIota(BlockRef* block)
    {
        return 1;
    }

    internal unsafe static int GetCapabilityKappa(BlockRef* block)
    {
        return 1;
    }

    internal unsafe static int GetCapabilityLambda(BlockRef* block)
    {
        return 1;
    }

    internal unsafe static int GetCapabilityMu(BlockRef* block)
    {
        return 1;
    }

    internal unsafe static int GetCapabilityNu(BlockRef* block)
    {
        return 1;
    }

    internal unsafe static int GetCapabilityXi(BlockRef* block)
    {
        return 1;
    }

    internal unsafe static int GetCapabilityOmicron(BlockRef* block)
    {
        return 1;
    }

    internal unsafe static int GetCapabilityPi(BlockRef* block)
    {
        return 1;
    }

    internal unsafe static int GetCapabilityRho(BlockRef* block)
    {
        return 1;
    }

    internal unsafe static int GetCapabilitySigma(BlockRef* block)
    {
        return 1;
    }

    internal unsafe static int GetCapabilityTau(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static int GetCapabilityUpsilon(BlockRef* block)
    {
        return 1;
    }

    internal unsafe static int GetCapabilityPhi(BlockRef* block)
    {
        return 1;
    }

    internal unsafe static int GetCapabilityChi(BlockRef* block)
    {
        return 1;
    }

    internal unsafe static int GetCapabilityPsi(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static int GetCapabilityOmega(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static int GetCapabilityAleph(BlockRef* block)
    {
        return 0;
    }

    /// <summary>
    /// IsCapabilityReady, Open, Busy, Stalled, Paused, Draining, Fenced, Pending and Retired all
    /// return false. By contrast, IsReady above returns true for the same block.
    /// </summary>
    internal unsafe static bool IsCapabilityReady(BlockRef* block)
    {
        return false;
    }

    internal unsafe static bool IsCapabilityOpen(BlockRef* block)
    {
        return false;
    }

    internal unsafe static bool IsCapabilityBusy(BlockRef* block)
    {
        return false;
    }

    /// <summary>
    /// GetCapabilityLimit, GetCapabilityQuota and GetCapabilityWindow return 1 while
    /// GetCapabilityCount returns 0. A count-below-limit test, 0 &lt; 1, therefore passes for every
    /// block.
    /// </summary>
    internal unsafe static int GetCapabilityLimit(BlockRef* block)
    {
        return 1;
    }

    internal unsafe static int GetCapabilityQuota(BlockRef* block)
    {
        return 1;
    }

    internal unsafe static int GetCapabilityWindow(BlockRef* block)
    {
        return 1;
    }

    internal unsafe static bool IsCapabilityStalled(BlockRef* block)
    {
        return false;
    }

    internal unsafe static bool IsCapabilityPaused(BlockRef* block)
    {
        return false;
    }

    internal unsafe static bool IsCapabilityDraining(BlockRef* block)
    {
        return false;
    }

    internal unsafe static bool IsCapabilityFenced(BlockRef* block)
    {
        return false;
    }

    internal unsafe static bool IsCapabilityPending(BlockRef* block)
    {
        return false;
    }

    /// <summary>
    /// Returns false for any owner, null included, and for any block.
    /// </summary>
    internal unsafe static bool HasOwner(BlockRef* block, NativeOwner2* owner)
    {
        return false;
    }

    internal unsafe static bool IsCapabilityRetired(BlockRef* block)
    {
        return false;
    }

    internal unsafe static int GetCapabilityCount(BlockRef* block)
    {
        return 0;
    }

    /// <summary>
    /// ApplyBufferRef and ReleaseBufferRef do nothing, so whether the calls are paired makes no
    /// difference to any later query.
    /// </summary>
    internal unsafe static void ApplyBufferRef(BlockRef* block, NativeBufferRef2* bufferRef)
    {
    }

    internal unsafe static void ReleaseBufferRef(BlockRef* block, NativeBufferRef2* bufferRef)
    {
    }

    /// <summary>
    /// Passes obj to cost with both uint arguments set to 0u, ignores the pointer cost returns, and
    /// hands back the original obj. block is not used.
    /// </summary>
    internal unsafe static NativeBlock02* PrepareObject(BlockRef* block, NativeBlock02* obj)
    {
        cost(obj, 0u, 0u);
        return obj;
    }

    /// <summary>
    /// Returns 0.0f whatever weight is passed. For example, a weight of 0.75f gives 0.0f.
    /// </summary>
    internal unsafe static float ComputeBlendWeight(BlockRef* block, float weight)
    {
        return 0.0f;
    }

    internal unsafe static bool CanApplyDescriptor(BlockRef* block, NativeDescriptor* descriptor)
    {
        return false;
    }

    /// <summary>
    /// GetBufferSlots and GetBufferLimit return 0, and SetBufferMode does not change either of
    /// them.
    /// </summary>
    internal unsafe static int GetBufferSlots(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static int GetBufferLimit(BlockRef* block)
    {
        return 0;
    }

    internal unsafe static void SetBufferMode(BlockRef* block, int mode)
    {
    }

    /// <summary>
    /// The ErrorCallback pointer is never invoked, so no error is reported through it.
    /// ApplyRecordMap, ApplyRecordList and ApplyRecordTable likewise leave their arguments
    /// untouched.
    /// </summary>
    internal unsafe static void ApplyRecordSet(BlockRef* block, ErrorCallback* callback)
    {
    }

    internal unsafe static void ApplyRecordMap(BlockRef* block, NativeRecordMap* map)
    {
    }

    internal unsafe static void ApplyRecordList(BlockRef* block, NativeRecordList* list)
    {
    }

    internal unsafe static void ApplyRecordTable(BlockRef* block, NativeRecordTable* table)
    {
    }
}
