/*
 * Declares int-backed enumerations that name consecutive integer values for exit codes, message
 * kinds, write actions, tables, layers, connection slots, phase types and equipment settings.
 * Members without explicit values count upward from the previous member, so declaration order
 * fixes each value. Five of the enums end with a count member whose value equals the number of
 * members declared before it.
 */
namespace PrideNo
{
    /// <summary>
    /// Explicit values keep Success at 0 and ProcessAborted at 1 no matter how the members are
    /// ordered.
    /// </summary>
    public enum ExitCodes : int
    {
        Success = 0,
        ProcessAborted = 1, //Failure
    }

    /// <summary>
    /// Members number from 0 in declaration order, so NumOfMsg3PNodes evaluates to 30, the count of
    /// message members above it. It stays equal to that count only while it remains the last
    /// member.
    /// </summary>
    public enum Msg3P : int
    {
        InvalidAttribute,
        ColNotMapped,
        Modifying,
        Adding,
        Deleting,
        ActionRejected,
        InternalValidation,
        NoMatchForConductorConfiguration,
        NoMatchForMaterial,
        DuplicateUniqueID,
        LengthIsTooSmall,
        CableOrLineImpedanceNotSet,
        BusNominalkVIs0,
        TransformerTypZNotAvailable,
        TransformerTypXOverRNotAvailable,
        TransformerPrimOrSeckVIs0,
        TransformerPrimkVAndFromBuskVMismatch,
        TransformerSeckVAndToBuskVMismatch,
        InvalidPhaseDesignation,
        MergedBusBars,
        PowerGridRatedkVIs0,
        InvalidStatus,
        XFORMConNotSet,
        OpenDeltaCon,
        FourWireDeltaCon,
        SameFromToBus,
        NoPhaseDesignation,
        PhaseNotMapped,
        VoltageNotMapped,
        PrimaryKVNotMappedProperly,
        SecondaryKVNotMappedProperly,
        NumOfMsg3PNodes     //Always Declare this enum as last one.
    }
    
    /// <summary>
    /// Same pattern as Msg3P: MissingMappingTable is 0, FeatureClassNotMappedOrNotAddedToLayers is
    /// 10, and NumOfRMsgNodes evaluates to 11.
    /// </summary>
    public enum RMsg : int
    {
        MissingMappingTable,
        ZeroFieldsMapped,
        NoRecords,
        MissingUniqueID,
        Table3PNotFound,
        XMLFromPSNotFound,
        ComplexEdgesNotSet,
        MissingFeatureClass,
        MissingGeometricNetworkInformation,
        MissingLayers,
        FeatureClassNotMappedOrNotAddedToLayers,
        NumOfRMsgNodes     //Always Declare this enum as last one.
    }

    /// <summary>
    /// Insert is 0, so a default or zero-initialized WriteTypes reads as Insert.
    /// </summary>
    public enum WriteTypes : int
    {
        Insert,
        Update,
        Delete
    }

    public enum TableNames : int
    {
        CONINFO,
        CKTSRC,
    }

    public enum ElementMap : int
    {
        GeoDBPath,
        GeoDBLayer,
        FeatureName,
        ObjectID,
        EtapID
    }

    /// <summary>
    /// Members come in Type, OID, UID triples: the feature itself at 0 to 2, From at 3 to 5, and
    /// each ToN at 3N+3 to 3N+5. For example, To1Type is 6 and To23UID is 74, giving 75 members
    /// with no count member.
    /// </summary>
    public enum GNCon : int
    {
        FeatureType,
        OID,
        UID,
        FromType,
        FromOID,
        FromUID,
        To1Type,
        To1OID,
        To1UID,
        To2Type,
        To2OID,
        To2UID,
        To3Type,
        To3OID,
        To3UID,
        To4Type,
        To4OID,
        To4UID,
        To5Type,
        To5OID,
        To5UID,
        To6Type,
        To6OID,
        To6UID,
        To7Type,
        To7OID,
        To7UID,
        To8Type,
        To8OID,
        To8UID,
        To9Type,
        To9OID,
        To9UID,
        To10Type,
        To10OID,
        To10UID,
        To11Type,
        To11OID,
        To11UID,
        To12Type,
        To12OID,
        To12UID,
        To13Type,
        To13OID,
        To13UID,
        To14Type,
        To14OID,
        To14UID,
        To15Type,
        To15OID,
        To15UID,
        To16Type,
        To16OID,
        To16UID,
        To17Type,
        To17OID,
        To17UID,
        To18Type,
        To18OID,
        To18UID,
        To19Type,
        To19OID,
        To19UID,
        To20Type,
        To20OID,
        To20UID,
        To21Type,
        To21OID,
        To21UID,
        To22Type,
        To22OID,
        To22UID,
        To23Type,
        To23OID,
        To23UID,
    }

