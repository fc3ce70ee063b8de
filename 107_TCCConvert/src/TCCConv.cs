/*
 * Defines the fixed field orders and code lists for the TCCConvert namespace as enums: _PLT
 * fields, _CSV columns, PPStar columns, StarHdr columns, the Msg3P and RMsg message codes, and
 * transformer and relay option sets. It also defines a ModList struct that pairs an action with an
 * attribute's old and new values. The file has no logic. Each member's integer comes from its
 * place in the list, starting at zero, except MotorStartOptions.FullVoltage. Many enums end with a
 * count member such as NumOfCols, which equals the number of real members before it. Inserting or
 * reordering a member therefore shifts every later value and the count.
 */
using System;
using System.Windows.Forms;

using TELTERIX;

namespace TCCConvert
{
    #region Map file delimiters
    /// <summary>
    /// Members run from CABLE = 0 to MOTORS = 11, so NumOfPPElements here is 12, while
    /// PPElements.NumOfPPElements is 13. The value 12 is the count here but TCC in PPElements, so a
    /// bound from one enum does not hold for the other.
    /// </summary>
    public enum PLTDevNodes
    {
        CABLE,
        EMTRIP,
        Fuse,
        LVTRIP,
        MOTORP,
        MOTORR,
        MVSS,
        Relay,
        THERMMAG,
        User,
        TRANS,
        MOTORS,
        NumOfPPElements
    }
    /// <summary>
    /// Every _PLT enum starts with the same five members, ID through ASSOCIATED_DEVICE, at values 0
    /// to 4, so those positions line up across device kinds. This one has no count member and ends
    /// at MOA = 13.
    /// </summary>
    public enum ElecMech_PLT
    {
        ID,
        NAME,
        LABELSTRINGS,
        CUSTOM_LABEL,
        ASSOCIATED_DEVICE,
        MFR,
        TYPE,
        LTBAND,
        STBAND,
        RANGE,
        CURRENT,
        VOLTAGE,
        TRIP,
        MOA
    }
    /// <summary>
    /// MODEL and TYPE swap places between layouts: here TYPE = 6 and MODEL = 7, but in LVSolid_PLT
    /// MODEL = 6 and TYPE = 7. A shared index for the same name is wrong.
    /// </summary>
    public enum Fuse_PLT
    {
        ID,
        NAME,
        LABELSTRINGS,
        CUSTOM_LABEL,
        ASSOCIATED_DEVICE,
        MFR,
        TYPE,
        MODEL,
        SIZE,
        SHIFT,
        CURRENT,
        VOLTAGE
    }
    /// <summary>
    /// STPU = 12 and STPU_1 = 14 are separate positions with LTB = 13 between them. The last member
    /// is GROUND = 23.
    /// </summary>
    public enum LVSolid_PLT
    {
        ID,
        NAME,
        LABELSTRINGS,
        CUSTOM_LABEL,
        ASSOCIATED_DEVICE,
        MFR,
        MODEL,
        TYPE,
        FRAME,
        SENSOR,
        PLUG,
        CS,
        STPU,
        LTB,
        STPU_1,
        STI,
        STB,
        GPU,
        GI,
        GB,
        INST,
        CURRENT,
        VOLTAGE,
        GROUND
    }
    /// <summary>
    /// Device fields start at MFR = 5 and end at SF = 15.
    /// </summary>
    public enum MCP_PLT
    {
        ID,
        NAME,
        LABELSTRINGS,
        CUSTOM_LABEL,
        ASSOCIATED_DEVICE,
        MFR,
        TYPE,
        AMPR,
        TRIPR,
        CURRENT,
        VOLTAGE,
        TRIPA,
        HP,
        DRAW,
        CLASS,
        SF
    }
    /// <summary>
    /// HORSEPOWER = 6 and HP = 12 are two distinct positions in this layout.
    /// </summary>
    public enum MOTORS_PLT
    {
        ID,
        NAME,
        LABELSTRINGS,
        CUSTOM_LABEL,
        ASSOCIATED_DEVICE,
        RED,
        HORSEPOWER,
        VOLTAGE,
        LHP,
        FACT,
        LACT,
        AACT,
        HP,
        MOTOR,
        FLA,
        LRA,
        STARTER,
        ACCEL,
        PLOT,
        CLASS,
        SF
    }
    /// <summary>
    /// CTP = 8 and CTS = 18 sit at opposite ends of the device fields.
    /// </summary>
    public enum MVTrip_PLT
    {
        ID,
        NAME,
        LABELSTRINGS,
        CUSTOM_LABEL,
        ASSOCIATED_DEVICE,
        MFR,
        MODEL,
        TYPE,
        CTP,
        LTPU,
        CS,
        LTD,
        STPU,
        STS,
        STD,
        INST,
        CURRENT,
        VOLTAGE,
        CTS
    }
    /// <summary>
    /// Device fields start at MFR = 5 and end at MCN = 16.
    /// </summary>
    public enum MtrRelay_PLT
    {
        ID,
        NAME,
        LABELSTRINGS,
        CUSTOM_LABEL,
        ASSOCIATED_DEVICE,
        MFR,
        TYPE,
        TRAK,
        LRA,
        VOLTAGE,
        CTP,
        FLA,
        SF,
        MULT,
        DELAY,
        ST,
        MCN
    }
    /// <summary>
    /// The list ends at DELAY2 = 21 with no count member, so any bound must come from DELAY2 + 1.
    /// </summary>
    public enum Relay_PLT
    {
        ID,
        NAME,
        LABELSTRINGS,
        CUSTOM_LABEL,
        ASSOCIATED_DEVICE,
        MFR,
        TYPE,
        MODEL,
        TAPR,
        TAP,
        TIME,
        INST,
        CURRENT,
        VOLTAGE,
        CTP,
        CTS,
        TAPPLUS,
        TIMEPLUS,
        INSTSET,
        DELAY,
        INSTSET2,
        DELAY2
    }
    public enum TMag_PLT
    {
        ID,
        NAME,
        LABELSTRINGS,
        CUSTOM_LABEL,
        ASSOCIATED_DEVICE,
        MFR,
        TYPE,
        TRIP,
        RANGE,
        CURRENT,
        VOLTAGE,
        TAMPS
    }
    /// <summary>
    /// Num_Of_Props = 14 counts ID through POINTS. It is the only _PLT enum with a count member.
    /// </summary>
    public enum User_PLT
    {
        ID,
        NAME,
        LABELSTRINGS,
        CUSTOM_LABEL,
        ASSOCIATED_DEVICE,
        CURRENT,
        VOLTAGE,
        PU,
        INFO,
        SIZE,
        OPEN,
        UNIT,
        NUMPOINTS,
        POINTS,
        Num_Of_Props
    }
    /// <summary>
    /// Device fields start at CONN = 5 and end at IEC = 12.
    /// </summary>
    public enum XFmr_PLT
    {
        ID,
        NAME,
        LABELSTRINGS,
        CUSTOM_LABEL,
        ASSOCIATED_DEVICE,
        CONN,
        IM,
        KVA,
        XFMR,
        SYSTEM,
        ANSI,
        FAULT,
        IEC
    }
    /// <summary>
    /// In every PPStar enum, STAR_Ref is the last real column, at NumOfCols − 1. Here that is 4 of
    /// 5; in LVSSTPPStar it is 7 of 8, in MCPPPStar 4 of 5, and in MVSSTPPStar, RelayPPStar and
    /// TMPPStar 3 of 4.
    /// </summary>
    public enum FusePPStar
    {
        PP_MFR,
        PP_Model,
        PP_Type,
        PP_Size,
        STAR_Ref,
        NumOfCols
    }
    public enum LVSSTPPStar
    {
        PP_MFR,
        PP_TDType,
        PP_Model,
        PP_Type,
        PP_Frame,
        PP_Sensor,
        PP_LTBand,
        STAR_Ref,
        NumOfCols
    }
    public enum MCPPPStar
    {
        PP_MFR,
        PP_Type,
        PP_Amp,
        PP_TripRange,
        STAR_Ref,
        NumOfCols
    }
    public enum MVSSTPPStar
    {
        PP_MFR,
        PP_Model,
        PP_LTCurveShape,
        STAR_Ref,
        NumOfCols
    }
    /// <summary>
    /// MotorStartCurve = 11 and TCC = 12 go beyond anything in PLTDevNodes. Cable, Fuse, Relay and
    /// User share positions 0, 2, 7 and 9 with it.
    /// </summary>
    public enum PPElements
    {
        Cable,
        ElecMech,
        Fuse,
        LVSolid,
        MCP,
        MtrRelay,
        MVTrip,
        Relay,
        TMag,
        User,
        XFmr,
        MotorStartCurve, 
        TCC,
        NumOfPPElements
    }
    public enum RelayPPStar
    {
        PP_MFR,
        PP_Model,
        PP_CurveType,
        STAR_Ref,
        NumOfCols
    }
    public enum TMPPStar
    {
        PP_MFR,
        PP_Type,
        PP_Trip,
        STAR_Ref,
        NumOfCols
    }
    #endregion

