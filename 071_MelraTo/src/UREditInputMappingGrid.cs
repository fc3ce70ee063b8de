/*
 * Shows a four-column table of source id, type, label and setting in a grid bound to an in-memory
 * DataSet, where only the setting column is an editable combo box. The constructor builds the
 * columns through InitializeComponent and then subscribes the grid's event handlers. AddRow writes
 * a new table row by column position, adds its setting to the combo box list so the cell can show
 * it, and selects the new row. While the user edits, EditingControlShowing turns the setting combo
 * box into a typeable drop-down. CellValidating then adds any typed value that is not yet in the
 * list, so the grid accepts free text.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MelraTo;

namespace MelraTo
{
	/// <summary>
	/// Input mapping grid setting control for the SetPointTripElement, SetPointAlarmElement, SetPointOtherElement
	/// and GDiscrepancyInputElement.Does validation on lost of focus and cell exits. 
	/// </summary>
	public class UREditInputMappingGrid : MelraTo.UREditBaseControl
	{
		#region Private Fields
		/// <summary>
		/// The four table columns, in this order in m_Tbl; AddRow fills them by position 0 to 3.
		/// </summary>
		private System.Data.DataColumn ColumnSourceId;
		private System.Data.DataColumn ColumnType;
		private System.Data.DataColumn ColumnLabel;
		private System.Data.DataColumn ColumnSetting;
		/// <summary>
		/// Grid columns bound to the table columns through DataPropertyName; InitializeComponent
		/// makes the three text columns read-only.
		/// </summary>
		private MelraTo.ExDataGridViewTextBoxColumn columnSourceIdDataGridViewTextBoxColumn;
		private MelraTo.ExDataGridViewTextBoxColumn columnTypeDataGridViewTextBoxColumn;
		private MelraTo.ExDataGridViewTextBoxColumn columnLabelDataGridViewTextBoxColumn;
		/// <summary>
		/// Its Items list only grows, through AddRow and CellValidating, and is never cleared here.
		/// </summary>
		private MelraTo.ExDataGridViewComboBoxColumn columnSettingDataGridViewComboBoxColumn;
		private System.ComponentModel.Container components;
		#endregion Private Fields

		#region Public event handlers
		/// <summary>
		/// Does input validation
		/// </summary>
		/// <param name="sender">object initiated this event</param>
		/// <param name="e">Miscellaneous data of the event being processed</param>
		public void m_GridControl_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
			// validate comboBox column
			if(e.ColumnIndex == columnSettingDataGridViewComboBoxColumn.DisplayIndex)
				if(!columnSettingDataGridViewComboBoxColumn.Items.Contains(e.FormattedValue))
					// in case of entering non predefined string, add it into the combobpx
					columnSettingDataGridViewComboBoxColumn.Items.Add(e.FormattedValue);
		}
		/// <summary>
		/// Hadles Editing control showing events
		/// </summary>
		/// <param name="sender">object initiated this event</param>
		/// <param name="e">Miscellaneous data of the event being processed</param>
		public void m_GridControl_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
		{		
			// need to change the combobox stype/behavior in order to set a new element in the list
			// programmatically change comboBox from a drop-down list to a drop-down.

			Point pos = m_GridControl.CurrentCellAddress;
			// CurrentCellAddress.X is the current cell's column index, compared here with the
			// setting column's DisplayIndex.
			if(pos.X == columnSettingDataGridViewComboBoxColumn.DisplayIndex)
			{
				// With the drop-down style, the user can type a value that is not in Items, and
				// CellValidating then adds that value to the list.
				ComboBox cb = (ComboBox)e.Control;
				if (cb != null)
					cb.DropDownStyle = ComboBoxStyle.DropDown;
			}
		}
		#endregion Public event handlers

		#region Construction and Destroying
		/// <summary>
		/// Class constructor
		/// </summary>
		public UREditInputMappingGrid()
		{
			// Set only after every step has succeeded, so the finally block can tell whether
			// construction threw; the exception still propagates.
			bool initialized = false;
			try
			{
				// This call is required by the Windows.Forms Designer.
				InitializeComponent();

				// Hendle events
				m_GridControl.DataError += new DataGridViewDataErrorEventHandler(m_GridControl_DataError);
				m_GridControl.CurrentCellDirtyStateChanged += new EventHandler(m_GridControl_CurrentCellDirtyStateChanged);
				// Together with EditingControlShowing, this lets the setting column accept typed
				// text by adding the text to Items before the cell commits.
				m_GridControl.CellValidating += new DataGridViewCellValidatingEventHandler(m_GridControl_CellValidating);
				m_GridControl.EditingControlShowing +=new DataGridViewEditingControlShowingEventHandler(m_GridControl_EditingControlShowing);

				initialized = true;
			}
			finally
			{
				// On failure, releases the partly built control before the exception leaves the
				// constructor.
				if (!initialized)
					base.Dispose(true);
			}
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose( bool disposing )
		{
			// On the disposing path, components are released first, and the finally block makes
			// sure base.Dispose still runs if that throws.
			if( disposing )
			{
				try
				{
					if(components != null)
						components.Dispose();
				}

				finally
				{
					base.Dispose(disposing);
				}
			}
			else
				base.Dispose(disposing);

		}
		#endregion Construction and Destroying

		#region Overrideable methods
		/// <summary>
		/// Creates and initializes the new line in the grid control and returns 
		/// onject index 
		/// </summary>
		/// <param name="SourceId">Source id</param>
		/// <param name="Type">Type of the protective element</param>
		/// <param name="Label">Element label</param>
		/// <param name="Setting">Information about value that are grezzed from element settings</param>
		/// <returns>Index of the new row in the table, or -1 if it was not found</returns>
		public int AddRow(string SourceId, string Type, string Label, string Setting)
		{
			// get the new row
			System.Data.DataRow row = this.m_Tbl.NewRow();
			// set the row source id
			row[0] = SourceId;
			// The indexes follow the column order given to m_Tbl in InitializeComponent: 1 Type, 2
			// Label, 3 Setting. Reordering that AddRange would put the values in the wrong
			// columns.
			row[1] = Type;
			row[2] = Label;
			row[3] = Setting;
			// the combobox shows only values from its list, so add the setting if it is not there
			if(Setting != null && !columnSettingDataGridViewComboBoxColumn.Items.Contains(Setting))
				columnSettingDataGridViewComboBoxColumn.Items.Add(Setting);
			// add it to the table
			m_Tbl.Rows.Add(row);
			// get the index of the new row
			int index = this.m_Tbl.Rows.IndexOf(row);
			// set the row active
			m_GridControl.ClearSelection();
			// IndexOf gives the position of the row just added; for example, a third row gives 2.
			// The grid row at the same position is selected, which matches while the grid shows
			// rows in table order.
			if(index >= 0)
				m_GridControl.Rows[index].Selected = true;
			// The source id, type, label and setting are all stored in the new row.
			return index;
		}
		#endregion Overrideable methods

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			this.m_GridControl = new MelraTo.LoadingCategoryGridView();
			this.columnSourceIdDataGridViewTextBoxColumn = new MelraTo.ExDataGridViewTextBoxColumn();
			this.columnTypeDataGridViewTextBoxColumn = new MelraTo.ExDataGridViewTextBoxColumn();
			this.columnLabelDataGridViewTextBoxColumn = new MelraTo.ExDataGridViewTextBoxColumn();
			this.columnSettingDataGridViewComboBoxColumn = new MelraTo.ExDataGridViewComboBoxColumn();
			this.m_DataSet = new System.Data.DataSet();
			this.m_Tbl = new System.Data.DataTable();
			this.ColumnSourceId = new System.Data.DataColumn();
			this.ColumnType = new System.Data.DataColumn();
			this.ColumnLabel = new System.Data.DataColumn();
			this.ColumnSetting = new System.Data.DataColumn();
			((System.ComponentModel.ISupportInitialize)(this.m_GridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_DataSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_Tbl)).BeginInit();
			this.SuspendLayout();
			// 
			// m_GridControl
			// 
            this.m_GridControl.AccessLevel = 1; // view only
			this.m_GridControl.AllowUserToAddRows = false;
			this.m_GridControl.AllowUserToDeleteRows = false;
			this.m_GridControl.AutoGenerateColumns = false;
			dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle1.BackColor = SystemColors.Control;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
			this.m_GridControl.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.m_GridControl.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
																								   this.columnSourceIdDataGridViewTextBoxColumn,
																								   this.columnTypeDataGridViewTextBoxColumn,
																								   this.columnLabelDataGridViewTextBoxColumn,
																								   this.columnSettingDataGridViewComboBoxColumn});
			this.m_GridControl.ColumnsLayout = "100|100|100|200";
			this.m_GridControl.DataMember = "Table";
			this.m_GridControl.DataSource = this.m_DataSet;
			this.m_GridControl.DisplayChangedData = false;
			this.m_GridControl.DoubleLineColumn = -1;
			this.m_GridControl.EditMode = DataGridViewEditMode.EditOnEnter;
			this.m_GridControl.IsBaseRevision = true;
			this.m_GridControl.Location = new System.Drawing.Point(0, 0);
			this.m_GridControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_GridControl.MultiSelect = false;
			this.m_GridControl.Name = "m_GridControl";
			this.m_GridControl.ReadOnlyColor = System.Drawing.SystemColors.Control;
			this.m_GridControl.ShowRowNo = true;
			this.m_GridControl.Size = new System.Drawing.Size(430, 175);
			this.m_GridControl.TabIndex = 1;
			this.m_GridControl.VerifyColor = System.Drawing.Color.Red;
			// 
			// columnSourceIdDataGridViewTextBoxColumn
			// 
			this.columnSourceIdDataGridViewTextBoxColumn.AllowNegative = false;
			this.columnSourceIdDataGridViewTextBoxColumn.AllowText = true;
			this.columnSourceIdDataGridViewTextBoxColumn.DataPropertyName = "ColumnSourceId";
			this.columnSourceIdDataGridViewTextBoxColumn.DecLen = 2;
			dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.columnSourceIdDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle2;
			this.columnSourceIdDataGridViewTextBoxColumn.DefaultHeaderCellType = typeof(MelraTo.ExDataGridViewColumnHeaderCell);
			this.columnSourceIdDataGridViewTextBoxColumn.HeaderText = "Source ID";
			this.columnSourceIdDataGridViewTextBoxColumn.IntegerOnly = false;
			this.columnSourceIdDataGridViewTextBoxColumn.MaxValue = (float)999.99;
			this.columnSourceIdDataGridViewTextBoxColumn.MinValue = (float)0;
			this.columnSourceIdDataGridViewTextBoxColumn.MumericalGroup = false;
			this.columnSourceIdDataGridViewTextBoxColumn.Name = "columnSourceIdDataGridViewTextBoxColumn";
			this.columnSourceIdDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// columnTypeDataGridViewTextBoxColumn
			// 
			this.columnTypeDataGridViewTextBoxColumn.AllowNegative = false;
			this.columnTypeDataGridViewTextBoxColumn.AllowText = true;
			this.columnTypeDataGridViewTextBoxColumn.DataPropertyName = "ColumnType";
			this.columnTypeDataGridViewTextBoxColumn.DecLen = 2;
			dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.columnTypeDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle3;
			this.columnTypeDataGridViewTextBoxColumn.DefaultHeaderCellType = typeof(MelraTo.ExDataGridViewColumnHeaderCell);
			this.columnTypeDataGridViewTextBoxColumn.HeaderText = "Type";
			this.columnTypeDataGridViewTextBoxColumn.IntegerOnly = false;
			this.columnTypeDataGridViewTextBoxColumn.MaxValue = (float)999.99;
			this.columnTypeDataGridViewTextBoxColumn.MinValue = (float)0;
			this.columnTypeDataGridViewTextBoxColumn.MumericalGroup = false;
			this.columnTypeDataGridViewTextBoxColumn.Name = "columnTypeDataGridViewTextBoxColumn";
			this.columnTypeDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// columnLabelDataGridViewTextBoxColumn
			// 
			this.columnLabelDataGridViewTextBoxColumn.AllowNegative = false;
			this.columnLabelDataGridViewTextBoxColumn.AllowText = true;
			this.columnLabelDataGridViewTextBoxColumn.DataPropertyName = "ColumnLabel";
			this.columnLabelDataGridViewTextBoxColumn.DecLen = 2;
			dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.columnLabelDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle4;
			this.columnLabelDataGridViewTextBoxColumn.DefaultHeaderCellType = typeof(MelraTo.ExDataGridViewColumnHeaderCell);
			this.columnLabelDataGridViewTextBoxColumn.HeaderText = "Label";
			this.columnLabelDataGridViewTextBoxColumn.IntegerOnly = false;
			this.columnLabelDataGridViewTextBoxColumn.MaxValue = (float)999.99;
			this.columnLabelDataGridViewTextBoxColumn.MinValue = (float)0;
			this.columnLabelDataGridViewTextBoxColumn.MumericalGroup = false;
			this.columnLabelDataGridViewTextBoxColumn.Name = "columnLabelDataGridViewTextBoxColumn";
			this.columnLabelDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// columnSettingDataGridViewComboBoxColumn
			// 
			this.columnSettingDataGridViewComboBoxColumn.DataPropertyName = "ColumnSetting";
			dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.columnSettingDataGridViewComboBoxColumn.DefaultCellStyle = dataGridViewCellStyle5;
			this.columnSettingDataGridViewComboBoxColumn.DefaultHeaderCellType = typeof(MelraTo.ExDataGridViewColumnHeaderCell);
			this.columnSettingDataGridViewComboBoxColumn.HeaderText = "Setting";
			this.columnSettingDataGridViewComboBoxColumn.Name = "columnSettingDataGridViewComboBoxColumn";
			this.columnSettingDataGridViewComboBoxColumn.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
			// 
			// m_DataSet
			// 
			this.m_DataSet.DataSetName = "NewDataSet";
			this.m_DataSet.Tables.AddRange(new System.Data.DataTable[] {
																		   this.m_Tbl});
			// 
			// m_Tbl
			// 
			this.m_Tbl.Columns.AddRange(new System.Data.DataColumn[] {
																		 this.ColumnSourceId,
																		 this.ColumnType,
																		 this.ColumnLabel,
																		 this.ColumnSetting});
			this.m_Tbl.TableName = "Table";
			// 
			// ColumnSourceId
			// 
			this.ColumnSourceId.Caption = "Source ID";
			this.ColumnSourceId.ColumnName = "ColumnSourceId";
			// 
			// ColumnType
			// 
			this.ColumnType.Caption = "Type";
			this.ColumnType.ColumnName = "ColumnType";
			// 
			// ColumnLabel
			// 
			this.ColumnLabel.Caption = "Label";
			this.ColumnLabel.ColumnName = "ColumnLabel";
			// 
			// ColumnSetting
			// 
			this.ColumnSetting.Caption = "Setting";
			this.ColumnSetting.ColumnName = "ColumnSetting";
			// 
			// UREditInputMappingGrid
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.m_GridControl);
			this.Name = "UREditInputMappingGrid";
			this.Size = new System.Drawing.Size(456, 183);
			((System.ComponentModel.ISupportInitialize)(this.m_GridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_DataSet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_Tbl)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion Component Designer generated code
	}
}
