/*
 * Declares only enumerations: one lists the named sections of a schedule report layout, several
 * name the fields within a section's settings or rows, and one lists panel database tables. No
 * member is given an explicit value, so each member's value is its zero-based position in its
 * declaration.
 */
using System;
using Excel = Microsoft.Office.Interop.Excel; // Source: Reference highlighted above, Assemblies tab, Name "Microsoft Excel 14.0 Object Library" and right-click Embed Interop Types to false
using System.Windows.Forms;

namespace TelmeRo
{
    /// <summary>
    /// Every section after the top one comes in six variants, Std and Col, each with 3Ph, 1Ph3W and
    /// 1Ph2W. Because of this, ScheduleDataSection_Std_3Ph is 2, ScheduleDataSection_Col_1Ph2W is 7
    /// and ScheduleBottomSection_Std_3Ph is 8.
    /// </summary>
    public enum SchRepSections
    {
        ScheduleSettings,
        ScheduleTopSection,
        ScheduleDataSection_Std_3Ph,
        ScheduleDataSection_Std_1Ph3W,
        ScheduleDataSection_Std_1Ph2W,
        ScheduleDataSection_Col_3Ph,
        ScheduleDataSection_Col_1Ph3W,
        ScheduleDataSection_Col_1Ph2W,
        ScheduleBottomSection_Std_3Ph,
        ScheduleBottomSection_Std_1Ph3W,
        ScheduleBottomSection_Std_1Ph2W,
        ScheduleBottomSection_Col_3Ph,
        ScheduleBottomSection_Col_1Ph3W,
        ScheduleBottomSection_Col_1Ph2W,
        SummaryDataSection_Std_3Ph,
        SummaryDataSection_Std_1Ph3W,
        SummaryDataSection_Std_1Ph2W,
        SummaryDataSection_Col_3Ph,
        SummaryDataSection_Col_1Ph3W,
        SummaryDataSection_Col_1Ph2W,
        ConLoadTypeSummarySettings,
        ConLoadTypeSummary,
        DemandLoadTypeSummarySettings,
        DemandLoadTypeSummary,
    }

    /// <summary>
    /// Inserting or reordering a member shifts the value of every member after it; BlockedCellColor
    /// is 3 only while three members come before it.
    /// </summary>
    public enum SchStgs
    {
        DataStartRow,
        MultiFieldDelimiter,
        BlockBlankRatingCells,
        BlockedCellColor,
    }

    public enum SchTop
    {
        Remark,
        CellRef,
        TableName,
        FieldName,
        AppendToExistingValue,
        Formula,
    }

    public enum SchData
    {
        Col,
        ColFormat,
        FieldNames,
        Formula,
    }

    public enum SchBot
    {
        CellRefRelToLastDataRow,
        TableName,
        FieldName,
        ValueType,
        CellFormat,
        Formula,
    }

    public enum SumStgs
    {
        CellRef,
        TableName,
        FieldName,
        ValueType,
        Remark,
    }

    public enum ConLoadTypeSumStgs
    {
        DataStartRow,
        Title,
        TitleFormat,
    }

    public enum ConLoadTypeSum
    {
        Col,
        Caption,
        CaptionFormat,
        DataFieldNames,
        DataFieldFormat,
        FooterFormula,
        FooterFormat,
    }

    /// <summary>
    /// Same members in the same order as ConLoadTypeSumStgs, so matching members share values:
    /// DataStartRow 0, Title 1, TitleFormat 2.
    /// </summary>
    public enum DemandLoadTypeSumStgs
    {
        DataStartRow,
        Title,
        TitleFormat,
    }

    /// <summary>
    /// Unlike ConLoadTypeSum, this enum has DataFieldFormula at 4 and no footer members, so
    /// DataFieldFormat is 5 here but 4 there.
    /// </summary>
    public enum DemandLoadTypeSum
    {
        Col,
        Caption,
        CaptionFormat,
        DataFieldNames,
        DataFieldFormula,
        DataFieldFormat,
    }

    public enum PanelDBTables
    {
        Panel,
        PanelH1,
        PanelH2,
        Headr,
        Schedule,
        Cable,
        Summary1Ph2W,
        Summary1Ph3W,
        Summary3Ph,
        CodeDemandPerLoadType
    }
}
