/*
 * Declares the shared enumerations of the LorraTix namespace and one delegate: unit and standard
 * choices, device and element kinds, relay and recloser sub-functions, transformer, cable and
 * motor properties, rule results, and coordination and report column identifiers. The types hold
 * no state and call nothing, so their meaning rests on their integer values. Several members share
 * a value as aliases, many sets start with an Undefined, Unknown or None member below zero so that
 * 0 is the first real choice, and trailing Count, MAX or total members equal the number of members
 * from 0 up to them. Some sets are [Flags] bit sets, while others use power-of-two values without
 * the attribute and give one bit several names.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace LorraTix
{
    [Serializable]
    public enum UnitsStandardEnum
    {
        English,
        Metric,
        Unknown
    }

    [Serializable]
    public enum StandardEnum
    {
        /// <summary>
        /// Because Undefined is -1, an unset field of this type defaults to ANSI (0), not
        /// Undefined; an explicit assignment is needed to mark it undefined.
        /// </summary>
        Undefined = -1,
        ANSI,
        IEC
    }

    /// <summary>
    /// Tells in which direction the found Element is in reference to the SourceElement when using AutoPath
    /// </summary>
    [Serializable]
    public enum AutoPathSourceDirection
    {
        Unknown,
        Upstream,
        Downstream,
        Ground,
    }

    /// <summary>
    /// General is fixed at 0, so the implicit members run Bus 1, CableLine 2, Generator 3, Load 4,
    /// Motor 5, Transformer 6, Coordination 7 and Header 8.
    /// </summary>
    public enum AutoStarReportTableNames
    {
        DBVersion = -1, // Only returned to handle unsupproted (future) versions of the AutoStarReportDB
        General = 0,
        Bus = 1,
        CableLine,
        Generator,
        Load,
        Motor,
        Transformer,
        Coordination,
        Header,
    }


    /// <summary>
    /// Implicit values run from ElementID 0 to ReferencekV 18, so the list order fixes each column
    /// index, and inserting a member shifts every one after it.
    /// </summary>
    public enum AutoStarReportColumns
    {
        ElementID = 0,
        ElementType,
        PDElementID,
        PDElementType,
        PDLocation,
        ProtectionType,
        Status,
        Condition,
        ZoneID,
        ZoneType,
        DownStreamPD,
        UpStreamPD,
        AmpRangeLow,
        AmpRangeHigh,
        Description,
        FaultType,
        GroupNum,
        MaximumFault,
        ReferencekV,
    }
    /// <summary>
    /// The type of item being added
    /// </summary>
    [Serializable]
    public enum MultiplierEnum
    {
        Amps,
        Multiples,
        Trip,
        Sensor,
        /// <summary>
        /// Frame is an alias of Sensor (both 3), and RatingPlug continues at 4, so a value read
        /// back as 3 may print as either name.
        /// </summary>
        Frame = Sensor,
        RatingPlug,
        CTPrimary,
        CTSecondary,
        LTPickup,
        STPickup,
        InstPickup,
        CBWithstand,
    }
    [Serializable]
    public enum RecloserSubFunctionEnum
    {
        None = -2,
        Unknown = -1,
        Phase = 0,
        Ground,
        SensitiveGround,
        /// <summary>
        /// Count is 3, the number of members from Phase (0) through SensitiveGround (2); the
        /// negative None and Unknown are outside that range.
        /// </summary>
        Count,
    }

    [Serializable]
    public enum URSubFunctionEnum
    {
        None = -2,
        Unknown = -1,
        Phase = 0,
        Neutral,
        Ground,
        SensitiveGround,
        NegativeSequence,
        OverloadPhase,
        Jam,
        OverloadGround,
        OverloadAcceleration,
        /// <summary>
        /// Count is 9, covering Phase (0) through OverloadAcceleration (8).
        /// </summary>
        Count,
        /// <summary>
        /// OvercurrentCount equals OverloadPhase, which is 5, so the members below it, Phase
        /// through NegativeSequence (0 to 4), number exactly five.
        /// </summary>
        OvercurrentCount = OverloadPhase,
    }

    [Serializable]
    public enum RecloserLevelEnum
    {
        None = -2,
        Unknown = -1,
        Fast = 0,
        Delayed,
        Level3,
        /// <summary>
        /// HydraulicTotalClearing shares Level3's value 2, and the implicit members after an alias
        /// continue from it: Level4 is 3, Level5 4, Level6 5 and ElectronicTotalClearing 6.
        /// </summary>
        HydraulicTotalClearing = Level3,
        Level4,
        Level5,
        Level6,
        ElectronicTotalClearing
    }

    [Serializable]
    public enum InstantaneousTypeEnum
    {
        Instantaneous,
        Shorttime,
        Instant
    }

    /// <summary>
    /// A bit set whose members combine, for example CTA | VSM is 5; None (0) is the empty set.
    /// </summary>
    [Serializable]
    [Flags]
    public enum RecloserModifierEnum
    {
        None = 0,
        CTA = 1,
        MRT = 2,
        VSM = 4,
    }


    [Serializable]
    public enum ControllerTypeEnum
    {
        Unknown = -1,
        Hydraulic,  
        Static, 
        Microprocessor,
        /// <summary>
        /// Count is 3, the number of members from Hydraulic (0) through Microprocessor (2).
        /// </summary>
        Count
    }

  
    [Serializable]
    public enum RelayBaseEnum
    {
        None = -1,
        Primary = 0,
        SecA,
        xCTSec,
        x51Pickup,
        xFLA,
        xCTPri,
        x49Pickup,
        xTOCPickup, 
        xIBase
    }

    [Serializable]
    public enum OCRDelayUnitsEnum
    {
        Seconds,
        Cycles
    }

    [Serializable]
    public enum TimeUnitsEnum
    {
        /// <summary>
        /// Seconds and Cycles have the same values (0 and 1) as in OCRDelayUnitsEnum, so casting
        /// between the two sets keeps those names; MilliSeconds (2) has no counterpart there.
        /// </summary>
        Seconds,
        Cycles,
        MilliSeconds
    }

    /// <summary>
    /// ComponentModel consults the named TypeConverter when values of this enum are converted to or
    /// from text, for example in a property grid.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(FenbeRex.MinorTicFormatter))]
    public enum AxisMinorTicDisplayEnum
    {
        All = 0,
        None,
        Standard,
        Custom,
    }

    [Serializable]
    public enum DisplaykVEnum
    {
        DisplaykV,
        DisplyNokV,
        UserDefined,
    }

    [Serializable]
    public enum ConductorTypeEnum
    {
        Copper,
        Aluminum,
        ACSR,
        Unknown
    }

    [Serializable]
    public enum TLineConductorTypeEnum
    {
        CU,
        AL,
        ACSR,
        Unknown,
        CWC,
        CW,
        AHC,
        AAC,
        AAAC,
        AW,
        ACAR,
        EHS,
        HS,
        HSACSR
    }

    [Serializable]
    public enum InsulatorTypeEnum
    {
        NONE,
        PAPER,
        PE,
        XLPE,
        EPR,
        SBR,
        RUBBER,
        RUBBER1,
        RUBBER2,
        NEOPRENE,
        PVC,
        FEP,
        FEPB,
        MI,
        MTW,
        PFA,
        PFAH,
        RH,
        RHH,
        RHW,
        SA,
        SIS,
        TA,
        TBS,
        TFE,
        THHN,
        THHW,
        THW,
        THWN,
        TW,
        UF,
        USE,
        V,
        XHHW,
        RHW2,
        THW2,
        THWN2,
        USE2,
        XHHW2,
        ZW,
        ZW2,
        XHH,
        Z,
        /// <summary>
        /// PolyvinylChloride is an alias of PVC (10), and Unknown is an alias of Z, the last
        /// implicit member at 42, so parsing either alias gives the value of the member it names.
        /// </summary>
        PolyvinylChloride = PVC,
        Unknown = Z,
    }
    /// <summary>
    /// This set is not marked [Flags], yet its values are powers of two from 1 to 1024, and each of
    /// 8, 16, 32, 64, 128 and 256 carries several names, so a value alone cannot tell which name
    /// applies, and ToString of a shared value may return any of its names.
    /// </summary>
    [Serializable]
    public enum ProtectiveDeviceFields
    {
        NeedsToBeVerified = 1,
        IsCheckedEvaluateDevice = 2,
        ProtectionDevice = 4,
        Minimum = 8,
        SolidlyGroundedMinimum = 8,
        PrimaryMinimum = 8,
        PrimBreaker = 8,
        PrimCurrentMore9Amperes = 8,
        Maximum = 16,
        SolidlyGroundedMaximum = 16,
        MaximumLV = 16,
        PrimaryMaximum = 16,
        PrimFuse = 16,
        PrimCurrentLess9Amperes = 16,
        Suggested = 32,
        SolidlyGroundedSuggested = 32,
        SuggestedLV = 32,
        PrimarySuggested = 32,
        SecndGreater600VBreaker = 32,
        PrimCurrentLess2Amperes = 32,
        ImpedanceGroundedMinimum = 64,
        OtherMinimum = 64,
        SecndGreater600VFuse = 64,
        SecndCurrentMore9Amperes = 64,
        ImpedanceGroundedMaximum = 128,
        MaximumHV = 128,
        OtherMaximum = 128,
        SecndLess600VBreakerFuse = 128,
        SecndCurrentLess9Amperes = 128,
        ImpedanceGroundedSuggested = 256,
        SuggestedHV = 256,
        OtherSuggested = 256,
        Base = 512,       
        IsCheckedEvaluateLimit = 1024        
    }

    /// <summary>
    /// The values are single bits from 1 to 8192, but most bits have several names (256 has five),
    /// so a mask such as PhaseGrid | GroundGrid (3) only means something together with the code
    /// that reads it.
    /// </summary>
    [Serializable]
    public enum DeviceBits
    {
        PhaseGrid = 1,
        GroundGrid = 2,
        MainLtSetting = 2,
        GroundSetting = 4,
        MainStInstSetting = 4,
        AllowNextHigher = 8,
        EnforceProtection = 16,
        MainSumFLA = 16,
        DamageMinTolerance = 32,
        TieLtValue = 32,
        LimitsDropDown = 64,
        SettingDropDown = 64,
        TieStInstSetting = 64,
        UseMaxLimits = 128,
        EnforceSetting = 128,
        TieSumFLA = 128,
        MaintainTolerance = 256,
        ReportUnderUsed = 256,
        DisableInst = 256,
        EnforceInrushProtection = 256,
        EnforceLRCProtection = 256,
        InrushMinTolerance = 512,
        MaintainToleranceValue = 512,
        ReportUnderUsedValue = 512,
        LRCMin = 512,
        MainLtPercent = 512,
        CheckOverload = 1024,
        AccelerationMin = 1024,
        CrossCurve = 1024,
        LimitsTable = 2048,
        EnforceAccelProtection = 2048,
        SFLimitsLess = 4096,
        LowVoltageLimit = 4096,
        SFLimitsGreater = 8192
    }

    [Serializable]
    public enum AxisZoneScalingEnum
    {
        Linear,
        NonLinear,
        Even,
    }

    [Serializable]
    [TypeConverter(typeof(FenbeRex.TicStyleConverter))]
    public enum AxisTicStyleEnum
    {
        Inside,
        Outside,
        Cross,
        None,
    }

    [Serializable]
    public enum CCablePlotStandard
    {
        ICEA, IEC, BS, GOST
    }

    /// <summary>
    /// Implicit values run Unknown 0, Source 1, the source-side devices 2 to 8, Bus 9, Node 10,
    /// Cable 11, Branch 12, Transformer 13, the load-side devices 14 to 20, Load 21 and the ground
    /// devices 22 to 24. The load-side devices appear in the reverse order of the source-side ones.
    /// </summary>
    [Serializable]
    public enum ElementType
    {
        Unknown,
        Source,
        SourceRelay, SourceCt, SourcePt, SourceFuse, SourceContactor, SourceCB, SourcePd,
        Bus,
        Node,
        Cable,
        Branch,
        Transformer,
        LoadPd,
        LoadCB, LoadContactor, LoadFuse, LoadPt, LoadCt, LoadRelay,
        Load,
        GroundCt, GroundPt, GroundRelay

    }

    [Serializable]
    public enum ZoneType
    {
        Unknown,
        Load,
        Bus,
        Branch,
        Pd,
        Connection,
        Source
    }

    [Serializable]
    public enum Table
    {
        Phase,
        Ground,
        Limits,
    }

    [Serializable]
    public enum CalculationMode
    {
        Standard,
        SequenceOfOps,
        ArcFlash,
        Report,
        IntegrationCalc,
        AutoStar,
        CableAmpacity,
        SFA,
        ExcelReport,
        /// <summary>
        /// Count is 9, the number of modes from Standard (0) through ExcelReport (8).
        /// </summary>
        Count
    }

    public enum CableShockType
    {
        Calculated,
        Permissible
    }

    [Serializable]
    public enum FaultTypeEnum
    {
        Undefined = -1,
        Phase,
        Ground,
        NegativeSequence,
        /// <summary>
        /// Count is 3, covering Phase, Ground and NegativeSequence; Undefined (-1) lies outside.
        /// </summary>
        Count
    }

    [Serializable]
    public enum CurrentMultiplierEnum
    {
        Pickup,
        CTSec,
        FLA,
        IBase
    }

    [Serializable]

    public enum CurrentUnitsEnum
    {          
        Unknown = -1,
        Amps,
        Multiples,
        Percent,
    }

    /// <summary>
    /// The underlying type is byte, so Unknown takes 255 instead of -1. Volts is 0, and the
    /// implicit members after it are Multiples 1 and Percent 2.
    /// </summary>
    [Serializable]
    public enum VRCUnitsEnum : byte
    {
        Unknown = 255,
        Volts = 0,
        Multiples,
        Percent,
    }



    [Serializable]
    public enum InlineOlrFunctionEnum
    {
        None = -2,
        Unknown = -1,
        OverloadPhase = 0,
        Jam,
        OverloadGround,
        OverloadAcceleration,
        /// <summary>
        /// OverloadPhase through OverloadAcceleration are 0 to 3 here but 5 to 8 in
        /// URSubFunctionEnum, so casting an integer between the two sets does not keep the name;
        /// Count here is 4.
        /// </summary>
        Count
    }

    /// <summary>
    /// A bit set with one bit per relay function, from fn50 (0x1) to fnAccel (0x1000).
    /// </summary>
    [Serializable]
    [Flags]
    public enum RelayFunctionEnum
    {
        None = 0,
        fn50 = 0x1,
        fn51T = 0x2,
        fn51VR = 0x4,
        fn51VC = 0x8,
        fn67 = 0x10,
        fnST = 0x20,
        fnG = 0x40,
        fnSG = 0x80,
        fnNgS = 0x100,
        fnN = 0x200,
        fn49 = 0x400,
        fnJam = 0x800,
        fnAccel = 0x1000,
        /// <summary>
        /// ~0x1F is every bit except the lowest five (fn50, fn51T, fn51VR, fn51VC and fn67), as an
        /// int -32. For example, (fn51T | fnG) &amp; SingleFunctionMask is 0x42 &amp; ~0x1F, which
        /// leaves fnG (0x40).
        /// </summary>
        SingleFunctionMask = ~0x1F
    }

   
    [Serializable]
    public enum LabelPositionEnum
    {
        Standard, Above, Right, Below, Left, Center
    }

    [Serializable]
    public enum LabelDisplayOrder
    {
        Default = 0,
        Front,
        Back,
    }



    [Serializable]
    public enum OverloadSubFunctionEnum
    {
        Thermal,
        Accel,
        Instantaneous,
        Jam,
        Ground,
        Acceleration,
    }

    [Serializable]
    public enum PTConnectionEnum
    {
        LineToGround,
        LineToLine,
    }

    [Serializable]
    public enum PanelPDType
    {
        None = 0,
        CB,
        Fuse
    };

    [Serializable]
    public enum GroundingType
    {
        Unknown, SolidGround, LowResistanceGround, HighResistanceGround, OpenGround
    }

    [Serializable]
    public enum ProtectionDeviceType
    {
        
        Fuse, FuseCL,
        RecloserETOC, RecloserHyd, RecloserEHC,
        OLRTherm, OCRTOC, OLH,
        SSTLT, TMFixed, TMThermal, EMLT,
        OLRInst, OCRIOC,
        OLRAcc,
        /// <summary>
        /// TMMag is an alias of TMAdjusted (17), so EMST continues at 18 and each later member sits
        /// one below its position in the list.
        /// </summary>
        SSTST, SSTInst, TMAdjusted, TMMag = TMAdjusted, EMST, EMInst,
        MCP, OLR, SST, G_OCRTOC, G_OCRIOC, G_OLR, G_SST,
        G_RecloserHyd, G_RecloserETOC, G_RecloserEHC, RecloserEle, EM, TM, Contactor,
        Default, RelayElectronic, RelayElectroMechanical, Unknown,
    }

    [Serializable]
    public enum RelayDirectionEnum
    {
        /// <summary>
        /// The sign gives the direction: Reverse -1, Unknown 0 and Forward 1, so an unset field of
        /// this type is Unknown.
        /// </summary>
        Reverse = -1,
        Unknown,
        Forward
    }

    [Serializable]
    public enum TransformerTypeEnum
    {
        Undefined = -1,
        LiquidFilled,
        DryType
    }

    [Serializable]
    public enum Transformer2wTypeEnum
    {
        Undefined = -1,
        LiquidFilled,
        DryType,
        LiquidFilled_C57,
        LiquidFilled_C5712
    }

    [Serializable]
    public enum Transformer3wTypeEnum
    {
        Undefined = -1,
        LiquidFilled,
        CastCoil,
        GasFillDry,
        NonventDry,
        SealedDry,
        VentDry,
        Other
    }

    [Serializable]
    public enum TransformerCategoryEnum
    {
        Undefined = -1,
        I, II, III, IV
    }

    [Serializable]
    public enum TransformerInrushType
    {
        Undefined = -1,
        Point,
        PiecewiseCurve,
        EquationCurve
    }
    
    [Serializable]
    public enum TransformerDamageSide
    {
        Undefined = -1,
        Primary,
        Secondary,
        Tertiary
    }

    
    [Serializable]
    public enum TransformerFaultFrequencyEnum
    {
        Undefined = -1,
        Infrequent,
        Frequent,
        Both
    }

  

    [Serializable]
    public enum TransformerConnectionEnum
    {
        Undefined = -1,
        Wye,
        Delta
    }

    [Serializable]
    public enum XFProtectionType
    {
        HV,
        LV
    }

    [Serializable]
    public enum BusMainLtSetting
    {
        BusRating
    }
    [Serializable]
    public enum BusTieStInstSetting
    {
        LargestFeederStInst
    }
    [Serializable]
    public enum BusMainStInstSetting
    {
        LargestFeederTiePDStInst
    }

    /// <summary>
    /// BUS_RATING_TYPE_NONE is -1, OTHER through OPEN_AIR are 0 to 7, and MAX is 8, the number of
    /// real rating types.
    /// </summary>
    [Serializable]
    public enum BusRatingType
    {
        BUS_RATING_TYPE_NONE = -1,
        OTHER,
        MCC,
        SWITCH_GEAR,
        SWITCH_BOARD,
        SWITCH_RACK,
        PANEL_BOARD,
        CABLE_BUS,
        OPEN_AIR,
        MAX  
    }
    

    [Serializable]
    public enum MarkerStyleEnum
    {
        None = 0,
        Circle,
        Triangle,
        Square,
        Plus,
        X,
        Asterisk,
    }


    [Serializable]
    public enum CoordinationTypeEnum
    {
        None = -1,
        KFactor, CumulativeSequence, UserDefined
    }

    [Serializable]
    public enum UserCurveStyleEnum
    {
        Line,
        Smoothed,
        Points
    }

    [Serializable]
    public enum UserUnitsEnum
    {
        Amps,
        Multiples,
    }



    [Serializable]
    public enum LORDELINLineStyleEnum
    {
        Solid,
        Dash,
        Dot,
        DashDot,
        DashDotDot,
        WideDot,
        WideDash,
        WideDashDot,
        WideDashDotDot,
    }

    [Serializable]
    public enum DamageCurveType
    {
        Hot, Cold
    }

    [Serializable]
    public enum TransformerGroundingEnum
    {
        Undefined = -1,
        Open,
        Solid,
        R,
        X,
        TransformerR,
        TransformerX
    }


    [Serializable]
    public enum DamageElementType
    {
        Bus,
        Cable,
        Generator,
        SynchronousMotor,
        InductionMotor,
        Transformer2W,
        Transformer3W,
        TransmissionLine,
        StaticLoad,
        LumpedLoad,
        None
    }



    [Serializable]
    public enum LVSSTRatingTypeEnum
    {
        Sensor,
        Frame,
    }

    [Serializable]
    public enum SSTShortTimeI2tEnum
    {
        IN = 0,
        OUT,
        BOTH,
        NONE,
    }
    [Serializable]
    public enum LVCBElectricalStandard
    {
        Undefined = -1,
        ANSI,
        IEC
    }

    [Serializable]
    public enum LowVoltageSystemLimit
    {
        Max600V,
        Max1000V,
    }

    [Serializable]
    public enum LVCBVoltageEnum
    {
        Undefined = -1,
        AC,
        DC
    }

    [Serializable]
    public enum FuseVoltageEnum
    {
        Undefined = -1,
        AC,
        DC
    }

    [Serializable]
    public enum GeneratorRatingUnitsEnum
    {
        MW,
        kW,
    }

    [Serializable]
    public enum MotorTypeEnum
    {
        WoundRotor,
        AllOther,
        DesignB
    }
    [Serializable]
    public enum MotorRatingUnitsEnum 
    {
        HP,
        KW
    }

    /// <summary>
    /// NON is 0, so an unset field means no starting device. MAX is 14, the count of members from
    /// NON through TORQUE_CONTROL.
    /// </summary>
    [Serializable]
    public enum MotorStartingDevicesEnum
    {
        NON,
        AUTO_XFMR,
        RESISTOR,
        REACTOR,
        CAPACITOR_BUS,
        CAPACITOR_TERMINAL,
        ROTOR_RESISTOR,
        ROTOR_REACTOR,
        Y_D,
        PARTIAL_WINDING,
        CURRENT_LIMIT,
        CURRENT_CONTROL,
        VOLTAGE_CONTROL,
        TORQUE_CONTROL,
        MAX       
    }


    [Serializable]
    public enum TitleTypeEnum
    {
        Text,
        Logo,
        Generic
    }

    /// <summary>
    /// totalDevices is 10, the number of members from General (0) through TransmissionLine (9).
    /// </summary>
    [Serializable]
    public enum RuleBookDeviceType
    {
        General = 0,
        Bus,
        Cable,
        Generator,
        LumpedStaticLoad,
        MotorI,
        MotorS,
        TransformerHV,
        TransformerLV,
        TransmissionLine,
        totalDevices
    }

    [Serializable]
    public enum RuleResultStatus
    {
        /// <summary>
        /// The implicit members run Alert 0, Warning 1, Message 2, Passed 3 and Unknown 4, so the
        /// negative members below never collide with them.
        /// </summary>
        Alert,
        Warning,
        Message,
        Passed,
        Unknown,
        /// <summary>
        /// The invalid limits CTransformer.CalcMaxPickupLimit returns in place of a value
        /// (TransformerProtectiveDeviceRule reports -2 and -3 as warnings, -4 as an alert).
        /// </summary>
        NoPickup = -2,
        NoSetting = -3,
        NotValid = -4,
    }

    /// <summary>
    /// totalAccessLevels is 9, the count of roles from Administrator (0) through Checker (8).
    /// </summary>
    [Serializable]
    internal enum LordelinAccessLevels
    {
        Administrator,
        ProjectEditor,
        BaseEditor,
        RevisionEditor,
        Browser,
        Librarian,
        Controler,
        Operator,
        Checker,
        totalAccessLevels
    }

    [Serializable]
    public enum MotorMaxLimit
    {
        NECTable430_A1,
        UserDefined
    }

    [Serializable]
    public enum TransformerMaxLimitHV
    {
        NECTable450_3A
    }

    [Serializable]
    public enum TransformerMaxLimitLV
    {
        NECTable450_3B
    }

    [Serializable]
    public enum SettingAsPercentTypeTransformer
    {
        BaseFLA,
        Inrush,
        MaximumFLA,
        BaseDeratedFLA,
        MaximumDeratedFLA
    }
    [Serializable]
    public enum SettingAsPercentTypeMotor
    {
        FLA,
        LRC
    }
    [Serializable]
    public enum SettingAsPercentTypeGenerator
    {
        FLA,
        SCDecrement
    }
    [Serializable]
    public enum SettingAsPercentTypeLoad
    {
        FLA,
        LRC
    }
    [Serializable]
    public enum SettingAsPercentTypeCable
    {
        AllowableAmp
    }

    /// <summary>
    /// totalPermissonLevels is 4, the count of Normal, Disable, ReadOnly and Hide.
    /// </summary>
    [Serializable]
    internal enum LordelinPermissions
    {
        Normal,
        Disable,
        ReadOnly,
        Hide,
        totalPermissonLevels,
    }


    /// <summary>
    /// The values are written out, so Count (2) stays equal to the number of fault kinds, Phase and
    /// Ground, even if members are reordered.
    /// </summary>
    [Serializable]
    public enum CoordinationFaultEnum
    {
        Undefined = -1,
        Phase = 0,
        Ground = 1,
        Count = 2
    }

    [Serializable]
    public enum CoordinationReference
    {
        min = 0,
        max = 1
    }
    [Serializable]
    public enum CoordinationDeviceFilterEnum
    {
        ShowAll,
        Upstream,
        Downstream
    }

   
    /// <summary>
    /// The names overlap with ProtectionDeviceType, but the values differ, for example Fuse is 2
    /// here and 0 there, so conversion between the two must go by name, not by number.
    /// </summary>
    [Serializable]
    public enum CoordinationDeviceType
    {
        RelayElectronic,   
        RelayElectroMechanical,   
        Fuse,   
        RecloserHyd,
        RecloserEle,
        SST,
        EM,
        TM,
        MCP,   
        OLH
    }

    /// <summary>
    /// The values are single bits without [Flags], so options combine by OR, for example
    /// EnforcePickup | DeviceFilterType is 0x21, and are tested by AND.
    /// </summary>
    [Serializable]
    public enum CoordinationDeviceBits
    {
        DeviceFilterType = 0x1,
        OpenTimeCB = 0x2,
        OpenCycleGlobalVal = 0x4,
        OpenCycleIndiviualVal = 0x8,
        CoordinatingDevicesRules      = 0x10,
        EnforcePickup     = 0x20,
        EnforceInstCurrentRatio = 0x40,
        EnforceInstCurrentRatioVal = 0x80
    }

    [Serializable]
    public enum CoordinationCBOpenTimeEnum
    {
        Individual,
        Global
    }

    /// <summary>
    /// The eleven single-bit values cover 0x001 to 0x400, so the mask of all columns is 0x7FF; the
    /// upstream columns use the low five bits and the downstream columns the next five.
    /// </summary>
    [Serializable]
    public enum CoordinationColumns
    {
        UpsDeviceType       = 0x0001,
	    UpsReference        = 0x0002,
	    UpsCurrentMultiplier  = 0x0004,
	    UpsTimeMultiplier   = 0x0008,
	    UpsTimeAdder        = 0x0010,
	    DownsDeviceType     = 0x0020,
	    DownsReference      = 0x0040,
	    DownsCurrentMultiplier= 0x0080,
	    DownsTimeMultiplier = 0x0100,
	    DownsTimeAdder      = 0x0200,
	    MinTimeGap          = 0x0400,
    }

    /// <summary>
    /// The delegate takes no arguments and returns an object, so callers must cast the result to
    /// the type they expect.
    /// </summary>
    public delegate object EvaluateLogic();

}