    /// <summary>
    /// Numbering starts at 15 rather than 0, so each member is 15 plus its position.
    /// SUBTRANSMISSION is 16, and ELECTRICALJUNCTION, the 42nd member, is 56; changing the start
    /// value shifts every member.
    /// </summary>
    public enum DistributionLayers : int
    {
        TRANSMISSION = 15,
        SUBTRANSMISSION,
        PRIMARYDISTRIBUTION_OH,
        PRIMARYDISTRIBUTION_UG,
        SECONDARYDISTRIBUTION_OH,
        SECONDARYDISTRIBUTION_UG,
        LOADDISTRIBUTION,
        JUNCTRANSMISSION,
        JUNCSUBTRANSMISSION,
        JUNCPRIMARYDISTRIBUTION_OH,
        JUNCPRIMARYDISTRIBUTION_UG,
        JUNCSECONDARYDISTRIBUTION_OH,
        JUNCSECONDARYDISTRIBUTION_UG,
        STREETLIGHT,
        POWERGRID,
        GENERATOR,
        PHOTOVOLTAICARRAY,
        WINDTURBINEGEN,
        HVCB,
        RECLOSER,
        BUS,
        POWERTRANSFORMER,
        VOLTAGEREGULATOR,
        LUMPEDLOAD,
        LOADBREAKSWITCH,
        DISTTRANSFORMER,
        DISTIMPEDANCE,
        DISTSWITCH,
        DISTFUSE,
        DISTDISTRIBUTEDLOAD,
        DISTSPOTLOAD,
        DISTCABLE,
        DISTLINE,
        DISTLVCB,
        DISTCUT,
        DISTJUMPER,
        DISTRISER,
        DISTMETER,
        DISTCT,
        DISTPT,
        DISTRELAY,
        ELECTRICALJUNCTION,
    }

    /// <summary>
    /// OBJECTID is 0 and LOCY is 5, so NumberOfJunctionFeilds evaluates to 6.
    /// </summary>
    public enum Junction : int
    {
        OBJECTID,
        GUID,
        FEATURECLASS,
        ROOT,
        LOCX,
        LOCY,
        NumberOfJunctionFeilds
    }

    /// <summary>
    /// The first three positions match Junction (OBJECTID, GUID and FEATURECLASS at 0 to 2), and
    /// NumberOfEdgeFeilds evaluates to 6.
    /// </summary>
    public enum Edge : int
    {
        OBJECTID,
        GUID,
        FEATURECLASS,
        TYPE,
        FROM,
        TO,
        NumberOfEdgeFeilds
    }

    public enum LineConductorType : int
    {
        Aluminum,
        Copper
    }

    public enum LineConfiguration : int
    {
        HORIZONTAL,
        VERTICAL,
        TRIANGULAR,
        PARALLEL_HOR,
        PARALLEL_VER,
        GENERAL,
        COMPACT,
        SPACER,
        OTHER
    }

    public enum XfmrGrdCon : int
    {
        DELTA,
        OPEN_WYE,
        SOLID_WYE,
        R_WYE,
        X_WYE,
        OPEN_DELTA,
        LINE_GRD,
        LINE_LINE
    }

    /// <summary>
    /// Close is 0, so a default or zero-initialized PDStatus reads as Close.
    /// </summary>
    public enum PDStatus : int
    {
        Close,
        Open
    }

    /// <summary>
    /// NumOfKnownLayers evaluates to 18, the number of layer members above it.
    /// </summary>
    public enum LayerNames : int
    {
        EDNJ,
        BUSBAR,
        POHC,
        PUGC,
        XFORM,
        SWITCH,
        FUSE,
        DPD,
        GENERATOR,
        SUGC,
        SOHC,
        SP,
        DPD_LVCB,
        DPD_HVCB,
        VREG,
        OPENPT,
        MNF,
        LUMPEDLOAD,
        NumOfKnownLayers
    }

    /// <summary>
    /// The blank line does not restart numbering: TD_UNKNOWN is 0 and TD_ABCN is 14, then TD_LLC
    /// continues at 15 through TD_L2 at 18.
    /// </summary>
    public enum TDPhaseTypes : int
    {
        TD_UNKNOWN,
        TD_A,
        TD_B,
        TD_C,
        TD_AN,
        TD_BN,
        TD_CN,
        TD_AB,
        TD_BC,
        TD_CA,
        TD_ABN,
        TD_BCN,
        TD_CAN,
        TD_ABC,
        TD_ABCN,

        TD_LLC,
        TD_LL,
        TD_L1,
        TD_L2
    }

}
