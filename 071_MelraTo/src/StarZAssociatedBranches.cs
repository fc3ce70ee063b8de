/*
 * Shows a user control whose grid is bound to a one-table DataSet of branches. Each row holds a
 * branch ID, from and to bus IDs, a plotting direction of Forward or Backward, and two image cells
 * used as radio buttons. Clicking either radio cell swaps the two images in that row. A direction
 * picked from the combo is committed at once, so the bound row takes the new value without the
 * user leaving the cell.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

namespace MelraTo
{
	public class StarZAssociatedBranches : System.Windows.Forms.UserControl
	{
		public System.Windows.Forms.DataGridView m_Grid;
		
        private System.Data.DataSet m_DataSet;
		public System.Data.DataTable m_Table;
        private System.Data.DataColumn dataColumnBranchID;
		private System.Data.DataColumn dataColumnFromBusID;
		private System.Data.DataColumn dataColumnToBusID;
		private System.Data.DataColumn dataColumnPlottingDirection;
		private System.Data.DataColumn dataColumnFromRadio;
		private System.Data.DataColumn dataColumnToRadio;
		public System.Windows.Forms.ImageList radioImages;
		private System.Windows.Forms.DataGridViewTextBoxColumn BranchID;
		private System.Windows.Forms.DataGridViewImageColumn FromRadio;
		private System.Windows.Forms.DataGridViewTextBoxColumn FromBusID;
		private System.Windows.Forms.DataGridViewImageColumn ToRadio;
		private System.Windows.Forms.DataGridViewTextBoxColumn ToBusID;
		private System.Windows.Forms.DataGridViewComboBoxColumn PlottingDirection;
		private System.ComponentModel.IContainer components;
		public StarZAssociatedBranches()
		{
            bool _Ok = false;

			try
			{
                // This call is required by the Windows.Forms Designer.
                InitializeComponent();

                _Ok = true;
			}
			finally
			{
                if (_Ok == false)
                    base.Dispose(true);
			}
		}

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

        #region Component Designer generated code
		/// <summary>
		/// Grid columns bind to table columns through DataPropertyName, with AutoGenerateColumns
		/// off. The grid order of BranchID, FromRadio, FromBusID, ToRadio, ToBusID and
		/// PlottingDirection (indexes 0 to 5) differs from the table order, and both event handlers
		/// rely on the grid indexes.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StarZAssociatedBranches));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.m_Grid = new System.Windows.Forms.DataGridView();
            this.m_DataSet = new System.Data.DataSet();
            this.m_Table = new System.Data.DataTable();
            this.dataColumnBranchID = new System.Data.DataColumn();
            this.dataColumnFromBusID = new System.Data.DataColumn();
            this.dataColumnToBusID = new System.Data.DataColumn();
            this.dataColumnPlottingDirection = new System.Data.DataColumn();
            this.dataColumnFromRadio = new System.Data.DataColumn();
            this.dataColumnToRadio = new System.Data.DataColumn();
            this.radioImages = new System.Windows.Forms.ImageList(this.components);
            this.BranchID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FromRadio = new System.Windows.Forms.DataGridViewImageColumn();
            this.FromBusID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ToRadio = new System.Windows.Forms.DataGridViewImageColumn();
            this.ToBusID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PlottingDirection = new System.Windows.Forms.DataGridViewComboBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.m_Grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_DataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_Table)).BeginInit();
            this.SuspendLayout();
            // 
            // m_Grid
            // 
            this.m_Grid.AllowUserToAddRows = false;
            this.m_Grid.AllowUserToDeleteRows = false;
            this.m_Grid.AutoGenerateColumns = false;
            this.m_Grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_Grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.BranchID,
            this.FromRadio,
            this.FromBusID,
            this.ToRadio,
            this.ToBusID,
            this.PlottingDirection});
            this.m_Grid.DataMember = "m_Table";
            this.m_Grid.DataSource = this.m_DataSet;
            this.m_Grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_Grid.Location = new System.Drawing.Point(0, 0);
            this.m_Grid.Name = "m_Grid";
            this.m_Grid.RowHeadersVisible = false;
            this.m_Grid.Size = new System.Drawing.Size(480, 120);
            this.m_Grid.TabIndex = 0;
            this.m_Grid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_Grid_CellClick);
            this.m_Grid.CurrentCellDirtyStateChanged += new System.EventHandler(this.m_Grid_CurrentCellDirtyStateChanged);
            // 
            // m_DataSet
            // 
            this.m_DataSet.DataSetName = "NewDataSet";
            this.m_DataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.m_Table});
            // 
            // m_Table
            // 
            this.m_Table.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumnBranchID,
            this.dataColumnFromBusID,
            this.dataColumnToBusID,
            this.dataColumnPlottingDirection,
            this.dataColumnFromRadio,
            this.dataColumnToRadio});
            this.m_Table.TableName = "m_Table";
            // 
            // dataColumnBranchID
            // 
            this.dataColumnBranchID.ColumnName = "BranchID";
            // 
            // dataColumnFromBusID
            // 
            this.dataColumnFromBusID.ColumnName = "FromBusID";
            // 
            // dataColumnToBusID
            // 
            this.dataColumnToBusID.ColumnName = "ToBusID";
            // 
            // dataColumnPlottingDirection
            // 
            this.dataColumnPlottingDirection.ColumnName = "PlottingDirection";
            this.dataColumnPlottingDirection.DefaultValue = "";
            // 
            // dataColumnFromRadio
            // 
            this.dataColumnFromRadio.Caption = "";
            this.dataColumnFromRadio.ColumnName = "FromRadio";
            this.dataColumnFromRadio.DataType = typeof(System.Drawing.Image);
            // 
            // dataColumnToRadio
            // 
            this.dataColumnToRadio.Caption = "";
            this.dataColumnToRadio.ColumnName = "ToRadio";
            this.dataColumnToRadio.DataType = typeof(System.Drawing.Image);
            // 
            // radioImages
            // 
            this.radioImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("radioImages.ImageStream")));
            this.radioImages.TransparentColor = System.Drawing.Color.White;
            this.radioImages.Images.SetKeyName(0, "RadioUnselected.bmp");
            this.radioImages.Images.SetKeyName(1, "RadioSelected.bmp");
            this.radioImages.Images.SetKeyName(2, "Blank.bmp");
            // 
            // BranchID
            // 
            this.BranchID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.BranchID.DataPropertyName = "BranchID";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.BranchID.DefaultCellStyle = dataGridViewCellStyle1;
            this.BranchID.FillWeight = 25F;
            this.BranchID.HeaderText = "Branch ID";
            this.BranchID.Name = "BranchID";
            this.BranchID.ReadOnly = true;
            // 
            // FromRadio
            // 
            this.FromRadio.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.FromRadio.DataPropertyName = "FromRadio";
            this.FromRadio.FillWeight = 5F;
            this.FromRadio.HeaderText = " ";
            this.FromRadio.Image = ((System.Drawing.Image)(resources.GetObject("FromRadio.Image")));
            this.FromRadio.Name = "FromRadio";
            // 
            // FromBusID
            // 
            this.FromBusID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.FromBusID.DataPropertyName = "FromBusID";
            this.FromBusID.FillWeight = 20F;
            this.FromBusID.HeaderText = "From Bus ID";
            this.FromBusID.Name = "FromBusID";
            this.FromBusID.ReadOnly = true;
            this.FromBusID.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // ToRadio
            // 
            this.ToRadio.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ToRadio.DataPropertyName = "ToRadio";
            this.ToRadio.FillWeight = 5F;
            this.ToRadio.HeaderText = " ";
            this.ToRadio.Image = ((System.Drawing.Image)(resources.GetObject("ToRadio.Image")));
            this.ToRadio.Name = "ToRadio";
            // 
            // ToBusID
            // 
            this.ToBusID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ToBusID.DataPropertyName = "ToBusID";
            this.ToBusID.FillWeight = 20F;
            this.ToBusID.HeaderText = "To Bus ID";
            this.ToBusID.Name = "ToBusID";
            this.ToBusID.ReadOnly = true;
            this.ToBusID.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // PlottingDirection
            // 
            this.PlottingDirection.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.PlottingDirection.DataPropertyName = "PlottingDirection";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.PlottingDirection.DefaultCellStyle = dataGridViewCellStyle2;
            this.PlottingDirection.FillWeight = 25F;
            this.PlottingDirection.HeaderText = "Plotting Direction";
            this.PlottingDirection.Items.AddRange(new object[] {
            "Forward",
            "Backward"});
            this.PlottingDirection.Name = "PlottingDirection";
            // 
            // StarZAssociatedBranches
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_Grid);
            this.Name = "StarZAssociatedBranches";
            this.Size = new System.Drawing.Size(480, 120);
            ((System.ComponentModel.ISupportInitialize)(this.m_Grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_DataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_Table)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion


        private void m_Grid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Column 5 is PlottingDirection, and committing while the cell is still dirty pushes
            // the chosen item straight into the bound row.
            if (m_Grid.IsCurrentCellDirty)
            {
                //the cell's dirty state has changed and it is a combo, commit it!
                if (m_Grid.CurrentCell.ColumnIndex == 5)
                {
                    m_Grid.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            }
        }

        private void m_Grid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            //If radio button was clicked
            if (e.RowIndex >= 0 && (e.ColumnIndex == 1 || e.ColumnIndex == 3))
            {
                //Swap out images between the From and To radio buttons
                object oldValue = m_Grid.Rows[e.RowIndex].Cells[1].Value;
                m_Grid.Rows[e.RowIndex].Cells[1].Value = m_Grid.Rows[e.RowIndex].Cells[3].Value;
                m_Grid.Rows[e.RowIndex].Cells[3].Value = oldValue;
            }
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose( bool disposing)
        {
            // The container is released before the base control is disposed, and the base call
            // sits in the finally, so it runs even if CleanUp throws.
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
    }
}
