/*
 * Builds the data tables behind the study-info grid, the equipment loading page and the voltage
 * page of the report analyzer form. Each page creates its tables and binds them to its grids on
 * the first load, and on later loads it only clears them, so the columns stay fixed after the
 * first call. On the loading page, each contingency in a copy of IndexDt gets device types from
 * m_Callbacks. It then gets a count of alert rows above 100 percent for each equipment type. The
 * per-contingency row selections are cached in three outage lists, which are cleared on every
 * rebuild. The radio-button and text-box handlers rebuild the loading grid with the alert fields
 * chosen by the current selection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlServerCe;
using System.Data.OleDb;
using System.Windows.Forms;

using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Grid.Grouping;
using Syncfusion.Windows.Forms.Tools;

using Syncfusion.Drawing;

using RenvaRex;

namespace MelteRix
{
    public partial class CCAReportAnalyzer : Form
    {
      #region STUDY_ID

        /// <summary>
        /// Fills m_StudyIDTable with one row per StudyIDRowData value and one column per report.
        /// Column 0 holds the row label, and column i+1 holds the value from Reports[i] for that
        /// row type. The table and its grid column descriptors are built only once, while
        /// m_StudyIDTable is still null. After that only the rows are rebuilt, so a later change in
        /// the number of reports is not reflected in the columns.
        /// </summary>
        public void LoadStudyInfoTable()
        {
            // First call only: adds the label column, then a data column and a matching
            // right-aligned, filterable grid column for each report, keyed by ReportName.
            if (m_StudyIDTable == null)
            {
                m_StudyIDTable = new DataTable();
                // Grid Row Names Table
                m_StudyIDTable.Columns.Add(new DataColumn("StudyID", typeof(string)));
                // Grid Case Name Column Values
                foreach (CAReportGeneralInfo reportGeneralInfo in Reports)
                {
                    m_StudyIDTable.Columns.Add(new DataColumn(reportGeneralInfo.ReportName, typeof(string)));
                    GridColumnDescriptor caseNameColumnDesc = new GridColumnDescriptor(reportGeneralInfo.ReportName, reportGeneralInfo.ReportName, reportGeneralInfo.ReportName, true, 120);
                    caseNameColumnDesc.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
                    caseNameColumnDesc.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
                    caseNameColumnDesc.AllowFilter = true;
                    m_DisplayDataGrid.TableDescriptor.Columns.Add(caseNameColumnDesc);
                }
            }
            else
            {
                // Keeps the existing columns and descriptors and drops only the old rows, so the
                // loop below can refill them.
                m_StudyIDTable.Rows.Clear();
            }

            DataRow dr;
            // Enum.GetValues returns the members in ascending numeric order, so that is the row
            // order in the grid.
            foreach (StudyIDRowData rowType in Enum.GetValues(typeof(StudyIDRowData)))
            {
                dr = m_StudyIDTable.NewRow();
                dr[0] = StudyIDRowNames[rowType];
                for (int i = 0; i < Reports.Count; i++)
                {
                    // The report's indexer is keyed by the row type. The offset of 1 skips the
                    // label column, so report 0 fills column 1.
                    dr[i + 1] = Reports[i][rowType];
                }
                m_StudyIDTable.Rows.Add(dr);
            }
            // Binding after the rows are added means the grid shows the finished table.
            m_DisplayDataGrid.DataSource = m_StudyIDTable;
        }
        #endregion // STUDY_ID


      #region Equipment Loading
        /// <summary>
        /// Prepares the two loading grids and fills them. The contingency grid gets one row per
        /// contingency with overload counts per equipment type. The violations grid starts empty.
        /// Both tables are created on the first call and only cleared afterwards. The alert text
        /// boxes are filled before PopulateLoadingPageDgv, which sets the violations headers from
        /// the same radio-button state.
        /// </summary>
        public void LoadLoadingPage()
        {
          // A null DataSource marks the first load. Every column is typed as string, so the
          // numeric counts written later are stored as text.
          if (this.m_LoadingGGC.DataSource == null)
          {
            DataTable ContingencyTable = new DataTable();
            ContingencyTable.Columns.Add(new DataColumn("Outage1", typeof(string)));
            ContingencyTable.Columns.Add(new DataColumn("DeviceID1", typeof(string)));
            ContingencyTable.Columns.Add(new DataColumn("DeviceType1", typeof(string)));
            ContingencyTable.Columns.Add(new DataColumn("Outage2", typeof(string)));
            ContingencyTable.Columns.Add(new DataColumn("DeviceID2", typeof(string)));
            ContingencyTable.Columns.Add(new DataColumn("DeviceType2", typeof(string)));
            ContingencyTable.Columns.Add(new DataColumn("Converge", typeof(string)));
            ContingencyTable.Columns.Add(new DataColumn("Bus", typeof(string)));
            ContingencyTable.Columns.Add(new DataColumn("Cable", typeof(string)));
            ContingencyTable.Columns.Add(new DataColumn("Line", typeof(string)));
            ContingencyTable.Columns.Add(new DataColumn("Imp", typeof(string)));
            ContingencyTable.Columns.Add(new DataColumn("PD", typeof(string)));
            ContingencyTable.Columns.Add(new DataColumn("Xfmr", typeof(string)));
            ContingencyTable.Columns.Add(new DataColumn("Gen", typeof(string)));
            m_LoadingGGC.DataSource = ContingencyTable;
          }
          else
          {
            (m_LoadingGGC.DataSource as DataTable).Clear();
          }

          // Columns made with only a name default to the string type.
          if (this.m_LoadingViolationsGrid.DataSource == null)
          {
            DataTable LoadingViolationsTable = new DataTable();
            LoadingViolationsTable.Columns.Add(new DataColumn("DeviceID"));
            LoadingViolationsTable.Columns.Add(new DataColumn("DeviceType"));
            LoadingViolationsTable.Columns.Add(new DataColumn("DeviceCondition"));
            LoadingViolationsTable.Columns.Add(new DataColumn("DeviceRating"));
            LoadingViolationsTable.Columns.Add(new DataColumn("DeviceCTG"));
            LoadingViolationsTable.Columns.Add(new DataColumn("DeviceViolation"));
            LoadingViolationsTable.Columns.Add(new DataColumn("DeviceViolationType"));
            m_LoadingViolationsGrid.DataSource = LoadingViolationsTable;
          }
          else
          {
            (m_LoadingViolationsGrid.DataSource as DataTable).Clear();
          }

          // Fills the critical and marginal text boxes from the first study-case row.
          PopulateEquipmentLoadingAlertFields();

          // Rebuilds the contingency rows and clears the violations table.
          PopulateLoadingPageDgv();

          m_LoadingViolationsGrid.Refresh();
        }

        /// <summary>
        /// Shows the critical and marginal alert percentages for each equipment type from the first
        /// row of StudyCaseDt. The values come from the LoadingViolation columns when equipment
        /// rating is selected and from the DevViolation columns otherwise. The "#0.###" format
        /// keeps at least one integer digit and at most three decimals: 105.25 shows as "105.25",
        /// 12.34567 as "12.346", 0.5 as "0.5" and 100 as "100".
        /// </summary>
        private void PopulateEquipmentLoadingAlertFields()
        {
          // With no study-case row there is nothing to show, and the text boxes keep their
          // previous values.
          if (StudyCaseDt.Rows.Count == 0)
          {
            return;
          }

          DataRow dr = StudyCaseDt.Rows[0];

          // Every text box is written in either branch, so switching the radio button replaces all
          // twelve values.
          if (m_LdgAlertEquipRatingRB.Checked == true)
          {
            m_LdgBusCritTB.Text = string.Format("{0:#0.###}", dr["LoadingViolationCritBusPercent"]);
            m_LdgBusMarginalTB.Text = string.Format("{0:#0.###}", dr["LoadingViolationMargBusPercent"]);
            m_LdgCableCritTB.Text = string.Format("{0:#0.###}", dr["LoadingViolationCritablePercent"]);
            m_LdgCableMarginalTB.Text = string.Format("{0:#0.###}", dr["LoadingViolationMargCablePercent"]);
            m_LdgLineCritTB.Text = string.Format("{0:#0.###}", dr["LoadingViolationCritLinePercent"]);
            m_LdgLineMarginalTB.Text = string.Format("{0:#0.###}", dr["LoadingViolationMargLinePercent"]);
            m_LdgImpCritTB.Text = string.Format("{0:#0.###}", dr["LoadingViolationCritReactorPercent"]);
            m_LdgImpMarginalTB.Text = string.Format("{0:#0.###}", dr["LoadingViolationMargReactorPercent"]);
            m_LdgXfmrCritTB.Text = string.Format("{0:#0.###}", dr["LoadingViolationCritXfmrPercent"]);
            m_LdgXfmrMarginalTB.Text = string.Format("{0:#0.###}", dr["LoadingViolationMargXfmrPercent"]);
            m_LdgGenCritTB.Text = string.Format("{0:#0.###}", dr["LoadingViolationCritGenPercent"]);
            m_LdgGenMarginalTB.Text = string.Format("{0:#0.###}", dr["LoadingViolationMargGenPercent"]);
          }
          else
          {
            // Same boxes, but filled from the deviation-from-base columns.
            m_LdgBusCritTB.Text = string.Format("{0:#0.###}", dr["DevViolationCritBusPercent"]);;
            m_LdgBusMarginalTB.Text = string.Format("{0:#0.###}", dr["DevViolationMargBusPercent"]);;
            m_LdgCableCritTB.Text = string.Format("{0:#0.###}", dr["DevViolationCritCablePercent"]);;
            m_LdgCableMarginalTB.Text = string.Format("{0:#0.###}", dr["DevViolationMargCablePercent"]);;
            m_LdgLineCritTB.Text = string.Format("{0:#0.###}", dr["DevViolationCritLinePercent"]);;
            m_LdgLineMarginalTB.Text = string.Format("{0:#0.###}", dr["DevViolationMargLinePercent"]);;
            m_LdgImpCritTB.Text = string.Format("{0:#0.###}", dr["DevViolationCritReactorPercent"]);;
            m_LdgImpMarginalTB.Text = string.Format("{0:#0.###}", dr["DevViolationMargReactorPercent"]);;
            m_LdgXfmrCritTB.Text = string.Format("{0:#0.###}", dr["DevViolationCritXfmrPercent"]);;
            m_LdgXfmrMarginalTB.Text = string.Format("{0:#0.###}", dr["DevViolationMargXfmrPercent"]);;
            m_LdgGenCritTB.Text = string.Format("{0:#0.###}", dr["DevViolationCritGenPercent"]);;
            m_LdgGenMarginalTB.Text = string.Format("{0:#0.###}", dr["DevViolationMarglGenPercent"]);;
          }
        }

        /// <summary>
        /// Rebuilds every row of the contingency grid from a typed copy of IndexDt. Each row gets
        /// the outage numbers, device IDs and type names, a Yes/No convergence flag and per-type
        /// overload counts. It also resets the three outage caches that LoadingOverloadOutagesCount
        /// reads. It then empties the violations table and renames two of its headers to match the
        /// selected alert basis. It requires both grids to already have DataTable sources, as set
        /// up by LoadLoadingPage.
        /// </summary>
        private void PopulateLoadingPageDgv()
        {
          DataTable LoadingContingencyDt = m_LoadingGGC.DataSource as DataTable;
          // Clearing first keeps repeated calls, such as those from the text-box and radio
          // handlers, from adding duplicate rows.
          LoadingContingencyDt.Clear();

          DataTable Dt;
          // Dt is a copy of IndexDt with DeviceType and DeviceTypeName columns added, so IndexDt
          // itself is left unchanged.
          GetLoadingTableBasicData(out Dt);

          // The caches are keyed only by outage pair, so they are emptied here. That way every
          // rebuild selects fresh rows from the alert tables.
          m_OutageBusList.Clear();
          m_OutageBranchList.Clear();
          m_OutageGenList.Clear();

          foreach (DataRow dr in Dt.Rows)
          {
            // Convert.ToInt32 fails on DBNull or non-numeric text, so both OutageNo columns must
            // hold numbers.
            int Outage1 = Convert.ToInt32(dr["OutageNo1"]);
            int Outage2 = Convert.ToInt32(dr["OutageNo2"]);
            DataRow row = LoadingContingencyDt.NewRow();
            row["Outage1"] = dr["OutageNo1"];
            row["DeviceID1"] = dr["Element1ID"];
            row["DeviceType1"] = dr["DeviceTypeName1"];
            row["Outage2"] = dr["OutageNo2"];
            row["DeviceID2"] = dr["Element2ID"];
            row["DeviceType2"] = dr["DeviceTypeName2"];
            // Only a stored value of 1 counts as converged, and anything else shows "No".
            if (Convert.ToInt32(dr["Converge"]) == 1)
            {
              row["Converge"] = "Yes";
            }
            else
            {
              row["Converge"] = "No";
            }

            // Starts every count at 0. A row whose counts are never computed, such as the base
            // case, still shows zeros instead of blanks.
            row["Bus"] = row["Cable"] = row["Line"] = 0;
            row["Imp"] = row["PD"] = row["Xfmr"] = row["Gen"] = 0;

            // When both outage numbers are 0 the row is the base case. No counts are computed for
            // it, and it keeps its zeros.
            if (Outage1 > 0 || Outage2 > 0)
            {
              // GetUpperBound(0) on the values array is the member count minus one. Which types
              // the loop below reaches depends on the numeric values of the OutageTypes members,
              // starting at Generator. Any type outside that range keeps its column at 0.
              int MaxOutageType = (int)Enum.GetValues(typeof(OutageTypes)).GetUpperBound(0);
              int countBracnh = 0;
              for (OutageTypes outageType = OutageTypes.Generator; outageType < (OutageTypes)MaxOutageType; outageType++)
              {
                // This must run before each count. LoadingOverloadOutagesCount looks up the cached
                // rows for this outage pair, and if no entry exists it works on a null row array
                // and fails.
                PopulateOutageStructList(outageType, Outage1, Outage2);

                if (outageType == OutageTypes.Bus)
                {
                  row["Bus"] = LoadingOverloadOutagesCount(outageType, Outage1, Outage2);
                }
                else if (outageType == OutageTypes.Cable)
                {
                  row["Cable"] = LoadingOverloadOutagesCount(outageType, Outage1, Outage2);
                }
                else if (outageType == OutageTypes.Line)
                {
                  row["Line"] = LoadingOverloadOutagesCount(outageType, Outage1, Outage2);
                }
                else if (outageType == OutageTypes.Impedance)
                {
                  // Impedance and Reactor counts are summed into one total, which is written to
                  // the "Imp" column after the loop.
                  countBracnh += LoadingOverloadOutagesCount(outageType, Outage1, Outage2);
                }
                else if (outageType == OutageTypes.Reactor)
                {
                  countBracnh += LoadingOverloadOutagesCount(outageType, Outage1, Outage2);
                }
                else if (outageType == OutageTypes.PD)
                {
                  row["PD"] = LoadingOverloadOutagesCount(outageType, Outage1, Outage2);
                }
                else if (outageType == OutageTypes.Transformer)
                {
                  row["Xfmr"] = LoadingOverloadOutagesCount(outageType, Outage1, Outage2);
                }
                else if (outageType == OutageTypes.Generator)
                {
                  row["Gen"] = LoadingOverloadOutagesCount(outageType, Outage1, Outage2);
                }
              }
              // For example, 2 impedance overloads plus 1 reactor overload show as 3 under "Imp".
              row["Imp"] = countBracnh;
            }

            LoadingContingencyDt.Rows.Add(row);
          }


          // The violations list is emptied on every rebuild. It is filled elsewhere, not here.
          DataTable LoadingViolationsTable = m_LoadingViolationsGrid.DataSource as DataTable;
          LoadingViolationsTable.Clear();

          m_LoadingViolationsGrid.Refresh();

          // Columns 3 and 5 are the rating and violation columns. Their headers follow the alert
          // basis, so the deviation mode shows "Base Value" and "% Deviation".
          if (m_LdgAlertEquipRatingRB.Checked == true)
          {
            m_LoadingViolationsGrid.TableDescriptor.Columns[3].HeaderText = "Rating/Limit";
            m_LoadingViolationsGrid.TableDescriptor.Columns[5].HeaderText = "% Violation";
          }
          else
          {
            m_LoadingViolationsGrid.TableDescriptor.Columns[3].HeaderText = "Base Value";
            m_LoadingViolationsGrid.TableDescriptor.Columns[5].HeaderText = "% Deviation";
          }
      
        }

        /// <summary>
        /// Makes sure the cache list for the given type holds the alert rows of one outage pair.
        /// Bus and Generator each have their own list and table. Every other type shares
        /// m_OutageBranchList and AlertBranchLoadingDt, so the branch rows of a contingency are
        /// selected once and then reused for Cable, Line, Impedance, Reactor, PD and Transformer.
        /// </summary>
        public void PopulateOutageStructList(OutageTypes Type, int Outage1, int Outage2)
        {
            bool exist = false;
            List< OutageStruct> outageStructList;
            // The list is chosen the same way as in LoadingOverloadOutagesCount, and the two must
            // stay in step for the lookup there to find the entry.
            if (Type == OutageTypes.Bus)
            {
                outageStructList =m_OutageBusList;
            }
            else if (Type == OutageTypes.Generator)
            {
                outageStructList =m_OutageGenList;
            }
            else
            {
                outageStructList = m_OutageBranchList;
            }

            // A linear search by outage pair. A pair already present, from an earlier type or a
            // repeated contingency, is not selected again.
            for (int i = 0; i < outageStructList.Count(); i++)
            {
              if (outageStructList[i].outage1 == Outage1 &&
                  outageStructList[i].outage2 == Outage2)
              {
                exist = true;
                break;
              }
            }

          // OutageStruct is a struct, so it is filled as a local and then added to the list by
          // value.
          if (exist == false)
          {
            // The filter uses the integers unquoted, so the OutageNo columns must be numeric for
            // the comparison to match. For outages 3 and 0 it reads "OutageNo1 = 3 AND OutageNo2 =
            // 0".
            string outageFilter = string.Format("OutageNo1 = {0} AND OutageNo2 = {1}", Outage1, Outage2);
            OutageStruct outs;
            outs.outage1 = Outage1;
            outs.outage2 = Outage2;

            if (Type == OutageTypes.Bus)
            {
              // Select returns a snapshot array of the matching rows at this moment. Rows added to
              // the table afterwards are not in the cache.
              outs.dr = AlertBusLoadingDt.Select(outageFilter);
            }
            else if (Type == OutageTypes.Generator)
            {
              outs.dr = AlertGenLoadingDt.Select(outageFilter);
            }
            else
            {
              outs.dr = AlertBranchLoadingDt.Select(outageFilter);
            }
            outageStructList.Add(outs);
          }
        }

        /// <summary>
        /// Returns a copy of IndexDt with DeviceType1/2 holding the numeric OutageTypes value and
        /// DeviceTypeName1/2 holding its display name. The device type is resolved through
        /// m_Callbacks from Element1ID and Element2ID. Unknown devices get an empty name. The new
        /// columns are untyped, so the integers are stored as strings.
        /// </summary>
        private void GetLoadingTableBasicData(out DataTable Dt)
        {
          Dt = null;

          // Copy brings both schema and rows, so the columns added below never reach IndexDt.
          Dt = IndexDt.Copy();
          //Find Device Type
          Dt.Columns.Add(new DataColumn("DeviceType1"));
          Dt.Columns.Add(new DataColumn("DeviceType2"));
          Dt.Columns.Add(new DataColumn("DeviceTypeName1"));
          Dt.Columns.Add(new DataColumn("DeviceTypeName2"));
          for (int i = 0; i < Dt.Rows.Count; i++)
          {
            DataRow dr = Dt.Rows[i];
            // The direct string cast means Element1ID must hold a string for every row.
            OutageTypes outageType = (OutageTypes)m_Callbacks.GetDeviceType((string)dr["Element1ID"]);
            dr["DeviceType1"] = (int)outageType;
            // OutageTypeNames.Names is not consulted for Unknown, so that type needs no entry in
            // it.
            if (outageType != OutageTypes.Unknown)

              dr["DeviceTypeName1"] = OutageTypeNames.Names[outageType];
            else
              dr["DeviceTypeName1"] = string.Empty;

            outageType = (OutageTypes)m_Callbacks.GetDeviceType((string)dr["Element2ID"]);
            dr["DeviceType2"] = (int)outageType;
            if (outageType != OutageTypes.Unknown)
            {
              dr["DeviceTypeName2"] = OutageTypeNames.Names[outageType];
            }
            else
              dr["DeviceTypeName2"] = string.Empty;
          }
        }

        /// <summary>
        /// Counts alert rows for one device type and one outage pair whose critical or marginal
        /// loading value, read as float, is finite and above 100. The rating or base field set is
        /// chosen by the equipment-rating radio button. Rows come from the cache filled by
        /// PopulateOutageStructList, and transformers also query AlertBranchLoadingDt directly. For
        /// example, critical 102.5 with marginal 98 counts, exactly 100.0 does not, and a NaN in
        /// either field skips the row.
        /// </summary>
        private int LoadingOverloadOutagesCount(OutageTypes DeviceType, int Outage1, int Outage2)
        {
            int count = 0;
            // Both thresholds are fixed at 100 percent here. The comparisons use strict
            // greater-than, so a value of exactly 100 is not an overload.
            double criticalAlert = 100.0;
            double marginalAlert = 100.0;
            string criticalFieldName = string.Empty;
            string marginalFieldName = string.Empty;
            string branchType = string.Empty;
            string branchType2 = string.Empty;
            // The table is used only by the transformer query below. Every other path reads the
            // cached row array.
            DataTable alertBranchTable = AlertBusLoadingDt;
            switch (DeviceType)
            {
                case OutageTypes.Bus:
                    criticalFieldName = "BusLoadingCritAlertBase";
                    marginalFieldName = "BusLoadingMargAlertBase";
                    // The rating fields replace the base fields only when equipment rating is
                    // selected, and the alert tables must contain both sets.
                    if (this.m_LdgAlertEquipRatingRB.Checked == true)
                    {
                        criticalFieldName = "BusLoadingCritAlertRate";
                        marginalFieldName = "BusLoadingMargAlertRate";

                    }
                    alertBranchTable = AlertBusLoadingDt;
                    break;
                case OutageTypes.Cable:
                    branchType = "Cable";
                    criticalFieldName = "BranchLoadingCritAlertBase";
                    marginalFieldName = "BranchLoadingMargAlertBase";
                    if (this.m_LdgAlertEquipRatingRB.Checked == true)
                    {
                        criticalFieldName = "BranchLoadingCritAlertRate";
                        marginalFieldName = "BranchLoadingMargAlertRate";
                    }

                    alertBranchTable = AlertBranchLoadingDt;
                    break;
                case OutageTypes.Line:
                    branchType = "Line";
                    criticalFieldName = "BranchLoadingCritAlertBase";
                    marginalFieldName = "BranchLoadingMargAlertBase";
                    if (this.m_LdgAlertEquipRatingRB.Checked == true)
                    {
                        criticalFieldName = "BranchLoadingCritAlertRate";
                        marginalFieldName = "BranchLoadingMargAlertRate";
                    }
                    alertBranchTable = AlertBranchLoadingDt;
                    break;
                case OutageTypes.Impedance:
                    branchType = "Impedance";
                    criticalFieldName = "BranchLoadingCritAlertBase";
                    marginalFieldName = "BranchLoadingMargAlertBase";
                    if (this.m_LdgAlertEquipRatingRB.Checked == true)
                    {
                        criticalFieldName = "BranchLoadingCritAlertRate";
                        marginalFieldName = "BranchLoadingMargAlertRate";

                    }
                    alertBranchTable = AlertBranchLoadingDt;
                    break;
                case OutageTypes.Reactor:
                    branchType = "Reactor";
                    criticalFieldName = "BranchLoadingCritAlertBase";
                    marginalFieldName = "BranchLoadingMargAlertBase";
                    if (this.m_LdgAlertEquipRatingRB.Checked == true)
                    {
                        criticalFieldName = "BranchLoadingCritAlertRate";
                        marginalFieldName = "BranchLoadingMargAlertRate";

                    }
                    alertBranchTable = AlertBranchLoadingDt;
                    break;
                case OutageTypes.PD:
                    branchType = "PD";
                    criticalFieldName = "BranchLoadingCritAlertBase";
                    marginalFieldName = "BranchLoadingMargAlertBase";
                    if (this.m_LdgAlertEquipRatingRB.Checked == true)
                    {
                        criticalFieldName = "BranchLoadingCritAlertRate";
                        marginalFieldName = "BranchLoadingMargAlertRate";
                    }
                    alertBranchTable = AlertBranchLoadingDt;
                    break;
                case OutageTypes.Transformer:
                    branchType = "Transformer";
                    // The second type name is matched as a prefix in the query below, so any
                    // BranchType starting with "3W XFMR" is included.
                    branchType2 = "3W XFMR";
                    criticalFieldName = "BranchLoadingCritAlertBase";
                    marginalFieldName = "BranchLoadingMargAlertBase";
                    if (this.m_LdgAlertEquipRatingRB.Checked == true)
                    {
                        criticalFieldName = "BranchLoadingCritAlertRate";
                        marginalFieldName = "BranchLoadingMargAlertRate";
                    }
                    alertBranchTable = AlertBranchLoadingDt;
                    break;
                // Generator leaves marginalFieldName empty and uses the same critical field in
                // either mode. That sends it to the final branch below, which tests the critical
                // value only.
                case OutageTypes.Generator:
                    criticalFieldName = "GenLoadingCritAlert";
                    if (this.m_LdgAlertEquipRatingRB.Checked == true)
                    {
                        criticalFieldName = "GenLoadingCritAlert";
                    }
                    alertBranchTable = AlertGenLoadingDt;
                    break;
            }

            // A type that has no critical field name is not counted at all and returns
            // 0.
            if (criticalFieldName.Length > 0)
            {
                // Stays null if no cache entry matches, which is why PopulateOutageStructList must
                // run first for this type and pair.
                DataRow[] dr = null;
                List<OutageStruct> outageStructList = null;
                // The same list choice as in PopulateOutageStructList, so the lookup below finds
                // the entry added there.
                if (DeviceType == OutageTypes.Bus)
                {
                    outageStructList = m_OutageBusList;
                }
                else if (DeviceType == OutageTypes.Generator)
                {
                    outageStructList = m_OutageGenList;
                 }
                else
                {
                    outageStructList = m_OutageBranchList;
                }

                //find the index of outages
                for (int j = 0; j < outageStructList.Count(); j++)
                {
                  // The first matching entry wins, and there is only one per pair because
                  // PopulateOutageStructList adds none twice.
                  if (outageStructList[j].outage1 == Outage1 && 
                      outageStructList[j].outage2 == Outage2)
                  {
                    dr = outageStructList[j].dr;
                    break;
                  }
                }

                // Only Transformer sets both type names.
                if (branchType.Length > 0 && branchType2.Length > 0)
                {
                    if (DeviceType == OutageTypes.Transformer)
                    {
                        for (int i = 0; i < dr.Count(); i++)
                        {
                            // This first pass counts two-winding rows, whose trimmed BranchType is
                            // exactly "Transformer", one per exceeding row.
                            if (dr[i].Field<string>("BranchType").Trim() == branchType)
                            {
                                // Both fields must be finite before comparing, so a NaN or
                                // infinite value in either one excludes the row.
                                if (!Single.IsInfinity(dr[i].Field<float>(criticalFieldName)) &&
                                     !Single.IsNaN(dr[i].Field<float>(criticalFieldName)) &&
                                     !Single.IsInfinity(dr[i].Field<float>(marginalFieldName)) &&
                                     !Single.IsNaN(dr[i].Field<float>(marginalFieldName)))
                                {
                                    // Either field above its threshold is enough, and each row
                                    // adds at most one.
                                    if (dr[i].Field<float>(criticalFieldName) > criticalAlert ||
                                          dr[i].Field<float>(marginalFieldName) > marginalAlert)
                                        count++;
                                }
                            }
                        }

                        //the xfmr case is mulitple rows of bus
                        var query = from item in alertBranchTable.AsEnumerable()
                                    where item.Field<int>("OutageNo1") == Outage1 &&
                                          item.Field<int>("OutageNo2") == Outage2 &&
                                          item.Field<string>("BranchType").Trim().Length >= branchType2.Length &&
                                          item.Field<string>("BranchType").Trim().Substring(0, branchType2.Length) == branchType2 &&
                                          !Single.IsInfinity(item.Field<float>(criticalFieldName)) &&
                                          !Single.IsNaN(item.Field<float>(criticalFieldName)) &&
                                          !Single.IsInfinity(item.Field<float>(marginalFieldName)) &&
                                          !Single.IsNaN(item.Field<float>(marginalFieldName)) &&
                                          (item.Field<float>(criticalFieldName) > criticalAlert ||
                                          item.Field<float>(marginalFieldName) > marginalAlert)
                                    select item;

                        //sort the query in order to facilitate the algorithm
                        query = query.OrderBy(item => item.Field<string>("BranchID"));

                        //2W and 3W XFMRs in specific outage states
                        if (query.Count() > 0)
                        {
                            // Ordering by BranchID places the rows of each three-winding
                            // transformer next to each other. The loop then counts runs of equal
                            // trimmed, upper-cased IDs, not rows. For example, the IDs T1, T1, T2
                            // give 2.
                            DataRow row = query.ElementAt(0);
                            string BranchId = row["BranchID"].ToString().Trim().ToUpper();
                            // Starts at 1 for the first run, and each change of ID adds one.
                            int maxBorders = 1;
                            foreach (DataRow dr2 in query)
                            {
                                string BranchId2 = dr2["BranchID"].ToString().Trim().ToUpper();
                                // Compared after Trim and ToUpper, so "t1 " and "T1" count as the
                                // same transformer when they are adjacent.
                                if (BranchId != BranchId2)
                                {
                                    maxBorders++;
                                    BranchId = BranchId2;
                                }
                            }
                            // Adds the three-winding transformer count to the two-winding count
                            // from the first pass.
                            count += maxBorders;
                        }

                    }
                    else
                    {
                        //all branches such as cables and lines in specific outage state
                        for (int i = 0; i < dr.Count(); i++)
                        {
                            if (dr[i].Field<string>("BranchType").Trim() == branchType || dr[i].Field<string>("BranchType").Trim() == branchType2)
                            {
                                if (!Single.IsInfinity(dr[i].Field<float>(criticalFieldName)) &&
                                     !Single.IsNaN(dr[i].Field<float>(criticalFieldName)) &&
                                     !Single.IsInfinity(dr[i].Field<float>(marginalFieldName)) &&
                                     !Single.IsNaN(dr[i].Field<float>(marginalFieldName)))
                                {
                                    if (dr[i].Field<float>(criticalFieldName) > criticalAlert ||
                                        dr[i].Field<float>(marginalFieldName) > marginalAlert)
                                        count++;
                                }
                            }
                        }
                    }
                }
                else if (branchType.Length > 0)
                {
                    //Branch(Cable & Line & Impedance & Reactor & PD)
                    for (int i = 0; i < dr.Count(); i++)
                    {
                        // The cached array holds the rows of every branch type for this pair, so
                        // each type counts only the rows whose trimmed BranchType equals its own
                        // name.
                        if (dr[i].Field<string>("BranchType").Trim() == branchType)
                        {
                            if (!Single.IsInfinity(dr[i].Field<float>(criticalFieldName)) &&
                                 !Single.IsNaN(dr[i].Field<float>(criticalFieldName)) &&
                                 !Single.IsInfinity(dr[i].Field<float>(marginalFieldName)) &&
                                 !Single.IsNaN(dr[i].Field<float>(marginalFieldName)))
                            {
                                if (dr[i].Field<float>(criticalFieldName) > criticalAlert ||
                                    dr[i].Field<float>(marginalFieldName) > marginalAlert)
                                    count++;
                            }
                        }
                    }
                }
                else if (marginalFieldName.Length > 0)
                {
                    //Bus
                    for (int i = 0; i < dr.Count(); i++)
                    {
                        // The bus path has no type check, because the bus cache holds only bus
                        // rows.
                        if (!Single.IsInfinity(dr[i].Field<float>(criticalFieldName)) &&
                             !Single.IsNaN(dr[i].Field<float>(criticalFieldName)) &&
                             !Single.IsInfinity(dr[i].Field<float>(marginalFieldName)) &&
                             !Single.IsNaN(dr[i].Field<float>(marginalFieldName)))
                        {
                            if (dr[i].Field<float>(criticalFieldName) > criticalAlert ||
                                dr[i].Field<float>(marginalFieldName) > marginalAlert)
                                count++;
                        }
                    }
                }
              else
              {
                // This is the generator path. With no marginal field, only a finite critical value
                // above 100 counts.
                for (int i = 0; i < dr.Count(); i++)
                {
                  // NaN fails any comparison anyway, but the explicit checks also exclude positive
                  // infinity, which would otherwise exceed 100.
                  if (!Single.IsInfinity(dr[i].Field<float>(criticalFieldName)) &&
                           !Single.IsNaN(dr[i].Field<float>(criticalFieldName)) &&
                           dr[i].Field<float>(criticalFieldName) > criticalAlert)
                    count++;
                }
              }
            }
            return count;
        }

        /// <summary>
        /// Finds the base-case rows, with both outage numbers 0, whose bus, branch or generator ID
        /// equals Id. It returns their ValueColumn values as doubles. BusBranchGen 0 filters on
        /// BusID, 1 on BranchID and 2 on GenID. It returns false, with Value null, when no row
        /// matches.
        /// </summary>
        private bool SpecialCase(DataTable Dt, int BusBranchGen, string Id, string ValueColumn, out double[] Value)
        {
            int i;
            bool Found = false;

            Value = null;
            DataView dv = new DataView(Dt);
            // Doubles single quotes so the ID stays inside the quoted filter literal, and a null
            // Id becomes an empty string. For example, A'B becomes A''B.
            string escapedId = (Id ?? string.Empty).Replace("'", "''");

            // Any other BusBranchGen value sets no filter, so the view then covers every row of
            // Dt.
            if (BusBranchGen == 0) //bus
            {
                dv.RowFilter = string.Format("BusID = '{0}' AND OutageNo1 = 0 AND OutageNo2 = 0", escapedId);
            }
            else if (BusBranchGen == 1) //branch
            {
                dv.RowFilter = string.Format("BranchID = '{0}' AND OutageNo1 = 0 AND OutageNo2 = 0", escapedId);
            }
            else if (BusBranchGen == 2) //gen
            {
                dv.RowFilter = string.Format("GenID = '{0}' AND OutageNo1 = 0 AND OutageNo2 = 0", escapedId);
            }


            // The array has exactly one slot per matching row, in view order.
            if (dv.Count > 0)
            {
                Value = new double[dv.Count];
                i = 0;

                foreach (DataRowView rowView in dv)
                {
                    Value[i++] = Convert.ToDouble(rowView[ValueColumn]);
                }

                Found = true;
            }

            // Clears the filter before disposing the view. Dt itself is never modified by the
            // filter.
            dv.RowFilter = string.Empty;
            dv.Dispose();

            return Found;
        }

        /// <summary>
        /// Handles both alert-basis radio buttons, whose CheckedChanged fires for the one turning
        /// off as well as the one turning on. Acting only on the checked one rebuilds once per
        /// switch. The rebuild clears the grid, so the selected cell is recorded and then restored
        /// by replaying the cell-click handler.
        /// </summary>
        private void LdgAlertBaseCheckChanged(object sender, EventArgs e)
        {
            RadioButton rb = (RadioButton)sender;
            // The unchecked sender is ignored, which avoids a second, identical rebuild.
            if (rb.Checked == true)
            {
                PopulateEquipmentLoadingAlertFields();

                PopulateLoadingPageDgv();

                // Without a current cell, the last remembered position is kept and reused.
                if (m_LoadingGGC.TableControl.CurrentCell != null)
                {
                    m_LastLoadingMelnetorRow = m_LoadingGGC.TableControl.CurrentCell.RowIndex;
                    m_LastLoadingMelnetorCol = m_LoadingGGC.TableControl.CurrentCell.ColIndex;
                }
                // Grid row 3 is the first record, so valid rows run from 3 to record count plus 2.
                // For example, row 5 selects record 2. A column of -1 means no cell was ever
                // chosen.
                if (m_LastLoadingMelnetorRow >= 3 && m_LastLoadingMelnetorRow < m_LoadingGGC.Table.Records.Count + 3 && m_LastLoadingMelnetorCol != -1)
                {
                  // m_LoadingCols is indexed from the grid column minus one. The click handler
                  // then reloads whatever that cell drives.
                  this.m_LoadingGGC.Table.Records[m_LastLoadingMelnetorRow - 3].SetCurrent(m_LoadingCols[m_LastLoadingMelnetorCol - 1]);
                  this.LoadingGgcTableControlCellClick(this.m_LastLoadingMelnetorRow, m_LastLoadingMelnetorCol);
                }

                // The load-flow button is enabled only when a row is still selected and the study
                // case's analysis results are valid. Otherwise it is left as it was.
                if (IsAnyLoadingGgcRowSelected() && currentStudyCase.isAnalysisResultsValid)
                {
                    m_RunLF_Button.Enabled = true;
                }
            }

        }

        /// <summary>
        /// Rebuilds the loading grid when an alert text box holds a number. Text that does not
        /// parse, such as an empty box or a lone minus sign, leaves the grid as it was.
        /// </summary>
        private void LoadingTB_TextChanged(object sender, EventArgs e)
        {
            double d;
            TextBox tb = sender as TextBox;
            string text = tb.Text.Trim();
            // Uses the current culture's number format, so the decimal separator follows the
            // system settings.
            if (Double.TryParse(text, out d))
            {
                PopulateLoadingPageDgv();
            }
        }
        #endregion // Equipment Loading


      #region Voltage Report
        /// <summary>
        /// Prepares the voltage contingency grid and the voltage violations grid the same way the
        /// loading page does: the tables are created and bound on the first call and only cleared
        /// afterwards. It then fills the bus voltage alert fields, rebuilds the contingency rows
        /// and refreshes both grids.
        /// </summary>
        public void LoadVoltagePage()
        {
          if (this.m_VoltageGGC.DataSource == null)
          {
            DataTable ContingencyTable = new DataTable();
            ContingencyTable.Columns.Add(new DataColumn("Outage1", typeof(string)));
            ContingencyTable.Columns.Add(new DataColumn("DeviceID1", typeof(string)));
            ContingencyTable.Columns.Add(new DataColumn("DeviceType1", typeof(string)));
            ContingencyTable.Columns.Add(new DataColumn("Outage2", typeof(string)));
            ContingencyTable.Columns.Add(new DataColumn("DeviceID2", typeof(string)));
            ContingencyTable.Columns.Add(new DataColumn("DeviceType2", typeof(string)));
            ContingencyTable.Columns.Add(new DataColumn("Converge", typeof(string)));
            ContingencyTable.Columns.Add(new DataColumn("CriticalUV", typeof(string)));
            ContingencyTable.Columns.Add(new DataColumn("MarginUV", typeof(string)));
            ContingencyTable.Columns.Add(new DataColumn("MarginOV", typeof(string)));
            ContingencyTable.Columns.Add(new DataColumn("CriticalOV", typeof(string)));
            m_VoltageGGC.DataSource = ContingencyTable;
          }
          else
          {
            (m_VoltageGGC.DataSource as DataTable).Clear();
          }

          // Same seven string-typed columns as the loading violations table.
          if (this.m_VoltageViolationsGGC.DataSource == null)
          {
            DataTable VoltageViolationsTable = new DataTable();
            VoltageViolationsTable.Columns.Add(new DataColumn("DeviceID"));
            VoltageViolationsTable.Columns.Add(new DataColumn("DeviceType"));
            VoltageViolationsTable.Columns.Add(new DataColumn("DeviceCondition"));
            VoltageViolationsTable.Columns.Add(new DataColumn("DeviceRating"));
            VoltageViolationsTable.Columns.Add(new DataColumn("DeviceCTG"));
            VoltageViolationsTable.Columns.Add(new DataColumn("DeviceViolation"));
            VoltageViolationsTable.Columns.Add(new DataColumn("DeviceViolationType"));
            m_VoltageViolationsGGC.DataSource = VoltageViolationsTable;
          }
          else
          {
            (m_VoltageViolationsGGC.DataSource as DataTable).Clear();
          }

          // The alert fields are filled before the grid is rebuilt, in the same order as on the
          // loading page.
          PopulateBusVoltageAlertFields();

          PopulateVoltagePageDgv();

          m_VoltageGGC.Refresh();
          m_VoltageViolationsGGC.Refresh();
        }
        #endregion
    }
}