    #region User Class delimiters
    /// <summary>
    /// NumOfCols = 4 here: ID, Manuf_Type, Pick_Up_Amps_Size and Gen_Info.
    /// </summary>
    public enum User_CSV
    {
        ID,
        Manuf_Type,
        Pick_Up_Amps_Size,
        Gen_Info,
        NumOfCols
    }
    #endregion

    #region LV solid state trip delimiters
    /// <summary>
    /// The order differs from LVSolid_PLT: Model is 2 here but 6 there, and there is no frame
    /// column. NumOfCols works out to 15.
    /// </summary>
    public enum LVSolid_CSV
    {
        ID,
        Manuf,
        Model,
        Type,
        Sensor,
        Plug,
        Cur_Set,
        LT_Band,
        ST_Pick_up,
        ST_I2t,
        ST_Band,
        Inst_Mult,
        Grd_Pick_up,
        Grd_I2t,
        Grd_Band,
        NumOfCols
    }
    #endregion

    #region Electronic trip unit delimiters
    /// <summary>
    /// NumOfCols = 12, with Inst_Mult as the last column at 11.
    /// </summary>
    public enum MVTrip_CSV
    {
        ID,
        Manuf,
        Model,
        Type,
        CT_Ratio,
        LT_Pick_Up,
        Curve_Shape,
        LT_Delay,
        ST_Pick_up,
        ST_Slope,
        ST_Delay,
        Inst_Mult,
        NumOfCols
    }
    #endregion

