internal partial class Module1
{
    /// <summary>
    /// Copies every field the CEnumeratedProperty base routine covers, then returns b so calls can
    /// chain. The cast decides which base copy runs, so it must match the real base of the type.
    /// </summary>
    internal static unsafe CSuggestedGroundingValues* llx(CSuggestedGroundingValues * b, CSuggestedGroundingValues * A_0)
    {
        pwm((CEnumeratedProperty *)b, (CEnumeratedProperty *)A_0);
        return b;
    }

    internal static unsafe CSuggestedGroundingValuesZzXfmr* lmc(CSuggestedGroundingValuesZzXfmr * b, CSuggestedGroundingValuesZzXfmr * A_0)
    {
        pwm((CEnumeratedProperty *)b, (CEnumeratedProperty *)A_0);
        return b;
    }

    internal static unsafe CXFMR2SuggestedIECTemperatureValues* lmh(CXFMR2SuggestedIECTemperatureValues * b, CXFMR2SuggestedIECTemperatureValues * A_0)
    {
        // Copies through the CUserEnumeratedNumbers base with pwc, the routine used for number
        // lists, and returns b for chaining.
        pwc((CUserEnumeratedNumbers *)b, (CUserEnumeratedNumbers *)A_0);
        return b;
    }

    internal static unsafe CXFMR2SuggestedInsulationLevels* lmm(CXFMR2SuggestedInsulationLevels * b, CXFMR2SuggestedInsulationLevels * A_0)
    {
        pwc((CUserEnumeratedNumbers *)b, (CUserEnumeratedNumbers *)A_0);
        return b;
    }

    internal static unsafe CXFMR2SuggestedTypeValues* lmr(CXFMR2SuggestedTypeValues * b, CXFMR2SuggestedTypeValues * A_0)
    {
        // Copies through the CUserEnumeratedProperty base with pvz and returns b for chaining.
        pvz((CUserEnumeratedProperty *)b, (CUserEnumeratedProperty *)A_0);
        return b;
    }

    internal static unsafe CXFMR2SuggestedClassValues* lmw(CXFMR2SuggestedClassValues * b, CXFMR2SuggestedClassValues * A_0)
    {
        pvz((CUserEnumeratedProperty *)b, (CUserEnumeratedProperty *)A_0);
        return b;
    }

    internal static unsafe CXFMR3SuggestedClassValues* lnb(CXFMR3SuggestedClassValues * b, CXFMR3SuggestedClassValues * A_0)
    {
        pvz((CUserEnumeratedProperty *)b, (CUserEnumeratedProperty *)A_0);
        return b;
    }

