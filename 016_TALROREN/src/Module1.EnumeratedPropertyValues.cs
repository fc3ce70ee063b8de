internal partial class Module1
{
    /// <summary>
    /// Copies every field the CEnumeratedProperty base routine covers, then returns self so calls can
    /// chain. The cast decides which base copy runs, so it must match the real base of the type.
    /// </summary>
    internal static unsafe CSuggestedGroundingValues* llx(CSuggestedGroundingValues * self, CSuggestedGroundingValues * source)
    {
        pwm((CEnumeratedProperty *)self, (CEnumeratedProperty *)source);
        return self;
    }

    /// <summary>
    /// Same route as llx: both pointers are reinterpreted as CEnumeratedProperty* and handed to
    /// pwm, and self comes back so the result can feed another assignment.
    /// </summary>
    internal static unsafe CSuggestedGroundingValuesZzXfmr* lmc(CSuggestedGroundingValuesZzXfmr * self, CSuggestedGroundingValuesZzXfmr * source)
    {
        pwm((CEnumeratedProperty *)self, (CEnumeratedProperty *)source);
        return self;
    }

    /// <summary>
    /// The casts only reinterpret addresses and check nothing, so both objects must really begin
    /// with a CUserEnumeratedNumbers layout, or pwc will read and write the wrong bytes.
    /// </summary>
    internal static unsafe CXFMR2SuggestedIECTemperatureValues* lmh(CXFMR2SuggestedIECTemperatureValues * self, CXFMR2SuggestedIECTemperatureValues * source)
    {
        // Copies through the CUserEnumeratedNumbers base with pwc, the routine used for number
        // lists, and returns self for chaining.
        pwc((CUserEnumeratedNumbers *)self, (CUserEnumeratedNumbers *)source);
        return self;
    }

    /// <summary>
    /// Number-list copy like lmh: pwc receives both pointers as CUserEnumeratedNumbers*, and the
    /// destination pointer is handed back for chaining.
    /// </summary>
    internal static unsafe CXFMR2SuggestedInsulationLevels* lmm(CXFMR2SuggestedInsulationLevels * self, CXFMR2SuggestedInsulationLevels * source)
    {
        pwc((CUserEnumeratedNumbers *)self, (CUserEnumeratedNumbers *)source);
        return self;
    }

    internal static unsafe CXFMR2SuggestedTypeValues* lmr(CXFMR2SuggestedTypeValues * self, CXFMR2SuggestedTypeValues * source)
    {
        // Copies through the CUserEnumeratedProperty base with pvz and returns self for chaining.
        pvz((CUserEnumeratedProperty *)self, (CUserEnumeratedProperty *)source);
        return self;
    }

    /// <summary>
    /// Goes through pvz, as lmr does, rather than pwm. The cast alone picks the routine, so
    /// changing the cast type would change which copy runs.
    /// </summary>
    internal static unsafe CXFMR2SuggestedClassValues* lmw(CXFMR2SuggestedClassValues * self, CXFMR2SuggestedClassValues * source)
    {
        pvz((CUserEnumeratedProperty *)self, (CUserEnumeratedProperty *)source);
        return self;
    }

    /// <summary>
    /// Same pvz copy as lmw, applied to CXFMR3SuggestedClassValues; self is returned after pvz
    /// finishes.
    /// </summary>
    internal static unsafe CXFMR3SuggestedClassValues* lnb(CXFMR3SuggestedClassValues * self, CXFMR3SuggestedClassValues * source)
    {
        pvz((CUserEnumeratedProperty *)self, (CUserEnumeratedProperty *)source);
        return self;
    }

    /// <summary>
    /// Copies through pwm and the CEnumeratedProperty base, then returns self.
    /// </summary>
    internal static unsafe CMotorStatusValues* lng(CMotorStatusValues * self, CMotorStatusValues * source)
    {
        pwm((CEnumeratedProperty *)self, (CEnumeratedProperty *)source);
        return self;
    }

    /// <summary>
    /// Stores the selection as a raw int at byte offset 4 of self, leaving bytes 0 to 3 and
    /// everything after byte 7 untouched. Nothing checks the value, so negative or out-of-list
    /// numbers are written as given; for example theSelection = 2 leaves the four bytes at self + 4
    /// holding 2. self must point at a live object, because the write dereferences it without any
    /// null test.
    /// </summary>
    internal static unsafe void lnn(CMotorPhaseConnectionValues * self, int theSelection)
    {
        *(int *)((byte *)self + 4) = theSelection;
    }

    /// <summary>
    /// Overload of the setter above, picked by the second parameter type. It copies a whole value
    /// through the CEnumeratedProperty base and returns self so assignments can chain.
    /// </summary>
    internal static unsafe CMotorPhaseConnectionValues* lnn(CMotorPhaseConnectionValues * self, CMotorPhaseConnectionValues * source)
    {
        pwm((CEnumeratedProperty *)self, (CEnumeratedProperty *)source);
        return self;
    }

    /// <summary>
    /// Same raw write as lnn: the four bytes at self + 4 take theSelection and no other byte of
    /// self changes, so lnt(self, 0) stores 0 there whatever was there before.
    /// </summary>
    internal static unsafe void lnt(CMotorPhaseABConnectionValues * self, int theSelection)
    {
        *(int *)((byte *)self + 4) = theSelection;
    }

    /// <summary>
    /// C# picks this overload when the second argument is a CMotorPhaseABConnectionValues* instead
    /// of an int; it passes both pointers to pwm and returns self.
    /// </summary>
    internal static unsafe CMotorPhaseABConnectionValues* lnt(CMotorPhaseABConnectionValues * self, CMotorPhaseABConnectionValues * source)
    {
        pwm((CEnumeratedProperty *)self, (CEnumeratedProperty *)source);
        return self;
    }

    /// <summary>
    /// Offset-4 int write with no validation, matching lnn and lnt.
    /// </summary>
    internal static unsafe void lnz(CMotorPhaseBCConnectionValues * self, int theSelection)
    {
        *(int *)((byte *)self + 4) = theSelection;
    }

    /// <summary>
    /// Copy overload for CMotorPhaseBCConnectionValues through pwm, returning self for chaining.
    /// </summary>
    internal static unsafe CMotorPhaseBCConnectionValues* lnz(CMotorPhaseBCConnectionValues * self, CMotorPhaseBCConnectionValues * source)
    {
        pwm((CEnumeratedProperty *)self, (CEnumeratedProperty *)source);
        return self;
    }

    /// <summary>
    /// The arithmetic is done on a byte* before the cast to int*, so +4 means four bytes past the
    /// start of self, not four ints (which would be sixteen bytes).
    /// </summary>
    internal static unsafe void lof(CMotorPhaseCAConnectionValues * self, int theSelection)
    {
        *(int *)((byte *)self + 4) = theSelection;
    }

    /// <summary>
    /// Pointer copy through pwm; self is both the object changed and the value returned.
    /// </summary>
    internal static unsafe CMotorPhaseCAConnectionValues* lof(CMotorPhaseCAConnectionValues * self, CMotorPhaseCAConnectionValues * source)
    {
        pwm((CEnumeratedProperty *)self, (CEnumeratedProperty *)source);
        return self;
    }

    /// <summary>
    /// Setter with the same shape: theSelection lands four bytes into the object and nothing is
    /// returned.
    /// </summary>
    internal static unsafe void lol(CSP3WireConnectionValues * self, int theSelection)
    {
        *(int *)((byte *)self + 4) = theSelection;
    }

    /// <summary>
    /// pwm copy for CSP3WireConnectionValues, returning self.
    /// </summary>
    internal static unsafe CSP3WireConnectionValues* lol(CSP3WireConnectionValues * self, CSP3WireConnectionValues * source)
    {
        pwm((CEnumeratedProperty *)self, (CEnumeratedProperty *)source);
        return self;
    }

    /// <summary>
    /// Writes the selection at self + 4; no other state changes and nothing is returned.
    /// </summary>
    internal static unsafe void loq(CLineToGroundConnection * self, int theSelection)
    {
        *(int *)((byte *)self + 4) = theSelection;
    }

    /// <summary>
    /// Copy overload through pwm; the return value is always the destination, never source.
    /// </summary>
    internal static unsafe CLineToGroundConnection* loq(CLineToGroundConnection * self, CLineToGroundConnection * source)
    {
        pwm((CEnumeratedProperty *)self, (CEnumeratedProperty *)source);
        return self;
    }

    /// <summary>
    /// pwm copy with the usual CEnumeratedProperty casts; returns self so it can be chained.
    /// </summary>
    internal static unsafe CNumberOfPhaseValues* lov(CNumberOfPhaseValues * self, CNumberOfPhaseValues * source)
    {
        pwm((CEnumeratedProperty *)self, (CEnumeratedProperty *)source);
        return self;
    }

    /// <summary>
    /// Offset-4 setter for CMOVStatusValues; any int value is accepted as is.
    /// </summary>
    internal static unsafe void lpa(CMOVStatusValues * self, int theSelection)
    {
        *(int *)((byte *)self + 4) = theSelection;
    }

    /// <summary>
    /// Copies from source via pwm and returns self.
    /// </summary>
    internal static unsafe CMOVStatusValues* lpa(CMOVStatusValues * self, CMOVStatusValues * source)
    {
        pwm((CEnumeratedProperty *)self, (CEnumeratedProperty *)source);
        return self;
    }

    /// <summary>
    /// Writes theSelection into the int at self + 4; the previous value there is overwritten
    /// without being read.
    /// </summary>
    internal static unsafe void lpf(CPDStatusValues * self, int theSelection)
    {
        *(int *)((byte *)self + 4) = theSelection;
    }

    /// <summary>
    /// pwm copy for CPDStatusValues; returns self.
    /// </summary>
    internal static unsafe CPDStatusValues* lpf(CPDStatusValues * self, CPDStatusValues * source)
    {
        pwm((CEnumeratedProperty *)self, (CEnumeratedProperty *)source);
        return self;
    }

    /// <summary>
    /// Same offset-4 setter shape, here for CDoubleSwitchStatusValues.
    /// </summary>
    internal static unsafe void lpk(CDoubleSwitchStatusValues * self, int theSelection)
    {
        *(int *)((byte *)self + 4) = theSelection;
    }

    /// <summary>
    /// Copy overload chosen by the pointer argument; delegates to pwm and returns self.
    /// </summary>
    internal static unsafe CDoubleSwitchStatusValues* lpk(CDoubleSwitchStatusValues * self, CDoubleSwitchStatusValues * source)
    {
        pwm((CEnumeratedProperty *)self, (CEnumeratedProperty *)source);
        return self;
    }

    /// <summary>
    /// Stores theSelection four bytes into self; with theSelection = -1 the int there simply
    /// becomes -1.
    /// </summary>
    internal static unsafe void lpp(CSourceStatusValues * self, int theSelection)
    {
        *(int *)((byte *)self + 4) = theSelection;
    }

    /// <summary>
    /// pwm copy for CSourceStatusValues, returning self for chaining.
    /// </summary>
    internal static unsafe CSourceStatusValues* lpp(CSourceStatusValues * self, CSourceStatusValues * source)
    {
        pwm((CEnumeratedProperty *)self, (CEnumeratedProperty *)source);
        return self;
    }

    /// <summary>
    /// Offset-4 setter for CGroundSwitchStatusValues; self must be non-null and point at a live
    /// object.
    /// </summary>
    internal static unsafe void lpu(CGroundSwitchStatusValues * self, int theSelection)
    {
        *(int *)((byte *)self + 4) = theSelection;
    }

    /// <summary>
    /// Delegates to pwm through the CEnumeratedProperty casts and returns self.
    /// </summary>
    internal static unsafe CGroundSwitchStatusValues* lpu(CGroundSwitchStatusValues * self, CGroundSwitchStatusValues * source)
    {
        pwm((CEnumeratedProperty *)self, (CEnumeratedProperty *)source);
        return self;
    }

    internal static unsafe CCableRCDGroundBS7671_17OperatingCurrentValues* lry(CCableRCDGroundBS7671_17OperatingCurrentValues * self, CCableRCDGroundBS7671_17OperatingCurrentValues * source)
    {
        // Number-list copy through pwc. It returns self, so a chained assignment sees the updated
        // destination.
        pwc((CUserEnumeratedNumbers *)self, (CUserEnumeratedNumbers *)source);
        return self;
    }

    /// <summary>
    /// Always returns 0; self is never read.
    /// </summary>
    internal static unsafe int lsd(CBritishStandards * self)
    {
        return 0;
    }

    /// <summary>
    /// Cleanup runs first through lsi, and memory is freed only when bit 0 of deleteFlags is set. With the
    /// bit clear, the storage stays with whoever owns it, such as an enclosing object, and only
    /// cleanup happens. Other bits of deleteFlags are ignored. When the bit was set, the returned pointer
    /// refers to freed memory and must not be dereferenced.
    /// </summary>
    internal static unsafe void* lsj(CBritishSCDeviceRating * self, uint deleteFlags)
    {
        lsi(self);
        if ((deleteFlags & 1) != 0)
        {
            delete((void *)self);
        }
        // The same address comes back on both paths, so the result alone does not tell a caller
        // whether delete ran.
        return (void *)self;
    }

    /// <summary>
    /// Always returns 0; self is never read.
    /// </summary>
    internal static unsafe int ltd(CCableNoOfTraysOptions * self)
    {
        return 0;
    }

    /// <summary>
    /// Returns self unchanged: source is never read and no call is made, so every field of self
    /// keeps the value it had before the call.
    /// </summary>
    internal static unsafe CNEC436P6FullLoadCurrent* lur(CNEC436P6FullLoadCurrent * self, CNEC436P6FullLoadCurrent * source)
    {
        return self;
    }

    /// <summary>
    /// pwm copy through the CEnumeratedProperty base; returns self.
    /// </summary>
    internal static unsafe CFireBarrierMaterial* luu(CFireBarrierMaterial * self, CFireBarrierMaterial * source)
    {
        pwm((CEnumeratedProperty *)self, (CEnumeratedProperty *)source);
        return self;
    }

    /// <summary>
    /// Always returns 0; self is never read.
    /// </summary>
    internal static unsafe int lva(CConfigurationValues * self)
    {
        return 0;
    }

    /// <summary>
    /// Same rule as lsj: luz cleans up, then the object is deleted only if bit 0 of deleteFlags is set.
    /// Cleanup must come first, because after delete nothing in self may be touched.
    /// </summary>
    internal static unsafe void* lvb(CConfigurationValues * self, uint deleteFlags)
    {
        luz(self);
        if ((deleteFlags & 1) != 0)
        {
            delete((void *)self);
        }
        return (void *)self;
    }

    /// <summary>
    /// Cleanup-then-maybe-free pattern with lvf as the cleanup step. With deleteFlags = 3, 3 &amp;
    /// 1 is 1, so the object is deleted after lvf; with deleteFlags = 2, 2 &amp; 1 is 0, so only
    /// lvf runs.
    /// </summary>
    internal static unsafe void* lvg(CSuggestedFireProtectionThicknessValues * self, uint deleteFlags)
    {
        lvf(self);
        if ((deleteFlags & 1) != 0)
        {
            delete((void *)self);
        }
        return (void *)self;
    }

    /// <summary>
    /// lvk does the cleanup and has to run while self is still valid; delete follows only when
    /// deleteFlags is odd, which is the same test as bit 0 being set.
    /// </summary>
    internal static unsafe void* lvl(CHVBRAnsiConstPortingT * self, uint deleteFlags)
    {
        lvk(self);
        if ((deleteFlags & 1) != 0)
        {
            delete((void *)self);
        }
        return (void *)self;
    }

    /// <summary>
    /// Same two-step teardown with lvp as the cleanup; deleteFlags = 0 runs lvp and leaves the
    /// storage in place.
    /// </summary>
    internal static unsafe void* lvq(CHVBRSuggestedAnsiRatedIntValues * self, uint deleteFlags)
    {
        lvp(self);
        if ((deleteFlags & 1) != 0)
        {
            delete((void *)self);
        }
        return (void *)self;
    }

    /// <summary>
    /// lvu cleans up first; a flags value such as 1 or 5 then frees self, because bit 0 is the only
    /// bit tested.
    /// </summary>
    internal static unsafe void* lvv(CHVBRSuggestedAnsiMaxIntValues * self, uint deleteFlags)
    {
        lvu(self);
        if ((deleteFlags & 1) != 0)
        {
            delete((void *)self);
        }
        return (void *)self;
    }

    /// <summary>
    /// Teardown with lvz as the cleanup call, followed by delete when bit 0 of deleteFlags is set;
    /// the pointer is returned either way.
    /// </summary>
    internal static unsafe void* lwa(CHVBRSuggestedAnsiRMSClosingLatchingValues * self, uint deleteFlags)
    {
        lvz(self);
        if ((deleteFlags & 1) != 0)
        {
            delete((void *)self);
        }
        return (void *)self;
    }

    /// <summary>
    /// lwe cleans up, and deletion depends only on deleteFlags &amp; 1, so 0xFFFFFFFE keeps the
    /// storage while 0xFFFFFFFF frees it.
    /// </summary>
    internal static unsafe void* lwf(CHVBRSuggestedAnsiCrestClosingLatchingValues * self, uint deleteFlags)
    {
        lwe(self);
        if ((deleteFlags & 1) != 0)
        {
            delete((void *)self);
        }
        return (void *)self;
    }

    /// <summary>
    /// Returns a pointer into the object itself, not a copy, so writes through it change the same
    /// int that lzh copies. The pointer is usable only while self is alive.
    /// </summary>
    internal static unsafe int* lzg(CConduitSize * self)
    {
        return (int *)((byte *)self + 60);
    }

    /// <summary>
    /// Copies the CUserEnumeratedNumbers part through pwc, then separately copies the int at byte
    /// offset 60, the same int whose address lzg hands out.
    /// </summary>
    internal static unsafe CConduitSize* lzh(CConduitSize * self, CConduitSize * source)
    {
        // Because the offset-60 copy comes after pwc, that int ends equal to source's value
        // whatever pwc does; with the order swapped, any write pwc made to those bytes would win.
        pwc((CUserEnumeratedNumbers *)self, (CUserEnumeratedNumbers *)source);
        *(int *)((byte *)self + 60) = *(int *)((byte *)source + 60);
        return self;
    }

    /// <summary>
    /// Enum copy through pwm for CConduitSizeUnit; returns self.
    /// </summary>
    internal static unsafe CConduitSizeUnit* lzm(CConduitSizeUnit * self, CConduitSizeUnit * source)
    {
        pwm((CEnumeratedProperty *)self, (CEnumeratedProperty *)source);
        return self;
    }

    /// <summary>
    /// Always returns 1; self is never read.
    /// </summary>
    internal static unsafe int lzs(CBracingSymmRMSValues * self)
    {
        return 1;
    }

    /// <summary>
    /// lzr cleans up first, then bit 0 of deleteFlags decides whether the memory is freed; the
    /// pointer is returned in both cases.
    /// </summary>
    internal static unsafe void* lzt(CBracingSymmRMSValues * self, uint deleteFlags)
    {
        lzr(self);
        if ((deleteFlags & 1) != 0)
        {
            delete((void *)self);
        }
        return (void *)self;
    }

    /// <summary>
    /// Always returns 1; self is never read.
    /// </summary>
    internal static unsafe int lzy(CBracingASymmRMSValues * self)
    {
        return 1;
    }

    /// <summary>
    /// Same teardown with lzx as the cleanup: deleteFlags = 1 frees the object after lzx, while
    /// deleteFlags = 0 does not.
    /// </summary>
    internal static unsafe void* lzz(CBracingASymmRMSValues * self, uint deleteFlags)
    {
        lzx(self);
        if ((deleteFlags & 1) != 0)
        {
            delete((void *)self);
        }
        return (void *)self;
    }

    /// <summary>
    /// Enum copy via pwm; like the copies after it, it returns self so assignments can chain.
    /// </summary>
    internal static unsafe TSMachineType* mht(TSMachineType * self, TSMachineType * source)
    {
        pwm((CEnumeratedProperty *)self, (CEnumeratedProperty *)source);
        return self;
    }

    /// <summary>
    /// pwm copy for TSDeviceType; source is only passed on and is not written here.
    /// </summary>
    internal static unsafe TSDeviceType* mhz(TSDeviceType * self, TSDeviceType * source)
    {
        pwm((CEnumeratedProperty *)self, (CEnumeratedProperty *)source);
        return self;
    }

    /// <summary>
    /// Same pwm copy for TDLFDeviceType, returning the destination pointer.
    /// </summary>
    internal static unsafe TDLFDeviceType* mif(TDLFDeviceType * self, TDLFDeviceType * source)
    {
        pwm((CEnumeratedProperty *)self, (CEnumeratedProperty *)source);
        return self;
    }

    /// <summary>
    /// pwm copy through the CEnumeratedProperty casts; returns self.
    /// </summary>
    internal static unsafe TractionDeviceType* mil(TractionDeviceType * self, TractionDeviceType * source)
    {
        pwm((CEnumeratedProperty *)self, (CEnumeratedProperty *)source);
        return self;
    }

    /// <summary>
    /// Copies an HABranchType through pwm and returns self.
    /// </summary>
    internal static unsafe HABranchType* mir(HABranchType * self, HABranchType * source)
    {
        pwm((CEnumeratedProperty *)self, (CEnumeratedProperty *)source);
        return self;
    }

    /// <summary>
    /// pwm copy for OCRTripDeviceType; returns self for chaining.
    /// </summary>
    internal static unsafe OCRTripDeviceType* mix(OCRTripDeviceType * self, OCRTripDeviceType * source)
    {
        pwm((CEnumeratedProperty *)self, (CEnumeratedProperty *)source);
        return self;
    }

    /// <summary>
    /// pwm copy for CHFType; the casts assume both objects start with the CEnumeratedProperty
    /// layout.
    /// </summary>
    internal static unsafe CHFType* mji(CHFType * self, CHFType * source)
    {
        pwm((CEnumeratedProperty *)self, (CEnumeratedProperty *)source);
        return self;
    }

    /// <summary>
    /// Number-list copy via pwc with CUserEnumeratedNumbers casts; returns self.
    /// </summary>
    internal static unsafe CVTHDLimit* mjx(CVTHDLimit * self, CVTHDLimit * source)
    {
        pwc((CUserEnumeratedNumbers *)self, (CUserEnumeratedNumbers *)source);
        return self;
    }

    /// <summary>
    /// Same pwc copy for CVIHDLimit, returning self.
    /// </summary>
    internal static unsafe CVIHDLimit* mkc(CVIHDLimit * self, CVIHDLimit * source)
    {
        pwc((CUserEnumeratedNumbers *)self, (CUserEnumeratedNumbers *)source);
        return self;
    }

    /// <summary>
    /// pwm copy for HADeviceType; returns self.
    /// </summary>
    internal static unsafe HADeviceType* mkm(HADeviceType * self, HADeviceType * source)
    {
        pwm((CEnumeratedProperty *)self, (CEnumeratedProperty *)source);
        return self;
    }

    /// <summary>
    /// pwm copy for RADeviceType; returns self.
    /// </summary>
    internal static unsafe RADeviceType* mks(RADeviceType * self, RADeviceType * source)
    {
        pwm((CEnumeratedProperty *)self, (CEnumeratedProperty *)source);
        return self;
    }

    /// <summary>
    /// Number-list copy through pwc for HAFactor; returns self.
    /// </summary>
    internal static unsafe HAFactor* mkx(HAFactor * self, HAFactor * source)
    {
        pwc((CUserEnumeratedNumbers *)self, (CUserEnumeratedNumbers *)source);
        return self;
    }

    /// <summary>
    /// pwc copy for CKFactor, returning the destination.
    /// </summary>
    internal static unsafe CKFactor* mlc(CKFactor * self, CKFactor * source)
    {
        pwc((CUserEnumeratedNumbers *)self, (CUserEnumeratedNumbers *)source);
        return self;
    }

    /// <summary>
    /// pwm copy for BSDeviceType; returns self.
    /// </summary>
    internal static unsafe BSDeviceType* mlm(BSDeviceType * self, BSDeviceType * source)
    {
        pwm((CEnumeratedProperty *)self, (CEnumeratedProperty *)source);
        return self;
    }

    /// <summary>
    /// pwm copy for RAPlotDeviceType; returns self.
    /// </summary>
    internal static unsafe RAPlotDeviceType* mls(RAPlotDeviceType * self, RAPlotDeviceType * source)
    {
        pwm((CEnumeratedProperty *)self, (CEnumeratedProperty *)source);
        return self;
    }

    /// <summary>
    /// Offset-4 setter for CPhaseValues; the value is stored unchecked and nothing is returned.
    /// </summary>
    internal static unsafe void mlx(CPhaseValues * self, int theSelection)
    {
        *(int *)((byte *)self + 4) = theSelection;
    }

    /// <summary>
    /// Copy overload chosen by the pointer argument; it runs pwm and returns self.
    /// </summary>
    internal static unsafe CPhaseValues* mlx(CPhaseValues * self, CPhaseValues * source)
    {
        pwm((CEnumeratedProperty *)self, (CEnumeratedProperty *)source);
        return self;
    }

    /// <summary>
    /// Writes theSelection at self + 4 for CSourcePhaseValues.
    /// </summary>
    internal static unsafe void mmc(CSourcePhaseValues * self, int theSelection)
    {
        *(int *)((byte *)self + 4) = theSelection;
    }

    /// <summary>
    /// pwm copy, returning self for chaining.
    /// </summary>
    internal static unsafe CSourcePhaseValues* mmc(CSourcePhaseValues * self, CSourcePhaseValues * source)
    {
        pwm((CEnumeratedProperty *)self, (CEnumeratedProperty *)source);
        return self;
    }

    /// <summary>
    /// Offset-4 setter for CSpecifiedSinglePhaseValues; any int is accepted.
    /// </summary>
    internal static unsafe void mmh(CSpecifiedSinglePhaseValues * self, int theSelection)
    {
        *(int *)((byte *)self + 4) = theSelection;
    }

    /// <summary>
    /// pwm copy for CSpecifiedSinglePhaseValues; returns self.
    /// </summary>
    internal static unsafe CSpecifiedSinglePhaseValues* mmh(CSpecifiedSinglePhaseValues * self, CSpecifiedSinglePhaseValues * source)
    {
        pwm((CEnumeratedProperty *)self, (CEnumeratedProperty *)source);
        return self;
    }

    /// <summary>
    /// Stores the selection four bytes into CDeviceActionValues, with no range check.
    /// </summary>
    internal static unsafe void mmm(CDeviceActionValues * self, int theSelection)
    {
        *(int *)((byte *)self + 4) = theSelection;
    }

    /// <summary>
    /// pwm copy overload; returns self.
    /// </summary>
    internal static unsafe CDeviceActionValues* mmm(CDeviceActionValues * self, CDeviceActionValues * source)
    {
        pwm((CEnumeratedProperty *)self, (CEnumeratedProperty *)source);
        return self;
    }

    /// <summary>
    /// Offset-4 setter for CRelayDirectionValues, shaped like the others.
    /// </summary>
    internal static unsafe void mms(CRelayDirectionValues * self, int theSelection)
    {
        *(int *)((byte *)self + 4) = theSelection;
    }

    /// <summary>
    /// Unlike the setter pairs above, this copy goes through pvn with CTranslatableEnumProperty
    /// casts, so both objects must begin with that layout rather than CEnumeratedProperty.
    /// </summary>
    internal static unsafe CRelayDirectionValues* mms(CRelayDirectionValues * self, CRelayDirectionValues * source)
    {
        pvn((CTranslatableEnumProperty *)self, (CTranslatableEnumProperty *)source);
        return self;
    }

    /// <summary>
    /// Offset-4 setter for CRelayPolarValues.
    /// </summary>
    internal static unsafe void mmy(CRelayPolarValues * self, int theSelection)
    {
        *(int *)((byte *)self + 4) = theSelection;
    }

    /// <summary>
    /// Copies through pvn and the CTranslatableEnumProperty base, as mms does, and returns self.
    /// </summary>
    internal static unsafe CRelayPolarValues* mmy(CRelayPolarValues * self, CRelayPolarValues * source)
    {
        pvn((CTranslatableEnumProperty *)self, (CTranslatableEnumProperty *)source);
        return self;
    }

    /// <summary>
    /// Unlike the other copies, this one returns nothing, so it cannot be chained. self is updated in
    /// place through the CUserEnumeratedProperty base.
    /// </summary>
    internal static unsafe void mnc(CPanelMounting * self, CPanelMounting * theValue)
    {
        pvz((CUserEnumeratedProperty *)self, (CUserEnumeratedProperty *)theValue);
    }

    /// <summary>
    /// Copies theValue into self through pvz and returns nothing, like mnc; a caller that wants the
    /// result keeps using self.
    /// </summary>
    internal static unsafe void mnh(CPanelFeed * self, CPanelFeed * theValue)
    {
        pvz((CUserEnumeratedProperty *)self, (CUserEnumeratedProperty *)theValue);
    }

    /// <summary>
    /// Void pvz copy for CPanelEnclosure; self is changed in place.
    /// </summary>
    internal static unsafe void mnm(CPanelEnclosure * self, CPanelEnclosure * theValue)
    {
        pvz((CUserEnumeratedProperty *)self, (CUserEnumeratedProperty *)theValue);
    }

    /// <summary>
    /// Void pvz copy for CPanelEnclosureIEC, following the same rule as mnc.
    /// </summary>
    internal static unsafe void mnr(CPanelEnclosureIEC * self, CPanelEnclosureIEC * theValue)
    {
        pvz((CUserEnumeratedProperty *)self, (CUserEnumeratedProperty *)theValue);
    }

    /// <summary>
    /// Offset-4 setter for CXFMR2CoreTypeValues.
    /// </summary>
    internal static unsafe void mof(CXFMR2CoreTypeValues * self, int theSelection)
    {
        *(int *)((byte *)self + 4) = theSelection;
    }

    /// <summary>
    /// pwm copy; returns self.
    /// </summary>
    internal static unsafe CXFMR2CoreTypeValues* mof(CXFMR2CoreTypeValues * self, CXFMR2CoreTypeValues * source)
    {
        pwm((CEnumeratedProperty *)self, (CEnumeratedProperty *)source);
        return self;
    }

    /// <summary>
    /// Offset-4 setter for CXFMR3CoreTypeValues; the value is not validated.
    /// </summary>
    internal static unsafe void mok(CXFMR3CoreTypeValues * self, int theSelection)
    {
        *(int *)((byte *)self + 4) = theSelection;
    }

    /// <summary>
    /// pwm copy for CXFMR3CoreTypeValues; returns self.
    /// </summary>
    internal static unsafe CXFMR3CoreTypeValues* mok(CXFMR3CoreTypeValues * self, CXFMR3CoreTypeValues * source)
    {
        pwm((CEnumeratedProperty *)self, (CEnumeratedProperty *)source);
        return self;
    }

    /// <summary>
    /// Writes theSelection at self + 4 for CXFMR2TypeValues.
    /// </summary>
    internal static unsafe void mop(CXFMR2TypeValues * self, int theSelection)
    {
        *(int *)((byte *)self + 4) = theSelection;
    }

    /// <summary>
    /// pwm copy for CXFMR2TypeValues, returning self.
    /// </summary>
    internal static unsafe CXFMR2TypeValues* mop(CXFMR2TypeValues * self, CXFMR2TypeValues * source)
    {
        pwm((CEnumeratedProperty *)self, (CEnumeratedProperty *)source);
        return self;
    }

    /// <summary>
    /// Offset-4 setter; the same byte offset as every setter here, even though this type's copy
    /// uses a different base.
    /// </summary>
    internal static unsafe void mou(CXFMR2SubTypeValues * self, int theSelection)
    {
        *(int *)((byte *)self + 4) = theSelection;
    }

    /// <summary>
    /// This copy takes the pvz route through CUserEnumeratedProperty, not pwm, so the setter above
    /// and this copy work through different base views of the same object.
    /// </summary>
    internal static unsafe CXFMR2SubTypeValues* mou(CXFMR2SubTypeValues * self, CXFMR2SubTypeValues * source)
    {
        pvz((CUserEnumeratedProperty *)self, (CUserEnumeratedProperty *)source);
        return self;
    }

    /// <summary>
    /// Offset-4 setter for CFuseSpeedValues; any int is stored as given.
    /// </summary>
    internal static unsafe void moz(CFuseSpeedValues * self, int theSelection)
    {
        *(int *)((byte *)self + 4) = theSelection;
    }

    /// <summary>
    /// pvz copy through the CUserEnumeratedProperty base; returns self.
    /// </summary>
    internal static unsafe CFuseSpeedValues* moz(CFuseSpeedValues * self, CFuseSpeedValues * source)
    {
        pvz((CUserEnumeratedProperty *)self, (CUserEnumeratedProperty *)source);
        return self;
    }

    /// <summary>
    /// Offset-4 setter for CFuseTypeValues.
    /// </summary>
    internal static unsafe void mpe(CFuseTypeValues * self, int theSelection)
    {
        *(int *)((byte *)self + 4) = theSelection;
    }

    /// <summary>
    /// pvz copy; returns self for chaining.
    /// </summary>
    internal static unsafe CFuseTypeValues* mpe(CFuseTypeValues * self, CFuseTypeValues * source)
    {
        pvz((CUserEnumeratedProperty *)self, (CUserEnumeratedProperty *)source);
        return self;
    }

    /// <summary>
    /// Writes theSelection four bytes into CLVFuseClassValues.
    /// </summary>
    internal static unsafe void mpj(CLVFuseClassValues * self, int theSelection)
    {
        *(int *)((byte *)self + 4) = theSelection;
    }

    /// <summary>
    /// pvz copy for CLVFuseClassValues; returns self.
    /// </summary>
    internal static unsafe CLVFuseClassValues* mpj(CLVFuseClassValues * self, CLVFuseClassValues * source)
    {
        pvz((CUserEnumeratedProperty *)self, (CUserEnumeratedProperty *)source);
        return self;
    }

    /// <summary>
    /// Offset-4 setter for CMVFuseClassValues.
    /// </summary>
    internal static unsafe void mpo(CMVFuseClassValues * self, int theSelection)
    {
        *(int *)((byte *)self + 4) = theSelection;
    }

    /// <summary>
    /// pvz copy, returning self.
    /// </summary>
    internal static unsafe CMVFuseClassValues* mpo(CMVFuseClassValues * self, CMVFuseClassValues * source)
    {
        pvz((CUserEnumeratedProperty *)self, (CUserEnumeratedProperty *)source);
        return self;
    }

    /// <summary>
    /// Offset-4 setter for CFuseClassValues; nothing is returned.
    /// </summary>
    internal static unsafe void mpt(CFuseClassValues * self, int theSelection)
    {
        *(int *)((byte *)self + 4) = theSelection;
    }

    /// <summary>
    /// pvz copy for CFuseClassValues; returns self.
    /// </summary>
    internal static unsafe CFuseClassValues* mpt(CFuseClassValues * self, CFuseClassValues * source)
    {
        pvz((CUserEnumeratedProperty *)self, (CUserEnumeratedProperty *)source);
        return self;
    }

    /// <summary>
    /// Offset-4 setter for CFuseAppValues.
    /// </summary>
    internal static unsafe void mpy(CFuseAppValues * self, int theSelection)
    {
        *(int *)((byte *)self + 4) = theSelection;
    }

    /// <summary>
    /// pvz copy; returns self.
    /// </summary>
    internal static unsafe CFuseAppValues* mpy(CFuseAppValues * self, CFuseAppValues * source)
    {
        pvz((CUserEnumeratedProperty *)self, (CUserEnumeratedProperty *)source);
        return self;
    }

    /// <summary>
    /// Offset-4 setter for CFuseConstructionValues; the value is written unchecked.
    /// </summary>
    internal static unsafe void mqd(CFuseConstructionValues * self, int theSelection)
    {
        *(int *)((byte *)self + 4) = theSelection;
    }

    /// <summary>
    /// pvz copy for CFuseConstructionValues; returns self.
    /// </summary>
    internal static unsafe CFuseConstructionValues* mqd(CFuseConstructionValues * self, CFuseConstructionValues * source)
    {
        pvz((CUserEnumeratedProperty *)self, (CUserEnumeratedProperty *)source);
        return self;
    }

    /// <summary>
    /// Number-list copy through pwc. It returns self for chaining.
    /// </summary>
    internal static unsafe CFuseSuggestedVoltageValues* mqi(CFuseSuggestedVoltageValues * self, CFuseSuggestedVoltageValues * source)
    {
        pwc((CUserEnumeratedNumbers *)self, (CUserEnumeratedNumbers *)source);
        return self;
    }

    /// <summary>
    /// Number-list copy via pwc for CInrushMultiplierEnumValues; returns self.
    /// </summary>
    internal static unsafe CInrushMultiplierEnumValues* mqn(CInrushMultiplierEnumValues * self, CInrushMultiplierEnumValues * source)
    {
        pwc((CUserEnumeratedNumbers *)self, (CUserEnumeratedNumbers *)source);
        return self;
    }

    /// <summary>
    /// pwm copy for CHarmonicPulseNum, even though the values are numeric, because the cast picks
    /// the CEnumeratedProperty route.
    /// </summary>
    internal static unsafe CHarmonicPulseNum* mqw(CHarmonicPulseNum * self, CHarmonicPulseNum * source)
    {
        pwm((CEnumeratedProperty *)self, (CEnumeratedProperty *)source);
        return self;
    }

    /// <summary>
    /// pwm copy for CInverterCtrlType; returns self.
    /// </summary>
    internal static unsafe CInverterCtrlType* mrb(CInverterCtrlType * self, CInverterCtrlType * source)
    {
        pwm((CEnumeratedProperty *)self, (CEnumeratedProperty *)source);
        return self;
    }

    /// <summary>
    /// pwm copy for CStartingCtrlType; returns self.
    /// </summary>
    internal static unsafe CStartingCtrlType* mrg(CStartingCtrlType * self, CStartingCtrlType * source)
    {
        pwm((CEnumeratedProperty *)self, (CEnumeratedProperty *)source);
        return self;
    }

    /// <summary>
    /// pwc number-list copy; returns self.
    /// </summary>
    internal static unsafe CContactorInterrupingValues* mrl(CContactorInterrupingValues * self, CContactorInterrupingValues * source)
    {
        pwc((CUserEnumeratedNumbers *)self, (CUserEnumeratedNumbers *)source);
        return self;
    }

    /// <summary>
    /// pwc copy for CContactorDropoutTimeValues; returns self.
    /// </summary>
    internal static unsafe CContactorDropoutTimeValues* mrq(CContactorDropoutTimeValues * self, CContactorDropoutTimeValues * source)
    {
        pwc((CUserEnumeratedNumbers *)self, (CUserEnumeratedNumbers *)source);
        return self;
    }

    /// <summary>
    /// Copies through pvz, the CUserEnumeratedProperty base, and returns self.
    /// </summary>
    internal static unsafe CCSDDeviceTypeNames* mrv(CCSDDeviceTypeNames * self, CCSDDeviceTypeNames * source)
    {
        pvz((CUserEnumeratedProperty *)self, (CUserEnumeratedProperty *)source);
        return self;
    }

    /// <summary>
    /// pwc number-list copy for CProtectMultiplierNums; returns self.
    /// </summary>
    internal static unsafe CProtectMultiplierNums* msa(CProtectMultiplierNums * self, CProtectMultiplierNums * source)
    {
        pwc((CUserEnumeratedNumbers *)self, (CUserEnumeratedNumbers *)source);
        return self;
    }

    /// <summary>
    /// Offset-4 setter for CCSDSolenoidDuty; no null or range check.
    /// </summary>
    internal static unsafe void msf(CCSDSolenoidDuty * self, int theSelection)
    {
        *(int *)((byte *)self + 4) = theSelection;
    }

    /// <summary>
    /// pvz copy for CCSDSolenoidDuty, returning self.
    /// </summary>
    internal static unsafe CCSDSolenoidDuty* msf(CCSDSolenoidDuty * self, CCSDSolenoidDuty * source)
    {
        pvz((CUserEnumeratedProperty *)self, (CUserEnumeratedProperty *)source);
        return self;
    }

    /// <summary>
    /// pwm copy for CADeviceType; returns self.
    /// </summary>
    internal static unsafe CADeviceType* msm(CADeviceType * self, CADeviceType * source)
    {
        pwm((CEnumeratedProperty *)self, (CEnumeratedProperty *)source);
        return self;
    }

    /// <summary>
    /// pwm copy for SFDeviceType; returns self.
    /// </summary>
    internal static unsafe SFDeviceType* mss(SFDeviceType * self, SFDeviceType * source)
    {
        pwm((CEnumeratedProperty *)self, (CEnumeratedProperty *)source);
        return self;
    }

    /// <summary>
    /// pwc copy for the recloser ANSI voltage list; returns self.
    /// </summary>
    internal static unsafe CRecloserSuggestedANSIVoltageValues* msx(CRecloserSuggestedANSIVoltageValues * self, CRecloserSuggestedANSIVoltageValues * source)
    {
        pwc((CUserEnumeratedNumbers *)self, (CUserEnumeratedNumbers *)source);
        return self;
    }

    /// <summary>
    /// pwc copy for the IEC voltage list; returns self.
    /// </summary>
    internal static unsafe CRecloserSuggestedIECVoltageValues* mtc(CRecloserSuggestedIECVoltageValues * self, CRecloserSuggestedIECVoltageValues * source)
    {
        pwc((CUserEnumeratedNumbers *)self, (CUserEnumeratedNumbers *)source);
        return self;
    }

    /// <summary>
    /// pwc copy; returns self for chaining.
    /// </summary>
    internal static unsafe CRecloserSuggestedANSICurrentValues* mth(CRecloserSuggestedANSICurrentValues * self, CRecloserSuggestedANSICurrentValues * source)
    {
        pwc((CUserEnumeratedNumbers *)self, (CUserEnumeratedNumbers *)source);
        return self;
    }

    /// <summary>
    /// pwc copy for CRecloserSuggestedIECCurrentValues; returns self.
    /// </summary>
    internal static unsafe CRecloserSuggestedIECCurrentValues* mtm(CRecloserSuggestedIECCurrentValues * self, CRecloserSuggestedIECCurrentValues * source)
    {
        pwc((CUserEnumeratedNumbers *)self, (CUserEnumeratedNumbers *)source);
        return self;
    }

    /// <summary>
    /// pwc copy; returns self.
    /// </summary>
    internal static unsafe CSuggestedANSIInterruptTimeValues* mtr(CSuggestedANSIInterruptTimeValues * self, CSuggestedANSIInterruptTimeValues * source)
    {
        pwc((CUserEnumeratedNumbers *)self, (CUserEnumeratedNumbers *)source);
        return self;
    }

    /// <summary>
    /// pwc copy for CSuggestedIECBreakTimeValues; returns self.
    /// </summary>
    internal static unsafe CSuggestedIECBreakTimeValues* mtw(CSuggestedIECBreakTimeValues * self, CSuggestedIECBreakTimeValues * source)
    {
        pwc((CUserEnumeratedNumbers *)self, (CUserEnumeratedNumbers *)source);
        return self;
    }

    /// <summary>
    /// pwc copy; returns self.
    /// </summary>
    internal static unsafe CRecloserSuggestedInterruptBreakTime* mub(CRecloserSuggestedInterruptBreakTime * self, CRecloserSuggestedInterruptBreakTime * source)
    {
        pwc((CUserEnumeratedNumbers *)self, (CUserEnumeratedNumbers *)source);
        return self;
    }

    /// <summary>
    /// pwc copy for CSuggestedIECTrValues; returns self.
    /// </summary>
    internal static unsafe CSuggestedIECTrValues* mug(CSuggestedIECTrValues * self, CSuggestedIECTrValues * source)
    {
        pwc((CUserEnumeratedNumbers *)self, (CUserEnumeratedNumbers *)source);
        return self;
    }

    /// <summary>
    /// mul cleans up first; delete runs only when deleteFlags &amp; 1 is 1, and self is returned on
    /// both paths.
    /// </summary>
    internal static unsafe void* mum(CRecloserSuggestedAnsiRMSClosingLatchingValues * self, uint deleteFlags)
    {
        mul(self);
        if ((deleteFlags & 1) != 0)
        {
            delete((void *)self);
        }
        return (void *)self;
    }

    /// <summary>
    /// pwc copy; returns self.
    /// </summary>
    internal static unsafe CRecloserSuggestedANSIInterrupingValues* muq(CRecloserSuggestedANSIInterrupingValues * self, CRecloserSuggestedANSIInterrupingValues * source)
    {
        pwc((CUserEnumeratedNumbers *)self, (CUserEnumeratedNumbers *)source);
        return self;
    }

    /// <summary>
    /// pwc copy for CRecloserSuggestedIECBreakingValues; returns self.
    /// </summary>
    internal static unsafe CRecloserSuggestedIECBreakingValues* muv(CRecloserSuggestedIECBreakingValues * self, CRecloserSuggestedIECBreakingValues * source)
    {
        pwc((CUserEnumeratedNumbers *)self, (CUserEnumeratedNumbers *)source);
        return self;
    }

    /// <summary>
    /// Teardown with mva as the cleanup, then delete when bit 0 of deleteFlags is set.
    /// </summary>
    internal static unsafe void* mvb(CRecloserSuggestedAnsiCrestClosingLatchingValues * self, uint deleteFlags)
    {
        mva(self);
        if ((deleteFlags & 1) != 0)
        {
            delete((void *)self);
        }
        return (void *)self;
    }

    /// <summary>
    /// mvf cleans up; deleteFlags = 1 then frees self, while deleteFlags = 0 keeps it.
    /// </summary>
    internal static unsafe void* mvg(CRecloserSuggestedIECMakingValues * self, uint deleteFlags)
    {
        mvf(self);
        if ((deleteFlags & 1) != 0)
        {
            delete((void *)self);
        }
        return (void *)self;
    }

    /// <summary>
    /// pwm copy for CRecloserFirstPoleToClear; returns self.
    /// </summary>
    internal static unsafe CRecloserFirstPoleToClear* mvk(CRecloserFirstPoleToClear * self, CRecloserFirstPoleToClear * source)
    {
        pwm((CEnumeratedProperty *)self, (CEnumeratedProperty *)source);
        return self;
    }

    /// <summary>
    /// pwc copy; returns self.
    /// </summary>
    internal static unsafe CRecloserSuggestedOperationValues* mvp(CRecloserSuggestedOperationValues * self, CRecloserSuggestedOperationValues * source)
    {
        pwc((CUserEnumeratedNumbers *)self, (CUserEnumeratedNumbers *)source);
        return self;
    }

    /// <summary>
    /// pwc copy for CRecloserSuggestedIntervalValues; returns self.
    /// </summary>
    internal static unsafe CRecloserSuggestedIntervalValues* mvu(CRecloserSuggestedIntervalValues * self, CRecloserSuggestedIntervalValues * source)
    {
        pwc((CUserEnumeratedNumbers *)self, (CUserEnumeratedNumbers *)source);
        return self;
    }

    /// <summary>
    /// pwc copy; returns self.
    /// </summary>
    internal static unsafe CRecloserSuggestedResetTimeValues* mvz(CRecloserSuggestedResetTimeValues * self, CRecloserSuggestedResetTimeValues * source)
    {
        pwc((CUserEnumeratedNumbers *)self, (CUserEnumeratedNumbers *)source);
        return self;
    }

    /// <summary>
    /// pwc copy for CRecloserSuggestedTripLockoutValues; returns self.
    /// </summary>
    internal static unsafe CRecloserSuggestedTripLockoutValues* mwe(CRecloserSuggestedTripLockoutValues * self, CRecloserSuggestedTripLockoutValues * source)
    {
        pwc((CUserEnumeratedNumbers *)self, (CUserEnumeratedNumbers *)source);
        return self;
    }

    /// <summary>
    /// pwm copy, not pwc, for this recloser list; returns self.
    /// </summary>
    internal static unsafe CRecloserSuggestedTccGroupValues* mwj(CRecloserSuggestedTccGroupValues * self, CRecloserSuggestedTccGroupValues * source)
    {
        pwm((CEnumeratedProperty *)self, (CEnumeratedProperty *)source);
        return self;
    }

    /// <summary>
    /// pwm copy for CStaticLoadType; returns self.
    /// </summary>
    internal static unsafe CStaticLoadType* mwu(CStaticLoadType * self, CStaticLoadType * source)
    {
        pwm((CEnumeratedProperty *)self, (CEnumeratedProperty *)source);
        return self;
    }

    /// <summary>
    /// pwm copy for CLumpLoadType; returns self.
    /// </summary>
    internal static unsafe CLumpLoadType* mxa(CLumpLoadType * self, CLumpLoadType * source)
    {
        pwm((CEnumeratedProperty *)self, (CEnumeratedProperty *)source);
        return self;
    }

    /// <summary>
    /// pwm copy for CContactorType; returns self.
    /// </summary>
    internal static unsafe CContactorType* mxg(CContactorType * self, CContactorType * source)
    {
        pwm((CEnumeratedProperty *)self, (CEnumeratedProperty *)source);
        return self;
    }

    /// <summary>
    /// pwc copy for CRecloserSuggestedTestXOverRValues; returns self.
    /// </summary>
    internal static unsafe CRecloserSuggestedTestXOverRValues* mxp(CRecloserSuggestedTestXOverRValues * self, CRecloserSuggestedTestXOverRValues * source)
    {
        pwc((CUserEnumeratedNumbers *)self, (CUserEnumeratedNumbers *)source);
        return self;
    }

    /// <summary>
    /// Enum copy through pwm. It returns self for chaining.
    /// </summary>
    internal static unsafe CBusDuctMaterial* myz(CBusDuctMaterial * self, CBusDuctMaterial * source)
    {
        pwm((CEnumeratedProperty *)self, (CEnumeratedProperty *)source);
        return self;
    }

    /// <summary>
    /// pwm copy for CBusDuctType, matching myz; returns self.
    /// </summary>
    internal static unsafe CBusDuctType* mze(CBusDuctType * self, CBusDuctType * source)
    {
        pwm((CEnumeratedProperty *)self, (CEnumeratedProperty *)source);
        return self;
    }
}
