/*
 * Lists distribution equipment records in a grid with one row per item, and addresses rows through
 * a combined index: grid Rows first, then rows kept in the base grid's m_hidden list. User edits
 * set a per-row Dirty flag and add the new value to that column's filter list. Selection changes
 * and menu commands go through the native pointer m_pParent to DistribDataManagerDlg, whose
 * updates are paused with EnableUpdate around bulk changes. Static equipment-type tests decide
 * which columns a bulk replace may write, and a warehouse table supplies warehouse IDs and rated
 * kV overrides. Column layout is saved to and restored from a small XML string.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Xml;
using MelraTo;

namespace LanleRo
{
    [System.Reflection.DefaultMemberAttribute("Item")]
    public partial class DistribDataManagerGrid : MfcDialogFilterGridView
    {  
        /// <summary>
        /// Six leading columns, display indices 0 through 5; SetErrorLogMode places the error
        /// columns at indices 6 and 7, directly after them.
        /// </summary>
        private static int m_nFrozenColumns = 6;

        /// <summary>
        /// These lookup tables are static, so every grid instance reads the same entries.
        /// </summary>
        public static Dictionary<short, string> m_mapClasses = new Dictionary<short, string>();
        public static Dictionary<int, string> m_mapInsState = new Dictionary<int, string>();
        /// <summary>
        /// Reverse of the state map, keyed by display text; GetInsStateValue reads it to turn a
        /// State cell string back into an InsData.SERVICE_STATE.
        /// </summary>
        public static Dictionary<string, int> m_mapInsStateRev = new Dictionary<string, int>();
        public static Dictionary<int, bool> m_mapIsUG = new Dictionary<int, bool>();
        /// <summary>
        /// Keyed by phase text; GetPhaseValue reads it and falls back to 19 for any text that is
        /// not present.
        /// </summary>
        public static Dictionary<string, int> m_mapPhase = new Dictionary<string, int>();

        private ExDataGridViewComboBoxColumn m_colClass; // Class
        private ExDataGridViewComboBoxColumn m_colType; // Type
        private ExDataGridViewTextBoxColumn m_colFeeder; // FDR_NAME
        private ExDataGridViewTextBoxColumn m_colECName; // EC_Name
        private ExDataGridViewTextBoxColumn m_colEquipName; // Equip_Name
        private ExDataGridViewTextBoxColumn m_colEquipType; // Equip_Type
        private ExDataGridViewTextBoxColumn m_colGISKV; //GIS_KV
        private ExDataGridViewTextBoxColumn m_colRatedKV; // Rated_KV
        private ExDataGridViewTextBoxColumn m_colGISPhase; // GIS_Phase
        private ExDataGridViewComboBoxColumn m_colTDPhase; // TD_Phase
        private ExDataGridViewTextBoxColumn m_colActualLen;// Actual_Len
        private ExDataGridViewTextBoxColumn m_colActualLenUnit; // Actual_Len_Unit
        private ExDataGridViewTextBoxColumn m_colShapeLen;//Shape_Len
        private ExDataGridViewComboBoxColumn m_colWarehouseID; // Warehouse_ID
        private ExDataGridViewTextBoxColumn m_colErrorNum; // Error_Num
        private ExDataGridViewTextBoxColumn m_colErrorDesc; // Error_Desc
        private ExDataGridViewTextBoxColumn m_colOID; // OID
        private ExDataGridViewComboBoxColumn m_colInService; // In_Service
        private ExDataGridViewComboBoxColumn m_colInServiceState;// In_Service_State
        private ExDataGridViewComboBoxColumn m_colStatus; // Status
        private ExDataGridViewTextBoxColumn m_colESRISubType;//ESRI_Sub
        private ExDataGridViewComboBoxColumn m_colSubType;//Sub_Type
        private ExDataGridViewTextBoxColumn m_colCreatedBy;// Created_By
        private ExDataGridViewTextBoxColumn m_colCreatedTime; // Created_Time
        private ExDataGridViewTextBoxColumn m_colAlteredBy;// Altered_By
        private ExDataGridViewTextBoxColumn m_colAlteredTime;// Altered_Time
        private ExDataGridViewTextBoxColumn m_colCheckedBy;// Checked_By
        private ExDataGridViewTextBoxColumn m_colCheckedTime; // Checked_Time
        private ExDataGridViewTextBoxColumn m_colMaintenanceBy; // Maintenance_By
        private ExDataGridViewTextBoxColumn m_colMaintenanceTime; // Maintenance_Time
        private ExDataGridViewTextBoxColumn m_colComment; // Comment
        private ExDataGridViewTextBoxColumn m_colEnergized; // Energized
        /// <summary>
        /// Holds an int per row; GetHolderIndex unboxes it directly and the feeder menu handlers
        /// convert it, so the cell must hold a value convertible to int.
        /// </summary>
        private ExDataGridViewTextBoxColumn m_colHolderID; // Holder
        /// <summary>
        /// Holds a bool per row; edits and SetWarehouseIDToSelection set it, ClearDirty resets it,
        /// and IsRowDirty reads it with a direct unboxing cast.
        /// </summary>
        private ExDataGridViewTextBoxColumn m_colDirty; // Dirty

        /// <summary>
        /// Context menu for row headers, which OnRowHeaderMouseClick shows at the cursor on a right
        /// click.
        /// </summary>
        private ContextMenuStrip m_menuRow;
        private ToolStripMenuItem m_menuItemFeeder;
        private ToolStripMenuItem m_menuItemFeederSection;
        private ToolStripMenuItem m_menuItemLaterals;
        private ToolStripMenuItem m_menuItemClearSelection;

        /// <summary>
        /// Warehouse lookup with three unnamed columns: column 1 is the warehouse ID shown in the
        /// Warehouse ID combo, and column 2 is the nominal kV read by GetMostImportantKV.
        /// </summary>
        private DataTable m_warehouse;

        /// <summary>
        /// Native dialog pointer passed to every DistribDataManagerDlg call, both to pause its
        /// updates and to report selection changes and menu commands.
        /// </summary>
        private unsafe CDistribDataManagerDlg_CLR* m_pParent;

        /// <summary>
        /// When true, OnCellValueChanged neither marks the row dirty nor updates the column filter
        /// lists, so writes made in code are not counted as user edits.
        /// </summary>
        private bool m_bInternalChange;

        public DistribDataManagerGrid()
        {
        }

        /// <summary>
        /// Builds both context menus. The row menu, owned here, has four items that open feeder
        /// views or clear the selection. The column menu, whose fields belong to the base grid, has
        /// items that hide, unhide or unfilter columns. Layout is suspended while items are added
        /// and resumed afterwards without forcing an immediate layout pass.
        /// </summary>
        protected override void InitializeContextMenu()
        {
            this.m_menuRow = new ContextMenuStrip();
            this.m_menuItemFeeder = new ToolStripMenuItem();
            this.m_menuItemFeederSection = new ToolStripMenuItem();
            this.m_menuItemLaterals = new ToolStripMenuItem();
            this.m_menuItemClearSelection = new ToolStripMenuItem();          

            this.m_menuRow.SuspendLayout();
            // 
            // m_menuRow
            // 
            this.m_menuRow.Items.AddRange(new ToolStripItem[] {
            this.m_menuItemFeeder,
            this.m_menuItemFeederSection,
            this.m_menuItemLaterals,
            this.m_menuItemClearSelection});
            this.m_menuRow.Name = "contextMenuRow";
            this.m_menuRow.Size = new System.Drawing.Size(153, 70);
            // The Opening handler runs before the row menu appears, and the event can cancel the
            // display.
            this.m_menuRow.Opening += new System.ComponentModel.CancelEventHandler(this.OnRowContextMenuOpening);
            // 
            // m_menuItemFeeder
            // 
            this.m_menuItemFeeder.Name = "menuItemFeeder";
            this.m_menuItemFeeder.Size = new System.Drawing.Size(152, 22);
            this.m_menuItemFeeder.Text = "Feeder";
            this.m_menuItemFeeder.Click += new System.EventHandler(this.OnShowFeeder);
            // 
            // m_menuItemFeederSection
            // 
            this.m_menuItemFeederSection.Name = "menuItemFeederSection";
            this.m_menuItemFeederSection.Size = new System.Drawing.Size(152, 22);
            this.m_menuItemFeederSection.Text = "Feeder Section";
            this.m_menuItemFeederSection.Click += new System.EventHandler(this.OnShowFeederSection);
            // 
            // m_menuItemLaterals
            // 
            this.m_menuItemLaterals.Name = "menuItemLaterals";
            this.m_menuItemLaterals.Size = new System.Drawing.Size(152, 22);
            this.m_menuItemLaterals.Text = "Laterals";
            this.m_menuItemLaterals.Click += new System.EventHandler(this.OnShowLaterals);
            // 
            // m_menuItemClearSelection
            // 
            this.m_menuItemClearSelection.Name = "menuItemClearSelection";
            this.m_menuItemClearSelection.Size = new System.Drawing.Size(152, 22);
            this.m_menuItemClearSelection.Text = "Clear Selection";
            this.m_menuItemClearSelection.Click += new System.EventHandler(this.OnClearSelection);
            this.m_menuRow.ResumeLayout(false);      

            // 
            // m_menuColumn
            //             
            this.m_menuColumn = new ContextMenuStrip();
            this.m_menuItemHide = new ToolStripMenuItem();
            this.m_menuItemUnhide = new ToolStripMenuItem();
            this.m_menuItemUnhideAll = new ToolStripMenuItem();
            this.m_menuItemUnfilterAll = new ToolStripMenuItem();

            this.m_menuColumn.SuspendLayout();
            this.m_menuColumn.Items.AddRange(new ToolStripItem[] {
            this.m_menuItemHide,
            this.m_menuItemUnhide,
            this.m_menuItemUnhideAll,
            this.m_menuItemUnfilterAll});
            this.m_menuColumn.Name = "contextMenuColumn";
            this.m_menuColumn.Size = new System.Drawing.Size(153, 70);
            this.m_menuColumn.Opening += new System.ComponentModel.CancelEventHandler(this.OnColumnContextMenuOpening);
            // 
            // m_menuItemHide
            // 
            this.m_menuItemHide.Name = "menuItemHide";
            this.m_menuItemHide.Size = new System.Drawing.Size(152, 22);
            this.m_menuItemHide.Text = "Hide";
            this.m_menuItemHide.Click += new System.EventHandler(this.OnHideColumn);
            // 
            // m_menuItemUnhide
            // 
            this.m_menuItemUnhide.Name = "menuItemUnhide";
            this.m_menuItemUnhide.Size = new System.Drawing.Size(152, 22);
            this.m_menuItemUnhide.Text = "Unhide";
            this.m_menuItemUnhide.Click += new System.EventHandler(this.OnUnhideColumn);
            // 
            // m_menuItemUnhideAll
            // 
            this.m_menuItemUnhideAll.Name = "menuItemUnhideAll";
            this.m_menuItemUnhideAll.Size = new System.Drawing.Size(152, 22);
            this.m_menuItemUnhideAll.Text = "Unhide All";
            this.m_menuItemUnhideAll.Click += new System.EventHandler(this.OnUnhideAllColumn);
            // 
            // m_menuItemUnfilterAll
            // 
            this.m_menuItemUnfilterAll.Name = "menuItemUnfilterAll";
            this.m_menuItemUnfilterAll.Size = new System.Drawing.Size(152, 22);
            this.m_menuItemUnfilterAll.Text = "Clear All Filters";
            this.m_menuItemUnfilterAll.Click += new System.EventHandler(this.OnUnfilterAll);
            
            this.m_menuColumn.ResumeLayout(false);
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        protected override bool MatchedCriteria(DataGridViewRow row)
        {
            return base.MatchedCriteria(row);
        }

        /// <summary>
        /// Returns the current cell's text, or null when there is no current cell or its value is
        /// null; an empty string value comes back as an empty string, not null.
        /// </summary>
        public String GetCurrentValue()
        {
            if (null == this.CurrentCell)
                return null;

            if (null == this.CurrentCell.Value)
                return null;

            return this.CurrentCell.Value.ToString();
        }

        /// <summary>
        /// Decides whether a bulk replace may write the column whose header text is columnName. A
        /// matching read-only column refuses at once. Otherwise Equip Name and Comment always
        /// accept, the seven checked columns accept only when no row in Rows has an equipment type
        /// that blocks them, and every other header returns false. For example, when a '*Segment'
        /// row is present, Rated KV is refused because HasKV is false for that type.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public bool CanReplace(String columnName)
        {      
            // Only the first column whose header equals columnName is checked; if no column
            // matches, the per-column rules below still decide.
            foreach (DataGridViewColumn column in this.Columns)
            {
                if (0 == column.HeaderText.CompareTo(columnName))
                {
                    if (column.ReadOnly)
                        return false;
                    break;
                }
            }

            if (columnName == m_colEquipName.HeaderText)
                return true;
            
            if (columnName == m_colComment.HeaderText)
                return true;

            // These checks scan every row in Rows, including rows hidden by FilterBy, but not rows
            // held in m_hidden.
            if (columnName == m_colRatedKV.HeaderText)
            {
                if (FindItemWithReadOnlyRatedKV())
                    return false;
                
                return true;
            }

            if (columnName == m_colTDPhase.HeaderText)
            {
                if (FindItemWithReadOnlyPhase())
                    return false;

                return true;
            }

            if (columnName == m_colActualLen.HeaderText)
            {
                if (FindItemWithReadOnlyActualLen())
                    return false;

                return true;
            }

            if (columnName == m_colInService.HeaderText)
            {
                if (FindItemWithReadOnlyInService())
                    return false;

                return true;
            }

            if (columnName == m_colInServiceState.HeaderText)
            {
                if (FindItemWithReadOnlyInServiceState())
                    return false;

                return true;
            }

            if (columnName == m_colStatus.HeaderText)
            {
                if (FindItemWithReadOnlyStatus())
                    return false;

                return true;
            }

            // Sub Type also needs every row to share one equipment type, and FindMixedSubType
            // reports any two rows whose types differ.
            if (columnName == m_colSubType.HeaderText)
            {
                if (FindItemWithReadOnlySubType())
                    return false;

                if (FindMixedSubType())
                    return false;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Converts the native null-terminated string and adds it to the Warehouse ID combo only
        /// when that exact text is not already an item, so repeated calls with one ID leave a
        /// single entry.
        /// </summary>
        public unsafe void AppendWarehouseID(char* pszWarehouseID)
        {
            String idName = new String(pszWarehouseID);
            if (-1 == m_colWarehouseID.Items.IndexOf(idName))
            {
                m_colWarehouseID.Items.Add(idName);
            }
        }

        /// <summary>
        /// Empties both the warehouse table and the combo list; ResetWarehouse calls this before
        /// reloading so that entries are not duplicated.
        /// </summary>
        public void ClearWarehouse()
        {
            m_warehouse.Rows.Clear();
            m_colWarehouseID.Items.Clear();
        }

        /// <summary>
        /// Rebuilds the combo list from the reloaded table: an empty entry first, then column 1 of
        /// each warehouse row in table order. The empty entry lets a row with no warehouse hold a
        /// value that is in the list.
        /// </summary>
        public void ResetWarehouse()
        {
            ClearWarehouse();
            ReloadWarehouse();
            m_colWarehouseID.Items.Add(""); // In case some item does not have warehouse
            for (int i = 0; i < m_warehouse.Rows.Count; i++)
            {
                m_colWarehouseID.Items.Add(m_warehouse.Rows[i][1]);
            }
        }

        /// <summary>
        /// Checks the current cell's row first, then each selected row in SelectedRows order, and
        /// returns the first non-empty warehouse text. If none is non-empty, it returns the text of
        /// the last non-null value seen, which is then an empty string. It returns null when every
        /// value was null or there was no row to check.
        /// </summary>
        public string FirstSelectedWarehouseID()
        {
            String strWarehouseID = null;
            if (CurrentCell != null && CurrentCell.RowIndex >= 0)
            {
                Object warehouseObj = Rows[CurrentCell.RowIndex].Cells[m_colWarehouseID.Index].Value;
                if (warehouseObj != null)
                {
                    strWarehouseID = warehouseObj.ToString();
                    if (strWarehouseID.Length > 0)
                    return strWarehouseID;
                }
            }      

            foreach (DataGridViewRow row in SelectedRows)
            {
                Object warehouseObj = row.Cells[m_colWarehouseID.Index].Value;
                if (warehouseObj != null)
                {
                    strWarehouseID = warehouseObj.ToString();
                    if (strWarehouseID.Length > 0)
                        return strWarehouseID;
                }
            }

            return strWarehouseID;
        }

        /// <summary>
        /// Applies the warehouse ID to each selected row and then, in one extra pass, to the
        /// current cell's row, which may also be among the selected rows. Each row gets Rated KV
        /// recomputed by GetMostImportantKV, GIS KV copied from the result, and its Dirty flag set.
        /// For example, a row with Rated KV 12.47 given a warehouse whose table kV is 13.8 ends
        /// with 13.8 in both kV cells.
        /// </summary>
        public void SetWarehouseIDToSelection(String strWarehouse)
        {
            for (int i = 0; i < SelectedRows.Count + 1; i++)
            {
                DataGridViewRow row;
                // The pass after the last selected row handles the current cell's row, and it
                // stops when there is no current row.
                if (i == SelectedRows.Count)
                {
                    if (CurrentCell == null || CurrentCell.RowIndex < 0)
                        break;
                    row = Rows[CurrentCell.RowIndex];
                }
                else
                    row = SelectedRows[i];

                row.Cells[m_colWarehouseID.Index].Value = strWarehouse;

                // A null kV cell counts as 0, and text that does not parse also becomes 0 through
                // StrToSingle.
                float fKV = 0;
                if (row.Cells[m_colRatedKV.Index].Value != null)
                    fKV = ObjToSingle(row.Cells[m_colRatedKV.Index].Value);

                row.Cells[m_colRatedKV.Index].Value = GetMostImportantKV(fKV, strWarehouse);
                row.Cells[m_colGISKV.Index].Value = row.Cells[m_colRatedKV.Index].Value;
                row.Cells[m_colDirty.Index].Value = true;
            }
        }

        /// <summary>
        /// Returns the one equipment type shared by all selected rows and the current cell's row. A
        /// null type in any of them, or any two types that differ, gives null, and so does having
        /// no selection and no current cell. For example, two selected Line rows with a current
        /// Line row give 'Line'; adding a Cable row gives null.
        /// </summary>
        public string SelectedEquipType()
        {
            String strEquipType = null;
            foreach (DataGridViewRow row in SelectedRows)
            {
                Object eqTypeObj = row.Cells[m_colEquipType.Index].Value;
                if (eqTypeObj == null)
                    return null;

                if (null == strEquipType)
                    strEquipType = eqTypeObj.ToString();

                if (strEquipType != eqTypeObj.ToString())
                    return null;
            }

            if (CurrentCell != null && CurrentCell.RowIndex >= 0)
            {
                Object eqTypeObj = Rows[CurrentCell.RowIndex].Cells[m_colEquipType.Index].Value;
                if (eqTypeObj == null)
                    return null;
                if (null == strEquipType)
                    strEquipType = eqTypeObj.ToString();

                if (strEquipType != eqTypeObj.ToString())
                    return null;
            }
            return strEquipType;
        }

        /// <summary>
        /// Uses the combined row index from GetTotalCount: 0 to Rows.Count-1 are grid rows and
        /// higher numbers address m_hidden, so with 10 grid rows, index 12 reads m_hidden[2]. The
        /// Dirty cell must hold a boxed bool, because the cast throws for null or for any other
        /// type.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public bool IsRowDirty(int nRow)
        {            
            int nColDirty = m_colDirty.Index;
            if (nRow >= Rows.Count)
                return (Boolean)m_hidden[nRow - Rows.Count].Cells[nColDirty].Value;
            else            
                return (Boolean)Rows[nRow].Cells[nColDirty].Value;           
        }

        /// <summary>
        /// Uses the same combined index as IsRowDirty and unboxes the Holder cell, which must hold
        /// an int.
        /// </summary>
        public int GetHolderIndex(int nRow)
        {            
            int nIndex = m_colHolderID.Index;
            if (nRow >= Rows.Count)
                return (int)m_hidden[nRow - Rows.Count].Cells[nIndex].Value;
            else
                return (int)Rows[nRow].Cells[nIndex].Value;
        }

        /// <summary>
        /// Resets the Dirty flag for rows in Rows only, so rows in m_hidden keep their flags. Each
        /// write reaches OnCellValueChanged, which skips the Dirty column itself.
        /// </summary>
        public void ClearDirty()
        {          
            int nColDirty = m_colDirty.Index;
            for (int i = 0; i < Rows.Count; i++)
            {
                Rows[i].Cells[nColDirty].Value = false;
            }
        }

        /// <summary>
        /// Shows a row only when it satisfies every filter. A filter is satisfied when the cell
        /// text contains any one of its criteria as a substring, and a null cell fails every filter
        /// on its column. A null filter array makes every row visible. For example, a filter on
        /// Equip Type with 'Line' and 'Cable' plus a filter on Feeder with 'F1' shows a Cable row
        /// on 'F12' but hides a Fuse row. Parent updates stay paused for the whole pass.
        /// </summary>
        public unsafe void FilterBy(FilterItem[] aryFilters)
        {
            DistribDataManagerDlg.EnableUpdate(m_pParent, false);
            for (int i = 0; i < Rows.Count; i++)
            {
                bool bShow = true;
                if (null == aryFilters)
                {
                    Rows[i].Visible = bShow;
                    continue;
                }

                // Filter checks stop as soon as one fails, since bShow can no longer become true.
                for (int j = 0; j < aryFilters.Length && bShow; j++)
                {
                    FilterItem filterItem = aryFilters[j];

                    DataGridViewCell cell = Rows[i].Cells[filterItem.m_nCol];
                    if (cell.Value == null)
                    {
                        bShow = false;
                    }
                    else
                    {
                        String strFilter = cell.Value.ToString(); 
                        Object[] aryCriteria = filterItem.m_aryCriteria;
                        bool bMatched = false;
                        for (int k = 0; k < aryCriteria.Length; k++)
                        {
                            Object filter = aryCriteria[k];
                            if (-1 != strFilter.IndexOf(filter.ToString()))
                            {
                                bMatched = true;
                                break;
                            }
                        }
                        if (!bMatched)
                            bShow = false;
                    }
                }

                if (bShow)
                {
                    Rows[i].Visible = true;
                }
                else
                {
                    // Deselecting before hiding keeps SelectedRows limited to rows the user can
                    // see.
                    Rows[i].Selected = false;
                    Rows[i].Visible = false;
                }
            }
            DistribDataManagerDlg.EnableUpdate(m_pParent, true);
        }

        /// <summary>
        /// Only a call with true has an effect: it moves Error Num and Error Desc to display
        /// positions 6 and 7 and widens the description to 200. A call with false leaves the
        /// current column order unchanged.
        /// </summary>
        public void SetErrorLogMode([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bEnable)
        {            
            bool bForErrorLog = true;
            if (bEnable == bForErrorLog)
            {
                this.m_colErrorNum.DisplayIndex = 6;
                this.m_colErrorDesc.DisplayIndex = 7;
                this.m_colErrorDesc.Width = 200;
            }
        }

        /// <summary>
        /// Searches the column whose header equals strLookIn for the next visible row after the
        /// last selected row, then selects that single row and scrolls it to the top. With rows 3
        /// and 7 selected the search starts at row 8; with none selected it starts at row 0. There
        /// is no wrap-around: reaching the end clears the selection and returns false, so the next
        /// call starts at row 0 again. An unknown header returns false without touching the
        /// selection.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public bool FindNext(String strFind, String strLookIn)
        {
            Boolean bSelected = true;

            int nColumn = -1;
            foreach (DataGridViewColumn column in this.Columns)
            {
                if (0 == column.HeaderText.CompareTo(strLookIn))
                {
                    nColumn = column.Index;
                    break;
                }
            }
            if (nColumn < 0)
                return false;

            int nStart = 0;
            foreach (DataGridViewRow row in this.Rows)
            {
                if (row.Selected  == bSelected)
                    nStart = row.Index + 1;
            }

            for (int i = nStart; i < Rows.Count; i++)
            {
                DataGridViewRow row = Rows[i];

                if (!row.Visible)
                    continue;

                if (MatchedKeyword(strFind, row.Cells[nColumn].Value))
                {
                    UnselectAll();
                    row.Selected = true;
                    this.FirstDisplayedScrollingRowIndex = row.Index;
                    return true;
                }
            }
            UnselectAll();
            return false;
        }

        /// <summary>
        /// A null cell never matches. A null or empty search text matches only cells whose text is
        /// empty; any other search text must appear in the cell text as a case-sensitive substring.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public bool MatchedKeyword(String strFind, Object cellValue)
        {
            bool bFound = false;
            if (cellValue != null)
            {
                if ((strFind == null) || strFind.Length == 0)
                {
                    if (cellValue.ToString().Length == 0)
                        bFound = true;
                }
                else
                {
                    if (0 <= cellValue.ToString().IndexOf(strFind))
                        bFound = true;
                }                
            }
            return bFound;
        }

        public void UnselectAll()
        {
            foreach (DataGridViewRow row in Rows)
            {
                row.Selected = false;
            }
        }

        /// <summary>
        /// Row 0 is deselected first so that, when it is visible, SelectRowRange always has at
        /// least one row to select. It then reports a selection change to the parent even if every
        /// row was already selected.
        /// </summary>
        public void SelectAll()
        {
            if (Rows.Count > 0)
            {
                Rows[0].Selected = false;
                SelectRowRange(0, Rows.Count - 1);
            }
        }

        /// <summary>
        /// Size of the combined index used by IsRowDirty, GetHolderIndex and UpdateRecord: grid
        /// rows followed by m_hidden rows.
        /// </summary>
        public int GetTotalCount()
        {
            return (Rows.Count + m_hidden.Count);
        }

        /// <summary>
        /// Removes grid rows and parked rows and clears each column's filter entry, so old values
        /// no longer appear in the filter lists.
        /// </summary>
        public void ClearAll()
        {
            this.Rows.Clear();
            m_hidden.Clear();

            for (int i = 0; i < m_aryFilters.Length; i++)
            {
                m_aryFilters[i].Clear();
            }
        }

        /// <summary>
        /// Writes each column's Name, Width, Visible and DisplayIndex as a self-closing Column
        /// element inside GridLayout, under a DistribDataManager root marked Version 2; ApplyLayout
        /// reads this shape back. For example, a visible column named TYPE that is 50 wide and
        /// shown first is written with Name TYPE, Width 50, Visible True and DisplayIndex 0.
        /// </summary>
        public String GetLayout()
        {
            StringBuilder sb = new StringBuilder();
            XmlWriter writer = XmlWriter.Create(sb);

            writer.WriteStartElement("DistribDataManager");
            // ApplyLayout ignores any layout whose version is below 2, so this value must stay at
            // 2 or higher for saved layouts to be applied.
            writer.WriteAttributeString("Version", "2");
            writer.WriteStartElement("GridLayout");
            for (int i = 0; i < Columns.Count; i++)
            {
                writer.WriteStartElement("Column");
                writer.WriteAttributeString("Name", Columns[i].Name);
                writer.WriteAttributeString("Width", Convert.ToString(Columns[i].Width));
                writer.WriteAttributeString("Visible", Convert.ToString(Columns[i].Visible));
                writer.WriteAttributeString("DisplayIndex", Convert.ToString(Columns[i].DisplayIndex));

                writer.WriteEndElement(); // end column
            }
            writer.WriteEndElement(); // end layout

            // Closing the root element and then the writer flushes all output into the
            // StringBuilder before it is read.
            writer.WriteFullEndElement();
            writer.Close();

            return sb.ToString();
        }

        /// <summary>
        /// Parses a string produced by GetLayout. For each Column element whose Name matches a grid
        /// column, it restores DisplayIndex, Visible and Width in that order, and it skips names
        /// with no matching column. Missing attributes convert to 0 or false. DTD content is
        /// ignored and no external resource is resolved while reading.
        /// </summary>
        public void ApplyLayout(String strLayout)
        {
            XmlTextReader reader = new XmlTextReader(strLayout, XmlNodeType.Element, null);
            reader.DtdProcessing = DtdProcessing.Ignore;
            reader.XmlResolver = null;
            if (reader.Read())
            {
                bool bOldVersion = false;
                // Walks sibling nodes until the reader stops on an end element, which after the
                // GridLayout branch is the root's closing tag.
                for (; XmlNodeType.EndElement != reader.NodeType; )
                {
                    switch (reader.Name)
                    {
                        case "DistribDataManager":
                            // A missing Version attribute converts to 0, so it also counts as an
                            // old layout. An old layout ends the walk right after the root element
                            // and changes no columns.
                            if (Convert.ToInt32(reader.GetAttribute("Version")) < 2)
                                bOldVersion = true;
                            break;
                        case "GridLayout":
                            // Column elements are self-closing and produce no end-element node, so
                            // this inner loop runs until the closing GridLayout tag.
                            if (reader.Read())
                                for (; XmlNodeType.EndElement != reader.NodeType; )
                                {
                                    switch (reader.Name)
                                    {
                                        case "Column":
                                            String strName = reader.GetAttribute("Name");

                                            int nWidth = Convert.ToInt32(reader.GetAttribute("Width"));
                                            bool bVisible = Convert.ToBoolean(reader.GetAttribute("Visible"));
                                            int nDisplayIndex = Convert.ToInt32(reader.GetAttribute("DisplayIndex"));
                                            {
                                                DataGridViewColumn column = Columns[strName];
                                                if (null != column)
                                                {
                                                    column.DisplayIndex = nDisplayIndex;
                                                    column.Visible = bVisible;
                                                    column.Width = nWidth;
                                                }
                                            }

                                            break;
                                    }
                                    if (!reader.Read())
                                        break;
                                }
                            break;
                    }
                    if (bOldVersion)
                        break;
                    if (!reader.Read())
                        break;
                }
            }
            reader.Close();
        }

        /// <summary>
        /// Sets the Shape Len header to feet or metres according to IsUnitEnglish; the cell values
        /// themselves are left unchanged.
        /// </summary>
        public void PrepareShow()
        {
            String strHeader;
            if (IsUnitEnglish())
                strHeader = "Shape Len (ft)";
            else
                strHeader = "Shape Len (m)";
            this.m_colShapeLen.HeaderText = strHeader;
        }

        /// <summary>
        /// Scans the whole combined index and rewrites every row whose Holder index equals
        /// nHolderIdx, whether it is shown or parked in m_hidden, so every row with that holder
        /// receives the item's data.
        /// </summary>
        public unsafe void UpdateRecord(int nHolderIdx, DataManItem* item)
        {
            for (int i = 0; i < GetTotalCount(); i++)
            {
                if (GetHolderIndex(i) == nHolderIdx)
                {
                    if (i < Rows.Count)
                    {
                        SetItem(Rows[i], item);
                    }
                    else
                    {
                        SetItem(m_hidden[i - Rows.Count], item);
                    }
                }
            }
        }

        /// <summary>
        /// Recomputes Actual Len from Shape Len for each grid row whose type has a length (Line,
        /// Cable, Bus Duct). It scales by a factor chosen from the row's length-unit code and the
        /// current unit system. Rows with a null type are skipped, and rows in m_hidden are not
        /// touched.
        /// </summary>
        public void UpdateLength()
        {            
            bool useEnglish = IsUnitEnglish();
            foreach (DataGridViewRow row in Rows)
            {
                if (row.Cells[m_colEquipType.Index].Value == null)
                    continue;

                if (HasLength(row.Cells[m_colEquipType.Index].Value.ToString()))
                {
                    double m_dUnitConvert = 1;
                    Object oLenUnitObject = row.Cells[m_colActualLenUnit.Index].Value;
                    int nLenUnit = 0;
                    if (oLenUnitObject != null)
                    {
                        nLenUnit = GetLengthUnit(oLenUnitObject.ToString());
                        // A code outside 0 to 3 keeps the factor at 1, so Shape Len is copied
                        // unchanged.
                        switch (nLenUnit)
                        {
                            case 0:
                                // Example: in metric mode, code 0 and a Shape Len of 100 give an
                                // Actual Len of 100 × 3.28084 = 328.084; in English mode the same
                                // row stays at 100.
                                m_dUnitConvert = useEnglish ? 1 : 3.28084;
                                break;
                            case 1:
                                m_dUnitConvert = useEnglish ? 0.000189394 : 0.000621371;
                                break;
                            case 2:
                                m_dUnitConvert = useEnglish ? 0.3048 : 1;
                                break;
                            case 3:
                                m_dUnitConvert = useEnglish ? 0.0003048 : 0.001;
                                break;
                        }
                    }
                    else
                    {
                        // A row with no unit cell is scaled as for code 0.
                        m_dUnitConvert = useEnglish ? 1 : 3.28084;
                    }

                    Object dShapeLenObj = row.Cells[m_colShapeLen.Index].Value;
                    double dShapeLen = 0;
                    // Missing or unparsable Shape Len text leaves 0, so Actual Len becomes 0.
                    if (dShapeLenObj != null)
                        double.TryParse(dShapeLenObj.ToString(), out dShapeLen);

                    dShapeLen *= m_dUnitConvert;
                    // The double result is narrowed to float before it is stored.
                    row.Cells[m_colActualLen.Index].Value = (float)dShapeLen;
                }
            }            
        }

        /// <summary>
        /// True only for the nine equipment types that take a warehouse ID. The comparison is on
        /// exact text, so any other spelling or case returns false, and a null type throws on the
        /// CompareTo call.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public static bool SupportedWarehouse(string strEquipType)
        {
            // device that supports warehouse table.
            if (0 != strEquipType.CompareTo("Line") &&
                0 != strEquipType.CompareTo("Cable") &&
                0 != strEquipType.CompareTo("Fuse") &&
                0 != strEquipType.CompareTo("LVCB") &&
                0 != strEquipType.CompareTo("Xfmr") &&
                0 != strEquipType.CompareTo("HVCB") &&
                0 != strEquipType.CompareTo("SPST") &&
                0 != strEquipType.CompareTo("Switch") &&
                0 != strEquipType.CompareTo("Track Segment"))
                return false;
            return true;
        }

        /// <summary>
        /// Turns a user edit into a dirty row and makes the new value a checked entry in that
        /// column's filter, so an active filter keeps listing it; a null value is stored under the
        /// empty-string key. Writes to the Dirty column itself are excluded, which stops the Dirty
        /// write below from running this logic again. Header cells, which have a negative row
        /// index, are ignored. The base handler still runs in every case.
        /// </summary>
        protected override void OnCellValueChanged(DataGridViewCellEventArgs e)
        {
            if (!m_bInternalChange &&
                e.ColumnIndex != m_colDirty.Index && e.RowIndex >= 0)
            {
                this[m_colDirty.Index, e.RowIndex].Value = true;
                GridViewFilterItem item = m_aryFilters[e.ColumnIndex];
                Object value = Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
                if (null != value)
                {
                    item.checkedStatus[value.ToString()] = true;
                    item.itemObject[value.ToString()] = value;
                }
                else
                {
                    item.checkedStatus[""] = true;
                    item.itemObject[""] = value;
                }
            }
            base.OnCellValueChanged(e);
        }

        /// <summary>
        /// Every selection change is reported to the parent dialog before base handling.
        /// </summary>
        unsafe protected override void OnSelectionChanged(EventArgs e)
        {
            DistribDataManagerDlg.OnGridSelectionChanged(m_pParent);
            base.OnSelectionChanged(e);
        }

        /// <summary>
        /// A cell click also notifies the parent, even when the selection itself did not change.
        /// </summary>
        unsafe protected override void OnCellClick(DataGridViewCellEventArgs e)
        {
            DistribDataManagerDlg.OnGridSelectionChanged(m_pParent);
            base.OnCellClick(e);
        }
        
        /// <summary>
        /// On a right click of a row header, stores the clicked row and column in the base grid
        /// fields and opens the row menu at the mouse position. The base handler runs for every
        /// button.
        /// </summary>
        protected override void OnRowHeaderMouseClick(DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                m_nRightClickedRow = e.RowIndex;
                m_nRightClickedColumn = e.ColumnIndex;
                System.Drawing.Point p = Cursor.Position;
                m_menuRow.Show(p);
            }           
            base.OnRowHeaderMouseClick(e);
        }

        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            base.OnCellPainting(e);                
        }

        /// <summary>
        /// Recomputes the divider width after any column move, including moves made by ApplyLayout
        /// or SetErrorLogMode.
        /// </summary>
        protected override void OnColumnDisplayIndexChanged(DataGridViewColumnEventArgs e)
        {
            ResetDividerWidth();
        }

        /// <summary>
        /// Selects rows nStart through nEnd inclusive, skipping rows hidden by a filter and rows
        /// already selected, with parent updates paused during the loop. The parent is notified
        /// once, and only when at least one row was newly selected. Both bounds must be valid row
        /// indices.
        /// </summary>
        unsafe protected override void SelectRowRange(int nStart, int nEnd)
        {
            DistribDataManagerDlg.EnableUpdate(m_pParent, false);
            Boolean bShow = true;
            bool bSelectionChanged = false;
            for (int i = nStart; i <= nEnd; i++)
            {
                if (this.Rows[i].Visible== bShow && !this.Rows[i].Selected)
                {
                    this.Rows[i].Selected = true;
                    bSelectionChanged = true;
                }
            }
            DistribDataManagerDlg.EnableUpdate(m_pParent, true);
            if (bSelectionChanged)
                DistribDataManagerDlg.OnGridSelectionChanged(m_pParent);
        }

        protected void grid_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// When a Warehouse ID cell starts editing, maps the row's equipment type to a warehouse
        /// item category and passes it to moveWarehouseItemsToTop; SPST and Switch share one
        /// category. A null type, or a type outside the nine warehouse types, triggers nothing.
        /// </summary>
        protected void grid_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (e.ColumnIndex == m_colWarehouseID.Index)
            {
                Object eqTypeObj = Rows[e.RowIndex].Cells[m_colEquipType.Index].Value;
                if (eqTypeObj == null)
                    return;
                string strEquipType = eqTypeObj.ToString();
                if (null == strEquipType)
                    return;

                if (0 == strEquipType.CompareTo("Line"))
                    this.moveWarehouseItemsToTop((int)warehouse_item.WIT_LINE);
                else if (0 == strEquipType.CompareTo("Cable"))
                    this.moveWarehouseItemsToTop((int)warehouse_item.WIT_CABLE);
                else if (0 == strEquipType.CompareTo("Fuse"))
                    this.moveWarehouseItemsToTop((int)warehouse_item.WIT_FUSE);
                else if (0 == strEquipType.CompareTo("LVCB"))
                    this.moveWarehouseItemsToTop((int)warehouse_item.WIT_LVCB);
                else if (0 == strEquipType.CompareTo("Xfmr"))
                    this.moveWarehouseItemsToTop((int)warehouse_item.WIT_XFMR);
                else if (0 == strEquipType.CompareTo("HVCB"))
                    this.moveWarehouseItemsToTop((int)warehouse_item.WIT_HVCB);
                else if (0 == strEquipType.CompareTo("SPST") ||
                    0 == strEquipType.CompareTo("Switch"))
                    this.moveWarehouseItemsToTop((int)warehouse_item.WIT_SWITCH);
                else if (0 == strEquipType.CompareTo("Track Segment"))
                    this.moveWarehouseItemsToTop((int)warehouse_item.WIT_TRACK_SEGMENT);
            }
        }

        protected void moveWarehouseItemsToTop(int nWarehouseType)
        {
        }

        protected void OnRowContextMenuOpening(Object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        /// <summary>
        /// Acts only when exactly one row is selected: its Holder cell is converted to an int and
        /// passed to the parent, with updates paused around the call. With zero rows or several
        /// rows selected, the item does nothing.
        /// </summary>
        unsafe protected void OnShowFeeder(object sender, EventArgs e)
        {
            if (1 == SelectedRows.Count)
            {
                int nHolderID = Convert.ToInt32(SelectedRows[0].Cells[m_colHolderID.Index].Value);
                DistribDataManagerDlg.EnableUpdate(m_pParent, false);
                DistribDataManagerDlg.ShowFeeder(m_pParent, nHolderID);
                DistribDataManagerDlg.EnableUpdate(m_pParent, true);
            }
        }

        /// <summary>
        /// Follows the same single-row rule as OnShowFeeder, but asks the parent for the feeder
        /// section.
        /// </summary>
        unsafe protected void OnShowFeederSection(object sender, EventArgs e)
        {
            if (1 == SelectedRows.Count)
            {
                int nHolderID = Convert.ToInt32(SelectedRows[0].Cells[m_colHolderID.Index].Value);
                DistribDataManagerDlg.EnableUpdate(m_pParent, false);
                DistribDataManagerDlg.ShowFeederSection(m_pParent, nHolderID);
                DistribDataManagerDlg.EnableUpdate(m_pParent, true);
            }
        }

        /// <summary>
        /// Follows the same single-row rule as OnShowFeeder, but asks the parent for the laterals.
        /// </summary>
        unsafe protected void OnShowLaterals(object sender, EventArgs e)
        {
            if (1 == SelectedRows.Count)
            {
                int nHolderID = Convert.ToInt32(SelectedRows[0].Cells[m_colHolderID.Index].Value);
                DistribDataManagerDlg.EnableUpdate(m_pParent, false);
                DistribDataManagerDlg.ShowLaterals(m_pParent, nHolderID);
                DistribDataManagerDlg.EnableUpdate(m_pParent, true);
            }
        }

        /// <summary>
        /// Converts the native header and name strings and applies the shared text column settings:
        /// string values, left alignment, automatic sorting and width 100.
        /// </summary>
        unsafe private void SetupTextColumn(ExDataGridViewTextBoxColumn column, char* pszHeader, char* pszName, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bReadonly)
        {
            column.HeaderText = new string(pszHeader);
            column.Name = new string(pszName);
            column.ValueType = System.Type.GetType("System.String");
            column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            column.SortMode = DataGridViewColumnSortMode.Automatic;
            column.Width = 100;            
            column.ReadOnly = bReadonly;
        }

        /// <summary>
        /// Read-only combo listing the seven class names; showing the drop-down only for the
        /// current cell makes the other cells look like plain text.
        /// </summary>
        private void SetupClassColumn(ExDataGridViewComboBoxColumn column)
        {      
            column.DisplayStyleForCurrentCellOnly = true;
            column.HeaderText = "Class";
            column.Name = "CLASS";
            column.ValueType = System.Type.GetType("System.String");            
            column.ToolTipText = column.HeaderText;
            column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            column.SortMode = DataGridViewColumnSortMode.Automatic;
            column.Items.Add("Transmission");
            column.Items.Add("Sub Transmission");
            column.Items.Add("Primary");
            column.Items.Add("Secondary");
            column.Items.Add("Load");
            column.Items.Add("Street Light");
            column.Items.Add("Unknown");
            column.Width = 120;            
            column.ReadOnly = true;
        }

        /// <summary>
        /// Read-only combo with only the two entries A/G and U/G.
        /// </summary>
        private void SetupTypeColumn(ExDataGridViewComboBoxColumn column)
        {
            column.DisplayStyleForCurrentCellOnly = true;
            column.HeaderText = "Type";
            column.Name = "TYPE";
            column.ValueType = System.Type.GetType("System.String");
            column.ToolTipText = column.HeaderText;
            column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            column.SortMode = DataGridViewColumnSortMode.Automatic;
            column.Items.Add("A/G");
            column.Items.Add("U/G");            
            column.Width = 50;
            column.ReadOnly = true;
        }

        /// <summary>
        /// Sets header, name, centre alignment, sorting and width; unlike the other setup helpers,
        /// it leaves ValueType as it is.
        /// </summary>
        unsafe private void SetupCheckboxColumn(DataGridViewCheckBoxColumn column, char* pszHeader, char* pszName)
        {
            column.HeaderText = new string(pszHeader);
            column.Name = new string(pszName);
            column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            column.SortMode = DataGridViewColumnSortMode.Automatic;
            column.Width = 100;
        }
        
        unsafe private void SetupComboColumn(DataGridViewComboBoxColumn column, char* pszHeader, char* pszName)
        {
            column.DisplayStyleForCurrentCellOnly = true;
            column.HeaderText = new string(pszHeader);
            column.Name = new string(pszName);
            column.ValueType = System.Type.GetType("System.String");            
            column.ToolTipText = column.HeaderText;
            column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            column.SortMode = DataGridViewColumnSortMode.Automatic;
            column.Width = 100;
        }
        
        /// <summary>
        /// Configures the read-only Warehouse ID combo, then creates the three-column warehouse
        /// table and fills the combo through ResetWarehouse. This call is what creates m_warehouse
        /// before ClearWarehouse or GetMostImportantKV use it. The DataColumns keep default names,
        /// and code reads them by position 1 and 2.
        /// </summary>
        private void SetupWarehouseColumn(ExDataGridViewComboBoxColumn column)
        {
            column.DisplayStyleForCurrentCellOnly = true;
            column.HeaderText = "Warehouse ID";
            column.Name = "WAREHOUSE_ID";
            column.ValueType = System.Type.GetType("System.String");
            column.ToolTipText = column.HeaderText;
            column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            column.SortMode = DataGridViewColumnSortMode.Automatic;
            column.Width = 120;
            column.ReadOnly = true;
            {
                m_warehouse = new DataTable();
                DataColumn wh_id = new DataColumn();
                DataColumn wh_item = new DataColumn();
                DataColumn wh_unit = new DataColumn();                

                m_warehouse.Columns.Add(wh_id);
                m_warehouse.Columns.Add(wh_item);
                m_warehouse.Columns.Add(wh_unit);
                
                ResetWarehouse();
            }
        }

        /// <summary>
        /// Editable combo with the ten service-state entries in a fixed order.
        /// </summary>
        private void SetupInServiceStateColumn(ExDataGridViewComboBoxColumn column)
        {
            column.DisplayStyleForCurrentCellOnly = true;
            column.HeaderText = "State";
            column.Name = "IN_SERVICE_STATE";
            column.ValueType = System.Type.GetType("System.String");
            column.ToolTipText = column.HeaderText;
            column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            column.SortMode = DataGridViewColumnSortMode.Automatic;
            column.Items.Add("As-built");
            column.Items.Add("New");
            column.Items.Add("Future");
            column.Items.Add("Moved");
            column.Items.Add("Modified");
            column.Items.Add("Removed");
            column.Items.Add("Warehouse");
            column.Items.Add("Abandoned");
            column.Items.Add("Repair Shop");
            column.Items.Add("Other");
            column.Width = 100;
        }

        /// <summary>
        /// Text column that is both read-only and hidden.
        /// </summary>
        unsafe private void SetupHiddenColumn(ExDataGridViewTextBoxColumn column, char* pszHeader, char* pszName)
        {            
            SetupTextColumn(column, pszHeader, pszName, true);            
            column.Visible = false;
        }

        /// <summary>
        /// Editable combo whose two texts are the ones GetInServiceString writes and
        /// GetInServiceValue reads back.
        /// </summary>
        private void SetupInServiceColumn(ExDataGridViewComboBoxColumn column)
        {
            column.DisplayStyleForCurrentCellOnly = true;
            column.HeaderText = "Service";
            column.Name = "IN_SERVICE";
            column.ValueType = System.Type.GetType("System.String");
            column.ToolTipText = column.HeaderText;
            column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            column.SortMode = DataGridViewColumnSortMode.Automatic;        
            column.Items.Add("In Service");
            column.Items.Add("Out of Service");
            column.Width = 80;            
        }

        /// <summary>
        /// Editable combo with Open and Closed, the two texts GetStatusString writes and
        /// GetStatusValue reads back.
        /// </summary>
        private void SetupStatusColumn(ExDataGridViewComboBoxColumn column)
        {
            column.DisplayStyleForCurrentCellOnly = true;
            column.HeaderText = "Status";
            column.Name = "STATUS";
            column.ValueType = System.Type.GetType("System.String");
            column.ToolTipText = column.HeaderText;
            column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;        
            column.SortMode = DataGridViewColumnSortMode.Automatic;
            column.Items.Add("Open");
            column.Items.Add("Closed");
            column.Width = 70;
        }

        /// <summary>
        /// Each FindItemWith helper scans all rows in Rows, skips null types, and returns true as
        /// soon as one row's type passes its test; an empty grid gives false.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        private bool FindItemWithRatedKV()
        {
            foreach (DataGridViewRow row in Rows)
            {
                if (row.Cells[m_colEquipType.Index].Value == null)
                    continue;
                if (HasKV(row.Cells[m_colEquipType.Index].Value.ToString()))
                {
                    return true;
                }
            }
            return false;
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        private bool FindItemWithPhase()
        {
            foreach (DataGridViewRow row in Rows)
            {
                if (row.Cells[m_colEquipType.Index].Value == null)
                    continue;
                if (HasPhase(row.Cells[m_colEquipType.Index].Value.ToString()))
                {
                    return true;
                }
            }
            return false;
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        private bool FindItemWithActualLen()
        {
            foreach (DataGridViewRow row in Rows)
            {
                if (row.Cells[m_colEquipType.Index].Value == null)
                    continue;

                if (HasLength(row.Cells[m_colEquipType.Index].Value.ToString()))
                {
                    return true;
                }
            }
            return false;            
        }

        /// <summary>
        /// Shape Len uses the same test as Actual Len, so only Line, Cable and Bus Duct count, not
        /// Track Segment.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        private bool FindItemWithShapeLen()
        {
            return FindItemWithActualLen();
        }

        /// <summary>
        /// True when any row's type is one of the nine warehouse types accepted by
        /// SupportedWarehouse.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        private bool FindItemWithWarehouseID()
        {
            foreach (DataGridViewRow row in Rows)
            {
                if (row.Cells[m_colEquipType.Index].Value == null)
                    continue;

                if (SupportedWarehouse(row.Cells[m_colEquipType.Index].Value.ToString()))
                {
                    return true;
                }
            }
            return false;
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        private bool FindItemWithInServiceState()
        {
            return FindItemWithInService();
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        private bool FindItemWithStatus()
        {
            foreach (DataGridViewRow row in Rows)
            {
                if (row.Cells[m_colEquipType.Index].Value == null)
                    continue;

                if (IsSwitchingDevice(row.Cells[m_colEquipType.Index].Value.ToString()))
                {
                    return true;
                }
            }
            return false;            
        }

        /// <summary>
        /// True when any row blocks a Rated KV replace: either a type with no kV, such as
        /// '*Substation', or a type that takes a warehouse ID, whose kV SetWarehouseIDToSelection
        /// derives from the warehouse table.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        private bool FindItemWithReadOnlyRatedKV()
        {
            foreach (DataGridViewRow row in Rows)
            {
                if (row.Cells[m_colEquipType.Index].Value == null)
                    continue;
                String strEquipType = row.Cells[m_colEquipType.Index].Value.ToString();
                if (!HasKV(strEquipType))
                {
                    return true;
                }

                else if (SupportedWarehouse(strEquipType))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// True when any row's type fails CanChangePhase.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        private bool FindItemWithReadOnlyPhase()
        {
            foreach (DataGridViewRow row in Rows)
            {
                if (row.Cells[m_colEquipType.Index].Value == null)
                    continue;
                if (!CanChangePhase(row.Cells[m_colEquipType.Index].Value.ToString()))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// True when any row's type is not Line, Cable or Bus Duct.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        private bool FindItemWithReadOnlyActualLen()
        {
            foreach (DataGridViewRow row in Rows)
            {
                if (row.Cells[m_colEquipType.Index].Value == null)
                    continue;
                if (!HasLength(row.Cells[m_colEquipType.Index].Value.ToString()))
                {
                    return true;
                }
            }
            return false;
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        private bool FindItemWithReadOnlyInServiceState()
        {
            return FindItemWithReadOnlyInService();
        }

        /// <summary>
        /// True when any row's type is not one of the six switching types.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        private bool FindItemWithReadOnlyStatus()
        {
            foreach (DataGridViewRow row in Rows)
            {
                if (row.Cells[m_colEquipType.Index].Value == null)
                    continue;
                if (!IsSwitchingDevice(row.Cells[m_colEquipType.Index].Value.ToString()))
                {
                    return true;
                }
            }
            return false;       
        }

        /// <summary>
        /// True when at least two rows carry different equipment types. Rows with a null type are
        /// ignored, so an empty grid or a grid with one type gives false.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        private bool FindMixedSubType()
        {
            String strEquipType = null;
            foreach (DataGridViewRow row in Rows)
            {
                if (row.Cells[m_colEquipType.Index].Value == null)
                    continue;

                String tmp = row.Cells[m_colEquipType.Index].Value.ToString();
                if (null == strEquipType)
                    strEquipType = tmp;
                else if (strEquipType != tmp)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Maps a fixed numeric code to the equipment type name that the type tests compare
        /// against; names that start with an asterisk get special handling in HasKV, HasPhase and
        /// IsStructure. An unknown code returns an empty string, never null.
        /// </summary>
        private static String GetEquipType(uint gid)
        {
            String strType = null;
            switch (gid)
            {
                case 2188247041u:
                    {
                        strType = "Auto Xfmr";
                        break;
                    }
                case 2181562369u:
                    {
                        strType = "Bus";
                        break;
                    }
                case 2187067393u:
                    {
                        strType = "Bus Duct";
                        break;
                    }
                case 2188312577u:
                    {
                        strType = "Booster Xfmr";
                        break;
                    }
                case 2416967681u:
                    {
                        strType = "Cable";
                        break;
                    }
                case 2182283265u:
                    {
                        strType = "Generator";
                        break;
                    }
                case 2181627905u:
                    {
                        strType = "HVCB";
                        break;
                    }
                case 2182217729u:
                    {
                        strType = "IndMtr";
                        break;
                    }
                case 2417164289u:
                    {
                        strType = "Impedance";
                        break;
                    }
                case 2417688577u:
                    {
                        strType = "Jumper/Cut";
                        break;
                    }
                case 2417033217u:
                    {
                        strType = "Line";
                        break;
                    }
                case 2417557505u:
                    {
                        strType = "Load";
                        break;
                    }
                case 2184052737u:
                    {
                        strType = "Lumped Load";
                        break;
                    }
                case 2417229825u:
                    {
                        strType = "LVCB";
                        break;
                    }
                case 2181955585u:
                    {
                        strType = "Power Xfmr";
                        break;
                    }
                case 2417491969u:
                    {
                        strType = "Spot Load";
                        break;
                    }
                case 2186936321u:
                    {
                        strType = "PV Array";
                        break;
                    }
                case 2186674177u:
                    {
                        strType = "Recloser";
                        break;
                    }
                case 2183659521u:
                    {
                        strType = "SPST";
                        break;
                    }
                case 2417819649u:
                    {
                        strType = "*Substation";
                        break;
                    }
                case 2415984641u:
                    {
                        strType = "*Segment";
                        break;
                    }
                case 2416050177u:
                    {
                        strType = "*Junction";
                        break;
                    }
                case 2417426433u:
                    {
                        strType = "Fuse";
                        break;
                    }
                case 2417360897u:
                    {
                        strType = "Switch";
                        break;
                    }
                case 2182610945u:
                    {
                        strType = "SynMtr";
                        break;
                    }
                case 2188050433u:
                    {
                        strType = "Track Segment";
                        break;
                    }
                case 2188115969u:
                    {
                        strType = "Track Node";
                        break;
                    }
                case 2182348801u:
                    {
                        strType = "Utility";
                        break;
                    }
                case 2417098753u:
                    {
                        strType = "Xfmr";
                        break;
                    }
                case 2186608641u:
                    {
                        strType = "WT Gen.";
                        break;
                    }                
            }
            if (null == strType)
                strType = "";    
            return strType;
        }

        /// <summary>
        /// Produces the two texts offered by the Service combo.
        /// </summary>
        private static String GetInServiceString([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bInService)
        {
            String strInService;
            if (bInService) // in service
                strInService = "In Service";
            else
                strInService = "Out of Service";
            return strInService;
        }

        /// <summary>
        /// Non-switching devices get null, which leaves their Status cell empty; switching devices
        /// get Closed or Open.
        /// </summary>
        private static String GetStatusString([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bIsSwitchingDevice, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bStatusIsClosed)
        {            
            String strStatus = null;
            if (bIsSwitchingDevice)
            {
                if (bStatusIsClosed)
                    strStatus = "Closed";
                else
                    strStatus = "Open";
            }
            return strStatus;
        }

        /// <summary>
        /// Looks up the display text in m_mapInsStateRev and returns state value 1 for text that is
        /// not in the map. A null key throws, because Dictionary rejects null keys.
        /// </summary>
        private static InsData.SERVICE_STATE GetInsStateValue(String strInsState)
        {            
            if (m_mapInsStateRev.ContainsKey(strInsState))
            {
                return (InsData.SERVICE_STATE)m_mapInsStateRev[strInsState];
            }
            else
                return (InsData.SERVICE_STATE)(1);
        }

        /// <summary>
        /// Unknown phase text maps to 19; as in GetInsStateValue, a null key throws.
        /// </summary>
        private static int GetPhaseValue(String strPhase)
        {            
            if (m_mapPhase.ContainsKey(strPhase))
            {
                return m_mapPhase[strPhase];
            }
            else
                return 19;
        }

        /// <summary>
        /// Only the exact text 'In Service' gives true; anything else, including empty text, gives
        /// false.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        private static bool GetInServiceValue(String strInService)
        {
            return (0 == strInService.CompareTo("In Service"));
        }

        /// <summary>
        /// Null counts as open; any other text except exactly 'Open', including an empty string,
        /// counts as closed.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        private static bool GetStatusValue(Object strStatus)
        {
            if (null == strStatus)
                return false;
            return (0 != strStatus.ToString().CompareTo("Open")); // Closed
        }

        /// <summary>
        /// Types with a length: Line, Cable and Bus Duct. UpdateLength and the Actual Len checks
        /// use this test.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        private static bool HasLength(string strEquipType)
        {
            if (0 == strEquipType.CompareTo("Line") ||
                0 == strEquipType.CompareTo("Cable") ||
                0 == strEquipType.CompareTo("Bus Duct"))
                return true;
            return false;
        }        
        
        /// <summary>
        /// Adds Track Segment to the HasLength set.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        private static bool HasShapeLength(string strEquipType)
        {
            if (HasLength(strEquipType))
                return true;
            if (0 == strEquipType.CompareTo("Track Segment"))
                return true;
            return false;            
        }

        /// <summary>
        /// The six switching device types; GetStatusString gives only these a Status value.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        private static bool IsSwitchingDevice(string strEquipType)
        {
            if (0 == strEquipType.CompareTo("Switch") ||
                0 == strEquipType.CompareTo("SPST") ||                
                0 == strEquipType.CompareTo("Fuse") ||
                0 == strEquipType.CompareTo("LVCB") ||
                0 == strEquipType.CompareTo("HVCB") ||
                0 == strEquipType.CompareTo("Recloser"))
                return true;
            return false;
        }

        /// <summary>
        /// The six types whose sub type may be changed.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        private static bool CanChangeSubType(string strEquipType)
        {
            if (0 == strEquipType.CompareTo("Impedance") ||
                0 == strEquipType.CompareTo("Spot Load") ||
                0 == strEquipType.CompareTo("Fuse") ||
                0 == strEquipType.CompareTo("Xfmr") ||
                0 == strEquipType.CompareTo("Jumper/Cut") ||
                0 == strEquipType.CompareTo("Bus Duct"))
                return true;
            return false;
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        private static bool IsStructure(string strEquipType)
        {
            return (0 == strEquipType.CompareTo("*Substation"));
        }

        /// <summary>
        /// Every type has kV except '*Substation' and '*Segment'; an empty or unknown type also
        /// counts as having kV.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        private static bool HasKV(string strEquipType)
        {
            if (0 == strEquipType.CompareTo("*Substation"))
                return false;
            return (0 != strEquipType.CompareTo("*Segment"));
        }

        /// <summary>
        /// Fifteen types treated as shared elements; CanChangePhase refuses phase edits for them
        /// even when they have a phase.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        private static bool IsSharedElement(string strEquipType)
        {
            if (0 == strEquipType.CompareTo("Utility") ||
                0 == strEquipType.CompareTo("Lumped Load") ||
                0 == strEquipType.CompareTo("Generator") ||
                0 == strEquipType.CompareTo("PV Array") ||
                0 == strEquipType.CompareTo("WT Gen.") ||
                0 == strEquipType.CompareTo("Power Xfmr") ||
                0 == strEquipType.CompareTo("Bus Duct") ||
                0 == strEquipType.CompareTo("HVCB") ||
                0 == strEquipType.CompareTo("Recloser") ||
                0 == strEquipType.CompareTo("SPST") ||
                0 == strEquipType.CompareTo("Bus") ||
                0 == strEquipType.CompareTo("Track Segment") ||
                0 == strEquipType.CompareTo("Track Node") ||
                0 == strEquipType.CompareTo("Auto Xfmr") ||
                0 == strEquipType.CompareTo("Booster Xfmr"))                
                return true;
            return false;
        }

        /// <summary>
        /// Works as an exclusion list: the thirteen named types have no phase, and every other
        /// type, including unknown ones, has one.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        private static bool HasPhase(string strEquipType)
        {
            if (0 == strEquipType.CompareTo("Fuse") ||
                0 == strEquipType.CompareTo("Switch") ||
                0 == strEquipType.CompareTo("Jumper/Cut") ||
                0 == strEquipType.CompareTo("Generator") ||
                0 == strEquipType.CompareTo("PV Array") ||
                0 == strEquipType.CompareTo("WT Gen.") ||
                0 == strEquipType.CompareTo("LVCB") ||
                0 == strEquipType.CompareTo("HVCB") ||
                0 == strEquipType.CompareTo("Recloser") ||
                0 == strEquipType.CompareTo("SPST") ||
                0 == strEquipType.CompareTo("*Segment") ||
                0 == strEquipType.CompareTo("*Junction") ||
                0 == strEquipType.CompareTo("*Substation"))                
                return false;
            return true;
        }

        /// <summary>
        /// Requires a phase and not being a shared element: Line passes, Bus fails because it is
        /// shared, and Fuse fails because it has no phase.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        private static bool CanChangePhase(string strEquipType)
        {
            if (!HasPhase(strEquipType))
                return false;
            if (IsSharedElement(strEquipType))
                return false;
            return true;
        }

        /// <summary>
        /// Writes the value and locks the cell. For combo cells, the value is also added to that
        /// cell's item list so that the shown value is one of its items. A null cell is ignored.
        /// </summary>
        private static void SetReadOnly(DataGridViewCell cell, String value)
        {
            if (null != cell)
            {
                cell.Value = value;                
                cell.ReadOnly = true;

                DataGridViewComboBoxCell combo = cell as DataGridViewComboBoxCell;                
                if (null != combo)
                    combo.Items.Add(value);                
            }
        }

        /// <summary>
        /// Null gives 0; any other object's text goes through StrToSingle.
        /// </summary>
        private static float ObjToSingle(Object obj)
        {
            if (obj == null)
                return 0;
            else
                return StrToSingle(obj.ToString());
        }

        /// <summary>
        /// Null, empty or unparsable text all give 0. Convert.ToSingle follows the current culture,
        /// so '13.8' reads as 13.8 only where the decimal separator is a period.
        /// </summary>
        private static float StrToSingle(String str)
        {
            if (null == str)
                return 0;
            if (0 == str.Length)
                return 0;
            try
            {
                return Convert.ToSingle(str);
            }
            catch (Exception)
            {
            }
            return 0;
        }

        /// <summary>
        /// Returns the warehouse's nominal kV when a warehouse row's ID in column 1 matches
        /// strWarehouse exactly and its column 2 parses to a non-zero value; otherwise it keeps the
        /// kV from the record. Only the first matching row is used. Example: fKVfromDB 12.47 with a
        /// matching row holding '13.8' gives 13.8, while '0', unparsable text, an empty cell or a
        /// null warehouse give 12.47.
        /// </summary>
        private float GetMostImportantKV(float fKVfromDB, String strWarehouse)
        {
            float fKV = fKVfromDB;
            if (null == strWarehouse)
                return fKVfromDB;

            foreach (DataRow row in m_warehouse.Rows)
            {
                if (0 == row[1].ToString().CompareTo(strWarehouse))
                {
                    Object nominalKV = row[2];
                    if (null == nominalKV)
                        break;
                    // A database null in the cell gives empty text, so the loop stops here and the
                    // record's kV is kept.
                    if (nominalKV.ToString().Length <= 0)
                        break;

                    fKV = StrToSingle(nominalKV.ToString());
                    if (0 == fKV)
                        fKV = fKVfromDB;
                    break;
                }
            }
            return fKV;
        }
    }
}
