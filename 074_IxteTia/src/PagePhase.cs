/*
 * Shows a grouped, editable grid of phase types, where each row holds a show flag, a display name,
 * a colour and a line size, and copies those rows to and from BELMEREXPhaseData lists. Initialize
 * builds a DataTable with one row per phase type, groups it on the hidden Phase Group column and
 * wires the grid events. LoadPhaseDataSet and GetPhaseDataSet then move values in and out by row
 * position. The phaseGroupsStatus dictionary records, for each group, whether all, none or some of
 * its rows are shown, and the group caption checkboxes are drawn from it. Clicks and edits that
 * change rows ask the theme handler to reapply the theme.
 */
using System;
using System.Collections.Generic;
using QuadeVex;

namespace IxteTia
{
    public partial class PagePhase : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Maps each group's category text to its show state. The value is -1 when every record in
        /// the group is shown; otherwise it is the number of shown records, so 0 means none are
        /// shown. InitPhaseGroupsStatus fills it, and UpdatePhaseGroupStatus and UpdateOnOffPhase
        /// keep it in step with clicks.
        /// </summary>
        private Dictionary<string, int> phaseGroupsStatus;
        /// <summary>
        /// Set by Initialize. It decides whether the theme is read-only and is asked to reapply the
        /// theme after rows change.
        /// </summary>
        IThemeHandler m_themeHandler = null;

        public PagePhase()
        {
            // Only the designer controls exist after construction; Initialize must still be called
            // to bind data and attach the event handlers.
            InitializeComponent();
        }

