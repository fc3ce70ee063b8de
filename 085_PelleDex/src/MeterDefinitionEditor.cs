/*
 * Edits meter definitions shown in a grid with one meter per row; the column 0 cell of each row
 * carries that row's meter object in its Tag, and header row 0 holds dropdown cells for filtering
 * and sorting. Callers fill the public area, zone and region lists before the form loads, and the
 * Load handler turns them into checked list boxes, registers the header dropdown models and sorts
 * by column 1. Changes made through the grid check boxes, the option check boxes or the template
 * column are written straight into the meter objects, which GetDataList returns. ApplyAllFilter
 * hides rows that fail any location, name, template or type filter, and it is re-run whenever one
 * of those filters changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms;
using System.Collections.Specialized;

namespace PelleDex
{
    public partial class MeterDefinitionEditor : Form
    {
        /// <summary>
        /// Lets the ItemCheck handlers post ApplyAllFilter through BeginInvoke, so the filter runs
        /// after the list box has stored the new check state.
        /// </summary>
        private delegate void ApplyFilterDelegate();

        public System.Collections.Specialized.StringCollection TemplateList;
        /// <summary>
        /// These three lists are read only in the Load handler, where each entry becomes a checked
        /// item after the leading 'All' item, so they must be filled before the form is shown.
        /// </summary>
        public System.Collections.Specialized.StringCollection AreaList;
        public System.Collections.Specialized.StringCollection RegionList;
        public System.Collections.Specialized.StringCollection ZoneList;

        private System.ComponentModel.Container components;

        public MeterDefinitionEditor()
       : base()
        {
            InitializeComponent();

            // The lists start empty. If one stays empty, its list box holds only the 'All' item,
            // and ApplyAllFilter then hides every row because no area, zone or region matches.
            TemplateList = new StringCollection();
            AreaList = new StringCollection();
            RegionList = new StringCollection();
            ZoneList = new StringCollection();
        }

        /// <summary>
        /// Writes value into the given check box column for each selected row, and into the
        /// matching flag of that row's meter object. Columns 3 to 6 map to OLV reversal, SLE
        /// reversal, ITS and boundary.
        /// </summary>
        private void SetSelectedCheckbox(int column, bool value)
        {
            meterData_clr meterData;
            GridRangeInfoList rangeInfoList = this.gridControl.Selections.GetSelectedRows(true, true);
            for (int i = 0; i < rangeInfoList.Count; i++)
            {
                GridRangeInfo rangeInfo = rangeInfoList[i];

                if (!rangeInfo.IsRows)
                    continue;

                // Row 0 is the header, so a selection that starts there is clamped to the first
                // data row.
                int top = Math.Max(rangeInfo.Top, 1);
                while (top <= rangeInfo.Bottom)
                {
                    meterData = this.gridControl[top, 0].Tag as meterData_clr;
                    // Source meters keep their boundary flag. Only column 6 is skipped for them;
                    // the other flags are still set.
                    if (meterData.isSourceMeter && column == 6) // for source meter boundary checkbox will not be set
                    {
                        top++;
                        continue;
                    }

                    // Both the cell and the meter object are updated so that the grid display and
                    // GetDataList stay in step.
                    this.gridControl[top, column].CellValue = value;

                    if (column == 3)
                        meterData.isOLVReversed = value;
                    else if (column == 4)
                        meterData.isSLEReversed = value;
                    else if (column == 5)
                        meterData.isITS = value;
                    else if (column == 6)
                        meterData.isBoundary = value;
                    top++;
                }
            }
        }

        /// <summary>
        /// Makes item 0, the 'All' entry, act as a master switch: checking or unchecking it sets
        /// every other item to the same state. ItemCheck fires before the state changes, so
        /// e.NewValue gives the coming state. Each SetItemChecked call raises another ItemCheck for
        /// that item; because its index is not 0, that event only queues one more filter pass.
        /// </summary>
        private void SetCheckListBox(CheckedListBox listBox, ItemCheckEventArgs e)
        {
            // With only the 'All' item present, there is nothing to propagate to.
            if (listBox.Items.Count > 1)
            {
                if (e.NewValue != e.CurrentValue && e.Index == 0 && e.NewValue != CheckState.Indeterminate)
                {
                    for (int i = 1; i < listBox.Items.Count; ++i)
                    {
                        byte bChecked = (e.NewValue == CheckState.Checked ? (byte)1 : (byte)0);
                        listBox.SetItemChecked(i, bChecked != 0);
                    }
                }
            }
        }

        /// <summary>
        /// Sets a summary check box from the selected rows: Unchecked when no selected meter has
        /// the flag for the column, Checked when all of them do, and Indeterminate otherwise. For
        /// example, three selected rows of which two have isITS set give checkedCount 2 and
        /// rowCount 3, so column 5 shows Indeterminate. With no selected rows, both counts stay 0
        /// and the box shows Unchecked.
        /// </summary>
        private void UpdateOptionsCheckbox(CheckBox checkBox, int column)
        {
            int checkedCount = 0;
            int rowCount = 0;

            GridRangeInfoList rangeInfoList = this.gridControl.Selections.GetSelectedRows(true, true);
            for (int i = 0; i < rangeInfoList.Count; i++)
            {
                GridRangeInfo rangeInfo = rangeInfoList[i];

                if (!rangeInfo.IsRows)
                    continue;

                // Unlike SetSelectedCheckbox, a range that touches the header row is skipped
                // entirely rather than clamped.
                if (rangeInfo.Top <= 0 || rangeInfo.Bottom <= 0)
                    continue;

                int top = rangeInfo.Top;
                while (top <= rangeInfo.Bottom)
                {
                    meterData_clr meterData;
                    rowCount++;
                    meterData = this.gridControl[top, 0].Tag as meterData_clr;

                    if (column == 5)
                    {
                        if (meterData.isITS)
                            checkedCount++;
                    }
                    else if (column == 3)
                    {

                        if (meterData.isOLVReversed)
                            checkedCount++;
                    }
                    else if (column == 6)
                    {
                        if (meterData.isBoundary)
                            checkedCount++;
                    }
                    else if(column == 4)
                    {
                        if (meterData.isSLEReversed)
                            checkedCount++;
                    }
                    top++;
                }
            }

            if (checkedCount == 0)
                checkBox.CheckState = CheckState.Unchecked;
            else if (checkedCount == rowCount)
                checkBox.CheckState = CheckState.Checked;
            else
                checkBox.CheckState = CheckState.Indeterminate;
        }

        /// <summary>
        /// Rebuilds row visibility from all filters. Every row is first unhidden; then each row is
        /// hidden at the first filter it fails, tested in the order area, zone, region, name text,
        /// template text, type. Index 0 of each location list box is the 'All' item and is skipped,
        /// so only the individual entries decide which locations pass.
        /// </summary>
        public void ApplyAllFilter()
        {
            int i;

            StringCollection areaList = new StringCollection();
            for (i = 1; i < listBoxAreas.Items.Count; ++i)
            {
                if (listBoxAreas.GetItemCheckState(i) == CheckState.Checked)
                    areaList.Add(listBoxAreas.Items[i].ToString());
            }

            StringCollection zoneList = new StringCollection();
            for (i = 1; i < listBoxZones.Items.Count; ++i)
            {
                if (listBoxZones.GetItemCheckState(i) == CheckState.Checked)
                    zoneList.Add(listBoxZones.Items[i].ToString());
            }

            StringCollection regionList = new StringCollection();
            for (i = 1; i < listBoxRegions.Items.Count; ++i)
            {
                if (listBoxRegions.GetItemCheckState(i) == CheckState.Checked)
                    regionList.Add(listBoxRegions.Items[i].ToString());
            }

            // These lookups rely on the cell models registered in the Load handler, so this method
            // only works after the form has loaded.
            DropDownFilterCellModel ddCellModelFilter = this.gridControl.CellModels["DropDownUserControl2"] as DropDownFilterCellModel;
            DropDownFilterCellModel ddTemplateCellModelFilter = this.gridControl.CellModels["DropDownUserControl3"] as DropDownFilterCellModel;
            DropDownUserCellModel ddCellModel = this.gridControl.CellModels["DropDownUserControl"] as DropDownUserCellModel;

            // BeginUpdate and EndUpdate bracket the row changes so that the grid repaints once, at
            // the end.
            this.gridControl.BeginUpdate();

            this.gridControl.HideRows.SetRange(1, this.gridControl.RowCount, false);

            for (i = 1; i <= this.gridControl.Model.Data.RowCount; ++i)
            {
                meterData_clr meter = this.gridControl[i, 0].Tag as meterData_clr;

                string meterType = "Undefined";
                if (meter.meterType == "G")
                    meterType = "Gen";
                else if (meter.meterType == "L")
                    meterType = "Load";
                else if (meter.meterType == "I" || meter.meterType == "F")
                    meterType = "Branch";

                if (!areaList.Contains(meter.area))
                {
                    this.gridControl.HideRows.SetRange(i, i, true);
                }
                else if (!zoneList.Contains(meter.zone))
                {
                    this.gridControl.HideRows.SetRange(i, i, true);
                }
                else if (!regionList.Contains(meter.region))
                {
                    this.gridControl.HideRows.SetRange(i, i, true);
                }
                else if (ddCellModelFilter.ddUser.GetFilterText().Trim() != ""
                    && !meter.meterName.ToLower().Contains(ddCellModelFilter.ddUser.GetFilterText().Trim().ToLower()))
                {
                    // A blank filter text disables this test. Otherwise the name must contain the
                    // trimmed text, ignoring case; for example, a filter of ' ab ' keeps a meter
                    // named 'XAB1'. The template test below works the same way.
                    this.gridControl.HideRows.SetRange(i, i, true);
                }
                else if (ddTemplateCellModelFilter.ddUser.GetFilterText().Trim() != ""
                    && !meter.Template.ToLower().Contains(ddTemplateCellModelFilter.ddUser.GetFilterText().Trim().ToLower()))
                {
                    this.gridControl.HideRows.SetRange(i, i, true);
                }
                else if (!ddCellModel.ddUser.GetCheckedItems().Contains(meterType))
                {
                    // A meter is kept only if its mapped type label is among the items checked in
                    // the Type dropdown.
                    this.gridControl.HideRows.SetRange(i, i, true);
                }
            }

            this.gridControl.EndUpdate();

            this.gridControl.Refresh();
        }

        /// <summary>
        /// Returns the meter object of every data row in grid row order, including rows hidden by
        /// the filters.
        /// </summary>
        public List<meterData_clr> GetDataList()
        {
            List<meterData_clr> list = new List<meterData_clr>();

            for (int i = 1; i <= this.gridControl.Model.Data.RowCount; ++i)
            {
                list.Add(this.gridControl[i, 0].Tag as meterData_clr);
            }

            return list;
        }

        /// <summary>
        /// Sets up the header row: column 1 gets a text filter over meter names, column 2 a type
        /// picker, and column 7 a text filter over templates. The names given to the cell models
        /// are the keys that ApplyAllFilter and the dropdown close handler use to find them again.
        /// </summary>
        private void MeterDefinitionEditor_Load(object sender, EventArgs e)
        {
            StringCollection defaultType = new StringCollection();
            defaultType.Add("Undefined");
            defaultType.Add("Branch");
            defaultType.Add("Gen");
            defaultType.Add("Load");
            // These four labels match the ones ApplyAllFilter derives from each meter's type
            // letter.
            DropDownUser ddUserTypeList = new DropDownUser(defaultType);

            DropDownFilter ddFilterModel = new DropDownFilter();
            DropDownFilter ddFilterTemplateModel = new DropDownFilter();
            
            // Adding custom cell models
            this.gridControl.CellModels.Add("DropDownUserControl", new DropDownUserCellModel(this.gridControl.Model, ddUserTypeList));
            this.gridControl.CellModels.Add("DropDownUserControl2", new DropDownFilterCellModel(this.gridControl.Model, ddFilterModel));
            this.gridControl.CellModels.Add("DropDownUserControl3", new DropDownFilterCellModel(this.gridControl.Model, ddFilterTemplateModel));

            this.gridControl[0, 1].CellType = "DropDownUserControl2";
            this.gridControl[0, 2].CellType = "DropDownUserControl";
            this.gridControl[0, 7].CellType = "DropDownUserControl3";

            this.gridControl[0, 1].Text = "Meter ID";
            this.gridControl[0, 2].Text = "Type";
            this.gridControl[0, 3].Text = "OLV Polarity";
            this.gridControl[0, 4].Text = "SLE Polarity";
            this.gridControl[0, 5].Text = "ITS";
            this.gridControl[0, 6].Text = "Boundary";
            this.gridControl[0, 7].Text = "Template";

            this.gridControl.ColWidths[7] = 120;

            //Fill list boxes
            listBoxAreas.Items.Add("All Areas", true);
            // Every location starts checked, along with its 'All' item, so no row is hidden by
            // location when the form opens.
            foreach(string s in AreaList)
                listBoxAreas.Items.Add(s,true);

            listBoxZones.Items.Add("All Zones", true);
            foreach (string s in ZoneList)
                listBoxZones.Items.Add(s, true);
          
            listBoxRegions.Items.Add("All Regions", true);
            foreach (string s in RegionList)
                listBoxRegions.Items.Add(s, true);

            // Rows are sorted once here; after this, the order changes only through the header
            // dropdowns.
            gridControl.Data.SortByColumn(1, System.ComponentModel.ListSortDirection.Ascending, new RenvaRex.CDalvivanLessThanComparer());
        }

        /// <summary>
        /// Each of the four option check boxes applies its new state to every selected row. A
        /// CheckBox toggles before raising Click, so Checked already holds the new value.
        /// </summary>
        private void checkBoxBoundary_Click(object sender, EventArgs e)
        {
            SetSelectedCheckbox(6, checkBoxBoundary.Checked);

        }

        private void checkBoxReverseSLE_Click(object sender, EventArgs e)
        {
            SetSelectedCheckbox(4, checkBoxReverseSLE.Checked);

        }

        private void checkBoxReverseOLV_Click(object sender, EventArgs e)
        {
            SetSelectedCheckbox(3, checkBoxReverseOLV.Checked);
        }

        private void checkBoxITS_Click(object sender, EventArgs e)
        {
            SetSelectedCheckbox(5, checkBoxITS.Checked);
        }

        /// <summary>
        /// Edits are written into the meter objects as they are made, so OK and Cancel only set the
        /// dialog result for the caller.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void buttonApply_Click(object sender, EventArgs e)
        {
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// The filter is posted with BeginInvoke because ItemCheck is raised before the list box
        /// stores the new state; calling ApplyAllFilter directly here would read the old checks.
        /// </summary>
        private void listBoxRegions_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            SetCheckListBox(listBoxRegions, e);

            ApplyFilterDelegate apply = new ApplyFilterDelegate(ApplyAllFilter);
            this.BeginInvoke(apply); 
        }

        private void listBoxAreas_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            SetCheckListBox(listBoxAreas, e);
            ApplyFilterDelegate apply = new ApplyFilterDelegate(ApplyAllFilter);
            this.BeginInvoke(apply); 
        }

        private void listBoxZones_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            SetCheckListBox(listBoxZones, e);
            ApplyFilterDelegate apply = new ApplyFilterDelegate(ApplyAllFilter);
            this.BeginInvoke(apply); 
        }

        /// <summary>
        /// When a header dropdown closes, this applies the chosen sort and then re-runs all
        /// filters. Column 2 uses the type dropdown's model, and columns 1 and 7 use their text
        /// filter models. A sort direction of 1 sorts ascending, 2 sorts descending, and any other
        /// value leaves the order unchanged.
        /// </summary>
        private void gridControl_CellCloseDropDown(object sender, PopupClosedEventArgs e)
        {
            DropDownFilterCellModel ddFilterCellModel = null;

            // Check if it is on the header
            if (gridControl.CurrentCell.RowIndex == 0)
            {
                if (gridControl.CurrentCell.ColIndex == 1)
                    ddFilterCellModel = this.gridControl.CellModels["DropDownUserControl2"] as DropDownFilterCellModel;
                else if(gridControl.CurrentCell.ColIndex == 7)
                    ddFilterCellModel = this.gridControl.CellModels["DropDownUserControl3"] as DropDownFilterCellModel;

                if(gridControl.CurrentCell.ColIndex == 2)
                {
                    DropDownUserCellModel ddCellModel = this.gridControl.CellModels["DropDownUserControl"] as DropDownUserCellModel;

                    if (ddCellModel.ddUser.GetSortDirection() == 1)
                        this.gridControl.Data.SortByColumn(gridControl.CurrentCell.ColIndex, System.ComponentModel.ListSortDirection.Ascending, new RenvaRex.CDalvivanLessThanComparer());
                    else if (ddCellModel.ddUser.GetSortDirection() == 2)
                        this.gridControl.Data.SortByColumn(gridControl.CurrentCell.ColIndex, System.ComponentModel.ListSortDirection.Descending, new RenvaRex.CDalvivanLessThanComparer());
                }
                else
                {
                    if (ddFilterCellModel.ddUser.GetSortDirection() == 1)
                        this.gridControl.Data.SortByColumn(gridControl.CurrentCell.ColIndex, System.ComponentModel.ListSortDirection.Ascending, new RenvaRex.CDalvivanLessThanComparer());
                    else if (ddFilterCellModel.ddUser.GetSortDirection() == 2)
                        this.gridControl.Data.SortByColumn(gridControl.CurrentCell.ColIndex, System.ComponentModel.ListSortDirection.Descending, new RenvaRex.CDalvivanLessThanComparer());

                }

                // Rows are hidden by index, so hiding is recomputed after the sort moves rows.
                this.ApplyAllFilter();

                this.gridControl.Refresh();
            }
        }

        /// <summary>
        /// Copies the edited text of the template column back into the current row's meter, reading
        /// it from the cell renderer's ControlText.
        /// </summary>
        private void gridControl_CellValidated(object sender, EventArgs e)
        {   
            
            int rowIndex = this.gridControl.CurrentCell.RowIndex;

            if (this.gridControl.CurrentCell.ColIndex == 7)
            {
                meterData_clr meterData;

                meterData = this.gridControl[rowIndex, 0].Tag as meterData_clr;
                meterData.Template = this.gridControl.CurrentCell.Renderer.ControlText;
            }
        }

        /// <summary>
        /// Toggles the meter flag for a clicked grid check box and refreshes the matching summary
        /// check box. The flag is set to the opposite of the cell's current value. Any exception
        /// raised here is shown in a message box instead of propagating.
        /// </summary>
        private void gridControl_CheckBoxClick(object sender, GridCellClickEventArgs e)
        {
            try
            {
                meterData_clr meterData;
                meterData = this.gridControl[e.RowIndex, 0].Tag as meterData_clr;

                bool value = !(bool)this.gridControl[e.RowIndex, e.ColIndex].CellValue;

                if (e.ColIndex == 3)
                {
                    meterData.isOLVReversed = value;
                    UpdateOptionsCheckbox(checkBoxReverseOLV, e.ColIndex);
                }
                else if (e.ColIndex == 4)
                {
                    meterData.isSLEReversed = value;
                    UpdateOptionsCheckbox(checkBoxReverseSLE, e.ColIndex);
                }
                else if (e.ColIndex == 5)
                {
                    meterData.isITS = value;
                    UpdateOptionsCheckbox(checkBoxITS, e.ColIndex);
                }
                else if (e.ColIndex == 6)
                {
                    meterData.isBoundary = value;
                    UpdateOptionsCheckbox(checkBoxBoundary, e.ColIndex);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Only a selection made in the row header column, with Left and Right both 0 and below the
        /// header row, refreshes the four summary check boxes.
        /// </summary>
        private void gridControl_SelectionChanged(object sender, GridSelectionChangedEventArgs e)
        {
            if (e.Range.Left == 0 && e.Range.Right == 0 && e.Range.Top > 0 && e.Range.Bottom > 0)
            {
                UpdateOptionsCheckbox(checkBoxITS, 5);
                UpdateOptionsCheckbox(checkBoxReverseOLV, 3);
                UpdateOptionsCheckbox(checkBoxBoundary, 6);
                UpdateOptionsCheckbox(checkBoxReverseSLE, 4);
            }
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// base.Dispose runs in a finally block, so the form is disposed even if disposing a
        /// component or list throws. The lists are disposed only when they implement IDisposable.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if (components != null)
                        components.Dispose();

                    if (this.TemplateList != null)
                    {
                        if (this.TemplateList is IDisposable)
                            (this.TemplateList as IDisposable).Dispose();
                    }
                    if (this.AreaList != null)
                    {
                        if (this.AreaList is IDisposable)
                            (this.AreaList as IDisposable).Dispose();
                    }
                    if (this.RegionList != null)
                    {
                        if (this.RegionList is IDisposable)
                            (this.RegionList as IDisposable).Dispose();
                    }
                    if (this.ZoneList != null)
                    {
                        if (this.ZoneList is IDisposable)
                            (this.ZoneList as IDisposable).Dispose();
                    }
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
            else
            {
                base.Dispose(disposing);
            }

        }

        #endregion


        private Button buttonCancel;
        private Button buttonOK;
        private Button buttonApply;
        private GroupBox groupBox_SetSelectedTo;
        private CheckBox checkBoxITS;
        private CheckBox checkBoxReverseOLV;
        private CheckBox checkBoxBoundary;
        private CheckBox checkBoxReverseSLE;
        private GroupBox groupBoxLocation;
        private CheckedListBox listBoxRegions;
        private CheckedListBox listBoxZones;
        private CheckedListBox listBoxAreas;
        /// <summary>
        /// Column 0 is the row header column, and its cells hold each row's meter object in Tag.
        /// Columns 1 to 7 show ID, type, OLV polarity, SLE polarity, ITS, boundary and template.
        /// </summary>
        private GridControl gridControl;

        /// <summary>
        /// Builds the controls and wires every event handler. The grid starts with no data rows and
        /// seven columns after the row header. A header base style and a base style named
        /// CheckBoxStyle, with non-tri-state bool values, are registered in the grid's style map.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonApply = new System.Windows.Forms.Button();
            this.groupBox_SetSelectedTo = new System.Windows.Forms.GroupBox();
            this.checkBoxITS = new System.Windows.Forms.CheckBox();
            this.checkBoxReverseOLV = new System.Windows.Forms.CheckBox();
            this.checkBoxBoundary = new System.Windows.Forms.CheckBox();
            this.checkBoxReverseSLE = new System.Windows.Forms.CheckBox();
            this.groupBoxLocation = new System.Windows.Forms.GroupBox();
            this.listBoxRegions = new System.Windows.Forms.CheckedListBox();
            this.listBoxZones = new System.Windows.Forms.CheckedListBox();
            this.listBoxAreas = new System.Windows.Forms.CheckedListBox();
            this.gridControl = new Syncfusion.Windows.Forms.Grid.GridControl(); 
            this.groupBox_SetSelectedTo.SuspendLayout();
            this.groupBoxLocation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.Location = new System.Drawing.Point(684, 372);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 0;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new EventHandler(buttonCancel_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.Location = new System.Drawing.Point(598, 372);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new EventHandler(buttonOK_Click);
            // 
            // buttonApply
            // 
            this.buttonApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonApply.Location = new System.Drawing.Point(513, 372);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(75, 23);
            this.buttonApply.TabIndex = 2;
            this.buttonApply.Text = "Apply";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Visible = false;
            this.buttonApply.Click += new EventHandler(buttonApply_Click);
            // 
            // groupBox_SetSelectedTo
            // 
            this.groupBox_SetSelectedTo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right))));
            this.groupBox_SetSelectedTo.Controls.Add(this.checkBoxITS);
            this.groupBox_SetSelectedTo.Controls.Add(this.checkBoxReverseOLV);
            this.groupBox_SetSelectedTo.Controls.Add(this.checkBoxBoundary);
            this.groupBox_SetSelectedTo.Controls.Add(this.checkBoxReverseSLE);
            this.groupBox_SetSelectedTo.Location = new System.Drawing.Point(513, 264);
            this.groupBox_SetSelectedTo.Name = "groupBox_SetSelectedTo";
            this.groupBox_SetSelectedTo.Size = new System.Drawing.Size(246, 93);
            this.groupBox_SetSelectedTo.TabIndex = 3;
            this.groupBox_SetSelectedTo.TabStop = false;
            this.groupBox_SetSelectedTo.Text = "Selected Meter Options";
            // 
            // checkBoxITS
            // 
            this.checkBoxITS.Location = new System.Drawing.Point(16, 56);
            this.checkBoxITS.Name = "checkBoxITS";
            this.checkBoxITS.Size = new System.Drawing.Size(75, 23);
            this.checkBoxITS.TabIndex = 3;
            this.checkBoxITS.Text = "ITS";
            this.checkBoxITS.UseVisualStyleBackColor = true;
            this.checkBoxITS.Click += new EventHandler(checkBoxITS_Click);
            // 
            // checkBoxReverseOLV
            // 
            this.checkBoxReverseOLV.Location = new System.Drawing.Point(97, 57);
            this.checkBoxReverseOLV.Name = "checkBoxReverseOLV";
            this.checkBoxReverseOLV.Size = new System.Drawing.Size(134, 23);
            this.checkBoxReverseOLV.TabIndex = 2;
            this.checkBoxReverseOLV.Text = "Reverse OLV Polarity";
            this.checkBoxReverseOLV.UseVisualStyleBackColor = true;
            this.checkBoxReverseOLV.Click += new EventHandler(checkBoxReverseOLV_Click);
            // 
            // checkBoxBoundary
            // 
            this.checkBoxBoundary.Location = new System.Drawing.Point(17, 22);
            this.checkBoxBoundary.Name = "checkBoxBoundary";
            this.checkBoxBoundary.Size = new System.Drawing.Size(75, 23);
            this.checkBoxBoundary.TabIndex = 1;
            this.checkBoxBoundary.Text = "Boundary";
            this.checkBoxBoundary.UseVisualStyleBackColor = true;
            this.checkBoxBoundary.Click += new EventHandler(checkBoxBoundary_Click);
            // 
            // checkBoxReverseSLE
            // 
            this.checkBoxReverseSLE.Location = new System.Drawing.Point(98, 22);
            this.checkBoxReverseSLE.Name = "checkBoxReverseSLE";
            this.checkBoxReverseSLE.Size = new System.Drawing.Size(133, 23);
            this.checkBoxReverseSLE.TabIndex = 0;
            this.checkBoxReverseSLE.Text = "Reverse SLE Polarity";
            this.checkBoxReverseSLE.UseVisualStyleBackColor = true;
            this.checkBoxReverseSLE.Click += new EventHandler(checkBoxReverseSLE_Click);
            // 
            // groupBoxLocation
            // 
            this.groupBoxLocation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left))));
            this.groupBoxLocation.Controls.Add(this.listBoxRegions);
            this.groupBoxLocation.Controls.Add(this.listBoxZones);
            this.groupBoxLocation.Controls.Add(this.listBoxAreas);
            this.groupBoxLocation.Location = new System.Drawing.Point(18, 264);
            this.groupBoxLocation.Name = "groupBoxLocation";
            this.groupBoxLocation.Size = new System.Drawing.Size(474, 131);
            this.groupBoxLocation.TabIndex = 4;
            this.groupBoxLocation.TabStop = false;
            this.groupBoxLocation.Text = "Location";
            // 
            // listBoxRegions
            // 
            this.listBoxRegions.FormattingEnabled = true;
            this.listBoxRegions.Location = new System.Drawing.Point(330, 22);
            this.listBoxRegions.Name = "listBoxRegions";
            this.listBoxRegions.Size = new System.Drawing.Size(134, 94);
            this.listBoxRegions.TabIndex = 2;
            this.listBoxRegions.CheckOnClick = true;
            this.listBoxRegions.ItemCheck += new ItemCheckEventHandler(listBoxRegions_ItemCheck);
            // 
            // listBoxZones
            // 
            this.listBoxZones.FormattingEnabled = true;
            this.listBoxZones.Location = new System.Drawing.Point(172, 22);
            this.listBoxZones.Name = "listBoxZones";
            this.listBoxZones.Size = new System.Drawing.Size(135, 94);
            this.listBoxZones.TabIndex = 1;
            this.listBoxZones.CheckOnClick = true;
            this.listBoxZones.ItemCheck += new ItemCheckEventHandler(listBoxZones_ItemCheck);
            // 
            // listBoxAreas
            // 
            this.listBoxAreas.FormattingEnabled = true;
            this.listBoxAreas.Location = new System.Drawing.Point(11, 22);
            this.listBoxAreas.Name = "listBoxAreas";
            this.listBoxAreas.Size = new System.Drawing.Size(141, 94);
            this.listBoxAreas.TabIndex = 0;
            this.listBoxAreas.CheckOnClick = true;
            this.listBoxAreas.ItemCheck += new ItemCheckEventHandler(listBoxAreas_ItemCheck);
            // 
            // gridControl
            // 
            this.gridControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // Define style for header        
            // 
            this.gridControl.ColCount = 7;
            this.gridControl.DefaultColWidth = 95;
            this.gridControl.DefaultGridBorderStyle = GridBorderStyle.Solid;
            this.gridControl.DefaultRowHeight = 18;
            this.gridControl.Font = new System.Drawing.Font("Verdana", 8.5F);
            this.gridControl.ForeColor = System.Drawing.Color.MidnightBlue;
            GridBaseStyle headerStyle = new GridBaseStyle();
            headerStyle.Name = "Header";
            headerStyle.StyleInfo.CellType = "Static";
            headerStyle.StyleInfo.Font.Bold = true;
            headerStyle.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(203, 199, 184), System.Drawing.Color.FromArgb(238, 234, 216));
            headerStyle.StyleInfo.VerticalAlignment = GridVerticalAlignment.Middle;

            GridBaseStyle checkBoxStyle = new GridBaseStyle();
            checkBoxStyle.Name = "CheckBoxStyle";
            checkBoxStyle.StyleInfo.VerticalAlignment = GridVerticalAlignment.Middle;
            checkBoxStyle.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            checkBoxStyle.StyleInfo.TriState = false;
            checkBoxStyle.StyleInfo.CellValueType = typeof(bool);

            this.gridControl.BaseStylesMap.AddRange(new GridBaseStyle[] { headerStyle,checkBoxStyle});

            GridCellInfo cell = new GridCellInfo();
            cell.Col = -1;
            cell.Row = -1;
            cell.StyleInfo.Font.Bold = false;
            cell.StyleInfo.Font.Facename = "Verdana";
            cell.StyleInfo.Font.Italic = false;
            cell.StyleInfo.Font.Size = 8.5F;
            cell.StyleInfo.Font.Strikeout = false;
            cell.StyleInfo.Font.Underline = false;
            cell.StyleInfo.Font.Unit = System.Drawing.GraphicsUnit.Point;
            this.gridControl.GridCells.AddRange(new GridCellInfo[] {cell});
            this.gridControl.Location = new System.Drawing.Point(20, 16);
            this.gridControl.Name = "gridControl"; 
            this.gridControl.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gridControl.RowCount = 0;
            this.gridControl.SerializeCellsBehavior = 0;
            this.gridControl.Size = new System.Drawing.Size(745, 228);
            this.gridControl.SmartSizeBox = false;
            this.gridControl.TabIndex = 0;
            this.gridControl.ThemesEnabled = true;

            this.gridControl.ListBoxSelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.gridControl.CurrentCellCloseDropDown += new PopupClosedEventHandler(gridControl_CellCloseDropDown);
            this.gridControl.CurrentCellValidated += new System.EventHandler(gridControl_CellValidated);            
            this.gridControl.CheckBoxClick += new Syncfusion.Windows.Forms.Grid.GridCellClickEventHandler(gridControl_CheckBoxClick);
            this.gridControl.SelectionChanged += new GridSelectionChangedEventHandler(gridControl_SelectionChanged);
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(780, 415);
            this.Controls.Add(this.groupBoxLocation);
            this.Controls.Add(this.groupBox_SetSelectedTo);
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.gridControl);

            this.Name = "MeterDefinitionEditor";
            this.Text = "Meter Definitions";
            this.Load += new EventHandler(MeterDefinitionEditor_Load);
            this.groupBox_SetSelectedTo.ResumeLayout(false);
            this.groupBoxLocation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            this.ResumeLayout(false);
        }

   }
}
