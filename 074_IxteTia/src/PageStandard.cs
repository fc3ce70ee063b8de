/*
 * Backs a layer-settings page made of a grouped grid of standard display layers and option panels
 * for selection, trace, underground and de-energized styling. Layer data comes in through
 * LoadLayerDataSet and the four Load*Data methods into the shared GridDataTable.
 * UpdateGridGrouping then copies a de-duplicated subset into the grid's own table and hands the
 * full table to the equipment, traction and dynamic-flow pages. Grid events keep per-group Show
 * counts in standardGroupsStatus, disable or restyle cells by group, mark edited rows Dirty and
 * call the theme handler's ApplyTheme. GetLayerDataSet, the Get*Data methods and
 * GetStandardOptions read the edited values back into layer and theme objects.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Grid.Grouping;
using Syncfusion.Grouping;
using System.Windows.Forms;
using QuadeVex;

namespace IxteTia
{
    public partial class PageStandard : UserControl
    {
        /// <summary>
        /// Installed font family names, filled in Initialize. They become the drop-down list for
        /// the Type cell of result-group rows and are painted row by row in DrawLineTypeDropDown.
        /// </summary>
        string[] m_aryFontFace = null;
        /// <summary>
        /// Tells DrawLineTypeDropDown which list the open drop-down holds: true for the font name
        /// list of a result group, false for the line-type image list. It is set again each time a
        /// grid-list drop-down opens.
        /// </summary>
        bool m_bFontList = false;
        /// <summary>
        /// Set once the standard grid's column widths have been applied, so
        /// UpdateGridGroupingStandard sets them only on its first call.
        /// </summary>
        bool m_bInitStandardGrid = false;
        /// <summary>
        /// Plain group names, without the numeric prefix, recorded by GetLayerGroupName the first
        /// time a layer is found in the segments or junctions map. They stay empty until then, and
        /// the Show handlers use them to make the junction group follow the segments group.
        /// </summary>
        string strSegmentsGroup = "";
        string strJunctionGroup = "";
        /// <summary>
        /// Per-group Show state, keyed by group name without its prefix: -1 means every record in
        /// the group is shown, 0 means none is, and any other value is the count of shown records.
        /// It is created by InitStandardGroupsStatus and read by QueryCellStyleInfo to draw each
        /// group caption's tri-state check box.
        /// </summary>
        Dictionary<string, int> standardGroupsStatus = null;
        /// <summary>
        /// Receives ApplyTheme and HandleDefaultTheme calls, and reports whether a change is
        /// programmatic (InternalChange) and whether the theme is read-only.
        /// </summary>
        IThemeHandler m_themeHandler = null;
        PageEquipment m_pageEquipment = null;
        PageTraction m_pageTraction = null;
        PageDynamicFlow m_pageDynamicFlow = null;
        /// <summary>
        /// Full set of layer rows loaded by LoadLayerDataSet. The standard grid shows a filtered
        /// copy of it, the other three pages receive it whole in UpdateGridGrouping, and
        /// GetLayerDataSet scans it to expand display-element rows.
        /// </summary>
        DataTable GridDataTable = new DataTable();
        /// <summary>
        /// Rows for the four special layers that the Get*Data methods look up as layer numbers 1001
        /// to 1004. They are made with GridDataTable.NewRow but never added to it;
        /// UpdateGridGroupingStandard appends copies of them to the standard grid's table instead.
        /// </summary>
        DataRow m_rowSharedBus = null;
        DataRow m_rowBusBar = null;
        DataRow m_rowDatablockTooltip = null;
        DataRow m_rowDatablockConnector = null;

        #region Initializat methods
        public PageStandard()
        {
            // Only builds the designer controls. Initialize must be called afterwards, because the
            // event handlers dereference m_themeHandler, and InitGroupsStatus must run before
            // group captions are drawn.
            InitializeComponent();
        }

        #endregion

        #region Init Methods
        /// <summary>
        /// Stores the theme handler and the three sibling pages, fills the combos and builds the
        /// "Standard Table" data table bound to the grid. It then sets the column cell types,
        /// groups by "Layer Group" and attaches the grid handlers. No rows are added here; they
        /// arrive later through UpdateGridGrouping.
        /// </summary>
        internal void Initialize(IThemeHandler themeHandler, PageDynamicFlow pageDynamicFlow, PageEquipment pageEquipment, 
            PageTraction pageTraction)
        {
            m_themeHandler = themeHandler;
            m_pageEquipment = pageEquipment;
            m_pageTraction = pageTraction;
            m_pageDynamicFlow = pageDynamicFlow;
            FontFamily[] fontFamilies;
            System.Drawing.Text.InstalledFontCollection installedFontCollection = new System.Drawing.Text.InstalledFontCollection();
            fontFamilies = installedFontCollection.Families;

            //
            m_aryFontFace = new string[fontFamilies.Length];
            // Keeps the installed font families' names in the order the collection returns them;
            // this array is the list shown for result-group Type cells.
            for (int i = 0; i < fontFamilies.Length; i++)
            {
                m_aryFontFace[i] = fontFamilies[i].Name;
            }
            //
            m_themeHandler.SetInternalChange(true);
            comboSelectedThickness.DataSource = PageHelper.m_aryLineSize;
            // Starts both thickness combos at the entry whose text is 5; LoadStandardOptions later
            // replaces it with the theme's value.
            comboSelectedThickness.Text = "5";
            m_themeHandler.SetInternalChange(false);
            m_themeHandler.SetInternalChange(true);
            comboTraceThickness.DataSource = PageHelper.m_aryLineSizeTrace;
            comboTraceThickness.Text = "5";
            m_themeHandler.SetInternalChange(false);
            //
            m_themeHandler.SetInternalChange(true);
            // The underground style drop-down shows images from imageListLineStyle, which has ten
            // entries. GetStandardOptions stores the chosen SelectedIndex as the underground line
            // type.
            comboBoxStyleUG.LineTypeImageList = imageListLineStyle;
            comboBoxStyleUG.SetDataType(VersatileDropDown.DataType.LineStyle);
            comboBoxStyleUG.FlatStyle = FlatStyle.Standard;
            comboBoxStyleUG.HideTriangle = false;
            m_themeHandler.SetInternalChange(false);
            //First, we initialize the whole grid view with all standard layers initialization
            System.Data.DataTable dt = new System.Data.DataTable("Standard Table");
            // PlusMinusButton has no counterpart in GridDataTable and is never filled by the copy
            // methods.
            PageHelper.AddColumn(dt, "PlusMinusButton", typeof(int));
            PageHelper.AddColumn(dt, "Show", typeof(bool));
            PageHelper.AddColumn(dt, "Layer", typeof(string));
            PageHelper.AddColumn(dt, "Lock", typeof(bool));
            PageHelper.AddColumn(dt, "Color", typeof(Color));
            PageHelper.AddColumn(dt, "Size", typeof(float));
            PageHelper.AddColumn(dt, "Type", typeof(string));
            PageHelper.AddColumn(dt, "Font Size", typeof(float));
            PageHelper.AddColumn(dt, "Font", typeof(FontCellCtrl));
            PageHelper.AddColumn(dt, "Char", typeof(char));
            PageHelper.AddColumn(dt, "Trans.", typeof(int));
            PageHelper.AddColumn(dt, "Min Zoom", typeof(int));
            PageHelper.AddColumn(dt, "Max Zoom", typeof(int));
            PageHelper.AddColumn(dt, "Print", typeof(bool));
            PageHelper.AddColumn(dt, "Description", typeof(String));
            PageHelper.AddColumn(dt, "LayerNumber", typeof(int));
            PageHelper.AddColumn(dt, "Dirty", typeof(bool));
            PageHelper.AddColumn(dt, "R", typeof(int));
            PageHelper.AddColumn(dt, "G", typeof(int));
            PageHelper.AddColumn(dt, "B", typeof(int));
            PageHelper.AddColumn(dt, "Layer Group", typeof(string));
            PageHelper.AddColumn(dt, "Layer SubGroup", typeof(string));
            PageHelper.AddColumn(dt, "DispElem Idx", typeof(int));
            PageHelper.AddColumn(dt, "DispElemType", typeof(string));
            //
            gridGroupingStandard1.DataSource = dt;
            gridGroupingStandard1.ShowNestedPropertiesFields = false;
            //
            gridGroupingStandard1.TableDescriptor.VisibleColumns.Remove("Layer Group");
            gridGroupingStandard1.TableDescriptor.VisibleColumns.Remove("Description");
            gridGroupingStandard1.TableDescriptor.VisibleColumns.Remove("Font Size");
            gridGroupingStandard1.TableDescriptor.VisibleColumns.Remove("Font");
            gridGroupingStandard1.TableDescriptor.VisibleColumns.Remove("Char");
            gridGroupingStandard1.TableDescriptor.VisibleColumns.Remove("LayerNumber");
            gridGroupingStandard1.TableDescriptor.VisibleColumns.Remove("Dirty");
            gridGroupingStandard1.TableDescriptor.VisibleColumns.Remove("R");
            gridGroupingStandard1.TableDescriptor.VisibleColumns.Remove("G");
            gridGroupingStandard1.TableDescriptor.VisibleColumns.Remove("B");
            gridGroupingStandard1.TableDescriptor.VisibleColumns.Remove("Layer SubGroup");
            gridGroupingStandard1.TableDescriptor.VisibleColumns.Remove("DispElem Idx");
            gridGroupingStandard1.TableDescriptor.VisibleColumns.Remove("DispElemType");
            gridGroupingStandard1.TableDescriptor.VisibleColumns.Remove("Max Zoom");
            // 
            // gridGroupingStandard
            // 
            gridGroupingStandard1.Appearance.GroupCaptionCell.Font.Bold = true;
            gridGroupingStandard1.Appearance.AnyCell.ShowButtons = GridShowButtons.ShowCurrentCell;
            gridGroupingStandard1.TableDescriptor.Appearance.AnyRecordFieldCell.HorizontalAlignment = GridHorizontalAlignment.Center;

            // Add the CustomCellModel to the TableModel's CellModels dictionary
            // so that the TableModel knows how to draw the font column.
            gridGroupingStandard1.TableModel.CellModels.Add("FontCellCtrl", new CustomControlCellModel(gridGroupingStandard1.TableModel.Model));

            // Set the Font column to use the font CellType.
            this.gridGroupingStandard1.TableDescriptor.Columns["Font"].Appearance.AnyRecordFieldCell.CellType = "FontCellCtrl";
            // Color cells use the color editor. Font size 1 shrinks any text, and
            // QueryCellStyleInfo paints both the back and text color in the cell's own color, so
            // only the color shows.
            this.gridGroupingStandard1.TableDescriptor.Columns["Color"].Appearance.AnyRecordFieldCell.CellType = GridCellTypeName.ColorEdit;
            gridGroupingStandard1.TableDescriptor.Columns["Color"].Appearance.AnyRecordFieldCell.HorizontalAlignment = GridHorizontalAlignment.Right;
            gridGroupingStandard1.TableDescriptor.Columns["Color"].Appearance.AnyRecordFieldCell.Font.Size = 1;
            // Type cells list the names in LORDELINLayerData.m_aryLineTypes. Their text is
            // transparent because CellDrawn paints a line-type image over the cell; for result
            // groups QueryCellStyleInfo sets the text black so that a font name shows instead.
            this.gridGroupingStandard1.TableDescriptor.Columns["Type"].Appearance.AnyRecordFieldCell.DropDownStyle = GridDropDownStyle.Editable;
            this.gridGroupingStandard1.TableDescriptor.Columns["Type"].Appearance.AnyRecordFieldCell.CellType = GridCellTypeName.GridListControl;
            this.gridGroupingStandard1.TableDescriptor.Columns["Type"].Appearance.AnyRecordFieldCell.DataSource = LORDELINLayerData.m_aryLineTypes;
            this.gridGroupingStandard1.TableDescriptor.Columns["Type"].Appearance.AnyRecordFieldCell.TextColor = System.Drawing.Color.Transparent;

            // Size and Min Zoom use exclusive combo boxes fed by PageHelper arrays, so values are
            // picked from a list. RecordValueChanged still applies the bounds 12 and 1 for Size
            // and 24 and 0 for zoom.
            this.gridGroupingStandard1.TableDescriptor.Columns["Size"].Appearance.AnyRecordFieldCell.CellType = GridCellTypeName.ComboBox;
            this.gridGroupingStandard1.TableDescriptor.Columns["Size"].Appearance.AnyRecordFieldCell.DropDownStyle = GridDropDownStyle.Exclusive;
            this.gridGroupingStandard1.TableDescriptor.Columns["Size"].Appearance.AnyRecordFieldCell.AutoCompleteInEditMode = GridComboSelectionOptions.Both;
            this.gridGroupingStandard1.TableDescriptor.Columns["Size"].Appearance.AnyRecordFieldCell.DataSource = PageHelper.m_aryLineSize;

            this.gridGroupingStandard1.TableDescriptor.Columns["Min Zoom"].Appearance.AnyRecordFieldCell.CellType = GridCellTypeName.ComboBox;
            this.gridGroupingStandard1.TableDescriptor.Columns["Min Zoom"].Appearance.AnyRecordFieldCell.DropDownStyle = GridDropDownStyle.Exclusive;
            this.gridGroupingStandard1.TableDescriptor.Columns["Min Zoom"].Appearance.AnyRecordFieldCell.AutoCompleteInEditMode = GridComboSelectionOptions.Both;
            this.gridGroupingStandard1.TableDescriptor.Columns["Min Zoom"].Appearance.AnyRecordFieldCell.DataSource = PageHelper.m_aryZoomLevel;
            this.gridGroupingStandard1.TableDescriptor.Columns["Min Zoom"].HeaderText = "Zoom";

            this.gridGroupingStandard1.TableDescriptor.Columns["Layer"].Appearance.AnyRecordFieldCell.HorizontalAlignment = GridHorizontalAlignment.Left;
            this.gridGroupingStandard1.TableDescriptor.Columns["Layer"].Appearance.AnyRecordFieldCell.ReadOnly = true;
            // Lock shows an image from imageListLock instead of a check box. QueryCellStyleInfo
            // picks index 0, 1 or 2, whose keys in the image list name them unlocked, locked and
            // blank.
            this.gridGroupingStandard1.TableDescriptor.Columns["Lock"].Appearance.AnyRecordFieldCell.CellType = GridCellTypeName.Image;
            this.gridGroupingStandard1.TableDescriptor.Columns["Lock"].Appearance.AnyRecordFieldCell.ImageList = imageListLock;
            // Trans. is edited with an up-down box limited to 0..100, the same bounds
            // RecordValueChanged applies again.
            this.gridGroupingStandard1.TableDescriptor.Columns["Trans."].Appearance.AnyRecordFieldCell.CellType = GridCellTypeName.NumericUpDown;
            this.gridGroupingStandard1.TableDescriptor.Columns["Trans."].Appearance.AnyRecordFieldCell.NumericUpDown.Maximum = 100;
            this.gridGroupingStandard1.TableDescriptor.Columns["Trans."].Appearance.AnyRecordFieldCell.NumericUpDown.Minimum = 0;
            //
            this.gridGroupingStandard1.TableDescriptor.Columns["Size"].Appearance.AnyRecordFieldCell.StrictValueType = false;
            this.gridGroupingStandard1.TableDescriptor.Columns["Min Zoom"].Appearance.AnyRecordFieldCell.StrictValueType = false;
            this.gridGroupingStandard1.TableDescriptor.Columns["Trans."].Appearance.AnyRecordFieldCell.StrictValueType = false;
            this.gridGroupingStandard1.TableDescriptor.Columns["Color"].Appearance.AnyRecordFieldCell.StrictValueType = false;
            //
            gridGroupingStandard1.TableOptions.AllowDragColumns = false;
            gridGroupingStandard1.TableOptions.AllowSortColumns = false;
            gridGroupingStandard1.TableDescriptor.AllowNew = false;
            gridGroupingStandard1.TableDescriptor.AllowRemove = false;
            gridGroupingStandard1.Table.ExpandAllGroups();
            gridGroupingStandard1.TopLevelGroupOptions.ShowCaption = false;
            gridGroupingStandard1.TopLevelGroupOptions.IsExpandedInitialValue = true;
            gridGroupingStandard1.ChildGroupOptions.IsExpandedInitialValue = true;
            // Grouping by "Layer Group" makes one group per prefixed group name, for example "103.
            // Name". Wherever a plain group name is needed, the prefix is cut off with
            // Substring(5).
            gridGroupingStandard1.TableDescriptor.GroupedColumns.Add("Layer Group");
            // In case of use of grouping by one different fileld as “Category” you can set such expression to customize group caption Based on selected category.
            gridGroupingStandard1.ChildGroupOptions.CaptionText = "{Category}";
            gridGroupingStandard1.TableOptions.ShowRowHeader = false;
            //
            this.gridGroupingStandard1.TableControl.SupportsTransparentBackColor = true;
            gridGroupingStandard1.QueryCellStyleInfo += new GridTableCellStyleInfoEventHandler(gridGroupingStandard_QueryCellStyleInfo);
            gridGroupingStandard1.TableControlCheckBoxClick += new GridTableControlCellClickEventHandler(gridGroupingStandard_TableControlCheckBoxClick);
            gridGroupingStandard1.TableControlCurrentCellKeyPress += new GridTableControlKeyPressEventHandler(gridGroupingStandard_CurrentCellKeyPress);
            // Current-cell activation, error messages and column resizing are handled by shared
            // PageHelper methods.
            gridGroupingStandard1.TableControlCurrentCellActivated += new GridTableControlEventHandler(PageHelper.tableControlCurrentCellActivated);
            gridGroupingStandard1.RecordValueChanged += new RecordValueChangedEventHandler(gridGroupingStandard_RecordValueChanged);
            gridGroupingStandard1.TableControlCurrentCellErrorMessage += new GridTableControlCurrentCellErrorMessageEventHandler(PageHelper.TableControlCurrentCellErrorMessage);
            gridGroupingStandard1.TableControlResizingColumns += new GridTableControlResizingColumnsEventHandler(PageHelper.gridStandardTableControlResizingColumns);
            colorPickerTraceColorSub.ColorSelected += new EventHandler(standardPage_ColorSelected);
            this.colorPickerTraceColorSub.Enter += new System.EventHandler(this.standardPage_ControlEnter);

        }

        /// <summary>
        /// The tab page argument is not used; only the column widths are stretched to the grid's
        /// new size through PageHelper.
        /// </summary>
        internal void ParentSizeChanged(TabPage tabPageStandard)
        {
            PageHelper.stretchColumnWidth(gridGroupingStandard1);
        }

        /// <summary>
        /// Enables every selection, trace and option control unless the theme handler reports a
        /// read-only theme. With no handler set, everything stays enabled. Grid cells are made
        /// read-only separately in QueryCellStyleInfo and blocked in the click and drop-down
        /// handlers.
        /// </summary>
        public void UpdateReadOnly()
        {
            bool bReadOnly = false;
            if (m_themeHandler != null && m_themeHandler.IsThemeReadOnly())
            {
                bReadOnly = true;
            }
            checkBoxSelectedThickness.Enabled = !bReadOnly;
            checkBoxSelectedColor.Enabled = !bReadOnly;
            checkBoxSelectedColorSub.Enabled = !bReadOnly;
            comboSelectedThickness.Enabled = !bReadOnly;
            colorPickerSelected.Enabled = !bReadOnly;
            colorPickerSelectedColorSub.Enabled = !bReadOnly;
            //
            checkBoxTraceThickness.Enabled = !bReadOnly;
            checkBoxTraceColor.Enabled = !bReadOnly;
            checkBoxTraceColorSub.Enabled = !bReadOnly;
            comboTraceThickness.Enabled = !bReadOnly;
            colorPickerTrace.Enabled = !bReadOnly;
            colorPickerTraceColorSub.Enabled = !bReadOnly;
            //
            checkBoxUG.Enabled = !bReadOnly;
            comboBoxStyleUG.Enabled = !bReadOnly;
            colorPickerDeEnergized.Enabled = !bReadOnly;
        }

        #endregion

        #region Control Events
        /// <summary>
        /// Runs on entering any option control. The Boolean result of HandleDefaultTheme is ignored
        /// here, unlike in the grid's cell click handler.
        /// </summary>
        private void standardPage_ControlEnter(object sender, EventArgs e)
        {
            m_themeHandler.HandleDefaultTheme();
        }

        /// <summary>
        /// Applies the theme on every color pick without checking InternalChange.
        /// </summary>
        private void standardPage_ColorSelected(object sender, EventArgs e)
        {
            m_themeHandler.ApplyTheme();
        }

        private void standardPage_CheckedChanged(object sender, EventArgs e)
        {
            // Returns without applying the theme while the handler reports an internal change, so
            // values set by code between SetInternalChange(true) and SetInternalChange(false) do
            // not re-apply it.
            if (m_themeHandler.InternalChange())
            {
                return;
            }
            m_themeHandler.ApplyTheme();
        }

        private void standardPage_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_themeHandler.InternalChange())
            {
                return;
            }
            m_themeHandler.ApplyTheme();
        }
        #endregion

        #region Grid Handling

        /// <summary>
        /// Paints the line-type image in Type cells of non-result groups and cancels the grid's own
        /// drawing of that cell. Result-group Type cells keep the default rendering, which shows a
        /// font name.
        /// </summary>
        private void gridGroupingStandard_TableControlCellDrawn(Object sender, GridTableControlDrawCellEventArgs e)
        {
            // Disabled cells, cells with no style or column, and group summary cells are left to
            // the default drawing.
            if (!e.Inner.Style.Enabled)
            {
                return;
            }
            GridTableCellStyleInfo ci = e.TableControl.Model[e.Inner.RowIndex, e.Inner.ColIndex];
            if (ci == null)
            {
                return;
            }
            if (ci.TableCellIdentity.Column == null)
            {
                return;
            }
            if (ci.TableCellIdentity.TableCellType == GridTableCellType.GroupCaptionSummaryCell)
            {
                return;
            }

            if (ci.TableCellIdentity.Column.Name == "Type")
            {
                GridCurrentCell cell = e.TableControl.CurrentCell;

                GridGroupingControl grid = sender as GridGroupingControl;
                int rowIndex = e.Inner.RowIndex;
                int colIndex = e.Inner.ColIndex;
                string strGroupName = "";
                // The row's group comes from its display element's parent group Category, which is
                // the prefixed "Layer Group" value; it stays empty when there is none.
                Syncfusion.Grouping.Element display = grid.Table.DisplayElements[rowIndex];
                if (display != null && display.ParentGroup != null && display.ParentGroup.Category != null)
                {
                    strGroupName = display.ParentGroup.Category.ToString();
                }
                if (!IsResultGroup(strGroupName))
                {
                    // The cell text is a line type name, and GetLineType turns it into an index.
                    // Only indexes 0..4, the five images of imageListLineType, are drawn; any
                    // other index falls back to the default drawing.
                    int nLineType = GetLineType(ci.Text);
                    if (nLineType >= 0 && nLineType < imageListLineType.Images.Count)
                    {
                        e.Inner.Graphics.DrawImage(imageListLineType.Images[nLineType], e.Inner.Bounds);
                        e.Inner.Cancel = true;
                    }
                }
            }
        }

        void gridGroupingStandard_TableControlPrepareViewStyleInfo(Object sender, GridTableControlPrepareViewStyleInfoEventArgs e)
        {
        }

        /// <summary>
        /// The column header at row 1, column 1 carries the plus/minus button that
        /// QueryCellStyleInfo builds. A click expands all groups when CanExpand returns true and
        /// collapses them otherwise, and the button's caption follows the same test.
        /// </summary>
        internal void gridGroupingStandard_TableControlPushButtonClick(Object sender, GridTableControlCellPushButtonClickEventArgs e)
        {
            GridGroupingControl grid = sender as GridGroupingControl;
            if (e.Inner.ColIndex == 1 && e.Inner.RowIndex == 1)
            {
                if (CanExpand(grid))
                {
                    grid.Table.ExpandAllGroups();
                }
                else
                {
                    grid.Table.CollapseAllGroups();
                }
            }
        }

        /// <summary>
        /// Runs for every cell the grid draws. It turns the first header cell into the
        /// expand/collapse button and group captions into tri-state Show check boxes. It then
        /// disables or restyles record cells by column and by the group or layer number of their
        /// row.
        /// </summary>
        private void gridGroupingStandard_QueryCellStyleInfo(Object sender, GridTableCellStyleInfoEventArgs e)
        {
            //PlusMinusButton(Collapse/Expand button)
            if ((e.Style.CellType == "ColumnHeaderCell") && 1 == e.TableCellIdentity.ColIndex)
            {
                e.Style.CellType = GridCellTypeName.PushButton;
                if (CanExpand(sender as GridGroupingControl))
                {
                    e.Style.Description = "+";
                }
                else
                {
                    e.Style.Description = "-";
                }
                e.Style.Enabled = true;
            }
            if (e.TableCellIdentity.TableCellType == GridTableCellType.GroupCaptionCell)
            {
                // Caption text is the prefixed group name, such as "102. Name". GetLayerGroupName
                // builds the prefix from i + 100 with i below 17, so it is always three digits, a
                // dot and a space, and Substring(5) leaves "Name", the key used in
                // standardGroupsStatus.
                string strGroup = e.Style.Text.Substring(5);
                bool bDatablockGroup = (strGroup != null) && IsDatablockGroup(strGroup);
                if (bDatablockGroup)
                {
                    e.Style.CellType = GridCellTypeName.Static;
                    e.Style.CellValue = strGroup;
                } else
                {
                    // Non-datablock captions become tri-state check boxes whose Description holds
                    // the plain group name. The cell click handler reads that Description to find
                    // the group and its status.
                    e.Style.CellType = GridCellTypeName.CheckBox;
                    e.Style.Description = strGroup;
                    e.Style.TriState = true;
                    // A group missing from the dictionary keeps the CellValue the grid gave it.
                    // Otherwise -1 shows as checked, 0 as unchecked, and a partial count is passed
                    // through as the cell value.
                    if (standardGroupsStatus.ContainsKey(e.Style.Description))
                    {
                        int st = standardGroupsStatus[e.Style.Description];
                        if (st == -1)
                        {        //All on
                            e.Style.CellValue = true;
                        }
                        else if (st == 0)
                        {   //All off
                            e.Style.CellValue = false;
                        }
                        else
                        {   //some on
                            e.Style.CellValue = st;
                        }
                    }
                }
                e.Style.Enabled = true;
            }

            // Check if cell is a colum header
            if (e.Style.TableCellIdentity.Column == null)
            {
                return;
            }

            if (e.Style.CellType == "Header" || e.Style.CellType == "ColumnHeaderCell")
            {
                string strHeaderText = e.Style.CellValue.ToString();
                return;
            }

            // strGroupName is the prefixed "Layer Group" value of the row's group, or empty when
            // the display element has no parent group category.
            GridGroupingControl grid = sender as GridGroupingControl;
            int rowIndex = e.TableCellIdentity.RowIndex;
            int colIndex = e.TableCellIdentity.ColIndex;
            string strGroupName = "";
            Syncfusion.Grouping.Element display = grid.Table.DisplayElements[rowIndex];
            if (display != null && display.ParentGroup != null && display.ParentGroup.Category != null)
            {
                strGroupName = display.ParentGroup.Category.ToString();
            }

            // An empty table ends here, before any record is read through DisplayElements.
            if (grid.Table.Records.Count <= 0)
            {
                return;
            }

            // For the hidden Font column, this resizes the record's FontCellCtrl to the column
            // width and hands it to the custom cell model through Style.Tag. The cast expects
            // every record's Font value to be a FontCellCtrl.
            if (e.Style.TableCellIdentity.Column.Name == "Font" && e.Style.CellType == "FontCellCtrl")
            {
                Syncfusion.Grouping.Element display1 = grid.Table.DisplayElements[rowIndex];
                Syncfusion.Grouping.Record rec1 = display1.ParentRecord;

                FontCellCtrl font = (FontCellCtrl)rec1.GetValue("Font");
                font.SetControlSize(new System.Drawing.Size(e.TableCellIdentity.Column.Width, font.Size.Height));
                e.Style.Tag = font;
            }

            // Background-group rows and layers for which IsFakeLayer returns true get a disabled
            // blank lock (image 2). All other rows show image 1 when Lock is true and image 0 when
            // it is false.
            if (e.Style.TableCellIdentity.Column.Name == "Lock")
            {
                Syncfusion.Grouping.Element displayRow = grid.Table.DisplayElements[rowIndex];
                Syncfusion.Grouping.Record rec = displayRow.ParentRecord;
                int layerNum = (int)rec.GetValue("LayerNumber");

                if (IsBackGroundGroup(strGroupName) || IsFakeLayer(layerNum))
                {
                    e.Style.Enabled = false;
                    e.Style.Text = "";
                    e.Style.BackColor = System.Drawing.Color.White;
                    e.Style.ImageIndex = 2;
                }
                else
                {
                    bool bLocked = (bool)rec.GetValue("Lock");
                    if (bLocked)
                    {
                        e.Style.ImageIndex = 1;
                    }
                    else
                    {
                        e.Style.ImageIndex = 0;
                    }
                }
            }

            //line type
            if (e.Style.TableCellIdentity.Column.Name == "Type")
            {
                Syncfusion.Grouping.Element displayRow = grid.Table.DisplayElements[rowIndex];
                Syncfusion.Grouping.Record rec = displayRow.ParentRecord;
                int layerNum = (int)rec.GetValue("LayerNumber");
                // Because && binds tighter than ||, the image path is taken for substation-group
                // rows other than layer 1001 and for every segment-group row. Result groups show
                // the font face held in the row's FontCellCtrl, and every other group gets an
                // empty, disabled gray Type cell.
                if (IsSubStationGroup(strGroupName) && layerNum != 1001
                                || IsSegmentGroup(strGroupName))
                {
                    string lineType = (string)rec.GetValue("Type");
                    int nLineType = GetLineType(lineType);
                    e.Style.ImageIndex = nLineType;
                }
                else if (IsResultGroup(strGroupName))
                {
                    FontCellCtrl font = (FontCellCtrl)rec.GetValue("Font");
                    e.Style.Text = font.FontFace;
                    e.Style.TextColor = System.Drawing.Color.Black;
                    e.Style.BackColor = System.Drawing.Color.White;
                }
                else
                {
                    e.Style.Enabled = false;
                    e.Style.Text = "";
                    e.Style.BackColor = System.Drawing.Color.LightGray;
                }
            }
            //Size
            if (e.Style.TableCellIdentity.Column.Name == "Size")
            {
                // Size is blanked and disabled for zoom-view, background and datablock groups.
                if (IsZoomViewGroup(strGroupName) || IsBackGroundGroup(strGroupName) || IsDatablockGroup(strGroupName))
                {
                    e.Style.Enabled = false;
                    e.Style.Text = "";
                    e.Style.BackColor = System.Drawing.Color.LightGray;
                }
            }
            //Color
            if (e.Style.TableCellIdentity.Column.Name == "Color")
            {
                // Color is disabled for background and datablock groups; Trans. and Max Zoom are
                // disabled for background groups only.
                if (IsBackGroundGroup(strGroupName) || IsDatablockGroup(strGroupName))
                {
                    PageHelper.DisableCell(e.Style, System.Drawing.Color.LightGray);
                }
            }
            //Trans.
            if (e.Style.TableCellIdentity.Column.Name == "Trans.")
            {
                if (IsBackGroundGroup(strGroupName))
                {
                    PageHelper.DisableCell(e.Style, System.Drawing.Color.LightGray);
                }
            }
            //Max Zoom
            if (e.Style.TableCellIdentity.Column.Name == "Max Zoom")
            {
                if (IsBackGroundGroup(strGroupName))
                {
                    PageHelper.DisableCell(e.Style, System.Drawing.Color.LightGray);
                }
            }
            //Min Zoom
            if (e.Style.TableCellIdentity.Column.Name == "Min Zoom")
            {
                Syncfusion.Grouping.Element displayRow = grid.Table.DisplayElements[rowIndex];
                Syncfusion.Grouping.Record rec = displayRow.ParentRecord;
                int layerNum = (int)rec.GetValue("LayerNumber");
                // Min Zoom is also disabled for layers 1001 and 1002, the numbers GetSharedBusData
                // and GetBusBarData look up.
                if (IsBackGroundGroup(strGroupName) || layerNum == 1002 || layerNum == 1001)
                {
                    PageHelper.DisableCell(e.Style, System.Drawing.Color.LightGray);
                }
            }
            //Show
            if (e.Style.TableCellIdentity.Column.Name == "Show")
            {
                Syncfusion.Grouping.Element displayRow = grid.Table.DisplayElements[rowIndex];
                Syncfusion.Grouping.Record rec = displayRow.ParentRecord;
                int layerNum = (int)rec.GetValue("LayerNumber");
                // The Show check box of layers 1001 and 1002 and of datablock-group rows becomes
                // static text drawn in its own background color. No value or check mark is then
                // visible, and the cell cannot be toggled.
                if (layerNum == 1002 || layerNum == 1001 ||
                    IsDatablockGroup(strGroupName))
                {
                    e.Style.Enabled = false;
                    e.Style.CellType = GridCellTypeName.Static;
                    e.Style.TextColor = e.Style.BackColor;
                }
            }

            try
            {
                // set the back color for display
                if (e.Style.CellType == GridCellTypeName.ColorEdit && e.Style.Enabled)
                {
                    e.Style.BackColor = (System.Drawing.Color)e.Style.CellValue;
                    e.Style.TextColor = (System.Drawing.Color)e.Style.CellValue;
                    e.Style.ShowButtons = GridShowButtons.Show;
                }

                // In a read-only theme, every record cell that reaches this point is made
                // read-only.
                if (m_themeHandler != null && m_themeHandler.IsThemeReadOnly())
                {
                    e.Style.ReadOnly = true;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Handles single clicks. A caption check box toggles Show for its whole group, and for the
        /// junction group too when the segments group is clicked. A Lock cell toggles the lock, and
        /// combo, list and color cells open their drop-down at once. Clicks are ignored when
        /// HandleDefaultTheme returns true and are cancelled in a read-only theme.
        /// </summary>
        internal void gridGroupingStandard_TableControlCellClick(Object sender, GridTableControlCellClickEventArgs e)
        {
            GridGroupingControl grid = sender as GridGroupingControl;
            if (grid == null)
            {
                return;
            }

            if (m_themeHandler.HandleDefaultTheme())
            {
                return;
            }
            if (m_themeHandler != null && m_themeHandler.IsThemeReadOnly())
            {
                e.Inner.Cancel = true;
                return;
            }
            GridTableCellStyleInfo ci = e.TableControl.Model[e.Inner.RowIndex, e.Inner.ColIndex];

            if (ci.TableCellIdentity.TableCellType == GridTableCellType.GroupCaptionCell && ci.CellType == GridCellTypeName.CheckBox)
            {
                Syncfusion.Grouping.GroupsInDetailsCollection groups = GetRootGroups(grid);
                if (groups != null)
                {     //standard group
                    string strAnotherGroupName = "";
                    int newState = 0;
                    Syncfusion.Grouping.Group group = GetGroup(ci.Description, groups);
                    if (group != null)
                    {
                        // newState holds the group's status from before the toggle. Example: with
                        // all segments shown (-1), UpdateOnOffStandard hides them and stores 0.
                        // The junction status is then set to -1, so its own toggle also hides
                        // every junction record and both groups end in the same state.
                        newState = standardGroupsStatus[ci.Description];
                        // BeginUpdate and EndUpdate(true) batch the record edits into one repaint.
                        // Setting Cancel stops the grid from toggling the caption itself, since
                        // the caption's value is derived from standardGroupsStatus in
                        // QueryCellStyleInfo.
                        e.TableControl.BeginUpdate();
                        UpdateOnOffStandard(ci.Description, group.Records);
                        e.TableControl.EndUpdate(true);
                        e.Inner.Cancel = true;


                        if (ci.Description == strSegmentsGroup)
                        {
                            strAnotherGroupName = strJunctionGroup;
                        }
                    }
                    if (strAnotherGroupName.Length > 0)
                    {
                        group = GetGroup(strAnotherGroupName, groups);
                    }
                    else
                    {
                        group = null;
                    }
                    if (group != null)
                    {
                        standardGroupsStatus[strAnotherGroupName] = newState;
                        e.TableControl.BeginUpdate();
                        UpdateOnOffStandard(strAnotherGroupName, group.Records);
                        e.TableControl.EndUpdate(true);
                        e.Inner.Cancel = true;
                    }
                }
            }
            // Only enabled cells in a real column react here, so cells disabled in
            // QueryCellStyleInfo ignore clicks.
            if (ci.TableCellIdentity.Column != null && ci.Enabled && ci.TableCellIdentity.TableCellType != GridTableCellType.GroupCaptionSummaryCell)
            {
                Syncfusion.Grouping.Record rec = e.TableControl.Table.CurrentRecord;
                if (ci.TableCellIdentity.Column.Name == "Lock")
                {
                    // OnChangeLockState always returns true, so a Lock click always cancels the
                    // grid's default click handling and applies the theme.
                    if (OnChangeLockState(rec))
                    {
                        e.Inner.Cancel = true;
                        m_themeHandler.ApplyTheme();
                    }
                }
                else if (ci.CellType == GridCellTypeName.ComboBox || ci.CellType == GridCellTypeName.GridListControl || ci.CellType == GridCellTypeName.ColorEdit)
                {
                    // Opens the drop-down on the first click instead of waiting for a click on its
                    // button.
                    e.TableControl.CurrentCell.ToggleDropDown();
                }
            }
            grid.Refresh();
        }

        /// <summary>
        /// Runs before a drop-down opens. It is blocked in a read-only theme and otherwise passed
        /// to PageHelper first. For grid-list drop-downs, the list switches to installed font names
        /// when the row is in a result group and is shown without headers or grid lines.
        /// </summary>
        internal void gridGroupingStandard_TableControlCurrentCellShowingDropDown(Object sender,
                GridTableControlCurrentCellShowingDropDownEventArgs e)
        {
            if (m_themeHandler != null && m_themeHandler.IsThemeReadOnly())
            {
                e.Inner.Cancel = true;
                return;
            }
            PageHelper.gridTableControlCurrentCellShowingDropDown(m_themeHandler, sender, e);

            GridCurrentCell cell = e.TableControl.CurrentCell;
            string strGroupName = PageHelper.GetGroupOfCurrentCell((GridGroupingControl)sender, cell);

            GridDropDownGridListControlCellRenderer grd = cell.Renderer as GridDropDownGridListControlCellRenderer;
            if (grd != null)
            {
                GridDropDownGridListControlPart grlp = grd.ListControlPart as GridDropDownGridListControlPart;

                if (grlp != null)
                {
                    if (IsResultGroup(strGroupName))
                    {
                        grlp.DataSource = m_aryFontFace;
                        // Records which list is open, so DrawLineTypeDropDown paints font names
                        // instead of line images.
                        m_bFontList = true;
                    }
                    else
                    {
                        m_bFontList = false;
                    }
                    // Makes the drop-down tall enough to show every list row at once.
                    grlp.DropDownRows = grlp.Grid.RowCount;
                    grlp.Grid.Properties.ColHeaders = false;
                    grlp.Grid.Properties.DisplayHorzLines = false;
                    grlp.Grid.Properties.DisplayVertLines = false;
                }

                // DrawLineTypeDropDown paints each list row itself, either as a font name or as a
                // line-type image.
                grd.ListControlPart.Grid.DrawCell += new GridDrawCellEventHandler(this.DrawLineTypeDropDown);
            }

        }

        /// <summary>
        /// When the current cell is a Color cell, ends any pending edit of the grid's table.
        /// </summary>
        void gridGroupingStandard_TableControlCurrentCellChanged(Object sender, GridTableControlEventArgs e)
        {
            GridGroupingControl grid = sender as GridGroupingControl;
            if (grid == null)
            {
                return;
            }
            Syncfusion.Windows.Forms.Grid.GridCurrentCell currentCell = e.TableControl.CurrentCell;
            GridTableCellStyleInfo style = e.TableControl.Model[currentCell.RowIndex, currentCell.ColIndex];
            if (style == null || style.TableCellIdentity.Column == null)
            {
                return;
            }
            if (style.TableCellIdentity.Column.Name == "Color")
            {
                grid.Table.EndEdit();
            }

        }

        /// <summary>
        /// Keeps standardGroupsStatus in step when a single Show check box is clicked, and mirrors
        /// the change from a segments layer to the junction layer of the same name. newState is the
        /// opposite of the cell's value before the click.
        /// </summary>
        private void gridGroupingStandard_TableControlCheckBoxClick(Object sender, GridTableControlCellClickEventArgs e)
        {
            GridTableCellStyleInfo ci = e.TableControl.Model[e.Inner.RowIndex, e.Inner.ColIndex];
            if (ci.TableCellIdentity.Column == null || ci.TableCellIdentity.Column.Name != "Show")
            {
                return;
            }

            // Only record rows are handled; clicks on caption or other display elements return
            // here.
            Syncfusion.Grouping.Element display = e.TableControl.Table.DisplayElements[e.Inner.RowIndex];
            if (display == null || display.Kind != Syncfusion.Grouping.DisplayElementKind.Record)
            {
                return;
            }
            Syncfusion.Grouping.GroupsInDetailsCollection groups = GetRootGroups(gridGroupingStandard1);
            bool state = Convert.ToBoolean(ci.CellValue);
            bool newState = !state;
            Syncfusion.Grouping.Record rec = display.ParentRecord;
            string strVisibility = rec.GetValue("Layer").ToString();
            // Cutting the five-character prefix gives the key used by standardGroupsStatus and
            // GetGroup.
            string strGroupName = rec.GetValue("Layer Group").ToString().Substring(5);
            string strChild = "";
            if (strGroupName == strSegmentsGroup)
            {
                strChild = strJunctionGroup;
            }
            Syncfusion.Grouping.Group group = GetGroup(strGroupName, groups);
            if (group == null)
            {
                return;
            }

            UpdateStandardGroupStatus(strGroupName, group, newState);

            if (strChild.Length > 0)
            {
                group = GetGroup(strChild, groups);
            }
            else
            {
                group = null;
            }
            if (group != null)
            {
                // Only the first junction record whose Layer matches is changed. If it already has
                // the new value, the loop stops without touching it or the junction count.
                foreach (Syncfusion.Grouping.Record rc in group.Records)
                {
                    if (strVisibility == rc.GetValue("Layer").ToString())
                    {
                        bool bOldStatus = Convert.ToBoolean(rc.GetValue("Show"));
                        if (bOldStatus == newState)
                            break;
                        e.TableControl.BeginUpdate();
                        rc.BeginEdit();
                        rc.SetValue("Show", newState);
                        rc.SetValue("Dirty", true);
                        rc.EndEdit();
                        e.TableControl.EndUpdate(true);
                        UpdateStandardGroupStatus(strChild, group, newState);
                        break;
                    }
                }
            }

            gridGroupingStandard1.Refresh();
        }

        /// <summary>
        /// Runs after any record value changes. For a result-group Type edit it rebuilds the row's
        /// font with the chosen face, keeps numeric fields within their bounds and replaces a
        /// non-Color value in Color with gray. It then marks the record Dirty, repaints and applies
        /// the theme, all edits falling inside one BeginEdit/EndEdit pair.
        /// </summary>
        internal void gridGroupingStandard_RecordValueChanged(Object sender, RecordValueChangedEventArgs e)
        {
            Syncfusion.Grouping.Record r = e.Record;
            r.BeginEdit();
            // For result groups, the Type column holds a font face name chosen from the font list
            // that the drop-down shows for those groups. The current Font Size is kept when the
            // font is rebuilt.
            if (e.Column == "Type" && IsResultGroup(r.GetValue("Layer Group").ToString()))
            {
                string fontName = Convert.ToString(r.GetValue(e.Column));
                FontCellCtrl cell = (FontCellCtrl)r.GetValue("Font");
                float fontSize = (float)r.GetValue("Font Size");
                cell.ChangeFont(fontName, fontSize);
                r.SetValue("Font", cell);
            }
            if (e.Column == "Trans.")
            {
                // Bounds passed to PageHelper.ApplyRange are 100 and 0 for Trans., 12 and 1 for
                // Size, 24 and 0 for either zoom, and 128 and 6 for Font Size.
                PageHelper.ApplyRange(r, e.Column, 100, 0);
            }
            else if (e.Column == "Size")
            {
                PageHelper.ApplyRange(r, e.Column, 12f, 1f);
            }
            else if (e.Column == "Min Zoom" || e.Column == "Max Zoom")
            {
                PageHelper.ApplyRange(r, e.Column, 24, 0);
            }
            else if (e.Column == "Font Size")
            {
                PageHelper.ApplyRange(r, e.Column, 128f, 6f);
            }
            if (e.Column == "Color")
            {
                try
                {
                    // The cast only tests the value; if it throws, the cell is set to Gray.
                    System.Drawing.Color c = (System.Drawing.Color)r.GetValue(e.Column);
                }
                catch
                {
                    r.SetValue(e.Column, System.Drawing.Color.Gray);
                }
            }
            // Every change, including one that was only clamped, marks the record Dirty, so
            // GetLayerDataSet(true) returns it.
            r.SetValue("Dirty", true);
            r.EndEdit();

            GridGroupingControl grid = sender as GridGroupingControl;
            grid.TableControl.Refresh();
            m_themeHandler.ApplyTheme();
        }

        void gridGroupingStandard_TableControlCurrentCellCloseDropDown(Object sender, GridTableControlPopupClosedEventArgs e)
        {
            PageHelper.gridStandardTableControlCurrentCellCloseDropDown(sender, e);
        }

        private void gridGroupingStandard_CurrentCellKeyPress(object sender, GridTableControlKeyPressEventArgs e)
        {
            PageHelper.gridStandardCurrentCellKeyPress(m_themeHandler, sender, e);
        }

        /// <summary>
        /// These private helpers forward to PageHelper unchanged. Callers pass the prefixed name
        /// from Category or from the Layer Group column, except the caption path, which passes the
        /// name after Substring(5).
        /// </summary>
        private bool IsResultGroup(string strGroup)
        {
            return PageHelper.IsResultGroup(strGroup);
        }

        private bool IsBackGroundGroup(string strGroup)
        {
            return PageHelper.IsBackGroundGroup(strGroup);
        }

        private bool IsZoomViewGroup(string strGroup)
        {
            return PageHelper.IsZoomViewGroup(strGroup);
        }

        private bool IsSubStationGroup(string strGroup)
        {
            return PageHelper.IsSubStationGroup(strGroup);
        }

        private bool IsSegmentGroup(string strGroup)
        {
            return PageHelper.IsSegmentGroup(strGroup);
        }

        private bool IsDatablockGroup(string strGroup)
        {
            return PageHelper.IsDatablockGroup(strGroup);
        }

        private bool IsFakeLayer(int layerNum)
        {
            return PageHelper.IsFakeLayer(layerNum);
        }

        private bool IsTrackMarker(string strGroup)
        {
            return PageHelper.IsTrackMarker(strGroup);
        }

        /// <summary>
        /// CanExpand sets both the caption of the header button and the action taken when it is
        /// clicked.
        /// </summary>
        private bool CanExpand(GridGroupingControl grid)
        {
            return PageHelper.CanExpand(grid);
        }

        /// <summary>
        /// Draws one row of the open drop-down list, where grid row 1 holds list item 0, hence the
        /// -1. In font mode the name is drawn in the default system font over a window-colored
        /// background. Otherwise the matching line-type image fills the cell. Rows beyond the array
        /// or the image list fall back to the default drawing.
        /// </summary>
        private void DrawLineTypeDropDown(object sender, GridDrawCellEventArgs e)
        {
            if (m_bFontList)
            {
                int index = e.RowIndex - 1;
                if (index >= 0 && index < m_aryFontFace.Length)
                {
                    Font font = System.Drawing.SystemFonts.DefaultFont;
                    string strFree = m_aryFontFace[index];
                    SizeF size = e.Graphics.MeasureString(strFree, font);

                    e.Graphics.FillRectangle(System.Drawing.SystemBrushes.Window, e.Bounds);
                    Rectangle bounds = e.Bounds;
                    Rectangle rectString = new Rectangle(bounds.X, e.Bounds.Y, e.Bounds.Width, (int)size.Height);
                    e.Graphics.DrawString(strFree, font, System.Drawing.SystemBrushes.WindowText, rectString);
                    e.Cancel = true;
                    return;
                }
            }
            else
            {
                int index = e.RowIndex - 1;
                if (index >= 0 && index < imageListLineType.Images.Count)
                {
                    Rectangle rect = new Rectangle(0, 0, e.Bounds.Width, e.Bounds.Height);

                    e.Graphics.DrawImage(imageListLineType.Images[index], e.Bounds);
                    e.Cancel = true;
                    return;
                }
            }
        }

        /// <summary>
        /// Forwards to PageHelper; callers check for null before iterating the groups.
        /// </summary>
        private Syncfusion.Grouping.GroupsInDetailsCollection GetRootGroups(GridGroupingControl grid)
        {
            return PageHelper.GetRootGroups (grid);
        }
        #endregion

        #region Operation to Update or operate DataSource
        /// <summary>
        /// Sets starting widths for the visible columns, with PlusMinusButton at width 0, and then
        /// PageHelper.stretchColumnWidth fits them to the grid. Hidden columns are not set.
        /// </summary>
        private void initStandardColumnWidths(Syncfusion.Windows.Forms.Grid.Grouping.GridGroupingControl grid)
        {
            grid.TableDescriptor.Columns["PlusMinusButton"].Width = 0;
            grid.TableDescriptor.Columns["Show"].Width = 25;
            grid.TableDescriptor.Columns["Layer"].Width = 80;
            grid.TableDescriptor.Columns["Lock"].Width = 25;
            grid.TableDescriptor.Columns["Color"].Width = 40;
            grid.TableDescriptor.Columns["Size"].Width = 25;
            grid.TableDescriptor.Columns["Type"].Width = 40;
            grid.TableDescriptor.Columns["Trans."].Width = 25;
            grid.TableDescriptor.Columns["Min Zoom"].Width = 25;
            grid.TableDescriptor.Columns["Print"].Width = 25;
            PageHelper.stretchColumnWidth(grid);
        }

        /// <summary>
        /// Copies every data column by name from a GridDataTable row into a standard-table row and
        /// leaves PlusMinusButton unset. It returns false only for a null source, which is how
        /// special rows that were never loaded are skipped.
        /// </summary>
        internal bool CopyLayerItemRow(DataRow src, DataRow dest)
        {
            if (src == null)
            {
                return false;
            }
            dest["Show"] = src["Show"];
            dest["Layer"] = src["Layer"];
            dest["Lock"] = src["Lock"];
            dest["Color"] = src["Color"];
            dest["Size"] = src["Size"];
            dest["Type"] = src["Type"];
            dest["Font Size"] = src["Font Size"];
            dest["Font"] = src["Font"];
            dest["Char"] = src["Char"];
            dest["Trans."] = src["Trans."];
            dest["Min Zoom"] = src["Min Zoom"];
            dest["Max Zoom"] = src["Max Zoom"];
            dest["Print"] = src["Print"];
            dest["Description"] = src["Description"];
            dest["LayerNumber"] = src["LayerNumber"];
            dest["Dirty"] = src["Dirty"];
            dest["R"] = src["R"];
            dest["G"] = src["G"];
            dest["B"] = src["B"];
            dest["Layer Group"] = src["Layer Group"];
            dest["Layer SubGroup"] = src["Layer SubGroup"];
            dest["DispElem Idx"] = src["DispElem Idx"];
            dest["DispElemType"] = src["DispElemType"];
            return true;
        }

        /// <summary>
        /// Fills a row from one LORDELINLayerData. The displayed Layer uses the alias from
        /// LayerNameToAlias when one exists, while group and subgroup names are built from the real
        /// name. The color is rebuilt from R, G and B only, dropping any alpha, and the R, G and B
        /// columns repeat it.
        /// </summary>
        internal void CopyFromItemToRow(LORDELINLayerData item, System.Data.DataRow row)
        {
            Color layerColor = Color.FromArgb((int)item.layerColor.R, (int)item.layerColor.G, (int)item.layerColor.B);
            string realLayerName = item.strLayerName;
            if (PageHelper.LayerNameToAlias.ContainsKey(realLayerName))
            {
                realLayerName = PageHelper.LayerNameToAlias[realLayerName];
            }
            string strGroupName = GetLayerGroupName(item.strLayerName);
            // 
            row["Layer"] = realLayerName;
            row["LayerNumber"] = item.nLayerNo;
            row["Show"] = item.bIsLayerVisible;
            row["Lock"] = item.bIsLayerLocked;
            row["Layer Group"] = strGroupName;
            row["Layer SubGroup"] = GetLayerSubGroupName(item.strLayerName, (int)item.nLayerNo);
            row["DispElem Idx"] = item.nDispElemIdx;
            row["DispElemType"] = item.strDispElemType;
            row["Color"] = layerColor;
            row["Size"] = item.nLineTickness;
            // Stores the line type as its name; CopyFromRowToItem turns it back into the index.
            row["Type"] = GetLineType(item.nLineType);
            row["Min Zoom"] = item.zoomLevel;
            row["Max Zoom"] = item.zoomLevelMax;
            row["Description"] = item.strLineDesc;
            // A freshly loaded row always starts with Print true and Dirty false.
            // GetLayerDataSet(true) therefore skips it until it is edited or marked by
            // SetAllDirty.
            row["Print"] = true;
            row["Dirty"] = false;
            row["R"] = layerColor.R;
            row["G"] = layerColor.G;
            row["B"] = layerColor.B;
            Font font = new Font(item.fontFamily, (float)item.fontPointSize);
            // The FontCellCtrl is bound to the traction page's grid for groups that
            // IsTractionEquipment accepts and to the equipment page's grid otherwise. Its row
            // index is the table's current row count, which is the index the row takes when
            // LoadLayerDataSet adds it right after.
            GridGroupingControl ctl = PageHelper.IsTractionEquipment(strGroupName) ? m_pageTraction.GridControl() : m_pageEquipment.GridControl();

            FontCellCtrl ctrl = new FontCellCtrl(ctl, this.GridDataTable.Rows.Count, item.fontFamily, (float)item.fontPointSize);
            ctrl.ChangeLabelLetter(item.fontChar);
            ctrl.ChangeLabelColor(layerColor);
            row["Font"] = ctrl;
            row["Font Size"] = (float)item.fontPointSize;
            // font -- end .
            row["Trans."] = (int)item.transparancy;
            row["Char"] = item.fontChar;
        }

        /// <summary>
        /// A string in the Font column sets only the family. Otherwise the value is read as a
        /// FontCellCtrl for family, size and marker character. A failed cast, such as on a DBNull
        /// value, leaves those item fields unchanged.
        /// </summary>
        private void CopyFontFromRowToItem(DataRow row, LORDELINLayerData item)
        {
            object font = row["Font"];
            if (font != null && font.GetType() == typeof(string))
            {
                item.fontFamily = font.ToString();
                return;
            }
            try
            {
                FontCellCtrl ctrl = (FontCellCtrl)font;
                item.fontFamily = ctrl.FontFace;
                item.fontPointSize = ctrl.FontSize;
                item.fontChar = (char)(row["Char"]);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Reverses CopyFromItemToRow. Show must hold a bool or the cast throws, and an unreadable
        /// Color leaves the item's color as it was, with R, G and B then taken from that color. The
        /// displayed alias is turned back into the real layer name through GetRealName before the
        /// group names are rebuilt from it.
        /// </summary>
        private void CopyFromRowToItem(DataRow row, LORDELINLayerData item)
        {
            item.bIsLayerVisible = (bool)row["Show"];
            try
            {
                Color color = (Color)row["Color"];
                item.layerColor = color;
            }
            catch (Exception)
            {
            }
            string strLayerName = row["Layer"].ToString();
            string strGroupName = row["Layer Group"].ToString();
            string realLayerName = GetRealName(strLayerName, strGroupName);
            item.strLayerName = realLayerName;
            item.R = item.layerColor.R;
            item.G = item.layerColor.G;
            item.B = item.layerColor.B;
            item.zoomLevel = Convert.ToInt32(row["Min Zoom"]);
            item.zoomLevelMax = Convert.ToInt32(row["Max Zoom"]);
            item.nLineTickness = Convert.ToDouble(row["Size"]);
            item.strLineDesc = row["Description"].ToString();
            item.nLayerNo = Convert.ToInt32(row["LayerNumber"]);
            item.bIsLayerLocked = Convert.ToBoolean(row["Lock"]);
            //
            item.strLayerGroup = GetLayerGroupName(item.strLayerName);
            item.strLayerSubGroup = GetLayerSubGroupName(item.strLayerName, (int)item.nLayerNo);
            item.nDispElemIdx = Convert.ToInt32(row["DispElem Idx"]);
            item.strDispElemType = Convert.ToString(row["DispElemType"]);

            CopyFontFromRowToItem(row, item);
            // Font Size is read after CopyFontFromRowToItem, so the column value overrides the
            // size held in the FontCellCtrl.
            item.fontPointSize = Convert.ToSingle(row["Font Size"]);
            item.transparancy = Convert.ToDouble(row["Trans."]);
            item.nLineType = GetLineType(row["Type"].ToString());
        }

        /// <summary>
        /// Rebuilds the standard grid from GridDataTable and the four special rows, then gives the
        /// full GridDataTable to the equipment, traction and dynamic flow pages. Initialize must
        /// have run first, because it sets those pages.
        /// </summary>
        internal void UpdateGridGrouping()
        {
            UpdateGridGroupingStandard(GridDataTable, m_rowSharedBus, m_rowBusBar, m_rowDatablockTooltip, m_rowDatablockConnector);
            m_pageEquipment.UpdateGridGrouping(GridDataTable);
            m_pageTraction.UpdateGridGrouping(GridDataTable);
            m_pageDynamicFlow.UpdateGridGrouping(GridDataTable);
        }

        /// <summary>
        /// Clears and refills the grid's table. It skips rows of result groups, of layers in the
        /// distribution or track equipment maps, and of unknown groups. A standard row is kept only
        /// when its layer number differs from the previous row's, so consecutive rows sharing a
        /// number collapse to the first; numbers 5, 5, 6, 5 keep three rows (5, 6, 5).
        /// </summary>
        private void UpdateGridGroupingStandard(DataTable dtSrc, DataRow rowBus, DataRow rowBusBar, DataRow rowDatablockTooltip, DataRow rowDatablockConnector)
        {
            DataTable dtStandard = gridGroupingStandard1.DataSource as DataTable;
            dtStandard.Clear();


            int nLayerNo = -1;
            //
            // Used to remove repeated layers in the standard layer manager page
            //
            foreach (DataRow src in dtSrc.Rows)
            {
                string strLayerGroup = src["Layer Group"].ToString();
                string strLayerName = src["Layer"].ToString();
                int nCurLayerNumber = Convert.ToInt32(src["LayerNumber"]);

                if (PageHelper.IsResultGroup(strLayerGroup) || PageHelper.DistributionEquipGroupEx.ContainsKey (strLayerName)
                    || PageHelper.TrackEquipGroupEx.ContainsKey(strLayerName))
                {
                    // Skipped rows still update nLayerNo, so a standard row that follows a skipped
                    // row with the same number is dropped too.
                    nLayerNo = nCurLayerNumber;
                }
                else if (strLayerGroup.Length == 0 && GetLayerGroupName(strLayerName) == "Unknown Group"
                        || strLayerGroup == "Unknown Group")
                {
                    nLayerNo = nCurLayerNumber;
                }
                else
                {
                    if (nLayerNo != nCurLayerNumber)
                    {
                        nLayerNo = nCurLayerNumber;
                        DataRow rowFull = dtStandard.NewRow();
                        if (CopyLayerItemRow(src, rowFull))
                        {
                            dtStandard.Rows.Add(rowFull);
                        }
                    }
                }
            }
            //
            DataRow rowFull1 = dtStandard.NewRow();
            if (CopyLayerItemRow(rowBusBar, rowFull1))
            {
                dtStandard.Rows.Add(rowFull1);
            }
            DataRow rowFull2 = dtStandard.NewRow();
            if (CopyLayerItemRow(rowBus, rowFull2))
            {
                dtStandard.Rows.Add(rowFull2);
            }
            DataRow rowFull3 = dtStandard.NewRow();
            if (CopyLayerItemRow(rowDatablockConnector, rowFull3))
            {
                dtStandard.Rows.Add(rowFull3);
            }
            DataRow rowFull4 = dtStandard.NewRow();
            if (CopyLayerItemRow(rowDatablockTooltip, rowFull4))
            {
                dtStandard.Rows.Add(rowFull4);
            }
            // Column widths are set only on the first rebuild, so later rebuilds leave the user's
            // resizing alone.
            if (!m_bInitStandardGrid)
            {
                gridGroupingStandard1.ShowNestedPropertiesFields = false;
                initStandardColumnWidths(gridGroupingStandard1);
                m_bInitStandardGrid = true;
            }
        }

        /// <summary>
        /// Toggles a whole group. A fully shown group (-1) is hidden and stored as 0; any other
        /// status, including a partial count, is fully shown and stored as -1. Every record gets
        /// the new Show value and Dirty. An unknown key returns false without changing anything.
        /// </summary>
        private bool UpdateOnOffStandard(string strKey, Syncfusion.Grouping.RecordsInDetailsCollection records)
        {
            if (!standardGroupsStatus.ContainsKey(strKey))
            {
                return false;
            }
            int bNowStatus = -1;
            bool bNewStatus = true;
            if (standardGroupsStatus[strKey] < 0)
            {
                bNowStatus = 0;
                bNewStatus = false;
            }
            standardGroupsStatus[strKey] = bNowStatus;

            foreach (Syncfusion.Grouping.Record rec in records)
            {
                rec.BeginEdit();
                rec.SetValue("Show", bNewStatus);
                rec.SetValue("Dirty", true);
                rec.EndEdit();
            }

            return true;
        }

        private Syncfusion.Grouping.Group GetGroup(string groupName, Syncfusion.Grouping.GroupsInDetailsCollection groups)
        {
            return PageHelper.GetGroup(groupName, groups);
        }

        /// <summary>
        /// Moves a group's shown count by one. Example: 4 records all shown (-1) becomes 4, and
        /// hiding one gives 3. Showing it again gives 4, which equals the record count and is
        /// stored back as -1, while hiding the last shown record reaches 0, the all-hidden value.
        /// The key must already exist or the lookup throws.
        /// </summary>
        private void UpdateStandardGroupStatus(string strGroupName, Syncfusion.Grouping.Group group, bool newState)
        {
            if (standardGroupsStatus[strGroupName] == -1)
            {
                standardGroupsStatus[strGroupName] = group.Records.Count;
            }
            if (newState == false)
            {
                standardGroupsStatus[strGroupName] = standardGroupsStatus[strGroupName] - 1;
            } else
            {
                standardGroupsStatus[strGroupName] = standardGroupsStatus[strGroupName] + 1;
            }
            if (standardGroupsStatus[strGroupName] == group.Records.Count)
            {
                standardGroupsStatus[strGroupName] = -1;
            }
        }

        /// <summary>
        /// Flips the record's Lock value and marks it Dirty inside one update batch on the standard
        /// grid. It always returns true.
        /// </summary>
        internal bool OnChangeLockState(Syncfusion.Grouping.Record rec)
        {
            GridGroupingControl grid = gridGroupingStandard1;
            bool bLocked = (bool)rec.GetValue("Lock");
            if (bLocked)
            {
                bLocked = false;
            }
            else
            {
                bLocked = true;
            }
            grid.TableControl.BeginUpdate();
            rec.BeginEdit();
            rec.SetValue("Lock", bLocked);
            rec.SetValue("Dirty", true);
            rec.EndEdit();
            grid.TableControl.EndUpdate(true);
            return true;

        }

        /// <summary>
        /// Opens an ImageCellCtrl dialog placed under the clicked cell for picking a line type. A
        /// negative SelectedIndex means nothing was picked and returns false; otherwise Type is set
        /// to the picked type's name and the record is marked Dirty. This page must sit in a
        /// TabPage inside a TabControl, since both parents are dereferenced.
        /// </summary>
        internal bool OnChangeLineType(Syncfusion.Grouping.Record rec, GridTableControlCellClickEventArgs e, GridGroupingControl gridGroupingControl)
        {
            TabPage tabPage = this.Parent as TabPage;
            TabControl tabControl = tabPage.Parent as TabControl;
            GridGroupingControl grid = gridGroupingControl;
            GridCurrentCell cell = e.TableControl.CurrentCell;
            Rectangle cellRect = cell.Renderer.GetCellBoundsCore(e.Inner.RowIndex, e.Inner.ColIndex);
            // The cell's bottom-left corner is shifted by the grid's offset and converted to
            // screen coordinates through the selected tab.
            Point ptScreen = new Point(cellRect.Left + grid.Left, cellRect.Bottom + grid.Top);
            ptScreen = tabControl.SelectedTab.PointToScreen(ptScreen);
            //
            string strLineType = rec.GetValue("Type").ToString();
            ImageCellCtrl imageCtrl = new ImageCellCtrl(GetLineType(strLineType), ptScreen, cellRect.Width);
            imageCtrl.ShowDialog();
            if (imageCtrl.SelectedIndex < 0)
            {
                return false;
            }
            grid.TableControl.BeginUpdate();
            rec.BeginEdit();
            rec.SetValue("Type", GetLineType(imageCtrl.SelectedIndex));
            rec.SetValue("Dirty", true);
            rec.EndEdit();
            grid.TableControl.EndUpdate(true);
            return true;
        }

        /// <summary>
        /// Must run after UpdateGridGrouping has filled the grid's groups and before captions are
        /// drawn, because QueryCellStyleInfo and the click handlers index standardGroupsStatus.
        /// </summary>
        internal void InitGroupsStatus()
        {
            InitStandardGroupsStatus(gridGroupingStandard1);
        }

        /// <summary>
        /// For each root group, counts the records with Show true and stores a full count as -1.
        /// Example: 3 of 5 shown stores 3, 5 of 5 stores -1, and none stores 0. An empty group's
        /// count of 0 equals its record count, so it is stored as -1. Existing keys are overwritten
        /// and other keys are kept.
        /// </summary>
        internal void InitStandardGroupsStatus(GridGroupingControl gridGroupingStd)
        {
            if (standardGroupsStatus == null)
            {
                standardGroupsStatus = new Dictionary<string, int>();
            }
            Syncfusion.Grouping.GroupsInDetailsCollection groups = GetRootGroups(gridGroupingStd);
            foreach (Syncfusion.Grouping.Group group in groups)
            {
                string strCatEx = group.Category.ToString().Substring(5);
                standardGroupsStatus[strCatEx] = 0;
                foreach (Syncfusion.Grouping.Record rec in group.Records)
                {
                    bool b = Convert.ToBoolean(rec.GetValue("Show"));
                    if (b)
                    {
                        standardGroupsStatus[strCatEx] = standardGroupsStatus[strCatEx] + 1;
                    }
                }
                if (standardGroupsStatus[strCatEx] == group.Records.Count)
                {
                    standardGroupsStatus[strCatEx] = -1;
                }
            }
        }

        /// <summary>
        /// Returns "{i + 100}. {group}", where i is the index of the first map that contains the
        /// layer name, or "Unknown Group" when none does. The empty dictionaries at indexes 4 and 6
        /// match nothing but still occupy their indexes, so OtherLayersGroupEx at index 5 yields
        /// prefix 105 and DatablockGroupEx at index 16 yields 116.
        /// </summary>
        internal string GetLayerGroupName(string strLayerName)
        {
            Dictionary<string, String>[] mapsArray = {PageHelper.SegmentsGroupEx,
                                                      PageHelper.JunctionsGroupEx,
                                                      PageHelper.ResultsGroupEx,
                                                      PageHelper.SubStationGroupEx,
                                                      new Dictionary<string, String>(),
                                                      PageHelper.OtherLayersGroupEx,
                                                      new Dictionary<string, String>(),
                                                      PageHelper.LayerNameToAlias,
                                                      PageHelper.StructuresGroupEx,
                                                      PageHelper.DistributionEquipGroupEx,
                                                      PageHelper.TrackStationGroupEx,
                                                      PageHelper.TrackEdgeGroupEx,
                                                      PageHelper.TrackJunctionGroupEx,
                                                      PageHelper.TrackEquipGroupEx,
                                                      PageHelper.MapGroupEx,
                                                      PageHelper.BackGroundGroupEx,
                                                      PageHelper.DatablockGroupEx };

            string strGroupName = "Unknown Group";
            for (int i = 0; i < mapsArray.Length; ++i)
            {
                Dictionary<string, String> map = mapsArray[i];
                if (map.ContainsKey(strLayerName))
                {
                    strGroupName = string.Format("{0}. {1}", i + 100, map[strLayerName]);
                    // The first hit in the segments map (index 0) sets strSegmentsGroup, and the
                    // first hit in the junctions map (index 1) sets strJunctionGroup. These names
                    // link the two groups in the Show handlers.
                    if (i == 0 && strSegmentsGroup.Length == 0)
                    {
                        strSegmentsGroup = map[strLayerName];
                    }else if (i == 1 && strJunctionGroup.Length == 0)
                    {
                        strJunctionGroup = map[strLayerName];
                    }
                    return strGroupName;
                }
            }
            return strGroupName;
        }

        /// <summary>
        /// Builds the name from the layer number plus 100; layer 7 named "Abc" gives "107. Abc".
        /// </summary>
        private string GetLayerSubGroupName(string strLayerName, int nLayerNo)
        {
            String strSubGroupName = string.Format("{0}. {1}", nLayerNo + 100, strLayerName);
            return strSubGroupName;
        }

        public static string GetRealName(string strLayerName, string strGroupName)
        {
            return PageHelper.GetRealName(strLayerName, strGroupName);
        }

        /// <summary>
        /// Converts a line type name to its index and back through PageHelper. Rows store the name,
        /// and LORDELINLayerData stores the index.
        /// </summary>
        public static int GetLineType(string strLineType)
        {
            return PageHelper.GetLineType(strLineType);
        }

        public static string GetLineType(int nIndex)
        {
            return PageHelper.GetLineType(nIndex);
        }

        /// <summary>
        /// Creates GridDataTable's columns once; later calls return at once. Size, Trans., Min Zoom
        /// and Max Zoom are added without a type, so here they are string columns unlike the
        /// standard table's typed ones, and the copy methods read them with Convert.
        /// </summary>
        private void PrepareGridDataTable()
        {
            if (GridDataTable.Columns.Count > 0)
            {
                return;
            }
            GridDataTable.Columns.Add("Show", typeof(bool));
            GridDataTable.Columns.Add("Layer", typeof(string));
            GridDataTable.Columns.Add("Lock", typeof(bool));
            GridDataTable.Columns.Add("Color", typeof(Color));
            GridDataTable.Columns.Add("Size");
            GridDataTable.Columns.Add("Type");
            GridDataTable.Columns.Add("Font Size", typeof(float));
            GridDataTable.Columns.Add("Font", typeof(FontCellCtrl));
            GridDataTable.Columns.Add("Char", typeof(char));
            GridDataTable.Columns.Add("Trans.");
            GridDataTable.Columns.Add("Min Zoom");
            GridDataTable.Columns.Add("Max Zoom");
            GridDataTable.Columns.Add("Print", typeof(bool));
            GridDataTable.Columns.Add("Description", typeof(string));
            GridDataTable.Columns.Add("LayerNumber", typeof(int));
            GridDataTable.Columns.Add("Dirty", typeof(bool));
            GridDataTable.Columns.Add("R", typeof(int));
            GridDataTable.Columns.Add("G", typeof(int));
            GridDataTable.Columns.Add("B", typeof(int));
            GridDataTable.Columns.Add("Layer Group", typeof(string));
            GridDataTable.Columns.Add("Layer SubGroup", typeof(string));
            GridDataTable.Columns.Add("DispElem Idx", typeof(int));
            GridDataTable.Columns.Add("DispElemType", typeof(string));

        }

        /// <summary>
        /// Builds the shared-bus row from data, or from FillSharedBusByDefault when data is null.
        /// GetSharedBusData looks this row up as layer 1001. The row is kept in m_rowSharedBus and
        /// not added to GridDataTable; the three methods below do the same for bus bar, datablock
        /// tooltip and datablock connector.
        /// </summary>
        internal void LoadSharedBusData(LORDELINLayerData data)
        {
            PrepareGridDataTable();
            if (data == null)
            {
                data = new LORDELINLayerData();
                data.FillSharedBusByDefault();
            }
            m_rowSharedBus = GridDataTable.NewRow();
            CopyFromItemToRow(data, m_rowSharedBus);
        }

        internal void LoadBusBarData(LORDELINLayerData data)
        {
            PrepareGridDataTable();
            if (data == null)
            {
                data = new LORDELINLayerData();
                data.FillBusBarByDefault();
            }
            m_rowBusBar = GridDataTable.NewRow();
            CopyFromItemToRow(data, m_rowBusBar);
        }

        internal void LoadDatablockTooltipData(LORDELINLayerData data)
        {
            PrepareGridDataTable();
            if (data == null)
            {
                data = new LORDELINLayerData();
                data.FillDatablockTooltipByDefault();
            }
            m_rowDatablockTooltip = GridDataTable.NewRow();
            CopyFromItemToRow(data, m_rowDatablockTooltip);
        }

        internal void LoadDatablockConnectorData(LORDELINLayerData data)
        {
            PrepareGridDataTable();
            if (data == null)
            {
                data = new LORDELINLayerData();
                data.FillDatablockConnectorByDefault();
            }
            m_rowDatablockConnector = GridDataTable.NewRow();
            CopyFromItemToRow(data, m_rowDatablockConnector);
        }

        /// <summary>
        /// Replaces GridDataTable's rows with the collection's items. Items with an empty layer
        /// name are skipped, and an item whose copy throws is dropped silently while the rest still
        /// load.
        /// </summary>
        public void LoadLayerDataSet(LORDELINLayerDataCollection data)
        {
            if (GridDataTable.Columns.Count == 0)
            {
                PrepareGridDataTable();
            }
            else
            {
                GridDataTable.Rows.Clear();
            }
            for (int i = 0; i < data.Count; i++ )
            {
                try{
                    if (data[i].strLayerName.Length == 0)
                    {
                        continue;
                    }
                    DataRow newRow = GridDataTable.NewRow();
                    CopyFromItemToRow(data[i], newRow);
                    GridDataTable.Rows.Add(newRow);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Pushes theme values into the option controls. Each color picker's SelectedColor is built
        /// from R, G and B and copied to BackColor so the button shows it, and PageHelper popup
        /// handlers are attached to each picker's drop-down container. Thicknesses are selected by
        /// their text.
        /// </summary>
        internal void LoadStandardOptions(BELMEREXThemeData themeData)
        {
            #region Options
            checkBoxUG.Checked = themeData.UndergroundEnabled;
            // The underground line type is used directly as the index into the underground style
            // drop-down.
            comboBoxStyleUG.SelectedIndex = themeData.UndergroundLineType;
            colorPickerDeEnergized.SelectedColor = Color.FromArgb(themeData.DeEnergizedR, themeData.DeEnergizedG, themeData.DeEnergizedB);
            colorPickerDeEnergized.BackColor = colorPickerDeEnergized.SelectedColor;
            colorPickerDeEnergized.DropDownContainer.BeforeCloseUp += PageHelper.ColorButtonControlBeforeCloseUp;
            colorPickerDeEnergized.DropDownContainer.BeforePopup += PageHelper.ColorButtonControlBeforePopup;
            #endregion

            #region Selection
            colorPickerSelected.SelectedColor = Color.FromArgb(themeData.selection.R, themeData.selection.G, themeData.selection.B);
            colorPickerSelected.BackColor = colorPickerSelected.SelectedColor;
            colorPickerSelected.DropDownContainer.BeforeCloseUp += PageHelper.ColorButtonControlBeforeCloseUp;
            colorPickerSelected.DropDownContainer.BeforePopup += PageHelper.ColorButtonControlBeforePopup;
            checkBoxSelectedColor.Checked = themeData.selection.bChangeColor;
            colorPickerSelectedColorSub.SelectedColor = Color.FromArgb(themeData.selection.subR, themeData.selection.subG, themeData.selection.subB);
            colorPickerSelectedColorSub.BackColor = colorPickerSelectedColorSub.SelectedColor;
            colorPickerSelectedColorSub.DropDownContainer.BeforeCloseUp += PageHelper.ColorButtonControlBeforeCloseUp;
            colorPickerSelectedColorSub.DropDownContainer.BeforePopup += PageHelper.ColorButtonControlBeforePopup;
            checkBoxSelectedColorSub.Checked = themeData.selection.bChangeSubColor;
            checkBoxSelectedThickness.Checked = themeData.selection.bChangeThickness;
            comboSelectedThickness.Text = themeData.selection.fThickness.ToString();
            #endregion

            #region Trace
            colorPickerTrace.SelectedColor = Color.FromArgb(themeData.traceOption.R, themeData.traceOption.G, themeData.traceOption.B);
            colorPickerTrace.BackColor = colorPickerTrace.SelectedColor;
            colorPickerTrace.DropDownContainer.BeforeCloseUp += PageHelper.ColorButtonControlBeforeCloseUp;
            colorPickerTrace.DropDownContainer.BeforePopup += PageHelper.ColorButtonControlBeforePopup;
            checkBoxTraceColor.Checked = themeData.traceOption.bChangeColor;
            colorPickerTraceColorSub.SelectedColor = Color.FromArgb(themeData.traceOption.subR, themeData.traceOption.subG, themeData.traceOption.subB);
            colorPickerTraceColorSub.BackColor = colorPickerTraceColorSub.SelectedColor;
            colorPickerTraceColorSub.DropDownContainer.BeforeCloseUp += PageHelper.ColorButtonControlBeforeCloseUp;
            colorPickerTraceColorSub.DropDownContainer.BeforePopup += PageHelper.ColorButtonControlBeforePopup;
            checkBoxTraceColorSub.Checked = themeData.traceOption.bChangeSubColor;
            checkBoxTraceThickness.Checked = themeData.traceOption.bChangeThickness;
            comboTraceThickness.Text = themeData.traceOption.fThickness.ToString();
            #endregion
        }

        /// <summary>
        /// Marks every GridDataTable row Dirty. The standard grid's table receives the flag only
        /// through the copies made by the next UpdateGridGrouping.
        /// </summary>
        internal void SetAllDirty()
        {
            foreach (DataRow row in this.GridDataTable.Rows)
            {
                row["Dirty"] = true;
            }
        }

        /// <summary>
        /// Copies the first standard-table row with the given layer number into item and returns
        /// true, or returns false when no row has that number.
        /// </summary>
        private bool CopyFromTableToItem(int layerNum, LORDELINLayerData item)
        {
            DataTable dt = gridGroupingStandard1.DataSource as DataTable;
            foreach (DataRow row in dt.Rows)
            {
                int layerNumber = Convert.ToInt32(row["LayerNumber"]);
                if (layerNumber == layerNum)
                {
                    CopyFromRowToItem(row, item);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Prefers the edited standard-grid row for layer 1001 and falls back to the stored row,
        /// loading a default first if none was ever loaded, so a filled item is always returned.
        /// </summary>
        internal LORDELINLayerData GetSharedBusData()
        {
            if (m_rowSharedBus == null)
            {
                LoadSharedBusData(null);
            }
            LORDELINLayerData data = new LORDELINLayerData();
            if (!CopyFromTableToItem(1001, data))
            {
                CopyFromRowToItem(m_rowSharedBus, data);
            }

            return data;
        }

        /// <summary>
        /// Same pattern as GetSharedBusData, for layer 1002 and the bus bar row.
        /// </summary>
        internal LORDELINLayerData GetBusBarData()
        {
            if (m_rowBusBar == null)
            {
                LoadBusBarData(null);
            }
            LORDELINLayerData data = new LORDELINLayerData();
            if (!CopyFromTableToItem(1002, data))
            {
                CopyFromRowToItem(m_rowBusBar, data);
            }
            return data;
        }

        /// <summary>
        /// Same pattern, for layer 1003 and the datablock tooltip row.
        /// </summary>
        internal LORDELINLayerData GetDatablockTooltipData()
        {
            if (m_rowDatablockTooltip == null)
            {
                LoadDatablockTooltipData(null);
            }
            LORDELINLayerData data = new LORDELINLayerData();
            if (!CopyFromTableToItem(1003, data))
            {
                CopyFromRowToItem(m_rowDatablockTooltip, data);
            }
            return data;
        }

        /// <summary>
        /// Same pattern, for layer 1004 and the datablock connector row.
        /// </summary>
        internal LORDELINLayerData GetDatablockConnectorData()
        {
            if (m_rowDatablockConnector == null)
            {
                LoadDatablockConnectorData(null);
            }
            LORDELINLayerData data = new LORDELINLayerData();
            if (!CopyFromTableToItem(1004, data))
            {
                CopyFromRowToItem(m_rowDatablockConnector, data);
            }
            return data;
        }

        /// <summary>
        /// Returns the layer data of all pages
        /// </summary>
        /// <param name="bDirtyOnly"> true: only the dirty layers are returned</param>
        /// <returns></returns>
        public LORDELINLayerDataCollection GetLayerDataSet(bool bDirtyOnly)
        {
            // Commits any pending grid edit first, so the current record's latest values are read.
            // It then walks the standard table and the three other pages' tables.
            gridGroupingStandard1.Table.EndEdit();
            LORDELINLayerDataCollection dataCollection = new LORDELINLayerDataCollection();
            System.Data.DataTable[] dts = { gridGroupingStandard1.DataSource as System.Data.DataTable, 
                                            m_pageEquipment.GetDataSource(), 
                                            m_pageTraction.GetDataSource(),
                                            m_pageDynamicFlow.GetDataSource()};
            foreach (DataTable dt in dts)
            {
                foreach (System.Data.DataRow row in dt.Rows)
                {
                    LORDELINLayerData item = new LORDELINLayerData();
                    // Every row must hold a bool in Dirty, or the cast throws.
                    item.dirty = (bool)row["Dirty"];
                    if (item.dirty || !bDirtyOnly)
                    {
                        item.nLayerNo = Convert.ToInt32(row["LayerNumber"]);
                        // Layer numbers above 1000 are the special rows, which are returned by the
                        // Get*Data methods instead.
                        if (item.nLayerNo > 1000)
                        {
                            continue;
                        }
                        CopyFromRowToItem(row, item);
                        dataCollection.Add(item);

                        // For the standard table and any table named "GIS Results", each
                        // GridDataTable row with the same layer number but another DispElem Idx
                        // adds a copy of the item carrying that index. Example: layer 5 present
                        // with indexes 0 and 2, with the table row holding 0, adds one copy with
                        // index 2.
                        if (dt.TableName == "Standard Table" || dt.TableName == "GIS Results")
                        { // continue to process dispelem layer number
                            foreach (DataRow dispelemRow in GridDataTable.Rows)
                            {
                                int nLayerNo = Convert.ToInt32(dispelemRow["LayerNumber"]);
                                int nDispElemIdx = Convert.ToInt32(dispelemRow["DispElem Idx"]);
                                if (nLayerNo == item.nLayerNo && nDispElemIdx != item.nDispElemIdx)
                                {
                                    LORDELINLayerData addItem = new LORDELINLayerData();
                                    addItem.assign(item);
                                    addItem.nDispElemIdx = nDispElemIdx;
                                    dataCollection.Add(addItem);
                                }
                            }
                        }
                    }
                }
            }
            return dataCollection;
        }

        internal void GetStandardOptions(BELMEREXThemeData themeData)
        {
            #region Options
            themeData.DeEnergizedB = colorPickerDeEnergized.SelectedColor.B;
            themeData.DeEnergizedG = colorPickerDeEnergized.SelectedColor.G;
            themeData.DeEnergizedR = colorPickerDeEnergized.SelectedColor.R;
            #endregion

            #region Selection
            themeData.selection.B = colorPickerSelected.SelectedColor.B;
            themeData.selection.G = colorPickerSelected.SelectedColor.G;
            themeData.selection.R = colorPickerSelected.SelectedColor.R;
            themeData.selection.bChangeColor = checkBoxSelectedColor.Checked;
            themeData.selection.bChangeThickness = checkBoxSelectedThickness.Checked;
            themeData.selection.fThickness = Convert.ToDouble(comboSelectedThickness.Text);
            themeData.selection.subB = colorPickerSelectedColorSub.SelectedColor.B;
            themeData.selection.subG = colorPickerSelectedColorSub.SelectedColor.G;
            themeData.selection.subR = colorPickerSelectedColorSub.SelectedColor.R;
            themeData.selection.bChangeSubColor = checkBoxSelectedColorSub.Checked;
            #endregion

            #region Trace
            themeData.traceOption.B = colorPickerTrace.SelectedColor.B;
            themeData.traceOption.G = colorPickerTrace.SelectedColor.G;
            themeData.traceOption.R = colorPickerTrace.SelectedColor.R;
            themeData.traceOption.bChangeColor = checkBoxTraceColor.Checked;
            themeData.traceOption.bChangeThickness = checkBoxTraceThickness.Checked;
            themeData.traceOption.fThickness = Convert.ToDouble(comboTraceThickness.Text);
            themeData.traceOption.subB = colorPickerTraceColorSub.SelectedColor.B;
            themeData.traceOption.subG = colorPickerTraceColorSub.SelectedColor.G;
            themeData.traceOption.subR = colorPickerTraceColorSub.SelectedColor.R;
            themeData.traceOption.bChangeSubColor = checkBoxTraceColorSub.Checked;
            #endregion

            #region Options
            themeData.UndergroundEnabled = checkBoxUG.Checked;
            // Stored as the index of the underground style drop-down, which is how
            // LoadStandardOptions reads it back.
            themeData.UndergroundLineType = comboBoxStyleUG.SelectedIndex;
            #endregion
        }

        #endregion
    }
}
