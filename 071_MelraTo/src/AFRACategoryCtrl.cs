/*
 * Shows a list of categories in a grid with a check box, a name, an energy text and a color swatch
 * per row. LoadData copies AFRACategoryRow objects into an in-memory DataTable, which a
 * BindingSource feeds to the grid. The other public methods reach that table through the grid
 * row's bound DataRowView, so the grid and the table must stay in step. Colors are stored as
 * packed uint values and only turned into a Color when the cell is painted.
 */
using System;
using RenvaRex;
using System.Drawing;
using System.Windows;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;

namespace MelraTo
{
	public class AFRACategoryCtrl:System.Windows.Forms.UserControl
	{
		private System.Data.DataSet AFRACategoryDataset;
		private System.Data.DataTable AFRACategoryTbl;
		/// <summary>
		/// Its ColumnName and the grid column's DataPropertyName are set to the same string, and
		/// binding matches by that name, so renaming one without the other leaves the check box
		/// unbound.
		/// </summary>
		private System.Data.DataColumn ColumnChecked;
		private System.Data.DataColumn ColumnCategoryName;
		private System.Data.DataColumn ColumnEnergyLevel;
		/// <summary>
		/// Typed uint, so rowView[3] holds the packed color that the get, set and formatting code
		/// convert.
		/// </summary>
		private System.Data.DataColumn ColumnColor;
		private System.Windows.Forms.BindingSource BindingSource;
		
		public LoadingCategoryGridView CategoryGrid;
		private System.Windows.Forms.DataGridViewCheckBoxColumn GridColunChecked;
		private System.Windows.Forms.DataGridViewTextBoxColumn GridColumnCategory;
		private System.Windows.Forms.DataGridViewTextBoxColumn GridColumnEnergyLevel;
		private System.Windows.Forms.DataGridViewTextBoxColumn GridColumnColor;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// If InitializeComponent throws, whatever it has already created is disposed before the
		/// exception is passed on.
		/// </summary>
		public AFRACategoryCtrl()
		{
			try {
				InitializeComponent();
			}
			catch {
				Dispose();
				throw;
			}

		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The BindingSource was created with the components container, so disposing the
			// container also disposes it.
			if (disposing) {
				try {
					if (components != null) {
						components.Dispose();
					}
				}
				finally {
					base.Dispose(true);
				}
				return;
			}
			base.Dispose(false);
		}
		
