/*
 * Presents an editable grid of relay source rows, each with a tag, a type taken from three fixed
 * choices and a label, plus three hidden columns that mark which of those values changed. Rows
 * move in and out as object arrays. SetRowValue writes the three visible strings and turns a true
 * Boolean into the text "true" in a hidden cell. GetRowValue reads the strings back and maps each
 * hidden cell to true or false by whether it holds text. AddMany loads a two-dimensional array row
 * by row, and AddRow, InsertRow and DeleteRow change the rows around CurMelnetor.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;

namespace MelraTo
{
    [DefaultMemberAttribute("Item")]
    public class RelaySourceDefinition : MfcDialogGridView
    {			
        // Required designer variable.
        private System.ComponentModel.Container components;
        private
            ExDataGridViewTextBoxColumn m_tag;
        private
            ExDataGridViewComboBoxColumn m_type;
        private
            ExDataGridViewTextBoxColumn m_label;

        // These are the hidden columns to store the change indicators.
        // The cell value is set to either "true" if it has changed, or
        // "".  To transfer the value to the database, set "true" if it
        // has changed (CACTUS_CHANGED) or as "false" if it is not
        // (CACTUS_NOTCHANGED) for now.
        private
            ExDataGridViewTextBoxColumn m_tagChg;
        private
            ExDataGridViewTextBoxColumn m_typeChg;
        private
            ExDataGridViewTextBoxColumn m_labelChg;

        public RelaySourceDefinition()
        {
            // The combo items are added after InitializeComponent because m_type exists only once
            // it has run; if anything throws, _Ok is still false and the grid is disposed.
            bool _Ok = false;

            try
            {
                // This call is required by the Windows.Forms Designer.
                InitializeComponent();

                // Sets the combo data for the Type column.
                m_type.Items.Add("Current-Phase");
                m_type.Items.Add("Current-Ground");
                m_type.Items.Add("Voltage");

                _Ok = true;
            }
            finally
            {
                if (!_Ok)
                    base.Dispose(true);
            }
        }

        #region virtual functions
        /// <summary>
        /// Inserts data into the current new cell.
        /// </summary>
        public override void AddRowValue(int index, object[] value)
        {
            // Whatever the caller put in value is overwritten: a new row always starts with an
            // empty tag and label, type Current-Phase, and all three change markers set to "true".
            // The array needs at least six entries, since m_labelChg has index 5.
            value[m_tag.Index] = "";
            value[m_type.Index] = "Current-Phase";
            value[m_label.Index] = "";

            value[m_tagChg.Index] = "true";
            value[m_typeChg.Index] = "true";
            value[m_labelChg.Index] = "true";

            base.AddRowValue(index, value);
        }

        public override void SetRowValue(int index, object[] value) 
        {
            // An out-of-range index returns without touching any row and without throwing.
            if (index < 0 || index >= RowCount)
                return;

            int col = 0;
            object oValue;
            foreach (DataGridViewCell cell in this.Rows[index].Cells)
            {
                // Cells past the end of value are left as they are.
                if (col < value.Length)
                {
                    oValue = value[col];
                    // Columns m_tag through m_label, indexes 0 to 2, hold text, so their entries
                    // are stored as strings and must not be null.
                    if (col >= m_tag.Index && col <= m_label.Index)
                    {
                        cell.Value = oValue.ToString();
                    }
                    else
                    {
                        // A true Boolean writes "true" to a hidden change cell, while false or a
                        // non-Boolean leaves the cell as it was, so this method never clears a
                        // marker. For example, {"R1", "Voltage", "Main", true, false, true} marks
                        // tag and label as changed and keeps the type marker's old content.
                        if (oValue.GetType() == typeof(System.Boolean))
                        {
                            bool bValue = System.Convert.ToBoolean(oValue);
                            if (bValue)
                                cell.Value = "true";
                        }
                    }
                    col++;
                }
            }
        }

        public override void GetRowValue(int index, ref object[] value)
        {
            // Pending edits are committed first, so the array reflects what the user typed.
            if (this.IsCurrentCellInEditMode)
                EndEdit();

            foreach (DataGridViewCell cell in this.Rows[index].Cells)
            {
                if (cell.ColumnIndex == m_tag.Index ||
                    cell.ColumnIndex == m_type.Index ||
                    cell.ColumnIndex == m_label.Index)
                {
                    // Visible cells come back as strings, which requires each of them to hold a
                    // non-null value.
                    value[cell.ColumnIndex] = cell.Value.ToString();
                }
                else
                {
                    // A hidden cell yields true when it holds any non-empty text and false when it
                    // is null or empty, so "true" maps to true and "" maps to false.
                    if (cell.Value != null && !string.IsNullOrEmpty(cell.Value.ToString()))
                        value[cell.ColumnIndex] = true;
                    else
                        value[cell.ColumnIndex] = false;
                }
            }
        }
        #endregion

        #region Public APIs
        public void AddMany(object[,] value)
        {
            int r, i, c_rows, c_cols;
            object[] rowValue;

            // GetUpperBound plus one gives each dimension's length: a 4-by-6 array gives c_rows 4
            // and c_cols 6. RowCount is then set to c_rows.
            c_rows = value.GetUpperBound(0) + 1;
            c_cols = value.GetUpperBound(1) + 1;

            // m_hHost is held aside and set to null while the rows are written, then put back at
            // the end.
            IWin32Window hHost = m_hHost;
            m_hHost = null;

            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.RowCount = c_rows;

            // add strings
            r = 0;
            for (r = 0; r < c_rows; r++)
            {
                rowValue = new object[c_cols];

                i = 0;
                for (i = 0; i < c_cols; i++)
                    rowValue[i] = value[r, i];

                // Each row goes through SetRowValue, so change markers follow its rule: only a
                // true Boolean sets one.
                SetRowValue(r, rowValue);
            }// for r

            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

            m_hHost = hHost;
        }// AddMany

        public void AddRow()
        {
            // Open edits are committed before the row list changes, and CurMelnetor then moves to
            // the last row, RowCount - 1.
            this.EndEdit();

            object[] oValue = new object[base.ColumnCount];
            AddRowValue(-1, oValue);

            this.CurMelnetor = RowCount - 1;
        }

        // Insert row after existing row
        public void InsertRow()
        {
            // The fresh row is handed to AddRowValue with the current row index; unlike AddRow,
            // this does not move CurMelnetor.
            this.EndEdit();

            object[] oValue = new object[base.ColumnCount];
            AddRowValue(this.CurMelnetor, oValue);
        }


        public void DeleteRow()
        {
            this.EndEdit();

            int nMelnetor = this.CurMelnetor;
            // When CurMelnetor is negative, nothing is removed.
            if (nMelnetor >= 0)
            {
                base.RemoveRow(nMelnetor);
                // If the last row was removed, the index now equals RowCount and steps back by
                // one. With 5 rows and row 4 removed, RowCount becomes 4 and the current row
                // becomes 3. Removing the only row leaves -1.
                if (nMelnetor == RowCount)
                {
                    nMelnetor--;
                }
                this.CurMelnetor = nMelnetor;
            }
        }
        #endregion

        #region Public properties
        public ExDataGridViewTextBoxColumn Tag
        {
            get { return m_tag; }
        }

        public ExDataGridViewComboBoxColumn Type
        {
            get { return m_type; }
        }

        public ExDataGridViewTextBoxColumn Label
        {
            get { return m_label; }
        }

        public ExDataGridViewTextBoxColumn TagChg
        {
            get { return m_tagChg; }
        }

        public ExDataGridViewTextBoxColumn TypeChg
        {
            get { return m_typeChg; }
        }

        public ExDataGridViewTextBoxColumn LabelChg
        {
            get { return m_labelChg; }
        }
        #endregion
		
        #region Other functions

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        private void CleanUp()
        {
            if (components != null)
            {
                components.Dispose();
            }
        }

        protected override void OnCellValidating(DataGridViewCellValidatingEventArgs e	)
        {
            // Only the three visible columns are checked. An empty entry returns without calling
            // the base handler, and for the type combo the edit is also cancelled.
            if (this.m_tag.Index == e.ColumnIndex ||
                this.m_type.Index == e.ColumnIndex ||
                this.m_label.Index == e.ColumnIndex)
            {
                string sValue = e.FormattedValue.ToString();

                if( string.IsNullOrEmpty(sValue))
                {
                    // For 'Type' combo column, editing keeps going even if 
                    // we called CancelEdit()
                    if( m_type.Index == e.ColumnIndex)
                        CancelEdit(); 
                    return;
                }

                // When m_tag.Search(sValue, -1) returns zero or more, the tag edit is cancelled
                // and the base handler is skipped.
                if (this.m_tag.Index == e.ColumnIndex)
                {
                    // There should be at most one item
                    if ( m_tag.Search(sValue, -1) >= 0)
                    {
                        CancelEdit();
                        return;
                    }
                }
            }
            base.OnCellValidating(e);
        }

        protected override void OnCellFormatting(System.Windows.Forms.DataGridViewCellFormattingEventArgs e)
        {
            // When m_displayChangedData is off, or for a negative row index, cells get only base
            // formatting and never the change colour.
            if (!m_displayChangedData || e.RowIndex < 0)
            {
                // Short circuit the cell formatting if the grid isn't
                // supposed to display changed data - never show the cell in hilite.
                base.OnCellFormatting(e);
                return;
            }
            if(( this.m_tag.Index == e.ColumnIndex ) ||
                ( this.m_type.Index == e.ColumnIndex ) ||
                ( this.m_label.Index == e.ColumnIndex ))
            {
                // Set the cell data based on the value of the corresponding 
                // changed column's state
                bool bIsChanged = false;
                // Each visible column reads its hidden partner in the same row (tag with m_tagChg,
                // type with m_typeChg, label with m_labelChg), and any non-empty text there counts
                // as changed.
                if(( this.m_tag.Index == e.ColumnIndex ))
                {
                    object oValue = this[m_tagChg.Index, e.RowIndex].Value;
                    if(oValue != null)
                        bIsChanged = !string.IsNullOrEmpty(oValue.ToString());
                }
                else if(( this.m_type.Index == e.ColumnIndex ))
                {
                    object oValue = this[m_typeChg.Index, e.RowIndex].Value;
                    if(oValue != null)
                        bIsChanged = !string.IsNullOrEmpty(oValue.ToString());
                }
                else if(( this.m_label.Index == e.ColumnIndex ))
                {
                    object oValue = this[m_labelChg.Index, e.RowIndex].Value;
                    if(oValue != null)
                        bIsChanged = !string.IsNullOrEmpty(oValue.ToString());
                }

                // Both the normal and the selected fore colour are set, so a changed cell keeps
                // VerifyColor while its row is selected.
                if(bIsChanged)
                {
                    Color clrTmp = VerifyColor;
                    e.CellStyle.ForeColor = clrTmp;
                    clrTmp = VerifyColor;
                    e.CellStyle.SelectionForeColor = clrTmp;
                }
            }
            base.OnCellFormatting(e);
        }

        // For the 'Type' column, we want a click to open up the drop
        // down list, so we lose the focus.  Therefore
        // we need to cancel the edit even though the validation was OK.
        internal override void OnEditingControlLostFocusByExternal(ExDataGridViewCellValidatingEventArgs e)
        {
            // Applies the same empty-entry and duplicate-tag checks as OnCellValidating; the base
            // handler runs only when neither check returns early.
            if (this.m_tag.Index == e.ColumnIndex ||
                this.m_type.Index == e.ColumnIndex ||
                this.m_label.Index == e.ColumnIndex)
            {
                string sValue = e.FormattedValue.ToString();

                if (string.IsNullOrEmpty(sValue))
                {
                    // For 'Type' combo column, editing keeps going even if 
                    // we called CancelEdit()
                    if (m_type.Index == e.ColumnIndex)
                        CancelEdit();
                    return;
                }

                if (this.m_tag.Index == e.ColumnIndex)
                {
                    // There should be at most one item
                    if (m_tag.Search(sValue, -1) >= 0)
                    {
                        CancelEdit();
                        return;
                    }
                }
            }
            base.OnEditingControlLostFocusByExternal(e);
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// The column order of tag, type, label, tagChg, typeChg and labelChg fixes Index 0 to 5,
        /// which the range test in SetRowValue depends on. The change columns are ReadOnly and
        /// hidden, and the type combo shows its drop-down button only on the current cell.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_tag = new MelraTo.ExDataGridViewTextBoxColumn();
            this.m_type = new MelraTo.ExDataGridViewComboBoxColumn();
            this.m_label = new MelraTo.ExDataGridViewTextBoxColumn();
            this.m_tagChg = new MelraTo.ExDataGridViewTextBoxColumn();
            this.m_typeChg = new MelraTo.ExDataGridViewTextBoxColumn();
            this.m_labelChg = new MelraTo.ExDataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // m_tag
            // 
            this.m_tag.AllowText = true;
            this.m_tag.HeaderText = "Tag";
            this.m_tag.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.m_tag.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.m_tag.MaxInputLength = 25;
            this.m_tag.Name = "m_tag";
            this.m_tag.ToolTipText = "Tag";
            this.m_tag.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.m_tag.Width = 120;
            // 
            // m_type
            // 
            this.m_type.DisplayStyleForCurrentCellOnly = true;
            this.m_type.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            this.m_type.HeaderText = "Type";
            this.m_type.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.m_type.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.m_type.Name = "m_type";
            this.m_type.ToolTipText = "Type";
            this.m_type.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.m_type.Width = 120;
            // 
            // m_label
            // 
            this.m_label.AllowText = true;
            this.m_label.HeaderText = "Label";
            this.m_label.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.m_label.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.m_label.MaxInputLength = 255;
            this.m_label.Name = "m_label";
            this.m_label.ToolTipText = "Label";
            this.m_label.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.m_label.Width = 240;
            // 
            // m_tagChg
            // 
            this.m_tagChg.HeaderText = "Tag";
            this.m_tagChg.Name = "m_tagChg";
            this.m_tagChg.ReadOnly = true;
            this.m_tagChg.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.m_tagChg.Visible = false;
            // 
            // m_typeChg
            // 
            this.m_typeChg.HeaderText = "Type";
            this.m_typeChg.Name = "m_typeChg";
            this.m_typeChg.ReadOnly = true;
            this.m_typeChg.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.m_typeChg.Visible = false;
            // 
            // m_labelChg
            // 
            this.m_labelChg.HeaderText = "Label";
            this.m_labelChg.Name = "m_labelChg";
            this.m_labelChg.ReadOnly = true;
            this.m_labelChg.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.m_labelChg.Visible = false;
            // 
            // SourceDefinition
            // 
            this.AllowUserToAddRows = false;
            this.AllowUserToDeleteRows = false;
            this.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Columns.AddRange(new DataGridViewColumn[] {
            this.m_tag,
            this.m_type,
            this.m_label,
            this.m_tagChg,
            this.m_typeChg,
            this.m_labelChg});
            this.EditMode = DataGridViewEditMode.EditOnKeystroke;
            this.MultiSelect = false;
            this.Name = "SourceDefinition";
            this.RowHeadersVisible = true;
            this.RowHeadersWidth = 20;
            this.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}
        #endregion

        #region Component Designer generated code
      
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose( bool disposing)
        {
            // CleanUp runs inside a try, so the base grid is disposed even if releasing the
            // container fails.
            if (disposing)
            {
                try
                {
                    CleanUp();
                }
                finally
                {
                    base.Dispose(true);
                }
                return;
            }

            base.Dispose(false);
        }

        #endregion
    }
}
