using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace MelraTo
{
    partial class AFRAReportCtrl
    {
        private System.ComponentModel.IContainer components = null;
        private System.Data.DataSet AFRAReportDataset;
        private System.Data.DataTable AFRAReportTbl;
        private System.Data.DataColumn Columnreferred;
        private System.Data.DataColumn ColumnSelected;
        private System.Data.DataColumn ColumnReportName;
        private System.Data.DataColumn ColumnReportExt;
        private System.Windows.Forms.BindingSource BindingSource;
        public System.Boolean bIncidentEnergy;
        public LoadingCategoryGridView ReportsGrid;
        private System.Windows.Forms.ImageList imageListRef;
        private DataGridViewImageColumn GridClumnreferred;
        private DataGridViewTextBoxColumn GridColumnRef2;
        private DataGridViewCheckBoxColumn GridColumnSelected;
        private DataGridViewTextBoxColumn GridColumnReportName;

        protected override void Dispose(Boolean disposing)
        {
            try
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AFRAReportCtrl));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.AFRAReportDataset = new System.Data.DataSet();
            this.AFRAReportTbl = new System.Data.DataTable();
            this.Columnreferred = new System.Data.DataColumn();
            this.ColumnSelected = new System.Data.DataColumn();
            this.ColumnReportName = new System.Data.DataColumn();
            this.ColumnReportExt = new System.Data.DataColumn();
            this.BindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.imageListRef = new System.Windows.Forms.ImageList(this.components);
            this.ReportsGrid = new MelraTo.LoadingCategoryGridView();
            this.GridClumnreferred = new System.Windows.Forms.DataGridViewImageColumn();
            this.GridColumnRef2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GridColumnSelected = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.GridColumnReportName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.AFRAReportDataset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AFRAReportTbl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReportsGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // AFRAReportDataset
            // 
            this.AFRAReportDataset.DataSetName = "NewDataSet";
            this.AFRAReportDataset.Tables.AddRange(new System.Data.DataTable[] {
            this.AFRAReportTbl});
            // 
            // AFRAReportTbl
            // 
            this.AFRAReportTbl.Columns.AddRange(new System.Data.DataColumn[] {
            this.Columnreferred,
            this.ColumnSelected,
            this.ColumnReportName,
            this.ColumnReportExt});
            this.AFRAReportTbl.TableName = "AFRAReportTbl";
            // 
            // Columnreferred
            // 
            this.Columnreferred.Caption = "Ref.";
            this.Columnreferred.ColumnName = "Columnreferred";
            this.Columnreferred.DataType = typeof(bool);
            // 
            // ColumnSelected
            // 
            this.ColumnSelected.Caption = "Select";
            this.ColumnSelected.ColumnName = "ColumnSelected";
            this.ColumnSelected.DataType = typeof(bool);
            // 
            // ColumnReportName
            // 
            this.ColumnReportName.Caption = "Reports";
            this.ColumnReportName.ColumnName = "ColumnReportName";
            // 
            // ColumnReportExt
            // 
            this.ColumnReportExt.Caption = "Ext";
            this.ColumnReportExt.ColumnName = "ColumnReportExt";
            // 
            // BindingSource
            // 
            this.BindingSource.DataMember = "AFRAReportTbl";
            this.BindingSource.DataSource = this.AFRAReportDataset;
            // 
            // imageListRef
            // 
            this.imageListRef.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListRef.ImageStream")));
            this.imageListRef.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListRef.Images.SetKeyName(0, "RadioUnchecked.BMP");
            this.imageListRef.Images.SetKeyName(1, "RadioChecked.BMP");
            this.imageListRef.Images.SetKeyName(2, "RadioUncheckedGray.BMP");
            this.imageListRef.Images.SetKeyName(3, "RadioCheckedGray.BMP");
            // 
            // ReportsGrid
            // 
            this.ReportsGrid.AllowUserToAddRows = false;
            this.ReportsGrid.AllowUserToDeleteRows = false;
            this.ReportsGrid.AllowUserToResizeRows = false;
            this.ReportsGrid.AutoGenerateColumns = false;
            this.ReportsGrid.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.ReportsGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ReportsGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.GridClumnreferred,
            this.GridColumnRef2,
            this.GridColumnSelected,
            this.GridColumnReportName});
            this.ReportsGrid.ColumnsLayout = "40|40|40|69";
            this.ReportsGrid.DataSource = this.BindingSource;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.ReportsGrid.DefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.ReportsGrid, "ReportsGrid");
            this.ReportsGrid.MultiSelect = false;
            this.ReportsGrid.Name = "ReportsGrid";
            this.ReportsGrid.ReadOnlyColor = System.Drawing.SystemColors.Control;
            this.ReportsGrid.RowHeadersVisible = false;
            this.ReportsGrid.RowTemplate.Height = 18;
            this.ReportsGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.ReportsGrid.ShowReadOnlyColor = false;
            this.ReportsGrid.VerifyColor = System.Drawing.Color.Red;
            this.ReportsGrid.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.ReportsGrid_CellFormatting);
            // 
            // GridClumnreferred
            // 
            this.GridClumnreferred.DataPropertyName = "Columnreferred";
            resources.ApplyResources(this.GridClumnreferred, "GridClumnreferred");
            this.GridClumnreferred.Name = "GridClumnreferred";
            this.GridClumnreferred.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // GridColumnRef2
            // 
            resources.ApplyResources(this.GridColumnRef2, "GridColumnRef2");
            this.GridColumnRef2.Name = "GridColumnRef2";
            this.GridColumnRef2.ReadOnly = true;
            this.GridColumnRef2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // GridColumnSelected
            // 
            this.GridColumnSelected.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.GridColumnSelected.DataPropertyName = "ColumnSelected";
            resources.ApplyResources(this.GridColumnSelected, "GridColumnSelected");
            this.GridColumnSelected.Name = "GridColumnSelected";
            this.GridColumnSelected.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // GridColumnReportName
            // 
            this.GridColumnReportName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.GridColumnReportName.DataPropertyName = "ColumnReportName";
            resources.ApplyResources(this.GridColumnReportName, "GridColumnReportName");
            this.GridColumnReportName.Name = "GridColumnReportName";
            this.GridColumnReportName.ReadOnly = true;
            // 
            // AFRAReportCtrl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ReportsGrid);
            this.Name = "AFRAReportCtrl";
            ((System.ComponentModel.ISupportInitialize)(this.AFRAReportDataset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AFRAReportTbl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReportsGrid)).EndInit();
            this.ResumeLayout(false);

        }
    }

}
