/*
 * Bridges native memory and managed objects, and wraps SQL Server database checks and detaches.
 * Native slots hold a 64-bit GCHandle value: an Alloc method creates a handle with no target,
 * Store sets the target, Load or Read returns it, and Free releases it and zeros the slot, so
 * Alloc comes first and Free last. The Dispose helpers run a per-type cleanup and free the block
 * only when bit 0 of flags is set. The SQL helpers reach a server either directly through
 * SqlClient or through an ODBC DSN. The cable helpers turn a kind and group into a bit mask that
 * is tested or cleared on the cable's native records.
 */
#define DEBUG

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security;
using Microsoft.Win32;

using MelraTo;

internal partial class Module1
{
    /// <summary>
    /// Treats the first 8 bytes at ptr as a GCHandle and returns its target; the cast throws
    /// InvalidCastException if the handle holds an object of another type.
    /// </summary>
    [SecuritySafeCritical]
    unsafe internal static FenbeRex.cOi.HandleTarget ResolveHandleTarget(FenbeRex.HandleSlot2* ptr)
    {
        IntPtr sourceRef = new System.IntPtr(*(long*)ptr);
        GCHandle sourceGch = (GCHandle)sourceRef;
        return (FenbeRex.cOi.HandleTarget)sourceGch.Target;
    }

    unsafe internal static int InvokeOnGrid(FenbeRex.Block216Slot2* ptr, uint message, FenbeRex.Descriptor* descriptor, FenbeRex.EtapNativeHandle* handle, int flags)
    {
        // Forwards every argument to a, inserting the MotorThermalCurvePointsGrid type as the
        // second argument.
        return a(ptr, typeof(MotorThermalCurvePointsGrid), message, descriptor, handle, flags);
    }

    unsafe internal static void* DisposeNativeObject(FenbeRex.NativeDisposable* ptr, uint flags)
    {
        // Cleanup runs first so the object is torn down before its memory may be released. Bit 0
        // of flags decides whether delete also frees the block. The same address is returned
        // either way, so callers must not use it after passing 1.
        cqnd(ptr);
        if ((flags & 1) != 0U)
        {
            delete((void*)ptr);
        }
        return (void*)ptr;
    }

    unsafe internal static uint FormatMessage(
        uint dwFlags, void* lpSource, uint dwMessageId, uint dwLanguageId,
        char *lpBuffer, uint nSize, sbyte** Arguments)
    {
        // Passes every argument through to FormatMessageW unchanged and returns its result.
        return FormatMessageW(dwFlags, lpSource, dwMessageId, dwLanguageId,
               lpBuffer, nSize, Arguments);
    }

    unsafe internal static int CopyFile(char* lpExistingFileName, char* lpNewFileName, int bFailIfExists)
    {
        // Forwards to CopyFileW; a nonzero bFailIfExists makes the copy fail when the destination
        // already exists, and a nonzero return means success.
        return CopyFileW(lpExistingFileName, lpNewFileName, bFailIfExists);
    }

    unsafe internal static void ClearNativeBuffer(FenbeRex.NativeBuffer* buffer)
    {
        // Passes 0 and -1 as the two range arguments of cqyl.
        cqyl(buffer, 0L, -1L);
    }

    unsafe internal static void ResetSessionState()
    {
        // cxyg runs before gxn is set, so gxn only becomes true after that call returns without
        // throwing.
        cxyg();
        gxn = true;
    }

    unsafe internal static void UnlockWindowUpdate(FenbeRex.EtapNativeHandle* window)
    {
        // Passing 0 to LockWindowUpdate releases whichever window is currently locked, so the
        // window argument does not choose which one is released.
        LockWindowUpdate(0L);
    }

    internal static void ResetPrimaryCursor()
    {
        // Restores arrt from arwh; the other Reset methods that have no native calls below copy
        // one static field into another in the same way.
        arrt = arwh;
    }

    internal static void ResetSecondaryCursor()
    {
        aroh = arvj;
    }

    unsafe internal static void CaptureLongValue()
    {
        // Reads a 64-bit value from the address held in cnuw, so cnuw must point at readable
        // memory when this runs.
        ashl = *(long*)cnuw;
    }

    unsafe internal static void ReleaseComObject(FenbeRex.ComObjectRef* ptr)
    {
        // Views the pointer as a NativeEntry and releases it through FreeEn, as
        // ReleaseNativeStream and DisposeNativeStream also do.
        FreeEn((FenbeRex.NativeEntry*)ptr);
    }

    unsafe internal static void ReleaseComStruct(FenbeRex.ComStruct* ptr)
    {
        cqvp((FenbeRex.ComStructBase*)ptr);
    }

    unsafe internal static void* DisposeNativeTimer(FenbeRex.NativeTimer* ptr, uint flags)
    {
        // Same dispose pattern as DisposeNativeObject, with crbg as the cleanup step.
        crbg(ptr);
        if ((flags & 1) != 0U)
        {
            delete((void*)ptr);
        }
        return (void*)ptr;
    }

