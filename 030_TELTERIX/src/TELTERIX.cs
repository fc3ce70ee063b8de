/*
 * Declares the value types and int-backed enums shared across the namespace for electrical network
 * data: locations, messages, phase and winding tags, unit choices, device options and project
 * attributes. Most enum members are pinned to explicit numbers, so a stored or cast value keeps
 * its meaning even if members are reordered. Several enums add alias names that share a number
 * with an existing member. Parsing any of those names yields the same value, and a switch can
 * carry only one case label per number.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace TELTERIX
{
    /// <summary>
    /// Coordinate pair held as 64-bit integers; a default Location is (0, 0), so an unset location
    /// cannot be told apart from a real origin.
    /// </summary>
    public struct Location
    {
        public long X;
        public long Y;
    }

    /// <summary>
    /// Both strings are null in a default Msg until assigned.
    /// </summary>
    public struct Msg
    {
        public string Name;
        public string Des;
    }

    public enum TypicalDataFlags : int
    {
        /// <summary>
        /// Zero is also the value of any unassigned field of this enum, so a field never set reads
        /// as TDF_DoNotUse.
        /// </summary>
        TDF_DoNotUse = 0,
        TDF_RAndZ = 1,
        TDF_R = 2,
        TDF_Z = 3,
        TDF_RAndZCon = 4,
        TDF_ZCon = 5
    }

    public enum LibDataAccessedOrMod : int
    {
        LD_No = 0,
        LD_Yes = 1
    }

    public enum PhaseName : int
    {
        Phase_A = 0,
        Phase_B = 1,
        Phase_C = 2,
        Phase_AB = 3,
        Phase_BC = 4,
        Phase_CA = 5,
        Phase_ABC = 6,
        /// <summary>
        /// Equals the count of the seven phase values 0 through 6, so a loop from 0 while less than
        /// this covers Phase_A to Phase_ABC and stops before the tags that follow.
        /// </summary>
        Phase_NumOfPhaseTypes = 7,
        /// <summary>
        /// Phase tags that connection code writes and compares by name (ToString), past the count.
        /// </summary>
        Balanced = 8,
        PhaseABCG = 9
    }

    public enum UserCurvePointsCurrentUnit : int
    {
        Amps = 0,
        Multiples = 1
    }

    public enum TCCClippingCurrent : int
    {
        TCC_UserDefined = 0,
        TCC_SystemCalculated = 1
    }

    public enum TCCSymmRMS : int
    {
        TSR_Asym = 0,
        TSR_Symm = 1
    }

    public enum LoadStatus : int
    {
        LS_Continuous = 0,
        LS_Intermittent = 1,
        LS_Spare = 2
    }

    public enum Shielding : int
    {
        S_NotShielded = 0,
        S_Shielded = 1
    }

    public enum Standard : int
    {
        S_ANSI = 0,
        S_IEC = 1
    }

    public enum MotorRatingUnits : int
    {
        MRU_HP = 0,
        MRU_kW = 1
    }

    public enum StartDevTypes : int
    {
        SDT_None = 0,
        SDT_Autoxfmr = 1,
        SDT_StatorResistor = 2,
        SDT_StatorReactor = 3,
        SDT_CapacitorBus = 4,
        SDT_CapacitorTerminal = 5,
        SDT_RotorResistor = 6,
        SDT_RotorReactor = 7,
        SDT_YD = 8,
        SDT_PartialWinding = 9,
        SDT_CurrentLimit = 10,
        SDT_CurrentControl = 11,
        SDT_VoltageControl = 12,
        SDT_TorqueControl = 13
    }

    public enum MotStartSwitchTypes : int
    {
        MST_PercentWs = 0,
        MST_Seconds = 1
    }

    public enum PhaseTOC : int
    {
        PhTOC_UnChecked = 0,
        PhTOC_Checked = 1
    }

    public enum OLHClass : int
    {
        Class10 = 0,
        Class20 = 1
    }

    public enum OLHThermalCurveType : int
    {
        LibCurve = 0,
        TypCurve = 1
    }

    public enum PdeActionType : int
    {
        /// <summary>
        /// With no explicit values, members number from 0 in order, Map = 0 up to Overwrite = 8, so
        /// inserting a member renumbers every later one.
        /// </summary>
        Map,
        DataTransfer,
        Add,
        Modify,
        Delete,
        Rename,
        Remove,
        VShapes,
        Overwrite
    }

    public enum PdeStatusOptions : int
    {
        Open = 0,
        Closed = 1,
        Continuous = 2,
        Intermittent = 3,
        Spare = 4,
        Throttle = 5
    }

    public enum Polarities : int
    {
        P_DCBus = 0,
        P_CSDBusPlus = 1,
        P_CSDBusMinus = 2
    }

    public enum PhaseShiftTypes : int
    {
        PST_StdPositiveSeq = 0,
        PST_StdNegativeSeq = 1,
        PST_Special = 2,
        // Names some importers compare or cast: an angle given outright.
        PhaseShiftAngle = PST_Special,
        ZeroSequence = PST_Special
    }

    public enum OLRFullLoadAmp : int
    {
        OLRFLA_UserDefined = 0,
        OLRFLA_ConnectedLoad = 1
    }

    public enum LVCBTypes : int
    {
        LT_MoldedCase = 0,
        LT_PowerCB = 1,
        LT_InsulatedCase = 2
    }

    public enum LVSSTBands : int
    {
        LongTime = 0,
        ShortTime = 1,
        Ground = 2,
        Instantaneous = 3
    }

    public enum TapUnitOptions : int
    {
        TU_Percent = 0,
        TU_kV = 1,
        // Names some importers compare or cast.
        Percent = TU_Percent,
        Actual = TU_kV,
        Ratio = TU_kV
    }

    public enum XFORMLTC : int
    {
        LTC_Unchecked = 0,
        LTC_Checked = 1,
        // Names some importers compare or cast.
        OFF = LTC_Unchecked,
        ON = LTC_Checked,
        PCheckBoxOff = LTC_Unchecked,
        PCheckBoxOn = LTC_Checked
    }

    public enum LumpLoadModelTypes : int
    {
        Conventional = 0,
        Unbalanced = 1,
        Exponential = 2,
        Polynomial = 3,
        Comprehensive = 4,
        // Written by name, so they have values of their own.
        Mixed = 5,
        Simple = 6
    }

    public enum XFORMWdgCons : int
    {
        XWC_Star = 0,
        XWC_Delta = 1
    }

    public enum LoadWdgCons : int
    {
        LWC_Star = 0,
        LWC_Delta = 1
    }

    public enum LoadVAUnits : int
    {
        LVU_MVA = 0,
        LVU_kVA = 1,
        // Name some importers compare or cast.
        KVA = LVU_kVA,
        VA = LVU_kVA
    }

    public enum XFORMVAUnits : int
    {
        XVU_MVA = 0,
        XVU_kVA = 1
    }

    public enum StLoadWdgCons : int
    {
        SLWC_Star = 0,
        SLWC_StarSolidGround = 1,
        SLWC_Delta = 2
    }

    public enum TitleType : int
    {
        Text = 0,
        Logo = 1,
        StarViewID = 2
    }

    /// <summary>
    /// State of a breaker's trip device; Custom marks settings that differ from the library.
    /// </summary>
    public enum LVCBTripDeviceState : int
    {
        /// <summary>
        /// The only member; default(LVCBTripDeviceState) is 0, which has no name here, so its
        /// ToString gives "0".
        /// </summary>
        Custom = 2
    }

    public enum Phase1Or3 : int
    {
        Phase_3 = 0,
        Phase_1 = 1
    }

    public enum PhaseWires : int
    {
        CP_3Phase = 0,
        CP_1Phase2W = 1,
        CP_1Phase3W = 2,
        // Names some importers compare or cast.
        _3Phase = CP_3Phase,
        _2Wire1Phase = CP_1Phase2W,
        _3Wire1Phase = CP_1Phase3W
    }

    public enum SourceModes : int
    {
        SM_Swing = 0,
        SM_VoltageControl = 1,
        SM_MvarConvtrol = 2
    }

    public enum LengthUnits : int
    {
        LU_ft = 0,
        LU_mile = 1,
        LU_m = 2,
        LU_km = 3
    }

    public enum SheathArmorTypes : int
    {
        SAT_None = 0,
        SAT_LeadSheath = 1,
        SAT_AluminumSheath = 2,
        SAT_StArmor_30dg_15W = 3,
        SAT_StArmor_30dg_20W = 4,
        SAT_StArmor_30dg_25W = 5,
        SAT_StArmor_45dg_15W = 6,
        SAT_StArmor_45dg_20W = 7,
        SAT_StArmor_45dg_25W = 8,
        SAT_StArmor_45dg_30W = 9,
        SAT_StArmor_45dg_40W = 10,
        SAT_StArmor_45dg_50W = 11,
        SAT_StArmor_45dg_60W = 12,
        SAT_StArmor_45dg_70W = 13,
        SAT_StArmor_45dg_80W = 14,
        SAT_StArmor_45dg_90W = 15,
        SAT_StArmor_45dg_100W = 16,
        SAT_StArmor_45dg_9999W = 17
    }

    public enum ProjectInfo_Attributes
    {
        /// <summary>
        /// ProjectTitle is 0 and the rest count up implicitly to UnitSystem = 9, so NumOfAttributes
        /// is 10, the number of attributes before it; a new attribute must go above NumOfAttributes
        /// to keep that count right.
        /// </summary>
        ProjectTitle = 0,
        Location,
        ContractNo,
        Date,
        Engineer,
        Revision,
        Config,
        Standard,
        Frequency,
        UnitSystem,
        NumOfAttributes
    }
  
    /// <summary>
    /// Pairs a type name with its set of sub-type names. subTypes is null in a default
    /// MappingStruct and must be given a HashSet before anything is added. A default HashSet of
    /// strings compares case-sensitively and ignores duplicate adds.
    /// </summary>
    public struct MappingStruct
    {
        public string type;
        public HashSet<string> subTypes;
    }

}
