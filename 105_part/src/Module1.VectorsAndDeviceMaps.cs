/*
 * Helpers for raw 32-bit memory layouts of several vectors, a linked list, a tree, MFC application
 * and dialog objects, and Nordevan-to-Norritix map objects, plus a few electrical-impedance
 * formulas. Each vector here keeps three 32-bit addresses: first element at offset 0,
 * one-past-last at offset 4, and the end of capacity at offset 8. Its size is (last − first)
 * divided by a fixed element stride. The push-back, clear, shrink and tidy routines read and
 * rewrite these words directly. The Destruct wrappers call the matching Tidy, and each Tidy calls
 * fml, destroys the elements, frees the buffer and zeroes all three words. The map Map methods
 * share one pattern: they run fag, then report whether the output vector is non-empty.
 */
using System;

internal unsafe partial class Module1 {
    /// <summary>
    /// Appends a copy of value and advances the last address by the 4-byte stride. It treats value
    /// specially when it points into this vector's own storage.
    /// </summary>
    internal static void StringVectorPushBack(std.fs* vector, ATL.ad* value)
    {
        uint last = (uint)(*(int*)((nint)vector + 4));
        // Unsigned address test first <= value < last, so value is one of this vector's current
        // elements.
        bool insideVector = !((nuint)(nint)value >= last) && !((uint)(*(int*)vector) > (nuint)(nint)value);
        if (insideVector) {
            // Turns the element address into an index, e.g. first 0x1000 and value 0x1008 give (8
            // >> 2) = 2. The source is then found again by index rather than by the old pointer.
            nint index = ((nint)value - *(int*)vector) >> 2;
            // When last equals the capacity word at offset 8, dsp(vector, 1) runs before the slot
            // at offset 4 is read.
            if ((int)last == *(int*)((nint)vector + 8)) {
                dsp(vector, 1u);
            }
            // Rebuilt from the first address as read after dsp, so it still points at the element
            // if that call replaced the buffer.
            ATL.ad* source = (ATL.ad*)(index * 4 + *(int*)vector);
            ATL.ad* slot = (ATL.ad*)(*(int*)((nint)vector + 4));
            bool constructed = false;
            try {
                if (slot != null) {
                    fmo(slot, source);
                }
                constructed = true;
            }
            finally {
                // If fmo throws, delete runs on the slot before the exception leaves, and the last
                // address is not advanced, so the size stays unchanged.
                if (!constructed) {
                    delete((void*)slot, (void*)slot);
                }
            }
            *(int*)((nint)vector + 4) = *(int*)((nint)vector + 4) + 4;
        }
        else {
            // Same capacity check as the inner branch. Here value lies outside the vector, so its
            // pointer stays usable across dsp.
            if ((int)last == *(int*)((nint)vector + 8)) {
                dsp(vector, 1u);
            }
            ATL.ad* slot = (ATL.ad*)(*(int*)((nint)vector + 4));
            bool constructed = false;
            try {
                if (slot != null) {
                    fmo(slot, value);
                }
                constructed = true;
            }
            finally {
                if (!constructed) {
                    delete((void*)slot, (void*)slot);
                }
            }
            *(int*)((nint)vector + 4) = *(int*)((nint)vector + 4) + 4;
        }
    }
    /// <summary>
    /// Element count with a 16-byte stride, e.g. 48 bytes between first and last gives 48 &gt;&gt;
    /// 4 = 3.
    /// </summary>
    internal static uint TabLineVectorSize(std.li* vector)
    {
        return (uint)((*(int*)((nint)vector + 4) - *(int*)vector) >> 4);
    }
    internal static void TabLineDestroyRange(std.li* vector, CNordevanTabFileParser.CTabLineInfo* _First, CNordevanTabFileParser.CTabLineInfo* _Last)
    {
    }
    /// <summary>
    /// Stores the two vector addresses as 32-bit words at offsets 0 and 4 and returns the same view
    /// pointer.
    /// </summary>
    internal static CNordevanTccToNorritixStarView* StarViewConstruct(CNordevanTccToNorritixStarView* view, std.fr* vecProps, std.fn* vecMinInfo)
    {
        *(int*)view = (int)vecProps;
        *(int*)((nint)view + 4) = (int)vecMinInfo;
        return view;
    }
    internal static int _AfxInitManaged()
    {
        return 0;
    }
    internal static void RegisterAppExit()
    {
        // Registers ess with _atexit_m, so it runs when the process exits.
        _atexit_m(&ess);
    }
    internal static int AppInitInstance(CZennoNiaApp* app)
    {
        // Calls foy on the object as a CWinApp and always returns 1, whatever foy does.
        foy((CWinApp*)app);
        return 1;
    }
    internal static void Trace(char* pszMsg)
    {
    }
    /// <summary>
    /// Only delegates to PDMappingVectorTidy, so calling it on an already tidied vector does
    /// nothing.
    /// </summary>
    internal static void PDMappingVectorDestruct(std.ht* vector)
    {
        PDMappingVectorTidy(vector);
    }
    /// <summary>
    /// Appends a copy of a 12-byte item. It follows the StringVectorPushBack steps, with etp to
    /// make room and etu to copy.
    /// </summary>
    internal static void PDMappingVectorPushBack(std.ht* vector, PDMappingItem* value)
    {
        uint last = (uint)(*(int*)((nint)vector + 4));
        bool insideVector = !((nuint)(nint)value >= last) && !((uint)(*(int*)vector) > (nuint)(nint)value);
        if (insideVector) {
            // Index by division because 12 is not a power of two, e.g. value at first + 36 gives
            // index 3.
            nint index = ((nint)value - *(int*)vector) / 12;
            if ((int)last == *(int*)((nint)vector + 8)) {
                etp(vector, 1u);
            }
            PDMappingItem* source = (PDMappingItem*)(index * 12 + *(int*)vector);
            PDMappingItem* slot = (PDMappingItem*)(*(int*)((nint)vector + 4));
            bool constructed = false;
            try {
                if (slot != null) {
                    // If etu throws, the finally block deletes the slot and the last address keeps
                    // its old value.
                    etu(slot, source);
                }
                constructed = true;
            }
            finally {
                if (!constructed) {
                    delete((void*)slot, (void*)slot);
                }
            }
            *(int*)((nint)vector + 4) = *(int*)((nint)vector + 4) + 12;
        }
        else {
            if ((int)last == *(int*)((nint)vector + 8)) {
                etp(vector, 1u);
            }
            PDMappingItem* slot = (PDMappingItem*)(*(int*)((nint)vector + 4));
            bool constructed = false;
            try {
                if (slot != null) {
                    etu(slot, value);
                }
                constructed = true;
            }
            finally {
                if (!constructed) {
                    delete((void*)slot, (void*)slot);
                }
            }
            *(int*)((nint)vector + 4) = *(int*)((nint)vector + 4) + 12;
        }
    }
    /// <summary>
    /// Destroys each 12-byte item with etw(item, 0) and sets last back to first, keeping the buffer
    /// and capacity for reuse. An empty vector skips the loop.
    /// </summary>
    internal static void PDMappingVectorClear(std.ht* vector)
    {
        fml((std._Container_base0*)vector);
        PDMappingItem* item;
        PDMappingItem* last = (PDMappingItem*)(*(int*)((nint)vector + 4));
        item = (PDMappingItem*)(*(int*)vector);
        if (item != last) {
            do {
                etw(item, 0u);
                item = (PDMappingItem*)((nint)item + 12);
            }
            while (item != last);
        }
        *(int*)((nint)vector + 4) = *(int*)vector;
    }
    /// <summary>
    /// A zero first address means nothing was allocated, so a second call is a no-op. Otherwise it
    /// destroys the items, frees the buffer and zeroes all three words.
    /// </summary>
    internal static void PDMappingVectorTidy(std.ht* vector)
    {
        if (0 != *(int*)vector) {
            fml((std._Container_base0*)vector);
            PDMappingItem* item;
            PDMappingItem* last = (PDMappingItem*)(*(int*)((nint)vector + 4));
            item = (PDMappingItem*)(*(int*)vector);
            if (item != last) {
                do {
                    etw(item, 0u);
                    item = (PDMappingItem*)((nint)item + 12);
                }
                while (item != last);
            }
            delete((void*)(*(int*)vector));
            *(int*)vector = 0;
            *(int*)((nint)vector + 4) = 0;
            *(int*)((nint)vector + 8) = 0;
        }
    }
    internal static uint PDMappingVectorSize(std.ht* vector)
    {
        // Element count with the 12-byte stride, e.g. 60 bytes gives 5.
        return (uint)((*(int*)((nint)vector + 4) - *(int*)vector) / 12);
    }
    internal static uint GetApplicationRecoveryPingInterval(CWinApp* app)
    {
        // Fixed 5000 for every app, regardless of its state.
        return 5000u;
    }
    internal static void* GetApplicationRecoveryParameter(CWinApp* app)
    {
        return null;
    }
    internal static uint GetApplicationRestartFlags(CWinApp* app)
    {
        return 0u;
    }
    internal static int RestoreAutosavedFilesAtRestart(CWinApp* app)
    {
        // The six restart and recovery queries test single bits of the 32-bit flag word at offset
        // 172: 1, 2, 4, 8, 16 and 32. Each returns the masked bit itself, so this one yields 32
        // when set. Callers must test for non-zero, not for 1.
        return *(int*)((nint)app + 172) & 32;
    }
    internal static int ReopenPreviousFilesAtRestart(CWinApp* app)
    {
        return *(int*)((nint)app + 172) & 16;
    }
    internal static int SupportsAutosaveAtRestart(CWinApp* app)
    {
        return *(int*)((nint)app + 172) & 4;
    }
    internal static int SupportsAutosaveAtInterval(CWinApp* app)
    {
        return *(int*)((nint)app + 172) & 8;
    }
    internal static int SupportsApplicationRecovery(CWinApp* app)
    {
        return *(int*)((nint)app + 172) & 2;
    }
    internal static int SupportsRestartManager(CWinApp* app)
    {
        return *(int*)((nint)app + 172) & 1;
    }
    internal static CRuntimeClass* GetThisClass()
    {
        return fqb();
    }
    internal static void NordevanToNorritixDlgDoDataExchange(CNordevanToNorritixDlg* dialog, CDataExchange* pDX)
    {
        // Pairs each control ID with a dialog field. Text fields sit at offsets 152, 272–288 and
        // 424, controls at 156 and 292, and check states as ints at 408, 412 and 420. DDX runs
        // these calls in this order.
        DDX_Text(pDX, 1016, (ATL.ad*)((nint)dialog + 152));
        DDX_Text(pDX, 1012, (ATL.ad*)((nint)dialog + 272));
        DDX_Text(pDX, 1014, (ATL.ad*)((nint)dialog + 280));
        DDX_Control(pDX, 1011, (CWnd*)((nint)dialog + 292));
        DDX_Text(pDX, 1015, (ATL.ad*)((nint)dialog + 284));
        DDX_Text(pDX, 1019, (ATL.ad*)((nint)dialog + 288));
        DDX_Control(pDX, 1018, (CWnd*)((nint)dialog + 156));
        DDX_Text(pDX, 1017, (ATL.ad*)((nint)dialog + 276));
        DDX_Check(pDX, 1045, (int*)((nint)dialog + 408));
        DDX_Check(pDX, 1046, (int*)((nint)dialog + 412));
        DDX_Check(pDX, 1047, (int*)((nint)dialog + 420));
        DDX_Text(pDX, 1026, (ATL.ad*)((nint)dialog + 424));
    }
    internal static AFX_MSGMAP* NordevanToNorritixDlgGetMessageMap(CNordevanToNorritixDlg* dialog)
    {
        return euo();
    }
    internal static int CompareByInt64Key(void* p1, void* p2)
    {
        // The 64-bit keys are compared directly, so the result has the right sign for any keys.
        long key1 = *(long*)((nint)p1 + 8);
        // Both keys are read as 64-bit values 8 bytes into each element.
        long key2 = *(long*)((nint)p2 + 8);
        return key1 < key2 ? -1 : (key1 > key2 ? 1 : 0);
    }
    internal static void DestroyStringEntry(std.ne* entry)
    {
        // Calls fmq on the entry's address as an ATL.ad, the same call DestroyStringEntryRange
        // makes for each 16-byte entry.
        fmq((ATL.ad*)entry);
    }
    /// <summary>
    /// Sets the int at offset 432 to 1. Nothing here clears it again.
    /// </summary>
    internal static void RequestCancel(CNordevanToNorritixDlg* dialog)
    {
        *(int*)((nint)dialog + 432) = 1;
    }
    internal static void UpdateProgress(CNordevanToNorritixDlg* dialog, int nPos, int nRange)
    {
        // The start tick count is at offset 572. The subtraction is done as unsigned 32-bit, so a
        // tick counter wrap still gives the right span, e.g. start 4294967000 and now 300 give 596
        // ms, which is 0 seconds.
        int elapsedSeconds = (int)((uint)((int)GetTickCount() - *(int*)((nint)dialog + 572)) / 1000u);
        // Elapsed seconds go into the text field at 288, and position and range into the field at
        // 284. Then fns runs on the dialog with 0.
        fmn((ATL.ad*)((nint)dialog + 288), 1006u, elapsedSeconds);
        fmn((ATL.ad*)((nint)dialog + 284), 1005u, nPos, nRange);
        fns((CWnd*)dialog, 0);
    }
    /// <summary>
    /// Both words are zeroed before ecl runs, and ecl's result then becomes the word at offset 0.
    /// </summary>
    internal static std.im* ListConstruct(std.im* list)
    {
        *(int*)list = 0;
        *(int*)((nint)list + 4) = 0;
        *(int*)list = (int)ecl((std.jr*)list, 0, 0);
        return list;
    }
    internal static void TabLineVectorDestruct(std.li* vector)
    {
        TabLineVectorTidy(vector);
    }
    internal static void LvcbVectorDestruct(std.kw* vector)
    {
        LvcbVectorTidy(vector);
    }
    internal static void FuseVectorDestruct(std.kx* vector)
    {
        FuseVectorTidy(vector);
    }
    internal static void RelayVectorDestruct(std.ky* vector)
    {
        RelayVectorTidy(vector);
    }
    internal static void StringEntryVectorDestruct(std.nh* vector)
    {
        StringEntryVectorTidy(vector);
    }
    internal static uint StringEntryVectorSize(std.nh* vector)
    {
        return (uint)((*(int*)((nint)vector + 4) - *(int*)vector) >> 4);
    }
    internal static void MinInfoVectorDestruct(std.fn* vector)
    {
        MinInfoVectorTidy(vector);
    }
    internal static void ValueVectorDestruct(std.ih* vector)
    {
        ValueVectorTidy(vector);
    }
    internal static void NetworkBufferVectorDestruct(std.ij* vector)
    {
        NetworkBufferVectorTidy(vector);
    }
    /// <summary>
    /// Frees only the block whose address is at offset 0. Other nodes are not visited.
    /// </summary>
    internal static void ListFreeHead(std.jv* list)
    {
        delete((void*)(*(int*)list));
    }
    /// <summary>
    /// Frees the 16-byte line buffer without a per-element destroy step, then zeroes first, last
    /// and capacity. It is a no-op when first is already 0.
    /// </summary>
    internal static void TabLineVectorTidy(std.li* vector)
    {
        if (0 != *(int*)vector) {
            fml((std._Container_base0*)vector);
            delete((void*)(*(int*)vector));
            *(int*)vector = 0;
            *(int*)((nint)vector + 4) = 0;
            *(int*)((nint)vector + 8) = 0;
        }
    }
    /// <summary>
    /// Runs DestroyLvcbRange over [first, last) before freeing the buffer, so each element is
    /// destroyed while its memory is still allocated.
    /// </summary>
    internal static void LvcbVectorTidy(std.kw* vector)
    {
        if (0 != *(int*)vector) {
            fml((std._Container_base0*)vector);
            DestroyLvcbRange(vector, (CNordevanProtectiveUtil.CNordevanPDLVCB*)(*(int*)vector), (CNordevanProtectiveUtil.CNordevanPDLVCB*)(*(int*)((nint)vector + 4)));
            delete((void*)(*(int*)vector));
            *(int*)vector = 0;
            *(int*)((nint)vector + 4) = 0;
            *(int*)((nint)vector + 8) = 0;
        }
    }
    internal static void FuseVectorTidy(std.kx* vector)
    {
        if (0 != *(int*)vector) {
            fml((std._Container_base0*)vector);
            DestroyFuseRange(vector, (CNordevanProtectiveUtil.CNordevanPDFuse*)(*(int*)vector), (CNordevanProtectiveUtil.CNordevanPDFuse*)(*(int*)((nint)vector + 4)));
            delete((void*)(*(int*)vector));
            *(int*)vector = 0;
            *(int*)((nint)vector + 4) = 0;
            *(int*)((nint)vector + 8) = 0;
        }
    }
    internal static void RelayVectorTidy(std.ky* vector)
    {
        if (0 != *(int*)vector) {
            fml((std._Container_base0*)vector);
            DestroyRelayRange(vector, (CNordevanProtectiveUtil.CNordevanPDRelay*)(*(int*)vector), (CNordevanProtectiveUtil.CNordevanPDRelay*)(*(int*)((nint)vector + 4)));
            delete((void*)(*(int*)vector));
            *(int*)vector = 0;
            *(int*)((nint)vector + 4) = 0;
            *(int*)((nint)vector + 8) = 0;
        }
    }
    /// <summary>
    /// Same sequence as the relay vector, with 68-byte overload elements destroyed by eys.
    /// </summary>
    internal static void OverloadVectorTidy(std.ng* vector)
    {
        if (0 != *(int*)vector) {
            fml((std._Container_base0*)vector);
            DestroyOverloadRange(vector, (CNordevanProtectiveUtil.CNordevanPDOverload*)(*(int*)vector), (CNordevanProtectiveUtil.CNordevanPDOverload*)(*(int*)((nint)vector + 4)));
            delete((void*)(*(int*)vector));
            *(int*)vector = 0;
            *(int*)((nint)vector + 4) = 0;
            *(int*)((nint)vector + 8) = 0;
        }
    }
    internal static void StringEntryVectorTidy(std.nh* vector)
    {
        if (0 != *(int*)vector) {
            fml((std._Container_base0*)vector);
            DestroyStringEntryRange(vector, (std.ne*)(*(int*)vector), (std.ne*)(*(int*)((nint)vector + 4)));
            delete((void*)(*(int*)vector));
            *(int*)vector = 0;
            *(int*)((nint)vector + 4) = 0;
            *(int*)((nint)vector + 8) = 0;
        }
    }
    internal static void MinInfoVectorTidy(std.fn* vector)
    {
        if (0 != *(int*)vector) {
            fml((std._Container_base0*)vector);
            // Hands ebz the first and last addresses as plain ints before the buffer is freed.
            ebz(vector, *(int*)vector, *(int*)((nint)vector + 4));
            delete((void*)(*(int*)vector));
            *(int*)vector = 0;
            *(int*)((nint)vector + 4) = 0;
            *(int*)((nint)vector + 8) = 0;
        }
    }
    internal static void IdVectorDestruct(std.nl* vector)
    {
        IdVectorTidy(vector);
    }
    /// <summary>
    /// Frees the buffer with no per-element step, so the elements get no destructor call.
    /// </summary>
    internal static void ValueVectorTidy(std.ih* vector)
    {
        if (0 != *(int*)vector) {
            fml((std._Container_base0*)vector);
            delete((void*)(*(int*)vector));
            *(int*)vector = 0;
            *(int*)((nint)vector + 4) = 0;
            *(int*)((nint)vector + 8) = 0;
        }
    }
    /// <summary>
    /// Removes the last count 28-byte buffers, e.g. count 2 moves last back 56 bytes and runs eyo
    /// on both removed elements. Count 0 leaves everything as is. Count must not exceed the size,
    /// since newLast is computed without a bound check.
    /// </summary>
    internal static void NetworkBufferVectorShrink(std.ij* vector, uint count)
    {
        CCxNetworkBuffer* buffer;
        CCxNetworkBuffer* newLast;
        CCxNetworkBuffer* oldLast;
        int lastAddress = *(int*)((nint)vector + 4);
        newLast = (CCxNetworkBuffer*)(lastAddress - (int)(count * 28u));
        oldLast = (CCxNetworkBuffer*)lastAddress;
        buffer = newLast;
        if (newLast != oldLast) {
            do {
                eyo(buffer, 0u);
                buffer = (CCxNetworkBuffer*)((nint)buffer + 28);
            }
            while (buffer != oldLast);
        }
        *(int*)((nint)vector + 4) = (int)newLast;
    }
    /// <summary>
    /// Same as the other Tidy routines, with eyo(buffer, 0) run on every 28-byte element before the
    /// buffer is freed.
    /// </summary>
    internal static void NetworkBufferVectorTidy(std.ij* vector)
    {
        if (0 != *(int*)vector) {
            fml((std._Container_base0*)vector);
            CCxNetworkBuffer* buffer;
            CCxNetworkBuffer* last = (CCxNetworkBuffer*)(*(int*)((nint)vector + 4));
            buffer = (CCxNetworkBuffer*)(*(int*)vector);
            if (buffer != last) {
                do {
                    eyo(buffer, 0u);
                    buffer = (CCxNetworkBuffer*)((nint)buffer + 28);
                }
                while (buffer != last);
            }
            delete((void*)(*(int*)vector));
            *(int*)vector = 0;
            *(int*)((nint)vector + 4) = 0;
            *(int*)((nint)vector + 8) = 0;
        }
    }
    internal static void ListFreeNode(std.jv* list, std.jb* _Pnode)
    {
        // Runs djs on the node's payload 8 bytes into the node before the node's memory is
        // deleted. The payload cannot be touched after that.
        djs((std.bh*)((nint)_Pnode + 8), true, 0u);
        delete((void*)_Pnode);
    }
    internal static void ListFreeRawNode(std.jr* list, std.jb* _Pnode)
    {
        // Deletes the node without running anything on its payload, unlike ListFreeNode.
        delete((void*)_Pnode);
    }
    /// <summary>
    /// The destroy-range routines walk [_First, _Last) by a fixed stride and call one per-element
    /// function. An empty range makes no calls. The stride must match the element size or the loop
    /// never meets _Last exactly.
    /// </summary>
    internal static void DestroyLvcbRange(std.kw* vector, CNordevanProtectiveUtil.CNordevanPDLVCB* _First, CNordevanProtectiveUtil.CNordevanPDLVCB* _Last)
    {
        CNordevanProtectiveUtil.CNordevanPDLVCB* item;
        item = _First;
        if (_First != _Last) {
            do {
                // 92-byte stride, the same one GetLvcbCount divides by.
                eyp(item);
                item = (CNordevanProtectiveUtil.CNordevanPDLVCB*)((nint)item + 92);
            }
            while (item != _Last);
        }
    }
    internal static void DestroyFuseRange(std.kx* vector, CNordevanProtectiveUtil.CNordevanPDFuse* _First, CNordevanProtectiveUtil.CNordevanPDFuse* _Last)
    {
        CNordevanProtectiveUtil.CNordevanPDFuse* item;
        item = _First;
        if (_First != _Last) {
            do {
                // 84-byte stride, the same one GetFuseCount divides by.
                eyq(item);
                item = (CNordevanProtectiveUtil.CNordevanPDFuse*)((nint)item + 84);
            }
            while (item != _Last);
        }
    }
    internal static void DestroyRelayRange(std.ky* vector, CNordevanProtectiveUtil.CNordevanPDRelay* _First, CNordevanProtectiveUtil.CNordevanPDRelay* _Last)
    {
        CNordevanProtectiveUtil.CNordevanPDRelay* item;
        item = _First;
        if (_First != _Last) {
            do {
                // 68-byte stride, the same one GetRelayCount divides by.
                eyr(item);
                item = (CNordevanProtectiveUtil.CNordevanPDRelay*)((nint)item + 68);
            }
            while (item != _Last);
        }
    }
    internal static void DestroyOverloadRange(std.ng* vector, CNordevanProtectiveUtil.CNordevanPDOverload* _First, CNordevanProtectiveUtil.CNordevanPDOverload* _Last)
    {
        CNordevanProtectiveUtil.CNordevanPDOverload* item;
        item = _First;
        if (_First != _Last) {
            do {
                eys(item);
                item = (CNordevanProtectiveUtil.CNordevanPDOverload*)((nint)item + 68);
            }
            while (item != _Last);
        }
    }
    internal static void DestroyStringEntryRange(std.nh* vector, std.ne* _First, std.ne* _Last)
    {
        std.ne* item;
        item = _First;
        if (_First != _Last) {
            do {
                // 16-byte stride, matching StringEntryVectorSize.
                fmq((ATL.ad*)item);
                item = (std.ne*)((nint)item + 16);
            }
            while (item != _Last);
        }
    }
    internal static void IdVectorTidy(std.nl* vector)
    {
        if (0 != *(int*)vector) {
            fml((std._Container_base0*)vector);
            delete((void*)(*(int*)vector));
            *(int*)vector = 0;
            *(int*)((nint)vector + 4) = 0;
            *(int*)((nint)vector + 8) = 0;
        }
    }
    /// <summary>
    /// Sets last back to first without destroying elements, freeing memory or changing capacity.
    /// </summary>
    internal static void IdVectorClear(std.nl* vector)
    {
        fml((std._Container_base0*)vector);
        *(int*)((nint)vector + 4) = *(int*)vector;
    }
    internal static std.ie* UninitializedCopy(std.ie* _First, std.ie* _Last, std.ie* _Dest, std.ns* _Al)
    {
        std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);
        // Forwards to eyn with a default _Nonscalar_ptr_iterator_tag and 0, and returns eyn's
        // result.
        return eyn(_First, _Last, _Dest, _Al, 0, tag);
    }
    internal static void SettingVectorTidy(std.kv* vector)
    {
        if (0 != *(int*)vector) {
            fml((std._Container_base0*)vector);
            DestroySettingRange(vector, (CNordevanProtectiveUtil.CSetting*)(*(int*)vector), (CNordevanProtectiveUtil.CSetting*)(*(int*)((nint)vector + 4)));
            delete((void*)(*(int*)vector));
            *(int*)vector = 0;
            *(int*)((nint)vector + 4) = 0;
            *(int*)((nint)vector + 8) = 0;
        }
    }
    internal static void DestroySettingRange(std.kv* vector, CNordevanProtectiveUtil.CSetting* _First, CNordevanProtectiveUtil.CSetting* _Last)
    {
        CNordevanProtectiveUtil.CSetting* item;
        item = _First;
        if (_First != _Last) {
            do {
                // 28-byte stride, the same one SettingVectorPushBack advances by.
                eyz(item);
                item = (CNordevanProtectiveUtil.CSetting*)((nint)item + 28);
            }
            while (item != _Last);
        }
    }
    internal static int ProgressSetPos(CProgressCtrl* progress, int nPos)
    {
        // Sends message 1026 to the window handle stored at offset 32, with nPos as the wParam. It
        // returns SendMessageW's result.
        return SendMessageW(*(int*)((nint)progress + 32), 1026u, (uint)nPos, 0);
    }
    internal static float ImpedanceMagnitude(float r, float x)
    {
        // Computes sqrt(r² + x²), e.g. r = 3 and x = 4 give 5. Each square is rounded to float
        // before the sum.
        float magnitude = (float)Math.Sqrt((float)((double)(float)Math.Pow(r, 2) + (float)Math.Pow(x, 2)));
        return magnitude;
    }
    internal static float XOverR(float x, float r)
    {
        // A zero resistance returns the fixed value 99999 instead of dividing. Otherwise, e.g. x =
        // 10 and r = 2 give 5.
        if (0 == r) {
            return 99999f;
        }
        return (float)((double)x / r);
    }
    internal static float ConvertImpedanceBase(float ZOld, float MVAOld, float MVANew, float kVOld, float kVNew)
    {
        float converted = 0f;
        if (MVAOld != 0f) {
            // Z_new = Z_old · (kVOld² / kVNew²) · (MVANew / MVAOld), e.g. Z 0.1 at 100 MVA moved
            // to 50 MVA at equal kV gives 0.05. MVAOld of 0 returns 0 instead of dividing.
            converted = (float)((float)Math.Pow(kVOld, 2) / (double)(float)Math.Pow(kVNew, 2) * ((double)MVANew / MVAOld * ZOld));
        }
        return converted;
    }
    internal static float ConvertImpedanceBase(float ZOld, float MVAOrkVOld, float MVAOrkVNew, bool MVABase)
    {
        // Passes 1 for the unused pair so its ratio is 1. For MVA this is Z·new/old. For kV it is
        // Z·old²/new², e.g. Z 1 from 2 kV to 4 kV gives 0.25.
        if (MVABase) {
            return ConvertImpedanceBase(ZOld, MVAOrkVOld, MVAOrkVNew, 1f, 1f);
        }
        return ConvertImpedanceBase(ZOld, 1f, 1f, MVAOrkVOld, MVAOrkVNew);
    }
    /// <summary>
    /// Returns 0 only when the strings have the same length and every byte equals the character at
    /// that index. A null val2 or any difference gives −1, so the result says equal or not equal,
    /// not an order.
    /// </summary>
    internal static int CompareStringToAnsi(ATL.ad* val1, sbyte* val2)
    {
        if (val2 == null) {
            return -1;
        }
        int length = fmr((ATL.bi*)val1);
        sbyte* end = val2;
        // Finds the NUL terminator by hand, e.g. "abc" stops with end three bytes past val2.
        if (0 != *val2) {
            do {
                end = (sbyte*)((nint)end + 1);
            }
            while (0 != *end);
        }
        int ansiLength = (int)((nint)end - (nint)val2);
        if (length != ansiLength) {
            return -1;
        }
        for (int index = 0; index < length; ++index) {
            if (*(sbyte*)(index + (nint)val2) != fpd((ATL.bi*)val1, index)) {
                return -1;
            }
        }
        return 0;
    }
    internal static int StringToInt(ATL.ad* val)
    {
        int result;
        if (val != null) {
            // _wtoi returns 0 for text with no leading digits, so "abc", "0" and a null val all
            // give 0.
            result = _wtoi(fmp((ATL.bi*)val));
        }
        else {
            result = 0;
        }
        return result;
    }
    internal static int SetIndex(CNordevanToNorritixMapBase* map, int nIndex)
    {
        *(int*)((nint)map + 20) = nIndex;
        return 1;
    }
    internal static int SetPDMapping(CNordevanToNorritixMapBase* map, std.ht* pVecPDMapping)
    {
        *(int*)((nint)map + 24) = (int)pVecPDMapping;
        return 1;
    }
    internal static void TreeFreeHead(std.oa* tree)
    {
        delete((void*)(*(int*)tree));
    }
    /// <summary>
    /// Copies the word at offset 0 of the tree into the iterator and returns it.
    /// </summary>
    internal static std.oc* TreeGetIterator(std.nz* tree, std.oc* iterator)
    {
        *(int*)iterator = *(int*)tree;
        return iterator;
    }
    /// <summary>
    /// Frees a subtree. The right child at offset 8 is erased recursively, then the loop moves to
    /// the left child at offset 0. It stops at a node whose byte at offset 13 is non-zero, and that
    /// node is not freed.
    /// </summary>
    internal static void TreeErase(std.nz* tree, std.od* _Rootnode)
    {
        std.od* node = _Rootnode;
        if (0 == *(sbyte*)((nint)_Rootnode + 13)) {
            do {
                TreeErase(tree, (std.od*)(*(int*)((nint)node + 8)));
                // The child pointer is read before delete, because the node's memory is gone
                // afterwards.
                node = (std.od*)(*(int*)node);
                delete((void*)_Rootnode);
                _Rootnode = node;
            }
            while (0 == *(sbyte*)((nint)node + 13));
        }
    }
    internal static bool TreeIteratorEquals(std.nx* iterator, std.nx* _Right)
    {
        return *(int*)iterator == *(int*)_Right;
    }
    internal static std.og* TreeIteratorConstruct(std.og* iterator, std.od* _Pnode, std.oi* _Plist)
    {
        *(int*)iterator = (int)_Pnode;
        return iterator;
    }
    internal static std.od* AllocateTreeNodes(uint _Count, std.od* __unnamed001)
    {
        void* memory = null;
        if (0 != _Count) {
            // 178956970 is the largest count whose count × 24 fits in 32 bits (4294967295 / 24 =
            // 178956970.6). Anything larger calls fmi and returns null before the multiplication
            // can overflow.
            if (178956970u < _Count) {
                fmi();
                return null;
            }
            // 24 bytes per node, e.g. 2 nodes ask for 48 bytes. A count of 0 skips allocation and
            // returns null without calling fmi.
            memory = @new(_Count * 24u);
            if (memory == null) {
                fmi();
                return null;
            }
        }
        return (std.od*)memory;
    }
    internal static void TreeFreeNode(std.nz* tree, std.od* _Newnode)
    {
        delete((void*)_Newnode);
    }
    internal static int AnnotationGetFieldCount(CNordevanToNorritixMapAnnotation* map)
    {
        // Fixed field counts, one per map type, returned whatever the map's state.
        return 4;
    }
    internal static int AnnotationMap(CNordevanToNorritixMapAnnotation* map, std.gb* vecNordevan, std.bf* vecNorritix, std.fn* vecMinInfo, CPOETObjectIdxParser* callback)
    {
        // Runs fag with null as its last argument. The result then depends only on vecNorritix:
        // fewer than 48 bytes between first and last gives 0, and e.g. 96 bytes gives 2 elements
        // and so 1.
        fag((CNordevanToNorritixMapBase*)map, vecNordevan, vecNorritix, vecMinInfo, null);
        if ((*(int*)((nint)vecNorritix + 4) - *(int*)vecNorritix) / 48 == 0) {
            return 0;
        }
        else {
            return 1;
        }
    }
    internal static int AutoSwitchGetFieldCount(CNordevanToNorritixMapAutoSwitch* map)
    {
        return 5;
    }
    internal static int AutoSwitchMap(CNordevanToNorritixMapAutoSwitch* map, std.gb* vecNordevan, std.bf* vecNorritix, std.fn* vecMinInfo, CPOETObjectIdxParser* callback)
    {
        fag((CNordevanToNorritixMapBase*)map, vecNordevan, vecNorritix, vecMinInfo, null);
        if ((*(int*)((nint)vecNorritix + 4) - *(int*)vecNorritix) / 48 == 0) {
            return 0;
        }
        else {
            return 1;
        }
    }
    internal static int BatteryGetFieldCount(CNordevanToNorritixMapBattery* map)
    {
        return 28;
    }
    internal static int BatteryMap(CNordevanToNorritixMapBattery* map, std.gb* vecNordevan, std.bf* vecNorritix, std.fn* vecMinInfo, CPOETObjectIdxParser* callback)
    {
        fag((CNordevanToNorritixMapBase*)map, vecNordevan, vecNorritix, vecMinInfo, null);
        if ((*(int*)((nint)vecNorritix + 4) - *(int*)vecNorritix) / 48 == 0) {
            return 0;
        }
        else {
            return 1;
        }
    }
    internal static int BusGetFieldCount(CNordevanToNorritixMapBus* map)
    {
        return 21;
    }
    internal static void CableDestruct(CNordevanToNorritixMapCable* map)
    {
        // Destroys the cable map by calling faf on it as a CNordevanToNorritixMapBase.
        faf((CNordevanToNorritixMapBase*)map);
    }
    internal static int CableGetFieldCount(CNordevanToNorritixMapCable* map)
    {
        return 40;
    }
    internal static int DCBusGetFieldCount(CNordevanToNorritixMapDCBus* map)
    {
        return 5;
    }
    internal static int DCBusMap(CNordevanToNorritixMapDCBus* map, std.gb* vecNordevan, std.bf* vecNorritix, std.fn* vecMinInfo, CPOETObjectIdxParser* callback)
    {
        fag((CNordevanToNorritixMapBase*)map, vecNordevan, vecNorritix, vecMinInfo, null);
        if ((*(int*)((nint)vecNorritix + 4) - *(int*)vecNorritix) / 48 == 0) {
            return 0;
        }
        else {
            return 1;
        }
    }
    internal static int DCCapacitorGetFieldCount(CNordevanToNorritixMapDCCapacitor* map)
    {
        return 10;
    }
    internal static int DCCapacitorMap(CNordevanToNorritixMapDCCapacitor* map, std.gb* vecNordevan, std.bf* vecNorritix, std.fn* vecMinInfo, CPOETObjectIdxParser* callback)
    {
        fag((CNordevanToNorritixMapBase*)map, vecNordevan, vecNorritix, vecMinInfo, null);
        if ((*(int*)((nint)vecNorritix + 4) - *(int*)vecNorritix) / 48 == 0) {
            return 0;
        }
        else {
            return 1;
        }
    }
    internal static int DCDCConvGetFieldCount(CNordevanToNorritixMapDCDCConv* map)
    {
        return 10;
    }
    internal static int DCLoadGetFieldCount(CNordevanToNorritixMapDCLoad* map)
    {
        return 6;
    }
    internal static int DCLoadMap(CNordevanToNorritixMapDCLoad* map, std.gb* vecNordevan, std.bf* vecNorritix, std.fn* vecMinInfo, CPOETObjectIdxParser* callback)
    {
        fag((CNordevanToNorritixMapBase*)map, vecNordevan, vecNorritix, vecMinInfo, null);
        // fcp runs on both vectors after fag, so the emptiness test sees the output after both
        // calls.
        fcp(vecNordevan, vecNorritix);
        if ((*(int*)((nint)vecNorritix + 4) - *(int*)vecNorritix) / 48 == 0) {
            return 0;
        }
        else {
            return 1;
        }
    }
    internal static int DCMotorGetFieldCount(CNordevanToNorritixMapDCMotor* map)
    {
        return 17;
    }
    internal static int FilterGetFieldCount(CNordevanToNorritixMapFilter* map)
    {
        return 13;
    }
    internal static int InductMotorGetFieldCount(CNordevanToNorritixMapInductMotor* map)
    {
        return 31;
    }
    /// <summary>
    /// fXPP is read as the base value and both outputs are scaled by 100. fXP is computed before
    /// fXPP is overwritten, so the order of the two stores matters.
    /// </summary>
    internal static void EstimateMotorReactances(float fHP, float fPoles, float* fXP, float* fXPP)
    {
        // Large machines: over 1000 HP with at least 4 poles, or over 250 HP with 2 poles. E.g.
        // 300 HP, 2 poles and X″ = 0.15 give X′ = 22.5 and X″ = 15.
        if ((fHP > 1000 && fPoles >= 4) || (fHP > 250 && fPoles == 2)) {
            *fXP = (float)(*fXPP * 1.5 * 100);
            *fXPP = (float)(*fXPP * 100.0);
        }
        else {
            // E.g. 500 HP with 4 poles misses the first test and lands here. X″ = 0.15 gives X′ =
            // 45 and X″ = 18.
            if (fHP >= 50) {
                *fXP = (float)(*fXPP * 3.0 * 100);
                *fXPP = (float)(*fXPP * (double)1.2f * 100);
            }
            else {
                // Below 50 HP, X″ is scaled by 1.67 and X′ is set to the fixed 9999. A NaN
                // horsepower fails every test and leaves both outputs unchanged.
                if (fHP < 50) {
                    *fXPP = (float)(*fXPP * (double)1.67f * 100);
                    *fXP = 9999f;
                }
            }
        }
    }
    internal static int InverterGetFieldCount(CNordevanToNorritixMapInverter* map)
    {
        return 9;
    }
    internal static int InverterMap(CNordevanToNorritixMapInverter* map, std.gb* vecNordevan, std.bf* vecNorritix, std.fn* vecMinInfo, CPOETObjectIdxParser* callback)
    {
        fag((CNordevanToNorritixMapBase*)map, vecNordevan, vecNorritix, vecMinInfo, null);
        if ((*(int*)((nint)vecNorritix + 4) - *(int*)vecNorritix) / 48 == 0) {
            return 0;
        }
        else {
            return 1;
        }
    }
    internal static int LoadNonMotorGetFieldCount(CNordevanToNorritixMapLoadNonMotor* map)
    {
        return 20;
    }
    internal static int MeterGetFieldCount(CNordevanToNorritixMapMeter* map)
    {
        return 20;
    }
    internal static int MeterMap(CNordevanToNorritixMapMeter* map, std.gb* vecNordevan, std.bf* vecNorritix, std.fn* vecMinInfo, CPOETObjectIdxParser* callback)
    {
        fag((CNordevanToNorritixMapBase*)map, vecNordevan, vecNorritix, vecMinInfo, null);
        if ((*(int*)((nint)vecNorritix + 4) - *(int*)vecNorritix) / 48 == 0) {
            return 0;
        }
        else {
            return 1;
        }
    }
    internal static int MotorControllerGetFieldCount(CNordevanToNorritixMapMotorController* map)
    {
        return 9;
    }
    internal static int PiGetFieldCount(CNordevanToNorritixMapPi* map)
    {
        return 16;
    }
    internal static int ProtectiveGetFieldCount(CNordevanToNorritixMapProtective* map)
    {
        return 32;
    }
    internal static int GetLvcbCount(CNordevanProtectiveUtil* util)
    {
        // The util holds three 12-byte vectors at offsets 0, 12 and 24. Each count divides by that
        // vector's stride, e.g. 184 bytes of LVCBs give 2.
        return (*(int*)((nint)util + 4) - *(int*)util) / 92;
    }
    internal static int GetFuseCount(CNordevanProtectiveUtil* util)
    {
        return (*(int*)((nint)util + 12 + 4) - *(int*)((nint)util + 12)) / 84;
    }
    internal static int GetRelayCount(CNordevanProtectiveUtil* util)
    {
        return (*(int*)((nint)util + 24 + 4) - *(int*)((nint)util + 24)) / 68;
    }
    /// <summary>
    /// Appends a copy of a 28-byte setting, with fge to make room and fen to copy. It follows the
    /// same in-vector check, index recovery and cleanup steps as the other push-back routines.
    /// </summary>
    internal static void SettingVectorPushBack(std.kv* vector, CNordevanProtectiveUtil.CSetting* value)
    {
        uint last = (uint)(*(int*)((nint)vector + 4));
        bool insideVector = !((nuint)(nint)value >= last) && !((uint)(*(int*)vector) > (nuint)(nint)value);
        if (insideVector) {
            // E.g. value at first + 56 gives index 2. The source is rebuilt from first after fge.
            nint index = ((nint)value - *(int*)vector) / 28;
            if ((int)last == *(int*)((nint)vector + 8)) {
                fge(vector, 1u);
            }
            CNordevanProtectiveUtil.CSetting* source = (CNordevanProtectiveUtil.CSetting*)(index * 28 + *(int*)vector);
            CNordevanProtectiveUtil.CSetting* slot = (CNordevanProtectiveUtil.CSetting*)(*(int*)((nint)vector + 4));
            bool constructed = false;
            try {
                if (slot != null) {
                    fen(slot, source);
                }
                constructed = true;
            }
            finally {
                // If fen throws, delete runs on the slot and last is not advanced by 28.
                if (!constructed) {
                    delete((void*)slot, (void*)slot);
                }
            }
            *(int*)((nint)vector + 4) = *(int*)((nint)vector + 4) + 28;
        }
        else {
            if ((int)last == *(int*)((nint)vector + 8)) {
                fge(vector, 1u);
            }
            CNordevanProtectiveUtil.CSetting* slot = (CNordevanProtectiveUtil.CSetting*)(*(int*)((nint)vector + 4));
            bool constructed = false;
            try {
                if (slot != null) {
                    fen(slot, value);
                }
                constructed = true;
            }
            finally {
                if (!constructed) {
                    delete((void*)slot, (void*)slot);
                }
            }
            *(int*)((nint)vector + 4) = *(int*)((nint)vector + 4) + 28;
        }
    }
}
