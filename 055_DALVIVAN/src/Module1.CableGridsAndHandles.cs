/*
 * Static helpers that bridge native record pointers and managed objects. Mode-indexed getters and
 * setters read and write integer fields in a cable record. GCHandle slots let a native block refer
 * to a managed object: an Alloc method creates the handle and stores its 64-bit value in the
 * block's first eight bytes, Set and Get methods rebuild the GCHandle from those bytes, and the
 * Free method releases it and zeroes the slot, so Alloc must come first and nothing may use the
 * slot after Free. Other wrappers allocate, construct and release native blocks, with array
 * element counts capped so that count times 32 bytes fits in a 64-bit size.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
    /// <summary>
    /// Writes gid into one of four fields of the record that crjd returns for the descriptor,
    /// chosen by iindex, then calls cotb on the crfv and crfu results with the same value. Modes 1
    /// and 5 pass 4 and modes 2 and 6 pass 64. Any other iindex, for example 3, matches no case, so
    /// nothing is written and cotb is not called.
    /// </summary>
    internal static unsafe void SetGidByMode(FenbeRex.CableDescriptor* obj, int iindex, int gid)
    {
        switch (iindex)
        {
            // Each case reinterprets the descriptor pointer as a CableRecord before calling crjd,
            // so the descriptor must begin with a CableRecord layout.
            case 1:
            {
                *crfa(crjd((FenbeRex.CableRecord*)obj)) = gid;
                // cotb is called on crfv first and then on crfu, and always after the field store.
                cotb(crfv((FenbeRex.CableRecord*)obj), 4u);
                cotb(crfu((FenbeRex.CableRecord*)obj), 4u);
                break;
            }
            case 2:
            {
                *crfd(crjd((FenbeRex.CableRecord*)obj)) = gid;
                cotb(crfv((FenbeRex.CableRecord*)obj), 64u);
                cotb(crfu((FenbeRex.CableRecord*)obj), 64u);
                break;
            }
            case 5:
            {
                *crfg(crjd((FenbeRex.CableRecord*)obj)) = gid;
                cotb(crfv((FenbeRex.CableRecord*)obj), 4u);
                cotb(crfu((FenbeRex.CableRecord*)obj), 4u);
                break;
            }
            case 6:
            {
                *crfi(crjd((FenbeRex.CableRecord*)obj)) = gid;
                cotb(crfv((FenbeRex.CableRecord*)obj), 64u);
                cotb(crfu((FenbeRex.CableRecord*)obj), 64u);
                break;
            }
        }
    }

    /// <summary>
    /// Same field selection and cotb calls as SetGidByMode, but the stored value is always 1. For
    /// example, SetGidToOneByMode(obj, 2) has the same effect as SetGidByMode(obj, 2, 1). An
    /// unlisted iindex leaves the record unchanged.
    /// </summary>
    internal static unsafe void SetGidToOneByMode(FenbeRex.CableDescriptor* obj, int iindex)
    {
        switch (iindex)
        {
            case 1:
            {
                *crfa(crjd((FenbeRex.CableRecord*)obj)) = 1;
                cotb(crfv((FenbeRex.CableRecord*)obj), 4u);
                cotb(crfu((FenbeRex.CableRecord*)obj), 4u);
                break;
            }
            case 2:
            {
                *crfd(crjd((FenbeRex.CableRecord*)obj)) = 1;
                cotb(crfv((FenbeRex.CableRecord*)obj), 64u);
                cotb(crfu((FenbeRex.CableRecord*)obj), 64u);
                break;
            }
            case 5:
            {
                *crfg(crjd((FenbeRex.CableRecord*)obj)) = 1;
                cotb(crfv((FenbeRex.CableRecord*)obj), 4u);
                cotb(crfu((FenbeRex.CableRecord*)obj), 4u);
                break;
            }
            case 6:
            {
                *crfi(crjd((FenbeRex.CableRecord*)obj)) = 1;
                cotb(crfv((FenbeRex.CableRecord*)obj), 64u);
                cotb(crfu((FenbeRex.CableRecord*)obj), 64u);
                break;
            }
        }
    }

    /// <summary>
    /// Reads the field that SetGidByMode writes for the same iindex, so a set followed by a get
    /// with the same mode returns the stored gid.
    /// </summary>
    internal static unsafe int GetGidByMode(FenbeRex.CableDescriptor* obj, int iindex)
    {
        // This starting value is what the method returns for any mode other than 1, 2, 5 or 6. A
        // stored gid of 0 therefore looks the same as an unsupported mode.
        var iD = 0;
        switch (iindex)
        {
            case 1:
            {
                iD = *crfa(crjd((FenbeRex.CableRecord*)obj));
                break;
            }
            case 2:
            {
                iD = *crfd(crjd((FenbeRex.CableRecord*)obj));
                break;
            }
            case 5:
            {
                iD = *crfg(crjd((FenbeRex.CableRecord*)obj));
                break;
            }
            case 6:
            {
                iD = *crfi(crjd((FenbeRex.CableRecord*)obj));
                break;
            }
        }
        return iD;
    }

    /// <summary>
    /// Reads a second field for each mode, different from the one GetGidByMode reads: crfb, crfe
    /// and crfh for modes 1, 2 and 5, and cqtg for mode 6. Any other iindex returns 0, and none of
    /// the setters in this class write these fields.
    /// </summary>
    internal static unsafe int GetAltGidByMode(FenbeRex.CableDescriptor* obj, int iindex)
    {
        var assetID = 0;
        switch (iindex)
        {
            case 1:
            {
                assetID = *crfb(crjd((FenbeRex.CableRecord*)obj));
                break;
            }
            case 2:
            {
                assetID = *crfe(crjd((FenbeRex.CableRecord*)obj));
                break;
            }
            case 5:
            {
                assetID = *crfh(crjd((FenbeRex.CableRecord*)obj));
                break;
            }
            case 6:
            {
                assetID = *cqtg(crjd((FenbeRex.CableRecord*)obj));
                break;
            }
        }
        return assetID;
    }

    /// <summary>
    /// The bool is marshalled as a single byte for native callers. The method returns true only
    /// when the crjd record's cqsv field is zero and the value from cqyb is at most 3.3. For
    /// example, 3.3 gives true, while 3.31 gives false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsWithinThreshold(FenbeRex.CableDescriptor* obj, FenbeRex.NativeStream* rpf)
    {
        // cqyb runs before the field check, so it is called even when the method returns false
        // early.
        var single = cqyb(rpf);
        if (*cqsv(crjd((FenbeRex.CableRecord*)obj)) != 0)
        {
            return false;
        }
        return single <= 3.3f;
    }

    /// <summary>
    /// The argument is ignored, and the result comes only from cydm. ResolveCWtDescriptor and
    /// ResolveCWsDescriptor work the same way with cydr and cydw.
    /// </summary>
    internal static unsafe FenbeRex.CursorRecord* ResolveCUQDescriptor(FenbeRex.AppCodeSource* obj)
    {
        return cydm();
    }

    /// <summary>
    /// Takes no input and returns crjx(), so it gives the same result as ResolveAvpDescriptorAlt.
    /// </summary>
    internal static unsafe FenbeRex.NativeControlList* ResolveAvpDescriptor()
    {
        return crjx();
    }

    internal static unsafe FenbeRex.CursorRecord* ResolveCWtDescriptor(FenbeRex.cWt* obj)
    {
        return cydr();
    }

    internal static unsafe FenbeRex.NativeControlList* ResolveAvpDescriptorAlt()
    {
        return crjx();
    }

    internal static unsafe FenbeRex.CursorRecord* ResolveCWsDescriptor(FenbeRex.cWs* @this)
    {
        return cydw();
    }

    internal static unsafe void ReleaseCWs(FenbeRex.cWs* obj)
    {
    }

    /// <summary>
    /// Creates a GCHandle with no target and stores its 64-bit value in the first eight bytes of
    /// param0, overwriting what was there. The block is returned so calls can be chained.
    /// SetGCHandleTarget attaches the object later.
    /// </summary>
    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe FenbeRex.cWC* AllocGCHandle(FenbeRex.cWC* param0)
    {
        IntPtr pointer = (IntPtr)GCHandle.Alloc((object)null);
        *(long*)param0 = pointer.ToInt64();
        return param0;
    }

    /// <summary>
    /// Rebuilds the GCHandle from the stored 64-bit value and frees it. The slot is then zeroed so
    /// it no longer holds the freed handle value. It must be called exactly once for each handle
    /// stored by AllocGCHandle.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeGCHandle(FenbeRex.cWC* @this)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)@this);
        handle.Free();
        *(long*)@this = 0L;
    }

    /// <summary>
    /// The GCHandle here is a local copy rebuilt from the stored value. Setting Target updates the
    /// runtime's handle table entry, so later reads through the same slot see param1 without the
    /// slot being rewritten.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe FenbeRex.cWC* SetGCHandleTarget(FenbeRex.cWC* param0, MelraTo.DataGridViewNumericUpDownEditingControl param1)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)param0);
        handle.Target = param1;
        return param0;
    }

    /// <summary>
    /// Returns the handle's current target cast to the editing control type. Before
    /// SetGCHandleTarget is called, the target is null and the method returns null.
    /// GetNumericEditingControlAlt has an identical body.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe MelraTo.DataGridViewNumericUpDownEditingControl GetNumericEditingControl(FenbeRex.cWC* @this)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)@this);
        return (MelraTo.DataGridViewNumericUpDownEditingControl)handle.Target;
    }

    [SecuritySafeCritical]
    internal static unsafe MelraTo.DataGridViewNumericUpDownEditingControl GetNumericEditingControlAlt(FenbeRex.cWC* obj)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)obj);
        return (MelraTo.DataGridViewNumericUpDownEditingControl)handle.Target;
    }

    /// <summary>
    /// Reinterprets the block as a cSZ and passes it to crhq. ReleaseCSO does the same, so both
    /// types are released through the same routine.
    /// </summary>
    internal static unsafe void ReleaseCSL(FenbeRex.cSL* obj)
    {
        crhq((FenbeRex.cSZ*)obj);
    }

    /// <summary>
    /// Forwards to the overload of a that takes a cYz pointer. ReleaseCYo uses the same overload,
    /// while ReleaseCYk and ReleaseCYp use the ListNode overload.
    /// </summary>
    internal static unsafe void ReleaseCYj(FenbeRex.cYj* obj)
    {
        a((FenbeRex.cYz*)obj);
    }

    internal static unsafe void ReleaseCYk(FenbeRex.FrameSlot* obj)
    {
        a((FenbeRex.ListNode*)obj);
    }

    internal static unsafe void ReleaseCSO(FenbeRex.cSO* obj)
    {
        crhq((FenbeRex.cSZ*)obj);
    }

    internal static unsafe void ReleaseCYo(FenbeRex.NativeDeleteOwner* obj)
    {
        a((FenbeRex.cYz*)obj);
    }

    internal static unsafe void ReleaseCYp(FenbeRex.NativeDeleteOwnerB* obj)
    {
        a((FenbeRex.ListNode*)obj);
    }

    /// <summary>
    /// The same null-target Alloc, Free, Set and Get pattern as the editing-control slot, here for
    /// targets of type cUM.a. Alloc writes only the first eight bytes of the block.
    /// </summary>
    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe FenbeRex.cYt* AllocCYtHandle(FenbeRex.cYt* param0)
    {
        IntPtr pointer = (IntPtr)GCHandle.Alloc((object)null);
        *(long*)param0 = pointer.ToInt64();
        return param0;
    }

    /// <summary>
    /// Frees the handle and zeroes the slot, so the slot cannot be freed again or read as a live
    /// handle value.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeCYtHandle(FenbeRex.cYt* @this)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)@this);
        handle.Free();
        *(long*)@this = 0L;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe FenbeRex.cYt* SetCYtTarget(FenbeRex.cYt* param0, FenbeRex.cUM.a param1)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)param0);
        handle.Target = param1;
        return param0;
    }

    [SecuritySafeCritical]
    internal static unsafe FenbeRex.cUM.a GetCYtTarget(FenbeRex.cYt* @this)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)@this);
        return (FenbeRex.cUM.a)handle.Target;
    }

    [SecuritySafeCritical]
    internal static unsafe FenbeRex.cUM.a GetCYtTargetAlt(FenbeRex.cYt* obj)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)obj);
        return (FenbeRex.cUM.a)handle.Target;
    }

    /// <summary>
    /// The same handle slot pattern again, for cYu blocks holding cUN.a targets. The cYv and cYw
    /// helpers below repeat it for CableDescriptor.a and AppCodeSource.a targets.
    /// </summary>
    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe FenbeRex.cYu* AllocCYuHandle(FenbeRex.cYu* param0)
    {
        IntPtr pointer = (IntPtr)GCHandle.Alloc((object)null);
        *(long*)param0 = pointer.ToInt64();
        return param0;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeCYuHandle(FenbeRex.cYu* @this)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)@this);
        handle.Free();
        *(long*)@this = 0L;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe FenbeRex.cYu* SetCYuTarget(FenbeRex.cYu* param0, FenbeRex.cUN.a param1)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)param0);
        handle.Target = param1;
        return param0;
    }

    [SecuritySafeCritical]
    internal static unsafe FenbeRex.cUN.a GetCYuTarget(FenbeRex.cYu* @this)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)@this);
        return (FenbeRex.cUN.a)handle.Target;
    }

    [SecuritySafeCritical]
    internal static unsafe FenbeRex.cUN.a GetCYuTargetAlt(FenbeRex.cYu* obj)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)obj);
        return (FenbeRex.cUN.a)handle.Target;
    }

    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe FenbeRex.cYv* AllocCYvHandle(FenbeRex.cYv* param0)
    {
        IntPtr pointer = (IntPtr)GCHandle.Alloc((object)null);
        *(long*)param0 = pointer.ToInt64();
        return param0;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeCYvHandle(FenbeRex.cYv* @this)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)@this);
        handle.Free();
        *(long*)@this = 0L;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe FenbeRex.cYv* SetCYvTarget(FenbeRex.cYv* param0, FenbeRex.CableDescriptor.a param1)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)param0);
        handle.Target = param1;
        return param0;
    }

    [SecuritySafeCritical]
    internal static unsafe FenbeRex.CableDescriptor.a GetCYvTarget(FenbeRex.cYv* @this)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)@this);
        return (FenbeRex.CableDescriptor.a)handle.Target;
    }

    [SecuritySafeCritical]
    internal static unsafe FenbeRex.CableDescriptor.a GetCYvTargetAlt(FenbeRex.cYv* obj)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)obj);
        return (FenbeRex.CableDescriptor.a)handle.Target;
    }

    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe FenbeRex.cYw* AllocCYwHandle(FenbeRex.cYw* param0)
    {
        IntPtr pointer = (IntPtr)GCHandle.Alloc((object)null);
        *(long*)param0 = pointer.ToInt64();
        return param0;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeCYwHandle(FenbeRex.cYw* @this)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)@this);
        handle.Free();
        *(long*)@this = 0L;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe FenbeRex.cYw* SetCYwTarget(FenbeRex.cYw* param0, FenbeRex.AppCodeSource.a param1)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)param0);
        handle.Target = param1;
        return param0;
    }

    [SecuritySafeCritical]
    internal static unsafe FenbeRex.AppCodeSource.a GetCYwTarget(FenbeRex.cYw* @this)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)@this);
        return (FenbeRex.AppCodeSource.a)handle.Target;
    }

    [SecuritySafeCritical]
    internal static unsafe FenbeRex.AppCodeSource.a GetCYwTargetAlt(FenbeRex.cYw* obj)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)obj);
        return (FenbeRex.AppCodeSource.a)handle.Target;
    }

    /// <summary>
    /// Each Invoke wrapper forwards its arguments unchanged to an overload of a and adds one
    /// managed Type. The wrappers differ only in the native pointer type and the grid type they
    /// pass.
    /// </summary>
    internal static unsafe int InvokeCableProtectionSCCurrentGrid(FenbeRex.cWo* obj, uint iD, FenbeRex.Descriptor* super, FenbeRex.NorritixNativeHandle* objStatus, int reserved)
    {
        return a(obj, typeof(MelraTo.CableProtectionSCCurrentGrid), iD, super, objStatus, reserved);
    }

    internal static unsafe int InvokeCableProtectionTDCGrid(FenbeRex.cWp* obj, uint iD, FenbeRex.Descriptor* super, FenbeRex.NorritixNativeHandle* objStatus, int reserved)
    {
        return a(obj, typeof(MelraTo.CableProtectionTDCGrid), iD, super, objStatus, reserved);
    }

    internal static unsafe int InvokeCableSizeGroundingTSRGrid(FenbeRex.cWr* obj, uint iD, FenbeRex.Descriptor* super, FenbeRex.NorritixNativeHandle* objStatus, int reserved)
    {
        return a(obj, typeof(MelraTo.CableSizeGroundingTSRGrid), iD, super, objStatus, reserved);
    }

    internal static unsafe int InvokeCableConfigurationGrid(FenbeRex.cWu* obj, uint iD, FenbeRex.Descriptor* super, FenbeRex.NorritixNativeHandle* objStatus, int reserved)
    {
        return a(obj, typeof(MelraTo.CableConfigurationGrid), iD, super, objStatus, reserved);
    }

    internal static unsafe int InvokeCableHarmonicSpectrumGrid(FenbeRex.cWq* obj, uint iD, FenbeRex.Descriptor* super, FenbeRex.NorritixNativeHandle* objStatus, int reserved)
    {
        return a(obj, typeof(MelraTo.CableHarmonicSpectrumGrid), iD, super, objStatus, reserved);
    }

    internal static unsafe void ReleaseHS(FenbeRex.HS* obj)
    {
    }

    /// <summary>
    /// Calls cxyg before setting gxn to true, so if cxyg throws, gxn is left unchanged.
    /// ResetCbmState, ResetCgxState and ResetClAState have the same body.
    /// </summary>
    internal static unsafe void ResetStateAndFlag()
    {
        cxyg();
        gxn = true;
    }

    /// <summary>
    /// Only obj is used, and it is passed to cozi. iD, objType and parentType have no effect.
    /// </summary>
    internal static unsafe void ResetJV(FenbeRex.NorritixNativeHandle* obj, uint iD, int objType, int parentType)
    {
        cozi(obj);
    }

    /// <summary>
    /// Each Restore method copies one static field into another with no checks. The target changes
    /// only when the method is called.
    /// </summary>
    internal static void RestoreAygdFromAykr()
    {
        aygd = aykr;
    }

    internal static void RestoreAycpFromAyjt()
    {
        aycp = ayjt;
    }

    /// <summary>
    /// Returns 8400 whatever rcvr points to.
    /// </summary>
    internal static unsafe uint GetDefaultLimit(FenbeRex.diX* rcvr)
    {
        return 8400u;
    }

    /// <summary>
    /// Reads a 64-bit value from the address in cnuw and stores it in ayvy. cnuw must point to at
    /// least eight readable bytes. CaptureBacn does the same for bacn.
    /// </summary>
    internal static unsafe void CaptureAyvy()
    {
        ayvy = *(long*)cnuw;
    }

    /// <summary>
    /// Stores the bool result of InitAndReturnTrueAfterCleanup in giv, running that method each
    /// time this one is called.
    /// </summary>
    internal static void CaptureGiv()
    {
        giv = InitAndReturnTrueAfterCleanup();
    }

    /// <summary>
    /// Looks up iD through cpzd on the Project() result. The method returns 19 when crpn finds
    /// nothing, and otherwise returns the value crkr reads from the entry. obj is not used.
    /// </summary>
    internal static unsafe int GetIndexedValueOrDefault(FenbeRex.diX* obj, uint iD)
    {
        var result = 19;
        FenbeRex.crk* ptr = crpn(cpzd(Project()), iD);
        if (ptr != null)
        {
            result = crkr(ptr);
        }
        return result;
    }

    /// <summary>
    /// Stores the entry pointer as a 64-bit value in the block's first eight bytes. IsDiZEqual
    /// later reads it back from there.
    /// </summary>
    internal static unsafe FenbeRex.NativeBlock090Size8* SetDiZValue(FenbeRex.NativeBlock090Size8* @this, FenbeRex.NativeEntry* r)
    {
        *(long*)@this = (long)r;
        return @this;
    }

    /// <summary>
    /// Reads back the pointer stored by SetDiZValue and passes it to coxj. It then compares the
    /// result with val through coxq and returns true only when coxq returns 0. The slot must have
    /// been set first.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsDiZEqual(FenbeRex.NativeBlock090Size8* @this, FenbeRex.aZK* val)
    {
        var val2 = (FenbeRex.NativeEntry*)*(long*)@this;
        return coxq((FenbeRex.NativeEntry*)val, coxj((FenbeRex.NativeCharSource*)val2)) == 0;
    }

    /// <summary>
    /// Maps the 16-bit kind code at the start of value to a managed Type. Two pairs of codes share
    /// a type: 3 and 22 both give int, and 19 and 23 both give uint.
    /// </summary>
    internal static unsafe Type GetTypeForKind(FenbeRex.diX* rcvr, FenbeRex.KN* value)
    {
        Type type = null;
        switch (*(ushort*)value)
        {
            case 2:
            {
                type = typeof(short);
                break;
            }
            case 3:
            {
                type = typeof(int);
                break;
            }
            case 4:
            {
                type = typeof(float);
                break;
            }
            case 5:
            {
                type = typeof(double);
                break;
            }
            case 8:
            {
                type = typeof(string);
                break;
            }
            case 18:
            {
                type = typeof(ushort);
                break;
            }
            case 19:
            {
                type = typeof(uint);
                break;
            }
            case 22:
            {
                type = typeof(int);
                break;
            }
            case 23:
            {
                type = typeof(uint);
                break;
            }
        }
        // Returns null for any kind code not listed, for example 7, so callers must check for
        // null.
        return type;
    }

    /// <summary>
    /// Casts the pointer to the type that crmz expects and forwards it. ReleaseCfx does the same
    /// with crpd.
    /// </summary>
    internal static unsafe void ReleaseCaT(FenbeRex.caT* obj)
    {
        crmz((FenbeRex.NativeBlock24Seq60*)obj);
    }

    /// <summary>
    /// Both ReleaseADQ and ReleaseAEW go through the Record77Bytes16 overload of a, even though
    /// their parameter types differ.
    /// </summary>
    internal static unsafe void ReleaseADQ(FenbeRex.ResultHandle* obj)
    {
        a((FenbeRex.Record77Bytes16*)obj);
    }

    internal static unsafe void ReleaseCfx(FenbeRex.NativeBuffer16_037* obj)
    {
        crpd((FenbeRex.NativeBuffer16_092*)obj);
    }

    internal static unsafe void ReleaseAEW(FenbeRex.NodeReleaser* obj)
    {
        a((FenbeRex.Record77Bytes16*)obj);
    }

    /// <summary>
    /// The same null-target handle slot pattern, used for diX.a targets.
    /// </summary>
    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe FenbeRex.NativeBlock8Seq30* AllocDkIHandle(FenbeRex.NativeBlock8Seq30* param0)
    {
        IntPtr pointer = (IntPtr)GCHandle.Alloc((object)null);
        *(long*)param0 = pointer.ToInt64();
        return param0;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeDkIHandle(FenbeRex.NativeBlock8Seq30* @this)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)@this);
        handle.Free();
        *(long*)@this = 0L;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe FenbeRex.NativeBlock8Seq30* SetDkITarget(FenbeRex.NativeBlock8Seq30* param0, FenbeRex.diX.a param1)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)param0);
        handle.Target = param1;
        return param0;
    }

    [SecuritySafeCritical]
    internal static unsafe FenbeRex.diX.a GetDkITarget(FenbeRex.NativeBlock8Seq30* @this)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)@this);
        return (FenbeRex.diX.a)handle.Target;
    }

    [SecuritySafeCritical]
    internal static unsafe FenbeRex.diX.a GetDkITargetAlt(FenbeRex.NativeBlock8Seq30* obj)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)obj);
        return (FenbeRex.diX.a)handle.Target;
    }

    /// <summary>
    /// Passes the DalbeViaObjEditor Type along with the caller's arguments to the same forwarding
    /// overload of a that the grid wrappers use.
    /// </summary>
    internal static unsafe int InvokeDalbeViaObjEditor(FenbeRex.NativeBlock122Size216* obj, uint iD, FenbeRex.Descriptor* super, FenbeRex.NorritixNativeHandle* objStatus, int reserved)
    {
        return a(obj, typeof(DalbeVia.DalbeViaObjEditor), iD, super, objStatus, reserved);
    }

    /// <summary>
    /// Runs crmd on obj, then frees the memory only when bit 0 of flag is set. For example, flag 1
    /// or 3 frees it, while 0 or 2 does not.
    /// </summary>
    internal static unsafe void* DisposeCeX(FenbeRex.ceX* obj, uint flag)
    {
        crmd(obj);
        if ((flag & 1u) != 0u)
        {
            delete((void*)obj);
        }
        // obj is returned in both cases. When bit 0 was set its memory has already been released,
        // so the caller must not dereference the result.
        return (void*)obj;
    }

    internal static unsafe void ResetCbmState()
    {
        cxyg();
        gxn = true;
    }

    internal static void RestoreAzosFromAzsx()
    {
        azos = azsx;
    }

    internal static void RestoreAzmfFromAzrz()
    {
        azmf = azrz;
    }

    internal static unsafe void CaptureBacn()
    {
        bacn = *(long*)cnuw;
    }

    internal static unsafe FenbeRex.NodeTableRef* CopyCJW(FenbeRex.NodeTableRef* @this, FenbeRex.NodeTableRef* rhs)
    {
        crqb((FenbeRex.NodeTable*)@this, (FenbeRex.NodeTable*)rhs);
        return @this;
    }

    internal static unsafe FenbeRex.NativeFrameRef* CopyCKc(FenbeRex.NativeFrameRef* @this, FenbeRex.NativeFrameRef* rhs)
    {
        crpz((FenbeRex.NativeFrameBase*)@this, (FenbeRex.NativeFrameBase*)rhs);
        return @this;
    }

    /// <summary>
    /// Unlike the other Alloc helpers, this one creates the handle with param1 as its target at
    /// once, so SetDmLTarget is needed only to replace it. The handle stays alive until
    /// FreeDmLHandle is called.
    /// </summary>
    internal static unsafe FenbeRex.NativeBlock8Seq109* AllocDmLHandle(FenbeRex.NativeBlock8Seq109* param0, DALVIVAN.SCDutyAnalyzerForm param1)
    {
        IntPtr pointer = (IntPtr)GCHandle.Alloc((object)param1);
        *(long*)param0 = pointer.ToInt64();
        return param0;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeDmLHandle(FenbeRex.NativeBlock8Seq109* param0)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)param0);
        handle.Free();
        *(long*)param0 = 0L;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe FenbeRex.NativeBlock8Seq109* SetDmLTarget(FenbeRex.NativeBlock8Seq109* param0, DALVIVAN.SCDutyAnalyzerForm param1)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)param0);
        handle.Target = param1;
        return param0;
    }

    [SecuritySafeCritical]
    internal static unsafe DALVIVAN.SCDutyAnalyzerForm GetDmLTarget(FenbeRex.NativeBlock8Seq109* @this)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)@this);
        return (DALVIVAN.SCDutyAnalyzerForm)handle.Target;
    }

    [SecuritySafeCritical]
    internal static unsafe DALVIVAN.SCDutyAnalyzerForm GetDmLTargetAlt(FenbeRex.NativeBlock8Seq109* obj)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)obj);
        return (DALVIVAN.SCDutyAnalyzerForm)handle.Target;
    }

    /// <summary>
    /// Same flag rule as DisposeCeX: cpbg always runs, and delete runs only when bit 0 of flag is
    /// set. DisposeDms follows the same rule, using a as its cleanup.
    /// </summary>
    internal static unsafe void* DisposeQT(FenbeRex.NativeIntRecord* obj, uint flag)
    {
        cpbg(obj);
        if ((flag & 1u) != 0u)
        {
            delete((void*)obj);
        }
        return (void*)obj;
    }

    internal static unsafe void* DisposeDms(FenbeRex.NativeBlock80Seq128* obj, uint flag)
    {
        a(obj);
        if ((flag & 1u) != 0u)
        {
            delete((void*)obj);
        }
        return (void*)obj;
    }

    internal static unsafe void ResetCgxState()
    {
        cxyg();
        gxn = true;
    }

    internal static void RestoreBaprFromBatt()
    {
        bapr = batt;
    }

    internal static void RestoreBanoFromBasv()
    {
        bano = basv;
    }

    internal static unsafe void ResetClAState()
    {
        cxyg();
        gxn = true;
    }

    /// <summary>
    /// Allocates 40 bytes and initialises them through a. If a throws, the finally block frees the
    /// allocation so it is not leaked, and the exception still propagates.
    /// </summary>
    internal static unsafe FenbeRex.dnu* CreateDnu(FenbeRex.IntValue4* param0, FenbeRex.dnv* param1)
    {
        FenbeRex.dnD* num = (FenbeRex.dnD*)@new(40ul);
        bool flag = false;
        FenbeRex.dnD* result;
        try
        {
            // When allocation returns null, the method returns null instead of calling a on it.
            // flag is still set, so delete is not called.
            if (num != null)
            {
                result = a(num, param0, param1);
                flag = true;
            }
            else
            {
                result = null;
                flag = true;
            }
        }
        finally
        {
            if (!flag)
            {
                delete((void*)num);
            }
        }
        return (FenbeRex.dnu*)result;
    }

    internal static unsafe void ReleaseDnxRange(FenbeRex.dnx* rcvr, FenbeRex.NativeHandle6* newVal, FenbeRex.NativeHandle6* oldVal)
    {
    }

    internal static unsafe FenbeRex.HandleSlot5* PassThroughDnA(FenbeRex.dnz* rcvr, FenbeRex.HandleSlot5* param1)
    {
        return param1;
    }

    /// <summary>
    /// Returns 2^59 - 1, the largest count for which count times 32 bytes fits in a ulong (2^64 -
    /// 32). The allocators below check against the same bound.
    /// </summary>
    internal static unsafe ulong GetDnxMaxCount(FenbeRex.dnx* rcvr)
    {
        return 576460752303423487ul;
    }

    internal static unsafe FenbeRex.HandleSlot5* IdentityDnA(FenbeRex.HandleSlot5* param0)
    {
        return param0;
    }

    internal static unsafe FenbeRex.HandleRef3* IdentityDnB(FenbeRex.HandleRef3* param0)
    {
        return param0;
    }

    /// <summary>
    /// Returns null without calling cpar when Num1 is 0. It calls cpar and returns null when Num1
    /// exceeds the bound or the allocation fails. Otherwise it returns Num1 * 32 bytes, for example
    /// 96 bytes for Num1 = 3.
    /// </summary>
    internal static unsafe FenbeRex.NativeHandle6* AllocDnyArray(FenbeRex.HandleSlot5* rcvr, ulong Num1)
    {
        void* result = null;
        // The bound is checked before the multiplication, so Num1 * 32 is only computed when it
        // cannot overflow.
        if (Num1 != 0ul && (Num1 > 576460752303423487ul || (result = @new(Num1 * 32ul)) == null))
        {
            cpar();
            return null;
        }
        return (FenbeRex.NativeHandle6*)result;
    }

    /// <summary>
    /// Frees the block whatever the count in param2. rcvr is not used.
    /// </summary>
    internal static unsafe void FreeDnyArray(FenbeRex.HandleSlot5* rcvr, FenbeRex.NativeHandle6* param1, ulong param2)
    {
        delete((void*)param1);
    }

    internal static unsafe ulong GetDnAMaxCount(FenbeRex.HandleSlot5* rcvr)
    {
        return 576460752303423487ul;
    }

    internal static unsafe void FreeDnyArrayB(FenbeRex.HandleRef3* rcvr, FenbeRex.NativeHandle6* param1, ulong param2)
    {
        delete((void*)param1);
    }

    internal static unsafe FenbeRex.NativeHandle6* AllocDnyArrayB(FenbeRex.HandleRef3* rcvr, ulong Num1)
    {
        void* result = null;
        if (Num1 != 0ul && (Num1 > 576460752303423487ul || (result = @new(Num1 * 32ul)) == null))
        {
            cpar();
            return null;
        }
        return (FenbeRex.NativeHandle6*)result;
    }

    internal static unsafe ulong GetDnBMaxCount(FenbeRex.HandleRef3* rcvr)
    {
        return 576460752303423487ul;
    }

    internal static unsafe ulong GetDnBMaxCountAlt(FenbeRex.HandleRef3* rcvr)
    {
        return 576460752303423487ul;
    }

    internal static unsafe FenbeRex.NativeHandle6* IdentityDny(FenbeRex.NativeHandle6* param0)
    {
        return param0;
    }

    /// <summary>
    /// Calls a to construct param1 from param2, and skips the call when param1 is null. flag
    /// becomes true only when the call returns, so the finally branch runs only if a throws.
    /// </summary>
    internal static unsafe void ConstructDnyRange(FenbeRex.HandleSlot5* rcvr, FenbeRex.NativeHandle6* param1, FenbeRex.NativeHandle6* param2)
    {
        FenbeRex.NativeHandle6* target = param1;
        bool flag = false;
        try
        {
            if (param1 != null)
            {
                a(param1, param2);
            }
            flag = true;
        }
        finally
        {
            // target always equals param1 here, and the exception carries on after this call.
            if (!flag)
            {
                NoOpPointerCopy((void*)target, (void*)param1);
            }
        }
    }

    internal static unsafe void ConstructDnyRangeAlt(FenbeRex.HandleSlot5* rcvr, FenbeRex.NativeHandle6* param1, FenbeRex.NativeHandle6* param2)
    {
        FenbeRex.NativeHandle6* target = param1;
        bool flag = false;
        try
        {
            if (param1 != null)
            {
                a(param1, param2);
            }
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                NoOpPointerCopy((void*)target, (void*)param1);
            }
        }
    }

    /// <summary>
    /// Uses the same zero, bound and failure rules as AllocDnyArray. param1 is not used.
    /// </summary>
    internal static unsafe FenbeRex.NativeHandle6* AllocDnyWithCount(ulong param0, FenbeRex.NativeHandle6* param1)
    {
        void* result = null;
        if (param0 != 0ul && (param0 > 576460752303423487ul || (result = @new(param0 * 32ul)) == null))
        {
            cpar();
            return null;
        }
        return (FenbeRex.NativeHandle6*)result;
    }

    internal static unsafe FenbeRex.NativeHandle6* IdentityDnyAlt(FenbeRex.NativeHandle6* param0)
    {
        return param0;
    }

    internal static unsafe void ConstructDnyRangeB(FenbeRex.HandleRef3* rcvr, FenbeRex.NativeHandle6* param1, FenbeRex.NativeHandle6* param2)
    {
        FenbeRex.NativeHandle6* target = param1;
        bool flag = false;
        try
        {
            if (param1 != null)
            {
                a(param1, param2);
            }
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                NoOpPointerCopy((void*)target, (void*)param1);
            }
        }
    }

    internal static unsafe FenbeRex.NativeHandle6* IdentityDnyB(FenbeRex.NativeHandle6* param0)
    {
        return param0;
    }

    internal static unsafe void ConstructDnyRangeBAlt(FenbeRex.HandleRef3* rcvr, FenbeRex.NativeHandle6* param1, FenbeRex.NativeHandle6* param2)
    {
        FenbeRex.NativeHandle6* target = param1;
        bool flag = false;
        try
        {
            if (param1 != null)
            {
                a(param1, param2);
            }
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                NoOpPointerCopy((void*)target, (void*)param1);
            }
        }
    }

    /// <summary>
    /// Forwards to a with the extra arguments 0 and a default Result.
    /// </summary>
    internal static unsafe FenbeRex.NativeHandle6* AllocDnyWithAllocator(FenbeRex.NativeHandle6* param0, FenbeRex.NativeHandle6* param1, FenbeRex.NativeHandle6* param2, FenbeRex.HandleSlot5* param3)
    {
        FenbeRex.Result tag = default(FenbeRex.Result);
        return a(param0, param1, param2, param3, 0L, tag);
    }

    /// <summary>
    /// Returns a default Result without reading either pointer.
    /// </summary>
    internal static unsafe FenbeRex.Result CreateGq(FenbeRex.NativeHandle6* param0, FenbeRex.NativeHandle6* param1)
    {
        FenbeRex.Result result = default(FenbeRex.Result);
        return result;
    }

    internal static unsafe void ConstructDnyRangeBQ(FenbeRex.HandleRef3* rcvr, FenbeRex.NativeHandle6* param1, FenbeRex.NativeHandle6* param2)
    {
        FenbeRex.NativeHandle6* target = param1;
        bool flag = false;
        try
        {
            if (param1 != null)
            {
                a(param1, param2);
            }
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                NoOpPointerCopy((void*)target, (void*)param1);
            }
        }
    }

    internal static unsafe void ConstructDnyRangeBR(FenbeRex.HandleRef3* rcvr, FenbeRex.NativeHandle6* param1, FenbeRex.NativeHandle6* param2)
    {
        FenbeRex.NativeHandle6* target = param1;
        bool flag = false;
        try
        {
            if (param1 != null)
            {
                a(param1, param2);
            }
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                NoOpPointerCopy((void*)target, (void*)param1);
            }
        }
    }

    /// <summary>
    /// Returns its argument unchanged, like the other Identity helpers.
    /// </summary>
    internal static unsafe FenbeRex.NativeHandle6* IdentityDnyE(FenbeRex.NativeHandle6* param0)
    {
        return param0;
    }
}
