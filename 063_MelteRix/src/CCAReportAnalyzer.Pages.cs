using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Grouping;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Grid.Grouping;

namespace MelteRix
{
  /// <summary>
  /// The analyzer's members that the other parts of the form call and that were missing: the
  /// selected report, the voltage, performance-index and contingency pages, the selection
  /// helpers and the handlers the designer wires.
  /// </summary>
  public partial class CCAReportAnalyzer
  {
    /// <summary>
    /// The index into Reports of the report the pages show (-1: none). A new value drops the
    /// loading and voltage pages, so they are built again for that report when next shown.
    /// </summary>
    protected int CurrentReport
    {
      get { return m_CurrentReport; }
      set
      {
        if (value == m_CurrentReport) return;
        m_CurrentReport = value;
        m_LoadingPageLoaded = false;
        m_VoltagePageLoaded = false;
        m_LastLoadingMelnetorRow = m_LastLoadingMelnetorCol = -1;
        m_LastVoltageMelnetorRow = m_LastVoltageMelnetorCol = -1;
        m_ReportSelectionGrid.Refresh();
      }
    }

    #region Selection helpers
    private static bool IsAnyGridCellSelected(GridGroupingControl ggc)
    {
      return ggc.Table.CurrentRecord != null;
    }

    /// <summary>The table-control row of the grid's current record, -1 when there is none.</summary>
    private static int GetSelectedRow(GridGroupingControl ggc)
    {
      Record record = ggc.Table.CurrentRecord;
      return record == null ? -1 : ggc.Table.DisplayElements.IndexOf(record);
    }

    private bool IsAnyLoadingGgcRowSelected() { return IsAnyGridCellSelected(m_LoadingGGC); }
    private bool IsAnyVoltageGgcRowSelected() { return IsAnyGridCellSelected(m_VoltageGGC); }
    private bool IsAnyPerformingGgcRowSelected() { return IsAnyGridCellSelected(m_PerformingGGC); }
    private bool IsAnyContingencyGgcRowSelected() { return IsAnyGridCellSelected(m_ContingencyGGC); }
    private int GetLoadingGgcSelectedRow() { return GetSelectedRow(m_LoadingGGC); }
    private int GetVoltageGgcSelectedRow() { return GetSelectedRow(m_VoltageGGC); }
    #endregion

    #region Voltage Report
    private void PopulateBusVoltageAlertFields()
    {
      if (StudyCaseDt.Rows.Count == 0)
      {
        return;
      }

      DataRow dr = StudyCaseDt.Rows[0];

      // As on the loading page, the radio button picks the violation limits or the deviation
      // limits of the study case.
      if (m_VltAlertEquipRatingRB.Checked == true)
      {
        m_VltCriticalUnderVoltageTB.Text = string.Format("{0:#0.###}", dr["BusVViolationCritUnderV"]);
        m_VltMarginalUnderVoltageTB.Text = string.Format("{0:#0.###}", dr["BusVViolationMargUnderV"]);
        m_VltMarginalOverVoltageTB.Text = string.Format("{0:#0.###}", dr["BusVViolationMargOverV"]);
        m_VltCriticalOverVoltageTB.Text = string.Format("{0:#0.###}", dr["BusVViolationCritOverV"]);
      }
      else
      {
        m_VltCriticalUnderVoltageTB.Text = string.Format("{0:#0.###}", dr["BusVDevCritUnderV"]);
        m_VltMarginalUnderVoltageTB.Text = string.Format("{0:#0.###}", dr["BusVDevMargUnderV"]);
        m_VltMarginalOverVoltageTB.Text = string.Format("{0:#0.###}", dr["BusVDevMargOverV"]);
        m_VltCriticalOverVoltageTB.Text = string.Format("{0:#0.###}", dr["BusVDevCritOverV"]);
      }
    }

