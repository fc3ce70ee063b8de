/*
 * Shows and edits the transaction schedules of one meter in two linked grids: base schedules that
 * are no longer new sit in the first grid, and every other schedule, including new base schedules,
 * sits in the second. Rows are read from the ITSchedules table for the selected meter, written
 * into the grids by AddScheduleRow, and read back into Schedule objects by GetRawSchedule, which
 * turns the local grid times back into UTC. UpdateSourceTable writes grid state to the database
 * before the area or meter changes, on Apply and on closing; it then saves the PMax settings and
 * rebuilds the overlap checkers that ValidScheduleToActivate consults. The shared m_Loading flag
 * is raised around programmatic grid and control changes so that the change handlers react only to
 * user edits. A timer drives UpdateTimeAndMW, which nets the MW of active schedules in the current
 * time slice for the status bar and the PMax box.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Tools;

using RenvaRex;
using ZentaRa;

namespace RalmeRix
{
    public partial class TransactionSchedule : ScheduleForm
    {
        /// <summary>
        /// Help file opened by the help toolbar button.
        /// </summary>
        internal static readonly string s_HelpFile = "DALVIVAN.chm";
        /// <summary>
        /// These maps turn display text into enum values and back, for example "Non-Firm" to
        /// ScheduleType.NonFirm. They are static, built once by InitializeFixedLists, and shared by
        /// every form and by the static SafeGet helpers below.
        /// </summary>
        protected static Hashtable s_ModelMap = null;
        protected static Hashtable s_ModelNameMap = null;
        protected static Hashtable s_ScheduleTypeMap = null;
        protected static Hashtable s_ScheduleTypeNameMap = null;
        /// <summary>
        /// Built on first use by GetStyleLockedColumns and then shared by all instances.
        /// </summary>
        private static Hashtable s_StyleLockedColumns = null;

        /// <summary>
        /// A row counts as a schedule only if these cells hold non-empty text. If the name, start,
        /// stop or type is blank, GetSchedule returns null, and totals and activation skip that
        /// row.
        /// </summary>
        private static int[] s_EssentialColumns = new int[] { 
            (int)ColumnHeaders.ScheduleID, (int)ColumnHeaders.StartUTC, (int)ColumnHeaders.EndUTC, (int)ColumnHeaders.Type,
        };

        /// <summary>
        /// Each member's numeric value is a grid column index. None is column 0, which is hidden;
        /// Status is 1, and so on up to HourlyAdder at 16. Count, at 17, is what GetColumnCount
        /// returns, so reordering members moves data between columns.
        /// </summary>
        protected enum ColumnHeaders
        {
            None,
            Status,
            Locked,
            ScheduleID,
            OtherAreaID,
            OtherDeviceID,
            POT,
            StartUTC,
            EndUTC,
            RampUp,
            RampDown,
            Type,
            Model,
            MW,
            TariffID,
            MarketQuote,
            HourlyAdder,
            Count,
        };

        /// <summary>
        /// Row counts of the freshly built grids. LoadSchedules shrinks each grid back to these
        /// counts before adding rows, which drops every previous schedule row.
        /// </summary>
        protected int m_EmptyBaseRowCount;
        protected int m_EmptyOtherRowCount;
        /// <summary>
        /// The full area list, taken on the first LoadSchedules call so later calls can restore it
        /// before removing the current area again.
        /// </summary>
        protected string[] m_MasterAreaIds;
        /// <summary>
        /// Sorted array of every MW tag that LoadMWTags read.
        /// </summary>
        protected MwTag[] m_MWTags;
        
        protected DataTablePack m_PMaxTable;
        /// <summary>
        /// PMax record of the current meter. LoadPmax reads it, the radio buttons and value boxes
        /// edit it, and UpdatePmax saves it.
        /// </summary>
        protected MeterPMax m_PMax;
        /// <summary>
        /// Radio buttons in calculation-type order. A button's index is cast to
        /// MeterPMaxCalculationType in one direction and back in the other, so the order of this
        /// array must follow the enum's numeric values.
        /// </summary>
        protected RadioButton[] m_PMaxTypeButtons;

        protected StringCollection m_Models = new System.Collections.Specialized.StringCollection();
        /// <summary>
        /// Component names offered in the MW dropdown for dynamic schedules. The current device's
        /// own tag is left out.
        /// </summary>
        protected StringCollection m_MWTagIds = new StringCollection();
        /// <summary>
        /// Maps a tag's component name to its tag id. GetRawSchedule uses it to turn the MW text of
        /// a dynamic schedule into DynamicTagID.
        /// </summary>
        protected Dictionary<string, int> m_TagNameDictionary = new Dictionary<string, int>();
        /// <summary>
        /// Tariff choices, beginning with an empty entry. The list is refilled each time the tariff
        /// dropdown opens.
        /// </summary>
        protected StringCollection m_TariffIDs = new System.Collections.Specialized.StringCollection();
        /// <summary>
        /// Format strings read from the status labels' designer text. {0} receives the net MW and
        /// {1} receives "Buy" or "Sell".
        /// </summary>
        protected string m_FirmMwFmt = string.Empty;
        protected string m_NonFirmMwFmt = string.Empty;

        /// <summary>
        /// Intervals of active base schedules, split by model. A new base buy is checked only
        /// against active base buys, and any other base model only against the sell checker.
        /// </summary>
        protected DateTimeOverlapChecker m_BaseBuyOverlapChecker = new DateTimeOverlapChecker();
        protected DateTimeOverlapChecker m_BaseSellOverlapChecker = new DateTimeOverlapChecker();

        public TransactionSchedule( InterchangeClient _DBClient, string _Code, Hashtable _Forms, Syncfusion.Windows.Forms.Tools.TreeViewAdv _Tree )
            : base(_DBClient, _Code, _Forms, _Tree)
        {
            InitializeComponent();

            // Undo recording is off while the grid is filled, so the load itself cannot be undone.
            // It is turned back on, and its undo stack cleared, once loading ends.
            gridControlBase.CommandStack.Enabled = false;
            SuspendLayout();

            // Both grids show date/time cells in the program-wide format and use DateTimeCellModel
            // for the DateTimePicker cell type.
            gridControlBase.BaseStylesMap["ItsDateTimeStyle"].StyleInfo.Format = DefaultValues.DateTimeFormat;
            gridControlOther.BaseStylesMap["ItsDateTimeStyle"].StyleInfo.Format = DefaultValues.DateTimeFormat;
            gridControlBase.CellModels.Add( "DateTimePicker", new DateTimeCellModel( gridControlBase.Model ) );
            gridControlOther.CellModels.Add( "DateTimePicker", new DateTimeCellModel( gridControlOther.Model ) );
            
            // Column 0 is hidden in both grids. Header texts are set only in the first grid,
            // because the second grid's header row is hidden below and the first grid's header
            // serves both.
            gridControlBase.Model.Cols.Hidden[(int)ColumnHeaders.None] = true;
            gridControlBase[0,(int)ColumnHeaders.ScheduleID].Text = "Schedule Name";
            gridControlBase[0,(int)ColumnHeaders.OtherAreaID].Text = "Counterparty Area (#)";
            gridControlBase[0,(int)ColumnHeaders.OtherDeviceID].Text = "Counterparty Meter ID";
            gridControlBase[0,(int)ColumnHeaders.POT].Text = "P O T";
            gridControlBase[0,(int)ColumnHeaders.StartUTC].Text = "Start Date/Time";
            gridControlBase[0,(int)ColumnHeaders.EndUTC].Text = "Stop Date/Time";
            gridControlBase[0,(int)ColumnHeaders.RampUp].Text = "Ramp Up (min)";
            gridControlBase[0,(int)ColumnHeaders.RampDown].Text = "Ramp Down (min)";
            gridControlBase[0,(int)ColumnHeaders.Type].Text = "Type";
            gridControlBase[0,(int)ColumnHeaders.Model].Text = "Model";
            gridControlBase[0,(int)ColumnHeaders.MW].Text = "MW";
            gridControlBase[0,(int)ColumnHeaders.TariffID].Text = "Tariff ID";
            gridControlBase[0,(int)ColumnHeaders.MarketQuote].Text = "Market Quote ($/MWh)";
            gridControlBase[0,(int)ColumnHeaders.HourlyAdder].Text = "Hourly Added ($/hr)";
            // Header cells use a sortable header model. The sorting itself is started by
            // HandleAClick.
            gridControlBase.CellModels.Add( "ColumnHeaderCell", new GridSortColumnHeaderCellModel( gridControlBase.Model ) );

            gridControlOther.Model.Cols.Hidden[(int)ColumnHeaders.None] = true;
            gridControlOther.Model.Rows.Hidden[0] = true;

            // The designer text of these labels holds format strings. They must be read here,
            // before UpdateTimeAndMW overwrites the labels.
            m_CurrentDateTimeFmt = toolStripStatusLabelDateTime.Text;
            m_FirmMwFmt = toolStripStatusLabelFirmMW.Text;
            m_NonFirmMwFmt = toolStripStatusLabelNonFirmMW.Text;
            m_AreaNumberFmt = toolStripLabelAreaNum.Text;
            // No schedule rows exist yet, so these counts mark the empty state that LoadSchedules
            // returns to.
            m_EmptyBaseRowCount = gridControlBase.RowCount;
            m_EmptyOtherRowCount = gridControlOther.RowCount;

            // Order matters here. The fixed lists and name maps must exist before SetColumnStyles
            // uses them as choice lists and AddScheduleRow uses the maps. LoadAreas fills the area
            // combo before LoadAreaIDs reads its items. MW tags load before the column styles
            // reference m_MWTagIds.
            InitializeFixedLists();
            // The tree's selected node text serves as the device ID, both for filtering tags and
            // for loading schedules.
            LoadMWTags( _Tree.SelectedNode.Text );
            LoadAreas( toolStripComboBoxArea, toolStripComboBoxMeter );
            LoadAreaIDs();
            SetColumnStyles( gridControlBase );
            SetColumnStyles( gridControlOther );
            LoadSchedules( _Tree.SelectedNode.Text );
            // Runs after the schedules load, so GetTotalMW already sees rows when
            // UpdatePmaxControls derives the second PMax value.
            LoadPmax();
            gridControlBase.CommandStack.Enabled = true;
            gridControlBase.CommandStack.UndoStack.Clear();
            // First fill of the status bar and the scheduled-MW box.
            UpdateTimeAndMW();

            ResumeLayout();
            // Runs after all rows exist, so browse-only access can disable every loaded cell.
            ApplyProgramAccessLevel();
            // Cleared last: the change handlers ignore events while the flag is set, so they start
            // acting only once the form is filled.
            m_Loading = false;
        }

        /// <summary>
        /// Reloads both grids for DeviceID and returns the base class result. When that result is
        /// false, the grids are left unchanged.
        /// </summary>
        protected override bool LoadSchedules( string DeviceID )
        {
            // The first call snapshots the full area list; every later call restores it, so an
            // area removed for a previous meter comes back.
            if ( null == m_MasterAreaIds )
            {
                m_MasterAreaIds = new string[m_AreaIDs.Count];
                m_AreaIDs.CopyTo( m_MasterAreaIds, 0 );
            }
            else
            {
                m_AreaIDs.Clear();
                m_AreaIDs.AddRange( m_MasterAreaIds );
            }
            bool hr = base.LoadSchedules( DeviceID );
            if (hr)
            {
                // The current area is removed from the counterparty choices so a schedule cannot
                // name its own area.
                if ( 0 < m_AreaID.Length && m_AreaIDs.Contains( m_AreaID ) )
                {
                    m_AreaIDs.Remove( m_AreaID );
                    gridControlBase.ColStyles[(int)ColumnHeaders.OtherAreaID].ChoiceList = m_AreaIDs;
                    gridControlOther.ColStyles[(int)ColumnHeaders.OtherAreaID].ChoiceList = m_AreaIDs;
                }
                // Grid change events are suspended while the rows are rebuilt and resumed after
                // the filter and buttons are refreshed.
                gridControlBase.SuspendChangeEvents();
                gridControlOther.SuspendChangeEvents();
                gridControlBase.RowCount = m_EmptyBaseRowCount;
                gridControlOther.RowCount = m_EmptyOtherRowCount;
                if (0 < m_DeviceID.Length)
                {
                    // Single quotes in the device ID are doubled so the ID stays inside the SQL
                    // string literal. The query selects rows where this meter is either element.
                    m_ScheduleTable = new DataTablePack( m_DBClient.GetConnectionStringSettings(TalvaNor.DATABASE_ENTITIES.RALMERIX),
                        string.Format("Select * from [ITSchedules] where [ElementID1]='{0}' or [ElementID2]='{0}'", m_DeviceID.Replace("'", "''")), "ScheduleName");
                    m_ScheduleTable.Fill();
                    if ( null != m_ScheduleTable.dt )
                    {
                        for (int k = 0; k < m_ScheduleTable.dt.Rows.Count; k++)
                        {
                            DataRow dataRow = m_ScheduleTable.dt.Rows[k];
                            // Rows are checked again against trimmed element IDs, so only IDs that
                            // match exactly after trimming become schedules.
                            if (SafeGet.String(dataRow["ElementID1"]).Trim() == m_DeviceID || SafeGet.String(dataRow["ElementID2"]).Trim() == m_DeviceID)
                            {
                                Schedule S = new Schedule(dataRow, m_DeviceID);
                                m_OriginalScheduleData.Add(S);
                                // Records the row's position k in the table under the schedule
                                // key. UpdateSourceTable snapshots this map before writing the
                                // grids back.
                                m_ScheduleOrder[S.Key] = k;
                                AddScheduleRow(S);
                            }
                        }
                    }
                }
                // The filter, the overlap intervals and the buttons are refreshed against the new
                // rows. Buttons reset as if no row were selected.
                ApplyFilter();
                UpdateOverlapChecker();
                SetButtonStates( null );
                gridControlBase.ResumeChangeEvents();
                gridControlOther.ResumeChangeEvents();
            }
            return (hr);
        }

        /// <summary>
        /// In browse-only mode, makes the PMax controls read-only, removes the grid context menus
        /// and disables every enabled data cell. Otherwise it does nothing and re-enables nothing,
        /// so it is called again after each reload.
        /// </summary>
        protected void ApplyProgramAccessLevel()
        {
            if (Program.Access.ProgramHasBrowseOnlyAccessLevel())
            {
                radioButtonNet.Enabled = false;
                radioButtonLimit.Enabled = false;
                radioButtonUserMW.Enabled = false;
                radioButtonUserPercent.Enabled = false;
                doubleTextBoxUserMW.ReadOnly = true;
                doubleTextBoxUserPercent.ReadOnly = true;
                doubleTextBoxScheduledMW.ReadOnly = true;

                // Dropping the context menu removes the right-click route to new, copy, paste,
                // delete, activate, cancel and lock.
                if (null != gridControlBase.ContextMenuStrip)
                {
                    gridControlBase.ContextMenuStrip = null;
                }
                if (null != gridControlOther.ContextMenuStrip)
                {
                    gridControlOther.ContextMenuStrip = null;
                }

                // Both loops start at row 1 and column 1, so the header row and the hidden column
                // 0 stay as they are.
                for (int i = 1; i <= gridControlBase.RowCount; i++)
                {
                    for (int j = 1; j <= gridControlBase.ColCount; j++)
                    {
                        if (gridControlBase[i, j].Enabled)
                        {
                            gridControlBase[i, j].Enabled = false;
                        }
                    }
                }

                for (int i = 1; i <= gridControlOther.RowCount; i++)
                {
                    for (int j = 1; j <= gridControlOther.ColCount; j++)
                    {
                        if (gridControlOther[i, j].Enabled)
                        {
                            gridControlOther[i, j].Enabled = false;
                        }
                    }
                }
            }
        }

        private void LoadPmax()
        {
            m_PMaxTypeButtons = new RadioButton[] {
                radioButtonLimit,
                radioButtonNet,
                radioButtonUserPercent,
                radioButtonUserMW };
            {
                // Setting Checked below raises CheckedChanged, whose handler writes the type into
                // m_PMax. That handler needs m_PMax, so it is fetched first.
                m_PMax = MeterPMax.GetMeterPMax(m_DBClient, m_DeviceID);
                if (null != m_PMax)
                {
                    doubleTextBoxUserPercent.DoubleValue = m_PMax.UserDefinedPercent;
                    doubleTextBoxUserMW.DoubleValue = m_PMax.UserDefinedMW;
                    m_PMaxTypeButtons[(int)m_PMax.PMaxCalculationType].Checked = true;
                }
                UpdatePmaxControls();
            }
        }

        /// <summary>
        /// Shows the user-defined PMax both as a percent and as MW. Under the percent or MW option,
        /// that option's box is editable and holds the stored value, while the other box shows a
        /// value derived from GetTotalMW. Under the other options, both boxes are read-only and
        /// show the stored values. Every branch reads m_PMax.
        /// </summary>
        private void UpdatePmaxControls()
        {
            // The flag is raised so the DoubleValueChanged events from these writes are not copied
            // into m_PMax. It is restored rather than cleared because the caller may itself be
            // loading.
            bool saveLoading = m_Loading;
            m_Loading = true;
            if ( radioButtonUserPercent.Checked )
            {
                float totalMW = GetTotalMW();
                if ( 0 < totalMW )
                {
                    // Example: 25 percent of a net total of 80 MW gives 20 MW. With a total of 0,
                    // the MW box shows 0.
                    totalMW = m_PMax.UserDefinedPercent / 100 * totalMW;
                }
                doubleTextBoxUserPercent.ReadOnly = false;
                doubleTextBoxUserPercent.DoubleValue = m_PMax.UserDefinedPercent;
                doubleTextBoxUserMW.ReadOnly = true;
                doubleTextBoxUserMW.DoubleValue = totalMW;
            }
            else if ( radioButtonUserMW.Checked )
            {
                float totalMW = GetTotalMW();
                if ( 0 < totalMW )
                {
                    // Example: 20 MW against a net total of 80 MW gives 25 percent. With a total
                    // of 0, the percent box shows 0.
                    totalMW = 100 * m_PMax.UserDefinedMW / totalMW;
                }
                doubleTextBoxUserPercent.ReadOnly = true;
                doubleTextBoxUserPercent.DoubleValue = totalMW;
                doubleTextBoxUserMW.ReadOnly = false;
                doubleTextBoxUserMW.DoubleValue = m_PMax.UserDefinedMW;
            }
            else
            {
                doubleTextBoxUserPercent.ReadOnly = true;
                doubleTextBoxUserPercent.DoubleValue = m_PMax.UserDefinedPercent;
                doubleTextBoxUserMW.ReadOnly = true;
                doubleTextBoxUserMW.DoubleValue = m_PMax.UserDefinedMW;
            }
            m_Loading = saveLoading;
        }

        protected override int GetColumnCount()
        {
            return ((int)ColumnHeaders.Count);
        }

        protected override int GetEndUtcColumn()
        {
            return ( (int)ColumnHeaders.EndUTC);
        }

        protected override int GetStartUtcColumn()
        {
            return ((int)ColumnHeaders.StartUTC);
        }

        /// <summary>
        /// Column set handed to the base class. Each entry uses the column index as both key and
        /// value.
        /// </summary>
        protected override Hashtable GetStyleLockedColumns()
        {
            if (null == s_StyleLockedColumns)
            {
                s_StyleLockedColumns = new Hashtable();
                s_StyleLockedColumns.Add((int)ColumnHeaders.Status, (int)ColumnHeaders.Status);
                s_StyleLockedColumns.Add((int)ColumnHeaders.Locked, (int)ColumnHeaders.Locked);
                s_StyleLockedColumns.Add((int)ColumnHeaders.POT, (int)ColumnHeaders.POT);
                s_StyleLockedColumns.Add((int)ColumnHeaders.MarketQuote, (int)ColumnHeaders.MarketQuote);
                s_StyleLockedColumns.Add((int)ColumnHeaders.HourlyAdder, (int)ColumnHeaders.HourlyAdder);
            }
            return (s_StyleLockedColumns);
        }

        /// <summary>
        /// Brings the toolbar combos back to m_AreaID and m_DeviceID. It selects the area, shows
        /// the area number through m_AreaNumberFmt (blank when the area has none), refills the
        /// meter list with that area's devices and selects the meter.
        /// </summary>
        protected override void RestormeLiaelection()
        {
            toolStripComboBoxArea.SelectedItem = m_AreaID;
            if ( m_AreaNumbers.Contains( m_AreaID ) ) 
            {
                toolStripLabelAreaNum.Text = string.Format( m_AreaNumberFmt, m_AreaNumbers[m_AreaID] );
            }
            else
            {
                toolStripLabelAreaNum.Text = "";
            }
            // The meter list is cleared first so devices of a previous area never remain.
            toolStripComboBoxMeter.Items.Clear();
            if (m_AreaDeviceIDs.Contains(m_AreaID))
            {
                toolStripComboBoxMeter.Items.AddRange(m_AreaDeviceIDs[m_AreaID] as string[]);
            }
            toolStripComboBoxMeter.SelectedItem = m_DeviceID;
        }

        /// <summary>
        /// Appends a blank schedule to the second grid after committing any edit in progress there.
        /// </summary>
        protected override void AddScheduleRow()
        {
            CompleteEdits( gridControlOther );
            Schedule S = new Schedule();
            AddScheduleRow( gridControlOther, S );
        }

        /// <summary>
        /// Base schedules that are not new go to the first grid. Everything else, including new
        /// base schedules and unknown types, goes to the second. A null schedule is ignored.
        /// </summary>
        protected override void AddScheduleRow(Schedule S)
        {
            if (null != S)
            {
                if ( ScheduleType.Base == S.Type && InactiveType.New != S.Inactive)
                {
                    AddScheduleRow( gridControlBase, S );
                }
                else
                {
                    AddScheduleRow( gridControlOther, S );
                }
            }
        }

        private void AddScheduleRow( GridControl gridControl, Schedule S )
        {
            if (null != S)
            {
                bool saveLoading = m_Loading;
                m_Loading = true;
                // The new row goes after the last one: a grid with 3 rows grows to 4 and fills row
                // 4.
                int row = (gridControl.RowCount + 1);
                gridControl.RowCount = row;
                UpdateStatusFlag( gridControl, row, S );
                // The name is registered only for rows added outside loading that have a name.
                // Rows filled during a load skip this.
                if ( ( 0 < S.ScheduleID.Length ) && !saveLoading )
                {
                    AddScheduleName( S.ScheduleID );
                }
                gridControl[row, (int)ColumnHeaders.ScheduleID].CellValue = S.ScheduleID;
                // The Schedule object itself rides in the name cell's Tag.
                gridControl[row, (int)ColumnHeaders.ScheduleID].Tag = S;
                // The counterparty area is looked up in the tree by FindArea, not taken from the
                // schedule.
                gridControl[row, (int)ColumnHeaders.OtherAreaID].CellValue = FindArea(S.MMID2);
                gridControl[row, (int)ColumnHeaders.OtherDeviceID].CellValue = S.MMID2;
                // The checkbox cell holds "1" or "0", and GetRawSchedule compares against "1".
                if ( S.POT )
                {
                    gridControl[row, (int)ColumnHeaders.POT].CellValue = "1";
                }
                else
                {
                    gridControl[row, (int)ColumnHeaders.POT].CellValue = "0";
                }
                // The Reversed flag is kept in the POT cell's Tag, where GetRawSchedule reads it
                // back.
                gridControl[row, (int)ColumnHeaders.POT].Tag = S.Reversed;
                // The grid shows local time. GetRawSchedule and GetFilterSchedule convert the
                // values back to UTC.
                gridControl[row, (int)ColumnHeaders.StartUTC].CellValue = S.StartUTC.ToLocalTime();
                gridControl[row, (int)ColumnHeaders.EndUTC].CellValue = S.EndUTC.ToLocalTime();
                gridControl[row, (int)ColumnHeaders.RampUp].CellValue = S.RampUp;
                gridControl[row, (int)ColumnHeaders.RampDown].CellValue = S.RampDown;
                // Enums become text through the name maps. The text must match the choice lists so
                // SafeGetScheduleType and SafeGetScheduleModel can parse it back.
                gridControl[row, (int)ColumnHeaders.Type].CellValue = s_ScheduleTypeNameMap[S.Type];
                gridControl[row, (int)ColumnHeaders.Model].CellValue = s_ModelNameMap[S.Model];
                string txtMW = S.MW;
                gridControl[row, (int)ColumnHeaders.MW].CellValue = txtMW;
                gridControl[row, (int)ColumnHeaders.TariffID].CellValue = S.TariffID;
                gridControl[row, (int)ColumnHeaders.MarketQuote].CellValue = S.MarketQuote;
                gridControl[row, (int)ColumnHeaders.HourlyAdder].CellValue = S.ModifyAdder;
                // The row style is applied only after every cell value is set.
                UpdateRowStyle(gridControl, row, S);
                m_Loading = saveLoading;
            }
        }

        protected override void ApplyFilter()
        {
            ApplyFilter(gridControlBase);
            ApplyFilter(gridControlOther);
        }

        /// <summary>
        /// Finds the tree group that holds the device, searching two levels under the first root
        /// node: groups, then devices. For example, device "M7" under group "North" gives "North".
        /// The first match wins. An empty ID, a missing tree or no match gives "Network".
        /// </summary>
        private string FindArea(string ElementID)
        {
            string areaGroup;
            if (null != m_Tree && 0 < ElementID.Length)
            {
                foreach (TreeNodeAdv group in m_Tree.Nodes[0].Nodes)
                {
                    foreach (TreeNodeAdv device in group.Nodes)
                    {
                        if (device.Text == ElementID)
                        {
                            areaGroup = group.Text;
                            return areaGroup;
                        }
                    }
                }
            }
            return ( "Network" );
        }

        /// <summary>
        /// Activates each selected row of the second grid that passes the filter and the checks.
        /// The grid argument is used only to commit pending edits.
        /// </summary>
        protected override void ActivateSelectedRows(GridControl gridControl)
        {
            CompleteEdits(gridControl);
            if (0 < gridControlOther.Selections.Ranges.Count)
            {
                for (int i = 0; i < gridControlOther.Selections.Ranges.Count; i++)
                {
                    GridRangeInfo range = gridControlOther.Selections.Ranges[i];
                    // The bottom row is copied so it can shrink when an activated row leaves the
                    // grid.
                    int bottom = range.Bottom;
                    for (int j = range.Top; j <= bottom; j++)
                    {
                        Schedule schedule = GetSchedule(gridControlOther, j);
                        if ( null == schedule )
                        {
                            // One message is shown for each row that fails.
                            MessageBox.Show(this, "A unique schedule ID must be specified.", "Invalid Schedule");
                        }
                        else if (m_Filter.Match(schedule))
                        {
                            // The start time is compared in UTC against the current UTC time.
                            if (schedule.StartUTC < DateTime.UtcNow)
                            {
                                MessageBox.Show(this, "The start time cannot be in the past.", "Invalid Schedule");
                            }
                            else if ( !ValidScheduleToActivate( schedule ) )
                            {
                                ShowInvalidScheduleMessage( schedule );
                            }
                            else
                            {
                                // The schedule is marked Active before UpdateSchedule so the
                                // stored record carries the new state.
                                schedule.Inactive = InactiveType.Active;
                                if (UpdateSchedule(schedule))
                                {
                                    if ( ScheduleType.Base == schedule.Type )
                                    {
                                        // An activated base schedule moves to the first grid, and
                                        // the rows below shift up by one, so j and bottom both
                                        // drop. Example: in a range of rows 3 to 5, moving row 3
                                        // makes the loop revisit row 3 (formerly row 4) and stop
                                        // at row 4.
                                        MoveToBase( gridControlOther, j, schedule );
                                        j--;
                                        bottom--;
                                    }
                                    else
                                    {
                                        // Non-base schedules stay in place; only their status icon
                                        // and style are refreshed.
                                        UpdateStatusFlag(gridControlOther, j, schedule);
                                        UpdateRowStyle(gridControlOther, j, schedule);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// RemoveRange(Row, Row) removes just that one row. The name is released, then the private
        /// AddScheduleRow overload, which skips type routing, appends the schedule to the first
        /// grid and registers the name again unless loading.
        /// </summary>
        private void MoveToBase( GridControl gridControl, int Row, Schedule S )
        {
            if ( ( null != S ) && ValidRowNumber( gridControl, Row ) )
            {
                gridControl.Rows.RemoveRange( Row, Row );
                RemoveScheduleName( S.ScheduleID );
                AddScheduleRow( gridControlBase, S );
            }
        }

        /// <summary>
        /// Adds the start and stop times from the grid, converted to UTC, so the filter compares
        /// them on the same basis as stored schedules.
        /// </summary>
        protected override Schedule GetFilterSchedule( GridControl gridControl, int RowNumber )
        {
            Schedule minimalSchedule = base.GetFilterSchedule( gridControl, RowNumber );
            if (null != minimalSchedule)
            {
                minimalSchedule.StartUTC = SafeGet.DateTime( gridControl[RowNumber, (int)ColumnHeaders.StartUTC].CellValue).ToUniversalTime();
                minimalSchedule.EndUTC = SafeGet.DateTime( gridControl[RowNumber, (int)ColumnHeaders.EndUTC].CellValue).ToUniversalTime();
            }
            return ( minimalSchedule );
        }

        /// <summary>
        /// Returns null when any essential cell is null or has empty text; otherwise returns the
        /// full schedule from GetRawSchedule. Callers treat null as "no schedule in this row".
        /// </summary>
        protected override Schedule GetSchedule(GridControl gridControl, int RowNumber)
        {
            foreach ( int ColumnIndex in s_EssentialColumns )
            {
                if ( (null == gridControl[RowNumber, ColumnIndex].CellValue) || ( 0 == gridControl[RowNumber, ColumnIndex].CellValue.ToString().Length ) )
                {
                    return ( null );
                }
            }
            return (GetRawSchedule(gridControl, RowNumber));
        }

        protected override Schedule GetStatusStyleSchedule(GridControl gridControl, int RowNumber)
        {
            // Adds the type and model parsed from the cell text to the base values. Text that is
            // not recognized becomes Unknown.
            Schedule schedule = base.GetStatusStyleSchedule(gridControl, RowNumber);
            schedule.Type = SafeGetScheduleType(gridControl[RowNumber, (int)ColumnHeaders.Type].CellValue);
            schedule.Model = SafeGetScheduleModel(gridControl[RowNumber, (int)ColumnHeaders.Model].CellValue);
            return ( schedule );
        }

        /// <summary>
        /// Rebuilds a schedule from the cells without checking the essential columns. An invalid
        /// row number yields a new empty Schedule, not null.
        /// </summary>
        protected override Schedule GetRawSchedule(GridControl gridControl, int RowNumber)
        {
            if (!ValidRowNumber(gridControl, RowNumber))
            {
                return (new Schedule());
            }
            string elementID2 = SafeGet.String(gridControl[RowNumber, (int)ColumnHeaders.OtherDeviceID].CellValue);
            bool reversed = SafeGet.Boolean(gridControl[RowNumber, (int)ColumnHeaders.POT].Tag, false);
            // Calls ToString on the name cell's value, so the cell must hold a value. GetSchedule
            // checks this before calling here.
            Schedule rawSchedule = new Schedule(gridControl[RowNumber, (int)ColumnHeaders.ScheduleID].CellValue.ToString(),
                m_DeviceID, elementID2, reversed);

            rawSchedule.Inactive = SafeGetInactiveEnum(gridControl[RowNumber, (int)ColumnHeaders.Status].CellValue);
            rawSchedule.Locked = SafeGetLocked(gridControl[RowNumber, (int)ColumnHeaders.Locked].CellValue);
            rawSchedule.POT = ( "1" == SafeGet.String( gridControl[RowNumber, (int)ColumnHeaders.POT].CellValue) );
            rawSchedule.StartUTC = SafeGet.DateTime(gridControl[RowNumber, (int)ColumnHeaders.StartUTC].CellValue).ToUniversalTime();
            rawSchedule.EndUTC = SafeGet.DateTime(gridControl[RowNumber, (int)ColumnHeaders.EndUTC].CellValue).ToUniversalTime();
            rawSchedule.RampUp = SafeGet.Int32(gridControl[RowNumber, (int)ColumnHeaders.RampUp].CellValue);
            rawSchedule.RampDown = SafeGet.Int32(gridControl[RowNumber, (int)ColumnHeaders.RampDown].CellValue);
            rawSchedule.Type = SafeGetScheduleType(gridControl[RowNumber, (int)ColumnHeaders.Type].CellValue);
            rawSchedule.Model = SafeGetScheduleModel(gridControl[RowNumber, (int)ColumnHeaders.Model].CellValue);
            string txtMW = SafeGet.String(gridControl[RowNumber, (int)ColumnHeaders.MW].CellValue);
            rawSchedule.MW = txtMW;
            // For dynamic schedules, the MW text is a tag component name and is mapped to its tag
            // id. A name not in the dictionary leaves DynamicTagID as the constructor set it.
            if (ScheduleType.Dynamic == rawSchedule.Type)
            {
                int tagId = -1;
                if (m_TagNameDictionary.TryGetValue( txtMW, out tagId))
                {
                    rawSchedule.DynamicTagID = tagId;
                }
            }
            rawSchedule.TariffID = SafeGet.String(gridControl[RowNumber, (int)ColumnHeaders.TariffID].CellValue);
            rawSchedule.MarketQuote = SafeGet.Float(gridControl[RowNumber, (int)ColumnHeaders.MarketQuote].CellValue);
            rawSchedule.ModifyAdder = SafeGet.Float(gridControl[RowNumber, (int)ColumnHeaders.HourlyAdder].CellValue);
            // Every schedule built here is marked as meter content.
            rawSchedule.ContentType = ScheduleContentType.Meter;
            return ( rawSchedule );
        }

        /// <summary>
        /// Hands the refresh timer to the base class.
        /// </summary>
        protected override Timer GetTimer()
        {
            return (timerQuarterHour);
        }

        /// <summary>
        /// Nets the active schedules of type ST in the second grid whose interval contains the
        /// current time slice, counting both bounds. Sells add, buys subtract and unknown models
        /// are ignored. The result is formatted as a magnitude plus a direction.
        /// </summary>
        private string GetTotalMWString( ScheduleType ST, string Fmt)
        {
            float totalMw = 0;
            for (int rowNumber = 1; rowNumber <= gridControlOther.RowCount; rowNumber++)
            {
                Schedule schedule = GetSchedule(gridControlOther, rowNumber);
                if ((null != schedule) && (InactiveType.Active == schedule.Inactive) &&
                    m_CurrentTimeSlice >= schedule.StartUTC && m_CurrentTimeSlice <= schedule.EndUTC && ST == schedule.Type )
                {
                    if (ScheduleModel.Buy == schedule.Model)
                    {
                        totalMw -= SafeGet.Float(schedule.MW);
                    }
                    else if (ScheduleModel.Sell == schedule.Model )
                    {
                        totalMw += SafeGet.Float(schedule.MW);
                    }
                }
            }
            // Example: a 50 MW sell and a 30 MW buy net +20, giving 20 and "Sell". A 40 MW buy and
            // a 10 MW sell net -30, giving 30 and "Buy". A net of zero is reported as 0 with
            // "Buy".
            if (0 < totalMw)
            {
                return (string.Format(Fmt, totalMw, "Sell"));
            }
            return (string.Format(Fmt, -totalMw, "Buy"));
        }

        /// <summary>
        /// Computes the same net as GetTotalMWString but over every type, and returns only its
        /// magnitude, so the direction is lost: nets of -30 and +30 both give 30. Rows in the first
        /// grid are not counted.
        /// </summary>
        private float GetTotalMW()
        {
            float totalMw = 0;
            for (int rowNumber = 1; rowNumber <= gridControlOther.RowCount; rowNumber++)
            {
                Schedule schedule = GetSchedule(gridControlOther, rowNumber);
                if ((null != schedule) && (InactiveType.Active == schedule.Inactive) &&
                    m_CurrentTimeSlice >= schedule.StartUTC && m_CurrentTimeSlice <= schedule.EndUTC )
                {
                    if (ScheduleModel.Buy == schedule.Model)
                    {
                        totalMw -= SafeGet.Float(schedule.MW);
                    }
                    else if (ScheduleModel.Sell == schedule.Model)
                    {
                        totalMw += SafeGet.Float(schedule.MW);
                    }
                }
            }
            return ( Math.Abs( totalMw ) );
        }

        private void HandleAClick(object sender, GridCellClickEventArgs e)
        {
            // A left click on a header cell (row 0, column above 0) sorts both grids on that
            // column, keeping their rows under the one shared header.
            if ((e.MouseEventArgs.Button == MouseButtons.Left) &&
                (0 == e.RowIndex) && (0 < e.ColIndex))
            {
                SortCol(gridControlBase, e.ColIndex);
                SortCol(gridControlOther, e.ColIndex);
            }
        }

        /// <summary>
        /// The instance choice lists are appended on each call, and the constructor calls this
        /// once. Each static map is built only while it is null, so the first form builds them and
        /// later forms reuse them.
        /// </summary>
        private void InitializeFixedLists()
        {
            // These texts must equal the keys of the maps below. A mismatch makes
            // SafeGetScheduleType or SafeGetScheduleModel return Unknown.
            m_ScheduleTypes.AddRange(new string[] { "Base", "Dynamic", "Firm", "Non-Firm" });
            m_Models.AddRange(new string[] { "Buy", "Sell" });
            if (null == s_ScheduleTypeMap)
            {
                s_ScheduleTypeMap = new Hashtable();
                s_ScheduleTypeMap["Base"] = ScheduleType.Base;
                s_ScheduleTypeMap["Dynamic"] = ScheduleType.Dynamic;
                s_ScheduleTypeMap["Firm"] = ScheduleType.Firm;
                s_ScheduleTypeMap["Non-Firm"] = ScheduleType.NonFirm;
            }
            if (null == s_ScheduleTypeNameMap)
            {
                s_ScheduleTypeNameMap = new Hashtable();
                s_ScheduleTypeNameMap[ScheduleType.Base] = "Base";
                s_ScheduleTypeNameMap[ScheduleType.Dynamic] = "Dynamic";
                s_ScheduleTypeNameMap[ScheduleType.Firm] = "Firm";
                s_ScheduleTypeNameMap[ScheduleType.NonFirm] = "Non-Firm";
            }
            if (null == s_ModelMap)
            {
                s_ModelMap = new Hashtable();
                s_ModelMap["Buy"] = ScheduleModel.Buy;
                s_ModelMap["Sell"] = ScheduleModel.Sell;
            }
            if (null == s_ModelNameMap)
            {
                s_ModelNameMap = new Hashtable();
                s_ModelNameMap[ScheduleModel.Buy] = "Buy";
                s_ModelNameMap[ScheduleModel.Sell] = "Sell";
            }
        }

        private void LoadMWTags( string DeviceID )
        {
            List<MwTag> taglist = MwTag.GralmeRixMWTagList(m_DBClient);
            taglist.Sort();
            m_MWTags = taglist.ToArray();
            foreach(MwTag tag in taglist)
            {
                if ( null != tag )
                {
                    // The current device's own tag is left out of the MW choices but still goes
                    // into the name dictionary below.
                    if (tag.ComponentName != DeviceID)
                    {
                        m_MWTagIds.Add( tag.ComponentName );
                    }
                    // When a component name appears twice, the first tag id is kept, and the
                    // message names both ids.
                    if ( m_TagNameDictionary.ContainsKey( tag.ComponentName ) )
                    {
                        int dupIndex = -1;
                        m_TagNameDictionary.TryGetValue( tag.ComponentName, out dupIndex );
                        MessageBox.Show( this, string.Format( "Duplicate ComponentName.  {0} is entered for both TAGID={1} & TAGID={2}",
                            tag.ComponentName, dupIndex, tag.TagID ),	"Tag Database Error", MessageBoxButtons.OK );
                    }
                    else
                    {
                        m_TagNameDictionary.Add( tag.ComponentName, tag.TagID );
                    }
                }
            }
        }

        /// <summary>
        /// Fetches a fresh list from the database on every call. The leading empty entry lets the
        /// user choose no tariff.
        /// </summary>
        private void LoadTariffIDs()
        {
            m_TariffIDs.Clear();
            List<string> Tariffs = m_DBClient.GetTariffNameList();
            m_TariffIDs.Add(string.Empty);
            m_TariffIDs.AddRange(Tariffs.ToArray());
        }

        /// <summary>
        /// Builds the counterparty area list: "Network" first, then each item of the toolbar area
        /// combo. It also records the number of each area description. UpdatePOTEnabled and
        /// UpdateScheduleType use entry 0 of m_AreaIDs as the no-counterparty choice.
        /// </summary>
        private void LoadAreaIDs()
        {
            List<AreaEntryDescriptor> AreaEntries = m_DBClient.GetAreaNameList();
            List<string> areaIds = new List<string>();
            areaIds.Add("Network");
            foreach (AreaEntryDescriptor AED in AreaEntries)
            {
                if ( null != AED )
                {
                    // Null entries are skipped. A later entry with the same description overwrites
                    // the earlier number.
                    m_AreaNumbers[AED.AreaDescription] = AED.AreaNumber;
                }
            }
            foreach ( object o in toolStripComboBoxArea.Items )
            {
                if (null != o)
                {
                    string area = o.ToString();
                    areaIds.Add(area);
                }
            }
            m_AreaIDs.AddRange(areaIds.ToArray());
        }

        /// <summary>
        /// Non-string or unrecognized text maps to ScheduleType.Unknown.
        /// </summary>
        public static ScheduleType SafeGetScheduleType(object obj)
        {
            if (obj is string)
            {
                // The Hashtable indexer returns null for a missing key instead of throwing, so the
                // type test covers unknown text. The static map must already have been built by
                // InitializeFixedLists.
                object o = s_ScheduleTypeMap[(string)obj];
                if (o is ScheduleType)
                {
                    return ((ScheduleType)o);
                }
            }
            return (ScheduleType.Unknown);
        }

        /// <summary>
        /// Non-string or unrecognized text maps to ScheduleModel.Unknown.
        /// </summary>
        public static ScheduleModel SafeGetScheduleModel(object obj)
        {
            if (obj is string)
            {
                // Same lookup pattern as SafeGetScheduleType, using the model map.
                object o = s_ModelMap[(string)obj];
                if (o is ScheduleModel)
                {
                    return ((ScheduleModel)o);
                }
            }
            return (ScheduleModel.Unknown);
        }

        /// <summary>
        /// Sets each column's default style and choices. The per-cell overrides in
        /// UpdateScheduleType and UpdatePOTEnabled copy from these column styles when they restore
        /// a cell.
        /// </summary>
        internal void SetColumnStyles(GridControl gridControl)
        {
            gridControl.ColStyles[(int)ColumnHeaders.Status].BaseStyle = "ItsStatusStyle";
            gridControl.ColStyles[(int)ColumnHeaders.Locked].BaseStyle = "ItsStatusStyle";
            gridControl.ColStyles[(int)ColumnHeaders.ScheduleID].BaseStyle = "ItsScheduleIDStyle";
            gridControl.ColStyles[(int)ColumnHeaders.OtherAreaID].BaseStyle = "ItsDropDownStyle";
            gridControl.ColStyles[(int)ColumnHeaders.OtherAreaID].ChoiceList = m_AreaIDs;
            gridControl.ColStyles[(int)ColumnHeaders.OtherDeviceID].BaseStyle = "ItsDropDownStyle";
            // Counterparty meter choices start as the devices of the current area.
            gridControl.ColStyles[(int)ColumnHeaders.OtherDeviceID].ChoiceList = m_AreaDeviceIDs[m_AreaID] as StringCollection;
            gridControl.ColStyles[(int)ColumnHeaders.POT].BaseStyle = "ItsCheckStyle";
            gridControl.ColStyles[(int)ColumnHeaders.StartUTC].BaseStyle = "ItsDateTimeStyle";
            gridControl.ColStyles[(int)ColumnHeaders.EndUTC].BaseStyle = "ItsDateTimeStyle";
            gridControl.ColStyles[(int)ColumnHeaders.RampUp].BaseStyle = "ItsRampStyle";
            gridControl.ColStyles[(int)ColumnHeaders.RampDown].BaseStyle = "ItsRampStyle";
            gridControl.ColStyles[(int)ColumnHeaders.Type].BaseStyle = "ItsDropDownStyle";
            gridControl.ColStyles[(int)ColumnHeaders.Type].ChoiceList = m_ScheduleTypes;
            gridControl.ColStyles[(int)ColumnHeaders.Model].BaseStyle = "ItsDropDownStyle";
            gridControl.ColStyles[(int)ColumnHeaders.Model].ChoiceList = m_Models;
            gridControl.ColStyles[(int)ColumnHeaders.MW].BaseStyle = "ItsDropDownStyle";
            gridControl.ColStyles[(int)ColumnHeaders.MW].ChoiceList = m_MWTagIds;
            gridControl.ColStyles[(int)ColumnHeaders.TariffID].BaseStyle = "ItsDropDownStyle";
            // The tariff column gets a dropdown style but no list. Its list exists only while the
            // dropdown is open.
            gridControl.ColStyles[(int)ColumnHeaders.MarketQuote].BaseStyle = "ItsNumberStyle";
            gridControl.ColStyles[(int)ColumnHeaders.HourlyAdder].BaseStyle = "ItsNumberStyle";
        }

        /// <summary>
        /// S is the schedule of the selected row, or null when nothing usable is selected.
        /// </summary>
        protected override void SetButtonStates(Schedule S)
        {
            if (Program.Access.ProgramHasBrowseOnlyAccessLevel())
            {
                // In browse-only mode, every editing button is turned off. The New button is not
                // touched in the other branch.
                toolStripButtonNew.Enabled = false;
                toolStripButtonCopy.Enabled = false;
                toolStripButtonPaste.Enabled = false;
                toolStripButtonDelete.Enabled = false;
                toolStripButtonActivate.Enabled = false;
                toolStripButtonCancel.Enabled = false;
                toolStripButtonLock.Enabled = false;
                toolStripButtonExport.Enabled = false;
                toolStripButtonApply.Enabled = false;
            }
            else
            {
                toolStripButtonCopy.Enabled = (null != S);
                toolStripButtonPaste.Enabled = (0 < m_PasteBufferData.Count);
                toolStripButtonDelete.Enabled = (null != S);
                toolStripButtonActivate.Enabled = false;
                toolStripButtonCancel.Enabled = false;
                toolStripButtonLock.Enabled = false;
                toolStripButtonExport.Enabled = (null != S);
                if (null != S)
                {
                    // Only new schedules may be activated or locked. Active schedules may be
                    // cancelled but not deleted. Other states keep only copy, delete and export as
                    // set above.
                    switch (S.Inactive)
                    {
                        case InactiveType.New:
                            toolStripButtonActivate.Enabled = true;
                            toolStripButtonLock.Enabled = true;
                            break;
                        case InactiveType.Active:
                            toolStripButtonDelete.Enabled = false;
                            toolStripButtonCancel.Enabled = true;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Explains why activation was refused. An overlapping owner is looked up only for an
        /// unlocked new base schedule, using the same model split as ValidScheduleToActivate. Every
        /// other case gets a generic message.
        /// </summary>
        protected override void ShowInvalidScheduleMessage(Schedule S)
        {
            string msg = string.Empty;
            Schedule overlap = null;
            if (!S.Locked && (InactiveType.New == S.Inactive) && ( ScheduleType.Base == S.Type ) )
            {
                if (ScheduleModel.Buy == S.Model)
                {
                    overlap = m_BaseBuyOverlapChecker.GetOverlappedOwner(S.StartUTC, S.EndUTC) as Schedule;
                }
                else
                {
                    overlap = m_BaseSellOverlapChecker.GetOverlappedOwner(S.StartUTC, S.EndUTC) as Schedule;
                }
            }
            if (null != overlap)
            {
                msg = string.Format("Schedule - '{0}' overlaps schedule - '{1}'.", S.ScheduleID,
                    overlap.ScheduleID);
            }
            else
            {
                msg = string.Format("Schedule - '{0}' cannot be activated.", S.ScheduleID);
            }
            MessageBox.Show(msg, "Cannot Activate Schedule", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Rebuilt from m_OriginalScheduleData rather than from grid cells, and only from active
        /// schedules.
        /// </summary>
        protected override void UpdateOverlapChecker()
        {
            m_OverlapChecker.Clear();
            m_BaseBuyOverlapChecker.Clear();
            m_BaseSellOverlapChecker.Clear();
            foreach (Schedule S in m_OriginalScheduleData)
            {
                if ((null != S) && (InactiveType.Active == S.Inactive))
                {
                    if ( ScheduleType.Base == S.Type )
                    {
                        // Every non-buy model, Unknown included, goes to the sell checker.
                        if (ScheduleModel.Buy == S.Model)
                        {
                            m_BaseBuyOverlapChecker.Union(S.StartUTC, S.EndUTC, S);
                        }
                        else
                        {
                            m_BaseSellOverlapChecker.Union(S.StartUTC, S.EndUTC, S);
                        }
                    }
                    else
                    {
                        m_OverlapChecker.Union(S.StartUTC, S.EndUTC, S); // info only ( no active overlaps enforced on dynamic, firm, nonFirm )
                    }
                }
            }
        }

        /// <summary>
        /// Saves the PMax record when one was loaded.
        /// </summary>
        private void UpdatePmax()
        {
            if (null != m_PMax)
            {
                m_PMax.Update(m_DBClient);
            }
        }

        /// <summary>
        /// Fits the device and POT cells to the row's counterparty area. For entry 0 of the area
        /// list, the device is cleared, made static and disabled, and POT is set to "0" and
        /// disabled. For any other area, the column style returns, the area's devices become the
        /// choices, and both cells are enabled.
        /// </summary>
        private void UpdatePOTEnabled(GridControl gridControl, int Row)
        {
            if (ValidRowNumber(gridControl, Row))
            {
                string area = SafeGet.String(gridControl[Row, (int)ColumnHeaders.OtherAreaID].CellValue);
                if (area == m_AreaIDs[0])
                {
                    gridControl[Row, (int)ColumnHeaders.OtherDeviceID].CellValue = string.Empty;
                    gridControl[Row, (int)ColumnHeaders.OtherDeviceID].BaseStyle = "ItsStaticStyle";
                    gridControl[Row, (int)ColumnHeaders.OtherDeviceID].ChoiceList = null;
                    gridControl[Row, (int)ColumnHeaders.OtherDeviceID].Enabled = false;

                    gridControl[Row, (int)ColumnHeaders.POT].CellValue = "0";
                    gridControl[Row, (int)ColumnHeaders.POT].Enabled = false;
                }
                else
                {
                    gridControl[Row, (int)ColumnHeaders.OtherDeviceID].BaseStyle = gridControl.ColStyles[(int)ColumnHeaders.OtherDeviceID].BaseStyle;
                    gridControl[Row, (int)ColumnHeaders.OtherDeviceID].ChoiceList = GetOtherAreaDevices(area);
                    gridControl[Row, (int)ColumnHeaders.OtherDeviceID].Enabled = true;
                    gridControl[Row, (int)ColumnHeaders.POT].Enabled = true;
                }
            }
        }

        /// <summary>
        /// Colors the model and MW text: blue for Buy, green for Sell, default window text
        /// otherwise.
        /// </summary>
        protected override void UpdateScheduleModel(GridControl gridControl, int Row, ScheduleModel NewModel)
        {
            if (ValidRowNumber(gridControl, Row))
            {
                Color textColor = Color.FromName("WindowText");
                switch (NewModel)
                {
                    case ScheduleModel.Buy:
                        textColor = Color.Blue;
                        break;
                    case ScheduleModel.Sell:
                        textColor = Color.Green;
                        break;
                }
                gridControl[Row, (int)ColumnHeaders.Model].TextColor = textColor;
                gridControl[Row, (int)ColumnHeaders.MW].TextColor = textColor;
            }
        }

        protected override void UpdateScheduleType(GridControl gridControl, int Row, ScheduleType NewType)
        {
            if (ValidRowNumber(gridControl, Row))
            {
                // A base row has no counterparty. The area is fixed to entry 0, the device and MW
                // cells are cleared and disabled, POT is forced to "0", and the MW background gets
                // a translucent tint (alpha 64).
                if (ScheduleType.Base == NewType)
                {
                    gridControl[Row, (int)ColumnHeaders.OtherAreaID].Enabled = false;
                    gridControl[Row, (int)ColumnHeaders.OtherDeviceID].Enabled = false;
                    gridControl[Row, (int)ColumnHeaders.OtherAreaID].CellValue = m_AreaIDs[0];
                    gridControl[Row, (int)ColumnHeaders.OtherAreaID].BaseStyle = "ItsStaticStyle";
                    gridControl[Row, (int)ColumnHeaders.OtherAreaID].ChoiceList = null;
                    gridControl[Row, (int)ColumnHeaders.OtherDeviceID].CellValue = string.Empty;
                    gridControl[Row, (int)ColumnHeaders.OtherDeviceID].BaseStyle = "ItsStaticStyle";
                    gridControl[Row, (int)ColumnHeaders.OtherDeviceID].ChoiceList = null;
                    gridControl[Row, (int)ColumnHeaders.POT].CellValue = "0";
                    gridControl[Row, (int)ColumnHeaders.POT].Enabled = false;
                    gridControl[Row, (int)ColumnHeaders.MW].BaseStyle = "ItsStaticStyle";
                    gridControl[Row, (int)ColumnHeaders.MW].ChoiceList = null;
                    gridControl[Row, (int)ColumnHeaders.MW].Enabled = false;
                    gridControl[Row, (int)ColumnHeaders.MW].CellValue = "";
                    gridControl[Row, (int)ColumnHeaders.MW].BackColor = Color.FromArgb(64, 10, 36, 106);
                }
                else
                {
                    gridControl[Row, (int)ColumnHeaders.OtherAreaID].Enabled = true;
                    gridControl[Row, (int)ColumnHeaders.OtherDeviceID].Enabled = true;
                    // Other types restore the column-level area style and choices, then list the
                    // devices of the area currently in the row.
                    gridControl[Row, (int)ColumnHeaders.OtherAreaID].BaseStyle = gridControl.ColStyles[(int)ColumnHeaders.OtherAreaID].BaseStyle;
                    gridControl[Row, (int)ColumnHeaders.OtherAreaID].ChoiceList = gridControl.ColStyles[(int)ColumnHeaders.OtherAreaID].ChoiceList;
                    gridControl[Row, (int)ColumnHeaders.OtherDeviceID].BaseStyle = gridControl.ColStyles[(int)ColumnHeaders.OtherDeviceID].BaseStyle;
                    string area = SafeGet.String(gridControl[Row, (int)ColumnHeaders.OtherAreaID].CellValue);
                    gridControl[Row, (int)ColumnHeaders.OtherDeviceID].ChoiceList = GetOtherAreaDevices(area);

                    // POT is enabled only when the counterparty is not "Network".
                    gridControl[Row, (int)ColumnHeaders.POT].Enabled = (area != "Network");
                    if ( ScheduleType.Dynamic == NewType )
                    {
                        gridControl[Row, (int)ColumnHeaders.MW].BaseStyle = "ItsDropDownStyle";
                        gridControl[Row, (int)ColumnHeaders.MW].ChoiceList = m_MWTagIds;
                    }
                    else
                    {
                        gridControl[Row, (int)ColumnHeaders.MW].BaseStyle = "Standard";
                        string txtMW = SafeGet.String(gridControl[Row, (int)ColumnHeaders.MW].CellValue);
                        float mw = 0;
                        // For non-dynamic types, MW must be a number. A tag name or non-numeric
                        // text is cleared: "12.5" stays, "abc" is removed.
                        if ((m_MWTagIds.Contains(txtMW)) || (!float.TryParse(txtMW, out mw)))
                        {
                            gridControl[Row, (int)ColumnHeaders.MW].CellValue = string.Empty;
                        }
                    }
                    gridControl[Row, (int)ColumnHeaders.MW].Enabled = true;
                    gridControl[Row, (int)ColumnHeaders.MW].BackColor = Color.FromName("Window");
                }
            }
        }

        /// <summary>
        /// Writes grid state back to the schedule table and the database, then saves PMax and
        /// rebuilds the overlap checkers.
        /// </summary>
        protected void UpdateSourceTable()
        {
            // The order map is copied before any update, so both grids and the cleanup work from
            // the same snapshot.
            Hashtable SavedScheduleOrder = new Hashtable(m_ScheduleOrder);
            // Commits an in-place edit in the second grid so it is included in the save.
            CompleteEdits(gridControlOther);
            UpdateScheduleNames();
            UpdateFromGrid(gridControlBase, SavedScheduleOrder);
            UpdateFromGrid(gridControlOther, SavedScheduleOrder);
            CleanupSourceTable( SavedScheduleOrder );
            // The database is written only when the table has pending changes.
            int numChanges = m_ScheduleTable.GetChangeCount();
            if (0 < numChanges)
            {
                int updated = Schedule.UpdateDB(m_ScheduleTable);
                bool hasErrors = m_ScheduleTable.dt.HasErrors;
                // Example: 5 pending changes but only 4 rows updated shows the error message. The
                // grids are not reloaded here.
                if (hasErrors || (updated < numChanges))
                {
                    MessageBox.Show(this, "Some schedule changes could not be saved.", "Save Schedules", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            UpdatePmax();
            UpdateOverlapChecker();
        }

        /// <summary>
        /// After the base update, writes the current time slice in local time, the firm and
        /// non-firm net totals and the scheduled-MW box, then refreshes the status icons in both
        /// grids.
        /// </summary>
        protected override void UpdateTimeAndMW()
        {
            base.UpdateTimeAndMW();
            toolStripStatusLabelDateTime.Text = string.Format(m_CurrentDateTimeFmt, m_CurrentTimeSlice.ToLocalTime().ToString(DefaultValues.DateTimeFormat));
            toolStripStatusLabelFirmMW.Text = GetTotalMWString(ScheduleType.Firm, m_FirmMwFmt);
            toolStripStatusLabelNonFirmMW.Text = GetTotalMWString(ScheduleType.NonFirm, m_NonFirmMwFmt);
            doubleTextBoxScheduledMW.DoubleValue = GetTotalMW();
            UpdateGridStatusStyle(gridControlBase);
            UpdateGridStatusStyle(gridControlOther);
        }

        protected override bool ValidScheduleToActivate( Schedule S )
        {
            // Only unlocked new schedules can be activated.
            if ( S.Locked || (InactiveType.New != S.Inactive) )
            {
                return ( false );
            }
            // A base schedule is refused when the checker for its model reports its interval.
            // Dynamic, firm and non-firm schedules always pass.
            if ( ScheduleType.Base == S.Type )
            {
                if ( ScheduleModel.Buy == S.Model )
                {
                    return ( ( ! m_BaseBuyOverlapChecker.IsVisible( S.StartUTC, S.EndUTC ) ) );
                }
                else
                {
                    return ( ( ! m_BaseSellOverlapChecker.IsVisible( S.StartUTC, S.EndUTC ) ) );
                }
            }
            return ( true );
        }

        /// <summary>
        /// Saves the current area's edits first, then loads the new area with m_Loading raised, so
        /// any selection change during the load skips this save-and-reload path. Access rules are
        /// applied again because the reload adds enabled cells.
        /// </summary>
        private void comboBoxArea_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!m_Loading)
            {
                UpdateSourceTable();
                m_Loading = true;
                LoadNewArea(toolStripComboBoxArea.Text);
                ApplyProgramAccessLevel();
                m_Loading = false;
            }
        }

        /// <summary>
        /// Same sequence as the area change, reloading only the schedules of the chosen meter.
        /// </summary>
        private void comboBoxMeter_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!m_Loading)
            {
                UpdateSourceTable();
                m_Loading = true;
                LoadSchedules(toolStripComboBoxMeter.Text);
                ApplyProgramAccessLevel();
                m_Loading = false;
            }
        }

        private void gridControl_CellsChanged(object sender, GridCellsChangedEventArgs e)
        {
            // Acts only on user edits, and ignores ranges that cover only the header row. Only the
            // range's left column and top row are used, so a multi-cell change is handled for that
            // one cell.
            if (!m_Loading && !((e.Range.Top == 0) && (e.Range.Bottom == 0)))
            {
                GridControl gridControl = sender as GridControl;
                if (null != gridControl)
                {
                    switch (e.Range.Left)
                    {
                        case (int)ColumnHeaders.ScheduleID:
                            ScheduleID_CellChanged(gridControl, e);
                            break;
                        case (int)ColumnHeaders.OtherAreaID:
                            {
                                // The flag is raised while the device cell is rewritten so that
                                // write does not run this handler again. Clearing it afterwards is
                                // correct because the handler runs only when the flag was clear.
                                m_Loading = true;
                                string area = SafeGet.String(gridControl[e.Range.Top, (int)ColumnHeaders.OtherAreaID].CellValue);
                                StringCollection devices = GetOtherAreaDevices(area);
                                gridControl[e.Range.Top, (int)ColumnHeaders.OtherDeviceID].ChoiceList = devices;
                                string firstDevice = string.Empty;
                                if (0 < devices.Count)
                                {
                                    // The new area's first device is preselected, or left empty
                                    // when the area has none.
                                    firstDevice = devices[0];
                                }
                                gridControl[e.Range.Top, (int)ColumnHeaders.OtherDeviceID].CellValue = firstDevice;
                                UpdatePOTEnabled(gridControl, e.Range.Top);
                                m_Loading = false;
                            }
                            break;
                        case (int)ColumnHeaders.StartUTC:
                            StartUTC_CellChanged(gridControl, e.Range.Top);
                            break;
                        case (int)ColumnHeaders.EndUTC:
                            EndUTC_CellChanged(gridControl, e.Range.Top);
                            break;
                        case (int)ColumnHeaders.Type:
                            {
                                // Type and model changes reshape the row's cells under m_Loading.
                                ScheduleType NewType = SafeGetScheduleType(gridControl[e.Range.Top, (int)ColumnHeaders.Type].CellValue);
                                m_Loading = true;
                                UpdateScheduleType(gridControl, e.Range.Top, NewType);
                                m_Loading = false;
                            }
                            break;
                        case (int)ColumnHeaders.Model:
                            {
                                ScheduleModel NewModel = SafeGetScheduleModel(gridControl[e.Range.Top, (int)ColumnHeaders.Model].CellValue);
                                m_Loading = true;
                                UpdateScheduleModel(gridControl, e.Range.Top, NewModel);
                                m_Loading = false;
                            }
                            break;
                    }
                }
            }
        }

        private void buttonActivate_Click(object sender, EventArgs e)
        {
            // New schedules live in the second grid, so it is made the last active grid before
            // activation.
            m_LastActiveGrid = gridControlOther;
            ActivateSchedules();
        }

        private void timerQuarterHour_Tick(object sender, EventArgs e)
        {
            // The timer is stopped before the refresh. This class does not start it again; the
            // base class gets the timer through GetTimer.
            timerQuarterHour.Stop();
            UpdateTimeAndMW();
        }

        protected void buttonClose_Click(object sender, EventArgs e)
        {
            // Commits pending edits before Close; the FormClosing handler then saves.
            CompleteEdits();
            Close();
        }

        private void buttonCopy_Click(object sender, EventArgs e)
        {
            CopySchedules();
        }

        private void buttonDeactivate_Click(object sender, EventArgs e)
        {
            DeactivateSchedules();
        }

        private void buttonLock_Click(object sender, EventArgs e)
        {
            LockSchedules();
        }

        private void buttonPaste_Click(object sender, EventArgs e)
        {
            PasteRows();
        }

        private void gridControl_CurrentCellActivating(object sender, GridCurrentCellActivatingEventArgs e)
        {
            Grid_CurrentCellActivating(sender as GridControl, e.RowIndex);
        }

        private void gridControl_Enter(object sender, EventArgs e)
        {
            Grid_Enter(sender as GridControl);
        }

        private void gridControl_Leave(object sender, EventArgs e)
        {
            // Leaving a grid resets the buttons to the no-selection state.
            SetButtonStates(null);
        }

        private void gridControl_SelectionChanged(object sender, GridSelectionChangedEventArgs e)
        {
            Grid_SelectionChanged(sender as GridControl, e.Range.Top);
        }

        private void ScheduleForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            FormIsClosed();
        }

        private void TransactionSchedule_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The timer stops before saving so no refresh runs during the save. Closing is not
            // cancelled, even if the save reports errors.
            timerQuarterHour.Stop();
            UpdateSourceTable();
        }

        private void toolStripButtonNew_Click(object sender, EventArgs e)
        {
            AddScheduleRow();
        }

        protected void toolStripButtonExport_Click(object sender, EventArgs e)
        {
            ExportSchedules();
        }

        private void toolStripButtonFilter_Click(object sender, EventArgs e)
        {
            EditFilter();
        }

        private void toolStripButtonHelp_Click(object sender, EventArgs e)
        {
            // Opens the help file at a fixed topic.
            Help.ShowHelp(this, s_HelpFile, HelpNavigator.TopicId, "6000");
        }

        private void toolStripButtonDelete_Click(object sender, EventArgs e)
        {
            DeleteSchedules();
        }

        private void contextMenuBase_Opening(object sender, CancelEventArgs e)
        {
            // Mirrors SetButtonStates for the last active row. Delete is allowed only for new
            // schedules, and the lock item is checked when the schedule is locked. Before any grid
            // has been active, the items keep their previous state.
            if (null != m_LastActiveGrid)
            {
                Schedule S = GetMinimalSchedule(m_LastActiveGrid, m_LastActiveRow);
                bool schedSelected = (null != S);
                copyToolStripMenuItem.Enabled = schedSelected;
                pasteToolStripMenuItem.Enabled = (0 < m_PasteBufferData.Count);
                deleteToolStripMenuItem.Enabled = (schedSelected && (InactiveType.New == S.Inactive));
                activateToolStripMenuItem.Enabled = false;
                cancelToolStripMenuItem.Enabled = false;
                lockedToolStripMenuItem.Enabled = false;
                lockedToolStripMenuItem.CheckState = CheckState.Unchecked;
                if (null != S)
                {
                    if (S.Locked)
                    {
                        lockedToolStripMenuItem.CheckState = CheckState.Checked;
                    }
                    switch (S.Inactive)
                    {
                        case InactiveType.New:
                            activateToolStripMenuItem.Enabled = true;
                            lockedToolStripMenuItem.Enabled = true;
                            break;
                        case InactiveType.Active:
                            deleteToolStripMenuItem.Enabled = false;
                            cancelToolStripMenuItem.Enabled = true;
                            break;
                    }
                }
            }
        }

        private void toolStripButtonApply_Click(object sender, EventArgs e)
        {
            UpdateSourceTable();
        }

        private void radioButtonPmaxCalculationType_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires for both the button being unchecked and the one being checked.
            // The loop finds the checked button and casts its index to the calculation type. If
            // none is checked, the type stays as it was.
            for (int i = 0; i < m_PMaxTypeButtons.Length; i++)
            {
                if (m_PMaxTypeButtons[i].Checked)
                {
                    m_PMax.PMaxCalculationType = (MeterPMaxCalculationType)i;
                    break;
                }
            }
            UpdatePmaxControls();
        }

        private void doubleTextBoxUserPercent_DoubleValueChanged(object sender, EventArgs e)
        {
            // Only user edits to the editable box reach m_PMax. UpdateSourceTable saves them later
            // through UpdatePmax.
            if (!m_Loading && !doubleTextBoxUserPercent.ReadOnly)
            {
                m_PMax.UserDefinedPercent = (float)doubleTextBoxUserPercent.DoubleValue;
            }
        }

        private void doubleTextBoxUserMW_DoubleValueChanged(object sender, EventArgs e)
        {
            // Same rule as the percent box, applied to the MW value.
            if (!m_Loading && !doubleTextBoxUserMW.ReadOnly)
            {
                m_PMax.UserDefinedMW = (float)doubleTextBoxUserMW.DoubleValue;
            }
        }

        private void gridControlBase_ColWidthsChanged(object sender, GridRowColSizeChangedEventArgs e)
        {
            // Widths in the changed range are copied to the second grid, so its columns stay under
            // the first grid's header.
            for (int i = e.From; i <= e.To; i++)
            {
                gridControlOther.Cols.Size[i] = gridControlBase.Cols.Size[i];
            }
        }

        private void gridControlOther_LeftColChanged(object sender, GridRowColIndexChangedEventArgs e)
        {
            // Horizontal scrolling of the second grid is mirrored to the first.
            gridControlBase.LeftColIndex = gridControlOther.LeftColIndex;
        }

        private void gridControlBase_KeyDown(object sender, KeyEventArgs e)
        {
            // The Delete key is always swallowed in the first grid. In browse-only mode every key
            // is swallowed.
            if ((e.KeyCode == Keys.Delete) || (Program.Access.ProgramHasBrowseOnlyAccessLevel()))
            {
                e.Handled = true;
            }
        }

        private void gridControlOther_KeyDown(object sender, KeyEventArgs e)
        {
            gridControl_KeyDown(sender, e);
        }

        private void gridControlOther_CurrentCellShowingDropDown(object sender, GridCurrentCellShowingDropDownEventArgs e)
        {
            GridControl gridControl = sender as GridControl;
            if (null != gridControl)
            {
                // The tariff list is read from the database just before the dropdown opens, and it
                // is removed again when the dropdown closes.
                if (((int)ColumnHeaders.TariffID) == gridControl.CurrentCell.ColIndex)
                {
                    LoadTariffIDs();
                    gridControl.ColStyles[(int)ColumnHeaders.TariffID].ChoiceList = m_TariffIDs;
                }
            }
        }

        private void gridControlOther_CurrentCellCloseDropDown(object sender, Syncfusion.Windows.Forms.PopupClosedEventArgs e)
        {
            GridControl gridControl = sender as GridControl;
            if (null != gridControl)
            {
                if (((int)ColumnHeaders.TariffID) == gridControl.CurrentCell.ColIndex)
                {
                    gridControl.ColStyles[(int)ColumnHeaders.TariffID].ChoiceList = null;
                }
            }
        }

        private void gridControlOther_CurrentCellControlLostFocus(object sender, ControlEventArgs e)
        {
            // Commits the edit when the cell editor loses focus.
            CompleteEdits(gridControlOther);
        }

        private void toolStripButtonReports_Click(object sender, EventArgs e)
        {
            // Opens the reports dialog for the current area and meter as a modal window and
            // disposes it after it closes.
            TransactionFilter TransBox = new TransactionFilter(m_Tree, m_DBClient, toolStripComboBoxArea.Text, toolStripComboBoxMeter.Text, m_Code);
            TransBox.DateTimeFormat = DefaultValues.DateTimeFormat;
            TransBox.ShowDialog();
            TransBox.Dispose();
        }
    }
}
