/*
 * Builds a six-column grid of number, terminal, ID, type, primary amp and secondary amp, and
 * supplies the base class's grid, table and data set. Column 1 starts as an image column;
 * SetColumn swaps it for a read-only text column and back, and m_ForDif records which one is in
 * place. New rows are numbered from the grid row count and get "sigma" in the terminal field while
 * the image column is shown.
 */
using System;
using System.Collections.Generic;

using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace MelraTo
{
    public class UREditCurrentSummerGrid : UREditBaseControl
    {
        private DataColumn ColumnNum;
        private DataColumn ColumnTerminalName;
        private DataColumn ColumnID;
        private DataColumn ColumnType;
        private DataColumn ColumnPrimAmp;
        private DataGridViewTextBoxColumn GridColumnNum;
        private DataGridViewImageColumn GridColumnTerminalName;
        /// <summary>
        /// Built but not added to the grid at setup. SetColumn puts it in place of
        /// GridColumnTerminalName; both columns show the same ColumnTerminalName field.
        /// </summary>
        private ExDataGridViewTextBoxColumn GridColumnTerminalName2;
        private ExDataGridViewComboBoxColumn GridColumnID;
        private ExDataGridViewTextBoxColumn GridColumnType;
        private ExDataGridViewTextBoxColumn GridColumnPrimAmp;
        private ExDataGridViewTextBoxColumn GridColumnSecAmp;
        private DataColumn ColumnSecAmp;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// True while the text terminal column is shown. It starts false to match the image column
        /// added in InitializeComponent.
        /// </summary>
        private bool m_ForDif;

        public UREditCurrentSummerGrid()
        {
            try
            {
                // This call is required by the Windows.Forms Designer.
                InitializeComponent();

                // These handlers push combo picks and check box clicks to the table at once and
                // cap the combo drop-down height.
                m_GridControl.CurrentCellDirtyStateChanged += new EventHandler(this.m_GridControl_CurrentCellDirtyStateChanged);
                m_GridControl.EditingControlShowing +=
                    new DataGridViewEditingControlShowingEventHandler(this.limitCombo);

                m_ForDif = false;
            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }

        public override void SetRowDefaultData(DataRow row)
        {
            // The number is the grid row count before the add, plus one. With 3 rows a new row
            // gets 4, even when it is inserted at index 1.
            row[0] = m_GridControl.Rows.Count + 1;
            // In case of protection
            if (!m_ForDif)
                row[1] = "sigma";
        }

        private void DisposeComponents()
        {
            if (components != null)
                components.Dispose();
        }
        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Data.DataColumn[] dataColumn1 = null;
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5, dataGridViewCellStyle6, dataGridViewCellStyle7, dataGridViewCellStyle8;
            System.Data.DataTable[] dataTable1 = null;
            System.Drawing.Color color1, color2;
            System.Drawing.SizeF sizeF1 = new System.Drawing.SizeF();
            System.Drawing.Size size2 = new System.Drawing.Size();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UREditCurrentSummerGrid));


            dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();

            this.m_GridControl = new MelraTo.LoadingCategoryGridView();
            this.GridColumnNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GridColumnTerminalName = new System.Windows.Forms.DataGridViewImageColumn();
            this.GridColumnTerminalName2 = new MelraTo.ExDataGridViewTextBoxColumn();
            this.GridColumnID = new MelraTo.ExDataGridViewComboBoxColumn();
            this.GridColumnType = new MelraTo.ExDataGridViewTextBoxColumn();
            this.GridColumnPrimAmp = new MelraTo.ExDataGridViewTextBoxColumn();
            this.GridColumnSecAmp = new MelraTo.ExDataGridViewTextBoxColumn();
            this.m_DataSet = new System.Data.DataSet();
            this.m_Tbl = new System.Data.DataTable();
            this.ColumnNum = new System.Data.DataColumn();
            this.ColumnTerminalName = new System.Data.DataColumn();
            this.ColumnID = new System.Data.DataColumn();
            this.ColumnType = new System.Data.DataColumn();
            this.ColumnPrimAmp = new System.Data.DataColumn();
            this.ColumnSecAmp = new System.Data.DataColumn();
            ((System.ComponentModel.ISupportInitialize)(this.m_GridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_DataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_Tbl)).BeginInit();
            this.SuspendLayout();
            // 
            // m_GridControl
            // 
            this.m_GridControl.AccessLevel = 2;
            this.m_GridControl.AllowUserToAddRows = false;
            this.m_GridControl.AllowUserToDeleteRows = false;
            this.m_GridControl.AutoGenerateColumns = false;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_GridControl.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.m_GridControl.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.GridColumnNum,
            this.GridColumnTerminalName,
            this.GridColumnID,
            this.GridColumnType,
            this.GridColumnPrimAmp,
            this.GridColumnSecAmp});
            this.m_GridControl.ColumnsLayout = "30|170|170|76|76|76";
            this.m_GridControl.DataMember = "Table";
            this.m_GridControl.DataSource = this.m_DataSet;
            this.m_GridControl.DisplayChangedData = false;
            this.m_GridControl.DoubleLineColumn = -1;
            this.m_GridControl.IsBaseRevision = true;
            this.m_GridControl.Location = new System.Drawing.Point(0, 0);
            this.m_GridControl.Dock = DockStyle.Fill;
            this.m_GridControl.Name = "m_GridControl";
            this.m_GridControl.ReadOnlyColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_GridControl.RowHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.m_GridControl.RowHeadersVisible = false;
            this.m_GridControl.RowHeadersWidth = 30;
            this.m_GridControl.ShowRowNo = true;
            this.m_GridControl.Size = new System.Drawing.Size(405, 93);
            this.m_GridControl.TabIndex = 1;
            this.m_GridControl.VerifyColor = System.Drawing.Color.Red;
            // 
            // GridColumnNum
            // 
            this.GridColumnNum.DataPropertyName = "ColumnNum";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            this.GridColumnNum.DefaultCellStyle = dataGridViewCellStyle6;
            this.GridColumnNum.HeaderText = "";
            this.GridColumnNum.Name = "GridColumnNum";
            this.GridColumnNum.ReadOnly = true;
            this.GridColumnNum.Width = 30;
            // 
            // GridColumnTerminalName
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.NullValue = ((object)(resources.GetObject("dataGridViewCellStyle3.NullValue")));
            this.GridColumnTerminalName.DefaultCellStyle = dataGridViewCellStyle5;
            this.GridColumnTerminalName.HeaderText = "Terminal";
            this.GridColumnTerminalName.Name = "GridColumnTerminalName";
            this.GridColumnTerminalName.ReadOnly = true;
            this.GridColumnTerminalName.DataPropertyName = "ColumnTerminalName";
            this.GridColumnTerminalName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.GridColumnTerminalName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.GridColumnTerminalName.Width = 160;
            // 
            // GridColumnTerminalName2
            // 
            this.GridColumnTerminalName2.AllowNegative = false;
            this.GridColumnTerminalName2.AllowText = true;
            this.GridColumnTerminalName2.DataPropertyName = "ColumnTerminalName";
            this.GridColumnTerminalName2.DecLen = 2;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.GridColumnTerminalName2.DefaultCellStyle = dataGridViewCellStyle6;
            this.GridColumnTerminalName2.DefaultHeaderCellType = typeof(ExDataGridViewColumnHeaderCell);
            this.GridColumnTerminalName2.HeaderText = "Terminal";
            this.GridColumnTerminalName2.IntegerOnly = false;
            this.GridColumnTerminalName2.MaxInputLength = 15;
            this.GridColumnTerminalName2.MaxValue = 999.99F;
            this.GridColumnTerminalName2.MinValue = 0F;
            this.GridColumnTerminalName2.MumericalGroup = false;
            this.GridColumnTerminalName2.Name = "GridColumnTerminalName2";
            this.GridColumnTerminalName2.ReadOnly = true;
            this.GridColumnTerminalName2.ToolTipText = "Input terminal name";
            this.GridColumnTerminalName2.Width = 76;
            // 
            // GridColumnID
            // 
            this.GridColumnID.DataPropertyName = "ColumnID";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            this.GridColumnID.DefaultCellStyle = dataGridViewCellStyle2;
            this.GridColumnID.DefaultHeaderCellType = typeof(ExDataGridViewColumnHeaderCell);
            this.GridColumnID.HeaderText = "ID";
            this.GridColumnID.Name = "GridColumnID";
            this.GridColumnID.Width = 190;
            // 
            // GridColumnType
            // 
            this.GridColumnType.AllowNegative = false;
            this.GridColumnType.AllowText = true;
            this.GridColumnType.DataPropertyName = "ColumnType";
            this.GridColumnType.DecLen = 2;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.GridColumnType.DefaultCellStyle = dataGridViewCellStyle1;
            this.GridColumnType.DefaultHeaderCellType = typeof(ExDataGridViewColumnHeaderCell);
            this.GridColumnType.HeaderText = "Type";
            this.GridColumnType.IntegerOnly = false;
            this.GridColumnType.MaxValue = 999.99F;
            this.GridColumnType.MinValue = 0F;
            this.GridColumnType.MumericalGroup = false;
            this.GridColumnType.Name = "GridColumnType";
            this.GridColumnType.ReadOnly = true;
            this.GridColumnType.Width = 66;
            // 
            // GridColumnPrimAmp
            // 
            this.GridColumnPrimAmp.AllowNegative = false;
            this.GridColumnPrimAmp.AllowText = false;
            this.GridColumnPrimAmp.DataPropertyName = "ColumnPrimAmp";
            this.GridColumnPrimAmp.DecLen = 2;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.GridColumnPrimAmp.DefaultCellStyle = dataGridViewCellStyle3;
            this.GridColumnPrimAmp.DefaultHeaderCellType = typeof(ExDataGridViewColumnHeaderCell);
            this.GridColumnPrimAmp.HeaderText = "Prim. Amp";
            this.GridColumnPrimAmp.IntegerOnly = false;
            this.GridColumnPrimAmp.MaxValue = 999.99F;
            this.GridColumnPrimAmp.MinValue = 0F;
            this.GridColumnPrimAmp.MumericalGroup = false;
            this.GridColumnPrimAmp.Name = "GridColumnPrimAmp";
            this.GridColumnPrimAmp.ReadOnly = true;
            this.GridColumnPrimAmp.Width = 66;
            // 
            // GridColumnSecAmp
            // 
            this.GridColumnSecAmp.AllowNegative = false;
            this.GridColumnSecAmp.AllowText = false;
            this.GridColumnSecAmp.DataPropertyName = "ColumnSecAmp";
            this.GridColumnSecAmp.DecLen = 3;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            this.GridColumnSecAmp.DefaultCellStyle = dataGridViewCellStyle4;
            this.GridColumnSecAmp.DefaultHeaderCellType = typeof(ExDataGridViewColumnHeaderCell);
            this.GridColumnSecAmp.HeaderText = "Sec. Amp";
            this.GridColumnSecAmp.IntegerOnly = false;
            this.GridColumnSecAmp.MaxValue = 999.99F;
            this.GridColumnSecAmp.MinValue = 0F;
            this.GridColumnSecAmp.MumericalGroup = false;
            this.GridColumnSecAmp.Name = "GridColumnSecAmp";
            this.GridColumnSecAmp.ReadOnly = true;
            this.GridColumnSecAmp.Width = 66;
            // 
            // m_DataSet
            // 
            this.m_DataSet.DataSetName = "NewDataSet";
            dataTable1 = new System.Data.DataTable[1];
            dataTable1[0] = this.m_Tbl;
            this.m_DataSet.Tables.AddRange(dataTable1);
            // 
            // m_Tbl
            // 
            dataColumn1 = new System.Data.DataColumn[6];
            dataColumn1[0] = this.ColumnNum;
            dataColumn1[1] = this.ColumnTerminalName;
            dataColumn1[2] = this.ColumnID;
            dataColumn1[3] = this.ColumnType;
            dataColumn1[4] = this.ColumnPrimAmp;
            dataColumn1[5] = this.ColumnSecAmp;
            this.m_Tbl.Columns.AddRange(dataColumn1);
            this.m_Tbl.TableName = "Table";
            // 
            // ColumnNum
            // 
            this.ColumnNum.ColumnName = "ColumnNum";
            // 
            // ColumnTerminalName
            // 
            this.ColumnTerminalName.ColumnName = "ColumnTerminalName";
            // 
            // ColumnID
            // 
            this.ColumnID.ColumnName = "ColumnID";
            // 
            // ColumnType
            // 
            this.ColumnType.ColumnName = "ColumnType";
            // 
            // ColumnPrimAmp
            // 
            this.ColumnPrimAmp.ColumnName = "ColumnPrimAmp";
            // 
            // ColumnSecAmp
            // 
            this.ColumnSecAmp.ColumnName = "ColumnSecAmp";
            // 
            // UREditCurrentSummerGrid
            // 
            sizeF1.Height = 13;
            sizeF1.Width = 6;
            this.AutoScaleDimensions = sizeF1;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            color1 = System.Drawing.Color.Transparent;
            this.BackColor = color1;
            this.Controls.Add(this.m_GridControl);
            color2 = System.Drawing.Color.Transparent;
            this.ForeColor = color2;
            this.Name = "UREditCurrentSummerGrid";
            size2.Height = 93;
            size2.Width = 405;
            this.Size = size2;
            ((System.ComponentModel.ISupportInitialize)(this.m_GridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_DataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_Tbl)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Does nothing when the requested form is already shown. Otherwise the column at index 1
        /// is replaced, and the layout string is saved first and set again afterwards, so the grid
        /// keeps the same ColumnsLayout.
        /// </summary>
        public void SetColumn(bool bForDif)
        {
            if (m_ForDif != bForDif)
            {
                // Raised during the swap so Initalizing() reports it as under way.
                m_Initializing = true;
                string layout = m_GridControl.ColumnsLayout;
                m_GridControl.Columns.RemoveAt(1);
                if (bForDif)
                {
                    m_GridControl.Columns.Insert(1, this.GridColumnTerminalName2);
                }
                else
                {
                    m_GridControl.Columns.Insert(1, this.GridColumnTerminalName);
                }
                m_GridControl.ColumnsLayout = layout;
                m_Initializing = false;
                m_ForDif = bForDif;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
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
