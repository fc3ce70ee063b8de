/*
 * Holds unsafe helpers for native data: bulk archive serialization of fixed-size element arrays,
 * lookups of the traction grid controls hosted in native windows, and small construct, destroy,
 * allocate and compare routines for node and pointer types. Every Serialize*Elements method passes
 * its own byte size per element to SerializeRawElements, which splits the array into chunks and
 * either reads or writes them depending on a flag inside the archive. The grid accessors read a
 * control-site pointer at a fixed offset of the host and ask it for the hosted Control. The
 * remaining helpers mostly return their argument, copy a pointer into caller-supplied storage,
 * release a ComparableString at a fixed offset of a node, or allocate node arrays.
 */
using System.Windows.Forms;

internal partial class Module1
{
    /// <summary>
    /// Moves nCount elements of elementSize bytes between the archive and the buffer as raw bytes,
    /// with no per-element conversion. A null buffer is accepted only when nCount is 0; in that
    /// case the loop never runs and nothing is read or written.
    /// </summary>
    private static unsafe void SerializeRawElements(CArchive* ar, void* pElements, int nCount, uint elementSize)
    {
        if (nCount != 0 && pElements == null)
        {
            AfxThrowInvalidArgException();
        }
        // Caps the number of elements per call so that chunk * elementSize never exceeds
        // int.MaxValue. For a 40-byte element this gives 53687091 elements, or 2147483640 bytes
        // per call.
        uint maxChunk = (uint)int.MaxValue / elementSize;
        uint remaining = (uint)nCount;
        byte* current = (byte*)pElements;
        // Bit 0 of the int at byte offset 24 of the archive selects the direction: set means read
        // into the buffer, clear means write from it.
        bool loading = (*(int*)((byte*)ar + 24) & 1) != 0;
        while (remaining > 0u)
        {
            // Takes a full chunk while at least maxChunk elements remain, then the remainder. For
            // example, 10 elements of 56 bytes are done in one pass of 560 bytes.
            uint chunk = remaining >= maxChunk ? maxChunk : remaining;
            uint bytes = chunk * elementSize;
            if (loading)
            {
                // A read that returns fewer bytes than requested raises an archive exception, so a
                // truncated stream never leaves the buffer partly filled without an error.
                if (qee(ar, current, bytes) != bytes)
                {
                    AfxThrowArchiveException(3, 0);
                    return;
                }
            }
            else
            {
                qef(ar, current, bytes);
            }
            // Advances both the element count and the byte cursor by the chunk just handled, so
            // the next pass starts right after it.
            remaining -= chunk;
            current += bytes;
        }
    }

    internal static unsafe void SerializeHzPointerElements(CArchive* ar, hz** pElements, int nCount)
    {
        // Each element is a 4-byte pointer value, stored as-is.
        SerializeRawElements(ar, pElements, nCount, 4u);
    }

    /// <summary>
    /// Does nothing; elements are left exactly as they are in memory. The other Construct*Elements
    /// methods with empty bodies behave the same way.
    /// </summary>
    internal static unsafe void ConstructTsActionElements(CTSAction* pElements, int nCount)
    {
    }

    internal static unsafe void SerializeTsActionElements(CArchive* ar, CTSAction* pElements, int nCount)
    {
        // Each element is transferred as a raw 40-byte block.
        SerializeRawElements(ar, pElements, nCount, 40u);
    }

    internal static unsafe void ConstructEventElements(Event* pElements, int nCount)
    {
    }

    internal static unsafe void SerializeEventElements(CArchive* ar, Event* pElements, int nCount)
    {
        // Each element is transferred as a raw 56-byte block.
        SerializeRawElements(ar, pElements, nCount, 56u);
    }

    internal static unsafe void ConstructTractionEventElements(TractionEvent* pElements, int nCount)
    {
    }

    internal static unsafe void SerializeTractionEventElements(CArchive* ar, TractionEvent* pElements, int nCount)
    {
        // Each element is transferred as a raw 72-byte block.
        SerializeRawElements(ar, pElements, nCount, 72u);
    }

    internal static unsafe void ConstructTdlfEventElements(TDLFEvent* pElements, int nCount)
    {
    }

