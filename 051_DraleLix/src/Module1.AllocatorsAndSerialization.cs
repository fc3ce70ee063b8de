/*
 * Supplies the low-level plumbing behind several native containers and MFC-style objects:
 * size-checked raw allocators, in-place construct and destroy helpers, range loops that walk
 * elements by fixed byte strides, and field-by-field assignment for small value types. The archive
 * path starts in the three Serialize...Array methods. Each tests bit 0 of the archive's flags word
 * at offset 24, the bit IsStoring inverts, and handles the element count. It then passes the
 * array's element pointer and count to a SerializeElements overload, which moves the elements as
 * raw bytes in bounded chunks. GDI+ startup state, a four-slot DC cache and several DestroyAndFree
 * variants, which destroy an object and free it only when flag bit 0 is set, complete the file.
 */
using ATL;
using Gdiplus;
using std;

internal partial class Module1
{
    internal static unsafe std.mz* AllocateNodes(std.oi* _Al, uint _Count)
    {
        void* memory = null;
        if (_Count != 0u)
        {
            if (_Count <= 214748364u)
            {
                memory = @new(_Count * 20u);
            }
            if (memory == null)
            {
                // ism runs both for an oversized count and for a null result from @new, and the
                // caller still gets null if ism returns.
                ism();
                return null;
            }
        }
        return (std.mz*)memory;
    }

    /// <summary>
    /// The array keeps its element pointer at offset 4 and its count at offset 8. When archive flag
    /// bit 0 is clear (IsStoring returns 1), the current count goes to iso. Otherwise a count comes
    /// from isn and is passed to gai with -1 before any element bytes are handled.
    /// </summary>
    internal static unsafe void SerializeDutyCycleCsdArray(pd* array, CArchive* ar)
    {
        if ((*(int*)((byte*)ar + 24) & 1) == 0)
        {
            iso(ar, (uint)*(int*)((byte*)array + 8));
        }
        else
        {
            uint count = isn(ar);
            gai(array, (int)count, -1);
        }
        // Pointer and count are read only after the branch, so on the loading side
        // SerializeElements sees whatever buffer and count gai leaves in the array, not the values
        // from before the count was read.
        SerializeElements(ar, *(CDutyCycleCSD**)((byte*)array + 4), *(int*)((byte*)array + 8));
    }

    /// <summary>
    /// Same protocol as the CSD variant, with gam handling the loaded count and 48-byte CDutyCycle
    /// elements.
    /// </summary>
    internal static unsafe void SerializeDutyCycleArray(pe* array, CArchive* ar)
    {
        if ((*(int*)((byte*)ar + 24) & 1) == 0)
        {
            iso(ar, (uint)*(int*)((byte*)array + 8));
        }
        else
        {
            uint count = isn(ar);
            gam(array, (int)count, -1);
        }
        SerializeElements(ar, *(CDutyCycle**)((byte*)array + 4), *(int*)((byte*)array + 8));
    }

    /// <summary>
    /// Same protocol with gaq handling the loaded count; CDutyCycleDC elements are 56 bytes, so
    /// SerializeElements uses a smaller chunk limit for them.
    /// </summary>
    internal static unsafe void SerializeDutyCycleDcArray(pf* array, CArchive* ar)
    {
        if ((*(int*)((byte*)ar + 24) & 1) == 0)
        {
            iso(ar, (uint)*(int*)((byte*)array + 8));
        }
        else
        {
            uint count = isn(ar);
            gaq(array, (int)count, -1);
        }
        SerializeElements(ar, *(CDutyCycleDC**)((byte*)array + 4), *(int*)((byte*)array + 8));
    }

    /// <summary>
    /// Always false, the counterpart of WireItemAllocatorsEqual always returning true, so any two
    /// wire-item allocators are treated as interchangeable.
    /// </summary>
    internal static unsafe bool WireItemAllocatorsDiffer(std.lt* _Left, std.lt* _Right)
    {
        return false;
    }

    /// <summary>
    /// Pairs each 36-byte element of [_First, _Last) with the matching slot at _Dest through isi
    /// and returns the slot one past the last one written. Three items return _Dest + 108 bytes; an
    /// empty range returns _Dest unchanged.
    /// </summary>
    internal static unsafe CCSDWireItem* CopyWireItems(CCSDWireItem* _First, CCSDWireItem* _Last, CCSDWireItem* _Dest)
    {
        CCSDWireItem* target = _Dest;
        CCSDWireItem* current = _First;
        while (current != _Last)
        {
            isi(target, current);
            target = (CCSDWireItem*)((byte*)target + 36);
            current = (CCSDWireItem*)((byte*)current + 36);
        }
        return target;
    }

    /// <summary>
    /// ish runs only for a non-null slot; a null slot is skipped and still counts as success. If
    /// ish throws, constructed stays false and the finally block calls the two-argument delete,
    /// which does nothing here, and the exception continues outward.
    /// </summary>
    internal static unsafe void ConstructWireItem(std.lt* allocator, CCSDWireItem* _Ptr, CCSDWireItem* value)
    {
        CCSDWireItem* place = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                ish(_Ptr, value);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)place, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Only the pointer value is stored in the slot, so both slots then refer to the same
    /// characters. Null and failure handling match ConstructWireItem.
    /// </summary>
    internal static unsafe void ConstructCharPointer(std.jl* allocator, sbyte** _Ptr, sbyte** value)
    {
        sbyte** place = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                *_Ptr = *value;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)place, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// A stored pointer needs no teardown, and the characters it refers to are left alone.
    /// </summary>
    internal static unsafe void DestroyCharPointer(std.jl* allocator, sbyte** _Ptr)
    {
    }

