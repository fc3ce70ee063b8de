#if (!WindowsCE)
#pragma warning disable CA1416
#endif
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace MelraTo
{
	public class CableSizeGroundingTSRGrid : UserControl
	{
		public LoadingCategoryGridView ThermalSizingGrid;
		private DataSet ThermalSizingDataset;
		private DataTable ThermalSizingTable;
		private DataColumn ConductorColumn;
		private DataColumn ExistingSizeColumn;
		private DataColumn RequiredSizColumn;
		private DataColumn FixedColumn;
        private DataColumn AvailColumn;

		private DataColumn K2S2ColumnData;

		private DataGridViewTextBoxColumn conductorColumnDataGridViewTextBoxColumn;
		private ExDataGridViewTextBoxColumn conductorDataGridViewColumn;
		private ExDataGridViewTextBoxColumn K2S2GridColumn;
		private ExDataGridViewTextBoxColumn existingSizeDataGridViewColumn;
		private ExDataGridViewTextBoxColumn requiredSizDataGridViewColumn;
		private ExDataGridViewCheckBoxColumn fixedDataGridViewColumn;
		private ExDataGridViewCheckBoxColumn availDataGridViewColumn;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public CableSizeGroundingTSRGrid()
		{
			bool initialized = false;
			try
			{
#if (!WindowsCE)
#pragma warning restore CA1416
#endif
				// This call is required by the Windows.Forms Designer.
				InitializeComponent();
				ThermalSizingGrid.EnableHeadersVisualStyles = false;
				InitializeLocalVariables();
				initialized = true;
			}
			finally
			{
				if (!initialized)
				{
					base.Dispose(true);
				}
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try
			{
				if( disposing )
				{
					if(components != null)
					{
						components.Dispose();
					}
				}
			}
			finally
			{
				base.Dispose( disposing );
			}
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewColumn[] @__column = new System.Windows.Forms.DataGridViewColumn[6];
			System.ComponentModel.ComponentResourceManager resources;
			DataColumn[] @__column1 = new DataColumn[6];
			DataTable[] @__column2 = new DataTable[1];
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2, dataGridViewCellStyle4;
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			ThermalSizingDataset = new System.Data.DataSet();
			ThermalSizingTable = new System.Data.DataTable();
			ConductorColumn = new System.Data.DataColumn();
			K2S2ColumnData = new System.Data.DataColumn();
			ExistingSizeColumn = new System.Data.DataColumn();
			RequiredSizColumn = new System.Data.DataColumn();
			FixedColumn = new System.Data.DataColumn();
			AvailColumn = new System.Data.DataColumn();
			ThermalSizingGrid = new LoadingCategoryGridView();
			conductorColumnDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			conductorDataGridViewColumn = new ExDataGridViewTextBoxColumn();
			K2S2GridColumn = new ExDataGridViewTextBoxColumn();
			existingSizeDataGridViewColumn = new ExDataGridViewTextBoxColumn();
			requiredSizDataGridViewColumn = new ExDataGridViewTextBoxColumn();
			fixedDataGridViewColumn = new ExDataGridViewCheckBoxColumn();
			availDataGridViewColumn = new ExDataGridViewCheckBoxColumn();
			((System.ComponentModel.ISupportInitialize)(ThermalSizingDataset)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(ThermalSizingTable)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(ThermalSizingGrid)).BeginInit();
			SuspendLayout();
			ThermalSizingDataset.DataSetName = "NewDataSet";
			@__column2[0] = ThermalSizingTable;
			ThermalSizingDataset.Tables.AddRange(@__column2);
			@__column1[0] = ConductorColumn;
			@__column1[1] = K2S2ColumnData;
			@__column1[2] = ExistingSizeColumn;
			@__column1[3] = RequiredSizColumn;
			@__column1[4] = FixedColumn;
			@__column1[5] = AvailColumn;
			ThermalSizingTable.Columns.AddRange(@__column1);
			ThermalSizingTable.TableName = "ThermalSizingTable";
			ConductorColumn.Caption = "Conductor In";
			ConductorColumn.ColumnName = "ConductorColumn";
			ConductorColumn.ReadOnly = true;
			K2S2ColumnData.ColumnName = "K2S2Column";
			ExistingSizeColumn.Caption = "Existing";
			ExistingSizeColumn.ColumnName = "ExistingSizeColumn";
			ExistingSizeColumn.ReadOnly = true;
			RequiredSizColumn.Caption = "Required";
			RequiredSizColumn.ColumnName = "RequiredSizColumn";
			RequiredSizColumn.ReadOnly = true;
			FixedColumn.Caption = "Fixed";
			FixedColumn.ColumnName = "FixedColumn";
			FixedColumn.DataType = typeof(bool);
			AvailColumn.Caption = "Avail";
			AvailColumn.ColumnName = "AvailColumn";
			AvailColumn.DataType = typeof(bool);
			ThermalSizingGrid.AccessLevel = 2;
			ThermalSizingGrid.AllowUserToAddRows = false;
			ThermalSizingGrid.AllowUserToDeleteRows = false;
			ThermalSizingGrid.AllowUserToResizeColumns = false;
			ThermalSizingGrid.AllowUserToResizeRows = false;
			ThermalSizingGrid.AutoGenerateColumns = false;
			ThermalSizingGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			ThermalSizingGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
			resources = new System.ComponentModel.ComponentResourceManager(typeof(CableSizeGroundingTSRGrid));
			resources.ApplyResources(ThermalSizingGrid, "ThermalSizingGrid");
			ThermalSizingGrid.ColumnHeadersHeight = 50;
			ThermalSizingGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			@__column[0] = conductorDataGridViewColumn;
			@__column[1] = K2S2GridColumn;
			@__column[2] = existingSizeDataGridViewColumn;
			@__column[3] = requiredSizDataGridViewColumn;
			@__column[4] = fixedDataGridViewColumn;
			@__column[5] = availDataGridViewColumn;
			ThermalSizingGrid.Columns.AddRange(@__column);
			ThermalSizingGrid.ColumnsLayout = "86|50|50|56|36|20";
			ThermalSizingGrid.DataMember = "ThermalSizingTable";
			ThermalSizingGrid.DataSource = ThermalSizingDataset;
			ThermalSizingGrid.DisplayChangedData = false;
			ThermalSizingGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			ThermalSizingGrid.DoubleLineColumn = -1;
			ThermalSizingGrid.IsBaseRevision = true;
			ThermalSizingGrid.Location = new System.Drawing.Point(0, 0);
			ThermalSizingGrid.Name = "ThermalSizingGrid";
			ThermalSizingGrid.ReadOnlyColor = System.Drawing.SystemColors.Control;
			ThermalSizingGrid.RowHeadersVisible = false;
			ThermalSizingGrid.ShowRowNo = true;
			ThermalSizingGrid.Size = new System.Drawing.Size(282, 133);
			ThermalSizingGrid.TabIndex = 1;
			ThermalSizingGrid.VerifyColor = System.Drawing.Color.Red;
			ThermalSizingGrid.CellFormatting += new DataGridViewCellFormattingEventHandler(ThermalSizingGrid_CellFormatting);
			conductorColumnDataGridViewTextBoxColumn.DataPropertyName = "ConductorColumn";
			conductorColumnDataGridViewTextBoxColumn.HeaderText = "ConductorColumn";
			conductorColumnDataGridViewTextBoxColumn.Name = "conductorColumnDataGridViewTextBoxColumn";
			conductorColumnDataGridViewTextBoxColumn.ReadOnly = true;
			conductorDataGridViewColumn.AllowNegative = false;
			conductorDataGridViewColumn.AllowText = true;
			conductorDataGridViewColumn.DataPropertyName = "ConductorColumn";
			conductorDataGridViewColumn.DecLen = 2;
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			conductorDataGridViewColumn.DefaultCellStyle = dataGridViewCellStyle3;
			resources.ApplyResources(conductorDataGridViewColumn, "conductorDataGridViewColumn");
			conductorDataGridViewColumn.DefaultHeaderCellType = typeof(ExDataGridViewColumnHeaderCell);
			conductorDataGridViewColumn.HeaderText = "Conductor(PE)";
			conductorDataGridViewColumn.IntegerOnly = false;
			conductorDataGridViewColumn.MaxValue = 999.99F;
			conductorDataGridViewColumn.MinValue = 0F;
			conductorDataGridViewColumn.MumericalGroup = false;
			conductorDataGridViewColumn.Name = "conductorDataGridViewColumn";
			conductorDataGridViewColumn.ReadOnly = true;
			conductorDataGridViewColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			conductorDataGridViewColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			conductorDataGridViewColumn.Width = 86;
			K2S2GridColumn.AllowNegative = false;
			K2S2GridColumn.AllowText = true;
			K2S2GridColumn.DataPropertyName = "K2S2Column";
			K2S2GridColumn.DecLen = 2;
			K2S2GridColumn.DefaultHeaderCellType = typeof(ExDataGridViewColumnHeaderCell);
			K2S2GridColumn.HeaderText = "(kA²s)";
			K2S2GridColumn.IntegerOnly = false;
			K2S2GridColumn.MaxValue = 999.99F;
			K2S2GridColumn.MinValue = 0F;
			K2S2GridColumn.MumericalGroup = false;
			K2S2GridColumn.Name = "K2S2GridColumn";
			K2S2GridColumn.ReadOnly = true;
			K2S2GridColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			K2S2GridColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			K2S2GridColumn.Width = 56;
			existingSizeDataGridViewColumn.AllowNegative = false;
			existingSizeDataGridViewColumn.AllowText = true;
			existingSizeDataGridViewColumn.DataPropertyName = "ExistingSizeColumn";
			existingSizeDataGridViewColumn.DecLen = 2;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			existingSizeDataGridViewColumn.DefaultCellStyle = dataGridViewCellStyle1;
			resources.ApplyResources(existingSizeDataGridViewColumn, "existingSizeDataGridViewColumn");
			existingSizeDataGridViewColumn.DefaultHeaderCellType = typeof(ExDataGridViewColumnHeaderCell);
			existingSizeDataGridViewColumn.HeaderText = "Existing";
			existingSizeDataGridViewColumn.IntegerOnly = false;
			existingSizeDataGridViewColumn.MaxValue = 999.99F;
			existingSizeDataGridViewColumn.MinValue = 0F;
			existingSizeDataGridViewColumn.MumericalGroup = false;
			existingSizeDataGridViewColumn.Name = "existingSizeDataGridViewColumn";
			existingSizeDataGridViewColumn.ReadOnly = true;
			existingSizeDataGridViewColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			existingSizeDataGridViewColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			existingSizeDataGridViewColumn.Width = 56;
			requiredSizDataGridViewColumn.AllowNegative = false;
			requiredSizDataGridViewColumn.AllowText = true;
			requiredSizDataGridViewColumn.DataPropertyName = "RequiredSizColumn";
			requiredSizDataGridViewColumn.DecLen = 2;
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			requiredSizDataGridViewColumn.DefaultCellStyle = dataGridViewCellStyle4;
			resources.ApplyResources(requiredSizDataGridViewColumn, "requiredSizDataGridViewColumn");
			requiredSizDataGridViewColumn.DefaultHeaderCellType = typeof(ExDataGridViewColumnHeaderCell);
			requiredSizDataGridViewColumn.HeaderText = "Required";
			requiredSizDataGridViewColumn.IntegerOnly = false;
			requiredSizDataGridViewColumn.MaxValue = 999.99F;
			requiredSizDataGridViewColumn.MinValue = 0F;
			requiredSizDataGridViewColumn.MumericalGroup = false;
			requiredSizDataGridViewColumn.Name = "requiredSizDataGridViewColumn";
			requiredSizDataGridViewColumn.ReadOnly = true;
			requiredSizDataGridViewColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			requiredSizDataGridViewColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			requiredSizDataGridViewColumn.Width = 56;
			fixedDataGridViewColumn.DataPropertyName = "FixedColumn";
			resources.ApplyResources(fixedDataGridViewColumn, "fixedDataGridViewColumn");
			fixedDataGridViewColumn.DefaultHeaderCellType = typeof(ExDataGridViewColumnHeaderCell);
			fixedDataGridViewColumn.HeaderText = "Size";
			fixedDataGridViewColumn.Name = "fixedDataGridViewColumn";
			fixedDataGridViewColumn.ReadOnly = true;
			fixedDataGridViewColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			fixedDataGridViewColumn.Visible = false;
			fixedDataGridViewColumn.Width = 33;
			availDataGridViewColumn.DataPropertyName = "AvailColumn";
			resources.ApplyResources(availDataGridViewColumn, "availDataGridViewColumn");
			availDataGridViewColumn.DefaultHeaderCellType = typeof(ExDataGridViewColumnHeaderCell);
			availDataGridViewColumn.HeaderText = "Avail";
			availDataGridViewColumn.Name = "availDataGridViewColumn";
			availDataGridViewColumn.ReadOnly = true;
			availDataGridViewColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			availDataGridViewColumn.Visible = false;
			availDataGridViewColumn.Width = 20;
			resources.ApplyResources(this, "$this");
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			BackColor = System.Drawing.Color.Transparent;
			BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			Controls.Add(ThermalSizingGrid);
			Name = "CableSizeGroundingTSRGrid";
			Size = new System.Drawing.Size(282, 133);
			((System.ComponentModel.ISupportInitialize)(ThermalSizingDataset)).EndInit();
			((System.ComponentModel.ISupportInitialize)(ThermalSizingTable)).EndInit();
			((System.ComponentModel.ISupportInitialize)(ThermalSizingGrid)).EndInit();
			ResumeLayout(false);
		}
		#endregion

		public void SetTSResultsData(CableSizeGroundingTSRDataCollection tsrList)
		{
			ThermalSizingTable.Rows.Clear();

			for (int i = 0; i < tsrList.Count; i++)
			{
				DataRow protectiveRow = ThermalSizingTable.NewRow();
				protectiveRow[(int)CableSizeGroundingTSRTblColumns.COLUMN_TSR_CONDUCTOR] = tsrList[i].protectConductor;
				protectiveRow[(int)CableSizeGroundingTSRTblColumns.COLUMN_TSR_K2S2] = tsrList[i].k2s2;
				protectiveRow[(int)CableSizeGroundingTSRTblColumns.COLUMN_TSR_EXISTING] = tsrList[i].existingSize;
				protectiveRow[(int)CableSizeGroundingTSRTblColumns.COLUMN_TSR_REQUIRED] = tsrList[i].requiredSize;
				protectiveRow[(int)CableSizeGroundingTSRTblColumns.COLUMN_TSR_FIXED] = tsrList[i].@fixed;
				protectiveRow[(int)CableSizeGroundingTSRTblColumns.COLUMN_TSR_AVAIL] = tsrList[i].avail;
				ThermalSizingTable.Rows.Add(protectiveRow);
			}

			// these lines are important to make RowState is not DataRowState.Added at beginning 
			ThermalSizingTable.AcceptChanges();
			if (!tsrList[0].avail)
			{
				DataGridViewTextBoxCell cell = new DataGridViewTextBoxCell();
				ThermalSizingGrid[4, 0] = cell;
				ThermalSizingGrid[4, 0].ReadOnly = true;
			}

			if (!tsrList[1].avail)
			{
				DataGridViewTextBoxCell cell = new DataGridViewTextBoxCell();
				ThermalSizingGrid[4, 1] = cell;
				ThermalSizingGrid[4, 1].ReadOnly = true;
			}

			if (!tsrList[2].avail)
			{
				DataGridViewTextBoxCell cell = new DataGridViewTextBoxCell();
				ThermalSizingGrid[4, 2] = cell;
				ThermalSizingGrid[4, 2].ReadOnly = true;
			}

			if (!tsrList[3].avail)
			{
				DataGridViewTextBoxCell cell = new DataGridViewTextBoxCell();
				ThermalSizingGrid[4, 3] = cell;
				ThermalSizingGrid[4, 3].ReadOnly = true;
			}

			ThermalSizingGrid.Refresh();
		}

		public CableSizeGroundingTSRDataCollection GetTSResultsData()
		{
            if (ThermalSizingGrid.IsCurrentCellInEditMode)
            {
                ThermalSizingGrid.EndEdit();
            }

			CableSizeGroundingTSRDataCollection dataList = new CableSizeGroundingTSRDataCollection();

			for (int i = 0; i < this.ThermalSizingTable.Rows.Count; i++)
			{
				DataRow row = ThermalSizingTable.Rows[i];
				CableSizeGroundingTSRData data = new CableSizeGroundingTSRData();
				data.protectConductor = (string)row[(int)CableSizeGroundingTSRTblColumns.COLUMN_TSR_CONDUCTOR];
				data.k2s2 = (string)row[(int)CableSizeGroundingTSRTblColumns.COLUMN_TSR_K2S2];
				data.existingSize = (string)row[(int)CableSizeGroundingTSRTblColumns.COLUMN_TSR_EXISTING];
				data.requiredSize = (string)row[(int)CableSizeGroundingTSRTblColumns.COLUMN_TSR_REQUIRED];
				data.@fixed = (bool)row[(int)CableSizeGroundingTSRTblColumns.COLUMN_TSR_FIXED];
				data.avail = (bool)row[(int)CableSizeGroundingTSRTblColumns.COLUMN_TSR_AVAIL];
				dataList.Add(data);
			}

			return dataList;
		}

		public void SetHeaderGridSizeColumnHeaderText(string header)
		{
			CDataGridViewMultiHeaderCollection multiHeaderList = new CDataGridViewMultiHeaderCollection();
			multiHeaderList.Add(new CDataGridViewMultiHeader("Protective", conductorDataGridViewColumn.Index, conductorDataGridViewColumn.Index, System.Drawing.Color.Empty, true));
			multiHeaderList.Add(new CDataGridViewMultiHeader("K²S²", K2S2GridColumn.Index, K2S2GridColumn.Index, System.Drawing.Color.Empty));
			multiHeaderList.Add(new CDataGridViewMultiHeader(header, existingSizeDataGridViewColumn.Index, requiredSizDataGridViewColumn.Index, System.Drawing.Color.Empty));
			multiHeaderList.Add(new CDataGridViewMultiHeader("", fixedDataGridViewColumn.Index, fixedDataGridViewColumn.Index, System.Drawing.Color.Empty));
			ThermalSizingGrid.SetColumnsMultiHeader(multiHeaderList);
		}

		protected void InitializeLocalVariables()
		{
			SetHeaderGridSizeColumnHeaderText("Size (AWG/kcmil)");
		}

		private void ThermalSizingGrid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			try
			{
				if (e.Value != null)
				{
					int row = e.RowIndex;
					if (row == (int)CableSizeGroundingTSRTblColumns.COLUMN_TSR_CONDUCTOR || row == (int)CableSizeGroundingTSRTblColumns.COLUMN_TSR_K2S2 || row == (int)CableSizeGroundingTSRTblColumns.COLUMN_TSR_EXISTING || row == (int)CableSizeGroundingTSRTblColumns.COLUMN_TSR_REQUIRED)
					{
						bool avail = Convert.ToBoolean(ThermalSizingGrid[(int)CableSizeGroundingTSRTblColumns.COLUMN_TSR_AVAIL, row].Value);
						if (!avail)
						{
							e.Value = "";
							e.FormattingApplied = true;
						}
					}
				}
			}
			catch (Exception ex)
			{
				string message = ex.Message;
			}
		}

	} // end of class CableSizeGroundingTSRGrid
} // end of namespace
