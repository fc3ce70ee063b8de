using System.Collections.Generic;

// The short-circuit duty analyzer's model (own code that the first commit names and does not hold):
// written from its callers in SCDutyAnalyzerForm*.cs and the SCDA*Data records beside it.
namespace DALVIVAN
{
    /// <summary>The device kinds of the analyzer, in the order of its device radio buttons (bus,
    /// HVCB, LVCB, fuse, switch, generator CB); the form names each kind under three spellings.</summary>
    public enum SCDADeviceType
    {
        SCDASKIBusNM = 0, SCDASKIHVCBNM = 1, SCDASKILVCBNM = 2, SCDASKIFuseNM = 3, SCDASKISwitchNM = 4, SCDASKIGenCBNM = 5,
        SCDADeviceTypeBUS = 0, SCDADeviceTypeHVCB = 1, SCDADeviceTypeLVCB = 2, SCDADeviceTypeFUSE = 3, SCDADeviceTypeSWITCH = 4, SCDADeviceTypeGEN = 5,
        SCDADevice_BusType = 0, SCDADevice_HVCBType = 1, SCDADevice_LVCBType = 2, SCDADevice_FuseType = 3, SCDADevice_SwitchType = 4, SCDADevice_GenCBType = 5,
    }

    // The device kinds as FormatInfoValue/FormatResultValue name them.
    public enum BusRole { Enumerator = SCDADeviceType.SCDASKIBusNM }
    public enum HVCBRole { enumerator = SCDADeviceType.SCDASKIHVCBNM }
    public enum LVCBRole { enumerator = SCDADeviceType.SCDASKILVCBNM }
    public enum FuseRole { enumerator = SCDADeviceType.SCDASKIFuseNM }
    public enum SwitchRole { enumerator = SCDADeviceType.SCDASKISwitchNM }
    public enum GenCBSourceRole { enumerator = SCDADeviceType.SCDASKIGenCBNM }

    /// <summary>Alert of a duty against its rating: none, marginal or critical.</summary>
    public enum SCADAlertType { SCADAlertNone = 0, SCADAlertMagnification = 1, SCADAlertCritical = 2 }

    // The result kinds of each device, numbered as FormatResultValue numbers its results (the result
    // radio of that index picks the one that alerts and the worst case compare); "Required" names the
    // result each device compares by default.
    public enum SCDAANSIBusResults { SCDAANSIBusResultsSymmetrical = 0, SCDAANSIBusResultsAsymmetrical = 1, SCDAANSIBusResultsPeak = 2, SCDAANSIBusResultRequired = 0 }
    public enum SCDAANSIHVCBResults { SCDAANSIHVCBResultsAsymDuty = 0, SCDAANSIHVCBResultsPeakDuty = 1, SCDAANSIHVCBResultsIntAdjForm = 4, SCDAANSIHVCBIntermittentRequired = 4 }
    public enum SCDAANSILVCBResults { SCDAANSILVCBResultsIntAdjForm = 0, SCDAANSILVCBRequired = 0 }
    public enum SCDAANSIFuseResults { SCDAANSIFuseResultsIntAdjForm = 0, SCDAANSIFuseRequired = 0 }
    public enum SCDAANSISwitchResults { SCDAANSISwitchResultsMomDuty = 0, SCDAANSISwitchResultRequired = 0 }
    public enum SCDAANSIGenCBResults { SCDAANSIGenCBIntermittentRequired = 4 }
    public enum SCDAIECBusResults { SCDAIECBusResultsipkA = 1, SCDAIECBusSThenIb = 1 }
    public enum SCDAIECHVCBResults { SCDAIECHVCBResultsipkA = 1, SCDAIECHVCBResultsbkAsynmComp = 2, SCDAIECHVCBResultsbkAsynmSC = 3, SCDAIECHVCBResultsdc = 4, SCDAIECHVCBResultsThermalEnergy = 6, SCDAIECHVCBRequired = 2 }
    public enum SCDAIECLVCBResults { SCDAIECLVCBResultsipkA = 1, SCDAIECLVCBResultsbkAsynmComp = 2, SCDAIECLVCBResultsbkAsynmSC = 3, SCDAIECLVCBResultsThermalEnergy = 6, SCDAIECLVCBRequired = 2 }
    public enum SCDAIECFuseResults { SCDAIECFuseResultsipkA = 1, SCDAIECFuseResultsbkAsynmSC = 2, SCDAIECFuseResultsbkAsynmComp = 3, SCDAIECFuseRequired = 2 }
    public enum SCDAIECSwitchResults { SCDAIECSwitchIbOnly = 0, SCDAIECSwitchResultsipkA = 1 }

