/*
 * Shows equipment layers in a Syncfusion grouping grid built over a DataTable, with hidden
 * global-font controls beside it. Initialize must run first: it stores the theme handler and
 * sibling pages, fills the font combo boxes, defines the grid's columns and seeds the per-group
 * on/off map. UpdateGridGrouping then refills the grid's table from a source table, and
 * InitGroupsStatus rebuilds the group map from the new rows. Grid events restyle cells on demand,
 * toggle whole groups from a caption checkbox, mark edited records Dirty and reapply the theme,
 * while several events are passed on to PageStandard or PageHelper.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Grid.Grouping;
using QuadeVex;
using Syncfusion.Grouping;
using System.Drawing.Text;
using System.Drawing;

namespace IxteTia
{
    /// <summary>
    /// Hosts the equipment grid; the group on/off map is shared by the styling handler, the click
    /// handler and the group-status setup.
    /// </summary>
    public class PageEquipment : UserControl
    {
        #region UserControls

        /// <summary>
        /// Builds only the designer controls. Initialize must run before any grid or combo event,
        /// because the handlers use m_themeHandler and m_pageStandard without setting them.
        /// </summary>
        public PageEquipment()
        {
            InitializeComponent();
        }


        /// <summary>
        /// One-time setup called by the owner. Both combo boxes select index 0, so each needs at
        /// least one entry: PageHelper.m_aryFontSize must be non-empty and the machine must have an
        /// installed font.
        /// </summary>
        internal void Initialize(IThemeHandler themeHandler, PageStandard pageStandard, PageTraction pageTraction)
        {
            m_themeHandler = themeHandler;
            m_pageStandard = pageStandard;
            m_pageTraction = pageTraction;

            comboBoxGlobalFontSize.Items.Clear();
            double[] aryFontSize = PageHelper.m_aryFontSize;
            foreach (double dFontSize in aryFontSize)
            {
                double font_size = (double)dFontSize;
                comboBoxGlobalFontSize.Items.Add(font_size.ToString());
            }
            comboBoxGlobalFontSize.SelectedIndex = 0;

            comboBoxGlobalFontFace.Items.Clear();
            // InstalledFontCollection lists the font families installed on the machine, and their
            // names are added in the order it returns them.
            InstalledFontCollection fonts = new InstalledFontCollection();
            FontFamily[] families = fonts.Families;
            foreach (FontFamily font in families)
            {
                comboBoxGlobalFontFace.Items.Add(font.Name);
            }
            comboBoxGlobalFontFace.SelectedIndex = 0;

            {
                // The table starts empty, so seeding group status here finds no groups.
                // InitGroupsStatus repeats the seeding after UpdateGridGrouping has added rows.
                DataTable dtEquipmentTable = new DataTable("Equipment Table");
                SetupEquipmentGrid(dtEquipmentTable, gridGroupingEquipment1);
                InitEquipmentGroupsStatus(gridGroupingEquipment1);
            }
        }

        /// <summary>
        /// Defines the table schema and the grid's look. The column names are string keys reused by
        /// AddEquipmentRow, the cell handlers and any source table passed to UpdateGridGrouping, so
        /// renaming one means changing every lookup.
        /// </summary>
        internal void SetupEquipmentGrid(DataTable dtTable, GridGroupingControl gridGroupingEquipment1)
        {
            // Gets width 0 in initEquipmentColumnWidths, so the column takes no visible space.
            PageHelper.AddColumn(dtTable, "PlusMinusButton", typeof(int));
            PageHelper.AddColumn(dtTable, "Show", typeof(bool));
            PageHelper.AddColumn(dtTable, "Layer", typeof(string));
            PageHelper.AddColumn(dtTable, "Lock", typeof(bool));
            PageHelper.AddColumn(dtTable, "Color", typeof(Color));
            PageHelper.AddColumn(dtTable, "Size", typeof(float));
            PageHelper.AddColumn(dtTable, "Type", typeof(string));
            PageHelper.AddColumn(dtTable, "Font Size", typeof(float));
            PageHelper.AddColumn(dtTable, "Font", typeof(FontCellCtrl));
            PageHelper.AddColumn(dtTable, "Char", typeof(char));
            PageHelper.AddColumn(dtTable, "Trans.", typeof(int));
            PageHelper.AddColumn(dtTable, "Min Zoom", typeof(int));
            PageHelper.AddColumn(dtTable, "Max Zoom", typeof(int));
            PageHelper.AddColumn(dtTable, "Print", typeof(bool));

            // internal
            PageHelper.AddColumn(dtTable, "Description", typeof(string)); // visual
            PageHelper.AddColumn(dtTable, "LayerNumber", typeof(int));  // internal unique id for translation.
            // Set to true when the user edits a record or toggles its group; copied unchanged from
            // the source row otherwise.
            PageHelper.AddColumn(dtTable, "Dirty", typeof(Boolean));
            PageHelper.AddColumn(dtTable, "R", typeof(int));
            PageHelper.AddColumn(dtTable, "G", typeof(int));
            PageHelper.AddColumn(dtTable, "B", typeof(int));

            // hidden grouping column
            PageHelper.AddColumn(dtTable, "Layer Group", typeof(string));
            // The grid groups records by this column, and each group's caption shows its value.
            PageHelper.AddColumn(dtTable, "Layer SubGroup", typeof(string));

            PageHelper.AddColumn(dtTable, "DispElem Idx", typeof(int));
            // Read by the Layer cell styling to show PageHelper.GetDispElemName's text in place of
            // the stored layer value.
            PageHelper.AddColumn(dtTable, "DispElemType", typeof(string));

            // Binding comes before the TableDescriptor changes below, because Columns["Font"] and
            // the other lookups need the descriptor columns that the grid creates from this table.
            gridGroupingEquipment1.DataSource = dtTable;

            // Turns off nested fields, so that double header is not created for each child list sub object.
            gridGroupingEquipment1.ShowNestedPropertiesFields = false;

            // Hide columns in the child-level grid.
            gridGroupingEquipment1.TableDescriptor.VisibleColumns.Remove("Lock");
            // These columns are only removed from view; they stay in the table and can still be
            // read with GetValue.
            gridGroupingEquipment1.TableDescriptor.VisibleColumns.Remove("Layer Group");
            gridGroupingEquipment1.TableDescriptor.VisibleColumns.Remove("Description");
            gridGroupingEquipment1.TableDescriptor.VisibleColumns.Remove("Type");
            gridGroupingEquipment1.TableDescriptor.VisibleColumns.Remove("Size");
            gridGroupingEquipment1.TableDescriptor.VisibleColumns.Remove("Char");
            gridGroupingEquipment1.TableDescriptor.VisibleColumns.Remove("LayerNumber");
            gridGroupingEquipment1.TableDescriptor.VisibleColumns.Remove("Dirty");
            gridGroupingEquipment1.TableDescriptor.VisibleColumns.Remove("R");
            gridGroupingEquipment1.TableDescriptor.VisibleColumns.Remove("G");
            gridGroupingEquipment1.TableDescriptor.VisibleColumns.Remove("B");
            gridGroupingEquipment1.TableDescriptor.VisibleColumns.Remove("Layer SubGroup");
            gridGroupingEquipment1.TableDescriptor.VisibleColumns.Remove("DispElem Idx");
            gridGroupingEquipment1.TableDescriptor.VisibleColumns.Remove("DispElemType");

            gridGroupingEquipment1.Appearance.GroupCaptionCell.Font.Bold = true;
            gridGroupingEquipment1.Appearance.AnyCell.ShowButtons = GridShowButtons.ShowCurrentRow;
            gridGroupingEquipment1.TableDescriptor.Appearance.AnyRecordFieldCell.HorizontalAlignment = GridHorizontalAlignment.Right;

            // Registers the custom cell model under the name "FontCellCtrl". QueryCellStyleInfo
            // later puts each record's FontCellCtrl into Style.Tag for this model to draw.
            gridGroupingEquipment1.TableModel.CellModels.Add("FontCellCtrl", new CustomControlCellModel(gridGroupingEquipment1.TableModel.Model));
            gridGroupingEquipment1.TableDescriptor.Columns["Font"].Appearance.AnyRecordFieldCell.CellType = "FontCellCtrl";  // use user model.

            // Color cells act as swatches: QueryCellStyleInfo sets both text and back color to the
            // value, and font size 1 keeps the text small.
            gridGroupingEquipment1.TableDescriptor.Columns["Color"].Appearance.AnyRecordFieldCell.CellType = GridCellTypeName.ColorEdit;
            gridGroupingEquipment1.TableDescriptor.Columns["Color"].Appearance.AnyRecordFieldCell.HorizontalAlignment = GridHorizontalAlignment.Center;
            gridGroupingEquipment1.TableDescriptor.Columns["Color"].Appearance.AnyRecordFieldCell.Font.Size = 1;

            gridGroupingEquipment1.TableDescriptor.Columns["Type"].Appearance.AnyRecordFieldCell.CellType = GridCellTypeName.Image;
            gridGroupingEquipment1.TableDescriptor.Columns["Type"].Appearance.AnyRecordFieldCell.ImageList = imageListLineType;
            gridGroupingEquipment1.TableDescriptor.Columns["Type"].Appearance.AnyRecordFieldCell.ImageSizeMode = GridImageSizeMode.Normal;

            // Min and Max Zoom are editable combo boxes over PageHelper.m_aryZoomLevel, so a user
            // can choose a listed level or type one.
            gridGroupingEquipment1.TableDescriptor.Columns["Min Zoom"].Appearance.AnyRecordFieldCell.CellType = GridCellTypeName.ComboBox;
            gridGroupingEquipment1.TableDescriptor.Columns["Min Zoom"].Appearance.AnyRecordFieldCell.DropDownStyle = GridDropDownStyle.Editable;
            gridGroupingEquipment1.TableDescriptor.Columns["Min Zoom"].Appearance.AnyRecordFieldCell.AutoCompleteInEditMode = GridComboSelectionOptions.Both;
            gridGroupingEquipment1.TableDescriptor.Columns["Min Zoom"].Appearance.AnyRecordFieldCell.DataSource = PageHelper.m_aryZoomLevel;

            gridGroupingEquipment1.TableDescriptor.Columns["Max Zoom"].Appearance.AnyRecordFieldCell.CellType = GridCellTypeName.ComboBox;
            gridGroupingEquipment1.TableDescriptor.Columns["Max Zoom"].Appearance.AnyRecordFieldCell.DropDownStyle = GridDropDownStyle.Editable;
            gridGroupingEquipment1.TableDescriptor.Columns["Max Zoom"].Appearance.AnyRecordFieldCell.AutoCompleteInEditMode = GridComboSelectionOptions.Both;
            gridGroupingEquipment1.TableDescriptor.Columns["Max Zoom"].Appearance.AnyRecordFieldCell.DataSource = PageHelper.m_aryZoomLevel;
            gridGroupingEquipment1.TableDescriptor.Columns["Layer"].Appearance.AnyRecordFieldCell.HorizontalAlignment = GridHorizontalAlignment.Left;
            gridGroupingEquipment1.TableDescriptor.Columns["Layer"].Appearance.AnyRecordFieldCell.ReadOnly = true;
            gridGroupingEquipment1.TableDescriptor.Columns["Lock"].Appearance.AnyRecordFieldCell.CellType = GridCellTypeName.Image;
            gridGroupingEquipment1.TableDescriptor.Columns["Lock"].Appearance.AnyRecordFieldCell.ImageList = imageListLock;
            // Transparency is limited to 0 through 100 by the up-down editor.
            gridGroupingEquipment1.TableDescriptor.Columns["Trans."].Appearance.AnyRecordFieldCell.CellType = GridCellTypeName.NumericUpDown;
            gridGroupingEquipment1.TableDescriptor.Columns["Trans."].Appearance.AnyRecordFieldCell.NumericUpDown.Maximum = 100;
            gridGroupingEquipment1.TableDescriptor.Columns["Trans."].Appearance.AnyRecordFieldCell.NumericUpDown.Minimum = 0;
            gridGroupingEquipment1.TableDescriptor.Columns["Font Size"].Appearance.AnyRecordFieldCell.CellType = GridCellTypeName.ComboBox;
            gridGroupingEquipment1.TableDescriptor.Columns["Font Size"].Appearance.AnyRecordFieldCell.DataSource = PageHelper.m_aryFontSize;
            gridGroupingEquipment1.TableDescriptor.Columns["Font Size"].Appearance.AnyRecordFieldCell.DropDownStyle = GridDropDownStyle.Editable;
            gridGroupingEquipment1.TableDescriptor.Columns["Font Size"].Appearance.AnyRecordFieldCell.AutoCompleteInEditMode = GridComboSelectionOptions.Both;

            // Show is read-only, disabled and drawn as an image. Its value changes only through
            // the group-caption checkbox in UpdateOnOffEquipment.
            gridGroupingEquipment1.TableDescriptor.Columns["Show"].Appearance.AnyRecordFieldCell.ReadOnly = true;
            gridGroupingEquipment1.TableDescriptor.Columns["Show"].Appearance.AnyRecordFieldCell.Enabled = false;
            gridGroupingEquipment1.TableDescriptor.Columns["Show"].Appearance.AnyRecordFieldCell.CellType = GridCellTypeName.Image;
            gridGroupingEquipment1.TableDescriptor.Columns["Show"].Appearance.AnyRecordFieldCell.ImageList = imageListLock;
            gridGroupingEquipment1.TableDescriptor.Columns["Show"].Appearance.AnyRecordFieldCell.ImageIndex = 0;


            // Turning StrictValueType off relaxes the cell's check that an entered value converts
            // to the column's value type.
            gridGroupingEquipment1.TableDescriptor.Columns["Min Zoom"].Appearance.AnyRecordFieldCell.StrictValueType = false;
            gridGroupingEquipment1.TableDescriptor.Columns["Max Zoom"].Appearance.AnyRecordFieldCell.StrictValueType = false;
            gridGroupingEquipment1.TableDescriptor.Columns["Trans."].Appearance.AnyRecordFieldCell.StrictValueType = false;
            gridGroupingEquipment1.TableDescriptor.Columns["Font Size"].Appearance.AnyRecordFieldCell.StrictValueType = false;
            gridGroupingEquipment1.TableDescriptor.Columns["Color"].Appearance.AnyRecordFieldCell.StrictValueType = false;

            // Restrict column moving/sorting/moving columns on top
            gridGroupingEquipment1.TableOptions.AllowDragColumns = false;
            gridGroupingEquipment1.TableOptions.AllowSortColumns = false;
            gridGroupingEquipment1.TableDescriptor.AllowNew = false;
            gridGroupingEquipment1.TableDescriptor.AllowRemove = false;

            // This expands only the groups that exist now, which is none for the empty table.
            // IsExpandedInitialValue makes groups created by later refills start expanded.
            gridGroupingEquipment1.Table.ExpandAllGroups();
            //invisible rows, as we have two out of the box
            gridGroupingEquipment1.TopLevelGroupOptions.ShowCaption = false;
            gridGroupingEquipment1.TopLevelGroupOptions.IsExpandedInitialValue = true;
            gridGroupingEquipment1.ChildGroupOptions.IsExpandedInitialValue = true;

            //child grouping by above column values.
            gridGroupingEquipment1.TableDescriptor.GroupedColumns.Add("Layer SubGroup");

            //the group header shows the category only
            gridGroupingEquipment1.ChildGroupOptions.CaptionText = "{Category}";

            //this will hide the record selector
            gridGroupingEquipment1.TableOptions.ShowRowHeader = false;
            gridGroupingEquipment1.TableControl.SupportsTransparentBackColor = true;

            // Attach event handlers.
            gridGroupingEquipment1.TableControlCurrentCellKeyPress += new GridTableControlKeyPressEventHandler(gridStandardCurrentCellKeyPress);
            // These handlers are in addition to the grid events wired in InitializeComponent.
            gridGroupingEquipment1.TableControlCurrentCellActivated += new GridTableControlEventHandler(PageHelper.tableControlCurrentCellActivated);
            gridGroupingEquipment1.TableControlCurrentCellErrorMessage += new GridTableControlCurrentCellErrorMessageEventHandler(PageHelper.TableControlCurrentCellErrorMessage);
            gridGroupingEquipment1.TableControlResizingColumns += new GridTableControlResizingColumnsEventHandler(PageHelper.gridStandardTableControlResizingColumns);
        }
        /// <summary>
        /// Re-fits the columns to the grid through PageHelper.stretchColumnWidth when the host
        /// resizes.
        /// </summary>
        internal void ParentSizeChanged(TabPage tabPageEquipment)
        {
            PageHelper.stretchColumnWidth(gridGroupingEquipment1);
        }
        /// <summary>
        /// Passes key presses to the shared PageHelper handler, together with this page's theme
        /// handler.
        /// </summary>
        private void gridStandardCurrentCellKeyPress(object sender, GridTableControlKeyPressEventArgs e)
        {
            PageHelper.gridStandardCurrentCellKeyPress(m_themeHandler, sender, e);
        }

        #endregion

        #region GlobalFont

        /// <summary>
        /// Focusing any global-font control calls HandleDefaultTheme; its result is not used here.
        /// </summary>
        private void checkBoxGlobalFont_Enter(object sender, EventArgs ev)
        {
            m_themeHandler.HandleDefaultTheme();
        }

        private void comboBoxGlobalFontFace_Enter(object sender, EventArgs ev)
        {
            m_themeHandler.HandleDefaultTheme();
        }

        private void comboBoxGlobalFontSize_Enter(object sender, EventArgs ev)
        {
            m_themeHandler.HandleDefaultTheme();
        }
        #endregion

        #region Equipment

        /// <summary>
        /// Only calls HandleDefaultTheme. The group on/off toggle itself runs in
        /// TableControlCellClick.
        /// </summary>
        internal void gridGroupingEquipment_TableControlCheckBoxClick(object sender, GridTableControlCellClickEventArgs e)
        {
            m_themeHandler.HandleDefaultTheme();
        }

        internal void gridGroupingEquipment_TableControlPrepareViewStyleInfo(object sender, GridTableControlPrepareViewStyleInfoEventArgs e)
        {
        }

        /// <summary>
        /// Push-button clicks, including the header +/- cell built in QueryCellStyleInfo, go to
        /// PageStandard's handler with this grid as the sender.
        /// </summary>
        internal void gridGroupingEquipment_TableControlPushButtonClick(object sender, GridTableControlCellPushButtonClickEventArgs e)
        {
            m_pageStandard.gridGroupingStandard_TableControlPushButtonClick(sender, e);
        }

        /// <summary>
        /// Runs for each cell the grid draws and changes only styles, apart from moving and sizing
        /// the font controls. Steps run in order: header +/- button, group-caption checkbox, an
        /// exit for cells without a column or header cells, per-column rules when records exist,
        /// then the color swatch and the read-only theme rule.
        /// </summary>
        internal void gridGroupingEquipment_QueryCellStyleInfo(object sender, GridTableCellStyleInfoEventArgs e)
        {
            //
            // Handle + or - of outline/group expando in header cell.
            //
            if (e.Style.CellType == "ColumnHeaderCell" && e.TableCellIdentity.ColIndex == 1)
            {
                // The column-1 header becomes a push button whose label follows
                // PageHelper.CanExpand: "+" when it returns true, "-" otherwise.
                e.Style.CellType = GridCellTypeName.PushButton;
                if (PageHelper.CanExpand(sender as GridGroupingControl))
                {
                    e.Style.Description = "+";
                }
                else
                {
                    e.Style.Description = "-";
                }
                e.Style.Enabled = true;    // Don't allow button to be grayed out
            }

            //
            // Group caption cells show a checkbox that turns the whole group on or off.
            //
            if (e.TableCellIdentity.TableCellType == GridTableCellType.GroupCaptionCell
                && e.Style.Text != null
                && e.Style.Text.Length > 5)
            {
                // The caption text minus its first five characters becomes the group key; for
                // example "12345Pumps" becomes "Pumps". The length check above keeps that key at
                // least one character long. The key must match the one built in
                // InitEquipmentGroupsStatus, and the click handler reads it back from Description.
                e.Style.CellType = GridCellTypeName.CheckBox;
                e.Style.Description = e.Style.Text.Substring(5);
                e.Style.TriState = true;

                // Groups missing from the status map show as unchecked.
                e.Style.CellValue = false;
                if (equipmentGroupsStatus.ContainsKey(e.Style.Description))
                {
                    e.Style.CellValue = equipmentGroupsStatus[e.Style.Description];
                }

                e.Style.Enabled = true;    // Don't allow button to be grayed out
            }

            // Cells with no column, such as group captions, need no more styling.
            if (e.Style.TableCellIdentity.Column == null)
                return;

            // Header cells have been handled above, so styling stops here.
            if (e.Style.CellType == GridCellTypeName.Header || e.Style.CellType == "ColumnHeaderCell")
            {
                string strColHeaderText = e.Style.CellValue.ToString();
                return;
            }

            GridGroupingControl gridGroupingEquip = sender as GridGroupingControl;
            int rowIndex = e.TableCellIdentity.RowIndex;
            int colIndex = e.TableCellIdentity.ColIndex;

            string strDispElementType = "";
            // The parent group's Category gives the display-element type id that
            // PageHelper.IsTrackMarker tests. It stays "" when the row has no parent group.
            Element element = gridGroupingEquip.Table.DisplayElements[rowIndex];
            if (element != null &&
                element.ParentGroup != null &&
                element.ParentGroup.Category != null)
            {
                strDispElementType = element.ParentGroup.Category.ToString(); // display element type ids
            }

            // The column rules below run only when the table has at least one record.
            int nRecordCount = gridGroupingEquip.Table.Records.Count;

            if (nRecordCount > 0)
            {
                if (e.Style.TableCellIdentity.Column.Name == "Font" &&
                    e.Style.CellType == "FontCellCtrl")
                {
                    Element ele = gridGroupingEquip.Table.DisplayElements[rowIndex];
                    Record rec = ele.ParentRecord;
                    if (rec != null)
                    {
                        // The Font column holds a FontCellCtrl object, not text; a row without one
                        // is left alone.
                        FontCellCtrl fontCtrl = (FontCellCtrl)rec.GetValue("Font");
                        if (fontCtrl != null)
                        {
                            // The control starts off-screen, and its width is set on each query
                            // because the column width is known only at draw time.
                            fontCtrl.Location = new Point(10000, 10000); // hide at start to eliminate odd flicker at mgr dialog start.
                            fontCtrl.SetControlSize(new Size(e.TableCellIdentity.Column.Width, fontCtrl.Size.Height)); // can't setup till we know actual col width.
                            e.Style.Tag = fontCtrl;

                            // In track-marker rows the font control is grayed and the cell is
                            // disabled, so the click handler's column actions skip it.
                            if (PageHelper.IsTrackMarker(strDispElementType))
                            {
                                fontCtrl.BackColor = Color.LightGray;
                                e.Style.Enabled = false;
                            }
                        }
                    }
                }
                if (e.Style.TableCellIdentity.Column.Name == "Layer")
                {
                    Element ele = gridGroupingEquip.Table.DisplayElements[rowIndex];

                    if (ele.ParentRecord != null)
                    {
                        // Only the shown text changes; the stored Layer value, which
                        // UpdateGridGrouping filters on, stays the same.
                        string strDispElemType = (string)ele.ParentRecord.GetValue("DispElemType");
                        e.Style.Text = PageHelper.GetDispElemName(strDispElemType);
                    }
                }
                if (e.Style.TableCellIdentity.Column.Name == "Color" ||
                    e.Style.TableCellIdentity.Column.Name == "Font Size")
                {
                    // In track-marker rows Color and Font Size are blanked and disabled. Since the
                    // swatch step below needs Enabled, these cells keep the light gray background.
                    if (PageHelper.IsTrackMarker(strDispElementType))
                    {
                        e.Style.Enabled = false;
                        e.Style.Text = "";
                        e.Style.BackColor = Color.LightGray;
                    }
                }
            }

            // The cast to Color throws when the cell value is not a Color, for example DBNull. The
            // empty catch then skips the rest of this block for that cell, including the read-only
            // rule.
            try
            {
                if (e.Style.CellType == GridCellTypeName.ColorEdit && e.Style.Enabled)
                {
                    // Matching text and back colors hide the value text, so the cell shows only a
                    // color block; the drop-down button is hidden too.
                    e.Style.BackColor = (Color)e.Style.CellValue;
                    e.Style.TextColor = (Color)e.Style.CellValue;
                    e.Style.ShowButtons = GridShowButtons.Hide;
                }

                //
                // Theme read only
                //
                if (m_themeHandler != null && m_themeHandler.IsThemeReadOnly())
                {
                    // A read-only theme makes every cell that reaches this step read-only.
                    e.Style.ReadOnly = true;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Click steps run in order. A true result from HandleDefaultTheme consumes the click. A
        /// read-only theme cancels it. A group-caption checkbox toggles its whole group. Otherwise
        /// an enabled field cell runs its column action. The grid repaints unless the method
        /// returned early.
        /// </summary>
        internal void gridGroupingEquipment_TableControlCellClick(object sender, GridTableControlCellClickEventArgs e)
        {
            GridGroupingControl grid = sender as GridGroupingControl;
            if (grid == null)
                return;

            //
            // Under theme control, activate the new theme.
            //
            if (m_themeHandler.HandleDefaultTheme())
                return;

            //
            // A read-only theme ignores the click.
            //
            if (m_themeHandler != null && m_themeHandler.IsThemeReadOnly())
            {
                // Cancelling stops the grid's own click handling, so a checkbox or editor cannot
                // change under a read-only theme.
                e.Inner.Cancel = true;
                return;
            }

            // Reads the clicked cell's style, which QueryCellStyleInfo has already set, so
            // CellType and Description show what was drawn.
            GridTableCellStyleInfo info = e.TableControl.Model[e.Inner.RowIndex, e.Inner.ColIndex];

            // Process turn on/off of header group parent level via user's checkbox click.
            if (info.TableCellIdentity.TableCellType == GridTableCellType.GroupCaptionCell
                && info.CellType == GridCellTypeName.CheckBox)
            {
                GroupsInDetailsCollection resultGroups = PageHelper.GetRootGroups(grid);
                if (resultGroups != null)
                {
                    // The group is found by the key in the caption cell's Description. The update
                    // runs inside BeginUpdate/EndUpdate so the grid repaints once after all
                    // records change. Cancel stops the checkbox from toggling by itself, because
                    // its state comes from the status map.
                    Group resultGroup = PageHelper.GetGroup(info.Description, resultGroups);
                    if (resultGroup != null)
                    {
                        e.TableControl.BeginUpdate();
                        UpdateOnOffEquipment(info.Description, resultGroup.Records);
                        e.TableControl.EndUpdate(true);
                        e.Inner.Cancel = true;
                    }
                }

                if (e.Inner.Cancel)
                {
                    // The theme is reapplied only when the group toggle set Cancel.
                    m_themeHandler.ApplyTheme();
                }
            }

            // Disabled cells, such as those in track-marker rows, and column headers get no column
            // action.
            if (info.TableCellIdentity.Column != null && info.Enabled == true && info.TableCellIdentity.TableCellType != GridTableCellType.ColumnHeaderCell)
            {
                // Column actions work on the grid's current record.
                Record rec = e.TableControl.Table.CurrentRecord;

                if (info.TableCellIdentity.Column.Name == "Font")
                {
                    // The result of OnChangeFont is not checked; the click is cancelled and the
                    // theme reapplied either way.
                    OnChangeFont(rec);
                    e.Inner.Cancel = true;
                    m_themeHandler.ApplyTheme();
                }
                else
                    if (info.TableCellIdentity.Column.Name == "Lock")
                    {
                        // Lock and Type changes are handled by PageStandard, and the theme is
                        // reapplied only when it reports a change.
                        if (m_pageStandard.OnChangeLockState(rec))
                        {
                            e.Inner.Cancel = true;
                            m_themeHandler.ApplyTheme();
                        }
                    }
                    else
                        if (info.TableCellIdentity.Column.Name == "Type")
                        {
                            if (m_pageStandard.OnChangeLineType(rec, e, grid))
                            {
                                e.Inner.Cancel = true;
                                m_themeHandler.ApplyTheme();
                            }
                        }
                        else
                            if (info.CellType == GridCellTypeName.ComboBox || info.CellType == GridCellTypeName.GridListControl || info.CellType == GridCellTypeName.ColorEdit)
                            {
                                // Combo, list and color cells open their drop-down on a single
                                // click.
                                e.TableControl.CurrentCell.ToggleDropDown();
                            }
            }

            grid.Refresh();
        }

        /// <summary>
        /// Forwarded to PageStandard's handler with this grid as the sender.
        /// </summary>
        internal void gridGroupingEquipment_TableControlCurrentCellShowingDropDown(object sender, GridTableControlCurrentCellShowingDropDownEventArgs e)
        {
            m_pageStandard.gridGroupingStandard_TableControlCurrentCellShowingDropDown(sender, e);
        }
        /// <summary>
        /// After a cell move, it commits the pending edit and, for field cells outside the skipped
        /// columns, marks the current record Dirty, repaints its row and reapplies the theme. Any
        /// exception in these steps is swallowed.
        /// </summary>
        internal void gridGroupingEquipment_TableControlCurrentCellChanged(object sender, GridTableControlEventArgs e)
        {
            GridGroupingControl grid = sender as GridGroupingControl;
            if (grid == null)
                return;

            // Commits any pending edit in the table before the current cell is inspected.
            grid.Table.EndEdit();

            try
            {
                GridCurrentCell curCell = e.TableControl.CurrentCell;
                GridTableCellStyleInfo info = e.TableControl.Model[curCell.RowIndex, curCell.ColIndex];

                //
                // Don't dirty up unnecessarily because it messes up transO and grid used together.
                //
                if (info.TableCellIdentity.Column.Name == "Font Size" ||
                    info.TableCellIdentity.Column.Name == "Size" ||
                    info.TableCellIdentity.Column.Name == "Min Zoom" ||
                    info.TableCellIdentity.Column.Name == "Max Zoom" ||
                    info.TableCellIdentity.Column.Name == "Description")
                {
                    return;
                }

                if (info.TableCellIdentity.Column != null)
                {
                    if (info.TableCellIdentity.TableCellType == GridTableCellType.RecordFieldCell ||
                         info.TableCellIdentity.TableCellType == GridTableCellType.AlternateRecordFieldCell)
                    {
                        curCell.EndEdit();

                        String strEditText = curCell.Renderer.ControlText;

                        Element curElement = info.TableCellIdentity.DisplayElement;

                        Record rec = e.TableControl.Table.CurrentRecord;
                        // Dirty is set between BeginEdit and EndEdit so the change is committed to
                        // the record in one step.
                        rec.BeginEdit();
                        rec.SetValue("Dirty", true);
                        rec.EndEdit();

                        // Repaints only the edited row, so the grid can show the new state.
                        e.TableControl.RefreshRange(GridRangeInfo.Row(curCell.RowIndex));
                        m_themeHandler.ApplyTheme();
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Value changes are handled by PageStandard's handler.
        /// </summary>
        internal void gridGroupingEquipment_RecordValueChanged(object sender, RecordValueChangedEventArgs e)
        {
            m_pageStandard.gridGroupingStandard_RecordValueChanged(sender, e);
        }

        internal void gridGroupingEquipment_TableControlCurrentCellCloseDropDown(object sender, GridTableControlPopupClosedEventArgs e)
        {
            PageHelper.gridStandardTableControlCurrentCellCloseDropDown(sender, e);
        }
        /// <summary>
        /// Sets starting widths for the visible columns and then lets PageHelper.stretchColumnWidth
        /// fit them to the grid. Hidden columns keep their defaults.
        /// </summary>
        internal static void initEquipmentColumnWidths(GridGroupingControl grid)
        {
            grid.TableDescriptor.Columns["PlusMinusButton"].Width = 0; // not shown, just for expander!
            grid.TableDescriptor.Columns["Show"].Width = 25;
            grid.TableDescriptor.Columns["Layer"].Width = 80;
            grid.TableDescriptor.Columns["Color"].Width = 40;
            grid.TableDescriptor.Columns["Font Size"].Width = 40;
            grid.TableDescriptor.Columns["Font"].Width = 25;
            grid.TableDescriptor.Columns["Trans."].Width = 25;
            grid.TableDescriptor.Columns["Min Zoom"].Width = 40;
            grid.TableDescriptor.Columns["Max Zoom"].Width = 40;
            grid.TableDescriptor.Columns["Print"].Width = 25;

            PageHelper.stretchColumnWidth(grid);
        }

        /// <summary>
        /// Replaces the grid's rows with copies of qualifying source rows. A row is copied only
        /// when its Layer is a key of PageHelper.DistributionEquipGroupEx and its trimmed Char is
        /// non-empty. For example, Char " " trims to "" and the row is skipped. The source must
        /// have every column AddEquipmentRow reads. Group status is not refreshed here, so callers
        /// use InitGroupsStatus afterwards.
        /// </summary>
        internal void UpdateGridGrouping(DataTable dtSrc)
        {
            // The grid's own DataTable, bound in Initialize, is cleared in place, so the grid
            // stays bound to the same object.
            DataTable dtDest = gridGroupingEquipment1.DataSource as DataTable;
            dtDest.Clear();

            foreach (DataRow row in dtSrc.Rows)
            {
                string strLayer = row["Layer"].ToString();
                if (PageHelper.DistributionEquipGroupEx.ContainsKey(strLayer))
                {
                    string strChar = row["Char"].ToString();
                    strChar = strChar.Trim();
                    if (strChar.Length > 0)
                    {
                        AddEquipmentRow(row, dtDest);
                    }
                }
            }

            // Column widths are set only on the first fill; later refills leave them as they are.
            if (!m_bInitEquipmentGrid)
            {
                gridGroupingEquipment1.ShowNestedPropertiesFields = false;
                initEquipmentColumnWidths(gridGroupingEquipment1);
                m_bInitEquipmentGrid = true;
            }
        }

        /// <summary>
        /// Rebuilds the group on/off map for this page's grid, typically after a refill.
        /// </summary>
        internal void InitGroupsStatus()
        {
            InitEquipmentGroupsStatus(gridGroupingEquipment1);
        }

        /// <summary>
        /// Maps each root group's key to true when any of its records has Show true, and to false
        /// otherwise. For example, Show values false, true, false give true, and a group with no
        /// records gives false. Existing keys are overwritten and never removed. Each category text
        /// must be at least five characters long for Substring(5).
        /// </summary>
        internal void InitEquipmentGroupsStatus(GridGroupingControl gridGroupingEquip)
        {
            if (equipmentGroupsStatus == null)
            {
                equipmentGroupsStatus = new Dictionary<string, bool>();
            }

            GroupsInDetailsCollection resultGroups = PageHelper.GetRootGroups(gridGroupingEquip);
            foreach (Group gridGroup in resultGroups)
            {
                string groupHeader = gridGroup.Category.ToString().Substring(5);
                equipmentGroupsStatus[groupHeader] = false;
                foreach (Record detailsRecord in gridGroup.Records)
                {
                    bool bOn = Convert.ToBoolean(detailsRecord.GetValue("Show"));
                    if (bOn)
                    {
                        equipmentGroupsStatus[groupHeader] = true;
                    }
                }
            }
        }

        /// <summary>
        /// Returns false and changes nothing for an unknown key. Otherwise it flips the stored
        /// state and writes the new state to every record's Show, marking each Dirty. The flip uses
        /// the stored state, not the records: a group where any record shows is stored as true, so
        /// a click hides every record.
        /// </summary>
        private bool UpdateOnOffEquipment(String strKey, RecordsInDetailsCollection records)
        {
            if (equipmentGroupsStatus.ContainsKey(strKey) == false)
            {
                return false;
            }

            bool newState = !equipmentGroupsStatus[strKey];
            equipmentGroupsStatus[strKey] = newState;

            foreach (Record rec in records)
            {
                rec.BeginEdit();
                rec.SetValue("Show", newState);
                rec.SetValue("Dirty", true);
                rec.EndEdit();
            }

            return true;
        }

        #endregion

        #region Font
        /// <summary>
        /// Opens the shared font change for the record through PageHelper against this grid.
        /// </summary>
        private bool OnChangeFont(Record rec)
        {
            return PageHelper.OnChangeFont(rec, gridGroupingEquipment1);
        }
        /// <summary>
        /// Changes the font by identifier through PageHelper and reapplies the theme only when that
        /// succeeds.
        /// </summary>
        private bool OnChangeFont(int nIdentifier)
        {
            if (!PageHelper.OnChangeFont(nIdentifier, gridGroupingEquipment1))
            {
                return false;
            }
            m_themeHandler.ApplyTheme();
            return true;
        }
        #endregion

        #region Fill
        /// <summary>
        /// Copies every column by name except PlusMinusButton, which keeps the new row's default. A
        /// missing source column throws.
        /// </summary>
        internal static void AddEquipmentRow(DataRow src, DataTable dtDest)
        {
            DataRow row = dtDest.NewRow();

            row["Show"] = src["Show"];
            row["Layer"] = src["Layer"];
            row["Lock"] = src["Lock"];
            row["Color"] = src["Color"];
            row["Size"] = src["Size"];
            row["Type"] = src["Type"];
            row["Font Size"] = src["Font Size"];
            row["Font"] = src["Font"];
            row["Char"] = src["Char"];
            row["Trans."] = src["Trans."];
            row["Min Zoom"] = src["Min Zoom"];
            row["Max Zoom"] = src["Max Zoom"];
            row["Print"] = src["Print"];
            row["Description"] = src["Description"];
            row["LayerNumber"] = src["LayerNumber"];
            row["Dirty"] = src["Dirty"];
            row["R"] = src["R"];
            row["G"] = src["G"];
            row["B"] = src["B"];
            row["Layer Group"] = src["Layer Group"];
            row["Layer SubGroup"] = src["Layer SubGroup"];
            row["DispElem Idx"] = src["DispElem Idx"];
            row["DispElemType"] = src["DispElemType"];
            dtDest.Rows.Add(row);
        }

        /// <summary>
        /// Pushes the theme's global-font settings into the three controls, which
        /// InitializeComponent creates hidden.
        /// </summary>
        internal void LoadGlobalFont(BELMEREXThemeData themeData)
        {
            checkBoxGlobalFont.Checked = themeData.GlobalFontEnabled;
            comboBoxGlobalFontFace.Text = themeData.GlobalFontFamily;
            comboBoxGlobalFontSize.Text = themeData.GlobalFontPointSize.ToString();
        }

        internal void GetGlobalFont(BELMEREXThemeData themeData)
        {
            themeData.GlobalFontEnabled = checkBoxGlobalFont.Checked;
            themeData.GlobalFontFamily = comboBoxGlobalFontFace.Text;
            themeData.GlobalFontPointSize = Convert.ToDouble(comboBoxGlobalFontSize.Text);
        }

        /// <summary>
        /// Returns the grid's bound table, which UpdateGridGrouping fills.
        /// </summary>
        internal DataTable GetDataSource()
        {
            return gridGroupingEquipment1.DataSource as DataTable;
        }

        internal GridGroupingControl GridControl()
        {
            return gridGroupingEquipment1;
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// The components container owns the two image lists. The grid and other child controls are
        /// disposed by the base Control disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup: it creates the grid and the hidden global-font controls, wires the
        /// grid's styling, click, drop-down and value events, and loads both image lists from
        /// resources.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageEquipment));
            this.gridGroupingEquipment1 = new Syncfusion.Windows.Forms.Grid.Grouping.GridGroupingControl();
            this.label5 = new System.Windows.Forms.Label();
            this.comboBoxGlobalFontSize = new System.Windows.Forms.ComboBox();
            this.comboBoxGlobalFontFace = new System.Windows.Forms.ComboBox();
            this.checkBoxGlobalFont = new System.Windows.Forms.CheckBox();
            this.imageListLock = new System.Windows.Forms.ImageList(this.components);
            this.imageListLineType = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gridGroupingEquipment1)).BeginInit();
            this.SuspendLayout();
            // 
            // gridGroupingEquipment1
            // 
            this.gridGroupingEquipment1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gridGroupingEquipment1.BackColor = System.Drawing.SystemColors.Window;
            this.gridGroupingEquipment1.Location = new System.Drawing.Point(5, 20);
            this.gridGroupingEquipment1.Name = "gridGroupingEquipment1";
            this.gridGroupingEquipment1.Size = new System.Drawing.Size(652, 513);
            this.gridGroupingEquipment1.TabIndex = 21;
            this.gridGroupingEquipment1.Text = "gridGroupingControl2";
            this.gridGroupingEquipment1.VersionInfo = "6.303.0.6";
            this.gridGroupingEquipment1.QueryCellStyleInfo += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableCellStyleInfoEventHandler(this.gridGroupingEquipment_QueryCellStyleInfo);
            this.gridGroupingEquipment1.TableControlCurrentCellCloseDropDown += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlPopupClosedEventHandler(this.gridGroupingEquipment_TableControlCurrentCellCloseDropDown);
            this.gridGroupingEquipment1.TableControlPushButtonClick += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCellPushButtonClickEventHandler(this.gridGroupingEquipment_TableControlPushButtonClick);
            this.gridGroupingEquipment1.TableControlCurrentCellShowingDropDown += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCurrentCellShowingDropDownEventHandler(this.gridGroupingEquipment_TableControlCurrentCellShowingDropDown);
            this.gridGroupingEquipment1.TableControlCellClick += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCellClickEventHandler(this.gridGroupingEquipment_TableControlCellClick);
            this.gridGroupingEquipment1.RecordValueChanged += new Syncfusion.Grouping.RecordValueChangedEventHandler(this.gridGroupingEquipment_RecordValueChanged);
            // 
            // label5
            // 
            this.label5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label5.Location = new System.Drawing.Point(380, 4);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(69, 23);
            this.label5.TabIndex = 19;
            this.label5.Text = "Size";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label5.Visible = false;
            // 
            // comboBoxGlobalFontSize
            // 
            this.comboBoxGlobalFontSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxGlobalFontSize.FormattingEnabled = true;
            this.comboBoxGlobalFontSize.Location = new System.Drawing.Point(454, 5);
            this.comboBoxGlobalFontSize.Name = "comboBoxGlobalFontSize";
            this.comboBoxGlobalFontSize.Size = new System.Drawing.Size(106, 21);
            this.comboBoxGlobalFontSize.TabIndex = 20;
            this.comboBoxGlobalFontSize.Visible = false;
            this.comboBoxGlobalFontSize.Enter += new System.EventHandler(this.comboBoxGlobalFontSize_Enter);
            // 
            // comboBoxGlobalFontFace
            // 
            this.comboBoxGlobalFontFace.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxGlobalFontFace.FormattingEnabled = true;
            this.comboBoxGlobalFontFace.Location = new System.Drawing.Point(121, 5);
            this.comboBoxGlobalFontFace.Name = "comboBoxGlobalFontFace";
            this.comboBoxGlobalFontFace.Size = new System.Drawing.Size(253, 21);
            this.comboBoxGlobalFontFace.TabIndex = 18;
            this.comboBoxGlobalFontFace.Visible = false;
            this.comboBoxGlobalFontFace.Enter += new System.EventHandler(this.comboBoxGlobalFontFace_Enter);
            // 
            // checkBoxGlobalFont
            // 
            this.checkBoxGlobalFont.AutoSize = true;
            this.checkBoxGlobalFont.Location = new System.Drawing.Point(6, 7);
            this.checkBoxGlobalFont.Name = "checkBoxGlobalFont";
            this.checkBoxGlobalFont.Size = new System.Drawing.Size(80, 17);
            this.checkBoxGlobalFont.TabIndex = 17;
            this.checkBoxGlobalFont.Text = "Global Font";
            this.checkBoxGlobalFont.UseVisualStyleBackColor = true;
            this.checkBoxGlobalFont.Visible = false;
            this.checkBoxGlobalFont.Enter += new System.EventHandler(this.checkBoxGlobalFont_Enter);
            // 
            // imageListLock
            // 
            this.imageListLock.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListLock.ImageStream")));
            this.imageListLock.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListLock.Images.SetKeyName(0, "BLANK.bmp");
            // 
            // imageListLineType
            // 
            this.imageListLineType.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListLineType.ImageStream")));
            this.imageListLineType.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListLineType.Images.SetKeyName(0, "BLANK.bmp");
            // 
            // PageEquipment
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridGroupingEquipment1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.comboBoxGlobalFontSize);
            this.Controls.Add(this.comboBoxGlobalFontFace);
            this.Controls.Add(this.checkBoxGlobalFont);
            this.Name = "PageEquipment";
            this.Size = new System.Drawing.Size(663, 533);
            ((System.ComponentModel.ISupportInitialize)(this.gridGroupingEquipment1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region Private member variables and constants

        /// <summary>
        /// False until the first UpdateGridGrouping call, which sets column widths once and then
        /// sets this to true.
        /// </summary>
        private bool m_bInitEquipmentGrid;

        /// <summary>
        /// Set by Initialize; most handlers call it without a null check.
        /// </summary>
        private IThemeHandler m_themeHandler;

        /// <summary>
        /// Receives the forwarded push-button, drop-down, value-change, lock and line-type events.
        /// </summary>
        private PageStandard m_pageStandard;
        private PageTraction m_pageTraction;

        // standard
        private Dictionary<String, bool> equipmentGroupsStatus = null;

        private System.ComponentModel.IContainer components;
        private Syncfusion.Windows.Forms.Grid.Grouping.GridGroupingControl gridGroupingEquipment1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox comboBoxGlobalFontSize;
        private System.Windows.Forms.ComboBox comboBoxGlobalFontFace;
        private System.Windows.Forms.CheckBox checkBoxGlobalFont;
        /// <summary>
        /// Supplies the images for both the Lock and Show columns.
        /// </summary>
        private System.Windows.Forms.ImageList imageListLock;
        private System.Windows.Forms.ImageList imageListLineType;

        #endregion
    }
}
