internal partial class Module1
{
    /// <summary>
    /// Runs cpqn over the record range from first to last, and skips the call entirely when first
    /// is null; arena is not read. The completed flag is set on every normal exit, including the
    /// null early return. So the finally block reaches NoOpPointerCopy only when cpqn throws. It
    /// then passes saved and first, which still hold the same address because first is never
    /// reassigned.
    /// </summary>
    internal static unsafe void RestoreRectState(FenbeRex.BlockArena* arena, FenbeRex.BlockRecord* first, FenbeRex.BlockRecord* last)
    {
        // Captures the starting pointer before any work, so the finally block still has it if the
        // try body leaves by an exception.
        FenbeRex.BlockRecord* saved = first;
        // Starts false and becomes true only after the work succeeds. An exception thrown from
        // cpqn leaves it false, and that is the one condition the finally block tests.
        bool completed = default(bool);
        try
        {
            // A null first means there is no range to process. completed is set before returning
            // so that the early exit does not look like a failure to the finally block.
            if (first == null)
            {
                completed = true;
                return;
            }
            // Both range ends are passed exactly as received; last is not compared with first or
            // tested for null here.
            cpqn(first, last);
            completed = true;
        }
        finally
        {
            // Runs on both normal and exceptional exit; this test limits the call below to the
            // exceptional case. Nothing here catches the exception, so it keeps propagating after
            // the call.
            if (!completed)
            {
                NoOpPointerCopy((void*)saved, (void*)first);
            }
        }
    }
    /// <summary>
    /// Same shape as RestoreRectState, but for BlockState ranges and calling cpnb; table is not
    /// read. A null first returns at once, and NoOpPointerCopy runs only if cpnb throws.
    /// </summary>
    internal static unsafe void RestoreBlockState(FenbeRex.BlockHandle2* table, FenbeRex.BlockState* first, FenbeRex.BlockState* last)
    {
        FenbeRex.BlockState* saved = first;
        bool completed = default(bool);
        try
        {
            if (first == null)
            {
                completed = true;
                return;
            }
            // completed is set only after this call returns, so an exception from cpnb is what
            // makes the finally block act.
            cpnb(first, last);
            completed = true;
        }
        finally
        {
            if (!completed)
            {
                NoOpPointerCopy((void*)saved, (void*)first);
            }
        }
    }
    /// <summary>
    /// Matches RestoreRectState step for step: the same null check, the same cpqn call on first and
    /// last, and the same finally handling. A change to one does not reach the other, so both must
    /// be edited if they are to stay alike.
    /// </summary>
    internal static unsafe void RestoreRectStateCopy(FenbeRex.BlockArena* arena, FenbeRex.BlockRecord* first, FenbeRex.BlockRecord* last)
    {
        FenbeRex.BlockRecord* saved = first;
        bool completed = default(bool);
        try
        {
            if (first == null)
            {
                completed = true;
                return;
            }
            cpqn(first, last);
            completed = true;
        }
        finally
        {
            if (!completed)
            {
                NoOpPointerCopy((void*)saved, (void*)first);
            }
        }
    }
    /// <summary>
    /// Views rect's storage as a Descriptor, lets CopyRect fill it from source, and returns the
    /// same rect pointer so the call can sit inside an expression. The block must be large enough
    /// to hold a Descriptor, because the sizes are not compared.
    /// </summary>
    internal static unsafe FenbeRex.FixedBlock16* CopyRectInto(FenbeRex.FixedBlock16* rect, FenbeRex.Descriptor* source)
    {
        CopyRect((FenbeRex.Descriptor*)rect, source);
        return (FenbeRex.FixedBlock16*)rect;
    }
    /// <summary>
    /// Pure reinterpretation with nothing copied, so writes through the returned Mode pointer
    /// change rect itself. The result is null exactly when rect is null.
    /// </summary>
    internal static unsafe FenbeRex.Mode* AsRectInfo(FenbeRex.FixedBlock16* rect)
    {
        return (FenbeRex.Mode*)rect;
    }
    /// <summary>
    /// The same reinterpretation as AsRectInfo, but typed as Descriptor. The returned pointer
    /// aliases rect, which is how the rect helpers such as SetRectEmpty and CopyRect work on
    /// FixedBlock16 storage.
    /// </summary>
    internal static unsafe FenbeRex.Descriptor* AsRect(FenbeRex.FixedBlock16* rect)
    {
        return (FenbeRex.Descriptor*)rect;
    }
    /// <summary>
    /// Empties the rectangle in place by handing its storage to SetRectEmpty under the Descriptor
    /// view.
    /// </summary>
    internal static unsafe void ClearRect(FenbeRex.FixedBlock16* rect)
    {
        SetRectEmpty((FenbeRex.Descriptor*)rect);
        return;
    }
    /// <summary>
    /// Calls cxyg first and sets gxn only after it returns, so if cxyg throws, the flag keeps its
    /// previous value. ResetNativeStateB and ResetNativeStateC perform exactly the same two steps.
    /// </summary>
    internal static unsafe void ResetNativeState()
    {
        cxyg();
        gxn = true;
        return;
    }
    /// <summary>
    /// Returns 1 for any view, null included, because view is never dereferenced.
    /// </summary>
    internal static unsafe int GetViewFlag(FenbeRex.Target* view)
    {
        return 1;
    }
    /// <summary>
    /// Has no effect: view is neither read nor passed on here.
    /// </summary>
    internal static unsafe void ReleaseView(FenbeRex.Target* view)
    {
        return;
    }
    /// <summary>
    /// Neither options nor view is read, so calling this changes no state. ApplyViewStyle below
    /// behaves the same way with style.
    /// </summary>
    internal static unsafe void ApplyViewOptions(FenbeRex.Target* view, FenbeRex.ViewOptions* options)
    {
        return;
    }
    internal static unsafe void ApplyViewStyle(FenbeRex.Target* view, FenbeRex.ViewStyle* style)
    {
        return;
    }
    /// <summary>
    /// Returns 1 for every view. SetViewState below stores nothing, so a value set there is not
    /// seen here: after SetViewState(view, 5), this still returns 1.
    /// </summary>
    internal static unsafe int GetViewState(FenbeRex.Target* view)
    {
        return 1;
    }
    internal static unsafe void SetViewState(FenbeRex.Target* view, int value)
    {
        return;
    }
    /// <summary>
    /// Returns -1, unlike the neighbouring controller getters, which return 1. controller is never
    /// read, so the result is the same for every controller and for null.
    /// </summary>
    internal static unsafe int GetControllerStatus(FenbeRex.Emitter* controller)
    {
        return -1;
    }
    internal static unsafe int GetControllerFlag(FenbeRex.Emitter* controller)
    {
        return 1;
    }
    /// <summary>
    /// viewEvent is not inspected, and 1 is returned for every event. SetControllerMode likewise
    /// returns 1 for any mode.
    /// </summary>
    internal static unsafe int HandleControllerEvent(FenbeRex.Emitter* controller, FenbeRex.ViewEvent* viewEvent)
    {
        return 1;
    }
    internal static unsafe int SetControllerMode(FenbeRex.Emitter* controller, int mode)
    {
        return 1;
    }
    /// <summary>
    /// Writes nothing through value, so *value keeps whatever the caller stored before the call;
    /// callers must initialize it first. SetControllerValue below does not store its argument, so
    /// the two methods are not linked.
    /// </summary>
    internal static unsafe void GetControllerValue(FenbeRex.Emitter* controller, int* value)
    {
        return;
    }
    internal static unsafe void SetControllerValue(FenbeRex.Emitter* controller, int value)
    {
        return;
    }
    /// <summary>
    /// canvas is not read. first is emptied before second, and if both point to the same block it
    /// is simply emptied twice.
    /// </summary>
    internal static unsafe void ClearCanvasRects(FenbeRex.CanvasHandle* canvas, FenbeRex.FixedBlock16* first, FenbeRex.FixedBlock16* second)
    {
        SetRectEmpty((FenbeRex.Descriptor*)first);
        SetRectEmpty((FenbeRex.Descriptor*)second);
        return;
    }
    /// <summary>
    /// Width, height, depth and flag each report 1, and the index reports 0, for any canvas. A
    /// caller computing an area therefore gets 1 by 1, and a null canvas gives the same answers.
    /// </summary>
    internal static unsafe int GetCanvasWidth(FenbeRex.CanvasHandle* canvas)
    {
        return 1;
    }
    internal static unsafe int GetCanvasHeight(FenbeRex.CanvasHandle* canvas)
    {
        return 1;
    }
    internal static unsafe int GetCanvasDepth(FenbeRex.CanvasHandle* canvas)
    {
        return 1;
    }
    internal static unsafe int GetCanvasFlag(FenbeRex.CanvasHandle* canvas)
    {
        return 1;
    }
    internal static unsafe int GetCanvasIndex(FenbeRex.CanvasHandle* canvas)
    {
        return 0;
    }
    /// <summary>
    /// Unlike its neighbours, this reads live memory: it dereferences the int at cnwa on every
    /// call. Two calls can return different values if that location changes in between, and cnwa
    /// must point to readable memory whenever this runs.
    /// </summary>
    internal static unsafe int GetCanvasStamp(FenbeRex.CanvasHandle* canvas)
    {
        return *cnwa;
    }
    /// <summary>
    /// ResetCanvas and SetCanvasFlags below leave the canvas untouched, and flags is not read.
    /// </summary>
    internal static unsafe void ResetCanvas(FenbeRex.CanvasHandle* canvas)
    {
        return;
    }
    internal static unsafe void SetCanvasFlags(FenbeRex.CanvasHandle* canvas, uint flags)
    {
        return;
    }
    /// <summary>
    /// Copies the current value of ucf into tyd. A later change to ucf does not show in tyd until
    /// this runs again. UpdateSettingsB through UpdateSettingsF do the same for their own field
    /// pairs.
    /// </summary>
    internal static void UpdateSettingsA()
    {
        tyd = ucf;
        return;
    }
    internal static void UpdateSettingsB()
    {
        tvw = ubh;
        return;
    }
    /// <summary>
    /// Reads a 64-bit value from the address held in cnuw and stores it in ulr. UpdateTimestampB
    /// and UpdateTimestampC read the same address into vrd and wtq, so calling them one after
    /// another takes separate snapshots that may differ.
    /// </summary>
    internal static unsafe void UpdateTimestamp()
    {
        ulr = *(long*)cnuw;
        return;
    }
    /// <summary>
    /// Reinterprets the handle as a NativeEntry and hands it to FreeEn, the same call that
    /// ReleaseControlObject ends in.
    /// </summary>
    internal static unsafe void ReleaseObject(FenbeRex.ObjectHandle* handle)
    {
        FreeEn((FenbeRex.NativeEntry*)handle);
        return;
    }
    /// <summary>
    /// Passes target and source to a, both retyped as ObjectData, and returns target itself so the
    /// result can feed another call. Each AddObject variant below repeats this body for its own
    /// pointer type; only the type names differ.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe FenbeRex.aro* AddObject(FenbeRex.aro* target, FenbeRex.aro* source)
    {
        a((FenbeRex.ObjectData*)target, (FenbeRex.ObjectData*)source);
        return target;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe FenbeRex.arp* AddObjectP(FenbeRex.arp* target, FenbeRex.arp* source)
    {
        a((FenbeRex.ObjectData*)target, (FenbeRex.ObjectData*)source);
        return target;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe FenbeRex.arq* AddObjectQ(FenbeRex.arq* target, FenbeRex.arq* source)
    {
        a((FenbeRex.ObjectData*)target, (FenbeRex.ObjectData*)source);
        return target;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe FenbeRex.arr* AddObjectR(FenbeRex.arr* target, FenbeRex.arr* source)
    {
        a((FenbeRex.ObjectData*)target, (FenbeRex.ObjectData*)source);
        return target;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe FenbeRex.ars* AddObjectS(FenbeRex.ars* target, FenbeRex.ars* source)
    {
        a((FenbeRex.ObjectData*)target, (FenbeRex.ObjectData*)source);
        return target;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe FenbeRex.art* AddObjectT(FenbeRex.art* target, FenbeRex.art* source)
    {
        a((FenbeRex.ObjectData*)target, (FenbeRex.ObjectData*)source);
        return target;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe FenbeRex.aru* AddObjectU(FenbeRex.aru* target, FenbeRex.aru* source)
    {
        a((FenbeRex.ObjectData*)target, (FenbeRex.ObjectData*)source);
        return target;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe FenbeRex.arv* AddObjectV(FenbeRex.arv* target, FenbeRex.arv* source)
    {
        a((FenbeRex.ObjectData*)target, (FenbeRex.ObjectData*)source);
        return target;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe FenbeRex.arw* AddObjectW(FenbeRex.arw* target, FenbeRex.arw* source)
    {
        a((FenbeRex.ObjectData*)target, (FenbeRex.ObjectData*)source);
        return target;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe FenbeRex.arx* AddObjectX(FenbeRex.arx* target, FenbeRex.arx* source)
    {
        a((FenbeRex.ObjectData*)target, (FenbeRex.ObjectData*)source);
        return target;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe FenbeRex.ary* AddObjectY(FenbeRex.ary* target, FenbeRex.ary* source)
    {
        a((FenbeRex.ObjectData*)target, (FenbeRex.ObjectData*)source);
        return target;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe FenbeRex.arz* AddObjectZ(FenbeRex.arz* target, FenbeRex.arz* source)
    {
        a((FenbeRex.ObjectData*)target, (FenbeRex.ObjectData*)source);
        return target;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe FenbeRex.arB* AddObjectB(FenbeRex.arB* target, FenbeRex.arB* source)
    {
        a((FenbeRex.ObjectData*)target, (FenbeRex.ObjectData*)source);
        return target;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe FenbeRex.arD* AddObjectD(FenbeRex.arD* target, FenbeRex.arD* source)
    {
        a((FenbeRex.ObjectData*)target, (FenbeRex.ObjectData*)source);
        return target;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe FenbeRex.arE* AddObjectE(FenbeRex.arE* target, FenbeRex.arE* source)
    {
        a((FenbeRex.ObjectData*)target, (FenbeRex.ObjectData*)source);
        return target;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe FenbeRex.arF* AddObjectF(FenbeRex.arF* target, FenbeRex.arF* source)
    {
        a((FenbeRex.ObjectData*)target, (FenbeRex.ObjectData*)source);
        return target;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe FenbeRex.arG* AddObjectG(FenbeRex.arG* target, FenbeRex.arG* source)
    {
        a((FenbeRex.ObjectData*)target, (FenbeRex.ObjectData*)source);
        return target;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe FenbeRex.arK* AddObjectK(FenbeRex.arK* target, FenbeRex.arK* source)
    {
        a((FenbeRex.ObjectData*)target, (FenbeRex.ObjectData*)source);
        return target;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe FenbeRex.arM* AddObjectM(FenbeRex.arM* target, FenbeRex.arM* source)
    {
        a((FenbeRex.ObjectData*)target, (FenbeRex.ObjectData*)source);
        return target;
    }
    /// <summary>
    /// Takes arS pointers, which are a different type from the ars pointers of AddObjectS, so the
    /// two are not interchangeable despite the similar names.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe FenbeRex.arS* AddObjectS2(FenbeRex.arS* target, FenbeRex.arS* source)
    {
        a((FenbeRex.ObjectData*)target, (FenbeRex.ObjectData*)source);
        return target;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe FenbeRex.arT* AddObjectT2(FenbeRex.arT* target, FenbeRex.arT* source)
    {
        a((FenbeRex.ObjectData*)target, (FenbeRex.ObjectData*)source);
        return target;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe FenbeRex.arU* AddObjectU2(FenbeRex.arU* target, FenbeRex.arU* source)
    {
        a((FenbeRex.ObjectData*)target, (FenbeRex.ObjectData*)source);
        return target;
    }
    /// <summary>
    /// Forwards to cpuc and returns its result unchanged. GetDefaultNodeB makes the same call.
    /// </summary>
    internal static unsafe FenbeRex.NativeControlList* GetDefaultNode()
    {
        return cpuc();
    }
    /// <summary>
    /// Retypes window as a NorritixNativeHandle for cozj. ReleaseFilter does the same with a filter
    /// handle, so both end in the same call.
    /// </summary>
    internal static unsafe void ReleaseWindow(FenbeRex.WindowHandle* window)
    {
        cozj((FenbeRex.NorritixNativeHandle*)window);
        return;
    }
    /// <summary>
    /// Neither list nor value is read. SetListValue and ClearList leave the list as it was.
    /// </summary>
    internal static unsafe void SetListValue(FenbeRex.ListHandle* list, ulong value)
    {
        return;
    }
    internal static unsafe void ClearList(FenbeRex.ListHandle* list)
    {
        return;
    }
    /// <summary>
    /// Forwards to cptx and returns its result unchanged; GetRootNodeB makes the identical call.
    /// </summary>
    internal static unsafe FenbeRex.NativeControlList* GetRootNode()
    {
        return cptx();
    }
    /// <summary>
    /// context is not read; the result comes from cxzt alone, so every context gets the same
    /// answer.
    /// </summary>
    internal static unsafe FenbeRex.CursorRecord* GetContextNodes(FenbeRex.ContextHandle* context)
    {
        return cxzt();
    }
    /// <summary>
    /// Calls cpug on memory first, then deletes the block only when bit 0 of flags is set: flags of
    /// 1 or 3 delete, while 0 or 2 do not. The same address is returned in both cases, so after a
    /// deleting call the returned pointer must not be dereferenced.
    /// </summary>
    internal static unsafe void* FreeMemory(FenbeRex.MemoryHandle* memory, uint flags)
    {
        cpug(memory);
        // Only the lowest bit is tested; higher bits have no effect here.
        if ((flags & 1) != 0)
        {
            delete((void*)memory);
        }
        return memory;
    }
    /// <summary>
    /// Forwards every argument to a, inserting the Type of MelraTo.UniversalFilteringCtrl right
    /// after window. InvokeFilterProc differs only in its handle type and in passing
    /// DALVIVAN.CDistRelaySlidingViewer. Both return a's int unchanged.
    /// </summary>
    internal static unsafe int InvokeWindowProc(FenbeRex.WindowHandle* window, uint id, FenbeRex.Descriptor* rect, FenbeRex.NorritixNativeHandle* parent, int flags)
    {
        return a(window, typeof(MelraTo.UniversalFilteringCtrl), id, rect, parent, flags);
    }
    /// <summary>
    /// Identical to ResetNativeState: cxyg runs before gxn is set to true.
    /// </summary>
    internal static unsafe void ResetNativeStateB()
    {
        cxyg();
        gxn = true;
        return;
    }
    /// <summary>
    /// Copies vht into vdr at the moment of the call; UpdateSettingsD does the same from vgv into
    /// vbl.
    /// </summary>
    internal static void UpdateSettingsC()
    {
        vdr = vht;
        return;
    }
    internal static void UpdateSettingsD()
    {
        vbl = vgv;
        return;
    }
    /// <summary>
    /// Reads from the same address as UpdateTimestamp, but stores the value in vrd instead of ulr.
    /// </summary>
    internal static unsafe void UpdateTimestampB()
    {
        vrd = *(long*)cnuw;
        return;
    }
    internal static unsafe FenbeRex.NativeControlList* GetDefaultNodeB()
    {
        return cpuc();
    }
    /// <summary>
    /// Retypes the filter handle as NorritixNativeHandle and passes it to cozj, as ReleaseWindow
    /// does for windows.
    /// </summary>
    internal static unsafe void ReleaseFilter(FenbeRex.FilterHandle* filter)
    {
        cozj((FenbeRex.NorritixNativeHandle*)filter);
        return;
    }
    /// <summary>
    /// Neither filter nor value is read, and no state changes.
    /// </summary>
    internal static unsafe void SetFilterValue(FenbeRex.FilterState* filter, ulong value)
    {
        return;
    }
    internal static unsafe FenbeRex.NativeControlList* GetRootNodeB()
    {
        return cptx();
    }
    /// <summary>
    /// context is not read. The result comes from cyal, which is a different call from the cxzt
    /// used by GetContextNodes.
    /// </summary>
    internal static unsafe FenbeRex.CursorRecord* GetFilterNodes(FenbeRex.ContextState* context)
    {
        return cyal();
    }
    internal static unsafe int InvokeFilterProc(FenbeRex.FilterHandle* filter, uint id, FenbeRex.Descriptor* rect, FenbeRex.NorritixNativeHandle* parent, int flags)
    {
        return a(filter, typeof(DALVIVAN.CDistRelaySlidingViewer), id, rect, parent, flags);
    }
    /// <summary>
    /// The third copy of the reset sequence; gxn is set only after cxyg returns.
    /// </summary>
    internal static unsafe void ResetNativeStateC()
    {
        cxyg();
        gxn = true;
        return;
    }
    /// <summary>
    /// Narrows resourceId to an id, then passes that same id both to AfxFindResourceHandle (with 14
    /// as its second argument) and to LoadIconW, together with the handle AfxFindResourceHandle
    /// returns. module is not read.
    /// </summary>
    internal static unsafe FenbeRex.IconHandle* LoadModuleIcon(FenbeRex.ModuleHandle* module, uint resourceId)
    {
        // The ushort cast keeps only the low 16 bits, so 0x10005 and 5 both become 5. The uint
        // cast then widens without sign extension, so the id is never negative: 65535 stays 65535.
        long id = (uint)(ushort)resourceId;
        return LoadIconW(AfxFindResourceHandle(id, 14L), id);
    }
    /// <summary>
    /// Has no effect; view is not read.
    /// </summary>
    internal static unsafe void ReleaseViewB(FenbeRex.Target* view)
    {
        return;
    }
    /// <summary>
    /// Compares the two chars as raw 16-bit values, so equality is exact code-unit equality with no
    /// case or culture rules. The U1 attribute marshals the result as a one-byte 1 or 0.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool SameChar(char* left, char* right)
    {
        return ((*(ushort*)left == *(ushort*)right) ? ((byte)1) : ((byte)0)) != 0;
    }
    /// <summary>
    /// Reinterprets the 16-bit value at value as a char with no range check, since every ushort
    /// maps to a char.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U2)]
    internal static unsafe char ToChar(ushort* value)
    {
        return (char)(*value);
    }
    /// <summary>
    /// The inverse of ToChar: the char's code unit comes back as a ushort, so ToChar followed by
    /// ToUShort returns the original number.
    /// </summary>
    internal static unsafe ushort ToUShort(char* value)
    {
        return *(ushort*)value;
    }
    /// <summary>
    /// The same exact comparison as SameChar, but on ushort values.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool SameUShort(ushort* left, ushort* right)
    {
        return ((*left == *right) ? ((byte)1) : ((byte)0)) != 0;
    }
    /// <summary>
    /// Maps 65535 (ushort.MaxValue) to 0 and returns any other value unchanged: 65535 gives 0,
    /// 65534 gives 65534, and 0 gives 0. A caller therefore cannot tell a stored 0 from a stored
    /// 65535.
    /// </summary>
    internal static unsafe ushort ReadUShortOrDefault(ushort* source)
    {
        ushort value = *source;
        // result is an int, so both branches assign without casts. The final cast back to ushort
        // loses nothing because both possible values fit.
        int result;
        if (value != 65535)
        {
            result = value;
        }
        else
        {
            result = 0;
        }
        return (ushort)result;
    }
    /// <summary>
    /// Returns 65535, the one value that ReadUShortOrDefault turns into 0.
    /// </summary>
    internal static ushort GetMaxUShort()
    {
        return ushort.MaxValue;
    }
    /// <summary>
    /// Copies wjv into wfr; UpdateSettingsF does the same from wix into wdb.
    /// </summary>
    internal static void UpdateSettingsE()
    {
        wfr = wjv;
        return;
    }
    internal static void UpdateSettingsF()
    {
        wdb = wix;
        return;
    }
    /// <summary>
    /// The third snapshot of the 64-bit value at cnuw, kept in wtq.
    /// </summary>
    internal static unsafe void UpdateTimestampC()
    {
        wtq = *(long*)cnuw;
        return;
    }
    /// <summary>
    /// Retypes controlEvent as ItemRef and item as ItemData, then passes them with index to cpwa.
    /// index is forwarded without any range check.
    /// </summary>
    internal static unsafe void SetControlItem(FenbeRex.ControlEvent* controlEvent, FenbeRex.BlockRef* item, int index)
    {
        cpwa((FenbeRex.ItemRef*)controlEvent, (FenbeRex.ItemData*)item, index);
        return;
    }
    /// <summary>
    /// Neither slider nor value is read, and no state changes.
    /// </summary>
    internal static unsafe void SetSliderFlag(FenbeRex.SliderHandle* slider, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool value)
    {
        return;
    }
    /// <summary>
    /// Retypes slider as NativeContext and returns cpcy's result unchanged.
    /// </summary>
    internal static unsafe FenbeRex.BlockRef* GetSliderItem(FenbeRex.SliderHandle* slider)
    {
        return cpcy((FenbeRex.NativeContext*)slider);
    }
    /// <summary>
    /// Returns the fixed value 5604 for every slider. GetControlMax returns a different fixed
    /// value, 5629, so the two cannot be swapped.
    /// </summary>
    internal static unsafe int GetSliderMax(FenbeRex.SliderHandle* slider)
    {
        return 5604;
    }
    /// <summary>
    /// Returns 1 for every slider. SetSliderItem below stores nothing, so GetSliderItem does not
    /// reflect items set there.
    /// </summary>
    internal static unsafe int GetSliderCount(FenbeRex.SliderHandle* slider)
    {
        return 1;
    }
    internal static unsafe void SetSliderItem(FenbeRex.SliderHandle* slider, FenbeRex.BlockRef* item)
    {
        return;
    }
    /// <summary>
    /// Neither control nor value is read.
    /// </summary>
    internal static unsafe void SetControlFlag(FenbeRex.ControlHandle* control, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool value)
    {
        return;
    }
    /// <summary>
    /// GetControlItemA through D, GetControlData and GetControlRef return null for every control,
    /// so callers must handle a null result. Among the item getters, only GetControlItemE reaches a
    /// native call.
    /// </summary>
    internal static unsafe FenbeRex.ItemState* GetControlItemA(FenbeRex.ControlHandle* control)
    {
        return null;
    }
    internal static unsafe FenbeRex.ItemState* GetControlItemB(FenbeRex.ControlHandle* control)
    {
        return null;
    }
    internal static unsafe FenbeRex.ItemState* GetControlItemC(FenbeRex.ControlHandle* control)
    {
        return null;
    }
    internal static unsafe FenbeRex.ItemState* GetControlItemD(FenbeRex.ControlHandle* control)
    {
        return null;
    }
    internal static unsafe FenbeRex.dUP* GetControlData(FenbeRex.ControlHandle* control)
    {
        return null;
    }
    /// <summary>
    /// The one item getter that calls into native code: control is retyped as NativeContext and
    /// handed to cpcw.
    /// </summary>
    internal static unsafe FenbeRex.ItemState* GetControlItemE(FenbeRex.ControlHandle* control)
    {
        return cpcw((FenbeRex.NativeContext*)control);
    }
    internal static unsafe int GetControlMax(FenbeRex.ControlHandle* control)
    {
        return 5629;
    }
    /// <summary>
    /// SetControlIndex, ResetControl and SetControlCount leave control unchanged, and none of them
    /// reads its arguments.
    /// </summary>
    internal static unsafe void SetControlIndex(FenbeRex.ControlHandle* control, int value)
    {
        return;
    }
    internal static unsafe void ResetControl(FenbeRex.ControlHandle* control)
    {
        return;
    }
    internal static unsafe void SetControlCount(FenbeRex.ControlHandle* control, int value)
    {
        return;
    }
    /// <summary>
    /// None of control, item or value is read.
    /// </summary>
    internal static unsafe void SetControlItemFlag(FenbeRex.ControlHandle* control, FenbeRex.BlockRef* item, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool value)
    {
        return;
    }
    internal static unsafe FenbeRex.att* GetControlRef(FenbeRex.ControlHandle* control)
    {
        return null;
    }
    /// <summary>
    /// SetControlItemB and SetControlItemC store nothing, so GetControlItemA through E do not
    /// reflect items set here.
    /// </summary>
    internal static unsafe void SetControlItemB(FenbeRex.ControlHandle* control, FenbeRex.BlockRef* item)
    {
        return;
    }
    internal static unsafe void SetControlItemC(FenbeRex.ControlHandle* control, FenbeRex.BlockRef* item)
    {
        return;
    }
    /// <summary>
    /// Has no effect on control.
    /// </summary>
    internal static unsafe void ClearControl(FenbeRex.ControlHandle* control)
    {
        return;
    }
    /// <summary>
    /// value is not read, and 0 is returned for every input; GetControlValueB through F also return
    /// 0.
    /// </summary>
    internal static unsafe int GetControlValueA(FenbeRex.ControlHandle* control, int value)
    {
        return 0;
    }
    internal static unsafe int GetControlValueB(FenbeRex.ControlHandle* control, int value)
    {
        return 0;
    }
    internal static unsafe int GetControlValueC(FenbeRex.ControlHandle* control)
    {
        return 0;
    }
    internal static unsafe int GetControlValueD(FenbeRex.ControlHandle* control)
    {
        return 0;
    }
    internal static unsafe int GetControlValueE(FenbeRex.ControlHandle* control)
    {
        return 0;
    }
    internal static unsafe int GetControlValueF(FenbeRex.ControlHandle* control)
    {
        return 0;
    }
    /// <summary>
    /// From here through GetControlStateM2, every GetControlState getter returns 0 without reading
    /// control. A null control is accepted, and results never vary between controls or calls.
    /// </summary>
    internal static unsafe int GetControlStateF(FenbeRex.ControlHandle* control)
    {
        return 0;
    }
    internal static unsafe int GetControlStateG(FenbeRex.ControlHandle* control)
    {
        return 0;
    }
    /// <summary>
    /// value is ignored: GetControlToggleA, B and C return 0 for both true and false.
    /// </summary>
    internal static unsafe int GetControlToggleA(FenbeRex.ControlHandle* control, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool value)
    {
        return 0;
    }
    internal static unsafe int GetControlToggleB(FenbeRex.ControlHandle* control, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool value)
    {
        return 0;
    }
    internal static unsafe int GetControlToggleC(FenbeRex.ControlHandle* control, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool value)
    {
        return 0;
    }
    internal static unsafe int GetControlStateH(FenbeRex.ControlHandle* control)
    {
        return 0;
    }
    internal static unsafe int GetControlStateI(FenbeRex.ControlHandle* control)
    {
        return 0;
    }
    internal static unsafe int GetControlStateJ(FenbeRex.ControlHandle* control)
    {
        return 0;
    }
    internal static unsafe int GetControlStateK(FenbeRex.ControlHandle* control)
    {
        return 0;
    }
    internal static unsafe int GetControlStateL(FenbeRex.ControlHandle* control)
    {
        return 0;
    }
    internal static unsafe int GetControlStateM(FenbeRex.ControlHandle* control)
    {
        return 0;
    }
    internal static unsafe int GetControlStateN(FenbeRex.ControlHandle* control)
    {
        return 0;
    }
    internal static unsafe int GetControlStateO(FenbeRex.ControlHandle* control)
    {
        return 0;
    }
    /// <summary>
    /// Returns false for every control, as do IsControlEnabled, IsControlVisible and
    /// IsControlActive, while IsControlSet returns true.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsControlReady(FenbeRex.ControlHandle* control)
    {
        return false;
    }
    internal static unsafe int GetControlStateP(FenbeRex.ControlHandle* control)
    {
        return 0;
    }
    internal static unsafe int GetControlStateQ(FenbeRex.ControlHandle* control)
    {
        return 0;
    }
    internal static unsafe int GetControlStateR(FenbeRex.ControlHandle* control)
    {
        return 0;
    }
    internal static unsafe int GetControlStateS(FenbeRex.ControlHandle* control)
    {
        return 0;
    }
    internal static unsafe int GetControlStateT(FenbeRex.ControlHandle* control)
    {
        return 0;
    }
    internal static unsafe int GetControlStateU(FenbeRex.ControlHandle* control)
    {
        return 0;
    }
    internal static unsafe int GetControlStateV(FenbeRex.ControlHandle* control)
    {
        return 0;
    }
    internal static unsafe int GetControlStateW(FenbeRex.ControlHandle* control)
    {
        return 0;
    }
    internal static unsafe int GetControlStateX(FenbeRex.ControlHandle* control)
    {
        return 0;
    }
    internal static unsafe int GetControlStateY(FenbeRex.ControlHandle* control)
    {
        return 0;
    }
    internal static unsafe int GetControlStateZ(FenbeRex.ControlHandle* control)
    {
        return 0;
    }
    internal static unsafe int GetControlStateA2(FenbeRex.ControlHandle* control)
    {
        return 0;
    }
    internal static unsafe int GetControlStateB2(FenbeRex.ControlHandle* control)
    {
        return 0;
    }
    internal static unsafe int GetControlStateC2(FenbeRex.ControlHandle* control)
    {
        return 0;
    }
    internal static unsafe int GetControlStateD2(FenbeRex.ControlHandle* control)
    {
        return 0;
    }
    internal static unsafe int GetControlStateE2(FenbeRex.ControlHandle* control)
    {
        return 0;
    }
    internal static unsafe int GetControlStateF2(FenbeRex.ControlHandle* control)
    {
        return 0;
    }
    internal static unsafe int GetControlStateG2(FenbeRex.ControlHandle* control)
    {
        return 0;
    }
    internal static unsafe int GetControlStateH2(FenbeRex.ControlHandle* control)
    {
        return 0;
    }
    internal static unsafe int GetControlStateI2(FenbeRex.ControlHandle* control)
    {
        return 0;
    }
    internal static unsafe int GetControlStateJ2(FenbeRex.ControlHandle* control)
    {
        return 0;
    }
    internal static unsafe int GetControlStateK2(FenbeRex.ControlHandle* control)
    {
        return 0;
    }
    internal static unsafe int GetControlStateL2(FenbeRex.ControlHandle* control)
    {
        return 0;
    }
    internal static unsafe int GetControlStateM2(FenbeRex.ControlHandle* control)
    {
        return 0;
    }
    /// <summary>
    /// control is not read; only entry is passed to FreeEn, the same call that ReleaseObject ends
    /// in.
    /// </summary>
    internal static unsafe void ReleaseControlObject(FenbeRex.ControlHandle* control, FenbeRex.NativeEntry* entry)
    {
        FreeEn(entry);
        return;
    }
    /// <summary>
    /// IsControlItem, both IsControlEvent checks and IsControlItemFlag return false whatever is
    /// passed, so a caller branching on them always takes the false path.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsControlItem(FenbeRex.ControlHandle* control, FenbeRex.BlockRef* item)
    {
        return false;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsControlEvent(FenbeRex.ControlHandle* control, FenbeRex.ControlEvent* controlEvent)
    {
        return false;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsControlEventB(FenbeRex.ControlHandle* control, FenbeRex.ControlEvent* controlEvent)
    {
        return false;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsControlItemFlag(FenbeRex.ControlHandle* control, FenbeRex.ControlItem* item, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool value)
    {
        return false;
    }
    /// <summary>
    /// GetControlOne and GetControlOneB return 1, and GetControlZero returns 0, for any control,
    /// null included.
    /// </summary>
    internal static unsafe int GetControlOne(FenbeRex.ControlHandle* control)
    {
        return 1;
    }
    internal static unsafe int GetControlZero(FenbeRex.ControlHandle* control)
    {
        return 0;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsControlEnabled(FenbeRex.ControlHandle* control)
    {
        return false;
    }
    /// <summary>
    /// GetControlStateP2 through AZ and AA2 through AS2 all return 0 and read nothing, so summing
    /// or comparing any of them yields 0.
    /// </summary>
    internal static unsafe int GetControlStateP2(FenbeRex.ControlHandle* control)
    {
        return 0;
    }
    internal static unsafe int GetControlStateQ2(FenbeRex.ControlHandle* control)
    {
        return 0;
    }
    internal static unsafe int GetControlStateR2(FenbeRex.ControlHandle* control)
    {
        return 0;
    }
    internal static unsafe int GetControlStateS2(FenbeRex.ControlHandle* control)
    {
        return 0;
    }
    internal static unsafe int GetControlStateT2(FenbeRex.ControlHandle* control)
    {
        return 0;
    }
    internal static unsafe int GetControlStateU2(FenbeRex.ControlHandle* control)
    {
        return 0;
    }
    internal static unsafe int GetControlStateV2(FenbeRex.ControlHandle* control)
    {
        return 0;
    }
    internal static unsafe int GetControlStateW2(FenbeRex.ControlHandle* control)
    {
        return 0;
    }
    internal static unsafe int GetControlStateX2(FenbeRex.ControlHandle* control)
    {
        return 0;
    }
    internal static unsafe int GetControlStateY2(FenbeRex.ControlHandle* control)
    {
        return 0;
    }
    internal static unsafe int GetControlStateZ2(FenbeRex.ControlHandle* control)
    {
        return 0;
    }
    internal static unsafe int GetControlStateAA(FenbeRex.ControlHandle* control)
    {
        return 0;
    }
    internal static unsafe int GetControlStateAB(FenbeRex.ControlHandle* control)
    {
        return 0;
    }
    internal static unsafe int GetControlStateAC(FenbeRex.ControlHandle* control)
    {
        return 0;
    }
    internal static unsafe int GetControlStateAD(FenbeRex.ControlHandle* control)
    {
        return 0;
    }
    internal static unsafe int GetControlStateAE(FenbeRex.ControlHandle* control)
    {
        return 0;
    }
    internal static unsafe int GetControlStateAF(FenbeRex.ControlHandle* control)
    {
        return 0;
    }
    internal static unsafe int GetControlStateAG(FenbeRex.ControlHandle* control)
    {
        return 0;
    }
    internal static unsafe int GetControlStateAH(FenbeRex.ControlHandle* control)
    {
        return 0;
    }
    internal static unsafe int GetControlStateAI(FenbeRex.ControlHandle* control)
    {
        return 0;
    }
    internal static unsafe int GetControlStateAJ(FenbeRex.ControlHandle* control)
    {
        return 0;
    }
    internal static unsafe int GetControlStateAK(FenbeRex.ControlHandle* control)
    {
        return 0;
    }
    internal static unsafe int GetControlStateAL(FenbeRex.ControlHandle* control)
    {
        return 0;
    }
    internal static unsafe int GetControlStateAM(FenbeRex.ControlHandle* control)
    {
        return 0;
    }
    internal static unsafe int GetControlStateAN(FenbeRex.ControlHandle* control)
    {
        return 0;
    }
    internal static unsafe int GetControlStateAO(FenbeRex.ControlHandle* control)
    {
        return 0;
    }
    internal static unsafe int GetControlStateAP(FenbeRex.ControlHandle* control)
    {
        return 0;
    }
    internal static unsafe int GetControlStateAQ(FenbeRex.ControlHandle* control)
    {
        return 0;
    }
    internal static unsafe int GetControlStateAR(FenbeRex.ControlHandle* control)
    {
        return 0;
    }
    internal static unsafe int GetControlStateAS(FenbeRex.ControlHandle* control)
    {
        return 0;
    }
    internal static unsafe int GetControlStateAT(FenbeRex.ControlHandle* control)
    {
        return 0;
    }
    internal static unsafe int GetControlStateAU(FenbeRex.ControlHandle* control)
    {
        return 0;
    }
    internal static unsafe int GetControlStateAV(FenbeRex.ControlHandle* control)
    {
        return 0;
    }
    internal static unsafe int GetControlStateAW(FenbeRex.ControlHandle* control)
    {
        return 0;
    }
    internal static unsafe int GetControlStateAX(FenbeRex.ControlHandle* control)
    {
        return 0;
    }
    internal static unsafe int GetControlStateAY(FenbeRex.ControlHandle* control)
    {
        return 0;
    }
    internal static unsafe int GetControlStateAZ(FenbeRex.ControlHandle* control)
    {
        return 0;
    }
    internal static unsafe int GetControlStateAA2(FenbeRex.ControlHandle* control)
    {
        return 0;
    }
    internal static unsafe int GetControlStateAB2(FenbeRex.ControlHandle* control)
    {
        return 0;
    }
    internal static unsafe int GetControlStateAC2(FenbeRex.ControlHandle* control)
    {
        return 0;
    }
    internal static unsafe int GetControlStateAD2(FenbeRex.ControlHandle* control)
    {
        return 0;
    }
    internal static unsafe int GetControlStateAE2(FenbeRex.ControlHandle* control)
    {
        return 0;
    }
    internal static unsafe int GetControlStateAF2(FenbeRex.ControlHandle* control)
    {
        return 0;
    }
    internal static unsafe int GetControlStateAG2(FenbeRex.ControlHandle* control)
    {
        return 0;
    }
    internal static unsafe int GetControlStateAH2(FenbeRex.ControlHandle* control)
    {
        return 0;
    }
    internal static unsafe int GetControlStateAI2(FenbeRex.ControlHandle* control)
    {
        return 0;
    }
    internal static unsafe int GetControlStateAJ2(FenbeRex.ControlHandle* control)
    {
        return 0;
    }
    internal static unsafe int GetControlStateAK2(FenbeRex.ControlHandle* control)
    {
        return 0;
    }
    internal static unsafe int GetControlStateAL2(FenbeRex.ControlHandle* control)
    {
        return 0;
    }
    internal static unsafe int GetControlStateAM2(FenbeRex.ControlHandle* control)
    {
        return 0;
    }
    internal static unsafe int GetControlStateAN2(FenbeRex.ControlHandle* control)
    {
        return 0;
    }
    internal static unsafe int GetControlStateAO2(FenbeRex.ControlHandle* control)
    {
        return 0;
    }
    internal static unsafe int GetControlStateAP2(FenbeRex.ControlHandle* control)
    {
        return 0;
    }
    internal static unsafe int GetControlStateAQ2(FenbeRex.ControlHandle* control)
    {
        return 0;
    }
    internal static unsafe int GetControlStateAR2(FenbeRex.ControlHandle* control)
    {
        return 0;
    }
    internal static unsafe int GetControlStateAS2(FenbeRex.ControlHandle* control)
    {
        return 0;
    }
    /// <summary>
    /// Neither controlEvent nor index is read; 0 is returned even for a negative or out-of-range
    /// index.
    /// </summary>
    internal static unsafe int GetControlEventIndex(FenbeRex.ControlHandle* control, FenbeRex.ControlEvent* controlEvent, int index)
    {
        return 0;
    }
    /// <summary>
    /// Nothing is removed, and item is not read.
    /// </summary>
    internal static unsafe void RemoveControlItem(FenbeRex.ControlHandle* control, FenbeRex.BlockRef* item)
    {
        return;
    }
    internal static unsafe int GetControlOneB(FenbeRex.ControlHandle* control)
    {
        return 1;
    }
    /// <summary>
    /// ShowControl and HideControl change nothing, so IsControlVisible reports false both before
    /// and after either call.
    /// </summary>
    internal static unsafe void ShowControl(FenbeRex.ControlHandle* control)
    {
        return;
    }
    internal static unsafe void HideControl(FenbeRex.ControlHandle* control)
    {
        return;
    }
    /// <summary>
    /// HasControlItem and the Has checks for args, apM, flags and kind all return false. A null
    /// argument is accepted, since none is dereferenced.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool HasControlItem(FenbeRex.ControlHandle* control, FenbeRex.BlockRef* item)
    {
        return false;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool HasControlArgs(FenbeRex.ControlHandle* control, FenbeRex.ControlArgs* args)
    {
        return false;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool HasControlApm(FenbeRex.ControlHandle* control, FenbeRex.apM* value)
    {
        return false;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool HasControlFlags(FenbeRex.ControlHandle* control, FenbeRex.ControlFlags* flags)
    {
        return false;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool HasControlKind(FenbeRex.ControlHandle* control, FenbeRex.ControlKind* kind)
    {
        return false;
    }
    /// <summary>
    /// Returns a null pointer written as a zero address; property is not read. GetControlItemRef
    /// and GetControlItemRefs also return null, so callers must test the double pointer from
    /// GetControlItemRefs before indexing it.
    /// </summary>
    internal static unsafe FenbeRex.BlockRef* GetControlProperty(FenbeRex.ControlHandle* control, FenbeRex.NativeBlock02 property)
    {
        return (FenbeRex.BlockRef*)0L;
    }
    internal static unsafe FenbeRex.BlockRef* GetControlItemRef(FenbeRex.ControlHandle* control)
    {
        return null;
    }
    internal static unsafe FenbeRex.BlockRef** GetControlItemRefs(FenbeRex.ControlHandle* control)
    {
        return (FenbeRex.BlockRef**)0L;
    }
    /// <summary>
    /// GetControlDataRef and both GetControlStateRef getters return null for every control.
    /// </summary>
    internal static unsafe FenbeRex.DataHandle* GetControlDataRef(FenbeRex.ControlHandle* control)
    {
        return null;
    }
    internal static unsafe FenbeRex.DataState* GetControlStateRef(FenbeRex.ControlHandle* control)
    {
        return null;
    }
    internal static unsafe FenbeRex.DataState* GetControlStateRefB(FenbeRex.ControlHandle* control)
    {
        return null;
    }
    /// <summary>
    /// Returns false for every control, including after ShowControl.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsControlVisible(FenbeRex.ControlHandle* control)
    {
        return false;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsControlActive(FenbeRex.ControlHandle* control)
    {
        return false;
    }
    /// <summary>
    /// Returns 0 for every control. SetControlCount above stores no count, so no earlier call
    /// changes this result.
    /// </summary>
    internal static unsafe int GetControlCountB(FenbeRex.ControlHandle* control)
    {
        return 0;
    }
    /// <summary>
    /// Stores nothing, so HasControlState below answers false even for the state just passed here.
    /// </summary>
    internal static unsafe void SetControlState(FenbeRex.ControlHandle* control, FenbeRex.ItemState* state)
    {
        return;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool HasControlState(FenbeRex.ControlHandle* control, FenbeRex.ItemState* state)
    {
        return false;
    }
    /// <summary>
    /// Neither range nor value is read; SetControlRangeIndex below ignores its index in the same
    /// way.
    /// </summary>
    internal static unsafe void SetControlRange(FenbeRex.ControlHandle* control, FenbeRex.RangeValue* range, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool value)
    {
        return;
    }
    internal static unsafe void SetControlRangeIndex(FenbeRex.ControlHandle* control, FenbeRex.RangeValue* range, int index)
    {
        return;
    }
    /// <summary>
    /// The only control predicate in this class that returns true, and it does so for any control,
    /// null included.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsControlSet(FenbeRex.ControlHandle* control)
    {
        return true;
    }
    /// <summary>
    /// settings is not read, and control is left unchanged.
    /// </summary>
    internal static unsafe void ApplyControlSettings(FenbeRex.ControlHandle* control, FenbeRex.ControlSettings* settings)
    {
        return;
    }
    /// <summary>
    /// These last four state getters follow the same rule as the earlier ones and return 0 for any
    /// control.
    /// </summary>
    internal static unsafe int GetControlStateAW2(FenbeRex.ControlHandle* control)
    {
        return 0;
    }
    internal static unsafe int GetControlStateAX2(FenbeRex.ControlHandle* control)
    {
        return 0;
    }
    internal static unsafe int GetControlStateAY2(FenbeRex.ControlHandle* control)
    {
        return 0;
    }
    internal static unsafe int GetControlStateAZ2(FenbeRex.ControlHandle* control)
    {
        return 0;
    }
}
