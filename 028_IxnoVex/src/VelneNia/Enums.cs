/*
 * Declares the numeric enums the namespace uses to label protective devices, library lookup
 * tables, grid and data-table columns, trip-unit kinds, and XML element or property slots. Almost
 * every member takes its value from its position, so inserting, removing or reordering a member
 * renumbers everything after it and breaks any stored number, table index or cast that relies on
 * the old value. Most enums use short storage. LVCBType, ProtDevTable and the two XmlElem enums
 * use int, and ACDC and Standard take the default int.
 */
namespace VelneNia
{
    #region enums
    /// <summary>
    /// The twelve members are numbered 0 to 11 in order, so ASN_51_G_SG is 11 and an unassigned
    /// field of this type reads as ASN_50.
    /// </summary>
    public enum AssignFunc : short
    {
        ASN_50 = 0,
        ASN_P,
        ASN_Q,
        ASN_N,
        ASN_G,
        ASN_SG,
        ASN_50_G,
        ASN_G_SG,
        ASN_50_G_SG,
        ASN_51,
        ASN_51_G,
        ASN_51_G_SG
    };
    public enum BrowseOption : short
    {
        PRJ = 0,
        DRW,
        LIB
    }
    /// <summary>
    /// LN1 through LN7 map to 0 through 6, one below the digit in each name.
    /// </summary>
    public enum Characteristic : short
    {
        LN1 = 0,
        LN2,
        LN3,
        LN4,
        LN5,
        LN6,
        LN7
    }
    /// <summary>
    /// Values rise in listed order, so a numeric test such as &gt;= PartiallyMapped holds for both
    /// PartiallyMapped and FullyMapped.
    /// </summary>
    public enum DevMapped : short
    {
        NotMapped = 0,
        PartiallyMapped,
        FullyMapped
    }
    /// <summary>
    /// Numbering starts at 1, giving PHASE=1, GROUND=2 and Protection=3, so an unassigned field
    /// holds 0 and matches no member.
    /// </summary>
    public enum FunctionType : short
    {
        PHASE = 1,
        GROUND, Protection
    }
    /// <summary>
    /// I2T_NONE is pinned to -1 so that I2T_IN can be 0, which means an unassigned field reads as
    /// I2T_IN rather than I2T_NONE; I2T_INOUT is 2.
    /// </summary>
    public enum I2tTypes : short
    {
        I2T_NONE = -1,
        I2T_IN = 0,
        I2T_OUT,
        I2T_INOUT
    }
    /// <summary>
    /// NONE is 0, and after it MFR and MODEL entries alternate: each MFR sits on an odd value and
    /// the MODEL after it on the next even one, for example RELAYMFR 3 and RELAYMODEL 4.
    /// </summary>
    public enum LookupTableName : short
    {
        NONE = 0,
        FUSEMFR,
        FUSEMODEL,
        RELAYMFR,
        RELAYMODEL,
        LVCBSSTMFR,
        LVCBSSTMODEL,
        LVCBTMMFR,
        LVCBTMMODEL,
        LVCBEMMFR,
        LVCBEMMODEL,
        LVCBMCPMFR,
        LVCBMCPMODEL
    };

    /// <summary>
    /// Values 1 to 3 are set explicitly and no member takes 0, so default(ProtDevice) matches no
    /// device.
    /// </summary>
    public enum ProtDevice : short
    {
        FUSE = 1,
        LVCB = 2,
        RELAY = 3
    }
    /// <summary>
    /// UNKNOWN is listed last and so equals 5, not 0, which means an unassigned field reads as
    /// PTW_STATICTRIPBREAKER.
    /// </summary>
    public enum SKMProtDevType : short
    {
        PTW_STATICTRIPBREAKER = 0,
        PTW_GROUNDFAULTFBREAKER,
        PTW_THERMALMAGNETICBREAKER,
        PTW_POWERCIRCUITBREAKER,
        PTW_MOTORCIRCUITPROTECTOR, UNKNOWN
    }

