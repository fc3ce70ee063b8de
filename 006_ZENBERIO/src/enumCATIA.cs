using System;
using System.Windows.Forms;
using TormeLia;



namespace ZENBERIO
{
    public enum Msg3P         // messages sent from 3P
    {
        InvalidAttribute,     // wrong CATIA attribute
        ColNotMapped,         // required Column not mapped
        Modifying,            // message when doing Mod
        Adding,               // message when doing Add
        Deleting,             // message when doing delete
        ActionRejected,       // request to perform a "deleted" action
        BusInvalidConformityToStandard, // Invalid things in Bus
        BusInvalidBusBarArrangement,    // Invalid things in Bus
        CableInvalidArmorType,    // Invalid Arm Type
        GenInvalidControlMode,    // Invalid Gen Control mode
        InvalidAmpVal,    // -ve I val provided
        InvalidNumOfPhases,    // other than 3 I provided
        InternalValidation,    // Internal check
        InvalidVoltage,    // -ve voltage set, Voltage passed to CA alone
        InvalidLengthUnit,    // -ve length
        InvalidImpVal,        // -ve Imp Val
        InvalidPerUnitVal,    // -ve p.u Val
        InvalidVAVal,        // -ve VA
        InvalidWattVal,         // -ve watt
        InvalidVARVal,          // -ve VAR
        StatusNotSet,           // Status not set
        kVA_kW_kvarValuesNotCohesive, // Values of kva, kW and kvar not cohesive
        InvalidWdgConnection, // Wdg connection is wrong


        XFORM2WTypicalZ,        // Typical Impedance not set
        XFORM2WTypicalZCalcFailed,    // Typical Impedance calculation failed
        InvalidHPVal,               // -ve HP

        /// <summary>
        /// Must stay the last member: its value equals the count of messages above it, so any new
        /// message goes before it.
        /// </summary>
        NumOfMsg3PNodes  // EOL
    };

    public enum RMsg        // messages sent to 3P
    {
        MissingMappingTable,   // not a local file
        ZeroFieldsMapped,      // Zero fields mapped
        NoRecords,             // no records to proc
        MissingUniqueID,       // no UniqueID
        Table3PNotFound,        // TBL3P_PARAM441 not found
        XMLFromPSNotFound,            // XML file not found
        XMLPatternMismatch, // pattern mismatch
        NodesNotProcessed,      // node not part of section
        /// <summary>
        /// Must stay the last member so its value is the number of RMsg codes; add new codes above
        /// it.
        /// </summary>
        NumOfRMsgNodes          // EOL
    };
    // structure to hold Field Definition Properties
    public struct stComField
    {
        public string FieldDes;     // given in Table173
        public string ExactName;    // field name within CSV file
        public bool Blocked;       // is this field blocked?

        public string Val;        // Value corresponding to the Field

        /// <summary>
        /// Position in the CATIA file that receives Val, fixed once field mapping is done.
        /// </summary>
        public int Index;          // final index of file (CATIA) to update
    };

    // table array indices
    public enum CFNs      // Common Field Name for Table170
    {
        UniqueID,  // UniqueID
        ID,        // CATIA ID
        /// <summary>
        /// Kept last so its value equals the number of common fields, usable as an array size
        /// indexed by CFNs.
        /// </summary>
        NumOfComFields    // EOL
    };


    /// <summary>
    /// Chooses the kind of write done on a table record.
    /// </summary>
    public enum WriteTypes { Insert, Update, Delete };  // used in table write


    // kinds of equipment
    public enum ElementType
    { CATEle3PACGeneratorFunc, CATEle3PACLoadFunc, 
        /// <summary>
        /// Indeterminate is the fallback when an element matches none of the listed kinds.
        /// </summary>
        CATEleSwitchPanelFunc, CATElePowerCable, Indeterminate};

    // position of element in CATIA diagram
    public struct Pos
    {
        public float X1;
        public float Y1;
        public float X2;
        public float Y2;
    };

    /// <summary>
    /// Map and DataTransfer run at once; the other actions are only queued in a ModList and applied
    /// on exit, so their order in the queue matters.
    /// </summary>
    public enum ActionType
    {
        // The following are performed immediately
        Map,
        DataTransfer,

        // The following are recorded in list for execution when user
        // closes the program
        Add,
        Modify,
        Delete,
        Rename,
        Remove      // this works on the multiline box, not protected records
    };

    /// <summary>
    /// One queued change; OldVal and NewVal carry the attribute value before and after the action.
    /// </summary>
    public struct ModList
    {
        public ActionType TypeOfAction;
        public string AttribName;
        public string OldVal;
        public string NewVal;
    };

    // class types of elements
    public enum SPELClass
    { Bus, PD, Other, Invalid };

    // structure to store global details provided in PD file
    public struct stPDet
    {
        public string VersionNum;
        public string DataFileName;
        public string DataFilePath;
        public string GlobalAdd;
        public string GlobalDelete;
        public string GlobalModify;
        public string GlobalRename;
        public string ProjectName;
        public string ProjectPath;
    };
}