        /// <summary>
        /// Must run once before LoadPhaseDataSet, GetPhaseDataSet or InitPhaseGroupsStatus, because
        /// each of them reads the grid's DataSource or its groups.
        /// </summary>
        internal void Initialize(IThemeHandler themeHandler)
        {
            m_themeHandler = themeHandler;
            // Besides the visible columns, Type holds the line style and Dirty marks a row edited
            // through the grid; both are hidden below, along with the two phase number columns.
            System.Data.DataTable dtPhase = new System.Data.DataTable();
            PageHelper.AddColumn(dtPhase, "Show", typeof(bool));
            PageHelper.AddColumn(dtPhase, "Phase", typeof(string));
            PageHelper.AddColumn(dtPhase, "Color", typeof(System.Drawing.Color));
            PageHelper.AddColumn(dtPhase, "Phase Group", typeof(int));
            PageHelper.AddColumn(dtPhase, "Phase Type", typeof(int));
            PageHelper.AddColumn(dtPhase, "Size", typeof(float));
            PageHelper.AddColumn(dtPhase, "Type", typeof(int));
            PageHelper.AddColumn(dtPhase, "Dirty", typeof(bool));

            // One row is added per phase type in this fixed order, 19 rows in all.
            // LoadPhaseDataSet and GetPhaseDataSet match rows to list entries by this position.
            AddPhaseItem(dtPhase, BELMEREXPhaseData.PhaseType.eABC);
            AddPhaseItem(dtPhase, BELMEREXPhaseData.PhaseType.eABCN);
            AddPhaseItem(dtPhase, BELMEREXPhaseData.PhaseType.eAB);
            AddPhaseItem(dtPhase, BELMEREXPhaseData.PhaseType.eBC);
            AddPhaseItem(dtPhase, BELMEREXPhaseData.PhaseType.eCA);
            AddPhaseItem(dtPhase, BELMEREXPhaseData.PhaseType.eA);
            AddPhaseItem(dtPhase, BELMEREXPhaseData.PhaseType.eB);
            AddPhaseItem(dtPhase, BELMEREXPhaseData.PhaseType.eC);
            AddPhaseItem(dtPhase, BELMEREXPhaseData.PhaseType.eAN);
            AddPhaseItem(dtPhase, BELMEREXPhaseData.PhaseType.eBN);
            AddPhaseItem(dtPhase, BELMEREXPhaseData.PhaseType.eCN);
            AddPhaseItem(dtPhase, BELMEREXPhaseData.PhaseType.eL1N);
            AddPhaseItem(dtPhase, BELMEREXPhaseData.PhaseType.eL2N);
            AddPhaseItem(dtPhase, BELMEREXPhaseData.PhaseType.eL1L2);
            AddPhaseItem(dtPhase, BELMEREXPhaseData.PhaseType.eL1L2N);
            AddPhaseItem(dtPhase, BELMEREXPhaseData.PhaseType.eABN);
            AddPhaseItem(dtPhase, BELMEREXPhaseData.PhaseType.eBCN);
            AddPhaseItem(dtPhase, BELMEREXPhaseData.PhaseType.eCAN);
            AddPhaseItem(dtPhase, BELMEREXPhaseData.PhaseType.eUnknown);

            // The descriptor columns configured below are taken by name from this bound table, so
            // binding comes first.
            gridGroupingPhase.DataSource = dtPhase;

            gridGroupingPhase.TableDescriptor.Columns["Phase"].Appearance.AnyRecordFieldCell.ReadOnly = true;
            // Colour cells use the colour editor. With a 1-point font here, and text drawn in the
            // cell's own colour by QueryCellStyleInfo, only the colour fill is visible.
            gridGroupingPhase.TableDescriptor.Columns["Color"].Appearance.AnyRecordFieldCell.CellType = Syncfusion.Windows.Forms.Grid.GridCellTypeName.ColorEdit;
            gridGroupingPhase.TableDescriptor.Columns["Color"].Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridGroupingPhase.TableDescriptor.Columns["Color"].Appearance.AnyRecordFieldCell.Font.Size = 1.0f;

            // Size is an editable combo filled from PageHelper.m_aryLineSize, so a user can pick a
            // listed size or type one. StrictValueType false lets the grid accept the typed value
            // without forcing the column type; RecordValueChanged then passes the edit to the
            // PageHelper checks.
            gridGroupingPhase.TableDescriptor.Columns["Size"].Appearance.AnyRecordFieldCell.CellType = Syncfusion.Windows.Forms.Grid.GridCellTypeName.ComboBox;
            gridGroupingPhase.TableDescriptor.Columns["Size"].Appearance.AnyRecordFieldCell.DropDownStyle = Syncfusion.Windows.Forms.Grid.GridDropDownStyle.Editable;
            gridGroupingPhase.TableDescriptor.Columns["Size"].Appearance.AnyRecordFieldCell.AutoCompleteInEditMode = Syncfusion.Windows.Forms.Grid.GridComboSelectionOptions.Both;
            gridGroupingPhase.TableDescriptor.Columns["Size"].Appearance.AnyRecordFieldCell.DataSource = PageHelper.m_aryLineSize;
            gridGroupingPhase.TableDescriptor.Columns["Size"].Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            gridGroupingPhase.TableDescriptor.Columns["Size"].Appearance.AnyRecordFieldCell.StrictValueType = false;

            gridGroupingPhase.TableDescriptor.Columns["Color"].Appearance.AnyRecordFieldCell.StrictValueType = false;

            // Grouping on Phase Group gives one group per group number, and the caption checkboxes
            // and phaseGroupsStatus are keyed on these groups. The column is hidden because the
            // group caption already names the group.
            gridGroupingPhase.TableDescriptor.GroupedColumns.Add("Phase Group");
            gridGroupingPhase.TableDescriptor.VisibleColumns.Remove("Phase Group");
            gridGroupingPhase.TableDescriptor.VisibleColumns.Remove("Phase Type");
            gridGroupingPhase.TableDescriptor.VisibleColumns.Remove("Dirty");
            gridGroupingPhase.TableDescriptor.VisibleColumns.Remove("Type");         


            // This width is later replaced by the 100 set near the end of this method.
            gridGroupingPhase.TableDescriptor.Columns["Color"].Width = 65;
            // Column dragging and sorting, adding rows and removing rows are all turned off. This
            // keeps the row order and row count that LoadPhaseDataSet and GetPhaseDataSet depend
            // on.
            gridGroupingPhase.TableOptions.AllowDragColumns = false;
            gridGroupingPhase.TableOptions.AllowSortColumns = false;
            gridGroupingPhase.TableDescriptor.AllowNew = false;
            gridGroupingPhase.TableDescriptor.AllowRemove = false;
            // All groups start expanded, the top-level caption is hidden and child captions have
            // no plus/minus, so every row stays in view. The caption text is the group's category,
            // which is the group number that QueryCellStyleInfo turns into a name.
            gridGroupingPhase.Table.ExpandAllGroups();
            gridGroupingPhase.TopLevelGroupOptions.ShowCaption = false;
            gridGroupingPhase.ChildGroupOptions.ShowCaptionPlusMinus = false;
            gridGroupingPhase.ChildGroupOptions.CaptionText = "{Category}";
            gridGroupingPhase.TableOptions.ShowRowHeader = false;
            gridGroupingPhase.TableControl.SupportsTransparentBackColor = true;
            gridGroupingPhase.Appearance.AnyCell.ShowButtons = Syncfusion.Windows.Forms.Grid.GridShowButtons.ShowCurrentRow;

            // The clicks, the caption and colour styling, and the per-row Show checkbox are
            // handled in this class.
            gridGroupingPhase.TableControlCellClick += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCellClickEventHandler(gridGroupingPhase_TableControlCellClick);
            gridGroupingPhase.QueryCellStyleInfo += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableCellStyleInfoEventHandler(gridGroupingPhase_QueryCellStyleInfo);
            gridGroupingPhase.TableControlCheckBoxClick += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCellClickEventHandler(gridGroupingPhase_TableControlCheckBoxClick);

            // The remaining handlers are shared PageHelper routines. The key press and drop-down
            // handlers are wrapped in this class so that they also receive the theme handler.
            gridGroupingPhase.TableControlCurrentCellKeyPress += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlKeyPressEventHandler(gridStandardCurrentCellKeyPress);
            gridGroupingPhase.TableControlCurrentCellCloseDropDown += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlPopupClosedEventHandler(PageHelper.gridStandardTableControlCurrentCellCloseDropDown);
            gridGroupingPhase.TableControlCurrentCellShowingDropDown += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCurrentCellShowingDropDownEventHandler(gridTableControlCurrentCellShowingDropDown);
            gridGroupingPhase.RecordValueChanged += new Syncfusion.Grouping.RecordValueChangedEventHandler(gridGroupingPhase_RecordValueChanged);
            gridGroupingPhase.TableControlCurrentCellActivated += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlEventHandler(PageHelper.tableControlCurrentCellActivated);
            gridGroupingPhase.TableControlCurrentCellErrorMessage += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCurrentCellErrorMessageEventHandler(PageHelper.TableControlCurrentCellErrorMessage);
            gridGroupingPhase.TableControlResizingColumns += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlResizingColumnsEventHandler(PageHelper.gridStandardTableControlResizingColumns);

            // Fix the column widths
            gridGroupingPhase.TableDescriptor.Columns["Phase"].Width = 150;
            gridGroupingPhase.TableDescriptor.Columns["Color"].Width = 100;
            gridGroupingPhase.TableDescriptor.Columns["Size"].Width = 50;

            // This runs last because the groups it walks exist only after the data is bound and
            // grouped.
            InitPhaseGroupsStatus();
        }

