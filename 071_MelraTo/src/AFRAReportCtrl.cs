/*
 * Shows a list of reports in a grid bound to an in-memory table, and lets callers read and set
 * each row's referred and selected flags. LoadData fills the table from AFRAReportRow objects, and
 * the grid picks the rows up through its binding source. SetRef, SetSelect and GetSelect address
 * rows by grid row index and reach the table values through each grid row's bound DataRowView. The
 * shared bIncidentEnergy flag, set by SetIncidentEnergy, makes the referred cells read-only and
 * switches their images to the gray set during cell formatting.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace MelraTo
{
    public partial class AFRAReportCtrl : UserControl
    {
        public AFRAReportCtrl()
        {
            try
            {
                // This call is required by the Windows.Forms Designer.
                InitializeComponent();
                // Runs after InitializeComponent so that the flag starts false before any
                // formatting reads it.
                InitializeLocalVariables();
            }
            catch
            {
                // If setup fails, the partly built control is disposed and the original exception
                // is rethrown.
                base.Dispose(true);
                throw;
            }
        }

        public void LoadData(List<AFRAReportRow> ReportRows)
        {
            // Clearing first means each call replaces the whole list, and an empty list leaves the
            // grid empty.
            AFRAReportTbl.Rows.Clear();

            int i = 0;
            if (i < ReportRows.Count)
            {
                do
                {
                    DataRow row = this.AFRAReportTbl.NewRow();
                    // Values are copied by column position: 0 referred, 1 selected, 2 report name,
                    // 3 extension.
                    row[0] = ReportRows[i].referred;
                    row[1] = ReportRows[i].selected;
                    row[2] = ReportRows[i].reportName;
                    row[3] = ReportRows[i].reportExt;
                    AFRAReportTbl.Rows.Add(row);
                    i = i + 1;
                }
                while (i < ReportRows.Count);
            }
            // Marks every loaded row as Unchanged, so later edits are the only pending changes.
            this.AFRAReportTbl.AcceptChanges();
            this.ReportsGrid.Refresh();
            return;
        }


        /// <summary>
        /// The row index comes from the grid; an index outside its rows throws from the Rows
        /// indexer. The value is written to table column 0.
        /// </summary>
        public void SetRef(int row, int col, System.Boolean bSet)
        {
            // GetcurrentRow
            DataRowView LKrow = this.ReportsGrid.Rows[row].DataBoundItem as DataRowView;
            if (LKrow != null)
            {
                LKrow.BeginEdit();
                LKrow[0] = bSet;
                LKrow.EndEdit();
            }
        }


        public void SetSelect(int row, int col, System.Boolean bSet)
        {
            // GetcurrentRow
            DataRowView LKrow = this.ReportsGrid.Rows[row].DataBoundItem as DataRowView;
            if (LKrow != null)
            {
                LKrow.BeginEdit();
                LKrow[1] = bSet;
                LKrow.EndEdit();
            }
        }
        /// <summary>
        /// The index refers to grid columns (0 referred image, 1 text, 2 select checkbox, 3 report
        /// name), not to table columns.
        /// </summary>
        public void ShowColumn(int ncol, System.Boolean bshow)
        {
            if (bshow == true)
            {
                this.ReportsGrid.Columns[ncol].Visible = true;
            }
            else
                this.ReportsGrid.Columns[ncol].Visible = false;
        }
        public int GetRowCount()
        {
            // Counts table rows, which match the grid rows because the grid is bound to this
            // table.
            return AFRAReportTbl.Rows.Count;
        }

        public System.Boolean GetSelect(int row, int col)
        {
            DataRowView LKrow;
            System.Boolean ret = false;

            // GetcurrentRow
            LKrow = this.ReportsGrid.Rows[row].DataBoundItem as DataRowView;
            if (LKrow != null)
            {
                // Returns false when the grid row has no bound DataRowView.
                ret = System.Convert.ToBoolean(LKrow[1].ToString());
            }
            return ret;
        }

        public void InitializeLocalVariables()
        {
            bIncidentEnergy = false;
        }
        
        public void SetIncidentEnergy(System.Boolean bSet)
        {
            bIncidentEnergy = bSet;

            int i = 0;
            if (i < this.ReportsGrid.Rows.Count)
            {
                do
                {
                    // Only rows already in the grid at the time of this call are changed.
                    this.ReportsGrid.Rows[i].Cells[0].ReadOnly = bSet;
                    i = i + 1;
                }
                while (i < ReportsGrid.Rows.Count);
            }
            return;
        }
        private void ReportsGrid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                if (e.Value != null)
                {
                    if (e.ColumnIndex == 0)
                    {
                        DataRowView LKrow = this.ReportsGrid.Rows[e.RowIndex].DataBoundItem as DataRowView;
                        if (LKrow != null)
                        {
                                // The image index is 1 when the row is referred, 0 when it isn't,
                                // plus 2 when incident energy is on; referred with incident energy
                                // on gives 3.
                                bool bSet = Convert.ToBoolean(LKrow[0]);
                                if (bSet)
                                {
                                    if (bIncidentEnergy)
                                        e.Value = imageListRef.Images[3];
                                    else
                                        e.Value = imageListRef.Images[1];
                                }
                                else
                                {
                                    if (bIncidentEnergy)
                                        e.Value = imageListRef.Images[2];
                                    else
                                        e.Value = imageListRef.Images[0];
                                }
                                e.FormattingApplied = true;
                        }
                    }
                    // Grid column 3 shows the report name, which is left-aligned while the other
                    // cells use the centered default style.
                    if (e.ColumnIndex == 3)
                    {
                        ReportsGrid.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any formatting error is caught here and discarded, so the cell keeps its value
                // as it is.
                string message = ex.Message;
            }
        }
    }

}