    unsafe internal static void* DisposeNativeList(FenbeRex.NativeList2* ptr, uint flags)
    {
        cqtz(ptr);
        if ((flags & 1) != 0U)
        {
            delete((void*)ptr);
        }
        return (void*)ptr;
    }

    unsafe internal static void* DisposeNativeSet(FenbeRex.NativeSet* ptr, uint flags)
    {
        cqxa(ptr);
        if ((flags & 1) != 0U)
        {
            delete((void*)ptr);
        }
        return (void*)ptr;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    unsafe internal static bool TryGetNativeNode(FenbeRex.NativeEntry* entry, char* name)
    {
        int num;
        // Any nonzero result from coxq maps to true; the U1 marshalling returns the bool to native
        // callers as a single byte.
        if (coxq(entry, name) == 0)
            num = 0;
        else
            num = 1;
        return (byte)num != 0;
    }

    [DebuggerStepThrough]
    [SecuritySafeCritical]
    unsafe internal static FenbeRex.GcHandleSlot* AllocGcHandleSlot(
        FenbeRex.GcHandleSlot* ptr)
    {
        // Allocates a normal GCHandle with no target and writes its 64-bit value into the slot.
        // StoreCableManager later sets the target, and FreeGcHandleSlot must release the handle,
        // or it stays allocated.
        IntPtr value = (IntPtr)GCHandle.Alloc(null);
        *(long*)ptr = (long)value.ToPointer();
        return ptr;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    unsafe internal static void FreeGcHandleSlot(FenbeRex.GcHandleSlot* ptr)
    {
        // Frees the handle and then zeros the slot, so the slot no longer holds a released handle
        // value. A second call without a new Alloc converts 0 to a GCHandle, which throws.
        IntPtr handle = new System.IntPtr(*(long*)ptr);
        GCHandle gch = (GCHandle)handle;
        gch.Free();
        *(long*)ptr = 0;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    unsafe internal static FenbeRex.GcHandleSlot* StoreCableManager(
        FenbeRex.GcHandleSlot* ptr, DALVIVAN.CableManagerDlg value)
    {
        // Replaces the target of the existing handle in place and leaves the slot value unchanged,
        // so the slot must already hold a handle from AllocGcHandleSlot.
        IntPtr sourceRef = new System.IntPtr(*(long*)ptr);
        GCHandle dstGch = (GCHandle)sourceRef;
        dstGch.Target = value;
        return ptr;
    }

    [SecuritySafeCritical]
    unsafe internal static DALVIVAN.CableManagerDlg LoadCableManager(
        FenbeRex.GcHandleSlot* ptr)
    {
        // Returns null if nothing was stored since allocation, because the handle was created with
        // a null target.
        IntPtr sourceRef = new System.IntPtr(*(long*)ptr);
        GCHandle sourceGch = (GCHandle)sourceRef;
        return (DALVIVAN.CableManagerDlg)sourceGch.Target;
    }

    unsafe internal static void FinishFrameA(FenbeRex.NativeFrameA* ptr)
    {
        // Both FinishFrameA and FinishFrameB view their argument as NativeFrameBase2 and hand it
        // to cqwj.
        cqwj((FenbeRex.NativeFrameBase2*)ptr);
    }

    unsafe internal static void FinishFrameB(FenbeRex.NativeFrameB* ptr)
    {
        cqwj((FenbeRex.NativeFrameBase2*)ptr);
    }

    unsafe internal static void* DisposeNativeStream(FenbeRex.NativeBlockSlot* ptr, uint flags)
    {
        // Here the cleanup step is FreeEn, the same call ReleaseNativeStream makes without the
        // optional delete.
        FreeEn((FenbeRex.NativeEntry*)ptr);
        if ((flags & 1) != 0U)
        {
            delete((void*)ptr);
        }
        return (void*)ptr;
    }

    unsafe internal static void ReleaseNativeStream(FenbeRex.NativeBlockSlot* ptr)
    {
        FreeEn((FenbeRex.NativeEntry*)ptr);
    }

    unsafe internal static void* DisposeNativeQueue(FenbeRex.ElementRefZK* ptr, uint flags)
    {
        cqol(ptr);
        if ((flags & 1) != 0U)
        {
            delete((void*)ptr);
        }
        return (void*)ptr;
    }

    unsafe internal static void* DisposeNativeTree(FenbeRex.ArrayBaseBte* ptr, uint flags)
    {
        cqwe(ptr);
        if ((flags & 1) != 0U)
        {
            delete((void*)ptr);
        }
        return (void*)ptr;
    }

    unsafe internal static void ResetSessionFlags()
    {
        // Same steps as ResetSessionState: cxyg runs, then gxn is set to true.
        cxyg();
        gxn = true;
    }

    internal static void ResetGridCursor()
    {
        asxy = atbz;
    }

    internal static void ResetGridAnchor()
    {
        asvq = atbb;
    }

    unsafe internal static void CaptureGridOffset()
    {
        atlh = *(long*)cnuw;
    }

    unsafe internal static void TouchRecord(FenbeRex.NativeRecord3* ptr)
    {
    }

    unsafe internal static FenbeRex.NativeRecordRef2* CreateNativeRecord(FenbeRex.NativeRecordSource* source)
    {
        // Allocates 48 bytes and builds a record in them through a. If @new returns null, the
        // method returns null without calling a.
        FenbeRex.NativeRecord3* memory = (FenbeRex.NativeRecord3*)@new(48ul);
        FenbeRex.NativeRecord3* record;
        bool constructed = false;
        try
        {
            if (memory != null)
            {
                record = a(memory, source);
            }
            else
            {
                record = null;
            }
            // constructed is set only after a returns. If a throws, the finally block deletes the
            // raw memory and the exception still propagates. On success the caller owns the
            // record.
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)memory);
            }
        }
        return (FenbeRex.NativeRecordRef2*)record;
    }