        /// <summary>
        /// Keeps the grid's top edge and moves it horizontally to the centre of the tab page. For
        /// example, a 663-wide page and a 388-wide grid give a left edge of 331 - 194 = 137.
        /// </summary>
        internal void ParentSizeChanged(System.Windows.Forms.TabPage tabPagePhase)
        {
          //
          // Center the grid control
          //
          int nNewLeft = tabPagePhase.Size.Width / 2;
          int nGridControlWidth = gridGroupingPhase.Width;
          int nTopLoc = gridGroupingPhase.Location.Y;
          gridGroupingPhase.Location = new System.Drawing.Point(nNewLeft - (nGridControlWidth / 2), nTopLoc);
        }

        void gridGroupingPhase_QueryCellStyleInfo(object sender, Syncfusion.Windows.Forms.Grid.Grouping.GridTableCellStyleInfoEventArgs e)
        {
          // Group captions are turned into tri-state checkboxes that show whether the group's rows
          // are all, none or partly shown.
          if (e.TableCellIdentity.TableCellType == Syncfusion.Windows.Forms.Grid.Grouping.GridTableCellType.GroupCaptionCell)
          {
            // The caption text is the group number, for example "2", which GetPhaseGroupName turns
            // into the name shown as the checkbox label.
            e.Style.Description = GetPhaseGroupName(System.Convert.ToInt32(e.Style.Text));
            e.Style.CellType = "CheckBox";
            e.Style.TriState = true;
            // A state of -1 shows as checked and 0 as unchecked; any other count is passed through
            // as the cell value instead of a boolean. A group with no dictionary entry keeps the
            // value the grid gives it.
            if (phaseGroupsStatus.ContainsKey(e.Style.Text))
            {
              int nState = phaseGroupsStatus[e.Style.Text];
              if (nState == -1)
              {
                e.Style.CellValue = true;
              }
              else if (nState == 0)
              {
                e.Style.CellValue = false;
              }
              else
              {
                e.Style.CellValue = nState;
              }
            }
            // The caption is enabled so that it can be clicked; TableControlCellClick then handles
            // the click.
            e.Style.Enabled = true;
          }

          // Any exception in this block, such as a colour cell whose value is not a Color, is
          // swallowed, and the cell keeps the style set so far.
          try
          {
              if (e.Style.CellType == Syncfusion.Windows.Forms.Grid.GridCellTypeName.ColorEdit)
              {
                  // Setting the back and text colours to the stored colour fills the cell with it
                  // and hides its text; the picker button is hidden as well.
                  e.Style.BackColor = (System.Drawing.Color)e.Style.CellValue;
                  e.Style.TextColor = (System.Drawing.Color)e.Style.CellValue;
                  e.Style.ShowButtons = Syncfusion.Windows.Forms.Grid.GridShowButtons.Hide;
              }

              // In a read-only theme every cell is made read-only, including the group captions
              // styled above.
              if(m_themeHandler != null && m_themeHandler.IsThemeReadOnly())
              {
                  e.Style.ReadOnly = true;
              }
          }
          catch (Exception)
          {
          }
        }
        /// <summary>
        /// Handles single clicks. A group caption checkbox toggles a whole group, the table caption
        /// checkbox toggles every row, and a click on a combo, list or colour cell opens its
        /// drop-down at once.
        /// </summary>
        void gridGroupingPhase_TableControlCellClick(object sender, Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCellClickEventArgs e)
        {
          Syncfusion.Windows.Forms.Grid.Grouping.GridGroupingControl grid = sender as Syncfusion.Windows.Forms.Grid.Grouping.GridGroupingControl;
          if (grid == null)
            return;

          // When HandleDefaultTheme returns true, this handler returns without doing anything
          // else.
          if(m_themeHandler.HandleDefaultTheme())
          {
              return;
          }

          // In a read-only theme the click is cancelled, so neither this code nor the grid changes
          // any value.
          if(m_themeHandler != null && m_themeHandler.IsThemeReadOnly())
          {
              e.Inner.Cancel = true;
              return;
          }

          Syncfusion.Windows.Forms.Grid.Grouping.GridTableCellStyleInfo cell = e.TableControl.Model[e.Inner.RowIndex, e.Inner.ColIndex];
          // The clicked caption is matched to a top-level group by comparing category text.
          // UpdateOnOffPhase then flips the whole group between BeginUpdate and EndUpdate, so the
          // grid repaints once, and the click is cancelled so the grid's own checkbox handling
          // does not run.
          if (cell.TableCellIdentity.TableCellType == Syncfusion.Windows.Forms.Grid.Grouping.GridTableCellType.GroupCaptionCell && 
            cell.CellType == Syncfusion.Windows.Forms.Grid.GridCellTypeName.CheckBox)
          {

            Syncfusion.Grouping.GroupsInDetailsCollection groups = gridGroupingPhase.Table.TopLevelGroup.Groups;
            if (groups != null)
            {
              string strGroupValue = cell.TableCellIdentity.DisplayElement.ParentGroup.Category.ToString();
              foreach (Syncfusion.Grouping.Group group in groups)
              {
                if (strGroupValue == group.Category.ToString())
                {
                  e.TableControl.BeginUpdate();
                  UpdateOnOffPhase(strGroupValue, group.Records);
                  e.TableControl.EndUpdate(true);
                  e.Inner.Cancel = true;
                  break;
                }
              }
            }
            // Cancel is set only when a matching group was found and its rows changed, so the
            // theme is reapplied only in that case.
            if (e.Inner.Cancel)
            {
              m_themeHandler.ApplyTheme();
            }
          }

          // Check the caption phase click
          if (cell.TableCellIdentity.TableCellType == Syncfusion.Windows.Forms.Grid.Grouping.GridTableCellType.CaptionCell &&
            cell.CellType == Syncfusion.Windows.Forms.Grid.GridCellTypeName.CheckBox)
          {
            // The new value is the opposite of the caption's current one. "True" sets every record
            // to false, and any other value sets every record to true.
            bool bSetting = true;
            if (cell.CellValue.ToString() == "True") bSetting = false;
            e.TableControl.BeginUpdate();
            // Table.Records covers the records of every group, so this reaches all rows at once.
            foreach (Syncfusion.Grouping.Record record in grid.Table.Records)
            {
              record.BeginEdit();
              record.SetValue("Show", bSetting);
              record.EndEdit();
            }
            e.TableControl.EndUpdate(true);
            e.Inner.Cancel = true;
            m_themeHandler.ApplyTheme();
          }

          // Check for focus on grid control
          if (cell.TableCellIdentity.Column != null && cell.TableCellIdentity.TableCellType != Syncfusion.Windows.Forms.Grid.Grouping.GridTableCellType.CaptionCell)
          {
               // Combo, list and colour cells open their drop-down on the first click instead of
               // needing a second click.
               if (cell.CellType == Syncfusion.Windows.Forms.Grid.GridCellTypeName.ComboBox ||
                   cell.CellType == Syncfusion.Windows.Forms.Grid.GridCellTypeName.GridListControl ||
                   cell.CellType == Syncfusion.Windows.Forms.Grid.GridCellTypeName.ColorEdit)
               {
                   e.TableControl.CurrentCell.ToggleDropDown();
               }                    
          }
          // The grid is repainted on every path that gets this far, whether or not anything
          // changed.
          grid.Refresh();
        }
        /// <summary>
        /// When the current cell is in the Color column, this commits the table's pending edit.
        /// </summary>
        void gridGroupingPhase_TableControlCurrentCellChanged(object sender, Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlEventArgs e)
		    {
          Syncfusion.Windows.Forms.Grid.Grouping.GridGroupingControl grid = sender as Syncfusion.Windows.Forms.Grid.Grouping.GridGroupingControl;
          if (grid == null)
            return;
          
          Syncfusion.Windows.Forms.Grid.GridCurrentCell cell = e.TableControl.CurrentCell;
          Syncfusion.Windows.Forms.Grid.Grouping.GridTableCellStyleInfo cellInfo = e.TableControl.Model[cell.RowIndex, cell.ColIndex];
          // Cells outside a column, such as captions, are ignored.
          if (cellInfo == null || cellInfo.TableCellIdentity.Column == null)
            return;
          
          // Fire the value changed event
          if (cellInfo.TableCellIdentity.Column.Name == "Color")
          {
            grid.Table.EndEdit();
          }
		    }
        /// <summary>
        /// Forwards to the shared PageHelper key handler together with this page's theme handler.
        /// </summary>
        void gridStandardCurrentCellKeyPress(object sender, Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlKeyPressEventArgs e)
        {
            PageHelper.gridStandardCurrentCellKeyPress(m_themeHandler, sender, e);
        }
        /// <summary>
        /// Forwards to the shared PageHelper drop-down handler together with this page's theme
        /// handler.
        /// </summary>
        void gridTableControlCurrentCellShowingDropDown(object sender, Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCurrentCellShowingDropDownEventArgs e)
        {
            PageHelper.gridTableControlCurrentCellShowingDropDown(m_themeHandler, sender, e);
        }
        /// <summary>
        /// Keeps phaseGroupsStatus in step when a single row's Show checkbox is clicked, so that
        /// the group caption shows the right state.
        /// </summary>
        void gridGroupingPhase_TableControlCheckBoxClick(object sender, Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCellClickEventArgs e)
        {
          Syncfusion.Windows.Forms.Grid.Grouping.GridTableCellStyleInfo cell = e.TableControl.Model[e.Inner.RowIndex, e.Inner.ColIndex];
          if (cell.TableCellIdentity.Column == null || cell.TableCellIdentity.Column.Name != "Show")
            return;
          //
          // Update the phase groups
          //
          Syncfusion.Grouping.Element element = e.TableControl.Table.DisplayElements[e.Inner.RowIndex];
          // Only record rows are counted here; caption checkboxes are handled in
          // TableControlCellClick.
          if (element == null || element.Kind != Syncfusion.Grouping.DisplayElementKind.Record)
            return;

          // The handler treats the cell's value as the state before the click and takes its
          // inverse as the new state.
          bool bChecked = System.Convert.ToBoolean(cell.CellValue);
          bool bNewCheckState = !bChecked;
          Syncfusion.Grouping.Record record = element.ParentRecord;
          // The row's Phase Group value, as text, matches the category text of the group the row
          // sits in.
          string strPhaseGroup = record.GetValue("Phase Group").ToString();

          // Check and update the phase group status
          Syncfusion.Grouping.GroupsInDetailsCollection groups = gridGroupingPhase.Table.TopLevelGroup.Groups;
          foreach (Syncfusion.Grouping.Group group in groups)
          {
            if (strPhaseGroup == group.Category.ToString())
            {
              // For example, in a 3-row group that is fully shown (-1), unchecking one row stores
              // 2, and the repaint then draws the caption from that count.
              UpdatePhaseGroupStatus(strPhaseGroup, group, bNewCheckState);
              gridGroupingPhase.Refresh();
              break;
            }
          }
        }

