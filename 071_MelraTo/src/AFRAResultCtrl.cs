/*
 * Shows result rows in a grid bound through a BindingSource to a one-table DataSet, and lets
 * callers reshape, fill, query and sort it. The table starts with two fixed columns, ColumnID and
 * the integer ElementType, while the grid starts with only the frozen ID column. CreateColumns or
 * ResetColumns append data columns to the table and matching read-only text columns to the grid,
 * and LoadData then fills rows by position, so columns must exist before rows are loaded. After
 * CreateColumns, option n sits at table position n+2 but grid index n+1, because ElementType has
 * no grid column; GetTableValue and SortColumns use table positions, the other getters use grid
 * indexes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;

namespace MelraTo
{
    public partial class AFRAResultCtrl : UserControl
    {
        /// <summary>
        /// Builds the designer's dataset, table, binding source and grid, leaving the table with
        /// only ColumnID and ElementType.
        /// </summary>
        public AFRAResultCtrl()
        {
            this.InitializeComponent();
        }
         
        /// <summary>
        /// Replaces every table row with one row per entry of ResultRows, in list order. Column 0
        /// gets id, column 1 gets elementType and column k from 2 up gets data[k-2], so each data
        /// array needs at least GetTableColumnCount() - 2 entries; with 5 table columns, data[0] to
        /// data[2] fill columns 2 to 4. An empty list leaves the table empty.
        /// </summary>
        public void LoadData(List<AFRAResultRow> ResultRows)
        {
            this.AFRAResultTbl.Rows.Clear();
            int nrow = 0;
            // A do-while runs its body once before testing, so each loop here is guarded by the
            // same test to skip it when there is nothing to copy.
            if (0 < ResultRows.Count)
            {
                do
                {
                    System.Data.DataRow newRow = this.AFRAResultTbl.NewRow();
                    newRow[0] = ResultRows[nrow].id;
                    newRow[1] = ResultRows[nrow].elementType;
                    int ncol = 0;
                    if (0 < this.GetTableColumnCount() - 2)
                    {
                        do
                        {
                            newRow[ncol + 2] = ResultRows[nrow].data[ncol];
                            ncol = ncol + 1;
                        }
                        while (ncol < this.GetTableColumnCount() - 2);
                    }
                    this.AFRAResultTbl.Rows.Add(newRow);
                    nrow = nrow + 1;
                }
                while (nrow < ResultRows.Count);
            }
            // Marks the loaded rows as unchanged, so the table holds no pending additions.
            this.AFRAResultTbl.AcceptChanges();
            this.ResultGrid.Refresh();
        }
         
        public void SetColumnWidth(int ncol, int nwidth)
        {
            this.ResultGrid.Columns[ncol].Width = nwidth;
        }
         
        public void ShowColumn(int ncol, bool bshow)
        {
            if (bshow)
            {
                this.ResultGrid.Columns[ncol].Visible = true;
            }
            else
            {
                this.ResultGrid.Columns[ncol].Visible = false;
            }
        }
         
        public void SetColumnHeaderText(int ncol, string sHeaderText)
        {
            this.ResultGrid.Columns[ncol].HeaderText = sHeaderText;
        }
         
        /// <summary>
        /// Adds an unbound text column to the grid only; no table column is created, and the result
        /// is the new column's grid index.
        /// </summary>
        public int AddAndSetColumnName(string columnName, string headerText)
        {
            return this.ResultGrid.Columns.Add(columnName, headerText);
        }
         
        /// <summary>
        /// Only the target is bounds-checked. DisplayIndex moves where the column is drawn, not its
        /// Index, so the other methods still reach it by its old index.
        /// </summary>
        public void MoveColumn(int nFromCol, int nToCol)
        {
            if (nToCol < this.ResultGrid.Columns.Count)
            {
                this.ResultGrid.Columns[nFromCol].DisplayIndex = nToCol;
            }
        }
         
        /// <summary>
        /// Counts grid rows, which can differ from GetTableRowCount while the grid is detached by
        /// BindData(false).
        /// </summary>
        public int GetRowCount()
        {
            return this.ResultGrid.Rows.Count;
        }
         
        public int GetColumnCount()
        {
            return this.ResultGrid.Columns.Count;
        }
         
        public string GetColumnName(int ncol)
        {
            return this.ResultGrid.Columns[ncol].Name;
        }
         
        public void ResetRows()
        {
            if (this.ResultGrid.Rows.Count > 0)
            {
                this.ResultGrid.Rows.Clear();
            }
        }
         
        /// <summary>
        /// Detaches the grid and mutes list change events while the column sets change, then binds
        /// again. Unlike CreateColumns, it keeps every existing table column and its rows and
        /// appends the new ones, taking no width or visibility settings.
        /// </summary>
        public void ResetColumns(string[] columnNames, string[] gridColumnHeaders)
        {
            this.ResultGrid.DataSource = null;
            this.BindingSource.RaiseListChangedEvents = false;
            // Keeps grid column 0, the frozen ID column, and removes every later column from the
            // end.
            if (this.ResultGrid.Columns.Count > 1)
            {
                do
                {
                    this.ResultGrid.Columns.RemoveAt(this.ResultGrid.Columns.Count - 1);
                }
                while (this.ResultGrid.Columns.Count > 1);
            }
            int colCount = columnNames.Length;
            DataColumn[] tableArray = new DataColumn[colCount];
            // gridColumnHeaders is read at the same index as columnNames, so it needs at least as
            // many entries.
            DataGridViewColumn[] gridColumnArray = new DataGridViewColumn[gridColumnHeaders.Length];
            int n = 0;
            if (0 < colCount)
            {
                do
                {
                    DataColumn newDatatableColumn = new DataColumn();
                    newDatatableColumn.ColumnName = columnNames[n];
                    newDatatableColumn.Caption = gridColumnHeaders[n];
                    tableArray[n] = newDatatableColumn;
                    ExDataGridViewTextBoxColumn newGridViewColumn = new ExDataGridViewTextBoxColumn();
                    newGridViewColumn.DataPropertyName = columnNames[n];
                    newGridViewColumn.Frozen = false;
                    newGridViewColumn.HeaderText = gridColumnHeaders[n];
                    newGridViewColumn.Name = columnNames[n];
                    newGridViewColumn.ReadOnly = true;
                    newGridViewColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                    gridColumnArray[n] = newGridViewColumn;
                    n = n + 1;
                }
                while (n < columnNames.Length);
            }
            // New names must not already be in the table, since a DataColumnCollection rejects a
            // duplicate name.
            this.AFRAResultTbl.Columns.AddRange(tableArray);
            this.BindingSource.RaiseListChangedEvents = true;
            this.AFRAResultTbl.AcceptChanges();
            // Rebinding comes before the grid columns are added; AutoGenerateColumns is off, so
            // binding creates no columns and each added column finds its data by DataPropertyName.
            this.ResultGrid.DataSource = this.BindingSource;
            this.ResultGrid.Columns.AddRange(gridColumnArray);
        }
         
        /// <summary>
        /// Clears all rows and rebuilds the data columns from ResultOptions, one table column and
        /// one grid column per option, with each grid column's width and visibility taken from its
        /// option.
        /// </summary>
        public void CreateColumns(List<AFRAResultColumnOption> ResultOptions)
        {
            this.AFRAResultTbl.Rows.Clear();
            if (this.ResultGrid.Columns.Count > 1)
            {
                do
                {
                    this.ResultGrid.Columns.RemoveAt(this.ResultGrid.Columns.Count - 1);
                }
                while (this.ResultGrid.Columns.Count > 1);
            }
            // Trims the table back to ColumnID and ElementType, the two columns LoadData fills
            // from id and elementType.
            if (this.AFRAResultTbl.Columns.Count > 2)
            {
                do
                {
                    this.AFRAResultTbl.Columns.RemoveAt(this.AFRAResultTbl.Columns.Count - 1);
                }
                while (this.AFRAResultTbl.Columns.Count > 2);
            }
            DataColumn[] tableArray = new DataColumn[ResultOptions.Count];
            DataGridViewColumn[] gridColumnArray = new DataGridViewColumn[ResultOptions.Count];
            int n = 0;
            if (0 < ResultOptions.Count)
            {
                do
                {
                    DataColumn newDatatableColumn = new DataColumn();
                    newDatatableColumn.ColumnName = ResultOptions[n].columnNames;
                    newDatatableColumn.Caption = ResultOptions[n].gridColumnHeaders;
                    tableArray[n] = newDatatableColumn;
                    ExDataGridViewTextBoxColumn newGridViewColumn = new ExDataGridViewTextBoxColumn();
                    newGridViewColumn.DataPropertyName = ResultOptions[n].columnNames;
                    newGridViewColumn.Frozen = false;
                    newGridViewColumn.HeaderText = ResultOptions[n].gridColumnHeaders;
                    newGridViewColumn.Name = ResultOptions[n].columnNames;
                    newGridViewColumn.ReadOnly = true;
                    newGridViewColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                    newGridViewColumn.Width = ResultOptions[n].nWidth;
                    if (ResultOptions[n].bShow)
                    {
                        newGridViewColumn.Visible = true;
                    }
                    else
                    {
                        newGridViewColumn.Visible = false;
                    }
                    gridColumnArray[n] = newGridViewColumn;
                    n = n + 1;
                }
                while (n < ResultOptions.Count);
            }
            // Table columns go in before grid columns so each grid column's DataPropertyName
            // already names a table column.
            this.AFRAResultTbl.Columns.AddRange(tableArray);
            this.AFRAResultTbl.AcceptChanges();
            this.ResultGrid.Columns.AddRange(gridColumnArray);
        }
         
        public int GetTableColumnIndex(string colName)
        {
            return this.AFRAResultTbl.Columns.IndexOf(colName);
        }
         
        /// <summary>
        /// Scans grid columns in index order and returns the first whose bound name matches, or -1.
        /// Columns added by AddAndSetColumnName are unbound, so they are not found by name.
        /// </summary>
        public int GetGridColumnIndex(string dataPropertyName)
        {
            int index = -1;
            for (int n = 0; n < this.GetColumnCount(); n++)
            {
                if (this.ResultGrid.Columns[n].DataPropertyName == dataPropertyName)
                {
                    index = n;
                    break;
                }
            }
            return index;
        }
         
        public int GetTableColumnCount()
        {
            return this.AFRAResultTbl.Columns.Count;
        }
         
        public int GetSelectedRowCount()
        {
            return this.ResultGrid.Rows.GetRowCount(DataGridViewElementStates.Selected);
        }
         
        public int GetSelectedColumnCount()
        {
            return this.ResultGrid.Columns.GetColumnCount(DataGridViewElementStates.Selected);
        }
         
        /// <summary>
        /// Appends one entry per selected column to the caller's list without clearing it; name
        /// holds the grid index as text, so index 3 gives "3".
        /// </summary>
        public void GetSelectedColumn(List<AFRAResultColumnSelection> lists)
        {
            int nCount = this.ResultGrid.Columns.GetColumnCount(DataGridViewElementStates.Selected);
            if (nCount > 0)
            {
                for (int i = 0; i < nCount; i++)
                {
                    AFRAResultColumnSelection selection = new AFRAResultColumnSelection();
                    selection.idex = this.ResultGrid.SelectedColumns[i].Index;
                    int idex = this.ResultGrid.SelectedColumns[i].Index;
                    selection.name = idex.ToString();
                    lists.Add(selection);
                }
            }
        }
         
        public bool GetShowColumnStatus(int ncol)
        {
            return this.ResultGrid.Columns[ncol].Visible;
        }
         
        /// <summary>
        /// CurrentCell is null when the grid has no current cell, so a cell must be current before
        /// this or the next method is called.
        /// </summary>
        public int GetCurrentCellRowNumber()
        {
            return this.ResultGrid.CurrentCell.RowIndex;
        }
         
        public int GetCurrentCellColNumber()
        {
            return this.ResultGrid.CurrentCell.ColumnIndex;
        }
         
        /// <summary>
        /// Reads the displayed cell by grid indexes; the cell must hold a non-null value for
        /// ToString to succeed.
        /// </summary>
        public string GetValue(int nrow, int ncol)
        {
            return this.ResultGrid.Rows[nrow].Cells[ncol].Value.ToString();
        }
         
        public string GetColumnHeaderText(int ncol)
        {
            return this.ResultGrid.Columns[ncol].HeaderText;
        }
         
        /// <summary>
        /// Uses the column's own header back color, falling back to the grid's default header
        /// style. The mask drops the alpha byte and keeps RGB in the low 24 bits: a color whose
        /// ToArgb is 0xFFFF0000 gives 0xFF0000. If neither style sets a color, the empty Color
        /// gives 0.
        /// </summary>
        public uint GetColumnHeaderColorValue(int ncol)
        {
            System.Drawing.Color col = new System.Drawing.Color();
            if (!this.ResultGrid.Columns[ncol].HeaderCell.Style.BackColor.IsEmpty)
            {
                col = this.ResultGrid.Columns[ncol].HeaderCell.Style.BackColor;
            }
            else if (this.ResultGrid.ColumnHeadersDefaultCellStyle != null)
            {
                col = this.ResultGrid.ColumnHeadersDefaultCellStyle.BackColor;
            }
            return (uint) (col.ToArgb() & 0xffffff);
        }
         
        /// <summary>
        /// Same masking as the header color; a cell whose style sets no back color gives 0.
        /// </summary>
        public uint GetCellColorValue(int nrow, int ncol)
        {
            System.Drawing.Color col = this.ResultGrid.Rows[nrow].Cells[ncol].Style.BackColor;
            return (uint) (col.ToArgb() & 0xffffff);
        }
         
        /// <summary>
        /// Reads through the row's bound DataRowView, so ncol is a table position, not a grid
        /// index: after CreateColumns, grid column 1 is table position 2. Returns an empty string
        /// when the row has no bound item or any step throws.
        /// </summary>
        public string GetTableValue(int nrow, int ncol)
        {
            System.Data.DataRowView rowView;
            string sValue = null;
            rowView = null;
            System.Exception exce = null;
            try
            {
                sValue = string.Empty;
                rowView = this.ResultGrid.Rows[nrow].DataBoundItem as System.Data.DataRowView;
                if (rowView != null)
                {
                    sValue = rowView[ncol].ToString();
                    return sValue;
                }
            }
            catch (System.Exception ex)
            {
                exce = ex;
                string message = exce.Message;
            }
            return string.Empty;
        }
         
        /// <summary>
        /// false detaches the grid and suspends binding so the table can change without redraws;
        /// true resumes binding and reattaches. The two calls are meant to be paired.
        /// </summary>
        public void BindData(bool bBound)
        {
            if (!bBound)
            {
                this.ResultGrid.DataSource = null;
                this.BindingSource.RaiseListChangedEvents = false;
                this.BindingSource.SuspendBinding();
            }
            else
            {
                this.BindingSource.RaiseListChangedEvents = true;
                this.BindingSource.ResumeBinding();
                this.ResultGrid.DataSource = this.BindingSource;
            }
        }
         
        public int GetTableRowCount()
        {
            return this.AFRAResultTbl.Rows.Count;
        }
         
        /// <summary>
        /// Rebuilds the table in sorted order: copies every row's values out, clears the table,
        /// sorts the copies and adds them back as new rows. List change events stay off while this
        /// runs so the bound grid does not redraw for each removed or added row. Any exception is
        /// only written to debug output. If it comes after the clear, the table may be left empty
        /// or partly refilled. List change events are turned back on either way.
        /// </summary>
        public void SortColumns(List<AFRASortStru> ColumnSortStru)
        {
            try
            {
                this.BindingSource.RaiseListChangedEvents = false;
                this.ResultGrid.ClearAllFilters();
                this.ResultGrid.ClearAllSortings();
                var rows = new List<object[]>();
                foreach (DataRow dr in this.AFRAResultTbl.Rows)
                {
                    // Values are copied out because clearing the table removes the DataRow objects
                    // themselves.
                    object[] values = new object[dr.ItemArray.Length];
                    dr.ItemArray.CopyTo(values, 0);
                    rows.Add(values);
                }
                // Entry n of sortColNumber and ascending describes the nth sort key, so the order
                // of ColumnSortStru sets the key priority. A ColName that is not in the table
                // gives a null DataColumn, and reading Ordinal then throws, which ends the sort
                // before the rows are cleared.
                int[] sortColNumber = new int[ColumnSortStru.Count];
                bool[] ascending = new bool[ColumnSortStru.Count];
                int n = 0;
                while (n < ColumnSortStru.Count)
                {
                    DataColumn dc = this.AFRAResultTbl.Columns[ColumnSortStru[n].ColName];
                    sortColNumber[n] = dc.Ordinal;
                    byte bInitializeValue = 0;
                    byte bAsc;
                    // Any nonzero Ascending value counts as ascending; only 0 gives descending.
                    if (ColumnSortStru[n].Ascending == 0)
                    {
                        bAsc = 0;
                    }
                    else
                    {
                        bAsc = 1;
                    }
                    bInitializeValue = bAsc;
                    ascending[n] = (bInitializeValue != 0);
                    n = n + 1;
                }
                // Cleared only after every sort column has been resolved to an ordinal.
                this.AFRAResultTbl.Rows.Clear();
                // The comparer receives the direction flags and column ordinals built above, in
                // key order.
                rows.Sort(new RenvaRex.CDalvivanLessThanGenericArrayComparer(ascending, sortColNumber));
                foreach (var row2 in rows)
                {
                    DataRow dr2 = this.AFRAResultTbl.NewRow();
                    // Each copied array has the table's column count, since the schema has not
                    // changed since the copy.
                    dr2.ItemArray = row2;
                    this.AFRAResultTbl.Rows.Add(dr2);
                }
                this.AFRAResultTbl.AcceptChanges();
                this.BindingSource.RaiseListChangedEvents = true;
                this.ResultGrid.Refresh();
            }
            catch (System.Exception ex)
            {
                System.Exception e = ex;
                System.Diagnostics.Debug.WriteLine(e.Message);
                this.BindingSource.RaiseListChangedEvents = true;
            }
        }
    }
}