    internal static unsafe CMotorStatusValues* lng(CMotorStatusValues * b, CMotorStatusValues * A_0)
    {
        pwm((CEnumeratedProperty *)b, (CEnumeratedProperty *)A_0);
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
    internal static unsafe CMotorPhaseConnectionValues* lnn(CMotorPhaseConnectionValues * b, CMotorPhaseConnectionValues * A_0)
    {
        pwm((CEnumeratedProperty *)b, (CEnumeratedProperty *)A_0);
        return b;
    }

    /// <summary>
    /// Same unchecked offset-4 selection write as lnn.
    /// </summary>
    internal static unsafe void lnt(CMotorPhaseABConnectionValues * b, int theSelection)
    {
        *(int *)((byte *)b + 4) = theSelection;
    }

    internal static unsafe CMotorPhaseABConnectionValues* lnt(CMotorPhaseABConnectionValues * b, CMotorPhaseABConnectionValues * A_0)
    {
        pwm((CEnumeratedProperty *)b, (CEnumeratedProperty *)A_0);
        return b;
    }

    internal static unsafe void lnz(CMotorPhaseBCConnectionValues * b, int theSelection)
    {
        *(int *)((byte *)b + 4) = theSelection;
    }

    internal static unsafe CMotorPhaseBCConnectionValues* lnz(CMotorPhaseBCConnectionValues * b, CMotorPhaseBCConnectionValues * A_0)
    {
        pwm((CEnumeratedProperty *)b, (CEnumeratedProperty *)A_0);
        return b;
    }

    internal static unsafe void lof(CMotorPhaseCAConnectionValues * b, int theSelection)
    {
        *(int *)((byte *)b + 4) = theSelection;
    }

    internal static unsafe CMotorPhaseCAConnectionValues* lof(CMotorPhaseCAConnectionValues * b, CMotorPhaseCAConnectionValues * A_0)
    {
        pwm((CEnumeratedProperty *)b, (CEnumeratedProperty *)A_0);
        return b;
    }

    internal static unsafe void lol(CSP3WireConnectionValues * b, int theSelection)
    {
        *(int *)((byte *)b + 4) = theSelection;
    }

    internal static unsafe CSP3WireConnectionValues* lol(CSP3WireConnectionValues * b, CSP3WireConnectionValues * A_0)
    {
        pwm((CEnumeratedProperty *)b, (CEnumeratedProperty *)A_0);
        return b;
    }

    /// <summary>
    /// Same unchecked offset-4 selection write as lnn.
    /// </summary>
    internal static unsafe void loq(CLineToGroundConnection * b, int theSelection)
    {
        *(int *)((byte *)b + 4) = theSelection;
    }

    internal static unsafe CLineToGroundConnection* loq(CLineToGroundConnection * b, CLineToGroundConnection * A_0)
    {
        pwm((CEnumeratedProperty *)b, (CEnumeratedProperty *)A_0);
        return b;
    }

    internal static unsafe CNumberOfPhaseValues* lov(CNumberOfPhaseValues * b, CNumberOfPhaseValues * A_0)
    {
        pwm((CEnumeratedProperty *)b, (CEnumeratedProperty *)A_0);
        return b;
    }

    internal static unsafe void lpa(CMOVStatusValues * b, int theSelection)
    {
        *(int *)((byte *)b + 4) = theSelection;
    }

    internal static unsafe CMOVStatusValues* lpa(CMOVStatusValues * b, CMOVStatusValues * A_0)
    {
        pwm((CEnumeratedProperty *)b, (CEnumeratedProperty *)A_0);
        return b;
    }

    internal static unsafe void lpf(CPDStatusValues * b, int theSelection)
    {
        *(int *)((byte *)b + 4) = theSelection;
    }

    internal static unsafe CPDStatusValues* lpf(CPDStatusValues * b, CPDStatusValues * A_0)
    {
        pwm((CEnumeratedProperty *)b, (CEnumeratedProperty *)A_0);
        return b;
    }

    internal static unsafe void lpk(CDoubleSwitchStatusValues * b, int theSelection)
    {
        *(int *)((byte *)b + 4) = theSelection;
    }

    internal static unsafe CDoubleSwitchStatusValues* lpk(CDoubleSwitchStatusValues * b, CDoubleSwitchStatusValues * A_0)
    {
        pwm((CEnumeratedProperty *)b, (CEnumeratedProperty *)A_0);
        return b;
    }

    internal static unsafe void lpp(CSourceStatusValues * b, int theSelection)
    {
        *(int *)((byte *)b + 4) = theSelection;
    }

    internal static unsafe CSourceStatusValues* lpp(CSourceStatusValues * b, CSourceStatusValues * A_0)
    {
        pwm((CEnumeratedProperty *)b, (CEnumeratedProperty *)A_0);
        return b;
    }

    internal static unsafe void lpu(CGroundSwitchStatusValues * b, int theSelection)
    {
        *(int *)((byte *)b + 4) = theSelection;
    }

    internal static unsafe CGroundSwitchStatusValues* lpu(CGroundSwitchStatusValues * b, CGroundSwitchStatusValues * A_0)
    {
        pwm((CEnumeratedProperty *)b, (CEnumeratedProperty *)A_0);
        return b;
    }

    internal static unsafe CCableRCDGroundBS7671_17OperatingCurrentValues* lry(CCableRCDGroundBS7671_17OperatingCurrentValues * b, CCableRCDGroundBS7671_17OperatingCurrentValues * A_0)
    {
        // Number-list copy through pwc. It returns b, so a chained assignment sees the updated
        // destination.
        pwc((CUserEnumeratedNumbers *)b, (CUserEnumeratedNumbers *)A_0);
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
    /// Cleanup runs first through lsi, and memory is freed only when bit 0 of A_0 is set. With the
    /// bit clear, the storage stays with whoever owns it, such as an enclosing object, and only
    /// cleanup happens. Other bits of A_0 are ignored. When the bit was set, the returned pointer
    /// refers to freed memory and must not be dereferenced.
    /// </summary>
    internal static unsafe void* lsj(CBritishSCDeviceRating * b, uint A_0)
    {
        lsi(b);
        if ((A_0 & 1) != 0)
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

    internal static unsafe CNEC436P6FullLoadCurrent* lur(CNEC436P6FullLoadCurrent * b, CNEC436P6FullLoadCurrent * A_0)
    {
        return b;
    }

    internal static unsafe CFireBarrierMaterial* luu(CFireBarrierMaterial * b, CFireBarrierMaterial * A_0)
    {
        pwm((CEnumeratedProperty *)b, (CEnumeratedProperty *)A_0);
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
    /// Same rule as lsj: luz cleans up, then the object is deleted only if bit 0 of A_0 is set.
    /// Cleanup must come first, because after delete nothing in b may be touched.
    /// </summary>
    internal static unsafe void* lvb(CConfigurationValues * b, uint A_0)
    {
        luz(b);
        if ((A_0 & 1) != 0)
        {
            delete((void *)b);
        }
        return (void *)b;
    }

    /// <summary>
    /// Same cleanup-then-optional-free rule, with lvf doing the cleanup.
    /// </summary>
    internal static unsafe void* lvg(CSuggestedFireProtectionThicknessValues * b, uint A_0)
    {
        lvf(b);
        if ((A_0 & 1) != 0)
        {
            delete((void *)b);
        }
        return (void *)b;
    }

    /// <summary>
    /// Same cleanup-then-optional-free rule, with lvk doing the cleanup.
    /// </summary>
    internal static unsafe void* lvl(CHVBRAnsiConstPortingT * b, uint A_0)
    {
        lvk(b);
        if ((A_0 & 1) != 0)
        {
            delete((void *)b);
        }
        return (void *)b;
    }

    internal static unsafe void* lvq(CHVBRSuggestedAnsiRatedIntValues * b, uint A_0)
    {
        lvp(b);
        if ((A_0 & 1) != 0)
        {
            delete((void *)b);
        }
        return (void *)b;
    }

    internal static unsafe void* lvv(CHVBRSuggestedAnsiMaxIntValues * b, uint A_0)
    {
        lvu(b);
        if ((A_0 & 1) != 0)
        {
            delete((void *)b);
        }
        return (void *)b;
    }

    internal static unsafe void* lwa(CHVBRSuggestedAnsiRMSClosingLatchingValues * b, uint A_0)
    {
        lvz(b);
        if ((A_0 & 1) != 0)
        {
            delete((void *)b);
        }
        return (void *)b;
    }

    internal static unsafe void* lwf(CHVBRSuggestedAnsiCrestClosingLatchingValues * b, uint A_0)
    {
        lwe(b);
        if ((A_0 & 1) != 0)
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

    internal static unsafe CConduitSize* lzh(CConduitSize * b, CConduitSize * A_0)
    {
        // Copies the shared part through pwc first, then the int at byte offset 60 on its own.
        // Running that second step last means the field always ends up with the source's value,
        // whatever pwc does. If the field moves, both this copy and lzg must follow it.
        pwc((CUserEnumeratedNumbers *)b, (CUserEnumeratedNumbers *)A_0);
        *(int *)((byte *)b + 60) = *(int *)((byte *)A_0 + 60);
        return b;
    }

    internal static unsafe CConduitSizeUnit* lzm(CConduitSizeUnit * b, CConduitSizeUnit * A_0)
    {
        pwm((CEnumeratedProperty *)b, (CEnumeratedProperty *)A_0);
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
    internal static unsafe void* lzt(CBracingSymmRMSValues * b, uint A_0)
    {
        lzr(b);
        if ((A_0 & 1) != 0)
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

    internal static unsafe void* lzz(CBracingASymmRMSValues * b, uint A_0)
    {
        lzx(b);
        if ((A_0 & 1) != 0)
        {
            delete((void *)b);
        }
        return (void *)b;
    }

    internal static unsafe TSMachineType* mht(TSMachineType * b, TSMachineType * A_0)
    {
        pwm((CEnumeratedProperty *)b, (CEnumeratedProperty *)A_0);
        return b;
    }

    internal static unsafe TSDeviceType* mhz(TSDeviceType * b, TSDeviceType * A_0)
    {
        pwm((CEnumeratedProperty *)b, (CEnumeratedProperty *)A_0);
        return b;
    }

    internal static unsafe TDLFDeviceType* mif(TDLFDeviceType * b, TDLFDeviceType * A_0)
    {
        pwm((CEnumeratedProperty *)b, (CEnumeratedProperty *)A_0);
        return b;
    }

    internal static unsafe TractionDeviceType* mil(TractionDeviceType * b, TractionDeviceType * A_0)
    {
        pwm((CEnumeratedProperty *)b, (CEnumeratedProperty *)A_0);
        return b;
    }

    internal static unsafe HABranchType* mir(HABranchType * b, HABranchType * A_0)
    {
        pwm((CEnumeratedProperty *)b, (CEnumeratedProperty *)A_0);
        return b;
    }

    internal static unsafe OCRTripDeviceType* mix(OCRTripDeviceType * b, OCRTripDeviceType * A_0)
    {
        pwm((CEnumeratedProperty *)b, (CEnumeratedProperty *)A_0);
        return b;
    }

    internal static unsafe CHFType* mji(CHFType * b, CHFType * A_0)
    {
        pwm((CEnumeratedProperty *)b, (CEnumeratedProperty *)A_0);
        return b;
    }

    /// <summary>
    /// Number-list copy through pwc, like the other limit and factor lists here.
    /// </summary>
    internal static unsafe CVTHDLimit* mjx(CVTHDLimit * b, CVTHDLimit * A_0)
    {
        pwc((CUserEnumeratedNumbers *)b, (CUserEnumeratedNumbers *)A_0);
        return b;
    }

    internal static unsafe CVIHDLimit* mkc(CVIHDLimit * b, CVIHDLimit * A_0)
    {
        pwc((CUserEnumeratedNumbers *)b, (CUserEnumeratedNumbers *)A_0);
        return b;
    }

    internal static unsafe HADeviceType* mkm(HADeviceType * b, HADeviceType * A_0)
    {
        pwm((CEnumeratedProperty *)b, (CEnumeratedProperty *)A_0);
        return b;
    }

    internal static unsafe RADeviceType* mks(RADeviceType * b, RADeviceType * A_0)
    {
        pwm((CEnumeratedProperty *)b, (CEnumeratedProperty *)A_0);
        return b;
    }

    internal static unsafe HAFactor* mkx(HAFactor * b, HAFactor * A_0)
    {
        pwc((CUserEnumeratedNumbers *)b, (CUserEnumeratedNumbers *)A_0);
        return b;
    }

    internal static unsafe CKFactor* mlc(CKFactor * b, CKFactor * A_0)
    {
        pwc((CUserEnumeratedNumbers *)b, (CUserEnumeratedNumbers *)A_0);
        return b;
    }

    internal static unsafe BSDeviceType* mlm(BSDeviceType * b, BSDeviceType * A_0)
    {
        pwm((CEnumeratedProperty *)b, (CEnumeratedProperty *)A_0);
        return b;
    }

    internal static unsafe RAPlotDeviceType* mls(RAPlotDeviceType * b, RAPlotDeviceType * A_0)
    {
        pwm((CEnumeratedProperty *)b, (CEnumeratedProperty *)A_0);
        return b;
    }

    /// <summary>
    /// Same unchecked offset-4 selection write as lnn.
    /// </summary>
    internal static unsafe void mlx(CPhaseValues * b, int theSelection)
    {
        *(int *)((byte *)b + 4) = theSelection;
    }

    internal static unsafe CPhaseValues* mlx(CPhaseValues * b, CPhaseValues * A_0)
    {
        pwm((CEnumeratedProperty *)b, (CEnumeratedProperty *)A_0);
        return b;
    }

    internal static unsafe void mmc(CSourcePhaseValues * b, int theSelection)
    {
        *(int *)((byte *)b + 4) = theSelection;
    }

    internal static unsafe CSourcePhaseValues* mmc(CSourcePhaseValues * b, CSourcePhaseValues * A_0)
    {
        pwm((CEnumeratedProperty *)b, (CEnumeratedProperty *)A_0);
        return b;
    }

    internal static unsafe void mmh(CSpecifiedSinglePhaseValues * b, int theSelection)
    {
        *(int *)((byte *)b + 4) = theSelection;
    }

    internal static unsafe CSpecifiedSinglePhaseValues* mmh(CSpecifiedSinglePhaseValues * b, CSpecifiedSinglePhaseValues * A_0)
    {
        pwm((CEnumeratedProperty *)b, (CEnumeratedProperty *)A_0);
        return b;
    }

    internal static unsafe void mmm(CDeviceActionValues * b, int theSelection)
    {
        *(int *)((byte *)b + 4) = theSelection;
    }

    internal static unsafe CDeviceActionValues* mmm(CDeviceActionValues * b, CDeviceActionValues * A_0)
    {
        pwm((CEnumeratedProperty *)b, (CEnumeratedProperty *)A_0);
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
    internal static unsafe CRelayDirectionValues* mms(CRelayDirectionValues * b, CRelayDirectionValues * A_0)
    {
        pvn((CTranslatableEnumProperty *)b, (CTranslatableEnumProperty *)A_0);
        return b;
    }

    internal static unsafe void mmy(CRelayPolarValues * b, int theSelection)
    {
        *(int *)((byte *)b + 4) = theSelection;
    }

    internal static unsafe CRelayPolarValues* mmy(CRelayPolarValues * b, CRelayPolarValues * A_0)
    {
        pvn((CTranslatableEnumProperty *)b, (CTranslatableEnumProperty *)A_0);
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

    internal static unsafe CXFMR2CoreTypeValues* mof(CXFMR2CoreTypeValues * b, CXFMR2CoreTypeValues * A_0)
    {
        pwm((CEnumeratedProperty *)b, (CEnumeratedProperty *)A_0);
        return b;
    }

    internal static unsafe void mok(CXFMR3CoreTypeValues * b, int theSelection)
    {
        *(int *)((byte *)b + 4) = theSelection;
    }

    internal static unsafe CXFMR3CoreTypeValues* mok(CXFMR3CoreTypeValues * b, CXFMR3CoreTypeValues * A_0)
    {
        pwm((CEnumeratedProperty *)b, (CEnumeratedProperty *)A_0);
        return b;
    }

    internal static unsafe void mop(CXFMR2TypeValues * b, int theSelection)
    {
        *(int *)((byte *)b + 4) = theSelection;
    }

    internal static unsafe CXFMR2TypeValues* mop(CXFMR2TypeValues * b, CXFMR2TypeValues * A_0)
    {
        pwm((CEnumeratedProperty *)b, (CEnumeratedProperty *)A_0);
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

    internal static unsafe CXFMR2SubTypeValues* mou(CXFMR2SubTypeValues * b, CXFMR2SubTypeValues * A_0)
    {
        pvz((CUserEnumeratedProperty *)b, (CUserEnumeratedProperty *)A_0);
        return b;
    }

    /// <summary>
    /// Same unchecked offset-4 selection write. The fuse types below pair it with a pvz-based copy.
    /// </summary>
    internal static unsafe void moz(CFuseSpeedValues * b, int theSelection)
    {
        *(int *)((byte *)b + 4) = theSelection;
    }

    internal static unsafe CFuseSpeedValues* moz(CFuseSpeedValues * b, CFuseSpeedValues * A_0)
    {
        pvz((CUserEnumeratedProperty *)b, (CUserEnumeratedProperty *)A_0);
        return b;
    }

    internal static unsafe void mpe(CFuseTypeValues * b, int theSelection)
    {
        *(int *)((byte *)b + 4) = theSelection;
    }

    internal static unsafe CFuseTypeValues* mpe(CFuseTypeValues * b, CFuseTypeValues * A_0)
    {
        pvz((CUserEnumeratedProperty *)b, (CUserEnumeratedProperty *)A_0);
        return b;
    }

    internal static unsafe void mpj(CLVFuseClassValues * b, int theSelection)
    {
        *(int *)((byte *)b + 4) = theSelection;
    }

    internal static unsafe CLVFuseClassValues* mpj(CLVFuseClassValues * b, CLVFuseClassValues * A_0)
    {
        pvz((CUserEnumeratedProperty *)b, (CUserEnumeratedProperty *)A_0);
        return b;
    }

    internal static unsafe void mpo(CMVFuseClassValues * b, int theSelection)
    {
        *(int *)((byte *)b + 4) = theSelection;
    }

    internal static unsafe CMVFuseClassValues* mpo(CMVFuseClassValues * b, CMVFuseClassValues * A_0)
    {
        pvz((CUserEnumeratedProperty *)b, (CUserEnumeratedProperty *)A_0);
        return b;
    }

    internal static unsafe void mpt(CFuseClassValues * b, int theSelection)
    {
        *(int *)((byte *)b + 4) = theSelection;
    }

    internal static unsafe CFuseClassValues* mpt(CFuseClassValues * b, CFuseClassValues * A_0)
    {
        pvz((CUserEnumeratedProperty *)b, (CUserEnumeratedProperty *)A_0);
        return b;
    }

    internal static unsafe void mpy(CFuseAppValues * b, int theSelection)
    {
        *(int *)((byte *)b + 4) = theSelection;
    }

    internal static unsafe CFuseAppValues* mpy(CFuseAppValues * b, CFuseAppValues * A_0)
    {
        pvz((CUserEnumeratedProperty *)b, (CUserEnumeratedProperty *)A_0);
        return b;
    }

    internal static unsafe void mqd(CFuseConstructionValues * b, int theSelection)
    {
        *(int *)((byte *)b + 4) = theSelection;
    }

    internal static unsafe CFuseConstructionValues* mqd(CFuseConstructionValues * b, CFuseConstructionValues * A_0)
    {
        pvz((CUserEnumeratedProperty *)b, (CUserEnumeratedProperty *)A_0);
        return b;
    }

    /// <summary>
    /// Number-list copy through pwc. It returns b for chaining.
    /// </summary>
    internal static unsafe CFuseSuggestedVoltageValues* mqi(CFuseSuggestedVoltageValues * b, CFuseSuggestedVoltageValues * A_0)
    {
        pwc((CUserEnumeratedNumbers *)b, (CUserEnumeratedNumbers *)A_0);
        return b;
    }

    internal static unsafe CInrushMultiplierEnumValues* mqn(CInrushMultiplierEnumValues * b, CInrushMultiplierEnumValues * A_0)
    {
        pwc((CUserEnumeratedNumbers *)b, (CUserEnumeratedNumbers *)A_0);
        return b;
    }

    internal static unsafe CHarmonicPulseNum* mqw(CHarmonicPulseNum * b, CHarmonicPulseNum * A_0)
    {
        pwm((CEnumeratedProperty *)b, (CEnumeratedProperty *)A_0);
        return b;
    }

    internal static unsafe CInverterCtrlType* mrb(CInverterCtrlType * b, CInverterCtrlType * A_0)
    {
        pwm((CEnumeratedProperty *)b, (CEnumeratedProperty *)A_0);
        return b;
    }

    internal static unsafe CStartingCtrlType* mrg(CStartingCtrlType * b, CStartingCtrlType * A_0)
    {
        pwm((CEnumeratedProperty *)b, (CEnumeratedProperty *)A_0);
        return b;
    }

    internal static unsafe CContactorInterrupingValues* mrl(CContactorInterrupingValues * b, CContactorInterrupingValues * A_0)
    {
        pwc((CUserEnumeratedNumbers *)b, (CUserEnumeratedNumbers *)A_0);
        return b;
    }

    internal static unsafe CContactorDropoutTimeValues* mrq(CContactorDropoutTimeValues * b, CContactorDropoutTimeValues * A_0)
    {
        pwc((CUserEnumeratedNumbers *)b, (CUserEnumeratedNumbers *)A_0);
        return b;
    }

    /// <summary>
    /// Copies through pvz, the CUserEnumeratedProperty base, and returns b.
    /// </summary>
    internal static unsafe CCSDDeviceTypeNames* mrv(CCSDDeviceTypeNames * b, CCSDDeviceTypeNames * A_0)
    {
        pvz((CUserEnumeratedProperty *)b, (CUserEnumeratedProperty *)A_0);
        return b;
    }

    internal static unsafe CProtectMultiplierNums* msa(CProtectMultiplierNums * b, CProtectMultiplierNums * A_0)
    {
        pwc((CUserEnumeratedNumbers *)b, (CUserEnumeratedNumbers *)A_0);
        return b;
    }

    /// <summary>
    /// Same unchecked offset-4 selection write, paired with a pvz-based copy.
    /// </summary>
    internal static unsafe void msf(CCSDSolenoidDuty * b, int theSelection)
    {
        *(int *)((byte *)b + 4) = theSelection;
    }

    internal static unsafe CCSDSolenoidDuty* msf(CCSDSolenoidDuty * b, CCSDSolenoidDuty * A_0)
    {
        pvz((CUserEnumeratedProperty *)b, (CUserEnumeratedProperty *)A_0);
        return b;
    }

    internal static unsafe CADeviceType* msm(CADeviceType * b, CADeviceType * A_0)
    {
        pwm((CEnumeratedProperty *)b, (CEnumeratedProperty *)A_0);
        return b;
    }

    internal static unsafe SFDeviceType* mss(SFDeviceType * b, SFDeviceType * A_0)
    {
        pwm((CEnumeratedProperty *)b, (CEnumeratedProperty *)A_0);
        return b;
    }

    /// <summary>
    /// Recloser suggestion lists all copy through pwc except the pole-to-clear and TCC group types,
    /// which go through pwm.
    /// </summary>
    internal static unsafe CRecloserSuggestedANSIVoltageValues* msx(CRecloserSuggestedANSIVoltageValues * b, CRecloserSuggestedANSIVoltageValues * A_0)
    {
        pwc((CUserEnumeratedNumbers *)b, (CUserEnumeratedNumbers *)A_0);
        return b;
    }

    internal static unsafe CRecloserSuggestedIECVoltageValues* mtc(CRecloserSuggestedIECVoltageValues * b, CRecloserSuggestedIECVoltageValues * A_0)
    {
        pwc((CUserEnumeratedNumbers *)b, (CUserEnumeratedNumbers *)A_0);
        return b;
    }

    internal static unsafe CRecloserSuggestedANSICurrentValues* mth(CRecloserSuggestedANSICurrentValues * b, CRecloserSuggestedANSICurrentValues * A_0)
    {
        pwc((CUserEnumeratedNumbers *)b, (CUserEnumeratedNumbers *)A_0);
        return b;
    }

    internal static unsafe CRecloserSuggestedIECCurrentValues* mtm(CRecloserSuggestedIECCurrentValues * b, CRecloserSuggestedIECCurrentValues * A_0)
    {
        pwc((CUserEnumeratedNumbers *)b, (CUserEnumeratedNumbers *)A_0);
        return b;
    }

    internal static unsafe CSuggestedANSIInterruptTimeValues* mtr(CSuggestedANSIInterruptTimeValues * b, CSuggestedANSIInterruptTimeValues * A_0)
    {
        pwc((CUserEnumeratedNumbers *)b, (CUserEnumeratedNumbers *)A_0);
        return b;
    }

    internal static unsafe CSuggestedIECBreakTimeValues* mtw(CSuggestedIECBreakTimeValues * b, CSuggestedIECBreakTimeValues * A_0)
    {
        pwc((CUserEnumeratedNumbers *)b, (CUserEnumeratedNumbers *)A_0);
        return b;
    }

    internal static unsafe CRecloserSuggestedInterruptBreakTime* mub(CRecloserSuggestedInterruptBreakTime * b, CRecloserSuggestedInterruptBreakTime * A_0)
    {
        pwc((CUserEnumeratedNumbers *)b, (CUserEnumeratedNumbers *)A_0);
        return b;
    }

    internal static unsafe CSuggestedIECTrValues* mug(CSuggestedIECTrValues * b, CSuggestedIECTrValues * A_0)
    {
        pwc((CUserEnumeratedNumbers *)b, (CUserEnumeratedNumbers *)A_0);
        return b;
    }

    /// <summary>
    /// Same cleanup-then-optional-free rule, with mul doing the cleanup.
    /// </summary>
    internal static unsafe void* mum(CRecloserSuggestedAnsiRMSClosingLatchingValues * b, uint A_0)
    {
        mul(b);
        if ((A_0 & 1) != 0)
        {
            delete((void *)b);
        }
        return (void *)b;
    }

    internal static unsafe CRecloserSuggestedANSIInterrupingValues* muq(CRecloserSuggestedANSIInterrupingValues * b, CRecloserSuggestedANSIInterrupingValues * A_0)
    {
        pwc((CUserEnumeratedNumbers *)b, (CUserEnumeratedNumbers *)A_0);
        return b;
    }

    internal static unsafe CRecloserSuggestedIECBreakingValues* muv(CRecloserSuggestedIECBreakingValues * b, CRecloserSuggestedIECBreakingValues * A_0)
    {
        pwc((CUserEnumeratedNumbers *)b, (CUserEnumeratedNumbers *)A_0);
        return b;
    }

    internal static unsafe void* mvb(CRecloserSuggestedAnsiCrestClosingLatchingValues * b, uint A_0)
    {
        mva(b);
        if ((A_0 & 1) != 0)
        {
            delete((void *)b);
        }
        return (void *)b;
    }

    internal static unsafe void* mvg(CRecloserSuggestedIECMakingValues * b, uint A_0)
    {
        mvf(b);
        if ((A_0 & 1) != 0)
        {
            delete((void *)b);
        }
        return (void *)b;
    }

    /// <summary>
    /// Enum copy through pwm, unlike the pwc-based recloser number lists around it.
    /// </summary>
    internal static unsafe CRecloserFirstPoleToClear* mvk(CRecloserFirstPoleToClear * b, CRecloserFirstPoleToClear * A_0)
    {
        pwm((CEnumeratedProperty *)b, (CEnumeratedProperty *)A_0);
        return b;
    }

    internal static unsafe CRecloserSuggestedOperationValues* mvp(CRecloserSuggestedOperationValues * b, CRecloserSuggestedOperationValues * A_0)
    {
        pwc((CUserEnumeratedNumbers *)b, (CUserEnumeratedNumbers *)A_0);
        return b;
    }

    internal static unsafe CRecloserSuggestedIntervalValues* mvu(CRecloserSuggestedIntervalValues * b, CRecloserSuggestedIntervalValues * A_0)
    {
        pwc((CUserEnumeratedNumbers *)b, (CUserEnumeratedNumbers *)A_0);
        return b;
    }

    internal static unsafe CRecloserSuggestedResetTimeValues* mvz(CRecloserSuggestedResetTimeValues * b, CRecloserSuggestedResetTimeValues * A_0)
    {
        pwc((CUserEnumeratedNumbers *)b, (CUserEnumeratedNumbers *)A_0);
        return b;
    }

    internal static unsafe CRecloserSuggestedTripLockoutValues* mwe(CRecloserSuggestedTripLockoutValues * b, CRecloserSuggestedTripLockoutValues * A_0)
    {
        pwc((CUserEnumeratedNumbers *)b, (CUserEnumeratedNumbers *)A_0);
        return b;
    }

    /// <summary>
    /// Enum copy through pwm, unlike the pwc-based recloser lists before it.
    /// </summary>
    internal static unsafe CRecloserSuggestedTccGroupValues* mwj(CRecloserSuggestedTccGroupValues * b, CRecloserSuggestedTccGroupValues * A_0)
    {
        pwm((CEnumeratedProperty *)b, (CEnumeratedProperty *)A_0);
        return b;
    }

    internal static unsafe CStaticLoadType* mwu(CStaticLoadType * b, CStaticLoadType * A_0)
    {
        pwm((CEnumeratedProperty *)b, (CEnumeratedProperty *)A_0);
        return b;
    }

    internal static unsafe CLumpLoadType* mxa(CLumpLoadType * b, CLumpLoadType * A_0)
    {
        pwm((CEnumeratedProperty *)b, (CEnumeratedProperty *)A_0);
        return b;
    }

    internal static unsafe CContactorType* mxg(CContactorType * b, CContactorType * A_0)
    {
        pwm((CEnumeratedProperty *)b, (CEnumeratedProperty *)A_0);
        return b;
    }

    internal static unsafe CRecloserSuggestedTestXOverRValues* mxp(CRecloserSuggestedTestXOverRValues * b, CRecloserSuggestedTestXOverRValues * A_0)
    {
        pwc((CUserEnumeratedNumbers *)b, (CUserEnumeratedNumbers *)A_0);
        return b;
    }

    /// <summary>
    /// Enum copy through pwm. It returns b for chaining.
    /// </summary>
    internal static unsafe CBusDuctMaterial* myz(CBusDuctMaterial * b, CBusDuctMaterial * A_0)
    {
        pwm((CEnumeratedProperty *)b, (CEnumeratedProperty *)A_0);
        return b;
    }

    internal static unsafe CBusDuctType* mze(CBusDuctType * b, CBusDuctType * A_0)
    {
        pwm((CEnumeratedProperty *)b, (CEnumeratedProperty *)A_0);
        return b;
    }
}