        /// <summary>
        /// Every edited value is passed to the PageHelper checks for the changed column, and the
        /// row is marked Dirty. The grid is then refreshed and the theme reapplied.
        /// </summary>
        void gridGroupingPhase_RecordValueChanged(object sender, Syncfusion.Grouping.RecordValueChangedEventArgs e)
        {
          Syncfusion.Grouping.Record record = e.Record;
          record.BeginEdit();
          PageHelper.CheckAndFixLineThickness(e.Column, record);
          PageHelper.CheckAndFixColor(e.Column, record);
          record.SetValue("Dirty", true);
          record.EndEdit();
          // The sender is cast to the grid to refresh its table control.
          Syncfusion.Windows.Forms.Grid.Grouping.GridGroupingControl grid = sender as Syncfusion.Windows.Forms.Grid.Grouping.GridGroupingControl;
          grid.TableControl.Refresh();
          m_themeHandler.ApplyTheme();
        }


        /// <summary>
        /// Maps each phase type to the name of its wiring group; eUnknown and any unlisted value
        /// give "Unknown".
        /// </summary>
        private string GetPhaseGroupName(BELMEREXPhaseData.PhaseType phaseType)
        {
          switch (phaseType)
          {
            case BELMEREXPhaseData.PhaseType.eABC:
            case BELMEREXPhaseData.PhaseType.eABCN: return "3-Phase";
            case BELMEREXPhaseData.PhaseType.eAB:
            case BELMEREXPhaseData.PhaseType.eBC:
            case BELMEREXPhaseData.PhaseType.eCA: return "2-Phase 2 Wire";
            case BELMEREXPhaseData.PhaseType.eABN:
            case BELMEREXPhaseData.PhaseType.eBCN:
            case BELMEREXPhaseData.PhaseType.eCAN: return "2-Phase 3 Wire";
            case BELMEREXPhaseData.PhaseType.eA:
            case BELMEREXPhaseData.PhaseType.eB:
            case BELMEREXPhaseData.PhaseType.eC: return "1-Phase 1 Wire";
            case BELMEREXPhaseData.PhaseType.eAN:
            case BELMEREXPhaseData.PhaseType.eBN:
            case BELMEREXPhaseData.PhaseType.eCN: return "1-Phase 2 Wire";
            case BELMEREXPhaseData.PhaseType.eL1N:
            case BELMEREXPhaseData.PhaseType.eL2N:
            case BELMEREXPhaseData.PhaseType.eL1L2:
            case BELMEREXPhaseData.PhaseType.eL1L2N: return "1-Phase 3 Wire";
            default:
                return "Unknown";
           }
        }