    /// <summary>
    /// Rebuilds the voltage summary: one row per outage pair in IndexDt with the number of buses
    /// whose alert value (a percentage of the limit, on the selected basis) is above 100 for each
    /// of the four alerts.
    /// </summary>
    private void PopulateVoltagePageDgv()
    {
      DataTable voltageDt = m_VoltageGGC.DataSource as DataTable;
      voltageDt.Clear();

      string basis = m_VltAlertEquipRatingRB.Checked ? "Rate" : "Base";
      string[] alertFields = { "BusUnderVCritAlert" + basis, "BusUnderVMargAlert" + basis, "BusOverVMargAlert" + basis, "BusOverVCritAlert" + basis };
      string[] countColumns = { "CriticalUV", "MarginUV", "MarginOV", "CriticalOV" };

      DataTable Dt;
      GetLoadingTableBasicData(out Dt);
      foreach (DataRow dr in Dt.Rows)
      {
        int Outage1 = Convert.ToInt32(dr["OutageNo1"]);
        int Outage2 = Convert.ToInt32(dr["OutageNo2"]);
        DataRow row = voltageDt.NewRow();
        row["Outage1"] = dr["OutageNo1"];
        row["DeviceID1"] = dr["Element1ID"];
        row["DeviceType1"] = dr["DeviceTypeName1"];
        row["Outage2"] = dr["OutageNo2"];
        row["DeviceID2"] = dr["Element2ID"];
        row["DeviceType2"] = dr["DeviceTypeName2"];
        row["Converge"] = Convert.ToInt32(dr["Converge"]) == 1 ? "Yes" : "No";

        DataRow[] buses = AlertBusVDt.Select(string.Format("OutageNo1 = {0} AND OutageNo2 = {1}", Outage1, Outage2));
        for (int i = 0; i < alertFields.Length; i++)
        {
          int count = 0;
          foreach (DataRow bus in buses)
          {
            double value = Convert.ToDouble(bus[alertFields[i]]);
            if (!double.IsNaN(value) && !double.IsInfinity(value) && value > 100)
            {
              count++;
            }
          }
          row[countColumns[i]] = count;
        }
        voltageDt.Rows.Add(row);
      }

      // The violation details belong to the old selection.
      (m_VoltageViolationsGGC.DataSource as DataTable).Clear();
      m_VoltageViolationsGGC.Refresh();
    }

    private void VoltageAlertBaseCheckChanged(object sender, EventArgs e)
    {
      RadioButton rb = (RadioButton)sender;
      if (rb.Checked == true && m_VoltageGGC.DataSource != null)
      {
        PopulateBusVoltageAlertFields();

        PopulateVoltagePageDgv();

        if (m_VoltageGGC.TableControl.CurrentCell != null)
        {
          m_LastVoltageMelnetorRow = m_VoltageGGC.TableControl.CurrentCell.RowIndex;
          m_LastVoltageMelnetorCol = m_VoltageGGC.TableControl.CurrentCell.ColIndex;
        }
        if (m_LastVoltageMelnetorRow >= 3 && m_LastVoltageMelnetorRow < m_VoltageGGC.Table.Records.Count + 3 && m_LastVoltageMelnetorCol != -1)
        {
          m_VoltageGGC.Table.Records[m_LastVoltageMelnetorRow - 3].SetCurrent(m_VoltageCols[m_LastVoltageMelnetorCol - 1]);
          VoltageGgcTableControlCellClicked(m_LastVoltageMelnetorRow, m_LastVoltageMelnetorCol);
        }

        if (IsAnyVoltageGgcRowSelected() && currentStudyCase.isAnalysisResultsValid)
        {
          m_RunLF_Button.Enabled = true;
        }
      }
    }

    private void VoltageTB_TextChanged(object sender, EventArgs e)
    {
      double d;
      TextBox tb = sender as TextBox;
      if (m_VoltageGGC.DataSource != null && Double.TryParse(tb.Text.Trim(), out d))
      {
        PopulateVoltagePageDgv();
      }
    }
    #endregion

