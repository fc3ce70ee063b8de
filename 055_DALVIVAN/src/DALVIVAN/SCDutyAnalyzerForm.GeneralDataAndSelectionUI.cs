/*
 * Builds the general-data comparison table for the short-circuit duty analyzer form and adjusts
 * which selection controls are visible. LoadGeneralData reads the study IDs listed in ReportGrid
 * and matches each to a loaded report by the key "ID.ext". It can add one bound column per matched
 * study to ReportDataTable and CategoryGrid, loads each report's general data on first use, then
 * fills fixed label rows whose set depends on m_ANSI. ReportDeviceDataSet picks one report's
 * device result dictionary from the shared m_DeviceType, m_ANSI and m_3Phase flags.
 * SetSelectionUI, SetDeviceTypeUI and the Show* helpers show or hide panels from those same flags
 * and the selected report count.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using QuadeVex;
using RenvaRex;
using MelraTo;
using Microsoft.Win32;

namespace DALVIVAN
{
    public partial class SCDutyAnalyzerForm : Form
    {
#region Protected

        /// <summary>
        /// Fills ReportDataTable with one row per general-data item and one column per study that
        /// has a loaded report. Every value row repeats the same lookup: grid row ID, then report
        /// index, then data column index. A cell is written only when both lookups succeed, so a
        /// study with no matching column stays blank. When resetColumn is false, the columns must
        /// already exist from an earlier call with resetColumn true; otherwise every value cell
        /// stays empty. Rows are appended, not replaced, so the caller is expected to clear the
        /// rows before each call.
        /// </summary>
        protected void LoadGeneralData(Boolean resetColumn, Boolean resetData)
        {
            // The collection and extension are read once and used by every loop below, so every
            // lookup in this call uses the same report set.
            SCDAStudyReportCollection reports = GetCurrentReports();
            DataRow dataRow;
            String rptExt = GetCurrentReportExt();
            // Adds a data column and a matching grid column for each study.
            // DataColumnCollection.Add throws DuplicateNameException on a repeated name, so the
            // table must not already hold these columns, and two grid rows must not carry the same
            // study ID.
            if (resetColumn)
            {
                // A single style object is created here and assigned to every new column, so all
                // study columns share it.
                DataGridViewCellStyle headerCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
                headerCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;

                for (Int32 i = 0, iRptTotal = ReportGrid.Rows.Count; i < iRptTotal; ++i)
                {
                    // Cell 2 of a ReportGrid row holds the study ID; String.Format turns a null
                    // cell into an empty string rather than throwing.
                    String theID = System.String.Format("{0}", ReportGrid.Rows[i].Cells[2].Value);
                    // The lookup key is the ID plus the current report extension, for example
                    // "Case1" with extension "sa1" gives "Case1.sa1"; a result of -1 means no
                    // loaded report for that study.
                    String aCmpID = System.String.Format("{0}.{1}", theID, rptExt);
                    if (reports.IndexOf(aCmpID) > -1)
                    {
                        // Cell 1 is the study's include flag; Convert.ToBoolean returns false for
                        // a null cell, so an unset flag hides the column.
                        Boolean inc = System.Convert.ToBoolean(ReportGrid.Rows[i].Cells[1].Value);
                        // The data column name comes from STR_ID_FormatString, not the raw ID.
                        // Every later row looks the column up by this same formatted name, so both
                        // places must use one format.
                        aCmpID = System.String.Format(STR_ID_FormatString, theID);
                        // The caption keeps the plain ID for display, while the column name stays
                        // the formatted key.
                        ReportDataTable.Columns.Add(aCmpID).Caption = theID;

                        // The grid column is bound to the data column through DataPropertyName, so
                        // its cells show whatever the rows below write into that column.
                        DataGridViewTextBoxColumn column = new System.Windows.Forms.DataGridViewTextBoxColumn();
                        CategoryGrid.Columns.Add(column);
                        column.DataPropertyName = aCmpID;
                        column.DefaultCellStyle = headerCellStyle;
                        column.HeaderText = theID;
                        column.Name = System.String.Format("{0}_Grid", aCmpID);
                        column.ReadOnly = true;
                        column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
                        // A hidden column still receives data. Only its display follows the
                        // include flag from cell 1.
                        column.Visible = inc;
                    }
                }
                // Sets the header of the grid's filter column to "Study ID".
                this.FilterTextBoxColumn.HeaderText = "Study ID";
            }
            {
                // Fetches general data only for reports that do not have it yet, so repeated calls
                // do not reload it. Every row below reads generalData with no null check, so each
                // matched report must end this loop with a non-null value.
                for (Int32 i = 0, iRptTotal = ReportGrid.Rows.Count; i < iRptTotal; ++i)
                {
                    String theID = System.String.Format("{0}", ReportGrid.Rows[i].Cells[2].Value);
                    String aCmpId = System.String.Format("{0}.{1}", theID, rptExt);

                    Int32 iFind = reports.IndexOf(aCmpId);
                    if (iFind > -1 && reports[iFind].generalData == null)
                    {// Load the data
                        // Loads the data from the report's name and database version and caches it
                        // on the report object for later calls.
                        reports[iFind].generalData = GetReportGeneralData(reports[iFind].rptName, reports[iFind].dbVersion);
                    }
                }
            }
            // Firstly to fill the CaseID
            String caseIDStr;
            // Each row's first cell holds the row label, so the table must already have a first
            // column ahead of the study columns.
            dataRow = ReportDataTable.NewRow();
            dataRow[0] = "Study Case ID";
            {
                for (Int32 i = 0, iRptTotal = ReportGrid.Rows.Count; i < iRptTotal; ++i)
                {
                    caseIDStr = System.String.Format("{0}", ReportGrid.Rows[i].Cells[2].Value);
                    String aCmpId = System.String.Format("{0}.{1}", caseIDStr, rptExt);
                    Int32 iFind = reports.IndexOf(aCmpId);
                    if (iFind > -1)
                    {
                        // Changes the raw ID into the formatted column name before the column
                        // lookup. The variable is reused, so after this line it no longer holds
                        // the ID.
                        caseIDStr = System.String.Format(STR_ID_FormatString, caseIDStr);
                        Int32 indexFind = ReportDataTable.Columns.IndexOf(caseIDStr);
                        if (indexFind > -1)
                        {
                            // The study ID row takes its values from the general data's caseID,
                            // not from the grid cell.
                            dataRow[indexFind] = reports[iFind].generalData.caseID;
                        }
                    }
                }
            }
            // Rows are added in the order they are built, and that order is the top-to-bottom
            // order shown in the category grid.
            ReportDataTable.Rows.Add(dataRow);

            dataRow = ReportDataTable.NewRow();
            dataRow[0] = "Study Type";
            {
                for (Int32 i = 0, iRptTotal = ReportGrid.Rows.Count; i < iRptTotal; ++i)
                {
                    caseIDStr = System.String.Format("{0}", ReportGrid.Rows[i].Cells[2].Value);
                    String aCmpId = System.String.Format("{0}.{1}", caseIDStr, rptExt);
                    Int32 iFind = reports.IndexOf(aCmpId);
                    if ( iFind > -1)
                    {
                        caseIDStr = System.String.Format(STR_ID_FormatString, caseIDStr);
                        Int32 indexFind = ReportDataTable.Columns.IndexOf(caseIDStr);
                        if (indexFind > -1)
                        {// Set it to the string...
                            caseIDStr = "";
                            // studyType is stored one higher than the enum values, so it is cast
                            // after subtracting 1: a stored 1 selects the enum member whose value
                            // is 0.
                            switch ((SCDAStudyType)(reports[iFind].generalData.studyType - 1))
                            {
                                case SCDAStudyType.SCDAStudyType_ANSI_3PHDEVDUTY:
                                    caseIDStr = "ANSI-3Ph Device Duty";
                                    break;
                                case SCDAStudyType.SCDAStudyType_ANSI_3PHCLUB30CYCLE:
                                    caseIDStr = "ANSI-3Ph 30cy";
                                    break;
                                case SCDAStudyType.SCDAStudyType_ANSI_LG_1_2CYCLE:
                                    caseIDStr = "ANSI-LG-1/2cy";
                                    break;
                                case SCDAStudyType.SCDAStudyType_ANSI_LG_1_5_4CYCLE:
                                    caseIDStr = "ANSI-LG-1.5-4cy";
                                    break;
                                case SCDAStudyType.SCDAStudyType_ANSI_LG_30CYCLE:
                                    caseIDStr = "ANSI-LG-30cy";
                                    break;
                                case SCDAStudyType.SCDAStudyType_IEC_3PHDEVDUTY:
                                    caseIDStr = "IEC-3Ph Duty";
                                    break;
                                case SCDAStudyType.SCDAStudyType_IEC_LGDUTY:
                                    caseIDStr = "IEC-LG";
                                    break;
                                case SCDAStudyType.SCDAStudyType_IEC_60363DUTY:
                                    caseIDStr = "IEC-363";
                                    break;
                                // These study types, and any value with no case, leave the cell as
                                // the empty string set just above.
                                case SCDAStudyType.SCDAStudyType_ANSI_FAULTCALCRESULT:
                                    break;
                                case SCDAStudyType.SCDAStudyType_IEC_HVCBSHORTCIRCUIT:
                                    break;
                                case SCDAStudyType.SCDAStudyType_ANSI_GENSHORTCIRCUIT:
                                    break;
                                case SCDAStudyType.SCDAStudyType_IEC_ASNI_GENSHORTCIRCUIT:
                                    break;
                                case SCDAStudyType.SCDAStudyType_ANSI_BUSSTUCYCLE:
                                    break;
                                case SCDAStudyType.SCDAStudyType_ANSI_FUSECUSTEVAL:
                                    break;
                                case SCDAStudyType.SCDAStudyType_ANSI_FUSELIMITCUSTEVAL1:
                                    break;
                                case SCDAStudyType.SCDAStudyType_ANSI_FUSELIMITCUSTEVAL2:
                                    break;
                                case SCDAStudyType.SCDAStudyType_ANSI_FUSELIMITCUSTEVAL3:
                                    break;
                                case SCDAStudyType.SCDAStudyType_ANSI_1PHDEVDUTY:
                                    caseIDStr = "ANSI-1Ph Duty";
                                    break;
                                case SCDAStudyType.SCDAStudyType_IEC_1PHDEVDUTY:
                                    caseIDStr = "IEC-1Ph Duty";
                                    break;
                            }
                            // Each report's own type is written, so studies of different types sit
                            // side by side in one row.
                            dataRow[indexFind] = caseIDStr;
                        }
                    }
                }
            }
            ReportDataTable.Rows.Add(dataRow);
            
            // Then do the others.
            dataRow = ReportDataTable.NewRow();// Rev
            // Revision and configuration are copied as stored, with no formatting.
            dataRow[0] = "Data Revision";
            for (Int32 i = 0, iRptTotal = ReportGrid.Rows.Count; i < iRptTotal; ++i)
            {
                caseIDStr = System.String.Format("{0}", ReportGrid.Rows[i].Cells[2].Value);
                String aCmpId = System.String.Format("{0}.{1}", caseIDStr, rptExt);
                Int32 iFind = reports.IndexOf(aCmpId);
                if (iFind > -1)
                {
                    caseIDStr = System.String.Format(STR_ID_FormatString, caseIDStr);
                    Int32 indexFind = ReportDataTable.Columns.IndexOf(caseIDStr);
                    if (indexFind > -1)
                    {// Set it to the string...
                        dataRow[indexFind] = reports[iFind].generalData.revision;
                    }
                }
            }
            ReportDataTable.Rows.Add(dataRow);

            dataRow = ReportDataTable.NewRow();// Config.
            dataRow[0] = "Configuration";
            for (Int32 i = 0, iRptTotal = ReportGrid.Rows.Count; i < iRptTotal; ++i)
            {
                caseIDStr = System.String.Format("{0}", ReportGrid.Rows[i].Cells[2].Value);
                String aCmpId = System.String.Format("{0}.{1}", caseIDStr, rptExt);
                Int32 iFind = reports.IndexOf(aCmpId);
                if (iFind > -1)
                {
                    caseIDStr = System.String.Format(STR_ID_FormatString, caseIDStr);
                    Int32 indexFind = ReportDataTable.Columns.IndexOf(caseIDStr);
                    if (indexFind > -1)
                    {// Set it to the string...
                        dataRow[indexFind] = reports[iFind].generalData.config;
                    }
                }
            }
            ReportDataTable.Rows.Add(dataRow);


            // An empty row with no label separates the header rows from the element counts.
            dataRow = ReportDataTable.NewRow();// empty
            ReportDataTable.Rows.Add(dataRow);

            dataRow = ReportDataTable.NewRow();// Buses
            dataRow[0] = "Buses";
            for (Int32 i = 0, iRptTotal = ReportGrid.Rows.Count; i < iRptTotal; ++i)
            {
                caseIDStr = System.String.Format("{0}", ReportGrid.Rows[i].Cells[2].Value);
                String aCmpId = System.String.Format("{0}.{1}", caseIDStr, rptExt);
                Int32 iFind = reports.IndexOf(aCmpId);
                if (iFind > -1)
                {
                    caseIDStr = System.String.Format(STR_ID_FormatString, caseIDStr);
                    Int32 indexFind = ReportDataTable.Columns.IndexOf(caseIDStr);
                    if (indexFind > -1)
                    {// Set it to the string...
                        // The counts are written as strings through String.Format. Every cell in
                        // these rows is then text, like the label cells.
                        dataRow[indexFind] = System.String.Format("{0}", reports[iFind].generalData.busTotal);
                    }
                }
            }
            ReportDataTable.Rows.Add(dataRow);

            dataRow = ReportDataTable.NewRow();// Branches
            dataRow[0] = "Branches";
            for (Int32 i = 0, iRptTotal = ReportGrid.Rows.Count; i < iRptTotal; ++i)
            {
                caseIDStr = System.String.Format("{0}", ReportGrid.Rows[i].Cells[2].Value);
                String aCmpId = System.String.Format("{0}.{1}", caseIDStr, rptExt);
                Int32 iFind = reports.IndexOf(aCmpId);
                if (iFind > -1)
                {
                    caseIDStr = System.String.Format(STR_ID_FormatString, caseIDStr);
                    Int32 indexFind = ReportDataTable.Columns.IndexOf(caseIDStr);
                    if (indexFind > -1)
                    {// Set it to the string...
                        dataRow[indexFind] = System.String.Format("{0}", reports[iFind].generalData.brchTotal);
                    }
                }
            }
            ReportDataTable.Rows.Add(dataRow);

            dataRow = ReportDataTable.NewRow();// Generators
            dataRow[0] = "Generators";
            for (Int32 i = 0, iRptTotal = ReportGrid.Rows.Count; i < iRptTotal; ++i)
            {
                caseIDStr = System.String.Format("{0}", ReportGrid.Rows[i].Cells[2].Value);
                String aCmpId = System.String.Format("{0}.{1}", caseIDStr, rptExt);
                Int32 iFind = reports.IndexOf(aCmpId);
                if (iFind > -1)
                {
                    caseIDStr = System.String.Format(STR_ID_FormatString, caseIDStr);
                    Int32 indexFind = ReportDataTable.Columns.IndexOf(caseIDStr);
                    if (indexFind > -1)
                    {// Set it to the string...
                        dataRow[indexFind] = System.String.Format("{0}", reports[iFind].generalData.synGen);
                    }
                }
            }
            ReportDataTable.Rows.Add(dataRow);

            dataRow = ReportDataTable.NewRow();// Power Grids
            dataRow[0] = "Power Grids";
            for (Int32 i = 0, iRptTotal = ReportGrid.Rows.Count; i < iRptTotal; ++i)
            {
                caseIDStr = System.String.Format("{0}", ReportGrid.Rows[i].Cells[2].Value);
                String aCmpId = System.String.Format("{0}.{1}", caseIDStr, rptExt);
                Int32 iFind = reports.IndexOf(aCmpId);
                if (iFind > -1)
                {
                    caseIDStr = System.String.Format(STR_ID_FormatString, caseIDStr);
                    Int32 indexFind = ReportDataTable.Columns.IndexOf(caseIDStr);
                    if (indexFind > -1)
                    {// Set it to the string...
                        dataRow[indexFind] = System.String.Format("{0}", reports[iFind].generalData.utility);
                    }
                }
            }
            ReportDataTable.Rows.Add(dataRow);

            dataRow = ReportDataTable.NewRow();// Loads
            dataRow[0] = "Loads";
            for (Int32 i = 0, iRptTotal = ReportGrid.Rows.Count; i < iRptTotal; ++i)
            {
                caseIDStr = System.String.Format("{0}", ReportGrid.Rows[i].Cells[2].Value);
                String aCmpId = System.String.Format("{0}.{1}", caseIDStr, rptExt);
                Int32 iFind = reports.IndexOf(aCmpId);
                if (iFind > -1)
                {
                    caseIDStr = System.String.Format(STR_ID_FormatString, caseIDStr);
                    Int32 indexFind = ReportDataTable.Columns.IndexOf(caseIDStr);
                    if (indexFind > -1)
                    {// Set it to the string...
                        SCDAGeneralData gdt = reports[iFind].generalData;
                        // The loads figure adds four counts. For example, staticLoad 3, lumpLoad 2
                        // and cap 1 give 6; with machTotal 4 the cell shows "10".
                        Int32 left = reports[iFind].generalData.staticLoad + gdt.lumpLoad;
                        left = reports[iFind].generalData.cap + left;
                        dataRow[indexFind] = System.String.Format("{0}", reports[iFind].generalData.machTotal + left);
                    }
                }
            }
            ReportDataTable.Rows.Add(dataRow);

            dataRow = ReportDataTable.NewRow();// empty
            ReportDataTable.Rows.Add(dataRow);
            // The rows from here on depend on the form-wide m_ANSI flag, not on each report.
            // Within the ANSI group, several rows also skip any report whose own ansi flag is
            // false, which leaves its cell blank.
            if ( m_ANSI )
            {// ANSI
                dataRow = ReportDataTable.NewRow();// Vf Option
                dataRow[0] = "Vf Option";
                for (Int32 i = 0, iRptTotal = ReportGrid.Rows.Count; i < iRptTotal; ++i)
                {
                    caseIDStr = System.String.Format("{0}", ReportGrid.Rows[i].Cells[2].Value);
                    String aCmpId = System.String.Format("{0}.{1}", caseIDStr, rptExt);
                    Int32 iFind = reports.IndexOf(aCmpId);
                    // Vf Option is filled only for reports whose own ansi flag is set.
                    if (iFind > -1 && reports[iFind].ansi == true)
                    {
                        caseIDStr = System.String.Format(STR_ID_FormatString, caseIDStr);
                        Int32 indexFind = ReportDataTable.Columns.IndexOf(caseIDStr);
                        if (indexFind > -1)
                        {// Set it to the string...
                            caseIDStr = "";
                            // preFaultMethod selects the text: 1 with preFaultPercent 105 gives
                            // "105% Nominal kV", 2 gives the base-kV form, 3 gives a fixed text.
                            // Any other value leaves an empty cell.
                            if (reports[iFind].generalData.preFaultMethod == 1)
                                caseIDStr = System.String.Format("{0}% Nominal kV", reports[iFind].generalData.preFaultPercent);
                            else if ( reports[iFind].generalData.preFaultMethod == 2 )
                                caseIDStr = System.String.Format("{0}% Base kV", reports[iFind].generalData.preFaultPercent);
                            else if ( reports[iFind].generalData.preFaultMethod == 3 )
                                caseIDStr = "Vmag*Nominal kV";

                            dataRow[indexFind] = caseIDStr;
                        }
                    }
                }
                ReportDataTable.Rows.Add(dataRow);

                dataRow = ReportDataTable.NewRow();
                dataRow[0] = "Equip Cable, MV";
                for (Int32 i = 0, iRptTotal = ReportGrid.Rows.Count; i < iRptTotal; ++i)
                {
                    caseIDStr = System.String.Format("{0}", ReportGrid.Rows[i].Cells[2].Value);
                    String aCmpId = System.String.Format("{0}.{1}", caseIDStr, rptExt);
                    Int32 iFind = reports.IndexOf(aCmpId);
                    if (iFind > -1 && reports[iFind].ansi == true)
                    {
                        caseIDStr = System.String.Format(STR_ID_FormatString, caseIDStr);
                        Int32 indexFind = ReportDataTable.Columns.IndexOf(caseIDStr);
                        if (indexFind > -1)
                        {// Set it to the string...
                            // On the ANSI side, any nonzero cable flag reads as "Included". The
                            // IEC rows below map only 0 and 1.
                            if ( reports[iFind].generalData.cabOLMVmtr == 0)
                                caseIDStr = "Excluded";
                            else
                                caseIDStr = "Included";
                            dataRow[indexFind] = caseIDStr;
                        }
                    }
                }
                ReportDataTable.Rows.Add(dataRow);

                dataRow = ReportDataTable.NewRow();
                dataRow[0] = "Equip Cable. LV";
                for (Int32 i = 0, iRptTotal = ReportGrid.Rows.Count; i < iRptTotal; ++i)
                {
                    caseIDStr = System.String.Format("{0}", ReportGrid.Rows[i].Cells[2].Value);
                    String aCmpId = System.String.Format("{0}.{1}", caseIDStr, rptExt);
                    Int32 iFind = reports.IndexOf(aCmpId);
                    if (iFind > -1 && reports[iFind].ansi == true)
                    {
                        caseIDStr = System.String.Format(STR_ID_FormatString, caseIDStr);
                        Int32 indexFind = ReportDataTable.Columns.IndexOf(caseIDStr);
                        if (indexFind > -1)
                        {// Set it to the string...
                            if (reports[iFind].generalData.cabOLLVmtr == 0)
                                caseIDStr = "Excluded";
                            else
                                caseIDStr = "Included";
                            dataRow[indexFind] = caseIDStr;
                        }
                    }
                }
                ReportDataTable.Rows.Add(dataRow);

                dataRow = ReportDataTable.NewRow();
                dataRow[0] = "Machine X/R";
                for (Int32 i = 0, iRptTotal = ReportGrid.Rows.Count; i < iRptTotal; ++i)
                {
                    caseIDStr = System.String.Format("{0}", ReportGrid.Rows[i].Cells[2].Value);
                    String aCmpId = System.String.Format("{0}.{1}", caseIDStr, rptExt);
                    Int32 iFind = reports.IndexOf(aCmpId);
                    if (iFind > -1 && reports[iFind].ansi == true)
                    {
                        caseIDStr = System.String.Format(STR_ID_FormatString, caseIDStr);
                        Int32 indexFind = ReportDataTable.Columns.IndexOf(caseIDStr);
                        if (indexFind > -1)
                        {// Set it to the string...
                            // Only the value 1 shows "Fixed"; 0 and every other value show
                            // "Variable".
                            if (reports[iFind].generalData.machineXoverR == 1)
                                caseIDStr = "Fixed";
                            else
                                caseIDStr = "Variable";
                            dataRow[indexFind] = caseIDStr;
                        }
                    }
                }
                ReportDataTable.Rows.Add(dataRow);

                dataRow = ReportDataTable.NewRow();
                dataRow[0] = "Device Duty Check";
                for (Int32 i = 0, iRptTotal = ReportGrid.Rows.Count; i < iRptTotal; ++i)
                {
                    caseIDStr = System.String.Format("{0}", ReportGrid.Rows[i].Cells[2].Value);
                    String aCmpId = System.String.Format("{0}.{1}", caseIDStr, rptExt);
                    Int32 iFind = reports.IndexOf(aCmpId);
                    // This row and the C37.010, momentary-duty and MCCB rows do not check the
                    // report's ansi flag, so they are filled for every matched report.
                    if (iFind > -1)
                    {
                        caseIDStr = System.String.Format(STR_ID_FormatString, caseIDStr);
                        Int32 indexFind = ReportDataTable.Columns.IndexOf(caseIDStr);
                        if (indexFind > -1)
                        {// Set it to the string...
                            // A PDDuty of 0 selects the total bus current text; any other value
                            // selects the through-current text.
                            if (reports[iFind].generalData.PDDuty == 0)
                                caseIDStr = "Total Bus If";
                            else
                                caseIDStr = "Max Through If";
                            dataRow[indexFind] = caseIDStr;
                        }
                    }
                }
                ReportDataTable.Rows.Add(dataRow);

                dataRow = ReportDataTable.NewRow();
                dataRow[0] = "C37.010";
                for (Int32 i = 0, iRptTotal = ReportGrid.Rows.Count; i < iRptTotal; ++i)
                {
                    caseIDStr = System.String.Format("{0}", ReportGrid.Rows[i].Cells[2].Value);
                    String aCmpId = System.String.Format("{0}.{1}", caseIDStr, rptExt);
                    Int32 iFind = reports.IndexOf(aCmpId);
                    if (iFind > -1)
                    {
                        caseIDStr = System.String.Format(STR_ID_FormatString, caseIDStr);
                        Int32 indexFind = ReportDataTable.Columns.IndexOf(caseIDStr);
                        if (indexFind > -1)
                        {// Set it to the string...
                            // standard 0 displays "1999", and any other value displays "1979".
                            if (reports[iFind].generalData.standard == 0)
                                caseIDStr = "1999";
                            else
                                caseIDStr = "1979";
                            dataRow[indexFind] = caseIDStr;
                        }
                    }
                }
                ReportDataTable.Rows.Add(dataRow);

                dataRow = ReportDataTable.NewRow();
                dataRow[0] = "HV CB Adj";
                for (Int32 i = 0, iRptTotal = ReportGrid.Rows.Count; i < iRptTotal; ++i)
                {
                    caseIDStr = System.String.Format("{0}", ReportGrid.Rows[i].Cells[2].Value);
                    String aCmpId = System.String.Format("{0}.{1}", caseIDStr, rptExt);
                    Int32 iFind = reports.IndexOf(aCmpId);
                    // HV CB Adj again requires the report's ansi flag.
                    if (iFind > -1 && reports[iFind].ansi == true)
                    {
                        caseIDStr = System.String.Format(STR_ID_FormatString, caseIDStr);
                        Int32 indexFind = ReportDataTable.Columns.IndexOf(caseIDStr);
                        if (indexFind > -1)
                        {// Set it to the string...
                            // adjIntkA 0 selects the first text and any nonzero value the second;
                            // the strings are shown as written.
                            if (reports[iFind].generalData.adjIntkA == 0)
                                caseIDStr = "Norminal kV";
                            else
                                caseIDStr = "Norminal kV*Vf";
                            dataRow[indexFind] = caseIDStr;
                        }
                    }
                }
                ReportDataTable.Rows.Add(dataRow);

                dataRow = ReportDataTable.NewRow();
                dataRow[0] = "HV CB & Bus Mom. Duty";
                for (Int32 i = 0, iRptTotal = ReportGrid.Rows.Count; i < iRptTotal; ++i)
                {
                    caseIDStr = System.String.Format("{0}", ReportGrid.Rows[i].Cells[2].Value);
                    String aCmpId = System.String.Format("{0}.{1}", caseIDStr, rptExt);
                    Int32 iFind = reports.IndexOf(aCmpId);
                    if (iFind > -1)
                    {
                        caseIDStr = System.String.Format(STR_ID_FormatString, caseIDStr);
                        Int32 indexFind = ReportDataTable.Columns.IndexOf(caseIDStr);
                        if (indexFind > -1)
                        {// Set it to the string...
                            caseIDStr = "";
                            // The method codes 0 to 2 each map to one text; any other code leaves
                            // the cell empty.
                            if (reports[iFind].generalData.ansiHVCBCLMethod == 0)
                                caseIDStr = "Based on Calculated X/R";
                            else if (reports[iFind].generalData.ansiHVCBCLMethod == 1)
                                caseIDStr = "Set to 1.6 & 2.6 as Min";
                            else if (reports[iFind].generalData.ansiHVCBCLMethod == 2)
                                caseIDStr = "Set to 1.6 & 2.6";
                            dataRow[indexFind] = caseIDStr;
                        }
                    }
                }
                ReportDataTable.Rows.Add(dataRow);

                dataRow = ReportDataTable.NewRow();
                dataRow[0] = "MCCB/ICCB MF";

                for (Int32 i = 0, iRptTotal = ReportGrid.Rows.Count; i < iRptTotal; ++i)
                {
                    caseIDStr = System.String.Format("{0}", ReportGrid.Rows[i].Cells[2].Value);
                    String aCmpId = System.String.Format("{0}.{1}", caseIDStr, rptExt);
                    Int32 iFind = reports.IndexOf(aCmpId);
                    if (iFind > -1)
                    {
                        caseIDStr = System.String.Format(STR_ID_FormatString, caseIDStr);
                        Int32 indexFind = ReportDataTable.Columns.IndexOf(caseIDStr);
                        if (indexFind > -1)
                        {// Set it to the string...
                            caseIDStr = "";
                            // mccBMFMethod uses the same 0 to 2 scheme, with anything else shown
                            // as empty.
                            if (reports[iFind].generalData.mccBMFMethod == 0)
                                caseIDStr = "Peak Current";
                            else if (reports[iFind].generalData.mccBMFMethod == 1)
                                caseIDStr = "Asymmetrical Current";
                            else if (reports[iFind].generalData.mccBMFMethod == 2)
                                caseIDStr = "Higher MF";
                            dataRow[indexFind] = caseIDStr;
                        }
                    }
                }
                ReportDataTable.Rows.Add(dataRow);
            }
            else
            {// IEC
                // In the IEC layout, "Short-Circuit Current" and later "Device Duty Check" are
                // label-only rows with no study values, and they act as section headings.
                dataRow = ReportDataTable.NewRow();
                dataRow[0] = "Short-Circuit Current";
                ReportDataTable.Rows.Add(dataRow);

                dataRow = ReportDataTable.NewRow();// c < 1001 V
                dataRow[0] = "c (< 1001 V)";
                for (Int32 i = 0, iRptTotal = ReportGrid.Rows.Count; i < iRptTotal; ++i)
                {
                    caseIDStr = System.String.Format("{0}", ReportGrid.Rows[i].Cells[2].Value);
                    String aCmpId = System.String.Format("{0}.{1}", caseIDStr, rptExt);
                    Int32 iFind = reports.IndexOf(aCmpId);
                    if (iFind > -1)
                    {
                        caseIDStr = System.String.Format(STR_ID_FormatString, caseIDStr);
                        Int32 indexFind = ReportDataTable.Columns.IndexOf(caseIDStr);
                        if (indexFind > -1)
                        {// Set it to the string...
                            // CFact2, CFact3 and CFact4 fill the three voltage-band rows in order.
                            // Each is written through String.Format, so the cell shows the value's
                            // default text form.
                            dataRow[indexFind] = System.String.Format("{0}", reports[iFind].generalData.CFact2);
                        }
                    }
                }
                ReportDataTable.Rows.Add(dataRow);

                dataRow = ReportDataTable.NewRow();
                dataRow[0] = "c (1001 to 35000 V)";
                for (Int32 i = 0, iRptTotal = ReportGrid.Rows.Count; i < iRptTotal; ++i)
                {
                    caseIDStr = System.String.Format("{0}", ReportGrid.Rows[i].Cells[2].Value);
                    String aCmpId = System.String.Format("{0}.{1}", caseIDStr, rptExt);
                    Int32 iFind = reports.IndexOf(aCmpId);
                    if (iFind > -1)
                    {
                        caseIDStr = System.String.Format(STR_ID_FormatString, caseIDStr);
                        Int32 indexFind = ReportDataTable.Columns.IndexOf(caseIDStr);
                        if (indexFind > -1)
                        {// Set it to the string...
                            dataRow[indexFind] = System.String.Format("{0}", reports[iFind].generalData.CFact3);
                        }
                    }
                }
                ReportDataTable.Rows.Add(dataRow);

                dataRow = ReportDataTable.NewRow();
                dataRow[0] = "c (> 35000 V)";
                for (Int32 i = 0, iRptTotal = ReportGrid.Rows.Count; i < iRptTotal; ++i)
                {
                    caseIDStr = System.String.Format("{0}", ReportGrid.Rows[i].Cells[2].Value);
                    String aCmpId = System.String.Format("{0}.{1}", caseIDStr, rptExt);
                    Int32 iFind = reports.IndexOf(aCmpId);
                    if (iFind > -1)
                    {
                        caseIDStr = System.String.Format(STR_ID_FormatString, caseIDStr);
                        Int32 indexFind = ReportDataTable.Columns.IndexOf(caseIDStr);
                        if (indexFind > -1)
                        {// Set it to the string...
                            dataRow[indexFind] = System.String.Format("{0}", reports[iFind].generalData.CFact4);
                        }
                    }
                }
                ReportDataTable.Rows.Add(dataRow);

                dataRow = ReportDataTable.NewRow();
                dataRow[0] = "X/R for Peak kA";
                for (Int32 i = 0, iRptTotal = ReportGrid.Rows.Count; i < iRptTotal; ++i)
                {
                    caseIDStr = System.String.Format("{0}", ReportGrid.Rows[i].Cells[2].Value);
                    String aCmpId = System.String.Format("{0}.{1}", caseIDStr, rptExt);
                    Int32 iFind = reports.IndexOf(aCmpId);
                    if (iFind > -1)
                    {
                        caseIDStr = System.String.Format(STR_ID_FormatString, caseIDStr);
                        Int32 indexFind = ReportDataTable.Columns.IndexOf(caseIDStr);
                        if (indexFind > -1)
                        {// Set it to the string...
                            caseIDStr = "";
                            // IECMethod is 1-based: 1, 2 and 3 give Method A, B and C, and any
                            // other value, including 0, gives an empty cell.
                            if (reports[iFind].generalData.IECMethod == 1)
                                caseIDStr = "Method A";
                            else if (reports[iFind].generalData.IECMethod == 2)
                                caseIDStr = "Method B";
                            else if (reports[iFind].generalData.IECMethod == 3)
                                caseIDStr = "Method C";
                            dataRow[indexFind] = caseIDStr;
                        }
                    }
                }
                ReportDataTable.Rows.Add(dataRow);

                dataRow = ReportDataTable.NewRow();
                dataRow[0] = "Cmax for Z Adj.";
                for (Int32 i = 0, iRptTotal = ReportGrid.Rows.Count; i < iRptTotal; ++i)
                {
                    caseIDStr = System.String.Format("{0}", ReportGrid.Rows[i].Cells[2].Value);
                    String aCmpId = System.String.Format("{0}.{1}", caseIDStr, rptExt);
                    Int32 iFind = reports.IndexOf(aCmpId);
                    if (iFind > -1)
                    {
                        caseIDStr = System.String.Format(STR_ID_FormatString, caseIDStr);
                        Int32 indexFind = ReportDataTable.Columns.IndexOf(caseIDStr);
                        if (indexFind > -1)
                        {// Set it to the string...
                            caseIDStr = "";

                            // IECLVCmaxOption 0 and 1 each select one text; any other value leaves
                            // the cell blank.
                            if (reports[iFind].generalData.IECLVCmaxOption == 0)
                                caseIDStr = "1.05 (+6% V Tol)";
                            else if (reports[iFind].generalData.IECLVCmaxOption == 1)
                                caseIDStr = "1.10 (+10% V Tol)";

                            dataRow[indexFind] = caseIDStr;
                        }
                    }
                }
                ReportDataTable.Rows.Add(dataRow);

                dataRow = ReportDataTable.NewRow();
                dataRow[0] = "Device Duty Check";
                ReportDataTable.Rows.Add(dataRow);

                dataRow = ReportDataTable.NewRow();
                dataRow[0] = "LV CB Breaking";
                for (Int32 i = 0, iRptTotal = ReportGrid.Rows.Count; i < iRptTotal; ++i)
                {
                    caseIDStr = System.String.Format("{0}", ReportGrid.Rows[i].Cells[2].Value);
                    String aCmpId = System.String.Format("{0}.{1}", caseIDStr, rptExt);
                    Int32 iFind = reports.IndexOf(aCmpId);
                    if (iFind > -1)
                    {
                        caseIDStr = System.String.Format(STR_ID_FormatString, caseIDStr);
                        Int32 indexFind = ReportDataTable.Columns.IndexOf(caseIDStr);
                        if (indexFind > -1)
                        {// Set it to the string...
                            caseIDStr = "";
                            if (reports[iFind].generalData.IECLVCBBreakingRating == 0)
                                caseIDStr = "Ics";
                            else if (reports[iFind].generalData.IECLVCBBreakingRating == 1)
                                caseIDStr = "Icu";
                            dataRow[indexFind] = caseIDStr;
                        }
                    }
                }
                ReportDataTable.Rows.Add(dataRow);

                dataRow = ReportDataTable.NewRow();
                dataRow[0] = "Equip Cable, MV";
                for (Int32 i = 0, iRptTotal = ReportGrid.Rows.Count; i < iRptTotal; ++i)
                {
                    caseIDStr = System.String.Format("{0}", ReportGrid.Rows[i].Cells[2].Value);
                    String aCmpId = System.String.Format("{0}.{1}", caseIDStr, rptExt);
                    Int32 iFind = reports.IndexOf(aCmpId);
                    if (iFind > -1)
                    {
                        caseIDStr = System.String.Format(STR_ID_FormatString, caseIDStr);
                        Int32 indexFind = ReportDataTable.Columns.IndexOf(caseIDStr);
                        if (indexFind > -1)
                        {// Set it to the string...
                            caseIDStr = "";
                            // Unlike the ANSI rows, the IEC cable rows map only 0 and 1; any other
                            // value leaves the cell empty.
                            if (reports[iFind].generalData.cabOLMVmtr == 0)
                                caseIDStr = "Excluded";
                            else if (reports[iFind].generalData.cabOLMVmtr == 1)
                                caseIDStr = "Included";
                            dataRow[indexFind] = caseIDStr;
                        }
                    }
                }
                ReportDataTable.Rows.Add(dataRow);

                dataRow = ReportDataTable.NewRow();
                dataRow[0] = "Equip Cable, LV";
                for (Int32 i = 0, iRptTotal = ReportGrid.Rows.Count; i < iRptTotal; ++i)
                {
                    caseIDStr = System.String.Format("{0}", ReportGrid.Rows[i].Cells[2].Value);
                    String aCmpId = System.String.Format("{0}.{1}", caseIDStr, rptExt);
                    Int32 iFind = reports.IndexOf(aCmpId);
                    if (iFind > -1)
                    {
                        caseIDStr = System.String.Format(STR_ID_FormatString, caseIDStr);
                        Int32 indexFind = ReportDataTable.Columns.IndexOf(caseIDStr);
                        if (indexFind > -1)
                        {// Set it to the string...
                            caseIDStr = "";
                            if (reports[iFind].generalData.cabOLLVmtr == 0)
                                caseIDStr = "Excluded";
                            else if (reports[iFind].generalData.cabOLLVmtr == 1)
                                caseIDStr = "Included";
                            dataRow[indexFind] = caseIDStr;
                        }
                    }
                }
                ReportDataTable.Rows.Add(dataRow);                       
            }
            // AcceptChanges marks every added row as unchanged, so the freshly built table carries
            // no pending row changes.
            ReportDataTable.AcceptChanges();
            // Filtering on the category grid is turned off after each load.
            CategoryGrid.FilteringEnabled = false;
        }
        /// <summary>
        /// Returns the device result dictionary of one report for the current device type, standard
        /// and phase. The choice comes from three form fields: m_DeviceType picks the device
        /// family, m_ANSI picks ANSI or IEC, and m_3Phase picks three-phase or single-phase. The
        /// ref parameter is only read; the caller's variable is never reassigned.
        /// </summary>
        protected Dictionary<String, SCDADataBase> ReportDeviceDataSet(ref SCDAStudyReport theRpt)
        {
            SCDAStudyReport aRpt = theRpt;
            // A null report gives null, as do an unhandled device type and every generator breaker
            // case except ANSI three-phase.
            if (aRpt == null) return null;
            // Each case returns directly. For example, LV breakers with m_ANSI false and m_3Phase
            // true return lvcbIEC3PhData.
            switch (m_DeviceType)
            {
                case SCDADeviceType.SCDADevice_BusType:
                    {
                        if (m_ANSI)
                        {
                            // Three-phase is checked first; when m_3Phase is false the
                            // single-phase dictionary is returned.
                            if (m_3Phase) return aRpt.busANSI3PhData;
                            return aRpt.busANSI1PhData;
                        }
                        else
                        {
                            if (m_3Phase) return aRpt.busIEC3PhData;
                            return aRpt.busIEC1PhData;
                        }
                    }
                case SCDADeviceType.SCDADevice_HVCBType:
                    {
                        if (m_ANSI)
                        {
                            if (m_3Phase) return aRpt.hvcbANSI3PhData;
                            return aRpt.hvcbANSI1PhData;
                        }
                        else
                        {
                            if (m_3Phase) return aRpt.hvcbIEC3PhData;
                            return aRpt.hvcbIEC1PhData;
                        }
                    }
                case SCDADeviceType.SCDADevice_LVCBType:
                    {
                        if (m_ANSI)
                        {
                            if (m_3Phase) return aRpt.lvcbANSI3PhData;
                            return aRpt.lvcbANSI1PhData;
                        }
                        else
                        {
                            if (m_3Phase) return aRpt.lvcbIEC3PhData;
                            return aRpt.lvcbIEC1PhData;
                        }
                    }
                case SCDADeviceType.SCDADevice_FuseType:
                    {
                        if (m_ANSI)
                        {
                            if (m_3Phase) return aRpt.fuseANSI3PhData;
                            return aRpt.fuseANSI1PhData;
                        }
                        else
                        {
                            if (m_3Phase) return aRpt.fuseIEC3PhData;
                            return aRpt.fuseIEC1PhData;
                        }
                    }
                case SCDADeviceType.SCDADevice_SwitchType:
                    {
                        if (m_ANSI)
                        {
                            if (m_3Phase) return aRpt.switchANSI3PhData;
                            return aRpt.switchANSI1PhData;
                        }
                        else
                        {
                            if (m_3Phase) return aRpt.switchIEC3PhData;
                            return aRpt.switchIEC1PhData;
                        }
                    }
                case SCDADeviceType.SCDADevice_GenCBType:
                    {
                        // Generator breaker data exists only for ANSI three-phase. Any other
                        // combination breaks out of the switch and returns null.
                        if (m_ANSI && m_3Phase) return aRpt.genCBANSI3PhData;
                        break;
                    }
            }
            return null;
        }
        /// <summary>
        /// Shows or collapses the device-selection area according to m_SelectionDevice. When shown,
        /// it continues into SetDeviceTypeUI, so the dependent panels are refreshed in the same
        /// call.
        /// </summary>
        protected void SetSelectionUI()
        {
            // The row height is saved before either branch changes it. Because it is read on every
            // call, a call made while the row is collapsed saves 0.
            m_ftableLayoutPanel2Height = OptionsTableLayoutPanel.RowStyles[1].Height;
            if (m_SelectionDevice == true)
            {
                BusGroupBox.Visible = true;
                // The radios are indexed by the integer value of SCDADeviceType, so their array
                // order must match the enum order.
                for (Int32 temp = 0; temp < deviceTypeRadioes.Length; ++temp)
                {
                    deviceTypeRadioes[temp].Visible = true;
                }			
                // The generator breaker radio is offered only when both the ANSI and three-phase
                // flags are set, which matches the single combination ReportDeviceDataSet serves
                // for that device type.
                if(m_ANSI == false || m_3Phase == false )
                    deviceTypeRadioes[(Int32)(SCDADeviceType.SCDADevice_GenCBType)].Visible = false;
                // With AutoSize the row sizes to fit its visible controls; the saved height is
                // written back at the same time.
                OptionsTableLayoutPanel.RowStyles[1].SizeType = SizeType.AutoSize;
                OptionsTableLayoutPanel.RowStyles[1].Height = m_ftableLayoutPanel2Height;
                SetDeviceTypeUI();
            }
            else
            {
                BusGroupBox.Visible = false;
                for (Int32 temp = 0; temp < deviceTypeRadioes.Length; ++temp)
                {
                    deviceTypeRadioes[temp].Visible = false;
                }			
                // The row is collapsed by making it absolute with height 0, so the hidden controls
                // take no space.
                OptionsTableLayoutPanel.RowStyles[1].SizeType = SizeType.Absolute;
                OptionsTableLayoutPanel.RowStyles[1].Height = 0;
            }
        }
        /// <summary>
        /// Switches the info area between the generator breaker layout and the normal one. The
        /// GenCB layout is used only for ANSI three-phase with the GenCB device type, the same
        /// condition used for its radio and data. In both branches the same three refresh calls
        /// follow.
        /// </summary>
        protected void SetDeviceTypeUI()
        {
            if (m_ANSI == true && m_3Phase == true && m_DeviceType == SCDADeviceType.SCDADevice_GenCBType)
            {
                // The GenCB layout uses the stored m_GrpInfoHeight for the info group. The normal
                // layout matches the info group to the result-type group's height.
                this.InfoGroup.Size = new System.Drawing.Size(this.InfoGroup.Size.Width, m_GrpInfoHeight);
                this.GenCBSourceGroup.Visible = true;
                for (Int32 temp = 0; temp < genCBSourceCheckBoxes.Length; ++temp)
                {
                    genCBSourceCheckBoxes[temp].Visible = true;
                }
            }
            else
            {
                this.InfoGroup.Size = new System.Drawing.Size(this.InfoGroup.Size.Width, this.ResultTypeGroupBox.Size.Height);
                this.GenCBSourceGroup.Visible = false;
                for (Int32 temp = 0; temp < genCBSourceCheckBoxes.Length; ++temp)
                {
                    genCBSourceCheckBoxes[temp].Visible = false;
                }
            }
            // These three calls run in every case, after the group's size and the checkbox
            // visibility are set.
            SetInfosUI();
            SetResultsUI(true);
            SetGenCBSourceGenPFUIEnability();
        }
        /// <summary>
        /// Returns whatever ShowAlertsGroup returns.
        /// </summary>
        protected Boolean ShowAlertsCtrls()
        {
            return ShowAlertsGroup();
        }
        /// <summary>
        /// Returns false when one or no report is selected, without calling ShowAlertsGroup. With
        /// two or more selected, for example 2, the result of ShowAlertsGroup decides.
        /// </summary>
        protected Boolean ShowWorstCaseCtrl()
        {
            if(this.GetSelectedReportCount() > 1)
            {
                return ShowAlertsGroup();
            }
            return false;
        }
#endregion Protected
    }
}