    internal static unsafe void SerializeTdlfEventElements(CArchive* ar, TDLFEvent* pElements, int nCount)
    {
        // Each element is transferred as a raw 60-byte block.
        SerializeRawElements(ar, pElements, nCount, 60u);
    }

    internal static unsafe void ConstructTdlfPlotOptionElements(CTDLFPlotOption* pElements, int nCount)
    {
    }

    internal static unsafe void SerializeTdlfPlotOptionElements(CArchive* ar, CTDLFPlotOption* pElements, int nCount)
    {
        // Each element is transferred as a raw 20-byte block.
        SerializeRawElements(ar, pElements, nCount, 20u);
    }

    internal static unsafe MelraTo.TractionDaysGrid GetTractionDaysGrid(Microsoft.VisualC.MFC.il* host)
    {
        // Reads the control-site pointer stored at byte offset 108 of the host.
        Microsoft.VisualC.MFC.CWinFormsControlSite* site = *(Microsoft.VisualC.MFC.CWinFormsControlSite**)((byte*)host + 108);
        Control control = null;
        // With no site, control stays null, and casting a null reference yields null instead of
        // throwing.
        if (site != null)
        {
            control = jlw(site);
        }
        // Throws InvalidCastException if the site holds a control of a different type.
        return (MelraTo.TractionDaysGrid)control;
    }

    internal static unsafe HWND__* GetTractionDaysGridHandle(Microsoft.VisualC.MFC.il* host)
    {
        Microsoft.VisualC.MFC.CWinFormsControlSite* site = *(Microsoft.VisualC.MFC.CWinFormsControlSite**)((byte*)host + 108);
        Control control = null;
        if (site != null)
        {
            control = jlw(site);
        }
        // Reading Control.Handle creates the window handle if it does not exist yet; the handle is
        // returned as a native window pointer.
        return (HWND__*)control.Handle.ToPointer();
    }

    internal static unsafe int CreateTractionDaysGrid(Microsoft.VisualC.MFC.il* host, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, int nID)
    {
        // Passes the grid's managed type together with the style, rectangle, parent and ID to kvr
        // and returns kvr's integer result unchanged.
        return kvr(host, typeof(MelraTo.TractionDaysGrid), dwStyle, rect, pParentWnd, nID);
    }

    internal static unsafe MelraTo.TractionRoutesGrid GetTractionRoutesGrid(Microsoft.VisualC.MFC.im* host)
    {
        // Uses the same offset-108 site lookup as the days grid, applied here to the routes-grid
        // host type.
        Microsoft.VisualC.MFC.CWinFormsControlSite* site = *(Microsoft.VisualC.MFC.CWinFormsControlSite**)((byte*)host + 108);
        Control control = null;
        if (site != null)
        {
            control = jlw(site);
        }
        // Returns null when there is no site, and throws InvalidCastException if the hosted
        // control is not a routes grid.
        return (MelraTo.TractionRoutesGrid)control;
    }

    internal static unsafe HWND__* GetTractionRoutesGridHandle(Microsoft.VisualC.MFC.im* host)
    {
        Microsoft.VisualC.MFC.CWinFormsControlSite* site = *(Microsoft.VisualC.MFC.CWinFormsControlSite**)((byte*)host + 108);
        Control control = null;
        if (site != null)
        {
            control = jlw(site);
        }
        // The native handle is created on first access if the control has none yet.
        return (HWND__*)control.Handle.ToPointer();
    }

    internal static unsafe int CreateTractionRoutesGrid(Microsoft.VisualC.MFC.im* host, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, int nID)
    {
        // Same call pattern as CreateTractionDaysGrid, but through kvu and with the routes grid
        // type.
        return kvu(host, typeof(MelraTo.TractionRoutesGrid), dwStyle, rect, pParentWnd, nID);
    }

    internal static unsafe void ConstructGenerationCategoryElements(CGenerationCategory* pElements, int nCount)
    {
    }

    internal static unsafe void SerializeGenerationCategoryElements(CArchive* ar, CGenerationCategory* pElements, int nCount)
    {
        // Each element is transferred as a raw 32-byte block.
        SerializeRawElements(ar, pElements, nCount, 32u);
    }

