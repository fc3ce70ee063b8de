/*
 * Gathers Module1's low-level pointer helpers: typed selectors and pass-throughs that return one
 * of their pointer arguments unchanged, reference-copy helpers guarded by try/finally, cleanup
 * routines that tear down a native entry or stream and optionally delete its memory, and a large
 * set of NativeContext queries. Only a few context members reach further. The view accessors
 * forward to StoreView, LoadView, StoreSlot and cpcw, and ApplyDescriptor passes its block to
 * cost. Most other context queries return a fixed value (0, false, null, -1 or a fixed enum
 * member) without dereferencing the context, so a null context gives the same answer. The static
 * state touched here is nativeModuleInitialized and the current and initial source and target
 * state fields; InitializeInterop finishes its native setup before it raises the flag.
 */
using FenbeRex;

internal partial class Module1 {
    /// <summary>
    /// Returns first exactly as given. The result depends only on first, so a null second argument
    /// changes nothing and a null first argument comes back as null.
    /// </summary>
    internal unsafe static NativeHandle2* SelectHandle(NativeHandle2* first, NativeObject* second) {
        return first;
    }

    /// <summary>
    /// Paired with SelectObjectSecond, which makes the choice of helper decide which operand
    /// survives. For pointers a and b, SelectObjectFirst(a, b) yields a and SelectObjectSecond(a,
    /// b) yields b; neither pointer is dereferenced.
    /// </summary>
    internal unsafe static NativeObject* SelectObjectFirst(NativeObject* first, NativeObject* second) {
        return first;
    }

    internal unsafe static NativeObject* SelectObjectSecond(NativeObject* first, NativeObject* second) {
        return second;
    }