		void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			this.AFRACategoryDataset = new System.Data.DataSet();
			this.AFRACategoryTbl = new System.Data.DataTable();
			this.ColumnChecked = new System.Data.DataColumn();
			this.ColumnCategoryName = new System.Data.DataColumn();
			this.ColumnEnergyLevel = new System.Data.DataColumn();
			this.ColumnColor = new System.Data.DataColumn();
			this.BindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.CategoryGrid = new MelraTo.LoadingCategoryGridView();
			this.GridColunChecked = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.GridColumnCategory = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.GridColumnEnergyLevel = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.GridColumnColor = new System.Windows.Forms.DataGridViewTextBoxColumn();
			((System.ComponentModel.ISupportInitialize)(this.AFRACategoryDataset)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.AFRACategoryTbl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CategoryGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// AFRACategoryDataset
			// 
			this.AFRACategoryDataset.DataSetName = "NewDataSet";
			this.AFRACategoryDataset.Tables.AddRange(new System.Data.DataTable[] {
				this.AFRACategoryTbl});
			// 
			// AFRACategoryTbl
			// 
			this.AFRACategoryTbl.Columns.AddRange(new System.Data.DataColumn[] {
				this.ColumnChecked,
				this.ColumnCategoryName,
				this.ColumnEnergyLevel,
				this.ColumnColor});
			this.AFRACategoryTbl.TableName = "AFRACategoryTbl";
			// 
			// ColumnChecked
			// 
			this.ColumnChecked.Caption = "Checked";
			this.ColumnChecked.ColumnName = "ColunChecked";
			this.ColumnChecked.DataType = typeof(bool);
			// 
			// ColumnCategoryName
			// 
			this.ColumnCategoryName.Caption = "Category";
			this.ColumnCategoryName.ColumnName = "ColumnCategoryName";
			// 
			// ColumnEnergyLevel
			// 
			this.ColumnEnergyLevel.Caption = "Energy";
			this.ColumnEnergyLevel.ColumnName = "ColumnEnergyLevel";
			// 
			// ColumnColor
			// 
			this.ColumnColor.Caption = "Color";
			this.ColumnColor.ColumnName = "ColumnColor";
			this.ColumnColor.DataType = typeof(uint);
			// 
			// BindingSource
			// 
			this.BindingSource.DataMember = "AFRACategoryTbl";
			this.BindingSource.DataSource = this.AFRACategoryDataset;
			// 
			// CategoryGrid
			// 
			this.CategoryGrid.AllowUserToAddRows = false;
			this.CategoryGrid.AllowUserToDeleteRows = false;
			this.CategoryGrid.AllowUserToResizeRows = false;
			this.CategoryGrid.AutoGenerateColumns = false;
			this.CategoryGrid.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
			this.CategoryGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.CategoryGrid.ColumnHeadersVisible = false;
			this.CategoryGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
				this.GridColunChecked,
				this.GridColumnCategory,
				this.GridColumnEnergyLevel,
				this.GridColumnColor});
			this.CategoryGrid.ColumnsLayout = "40|55|45|125";
			this.CategoryGrid.DataSource = this.BindingSource;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.CategoryGrid.DefaultCellStyle = dataGridViewCellStyle1;
			this.CategoryGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.CategoryGrid.Location = new System.Drawing.Point(0, 0);
			this.CategoryGrid.MultiSelect = false;
			this.CategoryGrid.Name = "CategoryGrid";
			this.CategoryGrid.ReadOnlyColor = System.Drawing.SystemColors.Control;
			this.CategoryGrid.RowHeadersVisible = false;
			this.CategoryGrid.RowTemplate.Height = 18;
			this.CategoryGrid.ShowReadOnlyColor = false;
			this.CategoryGrid.Size = new System.Drawing.Size(268, 150);
			this.CategoryGrid.TabIndex = 0;
			this.CategoryGrid.VerifyColor = System.Drawing.Color.Red;
			this.CategoryGrid.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.CategoryGrid_CellFormatting);
			// 
			// GridColunChecked
			// 
			this.GridColunChecked.DataPropertyName = "ColunChecked";
			this.GridColunChecked.FillWeight = 5.871569F;
			this.GridColunChecked.HeaderText = "Checked";
			this.GridColunChecked.Name = "GridColunChecked";
			this.GridColunChecked.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.GridColunChecked.Width = 40;
			// 
			// GridColumnCategory
			// 
			this.GridColumnCategory.DataPropertyName = "ColumnCategoryName";
			this.GridColumnCategory.FillWeight = 68.51276F;
			this.GridColumnCategory.HeaderText = "Category";
			this.GridColumnCategory.Name = "GridColumnCategory";
			this.GridColumnCategory.ReadOnly = true;
			this.GridColumnCategory.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.GridColumnCategory.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;			
			// 
			// GridColumnEnergyLevel
			// 
			this.GridColumnEnergyLevel.DataPropertyName = "ColumnEnergyLevel";
			this.GridColumnEnergyLevel.FillWeight = 17.47258F;
			this.GridColumnEnergyLevel.HeaderText = "Energy";
			this.GridColumnEnergyLevel.Name = "GridColumnEnergyLevel";
			this.GridColumnEnergyLevel.ReadOnly = true;
			this.GridColumnEnergyLevel.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.GridColumnCategory.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
			// 
			// GridColumnColor
			// 
			this.GridColumnColor.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.GridColumnColor.DataPropertyName = "ColumnColor";
			this.GridColumnColor.FillWeight = 308.143F;
			this.GridColumnColor.HeaderText = "Color";
			this.GridColumnColor.Name = "GridColumnColor";
			this.GridColumnColor.ReadOnly = true;
			this.GridColumnColor.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			// 
			// AFRACategoryCtrl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.CategoryGrid);
			this.Name = "AFRACategoryCtrl";
			this.Size = new System.Drawing.Size(268, 150);
			((System.ComponentModel.ISupportInitialize)(this.AFRACategoryDataset)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.AFRACategoryTbl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CategoryGrid)).EndInit();
			this.ResumeLayout(false);

		}
		/// <summary>
		/// Passing null throws at data.Count.
		/// </summary>
		public void LoadData(System.Collections.Generic.List<AFRACategoryRow> data)
		{
			this.AFRACategoryTbl.Rows.Clear();
			
			int i=0;
			for (; i<data.Count; ++i)
			{
				DataRow newRow = this.AFRACategoryTbl.NewRow();
				// Values are written by position, so their order must match the columns added to
				// AFRACategoryTbl.
				newRow[0] = data[i].@checked;
				newRow[1] = data[i].categoryName;
				newRow[2] = data[i].energyLevel;
				newRow[3] = data[i].catColor;
				this.AFRACategoryTbl.Rows.Add(newRow);
			}
			// Marks every loaded row as unchanged, so later edits are the only pending changes.
			this.AFRACategoryTbl.AcceptChanges();
			this.CategoryGrid.Refresh();
			// Leaves no row highlighted after a reload.
			this.CategoryGrid.ClearSelection();

		}
		
		/// <summary>
		/// Whatever col is, bSet always goes into column 0, the check box.
		/// </summary>
		public void SetSelect(int row, int col, bool bSet)
		{
			DataRowView rowView = this.CategoryGrid.Rows[row].DataBoundItem as DataRowView;
			if (rowView != null)
			{
				rowView.BeginEdit();
				rowView[0] = bSet;
				rowView.EndEdit();
			}
		}
		
		public int GetRowCount()
		{
			// AllowUserToAddRows is false, so there is no extra new-row placeholder in this count.
			return this.CategoryGrid.Rows.Count;
		}
		
		/// <summary>
		/// Returns 0 when ncol is not 3, when the row is not bound, or when anything throws, such
		/// as a bad row index or a DBNull value.
		/// </summary>
		public uint GetCellColorValue(int nrow, int ncol)
		{
			uint retValue = 0;
			try
			{
				if (ncol == 3)
				{
					DataRowView rowView = this.CategoryGrid.Rows[nrow].DataBoundItem as DataRowView;
					if (rowView != null)
					{
						retValue = Convert.ToUInt32(rowView[3]);
					}
				}
			}
			catch (Exception e)
			{
				string excepMsg = e.Message;
			}
			return retValue;
		}
		
		public void SetCellColorValue(int nrow, int ncol, uint colorVal)
		{
			try
			{
				if (ncol == 3)
				{
					DataRowView rowView = this.CategoryGrid.Rows[nrow].DataBoundItem as DataRowView;
					
					if (rowView != null)
					{
						uint v = colorVal;
						// Red is the low byte, green the next and blue the third; for 0x00FF8000
						// that gives red 0, green 128, blue 255.
						System.Drawing.Color color
							= Color.FromArgb(255, (((byte)(v)))
							                 ,(((byte)(((ushort)(v)) >> 8))),(((byte)((v) >> 16))));
								   
						
						rowView.BeginEdit();
						rowView[3] = colorVal;
						rowView.EndEdit();
						
						this.CategoryGrid.InvalidateCell(3, nrow);
					}
				}
			}
			catch (Exception e)
			{
				string excepMsg = e.Message;
			}
		}
		
		/// <summary>
		/// For column 3 it hides the number and paints the cell background in the decoded color, so
		/// the cell shows as a swatch.
		/// </summary>
		void CategoryGrid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			try
			{
				if ((e.Value != null) && (e.ColumnIndex == 3))
				{
					DataRowView rowView
						= this.CategoryGrid.Rows[e.RowIndex].DataBoundItem as DataRowView;
					if (rowView != null)
					{
						uint v = Convert.ToUInt32(rowView[3]);
						System.Drawing.Color color
							= Color.FromArgb(255, (((byte)(v)))
							                 ,(((byte)(((ushort)(v)) >> 8))),(((byte)((v) >> 16))));

						Color colorCheck = color;
						e.Value = string.Empty;
						e.CellStyle.BackColor = color;
						e.FormattingApplied = true;
					
					}
				}
			}
			catch (Exception ex)
			{
				string excepMsg = ex.Message;
			}
		}
	}
}
