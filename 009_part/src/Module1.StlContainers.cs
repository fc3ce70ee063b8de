/*
 * Provides low-level helpers for native containers of fixed-size record structs and for COM rowset
 * wrappers. The Alloc* methods turn an element count into a byte request to the native @new. They
 * reject any count whose byte size would not fit in 64 bits, and on that or on a null result they
 * call soz and return null. The Construct*Range* and Assign*RangeGuarded helpers copy one source
 * element into a destination slot and, if the copy throws, pass the slot to delete from a finally
 * block. Most other members are identity or reinterpreting pointer casts, or fixed HRESULT
 * returns, and hold no state, so callers depend on each struct's layout matching the native one.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
    /// <summary>
    /// Returns its argument unchanged; the As*Ptr methods below work the same way and do no
    /// conversion, check or copy.
    /// </summary>
    internal unsafe static LFRAXfmr2DataStru* AsXfmr2DataPtr(LFRAXfmr2DataStru* _Val)
    {
        return _Val;
    }
    internal unsafe static LFRACableLineDataStru* AsCableLineDataPtr(LFRACableLineDataStru* _Val)
    {
        return _Val;
    }
    internal unsafe static LFRAReactorDataStru* AsReactorDataPtr(LFRAReactorDataStru* _Val)
    {
        return _Val;
    }
    internal unsafe static LFRAImpedanceDataStru* AsImpedanceDataPtr(LFRAImpedanceDataStru* _Val)
    {
        return _Val;
    }
    internal unsafe static LFRAEqCableDataStru* AsEqCableDataPtr(LFRAEqCableDataStru* _Val)
    {
        return _Val;
    }
    /// <summary>
    /// Reinterprets a BkkValue pointer as a KeyValue pointer at the same address, so the first
    /// bytes of a BkkValue must follow the KeyValue layout for reads through the result to be
    /// meaningful.
    /// </summary>
    internal unsafe static NativeLayouts.KeyValue* CastBkkToStdGg(NativeLayouts.BkkValue* _Val)
    {
        return (NativeLayouts.KeyValue*)_Val;
    }
    /// <summary>
    /// Identity on a node-pointer slot: the caller gets back the same address it passed, not a copy
    /// of the node pointer stored there.
    /// </summary>
    internal unsafe static NativeLayouts.BpmNode** AsBpmSlot(NativeLayouts.BpmNode** _Val)
    {
        return _Val;
    }
    internal unsafe static void ReleaseBpmSlot(NativeLayouts.MapNodeRebindAllocator* _Al, NativeLayouts.BpmNode** _Ptr)
    {
    }
    internal unsafe static NativeLayouts.BpuNode** AsBpuSlot(NativeLayouts.BpuNode** _Val)
    {
        return _Val;
    }
    internal unsafe static void ReleaseBpuSlot(NativeLayouts.ListNodeRebindAllocator* _Al, NativeLayouts.BpuNode** _Ptr)
    {
    }
    /// <summary>
    /// Same-address reinterpretation as the Bkk cast, for BlsValue; the KeyValue layout must again
    /// sit at the start of the value.
    /// </summary>
    internal unsafe static NativeLayouts.KeyValue* CastBlsToStdGg(NativeLayouts.BlsValue* _Val)
    {
        return (NativeLayouts.KeyValue*)_Val;
    }
    internal unsafe static NativeLayouts.BqeNode** AsBqeSlot(NativeLayouts.BqeNode** _Val)
    {
        return _Val;
    }
    internal unsafe static void ReleaseBqeSlot(NativeLayouts.SetNodeRebindAllocator* _Al, NativeLayouts.BqeNode** _Ptr)
    {
    }
    /// <summary>
    /// Destroys one element in place by passing its address to rbj; the allocator argument plays no
    /// part in the call.
    /// </summary>
    internal unsafe static void DestroyBkkElement(NativeLayouts.MapNodeRebindAllocator* _Al, NativeLayouts.BkkValue* _Ptr)
    {
        rbj(_Ptr);
    }
    /// <summary>
    /// Same reinterpreting cast as CastBkkToStdGg, returning the identical address.
    /// </summary>
    internal unsafe static NativeLayouts.KeyValue* CastBkkToStdGgAlt(NativeLayouts.BkkValue* _Val)
    {
        return (NativeLayouts.KeyValue*)_Val;
    }
    /// <summary>
    /// Destroys one list element in place through rbk; as in DestroyBkkElement, only the element
    /// address is passed on.
    /// </summary>
    internal unsafe static void DestroyBkxElement(NativeLayouts.ListNodeRebindAllocator* _Al, NativeLayouts.BkxValue* _Ptr)
    {
        rbk(_Ptr);
    }
    internal unsafe static NativeLayouts.KeyValue* CastBkxToStdGg(NativeLayouts.BkxValue* _Val)
    {
        return (NativeLayouts.KeyValue*)_Val;
    }
    /// <summary>
    /// Destroys one set element through rbi, with 0u as the fixed second argument.
    /// </summary>
    internal unsafe static void DestroyBlsElement(NativeLayouts.SetNodeRebindAllocator* _Al, NativeLayouts.BlsValue* _Ptr)
    {
        rbi(_Ptr, 0u);
    }
    /// <summary>
    /// Allocates room for _Count bus records of 112 bytes each and returns it uninitialised;
    /// elements must be constructed before use.
    /// </summary>
    internal unsafe static LFRABusDataStru* AllocBusData(ulong _Count, LFRABusDataStru* _Hint)
    {
        void* ptr = null;
        // A zero count skips the allocation entirely, so the method returns null without calling
        // @new or soz.
        if (_Count != 0)
        {
            // 164703072086692425 is the largest count whose product with 112 still fits in a ulong
            // (164703072086692425 × 112 ≈ 1.8447e19 < 2^64), so any larger count would wrap the
            // byte size to a small number and under-allocate.
            if (_Count > 164703072086692425UL)
            {
                Module1.soz();
                return null;
            }
            // The multiplication cannot overflow here because of the bound checked above, e.g. a
            // count of 3 requests 336 bytes.
            ptr = @new(_Count * 112UL);
            // A null return from @new is treated like the overflow case: soz is called and null is
            // passed back to the caller.
            if (ptr == null)
            {
                Module1.soz();
                return null;
            }
        }
        return (LFRABusDataStru*)ptr;
    }
    /// <summary>
    /// Same pattern as AllocBusData with 240-byte elements; the bound 76861433640456465 is the
    /// floor of 2^64 / 240.
    /// </summary>
    internal unsafe static LFRAXfmr3DataStru* AllocXfmr3Data(ulong _Count, LFRAXfmr3DataStru* _Hint)
    {
        void* ptr = null;
        if (_Count != 0)
        {
            if (_Count > 76861433640456465UL)
            {
                Module1.soz();
                return null;
            }
            ptr = @new(_Count * 240UL);
            if (ptr == null)
            {
                Module1.soz();
                return null;
            }
        }
        return (LFRAXfmr3DataStru*)ptr;
    }
    /// <summary>
    /// Same pattern with 176-byte elements; 104811045873349725 × 176 is the largest multiple of 176
    /// below 2^64.
    /// </summary>
    internal unsafe static LFRAXfmr2DataStru* AllocXfmr2Data(ulong _Count, LFRAXfmr2DataStru* _Hint)
    {
        void* ptr = null;
        if (_Count != 0)
        {
            if (_Count > 104811045873349725UL)
            {
                Module1.soz();
                return null;
            }
            ptr = @new(_Count * 176UL);
            if (ptr == null)
            {
                Module1.soz();
                return null;
            }
        }
        return (LFRAXfmr2DataStru*)ptr;
    }
    /// <summary>
    /// Same pattern with 232-byte elements; the bound 79511827903920481 is the floor of 2^64 / 232,
    /// so a count of 10 requests 2320 bytes.
    /// </summary>
    internal unsafe static LFRACableLineDataStru* AllocCableLineData(ulong _Count, LFRACableLineDataStru* _Hint)
    {
        void* ptr = null;
        if (_Count != 0)
        {
            if (_Count > 79511827903920481UL)
            {
                Module1.soz();
                return null;
            }
            ptr = @new(_Count * 232UL);
            if (ptr == null)
            {
                Module1.soz();
                return null;
            }
        }
        return (LFRACableLineDataStru*)ptr;
    }
    /// <summary>
    /// Same pattern with 160-byte elements; counts above 115292150460684697 (floor of 2^64 / 160)
    /// are refused before multiplying.
    /// </summary>
    internal unsafe static LFRAReactorDataStru* AllocReactorData(ulong _Count, LFRAReactorDataStru* _Hint)
    {
        void* ptr = null;
        if (_Count != 0)
        {
            if (_Count > 115292150460684697UL)
            {
                Module1.soz();
                return null;
            }
            ptr = @new(_Count * 160UL);
            if (ptr == null)
            {
                Module1.soz();
                return null;
            }
        }
        return (LFRAReactorDataStru*)ptr;
    }
    /// <summary>
    /// Same pattern with 168-byte elements, bounded by 109802048057794950, the floor of 2^64 / 168.
    /// </summary>
    internal unsafe static LFRAImpedanceDataStru* AllocImpedanceData(ulong _Count, LFRAImpedanceDataStru* _Hint)
    {
        void* ptr = null;
        if (_Count != 0)
        {
            if (_Count > 109802048057794950UL)
            {
                Module1.soz();
                return null;
            }
            ptr = @new(_Count * 168UL);
            if (ptr == null)
            {
                Module1.soz();
                return null;
            }
        }
        return (LFRAImpedanceDataStru*)ptr;
    }
    /// <summary>
    /// Same pattern with 208-byte elements, bounded by 88686269585142075, the floor of 2^64 / 208.
    /// </summary>
    internal unsafe static LFRAEqCableDataStru* AllocEqCableData(ulong _Count, LFRAEqCableDataStru* _Hint)
    {
        void* ptr = null;
        if (_Count != 0)
        {
            if (_Count > 88686269585142075UL)
            {
                Module1.soz();
                return null;
            }
            ptr = @new(_Count * 208UL);
            if (ptr == null)
            {
                Module1.soz();
                return null;
            }
        }
        return (LFRAEqCableDataStru*)ptr;
    }
    /// <summary>
    /// Same pattern with 136-byte elements, bounded by 135637824071393761, the floor of 2^64 / 136.
    /// </summary>
    internal unsafe static LFLoadSourceDataStru* AllocLoadSourceData(ulong _Count, LFLoadSourceDataStru* _Hint)
    {
        void* ptr = null;
        if (_Count != 0)
        {
            if (_Count > 135637824071393761UL)
            {
                Module1.soz();
                return null;
            }
            ptr = @new(_Count * 136UL);
            if (ptr == null)
            {
                Module1.soz();
                return null;
            }
        }
        return (LFLoadSourceDataStru*)ptr;
    }
    /// <summary>
    /// Same pattern with the smallest element here, 40 bytes, so its bound 461168601842738790
    /// (floor of 2^64 / 40) is the highest in this file.
    /// </summary>
    internal unsafe static LFRASVCDataStru* AllocSvcData(ulong _Count, LFRASVCDataStru* _Hint)
    {
        void* ptr = null;
        if (_Count != 0)
        {
            if (_Count > 461168601842738790UL)
            {
                Module1.soz();
                return null;
            }
            ptr = @new(_Count * 40UL);
            if (ptr == null)
            {
                Module1.soz();
                return null;
            }
        }
        return (LFRASVCDataStru*)ptr;
    }
    /// <summary>
    /// Stores the node pointer held in *_Src into the slot at _Ptr, with a finally block that
    /// passes the slot to delete only when the store did not finish.
    /// </summary>
    internal unsafe static void AssignBpmRangeGuarded(NativeLayouts.MapNodeRebindAllocator* _Al, NativeLayouts.BpmNode** _Ptr, NativeLayouts.BpmNode** _Src)
    {
        NativeLayouts.BpmNode** _Ptr2 = _Ptr;
        // The flag starts false and becomes true only after the store, so the finally block can
        // tell normal completion from an exception thrown while reading *_Src or writing *_Ptr.
        bool constructed = false;
        try
        {
            // A null destination is skipped rather than written, and the flag is still set
            // afterwards, so no cleanup runs for a null slot.
            if (_Ptr != null)
            {
                *_Ptr = *_Src;
            }
            constructed = true;
        }
        finally
        {
            // Cleanup runs only on the exceptional path; the exception keeps propagating after
            // delete returns, because nothing here catches it.
            if (!constructed)
            {
                Module1.delete(_Ptr2, _Ptr);
            }
        }
    }
    /// <summary>
    /// List-node version of AssignBpmRangeGuarded, with the same flag and finally logic.
    /// </summary>
    internal unsafe static void AssignBpuRangeGuarded(NativeLayouts.ListNodeRebindAllocator* _Al, NativeLayouts.BpuNode** _Ptr, NativeLayouts.BpuNode** _Src)
    {
        NativeLayouts.BpuNode** _Ptr2 = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                *_Ptr = *_Src;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                Module1.delete(_Ptr2, _Ptr);
            }
        }
    }
    /// <summary>
    /// Set-node version of AssignBpmRangeGuarded, with the same flag and finally logic.
    /// </summary>
    internal unsafe static void AssignBqeRangeGuarded(NativeLayouts.SetNodeRebindAllocator* _Al, NativeLayouts.BqeNode** _Ptr, NativeLayouts.BqeNode** _Src)
    {
        NativeLayouts.BqeNode** _Ptr2 = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                *_Ptr = *_Src;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                Module1.delete(_Ptr2, _Ptr);
            }
        }
    }
    /// <summary>
    /// Allocates _Count map nodes of 176 bytes each, with the same zero, overflow and null rules as
    /// the record allocators; the bound equals the one in AllocXfmr2Data because the element sizes
    /// match.
    /// </summary>
    internal unsafe static NativeLayouts.BpmNode* AllocStdBpm(ulong _Count, NativeLayouts.BpmNode* _Hint)
    {
        void* ptr = null;
        if (_Count != 0)
        {
            if (_Count > 104811045873349725UL)
            {
                Module1.soz();
                return null;
            }
            ptr = @new(_Count * 176UL);
            if (ptr == null)
            {
                Module1.soz();
                return null;
            }
        }
        return (NativeLayouts.BpmNode*)ptr;
    }
    /// <summary>
    /// Allocates _Count list nodes of 200 bytes each; 92233720368547758 is the floor of 2^64 / 200.
    /// </summary>
    internal unsafe static NativeLayouts.BpuNode* AllocStdBpu(ulong _Count, NativeLayouts.BpuNode* _Hint)
    {
        void* ptr = null;
        if (_Count != 0)
        {
            if (_Count > 92233720368547758UL)
            {
                Module1.soz();
                return null;
            }
            ptr = @new(_Count * 200UL);
            if (ptr == null)
            {
                Module1.soz();
                return null;
            }
        }
        return (NativeLayouts.BpuNode*)ptr;
    }
    /// <summary>
    /// Allocates _Count set nodes of 128 bytes each; the bound 144115188075855871 is one less than
    /// 2^64 / 128, since 2^64 divides exactly by 128 and that exact quotient would already
    /// overflow.
    /// </summary>
    internal unsafe static NativeLayouts.BqeNode* AllocStdBqe(ulong _Count, NativeLayouts.BqeNode* _Hint)
    {
        void* ptr = null;
        if (_Count != 0)
        {
            if (_Count > 144115188075855871UL)
            {
                Module1.soz();
                return null;
            }
            ptr = @new(_Count * 128UL);
            if (ptr == null)
            {
                Module1.soz();
                return null;
            }
        }
        return (NativeLayouts.BqeNode*)ptr;
    }
    /// <summary>
    /// Reads the first pointer-sized field of the wrapper and returns it as the ICommand pointer,
    /// so the wrapper must begin with that interface pointer; the value may be null if that field
    /// is null.
    /// </summary>
    internal unsafe static ICommand* GetCommandPtr(ATL.AtlBjk* _This)
    {
        return *(ICommand**)_This;
    }
    /// <summary>
    /// Returns the wrapper's own address as the address of an IRowset pointer, which lets a caller
    /// read or overwrite the interface pointer stored in the wrapper's first field; the same holds
    /// for each AsRowsetPtr* method below.
    /// </summary>
    internal unsafe static IRowset** AsRowsetPtrBjv(ATL.RowsetCounterBjv* _This)
    {
        return (IRowset**)_This;
    }
    internal unsafe static IRowset** AsRowsetPtrBjy(ATL.RowsetCounterBjy* _This)
    {
        return (IRowset**)_This;
    }
    internal unsafe static IRowset** AsRowsetPtrBkb(ATL.RowsetCounterBkb* _This)
    {
        return (IRowset**)_This;
    }
    internal unsafe static IRowset** AsRowsetPtrBke(ATL.RowsetCounterBke* _This)
    {
        return (IRowset**)_This;
    }
    internal unsafe static IRowset** AsRowsetPtrBkh(ATL.RowsetBkh* _This)
    {
        return (IRowset**)_This;
    }
    internal unsafe static IRowset** AsRowsetPtrBkn(ATL.RowsetBkn* _This)
    {
        return (IRowset**)_This;
    }
    internal unsafe static IRowset** AsRowsetPtrBkr(ATL.RowsetBkr* _This)
    {
        return (IRowset**)_This;
    }
    internal unsafe static IRowset** AsRowsetPtrBku(ATL.RowsetBku* _This)
    {
        return (IRowset**)_This;
    }
    internal unsafe static IRowset** AsRowsetPtrBla(ATL.RowsetBla* _This)
    {
        return (IRowset**)_This;
    }
    internal unsafe static IRowset** AsRowsetPtrBld(ATL.RowsetBld* _This)
    {
        return (IRowset**)_This;
    }
    internal unsafe static IRowset** AsRowsetPtrBlg(ATL.RowsetBlg* _This)
    {
        return (IRowset**)_This;
    }
    internal unsafe static IRowset** AsRowsetPtrBlj(ATL.RowsetBlj* _This)
    {
        return (IRowset**)_This;
    }
    internal unsafe static IRowset** AsRowsetPtrBlm(ATL.RowsetBlm* _This)
    {
        return (IRowset**)_This;
    }
    internal unsafe static IRowset** AsRowsetPtrBlp(ATL.RowsetBlp* _This)
    {
        return (IRowset**)_This;
    }
    internal unsafe static IRowset** AsRowsetPtrBlv(ATL.RowsetBlv* _This)
    {
        return (IRowset**)_This;
    }
    internal unsafe static IRowset** AsRowsetPtrBly(ATL.RowsetBly* _This)
    {
        return (IRowset**)_This;
    }
    internal unsafe static IRowset** AsRowsetPtrBmb(ATL.RowsetBmb* _This)
    {
        return (IRowset**)_This;
    }
    /// <summary>
    /// Always returns E_FAIL (-2147467259, 0x80004005) without touching pulRowsAffected or using
    /// bBind, so callers receive a failure code and an unchanged row count.
    /// </summary>
    internal unsafe static int BindRowsetUnsupportedBnb(ATL.bnb* _This, long* pulRowsAffected, [MarshalAs(UnmanagedType.U1)] bool bBind)
    {
        return -2147467259;
    }
    /// <summary>
    /// Always returns S_OK (0) and reads nothing from the wrapper; each ReportRowsetOk* method
    /// below behaves the same way for its own wrapper type.
    /// </summary>
    internal unsafe static int ReportRowsetOkBjv(ATL.RowsetCounterBjv* _This)
    {
        return 0;
    }
    /// <summary>
    /// E_FAIL again, for the bnc wrapper; each BindRowsetUnsupported* method differs only in its
    /// wrapper type.
    /// </summary>
    internal unsafe static int BindRowsetUnsupportedBnc(ATL.bnc* _This, long* pulRowsAffected, [MarshalAs(UnmanagedType.U1)] bool bBind)
    {
        return -2147467259;
    }
    internal unsafe static int ReportRowsetOkBjy(ATL.RowsetCounterBjy* _This)
    {
        return 0;
    }
    internal unsafe static int BindRowsetUnsupportedBnd(ATL.bnd* _This, long* pulRowsAffected, [MarshalAs(UnmanagedType.U1)] bool bBind)
    {
        return -2147467259;
    }
    internal unsafe static int ReportRowsetOkBkb(ATL.RowsetCounterBkb* _This)
    {
        return 0;
    }
    internal unsafe static int BindRowsetUnsupportedBne(ATL.bne* _This, long* pulRowsAffected, [MarshalAs(UnmanagedType.U1)] bool bBind)
    {
        return -2147467259;
    }
    internal unsafe static int ReportRowsetOkBke(ATL.RowsetCounterBke* _This)
    {
        return 0;
    }
    internal unsafe static int BindRowsetUnsupportedBnf(ATL.bnf* _This, long* pulRowsAffected, [MarshalAs(UnmanagedType.U1)] bool bBind)
    {
        return -2147467259;
    }
    internal unsafe static int ReportRowsetOkBkh(ATL.RowsetBkh* _This)
    {
        return 0;
    }
    internal unsafe static int BindRowsetUnsupportedBng(ATL.bng* _This, long* pulRowsAffected, [MarshalAs(UnmanagedType.U1)] bool bBind)
    {
        return -2147467259;
    }
    internal unsafe static int ReportRowsetOkBkn(ATL.RowsetBkn* _This)
    {
        return 0;
    }
    internal unsafe static int BindRowsetUnsupportedBnh(ATL.bnh* _This, long* pulRowsAffected, [MarshalAs(UnmanagedType.U1)] bool bBind)
    {
        return -2147467259;
    }
    internal unsafe static int ReportRowsetOkBkr(ATL.RowsetBkr* _This)
    {
        return 0;
    }
    internal unsafe static int BindRowsetUnsupportedBni(ATL.bni* _This, long* pulRowsAffected, [MarshalAs(UnmanagedType.U1)] bool bBind)
    {
        return -2147467259;
    }
    internal unsafe static int ReportRowsetOkBku(ATL.RowsetBku* _This)
    {
        return 0;
    }
    internal unsafe static int BindRowsetUnsupportedBnj(ATL.bnj* _This, long* pulRowsAffected, [MarshalAs(UnmanagedType.U1)] bool bBind)
    {
        return -2147467259;
    }
    internal unsafe static int ReportRowsetOkBla(ATL.RowsetBla* _This)
    {
        return 0;
    }
    internal unsafe static int BindRowsetUnsupportedBnk(ATL.bnk* _This, long* pulRowsAffected, [MarshalAs(UnmanagedType.U1)] bool bBind)
    {
        return -2147467259;
    }
    internal unsafe static int ReportRowsetOkBld(ATL.RowsetBld* _This)
    {
        return 0;
    }
    internal unsafe static int BindRowsetUnsupportedBnl(ATL.bnl* _This, long* pulRowsAffected, [MarshalAs(UnmanagedType.U1)] bool bBind)
    {
        return -2147467259;
    }
    internal unsafe static int ReportRowsetOkBlg(ATL.RowsetBlg* _This)
    {
        return 0;
    }
    internal unsafe static int BindRowsetUnsupportedBnm(ATL.bnm* _This, long* pulRowsAffected, [MarshalAs(UnmanagedType.U1)] bool bBind)
    {
        return -2147467259;
    }
    internal unsafe static int ReportRowsetOkBlj(ATL.RowsetBlj* _This)
    {
        return 0;
    }
    internal unsafe static int BindRowsetUnsupportedBnn(ATL.bnn* _This, long* pulRowsAffected, [MarshalAs(UnmanagedType.U1)] bool bBind)
    {
        return -2147467259;
    }
    internal unsafe static int ReportRowsetOkBlm(ATL.RowsetBlm* _This)
    {
        return 0;
    }
    internal unsafe static int BindRowsetUnsupportedBnp(ATL.bnp* _This, long* pulRowsAffected, [MarshalAs(UnmanagedType.U1)] bool bBind)
    {
        return -2147467259;
    }
    internal unsafe static int ReportRowsetOkBlp(ATL.RowsetBlp* _This)
    {
        return 0;
    }
    internal unsafe static int BindRowsetUnsupportedBno(ATL.bno* _This, long* pulRowsAffected, [MarshalAs(UnmanagedType.U1)] bool bBind)
    {
        return -2147467259;
    }
    internal unsafe static int ReportRowsetOkBlv(ATL.RowsetBlv* _This)
    {
        return 0;
    }
    internal unsafe static int BindRowsetUnsupportedBnq(ATL.bnq* _This, long* pulRowsAffected, [MarshalAs(UnmanagedType.U1)] bool bBind)
    {
        return -2147467259;
    }
    internal unsafe static int ReportRowsetOkBly(ATL.RowsetBly* _This)
    {
        return 0;
    }
    internal unsafe static int BindRowsetUnsupportedBnr(ATL.bnr* _This, long* pulRowsAffected, [MarshalAs(UnmanagedType.U1)] bool bBind)
    {
        return -2147467259;
    }
    internal unsafe static int ReportRowsetOkBmb(ATL.RowsetBmb* _This)
    {
        return 0;
    }
    /// <summary>
    /// Zeroes the first 8 bytes of the wrapper, the slot that holds its pointer, and returns the
    /// same address so the call can be chained; any object the old pointer referred to is not
    /// released here.
    /// </summary>
    internal unsafe static ATL.bsh* ClearBshPointer(ATL.bsh* _This)
    {
        *(long*)_This = 0L;
        return _This;
    }
    /// <summary>
    /// Reinterprets the bsi wrapper address as the address of its ICommandProperties pointer,
    /// giving access to the interface pointer stored in its first field.
    /// </summary>
    internal unsafe static ICommandProperties** AsCommandPropertiesPtr(ATL.bsi* _This)
    {
        return (ICommandProperties**)_This;
    }
    /// <summary>
    /// Reads the same first field as a bsj pointer; this and AsCommandPropertiesPtr view one stored
    /// pointer through two types.
    /// </summary>
    internal unsafe static ATL.bsj* GetBsjPtr(ATL.bsi* _This)
    {
        return *(ATL.bsj**)_This;
    }
    /// <summary>
    /// Same-address reinterpretation of a bqv wrapper as the location of its IRowsetChange pointer.
    /// </summary>
    internal unsafe static IRowsetChange** AsRowsetChangePtr(ATL.bqv* _This)
    {
        return (IRowsetChange**)_This;
    }
    /// <summary>
    /// Same 8-byte clear as ClearBshPointer, for bsi wrappers, returning the wrapper for chaining.
    /// </summary>
    internal static unsafe ATL.bsi* ClearBsiPointer(ATL.bsi* _This)
    {
        *(long*)_This = 0L;
        return _This;
    }
    /// <summary>
    /// Returns the argument unchanged; the Forward* methods below pass their pointer through the
    /// same way.
    /// </summary>
    internal unsafe static NativeLayouts.KeyValue* ForwardStdGg(NativeLayouts.KeyValue* _Arg)
    {
        return _Arg;
    }
    internal unsafe static LFRABusDataStru* ForwardBusData(LFRABusDataStru* _Arg)
    {
        return _Arg;
    }
    internal unsafe static NativeLayouts.bhb* ForwardBhb(NativeLayouts.bhb* _Arg)
    {
        return _Arg;
    }
    internal unsafe static LFRALFSumLossStru* ForwardLfSumLoss(LFRALFSumLossStru* _Arg)
    {
        return _Arg;
    }
    internal unsafe static NativeLayouts.bhc* ForwardBhc(NativeLayouts.bhc* _Arg)
    {
        return _Arg;
    }
    internal unsafe static LFRALoadSourceEqDataStru* ForwardLoadSourceEq(LFRALoadSourceEqDataStru* _Arg)
    {
        return _Arg;
    }
    internal unsafe static NativeLayouts.bhd* ForwardBhd(NativeLayouts.bhd* _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// Returns true for any two operands without reading them, so callers treat any two of these as
    /// interchangeable.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool AreEqualUe(NativeLayouts.UeTarget* _Left, NativeLayouts.UeTarget* _Right)
    {
        return true;
    }
    /// <summary>
    /// Copy-constructs one bus record at _Ptr from _Src through nyn and, if nyn throws, hands the
    /// slot to delete before the exception continues.
    /// </summary>
    internal unsafe static void ConstructBusRangeGuarded(NativeLayouts.BqyNode* _Al, LFRABusDataStru* _Ptr, LFRABusDataStru* _Src)
    {
        LFRABusDataStru* _Ptr2 = _Ptr;
        // Set only after nyn returns, so the finally block below runs cleanup only when the copy
        // threw.
        bool constructed = false;
        try
        {
            // A null destination skips the copy but still counts as done, so delete is not called
            // for it.
            if (_Ptr != null)
            {
                nyn(_Ptr, _Src);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                Module1.delete(_Ptr2, _Ptr);
            }
        }
    }
    internal unsafe static LFRABusDataStru* ForwardBusDataAlt(LFRABusDataStru* _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// Same body as ConstructBusRangeGuarded; both produce a copy of *_Src at _Ptr through nyn with
    /// identical failure handling.
    /// </summary>
    internal unsafe static void ConstructBusRangeCopy(NativeLayouts.BqyNode* _Al, LFRABusDataStru* _Ptr, LFRABusDataStru* _Src)
    {
        LFRABusDataStru* _Ptr2 = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                nyn(_Ptr, _Src);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                Module1.delete(_Ptr2, _Ptr);
            }
        }
    }
    internal unsafe static LFRAXfmr3DataStru* ForwardXfmr3Data(LFRAXfmr3DataStru* _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// Copy-constructs one 3-winding record through nyq, with the same flag-and-finally cleanup
    /// used for bus records.
    /// </summary>
    internal unsafe static void ConstructXfmr3RangeGuarded(NativeLayouts.Xfmr3DataRebindAllocator* _Al, LFRAXfmr3DataStru* _Ptr, LFRAXfmr3DataStru* _Src)
    {
        LFRAXfmr3DataStru* _Ptr2 = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                nyq(_Ptr, _Src);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                Module1.delete(_Ptr2, _Ptr);
            }
        }
    }
    internal unsafe static LFRAXfmr3DataStru* ForwardXfmr3DataAlt(LFRAXfmr3DataStru* _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// Same as ConstructXfmr3RangeGuarded, including the null-destination skip and delete on a
    /// thrown copy.
    /// </summary>
    internal unsafe static void ConstructXfmr3RangeCopy(NativeLayouts.Xfmr3DataRebindAllocator* _Al, LFRAXfmr3DataStru* _Ptr, LFRAXfmr3DataStru* _Src)
    {
        LFRAXfmr3DataStru* _Ptr2 = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                nyq(_Ptr, _Src);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                Module1.delete(_Ptr2, _Ptr);
            }
        }
    }
    /// <summary>
    /// Returns a default tag without reading either pointer; the tag holds no values set here, so
    /// only its type reaches the callee.
    /// </summary>
    internal unsafe static NativeLayouts._Nonscalar_ptr_iterator_tag MakeXfmr3IteratorTag(LFRAXfmr3DataStru* _First, LFRAXfmr3DataStru* _Last)
    {
        return default(NativeLayouts._Nonscalar_ptr_iterator_tag);
    }
    internal unsafe static LFRAXfmr2DataStru* ForwardXfmr2Data(LFRAXfmr2DataStru* _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// Copy-constructs one 2-winding record through nyr, calling delete on the slot only if nyr
    /// throws.
    /// </summary>
    internal unsafe static void ConstructXfmr2RangeGuarded(NativeLayouts.Xfmr2DataRebindAllocator* _Al, LFRAXfmr2DataStru* _Ptr, LFRAXfmr2DataStru* _Src)
    {
        LFRAXfmr2DataStru* _Ptr2 = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                nyr(_Ptr, _Src);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                Module1.delete(_Ptr2, _Ptr);
            }
        }
    }
    internal unsafe static LFRAXfmr2DataStru* ForwardXfmr2DataAlt(LFRAXfmr2DataStru* _Arg)
    {
        return _Arg;
    }
    internal unsafe static void ConstructXfmr2RangeCopy(NativeLayouts.Xfmr2DataRebindAllocator* _Al, LFRAXfmr2DataStru* _Ptr, LFRAXfmr2DataStru* _Src)
    {
        LFRAXfmr2DataStru* _Ptr2 = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                nyr(_Ptr, _Src);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                Module1.delete(_Ptr2, _Ptr);
            }
        }
    }
    internal unsafe static NativeLayouts._Nonscalar_ptr_iterator_tag MakeXfmr2IteratorTag(LFRAXfmr2DataStru* _First, LFRAXfmr2DataStru* _Last)
    {
        return default(NativeLayouts._Nonscalar_ptr_iterator_tag);
    }
    internal unsafe static LFRACableLineDataStru* ForwardCableLineData(LFRACableLineDataStru* _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// Copy-constructs one cable line record through ogp, with the same guarded cleanup as the
    /// other Construct methods.
    /// </summary>
    internal unsafe static void ConstructCableLineRangeGuarded(NativeLayouts.CableLineRebindAllocator* _Al, LFRACableLineDataStru* _Ptr, LFRACableLineDataStru* _Src)
    {
        LFRACableLineDataStru* _Ptr2 = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                ogp(_Ptr, _Src);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                Module1.delete(_Ptr2, _Ptr);
            }
        }
    }
    internal unsafe static LFRACableLineDataStru* ForwardCableLineDataAlt(LFRACableLineDataStru* _Arg)
    {
        return _Arg;
    }
    internal unsafe static void ConstructCableLineRangeCopy(NativeLayouts.CableLineRebindAllocator* _Al, LFRACableLineDataStru* _Ptr, LFRACableLineDataStru* _Src)
    {
        LFRACableLineDataStru* _Ptr2 = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                ogp(_Ptr, _Src);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                Module1.delete(_Ptr2, _Ptr);
            }
        }
    }
    internal unsafe static LFRAReactorDataStru* ForwardReactorData(LFRAReactorDataStru* _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// Copy-constructs one reactor record through ogx; a null _Ptr performs no copy and no cleanup.
    /// </summary>
    internal unsafe static void ConstructReactorRangeGuarded(NativeLayouts.ReactorRebindAllocator* _Al, LFRAReactorDataStru* _Ptr, LFRAReactorDataStru* _Src)
    {
        LFRAReactorDataStru* _Ptr2 = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                ogx(_Ptr, _Src);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                Module1.delete(_Ptr2, _Ptr);
            }
        }
    }
    internal unsafe static LFRAReactorDataStru* ForwardReactorDataAlt(LFRAReactorDataStru* _Arg)
    {
        return _Arg;
    }
    internal unsafe static void ConstructReactorRangeCopy(NativeLayouts.ReactorRebindAllocator* _Al, LFRAReactorDataStru* _Ptr, LFRAReactorDataStru* _Src)
    {
        LFRAReactorDataStru* _Ptr2 = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                ogx(_Ptr, _Src);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                Module1.delete(_Ptr2, _Ptr);
            }
        }
    }
    internal unsafe static NativeLayouts._Nonscalar_ptr_iterator_tag MakeReactorIteratorTag(LFRAReactorDataStru* _First, LFRAReactorDataStru* _Last)
    {
        return default(NativeLayouts._Nonscalar_ptr_iterator_tag);
    }
    internal unsafe static LFRAImpedanceDataStru* ForwardImpedanceData(LFRAImpedanceDataStru* _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// Copy-constructs one impedance record through ohf, with delete on the slot when ohf throws.
    /// </summary>
    internal unsafe static void ConstructImpedanceRangeGuarded(NativeLayouts.ImpedanceRebindAllocator* _Al, LFRAImpedanceDataStru* _Ptr, LFRAImpedanceDataStru* _Src)
    {
        LFRAImpedanceDataStru* _Ptr2 = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                ohf(_Ptr, _Src);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                Module1.delete(_Ptr2, _Ptr);
            }
        }
    }
    internal unsafe static LFRAImpedanceDataStru* ForwardImpedanceDataAlt(LFRAImpedanceDataStru* _Arg)
    {
        return _Arg;
    }
    internal unsafe static void ConstructImpedanceRangeCopy(NativeLayouts.ImpedanceRebindAllocator* _Al, LFRAImpedanceDataStru* _Ptr, LFRAImpedanceDataStru* _Src)
    {
        LFRAImpedanceDataStru* _Ptr2 = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                ohf(_Ptr, _Src);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                Module1.delete(_Ptr2, _Ptr);
            }
        }
    }
    internal unsafe static NativeLayouts._Nonscalar_ptr_iterator_tag MakeImpedanceIteratorTag(LFRAImpedanceDataStru* _First, LFRAImpedanceDataStru* _Last)
    {
        return default(NativeLayouts._Nonscalar_ptr_iterator_tag);
    }
    internal unsafe static LFRAEqCableDataStru* ForwardEqCableData(LFRAEqCableDataStru* _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// Copy-constructs one equivalent cable record through ohw, with the same guarded pattern.
    /// </summary>
    internal unsafe static void ConstructEqCableRangeGuarded(NativeLayouts.EqCableRebindAllocator* _Al, LFRAEqCableDataStru* _Ptr, LFRAEqCableDataStru* _Src)
    {
        LFRAEqCableDataStru* _Ptr2 = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                ohw(_Ptr, _Src);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                Module1.delete(_Ptr2, _Ptr);
            }
        }
    }
    internal unsafe static LFRAEqCableDataStru* ForwardEqCableDataAlt(LFRAEqCableDataStru* _Arg)
    {
        return _Arg;
    }
    internal unsafe static void ConstructEqCableRangeCopy(NativeLayouts.EqCableRebindAllocator* _Al, LFRAEqCableDataStru* _Ptr, LFRAEqCableDataStru* _Src)
    {
        LFRAEqCableDataStru* _Ptr2 = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                ohw(_Ptr, _Src);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                Module1.delete(_Ptr2, _Ptr);
            }
        }
    }
    internal unsafe static NativeLayouts._Nonscalar_ptr_iterator_tag MakeEqCableIteratorTag(LFRAEqCableDataStru* _First, LFRAEqCableDataStru* _Last)
    {
        return default(NativeLayouts._Nonscalar_ptr_iterator_tag);
    }
    internal unsafe static LFLoadSourceDataStru* ForwardLoadSourceData(LFLoadSourceDataStru* _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// Copy-constructs one load or source record through oie, with the same guarded pattern.
    /// </summary>
    internal unsafe static void ConstructLoadSourceRangeGuarded(NativeLayouts.LoadSourceRebindAllocator* _Al, LFLoadSourceDataStru* _Ptr, LFLoadSourceDataStru* _Src)
    {
        LFLoadSourceDataStru* _Ptr2 = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                oie(_Ptr, _Src);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                Module1.delete(_Ptr2, _Ptr);
            }
        }
    }
    internal unsafe static LFLoadSourceDataStru* ForwardLoadSourceDataAlt(LFLoadSourceDataStru* _Arg)
    {
        return _Arg;
    }
    internal unsafe static void ConstructLoadSourceRangeCopy(NativeLayouts.LoadSourceRebindAllocator* _Al, LFLoadSourceDataStru* _Ptr, LFLoadSourceDataStru* _Src)
    {
        LFLoadSourceDataStru* _Ptr2 = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                oie(_Ptr, _Src);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                Module1.delete(_Ptr2, _Ptr);
            }
        }
    }
    internal unsafe static LFRASVCDataStru* ForwardSvcData(LFRASVCDataStru* _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// Copy-constructs one 40-byte record through oim; the Guarded and Copy variants for this type
    /// run the same steps.
    /// </summary>
    internal unsafe static void ConstructSvcRangeGuarded(NativeLayouts.SvcRebindAllocator* _Al, LFRASVCDataStru* _Ptr, LFRASVCDataStru* _Src)
    {
        LFRASVCDataStru* _Ptr2 = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                oim(_Ptr, _Src);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                Module1.delete(_Ptr2, _Ptr);
            }
        }
    }
    internal unsafe static LFRASVCDataStru* ForwardSvcDataAlt(LFRASVCDataStru* _Arg)
    {
        return _Arg;
    }
    internal unsafe static void ConstructSvcRangeCopy(NativeLayouts.SvcRebindAllocator* _Al, LFRASVCDataStru* _Ptr, LFRASVCDataStru* _Src)
    {
        LFRASVCDataStru* _Ptr2 = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                oim(_Ptr, _Src);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                Module1.delete(_Ptr2, _Ptr);
            }
        }
    }
    /// <summary>
    /// Like AreEqualUe, reports equality for every pair without reading either operand.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool AreEqualUc(NativeLayouts.uc* _Left, NativeLayouts.uc* _Right)
    {
        return true;
    }
    /// <summary>
    /// Copies the elements in [_First, _Last) into _Dest through rcw and returns whatever rcw
    /// returns; the null fifth argument and the empty tag are fixed here, so callers supply only
    /// the range, destination and allocator.
    /// </summary>
    internal unsafe static LFRABusDataStru* CopyBusRange(LFRABusDataStru* _First, LFRABusDataStru* _Last, LFRABusDataStru* _Dest, NativeLayouts.BusDataAllocator* _Al)
    {
        // Built with default values and passed on, so the callee receives a tag that carries no
        // values set here.
        NativeLayouts._Nonscalar_ptr_iterator_tag _Tag = default(NativeLayouts._Nonscalar_ptr_iterator_tag);
        return Module1.rcw(_First, _Last, _Dest, _Al, null, _Tag);
    }
    /// <summary>
    /// Range copy for 3-winding records through rcy, with the same fixed null and tag arguments as
    /// CopyBusRange.
    /// </summary>
    internal unsafe static LFRAXfmr3DataStru* CopyXfmr3Range(LFRAXfmr3DataStru* _First, LFRAXfmr3DataStru* _Last, LFRAXfmr3DataStru* _Dest, NativeLayouts.Xfmr3DataAllocator* _Al)
    {
        NativeLayouts._Nonscalar_ptr_iterator_tag _Tag = default(NativeLayouts._Nonscalar_ptr_iterator_tag);
        return Module1.rcy(_First, _Last, _Dest, _Al, null, _Tag);
    }
    /// <summary>
    /// Range copy for 2-winding records through rda, with the same fixed arguments.
    /// </summary>
    internal unsafe static LFRAXfmr2DataStru* CopyXfmr2Range(LFRAXfmr2DataStru* _First, LFRAXfmr2DataStru* _Last, LFRAXfmr2DataStru* _Dest, NativeLayouts.Xfmr2DataAllocator* _Al)
    {
        NativeLayouts._Nonscalar_ptr_iterator_tag _Tag = default(NativeLayouts._Nonscalar_ptr_iterator_tag);
        return Module1.rda(_First, _Last, _Dest, _Al, null, _Tag);
    }
    /// <summary>
    /// Returns a default tag without reading either pointer, as the other Make*IteratorTag methods
    /// do.
    /// </summary>
    internal unsafe static NativeLayouts._Nonscalar_ptr_iterator_tag MakeCableLineIteratorTag(LFRACableLineDataStru* _First, LFRACableLineDataStru* _Last)
    {
        return default(NativeLayouts._Nonscalar_ptr_iterator_tag);
    }
    /// <summary>
    /// Range copy for cable line records through rdd; _Dest must already have room for every
    /// element of the source range.
    /// </summary>
    internal unsafe static LFRACableLineDataStru* CopyCableLineRange(LFRACableLineDataStru* _First, LFRACableLineDataStru* _Last, LFRACableLineDataStru* _Dest, NativeLayouts.CableLineDataAllocator* _Al)
    {
        NativeLayouts._Nonscalar_ptr_iterator_tag _Tag = default(NativeLayouts._Nonscalar_ptr_iterator_tag);
        return Module1.rdd(_First, _Last, _Dest, _Al, null, _Tag);
    }
    /// <summary>
    /// Range copy for reactor records through rdf, with the same fixed null and tag arguments.
    /// </summary>
    internal unsafe static LFRAReactorDataStru* CopyReactorRange(LFRAReactorDataStru* _First, LFRAReactorDataStru* _Last, LFRAReactorDataStru* _Dest, NativeLayouts.ReactorDataAllocator* _Al)
    {
        NativeLayouts._Nonscalar_ptr_iterator_tag _Tag = default(NativeLayouts._Nonscalar_ptr_iterator_tag);
        return Module1.rdf(_First, _Last, _Dest, _Al, null, _Tag);
    }
    /// <summary>
    /// Range copy for impedance records through rdh, with the same fixed null and tag arguments.
    /// </summary>
    internal unsafe static LFRAImpedanceDataStru* CopyImpedanceRange(LFRAImpedanceDataStru* _First, LFRAImpedanceDataStru* _Last, LFRAImpedanceDataStru* _Dest, NativeLayouts.ImpedanceDataAllocator* _Al)
    {
        NativeLayouts._Nonscalar_ptr_iterator_tag _Tag = default(NativeLayouts._Nonscalar_ptr_iterator_tag);
        return Module1.rdh(_First, _Last, _Dest, _Al, null, _Tag);
    }
    /// <summary>
    /// Native release entry point in LfraNative, called with the cdecl convention and with the last
    /// error captured after each call.
    /// </summary>
    [DllImport("LfraNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void delete(void* p0);
    /// <summary>
    /// Native entry point taking no arguments; every allocator in this file calls it before
    /// returning null on a refused or failed request.
    /// </summary>
    [DllImport("LfraNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern void soz();
}
