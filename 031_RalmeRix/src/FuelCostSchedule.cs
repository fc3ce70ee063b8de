/*
 * Edits one device's fuel-cost schedules in a Syncfusion grid, with one row per schedule and
 * columns indexed by ColumnHeaders. The constructor fills the shared type-name maps and the
 * fuel-cost tag list from the database client, loads areas, applies column styles, then loads the
 * schedules for the tree's selected node through LoadSchedules and AddScheduleRow. GetSchedule and
 * GetRawSchedule turn a grid row back into a Schedule, converting local times to UTC and resolving
 * a Dynamic row's tag name to a tag ID. UpdateSourceTable writes the grid back to the schedule
 * table before an area or generator switch and when the form closes. The m_Loading flag is raised
 * whenever rows are written by code, so the change handlers ignore those writes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using ZentaRa;
using TalvaNor;

namespace RalmeRix
{
    public partial class FuelCostSchedule : ScheduleForm
    {
        /// <summary>
        /// Passed to Help.ShowHelp by the help button, which opens topic ID "5000".
        /// </summary>
        internal static readonly string s_HelpFile = "DALVIVAN.chm";

        /// <summary>
        /// Each value is a grid column index. None is column 0, which the constructor hides. Status
        /// through FuelCost are columns 1 to 7, matching the grid's ColCount of 7. Count is 8 and
        /// is what GetColumnCount returns.
        /// </summary>
        protected enum ColumnHeaders
        {
            None = 0,
            Status,
            Locked,
            ScheduleID,
            StartUTC,
            EndUTC,
            Type,
            FuelCost,
            Count
        }

        #region Const/data members
        /// <summary>
        /// Name-to-ScheduleType map and its reverse. Both are static, built on the first call to
        /// InitializeFixedLists, and shared by every instance of the form.
        /// </summary>
        protected static Hashtable s_ScheduleTypeMap = null;
        protected static Hashtable s_ScheduleTypeNameMap = null;
        /// <summary>
        /// A row counts as a valid schedule only when all four of these cells hold non-empty text.
        /// FuelCost and the status columns are not checked.
        /// </summary>
        private static int[] s_EssentialColumns = new int[] { (int)ColumnHeaders.ScheduleID, (int)ColumnHeaders.StartUTC, (int)ColumnHeaders.EndUTC, (int)ColumnHeaders.Type };
        /// <summary>
        /// Row count captured before any schedule is added. LoadSchedules resets RowCount to this
        /// value to clear the previous device's rows.
        /// </summary>
        protected int m_EmptyFuelRowCount = 0;
        /// <summary>
        /// Choice list for the FuelCost column. It holds an empty first entry followed by each
        /// tag's ComponentName.
        /// </summary>
        protected StringCollection m_FuelCostTags = new StringCollection();
        private static Hashtable s_StyleLockedColumns = null;
        protected string m_CostFmt = string.Empty;
        /// <summary>
        /// Maps a tag's ComponentName to its FuelCostTag, so GetRawSchedule can find the TagID for
        /// a Dynamic row.
        /// </summary>
        private Dictionary<string, FuelCostTag> m_FuelCostDictionary = new Dictionary<string, FuelCostTag>();
        #endregion

        #region c'tors
        /// <summary>
        /// Initializes a new instance of the <see cref="FuelCostSchedule"/> class.
        /// </summary>
        /// <param name="_DBClient">The _ DB client.</param>
        /// <param name="_Code">The _ code.</param>
        /// <param name="_Forms">The _ forms.</param>
        /// <param name="_Tree">The _ tree.</param>
        public FuelCostSchedule(InterchangeClient _DBClient, string _Code, Hashtable _Forms, Syncfusion.Windows.Forms.Tools.TreeViewAdv _Tree)
            : base(_DBClient, _Code, _Forms, _Tree)
        {
            // The command stack is disabled during setup so the header and row writes below are
            // not recorded as undoable edits. It is re-enabled and its undo stack cleared once
            // loading is done.
            InitializeComponent();
            this.gridControlFuel.CommandStack.Enabled = false;
            this.SuspendLayout();
            // Replaces the designer's empty date format and registers the picker model that cells
            // with the DateTimePicker cell type will use.
            this.gridControlFuel.BaseStylesMap["ItsDateTimeStyle"].StyleInfo.Format = DefaultValues.DateTimeFormat;
            this.gridControlFuel.CellModels.Add("DateTimePicker", new DateTimeCellModel(this.gridControlFuel.Model));

            this.gridControlFuel.Model.Cols.Hidden[0] = true;
            // Status and Locked get no header text because they show images only.
            this.gridControlFuel[0, (int)ColumnHeaders.ScheduleID].Text = "Schedule Name";
            this.gridControlFuel[0, (int)ColumnHeaders.StartUTC].Text = "Start Date/Time";
            this.gridControlFuel[0, (int)ColumnHeaders.EndUTC].Text = "Stop Date/Time";
            this.gridControlFuel[0, (int)ColumnHeaders.Type].Text = "Type";
            this.gridControlFuel[0, (int)ColumnHeaders.FuelCost].Text = "Fuel Cost";
            this.gridControlFuel.CellModels.Add("ColumnHeaderCell", new Syncfusion.Windows.Forms.Grid.GridSortColumnHeaderCellModel(this.gridControlFuel.Model));

            // The designer's label texts are kept as format strings before any label is
            // overwritten. UpdateTimeAndMW and RestormeLiaelection later fill them in with
            // String.Format.
            this.m_CurrentDateTimeFmt = this.toolStripStatusLabelDateTime.Text;
            this.m_CostFmt = this.toolStripStatusLabelCost.Text;
            this.m_AreaNumberFmt = this.toolStripLabelAreaNum.Text;

            // These must run before SetColumnStyles, which assigns m_ScheduleTypes and
            // m_FuelCostTags as choice lists.
            this.InitializeFixedLists();
            this.LoadFuelCostTags();
            this.LoadAreas(this.toolStripComboBoxArea, this.toolStripComboBoxGenerator);
            this.LoadAreaIDs();

            //setup the grid columns
            this.SetColumnStyles(this.gridControlFuel);
            //Set number of rows in overview grid
            this.m_EmptyFuelRowCount = this.gridControlFuel.RowCount;

            // The selected tree node's text is used as the device ID, so a node must be selected
            // when the form is built.
            this.LoadSchedules(_Tree.SelectedNode.Text);
            this.gridControlFuel.CommandStack.Enabled = true;
            this.gridControlFuel.CommandStack.UndoStack.Clear();
            this.UpdateTimeAndMW();
            this.ResumeLayout();
            ApplyProgramAccessLevel();
            // Clearing the flag only after everything is loaded means CellsChanged and the combo
            // box handlers ignore every event raised during construction.
            m_Loading = false;
        }

        #endregion

        /// <summary>
        /// In browse-only mode, removes the context menu and disables every cell in rows 1 to
        /// RowCount and columns 1 to ColCount. It is called again after each area or generator
        /// reload, because rows added by the reload start out enabled.
        /// </summary>
        protected void ApplyProgramAccessLevel()
        {
            if (Program.Access.ProgramHasBrowseOnlyAccessLevel())
            {
                if (gridControlFuel.ContextMenuStrip != null)
                {
                    gridControlFuel.ContextMenuStrip = null;
                }
                for (int r = 1; r <= gridControlFuel.RowCount; r++)
                {
                    for (int c = 1; c <= gridControlFuel.ColCount; c++)
                    {
                        if (gridControlFuel[r, c].Enabled)
                        {
                            gridControlFuel[r, c].Enabled = false;
                        }
                    }
                }
            }
        }

        #region accessors/mutators

        /// <summary>
        /// Adds the schedule row.
        /// </summary>
        protected override void AddScheduleRow()
        {
            // Commits any open cell edit before the row count changes.
            this.CompleteEdits(this.gridControlFuel);
            this.AddScheduleRow(this.gridControlFuel, new Schedule());
        }

        protected override void AddScheduleRow(Schedule S)
        {
            this.AddScheduleRow(this.gridControlFuel, S);
        }

        /// <summary>
        /// Saves the caller's m_Loading value and restores it afterward instead of forcing false,
        /// so a call made during a load keeps suppressing change events. The schedule name is
        /// registered only for non-empty IDs, and only when the caller was not already loading.
        /// S.ScheduleID must be non-null, since its Length is read.
        /// </summary>
        private void AddScheduleRow(GridControl gridControl, Schedule S)
        {
            if (S != null)
            {
                bool savedLoading = m_Loading;
                m_Loading = true;

                int r = ++gridControl.RowCount;
                this.UpdateStatusFlag(gridControl, r, S);
                if (0 < S.ScheduleID.Length && !savedLoading)
                {
                    this.AddScheduleName(S.ScheduleID);
                }

                gridControl[r, (int)ColumnHeaders.ScheduleID].CellValue = S.ScheduleID;
                // Schedules hold UTC, while the grid shows local time. GetRawSchedule converts
                // back with ToUniversalTime.
                gridControl[r, (int)ColumnHeaders.StartUTC].CellValue = S.StartUTC.ToLocalTime();
                gridControl[r, (int)ColumnHeaders.EndUTC].CellValue = S.EndUTC.ToLocalTime();
                // A type missing from the name map leaves a null Type cell, so GetSchedule returns
                // null for that row.
                gridControl[r, (int)ColumnHeaders.Type].CellValue = FuelCostSchedule.s_ScheduleTypeNameMap[S.Type];
                gridControl[r, (int)ColumnHeaders.FuelCost].CellValue = S.FuelCost;
                this.UpdateRowStyle(gridControl, r, S);

                m_Loading = savedLoading;
            }
        }

        /// <summary>
        /// Applies the filter.
        /// </summary>
        protected override void ApplyFilter()
        {
            this.ApplyFilter(this.gridControlFuel);
        }

        /// <summary>
        /// Gets the column count.
        /// </summary>
        /// <returns></returns>
        protected override int GetColumnCount()
        {
            return (int)ColumnHeaders.Count;
        }

        /// <summary>
        /// Gets the schedule.
        /// </summary>
        /// <param name="gridControl">The grid control.</param>
        /// <param name="RowNumber">The row number.</param>
        /// <returns></returns>
        protected override Schedule GetSchedule(GridControl gridControl, int RowNumber)
        {
            // Returns null as soon as any essential cell is null or empty. Otherwise it builds the
            // schedule from the whole row.
            foreach (int c in FuelCostSchedule.s_EssentialColumns)
            {
                if (gridControl[RowNumber, c].CellValue == null ||
                    gridControl[RowNumber, c].CellValue.ToString().Length == 0)
                {
                    return null;
                }
            }
            return this.GetRawSchedule(gridControl, RowNumber);
        }
        /// <summary>
        /// Gets the raw schedule (i.e. gets a schedule from the row even if it would not otherwise be valid -- null == Essential column data)
        /// </summary>
        /// <param name="gridControl"></param>
        /// <param name="RowNumber"></param>
        /// <returns></returns>
        protected override Schedule GetRawSchedule(GridControl gridControl, int RowNumber)
        {
            // The range check covers only the upper bound. A row past RowCount, or a null grid,
            // gives an empty Schedule rather than null.
            if (null == gridControl || gridControl.RowCount < RowNumber)
            {
                return new Schedule();
            }
            
            // Requires a non-null ScheduleID cell, since ToString is called on it directly.
            // m_DeviceID fills both element IDs.
            Schedule S = new Schedule(gridControl[RowNumber, (int)ColumnHeaders.ScheduleID].CellValue.ToString(), m_DeviceID, m_DeviceID);
            S.Inactive = SafeGetInactiveEnum(gridControl[RowNumber, (int)ColumnHeaders.Status].CellValue);
            S.Locked = SafeGetLocked(gridControl[RowNumber, (int)ColumnHeaders.Locked].CellValue);
            S.StartUTC = SafeGet.DateTime(gridControl[RowNumber, (int)ColumnHeaders.StartUTC].CellValue).ToUniversalTime();
            S.EndUTC = SafeGet.DateTime(gridControl[RowNumber, (int)ColumnHeaders.EndUTC].CellValue).ToUniversalTime();
            S.Type = SafeGetScheduleType(gridControl[RowNumber, (int)ColumnHeaders.Type].CellValue);
            S.FuelCost = SafeGet.String(gridControl[RowNumber, (int)ColumnHeaders.FuelCost].CellValue);
            //attempt to set the DynamicTagID if this is a 'dynamic' type -- find it on the FuelCost column
            S.DynamicTagID = -1;
            // Only Dynamic rows get a tag ID. For example, a Dynamic row whose FuelCost names a
            // loaded tag with TagID 12 gets DynamicTagID 12. A Fixed row holding "25.5", or a
            // Dynamic row whose name isn't in the dictionary, keeps -1.
            if (S.Type == ScheduleType.Dynamic)
            {
                FuelCostTag fct = null;
                if (this.m_FuelCostDictionary.TryGetValue(S.FuelCost, out fct))
                {
                    S.DynamicTagID = fct.TagID;
                }
            }
            
            S.ContentType = ScheduleContentType.Fuel;
            return S;
        }

        /// <summary>
        /// Gets the end UTC column.
        /// </summary>
        /// <returns></returns>
        protected override int GetEndUtcColumn()
        {
            return (int)ColumnHeaders.EndUTC;
        }
        /// <summary>
        /// Gets the start UTC column.
        /// </summary>
        /// <returns></returns>
        protected override int GetStartUtcColumn()
        {
            return (int)ColumnHeaders.StartUTC;
        }

        /// <summary>
        /// Gets the columns which are always "locked" (i.e. 'cannot be edited' unless device is in 'Edit' state
        /// </summary>
        /// <returns></returns>
        protected override Hashtable GetStyleLockedColumns()
        {
            // Built once and shared by all instances. Each key maps to itself, covering the Status
            // and Locked image columns.
            if (null == FuelCostSchedule.s_StyleLockedColumns)
            {
                FuelCostSchedule.s_StyleLockedColumns = new Hashtable();
                FuelCostSchedule.s_StyleLockedColumns.Add((int)ColumnHeaders.Status, (int)ColumnHeaders.Status);
                FuelCostSchedule.s_StyleLockedColumns.Add((int)ColumnHeaders.Locked, (int)ColumnHeaders.Locked);
            }
            return FuelCostSchedule.s_StyleLockedColumns;
        }

        /// <summary>
        /// Gets the timer.
        /// </summary>
        /// <returns></returns>
        protected override System.Windows.Forms.Timer GetTimer()
        {
            return this.timerQuarterHour;
        }

        /// <summary>
        /// m_ScheduleTypes is filled on every instance, but the static maps are built only once.
        /// The strings "Dynamic" and "Fixed" must match in all three places, or lookups fall back
        /// to Unknown or a null cell.
        /// </summary>
        private void InitializeFixedLists()
        {
            string[] types = {
                                  "Dynamic",
                                  "Fixed"
                              };

            this.m_ScheduleTypes.AddRange(types);

            if (null == FuelCostSchedule.s_ScheduleTypeMap)
            {
                FuelCostSchedule.s_ScheduleTypeMap = new Hashtable();
                FuelCostSchedule.s_ScheduleTypeMap["Dynamic"] = ScheduleType.Dynamic;
                FuelCostSchedule.s_ScheduleTypeMap["Fixed"] = ScheduleType.Fixed;
            }
            if (null == FuelCostSchedule.s_ScheduleTypeNameMap)
            {
                FuelCostSchedule.s_ScheduleTypeNameMap = new Hashtable();
                FuelCostSchedule.s_ScheduleTypeNameMap[ScheduleType.Dynamic] = "Dynamic";
                FuelCostSchedule.s_ScheduleTypeNameMap[ScheduleType.Fixed] = "Fixed";
            }
        }

        /// <summary>
        /// The empty first entry lets a Dynamic row be left blank. A null tag list leaves only that
        /// entry. A duplicate ComponentName makes Dictionary.Add throw.
        /// </summary>
        private void LoadFuelCostTags()
        {
            List<FuelCostTag> tags = this.m_DBClient.GetFuelCostTagList();
            m_FuelCostTags.Add(string.Empty);
            if (null != tags)
            {
                foreach (FuelCostTag fct in tags)
                {
                    m_FuelCostTags.Add(fct.ComponentName);
                    m_FuelCostDictionary.Add(fct.ComponentName, fct);
                }
            }
        }

        /// <summary>
        /// Loads the schedules.
        /// </summary>
        /// <param name="DeviceID">The device ID.</param>
        /// <returns></returns>
        protected override bool LoadSchedules(string DeviceID)
        {
            // The base class decides whether a device is selected. Change events stay suspended
            // while rows are rebuilt, so CellsChanged does not fire for them.
            bool DeviceSelected = base.LoadSchedules(DeviceID);
            if (DeviceSelected)
            {
                this.gridControlFuel.SuspendChangeEvents();
                this.gridControlFuel.RowCount = m_EmptyFuelRowCount;
                if (0 < m_DeviceID.Length)
                {
                    // Single quotes in the device ID are doubled for the SQL literal, so A'1
                    // becomes A''1.
                    m_ScheduleTable = new DataTablePack(m_DBClient.GetConnectionStringSettings(TalvaNor.DATABASE_ENTITIES.RALMERIX),
                        string.Format("Select * from ITSchedules where ElementID1='{0}'", m_DeviceID.Replace("'", "''")), "ScheduleName");
                    m_ScheduleTable.Fill();

                    if (null != m_ScheduleTable.dt)
                    {
                        for (int i = 0; i < m_ScheduleTable.dt.Rows.Count; ++i)
                        {
                            DataRow r = m_ScheduleTable.dt.Rows[i];
                            // ElementID1 is trimmed before the comparison, but m_DeviceID is not,
                            // so a device ID with surrounding spaces matches no row.
                            if (SafeGet.String(r["ElementID1"]).Trim() == m_DeviceID)
                            {
                                Schedule S = new Schedule(r, string.Empty);
                                this.m_OriginalScheduleData.Add(S);
                                // Records each schedule's row index in the source table.
                                // UpdateSourceTable later works from a copy of this map.
                                this.m_ScheduleOrder[S.Key] = i;
                                this.AddScheduleRow(S);
                            }
                        }
                    }
                }
                // These run after all rows are added: the filter, then the overlap checker, then
                // button states with nothing selected.
                this.ApplyFilter();
                this.UpdateOverlapChecker();
                this.SetButtonStates(null);
                gridControlFuel.ResumeChangeEvents();
            }
            return DeviceSelected;
        }

        private void LoadAreaIDs()
        {
            List<AreaEntryDescriptor> areaNameList = m_DBClient.GetAreaNameList();
            List<string> aIDs = new List<string>();
            // "Network" has no entry in m_AreaNumbers, so RestormeLiaelection shows a blank area
            // number for it.
            aIDs.Add("Network");
            // Entries that are null are skipped. m_AreaNumbers is keyed by area description, which
            // is also the text shown in the area list.
            foreach (AreaEntryDescriptor aed in areaNameList)
            {
                if (null != aed)
                {
                    this.m_AreaNumbers[aed.AreaDescription] = aed.AreaNumber;
                    aIDs.Add(aed.AreaDescription);
                }
            }
            m_AreaIDs.AddRange(aIDs.ToArray());
        }

        /// <summary>
        /// Restores the area and generator combo boxes from m_AreaID and m_DeviceID. The generator
        /// list is rebuilt from the string array stored for the area, and stays empty if none is
        /// stored.
        /// </summary>
        protected override void RestormeLiaelection()
        {
            this.toolStripComboBoxArea.SelectedItem = this.m_AreaID;
            if (m_AreaNumbers.Contains(this.m_AreaID))
            {
                this.toolStripLabelAreaNum.Text = String.Format(this.m_AreaNumberFmt, m_AreaNumbers[this.m_AreaID]);
            }
            else
            {
                toolStripLabelAreaNum.Text = "";
            }
            this.toolStripComboBoxGenerator.Items.Clear();
            if (m_AreaDeviceIDs.Contains(this.m_AreaID))
            {
                this.toolStripComboBoxGenerator.Items.AddRange(this.m_AreaDeviceIDs[this.m_AreaID] as String[]);
            }
            this.toolStripComboBoxGenerator.SelectedItem = this.m_DeviceID;
        }
        /// <summary>
        /// Safes the get schedule type.
        /// </summary>
        /// <param name="obj">The obj.</param>
        /// <returns></returns>
        public static ScheduleType SafeGetScheduleType(object obj)
        {
            // Reads the shared static map, so InitializeFixedLists must have run before this is
            // called.
            if (obj is string)
            {
                // Non-string values and unknown names give ScheduleType.Unknown.
                object type = FuelCostSchedule.s_ScheduleTypeMap[obj];
                if (type is ScheduleType)
                {
                    return (ScheduleType)type;
                }
            }
            return ScheduleType.Unknown;

        }

        /// <summary>
        /// Sets the button states.
        /// </summary>
        /// <param name="S">The S.</param>
        protected override void SetButtonStates(Schedule S)
        {
            // Browse-only mode disables every editing button and Export. Otherwise, Copy and
            // Delete need a selected schedule, Paste needs buffered rows, and Activate and Cancel
            // start off. A cancelled schedule can be activated. An active one can be cancelled but
            // not deleted. Other inactive states leave both off. New, Lock and Export are not
            // changed in this branch.
            if (Program.Access.ProgramHasBrowseOnlyAccessLevel())
            {
                this.toolStripButtonNew.Enabled = false;
                this.toolStripButtonCopy.Enabled = false;
                this.toolStripButtonPaste.Enabled = false;
                this.toolStripButtonDelete.Enabled = false;
                this.toolStripButtonActivate.Enabled = false;
                this.toolStripButtonCancel.Enabled = false;
                this.toolStripButtonLock.Enabled = false;
                this.toolStripButtonExport.Enabled = false;
            }
            else
            {
                this.toolStripButtonCopy.Enabled = (null != S);
                this.toolStripButtonPaste.Enabled = (0 < this.m_PasteBufferData.Count);
                this.toolStripButtonDelete.Enabled = (null != S);
                this.toolStripButtonActivate.Enabled = false;
                this.toolStripButtonCancel.Enabled = false;
                if (null != S)
                {
                    switch (S.Inactive)
                    {
                        case InactiveType.Cancelled:
                            this.toolStripButtonActivate.Enabled = true;
                            break;
                        case InactiveType.Active:
                            this.toolStripButtonDelete.Enabled = false;
                            this.toolStripButtonCancel.Enabled = true;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Sets the column styles.
        /// </summary>
        /// <param name="gridControl">The grid control.</param>
        internal void SetColumnStyles(GridControl gridControl)
        {
            // Status and Locked are image cells drawn from imageListStatus. Type is limited to the
            // names in m_ScheduleTypes. FuelCost starts as a combo box over the tag names, and
            // UpdateScheduleType restyles it per row.
            gridControl.ColStyles[(int)ColumnHeaders.Status].BaseStyle = "ItsStatusStyle";
            gridControl.ColStyles[(int)ColumnHeaders.Locked].BaseStyle = "ItsStatusStyle";
            gridControl.ColStyles[(int)ColumnHeaders.ScheduleID].BaseStyle = "ItsScheduleIDStyle";
            gridControl.ColStyles[(int)ColumnHeaders.StartUTC].BaseStyle = "ItsDateTimeStyle";
            gridControl.ColStyles[(int)ColumnHeaders.EndUTC].BaseStyle = "ItsDateTimeStyle";
            gridControl.ColStyles[(int)ColumnHeaders.Type].BaseStyle = "ItsDropDownStyle";
            gridControl.ColStyles[(int)ColumnHeaders.Type].ChoiceList = this.m_ScheduleTypes;

            gridControl.ColStyles[(int)ColumnHeaders.FuelCost].BaseStyle = "ItsComboBoxStyle";
            gridControl.ColStyles[(int)ColumnHeaders.FuelCost].ChoiceList = this.m_FuelCostTags;
        }


        private void HandleAClick(object sender, Syncfusion.Windows.Forms.Grid.GridCellClickEventArgs e)
        {
            // A left click on a header cell, row 0, sorts the grid by that column.
            if (e.MouseEventArgs.Button == System.Windows.Forms.MouseButtons.Left && e.RowIndex == 0 && e.ColIndex > 0)
            {
                this.SortCol(this.gridControlFuel, e.ColIndex);
            }
        }

        /// <summary>
        /// Updates the source table.
        /// </summary>
        protected void UpdateSourceTable()
        {
            // The order map is cloned before CompleteEdits and UpdateScheduleNames run, so the
            // clone holds the table row positions recorded at load time. UpdateFromGrid and
            // CleanupSourceTable both work from that clone.
            Hashtable orderClone = new Hashtable(this.m_ScheduleOrder);
            this.CompleteEdits(this.gridControlFuel);
            this.UpdateScheduleNames();
            this.UpdateFromGrid(this.gridControlFuel, orderClone);
            this.CleanupSourceTable(orderClone);
            // The batch update runs only when there are pending changes. For example, if 5 changes
            // are counted and 4 are applied, or the table reports row errors, the user sees the
            // error message.
            int ChangeCount = this.m_ScheduleTable.GetChangeCount();
            if (0 < ChangeCount)
            {
                int ChangesApplied = this.m_ScheduleTable.BatchUpdateTable();
                if (this.m_ScheduleTable.dt.HasErrors || ChangesApplied < ChangeCount)
                {
                    MessageBox.Show(this, "Some schedule changes could not be saved.", "Save Schedules", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        /// <summary>
        /// Updates the type of the schedule.
        /// </summary>
        /// <param name="gridControl">The grid control.</param>
        /// <param name="Row">The row.</param>
        /// <param name="NewType">The new type.</param>
        protected override void UpdateScheduleType(GridControl gridControl, int Row, ScheduleType NewType)
        {
            // For Dynamic, the cell becomes a drop-down of tag names, and a value that isn't a tag
            // name, such as "12.5", is cleared. For any other type, including Unknown, the cell
            // becomes Standard and a value that doesn't parse as a float, such as a tag name, is
            // cleared.
            if (this.ValidRowNumber(gridControl, Row) )
            {
                string fuelCost = SafeGet.String(gridControl[Row, (int)ColumnHeaders.FuelCost].CellValue);
                if (ScheduleType.Dynamic == NewType)
                {
                    gridControl[Row, (int)ColumnHeaders.FuelCost].BaseStyle = "ItsDropDownStyle";
                    gridControl[Row, (int)ColumnHeaders.FuelCost].ChoiceList = this.m_FuelCostTags;
                    if (!m_FuelCostTags.Contains(fuelCost))
                    {
                        gridControl[Row, (int)ColumnHeaders.FuelCost].CellValue = string.Empty;
                    }
                }
                else
                {
                    gridControl[Row, (int)ColumnHeaders.FuelCost].BaseStyle = "Standard";
                    float result = 0.0f;
                    if (!float.TryParse(fuelCost, out result))
                    {
                        gridControl[Row, (int)ColumnHeaders.FuelCost].CellValue = string.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// Updates the time and MW.
        /// </summary>
        protected override void UpdateTimeAndMW()
        {
            base.UpdateTimeAndMW();
            

            // The date/time label uses the format string captured in the constructor. The cost
            // label shows the total from GetTotalMWString. Then the grid's status styles are
            // refreshed.
            this.toolStripStatusLabelDateTime.Text = string.Format(this.m_CurrentDateTimeFmt, m_CurrentTimeSlice.ToLocalTime().ToString(DefaultValues.DateTimeFormat));
            this.toolStripStatusLabelCost.Text = this.GetTotalMWString(this.m_CostFmt);
            this.UpdateGridStatusStyle(this.gridControlFuel);



        }
        #endregion

        #region Local/Private functions
        /// <summary>
        /// Sums FuelCost over valid rows that are Active and Fixed and whose StartUTC to EndUTC
        /// range includes the current time slice, with both ends inclusive. Dynamic rows are left
        /// out because their FuelCost holds a tag name. For example, active fixed rows "10" and
        /// "2.5" covering now give 12.5, which is formatted with Fmt.
        /// </summary>
        private string GetTotalMWString(string Fmt)
        {
            float Total = 0.0f;
            for (int i = 1; i <= this.gridControlFuel.RowCount; ++i)
            {
                Schedule S = this.GetSchedule(this.gridControlFuel, i);
                if ((null != S) && S.Inactive == InactiveType.Active && (this.m_CurrentTimeSlice >= S.StartUTC) && (this.m_CurrentTimeSlice <= S.EndUTC) && (ScheduleType.Fixed == S.Type))
                {
                    Total += SafeGet.Float(S.FuelCost);
                }
            }
            return String.Format(Fmt, Total);
        }

        #endregion

        #region Control events
        private void toolStripButtonNew_Click(object sender, EventArgs e)
        {
            this.AddScheduleRow();
        }

        private void toolStripButtonCopy_Click(object sender, EventArgs e)
        {
            this.CopySchedules();
        }

        private void toolStripButtonPaste_Click(object sender, EventArgs e)
        {
            this.PasteRows();
        }

        private void toolStripButtonDelete_Click(object sender, EventArgs e)
        {
            this.DeleteSchedules();
        }

        private void toolStripButtonActivate_Click(object sender, EventArgs e)
        {
            this.ActivateSchedules();
        }

        private void toolStripButtonCancel_Click(object sender, EventArgs e)
        {
            this.DeactivateSchedules();
        }

        private void toolStripButtonLock_Click(object sender, EventArgs e)
        {
            this.LockSchedules();
        }
        private void toolStripButtonExport_Click(object sender, EventArgs e)
        {
            this.ExportSchedules();
        }

        private void toolStripButtonHelp_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, FuelCostSchedule.s_HelpFile, HelpNavigator.TopicId, "5000");
        }

        private void toolStripComboBoxArea_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The current device's edits are saved first. m_Loading is then raised while the new
            // area loads, so selection changes made by code do not re-enter this handler or
            // trigger another save. Access restrictions are reapplied to the new rows.
            if (!m_Loading)
            {
                this.UpdateSourceTable();
                m_Loading = true;
                this.LoadNewArea(this.toolStripComboBoxArea.Text);
                ApplyProgramAccessLevel();
                m_Loading = false;
            }
        }

        private void toolStripComboBoxGenerator_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Follows the same order as the area handler: save, load the chosen generator's
            // schedules with m_Loading raised, then reapply access restrictions.
            if (!m_Loading)
            {
                this.UpdateSourceTable();
                m_Loading = true;
                this.LoadSchedules(this.toolStripComboBoxGenerator.Text);
                ApplyProgramAccessLevel();
                m_Loading = false;
            }
        }

        private void FuelCostSchedule_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.FormIsClosed();
        }

        private void FuelCostSchedule_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The timer is stopped first so no refresh runs while the schedules are being saved.
            this.timerQuarterHour.Stop();
            this.UpdateSourceTable();
        }


        private void gridControlFuel_CellsChanged(object sender, Syncfusion.Windows.Forms.Grid.GridCellsChangedEventArgs e)
        {
            // Ignores changes made while loading, and changes that lie only in header row 0.
            if (m_Loading || (e.Range.Top == 0 && e.Range.Bottom == 0))
            {
                return;
            }

            GridControl gridControl = sender as GridControl;
            if (null != gridControl)
            {
                // The handler is chosen by the changed range's left column and applied to its top
                // row.
                switch ((ColumnHeaders)e.Range.Left)
                {
                    case ColumnHeaders.ScheduleID:
                        this.ScheduleID_CellChanged(gridControl, e);
                        break;
                    case ColumnHeaders.StartUTC:
                        this.StartUTC_CellChanged(gridControl, e.Range.Top);
                        break;
                    case ColumnHeaders.EndUTC:
                        this.EndUTC_CellChanged(gridControl, e.Range.Top);
                        break;
                    case ColumnHeaders.Type:
                        ScheduleType Type = FuelCostSchedule.SafeGetScheduleType(gridControl[e.Range.Top, (int)ColumnHeaders.Type].CellValue);
                        // The flag is raised so UpdateScheduleType's writes to the FuelCost cell
                        // do not re-enter this handler.
                        m_Loading = true;
                        this.UpdateScheduleType(gridControl, e.Range.Top, Type);
                        m_Loading = false;
                        break;
                }
            }

        }

        private void gridControlFuel_CurrentCellActivating(object sender, Syncfusion.Windows.Forms.Grid.GridCurrentCellActivatingEventArgs e)
        {
            this.Grid_CurrentCellActivating(sender as GridControl, e.RowIndex);
        }

        private void gridControlFuel_Enter(object sender, EventArgs e)
        {
            this.Grid_Enter(sender as GridControl);
        }

        private void gridControlFuel_Leave(object sender, EventArgs e)
        {
            this.SetButtonStates(null);
        }

        private void gridControlFuel_SelectionChanged(object sender, Syncfusion.Windows.Forms.Grid.GridSelectionChangedEventArgs e)
        {
            this.Grid_SelectionChanged(sender as GridControl, e.Range.Top);
        }

        private void timerQuarterHour_Tick(object sender, EventArgs e)
        {
            // The timer is stopped before the refresh, and this handler does not start it again.
            this.timerQuarterHour.Stop();
            this.UpdateTimeAndMW();
        }

        private void toolStripButtonFilter_Click(object sender, EventArgs e)
        {
            this.EditFilter();
        }

        #endregion

        private void gridControlFuel_KeyDown(object sender, KeyEventArgs e)
        {
            this.gridControl_KeyDown(sender, e);
        }

        private void toolStripButtonReports_Click(object sender, EventArgs e)
        {
            // Opens a modal report filter for the current area and generator text, and disposes it
            // once it closes.
            TransactionFilter f = new TransactionFilter(m_Tree, m_DBClient, toolStripComboBoxArea.Text, toolStripComboBoxGenerator.Text, this.m_Code);
            f.DateTimeFormat = DefaultValues.DateTimeFormat;
            f.ShowDialog();
            f.Dispose();
        }

    }
}
