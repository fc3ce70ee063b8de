/*
 * A WinForms control that shows categories in a grid bound through a BindingSource to one
 * DataTable inside a DataSet. AddCategoryColumns rebuilds the table and grid columns side by side
 * and writes each definition's position back as its columnIndex. Every later cell read or write
 * uses that index as the table column position. The bulk methods detach the grid, silence
 * list-changed events and suspend binding before touching the table, then undo those steps in
 * reverse. ScaleControl keeps a running scale factor that AddCategoryColumns applies to the
 * columns it builds.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;


namespace MelraTo
{
    public partial class CLoadGenCategoryGridCtrl : System.Windows.Forms.UserControl
    {
        public LoadingCategoryGridView CategoryGrid;
        private System.Windows.Forms.BindingSource BindingSource;
        private System.Data.DataSet CategoryDataSet;
        private System.Data.DataTable CategoryTable;
        private System.Data.DataColumn CategoryTblColumn_Category;
        private System.Data.DataColumn CategoryTblColumn_HP;
        private ExDataGridViewTextBoxColumn CategoryGridColumn_Category;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Running product of every factor passed to ScaleControl, starting at 1 by 1; for example
        /// two calls with 1.25 leave it at 1.5625.
        /// </summary>
        protected System.Drawing.SizeF m_ScaleFactor;

        /// <summary>
        /// Stored as given by SetHolderObj and reset to null by InitializeCtrl; the caller keeps
        /// ownership and must keep the object alive while it is set.
        /// </summary>
        unsafe protected ILoadGenCategoryGridCtrlCallback* m_HolderObj;  // call back obj

        /// <summary>
        /// Null until AddCategoryColumns runs with a non-null list, then a new list holding the
        /// given definitions in order.
        /// </summary>
        protected LoadGenCategoryGridColumnList m_CategoryColumns;

        protected bool m_InCellValueChangedHandle;
        


        public CLoadGenCategoryGridCtrl()
        {
            // If InitializeComponent or InitializeCtrl throws, this stays false and the finally
            // block disposes the base control before the exception reaches the caller.
            bool bInitializeSuccess = false;
            try
            {
                // Set before InitializeComponent so that any ScaleControl call during setup
                // multiplies from 1 by 1.
                System.Drawing.SizeF scalefactor = new System.Drawing.SizeF(1.0f, 1.0f);
                this.m_ScaleFactor = scalefactor;
                
                //
                // Required for Windows Form Designer support
                //
                this.InitializeComponent();

                this.InitializeCtrl();

                bInitializeSuccess = true;
            }
            finally
            {
                if (bInitializeSuccess == false)
                {
                    base.Dispose(true);
                }
            }
        }


        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // Only an explicit dispose releases the designer container, which owns the
            // BindingSource; the finally still runs the base dispose if that throws.
            if (disposing)
            {
                try
                {
                    if (this.components != null)
                    {
                        this.components.Dispose();
                    }
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
            else
            {
                base.Dispose(disposing);
            }
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.CategoryGrid = new MelraTo.LoadingCategoryGridView();
            this.BindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.CategoryDataSet = new System.Data.DataSet();
            this.CategoryTable = new System.Data.DataTable();
            this.CategoryTblColumn_Category = new System.Data.DataColumn();
            this.CategoryTblColumn_HP = new System.Data.DataColumn();
            this.CategoryGridColumn_Category = new MelraTo.ExDataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.CategoryGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CategoryDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CategoryTable)).BeginInit();
            this.SuspendLayout();
            // 
            // CategoryGrid
            // 

            this.CategoryGrid.AllowUserToAddRows = false;
            this.CategoryGrid.AllowUserToDeleteRows = false;
            this.CategoryGrid.AutoGenerateColumns = false;
            this.CategoryGrid.ColumnHeadersHeight = 26;
            this.CategoryGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CategoryGridColumn_Category});
            this.CategoryGrid.ColumnsLayout = "75";
            this.CategoryGrid.DataSource = this.BindingSource;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.CategoryGrid.DefaultCellStyle = dataGridViewCellStyle1;
            this.CategoryGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CategoryGrid.FilteringEnabled = false;
            this.CategoryGrid.Location = new System.Drawing.Point(0, 0);
            this.CategoryGrid.Name = "CategoryGrid";
            this.CategoryGrid.ReadOnlyColor = System.Drawing.SystemColors.Control;
            this.CategoryGrid.RowHeadersWidth = 20;
            this.CategoryGrid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.CategoryGrid.Size = new System.Drawing.Size(540, 230);
            this.CategoryGrid.TabIndex = 0;
            this.CategoryGrid.VerifyColor = System.Drawing.Color.Red;
            this.CategoryGrid.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.CategoryGrid_CellEnter);
            this.CategoryGrid.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.CategoryGrid_CellFormatting);
            this.CategoryGrid.CellParsing += new System.Windows.Forms.DataGridViewCellParsingEventHandler(this.CategoryGrid_CellParsing);
            this.CategoryGrid.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.CategoryGrid_CellValueChanged);
            this.CategoryGrid.CurrentCellDirtyStateChanged += new System.EventHandler(this.CategoryGrid_CurrentCellDirtyStateChanged);
            // 
            // BindingSource
            // 
            this.BindingSource.DataMember = "CategoryTable";
            this.BindingSource.DataSource = this.CategoryDataSet;
            // 
            // CategoryDataSet
            // 
            this.CategoryDataSet.DataSetName = "NewDataSet";
            this.CategoryDataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.CategoryTable});
            // 
            // CategoryTable
            // 
            this.CategoryTable.Columns.AddRange(new System.Data.DataColumn[] {
            this.CategoryTblColumn_Category,
            this.CategoryTblColumn_HP});
            this.CategoryTable.TableName = "CategoryTable";
            // 
            // CategoryTblColumn_Category
            // 
            this.CategoryTblColumn_Category.Caption = "Category";
            this.CategoryTblColumn_Category.ColumnName = "CategoryTblColumn_Category";
            // 
            // CategoryTblColumn_HP
            // 
            this.CategoryTblColumn_HP.Caption = "HP";
            this.CategoryTblColumn_HP.ColumnName = "CategoryTblColumn_HP";
            this.CategoryTblColumn_HP.DataType = typeof(double);
            // 
            // CategoryGridColumn_Category
            // 
            this.CategoryGridColumn_Category.DataPropertyName = "CategoryTblColumn_Category";
            this.CategoryGridColumn_Category.DecLen = 2;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.CategoryGridColumn_Category.DefaultCellStyle = dataGridViewCellStyle6;
            this.CategoryGridColumn_Category.HeaderText = "Category";
            this.CategoryGridColumn_Category.Name = "CategoryGridColumn_Category";
            this.CategoryGridColumn_Category.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CategoryGridColumn_Category.Width = 75;
            this.CategoryGridColumn_Category.ReadOnly = true;
            // 
            // CLoadGenCategoryGridCtrl
            // 
            System.Drawing.SizeF autoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleDimensions = autoScaleDimensions;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.CategoryGrid);
            this.Name = "CLoadGenCategoryGridCtrl";
            System.Drawing.Size size8 = new System.Drawing.Size(540, 230);
            this.Size = size8;
            ((System.ComponentModel.ISupportInitialize)(this.CategoryGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CategoryDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CategoryTable)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion


        /// <summary>
        /// InitializeComponent sets these to red for verify and the system control color for
        /// read-only.
        /// </summary>
        public void SetVerifyReadonlyColors(System.Drawing.Color verifyColor, System.Drawing.Color readOnlyColor)
        {
            this.CategoryGrid.VerifyColor = verifyColor;
            this.CategoryGrid.ReadOnlyColor = readOnlyColor;
        }
        
        unsafe public void SetHolderObj(ILoadGenCategoryGridCtrlCallback* obj)
        {
            this.m_HolderObj = obj;
        }


        /// <summary>
        /// Replaces every table and grid column, including the designer's Category and HP columns,
        /// with one pair per definition. A null list changes nothing, and any exception is caught
        /// and dropped.
        /// </summary>
        public void AddCategoryColumns(LoadGenCategoryGridColumnList columnList)
        {
            try
            {
                if (columnList != null)
                {
                    // save for future user
                    this.m_CategoryColumns = new LoadGenCategoryGridColumnList();
                    // Copying into a fresh list means later Add or Remove calls on the caller's
                    // list do not change what this control holds.
                    foreach (CLoadGenCategoryGridColumn column in columnList)
                    {
                        this.m_CategoryColumns.Add(column);
                    }

                    // suspend binding while add grid columns to avoid data synchronize
                    this.CategoryGrid.DataSource = null;
                    this.BindingSource.RaiseListChangedEvents = false;  // must before SuspendBinding()
                    this.BindingSource.SuspendBinding();

                    // clear all columns
                    this.CategoryTable.Columns.Clear();
                    this.CategoryGrid.Columns.Clear();


                    // iColumn always equals i, so a definition's data column, grid column and
                    // columnIndex share one position.
                    int iColumn = 0;
                    DataColumn[] dataColumns = new DataColumn[this.m_CategoryColumns.Count];
                    DataGridViewColumn[] dataGridViewColumns = new DataGridViewColumn[this.m_CategoryColumns.Count];
                    for (int i = 0; i < this.m_CategoryColumns.Count; ++i)
                    {
                        CLoadGenCategoryGridColumn category = this.m_CategoryColumns[i];


                        // create data column
                        DataColumn dataColumn = new DataColumn();
                        dataColumn.Caption = category.columnHeader;
                        // The names link each pair: for the third definition the table column is
                        // CategoryTblColumn_2, and the grid column, named CategoryGridColumn_2,
                        // binds to it through DataPropertyName.
                        dataColumn.ColumnName = String.Format("CategoryTblColumn_{0}", iColumn);
                        // Text columns hold strings and all others hold doubles, so any value
                        // later written into a numeric column must convert to double or the
                        // DataTable throws.
                        if (category.columnAllowText == true)
                        {
                            dataColumn.DataType = typeof(string);
                        }
                        else
                        {
                            dataColumn.DataType = typeof(Double);
                        }

                        dataColumns[iColumn] = dataColumn;
                        // Callers use this position as the columnIndex of cell data passed to
                        // SetData and the update methods.
                        category.columnIndex = iColumn;


                        // create display grid column
                        ExDataGridViewTextBoxColumn dataGridViewColumn = new ExDataGridViewTextBoxColumn();
                        dataGridViewColumn.DataPropertyName = dataColumn.ColumnName;
                        dataGridViewColumn.Frozen = false;
                        dataGridViewColumn.HeaderText = category.columnHeader;
                        dataGridViewColumn.Name = String.Format("CategoryGridColumn_{0}", iColumn);
                        dataGridViewColumn.ReadOnly = category.columnReadOnly;
                        dataGridViewColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
                        dataGridViewColumn.Width = category.columnWidth;

                        // extend setting
                        dataGridViewColumn.AllowText = category.columnAllowText;
                        dataGridViewColumn.IntegerOnly = category.columnIntegerOnly;
                        dataGridViewColumn.AllowNegative = category.columnAllowNegative;
                        dataGridViewColumn.MinValue = category.columnMinValue;
                        dataGridViewColumn.MaxValue = category.columnMaxValue;
                        dataGridViewColumn.DecLen = category.columnDecLen;
                        // Only the first column is left-aligned; the rest inherit the grid's
                        // centered default style.
                        if (i == 0)
                        {
                            DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
                            dataGridViewCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
                            dataGridViewColumn.DefaultCellStyle = dataGridViewCellStyle;
                        }

                        dataGridViewColumns[iColumn] = dataGridViewColumn;

                        ++iColumn;
                    }


                    // add columns
                    this.CategoryTable.Columns.AddRange(dataColumns);
                    this.CategoryTable.AcceptChanges();
                    // The widths here come straight from the definitions; the next step applies
                    // the running factor from ScaleControl to them.
                    this.CategoryGrid.Columns.AddRange(dataGridViewColumns);

                    // scale grid in current scale factor
                    this.CategoryGrid.ScaleColumnsRows(this.m_ScaleFactor);

                    // continue binding
                    this.BindingSource.RaiseListChangedEvents = true;
                    this.BindingSource.ResumeBinding();
                    this.CategoryGrid.DataSource = this.BindingSource;
                }
            }
            catch (System.Exception ex)
            {
                System.String strError = ex.Message;
            }
        }
        
        
        /// <summary>
        /// Keys are grid column positions. Keys with no matching column, and columns that are not
        /// ExDataGridViewTextBoxColumn, are skipped; the table column's caption is not changed.
        /// </summary>
        public void UpdateColumnHeader(System.Collections.Generic.Dictionary<Int32, String> columnHeader)
        {
            for (int i = 0; i < this.CategoryGrid.ColumnCount; ++i)
            {
                if (columnHeader.ContainsKey(i) == true)
                {
                    ExDataGridViewTextBoxColumn column = this.CategoryGrid.Columns[i] as ExDataGridViewTextBoxColumn;
                    if (column != null)
                    {
                        column.HeaderText = columnHeader[i];
                    }
                }                
            }
        }
        
        
        /// <summary>
        /// Uses the same key rules as UpdateColumnHeader; widths are applied as given, without
        /// m_ScaleFactor.
        /// </summary>
        public void SetColumnWidth(System.Collections.Generic.Dictionary<Int32, Int32> columnWidths)
        {
            for (int i = 0; i < this.CategoryGrid.ColumnCount; ++i)
            {
                if (columnWidths.ContainsKey(i) == true)
                {
                    ExDataGridViewTextBoxColumn column = this.CategoryGrid.Columns[i] as ExDataGridViewTextBoxColumn;
                    if (column != null)
                    {
                        column.Width = columnWidths[i];
                    }
                }
            }
        }


        public void SetGridReadOnly(bool bSet)
        {
            this.CategoryGrid.ReadOnly = bSet;
        }


        /// <summary>
        /// Replaces all rows. Each cell is placed by its columnIndex. Cells with a negative index
        /// or a null value are skipped, so those columns stay DBNull. An index past the column
        /// count throws and is swallowed, and the grid is bound again to the rows added so far.
        /// </summary>
        public void SetData(LoadGenCategoryGridRowDataCollection rowsData)
        {
            try
            {
                // A null collection changes nothing, leaving the existing rows and binding in
                // place.
                if (rowsData != null)
                {
                    // suspend binding while add grid rows to avoid data synchronize
                    this.CategoryGrid.DataSource = null;
                    this.BindingSource.RaiseListChangedEvents = false;  // must before SuspendBinding()
                    this.BindingSource.SuspendBinding();

                    // clear all rows
                    this.CategoryTable.Rows.Clear();



                    int iRow = 0;
                    foreach (LoadGenCategoryGridRowData rowData in rowsData)
                    {
                        System.Data.DataRow newRow = this.CategoryTable.NewRow();

                        foreach (CLoadGenCategoryGridCellData cellData in rowData)
                        {
                            Int32 iColumn = cellData.columnIndex;
                            if (iColumn >= 0)
                            {
                                object value = cellData.value;
                                if (value != null)
                                {
                                    // Indexes by table column position, so columnIndex must match
                                    // the positions AddCategoryColumns wrote. A string that does
                                    // not parse as a number, put into a double column, throws just
                                    // as an out-of-range index does.
                                    newRow[iColumn] = value;
                                }
                            }
                        }

                        this.CategoryTable.Rows.Add(newRow);

                        ++iRow;
                    }


                    // update table, continue binding
                    this.CategoryTable.AcceptChanges();
                    this.BindingSource.RaiseListChangedEvents = true;
                    this.BindingSource.ResumeBinding();
                    this.CategoryGrid.DataSource = this.BindingSource;
                }
            }
            catch (System.Exception ex)
            {
                System.String strError = ex.Message;
                // Rebinds after a failure so the grid is not left detached with binding suspended.
                this.BindingSource.RaiseListChangedEvents = true;
                this.BindingSource.ResumeBinding();
                this.CategoryGrid.DataSource = this.BindingSource;
            }
        }


        public LoadGenCategoryGridRowDataCollection GetData()
        {
            // Ends the active cell edit first so the value being typed reaches the row before it
            // is read.
            if (this.CategoryGrid.IsCurrentCellInEditMode)
            {
                this.CategoryGrid.EndEdit();
            }

            LoadGenCategoryGridRowDataCollection rowsData = new LoadGenCategoryGridRowDataCollection();
            foreach (DataRow row in this.CategoryTable.Rows)
            {
                LoadGenCategoryGridRowData rowData = new LoadGenCategoryGridRowData();
                // Column 0 is not read back: with three columns, each row yields cells with
                // columnIndex 1 and 2. Unset cells come back as DBNull.Value rather than null, and
                // since the setters skip only null, passing this result back writes DBNull into
                // them.
                for (int iColumn = 1; iColumn < this.CategoryTable.Columns.Count; ++iColumn)
                {
                    CLoadGenCategoryGridCellData cellData = new CLoadGenCategoryGridCellData();
                    cellData.columnIndex = iColumn;
                    cellData.value = row[iColumn];
                    rowData.Add(cellData);
                }
                rowsData.Add(rowData);
            }

            return rowsData;
        }


        /// <summary>
        /// Overwrites rows in place by position. Five incoming rows against a three-row table
        /// update only the first three, and a shorter collection leaves the remaining rows
        /// untouched. A null collection throws inside the try and only the recovery steps run.
        /// </summary>
        public void UpdateData(LoadGenCategoryGridRowDataCollection rowsData)
        {
            try
            {
                // suspend binding while update grid rows to avoid data synchronize
                this.CategoryGrid.DataSource = null;
                this.BindingSource.RaiseListChangedEvents = false;  // must before SuspendBinding()
                this.BindingSource.SuspendBinding();

                int iRow = 0;
                while ((iRow < rowsData.Count) && (iRow < this.CategoryTable.Rows.Count))
                {
                    LoadGenCategoryGridRowData rowData = rowsData[iRow];
                    DataRow row = this.CategoryTable.Rows[iRow];

                    // The new values stay a proposed version until EndEdit. If an assignment
                    // throws, the row is still in edit, and the catch cancels it; that row reverts
                    // while earlier rows keep their new values.
                    row.BeginEdit();

                    foreach (CLoadGenCategoryGridCellData cellData in rowData)
                    {
                        Int32 iColumn = cellData.columnIndex;
                        if (iColumn >= 0)
                        {
                            object value = cellData.value;
                            if (value != null)
                            {
                                row[iColumn] = value;
                            }
                        }
                    }

                    row.EndEdit();

                    ++iRow;
                }


                // update table, continue binding
                this.CategoryTable.AcceptChanges();
                this.BindingSource.RaiseListChangedEvents = true;
                this.BindingSource.ResumeBinding();
                this.CategoryGrid.DataSource = this.BindingSource;
            }
            catch (System.Exception ex)
            {
                System.String strError = ex.Message;
                // Runs before rebinding so that no row still holds proposed values when the grid
                // binds again.
                this.CancelPendingRowEdits();
                this.BindingSource.RaiseListChangedEvents = true;
                this.BindingSource.ResumeBinding();
                this.CategoryGrid.DataSource = this.BindingSource;
            }
        }


        /// <summary>
        /// A row has a proposed version only between BeginEdit and EndEdit, so this cancels rows
        /// still in edit, such as the one whose update failed.
        /// </summary>
        private void CancelPendingRowEdits()
        {
            foreach (DataRow editRow in this.CategoryTable.Rows)
            {
                if (editRow.HasVersion(DataRowVersion.Proposed))
                {
                    editRow.CancelEdit();
                }
            }
        }


        /// <summary>
        /// Changes one row without detaching the grid or suspending binding; it only turns off
        /// list-changed events during the edit. An out-of-range index does nothing.
        /// </summary>
        public void UpdateRowData(Int32 rowIndex, LoadGenCategoryGridRowData rowData)
        {
            try
            {
                if (rowIndex >= 0 && rowIndex < this.CategoryTable.Rows.Count)
                {
                    this.BindingSource.RaiseListChangedEvents = false; 

                    DataRow row = this.CategoryTable.Rows[rowIndex];

                    row.BeginEdit();

                    foreach (CLoadGenCategoryGridCellData cellData in rowData)
                    {
                        Int32 iColumn = cellData.columnIndex;
                        if (iColumn >= 0)
                        {
                            object value = cellData.value;
                            if (value != null)
                            {
                                row[iColumn] = value;
                            }
                        }
                    }

                    row.EndEdit();

                    // continue binding
                    this.CategoryTable.AcceptChanges();
                    this.BindingSource.RaiseListChangedEvents = true;
                }
            }
            catch (System.Exception ex)
            {
                System.String strError = ex.Message;
                this.CancelPendingRowEdits();
                this.BindingSource.RaiseListChangedEvents = true;
            }
        }
        
        
        /// <summary>
        /// Writes through the DataRowView the grid row is bound to. The row index is checked
        /// against the table's row count but used on the grid's rows. A null value or an
        /// out-of-range index does nothing. No AcceptChanges follows, so the row stays Modified.
        /// </summary>
        public void UpdateCellData(Int32 rowIndex, CLoadGenCategoryGridCellData cellData)
        {
            if (rowIndex >= 0 && rowIndex < this.CategoryTable.Rows.Count)
            {
                if (cellData.columnIndex >= 0 && cellData.columnIndex < this.CategoryGrid.ColumnCount)
                {
                    if (cellData.value != null)
                    {
                        DataRowView view = this.CategoryGrid.Rows[rowIndex].DataBoundItem as DataRowView;
                        
                        view.BeginEdit();
                        view[cellData.columnIndex] = cellData.value;
                        view.EndEdit();
                    }
                }
            }
        }
        
        
        /// <summary>
        /// Returns null for an out-of-range row or column; otherwise it returns the table value,
        /// with DBNull.Value for an unset cell. The column is checked against the grid's count but
        /// read from the table, and AddCategoryColumns builds both with equal counts.
        /// </summary>
        public CLoadGenCategoryGridCellData GetCellData(Int32 rowIndex, Int32 columnIndex)
        {
            if (rowIndex >= 0 && rowIndex < this.CategoryTable.Rows.Count)
            {
                if (columnIndex >= 0 && columnIndex < this.CategoryGrid.ColumnCount)
                {
                    CLoadGenCategoryGridCellData cellData = null;
                    
                    DataRow row = null;
                    if (rowIndex < this.CategoryTable.Rows.Count)
                    {
                        row = this.CategoryTable.Rows[rowIndex];
                    }

                    if (row != null)
                    {
                        cellData = new CLoadGenCategoryGridCellData();
                        cellData.columnIndex = columnIndex;
                        cellData.value = row[columnIndex];
                    }
                    return cellData;
                }
            }
            return null;
        }
        
        
        /// <summary>
        /// Called from the constructor after InitializeComponent to clear the callback pointer, the
        /// column definitions and the value-changed flag.
        /// </summary>
        unsafe protected void InitializeCtrl()
        {
            try
            {
                this.m_InCellValueChangedHandle = false;

                this.m_HolderObj = null;
                this.m_CategoryColumns = null;
            }
            catch (System.Exception ex)
            {
                System.String strError = ex.Message;
            }

            return;
        }
        
        
        protected override void ScaleControl(System.Drawing.SizeF factor, System.Windows.Forms.BoundsSpecified specified)
        {
            // NOTE.
            // the factor param is the scale factor of current DPI mode(Normal = 1.0f or Large = 1.25f) 
            // compare to the baseline of System.Drawing.Size(System.Drawing.SizeF(1.0f, 1.0f))

            base.ScaleControl(factor, specified);

            // A zero component would make every later product zero as well, so it is reset to 1
            // first.
            if (this.m_ScaleFactor.Width == 0.0f || this.m_ScaleFactor.Height == 0.0f)
            {
                System.Drawing.SizeF scalefactor = new System.Drawing.SizeF(1.0f, 1.0f);
                this.m_ScaleFactor = scalefactor;
            }
            System.Double scaleHeight = this.m_ScaleFactor.Height;
            System.Double scaleWidth = this.m_ScaleFactor.Width;
            
            // Accumulates rather than replaces: a stored 1.0 by 1.0 and a factor of 1.25 by 1.25
            // give 1.25 by 1.25, and a later call with 1.0 leaves that unchanged.
            System.Drawing.SizeF newfactor = new System.Drawing.SizeF((float)((factor.Width) * (scaleWidth)), (float)((factor.Height) * (scaleHeight)));
            this.m_ScaleFactor = newfactor;
        }
        
        
        /// <summary>
        /// Commits check box and combo box edits as soon as the cell becomes dirty. Their new value
        /// then reaches the bound row and CellValueChanged fires at once instead of when the user
        /// leaves the cell.
        /// </summary>
        private void CategoryGrid_CurrentCellDirtyStateChanged(object sender, System.EventArgs e)
        {
            if (this.CategoryGrid.IsCurrentCellDirty == true)
            {
                Int32 currentColumn = this.CategoryGrid.CurrentCell.ColumnIndex;
                if (currentColumn >= 0 && currentColumn < this.CategoryGrid.ColumnCount)
                {
                    DataGridViewCheckBoxColumn checkboxColumn = this.CategoryGrid.Columns[currentColumn] as DataGridViewCheckBoxColumn;
                    DataGridViewComboBoxColumn comboBoxColumn = this.CategoryGrid.Columns[currentColumn] as DataGridViewComboBoxColumn;
                    if (checkboxColumn != null || comboBoxColumn != null)
                    {
                        // save the new check status
                        this.CategoryGrid.CommitEdit(DataGridViewDataErrorContexts.Commit);
                    }
                }
            }
        }
    }
}
