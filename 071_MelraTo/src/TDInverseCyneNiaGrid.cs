/*
 * Shows a two-column integer table, percent TD and delta V, in a LoadingCategoryGridView bound to
 * an in-memory DataSet. SetTDInverseCyneNiaData replaces the table rows from a collection; the
 * user can edit only the delta V column, since the TD column is read-only; GetTDInverseCyneNiaData
 * commits any open edit and copies every row into a new collection. The constructor runs
 * InitializeComponent and then InitializeCtrl, and releases the control and rethrows if either
 * fails.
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
	/// Grid editing percent TD against inverse delta V values.
	/// </summary>
    public class TDInverseCyneNiaGrid : System.Windows.Forms.UserControl
	{
		private DataSet CyneNiaDataSet;
		private DataTable CyneNiaTable;
		private DataColumn CyneNiaTblColumn_TD;
		private DataColumn CyneNiaTblColumn_CyneNia;
		public LoadingCategoryGridView CyneNiaGrid;
		private DataGridViewTextBoxColumn CyneNiaGridColumn_TD;
		private ExDataGridViewTextBoxColumn CyneNiaGridColumn_CyneNia;
		private System.ComponentModel.Container components = null;

		public TDInverseCyneNiaGrid()
		{

			try
			{
				InitializeComponent();
				InitializeCtrl();
			}
			catch
			{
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
			System.ComponentModel.Container container = components;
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
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
			this.CyneNiaDataSet = new System.Data.DataSet();
			this.CyneNiaTable = new System.Data.DataTable();
			this.CyneNiaTblColumn_TD = new System.Data.DataColumn();
			this.CyneNiaTblColumn_CyneNia = new System.Data.DataColumn();
			this.CyneNiaGrid = new LoadingCategoryGridView();

			this.CyneNiaGridColumn_TD = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.CyneNiaGridColumn_CyneNia = new ExDataGridViewTextBoxColumn();

			System.Windows.Forms.DataGridViewColumn[] columns = new System.Windows.Forms.DataGridViewColumn[2];
			columns[0] = this.CyneNiaGridColumn_TD;
			columns[1] = this.CyneNiaGridColumn_CyneNia;

			((System.ComponentModel.ISupportInitialize)(this.CyneNiaDataSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CyneNiaTable)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CyneNiaGrid)).BeginInit();

			this.SuspendLayout();

			// CyneNiaDataSet
			// 
			this.CyneNiaDataSet.DataSetName = "CyneNiaDataSet";
			this.CyneNiaDataSet.Tables.AddRange(new System.Data.DataTable[] {
			this.CyneNiaTable});
			// 
			// CyneNiaTable
			// 
			this.CyneNiaTable.Columns.AddRange(new System.Data.DataColumn[] {
			this.CyneNiaTblColumn_TD,
			this.CyneNiaTblColumn_CyneNia});
			this.CyneNiaTable.TableName = "CyneNiaTbl";
			// 
			// CyneNiaTblColumn_TD
			// 
			this.CyneNiaTblColumn_TD.Caption = "% TD";
			this.CyneNiaTblColumn_TD.ColumnName = "CyneNiaTblColumn_TD";
			this.CyneNiaTblColumn_TD.DataType = typeof(int);
			// 
			// CyneNiaTblColumn_CyneNia
			// 
			this.CyneNiaTblColumn_CyneNia.Caption = "Delta V";
			this.CyneNiaTblColumn_CyneNia.ColumnName = "CyneNiaTblColumn_CyneNia";
			this.CyneNiaTblColumn_CyneNia.DataType = typeof(int);
			// 
			// CyneNiaGrid
			// 
			this.CyneNiaGrid.AccessLevel = 2; // read-write
			this.CyneNiaGrid.AllowUserToAddRows = false;
			this.CyneNiaGrid.AllowUserToDeleteRows = false;
			this.CyneNiaGrid.AutoGenerateColumns = false;
			this.CyneNiaGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.CyneNiaGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
			this.CyneNiaGrid.ColumnHeadersHeight = 22;
			this.CyneNiaGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;

			this.CyneNiaGrid.Columns.AddRange(columns);
			this.CyneNiaGrid.ColumnsLayout = "90|90";
			this.CyneNiaGrid.DataMember = "CyneNiaTbl";
			this.CyneNiaGrid.DataSource = this.CyneNiaDataSet;
			dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.CyneNiaGrid.DefaultCellStyle = dataGridViewCellStyle5;
			this.CyneNiaGrid.DisplayChangedData = false;
			this.CyneNiaGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.CyneNiaGrid.DoubleLineColumn = -1;
			this.CyneNiaGrid.IsBaseRevision = true;
			this.CyneNiaGrid.Location = new System.Drawing.Point(0, 0);
			this.CyneNiaGrid.Name = "CyneNiaGrid";
			this.CyneNiaGrid.ReadOnlyColor = System.Drawing.SystemColors.Control;
			this.CyneNiaGrid.RowHeadersVisible = false;
			dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.CyneNiaGrid.RowsDefaultCellStyle = dataGridViewCellStyle6;
			this.CyneNiaGrid.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.CyneNiaGrid.RowTemplate.Height = 24;
			this.CyneNiaGrid.ShowRowNo = true;
			this.CyneNiaGrid.Size = new System.Drawing.Size(186, 80);
			this.CyneNiaGrid.TabIndex = 0;
			this.CyneNiaGrid.VerifyColor = System.Drawing.Color.Red;

			// 
			// CyneNiaGridColumn_TD
			// 
			this.CyneNiaGridColumn_TD.DataPropertyName = "CyneNiaTblColumn_TD";
			this.CyneNiaGridColumn_TD.HeaderText = "% TD";
			this.CyneNiaGridColumn_TD.Name = "CyneNiaGridColumn_TD";
			this.CyneNiaGridColumn_TD.ReadOnly = true;
			this.CyneNiaGridColumn_TD.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.CyneNiaGridColumn_TD.Width = 90;
			// 
			// CyneNiaGridColumn_CyneNia
			// 
			this.CyneNiaGridColumn_CyneNia.AllowNegative = false;
			this.CyneNiaGridColumn_CyneNia.AllowText = false;
			this.CyneNiaGridColumn_CyneNia.DataPropertyName = "CyneNiaTblColumn_CyneNia";
			this.CyneNiaGridColumn_CyneNia.DecLen = 0;
			this.CyneNiaGridColumn_CyneNia.DefaultHeaderCellType = typeof(ExDataGridViewColumnHeaderCell);
			this.CyneNiaGridColumn_CyneNia.HeaderText = "Delta V";
			this.CyneNiaGridColumn_CyneNia.IntegerOnly = true;
			this.CyneNiaGridColumn_CyneNia.MaxInputLength = 6;
			this.CyneNiaGridColumn_CyneNia.MaxValue = ((float)(10));
			this.CyneNiaGridColumn_CyneNia.MinValue = ((float)(0));
			this.CyneNiaGridColumn_CyneNia.MumericalGroup = false;
			this.CyneNiaGridColumn_CyneNia.Name = "CyneNiaGridColumn_CyneNia";
			this.CyneNiaGridColumn_CyneNia.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.CyneNiaGridColumn_CyneNia.Width = 90;

			// 
			// TDInverseCyneNiaGrid
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.CyneNiaGrid);
			this.Name = "TDInverseCyneNiaGrid";
			this.Size = new System.Drawing.Size(186, 80);

			((System.ComponentModel.ISupportInitialize)(this.CyneNiaDataSet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CyneNiaTable)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CyneNiaGrid)).EndInit();

			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Applies the same delta V limits that InitializeComponent sets: integers 0 to 10, no
		/// text, no negatives and no decimals; these run last, so they are the values in effect.
		/// </summary>
		protected void InitializeCtrl()
		{
			CyneNiaGridColumn_CyneNia.AllowText = false;
			CyneNiaGridColumn_CyneNia.MaxValue = 10;
			CyneNiaGridColumn_CyneNia.MinValue = 0;
			CyneNiaGridColumn_CyneNia.DecLen = 0;
			CyneNiaGridColumn_CyneNia.IntegerOnly = true;
			CyneNiaGridColumn_CyneNia.AllowNegative = false;
		}

		public void SetTDInverseCyneNiaData( TDInverseCyneNiaDataCollection cyneNiaList)
		{
			try
			{
				// Clearing first makes each call a full replacement; a null list throws at Count
				// after the clear and is caught below, leaving the table empty.
				CyneNiaTable.Rows.Clear();
				for( int i = 0; i < cyneNiaList.Count; i++)
				{
					DataRow row = CyneNiaTable.NewRow();
					// Both table columns are typed int, so a value that cannot convert throws
					// here, keeping only the rows added before it and skipping AcceptChanges.
					row[0] = cyneNiaList[ i].percentTD;
					row[1] = cyneNiaList[ i].cyneNia;
					CyneNiaTable.Rows.Add( row);
				}
				// Marks the loaded rows as unchanged, so only later user edits show as pending
				// changes.
				CyneNiaTable.AcceptChanges();
				CyneNiaGrid.Refresh();
				return;
			}
			catch(Exception ex)
			{
				// Any exception stops here without being rethrown, so the caller returns normally.
				ex.Message.ToString();
			}
		}

		public TDInverseCyneNiaDataCollection GetTDInverseCyneNiaData()
		{
			// Commits the cell being typed into so its value reaches the row before it is read.
			if( CyneNiaGrid.IsCurrentCellInEditMode)
				CyneNiaGrid.EndEdit();

			TDInverseCyneNiaDataCollection cyneNiaList = new TDInverseCyneNiaDataCollection();
			for( int i = 0; i < CyneNiaTable.Rows.Count; i++)
			{
				DataRow	row = CyneNiaTable.Rows[i];
				TDInverseCyneNiaData cyneNia = new TDInverseCyneNiaData();
				// The casts need an int in each cell; an empty (DBNull) cell throws
				// InvalidCastException, which this method does not catch.
				cyneNia.percentTD = (int)row[0];
				cyneNia.cyneNia = (int)row[1];
				cyneNiaList.Add( cyneNia);
			}
			return cyneNiaList;
		}
	} // End of TDInverseCyneNiaGrid
}
