/*
 * Shows voltage stability bus entries in an editable grid inside a user control.
 * InitializeComponent, run by the constructor, builds a one-table DataSet, binds the grid to it
 * through a BindingSource, and maps each grid column to a table column by name. SetData must run
 * after that: it refills the table from a collection and keeps its own list of the same entries.
 * Only the Study and Load Variation check boxes are editable.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

namespace MelraTo
{
	/// <summary>
	/// Summary description for VoltageStabilityPVQVGrid.
	/// </summary>
	public class VoltageStabilityPVQVGrid : System.Windows.Forms.UserControl
	{
		private LoadingCategoryGridView VSPVQVGrid;
		private System.Windows.Forms.DataGridViewCheckBoxColumn VSPVQVGridColumn_Study;
		private System.Windows.Forms.DataGridViewCheckBoxColumn VSPVQVGridColumn_LoadVariation;
		private DataGridViewAutoFilterTextBoxColumn VSPVQVGridColumn_BusID;
		private DataGridViewAutoFilterTextBoxColumn VSPVQVGridColumn_Type;
		private DataGridViewAutoFilterTextBoxColumn VSPVQVGridColumn_kV;
		private DataGridViewAutoFilterTextBoxColumn VSPVQVGridColumn_Zone;
		private DataGridViewAutoFilterTextBoxColumn VSPVQVGridColumn_Area;
		private DataGridViewAutoFilterTextBoxColumn VSPVQVGridColumn_Region;
		/// <summary>
		/// Filled by SetData with each entry it loads, in row order, and replaced by a new
		/// collection on every call.
		/// </summary>
		private VoltageStabilityDataCollection VSData;
		private System.Data.DataSet VSDataSet;
		private System.Data.DataTable VSGrdTbl;
		private System.Windows.Forms.BindingSource GridBindingSource;
		private System.Data.DataColumn VSTblColumnStudy;
		private System.Data.DataColumn VSTblColumnLoadVariation;
		private System.Data.DataColumn VSTblColumnBusID;
		private System.Data.DataColumn VSTblColumnType;
		private System.Data.DataColumn VSTblColumnkV;
		private System.Data.DataColumn VSTblColumnZone;
		private System.Data.DataColumn VSTblColumnArea;
		private System.Data.DataColumn VSTblColumnRegion;
		private bool m_dataChange = false;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public VoltageStabilityPVQVGrid()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		
	
		}

		/// <summary>
		/// Used to set data to grid
		/// </summary>
		/// <param name="vsList"></param>
		public void SetData(VoltageStabilityDataCollection vsList)
		{
			// Any exception is swallowed, including a null vsList, which leaves the table cleared
			// and empty.
			try
			{
				VSGrdTbl.Rows.Clear();

				VSData = null;
				VSData = new VoltageStabilityDataCollection();

				for (int i = 0; i < vsList.Count; i++)
				{
					DataRow Row = VSGrdTbl.NewRow();

					// Indexes 0 to 7 follow the order the table columns were added, from Study to
					// Region.
					Row[0] = vsList[i].Study;
					Row[1] = vsList[i].LoadVariation;
					Row[2] = vsList[i].ID;
					Row[3] = vsList[i].Type;
					Row[4] = vsList[i].BasekV;
					Row[5] = vsList[i].Zone;
					Row[6] = vsList[i].Area;
					Row[7] = vsList[i].Region;

					VSGrdTbl.Rows.Add(Row);
					VSData.Add(vsList[i]);

				}

				// Marks the loaded rows as Unchanged, so only later user edits count as pending
				// row changes.
				VSGrdTbl.AcceptChanges();

				VSPVQVGrid.Refresh();
			}
			catch (System.Exception) { }
		}

        protected override void Dispose(bool disposing)
		{
			if (disposing)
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
					// Sits in finally so base disposal still runs if disposing components throws.
					base.Dispose(disposing);
				}
			}
			else
			{
				base.Dispose(disposing);
			}
		}
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_dataChange = false;

			try
			{
				this.components = new System.ComponentModel.Container();
				System.Windows.Forms.DataGridViewCellStyle VSPVQVGridStyle = new System.Windows.Forms.DataGridViewCellStyle();

				this.GridBindingSource = new System.Windows.Forms.BindingSource(this.components);
				this.VSDataSet = new System.Data.DataSet();
				this.VSGrdTbl = new System.Data.DataTable();
				this.VSTblColumnStudy = new System.Data.DataColumn();
				this.VSTblColumnLoadVariation = new System.Data.DataColumn();
				this.VSTblColumnBusID = new System.Data.DataColumn();
				this.VSTblColumnType = new System.Data.DataColumn();
				this.VSTblColumnkV = new System.Data.DataColumn();
				this.VSTblColumnZone = new System.Data.DataColumn();
				this.VSTblColumnArea = new System.Data.DataColumn();
				this.VSTblColumnRegion = new System.Data.DataColumn();
				((System.ComponentModel.ISupportInitialize)(this.GridBindingSource)).BeginInit();
				((System.ComponentModel.ISupportInitialize)(this.VSDataSet)).BeginInit();
				((System.ComponentModel.ISupportInitialize)(this.VSGrdTbl)).BeginInit();
				this.SuspendLayout();

				this.GridBindingSource.DataMember = "VSGrdTbl";
				this.GridBindingSource.DataSource = this.VSDataSet;
				this.GridBindingSource.Filter = "";

				this.VSDataSet.DataSetName = "NewDataSet";
				this.VSDataSet.Tables.AddRange(new System.Data.DataTable[] {this.VSGrdTbl});
                this.VSGrdTbl.Columns.AddRange(new System.Data.DataColumn[] { this.VSTblColumnStudy, this.VSTblColumnLoadVariation, this.VSTblColumnBusID, this.VSTblColumnType, this.VSTblColumnkV, this.VSTblColumnZone, this.VSTblColumnArea, this.VSTblColumnRegion });
				this.VSGrdTbl.TableName = "VSGrdTbl";
				
				this.VSTblColumnStudy.Caption = "";
				this.VSTblColumnStudy.ColumnName = "VSTblColumnStudy";
				this.VSTblColumnStudy.DataType = typeof(bool);
				this.VSTblColumnLoadVariation.Caption = "";
				this.VSTblColumnLoadVariation.ColumnName = "VSTblColumnLoadVariation";
				this.VSTblColumnLoadVariation.DataType = typeof(bool);
				this.VSTblColumnBusID.Caption = "BusID";
				this.VSTblColumnBusID.ColumnName = "VSTblColumnBusID";
				this.VSTblColumnType.Caption = "Type";
				this.VSTblColumnType.ColumnName = "VSTblColumnType";
				this.VSTblColumnkV.Caption = "kV";
				this.VSTblColumnkV.ColumnName = "VSTblColumnkV";
				this.VSTblColumnZone.Caption = "Zone";
				this.VSTblColumnZone.ColumnName = "VSTblColumnZone";
				this.VSTblColumnArea.Caption = "Area";
				this.VSTblColumnArea.ColumnName = "VSTblColumnArea";
				this.VSTblColumnRegion.Caption = "Region";
				this.VSTblColumnRegion.ColumnName = "VSTblColumnRegion";

                this.VSPVQVGrid = new LoadingCategoryGridView();
				this.VSPVQVGridColumn_Study = new System.Windows.Forms.DataGridViewCheckBoxColumn();
				this.VSPVQVGridColumn_LoadVariation = new System.Windows.Forms.DataGridViewCheckBoxColumn();
				this.VSPVQVGridColumn_BusID =new DataGridViewAutoFilterTextBoxColumn();
				this.VSPVQVGridColumn_Type = new DataGridViewAutoFilterTextBoxColumn();
				this.VSPVQVGridColumn_kV = new DataGridViewAutoFilterTextBoxColumn();
				this.VSPVQVGridColumn_Zone = new DataGridViewAutoFilterTextBoxColumn();
				this.VSPVQVGridColumn_Area = new DataGridViewAutoFilterTextBoxColumn();
				this.VSPVQVGridColumn_Region = new DataGridViewAutoFilterTextBoxColumn();
				((System.ComponentModel.ISupportInitialize)(this.VSPVQVGrid)).BeginInit();

				VSPVQVGridStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                VSPVQVGridStyle.BackColor = System.Drawing.SystemColors.Control;
                VSPVQVGridStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
                VSPVQVGridStyle.ForeColor = System.Drawing.SystemColors.WindowText;
                VSPVQVGridStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
                VSPVQVGridStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
                VSPVQVGridStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
				
				this.VSPVQVGrid.AccessLevel = 2; // data edit (read-write)
				this.VSPVQVGrid.ColumnHeadersDefaultCellStyle = VSPVQVGridStyle;
				this.VSPVQVGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
				this.VSPVQVGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.VSPVQVGridColumn_Study, this.VSPVQVGridColumn_LoadVariation, this.VSPVQVGridColumn_BusID, this.VSPVQVGridColumn_Type, this.VSPVQVGridColumn_kV, this.VSPVQVGridColumn_Zone, this.VSPVQVGridColumn_Area , this.VSPVQVGridColumn_Region });
				this.VSPVQVGrid.DisplayChangedData = false;
                this.VSPVQVGrid.Dock = System.Windows.Forms.DockStyle.Fill;
				this.VSPVQVGrid.IsBaseRevision = true;
				this.VSPVQVGrid.Location = new System.Drawing.Point(0, 0);
				this.VSPVQVGrid.Name = "VSPVQVGrid";
				this.VSPVQVGrid.ReadOnlyColor = System.Drawing.SystemColors.Control;
				this.VSPVQVGrid.RowHeadersVisible = false;
				this.VSPVQVGrid.ShowRowNo = true;
				this.VSPVQVGrid.Size = new System.Drawing.Size(665, 242);
				this.VSPVQVGrid.TabIndex = 0;
				this.VSPVQVGrid.VerifyColor = System.Drawing.Color.Red;

				this.VSPVQVGrid.DataSource = this.GridBindingSource;
				
				this.VSPVQVGrid.AllowUserToAddRows = false;
				this.VSPVQVGrid.AllowUserToDeleteRows = false;
				this.VSPVQVGrid.AutoGenerateColumns = false;

				this.VSPVQVGridColumn_Study.HeaderText = "Study";
				this.VSPVQVGridColumn_Study.Name = "VSPVQVGridColumn_Study";
				this.VSPVQVGridColumn_Study.DataPropertyName = "VSTblColumnStudy";
				this.VSPVQVGridColumn_Study.ValueType = System.Type.GetType("System.Boolean");
				this.VSPVQVGridColumn_Study.Width = 80;
				this.VSPVQVGridColumn_Study.ReadOnly = false;
				
				this.VSPVQVGridColumn_LoadVariation.HeaderText = "Load Variation";
				this.VSPVQVGridColumn_LoadVariation.Name = "VSPVQVGridColumn_LoadVariation";
				this.VSPVQVGridColumn_LoadVariation.DataPropertyName = "VSTblColumnLoadVariation";
				this.VSPVQVGridColumn_LoadVariation.ValueType = System.Type.GetType("System.Boolean");
				this.VSPVQVGridColumn_LoadVariation.ReadOnly = false;

				this.VSPVQVGridColumn_BusID.AllowText = true;
				this.VSPVQVGridColumn_BusID.AllowNegative = false;
				this.VSPVQVGridColumn_BusID.MumericalGroup = false;
				this.VSPVQVGridColumn_BusID.DecLen = 2;
				this.VSPVQVGridColumn_BusID.MinValue = (float)0;
				this.VSPVQVGridColumn_BusID.MaxValue = (float)999.99;
				this.VSPVQVGridColumn_BusID.IntegerOnly = false;
				
				this.VSPVQVGridColumn_BusID.HeaderText = "Bus ID";
				this.VSPVQVGridColumn_BusID.Name = "VSPVQVGridColumn_BusID";
				this.VSPVQVGridColumn_BusID.DataPropertyName = "VSTblColumnBusID";
				this.VSPVQVGridColumn_BusID.Width = 80;
				this.VSPVQVGridColumn_BusID.ReadOnly = true;

				this.VSPVQVGridColumn_Type.AllowText = true;
				this.VSPVQVGridColumn_Type.AllowNegative = false;
				this.VSPVQVGridColumn_Type.MumericalGroup = false;
				this.VSPVQVGridColumn_Type.DecLen = 2;
				this.VSPVQVGridColumn_Type.MinValue = (float)0;
				this.VSPVQVGridColumn_Type.MaxValue = (float)999.99;
				this.VSPVQVGridColumn_Type.IntegerOnly = false;
				
				this.VSPVQVGridColumn_Type.HeaderText = "Type";
				this.VSPVQVGridColumn_Type.Name = "VSPVQVGridColumn_Type";
				this.VSPVQVGridColumn_Type.DataPropertyName = "VSTblColumnType";
				this.VSPVQVGridColumn_Type.Width = 80;
				this.VSPVQVGridColumn_Type.ReadOnly = true;

				this.VSPVQVGridColumn_kV.AllowText = true;
				this.VSPVQVGridColumn_kV.AllowNegative = false;
				this.VSPVQVGridColumn_kV.MumericalGroup = false;
				this.VSPVQVGridColumn_kV.DecLen = 2;
				this.VSPVQVGridColumn_kV.MinValue = (float)0;
				this.VSPVQVGridColumn_kV.MaxValue = (float)999.99;
				this.VSPVQVGridColumn_kV.IntegerOnly = false;
				
				this.VSPVQVGridColumn_kV.HeaderText = "kV";
				this.VSPVQVGridColumn_kV.Name = "VSPVQVGridColumn_kV";
				this.VSPVQVGridColumn_kV.DataPropertyName = "VSTblColumnkV";
				this.VSPVQVGridColumn_kV.Width = 80;
				this.VSPVQVGridColumn_kV.ReadOnly = true;
				
				this.VSPVQVGridColumn_Zone.AllowText = true;
				this.VSPVQVGridColumn_Zone.AllowNegative = false;
				this.VSPVQVGridColumn_Zone.MumericalGroup = false;
				this.VSPVQVGridColumn_Zone.DecLen = 2;
				this.VSPVQVGridColumn_Zone.MinValue = (float)0;
				this.VSPVQVGridColumn_Zone.MaxValue = (float)999.99;
				this.VSPVQVGridColumn_Zone.IntegerOnly = false;
				
				this.VSPVQVGridColumn_Zone.HeaderText = "Zone";
				this.VSPVQVGridColumn_Zone.Name = "VSPVQVGridColumn_Zone";
				this.VSPVQVGridColumn_Zone.DataPropertyName = "VSTblColumnZone";
				this.VSPVQVGridColumn_Zone.Width = 80;
				this.VSPVQVGridColumn_Zone.ReadOnly = true;

				this.VSPVQVGridColumn_Area.AllowText = true;
				this.VSPVQVGridColumn_Area.AllowNegative = false;
				this.VSPVQVGridColumn_Area.MumericalGroup = false;
				this.VSPVQVGridColumn_Area.DecLen = 2;
				this.VSPVQVGridColumn_Area.MinValue = (float)0;
				this.VSPVQVGridColumn_Area.MaxValue = (float)999.99;
				this.VSPVQVGridColumn_Area.IntegerOnly = false;
				
				this.VSPVQVGridColumn_Area.HeaderText = "Area";
				this.VSPVQVGridColumn_Area.Name = "VSPVQVGridColumn_Area";
				this.VSPVQVGridColumn_Area.DataPropertyName = "VSTblColumnArea";
				this.VSPVQVGridColumn_Area.Width = 80;
				this.VSPVQVGridColumn_Area.ReadOnly = true;
				
				this.VSPVQVGridColumn_Region.AllowText = true;
				this.VSPVQVGridColumn_Region.AllowNegative = false;
				this.VSPVQVGridColumn_Region.MumericalGroup = false;
				this.VSPVQVGridColumn_Region.DecLen = 2;
				this.VSPVQVGridColumn_Region.MinValue = (float)0;
				this.VSPVQVGridColumn_Region.MaxValue = (float)999.99;
				this.VSPVQVGridColumn_Region.IntegerOnly = false;
				
				this.VSPVQVGridColumn_Region.HeaderText = "Region";
				this.VSPVQVGridColumn_Region.Name = "VSPVQVGridColumn_Region";
				this.VSPVQVGridColumn_Region.DataPropertyName = "VSTblColumnRegion";
				this.VSPVQVGridColumn_Region.Width = 80;
				this.VSPVQVGridColumn_Region.ReadOnly = true;

				this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.Controls.Add(this.VSPVQVGrid);
                this.Name = "VoltageStabilityPVQVGrid";
                this.Size = new System.Drawing.Size(665, 242);
				
				((System.ComponentModel.ISupportInitialize)(this.VSPVQVGrid)).EndInit();
				((System.ComponentModel.ISupportInitialize)(this.GridBindingSource)).EndInit();
				((System.ComponentModel.ISupportInitialize)(this.VSDataSet)).EndInit();
				((System.ComponentModel.ISupportInitialize)(this.VSGrdTbl)).EndInit();
				this.ResumeLayout(false);
				
			}
			catch (System.Exception) { }
		}
		#endregion
     }
}
