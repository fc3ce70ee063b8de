/*
 * Shows a grid of route display settings (visibility, name, color, line size) and a transparency
 * setting for unchecked routes, and passes edits to a theme handler. Initialize must run first. It
 * builds a master table of 1000 default rows, binds the grid to an empty table with the same
 * columns, and wires grid events, mostly to PageHelper. LoadRouteDataSet writes stored colors and
 * sizes into the master table. SetVisibleRoutes then copies the first rows of that table into the
 * grid's table, taking names and visibility from the layer, and GetRouteDataSet reads the grid
 * rows followed by the remaining master rows. Value changes in the grid or the transparency
 * controls lead to ApplyTheme on the handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Grouping;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Grid.Grouping;
using QuadeVex;

namespace IxteTia
{
    public class PageRoute : UserControl
    {
        /// <summary>
        /// Set by Initialize. The Enter, ValueChanged and RecordValueChanged handlers use it
        /// without a null check, so they rely on Initialize having run.
        /// </summary>
        private IThemeHandler m_themeHandler = null;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBoxRouteOption;
        private System.Windows.Forms.NumericUpDown numericRouteTransparency;
        private System.Windows.Forms.TrackBar trackBarRouteTransparency;
        private Syncfusion.Windows.Forms.Grid.Grouping.GridGroupingControl gridGroupingRoute;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;

        /// <summary>
        /// Master table with one row per route slot. The grid shows a separate table filled from
        /// its first rows by SetVisibleRoutes, so edits made in the grid land in that table, not
        /// here.
        /// </summary>
        private DataTable m_dtRouteAllData = new DataTable();

		#region Constructor
		public PageRoute()
        {
            InitializeComponent();
        }
		#endregion

		#region Initializer
		public void Initialize( IThemeHandler themeHandler )
        {
            m_themeHandler = themeHandler;

			//-------------------------------
			// Route Color Setting
			PageHelper.AddColumn(m_dtRouteAllData, "Show", typeof(bool));
			// AddRouteItem fills cells by position 0 to 4, so Show, Route Name, Color, Size and
			// Route ID must keep the order they are added in here.
			PageHelper.AddColumn(m_dtRouteAllData, "Route Name", typeof(string));
			PageHelper.AddColumn(m_dtRouteAllData, "Color", typeof(System.Drawing.Color));
			PageHelper.AddColumn(m_dtRouteAllData, "Size", typeof(float));
			PageHelper.AddColumn(m_dtRouteAllData, "Route ID", typeof(int));
			PageHelper.AddColumn(m_dtRouteAllData, "Dirty", typeof(bool));

			DataTable dtData = new DataTable();
			// Clone copies the columns but no rows, so the grid stays empty until SetVisibleRoutes
			// fills it.
			dtData = m_dtRouteAllData.Clone();

			// Fixed number of route slots; LoadRouteDataSet and SetVisibleRoutes never touch more
			// rows than this.
			const int nNumRow = 1000;

			for (int i = 0; i < nNumRow; i++)
			{
				// Names are one-based while IDs are zero-based; for example, i = 0 gives "Route 1"
				// with ID 0.
				AddRouteItem(m_dtRouteAllData, string.Format("Route {0}", i + 1), i);
			}

			gridGroupingRoute.DataSource = dtData;

			// The Size cell is an editable combo whose choices come from PageHelper.m_aryLineSize,
			// so a typed value outside that list can also be entered.
			gridGroupingRoute.TableDescriptor.Columns["Size"].Appearance.AnyRecordFieldCell.CellType = GridCellTypeName.ComboBox;
			((GridStyleInfo)(gridGroupingRoute.TableDescriptor.Columns["Size"].Appearance.AnyRecordFieldCell)).DropDownStyle = GridDropDownStyle.Editable;
			((GridStyleInfo)(gridGroupingRoute.TableDescriptor.Columns["Size"].Appearance.AnyRecordFieldCell)).AutoCompleteInEditMode = GridComboSelectionOptions.Both;
			((GridStyleInfo)(gridGroupingRoute.TableDescriptor.Columns["Size"].Appearance.AnyRecordFieldCell)).DataSource = PageHelper.m_aryLineSize;
			((GridStyleInfo)(gridGroupingRoute.TableDescriptor.Columns["Size"].Appearance.AnyRecordFieldCell)).HorizontalAlignment = GridHorizontalAlignment.Center;

			((GridStyleInfo)(gridGroupingRoute.TableDescriptor.Columns["Route Name"].Appearance.AnyRecordFieldCell)).ReadOnly = true;

			// Color cells use a color editor, and the font size of 1 shrinks any text drawn in the
			// narrow cell.
			gridGroupingRoute.TableDescriptor.Columns["Color"].Appearance.AnyRecordFieldCell.CellType = GridCellTypeName.ColorEdit;
			gridGroupingRoute.TableDescriptor.Columns["Color"].Width = 65;
			((GridStyleInfo)(gridGroupingRoute.TableDescriptor.Columns["Color"].Appearance.AnyRecordFieldCell)).HorizontalAlignment = GridHorizontalAlignment.Right;
			((GridStyleInfo)(gridGroupingRoute.TableDescriptor.Columns["Color"].Appearance.AnyRecordFieldCell)).Font.Size = 1.0f;

			((GridStyleInfo)(gridGroupingRoute.TableDescriptor.Columns["Size"].Appearance.AnyRecordFieldCell)).StrictValueType = false;
			((GridStyleInfo)(gridGroupingRoute.TableDescriptor.Columns["Color"].Appearance.AnyRecordFieldCell)).StrictValueType = false;

			// Route ID and Dirty stay in the data but are not shown; Dirty is set by the record
			// change handler.
			gridGroupingRoute.TableDescriptor.VisibleColumns.Remove("Route ID");
			gridGroupingRoute.TableDescriptor.VisibleColumns.Remove("Dirty");

			// Sorting, column dragging, adding and removing rows are all blocked. This keeps grid
			// row i in step with master row i, which GetRouteDataSet relies on when it pairs the
			// two tables by index.
			gridGroupingRoute.TableOptions.AllowDragColumns = false;
			gridGroupingRoute.TableOptions.AllowSortColumns = false;
			gridGroupingRoute.TableDescriptor.AllowNew = false;
			gridGroupingRoute.TableDescriptor.AllowRemove = false;
			gridGroupingRoute.TopLevelGroupOptions.ShowCaption = false;

			gridGroupingRoute.TableOptions.ShowRowHeader = false;
			//Apply transparency as per grid control's backcolor
			gridGroupingRoute.TableControl.SupportsTransparentBackColor = true;

			((GridStyleInfo)(this.gridGroupingRoute.Appearance.AnyCell)).ShowButtons = GridShowButtons.ShowCurrentRow;

			gridGroupingRoute.TableDescriptor.Columns["Route Name"].Width = 280;
			gridGroupingRoute.TableDescriptor.Columns["Size"].Width = 50;

			// The local wrappers pass m_themeHandler to the PageHelper routines that need it, and
			// the other routines are attached directly.
			gridGroupingRoute.TableControlCellClick += new GridTableControlCellClickEventHandler(gridGroupingRoute_TableControlCellClick);
			gridGroupingRoute.QueryCellStyleInfo += new GridTableCellStyleInfoEventHandler(gridVoltageQueryCellStyleInfo);
			gridGroupingRoute.TableControlCheckBoxClick += new GridTableControlCellClickEventHandler(PageHelper.gridVoltageTableControlCheckBoxClick);
			gridGroupingRoute.TableControlCurrentCellKeyPress += new GridTableControlKeyPressEventHandler(gridStandardCurrentCellKeyPress);
			gridGroupingRoute.TableControlCurrentCellCloseDropDown += new GridTableControlPopupClosedEventHandler(PageHelper.gridStandardTableControlCurrentCellCloseDropDown);
			gridGroupingRoute.TableControlCurrentCellShowingDropDown += new GridTableControlCurrentCellShowingDropDownEventHandler(gridTableControlCurrentCellShowingDropDown);
			gridGroupingRoute.RecordValueChanged += new RecordValueChangedEventHandler(gridGroupingRoute_RecordValueChanged);
			gridGroupingRoute.TableControlCurrentCellActivated += new GridTableControlEventHandler(PageHelper.tableControlCurrentCellActivated);
			gridGroupingRoute.TableControlCurrentCellErrorMessage += new GridTableControlCurrentCellErrorMessageEventHandler(PageHelper.TableControlCurrentCellErrorMessage);
			gridGroupingRoute.TableControlResizingColumns += new GridTableControlResizingColumnsEventHandler(PageHelper.gridStandardTableControlResizingColumns);
		}
		#endregion

		#region UpdateReadOnly
		public void UpdateReadOnly()
        {
            // Read-only holds only when a handler is set and it reports its theme as read-only;
            // with no handler the controls stay editable. Only the transparency controls are
            // changed here.
            bool bReadOnly = false;
            if( m_themeHandler != null && m_themeHandler.IsThemeReadOnly() ) {
                bReadOnly = true;
            }

            this.trackBarRouteTransparency.Enabled = !bReadOnly;
            this.numericRouteTransparency.ReadOnly = bReadOnly;
            this.numericRouteTransparency.Enabled = !bReadOnly;
        }
		#endregion

		#region Gird's event handlers
		/// <summary>
		/// Each of these wrappers only adds m_themeHandler as the first argument to the matching
		/// PageHelper routine.
		/// </summary>
		private void gridStandardCurrentCellKeyPress(object sender, GridTableControlKeyPressEventArgs e)
        {
            PageHelper.gridStandardCurrentCellKeyPress( m_themeHandler, sender, e );
        }

        private void gridTableControlCurrentCellShowingDropDown(object sender, GridTableControlCurrentCellShowingDropDownEventArgs e)
        {
            PageHelper.gridTableControlCurrentCellShowingDropDown( m_themeHandler, sender, e );
        }

        private void gridVoltageQueryCellStyleInfo(object sender, GridTableCellStyleInfoEventArgs e)
        {
            PageHelper.gridVoltageQueryCellStyleInfo( m_themeHandler, sender, e );
        }

		private void gridGroupingRoute_TableControlCellClick(object sender, GridTableControlCellClickEventArgs e)
		{
			PageHelper.gridRouteTableControlCellClick(m_themeHandler, sender, e);
		}
		#endregion

		#region controls' event handlers
		/// <summary>
		/// Entering either transparency control calls HandleDefaultTheme before any value is
		/// edited.
		/// </summary>
		private void trackBarRouteTransparency_Enter(object sender, EventArgs e)
        {
            m_themeHandler.HandleDefaultTheme();
        }

        private void numericRouteTransparency_Enter(object sender, EventArgs e)
        {
            m_themeHandler.HandleDefaultTheme();
        }

        private void numericRouteTransparency_ValueChanged(object sender, EventArgs e)
        {
            // The two ValueChanged handlers copy values into each other. WinForms raises
            // ValueChanged only when the value actually differs, so the mirroring stops after one
            // round instead of looping.
            this.trackBarRouteTransparency.Value = (int)this.numericRouteTransparency.Value;

            // ApplyTheme runs only when the handler reports that the change did not come from its
            // own internal update.
            if( !m_themeHandler.InternalChange() ) { // external change
                m_themeHandler.ApplyTheme();
            }
        }

        private void trackBarRouteTransparency_ValueChanged(object sender, EventArgs e)
        {
            this.numericRouteTransparency.Value = this.trackBarRouteTransparency.Value;

            if( !m_themeHandler.InternalChange() ) { // external change
                m_themeHandler.ApplyTheme();
            }
		}
		#endregion

		#region gridGroupingRoute Event Handlers
		private void gridGroupingRoute_RecordValueChanged(object sender, RecordValueChangedEventArgs e)
		{
			Record rcdChanged = e.Record;

			// The fixes and the Dirty flag sit between BeginEdit and EndEdit so they are committed
			// as one edit before the redraw and ApplyTheme.
			rcdChanged.BeginEdit();

			PageHelper.CheckAndFixLineThickness(e.Column, rcdChanged);
			PageHelper.CheckAndFixColor(e.Column, rcdChanged);

			rcdChanged.SetValue("Dirty", true);

			rcdChanged.EndEdit();

			// The sender is cast with as, and the next line assumes it is the grid control.
			GridGroupingControl gridGroupingControl = sender as GridGroupingControl;
			gridGroupingControl.TableControl.Refresh();

			m_themeHandler.ApplyTheme();
		}
		#endregion

		#region Internal functions
		/// <summary>
		/// Builds one default row: shown, aqua, size 1, with Dirty left unset.
		/// </summary>
		private void AddRouteItem(System.Data.DataTable dtTable, string strRouteName, int nRouteId)
		{
			DataRow newRow = dtTable.NewRow();

			newRow[0] = true; // show
			newRow[1] = strRouteName; // route name
			newRow[2] = Color.Aqua;
			newRow[3] = 1;
			newRow[4] = nRouteId;

			dtTable.Rows.Add(newRow);
		}		

		internal void LoadRouteDataSet(List<BELMEREXRouteData> listRouteData, BELMEREXRouteOptionData optionData)
        {
			// Only the master table is filled here. The grid's table is unchanged until
			// SetVisibleRoutes copies rows from it, so that call must follow for loaded values to
			// appear. A null list returns before the transparency controls are set.
			if (listRouteData == null) return;

			DataTable dtTable = m_dtRouteAllData;

			// limit to row count
			int count = System.Math.Min(listRouteData.Count, dtTable.Rows.Count);

			// List entries beyond the 1000 rows are ignored, and rows past the end of the list
			// keep their defaults; for example, 5 entries update rows 0 to 4 only.
			for (int i = 0; i < count; i++)
			{
				DataRow rcdCurrent = dtTable.Rows[i];
				BELMEREXRouteData currentRouteData = listRouteData[i];

				// Only R, G and B are stored, so the resulting color is fully opaque.
				rcdCurrent["Color"] = Color.FromArgb(currentRouteData.R, currentRouteData.G, currentRouteData.B);
				rcdCurrent["Route ID"] = i;
				rcdCurrent["Size"] = currentRouteData.fLineThickness;
			}

			((Control)gridGroupingRoute).Refresh();
			// The float is truncated, so 37.9 becomes 37. Both controls range from 0 to 100, and a
			// value outside that range makes the setter throw. Setting the values raises the
			// ValueChanged handlers, which may call ApplyTheme.
			this.trackBarRouteTransparency.Value = (int)optionData.fUnselectedTransparency;
			this.numericRouteTransparency.Value = (int)optionData.fUnselectedTransparency;
        }

		//Routes visible in layer
		internal void SetVisibleRoutes(List<BELMEREXProjectSpecificRouteInfo> aryRoute)
		{
			int nCurrentLayerRoutes = aryRoute.Count;

			// Capped at the master table size, so 1200 layer routes still give 1000 rows.
			int nVisibleRowCount = System.Math.Min(nCurrentLayerRoutes, m_dtRouteAllData.Rows.Count);

			DataTable dtVisibleRoutes = gridGroupingRoute.DataSource as DataTable;
			// Previous rows are discarded, so grid edits not read by GetRouteDataSet before this
			// call are lost.
			dtVisibleRoutes.Rows.Clear();

			if (nVisibleRowCount > 0)
			{
				for (int i = 0; i < nVisibleRowCount; i++)
				{
					DataRow rowInfo = m_dtRouteAllData.Rows[i];

					DataRow newRow = dtVisibleRoutes.NewRow();

					// Copies every column, including Route ID and Dirty, by position; this works
					// because both tables share one schema.
					for (int j = 0; j < dtVisibleRoutes.Columns.Count; j++)
					{
						newRow[j] = rowInfo[j];
					}

					//Render option data
					BELMEREXProjectSpecificRouteInfo routeInfo = aryRoute[i];

					// Name and visibility come from the layer, not from the master row.
					newRow["Route Name"] = routeInfo.strRouteName;
					newRow["Show"] = routeInfo.bVisible;
					dtVisibleRoutes.Rows.Add(newRow);
				}
			}

			((Control)gridGroupingRoute).Refresh();
		}

		//Form control values and headers to create list for Project wide DisplayOptions
		internal List<BELMEREXRouteData> GetRouteDataSet()
        {
			DataTable[] tableList = new DataTable[]{
				gridGroupingRoute.DataSource as DataTable,
				m_dtRouteAllData
			};

			List<BELMEREXRouteData> listRouteData = new List<BELMEREXRouteData>();			

			int startIndex = 0;
			int groupIndex = 0;

			foreach (DataTable table in tableList)
			{
				// For the second table, the start index equals the first table's row count, which
				// skips master rows already represented by grid rows. For example, 3 grid rows and
				// 1000 master rows yield 3 + 997 = 1000 entries.
				for (int i = startIndex; i < table.Rows.Count; i++)
				{
					DataRow rowItem = table.Rows[i];
					BELMEREXRouteData routeData = new BELMEREXRouteData();

					Color rowColor = (Color)rowItem["Color"];
					
					// Only entries taken from the grid carry the Show flag and the name; entries
					// from the master table leave them at their defaults.
					if (groupIndex == 0)
					{	// from visible routes
						routeData.bActiveHolder = (bool)rowItem["Show"];
						routeData.strNameHolder = (string)rowItem["Route Name"];
					}
					// The ID is the row index within its table. It matches the master index
					// because grid row i was copied from master row i.
					routeData.nRouteID = i;
					routeData.R = rowColor.R;
					routeData.G = rowColor.G;
					routeData.B = rowColor.B;												
					// The unboxing cast requires the Size cell to hold a float value.
					routeData.fLineThickness = (float)rowItem["Size"];

					listRouteData.Add(routeData);
				}

				groupIndex++;
				startIndex = table.Rows.Count;
			}

			return listRouteData;
        }

        internal float RouteTransparency()
        {
            // Returns the numeric box's value, 0 to 100, as a float.
            return (float)((float)this.numericRouteTransparency.Value);
        }
        #endregion

        #region Component Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The track bar is limited to 0 to 100, and the numeric box keeps its default range, which
        /// is also 0 to 100.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxRouteOption = new System.Windows.Forms.GroupBox();
            this.numericRouteTransparency = new System.Windows.Forms.NumericUpDown();
            this.trackBarRouteTransparency = new System.Windows.Forms.TrackBar();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.gridGroupingRoute = new Syncfusion.Windows.Forms.Grid.Grouping.GridGroupingControl();
            this.groupBoxRouteOption.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericRouteTransparency)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarRouteTransparency)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridGroupingRoute)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxRouteOption
            // 
            this.groupBoxRouteOption.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.groupBoxRouteOption.Controls.Add(this.numericRouteTransparency);
            this.groupBoxRouteOption.Controls.Add(this.trackBarRouteTransparency);
            this.groupBoxRouteOption.Controls.Add(this.label4);
            this.groupBoxRouteOption.Controls.Add(this.label2);
            this.groupBoxRouteOption.Location = new System.Drawing.Point(94, 487);
            this.groupBoxRouteOption.Name = "groupBoxRouteOption";
            this.groupBoxRouteOption.Size = new System.Drawing.Size(472, 56);
            this.groupBoxRouteOption.TabIndex = 12;
            this.groupBoxRouteOption.TabStop = false;
            this.groupBoxRouteOption.Text = "Unchecked Route";
            // 
            // numericRouteTransparency
            // 
            this.numericRouteTransparency.Location = new System.Drawing.Point(320, 26);
            this.numericRouteTransparency.Name = "numericRouteTransparency";
            this.numericRouteTransparency.Size = new System.Drawing.Size(72, 20);
            this.numericRouteTransparency.TabIndex = 12;
            this.numericRouteTransparency.ValueChanged += new System.EventHandler(this.numericRouteTransparency_ValueChanged);
            this.numericRouteTransparency.Enter += new System.EventHandler(this.numericRouteTransparency_Enter);
            // 
            // trackBarRouteTransparency
            // 
            this.trackBarRouteTransparency.AutoSize = false;
            this.trackBarRouteTransparency.BackColor = System.Drawing.SystemColors.Window;
            this.trackBarRouteTransparency.Location = new System.Drawing.Point(139, 26);
            this.trackBarRouteTransparency.Maximum = 100;
            this.trackBarRouteTransparency.Name = "trackBarRouteTransparency";
            this.trackBarRouteTransparency.Size = new System.Drawing.Size(173, 27);
            this.trackBarRouteTransparency.TabIndex = 10;
            this.trackBarRouteTransparency.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarRouteTransparency.ValueChanged += new System.EventHandler(this.trackBarRouteTransparency_ValueChanged);
            this.trackBarRouteTransparency.Enter += new System.EventHandler(this.trackBarRouteTransparency_Enter);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(398, 30);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(15, 13);
            this.label4.TabIndex = 13;
            this.label4.Text = "%";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(54, 30);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 13);
            this.label2.TabIndex = 11;
            this.label2.Text = "Transparency";
            // 
            // gridGroupingRoute
            // 
            this.gridGroupingRoute.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.gridGroupingRoute.BackColor = System.Drawing.SystemColors.Window;
            this.gridGroupingRoute.Location = new System.Drawing.Point(96, 20);
            this.gridGroupingRoute.Name = "gridGroupingRoute";
            this.gridGroupingRoute.Size = new System.Drawing.Size(472, 461);
            this.gridGroupingRoute.TabIndex = 11;
            this.gridGroupingRoute.Text = "gridGroupingControl2";
            this.gridGroupingRoute.VersionInfo = "6.303.0.6";
            this.gridGroupingRoute.RecordValueChanged += new Syncfusion.Grouping.RecordValueChangedEventHandler(this.gridGroupingRoute_RecordValueChanged);
            // 
            // PageRoute
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxRouteOption);
            this.Controls.Add(this.gridGroupingRoute);
            this.Name = "PageRoute";
            this.Size = new System.Drawing.Size(663, 548);
            this.groupBoxRouteOption.ResumeLayout(false);
            this.groupBoxRouteOption.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericRouteTransparency)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarRouteTransparency)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridGroupingRoute)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