    /// <summary>
    /// UNKNOWN holds 0, so an unassigned field reads as UNKNOWN, and the three versions take 1 to
    /// 3.
    /// </summary>
    public enum SKMVERSION : short
    {
        UNKNOWN = 0,
        SKM60,
        SKM65,
        SKM70
    }
    /// <summary>
    /// NULL holds 0, so the named columns start at 1; NADDRESS, on the IMAGE line, is 12.
    /// </summary>
    public enum FuseCol : short
    {
        NULL = 0,
        COMPID,
        MFR,
        MODEL,
        TYPE,
        DESC,
        VOLT,
        KVMAX,
        SIZE,
        TCCNO,
        INTERRUPTIN,
        IMAGE, NADDRESS
    }
    /// <summary>
    /// NULL is 0 and the columns count up from 1, with the five names on the last line continuing
    /// the sequence: KEY is 28 and MAPPED is 32.
    /// </summary>
    public enum LVCBCol : short
    {
        NULL = 0,
        IMAGE,
        LVCBID,
        MFR,
        MODEL,
        DESC,
        FRAMEVOLT,
        DEVVOLT,
        INTERP,
        CURCARRY,
        PLUG,
        SENSOR,
        TCCNO,
        DEVSUBTYPE,
        CATALOGNO,
        FRAMERATING,
        MAXVOLT,
        OVERRIDE,
        LVCBTYPE,
        SETTINGLTPU,
        SETTINGLTD,
        SETTINGSTPU,
        SETTINGSTD,
        SETTINGINST,
        SETTINGINSTDELAY,
        SETTINGGFPU,
        SETTINGGFD,
        SETTINGGFINST, KEY, TYPE, ICON, SERIALNO, MAPPED
    }

    /// <summary>
    /// The first six members share names and values 0 to 5 with LVCBDataTableCol, so a column index
    /// taken from either enum lines up for those six.
    /// </summary>
    public enum FuseDataTableCol : short
    {
         PTWDEVNAME = 0,
         PTWMFR,
         PTWMODEL,
         LIBHEADERDATA,
         PTWFUNCTION,
         PTWPROTDEVTYPE,
         FUSELIBDATA 
    }
    /// <summary>
    /// PTWSETTINGS takes value 6, the slot that FUSELIBDATA holds in FuseDataTableCol.
    /// </summary>
    public enum LVCBDataTableCol : short
    {
        PTWDEVNAME = 0,
        PTWMFR, 
        PTWMODEL,
        LIBHEADERDATA,
        PTWFUNCTION,
        PTWPROTDEVTYPE,
        PTWSETTINGS
    }
    /// <summary>
    /// The four commented members take 0 to 3, and the ten names on the last line go on from 4, so
    /// NONE is 4 and LTIS_SolidState is 13. An unassigned field therefore reads as
    /// LTD_ThermalMagnetic rather than NONE. TM (6) and THERMALMAGNETIC (10) are separate values.
    /// </summary>
    public enum LVCBTripDevType : short
    {
        LTD_ThermalMagnetic = 0, //LVCB
        LTD_MCP,                 //LVCB
        LTD_SolidState,          //SST
        LTD_ElectroMechanical,     //EM
        NONE, SST, TM, NonSST, ELECTRONIC, MICROPROCESSOR, THERMALMAGNETIC, VOLTAGEACTUATED, LT, LTIS_SolidState
    }
    public enum LVCBType : int
    {
        MoldedCase = 0,
        PowerCB,
        InsulatedCase
    }
    /// <summary>
    /// FUSETABLE, LVCBTABLE and RELAYTABLE run 0 to 2 in the same order as ProtDevice, but each
    /// value is one lower, so RELAY is 3 while RELAYTABLE is 2.
    /// </summary>
    public enum ProtDevTable : int
    {
        FUSETABLE = 0,
        LVCBTABLE,
        RELAYTABLE
    }

