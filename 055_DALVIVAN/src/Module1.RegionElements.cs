/*
 * Bridges native pointer structures to managed objects and native memory. Several families of
 * GCHandle helpers store a handle in the first 8 bytes of a native slot so native code can reach a
 * managed object such as form data, a zip archive or a grid editing control; a slot must be
 * allocated before its target is set or read, and freed once at the end. Element helpers treat a
 * collection as a base pointer to 176-byte records, allocate arrays of them under a size ceiling,
 * and copy records inside try/finally. Destroy helpers take a flags word whose bit 0 decides
 * whether the memory is also released. The rest forwards to Win32, the CRT, grid events and static
 * state.
 */
#pragma warning disable 109

using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows.Forms;

internal partial class Module1
{
    /// <summary>
    /// Returns the pointer held in the static cnvh field as is; nothing is created or checked here.
    /// </summary>
    internal static unsafe FenbeRex.are* GetCurrentContext()
    {
        return cnvh;
    }

    /// <summary>
    /// Runs coty on the node first, then frees its memory only when bit 0 of flags is set; flags 1
    /// or 3 free it, while 0 or 2 do not. The same address is returned either way, so after a
    /// freeing call the result must not be dereferenced.
    /// </summary>
    internal static unsafe void* DisposeAndFreeHandle(FenbeRex.NativeNodeRef* node, uint flags)
    {
        coty(node);
        if ((flags & 1u) != 0u)
            delete((void*)node);
        return (void*)node;
    }

    /// <summary>
    /// Looks up the managed object behind the host's GCHandle slot and clears its component
    /// dictionary, so the host's slot must already have its target set.
    /// </summary>
    internal static unsafe void ClearComponentDictionary2(FenbeRex.drh* host)
    {
        GetManagedData((FenbeRex.drp*)host).ClearComponentDictionary();
    }

    /// <summary>
    /// Calls b on the host before handing block, entry and formType to the managed ShowForm; the
    /// bool result reaches native code marshalled as a single byte.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ShowForm2(FenbeRex.drh* host, FenbeRex.BlockRef* block, FenbeRex.NativeEntry* entry, ValueType formType)
    {
        b(host);
        return GetManagedData((FenbeRex.drp*)host).ShowForm(block, entry, formType);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HaveDisplayedForms2(FenbeRex.drh* host)
    {
        return GetManagedData((FenbeRex.drp*)host).HaveDisplayedForms();
    }

    /// <summary>
    /// Passes the native wide-string file name straight to the managed save routine;
    /// LoadDisplayedFormsFromFile2 below is its counterpart for reading such a file back.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool SaveDisplayedFormsToFile2(FenbeRex.drh* host, char* fileName)
    {
        return GetManagedData((FenbeRex.drp*)host).SaveDisplayedFormsToFile(fileName);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool LoadDisplayedFormsFromFile2(FenbeRex.drh* host, char* fileName)
    {
        return GetManagedData((FenbeRex.drp*)host).LoadDisplayedFormsFromFile(fileName);
    }

    /// <summary>
    /// Runs two collection passes, each followed by a wait for finalizers. Objects whose finalizers
    /// run after the first collection are only reclaimed by the second, and anything those
    /// finalizers release is finalized by the second wait.
    /// </summary>
    internal static void CollectAndWaitForFinalizers()
    {
        GC.Collect();
        GC.WaitForPendingFinalizers();
        GC.Collect();
        GC.WaitForPendingFinalizers();
    }

    /// <summary>
    /// Forwards the item to the a overload with a null form type and returns that overload's
    /// result.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ShowDefaultForm(FenbeRex.ItemData* item)
    {
        return a(item, (ValueType)null);
    }

    /// <summary>
    /// Tears down the global host held in bgup. The pointer is copied first so that ddhy and delete
    /// act on the same object, and bgup is nulled last so a second call returns early. A null bgup
    /// means there is nothing to release.
    /// </summary>
    internal static unsafe void ReleaseGlobalComponents()
    {
        if (bgup == null)
            return;
        FenbeRex.drh* host = bgup;
        ddhy(bgup);
        delete((void*)host);
        bgup = null;
    }

    /// <summary>
    /// Same destroy pattern as DisposeAndFreeHandle, with ddhy as the cleanup step.
    /// ReleaseGlobalComponents performs ddhy plus an unconditional delete, which matches calling
    /// this with bit 0 of flags set.
    /// </summary>
    internal static unsafe void* DisposeComponentHandle(FenbeRex.drh* host, uint flags)
    {
        ddhy(host);
        if ((flags & 1u) != 0u)
            delete((void*)host);
        return (void*)host;
    }

    /// <summary>
    /// Returns false when no global host exists, so callers can query without checking bgup
    /// themselves.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HaveGlobalDisplayedForms()
    {
        bool result = false;
        if (bgup != null)
            result = GetManagedData((FenbeRex.drp*)bgup).HaveDisplayedForms();
        return result;
    }

    /// <summary>
    /// Saves only when the global host exists and reports displayed forms; otherwise the file is
    /// not touched. A false result therefore means either that there was nothing to save or that
    /// the save returned false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool SaveGlobalDisplayedForms(char* fileName)
    {
        bool saved = false;
        if (HaveGlobalDisplayedForms())
            saved = GetManagedData((FenbeRex.drp*)bgup).SaveDisplayedFormsToFile(fileName);
        return saved;
    }

    internal static unsafe void ResetCollectionState(FenbeRex.drj* collection)
    {
        b(collection);
    }

    /// <summary>
    /// Reads the array base pointer from the first 8 bytes of the collection and adds index times
    /// 176, the record size used throughout this file. For example, index 3 with base 0x1000 gives
    /// 0x1000 + 528 = 0x1210. No bounds check is made, so index must be below the element count.
    /// </summary>
    internal static unsafe FenbeRex.drd* GetElementAt(FenbeRex.drj* collection, ulong index)
    {
        return (FenbeRex.drd*)((long)(index * 176ul) + *(long*)collection);
    }

    /// <summary>
    /// Creates a GCHandle with no target and writes its value into the first 8 bytes of slot.
    /// SetManagedDataTarget later points it at the managed data, and FreeGCHandle must run once to
    /// release it. The slot is returned for chaining.
    /// </summary>
    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe FenbeRex.drp* AllocateGCHandle(FenbeRex.drp* slot)
    {
        IntPtr handle = (IntPtr)GCHandle.Alloc((object)null);
        *(long*)slot = (long)handle.ToPointer();
        return slot;
    }

    /// <summary>
    /// Frees the handle stored in slot and writes zero back, so the slot no longer names a live
    /// handle; reading its target or freeing it again afterwards is not valid.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeGCHandle(FenbeRex.drp* slot)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)slot);
        handle.Free();
        *(long*)slot = 0L;
    }

    /// <summary>
    /// Replaces the handle's target in place. The handle value in the slot stays the same, so
    /// native code holding the slot sees the new object without any pointer update.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe FenbeRex.drp* SetManagedDataTarget(FenbeRex.drp* slot, ZalveRa.ManagedData data)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)slot);
        handle.Target = (object)data;
        return slot;
    }