        /// <summary>
        /// Reverses GetPhaseGroup for caption labels: the group number times ten is cast back to a
        /// phase type and named. For example, group 2 is named after the type whose value is 20,
        /// and a number with no such type gives "Unknown".
        /// </summary>
        private string GetPhaseGroupName(int nPhaseGroup)
        {
          return GetPhaseGroupName((BELMEREXPhaseData.PhaseType)(nPhaseGroup * 10));
        }

        /// <summary>
        /// The group is the enum value divided by ten with integer division, so values 20 to 29 all
        /// fall in group 2 and share one grid group.
        /// </summary>
        private int GetPhaseGroup(BELMEREXPhaseData.PhaseType phaseType)
        {
            int nPhaseType = (int)phaseType;
            return (nPhaseType / 10);
        }

        /// <summary>
        /// Gives the short label shown in the read-only Phase column; eUnknown and any unlisted
        /// value give "Unknown".
        /// </summary>
        private string GetPhaseName(BELMEREXPhaseData.PhaseType phaseType)
        {
          switch (phaseType)
          {
            case BELMEREXPhaseData.PhaseType.eABC: return "ABC";
            case BELMEREXPhaseData.PhaseType.eABCN: return "ABCN";
            case BELMEREXPhaseData.PhaseType.eAB: return "AB";
            case BELMEREXPhaseData.PhaseType.eABN: return "ABN";
            case BELMEREXPhaseData.PhaseType.eBC: return "BC";
            case BELMEREXPhaseData.PhaseType.eBCN: return "BCN";
            case BELMEREXPhaseData.PhaseType.eCA: return "CA";
            case BELMEREXPhaseData.PhaseType.eCAN: return "CAN";
            case BELMEREXPhaseData.PhaseType.eA: return "A";
            case BELMEREXPhaseData.PhaseType.eAN: return "AN";
            case BELMEREXPhaseData.PhaseType.eB: return "B";
            case BELMEREXPhaseData.PhaseType.eBN: return "BN";
            case BELMEREXPhaseData.PhaseType.eC: return "C";
            case BELMEREXPhaseData.PhaseType.eCN: return "CN";
            case BELMEREXPhaseData.PhaseType.eL1N: return "Line 1 - Neutral";
            case BELMEREXPhaseData.PhaseType.eL2N: return "Line 2 - Neutral";
            case BELMEREXPhaseData.PhaseType.eL1L2: return "Line 1 - Line 2";
            case BELMEREXPhaseData.PhaseType.eL1L2N: return "Line - Line - Neutral";
            default: return "Unknown";
           }
        }

