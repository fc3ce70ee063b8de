internal partial class Module1
{
    /// <summary>
    /// Copies every field the CEnumeratedProperty base routine covers, then returns b so calls can
    /// chain. The cast decides which base copy runs, so it must match the real base of the type.
    /// </summary>
    internal static unsafe CSuggestedGroundingValues* llx(CSuggestedGroundingValues * b, CSuggestedGroundingValues * source)
    {
        pwm((CEnumeratedProperty *)b, (CEnumeratedProperty *)source);
        return b;
    }

    internal static unsafe CSuggestedGroundingValuesZzXfmr* lmc(CSuggestedGroundingValuesZzXfmr * b, CSuggestedGroundingValuesZzXfmr * source)
    {
        pwm((CEnumeratedProperty *)b, (CEnumeratedProperty *)source);
        return b;
    }

    internal static unsafe CXFMR2SuggestedIECTemperatureValues* lmh(CXFMR2SuggestedIECTemperatureValues * b, CXFMR2SuggestedIECTemperatureValues * source)
    {
        // Copies through the CUserEnumeratedNumbers base with pwc, the routine used for number
        // lists, and returns b for chaining.
        pwc((CUserEnumeratedNumbers *)b, (CUserEnumeratedNumbers *)source);
        return b;
    }

    internal static unsafe CXFMR2SuggestedInsulationLevels* lmm(CXFMR2SuggestedInsulationLevels * b, CXFMR2SuggestedInsulationLevels * source)
    {
        pwc((CUserEnumeratedNumbers *)b, (CUserEnumeratedNumbers *)source);
        return b;
    }

    internal static unsafe CXFMR2SuggestedTypeValues* lmr(CXFMR2SuggestedTypeValues * b, CXFMR2SuggestedTypeValues * source)
    {
        // Copies through the CUserEnumeratedProperty base with pvz and returns b for chaining.
        pvz((CUserEnumeratedProperty *)b, (CUserEnumeratedProperty *)source);
        return b;
    }

    internal static unsafe CXFMR2SuggestedClassValues* lmw(CXFMR2SuggestedClassValues * b, CXFMR2SuggestedClassValues * source)
    {
        pvz((CUserEnumeratedProperty *)b, (CUserEnumeratedProperty *)source);
        return b;
    }

    internal static unsafe CXFMR3SuggestedClassValues* lnb(CXFMR3SuggestedClassValues * b, CXFMR3SuggestedClassValues * source)
    {
        pvz((CUserEnumeratedProperty *)b, (CUserEnumeratedProperty *)source);
        return b;
    }

    internal static unsafe CMotorStatusValues* lng(CMotorStatusValues * b, CMotorStatusValues * source)
    {
        pwm((CEnumeratedProperty *)b, (CEnumeratedProperty *)source);
        return b;
    }

    /// <summary>
    /// Writes the selection straight into the int at byte offset 4, with no range check, so
    /// negative or out-of-range indices are stored as given. Every setter of this form assumes its
    /// type keeps the selection at offset 4. A layout change in that type must be matched here, or
    /// the write lands on another field.
    /// </summary>
    internal static unsafe void lnn(CMotorPhaseConnectionValues * b, int theSelection)
    {
        *(int *)((byte *)b + 4) = theSelection;
    }

    /// <summary>
    /// Overload of the setter above, picked by the second parameter type. It copies a whole value
    /// through the CEnumeratedProperty base and returns b so assignments can chain.
    /// </summary>
    internal static unsafe CMotorPhaseConnectionValues* lnn(CMotorPhaseConnectionValues * b, CMotorPhaseConnectionValues * source)
    {
        pwm((CEnumeratedProperty *)b, (CEnumeratedProperty *)source);
        return b;
    }

    /// <summary>
    /// Same unchecked offset-4 selection write as lnn.
    /// </summary>
    internal static unsafe void lnt(CMotorPhaseABConnectionValues * b, int theSelection)
    {
        *(int *)((byte *)b + 4) = theSelection;
    }

    internal static unsafe CMotorPhaseABConnectionValues* lnt(CMotorPhaseABConnectionValues * b, CMotorPhaseABConnectionValues * source)
    {
        pwm((CEnumeratedProperty *)b, (CEnumeratedProperty *)source);
        return b;
    }

    internal static unsafe void lnz(CMotorPhaseBCConnectionValues * b, int theSelection)
    {
        *(int *)((byte *)b + 4) = theSelection;
    }

    internal static unsafe CMotorPhaseBCConnectionValues* lnz(CMotorPhaseBCConnectionValues * b, CMotorPhaseBCConnectionValues * source)
    {
        pwm((CEnumeratedProperty *)b, (CEnumeratedProperty *)source);
        return b;
    }

    internal static unsafe void lof(CMotorPhaseCAConnectionValues * b, int theSelection)
    {
        *(int *)((byte *)b + 4) = theSelection;
    }

    internal static unsafe CMotorPhaseCAConnectionValues* lof(CMotorPhaseCAConnectionValues * b, CMotorPhaseCAConnectionValues * source)
    {
        pwm((CEnumeratedProperty *)b, (CEnumeratedProperty *)source);
        return b;
    }

    internal static unsafe void lol(CSP3WireConnectionValues * b, int theSelection)
    {
        *(int *)((byte *)b + 4) = theSelection;
    }

    internal static unsafe CSP3WireConnectionValues* lol(CSP3WireConnectionValues * b, CSP3WireConnectionValues * source)
    {
        pwm((CEnumeratedProperty *)b, (CEnumeratedProperty *)source);
        return b;
    }

    /// <summary>
    /// Same unchecked offset-4 selection write as lnn.
    /// </summary>
    internal static unsafe void loq(CLineToGroundConnection * b, int theSelection)
    {
        *(int *)((byte *)b + 4) = theSelection;
    }

    internal static unsafe CLineToGroundConnection* loq(CLineToGroundConnection * b, CLineToGroundConnection * source)
    {
        pwm((CEnumeratedProperty *)b, (CEnumeratedProperty *)source);
        return b;
    }

    internal static unsafe CNumberOfPhaseValues* lov(CNumberOfPhaseValues * b, CNumberOfPhaseValues * source)
    {
        pwm((CEnumeratedProperty *)b, (CEnumeratedProperty *)source);
        return b;
    }

    internal static unsafe void lpa(CMOVStatusValues * b, int theSelection)
    {
        *(int *)((byte *)b + 4) = theSelection;
    }

    internal static unsafe CMOVStatusValues* lpa(CMOVStatusValues * b, CMOVStatusValues * source)
    {
        pwm((CEnumeratedProperty *)b, (CEnumeratedProperty *)source);
        return b;
    }

    internal static unsafe void lpf(CPDStatusValues * b, int theSelection)
    {
        *(int *)((byte *)b + 4) = theSelection;
    }

    internal static unsafe CPDStatusValues* lpf(CPDStatusValues * b, CPDStatusValues * source)
    {
        pwm((CEnumeratedProperty *)b, (CEnumeratedProperty *)source);
        return b;
    }

    internal static unsafe void lpk(CDoubleSwitchStatusValues * b, int theSelection)
    {
        *(int *)((byte *)b + 4) = theSelection;
    }

    internal static unsafe CDoubleSwitchStatusValues* lpk(CDoubleSwitchStatusValues * b, CDoubleSwitchStatusValues * source)
    {
        pwm((CEnumeratedProperty *)b, (CEnumeratedProperty *)source);
        return b;
    }

    internal static unsafe void lpp(CSourceStatusValues * b, int theSelection)
    {
        *(int *)((byte *)b + 4) = theSelection;
    }

    internal static unsafe CSourceStatusValues* lpp(CSourceStatusValues * b, CSourceStatusValues * source)
    {
        pwm((CEnumeratedProperty *)b, (CEnumeratedProperty *)source);
        return b;
    }

    internal static unsafe void lpu(CGroundSwitchStatusValues * b, int theSelection)
    {
        *(int *)((byte *)b + 4) = theSelection;
    }

    internal static unsafe CGroundSwitchStatusValues* lpu(CGroundSwitchStatusValues * b, CGroundSwitchStatusValues * source)
    {
        pwm((CEnumeratedProperty *)b, (CEnumeratedProperty *)source);
        return b;
    }

    internal static unsafe CCableRCDGroundBS7671_17OperatingCurrentValues* lry(CCableRCDGroundBS7671_17OperatingCurrentValues * b, CCableRCDGroundBS7671_17OperatingCurrentValues * source)
    {
        // Number-list copy through pwc. It returns b, so a chained assignment sees the updated
        // destination.
        pwc((CUserEnumeratedNumbers *)b, (CUserEnumeratedNumbers *)source);
        return b;
    }

    /// <summary>
    /// Always returns 0; b is never read.
    /// </summary>
    internal static unsafe int lsd(CBritishStandards * b)
    {
        return 0;
    }

    /// <summary>
    /// Cleanup runs first through lsi, and memory is freed only when bit 0 of deleteFlags is set. With the
    /// bit clear, the storage stays with whoever owns it, such as an enclosing object, and only
    /// cleanup happens. Other bits of deleteFlags are ignored. When the bit was set, the returned pointer
    /// refers to freed memory and must not be dereferenced.
    /// </summary>
    internal static unsafe void* lsj(CBritishSCDeviceRating * b, uint deleteFlags)
    {
        lsi(b);
        if ((deleteFlags & 1) != 0)
        {
            delete((void *)b);
        }
        return (void *)b;
    }

    /// <summary>
    /// Always returns 0; b is never read.
    /// </summary>
    internal static unsafe int ltd(CCableNoOfTraysOptions * b)
    {
        return 0;
    }

    internal static unsafe CNEC436P6FullLoadCurrent* lur(CNEC436P6FullLoadCurrent * b, CNEC436P6FullLoadCurrent * source)
    {
        return b;
    }

    internal static unsafe CFireBarrierMaterial* luu(CFireBarrierMaterial * b, CFireBarrierMaterial * source)
    {
        pwm((CEnumeratedProperty *)b, (CEnumeratedProperty *)source);
        return b;
    }

    /// <summary>
    /// Always returns 0; b is never read.
    /// </summary>
    internal static unsafe int lva(CConfigurationValues * b)
    {
        return 0;
    }

    /// <summary>
    /// Same rule as lsj: luz cleans up, then the object is deleted only if bit 0 of deleteFlags is set.
    /// Cleanup must come first, because after delete nothing in b may be touched.
    /// </summary>
    internal static unsafe void* lvb(CConfigurationValues * b, uint deleteFlags)
    {
        luz(b);
        if ((deleteFlags & 1) != 0)
        {
            delete((void *)b);
        }
        return (void *)b;
    }

    /// <summary>
    /// Same cleanup-then-optional-free rule, with lvf doing the cleanup.
    /// </summary>
    internal static unsafe void* lvg(CSuggestedFireProtectionThicknessValues * b, uint deleteFlags)
    {
        lvf(b);
        if ((deleteFlags & 1) != 0)
        {
            delete((void *)b);
        }
        return (void *)b;
    }

    /// <summary>
    /// Same cleanup-then-optional-free rule, with lvk doing the cleanup.
    /// </summary>
    internal static unsafe void* lvl(CHVBRAnsiConstPortingT * b, uint deleteFlags)
    {
        lvk(b);
        if ((deleteFlags & 1) != 0)
        {
            delete((void *)b);
        }
        return (void *)b;
    }

    internal static unsafe void* lvq(CHVBRSuggestedAnsiRatedIntValues * b, uint deleteFlags)
    {
        lvp(b);
        if ((deleteFlags & 1) != 0)
        {
            delete((void *)b);
        }
        return (void *)b;
    }

    internal static unsafe void* lvv(CHVBRSuggestedAnsiMaxIntValues * b, uint deleteFlags)
    {
        lvu(b);
        if ((deleteFlags & 1) != 0)
        {
            delete((void *)b);
        }
        return (void *)b;
    }

    internal static unsafe void* lwa(CHVBRSuggestedAnsiRMSClosingLatchingValues * b, uint deleteFlags)
    {
        lvz(b);
        if ((deleteFlags & 1) != 0)
        {
            delete((void *)b);
        }
        return (void *)b;
    }

    internal static unsafe void* lwf(CHVBRSuggestedAnsiCrestClosingLatchingValues * b, uint deleteFlags)
    {
        lwe(b);
        if ((deleteFlags & 1) != 0)
        {
            delete((void *)b);
        }
        return (void *)b;
    }

    /// <summary>
    /// Returns a pointer into the object itself, not a copy, so writes through it change the same
    /// int that lzh copies. The pointer is usable only while b is alive.
    /// </summary>
    internal static unsafe int* lzg(CConduitSize * b)
    {
        return (int *)((byte *)b + 60);
    }

    internal static unsafe CConduitSize* lzh(CConduitSize * b, CConduitSize * source)
    {
        // Copies the shared part through pwc first, then the int at byte offset 60 on its own.
        // Running that second step last means the field always ends up with the source's value,
        // whatever pwc does. If the field moves, both this copy and lzg must follow it.
        pwc((CUserEnumeratedNumbers *)b, (CUserEnumeratedNumbers *)source);
        *(int *)((byte *)b + 60) = *(int *)((byte *)source + 60);
        return b;
    }

    internal static unsafe CConduitSizeUnit* lzm(CConduitSizeUnit * b, CConduitSizeUnit * source)
    {
        pwm((CEnumeratedProperty *)b, (CEnumeratedProperty *)source);
        return b;
    }

    /// <summary>
    /// Always returns 1; b is never read.
    /// </summary>
    internal static unsafe int lzs(CBracingSymmRMSValues * b)
    {
        return 1;
    }

    /// <summary>
    /// Same cleanup-then-optional-free rule, with lzr doing the cleanup.
    /// </summary>
    internal static unsafe void* lzt(CBracingSymmRMSValues * b, uint deleteFlags)
    {
        lzr(b);
        if ((deleteFlags & 1) != 0)
        {
            delete((void *)b);
        }
        return (void *)b;
    }

    /// <summary>
    /// Always returns 1; b is never read.
    /// </summary>
    internal static unsafe int lzy(CBracingASymmRMSValues * b)
    {
        return 1;
    }

    internal static unsafe void* lzz(CBracingASymmRMSValues * b, uint deleteFlags)
    {
        lzx(b);
        if ((deleteFlags & 1) != 0)
        {
            delete((void *)b);
        }
        return (void *)b;
    }

    internal static unsafe TSMachineType* mht(TSMachineType * b, TSMachineType * source)
    {
        pwm((CEnumeratedProperty *)b, (CEnumeratedProperty *)source);
        return b;
    }

    internal static unsafe TSDeviceType* mhz(TSDeviceType * b, TSDeviceType * source)
    {
        pwm((CEnumeratedProperty *)b, (CEnumeratedProperty *)source);
        return b;
    }

    internal static unsafe TDLFDeviceType* mif(TDLFDeviceType * b, TDLFDeviceType * source)
    {
        pwm((CEnumeratedProperty *)b, (CEnumeratedProperty *)source);
        return b;
    }

    internal static unsafe TractionDeviceType* mil(TractionDeviceType * b, TractionDeviceType * source)
    {
        pwm((CEnumeratedProperty *)b, (CEnumeratedProperty *)source);
        return b;
    }

    internal static unsafe HABranchType* mir(HABranchType * b, HABranchType * source)
    {
        pwm((CEnumeratedProperty *)b, (CEnumeratedProperty *)source);
        return b;
    }

    internal static unsafe OCRTripDeviceType* mix(OCRTripDeviceType * b, OCRTripDeviceType * source)
    {
        pwm((CEnumeratedProperty *)b, (CEnumeratedProperty *)source);
        return b;
    }

    internal static unsafe CHFType* mji(CHFType * b, CHFType * source)
    {
        pwm((CEnumeratedProperty *)b, (CEnumeratedProperty *)source);
        return b;
    }

    /// <summary>
    /// Number-list copy through pwc, like the other limit and factor lists here.
    /// </summary>
    internal static unsafe CVTHDLimit* mjx(CVTHDLimit * b, CVTHDLimit * source)
    {
        pwc((CUserEnumeratedNumbers *)b, (CUserEnumeratedNumbers *)source);
        return b;
    }

    internal static unsafe CVIHDLimit* mkc(CVIHDLimit * b, CVIHDLimit * source)
    {
        pwc((CUserEnumeratedNumbers *)b, (CUserEnumeratedNumbers *)source);
        return b;
    }

    internal static unsafe HADeviceType* mkm(HADeviceType * b, HADeviceType * source)
    {
        pwm((CEnumeratedProperty *)b, (CEnumeratedProperty *)source);
        return b;
    }

    internal static unsafe RADeviceType* mks(RADeviceType * b, RADeviceType * source)
    {
        pwm((CEnumeratedProperty *)b, (CEnumeratedProperty *)source);
        return b;
    }

    internal static unsafe HAFactor* mkx(HAFactor * b, HAFactor * source)
    {
        pwc((CUserEnumeratedNumbers *)b, (CUserEnumeratedNumbers *)source);
        return b;
    }

    internal static unsafe CKFactor* mlc(CKFactor * b, CKFactor * source)
    {
        pwc((CUserEnumeratedNumbers *)b, (CUserEnumeratedNumbers *)source);
        return b;
    }

    internal static unsafe BSDeviceType* mlm(BSDeviceType * b, BSDeviceType * source)
    {
        pwm((CEnumeratedProperty *)b, (CEnumeratedProperty *)source);
        return b;
    }

    internal static unsafe RAPlotDeviceType* mls(RAPlotDeviceType * b, RAPlotDeviceType * source)
    {
        pwm((CEnumeratedProperty *)b, (CEnumeratedProperty *)source);
        return b;
    }

    /// <summary>
    /// Same unchecked offset-4 selection write as lnn.
    /// </summary>
    internal static unsafe void mlx(CPhaseValues * b, int theSelection)
    {
        *(int *)((byte *)b + 4) = theSelection;
    }

    internal static unsafe CPhaseValues* mlx(CPhaseValues * b, CPhaseValues * source)
    {
        pwm((CEnumeratedProperty *)b, (CEnumeratedProperty *)source);
        return b;
    }

    internal static unsafe void mmc(CSourcePhaseValues * b, int theSelection)
    {
        *(int *)((byte *)b + 4) = theSelection;
    }

    internal static unsafe CSourcePhaseValues* mmc(CSourcePhaseValues * b, CSourcePhaseValues * source)
    {
        pwm((CEnumeratedProperty *)b, (CEnumeratedProperty *)source);
        return b;
    }

    internal static unsafe void mmh(CSpecifiedSinglePhaseValues * b, int theSelection)
    {
        *(int *)((byte *)b + 4) = theSelection;
    }

    internal static unsafe CSpecifiedSinglePhaseValues* mmh(CSpecifiedSinglePhaseValues * b, CSpecifiedSinglePhaseValues * source)
    {
        pwm((CEnumeratedProperty *)b, (CEnumeratedProperty *)source);
        return b;
    }

    internal static unsafe void mmm(CDeviceActionValues * b, int theSelection)
    {
        *(int *)((byte *)b + 4) = theSelection;
    }

    internal static unsafe CDeviceActionValues* mmm(CDeviceActionValues * b, CDeviceActionValues * source)
    {
        pwm((CEnumeratedProperty *)b, (CEnumeratedProperty *)source);
        return b;
    }

    /// <summary>
    /// The setter still writes the offset-4 int even though this type's copy goes through a
    /// different base than the pwm types, so that base must keep the selection at the same offset.
    /// </summary>
    internal static unsafe void mms(CRelayDirectionValues * b, int theSelection)
    {
        *(int *)((byte *)b + 4) = theSelection;
    }

    /// <summary>
    /// This pair copies through the CTranslatableEnumProperty base via pvn, unlike the pwm-based
    /// enum copies around it. The cast picks which base routine runs, so it must name the base this
    /// type really derives from.
    /// </summary>
    internal static unsafe CRelayDirectionValues* mms(CRelayDirectionValues * b, CRelayDirectionValues * source)
    {
        pvn((CTranslatableEnumProperty *)b, (CTranslatableEnumProperty *)source);
        return b;
    }

    internal static unsafe void mmy(CRelayPolarValues * b, int theSelection)
    {
        *(int *)((byte *)b + 4) = theSelection;
    }

    internal static unsafe CRelayPolarValues* mmy(CRelayPolarValues * b, CRelayPolarValues * source)
    {
        pvn((CTranslatableEnumProperty *)b, (CTranslatableEnumProperty *)source);
        return b;
    }

    /// <summary>
    /// Unlike the other copies, this one returns nothing, so it cannot be chained. b is updated in
    /// place through the CUserEnumeratedProperty base.
    /// </summary>
    internal static unsafe void mnc(CPanelMounting * b, CPanelMounting * theValue)
    {
        pvz((CUserEnumeratedProperty *)b, (CUserEnumeratedProperty *)theValue);
    }

    /// <summary>
    /// Same void copy as mnc: in place, no return value.
    /// </summary>
    internal static unsafe void mnh(CPanelFeed * b, CPanelFeed * theValue)
    {
        pvz((CUserEnumeratedProperty *)b, (CUserEnumeratedProperty *)theValue);
    }

    internal static unsafe void mnm(CPanelEnclosure * b, CPanelEnclosure * theValue)
    {
        pvz((CUserEnumeratedProperty *)b, (CUserEnumeratedProperty *)theValue);
    }

    /// <summary>
    /// Same void copy as mnc, for the IEC enclosure list.
    /// </summary>
    internal static unsafe void mnr(CPanelEnclosureIEC * b, CPanelEnclosureIEC * theValue)
    {
        pvz((CUserEnumeratedProperty *)b, (CUserEnumeratedProperty *)theValue);
    }

    internal static unsafe void mof(CXFMR2CoreTypeValues * b, int theSelection)
    {
        *(int *)((byte *)b + 4) = theSelection;
    }

    internal static unsafe CXFMR2CoreTypeValues* mof(CXFMR2CoreTypeValues * b, CXFMR2CoreTypeValues * source)
    {
        pwm((CEnumeratedProperty *)b, (CEnumeratedProperty *)source);
        return b;
    }

    internal static unsafe void mok(CXFMR3CoreTypeValues * b, int theSelection)
    {
        *(int *)((byte *)b + 4) = theSelection;
    }

    internal static unsafe CXFMR3CoreTypeValues* mok(CXFMR3CoreTypeValues * b, CXFMR3CoreTypeValues * source)
    {
        pwm((CEnumeratedProperty *)b, (CEnumeratedProperty *)source);
        return b;
    }

    internal static unsafe void mop(CXFMR2TypeValues * b, int theSelection)
    {
        *(int *)((byte *)b + 4) = theSelection;
    }

    internal static unsafe CXFMR2TypeValues* mop(CXFMR2TypeValues * b, CXFMR2TypeValues * source)
    {
        pwm((CEnumeratedProperty *)b, (CEnumeratedProperty *)source);
        return b;
    }

    /// <summary>
    /// The setter uses the shared offset-4 write, while the matching copy goes through pvz rather
    /// than pwm. Both assume the selection lives at offset 4 in this type.
    /// </summary>
    internal static unsafe void mou(CXFMR2SubTypeValues * b, int theSelection)
    {
        *(int *)((byte *)b + 4) = theSelection;
    }

    internal static unsafe CXFMR2SubTypeValues* mou(CXFMR2SubTypeValues * b, CXFMR2SubTypeValues * source)
    {
        pvz((CUserEnumeratedProperty *)b, (CUserEnumeratedProperty *)source);
        return b;
    }

    /// <summary>
    /// Same unchecked offset-4 selection write. The fuse types below pair it with a pvz-based copy.
    /// </summary>
    internal static unsafe void moz(CFuseSpeedValues * b, int theSelection)
    {
        *(int *)((byte *)b + 4) = theSelection;
    }

    internal static unsafe CFuseSpeedValues* moz(CFuseSpeedValues * b, CFuseSpeedValues * source)
    {
        pvz((CUserEnumeratedProperty *)b, (CUserEnumeratedProperty *)source);
        return b;
    }

    internal static unsafe void mpe(CFuseTypeValues * b, int theSelection)
    {
        *(int *)((byte *)b + 4) = theSelection;
    }

    internal static unsafe CFuseTypeValues* mpe(CFuseTypeValues * b, CFuseTypeValues * source)
    {
        pvz((CUserEnumeratedProperty *)b, (CUserEnumeratedProperty *)source);
        return b;
    }

    internal static unsafe void mpj(CLVFuseClassValues * b, int theSelection)
    {
        *(int *)((byte *)b + 4) = theSelection;
    }

    internal static unsafe CLVFuseClassValues* mpj(CLVFuseClassValues * b, CLVFuseClassValues * source)
    {
        pvz((CUserEnumeratedProperty *)b, (CUserEnumeratedProperty *)source);
        return b;
    }

    internal static unsafe void mpo(CMVFuseClassValues * b, int theSelection)
    {
        *(int *)((byte *)b + 4) = theSelection;
    }

    internal static unsafe CMVFuseClassValues* mpo(CMVFuseClassValues * b, CMVFuseClassValues * source)
    {
        pvz((CUserEnumeratedProperty *)b, (CUserEnumeratedProperty *)source);
        return b;
    }

    internal static unsafe void mpt(CFuseClassValues * b, int theSelection)
    {
        *(int *)((byte *)b + 4) = theSelection;
    }

    internal static unsafe CFuseClassValues* mpt(CFuseClassValues * b, CFuseClassValues * source)
    {
        pvz((CUserEnumeratedProperty *)b, (CUserEnumeratedProperty *)source);
        return b;
    }

    internal static unsafe void mpy(CFuseAppValues * b, int theSelection)
    {
        *(int *)((byte *)b + 4) = theSelection;
    }

    internal static unsafe CFuseAppValues* mpy(CFuseAppValues * b, CFuseAppValues * source)
    {
        pvz((CUserEnumeratedProperty *)b, (CUserEnumeratedProperty *)source);
        return b;
    }

    internal static unsafe void mqd(CFuseConstructionValues * b, int theSelection)
    {
        *(int *)((byte *)b + 4) = theSelection;
    }

    internal static unsafe CFuseConstructionValues* mqd(CFuseConstructionValues * b, CFuseConstructionValues * source)
    {
        pvz((CUserEnumeratedProperty *)b, (CUserEnumeratedProperty *)source);
        return b;
    }

    /// <summary>
    /// Number-list copy through pwc. It returns b for chaining.
    /// </summary>
    internal static unsafe CFuseSuggestedVoltageValues* mqi(CFuseSuggestedVoltageValues * b, CFuseSuggestedVoltageValues * source)
    {
        pwc((CUserEnumeratedNumbers *)b, (CUserEnumeratedNumbers *)source);
        return b;
    }

    internal static unsafe CInrushMultiplierEnumValues* mqn(CInrushMultiplierEnumValues * b, CInrushMultiplierEnumValues * source)
    {
        pwc((CUserEnumeratedNumbers *)b, (CUserEnumeratedNumbers *)source);
        return b;
    }

    internal static unsafe CHarmonicPulseNum* mqw(CHarmonicPulseNum * b, CHarmonicPulseNum * source)
    {
        pwm((CEnumeratedProperty *)b, (CEnumeratedProperty *)source);
        return b;
    }

    internal static unsafe CInverterCtrlType* mrb(CInverterCtrlType * b, CInverterCtrlType * source)
    {
        pwm((CEnumeratedProperty *)b, (CEnumeratedProperty *)source);
        return b;
    }

    internal static unsafe CStartingCtrlType* mrg(CStartingCtrlType * b, CStartingCtrlType * source)
    {
        pwm((CEnumeratedProperty *)b, (CEnumeratedProperty *)source);
        return b;
    }

    internal static unsafe CContactorInterrupingValues* mrl(CContactorInterrupingValues * b, CContactorInterrupingValues * source)
    {
        pwc((CUserEnumeratedNumbers *)b, (CUserEnumeratedNumbers *)source);
        return b;
    }

    internal static unsafe CContactorDropoutTimeValues* mrq(CContactorDropoutTimeValues * b, CContactorDropoutTimeValues * source)
    {
        pwc((CUserEnumeratedNumbers *)b, (CUserEnumeratedNumbers *)source);
        return b;
    }

    /// <summary>
    /// Copies through pvz, the CUserEnumeratedProperty base, and returns b.
    /// </summary>
    internal static unsafe CCSDDeviceTypeNames* mrv(CCSDDeviceTypeNames * b, CCSDDeviceTypeNames * source)
    {
        pvz((CUserEnumeratedProperty *)b, (CUserEnumeratedProperty *)source);
        return b;
    }

    internal static unsafe CProtectMultiplierNums* msa(CProtectMultiplierNums * b, CProtectMultiplierNums * source)
    {
        pwc((CUserEnumeratedNumbers *)b, (CUserEnumeratedNumbers *)source);
        return b;
    }

    /// <summary>
    /// Same unchecked offset-4 selection write, paired with a pvz-based copy.
    /// </summary>
    internal static unsafe void msf(CCSDSolenoidDuty * b, int theSelection)
    {
        *(int *)((byte *)b + 4) = theSelection;
    }

    internal static unsafe CCSDSolenoidDuty* msf(CCSDSolenoidDuty * b, CCSDSolenoidDuty * source)
    {
        pvz((CUserEnumeratedProperty *)b, (CUserEnumeratedProperty *)source);
        return b;
    }

    internal static unsafe CADeviceType* msm(CADeviceType * b, CADeviceType * source)
    {
        pwm((CEnumeratedProperty *)b, (CEnumeratedProperty *)source);
        return b;
    }

    internal static unsafe SFDeviceType* mss(SFDeviceType * b, SFDeviceType * source)
    {
        pwm((CEnumeratedProperty *)b, (CEnumeratedProperty *)source);
        return b;
    }

    /// <summary>
    /// Recloser suggestion lists all copy through pwc except the pole-to-clear and TCC group types,
    /// which go through pwm.
    /// </summary>
    internal static unsafe CRecloserSuggestedANSIVoltageValues* msx(CRecloserSuggestedANSIVoltageValues * b, CRecloserSuggestedANSIVoltageValues * source)
    {
        pwc((CUserEnumeratedNumbers *)b, (CUserEnumeratedNumbers *)source);
        return b;
    }

    internal static unsafe CRecloserSuggestedIECVoltageValues* mtc(CRecloserSuggestedIECVoltageValues * b, CRecloserSuggestedIECVoltageValues * source)
    {
        pwc((CUserEnumeratedNumbers *)b, (CUserEnumeratedNumbers *)source);
        return b;
    }

    internal static unsafe CRecloserSuggestedANSICurrentValues* mth(CRecloserSuggestedANSICurrentValues * b, CRecloserSuggestedANSICurrentValues * source)
    {
        pwc((CUserEnumeratedNumbers *)b, (CUserEnumeratedNumbers *)source);
        return b;
    }

    internal static unsafe CRecloserSuggestedIECCurrentValues* mtm(CRecloserSuggestedIECCurrentValues * b, CRecloserSuggestedIECCurrentValues * source)
    {
        pwc((CUserEnumeratedNumbers *)b, (CUserEnumeratedNumbers *)source);
        return b;
    }

    internal static unsafe CSuggestedANSIInterruptTimeValues* mtr(CSuggestedANSIInterruptTimeValues * b, CSuggestedANSIInterruptTimeValues * source)
    {
        pwc((CUserEnumeratedNumbers *)b, (CUserEnumeratedNumbers *)source);
        return b;
    }

    internal static unsafe CSuggestedIECBreakTimeValues* mtw(CSuggestedIECBreakTimeValues * b, CSuggestedIECBreakTimeValues * source)
    {
        pwc((CUserEnumeratedNumbers *)b, (CUserEnumeratedNumbers *)source);
        return b;
    }

    internal static unsafe CRecloserSuggestedInterruptBreakTime* mub(CRecloserSuggestedInterruptBreakTime * b, CRecloserSuggestedInterruptBreakTime * source)
    {
        pwc((CUserEnumeratedNumbers *)b, (CUserEnumeratedNumbers *)source);
        return b;
    }

    internal static unsafe CSuggestedIECTrValues* mug(CSuggestedIECTrValues * b, CSuggestedIECTrValues * source)
    {
        pwc((CUserEnumeratedNumbers *)b, (CUserEnumeratedNumbers *)source);
        return b;
    }

    /// <summary>
    /// Same cleanup-then-optional-free rule, with mul doing the cleanup.
    /// </summary>
    internal static unsafe void* mum(CRecloserSuggestedAnsiRMSClosingLatchingValues * b, uint deleteFlags)
    {
        mul(b);
        if ((deleteFlags & 1) != 0)
        {
            delete((void *)b);
        }
        return (void *)b;
    }

    internal static unsafe CRecloserSuggestedANSIInterrupingValues* muq(CRecloserSuggestedANSIInterrupingValues * b, CRecloserSuggestedANSIInterrupingValues * source)
    {
        pwc((CUserEnumeratedNumbers *)b, (CUserEnumeratedNumbers *)source);
        return b;
    }

    internal static unsafe CRecloserSuggestedIECBreakingValues* muv(CRecloserSuggestedIECBreakingValues * b, CRecloserSuggestedIECBreakingValues * source)
    {
        pwc((CUserEnumeratedNumbers *)b, (CUserEnumeratedNumbers *)source);
        return b;
    }

    internal static unsafe void* mvb(CRecloserSuggestedAnsiCrestClosingLatchingValues * b, uint deleteFlags)
    {
        mva(b);
        if ((deleteFlags & 1) != 0)
        {
            delete((void *)b);
        }
        return (void *)b;
    }

    internal static unsafe void* mvg(CRecloserSuggestedIECMakingValues * b, uint deleteFlags)
    {
        mvf(b);
        if ((deleteFlags & 1) != 0)
        {
            delete((void *)b);
        }
        return (void *)b;
    }

    /// <summary>
    /// Enum copy through pwm, unlike the pwc-based recloser number lists around it.
    /// </summary>
    internal static unsafe CRecloserFirstPoleToClear* mvk(CRecloserFirstPoleToClear * b, CRecloserFirstPoleToClear * source)
    {
        pwm((CEnumeratedProperty *)b, (CEnumeratedProperty *)source);
        return b;
    }

    internal static unsafe CRecloserSuggestedOperationValues* mvp(CRecloserSuggestedOperationValues * b, CRecloserSuggestedOperationValues * source)
    {
        pwc((CUserEnumeratedNumbers *)b, (CUserEnumeratedNumbers *)source);
        return b;
    }

    internal static unsafe CRecloserSuggestedIntervalValues* mvu(CRecloserSuggestedIntervalValues * b, CRecloserSuggestedIntervalValues * source)
    {
        pwc((CUserEnumeratedNumbers *)b, (CUserEnumeratedNumbers *)source);
        return b;
    }

    internal static unsafe CRecloserSuggestedResetTimeValues* mvz(CRecloserSuggestedResetTimeValues * b, CRecloserSuggestedResetTimeValues * source)
    {
        pwc((CUserEnumeratedNumbers *)b, (CUserEnumeratedNumbers *)source);
        return b;
    }

    internal static unsafe CRecloserSuggestedTripLockoutValues* mwe(CRecloserSuggestedTripLockoutValues * b, CRecloserSuggestedTripLockoutValues * source)
    {
        pwc((CUserEnumeratedNumbers *)b, (CUserEnumeratedNumbers *)source);
        return b;
    }

    /// <summary>
    /// Enum copy through pwm, unlike the pwc-based recloser lists before it.
    /// </summary>
    internal static unsafe CRecloserSuggestedTccGroupValues* mwj(CRecloserSuggestedTccGroupValues * b, CRecloserSuggestedTccGroupValues * source)
    {
        pwm((CEnumeratedProperty *)b, (CEnumeratedProperty *)source);
        return b;
    }

    internal static unsafe CStaticLoadType* mwu(CStaticLoadType * b, CStaticLoadType * source)
    {
        pwm((CEnumeratedProperty *)b, (CEnumeratedProperty *)source);
        return b;
    }

    internal static unsafe CLumpLoadType* mxa(CLumpLoadType * b, CLumpLoadType * source)
    {
        pwm((CEnumeratedProperty *)b, (CEnumeratedProperty *)source);
        return b;
    }

    internal static unsafe CContactorType* mxg(CContactorType * b, CContactorType * source)
    {
        pwm((CEnumeratedProperty *)b, (CEnumeratedProperty *)source);
        return b;
    }

    internal static unsafe CRecloserSuggestedTestXOverRValues* mxp(CRecloserSuggestedTestXOverRValues * b, CRecloserSuggestedTestXOverRValues * source)
    {
        pwc((CUserEnumeratedNumbers *)b, (CUserEnumeratedNumbers *)source);
        return b;
    }

    /// <summary>
    /// Enum copy through pwm. It returns b for chaining.
    /// </summary>
    internal static unsafe CBusDuctMaterial* myz(CBusDuctMaterial * b, CBusDuctMaterial * source)
    {
        pwm((CEnumeratedProperty *)b, (CEnumeratedProperty *)source);
        return b;
    }

    internal static unsafe CBusDuctType* mze(CBusDuctType * b, CBusDuctType * source)
    {
        pwm((CEnumeratedProperty *)b, (CEnumeratedProperty *)source);
        return b;
    }
}
