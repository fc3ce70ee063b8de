/*
 * Connects native handle memory to managed objects. It turns raw SYSTEMTIME and project-change
 * memory into managed values, translates ZentaRa enum values into ScheduleHandle enum values, and
 * reads integer settings from the application configuration. Managed objects are reached from
 * native memory through a GCHandle stored in the first pointer slot of each handle. An Init or
 * Copy call must allocate that handle before any Assign or Get call casts the slot back to a
 * GCHandle. The remaining code works on buffers of three 4-byte pointers (begin at offset 0, end
 * of used elements at 4, end of storage at 8) and on linked nodes freed by a recursive walk,
 * deriving sizes, growth and caps from pointer differences.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Runtime.InteropServices;
using Microsoft.Win32;

internal unsafe partial class Module1
{
    /// <summary>
    /// Builds a UTC DateTime from the 16-bit words of a Windows SYSTEMTIME read by byte offset:
    /// year at 0, month at 2, day at 6, hour at 8, minute at 10 and second at 12. The word at
    /// offset 4 and the milliseconds word at 14 are not read, so sub-second precision is dropped.
    /// Out-of-range field values make the DateTime constructor throw ArgumentOutOfRangeException.
    /// </summary>
    internal static DateTime SystemTimeToDateTime(_SYSTEMTIME* sys)
    {
        // The word at offset 2 is the month field, and it is passed as the month argument below.
        ushort usWkDay = *(ushort*)(((byte*)sys) + 2);
        // DateTimeKind.Utc only labels the result; the stored fields are used as they are, with no
        // time-zone conversion.
        DateTime dt = new DateTime(
            (int)*(ushort*)sys,  //year
            (int)usWkDay,  //month
            (int)*(ushort*)(((byte*)sys) + 6), //day
            (int)*(ushort*)(((byte*)sys) + 8), //hour
            (int)*(ushort*)(((byte*)sys) + 10), //min
            (int)*(ushort*)(((byte*)sys) + 12), //sec
            DateTimeKind.Utc);
        return dt;
    }
    /// <summary>
    /// Only Flight and Leg map to named ScheduleHandle members; every other input falls to the
    /// default branch and yields the value -1 cast to the target enum.
    /// </summary>
    internal static ScheduleHandle.SCHEDULE_CONTENT_TYPE ToScheduleContentType(ZentaRa.ScheduleContentType t)
    {
        ScheduleHandle.SCHEDULE_CONTENT_TYPE type = (ScheduleHandle.SCHEDULE_CONTENT_TYPE)(-1);
        switch (t)
        {
            case ZentaRa.ScheduleContentType.Flight:
                {
                    type = ScheduleHandle.SCHEDULE_CONTENT_TYPE.SCHEDULE_CONTENT_TYPE_FLIGHT;
                    break;
                }
            case ZentaRa.ScheduleContentType.Leg:
                {
                    type = ScheduleHandle.SCHEDULE_CONTENT_TYPE.SCHEDULE_CONTENT_TYPE_LEG;
                    break;
                }
            default:
                {
                    type = (ScheduleHandle.SCHEDULE_CONTENT_TYPE)(-1);
                    break;
                }
        }
        return type;
    }

    /// <summary>
    /// Translates the ZentaRa schedule type into the ScheduleHandle enum. Invalid maps explicitly
    /// to -1, and because there is no default branch, any unlisted input also keeps the -1 assigned
    /// at declaration.
    /// </summary>
    internal static ScheduleHandle.SCHEDULE_TYPE ToScheduleType(ZentaRa.ScheduleType t)
    {
        ScheduleHandle.SCHEDULE_TYPE type = (ScheduleHandle.SCHEDULE_TYPE)(-1);
        switch (t)
        {
            case ZentaRa.ScheduleType.Invalid:
                {
                    type = (ScheduleHandle.SCHEDULE_TYPE)(-1);
                    break;
                }
            case ZentaRa.ScheduleType.Fare:
                {
                    type = ScheduleHandle.SCHEDULE_TYPE.SCHEDULE_TYPE_FARE;
                    break;
                }
            case ZentaRa.ScheduleType.Forecast:
                {
                    type = ScheduleHandle.SCHEDULE_TYPE.SCHEDULE_TYPE_FORECAST;
                    break;
                }
            case ZentaRa.ScheduleType.NetworkPlan_Weekly:
                {
                    type = ScheduleHandle.SCHEDULE_TYPE.SCHEDULE_TYPE_NETWORKPLAN_WEEKLY;
                    break;
                }
            case ZentaRa.ScheduleType.NetworkPlan_DailyByWeek:
                {
                    type = ScheduleHandle.SCHEDULE_TYPE.SCHEDULE_TYPE_NETWORKPLAN_DAILYBYWEEK;
                    break;
                }
            case ZentaRa.ScheduleType.NetworkPlan_DailyByMonth:
                {
                    type = ScheduleHandle.SCHEDULE_TYPE.SCHEDULE_TYPE_NETWORKPLAN_DAILYBYMONTH;
                    break;
                }
        }
        return type;
    }
    /// <summary>
    /// Follows the same pattern for the schedule model: Designated, FullTime and ExtraSection map
    /// to named members, while Invalid and any unlisted value return -1.
    /// </summary>
    internal static ScheduleHandle.SCHEDULE_MODEL ToScheduleModel(ZentaRa.ScheduleModel m)
    {
        ScheduleHandle.SCHEDULE_MODEL model = (ScheduleHandle.SCHEDULE_MODEL)(-1);
        switch (m)
        {
            case ZentaRa.ScheduleModel.Invalid:
                {
                    model = (ScheduleHandle.SCHEDULE_MODEL)(-1);
                    break;
                }
            case ZentaRa.ScheduleModel.Designated:
                {
                    model = ScheduleHandle.SCHEDULE_MODEL.SCHEDULE_MODEL_DESIGNATED;
                    break;
                }
            case ZentaRa.ScheduleModel.FullTime:
                {
                    model = ScheduleHandle.SCHEDULE_MODEL.SCHEDULE_MODEL_FULLTIME;
                    break;
                }
            case ZentaRa.ScheduleModel.ExtraSection:
                {
                    model = ScheduleHandle.SCHEDULE_MODEL.SCHEDULE_MODEL_EXTRASECTION;
                    break;
                }
        }
        return model;
    }

    /// <summary>
    /// Passes the pointer, reinterpreted as ATL.jf*, to eji and does nothing else.
    /// </summary>
    internal static void ReleaseString(std.xi* c)
    {
        eji((ATL.jf*)c);
    }

    /// <summary>
    /// Reads an integer from appSettings. It returns defValue when keyName is null or empty, when
    /// the key is absent, or when the value does not parse as a 32-bit integer. Example: a setting
    /// of "250" returns 250, while "25x" or a missing key returns defValue.
    /// </summary>
    internal static int GetConfigInt(char* keyName, int defValue)
    {
        string str;

        int i = defValue;

        // Convert user specified key name and try to retrieve corresponding .config value.

        if (keyName != null && *(char*)keyName != '\0')
        {
            // keyName is read as a null-terminated UTF-16 string, up to its first zero character.
            string keyaux = new string(keyName);
            str = ConfigurationManager.AppSettings[keyaux];

            // Int32.TryParse sets i to 0 when it fails, so i must be reset here. Without this, an
            // unparsable setting would yield 0 instead of the default.
            if (null == str || !Int32.TryParse(str, out i))
            {
                i = defValue;
            }
        }
        return i;

    }
    /// <summary>
    /// Builds a managed ProjectChange from raw handle memory. otherPc is passed through first, and
    /// the 32-bit value at offset 4 becomes the unsigned argument. The string objects at offsets
    /// 12, 8 and 16 are converted through ejk and passed in that order.
    /// </summary>
    internal static ZentaRa.ProjectChange ToProjectChange(
        ProjectChangeHandle* pch,
        ZentaRa.ProjectChange otherPc
        )
    {
        return new ZentaRa.ProjectChange(
            otherPc,
            (uint)*(int*)((byte*)pch + 4),
            new string(ejk((ATL.ls*)(((byte*)pch) + 12))),
            new string(ejk((ATL.ls*)(((byte*)pch) + 8))),
            new string(ejk((ATL.ls*)(((byte*)pch) + 16)))
            );
    }
    /// <summary>
    /// Follows the GCHandle slot at offset 4 of the OCManager to the managed manager and asks it
    /// for the project changes of elementGID. The resulting list is handed to
    /// ProjectChangeListToSTLVector, and its pointer is returned.
    /// </summary>
    internal static std.lg* GetGIDProjectChanges(OCManager* c, uint elementGID)
    {
        return Module1.ProjectChangeListToSTLVector(GetOpConManager((nd*)((byte*)c + 4)).GetGIDProjectChanges(elementGID));
    }
    /// <summary>
    /// Returns null when the manager yields a null or empty summary list for the identifier at _id.
    /// Otherwise it allocates and fills a 24-byte block and returns it; the block is not freed
    /// here.
    /// </summary>
    internal static EASummaryHandle* GetEASummaryHandle(OCManager* c, ATL.jf* _id)
    {
        string handle;
        List<ZentaRa.EASummary> ES;
        EASummaryHandle* ESHandle;

        ESHandle = null;

        // The identifier at _id is converted through ejk into the managed string used for the
        // lookup.
        handle = new string(ejk((ATL.ls*)_id));

        // The manager is reached through the handle slot at offset 4 of c, as in
        // GetGIDProjectChanges.
        ES = GetOpConManager((nd*)((byte*)c + 4)).GetEASummariesForItem(handle, true);
        if ((null != ES) && (0 < ES.Count)) { // if all went well, there will be at least one item in the set that was returned for us.
            // The 24 bytes are used below as the slot at offset 0 passed to ejj, four floats at
            // offsets 4, 8, 12 and 16, and the list handle slot at offset 20.
            EASummaryHandle* allocated = (EASummaryHandle*)@new(24u);
            try
            {
                // If ceu throws, the raw block is freed before the exception is rethrown, so a
                // failed initialization does not leak the 24 bytes.
                ESHandle = (allocated != null) ? ceu(allocated) : null;
            }
            catch
            {
                delete((void*)allocated);
                throw;
            }

            // Runs after ceu, so ejj receives the initialized block together with the caller's
            // identifier.
            ejj((ATL.jf*)ESHandle, _id);
            // Attaches the whole summary list by retargeting the GCHandle in the slot at offset
            // 20. That slot must already hold an allocated handle when this runs.
            AssignEASummaryList((ni*)((byte*)ESHandle + 20), ES);
            // Each float field ends with the last nonzero value found for it across the list,
            // because zero values are skipped. Example: C0Plus values 0, 1.5, 0, 2.25 leave 2.25
            // at offset 4. If every C0Plus is 0, that field keeps whatever ceu stored.
            foreach (ZentaRa.EASummary ea in ES) {
                if (0 != ea.C0Plus)
                {
                    *(float*)((byte*)ESHandle + 4) = Convert.ToSingle(ea.C0Plus);
                }
                if (0 != ea.C1Plus)
                {
                    *(float*)((byte*)ESHandle + 8) = Convert.ToSingle(ea.C1Plus);
                }
                if (0 != ea.C0Minus)
                {
                    *(float*)((byte*)ESHandle + 12) = Convert.ToSingle(ea.C0Minus);
                }
                if (0 != ea.C1Minus)
                {
                    *(float*)((byte*)ESHandle + 16) = Convert.ToSingle(ea.C1Minus);
                }
            }
        }

        return ESHandle;
    }

    /// <summary>
    /// Returns true exactly when ejm returns 0 for str1 and the raw character pointer psz2.
    /// </summary>
    unsafe internal static bool StringEquals(ATL.jf* str1, char* psz2)
    {
        return ejm(str1, psz2) == 0;
    }

    /// <summary>
    /// Allocates a GCHandle with no target and stores its IntPtr in the first pointer slot of c.
    /// This must run before SetOpConManager or GetOpConManager, which cast that slot back to a
    /// GCHandle. A slot never set here does not hold a valid handle.
    /// </summary>
    internal static nd* InitOpConHandle(nd* c)
    {
        // GCHandle.Alloc(null) creates a Normal handle. The target is set later by changing
        // Target, without allocating another handle.
        IntPtr hold = (IntPtr)GCHandle.Alloc(null);
        *(void**)c = hold.ToPointer();
        return c;
    }

    /// <summary>
    /// Reuses the handle placed by InitOpConHandle. Repeated calls only change which manager that
    /// handle references; they allocate nothing.
    /// </summary>
    internal static nd* SetOpConManager(nd* c, DordeVex.OpConManager t)
    {
        GCHandle hold = (GCHandle)new IntPtr(*(void**)c);
        hold.Target = t;
        return c;
    }
    /// <summary>
    /// Returns the handle's current target cast to OpConManager. The result is null until
    /// SetOpConManager has run, and the cast throws InvalidCastException if the target is of
    /// another type.
    /// </summary>
    internal static DordeVex.OpConManager GetOpConManager(nd* c)
    {
        GCHandle held = (GCHandle)new IntPtr(*(void**)c);
        return (DordeVex.OpConManager)held.Target;
    }
    /// <summary>
    /// Gives c a new GCHandle that targets the same object as r's handle, instead of copying r's
    /// handle value. The two slots then share the calendar but not the handle, so a later
    /// AssignCalendar on c retargets only c. The old content of c's slot is overwritten without
    /// being read.
    /// </summary>
    internal static ne* CopyCalendarHandle(ne* c, ne* r)
    {
        GCHandle hold = (GCHandle)new IntPtr(*(void**)r);
        IntPtr newHold = (IntPtr)GCHandle.Alloc(hold.Target);
        *(void**)c = newHold.ToPointer();
        return c;
    }
    /// <summary>
    /// Retargets c's existing handle to t, so the slot must already hold an allocated handle, for
    /// example one made by CopyCalendarHandle.
    /// </summary>
    internal static ne* AssignCalendar(ne* c, ZentaRa.Calendar t)
    {
        GCHandle hold = (GCHandle)new IntPtr(*(void**)c);
        hold.Target = t;
        return c;
    }
    /// <summary>
    /// Puts the calendar that cfm returns for r into c's existing handle. Only the target is
    /// shared; each side keeps its own handle.
    /// </summary>
    internal static ne* AssignCalendar(ne* c, ne* r)
    {
        ZentaRa.Calendar t = cfm(r);
        GCHandle hold = (GCHandle)new IntPtr(*(void**)c);
        hold.Target = t;
        return c;
    }
    /// <summary>
    /// Copies a tariff handle the same way as CopyCalendarHandle: c gets a fresh handle to r's
    /// current target.
    /// </summary>
    internal static nf* CopyTariffHandle(nf* c, nf* r)
    {
        GCHandle hold = (GCHandle)new IntPtr(*(void**)r);
        IntPtr newHold = (IntPtr)GCHandle.Alloc(hold.Target);
        *(void**)c = newHold.ToPointer();
        return c;
    }
    /// <summary>
    /// Retargets c's existing tariff handle to t without allocating.
    /// </summary>
    internal static nf* AssignTariff(nf* c, ZentaRa.Tariff t)
    {
        GCHandle hold = (GCHandle)new IntPtr(*(void**)c);
        hold.Target = t;
        return c;
    }
    /// <summary>
    /// Puts the tariff that cfq returns for r into c's existing handle.
    /// </summary>
    internal static nf* AssignTariff(nf* c, nf* r)
    {
        ZentaRa.Tariff t = cfq(r);
        GCHandle hold = (GCHandle)new IntPtr(*(void**)c);
        hold.Target = t;
        return c;
    }
    /// <summary>
    /// Gives c a fresh handle to the schedule that r's handle targets. Later retargeting of either
    /// handle does not affect the other.
    /// </summary>
    internal static ng* CopyScheduleHandle(ng* c, ng* r)
    {
        GCHandle hold = (GCHandle)new IntPtr(*(void**)r);
        IntPtr newHold = (IntPtr)GCHandle.Alloc(hold.Target);
        *(void**)c = newHold.ToPointer();
        return c;
    }
    /// <summary>
    /// Retargets c's existing schedule handle to t.
    /// </summary>
    internal static ng* AssignSchedule(ng* c, ZentaRa.Schedule t)
    {
        GCHandle hold = (GCHandle)new IntPtr(*(void**)c);
        hold.Target = t;
        return c;
    }
    /// <summary>
    /// Puts the schedule that cfu returns for r into c's existing handle.
    /// </summary>
    internal static ng* AssignSchedule(ng* c, ng* r)
    {
        ZentaRa.Schedule t = cfu(r);
        GCHandle hold = (GCHandle)new IntPtr(*(void**)c);
        hold.Target = t;
        return c;
    }
    /// <summary>
    /// Unlike the handles above, this one is allocated already targeting t, so no separate assign
    /// step is needed after it.
    /// </summary>
    internal static nh* InitProjectChangeHandle(nh* c, ZentaRa.ProjectChange t)
    {
        IntPtr hold = (IntPtr)GCHandle.Alloc(t);
        *(void**)c = hold.ToPointer();
        return c;
    }
    /// <summary>
    /// Retargets the handle created by InitProjectChangeHandle; it does not allocate a new one.
    /// </summary>
    internal static nh* AssignProjectChange(nh* c, ZentaRa.ProjectChange t)
    {
        GCHandle hold = (GCHandle)new IntPtr(*(void**)c);
        hold.Target = t;
        return c;
    }
    /// <summary>
    /// Gives c a fresh handle to the same summary list as r. Both handles then see the same List
    /// instance, so changes to the list's contents are visible through either.
    /// </summary>
    internal static ni* CopyEASummaryListHandle(ni* c, ni* r)
    {
        GCHandle hold = (GCHandle)new IntPtr(*(void**)r);
        IntPtr newHold = (IntPtr)GCHandle.Alloc(hold.Target);
        *(void**)c = newHold.ToPointer();
        return c;
    }
    /// <summary>
    /// Retargets c's existing handle to t; GetEASummaryHandle relies on this for the slot at offset
    /// 20.
    /// </summary>
    internal static ni* AssignEASummaryList(ni* c, List<ZentaRa.EASummary> t)
    {
        GCHandle hold = (GCHandle)new IntPtr(*(void**)c);
        hold.Target = t;
        return c;
    }
    /// <summary>
    /// Puts the list that cgd returns for r into c's existing handle.
    /// </summary>
    internal static ni* AssignEASummaryList(ni* c, ni* r)
    {
        List<ZentaRa.EASummary> t = cgd(r);
        GCHandle hold = (GCHandle)new IntPtr(*(void**)c);
        hold.Target = t;
        return c;
    }
    /// <summary>
    /// Nulls the begin, end and storage-end pointers, giving a buffer with size and capacity 0. The
    /// first PushBackString then finds end equal to storage-end and calls coe before writing.
    /// </summary>
    internal static std.lc* InitStringVector(std.lc* c)
    {
        *(void**)c = null;
        *(void**)((byte*)c + 4) = null;
        *(void**)((byte*)c + 8) = null;
        return c;
    }
    /// <summary>
    /// Appends _Val in the end slot through ejh and advances the end pointer by one 4-byte slot.
    /// </summary>
    internal static void PushBackString(std.lc* c, ATL.jf* _Val)
    {
        uint uVar5 = *(uint*)((byte*)c + 4);
        // Checks whether _Val points into the buffer's own used range [begin, end). If it does,
        // the element's index is kept instead of its address, because the coe call below may move
        // the storage.
        if ((uint)_Val < uVar5 && *(uint*)c <= (uint)_Val)
        {
            // Example: begin 0x1000 and _Val 0x1008 give index 2. If the storage then starts at
            // 0x2000, the source is rebuilt as 0x2008.
            int d5 = ((int)_Val - *(int*)c) >> 2;
            // When end equals storage-end no slot is free, so coe is called with 1 before the
            // write.
            if (uVar5 == *(uint*)((byte*)c + 8))
            {
                coe(c, 1u);
            }
            // The source is rebuilt from the begin pointer read after coe, not from the old _Val.
            ATL.jf* source = (ATL.jf*)(d5 * 4 + *(int*)c);
            // The end pointer is also read after coe, so the write goes into the current storage.
            ATL.jf* pjVar3 = (ATL.jf*)*(int*)((byte*)c + 4);
            try
            {
                // ejh is only called for a non-null end slot. With a null slot nothing is written,
                // but end is still advanced.
                if (pjVar3 != null)
                {
                    ejh(pjVar3, source);
                }
            }
            catch
            {
                // If ejh throws, the two-argument delete is called with the slot address and the
                // exception is rethrown. End is not advanced, so the failed element is never
                // counted.
                delete((void*)pjVar3, (void*)pjVar3);
                throw;
            }
            *(int*)((byte*)c + 4) = *(int*)((byte*)c + 4) + 4;
        }
        else
        {
            // _Val lies outside the buffer here, so moving the storage cannot affect it and it is
            // used directly after any growth.
            if (uVar5 == *(uint*)((byte*)c + 8))
            {
                coe(c, 1u);
            }
            ATL.jf* pjVar2 = (ATL.jf*)*(int*)((byte*)c + 4);
            try
            {
                if (pjVar2 != null)
                {
                    ejh(pjVar2, _Val);
                }
            }
            catch
            {
                delete((void*)pjVar2, (void*)pjVar2);
                throw;
            }
            *(int*)((byte*)c + 4) = *(int*)((byte*)c + 4) + 4;
        }
    }
    /// <summary>
    /// Nulls the three pointers; this buffer's elements are 16-byte records rather than 4-byte
    /// slots.
    /// </summary>
    internal static std.ld* InitSystemTimeVector(std.ld* c)
    {
        *(void**)c = null;
        *(void**)((byte*)c + 4) = null;
        *(void**)((byte*)c + 8) = null;
        return c;
    }
    /// <summary>
    /// The pointer at offset 0 and the count at offset 4 are cleared before crm runs, so crm
    /// receives defined fields. crm's result then becomes the pointer at offset 0.
    /// </summary>
    internal static std.le* InitScheduleCalendarMap(std.le* c)
    {
        *(void**)c = null;
        *(int*)((byte*)c + 4) = 0;
        *(void**)c = crm((std.xp*)c);
        return c;
    }
    /// <summary>
    /// Starts the buffer empty with size and capacity 0.
    /// </summary>
    internal static std.lf* InitScheduleVector(std.lf* c)
    {
        *(void**)c = null;
        *(void**)((byte*)c + 4) = null;
        *(void**)((byte*)c + 8) = null;
        return c;
    }
    /// <summary>
    /// Appends the 4-byte pointer stored at _Val. It uses the same self-reference check as
    /// PushBackString: an address inside [begin, end) is turned into an index before coq may move
    /// the storage.
    /// </summary>
    internal static void PushBackSchedule(std.lf* c, ScheduleHandle** _Val)
    {
        uint uVar1 = *(uint*)((byte*)c + 4);
        if ((uint)_Val < uVar1 && *(uint*)c <= (uint)_Val)
        {
            int d7 = ((int)_Val - *(int*)c) >> 2;
            if (uVar1 == *(uint*)((byte*)c + 8))
            {
                coq(c, 1u);
            }
            ScheduleHandle** source = (ScheduleHandle**)(d7 * 4 + *(int*)c);
            ScheduleHandle** pvVar5 = (ScheduleHandle**)*(int*)((byte*)c + 4);
            try
            {
                // The value is copied as a raw 32-bit int, so only the pointer is duplicated, not
                // the ScheduleHandle it refers to.
                if (pvVar5 != null)
                {
                    *(int*)pvVar5 = *(int*)source;
                }
            }
            catch
            {
                delete((void*)pvVar5, (void*)pvVar5);
                throw;
            }
            *(int*)((byte*)c + 4) = *(int*)((byte*)c + 4) + 4;
        }
        else
        {
            // Outside-range path: growth through coq comes first, then *_Val is copied straight
            // into the end slot.
            if (uVar1 == *(uint*)((byte*)c + 8))
            {
                coq(c, 1u);
            }
            ScheduleHandle** pvVar7 = (ScheduleHandle**)*(int*)((byte*)c + 4);
            if (pvVar7 != null)
            {
                *(int*)pvVar7 = *(int*)_Val;
            }
            *(int*)((byte*)c + 4) = *(int*)((byte*)c + 4) + 4;
        }
    }
    /// <summary>
    /// Starts the buffer empty with size and capacity 0.
    /// </summary>
    internal static std.lg* InitProjectChangeVector(std.lg* c)
    {
        *(void**)c = null;
        *(void**)((byte*)c + 4) = null;
        *(void**)((byte*)c + 8) = null;
        return c;
    }

    /// <summary>
    /// Works like PushBackSchedule for ProjectChangeHandle pointers, with cou used for growth.
    /// </summary>
    internal static void PushBackProjectChange(std.lg* c, ProjectChangeHandle** _Val)
    {
        uint uVar1 = *(uint*)((byte*)c + 4);
        if ((uint)_Val < uVar1 && *(uint*)c <= (uint)_Val)
        {
            int d8 = ((int)_Val - *(int*)c) >> 2;
            if (uVar1 == *(uint*)((byte*)c + 8))
            {
                cou(c, 1u);
            }
            ProjectChangeHandle** source = (ProjectChangeHandle**)(d8 * 4 + *(int*)c);
            ProjectChangeHandle** pvVar5 = (ProjectChangeHandle**)*(int*)((byte*)c + 4);
            try
            {
                if (pvVar5 != null)
                {
                    *(int*)pvVar5 = *(int*)source;
                }
            }
            catch
            {
                delete((void*)pvVar5, (void*)pvVar5);
                throw;
            }
            *(int*)((byte*)c + 4) = *(int*)((byte*)c + 4) + 4;
        }
        else
        {
            if (uVar1 == *(uint*)((byte*)c + 8))
            {
                cou(c, 1u);
            }
            // This path has no try block. Only the pointer value at _Val is copied into the
            // current end slot before end advances.
            ProjectChangeHandle** pvVar6 = (ProjectChangeHandle**)*(int*)((byte*)c + 4);
            if (pvVar6 != null)
            {
                *(int*)pvVar6 = *(int*)_Val;
            }
            *(int*)((byte*)c + 4) = *(int*)((byte*)c + 4) + 4;
        }
    }

    /// <summary>
    /// Returns true when _Ptr lies in [begin, end). Example: with begin 0x1000 and end 0x1010,
    /// 0x100C is inside and 0x1010 is not. The comparisons use uint, so addresses are treated as
    /// 32-bit.
    /// </summary>
    internal static bool StringVectorContains(std.lc* c, ATL.jf* _Ptr)
    {
        return (uint)_Ptr < *(uint*)((byte*)c + 4) && *(uint*)c <= (uint)_Ptr;
    }
    /// <summary>
    /// No-op: the range arguments are ignored and nothing is tracked.
    /// </summary>
    internal static void OrphanStringRange(std.lc* c, ATL.jf* A_0, ATL.jf* A_1)
    {
        return;
    }
    /// <summary>
    /// Nulls the three pointer slots; the allocator argument is not read.
    /// </summary>
    internal static std.nz* InitStringVectorStorage(std.nz* c, std.os* A_0)
    {
        *(void**)c = null;
        *(void**)((byte*)c + 4) = null;
        *(void**)((byte*)c + 8) = null;
        return c;
    }
    /// <summary>
    /// Uses the same half-open range test over the buffer of 16-byte records.
    /// </summary>
    internal static bool SystemTimeVectorContains(std.ld* c, _SYSTEMTIME* _Ptr)
    {
        return (uint)_Ptr < *(uint*)((byte*)c + 4) && *(uint*)c <= (uint)_Ptr;
    }
    /// <summary>
    /// No-op; both range pointers are ignored.
    /// </summary>
    internal static void OrphanSystemTimeRange(std.ld* c, _SYSTEMTIME* A_0, _SYSTEMTIME* A_1)
    {
        return;
    }
    /// <summary>
    /// Nulls the three pointer slots; A_0 is not read.
    /// </summary>
    internal static std.od* InitSystemTimeVectorStorage(std.od* c, std.ot* A_0)
    {
        *(void**)c = null;
        *(void**)((byte*)c + 4) = null;
        *(void**)((byte*)c + 8) = null;
        return c;
    }
    /// <summary>
    /// Clears the slots at offsets 0 and 4, then stores crm's result at offset 0. _Parg and _Al are
    /// not read.
    /// </summary>
    internal static std.nj* InitScheduleCalendarTree(std.nj* c, std.xj* _Parg, std.xk* _Al)
    {
        *(void**)c = null;
        *(void**)((byte*)c + 4) = null;
        *(void**)c = crm((std.xp*)c);
        return c;
    }

    /// <summary>
    /// Returns c unchanged, since there is no state to set up.
    /// </summary>
    internal static std.xk* InitMapTraits(std.xk* c)
    {
        return c;
    }
    /// <summary>
    /// Uses the same half-open [begin, end) address test as StringVectorContains.
    /// </summary>
    internal static bool ScheduleVectorContains(std.lf* c, ScheduleHandle** _Ptr)
    {
        return (uint)_Ptr < *(uint*)((byte*)c + 4) && *(uint*)c <= (uint)_Ptr;
    }

    internal static void OrphanScheduleRange(std.lf* c, ScheduleHandle** A_0, ScheduleHandle** A_1)
    {
        return;
    }
    /// <summary>
    /// Nulls the three pointer slots; A_0 is not read.
    /// </summary>
    internal static std.oi* InitScheduleVectorStorage(std.oi* c, std.ou* A_0)
    {
        *(void**)c = null;
        *(void**)((byte*)c + 4) = null;
        *(void**)((byte*)c + 8) = null;
        return c;
    }
    internal static bool ProjectChangeVectorContains(std.lg* c, ProjectChangeHandle** _Ptr)
    {
        return (uint)_Ptr < *(uint*)((byte*)c + 4) && *(uint*)c <= (uint)_Ptr;
    }

    internal static void OrphanProjectChangeRange(std.lg* c, ProjectChangeHandle** A_0, ProjectChangeHandle** A_1)
    {
        return;
    }

    internal static std.om* InitProjectChangeVectorStorage(std.om* c, std.ov* A_0)
    {
        *(void**)c = null;
        *(void**)((byte*)c + 4) = null;
        *(void**)((byte*)c + 8) = null;
        return c;
    }
    /// <summary>
    /// Frees the block pointed to by the slot at offset 0. The slot itself is not cleared, so it
    /// must not be freed again.
    /// </summary>
    internal static void FreeTreeValueHead(std.xl* c)
    {
        delete(*(void**)c);
    }
    internal static void FreeTreeNodesHead(std.xm* c)
    {
        delete(*(void**)c);
    }

    /// <summary>
    /// Counts free slots after the end as (storage-end - end) &gt;&gt; 2. Example: end 0x1010 and
    /// storage-end 0x1020 leave 4 slots.
    /// </summary>
    internal static uint StringVectorUnusedCapacity(std.lc* c)
    {
        return (uint)((((byte*)*(std.lc**)((byte*)c + 8)) - ((byte*)*(std.lc**)((byte*)c + 4))) >> 2);
    }
    /// <summary>
    /// Counts used slots as (end - begin) &gt;&gt; 2. Example: 0x1000 to 0x100C gives 3.
    /// </summary>
    internal static uint StringVectorSize(std.lc* c)
    {
        return (uint)((std.lc*)((byte*)*(std.lc**)((byte*)c + 4) - ((byte*)*(std.lc**)c) >> 2));
    }
    /// <summary>
    /// 1073741823 is 2^30 - 1, the largest count whose byte size (count × 4) fits in a 32-bit
    /// unsigned value.
    /// </summary>
    internal static uint StringVectorMaxSize(std.lc* c)
    {
        return 1073741823; // 1073741823
    }
    /// <summary>
    /// Chooses a new capacity: the current capacity plus half of it, raised to _Count if that is
    /// smaller. Example: capacity 10 gives 15, and a request for 20 then returns 20. Capacity 0 or
    /// 1 gives 0 or 1, so _Count decides.
    /// </summary>
    internal static uint StringVectorGrowTo(std.lc* c, uint _Count)
    {
        uint d;
        uint uVar2;

        uVar2 = (uint)(((byte*)*(void**)((byte*)c + 8) - ((byte*)*(void**)c) >> 2));
        uint d3 = uVar2 >> 1;
        // Written as max - half < capacity rather than capacity + half > max, so the test cannot
        // wrap in 32-bit arithmetic. When growth would pass the cap, d becomes 0 and the check
        // below replaces it with _Count.
        if (1073741823u - d3 < uVar2)
        {
            d = 0;
        }
        else
        {
            d = uVar2 + d3;
        }
        if (d < _Count)
        {
            d = _Count;
        }
        return d;
    }
    internal static std.xn* InitStringVectorValue(std.xn* c)
    {
        *(std.lc**)c = null;
        *(void**)((byte*)c + 4) = null;
        *(void**)((byte*)c + 8) = null;
        return c;
    }
    /// <summary>
    /// Uses a shift of 4 for 16-byte records. Example: 0x40 free bytes give 4 records.
    /// </summary>
    internal static uint SystemTimeVectorUnusedCapacity(std.ld* c)
    {
        return (uint)((((byte*)*(void**)((byte*)c + 8)) - ((byte*)*(void**)((byte*)c + 4))) >> 4);
    }
    internal static uint SystemTimeVectorSize(std.ld* c)
    {
        return (uint)((std.ld*)((byte*)*(void**)((byte*)c + 4) - ((byte*)*(void**)c) >> 4));
    }
    /// <summary>
    /// 268435455 is 2^28 - 1, so count × 16 still fits in 32 bits.
    /// </summary>
    internal static uint SystemTimeVectorMaxSize(std.ld* c)
    {
        return 268435455;
    }
    /// <summary>
    /// Uses the same 1.5× growth rule with the 2^28 - 1 cap. Example: capacity 8 gives 12.
    /// </summary>
    internal static uint SystemTimeVectorGrowTo(std.ld* c, uint _Count)
    {
        uint d;
        uint uVar2;

        uVar2 = (uint)((((byte*)*(void**)((byte*)c + 8)) - ((byte*)*(void**)c)) >> 4);
        uint d3 = uVar2 >> 1;
        if (268435455u - d3 < uVar2)
        {
            d = 0;
        }
        else
        {
            d = uVar2 + d3;
        }
        if (d < _Count)
        {
            d = _Count;
        }
        return d;
    }
    internal static std.xo* InitMapValue(std.xo* c)
    {
        *(std.le**)c = null;
        *(void**)((byte*)c + 4) = null;
        *(void**)((byte*)c + 8) = null;
        return c;
    }
    /// <summary>
    /// Clears both slots, then stores crm's result at offset 0; the second and third arguments are
    /// not read.
    /// </summary>
    internal static std.xl* InitTreeValue(std.xl* c, std.xj* __unnamed000, std.xk* _Al)
    {
        *(std.le**)c = null;
        *(void**)((byte*)c + 4) = null;
        *(void**)c = crm((std.xp*)c);
        return c;
    }
    internal static void FreeTreeAllocatorHead(std.xp* c)
    {
        delete(*(void**)c);
    }
    /// <summary>
    /// Counts free 4-byte slots as (storage-end - end) &gt;&gt; 2.
    /// </summary>
    internal static uint ScheduleVectorUnusedCapacity(std.lf* c)
    {
        return (uint)((((byte*)*(std.lf**)((byte*)c + 8)) - ((byte*)*(std.lf**)((byte*)c + 4))) >> 2);
    }
    internal static uint ScheduleVectorSize(std.lf* c)
    {
        return (uint)((std.lf*)((byte*)*(std.lf**)((byte*)c + 4) - ((byte*)*(std.lf**)c) >> 2));
    }
    internal static uint ScheduleVectorMaxSize(std.lf* c)
    {
        return 1073741823; // 1073741823
    }
    /// <summary>
    /// Uses the same 1.5× growth as StringVectorGrowTo, capped at 2^30 - 1, with _Count as the
    /// floor.
    /// </summary>
    internal static uint ScheduleVectorGrowTo(std.lf* c, uint _Count)
    {
        uint d;
        uint uVar2;

        uVar2 = (uint)(((byte*)*(void**)((byte*)c + 8) - ((byte*)*(void**)c) >> 2));
        uint d3 = uVar2 >> 1;
        if (1073741823u - d3 < uVar2)
        {
            d = 0;
        }
        else
        {
            d = uVar2 + d3;
        }
        if (d < _Count)
        {
            d = _Count;
        }
        return d;
    }
    internal static std.xq* InitScheduleVectorValue(std.xq* c)
    {
        *(std.lf**)c = null;
        *(void**)((byte*)c + 4) = null;
        *(void**)((byte*)c + 8) = null;
        return c;
    }
    internal static uint ProjectChangeVectorUnusedCapacity(std.lg* c)
    {
        return (uint)((((byte*)*(void**)((byte*)c + 8)) - ((byte*)*(void**)((byte*)c + 4))) >> 2);
    }
    internal static uint ProjectChangeVectorSize(std.lg* c)
    {
        return (uint)((std.lg*)((byte*)*(std.lg**)((byte*)c + 4) - ((byte*)*(std.lg**)c) >> 2));
    }
    internal static uint ProjectChangeVectorMaxSize(std.lg* c)
    {
        return 1073741823; // 1073741823
    }
    /// <summary>
    /// Applies the same growth rule to the project-change buffer.
    /// </summary>
    internal static uint ProjectChangeVectorGrowTo(std.lg* c, uint _Count)
    {
        uint d;
        uint uVar2;

        uVar2 = (uint)(((byte*)*(void**)((byte*)c + 8) - ((byte*)*(void**)c) >> 2));
        uint d3 = uVar2 >> 1;
        if (1073741823u - d3 < uVar2)
        {
            d = 0;
        }
        else
        {
            d = uVar2 + d3;
        }
        if (d < _Count)
        {
            d = _Count;
        }
        return d;
    }
    internal static std.xr* InitProjectChangeVectorValue(std.xr* c)
    {
        *(std.lg**)c = null;
        *(void**)((byte*)c + 4) = null;
        *(void**)((byte*)c + 8) = null;
        return c;
    }
    /// <summary>
    /// Total slots are (storage-end - begin) &gt;&gt; 2, used or not. GrowTo computes its current
    /// capacity from this same difference.
    /// </summary>
    internal static uint StringVectorCapacity(std.lc* c)
    {
        return (uint)((((byte*)*(std.lc**)((byte*)c + 8)) - ((byte*)*(std.lc**)c)) >> 2);
    }
    /// <summary>
    /// Returns null without allocating for a count of 0. A count above 2^30 - 1 would overflow
    /// _Count &lt;&lt; 2 in 32 bits, so it leads, like a failed new, to eir() and a null return.
    /// </summary>
    internal static ATL.jf* AllocateStrings(std.oa* c, uint _Count)
    {
        void* returnValue = null;
        if (_Count != 0)
        {
            if ((1073741823 < _Count) || ((returnValue = @new(_Count << 2)) == null))
            {
                eir();
                return null;
            }
        }
        return (ATL.jf*)returnValue;
    }
    internal static uint StringAllocatorMaxSize(std.oa* c)
    {
        return 1073741823; // 1073741823
    }
    internal static uint SystemTimeVectorCapacity(std.ld* c)
    {
        return (uint)((((byte*)*(void**)((byte*)c + 8)) - ((byte*)*(void**)c)) >> 4);
    }
    /// <summary>
    /// Allocates 16 bytes per record, capped at 2^28 - 1 so that _Count * 16 cannot wrap.
    /// </summary>
    internal static _SYSTEMTIME* AllocateSystemTimes(std.oe* c, uint _Count)
    {
        void* returnValue = null;
        if (_Count != 0)
        {
            if ((268435455 < _Count) || ((returnValue = @new(_Count * 16u)) == null))
            {
                eir();
                return null;
            }
        }
        return (_SYSTEMTIME*)returnValue;
    }
    internal static uint SystemTimeAllocatorMaxSize(std.oe* c)
    {
        return 268435455;
    }
    /// <summary>
    /// Clears both slots, then stores crm's result at offset 0; _Al is not read.
    /// </summary>
    internal static std.xm* InitTreeNodes(std.xm* c, std.xk* _Al)
    {
        *(void**)c = null;
        *(void**)((byte*)c + 4) = null;
        *(void**)c = crm((std.xp*)c);
        return c;
    }
    /// <summary>
    /// Frees _Pnode; c is not read.
    /// </summary>
    internal static void FreeTreeNode(std.xp* c, std.nt* _Pnode)
    {
        delete((void*)_Pnode);
    }
    internal static uint ScheduleVectorCapacity(std.lf* c)
    {
        return (uint)((((byte*)*(std.lf**)((byte*)c + 8)) - ((byte*)*(std.lf**)c)) >> 2);
    }
    /// <summary>
    /// Follows the same rules as AllocateStrings: 0 gives null with no allocation, and an oversize
    /// count or a failed new calls eir().
    /// </summary>
    internal static ScheduleHandle** AllocateSchedules(std.oj* c, uint _Count)
    {
        void* returnValue = null;
        if (_Count != 0)
        {
            if ((1073741823 < _Count) || ((returnValue = @new(_Count << 2)) == null))
            {
                eir();
                return null;
            }
        }
        return (ScheduleHandle**)returnValue;
    }
    internal static uint ScheduleAllocatorMaxSize(std.oj* c)
    {
        return 1073741823; // 1073741823
    }
    internal static uint ProjectChangeVectorCapacity(std.lg* c)
    {
        return (uint)((((byte*)*(std.lg**)((byte*)c + 8)) - ((byte*)*(std.lg**)c)) >> 2);
    }
    /// <summary>
    /// Follows the same allocation rules for 4-byte project-change pointer slots.
    /// </summary>
    internal static ProjectChangeHandle** AllocateProjectChanges(std.oo* c, uint _Count)
    {
        void* returnValue = null;
        if (_Count != 0)
        {
            if ((1073741823 < _Count) || ((returnValue = @new(_Count << 2)) == null))
            {
                eir();
                return null;
            }
        }
        return (ProjectChangeHandle**)returnValue;
    }
    internal static uint ProjectChangeAllocatorMaxSize(std.oo* c)
    {
        return 1073741823; // 1073741823
    }
    internal static ATL.jf* AllocateStringValues(std.os* c, uint _Count)
    {
        void* returnValue = null;
        if (_Count != 0)
        {
            if ((1073741823 < _Count) || ((returnValue = @new(_Count << 2)) == null))
            {
                eir();
                return null;
            }
        }
        return (ATL.jf*)returnValue;
    }
    internal static uint StringValueAllocatorMaxSize(std.os* _Al)
    {
        return 1073741823; // 1073741823
    }
    internal static _SYSTEMTIME* AllocateSystemTimeValues(std.ot* c, uint _Count)
    {
        void* returnValue = null;
        if (_Count != 0)
        {
            if ((268435455 < _Count) || ((returnValue = @new(_Count * 16u)) == null))
            {
                eir();
                return null;
            }
        }
        return (_SYSTEMTIME*)returnValue;
    }
    internal static uint SystemTimeValueAllocatorMaxSize(std.ot* _Al)
    {
        return 268435455;
    }
    /// <summary>
    /// Here crm receives c itself; its result replaces the cleared pointer at offset 0.
    /// </summary>
    internal static std.xp* InitTreeAllocator(std.xp* c, std.xk* A_0)
    {
        *(void**)c = null;
        *(void**)((byte*)c + 4) = null;
        *(void**)c = crm(c);
        return c;
    }
    /// <summary>
    /// Returns d unchanged; c is not read.
    /// </summary>
    internal static std.xs* RebindTreeAllocator(std.xp* c, std.xs* d)
    {
        return d;
    }
    /// <summary>
    /// Frees the single node at _Ptr; _Count is ignored.
    /// </summary>
    internal static void DeallocateTreeNode(std.xs* c, std.nt* _Ptr, uint _Count)
    {
        delete((void*)_Ptr);
    }
    /// <summary>
    /// Follows the same allocation rules as AllocateSchedules.
    /// </summary>
    internal static ScheduleHandle** AllocateScheduleValues(std.ou* c, uint _Count)
    {
        void* returnValue = null;
        if (_Count != 0)
        {
            if ((1073741823 < _Count) || ((returnValue = @new(_Count << 2)) == null))
            {
                eir();
                return null;
            }
        }
        return (ScheduleHandle**)returnValue;

    }
    internal static uint ScheduleValueAllocatorMaxSize(std.ou* _Al)
    {
        return 1073741823; // 1073741823
    }
    internal static ProjectChangeHandle** AllocateProjectChangeValues(std.ov* c, uint _Count)
    {
        void* returnValue = null;
        if (_Count != 0)
        {
            if ((1073741823 < _Count) || ((returnValue = @new(_Count << 2)) == null))
            {
                eir();
                return null;
            }
        }
        return (ProjectChangeHandle**)returnValue;
    }
    internal static uint ProjectChangeValueAllocatorMaxSize(std.ov* _Al)
    {
        return 1073741823; // 1073741823
    }
    internal static uint StringValueMaxSize(std.os* c)
    {
        return 1073741823;
    }
    internal static uint SystemTimeValueMaxSize(std.ot* c)
    {
        return 268435455;
    }
    /// <summary>
    /// Frees a chain of nodes. A node whose byte at offset 13 is nonzero ends the walk and is not
    /// freed. For each other node, the branch under the pointer at offset 8 is freed by recursion,
    /// eji is applied to the data at offset 16, and the node is deleted. The walk then moves to the
    /// node at offset 0, so recursion depth grows only along the offset-8 side.
    /// </summary>
    internal static void EraseTree(std.nj* c, std.nt* _Rootnode)
    {
        std.nt* d = _Rootnode;
        if (*(sbyte*)((byte*)_Rootnode + 13) == 0)
        {
            do
            {
                EraseTree(c, *(std.nt**)((byte*)d + 8));
                // The next node is read before the current one is deleted, because the node's
                // memory cannot be read after delete.
                d = *(std.nt**)d;
                std.nl* d3 = (std.nl*)((byte*)_Rootnode + 16);
                eji((ATL.jf*)d3);
                delete((void*)_Rootnode);
                _Rootnode = d;
            } while (*(sbyte*)((byte*)d + 13) == 0);
        }
    }
    internal static std.nt** TreeRoot(std.nj* c)
    {
        // The tree root is held at offset 4 of the head node that the pointer at offset 0 refers
        // to.
        return (std.nt**)((byte*)*(void**)c + 4);
    }

}