    #region MotorStartCurves delimiters
    /// <summary>
    /// AXfmr50P through WyeDelta take 0 to 9, and FullVoltage is set to 1000. A member added after
    /// WyeDelta would take 10 and leave FullVoltage unchanged. There is no count member to loop to.
    /// </summary>
    public enum MotorStartOptions
    {
        AXfmr50P,
        AXfmr65P,
        AXfmr80P,
        PW2Step,
        PW3Step,
        React65P,
        React80P,
        Resis65P,
        Resis80P,
        WyeDelta,
        FullVoltage = 1000
    }
    #endregion

    #region Motor Relay delimiters
    /// <summary>
    /// NumOfCols = 10, with Time_or_Curve_Type last at 9.
    /// </summary>
    public enum MtrRelay_CSV
    {
        ID,
        Manuf,
        Type,
        CT_Pri,
        FLA,
        SF,
        LRA,
        Inst_Mult,
        Inst_Delay,
        Time_or_Curve_Type,
        NumOfCols
    }
    #endregion

    #region thermal magnetic circuit breaker delimiters
    /// <summary>
    /// NumOfCols = 6, with Inst_Trip_Amps at 5.
    /// </summary>
    public enum TMag_CSV
    {
        ID,
        Manuf,
        Type,
        Trip_Amps,
        Inst_Range,
        Inst_Trip_Amps,
        NumOfCols
    }
    #endregion

    #region Relay delimiters
    /// <summary>
    /// NumOfCols = 13. The two instantaneous stages pair up as Inst_1 = 9 with Delay_1 = 10, and
    /// Inst_2 = 11 with Delay_2 = 12.
    /// </summary>
    public enum Relay_CSV
    {
        ID,
        Manuf,
        Type,
        Curve,
        CT_Ratio,
        Tap_Range,
        Tap,
        Time_Dial,
        Inst_Range, 
        Inst_1,
        Delay_1,
        Inst_2,
        Delay_2,
        NumOfCols
    }
    #endregion

    #region computer fuse delimiters
    /// <summary>
    /// NumOfCols = 5. Type = 2 comes before Model = 3, as in Fuse_PLT.
    /// </summary>
    public enum Fuse_CSV
    {
        ID,
        Manufacturer,
        Type,
        Model,
        Size,
        NumOfCols
    }
    #endregion

