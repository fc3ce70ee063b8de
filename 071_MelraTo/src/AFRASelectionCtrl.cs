/*
 * Shows a list of named selections in a three-column grid, bound through a BindingSource to a
 * one-table DataSet: a "referred" flag drawn as a radio-button image, an editable selection
 * checkbox, and a read-only name. The host fills the table with LoadData, then reads and writes
 * cells by grid row index through SetRef, SetSelect, GetSelect and GetCellValue. The
 * CellFormatting handler turns each referred flag into one of four ImageList pictures. When
 * m_bDisable is set, it greys the row named "Arc Current Correction Factor". SetDisable only
 * stores the flag, and the grid reads it on its next formatting pass.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
namespace MelraTo
{
#pragma warning disable 1591

	/// <summary>
	/// Description of AFRASelectionCtrl.
	/// </summary>
	public class AFRASelectionCtrl : UserControl
	{
		
		private DataSet AFRASelectionDataset = null;
		private DataTable AFRASelectionTbl = null;
		private DataColumn Columnreferred = null;
		private DataColumn ColumnSelected = null;
		private DataColumn ColumnSelectionName = null;
		public LoadingCategoryGridView SelectionGrid=null;
		private BindingSource BindingSource = null;
		private ImageList imageListRef;
		private DataGridViewImageColumn GridColumnreferred = null;
		private DataGridViewCheckBoxColumn GridColumnSelected = null;
		private DataGridViewTextBoxColumn GridColumnSelectionName = null;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Read by SelectionGrid_CellFormatting each time a cell is formatted; changing it does not
		/// repaint the grid by itself.
		/// </summary>
		public bool m_bDisable = false;

		public AFRASelectionCtrl()
		{
			try
			{			
				InitializeComponent();
				this.m_bDisable = false;
			}
			catch
			{
				// Disposes whatever InitializeComponent already built before the exception
				// propagates.
				base.Dispose(true);
				throw;
			}
        }

		//Clean up any resources being used.
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose( [MarshalAs(UnmanagedType.U1)] bool disposing )
		{
			// The finally block makes base.Dispose(true) run even if releasing the designer
			// container throws.
			if ( disposing == true )
			{
				try
				{
					ReleaseComponents();
					return;
				}
				finally
				{
					base.Dispose( true );
				}
			}
			base.Dispose( false );
			return ;
		}
		private void ReleaseComponents()
		{
			// The container owns the BindingSource and the ImageList, which were created with it
			// in InitializeComponent.
			IContainer container = this.components;
			if ( container != null )
			{
				container.Dispose();
				return;
			}
			return ;
		}
	
		//Required method for Designer support - do not modify
		//the contents of this method with the code editor.
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AFRASelectionCtrl));
			this.AFRASelectionDataset = new System.Data.DataSet();
			this.AFRASelectionTbl = new System.Data.DataTable();
			this.Columnreferred = new System.Data.DataColumn();
			this.ColumnSelected = new System.Data.DataColumn();
			this.ColumnSelectionName = new System.Data.DataColumn();
			this.SelectionGrid = new LoadingCategoryGridView();
			this.GridColumnreferred = new System.Windows.Forms.DataGridViewImageColumn();
			this.GridColumnSelected = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.GridColumnSelectionName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.BindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.imageListRef = new System.Windows.Forms.ImageList(this.components);
			((System.ComponentModel.ISupportInitialize)(this.AFRASelectionDataset)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.AFRASelectionTbl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.SelectionGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
			this.SuspendLayout();
			// 
			// AFRASelectionDataset
			// 
			this.AFRASelectionDataset.DataSetName = "NewDataSet";
			this.AFRASelectionDataset.Tables.AddRange(new System.Data.DataTable[] {
									this.AFRASelectionTbl});
			// 
			// AFRASelectionTbl
			// 
			this.AFRASelectionTbl.Columns.AddRange(new System.Data.DataColumn[] {
									this.Columnreferred,
									this.ColumnSelected,
									this.ColumnSelectionName});
			this.AFRASelectionTbl.TableName = "AFRASelectionTbl";
			// 
			// Columnreferred
			// 
			this.Columnreferred.Caption = "Ref.";
			this.Columnreferred.ColumnName = "Columnreferred";
			this.Columnreferred.DataType = typeof(System.Boolean);
			// 
			// ColumnSelected
			// 
			this.ColumnSelected.Caption = "Select";
			this.ColumnSelected.ColumnName = "ColumnSelected";
			this.ColumnSelected.DataType = typeof(System.Boolean);
			// 
			// ColumnSelectionName
			// 
			this.ColumnSelectionName.Caption = "Selection";
			this.ColumnSelectionName.ColumnName = "ColumnSelectionName";
			// 
			// SelectionGrid
			// 
			this.SelectionGrid.AllowUserToAddRows = false;
			this.SelectionGrid.AllowUserToDeleteRows = false;
			this.SelectionGrid.AllowUserToResizeRows = false;
			this.SelectionGrid.AutoGenerateColumns = false;
			this.SelectionGrid.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
			this.SelectionGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.SelectionGrid.ColumnHeadersVisible = false;
			this.SelectionGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
									this.GridColumnreferred,
									this.GridColumnSelected,
									this.GridColumnSelectionName});
			this.SelectionGrid.ColumnsLayout = "40|40|107";
			this.SelectionGrid.DataSource = this.BindingSource;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.SelectionGrid.DefaultCellStyle = dataGridViewCellStyle1;
			resources.ApplyResources(this.SelectionGrid, "SelectionGrid");
			this.SelectionGrid.MultiSelect = false;
			this.SelectionGrid.Name = "SelectionGrid";
			this.SelectionGrid.ReadOnlyColor = System.Drawing.SystemColors.Control;
			this.SelectionGrid.RowHeadersVisible = false;
			this.SelectionGrid.RowTemplate.Height = 18;
			this.SelectionGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.SelectionGrid.ShowReadOnlyColor = false;
			this.SelectionGrid.VerifyColor = System.Drawing.Color.Red;
			this.SelectionGrid.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.SelectionGrid_CellFormatting);
			// 
			// GridColumnreferred
			// 
			this.GridColumnreferred.DataPropertyName = "Columnreferred";
			resources.ApplyResources(this.GridColumnreferred, "GridColumnreferred");
			this.GridColumnreferred.Name = "GridColumnreferred";
			this.GridColumnreferred.ReadOnly = true;
			this.GridColumnreferred.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			// 
			// GridColumnSelected
			// 
			this.GridColumnSelected.DataPropertyName = "ColumnSelected";
			resources.ApplyResources(this.GridColumnSelected, "GridColumnSelected");
			this.GridColumnSelected.Name = "GridColumnSelected";
			this.GridColumnSelected.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			// 
			// GridColumnSelectionName
			// 
			this.GridColumnSelectionName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.GridColumnSelectionName.DataPropertyName = "ColumnSelectionName";
			resources.ApplyResources(this.GridColumnSelectionName, "GridColumnSelectionName");
			this.GridColumnSelectionName.Name = "GridColumnSelectionName";
			this.GridColumnSelectionName.ReadOnly = true;
			// 
			// BindingSource
			// 
			this.BindingSource.DataMember = "AFRASelectionTbl";
			this.BindingSource.DataSource = this.AFRASelectionDataset;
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
			// AFRASelectionCtrl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.SelectionGrid);
			this.Name = "AFRASelectionCtrl";
			((System.ComponentModel.ISupportInitialize)(this.AFRASelectionDataset)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.AFRASelectionTbl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.SelectionGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
			this.ResumeLayout(false);
		}
		
		public void LoadData(List<AFRASelectionRow> data)
		{
			// Row positions 0, 1 and 2 follow the column order set in InitializeComponent:
			// referred, selected, name. A null list throws on data.Count, and an empty list leaves
			// the grid empty.
			AFRASelectionTbl.Rows.Clear();
			for (int i=0; i<data.Count; ++i)
			{
				DataRow Row = AFRASelectionTbl.NewRow();
				Row[0] = data[i].referred;
				Row[1] = data[i].selected;
				Row[2] = data[i].selectionName;
				AFRASelectionTbl.Rows.Add(Row);
			}
			// AcceptChanges marks the loaded rows as Unchanged, so only later edits show as
			// modifications.
			AFRASelectionTbl.AcceptChanges();
			this.SelectionGrid.Refresh();
		}

		public void SetRef(int row, int col, [MarshalAs(UnmanagedType.U1)] bool bSet)
		{
			// The row is a grid index, and an out-of-range value throws. BeginEdit and EndEdit
			// commit the value to the table column 0, so the bound grid redraws the image.
			DataRowView drv = this.SelectionGrid.Rows[row].DataBoundItem as DataRowView;
			if (drv != null)
			{
				drv.BeginEdit();
				drv[0] = bSet;
				drv.EndEdit();
			}
		}	

		public void SetSelect(int row, int col, [MarshalAs(UnmanagedType.U1)] bool bSet)
		{
			DataRowView drv = this.SelectionGrid.Rows[row].DataBoundItem as DataRowView;
			if (drv != null)
			{
				drv.BeginEdit();
				drv[1] = bSet;
				drv.EndEdit();
			}
		}	

		[return: MarshalAs(UnmanagedType.U1)]
		public bool GetSelect(int row, int col)
		{
			DataRowView drv;
			bool bSelect = false;
			drv = this.SelectionGrid.Rows[row].DataBoundItem as DataRowView;
			if (drv != null)
			{
				// The value is parsed from its text form ("True" or "False"). A DBNull cell gives
				// an empty string, which makes Convert.ToBoolean throw FormatException.
				bSelect = Convert.ToBoolean(drv[1].ToString());
			}
			return bSelect;
		}
  
		public void ShowColumn(int ncol, [MarshalAs(UnmanagedType.U1)] bool bshow)
		{
			if (bshow == true)
				SelectionGrid.Columns[ncol].Visible = true;
			else	
				SelectionGrid.Columns[ncol].Visible = false;

		}

		public int GetRowCount()
		{
			// AllowUserToAddRows is false, so there is no blank new-row entry and this equals the
			// number of loaded rows.
			return SelectionGrid.Rows.Count;
		}

		public string GetCellValue(int nrow, int ncol)
		{
			// Returns the bound value, not the displayed one, so column 0 yields "True" or "False"
			// rather than an image.
			return SelectionGrid.Rows[nrow].Cells[ncol].Value.ToString();
		}

		public void SetDisable([MarshalAs(UnmanagedType.U1)] bool bDisable)
		{
			this.m_bDisable = bDisable;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool GetDisable()
		{
			return m_bDisable;
		}

		private void SelectionGrid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			try
			{
				// Referred rows get image 1, or 3 (grey); other rows get image 0, or 2 (grey).
				// Grey is chosen only when m_bDisable is set and the name matches. Example:
				// disabled, not referred, that name gives image 2.
				if ((e.Value != null &&
					e.ColumnIndex == 0))
				{
					// Set the display image as radio checked image
					DataRowView drv = this.SelectionGrid.Rows[e.RowIndex].DataBoundItem as DataRowView;
					if (drv != null)
					{
						bool bReferred = Convert.ToBoolean(drv[0]);
						string strName = Convert.ToString(drv[2]);
						if (bReferred == true)
						{
							if (this.m_bDisable == true && strName == "Arc Current Correction Factor")
							{
								e.Value = imageListRef.Images[3];
							}
							else
							{
								e.Value = imageListRef.Images[1];
							}
						}
						else
						{
							if (this.m_bDisable == true && strName == "Arc Current Correction Factor")
							{
								e.Value = imageListRef.Images[2];

							}
							else
							{
								e.Value = imageListRef.Images[0];
							}
						}
						// Marks e.Value as final, so the grid does not try to convert it again for
						// the image column.
						e.FormattingApplied = true;
					}
				}
				else if ((e.Value != null &&
					e.ColumnIndex == 1))
				{
					DataRowView drv = this.SelectionGrid.Rows[e.RowIndex].DataBoundItem as DataRowView;
					if (drv != null)
					{
						string strName = Convert.ToString(drv[2]);
						if (this.m_bDisable == true && strName == "Arc Current Correction Factor")
						{
							// Only the colour changes here; the checkbox still accepts clicks.
							e.CellStyle.BackColor = Color.LightGray;
							e.CellStyle.SelectionBackColor = Color.LightGray;
						}
						e.FormattingApplied = true;
					}
				}
			}
			catch (Exception Exp)
			{
				// A failure while formatting is swallowed, and that cell keeps its default
				// formatting.
				Exp.Message.ToString();
			}
        }
	}
#pragma warning restore 1591
}
