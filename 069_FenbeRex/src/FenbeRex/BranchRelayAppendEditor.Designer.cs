namespace FenbeRex
{
    partial class BranchRelayAppendEditor
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.DataGridView BranchDGV;
        private System.Windows.Forms.DataGridView DistanceRelayDGV;
        private System.Windows.Forms.Button UpdateBTN;
        private System.Windows.Forms.Button CancelBTN;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.UpdateBTN = new System.Windows.Forms.Button();
            this.CancelBTN = new System.Windows.Forms.Button();
            this.DistanceRelayDGV = new System.Windows.Forms.DataGridView();
            this.BranchDGV = new System.Windows.Forms.DataGridView();
            this.ColBranchId = new CheckBoxTextColumn();
            this.ColFromBusId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColToBusId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColPlotDirection = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ColRelayId = new CheckBoxTextColumn();
            this.ColBusId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.DistanceRelayDGV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BranchDGV)).BeginInit();
            this.SuspendLayout();
            // 
            // UpdateBTN
            // 
            this.UpdateBTN.Location = new System.Drawing.Point(291, 331);
            this.UpdateBTN.Name = "UpdateBTN";
            this.UpdateBTN.Size = new System.Drawing.Size(60, 23);
            this.UpdateBTN.TabIndex = 2;
            this.UpdateBTN.Text = "Update";
            this.UpdateBTN.UseVisualStyleBackColor = true;
            this.UpdateBTN.Click += new System.EventHandler(this.UpdateBTN_Click);
            // 
            // CancelBTN
            // 
            this.CancelBTN.Location = new System.Drawing.Point(366, 331);
            this.CancelBTN.Name = "CancelBTN";
            this.CancelBTN.Size = new System.Drawing.Size(60, 23);
            this.CancelBTN.TabIndex = 3;
            this.CancelBTN.Text = "Cancel";
            this.CancelBTN.UseVisualStyleBackColor = true;
            this.CancelBTN.Click += new System.EventHandler(this.CancelBTN_Click);
            // 
            // DistanceRelayDGV
            // 
            this.DistanceRelayDGV.AllowUserToAddRows = false;
            this.DistanceRelayDGV.AllowUserToDeleteRows = false;
            this.DistanceRelayDGV.AllowUserToResizeRows = false;
            this.DistanceRelayDGV.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DistanceRelayDGV.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColRelayId,
            this.ColBusId});
            this.DistanceRelayDGV.Location = new System.Drawing.Point(12, 177);
            this.DistanceRelayDGV.Name = "DistanceRelayDGV";
            this.DistanceRelayDGV.RowHeadersVisible = false;
            this.DistanceRelayDGV.RowTemplate.Height = 21;
            this.DistanceRelayDGV.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DistanceRelayDGV.Size = new System.Drawing.Size(255, 180);
            this.DistanceRelayDGV.TabIndex = 1;
            // 
            // BranchDGV
            // 
            this.BranchDGV.AllowUserToAddRows = false;
            this.BranchDGV.AllowUserToDeleteRows = false;
            this.BranchDGV.AllowUserToResizeRows = false;
            this.BranchDGV.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.BranchDGV.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColBranchId,
            this.ColFromBusId,
            this.ColToBusId,
            this.ColPlotDirection});
            this.BranchDGV.Location = new System.Drawing.Point(12, 12);
            this.BranchDGV.Name = "BranchDGV";
            this.BranchDGV.RowHeadersVisible = false;
            this.BranchDGV.RowTemplate.Height = 21;
            this.BranchDGV.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.BranchDGV.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.BranchDGV.Size = new System.Drawing.Size(425, 150);
            this.BranchDGV.TabIndex = 0;
            // 
            // ColBranchId
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.NullValue = false;
            this.ColBranchId.DefaultCellStyle = dataGridViewCellStyle1;
            this.ColBranchId.HeaderText = "Branch ID";
            this.ColBranchId.Name = "ColBranchId";
            this.ColBranchId.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColBranchId.Width = 105;
            // 
            // ColFromBusId
            // 
            this.ColFromBusId.HeaderText = "From Bus ID";
            this.ColFromBusId.Name = "ColFromBusId";
            this.ColFromBusId.ReadOnly = true;
            this.ColFromBusId.Width = 105;
            // 
            // ColToBusId
            // 
            this.ColToBusId.HeaderText = "To Bus ID";
            this.ColToBusId.Name = "ColToBusId";
            this.ColToBusId.ReadOnly = true;
            this.ColToBusId.Width = 105;
            // 
            // ColPlotDirection
            // 
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            this.ColPlotDirection.DefaultCellStyle = dataGridViewCellStyle2;
            this.ColPlotDirection.HeaderText = "Plotting Direction";
            this.ColPlotDirection.Items.AddRange(new object[] {
            "Forward",
            "Backward"});
            this.ColPlotDirection.Name = "ColPlotDirection";
            this.ColPlotDirection.Width = 105;
            // 
            // ColRelayId
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.NullValue = false;
            this.ColRelayId.DefaultCellStyle = dataGridViewCellStyle3;
            this.ColRelayId.HeaderText = "Relay ID";
            this.ColRelayId.Name = "ColRelayId";
            this.ColRelayId.ToolTipText = "Select distance relays to append to Relay Selection page";
            // 
            // ColBusId
            // 
            this.ColBusId.HeaderText = "Reference Bus ID";
            this.ColBusId.Name = "ColBusId";
            this.ColBusId.ReadOnly = true;
            this.ColBusId.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColBusId.Width = 150;
            // 
            // BranchRelayAppendEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(448, 366);
            this.Controls.Add(this.CancelBTN);
            this.Controls.Add(this.UpdateBTN);
            this.Controls.Add(this.DistanceRelayDGV);
            this.Controls.Add(this.BranchDGV);
            this.Name = "BranchRelayAppendEditor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Branch/Relay Append Editor";
            ((System.ComponentModel.ISupportInitialize)(this.DistanceRelayDGV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BranchDGV)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.DataGridViewTextBoxColumn ColFromBusId;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColToBusId;
        private System.Windows.Forms.DataGridViewComboBoxColumn ColPlotDirection;
        private CheckBoxTextColumn ColRelayId;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColBusId;
        private CheckBoxTextColumn ColBranchId;
    }
}
