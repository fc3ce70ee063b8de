internal partial class Module1 {
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe char* GetNativeText(FenbeRex.NativeCharSource* p0);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void delete(void* p0);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void cpbg(FenbeRex.NativeIntRecord* p0);

    internal static unsafe void BindRange(FenbeRex.EntryPool2* pool, FenbeRex.ElementPointer* element) { }

    internal static unsafe FenbeRex.ElementPointer* NullElementPointer(FenbeRex.ElementPointer* element) {
        return (FenbeRex.ElementPointer*)null;
    }

    internal static unsafe FenbeRex.ElementPointerX* NullElementPointerX(FenbeRex.ElementPointerX* element) {
        return (FenbeRex.ElementPointerX*)null;
    }

    internal static unsafe FenbeRex.ElementPointerY* NullElementPointerY(FenbeRex.ElementPointerY* element) {
        return (FenbeRex.ElementPointerY*)null;
    }

    internal static unsafe FenbeRex.ElementPointerZ* NullElementPointerZ(FenbeRex.ElementPointerZ* element) {
        return (FenbeRex.ElementPointerZ*)null;
    }

    internal static unsafe void ResetRange(FenbeRex.EntryPool2* pool, FenbeRex.ElementPointer* element) { }

    internal static unsafe FenbeRex.ElementPointer* FindElementWithId(FenbeRex.ElementPointer* first, FenbeRex.ElementPointer* last, FenbeRex.ElementPointer* target, FenbeRex.EntryPoolRef* pool) {
        FenbeRex.Result mode;
        FenbeRex.Result defaultMode;
        mode = defaultMode;
        return a(first, last, target, pool, mode);
    }

    internal static unsafe FenbeRex.ElementPointer* ReadElementPointer(FenbeRex.BlockRef5* reference) {
        return *((FenbeRex.ElementPointer**)reference);
    }

    internal static unsafe FenbeRex.ElementPointerX* IdentityElementPointerX(FenbeRex.ElementPointerX* element) {
        return element;
    }

    internal static unsafe FenbeRex.Result ComputeElementGap(FenbeRex.ElementPointer* first, FenbeRex.ElementPointer* last) {
        FenbeRex.Result gap;
        return gap;
    }

    internal static unsafe FenbeRex.ElementPointer* IdentityElementPointer(FenbeRex.ElementPointer* element) {
        return element;
    }

    /// <summary>
    /// cxyg runs first, and gxn is set only after it returns normally. If cxyg throws, the flag
    /// stays false.
    /// </summary>
    internal static unsafe void InitializeGraphics() {
        cxyg();
        gxn = true;
    }

    /// <summary>
    /// Copies the pending value in bdrl over bdnk and changes nothing else, so two calls in a row
    /// have the same effect as one.
    /// </summary>
    internal static void ApplyPendingSetting() {
        bdnk = bdrl;
    }

    /// <summary>
    /// Copies bdqn into bdlf. Like ApplyPendingSetting, it changes nothing else, so repeating it
    /// makes no further change.
    /// </summary>
    internal static void ApplyPendingFlag() {
        bdlf = bdqn;
    }

    /// <summary>
    /// Dereferences cnuw as a pointer to an int pointer and caches that int pointer in beap. cnuw
    /// must already point at readable memory holding that pointer, or the read faults.
    /// </summary>
    internal static unsafe void LoadCachedHandle3() {
        beap = *(((int**)(cnuw)));
    }

    /// <summary>
    /// Only the pointer's type changes: the key address is passed to cpbg unchanged, reinterpreted
    /// as a NativeIntRecord. No data is read or converted here.
    /// </summary>
    internal static unsafe void ReleaseNativeHandle(FenbeRex.NativeAttachmentKey* key) {
        cpbg((FenbeRex.NativeIntRecord*)key);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsCollectionEmpty(FenbeRex.NativeCollection* collection) {
        return false;
    }

    internal static unsafe void SetCollectionFlag(FenbeRex.NativeCollection* collection, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool flag) { }

    internal static unsafe void AddLayerToCollection(FenbeRex.NativeCollection* collection, FenbeRex.NativeEntry* layer, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool visible, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool locked, FenbeRex.Comparer* comparer) { }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsCollectionReady(FenbeRex.NativeCollection* collection) {
        return true;
    }

    /// <summary>
    /// The count comes from czmx, given the same address reinterpreted as a NativeContext. The
    /// collection pointer is not adjusted or read in managed code.
    /// </summary>
    internal static unsafe int GetCollectionCount(FenbeRex.NativeCollection* collection) {
        return czmx((FenbeRex.NativeContext*)collection);
    }

    internal static unsafe void ClearCollectionState(FenbeRex.NativeCollection* collection) { }

    internal static unsafe void ApplyCollectionFilter(FenbeRex.NativeCollection* collection, FenbeRex.NativeFilter* filter) { }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool HasCollectionFilter(FenbeRex.NativeCollection* collection, FenbeRex.NativeFilter* filter) {
        return false;
    }

    internal static unsafe int InsertCollectionItem(FenbeRex.NativeCollection* collection, FenbeRex.NativeAttachmentKey* key, FenbeRex.NativeCollection* source, FenbeRex.NativeIdHandle id, int position, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool replace) {
        return -1;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool TryUpdateCollectionItem(FenbeRex.NativeCollection* collection, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool flag, int index, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool refresh) {
        return true;
    }

    internal static unsafe void ResetCollection(FenbeRex.NativeCollection* collection) { }

    internal static unsafe void FlushCollection(FenbeRex.NativeCollection* collection) { }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsCollectionIndexValid(FenbeRex.NativeCollection* collection, int index) {
        return true;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ContainsCollectionItem(FenbeRex.NativeCollection* collection, FenbeRex.NativeFlags* flags) {
        return false;
    }

    internal static unsafe FenbeRex.NativeCursor4* GetCollectionCursor(FenbeRex.NativeCollection* collection) {
        return (FenbeRex.NativeCursor4*)null;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool RemoveCollectionEntry(FenbeRex.NativeCollection* collection, FenbeRex.CcvSlot* entry) {
        return false;
    }

    /// <summary>
    /// Hands the attachment to cpbg, the same call ReleaseNativeHandle makes, and then reports
    /// false to the caller.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool TryAddNativeItem(FenbeRex.NativeCollection* collection, uint key, int index, FenbeRex.NativeAttachmentKey* attachment, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool flag) {
        cpbg((FenbeRex.NativeIntRecord*)attachment);
        return false;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsCollectionLocked(FenbeRex.NativeCollection* collection) {
        return false;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsCollectionKeyPresent(FenbeRex.NativeCollection* collection, uint key) {
        return false;
    }

    internal static unsafe FenbeRex.NativeSlotA* GetCollectionSlotA(FenbeRex.NativeCollection* collection) {
        return (FenbeRex.NativeSlotA*)null;
    }

    internal static unsafe FenbeRex.NativeSlotB* GetCollectionSlotB(FenbeRex.NativeCollection* collection) {
        return (FenbeRex.NativeSlotB*)null;
    }

    internal static unsafe FenbeRex.BlockRef* GetCollectionSlotC(FenbeRex.NativeCollection* collection) {
        return (FenbeRex.BlockRef*)null;
    }

    internal static unsafe double GetCollectionScale(FenbeRex.NativeCollection* collection) {
        return -1;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool TryGetCollectionExtent(FenbeRex.NativeCollection* collection, double* extent, FenbeRex.NativeEntry* layer) {
        return false;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsCollectionDirty(FenbeRex.NativeCollection* collection) {
        return false;
    }

    internal static unsafe void SetCollectionOwner(FenbeRex.NativeCollection* collection, FenbeRex.ViewEvent* owner) { }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsStyleDefault(FenbeRex.NativeBlock80Seq128* style) {
        return false;
    }

    internal static unsafe uint GetStyleId(FenbeRex.NativeBlock728Seq129* style) {
        return 0u;
    }

    /// <summary>
    /// Passes the enum's int value to dbjt with the flag set to true. ApplyColoringFromName makes
    /// the same call, so the code it stores in the state block equals what this method returns for
    /// the same coloring type.
    /// </summary>
    internal static int ColoringTypeToCode(IxteTia.StaticUtility.GISColorCoding coloring) {
        return dbjt((int)coloring, true);
    }

    /// <summary>
    /// Makes the same dbjt call with the flag false and casts the int result back to the enum. The
    /// cast does not check that the value is a defined member of the enum.
    /// </summary>
    internal static IxteTia.StaticUtility.GISColorCoding CodeToColoringType(int code) {
        return (IxteTia.StaticUtility.GISColorCoding)dbjt(code, false);
    }

    internal static unsafe void AllocateStateBlock() {
        FenbeRex.InterfaceSet.NativeStoreBlock* block = (FenbeRex.InterfaceSet.NativeStoreBlock*)@new(3448ul);
        bool constructed = false;
        FenbeRex.InterfaceSet.NativeStoreBlock* result;
        try {
            if (block != null) {
                result = a(block);
            }
            else {
                result = (FenbeRex.InterfaceSet.NativeStoreBlock*)null;
            }

            // Set only after either branch finishes without an exception. It stays false on
            // exactly one path: a threw.
            constructed = true;
        }
        finally {
            // Reached as false only on the exception path. The raw memory from @new is freed here
            // because a never returned a result that could own it.
            if (!constructed) {
                delete((void*)block);
            }

        }

        becj = result;
    }

    /// <summary>
    /// Runs dcyf on the current block, then deletes it. becj is reset to null whether or not a
    /// block was present, so a second call finds null and does nothing. ApplyColoringFromName and
    /// GetStateColoringCode need AllocateStateBlock to run again before they are used after this.
    /// </summary>
    internal static unsafe void FreeStateBlock() {
        FenbeRex.InterfaceSet.NativeStoreBlock* block = becj;
        if (becj != null) {
            dcyf(becj);
            delete((void*)block);
        }

        becj = (FenbeRex.InterfaceSet.NativeStoreBlock*)null;
    }

    /// <summary>
    /// Always runs dcyf on the block; bit 0 of flags decides whether its memory is also deleted.
    /// For example, flags 1 or 3 delete it, and flags 0 or 2 leave it allocated. The same address
    /// is returned either way, so after a delete the caller may compare it but must not dereference
    /// it.
    /// </summary>
    internal static unsafe void* ReleaseStateBlock(FenbeRex.InterfaceSet.NativeStoreBlock* block, uint flags) {
        dcyf(block);
        if ((flags & 1u) != 0u) {
            delete((void*)block);
        }

        return (void*)block;
    }

    internal static unsafe void ApplyColoringFromName(FenbeRex.NativeEntry* name) {
        // The native text is copied into a managed string before StaticUtility looks up the
        // coloring type for that name. The native buffer therefore only has to stay valid for the
        // GetNativeText call.
        IxteTia.StaticUtility.GISColorCoding coloring = IxteTia.StaticUtility.GetCurrentColoringType(new string(GetNativeText((FenbeRex.NativeCharSource*)name)));
        *((int*)becj) = dbjt((int)coloring, true);
    }

    /// <summary>
    /// The input packs red in bits 0–7, green in bits 8–15 and blue in bits 16–23; bits 24–31 are
    /// ignored. For example, rgb 0x00336699 passes red 0x99, green 0x66 and blue 0x33 to PickColor.
    /// </summary>
    internal static uint PickColorFromRgb(uint rgb, int mode, int index) {
        uint blue;
        uint green;
        // Casting to ushort keeps the low 16 bits, so shifting right by 8 leaves exactly the green
        // byte. rgb >> 16 leaves blue plus the top byte, and the byte cast then drops that top
        // byte.
        System.Drawing.Color color = IxteTia.StaticUtility.PickColor((byte)rgb, (byte)((ushort)rgb >> 8), (byte)(rgb >> 16), mode, index);
        green = (uint)color.G << 8;
        blue = (uint)color.B << 16;
        // Repacks the result in the input's layout, with the top byte zero, so the value can be
        // fed back in as rgb. Any alpha in the returned Color is not carried over.
        return color.R | blue | green;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsDefaultThemeLayer(FenbeRex.NativeEntry* layer) {
        // The layer's text is copied into a managed string before the theme check, so the native
        // buffer only has to stay valid for this call.
        return IxteTia.StaticUtility.IsDefaultTheme(new string(GetNativeText((FenbeRex.NativeCharSource*)layer)));
    }

    internal static unsafe void PushColorChangeFromRgb(FenbeRex.NativeEntry* layer, int index, uint rgb) {
        string layerName = new string(GetNativeText((FenbeRex.NativeCharSource*)layer));
        // Unpacks rgb with the same byte layout as PickColorFromRgb. The three-argument
        // Color.FromArgb builds a fully opaque colour, so bits 24–31 of rgb never reach
        // PushColorChange.
        System.Drawing.Color color = System.Drawing.Color.FromArgb((int)(byte)rgb, (int)(byte)((ushort)rgb >> 8), (int)(byte)(rgb >> 16));
        IxteTia.StaticUtility.PushColorChange(layerName, index, color);
    }

    internal static unsafe void PushLockChange(FenbeRex.NativeEntry* layer, int index, int locked) {
        string layerName = new string(GetNativeText((FenbeRex.NativeCharSource*)layer));
        int flag;
        // Any nonzero value counts as locked: 1, -1 and 255 all give true, and only 0 gives false.
        if (locked == 0) {
            flag = 0;
        }
        else {
            flag = 1;
        }

        bool isLocked = flag != 0;
        IxteTia.StaticUtility.PushLockChange(layerName, index, isLocked);
    }

    internal static unsafe void PushVisibleChange(FenbeRex.NativeEntry* layer, int index, int visible) {
        string layerName = new string(GetNativeText((FenbeRex.NativeCharSource*)layer));
        int flag;
        // Same rule for visibility: 0 means hidden, and every other value, including negatives,
        // means visible.
        if (visible == 0) {
            flag = 0;
        }
        else {
            flag = 1;
        }

        bool isVisible = flag != 0;
        IxteTia.StaticUtility.PushVisibleChange(layerName, index, isVisible);
    }

    /// <summary>
    /// Reads the int at the start of the state block, where ApplyColoringFromName stores its code.
    /// becj must be non-null when this runs.
    /// </summary>
    internal static unsafe int GetStateColoringCode() {
        return *((int*)becj);
    }

    /// <summary>
    /// Maps scale onto decades with inclusive upper bounds, giving 2 more points per decade from 12
    /// (at 0.1 or below) to 28 (above 1,000,000). For example, scale 5 fails the first two tests
    /// and passes ≤ 10, giving 16; exactly 10 also gives 16. Zero and negative scales give 12, and
    /// NaN fails every comparison and falls through to 28.
    /// </summary>
    internal static int ScaleToFontSizeLarge(double scale) {
        if (scale <= 0.1) {
            return 12;
        }

        if (scale <= 1) {
            return 14;
        }

        if (scale <= 10) {
            return 16;
        }

        if (scale <= 100) {
            return 18;
        }

        if (scale <= 1000) {
            return 20;
        }

        if (scale <= 10000) {
            return 22;
        }

        if (scale <= 100000) {
            return 24;
        }

        if (scale <= 1000000) {
            return 26;
        }

        return 28;
    }

    /// <summary>
    /// Inverse ramp: spacing drops by 5 per decade, from 40 at 0.1 or below to 10 at 100000 or
    /// below. Any larger scale also gives 10, so the last two branches return the same value. For
    /// example, scale 250 fails ≤ 100 and passes ≤ 1000, giving 20. NaN reaches the else branch and
    /// gives 10.
    /// </summary>
    internal static int ScaleToSpacingSmall(double scale) {
        if (scale <= 0.1) {
            return 40;
        }

        if (scale <= 1) {
            return 35;
        }

        if (scale <= 10) {
            return 30;
        }

        if (scale <= 100) {
            return 25;
        }

        if (scale <= 1000) {
            return 20;
        }

        if (scale <= 10000) {
            return 15;
        }

        if (scale <= 100000) {
            return 10;
        }
        else {
            return 10;
        }
    }

    /// <summary>
    /// Uses the same thresholds as ScaleToFontSizeLarge, so for any scale the font size equals 10
    /// plus twice this index. For example, scale 5 gives index 3 and size 16. Results range from 1
    /// to 9, and NaN gives 9.
    /// </summary>
    internal static int ScaleToLevelIndex(double scale) {
        if (scale <= 0.1) {
            return 1;
        }

        if (scale <= 1) {
            return 2;
        }

        if (scale <= 10) {
            return 3;
        }

        if (scale <= 100) {
            return 4;
        }

        if (scale <= 1000) {
            return 5;
        }

        if (scale <= 10000) {
            return 6;
        }

        if (scale <= 100000) {
            return 7;
        }

        if (scale <= 1000000) {
            return 8;
        }

        return 9;
    }

    internal static unsafe int GetLayerPriority(FenbeRex.NativeEntry* layer) {
        return 1;
    }

    /// <summary>
    /// Codes 0 to 18 each map to a fixed id. Code 0 and any code outside that range both give
    /// 10000, so the result alone does not separate an unknown code from code 0. Codes 1 to 12 come
    /// in triples: 80–82, 90–92, 60–62 and 70–72. Then come 50 and 51, followed by 103, 102, 100
    /// and 101 for codes 15 to 18; for example, code 16 gives 102.
    /// </summary>
    internal static int MapCodeToStyleId(int code) {
        switch (code) {
            case 0:
                return 10000;
            case 1:
                return 80;
            case 2:
                return 81;
            case 3:
                return 82;
            case 4:
                return 90;
            case 5:
                return 91;
            case 6:
                return 92;
            case 7:
                return 60;
            case 8:
                return 61;
            case 9:
                return 62;
            case 10:
                return 70;
            case 11:
                return 71;
            case 12:
                return 72;
            case 13:
                return 50;
            case 14:
                return 51;
            case 15:
                return 103;
            case 16:
                return 102;
            case 17:
                return 100;
            case 18:
                return 101;
        }

        return 10000;
    }

    internal static float ToPercentScale(float value) {
        // Adds 1 and multiplies by 100 in double precision, then narrows to float. For example, -1
        // gives 0, 0 gives 100 and 0.25 gives 125; inputs below -1 give negative results.
        return (float)((value + 1d) * 100d);
    }

    /// <summary>
    /// Copies only the first 8 bytes of source, the pointer it holds, into view. It returns view so
    /// calls can be chained; no other bytes of either struct are touched.
    /// </summary>
    internal static unsafe FenbeRex.NativeCursorView* CopyCursorView(FenbeRex.NativeRangeSource* source, FenbeRex.NativeCursorView* view) {
        *(long*)view = *(long*)source;
        return view;
    }

    /// <summary>
    /// Reads the array base address from the table's first 8 bytes and adds index × 8. For example,
    /// index 3 lands 24 bytes past the base. No length is consulted, so the caller must keep index
    /// within the table.
    /// </summary>
    internal static unsafe FenbeRex.ArcHandle* GetIndexedRecordPointer(FenbeRex.NativeIndexTable* table, ulong index) {
        return (FenbeRex.ArcHandle*)((long)(index * 8ul) + *(long*)table);
    }

    internal static unsafe void ReleaseStyleTable(FenbeRex.NativeBlock24Seq99* table) {
        // Hands the table to b. ReleaseTableA, ReleaseTableB and ReleaseTableC do the same for
        // their own table types.
        b(table);
    }

    internal static unsafe void ReleaseTableA(FenbeRex.NativeTableA* table) {
        b(table);
    }

    /// <summary>
    /// Uses a 16-byte stride from the base pointer in the table's first 8 bytes. For example, index
    /// 2 gives base + 32; as with GetIndexedRecordPointer, the index is not range-checked.
    /// </summary>
    internal static unsafe FenbeRex.InterfaceSet.InterfaceI* GetTableARecord(FenbeRex.NativeTableA* table, ulong index) {
        return (FenbeRex.InterfaceSet.InterfaceI*)((long)(index * 16ul) + *(long*)table);
    }

    internal static unsafe void ReleaseTableB(FenbeRex.NativeTableB* table) {
        b(table);
    }

    /// <summary>
    /// Uses a 40-byte stride from the table's base pointer, so index 2 gives base + 80.
    /// </summary>
    internal static unsafe FenbeRex.InterfaceSet.InterfaceJ* GetTableBRecord(FenbeRex.NativeTableB* table, ulong index) {
        return (FenbeRex.InterfaceSet.InterfaceJ*)((long)(index * 40ul) + *(long*)table);
    }

    /// <summary>
    /// Same 8-byte pointer copy as CopyCursorView, from an owner into an iterator.
    /// </summary>
    internal static unsafe FenbeRex.NativeIteratorA* CopyTableDView(FenbeRex.BlockOwnerO* owner, FenbeRex.NativeIteratorA* view) {
        *(long*)view = *(long*)owner;
        return view;
    }

    internal static unsafe void ReleaseTableC(FenbeRex.NativeTableC* table) {
        b(table);
    }

    /// <summary>
    /// Uses a 32-byte stride from the table's base pointer, so index 3 gives base + 96.
    /// </summary>
    internal static unsafe FenbeRex.InterfaceSet.InterfaceK* GetTableCRecord(FenbeRex.NativeTableC* table, ulong index) {
        return (FenbeRex.InterfaceSet.InterfaceK*)((long)(index * 32ul) + *(long*)table);
    }

    internal static unsafe FenbeRex.NativeIteratorB* CopyIteratorB(FenbeRex.NativeRangeSourceB* source, FenbeRex.NativeIteratorB* iterator) {
        *(long*)iterator = *(long*)source;
        return iterator;
    }

    internal static unsafe void IgnoreNodeA(FenbeRex.bju.NativeNodeA* node) { }

    internal static unsafe FenbeRex.NativeCursorHandle* CopyPoolCursor(FenbeRex.NativePoolSource* source, FenbeRex.NativeCursorHandle* cursor) {
        *(long*)cursor = *(long*)source;
        return cursor;
    }

    /// <summary>
    /// Writes null into the cursor's stored pointer. Because IsCursorSame compares only those 8
    /// bytes, two cleared cursors compare as equal.
    /// </summary>
    internal static unsafe FenbeRex.NativeCursorHandle* ClearCursorHandle(FenbeRex.NativeCursorHandle* cursor) {
        *(void**)cursor = null;
        return cursor;
    }

    internal static unsafe FenbeRex.SlotCLp** GetCursorSlotPointer(FenbeRex.NativeCursorHandle* cursor) {
        // Adds 32 to the node address held in the cursor and returns that address without reading
        // through it. The cursor must hold a live node; GetCursorViewSlot and GetIteratorASlot use
        // the same offset.
        return (FenbeRex.SlotCLp**)(*(long*)cursor + 32L);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsCursorDifferent(FenbeRex.NativeCursorHandle* left, FenbeRex.NativeCursorHandle* right) {
        // Compares only the 8-byte addresses stored at the start of each handle, not what they
        // point to. Two handles to distinct nodes with equal contents therefore count as
        // different. IsCursorSame is the exact negation.
        return !(*(long*)left == *(long*)right);
    }

    internal static unsafe FenbeRex.dpk** GetIteratorTarget(FenbeRex.NativeIteratorB* iterator) {
        // Returns the pointer the iterator currently holds. AdvanceIteratorB moves that same
        // pointer forward.
        return *((FenbeRex.dpk***)iterator);
    }

    internal static unsafe FenbeRex.NativeIteratorB* AdvanceIteratorB(FenbeRex.NativeIteratorB* iterator) {
        *(long*)iterator = *(long*)iterator + 8L;
        return iterator;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsIteratorCDifferent(FenbeRex.NativeIteratorC* left, FenbeRex.NativeIteratorC* right) {
        return !(*(long*)left == *(long*)right);
    }

    internal static unsafe FenbeRex.NativeIteratorD* CopyTreeIteratorD(FenbeRex.IndexHandle2* source, FenbeRex.NativeIteratorD* iterator) {
        *(long*)iterator = *(long*)source;
        return iterator;
    }

    internal static unsafe uint* GetIteratorDValue(FenbeRex.NativeIteratorD* iterator) {
        // Returns the uint pointer the iterator holds; the caller dereferences it to read the
        // current value.
        return *((uint**)iterator);
    }

    internal static unsafe FenbeRex.NativeIteratorD* AdvanceIteratorD(FenbeRex.NativeIteratorD* iterator) {
        *(long*)iterator = *(long*)iterator + 4L;
        return iterator;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsIteratorEDifferent(FenbeRex.NativeIteratorE* left, FenbeRex.NativeIteratorE* right) {
        return !(*(long*)left == *(long*)right);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsHandleRefDifferent(FenbeRex.NativeBlock16* left, FenbeRex.NativeBlock16* right) {
        return !(*(long*)left == *(long*)right);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsHandleRefBDifferent(FenbeRex.NativeHandleRefB* left, FenbeRex.NativeHandleRefB* right) {
        return !(*(long*)left == *(long*)right);
    }

    internal static unsafe void ReleaseOwnerA(FenbeRex.NativeOwnerA* owner) {
        // Deletes the pointer stored in the owner's first 8 bytes, not the owner itself, and
        // leaves that stored pointer as it was. A second call on the same owner would pass the
        // same address to delete again, so each owner is released once. The other ReleaseOwner
        // methods, ReleaseReleaserA, ReleaseRangeOwner and ReleasePool follow the same pattern.
        delete(*((void**)owner));
    }

    internal static unsafe void ReleaseOwnerB(FenbeRex.NativeOwnerB* owner) {
        delete(*((void**)owner));
    }

    internal static unsafe void ReleaseOwnerC(FenbeRex.NativeOwnerC* owner) {
        delete(*((void**)owner));
    }

    internal static unsafe void ReleaseOwnerD(FenbeRex.NativeOwnerD* owner) {
        delete(*((void**)owner));
    }

    internal static unsafe void ReleaseOwnerE(FenbeRex.FreeOwner* owner) {
        delete(*((void**)owner));
    }

    internal static unsafe void ReleaseOwnerF(FenbeRex.BlockOwnerW* owner) {
        delete(*((void**)owner));
    }

    internal static unsafe void ReleaseOwnerG(FenbeRex.NativeOwnerG* owner) {
        delete(*((void**)owner));
    }

    internal static unsafe void ReleaseOwnerH(FenbeRex.NativeOwnerH* owner) {
        delete(*((void**)owner));
    }

    internal static unsafe FenbeRex.NativeCursorView* CopyCursorViewForLayer(FenbeRex.NativeRangeSource* source, FenbeRex.NativeCursorView* view, FenbeRex.NativeEntry* layer) {
        *(long*)view = (long)a(source, layer);
        return view;
    }

    internal static unsafe FenbeRex.FrameLink* GetOwnerViewA(FenbeRex.NativeOwnerA* owner, FenbeRex.FrameLink* view) {
        return view;
    }

    internal static unsafe FenbeRex.NativeHandleB* IdentityHandleB(FenbeRex.NativeHandleB* handle) {
        return handle;
    }

    internal static unsafe void ReleaseReleaserA(FenbeRex.Record102Bytes16* releaser) {
        delete(*((void**)releaser));
    }

    internal static unsafe void NoOpIndexedRecord(FenbeRex.NativeIndexTable* table, FenbeRex.ArcHandle* first, FenbeRex.ArcHandle* last) { }

    internal static unsafe FenbeRex.SlotCrB** CastToHandleArray(FenbeRex.SlotCrB* slot) {
        return (FenbeRex.SlotCrB**)slot;
    }

    internal static unsafe void NoOpStyleTable(FenbeRex.NativeBlock24Seq99* table, FenbeRex.NativeBlock80Seq128* first, FenbeRex.NativeBlock80Seq128* last) { }

    internal static unsafe FenbeRex.DmsOwner* IdentityStyleRef(FenbeRex.DmsOwner* reference) {
        return reference;
    }

    internal static unsafe FenbeRex.DmsArg* GetStyleOwnerView(FenbeRex.NativeBlock24Seq110* owner, FenbeRex.DmsArg* view) {
        return view;
    }

    internal static unsafe FenbeRex.NativeListCursor2* CopyListCursor(FenbeRex.BlockOwnerL* source, FenbeRex.NativeListCursor2* cursor) {
        *(long*)cursor = *(long*)source;
        return cursor;
    }

    internal static unsafe FenbeRex.NativeListCursor2* CopyListCursorAt(FenbeRex.BlockOwnerL* source, FenbeRex.NativeListCursor2* cursor, int* position) {
        *(long*)cursor = (long)a(source, position);
        return cursor;
    }

    internal static unsafe FenbeRex.NativeListItem** GetListSourceHead(FenbeRex.BlockOwnerL* source) {
        // Head, Next and Tail all read the node pointer held in the source's first 8 bytes. They
        // return addresses at offsets 0, 8 and 16 inside that node and go no deeper, so source
        // must hold a live node.
        return *((FenbeRex.NativeListItem***)source);
    }

    internal static unsafe FenbeRex.NativeListItem** GetListSourceTail(FenbeRex.BlockOwnerL* source) {
        return (FenbeRex.NativeListItem**)(*(long*)source + 16L);
    }

    internal static unsafe FenbeRex.NativeListItem** GetListSourceNext(FenbeRex.BlockOwnerL* source) {
        return (FenbeRex.NativeListItem**)(*(long*)source + 8L);
    }

    internal static unsafe FenbeRex.NativeTarget* GetOwnerViewB(FenbeRex.NativeOwnerB* owner, FenbeRex.NativeTarget* view) {
        return view;
    }

    internal static unsafe FenbeRex.NativeHandleC* IdentityHandleC(FenbeRex.NativeHandleC* handle) {
        return handle;
    }

    internal static unsafe void ReleaseOwnerI(FenbeRex.crU* owner) {
        delete(*((void**)owner));
    }

    internal static unsafe FenbeRex.NativeHandleD* IdentityHandleD(FenbeRex.NativeHandleD* handle) {
        return handle;
    }

    internal static unsafe FenbeRex.InterfaceIdI* GetSetViewA(FenbeRex.NativeSourceA* source, FenbeRex.InterfaceIdI* view) {
        return view;
    }

    internal static unsafe FenbeRex.NativeHandleE* IdentityHandleE(FenbeRex.NativeHandleE* handle) {
        return handle;
    }

    internal static unsafe FenbeRex.InterfaceIdJ* GetSetViewB(FenbeRex.NativeSourceB* source, FenbeRex.InterfaceIdJ* view) {
        return view;
    }

    internal static unsafe FenbeRex.NativeIteratorA* CopyTableDViewAt(FenbeRex.BlockOwnerO* owner, FenbeRex.NativeIteratorA* view, ulong* position) {
        *(long*)view = (long)a(owner, position);
        return view;
    }

    internal static unsafe FenbeRex.AhxHandle* GetRangeView(FenbeRex.NativeOwnerC* owner, FenbeRex.AhxHandle* view) {
        return view;
    }

    internal static unsafe FenbeRex.NativeRangeHandle* IdentityRangeHandle(FenbeRex.NativeRangeHandle* handle) {
        return handle;
    }

    internal static unsafe void ReleaseRangeOwner(FenbeRex.NativeRangeOwner* owner) {
        delete(*((void**)owner));
    }

    internal static unsafe FenbeRex.NativeRangeHandleB* IdentityRangeHandleB(FenbeRex.NativeRangeHandleB* handle) {
        return handle;
    }

    internal static unsafe FenbeRex.InterfaceIdK* GetSetViewC(FenbeRex.NativeRangeSourceC* source, FenbeRex.InterfaceIdK* view) {
        return view;
    }

    internal static unsafe FenbeRex.NativePoolItem** GetPoolSourceHead(FenbeRex.NativePoolSource* source) {
        return *((FenbeRex.NativePoolItem***)source);
    }

    internal static unsafe FenbeRex.dpO* IdentityPoolItem(FenbeRex.dpO* item) {
        return item;
    }

    internal static unsafe void ReleasePool(FenbeRex.NativePool3* pool) {
        delete(*((void**)pool));
    }

    internal static unsafe FenbeRex.NativeCursorHandle* BindCursorToPoolItem(FenbeRex.NativeCursorHandle* cursor, FenbeRex.NativePoolItem* item, FenbeRex.NativePoolKey* key) {
        *((FenbeRex.NativePoolItem**)cursor) = item;
        return cursor;
    }

    internal static unsafe FenbeRex.NativeCursorHandle* ResetCursorToPool(FenbeRex.NativeCursorHandle* cursor) {
        // Passes the cursor to ddcs reinterpreted as a pool handle, then returns the same cursor
        // for chaining.
        ddcs((FenbeRex.NativePoolHandle*)cursor);
        return cursor;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsCursorSame(FenbeRex.NativeCursorHandle* left, FenbeRex.NativeCursorHandle* right) {
        return *(long*)left == *(long*)right;
    }

    internal static unsafe FenbeRex.NativePoolHandle* ClearPoolHandle(FenbeRex.NativePoolHandle* handle) {
        *((FenbeRex.NativeCursorHandle**)handle) = (FenbeRex.NativeCursorHandle*)null;
        return handle;
    }

    internal static unsafe FenbeRex.NativeIteratorB* BindIteratorB(FenbeRex.NativeIteratorB* iterator, FenbeRex.dpk** block, FenbeRex.ArrayTag* tag) {
        *((FenbeRex.dpk***)iterator) = block;
        return iterator;
    }

    internal static unsafe FenbeRex.dpk** GetIteratorCHead(FenbeRex.NativeIteratorC* iterator) {
        return *((FenbeRex.dpk***)iterator);
    }

    internal static unsafe FenbeRex.NativeIteratorC* AdvanceIteratorC(FenbeRex.NativeIteratorC* iterator) {
        *(long*)iterator = *(long*)iterator + 8L;
        return iterator;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsIteratorCSame(FenbeRex.NativeIteratorC* left, FenbeRex.NativeIteratorC* right) {
        return *(long*)left == *(long*)right;
    }

    internal static unsafe void NoOpTreeSource(FenbeRex.IndexHandle2* source, uint* first, uint* last) { }

    internal static unsafe FenbeRex.NativeIteratorD* BindIteratorD(FenbeRex.NativeIteratorD* iterator, uint* value, FenbeRex.ArrayTag* tag) {
        *((uint**)iterator) = value;
        return iterator;
    }

    internal static unsafe uint* GetIteratorEHead(FenbeRex.NativeIteratorE* iterator) {
        return *((uint**)iterator);
    }

    internal static unsafe FenbeRex.NativeIteratorE* AdvanceIteratorE(FenbeRex.NativeIteratorE* iterator) {
        *(long*)iterator = *(long*)iterator + 4L;
        return iterator;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsIteratorESame(FenbeRex.NativeIteratorE* left, FenbeRex.NativeIteratorE* right) {
        return *(long*)left == *(long*)right;
    }

    internal static unsafe FenbeRex.NativeCursorView* BindCursorViewToBlock(FenbeRex.NativeCursorView* view, FenbeRex.NativeBlock* block, FenbeRex.NativeBlockKey* key) {
        *((FenbeRex.NativeBlock**)view) = block;
        return view;
    }

    internal static unsafe FenbeRex.NativeBlockSlot* GetCursorViewSlot(FenbeRex.NativeCursorView* view) {
        // Reads the node address from the view and adds 32 without dereferencing.
        // GetCursorViewSlotB computes the identical address.
        return (FenbeRex.NativeBlockSlot*)(*(long*)view + 32L);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsHandleRefSame(FenbeRex.NativeBlock16* left, FenbeRex.NativeBlock16* right) {
        return *(long*)left == *(long*)right;
    }

    internal static unsafe FenbeRex.NativeBlock* GetBlockOwnerTarget(FenbeRex.BaseATB* owner) {
        return *((FenbeRex.NativeBlock**)owner);
    }

    internal static unsafe FenbeRex.NativeIteratorA* BindIteratorA(FenbeRex.NativeIteratorA* iterator, FenbeRex.NativeBlockItem* item, FenbeRex.NativeBlockKeyB* key) {
        *((FenbeRex.NativeBlockItem**)iterator) = item;
        return iterator;
    }

    internal static unsafe FenbeRex.NativeBlockView* GetIteratorASlot(FenbeRex.NativeIteratorA* iterator) {
        return (FenbeRex.NativeBlockView*)(*(long*)iterator + 32L);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsHandleRefBSame(FenbeRex.NativeHandleRefB* left, FenbeRex.NativeHandleRefB* right) {
        return *(long*)left == *(long*)right;
    }

    internal static unsafe FenbeRex.NativeBlockItem* GetBlockSourceTarget(FenbeRex.BaseCtd* source) {
        return *((FenbeRex.NativeBlockItem**)source);
    }

    internal static unsafe FenbeRex.NativeListSlot* GetListCursorSlot(FenbeRex.NativeListCursor2* cursor) {
        // Uses offset 28 rather than the 32 used by the other slot getters. CastListSlotToInt
        // later treats the resulting address as an int.
        return (FenbeRex.NativeListSlot*)(*(long*)cursor + 28L);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool AreTargetsEqualC(FenbeRex.NativeHandleRefC* left, FenbeRex.NativeHandleRefC* right) {
        return *(long*)left == *(long*)right;
    }

    internal static unsafe FenbeRex.NativeListItem* GetBlockSourceBTarget(FenbeRex.BaseCtc* source) {
        return *((FenbeRex.NativeListItem**)source);
    }

    internal static unsafe FenbeRex.NativeEntry* CastToLayerHandle(FenbeRex.NativeRangeSource* source, FenbeRex.NativeBlockSlot* slot) {
        // Returns the slot address reinterpreted as an entry; nothing is read or copied.
        return (FenbeRex.NativeEntry*)slot;
    }

    internal static unsafe void ReleaseBlock(FenbeRex.Record102Bytes16* releaser, FenbeRex.NativeBlock* block) {
        // Deletes the block address itself, not a pointer stored inside it.
        delete((void*)block);
    }

    internal static unsafe FenbeRex.NativeMapB* IdentityMapB(FenbeRex.NativeMapSource2* source, FenbeRex.NativeMapB* map) {
        return map;
    }

    internal static unsafe void ReleaseMapBlock(FenbeRex.NativeMapB* map, FenbeRex.SlotCrB* block, ulong count) {
        // Frees the block directly with delete. ReleaseStyleOwnerBlock, ReleaseMapViewBlock and
        // the ReleaseSet…Record methods use the same form.
        delete((void*)block);
    }

    internal static unsafe ulong GetStyleTableMaxSize(FenbeRex.NativeBlock24Seq99* table) {
        // Equals ulong.MaxValue divided by 80, rounded down; 80 times this value is
        // 18446744073709551600, which still fits in a ulong.
        return 230584300921369395ul;
    }

    internal static unsafe FenbeRex.DmsArg* IdentityStyleOwner(FenbeRex.DmsArg* owner) {
        return owner;
    }

    internal static unsafe void ReleaseStyleOwnerBlock(FenbeRex.DmsArg* owner, FenbeRex.NativeBlock80Seq128* block, ulong count) {
        delete((void*)block);
    }

    internal static unsafe int* CastListSlotToInt(FenbeRex.BlockOwnerL* source, FenbeRex.NativeListSlot* slot) {
        return (int*)slot;
    }

    internal static unsafe void ReleaseListItemBlock(FenbeRex.crU* owner, FenbeRex.NativeListItem* item) {
        delete((void*)item);
    }

    internal static unsafe FenbeRex.NativeMapA* GetMapViewA(FenbeRex.crU* owner, FenbeRex.NativeMapA* view) {
        return view;
    }

    internal static unsafe void ReleaseMapViewBlock(FenbeRex.NativeMapA* map, FenbeRex.NativeListItem* block, ulong count) {
        delete((void*)block);
    }

    internal static unsafe FenbeRex.NativeListItem** CastListItemToHandles(FenbeRex.NativeListItem* item) {
        return (FenbeRex.NativeListItem**)item;
    }

    internal static unsafe ulong GetTableAMaxSize(FenbeRex.NativeTableA* table) {
        // Equals ulong.MaxValue divided by 16, that is 2^60 − 1, matching the 16-byte stride in
        // GetTableARecord. An index up to this value times 16 therefore cannot overflow.
        return 1152921504606846975ul;
    }

    internal static unsafe void NoOpTableA(FenbeRex.NativeTableA* table, FenbeRex.InterfaceSet.InterfaceI* first, FenbeRex.InterfaceSet.InterfaceI* last) { }

    internal static unsafe FenbeRex.InterfaceIdI* IdentitySetA(FenbeRex.InterfaceIdI* set) {
        return set;
    }

    internal static unsafe void ReleaseSetARecord(FenbeRex.InterfaceIdI* set, FenbeRex.InterfaceSet.InterfaceI* record, ulong count) {
        delete((void*)record);
    }

    internal static unsafe ulong GetTableBMaxSize(FenbeRex.NativeTableB* table) {
        // ulong.MaxValue divided by 40, rounded down, matching the 40-byte stride in
        // GetTableBRecord.
        return 461168601842738790ul;
    }

    internal static unsafe FenbeRex.InterfaceIdJ* IdentitySetB(FenbeRex.InterfaceIdJ* set) {
        return set;
    }

    internal static unsafe void ReleaseSetBRecord(FenbeRex.InterfaceIdJ* set, FenbeRex.InterfaceSet.InterfaceJ* record, ulong count) {
        delete((void*)record);
    }

    internal static unsafe ulong* CastTableDToULong(FenbeRex.BlockOwnerO* owner, FenbeRex.NativeBlockView* view) {
        return (ulong*)view;
    }

    internal static unsafe void ReleaseBlockItem(FenbeRex.NativeRangeOwner* owner, FenbeRex.NativeBlockItem* item) {
        delete((void*)item);
    }

    internal static unsafe ulong GetTableCMaxSize(FenbeRex.NativeTableC* table) {
        // ulong.MaxValue divided by 32, rounded down (2^59 − 1), matching the 32-byte stride in
        // GetTableCRecord.
        return 576460752303423487ul;
    }

    internal static unsafe void NoOpTableC(FenbeRex.NativeTableC* table, FenbeRex.InterfaceSet.InterfaceK* first, FenbeRex.InterfaceSet.InterfaceK* last) { }

    internal static unsafe FenbeRex.InterfaceIdK* IdentitySetC(FenbeRex.InterfaceIdK* set) {
        return set;
    }

    internal static unsafe void ReleaseSetCRecord(FenbeRex.InterfaceIdK* set, FenbeRex.InterfaceSet.InterfaceK* record, ulong count) {
        delete((void*)record);
    }

    internal static unsafe void ReleasePoolItem(FenbeRex.NativePool3* pool, FenbeRex.NativePoolItem* item) {
        // Deletes the item directly, whereas ReleasePool deletes the pointer stored inside the
        // pool.
        delete((void*)item);
    }

    internal static unsafe FenbeRex.NativePoolItem** CastPoolItemToHandles(FenbeRex.NativePoolItem* item) {
        return (FenbeRex.NativePoolItem**)item;
    }

    internal static unsafe FenbeRex.NativePoolHandle* BindPoolHandle(FenbeRex.NativePoolHandle* handle, FenbeRex.NativePoolItem* item, FenbeRex.NativePoolKey* key) {
        *((FenbeRex.NativePoolItem**)handle) = item;
        return handle;
    }

    internal static unsafe FenbeRex.NativeIteratorC* BindIteratorCToBlock(FenbeRex.NativeIteratorC* iterator, FenbeRex.dpk** block, FenbeRex.ArrayTag* tag) {
        *((FenbeRex.dpk***)iterator) = block;
        return iterator;
    }

    internal static unsafe void NoOpIteratorC(FenbeRex.NativeIteratorC* first, FenbeRex.NativeIteratorC* last) { }

    internal static unsafe FenbeRex.NativeIteratorE* BindIteratorEToTag(FenbeRex.NativeIteratorE* iterator, uint* value, FenbeRex.ArrayTag* tag) {
        *((uint**)iterator) = value;
        return iterator;
    }

    internal static unsafe void NoOpIteratorE(FenbeRex.NativeIteratorE* first, FenbeRex.NativeIteratorE* last) { }

    internal static unsafe FenbeRex.NativeBlockSlot* GetCursorViewSlotB(FenbeRex.NativeCursorView* view) {
        return (FenbeRex.NativeBlockSlot*)(*(long*)view + 32L);
    }

    internal static unsafe FenbeRex.NativeBlock16* BindHandleRefToBlock(FenbeRex.NativeBlock16* handleRef, FenbeRex.NativeBlock* block, FenbeRex.NativeBlockKey* key) {
        *((FenbeRex.NativeBlock**)handleRef) = block;
        return handleRef;
    }
}
