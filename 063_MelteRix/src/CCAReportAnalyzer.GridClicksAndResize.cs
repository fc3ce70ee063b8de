/*
 * Handles clicks, double clicks and resizing for the report analyzer form's grids. A single click
 * on a grid cell maps the clicked column's data-table column name to a description that goes to
 * the status bar through m_Callbacks, and enables the load flow button when the study case's
 * analysis results are valid. A double click on an element ID cell reads that value from the
 * grid's current record and asks m_Callbacks to locate the element. HideN2 trims N-2 outage
 * columns from the visible grid and sets N2Removed, which the performance and contingency click
 * handlers then use to shift column indexes. Resize applies size deltas only between ResizeBegin,
 * which stores the form size, and ResizeEnd, which resets it to -1.
 */
using RenvaRex;
using Syncfusion.Grouping;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Grid.Grouping;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace MelteRix
{
  public partial class CCAReportAnalyzer : Form
  {
    /// <summary>
    /// Col is the grid's 1-based column index, so Col - 1 addresses the bound DataTable column; the
    /// matched column name picks one status message.
    /// </summary>
    public void PerformingGgcTableControlCellClick(int Row, int Col)
    {
      if (IsAnyPerformingGgcRowSelected())
      {
        if (currentStudyCase.isAnalysisResultsValid)
        {
          m_RunLF_Button.Enabled = true;
        }
        string strMsg = String.Empty;
        DataTable dtSource = (DataTable)m_PerformingGGC.DataSource;
        // After HideN2 has removed three visible columns, grid columns past 3 no longer line up
        // with the data table, so they are shifted by 3; for example a click on grid column 4
        // becomes Col 7 and reads dtSource.Columns[6].
        if (N2Removed && Col > 3)
          Col = Col + 3;

        if (dtSource.Columns[Col - 1].ColumnName == "Outage1")
        {
          strMsg = "N-1 Outage order";
        }
        else if (dtSource.Columns[Col - 1].ColumnName == "DeviceID1")
        {
          strMsg = "N-1 Outage device ID";
        }
        else if (dtSource.Columns[Col - 1].ColumnName == "DeviceType1")
        {
          strMsg = "N-1 Outage device type";
        }
        else if (dtSource.Columns[Col - 1].ColumnName == "Outage2")
        {
          strMsg = "N-2 Outage order";
        }
        else if (dtSource.Columns[Col - 1].ColumnName == "DeviceID2")
        {
          strMsg = "N-2 Outage device ID";
        }
        else if (dtSource.Columns[Col - 1].ColumnName == "DeviceType2")
        {
          strMsg = "N-2 Outage device type";
        }
        else if (dtSource.Columns[Col - 1].ColumnName == "VVsp")
        {
          strMsg = "Voltage security performance index in percent";
        }
        else if (dtSource.Columns[Col - 1].ColumnName == "DeltaP")
        {
          strMsg = "Real power change performance index in percent";
        }
        else if (dtSource.Columns[Col - 1].ColumnName == "DeltaQ")
        {
          strMsg = "Reactive power change performance index in percent";
        }
        else if (dtSource.Columns[Col - 1].ColumnName == "SSsp")
        {
          strMsg = "Loading security performance index in percent";
        }
        else if (dtSource.Columns[Col - 1].ColumnName == "Combined")
        {
          strMsg = "Combined performance index in percent";
        }
        // A column with no matching name sends an empty string, which clears the previous status
        // text.
        m_Callbacks.UpdateStatusText(strMsg);
      }
    }

    /// <summary>
    /// Unwraps the grid event into row and column indexes so the same logic can also be driven by a
    /// direct call.
    /// </summary>
    private void ContingencyGGC_TableControlCellClick(object sender, GridTableControlCellClickEventArgs e)
    {
      ContingencyGgcTableControlCellClick(e.Inner.RowIndex, e.Inner.ColIndex);      
    }

    /// <summary>
    /// Works like the performance grid handler, including the N2Removed shift, but describes the
    /// loss and cost columns of the contingency table.
    /// </summary>
    public void ContingencyGgcTableControlCellClick(int Row, int Col)
    {
      if (IsAnyContingencyGgcRowSelected())
      {
        if (currentStudyCase.isAnalysisResultsValid)
        {
          m_RunLF_Button.Enabled = true;
        }
        string strMsg = String.Empty;
        DataTable dtSource = (DataTable)m_ContingencyGGC.DataSource;
        if (N2Removed && Col > 3)
          Col = Col + 3;

        if (dtSource.Columns[Col - 1].ColumnName == "Outage1")
        {
          strMsg = "N-1 Outage order";
        }
        else if (dtSource.Columns[Col - 1].ColumnName == "DeviceID1")
        {
          strMsg = "N-1 Outage device ID";
        }
        else if (dtSource.Columns[Col - 1].ColumnName == "DeviceType1")
        {
          strMsg = "N-1 Outage device type";
        }
        else if (dtSource.Columns[Col - 1].ColumnName == "Outage2")
        {
          strMsg = "N-2 Outage order";
        }
        else if (dtSource.Columns[Col - 1].ColumnName == "DeviceID2")
        {
          strMsg = "N-2 Outage device ID";
        }
        else if (dtSource.Columns[Col - 1].ColumnName == "DeviceType2")
        {
          strMsg = "N-2 Outage device type";
        }
        else if (dtSource.Columns[Col - 1].ColumnName == "GLoss")
        {
          strMsg = "Generation power loss in MW";
        }
        else if (dtSource.Columns[Col - 1].ColumnName == "PLoss")
        {
          strMsg = "Customer power loss in MW";
        }
        else if (dtSource.Columns[Col - 1].ColumnName == "CLoss")
        {
          strMsg = "Interrupted customers";
        }
        else if (dtSource.Columns[Col - 1].ColumnName == "PCost")
        {
          strMsg = "Interrupted power loss cost in 1,000 $";
        }

        m_Callbacks.UpdateStatusText(strMsg);
      }
    }

    private void LoadingViolationsGrid_TableControlCellClick(object sender, GridTableControlCellClickEventArgs e)
    {
      LoadingViolationsGridTableControlCellClick(e.Inner.RowIndex, e.Inner.ColIndex);
    }
    /// <summary>
    /// Unlike the two handlers above, this grid gets no N2Removed column shift, so grid column Col
    /// always maps to data column Col - 1.
    /// </summary>
    public void LoadingViolationsGridTableControlCellClick(int Row, int Col)
    {
      if (IsAnyGridCellSelected(m_LoadingViolationsGrid))
      {
        if (currentStudyCase.isAnalysisResultsValid)
        {
          m_RunLF_Button.Enabled = true;
        }
        string strMsg = String.Empty;
        DataTable dtSource = (DataTable)m_LoadingViolationsGrid.DataSource;
        if (dtSource.Columns[Col - 1].ColumnName == "DeviceID")
        {
          strMsg = "Device ID for Violated element";
        }
        else if (dtSource.Columns[Col - 1].ColumnName == "DeviceType")
        {
          strMsg = "Device Type for Violated element";
        }
        else if (dtSource.Columns[Col - 1].ColumnName == "DeviceCondition")
        {
          // Grid row 3 is the first data row, so Row - 3 gives the DataTable row; for example a
          // click on grid row 5 reads dtSource.Rows[2]. Any value containing OVERLOAD in any
          // letter case gets the overloaded wording, and every other value gets the overswing
          // wording.
          if (dtSource.Rows[Row - 3] != null && dtSource.Rows[Row - 3].ItemArray[Col - 1].ToString().ToUpper().Contains("OVERLOAD"))
            strMsg = "Condition for Violated Element-Overloaded";
          else
            strMsg = "Condition for Violated Element-Overswing";
        }
        else if (dtSource.Columns[Col - 1].ColumnName == "DeviceRating")
        {
          // The wording follows the header text currently shown on descriptor column 3, not the
          // cell data, so renaming that header changes which message appears.
          if (m_LoadingViolationsGrid.TableDescriptor.Columns[3].HeaderText == "Base Value")
          {
            strMsg = "Base case loading for Violated Element";
          }
          else
          {
            strMsg = "Equipment Rating/limit for Violated Element";
          }
        }
        else if (dtSource.Columns[Col - 1].ColumnName == "DeviceCTG")
        {
          strMsg = "Post Contingency Value for Violated Element";
        }
        else if (dtSource.Columns[Col - 1].ColumnName == "DeviceViolation")
        {
          // Here the choice depends on the header of descriptor column 5 being exactly "%
          // Deviation".
          if (m_LoadingViolationsGrid.TableDescriptor.Columns[5].HeaderText == "% Deviation")
          {
            strMsg = "Difference Between Post Contingency value and base case value in Percent";
          }
          else
          {
            strMsg = "Difference Between Post Contingency value and critcal/marginal alert in Percent";
          }
        }
        else if (dtSource.Columns[Col - 1].ColumnName == "DeviceViolationType")
        {
          strMsg = "Violation Type Critical/Marginal";
        }
        m_Callbacks.UpdateStatusText(strMsg);
      }
    }

    private void VoltageViolationsGGC_TableControlCellClick(object sender, GridTableControlCellClickEventArgs e)
    {
      VoltageViolationsGgcTableControlCellClick(e.Inner.RowIndex, e.Inner.ColIndex);
    }

    public void VoltageViolationsGgcTableControlCellClick(int Row, int Col)
    {
      if (IsAnyGridCellSelected(m_VoltageViolationsGGC))
      {
        if (currentStudyCase.isAnalysisResultsValid)
        {
          m_RunLF_Button.Enabled = true;
        }
        string strMsg = String.Empty;
        DataTable dtSource = (DataTable)m_VoltageViolationsGGC.DataSource;
        if (dtSource.Columns[Col - 1].ColumnName == "DeviceID")
        {
          strMsg = "Device ID for Violated element";
        }
        else if (dtSource.Columns[Col - 1].ColumnName == "DeviceType")
        {
          strMsg = "Device Type for Violated element";
        }
        else if (dtSource.Columns[Col - 1].ColumnName == "DeviceCondition")
        {
          // The match is exact and case-sensitive: only "Undervoltage" or "Overvoltage" give the
          // voltage wording, and any other value falls through to overswing.
          if (dtSource.Rows[Row - 3] != null && dtSource.Rows[Row - 3].ItemArray[Col - 1] != null && 
            (dtSource.Rows[Row - 3].ItemArray[Col - 1].ToString() == "Undervoltage" ||
            dtSource.Rows[Row - 3].ItemArray[Col - 1].ToString() == "Overvoltage"))
            strMsg = "Condition for Violated Element-Overvoltage/Undervoltage";
          else
            strMsg = "Condition for Violated Element-Overswing";
        }
        else if (dtSource.Columns[Col - 1].ColumnName == "DeviceRating")
        {
          if (m_VoltageViolationsGGC.TableDescriptor.Columns[3].HeaderText == "Base Value(%)")
          {
            strMsg = "Base case voltage for Violated Element";
          }
          else
          {
            strMsg = "Equipment Rating/limit for Violated Element";
          }
        }
        else if (dtSource.Columns[Col - 1].ColumnName == "DeviceCTG")
        {
          strMsg = "Post Contingency Value for Violated Element";
        }
        else if (dtSource.Columns[Col - 1].ColumnName == "DeviceViolation")
        {
          // This branch tests the header of descriptor column 3, the same test used for
          // DeviceRating above.
          if (m_VoltageViolationsGGC.TableDescriptor.Columns[3].HeaderText == "Base Value(%)")
          {
            strMsg = "Difference Between Post Contingency value and base case value in Percent";
          }
          else
          {
            strMsg = "Difference Between Post Contingency value and critcal/marginal alert in Percent";
          }
        }
        else if (dtSource.Columns[Col - 1].ColumnName == "DeviceViolationType")
        {
          strMsg = "Violation Type Critical/Marginal";
        }
        m_Callbacks.UpdateStatusText(strMsg);
      }
    }
    /// <summary>
    /// Builds the help context from the form's Tag, which must hold a boxed int or the cast throws,
    /// plus an offset for the checked report radio button; for example a Tag of 100 with the
    /// voltage button checked gives 104. With no button checked the base value is sent unchanged.
    /// </summary>
    private void m_Help_Button_Click(object sender, EventArgs e)
    {
      UInt32 ContextID = (UInt32)(int)this.Tag;
      if (m_LoadingRB.Checked)
      {
        ContextID += 3;
      }
      else if (m_VoltageRB.Checked)
      {
        ContextID += 4;
      }
      else if (m_PerformingIndexRB.Checked)
      {
        ContextID += 5;
      }
      else if (m_ContingencyAssesmentRB.Checked)
      {
        ContextID += 6;
      }

      m_Callbacks.OnCommandHelp(ContextID);
    }

    /// <summary>
    /// Works on the grid of the first visible group box, checked in the order loading, voltage,
    /// performing, contingency, and does nothing when none is visible.
    /// </summary>
    public void HideN2()
    {
      GridGroupingControl ggc;
      if (m_LoadingGB.Visible)
      {
        ggc = m_LoadingGGC;
      }
      else if (m_VoltageGB.Visible)
      {
        ggc = m_VoltageGGC;
      }
      else if (m_PerformingGB.Visible)
      {
        ggc = m_PerformingGGC;
      }
      else if (m_ContingencyGB.Visible)
      {
        ggc = m_ContingencyGGC;
      }
      else
      {
        return;
      }
      DataTable dt = (DataTable)ggc.DataSource;
      bool N2Data = false;
      // N-2 data counts as present when any row's Outage2 parses to a value above 0; empty or
      // non-numeric text counts as 0. The scan reads the Outage2 column before the Contains check
      // below, so a table with rows is expected to have that column.
      for (int i = 0; i < dt.Rows.Count; i++)
      {
        DataRow dr = dt.Rows[i];
        if (dr["Outage2"] != null && StrToDoubleDefault(0, dr["Outage2"].ToString()) > 0)
        {
          N2Data = true;
          break;
        }
      }

      // The N-2 columns leave the visible set when the study case is not N-2 or no row has N-2
      // data; N2Removed is set here and not cleared anywhere in this method.
      if (dt.Columns.Contains("Outage2"))
      {
        if (!Reports[CurrentReport].ContingencyDb.StudyCase.N2Contingency || !N2Data)
        {
          ggc.TableDescriptor.VisibleColumns.Remove("Outage2");
          ggc.TableDescriptor.VisibleColumns.Remove("DeviceID2");
          ggc.TableDescriptor.VisibleColumns.Remove("DeviceType2");
          N2Removed = true;
        }
      }
      // The same removal test is applied to the unnumbered outage columns, using the study case's
      // N-1 flag together with the N-2 data found above.
      if (dt.Columns.Contains("Outage"))
      {
        if (!Reports[CurrentReport].ContingencyDb.StudyCase.N1Contingency || !N2Data)
        {
          ggc.TableDescriptor.VisibleColumns.Remove("Outage");
          ggc.TableDescriptor.VisibleColumns.Remove("DeviceID");
          ggc.TableDescriptor.VisibleColumns.Remove("DeviceType");
          N2Removed = true;
        }
      }
      // Rebinding the same table makes the grid redraw with the changed set of visible columns.
      ggc.DataSource = dt;
      if (Reports[CurrentReport].ContingencyDb.StudyCase.N2Contingency)
      {
        if (!m_LoadingGB.Visible && !m_VoltageGB.Visible && !m_PerformingGB.Visible && !m_ContingencyGB.Visible)
          return;

        // originalColumns gives each column's home position; an N-2 column that is missing is
        // inserted at that index, so Outage2 goes back at position 3, DeviceID2 at 4 and
        // DeviceType2 at 5.
        string[] originalColumns = new string[] { "Outage1", "DeviceID1", "DeviceType1", "Outage2", "DeviceID2", "DeviceType2" };
        string[] colsToShow = new string[] { "Outage2", "DeviceID2", "DeviceType2" };
        int idx = -1;
        foreach (string str in colsToShow)
        {
          idx = ggc.TableDescriptor.VisibleColumns.IndexOf(str);
          if (idx < 0)
          {
            idx = Array.IndexOf(originalColumns, str);
            if (idx >= 0)
              ggc.TableDescriptor.VisibleColumns.Insert(idx, str);
          }
        }
      }
    }

    /// <summary>
    /// Returns false for null; other input is trimmed, and it counts as numeric if int or double
    /// parsing succeeds under the current culture.
    /// </summary>
    public bool IsNumeric(string Str)
    {
      bool Ret = false;
      int IntOut;
      double DblOut;

      if (Str != null)
      {
        Str = Str.Trim();

        if (int.TryParse(Str, out IntOut))
          Ret = true;
        else if (Double.TryParse(Str, out DblOut))
          Ret = true;
      }
      return Ret;
    }

    /// <summary>
    /// Falls back to DefaultValue whenever IsNumeric rejects the text; for example "abc" returns
    /// DefaultValue and "2.5" returns 2.5.
    /// </summary>
    public double StrToDoubleDefault(double DefaultValue, string Value)
    {
      double Ret = DefaultValue;

      if (IsNumeric(Value))
        Ret = Convert.ToDouble(Value);

      return Ret;
    }

    private void LoadingViolationsGrid_TableControlCellDoubleClick(object sender, GridTableControlCellClickEventArgs e)
    {
      // TablesRow and TablesCol are grid coordinates, so header rows are counted and the first
      // column is 1.
      int TablesRow = e.Inner.RowIndex;
      int TablesCol = e.Inner.ColIndex;

      if (TablesCol == 1 && TablesRow >= 3) // 1 is the element ID column & 3 to 1st data row
      {
        string elemID;

        // An empty or missing ID ends the handler without asking for a locate.
        if (string.IsNullOrEmpty(elemID = GetElementID(sender, TablesRow, TablesCol)))
          return;

        LocateElemInLastActivePresentation(elemID);
      }
    }

    private void VoltageViolationsGGC_TableControlCellDoubleClick(object sender, GridTableControlCellClickEventArgs e)
    {
      int TablesRow = e.Inner.RowIndex;
      int TablesCol = e.Inner.ColIndex;

      if (TablesCol == 1 && TablesRow >= 3) // 1 is the element ID column & 3 to 1st data row
      {
        string elemID;

        if (string.IsNullOrEmpty(elemID = GetElementID(sender, TablesRow, TablesCol)))
          return;

        LocateElemInLastActivePresentation(elemID);
      }
    }

    private void PerformingGGC_TableControlCellDoubleClick(object sender, GridTableControlCellClickEventArgs e)
    {
      int TablesRow = e.Inner.RowIndex;
      int TablesCol = e.Inner.ColIndex;

      // In these grids the device ID columns are grid columns 2 and 5, and rows below 3 are header
      // rows that are ignored.
      if (TablesCol == 2 || TablesCol == 5) // 2 & 5 is the element ID column & 3 to 1st data row
      {
        if (TablesRow >= 3)
        {
          string elemID;

          if (string.IsNullOrEmpty(elemID = GetElementID(sender, TablesRow, TablesCol)))
            return;

          LocateElemInLastActivePresentation(elemID);
        }
      }
    }
    private void VoltageGGC_TableControlCellDoubleClick(object sender, GridTableControlCellClickEventArgs e)
    {
      int TablesRow = e.Inner.RowIndex;
      int TablesCol = e.Inner.ColIndex;

      if (TablesCol == 2 || TablesCol == 5) // 2 & 5 is the element ID column & 3 to 1st data row
      {
        if (TablesRow >= 3)
        {
          string elemID;

          if (string.IsNullOrEmpty(elemID = GetElementID(sender, TablesRow, TablesCol)))
            return;

          LocateElemInLastActivePresentation(elemID);
        }
      }
    }
    private void LoadingGGC_TableControlCellDoubleClick(object sender, GridTableControlCellClickEventArgs e)
    {
      int TablesRow = e.Inner.RowIndex;
      int TablesCol = e.Inner.ColIndex;

      if (TablesCol == 2 || TablesCol == 5) // 2 & 5 is the element ID column & 3 to 1st data row
      {
        if (TablesRow >= 3)
        {
          string elemID;

          if (string.IsNullOrEmpty(elemID = GetElementID(sender, TablesRow, TablesCol)))
            return;

          LocateElemInLastActivePresentation(elemID);
        }
      }
    }
    private void ContingencyGGC_TableControlCellDoubleClick(object sender, GridTableControlCellClickEventArgs e)
    {
      int TablesRow = e.Inner.RowIndex;
      int TablesCol = e.Inner.ColIndex;

      if (TablesCol == 2 || TablesCol == 5) // 2 & 5 is the element ID column & 3 to 1st data row
      {
        if (TablesRow >= 3)
        {
          string elemID;

          if (string.IsNullOrEmpty(elemID = GetElementID(sender, TablesRow, TablesCol)))
            return;

          LocateElemInLastActivePresentation(elemID);
        }
      }
    }

    /// <summary>
    /// Returns the value of grid column col - 1 from the grid's current record, not from the row
    /// that was passed in, so it relies on the click having made that row current. A sender that is
    /// not a GridGroupingControl, a null value and DBNull all give an empty string, and a
    /// non-string value makes the cast throw.
    /// </summary>
    private string GetElementID(object sender, int row, int col)
    {
      GridGroupingControl GGControl = sender as GridGroupingControl;

      if (GGControl != null)
      {
        FieldDescriptor fd = GGControl.TableDescriptor.Columns[col - 1].FieldDescriptor;
        object value = GGControl.Table.CurrentRecord.GetValue(fd);

        if (value != null && value != DBNull.Value)
        {
          return (string)value;
        }
      }

      return string.Empty;
    }

    /// <summary>
    /// Sends the element ID to the callbacks object, which does the locating.
    /// </summary>
    private void LocateElemInLastActivePresentation(string elemID)
    {
      m_Callbacks.LocateElemInLastActivePresentation(elemID);
    }

    /// <summary>
    /// The stored size is -1 outside a user drag, so resize events at other times are ignored and
    /// the delta is computed only from the last stored size.
    /// </summary>
    private void CCAReportAnalyzer_Resize(object sender, EventArgs e)
    {
      if (m_WasWidth == -1 || m_WasHeight == -1)
      {
        return;
      }
      // Grids that fill their tab grow by both the width and height change; the paired loading and
      // voltage grids grow in width here, and their heights are worked out below.
      int ChangedWidth = Width - m_WasWidth;
      int ChangedHeight = Height - m_WasHeight;
      m_WasWidth = Width;
      m_WasHeight = Height;

      /////////////////ContingencyAssesment//////////////////////
      m_DisplayDataGrid.Width = m_DisplayDataGrid.Width + ChangedWidth;
      m_DisplayDataGrid.Height = m_DisplayDataGrid.Height + ChangedHeight;

      //////////////////PerformanceIndex/////////////////////////
      m_PerformingGGC.Width = m_PerformingGGC.Width + ChangedWidth;
      m_PerformingGGC.Height = m_PerformingGGC.Height + ChangedHeight;

      /////////////////////Contingency///////////////////////////
      m_ContingencyGGC.Width = m_ContingencyGGC.Width + ChangedWidth;
      m_ContingencyGGC.Height = m_ContingencyGGC.Height + ChangedHeight;

      /////////////////////Loading Violations/////////////////////
      m_LoadingGGC.Width = m_LoadingGGC.Width + ChangedWidth;
      m_LoadingViolationsGrid.Width = m_LoadingViolationsGrid.Width + ChangedWidth;

      /////////////////////Voltage Violations/////////////////////
      m_VoltageGGC.Width = m_VoltageGGC.Width + ChangedWidth;
      m_VoltageViolationsGGC.Width = m_VoltageViolationsGGC.Width + ChangedWidth;


      // The load flow label keeps a fixed offset from the Export button, so it moves along with
      // that button.
      LoadFlowLabel.Left = m_Export_Button.Left - 311;
      LoadFlowLabel.Top = m_Export_Button.Top + 3;

      // The space from the upper grid's top to a fixed margin above the Export button is split
      // evenly between the two grids, using integer division; for example an Export top of 600 and
      // a grid top of 41 give (600 - 59 - 41) / 2 = 250 pixels each.
      int CommonGridPairHeight = Convert.ToInt32((Convert.ToInt32(m_Export_Button.Top) - 59 - Convert.ToInt32(m_LoadingGGC.Top)) / 2);

      m_LoadingGGC.Height = CommonGridPairHeight;
      m_LoadingViolationsGrid.Height = CommonGridPairHeight;

      // The lower grid is placed one pixel below the resized upper grid, so the pair stays stacked
      // without overlapping.
      m_LoadingViolationsGrid.Top = m_LoadingGGC.Bottom + 1;

      CommonGridPairHeight = Convert.ToInt32((Convert.ToInt32(m_Export_Button.Top) - 59 - Convert.ToInt32(m_VoltageGGC.Top)) / 2);

      m_VoltageGGC.Height = CommonGridPairHeight;
      m_VoltageViolationsGGC.Height = CommonGridPairHeight;

      m_VoltageViolationsGGC.Top = m_VoltageGGC.Bottom + 1;
    }

    /// <summary>
    /// Records the size at the start of a drag so the first Resize event has a starting point for
    /// its delta.
    /// </summary>
    private void CCAReportAnalyzer_ResizeBegin(object sender, EventArgs e)
    {
      m_WasWidth = Width;
      m_WasHeight = Height;
    }

    /// <summary>
    /// Setting -1 turns off delta resizing until the next ResizeBegin.
    /// </summary>
    private void CCAReportAnalyzer_ResizeEnd(object sender, EventArgs e)
    {
      m_WasWidth = -1;
      m_WasHeight = -1;
    }

    /// <summary>
    /// Disposes the form's components container, when there is one, before the base Form releases
    /// its own resources.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
  }
}