    #region Performance Index
    /// <summary>
    /// One row per outage pair in IndexDt with its five performance indices, on the equipment
    /// rating ("Rate") or the base case ("Base") as the alert basis selects.
    /// </summary>
    public void LoadPerformingPage()
    {
      DataTable performingDt = m_PerformingGGC.DataSource as DataTable;
      if (performingDt == null)
      {
        performingDt = new DataTable();
        foreach (string name in new[] { "Outage1", "DeviceID1", "DeviceType1", "Outage2", "DeviceID2", "DeviceType2", "VVsp", "DeltaP", "DeltaQ", "SSsp", "Combined" })
        {
          performingDt.Columns.Add(new DataColumn(name, typeof(string)));
        }
        m_PerformingGGC.DataSource = performingDt;
      }
      else
      {
        performingDt.Clear();
      }

      string basis = m_PrfAlertEquipRatingRB.Checked ? "Rate" : "Base";
      DataTable Dt;
      GetLoadingTableBasicData(out Dt);
      foreach (DataRow dr in Dt.Rows)
      {
        DataRow row = performingDt.NewRow();
        row["Outage1"] = dr["OutageNo1"];
        row["DeviceID1"] = dr["Element1ID"];
        row["DeviceType1"] = dr["DeviceTypeName1"];
        row["Outage2"] = dr["OutageNo2"];
        row["DeviceID2"] = dr["Element2ID"];
        row["DeviceType2"] = dr["DeviceTypeName2"];
        row["VVsp"] = string.Format("{0:#0.###}", dr["VoverVspIndex" + basis]);
        row["DeltaP"] = string.Format("{0:#0.###}", dr["DeltaPIndex" + basis]);
        row["DeltaQ"] = string.Format("{0:#0.###}", dr["DeltaQIndex" + basis]);
        row["SSsp"] = string.Format("{0:#0.###}", dr["SoverSspIndex" + basis]);
        row["Combined"] = string.Format("{0:#0.###}", dr["CombinedIndex" + basis]);
        performingDt.Rows.Add(row);
      }
      m_PerformingGGC.Refresh();
    }

    private void PerformingAlertBaseCheckChanged(object sender, EventArgs e)
    {
      RadioButton rb = (RadioButton)sender;
      if (rb.Checked == true && m_PerformingGGC.DataSource != null)
      {
        LoadPerformingPage();
      }
    }
    #endregion

    #region Contingency Assessment
    /// <summary>
    /// One row per outage pair in IndexDt with the losses and cost that the report table holds
    /// for that pair; a pair the report table lacks keeps those cells empty.
    /// </summary>
    public void LoadContingencyPage()
    {
      DataTable contingencyDt = m_ContingencyGGC.DataSource as DataTable;
      if (contingencyDt == null)
      {
        contingencyDt = new DataTable();
        foreach (string name in new[] { "Outage1", "DeviceID1", "DeviceType1", "Outage2", "DeviceID2", "DeviceType2", "GLoss", "PLoss", "CLoss", "PCost" })
        {
          contingencyDt.Columns.Add(new DataColumn(name, typeof(string)));
        }
        m_ContingencyGGC.DataSource = contingencyDt;
      }
      else
      {
        contingencyDt.Clear();
      }

      DataTable Dt;
      GetLoadingTableBasicData(out Dt);
      foreach (DataRow dr in Dt.Rows)
      {
        DataRow row = contingencyDt.NewRow();
        row["Outage1"] = dr["OutageNo1"];
        row["DeviceID1"] = dr["Element1ID"];
        row["DeviceType1"] = dr["DeviceTypeName1"];
        row["Outage2"] = dr["OutageNo2"];
        row["DeviceID2"] = dr["Element2ID"];
        row["DeviceType2"] = dr["DeviceTypeName2"];
        DataRow[] report = ReportDt.Select(string.Format("OutageNo1 = {0} AND OutageNo2 = {1}", Convert.ToInt32(dr["OutageNo1"]), Convert.ToInt32(dr["OutageNo2"])));
        if (report.Length > 0)
        {
          row["GLoss"] = string.Format("{0:#0.###}", report[0]["GLOSSS"]);
          row["PLoss"] = string.Format("{0:#0.###}", report[0]["PLOSS"]);
          row["CLoss"] = string.Format("{0:#0.###}", report[0]["CLOSS"]);
          row["PCost"] = string.Format("{0:#0.###}", report[0]["PCOST"]);
        }
        contingencyDt.Rows.Add(row);
      }
      m_ContingencyGGC.Refresh();
    }
    #endregion

    #region Designer handlers
    /// <summary>The status text is the control's AccessibleDescription while the mouse is over it.</summary>
    private void control_Enter(object sender, EventArgs e)
    {
      Control c = sender as Control;
      if (c != null && m_Callbacks != null)
      {
        m_Callbacks.UpdateStatusText(c.AccessibleDescription);
      }
    }

    private void control_Leave(object sender, EventArgs e)
    {
      if (m_Callbacks != null)
      {
        m_Callbacks.UpdateStatusText(string.Empty);
      }
    }