    internal static unsafe sbyte* AddressOfChar(sbyte* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Exchanges two bytes through a temporary; passing the same address for both leaves that byte
    /// unchanged.
    /// </summary>
    internal static unsafe void SwapChars(sbyte* _Left, sbyte* _Right)
    {
        sbyte temp = *_Left;
        *_Left = *_Right;
        *_Right = temp;
    }

    /// <summary>
    /// Wide-character twin of ConstructCharPointer: one pointer value is stored, and the text is
    /// not duplicated.
    /// </summary>
    internal static unsafe void ConstructWideCharPointer(std.jr* allocator, char** _Ptr, char** value)
    {
        char** place = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                *_Ptr = *value;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)place, (void*)_Ptr);
            }
        }
    }

    internal static unsafe void DestroyWideCharPointer(std.jr* allocator, char** _Ptr)
    {
    }

    internal static unsafe char* AddressOfWideChar(char* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Characters are 2 bytes, so the count is doubled by the shift. The bound of 2,147,483,647
    /// yields at most 4,294,967,294 bytes, which fits in uint. A zero count returns null without
    /// calling ism.
    /// </summary>
    internal static unsafe char* AllocateWideChars(uint _Count, char* hint)
    {
        void* memory = null;
        if (_Count != 0u)
        {
            if (_Count <= 2147483647u)
            {
                memory = @new(_Count << 1);
            }
            if (memory == null)
            {
                ism();
                return null;
            }
        }
        return (char*)memory;
    }

    /// <summary>
    /// Runs irk on each 24-byte element from _First up to but excluding _Last. The storage itself
    /// stays allocated.
    /// </summary>
    internal static unsafe void DestroyCoordinates(CGISCoordinates* _First, CGISCoordinates* _Last, std.kq* _Al)
    {
        CGISCoordinates* current = _First;
        while (current != _Last)
        {
            irk(current);
            current = (CGISCoordinates*)((byte*)current + 24);
        }
    }

    /// <summary>
    /// Runs isg on each 36-byte element in the half-open range; freeing the block is left to the
    /// caller.
    /// </summary>
    internal static unsafe void DestroyWireItems(CCSDWireItem* _First, CCSDWireItem* _Last, std.lt* _Al)
    {
        CCSDWireItem* current = _First;
        while (current != _Last)
        {
            isg(current);
            current = (CCSDWireItem*)((byte*)current + 36);
        }
    }

    internal static unsafe std.mz** AddressOfNodePointer(std.mz** _Val)
    {
        return _Val;
    }

    internal static unsafe void DestroyNodePointer(std.nr* allocator, std.mz** _Ptr)
    {
    }

    internal static unsafe COTIAttr** AddressOfAttrPointer(COTIAttr** _Val)
    {
        return _Val;
    }

    internal static unsafe void DestroyAttrPointer(std.nr* allocator, COTIAttr** _Ptr)
    {
    }

    /// <summary>
    /// 119,304,647 × 36 = 4,294,967,292 still fits in uint; 119,304,648 would need 4,294,967,328
    /// and wrap, so it is rejected and goes down the ism path.
    /// </summary>
    internal static unsafe CCSDWireItem* AllocateWireItems(uint _Count, CCSDWireItem* hint)
    {
        void* memory = null;
        if (_Count != 0u)
        {
            if (_Count <= 119304647u)
            {
                memory = @new(_Count * 36u);
            }
            if (memory == null)
            {
                ism();
                return null;
            }
        }
        return (CCSDWireItem*)memory;
    }

    /// <summary>
    /// One byte per element, so the count is the byte size and no overflow bound is needed; zero
    /// returns null without calling ism.
    /// </summary>
    internal static unsafe sbyte* AllocateChars(uint _Count, sbyte* hint)
    {
        void* memory = null;
        if (_Count != 0u)
        {
            memory = @new(_Count);
            if (memory == null)
            {
                ism();
                return null;
            }
        }
        return (sbyte*)memory;
    }

    /// <summary>
    /// Same store-one-pointer pattern as ConstructCharPointer, for node pointers.
    /// </summary>
    internal static unsafe void ConstructNodePointer(std.nr* allocator, std.mz** _Ptr, std.mz** value)
    {
        std.mz** place = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                *_Ptr = *value;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)place, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Same sizing, bound and failure path as the other AllocateNodes overload.
    /// </summary>
    internal static unsafe std.mz* AllocateNodes(uint _Count, std.mz* hint)
    {
        void* memory = null;
        if (_Count != 0u)
        {
            if (_Count <= 214748364u)
            {
                memory = @new(_Count * 20u);
            }
            if (memory == null)
            {
                ism();
                return null;
            }
        }
        return (std.mz*)memory;
    }

    internal static unsafe void DestructElements(CDutyCycleCSD* pElements, int nCount)
    {
    }

    /// <summary>
    /// A nonzero count with a null pointer calls AfxThrowInvalidArgException; a zero count with a
    /// null pointer passes and both loops run zero times. Chunks of at most 44,739,242 elements
    /// keep each byte count at 2,147,483,616, below int.MaxValue. For example, 50,000,000 elements
    /// go as 2,147,483,616 bytes and then 252,516,384 bytes.
    /// </summary>
    internal static unsafe void SerializeElements(CArchive* ar, CDutyCycleCSD* pElements, int nCount)
    {
        if (nCount != 0 && pElements == null)
        {
            AfxThrowInvalidArgException();
        }
        uint remaining = (uint)nCount;
        byte* data = (byte*)pElements;
        // Same flag test as IsStoring: a clear bit means storing, so chunks go to itf; a set bit
        // means loading through ite.
        if ((*(int*)((byte*)ar + 24) & 1) == 0)
        {
            while (remaining > 0u)
            {
                uint chunk = remaining >= 44739242u ? 44739242u : remaining;
                uint bytes = chunk * 48u;
                itf(ar, data, bytes);
                remaining -= chunk;
                data += bytes;
            }
        }
        else
        {
            while (remaining > 0u)
            {
                uint chunk = remaining >= 44739242u ? 44739242u : remaining;
                uint bytes = chunk * 48u;
                // Every chunk must come back complete. A short count raises
                // AfxThrowArchiveException(3, 0), and the following return stops the loop if that
                // call ever comes back.
                if (ite(ar, data, bytes) != bytes)
                {
                    AfxThrowArchiveException(3, 0);
                    return;
                }
                remaining -= chunk;
                data += bytes;
            }
        }
    }

    internal static unsafe void DestructElements(CDutyCycle* pElements, int nCount)
    {
    }

    /// <summary>
    /// Identical to the CDutyCycleCSD overload: 48-byte elements and the same chunk limit.
    /// </summary>
    internal static unsafe void SerializeElements(CArchive* ar, CDutyCycle* pElements, int nCount)
    {
        if (nCount != 0 && pElements == null)
        {
            AfxThrowInvalidArgException();
        }
        uint remaining = (uint)nCount;
        byte* data = (byte*)pElements;
        if ((*(int*)((byte*)ar + 24) & 1) == 0)
        {
            while (remaining > 0u)
            {
                uint chunk = remaining >= 44739242u ? 44739242u : remaining;
                uint bytes = chunk * 48u;
                itf(ar, data, bytes);
                remaining -= chunk;
                data += bytes;
            }
        }
        else
        {
            while (remaining > 0u)
            {
                uint chunk = remaining >= 44739242u ? 44739242u : remaining;
                uint bytes = chunk * 48u;
                if (ite(ar, data, bytes) != bytes)
                {
                    AfxThrowArchiveException(3, 0);
                    return;
                }
                remaining -= chunk;
                data += bytes;
            }
        }
    }

    internal static unsafe void DestructElements(CDutyCycleDC* pElements, int nCount)
    {
    }

    /// <summary>
    /// 56-byte elements need a lower chunk limit: 38,347,922 × 56 = 2,147,483,632 fits in int,
    /// while one more element gives 2,147,483,688.
    /// </summary>
    internal static unsafe void SerializeElements(CArchive* ar, CDutyCycleDC* pElements, int nCount)
    {
        if (nCount != 0 && pElements == null)
        {
            AfxThrowInvalidArgException();
        }
        uint remaining = (uint)nCount;
        byte* data = (byte*)pElements;
        if ((*(int*)((byte*)ar + 24) & 1) == 0)
        {
            while (remaining > 0u)
            {
                uint chunk = remaining >= 38347922u ? 38347922u : remaining;
                uint bytes = chunk * 56u;
                itf(ar, data, bytes);
                remaining -= chunk;
                data += bytes;
            }
        }
        else
        {
            while (remaining > 0u)
            {
                uint chunk = remaining >= 38347922u ? 38347922u : remaining;
                uint bytes = chunk * 56u;
                if (ite(ar, data, bytes) != bytes)
                {
                    AfxThrowArchiveException(3, 0);
                    return;
                }
                remaining -= chunk;
                data += bytes;
            }
        }
    }

    internal static unsafe bool WireItemAllocatorsEqual(std.lt* _Left, std.lt* _Right)
    {
        return true;
    }

    /// <summary>
    /// The returned tag carries no data; it only selects the CopyWireItems and DestroyWireItems
    /// overloads that take a category.
    /// </summary>
    internal static unsafe std._Nonscalar_ptr_iterator_tag GetWireItemIteratorCategory(CCSDWireItem* first, CCSDWireItem* last)
    {
        return default(std._Nonscalar_ptr_iterator_tag);
    }

    /// <summary>
    /// Same walk as the other CopyWireItems overload, but it advances the parameters themselves;
    /// the returned _Dest is one past the last slot written.
    /// </summary>
    internal static unsafe CCSDWireItem* CopyWireItems(CCSDWireItem* _First, CCSDWireItem* _Last, CCSDWireItem* _Dest, std._Nonscalar_ptr_iterator_tag category)
    {
        while (_First != _Last)
        {
            isi(_Dest, _First);
            _Dest = (CCSDWireItem*)((byte*)_Dest + 36);
            _First = (CCSDWireItem*)((byte*)_First + 36);
        }
        return _Dest;
    }

    /// <summary>
    /// A default tag is built here so that gcd receives the category argument; the result is
    /// whatever gcd returns.
    /// </summary>
    internal static unsafe CCSDWireItem* UninitializedCopyWireItems(CCSDWireItem* _First, CCSDWireItem* _Last, CCSDWireItem* _Dest, std.lt* _Al)
    {
        std._Nonscalar_ptr_iterator_tag category = default(std._Nonscalar_ptr_iterator_tag);
        return gcd(_First, _Last, _Dest, _Al, category);
    }

    internal static unsafe CCSDWireItem* ForwardWireItem(CCSDWireItem* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Same construct-in-place pattern as ConstructWireItem, for the std.lr allocator type.
    /// </summary>
    internal static unsafe void TraitsConstructWireItem(std.lr* _Al, CCSDWireItem* _Ptr, CCSDWireItem* value)
    {
        CCSDWireItem* place = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                ish(_Ptr, value);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)place, (void*)_Ptr);
            }
        }
    }

    internal static unsafe sbyte** ForwardCharPointer(sbyte** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Stores one pointer value, as ConstructCharPointer does, for the std.jj allocator type.
    /// </summary>
    internal static unsafe void TraitsConstructCharPointer(std.jj* _Al, sbyte** _Ptr, sbyte** value)
    {
        sbyte** place = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                *_Ptr = *value;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)place, (void*)_Ptr);
            }
        }
    }

    internal static unsafe void TraitsDestroyCharPointer(std.jj* _Al, sbyte** _Ptr)
    {
    }

    internal static unsafe sbyte* ForwardChar(sbyte* _Arg)
    {
        return _Arg;
    }

    internal static unsafe char** ForwardWideCharPointer(char** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Wide-character pointer store for the std.jp allocator type; same null and failure handling.
    /// </summary>
    internal static unsafe void TraitsConstructWideCharPointer(std.jp* _Al, char** _Ptr, char** value)
    {
        char** place = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                *_Ptr = *value;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)place, (void*)_Ptr);
            }
        }
    }

    internal static unsafe void TraitsDestroyWideCharPointer(std.jp* _Al, char** _Ptr)
    {
    }

    internal static unsafe std._Nonscalar_ptr_iterator_tag GetCoordinateIteratorCategory(CGISCoordinates* first, CGISCoordinates* last)
    {
        return default(std._Nonscalar_ptr_iterator_tag);
    }

    /// <summary>
    /// Walks 24 bytes at a time and calls irk on each element before _Last.
    /// </summary>
    internal static unsafe void DestroyCoordinates(CGISCoordinates* _First, CGISCoordinates* _Last, std.kq* _Al, std._Nonscalar_ptr_iterator_tag category)
    {
        while (_First != _Last)
        {
            irk(_First);
            _First = (CGISCoordinates*)((byte*)_First + 24);
        }
    }

    /// <summary>
    /// Walks 36 bytes at a time and calls isg on each element before _Last.
    /// </summary>
    internal static unsafe void DestroyWireItems(CCSDWireItem* _First, CCSDWireItem* _Last, std.lt* _Al, std._Nonscalar_ptr_iterator_tag category)
    {
        while (_First != _Last)
        {
            isg(_First);
            _First = (CCSDWireItem*)((byte*)_First + 36);
        }
    }

    internal static unsafe void TraitsDestroyNodePointer(std.oi* _Al, std.mz** _Ptr)
    {
    }

    internal static unsafe void TraitsDestroyAttrPointer(std.oi* _Al, COTIAttr** _Ptr)
    {
    }

    internal static unsafe std.mz** ForwardNodePointer(std.mz** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Stores the node pointer held in value into the slot; a null slot is skipped.
    /// </summary>
    internal static unsafe void TraitsConstructNodePointer(std.oi* _Al, std.mz** _Ptr, std.mz** value)
    {
        std.mz** place = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                *_Ptr = *value;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)place, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Returns destination without writing to it, so chained assignment sees the destination as it
    /// was.
    /// </summary>
    internal static unsafe nv* Assign(nv* destination, nv* source)
    {
        return destination;
    }

    internal static unsafe std.lr* Assign(std.lr* destination, std.lr* source)
    {
        return destination;
    }

    internal static unsafe bool WireItemAllocatorsEqual(std.lr* left, std.lr* right)
    {
        return true;
    }

    /// <summary>
    /// Returns the same address; nothing is moved by this call.
    /// </summary>
    internal static unsafe CCSDWireItem* MoveWireItem(CCSDWireItem* _Src)
    {
        return _Src;
    }

    /// <summary>
    /// Forwards to the same gcd routine as UninitializedCopyWireItems, so moving and copying a
    /// range take one path.
    /// </summary>
    internal static unsafe CCSDWireItem* UninitializedMoveWireItems(CCSDWireItem* _First, CCSDWireItem* _Last, CCSDWireItem* _Dest, std.lt* _Al)
    {
        std._Nonscalar_ptr_iterator_tag category = default(std._Nonscalar_ptr_iterator_tag);
        return gcd(_First, _Last, _Dest, _Al, category);
    }

    /// <summary>
    /// Writes the pointer into the slot and returns the slot, which allows chaining.
    /// </summary>
    internal static unsafe CCSDWireItem** StoreWireItemPointer(CCSDWireItem** _Dest, CCSDWireItem* _Src)
    {
        *_Dest = _Src;
        return _Dest;
    }

    internal static unsafe void ConstructWireItem(std.lr* allocator, CCSDWireItem* _Ptr, CCSDWireItem* value)
    {
        CCSDWireItem* place = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                ish(_Ptr, value);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)place, (void*)_Ptr);
            }
        }
    }

    internal static unsafe void ConstructCharPointer(std.jj* allocator, sbyte** _Ptr, sbyte** value)
    {
        sbyte** place = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                *_Ptr = *value;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)place, (void*)_Ptr);
            }
        }
    }

    internal static unsafe void DestroyCharPointer(std.jj* allocator, sbyte** _Ptr)
    {
    }

    internal static unsafe void ConstructWideCharPointer(std.jp* allocator, char** _Ptr, char** value)
    {
        char** place = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                *_Ptr = *value;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)place, (void*)_Ptr);
            }
        }
    }

    internal static unsafe void DestroyWideCharPointer(std.jp* allocator, char** _Ptr)
    {
    }

    /// <summary>
    /// Runs irk in place; the coordinate's memory is not freed.
    /// </summary>
    internal static unsafe void DestroyCoordinate(std.kq* allocator, CGISCoordinates* _Ptr)
    {
        irk(_Ptr);
    }

    internal static unsafe void DestroyWireItem(std.lt* allocator, CCSDWireItem* _Ptr)
    {
        isg(_Ptr);
    }

    internal static unsafe void DestroyNodePointer(std.oi* allocator, std.mz** _Ptr)
    {
    }

    internal static unsafe void DestroyAttrPointer(std.oi* allocator, COTIAttr** _Ptr)
    {
    }

    internal static unsafe void ConstructNodePointer(std.oi* allocator, std.mz** _Ptr, std.mz** value)
    {
        std.mz** place = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                *_Ptr = *value;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)place, (void*)_Ptr);
            }
        }
    }

    internal static unsafe void TraitsDestroyCoordinate(std.ko* _Al, CGISCoordinates* _Ptr)
    {
        irk(_Ptr);
    }

    internal static unsafe void TraitsDestroyWireItem(std.lr* _Al, CCSDWireItem* _Ptr)
    {
        isg(_Ptr);
    }

    internal static unsafe void DestroyCoordinate(std.ko* allocator, CGISCoordinates* _Ptr)
    {
        irk(_Ptr);
    }

    internal static unsafe void DestroyWireItem(std.lr* allocator, CCSDWireItem* _Ptr)
    {
        isg(_Ptr);
    }

    /// <summary>
    /// irk always runs. The memory is released only when flag bit 0 is set: flags 1 destroys and
    /// frees, flags 0 only destroys. The same address is returned either way, so after a freeing
    /// call it must not be dereferenced.
    /// </summary>
    internal static unsafe void* DestroyAndFree(CGISCoordinates* coordinates, uint flags)
    {
        irk(coordinates);
        if ((flags & 1u) != 0u)
        {
            delete((void*)coordinates);
        }
        return (void*)coordinates;
    }

    /// <summary>
    /// Same destroy-then-optionally-free rule, with isg as the destroy step.
    /// </summary>
    internal static unsafe void* DestroyAndFree(CCSDWireItem* item, uint flags)
    {
        isg(item);
        if ((flags & 1u) != 0u)
        {
            delete((void*)item);
        }
        return (void*)item;
    }

    /// <summary>
    /// Copies the int at offset 0 and hands the OtiField at offset 8 to irj; bytes 4 to 7 are not
    /// written here.
    /// </summary>
    internal static unsafe std.fo* Assign(std.fo* destination, std.fo* source)
    {
        *(int*)destination = *(int*)source;
        irj((OtiField*)((byte*)destination + 8), (OtiField*)((byte*)source + 8));
        return destination;
    }

    /// <summary>
    /// Two-argument form used by the construct helpers' failure paths; its body is empty, so those
    /// paths release nothing.
    /// </summary>
    internal static unsafe void delete(void* memory, void* place)
    {
    }

    /// <summary>
    /// Only an exact count is accepted; a shorter ite result raises the same archive exception as
    /// the loading loop in SerializeElements.
    /// </summary>
    internal static unsafe void EnsureRead(CArchive* ar, void* lpBuf, uint nCount)
    {
        if (ite(ar, lpBuf, nCount) != nCount)
        {
            AfxThrowArchiveException(3, 0);
        }
    }

    /// <summary>
    /// Copies the operand and always returns 0, so callers that test for a nonzero result never see
    /// one.
    /// </summary>
    internal static unsafe int ULongPtrToULong(uint ulOperand, uint* pulResult)
    {
        *pulResult = ulOperand;
        return 0;
    }

    /// <summary>
    /// In-place form: the size is ignored and the given address is returned as the object's
    /// storage.
    /// </summary>
    internal static unsafe void* @new(uint size, void* _Where)
    {
        return _Where;
    }

    internal static unsafe void* AllocateObject(uint nSize)
    {
        return @new(nSize);
    }

    internal static unsafe CObject* ConstructObject(CObject* obj)
    {
        return obj;
    }

    internal static unsafe void ClearVariant(COleVariant* variant)
    {
        VariantClear((tagVARIANT*)variant);
    }

    internal static unsafe COleVariant* InitVariant(COleVariant* variant)
    {
        AfxVariantInit((tagVARIANT*)variant);
        return variant;
    }

    /// <summary>
    /// Inverts flag bit 0: flags 0 gives 1 (storing) and flags 1 gives 0 (loading).
    /// </summary>
    internal static unsafe int IsStoring(CArchive* ar)
    {
        return ~*(int*)((byte*)ar + 24) & 1;
    }

    /// <summary>
    /// _N counts characters, so the shift converts it to bytes (5 characters become 10 bytes);
    /// memmove tolerates overlapping ranges.
    /// </summary>
    internal static unsafe char* wmemmove(char* _S1, char* _S2, uint _N)
    {
        return (char*)memmove(_S1, _S2, _N << 1);
    }

    internal static unsafe void Destroy(CObject* obj)
    {
    }

    internal static unsafe ATL.IAtlStringMgr* GetStringManager()
    {
        return AfxGetStringManager();
    }

    internal static unsafe void FreeObject(void* p)
    {
        delete(p);
    }

    internal static unsafe void SerializeObject(CObject* obj, CArchive* ar)
    {
    }

    internal static unsafe void AssertObjectValid(CObject* obj)
    {
    }

    internal static unsafe void DumpObject(CObject* obj, CDumpContext* dc)
    {
    }

    /// <summary>
    /// AfxThrowMemoryException is raised for the one HRESULT compared here; every other code
    /// reaches AfxThrowOleException with hr.
    /// </summary>
    internal static void ThrowOleException(int hr)
    {
        if (hr == unchecked((int)0x8007000E))
        {
            AfxThrowMemoryException();
        }
        AfxThrowOleException(hr);
    }

    internal static uint UIntPtr2UInt(uint p)
    {
        return p;
    }

    /// <summary>
    /// Values above int.MaxValue wrap negative: 3,000,000,000 becomes -1,294,967,296.
    /// </summary>
    internal static int SizeT2UInt(uint p)
    {
        return (int)p;
    }

    internal static void InitializeFirstGlobal()
    {
        Module1.eeg = Module1.eqg;
    }

    internal static void InitializeSecondGlobal()
    {
        Module1.edy = Module1.eom;
    }

    /// <summary>
    /// Runs its on each 4-byte element; the leading check makes a zero count do nothing before the
    /// do-while body runs.
    /// </summary>
    internal unsafe static void OtiDestructElements(ATL.fd* pElements, int nCount)
    {
        if (nCount != 0)
        {
            do
            {
                nCount = nCount - 1;
                its(pElements);
                pElements = (ATL.fd*)((byte*)pElements + 4);
            }
            while (nCount != 0);
        }
    }

    /// <summary>
    /// Destroys through its, then frees only when flag bit 0 is set.
    /// </summary>
    internal static unsafe void* DestroyAndFree(ATL.fd* element, uint flags)
    {
        its(element);
        if ((flags & 1u) != 0u)
        {
            delete((void*)element);
        }
        return (void*)element;
    }

    /// <summary>
    /// Runs jaz on each 4-byte element; a zero count does nothing.
    /// </summary>
    internal unsafe static void OtConstructElements(ATL.fd* pElements, int nCount)
    {
        if (nCount != 0)
        {
            do
            {
                nCount = nCount - 1;
                jaz(pElements);
                pElements = (ATL.fd*)((byte*)pElements + 4);
            }
            while (nCount != 0);
        }
    }

    internal unsafe static void DestructElementsND(ATL.fd* pElements, int nCount)
    {
    }

    /// <summary>
    /// Same countdown loop with 64-byte CableAccess elements, calling jjs on each.
    /// </summary>
    internal unsafe static void OtiDestructElements(CableAccess* pElements, int nCount)
    {
        if (nCount != 0)
        {
            do
            {
                nCount = nCount - 1;
                jjs(pElements);
                pElements = (CableAccess*)((byte*)pElements + 64);
            }
            while (nCount != 0);
        }
    }

    /// <summary>
    /// jjs always runs; delete follows only when flag bit 0 is set.
    /// </summary>
    internal static unsafe void* DestroyAndFree(CableAccess* access, uint flags)
    {
        jjs(access);
        if ((flags & 1u) != 0u)
        {
            delete((void*)access);
        }
        return (void*)access;
    }

    /// <summary>
    /// Each of the nCount slots is set to null.
    /// </summary>
    internal unsafe static void OtConstructElements(IStream** pElements, int nCount)
    {
        for (int i = 0; i < nCount; i++)
        {
            pElements[i] = null;
        }
    }

    /// <summary>
    /// Same nulling as the IStream overload; a count of zero or less leaves every slot untouched.
    /// </summary>
    internal unsafe static void OtConstructElements(CCabLibType** pElements, int nCount)
    {
        for (int i = 0; i < nCount; i++)
        {
            pElements[i] = null;
        }
    }

    /// <summary>
    /// A 12-byte layout: an int at offset 0 followed by floats at offsets 4 and 8.
    /// </summary>
    internal unsafe static HarmonicExtType* Assign(HarmonicExtType* destination, HarmonicExtType* source)
    {
        *(int*)destination = *(int*)source;
        *(float*)((byte*)destination + 4) = *(float*)((byte*)source + 4);
        *(float*)((byte*)destination + 8) = *(float*)((byte*)source + 8);
        return destination;
    }

    /// <summary>
    /// Three floats at offsets 0, 4 and 8 are copied in order.
    /// </summary>
    internal unsafe static HarmonicFloatType* Assign(HarmonicFloatType* destination, HarmonicFloatType* source)
    {
        *(float*)destination = *(float*)source;
        *(float*)((byte*)destination + 4) = *(float*)((byte*)source + 4);
        *(float*)((byte*)destination + 8) = *(float*)((byte*)source + 8);
        return destination;
    }

    internal unsafe static void Destroy(CHVBRLib_IEC* library)
    {
        htt((adh*)library);
    }

    internal unsafe static void Destroy(aai* value)
    {
        hbh((std.ado*)value);
    }

    internal unsafe static void Destroy(aab* value)
    {
        hay((std.ade*)value);
    }

    /// <summary>
    /// Each of the four Gdiplus Assign overloads copies two 4-byte fields at offsets 0 and 4 and
    /// returns destination.
    /// </summary>
    internal unsafe static Gdiplus.SizeF* Assign(Gdiplus.SizeF* destination, Gdiplus.SizeF* size)
    {
        *(float*)destination = *(float*)size;
        *(float*)((byte*)destination + 4) = *(float*)((byte*)size + 4);
        return destination;
    }

    internal unsafe static Gdiplus.Size* Assign(Gdiplus.Size* destination, Gdiplus.Size* size)
    {
        *(int*)destination = *(int*)size;
        *(int*)((byte*)destination + 4) = *(int*)((byte*)size + 4);
        return destination;
    }

    internal unsafe static Gdiplus.PointF* Assign(Gdiplus.PointF* destination, Gdiplus.PointF* point)
    {
        *(float*)destination = *(float*)point;
        *(float*)((byte*)destination + 4) = *(float*)((byte*)point + 4);
        return destination;
    }

    internal unsafe static Gdiplus.Point* Assign(Gdiplus.Point* destination, Gdiplus.Point* point)
    {
        *(int*)destination = *(int*)point;
        *(int*)((byte*)destination + 4) = *(int*)((byte*)point + 4);
        return destination;
    }

    /// <summary>
    /// The native pointer is cleared before GdipCloneStringFormat writes the clone through it. The
    /// returned status is stored at offset 4, even when it is Ok.
    /// </summary>
    internal unsafe static Gdiplus.StringFormat* Assign(Gdiplus.StringFormat* destination, Gdiplus.StringFormat* source)
    {
        *(Gdiplus.GpStringFormat**)destination = null;
        *(Gdiplus.Status*)((byte*)destination + 4) = GdipCloneStringFormat(*(Gdiplus.GpStringFormat**)source, (Gdiplus.GpStringFormat**)destination);
        return destination;
    }

    internal unsafe static void SetNativePath(Gdiplus.GraphicsPath* path, Gdiplus.GpPath* nativePath)
    {
        *(Gdiplus.GpPath**)path = nativePath;
    }

    /// <summary>
    /// Only a non-Ok status overwrites the value stored at offset 4, so an earlier error stays
    /// recorded after later successful calls.
    /// </summary>
    internal unsafe static Gdiplus.Status SetStatus(Gdiplus.GraphicsPath* path, Gdiplus.Status status)
    {
        if (status != Gdiplus.Status.Ok)
        {
            *(Gdiplus.Status*)((byte*)path + 4) = status;
            return status;
        }
        return Gdiplus.Status.Ok;
    }

    /// <summary>
    /// Calls guf and then gug, and reports true whatever they do.
    /// </summary>
    internal static bool ReleaseResources()
    {
        Module1.guf();
        Module1.gug();
        return true;
    }

    /// <summary>
    /// The token at offset 0 and the fields at offsets 28 and 32 are zeroed, and the critical
    /// section at offset 4 is set up through jfk. If jfk returns 0, GetLastError is converted and
    /// stored at offset 32.
    /// </summary>
    internal unsafe static ATL.CImage.CInitGDIPlus* ConstructGdiPlusInit(ATL.CImage.CInitGDIPlus* init)
    {
        *(int*)init = 0;
        *(int*)((byte*)init + 28) = 0;
        *(int*)((byte*)init + 32) = 0;
        if (jfk((_RTL_CRITICAL_SECTION*)((byte*)init + 4), 0u, 0u) == 0)
        {
            uint error = GetLastError();
            int result;
            // Zero and values with the top bit set pass through unchanged. Positive Win32 codes
            // are folded into the 0x8007xxxx form, as HRESULT_FROM_WIN32 does; for example, 5
            // becomes 0x80070005.
            if ((int)error <= 0)
            {
                result = (int)error;
            }
            else
            {
                result = (int)(error & 65535u) | unchecked((int)0x80070000);
            }
            *(int*)((byte*)init + 32) = result;
        }
        return init;
    }

    /// <summary>
    /// ReleaseGdiPlus enters the critical section, so it must run before DeleteCriticalSection;
    /// reversing the order would enter a deleted section.
    /// </summary>
    internal unsafe static void DestroyGdiPlusInit(ATL.CImage.CInitGDIPlus* init)
    {
        Module1.ReleaseGdiPlus(init);
        DeleteCriticalSection((_RTL_CRITICAL_SECTION*)((byte*)init + 4));
    }

    /// <summary>
    /// While the lock is held, a nonzero token is passed to GdiplusShutdown and then reset to 0, so
    /// a second call finds 0 and skips the shutdown.
    /// </summary>
    internal unsafe static void ReleaseGdiPlus(ATL.CImage.CInitGDIPlus* init)
    {
        _RTL_CRITICAL_SECTION* section = (_RTL_CRITICAL_SECTION*)((byte*)init + 4);
        EnterCriticalSection(section);
        uint token = *(uint*)init;
        if (token != 0u)
        {
            Module1.GdiplusShutdown(token);
        }
        *(int*)init = 0;
        LeaveCriticalSection(section);
    }

    /// <summary>
    /// All four handle slots start at 0, which lets DestroyDcCache tell empty slots from held ones.
    /// </summary>
    internal unsafe static ATL.CImage.CDCCache* ConstructDcCache(ATL.CImage.CDCCache* cache)
    {
        *(int*)cache = 0;
        *(int*)((byte*)cache + 4) = 0;
        *(int*)((byte*)cache + 8) = 0;
        *(int*)((byte*)cache + 12) = 0;
        return cache;
    }

    /// <summary>
    /// Visits the slots at offsets 0, 4, 8 and 12 and calls DeleteDC only for nonzero handles.
    /// </summary>
    internal unsafe static void DestroyDcCache(ATL.CImage.CDCCache* cache)
    {
        int i = 0;
        do
        {
            uint handle = *(uint*)((byte*)cache + i * 4);
            if (handle != 0u)
            {
                Module1.DeleteDC(handle);
            }
            i = i + 1;
        }
        while (i < 4);
    }

    internal unsafe static void InitializeMessageFormat()
    {
        Module1.dsc = *(int*)__imp_MSG_FORMATS_H_T_9;
    }

    /// <summary>
    /// Copying is handed to gwp with both pointers cast to std.ade, and destination is returned.
    /// </summary>
    internal unsafe static aab* Assign(aab* destination, aab* source)
    {
        gwp((std.ade*)destination, (std.ade*)source);
        return destination;
    }

    /// <summary>
    /// Each Destroy overload in this run casts its argument to a std type and hands it to one
    /// matching routine.
    /// </summary>
    internal unsafe static void Destroy(aat* value)
    {
        hbm((std.aeh*)value);
    }

    internal unsafe static void Destroy(aay* value)
    {
        hbr((std.aem*)value);
    }

    internal unsafe static void Destroy(aaz* value)
    {
        hbz((std.aen*)value);
    }

    internal unsafe static void Destroy(aba* value)
    {
        hch((std.aeo*)value);
    }

    internal unsafe static void Destroy(abc* value)
    {
        hcq((std.aeq*)value);
    }

    internal unsafe static void Destroy(acm* value)
    {
        hda((std.agn*)value);
    }

    internal unsafe static void Destroy(acn* value)
    {
        hdi((std.ago*)value);
    }

    internal unsafe static void Destroy(aco* value)
    {
        hdq((std.agp*)value);
    }

    internal unsafe static void Destroy(acp* value)
    {
        hdy((std.agq*)value);
    }

    internal unsafe static void Destroy(acr* value)
    {
        heg((std.ags*)value);
    }

    internal unsafe static void Destroy(act* value)
    {
        heo((std.agu*)value);
    }

    internal unsafe static void Destroy(acu* value)
    {
        hew((std.agv*)value);
    }

    internal unsafe static void Destroy(acx* value)
    {
        hfe((std.ahv*)value);
    }

    /// <summary>
    /// Copies the float at offset 0 and the int at offset 4.
    /// </summary>
    internal unsafe static TripSelection.AmpLevel* Assign(TripSelection.AmpLevel* destination, TripSelection.AmpLevel* source)
    {
        *(float*)destination = *(float*)source;
        *(int*)((byte*)destination + 4) = *(int*)((byte*)source + 4);
        return destination;
    }

    internal unsafe static void Destroy(TripSelection.AmpLevel* level)
    {
    }

    /// <summary>
    /// iza always runs, and delete follows only when flag bit 0 is set.
    /// </summary>
    internal static unsafe void* DestroyAndFree(LibAccRelay* relay, uint flags)
    {
        iza(relay);
        if ((flags & 1u) != 0u)
        {
            delete((void*)relay);
        }
        return (void*)relay;
    }

    /// <summary>
    /// iym always runs, and delete follows only when flag bit 0 is set; the same address is
    /// returned either way.
    /// </summary>
    internal static unsafe void* DestroyAndFree(LibAccFuse* fuse, uint flags)
    {
        iym(fuse);
        if ((flags & 1u) != 0u)
        {
            delete((void*)fuse);
        }
        return (void*)fuse;
    }
}