        /// <summary>
        /// Each new row starts shown, Aqua and size 1.0, with the name and group derived from the
        /// type. Type and Dirty are not set here.
        /// </summary>
        void AddPhaseItem(System.Data.DataTable dtTable, BELMEREXPhaseData.PhaseType phaseType)
        {
          System.Data.DataRow row = dtTable.NewRow();
          row["Show"] = true;
          row["Phase"] = GetPhaseName(phaseType);
          row["Color"] = System.Drawing.Color.Aqua;
          row["Phase Group"] = GetPhaseGroup(phaseType);
          row["Phase Type"] = (int)phaseType;
          row["Size"] = 1.0f;

          dtTable.Rows.Add(row);
        }

        /// <summary>
        /// Adjusts a group's stored state by one row. For example, in a 3-row group that is all
        /// shown (-1), the count is first expanded to 3 and unchecking a row gives 2. Checking it
        /// again gives 3, which equals the record count and folds back to -1. From 0, checking a
        /// row gives 1.
        /// </summary>
        private void UpdatePhaseGroupStatus(string strGroupName, Syncfusion.Grouping.Group group, bool newState)
        {
          if (phaseGroupsStatus[strGroupName] == -1)
          {
            phaseGroupsStatus[strGroupName] = group.Records.Count;
          }

          {
            // The counter moves by exactly one per call, so it stays correct only while each call
            // matches one real checkbox change.
            if (newState == false)
              phaseGroupsStatus[strGroupName]--;
            else phaseGroupsStatus[strGroupName]++;
          }
          if (phaseGroupsStatus[strGroupName] == group.Records.Count)
            phaseGroupsStatus[strGroupName] = -1;

        }

