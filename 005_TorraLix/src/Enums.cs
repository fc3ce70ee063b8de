/// <summary>
/// Defines the column, option, parameter and message orderings the exporter uses as array and table
/// indexes, plus one struct that records a single change. Most of these enums end in a NumOf… or
/// numOfCols member. Because members are numbered implicitly from 0, that last member equals the
/// count of the members before it. WorksheetType also has NotFound = -1, which lies outside that
/// counted range.
/// </summary>
public enum EMCols
{
    Name,
    Description,
    PropName,
    PropValue,
    numOfCols
}

/// <summary>
/// GMCols has the same member order as EMCols, so the same column index means the same field in
/// both layouts.
/// </summary>
public enum GMCols
{
    Name,
    Description,
    PropName,
    PropValue,
    numOfCols
}

/// <summary>
/// Only two columns, property name and value, so numOfCols is 2.
/// </summary>
public enum LPCols
{
    PropName,
    PropVal,
    numOfCols
}

namespace TorraLix
{
    /// <summary>
    /// Column positions of the action list, from ItemNo at 0 to Mods at 7. NumOfCols is 8, the
    /// number of columns before it.
    /// </summary>
    public enum ActionListColumns
    {
        ItemNo,
        ElementType,
        NORRITIXType,
        ActionType,
        UserName,
        Accept,
        XmlCommand,
        Mods,
        NumOfCols
    }

    public enum ActionType
    {
        Map,
        DataTransfer,
        Add,
        Modify,
        Delete,
        Rename,
        Remove
    }

    public enum CFNs
    {
        ID,
        Description,
        Status,
        RowNum,
        LordelinGUID,
        NumOfCols
    }

    public enum CellAddressState
    {
        OK_OnlyRow,
        OK_OnlyColumn,
        OK_RowAndColumn,
        NotOK
    }

    public enum CommonOptionColumns
    {
        UseGlobalWSParams,
        ColCaptionsStartRow,
        ColCaptionsEndRow,
        DataStartRow,
        NumOfOptions
    }

    public enum ETLogicCols
    {
        WorksheetName,
        InternalType,
        NORRITIXElement,
        LogicID,
        FieldName,
        Op,
        Value,
        Join,
        ColCaption,
        ColNum,
        NumOfCols
    }

    /// <summary>
    /// Row offsets of the export parameters. addContents reads ContentsDataAddress (8) and
    /// ContentsHyperlinkCol (9) as fixed offsets from m_ExportParamStartRow, so inserting or
    /// reordering members here shifts what those reads pick up.
    /// </summary>
    public enum ExportParams
    {
        DeviceXmlTag,
        ExportFormat,
        PropertyTagColumn,
        StartRow,
        EndRow,
        BlankCellExists,
        Address_DataTypes,
        Address_ProjectInfo,
        ContentsDataAddress,
        ContentsHyperlinkCol,
        NumOfParams
    }

    public enum FieldMapColumns
    {
        WSOrTable3P,
        Field3P,
        NORRITIXField,
        NumOfCols
    }

    /// <summary>
    /// StartFieldDictCount (3) and EndFieldDictCount (12) bracket the field dictionary tables.
    /// ComFieldDict (4) through BusFieldDict (11) are the eight members strictly between them, so
    /// any new dictionary must sit between the two markers.
    /// </summary>
    public enum FormatRuleTables
    {
        WorksheetNamesToIgnore,
        WorksheetTypeMap,
        ElementTypeLogic,
        StartFieldDictCount,
        ComFieldDict,
        IndMotorFieldDict,
        SynMotorFieldDict,
        StLoadFieldDict,
        LumpedLoadFieldDict,
        Xform2WFieldDict,
        CableFieldDict,
        BusFieldDict,
        EndFieldDictCount
    }

    public enum GeneralEMs
    {
        InvalidExcelVersion,
        ProjectInfoNotFound,
        MissingFixedParameter,
        MissingProjectInfoAttribute,
        ConnectionsNodeNotFound,
        NoConnectNodes,
        InvalidExistingExportFile,
        NumOfGeneralEMs
    }

