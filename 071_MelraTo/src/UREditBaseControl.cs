/*
 * Keeps a DataTable and a bound grid in step so a host can add, insert, delete and read back rows
 * of UREditData. The base declares m_DataSet, m_Tbl and m_GridControl, but its own
 * InitializeComponent is empty, so a derived control must build them before any other method runs.
 * DoAdd and DoDelete first ask CanDoAdd or CanDoDelete. InsertRow or DeleteRow then change m_Tbl
 * and select the grid row at the same index as the table row. SetData fills the table and keeps
 * its first item as a template, which GetData and GetDataNoCommit later use to turn each row back
 * into a new object. m_Initializing is raised around bulk changes and Initalizing() reports it.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Collections.Generic;

using System.Diagnostics;
using System.ComponentModel;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace MelraTo
{
    /// <summary>
    /// Base user control for editing rows of data in a grid.
    /// </summary>
    public class UREditBaseControl : System.Windows.Forms.UserControl
    {
        private Container components;


        /// <summary>
        /// Host window and id come from SetDialogHost and are handed on to the grid's
        /// SetUserMessage; the id is 0 when the one-argument overload is used.
        /// </summary>
        protected IWin32Window m_hHost;
        protected UInt32 m_ctrlID;

        /// <summary>
        /// First item of the last non-empty list given to SetData. It acts as the factory for
        /// GetData and GetDataNoCommit, which add nothing while it is null.
        /// </summary>
        protected UREditData m_DataTemplate;
        /// <summary>
        /// Upper bound checked by CanDoAdd; it is 20 unless SetMaxRowCount changes it.
        /// </summary>
        protected int m_MaxRowCount;
        /// <summary>
        /// True while SetData runs, while GetData accepts changes, or between SetInitializing and
        /// ClearInitializing.
        /// </summary>
        protected bool m_Initializing;
        public bool m_NoEvent;

        /// <summary>
        /// A derived InitializeComponent creates these. The row methods work on m_Tbl and expect
        /// grid row i to show table row i.
        /// </summary>
        public DataSet m_DataSet;
        public DataTable m_Tbl;
        public LoadingCategoryGridView m_GridControl;


        /// <summary>
        /// Control Constructor
        /// </summary>
        public UREditBaseControl()
        {

            // Required for Windows Form Designer support
            try
            {
                // Here this runs the empty base InitializeComponent; a derived constructor runs
                // its own to create the grid and table.
                InitializeComponent();

                m_MaxRowCount = 20;
                m_Initializing = false;
                m_NoEvent = false;
            }
            catch
            {
                // If setup throws, the partly built control is disposed before the exception goes
                // on to the caller.
                base.Dispose(true);
                throw;
            }
        }

        private void DisposeComponents()
        {
            if (components != null)
                components.Dispose();
        }

        public void SetDialogHost(IWin32Window host, UInt32 id)
        {
            m_hHost = host;
            m_ctrlID = id;

            m_GridControl.SetUserMessage(host, id);

        }

        public void SetDialogHost(IWin32Window host)
        {
            m_hHost = host;
            m_ctrlID = 0;

            m_GridControl.SetUserMessage(host, 0);

        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool CanDoAdd()
        {
            try
            {

                // An empty grid always allows an add, even when m_MaxRowCount is 0 or less.
                if (m_GridControl.RowCount == 0)
                    return true;

                // With the default of 20, a grid of 19 rows still accepts one more and a grid of
                // 20 does not.
                if (m_GridControl.RowCount >= m_MaxRowCount)
                    return false;

            }
            catch (Exception ex)
            {
                string mes = ex.Message;
                return false;
            }

            return true;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool CanDoDelete()
        {
            try
            {
                if (m_GridControl.RowCount == 0)
                    return false;

                // Delete needs exactly one selected row; no selected row or several selected rows
                // refuse it.
                if (m_GridControl.SelectedRows.Count != 1)
                    return false;
            }
            catch (Exception ex)
            {
                string mes = ex.Message;
                return false;
            }

            return true;
        }

        /// <summary>
        /// InsertRow calls this hook on each new row before the row enters the table; the base
        /// leaves all fields at their defaults.
        /// </summary>
        public virtual void SetRowDefaultData(DataRow row)
        {
        }

        /// <summary>
        /// Appends after the last grid row. Returns -1 when CanDoAdd refuses, otherwise the index
        /// InsertRow gives back.
        /// </summary>
        public int DoAdd()
        {
            int ret = -1;

            try
            {
                if (!CanDoAdd())
                    return -1;

                ret = InsertRow(m_GridControl.Rows.Count);
            }
            catch (Exception ex)
            {
                string mes = ex.Message;
                return 0;
            }

            return ret;
        }

        /// <summary>
        /// Removes the single selected row. Returns -1 when CanDoDelete refuses, 0 on failure,
        /// otherwise the index from DeleteRow.
        /// </summary>
        public int DoDelete()
        {
            int ret = -1;
            try
            {
                if (!CanDoDelete())
                    return -1;

                DataGridViewRow row = m_GridControl.SelectedRows[0];
                if (row == null)
                {
                    Debug.Assert(false);
                    return 0;
                }

                // The grid row index is used as the table row index, so both must keep the same
                // order.
                ret = DeleteRow(row.Index);
            }
            catch (Exception ex)
            {
                string mes = ex.Message;
                return 0;
            }

            return ret;
        }

        /// <summary>
        /// Adds a row at the given position, clamped to the table, then scrolls to it and selects
        /// it. Returns the index used, or 0 if any step throws.
        /// </summary>
        public int InsertRow(int rowNoToInsert)
        {
            int rowToDisplay = -1;

            try
            {
                Boolean bToAdd = false;

                rowToDisplay = rowNoToInsert;

                // With 3 rows: -2 becomes 0 and is inserted at the top; 5 becomes 3 and is
                // appended; 1 stays 1 and goes between the first and second row.
                if (rowNoToInsert < 0)
                    rowToDisplay = 0;
                else if (rowNoToInsert >= m_GridControl.Rows.Count)
                {
                    rowToDisplay = m_GridControl.Rows.Count;
                    bToAdd = true;
                }

                // An empty grid always appends at index 0, whatever index was asked for.
                if (m_GridControl.Rows.Count == 0)
                {
                    rowToDisplay = 0;
                    bToAdd = true;
                }

                // Add row to Table
                DataRow newRow = m_Tbl.NewRow();
                // Defaults are set before the add, so a derived SetRowDefaultData sees the row
                // count from before the new row.
                SetRowDefaultData(newRow);

                if (bToAdd)
                    m_Tbl.Rows.Add(newRow);
                else
                    m_Tbl.Rows.InsertAt(newRow, rowToDisplay);

                // The bound grid shows the new table row at the same index, so this reads the row
                // just added.
                DataGridViewRow irow = m_GridControl.Rows[rowToDisplay];
                m_GridControl.FirstDisplayedScrollingRowIndex = rowToDisplay;
                irow.Selected = true;
            }
            catch (Exception ex)
            {
                string mes = ex.Message;
                return 0;
            }

            return rowToDisplay;
        }

        /// <summary>
        /// Removes the table row at the given index and selects the row that now holds that place.
        /// Returns the index, -1 when the table is empty or the index is out of range, and 0 if a
        /// step throws.
        /// </summary>
        public int DeleteRow(int rowNoToDelete)
        {
            try
            {
                if (m_Tbl.Rows.Count == 0)
                    return -1;

                if (rowNoToDelete >= 0 && rowNoToDelete < m_Tbl.Rows.Count)
                {
                    m_Tbl.Rows.RemoveAt(rowNoToDelete);

                    if (m_GridControl.RowCount > 0)
                    {
                        // With 3 rows, deleting index 2 leaves 2 rows; 2 is past the end, so row
                        // 1, now the last, is selected.
                        if (rowNoToDelete >= m_GridControl.RowCount)
                            m_GridControl.Rows[m_GridControl.RowCount - 1].Selected = true;
                        else
                            m_GridControl.Rows[rowNoToDelete].Selected = true;
                    }

                    m_GridControl.Refresh();
                    return rowNoToDelete;
                }
                else
                    return -1;

            }
            catch (Exception ex)
            {
                string mes = ex.Message;
                return 0;
            }
        }

        /// <summary>
        /// Takes effect on the next CanDoAdd; rows already present stay.
        /// </summary>
        public void SetMaxRowCount(int Value)
        {
            m_MaxRowCount = Value;
        }

        /// <summary>
        /// Replaces all table rows with one row per item, and each item writes itself into its row
        /// through its own SetData.
        /// </summary>
        public void SetData(List<UREditData> Data)
        {
            m_Initializing = true;

            m_Tbl.Rows.Clear();

            // An empty list clears the table but keeps the template from an earlier call.
            if (Data.Count > 0)
                m_DataTemplate = Data[0];

            for (int i = 0; i < Data.Count; i++)
            {
                DataRow irow = m_Tbl.NewRow();

                Data[i].SetData(irow);

                m_Tbl.Rows.Add(irow);
            }

            m_GridControl.Refresh();

            m_Initializing = false;
        }

        /// <summary>
        /// Appends one new UREditData per table row to the given list, built by the template's
        /// CreateNew; the list is not cleared first.
        /// </summary>
        public void GetData(List<UREditData> Data)
        {
            if (m_DataTemplate == null)
                return;

            // Pushes the value of a cell still being edited into the table so that value is
            // included.
            m_GridControl.CommitEdit(DataGridViewDataErrorContexts.Commit);
            m_Initializing = true;
            // Marks all rows unchanged, with the flag raised as in SetData.
            m_Tbl.AcceptChanges();
            m_Initializing = false;

            for (int i = 0; i < m_Tbl.Rows.Count; i++)
            {
                DataRow irow = m_Tbl.Rows[i];

                UREditData newData = m_DataTemplate.CreateNew(irow);
                Data.Add(newData);
            }
        }

        /// <summary>
        /// Same as GetData, but any open cell edit stays uncommitted and the row states stay as
        /// they are.
        /// </summary>
        public void GetDataNoCommit(List<UREditData> Data)
        {
            if (m_DataTemplate == null)
                return;

            for (int i = 0; i < m_Tbl.Rows.Count; i++)
            {
                DataRow irow = m_Tbl.Rows[i];

                UREditData newData = m_DataTemplate.CreateNew(irow);
                Data.Add(newData);
            }
        }

        /// <summary>
        /// Replaces the item list of a combo column. An out-of-range index, or a column that is not
        /// an ExDataGridViewComboBoxColumn, leaves everything unchanged.
        /// </summary>
        public void SetDropDownOptions(Int32 ColumnNum, ArrayList Options)
        {
            if ((ColumnNum >= m_GridControl.Columns.Count) || (ColumnNum < 0))
                return;

            ExDataGridViewComboBoxColumn com = m_GridControl.Columns[ColumnNum] as ExDataGridViewComboBoxColumn;
            if (com == null)
                return;

            com.Items.Clear();

            for (int i = 0; i < Options.Count; i++)
                com.Items.Add(Options[i]);
        }

        public void SetDropDownOptions(Int32 ColumnNum, List<string> Options)
        {
            if ((ColumnNum >= m_GridControl.Columns.Count) || (ColumnNum < 0))
                return;

            ExDataGridViewComboBoxColumn com = m_GridControl.Columns[ColumnNum] as ExDataGridViewComboBoxColumn;
            if (com == null)
                return;

            com.Items.Clear();

            for (int i = 0; i < Options.Count; i++)
                com.Items.Add(Options[i]);
        }

        public void SetDropDownSelectedItem(Int32 Row, Int32 Col, string Value)
        {
            // The cell must be a combo box cell or the cast throws; Row and Col are not
            // range-checked.
            DataGridViewComboBoxCell com
                = (DataGridViewComboBoxCell)m_GridControl.Rows[Row].Cells[Col];

            if (string.IsNullOrEmpty(Value))
                return;

            // The match ignores case and surrounding spaces, and the cell takes the matching item's
            // text. With no match the cell keeps its value.
            for (int j = 0; j < com.Items.Count; j++)
            {
                if (com.Items[j].ToString().Trim().ToUpper()
                    == Value.Trim().ToUpper())
                {
                    com.Value = com.Items[j];
                    break;
                }
            }
        }

        /// <summary>
        /// Selects an item by position; an index outside the list sets the cell to an empty string.
        /// </summary>
        public void SetDropDownSelectedItem(Int32 Row, Int32 Col, int Index)
        {
            DataGridViewComboBoxCell com
                = (DataGridViewComboBoxCell)m_GridControl.Rows[Row].Cells[Col];

            if (Index >= 0 && Index < com.Items.Count)
                com.Value = com.Items[Index];
            else
                com.Value = "";
        }

        /// <summary>
        /// DropDown style lets the user type text that is not in the list.
        /// </summary>
        public void EditingControlShowing(object sender,
            DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control as DataGridViewComboBoxEditingControl != null)
            {
                ComboBox cb = e.Control as ComboBox;
                cb.DropDownStyle = ComboBoxStyle.DropDown;
            }
        }

        /// <summary>
        /// Text typed into a combo that is not yet in its list is added to that column's items, and
        /// the list is sorted, so the value becomes a valid item. Typing "abc" into a list of "x"
        /// and "y" leaves "abc", "x", "y".
        /// </summary>
        public void CellValidating(object sender,
            DataGridViewCellValidatingEventArgs e)
        {
            if (m_GridControl.EditingControl as DataGridViewComboBoxEditingControl != null)
            {
                ComboBox cb = m_GridControl.EditingControl as ComboBox;
                string newText = e.FormattedValue.ToString();

                if (!cb.Items.Contains(newText))
                {
                    DataGridViewComboBoxColumn col
                        = m_GridControl.Columns[e.ColumnIndex] as DataGridViewComboBoxColumn;

                    col.Items.Add(newText);
                    col.Sorted = true;
                }
            }
        }

        public int RowCount()
        {
            return m_GridControl.Rows.Count;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool Initalizing()
        {
            return m_Initializing;
        }

        public void ClearInitializing()
        {
            m_Initializing = false;
        }

        public void SetInitializing()
        {
            m_Initializing = true;
        }

        /// <summary>
        /// An ExDataGridViewComboBoxColumn cell ends its edit at once, so a pick from the list
        /// reaches the table without leaving the cell. A check box cell's value is committed while
        /// the cell stays in edit.
        /// </summary>
        public void m_GridControl_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {

            if (m_GridControl.IsCurrentCellDirty)
            {
                if (m_GridControl.Columns[m_GridControl.CurrentCell.ColumnIndex] as ExDataGridViewComboBoxColumn != null)
                    m_GridControl.EndEdit();
                if (m_GridControl.CurrentCell as DataGridViewCheckBoxCell != null)
                    m_GridControl.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        /// <summary>
        /// Each grid data error is cancelled here with no message or log.
        /// </summary>
        public void m_GridControl_DataError(object sender,
            DataGridViewDataErrorEventArgs anError)
        {
            anError.Cancel = true;
        }

        // This error happens when the combo box column has a large list of items
        // which makes the drop down list to exceed the screen size.
        public void limitCombo(object sender, DataGridViewEditingControlShowingEventArgs ctrl)
        {
            ComboBox combo = ctrl.Control as ComboBox;
            if (combo != null)
            {
                // With IntegralHeight off, the drop-down shows at most 20 items and scrolls for
                // the rest.
                combo.IntegralHeight = false;
                combo.MaxDropDownItems = 20;
            }

        }

        /// <summary>
        /// Returns "" when the column is not an ExDataGridViewComboBoxColumn or the index is out of
        /// range. ColumnNum must be a valid column index, and the item must be a string for the
        /// cast to succeed.
        /// </summary>
        public string GetComboText(Int32 ColumnNum, Int32 ItemIndex)
        {
            string sText;
            ExDataGridViewComboBoxColumn com
                = m_GridControl.Columns[ColumnNum] as ExDataGridViewComboBoxColumn;

            if (com != null && (ItemIndex < com.Items.Count)
                && (ItemIndex >= 0))
            {
                sText = (string)com.Items[ItemIndex];
            }
            else
                sText = "";

            return sText;
        }

        /// <summary>
        /// Returns the item's position, -1 when the string is not in the list, and 0 when the
        /// column is not an ExDataGridViewComboBoxColumn.
        /// </summary>
        public int GetComboIndex(Int32 ColumnNum, string StringValue)
        {
            Int32 iIndex = 0;
            ExDataGridViewComboBoxColumn com
                = m_GridControl.Columns[ColumnNum] as ExDataGridViewComboBoxColumn;

            if (com != null)
                iIndex = (Int32)com.Items.IndexOf(StringValue);

            return iIndex;
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        public void InitializeComponent()
        {
        }
        #endregion

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // A call from Dispose() frees components before the base; a finalizer call goes
            // straight to the base.
            if (disposing)
            {
                try
                {
                    DisposeComponents();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
