/*
 * Switches the analyzer's summary pages, fills its header fields on load, and turns clicks in the
 * loading and voltage result grids into status text and violation lists. A set of radio buttons
 * picks which of five group boxes is shown, and the single summary group box is moved into it. The
 * loading and voltage pages are built once and reopen on the cell that was last selected. Clicking
 * a result cell reads the outage pair of the current record, filters the alert DataTables by that
 * pair, and rebuilds the matching violations grid. The Run LF button is disabled on each page
 * switch and re-enabled by the page and click paths only when a row is selected and
 * currentStudyCase.isAnalysisResultsValid is true; clicking it sends the selected row's device IDs
 * to m_Callbacks.RunLF.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.Grouping;
using Syncfusion.Windows.Forms.Grid.Grouping;
using Syncfusion.Windows.Forms.Grid;
using System.Data.SqlClient;
using System.Data.SqlServerCe;
using MelteRix;
using System.Linq;

namespace MelteRix
{
    public partial class CCAReportAnalyzer
    {
        /// <summary>
        /// Runs for both buttons in a switch: the one being unchecked saves its grid position, and
        /// the one being checked shows its page. The Tag of each radio button holds the page index
        /// 0 to 4, read with Convert.ToInt32.
        /// </summary>
        private void SummarySelectionBtnsOnChange(object sender, EventArgs e)
        {
            RadioButton rb = sender as RadioButton;
            // m_InSummaryEvent is set for the whole body, so a call that arrives while the handler
            // is still running returns at once instead of switching pages again.
            if (m_InSummaryEvent) return;
            m_InSummaryEvent = true;
            int rbValue = Convert.ToInt32(rb.Tag);
            // Disabled first so that each page branch below re-enables it only under its own
            // condition; the unchecked path leaves it off and the following checked call decides.
            m_RunLF_Button.Enabled = false;

            if (rb.Checked == false)
            {
                if (rbValue == 1)
                {
                    //Leaving Loading Page, save current selected loading row and column.
                    m_LastLoadingMelnetorRow = m_LoadingGGC.TableControl.CurrentCell.RowIndex;
                    m_LastLoadingMelnetorCol = m_LoadingGGC.TableControl.CurrentCell.ColIndex;
                }
                else if (rbValue == 2)
                {
                    //Leaving Voltage Page, save current selected voltage row and column.
                    m_LastVoltageMelnetorRow = m_VoltageGGC.TableControl.CurrentCell.RowIndex;
                    m_LastVoltageMelnetorCol = m_VoltageGGC.TableControl.CurrentCell.ColIndex;
                }
            }
            else
            {
                // All five host group boxes are hidden before one is shown, so only one page is
                // visible after any switch.
                m_BaseCaseGB.Visible = m_LoadingGB.Visible = m_VoltageGB.Visible = m_PerformingGB.Visible = m_ContingencyGB.Visible = false;

                if (rbValue == 0)
                {
                    // The one summary group box is reparented into whichever page is active, so
                    // the same control instance appears on every page.
                    m_BaseSummaryMelnetorGB.Parent = m_BaseCaseGB;
                    m_BaseCaseGB.Visible = true;
                    LoadStudyInfoTable();
                }
                else if (rbValue == 1)
                {
                    m_BaseSummaryMelnetorGB.Parent = m_LoadingGB;
                    m_LoadingGB.Visible = true;

                    // The flag makes LoadLoadingPage run only on the first visit; later visits
                    // keep the grid that was already built.
                    if (!m_LoadingPageLoaded)
                    {
                        LoadLoadingPage();
                        m_LoadingPageLoaded = true;
                    }
                    // Grid rows below 3 are not records, so grid row R is record R - 3 and grid
                    // column C is m_LoadingCols[C - 1]. With 10 records the accepted rows are 3 to
                    // 12; a saved row 5 selects Records[2]. The step is skipped when that row is
                    // already the selected one.
                    if (m_LastLoadingMelnetorRow >= 3 && m_LastLoadingMelnetorRow < ((Table)m_LoadingGGC.Table).Records.Count + 3 &&
                        m_LastLoadingMelnetorCol != -1 && m_LastLoadingMelnetorRow != GetLoadingGgcSelectedRow() )
                    {
                        ((Table)m_LoadingGGC.Table).Records[m_LastLoadingMelnetorRow - 3].SetCurrent(m_LoadingCols[m_LastLoadingMelnetorCol - 1]);
                        // SetCurrent runs first so that the replayed click reads the restored
                        // record as CurrentRecord and rebuilds the violation list for it.
                        LoadingGgcTableControlCellClick(m_LastLoadingMelnetorRow, m_LastLoadingMelnetorCol);
                    }

                    //Set RunLF enabled status

                    if (IsAnyLoadingGgcRowSelected() && currentStudyCase.isAnalysisResultsValid == true)
                    {
                        m_RunLF_Button.Enabled = true;
                    }
                }
                else if (rbValue == 2)
                {
                    m_BaseSummaryMelnetorGB.Parent = m_VoltageGB;
                    m_VoltageGB.Visible = true;

                    // Like the loading page, the voltage page is built only once and then tracked
                    // by m_VoltagePageLoaded.
                    if (!m_VoltagePageLoaded)
                    {
                        LoadVoltagePage();
                        m_VoltagePageLoaded = true;
                    }
                    if (m_LastVoltageMelnetorRow >= 3 && m_LastVoltageMelnetorRow < ((Table)m_VoltageGGC.Table).Records.Count + 3 &&
                        m_LastVoltageMelnetorCol != -1 && m_LastVoltageMelnetorRow != GetVoltageGgcSelectedRow())
                    {
                        ((Table)m_VoltageGGC.Table).Records[m_LastVoltageMelnetorRow - 3].SetCurrent(m_VoltageCols[m_LastVoltageMelnetorCol - 1]);
                        // Replays a click on the restored voltage cell so that the status text and
                        // the voltage violation grid match the reselected row.
                        VoltageGgcTableControlCellClicked(m_LastVoltageMelnetorRow, m_LastVoltageMelnetorCol);
                    }

                    //Set RunLF enabled status

                    if (IsAnyVoltageGgcRowSelected() && currentStudyCase.isAnalysisResultsValid == true)
                    {
                        m_RunLF_Button.Enabled = true;
                    }
                }
                else if (rbValue == 3)
                {
                    m_BaseSummaryMelnetorGB.Parent = m_PerformingGB;
                    m_PerformingGB.Visible = true;
                    // Unlike the loading and voltage pages, the performing page is reloaded on
                    // every visit and no earlier cell is restored.
                    LoadPerformingPage();

                    //Set RunLF enabled status

                    if (IsAnyPerformingGgcRowSelected() && currentStudyCase.isAnalysisResultsValid == true)
                    {
                        m_RunLF_Button.Enabled = true;
                    }
                }
                else if (rbValue == 4)
                {
                    m_BaseSummaryMelnetorGB.Parent = m_ContingencyGB;
                    m_ContingencyGB.Visible = true;
                    // The contingency page is also reloaded on each visit and does not restore an
                    // earlier cell.
                    LoadContingencyPage();

                    //Set RunLF enabled status

                    if (IsAnyContingencyGgcRowSelected() && currentStudyCase.isAnalysisResultsValid == true)
                    {
                        m_RunLF_Button.Enabled = true;
                    }
                }

                // Runs after every checked page switch, whichever page was chosen.
                HideN2();
            }

            m_InSummaryEvent = false;
        }

        /// <summary>
        /// Adds each report name to the display grid's visible columns, selects the first report
        /// when reports exist and none is chosen, and then fills the two study case text boxes.
        /// </summary>
        private void CCAReportAnalyzer_Load(object sender, EventArgs e)
        {
            for (int i = 0; i < Reports.Count(); i++)
            {
                this.m_DisplayDataGrid.TableDescriptor.VisibleColumns.Add(Reports[i].ReportName);
            }

            // With at least one report and CurrentReport still negative, the first report becomes
            // current so that the text boxes below are filled.
            if (Reports.Count() > 0 && CurrentReport < 0)
            {
                CurrentReport = 0;
            }

            if (CurrentReport >= 0)
            {
                StudyCaseScreeningTB.Text = GetIncludeCAScreening();
                StudyCaseBaseTB.Text = GetStudyCaseBase();
            }
            // Starts disabled; only a page switch or a grid click can turn it on later.
            m_RunLF_Button.Enabled = false;
        }

        /// <summary>
        /// Reads only the first row of StudyCaseDt: a value of 1 gives "Included", any other number
        /// "Not Included", and an empty table gives an empty string.
        /// </summary>
        private string GetIncludeCAScreening()
        {
            if (StudyCaseDt.Rows.Count > 0)
            {
                if (Convert.ToInt32(StudyCaseDt.Rows[0]["IncludeCAScreening"]) == 1)
                {
                    return "Included";
                }
                else
                {
                    return "Not Included";
                }
            }
            return String.Empty;
        }

        /// <summary>
        /// Returns the ReportName of the entry at m_CurrentReport when CurrentReport is zero or
        /// more, otherwise an empty string.
        /// </summary>
        private string GetStudyCaseBase()
        {
            if (CurrentReport >= 0)
            {
                return Reports[m_CurrentReport].ReportName;
            }
            return String.Empty;
        }

        /// <summary>
        /// Checking the All box checks all ten priority boxes; unchecking it leaves them as they
        /// are.
        /// </summary>
        private void m_AllCB_CheckedChanged(object sender, EventArgs e)
        {
            if (m_AllCB.Checked)
            {
                m_CriticalCB.Checked = true;
                m_EssentialCB.Checked = true;
                m_NonEssentialCB.Checked = true;
                m_Priority4CB.Checked = true;
                m_Priority5CB.Checked = true;
                m_Priority6CB.Checked = true;
                m_Priority7CB.Checked = true;
                m_Priority8CB.Checked = true;
                m_Priority9CB.Checked = true;
                m_Priority10CB.Checked = true;
            }
        }


        /// <summary>
        /// Does nothing when m_Callbacks is null. Otherwise it checks that the open study case
        /// still matches the current report's contingency database before sending a load flow
        /// request.
        /// </summary>
        private void m_RunLF_Button_Click(object sender, EventArgs e)
        {
            if (m_Callbacks != null)
            {
                ICAStudyCase studyCaseDB = Reports[CurrentReport].ContingencyDb.StudyCase;

                // Five fields must match, with the database strings trimmed and the in-memory
                // values compared as they are; diversityFactor is used as an index into
                // LoadTypeString to get the load type text.
                bool verifyStudy = (currentStudyCase.id == studyCaseDB.ID.Trim() &&
                    currentStudyCase.revision == studyCaseDB.Revision.Trim() &&
                    currentStudyCase.loadingCat == studyCaseDB.LoadingCat.Trim() &&
                    currentStudyCase.genCat == studyCaseDB.GenCat.Trim() &&
                    LoadTypeString[currentStudyCase.diversityFactor] == studyCaseDB.LoadType.Trim());
                // On any mismatch the user is told and no load flow is requested.
                if (!verifyStudy)
                {
                    MessageBox.Show("Study has been changed.");
                    return;
                }

                ContingencyDataForLF callbackData = new ContingencyDataForLF();
                GridGroupingControl ggc;
                // The grid comes from the checked page button; when none of the first three is
                // checked, the contingency grid is used.
                if (m_LoadingRB.Checked)
                {
                    ggc = m_LoadingGGC;
                }
                else if (m_VoltageRB.Checked)
                {
                    ggc = m_VoltageGGC;
                }
                else if (m_PerformingIndexRB.Checked)
                {
                    ggc = m_PerformingGGC;
                }
                else
                {
                    ggc = m_ContingencyGGC;
                }

                // DisplayElements also holds rows that are not records, so the IsRecord test stops
                // anything from being sent when the current cell is not on a data row.
                Element element = ggc.Table.DisplayElements[ggc.TableControl.CurrentCell.RowIndex];
                if (element != null && element.IsRecord())
                {
                    Record record = element.GetRecord();
                    // Both the N-1 and N-2 device IDs of the selected record are passed; the
                    // callback receives them in a ContingencyDataForLF object.
                    callbackData.n1Element = record.GetValue("DeviceID1").ToString();
                    callbackData.n2Element = record.GetValue("DeviceID2").ToString();
                    m_Callbacks.RunLF(callbackData);
                }
            }
        }


        /// <summary>
        /// Cancelling every edit start keeps the attached grids from being edited in place.
        /// </summary>
        private void TableControl_CurrentCellStartEditing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = true;
        }

        /// <summary>
        /// Passes the clicked row and column to the public method, which the page switch also calls
        /// to replay a click.
        /// </summary>
        private void VoltageGGC_TableControlCellClicked(object sender, GridTableControlCellClickEventArgs e)
        {
            int row = e.Inner.RowIndex;
            int col = e.Inner.ColIndex;
            VoltageGgcTableControlCellClicked(row, col);
        }
        //check outage # in table
        public void VoltageGgcTableControlCellClicked(int Row, int Col)
        {
            // Column 0 and the rows before 3 are not data cells, so clicks there change nothing,
            // not even the status text.
            if (Col < 1 || Row < 3) return;

            string status = string.Empty;
            DataTable vltgDt = (DataTable)m_VoltageGGC.DataSource;
            // When N2Removed is set, a grid column above 3 is moved by three to index the
            // DataTable; grid column 4 becomes Col 7 and reads Columns[6].
            if (N2Removed && Col > 3) Col = Col + 3;
            // Grid column C maps to DataTable column C - 1. A column name not listed here leaves
            // the status empty, and an empty status is still sent.
            if (vltgDt.Columns[Col - 1].ColumnName == "Outage1") { status = "N-1 Outage order"; }//outage 1 id
            else if (vltgDt.Columns[Col - 1].ColumnName == "DeviceID1") { status = "N-1 Outage device ID"; }//outage 1 device id 
            else if (vltgDt.Columns[Col - 1].ColumnName == "DeviceType1") { status = "N-1 Outage device type"; }//outage1 id
            else if (vltgDt.Columns[Col - 1].ColumnName == "Outage2") { status = "N-2 Outage order"; }//outage 2 id
            else if (vltgDt.Columns[Col - 1].ColumnName == "DeviceID2") { status = "N-2 Outage device ID";}//outage 2 device id 
            else if (vltgDt.Columns[Col - 1].ColumnName == "DeviceType2") { status = "N-2 Outage device type";}//outage2 id
            
            else if (vltgDt.Columns[Col - 1].ColumnName == "Converge") {status = "Converge or not"; }
            else if (vltgDt.Columns[Col - 1].ColumnName == "CriticalUV") { status = "Number of buses with under voltage critical alert"; }
            else if (vltgDt.Columns[Col - 1].ColumnName == "MarginUV") { status = "Number of buses with under voltage marginal alert"; }
            else if (vltgDt.Columns[Col - 1].ColumnName == "MarginOV") { status = "Number of buses with over voltage marginal alert"; }
            else if (vltgDt.Columns[Col - 1].ColumnName == "CriticalOV") { status = "Number of buses with over voltage critical alert"; }

            m_Callbacks.UpdateStatusText(status);
            

            // All four limits are 100: a bus counts as an alert only when a value is above 100,
            // and the shown figure is the part above 100.
            double criticalUnderLimit = 100; //undervoltage critical to use
            double marginalUnderLimit = 100;
            double marginalOverLimit = 100;
            double criticalOverLimit = 100; //overvoltage margin/critical

            //check currentRow criticalVuv&marginVuv&criticalOv&marginOv shown in voltage
            //get outage #
            Record row = ((Table)this.m_VoltageGGC.Table).CurrentRecord;
            string device_id1 = ((Object)row["DeviceID1"]).ToString();
            int outage1 = -1;
            // A null Outage1 or Outage2 becomes -1 and is used as is in the outage pair filter
            // below.
            if (row["Outage1"] != null) outage1 = Convert.ToInt16(((Object)row["Outage1"]).ToString());
            int outage2 = -1;
            if (row["Outage2"] != null) outage2 = Convert.ToInt16(((Object)row["Outage2"]).ToString());
            //get violation bus# from violation grid for detail
            int criticalUV = Convert.ToInt16(((Object)row["CriticalUV"]).ToString());
            int marginalUV = Convert.ToInt16(((Object)row["MarginUV"]).ToString());
            int marginalOV = Convert.ToInt16(((Object)row["CriticalOV"]).ToString());
            int criticalOV = Convert.ToInt16(((Object)row["MarginOV"]).ToString());

            // The violation grid's own DataTable is emptied and refilled in place, then assigned
            // back once all rows are added.
            DataTable alertbusV = (DataTable)m_VoltageViolationsGGC.DataSource;
            alertbusV.Clear();
            //loop in AlertBusV for active outages

            string criticalUnderField = "BusUnderVCritAlertBase";
            string marginalUnderField = "BusUnderVMargAlertBase";
            string criticalOverField = "BusOverVCritAlertBase";
            string marginalOverField = "BusOverVMargAlertBase";

            if (m_VltAlertEquipRatingRB.Checked)
            {
                criticalUnderField = "BusUnderVCritAlertRate";
                marginalUnderField = "BusUnderVMargAlertRate";
                criticalOverField = "BusOverVCritAlertRate";
                marginalOverField = "BusOverVMargAlertRate";
            }


            // With the rating button, the map holds nominal kV per bus from BusListDt; otherwise
            // it holds BusV from the AlertBusVDt rows whose two outage numbers are both 0. IDs are
            // trimmed, and a repeated trimmed ID makes ToDictionary throw.
            Dictionary<string, float> busVoltageMap;
            if (m_VltAlertEquipRatingRB.Checked)
            {
                busVoltageMap = BusListDt.AsEnumerable().Select(busItem => new
                {
                    id = busItem.Field<string>("IDBus").Trim(),
                    kv = busItem.Field<float>("NomlkV")
                }).AsEnumerable().ToDictionary(k => k.id, v => v.kv);
            }
            else
            {
                busVoltageMap = AlertBusVDt.AsEnumerable().Where(busItem => busItem.Field<int>("OutageNo1") == 0 && busItem.Field<int>("OutageNo2") == 0).Select(busItem => new
                {
                    id = busItem.Field<string>("BusID").Trim(),
                    kv = busItem.Field<float>("BusV")
                }).AsEnumerable().ToDictionary(k => k.id, v => v.kv);
            }

            // Keeps the rows for the clicked record's outage pair where any of the four alert
            // fields is above its limit; the query runs when the loop enumerates it.
            var alertbusVRow = AlertBusVDt.AsEnumerable().Where(bus => bus.Field<int>("OutageNo1") == outage1 && bus.Field<int>("OutageNo2") == outage2 &&
                ((bus.Field<float>(criticalUnderField) > criticalUnderLimit) || (bus.Field<float>(marginalUnderField) > marginalUnderLimit) ||
                (bus.Field<float>(criticalOverField) > criticalOverLimit) || (bus.Field<float>(marginalOverField) > marginalOverLimit)));

            float baseKV;
            foreach (DataRow dr in alertbusVRow)
            {
                double critUV = Convert.ToDouble(dr[criticalUnderField]);
                double marginUV = Convert.ToDouble(dr[marginalUnderField]);
                double critOV = Convert.ToDouble(dr[criticalOverField]);
                double marginOV = Convert.ToDouble(dr[marginalOverField]);

                string busID = dr["BusID"].ToString().Trim();

                // A bus that is not in the map gets baseKV 0, and its column 3 is left empty.
                if (!busVoltageMap.TryGetValue(busID, out baseKV))
                {
                    baseKV = 0;
                }

                // Columns: 0 bus ID, 1 device type, 2 violation kind, 3 base value, 4 bus voltage,
                // 5 amount above 100, 6 severity.
                var alertbusVrow = alertbusV.NewRow();
                alertbusVrow[0] = busID;
                alertbusVrow[1] = "Bus";
                if (baseKV != 0)
                {
                    alertbusVrow[3] = baseKV.ToString("0.##");
                }
                alertbusVrow[4] = Convert.ToDouble(dr["BusV"]).ToString("0.##");
                // The first matching test wins, in the order critical under, marginal under,
                // critical over, marginal over. Because all limits are 100, every filtered row
                // takes one branch; critUV 104.2 shows "Undervoltage", "4.2" and "Critical".
                if (critUV > criticalUnderLimit)
                {
                    if (critUV >= 100) { critUV = critUV - 100; }
                    alertbusVrow[2] = "Undervoltage";
                    alertbusVrow[5] = critUV.ToString("0.##");
                    alertbusVrow[6] = "Critical";

                }
                else if (marginUV > marginalUnderLimit)
                {
                    if (marginUV >= 100) { marginUV = marginUV - 100; }
                    alertbusVrow[2] = "Undervoltage";
                    alertbusVrow[5] = marginUV.ToString("0.##");
                    alertbusVrow[6] = "Marginal";
                }
                else if (critOV > marginalOverLimit)
                {
                    if (critOV >= 100) { critOV = critOV - 100; }
                    alertbusVrow[2] = "Overvoltage";
                    alertbusVrow[5] = critOV.ToString("0.##");
                    alertbusVrow[6] = "Critical";
                }
                else if (marginOV > criticalOverLimit)
                {
                    if (marginOV >= 100) { marginOV = marginOV - 100; }
                    alertbusVrow[2] = "Overvoltage";
                    alertbusVrow[5] = marginOV.ToString("0.##");
                    alertbusVrow[6] = "Marginal";
                }
                alertbusV.Rows.Add(alertbusVrow);
            }
            this.m_VoltageViolationsGGC.DataSource = alertbusV;

            //Set RunLF enabled status
            
            if (IsAnyVoltageGgcRowSelected() && currentStudyCase.isAnalysisResultsValid == true)
            {
                m_RunLF_Button.Enabled = true;
            }
 

        }

        /// <summary>
        /// Passes the clicked loading cell to the public method, which the page switch also uses to
        /// replay the last loading selection.
        /// </summary>
        private void LoadingGGC_TableControlCellClick(object sender, GridTableControlCellClickEventArgs e)
        {
            int row = e.Inner.RowIndex;
            int col = e.Inner.ColIndex;
            LoadingGgcTableControlCellClick(row, col);
        }

        /// <summary>
        /// Handles a loading grid click: sets the column's status text, then lists bus violations
        /// when the Bus count is positive and branch violations when any branch class count is
        /// positive, both for the clicked record's outage pair.
        /// </summary>
        public void LoadingGgcTableControlCellClick(int Row, int Col)
        {
            if (Col < 1 || Row < 3) return;

            string status = string.Empty;
            DataTable ldgDt = (DataTable)m_LoadingGGC.DataSource;
            // Same column mapping as the voltage grid: with N2Removed, grid column 4 reads
            // Columns[6].
            if (N2Removed && Col > 3) Col = Col + 3;
            if (ldgDt.Columns[Col - 1].ColumnName == "Outage1") { status = "N-1 Outage order"; }
            else if (ldgDt.Columns[Col - 1].ColumnName == "DeviceID1") { status = "N-1 Outage device ID"; }
            else if (ldgDt.Columns[Col - 1].ColumnName == "DeviceType1") { status = "N-1 Outage device type"; }//outage1 id
            else if (ldgDt.Columns[Col - 1].ColumnName == "Outage2") { status = "N-2 Outage order"; }
            else if (ldgDt.Columns[Col - 1].ColumnName == "DeviceID2") { status = "N-2 Outage device ID"; }
            else if (ldgDt.Columns[Col - 1].ColumnName == "DeviceType2") { status = "N-2 Outage device type"; }
            else if (ldgDt.Columns[Col - 1].ColumnName == "Converge") { status = "Converge or not"; }
            else if (ldgDt.Columns[Col - 1].ColumnName == "Bus") { status = "Number of bus loading critical/marginal alert violations"; }
            else if (ldgDt.Columns[Col - 1].ColumnName == "Cable") { status = "Number of cable loading critical/marginal alert violations"; }
            else if (ldgDt.Columns[Col - 1].ColumnName == "Line") { status = "Number of line loading critical/marginal alert violations"; }
            else if (ldgDt.Columns[Col - 1].ColumnName == "Imp") { status = "Number of impedance/reactor loading critial/marginal alert violation"; }
            else if (ldgDt.Columns[Col - 1].ColumnName == "PD") { status = "Number of PD loading critical/marginal alert violations"; }
            else if (ldgDt.Columns[Col - 1].ColumnName == "Xfmr") { status = "Number of transformer loading critical/marginal alert violations"; }
            else if (ldgDt.Columns[Col - 1].ColumnName == "Gen") { status = "Number of generator loading critical/marginal alert violations"; }

            m_Callbacks.UpdateStatusText(status);
            

            // As on the voltage page, the current record supplies the outage pair and the
            // violation counts that decide which sections below run.
            Record row = ((Table)this.m_LoadingGGC.Table).CurrentRecord;
            string DeviceID1 = ((Object)row["DeviceID1"]).ToString();
            int outage1 = -1;
            if (row["Outage1"] != null) outage1 = Convert.ToInt16(((Object)row["Outage1"]).ToString());
            int outage2 = -1;
            if (row["Outage2"] != null) outage2 = Convert.ToInt16(((Object)row["Outage2"]).ToString());
            int busCount = Convert.ToInt16(((Object)row["Bus"]).ToString());
            int cable = Convert.ToInt16(((Object)row["Cable"]).ToString());
            int line = Convert.ToInt16(((Object)row["Line"]).ToString());
            int imp = Convert.ToInt16(((Object)row["Imp"]).ToString());
            int xfmr = Convert.ToInt16(((Object)row["Xfmr"]).ToString());
            int gen = Convert.ToInt16(((Object)row["Gen"]).ToString());
            int pd = Convert.ToInt16(((Object)row["PD"]).ToString());

            DataTable LoadingViolationDt = (DataTable)m_LoadingViolationsGrid.DataSource;
            // Cleared first, so a record with all counts at zero leaves the violation grid empty.
            LoadingViolationDt.Clear();
            if (busCount > 0)
            {
                // Only one of the two maps is built, chosen by the rating button, and the loop
                // reads the same one under the same test.
                Dictionary<string, int> busAmpMap = null;
                Dictionary<string, float> busLoadingBaseMap = null;

                if (m_LdgAlertEquipRatingRB.Checked)
                {
                    // Rating mode maps each trimmed IDBus to its ContAmp value from BusListDt.
                    busAmpMap = BusListDt.AsEnumerable().Select(busItem => new
                    {
                        id = busItem.Field<string>("IDBus"),
                        kv = busItem.Field<int>("ContAmp")
                    }).AsEnumerable().ToDictionary(k => k.id.Trim(), v => v.kv);
                }
                else
                {
                    // Base mode maps each trimmed BusID to BusLoadingBase, taken only from the
                    // rows of this outage pair.
                    busLoadingBaseMap = AlertBusLoadingDt.AsEnumerable().Where(busItem => busItem.Field<int>("OutageNo1") == outage1 && busItem.Field<int>("OutageNo2") == outage2).Select(busItem => new
                    {
                        id = busItem.Field<string>("BusID"),
                        kv = busItem.Field<float>("BusLoadingBase")
                    }).AsEnumerable().ToDictionary(k => k.id.Trim(), v => v.kv);
                }
                string criticalFieldName = "BusLoadingCritAlertBase";
                string marginalFieldName = "BusLoadingMargAlertBase";
                if (m_LdgAlertEquipRatingRB.Checked)
                {
                    criticalFieldName = "BusLoadingCritAlertRate";
                    marginalFieldName = "BusLoadingMargAlertRate";
                }

                // Rows with an infinite or NaN critical or marginal value are dropped before the
                // test that either value is above 100.
                var AlertBusLoadingRow = AlertBusLoadingDt.AsEnumerable().Where(bus => bus.Field<int>("OutageNo1") == outage1 && bus.Field<int>("OutageNo2") == outage2 &&
                    !float.IsInfinity(bus.Field<float>(criticalFieldName))  && !Single.IsNaN(bus.Field<float>(criticalFieldName)) && !float.IsInfinity(bus.Field<float>(marginalFieldName))  && !Single.IsNaN(bus.Field<float>(marginalFieldName)) &&
                    (bus.Field<float>(criticalFieldName) > 100 || bus.Field<float>(marginalFieldName) > 100));

                foreach (DataRow dr in AlertBusLoadingRow)
                {
                    double critical = 0;
                    double marginal = 0;
                    // baseKV here receives the ContAmp value from busAmpMap and is shown with an
                    // amp unit.
                    int baseKV = 0;
                    float loadingBase = 0;
                    string busID = dr["BusID"].ToString().Trim();

                    critical = Convert.ToDouble(dr[criticalFieldName].ToString());
                    marginal = Convert.ToDouble(dr[marginalFieldName].ToString());

                    if (m_LdgAlertEquipRatingRB.Checked)
                    {
                        if (!busAmpMap.TryGetValue(busID, out baseKV))
                        {
                            baseKV = 0;
                        }
                    }
                    else
                    {
                        if (!busLoadingBaseMap.TryGetValue(busID, out loadingBase))
                        {
                            loadingBase = 0;
                        }
                    }

                    DataRow LoadingViolationDr = LoadingViolationDt.NewRow();
                    LoadingViolationDr[0] = busID;//name
                    LoadingViolationDr[1] = "Bus"; 
                    // Rate fields mark the row "Overloaded" and base fields mark it "Over-swing".
                    if (criticalFieldName == "BusLoadingCritAlertRate")
                    {
                        LoadingViolationDr[2] = "Overloaded";
                    }
                    else
                    {
                        LoadingViolationDr[2] = "Over-swing";
                    }
                    if (m_LdgAlertEquipRatingRB.Checked)
                    {
                        // A bus missing from the map is shown as "0 A" in both modes.
                        LoadingViolationDr[3] = baseKV.ToString("0.##") + " A";
                    }
                    else
                    {
                        LoadingViolationDr[3] = loadingBase.ToString("0.##") + " A";
                    }
                    LoadingViolationDr[4] = Convert.ToDouble(dr["BusLoadingRate"]).ToString("0.##");
                    // Critical has priority; otherwise the filter ensures that marginal is above
                    // 100. For example marginal 102.25 is shown as "2.25" with "Marginal".
                    if (critical > 100)
                    {//critical
                        critical = critical - 100;
                        LoadingViolationDr[5] = critical.ToString("0.##");
                        LoadingViolationDr[6] = "Critical";
                    }
                    else
                    {//marginal
                        marginal = marginal - 100;
                        LoadingViolationDr[5] = marginal.ToString("0.##");
                        LoadingViolationDr[6] = "Marginal";
                    }
                    LoadingViolationDt.Rows.Add(LoadingViolationDr);
                }
            }

            // Branch rows are listed when any of the six branch class counts is positive, after
            // any bus rows already added.
            if (cable > 0 || line > 0 || imp > 0 || xfmr > 0 || gen > 0 || pd > 0)
            {
                // Base field names are the default here too, and the rating button switches them
                // to the Rate fields.
                string criticalFieldName = "BranchLoadingCritAlertBase";
                string marginalFieldName = "BranchLoadingMargAlertBase";
                
                if (m_LdgAlertEquipRatingRB.Checked)
                {
                    criticalFieldName = "BranchLoadingCritAlertRate";
                    marginalFieldName = "BranchLoadingMargAlertRate";
                }

                // Same filter as for buses: this outage pair only, finite values only, and at
                // least one value above 100.
                var AlertBranchLoadingRow = AlertBranchLoadingDt.AsEnumerable().Where(branch => branch.Field<int>("OutageNo1") == outage1 && branch.Field<int>("OutageNo2") == outage2 &&
                     !float.IsInfinity(branch.Field<float>(criticalFieldName))  && !Single.IsNaN(branch.Field<float>(criticalFieldName)) && !float.IsInfinity(branch.Field<float>(marginalFieldName))  && !Single.IsNaN(branch.Field<float>(marginalFieldName)) &&
                     (branch.Field<float>(criticalFieldName) > 100 || branch.Field<float>(marginalFieldName) > 100));

                foreach (DataRow dr in AlertBranchLoadingRow)
                {
                    double critical = 0;
                    double marginal = 0;
                    // In rating mode the base comes from AmpMVA, otherwise from BranchLoadingBase.
                    double ampMVA = 0;

                    critical = Convert.ToDouble(dr[criticalFieldName].ToString());
                    marginal = Convert.ToDouble(dr[marginalFieldName].ToString());
                    if (m_LdgAlertEquipRatingRB.Checked)
                    {
                        //the filed name for AmpMVA is misleading, the data could be Mamps also
                        ampMVA = Convert.ToDouble(dr["AmpMVA"].ToString());
                    }
                    else
                    {
                        ampMVA = Convert.ToDouble(dr["BranchLoadingBase"].ToString());
                    }
                    string deviceType = dr["BranchType"].ToString().Trim();

                    DataRow LoadingViolationDr = LoadingViolationDt.NewRow();
                    LoadingViolationDr[0] = dr["BranchID"];
                    LoadingViolationDr[1] = deviceType;

                    // As with buses, Rate fields mark "Overloaded" and base fields "Over-swing".
                    if (criticalFieldName == "BranchLoadingCritAlertRate")
                    {
                        LoadingViolationDr[2] = "Overloaded";
                    }
                    else
                    {
                        LoadingViolationDr[2] = "Over-swing";
                    }

                    LoadingViolationDr[3] = ampMVA.ToString("0.##");

                    LoadingViolationDr[4] = Convert.ToDouble(dr[("BranchLoadingRate")]).ToString("0.##");

                    // Upper-casing makes the unit test ignore case; "3w xfmr-a" becomes "3W
                    // XFMR-A" and gets MVA.
                    deviceType = deviceType.ToUpper();

                    //set the loading unit depending on the branch type
                    if (deviceType == "TRANSFORMER" || (deviceType.Length >= 7 && deviceType.Substring(0, 7) == "3W XFMR"))
                    {
                        LoadingViolationDr[3] += " MVA";
                    }
                    else
                    {
                        LoadingViolationDr[3] += " A";
                    }

                    // Critical wins over marginal, and the shown value is the amount above 100, as
                    // in the bus section.
                    if (critical > 100)
                    {//critical
                        critical = critical - 100;
                        LoadingViolationDr[5] = critical.ToString("0.##");
                        LoadingViolationDr[6] = "Critical";
                    }
                    else
                    {//marginal
                        marginal = marginal - 100;
                        LoadingViolationDr[5] = marginal.ToString("0.##");
                        LoadingViolationDr[6] = "Marginal";
                    }
                    LoadingViolationDt.Rows.Add(LoadingViolationDr);
                }
            }
            // Assigned back and refreshed so the grid shows the rebuilt rows.
            this.m_LoadingViolationsGrid.DataSource = LoadingViolationDt;
            this.m_LoadingViolationsGrid.Refresh();

            //Set RunLF enabled status

            if (IsAnyLoadingGgcRowSelected() && currentStudyCase.isAnalysisResultsValid == true)
            {
                m_RunLF_Button.Enabled = true;
            }
        }

        /// <summary>
        /// Passes the clicked performing cell to PerformingGgcTableControlCellClick.
        /// </summary>
        private void PerformingGGC_TableControlCellClick(object sender, GridTableControlCellClickEventArgs e)
        {
            int row = e.Inner.RowIndex;
            int col = e.Inner.ColIndex;
            PerformingGgcTableControlCellClick(row, col);
        }
    }
}