    public enum JoinOperators
    {
        And,
        Or,
        NumOfOps
    }

    public enum MetaDataColumns
    {
        ParamName,
        ParamValue,
        NumOfCols
    }

    /// <summary>
    /// One recorded attribute change: the kind of action, the attribute name, and its old and new
    /// values.
    /// </summary>
    public struct ModList
    {
        public ActionType TypeOfAction;
        public string AttribName;
        public string OldVal;
        public string NewVal;
    }

    public enum MotorRatingUnitOptions
    {
        RatingColCaptionHasHP,
        RatingColCaptionHaskW,
        RatingColHasNoUnits,
        UseMappedUnitColumn,
        NoInfoAvaialable,
        NotAMotor
    }

    public enum Operators
    {
        Contains,
        EqualTo,
        NotEqualTo,
        LessThan,
        GreaterThan,
        LessThanEqual,
        GreaterThanEqual,
        NumOfOps
    }

    public enum TableMapColumns
    {
        Table3P,
        NORRITIXTable,
        NumOfCols
    }

    public enum TableWSMapColumns
    {
        Table3P,
        WSName,
        NumOfCols
    }

    /// <summary>
    /// NumOfFixedParams (2) counts the two address parameters ahead of it. The per-worksheet
    /// parameters follow at 3 to 5, and NumOfParams is 6.
    /// </summary>
    public enum TabularExportParams
    {
        Address_DataTypes,
        Address_ProjectInfo,
        NumOfFixedParams,
        WorksheetName,
        XmlTag,
        DataAddress,
        NumOfParams
    }

    public enum VoltageUnitOptions
    {
        NoUnits,
        Volts,
        kV,
        CellAddress
    }

    /// <summary>
    /// NumOfTypes is 10, the count of real types at 0 to 9. NotFound is -1, outside that range, so
    /// it cannot be taken for a real type index.
    /// </summary>
    public enum WorksheetType
    {
        Load,
        LoadMCC,
        Motor,
        IndMotor,
        SynMotor,
        StLoad,
        LumpedLoad,
        Bus,
        Cable,
        XForm2W,
        NumOfTypes,
        NotFound = -1
    }

    public enum WSColumns
    {
        WorksheetName,
        WorksheetType,
        SkipDataImport,
        ColCaptionsStartRow,
        ColCaptionsEndRow,
        DataStartRow,
        DefaultNORRITIXElement,
        Voltage,
        VoltageVal,
        VoltageUnit,
        CaptionRange,
        DataRange,
        DataEndRow,
        StartCol,
        EndCol,
        NumOfCols
    }

    public enum WSInternalColumns
    {
        WorksheetName,
        RowsPerRecord,
        FirstUnHiddenColumn,
        LastColumn,
        LastRow,
        ws,
        wsData,
        ElementTypes,
        ColumnNames,
        IsHiddenCol,
        ComCols,
        IsHiddenRow,
        RowNum_LordelinGUID,
        LordelinGUIDColExists,
        NumOfCols
    }

    public enum XchgParamRelations
    {
        WSToWSInt,
        WSToElTypeLogic,
        TableField
    }

    /// <summary>
    /// The values are used as indexes into m_XLDataEMs; PropertiesNotExportedFrolordeLin is 12 and
    /// RenamedWorksheet is 13, so the order must not change.
    /// </summary>
    public enum XLDataEMs
    {
        DuplicateColumn,
        IDFieldNotMapped,
        CaptionsNotFound,
        MergedColumn,
        LoadVoltageUnitNotSpecified,
        InvalidVoltageValue,
        InvalidCaptionRange,
        InvalidDataRange,
        InconsistentDataAndCaptionRange,
        BlankID,
        MissingLordelinGUIDColumn,
        MissingFormatTemplate,
        PropertiesNotExportedFrolordeLin,
        RenamedWorksheet,
        /// <summary>
        /// NumOfXLDataEMs is 14, one past the last message value, giving the number of messages.
        /// </summary>
        NumOfXLDataEMs
    }
}
