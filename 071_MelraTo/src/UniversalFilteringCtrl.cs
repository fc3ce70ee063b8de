/*
 * Builds a read-only, data-bound grid inside a user control from a list of column descriptions.
 * The constructor only creates the parameter object with an empty column list. The columns, sizes
 * and position in m_Ufp must be set before Initialize runs, since it reads them once. Initialize
 * creates one DataColumn and one matching grid column per description, styles the grid, and chains
 * it through a BindingSource to a single table in a DataSet, so rows added to m_DataTable show in
 * m_Dgv. Disposal releases the component container that owns the binding source before the base
 * control is disposed.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using System.Drawing;

using RenvaRex;

namespace MelraTo
{
    public class UniversalFilteringCtrl : UserControl
    {
        /// <summary>
        /// m_Dgv, m_BindingSource and m_DataTable stay null until Initialize runs.
        /// </summary>
        public   ExDataGridView m_Dgv;
        public   BindingSource m_BindingSource;
        /// <summary>
        /// Created by the constructor and read by Initialize. Initialize copies its values into the
        /// grid, so later edits to it do not reach the grid.
        /// </summary>
        public   UniversalFilteringParams m_Ufp;
        public   DataTable m_DataTable;
        private  DataSet m_DataSet;
        private  DataColumn m_Tbl;
        /// <summary>
        /// Null until Initialize runs, which is why the disposal helper checks it first.
        /// </summary>
        private  IContainer m_Components;

        public UniversalFilteringCtrl()
        {
            try
            {
                m_Ufp = new UniversalFilteringParams();
                m_Ufp.Columns = new List<UniversalFilteringParams.Column>();
            }
            catch
            {
                // If building the parameters fails, the base control is disposed before the
                // exception is rethrown. Calling base.Dispose(true) skips this class's override,
                // whose container does not exist yet.
                base.Dispose(true);
                throw;
            }
        }


// ----------------------------------------------------------------------------------------------
#region  CLOSE

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // On a managed dispose, the container is released first and the base dispose sits in
            // finally. The control is therefore still disposed if releasing the container throws.
            // A finalizer call skips the managed objects.
            if (disposing)
            {
                try
                {
                    LordelinSpecialFunc();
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

        private void LordelinSpecialFunc()
        {
            // Guarded because m_Components is null when Initialize never ran.
            if (m_Components != null) m_Components.Dispose();
        }

#endregion
// ----------------------------------------------------------------------------------------------
#region  INTIALIZE

        public bool Initialize()
        {
            // Returns false only when m_Ufp is missing. An empty column list still builds a grid
            // with no columns.
            if (m_Ufp == null) return (false);

            // The container owns the binding source, and Dispose releases it through
            // LordelinSpecialFunc.
            m_Components  = new System.ComponentModel.Container();
            m_Dgv         = new ExDataGridView();
            m_BindingSource = new BindingSource(m_Components);
            m_DataSet     = new DataSet();
            m_DataTable   = new DataTable();
            // Layout is suspended while columns and properties are set. It is resumed at the end
            // without forcing an immediate layout pass.
            SuspendLayout();

  // COLUMNS

            DataColumn       dc;
            DataGridViewColumn dgc = null;
            DataGridViewAutoFilterTextBoxColumn  autoFilterDGVTxbCol;
            ExDataGridViewTextBoxColumn          exDGVTxbCol;
            DataGridViewComboBoxColumn           DGVCbxCol;
            DataGridViewCheckBoxColumn           chkbxCol;

            int ix;

            // Grid column ix is named DgvCol_ix and bound through DataPropertyName to table column
            // DataCol_ix, so grid and table columns stay paired by index. Each table column takes
            // its type from m_DataType and its caption from the header text.
            for (ix = 0; ix < m_Ufp.Columns.Count; ix++)
            {
                UniversalFilteringParams.Column c = m_Ufp.Columns[ix];
                dc      = new DataColumn();

                // m_ColType picks the cell kind: 0 is an auto-filter text box, 1 the extended text
                // box, 2 a combo box and 3 a check box. Every kind is read-only.
                switch(c.m_ColType)
                {
                case 0:
                    // Case 0 uses the same settings as case 1, except that it also turns
                    // AutomaticSortingEnabled off.
                    autoFilterDGVTxbCol                  = new DataGridViewAutoFilterTextBoxColumn();
                    autoFilterDGVTxbCol.AllowNegative    = false;
                    autoFilterDGVTxbCol.AllowText        = true;
                    autoFilterDGVTxbCol.AutomaticSortingEnabled    = false;
                    autoFilterDGVTxbCol.DecLen = 2;
                    autoFilterDGVTxbCol.HeaderText       = c.m_HeaderText;
                    autoFilterDGVTxbCol.IntegerOnly      = false;
                    autoFilterDGVTxbCol.MaxValue         = (float)999.99;
                    autoFilterDGVTxbCol.MinValue         = 0;
                    autoFilterDGVTxbCol.MumericalGroup   = false;
                    autoFilterDGVTxbCol.Name             = "DgvCol_" + ix.ToString() ;
                    autoFilterDGVTxbCol.ReadOnly         = true;
                    autoFilterDGVTxbCol.Resizable        = DataGridViewTriState.True;
                    autoFilterDGVTxbCol.Width            = c.m_Width;
                    dc.DataType     = c.m_DataType;
                    dc.Caption      = c.m_HeaderText;
                    dc.ColumnName   = "DataCol_" + ix.ToString();
                    autoFilterDGVTxbCol.DataPropertyName = dc.ColumnName;
                    dgc = autoFilterDGVTxbCol;
                    break;

                case 1:
                    exDGVTxbCol                  = new ExDataGridViewTextBoxColumn();
                    exDGVTxbCol.AllowNegative    = false;
                    exDGVTxbCol.AllowText        = true;
                    exDGVTxbCol.DecLen = 2;
                    exDGVTxbCol.HeaderText       = c.m_HeaderText;
                    exDGVTxbCol.IntegerOnly      = false;
                    exDGVTxbCol.MaxValue         = (float)999.99;
                    exDGVTxbCol.MinValue         = 0;
                    exDGVTxbCol.MumericalGroup   = false;
                    exDGVTxbCol.Name             = "DgvCol_" + ix.ToString() ;
                    exDGVTxbCol.ReadOnly         = true;
                    exDGVTxbCol.Resizable        = DataGridViewTriState.True;
                    exDGVTxbCol.Width            = c.m_Width;
                    dc.DataType     = c.m_DataType;
                    dc.Caption      = c.m_HeaderText;
                    dc.ColumnName   = "DataCol_" + ix.ToString();
                    exDGVTxbCol.DataPropertyName = dc.ColumnName;
                    dgc = exDGVTxbCol;
                    break;

                case 2:
                    // No item list or data source is set on this combo column here.
                    DGVCbxCol                    = new DataGridViewComboBoxColumn();
                    DGVCbxCol.HeaderText         = c.m_HeaderText;
                    DGVCbxCol.Name               = "DgvCol_" + ix.ToString() ;
                    DGVCbxCol.ReadOnly           = true;
                    DGVCbxCol.Resizable          = DataGridViewTriState.True;
                    DGVCbxCol.Width              = c.m_Width;
                    dc.DataType     = c.m_DataType;
                    dc.Caption      = c.m_HeaderText;
                    dc.ColumnName   = "DataCol_" + ix.ToString();
                    DGVCbxCol.DataPropertyName   = dc.ColumnName;
                    dgc = DGVCbxCol;
                    break;

                case 3:
                    chkbxCol                     = new DataGridViewCheckBoxColumn();
                    chkbxCol.HeaderText          = c.m_HeaderText;
                    chkbxCol.Name                = "DgvCol_" + ix.ToString() ;
                    chkbxCol.ReadOnly            = true;
                    chkbxCol.Resizable           = DataGridViewTriState.True;
                    chkbxCol.Width               = c.m_Width;
                    dc.DataType     = c.m_DataType;
                    dc.Caption      = c.m_HeaderText;
                    dc.ColumnName   = "DataCol_" + ix.ToString();
                    chkbxCol.DataPropertyName    = dc.ColumnName;
                    dgc = chkbxCol;
                    break;
                }
                // Both columns are added in the same order, keeping index ix aligned between the
                // table and the grid.
                m_DataTable.Columns.Add(dc);
                m_Dgv.Columns.Add(dgc);
            }

  //   m_Dgv

            DataGridViewCellStyle DgvCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle DgvCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle DgvCellStyle3 = new DataGridViewCellStyle();

            // The three styles differ only in ForeColor. Alternating rows and row headers use
            // WindowText, and the default style uses ControlText.
            DgvCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            DgvCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            DgvCellStyle1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            DgvCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            DgvCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            DgvCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            DgvCellStyle1.WrapMode = DataGridViewTriState.True;

            DgvCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            DgvCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            DgvCellStyle2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            DgvCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            DgvCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            DgvCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            DgvCellStyle2.WrapMode = DataGridViewTriState.True;

            DgvCellStyle3.Alignment = DataGridViewContentAlignment.MiddleCenter;
            DgvCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            DgvCellStyle3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            DgvCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            DgvCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            DgvCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            DgvCellStyle3.WrapMode = DataGridViewTriState.True;

            m_Dgv.AlternatingRowsDefaultCellStyle = DgvCellStyle1;
            m_Dgv.DefaultCellStyle = DgvCellStyle2;
            m_Dgv.RowHeadersDefaultCellStyle = DgvCellStyle3;
            // Turning off AutoGenerateColumns stops the binding from adding columns of its own, so
            // only the columns built above appear.
            m_Dgv.AutoGenerateColumns = false;
            m_Dgv.BackgroundColor = System.Drawing.SystemColors.Window;
            m_Dgv.ColumnHeadersHeight = m_Ufp.ColHdrHeight;
            m_Dgv.DataSource = m_BindingSource;
            m_Dgv.Dock = DockStyle.Fill;
            m_Dgv.DoubleLineColumn = 5;
            m_Dgv.GridColor = System.Drawing.SystemColors.ControlLight;
            m_Dgv.Location = new Point(0, 0);
            m_Dgv.MultiSelect = false;
            m_Dgv.Name = "m_Dgv";
            m_Dgv.ReadOnly = true;
            m_Dgv.ReadOnlyColor = System.Drawing.SystemColors.Window;
            // A RowHdrWidth of 0 hides the row headers. Any other value shows them at that width.
            if (m_Ufp.RowHdrWidth == 0) m_Dgv.RowHeadersVisible = false;
            else
            {
                m_Dgv.RowHeadersVisible = true;
                m_Dgv.RowHeadersWidth = m_Ufp.RowHdrWidth;
            }
            m_Dgv.RowTemplate.Height = m_Ufp.RowHeight;
            m_Dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            m_Dgv.ShowCellErrors = false;
            m_Dgv.ShowRowNo = true;
            // The control takes its size from the parameters, and the grid is sized to match. Dock
            // Fill keeps the grid filling the control afterwards.
            Size = new System.Drawing.Size(m_Ufp.CtrlWidth, m_Ufp.CtrlHeight);
            m_Dgv.Width = Width;
            m_Dgv.Height = Height;
            m_Dgv.TabIndex = 0;
            m_Dgv.VerifyColor = Color.Red;
            m_Dgv.AllowUserToAddRows = true;
            m_Dgv.AllowUserToDeleteRows = false;

  //   BindingSource

            m_BindingSource.DataSource = m_DataSet;

            m_DataSet.DataSetName = "m_DataSet";
            m_DataSet.Tables.Add(m_DataTable);

            m_DataTable.TableName = "m_DataTable";
            m_BindingSource.DataMember = "m_DataTable";

  //   UniversalFilteringCtrl

            Controls.Add(m_Dgv);
            Name = "UniversalFilteringCtrl";
            // Left and Top place the control within its parent at CtrlX and CtrlY.
            Left = m_Ufp.CtrlX;
            Top  = m_Ufp.CtrlY;
            ResumeLayout(false);
            return (true);
        }

#endregion
// ----------------------------------------------------------------------------------------------

    }
}
