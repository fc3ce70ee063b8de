/*
 * Static helpers that connect native window and container structures to managed WinForms controls
 * and to raw memory. Host objects keep a control-site pointer at a fixed offset, and several
 * methods resolve it to a managed control before casting it or reading its handle. The container
 * helpers allocate, copy, construct and destroy 4-byte words, 12-byte triples, string slots and
 * tree nodes, sometimes through a further helper. Editor and page accessors add fixed offsets to
 * an object's address to reach its fields. The window helpers send messages to handles that are
 * read from the same offset in each wrapper.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ATL;
using Microsoft.VisualC.MFC;
using std;

internal partial class Module1
{
    /// <summary>
    /// Reads the site pointer at int offset 27 (byte 108) of the host. A null site leaves the
    /// control null, and casting null gives a null result rather than an exception. A non-null
    /// control of any other type throws InvalidCastException.
    /// </summary>
    internal unsafe static SwitchOptPropEditor.SwitchOptGroup GetOptGroupControl(OptGroupControlHost* host)
    {
        CWinFormsControlSite* site = *(CWinFormsControlSite**)((int*)host + 27);
        Control control = default;
        if (site != null)
        {
            control = GetSiteControl(site);
        }
        // The cast checks the resolved control's runtime type against the editor's group control
        // type.
        return (SwitchOptPropEditor.SwitchOptGroup)control;
    }

    /// <summary>
    /// Resolves the site the same way as the control getter. Unlike that getter, it needs a
    /// non-null site, because it reads Handle on the control with no null check. Reading
    /// Control.Handle creates the window if it does not exist yet, so the returned pointer is
    /// always a live native handle.
    /// </summary>
    internal unsafe static HWND__* GetOptGroupHandle(OptGroupControlHost* host)
    {
        CWinFormsControlSite* site = *(CWinFormsControlSite**)((int*)host + 27);
        Control control = default;
        if (site != null)
        {
            control = GetSiteControl(site);
        }
        // Handle is an IntPtr, and ToPointer returns it unchanged as a raw pointer, which is then
        // typed as a native window handle.
        return (HWND__*)control.Handle.ToPointer();
    }

    /// <summary>
    /// Passes the managed type and the usual native create arguments (style, rectangle, parent
    /// window and control ID) to the shared creator and returns its integer status. The same path,
    /// with a different type, serves the device host.
    /// </summary>
    internal unsafe static int CreateOptGroup(OptGroupControlHost* host, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, int nID)
    {
        return CreateManagedControl(host, typeof(SwitchOptPropEditor.SwitchOptGroup), dwStyle, rect, pParentWnd, nID);
    }

    /// <summary>
    /// Same offset and resolution as the group getter, but it casts to the device control type.
    /// </summary>
    internal unsafe static SwitchOptPropEditor.SwitchOptDevice GetOptDeviceControl(OptDeviceControlHost* host)
    {
        CWinFormsControlSite* site = *(CWinFormsControlSite**)((int*)host + 27);
        Control control = default;
        if (site != null)
        {
            control = GetSiteControl(site);
        }
        return (SwitchOptPropEditor.SwitchOptDevice)control;
    }

    /// <summary>
    /// Same precondition as the group handle getter: a null site makes Handle throw.
    /// </summary>
    internal unsafe static HWND__* GetOptDeviceHandle(OptDeviceControlHost* host)
    {
        CWinFormsControlSite* site = *(CWinFormsControlSite**)((int*)host + 27);
        Control control = default;
        if (site != null)
        {
            control = GetSiteControl(site);
        }
        return (HWND__*)control.Handle.ToPointer();
    }

    internal unsafe static int CreateOptDevice(OptDeviceControlHost* host, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, int nID)
    {
        return CreateManagedControl(host, typeof(SwitchOptPropEditor.SwitchOptDevice), dwStyle, rect, pParentWnd, nID);
    }

    /// <summary>
    /// Reinterprets the allocator pointer as the node-allocator type and lets the shared routine
    /// build the node in place from the key and arguments.
    /// </summary>
    internal unsafe static void ConstructNode(TreeBaseAllocator* allocator, TreeNode* _Ptr, piecewise_construct_t* construct, NativeWord* key, NodeArgs* args)
    {
        ConstructTreeNode((TreeNodeAllocator*)allocator, _Ptr, construct, key, args);
    }

    internal unsafe static TreeNode* ReturnSameNodePtr(TreeNode* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// The nil argument serves only to select this overload and is never read.
    /// </summary>
    internal unsafe static TreeNodeBase* InsertValueNode(TreeCompareAllocator* tree, _Nil unusedNil, TreeNode* _Val)
    {
        return CreateTreeNode((TreeAllocator*)tree, _Val);
    }

    internal unsafe static TreeIterator* ReturnIterator(TreeIterator* _Arg)
    {
        return _Arg;
    }

    internal unsafe static TreeIterator* ReturnIteratorCopy(TreeIterator* _Arg)
    {
        return _Arg;
    }

    internal unsafe static void ReleaseNode(TreeNodeAllocator* allocator, TreeNode* _Ptr)
    {
    }

    /// <summary>
    /// Reports equal for any pair of allocators, so code that compares allocators treats any two of
    /// them as interchangeable.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool AllocatorEquals(TreeNodeAllocator* left, TreeNodeAllocator* right)
    {
        return true;
    }

    /// <summary>
    /// Skips 16 bytes into the root node and resolves that address through the tree; the four tag
    /// and count arguments are never read.
    /// </summary>
    internal unsafe static TreeNodeBase* GetRootSuccessor(TreeCompareAllocator* tree, TreeNodeBase* _Rootnode, AlignTag unusedFirst, MoveTag unusedSecond, AlignTag unusedThird, int unusedFourth)
    {
        return ResolveTreeNode((TreeAllocator*)tree, (TreeNode*)((byte*)_Rootnode + 16));
    }

    internal unsafe static void DeallocateNodePtr(TreeNodeAllocator* allocator, TreeNodeBase** _Ptr)
    {
    }

    /// <summary>
    /// Copies a single pointer into a slot. If _Ptr is null, nothing is written and the call still
    /// counts as successful.
    /// </summary>
    internal unsafe static void ConstructPointerCopy(TreeNodeAllocator* allocator, TreeNodeBase** _Ptr, TreeNodeBase** source)
    {
        TreeNodeBase** target = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                *_Ptr = *source;
            }
            // This flag is set only after the copy returns without throwing, so the finally block
            // below can tell success from an exception.
            constructed = true;
        }
        finally
        {
            // On failure, the exception is still propagating here, and the placement delete
            // releases the target slot before the exception leaves.
            if (!constructed)
            {
                delete(target, _Ptr);
            }
        }
    }

    internal unsafe static ComparableString* NullErrorHandle(ComparableString* unused)
    {
        return null;
    }

    /// <summary>
    /// Returns an empty tag value whose only use is to select overloads that take a tag parameter.
    /// </summary>
    internal unsafe static _Nonscalar_ptr_iterator_tag MakeIteratorTag(IteratorEntry* first, IteratorEntry* second)
    {
        _Nonscalar_ptr_iterator_tag tag = default(_Nonscalar_ptr_iterator_tag);
        return tag;
    }

    /// <summary>
    /// Disposes entries one at a time in 16-byte steps until it reaches _Last. _Last must lie a
    /// whole number of steps past _First: for a two-entry range, _Last = _First + 32 bytes, and the
    /// loop runs twice. An empty range (first equal to last) touches nothing.
    /// </summary>
    internal unsafe static void DestroyIteratorRange(IteratorEntry* _First, IteratorEntry* _Last, IteratorEntryAllocator* _Al, _Nonscalar_ptr_iterator_tag unusedTag)
    {
        if (_First != _Last)
        {
            do
            {
                DisposeIteratorEntry(_First, 0);
                // The 16-byte stride is the size of one entry, so it has to match how the range
                // was laid out.
                _First = (IteratorEntry*)((byte*)_First + 16);
            }
            while (_First != _Last);
        }
    }

    /// <summary>
    /// Builds a default tag and forwards to the tagged string copier with a zero argument. The
    /// result is whatever that routine returns for the end of the destination.
    /// </summary>
    internal unsafe static ComparableString* UninitializedCopyRange(ComparableString* _First, ComparableString* _Last, ComparableString* _Dest, ElementAllocator* _Al)
    {
        _Nonscalar_ptr_iterator_tag tag = default(_Nonscalar_ptr_iterator_tag);
        _Nonscalar_ptr_iterator_tag defaultTag = default(_Nonscalar_ptr_iterator_tag);
        tag = defaultTag;
        return UninitializedCopyStrings(_First, _Last, _Dest, _Al, 0, tag);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsLessThan(WordAllocator* _Left, WordAllocator* _Right)
    {
        return false;
    }

    /// <summary>
    /// The byte count comes from the pointer difference in elements times 4. For example, copying 3
    /// words gives 12 bytes, and the return value is _Dest + 12 bytes, which is 3 words past _Dest.
    /// An empty range copies 0 bytes and returns _Dest.
    /// </summary>
    internal unsafe static uint* CopyWords(uint* _First, uint* _Last, uint* _Dest)
    {
        uint byteCount = (uint)((_Last - _First) * 4);
        // memmove, not memcpy, so the copy stays correct when the source and destination overlap.
        memmove(_Dest, _First, byteCount);
        return (uint*)((byte*)_Dest + byteCount);
    }

    /// <summary>
    /// Same arithmetic as the other word copiers. The triple argument is unused, and the result is
    /// memmove's return value (the destination) advanced by the byte count.
    /// </summary>
    internal unsafe static uint* CopyWordsWithAllocator(WordTriple* triple, uint* _First, uint* _Last, uint* _Ptr)
    {
        uint byteCount = (uint)((_Last - _First) * 4);
        return (uint*)((byte*)memmove(_Ptr, _First, byteCount) + byteCount);
    }

    internal unsafe static uint* CopyWordsForward(uint* _First, uint* _Last, uint* _Dest)
    {
        uint byteCount = (uint)((_Last - _First) * 4);
        memmove(_Dest, _First, byteCount);
        return (uint*)((byte*)_Dest + byteCount);
    }

    /// <summary>
    /// Forwards a count of triples to the tagged fill routine with a default tag and a zero
    /// argument.
    /// </summary>
    internal unsafe static void FillRange(WordTriple* _First, uint _Count, TripleAllocator* _Al)
    {
        _Nonscalar_ptr_iterator_tag tag = default(_Nonscalar_ptr_iterator_tag);
        _Nonscalar_ptr_iterator_tag defaultTag = default(_Nonscalar_ptr_iterator_tag);
        tag = defaultTag;
        FillTriples(_First, _Count, _Al, 0, tag);
    }

    internal unsafe static uint* ReturnWordPointer(uint* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Copies one word into a slot with the same null and failure handling as the pointer copy
    /// above. If _Ptr is null, nothing is written.
    /// </summary>
    internal unsafe static void ConstructWordChecked(WordAllocator* allocator, uint* _Ptr, uint* source)
    {
        uint* target = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                *_Ptr = *source;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(target, _Ptr);
            }
        }
    }

    /// <summary>
    /// Same copy without the try/finally cleanup. A null target is silently skipped, but source
    /// must still be readable whenever _Ptr is non-null.
    /// </summary>
    internal unsafe static void AssignWordIfNotNull(WordAllocator* allocator, uint* _Ptr, uint* source)
    {
        if (_Ptr != null)
        {
            *_Ptr = *source;
        }
    }

    internal unsafe static void DeallocateWordRange(uint* _First, uint* _Last, WordAllocator* _Al)
    {
    }

    /// <summary>
    /// Walks triples in 3-int (12-byte) steps, the same element size the triple allocator uses.
    /// Each one is disposed, and the range must end exactly on _Last.
    /// </summary>
    internal unsafe static void DestroyStructRange(WordTriple* _First, WordTriple* _Last, TripleAllocator* _Al)
    {
        WordTriple* current = _First;
        if (_First != _Last)
        {
            do
            {
                DisposeTriple(current, 0);
                // Advancing by 3 ints moves one whole triple. A range of 4 triples ends 48 bytes
                // after _First.
                current = (WordTriple*)((int*)current + 3);
            }
            while (current != _Last);
        }
    }

    /// <summary>
    /// Same word-copy arithmetic; the returned pointer is one past the last word written.
    /// </summary>
    internal unsafe static uint* CopyBytes(WordTriple* triple, uint* _First, uint* _Last, uint* _Ptr)
    {
        uint byteCount = (uint)((_Last - _First) * 4);
        return (uint*)((byte*)memmove(_Ptr, _First, byteCount) + byteCount);
    }

    /// <summary>
    /// A zero count returns null without allocating. Any other count asks for _Count * 4 bytes.
    /// </summary>
    internal unsafe static uint* AllocateWords(uint _Count, uint* unusedHint)
    {
        void* memory = null;
        if (_Count != 0)
        {
            // 1073741823 × 4 = 4294967292, the largest multiple of 4 that fits in a uint. Any
            // larger count would wrap when shifted, so it is rejected along with a failed
            // allocation, and ThrowBadAlloc is raised in both cases.
            if (1073741823 < _Count || (memory = @new(_Count << 2)) == null)
            {
                ThrowBadAlloc();
                return null;
            }
        }
        return (uint*)memory;
    }

    /// <summary>
    /// Mirrors the word allocator for 12-byte triples. A count of 0 returns null without
    /// allocating.
    /// </summary>
    internal unsafe static WordTriple* AllocateTriples(uint _Count, WordTriple* unusedHint)
    {
        void* memory = null;
        if (_Count != 0)
        {
            // 357913941 × 12 = 4294967292 fits in a uint, while one more element would go past
            // 4294967295 and wrap. So a larger count goes to ThrowBadAlloc, as does a null result
            // from new.
            if (357913941 < _Count || (memory = @new(_Count * 12)) == null)
            {
                ThrowBadAlloc();
                return null;
            }
        }
        return (WordTriple*)memory;
    }

    /// <summary>
    /// Releases the string only when the pointer is non-null, so passing null is allowed and does
    /// nothing.
    /// </summary>
    internal unsafe static void FreeErrorHandle(ElementAllocator* allocator, ComparableString* _Ptr)
    {
        if (_Ptr != null)
        {
            ReleaseComparableString(_Ptr);
        }
    }

    internal unsafe static void ConstructNodeChecked(TreeNodeAllocator* _Al, TreeNode* _Ptr, piecewise_construct_t* construct, NativeWord* key, NodeArgs* args)
    {
        ConstructTreeNode(_Al, _Ptr, construct, key, args);
    }

    internal unsafe static TreeNodeBase* ReturnNode(TreeCompareAllocator* tree, TreeNodeBase* _Node, TreeNode* unusedNode)
    {
        return _Node;
    }

    internal unsafe static void DestroyIterator(IteratorEntryAllocator* allocator, IteratorEntry* _Ptr)
    {
        DisposeIteratorEntry(_Ptr, 0);
    }

    /// <summary>
    /// Identical forwarding to the string copier above, with a default tag and a zero argument.
    /// </summary>
    internal unsafe static ComparableString* UninitializedCopyRangeErr(ComparableString* _First, ComparableString* _Last, ComparableString* _Dest, ElementAllocator* _Al)
    {
        _Nonscalar_ptr_iterator_tag tag = default(_Nonscalar_ptr_iterator_tag);
        _Nonscalar_ptr_iterator_tag defaultTag = default(_Nonscalar_ptr_iterator_tag);
        tag = defaultTag;
        return UninitializedCopyStrings(_First, _Last, _Dest, _Al, 0, tag);
    }

    /// <summary>
    /// Returns true for any pair of arguments.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool AlwaysTrueCompare(WordAllocator* _Left, WordAllocator* _Right)
    {
        return true;
    }

    /// <summary>
    /// Returns an empty scalar tag, used only to pick the overloads that copy plain words with
    /// memmove.
    /// </summary>
    internal unsafe static _Scalar_ptr_iterator_tag MakeScalarTag(uint* first, uint* second)
    {
        _Scalar_ptr_iterator_tag tag = default(_Scalar_ptr_iterator_tag);
        return tag;
    }

    internal unsafe static uint* CopyWordsTagged(uint* _First, uint* _Last, uint* _Dest, _Scalar_ptr_iterator_tag unusedTag)
    {
        uint byteCount = (uint)((_Last - _First) * 4);
        memmove(_Dest, _First, byteCount);
        return (uint*)((byte*)_Dest + byteCount);
    }

    internal unsafe static uint* CopyWordsToEnd(uint* _First, uint* _Last, uint* _Dest, WordAllocator* _Al)
    {
        uint byteCount = (uint)((_Last - _First) * 4);
        return (uint*)((byte*)memmove(_Dest, _First, byteCount) + byteCount);
    }

    internal unsafe static uint* CopyWordsForwardTagged(uint* _First, uint* _Last, uint* _Dest, _Scalar_ptr_iterator_tag unusedTag)
    {
        uint byteCount = (uint)((_Last - _First) * 4);
        memmove(_Dest, _First, byteCount);
        return (uint*)((byte*)_Dest + byteCount);
    }

    internal unsafe static WordTriple* NullTripleHandle(WordTriple* unused)
    {
        return null;
    }

    internal unsafe static _Nonscalar_ptr_iterator_tag MakeNonScalarTag(WordTriple* first, WordTriple* second)
    {
        _Nonscalar_ptr_iterator_tag tag = default(_Nonscalar_ptr_iterator_tag);
        return tag;
    }

    /// <summary>
    /// Same guarded single-word construction as the other word constructors; the allocator-handle
    /// argument is not read.
    /// </summary>
    internal unsafe static void ConstructWordWithCleanup(BkiHandle* _Al, uint* _Ptr, uint* source)
    {
        uint* target = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                *_Ptr = *source;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(target, _Ptr);
            }
        }
    }

    internal unsafe static void AssignWordIfValid(BkiHandle* _Al, uint* _Ptr, uint* source)
    {
        if (_Ptr != null)
        {
            *_Ptr = *source;
        }
    }

    internal unsafe static void DeallocateWordRangeTagged(uint* _First, uint* _Last, WordAllocator* _Al, _Scalar_ptr_iterator_tag unusedTag)
    {
    }

    /// <summary>
    /// Same 12-byte triple walk as the untagged destroy routine; the tag only selects this
    /// overload.
    /// </summary>
    internal unsafe static void DestroyStructRangeTagged(WordTriple* _First, WordTriple* _Last, TripleAllocator* _Al, _Nonscalar_ptr_iterator_tag unusedTag)
    {
        if (_First != _Last)
        {
            do
            {
                DisposeTriple(_First, 0);
                _First = (WordTriple*)((int*)_First + 3);
            }
            while (_First != _Last);
        }
    }

    /// <summary>
    /// Forwards to the tagged triple copier with a default tag and a zero argument, and returns
    /// that routine's result.
    /// </summary>
    internal unsafe static WordTriple* UninitializedCopyTriples(WordTriple* _First, WordTriple* _Last, WordTriple* _Dest, TripleAllocator* _Al)
    {
        _Nonscalar_ptr_iterator_tag tag = default(_Nonscalar_ptr_iterator_tag);
        _Nonscalar_ptr_iterator_tag defaultTag = default(_Nonscalar_ptr_iterator_tag);
        tag = defaultTag;
        return UninitializedCopyTriplesTagged(_First, _Last, _Dest, _Al, 0, tag);
    }

    internal unsafe static uint* CopyWordsBackward(uint* _First, uint* _Last, uint* _Dest, WordAllocator* _Al)
    {
        uint byteCount = (uint)((_Last - _First) * 4);
        return (uint*)((byte*)memmove(_Dest, _First, byteCount) + byteCount);
    }

    internal unsafe static void FreeErrorHandleAlt(ElementSlot* _Al, ComparableString* _Ptr)
    {
        if (_Ptr != null)
        {
            ReleaseComparableString(_Ptr);
        }
    }

    internal unsafe static void FreeErrorHandleDirect(ElementSlot* allocator, ComparableString* _Ptr)
    {
        if (_Ptr != null)
        {
            ReleaseComparableString(_Ptr);
        }
    }

    internal unsafe static void AssignWordIfNotNullChecked(BkiHandle* allocator, uint* _Ptr, uint* _Val)
    {
        if (_Ptr != null)
        {
            *_Ptr = *_Val;
        }
    }

    /// <summary>
    /// Sets all three ints of a triple to zero, leaving an empty value. The try/finally releases
    /// the slot if anything in the try block throws.
    /// </summary>
    internal unsafe static void ZeroInitTriple(TripleAllocator* allocator, WordTriple* _Ptr)
    {
        WordTriple* target = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                *(int*)_Ptr = 0;
                ((int*)_Ptr)[1] = 0;
                ((int*)_Ptr)[2] = 0;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(target, _Ptr);
            }
        }
    }

    /// <summary>
    /// Throws through the framework's invalid-argument exception if either key is null. Otherwise
    /// it compares the three ints of each key in order.
    /// </summary>
    internal unsafe static int DbidKeysEqual(DBIDKey* pElement1, DBIDKey* pElement2)
    {
        if (pElement1 == null || pElement2 == null)
        {
            AfxThrowInvalidArgException();
        }
        int result;
        // The && chain stops at the first int that differs, so keys equal in the first two ints
        // but not the third still return 0. Only a match on all three ints returns 1.
        if (*(int*)pElement1 == *(int*)pElement2 && *(int*)((int*)pElement1 + 1) == *(int*)((int*)pElement2 + 1) && *(int*)((int*)pElement1 + 2) == *(int*)((int*)pElement2 + 2))
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        return result;
    }

    internal unsafe static void DestroyIteratorAlt(IteratorEntryAllocatorAlt* _Al, IteratorEntry* _Ptr)
    {
        DisposeIteratorEntry(_Ptr, 0);
    }

    /// <summary>
    /// Reports equal for any pair of handles, so containers that use these handles treat them as
    /// interchangeable.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool AlwaysEqualAllocator(BkiHandle* left, BkiHandle* right)
    {
        return true;
    }

    internal unsafe static uint* ReturnWordSource(uint* _Src)
    {
        return _Src;
    }

    internal unsafe static uint* CopyWordsToEndAlt(uint* _First, uint* _Last, uint* _Dest, WordAllocator* _Al)
    {
        uint byteCount = (uint)((_Last - _First) * 4);
        return (uint*)((byte*)memmove(_Dest, _First, byteCount) + byteCount);
    }

    /// <summary>
    /// Stores the pointer and returns the address it was written to, so calls can be chained.
    /// </summary>
    internal unsafe static uint** AssignWordPointer(uint** _Dest, uint* _Src)
    {
        *_Dest = _Src;
        return _Dest;
    }

    internal unsafe static void DestroyTriple(TripleAllocator* allocator, WordTriple* _Ptr)
    {
        DisposeTriple(_Ptr, 0);
    }

    internal unsafe static void ConstructWordCopy(BkiHandle* allocator, uint* _Ptr, uint* source)
    {
        uint* target = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                *_Ptr = *source;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(target, _Ptr);
            }
        }
    }

    internal unsafe static WordTriple* ReturnTriplePointer(WordTriple* _Src)
    {
        return _Src;
    }

    internal unsafe static WordTriple* UninitializedCopyTriplesAlt(WordTriple* _First, WordTriple* _Last, WordTriple* _Dest, TripleAllocator* _Al)
    {
        _Nonscalar_ptr_iterator_tag tag = default(_Nonscalar_ptr_iterator_tag);
        _Nonscalar_ptr_iterator_tag defaultTag = default(_Nonscalar_ptr_iterator_tag);
        tag = defaultTag;
        return UninitializedCopyTriplesTagged(_First, _Last, _Dest, _Al, 0, tag);
    }

    /// <summary>
    /// Triple-pointer version of the chained assignment above.
    /// </summary>
    internal unsafe static WordTriple** AssignTriplePointer(WordTriple** _Dest, WordTriple* _Src)
    {
        *_Dest = _Src;
        return _Dest;
    }

    internal unsafe static uint* CopyWordsToEndChecked(uint* _First, uint* _Last, uint* _Dest, WordAllocator* _Al)
    {
        uint byteCount = (uint)((_Last - _First) * 4);
        return (uint*)((byte*)memmove(_Dest, _First, byteCount) + byteCount);
    }

    internal unsafe static void ZeroInitTripleChecked(TripleAllocatorAlt* _Al, WordTriple* _Ptr)
    {
        WordTriple* target = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                *(int*)_Ptr = 0;
                ((int*)_Ptr)[1] = 0;
                ((int*)_Ptr)[2] = 0;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(target, _Ptr);
            }
        }
    }

    internal unsafe static void ZeroInitTripleAlt(TripleAllocatorAlt* allocator, WordTriple* _Ptr)
    {
        WordTriple* target = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                *(int*)_Ptr = 0;
                ((int*)_Ptr)[1] = 0;
                ((int*)_Ptr)[2] = 0;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(target, _Ptr);
            }
        }
    }

    /// <summary>
    /// Copies only the first int of the right-hand word into target and returns target.
    /// </summary>
    internal unsafe static NativeWord* AssignNodeValue(NativeWord* target, NativeWord* _Right)
    {
        *(int*)target = *(int*)_Right;
        return target;
    }

    internal unsafe static void DestroyIteratorChecked(IteratorEntryAllocatorAlt* allocator, IteratorEntry* _Ptr)
    {
        DisposeIteratorEntry(_Ptr, 0);
    }

    /// <summary>
    /// Builds a string in the slot by copying from source. On an exception, the slot is released
    /// through placement delete before the exception leaves.
    /// </summary>
    internal unsafe static void ConstructErrorHandleCopy(ElementAllocator* allocator, ComparableString* _Ptr, ComparableString* source)
    {
        ComparableString* target = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                CopyComparableString(_Ptr, source);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(target, _Ptr);
            }
        }
    }

    internal unsafe static uint* CopyWordsWithTag(uint* _First, uint* _Last, uint* _Dest, WordAllocator* unusedAllocator, _Scalar_ptr_iterator_tag unusedTag)
    {
        uint byteCount = (uint)((_Last - _First) * 4);
        return (uint*)((byte*)memmove(_Dest, _First, byteCount) + byteCount);
    }

    internal unsafe static void DestroyTripleAlt(TripleAllocatorAlt* _Al, WordTriple* _Ptr)
    {
        DisposeTriple(_Ptr, 0);
    }

    internal unsafe static uint* NullWordPointer(uint* unused)
    {
        return null;
    }

    internal unsafe static uint* CopyWordsWithTagAndSize(uint* _First, uint* _Last, uint* _Dest, WordAllocator* unusedAllocator, uint* unusedHint, _Scalar_ptr_iterator_tag unusedTag)
    {
        uint byteCount = (uint)((_Last - _First) * 4);
        return (uint*)((byte*)memmove(_Dest, _First, byteCount) + byteCount);
    }

    /// <summary>
    /// Reinterprets the same address as node arguments; no data is copied.
    /// </summary>
    internal unsafe static NodeArgs* ConvertToNodeKey(NativeWord* word)
    {
        return (NodeArgs*)word;
    }

    internal unsafe static void ConstructErrorHandleChecked(ElementSlot* _Al, ComparableString* _Ptr, ComparableString* source)
    {
        ComparableString* target = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                CopyComparableString(_Ptr, source);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(target, _Ptr);
            }
        }
    }

    internal unsafe static void DestroyTripleChecked(TripleAllocatorAlt* allocator, WordTriple* _Ptr)
    {
        DisposeTriple(_Ptr, 0);
    }

    /// <summary>
    /// Fills the slot by moving from source rather than copying, so source ends up zeroed after a
    /// successful call. A null slot leaves source untouched.
    /// </summary>
    internal unsafe static void ConstructTripleCopy(TripleAllocator* allocator, WordTriple* _Ptr, WordTriple* source)
    {
        WordTriple* target = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                MoveAssignTriple(_Ptr, source);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(target, _Ptr);
            }
        }
    }

    internal unsafe static NativeWord* ReturnNodeKey(NativeWord* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// The key's first word holds a pointer to the ID object, and this dereferences it.
    /// </summary>
    internal unsafe static OtiDBID* GetDbidFromKey(NativeWord* _Tuple)
    {
        return *(OtiDBID**)_Tuple;
    }

    internal unsafe static void ConstructErrorHandleAlt(ElementSlot* allocator, ComparableString* _Ptr, ComparableString* source)
    {
        ComparableString* target = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                CopyComparableString(_Ptr, source);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(target, _Ptr);
            }
        }
    }

    internal unsafe static WordTriple* ReturnTripleArg(WordTriple* _Arg)
    {
        return _Arg;
    }

    internal unsafe static void ConstructTripleCopyChecked(TripleAllocatorAlt* _Al, WordTriple* _Ptr, WordTriple* source)
    {
        WordTriple* target = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                MoveAssignTriple(_Ptr, source);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(target, _Ptr);
            }
        }
    }

    internal unsafe static OtiDBID* ReturnDbid(OtiDBID* _Arg)
    {
        return _Arg;
    }

    internal unsafe static _FILETIME* ReturnFileTime(_FILETIME* _Arg)
    {
        return _Arg;
    }

    internal unsafe static void ConstructTripleCopyAlt(TripleAllocatorAlt* allocator, WordTriple* _Ptr, WordTriple* source)
    {
        WordTriple* target = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                MoveAssignTriple(_Ptr, source);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(target, _Ptr);
            }
        }
    }

    /// <summary>
    /// Zeroes target first, swaps the container proxies, copies source's three ints into target,
    /// then zeroes source. Afterwards only target refers to the three words, so disposing source
    /// later releases nothing. For example, source {p, q, r} becomes target {p, q, r} and source
    /// {0, 0, 0}.
    /// </summary>
    internal unsafe static WordTriple* MoveAssignTriple(WordTriple* target, WordTriple* _Right)
    {
        *(int*)target = 0;
        ((int*)target)[1] = 0;
        ((int*)target)[2] = 0;
        // The proxies are swapped before the raw words are copied, so each container's proxy
        // bookkeeping moves with the data it tracks.
        SwapAllContainers((_Container_base0*)target, (_Container_base0*)_Right);
        *(int*)target = *(int*)_Right;
        ((int*)target)[1] = ((int*)_Right)[1];
        ((int*)target)[2] = ((int*)_Right)[2];
        *(int*)_Right = 0;
        ((int*)_Right)[1] = 0;
        ((int*)_Right)[2] = 0;
        return target;
    }

    /// <summary>
    /// Same transfer as the move assignment, but target is not zeroed first. That suits raw memory
    /// that holds no value yet.
    /// </summary>
    internal unsafe static void MoveConstructTriple(WordTriple* target, WordTriple* _Right, MoveTag unusedTag)
    {
        SwapAllContainers((_Container_base0*)target, (_Container_base0*)_Right);
        *(int*)target = *(int*)_Right;
        ((int*)target)[1] = ((int*)_Right)[1];
        ((int*)target)[2] = ((int*)_Right)[2];
        *(int*)_Right = 0;
        ((int*)_Right)[1] = 0;
        ((int*)_Right)[2] = 0;
    }

    /// <summary>
    /// The element count lives at int offset 2 of the array. The data pointer is at int offset 1,
    /// which the element accessors below use.
    /// </summary>
    internal unsafe static int GetStringArrayCount(CStringArray* array)
    {
        return *(int*)((int*)array + 2);
    }

    /// <summary>
    /// Resizes to zero elements; -1 is passed as the grow-by argument.
    /// </summary>
    internal unsafe static void RemoveAllStrings(CStringArray* array)
    {
        SetStringArraySize(array, 0, -1);
    }

    /// <summary>
    /// Valid indexes run from 0 to count - 1. Any other index, including a negative one, throws
    /// through the framework's invalid-argument exception, and the null return after that is never
    /// reached.
    /// </summary>
    internal unsafe static ComparableString* GetStringAt(CStringArray* array, int nIndex)
    {
        if (nIndex >= 0 && nIndex < *(int*)((int*)array + 2))
        {
            // Elements are 4 bytes apart starting at the data pointer, so with a count of 3, index
            // 2 lies 8 bytes in and index 3 throws.
            return (ComparableString*)(*(byte**)((int*)array + 1) + nIndex * 4);
        }
        AfxThrowInvalidArgException();
        return null;
    }

    /// <summary>
    /// The new element's index is the count before the add. With 5 elements, the string goes to
    /// index 5, 5 is returned, and the grow routine makes room for it.
    /// </summary>
    internal unsafe static int AddString(CStringArray* array, ComparableString* newElement)
    {
        int index = *(int*)((int*)array + 2);
        SetStringAtGrow(array, index, newElement);
        return index;
    }

    /// <summary>
    /// Same bounds check and 4-byte element arithmetic as the accessor above.
    /// </summary>
    internal unsafe static ComparableString* GetStringElement(CStringArray* array, int nIndex)
    {
        if (nIndex >= 0 && nIndex < *(int*)((int*)array + 2))
        {
            return (ComparableString*)(*(byte**)((int*)array + 1) + nIndex * 4);
        }
        AfxThrowInvalidArgException();
        return null;
    }

    /// <summary>
    /// The flag is set only after native initialization returns. If it throws, isInitialized keeps
    /// its previous value.
    /// </summary>
    internal unsafe static void MarkInitialized()
    {
        InitializeNativeState();
        isInitialized = true;
    }

    /// <summary>
    /// Every window helper below reads the handle from int offset 8 (byte 32) of its wrapper and
    /// returns SendMessageW's result. This one sends message 1133 with the base in wParam.
    /// </summary>
    internal unsafe static int SetSpinBase(CSpinButtonCtrl* spin, int nBase)
    {
        return SendMessageW(*(int*)((int*)spin + 8), 1133, (uint)nBase, 0);
    }

    internal unsafe static int SetSpinPosition(CSpinButtonCtrl* spin, int nPos)
    {
        // Message 1127 with the position truncated to 16 bits in lParam. The result is narrowed to
        // short, so a returned 0xFFFF becomes -1.
        return (short)SendMessageW(*(int*)((int*)spin + 8), 1127, 0, (ushort)nPos);
    }

    /// <summary>
    /// Message 1024 with both parameters zero. The reply is returned unchanged as the position.
    /// </summary>
    internal unsafe static int GetSliderPosition(CSliderCtrl* slider)
    {
        return SendMessageW(*(int*)((int*)slider + 8), 1024, 0, 0);
    }

    /// <summary>
    /// Message 1029 with wParam 1 and the position in lParam. The reply is not read.
    /// </summary>
    internal unsafe static void SetSliderPosition(CSliderCtrl* slider, int nPos)
    {
        SendMessageW(*(int*)((int*)slider + 8), 1029, 1, nPos);
    }

    /// <summary>
    /// Message 1138 with the caller's int pointer in lParam, so the receiving window can write a
    /// result through it.
    /// </summary>
    internal unsafe static int GetSpinError(CSpinButtonCtrl* spin, int* lpbError)
    {
        return SendMessageW(*(int*)((int*)spin + 8), 1138, 0, lpbError);
    }

    /// <summary>
    /// Message 1137 with the full int position in lParam, with no 16-bit truncation unlike the
    /// set-position helper.
    /// </summary>
    internal unsafe static int SetSpinValue(CSpinButtonCtrl* spin, int nPos)
    {
        return SendMessageW(*(int*)((int*)spin + 8), 1137, 0, nPos);
    }

    internal static void AssignDefaultHandleA()
    {
        defaultHandleA = sourceHandleA;
    }

    internal static void AssignDefaultHandleB()
    {
        defaultHandleB = sourceHandleB;
    }

    /// <summary>
    /// Reads the int stored at the import's address and caches it in loadFormatsId.
    /// </summary>
    internal unsafe static void LoadFormatsId()
    {
        loadFormatsId = *(int*)MsgFormatsImport;
    }

    /// <summary>
    /// A single byte at byte offset 625 of the editor. Any nonzero value counts as set.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsFlagSet(CUNBLoadFlowPropEditor* editor)
    {
        return *((byte*)editor + 625) != 0;
    }

    /// <summary>
    /// The bit-set getters return addresses, not copies, at consecutive int offsets 157 through 172
    /// (bytes 628 to 688). Changes made through a returned pointer change the editor itself.
    /// </summary>
    internal unsafe static CBitSet* GetPhaseBits(CUNBLoadFlowPropEditor* editor)
    {
        return (CBitSet*)((int*)editor + 157);
    }

    internal unsafe static CBitSet* GetBranchBits(CUNBLoadFlowPropEditor* editor)
    {
        return (CBitSet*)((int*)editor + 158);
    }

    internal unsafe static CBitSet* GetBusBits(CUNBLoadFlowPropEditor* editor)
    {
        return (CBitSet*)((int*)editor + 159);
    }

    internal unsafe static CBitSet* GetLoadBits(CUNBLoadFlowPropEditor* editor)
    {
        return (CBitSet*)((int*)editor + 160);
    }

    internal unsafe static CBitSet* GetGenBits(CUNBLoadFlowPropEditor* editor)
    {
        return (CBitSet*)((int*)editor + 161);
    }

    internal unsafe static CBitSet* GetShuntBits(CUNBLoadFlowPropEditor* editor)
    {
        return (CBitSet*)((int*)editor + 162);
    }

    internal unsafe static CBitSet* GetSwitchBits(CUNBLoadFlowPropEditor* editor)
    {
        return (CBitSet*)((int*)editor + 163);
    }

    internal unsafe static CBitSet* GetLineBits(CUNBLoadFlowPropEditor* editor)
    {
        return (CBitSet*)((int*)editor + 164);
    }

    internal unsafe static CBitSet* GetXfmrBits(CUNBLoadFlowPropEditor* editor)
    {
        return (CBitSet*)((int*)editor + 165);
    }

    internal unsafe static CBitSet* GetAreaBits(CUNBLoadFlowPropEditor* editor)
    {
        return (CBitSet*)((int*)editor + 166);
    }

    internal unsafe static CBitSet* GetZoneBits(CUNBLoadFlowPropEditor* editor)
    {
        return (CBitSet*)((int*)editor + 167);
    }

    internal unsafe static CBitSet* GetOwnerBits(CUNBLoadFlowPropEditor* editor)
    {
        return (CBitSet*)((int*)editor + 168);
    }

    internal unsafe static CBitSet* GetRegionBits(CUNBLoadFlowPropEditor* editor)
    {
        return (CBitSet*)((int*)editor + 169);
    }

    internal unsafe static CBitSet* GetStatusBits(CUNBLoadFlowPropEditor* editor)
    {
        return (CBitSet*)((int*)editor + 170);
    }

    internal unsafe static CBitSet* GetLimitBits(CUNBLoadFlowPropEditor* editor)
    {
        return (CBitSet*)((int*)editor + 171);
    }

    internal unsafe static CBitSet* GetFlagBits(CUNBLoadFlowPropEditor* editor)
    {
        return (CBitSet*)((int*)editor + 172);
    }

    /// <summary>
    /// Unlike the bit sets, the properties are reached through a pointer stored at int offset 155
    /// (byte 620), which is dereferenced here.
    /// </summary>
    internal unsafe static CUNBLoadFlowProps* GetLoadFlowProps(CUNBLoadFlowPropEditor* editor)
    {
        return *(CUNBLoadFlowProps**)((int*)editor + 155);
    }

    /// <summary>
    /// The page finds its editor through the multi-page editor lookup, and the result is
    /// reinterpreted as the load-flow editor.
    /// </summary>
    internal unsafe static CUNBLoadFlowPropEditor* GetPropEditor(CUNBLoadFlowEditorPage* page)
    {
        return (CUNBLoadFlowPropEditor*)GetMultiPageEditor((COtiMultiPageEditorPage*)page);
    }

    /// <summary>
    /// Nonzero saveAndValidate moves control values into data. Zero moves data into the controls,
    /// and the framework's update result is returned.
    /// </summary>
    internal unsafe static int DoPageDataExchange(CUNBLoadFlowEditorPage* page, int saveAndValidate)
    {
        return UpdateData((CWnd*)page, saveAndValidate);
    }

    internal unsafe static CBitSet* GetPageLoadBits(CUNBLoadFlowEditorPage* page)
    {
        // Byte offset 684 is int offset 171, the same address the limit-bit getter returns from
        // the editor.
        return (CBitSet*)((byte*)GetMultiPageEditor((COtiMultiPageEditorPage*)page) + 684);
    }

    internal unsafe static CBitSet* GetPageFlagBits(CUNBLoadFlowEditorPage* page)
    {
        // Byte offset 688 is int offset 172, the same address the flag-bit getter returns.
        return (CBitSet*)((byte*)GetMultiPageEditor((COtiMultiPageEditorPage*)page) + 688);
    }

    internal unsafe static CRuntimeClass* GetPageRuntimeClass()
    {
        return GetBasePageRuntimeClass();
    }

    internal unsafe static AFX_MSGMAP* GetSpinMessageMap(CTransparencySpinControl* spin)
    {
        return GetBaseSpinMessageMap();
    }

    /// <summary>
    /// Sends the spin control two messages in order. First comes 1133 with wParam 10, the same
    /// message the base setter uses. Then comes 1125 with wParam 0 and lParam 100.
    /// </summary>
    internal unsafe static void InitializeSpinRange(CTransparencySpinControl* spin)
    {
        SendMessageW(*(int*)((int*)spin + 8), 1133, 10, 0);
        SendMessageW(*(int*)((int*)spin + 8), 1125, 0, 100);
    }

    internal unsafe static void RefreshControl(ControlSiteHandle* site)
    {
        RefreshWindow((CWnd*)site);
    }

    internal unsafe static AFX_MSGMAP* GetFeederMessageMap(CUNBLoadFlowEditorPageFeeder* feeder)
    {
        return GetBaseFeederMessageMap();
    }

    internal unsafe static CRuntimeClass* GetFeederRuntimeClass()
    {
        return GetBaseFeederRuntimeClass();
    }

    /// <summary>
    /// Codes up to 8 copy the slider position into the spin control before the base handler runs.
    /// Any larger code skips that copy, but the base handler is always called.
    /// </summary>
    internal unsafe static void OnVerticalScroll(CUNBLoadFlowEditorPageFeeder* feeder, uint nSBCode, uint nPos, CScrollBar* pScrollBar)
    {
        if (nSBCode <= 8)
        {
            *(sbyte*)((int*)feeder + 806) = 1;
            // The byte at int offset 806 is 1 only while these two messages are sent. Any handler
            // that reads it during them can tell that the change came from this scroll.
            int position = SendMessageW(*(int*)((int*)feeder + 785), 1024, 0, 0);
            // The slider position (handle at int offset 785) goes to the spin control (handle at
            // int offset 755). Only the low 16 bits are sent, so -1 would arrive as 65535.
            SendMessageW(*(int*)((int*)feeder + 755), 1127, 0, (ushort)position);
            *(sbyte*)((int*)feeder + 806) = 0;
        }
        // Called whatever the code, so the base class still handles every scroll notification.
        OnBaseVerticalScroll((CWnd*)feeder, nSBCode, nPos, pScrollBar);
    }

    /// <summary>
    /// Refreshes the base page rows first, then moves the stored property value into the slider.
    /// Controls are enabled or disabled according to the int at int offset 702.
    /// </summary>
    internal unsafe static void RefreshFeederRows(CUNBLoadFlowEditorPageFeeder* feeder)
    {
        RefreshPageRows((CUNBLoadFlowEditorPage*)feeder);
        bool enabled;
        // The value is read from the page's properties after the base refresh, so that refresh's
        // work happens before the slider is set.
        int position = *GetPropertyValue(GetPageProps((CUNBLoadFlowEditorPage*)feeder));
        // wParam 1 goes with the new position, as in the slider setter above.
        SendMessageW(*(int*)((int*)feeder + 785), 1029, 1, position);
        int flag;
        // Any nonzero value at this offset enables the feeder controls, and zero disables them.
        if (*(int*)((int*)feeder + 702) != 0)
        {
            flag = 1;
        }
        else
        {
            flag = 0;
        }
        enabled = flag != 0;
        EnableFeederControls(feeder, enabled);
    }

    /// <summary>
    /// Commits any cell still being edited, then calls the per-row check for each row. The site at
    /// int offset 700 must be non-null, or EndEdit is called on a null reference. The resolved
    /// control must be usable as both a DataGridView and the feeder type, or a cast throws
    /// InvalidCastException.
    /// </summary>
    internal unsafe static void CommitFeederEdits(CUNBLoadFlowEditorPageFeeder* feeder)
    {
        CWinFormsControlSite* site = *(CWinFormsControlSite**)((int*)feeder + 700);
        Control grid = default;
        if (site != null)
        {
            grid = GetSiteControl(site);
        }
        ((System.Windows.Forms.DataGridView)grid).EndEdit();
        // Rows.Count is read again on each pass, so a change to the row count inside the loop
        // changes how far it goes.
        for (int row = default(int); row < ((System.Windows.Forms.DataGridView)grid).Rows.Count; row = row + 1)
        {
            // The site is looked up again on every row, and the feeder's check is called with the
            // current row index.
            CWinFormsControlSite* rowSite = *(CWinFormsControlSite**)((int*)feeder + 700);
            Control feederGrid = default;
            if (rowSite != null)
            {
                feederGrid = GetSiteControl(rowSite);
            }
            ((UNBLoadFlowPropEditor.UNBLoadFlowFeeder)feederGrid).SetFeederCheck(row);
        }
    }
}