        /// <summary>
        /// Flips a whole group. A fully shown group (-1) becomes 0 and all its rows are hidden,
        /// while a group with none or only some rows shown becomes -1 and all its rows are shown.
        /// Returns false without touching any row when the key is unknown.
        /// </summary>
        private bool UpdateOnOffPhase(string strKey, Syncfusion.Grouping.RecordsInDetailsCollection records)
        {
          if (!phaseGroupsStatus.ContainsKey(strKey))
            return false;

          int nNewState = -1;
          bool fOnOff = true;
          if (phaseGroupsStatus[strKey] < 0)
          {
            nNewState = 0;
            fOnOff = false;
          }
          // The dictionary is updated before the rows, and it is not recounted from them
          // afterwards.
          phaseGroupsStatus[strKey] = nNewState;
          foreach (Syncfusion.Grouping.Record record in records)
          {
            record.BeginEdit();
            record.SetValue("Show", fOnOff);
            record.EndEdit();
          }
          return true;
        }

        /// <summary>
        /// Recounts every group from its rows' Show values. For example, in a 3-row group, 2 shown
        /// rows store 2, 3 store -1 and none store 0.
        /// </summary>
        internal void InitPhaseGroupsStatus()
        {
          //
          // This has to be called to reset the check box status after setting
          // all of the check boxes
          //
          if (phaseGroupsStatus == null)
          {
            // The dictionary is created once and reused, so later calls overwrite entries for
            // existing groups.
            phaseGroupsStatus = new Dictionary<string, int>();
          }

          Syncfusion.Grouping.GroupsInDetailsCollection groups = gridGroupingPhase.Table.TopLevelGroup.Groups;
          foreach (Syncfusion.Grouping.Group group in groups)
          {
            string strGroupValue = group.Category.ToString();
            phaseGroupsStatus[strGroupValue] = 0;
            foreach (Syncfusion.Grouping.Record record in group.Records)
            {
              bool bShow = System.Convert.ToBoolean(record.GetValue("Show"));
              if (bShow)
              {
                phaseGroupsStatus[strGroupValue]++;
              }
            }
            if (phaseGroupsStatus[strGroupValue] == group.Records.Count)
              phaseGroupsStatus[strGroupValue] = -1;
          }
        }

