namespace MelraTo {
    partial class AFRAResultCtrl {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.AFRAResultDataset = new System.Data.DataSet();
            this.AFRAResultTbl = new System.Data.DataTable();
            this.ColumnID = new System.Data.DataColumn();
            this.ElementType = new System.Data.DataColumn();
            this.ResultGrid = new MelraTo.LoadingCategoryGridView();
            this.GridColumnID = new ExDataGridViewTextBoxColumn();
            this.BindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.AFRAResultDataset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AFRAResultTbl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ResultGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // AFRAResultDataset
            // 
            this.AFRAResultDataset.DataSetName = "NewDataSet";
            this.AFRAResultDataset.Tables.AddRange(new System.Data.DataTable[] {
            this.AFRAResultTbl});
            // 
            // AFRAResultTbl
            // 
            this.AFRAResultTbl.Columns.AddRange(new System.Data.DataColumn[] {
            this.ColumnID,
            this.ElementType});
            this.AFRAResultTbl.TableName = "AFRAResultTbl";
            // 
            // ColumnID
            // 
            this.ColumnID.Caption = "ID";
            this.ColumnID.ColumnName = "ColumnID";
            // 
            // ElementType
            // 
            this.ElementType.ColumnName = "ElementType";
            this.ElementType.DataType = typeof(int);
            // 
            // ResultGrid
            // 
            this.ResultGrid.AllowUserToAddRows = false;
            this.ResultGrid.AllowUserToDeleteRows = false;
            this.ResultGrid.AllowUserToOrderColumns = true;
            this.ResultGrid.AutoGenerateColumns = false;
            this.ResultGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ResultGrid.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.ResultGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.GridColumnID});
            this.ResultGrid.ColumnsLayout = "100";
            this.ResultGrid.DataSource = this.BindingSource;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.ResultGrid.DefaultCellStyle = dataGridViewCellStyle1;
            this.ResultGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ResultGrid.DoubleLineColumn = 0;
            this.ResultGrid.Location = new System.Drawing.Point(0, 0);
            this.ResultGrid.Name = "ResultGrid";
            this.ResultGrid.ReadOnly = false;
            this.ResultGrid.ReadOnlyColor = System.Drawing.SystemColors.Control;
            this.ResultGrid.RowTemplate.Height = 18;
            this.ResultGrid.ShowReadOnlyColor = false;
            this.ResultGrid.Size = new System.Drawing.Size(653, 310);
            this.ResultGrid.TabIndex = 0;
            this.ResultGrid.VerifyColor = System.Drawing.Color.Red;
            this.ResultGrid.ShowRightClickMenu = false;
            // 
            // GridColumnID
            // 
            this.GridColumnID.DataPropertyName = "ColumnID";
            this.GridColumnID.DecLen = 2;
            this.GridColumnID.Frozen = true;
            this.GridColumnID.HeaderText = "ID";
            this.GridColumnID.Name = "ColumnID";
            this.GridColumnID.ReadOnly = true;
            this.GridColumnID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // BindingSource
            // 
            this.BindingSource.DataMember = "AFRAResultTbl";
            this.BindingSource.DataSource = this.AFRAResultDataset;
            // 
            // AFRAResultCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ResultGrid);
            this.Name = "AFRAResultCtrl";
            this.Size = new System.Drawing.Size(653, 310);
            ((System.ComponentModel.ISupportInitialize)(this.AFRAResultDataset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AFRAResultTbl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ResultGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Data.DataSet AFRAResultDataset;
        private System.Data.DataTable AFRAResultTbl;
        private System.Data.DataColumn ColumnID;
        private System.Data.DataColumn ElementType;
        public LoadingCategoryGridView ResultGrid;
        private System.Windows.Forms.BindingSource BindingSource;
        private ExDataGridViewTextBoxColumn GridColumnID;
    }
}
