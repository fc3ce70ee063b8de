using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace MelraTo
{
    public partial class MotorThermalCurvePointsGrid
    {
        private System.Data.DataSet MotorThermalCurvePointsDataSet;
        private System.Data.DataTable ThermalCurvePointsTbl;
        private System.Data.DataColumn ColumnTime;
        private System.Data.DataColumn ColumnCurrent;
        public LoadingCategoryGridView ThermalCurvePointsGrid;
        private System.Windows.Forms.ContextMenuStrip ContextMenu;
        private System.Windows.Forms.ToolStripMenuItem pasteMenuItem;
        private ExDataGridViewTextBoxColumn timeDataGridViewColumn;
        private ExDataGridViewTextBoxColumn currentDataGridViewColumn;
        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MotorThermalCurvePointsGrid));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.MotorThermalCurvePointsDataSet = new System.Data.DataSet();
            this.ThermalCurvePointsTbl = new System.Data.DataTable();
            this.ColumnTime = new System.Data.DataColumn();
            this.ColumnCurrent = new System.Data.DataColumn();
            this.ContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.pasteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ThermalCurvePointsGrid = new LoadingCategoryGridView();
            this.timeDataGridViewColumn = new ExDataGridViewTextBoxColumn();
            this.currentDataGridViewColumn = new ExDataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.MotorThermalCurvePointsDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ThermalCurvePointsTbl)).BeginInit();
            this.ContextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ThermalCurvePointsGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // MotorThermalCurvePointsDataSet
            // 
            this.MotorThermalCurvePointsDataSet.DataSetName = "MotorThermalCurvePointsDataSet";
            this.MotorThermalCurvePointsDataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.ThermalCurvePointsTbl});
            // 
            // ThermalCurvePointsTbl
            // 
            this.ThermalCurvePointsTbl.Columns.AddRange(new System.Data.DataColumn[] {
            this.ColumnTime,
            this.ColumnCurrent});
            this.ThermalCurvePointsTbl.TableName = "ThermalCurvePointsTbl";
            // 
            // ColumnTime
            // 
            this.ColumnTime.ColumnName = "Time";
            this.ColumnTime.DataType = typeof(double);
            // 
            // ColumnCurrent
            // 
            this.ColumnCurrent.ColumnName = "Current";
            this.ColumnCurrent.DataType = typeof(double);
            // 
            // ContextMenu
            // 
            this.ContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pasteMenuItem});
            this.ContextMenu.Name = "ContextMenu";
            resources.ApplyResources(this.ContextMenu, "ContextMenu");
            this.ContextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.ContextMenu_Opening);
            // 
            // pasteMenuItem
            // 
            this.pasteMenuItem.Name = "pasteMenuItem";
            resources.ApplyResources(this.pasteMenuItem, "pasteMenuItem");
            this.pasteMenuItem.Click += new System.EventHandler(this.pasteMenuItem_Click);
            // 
            // ThermalCurvePointsGrid
            // 
            this.ThermalCurvePointsGrid.AccessLevel = 2;
            this.ThermalCurvePointsGrid.AllowUserToAddRows = false;
            this.ThermalCurvePointsGrid.AllowUserToDeleteRows = false;
            this.ThermalCurvePointsGrid.AllowUserToResizeRows = false;
            this.ThermalCurvePointsGrid.AutoGenerateColumns = false;
            this.ThermalCurvePointsGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ThermalCurvePointsGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.ThermalCurvePointsGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ThermalCurvePointsGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.timeDataGridViewColumn,
            this.currentDataGridViewColumn});
            this.ThermalCurvePointsGrid.ContextMenuStrip = this.ContextMenu;
            this.ThermalCurvePointsGrid.DataMember = "ThermalCurvePointsTbl";
            this.ThermalCurvePointsGrid.DataSource = this.MotorThermalCurvePointsDataSet;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.ThermalCurvePointsGrid.DefaultCellStyle = dataGridViewCellStyle2;
            this.ThermalCurvePointsGrid.DisplayChangedData = false;
            resources.ApplyResources(this.ThermalCurvePointsGrid, "ThermalCurvePointsGrid");
            this.ThermalCurvePointsGrid.IsBaseRevision = true;
            this.ThermalCurvePointsGrid.MultiSelect = false;
            this.ThermalCurvePointsGrid.Name = "ThermalCurvePointsGrid";
            this.ThermalCurvePointsGrid.ReadOnlyColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ThermalCurvePointsGrid.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.ThermalCurvePointsGrid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.ThermalCurvePointsGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.ThermalCurvePointsGrid.ShowRowNo = true;
            this.ThermalCurvePointsGrid.VerifyColor = System.Drawing.Color.Red;
            // 
            // timeDataGridViewColumn
            // 
            this.timeDataGridViewColumn.AllowNegative = false;
            this.timeDataGridViewColumn.AllowText = true;
            this.timeDataGridViewColumn.DataPropertyName = "Time";
            this.timeDataGridViewColumn.DecLen = 2;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.timeDataGridViewColumn.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(this.timeDataGridViewColumn, "timeDataGridViewColumn");
            this.timeDataGridViewColumn.IntegerOnly = false;
            this.timeDataGridViewColumn.MaxInputLength = 10;
            this.timeDataGridViewColumn.MaxValue = 999.99F;
            this.timeDataGridViewColumn.MinValue = 0F;
            this.timeDataGridViewColumn.MumericalGroup = false;
            this.timeDataGridViewColumn.Name = "timeDataGridViewColumn";
            this.timeDataGridViewColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.timeDataGridViewColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // currentDataGridViewColumn
            // 
            this.currentDataGridViewColumn.AllowNegative = false;
            this.currentDataGridViewColumn.AllowText = true;
            this.currentDataGridViewColumn.DataPropertyName = "Current";
            this.currentDataGridViewColumn.DecLen = 2;
            resources.ApplyResources(this.currentDataGridViewColumn, "currentDataGridViewColumn");
            this.currentDataGridViewColumn.IntegerOnly = false;
            this.currentDataGridViewColumn.MaxInputLength = 10;
            this.currentDataGridViewColumn.MaxValue = 999.99F;
            this.currentDataGridViewColumn.MinValue = 0F;
            this.currentDataGridViewColumn.MumericalGroup = false;
            this.currentDataGridViewColumn.Name = "currentDataGridViewColumn";
            this.currentDataGridViewColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.currentDataGridViewColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // MotorThermalCurvePointsGrid
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ThermalCurvePointsGrid);
            this.Name = "MotorThermalCurvePointsGrid";
            ((System.ComponentModel.ISupportInitialize)(this.MotorThermalCurvePointsDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ThermalCurvePointsTbl)).EndInit();
            this.ContextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ThermalCurvePointsGrid)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