    /// <summary>
    /// Reads the handle from slot and casts its target. A null target yields null, and a target of
    /// another type throws InvalidCastException. GetManagedData below performs the same steps under
    /// a second name.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe ZalveRa.ManagedData GetManagedDataTarget(FenbeRex.drp* slot)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)slot);
        return (ZalveRa.ManagedData)handle.Target;
    }

    [SecuritySafeCritical]
    internal static unsafe ZalveRa.ManagedData GetManagedData(FenbeRex.drp* slot)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)slot);
        return (ZalveRa.ManagedData)handle.Target;
    }

    internal static unsafe void ResetElement(FenbeRex.drj* collection, FenbeRex.drd* first, FenbeRex.drd* last)
    {
    }

    internal static unsafe FenbeRex.drr* AsRegionPointer(FenbeRex.drr* region)
    {
        return region;
    }

    internal static unsafe FenbeRex.drt* SelectAllocator(FenbeRex.drs* owner, FenbeRex.drt* allocator)
    {
        return allocator;
    }

    /// <summary>
    /// Returns the same fixed ceiling regardless of the collection; it is the limit that
    /// AllocateBlock and its siblings check before multiplying by 176.
    /// </summary>
    internal static unsafe ulong GetMaxElementCount(FenbeRex.drj* collection)
    {
        return 104811045873349725ul;
    }

    internal static unsafe FenbeRex.drt* AsBlockPointer(FenbeRex.drt* block)
    {
        return block;
    }

    /// <summary>
    /// Releases the element array with delete without consulting block or count, so elements must
    /// be a pointer returned by one of the allocation methods here.
    /// </summary>
    internal static unsafe void FreeBlock(FenbeRex.drt* block, FenbeRex.drd* elements, ulong count)
    {
        delete((void*)elements);
    }

    internal static unsafe void FreeRegionBlock(FenbeRex.drr* region, FenbeRex.drd* elements, ulong count)
    {
        delete((void*)elements);
    }

    internal static unsafe FenbeRex.drd* AllocateBlock(FenbeRex.drt* block, ulong count)
    {
        void* memory = null;
        if (count != 0ul)
        {
            if (104811045873349725ul < count || (memory = @new(count * 176ul)) == null)
            {
                cpar();
                return null;
            }
        }
        return (FenbeRex.drd*)memory;
    }

    internal static unsafe ulong GetBlockMaxCount(FenbeRex.drt* block)
    {
        return 104811045873349725ul;
    }

    /// <summary>
    /// Region counterpart of AllocateBlock, with the same zero-count, ceiling and failure rules.
    /// </summary>
    internal static unsafe FenbeRex.drd* AllocateRegionBlock(FenbeRex.drr* region, ulong count)
    {
        void* memory = null;
        if (count != 0ul)
        {
            if (104811045873349725ul < count || (memory = @new(count * 176ul)) == null)
            {
                cpar();
                return null;
            }
        }
        return (FenbeRex.drd*)memory;
    }

    /// <summary>
    /// Region-side limits report the same ceiling as the block side, so both paths accept the same
    /// largest count.
    /// </summary>
    internal static unsafe ulong GetRegionMaxCount(FenbeRex.drr* region)
    {
        return 104811045873349725ul;
    }

    internal static unsafe ulong GetRegionCapacity(FenbeRex.drr* region)
    {
        return 104811045873349725ul;
    }

    /// <summary>
    /// Formats the time struct as asctime text with the CRT _wasctime_s, which returns zero on
    /// success and an error code on invalid input. The buffer must really hold 32 wide characters,
    /// because that size is passed without a check.
    /// </summary>
    internal static unsafe int FormatAscTime(FenbeRex.boJ* buffer, FenbeRex.NativeTimeRef* time)
    {
        return _wasctime_s((char*)buffer, 32ul, time);
    }

    internal static unsafe FenbeRex.drd* AsElementPointer(FenbeRex.drd* element)
    {
        return element;
    }

    /// <summary>
    /// Copies source into target through a, setting a flag only after a returns. If a throws, the
    /// finally block passes the starting and current target to NoOpPointerCopy, and the exception
    /// keeps propagating. A null target skips the copy but still counts as done. The block argument
    /// takes no part.
    /// </summary>
    internal static unsafe void CopyElementsSafely(FenbeRex.drt* block, FenbeRex.drd* target, FenbeRex.drd* source)
    {
        FenbeRex.drd* start = target;
        bool done = false;
        try
        {
            if (target != null)
                a(target, source);
            done = true;
        }
        finally
        {
            if (!done)
                NoOpPointerCopy((void*)start, (void*)target);
        }
    }

    /// <summary>
    /// Same guarded copy as CopyElementsSafely. The region and block copy methods further down
    /// share this exact body and differ only in the type of their first parameter.
    /// </summary>
    internal static unsafe void CopyElementsWithRollback(FenbeRex.drt* block, FenbeRex.drd* target, FenbeRex.drd* source)
    {
        FenbeRex.drd* start = target;
        bool done = false;
        try
        {
            if (target != null)
                a(target, source);
            done = true;
        }
        finally
        {
            if (!done)
                NoOpPointerCopy((void*)start, (void*)target);
        }
    }

    /// <summary>
    /// Same allocation rules as AllocateBlock; the hint does not influence where the memory is
    /// placed.
    /// </summary>
    internal static unsafe FenbeRex.drd* AllocateElementsAt(ulong count, FenbeRex.drd* hint)
    {
        void* memory = null;
        if (count != 0ul)
        {
            if (104811045873349725ul < count || (memory = @new(count * 176ul)) == null)
            {
                cpar();
                return null;
            }
        }
        return (FenbeRex.drd*)memory;
    }

    internal static unsafe FenbeRex.drd* AsElementPointerCopy(FenbeRex.drd* element)
    {
        return element;
    }

    internal static unsafe void CopyRegionElements(FenbeRex.drr* region, FenbeRex.drd* target, FenbeRex.drd* source)
    {
        FenbeRex.drd* start = target;
        bool done = false;
        try
        {
            if (target != null)
                a(target, source);
            done = true;
        }
        finally
        {
            if (!done)
                NoOpPointerCopy((void*)start, (void*)target);
        }
    }

    internal static unsafe FenbeRex.drd* AsElementPointerAlias(FenbeRex.drd* element)
    {
        return element;
    }

    internal static unsafe void CopyRegionElementsChecked(FenbeRex.drr* region, FenbeRex.drd* target, FenbeRex.drd* source)
    {
        FenbeRex.drd* start = target;
        bool done = false;
        try
        {
            if (target != null)
                a(target, source);
            done = true;
        }
        finally
        {
            if (!done)
                NoOpPointerCopy((void*)start, (void*)target);
        }
    }

    /// <summary>
    /// Returns a default-initialised Result without reading either pointer.
    /// </summary>
    internal static unsafe FenbeRex.Result CreateDefaultValue(FenbeRex.drd* first, FenbeRex.drd* last)
    {
        return default(FenbeRex.Result);
    }

    /// <summary>
    /// Passes the range first to last, the destination and the allocator to the a overload,
    /// together with a zero and a default Result, and returns the pointer that overload yields.
    /// InitializeElementsFromBlock below passes identical arguments.
    /// </summary>
    internal static unsafe FenbeRex.drd* InitializeElements(FenbeRex.drd* first, FenbeRex.drd* last, FenbeRex.drd* target, FenbeRex.drt* allocator)
    {
        FenbeRex.Result result = default(FenbeRex.Result);
        return a(first, last, target, allocator, 0L, result);
    }

    internal static unsafe void CopyRegionElementsSafe(FenbeRex.drr* region, FenbeRex.drd* target, FenbeRex.drd* source)
    {
        FenbeRex.drd* start = target;
        bool done = false;
        try
        {
            if (target != null)
                a(target, source);
            done = true;
        }
        finally
        {
            if (!done)
                NoOpPointerCopy((void*)start, (void*)target);
        }
    }

    internal static unsafe void CopyRegionElementsGuarded(FenbeRex.drr* region, FenbeRex.drd* target, FenbeRex.drd* source)
    {
        FenbeRex.drd* start = target;
        bool done = false;
        try
        {
            if (target != null)
                a(target, source);
            done = true;
        }
        finally
        {
            if (!done)
                NoOpPointerCopy((void*)start, (void*)target);
        }
    }

    /// <summary>
    /// Runs a on the element only; no memory is freed here, unlike DisposeElementHandle, which can
    /// also delete it.
    /// </summary>
    internal static unsafe void FreeElement(FenbeRex.drt* block, FenbeRex.drd* element)
    {
        a(element);
    }

    internal static unsafe FenbeRex.drd* AsElementPointerView(FenbeRex.drd* element)
    {
        return element;
    }

    internal static unsafe FenbeRex.drd* InitializeElementsFromBlock(FenbeRex.drd* first, FenbeRex.drd* last, FenbeRex.drd* target, FenbeRex.drt* allocator)
    {
        FenbeRex.Result result = default(FenbeRex.Result);
        return a(first, last, target, allocator, 0L, result);
    }

    /// <summary>
    /// Stores the element address into the pointer slot and returns the slot for chaining.
    /// </summary>
    internal static unsafe FenbeRex.drd** SetElementPointer(FenbeRex.drd** slot, FenbeRex.drd* element)
    {
        *(long*)slot = (long)element;
        return slot;
    }

    internal static unsafe void FreeRegionElement(FenbeRex.drr* region, FenbeRex.drd* element)
    {
        a(element);
    }

    /// <summary>
    /// Returns null whatever element is passed.
    /// </summary>
    internal static unsafe FenbeRex.drd* GetNullElement(FenbeRex.drd* element)
    {
        return null;
    }

    internal static unsafe void FreeRegionElementSafe(FenbeRex.drr* region, FenbeRex.drd* element)
    {
        a(element);
    }

    internal static unsafe void CopyBlockElementsGuarded(FenbeRex.drt* block, FenbeRex.drd* target, FenbeRex.drd* source)
    {
        FenbeRex.drd* start = target;
        bool done = false;
        try
        {
            if (target != null)
                a(target, source);
            done = true;
        }
        finally
        {
            if (!done)
                NoOpPointerCopy((void*)start, (void*)target);
        }
    }

    /// <summary>
    /// Runs a on the element, then deletes it only if bit 0 of flags is set. The returned address
    /// is the input, even when it has been freed.
    /// </summary>
    internal static unsafe void* DisposeElementHandle(FenbeRex.drd* element, uint flags)
    {
        a(element);
        if ((flags & 1u) != 0u)
            delete((void*)element);
        return (void*)element;
    }

    internal static unsafe FenbeRex.drd* AsElementPointerRef(FenbeRex.drd* element)
    {
        return element;
    }

    internal static unsafe void CopyRegionElementsLogged(FenbeRex.drr* region, FenbeRex.drd* target, FenbeRex.drd* source)
    {
        FenbeRex.drd* start = target;
        bool done = false;
        try
        {
            if (target != null)
                a(target, source);
            done = true;
        }
        finally
        {
            if (!done)
                NoOpPointerCopy((void*)start, (void*)target);
        }
    }

    internal static unsafe void CopyRegionElementsVerified(FenbeRex.drr* region, FenbeRex.drd* target, FenbeRex.drd* source)
    {
        FenbeRex.drd* start = target;
        bool done = false;
        try
        {
            if (target != null)
                a(target, source);
            done = true;
        }
        finally
        {
            if (!done)
                NoOpPointerCopy((void*)start, (void*)target);
        }
    }

    /// <summary>
    /// Calls cxyg and sets gxn only after it returns, so a throw from cxyg leaves gxn unchanged.
    /// The suffixed variants below do exactly the same.
    /// </summary>
    internal static unsafe void ResetAndFlagInitialized()
    {
        cxyg();
        gxn = true;
    }

    /// <summary>
    /// Copies the current value of bijd into biep. Like the other Assign methods, this is a
    /// one-time copy, so later reassignments of the source field are not reflected.
    /// </summary>
    internal static void AssignBiep()
    {
        biep = bijd;
    }

    internal static void AssignBibg()
    {
        bibg = biif;
    }

    /// <summary>
    /// Reads a 64-bit value from the address held in cnuw, so cnuw must point at readable memory
    /// when this runs. LoadBjyf, LoadBmef and LoadBome read the same address into other fields.
    /// </summary>
    internal static unsafe void LoadBiud()
    {
        biud = *(long*)cnuw;
    }

    /// <summary>
    /// Stores the result of InitAndReturnTrueAfterCleanup in giv. Several AssignGiv variants write
    /// this same field, so whichever runs last decides its value.
    /// </summary>
    internal static void AssignGiv()
    {
        giv = InitAndReturnTrueAfterCleanup();
    }

    internal static unsafe void CozjDispose(FenbeRex.dsi* view)
    {
        cozj((FenbeRex.NorritixNativeHandle*)view);
    }

    internal static unsafe FenbeRex.CursorRecord* GetAvq(FenbeRex.dsh* source)
    {
        return cyec();
    }

    internal static unsafe FenbeRex.NativeControlList* GetAvp()
    {
        return crxc();
    }

    /// <summary>
    /// Passes the PanelEqvLoad type object, along with the message, descriptor, handle and flags,
    /// to the a overload and returns its int result unchanged.
    /// </summary>
    internal static unsafe int ShowPanelEqvLoad(FenbeRex.dsi* view, uint message, FenbeRex.Descriptor* descriptor, FenbeRex.NorritixNativeHandle* handle, int flags)
    {
        return a(view, typeof(MelraTo.PanelEqvLoad), message, descriptor, handle, flags);
    }

    internal static unsafe void ResetAndFlagInitializedVn()
    {
        cxyg();
        gxn = true;
    }

    internal static unsafe FenbeRex.dux* CreateDuxHandle()
    {
        FenbeRex.duw* memory = (FenbeRex.duw*)@new(16ul);
        bool constructed = false;
        FenbeRex.duw* created;
        try
        {
            if (memory != null)
                created = a(memory);
            else
                created = null;
            constructed = true;
        }
        finally
        {
            if (!constructed)
                delete((void*)memory);
        }
        return (FenbeRex.dux*)created;
    }

    /// <summary>
    /// Runs ddjf, then frees the handle only when bit 0 of flags is set, and returns the original
    /// address either way.
    /// </summary>
    internal static unsafe void* DisposeDuwHandle(FenbeRex.duw* handle, uint flags)
    {
        ddjf(handle);
        if ((flags & 1u) != 0u)
            delete((void*)handle);
        return (void*)handle;
    }

    /// <summary>
    /// Zip-archive version of the handle slot. Allocate it here, bind it with SetZipArchiveTarget,
    /// read it with GetZipArchiveTarget or GetZipArchive, and release it once with FreeZipHandle,
    /// which zeros the slot.
    /// </summary>
    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe FenbeRex.duy* AllocateZipHandle(FenbeRex.duy* slot)
    {
        IntPtr handle = (IntPtr)GCHandle.Alloc((object)null);
        *(long*)slot = (long)handle.ToPointer();
        return slot;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeZipHandle(FenbeRex.duy* slot)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)slot);
        handle.Free();
        *(long*)slot = 0L;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe FenbeRex.duy* SetZipArchiveTarget(FenbeRex.duy* slot, Syncfusion.Compression.Zip.ZipArchive archive)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)slot);
        handle.Target = (object)archive;
        return slot;
    }

    [SecuritySafeCritical]
    internal static unsafe Syncfusion.Compression.Zip.ZipArchive GetZipArchiveTarget(FenbeRex.duy* slot)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)slot);
        return (Syncfusion.Compression.Zip.ZipArchive)handle.Target;
    }

    [SecuritySafeCritical]
    internal static unsafe Syncfusion.Compression.Zip.ZipArchive GetZipArchive(FenbeRex.duy* slot)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)slot);
        return (Syncfusion.Compression.Zip.ZipArchive)handle.Target;
    }

    internal static unsafe void ResetAndFlagInitializedVY()
    {
        cxyg();
        gxn = true;
    }

    internal static void AssignBjkz()
    {
        bjkz = bjpa;
    }

    internal static void AssignBjiw()
    {
        bjiw = bjoc;
    }

    internal static unsafe void LoadBjyf()
    {
        bjyf = *(long*)cnuw;
    }

    internal static void AssignGivAl()
    {
        giv = InitAndReturnTrueAfterCleanup();
    }

    /// <summary>
    /// Forwards to the static WCF services host opener and returns its bool as one byte; the host
    /// pointer is not read.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool OpenPdeQueryHost(FenbeRex.anZ* host)
    {
        return ETAPWCFServices.WCFServicesHosts.OpenPDEQueryHost();
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ClosePdeQueryHost(FenbeRex.anZ* host)
    {
        return ETAPWCFServices.WCFServicesHosts.ClosePDEQueryHost();
    }

    internal static unsafe void ResetAndFlagInitializedDbe()
    {
        cxyg();
        gxn = true;
    }

    /// <summary>
    /// Creates a GDI font with CreateFontW from the given metrics and flags, then passes the
    /// resulting handle as a raw pointer to crxt, with font reinterpreted as a Window2. The int
    /// that crxt returns is the result. A failed CreateFontW yields a null handle, which is still
    /// passed on.
    /// </summary>
    internal static unsafe int CreateFontHandle(FenbeRex.Kc* font, int height, int width, int escapement, int orientation, int weight, byte italic, byte underline, byte strikeOut, byte charSet, byte outPrecision, byte clipPrecision, byte quality, byte pitchAndFamily, char* faceName)
    {
        return crxt((FenbeRex.Window2*)font, (void*)CreateFontW(height, width, escapement, orientation, weight, italic, underline, strikeOut, charSet, outPrecision, clipPrecision, quality, pitchAndFamily, faceName));
    }

    internal static unsafe void CoziDispose(FenbeRex.NorritixNativeHandle* handle, uint flags, FenbeRex.Mode mode)
    {
        cozi(handle);
    }

    internal static void AssignBkjv()
    {
        bkjv = bknx;
    }

    internal static void AssignBkhr()
    {
        bkhr = bkmz;
    }

    /// <summary>
    /// Converts a broken-down local time with the CRT _mktime64. That call may normalise
    /// out-of-range fields in the struct it is given, and it returns -1 when the time cannot be
    /// represented.
    /// </summary>
    internal static unsafe long ConvertToTime64(FenbeRex.NativeTimeRef* time)
    {
        return _mktime64(time);
    }

    internal static unsafe void ResetAndFlagInitializedDgh()
    {
        cxyg();
        gxn = true;
    }

    internal static void AssignGivDgj()
    {
        giv = InitAndReturnTrueAfterCleanup();
    }

    internal static void AssignBlob()
    {
        blob = blsq;
    }

    internal static void AssignBlkf()
    {
        blkf = blrs;
    }

    internal static unsafe void LoadBmef()
    {
        bmef = *(long*)cnuw;
    }

    internal static unsafe void CozjDisposeDvk(FenbeRex.dvk* view)
    {
        cozj((FenbeRex.NorritixNativeHandle*)view);
    }

    internal static unsafe void NoOpDispose(FenbeRex.dvl* view)
    {
    }

    internal static unsafe FenbeRex.dvm* GetDvm(FenbeRex.dvl* view)
    {
        return crzx((FenbeRex.duU*)view);
    }

    /// <summary>
    /// Reserves 11368 bytes and constructs in them with crzk, passing the constant and source. A
    /// null allocation returns null without constructing. On a throw, the finally block releases
    /// the buffer through b with DeleteBuffer before the exception propagates.
    /// </summary>
    internal static unsafe FenbeRex.duU* CreateDuUHandle(FenbeRex.duT* owner, FenbeRex.duT* source)
    {
        FenbeRex.dvX* memory = (FenbeRex.dvX*)@new(11368ul);
        bool constructed = false;
        FenbeRex.dvX* created;
        try
        {
            if (memory != null)
                created = crzk(memory, 8431u, source);
            else
                created = null;
            constructed = true;
        }
        finally
        {
            if (!constructed)
                b((delegate*<void*, void>)(&DeleteBuffer), (void*)memory);
        }
        return (FenbeRex.duU*)created;
    }

    /// <summary>
    /// Applies crzx to the view and then crzc to its result; GetDvm stops after the first step.
    /// </summary>
    internal static unsafe FenbeRex.dvq* GetDvq(FenbeRex.dvl* view)
    {
        return crzc(crzx((FenbeRex.duU*)view));
    }

    internal static unsafe void SetDvlTarget(FenbeRex.dvl* view, FenbeRex.NativeDataExchange* exchange)
    {
        crzy((FenbeRex.duU*)view, exchange);
    }

    /// <summary>
    /// Handle slot for a grid text-box editing control. It follows the same allocate, set, get and
    /// free order as the other slots here, and freeing zeros the slot.
    /// </summary>
    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe FenbeRex.dvN* AllocateTextBoxHandle(FenbeRex.dvN* slot)
    {
        IntPtr handle = (IntPtr)GCHandle.Alloc((object)null);
        *(long*)slot = (long)handle.ToPointer();
        return slot;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeTextBoxHandle(FenbeRex.dvN* slot)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)slot);
        handle.Free();
        *(long*)slot = 0L;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe FenbeRex.dvN* SetEditingControl(FenbeRex.dvN* slot, DataGridViewTextBoxEditingControl control)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)slot);
        handle.Target = (object)control;
        return slot;
    }

    [SecuritySafeCritical]
    internal static unsafe DataGridViewTextBoxEditingControl GetEditingControl(FenbeRex.dvN* slot)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)slot);
        return (DataGridViewTextBoxEditingControl)handle.Target;
    }

    /// <summary>
    /// Same slot pattern for a dvj.a object; GetDvjTarget and GetDvj read it identically.
    /// </summary>
    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe FenbeRex.dvR* AllocateDvRHandle(FenbeRex.dvR* slot)
    {
        IntPtr handle = (IntPtr)GCHandle.Alloc((object)null);
        *(long*)slot = (long)handle.ToPointer();
        return slot;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeDvRHandle(FenbeRex.dvR* slot)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)slot);
        handle.Free();
        *(long*)slot = 0L;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe FenbeRex.dvR* SetDvjTarget(FenbeRex.dvR* slot, FenbeRex.dvj.a value)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)slot);
        handle.Target = (object)value;
        return slot;
    }

    [SecuritySafeCritical]
    internal static unsafe FenbeRex.dvj.a GetDvjTarget(FenbeRex.dvR* slot)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)slot);
        return (FenbeRex.dvj.a)handle.Target;
    }

    [SecuritySafeCritical]
    internal static unsafe FenbeRex.dvj.a GetDvj(FenbeRex.dvR* slot)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)slot);
        return (FenbeRex.dvj.a)handle.Target;
    }

    /// <summary>
    /// Same as ShowPanelEqvLoad, but passes the LoadingCategoryGridView type.
    /// </summary>
    internal static unsafe int ShowLoadingCategoryGrid(FenbeRex.dvk* view, uint message, FenbeRex.Descriptor* descriptor, FenbeRex.NorritixNativeHandle* handle, int flags)
    {
        return a(view, typeof(MelraTo.LoadingCategoryGridView), message, descriptor, handle, flags);
    }

    internal static unsafe void ResetAndFlagInitializedDpo()
    {
        cxyg();
        gxn = true;
    }

    internal static void AssignBmwq()
    {
        bmwq = bnar;
    }

    internal static void AssignBmul()
    {
        bmul = bmzt;
    }

    /// <summary>
    /// Starts from a fixed failure code and replaces it with 0 only when a(enabled, mode) succeeds
    /// and a(record, text) then succeeds. c runs only after the first step has succeeded, whether
    /// or not the second one did. If the first step fails, the failure code is returned and c is
    /// not called.
    /// </summary>
    internal static unsafe int InvokeWithResult(FenbeRex.LayoutBlock09* layout, FenbeRex.NativePairRecord* record, char* text, [MarshalAs(UnmanagedType.U1)] bool enabled, int mode)
    {
        int result = -2147467259;
        FenbeRex.dxX invoker = new FenbeRex.dxX();
        if (invoker != null && invoker.a(enabled, mode))
        {
            result = invoker.a(record, text) ? 0 : result;
            invoker.c();
        }
        return result;
    }

    /// <summary>
    /// Handle slot allocation for LayoutBlock10, paired with FreeDxZHandle below, which zeros the
    /// slot after freeing.
    /// </summary>
    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe FenbeRex.LayoutBlock10* AllocateDxZHandle(FenbeRex.LayoutBlock10* slot)
    {
        IntPtr handle = (IntPtr)GCHandle.Alloc((object)null);
        *(long*)slot = (long)handle.ToPointer();
        return slot;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeDxZHandle(FenbeRex.LayoutBlock10* slot)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)slot);
        handle.Free();
        *(long*)slot = 0L;
    }

    /// <summary>
    /// Copies the 8-byte pointer stored at source into target, so both then refer to the same node.
    /// </summary>
    internal static unsafe FenbeRex.aLU* CopyAyiToAlu(FenbeRex.ayi* source, FenbeRex.aLU* target)
    {
        *(long*)target = *(long*)source;
        return target;
    }

    /// <summary>
    /// Dereferences the pointer stored in cursor and adds 32 bytes, so a stored 0x2000 yields
    /// 0x2020. GetFfOffset32 does the same for NativeBlock40.
    /// </summary>
    internal static unsafe FenbeRex.ZA* GetAluOffset32(FenbeRex.aLU* cursor)
    {
        return (FenbeRex.ZA*)(*(long*)cursor + 32L);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AreFfEqual(FenbeRex.NativeBlock40* left, FenbeRex.NativeBlock40* right)
    {
        return *(long*)left != *(long*)right;
    }

    internal static unsafe FenbeRex.aLU* SetAluFromAyi(FenbeRex.ayi* source, FenbeRex.aLU* target, char** text)
    {
        *(long*)target = (long)a(source, text);
        return target;
    }

    internal static unsafe FenbeRex.QD* PassThroughQd(FenbeRex.aDz* owner, FenbeRex.QD* value)
    {
        return value;
    }

    internal static unsafe FenbeRex.aLU* SetAluTarget(FenbeRex.aLU* cursor, FenbeRex.aLW* node, FenbeRex.aPo* owner)
    {
        *(long*)cursor = (long)node;
        return cursor;
    }

    internal static unsafe FenbeRex.ZA* GetFfOffset32(FenbeRex.NativeBlock40* block)
    {
        return (FenbeRex.ZA*)(*(long*)block + 32L);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AreFfNotEqual(FenbeRex.NativeBlock40* left, FenbeRex.NativeBlock40* right)
    {
        return *(long*)left == *(long*)right;
    }

    internal static unsafe FenbeRex.aLW* GetARbTarget(FenbeRex.aRB* cursor)
    {
        return (FenbeRex.aLW*)(*(long*)cursor);
    }

    internal static unsafe char** CastToCharPtrPtr(FenbeRex.ayi* owner, FenbeRex.ZA* value)
    {
        return (char**)value;
    }

    internal static unsafe FenbeRex.NativeBlock40* SetFfTarget(FenbeRex.NativeBlock40* block, FenbeRex.aLW* node, FenbeRex.aPo* owner)
    {
        *(long*)block = (long)node;
        return block;
    }

    /// <summary>
    /// Returns the address 8 bytes past the node that source points to, typed as a node-pointer
    /// slot; a stored 0x3000 gives 0x3008.
    /// </summary>
    internal static unsafe FenbeRex.aLW** GetAyiNextPointer(FenbeRex.ayi* source)
    {
        return (FenbeRex.aLW**)(*(long*)source + 8L);
    }

    internal static unsafe FenbeRex.aLW** CastToAlwPtrPtr(FenbeRex.aLW* node)
    {
        return (FenbeRex.aLW**)node;
    }

    internal static unsafe FenbeRex.aRB* SetARbTarget(FenbeRex.aRB* cursor, FenbeRex.aLW* node, FenbeRex.aPo* owner)
    {
        *(long*)cursor = (long)node;
        return cursor;
    }

    internal static unsafe char** CastZaToCharPtrPtr(FenbeRex.ZA* value)
    {
        return (char**)value;
    }

    /// <summary>
    /// Win32 OffsetRect moves the rectangle in place, adding dx to left and right and dy to top and
    /// bottom. For example, left, top, right, bottom of 10, 20, 30, 40 moved by 5 and -5 become 15,
    /// 15, 35, 35.
    /// </summary>
    internal static unsafe void OffsetRectangle(FenbeRex.FixedBlock16* rect, int dx, int dy)
    {
        OffsetRect((FenbeRex.Descriptor*)rect, dx, dy);
    }

    internal static unsafe void ResetAndFlagInitializedDur()
    {
        cxyg();
        gxn = true;
    }

    /// <summary>
    /// Keeps only the low 16 bits of resource, so 0x10005 becomes 5, because an integer resource
    /// identifier must fit in a WORD. The resource module is located with AfxFindResourceHandle,
    /// and the id is passed to LoadCursorW as an integer resource.
    /// </summary>
    internal static unsafe FenbeRex.IconHandle* LoadCursorFromResource(FenbeRex.ModuleHandle* module, uint resource)
    {
        long resourceId = (uint)(ushort)resource;
        return LoadCursorW(AfxFindResourceHandle(resourceId, 12L), resourceId);
    }

    /// <summary>
    /// With a zero instance, LoadCursorW loads a system-defined cursor, so name must identify one
    /// of those rather than a module resource.
    /// </summary>
    internal static unsafe FenbeRex.IconHandle* LoadCursorFromName(FenbeRex.ModuleHandle* module, char* name)
    {
        return LoadCursorW(0L, name);
    }

    internal static void AssignBnxz()
    {
        bnxz = boce;
    }

    internal static void AssignBnvi()
    {
        bnvi = bobg;
    }

    internal static unsafe void LoadBome()
    {
        bome = *(long*)cnuw;
    }

    internal static void AssignGivDyE()
    {
        giv = InitAndReturnTrueAfterCleanup();
    }

    internal static unsafe void CsdkDispose(FenbeRex.bsU* block)
    {
        csdk((FenbeRex.LayoutBlock92*)block);
    }

    internal static unsafe void CsdmDispose(FenbeRex.bsV* block)
    {
        csdm((FenbeRex.LayoutBlock93*)block);
    }

    internal static unsafe void CsdoDispose(FenbeRex.bsW* block)
    {
        csdo((FenbeRex.LayoutBlock94*)block);
    }

    /// <summary>
    /// Cancels every data error the grid raises, whatever its cell or cause.
    /// </summary>
    internal static unsafe void CancelDataError(FenbeRex.dmz* grid, object sender, DataGridViewDataErrorEventArgs e)
    {
        e.Cancel = true;
    }

    /// <summary>
    /// Forwards the row and column of a click, ignoring the column header row (RowIndex -1), the
    /// row header (ColumnIndex -1) and column 0. For example, a click at row 2, column 3 calls
    /// a(grid, 2, 3).
    /// </summary>
    internal static unsafe void HandleCellClick(FenbeRex.dmz* grid, object sender, DataGridViewCellEventArgs e)
    {
        if (e.ColumnIndex <= 0 || e.RowIndex < 0)
            return;
        a(grid, e.RowIndex, e.ColumnIndex);
    }

    /// <summary>
    /// Converts the requested direction to a flag that is true only for Ascending, then applies the
    /// sort through a. Applied is set only if a returns normally; any exception is swallowed and
    /// leaves Applied as it was.
    /// </summary>
    internal static unsafe void HandleSortColumn(FenbeRex.dmz* grid, object sender, MelraTo.DataGridViewNORRITIXSortColumnEventArgs e)
    {
        try
        {
            byte ascending = (byte)(e.SortDirection == ListSortDirection.Ascending ? 1 : 0);
            a(grid, ascending != (byte)0, e.ColumnIndex);
            e.Applied = true;
        }
        catch (Exception)
        {
        }
    }

    internal static unsafe void CsdqDispose(FenbeRex.LayoutBlock63* block)
    {
        csdq((FenbeRex.LayoutBlock95*)block);
    }

    /// <summary>
    /// Releases the block through FreeEn after reinterpreting it as a NativeEntry.
    /// </summary>
    internal static unsafe void CoxnDispose(FenbeRex.LayoutBlock64* block)
    {
        FreeEn((FenbeRex.NativeEntry*)block);
    }

    /// <summary>
    /// Slot allocation for LayoutBlock31, using the same null-target GCHandle step as every
    /// Allocate*Handle method here.
    /// </summary>
    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe FenbeRex.LayoutBlock31* AllocateDyMHandle(FenbeRex.LayoutBlock31* slot)
    {
        IntPtr handle = (IntPtr)GCHandle.Alloc((object)null);
        *(long*)slot = (long)handle.ToPointer();
        return slot;
    }
}
