/*
 * Shows short-circuit currents per fault type in a grid bound to a one-table DataSet, with
 * calculated and user-entered max/min kA columns. SetSCCurrentData replaces the table rows from a
 * collection and GetSCCurrentData reads them back into a new collection. SetDataItem writes one kA
 * cell in between, and SetColumnsVisible shows either the calculated pair or the user pair. The
 * table's column order (fault type, calc max, calc min, user max, user min) is the index scheme
 * that all these methods rely on.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

namespace MelraTo
{
    public class CableProtectionSCCurrentGrid : UserControl
    {
        public CableProtectionSCCurrentGrid()
        {
            InitializeComponent();
        }

        public LoadingCategoryGridView SCCurrentGrid;
        private System.Data.DataSet CableEditorDataSet;
        private System.Data.DataTable SCCurrentTbl;
        private System.Data.DataColumn ColumnFaultType;
        private System.Data.DataColumn ColumnCalcMaxkA;
        private System.Data.DataColumn ColumnCalcMinkA;
        private System.Data.DataColumn ColumnUserMaxkA;
        private System.Data.DataColumn ColumnUserMinkA;
        private System.Windows.Forms.DataGridViewTextBoxColumn faultTypeDataGridViewColumn;
        private ExDataGridViewTextBoxColumn calcMaxkADataGridViewColumn;
        private ExDataGridViewTextBoxColumn calcMinkADataGridViewColumn;
        private ExDataGridViewTextBoxColumn userMaxkADataGridViewColumn;
        private ExDataGridViewTextBoxColumn userMinkADataGridViewColumn;
        private System.ComponentModel.Container components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle headerCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle defaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle faultTypeCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CableProtectionSCCurrentGrid));
            this.CableEditorDataSet = new System.Data.DataSet();
            this.SCCurrentTbl = new System.Data.DataTable();
            this.ColumnFaultType = new System.Data.DataColumn();
            this.ColumnCalcMaxkA = new System.Data.DataColumn();
            this.ColumnCalcMinkA = new System.Data.DataColumn();
            this.ColumnUserMaxkA = new System.Data.DataColumn();
            this.ColumnUserMinkA = new System.Data.DataColumn();
            this.SCCurrentGrid = new LoadingCategoryGridView();
            this.faultTypeDataGridViewColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.calcMaxkADataGridViewColumn = new ExDataGridViewTextBoxColumn();
            this.calcMinkADataGridViewColumn = new ExDataGridViewTextBoxColumn();
            this.userMaxkADataGridViewColumn = new ExDataGridViewTextBoxColumn();
            this.userMinkADataGridViewColumn = new ExDataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.CableEditorDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SCCurrentTbl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SCCurrentGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // CableEditorDataSet
            // 
            this.CableEditorDataSet.DataSetName = "CableEditorDataSet";
            this.CableEditorDataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.SCCurrentTbl});
            // 
            // SCCurrentTbl
            // 
            this.SCCurrentTbl.Columns.AddRange(new System.Data.DataColumn[] {
            this.ColumnFaultType,
            this.ColumnCalcMaxkA,
            this.ColumnCalcMinkA,
            this.ColumnUserMaxkA,
            this.ColumnUserMinkA});
            this.SCCurrentTbl.TableName = "SCCurrentTbl";
            // 
            // ColumnFaultType
            // 
            this.ColumnFaultType.Caption = "Fault Type";
            this.ColumnFaultType.ColumnName = "FaultType";
            this.ColumnFaultType.ReadOnly = true;
            // 
            // ColumnCalcMaxkA
            // 
            this.ColumnCalcMaxkA.Caption = "cMax kA";
            this.ColumnCalcMaxkA.ColumnName = "CalcMaxkA";
            this.ColumnCalcMaxkA.DataType = typeof(double);
            this.ColumnCalcMaxkA.ReadOnly = true;
            // 
            // ColumnCalcMinkA
            // 
            this.ColumnCalcMinkA.Caption = "Min kA";
            this.ColumnCalcMinkA.ColumnName = "CalcMinkA";
            this.ColumnCalcMinkA.DataType = typeof(double);
            this.ColumnCalcMinkA.ReadOnly = true;
            // 
            // ColumnUserMaxkA
            // 
            this.ColumnUserMaxkA.Caption = "Max kA";
            this.ColumnUserMaxkA.ColumnName = "UserMaxkA";
            this.ColumnUserMaxkA.DataType = typeof(double);
            // 
            // ColumnUserMinkA
            // 
            this.ColumnUserMinkA.Caption = "Min kA";
            this.ColumnUserMinkA.ColumnName = "UserMinkA";
            this.ColumnUserMinkA.DataType = typeof(double);
            // 
            // SCCurrentGrid
            // 
            this.SCCurrentGrid.AccessLevel = 2;
            this.SCCurrentGrid.AllowUserToAddRows = false;
            this.SCCurrentGrid.AllowUserToDeleteRows = false;
            this.SCCurrentGrid.AllowUserToResizeRows = false;
            this.SCCurrentGrid.AutoGenerateColumns = false;
            this.SCCurrentGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            headerCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            headerCellStyle.BackColor = System.Drawing.SystemColors.Control;
            headerCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            headerCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            headerCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            headerCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.SCCurrentGrid.ColumnHeadersDefaultCellStyle = headerCellStyle;
            this.SCCurrentGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.SCCurrentGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.faultTypeDataGridViewColumn,
            this.calcMaxkADataGridViewColumn,
            this.calcMinkADataGridViewColumn,
            this.userMaxkADataGridViewColumn,
            this.userMinkADataGridViewColumn});
            this.SCCurrentGrid.DataMember = "SCCurrentTbl";
            this.SCCurrentGrid.DataSource = this.CableEditorDataSet;
            defaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            defaultCellStyle.BackColor = System.Drawing.SystemColors.Window;
            defaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            defaultCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            defaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            defaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            defaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.SCCurrentGrid.DefaultCellStyle = defaultCellStyle;
            this.SCCurrentGrid.DisplayChangedData = false;
            resources.ApplyResources(this.SCCurrentGrid, "SCCurrentGrid");
            this.SCCurrentGrid.IsBaseRevision = true;
            this.SCCurrentGrid.Name = "SCCurrentGrid";
            this.SCCurrentGrid.ReadOnlyColor = System.Drawing.SystemColors.Control;
            this.SCCurrentGrid.RowHeadersVisible = false;
            this.SCCurrentGrid.ShowRowNo = true;
            this.SCCurrentGrid.VerifyColor = System.Drawing.Color.Red;
            this.SCCurrentGrid.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.SCCurrentGrid_DataError);
            // 
            // faultTypeDataGridViewColumn
            // 
            this.faultTypeDataGridViewColumn.DataPropertyName = "FaultType";
            faultTypeCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.faultTypeDataGridViewColumn.DefaultCellStyle = faultTypeCellStyle;
            this.faultTypeDataGridViewColumn.Frozen = true;
            resources.ApplyResources(this.faultTypeDataGridViewColumn, "faultTypeDataGridViewColumn");
            this.faultTypeDataGridViewColumn.Name = "faultTypeDataGridViewColumn";
            this.faultTypeDataGridViewColumn.ReadOnly = true;
            this.faultTypeDataGridViewColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.faultTypeDataGridViewColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // calcMaxkADataGridViewColumn
            // 
            this.calcMaxkADataGridViewColumn.AllowNegative = false;
            this.calcMaxkADataGridViewColumn.AllowText = false;
            this.calcMaxkADataGridViewColumn.DataPropertyName = "CalcMaxkA";
            this.calcMaxkADataGridViewColumn.DecLen = 3;
            resources.ApplyResources(this.calcMaxkADataGridViewColumn, "calcMaxkADataGridViewColumn");
            this.calcMaxkADataGridViewColumn.IntegerOnly = false;
            this.calcMaxkADataGridViewColumn.MaxValue = 999.99F;
            this.calcMaxkADataGridViewColumn.MinValue = 0F;
            this.calcMaxkADataGridViewColumn.MumericalGroup = false;
            this.calcMaxkADataGridViewColumn.Name = "calcMaxkADataGridViewColumn";
            this.calcMaxkADataGridViewColumn.ReadOnly = true;
            this.calcMaxkADataGridViewColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.calcMaxkADataGridViewColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // calcMinkADataGridViewColumn
            // 
            this.calcMinkADataGridViewColumn.AllowNegative = false;
            this.calcMinkADataGridViewColumn.AllowText = false;
            this.calcMinkADataGridViewColumn.DataPropertyName = "CalcMinkA";
            this.calcMinkADataGridViewColumn.DecLen = 3;
            resources.ApplyResources(this.calcMinkADataGridViewColumn, "calcMinkADataGridViewColumn");
            this.calcMinkADataGridViewColumn.IntegerOnly = false;
            this.calcMinkADataGridViewColumn.MaxValue = 999.99F;
            this.calcMinkADataGridViewColumn.MinValue = 0F;
            this.calcMinkADataGridViewColumn.MumericalGroup = false;
            this.calcMinkADataGridViewColumn.Name = "calcMinkADataGridViewColumn";
            this.calcMinkADataGridViewColumn.ReadOnly = true;
            this.calcMinkADataGridViewColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.calcMinkADataGridViewColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // userMaxkADataGridViewColumn
            // 
            this.userMaxkADataGridViewColumn.AllowNegative = false;
            this.userMaxkADataGridViewColumn.AllowText = false;
            this.userMaxkADataGridViewColumn.DataPropertyName = "UserMaxkA";
            this.userMaxkADataGridViewColumn.DecLen = 3;
            resources.ApplyResources(this.userMaxkADataGridViewColumn, "userMaxkADataGridViewColumn");
            this.userMaxkADataGridViewColumn.IntegerOnly = false;
            this.userMaxkADataGridViewColumn.MaxValue = 999.99F;
            this.userMaxkADataGridViewColumn.MinValue = 0F;
            this.userMaxkADataGridViewColumn.MumericalGroup = false;
            this.userMaxkADataGridViewColumn.Name = "userMaxkADataGridViewColumn";
            this.userMaxkADataGridViewColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.userMaxkADataGridViewColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // userMinkADataGridViewColumn
            // 
            this.userMinkADataGridViewColumn.AllowNegative = false;
            this.userMinkADataGridViewColumn.AllowText = false;
            this.userMinkADataGridViewColumn.DataPropertyName = "UserMinkA";
            this.userMinkADataGridViewColumn.DecLen = 3;
            resources.ApplyResources(this.userMinkADataGridViewColumn, "userMinkADataGridViewColumn");
            this.userMinkADataGridViewColumn.IntegerOnly = false;
            this.userMinkADataGridViewColumn.MaxValue = 999.99F;
            this.userMinkADataGridViewColumn.MinValue = 0F;
            this.userMinkADataGridViewColumn.MumericalGroup = false;
            this.userMinkADataGridViewColumn.Name = "userMinkADataGridViewColumn";
            this.userMinkADataGridViewColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.userMinkADataGridViewColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // CableProtectionSCCurrentGrid
            // 
            this.Controls.Add(this.SCCurrentGrid);
            this.Name = "CableProtectionSCCurrentGrid";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.CableEditorDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SCCurrentTbl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SCCurrentGrid)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Only one kA pair is visible at a time; the fault type column is never hidden.
        /// </summary>
        public void SetColumnsVisible(bool forUserDefined)
        {
            if (forUserDefined)
            {
                calcMaxkADataGridViewColumn.Visible = false;
                calcMinkADataGridViewColumn.Visible = false;
                userMaxkADataGridViewColumn.Visible = true;
                userMinkADataGridViewColumn.Visible = true;
            }
            else
            {
                userMaxkADataGridViewColumn.Visible = false;
                userMinkADataGridViewColumn.Visible = false;
                calcMaxkADataGridViewColumn.Visible = true;
                calcMinkADataGridViewColumn.Visible = true;
            }
        }

        public void SetSCCurrentData(CableProectionSCCDataCollection scCurentList)
        {
            // Clearing first means each call replaces the grid's contents rather than appending to
            // them.
            SCCurrentTbl.Rows.Clear();

            for (int i = 0; i < scCurentList.Count; i++)
            {
                DataRow row = SCCurrentTbl.NewRow();
                // Indexes 0 to 4 follow the column order set in InitializeComponent, so each field
                // lands under its matching header.
                row[0] = scCurentList[i].faultType;
                row[1] = scCurentList[i].calcMaxkA;
                row[2] = scCurentList[i].calcMinkA;
                row[3] = scCurentList[i].userMaxkA;
                row[4] = scCurentList[i].userMinkA;

                SCCurrentTbl.Rows.Add(row);
            }
            // Marks every loaded row as unchanged, so later edits are the only pending changes.
            SCCurrentTbl.AcceptChanges();

            SCCurrentGrid.Refresh();
        }

        public CableProectionSCCDataCollection GetSCCurrentData()
        {
            if (SCCurrentGrid.IsCurrentCellInEditMode)
            {
                // Pushes a value that is still being typed into the bound row; without this, the
                // last edit would be missed when the rows are read.
                SCCurrentGrid.EndEdit();
            }

            CableProectionSCCDataCollection SCCurrentList = new CableProectionSCCDataCollection();

            for (int i = 0; i < SCCurrentTbl.Rows.Count; i++)
            {
                DataRow row = SCCurrentTbl.Rows[i];

                CableProectionSCCData SCCurrent = new CableProectionSCCData();
                // The casts need every cell filled; rows loaded by SetSCCurrentData always hold
                // all five values, but a user kA cell cleared in the grid keeps the default.
                SCCurrent.faultType = (string)row[0];
                SCCurrent.calcMaxkA = (double)row[1];
                SCCurrent.calcMinkA = (double)row[2];
                if (!row.IsNull(3)) SCCurrent.userMaxkA = (double)row[3];
                if (!row.IsNull(4)) SCCurrent.userMinkA = (double)row[4];

                SCCurrentList.Add(SCCurrent);
            }

            return SCCurrentList;
        }

        public void SetDataItem(int row, int col, double value)
        {
            // Out-of-range rows are ignored rather than throwing.
            if (row < 0 || row >= SCCurrentTbl.Rows.Count) return;
            // Column 0 is the string fault type, so only the four double kA columns accept a
            // value. For example, col 2 writes CalcMinkA, while col 0 or 5 does nothing.
            if (!(1 <= col && col <= 4)) return;

            DataRow dataRow = SCCurrentTbl.Rows[row];
            DataColumn dataColumn = SCCurrentTbl.Columns[col];
            bool wasReadOnly = dataColumn.ReadOnly;
            dataRow.BeginEdit();
            try
            {
                // The calculated columns are ReadOnly, and writing to them would throw. The flag
                // is lifted only for this assignment and restored in finally.
                dataColumn.ReadOnly = false;
                dataRow[col] = value;
            }
            finally
            {
                dataColumn.ReadOnly = wasReadOnly;
            }
            dataRow.EndEdit();

            // Commits the write so that it does not show as a pending user change.
            SCCurrentTbl.AcceptChanges();
        }

        private void SCCurrentGrid_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // A handler on this event stops the grid's default error dialog. For the kA columns,
            // Cancel is also set so the failed value is not accepted.
            if (e.ColumnIndex != 0)
            {
                e.Cancel = true;
            }
        }
    }
}