    /// <summary>The study kinds of a report's ISCStudyCase.StudyType (stored one-based).</summary>
    public enum SCDAStudyType
    {
        SCDAStudyType_ANSI_3PHDEVDUTY, SCDAStudyType_ANSI_3PHCLUB30CYCLE, SCDAStudyType_ANSI_LG_1_2CYCLE, SCDAStudyType_ANSI_LG_1_5_4CYCLE,
        SCDAStudyType_ANSI_LG_30CYCLE, SCDAStudyType_IEC_3PHDEVDUTY, SCDAStudyType_IEC_LGDUTY, SCDAStudyType_IEC_60363DUTY,
        SCDAStudyType_ANSI_FAULTCALCRESULT, SCDAStudyType_IEC_HVCBSHORTCIRCUIT, SCDAStudyType_ANSI_GENSHORTCIRCUIT, SCDAStudyType_IEC_ASNI_GENSHORTCIRCUIT,
        SCDAStudyType_ANSI_BUSSTUCYCLE, SCDAStudyType_ANSI_FUSECUSTEVAL, SCDAStudyType_ANSI_FUSELIMITCUSTEVAL1, SCDAStudyType_ANSI_FUSELIMITCUSTEVAL2,
        SCDAStudyType_ANSI_FUSELIMITCUSTEVAL3, SCDAStudyType_ANSI_1PHDEVDUTY, SCDAStudyType_IEC_1PHDEVDUTY,
    }

    /// <summary>Unit choices as the unit combo boxes index them; the stored kA and kV show as stored under these.</summary>
    public enum CurrentUnit { Current_A = 1 }
    public enum VoltageUnit { Unit_v = 1 }

    /// <summary>A device's result record, keyed by its ID.</summary>
    public class SCDADataBase
    {
        public string ID;
    }

    /// <summary>The study case settings and network counts of one report (ISCStudyCase and Isummary).</summary>
    public class SCDAGeneralData
    {
        public string caseID = "";
        public int studyType;
        public string revision = "";
        public string config = "";
        public int preFaultMethod;
        public int preFaultPercent;
        public int cabOLMVmtr;
        public int cabOLLVmtr;
        public int machineXoverR;
        public int PDDuty;
        public int standard;
        public int adjIntkA;
        public int ansiHVCBCLMethod;
        public int mccBMFMethod;
        public float CFact2;
        public float CFact3;
        public float CFact4;
        public int IECMethod;
        public int IECLVCmaxOption;
        public int IECLVCBBreakingRating;
        public int busTotal;
        public int brchTotal;
        public int synGen;
        public int utility;
        public int machTotal;
        public int cap;
        public int staticLoad;
        public int lumpLoad;
    }

    /// <summary>One study report the analyzer compares: its file, project and flags, its general data and,
    /// per device kind, standard and phase mode, its device records by ID (filled when first shown).</summary>
    public class SCDAStudyReport
    {
        public string rptName;
        public string projName;
        public int dbVersion;
        public bool ansi;
        public bool referred;
        public bool selected;
        public SCDAGeneralData generalData;
        public Dictionary<string, SCDADataBase> busANSI3PhData, busANSI1PhData, busIEC3PhData, busIEC1PhData;
        public Dictionary<string, SCDADataBase> hvcbANSI3PhData, hvcbANSI1PhData, hvcbIEC3PhData, hvcbIEC1PhData;
        public Dictionary<string, SCDADataBase> lvcbANSI3PhData, lvcbANSI1PhData, lvcbIEC3PhData, lvcbIEC1PhData;
        public Dictionary<string, SCDADataBase> fuseANSI3PhData, fuseANSI1PhData, fuseIEC3PhData, fuseIEC1PhData;
        public Dictionary<string, SCDADataBase> switchANSI3PhData, switchANSI1PhData, switchIEC3PhData, switchIEC1PhData;
        public Dictionary<string, SCDADataBase> genCBANSI3PhData;
    }
}
