/*
 * Hosts an editable grid of voltage bands. Each row holds a Show flag, an upper kV bound, a color,
 * a line size and a hidden Dirty flag, all kept in a DataTable that the grid shows sorted by
 * voltage. Initialize must run first: it builds the table, configures the columns and hooks the
 * grid events, most of which forward to PageHelper together with the theme handler. Edits pass
 * through gridGroupingVoltage_RecordValueChanged, which keeps voltages distinct and in range,
 * marks the row Dirty and reapplies the theme. LoadVoltageDataSet fills the table from a
 * BELMEREXVoltageData list, and GetVoltageDataSet turns it back into one sorted by kV.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

using Syncfusion.Grouping;
using Syncfusion.Windows.Forms.Grid.Grouping;
using Syncfusion.Windows.Forms.Grid;

namespace QuadeVex
{
	public class PageVoltage : System.Windows.Forms.UserControl
	{
        private const float epsilonkV = 0.001f;
        /// <summary>
        /// Null until Initialize runs. UpdateReadOnly checks for null, but the grid handlers and
        /// the button Enter handlers use it directly.
        /// </summary>
        private IThemeHandler m_themeHandler = null;
        private System.Windows.Forms.Button buttonVoltageDelete;
        private System.Windows.Forms.Button buttonVoltageAdd;
        private System.Windows.Forms.Button buttonVoltageUncheckAll;
        private System.Windows.Forms.Button buttonVolategeCheckAll;
        private Syncfusion.Windows.Forms.Grid.Grouping.GridGroupingControl gridGroupingVoltage;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public PageVoltage()
		{
			InitializeComponent();			
		}
		/// <summary>
		/// Builds the page's table and grid setup. Call it once before any other member, because
		/// the handlers, GetMaxKV and the load and export methods all read the DataSource and table
		/// set here.
		/// </summary>
		public void Initialize(IThemeHandler themeHandler)
		{
            m_themeHandler = themeHandler;
           
            #region Voltage datasource
            DataTable dtTable = new DataTable();
            PageHelper.AddColumn(dtTable, "Show", typeof(bool));
            PageHelper.AddColumn(dtTable, "Voltage (<= kV)", typeof(float));
            PageHelper.AddColumn(dtTable, "Color", typeof(Color));
            PageHelper.AddColumn(dtTable, "Size", typeof(float));
            // Marks rows edited in the grid. It is set in gridGroupingVoltage_RecordValueChanged
            // and removed from the visible columns below.
            PageHelper.AddColumn(dtTable, "Dirty", typeof(bool));
            // Ten default bands, each given Show true, Aqua and size 1 by AddVoltageItem.
            AddVoltageItem(dtTable, 0.13f);
            AddVoltageItem(dtTable, 0.28f);
            AddVoltageItem(dtTable, 1.0f);
            AddVoltageItem(dtTable, 5.0f);
            AddVoltageItem(dtTable, 15.0f);
            AddVoltageItem(dtTable, 40.0f);
            AddVoltageItem(dtTable, 70.0f);
            AddVoltageItem(dtTable, 140.0f);
            AddVoltageItem(dtTable, 250.0f);
            AddVoltageItem(dtTable, 9999.0f);
            #endregion

            gridGroupingVoltage.DataSource = dtTable;
            gridGroupingVoltage.TableDescriptor.VisibleColumns.Remove("Dirty");
            // Size is edited through an exclusive combo box, so its values are limited to the
            // choices in PageHelper.m_aryLineSize.
            gridGroupingVoltage.TableDescriptor.Columns["Size"].Appearance.AnyRecordFieldCell.CellType = Syncfusion.Windows.Forms.Grid.GridCellTypeName.ComboBox;
            (gridGroupingVoltage.TableDescriptor.Columns["Size"].Appearance.AnyRecordFieldCell as GridStyleInfo).DropDownStyle = GridDropDownStyle.Exclusive;
            (gridGroupingVoltage.TableDescriptor.Columns["Size"].Appearance.AnyRecordFieldCell as GridStyleInfo).AutoCompleteInEditMode = GridComboSelectionOptions.Both;
            (gridGroupingVoltage.TableDescriptor.Columns["Size"].Appearance.AnyRecordFieldCell as GridStyleInfo).DataSource = PageHelper.m_aryLineSize;
            (gridGroupingVoltage.TableDescriptor.Columns["Size"].Appearance.AnyRecordFieldCell as GridStyleInfo).HorizontalAlignment = GridHorizontalAlignment.Right;
           
            gridGroupingVoltage.TableDescriptor.Columns["Color"].Appearance.AnyRecordFieldCell.CellType = Syncfusion.Windows.Forms.Grid.GridCellTypeName.ColorEdit;
            gridGroupingVoltage.TableDescriptor.Columns["Color"].Width = 65;
            (gridGroupingVoltage.TableDescriptor.Columns["Color"].Appearance.AnyRecordFieldCell as GridStyleInfo).HorizontalAlignment = GridHorizontalAlignment.Center;
            (gridGroupingVoltage.TableDescriptor.Columns["Color"].Appearance.AnyRecordFieldCell as GridStyleInfo).Font.Size = 1.0f;// Allows to show only square

            //Must be the last to re-throw errors
            (gridGroupingVoltage.TableDescriptor.Columns["Size"].Appearance.AnyRecordFieldCell as GridStyleInfo).StrictValueType = false;
            (gridGroupingVoltage.TableDescriptor.Columns["Voltage (<= kV)"].Appearance.AnyRecordFieldCell as GridStyleInfo).StrictValueType = false;
            (gridGroupingVoltage.TableDescriptor.Columns["Voltage (<= kV)"].Appearance.AnyRecordFieldCell as GridStyleInfo).HorizontalAlignment = GridHorizontalAlignment.Right;
            (gridGroupingVoltage.TableDescriptor.Columns["Color"].Appearance.AnyRecordFieldCell as GridStyleInfo).StrictValueType = false;

            // Column dragging and header sorting are turned off, and the grid itself can't add or
            // remove rows. buttonVoltageAdd_Click and buttonVoltageDelete_Click are the only
            // paths, and the latter opens AllowRemove just for its own call.
            gridGroupingVoltage.TableOptions.AllowDragColumns = false;
            gridGroupingVoltage.TableOptions.AllowSortColumns = false;
            gridGroupingVoltage.TableDescriptor.AllowNew = false;
            gridGroupingVoltage.TableDescriptor.AllowRemove = false;

            gridGroupingVoltage.TopLevelGroupOptions.ShowCaption = false;

            gridGroupingVoltage.TableControl.SupportsTransparentBackColor = true;
            (gridGroupingVoltage.Appearance.AnyCell as GridStyleInfo).ShowButtons = GridShowButtons.ShowCurrentCell;

            // Sizes                  
            gridGroupingVoltage.TableDescriptor.Columns["Voltage (<= kV)"].Width = 120;
            gridGroupingVoltage.TableDescriptor.Columns["Size"].Width = 50;

            // Without line thickness the page shows only voltage and color, and the freed width
            // goes to those two columns: Color 65+70=135 and voltage 120+30=150.
            if (!themeHandler.HasLineThickness())
            {
                gridGroupingVoltage.TableDescriptor.Columns["Color"].Width += 70;
                gridGroupingVoltage.TableDescriptor.Columns["Voltage (<= kV)"].Width += 30;
                gridGroupingVoltage.TableDescriptor.VisibleColumns.Remove("Show");
                gridGroupingVoltage.TableDescriptor.VisibleColumns.Remove("Size");
            }

            // Rows are displayed ascending by voltage whatever order they sit in the DataTable, so
            // grid record indices follow voltage, not table row order.
            gridGroupingVoltage.TableDescriptor.SortedColumns.Add("Voltage (<= kV)");

            // Delegates
            gridGroupingVoltage.TableControlCellClick += new GridTableControlCellClickEventHandler(gridGroupingVoltage_TableControlCellClick);
            // Cell styling for this grid is decided per cell by
            // PageHelper.gridVoltageQueryCellStyleInfo.
            gridGroupingVoltage.QueryCellStyleInfo += new GridTableCellStyleInfoEventHandler(gridGroupingVoltage_QueryCellStyleInfo);
            gridGroupingVoltage.TableControlCheckBoxClick += new GridTableControlCellClickEventHandler(gridGroupingVoltage_TableControlCheckBoxClick);

            gridGroupingVoltage.TableControlCurrentCellKeyPress += new GridTableControlKeyPressEventHandler(gridStandardCurrentCellKeyPress);
            gridGroupingVoltage.TableControlCurrentCellCloseDropDown += new GridTableControlPopupClosedEventHandler(PageHelper.gridStandardTableControlCurrentCellCloseDropDown);
            gridGroupingVoltage.TableControlCurrentCellShowingDropDown += new GridTableControlCurrentCellShowingDropDownEventHandler(gridTableControlCurrentCellShowingDropDown);
            gridGroupingVoltage.RecordValueChanged += new RecordValueChangedEventHandler(gridGroupingVoltage_RecordValueChanged);
            gridGroupingVoltage.TableControlResizingColumns += new GridTableControlResizingColumnsEventHandler(PageHelper.gridStandardTableControlResizingColumns);

             // Sets the Add and Delete state for the ten default rows; both end up enabled, since
             // 1 < 10 < 24.
             updateVoltageAddDeleteButtons();
        }
        /// <summary>
        /// Centers the grid horizontally in the tab page and places the four buttons in a row
        /// starting at the grid's left edge. Example: a tab width of 700 and a grid width of 338
        /// give grid x = 350 - 169 = 181; with the designer spacing of 81 the buttons land at 181,
        /// 262, 343 and 424.
        /// </summary>
        public void ParentSizeChanged(TabPage tabPageVoltage)
        {
            int nMiddle = tabPageVoltage.Size.Width / 2;
            int nGridWidth = gridGroupingVoltage.Width;
            int nGridLocationY = gridGroupingVoltage.Location.Y;

            gridGroupingVoltage.Location = new Point(nMiddle - nGridWidth / 2, nGridLocationY);

            // The spacing is read from the two check buttons' current positions before any button
            // moves. Because all four move as a group, the designer spacing of 81 survives every
            // call.
            int nButtonSize = buttonVoltageUncheckAll.Location.X - buttonVolategeCheckAll.Location.X;
            int nGridLocationX = gridGroupingVoltage.Location.X;
            // Buttons keep their own vertical position; only x changes.
            nGridLocationY = buttonVolategeCheckAll.Location.Y;
            buttonVolategeCheckAll.Location = new Point(nGridLocationX, nGridLocationY);
            buttonVoltageUncheckAll.Location = new Point(nGridLocationX + nButtonSize, nGridLocationY);
            buttonVoltageAdd.Location = new Point(nGridLocationX + nButtonSize * 2, nGridLocationY);
            buttonVoltageDelete.Location = new Point(nGridLocationX + nButtonSize * 3, nGridLocationY);
        }
        /// <summary>
        /// Disables Add and Delete when the theme is read-only. It writes the same Enabled flags as
        /// updateVoltageAddDeleteButtons, so whichever of the two ran last decides the buttons'
        /// state.
        /// </summary>
        public void UpdateReadOnly()
        {
            bool bReadOnly = false;
            if (m_themeHandler != null)
            {

                if (m_themeHandler.IsThemeReadOnly())
                {
                    bReadOnly = true;
                }
            } 
            buttonVoltageAdd.Enabled = !bReadOnly;
            buttonVoltageDelete.Enabled = !bReadOnly;
        }
        private void gridStandardCurrentCellKeyPress(object sender, GridTableControlKeyPressEventArgs e)
        {
            PageHelper.gridStandardCurrentCellKeyPress(m_themeHandler, sender, e);
        }
        private void gridTableControlCurrentCellShowingDropDown(object sender, GridTableControlCurrentCellShowingDropDownEventArgs e)
        {
            PageHelper.gridTableControlCurrentCellShowingDropDown(m_themeHandler, sender, e);
        }
        private void gridGroupingVoltage_TableControlCellClick(object sender, Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCellClickEventArgs e)
        {
            PageHelper.gridRouteTableControlCellClick(m_themeHandler, sender, e);
        }
        private void gridGroupingVoltage_QueryCellStyleInfo(object sender, GridTableCellStyleInfoEventArgs e)
        {
            PageHelper.gridVoltageQueryCellStyleInfo(m_themeHandler, sender, e);
        }

        private void gridGroupingVoltage_TableControlCheckBoxClick(object sender, GridTableControlCellClickEventArgs e)
        {
            PageHelper.gridVoltageTableControlCheckBoxClick(sender, e);
        }
        /// <summary>
        /// Focusing any of the four buttons calls HandleDefaultTheme, which needs m_themeHandler to
        /// have been set by Initialize.
        /// </summary>
        private void buttonVolategeCheckAll_Enter(object sender, EventArgs e)
        {
            m_themeHandler.HandleDefaultTheme();
        }

        private void buttonVoltageUncheckAll_Enter(object sender, EventArgs e)
        {
            m_themeHandler.HandleDefaultTheme();
        }

        private void buttonVoltageAdd_Enter(object sender, EventArgs e)
        {
            m_themeHandler.HandleDefaultTheme();
        }

        private void buttonVoltageDelete_Enter(object sender, EventArgs e)
        {
            m_themeHandler.HandleDefaultTheme();
        }
        private void buttonVolategeCheckAll_Click(object sender, EventArgs e)
        {
            voltageCheckUncheckAll(true);
        }
        private void buttonVoltageUncheckAll_Click(object sender, EventArgs e)
        {
            voltageCheckUncheckAll(false);
        }
        /// <summary>
        /// Adds a row 5 kV above the current highest, capped at 9999.004. With the default rows the
        /// highest is 9999, so 10004 is capped to 9999.004.
        /// </summary>
        private void buttonVoltageAdd_Click(object sender, EventArgs e)
        {
            // Insert a new line at the end of the presentation table
            int nCountLast = gridGroupingVoltage.Table.Records.Count;

            float fMax = GetMaxKV();

            fMax = fMax + 5; // Increment for new item
            fMax = Math.Min(fMax, 9999.004f);

            DataTable dtVoltage = gridGroupingVoltage.DataSource as DataTable;
            AddVoltageItem(dtVoltage, fMax);
            gridGroupingVoltage.Refresh();

            // The grid sorts by voltage and the new value is at least as large as every other, so
            // the new row normally appears last, at index nCountLast. It is made current only when
            // exactly one record was added.
            if (nCountLast + 1 == gridGroupingVoltage.Table.Records.Count)
            {
                gridGroupingVoltage.Table.CurrentRecord = gridGroupingVoltage.Table.Records[nCountLast];
            }
            // Re-evaluates the limits; reaching 24 records disables Add.
            updateVoltageAddDeleteButtons();
        }

        /// <summary>
        /// Deletes the current row and moves the selection to the following row, or to the
        /// preceding one when the last row was removed. It does nothing when there is no current
        /// row.
        /// </summary>
        private void buttonVoltageDelete_Click(object sender, EventArgs e)
        {
            Record currentRecord = gridGroupingVoltage.Table.CurrentRecord;
            if (currentRecord == null) return;

            Record nextRecord = currentRecord.GetNextRecord();
            if (nextRecord == null)
            {
                nextRecord = currentRecord.GetPreviousRecord();
            }

            // AllowRemove stays false so the grid itself can't remove rows. It is opened only
            // around this DeleteRecord call and closed again.
            gridGroupingVoltage.TableDescriptor.AllowRemove = true;
            gridGroupingVoltage.Table.DeleteRecord(currentRecord);
            gridGroupingVoltage.TableDescriptor.AllowRemove = false;
            // nextRecord is null only when the deleted row was the sole one, which clears the
            // selection. updateVoltageAddDeleteButtons disables Delete at one record, so this case
            // isn't reached through the enabled button.
            gridGroupingVoltage.Table.CurrentRecord = nextRecord;
            updateVoltageAddDeleteButtons();
        }

        /// <summary>
        /// Runs after any cell edit. A voltage edit is forced to be unique and kept within 0.0015
        /// to 9999.004; every edit then passes PageHelper's thickness and color checks, marks the
        /// row Dirty and reapplies the theme.
        /// </summary>
        private void gridGroupingVoltage_RecordValueChanged(object sender, RecordValueChangedEventArgs e)
        {
            Record selectedRecord = e.Record;
            selectedRecord.BeginEdit();
            GridGroupingControl gridGroupingControl = (GridGroupingControl)sender;

            float fMaxKV = 0;
            if (e.Column == "Voltage (<= kV)")
            {

                try
                {
                    // An entry that can't be converted leaves fMaxKV at 0, which the clamp below
                    // lifts to 0.0015.
                    fMaxKV = Convert.ToSingle(selectedRecord.GetValue("Voltage (<= kV)"));
                }
                catch
                {
                }
                // Compares exact float values against every other record. On the first match the
                // edit is replaced by the highest current voltage plus 5. Example: with bands 5,
                // 15 and 40, editing 15 to 40 makes GetMaxKV see 40, including the edited row, so
                // the row becomes 45.
                foreach (Record record in gridGroupingControl.Table.Records)
                {
                    float dv = 0.0f;
                    try
                    {
                        dv = Convert.ToSingle(record.GetValue("Voltage (<= kV)"));
                    }
                    catch
                    {
                    }
                    if (record != selectedRecord && fMaxKV == dv)
                    {
                        MessageBox.Show(string.Format("{0} kV is duplicate.", dv));
                        fMaxKV = GetMaxKV() + 5.0f;
                        break;
                    }
                }
                // The upper clamp is applied first, then the lower one; for example, 12000 becomes
                // 9999.004 and -3 becomes 0.0015.
                fMaxKV = Math.Min(fMaxKV, 9999.004f);
                fMaxKV = Math.Max(fMaxKV, 0.0015f);
                selectedRecord.SetValue("Voltage (<= kV)", fMaxKV);
            }

            // Both helpers receive the column name and run for every edited column, not only for
            // voltage.
            PageHelper.CheckAndFixLineThickness(e.Column, selectedRecord);
            PageHelper.CheckAndFixColor(e.Column, selectedRecord);
            // Dirty is set inside the same BeginEdit/EndEdit pair as the corrections above, so all
            // of them end the edit together.
            selectedRecord.SetValue("Dirty", true);
            selectedRecord.EndEdit();
            gridGroupingControl.TableControl.Refresh();
            // ApplyTheme is called with no null check, so m_themeHandler must already be set.
            m_themeHandler.ApplyTheme();
        }
        /// <summary>
        /// Appends a row with the given voltage and the defaults Show true, Aqua and size 1,
        /// leaving Dirty unset. No duplicate check happens here, so callers choose the voltage.
        /// </summary>
        private void AddVoltageItem(DataTable dtTable, float fVoltage)
        {
            DataRow newTableRow = dtTable.NewRow();
            newTableRow["Show"] = true;
            newTableRow["Voltage (<= kV)"] = (float)fVoltage;
            newTableRow["Color"] = System.Drawing.Color.Aqua;
            newTableRow["Size"] = 1;
            dtTable.Rows.Add(newTableRow);

        }
        /// <summary>
        /// Delete needs more than one record, so the button never removes the last band. Add stops
        /// at 24 records.
        /// </summary>
        private void updateVoltageAddDeleteButtons()
        {
           
            if (gridGroupingVoltage.Table.Records.Count <= 1)
            {
                buttonVoltageDelete.Enabled = false;
            }
            else
            {
                buttonVoltageDelete.Enabled = true;
            }

            if (gridGroupingVoltage.Table.Records.Count >= 24)
            {
                buttonVoltageAdd.Enabled = false;
            }
            else
            {
                buttonVoltageAdd.Enabled = true;
            }
        }
        public void UpdateVoltagePageButtons()
        {
            updateVoltageAddDeleteButtons();
        }
        /// <summary>
        /// Sets Show on every record, each inside its own BeginEdit/EndEdit, then repaints once.
        /// </summary>
        private void voltageCheckUncheckAll(bool bCheck)
        {
            
            foreach (Record record in gridGroupingVoltage.Table.Records)
            {
                record.BeginEdit();
                record.SetValue("Show", bCheck);
                record.EndEdit();
            }
            gridGroupingVoltage.Refresh();
        }
        /// <summary>
        /// Returns the highest convertible voltage among the grid records. Values that fail to
        /// convert are skipped, and an empty grid gives 0.
        /// </summary>
        private float GetMaxKV()
        {
            float fMax = 0;
            float dv;
            foreach (Record record in gridGroupingVoltage.Table.Records)
            {
                try
                {
                    dv = Convert.ToSingle(record.GetValue("Voltage (<= kV)"));
                    if (dv > fMax)
                        fMax = dv;
                }
                catch
                {
                }
            }
            return fMax;
        }
        /// <summary>
        /// Copies a saved list into the table; a null list leaves the page unchanged.
        /// </summary>
        public void LoadVoltageDataSet(BELMEREXVoltageDataList listVoltageData)
        {
            if (listVoltageData == null) return;
            // Create Voltage datasource
            DataTable dtVoltage = gridGroupingVoltage.DataSource as DataTable;
            // When the counts differ, the table is rebuilt with placeholder rows at 0 kV that the
            // loop below overwrites. When they match, the existing rows are reused and overwritten
            // in place. The loop doesn't touch Dirty.
            if (dtVoltage.Rows.Count != listVoltageData.Count)
            {
                dtVoltage.Rows.Clear();
                for (int i = 0; i < listVoltageData.Count; i++)
                {
                    AddVoltageItem(dtVoltage, 0);
                }
            }

            for (int i = 0; i < listVoltageData.Count; i++)
            {
                DataRow dr = dtVoltage.Rows[i];
                BELMEREXVoltageData voltageData = listVoltageData[i];
                dr["Show"] = voltageData.bActive;
                dr["Voltage (<= kV)"] = voltageData.fKV;
                // Only R, G and B are stored, so the loaded color is fully opaque.
                dr["Color"] = Color.FromArgb(voltageData.R, voltageData.G, voltageData.B);
                dr["Size"] = voltageData.fLineThickness;
            }

            gridGroupingVoltage.Refresh();
            updateVoltageAddDeleteButtons();
        }
        /// <summary>
        /// Exports the table in storage order through an insertion sort by kV, and drops any row
        /// whose kV exactly equals one already taken. Example: rows 15, 5, 15, 40 give 5, 15, 40.
        /// Color is reduced to R, G and B, and Dirty isn't exported.
        /// </summary>
        public List<BELMEREXVoltageData> GetVoltageDataSet()
        {

            DataTable dtVoltage = gridGroupingVoltage.DataSource as DataTable;
            List<BELMEREXVoltageData> voltageDataList = new List<BELMEREXVoltageData>();
            for (int i = 0; i < dtVoltage.Rows.Count; i++)
            {
                DataRow dr = dtVoltage.Rows[i];

                BELMEREXVoltageData voltageData = new BELMEREXVoltageData();

                Color color = (System.Drawing.Color)dr["Color"];
                voltageData.bActive = (bool)dr["Show"];
                voltageData.fKV = (float)dr["Voltage (<= kV)"];

                voltageData.R = color.R;
                voltageData.G = color.G;
                voltageData.B = color.B;
                voltageData.fLineThickness = (float)dr["Size"];

                // Sort the Presentation by Max kV
                int nIndexMax = -1;
                bool bDuplicate = false;
                // Finds the first entry larger than the new kV. Inserting before it keeps the list
                // ascending, and when no larger entry exists the item is appended.
                for (int j = 0; j < voltageDataList.Count; j++)
                {
                    if (voltageDataList[j].fKV == voltageData.fKV)
                    {
                        bDuplicate = true;
                        break;
                    }
                    else if (voltageDataList[j].fKV > voltageData.fKV)
                    {
                        nIndexMax = j;
                        break;
                    }
                }
                if (!bDuplicate)
                {
                    if (nIndexMax == -1)
                    {
                        voltageDataList.Add(voltageData);
                    }
                    else
                    {
                        voltageDataList.Insert(nIndexMax, voltageData);
                    }
                }
            }
            return voltageDataList;
        }

#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
            this.buttonVoltageDelete = new System.Windows.Forms.Button();
            this.buttonVoltageAdd = new System.Windows.Forms.Button();
            this.buttonVoltageUncheckAll = new System.Windows.Forms.Button();
            this.buttonVolategeCheckAll = new System.Windows.Forms.Button();
            this.gridGroupingVoltage = new Syncfusion.Windows.Forms.Grid.Grouping.GridGroupingControl();
            ((System.ComponentModel.ISupportInitialize)(this.gridGroupingVoltage)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonVoltageDelete
            // 
            this.buttonVoltageDelete.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.buttonVoltageDelete.Location = new System.Drawing.Point(415, 504);
            this.buttonVoltageDelete.Name = "buttonVoltageDelete";
            this.buttonVoltageDelete.Size = new System.Drawing.Size(75, 23);
            this.buttonVoltageDelete.TabIndex = 10;
            this.buttonVoltageDelete.Text = "Delete";
            this.buttonVoltageDelete.UseVisualStyleBackColor = true;
            this.buttonVoltageDelete.Click += new System.EventHandler(this.buttonVoltageDelete_Click);
            this.buttonVoltageDelete.Enter += new System.EventHandler(this.buttonVoltageDelete_Enter);
            // 
            // buttonVoltageAdd
            // 
            this.buttonVoltageAdd.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.buttonVoltageAdd.Location = new System.Drawing.Point(334, 504);
            this.buttonVoltageAdd.Name = "buttonVoltageAdd";
            this.buttonVoltageAdd.Size = new System.Drawing.Size(75, 23);
            this.buttonVoltageAdd.TabIndex = 9;
            this.buttonVoltageAdd.Text = "Add";
            this.buttonVoltageAdd.UseVisualStyleBackColor = true;
            this.buttonVoltageAdd.Click += new System.EventHandler(this.buttonVoltageAdd_Click);
            this.buttonVoltageAdd.Enter += new System.EventHandler(this.buttonVoltageAdd_Enter);
            // 
            // buttonVoltageUncheckAll
            // 
            this.buttonVoltageUncheckAll.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.buttonVoltageUncheckAll.Enabled = false;
            this.buttonVoltageUncheckAll.Location = new System.Drawing.Point(253, 504);
            this.buttonVoltageUncheckAll.Name = "buttonVoltageUncheckAll";
            this.buttonVoltageUncheckAll.Size = new System.Drawing.Size(75, 23);
            this.buttonVoltageUncheckAll.TabIndex = 8;
            this.buttonVoltageUncheckAll.Text = "Uncheck All";
            this.buttonVoltageUncheckAll.UseVisualStyleBackColor = true;
            this.buttonVoltageUncheckAll.Visible = false;
            this.buttonVoltageUncheckAll.Click += new System.EventHandler(this.buttonVoltageUncheckAll_Click);
            this.buttonVoltageUncheckAll.Enter += new System.EventHandler(this.buttonVoltageUncheckAll_Enter);
            // 
            // buttonVolategeCheckAll
            // 
            this.buttonVolategeCheckAll.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.buttonVolategeCheckAll.Enabled = false;
            this.buttonVolategeCheckAll.Location = new System.Drawing.Point(172, 504);
            this.buttonVolategeCheckAll.Name = "buttonVolategeCheckAll";
            this.buttonVolategeCheckAll.Size = new System.Drawing.Size(75, 23);
            this.buttonVolategeCheckAll.TabIndex = 7;
            this.buttonVolategeCheckAll.Text = "Check All";
            this.buttonVolategeCheckAll.UseVisualStyleBackColor = true;
            this.buttonVolategeCheckAll.Visible = false;
            this.buttonVolategeCheckAll.Click += new System.EventHandler(this.buttonVolategeCheckAll_Click);
            this.buttonVolategeCheckAll.Enter += new System.EventHandler(this.buttonVolategeCheckAll_Enter);
            // 
            // gridGroupingVoltage
            // 
            this.gridGroupingVoltage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.gridGroupingVoltage.BackColor = System.Drawing.SystemColors.Window;
            this.gridGroupingVoltage.Location = new System.Drawing.Point(162, 21);
            this.gridGroupingVoltage.Name = "gridGroupingVoltage";
            this.gridGroupingVoltage.Size = new System.Drawing.Size(338, 468);
            this.gridGroupingVoltage.TabIndex = 6;
            this.gridGroupingVoltage.Text = "gridGroupingControl2";
            this.gridGroupingVoltage.VersionInfo = "6.303.0.6";
            // 
            // PageVoltage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonVoltageDelete);
            this.Controls.Add(this.buttonVoltageAdd);
            this.Controls.Add(this.buttonVoltageUncheckAll);
            this.Controls.Add(this.buttonVolategeCheckAll);
            this.Controls.Add(this.gridGroupingVoltage);
            this.Name = "PageVoltage";
            this.Size = new System.Drawing.Size(663, 548);
            ((System.ComponentModel.ISupportInitialize)(this.gridGroupingVoltage)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion
    }
}