    [SecuritySafeCritical]
    [DebuggerStepThrough]
    unsafe internal static FenbeRex.OutageListSlot* AllocOutageSlot(
        FenbeRex.OutageListSlot* ptr)
    {
        // Same handle-slot scheme as the GcHandleSlot methods, here holding an outage list.
        IntPtr value = (IntPtr)GCHandle.Alloc(null);
        *(long*)ptr = (long)value.ToPointer();
        return ptr;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    unsafe internal static void FreeOutageSlot(
        FenbeRex.OutageListSlot* ptr)
    {
        IntPtr handle = new System.IntPtr(*(long*)ptr);
        GCHandle gch = (GCHandle)handle;
        gch.Free();
        *(long*)ptr = 0;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    unsafe internal static FenbeRex.OutageListSlot* StoreOutageList(
        FenbeRex.OutageListSlot* ptr,
        MelteRix.COutageList value)
    {
        IntPtr sourceRef = new System.IntPtr(*(long*)ptr);
        GCHandle dstGch = (GCHandle)sourceRef;
        dstGch.Target = value;
        return ptr;
    }

    [SecuritySafeCritical]
    unsafe internal static MelteRix.COutageList LoadOutageList(
        FenbeRex.OutageListSlot* ptr)
    {
        IntPtr sourceRef = new System.IntPtr(*(long*)ptr);
        GCHandle sourceGch = (GCHandle)sourceRef;
        return (MelteRix.COutageList)sourceGch.Target;
    }

    [SecuritySafeCritical]
    unsafe internal static MelteRix.COutageList ReadOutageList(
        FenbeRex.OutageListSlot* ptr)
    {
        // Same steps as LoadOutageList; both return the handle's current target, or null before
        // anything was stored.
        IntPtr sourceRef = new System.IntPtr(*(long*)ptr);
        GCHandle sourceGch = (GCHandle)sourceRef;
        return (MelteRix.COutageList)sourceGch.Target;
    }

    [DebuggerStepThrough]
    [SecuritySafeCritical]
    unsafe internal static FenbeRex.AnalyzerSlot* AllocAnalyzerSlot(
        FenbeRex.AnalyzerSlot* ptr)
    {
        // Slot for an analyzer object, used in this order: AllocAnalyzerSlot, then StoreAnalyzer,
        // then LoadAnalyzer or ReadAnalyzer, then FreeAnalyzerSlot.
        IntPtr value = (IntPtr)GCHandle.Alloc(null);
        *(long*)ptr = (long)value.ToPointer();
        return ptr;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    unsafe internal static void FreeAnalyzerSlot(
        FenbeRex.AnalyzerSlot* ptr)
    {
        IntPtr handle = new System.IntPtr(*(long*)ptr);
        GCHandle gch = (GCHandle)handle;
        gch.Free();
        *(long*)ptr = 0;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    unsafe internal static FenbeRex.AnalyzerSlot* StoreAnalyzer(
        FenbeRex.AnalyzerSlot* ptr,
        MelteRix.CCAReportAnalyzer value)
    {
        IntPtr sourceRef = new System.IntPtr(*(long*)ptr);
        GCHandle dstGch = (GCHandle)sourceRef;
        dstGch.Target = value;
        return ptr;
    }

    [SecuritySafeCritical]
    unsafe internal static MelteRix.CCAReportAnalyzer LoadAnalyzer(
        FenbeRex.AnalyzerSlot* ptr)
    {
        IntPtr sourceRef = new System.IntPtr(*(long*)ptr);
        GCHandle sourceGch = (GCHandle)sourceRef;
        return (MelteRix.CCAReportAnalyzer)sourceGch.Target;
    }

    [SecuritySafeCritical]
    unsafe internal static MelteRix.CCAReportAnalyzer ReadAnalyzer(
        FenbeRex.AnalyzerSlot* ptr)
    {
        IntPtr sourceRef = new System.IntPtr(*(long*)ptr);
        GCHandle sourceGch = (GCHandle)sourceRef;
        return (MelteRix.CCAReportAnalyzer)sourceGch.Target;
    }

    [DebuggerStepThrough]
    [SecuritySafeCritical]
    unsafe internal static FenbeRex.WindowSlot* AllocWindowSlot(
        FenbeRex.WindowSlot* ptr)
    {
        // Slot for a window wrapper, following the same Alloc, Store, Load, Free order.
        IntPtr value = (IntPtr)GCHandle.Alloc(null);
        *(long*)ptr = (long)value.ToPointer();
        return ptr;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    unsafe internal static void FreeWindowSlot(
        FenbeRex.WindowSlot* ptr)
    {
        IntPtr handle = new System.IntPtr(*(long*)ptr);
        GCHandle gch = (GCHandle)handle;
        gch.Free();
        *(long*)ptr = 0;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    unsafe internal static FenbeRex.WindowSlot* StoreWindow(
        FenbeRex.WindowSlot* ptr,
        DalmeVik.WindowWrapper value)
    {
        IntPtr sourceRef = new System.IntPtr(*(long*)ptr);
        GCHandle dstGch = (GCHandle)sourceRef;
        dstGch.Target = value;
        return ptr;
    }

    [SecuritySafeCritical]
    unsafe internal static DalmeVik.WindowWrapper LoadWindow(
        FenbeRex.WindowSlot* ptr)
    {
        IntPtr sourceRef = new System.IntPtr(*(long*)ptr);
        GCHandle sourceGch = (GCHandle)sourceRef;
        return (DalmeVik.WindowWrapper)sourceGch.Target;
    }

    unsafe internal static void ApplySettingA(FenbeRex.NativeBlock02* ptr, int value)
    {
        return;
    }

    unsafe internal static void ApplySettingB(FenbeRex.NativeBlock02* ptr, int value)
    {
        return;
    }

    unsafe internal static void ResetWindowFlags()
    {
        cxyg();
        gxn = true;
    }

    internal static void ResetTextCursor()
    {
        atyt = aucu;
    }

    internal static void ResetTextAnchor()
    {
        atwq = aubw;
    }

    unsafe internal static void CloseCallback(FenbeRex.NativeCallback2* ptr)
    {
        // Views the callback as NativeCallbackBase before handing it to crbw.
        crbw((FenbeRex.NativeCallbackBase*)ptr);
    }

    unsafe internal static void* DisposeNativePool(FenbeRex.NativePool* ptr, uint flags)
    {
        // Dispose pattern with ReleaseAyh as the cleanup; bit 0 of flags again decides whether the
        // block itself is deleted.
        ReleaseAyh((FenbeRex.NativePoolBase*)ptr);
        if ((flags & 1) != 0U)
        {
            delete((void*)ptr);
        }
        return (void*)ptr;
    }

    unsafe internal static void ResetPoolFlags()
    {
        cxyg();
        gxn = true;
    }

    internal static unsafe int AddUnsignedChecked(System.UInt32 a, System.UInt32 b, System.UInt32* result)
    {
        // Check for overflow.
        System.UInt32 c = a + b;
        // Unsigned addition wraps on overflow, so the sum is smaller than b exactly when it
        // overflowed. For example, 0xFFFFFFFF + 2 wraps to 1, and 1 < 2 returns the failure code
        // while *result stays unwritten.
        if (c < b)
        {
            return unchecked((int)0x80070216);
        }
        *result = c;
        return 0;
    }

    internal static unsafe int MultiplyUnsignedChecked(System.UInt32 a, System.UInt32 b, System.UInt32* result)
    {
        // Widening both factors to 64 bits makes the product exact. For example, 70000 * 70000 =
        // 4,900,000,000 exceeds 4,294,967,295, the largest UInt32, so the failure code is returned
        // and *result keeps its old value.
        ulong product = (ulong)a * (ulong)b;
        if (product <= 4294967295ul)
        {
            *result = (System.UInt32)product;
            return 0;
        }
        return unchecked((int)0x80070216);
    }

    unsafe internal static void ClearNativeString(FenbeRex.NativeString* str)
    {
        // The first 8 bytes of the string hold the buffer pointer. A zero value means there is
        // nothing to release, so a repeated call does nothing.
        ulong buffer = (ulong)(*(long*)str);
        if (buffer != 0)
        {
            // The old pointer is passed to AllocateBytes and the field is cleared right after, so
            // the same pointer is never handed over twice.
            AllocateBytes(buffer);
            *(long*)str = 0;
        }
    }

    unsafe internal static FenbeRex.NativeString* AssignNativeString(FenbeRex.NativeString* left, FenbeRex.NativeString* right)
    {
        // Builds the new 24-byte buffer from left and right before touching left, so a still sees
        // left's current pointer while it runs.
        FenbeRex.NativeString.NativeStringBuffer* memory = (FenbeRex.NativeString.NativeStringBuffer*)@new(24ul);
        FenbeRex.NativeString.NativeStringBuffer* buffer;
        bool constructed = false;
        try
        {
            if (memory != null)
            {
                buffer = a(memory, left, right);
            }
            else
            {
                buffer = null;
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
        // A null buffer, from a failed allocation, is reported through _com_issue_error with a
        // fixed error code before left is changed.
        if (buffer == null)
        {
            _com_issue_error(-2147024882);
        }
        // The previous pointer in left is released and replaced only after the new buffer exists,
        // so left never points at a freed buffer.
        ulong previous = (ulong)(*(long*)left);
        if (previous != 0)
        {
            AllocateBytes(previous);
            *(long*)left = 0;
        }
        *(long*)left = (long)buffer;
        return left;
    }

    unsafe internal static void ResetNativeString(FenbeRex.NativeString* str)
    {
        // Same body as ClearNativeString: releases the held pointer once and zeros it, and leaves
        // a zero pointer alone.
        ulong buffer = (ulong)(*(long*)str);
        if (buffer != 0)
        {
            AllocateBytes(buffer);
            *(long*)str = 0;
        }
    }

    unsafe internal static void* DisposeStringBuffer(FenbeRex.NativeString.NativeStringBuffer* buffer, System.UInt32 flags)
    {
        // Dispose pattern for a string buffer with dcop as the cleanup step; FreeStringBuffer runs
        // dcop without the delete.
        dcop(buffer);
        if ((flags & 1) != 0U)
        {
            delete((void*)buffer);
        }
        return (void*)buffer;
    }

    unsafe internal static char** GetStringBufferChars(FenbeRex.NativeString.NativeStringBuffer* buffer)
    {
        // The buffer's first field is the character pointer, so reinterpreting the buffer address
        // gives a pointer to that field.
        return (char**)buffer;
    }

    unsafe internal static System.UInt32 GetStringBufferLength(FenbeRex.NativeString.NativeStringBuffer* buffer)
    {
        // A zero character pointer counts as an empty string and yields 0 without calling
        // SysStringLen.
        ulong value = (ulong)(*(long*)buffer);
        System.UInt32 result;
        if (value != 0) {
            result = SysStringLen(value);
        } else {
            result = 0;
        }
        return result;
    }

    unsafe internal static void* AllocNativeBlock(ulong size)
    {
        return @new(size);
    }

    unsafe internal static void FreeStringBuffer(FenbeRex.NativeString.NativeStringBuffer* buffer)
    {
        dcop(buffer);
    }

    internal static void ResetLayoutA()
    {
        auws = avat;
    }

    internal static void ResetLayoutB()
    {
        auup = auzv;
    }

    unsafe internal static void CaptureLayoutValue()
    {
        avjx = *(long*)cnuw;
    }

    internal static string EscapeSqlQuote(string source)
    {
        // Doubles each single quote so the text can sit inside a quoted SQL literal: it's becomes
        // it''s.
        string result = source.Replace("'", "''");
        // With DEBUG defined at the top, this assert is compiled in. It fires when the source
        // already held two adjacent quotes, since doubling them gives four.
        Debug.Assert((result.Contains("''''") == false));
        return result;
    }

    // Validates whether a database exists on the server or data source.
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool DatabaseExists(char* server, char* databaseName, char* dataSourceName)
    {
        // A null dataSourceName selects a direct SqlClient connection to master on the named
        // server with Windows authentication. Otherwise the named ODBC DSN supplies the server and
        // credentials.
        bool bValidate = false;
        if (dataSourceName == null)
        {
            SqlConnectionStringBuilder scsb = new SqlConnectionStringBuilder();
            scsb["Server"] = new string(server);
            scsb["Initial Catalog"] = "master";
            scsb["Integrated Security"] = true;
            SqlConnection conn = new SqlConnection(scsb.ConnectionString);
            if (conn != null)
            {
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = conn;
                // The name is bound as a parameter instead of being joined into the query text.
                String szSQL = "SELECT name FROM sys.databases WHERE name=@name";
                cmd.CommandText = szSQL;
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.AddWithValue("@name", new string(databaseName));
                conn.Open();
                // True when sys.databases returns at least one row with that name; errors from
                // Open or the query propagate to the caller.
                bValidate = ((cmd.ExecuteReader()).Read()) ? true : false;
                conn.Close();
            }
        }
        else
        {
            OdbcConnectionStringBuilder browser = new OdbcConnectionStringBuilder();
            browser["DSN"] = new string(dataSourceName);
            OdbcConnection conn = new OdbcConnection(browser.ConnectionString);
            if (conn != null)
            {
                OdbcCommand cmd = new OdbcCommand();
                cmd.Connection = conn;
                // ODBC binds parameters by position to each ?, so the parameter name given below
                // does not affect the binding.
                String szSQL = "SELECT name FROM sys.databases WHERE name=?";
                cmd.CommandText = szSQL;
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.AddWithValue("@name", new string(databaseName));
                conn.Open();
                bValidate = ((cmd.ExecuteReader()).Read()) ? true : false;
                conn.Close();
            }
        }
        return bValidate;
    }

    // Removes a database and the associated db file names
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool DetachDatabase(char* serverDSN, char* dbFileName, char* driverDSN)
    {
        // Starts true and becomes false only when the connection is not open or one of the
        // commands throws. Exceptions from Open itself are outside the try and propagate.
        Boolean bRetVal = true;
        if (driverDSN == null)
        {
            SqlConnectionStringBuilder scsb = new SqlConnectionStringBuilder();
            scsb["Server"] = new string(serverDSN);
            scsb["Initial Catalog"] = "master";
            scsb["Integrated Security"] = true;
            SqlConnection conn = new SqlConnection(scsb.ConnectionString);
            if (conn != null)
            {
                conn.Open();

                // Clearing the SqlClient pools drops the idle pooled connections this process
                // keeps, which could otherwise still hold the database being detached.
                SqlConnection.ClearAllPools();

                String szSQL = string.Format("USE master \r\n");
                // The name goes inside square brackets, so each ] is doubled: a]b becomes [a]]b].
                String szSQLSetDBOffline = String.Format("ALTER DATABASE [{0}] SET SINGLE_USER with ROLLBACK IMMEDIATE \r\n ", new string(dbFileName).Replace("]", "]]"));
                String szSQLDetachDB = "EXEC sp_detach_db @dbname=@name";

                SqlCommand cmd = new SqlCommand(szSQL, conn);
                try
                {
                    if (conn.State == System.Data.ConnectionState.Open)
                    {
                        // Order matters: first switch to master, then force SINGLE_USER with
                        // ROLLBACK IMMEDIATE to end other sessions, and only then run
                        // sp_detach_db, which fails while the database is in use.
                        cmd.CommandText = szSQL;
                        cmd.ExecuteNonQuery();

                        cmd.CommandText = szSQLSetDBOffline;
                        cmd.ExecuteNonQuery();

                        cmd.CommandText = szSQLDetachDB;
                        // The parameter is added only before the last command, because the two
                        // earlier statements take none.
                        cmd.Parameters.AddWithValue("@name", new string(dbFileName));
                        cmd.ExecuteNonQuery();
                    }
                    else
                    {
                        bRetVal = false;
                    }
                }
                catch (Exception)
                {
                    bRetVal = false;
                }

                conn.Close();
            }
        }
        else
        {
            OdbcConnectionStringBuilder ocsb = new OdbcConnectionStringBuilder();
            ocsb["DSN"] = new string(driverDSN);
            OdbcConnection conn = new OdbcConnection(ocsb.ConnectionString);
            if (conn != null)
            {
                conn.Open();
                // The ODBC branch sends the same three statements in the same order, with ? as the
                // positional name parameter.
                String szSQL = string.Format("USE master \r\n");
                String szSQLSetDBOffline = String.Format("ALTER DATABASE [{0}] SET SINGLE_USER with ROLLBACK IMMEDIATE \r\n ", new string(dbFileName).Replace("]", "]]"));
                String szSQLDetachDB = "EXEC sp_detach_db @dbname=?";

                OdbcCommand cmd = new OdbcCommand(szSQL, conn);
                try
                {
                    if (conn.State == System.Data.ConnectionState.Open)
                    {
                        cmd.CommandText = szSQL;
                        cmd.ExecuteNonQuery();

                        cmd.CommandText = szSQLSetDBOffline;
                        cmd.ExecuteNonQuery();

                        cmd.CommandText = szSQLDetachDB;
                        cmd.Parameters.AddWithValue("@dbname", new string(dbFileName));
                        cmd.ExecuteNonQuery();
                    }
                    else
                    {
                        bRetVal = false;
                    }
                }
                catch (Exception)
                {
                    bRetVal = false;
                }
                conn.Close();
            }
        }
        return bRetVal;
    }

    // Checks whether the database exists in the SQL instance
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ContainsDatabaseName(char* serverDSN, char* dbFileName)
    {
        // Always uses SqlClient against master with Windows authentication; this method has no
        // ODBC path.
        SqlConnectionStringBuilder scsb = new SqlConnectionStringBuilder();
        scsb["Server"] = new string(serverDSN);
        scsb["Initial Catalog"] = "master";
        scsb["Integrated Security"] = true;
        SqlConnection conn = new SqlConnection(scsb.ConnectionString);
        String szDbName = new string(dbFileName);
        if (conn != null)
        {
            conn.Open();
            DataTable dataDb = null;
            try
            {
                if (conn.State == System.Data.ConnectionState.Open)
                {
                    // GetSchema("Databases") returns the server's database list as a disconnected
                    // DataTable, so the connection can be closed before the rows are scanned.
                    dataDb = conn.GetSchema("Databases");
                }
            }
            catch (Exception)
            {
                // A schema failure is treated like a missing name, so the method ends up returning
                // false.
                dataDb = null;
            }
            conn.Close();
            if (dataDb != null)
            {
                foreach (DataRow drRow in dataDb.Rows)
                {
                    var col = drRow["database_name"];
                    if (col != null)
                    {
                        String sz1 = col.ToString();
                        // String == compares ordinally, so the match is case-sensitive whatever
                        // the server's collation.
                        if (szDbName == sz1)
                        {
                            return true;
                        }
                    }
                }
            }
        }
        return false;
    }

    // Returns the connection string details 
    internal static string DefaultOdbcConnectionString()
    {
        // Uses the fixed DSN with master as DATABASE. BuildOdbcConnectionString differs only in
        // putting catalog there, while Initial Catalog stays master.
        return string.Format("ODBC;DATABASE=master;DSN=otilocaldb;Initial Catalog=master;Integrated Security=True;");
    }

    internal static string BuildOdbcConnectionString(string catalog)
    {
        // For example, catalog Plant1 gives DATABASE=Plant1 with the same DSN and Initial Catalog.
        return string.Format("ODBC;DATABASE={0};DSN=otilocaldb;Initial Catalog=master;Integrated Security=True;", catalog);
    }

    unsafe internal static int DetachOdbcDatabase(char* dbFileName)
    {
        String sFilename = new string(dbFileName);

        // Connects through the same fixed DSN and master database as DefaultOdbcConnectionString.
        OdbcConnection oConn = new OdbcConnection(
            String.Format("ODBC;DATABASE=master;DSN=otilocaldb;Initial Catalog=master;Integrated Security=True"));
        if (oConn != null)
        {
            oConn.Open();
            try
            {
                string sCommand = "EXEC sp_detach_db @dbname=?";

                OdbcCommand cmd = oConn.CreateCommand();
                cmd.CommandText = sCommand;
                cmd.Parameters.AddWithValue("@dbname", sFilename);
                // Returns 1 after a successful detach. On an OdbcException the first error's
                // native code is returned instead, and any other exception propagates.
                cmd.ExecuteNonQuery();
            }
            catch (OdbcException ex)
            {
                Debug.WriteLine(ex.Message);
                return (ex.Errors[0].NativeError);
            }
            finally
            {
                // The finally block closes the connection on both the success and error paths,
                // including after the return in the catch.
                if ((oConn != null) && (oConn.State == System.Data.ConnectionState.Open))
                {
                    oConn.Close();
                }
            }
        }
        return 1;
    }

    internal static List<string> CollectOdbcDataSources(RegistryKey k, List<string> names)
    {
        // Reads the value names under the ODBC data source key of the given hive, each value name
        // being one DSN. A missing key leaves names unchanged.
        RegistryKey odbcKey = k.OpenSubKey("Software\\ODBC\\ODBC.INI\\ODBC Data Sources");
        if (odbcKey != null)
        {
            String[] odbcSubkeys = odbcKey.GetValueNames();
            foreach (String subkey in odbcSubkeys)
            {
                names.Add(subkey.ToString());
            }
        }
        return names;
    }

    internal static List<string> ListOdbcDataSources()
    {
        List<string> names = new List<string>();
        // Machine-wide DSNs are listed before per-user ones, and a name present in both hives
        // appears twice.
        CollectOdbcDataSources(Registry.LocalMachine, names);
        CollectOdbcDataSources(Registry.CurrentUser, names);
        return names;
    }

    unsafe internal static void ResetCableFlags()
    {
        cxyg();
        gxn = true;
    }

    unsafe internal static FenbeRex.EtapNativeHandle* GetFocusedWindowHandle()
    {
        // GetFocus returns the focused window of the calling thread's message queue, or null when
        // none has focus, and cpfr receives that result.
        return cpfr(GetFocus());
    }

    unsafe internal static int InvokeNativeStatus(FenbeRex.NativeStatus* status, uint first, uint second, uint third, uint fourth)
    {
        // Each argument is cut to its low 16 bits before widening, so values above 65535 lose
        // their high bits: 0x12345 becomes 0x2345.
        return crjs(status, (ulong)(uint)(ushort)first, (ulong)(uint)(ushort)second, (ulong)(uint)(ushort)third, (ulong)(uint)(ushort)fourth);
    }

    internal static void ResetSlotA()
    {
        awgc = awkw;
    }

    internal static void ResetSlotB()
    {
        awbs = awjy;
    }

    internal static void CaptureSnapshot()
    {
        // Stores the result of InitAndReturnTrueAfterCleanup in giv.
        giv = InitAndReturnTrueAfterCleanup();
    }

    unsafe internal static void CaptureSlotValue()
    {
        awwv = *(long*)cnuw;
    }

    unsafe internal static uint GetAppCode(FenbeRex.AppCodeSource* source)
    {
        // Returns the same constant for every source; the argument is not read.
        return 8377u;
    }

    unsafe internal static void CaptureFrameA()
    {
        // Like CaptureSlotValue, CaptureFrameA and CaptureFrameB read 8 bytes through the pointers
        // held in coeo and cofh into static fields.
        awfr = *(long*)coeo;
    }

    unsafe internal static void CaptureFrameB()
    {
        axbh = *(long*)cofh;
    }

    unsafe internal static string DescribeConductorKind(FenbeRex.CableDescriptor* cable)
    {
        // Follows the cable record through crjd and cqtv to a conductor node and maps its criq
        // code. Code 0 gives CU, 1 gives AL, 2 gives ST, and any other code gives an empty string.
        FenbeRex.ConductorNode* conductor = cqtv(crjd((FenbeRex.CableRecord*)cable));
        string material;
        switch (criq(conductor))
        {
            case 0:
                material = "CU";
                break;
            case 1:
                material = "AL";
                break;
            case 2:
                material = "ST";
                break;
            default:
                material = string.Empty;
                break;
        }
        return material;
    }

    unsafe internal static void ComputeBounds(FenbeRex.CableRecord* cable, FenbeRex.NativeStream* first, FenbeRex.NativeStream* second, float* minimum, float* maximum)
    {
        // Only the two streams and the two output pointers reach crih; the cable record is not
        // passed on.
        crih(first, second, minimum, maximum);
    }

    unsafe internal static uint GetCableFlag(FenbeRex.CableDescriptor* cable, int kind, int group)
    {
        // The mask depends only on kind and group. Any kind or group not listed keeps 0, which
        // HasCableFlag and ClearCableFlag treat as nothing to do.
        uint flag = 0u;
        switch (group)
        {
            // Group 5 repeats every mask of group 1, so group 1 kind 4 and group 5 kind 4 both
            // give 1024. They are told apart by which record HasCableFlag and ClearCableFlag use
            // for each group.
            case 1:
                if (kind == 2) flag = 256u;
                else if (kind == 4) flag = 1024u;
                else if (kind == 5) flag = 2u;
                else if (kind == 6) flag = 512u;
                else if (kind == 7) flag = 2048u;
                else if (kind == 8) flag = 4096u;
                else if (kind == 9) flag = 8192u;
                break;
            case 2:
                if (kind == 2) flag = 16384u;
                else if (kind == 4) flag = 65536u;
                else if (kind == 5) flag = 32u;
                else if (kind == 6) flag = 32768u;
                else if (kind == 7) flag = 8192u;
                else if (kind == 8) flag = 16384u;
                else if (kind == 9) flag = 131072u;
                break;
            // Groups 3, 4 and 7 only map kinds 2, 7 and 8; for example, group 3 kind 7 gives
            // 524288.
            case 3:
                if (kind == 2) flag = 262144u;
                else if (kind == 7) flag = 524288u;
                else if (kind == 8) flag = 1048576u;
                break;
            case 4:
                if (kind == 2) flag = 2097152u;
                else if (kind == 7) flag = 4194304u;
                else if (kind == 8) flag = 8388608u;
                break;
            case 5:
                if (kind == 2) flag = 256u;
                else if (kind == 4) flag = 1024u;
                else if (kind == 5) flag = 2u;
                else if (kind == 6) flag = 512u;
                else if (kind == 7) flag = 2048u;
                else if (kind == 8) flag = 4096u;
                else if (kind == 9) flag = 8192u;
                break;
            case 6:
                if (kind == 2) flag = 16384u;
                else if (kind == 4) flag = 65536u;
                else if (kind == 5) flag = 32u;
                else if (kind == 6) flag = 32768u;
                else if (kind == 7) flag = 131072u;
                else if (kind == 8) flag = 262144u;
                else if (kind == 9) flag = 524288u;
                break;
            case 7:
                if (kind == 2) flag = 1048576u;
                else if (kind == 7) flag = 2097152u;
                else if (kind == 8) flag = 4194304u;
                break;
        }
        return flag;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    unsafe internal static bool HasCableFlag(FenbeRex.CableDescriptor* cable, int kind, int group)
    {
        bool result = false;
        // The group picks the record. Groups 1 to 4 use crfu, except group 2 with kind 7 or 8,
        // which uses crfq; groups 5 to 7 use crfw. For example, group 2 kind 7 gives mask 8192,
        // tested on the crfq record.
        uint flag = GetCableFlag(cable, kind, group);
        if (flag != 0u)
        {
            if (group >= 1 && group <= 4)
            {
                if (group == 2 && (kind == 7 || kind == 8))
                {
                    // A nonzero result from cqml counts as the flag being set.
                    result = cqml(crfq((FenbeRex.CableRecord*)cable), flag) != 0;
                }
                else
                {
                    result = cqml(crfu((FenbeRex.CableRecord*)cable), flag) != 0;
                }
            }
            else
            {
                result = cqml(crfw((FenbeRex.CableRecord*)cable), flag) != 0;
            }
        }
        return result;
    }

    unsafe internal static void ClearCableFlag(FenbeRex.CableDescriptor* cable, int kind, int group)
    {
        // A zero mask returns without touching any record.
        uint flag = GetCableFlag(cable, kind, group);
        if (flag != 0u)
        {
            if (group >= 1 && group <= 4)
            {
                if (group == 2 && (kind == 7 || kind == 8))
                {
                    // Each case passes the mask to cotb for a pair of records. The second of each
                    // pair is the record HasCableFlag tests, so both records of the pair are
                    // updated together.
                    cotb(crfr((FenbeRex.CableRecord*)cable), flag);
                    cotb(crfq((FenbeRex.CableRecord*)cable), flag);
                }
                else
                {
                    cotb(crfv((FenbeRex.CableRecord*)cable), flag);
                    cotb(crfu((FenbeRex.CableRecord*)cable), flag);
                }
            }
            else
            {
                cotb(crfx((FenbeRex.CableRecord*)cable), flag);
                cotb(crfw((FenbeRex.CableRecord*)cable), flag);
            }
        }
    }
}
