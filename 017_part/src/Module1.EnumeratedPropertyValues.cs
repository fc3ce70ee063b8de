internal partial class Module1
{
    /// <summary>
    /// Passes both pointers to xdb, reinterpreted as CEnumeratedProperty*, and returns target so
    /// the call can sit inside a larger expression or be chained like an assignment operator. A C#
    /// pointer cast never adjusts the address, so xdb reaches the right bytes only while the
    /// CEnumeratedProperty portion starts at offset zero of CConduitCircuitLevel. Changing that
    /// layout would point xdb at the wrong memory without any compile-time or run-time error.
    /// </summary>
    internal static unsafe CConduitCircuitLevel* AssignConduitCircuitLevel(CConduitCircuitLevel* target, CConduitCircuitLevel* source)
    {
        // Target goes first and source second; swapping the two arguments would hand xdb the
        // pointers the other way round. Neither pointer is checked for null here, so a null value
        // reaches xdb unchanged.
        xdb((CEnumeratedProperty*)target, (CEnumeratedProperty*)source);
        // The result is the same address the caller passed in, not a new object, so no ownership
        // changes hands through the return value.
        return target;
    }

    /// <summary>
    /// Everything of substance happens inside xdb. This body reads and writes nothing specific to
    /// CSoilType, so any part of target that xdb does not touch keeps its previous contents.
    /// </summary>
    internal static unsafe CSoilType* AssignSoilType(CSoilType* target, CSoilType* source)
    {
        xdb((CEnumeratedProperty*)target, (CEnumeratedProperty*)source);
        // Chaining example: AssignSoilType(a, AssignSoilType(b, c)) first passes b and c to xdb,
        // then passes a and b. The inner call returns b, so the outer call sees b after the inner
        // work on it is done.
        return target;
    }

    /// <summary>
    /// Follows the same route as the soil-type assignment, with the underground variant cast to
    /// CEnumeratedProperty* before the shared call.
    /// </summary>
    internal static unsafe CUndergroundSoilType* AssignUndergroundSoilType(CUndergroundSoilType* target, CUndergroundSoilType* source)
    {
        xdb((CEnumeratedProperty*)target, (CEnumeratedProperty*)source);
        return target;
    }

    /// <summary>
    /// The explicit cast is required because xdb takes the base pointer type, and C# performs no
    /// implicit conversion between distinct pointer types.
    /// </summary>
    internal static unsafe CDuctBankFillType* AssignDuctBankFillType(CDuctBankFillType* target, CDuctBankFillType* source)
    {
        xdb((CEnumeratedProperty*)target, (CEnumeratedProperty*)source);
        return target;
    }

    /// <summary>
    /// Direct-buried fill types use the same xdb call as the duct-bank fill types just above.
    /// </summary>
    internal static unsafe CDirectBuriedFillType* AssignDirectBuriedFillType(CDirectBuriedFillType* target, CDirectBuriedFillType* source)
    {
        xdb((CEnumeratedProperty*)target, (CEnumeratedProperty*)source);
        return target;
    }

    /// <summary>
    /// Length units follow the xdb path. The pointer return lets a caller perform the assignment
    /// and use its result in a single statement.
    /// </summary>
    internal static unsafe CLengthUnits* AssignLengthUnits(CLengthUnits* target, CLengthUnits* source)
    {
        xdb((CEnumeratedProperty*)target, (CEnumeratedProperty*)source);
        return target;
    }

    /// <summary>
    /// The metric/English length and velocity unit types below are handled identically; they differ
    /// only in the pointer type they accept and return.
    /// </summary>
    internal static unsafe CMetricEnglishLengthUnits* AssignMetricEnglishLengthUnits(CMetricEnglishLengthUnits* target, CMetricEnglishLengthUnits* source)
    {
        xdb((CEnumeratedProperty*)target, (CEnumeratedProperty*)source);
        return target;
    }

    internal static unsafe CMetricEnglishVelocityUnits* AssignMetricEnglishVelocityUnits(CMetricEnglishVelocityUnits* target, CMetricEnglishVelocityUnits* source)
    {
        xdb((CEnumeratedProperty*)target, (CEnumeratedProperty*)source);
        return target;
    }

    /// <summary>
    /// Passing the same pointer as both target and source sends one address twice to xdb. This
    /// method adds no guard, so the outcome of self-assignment rests entirely on xdb.
    /// </summary>
    internal static unsafe CCycles* AssignCycles(CCycles* target, CCycles* source)
    {
        xdb((CEnumeratedProperty*)target, (CEnumeratedProperty*)source);
        return target;
    }

    /// <summary>
    /// The returned pointer keeps the CANSITestStandard* type, so callers can keep working with the
    /// derived type without casting back from the base.
    /// </summary>
    internal static unsafe CANSITestStandard* AssignANSITestStandard(CANSITestStandard* target, CANSITestStandard* source)
    {
        xdb((CEnumeratedProperty*)target, (CEnumeratedProperty*)source);
        return target;
    }

    /// <summary>
    /// This ends the first run of xdb-based assignments. From here the file moves between xdb, xcr
    /// and xco, chosen by the base type each pointer is cast to.
    /// </summary>
    internal static unsafe CFirstPoleToClear* AssignFirstPoleToClear(CFirstPoleToClear* target, CFirstPoleToClear* source)
    {
        xdb((CEnumeratedProperty*)target, (CEnumeratedProperty*)source);
        return target;
    }

    /// <summary>
    /// Disposes of an object in two stages. sfh runs first on target, and only afterwards may
    /// target be passed to delete. The flags argument lets one routine serve both callers that want
    /// the storage handed to delete and callers that keep the storage themselves.
    /// </summary>
    internal static unsafe void* DestroyUserEnumeratedProperty(CUserEnumeratedProperty* target, uint flags)
    {
        // sfh is given target while its storage has not yet gone to delete. Reversing these steps
        // would pass sfh a pointer that delete has already received.
        sfh(target);
        // Only the lowest bit is tested. Flags of 1 or 3 lead to delete, while flags of 0 or 2 run
        // sfh alone and leave the storage where it is.
        if ((flags & 1u) != 0u)
        {
            delete((void*)target);
        }
        // The address is returned whether or not delete was called. When bit 0 was set, the caller
        // may compare the pointer but must not read through it.
        return (void*)target;
    }

    /// <summary>
    /// Returns the constant 1 for any instance. Target is never dereferenced, so even a null
    /// pointer yields 1.
    /// </summary>
    internal static unsafe int QueryUserEnumeratedNumbers(CUserEnumeratedNumbers* target)
    {
        return 1;
    }

    /// <summary>
    /// Starts the second family: types based on CUserEnumeratedNumbers go to xcr instead of xdb, so
    /// both pointers are cast to that base rather than to CEnumeratedProperty.
    /// </summary>
    internal static unsafe CBaseTemperature* AssignBaseTemperature(CBaseTemperature* target, CBaseTemperature* source)
    {
        // Casting to the wrong base here would compile without complaint, because C# pointer casts
        // are unchecked. The chosen base type must match how CBaseTemperature is actually laid
        // out.
        xcr((CUserEnumeratedNumbers*)target, (CUserEnumeratedNumbers*)source);
        return target;
    }

    /// <summary>
    /// Switch interrupting values go through xcr. Returning target keeps this method usable in the
    /// same chained form as the xdb-based assignments.
    /// </summary>
    internal static unsafe CSwitchInterruptingValues* AssignSwitchInterruptingValues(CSwitchInterruptingValues* target, CSwitchInterruptingValues* source)
    {
        xcr((CUserEnumeratedNumbers*)target, (CUserEnumeratedNumbers*)source);
        return target;
    }

    /// <summary>
    /// The body only forwards to xcr and returns target; it adds no extra work for CMVABase.
    /// </summary>
    internal static unsafe CMVABase* AssignMVABase(CMVABase* target, CMVABase* source)
    {
        xcr((CUserEnumeratedNumbers*)target, (CUserEnumeratedNumbers*)source);
        return target;
    }

    /// <summary>
    /// Ammeter and per-plate full-scale values use the same xcr call with the
    /// CUserEnumeratedNumbers* cast.
    /// </summary>
    internal static unsafe CAmMeterFullScale* AssignAmMeterFullScale(CAmMeterFullScale* target, CAmMeterFullScale* source)
    {
        xcr((CUserEnumeratedNumbers*)target, (CUserEnumeratedNumbers*)source);
        return target;
    }

    internal static unsafe CCapPerPlateFullScale* AssignCapPerPlateFullScale(CCapPerPlateFullScale* target, CCapPerPlateFullScale* source)
    {
        xcr((CUserEnumeratedNumbers*)target, (CUserEnumeratedNumbers*)source);
        return target;
    }

    /// <summary>
    /// The DCCB rated, ANSI rated, IEC rated and max voltage assignments that follow are identical
    /// apart from their pointer types, and each forwards to xcr.
    /// </summary>
    internal static unsafe CDCCBRatedVs* AssignDCCBRatedVs(CDCCBRatedVs* target, CDCCBRatedVs* source)
    {
        xcr((CUserEnumeratedNumbers*)target, (CUserEnumeratedNumbers*)source);
        return target;
    }

    internal static unsafe CDCCBANSIRatedVs* AssignDCCBANSIRatedVs(CDCCBANSIRatedVs* target, CDCCBANSIRatedVs* source)
    {
        xcr((CUserEnumeratedNumbers*)target, (CUserEnumeratedNumbers*)source);
        return target;
    }

    internal static unsafe CDCCBIECRatedVs* AssignDCCBIECRatedVs(CDCCBIECRatedVs* target, CDCCBIECRatedVs* source)
    {
        xcr((CUserEnumeratedNumbers*)target, (CUserEnumeratedNumbers*)source);
        return target;
    }

    internal static unsafe CDCCBMaxVs* AssignDCCBMaxVs(CDCCBMaxVs* target, CDCCBMaxVs* source)
    {
        xcr((CUserEnumeratedNumbers*)target, (CUserEnumeratedNumbers*)source);
        return target;
    }

    /// <summary>
    /// The DCCB and DCFUSE amp and kA assignments also use the xcr path. A null target or source is
    /// forwarded without any check.
    /// </summary>
    internal static unsafe CDCCBAmps* AssignDCCBAmps(CDCCBAmps* target, CDCCBAmps* source)
    {
        xcr((CUserEnumeratedNumbers*)target, (CUserEnumeratedNumbers*)source);
        return target;
    }

    internal static unsafe CDCFUSEAmps* AssignDCFUSEAmps(CDCFUSEAmps* target, CDCFUSEAmps* source)
    {
        xcr((CUserEnumeratedNumbers*)target, (CUserEnumeratedNumbers*)source);
        return target;
    }

    internal static unsafe CDCCBkAs* AssignDCCBkAs(CDCCBkAs* target, CDCCBkAs* source)
    {
        xcr((CUserEnumeratedNumbers*)target, (CUserEnumeratedNumbers*)source);
        return target;
    }

    internal static unsafe CDCFUSEkAs* AssignDCFUSEkAs(CDCFUSEkAs* target, CDCFUSEkAs* source)
    {
        xcr((CUserEnumeratedNumbers*)target, (CUserEnumeratedNumbers*)source);
        return target;
    }

    /// <summary>
    /// The watt-meter, power-factor and volt-meter full-scale values take the same route as the
    /// ammeter value above.
    /// </summary>
    internal static unsafe CWattMeterFullScale* AssignWattMeterFullScale(CWattMeterFullScale* target, CWattMeterFullScale* source)
    {
        xcr((CUserEnumeratedNumbers*)target, (CUserEnumeratedNumbers*)source);
        return target;
    }

    internal static unsafe CPowerFactorFullScale* AssignPowerFactorFullScale(CPowerFactorFullScale* target, CPowerFactorFullScale* source)
    {
        xcr((CUserEnumeratedNumbers*)target, (CUserEnumeratedNumbers*)source);
        return target;
    }

    internal static unsafe CVoltMeterFullScale* AssignVoltMeterFullScale(CVoltMeterFullScale* target, CVoltMeterFullScale* source)
    {
        xcr((CUserEnumeratedNumbers*)target, (CUserEnumeratedNumbers*)source);
        return target;
    }

    /// <summary>
    /// Unlike its neighbours, this assignment returns nothing, so it cannot be used inside an
    /// expression or chained. Its second parameter, theValue, takes the role that the other methods
    /// give to source.
    /// </summary>
    internal static unsafe void AssignPTPrimaryKV(CPTPrimaryKV* target, CPTPrimaryKV* theValue)
    {
        // The call still passes target first to xcr. The only difference from the
        // pointer-returning versions is the missing return value.
        xcr((CUserEnumeratedNumbers*)target, (CUserEnumeratedNumbers*)theValue);
    }

    /// <summary>
    /// Uses the same void-returning form as the primary kV assignment. A caller that needs target
    /// afterwards must keep its own pointer.
    /// </summary>
    internal static unsafe void AssignPTSecondaryV(CPTSecondaryV* target, CPTSecondaryV* theValue)
    {
        xcr((CUserEnumeratedNumbers*)target, (CUserEnumeratedNumbers*)theValue);
    }

    /// <summary>
    /// Returns to the pointer-returning form: the switch DC voltage, kV and current values are
    /// passed to xcr and target is returned.
    /// </summary>
    internal static unsafe CSwitchVoltageDC* AssignSwitchVoltageDC(CSwitchVoltageDC* target, CSwitchVoltageDC* source)
    {
        xcr((CUserEnumeratedNumbers*)target, (CUserEnumeratedNumbers*)source);
        return target;
    }

    internal static unsafe CSwitchVoltageKV* AssignSwitchVoltageKV(CSwitchVoltageKV* target, CSwitchVoltageKV* source)
    {
        xcr((CUserEnumeratedNumbers*)target, (CUserEnumeratedNumbers*)source);
        return target;
    }

    internal static unsafe CSwitchCurrent* AssignSwitchCurrent(CSwitchCurrent* target, CSwitchCurrent* source)
    {
        xcr((CUserEnumeratedNumbers*)target, (CUserEnumeratedNumbers*)source);
        return target;
    }

    /// <summary>
    /// Frequency full-scale values also use xcr.
    /// </summary>
    internal static unsafe CFrequencyFullScale* AssignFrequencyFullScale(CFrequencyFullScale* target, CFrequencyFullScale* source)
    {
        xcr((CUserEnumeratedNumbers*)target, (CUserEnumeratedNumbers*)source);
        return target;
    }

    /// <summary>
    /// The fuse suggested-value assignments from here on cover ANSI and IEC lists. Each casts to
    /// CUserEnumeratedNumbers* and forwards to xcr, so they differ only in the pointer type they
    /// accept and return.
    /// </summary>
    internal static unsafe CFuseSuggestedANSIVoltageValues* AssignFuseSuggestedANSIVoltageValues(CFuseSuggestedANSIVoltageValues* target, CFuseSuggestedANSIVoltageValues* source)
    {
        xcr((CUserEnumeratedNumbers*)target, (CUserEnumeratedNumbers*)source);
        return target;
    }

    internal static unsafe CFuseSuggestedANSICurrentValues* AssignFuseSuggestedANSICurrentValues(CFuseSuggestedANSICurrentValues* target, CFuseSuggestedANSICurrentValues* source)
    {
        xcr((CUserEnumeratedNumbers*)target, (CUserEnumeratedNumbers*)source);
        return target;
    }

    internal static unsafe CFuseSuggestedANSIInterruptingValues* AssignFuseSuggestedANSIInterruptingValues(CFuseSuggestedANSIInterruptingValues* target, CFuseSuggestedANSIInterruptingValues* source)
    {
        xcr((CUserEnumeratedNumbers*)target, (CUserEnumeratedNumbers*)source);
        return target;
    }

    internal static unsafe CFuseSuggestedANSITestPFValues* AssignFuseSuggestedANSITestPFValues(CFuseSuggestedANSITestPFValues* target, CFuseSuggestedANSITestPFValues* source)
    {
        xcr((CUserEnumeratedNumbers*)target, (CUserEnumeratedNumbers*)source);
        return target;
    }

    /// <summary>
    /// The IEC test power-factor, current, voltage and breaking lists follow the same xcr pattern
    /// as their ANSI counterparts above.
    /// </summary>
    internal static unsafe CFuseSuggestedIECTestPFValues* AssignFuseSuggestedIECTestPFValues(CFuseSuggestedIECTestPFValues* target, CFuseSuggestedIECTestPFValues* source)
    {
        xcr((CUserEnumeratedNumbers*)target, (CUserEnumeratedNumbers*)source);
        return target;
    }

    internal static unsafe CFuseSuggestedIECCurrentValues* AssignFuseSuggestedIECCurrentValues(CFuseSuggestedIECCurrentValues* target, CFuseSuggestedIECCurrentValues* source)
    {
        xcr((CUserEnumeratedNumbers*)target, (CUserEnumeratedNumbers*)source);
        return target;
    }

    internal static unsafe CFuseSuggestedIECVoltageValues* AssignFuseSuggestedIECVoltageValues(CFuseSuggestedIECVoltageValues* target, CFuseSuggestedIECVoltageValues* source)
    {
        xcr((CUserEnumeratedNumbers*)target, (CUserEnumeratedNumbers*)source);
        return target;
    }

    internal static unsafe CFuseSuggestedIECBreakingValues* AssignFuseSuggestedIECBreakingValues(CFuseSuggestedIECBreakingValues* target, CFuseSuggestedIECBreakingValues* source)
    {
        xcr((CUserEnumeratedNumbers*)target, (CUserEnumeratedNumbers*)source);
        return target;
    }

    /// <summary>
    /// The LVBR suggested lists start here. The New variant that follows has its own type but
    /// shares the same xcr call.
    /// </summary>
    internal static unsafe CLVBRSuggestedANSICurrentValues* AssignLVBRSuggestedANSICurrentValues(CLVBRSuggestedANSICurrentValues* target, CLVBRSuggestedANSICurrentValues* source)
    {
        xcr((CUserEnumeratedNumbers*)target, (CUserEnumeratedNumbers*)source);
        return target;
    }

    internal static unsafe CLVBRSuggestedANSICurrentValuesNew* AssignLVBRSuggestedANSICurrentValuesNew(CLVBRSuggestedANSICurrentValuesNew* target, CLVBRSuggestedANSICurrentValuesNew* source)
    {
        xcr((CUserEnumeratedNumbers*)target, (CUserEnumeratedNumbers*)source);
        return target;
    }

    internal static unsafe CLVBRSuggestedANSIVoltageValues* AssignLVBRSuggestedANSIVoltageValues(CLVBRSuggestedANSIVoltageValues* target, CLVBRSuggestedANSIVoltageValues* source)
    {
        xcr((CUserEnumeratedNumbers*)target, (CUserEnumeratedNumbers*)source);
        return target;
    }

    /// <summary>
    /// The parameter type is spelled CLVBRSuggestedANSIInterrupingValues, while the method name
    /// ends in Interrupting. Callers must use the type exactly as declared.
    /// </summary>
    internal static unsafe CLVBRSuggestedANSIInterrupingValues* AssignLVBRSuggestedANSIInterruptingValues(CLVBRSuggestedANSIInterrupingValues* target, CLVBRSuggestedANSIInterrupingValues* source)
    {
        xcr((CUserEnumeratedNumbers*)target, (CUserEnumeratedNumbers*)source);
        return target;
    }

    /// <summary>
    /// The interrupting-without-instantaneous list, the test power-factor list and the fused list
    /// keep to the xcr path.
    /// </summary>
    internal static unsafe CLVBRSuggestedANSIIntrWithoutInstValues* AssignLVBRSuggestedANSIIntrWithoutInstValues(CLVBRSuggestedANSIIntrWithoutInstValues* target, CLVBRSuggestedANSIIntrWithoutInstValues* source)
    {
        xcr((CUserEnumeratedNumbers*)target, (CUserEnumeratedNumbers*)source);
        return target;
    }

    internal static unsafe CLVBRSuggestedANSITestPFValues* AssignLVBRSuggestedANSITestPFValues(CLVBRSuggestedANSITestPFValues* target, CLVBRSuggestedANSITestPFValues* source)
    {
        xcr((CUserEnumeratedNumbers*)target, (CUserEnumeratedNumbers*)source);
        return target;
    }

    internal static unsafe CLVBRSuggestedFusedValues* AssignLVBRSuggestedFusedValues(CLVBRSuggestedFusedValues* target, CLVBRSuggestedFusedValues* source)
    {
        xcr((CUserEnumeratedNumbers*)target, (CUserEnumeratedNumbers*)source);
        return target;
    }

    /// <summary>
    /// The bracing values are handled in the same way as the other LVBR lists.
    /// </summary>
    internal static unsafe CLVBRSuggestedANSIBracingValues* AssignLVBRSuggestedANSIBracingValues(CLVBRSuggestedANSIBracingValues* target, CLVBRSuggestedANSIBracingValues* source)
    {
        xcr((CUserEnumeratedNumbers*)target, (CUserEnumeratedNumbers*)source);
        return target;
    }

    /// <summary>
    /// The LVBR IEC current, voltage, making, service-breaking and ultimate-breaking lists each
    /// forward to xcr.
    /// </summary>
    internal static unsafe CLVBRSuggestedIECCurrentValues* AssignLVBRSuggestedIECCurrentValues(CLVBRSuggestedIECCurrentValues* target, CLVBRSuggestedIECCurrentValues* source)
    {
        xcr((CUserEnumeratedNumbers*)target, (CUserEnumeratedNumbers*)source);
        return target;
    }

    internal static unsafe CLVBRSuggestedIECVoltageValues* AssignLVBRSuggestedIECVoltageValues(CLVBRSuggestedIECVoltageValues* target, CLVBRSuggestedIECVoltageValues* source)
    {
        xcr((CUserEnumeratedNumbers*)target, (CUserEnumeratedNumbers*)source);
        return target;
    }

    internal static unsafe CLVBRSuggestedIECMakingValues* AssignLVBRSuggestedIECMakingValues(CLVBRSuggestedIECMakingValues* target, CLVBRSuggestedIECMakingValues* source)
    {
        xcr((CUserEnumeratedNumbers*)target, (CUserEnumeratedNumbers*)source);
        return target;
    }

    internal static unsafe CLVBRSuggestedIECServiceBreakingValues* AssignLVBRSuggestedIECServiceBreakingValues(CLVBRSuggestedIECServiceBreakingValues* target, CLVBRSuggestedIECServiceBreakingValues* source)
    {
        xcr((CUserEnumeratedNumbers*)target, (CUserEnumeratedNumbers*)source);
        return target;
    }

    internal static unsafe CLVBRSuggestedIECUltimateBreakingValues* AssignLVBRSuggestedIECUltimateBreakingValues(CLVBRSuggestedIECUltimateBreakingValues* target, CLVBRSuggestedIECUltimateBreakingValues* source)
    {
        xcr((CUserEnumeratedNumbers*)target, (CUserEnumeratedNumbers*)source);
        return target;
    }

    /// <summary>
    /// The DCCB IEC service and ultimate breaking lists reuse the xcr path seen in the LVBR lists
    /// above.
    /// </summary>
    internal static unsafe CDCCBSuggestedIECServiceBreakingValues* AssignDCCBSuggestedIECServiceBreakingValues(CDCCBSuggestedIECServiceBreakingValues* target, CDCCBSuggestedIECServiceBreakingValues* source)
    {
        xcr((CUserEnumeratedNumbers*)target, (CUserEnumeratedNumbers*)source);
        return target;
    }

    internal static unsafe CDCCBSuggestedIECUltimateBreakingValues* AssignDCCBSuggestedIECUltimateBreakingValues(CDCCBSuggestedIECUltimateBreakingValues* target, CDCCBSuggestedIECUltimateBreakingValues* source)
    {
        xcr((CUserEnumeratedNumbers*)target, (CUserEnumeratedNumbers*)source);
        return target;
    }

    /// <summary>
    /// The LVBR IEC breaking list sits here, after the DCCB entries, but is handled no differently.
    /// </summary>
    internal static unsafe CLVBRSuggestedIECBreakingValues* AssignLVBRSuggestedIECBreakingValues(CLVBRSuggestedIECBreakingValues* target, CLVBRSuggestedIECBreakingValues* source)
    {
        xcr((CUserEnumeratedNumbers*)target, (CUserEnumeratedNumbers*)source);
        return target;
    }

    /// <summary>
    /// IEC time-delay suggestions are passed to xcr in the same way.
    /// </summary>
    internal static unsafe CSuggestedIECTimeDelayValues* AssignSuggestedIECTimeDelayValues(CSuggestedIECTimeDelayValues* target, CSuggestedIECTimeDelayValues* source)
    {
        xcr((CUserEnumeratedNumbers*)target, (CUserEnumeratedNumbers*)source);
        return target;
    }

    /// <summary>
    /// The HVBR suggested lists begin here and continue through the IEC AC breaking values, all of
    /// them through xcr.
    /// </summary>
    internal static unsafe CHVBRSuggestedANSICurrentValues* AssignHVBRSuggestedANSICurrentValues(CHVBRSuggestedANSICurrentValues* target, CHVBRSuggestedANSICurrentValues* source)
    {
        xcr((CUserEnumeratedNumbers*)target, (CUserEnumeratedNumbers*)source);
        return target;
    }

    internal static unsafe CHVBRSuggestedANSIVoltageValues* AssignHVBRSuggestedANSIVoltageValues(CHVBRSuggestedANSIVoltageValues* target, CHVBRSuggestedANSIVoltageValues* source)
    {
        xcr((CUserEnumeratedNumbers*)target, (CUserEnumeratedNumbers*)source);
        return target;
    }

    internal static unsafe CHVBRSuggestedANSICloseAndLatchValues* AssignHVBRSuggestedANSICloseAndLatchValues(CHVBRSuggestedANSICloseAndLatchValues* target, CHVBRSuggestedANSICloseAndLatchValues* source)
    {
        xcr((CUserEnumeratedNumbers*)target, (CUserEnumeratedNumbers*)source);
        return target;
    }

    /// <summary>
    /// The library close-and-latch Rms and Crest values each have their own type but share the xcr
    /// call.
    /// </summary>
    internal static unsafe CHVBRLibSuggestedANSICloseLatchRmsValues* AssignHVBRLibSuggestedANSICloseLatchRmsValues(CHVBRLibSuggestedANSICloseLatchRmsValues* target, CHVBRLibSuggestedANSICloseLatchRmsValues* source)
    {
        xcr((CUserEnumeratedNumbers*)target, (CUserEnumeratedNumbers*)source);
        return target;
    }

    internal static unsafe CHVBRLibSuggestedANSICloseLatchCrestValues* AssignHVBRLibSuggestedANSICloseLatchCrestValues(CHVBRLibSuggestedANSICloseLatchCrestValues* target, CHVBRLibSuggestedANSICloseLatchCrestValues* source)
    {
        xcr((CUserEnumeratedNumbers*)target, (CUserEnumeratedNumbers*)source);
        return target;
    }

    internal static unsafe CHVBRSuggestedANSIInterruptingValues* AssignHVBRSuggestedANSIInterruptingValues(CHVBRSuggestedANSIInterruptingValues* target, CHVBRSuggestedANSIInterruptingValues* source)
    {
        xcr((CUserEnumeratedNumbers*)target, (CUserEnumeratedNumbers*)source);
        return target;
    }

    internal static unsafe CHVBRSuggestedANSIMaxInterruptingValues* AssignHVBRSuggestedANSIMaxInterruptingValues(CHVBRSuggestedANSIMaxInterruptingValues* target, CHVBRSuggestedANSIMaxInterruptingValues* source)
    {
        xcr((CUserEnumeratedNumbers*)target, (CUserEnumeratedNumbers*)source);
        return target;
    }

    internal static unsafe CHVBRSuggestedIECCurrentValues* AssignHVBRSuggestedIECCurrentValues(CHVBRSuggestedIECCurrentValues* target, CHVBRSuggestedIECCurrentValues* source)
    {
        xcr((CUserEnumeratedNumbers*)target, (CUserEnumeratedNumbers*)source);
        return target;
    }

    internal static unsafe CHVBRSuggestedIECVoltageValues* AssignHVBRSuggestedIECVoltageValues(CHVBRSuggestedIECVoltageValues* target, CHVBRSuggestedIECVoltageValues* source)
    {
        xcr((CUserEnumeratedNumbers*)target, (CUserEnumeratedNumbers*)source);
        return target;
    }

    internal static unsafe CHVBRSuggestedIECACBreakingValues* AssignHVBRSuggestedIECACBreakingValues(CHVBRSuggestedIECACBreakingValues* target, CHVBRSuggestedIECACBreakingValues* source)
    {
        xcr((CUserEnumeratedNumbers*)target, (CUserEnumeratedNumbers*)source);
        return target;
    }

    /// <summary>
    /// The Tkr and TC value assignments stay on xcr.
    /// </summary>
    internal static unsafe CBRIECTkrValue* AssignBRIECTkrValue(CBRIECTkrValue* target, CBRIECTkrValue* source)
    {
        xcr((CUserEnumeratedNumbers*)target, (CUserEnumeratedNumbers*)source);
        return target;
    }

    internal static unsafe CTimeIECTCValue* AssignTimeIECTCValue(CTimeIECTCValue* target, CTimeIECTCValue* source)
    {
        xcr((CUserEnumeratedNumbers*)target, (CUserEnumeratedNumbers*)source);
        return target;
    }

    /// <summary>
    /// The steps-unit type drops back to the CEnumeratedProperty base and xdb, unlike the IEC value
    /// lists just before it. The cast must match the base each type actually starts with.
    /// </summary>
    internal static unsafe CBRIECStepsUnit* AssignBRIECStepsUnit(CBRIECStepsUnit* target, CBRIECStepsUnit* source)
    {
        xdb((CEnumeratedProperty*)target, (CEnumeratedProperty*)source);
        return target;
    }

    /// <summary>
    /// All three grounding-value assignments use xdb, not xcr, even though their names resemble the
    /// suggested-number lists.
    /// </summary>
    internal static unsafe CSuggestedGroundingValuesExp* AssignSuggestedGroundingValuesExp(CSuggestedGroundingValuesExp* target, CSuggestedGroundingValuesExp* source)
    {
        xdb((CEnumeratedProperty*)target, (CEnumeratedProperty*)source);
        return target;
    }

    internal static unsafe CSuggestedGroundingValues* AssignSuggestedGroundingValues(CSuggestedGroundingValues* target, CSuggestedGroundingValues* source)
    {
        xdb((CEnumeratedProperty*)target, (CEnumeratedProperty*)source);
        return target;
    }

    internal static unsafe CSuggestedGroundingValuesZzXfmr* AssignSuggestedGroundingValuesZzXfmr(CSuggestedGroundingValuesZzXfmr* target, CSuggestedGroundingValuesZzXfmr* source)
    {
        xdb((CEnumeratedProperty*)target, (CEnumeratedProperty*)source);
        return target;
    }

    /// <summary>
    /// The XFMR2 temperature and insulation lists return to xcr.
    /// </summary>
    internal static unsafe CXFMR2SuggestedIECTemperatureValues* AssignXFMR2SuggestedIECTemperatureValues(CXFMR2SuggestedIECTemperatureValues* target, CXFMR2SuggestedIECTemperatureValues* source)
    {
        xcr((CUserEnumeratedNumbers*)target, (CUserEnumeratedNumbers*)source);
        return target;
    }

    internal static unsafe CXFMR2SuggestedInsulationLevels* AssignXFMR2SuggestedInsulationLevels(CXFMR2SuggestedInsulationLevels* target, CXFMR2SuggestedInsulationLevels* source)
    {
        xcr((CUserEnumeratedNumbers*)target, (CUserEnumeratedNumbers*)source);
        return target;
    }

    /// <summary>
    /// Introduces the third family: these XFMR2 type and class values are cast to
    /// CUserEnumeratedProperty* and passed to xco.
    /// </summary>
    internal static unsafe CXFMR2SuggestedTypeValues* AssignXFMR2SuggestedTypeValues(CXFMR2SuggestedTypeValues* target, CXFMR2SuggestedTypeValues* source)
    {
        // Sending these pointers to xdb or xcr instead would treat the same bytes as a different
        // base, because the cast is checked neither at compile time nor at run time.
        xco((CUserEnumeratedProperty*)target, (CUserEnumeratedProperty*)source);
        return target;
    }

    internal static unsafe CXFMR2SuggestedClassValues* AssignXFMR2SuggestedClassValues(CXFMR2SuggestedClassValues* target, CXFMR2SuggestedClassValues* source)
    {
        xco((CUserEnumeratedProperty*)target, (CUserEnumeratedProperty*)source);
        return target;
    }

    /// <summary>
    /// The XFMR3 class values share the xco route with the XFMR2 class values above.
    /// </summary>
    internal static unsafe CXFMR3SuggestedClassValues* AssignXFMR3SuggestedClassValues(CXFMR3SuggestedClassValues* target, CXFMR3SuggestedClassValues* source)
    {
        xco((CUserEnumeratedProperty*)target, (CUserEnumeratedProperty*)source);
        return target;
    }

    /// <summary>
    /// Motor status and phase-connection values are passed to xdb with the CEnumeratedProperty
    /// cast.
    /// </summary>
    internal static unsafe CMotorStatusValues* AssignMotorStatusValues(CMotorStatusValues* target, CMotorStatusValues* source)
    {
        xdb((CEnumeratedProperty*)target, (CEnumeratedProperty*)source);
        return target;
    }

    internal static unsafe CMotorPhaseConnectionValues* AssignMotorPhaseConnectionValues(CMotorPhaseConnectionValues* target, CMotorPhaseConnectionValues* source)
    {
        xdb((CEnumeratedProperty*)target, (CEnumeratedProperty*)source);
        return target;
    }

    internal static unsafe CMotorPhaseABConnectionValues* AssignMotorPhaseABConnectionValues(CMotorPhaseABConnectionValues* target, CMotorPhaseABConnectionValues* source)
    {
        xdb((CEnumeratedProperty*)target, (CEnumeratedProperty*)source);
        return target;
    }

    internal static unsafe CMotorPhaseBCConnectionValues* AssignMotorPhaseBCConnectionValues(CMotorPhaseBCConnectionValues* target, CMotorPhaseBCConnectionValues* source)
    {
        xdb((CEnumeratedProperty*)target, (CEnumeratedProperty*)source);
        return target;
    }

    internal static unsafe CMotorPhaseCAConnectionValues* AssignMotorPhaseCAConnectionValues(CMotorPhaseCAConnectionValues* target, CMotorPhaseCAConnectionValues* source)
    {
        xdb((CEnumeratedProperty*)target, (CEnumeratedProperty*)source);
        return target;
    }

    /// <summary>
    /// The SP3Wire, line-to-ground and number-of-phases selections continue on xdb.
    /// </summary>
    internal static unsafe CSP3WireConnectionValues* AssignSP3WireConnectionValues(CSP3WireConnectionValues* target, CSP3WireConnectionValues* source)
    {
        xdb((CEnumeratedProperty*)target, (CEnumeratedProperty*)source);
        return target;
    }

    internal static unsafe CLineToGroundConnection* AssignLineToGroundConnection(CLineToGroundConnection* target, CLineToGroundConnection* source)
    {
        xdb((CEnumeratedProperty*)target, (CEnumeratedProperty*)source);
        return target;
    }

    internal static unsafe CNumberOfPhaseValues* AssignNumberOfPhaseValues(CNumberOfPhaseValues* target, CNumberOfPhaseValues* source)
    {
        xdb((CEnumeratedProperty*)target, (CEnumeratedProperty*)source);
        return target;
    }

    /// <summary>
    /// The status selections for MOV, PD, double switch, source and ground switch each go through
    /// xdb.
    /// </summary>
    internal static unsafe CMOVStatusValues* AssignMOVStatusValues(CMOVStatusValues* target, CMOVStatusValues* source)
    {
        xdb((CEnumeratedProperty*)target, (CEnumeratedProperty*)source);
        return target;
    }

    internal static unsafe CPDStatusValues* AssignPDStatusValues(CPDStatusValues* target, CPDStatusValues* source)
    {
        xdb((CEnumeratedProperty*)target, (CEnumeratedProperty*)source);
        return target;
    }

    internal static unsafe CDoubleSwitchStatusValues* AssignDoubleSwitchStatusValues(CDoubleSwitchStatusValues* target, CDoubleSwitchStatusValues* source)
    {
        xdb((CEnumeratedProperty*)target, (CEnumeratedProperty*)source);
        return target;
    }

    internal static unsafe CSourceStatusValues* AssignSourceStatusValues(CSourceStatusValues* target, CSourceStatusValues* source)
    {
        xdb((CEnumeratedProperty*)target, (CEnumeratedProperty*)source);
        return target;
    }

    internal static unsafe CGroundSwitchStatusValues* AssignGroundSwitchStatusValues(CGroundSwitchStatusValues* target, CGroundSwitchStatusValues* source)
    {
        xdb((CEnumeratedProperty*)target, (CEnumeratedProperty*)source);
        return target;
    }

    /// <summary>
    /// The operating-current values for this RCD cable type go through xcr.
    /// </summary>
    internal static unsafe CCableRCDGroundBS7671_17OperatingCurrentValues* AssignCableRCDGroundBS7671_17OperatingCurrentValues(CCableRCDGroundBS7671_17OperatingCurrentValues* target, CCableRCDGroundBS7671_17OperatingCurrentValues* source)
    {
        xcr((CUserEnumeratedNumbers*)target, (CUserEnumeratedNumbers*)source);
        return target;
    }

    /// <summary>
    /// Returns the constant 0 for any instance without dereferencing target. Note the contrast with
    /// the 1 returned for user enumerated numbers.
    /// </summary>
    internal static unsafe int QueryBritishStandards(CBritishStandards* target)
    {
        return 0;
    }

    /// <summary>
    /// Uses the same two-stage disposal as the user enumerated property: sza runs first, and target
    /// goes to delete only when bit 0 of flags is set.
    /// </summary>
    internal static unsafe void* DestroyBritishSCDeviceRating(CBritishSCDeviceRating* target, uint flags)
    {
        sza(target);
        if ((flags & 1u) != 0u)
        {
            delete((void*)target);
        }
        return (void*)target;
    }

    /// <summary>
    /// Returns 0 whatever target points to, including null.
    /// </summary>
    internal static unsafe int QueryCableNoOfTraysOptions(CCableNoOfTraysOptions* target)
    {
        return 0;
    }

    internal static unsafe CNEC436P6FullLoadCurrent* AssignNEC436P6FullLoadCurrent(CNEC436P6FullLoadCurrent* target, CNEC436P6FullLoadCurrent* source)
    {
        return target;
    }

    /// <summary>
    /// Fire barrier material selections go through xdb.
    /// </summary>
    internal static unsafe CFireBarrierMaterial* AssignFireBarrierMaterial(CFireBarrierMaterial* target, CFireBarrierMaterial* source)
    {
        xdb((CEnumeratedProperty*)target, (CEnumeratedProperty*)source);
        return target;
    }

    /// <summary>
    /// Returns 0 for every configuration-values object. The matching destroy routine follows
    /// directly below.
    /// </summary>
    internal static unsafe int QueryConfigurationValues(CConfigurationValues* target)
    {
        return 0;
    }

    /// <summary>
    /// Runs tbr before any call to delete. With flags 0 the object is left allocated after tbr;
    /// with flags 1 it is also passed to delete.
    /// </summary>
    internal static unsafe void* DestroyConfigurationValues(CConfigurationValues* target, uint flags)
    {
        tbr(target);
        if ((flags & 1u) != 0u)
        {
            delete((void*)target);
        }
        return (void*)target;
    }

    /// <summary>
    /// Here tbx runs first. The rest matches the other destroy routines, including returning the
    /// address even after delete.
    /// </summary>
    internal static unsafe void* DestroySuggestedFireProtectionThicknessValues(CSuggestedFireProtectionThicknessValues* target, uint flags)
    {
        tbx(target);
        if ((flags & 1u) != 0u)
        {
            delete((void*)target);
        }
        return (void*)target;
    }

    /// <summary>
    /// Each HVBR destroy routine that follows calls its own helper (tcc, tch, tcm, tcr, tcw) before
    /// the optional delete. Pairing a type with the wrong helper would still compile, because each
    /// helper is called directly by name here.
    /// </summary>
    internal static unsafe void* DestroyHVBRAnsiConstPortingT(CHVBRAnsiConstPortingT* target, uint flags)
    {
        tcc(target);
        if ((flags & 1u) != 0u)
        {
            delete((void*)target);
        }
        return (void*)target;
    }

    internal static unsafe void* DestroyHVBRSuggestedAnsiRatedIntValues(CHVBRSuggestedAnsiRatedIntValues* target, uint flags)
    {
        tch(target);
        if ((flags & 1u) != 0u)
        {
            delete((void*)target);
        }
        return (void*)target;
    }

    internal static unsafe void* DestroyHVBRSuggestedAnsiMaxIntValues(CHVBRSuggestedAnsiMaxIntValues* target, uint flags)
    {
        tcm(target);
        if ((flags & 1u) != 0u)
        {
            delete((void*)target);
        }
        return (void*)target;
    }

    /// <summary>
    /// The RMS closing/latching variant runs tcr; the bit 0 test and the return of target are
    /// unchanged.
    /// </summary>
    internal static unsafe void* DestroyHVBRSuggestedAnsiRMSClosingLatchingValues(CHVBRSuggestedAnsiRMSClosingLatchingValues* target, uint flags)
    {
        tcr(target);
        if ((flags & 1u) != 0u)
        {
            delete((void*)target);
        }
        return (void*)target;
    }

    internal static unsafe void* DestroyHVBRSuggestedAnsiCrestClosingLatchingValues(CHVBRSuggestedAnsiCrestClosingLatchingValues* target, uint flags)
    {
        tcw(target);
        if ((flags & 1u) != 0u)
        {
            delete((void*)target);
        }
        return (void*)target;
    }

    /// <summary>
    /// Conduit size units use xdb.
    /// </summary>
    internal static unsafe CConduitSizeUnit* AssignConduitSizeUnit(CConduitSizeUnit* target, CConduitSizeUnit* source)
    {
        xdb((CEnumeratedProperty*)target, (CEnumeratedProperty*)source);
        return target;
    }

    /// <summary>
    /// Returns 1 regardless of target. This matches the user enumerated numbers query and differs
    /// from the 0 returned by the British standards, tray options and configuration queries.
    /// </summary>
    internal static unsafe int QueryBracingSymmRMSValues(CBracingSymmRMSValues* target)
    {
        return 1;
    }

    /// <summary>
    /// tgj runs first; only the lowest bit of flags decides whether target is then passed to
    /// delete.
    /// </summary>
    internal static unsafe void* DestroyBracingSymmRMSValues(CBracingSymmRMSValues* target, uint flags)
    {
        tgj(target);
        if ((flags & 1u) != 0u)
        {
            delete((void*)target);
        }
        return (void*)target;
    }

    /// <summary>
    /// Also returns 1 for every instance.
    /// </summary>
    internal static unsafe int QueryBracingASymmRMSValues(CBracingASymmRMSValues* target)
    {
        return 1;
    }

    /// <summary>
    /// tgp runs for the asymmetrical variant. Flags of 2 would skip delete, since only bit 0
    /// counts.
    /// </summary>
    internal static unsafe void* DestroyBracingASymmRMSValues(CBracingASymmRMSValues* target, uint flags)
    {
        tgp(target);
        if ((flags & 1u) != 0u)
        {
            delete((void*)target);
        }
        return (void*)target;
    }

    /// <summary>
    /// The machine, device and branch type selections from here use xdb. These types carry no C
    /// prefix, but they must still start with the CEnumeratedProperty layout for the cast to be
    /// valid.
    /// </summary>
    internal static unsafe TSMachineType* AssignTSMachineType(TSMachineType* target, TSMachineType* source)
    {
        xdb((CEnumeratedProperty*)target, (CEnumeratedProperty*)source);
        return target;
    }

    internal static unsafe TSDeviceType* AssignTSDeviceType(TSDeviceType* target, TSDeviceType* source)
    {
        xdb((CEnumeratedProperty*)target, (CEnumeratedProperty*)source);
        return target;
    }

    internal static unsafe TDLFDeviceType* AssignTDLFDeviceType(TDLFDeviceType* target, TDLFDeviceType* source)
    {
        xdb((CEnumeratedProperty*)target, (CEnumeratedProperty*)source);
        return target;
    }

    internal static unsafe TractionDeviceType* AssignTractionDeviceType(TractionDeviceType* target, TractionDeviceType* source)
    {
        xdb((CEnumeratedProperty*)target, (CEnumeratedProperty*)source);
        return target;
    }

    internal static unsafe HABranchType* AssignHABranchType(HABranchType* target, HABranchType* source)
    {
        xdb((CEnumeratedProperty*)target, (CEnumeratedProperty*)source);
        return target;
    }

    /// <summary>
    /// The OCR trip device type is passed to xdb as well.
    /// </summary>
    internal static unsafe OCRTripDeviceType* AssignOCRTripDeviceType(OCRTripDeviceType* target, OCRTripDeviceType* source)
    {
        xdb((CEnumeratedProperty*)target, (CEnumeratedProperty*)source);
        return target;
    }

    /// <summary>
    /// CHFType goes through xdb, while the two limit types directly after it use xcr.
    /// </summary>
    internal static unsafe CHFType* AssignHFType(CHFType* target, CHFType* source)
    {
        xdb((CEnumeratedProperty*)target, (CEnumeratedProperty*)source);
        return target;
    }

    /// <summary>
    /// The VTHD and VIHD limits switch to xcr with the CUserEnumeratedNumbers* cast.
    /// </summary>
    internal static unsafe CVTHDLimit* AssignVTHDLimit(CVTHDLimit* target, CVTHDLimit* source)
    {
        xcr((CUserEnumeratedNumbers*)target, (CUserEnumeratedNumbers*)source);
        return target;
    }

    internal static unsafe CVIHDLimit* AssignVIHDLimit(CVIHDLimit* target, CVIHDLimit* source)
    {
        xcr((CUserEnumeratedNumbers*)target, (CUserEnumeratedNumbers*)source);
        return target;
    }

    /// <summary>
    /// The HA and RA device type selections return to xdb.
    /// </summary>
    internal static unsafe HADeviceType* AssignHADeviceType(HADeviceType* target, HADeviceType* source)
    {
        xdb((CEnumeratedProperty*)target, (CEnumeratedProperty*)source);
        return target;
    }

    internal static unsafe RADeviceType* AssignRADeviceType(RADeviceType* target, RADeviceType* source)
    {
        xdb((CEnumeratedProperty*)target, (CEnumeratedProperty*)source);
        return target;
    }

    /// <summary>
    /// Last assignment in the file: HAFactor is cast to CUserEnumeratedNumbers*, so it goes through
    /// xcr rather than xdb, and target is returned for chaining.
    /// </summary>
    internal static unsafe HAFactor* AssignHAFactor(HAFactor* target, HAFactor* source)
    {
        xcr((CUserEnumeratedNumbers*)target, (CUserEnumeratedNumbers*)source);
        return target;
    }
}