    #region Motor circuit protector delimiters

    /// <summary>
    /// Column 0 is named MCP_Name rather than ID, though it holds the same position. NumOfCols = 6.
    /// </summary>
    public enum MCP_CSV
    {
        MCP_Name,
        Manufacturer,
        Type, 
        Amp_Rating,
        Trip_Range,
        Trip_Amps,
        NumOfCols
    }

    #endregion

    #region Transformer (XFmr) delimiters
    /// <summary>
    /// NumOfCols = 4: ID, KVA, Connection and ZPercent.
    /// </summary>
    public enum XFmr_CSV
    {
        ID,
        KVA,
        Connection,
        ZPercent,
        NumOfCols
    }
    #endregion

    #region MsgForPP3 messages
    /// <summary>
    /// This enum has 65 codes, so NumOfMsg3PNodes = 65. ExistingDevPropsNotModified is 35 here but
    /// 4 in RMsg; equal names across the two enums do not give equal values.
    /// </summary>
    public enum Msg3P
    {
        FuseNotFoundInMapTable,
        MultipleFusesFoundInMapTable,
        UnableToHandleDCFuse,
        RelayNotFoundInMapTable,
        MultipleRelaysFoundInMapTable,
        STARLibAccessFailed,
        DuplicateID,
        LVSSTNotFoundInMapTable,
        LVSSTHasLTBandCurveI4t,
        LVSSTInPPMapsToTM_EM_MCPInStar,
        LVSSTMatchForRatingPlugNotFound,
        LVSSTMatchForLTPickupNotFound,
        LVSSTLTPickupMultiplier,
        LVSSTMatchForSTPickupNotFound,
        LVSSTMatchForGroundPickupNotFound,
        LVSSTMatchForInstPickupNotFound,
        LVSSTGroundPickupMultiplierUnit,
        LVSSTSTI2tMismatch,
        LVSSTGroundI2tMismatch,
        LVSSTBandException,
        LVSSTNotFound,
        EMNotFoundInMapTable,
        RelayPickupRangeMismatch,
        MultipleMtrRelaysFoundInMapTable,
        TMNotFoundInMapTable,
        MultipleTMFoundInMapTable,
        MVSSTNotFoundInMapTable,
        MultipleMVSSTFoundInMapTable,
        StarterIsOtherThanNone,
        CableInvalidNumOfCon,
        XformUnhandledConnection,
        XformRatedkVsSetTo1,
        MCPNotFoundInMapTable,
        MultipleMCPFoundInMapTable,
        MCPPickupValueNotFoundInSTAR,
        ExistingDevPropsNotModified,
        CTSecSetTo1,
        CTSecSameAsThatInNORRITIX,
        LVSSTGrdPickupOutOfRange,
        LVSSTSTPickupOutOfRange,
        LVSSTLTPickupOutOfRange,
        LVSSTInstPickupOutOfRange,
        MCPPickupOutOfRange,
        LVSSTClosestMatchPickup,
        RelayClosestCurveType,
        TMInstRangeTypeMismatch,
        TMInstTripOutOfRange,
        TMClosestMatchInstTrip,
        TMInstTripMatchNotFound,
        MtrRelayThermalPkupOutOfRange,
        MtrRelayThermalPickupNotSet,
        MtrRelayMatchThermalPkupFailed,
        MtrRelayClosestThermalPkupMatch,
        IDMatchingWithDiffElementType,
        MCPModeledAsLVSST,
        TMModeledAsLVSST,
        DeviceWithCustomLabel,
        DevNotFoundInPLTFile,
        CascadedRelayCTRatioMismatch,
        CascadedRelayDoesNotExistInPPCTRatioUpdated,
        CascadedRelayDoesNotExistInPPCTRatioNotUpdated,
        CascadedRelayConToMeter,
        DifferentPPDevsMapToSameNORRITIXDev,
        MultiCTConnection,
        CascadedRelay,
        NumOfMsg3PNodes
    }
    #endregion

    #region remarks
    /// <summary>
    /// NumOfRMsgNodes = 6, with TMAndMCPModeledAsLVSST last at 5.
    /// </summary>
    public enum RMsg
    {
        PowerPlotReportNotFound,
        UnexpectedNumberOfAttributes,
        ErrorInLoadingXMLFromPS,
        EMParamsNotSet,
        ExistingDevPropsNotModified,
        TMAndMCPModeledAsLVSST,
        NumOfRMsgNodes
    }
    #endregion

