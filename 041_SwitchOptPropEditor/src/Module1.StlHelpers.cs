internal partial class Module1
{
    /// <summary>
    /// Hands each element of the half-open range [_First, _Last) to qdw in address order. When
    /// _First equals _Last the body never runs, so an empty range does nothing. _Last must be
    /// reachable from _First in whole-element steps, or the loop does not stop.
    /// </summary>
    internal static unsafe void DestroyDistanceBlocks(ATL.ComparableString* _First, ATL.ComparableString* _Last, std.ElementAllocator* _Al, std._Nonscalar_ptr_iterator_tag tag)
    {
        while (_First != _Last)
        {
            qdw(_First);
            // Typed pointer arithmetic steps by one ComparableString, not by one byte.
            _First++;
        }
    }

    /// <summary>
    /// Returns the same pointer it was given, so the OtiDBID it points to is neither copied nor
    /// moved.
    /// </summary>
    internal static unsafe OtiDBID* ForwardDbid(OtiDBID* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void DestroyDbid(std.SizedAllocator* _Al, OtiDBID* _Ptr)
    {
    }

    internal static unsafe void DestroyAzaBuffer(std.BapAllocator* _Al, std.AzaBuffer* _Ptr)
    {
    }

    /// <summary>
    /// The result is a default-valued tag whatever the two node pointers are. The call only selects
    /// a type, and null or unrelated pointers give the same tag.
    /// </summary>
    internal static unsafe std._Nonscalar_ptr_iterator_tag GetAvlNodeCategory(std.AvlNode* first, std.AvlNode* second)
    {
        return default(std._Nonscalar_ptr_iterator_tag);
    }

    /// <summary>
    /// Same walk as DestroyDistanceBlocks, but over AvlNode elements, each handed to mhv. An empty
    /// range does nothing. DestroyAvlNode, DestroyAvlSlotNode and ReleaseAvlSlotNode pass single
    /// nodes to the same mhv.
    /// </summary>
    internal static unsafe void DestroyNodes(std.AvlNode* _First, std.AvlNode* _Last, std.AvlAllocator* _Al, std._Nonscalar_ptr_iterator_tag tag)
    {
        while (_First != _Last)
        {
            mhv(_First);
            _First++;
        }
    }

    internal static unsafe void DestroyBapNodeSlot(std.BapAllocator* _Al, std.BapNode** _Ptr)
    {
    }

    /// <summary>
    /// Delegates to msj with a zero flag and a default tag, and returns whatever pointer msj
    /// returns. UninitializedCopyNodes makes exactly the same call, so copying and moving a node
    /// range go through one path.
    /// </summary>
    internal static unsafe std.AvlNode* UninitializedMoveNodes(std.AvlNode* _First, std.AvlNode* _Last, std.AvlNode* _Dest, std.AvlAllocator* _Al)
    {
        return msj(_First, _Last, _Dest, _Al, 0, default(std._Nonscalar_ptr_iterator_tag));
    }

    internal static unsafe std._Nonscalar_ptr_iterator_tag GetRelayCategory(CandidateDistanceRelay* first, CandidateDistanceRelay* second)
    {
        return default(std._Nonscalar_ptr_iterator_tag);
    }

    /// <summary>
    /// Relay counterpart of UninitializedMoveNodes: it forwards to msm with the same zero flag and
    /// default tag. UninitializedCopyRelays issues an identical call.
    /// </summary>
    internal static unsafe CandidateDistanceRelay* UninitializedMoveRelays(CandidateDistanceRelay* _First, CandidateDistanceRelay* _Last, CandidateDistanceRelay* _Dest, std.RelayBuffer* _Al)
    {
        return msm(_First, _Last, _Dest, _Al, 0, default(std._Nonscalar_ptr_iterator_tag));
    }

    internal static unsafe std._Nonscalar_ptr_iterator_tag GetDistanceNodeCategory(std.DistanceNode* first, std.DistanceNode* second)
    {
        return default(std._Nonscalar_ptr_iterator_tag);
    }

    /// <summary>
    /// Walks [_First, _Last) over DistanceNode elements, passing each to kkd. DestroyDistanceNode,
    /// DestroyOyNode and ReleaseOyNode send single nodes to the same kkd.
    /// </summary>
    internal static unsafe void DestroyDistanceRange(std.DistanceNode* _First, std.DistanceNode* _Last, std.OyNodeAllocator* _Al, std._Nonscalar_ptr_iterator_tag tag)
    {
        while (_First != _Last)
        {
            kkd(_First);
            _First++;
        }
    }

    internal static unsafe std.BapNode** ForwardBapNodeSlot(std.BapNode** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Copies the BapNode pointer held at value into the slot at _Ptr. A null _Ptr skips the copy
    /// but still counts as constructed. InitializeBapNodeSlot, ConstructBalNodeSlot,
    /// ConstructSizedBalNodeSlot and InitializeSizedBalNodeSlot repeat this shape for their own
    /// slot types.
    /// </summary>
    internal static unsafe void ConstructBapNodeSlot(std.BapAllocator* _Al, std.BapNode** _Ptr, std.BapNode** value)
    {
        // Keeps the original slot address so the finally block can hand it to delete.
        std.BapNode** target = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                *_Ptr = *value;
            }
            // Reached only when the copy step returned normally. Without it, the finally block
            // would call delete on a slot that was filled successfully.
            constructed = true;
        }
        finally
        {
            // True only when the copy step threw. Then delete runs on the slot and the exception
            // keeps propagating to the caller.
            if (!constructed)
            {
                delete((void*)target, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Returns self without reading other, so the object at self stays as it was and the caller
    /// gets self back for chaining. CopyBkiHandle behaves the same way.
    /// </summary>
    internal static unsafe std.ElementSlot* CopyElementSlot(std.ElementSlot* self, std.ElementSlot* other)
    {
        return self;
    }

    /// <summary>
    /// Returns the fixed count 178956970, the same limit that AllocateBalSlots,
    /// AllocateSizedBalNodes and AllocateBalNodes check against. BalSlotMaxSize, SizedMaxSize and
    /// SizedCapacity return it too, so a size check against any of them agrees with the allocators.
    /// </summary>
    internal static unsafe uint BalMaxSize(std.BalAllocator* self)
    {
        return 178956970u;
    }

    /// <summary>
    /// The node's value starts 12 bytes past the node's address. The result points into the node's
    /// own memory, so it stays valid only as long as the node does.
    /// </summary>
    internal static unsafe sbyte* GetBalNodeValue(std.BalNode* _Pnode)
    {
        return (sbyte*)((byte*)_Pnode + 12);
    }

    /// <summary>
    /// Frees the node with delete directly, the same call DeleteBapNode and FreeBalNode make.
    /// Nothing from self takes part in the release.
    /// </summary>
    internal static unsafe void FreeBapNode(std.BapNodeAllocator* self, std.BapNode* _Newnode)
    {
        delete((void*)_Newnode);
    }

    internal static unsafe void DeleteBapNode(std.BapNodeDeleter* self, std.BapNode* _Pnode)
    {
        delete((void*)_Pnode);
    }

    /// <summary>
    /// Same guarded construction as ConstructBapNodeSlot, but mfg builds the node at _Ptr from
    /// _Val. InitializeAvlNodeCopy is identical. A null _Ptr skips mfg, and if mfg throws, delete
    /// runs on the slot before the exception continues.
    /// </summary>
    internal static unsafe void ConstructAvlNodeCopy(std.AvlSlotAllocator* self, std.AvlNode* _Ptr, std.AvlNode* _Val)
    {
        std.AvlNode* target = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                mfg(_Ptr, _Val);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)target, (void*)_Ptr);
            }
        }
    }

    internal static unsafe std.BkiHandle* CopyBkiHandle(std.BkiHandle* self, std.BkiHandle* other)
    {
        return self;
    }

    /// <summary>
    /// Hands the handle to mqk, viewed as its AvjBase part, then returns self so the call can be
    /// chained. InitializeArvHandle does the same for ArvHandle.
    /// </summary>
    internal static unsafe std.AvjHandle* InitializeAvjHandle(std.AvjHandle* self)
    {
        mqk((std.AvjBase*)self);
        return self;
    }

    internal static unsafe uint BalSlotMaxSize(std.BalSlotAllocator* self)
    {
        return 178956970u;
    }

    internal static unsafe std.ArvHandle* InitializeArvHandle(std.ArvHandle* self)
    {
        mqk((std.AvjBase*)self);
        return self;
    }

    internal static unsafe uint SizedMaxSize(std.SizedAllocator* _Al)
    {
        return 178956970u;
    }

    /// <summary>
    /// Copies the node's first 32-bit word into result and returns result. GetAvlNodeEnd copies the
    /// second word instead. Both are among the three words MoveConstructAvlNode transfers.
    /// </summary>
    internal static unsafe std.AsnPointer* GetAvlNodeBegin(std.AvlNode* node, std.AsnPointer* result)
    {
        *(int*)result = *(int*)node;
        return result;
    }

    internal static unsafe std.AsnPointer* GetAvlNodeEnd(std.AvlNode* node, std.AsnPointer* result)
    {
        *(int*)result = ((int*)node)[1];
        return result;
    }

    /// <summary>
    /// Returns other, not self. SelectBcnHint follows the same rule, while IdentityRelayBuffer,
    /// ConvertBcnHint and IdentityAllocator return self.
    /// </summary>
    internal static unsafe std.RelayBuffer* SelectRelayBuffer(std.RelayBuffer* self, std.RelayBuffer* other)
    {
        return other;
    }

    internal static unsafe uint SizedCapacity(std.SizedAllocator* self)
    {
        return 178956970u;
    }

    internal static unsafe std.RelayBuffer* IdentityRelayBuffer(std.RelayBuffer* self, std.BcnHint* _Right)
    {
        return self;
    }

    internal static unsafe std.BcnHint* ConvertBcnHint(std.BcnHint* self, std.BcnHint* _Al)
    {
        return self;
    }

    internal static unsafe std.BcnHint* SelectBcnHint(std.BcnHint* self, std.BcnHint* other)
    {
        return other;
    }

    internal static unsafe std.BcnHint* IdentityAllocator(std.BcnHint* self, std.BcnHint* other)
    {
        return self;
    }

    internal static unsafe std.AzaBuffer* ForwardAzaBuffer(std.AzaBuffer* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Reports every pair as equal, whatever the two slots hold and even when either is null.
    /// </summary>
    internal static unsafe bool AreElementSlotsEqual(std.ElementSlot* first, std.ElementSlot* second)
    {
        return true;
    }

    internal static unsafe ATL.ComparableString* ForwardComparableString(ATL.ComparableString* _Src)
    {
        return _Src;
    }

    /// <summary>
    /// Forwards to mse with a default tag and returns what mse returns.
    /// </summary>
    internal static unsafe ATL.ComparableString* UninitializedCopyStrings(ATL.ComparableString* _First, ATL.ComparableString* _Last, ATL.ComparableString* _Dest, std.ElementAllocator* _Al)
    {
        return mse(_First, _Last, _Dest, _Al, default(std._Nonscalar_ptr_iterator_tag));
    }

    /// <summary>
    /// Stores the source pointer into the slot and returns the slot address; the string itself is
    /// not copied. AssignAvlNode and AssignRelay work the same way for their pointer types.
    /// </summary>
    internal static unsafe ATL.ComparableString** AssignComparableString(ATL.ComparableString** _Dest, ATL.ComparableString* _Src)
    {
        *_Dest = _Src;
        return _Dest;
    }

    /// <summary>
    /// Guarded construction for a ComparableString. qdu fills _Ptr from value unless _Ptr is null,
    /// and delete runs on the slot only when qdu throws.
    /// </summary>
    internal static unsafe void ConstructComparableString(std.ElementSlot* self, ATL.ComparableString* _Ptr, ATL.ComparableString* value)
    {
        ATL.ComparableString* target = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                qdu(_Ptr, value);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)target, (void*)_Ptr);
            }
        }
    }

    internal static unsafe void InitializeAvlNodeCopy(std.AvlSlotAllocator* self, std.AvlNode* _Ptr, std.AvlNode* value)
    {
        std.AvlNode* target = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                mfg(_Ptr, value);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)target, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Passes the single string to qdw, the same call DestroyDistanceBlocks makes for each element.
    /// DestroyElementSlotString and ReleaseElementSlotString do the same.
    /// </summary>
    internal static unsafe void DestroyComparableString(std.ElementAllocator* self, ATL.ComparableString* _Ptr)
    {
        qdw(_Ptr);
    }

    /// <summary>
    /// Views the allocator as a BalBlockAllocator and lets msg build the node from _Val. The nil
    /// argument is not passed on.
    /// </summary>
    internal static unsafe std.BalNode* BuyBalNode(std.BalAllocator* self, std._Nil nil, OtiDBID* _Val)
    {
        return msg((std.BalBlockAllocator*)self, _Val);
    }

    /// <summary>
    /// Returns its argument unchanged, as MoveAvhHandle, ForwardAvjHandle, MoveAvjHandle and the
    /// other Forward and Move helpers do for their own types.
    /// </summary>
    internal static unsafe std.AvhHandle* ForwardAvhHandle(std.AvhHandle* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.AvhHandle* MoveAvhHandle(std.AvhHandle* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void ReleaseDbid(std.SizedAllocator* self, OtiDBID* _Ptr)
    {
    }

    internal static unsafe void ReleaseAzaBuffer(std.BapAllocator* self, std.AzaBuffer* _Ptr)
    {
    }

    internal static unsafe void DestroyAvlNode(std.AvlAllocator* self, std.AvlNode* _Ptr)
    {
        mhv(_Ptr);
    }

    internal static unsafe void ReleaseBapNodeSlot(std.BapAllocator* self, std.BapNode** _Ptr)
    {
    }

    internal static unsafe std.AvlNode* ForwardAvlNode(std.AvlNode* _Src)
    {
        return _Src;
    }

    internal static unsafe std.AvlNode* UninitializedCopyNodes(std.AvlNode* _First, std.AvlNode* _Last, std.AvlNode* _Dest, std.AvlAllocator* _Al)
    {
        return msj(_First, _Last, _Dest, _Al, 0, default(std._Nonscalar_ptr_iterator_tag));
    }

    internal static unsafe std.AvlNode** AssignAvlNode(std.AvlNode** _Dest, std.AvlNode* _Src)
    {
        *_Dest = _Src;
        return _Dest;
    }

    internal static unsafe CandidateDistanceRelay* ForwardRelay(CandidateDistanceRelay* _Src)
    {
        return _Src;
    }

    internal static unsafe CandidateDistanceRelay* UninitializedCopyRelays(CandidateDistanceRelay* _First, CandidateDistanceRelay* _Last, CandidateDistanceRelay* _Dest, std.RelayBuffer* _Al)
    {
        return msm(_First, _Last, _Dest, _Al, 0, default(std._Nonscalar_ptr_iterator_tag));
    }

    internal static unsafe CandidateDistanceRelay** AssignRelay(CandidateDistanceRelay** _Dest, CandidateDistanceRelay* _Src)
    {
        *_Dest = _Src;
        return _Dest;
    }

    internal static unsafe void DestroyDistanceNode(std.OyNodeAllocator* self, std.DistanceNode* _Ptr)
    {
        kkd(_Ptr);
    }

    internal static unsafe void InitializeBapNodeSlot(std.BapAllocator* self, std.BapNode** _Ptr, std.BapNode** value)
    {
        std.BapNode** target = _Ptr;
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
                delete((void*)target, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Fixed limit 153391689, also returned by BdfMaxSize, BapMaxSize and BapCapacity. It differs
    /// from the 178956970 limit reported for the Bal and Sized allocators.
    /// </summary>
    internal static unsafe uint BapNodeMaxSize(std.BapNodeAllocator* self)
    {
        return 153391689u;
    }

    internal static unsafe uint BdfMaxSize(std.BdfAllocator* self)
    {
        return 153391689u;
    }

    internal static unsafe uint BapMaxSize(std.BapAllocator* _Al)
    {
        return 153391689u;
    }

    internal static unsafe uint BapCapacity(std.BapAllocator* self)
    {
        return 153391689u;
    }

    /// <summary>
    /// Returns _Node as given; buffer plays no part in the result.
    /// </summary>
    internal static unsafe std.BapNode* PrepareBapNode(std.BapNodeAllocator* self, std.BapNode* _Node, std.AzaBuffer* buffer)
    {
        return _Node;
    }

    internal static unsafe std.AvjHandle* ForwardAvjHandle(std.AvjHandle* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.AvjHandle* MoveAvjHandle(std.AvjHandle* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void DestroyElementSlotString(std.ElementSlot* _Al, ATL.ComparableString* _Ptr)
    {
        qdw(_Ptr);
    }

    internal static unsafe void DestroyAvlSlotNode(std.AvlSlotAllocator* _Al, std.AvlNode* _Ptr)
    {
        mhv(_Ptr);
    }

    /// <summary>
    /// Returns null whatever node is passed; NullRelay does the same for relays.
    /// </summary>
    internal static unsafe std.AvlNode* NullAvlNode(std.AvlNode* node)
    {
        return null;
    }

    internal static unsafe CandidateDistanceRelay* NullRelay(CandidateDistanceRelay* relay)
    {
        return null;
    }

    internal static unsafe void DestroyOyNode(std.OyAllocator* _Al, std.DistanceNode* _Ptr)
    {
        kkd(_Ptr);
    }

    internal static unsafe void FreeBalNode(std.BalBlockAllocator* self, std.BalNode* _Pnode)
    {
        delete((void*)_Pnode);
    }

    internal static unsafe std.BalNode* AllocateBalSlots(std.BalSlotAllocator* self, uint _Count)
    {
        void* block = null;
        if (_Count != 0u)
        {
            // The check must come before the multiply. 178956970 × 24 = 4294967280 still fits in
            // uint, but 178956971 × 24 = 4294967304 would wrap to 8 and request far too few bytes.
            if (178956970u < _Count)
            {
                qgq();
                // qgq runs first, so null is returned only if qgq returns normally.
                return null;
            }
            // _Count is at most 178956970 here, so the product stays within uint.
            block = @new(_Count * 24u);
            if (block == null)
            {
                // A null result from @new is reported through qgq in the same way as an oversized
                // count.
                qgq();
                return null;
            }
        }
        return (std.BalNode*)block;
    }

    internal static unsafe std.BalNode* AllocateSizedBalNodes(std.SizedAllocator* self, uint _Count)
    {
        void* block = null;
        if (_Count != 0u)
        {
            if (178956970u < _Count)
            {
                qgq();
                return null;
            }
            block = @new(_Count * 24u);
            if (block == null)
            {
                qgq();
                return null;
            }
        }
        return (std.BalNode*)block;
    }

    internal static unsafe void ReleaseElementSlotString(std.ElementSlot* self, ATL.ComparableString* _Ptr)
    {
        qdw(_Ptr);
    }

    internal static unsafe void ReleaseAvlSlotNode(std.AvlSlotAllocator* self, std.AvlNode* _Ptr)
    {
        mhv(_Ptr);
    }

    /// <summary>
    /// Guarded move construction. MoveConstructAvlNode takes the three words from value into _Ptr
    /// and clears value; ConstructAvlNodeMove and InitializeAvlNodeMove are identical. If the move
    /// throws, delete runs on the slot.
    /// </summary>
    internal static unsafe void ConstructAvlNode(std.AvlAllocator* self, std.AvlNode* _Ptr, std.AvlNode* value)
    {
        std.AvlNode* target = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                MoveConstructAvlNode(_Ptr, value);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)target, (void*)_Ptr);
            }
        }
    }

    internal static unsafe void ReleaseOyNode(std.OyAllocator* self, std.DistanceNode* _Ptr)
    {
        kkd(_Ptr);
    }

    /// <summary>
    /// Forwards to mtr with a default tag. Unlike UninitializedMoveRelays, it passes no zero flag.
    /// </summary>
    internal static unsafe CandidateDistanceRelay* TransferRelays(CandidateDistanceRelay* _First, CandidateDistanceRelay* _Last, CandidateDistanceRelay* _Dest, std.RelayBuffer* _Al)
    {
        return mtr(_First, _Last, _Dest, _Al, default(std._Nonscalar_ptr_iterator_tag));
    }

    internal static unsafe std.BalNode** ForwardBalNodeSlot(std.BalNode** _Val)
    {
        return _Val;
    }

    internal static unsafe void ConstructBalNodeSlot(std.BalSlotAllocator* self, std.BalNode** _Ptr, std.BalNode** value)
    {
        std.BalNode** target = _Ptr;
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
                delete((void*)target, (void*)_Ptr);
            }
        }
    }

    internal static unsafe void DestroyBalNodeSlot(std.BalSlotAllocator* self, std.BalNode** _Ptr)
    {
    }

    internal static unsafe std.BalNode* AllocateBalNodes(uint _Count, std.BalNode* hint)
    {
        void* block = null;
        if (_Count != 0u)
        {
            if (178956970u < _Count)
            {
                qgq();
                return null;
            }
            block = @new(_Count * 24u);
            if (block == null)
            {
                qgq();
                return null;
            }
        }
        return (std.BalNode*)block;
    }

    /// <summary>
    /// Reads the pointer stored at the start of the AsnPointer, the slot GetAvlNodeBegin and
    /// GetAvlNodeEnd write into, and returns it as a relay pointer.
    /// </summary>
    internal static unsafe CandidateDistanceRelay* DereferenceRelay(std.AsnPointer* self)
    {
        return *(CandidateDistanceRelay**)self;
    }

    internal static unsafe std.AvlNode* MoveAvlNode(std.AvlNode* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void ConstructAvlNodeMove(std.AvlSlotAllocator* _Al, std.AvlNode* _Ptr, std.AvlNode* value)
    {
        std.AvlNode* target = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                MoveConstructAvlNode(_Ptr, value);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)target, (void*)_Ptr);
            }
        }
    }

    internal static unsafe CandidateDistanceRelay* MoveRelay(CandidateDistanceRelay* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std._Nonscalar_ptr_iterator_tag GetRelayMoveCategory(CandidateDistanceRelay* first, CandidateDistanceRelay* second)
    {
        return default(std._Nonscalar_ptr_iterator_tag);
    }

    internal static unsafe std.BalNode** MoveBalNodeSlot(std.BalNode** _Arg)
    {
        return _Arg;
    }

    internal static unsafe void ConstructSizedBalNodeSlot(std.SizedAllocator* _Al, std.BalNode** _Ptr, std.BalNode** value)
    {
        std.BalNode** target = _Ptr;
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
                delete((void*)target, (void*)_Ptr);
            }
        }
    }

    internal static unsafe void DestroySizedBalNodeSlot(std.SizedAllocator* _Al, std.BalNode** _Ptr)
    {
    }

    internal static unsafe OtiDBID* MoveDbid(OtiDBID* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void InitializeAvlNodeMove(std.AvlSlotAllocator* self, std.AvlNode* _Ptr, std.AvlNode* value)
    {
        std.AvlNode* target = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                MoveConstructAvlNode(_Ptr, value);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)target, (void*)_Ptr);
            }
        }
    }

    internal static unsafe void InitializeSizedBalNodeSlot(std.SizedAllocator* self, std.BalNode** _Ptr, std.BalNode** value)
    {
        std.BalNode** target = _Ptr;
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
                delete((void*)target, (void*)_Ptr);
            }
        }
    }

    internal static unsafe void ReleaseSizedBalNodeSlot(std.SizedAllocator* self, std.BalNode** _Ptr)
    {
    }

    /// <summary>
    /// Moves the node's three 32-bit words from _Right into self. The target words are zeroed first
    /// so qbg receives self empty. After qbg sees both container bases, the words are copied and
    /// the source words are cleared. Example: _Right {A, B, C} and self anything gives self {A, B,
    /// C} and _Right {0, 0, 0}. self and _Right must be different nodes: if they are the same, the
    /// first stores zero the words before they are read, and the node ends as {0, 0, 0}.
    /// </summary>
    internal static unsafe std.AvlNode* MoveConstructAvlNode(std.AvlNode* self, std.AvlNode* _Right)
    {
        int* target = (int*)self;
        int* source = (int*)_Right;
        target[0] = 0;
        target[1] = 0;
        target[2] = 0;
        qbg((std._Container_base0*)self, (std._Container_base0*)_Right);
        target[0] = source[0];
        target[1] = source[1];
        target[2] = source[2];
        // Clearing the source leaves it no longer referring to what self now holds.
        source[0] = 0;
        source[1] = 0;
        source[2] = 0;
        return self;
    }

    /// <summary>
    /// Same transfer as MoveConstructAvlNode, but self is not zeroed first, so the three words it
    /// held are overwritten. Whatever they referred to must already be released or owned elsewhere.
    /// If self and _Right are the same node, the copy changes nothing and the clearing leaves {0,
    /// 0, 0}.
    /// </summary>
    internal static unsafe void AssignMovedAvlNode(std.AvlNode* self, std.AvlNode* _Right, std.MoveTag tag)
    {
        int* target = (int*)self;
        int* source = (int*)_Right;
        qbg((std._Container_base0*)self, (std._Container_base0*)_Right);
        target[0] = source[0];
        target[1] = source[1];
        target[2] = source[2];
        source[0] = 0;
        source[1] = 0;
        source[2] = 0;
    }

    /// <summary>
    /// jkp runs before dlo is set, so dlo becomes true only after jkp returns; if jkp throws, dlo
    /// keeps its earlier value.
    /// </summary>
    internal static unsafe void InitializeModule()
    {
        jkp();
        dlo = true;
    }

    /// <summary>
    /// A null bitmap gives null; otherwise the handle is read from the pointer-sized field 4 bytes
    /// into the object.
    /// </summary>
    internal static unsafe HBITMAP__* GetBitmapHandle(CBitmap* bitmap)
    {
        if (bitmap == null)
        {
            return null;
        }
        return *(HBITMAP__**)((byte*)bitmap + 4);
    }

    /// <summary>
    /// Only the low 16 bits of nIDResource survive, so 65537 becomes 1 and loads a different
    /// resource. The ID and resource type 2 are passed as pointer values, following the Win32
    /// integer-resource convention in which RT_BITMAP is 2. AfxFindResourceHandle picks the module
    /// and LoadBitmapW loads from it. qst receives the result together with the bitmap, and its int
    /// result is returned.
    /// </summary>
    internal static unsafe int LoadBitmapResource(CBitmap* bitmap, uint nIDResource)
    {
        ushort resourceName = (ushort)nIDResource;
        return qst((CGdiObject*)bitmap, (void*)LoadBitmapW(AfxFindResourceHandle((char*)resourceName, (char*)2), (char*)resourceName));
    }

    /// <summary>
    /// After qbm is called with two zeros on the key viewed as an OtiDBID, the third 32-bit word is
    /// set to zero directly. All three words that DbidKeysEqual and HashKey read are therefore
    /// written.
    /// </summary>
    internal static unsafe DBIDKey* InitializeDbidKey(DBIDKey* key)
    {
        qbm((OtiDBID*)key, 0u, 0u);
        ((int*)key)[2] = 0;
        return key;
    }

    /// <summary>
    /// Returns 1 when all three 32-bit words match and 0 otherwise, as an int rather than a bool.
    /// The &amp;&amp; chain stops at the first differing word.
    /// </summary>
    internal static unsafe int DbidKeysEqual(DBIDKey* self, DBIDKey* theID)
    {
        int* left = (int*)self;
        int* right = (int*)theID;
        if (left[0] == right[0] && left[1] == right[1] && left[2] == right[2])
        {
            return 1;
        }
        return 0;
    }

    /// <summary>
    /// Adds the three words as int, reinterprets the sum as uint and drops its low four bits.
    /// Example: {16, 32, 48} sums to 96, and 96 &gt;&gt; 4 is 6; a sum of -16 becomes 0xFFFFFFF0
    /// and hashes to 0x0FFFFFFF. Keys equal under DbidKeysEqual always hash alike. Word order does
    /// not matter, though, so {1, 2, 3} and {3, 2, 1} collide, as do sums that differ only in their
    /// low four bits.
    /// </summary>
    internal static unsafe uint HashKey(DBIDKey* key)
    {
        int* fields = (int*)key;
        return (uint)(fields[2] + fields[1] + fields[0]) >> 4;
    }

    /// <summary>
    /// Assigns the current value of fzh to fuu when called.
    /// </summary>
    internal static void InitializeFuu()
    {
        fuu = fzh;
    }

    /// <summary>
    /// Assigns the current value of fyj to fqw when called.
    /// </summary>
    internal static void InitializeFqw()
    {
        fqw = fyj;
    }

    /// <summary>
    /// Reads one int through the imported pointer and keeps a copy in gkq. Later changes at that
    /// address are not seen through gkq.
    /// </summary>
    internal static unsafe void InitializeGkq()
    {
        gkq = *(int*)__imp_MSG_FORMATS_H_T_9;
    }

    /// <summary>
    /// The switch editor's bit sets sit at byte offsets 636, 664 and 668. The result points into
    /// the editor object itself, so it is valid only while the editor is.
    /// </summary>
    internal static unsafe CBitSet* GetSwitchBitSet1(CSwitchOptPropEditor* editor)
    {
        return (CBitSet*)((byte*)editor + 636);
    }

    internal static unsafe CBitSet* GetSwitchBitSet2(CSwitchOptPropEditor* editor)
    {
        return (CBitSet*)((byte*)editor + 664);
    }

    internal static unsafe CBitSet* GetSwitchBitSet3(CSwitchOptPropEditor* editor)
    {
        return (CBitSet*)((byte*)editor + 668);
    }

    internal static unsafe void AssignSwitchOptEditorPage(CSwitchOptEditorPage* page, CSwitchOptEditorPage* other)
    {
    }

    /// <summary>
    /// The page's owning editor comes from qcc and is reinterpreted as a CSwitchOptPropEditor. The
    /// page overloads of GetSwitchBitSet1, 2 and 3 compute the same addresses the editor overloads
    /// would give for this result.
    /// </summary>
    internal static unsafe CSwitchOptPropEditor* GetSwitchOptEditor(CSwitchOptEditorPage* page)
    {
        return (CSwitchOptPropEditor*)qcc((COtiMultiPageEditorPage*)page);
    }

    /// <summary>
    /// Passes the page to qep as a CWnd with the flag unchanged and returns qep's result. The fault
    /// page overload does the same.
    /// </summary>
    internal static unsafe int UpdatePageData(CSwitchOptEditorPage* page, int saveAndValidate)
    {
        return qep((CWnd*)page, saveAndValidate);
    }

    internal static unsafe CBitSet* GetSwitchBitSet1(CSwitchOptEditorPage* page)
    {
        return (CBitSet*)((byte*)qcc((COtiMultiPageEditorPage*)page) + 636);
    }

    internal static unsafe CBitSet* GetSwitchBitSet2(CSwitchOptEditorPage* page)
    {
        return (CBitSet*)((byte*)qcc((COtiMultiPageEditorPage*)page) + 664);
    }

    internal static unsafe CBitSet* GetSwitchBitSet3(CSwitchOptEditorPage* page)
    {
        return (CBitSet*)((byte*)qcc((COtiMultiPageEditorPage*)page) + 668);
    }

    /// <summary>
    /// Hands the control to qrb as its CDisplayListCtrl part; DestroyFixedStatusDeviceListCtrl
    /// makes the same call.
    /// </summary>
    internal static unsafe void DestroyFmsrListCtrl(CFMSRListCtrl* control)
    {
        qrb((CDisplayListCtrl*)control);
    }

    /// <summary>
    /// Stores only the list pointer, at byte offset 144 of the control, so the list is not copied
    /// and must stay alive while the control uses it. GetFixedStatusDevices reads the same slot
    /// back.
    /// </summary>
    internal static unsafe void SetFixedStatusDevices(CFmsrFixedStatusDeviceListCtrl* control, FixedStatusDeviceList* theList)
    {
        *(FixedStatusDeviceList**)((byte*)control + 144) = theList;
    }

    internal static unsafe FixedStatusDeviceList* GetFixedStatusDevices(CFmsrFixedStatusDeviceListCtrl* control)
    {
        return *(FixedStatusDeviceList**)((byte*)control + 144);
    }

    internal static unsafe void DestroyFixedStatusDeviceListCtrl(CFmsrFixedStatusDeviceListCtrl* control)
    {
        qrb((CDisplayListCtrl*)control);
    }

    /// <summary>
    /// Uses the same offset 144, inside a CFmsrSwitchingDeviceListCtrl; GetSwitchingDevices reads
    /// that slot back.
    /// </summary>
    internal static unsafe void SetSwitchingDevices(CFmsrSwitchingDeviceListCtrl* control, SwitchingDeviceList* theList)
    {
        *(SwitchingDeviceList**)((byte*)control + 144) = theList;
    }

    internal static unsafe SwitchingDeviceList* GetSwitchingDevices(CFmsrSwitchingDeviceListCtrl* control)
    {
        return *(SwitchingDeviceList**)((byte*)control + 144);
    }

    /// <summary>
    /// The fault editor's fifteen bit-set slots run from offset 636 to 692 in 4-byte steps. Set n
    /// lives at 636 + 4 × (n − 1), so set 8 is at 664 and set 15 at 692.
    /// </summary>
    internal static unsafe CBitSet* GetFaultBitSet1(CFaultManagePropEditor* editor)
    {
        return (CBitSet*)((byte*)editor + 636);
    }

    internal static unsafe CBitSet* GetFaultBitSet2(CFaultManagePropEditor* editor)
    {
        return (CBitSet*)((byte*)editor + 640);
    }

    internal static unsafe CBitSet* GetFaultBitSet3(CFaultManagePropEditor* editor)
    {
        return (CBitSet*)((byte*)editor + 644);
    }

    internal static unsafe CBitSet* GetFaultBitSet4(CFaultManagePropEditor* editor)
    {
        return (CBitSet*)((byte*)editor + 648);
    }

    internal static unsafe CBitSet* GetFaultBitSet5(CFaultManagePropEditor* editor)
    {
        return (CBitSet*)((byte*)editor + 652);
    }

    internal static unsafe CBitSet* GetFaultBitSet6(CFaultManagePropEditor* editor)
    {
        return (CBitSet*)((byte*)editor + 656);
    }

    internal static unsafe CBitSet* GetFaultBitSet7(CFaultManagePropEditor* editor)
    {
        return (CBitSet*)((byte*)editor + 660);
    }

    internal static unsafe CBitSet* GetFaultBitSet8(CFaultManagePropEditor* editor)
    {
        return (CBitSet*)((byte*)editor + 664);
    }

    internal static unsafe CBitSet* GetFaultBitSet9(CFaultManagePropEditor* editor)
    {
        return (CBitSet*)((byte*)editor + 668);
    }

    internal static unsafe CBitSet* GetFaultBitSet10(CFaultManagePropEditor* editor)
    {
        return (CBitSet*)((byte*)editor + 672);
    }

    internal static unsafe CBitSet* GetFaultBitSet11(CFaultManagePropEditor* editor)
    {
        return (CBitSet*)((byte*)editor + 676);
    }

    internal static unsafe CBitSet* GetFaultBitSet12(CFaultManagePropEditor* editor)
    {
        return (CBitSet*)((byte*)editor + 680);
    }

    internal static unsafe CBitSet* GetFaultBitSet13(CFaultManagePropEditor* editor)
    {
        return (CBitSet*)((byte*)editor + 684);
    }

    internal static unsafe CBitSet* GetFaultBitSet14(CFaultManagePropEditor* editor)
    {
        return (CBitSet*)((byte*)editor + 688);
    }

    internal static unsafe CBitSet* GetFaultBitSet15(CFaultManagePropEditor* editor)
    {
        return (CBitSet*)((byte*)editor + 692);
    }

    internal static unsafe void AssignFaultManageEditorPage(CFaultManageEditorPage* page, CFaultManageEditorPage* other)
    {
    }

    /// <summary>
    /// Same editor lookup through qcc as GetSwitchOptEditor, reinterpreted as a
    /// CFaultManagePropEditor. The page overloads of GetFaultBitSet1 to 15 add the same offsets to
    /// this result.
    /// </summary>
    internal static unsafe CFaultManagePropEditor* GetFaultManageEditor(CFaultManageEditorPage* page)
    {
        return (CFaultManagePropEditor*)qcc((COtiMultiPageEditorPage*)page);
    }

    internal static unsafe int UpdatePageData(CFaultManageEditorPage* page, int saveAndValidate)
    {
        return qep((CWnd*)page, saveAndValidate);
    }

    internal static unsafe CBitSet* GetFaultBitSet4(CFaultManageEditorPage* page)
    {
        return (CBitSet*)((byte*)qcc((COtiMultiPageEditorPage*)page) + 648);
    }

    internal static unsafe CBitSet* GetFaultBitSet5(CFaultManageEditorPage* page)
    {
        return (CBitSet*)((byte*)qcc((COtiMultiPageEditorPage*)page) + 652);
    }

    internal static unsafe CBitSet* GetFaultBitSet1(CFaultManageEditorPage* page)
    {
        return (CBitSet*)((byte*)qcc((COtiMultiPageEditorPage*)page) + 636);
    }

    internal static unsafe CBitSet* GetFaultBitSet2(CFaultManageEditorPage* page)
    {
        return (CBitSet*)((byte*)qcc((COtiMultiPageEditorPage*)page) + 640);
    }

    internal static unsafe CBitSet* GetFaultBitSet3(CFaultManageEditorPage* page)
    {
        return (CBitSet*)((byte*)qcc((COtiMultiPageEditorPage*)page) + 644);
    }

    internal static unsafe CBitSet* GetFaultBitSet6(CFaultManageEditorPage* page)
    {
        return (CBitSet*)((byte*)qcc((COtiMultiPageEditorPage*)page) + 656);
    }

    internal static unsafe CBitSet* GetFaultBitSet7(CFaultManageEditorPage* page)
    {
        return (CBitSet*)((byte*)qcc((COtiMultiPageEditorPage*)page) + 660);
    }

    internal static unsafe CBitSet* GetFaultBitSet8(CFaultManageEditorPage* page)
    {
        return (CBitSet*)((byte*)qcc((COtiMultiPageEditorPage*)page) + 664);
    }

    internal static unsafe CBitSet* GetFaultBitSet9(CFaultManageEditorPage* page)
    {
        return (CBitSet*)((byte*)qcc((COtiMultiPageEditorPage*)page) + 668);
    }

    internal static unsafe CBitSet* GetFaultBitSet10(CFaultManageEditorPage* page)
    {
        return (CBitSet*)((byte*)qcc((COtiMultiPageEditorPage*)page) + 672);
    }

    internal static unsafe CBitSet* GetFaultBitSet11(CFaultManageEditorPage* page)
    {
        return (CBitSet*)((byte*)qcc((COtiMultiPageEditorPage*)page) + 676);
    }

    internal static unsafe CBitSet* GetFaultBitSet12(CFaultManageEditorPage* page)
    {
        return (CBitSet*)((byte*)qcc((COtiMultiPageEditorPage*)page) + 680);
    }

    internal static unsafe CBitSet* GetFaultBitSet13(CFaultManageEditorPage* page)
    {
        return (CBitSet*)((byte*)qcc((COtiMultiPageEditorPage*)page) + 684);
    }

    internal static unsafe CBitSet* GetFaultBitSet14(CFaultManageEditorPage* page)
    {
        return (CBitSet*)((byte*)qcc((COtiMultiPageEditorPage*)page) + 688);
    }

    internal static unsafe CBitSet* GetFaultBitSet15(CFaultManageEditorPage* page)
    {
        return (CBitSet*)((byte*)qcc((COtiMultiPageEditorPage*)page) + 692);
    }

    /// <summary>
    /// Returns the field's address, not its value, so callers can read or write it in place. The
    /// second value follows four bytes later, at 2696.
    /// </summary>
    internal static unsafe int* GetInfoFirstValue(CFaultManageEditorPageInfo* page)
    {
        return (int*)((byte*)page + 2692);
    }

    internal static unsafe int* GetInfoSecondValue(CFaultManageEditorPageInfo* page)
    {
        return (int*)((byte*)page + 2696);
    }

    /// <summary>
    /// Calls qtj with the page and 0. The objective, loading, switch-device and limit helpers pass
    /// 0 to qtk, qsr, qth and qtl in the same way.
    /// </summary>
    internal static unsafe void DisposeInfoPage(CFaultManageEditorPageInfo* page)
    {
        qtj(page, 0);
    }

    internal static unsafe int* GetObjectiveValue(CFaultManageEditorPageObjective* page)
    {
        return (int*)((byte*)page + 2692);
    }

    internal static unsafe void DisposeObjectivePage(CFaultManageEditorPageObjective* page)
    {
        qtk(page, 0);
    }

    /// <summary>
    /// The loading page keeps three consecutive int fields at 2692, 2696 and 2700. The first sits
    /// at the same offset the info and objective pages use within their own types.
    /// </summary>
    internal static unsafe int* GetLoadingFirstValue(CFaultManageEditorPageLoading* page)
    {
        return (int*)((byte*)page + 2692);
    }

    internal static unsafe int* GetLoadingSecondValue(CFaultManageEditorPageLoading* page)
    {
        return (int*)((byte*)page + 2696);
    }

    internal static unsafe int* GetLoadingThirdValue(CFaultManageEditorPageLoading* page)
    {
        return (int*)((byte*)page + 2700);
    }

    internal static unsafe void DisposeLoadingPage(CFaultManageEditorPageLoading* page)
    {
        qsr(page, 0);
    }

    internal static unsafe void DisposeSwitchDevPage(CFaultManageEditorPageSwitchDev* page)
    {
        qth(page, 0);
    }

    internal static unsafe void DisposeLimitPage(CFaultManageEditorPageLimit* page)
    {
        qtl(page, 0);
    }

    /// <summary>
    /// GetSwitchOptBaseClass, GetSwitchGroupBaseClass and GetSwitchDeviceBaseClass all return
    /// qtm(), so the switch pages share one base runtime class. The fault getters share qsx() in
    /// the same way.
    /// </summary>
    internal static unsafe CRuntimeClass* GetSwitchOptBaseClass()
    {
        return qtm();
    }

    internal static unsafe CRuntimeClass* GetFaultManageBaseClass()
    {
        return qsx();
    }

    /// <summary>
    /// ApplySwitchGroupOff and ApplySwitchGroupOn differ only in the flag passed to nuf for the
    /// page viewed as bwu: false here, true there.
    /// </summary>
    internal static unsafe void ApplySwitchGroupOff(CSwitchOptEditorPageSwitchGroup* page)
    {
        nuf((bwu*)page, false);
    }

    internal static unsafe void ApplySwitchGroupOn(CSwitchOptEditorPageSwitchGroup* page)
    {
        nuf((bwu*)page, true);
    }

    /// <summary>
    /// Passes the page, viewed as bwu, to npp.
    /// </summary>
    internal static unsafe void ProcessSwitchGroup(CSwitchOptEditorPageSwitchGroup* page)
    {
        npp((bwu*)page);
    }

    /// <summary>
    /// The map comes from nik() alone; the page argument plays no part in choosing it.
    /// </summary>
    internal static unsafe AFX_MSGMAP* GetSwitchGroupMessageMap(CSwitchOptEditorPageSwitchGroup* page)
    {
        return nik();
    }

    internal static unsafe CRuntimeClass* GetSwitchGroupBaseClass()
    {
        return qtm();
    }

    /// <summary>
    /// Fault-side pair: nup gets false here and true in ApplyFaultGroupOn, for the page viewed as
    /// bwv.
    /// </summary>
    internal static unsafe void ApplyFaultGroupOff(CFaultManageEditorPageSwitchGroup* page)
    {
        nup((bwv*)page, false);
    }

    internal static unsafe void ApplyFaultGroupOn(CFaultManageEditorPageSwitchGroup* page)
    {
        nup((bwv*)page, true);
    }

    /// <summary>
    /// Passes the page, viewed as bwv, to npy.
    /// </summary>
    internal static unsafe void ProcessFaultGroup(CFaultManageEditorPageSwitchGroup* page)
    {
        npy((bwv*)page);
    }

    /// <summary>
    /// The map comes from niv() alone, whichever page is passed.
    /// </summary>
    internal static unsafe AFX_MSGMAP* GetFaultGroupMessageMap(CFaultManageEditorPageSwitchGroup* page)
    {
        return niv();
    }

    internal static unsafe CRuntimeClass* GetFaultGroupBaseClass()
    {
        return qsx();
    }

    /// <summary>
    /// Passes the page, viewed as a CWnd, to qsq.
    /// </summary>
    internal static unsafe void ResetSwitchDevicePage(CSwitchOptEditorPageSwitchDevice* page)
    {
        qsq((CWnd*)page);
    }

    internal static unsafe AFX_MSGMAP* GetSwitchDeviceMessageMap(CSwitchOptEditorPageSwitchDevice* page)
    {
        return nje();
    }

    internal static unsafe CRuntimeClass* GetSwitchDeviceBaseClass()
    {
        return qtm();
    }
}
