/*
 * Collects small unmanaged helpers that move, compare and release raw pointers kept in the slots
 * of native structures, plus one routine that updates a SQL Server Compact table. Every
 * Copy*Pointer and Copy*Slot method copies one eight-byte slot from source to target inside a
 * try/finally, and calls NoOpPointerCopy only when that copy does not finish. The Free* methods
 * pass addresses to the native delete import, and three of them do so only when bit 0 of a flags
 * word is set. The list helpers read and write the leading eight-byte field of headers, cursors
 * and slots. StartUp runs InitializeRuntime before it sets isStarted, and MarkGroundGridVerified
 * opens a new connection on each call.
 */
using FenbeRex;
using System.Data;
using System.Data.Common;
using System.Data.SqlServerCe;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
    /// <summary>
    /// Native release routine that every Free* method in this class calls with a raw address. Cdecl
    /// means the caller clears the arguments, as a C-style export expects. SetLastError makes the
    /// runtime capture the native error code after the call, and SuppressUnmanagedCodeSecurity
    /// skips the security stack walk on each call.
    /// </summary>
    [DllImport("", CallingConvention=CallingConvention.Cdecl, EntryPoint="", SetLastError=true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe void delete(void* pointer);

    /// <summary>
    /// The body is empty, so a call returns at once and changes neither pool nor the slot.
    /// </summary>
    internal static unsafe void BindQcPointer(PoolQ* pool, Comparer** slot)
    {
    }

    /// <summary>
    /// Also empty: counters is neither read nor written.
    /// </summary>
    internal static unsafe void BindCdnPointer(PoolR* pool, CounterBlock* counters)
    {
    }

    /// <summary>
    /// Also empty: the buffer is left exactly as the caller passed it.
    /// </summary>
    internal static unsafe void BindCjtPointer(PoolS* pool, NativeBuffer16_122* buffer)
    {
    }

    /// <summary>
    /// Returns the slot address as given without dereferencing it, so a null slot comes back as
    /// null.
    /// </summary>
    internal static unsafe NativeBuffer48_107** PassThroughCig(NativeBuffer48_107** slot)
    {
        return slot;
    }

    /// <summary>
    /// Copies the pointer held in *source into *target as a single 64-bit store. A null target
    /// turns the call into a no-op, and source is read only when target is non-null. For example,
    /// if *source holds address A and target is valid, *target holds A on return.
    /// </summary>
    internal static unsafe void CopyCigPointer(PoolR* pool, NativeBuffer48_107** target, NativeBuffer48_107** source)
    {
        // Kept for the cleanup call; target is never reassigned, so this still equals target when
        // the finally runs.
        NativeBuffer48_107** original = target;
        // Set at the end of both branches, so it stays false only if the store below throws.
        bool completed = false;
        try
        {
            // A null target counts as success and leaves source untouched.
            if (target == null)
            {
                completed = true;
            }
            else
            {
                *((long*) target) = *((long*) source);
                // Reached only once the store has finished, so the finally skips the cleanup call.
                completed = true;
            }
        }
        finally
        {
            // Runs only on the exceptional path. There is no catch, so the exception keeps
            // propagating after NoOpPointerCopy returns.
            if (!completed)
            {
                Module1.NoOpPointerCopy((void*) original, (void*) target);
            }
        }
    }

    /// <summary>
    /// Identity on the slot address, in the same way as PassThroughCig.
    /// </summary>
    internal static unsafe NativeBuffer24_087** PassThroughChq(NativeBuffer24_087** slot)
    {
        return slot;
    }

    /// <summary>
    /// Does the same guarded eight-byte copy as CopyCigPointer, here for NativeBuffer24_087 slots.
    /// </summary>
    internal static unsafe void CopyChqPointer(ContextO* pool, NativeBuffer24_087** target, NativeBuffer24_087** source)
    {
        NativeBuffer24_087** original = target;
        bool completed = false;
        try
        {
            // A null target ends the call with nothing copied.
            if (target == null)
            {
                completed = true;
            }
            else
            {
                *((long*) target) = *((long*) source);
                completed = true;
            }
        }
        finally
        {
            // This cleanup runs only when the store throws before completed is set.
            if (!completed)
            {
                Module1.NoOpPointerCopy((void*) original, (void*) target);
            }
        }
    }

    /// <summary>
    /// Hands the slot back unchanged; no memory is touched.
    /// </summary>
    internal static unsafe NativeBuffer56_068** PassThroughChN(NativeBuffer56_068** slot)
    {
        return slot;
    }

    /// <summary>
    /// Guarded copy of one NativeBuffer56_068 pointer from *source into *target, skipped when
    /// target is null.
    /// </summary>
    internal static unsafe void CopyChNPointer(PoolC* pool, NativeBuffer56_068** target, NativeBuffer56_068** source)
    {
        NativeBuffer56_068** original = target;
        bool completed = false;
        try
        {
            if (target == null)
            {
                completed = true;
            }
            else
            {
                *((long*) target) = *((long*) source);
                completed = true;
            }
        }
        finally
        {
            // Reached only if the copy is interrupted by an exception.
            if (!completed)
            {
                Module1.NoOpPointerCopy((void*) original, (void*) target);
            }
        }
    }

    /// <summary>
    /// Returns its argument; a null slot passes through.
    /// </summary>
    internal static unsafe NativeBuffer40_069** PassThroughChO(NativeBuffer40_069** slot)
    {
        return slot;
    }

    /// <summary>
    /// Copies the NativeBuffer40_069 pointer stored in *source into *target when target is
    /// non-null.
    /// </summary>
    internal static unsafe void CopyChOPointer(PoolE* pool, NativeBuffer40_069** target, NativeBuffer40_069** source)
    {
        NativeBuffer40_069** original = target;
        bool completed = false;
        try
        {
            if (target == null)
            {
                completed = true;
            }
            else
            {
                *((long*) target) = *((long*) source);
                completed = true;
            }
        }
        finally
        {
            if (!completed)
            {
                Module1.NoOpPointerCopy((void*) original, (void*) target);
            }
        }
    }

    /// <summary>
    /// Identity on the slot address.
    /// </summary>
    internal static unsafe NativeBuffer40_070** PassThroughChP(NativeBuffer40_070** slot)
    {
        return slot;
    }

    /// <summary>
    /// Same guarded copy for NativeBuffer40_070 slots; *target ends up equal to *source unless
    /// target is null.
    /// </summary>
    internal static unsafe void CopyChPPointer(PoolF* pool, NativeBuffer40_070** target, NativeBuffer40_070** source)
    {
        NativeBuffer40_070** original = target;
        bool completed = false;
        try
        {
            if (target == null)
            {
                completed = true;
            }
            else
            {
                *((long*) target) = *((long*) source);
                completed = true;
            }
        }
        finally
        {
            if (!completed)
            {
                Module1.NoOpPointerCopy((void*) original, (void*) target);
            }
        }
    }

    /// <summary>
    /// Returns the slot address unchanged.
    /// </summary>
    internal static unsafe NativeBuffer40_071** PassThroughChQ(NativeBuffer40_071** slot)
    {
        return slot;
    }

    /// <summary>
    /// Guarded eight-byte copy for NativeBuffer40_071 slots.
    /// </summary>
    internal static unsafe void CopyChQPointer(PoolG* pool, NativeBuffer40_071** target, NativeBuffer40_071** source)
    {
        NativeBuffer40_071** original = target;
        bool completed = false;
        try
        {
            if (target == null)
            {
                completed = true;
            }
            else
            {
                *((long*) target) = *((long*) source);
                completed = true;
            }
        }
        finally
        {
            if (!completed)
            {
                Module1.NoOpPointerCopy((void*) original, (void*) target);
            }
        }
    }

    /// <summary>
    /// Identity on the slot address.
    /// </summary>
    internal static unsafe NativeBuffer40_072** PassThroughChR(NativeBuffer40_072** slot)
    {
        return slot;
    }

    /// <summary>
    /// Guarded eight-byte copy for NativeBuffer40_072 slots; source is not read when target is
    /// null.
    /// </summary>
    internal static unsafe void CopyChRPointer(PoolH* pool, NativeBuffer40_072** target, NativeBuffer40_072** source)
    {
        NativeBuffer40_072** original = target;
        bool completed = false;
        try
        {
            if (target == null)
            {
                completed = true;
            }
            else
            {
                *((long*) target) = *((long*) source);
                completed = true;
            }
        }
        finally
        {
            if (!completed)
            {
                Module1.NoOpPointerCopy((void*) original, (void*) target);
            }
        }
    }

    /// <summary>
    /// Returns the slot as given.
    /// </summary>
    internal static unsafe NativeBuffer40_073** PassThroughChS(NativeBuffer40_073** slot)
    {
        return slot;
    }

    /// <summary>
    /// Guarded eight-byte copy for NativeBuffer40_073 slots.
    /// </summary>
    internal static unsafe void CopyChSPointer(PoolI* pool, NativeBuffer40_073** target, NativeBuffer40_073** source)
    {
        NativeBuffer40_073** original = target;
        bool completed = false;
        try
        {
            if (target == null)
            {
                completed = true;
            }
            else
            {
                *((long*) target) = *((long*) source);
                completed = true;
            }
        }
        finally
        {
            if (!completed)
            {
                Module1.NoOpPointerCopy((void*) original, (void*) target);
            }
        }
    }

    /// <summary>
    /// Identity on the slot address.
    /// </summary>
    internal static unsafe NativeBuffer40_074** PassThroughChU(NativeBuffer40_074** slot)
    {
        return slot;
    }

    /// <summary>
    /// Guarded eight-byte copy for NativeBuffer40_074 slots.
    /// </summary>
    internal static unsafe void CopyChUPointer(PoolJ* pool, NativeBuffer40_074** target, NativeBuffer40_074** source)
    {
        NativeBuffer40_074** original = target;
        bool completed = false;
        try
        {
            if (target == null)
            {
                completed = true;
            }
            else
            {
                *((long*) target) = *((long*) source);
                completed = true;
            }
        }
        finally
        {
            if (!completed)
            {
                Module1.NoOpPointerCopy((void*) original, (void*) target);
            }
        }
    }

    /// <summary>
    /// Returns the slot as given.
    /// </summary>
    internal static unsafe NativeBuffer40_075** PassThroughChV(NativeBuffer40_075** slot)
    {
        return slot;
    }

    /// <summary>
    /// Guarded eight-byte copy for NativeBuffer40_075 slots.
    /// </summary>
    internal static unsafe void CopyChVPointer(PoolK* pool, NativeBuffer40_075** target, NativeBuffer40_075** source)
    {
        NativeBuffer40_075** original = target;
        bool completed = false;
        try
        {
            if (target == null)
            {
                completed = true;
            }
            else
            {
                *((long*) target) = *((long*) source);
                completed = true;
            }
        }
        finally
        {
            if (!completed)
            {
                Module1.NoOpPointerCopy((void*) original, (void*) target);
            }
        }
    }

    /// <summary>
    /// Identity on the slot address.
    /// </summary>
    internal static unsafe NativeBuffer40_076** PassThroughChW(NativeBuffer40_076** slot)
    {
        return slot;
    }

    /// <summary>
    /// Guarded eight-byte copy for NativeBuffer40_076 slots.
    /// </summary>
    internal static unsafe void CopyChWPointer(PoolL* pool, NativeBuffer40_076** target, NativeBuffer40_076** source)
    {
        NativeBuffer40_076** original = target;
        bool completed = false;
        try
        {
            if (target == null)
            {
                completed = true;
            }
            else
            {
                *((long*) target) = *((long*) source);
                completed = true;
            }
        }
        finally
        {
            if (!completed)
            {
                Module1.NoOpPointerCopy((void*) original, (void*) target);
            }
        }
    }

    /// <summary>
    /// Returns the slot as given.
    /// </summary>
    internal static unsafe NativeBuffer40_077** PassThroughChX(NativeBuffer40_077** slot)
    {
        return slot;
    }

    /// <summary>
    /// Guarded eight-byte copy for NativeBuffer40_077 slots.
    /// </summary>
    internal static unsafe void CopyChXPointer(PoolM* pool, NativeBuffer40_077** target, NativeBuffer40_077** source)
    {
        NativeBuffer40_077** original = target;
        bool completed = false;
        try
        {
            if (target == null)
            {
                completed = true;
            }
            else
            {
                *((long*) target) = *((long*) source);
                completed = true;
            }
        }
        finally
        {
            if (!completed)
            {
                Module1.NoOpPointerCopy((void*) original, (void*) target);
            }
        }
    }

    /// <summary>
    /// Identity on the slot address.
    /// </summary>
    internal static unsafe NativeBuffer40_078** PassThroughChY(NativeBuffer40_078** slot)
    {
        return slot;
    }

    /// <summary>
    /// Guarded eight-byte copy for NativeBuffer40_078 slots.
    /// </summary>
    internal static unsafe void CopyChYPointer(PoolN* pool, NativeBuffer40_078** target, NativeBuffer40_078** source)
    {
        NativeBuffer40_078** original = target;
        bool completed = false;
        try
        {
            if (target == null)
            {
                completed = true;
            }
            else
            {
                *((long*) target) = *((long*) source);
                completed = true;
            }
        }
        finally
        {
            if (!completed)
            {
                Module1.NoOpPointerCopy((void*) original, (void*) target);
            }
        }
    }

    /// <summary>
    /// Returns the slot as given.
    /// </summary>
    internal static unsafe NativeBuffer40_103** PassThroughCib(NativeBuffer40_103** slot)
    {
        return slot;
    }

    /// <summary>
    /// Guarded eight-byte copy for NativeBuffer40_103 slots.
    /// </summary>
    internal static unsafe void CopyCibPointer(PoolO* pool, NativeBuffer40_103** target, NativeBuffer40_103** source)
    {
        NativeBuffer40_103** original = target;
        bool completed = false;
        try
        {
            if (target == null)
            {
                completed = true;
            }
            else
            {
                *((long*) target) = *((long*) source);
                completed = true;
            }
        }
        finally
        {
            if (!completed)
            {
                Module1.NoOpPointerCopy((void*) original, (void*) target);
            }
        }
    }

    /// <summary>
    /// Identity on the slot address.
    /// </summary>
    internal static unsafe NativeBuffer40_104** PassThroughCic(NativeBuffer40_104** slot)
    {
        return slot;
    }

    /// <summary>
    /// Guarded eight-byte copy for NativeBuffer40_104 slots.
    /// </summary>
    internal static unsafe void CopyCicPointer(PoolP* pool, NativeBuffer40_104** target, NativeBuffer40_104** source)
    {
        NativeBuffer40_104** original = target;
        bool completed = false;
        try
        {
            if (target == null)
            {
                completed = true;
            }
            else
            {
                *((long*) target) = *((long*) source);
                completed = true;
            }
        }
        finally
        {
            if (!completed)
            {
                Module1.NoOpPointerCopy((void*) original, (void*) target);
            }
        }
    }

    /// <summary>
    /// Returns the slot as given.
    /// </summary>
    internal static unsafe NativeBuffer40_106** PassThroughCif(NativeBuffer40_106** slot)
    {
        return slot;
    }

    /// <summary>
    /// Guarded eight-byte copy for NativeBuffer40_106 slots.
    /// </summary>
    internal static unsafe void CopyCifPointer(PoolQ* pool, NativeBuffer40_106** target, NativeBuffer40_106** source)
    {
        NativeBuffer40_106** original = target;
        bool completed = false;
        try
        {
            if (target == null)
            {
                completed = true;
            }
            else
            {
                *((long*) target) = *((long*) source);
                completed = true;
            }
        }
        finally
        {
            if (!completed)
            {
                Module1.NoOpPointerCopy((void*) original, (void*) target);
            }
        }
    }

    /// <summary>
    /// Identity on the slot address.
    /// </summary>
    internal static unsafe NativeBuffer48_109** PassThroughCii(NativeBuffer48_109** slot)
    {
        return slot;
    }

    /// <summary>
    /// Guarded eight-byte copy for NativeBuffer48_109 slots.
    /// </summary>
    internal static unsafe void CopyCiiPointer(PoolS* pool, NativeBuffer48_109** target, NativeBuffer48_109** source)
    {
        NativeBuffer48_109** original = target;
        bool completed = false;
        try
        {
            if (target == null)
            {
                completed = true;
            }
            else
            {
                *((long*) target) = *((long*) source);
                completed = true;
            }
        }
        finally
        {
            if (!completed)
            {
                Module1.NoOpPointerCopy((void*) original, (void*) target);
            }
        }
    }

    /// <summary>
    /// Returns the slot as given.
    /// </summary>
    internal static unsafe NativeBuffer40_085** PassThroughCho(NativeBuffer40_085** slot)
    {
        return slot;
    }

    /// <summary>
    /// Guarded eight-byte copy for NativeBuffer40_085 slots.
    /// </summary>
    internal static unsafe void CopyChoPointer(ContextN2* pool, NativeBuffer40_085** target, NativeBuffer40_085** source)
    {
        NativeBuffer40_085** original = target;
        bool completed = false;
        try
        {
            if (target == null)
            {
                completed = true;
            }
            else
            {
                *((long*) target) = *((long*) source);
                completed = true;
            }
        }
        finally
        {
            if (!completed)
            {
                Module1.NoOpPointerCopy((void*) original, (void*) target);
            }
        }
    }

    /// <summary>
    /// Identity on the slot address.
    /// </summary>
    internal static unsafe NativeBuffer48_112** PassThroughCin(NativeBuffer48_112** slot)
    {
        return slot;
    }

    /// <summary>
    /// Guarded eight-byte copy for NativeBuffer48_112 slots.
    /// </summary>
    internal static unsafe void CopyCinPointer(PoolV* pool, NativeBuffer48_112** target, NativeBuffer48_112** source)
    {
        NativeBuffer48_112** original = target;
        bool completed = false;
        try
        {
            if (target == null)
            {
                completed = true;
            }
            else
            {
                *((long*) target) = *((long*) source);
                completed = true;
            }
        }
        finally
        {
            if (!completed)
            {
                Module1.NoOpPointerCopy((void*) original, (void*) target);
            }
        }
    }

    /// <summary>
    /// Releases handle through ReleaseTypeHandle with zero as the second argument. The owner
    /// pointer is not passed on.
    /// </summary>
    internal static unsafe void ReleaseAOQHandle(TypeHandleOwner* owner, NativeTypeHandle* handle)
    {
        Module1.ReleaseTypeHandle(handle, 0u);
    }

    /// <summary>
    /// The body is empty: neither binder nor entry is read or written.
    /// </summary>
    internal static unsafe void BindChKCdfPointer(IndexEntryBinder* binder, IndexEntry* entry)
    {
    }

    /// <summary>
    /// Empty body; the slot keeps whatever it held before the call.
    /// </summary>
    internal static unsafe void BindCdOSlot(ContextN2* pool, CcvSlot** slot)
    {
    }

    internal static unsafe void BindChqSlot(ContextO* pool, NativeBuffer24_087** slot)
    {
    }

    /// <summary>
    /// Empty body; the ulong at value is left unchanged.
    /// </summary>
    internal static unsafe void BindUlongPointer(ContextO* pool, ulong* value)
    {
    }

    internal static unsafe void BindChNSlot(PoolC* pool, NativeBuffer56_068** slot)
    {
    }

    /// <summary>
    /// Empty body, like the other Bind*Slot methods that follow.
    /// </summary>
    internal static unsafe void BindDmuSlot(PoolE* pool, NativeBlock984Seq130** slot)
    {
    }

    internal static unsafe void BindChOSlot(PoolE* pool, NativeBuffer40_069** slot)
    {
    }

    internal static unsafe void BindChPSlot(PoolF* pool, NativeBuffer40_070** slot)
    {
    }

    internal static unsafe void BindChQSlot(PoolG* pool, NativeBuffer40_071** slot)
    {
    }

    internal static unsafe void BindChRSlot(PoolH* pool, NativeBuffer40_072** slot)
    {
    }

    internal static unsafe void BindChSSlot(PoolI* pool, NativeBuffer40_073** slot)
    {
    }

    internal static unsafe void BindChUSlot(PoolJ* pool, NativeBuffer40_074** slot)
    {
    }

    internal static unsafe void BindChVSlot(PoolK* pool, NativeBuffer40_075** slot)
    {
    }

    internal static unsafe void BindChWSlot(PoolL* pool, NativeBuffer40_076** slot)
    {
    }

    internal static unsafe void BindChXSlot(PoolM* pool, NativeBuffer40_077** slot)
    {
    }

    internal static unsafe void BindChYSlot(PoolN* pool, NativeBuffer40_078** slot)
    {
    }

    internal static unsafe void BindCibSlot(PoolO* pool, NativeBuffer40_103** slot)
    {
    }

    internal static unsafe void BindCicSlot(PoolP* pool, NativeBuffer40_104** slot)
    {
    }

    /// <summary>
    /// Empty body; the flag block is not read or written.
    /// </summary>
    internal static unsafe void BindCidCdmPointer(FlagBlockBinder* binder, FlagBlock* flags)
    {
    }

    internal static unsafe void BindCifSlot(PoolQ* pool, NativeBuffer40_106** slot)
    {
    }

    internal static unsafe void BindCigSlot(PoolR* pool, NativeBuffer48_107** slot)
    {
    }

    internal static unsafe void BindCiiSlot(PoolS* pool, NativeBuffer48_109** slot)
    {
    }

    internal static unsafe void BindChoSlot(ContextN2* pool, NativeBuffer40_085** slot)
    {
    }

    internal static unsafe void BindCinSlot(PoolV* pool, NativeBuffer48_112** slot)
    {
    }

    internal static unsafe void BindCnSSlot(PoolF* pool, NativeCursor5** slot)
    {
    }

    internal static unsafe void BindCocSlot(PoolG* pool, Block800** slot)
    {
    }

    internal static unsafe void BindDuvSlot(PoolH* pool, NativeSlotV** slot)
    {
    }

    internal static unsafe void BindCnRSlot(PoolI* pool, NativeCursor4** slot)
    {
    }

    internal static unsafe void BindDuwSlot(PoolJ* pool, NativeSlotW** slot)
    {
    }

    internal static unsafe void BindCnQSlot(PoolK* pool, CcnSlot** slot)
    {
    }

    internal static unsafe void BindCnVSlot(PoolL* pool, NativeCursorV** slot)
    {
    }

    internal static unsafe void BindCoeSlot(PoolM* pool, Block816B** slot)
    {
    }

    internal static unsafe void BindDuxSlot(PoolN* pool, NativeSlotX** slot)
    {
    }

    internal static unsafe void BindDuySlot(PoolO* pool, NativeSlotY** slot)
    {
    }

    internal static unsafe void BindDjvSlot(PoolP* pool, NativeBlock120Size880** slot)
    {
    }

    /// <summary>
    /// Empty body; the comparer slot is left untouched.
    /// </summary>
    internal static unsafe void BindQcSlot(PoolQ* pool, Comparer** slot)
    {
    }

    /// <summary>
    /// Empty body; counters is not read or written.
    /// </summary>
    internal static unsafe void BindCdnSlot(PoolR* pool, CounterBlock* counters)
    {
    }

    /// <summary>
    /// Empty body; the buffer is left unchanged.
    /// </summary>
    internal static unsafe void BindCjtSlot(PoolS* pool, NativeBuffer16_122* buffer)
    {
    }

    /// <summary>
    /// Same body as CopyCigPointer: a guarded eight-byte copy from *source into *target, skipped
    /// for a null target.
    /// </summary>
    internal static unsafe void CopyCigSlot(PoolR* pool, NativeBuffer48_107** target, NativeBuffer48_107** source)
    {
        NativeBuffer48_107** original = target;
        bool completed = false;
        try
        {
            if (target == null)
            {
                completed = true;
            }
            else
            {
                *((long*) target) = *((long*) source);
                completed = true;
            }
        }
        finally
        {
            if (!completed)
            {
                Module1.NoOpPointerCopy((void*) original, (void*) target);
            }
        }
    }

    /// <summary>
    /// Same guarded copy as CopyChqPointer, for NativeBuffer24_087 slots.
    /// </summary>
    internal static unsafe void CopyChqSlot(ContextO* pool, NativeBuffer24_087** target, NativeBuffer24_087** source)
    {
        NativeBuffer24_087** original = target;
        bool completed = false;
        try
        {
            if (target == null)
            {
                completed = true;
            }
            else
            {
                *((long*) target) = *((long*) source);
                completed = true;
            }
        }
        finally
        {
            if (!completed)
            {
                Module1.NoOpPointerCopy((void*) original, (void*) target);
            }
        }
    }

    /// <summary>
    /// Same guarded copy as CopyChNPointer.
    /// </summary>
    internal static unsafe void CopyChNSlot(PoolC* pool, NativeBuffer56_068** target, NativeBuffer56_068** source)
    {
        NativeBuffer56_068** original = target;
        bool completed = false;
        try
        {
            if (target == null)
            {
                completed = true;
            }
            else
            {
                *((long*) target) = *((long*) source);
                completed = true;
            }
        }
        finally
        {
            if (!completed)
            {
                Module1.NoOpPointerCopy((void*) original, (void*) target);
            }
        }
    }

    /// <summary>
    /// Same guarded copy as CopyChOPointer.
    /// </summary>
    internal static unsafe void CopyChOSlot(PoolE* pool, NativeBuffer40_069** target, NativeBuffer40_069** source)
    {
        NativeBuffer40_069** original = target;
        bool completed = false;
        try
        {
            if (target == null)
            {
                completed = true;
            }
            else
            {
                *((long*) target) = *((long*) source);
                completed = true;
            }
        }
        finally
        {
            if (!completed)
            {
                Module1.NoOpPointerCopy((void*) original, (void*) target);
            }
        }
    }

    /// <summary>
    /// Same guarded copy as CopyChPPointer.
    /// </summary>
    internal static unsafe void CopyChPSlot(PoolF* pool, NativeBuffer40_070** target, NativeBuffer40_070** source)
    {
        NativeBuffer40_070** original = target;
        bool completed = false;
        try
        {
            if (target == null)
            {
                completed = true;
            }
            else
            {
                *((long*) target) = *((long*) source);
                completed = true;
            }
        }
        finally
        {
            if (!completed)
            {
                Module1.NoOpPointerCopy((void*) original, (void*) target);
            }
        }
    }

    /// <summary>
    /// Same guarded copy as CopyChQPointer.
    /// </summary>
    internal static unsafe void CopyChQSlot(PoolG* pool, NativeBuffer40_071** target, NativeBuffer40_071** source)
    {
        NativeBuffer40_071** original = target;
        bool completed = false;
        try
        {
            if (target == null)
            {
                completed = true;
            }
            else
            {
                *((long*) target) = *((long*) source);
                completed = true;
            }
        }
        finally
        {
            if (!completed)
            {
                Module1.NoOpPointerCopy((void*) original, (void*) target);
            }
        }
    }

    /// <summary>
    /// Same guarded copy as CopyChRPointer.
    /// </summary>
    internal static unsafe void CopyChRSlot(PoolH* pool, NativeBuffer40_072** target, NativeBuffer40_072** source)
    {
        NativeBuffer40_072** original = target;
        bool completed = false;
        try
        {
            if (target == null)
            {
                completed = true;
            }
            else
            {
                *((long*) target) = *((long*) source);
                completed = true;
            }
        }
        finally
        {
            if (!completed)
            {
                Module1.NoOpPointerCopy((void*) original, (void*) target);
            }
        }
    }

    /// <summary>
    /// Same guarded copy as CopyChSPointer.
    /// </summary>
    internal static unsafe void CopyChSSlot(PoolI* pool, NativeBuffer40_073** target, NativeBuffer40_073** source)
    {
        NativeBuffer40_073** original = target;
        bool completed = false;
        try
        {
            if (target == null)
            {
                completed = true;
            }
            else
            {
                *((long*) target) = *((long*) source);
                completed = true;
            }
        }
        finally
        {
            if (!completed)
            {
                Module1.NoOpPointerCopy((void*) original, (void*) target);
            }
        }
    }

    /// <summary>
    /// Same guarded copy as CopyChUPointer.
    /// </summary>
    internal static unsafe void CopyChUSlot(PoolJ* pool, NativeBuffer40_074** target, NativeBuffer40_074** source)
    {
        NativeBuffer40_074** original = target;
        bool completed = false;
        try
        {
            if (target == null)
            {
                completed = true;
            }
            else
            {
                *((long*) target) = *((long*) source);
                completed = true;
            }
        }
        finally
        {
            if (!completed)
            {
                Module1.NoOpPointerCopy((void*) original, (void*) target);
            }
        }
    }

    /// <summary>
    /// Same guarded copy as CopyChVPointer.
    /// </summary>
    internal static unsafe void CopyChVSlot(PoolK* pool, NativeBuffer40_075** target, NativeBuffer40_075** source)
    {
        NativeBuffer40_075** original = target;
        bool completed = false;
        try
        {
            if (target == null)
            {
                completed = true;
            }
            else
            {
                *((long*) target) = *((long*) source);
                completed = true;
            }
        }
        finally
        {
            if (!completed)
            {
                Module1.NoOpPointerCopy((void*) original, (void*) target);
            }
        }
    }

    /// <summary>
    /// Same guarded copy as CopyChWPointer.
    /// </summary>
    internal static unsafe void CopyChWSlot(PoolL* pool, NativeBuffer40_076** target, NativeBuffer40_076** source)
    {
        NativeBuffer40_076** original = target;
        bool completed = false;
        try
        {
            if (target == null)
            {
                completed = true;
            }
            else
            {
                *((long*) target) = *((long*) source);
                completed = true;
            }
        }
        finally
        {
            if (!completed)
            {
                Module1.NoOpPointerCopy((void*) original, (void*) target);
            }
        }
    }

    /// <summary>
    /// Same guarded copy as CopyChXPointer.
    /// </summary>
    internal static unsafe void CopyChXSlot(PoolM* pool, NativeBuffer40_077** target, NativeBuffer40_077** source)
    {
        NativeBuffer40_077** original = target;
        bool completed = false;
        try
        {
            if (target == null)
            {
                completed = true;
            }
            else
            {
                *((long*) target) = *((long*) source);
                completed = true;
            }
        }
        finally
        {
            if (!completed)
            {
                Module1.NoOpPointerCopy((void*) original, (void*) target);
            }
        }
    }

    /// <summary>
    /// Same guarded copy as CopyChYPointer.
    /// </summary>
    internal static unsafe void CopyChYSlot(PoolN* pool, NativeBuffer40_078** target, NativeBuffer40_078** source)
    {
        NativeBuffer40_078** original = target;
        bool completed = false;
        try
        {
            if (target == null)
            {
                completed = true;
            }
            else
            {
                *((long*) target) = *((long*) source);
                completed = true;
            }
        }
        finally
        {
            if (!completed)
            {
                Module1.NoOpPointerCopy((void*) original, (void*) target);
            }
        }
    }

    /// <summary>
    /// Same guarded copy as CopyCibPointer.
    /// </summary>
    internal static unsafe void CopyCibSlot(PoolO* pool, NativeBuffer40_103** target, NativeBuffer40_103** source)
    {
        NativeBuffer40_103** original = target;
        bool completed = false;
        try
        {
            if (target == null)
            {
                completed = true;
            }
            else
            {
                *((long*) target) = *((long*) source);
                completed = true;
            }
        }
        finally
        {
            if (!completed)
            {
                Module1.NoOpPointerCopy((void*) original, (void*) target);
            }
        }
    }

    /// <summary>
    /// Same guarded copy as CopyCicPointer.
    /// </summary>
    internal static unsafe void CopyCicSlot(PoolP* pool, NativeBuffer40_104** target, NativeBuffer40_104** source)
    {
        NativeBuffer40_104** original = target;
        bool completed = false;
        try
        {
            if (target == null)
            {
                completed = true;
            }
            else
            {
                *((long*) target) = *((long*) source);
                completed = true;
            }
        }
        finally
        {
            if (!completed)
            {
                Module1.NoOpPointerCopy((void*) original, (void*) target);
            }
        }
    }

    /// <summary>
    /// Same guarded copy as CopyCifPointer.
    /// </summary>
    internal static unsafe void CopyCifSlot(PoolQ* pool, NativeBuffer40_106** target, NativeBuffer40_106** source)
    {
        NativeBuffer40_106** original = target;
        bool completed = false;
        try
        {
            if (target == null)
            {
                completed = true;
            }
            else
            {
                *((long*) target) = *((long*) source);
                completed = true;
            }
        }
        finally
        {
            if (!completed)
            {
                Module1.NoOpPointerCopy((void*) original, (void*) target);
            }
        }
    }

    /// <summary>
    /// Same guarded copy as CopyCiiPointer.
    /// </summary>
    internal static unsafe void CopyCiiSlot(PoolS* pool, NativeBuffer48_109** target, NativeBuffer48_109** source)
    {
        NativeBuffer48_109** original = target;
        bool completed = false;
        try
        {
            if (target == null)
            {
                completed = true;
            }
            else
            {
                *((long*) target) = *((long*) source);
                completed = true;
            }
        }
        finally
        {
            if (!completed)
            {
                Module1.NoOpPointerCopy((void*) original, (void*) target);
            }
        }
    }

    /// <summary>
    /// Same guarded copy as CopyChoPointer.
    /// </summary>
    internal static unsafe void CopyChoSlot(ContextN2* pool, NativeBuffer40_085** target, NativeBuffer40_085** source)
    {
        NativeBuffer40_085** original = target;
        bool completed = false;
        try
        {
            if (target == null)
            {
                completed = true;
            }
            else
            {
                *((long*) target) = *((long*) source);
                completed = true;
            }
        }
        finally
        {
            if (!completed)
            {
                Module1.NoOpPointerCopy((void*) original, (void*) target);
            }
        }
    }

    /// <summary>
    /// Same guarded copy as CopyCinPointer.
    /// </summary>
    internal static unsafe void CopyCinSlot(PoolV* pool, NativeBuffer48_112** target, NativeBuffer48_112** source)
    {
        NativeBuffer48_112** original = target;
        bool completed = false;
        try
        {
            if (target == null)
            {
                completed = true;
            }
            else
            {
                *((long*) target) = *((long*) source);
                completed = true;
            }
        }
        finally
        {
            if (!completed)
            {
                Module1.NoOpPointerCopy((void*) original, (void*) target);
            }
        }
    }

    /// <summary>
    /// Deletes counters only when bit 0 of flags is set, and returns the same address either way.
    /// For example, flags of 1 or 3 delete the block, while 0 or 2 keep it. After a deleting call
    /// the returned address no longer refers to live memory, so it may only be compared or
    /// discarded.
    /// </summary>
    internal static unsafe void* FreeCountersIfFlagged(CounterBlock* counters, uint flags)
    {
        if ((flags & 1) != 0)
        {
            Module1.delete((void*) counters);
        }
        return counters;
    }

    /// <summary>
    /// Frees the block whose address sits in the first eight bytes of owner. Owner itself is not
    /// freed, and its field still holds the freed address afterwards.
    /// </summary>
    internal static unsafe void FreeClg(ListBufferOwnerG* owner)
    {
        Module1.delete(*(void**) owner);
    }

    /// <summary>
    /// Frees the block addressed by owner's leading field, just as FreeClg does.
    /// </summary>
    internal static unsafe void FreeClh(ListBufferOwnerH* owner)
    {
        Module1.delete(*(void**) owner);
    }

    /// <summary>
    /// Frees the block addressed by owner's leading field; the owner record stays allocated.
    /// </summary>
    internal static unsafe void FreeCli(ListNodeOwner* owner)
    {
        Module1.delete(*(void**) owner);
    }

    /// <summary>
    /// Copies the eight-byte value at the start of header into the start of cursor. It returns
    /// cursor so calls can be chained, and header is not changed.
    /// </summary>
    internal static unsafe ListCursor* LoadPointerInto(ListHeader* header, ListCursor* cursor)
    {
        *(long*) cursor = *(long*) header;
        return cursor;
    }

    /// <summary>
    /// Frees node itself with a single delete call, not a field inside it.
    /// </summary>
    internal static unsafe void FreeClmFromCli(ListNodeOwner* owner, ListNode* node)
    {
        Module1.delete((void*) node);
    }

    /// <summary>
    /// Reads header's first field as the address of a node slot and returns that stored address;
    /// nothing past header is dereferenced.
    /// </summary>
    internal static unsafe ListNode** GetClmSlot(ListHeader* header)
    {
        return *(ListNode***) header;
    }

    /// <summary>
    /// Returns allocator as given.
    /// </summary>
    internal static unsafe ListNodeAllocator* PassThroughCloFromCli(ListNodeOwner* owner, ListNodeAllocator* allocator)
    {
        return allocator;
    }

    /// <summary>
    /// Frees the block at node with one delete call, whatever value count has.
    /// </summary>
    internal static unsafe void FreeClmWithTag(ListNodeAllocator* allocator, ListNode* node, ulong count)
    {
        Module1.delete((void*) node);
    }

    /// <summary>
    /// Reinterprets the node's address as a slot address, so the node's first eight bytes are
    /// viewed as a ListNode pointer.
    /// </summary>
    internal static unsafe ListNode** CastToClmSlot(ListNode* node)
    {
        return (ListNode**) node;
    }

    /// <summary>
    /// Writes node into cursor's first eight bytes and returns cursor for chaining.
    /// </summary>
    internal static unsafe ListCursor* StoreClmIntoCll(ListCursor* cursor, ListNode* node, ListNodeTag* tag)
    {
        *(ListNode**) cursor = node;
        return cursor;
    }

    /// <summary>
    /// U1 marshals the result as a single byte, 1 for true and 0 for false, when native code calls
    /// this method.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool PointerValuesEqual(NodeCursor* left, NodeCursor* right)
    {
        // Compares only the first eight bytes of each cursor. Two cursors are equal exactly when
        // they hold the same stored address, whatever follows in them.
        return *(long*) left == *(long*) right;
    }

    /// <summary>
    /// Same one-byte marshalling of the result as PointerValuesEqual.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool PointerValuesNotEqual(NodeCursor* left, NodeCursor* right)
    {
        // The exact negation of PointerValuesEqual over the same eight bytes.
        return *(long*) left != *(long*) right;
    }

    /// <summary>
    /// Reads the address stored in header and adds 16 bytes, not 16 elements, because the sum is
    /// done on the long value. For example, a stored 0x2000 gives 0x2010.
    /// </summary>
    internal static unsafe ListNode** GetClmSlotAt16(ListHeader* header)
    {
        return (ListNode**) (*(long*) header + 0x10);
    }

    /// <summary>
    /// Works like GetClmSlotAt16 with an 8-byte offset: a stored 0x2000 gives 0x2008.
    /// </summary>
    internal static unsafe ListNode** GetClmSlotAt8(ListHeader* header)
    {
        return (ListNode**) (*(long*) header + 8);
    }

    /// <summary>
    /// Returns allocator unchanged.
    /// </summary>
    internal static unsafe ListNodeAllocator* PassThroughClo(ListNodeAllocator* allocator)
    {
        return allocator;
    }

    /// <summary>
    /// Frees node with one delete call, whatever count is.
    /// </summary>
    internal static unsafe void FreeClmFromClq(ListNodeAllocatorB* allocator, ListNode* node, ulong count)
    {
        Module1.delete((void*) node);
    }

    /// <summary>
    /// Writes node into the leading eight bytes of cursor and returns cursor.
    /// </summary>
    internal static unsafe NodeCursor* StoreClmIntoCcY(NodeCursor* cursor, ListNode* node, ListNodeTag* tag)
    {
        *(ListNode**) cursor = node;
        return cursor;
    }

    /// <summary>
    /// Views cursor as a ListCursorSlot so that ResetListCursorSlot acts on cursor's own memory,
    /// then returns the same cursor for chaining.
    /// </summary>
    internal static unsafe NodeCursor* ResetCcY(NodeCursor* cursor)
    {
        Module1.ResetListCursorSlot((ListCursorSlot*) cursor);
        return cursor;
    }

    /// <summary>
    /// Reads the node address stored at the start of slot.
    /// </summary>
    internal static unsafe ListNode* LoadClmFromCls(ListCursorSlot* slot)
    {
        return *(ListNode**) slot;
    }

    /// <summary>
    /// Returns allocator as given.
    /// </summary>
    internal static unsafe ListNodeAllocatorB* PassThroughClq(ListNodeAllocatorB* allocator)
    {
        return allocator;
    }

    /// <summary>
    /// Stores node in slot's leading eight bytes and returns slot, the counterpart of
    /// LoadClmFromCls.
    /// </summary>
    internal static unsafe ListCursorSlot* StoreClmIntoCls(ListCursorSlot* slot, ListNode* node, ListNodeTag* tag)
    {
        *(ListNode**) slot = node;
        return slot;
    }

    /// <summary>
    /// Releases handle through ReleaseTypeHandle with zero as the second argument; holder is not
    /// passed on.
    /// </summary>
    internal static unsafe void ReleaseAKqHandle(TypeHandleHolder* holder, NativeTypeHandle* handle)
    {
        Module1.ReleaseTypeHandle(handle, 0u);
    }

    /// <summary>
    /// The body is empty: neither holder nor entry is changed.
    /// </summary>
    internal static unsafe void BindCfZCdfPointer(IndexEntryHolder* holder, IndexEntry* entry)
    {
    }

    internal static unsafe void BindCheCdmPointer(FlagBlockHolder* holder, FlagBlock* flags)
    {
    }

    /// <summary>
    /// Returns the slot address unchanged.
    /// </summary>
    internal static unsafe ListNode** PassThroughClmSlot(ListNode** slot)
    {
        return slot;
    }

    internal static unsafe void BindCloSlot(ListNodeAllocator* allocator, ListNode** slot)
    {
    }

    /// <summary>
    /// Returns reference as given.
    /// </summary>
    internal static unsafe ListAllocatorRef* PassThroughClr(ListAllocatorRef* reference)
    {
        return reference;
    }

    /// <summary>
    /// Has the same effect as ReleaseAKqHandle.
    /// </summary>
    internal static unsafe void ReleaseAKqAlias(TypeHandleHolder* holder, NativeTypeHandle* handle)
    {
        Module1.ReleaseTypeHandle(handle, 0u);
    }

    /// <summary>
    /// Empty body; entry is left as it was.
    /// </summary>
    internal static unsafe void BindCfZSlot(IndexEntryHolder* holder, IndexEntry* entry)
    {
    }

    internal static unsafe void BindCheSlot(FlagBlockHolder* holder, FlagBlock* flags)
    {
    }

    /// <summary>
    /// Empty body; the node slot keeps its current value.
    /// </summary>
    internal static unsafe void BindClqSlot(ListNodeAllocatorB* allocator, ListNode** slot)
    {
    }

    /// <summary>
    /// Deletes entry only when bit 0 of flags is set, and returns its address either way. With
    /// flags 1 the block is gone on return; with flags 0 it is still live.
    /// </summary>
    internal static unsafe void* FreeCdfIfFlagged(IndexEntry* entry, uint flags)
    {
        if ((flags & 1) != 0)
        {
            Module1.delete((void*) entry);
        }
        return entry;
    }

    /// <summary>
    /// Uses the same bit-0 rule as FreeCdfIfFlagged, applied to a flag block.
    /// </summary>
    internal static unsafe void* FreeCdmIfFlagged(FlagBlock* block, uint flags)
    {
        if ((flags & 1) != 0)
        {
            Module1.delete((void*) block);
        }
        return block;
    }

    /// <summary>
    /// Empty body; nothing is read or written.
    /// </summary>
    internal static unsafe void BindClqDoubleSlot(ListNodeAllocatorB* allocator, ListNode** slot)
    {
    }

    /// <summary>
    /// Initializes the runtime, then records that startup has happened.
    /// </summary>
    internal static unsafe void StartUp()
    {
        // Must come first: isStarted is set only after InitializeRuntime returns, so an exception
        // there leaves the flag as it was.
        Module1.InitializeRuntime();
        Module1.isStarted = true;
    }

    internal static void CopyAaebToAaaa()
    {
        // Assigns sourceValueA to targetValueA; the two match only as of the latest call.
        Module1.targetValueA = Module1.sourceValueA;
    }

    internal static void CopyAaddToZxx()
    {
        // Assigns sourceValueB to targetValueB, in the same way as CopyAaebToAaaa.
        Module1.targetValueB = Module1.sourceValueB;
    }

    internal static unsafe void LoadAanbFromCnuw()
    {
        // Dereferences valueSource as a pointer and stores the eight-byte value found there, so
        // valueSource must point at readable memory when this runs.
        Module1.loadedValue = *(long*) Module1.valueSource;
    }

    /// <summary>
    /// Sets NeedsToBeVerified on the GroundGrid row whose IID is groupId and itemId joined by a
    /// hyphen, in the SQL Server Compact file at databasePath. Nothing is written when the file is
    /// missing, the connection is not open or no row matches. The void return gives the caller no
    /// sign of whether a row changed.
    /// </summary>
    internal static unsafe void MarkGroundGridVerified(char* databasePath, int needsToBeVerified, int groupId, int itemId)
    {
        // Builds the string from the null-terminated UTF-16 characters at databasePath.
        string path = new string(databasePath);
        // A missing file ends the call silently, before any connection is made.
        if (File.Exists(path))
        {
            // The same path serves as both the data source and the temp path. Max Database Size is
            // given in megabytes.
            SqlCeConnection sqlConnection = new SqlCeConnection(string.Concat(new string[] { "DataSource=", path, "; SSCE:Max Database Size=4091; Temp Path=", path, ";" }));
            // Open throws on failure, so an exception here escapes the method before any query
            // runs.
            sqlConnection.Open();
            // The rest runs only when the connection reports Open; otherwise the method returns
            // without reading or writing.
            if (ConnectionState.Open == sqlConnection.State)
            {
                // Loads every GroundGrid row into memory only to test for the IID before updating.
                // The table name given to Fill is the one the Select lookup below reads.
                SqlCeDataAdapter sqlDataAdapter = new SqlCeDataAdapter(new SqlCeCommand("select * from GroundGrid", sqlConnection));
                DataSet dataset = new DataSet();
                ((DbDataAdapter) sqlDataAdapter).Fill(dataset, "GroundGrid");
                // A parameterised update, so the IID text is bound as a value rather than spliced
                // into the SQL.
                SqlCeCommand updateCommand = new SqlCeCommand("UPDATE [GroundGrid] SET NeedsToBeVerified=@NeedsToBeVerified WHERE IID = @IID", sqlConnection);
                // The integer flag is stored as given; any value, not only 0 or 1, reaches the
                // column.
                updateCommand.Parameters.AddWithValue("@NeedsToBeVerified", needsToBeVerified);
                // For example, groupId 3 and itemId 17 give the IID 3-17.
                updateCommand.Parameters.AddWithValue("@IID", string.Format("{0}-{1}", groupId, itemId));
                // && short-circuits, so the UPDATE runs only when the in-memory copy holds a
                // matching IID, and a missing row costs no database write. The filter is built
                // from two formatted integers, so its quoted text cannot break the expression.
                if (dataset.Tables["GroundGrid"].Select(string.Format("IID = '{0}-{1}'", groupId, itemId)).Length > 0 && updateCommand.ExecuteNonQuery() > 0)
                {
                    // Both branches close the connection; the result of the update only decides
                    // which branch runs.
                    sqlConnection.Close();
                }
                else
                {
                    sqlConnection.Close();
                }
            }
        }
    }
}