    /// <summary>
    /// Five single entries (0 to 4) are followed by consecutive six-slot groups, so member k of a
    /// group equals the group's first value plus k-1. For example, Ph51Pkup starts at 35, so
    /// Ph51Pkup3 is 37. Ph50TmDialRange1 to 6 sit at 149 to 154, after the SenG51 groups rather
    /// than beside Ph50TmDial at 23 to 28, and the twelve trailing names run from 155 to 166.
    /// </summary>
    public enum RelayNorritixXmlElem : int
    {
        Manufacturer = 0, Model, NominalkV, CTPri, CTSec,
        OCLevel1, OCLevel2, OCLevel3, OCLevel4, OCLevel5, OCLevel6,
        Ph50Pkup1, Ph50Pkup2, Ph50Pkup3, Ph50Pkup4, Ph50Pkup5, Ph50Pkup6,
        Ph50PkupRange1, Ph50PkupRange2, Ph50PkupRange3, Ph50PkupRange4, Ph50PkupRange5, Ph50PkupRange6, 
        Ph50TmDial1, Ph50TmDial2, Ph50TmDial3, Ph50TmDial4, Ph50TmDial5, Ph50TmDial6, 
        Ph51Curve1, Ph51Curve2, Ph51Curve3, Ph51Curve4, Ph51Curve5, Ph51Curve6, 
        Ph51Pkup1, Ph51Pkup2, Ph51Pkup3, Ph51Pkup4, Ph51Pkup5, Ph51Pkup6, 
        Ph51PkupRange1, Ph51PkupRange2, Ph51PkupRange3, Ph51PkupRange4, Ph51PkupRange5, Ph51PkupRange6,
        Ph51TmDial1, Ph51TmDial2, Ph51TmDial3, Ph51TmDial4, Ph51TmDial5, Ph51TmDial6,
        Grd50Instant1, Grd50Instant2, Grd50Instant3, Grd50Instant4, Grd50Instant5, Grd50Instant6,
        Grd50Pkup1, Grd50Pkup2, Grd50Pkup3, Grd50Pkup4, Grd50Pkup5, Grd50Pkup6,
        Grd50PkupRange1, Grd50PkupRange2, Grd50PkupRange3, Grd50PkupRange4, Grd50PkupRange5, Grd50PkupRange6, 
        Grd50TmDial1, Grd50TmDial2, Grd50TmDial3, Grd50TmDial4, Grd50TmDial5, Grd50TmDial6,
        Grd50TmDialRange1, Grd50TmDialRange2, Grd50TmDialRange3, Grd50TmDialRange4, Grd50TmDialRange5, Grd50TmDialRange6,
        Grd51Curve1, Grd51Curve2, Grd51Curve3, Grd51Curve4, Grd51Curve5, Grd51Curve6, 
        Grd51Pkup1, Grd51Pkup2, Grd51Pkup3, Grd51Pkup4, Grd51Pkup5, Grd51Pkup6,
        Grd51PkupRange1, Grd51PkupRange2, Grd51PkupRange3, Grd51PkupRange4, Grd51PkupRange5, Grd51PkupRange6,
        Grd51TmDial1, Grd51TmDial2, Grd51TmDial3, Grd51TmDial4, Grd51TmDial5, Grd51TmDial6,
        SenG50Instant1, SenG50Instant2, SenG50Instant3, SenG50Instant4, SenG50Instant5, SenG50Instant6,
        SenG50Pkup1, SenG50Pkup2, SenG50Pkup3, SenG50Pkup4, SenG50Pkup5, SenG50Pkup6,
        SenG50PkupRange1, SenG50PkupRange2, SenG50PkupRange3, SenG50PkupRange4, SenG50PkupRange5, SenG50PkupRange6, 
        SenG50TmDial1, SenG50TmDial2, SenG50TmDial3, SenG50TmDial4, SenG50TmDial5, SenG50TmDial6,
        SenG50TmDialRange1, SenG50TmDialRange2, SenG50TmDialRange3, SenG50TmDialRange4, SenG50TmDialRange5, SenG50TmDialRange6,
        SenG51Curve1, SenG51Curve2, SenG51Curve3, SenG51Curve4, SenG51Curve5, SenG51Curve6, 
        SenG51TmDial1, SenG51TmDial2, SenG51TmDial3, SenG51TmDial4, SenG51TmDial5, SenG51TmDial6,
        Ph50TmDialRange1, Ph50TmDialRange2, Ph50TmDialRange3, Ph50TmDialRange4, Ph50TmDialRange5, Ph50TmDialRange6,
        Thermal, ThermalType, ThermalTripRange, ThermalTrip,
        Ground, GroundTripRange, GroundTrip, GroundTripDelay,
        Instantaneous, InstantaneousTimeDelay, InstantaneousTrip, InstantaneousTripRange
    };

