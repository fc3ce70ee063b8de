/*
 * Connects native pointer records to a SQL Server Compact table named CablePulling. Most helpers
 * treat their pointer arguments as 8-byte slots. They read, write, swap, compare or free the
 * pointer held in the first 8 bytes, or allocate arrays of 40- or 64-byte elements that the
 * Free...Buffer helpers later release. The database methods each open their own connection from a
 * path passed as a null-terminated wide string, find rows by an IID text built as first-second,
 * and update, delete, read or copy them. ConfigureCablePullingKey adds a primary key on IID when
 * the table has none, and the command-builder copy in UpsertCablePullingRow needs such a key to
 * generate its delete and insert commands.
 */
using LordelinAppInterface;
using FenbeRex;
using System;
using System.Data;
using System.Data.SqlServerCe;
using System.Diagnostics;
using System.IO;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
    /// <summary>
    /// The first 8 bytes of anchor must already hold the IntPtr of an allocated GCHandle. The
    /// connection becomes that handle's target, and the same anchor is returned.
    /// </summary>
    [DebuggerStepThrough, SecurityCritical]
    internal static unsafe GcAnchor* StoreConnection(GcAnchor* anchor, LordelinAppRemoteConnection connection)
    {
        IntPtr ptr = new IntPtr(*((long*) anchor));
        GCHandle handle = (GCHandle) ptr;
        handle.Target = connection;
        return anchor;
    }

    /// <summary>
    /// Reverses StoreConnection by turning the stored IntPtr back into a GCHandle and casting its
    /// Target. If another object type was stored, the cast throws InvalidCastException; a null
    /// target comes back as null.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe LordelinAppRemoteConnection LoadConnection(GcAnchor* anchor)
    {
        IntPtr ptr = new IntPtr(*((long*) anchor));
        GCHandle handle = (GCHandle) ptr;
        return (LordelinAppRemoteConnection) handle.Target;
    }

    /// <summary>
    /// Frees the native block whose address sits in the first 8 bytes of owner; owner itself is not
    /// released. FreeBtu, FreeAek, FreeBtv, FreeAgw and FreeBtx work the same way.
    /// </summary>
    internal static unsafe void FreeAde(aDE* owner)
    {
        delete((void*) *((long*) owner));
    }

    internal static unsafe void FreeBtu(btu* owner)
    {
        delete((void*) *((long*) owner));
    }

    internal static unsafe void FreeAek(aEK* owner)
    {
        delete((void*) *((long*) owner));
    }

    internal static unsafe void FreeBtv(btv* owner)
    {
        delete((void*) *((long*) owner));
    }

    /// <summary>
    /// Overwrites all 32 bits with value, reinterpreted as a signed int. A value above int.MaxValue
    /// keeps its bit pattern rather than being clamped.
    /// </summary>
    internal static unsafe void SetAxmValue(BitSet32* bits, uint value)
    {
        *((int*) bits) = (int) value;
    }

    internal static unsafe aGV* PassAGV(aGV* value)
    {
        return value;
    }

    internal static unsafe void FreeAgw(Record20Bytes16* owner)
    {
        delete((void*) *((long*) owner));
    }

    internal static unsafe btw* PassBtw(btw* value)
    {
        return value;
    }

    internal static unsafe void FreeBtx(btx* owner)
    {
        delete((void*) *((long*) owner));
    }

    internal static unsafe void ResetAxm(BitSet32* bits)
    {
    }

    /// <summary>
    /// Copies the 8-byte pointer held by source into target and returns target, so both then refer
    /// to the same block.
    /// </summary>
    internal static unsafe NativeBlock45* CopyAysToFk(ays* source, NativeBlock45* target)
    {
        *((long*) target) = *((long*) source);
        return target;
    }

    /// <summary>
    /// Only buffer is released; owner is not read.
    /// </summary>
    internal static unsafe void FreeAgwBuffer(Record20Bytes16* owner, aMk* buffer)
    {
        delete(buffer);
    }

    internal static unsafe bty* CopyBtsToBty(bts* source, bty* target)
    {
        *((long*) target) = *((long*) source);
        return target;
    }

    internal static unsafe void FreeBtxBuffer(btx* owner, btz* buffer)
    {
        delete(buffer);
    }

    internal static unsafe void ApplyAxmFlag(BitSet32* bits, Fe flag)
    {
    }

    internal static unsafe void ResetAyd(ayd* value)
    {
    }

    /// <summary>
    /// Returns the pointer stored in source's first 8 bytes, typed as an address of aMk pointers.
    /// GetBtsPointer does the same for bts.
    /// </summary>
    internal static unsafe aMk** GetAysPointer(ays* source)
    {
        return (aMk**) *((long*) source);
    }

    internal static unsafe aPw* SelectAwPw(Record20Bytes16* owner, aPw* allocator)
    {
        return allocator;
    }

    /// <summary>
    /// Releases buffer with a single delete. Neither allocator nor count is used, so the count need
    /// not match the one given when the buffer was allocated.
    /// </summary>
    internal static unsafe void FreeAPwBuffer(aPw* allocator, aMk* buffer, ulong count)
    {
        delete(buffer);
    }

    internal static unsafe aMk** CastAMk(aMk* block)
    {
        return (aMk**) block;
    }

    internal static unsafe btz** GetBtsPointer(bts* source)
    {
        return (btz**) *((long*) source);
    }

    internal static unsafe btA* SelectBtxBtA(btx* owner, btA* allocator)
    {
        return allocator;
    }

    internal static unsafe void FreeBtABuffer(btA* allocator, btz* buffer, ulong count)
    {
        delete(buffer);
    }

    internal static unsafe btz** CastBtz(btz* block)
    {
        return (btz**) block;
    }

    /// <summary>
    /// Writes block's address into handle's first 8 bytes; owner is accepted but not read.
    /// </summary>
    internal static unsafe NativeBlock45* StoreFkPointer(NativeBlock45* handle, aMk* block, aPx* owner)
    {
        *((long*) handle) = (long) block;
        return handle;
    }

    /// <summary>
    /// Two handles are equal when their stored 8-byte pointers are identical. Equality is therefore
    /// by address, not by the contents of the blocks they point to.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool FkEquals(NativeBlock45* left, NativeBlock45* right)
    {
        return *((long*) left) == *((long*) right);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool FkNotEquals(NativeBlock45* left, NativeBlock45* right)
    {
        return *((long*) left) != *((long*) right);
    }

    internal static unsafe bty* StoreBtyPointer(bty* handle, btz* block, btB* owner)
    {
        *((long*) handle) = (long) block;
        return handle;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool BtpEquals(btp* left, btp* right)
    {
        return *((long*) left) == *((long*) right);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool BtpNotEquals(btp* left, btp* right)
    {
        return *((long*) left) != *((long*) right);
    }

    internal static unsafe void ApplyAydFlag(ayd* value, Fe flag)
    {
    }

    /// <summary>
    /// Reads the pointer held in source and adds 16 bytes, giving the address of the third 8-byte
    /// slot of the block it points at; GetAysOffset8 gives the second slot. For a block at 0x1000
    /// these return 0x1010 and 0x1008.
    /// </summary>
    internal static unsafe aMk** GetAysOffset16(ays* source)
    {
        return (aMk**) ((*((long*) source)) + 0x10L);
    }

    internal static unsafe aMk** GetAysOffset8(ays* source)
    {
        return (aMk**) ((*((long*) source)) + 8L);
    }

    internal static unsafe aPw* PassAPw(aPw* value)
    {
        return value;
    }

    internal static unsafe void FreeAreBuffer(aRE* allocator, aMk* buffer, ulong count)
    {
        delete(buffer);
    }

    internal static unsafe btz** GetBtsOffset16(bts* source)
    {
        return (btz**) ((*((long*) source)) + 0x10L);
    }

    internal static unsafe btz** GetBtsOffset8(bts* source)
    {
        return (btz**) ((*((long*) source)) + 8L);
    }

    internal static unsafe btA* PassBtA(btA* value)
    {
        return value;
    }

    internal static unsafe void FreeBtcBuffer(btC* allocator, btz* buffer, ulong count)
    {
        delete(buffer);
    }

    /// <summary>
    /// Passes the handle, reinterpreted as aTh, to dadu and returns the same pointer.
    /// </summary>
    internal static unsafe NativeBlock45* ReleaseFk(NativeBlock45* block)
    {
        dadu((aTh*) block);
        return block;
    }

    internal static unsafe aTh* StoreAThPointer(aTh* handle, aMk* block, aPx* owner)
    {
        *((long*) handle) = (long) block;
        return handle;
    }

    internal static unsafe aMk* GetAThPointer(aTh* handle)
    {
        return (aMk*) *((long*) handle);
    }

    internal static unsafe btp* StoreBtpPointer(btp* handle, btz* block, btB* owner)
    {
        *((long*) handle) = (long) block;
        return handle;
    }

    /// <summary>
    /// Passes the handle, reinterpreted as btE, to dadv and returns the same pointer.
    /// </summary>
    internal static unsafe btp* ReleaseBtp(btp* handle)
    {
        dadv((btE*) handle);
        return handle;
    }

    internal static unsafe btz* GetBtEPointer(btE* handle)
    {
        return (btz*) *((long*) handle);
    }

    internal static unsafe aRE* PassARe(aRE* value)
    {
        return value;
    }

    internal static unsafe btC* PassBtC(btC* value)
    {
        return value;
    }

    internal static unsafe btE* StoreBtEPointer(btE* handle, btz* block, btB* owner)
    {
        *((long*) handle) = (long) block;
        return handle;
    }

    /// <summary>
    /// Allocates count elements of 40 bytes each. A count of 0 returns null without calling cpar.
    /// 461168601842738790 is the largest count whose product with 40 fits in a ulong. A larger
    /// count leaves buffer null and takes the cpar path instead of wrapping around. For example,
    /// count 3 requests 120 bytes.
    /// </summary>
    internal static unsafe aMk* AllocateAPwArray(aPw* allocator, ulong count)
    {
        void* buffer = null;
        if (count != 0UL)
        {
            if (count <= 461168601842738790UL)
            {
                buffer = @new(count * 40UL);
            }
            if (buffer == null)
            {
                cpar();
                return null;
            }
        }
        return (aMk*) buffer;
    }

    internal static unsafe btz* AllocateBtAArray(btA* allocator, ulong count)
    {
        void* buffer = null;
        if (count != 0UL)
        {
            if (count <= 0x3ffffffffffffffUL)
            {
                buffer = @new(count * 0x40UL);
            }
            if (buffer == null)
            {
                cpar();
                return null;
            }
        }
        return (btz*) buffer;
    }

    /// <summary>
    /// Matches AllocateAPwArray apart from the allocator type, which is not read.
    /// </summary>
    internal static unsafe aMk* AllocateAReArray(aRE* allocator, ulong count)
    {
        void* buffer = null;
        if (count != 0UL)
        {
            if (count <= 461168601842738790UL)
            {
                buffer = @new(count * 40UL);
            }
            if (buffer == null)
            {
                cpar();
                return null;
            }
        }
        return (aMk*) buffer;
    }

    /// <summary>
    /// Matches AllocateBtAArray apart from the allocator type, which is not read.
    /// </summary>
    internal static unsafe btz* AllocateBtCArray(btC* allocator, ulong count)
    {
        void* buffer = null;
        if (count != 0UL)
        {
            if (count <= 0x3ffffffffffffffUL)
            {
                buffer = @new(count * 0x40UL);
            }
            if (buffer == null)
            {
                cpar();
                return null;
            }
        }
        return (btz*) buffer;
    }

    /// <summary>
    /// The minimum is applied before the maximum, so when minimum exceeds maximum the result is
    /// always maximum. Example: value 15 with bounds 0 and 10 gives 10, and value -4 gives 0.
    /// </summary>
    internal static unsafe void ClampInt(int* value, int* minimum, int* maximum)
    {
        int bound = *minimum;
        if (*value < bound)
        {
            *value = bound;
        }
        bound = *maximum;
        if (*value > bound)
        {
            *value = bound;
        }
    }

    internal static unsafe NativeSlotRecord* PassQQ(NativeSlotRecord* value)
    {
        return value;
    }

    internal static unsafe Record32Bytes16* PassAGv(Record32Bytes16* value)
    {
        return value;
    }

    internal static unsafe aMk** PassAMkPtr(aMk** value)
    {
        return value;
    }

    internal static unsafe void ResetAPwSlot(aPw* allocator, aMk** slot)
    {
    }

    internal static unsafe btz** PassBtzPtr(btz** value)
    {
        return value;
    }

    internal static unsafe void ResetBtASlot(btA* allocator, btz** slot)
    {
    }

    /// <summary>
    /// Exchanges the pointers held in the two slots through a temporary. Passing the same slot
    /// twice leaves it unchanged.
    /// </summary>
    internal static unsafe void SwapQwPointers(Qw** first, Qw** second)
    {
        Qw* qwPtr = (Qw*) *((long*) first);
        *((long*) first) = *((long*) second);
        *((long*) second) = (long) qwPtr;
    }

    internal static unsafe void SwapAVePointers(aVE** first, aVE** second)
    {
        aVE* ave = (aVE*) *((long*) first);
        *((long*) first) = *((long*) second);
        *((long*) second) = (long) ave;
    }

    internal static unsafe ZE** PassZePtr(ZE** value)
    {
        return value;
    }

    internal static unsafe void ResetAPwZeSlot(aPw* allocator, ZE** slot)
    {
    }

    internal static unsafe btD* PassBtD(btD* value)
    {
        return value;
    }

    /// <summary>
    /// A null slot is skipped but still counts as assigned. The finally block passes the original
    /// and current slot to NoOpPointerCopy only when the 8-byte store throws before finishing.
    /// </summary>
    internal static unsafe void AssignAMkPointer(aPw* allocator, aMk** slot, aMk** source)
    {
        aMk** original = slot;
        bool assigned = false;
        try
        {
            if (slot != null)
            {
                *((long*) slot) = *((long*) source);
            }
            assigned = true;
        }
        finally
        {
            if (!assigned)
            {
                NoOpPointerCopy((void*) original, (void*) slot);
            }
        }
    }

    internal static unsafe void AssignBtzPointer(btA* allocator, btz** slot, btz** source)
    {
        btz** original = slot;
        bool assigned = false;
        try
        {
            if (slot != null)
            {
                *((long*) slot) = *((long*) source);
            }
            assigned = true;
        }
        finally
        {
            if (!assigned)
            {
                NoOpPointerCopy((void*) original, (void*) slot);
            }
        }
    }

    /// <summary>
    /// Allocates 40-byte elements with the same count guard and cpar path as AllocateAPwArray; the
    /// hint argument is not read.
    /// </summary>
    internal static unsafe aMk* AllocateAMkArray(ulong count, aMk* hint)
    {
        void* buffer = null;
        if (count != 0UL)
        {
            if (count <= 461168601842738790UL)
            {
                buffer = @new(count * 40UL);
            }
            if (buffer == null)
            {
                cpar();
                return null;
            }
        }
        return (aMk*) buffer;
    }

    /// <summary>
    /// Allocates 64-byte elements with the same count guard and cpar path as AllocateBtAArray; the
    /// hint argument is not read.
    /// </summary>
    internal static unsafe btz* AllocateBtzArray(ulong count, btz* hint)
    {
        void* buffer = null;
        if (count != 0UL)
        {
            if (count <= 0x3ffffffffffffffUL)
            {
                buffer = @new(count * 0x40UL);
            }
            if (buffer == null)
            {
                cpar();
                return null;
            }
        }
        return (btz*) buffer;
    }

    internal static unsafe NativeHandleList** PassAVbPtr(NativeHandleList** value)
    {
        return value;
    }

    /// <summary>
    /// Stores value as an 8-byte pointer at the address that a(map, key) returns, replacing
    /// whatever pointer was there. The next two helpers do the same for other map and value types.
    /// </summary>
    internal static unsafe void StoreAVnValue(aVN* map, NativeStream* key, Cell2* value)
    {
        *((long*) a(map, key)) = (long) value;
    }

    internal static unsafe void StoreAVoValue(aVO* map, NativeEntry* key, Holder* value)
    {
        *((long*) a(map, key)) = (long) value;
    }

    internal static unsafe void StoreAVqValue(aVQ* map, NativeEntry* key, ald* value)
    {
        *((long*) a(map, key)) = (long) value;
    }

    internal static unsafe void ResetAlG(alG* value, int flags)
    {
    }

    internal static unsafe void ResetAlI(alI* value, int flags)
    {
    }

    internal static unsafe void ResetAmE(amE* value, int flags)
    {
    }

    internal static unsafe void ResetAReSlot(aRE* allocator, aMk** slot)
    {
    }

    internal static unsafe void ResetBtCSlot(btC* allocator, btz** slot)
    {
    }

    internal static unsafe Qw** PassQwPtr(Qw** value)
    {
        return value;
    }

    internal static unsafe aVE** PassAVePtr(aVE** value)
    {
        return value;
    }

    internal static unsafe void ResetAReZeSlot(aRE* allocator, ZE** slot)
    {
    }

    internal static unsafe aMk** PassAMkSlot(aMk** value)
    {
        return value;
    }

    internal static unsafe void AssignAReMkPointer(aRE* allocator, aMk** slot, aMk** source)
    {
        aMk** original = slot;
        bool assigned = false;
        try
        {
            if (slot != null)
            {
                *((long*) slot) = *((long*) source);
            }
            assigned = true;
        }
        finally
        {
            if (!assigned)
            {
                NoOpPointerCopy((void*) original, (void*) slot);
            }
        }
    }

    internal static unsafe btz** PassBtzSlot(btz** value)
    {
        return value;
    }

    internal static unsafe void AssignBtCBtzPointer(btC* allocator, btz** slot, btz** source)
    {
        btz** original = slot;
        bool assigned = false;
        try
        {
            if (slot != null)
            {
                *((long*) slot) = *((long*) source);
            }
            assigned = true;
        }
        finally
        {
            if (!assigned)
            {
                NoOpPointerCopy((void*) original, (void*) slot);
            }
        }
    }

    /// <summary>
    /// Bit 0 of flags decides whether the object's memory is also freed. Flags 1 runs cotj and then
    /// delete, while flags 0 runs cotj only. The pointer is returned in both cases, so after a
    /// delete it no longer refers to live memory.
    /// </summary>
    internal static unsafe void* FinalizeAlG(alG* value, uint flags)
    {
        cotj(value);
        if ((flags & 1) != 0)
        {
            delete(value);
        }
        return value;
    }

    internal static unsafe void* FinalizeAlI(alI* value, uint flags)
    {
        cotl(value);
        if ((flags & 1) != 0)
        {
            delete(value);
        }
        return value;
    }

    /// <summary>
    /// Returns first; second is not read.
    /// </summary>
    [SpecialName]
    internal static unsafe aRt* SelectARt(aRt* first, aRt* second)
    {
        return first;
    }

    internal static unsafe void ResetAkZSlot(Cell2** slot, int flags)
    {
    }

    internal static unsafe void ResetSx(NativeStream* stream, int flags)
    {
    }

    internal static unsafe void ResetHeSlot(Holder** slot, int flags)
    {
    }

    internal static unsafe void ResetAldSlot(ald** slot, int flags)
    {
    }

    internal static unsafe void ResetAReMkSlot(aRE* allocator, aMk** slot)
    {
    }

    internal static unsafe void ResetBtCBtzSlot(btC* allocator, btz** slot)
    {
    }

    internal static unsafe void ClearAReZe(aRE* allocator, ZE** slot)
    {
    }

    internal static unsafe void AssignAReMkSlot(aRE* allocator, aMk** slot, aMk** source)
    {
        aMk** original = slot;
        bool assigned = false;
        try
        {
            if (slot != null)
            {
                *((long*) slot) = *((long*) source);
            }
            assigned = true;
        }
        finally
        {
            if (!assigned)
            {
                NoOpPointerCopy((void*) original, (void*) slot);
            }
        }
    }

    internal static unsafe void AssignBtCBtzSlot(btC* allocator, btz** slot, btz** source)
    {
        btz** original = slot;
        bool assigned = false;
        try
        {
            if (slot != null)
            {
                *((long*) slot) = *((long*) source);
            }
            assigned = true;
        }
        finally
        {
            if (!assigned)
            {
                NoOpPointerCopy((void*) original, (void*) slot);
            }
        }
    }

    /// <summary>
    /// A null operand is passed to AfxThrowInvalidArgException before any comparison. Otherwise the
    /// result of cpcl on the two streams is returned unchanged.
    /// </summary>
    internal static unsafe int CompareSx(NativeStream* left, NativeStream* right)
    {
        if ((left == null) || (right == null))
        {
            AfxThrowInvalidArgException();
        }
        return cpcl(left, right);
    }

    /// <summary>
    /// Releases the BSTR whose address is stored in value's first 8 bytes through SysFreeString.
    /// The slot itself keeps the old address.
    /// </summary>
    internal static unsafe void FreeHd(Hd* value)
    {
        SysFreeString(*((long*) value));
    }

    /// <summary>
    /// gxn is set only after cxyg returns, so an exception from cxyg leaves the flag unchanged.
    /// ReinitializeGxn repeats the same two steps.
    /// </summary>
    internal static unsafe void InitializeGxn()
    {
        cxyg();
        gxn = true;
    }

    internal static unsafe void FreeBBzA(bBz.a* value)
    {
        SysFreeString(*((long*) value));
    }

    internal static void AssignPmd()
    {
        pmd = pqe;
    }

    internal static void AssignPka()
    {
        pka = ppg;
    }

    /// <summary>
    /// Reads the 8-byte value at cnuw into pzf; LoadQzb copies the same value into qzb.
    /// </summary>
    internal static unsafe void LoadPzf()
    {
        pzf = *((long*) cnuw);
    }

    /// <summary>
    /// Uses the decoded path as both DataSource and Temp Path in the connection string. The whole
    /// CablePulling table is loaded into a DataSet only to test whether an IID equal to
    /// first-second exists; for first 12 and second 3 the filter is IID = '12-3'. The update itself
    /// is parameterized. If the file is missing nothing happens, and when no row matches the
    /// connection is closed without writing.
    /// </summary>
    internal static unsafe void MarkCablePullingVerified(bBQ* owner, char* databasePath, int needsToBeVerified, int first, int second)
    {
        SqlCeConnection connection;
        string path = new string(databasePath);
        if (File.Exists(path))
        {
            connection = new SqlCeConnection(("DataSource=" + path + "; " + "SSCE:Max Database Size=4091; " + "Temp Path=" + path + ";"));
            connection.Open();
            if (ConnectionState.Open == connection.State)
            {
                SqlCeDataAdapter adapter = new SqlCeDataAdapter(new SqlCeCommand("select * from CablePulling", connection));
                DataSet dataSet = new DataSet();
                adapter.Fill(dataSet, "CablePulling");
                // Select uses DataTable filter syntax, so the IID is compared as text against the
                // formatted pair.
                if (dataSet.Tables["CablePulling"].Select(string.Format("IID = '{0}-{1}'", first, second)).Length > 0)
                {
                    SqlCeCommand command = new SqlCeCommand("UPDATE CablePulling SET NeedsToBeVerified=@flag WHERE IID=@iid", connection);
                    command.Parameters.AddWithValue("@flag", needsToBeVerified);
                    command.Parameters.AddWithValue("@iid", string.Format("{0}-{1}", first, second));
                    command.ExecuteNonQuery();
                }
                connection.Close();
            }
        }
    }

    /// <summary>
    /// Returns true only when the database DELETE reports at least one affected row. rows[0].Delete
    /// then marks the matching row in the local DataSet, which is discarded when the method
    /// returns. A missing file, a connection that does not open, or no matching IID gives false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool DeleteCablePullingRow(bBQ* owner, char* databasePath, int first, int second)
    {
        SqlCeConnection connection;
        DataSet dataSet;
        DataRow[] rows;
        string path = new string(databasePath);
        if (!File.Exists(path))
        {
            return false;
        }
        connection = new SqlCeConnection(("DataSource=" + path + "; " + "SSCE:Max Database Size=4091; " + "Temp Path=" + path + ";"));
        connection.Open();
        if (ConnectionState.Open == connection.State)
        {
            SqlCeDataAdapter adapter = new SqlCeDataAdapter(new SqlCeCommand("select * from CablePulling", connection));
            dataSet = new DataSet();
            adapter.Fill(dataSet, "CablePulling");
            rows = dataSet.Tables["CablePulling"].Select(string.Format("IID = '{0}-{1}'", first, second));
            if (rows.Length > 0)
            {
                SqlCeCommand command = new SqlCeCommand("Delete From CablePulling WHERE IID=@iid", connection);
                command.Parameters.AddWithValue("@iid", string.Format("{0}-{1}", first, second));
                if (command.ExecuteNonQuery() > 0)
                {
                    rows[0].Delete();
                    connection.Close();
                    return true;
                }
            }
            if (connection.State == ConnectionState.Open)
            {
                connection.Close();
            }
            return false;
        }
        return false;
    }

    /// <summary>
    /// On success, the fourth column (index 3) of the first row whose IID is first-second goes
    /// through Convert.ToInt32 and is then written into value as a double. A stored 7.9 would
    /// therefore arrive as 8. A SqlCeException is caught, the connection is closed if still open,
    /// and false is returned.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ReadCablePullingValue(bBQ* owner, char* databasePath, bBR* value, int first, int second)
    {
        SqlCeConnection connection = null;
        string path = new string(databasePath);
        if (!File.Exists(path))
        {
            return false;
        }
        try
        {
            // The eight parts are joined into the same connection string the other methods build.
            string[] parts = new string[8];
            parts[0] = "DataSource=";
            parts[1] = path;
            parts[2] = "; ";
            parts[3] = "SSCE:Max Database Size=4091; ";
            parts[4] = "Temp Path=";
            parts[5] = path;
            parts[6] = ";";
            parts[7] = "";
            connection = new SqlCeConnection(string.Concat(parts));
            connection.Open();
            if (ConnectionState.Open == connection.State)
            {
                SqlCeDataAdapter adapter = new SqlCeDataAdapter(new SqlCeCommand("select * from CablePulling", connection));
                DataSet dataSet = new DataSet();
                adapter.Fill(dataSet, "CablePulling");
                DataRow[] rows = dataSet.Tables["CablePulling"].Select(string.Format("IID = '{0}-{1}'", first, second));
                if (rows.Length > 0)
                {
                    *((double*) value) = Convert.ToInt32(rows[0][3]);
                    connection.Close();
                    return true;
                }
                connection.Close();
                return false;
            }
            return false;
        }
        catch (SqlCeException)
        {
            if (ConnectionState.Open == connection.State)
            {
                connection.Close();
            }
        }
        return false;
    }

    /// <summary>
    /// Returns true when the file is missing, when the connection does not open, when a row for
    /// first-second already exists, or after a SqlCeException is logged. Only when no such row
    /// exists does it return the result of UpsertCablePullingRow, which copies row first-0 into
    /// first-second; for first 5 and second 2 it copies 5-0 to 5-2.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool EnsureCablePullingRow(char* databasePath, int first, int second)
    {
        SqlCeConnection connection;
        string path;
        string tableName = "CablePulling";
        path = new string(databasePath);
        if (!File.Exists(path))
        {
            return true;
        }
        string iid = string.Format("{0}-{1}", first, second);
        string connectionString = "DataSource=" + path + "; " + "SSCE:Max Database Size=4091; " + "Temp Path=" + path + ";";
        connection = new SqlCeConnection(connectionString);
        connection.Open();
        if (connection.State != ConnectionState.Open)
        {
            return true;
        }
        try
        {
            // This adapter receives the connection string rather than the opened connection, so it
            // works on its own connection. The opened connection is closed in the finally block on
            // every path past the open check.
            SqlCeDataAdapter adapter = new SqlCeDataAdapter(string.Format("SELECT * FROM {0} WHERE IID=@iid", tableName), connectionString);
            adapter.SelectCommand.Parameters.AddWithValue("@iid", iid);
            SqlCeCommandBuilder builder = new SqlCeCommandBuilder(adapter);
            DataSet dataSet = new DataSet();
            adapter.Fill(dataSet, tableName);
            if (dataSet.Tables[tableName].Rows.Count == 0)
            {
                // Returning from inside try still runs the finally block, so the connection is
                // closed after the copy.
                return UpsertCablePullingRow(databasePath, first, 0, first, second);
            }
        }
        catch (SqlCeException exception)
        {
            Debug.WriteLine(exception.Message);
        }
        finally
        {
            connection.Close();
        }
        return true;
    }

    /// <summary>
    /// Makes IID a non-null nchar(50) column, then looks up the table's primary key in
    /// INFORMATION_SCHEMA.INDEXES. It adds a key on IID only when that query returns no row. Errors
    /// from the key lookup or creation are swallowed, and other failures are written to the debug
    /// output.
    /// </summary>
    internal static unsafe void ConfigureCablePullingKey(char* databasePath)
    {
        SqlCeConnection connection;
        SqlCeCommand command;
        string path = new string(databasePath);
        if (File.Exists(path))
        {
            string[] parts = new string[8];
            parts[0] = "DataSource=";
            parts[1] = path;
            parts[2] = "; ";
            parts[3] = "SSCE:Max Database Size=4091; ";
            parts[4] = "Temp Path=";
            parts[5] = path;
            parts[6] = ";";
            parts[7] = "";
            string connectionString = string.Concat(parts);
            try
            {
                connection = new SqlCeConnection(connectionString);
                connection.Open();
                if (connection.State == ConnectionState.Open)
                {
                    // The column is made NOT NULL first because a primary key column cannot allow
                    // nulls. Being fixed-length nchar, stored IIDs come back padded with spaces,
                    // so UpsertCablePullingRow trims them before comparing.
                    command = new SqlCeCommand("ALTER TABLE [CablePulling] ALTER COLUMN IID nchar(50) NOT NULL", connection);
                    command.ExecuteNonQuery();
                    if (null != connection)
                    {
                        SqlCeCommand keyQuery = new SqlCeCommand("SELECT INDEX_NAME, COLUMN_NAME FROM INFORMATION_SCHEMA.INDEXES WHERE PRIMARY_KEY = 1 AND TABLE_NAME = 'CablePulling'", connection);
                        try
                        {
                            SqlCeDataReader reader = keyQuery.ExecuteReader(CommandBehavior.KeyInfo);
                            // The reader is closed on both branches before anything else runs on
                            // the connection.
                            if (!reader.Read())
                            {
                                reader.Close();
                                SqlCeCommand addKey = new SqlCeCommand("ALTER TABLE[CablePulling] ADD PRIMARY KEY(IID)", connection);
                                addKey.ExecuteNonQuery();
                            }
                            else
                            {
                                reader.Close();
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                connection.Close();
            }
            catch (Exception exception)
            {
                Debug.WriteLine(exception.Message);
            }
        }
    }

    /// <summary>
    /// Copies the row whose IID is sourceFirst-sourceSecond into a row with IID
    /// targetFirst-targetSecond, replacing any existing target. It loads the whole table, finds the
    /// source by trimmed text comparison, marks any target row deleted, and builds a new row column
    /// by column. adapter.Update then sends the delete and insert. Returns false when the file, the
    /// open connection, any row or the source row is missing, or after a SqlCeException.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool UpsertCablePullingRow(char* databasePath, int sourceFirst, int sourceSecond, int targetFirst, int targetSecond)
    {
        string connectionString;
        SqlCeConnection connection;
        SqlCeDataAdapter adapter;
        DataSet dataSet;
        int index;
        int searchIndex;
        int rowCount;
        DataRow sourceRow;
        string rowId;
        string targetId;
        DataRow newRow;
        string tableName = "CablePulling";
        string path = new string(databasePath);
        if (!File.Exists(path))
        {
            return false;
        }
        string sourceId = string.Format("{0}-{1}", sourceFirst, sourceSecond);
        targetId = string.Format("{0}-{1}", targetFirst, targetSecond);
        string[] parts = new string[8];
        parts[0] = "DataSource=";
        parts[1] = path;
        parts[2] = "; ";
        parts[3] = "SSCE:Max Database Size=4091; ";
        parts[4] = "Temp Path=";
        parts[5] = path;
        parts[6] = ";";
        parts[7] = "";
        connectionString = string.Concat(parts);
        connection = new SqlCeConnection(connectionString);
        connection.Open();
        if (connection.State != ConnectionState.Open)
        {
            return false;
        }
        try
        {
            adapter = new SqlCeDataAdapter(string.Format("SELECT * FROM {0}", tableName), connectionString);
            // The builder is not referenced again, but it supplies the insert, update and delete
            // commands that adapter.Update uses for the changed rows.
            SqlCeCommandBuilder builder = new SqlCeCommandBuilder(adapter);
            dataSet = new DataSet();
            adapter.Fill(dataSet, tableName);
            rowCount = dataSet.Tables[tableName].Rows.Count;
            if (rowCount == 0)
            {
                return false;
            }
            sourceRow = null;
            searchIndex = 0;
            while (searchIndex < rowCount)
            {
                rowId = dataSet.Tables[tableName].Rows[searchIndex]["IID"].ToString();
                // IIDs are trimmed because the fixed-length column pads them. An untrimmed '3-1'
                // padded to 50 characters would never equal sourceId.
                rowId = rowId.Trim();
                if (rowId.Equals(sourceId))
                {
                    sourceRow = dataSet.Tables[tableName].Rows[searchIndex];
                    break;
                }
                searchIndex++;
            }
            if (sourceRow == null)
            {
                return false;
            }
            index = 0;
            while (index < rowCount)
            {
                rowId = dataSet.Tables[tableName].Rows[index]["IID"].ToString();
                rowId = rowId.Trim();
                // Only the first matching target row is marked deleted. adapter.Update sends that
                // deletion to the database together with the insert.
                if (rowId.Equals(targetId))
                {
                    dataSet.Tables[tableName].Rows[index].Delete();
                    break;
                }
                index++;
            }
            // Every column is copied by index from the source row, then IID is overwritten, so the
            // new row differs from the source only in its key. Copying 4-0 to 4-7, for example,
            // keeps all values of 4-0 under IID 4-7.
            newRow = dataSet.Tables[tableName].NewRow();
            int columnCount = dataSet.Tables[tableName].Columns.Count;
            index = 0;
            while (index < columnCount)
            {
                newRow[index] = sourceRow[index];
                index++;
            }
            newRow["IID"] = targetId;
            dataSet.Tables[tableName].Rows.Add(newRow);
            adapter.Update(dataSet, tableName);
            return true;
        }
        catch (SqlCeException exception)
        {
            Debug.WriteLine(exception.Message);
        }
        finally
        {
            connection.Close();
        }
        return false;
    }

    internal static unsafe bBQ* PassBBQ(bBQ* value)
    {
        return value;
    }

    internal static unsafe void ResetBBQ(bBQ* value)
    {
    }

    /// <summary>
    /// Returns the result of DeleteFileW unchanged: nonzero when the file was deleted, zero on
    /// failure.
    /// </summary>
    internal static unsafe int DeleteDatabaseFile(char* path)
    {
        return DeleteFileW(path);
    }

    internal static unsafe void ReinitializeGxn()
    {
        cxyg();
        gxn = true;
    }

    internal static void AssignQlu()
    {
        qlu = qpv;
    }

    internal static void AssignQjo()
    {
        qjo = qox;
    }

    internal static unsafe void LoadQzb()
    {
        qzb = *((long*) cnuw);
    }

    /// <summary>
    /// giv takes whatever InitAndReturnTrueAfterCleanup returns.
    /// </summary>
    internal static void AssignGiv3()
    {
        giv = InitAndReturnTrueAfterCleanup();
    }

    internal static unsafe void ReleaseBEg(bEg* value)
    {
        cpfd((bEx*) value);
    }

    /// <summary>
    /// Follows the same pattern as FinalizeAlG: cpdv always runs, and bit 0 of flags adds a delete
    /// of the object.
    /// </summary>
    internal static unsafe void* FinalizeBEe(bEe* value, uint flags)
    {
        cpdv(value);
        if ((flags & 1) != 0)
        {
            delete(value);
        }
        return value;
    }

    /// <summary>
    /// True when coxq, given left and the value coxj derives from right, returns a negative number;
    /// zero or a positive result gives false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsLessEn(NativeEntry* left, NativeEntry* right)
    {
        return coxq(left, coxj((NativeCharSource*) right)) < 0;
    }

    internal static unsafe void ReleaseADp(aDP* value)
    {
        cpfl((Record76Bytes16*) value);
    }

    internal static unsafe void ReleaseBEe(bEE* value)
    {
        cpfm((bFh*) value);
    }
}
