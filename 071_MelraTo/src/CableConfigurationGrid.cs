/*
 * Shows a fixed set of cable configuration rows in an editable grid that is bound to an in-memory
 * DataTable. SetConfigurationData fills the table from a collection. It then swaps cell types and
 * locks cells by fixed row and column positions, so the data is expected to hold at least eight
 * rows in a set order. Later calls replace the size, type or insulation cells of rows 1, 2, 5 and
 * 6 with drop-down cells and adjust their conductor-count limits. SetRowCellsReadOnly opens or
 * locks a row's cells from its check box. GetConfigurationData and GetConfigurationItem first end
 * any pending edit, then read typed values back from the table, while event handlers commit check
 * box and drop-down changes at once and blank some displayed cells.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Resources;
using System.Runtime.InteropServices;



namespace MelraTo
{
	public class CableConfigurationGrid : System.Windows.Forms.UserControl
	{
		#region DataMemberVariables

		/// <summary>
		/// The table columns are added in this order, so ordinal indexes 0 to 10 mean info, id,
		/// checked, name, conductor count, size, type, R, X, insulation and library. The grid
		/// columns are added in the same order, so a grid column index in this file is also the
		/// table column index.
		/// </summary>
		private System.Data.DataSet ConfigurationDataSet;
		private System.Data.DataTable ConfigurationTbl;
		private System.Data.DataColumn ConfigTblColumnInfo;
		private System.Data.DataColumn ConfigTblColumnID;
		private System.Data.DataColumn ConfigTblColumnChecked;
		private System.Data.DataColumn ConfigTblColumnName;
		private System.Data.DataColumn ConfigTblColumnNoOfConductor;
		private System.Data.DataColumn ConfigTblColumnSize;
		private System.Data.DataColumn ConfigTblColumnTypeOfConductor;
		private System.Data.DataColumn ConfigTblColumnR;
		private System.Data.DataColumn ConfigTblColumnX;
        private System.Data.DataColumn ConfigTblColumnInsulation;
        private System.Data.DataColumn ConfigTblColumnLibrary;
        /// <summary>
        /// Public, so callers can reach the grid directly; the methods here address its cells as
        /// ConfigGrid[column, row].
        /// </summary>
        public MelraTo.LoadingCategoryGridView ConfigGrid;
		private System.Windows.Forms.DataGridViewTextBoxColumn ConfigGridColumnInfo;
		private System.Windows.Forms.DataGridViewTextBoxColumn ConfigGridColumnID;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ConfigGridColumnChecked;
        private System.Windows.Forms.DataGridViewTextBoxColumn ConfigGridColumnName;
        private MelraTo.DataGridViewNumericUpDownColumn ConfigGridColumnNoOfConductor;
        private MelraTo.ExDataGridViewTextBoxColumn ConfigGridColumnSize;
        private MelraTo.ExDataGridViewTextBoxColumn ConfigGridColumnType;
        private MelraTo.ExDataGridViewTextBoxColumn ConfigGridColumnR;
        private MelraTo.ExDataGridViewTextBoxColumn ConfigGridColumnX;
        private MelraTo.ExDataGridViewTextBoxColumn ConfigGridColumnInsulation;
		private System.Windows.Forms.DataGridViewTextBoxColumn ConfigGridColumnLibrary;
		#endregion

		/// <summary>
		/// Stays null in this class; Dispose checks for null before disposing it.
		/// </summary>
		private System.ComponentModel.Container components = null;

		#region Construct and Destruct

		/// <summary>
		/// InitializeCtrl must run second because it changes the columns that InitializeComponent
		/// creates.
		/// </summary>
		public CableConfigurationGrid()
		{
			InitializeComponent();
			InitializeCtrl();
		}

		#endregion

		#region Component Designer generated code
		/// <summary>
		/// The grid binds to the table through DataSource plus DataMember, and AutoGenerateColumns
		/// is off. Each grid column therefore finds its data only through a DataPropertyName equal
		/// to a table column name, and renaming either side breaks that link. All four grid event
		/// handlers are wired here.
		/// </summary>
		private void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
			ConfigurationDataSet = new System.Data.DataSet();
			ConfigurationTbl = new System.Data.DataTable();
			ConfigTblColumnInfo = new System.Data.DataColumn();
			ConfigTblColumnID = new System.Data.DataColumn();
			ConfigTblColumnChecked = new System.Data.DataColumn();
			ConfigTblColumnName = new System.Data.DataColumn();
			ConfigTblColumnNoOfConductor = new System.Data.DataColumn();
			ConfigTblColumnSize = new System.Data.DataColumn();
			ConfigTblColumnTypeOfConductor = new System.Data.DataColumn();
			ConfigTblColumnR = new System.Data.DataColumn();
			ConfigTblColumnX = new System.Data.DataColumn();
			ConfigTblColumnInsulation = new System.Data.DataColumn();
			ConfigTblColumnLibrary = new System.Data.DataColumn();
			ConfigGrid = new MelraTo.LoadingCategoryGridView();
			ConfigGridColumnInfo = new System.Windows.Forms.DataGridViewTextBoxColumn();
			ConfigGridColumnID = new System.Windows.Forms.DataGridViewTextBoxColumn();
			ConfigGridColumnChecked = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			ConfigGridColumnName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			ConfigGridColumnNoOfConductor = new MelraTo.DataGridViewNumericUpDownColumn();
			ConfigGridColumnSize = new MelraTo.ExDataGridViewTextBoxColumn();
			ConfigGridColumnType = new MelraTo.ExDataGridViewTextBoxColumn();
			ConfigGridColumnR = new MelraTo.ExDataGridViewTextBoxColumn();
			ConfigGridColumnX = new MelraTo.ExDataGridViewTextBoxColumn();
			ConfigGridColumnInsulation = new MelraTo.ExDataGridViewTextBoxColumn();
			ConfigGridColumnLibrary = new System.Windows.Forms.DataGridViewTextBoxColumn();
			((System.ComponentModel.ISupportInitialize)(this.ConfigurationDataSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ConfigurationTbl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ConfigGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// ConfigurationDataSet
			// 
			this.ConfigurationDataSet.DataSetName = "NewDataSet";
			this.ConfigurationDataSet.Tables.AddRange(new System.Data.DataTable[] {
																					  this.ConfigurationTbl});
			// 
			// ConfigurationTbl
			// 
			this.ConfigurationTbl.Columns.AddRange(new System.Data.DataColumn[] {
																					this.ConfigTblColumnInfo,
																					this.ConfigTblColumnID,
																					this.ConfigTblColumnChecked,
																					this.ConfigTblColumnName,
																					this.ConfigTblColumnNoOfConductor,
																					this.ConfigTblColumnSize,
																					this.ConfigTblColumnTypeOfConductor,
																					this.ConfigTblColumnR,
																					this.ConfigTblColumnX,
																					this.ConfigTblColumnInsulation,
																					this.ConfigTblColumnLibrary});
			this.ConfigurationTbl.TableName = "ConfigurationTbl";
			// 
			// ConfigTblColumnInfo
			// 
			this.ConfigTblColumnInfo.Caption = "Cable";
			this.ConfigTblColumnInfo.ColumnName = "ConfigTblColumnInfo";
			// 
			// ConfigTblColumnID
			// 
			this.ConfigTblColumnID.Caption = "Cable";
			this.ConfigTblColumnID.ColumnName = "ConfigTblColumnID";
			this.ConfigTblColumnID.DataType = typeof(int);
			// 
			// ConfigTblColumnChecked
			// 
			this.ConfigTblColumnChecked.Caption = "";
			this.ConfigTblColumnChecked.ColumnName = "ConfigTblColumnChecked";
			this.ConfigTblColumnChecked.DataType = typeof(bool);
			// 
			// ConfigTblColumnName
			// 
			this.ConfigTblColumnName.Caption = "Conductor";
			this.ConfigTblColumnName.ColumnName = "ConfigTblColumnName";
			// 
			// ConfigTblColumnNoOfConductor
			// 
			this.ConfigTblColumnNoOfConductor.Caption = "No. of Cond.";
			this.ConfigTblColumnNoOfConductor.ColumnName = "ConfigTblColumnNoOfConductor";
			this.ConfigTblColumnNoOfConductor.DataType = typeof(int);
			// 
			// ConfigTblColumnSize
			// 
			this.ConfigTblColumnSize.Caption = "Size";
			this.ConfigTblColumnSize.ColumnName = "ConfigTblColumnSize";
			// 
			// ConfigTblColumnTypeOfConductor
			// 
			this.ConfigTblColumnTypeOfConductor.Caption = "Type";
			this.ConfigTblColumnTypeOfConductor.ColumnName = "ConfigTblColumnTypeOfConductor";
			// 
			// ConfigTblColumnR
			// 
			this.ConfigTblColumnR.Caption = "R";
			this.ConfigTblColumnR.ColumnName = "ConfigTblColumnR";
			this.ConfigTblColumnR.DataType = typeof(double);
			// 
			// ConfigTblColumnX
			// 
			this.ConfigTblColumnX.Caption = "X";
			this.ConfigTblColumnX.ColumnName = "ConfigTblColumnX";
			this.ConfigTblColumnX.DataType = typeof(double);
			// 
			// ConfigTblColumnInsulation
			// 
			this.ConfigTblColumnInsulation.Caption = "Insulation";
			this.ConfigTblColumnInsulation.ColumnName = "ConfigTblColumnInsulation";
			// 
			// ConfigTblColumnLibrary
			// 
			this.ConfigTblColumnLibrary.Caption = "Library";
			this.ConfigTblColumnLibrary.ColumnName = "ConfigTblColumnLibrary";
			// 
			// ConfigGrid
			// 
			this.ConfigGrid.AccessLevel = 2;
			this.ConfigGrid.AllowUserToAddRows = false;
			this.ConfigGrid.AllowUserToDeleteRows = false;
			this.ConfigGrid.AllowUserToResizeColumns = false;
			this.ConfigGrid.AllowUserToResizeRows = false;
			this.ConfigGrid.AutoGenerateColumns = false;
			this.ConfigGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
			dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.ConfigGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
			this.ConfigGrid.ColumnHeadersHeight = 34;
			this.ConfigGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.ConfigGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
																							   this.ConfigGridColumnInfo,
																							   this.ConfigGridColumnID,
																							   this.ConfigGridColumnChecked,
																							   this.ConfigGridColumnName,
																							   this.ConfigGridColumnNoOfConductor,
																							   this.ConfigGridColumnSize,
																							   this.ConfigGridColumnType,
																							   this.ConfigGridColumnR,
																							   this.ConfigGridColumnX,
																							   this.ConfigGridColumnInsulation,
																							   this.ConfigGridColumnLibrary});
			this.ConfigGrid.DataMember = "ConfigurationTbl";
			this.ConfigGrid.DataSource = this.ConfigurationDataSet;
			dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.ConfigGrid.DefaultCellStyle = dataGridViewCellStyle6;
			this.ConfigGrid.DisplayChangedData = false;
			this.ConfigGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ConfigGrid.IsBaseRevision = true;
			this.ConfigGrid.Location = new System.Drawing.Point(0, 0);
			this.ConfigGrid.Name = "ConfigGrid";
			this.ConfigGrid.ReadOnlyColor = System.Drawing.SystemColors.Control;
			this.ConfigGrid.RowHeadersVisible = false;
			dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.ConfigGrid.RowsDefaultCellStyle = dataGridViewCellStyle7;
			this.ConfigGrid.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.ConfigGrid.ShowRowNo = true;
			this.ConfigGrid.Size = new System.Drawing.Size(591, 240);
			this.ConfigGrid.TabIndex = 0;
			this.ConfigGrid.VerifyColor = System.Drawing.Color.Red;
			this.ConfigGrid.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.ConfigGrid_CellFormatting);
			this.ConfigGrid.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.ConfigGrid_EditingControlShowing);
			this.ConfigGrid.CurrentCellDirtyStateChanged += new System.EventHandler(this.ConfigGrid_CurrentCellDirtyStateChanged);
			this.ConfigGrid.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.ConfigGrid_DataError);
			// 
			// ConfigGridColumnInfo
			// 
			this.ConfigGridColumnInfo.DataPropertyName = "ConfigTblColumnInfo";
			this.ConfigGridColumnInfo.Frozen = true;
			this.ConfigGridColumnInfo.HeaderText = "Cable";
			this.ConfigGridColumnInfo.Name = "ConfigGridColumnInfo";
			this.ConfigGridColumnInfo.ReadOnly = true;
			this.ConfigGridColumnInfo.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.ConfigGridColumnInfo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.ConfigGridColumnInfo.Width = 46;
			// 
			// ConfigGridColumnID
			// 
			this.ConfigGridColumnID.DataPropertyName = "ConfigTblColumnID";
			this.ConfigGridColumnID.HeaderText = "Cable";
			this.ConfigGridColumnID.Name = "ConfigGridColumnID";
			this.ConfigGridColumnID.ReadOnly = true;
			this.ConfigGridColumnID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.ConfigGridColumnID.Visible = false;
			this.ConfigGridColumnID.Width = 20;
			// 
			// ConfigGridColumnChecked
			// 
			this.ConfigGridColumnChecked.DataPropertyName = "ConfigTblColumnChecked";
			this.ConfigGridColumnChecked.Frozen = true;
			this.ConfigGridColumnChecked.HeaderText = "";
			this.ConfigGridColumnChecked.Name = "ConfigGridColumnChecked";
			this.ConfigGridColumnChecked.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			// 
			// ConfigGridColumnName
			// 
			this.ConfigGridColumnName.DataPropertyName = "ConfigTblColumnName";
			dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			this.ConfigGridColumnName.DefaultCellStyle = dataGridViewCellStyle8;
			this.ConfigGridColumnName.Frozen = true;
			this.ConfigGridColumnName.HeaderText = "Conductor";
			this.ConfigGridColumnName.Name = "ConfigGridColumnName";
			this.ConfigGridColumnName.ReadOnly = true;
			this.ConfigGridColumnName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.ConfigGridColumnName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.ConfigGridColumnName.Width = 60;
			// 
			// ConfigGridColumnNoOfConductor
			// 
			this.ConfigGridColumnNoOfConductor.DataPropertyName = "ConfigTblColumnNoOfConductor";
			this.ConfigGridColumnNoOfConductor.HeaderText = "No. of Cond.";
			this.ConfigGridColumnNoOfConductor.Name = "ConfigGridColumnNoOfConductor";
			this.ConfigGridColumnNoOfConductor.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.ConfigGridColumnNoOfConductor.Width = 50;
			// 
			// ConfigGridColumnSize
			// 
			this.ConfigGridColumnSize.AllowNegative = false;
			this.ConfigGridColumnSize.AllowText = true;
			this.ConfigGridColumnSize.DataPropertyName = "ConfigTblColumnSize";
			this.ConfigGridColumnSize.DecLen = 2;
			this.ConfigGridColumnSize.HeaderText = "Size";
			this.ConfigGridColumnSize.IntegerOnly = false;
			this.ConfigGridColumnSize.MaxValue = 999.99F;
			this.ConfigGridColumnSize.MinValue = 0F;
			this.ConfigGridColumnSize.MumericalGroup = false;
			this.ConfigGridColumnSize.Name = "ConfigGridColumnSize";
			this.ConfigGridColumnSize.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.ConfigGridColumnSize.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.ConfigGridColumnSize.Width = 60;
			// 
			// ConfigGridColumnType
			// 
			this.ConfigGridColumnType.AllowNegative = false;
			this.ConfigGridColumnType.AllowText = true;
			this.ConfigGridColumnType.DataPropertyName = "ConfigTblColumnTypeOfConductor";
			this.ConfigGridColumnType.DecLen = 2;
			this.ConfigGridColumnType.HeaderText = "Type";
			this.ConfigGridColumnType.IntegerOnly = false;
			this.ConfigGridColumnType.MaxValue = 999.99F;
			this.ConfigGridColumnType.MinValue = 0F;
			this.ConfigGridColumnType.MumericalGroup = false;
			this.ConfigGridColumnType.Name = "ConfigGridColumnType";
			this.ConfigGridColumnType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.ConfigGridColumnType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.ConfigGridColumnType.Width = 50;
			// 
			// ConfigGridColumnR
			// 
			this.ConfigGridColumnR.AllowNegative = false;
			this.ConfigGridColumnR.AllowText = true;
			this.ConfigGridColumnR.DataPropertyName = "ConfigTblColumnR";
			this.ConfigGridColumnR.DecLen = 2;
			this.ConfigGridColumnR.HeaderText = "R";
			this.ConfigGridColumnR.IntegerOnly = false;
			this.ConfigGridColumnR.MaxValue = 999.99F;
			this.ConfigGridColumnR.MinValue = 0F;
			this.ConfigGridColumnR.MumericalGroup = false;
			this.ConfigGridColumnR.Name = "ConfigGridColumnR";
			this.ConfigGridColumnR.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.ConfigGridColumnR.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.ConfigGridColumnR.Width = 50;
			// 
			// ConfigGridColumnX
			// 
			this.ConfigGridColumnX.AllowNegative = false;
			this.ConfigGridColumnX.AllowText = true;
			this.ConfigGridColumnX.DataPropertyName = "ConfigTblColumnX";
			this.ConfigGridColumnX.DecLen = 2;
			this.ConfigGridColumnX.HeaderText = "X";
			this.ConfigGridColumnX.IntegerOnly = false;
			this.ConfigGridColumnX.MaxValue = 999.99F;
			this.ConfigGridColumnX.MinValue = 0F;
			this.ConfigGridColumnX.MumericalGroup = false;
			this.ConfigGridColumnX.Name = "ConfigGridColumnX";
			this.ConfigGridColumnX.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.ConfigGridColumnX.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.ConfigGridColumnX.Width = 50;
			// 
			// ConfigGridColumnInsulation
			// 
			this.ConfigGridColumnInsulation.AllowNegative = false;
			this.ConfigGridColumnInsulation.AllowText = true;
			this.ConfigGridColumnInsulation.DataPropertyName = "ConfigTblColumnInsulation";
			this.ConfigGridColumnInsulation.DecLen = 2;
			this.ConfigGridColumnInsulation.HeaderText = "Insulation";
			this.ConfigGridColumnInsulation.IntegerOnly = false;
			this.ConfigGridColumnInsulation.MaxValue = 999.99F;
			this.ConfigGridColumnInsulation.MinValue = 0F;
			this.ConfigGridColumnInsulation.MumericalGroup = false;
			this.ConfigGridColumnInsulation.Name = "ConfigGridColumnInsulation";
			this.ConfigGridColumnInsulation.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.ConfigGridColumnInsulation.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.ConfigGridColumnInsulation.Width = 60;
			// 
			// ConfigGridColumnLibrary
			// 
			this.ConfigGridColumnLibrary.DataPropertyName = "ConfigTblColumnLibrary";
			dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			this.ConfigGridColumnLibrary.DefaultCellStyle = dataGridViewCellStyle9;
			this.ConfigGridColumnLibrary.HeaderText = "Library";
			this.ConfigGridColumnLibrary.Name = "ConfigGridColumnLibrary";
			this.ConfigGridColumnLibrary.ReadOnly = true;
			this.ConfigGridColumnLibrary.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.ConfigGridColumnLibrary.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.ConfigGridColumnLibrary.Width = 140;
			// 
			// CableConfigurationGrid
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.ConfigGrid);
			this.Name = "CableConfigurationGrid";
			this.Size = new System.Drawing.Size(591, 240);
			((System.ComponentModel.ISupportInitialize)(this.ConfigurationDataSet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ConfigurationTbl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ConfigGrid)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region User code
		#region Global Variables

		#endregion

		#region Constant

		/// <summary>
		/// The GetDeviceCaps index that returns the screen's logical pixels per inch along the
		/// horizontal axis.
		/// </summary>
		private const int LOGPIXELSX = 88;

		#endregion

		[DllImport("user32.dll")]
		private static extern IntPtr GetDC(IntPtr hWnd);

		[DllImport("gdi32.dll")]
		private static extern int GetDeviceCaps(IntPtr hdc, int nIndex);

		protected void InitializeCtrl()
		{
			// GetDC with a zero handle gives the whole screen's device context. 96 pixels per inch
			// is the unscaled setting, so 96 gives 24-pixel rows and a 20-pixel check column,
			// while 120 gives 28 for both.
			int logPixelX = GetDeviceCaps(GetDC(IntPtr.Zero), LOGPIXELSX);
			if (logPixelX <= 96)
			{
				ConfigGrid.RowTemplate.Height = 24;
			}
			else
			{
				ConfigGrid.RowTemplate.Height = 28;
			}

			if (logPixelX <= 96)
			{
				ConfigGridColumnChecked.Width = 20;
			}
			else
			{
				ConfigGridColumnChecked.Width = 28;
			}

			// R and X override the designer's settings: they accept up to 7 decimal places and
			// values up to 999999 instead of 2 places and 999.99.
			ConfigGridColumnR.AllowText = false;//can not use 'e' Enhancement
			ConfigGridColumnR.MaxValue = 999999.0f;
			ConfigGridColumnR.MinValue = 0.0f;
			ConfigGridColumnR.DecLen = 7;
			ConfigGridColumnR.IntegerOnly = false;
			ConfigGridColumnR.AllowNegative = false;

			ConfigGridColumnX.AllowText = false;//can not use 'e' Enhancement
			ConfigGridColumnX.MaxValue = 999999.0f;
			ConfigGridColumnX.MinValue = 0.0f;
			ConfigGridColumnX.DecLen = 7;
			ConfigGridColumnX.IntegerOnly = false;
			ConfigGridColumnX.AllowNegative = false;

			// Enhancement for Click once selection
			// 1. no of cond, 2. size, 3.type, 4.insulation
			ConfigGrid.SingleClickColumns(new DataGridViewColumn[] {ConfigGridColumnNoOfConductor, ConfigGridColumnSize, ConfigGridColumnType, ConfigGridColumnInsulation});
		}


		/// <summary>
		/// Replaces all table rows with the collection's items, then applies the fixed per-cell
		/// layout. Everything after the data copy assumes row positions 0 to 7 exist.
		/// </summary>
		public void SetConfigurationData(CableConfigurationDataCollection configList)
		{
			try
			{
				// clear config table
				ConfigurationTbl.Rows.Clear();

				// Values are stored by ordinal, so the field order here must match the column
				// order set in InitializeComponent.
				int i = 0;
				while (i < configList.Count)
				{
					DataRow dr = ConfigurationTbl.NewRow();

					dr[0] = configList[i].info;
					dr[1] = configList[i].id;
					dr[2] = configList[i].@checked;
					dr[3] = configList[i].name;
					dr[4] = configList[i].noOfConductor;
					dr[5] = configList[i].size;
					dr[6] = configList[i].typeOfConductor;
					dr[7] = configList[i].r;
					dr[8] = configList[i].x;
					dr[9] = configList[i].insulation;
					dr[10] = configList[i].library;				
					
					ConfigurationTbl.Rows.Add(dr);
					i++;
				}
				// Marks every loaded row Unchanged, so the row state afterwards reflects only
				// later edits.
				ConfigurationTbl.AcceptChanges();

				// The bound grid already has one row per table row at this point, so the cells can
				// be styled.
				int row = 0;
				while (row < ConfigGrid.Rows.Count)
				{
					ConfigGrid.Rows[row].Cells[3].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;	//"Conductor"
					// Column 4 cells that are up-down cells can change only through their arrow
					// buttons, not by typing.
					DataGridViewNumericUpDownCell ud = ConfigGrid.Rows[row].Cells[4] as DataGridViewNumericUpDownCell;	//"No. of Cond."
					if (ud != null)
						ud.ChangeByUpDownButtonOnly = true;
					row++;
				}

				// row 0 : Type Cable
				ConfigGrid[2, 0] = new DataGridViewTextBoxCell();	// "" Checked
				// Row 0 loses its check box and up-down editor and gets plain text cells;
				// CellFormatting then blanks the check column's text. With fewer than eight rows
				// or ten columns, the first out-of-range index throws here or below, and the catch
				// skips the remaining settings and the Refresh.
				ConfigGrid[4, 0] = new DataGridViewTextBoxCell();	// "No. of Cond."
				for (int col = 2; col <= 9; col++)
				{
					ConfigGrid[col, 0].ReadOnly = true;
				}

				// row 3
				ConfigGrid[4, 3] = new DataGridViewTextBoxCell();	// "No. of Cond."
				// Rows 3, 4 and 7 get the same locks on conductor count, size, type and
				// insulation. R and X are left for SetRowCellsReadOnly to open or close.
				ConfigGrid[4, 3].ReadOnly = true;
				ConfigGrid[5, 3].ReadOnly = true;
				ConfigGrid[6, 3].ReadOnly = true;
				ConfigGrid[9, 3].ReadOnly = true;
				
				// row 4
				ConfigGrid[4, 4] = new DataGridViewTextBoxCell();	// "No. of Cond."
				ConfigGrid[4, 4].ReadOnly = true;
				ConfigGrid[5, 4].ReadOnly = true;
				ConfigGrid[6, 4].ReadOnly = true;
				ConfigGrid[9, 4].ReadOnly = true;

				// row 7
				ConfigGrid[4, 7] = new DataGridViewTextBoxCell();	// "No. of Cond."
				ConfigGrid[4, 7].ReadOnly = true;
				ConfigGrid[5, 7].ReadOnly = true;
				ConfigGrid[6, 7].ReadOnly = true;
				ConfigGrid[9, 7].ReadOnly = true;

				// row 1
				ConfigGrid[6, 1].ReadOnly = true;	

				// row 2
				ConfigGrid[6, 2].ReadOnly = true;
				
				// row 1
				ConfigGrid[7, 1].ReadOnly = true;	// R
				// Rows 1 and 2 start with type, R, X and insulation locked; SetRowCellsReadOnly
				// later sets R and X from the check box.
				ConfigGrid[8, 1].ReadOnly = true;	// X
				ConfigGrid[9, 1].ReadOnly = true;	// Insulation
				
				// row 2
				ConfigGrid[7, 2].ReadOnly = true;	// R
				ConfigGrid[8, 2].ReadOnly = true;	// X
				ConfigGrid[9, 2].ReadOnly = true;	// Insulation

				ConfigGrid.Refresh();
			}
			catch (Exception e)
			{
				// Any failure ends the method quietly, leaving whatever rows and cell settings
				// were applied before it.
				string str = e.Message;
			}
		}

		/// <summary>
		/// Get all the Configuration data.
		/// </summary>
		/// <returns></returns>
		public CableConfigurationDataCollection GetConfigurationData()
		{
			// Ends the edit so a value still in the editing control reaches the table before it is
			// read.
			if (ConfigGrid.IsCurrentCellInEditMode)
				ConfigGrid.EndEdit();

			CableConfigurationDataCollection newList = new CableConfigurationDataCollection();

			// An empty table gives an empty collection. A DBNull in any column makes its cast
			// throw, and this method has no catch, so the exception reaches the caller.
			if (0 < ConfigurationTbl.Rows.Count)
			{
				int i = 0;
				do
				{
					DataRow dr = ConfigurationTbl.Rows[i];
					CableConfigurationData data = new CableConfigurationData();

					data.info = (string)dr[0];
					data.id = (CableConfigurationTblRows)((int)dr[1]);
					data.@checked = (bool)dr[2];
					data.name = (string)dr[3];
					data.noOfConductor = (int)dr[4];
					data.size = (string)dr[5];
					data.typeOfConductor = (string)dr[6];
					data.r = (double)dr[7];
					data.x = (double)dr[8];
					data.insulation = (string)dr[9];
					data.library = (string)dr[10];

					newList.Add(data);
					i++;
				}while(i < ConfigurationTbl.Rows.Count);
			}

			return newList;
		}

		/// <summary>
		/// Get the Configuration data of the row.
		/// </summary>
		/// <param name="row"></param>
		/// <returns>CableConfigurationData or Null</returns>
		public CableConfigurationData GetConfigurationItem(int row)
		{
			// An index outside the table returns null. A pending edit is ended only when it is on
			// the requested row.
			if (row >= 0 && row < ConfigurationTbl.Rows.Count)
			{
				if (ConfigGrid.CurrentCell.RowIndex == row)
				{
					if (ConfigGrid.IsCurrentCellInEditMode)
						ConfigGrid.EndEdit();
				}

				CableConfigurationData data = new CableConfigurationData();

				DataRow dr = ConfigurationTbl.Rows[row];
				data.info = (string)dr[0];
				data.id = (CableConfigurationTblRows)((int)dr[1]);
				data.@checked = (bool)dr[2];
				data.name = (string)dr[3];
				data.noOfConductor = (int)dr[4];
				data.size = (string)dr[5];
				data.typeOfConductor = (string)dr[6];
				data.r = (double)dr[7];
				data.x = (double)dr[8];
				data.insulation = (string)dr[9];
				data.library = (string)dr[10];

				return data;
			}

			return null;
		}

		/// <summary>
		/// Make the cell read only when Checked = false; else make the cell writable.
		/// </summary>
		/// <param name="row">Row index (0...)</param>
		public void SetRowCellsReadOnly(int row)
		{
			try
			{
				bool readOnly;
				// An empty check value converts to false, which locks the row's cells.
				bool c = Convert.ToBoolean(ConfigGrid[2, row].Value);
				readOnly = !c;

				string cellValue;
				// Row 0's size is the reference value that a row's own size is compared with
				// further down.
				string typeValueCable = Convert.ToString(ConfigGrid[5, 0].Value);

				DataGridViewCell typePrev = ConfigGrid[5, row];
				// Shifts the index so case 0 means row 1. Row 0 and rows from 8 upward match no
				// case, so nothing changes for them.
				switch (row - 1)
				{
					case 0:	// row 1
					case 1:	// row 2
						// "No. of Cond."
						ConfigGrid[4, row].ReadOnly = readOnly;
						// Size becomes editable only once SetSizeList has turned it into a
						// drop-down; a plain text size stays locked.
						if (typePrev.GetType() == typeof(ExDataGridViewComboBoxCell))
							ConfigGrid[5, row].ReadOnly = readOnly;
						else
							ConfigGrid[5, row].ReadOnly = true;
						ConfigGrid[7, row].ReadOnly = readOnly;	// R
						ConfigGrid[8, row].ReadOnly = readOnly;	// X
						ConfigGrid[9, row].ReadOnly = true;	// Insulation

						// Example: row 1 is checked, and its size "16" equals row 0's "16", so R
						// and X stay locked. With "25" instead, they remain editable.
						if (c == true && typeValueCable != null)
						{
							cellValue = Convert.ToString(ConfigGrid[5, row].Value);
							if (cellValue != null && cellValue.Equals(typeValueCable))
							{
								ConfigGrid[7, row].ReadOnly = true;	// R
								ConfigGrid[8, row].ReadOnly = true;	// X
							}
						}
						break;
					// These rows were locked elsewhere by SetConfigurationData, so only R and X
					// follow the check box.
					case 2:	// row 3
					case 3:	// row 4
					case 6:	// row 7
						ConfigGrid[7, row].ReadOnly = readOnly;	// R
						ConfigGrid[8, row].ReadOnly = readOnly;	// X
						break;
					// For rows 5 and 6, every editable cell follows the check box.
					case 4:	// row 5
					case 5:	// row 6
						ConfigGrid[4, row].ReadOnly = readOnly;	// "No. of Cond."
						ConfigGrid[5, row].ReadOnly = readOnly;	// "Size"
						ConfigGrid[6, row].ReadOnly = readOnly;	// "Type"
						ConfigGrid[7, row].ReadOnly = readOnly;	// R
						ConfigGrid[8, row].ReadOnly = readOnly;	// X
						ConfigGrid[9, row].ReadOnly = readOnly;	// Insulation
						break;
				}
			}
			catch (Exception e)
			{
				string str = e.Message;
			}
		}

		/// <summary>
		/// Get the max. no. of conductors for the row
		/// </summary>
		/// <param name="row"></param>
		/// <returns>0 if any error.</returns>
		public int GetMaxNoOfConductors(int row)
		{
			// Only rows 1, 2, 5 and 6 have a limit to read. Any other row, a cell that is not an
			// up-down cell, or an exception gives 0.
			int maxCond = 0;
			try
			{
				switch (row)
				{
					case 1:// default
					case 2:// super
						DataGridViewNumericUpDownCell ud = ConfigGrid[4, row] as DataGridViewNumericUpDownCell;
						Debug.Assert(ud != null);
						if (ud != null)
							maxCond = (int)ud.Maximum;
						break;
					case 5:// earth
					case 6:// grnd return
						DataGridViewNumericUpDownCell udb = ConfigGrid[4, row] as DataGridViewNumericUpDownCell;
						Debug.Assert(udb != null);
						if (udb != null)
							maxCond = (int)udb.Maximum;
						break;
				}
			}
			catch (Exception e)
			{
				string str = e.Message;
			}

			return maxCond;
		}

		/// <summary>
		/// Get the no. of conductors for the row
		/// </summary>
		/// <param name="row"></param>
		/// <returns>0 if any error.</returns>
		public int GetNoOfConductors(int row)
		{
			// An empty cell value converts to 0, which is the same result as an unsupported row.
			int noOfCond = 0;
			try
			{
				switch (row)
				{
					case 1:// default
					case 2:// super
						DataGridViewNumericUpDownCell ud = ConfigGrid[4, row] as DataGridViewNumericUpDownCell;
						Debug.Assert(ud != null);
						if (ud != null)
							noOfCond = System.Convert.ToInt32(ud.Value);
						break;
					case 5:// earth
					case 6:// grnd return
						DataGridViewNumericUpDownCell udb = ConfigGrid[4, row] as DataGridViewNumericUpDownCell;
						Debug.Assert(udb != null);
						if (udb != null)
							noOfCond = System.Convert.ToInt32(udb.Value);
						break;
				}
			}
			catch (Exception e)
			{
				string str = e.Message;
			}

			return noOfCond;
		}

		/// <summary>
		/// Set the max no. of conductor for the row of the Phase Cable. MAXIMUM in the NumericUpDown.
		/// </summary>
		/// <param name="noOfCond"></param>
		/// <param name="row"></param>
		public void SetMaxNoOfConductors(int noOfCond, int row)
		{
			// Sets the up-down cell's Maximum only for rows 1, 2, 5 and 6; other rows are ignored.
			try
			{
				switch (row)
				{
					case 1:// default
					case 2:// super
						DataGridViewNumericUpDownCell ud = ConfigGrid[4, row] as DataGridViewNumericUpDownCell;
						Debug.Assert(ud != null);
						if (ud != null)
						{
							decimal m = noOfCond;
							ud.Maximum = m;
						}
						break;
					case 5:// earth
					case 6:// grnd return
						DataGridViewNumericUpDownCell udb = ConfigGrid[4, row] as DataGridViewNumericUpDownCell;
						Debug.Assert(udb != null);
						if (udb != null)
						{
							decimal m = noOfCond;
							udb.Maximum = m;
						}
						break;
				}
			}
			catch (Exception e)
			{
				string str = e.Message;
			}
		}

		/// <summary>
		/// Set the no of conductors of the row of the Phase Cable.
		/// </summary>
		/// <param name="maxCond"></param>
		/// <param name="noOfCond"></param>
		/// <param name="row"></param>
		public void SetNoOfConductorsGN(int maxCond, int noOfCond, int row)
		{
			// Acts only on rows 1 and 2, setting the limit, a clamped value and unlocking the cell
			// in one step.
			try
			{
				switch (row)
				{
					case 1://default
					case 2:// super
						DataGridViewNumericUpDownCell ud = ConfigGrid[4, row] as DataGridViewNumericUpDownCell;
						Debug.Assert(ud != null);
						if (ud != null)
						{
							decimal m = maxCond;
							ud.Maximum = m;
							// The count is clamped to the limit: a limit of 4 with 6 requested
							// gives 4, and 3 requested stays 3.
							int val = noOfCond <= maxCond ? noOfCond : maxCond;
							ud.Value = val; 
							// Unlocks the count regardless of the row's check box.
							ud.ReadOnly = false;
						}
						break;
				}
			}
			catch (Exception e)
			{
				string str = e.Message;
			}
		}

		/// <summary>
		/// Set the size list for the row of the Phase Cable.
		/// </summary>
		/// <param name="list"></param>
		/// <param name="row"></param>
		public void SetSizeList(ArrayList list, int row)
		{
			// For rows 1, 2, 5 and 6, a non-empty list turns the size cell into a drop-down, and a
			// null or empty list turns it back into a text cell.
			try
			{
				switch (row)
				{
					case 1:// default
					case 2:// super
					case 5:// earth
					case 6:// grnd return
						if (list != null && 0 < list.Count)
						{
							ExDataGridViewComboBoxCell cell = new ExDataGridViewComboBoxCell();
							cell.DisplayStyle = DataGridViewComboBoxDisplayStyle.DropDownButton;
							int i = 0;
							while (i < list.Count)
							{
								// Blank entries are not offered as choices. Each entry is cast to
								// String, so an entry of another type throws. The catch then
								// leaves the grid cell unchanged, because the new cell is only
								// placed after the loop.
								if (!String.IsNullOrEmpty(list[i].ToString()))
									cell.Items.Add((String)list[i]);
								i++;
							}
							bool readOnly = false;
							if (row == 1 || row == 2)	// default, super
							{
								// Rows 1 and 2 preselect the first entry. If that entry is blank,
								// it is still the value although it is not a choice, and the size
								// is locked. For example, the list ["", "16"] leaves the value ""
								// and the cell read-only.
								cell.Value = list[0];	// Default: 1st of the list
								if (String.IsNullOrEmpty(cell.Value.ToString()))	// for new project with no size
									readOnly = true;
							}

							ConfigGrid[5, row] = cell;	// "Size"
							if (readOnly == true)
								ConfigGrid[5, row].ReadOnly = true;
						}
						else
						{
							ConfigGrid[5, row] = new ExDataGridViewTextBoxCell();	// "Size"
						}
						break;
				}
			}
			catch (Exception e)
			{
				string str = e.Message;
			}
		}

		/// <summary>
		/// Set the conductor type list for the row of the Phase Cable.
		/// </summary>
		/// <param name="list"></param>
		/// <param name="row"></param>
		public void SetConductorTypeList(ArrayList list, int row)
		{
			// Only rows 5 and 6 get a type drop-down; other rows keep their type cell. Unlike
			// sizes, blank entries are added as choices.
			try
			{
				switch (row)
				{
					case 5:// earth
					case 6:// grnd return
						if (list != null && 0 < list.Count)
						{
							ExDataGridViewComboBoxCell cell = new ExDataGridViewComboBoxCell();
							cell.DisplayStyle = DataGridViewComboBoxDisplayStyle.DropDownButton;
							int i = 0;
							while (i < list.Count)
							{
								cell.Items.Add((String)list[i]);
								i++;
							}

							ConfigGrid[6, row] = cell;	// "Type"
						}
						else
						{
							ConfigGrid[6, row] = new ExDataGridViewTextBoxCell();	// "Type"
						}
						break;
				}
			}
			catch (Exception e)
			{
				string str = e.Message;
			}
		}

		/// <summary>
		/// Get the conductor type for the row of the Phase Cable only
		/// </summary>
		/// <param name="row">Default, Super, Earth, Grnd Return</param>
		/// <returns></returns>
		public string GetConductorType(int row)
		{
			// Returns "" for any other row or when reading fails.
			String type = "";
			try
			{
				switch (row)
				{
					case 1:// default
					case 2:// super
					case 5:// earth
					case 6:// grnd return
						type = Convert.ToString(ConfigGrid[6, row].Value);	// "Type"
						break;
				}
			}
			catch (Exception e)
			{
				string str = e.Message;
			}

			return type;
		}

		/// <summary>
		/// Set the insulation list for the row of the Phase Cable.
		/// </summary>
		/// <param name="list"></param>
		/// <param name="row"></param>
		public void SetInsulationList(ArrayList list, int row)
		{
			// Same cell swap as the size list, for the insulation column on rows 1, 2, 5 and 6,
			// with no blank filter and no preselected value.
			try
			{
				switch (row)
				{
					case 1:// default
					case 2:// super
					case 5:// earth
					case 6:// grnd return
						if (list != null && 0 < list.Count)
						{
							ExDataGridViewComboBoxCell cell = new ExDataGridViewComboBoxCell();
							cell.DisplayStyle = DataGridViewComboBoxDisplayStyle.DropDownButton;
							int i = 0;
							while (i < list.Count)
							{
								cell.Items.Add((String)list[i]);
								i++;
							}

							ConfigGrid[9, row] = cell;	// "Insulation"
						}
						else
						{
							ConfigGrid[9, row] = new ExDataGridViewTextBoxCell();	// "Insulation"
						}
						break;
				}
			}
			catch (Exception e)
			{
				string str = e.Message;
			}
		}

		/// <summary>
		/// Get the insulation for the row of the Phase Cable only
		/// </summary>
		/// <param name="row">Default, Super, Earth, Grnd Return</param>
		/// <returns></returns>
		public string GetInsulation(int row)
		{
			// Returns "" for any other row or when reading fails.
			string ins = "";
			try
			{
				switch (row)
				{
					case 1:// default
					case 2:// super
					case 5:// earth
					case 6:// grnd return
						ins = Convert.ToString(ConfigGrid[9, row].Value);	// "Insulation"
						break;
				}
			}
			catch (Exception e)
			{
				string str = e.Message;
			}

			return ins;
		}

		/// <summary>
		/// Select one less size[Default, Earth, and Grnd Return] or size[Super] of the row of the Phase Cable.
		/// </summary>
		/// <param name="row"></param>
		/// <returns>false if already selected lowest size</returns>
		public bool SelectOneLessSize(int row)
		{
			// Moves the size one position back in the drop-down list. For example, with items
			// "10", "16" and "25" and a current value of "16", the value becomes "10" and the
			// method returns true. With "10" already selected it returns false.
			try
			{
				switch (row)
				{
					case 1:// default
					case 2:// super
					case 5:// earth
					case 6:// grnd return
						ExDataGridViewComboBoxCell cell = ConfigGrid[5, row] as ExDataGridViewComboBoxCell;	// "Size"
						if (cell == null)
							return false;
						string currIndex = Convert.ToString(cell.Value);
						int target = -1;
						int i = 0;
						while (i < cell.Items.Count)
						{
							string item = Convert.ToString(cell.Items[i]);
							if (currIndex == item)
							{
								target = i;
								break;
							}
							i++;
						}
						// -1 means the current value is not in the list and 0 means it is the
						// first item; both cases leave the value unchanged.
						if (target <= 0)
							return false;

						cell.Value = cell.Items[target - 1];
						break;
					default:
						return false;
				}

				return true;
			}
			catch (Exception e)
			{
				string str = e.Message;
				return false;
			}
		}

		/// <summary>
		/// Hide rows for DC
		/// </summary>
		public void HideNeutralRowsForDC()
		{
			// Hiding only affects the display: rows 1 and 5 stay in the table and are still
			// returned by GetConfigurationData.
			try
			{
				// row 1 Default
				if(1 < ConfigGrid.RowCount)
					ConfigGrid.Rows[1].Visible = false;
				// row 5 Earth
				if(5 < ConfigGrid.RowCount)
					ConfigGrid.Rows[5].Visible = false;
			}
			catch (Exception e)
			{
				string str = e.Message;
			}
		}

		/// <summary>
		/// change column header names
		/// </summary>
		public void SetColumnsHeaders(bool isDC)
		{
			// Only the header text changes; the column still binds to the X values in the table.
			if (isDC)
				ConfigGridColumnX.HeaderText = "L";
			else
				ConfigGridColumnX.HeaderText = "X";
		}
		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
		protected override void Dispose( bool disposing )
		{
			// The finally block makes the base Dispose run even if disposing components throws.
			if( disposing )
			{
			    try
			    {
				    if (components != null)
				    {
					    components.Dispose();
				    }
			    }
			    finally
			    {
				    base.Dispose(disposing);
			    }
			}
			else
				base.Dispose(false);
		}

        #region ".. Event Handler .."

        /// <summary>
        /// DataGridView makes the DataSource non-read-only if just click the cell, but not change the value
        /// </summary>
        private void ConfigGrid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                // Null values are shown as they come, without this formatting.
                if(e.Value != null)
                {
                    // Matches only after SetConfigurationData has made row 0's check cell a text
                    // cell, so the bound true or false value is not shown as text.
                    if (e.ColumnIndex == 2 && e.RowIndex == 0	// "ConfigTblColumnChecked" 
                        && ConfigGrid[e.ColumnIndex, e.RowIndex].GetType() == typeof(DataGridViewTextBoxCell))
                    {
                        e.Value = "";	// row 0 : Type Cable
                        e.FormattingApplied = true;
                    }

                    // Rows 3 and 7 show a blank conductor count; the value in the table is
                    // unchanged.
                    if (e.ColumnIndex == 4)	// "ConfigTblColumnNoOfConductor"
                    {
                        // hide
                        if (e.RowIndex == 3
                            || e.RowIndex == 7)
                        {
                            e.Value = "";
                            e.FormattingApplied = true;
                        }

                    }
                }
            }
            catch (Exception err)
            {
                string str = err.Message;
            }
        }

        private void ConfigGrid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            try
            {
                // A commit is attempted only while the current cell has an uncommitted change.
                if ((ConfigGrid.IsCurrentCellDirty))	// else non-selected Asterisk row will cause error
                {
                    if (ConfigGrid.CurrentCell.ColumnIndex == 2	// "ConfigTblColumnChecked"
                        && ConfigGrid.CurrentCell.RowIndex != 0) // row 0 : Type Cable
                    {
                        // Commits a check box click at once, so the table holds the new value
                        // while the cell is still current. Row 0 is left out because its check box
                        // was replaced by text.
                        ConfigGrid.CommitEdit(DataGridViewDataErrorContexts.Commit);
                    }
                        // combo
                    else if (ConfigGrid.CurrentCell.ColumnIndex == 5)	// "ConfigTblColumnSize"
                    {
                        // Only drop-down size cells are committed at once; a text size cell
                        // commits when its edit ends.
                        if (ConfigGrid[ConfigGrid.CurrentCell.ColumnIndex, ConfigGrid.CurrentCell.RowIndex]
                            is ExDataGridViewComboBoxCell)
                        {
                            ConfigGrid.CommitEdit(DataGridViewDataErrorContexts.Commit);
                        }
                    }
                    else if (ConfigGrid.CurrentCell.ColumnIndex == 6	// ConfigTblColumnTypeOfConductor
                        || ConfigGrid.CurrentCell.ColumnIndex == 9) //ConfigTblColumnInsulation
                    {
                        if (ConfigGrid[ConfigGrid.CurrentCell.ColumnIndex, ConfigGrid.CurrentCell.RowIndex]
                            is ExDataGridViewComboBoxCell)
                        {
                            ConfigGrid.CommitEdit(DataGridViewDataErrorContexts.Commit);
                        }
                    }
                    // ConfigTblColumnSize, ConfigTblColumnTypeOfConductor and ConfigTblColumnInsulation
                    // are comboboxes and immediate commits is needed for cascaded selection
                }
            }
            catch (Exception err)
            {
                string str = err.Message;
            }
        }

        private void ConfigGrid_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Handling this event keeps the grid from showing its own error dialog for a value the
            // table cannot take.
            e.Cancel = true;
        }

        private void ConfigGrid_EditingControlShowing(object sender,
            System.Windows.Forms.DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
            }
            catch (Exception err)
            {
                string str = err.Message;
            }
        }

        #endregion
    }
}
