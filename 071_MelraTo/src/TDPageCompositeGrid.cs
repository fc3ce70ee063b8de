/*
 * Shows a read-only two-column table of sector and distribution in a LoadingCategoryGridView.
 * Unlike the direct DataSet binding of the other grids, the view binds through a BindingSource
 * whose DataMember selects CompositeTbl inside CompositeDataSet. No method here fills the table,
 * so callers work through the public CompositeGrid field. If InitializeComponent throws, the
 * constructor disposes the control and rethrows.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace MelraTo
{
	/// <summary>
	/// Grid showing the sector distribution of a composite load.
	/// </summary>
	public class TDPageCompositeGrid : System.Windows.Forms.UserControl
	{
		private DataSet CompositeDataSet;
		private DataTable CompositeTbl;
		private DataColumn CompositeTblColumn_Sector;
		private DataColumn CompositeTblColumn_Distribution;
		public LoadingCategoryGridView CompositeGrid;
		private ExDataGridViewTextBoxColumn CompositeGridColumn_Sector;
		private ExDataGridViewTextBoxColumn CompositeGridColumn_Distribution;
		/// <summary>
		/// Created with the components container, so OnDisposing releases it along with that
		/// container.
		/// </summary>
		private System.Windows.Forms.BindingSource CompositeBindingSource;
		private IContainer components;

		public TDPageCompositeGrid()
		{
			try {
				InitializeComponent ();
			} catch {
				// Ensure everything is released - as if Dispose was called
				base.Dispose (true);
				throw;
			} // End of try - catch
		}

		/// <summary>
		/// Releases the designer components.
		/// </summary>
		private void OnDisposing()
		{
			// components is assigned on the first line of InitializeComponent, so it is non-null
			// once designer setup has started.
			IContainer container = components;
			if (container != null)
			{
				container.Dispose();
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		[HandleProcessCorruptedStateExceptions()]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					OnDisposing ();
				}
				finally
				{	// A Finally too allow for new Windows Structured Exceptions - one that cannot be caught
				  base.Dispose(true);
				} // End of try - finally
			}
			else
			{
				base.Dispose( false );
			}
		} // End of Dispose

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			this.CompositeDataSet = new System.Data.DataSet();
			this.CompositeTbl = new System.Data.DataTable();
			this.CompositeTblColumn_Sector = new System.Data.DataColumn();
			this.CompositeTblColumn_Distribution = new System.Data.DataColumn();
			this.CompositeGrid = new LoadingCategoryGridView();

			this.CompositeGridColumn_Sector = new ExDataGridViewTextBoxColumn();
			this.CompositeGridColumn_Distribution = new ExDataGridViewTextBoxColumn();
			System.Windows.Forms.DataGridViewColumn[] columns = new System.Windows.Forms.DataGridViewColumn[2];
			columns[0] = this.CompositeGridColumn_Sector;
			columns[1] = this.CompositeGridColumn_Distribution;
			this.CompositeBindingSource = new System.Windows.Forms.BindingSource(this.components);

			((System.ComponentModel.ISupportInitialize)(this.CompositeDataSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CompositeTbl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CompositeGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CompositeBindingSource)).BeginInit();
			this.SuspendLayout();
			// 
			// CompositeDataSet
			// 
			this.CompositeDataSet.DataSetName = "CompositeDataSet";
			this.CompositeDataSet.Tables.AddRange(new System.Data.DataTable[] {
			this.CompositeTbl});
			// 
			// CompositeTbl
			// 
			this.CompositeTbl.Columns.AddRange(new System.Data.DataColumn[] {
			this.CompositeTblColumn_Sector,
			this.CompositeTblColumn_Distribution});
			this.CompositeTbl.TableName = "CompositeTbl";
			// 
			// CompositeTblColumn_Sector
			// 
			this.CompositeTblColumn_Sector.Caption = "Sector";
			this.CompositeTblColumn_Sector.ColumnName = "CompositeTblColumn_Sector";
			// 
			// CompositeTblColumn_Distribution
			// 
			this.CompositeTblColumn_Distribution.Caption = "Distribution";
			this.CompositeTblColumn_Distribution.ColumnName = "CompositeTblColumn_Distribution";
			// 
			// CompositeGrid
			// 
			this.CompositeGrid.AllowUserToAddRows = false;
			this.CompositeGrid.AllowUserToDeleteRows = false;
			this.CompositeGrid.AutoGenerateColumns = false;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.CompositeGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.CompositeGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.CompositeGrid.Columns.AddRange(columns);
			this.CompositeGrid.ColumnsLayout = "220|120";
			this.CompositeGrid.DataSource = this.CompositeBindingSource;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.CompositeGrid.DefaultCellStyle = dataGridViewCellStyle2;
			this.CompositeGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.CompositeGrid.Location = new System.Drawing.Point(0, 0);
			this.CompositeGrid.Name = "CompositeGrid";
			this.CompositeGrid.ReadOnlyColor = System.Drawing.SystemColors.Control;
			this.CompositeGrid.RowHeadersWidth = 36;
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.CompositeGrid.RowsDefaultCellStyle = dataGridViewCellStyle3;
			this.CompositeGrid.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.CompositeGrid.RowTemplate.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.CompositeGrid.ShowCellErrors = false;
			this.CompositeGrid.ShowRowErrors = false;
			this.CompositeGrid.Size = new System.Drawing.Size(389, 108);
			this.CompositeGrid.TabIndex = 0;
			this.CompositeGrid.VerifyColor = System.Drawing.Color.Red;
			// 
			// CompositeGridColumn_Sector
			// 
			this.CompositeGridColumn_Sector.DataPropertyName = "CompositeTblColumn_Sector";
			this.CompositeGridColumn_Sector.DecLen = 2;
			this.CompositeGridColumn_Sector.HeaderText = "Sector";
			this.CompositeGridColumn_Sector.Name = "CompositeGridColumn_Sector";
			this.CompositeGridColumn_Sector.Resizable = DataGridViewTriState.True;
			this.CompositeGridColumn_Sector.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.CompositeGridColumn_Sector.Width = 220;
			this.CompositeGridColumn_Sector.ReadOnly = true;
			// 
			// CompositeGridColumn_Distribution
			// 
			this.CompositeGridColumn_Distribution.DataPropertyName = "CompositeTblColumn_Distribution";
			this.CompositeGridColumn_Distribution.DecLen = 2;
			this.CompositeGridColumn_Distribution.HeaderText = "Distribution";
			this.CompositeGridColumn_Distribution.Name = "CompositeGridColumn_Distribution";
			this.CompositeGridColumn_Distribution.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.CompositeGridColumn_Distribution.Width = 120;
			this.CompositeGridColumn_Distribution.ReadOnly = true;
			// 
			// CompositeBindingSource
			// 
			this.CompositeBindingSource.DataMember = "CompositeTbl";
			this.CompositeBindingSource.DataSource = this.CompositeDataSet;
			// 
			// TDPageCompositeGrid
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.CompositeGrid);
			this.Name = "TDPageCompositeGrid";
			this.Size = new System.Drawing.Size(389, 108);

			((System.ComponentModel.ISupportInitialize)(this.CompositeDataSet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CompositeTbl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CompositeGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CompositeBindingSource)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
}
}