    /// <summary>
    /// Gives the same result as SelectObjectFirst: the first pointer comes back and the second has
    /// no effect.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal unsafe static NativeObject* SelectObject(NativeObject* first, NativeObject* second) {
        return first;
    }

    /// <summary>
    /// Unlike most selectors here, this one returns the second argument, so SelectSource(a, b)
    /// yields b.
    /// </summary>
    internal unsafe static NativeSource* SelectSource(NativeSource* first, NativeSource* second) {
        return second;
    }

    /// <summary>
    /// Returns target unchanged; the owner pointer, null or not, does not affect the result.
    /// </summary>
    internal unsafe static NativeTarget* SelectTarget(NativeOwner3* owner, NativeTarget* target) {
        return target;
    }

    /// <summary>
    /// Returns the source pointer as given; the state argument plays no part in the result.
    /// </summary>
    internal unsafe static NativeSource* SelectSourceState(NativeSource* source, NativeState* state) {
        return source;
    }

    /// <summary>
    /// Paired with SelectStateSecond: for states a and b, this returns a and the other returns b.
    /// Neither pointer is read.
    /// </summary>
    internal unsafe static NativeState* SelectStateFirst(NativeState* first, NativeState* second) {
        return first;
    }

    internal unsafe static NativeState* SelectStateSecond(NativeState* first, NativeState* second) {
        return second;
    }

    /// <summary>
    /// Behaves like SelectStateFirst, returning first and ignoring second.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal unsafe static NativeState* SelectState(NativeState* first, NativeState* second) {
        return first;
    }

    /// <summary>
    /// Each Pass* helper from here on returns its argument unchanged, including null. No memory is
    /// read or copied, so the caller still refers to the same native object afterwards.
    /// </summary>
    internal unsafe static NativeEntry* PassBuffer(NativeEntry* entry) {
        return entry;
    }

    internal unsafe static NativeBlock02* PassDescriptor(NativeBlock02* block) {
        return block;
    }

    internal unsafe static int* PassIntPointer(int* value) {
        return value;
    }

    internal unsafe static int* PassIntPointerAlt(int* value) {
        return value;
    }

    /// <summary>
    /// Returns the event pointer as given; no event data is inspected.
    /// </summary>
    internal unsafe static PV.NativeEvent* PassEvent(PV.NativeEvent* nativeEvent) {
        return nativeEvent;
    }

    /// <summary>
    /// Returns the callback pointer as given, so invoking through the result reaches the same
    /// callback.
    /// </summary>
    internal unsafe static NativeCallback* PassCallback(NativeCallback* callback) {
        return callback;
    }

    /// <summary>
    /// Passes a pointer-to-pointer through unchanged. A caller can still write a new ItemData*
    /// through the result, and that write lands in the original slot.
    /// </summary>
    internal unsafe static ItemData** PassEntityRef(ItemData** entity) {
        return entity;
    }

    /// <summary>
    /// Returns the float address as given, so writes through the result change the caller's float.
    /// </summary>
    internal unsafe static float* PassFloatPointer(float* value) {
        return value;
    }

    /// <summary>
    /// Returns the binding unchanged; nothing from state is applied to it.
    /// </summary>
    internal unsafe static NativeBinding2* BindState(NativeBinding2* binding, NativeState* state) {
        return binding;
    }

    /// <summary>
    /// Builds a default Result and forwards first, last, destination and allocator unchanged to the
    /// five-argument BindReference overload. The returned pointer is whatever that overload
    /// returns.
    /// </summary>
    internal unsafe static NativeReference* BindReference(NativeReference* first, NativeReference* last, NativeReference* destination, NativeHandle2* allocator) {
        Result result = default(Result);
        return BindReference(first, last, destination, allocator, result);
    }

    /// <summary>
    /// Treats the first pointer-sized field at location as a NativeReference* and returns it.
    /// location must be non-null and must start with such a pointer; otherwise the read faults or
    /// yields an arbitrary address.
    /// </summary>
    internal unsafe static NativeReference* ReadReference(NativeLocation* location) {
        return *(NativeReference**)location;
    }

    /// <summary>
    /// Returns default(Result) for any pair of references, including null ones; neither reference
    /// is read.
    /// </summary>
    internal unsafe static Result CreateToken(NativeReference* first, NativeReference* second) {
        return default(Result);
    }

    /// <summary>
    /// Copies value into target only when target is non-null. A null target skips the copy but
    /// still sets constructed, so the finally block does nothing.
    /// </summary>
    internal unsafe static void ReleaseHandle(NativeHandle2* allocator, NativeReference* target, NativeReference* value) {
        // original is captured before the try so that the finally block can still reach the
        // pointer as it was on entry.
        NativeReference* original = target;
        bool constructed = false;
        // constructed stays false only if CopyReference throws. In that case the finally block
        // passes the saved and current target pointers to NoOpPointerCopy, and the exception then
        // keeps propagating to the caller.
        try {
            if (target != null) {
                CopyReference(target, value);
            }
            constructed = true;
        } finally {
            if (!constructed) {
                NoOpPointerCopy((void*)original, (void*)target);
            }
        }
    }

    internal unsafe static NativeReference* PassReference(NativeReference* reference) {
        return reference;
    }

    /// <summary>
    /// Uses the same guarded copy as ReleaseHandle but takes a NativeObject* first. The outcome
    /// depends only on target and value: a non-null target receives a copy of value, and a null
    /// target is left alone.
    /// </summary>
    internal unsafe static void ReleaseObject(NativeObject* allocator, NativeReference* target, NativeReference* value) {
        NativeReference* original = target;
        bool constructed = false;
        try {
            if (target != null) {
                CopyReference(target, value);
            }
            constructed = true;
        } finally {
            if (!constructed) {
                NoOpPointerCopy((void*)original, (void*)target);
            }
        }
    }

    /// <summary>
    /// Identical in effect to ReleaseObject: copy into a non-null target, with the NoOpPointerCopy
    /// call in finally running only when the copy throws.
    /// </summary>
    internal unsafe static void ReleaseObjectAlt(NativeObject* allocator, NativeReference* target, NativeReference* value) {
        NativeReference* original = target;
        bool constructed = false;
        try {
            if (target != null) {
                CopyReference(target, value);
            }
            constructed = true;
        } finally {
            if (!constructed) {
                NoOpPointerCopy((void*)original, (void*)target);
            }
        }
    }

    /// <summary>
    /// InitializeNativeModule runs first, and nativeModuleInitialized is set only after it returns.
    /// If the setup throws, the flag keeps its earlier value.
    /// </summary>
    internal unsafe static void InitializeInterop() {
        InitializeNativeModule();
        nativeModuleInitialized = true;
    }

    /// <summary>
    /// Compares addresses, not contents. Two distinct surfaces holding equal data give false, and
    /// two null pointers give true. The U1 marshalling returns the bool to native callers as a
    /// single byte.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool IsSameSurface(NativeSurface* first, NativeSurface* second) {
        return first == second;
    }

    /// <summary>
    /// Reads the first four bytes of the counter as an int. counter must be non-null and point at
    /// least four readable bytes.
    /// </summary>
    internal unsafe static int ReadCounter(NativeCounter* counter) {
        return *(int*)counter;
    }

    /// <summary>
    /// Reads the index's leading four bytes as an int, with the same non-null and size requirement
    /// as ReadCounter.
    /// </summary>
    internal unsafe static int ReadIndex(NativeIndex* index) {
        return *(int*)index;
    }

    /// <summary>
    /// Each ReleaseRecord helper reinterprets its record as a NativeRecordBase* and hands it to
    /// ReleaseRecordBase. The shared release therefore depends on every record type beginning with
    /// the NativeRecordBase layout.
    /// </summary>
    internal unsafe static void ReleaseRecordA(NativeRecordA* record) {
        ReleaseRecordBase((NativeRecordBase*)record);
    }

    internal unsafe static void ReleaseRecordB(NativeRecordB* record) {
        ReleaseRecordBase((NativeRecordBase*)record);
    }

    internal unsafe static void ReleaseRecordC(Ph.NativeRecordC* record) {
        ReleaseRecordBase((NativeRecordBase*)record);
    }

    /// <summary>
    /// Returns first; the second link has no effect on the result.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal unsafe static NativeLink2* SelectLink(NativeLink2* first, NativeLink2* second) {
        return first;
    }

    /// <summary>
    /// Restores currentSourceState by assigning initialSourceState. Only the source pair changes;
    /// the target pair is reset separately by ResetTargetState.
    /// </summary>
    internal static void ResetSourceState() {
        currentSourceState = initialSourceState;
    }

    /// <summary>
    /// Assigns initialTargetState back to currentTargetState and leaves the source state fields
    /// untouched.
    /// </summary>
    internal static void ResetTargetState() {
        currentTargetState = initialTargetState;
    }

    /// <summary>
    /// Returns without changing transform, owner or anything they point to. ApplyResourcePointer
    /// behaves the same way.
    /// </summary>
    internal unsafe static void ApplyResource(NativeTransform* transform, NativeOwner* owner, uint value) {
    }

    internal unsafe static void ApplyResourcePointer(NativeTransform* transform, NativeOwner* owner, void* value) {
    }

    /// <summary>
    /// Returns 0 for any transform, owner and value.
    /// </summary>
    internal unsafe static int TryApplyResource(NativeTransform* transform, NativeOwner* owner, void* value) {
        return 0;
    }

    /// <summary>
    /// Runs FreeEn on the entry, then deletes the entry's memory only when bit 0 of flags is set.
    /// flags 1 or 3 cleans up and deletes; flags 0 or 2 only runs FreeEn. The same address is
    /// returned either way, so after a deleting call the result must not be dereferenced.
    /// </summary>
    internal unsafe static void* FreeBuffer(NativeEntry* entry, uint flags) {
        FreeEn(entry);
        // FreeEn has to run before this check, because once delete has run the entry's memory can
        // no longer be used for cleanup.
        if ((flags & 1u) != 0u) {
            delete((void*)entry);
        }
        return (void*)entry;
    }

    /// <summary>
    /// Returns without altering the entry, whatever value is passed.
    /// </summary>
    internal unsafe static void SetBufferFlag(NativeEntry* entry, int value) {
    }

    /// <summary>
    /// Follows the same order as FreeBuffer for streams: DestroyStream first, then delete only when
    /// bit 0 of flags is set. The input address is returned in both cases.
    /// </summary>
    internal unsafe static void* FreeStream(NativeStream* stream, uint flags) {
        DestroyStream(stream);
        if ((flags & 1u) != 0u) {
            delete((void*)stream);
        }
        return (void*)stream;
    }

    /// <summary>
    /// GetSlot, GetSlotAltA, GetSlotAltB and GetSlotBase all return null for any context, so
    /// callers must handle a missing slot.
    /// </summary>
    internal unsafe static ItemState* GetSlot(NativeContext* context) {
        return null;
    }

    internal unsafe static NativeSlotAlt* GetSlotAltA(NativeContext* context) {
        return null;
    }

    internal unsafe static NativeSlotBase* GetSlotAltB(NativeContext* context) {
        return null;
    }

    internal unsafe static ItemState* GetSlotBase(NativeContext* context) {
        return null;
    }

    /// <summary>
    /// Reports false for every context, including null.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool IsContextReady(NativeContext* context) {
        return false;
    }

    /// <summary>
    /// Leaves the context unchanged; settings are not read.
    /// </summary>
    internal unsafe static void ApplySettings(NativeContext* context, BindingSource2* settings) {
    }

    /// <summary>
    /// Returns the ItemState* that cpcw produces for this context. GetViewAlt calls cpcw the same
    /// way and reinterprets the result as NativeViewAlt*.
    /// </summary>
    internal unsafe static ItemState* GetCurrentSlot(NativeContext* context) {
        return cpcw(context);
    }

    /// <summary>
    /// Leaves the context unchanged. Slot writes that do take effect here go through SetViewAlt,
    /// which calls StoreSlot.
    /// </summary>
    internal unsafe static void SetSlot(NativeContext* context, ItemState* state) {
    }

    internal unsafe static void SetEntity(NativeContext* context, int index, ItemData* entity, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool notify) {
    }

    /// <summary>
    /// Returns 0 whatever message, wParam and lParam are passed.
    /// </summary>
    internal unsafe static uint QueryContextValue(NativeContext* context, uint message, ulong wParam, long lParam) {
        return 0u;
    }

    /// <summary>
    /// Reports 1 for every context, including null.
    /// </summary>
    internal unsafe static int GetContextVersion(NativeContext* context) {
        return 1;
    }

    /// <summary>
    /// IsContextActive and IsContextBusy both report false for every context.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool IsContextActive(NativeContext* context) {
        return false;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool IsContextBusy(NativeContext* context) {
        return false;
    }

    /// <summary>
    /// Returns mode 0 for every context. SetContextMode does not change this, so a set followed by
    /// a get still reads 0.
    /// </summary>
    internal unsafe static int GetContextMode(NativeContext* context) {
        return 0;
    }

    internal unsafe static void SetContextMode(NativeContext* context, int mode) {
    }

    /// <summary>
    /// Reports false, and SetContextLocked does not store its argument, so the pair never reads
    /// back true.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool IsContextLocked(NativeContext* context) {
        return false;
    }

    internal unsafe static void SetContextLocked(NativeContext* context, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool locked) {
    }

    /// <summary>
    /// Leaves *handle unwritten and returns the same negative constant for every kind. A caller
    /// must check the return value before reading handle.
    /// </summary>
    internal unsafe static int QueryContextHandle(NativeContext* context, int kind, void** handle) {
        return -2147467263;
    }

    /// <summary>
    /// Hands the context and view straight to StoreView. The matching read is GetView, which goes
    /// through LoadView.
    /// </summary>
    internal unsafe static void SetView(NativeContext* context, BlockRef* view) {
        StoreView(context, view);
    }

    /// <summary>
    /// Returns whatever LoadView yields for this context, with no caching or checks of its own.
    /// </summary>
    internal unsafe static BlockRef* GetView(NativeContext* context) {
        return LoadView(context);
    }

    /// <summary>
    /// Returns the cpcw result under the NativeViewAlt* type, so it reads the same value that
    /// GetCurrentSlot returns as ItemState*.
    /// </summary>
    internal unsafe static NativeViewAlt* GetViewAlt(NativeContext* context) {
        return (NativeViewAlt*)cpcw(context);
    }

    /// <summary>
    /// Casts the view to ItemState* so it can be stored through StoreSlot. The cast assumes a
    /// NativeViewAlt can be used at the same address as an ItemState.
    /// </summary>
    internal unsafe static void SetViewAlt(NativeContext* context, NativeViewAlt* view) {
        StoreSlot(context, (ItemState*)view);
    }

    /// <summary>
    /// Passes block to cost with both numeric arguments zero, then returns the same block so the
    /// call can be chained.
    /// </summary>
    internal unsafe static NativeBlock02* ApplyDescriptor(NativeContext* context, NativeBlock02* block) {
        cost(block, 0u, 0u);
        return block;
    }

    /// <summary>
    /// Returns null even when create is true, so no view is produced for any index.
    /// </summary>
    internal unsafe static BlockRef* GetViewByIndex(NativeContext* context, int index, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool create) {
        return null;
    }

    /// <summary>
    /// Returns null for every context, so a caller must treat the query owner as absent.
    /// </summary>
    internal unsafe static NativeOwner* GetQuery(NativeContext* context) {
        return null;
    }

    /// <summary>
    /// GetCountA through GetCountU each return 0 for any context, so a loop bounded by one of these
    /// counts runs no iterations.
    /// </summary>
    internal unsafe static int GetCountA(NativeContext* context) {
        return 0;
    }

    internal unsafe static int GetCountB(NativeContext* context) {
        return 0;
    }

    internal unsafe static int GetCountC(NativeContext* context) {
        return 0;
    }

    internal unsafe static int GetCountD(NativeContext* context) {
        return 0;
    }

    internal unsafe static int GetCountE(NativeContext* context) {
        return 0;
    }

    internal unsafe static int GetCountF(NativeContext* context) {
        return 0;
    }

    internal unsafe static int GetCountG(NativeContext* context) {
        return 0;
    }

    internal unsafe static int GetCountH(NativeContext* context) {
        return 0;
    }

    internal unsafe static int GetCountI(NativeContext* context) {
        return 0;
    }

    internal unsafe static int GetCountJ(NativeContext* context) {
        return 0;
    }

    internal unsafe static int GetCountK(NativeContext* context) {
        return 0;
    }

    internal unsafe static int GetCountL(NativeContext* context) {
        return 0;
    }

    internal unsafe static int GetCountM(NativeContext* context) {
        return 0;
    }

    internal unsafe static int GetCountN(NativeContext* context) {
        return 0;
    }

    internal unsafe static int GetCountO(NativeContext* context) {
        return 0;
    }

    internal unsafe static int GetCountP(NativeContext* context) {
        return 0;
    }

    internal unsafe static int GetCountQ(NativeContext* context) {
        return 0;
    }

    internal unsafe static int GetCountR(NativeContext* context) {
        return 0;
    }

    internal unsafe static int GetCountS(NativeContext* context) {
        return 0;
    }

    internal unsafe static int GetCountT(NativeContext* context) {
        return 0;
    }

    internal unsafe static int GetCountU(NativeContext* context) {
        return 0;
    }

    /// <summary>
    /// Reports false for every context.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool IsReady(NativeContext* context) {
        return false;
    }

    /// <summary>
    /// GetIndexA through GetIndexK each return 0 for any context, without dereferencing it.
    /// </summary>
    internal unsafe static int GetIndexA(NativeContext* context) {
        return 0;
    }

    internal unsafe static int GetIndexB(NativeContext* context) {
        return 0;
    }

    internal unsafe static int GetIndexC(NativeContext* context) {
        return 0;
    }

    internal unsafe static int GetIndexD(NativeContext* context) {
        return 0;
    }

    internal unsafe static int GetIndexE(NativeContext* context) {
        return 0;
    }

    internal unsafe static int GetIndexF(NativeContext* context) {
        return 0;
    }

    internal unsafe static int GetIndexG(NativeContext* context) {
        return 0;
    }

    internal unsafe static int GetIndexH(NativeContext* context) {
        return 0;
    }

    internal unsafe static int GetIndexI(NativeContext* context) {
        return 0;
    }

    internal unsafe static int GetIndexJ(NativeContext* context) {
        return 0;
    }

    internal unsafe static int GetIndexK(NativeContext* context) {
        return 0;
    }

    /// <summary>
    /// GetValueS through GetValueAV each return 0 and never dereference the context.
    /// </summary>
    internal unsafe static int GetValueS(NativeContext* context) {
        return 0;
    }

    internal unsafe static int GetValueT(NativeContext* context) {
        return 0;
    }

    internal unsafe static int GetValueU(NativeContext* context) {
        return 0;
    }

    internal unsafe static int GetValueV(NativeContext* context) {
        return 0;
    }

    internal unsafe static int GetValueW(NativeContext* context) {
        return 0;
    }

    internal unsafe static int GetValueX(NativeContext* context) {
        return 0;
    }

    internal unsafe static int GetValueY(NativeContext* context) {
        return 0;
    }

    internal unsafe static int GetValueZ(NativeContext* context) {
        return 0;
    }

    internal unsafe static int GetValueAa(NativeContext* context) {
        return 0;
    }

    internal unsafe static int GetValueAb(NativeContext* context) {
        return 0;
    }

    internal unsafe static int GetValueAc(NativeContext* context) {
        return 0;
    }

    internal unsafe static int GetValueAd(NativeContext* context) {
        return 0;
    }

    internal unsafe static int GetValueAe(NativeContext* context) {
        return 0;
    }

    internal unsafe static int GetValueAf(NativeContext* context) {
        return 0;
    }

    internal unsafe static int GetValueAg(NativeContext* context) {
        return 0;
    }

    internal unsafe static int GetValueAh(NativeContext* context) {
        return 0;
    }

    internal unsafe static int GetValueAi(NativeContext* context) {
        return 0;
    }

    internal unsafe static int GetValueAj(NativeContext* context) {
        return 0;
    }

    internal unsafe static int GetValueAk(NativeContext* context) {
        return 0;
    }

    internal unsafe static int GetValueAl(NativeContext* context) {
        return 0;
    }

    internal unsafe static int GetValueAm(NativeContext* context) {
        return 0;
    }

    internal unsafe static int GetValueAn(NativeContext* context) {
        return 0;
    }

    internal unsafe static int GetValueAo(NativeContext* context) {
        return 0;
    }

    internal unsafe static int GetValueAp(NativeContext* context) {
        return 0;
    }

    internal unsafe static int GetValueAq(NativeContext* context) {
        return 0;
    }

    internal unsafe static int GetValueAr(NativeContext* context) {
        return 0;
    }

    internal unsafe static int GetValueAs(NativeContext* context) {
        return 0;
    }

    internal unsafe static int GetValueAt(NativeContext* context) {
        return 0;
    }

    internal unsafe static int GetValueAu(NativeContext* context) {
        return 0;
    }

    internal unsafe static int GetValueAv(NativeContext* context) {
        return 0;
    }

    internal unsafe static int GetValueAw(NativeContext* context) {
        return 0;
    }

    internal unsafe static int GetValueAB(NativeContext* context) {
        return 0;
    }

    internal unsafe static int GetValueAG(NativeContext* context) {
        return 0;
    }

    internal unsafe static int GetValueAJ(NativeContext* context) {
        return 0;
    }

    internal unsafe static int GetValueAK(NativeContext* context) {
        return 0;
    }

    internal unsafe static int GetValueAL(NativeContext* context) {
        return 0;
    }

    internal unsafe static int GetValueAM(NativeContext* context) {
        return 0;
    }

    internal unsafe static int GetValueAN(NativeContext* context) {
        return 0;
    }

    internal unsafe static int GetValueAO(NativeContext* context) {
        return 0;
    }

    internal unsafe static int GetValueAP(NativeContext* context) {
        return 0;
    }

    internal unsafe static int GetValueAQ(NativeContext* context) {
        return 0;
    }

    internal unsafe static int GetValueAR(NativeContext* context) {
        return 0;
    }

    internal unsafe static int GetValueAS(NativeContext* context) {
        return 0;
    }

    internal unsafe static int GetValueAT(NativeContext* context) {
        return 0;
    }

    internal unsafe static int GetValueAU(NativeContext* context) {
        return 0;
    }

    internal unsafe static int GetValueAV(NativeContext* context) {
        return 0;
    }

    /// <summary>
    /// Reports false for every context.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool IsFlagSetW(NativeContext* context) {
        return false;
    }

    internal unsafe static int GetValueAW(NativeContext* context) {
        return 0;
    }

    internal unsafe static int GetValueAX(NativeContext* context) {
        return 0;
    }

    internal unsafe static int GetValueAY(NativeContext* context) {
        return 0;
    }

    /// <summary>
    /// Returns 0 whatever comparer is passed; the comparer is never invoked.
    /// </summary>
    internal unsafe static int GetQueryValue(NativeContext* context, Comparer* comparer) {
        return 0;
    }

    internal unsafe static int GetValueAZ(NativeContext* context) {
        return 0;
    }

    internal unsafe static int GetValueBa(NativeContext* context) {
        return 0;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool IsFlagSetX(NativeContext* context) {
        return false;
    }

    internal unsafe static int GetValueBc(NativeContext* context) {
        return 0;
    }

    /// <summary>
    /// Both list lookups return null for every index, including negative or out-of-range ones.
    /// </summary>
    internal unsafe static NativeList* GetListItem(NativeContext* context, int index) {
        return null;
    }

    internal unsafe static NativeList* GetListItemAlt(NativeContext* context, int index) {
        return null;
    }

    /// <summary>
    /// Returns -1 for any text and length, as GetByteCount does. A caller that uses the result as a
    /// length must check for the negative value before allocating or copying.
    /// </summary>
    internal unsafe static int GetCharCount(NativeContext* context, char* text, int length) {
        return -1;
    }

    /// <summary>
    /// Returns null for every context.
    /// </summary>
    internal unsafe static NativeList* GetList(NativeContext* context) {
        return null;
    }

    internal unsafe static int GetByteCount(NativeContext* context, sbyte* text) {
        return -1;
    }

    /// <summary>
    /// Returns false for any flags pointer; the flags are not read.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool TestFlags(NativeContext* context, NativeFlags* flags) {
        return false;
    }

    /// <summary>
    /// Returns 0 and leaves item unchanged, whatever value is passed.
    /// </summary>
    internal unsafe static int SetVector(NativeContext* context, float value, ItemRef4* item) {
        return 0;
    }

    /// <summary>
    /// GetEntity, GetEntityAt and both GetCollectionItem variants return null for any context or
    /// index.
    /// </summary>
    internal unsafe static ItemData* GetEntity(NativeContext* context) {
        return null;
    }

    internal unsafe static ItemData* GetEntityAt(NativeContext* context, int index) {
        return null;
    }

    internal unsafe static ItemRef* GetCollectionItem(NativeContext* context, int index) {
        return null;
    }

    internal unsafe static ItemRef* GetCollectionItemAlt(NativeContext* context, int index) {
        return null;
    }

    /// <summary>
    /// FindEntity and FindEntityAlt return null and never write through index, found or created.
    /// Those outputs keep whatever the caller stored beforehand, so callers must initialise them
    /// before the call.
    /// </summary>
    internal unsafe static ItemData* FindEntity(NativeContext* context, int key, int* index, bool* found, bool* created, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool create, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool recursive, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool quiet) {
        return null;
    }

    internal unsafe static ItemData* FindEntityAlt(NativeContext* context, int key, int* index, bool* found, bool* created, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool create, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool recursive, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool quiet) {
        return null;
    }

    /// <summary>
    /// Returns false whether strict is true or false; the pointer is not examined.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool TestPointer(NativeContext* context, void* pointer, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool strict) {
        return false;
    }

    /// <summary>
    /// The enum getters return fixed members. GetKind gives None, GetModeKind gives
    /// Direction.Undefined, the three result-kind getters give NativeResultKind.NotImplemented, and
    /// GetFormatKind gives None.
    /// </summary>
    internal unsafe static NativeStatusKind GetKind(NativeContext* context) {
        return NativeStatusKind.None;
    }

    internal unsafe static Direction GetModeKind(NativeContext* context, int index) {
        return Direction.Undefined;
    }

    internal unsafe static NativeResultKind GetResultKind(NativeContext* context) {
        return NativeResultKind.NotImplemented;
    }

    internal unsafe static NativeResultKind GetResultKindAlt(NativeContext* context) {
        return NativeResultKind.NotImplemented;
    }

    internal unsafe static NativeResultKind GetResultKindAltB(NativeContext* context) {
        return NativeResultKind.NotImplemented;
    }

    internal unsafe static NativeFormatKind GetFormatKind(NativeContext* context, int index) {
        return NativeFormatKind.None;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool IsFormatReady(NativeContext* context) {
        return false;
    }

    /// <summary>
    /// Returns null. SetViewRef does not store its view, so a set followed by a get still yields
    /// null.
    /// </summary>
    internal unsafe static BlockRef* GetViewRef(NativeContext* context) {
        return null;
    }

    internal unsafe static void SetViewRef(NativeContext* context, BlockRef* view) {
    }

    /// <summary>
    /// Every TestEntity check returns false, whatever kind, value kinds, value, index, count,
    /// strict flag or options are passed.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool TestEntityKind(NativeContext* context, ItemData.NativeEntityKind kind, int index) {
        return false;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool TestEntityValue(NativeContext* context, ItemData.NativeEntityKind kind, NativeBlock096.NativeValueKind valueKind, float value, int index) {
        return false;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool TestEntityValuePair(NativeContext* context, ItemData.NativeEntityKind kind, NativeBlock096.NativeValueKind firstKind, NativeBlock096.NativeValueKind secondKind, float value, int index) {
        return false;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool TestEntityFloat(NativeContext* context, ItemData.NativeEntityKind kind, float value, int index) {
        return false;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool TestEntityValueFull(NativeContext* context, ItemData.NativeEntityKind kind, NativeBlock096.NativeValueKind valueKind, float value, int index, int count, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool strict) {
        return false;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool TestEntityOptions(NativeContext* context, ItemData.NativeEntityKind kind, NativeOptions2* options) {
        return false;
    }

    /// <summary>
    /// Returns 0 for every context.
    /// </summary>
    internal unsafe static int GetValueBh(NativeContext* context) {
        return 0;
    }

    /// <summary>
    /// SetValueRr and the reset helpers that follow return without changing the context.
    /// </summary>
    internal unsafe static void SetValueRr(NativeContext* context, int value) {
    }

    internal unsafe static void ResetValueK(NativeContext* context) {
    }

    internal unsafe static void ResetValueM(NativeContext* context) {
    }

    /// <summary>
    /// IsValueB and IsValueC both report false.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool IsValueB(NativeContext* context) {
        return false;
    }

    /// <summary>
    /// Leaves the context unchanged; neither entity nor comparer is read.
    /// </summary>
    internal unsafe static void SetEntityQuery(NativeContext* context, ItemData* entity, Comparer* comparer) {
    }

    internal unsafe static void ResetValueO(NativeContext* context) {
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool IsValueC(NativeContext* context) {
        return false;
    }

    /// <summary>
    /// TestHandleQueryA through TestHandleQueryF each return false for any timer record.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool TestHandleQueryA(NativeContext* context, NativeTimerRecord* record) {
        return false;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool TestHandleQueryB(NativeContext* context, NativeTimerRecord* record) {
        return false;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool TestHandleQueryC(NativeContext* context, NativeTimerRecord* record) {
        return false;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool TestHandleQueryD(NativeContext* context, NativeTimerRecord* record) {
        return false;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool TestHandleQueryE(NativeContext* context, NativeTimerRecord* record) {
        return false;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool TestHandleQueryF(NativeContext* context, NativeTimerRecord* record) {
        return false;
    }

    /// <summary>
    /// Returns 0f for every index.
    /// </summary>
    internal unsafe static float GetFloatValue(NativeContext* context, int index) {
        return 0f;
    }

    /// <summary>
    /// Reports false for every context.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool IsValueD(NativeContext* context) {
        return false;
    }

    /// <summary>
    /// Returns false for any view, including one just passed to SetView.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool IsViewBound(NativeContext* context, BlockRef* view) {
        return false;
    }

    /// <summary>
    /// Returns null for every context.
    /// </summary>
    internal unsafe static BlockRef* GetViewB(NativeContext* context) {
        return null;
    }

    /// <summary>
    /// Returns null for any key.
    /// </summary>
    internal unsafe static Element* GetAttachment(NativeContext* context, NativeAttachmentKey* key) {
        return null;
    }

    /// <summary>
    /// Returns 0. IsValueG through IsValueJ, which follow, each report false.
    /// </summary>
    internal unsafe static int GetValueBj(NativeContext* context) {
        return 0;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool IsValueG(NativeContext* context) {
        return false;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool IsValueH(NativeContext* context) {
        return false;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool IsValueI(NativeContext* context) {
        return false;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool IsValueJ(NativeContext* context) {
        return false;
    }

    /// <summary>
    /// Returns 0. SetShortValue does not store its argument, so a set followed by a get reads 0.
    /// </summary>
    internal unsafe static short GetShortValue(NativeContext* context) {
        return 0;
    }

    internal unsafe static void SetShortValue(NativeContext* context, short value) {
    }

    /// <summary>
    /// GetValueBk through GetValueBo each return 0 for any context.
    /// </summary>
    internal unsafe static int GetValueBk(NativeContext* context) {
        return 0;
    }

    internal unsafe static int GetValueBl(NativeContext* context) {
        return 0;
    }

    internal unsafe static int GetValueBm(NativeContext* context) {
        return 0;
    }

    internal unsafe static int GetValueBn(NativeContext* context) {
        return 0;
    }

    internal unsafe static int GetValueBo(NativeContext* context) {
        return 0;
    }

    /// <summary>
    /// Releases the buffer with FreeEn but, unlike FreeBuffer, never deletes its memory, so the
    /// caller still owns the storage. The comparer is not consulted, and the result is 0.
    /// </summary>
    internal unsafe static int ApplyBufferQuery(NativeContext* context, NativeEntry* buffer, Comparer* comparer) {
        FreeEn(buffer);
        return 0;
    }

    /// <summary>
    /// Returns 0f, and GetEntityB returns null, for every context.
    /// </summary>
    internal unsafe static float GetFloatValueB(NativeContext* context) {
        return 0f;
    }

    internal unsafe static ItemData* GetEntityB(NativeContext* context) {
        return null;
    }

    /// <summary>
    /// Returns 2 for any handle, flags or refresh setting.
    /// </summary>
    internal unsafe static long QueryRange(NativeContext* context, EtapNativeHandle* handle, uint flags, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool refresh) {
        return 2L;
    }

    /// <summary>
    /// Returns false for any marker.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool TestMarker(NativeContext* context, NativeMarker* marker) {
        return false;
    }

    internal unsafe static void ResetValueW(NativeContext* context) {
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool IsValueK(NativeContext* context) {
        return false;
    }

    /// <summary>
    /// GetValueBp and GetValueBq return 0; ResetValueW and ResetValueQ leave the context unchanged.
    /// </summary>
    internal unsafe static int GetValueBp(NativeContext* context) {
        return 0;
    }

    internal unsafe static void ResetValueQ(NativeContext* context) {
    }

    internal unsafe static int GetValueBq(NativeContext* context) {
        return 0;
    }

    /// <summary>
    /// GetEntityH, GetEntityA and GetEntityE return null for any context or index.
    /// </summary>
    internal unsafe static ItemData* GetEntityH(NativeContext* context, int index) {
        return null;
    }

    internal unsafe static void SetValueN(NativeContext* context, int value) {
    }

    internal unsafe static ItemData* GetEntityA(NativeContext* context) {
        return null;
    }

    internal unsafe static ItemData* GetEntityE(NativeContext* context) {
        return null;
    }

    internal unsafe static void SetValueO(NativeContext* context, int value) {
    }

    /// <summary>
    /// Returns false whether value is true or false, and the value is not stored, so no later read
    /// reflects it.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool SetFlag(NativeContext* context, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool value) {
        return false;
    }

    /// <summary>
    /// SetValueI and ResetValueD return without changing the context.
    /// </summary>
    internal unsafe static void SetValueI(NativeContext* context, int value) {
    }

    internal unsafe static void ResetValueD(NativeContext* context) {
    }

}
