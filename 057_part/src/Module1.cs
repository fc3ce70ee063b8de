/*
 * Unsafe helpers that manage native memory for train stops, trips, panels, group members, config
 * members and database slots. Allocators check an element count against a fixed cap before calling
 * @new and call ndk when no block comes back. Deallocators pass the block to delete, and the copy
 * and destroy helpers hand elements to ljj, mrc, mrd, ncx and similar routines. Iterator helpers
 * write a raw pointer into the first slot of a small handle, and the Get*Pointer methods read it
 * back. Separately, a few methods read or change static state: the track editor in
 * TrackEditorCallback.m_editor, the ccl ready flag, and the gky, gir and gyj fields.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows;
using Gdiplus;
using ETTrack;

internal static partial class Module1
{
    /// <summary>
    /// Reinterprets self as an ayo pointer and forwards every argument to ljr unchanged. The result
    /// matches ConstructForwardedPair, which passes an ayo pointer to ljr directly.
    /// </summary>
    internal static unsafe void ForwardConstructPair(NativeInterop.aye* self, NativeInterop.axr* _Ptr, NativeInterop.piecewise_construct_t* pieceTag, NativeInterop.SizedRecord8B* first, NativeInterop.ft* second)
    {
        ljr((NativeInterop.ayo*)self, _Ptr, pieceTag, first, second);
    }

    /// <summary>
    /// Returns the argument unchanged. Callers that expect a forwarding step can use it without
    /// changing the address.
    /// </summary>
    internal static unsafe NativeInterop.axr* AsPointerArg(NativeInterop.axr* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Returns _Src as given, with no copy or check.
    /// </summary>
    internal static unsafe CTrainStop* PassThroughStop(CTrainStop* _Src)
    {
        return _Src;
    }

    /// <summary>
    /// Builds a default _Nonscalar_ptr_iterator_tag and delegates the copy of [_First, _Last) into
    /// _Dest to ljj. The return value is whatever ljj returns.
    /// </summary>
    internal static unsafe CTrainStop* CopyStopsForward(CTrainStop* _First, CTrainStop* _Last, CTrainStop* _Dest, NativeInterop.ok* _Al)
    {
        // The tag holds no data, so only its type matters. The extra local copy on the next line
        // leaves the value ljj receives unchanged.
        NativeInterop._Nonscalar_ptr_iterator_tag _Cat = default(NativeInterop._Nonscalar_ptr_iterator_tag);
        NativeInterop._Nonscalar_ptr_iterator_tag tag = _Cat;
        return ljj(_First, _Last, _Dest, _Al, tag);
    }

    /// <summary>
    /// Writes _Src into the slot at _Dest and returns _Dest so calls can chain. There is no null
    /// check, so _Dest must point to writable memory.
    /// </summary>
    internal static unsafe CTrainStop** StoreStopPointer(CTrainStop** _Dest, CTrainStop* _Src)
    {
        *_Dest = _Src;
        return _Dest;
    }

    /// <summary>
    /// Returns true whatever the arguments are, so any two oi instances compare equal and a caller
    /// never sees a mismatch.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AreStopAllocatorsEqual(NativeInterop.oi* left, NativeInterop.oi* right)
    {
        return true;
    }

    /// <summary>
    /// Same shape as CopyStopsForward, but it delegates to ljk instead of ljj. The tag is again a
    /// default value.
    /// </summary>
    internal static unsafe CTrainStop* CopyStopsBackward(CTrainStop* _First, CTrainStop* _Last, CTrainStop* _Dest, NativeInterop.ok* _Al)
    {
        NativeInterop._Nonscalar_ptr_iterator_tag _Cat = default(NativeInterop._Nonscalar_ptr_iterator_tag);
        NativeInterop._Nonscalar_ptr_iterator_tag tag = _Cat;
        return ljk(_First, _Last, _Dest, _Al, tag);
    }

    /// <summary>
    /// Returns true for every pair, like AreStopAllocatorsEqual.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AreTripAllocatorsEqual(NativeInterop.oo* left, NativeInterop.oo* right)
    {
        return true;
    }

    internal static unsafe CTrainTrip* PassThroughTrip(CTrainTrip* _Src)
    {
        return _Src;
    }

    /// <summary>
    /// Builds a default tag and delegates the trip range copy to ljl, returning ljl's result.
    /// </summary>
    internal static unsafe CTrainTrip* CopyTripsForward(CTrainTrip* _First, CTrainTrip* _Last, CTrainTrip* _Dest, NativeInterop.oq* _Al)
    {
        NativeInterop._Nonscalar_ptr_iterator_tag _Cat = default(NativeInterop._Nonscalar_ptr_iterator_tag);
        NativeInterop._Nonscalar_ptr_iterator_tag tag = _Cat;
        return ljl(_First, _Last, _Dest, _Al, tag);
    }

    /// <summary>
    /// Stores _Src at *_Dest and returns _Dest, mirroring StoreStopPointer for trips.
    /// </summary>
    internal static unsafe CTrainTrip** StoreTripPointer(CTrainTrip** _Dest, CTrainTrip* _Src)
    {
        *_Dest = _Src;
        return _Dest;
    }

    /// <summary>
    /// Copies the pointer value held at source into the slot _Ptr, and does nothing when _Ptr is
    /// null. Both normal paths set flag to true before leaving the try. The delete call in finally
    /// therefore runs only when an exception leaves the try block early.
    /// </summary>
    internal static unsafe void CopyConstructBytePointer(NativeInterop.na* self, sbyte** _Ptr, sbyte** source)
    {
        // _Ptr2 keeps the destination address, and delete receives it together with _Ptr.
        sbyte** _Ptr2 = _Ptr;
        bool flag = false;
        try
        {
            if (_Ptr == null)
            {
                flag = true;
            }
            else
            {
                *_Ptr = *source;
                flag = true;
            }
        }
        finally
        {
            if (!flag)
            {
                delete((void*)_Ptr2, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// The body is empty, so destroying an sbyte* slot leaves the slot and whatever it points to
    /// untouched.
    /// </summary>
    internal static unsafe void DestroyBytePointer(NativeInterop.na* self, sbyte** _Ptr)
    {
    }

    /// <summary>
    /// Same guarded pattern as CopyConstructBytePointer, applied to a char* slot. A null _Ptr makes
    /// it a no-op.
    /// </summary>
    internal static unsafe void CopyConstructCharPointer(NativeInterop.nh* self, char** _Ptr, char** source)
    {
        char** _Ptr2 = _Ptr;
        bool flag = false;
        try
        {
            if (_Ptr == null)
            {
                flag = true;
            }
            else
            {
                *_Ptr = *source;
                flag = true;
            }
        }
        finally
        {
            if (!flag)
            {
                delete((void*)_Ptr2, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// The body is empty, so destroying a char* slot changes nothing.
    /// </summary>
    internal static unsafe void DestroyCharPointer(NativeInterop.nh* self, char** _Ptr)
    {
    }

    /// <summary>
    /// Hands the coordinates to ncx. DestroyCoordinatesAlloc and ReleaseCoordinates make the same
    /// call, so all three routes reach one routine.
    /// </summary>
    internal static unsafe void DestroyCoordinatesWrapper(NativeInterop.ow* self, CGISCoordinates* _Ptr)
    {
        ncx(_Ptr);
    }

    /// <summary>
    /// Returns true for any two ayo pointers, so track allocators always compare equal.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AreTrackAllocatorsEqual(NativeInterop.ayo* left, NativeInterop.ayo* right)
    {
        return true;
    }

    /// <summary>
    /// The body is empty, so stops get no per-element teardown here. DestroyStopAlloc and
    /// ReleaseStopAlloc are empty as well.
    /// </summary>
    internal static unsafe void ReleaseStop(NativeInterop.ok* self, CTrainStop* _Ptr)
    {
    }

    /// <summary>
    /// Passes the trip to mrd. DestroyTripAlloc and ReleaseTripAlloc do the same, so every trip
    /// destroy path ends in mrd.
    /// </summary>
    internal static unsafe void DestroyTrip(NativeInterop.oq* self, CTrainTrip* _Ptr)
    {
        mrd(_Ptr);
    }

    /// <summary>
    /// The remaining Release*Pointer helpers have empty bodies, so releasing these pointer slots
    /// has no effect.
    /// </summary>
    internal static unsafe void ReleaseSjPointer(NativeInterop.ui* self, NativeInterop.sj** _Ptr)
    {
    }

    internal static unsafe void ReleaseAycPointer(NativeInterop.ayo* self, NativeInterop.ayc** _Ptr)
    {
    }

    internal static unsafe void ReleaseAttrPointer(NativeInterop.ui* self, COTIAttr** _Ptr)
    {
    }

    internal static unsafe void ReleaseAxrPointer(NativeInterop.ayo* self, NativeInterop.axr* _Ptr)
    {
    }

    /// <summary>
    /// Copies *source into the sj* slot when _Ptr is non-null. Delete runs in finally only if the
    /// assignment throws before flag is set.
    /// </summary>
    internal static unsafe void CopyConstructSjPointer(NativeInterop.ui* self, NativeInterop.sj** _Ptr, NativeInterop.sj** source)
    {
        NativeInterop.sj** _Ptr2 = _Ptr;
        bool flag = false;
        try
        {
            if (_Ptr == null)
            {
                flag = true;
            }
            else
            {
                *_Ptr = *source;
                flag = true;
            }
        }
        finally
        {
            if (!flag)
            {
                delete((void*)_Ptr2, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Same guarded copy as CopyConstructSjPointer, for ayc* slots.
    /// </summary>
    internal static unsafe void CopyConstructAycPointer(NativeInterop.ayo* self, NativeInterop.ayc** _Ptr, NativeInterop.ayc** source)
    {
        NativeInterop.ayc** _Ptr2 = _Ptr;
        bool flag = false;
        try
        {
            if (_Ptr == null)
            {
                flag = true;
            }
            else
            {
                *_Ptr = *source;
                flag = true;
            }
        }
        finally
        {
            if (!flag)
            {
                delete((void*)_Ptr2, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Returns a fixed limit that does not depend on self. MaxSizeAye, MaxTrackAllocSize and
    /// MaxTrackNodeCount return the same value, so these four limits agree.
    /// </summary>
    internal static unsafe ulong MaxSizeAxp(NativeInterop.axp* self)
    {
        return 384307168202282325UL;
    }

    /// <summary>
    /// Treats the start of self as a stored CTrackRouteMember** and returns it. Self must therefore
    /// begin with that pointer.
    /// </summary>
    internal static unsafe CTrackRouteMember** GetRouteMemberPointer(NativeInterop.awy* self)
    {
        return *(CTrackRouteMember***)self;
    }

    /// <summary>
    /// Calls lhk on self, reinterpreted as ayg, then returns the same address so the call can be
    /// chained.
    /// </summary>
    internal static unsafe NativeInterop.axq* ResetAxq(NativeInterop.axq* self)
    {
        lhk((NativeInterop.ayg*)self);
        return self;
    }

    /// <summary>
    /// Reads the CTrainStop pointer stored at the start of self.
    /// </summary>
    internal static unsafe CTrainStop* GetStopPointer(NativeInterop.oh* self)
    {
        return *(CTrainStop**)self;
    }

    internal static unsafe ulong MaxSizeAye(NativeInterop.aye* self)
    {
        return 384307168202282325UL;
    }

    internal static unsafe ulong MaxTrackAllocSize(NativeInterop.ayo* _Al)
    {
        return 384307168202282325UL;
    }

    internal static unsafe ulong MaxTrackNodeCount(NativeInterop.ayo* self)
    {
        return 384307168202282325UL;
    }

    /// <summary>
    /// The range arguments are not read; the method returns a default scalar-pointer tag for any
    /// input.
    /// </summary>
    internal static unsafe NativeInterop._Scalar_ptr_iterator_tag MakeScalarRouteIterTag(CTrackRouteMember** first, CTrackRouteMember** last)
    {
        NativeInterop._Scalar_ptr_iterator_tag tag = default(NativeInterop._Scalar_ptr_iterator_tag);
        return tag;
    }

    /// <summary>
    /// Forwards straight to ljr with the allocator already typed as ayo.
    /// </summary>
    internal static unsafe void ConstructForwardedPair(NativeInterop.ayo* _Al, NativeInterop.axr* _Ptr, NativeInterop.piecewise_construct_t* pieceTag, NativeInterop.SizedRecord8B* first, NativeInterop.ft* second)
    {
        ljr(_Al, _Ptr, pieceTag, first, second);
    }

    /// <summary>
    /// Returns _Node unchanged. Neither self nor the third argument affects the result.
    /// </summary>
    internal static unsafe NativeInterop.ayc* ReturnNodeArg(NativeInterop.axp* self, NativeInterop.ayc* _Node, NativeInterop.axr* unused)
    {
        return _Node;
    }

    /// <summary>
    /// Returns a default non-scalar tag whatever stop range is passed.
    /// </summary>
    internal static unsafe NativeInterop._Nonscalar_ptr_iterator_tag MakeNonscalarStopIterTag(CTrainStop* first, CTrainStop* last)
    {
        NativeInterop._Nonscalar_ptr_iterator_tag tag = default(NativeInterop._Nonscalar_ptr_iterator_tag);
        return tag;
    }

    /// <summary>
    /// Routes to ncx, like DestroyCoordinatesWrapper.
    /// </summary>
    internal static unsafe void DestroyCoordinatesAlloc(NativeInterop.ou* _Al, CGISCoordinates* _Ptr)
    {
        ncx(_Ptr);
    }

    /// <summary>
    /// The body is empty; stop elements need no teardown on this path.
    /// </summary>
    internal static unsafe void DestroyStopAlloc(NativeInterop.oi* _Al, CTrainStop* _Ptr)
    {
    }

    /// <summary>
    /// Routes to mrd, like DestroyTrip.
    /// </summary>
    internal static unsafe void DestroyTripAlloc(NativeInterop.oo* _Al, CTrainTrip* _Ptr)
    {
        mrd(_Ptr);
    }

    /// <summary>
    /// ReturnAxqArg and ReturnAxqRef both return the pointer they are given.
    /// </summary>
    internal static unsafe NativeInterop.axq* ReturnAxqArg(NativeInterop.axq* _Arg)
    {
        return _Arg;
    }

    internal static unsafe NativeInterop.axq* ReturnAxqRef(NativeInterop.axq* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// When _Ptr is non-null, calls mrc with the destination and source. If mrc throws, flag is
    /// still false and finally passes the address to delete. A null _Ptr skips both calls.
    /// </summary>
    internal static unsafe void CopyConstructTrip(NativeInterop.oq* self, CTrainTrip* _Ptr, CTrainTrip* source)
    {
        CTrainTrip* _Ptr2 = _Ptr;
        bool flag = false;
        try
        {
            if (_Ptr == null)
            {
                flag = true;
            }
            else
            {
                mrc(_Ptr, source);
                flag = true;
            }
        }
        finally
        {
            if (!flag)
            {
                delete((void*)_Ptr2, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Routes the coordinates to ncx, the same as the two destroy variants.
    /// </summary>
    internal static unsafe void ReleaseCoordinates(NativeInterop.ou* self, CGISCoordinates* _Ptr)
    {
        ncx(_Ptr);
    }

    /// <summary>
    /// The body is empty, matching the other stop release helpers.
    /// </summary>
    internal static unsafe void ReleaseStopAlloc(NativeInterop.oi* self, CTrainStop* _Ptr)
    {
    }

    /// <summary>
    /// Routes to mrd, as every trip destroy path does.
    /// </summary>
    internal static unsafe void ReleaseTripAlloc(NativeInterop.oo* self, CTrainTrip* _Ptr)
    {
        mrd(_Ptr);
    }

    /// <summary>
    /// Always calls ncx first, then calls delete only when bit 0 of flags is set. For example,
    /// flags = 1 gives ncx then delete, while flags = 0 or 2 gives only ncx. Self is returned in
    /// every case.
    /// </summary>
    internal static unsafe void* DeleteCoordinatesIf(CGISCoordinates* self, uint flags)
    {
        ncx(self);
        if ((flags & 1u) != 0u)
        {
            delete((void*)self);
        }
        return (void*)self;
    }

    /// <summary>
    /// Copies the whole SizedRecord8B value from _Right into self and returns self for chaining.
    /// </summary>
    internal static unsafe NativeInterop.SizedRecord8B* AssignAysValue(NativeInterop.SizedRecord8B* self, NativeInterop.SizedRecord8B* _Right)
    {
        *self = *_Right;
        return self;
    }

    /// <summary>
    /// ReturnStopArg, ReturnStopRef and ReturnTripArg each return their argument unchanged.
    /// </summary>
    internal static unsafe CTrainStop* ReturnStopArg(CTrainStop* _Arg)
    {
        return _Arg;
    }

    internal static unsafe CTrainStop* ReturnStopRef(CTrainStop* _Arg)
    {
        return _Arg;
    }

    internal static unsafe CTrainTrip* ReturnTripArg(CTrainTrip* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Same guarded mrc copy as CopyConstructTrip, reached through an oo allocator instead of oq.
    /// </summary>
    internal static unsafe void CopyConstructTripAlloc(NativeInterop.oo* _Al, CTrainTrip* _Ptr, CTrainTrip* source)
    {
        CTrainTrip* _Ptr2 = _Ptr;
        bool flag = false;
        try
        {
            if (_Ptr == null)
            {
                flag = true;
            }
            else
            {
                mrc(_Ptr, source);
                flag = true;
            }
        }
        finally
        {
            if (!flag)
            {
                delete((void*)_Ptr2, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Reinterprets the address as ft. No data moves, so the result aliases self.
    /// </summary>
    internal static unsafe NativeInterop.ft* CastToFt(NativeInterop.SizedRecord8B* self)
    {
        return (NativeInterop.ft*)self;
    }

    /// <summary>
    /// Identical logic to CopyConstructTripAlloc: mrc on non-null _Ptr, and delete in finally only
    /// if mrc throws.
    /// </summary>
    internal static unsafe void CopyConstructTripRef(NativeInterop.oo* self, CTrainTrip* _Ptr, CTrainTrip* source)
    {
        CTrainTrip* _Ptr2 = _Ptr;
        bool flag = false;
        try
        {
            if (_Ptr == null)
            {
                flag = true;
            }
            else
            {
                mrc(_Ptr, source);
                flag = true;
            }
        }
        finally
        {
            if (!flag)
            {
                delete((void*)_Ptr2, (void*)_Ptr);
            }
        }
    }

    internal static unsafe NativeInterop.SizedRecord8B* ReturnAysArg(NativeInterop.SizedRecord8B* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Reads the first pointer-sized field of the tuple as an OtiDBID pointer. The tuple must
    /// therefore begin with that pointer.
    /// </summary>
    internal static unsafe OtiDBID* GetDbIdFromTuple(NativeInterop.SizedRecord8B* _Tuple)
    {
        return *(OtiDBID**)_Tuple;
    }

    /// <summary>
    /// ivd runs before ccl is set. If ivd throws, ccl keeps its earlier value, so ccl is true only
    /// after a successful ivd.
    /// </summary>
    internal static unsafe void InitializeAndMarkReady()
    {
        ivd();
        ccl = true;
    }

    /// <summary>
    /// Returning null from an assembly resolve handler means this handler supplied no assembly, so
    /// every resolve request goes unanswered here.
    /// </summary>
    internal static Assembly MyResolveEventHandler(object sender, ResolveEventArgs args)
    {
        return null;
    }

    /// <summary>
    /// Overwrites only the first four bytes of the Color with the int -16777216 and returns the
    /// same pointer.
    /// </summary>
    internal static unsafe Color* SetColorOpaqueBlack(Color* self)
    {
        *(int*)self = -16777216;
        return self;
    }

    /// <summary>
    /// Copies gpb into gky. Later changes to gpb reach gky only through another call.
    /// </summary>
    internal static void RestoreGky()
    {
        gky = gpb;
    }

    /// <summary>
    /// Copies god into gir, a point-in-time copy like RestoreGky.
    /// </summary>
    internal static void RestoreGir()
    {
        gir = god;
    }

    /// <summary>
    /// Dereferences the imported pointer and stores the value it points to in gyj. The pointer must
    /// already be set up when this runs.
    /// </summary>
    internal static unsafe void LoadGyj()
    {
        gyj = *__imp_MSG_FORMATS_H_T_9;
    }

    /// <summary>
    /// Self is not consulted, because the editor lives in the static TrackEditorCallback.m_editor.
    /// The method returns 1 after calling Close, or 0 when no editor exists.
    /// </summary>
    internal static unsafe int CloseTrackEditor(CTrackEditorWrapper* self)
    {
        if (TrackEditorCallback.m_editor == null)
        {
            return 0;
        }
        TrackEditorCallback.m_editor.Close();
        return 1;
    }

    /// <summary>
    /// Reports the editor as an int, 1 when m_editor is set and 0 otherwise, with no window-state
    /// check beyond the null test.
    /// </summary>
    internal static unsafe int IsTrackEditorOpen(CTrackEditorWrapper* self)
    {
        int result;
        if (TrackEditorCallback.m_editor != null)
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        return result;
    }

    /// <summary>
    /// Returns null when no editor exists. Otherwise it converts the editor's IntPtr handle to an
    /// HWND__ pointer with the same value.
    /// </summary>
    internal static unsafe HWND__* GetTrackEditorHandle(CTrackEditorWrapper* self)
    {
        if (TrackEditorCallback.m_editor == null)
        {
            return null;
        }
        IntPtr windowHandle = TrackEditorCallback.m_editor.GetWindowHandle();
        return (HWND__*)windowHandle.ToPointer();
    }

    /// <summary>
    /// Each Destroy* helper here passes its record to one routine: lvy, lwn, lxc or lxr.
    /// </summary>
    internal static unsafe void DestroyLu(NativeInterop.SizedRecord24G* self)
    {
        lvy(self);
    }

    internal static unsafe void DestroyAvm(NativeInterop.SizedRecord24M* self)
    {
        lwn(self);
    }

    internal static unsafe void DestroyAkw(NativeInterop.SizedRecord24D* self)
    {
        lxc(self);
    }

    internal static unsafe void DestroyAkt(NativeInterop.SizedRecord24Q* self)
    {
        lxr(self);
    }

    internal static unsafe NativeInterop.py* ReturnPyArg(NativeInterop.py* self)
    {
        return self;
    }

    /// <summary>
    /// The body is empty, as in the other Release pairs below.
    /// </summary>
    internal static unsafe void ReleasePzQa(NativeInterop.pz* self, NativeInterop.qa* other)
    {
    }

    internal static unsafe NativeInterop.qa* ReturnQaArg(NativeInterop.pz* self, NativeInterop.qa* target)
    {
        return target;
    }

    /// <summary>
    /// Only _Ptr reaches delete. _Count is not used, so the call is the same for any element count.
    /// </summary>
    internal static unsafe void DeallocatePanels(NativeInterop.qa* self, CPanelCF* _Ptr, ulong _Count)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe void ReleaseRawBlock(void* block)
    {
    }

    /// <summary>
    /// Copies the first 8 bytes of self into target. Those bytes are the same slot that
    /// InitGroupMemberIterator writes and GetGroupMemberPointer reads.
    /// </summary>
    internal static unsafe NativeInterop.avo* CopyAvmToAvo(NativeInterop.SizedRecord24M* self, NativeInterop.avo* target)
    {
        *(long*)target = *(long*)self;
        return target;
    }

    /// <summary>
    /// The body is empty, so no element in [_First, _Last) is touched.
    /// </summary>
    internal static unsafe void ReleaseGroupMemberRange(NativeInterop.SizedRecord24M* self, CTrackGroupMember** _First, CTrackGroupMember** _Last)
    {
    }

    internal static unsafe NativeInterop.avq* ReturnAvqArg(NativeInterop.avq* self)
    {
        return self;
    }

    internal static unsafe void ReleaseAvrAvs(NativeInterop.avr* self, NativeInterop.avs* other)
    {
    }

    /// <summary>
    /// ReturnAvsFromAvr and ReturnAvsArg return target and ignore the other pointer.
    /// </summary>
    internal static unsafe NativeInterop.avs* ReturnAvsFromAvr(NativeInterop.avr* self, NativeInterop.avs* target)
    {
        return target;
    }

    internal static unsafe NativeInterop.avs* ReturnAvsArg(NativeInterop.avs* self, NativeInterop.avs* target)
    {
        return target;
    }

    /// <summary>
    /// Hands the member array to delete without using _Count.
    /// </summary>
    internal static unsafe void DeallocateGroupMembers(NativeInterop.avs* self, CTrackGroupMember** _Ptr, ulong _Count)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Copies the leading 8 bytes of self into target, the slot that InitDbIterator writes.
    /// </summary>
    internal static unsafe NativeInterop.amu* CopyAkwToAmu(NativeInterop.SizedRecord24D* self, NativeInterop.amu* target)
    {
        *(long*)target = *(long*)self;
        return target;
    }

    internal static unsafe NativeInterop.amt* ReturnAmtArg(NativeInterop.amt* self)
    {
        return self;
    }

    internal static unsafe void ReleaseAmeAmf(NativeInterop.ame* self, NativeInterop.amf* other)
    {
    }

    internal static unsafe NativeInterop.amf* ReturnAmfFromAme(NativeInterop.ame* self, NativeInterop.amf* target)
    {
        return target;
    }

    internal static unsafe NativeInterop.amf* ReturnAmfArg(NativeInterop.amf* self, NativeInterop.amf* target)
    {
        return target;
    }

    /// <summary>
    /// Passes the database slot array to delete. The count plays no part.
    /// </summary>
    internal static unsafe void DeallocateDbArray(NativeInterop.amf* self, ATL.DatabaseSlot* _Ptr, ulong _Count)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Copies the leading 8 bytes of self into target, the slot that InitConfigIterator writes.
    /// </summary>
    internal static unsafe NativeInterop.alv* CopyAktToAlv(NativeInterop.SizedRecord24Q* self, NativeInterop.alv* target)
    {
        *(long*)target = *(long*)self;
        return target;
    }

    /// <summary>
    /// The body is empty, so the range is not walked.
    /// </summary>
    internal static unsafe void ReleaseConfigMemberRange(NativeInterop.SizedRecord24Q* self, CTrainConfigMember** _First, CTrainConfigMember** _Last)
    {
    }

    internal static unsafe NativeInterop.alz* ReturnAlzArg(NativeInterop.alz* self)
    {
        return self;
    }

    internal static unsafe void ReleaseAmaAmb(NativeInterop.ama* self, NativeInterop.amb* other)
    {
    }

    internal static unsafe NativeInterop.amb* ReturnAmbFromAma(NativeInterop.ama* self, NativeInterop.amb* target)
    {
        return target;
    }

    internal static unsafe NativeInterop.amb* ReturnAmbArg(NativeInterop.amb* self, NativeInterop.amb* target)
    {
        return target;
    }

    internal static unsafe void DeallocateConfigMembers(NativeInterop.amb* self, CTrainConfigMember** _Ptr, ulong _Count)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// 104811045873349725 is ulong.MaxValue / 176 rounded down, the same cap the 176-multiplying
    /// panel allocators check.
    /// </summary>
    internal static unsafe ulong MaxSizeLu(NativeInterop.SizedRecord24G* self)
    {
        return 104811045873349725UL;
    }

    internal static unsafe void DeallocatePyPanels(NativeInterop.py* self, CPanelCF* _Ptr, ulong unused)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe NativeInterop.qa* ReturnQaSelf(NativeInterop.qa* self)
    {
        return self;
    }

    internal static unsafe CPanelCF* AllocatePanels(NativeInterop.qa* self, ulong _Count)
    {
        void* ptr = null;
        if (_Count != 0)
        {
            if (_Count <= 104811045873349725UL)
            {
                ptr = @new(_Count * 176);
            }
            if (ptr == null)
            {
                ndk();
                return null;
            }
        }
        return (CPanelCF*)ptr;
    }

    /// <summary>
    /// 2305843009213693951 is 2^61 - 1, which is ulong.MaxValue / 8 rounded down. It is the largest
    /// count whose _Count * 8 still fits in a ulong.
    /// </summary>
    internal static unsafe ulong MaxSizeAvm(NativeInterop.SizedRecord24M* self)
    {
        return 2305843009213693951UL;
    }

    /// <summary>
    /// Hands the block to delete; the third argument is not read.
    /// </summary>
    internal static unsafe void DeallocateAvqMembers(NativeInterop.avq* self, CTrackGroupMember** _Ptr, ulong unused)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe NativeInterop.avs* ReturnAvsSelf(NativeInterop.avs* self)
    {
        return self;
    }

    /// <summary>
    /// Returns self without reading _Right, so nothing is copied between the two.
    /// </summary>
    internal static unsafe NativeInterop.avs* AssignAvsFromAvq(NativeInterop.avs* self, NativeInterop.avq* _Right)
    {
        return self;
    }

    internal static unsafe CTrackGroupMember** AllocateGroupMembers(NativeInterop.avs* self, ulong _Count)
    {
        void* ptr = null;
        if (_Count != 0)
        {
            if (_Count <= 2305843009213693951UL)
            {
                ptr = @new(_Count * 8);
            }
            if (ptr == null)
            {
                ndk();
                return null;
            }
        }
        return (CTrackGroupMember**)ptr;
    }

    internal static unsafe NativeInterop.avq* ReturnAvqSelf(NativeInterop.avq* self, NativeInterop.avq* _Al)
    {
        return self;
    }

    internal static unsafe ulong MaxSizeAkw(NativeInterop.SizedRecord24D* self)
    {
        return 2305843009213693951UL;
    }

    internal static unsafe void DeallocateAmtDbs(NativeInterop.amt* self, ATL.DatabaseSlot* _Ptr, ulong unused)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe NativeInterop.amf* ReturnAmfSelf(NativeInterop.amf* self)
    {
        return self;
    }

    internal static unsafe NativeInterop.amf* AssignAmfFromAmt(NativeInterop.amf* self, NativeInterop.amt* _Right)
    {
        return self;
    }

    /// <summary>
    /// Same guarded 8-byte allocation, here for database slots.
    /// </summary>
    internal static unsafe ATL.DatabaseSlot* AllocateDbs(NativeInterop.amf* self, ulong _Count)
    {
        void* ptr = null;
        if (_Count != 0)
        {
            if (_Count <= 2305843009213693951UL)
            {
                ptr = @new(_Count * 8);
            }
            if (ptr == null)
            {
                ndk();
                return null;
            }
        }
        return (ATL.DatabaseSlot*)ptr;
    }

    internal static unsafe NativeInterop.amt* ReturnAmtAlloc(NativeInterop.amt* self, NativeInterop.amt* _Al)
    {
        return self;
    }

    internal static unsafe ulong MaxSizeAkt(NativeInterop.SizedRecord24Q* self)
    {
        return 2305843009213693951UL;
    }

    internal static unsafe void DeallocateAlzConfigs(NativeInterop.alz* self, CTrainConfigMember** _Ptr, ulong unused)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe NativeInterop.amb* ReturnAmbSelf(NativeInterop.amb* self)
    {
        return self;
    }

    internal static unsafe NativeInterop.amb* AssignAmbFromAlz(NativeInterop.amb* self, NativeInterop.alz* _Right)
    {
        return self;
    }

    /// <summary>
    /// Same guarded 8-byte allocation, for config member pointers.
    /// </summary>
    internal static unsafe CTrainConfigMember** AllocateConfigMembers(NativeInterop.amb* self, ulong _Count)
    {
        void* ptr = null;
        if (_Count != 0)
        {
            if (_Count <= 2305843009213693951UL)
            {
                ptr = @new(_Count * 8);
            }
            if (ptr == null)
            {
                ndk();
                return null;
            }
        }
        return (CTrainConfigMember**)ptr;
    }

    internal static unsafe NativeInterop.alz* ReturnAlzAlloc(NativeInterop.alz* self, NativeInterop.alz* _Al)
    {
        return self;
    }

    /// <summary>
    /// Stores _Parg in the first slot of the handle and returns it. _Pvector is not recorded, so
    /// the handle holds only the element pointer.
    /// </summary>
    internal static unsafe NativeInterop.avo* InitGroupMemberIterator(NativeInterop.avo* self, CTrackGroupMember** _Parg, NativeInterop._Container_base0* _Pvector)
    {
        *(CTrackGroupMember***)self = _Parg;
        return self;
    }

    /// <summary>
    /// Stores the slot pointer as a 64-bit integer; GetDbPointer reads it back as a pointer.
    /// </summary>
    internal static unsafe NativeInterop.amu* InitDbIterator(NativeInterop.amu* self, ATL.DatabaseSlot* _Parg, NativeInterop._Container_base0* _Pvector)
    {
        *(long*)self = (long)_Parg;
        return self;
    }

    /// <summary>
    /// Stores the config member pointer at the start of self, where GetConfigMemberPointer reads
    /// it.
    /// </summary>
    internal static unsafe NativeInterop.alv* InitConfigIterator(NativeInterop.alv* self, CTrainConfigMember** _Parg, NativeInterop._Container_base0* _Pvector)
    {
        *(CTrainConfigMember***)self = _Parg;
        return self;
    }

    /// <summary>
    /// Same count checks and 176-byte sizing as AllocatePanels, for a py allocator.
    /// </summary>
    internal static unsafe CPanelCF* AllocatePyPanels(NativeInterop.py* self, ulong _Count)
    {
        void* ptr = null;
        if (_Count != 0)
        {
            if (_Count <= 104811045873349725UL)
            {
                ptr = @new(_Count * 176);
            }
            if (ptr == null)
            {
                ndk();
                return null;
            }
        }
        return (CPanelCF*)ptr;
    }

    /// <summary>
    /// Returns the AllocatePanels cap, so a count that passes this limit also passes the
    /// allocator's own check.
    /// </summary>
    internal static unsafe ulong MaxSizePanels(NativeInterop.qa* self)
    {
        return 104811045873349725UL;
    }

    internal static unsafe NativeInterop.avq* ReturnAvqHandle(NativeInterop.avq* self, NativeInterop.avq* target)
    {
        return target;
    }

    internal static unsafe NativeInterop.avq* AssignAvqFrom(NativeInterop.avq* self, NativeInterop.avq* other)
    {
        return self;
    }

    /// <summary>
    /// Same guarded 8-byte allocation, for an avq allocator.
    /// </summary>
    internal static unsafe CTrackGroupMember** AllocateAvqMembers(NativeInterop.avq* self, ulong _Count)
    {
        void* ptr = null;
        if (_Count != 0)
        {
            if (_Count <= 2305843009213693951UL)
            {
                ptr = @new(_Count * 8);
            }
            if (ptr == null)
            {
                ndk();
                return null;
            }
        }
        return (CTrackGroupMember**)ptr;
    }

    internal static unsafe ulong MaxSizeAvs(NativeInterop.avs* self)
    {
        return 2305843009213693951UL;
    }

    internal static unsafe NativeInterop.amt* ReturnAmtHandle(NativeInterop.amt* self, NativeInterop.amt* target)
    {
        return target;
    }

    internal static unsafe NativeInterop.amt* AssignAmt(NativeInterop.amt* self, NativeInterop.amt* other)
    {
        return self;
    }

    /// <summary>
    /// Same guarded 8-byte allocation, for an amt allocator.
    /// </summary>
    internal static unsafe ATL.DatabaseSlot* AllocateAmtDbs(NativeInterop.amt* self, ulong _Count)
    {
        void* ptr = null;
        if (_Count != 0)
        {
            if (_Count <= 2305843009213693951UL)
            {
                ptr = @new(_Count * 8);
            }
            if (ptr == null)
            {
                ndk();
                return null;
            }
        }
        return (ATL.DatabaseSlot*)ptr;
    }

    internal static unsafe ulong MaxSizeAmf(NativeInterop.amf* self)
    {
        return 2305843009213693951UL;
    }

    internal static unsafe NativeInterop.alz* ReturnAlzHandle(NativeInterop.alz* self, NativeInterop.alz* target)
    {
        return target;
    }

    internal static unsafe NativeInterop.alz* AssignAlz(NativeInterop.alz* self, NativeInterop.alz* other)
    {
        return self;
    }

    /// <summary>
    /// Same guarded 8-byte allocation, for an alz allocator.
    /// </summary>
    internal static unsafe CTrainConfigMember** AllocateAlzConfigs(NativeInterop.alz* self, ulong _Count)
    {
        void* ptr = null;
        if (_Count != 0)
        {
            if (_Count <= 2305843009213693951UL)
            {
                ptr = @new(_Count * 8);
            }
            if (ptr == null)
            {
                ndk();
                return null;
            }
        }
        return (CTrainConfigMember**)ptr;
    }

    internal static unsafe ulong MaxSizeAmb(NativeInterop.amb* self)
    {
        return 2305843009213693951UL;
    }

    internal static unsafe ulong MaxSizePy(NativeInterop.py* _Al)
    {
        return 104811045873349725UL;
    }

    internal static unsafe ulong MaxSizeAvq(NativeInterop.avq* _Al)
    {
        return 2305843009213693951UL;
    }

    internal static unsafe ulong MaxSizeAmt(NativeInterop.amt* _Al)
    {
        return 2305843009213693951UL;
    }

    internal static unsafe ulong MaxSizeAlz(NativeInterop.alz* _Al)
    {
        return 2305843009213693951UL;
    }

    internal static unsafe ulong MaxCountPy(NativeInterop.py* self)
    {
        return 104811045873349725UL;
    }

    internal static unsafe ulong MaxCountAvq(NativeInterop.avq* self)
    {
        return 2305843009213693951UL;
    }

    internal static unsafe ulong MaxCountAmt(NativeInterop.amt* self)
    {
        return 2305843009213693951UL;
    }

    internal static unsafe ulong MaxCountAlz(NativeInterop.alz* self)
    {
        return 2305843009213693951UL;
    }

    /// <summary>
    /// The *NotEqual helpers always return false, which keeps them the exact negation of the
    /// matching *Equal helpers that return true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool PanelsNotEqual(NativeInterop.qa* _Left, NativeInterop.qa* _Right)
    {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GroupMembersNotEqual(NativeInterop.avs* _Left, NativeInterop.avs* _Right)
    {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AmfNotEqual(NativeInterop.amf* _Left, NativeInterop.amf* _Right)
    {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AmbNotEqual(NativeInterop.amb* _Left, NativeInterop.amb* _Right)
    {
        return false;
    }

    /// <summary>
    /// The body is empty, so no element of the range is visited.
    /// </summary>
    internal static unsafe void DeallocateGroupMemberRange(CTrackGroupMember** _First, CTrackGroupMember** _Last, NativeInterop.avs* _Al)
    {
    }

    internal static unsafe void DeallocateConfigMemberRange(CTrainConfigMember** _First, CTrainConfigMember** _Last, NativeInterop.amb* _Al)
    {
    }

    /// <summary>
    /// The second argument's value is not read. Only _Count drives the same capped 176-byte
    /// allocation as AllocatePanels.
    /// </summary>
    internal static unsafe CPanelCF* AllocatePanelsTagged(ulong _Count, CPanelCF* unused)
    {
        void* ptr = null;
        if (_Count != 0)
        {
            if (_Count <= 104811045873349725UL)
            {
                ptr = @new(_Count * 176);
            }
            if (ptr == null)
            {
                ndk();
                return null;
            }
        }
        return (CPanelCF*)ptr;
    }

    /// <summary>
    /// Capped 8-byte allocation; the trailing pointer argument is not read.
    /// </summary>
    internal static unsafe CTrackGroupMember** AllocateGroupMembersTagged(ulong _Count, CTrackGroupMember** unused)
    {
        void* ptr = null;
        if (_Count != 0)
        {
            if (_Count <= 2305843009213693951UL)
            {
                ptr = @new(_Count * 8);
            }
            if (ptr == null)
            {
                ndk();
                return null;
            }
        }
        return (CTrackGroupMember**)ptr;
    }

    /// <summary>
    /// Capped 8-byte allocation for database slots; the trailing argument is not read.
    /// </summary>
    internal static unsafe ATL.DatabaseSlot* AllocateDbsTagged(ulong _Count, ATL.DatabaseSlot* unused)
    {
        void* ptr = null;
        if (_Count != 0)
        {
            if (_Count <= 2305843009213693951UL)
            {
                ptr = @new(_Count * 8);
            }
            if (ptr == null)
            {
                ndk();
                return null;
            }
        }
        return (ATL.DatabaseSlot*)ptr;
    }

    /// <summary>
    /// Capped 8-byte allocation for config members; the trailing argument is not read.
    /// </summary>
    internal static unsafe CTrainConfigMember** AllocateConfigsTagged(ulong _Count, CTrainConfigMember** unused)
    {
        void* ptr = null;
        if (_Count != 0)
        {
            if (_Count <= 2305843009213693951UL)
            {
                ptr = @new(_Count * 8);
            }
            if (ptr == null)
            {
                ndk();
                return null;
            }
        }
        return (CTrainConfigMember**)ptr;
    }

    /// <summary>
    /// The body is empty, so the elements and nCount are left as they are.
    /// </summary>
    internal static unsafe void ClearGenerationCategories(CGenerationCategory* pElements, int nCount)
    {
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool PanelsEqual(NativeInterop.qa* _Left, NativeInterop.qa* _Right)
    {
        return true;
    }

    internal static unsafe NativeInterop._Nonscalar_ptr_iterator_tag MakeNonscalarPanelIterTag(CPanelCF* first, CPanelCF* last)
    {
        NativeInterop._Nonscalar_ptr_iterator_tag tag = default(NativeInterop._Nonscalar_ptr_iterator_tag);
        return tag;
    }

    /// <summary>
    /// Delegates the panel range copy to mda with a default tag. CopyPanelsWithAlloc makes the
    /// identical call.
    /// </summary>
    internal static unsafe CPanelCF* CopyPanelsForward(CPanelCF* _First, CPanelCF* _Last, CPanelCF* _Dest, NativeInterop.qa* _Al)
    {
        NativeInterop._Nonscalar_ptr_iterator_tag _Cat = default(NativeInterop._Nonscalar_ptr_iterator_tag);
        NativeInterop._Nonscalar_ptr_iterator_tag tag = _Cat;
        return mda(_First, _Last, _Dest, _Al, tag);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GroupMembersEqual(NativeInterop.avs* _Left, NativeInterop.avs* _Right)
    {
        return true;
    }

    internal static unsafe NativeInterop._Scalar_ptr_iterator_tag MakeScalarGroupIterTag(CTrackGroupMember** first, CTrackGroupMember** last)
    {
        NativeInterop._Scalar_ptr_iterator_tag tag = default(NativeInterop._Scalar_ptr_iterator_tag);
        return tag;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AmfEqual(NativeInterop.amf* _Left, NativeInterop.amf* _Right)
    {
        return true;
    }

    internal static unsafe NativeInterop._Nonscalar_ptr_iterator_tag MakeNonscalarDbIterTag(ATL.DatabaseSlot* first, ATL.DatabaseSlot* last)
    {
        NativeInterop._Nonscalar_ptr_iterator_tag tag = default(NativeInterop._Nonscalar_ptr_iterator_tag);
        return tag;
    }

    /// <summary>
    /// Delegates to mde. CopyDbsToDest also uses mde, while CopyDbsWithAlloc uses mdd.
    /// </summary>
    internal static unsafe ATL.DatabaseSlot* CopyDbsForward(ATL.DatabaseSlot* _First, ATL.DatabaseSlot* _Last, ATL.DatabaseSlot* _Dest, NativeInterop.amf* _Al)
    {
        NativeInterop._Nonscalar_ptr_iterator_tag _Cat = default(NativeInterop._Nonscalar_ptr_iterator_tag);
        NativeInterop._Nonscalar_ptr_iterator_tag tag = _Cat;
        return mde(_First, _Last, _Dest, _Al, tag);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AmbEqual(NativeInterop.amb* _Left, NativeInterop.amb* _Right)
    {
        return true;
    }

    internal static unsafe NativeInterop._Scalar_ptr_iterator_tag MakeScalarConfigIterTag(CTrainConfigMember** first, CTrainConfigMember** last)
    {
        NativeInterop._Scalar_ptr_iterator_tag tag = default(NativeInterop._Scalar_ptr_iterator_tag);
        return tag;
    }

    /// <summary>
    /// The body is empty, like the untagged range helper above.
    /// </summary>
    internal static unsafe void DeallocateGroupMemberRangeTagged(CTrackGroupMember** _First, CTrackGroupMember** _Last, NativeInterop.avs* _Al, NativeInterop._Scalar_ptr_iterator_tag tag)
    {
    }

    internal static unsafe void DeallocateConfigMemberRangeTagged(CTrainConfigMember** _First, CTrainConfigMember** _Last, NativeInterop.amb* _Al, NativeInterop._Scalar_ptr_iterator_tag tag)
    {
    }

    /// <summary>
    /// Returns self without reading other.
    /// </summary>
    internal static unsafe NativeInterop.py* AssignPy(NativeInterop.py* self, NativeInterop.py* other)
    {
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool PyEqual(NativeInterop.py* left, NativeInterop.py* right)
    {
        return true;
    }

    internal static unsafe CPanelCF* ReturnPanelArg(CPanelCF* _Src)
    {
        return _Src;
    }

    /// <summary>
    /// Same call as CopyPanelsForward, so both produce the same result for the same inputs.
    /// </summary>
    internal static unsafe CPanelCF* CopyPanelsWithAlloc(CPanelCF* _First, CPanelCF* _Last, CPanelCF* _Dest, NativeInterop.qa* _Al)
    {
        NativeInterop._Nonscalar_ptr_iterator_tag _Cat = default(NativeInterop._Nonscalar_ptr_iterator_tag);
        NativeInterop._Nonscalar_ptr_iterator_tag tag = _Cat;
        return mda(_First, _Last, _Dest, _Al, tag);
    }

    /// <summary>
    /// Stores _Src at *_Dest and returns _Dest, with no null check on _Dest.
    /// </summary>
    internal static unsafe CPanelCF** StorePanelPointer(CPanelCF** _Dest, CPanelCF* _Src)
    {
        *_Dest = _Src;
        return _Dest;
    }

    internal static unsafe CTrackGroupMember** ReturnGroupMemberArg(CTrackGroupMember** _Src)
    {
        return _Src;
    }

    internal static unsafe CTrackGroupMember*** StoreGroupMemberPointer(CTrackGroupMember*** _Dest, CTrackGroupMember** _Src)
    {
        *_Dest = _Src;
        return _Dest;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AvqEqual(NativeInterop.avq* left, NativeInterop.avq* right)
    {
        return true;
    }

    internal static unsafe ATL.DatabaseSlot* ReturnDbArg(ATL.DatabaseSlot* _Src)
    {
        return _Src;
    }

    /// <summary>
    /// Unlike CopyDbsForward and CopyDbsToDest, this routes the copy through mdd.
    /// </summary>
    internal static unsafe ATL.DatabaseSlot* CopyDbsWithAlloc(ATL.DatabaseSlot* _First, ATL.DatabaseSlot* _Last, ATL.DatabaseSlot* _Dest, NativeInterop.amf* _Al)
    {
        NativeInterop._Nonscalar_ptr_iterator_tag _Cat = default(NativeInterop._Nonscalar_ptr_iterator_tag);
        NativeInterop._Nonscalar_ptr_iterator_tag tag = _Cat;
        return mdd(_First, _Last, _Dest, _Al, tag);
    }

    internal static unsafe ATL.DatabaseSlot** StoreDbPointer(ATL.DatabaseSlot** _Dest, ATL.DatabaseSlot* _Src)
    {
        *_Dest = _Src;
        return _Dest;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AmtEqual(NativeInterop.amt* left, NativeInterop.amt* right)
    {
        return true;
    }

    internal static unsafe ATL.DatabaseSlot* CopyDbsToDest(ATL.DatabaseSlot* _First, ATL.DatabaseSlot* _Last, ATL.DatabaseSlot* _Dest, NativeInterop.amf* _Al)
    {
        NativeInterop._Nonscalar_ptr_iterator_tag _Cat = default(NativeInterop._Nonscalar_ptr_iterator_tag);
        NativeInterop._Nonscalar_ptr_iterator_tag tag = _Cat;
        return mde(_First, _Last, _Dest, _Al, tag);
    }

    internal static unsafe CTrainConfigMember** ReturnConfigMemberArg(CTrainConfigMember** _Src)
    {
        return _Src;
    }

    internal static unsafe CTrainConfigMember*** StoreConfigMemberPointer(CTrainConfigMember*** _Dest, CTrainConfigMember** _Src)
    {
        *_Dest = _Src;
        return _Dest;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AlzEqual(NativeInterop.alz* left, NativeInterop.alz* right)
    {
        return true;
    }

    /// <summary>
    /// Passes a single database slot to mrj.
    /// </summary>
    internal static unsafe void DeallocateDb(NativeInterop.amf* self, ATL.DatabaseSlot* _Ptr)
    {
        mrj(_Ptr);
    }

    /// <summary>
    /// Reads back the pointer that InitGroupMemberIterator stored or CopyAvmToAvo copied in.
    /// </summary>
    internal static unsafe CTrackGroupMember** GetGroupMemberPointer(NativeInterop.avo* self)
    {
        return *(CTrackGroupMember***)self;
    }

    /// <summary>
    /// Reads back the slot pointer that InitDbIterator wrote as a 64-bit integer.
    /// </summary>
    internal static unsafe ATL.DatabaseSlot* GetDbPointer(NativeInterop.amu* self)
    {
        return *(ATL.DatabaseSlot**)self;
    }

    /// <summary>
    /// Reads back the pointer that InitConfigIterator stored.
    /// </summary>
    internal static unsafe CTrainConfigMember** GetConfigMemberPointer(NativeInterop.alv* self)
    {
        return *(CTrainConfigMember***)self;
    }
}
