/*
 * Small helpers over native memory layouts: command-text getters and feature answers that never
 * change, COM task-memory allocation and release, raw pointer accessors for holder and iterator
 * structures, and two float routines that turn MW and Mvar flows into a signed power-factor
 * percent and a loading percent. Most holder helpers treat their argument as one pointer-sized
 * slot. Reset helpers write null into it, value getters read it, pointer getters return its
 * address so an out-parameter call can fill it, and free helpers pass it to CoTaskMemFree before
 * nulling it. Element lookups on vector ranges read the range's first pointer and add the position
 * times a fixed per-type stride. Creation helpers allocate raw memory, build the object in that
 * memory and free the memory if the build throws.
 */
using System;

internal partial class Module1
{
    /// <summary>
    /// Runs mmr on target and value; a null target returns at once without calling anything. If mmr
    /// throws, the finally block calls delete on target before the exception continues upward, so
    /// the caller must not release target again on that path. The allocator argument is not read.
    /// </summary>
    internal static unsafe void CopyOrRelease(NativeLayouts.xr* allocator, STUDY_REPORT* target, STUDY_REPORT* value)
    {
        if (target == null)
        {
            return;
        }
        // Set only after mmr returns normally; it is still false in the finally block exactly when
        // mmr threw.
        bool constructed = false;
        try
        {
            mmr(target, value);
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)target, (void*)target);
            }
        }
    }

    /// <summary>
    /// Calls lsj first and sets djh only after it returns, so if lsj throws, djh keeps its previous
    /// value.
    /// </summary>
    internal static unsafe void ResetState()
    {
        lsj();
        djh = true;
    }

    /// <summary>
    /// Returns the first pointer unchanged; other is not read.
    /// </summary>
    internal static unsafe IArcFlashSeqOpView* Identity(IArcFlashSeqOpView* view, IArcFlashSeqOpView* other)
    {
        return view;
    }

    /// <summary>
    /// Widens to double, takes the absolute value and narrows back. Every float is exact as a
    /// double, so the round trip loses nothing and NaN stays NaN.
    /// </summary>
    internal static float fabsf(float value)
    {
        return (float)Math.Abs((double)value);
    }

    internal static float AbsValue(float value)
    {
        return (float)Math.Abs((double)value);
    }

    internal static float SquareRoot(float value)
    {
        return sqrtf(value);
    }

    /// <summary>
    /// Returns the same negative code whatever the database and command are, so a caller that tests
    /// the sign as a COM-style HRESULT sees a failure.
    /// </summary>
    internal static unsafe int ReturnFailure(CLFRADBI* database, char* command)
    {
        return -2147467259;
    }

    internal static unsafe bool IsSupported(CLFRADBI* database)
    {
        return true;
    }

    internal static unsafe bool IsUnsupported(CLFRADBI* database)
    {
        return false;
    }

    /// <summary>
    /// Writes 100000 through version before returning false, so version must point at writable
    /// memory even though the result reports failure.
    /// </summary>
    internal static unsafe bool TryGetVersion(CLFRADBI* database, int* version)
    {
        *version = 100000;
        return false;
    }

    internal static unsafe bool CheckProject(CLFRADBI* database, NativeLayouts.KeyValue* projectName)
    {
        return false;
    }

    internal static unsafe bool SaveGeneralData(CLFRADBI* database, LFRAGeneralData* generalData)
    {
        return false;
    }

    internal static unsafe bool SaveStudyCaseData(CLFRADBI* database, LFRAStudyCaseData* studyCaseData)
    {
        return false;
    }

    internal static unsafe bool SaveBusData(CLFRADBI* database, NativeLayouts.bff* busData)
    {
        return false;
    }

    internal static unsafe bool SaveBusLfrData(CLFRADBI* database, NativeLayouts.bfg* busLfrData)
    {
        return false;
    }

    internal static unsafe bool SaveBusLoadSummary(CLFRADBI* database, NativeLayouts.bff* busLoadSummaryData)
    {
        return false;
    }

    internal static unsafe bool SaveLfSumLoss(CLFRADBI* database, NativeLayouts.bfh* lfSumLossData)
    {
        return false;
    }

    internal static unsafe bool SaveXfmr3Data(CLFRADBI* database, NativeLayouts.Xfmr3Range* xfmr3Data)
    {
        return false;
    }

    internal static unsafe bool SaveXfmr2Data(CLFRADBI* database, NativeLayouts.Xfmr2Range* xfmr2Data)
    {
        return false;
    }

    internal static unsafe bool SaveCableLineData(CLFRADBI* database, NativeLayouts.CableLineRange* cableLineData)
    {
        return false;
    }

    internal static unsafe bool SaveReactorData(CLFRADBI* database, NativeLayouts.ReactorRange* reactorData)
    {
        return false;
    }

    internal static unsafe bool SaveImpedanceData(CLFRADBI* database, NativeLayouts.ImpedanceRange* impedanceData)
    {
        return false;
    }

    internal static unsafe bool SaveLfLoadEqCableData(CLFRADBI* database, NativeLayouts.bfn* lfLoadEqCableData)
    {
        return false;
    }

    internal static unsafe bool SaveEqCableData(CLFRADBI* database, NativeLayouts.EqCableRange* eqCableData)
    {
        return false;
    }

    internal static unsafe bool SaveLoadSourceData(CLFRADBI* database, NativeLayouts.LoadSourceRange* loadSourceData)
    {
        return false;
    }

    internal static unsafe bool SaveServiceData(CLFRADBI* database, NativeLayouts.SvcRange* svcData)
    {
        return false;
    }

    /// <summary>
    /// Multiplies in 64 bits so the product cannot wrap, then refuses anything above uint.MaxValue.
    /// For example, count 65536 and elementSize 65536 give 4294967296, which is one past the limit,
    /// so the result is null and nothing is allocated.
    /// </summary>
    internal static unsafe void* AllocArray(uint count, uint elementSize)
    {
        ulong size = (ulong)count * (ulong)elementSize;
        if (size > uint.MaxValue)
        {
            return null;
        }
        return CoTaskMemAlloc((uint)size);
    }

    /// <summary>
    /// Uses the same 64-bit size check as AllocArray. When the size is too large it returns null
    /// without passing memory on, so the old block stays allocated and the caller still owns it.
    /// </summary>
    internal static unsafe void* ReallocArray(void* memory, uint count, uint elementSize)
    {
        ulong size = (ulong)count * (ulong)elementSize;
        if (size > uint.MaxValue)
        {
            return null;
        }
        return CoTaskMemRealloc(memory, (uint)size);
    }

    internal static uint GetDataFormat()
    {
        return 3u;
    }

    internal static unsafe char* ToWideChars(char* text)
    {
        return text;
    }

    /// <summary>
    /// Stores hr in the first four bytes of the exception object and returns the same pointer, so
    /// the call can be chained.
    /// </summary>
    internal static unsafe ATL.CAtlException* SetHResult(ATL.CAtlException* exception, int hr)
    {
        *(int*)exception = hr;
        return exception;
    }

    /// <summary>
    /// Hands the string pointer to the caller and nulls the slot in bstr, so the holder no longer
    /// refers to it and ownership passes to the caller.
    /// </summary>
    internal static unsafe char* DetachBstr(ATL.CComBSTR* bstr)
    {
        char* value = *(char**)bstr;
        *(char**)bstr = null;
        return value;
    }

    /// <summary>
    /// Passes the pointer straight to CoTaskMemFree; a null pointer is accepted by that call.
    /// </summary>
    internal static unsafe void FreeMemory(void* memory)
    {
        CoTaskMemFree(memory);
    }

    /// <summary>
    /// Gives 130 for every column name; the name is not read.
    /// </summary>
    internal static unsafe ushort GetMaxLength(char* columnName)
    {
        return 130;
    }

    internal static bool IsNullable()
    {
        return false;
    }

    /// <summary>
    /// Fills no bindings or buffer and returns the same negative failure code as ReturnFailure.
    /// </summary>
    internal static unsafe int GetBindingBuffer(char** columnNames, ulong* columnCount, tagDBBINDING* bindings, byte* buffer, bool clearOnly)
    {
        return -2147467259;
    }

    internal static void OnError(int hrErr)
    {
    }

    /// <summary>
    /// Copies with obp and returns target, so the call can be used like an assignment expression.
    /// </summary>
    internal static unsafe ATL.CDBPropSet* AssignPropSet(ATL.CDBPropSet* target, ATL.CDBPropSet* source)
    {
        obp(target, source);
        return target;
    }

    internal static unsafe ATL.CDBPropIDSet* AssignPropIdSet(ATL.CDBPropIDSet* target, ATL.CDBPropIDSet* source)
    {
        obr(target, source);
        return target;
    }

    internal static unsafe void ReleaseAccessor(ATL.CAccessorBase* accessor)
    {
    }

    internal static unsafe bool IsAccessorEmpty(ATL.CAccessorBase* accessor)
    {
        return false;
    }

    internal static unsafe void ReleaseDynamicAccessor(ATL.CDynamicAccessor* accessor)
    {
        ock(accessor);
    }

    /// <summary>
    /// Calls ocl on the accessor with the interface viewed as an IRowset, then returns obw's
    /// result. The order matters because obw runs on the accessor only after ocl has run on it.
    /// </summary>
    internal static unsafe int BindRowset(ATL.CDynamicAccessor* accessor, IUnknown* unknown)
    {
        ocl(accessor, (IRowset*)unknown);
        return obw((ATL.CAccessorBase*)accessor, unknown);
    }

    /// <summary>
    /// Moves offset past a field of the given size and rounds up to the next multiple of align,
    /// which must be a power of two. For example, offset 10, size 6 and align 8 give 10 + 6 + 7 =
    /// 23, and 23 with the low three bits cleared is 16.
    /// </summary>
    internal static unsafe void AlignOffset(ulong* offset, ulong size, ulong align)
    {
        // Narrowing to uint drops the upper 32 bits of align before the mask is built, so only
        // alignments that fit in 32 bits behave as intended.
        ulong alignment = (uint)align;
        *offset = (*offset + size + alignment - 1ul) & ~(alignment - 1ul);
    }

    /// <summary>
    /// Frees the pointer stored in the buffer slot and then nulls it, so a second call passes null
    /// to CoTaskMemFree instead of freeing the same block twice.
    /// </summary>
    internal static unsafe void FreeBstrBuffer(ATL.bgh* buffer)
    {
        CoTaskMemFree(*(void**)buffer);
        *(void**)buffer = null;
    }

    internal static unsafe void FreeTaskBuffer(ATL.AtlBgi* buffer)
    {
        CoTaskMemFree(*(void**)buffer);
        *(void**)buffer = null;
    }

    internal static unsafe void FreeStringBuffer(ATL.bgo* buffer)
    {
        CoTaskMemFree(*(void**)buffer);
        *(void**)buffer = null;
    }

    internal static unsafe void FreeRowBuffer(ATL.AtlBgq* buffer)
    {
        CoTaskMemFree(*(void**)buffer);
        *(void**)buffer = null;
    }

    /// <summary>
    /// Clears only the first pointer-sized field of the session and returns the same pointer;
    /// nothing is released here.
    /// </summary>
    internal static unsafe ATL.CSession* ResetSession(ATL.CSession* session)
    {
        *(void**)session = null;
        return session;
    }

    internal static unsafe ATL.CDataSource* ResetDataSource(ATL.CDataSource* dataSource)
    {
        *(void**)dataSource = null;
        return dataSource;
    }

    internal static unsafe bool SupportsMultipleResults(ATL.CNoMultipleResults* results)
    {
        return false;
    }

    internal static unsafe IMultipleResults** GetMultipleResultsPointer(ATL.CNoMultipleResults* results)
    {
        return null;
    }

    internal static unsafe IMultipleResults* GetMultipleResults(ATL.CNoMultipleResults* results)
    {
        return null;
    }

    /// <summary>
    /// Each feature below comes as three methods: a flags getter that always returns 1, a support
    /// check that always returns true, and a text getter that sets *command and returns 0.
    /// </summary>
    internal static uint GetSupportFlags()
    {
        return 1u;
    }

    internal static bool IsBookmarkSupported()
    {
        return true;
    }

    /// <summary>
    /// Stores the pointer held in hot through command; no characters are copied here, so the text
    /// stays wherever hot points.
    /// </summary>
    internal static unsafe int GetSelectCommandText(char** command)
    {
        *command = (char*)hot;
        return 0;
    }

    internal static uint GetInsertFlags()
    {
        return 1u;
    }

    internal static bool SupportsInsertCommand()
    {
        return true;
    }

    /// <summary>
    /// Like GetSelectCommandText, this stores hqm's pointer and returns 0 for success.
    /// </summary>
    internal static unsafe int GetInsertCommandText(char** command)
    {
        *command = (char*)hqm;
        return 0;
    }

    internal static uint GetUpdateFlags()
    {
        return 1u;
    }

    internal static bool SupportsUpdateCommand()
    {
        return true;
    }

    internal static unsafe int GetUpdateCommandText(char** command)
    {
        *command = (char*)hqc;
        return 0;
    }

    internal static uint GetDeleteFlags()
    {
        return 1u;
    }

    internal static bool SupportsDeleteCommand()
    {
        return true;
    }

    /// <summary>
    /// Stores the pointer held in hxh; the caller must not free it through command, because this
    /// method allocates nothing.
    /// </summary>
    internal static unsafe int GetDeleteCommandText(char** command)
    {
        *command = (char*)hxh;
        return 0;
    }

    internal static uint GetJoinFlags()
    {
        return 1u;
    }

    internal static bool SupportsJoinCommand()
    {
        return true;
    }

    internal static unsafe int GetJoinCommandText(char** command)
    {
        *command = (char*)guq;
        return 0;
    }

    internal static uint GetFilterFlags()
    {
        return 1u;
    }

    internal static bool SupportsFilterCommand()
    {
        return true;
    }

    internal static unsafe int GetFilterCommandText(char** command)
    {
        *command = (char*)hpk;
        return 0;
    }

    internal static uint GetSortFlags()
    {
        return 1u;
    }

    internal static bool SupportsSortCommand()
    {
        return true;
    }

    internal static unsafe int GetSortCommandText(char** command)
    {
        *command = (char*)hbn;
        return 0;
    }

    internal static uint GetGroupFlags()
    {
        return 1u;
    }

    internal static bool SupportsGroupCommand()
    {
        return true;
    }

    internal static unsafe int GetGroupCommandText(char** command)
    {
        *command = (char*)hwv;
        return 0;
    }

    internal static uint GetHavingFlags()
    {
        return 1u;
    }

    internal static bool SupportsHavingCommand()
    {
        return true;
    }

    internal static unsafe int GetHavingCommandText(char** command)
    {
        *command = (char*)gwt;
        return 0;
    }

    internal static uint GetLimitFlags()
    {
        return 1u;
    }

    internal static bool SupportsLimitCommand()
    {
        return true;
    }

    internal static unsafe int GetLimitCommandText(char** command)
    {
        *command = (char*)gvo;
        return 0;
    }

    internal static uint GetOffsetFlags()
    {
        return 1u;
    }

    internal static bool SupportsOffsetCommand()
    {
        return true;
    }

    internal static unsafe int GetOffsetCommandText(char** command)
    {
        *command = (char*)grg;
        return 0;
    }

    internal static uint GetProjectFlags()
    {
        return 1u;
    }

    internal static bool SupportsProjectCommand()
    {
        return true;
    }

    internal static unsafe int GetProjectCommandText(char** command)
    {
        *command = (char*)gzd;
        return 0;
    }

    internal static uint GetUnionFlags()
    {
        return 1u;
    }

    internal static bool SupportsUnionCommand()
    {
        return true;
    }

    internal static unsafe int GetUnionCommandText(char** command)
    {
        *command = (char*)him;
        return 0;
    }

    internal static uint GetIndexFlags()
    {
        return 1u;
    }

    internal static bool SupportsIndexCommand()
    {
        return true;
    }

    internal static unsafe int GetIndexCommandText(char** command)
    {
        *command = (char*)gsk;
        return 0;
    }

    /// <summary>
    /// Reinterprets the struct as a KeyValue and calls nmx with true and zero, which requires the
    /// struct to begin with that layout.
    /// </summary>
    internal static unsafe void ClearLoadSourceEqData(LFRALoadSourceEqDataStru* data)
    {
        nmx((NativeLayouts.KeyValue*)data, true, 0ul);
    }

    internal static uint GetTableFlags()
    {
        return 1u;
    }

    internal static bool SupportsTableCommand()
    {
        return true;
    }

    internal static unsafe int GetTableCommandText(char** command)
    {
        *command = (char*)gta;
        return 0;
    }

    internal static uint GetViewFlags()
    {
        return 1u;
    }

    internal static bool SupportsViewCommand()
    {
        return true;
    }

    internal static unsafe int GetViewCommandText(char** command)
    {
        *command = (char*)huk;
        return 0;
    }

    internal static uint GetProcFlags()
    {
        return 1u;
    }

    internal static bool SupportsProcCommand()
    {
        return true;
    }

    internal static unsafe int GetProcCommandText(char** command)
    {
        *command = (char*)hej;
        return 0;
    }

    /// <summary>
    /// Uses the same nmx call and layout requirement as ClearLoadSourceEqData.
    /// </summary>
    internal static unsafe void ClearServiceData(LFRASVCDataStru* data)
    {
        nmx((NativeLayouts.KeyValue*)data, true, 0ul);
    }

    /// <summary>
    /// Allocates 664 raw bytes and passes them to orl. If allocation gives null, report stays null
    /// and null is returned. If orl throws, the finally block deletes the raw memory, so nothing
    /// leaks and the exception continues upward.
    /// </summary>
    internal static unsafe CLFRADBI* CreateStudyReportA()
    {
        bmc* memory = (bmc*)@new(664ul);
        bmc* report = null;
        bool constructed = false;
        try
        {
            if (memory != null)
            {
                report = orl(memory);
            }
            // Reached only when orl returned or was skipped, so the finally block frees memory
            // only when construction threw.
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)memory);
            }
        }
        return (CLFRADBI*)report;
    }

    /// <summary>
    /// Follows the same allocate-then-build pattern as CreateStudyReportA, with 296 bytes and orp
    /// as the constructor.
    /// </summary>
    internal static unsafe CLFRADBI* CreateStudyReportB()
    {
        bmd* memory = (bmd*)@new(296ul);
        bmd* report = null;
        bool constructed = false;
        try
        {
            if (memory != null)
            {
                report = orp(memory);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)memory);
            }
        }
        return (CLFRADBI*)report;
    }

    /// <summary>
    /// Computes |MW / MVA| times 100, where MVA is the square root of MW² + Mvar², and makes the
    /// result negative when MW and Mvar have opposite signs. For example, MW 3 and Mvar -4 give MVA
    /// 5 and a ratio of 0.6, so the result is 60 negated to -60. Both flows at zero return 0.
    /// </summary>
    internal static float ComputePowerFactorPercent(float mwFlow, float mvarFlow)
    {
        float percent = 0f;
        double mw = mwFlow;
        double mvar = mvarFlow;
        // The sum is built in double before sqrtf narrows it to float, so squaring large flows
        // does not overflow float range first.
        double sumOfSquares = mvar * mvar + mw * mw;
        if (sumOfSquares > 0d)
        {
            float mva = sqrtf((float)sumOfSquares);
            if (mva != 0f)
            {
                percent = (float)Math.Abs((double)(float)((double)mwFlow / (double)mva)) * 100f;
                // Only strictly opposite signs negate the result; a zero on either side keeps it
                // positive, so MW 0 with Mvar 5 gives 0.
                if (mwFlow > 0f && mvarFlow < 0f || mwFlow < 0f && mvarFlow > 0f)
                {
                    percent = percent * -1f;
                }
            }
        }
        return percent;
    }

    /// <summary>
    /// Divides the apparent power, the square root of MW² + Mvar², by the rating and multiplies by
    /// 100. For example, MW 3, Mvar 4 and rating 10 give 5 * 100 / 10 = 50. A zero rating returns 0
    /// instead of dividing by zero, and a negative rating yields a negative percent.
    /// </summary>
    internal static float ComputeLoadingPercent(float mwFlow, float mvarFlow, float mvaRating)
    {
        float percent = 0f;
        float mva = 0f;
        double mw = mwFlow;
        double mvar = mvarFlow;
        double sumOfSquares = mvar * mvar + mw * mw;
        if (sumOfSquares > 0d)
        {
            mva = sqrtf((float)sumOfSquares);
        }
        if (mvaRating != 0f)
        {
            percent = (float)(mva * 100d / mvaRating);
        }
        return percent;
    }

    /// <summary>
    /// Skips the nov call when target and source are the same object, so nov never receives one
    /// string as both destination and source.
    /// </summary>
    internal static unsafe NativeLayouts.KeyValue* AssignString(NativeLayouts.KeyValue* target, NativeLayouts.KeyValue* source)
    {
        if (target != source)
        {
            nov(target, source, 0ul, ulong.MaxValue);
        }
        return target;
    }

    /// <summary>
    /// Copies the range's first eight bytes, the pointer to element zero, into the iterator, so the
    /// iterator starts at the first element.
    /// </summary>
    internal static unsafe NativeLayouts.Xfmr3Iterator* CopyXfmr3Iterator(NativeLayouts.Xfmr3Range* range, NativeLayouts.Xfmr3Iterator* iterator)
    {
        *(long*)iterator = *(long*)range;
        return iterator;
    }

    /// <summary>
    /// Adds position times 240 bytes to the range's first pointer, one element per 240 bytes;
    /// position is not checked against the range's end. For example, position 2 lands 480 bytes
    /// past element zero.
    /// </summary>
    internal static unsafe LFRAXfmr3DataStru* GetXfmr3Item(NativeLayouts.Xfmr3Range* range, ulong position)
    {
        return (LFRAXfmr3DataStru*)(*(byte**)range + position * 240ul);
    }

    internal static unsafe NativeLayouts.Xfmr2Iterator* CopyXfmr2Iterator(NativeLayouts.Xfmr2Range* range, NativeLayouts.Xfmr2Iterator* iterator)
    {
        *(long*)iterator = *(long*)range;
        return iterator;
    }

    internal static unsafe LFRAXfmr2DataStru* GetXfmr2Item(NativeLayouts.Xfmr2Range* range, ulong position)
    {
        // Uses the same addressing with a 176-byte stride per element.
        return (LFRAXfmr2DataStru*)(*(byte**)range + position * 176ul);
    }

    internal static unsafe void FreeCableLineVector(NativeLayouts.CableLineRange* range)
    {
        // Hands the whole range to paf; the range must not be used afterwards unless paf leaves it
        // valid.
        paf(range);
    }

    internal static unsafe NativeLayouts.CableLineIterator* CopyCableLineIterator(NativeLayouts.CableLineRange* range, NativeLayouts.CableLineIterator* iterator)
    {
        *(long*)iterator = *(long*)range;
        return iterator;
    }

    internal static unsafe LFRACableLineDataStru* GetCableLineItem(NativeLayouts.CableLineRange* range, ulong position)
    {
        // Uses a 232-byte stride; for example, position 3 is 696 bytes past the first element.
        return (LFRACableLineDataStru*)(*(byte**)range + position * 232ul);
    }

    internal static unsafe NativeLayouts.ReactorIterator* CopyReactorIterator(NativeLayouts.ReactorRange* range, NativeLayouts.ReactorIterator* iterator)
    {
        *(long*)iterator = *(long*)range;
        return iterator;
    }

    internal static unsafe LFRAReactorDataStru* GetReactorItem(NativeLayouts.ReactorRange* range, ulong position)
    {
        // Uses a 160-byte stride, with no bounds check on position.
        return (LFRAReactorDataStru*)(*(byte**)range + position * 160ul);
    }

    internal static unsafe NativeLayouts.ImpedanceIterator* CopyImpedanceIterator(NativeLayouts.ImpedanceRange* range, NativeLayouts.ImpedanceIterator* iterator)
    {
        *(long*)iterator = *(long*)range;
        return iterator;
    }

    internal static unsafe LFRAImpedanceDataStru* GetImpedanceItem(NativeLayouts.ImpedanceRange* range, ulong position)
    {
        // Uses a 168-byte stride, with no bounds check on position.
        return (LFRAImpedanceDataStru*)(*(byte**)range + position * 168ul);
    }

    internal static unsafe NativeLayouts.EqCableIterator* CopyEqCableIterator(NativeLayouts.EqCableRange* range, NativeLayouts.EqCableIterator* iterator)
    {
        *(long*)iterator = *(long*)range;
        return iterator;
    }

    internal static unsafe LFRAEqCableDataStru* GetEqCableItem(NativeLayouts.EqCableRange* range, ulong position)
    {
        // Uses a 208-byte stride, with no bounds check on position.
        return (LFRAEqCableDataStru*)(*(byte**)range + position * 208ul);
    }

    internal static unsafe LFLoadSourceDataStru* GetLoadSourceItem(NativeLayouts.LoadSourceRange* range, ulong position)
    {
        // Uses a 136-byte stride; this range type has no matching iterator copier here.
        return (LFLoadSourceDataStru*)(*(byte**)range + position * 136ul);
    }

    internal static unsafe ATL.bfz* ResetAccessorHandle(ATL.bfz* handle)
    {
        *(void**)handle = null;
        return handle;
    }

    /// <summary>
    /// Reads the interface pointer stored in the holder, while GetAccessorPointer returns the
    /// slot's address so a query call can write a new pointer into it.
    /// </summary>
    internal static unsafe IAccessor* GetAccessorValue(ATL.AtlBhr* holder)
    {
        return *(IAccessor**)holder;
    }

    internal static unsafe IAccessor** GetAccessorPointer(ATL.AtlBhr* holder)
    {
        return (IAccessor**)holder;
    }

    internal static unsafe ATL.bhs* GetAccessorHandle(ATL.AtlBhr* holder)
    {
        return *(ATL.bhs**)holder;
    }

    internal static unsafe ATL.bhu* GetRowsetValue(ATL.AtlBht* holder)
    {
        return *(ATL.bhu**)holder;
    }

    internal static unsafe IRowset** GetRowsetPointer(ATL.RowsetBhv* holder)
    {
        return (IRowset**)holder;
    }

    internal static unsafe ATL.bgc* ResetColumnsHandle(ATL.bgc* handle)
    {
        *(void**)handle = null;
        return handle;
    }

    internal static unsafe IColumnsInfo** GetColumnsInfoPointer(ATL.AtlBhw* holder)
    {
        return (IColumnsInfo**)holder;
    }

    internal static unsafe ATL.bhx* GetColumnsInfoValue(ATL.AtlBhw* holder)
    {
        return *(ATL.bhx**)holder;
    }

    /// <summary>
    /// Passes the stored pointer to sds and then nulls the slot, so the handle cannot hand the same
    /// pointer to sds twice.
    /// </summary>
    internal static unsafe void ReleaseSessionHandle(ATL.BibHandle* handle)
    {
        sds(*(void**)handle);
        *(void**)handle = null;
    }

    internal static unsafe ATL.bgg* ResetCommandHandle(ATL.bgg* handle)
    {
        *(void**)handle = null;
        return handle;
    }

    internal static unsafe ICommandWithParameters** GetParamsPointer(ATL.AtlBie* holder)
    {
        return (ICommandWithParameters**)holder;
    }

    internal static unsafe ATL.bif* GetParamsValue(ATL.AtlBie* holder)
    {
        return *(ATL.bif**)holder;
    }

    internal static unsafe ATL.bgh* ResetBstrHandle(ATL.bgh* handle)
    {
        *(void**)handle = null;
        return handle;
    }

    /// <summary>
    /// Frees the parameter-info block through CoTaskMemFree and nulls the slot afterwards.
    /// </summary>
    internal static unsafe void FreeParamInfo(ATL.BigHandle* handle)
    {
        CoTaskMemFree(*(void**)handle);
        *(void**)handle = null;
    }

    internal static unsafe tagDBPARAMINFO* GetParamInfoValue(ATL.BigHandle* handle)
    {
        return *(tagDBPARAMINFO**)handle;
    }

    /// <summary>
    /// Returns the slot address for out-parameter calls that allocate the parameter info; if the
    /// slot already holds a block, FreeParamInfo should run first or that block is overwritten.
    /// </summary>
    internal static unsafe tagDBPARAMINFO** GetParamInfoPointer(ATL.BigHandle* handle)
    {
        return (tagDBPARAMINFO**)handle;
    }

    internal static unsafe ATL.bgw* ResetPropertyHandle(ATL.bgw* handle)
    {
        *(void**)handle = null;
        return handle;
    }

    internal static unsafe IDBInitialize* GetInitializeValue(ATL.BipHandle* handle)
    {
        return *(IDBInitialize**)handle;
    }

    internal static unsafe IDBInitialize** GetInitializePointer(ATL.BipHandle* handle)
    {
        return (IDBInitialize**)handle;
    }

    internal static unsafe ATL.biq* GetInitializeHandle(ATL.BipHandle* handle)
    {
        return *(ATL.biq**)handle;
    }

    internal static unsafe ATL.bgm* ResetPropSetHandle(ATL.bgm* handle)
    {
        *(void**)handle = null;
        return handle;
    }

    internal static unsafe IDBProperties** GetPropertiesPointer(ATL.AtlBit* holder)
    {
        return (IDBProperties**)holder;
    }

    internal static unsafe ATL.biu* GetPropertiesValue(ATL.AtlBit* holder)
    {
        return *(ATL.biu**)holder;
    }

    internal static unsafe ATL.bgo* ResetStringHandle(ATL.bgo* handle)
    {
        *(void**)handle = null;
        return handle;
    }

    /// <summary>
    /// Frees the wide string and nulls the slot, so GetWideStringPointer can then hand out an empty
    /// slot for refilling.
    /// </summary>
    internal static unsafe void FreeWideString(ATL.BixHandle* handle)
    {
        CoTaskMemFree(*(void**)handle);
        *(void**)handle = null;
    }

    internal static unsafe char** GetWideStringPointer(ATL.BixHandle* handle)
    {
        return (char**)handle;
    }

    internal static unsafe ATL.bgr* ResetBufferHandle(ATL.bgr* handle)
    {
        *(void**)handle = null;
        return handle;
    }

    internal static unsafe IOpenRowset** GetOpenRowsetPointer(ATL.BjaHandle* handle)
    {
        return (IOpenRowset**)handle;
    }

    internal static unsafe ATL.bjb* GetOpenRowsetValue(ATL.BjaHandle* handle)
    {
        return *(ATL.bjb**)handle;
    }

    internal static unsafe ATL.bgs* ResetStreamHandle(ATL.bgs* handle)
    {
        *(void**)handle = null;
        return handle;
    }

    internal static unsafe IDBCreateSession** GetCreateSessionPointer(ATL.AtlBjc* holder)
    {
        return (IDBCreateSession**)holder;
    }

    internal static unsafe ATL.bjd* GetCreateSessionValue(ATL.AtlBjc* holder)
    {
        return *(ATL.bjd**)holder;
    }

    internal static unsafe ATL.bgt* ResetTransactionHandle(ATL.bgt* handle)
    {
        *(void**)handle = null;
        return handle;
    }

    internal static unsafe ISessionProperties** GetSessionPropertiesPointer(ATL.AtlBje* holder)
    {
        return (ISessionProperties**)holder;
    }

    internal static unsafe ATL.bjf* GetSessionPropertiesValue(ATL.AtlBje* holder)
    {
        return *(ATL.bjf**)holder;
    }

    internal static unsafe ATL.bgx* ResetCommandTextHandle(ATL.bgx* handle)
    {
        *(void**)handle = null;
        return handle;
    }

    internal static unsafe ICommand** GetCommandPointer(ATL.AtlBjk* holder)
    {
        return (ICommand**)holder;
    }

    internal static unsafe ATL.bjl* GetCommandValue(ATL.AtlBjk* holder)
    {
        return *(ATL.bjl**)holder;
    }

    internal static unsafe ATL.bgy* ResetErrorHandle(ATL.bgy* handle)
    {
        *(void**)handle = null;
        return handle;
    }

    internal static unsafe IDBCreateCommand** GetCreateCommandPointer(ATL.AtlBjm* holder)
    {
        return (IDBCreateCommand**)holder;
    }

    internal static unsafe ATL.bjn* GetCreateCommandValue(ATL.AtlBjm* holder)
    {
        return *(ATL.bjn**)holder;
    }

    internal static unsafe ATL.bha* ResetRowHandle(ATL.bha* handle)
    {
        *(void**)handle = null;
        return handle;
    }

    internal static unsafe ICommandText** GetCommandTextPointer(ATL.AtlBjq* holder)
    {
        return (ICommandText**)holder;
    }

    internal static unsafe ATL.bjr* GetCommandTextValue(ATL.AtlBjq* holder)
    {
        return *(ATL.bjr**)holder;
    }

    /// <summary>
    /// Passes the rowset to ony with zero and true and returns its int unchanged; the other count
    /// helpers below follow the same shape with their own functions.
    /// </summary>
    internal static unsafe int GetBookmarkCount(ATL.RowsetBkh* rowset)
    {
        return ony(rowset, 0, true);
    }

    /// <summary>
    /// Copies the tree's first eight bytes into the iterator, so the iterator starts from the node
    /// that field points to.
    /// </summary>
    internal static unsafe NativeLayouts.BkjIterator* CopyBookmarkIterator(NativeLayouts.FixedBlock16Part17* tree, NativeLayouts.BkjIterator* iterator)
    {
        *(long*)iterator = *(long*)tree;
        return iterator;
    }

    internal static unsafe NativeLayouts.BkjIterator* ResetIteratorHandle(NativeLayouts.BkjIterator* iterator)
    {
        *(void**)iterator = null;
        return iterator;
    }

    /// <summary>
    /// The value lives 32 bytes into a node, so the iterator must point at a real node and not be
    /// null.
    /// </summary>
    internal static unsafe NativeLayouts.BkkValue* GetIteratorNode(NativeLayouts.BkjIterator* iterator)
    {
        return (NativeLayouts.BkkValue*)(*(byte**)iterator + 32);
    }

    /// <summary>
    /// Compares the first eight bytes of each operand, so two positions are equal exactly when they
    /// hold the same node address.
    /// </summary>
    internal static unsafe bool IsEqualHandle(NativeLayouts.FixedBlock8Part22* left, NativeLayouts.FixedBlock8Part22* right)
    {
        return *(long*)left == *(long*)right;
    }

    internal static unsafe bool IsNotEqualHandle(NativeLayouts.FixedBlock8Part22* left, NativeLayouts.FixedBlock8Part22* right)
    {
        return *(long*)left != *(long*)right;
    }

    internal static unsafe int GetKeyCount(ATL.RowsetBkn* rowset)
    {
        return oon(rowset, 0, true);
    }

    internal static unsafe NativeLayouts.BkjIterator* CopyKeysetIterator(NativeLayouts.FixedBlock16Part18* tree, NativeLayouts.BkjIterator* iterator)
    {
        *(long*)iterator = *(long*)tree;
        return iterator;
    }

    /// <summary>
    /// Stores the node address returned by pes as the iterator's whole eight-byte state and returns
    /// the iterator for chaining.
    /// </summary>
    internal static unsafe NativeLayouts.BkjIterator* FindKeyIterator(NativeLayouts.FixedBlock16Part18* tree, NativeLayouts.BkjIterator* iterator, NativeLayouts.KeyValue* key)
    {
        *(long*)iterator = (long)pes(tree, key);
        return iterator;
    }

    /// <summary>
    /// Does the same with pet's result; key is passed through without being read here.
    /// </summary>
    internal static unsafe NativeLayouts.BkjIterator* LowerBoundKeyIterator(NativeLayouts.FixedBlock16Part18* tree, NativeLayouts.BkjIterator* iterator, NativeLayouts.KeyValue* key)
    {
        *(long*)iterator = (long)pet(tree, key);
        return iterator;
    }

    internal static unsafe int GetRowCount(ATL.RowsetBkr* rowset)
    {
        return oox(rowset, 0, true);
    }

    internal static unsafe int GetPropertyCount(ATL.RowsetBku* rowset)
    {
        return opc(rowset, 0, true);
    }

    internal static unsafe NativeLayouts.BkwIterator* CopyRowIterator(NativeLayouts.FixedBlock16Part19* tree, NativeLayouts.BkwIterator* iterator)
    {
        *(long*)iterator = *(long*)tree;
        return iterator;
    }

    /// <summary>
    /// Stores pfk's node address in the row iterator, in the same pattern as FindKeyIterator.
    /// </summary>
    internal static unsafe NativeLayouts.BkwIterator* FindRowIterator(NativeLayouts.FixedBlock16Part19* tree, NativeLayouts.BkwIterator* iterator, NativeLayouts.KeyValue* key)
    {
        *(long*)iterator = (long)pfk(tree, key);
        return iterator;
    }

    /// <summary>
    /// Stores pfl's node address in the row iterator.
    /// </summary>
    internal static unsafe NativeLayouts.BkwIterator* UpperBoundRowIterator(NativeLayouts.FixedBlock16Part19* tree, NativeLayouts.BkwIterator* iterator, NativeLayouts.KeyValue* key)
    {
        *(long*)iterator = (long)pfl(tree, key);
        return iterator;
    }

    /// <summary>
    /// Like GetIteratorNode, this steps 32 bytes from the node pointer to reach the stored value.
    /// </summary>
    internal static unsafe NativeLayouts.BkxValue* GetRowIteratorNode(NativeLayouts.BkwIterator* iterator)
    {
        return (NativeLayouts.BkxValue*)(*(byte**)iterator + 32);
    }

    internal static unsafe bool IsNotEqualNode(NativeLayouts.FixedBlock8Part23* left, NativeLayouts.FixedBlock8Part23* right)
    {
        return *(long*)left != *(long*)right;
    }

    internal static unsafe int GetIndexCount(ATL.RowsetBla* rowset)
    {
        return opp(rowset, 0, true);
    }

    internal static unsafe int GetColumnCount(ATL.RowsetBld* rowset)
    {
        return opu(rowset, 0, true);
    }

    internal static unsafe int GetParameterCount(ATL.RowsetBlg* rowset)
    {
        return opz(rowset, 0, true);
    }

    internal static unsafe int GetTableCount(ATL.RowsetBlj* rowset)
    {
        return oqe(rowset, 0, true);
    }

    internal static unsafe int GetViewCount(ATL.RowsetBlm* rowset)
    {
        return oqj(rowset, 0, true);
    }

    internal static unsafe int GetProcedureCount(ATL.RowsetBlp* rowset)
    {
        return oqo(rowset, 0, true);
    }

    /// <summary>
    /// Starts a node iterator from the tree's first eight-byte field.
    /// </summary>
    internal static unsafe NativeLayouts.BlrIterator* CopyNodeIterator(NativeLayouts.FixedBlock16Part20* tree, NativeLayouts.BlrIterator* iterator)
    {
        *(long*)iterator = *(long*)tree;
        return iterator;
    }

    /// <summary>
    /// Reads the value 32 bytes past the node pointer, as the other node getters do.
    /// </summary>
    internal static unsafe NativeLayouts.BlsValue* GetNodeValue(NativeLayouts.BlrIterator* iterator)
    {
        return (NativeLayouts.BlsValue*)(*(byte**)iterator + 32);
    }

    internal static unsafe bool IsNotEqualPosition(NativeLayouts.FixedBlock8Part24* left, NativeLayouts.FixedBlock8Part24* right)
    {
        return *(long*)left != *(long*)right;
    }

    internal static unsafe int GetStatementCount(ATL.RowsetBlv* rowset)
    {
        return oqz(rowset, 0, true);
    }

    internal static unsafe int GetSchemaCount(ATL.RowsetBly* rowset)
    {
        return ore(rowset, 0, true);
    }

    internal static unsafe int GetCatalogCount(ATL.RowsetBmb* rowset)
    {
        return orj(rowset, 0, true);
    }

    /// <summary>
    /// Returns false for every report pointer; the report is not read. The same holds for the
    /// variants below.
    /// </summary>
    internal static unsafe bool IsStudyReportA(bmc* report)
    {
        return false;
    }

    internal static unsafe bool IsStudyReportB(bmd* report)
    {
        return false;
    }

    internal static unsafe bool IsStudyReportC(bme* report)
    {
        return false;
    }

    internal static unsafe bool IsStudyReportD(bmf* report)
    {
        return false;
    }

    internal static unsafe bool IsStudyReportE(bmg* report)
    {
        return false;
    }

    internal static unsafe bool IsStudyReportF(bmh* report)
    {
        return false;
    }

    internal static unsafe bool IsStudyReportG(bmi* report)
    {
        return false;
    }

    internal static unsafe bool IsStudyReportH(bmj* report)
    {
        return false;
    }

    internal static unsafe bool IsStudyReportI(bmk* report)
    {
        return false;
    }

    /// <summary>
    /// Dereferences the iterator's single pointer field to get the current element; unlike the
    /// range lookups, no offset is added.
    /// </summary>
    internal static unsafe LFRAXfmr3DataStru* GetXfmr3Value(NativeLayouts.Xfmr3Iterator* iterator)
    {
        return *(LFRAXfmr3DataStru**)iterator;
    }

    /// <summary>
    /// Positions match when their stored eight-byte addresses are equal; IsNotEqualPosition2
    /// returns the exact opposite.
    /// </summary>
    internal static unsafe bool IsEqualPosition(NativeLayouts.Xfmr3Cursor* left, NativeLayouts.Xfmr3Cursor* right)
    {
        return *(long*)left == *(long*)right;
    }

    internal static unsafe bool IsNotEqualPosition2(NativeLayouts.Xfmr3Cursor* left, NativeLayouts.Xfmr3Cursor* right)
    {
        return *(long*)left != *(long*)right;
    }
}