        /// <summary>
        /// Copies a saved list into the existing rows by position, then recounts the group states
        /// and repaints.
        /// </summary>
        internal void LoadPhaseDataSet(BELMEREXPhaseDataList listPhaseData)
        {
          //
          // Update the grid contro
          // NOTE - this assumes we are only editing something that is not sorted
          //
          if (listPhaseData == null)
            return;
          // Nothing is loaded unless the list has exactly as many entries as the table has rows,
          // which is 19 after Initialize.
          System.Data.DataTable dtPhaseDataSet = gridGroupingPhase.DataSource as System.Data.DataTable;
          if (dtPhaseDataSet.Rows.Count != listPhaseData.Count)
            return;

          int nIndex = 0;
          for (nIndex = 0; nIndex < listPhaseData.Count; nIndex++)
          {
            System.Data.DataRow row = dtPhaseDataSet.Rows[nIndex];
            BELMEREXPhaseData phaseData = listPhaseData[nIndex];
            // The name and group are recomputed from the loaded type, so a list entry with a
            // different type renames and regroups that row.
            row["Show"] = phaseData.bActive;
            row["Phase Type"] = phaseData.nType;
            row["Color"] = System.Drawing.Color.FromArgb(phaseData.R, phaseData.G, phaseData.B);
            row["Phase"] = GetPhaseName((BELMEREXPhaseData.PhaseType)phaseData.nType);
            row["Phase Group"] = GetPhaseGroup((BELMEREXPhaseData.PhaseType)phaseData.nType);
            row["Size"] = phaseData.fLineThickness;
            row["Type"] = phaseData.nLineStyle;
          }
          // Rows were written straight into the table, so the group states must be rebuilt from
          // the new Show values.
          InitPhaseGroupsStatus();
          gridGroupingPhase.Refresh();
        }

        /// <summary>
        /// Builds one new BELMEREXPhaseData per row, in row order, as the mirror of
        /// LoadPhaseDataSet. The colour is split into R, G and B, so alpha is not kept, and Dirty,
        /// the name and the group are not copied.
        /// </summary>
        internal System.Collections.Generic.List<BELMEREXPhaseData> GetPhaseDataSet()
        {
          System.Data.DataTable dtPhaseDataSet = gridGroupingPhase.DataSource as System.Data.DataTable;
          System.Collections.Generic.List<BELMEREXPhaseData> list = new System.Collections.Generic.List<BELMEREXPhaseData>();
          for (int nIndex = 0; nIndex < dtPhaseDataSet.Rows.Count; nIndex++)
          {
            System.Data.DataRow row = dtPhaseDataSet.Rows[nIndex];

            BELMEREXPhaseData phaseData = new BELMEREXPhaseData();
            // These casts expect each cell to hold its column's own type: Color, bool, int or
            // float.
            System.Drawing.Color myColor = (System.Drawing.Color)row["Color"];
            phaseData.bActive = (bool)row["Show"];
            phaseData.nType = (int)row["Phase Type"];
            phaseData.R = myColor.R;
            phaseData.G = myColor.G;
            phaseData.B = myColor.B;
            phaseData.fLineThickness = (float)row["Size"];
            phaseData.nLineStyle = (int)row["Type"];
            list.Add(phaseData);
          }
          return list;
        }
    }
}
