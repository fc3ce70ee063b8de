/*
 * Links raw native-style structures to managed objects and supplies pointer-level helpers for
 * vectors and a tree. Each root struct (project change, summary list, OpConManager, calendar,
 * tariff, schedule) holds a GCHandle stored as a 64-bit integer in its first eight bytes. Alloc
 * creates that handle, Set and Assign retarget it, Get and To read the target back, and Free
 * releases it and zeroes the slot, so calls must follow that order. Vector iterators are single
 * raw element addresses that step eight bytes at a time, and tree iterators hold a node pointer
 * whose value begins 32 bytes into the node. The Allocate overloads guard against byte-count
 * overflow before calling @new, and the remaining helpers map schedule enums and read integer
 * settings from the application configuration.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
    /// <summary>
    /// Rebuilds the GCHandle from the slot, frees it and then writes zero to the slot. After that,
    /// a Get, To, Assign or Free on the same root would convert IntPtr.Zero to a GCHandle, which
    /// throws InvalidOperationException, so the root needs a new Alloc before any further use.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeProjectChangeRoot(ProjectChangeRoot* A_0)
    {
        // The handle value is the root's first eight bytes read as a long, and every root accessor
        // in this class reads it the same way.
        IntPtr dPtr = new IntPtr(*(long*)A_0);
        GCHandle handle = (GCHandle)dPtr;
        handle.Free();
        *(long*)A_0 = 0;
    }

    /// <summary>
    /// Copies the reference held by A_1 into A_0's existing handle instead of allocating a new one.
    /// Afterwards both roots target the same ProjectChange object, while each still owns its own
    /// handle and must be freed on its own. A_0 must already hold a live handle, for example one
    /// from AllocProjectChangeRoot.
    /// </summary>
    internal static unsafe ProjectChangeRoot* AssignProjectChange(ProjectChangeRoot* A_0, ProjectChangeRoot* A_1)
    {
        IntPtr dPtr = new IntPtr(*(long*)A_0);
        GCHandle handle = (GCHandle)dPtr;
        ZentaRa.ProjectChange change = GetProjectChange(A_1);
        handle.Target = change;
        return (A_0);
    }

    /// <summary>
    /// Returns the handle's current target. A handle made with GCHandle.Alloc(null) and never set
    /// yields null, and a target of another type makes the cast throw InvalidCastException.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe ZentaRa.ProjectChange GetProjectChange(ProjectChangeRoot* fromPtr)
    {
        IntPtr dPtr = new IntPtr(*(long*)fromPtr);
        GCHandle handle = (GCHandle)dPtr;
        return (ZentaRa.ProjectChange)handle.Target;
    }

    /// <summary>
    /// Reads the root exactly as GetProjectChange does, so the two return the same reference.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe ZentaRa.ProjectChange ToProjectChange(ProjectChangeRoot* fromPtr)
    {
        IntPtr dPtr = new IntPtr(*(long*)fromPtr);
        GCHandle handle = (GCHandle)dPtr;
        return (ZentaRa.ProjectChange)handle.Target;
    }

    /// <summary>
    /// Creates a handle with a null target and stores it in the root's first eight bytes.
    /// SetSummaryList attaches the list later, and the handle stays allocated until
    /// FreeSummaryListRoot.
    /// </summary>
    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe SummaryListRoot* AllocSummaryListRoot(SummaryListRoot* A_0)
    {
        IntPtr ptrRet = (IntPtr)GCHandle.Alloc(null);
        *(long*)A_0 = (long)ptrRet;
        return A_0;
    }

    /// <summary>
    /// Uses the same release order as FreeProjectChangeRoot: it frees the handle, then zeroes the
    /// slot so the dead handle value is not left behind.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeSummaryListRoot(SummaryListRoot* A_0)
    {
        IntPtr dPtr = new IntPtr(*(long*)A_0);
        GCHandle handle = (GCHandle)dPtr;
        handle.Free();
        *(long*)A_0 = 0;
    }

    /// <summary>
    /// The cast yields null until SetSummaryList has given the handle a list.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe List<ZentaRa.EASummary> GetSummaryList(SummaryListRoot* fromPtr)
    {
        IntPtr dPtr = new IntPtr(*(long*)fromPtr);
        GCHandle handle = (GCHandle)dPtr;
        return (List<ZentaRa.EASummary>)handle.Target;
    }

    /// <summary>
    /// Destruction of each vector type is handed to an outside routine (fkc here, then fkd, fkj and
    /// fko below), and this class adds no work around those calls.
    /// </summary>
    internal static unsafe void DestroyStringVector(std.StringVector* A_0)
    {
        fkc(A_0);
    }

    internal static unsafe void DestroySystemTimeVector(std.SystemTimeVector* A_0)
    {
        fkd(A_0);
    }

    /// <summary>
    /// A tree iterator is a single node pointer, so building one from a TreeNodePtr is an
    /// eight-byte copy. A_1 is returned so calls can be chained.
    /// </summary>
    internal static unsafe std.TreeIterator* MakeTreeIterator(std.TreeNodePtr* A_0, std.TreeIterator* A_1)
    {
        *(long*)A_1 = *(long*)A_0;
        return (A_1);
    }

    /// <summary>
    /// Zero marks an iterator that points at no node. Such an iterator must not be dereferenced,
    /// because DerefTreeIterator would add 32 to a null address.
    /// </summary>
    internal static unsafe std.TreeIterator* InitTreeIterator(std.TreeIterator* A_0)
    {
        *(long*)A_0 = 0L;
        return A_0;
    }

    /// <summary>
    /// The node's value begins 32 bytes past the node start, after the link fields at offsets 0, 8
    /// and 16 that GetLeft, GetParent and GetRight use. A node at address N gives N + 32.
    /// </summary>
    internal static unsafe std.TreeValue* DerefTreeIterator(std.TreeIterator* this_)
    {
        return (std.TreeValue*)(*(byte**)this_ + 32);
    }

    /// <summary>
    /// Reinterprets the iterator as its base type before calling fle, which relies on the node
    /// pointer being the first eight bytes of both types.
    /// </summary>
    internal static unsafe std.TreeIterator* ConstructTreeIterator(std.TreeIterator* __IN__)
    {
        fle((std.TreeIteratorBase*)__IN__);
        return (__IN__);
    }

    /// <summary>
    /// Compares only the stored node addresses; the owning tree plays no part in the comparison.
    /// </summary>
    internal static unsafe bool TreeIteratorsDiffer(std.TreeConstIterator* this_, std.TreeConstIterator* _Right)
    {
        return *(long*)this_ != *(long*)_Right;
    }

    internal static unsafe void DestroyScheduleHandleVector(std.ScheduleHandleVector* A_0)
    {
        fkj(A_0);
    }

    /// <summary>
    /// Reads the vector's first eight bytes as the address of its first element slot, so the
    /// iterator points directly into the element storage.
    /// </summary>
    internal static unsafe std.ScheduleHandleIterator* ScheduleHandleVectorBegin(std.ScheduleHandleVector* A_0, std.ScheduleHandleIterator* A_1)
    {
        *(long*)A_1 = *(long*)A_0;
        return (A_1);
    }

    internal static unsafe std.ScheduleHandleIterator* InitScheduleHandleIterator(std.ScheduleHandleIterator* A_0)
    {
        *(long*)A_0 = 0L;
        return A_0;
    }

    /// <summary>
    /// Returns the slot address held by the iterator, not the ScheduleHandle pointer inside it;
    /// callers dereference once more to reach the handle.
    /// </summary>
    internal static unsafe ScheduleHandle** DerefScheduleHandleIterator(std.ScheduleHandleIterator* this_)
    {
        return *(ScheduleHandle***)this_;
    }

    /// <summary>
    /// Elements are pointers, so one step is eight bytes: an iterator at N moves to N + 8. Nothing
    /// checks the vector's end, so loops must compare against an end iterator with
    /// ScheduleHandleIteratorsDiffer.
    /// </summary>
    internal static unsafe std.ScheduleHandleIterator* IncrementScheduleHandleIterator(std.ScheduleHandleIterator* __ret)
    {
        *(long*)__ret = *(long*)__ret + 8;
        return __ret;
    }

    internal static unsafe bool ScheduleHandleIteratorsDiffer(std.ScheduleHandleConstIterator* this_, std.ScheduleHandleConstIterator* _Right)
    {
        return *(long*)this_ != *(long*)_Right;
    }

    internal static unsafe void DestroyProjectChangeHandleVector(std.ProjectChangeHandleVector* A_0)
    {
        fko(A_0);
    }

    /// <summary>
    /// Uses the same layout as the schedule-handle vector: the iterator copies the vector's first
    /// pointer field.
    /// </summary>
    internal static unsafe std.ProjectChangeHandleIterator* ProjectChangeHandleVectorBegin(std.ProjectChangeHandleVector* A_0, std.ProjectChangeHandleIterator* A_1)
    {
        *(long*)A_1 = *(long*)A_0;
        return (A_1);
    }

    internal static unsafe std.ProjectChangeHandleIterator* InitProjectChangeHandleIterator(std.ProjectChangeHandleIterator* A_0)
    {
        *(long*)A_0 = 0L;
        return A_0;
    }

    /// <summary>
    /// As with schedule handles, this returns the slot address; one more dereference gives the
    /// ProjectChangeHandle pointer.
    /// </summary>
    internal static unsafe ProjectChangeHandle** DerefProjectChangeHandleIterator(std.ProjectChangeHandleIterator* this_)
    {
        return *(ProjectChangeHandle***)this_;
    }

    /// <summary>
    /// Advances by one eight-byte pointer slot, from N to N + 8, with no bound check.
    /// </summary>
    internal static unsafe std.ProjectChangeHandleIterator* IncrementProjectChangeHandleIterator(std.ProjectChangeHandleIterator* __ret)
    {
        *(long*)__ret = *(long*)__ret + 8;
        return __ret;
    }

    internal static unsafe bool ProjectChangeHandleIteratorsDiffer(std.ProjectChangeHandleConstIterator* this_, std.ProjectChangeHandleConstIterator* _Right)
    {
        return *(long*)this_ != *(long*)_Right;
    }

    /// <summary>
    /// Reads the OpConManager root the same way as the other roots. The result is null until
    /// SetOpConManager has run on a handle from AllocOpConManagerRoot.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe DordeVex.OpConManager GetOpConManager(OpConManagerRoot* value)
    {
        IntPtr dPtr = new IntPtr(*(long*)value);
        GCHandle handle = (GCHandle)dPtr;
        return (DordeVex.OpConManager)handle.Target;
    }

    /// <summary>
    /// Dereferences the TreeNodePtr to get the node, then returns the node's own address as the
    /// address of its left link, which is the field at offset 0.
    /// </summary>
    internal static unsafe std.TreeNode** GetLeft(std.TreeNodePtr* A_0)
    {
        return *(std.TreeNode***)A_0;
    }

    /// <summary>
    /// Stores only the node pointer; the iterator keeps no reference to _Plist.
    /// </summary>
    internal static unsafe std.TreeIterator* InitTreeIterator(std.TreeIterator* __ret, std.TreeNode* _Pnode, std.Tree* _Plist)
    {
        *(std.TreeNode**)__ret = _Pnode;
        return (__ret);
    }

    /// <summary>
    /// Uses the same offset as DerefTreeIterator: the value lies 32 bytes into the node.
    /// </summary>
    internal static unsafe std.TreeValue* TreeIteratorArrow(std.TreeIterator* this_)
    {
        return (std.TreeValue*)(*(byte**)this_ + 32);
    }

    internal static unsafe std.TreeConstIterator* InitTreeConstIterator(std.TreeConstIterator* A_0)
    {
        *(long*)A_0 = 0L;
        return A_0;
    }

    /// <summary>
    /// Shares the base initialisation through fle with ConstructTreeIterator.
    /// </summary>
    internal static unsafe std.TreeConstIterator* ConstructTreeConstIterator(std.TreeConstIterator* __IN__)
    {
        fle((std.TreeIteratorBase*)__IN__);
        return (__IN__);
    }

    /// <summary>
    /// True when both iterators hold the same node address, which includes both being zero.
    /// </summary>
    internal static unsafe bool TreeConstIteratorsEqual(std.TreeConstIterator* this_, std.TreeConstIterator* _Right)
    {
        return *(long*)this_ == *(long*)_Right;
    }

    /// <summary>
    /// Wraps a raw slot address. pvector is not recorded, so the iterator cannot tell which vector
    /// it belongs to.
    /// </summary>
    internal static unsafe std.ScheduleHandleIterator* InitScheduleHandleIterator(std.ScheduleHandleIterator* A_0, ScheduleHandle** argptr, std._Container_base0* pvector)
    {
        *(ScheduleHandle***)A_0 = argptr;
        return (A_0);
    }

    internal static unsafe std.ScheduleHandleConstIterator* InitScheduleHandleConstIterator(std.ScheduleHandleConstIterator* A_0)
    {
        *(long*)A_0 = 0L;
        return A_0;
    }

    /// <summary>
    /// Returns the slot address, just as the non-const dereference does.
    /// </summary>
    internal static unsafe ScheduleHandle** DerefScheduleHandleConstIterator(std.ScheduleHandleConstIterator* obj)
    {
        return *(ScheduleHandle***)obj;
    }

    /// <summary>
    /// Moves one pointer-sized slot forward by adding 8 to the stored address.
    /// </summary>
    internal static unsafe std.ScheduleHandleConstIterator* IncrementScheduleHandleConstIterator(std.ScheduleHandleConstIterator* __ret)
    {
        *(long*)__ret = *(long*)__ret + 8;
        return __ret;
    }

    /// <summary>
    /// Equality is plain address equality, so begin and end of an empty range compare equal when
    /// they hold the same address.
    /// </summary>
    internal static unsafe bool ScheduleHandleConstIteratorsEqual(std.ScheduleHandleConstIterator* _This, std.ScheduleHandleConstIterator* _Right)
    {
        return *(long*)_This == *(long*)_Right;
    }

    /// <summary>
    /// Stores only argptr and drops pvector, like the schedule-handle overload.
    /// </summary>
    internal static unsafe std.ProjectChangeHandleIterator* InitProjectChangeHandleIterator(std.ProjectChangeHandleIterator* __ret, ProjectChangeHandle** argptr, std._Container_base0* pvector)
    {
        *(ProjectChangeHandle***)__ret = argptr;
        return (__ret);
    }

    internal static unsafe std.ProjectChangeHandleConstIterator* InitProjectChangeHandleConstIterator(std.ProjectChangeHandleConstIterator* A_0)
    {
        *(long*)A_0 = 0L;
        return A_0;
    }

    internal static unsafe ProjectChangeHandle** DerefProjectChangeHandleConstIterator(std.ProjectChangeHandleConstIterator* this_)
    {
        return *(ProjectChangeHandle***)this_;
    }

    internal static unsafe std.ProjectChangeHandleConstIterator* IncrementProjectChangeHandleConstIterator(std.ProjectChangeHandleConstIterator* _This)
    {
        *(long*)_This = *(long*)_This + 8;
        return _This;
    }

    internal static unsafe bool ProjectChangeHandleConstIteratorsEqual(std.ProjectChangeHandleConstIterator* _This, std.ProjectChangeHandleConstIterator* _Right)
    {
        return *(long*)_This == *(long*)_Right;
    }

    /// <summary>
    /// Hands back the pointer it receives without touching memory, as do the later Forward,
    /// Unchecked, GetStringData and GetAllocator overloads.
    /// </summary>
    internal static unsafe std.TreeValue* Forward(std.TreeValue* curr) => curr;

    internal static unsafe std.StringWrapAllocator* GetAllocator(std.StringVectorAlloc* @this, std.StringWrapAllocator* __formal)
    {
        return __formal;
    }

    /// <summary>
    /// Does not use count: the whole block goes back through delete in one call, so ptr must be the
    /// start of a block from the matching Allocate.
    /// </summary>
    internal static unsafe void Deallocate(std.StringWrapAllocator* @this, ATL.CString* ptr, ulong count)
    {
        delete((void*)ptr);
    }

    internal static unsafe void DestroyRange(std.SystemTimeVector* this_, _SYSTEMTIME* _First, _SYSTEMTIME* _Last)
    {
    }

    internal static unsafe std.SystemTimeWrapAllocator* GetAllocator(std.SystemTimeVectorAlloc* this_, std.SystemTimeWrapAllocator* __formal)
    {
        return __formal;
    }

    internal static unsafe void Deallocate(std.SystemTimeWrapAllocator* _this, _SYSTEMTIME* ptr, ulong count)
    {
        delete((void*)ptr);
    }

    /// <summary>
    /// Takes the node's own address as a pointer to its first field, the left link at offset 0.
    /// This matches GetLeft but starts from a node rather than a TreeNodePtr.
    /// </summary>
    internal static unsafe std.TreeNode** GetLeftLink(std.TreeNode* ___return_value__)
    {
        return (std.TreeNode**)___return_value__;
    }

    internal static unsafe std.TreeConstIterator* InitTreeConstIterator(std.TreeConstIterator* A_0, std.TreeNode* _Pnode, std.Tree* _Plist)
    {
        *(std.TreeNode**)A_0 = _Pnode;
        return (A_0);
    }

    /// <summary>
    /// Const form of the same value access: the node address plus 32.
    /// </summary>
    internal static unsafe std.TreeValue* TreeConstIteratorArrow(std.TreeConstIterator* this_)
    {
        return (std.TreeValue*)(*(byte**)this_ + 32);
    }

    /// <summary>
    /// Clears the node pointer so the base iterator refers to no node.
    /// </summary>
    internal static unsafe std.TreeIteratorBase* InitIteratorBase(std.TreeIteratorBase* A_0)
    {
        *(long*)A_0 = 0L;
        return A_0;
    }

    internal static unsafe void DestroyRange(std.ScheduleHandleVector* this_, ScheduleHandle** _First, ScheduleHandle** _Last)
    {
    }

    internal static unsafe std.ScheduleHandleWrapAllocator* GetAllocator(std.ScheduleHandleVectorAlloc* ___return_value__, std.ScheduleHandleWrapAllocator* __formal)
    {
        return (__formal);
    }

    internal static unsafe void Deallocate(std.ScheduleHandleWrapAllocator* @this, ScheduleHandle** ptr, ulong count)
    {
        delete((void*)ptr);
    }

    /// <summary>
    /// Builds a const iterator from a raw slot address without keeping pvector.
    /// </summary>
    internal static unsafe std.ScheduleHandleConstIterator* InitScheduleHandleConstIterator(std.ScheduleHandleConstIterator* __ret, ScheduleHandle** argptr, std._Container_base0* pvector)
    {
        *(ScheduleHandle***)__ret = argptr;
        return (__ret);
    }

    /// <summary>
    /// Performs no check that the two iterators form a valid range.
    /// </summary>
    internal static unsafe void VerifyIteratorRange(std.ScheduleHandleConstIterator* this_, std.ScheduleHandleConstIterator* A_0)
    {
    }

    internal static unsafe void DestroyRange(std.ProjectChangeHandleVector* @this, ProjectChangeHandle** _First, ProjectChangeHandle** _Last)
    {
    }

    internal static unsafe std.ProjectChangeHandleWrapAllocator* GetAllocator(std.ProjectChangeHandleVectorAlloc* ___return_value__, std.ProjectChangeHandleWrapAllocator* __formal)
    {
        return (__formal);
    }

    internal static unsafe void Deallocate(std.ProjectChangeHandleWrapAllocator* this_, ProjectChangeHandle** ptr, ulong count)
    {
        delete((void*)ptr);
    }

    internal static unsafe std.ProjectChangeHandleConstIterator* InitProjectChangeHandleConstIterator(std.ProjectChangeHandleConstIterator* A_0, ProjectChangeHandle** argptr, std._Container_base0* pvector)
    {
        *(ProjectChangeHandle***)A_0 = argptr;
        return (A_0);
    }

    internal static unsafe void VerifyIteratorRange(std.ProjectChangeHandleConstIterator* this_, std.ProjectChangeHandleConstIterator* A_0)
    {
    }

    /// <summary>
    /// Like the wrap-allocator Deallocate, this releases the whole block with delete and ignores
    /// the element count.
    /// </summary>
    internal static unsafe void Deallocate(std.StringAllocator* @this, ATL.CString* ptr, ulong __formal)
    {
        delete((void*)ptr);
    }

    internal static unsafe std.StringWrapAllocator* Forward(std.StringWrapAllocator* __ret)
    {
        return __ret;
    }

    internal static unsafe void Deallocate(std.SystemTimeAllocator* @this, _SYSTEMTIME* ptr, ulong __formal)
    {
        delete((void*)ptr);
    }

    internal static unsafe std.SystemTimeWrapAllocator* Forward(std.SystemTimeWrapAllocator* __ret)
    {
        return __ret;
    }

    /// <summary>
    /// Stores only the node pointer and does not record the tree pointer _Plist.
    /// </summary>
    internal static unsafe std.TreeIteratorBase* InitIteratorBase(std.TreeIteratorBase* A_0, std.TreeNode* _Pnode, std.Tree* _Plist)
    {
        *(std.TreeNode**)A_0 = _Pnode;
        return A_0;
    }

    internal static unsafe void Deallocate(std.ScheduleHandleAllocator* @this, ScheduleHandle** ptr, ulong __formal)
    {
        delete((void*)ptr);
    }

    internal static unsafe std.ScheduleHandleWrapAllocator* Forward(std.ScheduleHandleWrapAllocator* __ret)
    {
        return __ret;
    }

    internal static unsafe void Deallocate(std.ProjectChangeHandleAllocator* @this, ProjectChangeHandle** ptr, ulong __formal)
    {
        delete((void*)ptr);
    }

    internal static unsafe std.ProjectChangeHandleWrapAllocator* Forward(std.ProjectChangeHandleWrapAllocator* __ret)
    {
        return __ret;
    }

    internal static unsafe std.StringAllocator* Forward(std.StringAllocator* __ret)
    {
        return __ret;
    }

    internal static unsafe std.SystemTimeAllocator* Forward(std.SystemTimeAllocator* __ret)
    {
        return __ret;
    }

    internal static unsafe std.ScheduleHandleAllocator* Forward(std.ScheduleHandleAllocator* __ret)
    {
        return __ret;
    }

    internal static unsafe std.ProjectChangeHandleAllocator* Forward(std.ProjectChangeHandleAllocator* __ret)
    {
        return __ret;
    }

    /// <summary>
    /// Returns A_0 without writing to it. The same holds for every overload down to
    /// ErrorCategory23.
    /// </summary>
    internal static unsafe ATL.ErrorCategory1* InitErrorCategory(ATL.ErrorCategory1* A_0, char* pszCategoryName)
    {
        return A_0;
    }

    internal static unsafe ATL.ErrorCategory2* InitErrorCategory(ATL.ErrorCategory2* A_0, char* pszCategoryName)
    {
        return A_0;
    }

    internal static unsafe ATL.ErrorCategory3* InitErrorCategory(ATL.ErrorCategory3* A_0, char* pszCategoryName)
    {
        return A_0;
    }

    internal static unsafe ATL.ErrorCategory4* InitErrorCategory(ATL.ErrorCategory4* A_0, char* pszCategoryName)
    {
        return A_0;
    }

    internal static unsafe ATL.ErrorCategory5* InitErrorCategory(ATL.ErrorCategory5* A_0, char* pszCategoryName)
    {
        return A_0;
    }

    internal static unsafe ATL.ErrorCategory6* InitErrorCategory(ATL.ErrorCategory6* A_0, char* pszCategoryName)
    {
        return A_0;
    }

    internal static unsafe ATL.ErrorCategory7* InitErrorCategory(ATL.ErrorCategory7* A_0, char* pszCategoryName)
    {
        return A_0;
    }

    internal static unsafe ATL.ErrorCategory8* InitErrorCategory(ATL.ErrorCategory8* A_0, char* pszCategoryName)
    {
        return A_0;
    }

    internal static unsafe ATL.ErrorCategory9* InitErrorCategory(ATL.ErrorCategory9* A_0, char* pszCategoryName)
    {
        return A_0;
    }

    internal static unsafe ATL.ErrorCategory10* InitErrorCategory(ATL.ErrorCategory10* A_0, char* pszCategoryName)
    {
        return A_0;
    }

    internal static unsafe ATL.ErrorCategory11* InitErrorCategory(ATL.ErrorCategory11* A_0, char* pszCategoryName)
    {
        return A_0;
    }

    internal static unsafe ATL.ErrorCategory12* InitErrorCategory(ATL.ErrorCategory12* A_0, char* pszCategoryName)
    {
        return A_0;
    }

    internal static unsafe ATL.ErrorCategory13* InitErrorCategory(ATL.ErrorCategory13* A_0, char* pszCategoryName)
    {
        return A_0;
    }

    internal static unsafe ATL.ErrorCategory14* InitErrorCategory(ATL.ErrorCategory14* A_0, char* pszCategoryName)
    {
        return A_0;
    }

    internal static unsafe ATL.ErrorCategory15* InitErrorCategory(ATL.ErrorCategory15* A_0, char* pszCategoryName)
    {
        return A_0;
    }

    internal static unsafe ATL.ErrorCategory16* InitErrorCategory(ATL.ErrorCategory16* A_0, char* pszCategoryName)
    {
        return A_0;
    }

    internal static unsafe ATL.ErrorCategory17* InitErrorCategory(ATL.ErrorCategory17* A_0, char* pszCategoryName)
    {
        return A_0;
    }

    internal static unsafe ATL.ErrorCategory18* InitErrorCategory(ATL.ErrorCategory18* A_0, char* pszCategoryName)
    {
        return A_0;
    }

    internal static unsafe ATL.ErrorCategory19* InitErrorCategory(ATL.ErrorCategory19* A_0, char* pszCategoryName)
    {
        return A_0;
    }

    internal static unsafe ATL.ErrorCategory20* InitErrorCategory(ATL.ErrorCategory20* A_0, char* pszCategoryName)
    {
        return A_0;
    }

    internal static unsafe ATL.ErrorCategory21* InitErrorCategory(ATL.ErrorCategory21* A_0, char* pszCategoryName)
    {
        return A_0;
    }

    internal static unsafe ATL.ErrorCategory22* InitErrorCategory(ATL.ErrorCategory22* A_0, char* pszCategoryName)
    {
        return A_0;
    }

    internal static unsafe ATL.ErrorCategory23* InitErrorCategory(ATL.ErrorCategory23* A_0, char* pszCategoryName)
    {
        return A_0;
    }

    /// <summary>
    /// Hands destruction of the category to fid.
    /// </summary>
    internal static unsafe void DestroyErrorCategory(ATL.ErrorCategory* A_0)
    {
        fid(A_0);
    }

    internal static unsafe std.TreeValue* Unchecked(std.TreeValue* __ret)
    {
        return __ret;
    }

    /// <summary>
    /// Does no per-element work on the SYSTEMTIME range; the two handle-pointer overloads that
    /// follow are empty as well.
    /// </summary>
    internal static unsafe void DestroyElements(_SYSTEMTIME* _First, _SYSTEMTIME* _Last, std.SystemTimeWrapAllocator* _Al)
    {
    }

    internal static unsafe void DestroyElements(ScheduleHandle** _First, ScheduleHandle** _Last, std.ScheduleHandleWrapAllocator* _Al)
    {
    }

    internal static unsafe void DestroyElements(ProjectChangeHandle** _First, ProjectChangeHandle** _Last, std.ProjectChangeHandleWrapAllocator* _Al)
    {
    }

    /// <summary>
    /// Tags CString as non-scalar, as the next overload does for SYSTEMTIME, while ScheduleHandle
    /// and ProjectChangeHandle slots get the scalar tag. The tag's type decides by overload
    /// resolution which four-argument DestroyElements matches, and the shown ones are empty.
    /// </summary>
    internal static unsafe std._Nonscalar_ptr_iterator_tag GetPointerCategory(ATL.CString* A_0, ATL.CString* A_1)
    {
        return new std._Nonscalar_ptr_iterator_tag();
    }

    internal static unsafe std._Nonscalar_ptr_iterator_tag GetPointerCategory(_SYSTEMTIME* A_0, _SYSTEMTIME* A_1)
    {
        return new std._Nonscalar_ptr_iterator_tag();
    }

    internal static unsafe void DestroyElements(_SYSTEMTIME* _First, _SYSTEMTIME* _Last, std.SystemTimeWrapAllocator* _Al, std._Nonscalar_ptr_iterator_tag __formal)
    {
    }

    internal static unsafe std._Scalar_ptr_iterator_tag GetPointerCategory(ScheduleHandle** A_0, ScheduleHandle** A_1)
    {
        return new std._Scalar_ptr_iterator_tag();
    }

    internal static unsafe void DestroyElements(ScheduleHandle** _First, ScheduleHandle** _Last, std.ScheduleHandleWrapAllocator* _Al, std._Scalar_ptr_iterator_tag __formal)
    {
    }

    internal static unsafe std._Scalar_ptr_iterator_tag GetPointerCategory(ProjectChangeHandle** A_0, ProjectChangeHandle** A_1)
    {
        return new std._Scalar_ptr_iterator_tag();
    }

    internal static unsafe void DestroyElements(ProjectChangeHandle** _First, ProjectChangeHandle** _Last, std.ProjectChangeHandleWrapAllocator* _Al, std._Scalar_ptr_iterator_tag __formal)
    {
    }

    /// <summary>
    /// Tears CString elements down through hmc; the allocator pointer is not used.
    /// </summary>
    internal static unsafe void Destroy(std.StringWrapAllocator* this_, ATL.CString* ptr)
    {
        hmc(ptr);
    }

    /// <summary>
    /// Does nothing with the 16-byte Win32 SYSTEMTIME it receives.
    /// </summary>
    internal static unsafe void Destroy(std.SystemTimeWrapAllocator* @this, _SYSTEMTIME* ptr)
    {
    }

    internal static unsafe void Destroy(std.StringAllocator* _Al, ATL.CString* ptr)
    {
        hmc(ptr);
    }

    internal static unsafe void Destroy(std.SystemTimeAllocator* @this, _SYSTEMTIME* ptr)
    {
    }

    internal static unsafe void DestroyElement(std.StringAllocator* @this, ATL.CString* ptr)
    {
        hmc(ptr);
    }

    internal static unsafe void DestroyElement(std.SystemTimeAllocator* @this, _SYSTEMTIME* ptr)
    {
    }

    /// <summary>
    /// Runs hmc on the string first, then frees the storage only if bit 0 of __unused is set. A
    /// flag of 1 or 3 tears down and frees, while 0 or 2 only tears down. The pointer is returned
    /// in both cases, so after a freeing call it must not be dereferenced.
    /// </summary>
    internal static unsafe void* DeleteString(ATL.CString* __formal, uint __unused)
    {
        hmc( __formal);
        if ((__unused & 1) != 0)
        {
            delete(__formal);
        }
        return __formal;
    }

    /// <summary>
    /// alo is set only after esm returns, so if esm throws the flag stays false.
    /// </summary>
    internal static unsafe void InitializeModule()
    {
        esm();
        alo = true;
    }

    /// <summary>
    /// Returns the static opConsManager pointer as it is, which is null if nothing has assigned it.
    /// </summary>
    internal static unsafe OCManager* OCMgr()
    {
        return opConsManager;
    }

    internal static unsafe void DestroyOCManager(OCManager* this_)
    {
    }

    /// <summary>
    /// Maps values by name, with CALLMONITORING becoming CALL_MONITORING. Any value outside the
    /// three listed falls to NONE, so after mapping an unknown input cannot be told apart from
    /// NONE.
    /// </summary>
    internal static ScheduleHandle.SCHEDULE_CONTENT_TYPE ToScheduleContentType(ZentaRa.ScheduleContentType t)
    {
        ScheduleHandle.SCHEDULE_CONTENT_TYPE ret = ScheduleHandle.SCHEDULE_CONTENT_TYPE.NONE;
        switch (t)
        {
            case ZentaRa.ScheduleContentType.CALLMONITORING:
                ret = ScheduleHandle.SCHEDULE_CONTENT_TYPE.CALL_MONITORING;
                break;
            case ZentaRa.ScheduleContentType.SHIFT:
                ret = ScheduleHandle.SCHEDULE_CONTENT_TYPE.SHIFT;
                break;
            case ZentaRa.ScheduleContentType.NONE:
                ret = ScheduleHandle.SCHEDULE_CONTENT_TYPE.NONE;
                break;
            default:
                break;
        }

        return ret;
    }

    /// <summary>
    /// Each listed ZentaRa value has a same-named counterpart. Anything else, such as a value cast
    /// from an out-of-range integer, comes back as Uninitialized.
    /// </summary>
    internal static ScheduleHandle.SCHEDULE_TYPE ToScheduleType(ZentaRa.ScheduleType t)
    {
        ScheduleHandle.SCHEDULE_TYPE ret = ScheduleHandle.SCHEDULE_TYPE.Uninitialized;
        switch (t)
        {
            case ZentaRa.ScheduleType.Uninitialized:
                ret = ScheduleHandle.SCHEDULE_TYPE.Uninitialized;
                break;
            case ZentaRa.ScheduleType.Wake:
                ret = ScheduleHandle.SCHEDULE_TYPE.Wake;
                break;
            case ZentaRa.ScheduleType.Sleep:
                ret = ScheduleHandle.SCHEDULE_TYPE.Sleep;
                break;
            case ZentaRa.ScheduleType.Split1:
                ret = ScheduleHandle.SCHEDULE_TYPE.Split1;
                break;
            case ZentaRa.ScheduleType.Split2:
                ret = ScheduleHandle.SCHEDULE_TYPE.Split2;
                break;
            case ZentaRa.ScheduleType.Split3:
                ret = ScheduleHandle.SCHEDULE_TYPE.Split3;
                break;
            default:
                break;
        }
        return ret;
    }

    /// <summary>
    /// Maps MONTHLY, WEEKLY and DAILY across; every other input gives UNKNOWN.
    /// </summary>
    internal static ScheduleHandle.SCHEDULE_MODEL ToScheduleModel(ZentaRa.ScheduleModel m)
    {
        ScheduleHandle.SCHEDULE_MODEL ret = ScheduleHandle.SCHEDULE_MODEL.UNKNOWN;
        switch (m)
        {
            case ZentaRa.ScheduleModel.MONTHLY:
                ret = ScheduleHandle.SCHEDULE_MODEL.MONTHLY;
                break;
            case ZentaRa.ScheduleModel.WEEKLY:
                ret = ScheduleHandle.SCHEDULE_MODEL.WEEKLY;
                break;
            case ZentaRa.ScheduleModel.DAILY:
                ret = ScheduleHandle.SCHEDULE_MODEL.DAILY;
                break;
            default:
                break;
        }
        return ret;
    }

    /// <summary>
    /// Reinterprets the entry as a CString, so the string must sit at offset 0 of the entry for hmc
    /// to receive the right address.
    /// </summary>
    internal static unsafe void DestroyStringEntry(std.StringEntry* this_)
    {
        hmc((ATL.CString*)this_);
    }

    /// <summary>
    /// Returns defValue for a null or empty key, a key missing from AppSettings, or a value that
    /// does not parse as an int. For example, "42" gives 42 and "4x" gives defValue.
    /// </summary>
    internal static unsafe int GetConfigInt(char* keyName, int defValue)
    {
        string secName;
        string secValue;
        int retValue = defValue;
        if (keyName != null && *keyName != '\0')
        {
            secName = new string(keyName);
            secValue = System.Configuration.ConfigurationManager.AppSettings[secName];
            // int.TryParse sets retValue to 0 on failure, so it is reset to defValue here; without
            // this reset a malformed value would return 0.
            if (null == secValue || false == int.TryParse(secValue, out retValue))
            {
                retValue = defValue;
            }
        }
        return retValue;
    }

    /// <summary>
    /// hmg returns zero on a match, so any nonzero result, whatever its sign, means the strings
    /// differ.
    /// </summary>
    internal static unsafe bool StringEquals(ATL.CString* str1, char* psz2)
    {
        return hmg(str1, psz2) == 0;
    }

    /// <summary>
    /// Allocates an empty handle for the OpConManager root. SetOpConManager fills it in, and the
    /// Get and To readers return null until then.
    /// </summary>
    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe OpConManagerRoot* AllocOpConManagerRoot(OpConManagerRoot* value)
    {
        IntPtr ptrRet = (IntPtr)GCHandle.Alloc(null);
        *(long*)value = (long)ptrRet;
        return value;
    }

    /// <summary>
    /// Retargets the existing handle without allocating. c must already hold a live handle, or the
    /// IntPtr conversion throws.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe OpConManagerRoot* SetOpConManager(OpConManagerRoot* c, DordeVex.OpConManager t)
    {
        IntPtr dPtr = new IntPtr(*(long*)c);
        GCHandle handle = (GCHandle)dPtr;
        handle.Target = t;
        return c;
    }

    [SecuritySafeCritical]
    internal static unsafe DordeVex.OpConManager ToOpConManager(OpConManagerRoot* value)
    {
        IntPtr dPtr = new IntPtr(*(long*)value);
        GCHandle handle = (GCHandle)dPtr;
        return (DordeVex.OpConManager)handle.Target;
    }

    /// <summary>
    /// Calendar, tariff and schedule roots are set the same way: the handle in the first eight
    /// bytes is rebuilt and its target replaced, so this root no longer keeps the previous object
    /// alive.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe CalendarRoot* SetCalendar(CalendarRoot* value, ZentaRa.Calendar t)
    {
        IntPtr dPtr = new IntPtr(*(long*)value);
        GCHandle handle = (GCHandle)dPtr;
        handle.Target = t;
        return value;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe TariffRoot* SetTariff(TariffRoot* value, ZentaRa.Tariff t)
    {
        IntPtr dPtr = new IntPtr(*(long*)value);
        GCHandle handle = (GCHandle)dPtr;
        handle.Target = t;
        return value;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe ScheduleRoot* SetSchedule(ScheduleRoot* value, ZentaRa.Schedule t)
    {
        IntPtr dPtr = new IntPtr(*(long*)value);
        GCHandle handle = (GCHandle)dPtr;
        handle.Target = t;
        return value;
    }

    /// <summary>
    /// Unlike AllocSummaryListRoot, this creates the handle already pointing at t. It overwrites
    /// the slot without reading it, so call it only on a root that holds no live handle.
    /// </summary>
    internal static unsafe ProjectChangeRoot* AllocProjectChangeRoot(ProjectChangeRoot* c, ZentaRa.ProjectChange t)
    {
        IntPtr ptrRet = (IntPtr)GCHandle.Alloc(t);
        *(long*)c = (long)ptrRet;
        return (c);
    }

    /// <summary>
    /// Works like the pointer-to-pointer AssignProjectChange but takes the managed object directly.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe ProjectChangeRoot* AssignProjectChange(ProjectChangeRoot* c, ZentaRa.ProjectChange t)
    {
        IntPtr dPtr = new IntPtr(*(long*)c);
        GCHandle handle = (GCHandle)dPtr;
        handle.Target = t;
        return c;
    }

    /// <summary>
    /// Attaches the list to a root created by AllocSummaryListRoot. GetSummaryList then returns
    /// this same list instance, so changes made through either side show up in the other.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe SummaryListRoot* SetSummaryList(SummaryListRoot* c, List<ZentaRa.EASummary> t)
    {
        IntPtr dPtr = new IntPtr(*(long*)c);
        GCHandle handle = (GCHandle)dPtr;
        handle.Target = t;
        return c;
    }

    internal static unsafe void AssignRange(std.StringVector* A_0, ATL.CString* _First, ATL.CString* _Last)
    {
    }

    internal static unsafe void AssignRange(std.SystemTimeVector* A_0, _SYSTEMTIME* _First, _SYSTEMTIME* _Last)
    {
    }

    internal static unsafe std.TreeNodePair* Forward(std.TreeNodePair* A_0)
    {
        return A_0;
    }

    internal static unsafe void AssignRange(std.ScheduleHandleVector* A_0, ScheduleHandle** _First, ScheduleHandle** _Last)
    {
    }

    internal static unsafe void AssignRange(std.ProjectChangeHandleVector* A_0, ProjectChangeHandle** _First, ProjectChangeHandle** _Last)
    {
    }

    /// <summary>
    /// Takes the holder's first eight bytes as the owned pointer and passes it to delete. The
    /// holder itself is not cleared, so call this only once per holder.
    /// </summary>
    internal static unsafe void DeleteOwned(std.TreeNodeHolder* A_0)
    {
        delete(*(void**)A_0);
    }

    internal static unsafe void DeleteOwned(std.TreeHolder* A_0)
    {
        delete(*(void**)A_0);
    }

    /// <summary>
    /// 2305843009213693951 is the largest count whose byte size at 8 bytes each fits in a ulong:
    /// multiplied by 8 it gives 18446744073709551608, which is 7 below ulong.MaxValue.
    /// </summary>
    internal static unsafe ulong MaxSize(std.StringVector* A_0)
    {
        return 2305843009213693951L;
    }

    /// <summary>
    /// For 16-byte SYSTEMTIME elements the limit is 1152921504606846975, which multiplied by 16
    /// gives 18446744073709551600, still within a ulong.
    /// </summary>
    internal static unsafe ulong MaxSize(std.SystemTimeVector* A_0)
    {
        return 1152921504606846975L;
    }

    internal static unsafe void DeleteOwned(std.TreeNodeAllocBase* A_0)
    {
        delete(*(void**)A_0);
    }

    internal static unsafe ulong MaxSize(std.ScheduleHandleVector* A_0)
    {
        return 2305843009213693951L;
    }

    internal static unsafe ulong MaxSize(std.ProjectChangeHandleVector* A_0)
    {
        return 2305843009213693951L;
    }

    internal static unsafe ATL.CString* Allocate(std.StringWrapAllocator* A_0, ulong _Count)
    {
        void* result = null;
        if (_Count != 0 )
        {
            if (2305843009213693951UL < _Count || (result = @new(_Count * 8)) == null)
            {
                hll();
                return null;
            }
        }
        return (ATL.CString*)result;
    }

    internal static unsafe ulong MaxSize(std.StringWrapAllocator* A_0)
    {
        return 2305843009213693951L;
    }

    /// <summary>
    /// Follows the same pattern with 16-byte elements: _Count 3 requests 48 bytes, and counts above
    /// 1152921504606846975 go straight to hll.
    /// </summary>
    internal static unsafe _SYSTEMTIME* Allocate(std.SystemTimeWrapAllocator* A_0, ulong _Count)
    {
        void* result = null;
        if (_Count != 0 )
        {
            if (1152921504606846975UL < _Count || (result = @new(_Count * 16)) == null)
            {
                hll();
                return null;
            }
        }
        return (_SYSTEMTIME*)result;
    }

    internal static unsafe ulong MaxSize(std.SystemTimeWrapAllocator* A_0)
    {
        return 1152921504606846975L;
    }

    /// <summary>
    /// Frees a single tree node with delete and does not tear down the node's value first.
    /// </summary>
    internal static unsafe void DeleteNode(std.TreeNodeAllocBase* A_0, std.TreeNode* _Ptr)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Pointer slots are eight bytes, so the limit and arithmetic match the CString allocator:
    /// _Count 4 requests 32 bytes.
    /// </summary>
    internal static unsafe ScheduleHandle** Allocate(std.ScheduleHandleWrapAllocator* A_0, ulong _Count)
    {
        void* result = null;
        if (_Count != 0 )
        {
            if (2305843009213693951UL < _Count || (result = @new(_Count * 8)) == null)
            {
                hll();
                return null;
            }
        }
        return (ScheduleHandle**)result;
    }

    internal static unsafe ulong MaxSize(std.ScheduleHandleWrapAllocator* A_0)
    {
        return 2305843009213693951L;
    }

    internal static unsafe ProjectChangeHandle** Allocate(std.ProjectChangeHandleWrapAllocator* A_0, ulong _Count)
    {
        void* result = null;
        if (_Count != 0 )
        {
            if (2305843009213693951UL < _Count || (result = @new(_Count * 8)) == null)
            {
                hll();
                return null;
            }
        }
        return (ProjectChangeHandle**)result;
    }

    internal static unsafe ulong MaxSize(std.ProjectChangeHandleWrapAllocator* A_0)
    {
        return 2305843009213693951L;
    }

    internal static unsafe ATL.CString* Allocate(std.StringAllocator* A_0, ulong _Count)
    {
        void* result = null;
        if (_Count != 0 )
        {
            if (2305843009213693951UL < _Count || (result = @new(_Count * 8)) == null)
            {
                hll();
                return null;
            }
        }
        return (ATL.CString*)result;
    }

    internal static unsafe ulong MaxSize(std.StringAllocator* _Al)
    {
        return 2305843009213693951L;
    }

    internal static unsafe _SYSTEMTIME* Allocate(std.SystemTimeAllocator* A_0, ulong _Count)
    {
        void* result = null;
        if (_Count != 0 )
        {
            if (1152921504606846975UL < _Count || (result = @new(_Count * 16)) == null)
            {
                hll();
                return null;
            }
        }
        return (_SYSTEMTIME*)result;
    }

    internal static unsafe ulong MaxSize(std.SystemTimeAllocator* _Al)
    {
        return 1152921504606846975L;
    }

    internal static unsafe std.TreeNodeWrapAllocator* GetAllocator(std.TreeNodeAllocBase* this_, std.TreeNodeWrapAllocator* ___formal)
    {
        return ___formal;
    }

    /// <summary>
    /// Releases the node block with delete and ignores _Count.
    /// </summary>
    internal static unsafe void Deallocate(std.TreeNodeWrapAllocator* A_0, std.TreeNode* _Ptr, ulong _Count)
    {
        delete(_Ptr);
    }

    internal static unsafe ScheduleHandle** Allocate(std.ScheduleHandleAllocator* A_0, ulong _Count)
    {
        void* result = null;
        if (_Count != 0 )
        {
            if (2305843009213693951UL < _Count || (result = @new(_Count * 8)) == null)
            {
                hll();
                return null;
            }
        }
        return (ScheduleHandle**)result;
    }

    internal static unsafe ulong MaxSize(std.ScheduleHandleAllocator* _Al)
    {
        return 2305843009213693951L;
    }

    internal static unsafe ProjectChangeHandle** Allocate(std.ProjectChangeHandleAllocator* A_0, ulong _Count)
    {
        void* result = null;
        if (_Count != 0 )
        {
            if (2305843009213693951UL < _Count || (result = @new(_Count * 8)) == null)
            {
                hll();
                return null;
            }
        }
        return (ProjectChangeHandle**)result;
    }

    internal static unsafe ulong MaxSize(std.ProjectChangeHandleAllocator* _Al)
    {
        return 2305843009213693951L;
    }

    /// <summary>
    /// Reports the same per-type limits that MaxSize and Allocate use.
    /// </summary>
    internal static unsafe ulong MaxCount(std.StringAllocator* A_0)
    {
        return 2305843009213693951L;
    }

    internal static unsafe ulong MaxCount(std.SystemTimeAllocator* A_0)
    {
        return 1152921504606846975L;
    }

    /// <summary>
    /// The right link is the node's third eight-byte field, at offset 16.
    /// </summary>
    internal static unsafe std.TreeNode** GetRight(std.TreeNodePtr* curr)
    {
        return (std.TreeNode**)(*(byte**)curr + 16);
    }

    /// <summary>
    /// The parent link sits at offset 8, between the left link at 0 and the right link at 16.
    /// </summary>
    internal static unsafe std.TreeNode** GetParent(std.TreeNodePtr* curr)
    {
        return (std.TreeNode**)(*(byte**)curr + 8);
    }

    internal static unsafe std.TreeNodeWrapAllocator* Forward(std.TreeNodeWrapAllocator* res)
    {
        return res;
    }

    internal static unsafe void Deallocate(std.TreeNodeAllocator* A_0, std.TreeNode* _Ptr, ulong ___formal)
    {
        delete(_Ptr);
    }

    internal static unsafe ulong MaxCount(std.ScheduleHandleAllocator* _Al)
    {
        return 2305843009213693951L;
    }

    /// <summary>
    /// Reads the node pointer from the iterator's first eight bytes, which is zero for an iterator
    /// cleared by InitIteratorBase.
    /// </summary>
    internal static unsafe std.TreeNode* GetIteratorNode(std.TreeIteratorBase* A_0)
    {
        return *(std.TreeNode**)A_0;
    }

    internal static unsafe ulong MaxCount(std.ProjectChangeHandleAllocator* _Al)
    {
        return 2305843009213693951L;
    }

    /// <summary>
    /// Tree nodes take 48 bytes each, so _Count 2 requests 96 bytes. 384307168202282325 is the
    /// largest count whose product with 48, 18446744073709551600, fits in a ulong, and a zero count
    /// returns null without allocating.
    /// </summary>
    internal static unsafe std.TreeNode* Allocate(std.TreeNodeWrapAllocator* A_0, ulong _Count)
    {
        void* result = null;
        if (_Count != 0 )
        {
            if (384307168202282325UL < _Count || (result = @new(_Count * 48)) == null)
            {
                hll();
                return null;
            }
        }
        return (std.TreeNode*)result;
    }

    internal static unsafe std.TreeNodeAllocator* Forward(std.TreeNodeAllocator* res)
    {
        return res;
    }

    /// <summary>
    /// Applies the same checks and 48-byte node size as the wrap-allocator overload.
    /// </summary>
    internal static unsafe std.TreeNode* Allocate(std.TreeNodeAllocator* A_0, ulong _Count)
    {
        void* result = null;
        if (_Count != 0 )
        {
            if (384307168202282325UL < _Count || (result = @new(_Count * 48)) == null)
            {
                hll();
                return null;
            }
        }
        return (std.TreeNode*)result;
    }

    /// <summary>
    /// Returns _Val unchanged; GetStringData likewise returns the CString pointer itself as its
    /// data.
    /// </summary>
    internal static unsafe ATL.CString* Forward(ATL.CString* _Val)
    {
        return _Val;
    }

    internal static unsafe ATL.CString* GetStringData(ATL.CString* _Arg)
    {
        return _Arg;
    }
}