    #region Thermal Mag Star file delimeters
    /// <summary>
    /// MFR = 0, Model = 1 and TMID = 2, with no count member.
    /// </summary>
    public enum TMStarHdr
    {
        MFR,
        Model,
        TMID
    }
    #endregion

    #region LVSolid STAR file delimeters
    /// <summary>
    /// The trailing comma after SensorID is legal C# and adds no member, so SensorID stays 2.
    /// </summary>
    public enum LVSSTStarHdr
    {
        MFR,
        Model,
        SensorID,
    }
    #endregion

    #region MVSolid STAR file delimeters
    public enum MVSSTStarHdr
    {
        MFR,
        Model,
        CurveName
    }
    #endregion

    #region Fuse Star file delimeters
    /// <summary>
    /// This enum has ten columns, Standard = 0 through PS4_Ref2 = 9, and no count member.
    /// </summary>
    public enum FuseStarHdr
    {
        Standard,
        ACDC,
        MFR,
        Model,
        VMax,
        Speed,
        Size,
        PS4_MFR,
        PS4_Ref1,
        PS4_Ref2
    }
    #endregion

	#region Motor circuit protector
	/// <summary>
	/// Size = 3 comes after SizeID = 2. The trailing comma adds no member.
	/// </summary>
	public enum MCPStarHdr
    {
        MFR,
        Model,
        SizeID,
        Size,
    }
    #endregion

    #region Relay Star file delimeters
    public enum RelayStarHdr
    {
        MFR,
        Model,
        CurveName
    }
    #endregion

    #region PPAttribute types

    /// <summary>
    /// NumOfGrdTypes = 26. The order is not alphabetical: WyeDelta = 24 and WyeWye = 25 come after
    /// the WyeSolidGrd entries, so values come only from this declared order.
    /// </summary>
    public enum XformGrdType
    {
        DeltaWyeReactorGrd,
        DeltaDelta,
        DeltaWye,
        DeltaWyeResistorGrd,
        DeltaWyeSolidGrd,
        SinglePhase,
        WyeWyeReactorGrd,
        WyeWyeResistorGrd,
        WyeWyeSolidGrd,
        WyeGrdDelta,
        WyeGrdWyeGrd,
        WyeReactorGrdDelta,
        WyeReactorGrdWye,
        WyeReactorGrdWyeReactorGrd,
        WyeReactorGrdWyeResistorGrd,
        WyeReactorGrdWyeSolidGrd,
        WyeResistorGrdDelta,
        WyeResistorGrdWye,
        WyeResistorGrdWyeReactorGrd,
        WyeResistorGrdWyeResistorGrd,
        WyeResistorGrdWyeSolidGrd,
        WyeSolidGrdWye,
        WyeSolidGrdWyeReactorGrd,
        WyeSolidGrdWyeResistorGrd,
        WyeDelta,
        WyeWye,
        NumOfGrdTypes
    }

    /// <summary>
    /// The ordinal does not match the number in the name: IM_8 = 0, IM_10 = 1, IM_12 = 2 and IM_5 =
    /// 3. Casting to int does not yield the multiplier.
    /// </summary>
    public enum InrushMult
    {
        IM_8,
        IM_10,
        IM_12,
        IM_5,
        IM_6,
        IM_7
    }

    /// <summary>
    /// Being a struct, a ModList is copied on assignment, so changing a copy leaves the original
    /// unchanged. In a default instance, AttribName, OldVal and NewVal are null.
    /// </summary>
    public struct ModList
    {
        public PdeActionType TypeOfAction;
        public string AttribName;
        public string OldVal;
        public string NewVal;
    }

    /// <summary>
    /// Values run from xFLA = 0 to Sec0p025 = 11, with no count member. The secondary-amp entries
    /// are not in numeric order, for example Sec0p1A = 8 comes before Sec0p2A = 9.
    /// </summary>
    public enum RelayPkupMultipleTypes
    {
        xFLA,
        xCTSec,
        xCTPri,
        Primary,
        Sec5A,
        x49Pickup,
        Sec1A,
        Sec0p33A,
        Sec0p1A,
        Sec0p2A,
        Sec0p03A,
        Sec0p025
    }


    #endregion
}