    /// <summary>
    /// Returns its argument unchanged; the other single-argument Forward, Return and Yield pointer
    /// helpers in this class do the same.
    /// </summary>
    internal static unsafe char** ForwardCharPtrPtr(char** _Arg)
    {
        return _Arg;
    }

    internal static unsafe CRailwayTractionProps.SELECTED_DAYS* ForwardSelectedDaysPtr(CRailwayTractionProps.SELECTED_DAYS* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.io* ForwardIoPtr(std.io* _Arg)
    {
        return _Arg;
    }

    internal static unsafe uint* ForwardUintPtr(uint* _Arg)
    {
        return _Arg;
    }

    internal static unsafe RouteSetting* ForwardRouteSettingPtr(RouteSetting* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.iq* ForwardIqPtr(std.iq* _Arg)
    {
        return _Arg;
    }

    internal static unsafe uint* ReturnUintPtr(uint* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.ip* ForwardIpPtr(std.ip* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.ir* ForwardIrPtr(std.ir* _Arg)
    {
        return _Arg;
    }

    internal static unsafe ulong* ForwardUlongPtr(ulong* _Arg)
    {
        return _Arg;
    }

    internal static unsafe ulong* ReturnUlongPtr(ulong* _Arg)
    {
        return _Arg;
    }

    internal static unsafe int* ForwardIntPtr(int* _Arg)
    {
        return _Arg;
    }

    internal static unsafe uint* YieldUintPtr(uint* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.piecewise_construct_t* ForwardPiecewiseTagPtr(std.piecewise_construct_t* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.ack* ForwardAckPtr(std.ack* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.gl* ForwardGlPtr(std.gl* _Arg)
    {
        return _Arg;
    }

    internal static unsafe sbyte* ForwardSbytePtr(sbyte* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Returns tag and ignores traits.
    /// </summary>
    internal static unsafe std.bidirectional_iterator_tag* ReturnBidirectionalTagPtr(std.bidirectional_iterator_tag* tag, std.dd* traits)
    {
        return tag;
    }

    /// <summary>
    /// Reports every pair as equal without reading either argument; CompareSuEqual, CompareTjEqual
    /// and CompareVwEqual do the same.
    /// </summary>
    internal static unsafe bool CompareTlEqual(std.tl* _Left, std.tl* _Right)
    {
        return true;
    }

    internal static unsafe std._Nonscalar_ptr_iterator_tag GetPanelIteratorTag(CPanelCF* first, CPanelCF* second)
    {
        // Returns a default tag value; the two pointers are only used to select this overload.
        return default(std._Nonscalar_ptr_iterator_tag);
    }

    /// <summary>
    /// Copies the half-open range [_First, _Last) element by element through qdn and returns the
    /// position one past the last element written. Three source elements give _Dest + 3, and an
    /// empty range returns _Dest unchanged.
    /// </summary>
    internal static unsafe CPanelCF* CopyPanelRange(CPanelCF* _First, CPanelCF* _Last, CPanelCF* _Dest, std._Nonscalar_ptr_iterator_tag tag)
    {
        while (_First != _Last)
        {
            qdn(_Dest, _First);
            _Dest++;
            _First++;
        }
        return _Dest;
    }

    internal static unsafe CPanelCF* CopyPanelRangeAlloc(CPanelCF* _First, CPanelCF* _Last, CPanelCF* _Dest, std.tl* _Al)
    {
        // Forwards to lij with a default non-scalar tag, so the copy follows the
        // element-by-element path.
        return lij(_First, _Last, _Dest, _Al, default(std._Nonscalar_ptr_iterator_tag));
    }

    /// <summary>
    /// Stores the pointer held in *value into the slot at _Ptr. A null _Ptr is skipped but still
    /// counts as constructed.
    /// </summary>
    internal static unsafe void ConstructCharPtr(std.qb* _Al, char** _Ptr, char** value)
    {
        char** placement = _Ptr;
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
            // The flag is set only after the store completes, so delete(placement, _Ptr) runs only
            // if the try body exits through an exception. Every Construct*Ptr and Construct*Copy
            // method here follows this pattern.
            if (!constructed)
            {
                delete(placement, _Ptr);
            }
        }
    }

    internal static unsafe void DestroyCharPtr(std.qb* _Al, char** _Ptr)
    {
    }

    internal static unsafe sbyte** ForwardSbytePtrPtr(sbyte** _Arg)
    {
        return _Arg;
    }

    internal static unsafe void ConstructSbytePtr(std.qh* _Al, sbyte** _Ptr, sbyte** value)
    {
        sbyte** placement = _Ptr;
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
                delete(placement, _Ptr);
            }
        }
    }

    internal static unsafe void DestroySbytePtr(std.qh* _Al, sbyte** _Ptr)
    {
    }

    internal static unsafe std._Nonscalar_ptr_iterator_tag GetCoordinatesIteratorTag(CGISCoordinates* first, CGISCoordinates* second)
    {
        return default(std._Nonscalar_ptr_iterator_tag);
    }

    /// <summary>
    /// Calls qbl on each element from _First up to, but not including, _Last; an empty range does
    /// nothing.
    /// </summary>
    internal static unsafe void DestroyCoordinatesRange(CGISCoordinates* _First, CGISCoordinates* _Last, std.qp* _Al, std._Nonscalar_ptr_iterator_tag tag)
    {
        while (_First != _Last)
        {
            qbl(_First);
            _First++;
        }
    }

    internal static unsafe bool CompareSuEqual(std.su* _Left, std.su* _Right)
    {
        return true;
    }

    internal static unsafe void DestroyOuElement(std.vz* _Al, std.ou* _Ptr)
    {
        // Only the ComparableString at byte offset 8 of the element is released; the node's memory
        // itself is not freed here.
        qdw((ComparableString*)((byte*)_Ptr + 8));
    }

    internal static unsafe void DestroyVhPtr(std.xt* _Al, std.vh** _Ptr)
    {
    }

    internal static unsafe void SwapSsPtrs(std.ss** _Left, std.ss** _Right)
    {
        // Exchanges the two pointers through a temporary; passing the same slot twice leaves it
        // unchanged.
        std.ss* temp = *_Left;
        *_Left = *_Right;
        *_Right = temp;
    }

    internal static unsafe uint* ReturnUintPtrCopy(uint* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void DestroySsPtr(std.vw* _Al, std.ss** _Ptr)
    {
    }

    internal static unsafe std.dd* ForwardDdPtr(std.dd* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void DestroyTcPtr(std.vz* _Al, std.tc** _Ptr)
    {
    }

    internal static unsafe void DestroyTgPtr(std.yc* _Al, std.tg** _Ptr)
    {
    }

    internal static unsafe std._Nonscalar_ptr_iterator_tag GetDbIdIteratorTag(OtiDBID* first, OtiDBID* second)
    {
        return default(std._Nonscalar_ptr_iterator_tag);
    }

    /// <summary>
    /// Does nothing for any range, including an empty one.
    /// </summary>
    internal static unsafe void DestroyDbIdRange(OtiDBID* _First, OtiDBID* _Last, std.wh* _Al, std._Nonscalar_ptr_iterator_tag tag)
    {
    }

    internal static unsafe void DestroyAttrPtr(std.xt* _Al, COTIAttr** _Ptr)
    {
    }

    internal static unsafe void DestroyOvElement(std.yc* _Al, std.ov* _Ptr)
    {
        // Here the ComparableString starts at offset 0 of the element, unlike the offset-8 layout
        // used for ou.
        qdw((ComparableString*)_Ptr);
    }

    internal static unsafe std.vh** ForwardVhPtrPtr(std.vh** _Arg)
    {
        return _Arg;
    }

    internal static unsafe void ConstructVhPtr(std.xt* _Al, std.vh** _Ptr, std.vh** value)
    {
        std.vh** placement = _Ptr;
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
                delete(placement, _Ptr);
            }
        }
    }

    internal static unsafe std.ss** ForwardSsPtrPtr(std.ss** _Arg)
    {
        return _Arg;
    }

    internal static unsafe void ConstructSsPtr(std.vw* _Al, std.ss** _Ptr, std.ss** value)
    {
        std.ss** placement = _Ptr;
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
                delete(placement, _Ptr);
            }
        }
    }

    internal static unsafe std.tc** ForwardTcPtrPtr(std.tc** _Arg)
    {
        return _Arg;
    }

    internal static unsafe void ConstructTcPtr(std.vz* _Al, std.tc** _Ptr, std.tc** value)
    {
        std.tc** placement = _Ptr;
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
                delete(placement, _Ptr);
            }
        }
    }

    internal static unsafe std.tg** ForwardTgPtrPtr(std.tg** _Arg)
    {
        return _Arg;
    }

    internal static unsafe void ConstructTgPtr(std.yc* _Al, std.tg** _Ptr, std.tg** value)
    {
        std.tg** placement = _Ptr;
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
                delete(placement, _Ptr);
            }
        }
    }

    internal static unsafe std.adl* StoreUlongIntoAdl(std.adl* target, ulong* _Arg)
    {
        *(ulong**)target = _Arg;
        return target;
    }

    internal static unsafe xi* AssignXi(xi* target, xi* source)
    {
        // Returns target; nothing is copied from source.
        return target;
    }

    internal static unsafe void FreeSsNode(std.pv* list, std.ss* _Pnode)
    {
        // Frees the node's memory without releasing anything the node contains.
        delete(_Pnode);
    }

    internal static unsafe void FreeSxNode(std.acx* tree, std.sx* _Pnode)
    {
        delete(_Pnode);
    }

    internal static unsafe void ReleaseTgNode(std.oi* tree, std.tg* _Newnode)
    {
        // The node's value begins at byte offset 16. Its string is released first, because that
        // memory cannot be touched once the node is deleted.
        std.ov* value = (std.ov*)((byte*)_Newnode + 16);
        qdw((ComparableString*)value);
        delete(_Newnode);
    }

    internal static unsafe void FreeTgNodeStorage(std.py* tree, std.tg* _Pnode)
    {
        delete(_Pnode);
    }

    internal static unsafe std.tj* AssignTj(std.tj* target, std.tj* source)
    {
        return target;
    }

    internal static unsafe std.oj* InitializeOj(std.oj* target)
    {
        // Runs leg on target viewed as a tu, then returns target so the call can be chained.
        leg((std.tu*)target);
        return target;
    }

    internal static unsafe std.ob* InitializeOb(std.ob* target)
    {
        led((std.tv*)target);
        return target;
    }

    internal static unsafe std.cu* ZeroInitializeCu(std.cu* target)
    {
        *(int*)target = 0;
        return target;
    }

    internal static unsafe std.cu* InitializeCu(std.cu* target)
    {
        led((std.tv*)target);
        return target;
    }

    internal static unsafe std.dd* InitializeDd(std.dd* target)
    {
        ksd((std.tx*)target);
        return target;
    }

    internal static unsafe std.dd* ResetDd(std.dd* target)
    {
        leh((std.tx*)target);
        return target;
    }

    internal static unsafe std.sx* AllocateSxArray(std.xc* allocator, uint _Count)
    {
        // A count of zero returns null without allocating anything.
        if (_Count == 0u)
        {
            return null;
        }
        // 153391689 * 28 = 4294967292, the largest multiple of 28 that fits in an unsigned 32-bit
        // value. One more element would wrap the byte count to a small number.
        if (_Count <= 153391689u)
        {
            void* memory = @new(_Count * 28u);
            if (memory != null)
            {
                return (std.sx*)memory;
            }
        }
        // Reached when the count is too large or @new returns null; qgq is called first, and null
        // is returned if control comes back.
        qgq();
        return null;
    }

    internal static unsafe std.ds* InitializeDs(std.ds* target)
    {
        leg((std.tu*)target);
        return target;
    }

    internal static unsafe std.tv* ZeroInitializeTv(std.tv* target)
    {
        *(int*)target = 0;
        return target;
    }

    internal static unsafe std.de* InitializeDe(std.de* target)
    {
        leh((std.tx*)target);
        return target;
    }

    internal static unsafe std.sx* AllocateSxArrayYa(std.ya* allocator, uint _Count)
    {
        if (_Count == 0u)
        {
            return null;
        }
        // Uses the same overflow limit and 28-byte element size as AllocateSxArray.
        if (_Count <= 153391689u)
        {
            void* memory = @new(_Count * 28u);
            if (memory != null)
            {
                return (std.sx*)memory;
            }
        }
        qgq();
        return null;
    }

    internal static unsafe void ConstructCabLibTypeElements(CCabLibType** pElements, int nCount)
    {
    }

    internal static unsafe void ConstructCableAccessElements(CableAccess* pElements, int nCount)
    {
    }

    internal static unsafe void ConstructIStreamElements(IStream** pElements, int nCount)
    {
    }

    internal static unsafe void ConstructHzPointerElements(hz** pElements, int nCount)
    {
    }

    internal static unsafe std.ov* ForwardOvPtr(std.ov* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void ConstructSuElement(std.su* allocator, std.ow* _Ptr, std.iq* value)
    {
        std.ow* placement = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                // Construction of the element is handed to ljl; the surrounding try and flag give
                // the same exception path as the pointer constructors.
                ljl(_Ptr, value);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(placement, _Ptr);
            }
        }
    }

    internal static unsafe std.ow* ForwardOwPtr(std.ow* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void ConstructOxElement(std.xc* allocator, std.ox* _Ptr, std.ir* value)
    {
        std.ox* placement = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                *(int*)_Ptr = *(int*)value;
                std.ip* second = (std.ip*)((byte*)_Ptr + 4);
                kgx((std.oa*)second, (std.oa*)((byte*)value + 4));
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(placement, _Ptr);
            }
        }
    }

    internal static unsafe std.ox* ForwardOxPtr(std.ox* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void ConstructOwPair(std.su* allocator, std.ow* _Ptr, std.piecewise_construct_t* tag, std.ack* first, std.gl* second)
    {
        // Casts the allocator to vw and forwards the piecewise arguments unchanged to liz.
        liz((std.vw*)allocator, _Ptr, tag, first, second);
    }

    internal static unsafe bool CompareTjEqual(std.tj* left, std.tj* right)
    {
        return true;
    }

    internal static unsafe CPanelCF* ForwardPanelPtr(CPanelCF* _Src)
    {
        return _Src;
    }

    internal static unsafe CPanelCF* CopyPanelRangeWithTl(CPanelCF* _First, CPanelCF* _Last, CPanelCF* _Dest, std.tl* _Al)
    {
        // Same delegation to lij as CopyPanelRangeAlloc; the two differ only in name.
        return lij(_First, _Last, _Dest, _Al, default(std._Nonscalar_ptr_iterator_tag));
    }

    internal static unsafe CPanelCF** AssignPanelPtr(CPanelCF** _Dest, CPanelCF* _Src)
    {
        *_Dest = _Src;
        return _Dest;
    }

    internal static unsafe void ConstructCharPtrCopy(std.qb* allocator, char** _Ptr, char** value)
    {
        char** placement = _Ptr;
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
                delete(placement, _Ptr);
            }
        }
    }

    internal static unsafe void ReleaseCharPtr(std.qb* allocator, char** _Ptr)
    {
    }

    internal static unsafe void ConstructSbytePtrCopy(std.qh* allocator, sbyte** _Ptr, sbyte** value)
    {
        sbyte** placement = _Ptr;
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
                delete(placement, _Ptr);
            }
        }
    }

    internal static unsafe void ReleaseSbytePtr(std.qh* allocator, sbyte** _Ptr)
    {
    }

    internal static unsafe void DestroyCoordinates(std.qp* allocator, CGISCoordinates* _Ptr)
    {
        // Releases one element through qbl, the same call DestroyCoordinatesRange applies to each
        // element of a range.
        qbl(_Ptr);
    }

    internal static unsafe std.ss* LocateSsHead(std.oa* tree, std.ss* _Rootnode, std.dh first, MoveTag second, std.dh third, int fourth)
    {
        // Only the tree and the value part of the root node, at byte offset 16, reach lil; the
        // other four parameters are ignored.
        return lil((std.pv*)tree, (std.ow*)((byte*)_Rootnode + 16));
    }

    internal static unsafe bool CompareVwEqual(std.vw* left, std.vw* right)
    {
        return true;
    }

    internal static unsafe std.tc* LocateTcHead(std.og* tree, std.tc* _Rootnode, std.dh first, MoveTag second, std.dh third, int fourth)
    {
        // Same pattern as LocateSsHead, passing the tree as px and the node's value at offset 16
        // to lim.
        return lim((std.px*)tree, (std.ou*)((byte*)_Rootnode + 16));
    }

    internal static unsafe void DestroyOuNode(std.vz* allocator, std.ou* _Ptr)
    {
        // Releases the ComparableString at offset 8, the same as DestroyOuElement.
        qdw((ComparableString*)((byte*)_Ptr + 8));
    }

    internal static unsafe void ReleaseVhPtr(std.xt* allocator, std.vh** _Ptr)
    {
    }

    internal static unsafe std.ss** ForwardSsPtrPtrCopy(std.ss** _Arg)
    {
        return _Arg;
    }

    internal static unsafe void ReleaseSsPtr(std.vw* allocator, std.ss** _Ptr)
    {
    }

    internal static unsafe void ReleaseTcPtr(std.vz* allocator, std.tc** _Ptr)
    {
    }

    internal static unsafe void ReleaseTgPtr(std.yc* allocator, std.tg** _Ptr)
    {
    }

    internal static unsafe void ReleaseDbId(std.wh* allocator, OtiDBID* _Ptr)
    {
    }

    internal static unsafe void ReleaseAttrPtr(std.xt* allocator, COTIAttr** _Ptr)
    {
    }

    internal static unsafe void DestroyOvNode(std.yc* allocator, std.ov* _Ptr)
    {
        // Releases the ComparableString at offset 0, the same as DestroyOvElement.
        qdw((ComparableString*)_Ptr);
    }

    internal static unsafe void ConstructVhPtrCopy(std.xt* allocator, std.vh** _Ptr, std.vh** value)
    {
        std.vh** placement = _Ptr;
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
                delete(placement, _Ptr);
            }
        }
    }

    internal static unsafe void ConstructSsPtrCopy(std.vw* allocator, std.ss** _Ptr, std.ss** value)
    {
        std.ss** placement = _Ptr;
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
                delete(placement, _Ptr);
            }
        }
    }

    internal static unsafe void ConstructTcPtrCopy(std.vz* allocator, std.tc** _Ptr, std.tc** value)
    {
        std.tc** placement = _Ptr;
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
                delete(placement, _Ptr);
            }
        }
    }

    internal static unsafe void ConstructTgPtrCopy(std.yc* allocator, std.tg** _Ptr, std.tg** value)
    {
        std.tg** placement = _Ptr;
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
                delete(placement, _Ptr);
            }
        }
    }

    internal static unsafe std.sx** ForwardSxPtrPtr(std.sx** _Val)
    {
        return _Val;
    }

    internal static unsafe void ConstructSxPtr(std.xc* allocator, std.sx** _Ptr, std.sx** value)
    {
        std.sx** placement = _Ptr;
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
                delete(placement, _Ptr);
            }
        }
    }

    internal static unsafe void ReleaseSxPtr(std.xc* allocator, std.sx** _Ptr)
    {
    }

    internal static unsafe std.sx* AllocateSxNodes(uint _Count, std.sx* hint)
    {
        if (_Count == 0u)
        {
            return null;
        }
        // Uses the same 153391689-element limit so the 28-byte-per-node size cannot wrap; the hint
        // is ignored.
        if (_Count <= 153391689u)
        {
            void* memory = @new(_Count * 28u);
            if (memory != null)
            {
                return (std.sx*)memory;
            }
        }
        qgq();
        return null;
    }

    internal static unsafe void* DeleteOuNode(std.ou* node, uint flags)
    {
        // The string member is always released. The node's memory is freed only when bit 0 of
        // flags is set: flags 1 does both, flags 0 only releases the string.
        qdw((ComparableString*)((byte*)node + 8));
        if ((flags & 1u) != 0u)
        {
            delete(node);
        }
        // Returns the node address whether or not its memory was freed.
        return node;
    }

    internal static unsafe void* DeleteOvNode(std.ov* node, uint flags)
    {
        // Releases the string at offset 0, then frees the node only when bit 0 of flags is set,
        // the same as DeleteOuNode.
        qdw((ComparableString*)node);
        if ((flags & 1u) != 0u)
        {
            delete(node);
        }
        return node;
    }
}