    /// <summary>A click on a report's row selects it, and the page shown is built for it.</summary>
    private void m_ReportSelectionGrid_TableControlCellClick(object sender, GridTableControlCellClickEventArgs e)
    {
      Record record = m_ReportSelectionGrid.Table.DisplayElements[e.Inner.RowIndex] as Record;
      if (record == null)
      {
        return;
      }
      CurrentReport = Convert.ToInt32(record.GetValue("Index"));
      StudyCaseScreeningTB.Text = GetIncludeCAScreening();
      StudyCaseBaseTB.Text = GetStudyCaseBase();
      if (m_LoadingRB.Checked)
      {
        LoadLoadingPage();
        m_LoadingPageLoaded = true;
      }
      else if (m_VoltageRB.Checked)
      {
        LoadVoltagePage();
        m_VoltagePageLoaded = true;
      }
      else if (m_PerformingIndexRB.Checked)
      {
        LoadPerformingPage();
      }
      else if (m_ContingencyAssesmentRB.Checked)
      {
        LoadContingencyPage();
      }
    }

    /// <summary>The selected report's row is shown in bold.</summary>
    private void m_ReportSelectionGrid_QueryCellStyleInfo(object sender, GridTableCellStyleInfoEventArgs e)
    {
      Record record = e.TableCellIdentity.DisplayElement == null ? null : e.TableCellIdentity.DisplayElement.GetRecord();
      if (record != null && Convert.ToInt32(record.GetValue("Index")) == m_CurrentReport)
      {
        e.Style.Font.Bold = true;
      }
    }

    /// <summary>A pair that did not converge, and a count of violations above zero, are shown in red.</summary>
    private static void MarkViolations(GridTableCellStyleInfoEventArgs e, string[] countColumns)
    {
      GridColumnDescriptor column = e.TableCellIdentity.Column;
      Record record = e.TableCellIdentity.DisplayElement == null ? null : e.TableCellIdentity.DisplayElement.GetRecord();
      if (column == null || record == null)
      {
        return;
      }
      object value = record.GetValue(column.MappingName);
      int count;
      if ((column.MappingName == "Converge" && Convert.ToString(value) == "No") ||
          (Array.IndexOf(countColumns, column.MappingName) >= 0 && int.TryParse(Convert.ToString(value), out count) && count > 0))
      {
        e.Style.TextColor = Color.Red;
      }
    }

    private void m_LoadingGGC_QueryCellStyleInfo(object sender, GridTableCellStyleInfoEventArgs e)
    {
      MarkViolations(e, new[] { "Bus", "Cable", "Line", "Imp", "PD", "Xfmr", "Gen" });
    }

    private void m_VoltageGGC_QueryCellStyleInfo(object sender, GridTableCellStyleInfoEventArgs e)
    {
      MarkViolations(e, new[] { "CriticalUV", "MarginUV", "MarginOV", "CriticalOV" });
    }

    /// <summary>
    /// Exports the table of the page shown, headed by that page's selector text, through the
    /// export dialog (folder and file name of the selected report).
    /// </summary>
    private void m_Export_Button_Click(object sender, EventArgs e)
    {
      if (CurrentReport < 0)
      {
        return;
      }
      DataTable dt;
      RadioButton page;
      if (m_LoadingRB.Checked) { dt = m_LoadingGGC.DataSource as DataTable; page = m_LoadingRB; }
      else if (m_VoltageRB.Checked) { dt = m_VoltageGGC.DataSource as DataTable; page = m_VoltageRB; }
      else if (m_PerformingIndexRB.Checked) { dt = m_PerformingGGC.DataSource as DataTable; page = m_PerformingIndexRB; }
      else if (m_ContingencyAssesmentRB.Checked) { dt = m_ContingencyGGC.DataSource as DataTable; page = m_ContingencyAssesmentRB; }
      else { dt = m_StudyIDTable; page = m_BaseCaseRB; }
      if (dt == null)
      {
        return;
      }
      CSummaryReportExport export = new CSummaryReportExport(dt, Reports[CurrentReport].ProjectPath, Reports[CurrentReport].ReportName, page.Text);
      export.Callbacks = m_Callbacks;
      export.ShowDialog(this);
    }

    private void m_Close_Button_Click(object sender, EventArgs e)
    {
      if (m_Callbacks != null)
      {
        m_Callbacks.ClosingAnalyzer();
      }
      Close();
    }
    #endregion
  }
}