    /// <summary>
    /// SstGrdPickup is 24 and SstGrdPickup_Label is 25, but the _Tag, _Curve_Name and maintenance
    /// names come after ElectroMechSTL2T (49), so SstGrdPickup_Tag is 50. A related member's value
    /// therefore cannot be found by a fixed offset.
    /// </summary>
    public enum NorritixLVCBXmlElem : int
    {
        TripDeviceMfr = 0, TripDeviceModel, TripDeviceTypeName, TripDeviceSizeID, ID, SstRatingPlug,
        SstPhLT, SstPhLTPickup, SstPhLTPickup_Label, SstPhLTBand_Label, SstPhLTBand, SstPhInst, SstPhInstPickup,
        SstPhInstPickup_Label, SstPhST, SstPhSTPickup, SstPhSTPickup_Label, SstPhSTBand, 
        SstPhSTBand_Label, SstPhSTI2t, 
        SstGrd, SstGrdBand, SstGrdBand_Label, SstGrdI2t, SstGrdPickup, SstGrdPickup_Label, 
        ThermalMagGrdPickup, ThermalMagGrdTimeDelay, ThermalMagMagTrip, ThermalMagMagTrip_Label, ThermalMagThermalTrip,
        McpPickup, McpPickup_Label, McpPickupRange,
        ElectroMechInst, ElectroMechInstPickup, ElectroMechInstPickup_Label, ElectroMechLT, ElectroMechLTBand, ElectroMechLTBand_Label,
        ElectroMechLTPickup, ElectroMechLTPickup_Label, ElectroMechST, ElectroMechSTBand, ElectroMechSTBand_Label, ElectroMechSTHBand,
        ElectroMechSTHBand_Label, ElectroMechSTPickup, ElectroMechSTPickup_Label, ElectroMechSTL2T, SstGrdPickup_Tag,
        SstGrdCurve_Name, SstGrdCurve_Tag, SstGrdBand_Tag, SstMaintenanceGrd,
        SstMaintenanceGrdPickup, SstMaintenanceGrdPickup_Label, SstMaintenanceGrdPickup_Tag, SstMaintenancePh,
        SstMaintenancePhPickup, SstMaintenancePhPickup_Label, SstMaintenancePhPickup_Tag, SstPhInstOverride,
        SstPhInstPickup_Tag, SstPhLTBand_Tag, SstPhLTCurve_Name, SstPhLTCurve_Tag, SstPhLTPickup_Tag, 
        SstPhSTBand_Tag, SstPhSTCurve_Name, SstPhSTCurve_Tag, SstPhSTPickup_Tag };

    /// <summary>
    /// Stored as short, with None at 0. The first block ends at TCCMeltEndVoltage (29), and the
    /// c-prefixed names start at 30 with cSymbolType.
    /// </summary>
    public enum NORRITIXFuseXmlProp : short
    {
        None = 0, SymbolType, ID, MAXkV, LibHeaderData, LibMaxkV,
        Manufacturer, Model, SizeID, Speed, Standard, Interrupting, Continous, ElectricalStandard, TRV, TestPF, Breaking,
        MeltingMfr, MeltingModel, MeltingSizeID, MeltingSpeedID, MeltingStd, MeltingMaxVoltageIndex, ClearingMaxVoltageIndex,
        TCCMelt, TCCClear, TCCMeltIEC, TCCClearIEC, TCCMeltStartVoltage, TCCMeltEndVoltage,
        cSymbolType, cLibHeaderData, cMaxKV, cMfrName, cModelNumber, cSizeName, cSpeed, cInterrupting, cContinuous, cTCCID, cMfrTCCID, cModelTCCID, cTCCCName
    };
    /// <summary>
    /// AC and DC are pinned to 0 and 1 explicitly, so reordering the lines would not change their
    /// values; Standard below does the same for ANSI and IEC.
    /// </summary>
    public enum ACDC 
    { 
        AC = 0, 
        DC = 1
    };
    public enum Standard 
    { 
        ANSI = 0, 
        IEC = 1
    };

    #endregion enums
}
