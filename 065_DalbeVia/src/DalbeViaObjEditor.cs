/*
 * Runs a three-pane editor made of an object tree that fills in as it is used, a property grid
 * bound to an in-memory table, and read-only warehouse grids. The host pushes data in through
 * AddObjectTreeNode, LoadPropData and the Load* warehouse methods, reads edits back with
 * GetPropData, and learns of selections, expansions and button clicks through the callback object
 * given to SetCallbackObject. Property names found in a static name-to-list map appear as combo
 * cells, and their values are translated between stored codes and list text on the way in and on
 * the way out. Each tree node carries its child data in TagObject, and that data becomes visible
 * nodes only on first expansion or when a search needs it. The list translation reads the shared
 * list table, which SetCallbackObject fills from the callback.
 */
using System;
using System.Drawing;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Windows.Forms;
using MelraTo;
using Syncfusion.Windows.Forms.Tools;

namespace DalbeVia
{
    /// <summary>
    /// Editor panel with the object tree on the left, the property grid in the middle and warehouse
    /// data on the right. The host drives it through the public methods and receives user actions
    /// through IDalbeViaEditorCallback.
    /// </summary>
    public class DalbeViaObjEditor : UserControl
    {
        /// <summary>
        /// Host that receives tree selections, expansions and button clicks, and supplies list
        /// items and the ID length; while it is null, every handler that forwards to it does
        /// nothing.
        /// </summary>
        private IDalbeViaEditorCallback m_CallbckObj = null;
        /// <summary>
        /// Field type of the row being edited. CellBeginEdit sets it, CellEndEdit clears it, and
        /// ctrl_KeyPress reads it to decide which keys to accept.
        /// </summary>
        private Type curPropCellFldType = null;
        /// <summary>
        /// Text editing control whose KeyPress event got the filter, kept so that CellEndEdit can
        /// detach the same handler.
        /// </summary>
        private ExDataGridViewTextBoxEditingControl curPropCellEditCtrl = null;
        /// <summary>
        /// Static map from property name to list type, shared by every instance and built by the
        /// first constructor; HVGrd and LVGrd map to the same list.
        /// </summary>
        private static Hashtable PropListDataTypeNameMap = null;
        /// <summary>
        /// Static map from list type to an ArrayList of display strings, filled once from the first
        /// non-null callback and never refreshed afterwards.
        /// </summary>
        private static Hashtable PropListDataItems = null;
        /// <summary>
        /// List types that still get combo cells but whose values PropListDataConvert leaves
        /// untranslated.
        /// </summary>
        private static ArrayList PropListDataNonTypeConvert = null;
        /// <summary>
        /// Property names whose value cells SetReadOnlyData locks; when it is null or empty, no row
        /// is locked.
        /// </summary>
        private ArrayList ReadOnlyFldNames = null;
        /// <summary>
        /// Index of the grid column LoadPropData sorts by, starting as the name column; the
        /// sort-column event changes it.
        /// </summary>
        private int m_SortGridCol;
        /// <summary>
        /// True adds the sorted rows in ascending order; false inserts each row at the top, which
        /// reverses the order.
        /// </summary>
        private bool m_SortDir = true;

        public DalbeViaObjEditor()
        {
            // The static tables are built only when they are still null, so later instances reuse
            // what the first one built.
            if (PropListDataTypeNameMap == null)
            {
                PropListDataTypeNameMap = new Hashtable();
                PropListDataTypeNameMap.Add("TDPhase", DalbeViaEditorPropListDataType.LIST_DATA_TYPE_TDPHASE);
                PropListDataTypeNameMap.Add("InService", DalbeViaEditorPropListDataType.LIST_DATA_TYPE_INSERVICE);
                PropListDataTypeNameMap.Add("InServiceState", DalbeViaEditorPropListDataType.LIST_DATA_TYPE_INSERVICESTATE);
                PropListDataTypeNameMap.Add("Status", DalbeViaEditorPropListDataType.LIST_DATA_TYPE_DISTSTATUS);
                PropListDataTypeNameMap.Add("HVGrd", DalbeViaEditorPropListDataType.LIST_DATA_TYPE_HVLVGRD);
                PropListDataTypeNameMap.Add("LVGrd", DalbeViaEditorPropListDataType.LIST_DATA_TYPE_HVLVGRD);
                PropListDataTypeNameMap.Add("ZUnitOption", DalbeViaEditorPropListDataType.LIST_DATA_TYPE_ZUNITOPTION);
                PropListDataTypeNameMap.Add("LengthUnit", DalbeViaEditorPropListDataType.LIST_DATA_TYPE_LENGTHUNIT);
                PropListDataTypeNameMap.Add("SecOnJPSide", DalbeViaEditorPropListDataType.LIST_DATA_TYPE_SECONJPSIDE);
            }

            // Only the InService state list is exempt from translation, so its stored value is
            // shown as it is.
            if (PropListDataNonTypeConvert == null)
            {
                PropListDataNonTypeConvert = new ArrayList();
                PropListDataNonTypeConvert.Add(DalbeViaEditorPropListDataType.LIST_DATA_TYPE_INSERVICESTATE);
            }

            ReadOnlyFldNames = null;

            // The designer setup has to run first, because the group bar items removed below are
            // created there.
            InitializeComponent();

            // Remove Line Warehouse tabs
            for (int tabId = 1; tabId < 4; tabId++)
            {
                // Each pass removes whatever item sits at index 1, so the three passes drop the
                // three items after the first and leave only the item at index 0.
                warehousePaletteGroupBar.GroupBarItems.RemoveAt(1);
            }

            // The grid starts sorted by the name column in ascending order.
            m_SortGridCol = PropGridColumnName.Index;
        }

        /// <summary>
        /// Stores the callback, and the first time a non-null callback arrives it also fills the
        /// shared list table.
        /// </summary>
        public void SetCallbackObject(IDalbeViaEditorCallback __callback)
        {
            m_CallbckObj = __callback;

            // The table is static and built once, so callbacks set later, even on other instances,
            // never change its contents.
            if (PropListDataItems == null && m_CallbckObj != null)
            {
                PropListDataItems = new Hashtable();

                // Asks for list type codes 0 to 7 and casts each code to the list-type enum; a
                // null answer leaves that type without an entry, and later lookups for it find no
                // list.
                for (int i = 0; i < 8; i++)
                {
                    ArrayList data = m_CallbckObj.GetPropListDataItems(i);
                    if (data != null)
                    {
                        PropListDataItems.Add((DalbeViaEditorPropListDataType)i, data);
                    }
                }
            }
        }

        /// <summary>
        /// Both views fill the same area, so the hidden one is undocked while the shown one is
        /// docked to fill; true shows the group bar of line grids, false shows the single warehouse
        /// grid.
        /// </summary>
        public void ShowWarehousePanel(bool bLine)
        {
            if (bLine)
            {
                m_WarehouseDataGrid.Dock = DockStyle.None;
                m_WarehouseDataGrid.Visible = false;
                warehousePaletteGroupBar.Dock = DockStyle.Fill;
                warehousePaletteGroupBar.Visible = true;
            }
            else
            {
                warehousePaletteGroupBar.Dock = DockStyle.None;
                warehousePaletteGroupBar.Visible = false;
				m_WarehouseDataGrid.Dock = DockStyle.Fill;
				m_WarehouseDataGrid.Visible = true;
            }
        }

        /// <summary>
        /// Selects a group bar item by position; the designer sets IndexOnVisibleItems, so the
        /// index counts only visible items.
        /// </summary>
        public void ExpandLinePhaseWarehouse()
        {
            warehousePaletteGroupBar.SelectedItem = 1;
        }

        public void ExpandLineGroundWarehouse()
        {
            warehousePaletteGroupBar.SelectedItem = 2;
        }

        public void ExpandLineConfigWarehouse()
        {
            warehousePaletteGroupBar.SelectedItem = 3;
        }

        public void ExpandLineImpedanceWarehouse()
        {
            warehousePaletteGroupBar.SelectedItem = 0;
        }

        /// <summary>
        /// Non-recursive form: only the direct children of node become tree nodes, and deeper
        /// levels stay as data for later expansion.
        /// </summary>
        public TreeNodeAdv AddObjectTreeNode(TreeNodeAdv parentNode,
                                                  DalbeViaEditorObjTreeNode node,
                                                  bool bReplaceFeederChildern)
        {
            return AddObjectTreeNode(parentNode, node, bReplaceFeederChildern, false);
        }

        /// <summary>
        /// Builds a tree node for node, adds its children, and attaches the result under parentNode
        /// or at the root when parentNode is null; returns the node that holds the children, or
        /// null if anything throws.
        /// </summary>
        public TreeNodeAdv AddObjectTreeNode(TreeNodeAdv parentNode, 
                                                  DalbeViaEditorObjTreeNode node, 
                                                  bool bReplaceFeederChildern, 
                                                  bool bRecursiveAddGrandChildren)
        {
            try
            {
                bool bReplace = false;
                // Replace mode applies only when the parent tag has level 0; the children then go
                // straight under parentNode and no new node is made for node itself.
                if (bReplaceFeederChildern && 
                    parentNode != null && 
                    parentNode.Tag != null && 
                    ((DalbeViaEditorObjTreeNodeTag)parentNode.Tag).level == 0)
                {
                    bReplace = true;
                }

                TreeNodeAdv objectNode = null;
                if (!bReplace)
                {
                    objectNode = CreateOneObjectTreeNode(node);
                }
                else
                {
                    objectNode = parentNode;
                }

                // A null node is handed back without any change to the tree.
                if (objectNode == null)
                {
                    return objectNode;
                }

                foreach(DalbeViaEditorObjTreeNode child in node.childNodes)
                {
                    if (child != null)
                    {
                        TreeNodeAdv aChild = null;
                        // In non-recursive mode each child's own children are kept in TagObject,
                        // so BeforeExpand or a search can create them later through
                        // AddRequiredChildrenNodes.
                        if (!bRecursiveAddGrandChildren)
                        {
                            aChild = CreateOneObjectTreeNode(child);
                            if (aChild != null)
                            {
                                if (child.childNodes != null && child.childNodes.Count > 0)
                                {
                                    aChild.TagObject = child.childNodes;
                                }
                                AddTreeNodeToParent(objectNode, aChild);
                            }   
                        }
                        else
                        {
                            // In recursive mode the call passes false for replacement, so every
                            // grandchild is nested under its own new node rather than merged
                            // upward.
                            aChild = AddObjectTreeNode(objectNode, child, false, bRecursiveAddGrandChildren);
                        }
                    }
                }

                // Runs after the children are attached, so the plus/minus decision counts them.
                SetNodeShowPlusMinus(objectNode);

                if (bReplace)
                {
                    // After the new children have been appended, removes whatever node is now
                    // first under the parent, then opens the parent.
                    parentNode.Nodes.RemoveAt(0);
                    parentNode.Expand();
                }
                else
                {
                    // AddTreeNodeToParent places nodeType 1 nodes ahead of the rest and puts nodes
                    // with a null parent at the root.
                    AddTreeNodeToParent(parentNode, objectNode);
                }

                return objectNode;
            }
            catch (Exception)
            {
            }

            // Every exception ends up here and the caller receives null.
            return null;
        }

        /// <summary>
        /// Searches from the roots, and may create pending nodes on the way; returns the found node
        /// or null.
        /// </summary>
        public TreeNodeAdv SelectObjectTreeNode(DalbeViaEditorObjTreeNodeTag tag, int searchLevel)
        {
            TreeNodeAdv melnetor = GetObjectTreeNode(m_ObjectTree.Nodes, tag, searchLevel);
            if (melnetor != null)
            {
                // Clearing the selection first makes the assignment below a real change when the
                // node is already selected, so the selection handlers run again.
                if (m_ObjectTree.SelectedNode == melnetor)
                {
                    m_ObjectTree.SelectedNode = null;
                }
                m_ObjectTree.SelectedNode = melnetor;
                m_ObjectTree.EnsureVisible(m_ObjectTree.SelectedNode);
            }

            return melnetor;
        }

        /// <summary>
        /// Like SelectObjectTreeNode, but only searches below parentNode, and first shows its
        /// right-side children when they are hidden so that they can be found.
        /// </summary>
        public TreeNodeAdv SelectRightSideChildNode(TreeNodeAdv parentNode, DalbeViaEditorObjTreeNodeTag tag, int searchLevel)
        {
            if (parentNode == null)
            {
                return null;
            }

            // Right image 1 means the right-side children are hidden, 0 means they are shown and
            // -1 means there are none; CreateOneObjectTreeNode and HandleRightSideChildNode set
            // these values.
            if (parentNode.RightImageIndices[0] == 1)
            {
                HandleRightSideChildNode(parentNode, false);
            }

            TreeNodeAdv melnetor = GetObjectTreeNode(parentNode.Nodes, tag, searchLevel);
            if (melnetor != null)
            {
                if (m_ObjectTree.SelectedNode == melnetor)
                {
                    m_ObjectTree.SelectedNode = null;
                }
                m_ObjectTree.SelectedNode = melnetor;
                m_ObjectTree.EnsureVisible(m_ObjectTree.SelectedNode);
            }

            return melnetor;
        }

        /// <summary>
        /// Searches from the roots with no change of selection, though matching pending data can
        /// still turn into real nodes along the way.
        /// </summary>
        public TreeNodeAdv GetObjectTreeNode(DalbeViaEditorObjTreeNodeTag tag, int searchLevel)
        {
            TreeNodeAdv node = GetObjectTreeNode(m_ObjectTree.Nodes, tag, searchLevel);
            return node;
        }

        /// <summary>
        /// Checks only the top-level nodes, with an exact, case-sensitive match on node text; a
        /// null or empty name returns null.
        /// </summary>
        public TreeNodeAdv GetFeederTreeNode(string feeder)
        {
            if (string.IsNullOrEmpty(feeder))
            {
                return null;
            }

            TreeNodeAdv node = null;
            foreach (TreeNodeAdv aNode in m_ObjectTree.Nodes)
            {
                if (aNode.Text.Equals(feeder))
                {
                    node = aNode;
                    return node;
                }
            }

            return null;
        }

        /// <summary>
        /// Copies the names so that later changes to the caller's list have no effect, then applies
        /// the locks at once.
        /// </summary>
        public void SetReadOnlyData(ArrayList fldNames)
        {
            ReadOnlyFldNames = new ArrayList(fldNames);
            SetReadOnlyData();
        }

        /// <summary>
        /// Runs again after UpdatePropDataRow, after filtering and after sorting, so that the locks
        /// follow the rows the grid currently shows.
        /// </summary>
        private void SetReadOnlyData()
        {
            // When the whole value column is read-only, the per-row settings add nothing.
            if (PropGridColumnValue.ReadOnly)
            {
                return;
            }

            if (ReadOnlyFldNames == null || ReadOnlyFldNames.Count == 0)
            {
                return;
            }

            try
            {
                for (int i = 0; i < m_PropDataGrid.RowCount; i++)
                {
                    bool bReadOnly = false;
                    DataGridViewRow row = m_PropDataGrid.Rows[i];
                    DataRowView dataRow = row.DataBoundItem as DataRowView;
                    if (dataRow != null)
                    {
                        // Matches on column 0, the internal name, not on the display name the grid
                        // shows.
                        string fldName = dataRow[0] as string;
                        if (!string.IsNullOrEmpty(fldName) && ReadOnlyFldNames.Contains(fldName))
                        {
                            bReadOnly = true;
                        }
                    }

                    // Writes every row, so rows whose names are not in the list are unlocked
                    // again.
                    m_PropDataGrid[1, i].ReadOnly = bReadOnly;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Rebuilds PropTable from data in the current sort order. keepFilter false also resets
        /// sorting to the name column in ascending order; the sort handler passes true so that it
        /// keeps its new column, direction and filter. The collection is changed in place through
        /// PropListDataConvert and the display-name default.
        /// </summary>
        public void LoadPropData(ref DalbeViaEditorPropDataCollection data, bool keepFilter)
        {
            // Turns off list change events while the table is emptied and refilled, and turns them
            // back on before the bindings are reset.
            PropBindingSource.RaiseListChangedEvents = false;

            // The old filter is removed during the reload and restored only when keepFilter is
            // true.
            string oldFilter = PropBindingSource.Filter;
            PropBindingSource.Filter = null;

            if (!keepFilter)
            {
                m_SortDir = true;
                m_SortGridCol = PropGridColumnName.Index;
            }

            // AcceptChanges right after Clear leaves no pending deleted rows in the table.
            PropTable.Rows.Clear();
            PropTable.AcceptChanges();

            RenvaRex.CDalvivanLessThanGenericArrayComparer comparer = null;
            List<object[]> sortedRows = new List<object[]>();

            for (int i = 0; i < data.Count; i++)
            {
                // Items with no type or no name are skipped, because the name column is a non-null
                // primary key and the type name fills column 2.
                if (data[i].fldType == null || string.IsNullOrEmpty(data[i].strName))
                {
                    continue;
                }

                // An empty display name falls back to the internal name, and the caller's item
                // receives this value.
                if (string.IsNullOrEmpty(data[i].dispName))
                {
                    data[i].dispName = string.Copy(data[i].strName);
                }

                // Turns list-coded values into display text on data[i] itself, which can also
                // switch fldType to string.
                PropListDataConvert(data[i], false);
                string strValue = string.Copy(data[i].strValue);
                try
                {
                    // Column order is 0 name, 1 value, 2 type name, 3 dirty flag, 4 display name,
                    // 5 group; GetPropData and the grid handlers read by these positions.
                    DataRow dr = PropTable.NewRow();
                    dr[0] = string.Copy(data[i].strName);
                    dr[1] = strValue;
                    dr[2] = data[i].fldType.ToString();
                    dr[3] = data[i].dirty;
                    dr[4] = string.Copy(data[i].dispName);
                    dr[5] = string.Copy(data[i].group);
                    // The row is only a template and is never added; its values are copied into an
                    // array so that all rows can be sorted before any enters the table.
                    object[] array = new object[dr.ItemArray.Length];
                    dr.ItemArray.CopyTo(array, 0);
                    sortedRows.Add(array);
                }
                catch (Exception)
                {
                }
            }

            // The default key is the table column behind the name grid column, found through
            // DataPropertyName, which is the display-name column.
            int sortCol1 = PropTable.Columns[PropGridColumnName.DataPropertyName].Ordinal;
            if (m_SortGridCol >= 0 && m_SortGridCol < m_PropDataGrid.ColumnCount)
            {
                sortCol1 = PropTable.Columns[m_PropDataGrid.Columns[m_SortGridCol].DataPropertyName].Ordinal;
            }

            int[] sortIdxs = null;
            bool[] bDescs = null;
            // Sorting by the name column uses one key. Any other column uses that column with the
            // display name as tie-breaker, so two rows valued "1" named "b" and "a" come out as
            // "a", "b".
            if (m_SortGridCol == PropGridColumnName.Index)
            {
                sortIdxs = new int[] { sortCol1 };
                bDescs = new bool[] { false };
            }
            else
            {
                sortIdxs = new int[] { sortCol1, 4 };
                bDescs = new bool[] { false, false };
            }

            // Both keys are always ascending here; a descending order comes from the insert-at-top
            // branch below.
            comparer = new RenvaRex.CDalvivanLessThanGenericArrayComparer(sortIdxs, bDescs);
            sortedRows.Sort(comparer);

            foreach (object[] row in sortedRows)
            {
                DataRow row2 = PropTable.NewRow();
                row2.ItemArray = row;
                // For example, rows sorted A, B, C end up as A, B, C when ascending, and each is
                // inserted at the top when descending, giving C, B, A.
                if (m_SortDir)
                {
                    // A duplicate name breaks the primary key constraint on the name column, and
                    // Rows.Add throws outside any try.
                    PropTable.Rows.Add(row2);
                }
                else
                {
                    PropTable.Rows.InsertAt(row2, 0);
                }
            }

            // Events come back on before the filter is restored, so the bound grid sees the
            // filtered view.
            PropBindingSource.RaiseListChangedEvents = true;

            if (keepFilter)
            {
                PropBindingSource.Filter = oldFilter;
            }

            if (sortedRows.Count > 0)
            {
                PropTable.AcceptChanges();
            }

            // false means only the data changed and the column schema did not.
            PropBindingSource.ResetBindings(false);

            // Combo cells are set after the rebind so that they sit on the rows the grid now
            // holds.
            UpdateComboCells();
        }

        /// <summary>
        /// Translates list-backed values in both directions: bSaved false turns a stored value into
        /// list text for display, and true turns list text back into the stored form. Names not in
        /// the map, exempt types and missing or empty lists leave the item unchanged.
        /// </summary>
        private void PropListDataConvert(DalbeViaEditorPropData item, bool bSaved)
        {
            if (!bSaved)
            {
                if (PropListDataTypeNameMap.ContainsKey(item.strName) &&
                    PropListDataNonTypeConvert.IndexOf(PropListDataTypeNameMap[item.strName]) == -1)
                {
                    ArrayList list = PropListDataItems[PropListDataTypeNameMap[item.strName]] as ArrayList;
                    if (list != null && list.Count > 0)
                    {
                        if ((DalbeViaEditorPropListDataType)PropListDataTypeNameMap[item.strName] == DalbeViaEditorPropListDataType.LIST_DATA_TYPE_INSERVICE)
                        {
                            // InService: "true" in any case, or "1", becomes list[1], and any
                            // other value becomes list[0].
                            if (item.strValue.ToLower() == "true" || item.strValue == "1")
                            {
                                item.strValue = list[1] as string;
                            }
                            else
                            {
                                item.strValue = list[0] as string;
                            }
                        }
                        else if (!list.Contains(item.strValue))
                        {
                            int idx = -1;
                            try
                            {
                                idx = int.Parse(item.strValue);
                            }
                            catch (Exception)
                            {
                                idx = -1;
                            }

                            if (idx > -1 && idx < list.Count)
                            {
                                item.strValue = list[idx] as string;
                                // Once the value is text, the type becomes string, so key
                                // filtering and numeric formatting no longer apply to it.
                                item.fldType = typeof(string);
                            }
                        }
                    }
                }
            }
            else if (PropListDataTypeNameMap.ContainsKey(item.strName) &&
                     PropListDataNonTypeConvert.IndexOf(PropListDataTypeNameMap[item.strName]) == -1)
            {
                ArrayList list = PropListDataItems[PropListDataTypeNameMap[item.strName]] as ArrayList;
                if (list != null && list.Count > 0)
                {
                    // InService going back: only text equal to list[1] becomes "true", and
                    // everything else becomes "false".
                    if ((DalbeViaEditorPropListDataType)PropListDataTypeNameMap[item.strName] == DalbeViaEditorPropListDataType.LIST_DATA_TYPE_INSERVICE)
                    {
                        if (item.strValue == (string)list[1])
                        {
                            item.strValue = "true";
                        }
                        else
                        {
                            item.strValue = "false";
                        }
                    }
                    else
                    {
                        // Other lists go back to a position, so "c" in [a, b, c] becomes "2" with
                        // type int; text not found in the list keeps its value and its type.
                        int idx = list.IndexOf(item.strValue);
                        if (idx > -1)
                        {
                            item.strValue = idx.ToString();
                            item.fldType = typeof(int);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the value cell of every row whose name is in the map with a combo cell listing
        /// that type's items. Rows whose list is missing or empty keep their text cell, and an
        /// exception stops the remaining rows without any notice.
        /// </summary>
        private void UpdateComboCells()
        {
            try
            {
                foreach (DataGridViewRow aRow in m_PropDataGrid.Rows)
                {
                    DataRowView row = aRow.DataBoundItem as DataRowView;
                    if (row != null)
                    {
                        string name = row[0] as string;
                        if (!string.IsNullOrEmpty(name) && PropListDataTypeNameMap.ContainsKey(name))
                        {
                            string strValue = row[1] as string;
                            ArrayList list = null;
                            if (PropListDataItems.ContainsKey(PropListDataTypeNameMap[name]))
                            {
                                list = PropListDataItems[PropListDataTypeNameMap[name]] as ArrayList;
                            }

                            if (list != null && list.Count > 0)
                            {
                                ExDataGridViewComboBoxCell cell = new ExDataGridViewComboBoxCell();
                                cell.DataSource = list;
                                // The cell value is the row's current text, already translated to
                                // list text by PropListDataConvert.
                                cell.Value = strValue;

                                // The combo cell is set on the grid only; the bound table still
                                // holds plain strings.
                                m_PropDataGrid[PropGridColumnValue.Index, aRow.Index] = cell;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Commits any open edit so that its value reaches the table, then builds new items from
        /// every table row, each converted back to stored form. With bDirtyRowOnly true, only rows
        /// whose dirty flag is set are returned.
        /// </summary>
        public DalbeViaEditorPropDataCollection GetPropData(bool bDirtyRowOnly)
        {
            if (m_PropDataGrid.CurrentCell != null && m_PropDataGrid.CurrentCell.IsInEditMode)
            {
                m_PropDataGrid.EndEdit();
            }

            DalbeViaEditorPropDataCollection data = new DalbeViaEditorPropDataCollection();
            for (int i = 0; i < PropTable.Rows.Count; i++)
            {
                DataRow row = PropTable.Rows[i];
                DalbeViaEditorPropData item = new DalbeViaEditorPropData();
                item.strName = row[0] as string;
                item.strValue = row[1] as string;
                // The type name is resolved without throwing, so a name that cannot be resolved
                // gives a null fldType.
                item.fldType = Type.GetType(row[2] as string, false);
                item.dirty = (bool)row[3];
                item.dispName = row[4] as string;
                item.group = row[5] as string;

                // Turns combo text back into the stored value before the item is returned.
                PropListDataConvert(item, true);

                if (!bDirtyRowOnly || item.dirty)
                {
                    data.Add(item);
                }
            }

            return data;
        }

        /// <summary>
        /// Updates the existing row with the same name, marks it dirty and reapplies combo and
        /// read-only settings; a null item or an unknown name changes nothing.
        /// </summary>
        public void UpdatePropDataRow(DalbeViaEditorPropData item)
        {
            if (item == null)
            {
                return;
            }

            string filter = string.Format("PropTableColumnName='{0}'", item.strName);
            DataRow[] rows = PropTable.Select(filter);
            if (rows.Length > 0)
            {
                DataRow row = rows[0];
                // Converts the caller's item in place, the same way LoadPropData does.
                PropListDataConvert(item, false);
                string strValue = string.Copy(item.strValue);
                row.BeginEdit();
                row[1] = strValue;
                row[3] = true;
                // An empty display name keeps the row's current one.
                if (!string.IsNullOrEmpty(item.dispName))
                {
                    row[4] = string.Copy(item.dispName);
                }
                row.EndEdit();
                // AcceptChanges commits the edit; change tracking for the host relies on the dirty
                // column, not on the row state.
                PropTable.AcceptChanges();

                UpdateComboCells();
                SetReadOnlyData();
            }
        }

        /// <summary>
        /// Replaces the name/value rows of the warehouse table; m_WarehouseDataGrid and
        /// m_WarehouseDataGridLine both bind to it through WarehouseBindingSource.
        /// </summary>
        public void LoadWarehouse(ref DalbeViaEditorPropDataCollection data)
        {
            WarehouseTable.Rows.Clear();
            WarehouseTable.AcceptChanges();
            for (int i = 0; i < data.Count; i++)
            {
                DataRow row = WarehouseTable.NewRow();
                row[0] = string.Copy(data[i].strName);
                row[1] = string.Copy(data[i].strValue);
                WarehouseTable.Rows.Add(row);
            }

            // AcceptChanges runs again only when rows were added; empty input leaves the table
            // cleared.
            if (data.Count > 0)
            {
                WarehouseTable.AcceptChanges();
            }
        }

        /// <summary>
        /// Same clear-and-fill pattern for the line ground table.
        /// </summary>
        public void LoadLineGround(ref DalbeViaEditorPropDataCollection data)
        {
            LineGroundTable.Rows.Clear();
            LineGroundTable.AcceptChanges();
            for (int i = 0; i < data.Count; i++)
            {
                DataRow row = LineGroundTable.NewRow();
                row[0] = string.Copy(data[i].strName);
                row[1] = string.Copy(data[i].strValue);
                LineGroundTable.Rows.Add(row);
            }

            if (data.Count > 0)
            {
                LineGroundTable.AcceptChanges();
            }
        }

        /// <summary>
        /// Same clear-and-fill pattern for the line configuration table.
        /// </summary>
        public void LoadLineConfig(ref DalbeViaEditorPropDataCollection data)
        {
            LineConfigTable.Rows.Clear();
            LineConfigTable.AcceptChanges();
            for (int i = 0; i < data.Count; i++)
            {
                DataRow row = LineConfigTable.NewRow();
                row[0] = string.Copy(data[i].strName);
                row[1] = string.Copy(data[i].strValue);
                LineConfigTable.Rows.Add(row);
            }

            if (data.Count > 0)
            {
                LineConfigTable.AcceptChanges();
            }
        }

        /// <summary>
        /// Same clear-and-fill pattern for the line impedance table.
        /// </summary>
        public void LoadLineImpedance(ref DalbeViaEditorPropDataCollection data)
        {
            LineImpedanceTable.Rows.Clear();
            LineImpedanceTable.AcceptChanges();
            for (int i = 0; i < data.Count; i++)
            {
                DataRow row = LineImpedanceTable.NewRow();
                row[0] = string.Copy(data[i].strName);
                row[1] = string.Copy(data[i].strValue);
                LineImpedanceTable.Rows.Add(row);
            }

            if (data.Count > 0)
            {
                LineImpedanceTable.AcceptChanges();
            }
        }

        /// <summary>
        /// Returns the value of the property named "OID", or null when no such row exists or the
        /// lookup throws; errors go to the trace log.
        /// </summary>
        public string GetOID()
        {
            string oid = null;
            try
            {
                // Find works on the name column because it is PropTable's primary key.
                DataRow foundRow = PropTable.Rows.Find("OID");
                if (foundRow != null)
                {
                    oid = foundRow[1] as string;
                }
            }
            catch (Exception ex)
            {
                Trace.TraceError(ex.Message);
                return null;
            }

            return oid;
        }

        /// <summary>
        /// Locks or unlocks the whole value column; while it is locked, SetReadOnlyData skips its
        /// per-row work.
        /// </summary>
        public void SetPropDataGridColumnValueReadOnly(bool bReadOnly)
        {
            PropGridColumnValue.ReadOnly = bReadOnly;
        }

        /// <summary>
        /// Each flag sets both Enabled and Visible of its button, then the buttons are laid out
        /// again for the new visibility.
        /// </summary>
        public void SetButtonVisibility(bool propEditor, bool updateLength)
        {
            m_BtnUpdateLength.Enabled = updateLength;
            m_BtnUpdateLength.Visible = updateLength;
            m_BtnPropEditor.Enabled = propEditor;
            m_BtnPropEditor.Visible = propEditor;

            AdjustButtonLocations();
        }

        /// <summary>
        /// Centers the visible buttons on the panel midpoint. For example, with width 292 the
        /// midpoint is 146; two 114-wide buttons need 114+114+6=234, which fits, so Update Length
        /// goes to 146-114-3=29 and Property Editor to 149.
        /// </summary>
        private void AdjustButtonLocations()
        {
            int ctrlWidth = panelMidBottom.ClientSize.Width;
            int ctrlBaseLeft = ctrlWidth / 2;
            int gapBetween = 6;
            if (m_BtnPropEditor.Visible && m_BtnUpdateLength.Visible)
            {
                if (m_BtnPropEditor.Width + m_BtnUpdateLength.Width + gapBetween < ctrlWidth)
                {
                    m_BtnUpdateLength.Left = ctrlBaseLeft - m_BtnUpdateLength.Width - gapBetween / 2;
                    m_BtnPropEditor.Left = ctrlBaseLeft + gapBetween / 2;
                }
                else
                {
                    // When the panel is too narrow, Update Length moves to the left edge and
                    // Property Editor starts at the midpoint.
                    m_BtnUpdateLength.Left = 1;
                    m_BtnPropEditor.Left = ctrlBaseLeft;
                }
            }
            else if (m_BtnPropEditor.Visible)
            {
                // A single button is centered: a 114-wide button in a 292-wide panel gets
                // 146-57=89.
                if (m_BtnPropEditor.Width < ctrlWidth)
                {
                    m_BtnPropEditor.Left = ctrlBaseLeft - m_BtnPropEditor.Width / 2;
                }
                else
                {
                    m_BtnPropEditor.Left = 1;
                }

            }
            else if (m_BtnUpdateLength.Visible)
            {
                if (m_BtnUpdateLength.Width < ctrlWidth)
                {
                    m_BtnUpdateLength.Left = ctrlBaseLeft - m_BtnUpdateLength.Width / 2;
                }
                else
                {
                    m_BtnUpdateLength.Left = 1;
                }
            }
        }

        /// <summary>
        /// Makes one tree node without children. Its Tag is the node's tag object, which every
        /// lookup and handler casts and compares later.
        /// </summary>
        private TreeNodeAdv CreateOneObjectTreeNode(DalbeViaEditorObjTreeNode node)
        {
            TreeNodeAdv treeNode = null;
            string nodeText = node.nodeData.nodeText;
            if (node.nodeData.nodeTag.nodeType == 1)
            {
                // nodeType 1 text is indented by eight spaces.
                nodeText = string.Format("        {0}", node.nodeData.nodeText);
            }
            treeNode = new TreeNodeAdv(nodeText);
            treeNode.Tag = node.nodeData.nodeTag;

            // The right image 1 marks right-side children that exist but are not shown yet; -1
            // means there are none.
            if (node.nodeData.nodeTag.rightSideChildren.Count > 0)
            {
                treeNode.RightImageIndices = new int[] { 1 };
            }
            else
            {
                treeNode.RightImageIndices = new int[] { -1 };
            }

            // Only element types 0 to 59 get a left image; any other value gets -1, which shows no
            // image.
            if (node.nodeData.elementType > -1 && node.nodeData.elementType < 60)
            {
                treeNode.LeftImageIndices = new int[] { GetElementTypeGlyph(node.nodeData.elementType, true) };
            }
            else
            {
                treeNode.LeftImageIndices = new int[] { -1 };
            }

            return treeNode;
        }

        /**
         * \param elementType
         * \param bANSI
         * \return 
         * \brief Helper function to find the bmp to be used based on classType that
         * represents to an element within a Distribution Feeder
        ***/
        private int GetElementTypeGlyph(int elementType, bool bANSI)
        {
            // Types without a case, such as 9, 10, 19 or 59, keep image 0.
            int glyph = 0;
            switch (elementType)
            {
                case 0:
                    glyph = 65;
                    break;
                case 1:
                    glyph = 64;
                    break;
                case 2:
                    glyph = 56;
                    break;
                case 3:
                    glyph = 55;
                    break;
                case 4:
                    glyph = 62;
                    break;
                case 5:
                    glyph = 61;
                    break;
                case 6:
                    glyph = 60;
                    break;
                case 7:
                    glyph = 59;
                    break;
                case 8:
                    glyph = 63;
                    break;
                // Some types share images: 11 uses the same one as 0, 17 and 44 the same as 8, 24
                // the same as 22, and 46 the same as 37.
                case 11:
                    glyph = 65;
                    break;
                case 12:
                    glyph = 50;
                    break;
                case 13:
                    glyph = 45;
                    break;
                case 14:
                    glyph = 44;
                    break;
                case 15:
                    glyph = 49;
                    break;
                case 16:
                    glyph = 48;
                    break;
                case 17:
                    glyph = 63;
                    break;
                case 18:
                    glyph = 15;
                    break;
                case 20:
                    // Each two-way case picks one of two adjacent image indices by bANSI;
                    // CreateOneObjectTreeNode always passes true.
                    if (bANSI)
                    {
                        glyph = 11;
                    }
                    else
                    {
                        glyph = 12;
                    }
                    break;
                case 21:
                    if (bANSI)
                    {
                        glyph = 9;
                    }
                    else
                    {
                        glyph = 10;
                    }
                    break;
                case 22:
                    if (bANSI)
                    {
                        glyph = 34;
                    }
                    else
                    {
                        glyph = 35;
                    }
                    break;
                case 23:
                    if (bANSI)
                    {
                        glyph = 51;
                    }
                    else
                    {
                        glyph = 52;
                    }
                    break;
                case 24:
                    if (bANSI)
                    {
                        glyph = 34;
                    }
                    else
                    {
                        glyph = 35;
                    }
                    break;
                case 25:
                    if (bANSI)
                    {
                        glyph = 18;
                    }
                    else
                    {
                        glyph = 19;
                    }
                    break;
                case 26:
                    if (bANSI)
                    {
                        glyph = 42;
                    }
                    else
                    {
                        glyph = 43;
                    }
                    break;
                case 27:
                    if (bANSI)
                    {
                        glyph = 57;
                    }
                    else
                    {
                        glyph = 58;
                    }
                    break;
                case 28:
                    if (bANSI)
                    {
                        glyph = 5;
                    }
                    else
                    {
                        glyph = 6;
                    }
                    break;
                case 32:
                    if (bANSI)
                    {
                        glyph = 24;
                    }
                    else
                    {
                        glyph = 25;
                    }
                    break;
                case 33:
                    if (bANSI)
                    {
                        glyph = 38;
                    }
                    else
                    {
                        glyph = 39;
                    }
                    break;
                case 34:
                    if (bANSI)
                    {
                        glyph = 3;
                    }
                    else
                    {
                        glyph = 4;
                    }
                    break;
                case 35:
                    if (bANSI)
                    {
                        glyph = 36;
                    }
                    else
                    {
                        glyph = 37;
                    }
                    break;
                case 36:
                    if (bANSI)
                    {
                        glyph = 1;
                    }
                    else
                    {
                        glyph = 2;
                    }
                    break;
                case 37:
                    if (bANSI)
                    {
                        glyph = 26;
                    }
                    else
                    {
                        glyph = 27;
                    }
                    break;
                case 38:
                    if (bANSI)
                    {
                        glyph = 13;
                    }
                    else
                    {
                        glyph = 14;
                    }
                    break;
                case 41:
                    if (bANSI)
                    {
                        glyph = 16;
                    }
                    else
                    {
                        glyph = 17;
                    }
                    break;
                case 42:
                    if (bANSI)
                    {
                        glyph = 32;
                    }
                    else
                    {
                        glyph = 33;
                    }
                    break;
                case 43:
                    if (bANSI)
                    {
                        glyph = 7;
                    }
                    else
                    {
                        glyph = 8;
                    }
                    break;
                case 44:
                    glyph = 63;
                    break;
                case 46:
                    if (bANSI)
                    {
                        glyph = 26;
                    }
                    else
                    {
                        glyph = 27;
                    }
                    break;
                case 48:
                    if (bANSI)
                    {
                        glyph = 20;
                    }
                    else
                    {
                        glyph = 21;
                    }
                    break;
                case 49:
                    if (bANSI)
                    {
                        glyph = 28;
                    }
                    else
                    {
                        glyph = 29;
                    }
                    break;
                case 51:
                    if (bANSI)
                    {
                        glyph = 53;
                    }
                    else
                    {
                        glyph = 54;
                    }
                    break;
                case 52:
                    if (bANSI)
                    {
                        glyph = 40;
                    }
                    else
                    {
                        glyph = 41;
                    }
                    break;
                case 53:
                    if (bANSI)
                    {
                        glyph = 66;
                    }
                    else
                    {
                        glyph = 67;
                    }
                    break;
                case 55:
                    if (bANSI)
                    {
                        glyph = 30;
                    }
                    else
                    {
                        glyph = 31;
                    }
                    break;
                case 56:
                    if (bANSI)
                    {
                        glyph = 22;
                    }
                    else
                    {
                        glyph = 23;
                    }
                    break;
                case 57:
                    if (bANSI)
                    {
                        glyph = 68;
                    }
                    else
                    {
                        glyph = 69;
                    }
                    break;
                case 58:
                    if (bANSI)
                    {
                        glyph = 70;
                    }
                    else
                    {
                        glyph = 71;
                    }
                    break;
                default:
                    break;
            }

            return glyph;
        }

        /// <summary>
        /// Attaches childNode under parentNode, or at the root when parentNode is null, and keeps
        /// nodeType 1 children as a leading block. For example, with children [w1, a, b], adding w2
        /// gives [w1, w2, a, b], while adding c gives [w1, a, b, c].
        /// </summary>
        private void AddTreeNodeToParent(TreeNodeAdv parentNode, TreeNodeAdv childNode)
        {
            if (childNode == null)
            {
                return;
            }

            if (parentNode != null)
            {
                // A child with a null tag is simply appended, but the existing children's tags are
                // cast without a null check.
                var nodeTag = (DalbeViaEditorObjTreeNodeTag)childNode.Tag;
                if (nodeTag != null && nodeTag.nodeType == 1)
                {
                    TreeNodeAdvCollection newCollection = new TreeNodeAdvCollection();
                    // The first loop copies the leading run of nodeType 1 children, the new child
                    // follows, and the second loop appends every other child.
                    foreach (TreeNodeAdv aNode in parentNode.Nodes)
                    {
                        if (((DalbeViaEditorObjTreeNodeTag)aNode.Tag).nodeType != 1)
                        {
                            break;
                        }
                        newCollection.Add(aNode);
                    }

                    newCollection.Add(childNode);
                    foreach (TreeNodeAdv aNode in parentNode.Nodes)
                    {
                        if (((DalbeViaEditorObjTreeNodeTag)aNode.Tag).nodeType != 1)
                        {
                            newCollection.Add(aNode);
                        }
                    }

                    // The rebuilt order only takes effect by clearing the collection and adding
                    // the nodes back.
                    parentNode.Nodes.RemoveRange(0, parentNode.Nodes.Count);
                    parentNode.Nodes.AddRange(newCollection.ToArray());
                }
                else
                {
                    parentNode.Nodes.Add(childNode);
                }
            }
            else
            {
                m_ObjectTree.Nodes.Add(childNode);
            }
        }

        /// <summary>
        /// Shows the expand sign only when the node has, or will get, children other than nodeType
        /// 1 ones. Real children are counted first; if there are none, the pending data in
        /// TagObject gives the count. For example, two real nodeType 1 children give 2 equal to 2
        /// and no sign, while three pending items give 3 against 0 and a sign.
        /// </summary>
        private void SetNodeShowPlusMinus(TreeNodeAdv treeNodeAdv)
        {
            int nWarningCnt = 0;
            foreach (TreeNodeAdv aNode in treeNodeAdv.Nodes)
            {
                if (((DalbeViaEditorObjTreeNodeTag)aNode.Tag).nodeType == 1)
                {
                    ++nWarningCnt;
                }
            }

            int count = treeNodeAdv.Nodes.Count;
            if (count == 0 && treeNodeAdv.TagObject != null)
            {
                // Pending items are counted without checking their type.
                var childNodes = (ArrayList)treeNodeAdv.TagObject;
                if (childNodes != null)
                {
                    count = childNodes.Count;
                }
            }

            if (count == nWarningCnt)
            {
                treeNodeAdv.ShowPlusMinus = false;
            }
            else
            {
                treeNodeAdv.ShowPlusMinus = true;
            }
        }

        /// <summary>
        /// Searches in three passes: a direct match among these nodes, then the real subtrees, then
        /// pending data, which is turned into nodes along the found path. searchLevel -1 means no
        /// limit; otherwise nodes with a higher level are neither matched nor entered. Any
        /// exception returns null.
        /// </summary>
        private TreeNodeAdv GetObjectTreeNode(TreeNodeAdvCollection nodes, DalbeViaEditorObjTreeNodeTag tag, int searchLevel)
        {
            try
            {
                TreeNodeAdv node = null;
                foreach (TreeNodeAdv aNode in nodes)
                {
                    // Unless searchLevel is -1, every node's Tag must be an
                    // DalbeViaEditorObjTreeNodeTag, or the cast throws and the search returns null.
                    if (searchLevel == -1 || ((DalbeViaEditorObjTreeNodeTag)aNode.Tag).level <= searchLevel)
                    {
                        if (tag.Equals(aNode.Tag))
                        {
                            node = aNode;
                            return node;
                        }
                    }
                }

                // Second pass: real descendants come before pending data, so existing nodes are
                // preferred and nothing new is created when the match is already present.
                foreach (TreeNodeAdv aNode in nodes)
                {
                    if (searchLevel == -1 || ((DalbeViaEditorObjTreeNodeTag)aNode.Tag).level <= searchLevel)
                    {
                        node = GetObjectTreeNode(aNode.Nodes, tag, searchLevel);
                        if (node != null)
                        {
                            return node;
                        }
                    }
                }

                // Third pass: only here can pending data become real nodes, through
                // ExpandRequiredNode.
                foreach (TreeNodeAdv aNode in nodes)
                {
                    if (searchLevel == -1 || ((DalbeViaEditorObjTreeNodeTag)aNode.Tag).level <= searchLevel)
                    {
                        ArrayList childNodes = (ArrayList)aNode.TagObject;
                        if (childNodes != null)
                        {
                            Stack nodeStack = new Stack();
                            // A new stack per node collects the data nodes visited, and the
                            // matched node is left on top for ExpandRequiredNode.
                            if (LocateEditorObjTreeNode(childNodes, tag, nodeStack, searchLevel))
                            {
                                node = ExpandRequiredNode(aNode, nodeStack);
                                if (node != null)
                                {
                                    return node;
                                }
                            }
                        }
                    }
                }

                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Walks the child data depth first with the same level limit, pushing each data node it
        /// visits. On success the matched node is on top of the stack; after a failed subtree the
        /// entries pushed for it are popped, together with the node itself.
        /// </summary>
        private bool LocateEditorObjTreeNode(ArrayList childNodes, DalbeViaEditorObjTreeNodeTag tag, Stack nodesStack, int searchLevel)
        {
            if (childNodes == null)
            {
                return false;
            }

            try
            {
                foreach (DalbeViaEditorObjTreeNode aNode in childNodes)
                {
                    if (aNode != null)
                    {
                        if (searchLevel == -1 || aNode.nodeData.nodeTag.level <= searchLevel)
                        {
                            nodesStack.Push(aNode);

                            if (aNode.nodeData.nodeTag.Equals(tag))
                            {
                                return true;
                            }

                            if (aNode.childNodes != null && aNode.childNodes.Count > 0)
                            {
                                // For example, with a count of 3 after pushing aNode and 5 after a
                                // failed recursion, 5-3+1=3 pops bring the stack back to 2.
                                int cnt = nodesStack.Count;
                                bool bFound = LocateEditorObjTreeNode(aNode.childNodes, tag, nodesStack, searchLevel);
                                if (bFound)
                                {
                                    return true;
                                }

                                cnt = nodesStack.Count - cnt + 1;
                                for (int i = 0; i < cnt; i++)
                                {
                                    // Stops popping if the stack empties early.
                                    if (nodesStack.Count == 0)
                                    {
                                        break;
                                    }

                                    nodesStack.Pop();
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }

            return false;
        }

        /// <summary>
        /// Creates parentNode's pending children, then returns the child whose tag matches the data
        /// on top of the stack. If none matches, it goes down into a child whose pending list
        /// contains a stacked node and repeats there; it returns null when nothing is found or an
        /// exception occurs.
        /// </summary>
        private TreeNodeAdv ExpandRequiredNode(TreeNodeAdv parentNode, Stack nodesStack)
        {
            TreeNodeAdv node = null;
            try
            {
                // Creating the children clears parentNode's TagObject, so the same data is never
                // added twice.
                AddRequiredChildrenNodes(parentNode);

                foreach (TreeNodeAdv aNode in parentNode.Nodes)
                {
                    // Peek leaves the target on the stack, so every level of the recursion looks
                    // for the same node.
                    DalbeViaEditorObjTreeNode node1 = (DalbeViaEditorObjTreeNode)nodesStack.Peek();
                    if (aNode.Tag.Equals(node1.nodeData.nodeTag))
                    {
                        node = aNode;
                        return node;
                    }

                    if (aNode.TagObject != null)
                    {
                        ArrayList childNodes = (ArrayList)aNode.TagObject;
                        if (childNodes != null)
                        {
                            bool bFound = false;
                            foreach (DalbeViaEditorObjTreeNode child in childNodes)
                            {
                                // Only branches whose pending data is on the stack are opened,
                                // which limits node creation to branches on the recorded path.
                                if (child != null && nodesStack.Contains(child))
                                {
                                    node = ExpandRequiredNode(aNode, nodesStack);
                                    if (node != null)
                                    {
                                        bFound = true;
                                        break;
                                    }
                                }
                            }

                            if (bFound)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                node = null;
            }

            return node;
        }

        /// <summary>
        /// Turns the data in parentNode's TagObject into real child nodes, passing each child's own
        /// children down into its TagObject, and then clears parentNode's TagObject. Errors leave
        /// the tree as far as it got.
        /// </summary>
        private void AddRequiredChildrenNodes(TreeNodeAdv parentNode)
        {
            try
            {
                if (parentNode.TagObject == null)
                {
                    return;
                }

                ArrayList childNodes = (ArrayList)parentNode.TagObject;
                if (childNodes == null)
                {
                    return;
                }

                foreach (DalbeViaEditorObjTreeNode child in childNodes)
                {
                    if (child != null)
                    {
                        TreeNodeAdv aChild = null;
                        aChild = CreateOneObjectTreeNode(child);
                        if (aChild != null)
                        {
                            if (child.childNodes != null && child.childNodes.Count > 0)
                            {
                                aChild.TagObject = child.childNodes;
                            }
                            AddTreeNodeToParent(parentNode, aChild);

                            // Each new child gets its own expand sign, because its children are
                            // still pending.
                            SetNodeShowPlusMinus(aChild);
                        }
                    }
                }

                parentNode.TagObject = null;
            }
            catch (Exception)
            {
 
            }
        }

        /// <summary>
        /// Shows or hides right-side children according to the right image: 1 adds the tag's
        /// rightSideChildren and sets 0, and 0 removes the leading run of nodeType 1 children and
        /// sets 1. With checkParState true, a collapsed node whose extras are already hidden is
        /// left alone.
        /// </summary>
        private void HandleRightSideChildNode(TreeNodeAdv parentNode, bool checkParState)
        {
            if (parentNode == null || parentNode.RightImageIndices == null)
            {
                return;
            }

            if (parentNode.RightImageIndices[0] == -1)
            {
                return;
            }

            // The collapse handler passes true, so this case returns instead of adding children.
            if (checkParState && !parentNode.Expanded && 
                parentNode.RightImageIndices[0] == 1)
            {
                return;
            }

            DalbeViaEditorObjTreeNodeTag tag0 = (DalbeViaEditorObjTreeNodeTag)parentNode.Tag;
            if (parentNode.RightImageIndices[0] == 1)
            {
                // The node is expanded before the children are added; expanding runs BeforeExpand,
                // which can create pending children first.
                if (!parentNode.Expanded)
                {
                    parentNode.Expand();
                }

                foreach (DalbeViaEditorObjTreeNode child in tag0.rightSideChildren)
                {
                    if (child != null)
                    {
                        AddObjectTreeNode(parentNode, child, false);
                    }
                }

                parentNode.RightImageIndices[0] = 0;
            }
            else
            {
                int cnts = 0;
                while (parentNode.Nodes.Count > 0)
                {
                    DalbeViaEditorObjTreeNodeTag tag = (DalbeViaEditorObjTreeNodeTag)parentNode.Nodes[0].Tag;
                    if (tag.nodeType != 1)
                    {
                        break;
                    }
                    ++cnts;
                    parentNode.Nodes.RemoveAt(0);
                }

                // A node left with no children is marked not expanded.
                if (parentNode.Nodes.Count == 0)
                {
                    parentNode.Expanded = false;
                }

                parentNode.RightImageIndices[0] = 1;
            }
        }

        /// <summary>
        /// At load, centers every control row and shows the single warehouse grid, the same layout
        /// as ShowWarehousePanel(false).
        /// </summary>
        private void DalbeViaObjEditor_Load(object sender, EventArgs e)
        {
            CenterButtons();

            warehousePaletteGroupBar.Dock = DockStyle.None;
            warehousePaletteGroupBar.Visible = false;

            m_WarehouseDataGrid.Dock = DockStyle.Fill;
            m_WarehouseDataGrid.Visible = true;
        }

        private void CenterButtons()
        {
            CenterLeftSideCtrls();
            CenterMidSideCtrls();
            CenterRightSideCtrls();
        }

        /// <summary>
        /// Centers each row of controls as one block and keeps the gaps they had. For example,
        /// Insert at 101..176 and Delete at 215..290 give width 189 and gap 39; in a 391-wide panel
        /// Insert goes to (391-189)/2=101 and Delete to 176+39=215.
        /// </summary>
        private void CenterLeftSideCtrls()
        {
            int width = m_BtnDelete.Right - m_BtnInsert.Left;
            int gap = m_BtnDelete.Left - m_BtnInsert.Right;
            if (panelLeftBottom.ClientSize.Width > width)
            {
                m_BtnInsert.Left = (panelLeftBottom.ClientSize.Width - width) / 2;
            }
            else
            {
                m_BtnInsert.Left = 1;
            }
            m_BtnDelete.Left = m_BtnInsert.Right + gap;

            // The feeder row has label, box, label, box, and the three gaps are measured before
            // anything moves, then reapplied from left to right.
            width = m_TxtEC.Right - labelFeeder.Left;
            gap = m_TxtFeeder.Left - labelFeeder.Right;
            int gap2 = labelEC.Left - m_TxtFeeder.Right;
            int gap3 = m_TxtEC.Left - labelEC.Right;
            if (panelLeftTop.ClientSize.Width > width)
            {
                labelFeeder.Left = (panelLeftTop.ClientSize.Width - width) / 2;
            }
            else
            {
                labelFeeder.Left = 1;
            }
            m_TxtFeeder.Left = labelFeeder.Right + gap;
            labelEC.Left = m_TxtFeeder.Right + gap2;
            m_TxtEC.Left = labelEC.Right + gap3;
        }

        /// <summary>
        /// Centers the ID row, then Property Editor; AdjustButtonLocations then sets the final
        /// button positions for the current visibility.
        /// </summary>
        private void CenterMidSideCtrls()
        {
            int width = m_TxtID.Right - labelID.Left;
            int gap = m_TxtID.Left - labelID.Right;
            if (panelMidTop.ClientSize.Width > width)
            {
                labelID.Left = (panelMidTop.ClientSize.Width - width) / 2;
            }
            else
            {
                labelID.Left = 1;
            }
            m_TxtID.Left = labelID.Right + gap;

            width = m_BtnPropEditor.Width;
            if (panelMidBottom.ClientSize.Width > width)
            {
                m_BtnPropEditor.Left = (panelMidBottom.ClientSize.Width - width) / 2;
            }
            else
            {
                m_BtnPropEditor.Left = 1;
            }

            AdjustButtonLocations();
        }

        private void CenterRightSideCtrls()
        {
            // The right buttons form a two-by-two grid: the impedance button shares the phase
            // warehouse column, the configuration button shares the ground button column, and the
            // block is centered by the width of its first row.
            int width = m_BtnGrdWarehouse.Right - m_BtnWarehouse.Left;
            int gap = m_BtnGrdWarehouse.Left - m_BtnWarehouse.Right;
            if (panelRightMid.ClientSize.Width > width)
            {
                m_BtnWarehouse.Left = (panelRightMid.ClientSize.Width - width) / 2;
                m_BtnImpWarehouse.Left = (panelRightMid.ClientSize.Width - width) / 2;
            }
            else
            {
                m_BtnWarehouse.Left = 1;
                m_BtnImpWarehouse.Left = 1;
            }
            m_BtnGrdWarehouse.Left = m_BtnWarehouse.Right + gap;
            m_BtnConfigWarehouse.Left = m_BtnWarehouse.Right + gap;

            width = m_TxtType.Right - labelType.Left;
            gap = m_TxtType.Left - labelType.Right;
            if (panelRightTop.ClientSize.Width > width)
            {
                labelType.Left = (panelRightTop.ClientSize.Width - width) / 2;
            }
            else
            {
                labelType.Left = 1;
            }
            m_TxtType.Left = labelType.Right + gap;
        }

        /// <summary>
        /// Any resize centers all three panes again.
        /// </summary>
        private void DalbeViaObjEditor_Resize(object sender, EventArgs e)
        {
            CenterButtons();
        }

        /// <summary>
        /// Moving the top splitter changes the width of all three panes.
        /// </summary>
        private void topSplitContainer_SplitterMoved(object sender, SplitterEventArgs e)
        {
            CenterLeftSideCtrls();
            CenterMidSideCtrls();
            CenterRightSideCtrls();
        }

        /// <summary>
        /// The right splitter changes only the middle and right panes.
        /// </summary>
        private void baseRtSplitContainer_SplitterMoved(object sender, SplitterEventArgs e)
        {
            CenterMidSideCtrls();
            CenterRightSideCtrls();
        }

        /// <summary>
        /// Reads the type name stored in column 2 of the row bound to grid row row. It returns null
        /// for an out-of-range row, an empty name or a name that does not resolve.
        /// </summary>
        private Type GetPropDataGridRowFldType(int row)
        {
            Type ftype = null;
            try
            {
                if (row >= 0 && row < m_PropDataGrid.RowCount)
                {
                    DataRowView dataRow = m_PropDataGrid.Rows[row].DataBoundItem as DataRowView;
                    if (dataRow != null)
                    {
                        string strType = dataRow[2] as string;
                        if (strType != null && strType.Length > 0)
                        {
                            // Type.GetType with a plain full name resolves core types such as
                            // System.Double, and returns null instead of throwing for the rest.
                            ftype = Type.GetType(strType, false);
                        }
                    }
                }
            }
            catch (Exception)
            {
                return null;
            }

            return ftype;
        }

        /// <summary>
        /// Reports the selected tag and its parent's tag, which is null for a root node, to the
        /// host; nothing happens without a callback or a selection.
        /// </summary>
        private void m_ObjectTree_AfterSelect(object sender, EventArgs e)
        {
            try
            {
                if (m_CallbckObj != null)
                {
                    TreeNodeAdv node = m_ObjectTree.SelectedNode;
                    if (node == null)
                    {
                        return;
                    }

                    DalbeViaEditorObjTreeNodeTag selected = (DalbeViaEditorObjTreeNodeTag)node.Tag;
                    DalbeViaEditorObjTreeNodeTag parent = null;
                    if (node.Parent != null)
                    {
                        parent = (DalbeViaEditorObjTreeNodeTag)node.Parent.Tag;
                    }
                    m_CallbckObj.OnSelectNode(parent, selected);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Handles only the currently selected node: a click in the strip between the end of its
        /// text and the end of its text-and-image bounds, where the right image sits, toggles its
        /// right-side children.
        /// </summary>
        private void m_ObjectTree_MouseDown(object sender, MouseEventArgs e)
        {
            if (m_ObjectTree.SelectedNode != null &&
                m_ObjectTree.SelectedNode.RightImageIndices.Length == 1 &&
                m_ObjectTree.SelectedNode.RightImageIndices[0] != -1)
            {
                Rectangle bounds = m_ObjectTree.SelectedNode.TextAndImageBounds;
                Rectangle boundText = m_ObjectTree.SelectedNode.TextBounds;
                Rectangle bound = new Rectangle(boundText.Right, boundText.Top, bounds.Right - boundText.Right, bounds.Height);

                if (bound.Contains(e.X, e.Y))
                {
                    HandleRightSideChildNode(m_ObjectTree.SelectedNode, false);
                }
            }
        }

        /// <summary>
        /// After any collapse, checks the selected node, not necessarily the one that collapsed,
        /// with the collapsed-state check turned on.
        /// </summary>
        private void m_ObjectTree_AfterCollapse(object sender, TreeViewAdvNodeEventArgs e)
        {
            HandleRightSideChildNode(m_ObjectTree.SelectedNode, true);
        }

        private void m_ChkStreetLight_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void m_ChkLoad_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void m_ChkSecondary_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void m_ChkPrimary_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void m_ChkSubXfmr_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void m_ChkXfmr_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void m_ChkEdge_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void m_ChkJunction_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void m_RadExpandOneLevel_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void m_RadExpandAllSubLevel_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void m_ChkSelectAndZoom_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Each button handler forwards to the matching callback method, and exceptions thrown by
        /// the host are swallowed.
        /// </summary>
        private void m_BtnPropEditor_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_CallbckObj != null)
                {
                    m_CallbckObj.OnBtnPropertyEditorClick();
                }
            }
            catch (Exception)
            {
            }
        }

        private void m_BtnWarehouse_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_CallbckObj != null)
                {
                    m_CallbckObj.OnBtnWarehouseClick();
                }
            }
            catch (Exception)
            {
            }
        }

        private void m_BtnGrdWarehouse_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_CallbckObj != null)
                {
                    m_CallbckObj.OnBtnGrdWarehouseClick();
                }
            }
            catch (Exception)
            {
            }
        }

        private void m_BtnImpWarehouse_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_CallbckObj != null)
                {
                    m_CallbckObj.OnBtnImpedanceWarehouseClick();
                }
            }
            catch (Exception)
            {
            }
        }

        private void m_BtnConfigWarehouse_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_CallbckObj != null)
                {
                    m_CallbckObj.OnBtnConfigWarehouseClick();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Runs after BeforeExpand has created any pending children, and asks the host to add
        /// children only for level 0 nodes.
        /// </summary>
        private void m_ObjectTree_AfterExpand(object sender, TreeViewAdvNodeEventArgs e)
        {
            try
            {
                if (e.Node != null && e.Node.Tag != null &&
                    ((DalbeViaEditorObjTreeNodeTag)e.Node.Tag).level == 0 && 
                    m_CallbckObj != null)
                {
                    m_CallbckObj.AddFeederChildren(e.Node);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Records the row's field type for the key filter; when the type is unknown the edit is
        /// canceled, so that row cannot be edited.
        /// </summary>
        private void m_PropDataGrid_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                curPropCellFldType = GetPropDataGridRowFldType(m_PropDataGrid.CurrentCell.RowIndex);
                if (curPropCellFldType == null)
                {
                    e.Cancel = true;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Only text editing controls get the key filter, so combo cells are not filtered. The ID
        /// row also gets its maximum length from the host, or 25 without a callback.
        /// </summary>
        private void m_PropDataGrid_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                if (curPropCellFldType == null)
                {
                    return;
                }

                curPropCellEditCtrl = e.Control as ExDataGridViewTextBoxEditingControl;
                if (curPropCellEditCtrl != null)
                {
                    // The handler is attached for each edit and removed in CellEndEdit, so it does
                    // not pile up if the grid reuses the control.
                    curPropCellEditCtrl.KeyPress += new KeyPressEventHandler(ctrl_KeyPress);

                    if (m_PropDataGrid.CurrentCell != null)
                    {
                        DataRowView dataRow = m_PropDataGrid.Rows[m_PropDataGrid.CurrentCell.RowIndex].DataBoundItem as DataRowView;
                        if (dataRow != null)
                        {
                            string name = dataRow[0] as string;
                            if (string.Compare(name, "ID") == 0)
                            {
                                if (m_CallbckObj != null)
                                {
                                    curPropCellEditCtrl.MaxLength = m_CallbckObj.GetIDFieldLength();
                                }
                                else
                                {
                                    curPropCellEditCtrl.MaxLength = 25;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Detaches the key filter and forgets the field type, so the next edit starts clean.
        /// </summary>
        private void m_PropDataGrid_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (curPropCellEditCtrl != null)
                {
                    curPropCellEditCtrl.KeyPress -= ctrl_KeyPress;
                    curPropCellEditCtrl = null;
                }

                curPropCellFldType = null;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Filters typed keys by field type using the current culture's symbols. String fields
        /// accept every key. Other fields accept digits and backspace; the decimal separator is
        /// refused for short, int, ushort and uint, and the minus sign is accepted only for float
        /// and double. For example, typing "-" in an int cell is swallowed.
        /// </summary>
        private void ctrl_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (curPropCellFldType == typeof(string))
                {
                    return;
                }

                NumberFormatInfo info = CultureInfo.CurrentCulture.NumberFormat;
                string decimalSeparator = info.NumberDecimalSeparator;
                string groupSeparator = info.NumberGroupSeparator;
                string negativeSign = info.NegativeSign;

                string keyInput = e.KeyChar.ToString();

                if (Char.IsDigit(e.KeyChar))
                {
                    //Digits are OK
                }
                else if (keyInput.Equals(decimalSeparator))
                {
                    // Decimal separator is OK
                    if (curPropCellFldType == typeof(short)  ||
                        curPropCellFldType == typeof(int)    ||
                        curPropCellFldType == typeof(ushort) ||
                        curPropCellFldType == typeof(uint))
                    {
                        // Setting Handled drops the character before it reaches the text box.
                        e.Handled = true;
                    }
                }
                else if (keyInput.Equals(negativeSign))
                {
                    // Minus sign is OK
                    if (!(curPropCellFldType == typeof(float) || curPropCellFldType == typeof(double)))
                    {
                        e.Handled = true;
                    }
                }
                else if (e.KeyChar != '\b')
                {
                    // back space OK

                    // Swallow this invalid key
                    e.Handled = true;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Shows numbers in a short form: float and double with at most three decimals, so 2.50000
        /// shows as 2.5 and 3.14159 as 3.142, and integer types with none. Name-column strings,
        /// string fields and unresolved types are left as they are, and values that fail to convert
        /// keep their raw text.
        /// </summary>
        private void m_PropDataGrid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                if (e.Value != null && !string.IsNullOrEmpty(e.Value.ToString()))
                {
                    if (e.Value.GetType() == typeof(string) && e.ColumnIndex == 0)
                    {
                        return;
                    }

                    Type fldtype = GetPropDataGridRowFldType(e.RowIndex);
                    if (fldtype == null || fldtype == typeof(string))
                    {
                        return;
                    }

                    string sFormatValue = e.Value.ToString();
                    if (fldtype == typeof(float))
                    {
                        sFormatValue = System.Convert.ToSingle(e.Value.ToString()).ToString("#0.###");
                    }
                    else if (fldtype == typeof(double))
                    {
                        sFormatValue = System.Convert.ToDouble(e.Value.ToString()).ToString("#0.###");
                    }
                    else if (fldtype == typeof(short))
                    {
                        sFormatValue = System.Convert.ToInt16(e.Value.ToString()).ToString("#0");
                    }
                    else if (fldtype == typeof(int))
                    {
                        sFormatValue = System.Convert.ToInt32(e.Value.ToString()).ToString("#0");
                    }
                    else if (fldtype == typeof(ushort))
                    {
                        sFormatValue = System.Convert.ToUInt16(e.Value.ToString()).ToString("#0");
                    }
                    else if (fldtype == typeof(uint))
                    {
                        sFormatValue = System.Convert.ToUInt32(e.Value.ToString()).ToString("#0");
                    }

                    e.Value = sFormatValue;
                    // FormattingApplied tells the grid that e.Value is already the final display
                    // text.
                    e.FormattingApplied = true;
                }
            }
            catch (Exception)
            {
            }
        }

        private void m_PropDataGrid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            DalbeViaEditorPropData editData = null;
            try
            {
                if (e.RowIndex > -1 && e.ColumnIndex == PropGridColumnValue.Index)
                {
                    DataRowView dataRow = m_PropDataGrid.Rows[e.RowIndex].DataBoundItem as DataRowView;
                    if (dataRow != null)
                    {
                        // Sets the dirty column that GetPropData(true) filters on.
                        dataRow[3] = true;

                        string name = dataRow[0] as string;
                        if (string.Compare(name, "ConstKVALoadPercent") == 0 ||
                            string.Compare(name, "ConstZLoadPercent") == 0)
                        {
                            double curKVAPercent = 0.0;
                            double curZPercent = 0.0;
                            if (string.Compare(name, "ConstKVALoadPercent") == 0)
                            {
                                curKVAPercent = System.Convert.ToDouble(m_PropDataGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
                                editData = new DalbeViaEditorPropData();
                                editData.strName = "ConstZLoadPercent";
                            }
                            else
                            {
                                curZPercent = System.Convert.ToDouble(m_PropDataGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
                                editData = new DalbeViaEditorPropData();
                                editData.strName = "ConstKVALoadPercent";
                            }

                            // Looks up the partner percentage by primary key; if that row is
                            // missing, nothing else changes.
                            DataRow row = PropTable.Rows.Find(editData.strName);
                            if (row != null)
                            {
                                if (editData.strName == "ConstZLoadPercent")
                                {
                                    curZPercent = System.Convert.ToDouble(row[1] as string);
                                }
                                else
                                {
                                    curKVAPercent = System.Convert.ToDouble(row[1] as string);
                                }

                                if ((curKVAPercent + curZPercent) > 100.0)
                                {
                                    MessageBox.Show("The total percentages of Constant kVA, Constant Impedance and Constant Current Load must be 100", 
                                        "Distribution Feeder Editor", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                                    // The reset needs the current value; without a
                                    // ConstILoadPercent row, the message appears but no value is
                                    // changed.
                                    row = PropTable.Rows.Find("ConstILoadPercent");
                                    if (row != null)
                                    {
                                        double curIPercent = System.Convert.ToDouble(row[1] as string);
                                        double percent = 100.0 - curZPercent - curIPercent;
                                        if (string.Compare(name, "ConstKVALoadPercent") == 0)
                                        {
                                            percent = 100.0 - curZPercent - curIPercent;
                                            editData.strName = "ConstKVALoadPercent";
                                        }
                                        else
                                        {
                                            percent = 100.0 - curKVAPercent - curIPercent;
                                            editData.strName = "ConstZLoadPercent";
                                        }
                                        editData.strValue = percent.ToString("#0.###");
                                        UpdatePropDataRow(editData);
                                    }
                                }
                                else
                                {
                                    // Within the limit, the current share becomes whatever remains
                                    // after kVA and Z.
                                    editData.strName = "ConstILoadPercent";
                                    double percent = 100.0 - curKVAPercent - curZPercent;
                                    editData.strValue = percent.ToString("#0.###");
                                    UpdatePropDataRow(editData);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// On a node's first expansion, its pending data becomes real children. Later expansions
        /// only clear TagObject, because the children already exist.
        /// </summary>
        private void m_ObjectTree_BeforeExpand(object sender, TreeViewAdvCancelableNodeEventArgs e)
        {
            try
            {
                if ((object)e.Node == null)
                {
                    return;
                }

                if (e.Node.ExpandedOnce)
                {
                    // Clearing the leftover data keeps searches and the expand-sign count away
                    // from it.
                    e.Node.TagObject = null;
                    return;
                }

                if (e.Node.TagObject == null)
                {
                    return;
                }

                AddRequiredChildrenNodes(e.Node);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Every data error is canceled and no message appears.
        /// </summary>
        private void m_PropDataGrid_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.Cancel = true;
        }

        /// <summary>
        /// After the grid filters, the bindings are refreshed and, when rows remain, combo cells
        /// and locks are reapplied to the rows now shown.
        /// </summary>
        private void m_PropDataGrid_NORRITIXFilteringCompletedEvent(object sender, EventArgs e)
        {
            PropBindingSource.ResetBindings(false);
            if (m_PropDataGrid.RowCount > 0)
            {
                UpdateComboCells();
                SetReadOnlyData();
            }
        }

        /// <summary>
        /// Records the sort direction and column, then reloads the table through GetPropData(false)
        /// and LoadPropData with keepFilter true, so sorting runs on the table data. The round trip
        /// converts list values to stored form and back, and e.Applied is set to report the sort as
        /// done here.
        /// </summary>
        private void m_PropDataGrid_NORRITIXSortColumnEvent(object sender, DataGridViewNORRITIXSortColumnEventArgs e)
        {
            m_SortDir = true;
            if (e.SortDirection == ListSortDirection.Descending)
            {
                m_SortDir = false;
            }
            m_SortGridCol = e.ColumnIndex;

            DalbeViaEditorPropDataCollection data = GetPropData(false);
            LoadPropData(ref data, true);

            e.Applied = true;
        }

        /// <summary>
        /// Same refresh as after filtering, so combo cells and locks follow the newly ordered rows.
        /// </summary>
        private void m_PropDataGrid_NORRITIXSortingCompletedEvent(object sender, EventArgs e)
        {
            PropBindingSource.ResetBindings(false);
            if (m_PropDataGrid.RowCount > 0)
            {
                UpdateComboCells();
                SetReadOnlyData();
            }
        }

        private void m_PropDataGrid_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
        }

        /// <summary>
        /// Forwards the Update Length click to the host, if one is set.
        /// </summary>
        private void buttonUpdateLength_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_CallbckObj != null)
                {
                    m_CallbckObj.OnBtnUpdateLengthClick();
                }
            }
            catch (Exception)
            {

            }
        }


        #region Dispose && Initialization

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // components holds the image lists, binding sources and group bar that were created
            // with it.
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.SplitContainer topSplitContainer;
        private System.Windows.Forms.SplitContainer baseRtSplitContainer;
        private System.Windows.Forms.Panel panelLeftTop;
        public System.Windows.Forms.TextBox m_TxtFeeder;
        private System.Windows.Forms.Label labelFeeder;
        private System.Windows.Forms.GroupBox objectGroupBox;
        private System.Windows.Forms.Panel panelLeftBottom;
        private System.Windows.Forms.Panel panelMidTop;
        private System.Windows.Forms.Label labelID;
        private System.Windows.Forms.SplitContainer midSplitContainer;
        private System.Windows.Forms.GroupBox propertyGroupBox;
        private System.Windows.Forms.Panel panelRightTop;
        private System.Windows.Forms.Label labelType;
        public System.Windows.Forms.TextBox m_TxtType;
        /// <summary>
        /// The tree's right image list is StateImageList, so right image index 0 is the
        /// expanded-state bitmap and 1 the collapsed-state bitmap.
        /// </summary>
        public Syncfusion.Windows.Forms.Tools.TreeViewAdv m_ObjectTree;
        public System.Windows.Forms.TextBox m_TxtID;
        public System.Windows.Forms.Button m_BtnDelete;
        public System.Windows.Forms.Button m_BtnInsert;
        private System.Windows.Forms.GroupBox warehouseGroupBox;
        private System.Windows.Forms.Panel panelRightMid;
        /// <summary>
        /// Property grid bound to PropTable through PropBindingSource; its value cells can be
        /// replaced by combo cells.
        /// </summary>
        public MelraTo.LoadingCategoryGridView m_PropDataGrid;
        /// <summary>
        /// m_WarehouseDataGrid and m_WarehouseDataGridLine both bind to WarehouseBindingSource, so
        /// LoadWarehouse fills both.
        /// </summary>
        public MelraTo.LoadingCategoryGridView m_WarehouseDataGrid;
        public System.Windows.Forms.Button m_BtnWarehouse;
        public System.Windows.Forms.Button m_BtnClose;
        public System.Windows.Forms.Button m_BtnHelp;
        public System.Windows.Forms.Button m_BtnFind;
        private System.Windows.Forms.SplitContainer baseSplitContainer;
        private System.Windows.Forms.FlowLayoutPanel bottomPanel;
        private System.Data.DataSet PropDataSet;
        /// <summary>
        /// Six columns in the order LoadPropData writes them; the name column is the primary key
        /// with a unique constraint, which lets Find and Select work by name.
        /// </summary>
        private System.Data.DataTable PropTable;
        private System.Data.DataColumn PropTableColumnName;
        private System.Data.DataColumn PropTableColumnValue;
        private System.Data.DataSet WarehouseDataSet;
        private System.Data.DataTable WarehouseTable;
        private System.Data.DataColumn WarehouseTableColumnName;
        private System.Data.DataColumn WarehouseTableColumnValue;
        private System.Windows.Forms.ImageList StateImageList;
        private System.Windows.Forms.Label labelEC;
        public System.Windows.Forms.TextBox m_TxtEC;
        private System.Windows.Forms.Panel optionsPpanel;
        private System.Windows.Forms.GroupBox optionsGroup;
        public System.Windows.Forms.RadioButton m_RadExpandAllSubLevel;
        private System.Windows.Forms.GroupBox filterGroup;
        public System.Windows.Forms.RadioButton m_RadExpandOneLevel;
        public System.Windows.Forms.CheckBox m_ChkJunction;
        public System.Windows.Forms.CheckBox m_ChkSelectAndZoom;
        public System.Windows.Forms.CheckBox m_ChkSubXfmr;
        public System.Windows.Forms.CheckBox m_ChkXfmr;
        public System.Windows.Forms.CheckBox m_ChkEdge;
        public System.Windows.Forms.CheckBox m_ChkLoad;
        public System.Windows.Forms.CheckBox m_ChkStreetLight;
        public System.Windows.Forms.CheckBox m_ChkSecondary;
        public System.Windows.Forms.CheckBox m_ChkPrimary;
        /// <summary>
        /// Left-side element images indexed by GetElementTypeGlyph; 72 images, indices 0 to 71.
        /// </summary>
        private System.Windows.Forms.ImageList ElementTypeImageList;
        public System.Windows.Forms.Button m_BtnConfigWarehouse;
        public System.Windows.Forms.Button m_BtnGrdWarehouse;
        private System.Data.DataColumn PropTableColumnFldType;
        private System.Data.DataColumn PropTableColumnFld;
        private System.Windows.Forms.Panel panelMidBottom;
        public System.Windows.Forms.Button m_BtnPropEditor;
        /// <summary>
        /// Holds the four line grids; the constructor leaves only its first item.
        /// </summary>
        private Syncfusion.Windows.Forms.Diagram.Controls.PaletteGroupBar warehousePaletteGroupBar;
        public MelraTo.LoadingCategoryGridView m_WarehouseDataGridLine;
        private System.Data.DataSet LineGroundDataSet;
        public MelraTo.LoadingCategoryGridView m_LineGroundDataGrid;
        private System.Data.DataTable LineGroundTable;
        private System.Data.DataColumn LineGroundTableColumnName;
        private System.Data.DataColumn LineGroundTableColumnValue;
        private System.Data.DataSet LineConfigDataSet;
        private System.Data.DataTable LineConfigTable;
        private System.Data.DataColumn LineConfigTableColumnName;
        private System.Data.DataColumn LineConfigTableColumnValue;
        public MelraTo.LoadingCategoryGridView m_LineConfigDataGrid;
        private Syncfusion.Windows.Forms.Tools.GroupBarItem linePhaseGroupBarItem;
        private Syncfusion.Windows.Forms.Tools.GroupBarItem lineGroundGroupBarItem;
        private Syncfusion.Windows.Forms.Tools.GroupBarItem lineConfigGroupBarItem;
        private System.Data.DataColumn PropTableColumnDispName;
        private MelraTo.ExDataGridViewTextBoxColumn PropGridColumnName;
        private MelraTo.ExDataGridViewTextBoxColumn PropGridColumnValue;
        private MelraTo.ExDataGridViewTextBoxColumn exDataGridViewTextBoxColumn1;
        private MelraTo.ExDataGridViewTextBoxColumn exDataGridViewTextBoxColumn2;
        private MelraTo.ExDataGridViewTextBoxColumn lineGroundTableColumnNameDataGridViewTextBoxColumn;
        private MelraTo.ExDataGridViewTextBoxColumn lineGroundTableColumnValueDataGridViewTextBoxColumn;
        private MelraTo.ExDataGridViewTextBoxColumn lineConfigTableColumnNameDataGridViewTextBoxColumn;
        private MelraTo.ExDataGridViewTextBoxColumn lineConfigTableColumnValueDataGridViewTextBoxColumn;
        private MelraTo.ExDataGridViewTextBoxColumn WarehouseGridColumnName;
        private MelraTo.ExDataGridViewTextBoxColumn WarehouseGridColumnValue;
        private Syncfusion.Windows.Forms.Tools.GroupBarItem lineImpedanceGroupBarItem;
        private System.Data.DataSet LineImpedanceDataSet;
        private System.Data.DataTable LineImpedanceTable;
        private System.Data.DataColumn LineImpedanceTableColumnName;
        private System.Data.DataColumn LineImpedanceTableColumnValue;
        public MelraTo.LoadingCategoryGridView m_LineImpedanceDataGrid;
        private MelraTo.ExDataGridViewTextBoxColumn lineImpedanceTableColumnNameDataGridViewTextBoxColumn;
        private MelraTo.ExDataGridViewTextBoxColumn lineImpedanceTableColumnValueDataGridViewTextBoxColumn;
        public System.Windows.Forms.Button m_BtnImpWarehouse;
        /// <summary>
        /// LoadPropData switches this source's list change events off and on and restores its
        /// filter.
        /// </summary>
        private System.Windows.Forms.BindingSource PropBindingSource;
        private System.Windows.Forms.BindingSource WarehouseBindingSource;
        private System.Windows.Forms.BindingSource LineImpedanceBindingSource;
        private System.Windows.Forms.BindingSource LineGroundBindingSource;
        private System.Windows.Forms.BindingSource LineConfigBindingSource;
        public System.Windows.Forms.Button m_BtnUpdateLength;
        private System.Data.DataColumn PropTableColumnGroup;

        /// <summary>
        /// Builds the layout, binds every grid to its table through a binding source, and hooks all
        /// the event handlers above; group bar items are added in the order impedance, phase,
        /// ground, configuration.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DalbeViaObjEditor));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            this.topSplitContainer = new System.Windows.Forms.SplitContainer();
            this.objectGroupBox = new System.Windows.Forms.GroupBox();
            this.m_ObjectTree = new Syncfusion.Windows.Forms.Tools.TreeViewAdv();
            this.ElementTypeImageList = new System.Windows.Forms.ImageList(this.components);
            this.StateImageList = new System.Windows.Forms.ImageList(this.components);
            this.panelLeftBottom = new System.Windows.Forms.Panel();
            this.m_BtnInsert = new System.Windows.Forms.Button();
            this.m_BtnDelete = new System.Windows.Forms.Button();
            this.panelLeftTop = new System.Windows.Forms.Panel();
            this.m_TxtEC = new System.Windows.Forms.TextBox();
            this.labelEC = new System.Windows.Forms.Label();
            this.m_TxtFeeder = new System.Windows.Forms.TextBox();
            this.labelFeeder = new System.Windows.Forms.Label();
            this.baseRtSplitContainer = new System.Windows.Forms.SplitContainer();
            this.midSplitContainer = new System.Windows.Forms.SplitContainer();
            this.propertyGroupBox = new System.Windows.Forms.GroupBox();
            this.m_PropDataGrid = new MelraTo.LoadingCategoryGridView();
            this.PropGridColumnName = new MelraTo.ExDataGridViewTextBoxColumn();
            this.PropGridColumnValue = new MelraTo.ExDataGridViewTextBoxColumn();
            this.PropBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.PropDataSet = new System.Data.DataSet();
            this.PropTable = new System.Data.DataTable();
            this.PropTableColumnName = new System.Data.DataColumn();
            this.PropTableColumnValue = new System.Data.DataColumn();
            this.PropTableColumnFldType = new System.Data.DataColumn();
            this.PropTableColumnFld = new System.Data.DataColumn();
            this.PropTableColumnDispName = new System.Data.DataColumn();
            this.PropTableColumnGroup = new System.Data.DataColumn();
            this.panelMidBottom = new System.Windows.Forms.Panel();
            this.m_BtnPropEditor = new System.Windows.Forms.Button();
            this.m_BtnUpdateLength = new System.Windows.Forms.Button();
            this.panelMidTop = new System.Windows.Forms.Panel();
            this.m_TxtID = new System.Windows.Forms.TextBox();
            this.labelID = new System.Windows.Forms.Label();
            this.warehouseGroupBox = new System.Windows.Forms.GroupBox();
            this.warehousePaletteGroupBar = new Syncfusion.Windows.Forms.Diagram.Controls.PaletteGroupBar(this.components);
            this.m_LineConfigDataGrid = new MelraTo.LoadingCategoryGridView();
            this.lineConfigTableColumnNameDataGridViewTextBoxColumn = new MelraTo.ExDataGridViewTextBoxColumn();
            this.lineConfigTableColumnValueDataGridViewTextBoxColumn = new MelraTo.ExDataGridViewTextBoxColumn();
            this.LineConfigBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.LineConfigDataSet = new System.Data.DataSet();
            this.LineConfigTable = new System.Data.DataTable();
            this.LineConfigTableColumnName = new System.Data.DataColumn();
            this.LineConfigTableColumnValue = new System.Data.DataColumn();
            this.m_LineGroundDataGrid = new MelraTo.LoadingCategoryGridView();
            this.lineGroundTableColumnNameDataGridViewTextBoxColumn = new MelraTo.ExDataGridViewTextBoxColumn();
            this.lineGroundTableColumnValueDataGridViewTextBoxColumn = new MelraTo.ExDataGridViewTextBoxColumn();
            this.LineGroundBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.LineGroundDataSet = new System.Data.DataSet();
            this.LineGroundTable = new System.Data.DataTable();
            this.LineGroundTableColumnName = new System.Data.DataColumn();
            this.LineGroundTableColumnValue = new System.Data.DataColumn();
            this.m_WarehouseDataGridLine = new MelraTo.LoadingCategoryGridView();
            this.exDataGridViewTextBoxColumn1 = new MelraTo.ExDataGridViewTextBoxColumn();
            this.exDataGridViewTextBoxColumn2 = new MelraTo.ExDataGridViewTextBoxColumn();
            this.WarehouseBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.WarehouseDataSet = new System.Data.DataSet();
            this.WarehouseTable = new System.Data.DataTable();
            this.WarehouseTableColumnName = new System.Data.DataColumn();
            this.WarehouseTableColumnValue = new System.Data.DataColumn();
            this.m_LineImpedanceDataGrid = new MelraTo.LoadingCategoryGridView();
            this.lineImpedanceTableColumnNameDataGridViewTextBoxColumn = new MelraTo.ExDataGridViewTextBoxColumn();
            this.lineImpedanceTableColumnValueDataGridViewTextBoxColumn = new MelraTo.ExDataGridViewTextBoxColumn();
            this.LineImpedanceBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.LineImpedanceDataSet = new System.Data.DataSet();
            this.LineImpedanceTable = new System.Data.DataTable();
            this.LineImpedanceTableColumnName = new System.Data.DataColumn();
            this.LineImpedanceTableColumnValue = new System.Data.DataColumn();
            this.lineImpedanceGroupBarItem = new Syncfusion.Windows.Forms.Tools.GroupBarItem();
            this.linePhaseGroupBarItem = new Syncfusion.Windows.Forms.Tools.GroupBarItem();
            this.lineGroundGroupBarItem = new Syncfusion.Windows.Forms.Tools.GroupBarItem();
            this.lineConfigGroupBarItem = new Syncfusion.Windows.Forms.Tools.GroupBarItem();
            this.m_WarehouseDataGrid = new MelraTo.LoadingCategoryGridView();
            this.WarehouseGridColumnName = new MelraTo.ExDataGridViewTextBoxColumn();
            this.WarehouseGridColumnValue = new MelraTo.ExDataGridViewTextBoxColumn();
            this.panelRightMid = new System.Windows.Forms.Panel();
            this.m_BtnImpWarehouse = new System.Windows.Forms.Button();
            this.m_BtnConfigWarehouse = new System.Windows.Forms.Button();
            this.m_BtnGrdWarehouse = new System.Windows.Forms.Button();
            this.m_BtnWarehouse = new System.Windows.Forms.Button();
            this.panelRightTop = new System.Windows.Forms.Panel();
            this.m_TxtType = new System.Windows.Forms.TextBox();
            this.labelType = new System.Windows.Forms.Label();
            this.m_BtnClose = new System.Windows.Forms.Button();
            this.m_BtnHelp = new System.Windows.Forms.Button();
            this.m_BtnFind = new System.Windows.Forms.Button();
            this.baseSplitContainer = new System.Windows.Forms.SplitContainer();
            this.optionsPpanel = new System.Windows.Forms.Panel();
            this.filterGroup = new System.Windows.Forms.GroupBox();
            this.m_ChkLoad = new System.Windows.Forms.CheckBox();
            this.m_ChkStreetLight = new System.Windows.Forms.CheckBox();
            this.m_ChkSecondary = new System.Windows.Forms.CheckBox();
            this.m_ChkPrimary = new System.Windows.Forms.CheckBox();
            this.m_ChkSubXfmr = new System.Windows.Forms.CheckBox();
            this.m_ChkXfmr = new System.Windows.Forms.CheckBox();
            this.m_ChkEdge = new System.Windows.Forms.CheckBox();
            this.m_ChkJunction = new System.Windows.Forms.CheckBox();
            this.optionsGroup = new System.Windows.Forms.GroupBox();
            this.m_ChkSelectAndZoom = new System.Windows.Forms.CheckBox();
            this.m_RadExpandAllSubLevel = new System.Windows.Forms.RadioButton();
            this.m_RadExpandOneLevel = new System.Windows.Forms.RadioButton();
            this.bottomPanel = new System.Windows.Forms.FlowLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.topSplitContainer)).BeginInit();
            this.topSplitContainer.Panel1.SuspendLayout();
            this.topSplitContainer.Panel2.SuspendLayout();
            this.topSplitContainer.SuspendLayout();
            this.objectGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_ObjectTree)).BeginInit();
            this.panelLeftBottom.SuspendLayout();
            this.panelLeftTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.baseRtSplitContainer)).BeginInit();
            this.baseRtSplitContainer.Panel1.SuspendLayout();
            this.baseRtSplitContainer.Panel2.SuspendLayout();
            this.baseRtSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.midSplitContainer)).BeginInit();
            this.midSplitContainer.Panel2.SuspendLayout();
            this.midSplitContainer.SuspendLayout();
            this.propertyGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_PropDataGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PropBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PropDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PropTable)).BeginInit();
            this.panelMidBottom.SuspendLayout();
            this.panelMidTop.SuspendLayout();
            this.warehouseGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.warehousePaletteGroupBar)).BeginInit();
            this.warehousePaletteGroupBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_LineConfigDataGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LineConfigBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LineConfigDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LineConfigTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_LineGroundDataGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LineGroundBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LineGroundDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LineGroundTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_WarehouseDataGridLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.WarehouseBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.WarehouseDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.WarehouseTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_LineImpedanceDataGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LineImpedanceBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LineImpedanceDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LineImpedanceTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_WarehouseDataGrid)).BeginInit();
            this.panelRightMid.SuspendLayout();
            this.panelRightTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.baseSplitContainer)).BeginInit();
            this.baseSplitContainer.Panel1.SuspendLayout();
            this.baseSplitContainer.Panel2.SuspendLayout();
            this.baseSplitContainer.SuspendLayout();
            this.optionsPpanel.SuspendLayout();
            this.filterGroup.SuspendLayout();
            this.optionsGroup.SuspendLayout();
            this.bottomPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // topSplitContainer
            // 
            this.topSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.topSplitContainer.Location = new System.Drawing.Point(0, 0);
            this.topSplitContainer.Name = "topSplitContainer";
            this.topSplitContainer.Panel1.Controls.Add(this.objectGroupBox);
            this.topSplitContainer.Panel1.Controls.Add(this.panelLeftTop);
            this.topSplitContainer.Panel1MinSize = 360;
            this.topSplitContainer.Panel2.Controls.Add(this.baseRtSplitContainer);
            this.topSplitContainer.Panel2MinSize = 420;
            this.topSplitContainer.Size = new System.Drawing.Size(1000, 712);
            this.topSplitContainer.SplitterDistance = 397;
            this.topSplitContainer.TabIndex = 0;
            this.topSplitContainer.TabStop = false;
            this.topSplitContainer.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.topSplitContainer_SplitterMoved);
            // 
            // objectGroupBox
            // 
            this.objectGroupBox.Controls.Add(this.m_ObjectTree);
            this.objectGroupBox.Controls.Add(this.panelLeftBottom);
            this.objectGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.objectGroupBox.Location = new System.Drawing.Point(0, 32);
            this.objectGroupBox.Name = "objectGroupBox";
            this.objectGroupBox.Padding = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.objectGroupBox.Size = new System.Drawing.Size(397, 680);
            this.objectGroupBox.TabIndex = 1;
            this.objectGroupBox.TabStop = false;
            this.objectGroupBox.Text = "Object List";
            // 
            // m_ObjectTree
            // 
            this.m_ObjectTree.BeforeTouchSize = new System.Drawing.Size(391, 659);
            this.m_ObjectTree.CanSelectDisabledNode = false;
            this.m_ObjectTree.ClosedImgIndex = -1;
            this.m_ObjectTree.DefaultCollapseImageIndex = 1;
            this.m_ObjectTree.DefaultExpandImageIndex = 0;
            this.m_ObjectTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ObjectTree.HelpTextControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_ObjectTree.HelpTextControl.Location = new System.Drawing.Point(0, 0);
            this.m_ObjectTree.HelpTextControl.Name = "helpText";
            this.m_ObjectTree.HelpTextControl.Size = new System.Drawing.Size(49, 15);
            this.m_ObjectTree.HelpTextControl.TabIndex = 0;
            this.m_ObjectTree.HelpTextControl.Text = "help text";
            this.m_ObjectTree.HideSelection = false;
            this.m_ObjectTree.LeftImageList = this.ElementTypeImageList;
            this.m_ObjectTree.LoadOnDemand = true;
            this.m_ObjectTree.Location = new System.Drawing.Point(3, 18);
            this.m_ObjectTree.MetroColor = System.Drawing.Color.FromArgb(17, 158, 218);
            this.m_ObjectTree.Name = "m_ObjectTree";
            this.m_ObjectTree.NodeStateImageList = this.StateImageList;
            this.m_ObjectTree.OpenImgIndex = -1;
            this.m_ObjectTree.RightImageList = this.StateImageList;
            this.m_ObjectTree.ShowFocusRect = true;
            this.m_ObjectTree.Size = new System.Drawing.Size(391, 659);
            this.m_ObjectTree.TabIndex = 1;
            this.m_ObjectTree.Text = "Object List Tree";
            this.m_ObjectTree.ToolTipControl.BackColor = System.Drawing.SystemColors.Info;
            this.m_ObjectTree.ToolTipControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_ObjectTree.ToolTipControl.Location = new System.Drawing.Point(0, 0);
            this.m_ObjectTree.ToolTipControl.Name = "toolTip";
            this.m_ObjectTree.ToolTipControl.Size = new System.Drawing.Size(41, 15);
            this.m_ObjectTree.ToolTipControl.TabIndex = 1;
            this.m_ObjectTree.ToolTipControl.Text = "toolTip";
            this.m_ObjectTree.AfterSelect += new System.EventHandler(this.m_ObjectTree_AfterSelect);
            this.m_ObjectTree.BeforeExpand += new Syncfusion.Windows.Forms.Tools.TreeViewAdvCancelableNodeEventHandler(this.m_ObjectTree_BeforeExpand);
            this.m_ObjectTree.AfterExpand += new Syncfusion.Windows.Forms.Tools.TreeViewAdvNodeEventHandler(this.m_ObjectTree_AfterExpand);
            this.m_ObjectTree.AfterCollapse += new Syncfusion.Windows.Forms.Tools.TreeViewAdvNodeEventHandler(this.m_ObjectTree_AfterCollapse);
            this.m_ObjectTree.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_ObjectTree_MouseDown);
            // 
            // ElementTypeImageList
            // 
            this.ElementTypeImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ElementTypeImageList.ImageStream")));
            this.ElementTypeImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.ElementTypeImageList.Images.SetKeyName(0, "Blank.bmp");
            this.ElementTypeImageList.Images.SetKeyName(1, "DisCapacitor_Series-A.bmp");
            this.ElementTypeImageList.Images.SetKeyName(2, "DisCapacitor_Series-I.bmp");
            this.ElementTypeImageList.Images.SetKeyName(3, "DistAutoXfmr-A.bmp");
            this.ElementTypeImageList.Images.SetKeyName(4, "DistAutoXfmr-I.bmp");
            this.ElementTypeImageList.Images.SetKeyName(5, "DistCut-A.bmp");
            this.ElementTypeImageList.Images.SetKeyName(6, "DistCut-I.bmp");
            this.ElementTypeImageList.Images.SetKeyName(7, "DistDistributed_Load-A.bmp");
            this.ElementTypeImageList.Images.SetKeyName(8, "DistDistributed_Load-I.bmp");
            this.ElementTypeImageList.Images.SetKeyName(9, "distFuse_Cutout-A.bmp");
            this.ElementTypeImageList.Images.SetKeyName(10, "distFuse_Cutout-I.bmp");
            this.ElementTypeImageList.Images.SetKeyName(11, "distFuse-A.bmp");
            this.ElementTypeImageList.Images.SetKeyName(12, "distFuse-I.bmp");
            this.ElementTypeImageList.Images.SetKeyName(13, "Distimpedance-A.bmp");
            this.ElementTypeImageList.Images.SetKeyName(14, "Distimpedance-I.bmp");
            this.ElementTypeImageList.Images.SetKeyName(15, "DISTJUNCTION.bmp");
            this.ElementTypeImageList.Images.SetKeyName(16, "DistLumpedLoad-A.bmp");
            this.ElementTypeImageList.Images.SetKeyName(17, "DistLumpedLoad-I.bmp");
            this.ElementTypeImageList.Images.SetKeyName(18, "DistLVCB-A.bmp");
            this.ElementTypeImageList.Images.SetKeyName(19, "DistLVCB-I.bmp");
            this.ElementTypeImageList.Images.SetKeyName(20, "DistMeter-A.bmp");
            this.ElementTypeImageList.Images.SetKeyName(21, "DistMeter-I.bmp");
            this.ElementTypeImageList.Images.SetKeyName(22, "DistPole-A.bmp");
            this.ElementTypeImageList.Images.SetKeyName(23, "DistPole-I.bmp");
            this.ElementTypeImageList.Images.SetKeyName(24, "DistPower_Xfmr-A.bmp");
            this.ElementTypeImageList.Images.SetKeyName(25, "DistPower_Xfmr-I.bmp");
            this.ElementTypeImageList.Images.SetKeyName(26, "DistReactor_Shunt-A.bmp");
            this.ElementTypeImageList.Images.SetKeyName(27, "DistReactor_Shunt-I.bmp");
            this.ElementTypeImageList.Images.SetKeyName(28, "DistRelay-A.bmp");
            this.ElementTypeImageList.Images.SetKeyName(29, "DistRelay-I.bmp");
            this.ElementTypeImageList.Images.SetKeyName(30, "DistRiser-A.bmp");
            this.ElementTypeImageList.Images.SetKeyName(31, "DistRiser-I.bmp");
            this.ElementTypeImageList.Images.SetKeyName(32, "DistSpot_Load-A.bmp");
            this.ElementTypeImageList.Images.SetKeyName(33, "DistSpot_Load-I.bmp");
            this.ElementTypeImageList.Images.SetKeyName(34, "DistSwitch-A.bmp");
            this.ElementTypeImageList.Images.SetKeyName(35, "DistSwitch-I.bmp");
            this.ElementTypeImageList.Images.SetKeyName(36, "DistVoltage_Regulator-A.bmp");
            this.ElementTypeImageList.Images.SetKeyName(37, "DistVoltage_Regulator-I.bmp");
            this.ElementTypeImageList.Images.SetKeyName(38, "DistXfmr-A.bmp");
            this.ElementTypeImageList.Images.SetKeyName(39, "DistXfmr-I.bmp");
            this.ElementTypeImageList.Images.SetKeyName(40, "generator-A.bmp");
            this.ElementTypeImageList.Images.SetKeyName(41, "generator-I.bmp");
            this.ElementTypeImageList.Images.SetKeyName(42, "HVCB-A.bmp");
            this.ElementTypeImageList.Images.SetKeyName(43, "HVCB-I.bmp");
            this.ElementTypeImageList.Images.SetKeyName(44, "JUNCPRIMDISTOH.bmp");
            this.ElementTypeImageList.Images.SetKeyName(45, "JUNCPRIMDISTUG.bmp");
            this.ElementTypeImageList.Images.SetKeyName(46, "JUNCSECDISTLOADOH.bmp");
            this.ElementTypeImageList.Images.SetKeyName(47, "JUNCSECDISTLOADUG.bmp");
            this.ElementTypeImageList.Images.SetKeyName(48, "JUNCSECDISTOH.bmp");
            this.ElementTypeImageList.Images.SetKeyName(49, "JUNCSECDISTUG.bmp");
            this.ElementTypeImageList.Images.SetKeyName(50, "JUNCSUBTRANS.bmp");
            this.ElementTypeImageList.Images.SetKeyName(51, "Network_Protector-A.bmp");
            this.ElementTypeImageList.Images.SetKeyName(52, "Network_Protector-I.bmp");
            this.ElementTypeImageList.Images.SetKeyName(53, "PowerGrid-A.bmp");
            this.ElementTypeImageList.Images.SetKeyName(54, "PowerGrid-I.bmp");
            this.ElementTypeImageList.Images.SetKeyName(55, "PRIMDISTOH.bmp");
            this.ElementTypeImageList.Images.SetKeyName(56, "PRIMDISTUG.bmp");
            this.ElementTypeImageList.Images.SetKeyName(57, "Recloser-A.bmp");
            this.ElementTypeImageList.Images.SetKeyName(58, "Recloser-I.bmp");
            this.ElementTypeImageList.Images.SetKeyName(59, "SECDISTLOADOH.bmp");
            this.ElementTypeImageList.Images.SetKeyName(60, "SECDISTLOADUG.bmp");
            this.ElementTypeImageList.Images.SetKeyName(61, "SECDISTOH.bmp");
            this.ElementTypeImageList.Images.SetKeyName(62, "SECDISTUG.bmp");
            this.ElementTypeImageList.Images.SetKeyName(63, "STREETLIGHT.bmp");
            this.ElementTypeImageList.Images.SetKeyName(64, "SUBTRANS.bmp");
            this.ElementTypeImageList.Images.SetKeyName(65, "TRANS.bmp");
            this.ElementTypeImageList.Images.SetKeyName(66, "wtg-A.bmp");
            this.ElementTypeImageList.Images.SetKeyName(67, "wtg-I.bmp");
            this.ElementTypeImageList.Images.SetKeyName(68, "IndMotor-A.bmp");
            this.ElementTypeImageList.Images.SetKeyName(69, "IndMotor-I.bmp");
            this.ElementTypeImageList.Images.SetKeyName(70, "SyncMotor-A.bmp");
            this.ElementTypeImageList.Images.SetKeyName(71, "SyncMotor-I.bmp");
            // 
            // StateImageList
            // 
            this.StateImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("StateImageList.ImageStream")));
            this.StateImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.StateImageList.Images.SetKeyName(0, "ExpandedState.bmp");
            this.StateImageList.Images.SetKeyName(1, "CollapsedState.bmp");
            // 
            // panelLeftBottom
            // 
            this.panelLeftBottom.Controls.Add(this.m_BtnInsert);
            this.panelLeftBottom.Controls.Add(this.m_BtnDelete);
            this.panelLeftBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelLeftBottom.Location = new System.Drawing.Point(3, 677);
            this.panelLeftBottom.Name = "panelLeftBottom";
            this.panelLeftBottom.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.panelLeftBottom.Size = new System.Drawing.Size(391, 0);
            this.panelLeftBottom.TabIndex = 0;
            this.panelLeftBottom.Visible = false;
            // 
            // m_BtnInsert
            // 
            this.m_BtnInsert.Location = new System.Drawing.Point(101, 6);
            this.m_BtnInsert.Name = "m_BtnInsert";
            this.m_BtnInsert.Size = new System.Drawing.Size(75, 23);
            this.m_BtnInsert.TabIndex = 0;
            this.m_BtnInsert.Text = "Insert";
            this.m_BtnInsert.UseVisualStyleBackColor = true;
            // 
            // m_BtnDelete
            // 
            this.m_BtnDelete.Location = new System.Drawing.Point(215, 6);
            this.m_BtnDelete.Name = "m_BtnDelete";
            this.m_BtnDelete.Size = new System.Drawing.Size(75, 23);
            this.m_BtnDelete.TabIndex = 1;
            this.m_BtnDelete.Text = "Delete";
            this.m_BtnDelete.UseVisualStyleBackColor = true;
            // 
            // panelLeftTop
            // 
            this.panelLeftTop.Controls.Add(this.m_TxtEC);
            this.panelLeftTop.Controls.Add(this.labelEC);
            this.panelLeftTop.Controls.Add(this.m_TxtFeeder);
            this.panelLeftTop.Controls.Add(this.labelFeeder);
            this.panelLeftTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelLeftTop.Location = new System.Drawing.Point(0, 0);
            this.panelLeftTop.Name = "panelLeftTop";
            this.panelLeftTop.Size = new System.Drawing.Size(397, 32);
            this.panelLeftTop.TabIndex = 0;
            // 
            // m_TxtEC
            // 
            this.m_TxtEC.Location = new System.Drawing.Point(274, 6);
            this.m_TxtEC.Name = "m_TxtEC";
            this.m_TxtEC.ReadOnly = true;
            this.m_TxtEC.Size = new System.Drawing.Size(120, 20);
            this.m_TxtEC.TabIndex = 3;
            this.m_TxtEC.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // labelEC
            // 
            this.labelEC.AutoSize = true;
            this.labelEC.Location = new System.Drawing.Point(179, 9);
            this.labelEC.Name = "labelEC";
            this.labelEC.Size = new System.Drawing.Size(89, 13);
            this.labelEC.TabIndex = 2;
            this.labelEC.Text = "Equivalent Circuit";
            this.labelEC.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_TxtFeeder
            // 
            this.m_TxtFeeder.Location = new System.Drawing.Point(49, 6);
            this.m_TxtFeeder.Name = "m_TxtFeeder";
            this.m_TxtFeeder.ReadOnly = true;
            this.m_TxtFeeder.Size = new System.Drawing.Size(120, 20);
            this.m_TxtFeeder.TabIndex = 1;
            this.m_TxtFeeder.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // labelFeeder
            // 
            this.labelFeeder.AutoSize = true;
            this.labelFeeder.Location = new System.Drawing.Point(3, 9);
            this.labelFeeder.Name = "labelFeeder";
            this.labelFeeder.Size = new System.Drawing.Size(40, 13);
            this.labelFeeder.TabIndex = 0;
            this.labelFeeder.Text = "Feeder";
            this.labelFeeder.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // baseRtSplitContainer
            // 
            this.baseRtSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.baseRtSplitContainer.Location = new System.Drawing.Point(0, 0);
            this.baseRtSplitContainer.Name = "baseRtSplitContainer";
            this.baseRtSplitContainer.Panel1.Controls.Add(this.midSplitContainer);
            this.baseRtSplitContainer.Panel1.Controls.Add(this.panelMidTop);
            this.baseRtSplitContainer.Panel1MinSize = 240;
            this.baseRtSplitContainer.Panel2.Controls.Add(this.warehouseGroupBox);
            this.baseRtSplitContainer.Panel2.Controls.Add(this.panelRightTop);
            this.baseRtSplitContainer.Panel2MinSize = 180;
            this.baseRtSplitContainer.Size = new System.Drawing.Size(599, 712);
            this.baseRtSplitContainer.SplitterDistance = 298;
            this.baseRtSplitContainer.TabIndex = 0;
            this.baseRtSplitContainer.TabStop = false;
            this.baseRtSplitContainer.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.baseRtSplitContainer_SplitterMoved);
            // 
            // midSplitContainer
            // 
            this.midSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.midSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.midSplitContainer.IsSplitterFixed = true;
            this.midSplitContainer.Location = new System.Drawing.Point(0, 32);
            this.midSplitContainer.Name = "midSplitContainer";
            this.midSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.midSplitContainer.Panel1MinSize = 0;
            this.midSplitContainer.Panel2.Controls.Add(this.propertyGroupBox);
            this.midSplitContainer.Size = new System.Drawing.Size(298, 680);
            this.midSplitContainer.SplitterDistance = 25;
            this.midSplitContainer.TabIndex = 1;
            this.midSplitContainer.TabStop = false;
            // 
            // propertyGroupBox
            // 
            this.propertyGroupBox.Controls.Add(this.m_PropDataGrid);
            this.propertyGroupBox.Controls.Add(this.panelMidBottom);
            this.propertyGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertyGroupBox.Location = new System.Drawing.Point(0, 0);
            this.propertyGroupBox.Name = "propertyGroupBox";
            this.propertyGroupBox.Padding = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.propertyGroupBox.Size = new System.Drawing.Size(298, 651);
            this.propertyGroupBox.TabIndex = 0;
            this.propertyGroupBox.TabStop = false;
            this.propertyGroupBox.Text = "Element Parameters";
            // 
            // m_PropDataGrid
            // 
            this.m_PropDataGrid.AllowUserToAddRows = false;
            this.m_PropDataGrid.AllowUserToDeleteRows = false;
            this.m_PropDataGrid.AutoGenerateColumns = false;
            this.m_PropDataGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_PropDataGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.m_PropDataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_PropDataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.PropGridColumnName,
            this.PropGridColumnValue});
            this.m_PropDataGrid.ColumnsLayout = "150|150";
            this.m_PropDataGrid.DataSource = this.PropBindingSource;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.m_PropDataGrid.DefaultCellStyle = dataGridViewCellStyle2;
            this.m_PropDataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PropDataGrid.Location = new System.Drawing.Point(3, 18);
            this.m_PropDataGrid.Name = "m_PropDataGrid";
            this.m_PropDataGrid.ReadOnlyColor = System.Drawing.SystemColors.Control;
            this.m_PropDataGrid.RowHeadersVisible = false;
            this.m_PropDataGrid.Size = new System.Drawing.Size(292, 595);
            this.m_PropDataGrid.TabIndex = 2;
            this.m_PropDataGrid.VerifyColor = System.Drawing.Color.Red;
            this.m_PropDataGrid.NORRITIXSortingCompletedEvent += new MelraTo.ExDataGridView.NORRITIXSortingCompletedEventHandler(this.m_PropDataGrid_NORRITIXSortingCompletedEvent);
            this.m_PropDataGrid.NORRITIXFilteringCompletedEvent += new MelraTo.ExDataGridView.NORRITIXFilteringCompletedEventHandler(this.m_PropDataGrid_NORRITIXFilteringCompletedEvent);
            this.m_PropDataGrid.NORRITIXSortColumnEvent += new MelraTo.ExDataGridView.NORRITIXSortColumnEventHandler(this.m_PropDataGrid_NORRITIXSortColumnEvent);
            this.m_PropDataGrid.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.m_PropDataGrid_CellBeginEdit);
            this.m_PropDataGrid.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_PropDataGrid_CellEndEdit);
            this.m_PropDataGrid.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.m_PropDataGrid_CellFormatting);
            this.m_PropDataGrid.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.m_PropDataGrid_CellValidating);
            this.m_PropDataGrid.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_PropDataGrid_CellValueChanged);
            this.m_PropDataGrid.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.m_PropDataGrid_DataError);
            this.m_PropDataGrid.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.m_PropDataGrid_EditingControlShowing);
            // 
            // PropGridColumnName
            // 
            this.PropGridColumnName.DataPropertyName = "PropTableColumnDispName";
            this.PropGridColumnName.DecLen = ((byte)(2));
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.PropGridColumnName.DefaultCellStyle = dataGridViewCellStyle3;
            this.PropGridColumnName.HeaderText = "Name";
            this.PropGridColumnName.Name = "PropGridColumnName";
            this.PropGridColumnName.ReadOnly = true;
            this.PropGridColumnName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.PropGridColumnName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.PropGridColumnName.Width = 150;
            // 
            // PropGridColumnValue
            // 
            this.PropGridColumnValue.DataPropertyName = "PropTableColumnValue";
            this.PropGridColumnValue.DecLen = ((byte)(2));
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.PropGridColumnValue.DefaultCellStyle = dataGridViewCellStyle4;
            this.PropGridColumnValue.HeaderText = "Value";
            this.PropGridColumnValue.Name = "PropGridColumnValue";
            this.PropGridColumnValue.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.PropGridColumnValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.PropGridColumnValue.Width = 150;
            // 
            // PropBindingSource
            // 
            this.PropBindingSource.DataMember = "PropTable";
            this.PropBindingSource.DataSource = this.PropDataSet;
            // 
            // PropDataSet
            // 
            this.PropDataSet.DataSetName = "NewDataSet";
            this.PropDataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.PropTable});
            // 
            // PropTable
            // 
            this.PropTable.Columns.AddRange(new System.Data.DataColumn[] {
            this.PropTableColumnName,
            this.PropTableColumnValue,
            this.PropTableColumnFldType,
            this.PropTableColumnFld,
            this.PropTableColumnDispName,
            this.PropTableColumnGroup});
            this.PropTable.Constraints.AddRange(new System.Data.Constraint[] {
            new System.Data.UniqueConstraint("Constraint1", new string[] {
                        "PropTableColumnName"}, true)});
            this.PropTable.PrimaryKey = new System.Data.DataColumn[] {
        this.PropTableColumnName};
            this.PropTable.TableName = "PropTable";
            // 
            // PropTableColumnName
            // 
            this.PropTableColumnName.AllowDBNull = false;
            this.PropTableColumnName.Caption = "Name";
            this.PropTableColumnName.ColumnName = "PropTableColumnName";
            // 
            // PropTableColumnValue
            // 
            this.PropTableColumnValue.Caption = "Value";
            this.PropTableColumnValue.ColumnName = "PropTableColumnValue";
            // 
            // PropTableColumnFldType
            // 
            this.PropTableColumnFldType.Caption = "Type";
            this.PropTableColumnFldType.ColumnName = "PropTableColumnFldType";
            // 
            // PropTableColumnFld
            // 
            this.PropTableColumnFld.Caption = "Dirty";
            this.PropTableColumnFld.ColumnName = "PropTableColumnFldDirty";
            this.PropTableColumnFld.DataType = typeof(bool);
            // 
            // PropTableColumnDispName
            // 
            this.PropTableColumnDispName.Caption = "Name";
            this.PropTableColumnDispName.ColumnName = "PropTableColumnDispName";
            // 
            // PropTableColumnGroup
            // 
            this.PropTableColumnGroup.Caption = "Group";
            this.PropTableColumnGroup.ColumnName = "PropTableColumnGroup";
            // 
            // panelMidBottom
            // 
            this.panelMidBottom.Controls.Add(this.m_BtnPropEditor);
            this.panelMidBottom.Controls.Add(this.m_BtnUpdateLength);
            this.panelMidBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelMidBottom.Location = new System.Drawing.Point(3, 613);
            this.panelMidBottom.Name = "panelMidBottom";
            this.panelMidBottom.Size = new System.Drawing.Size(292, 35);
            this.panelMidBottom.TabIndex = 3;
            // 
            // m_BtnPropEditor
            // 
            this.m_BtnPropEditor.Location = new System.Drawing.Point(101, 6);
            this.m_BtnPropEditor.Name = "m_BtnPropEditor";
            this.m_BtnPropEditor.Size = new System.Drawing.Size(114, 23);
            this.m_BtnPropEditor.TabIndex = 0;
            this.m_BtnPropEditor.Text = "Property Editor...";
            this.m_BtnPropEditor.UseVisualStyleBackColor = true;
            this.m_BtnPropEditor.Click += new System.EventHandler(this.m_BtnPropEditor_Click);
            // 
            // m_BtnUpdateLength
            // 
            this.m_BtnUpdateLength.Location = new System.Drawing.Point(23, 6);
            this.m_BtnUpdateLength.Name = "m_BtnUpdateLength";
            this.m_BtnUpdateLength.Size = new System.Drawing.Size(114, 23);
            this.m_BtnUpdateLength.TabIndex = 6;
            this.m_BtnUpdateLength.Text = "Update Length";
            this.m_BtnUpdateLength.UseVisualStyleBackColor = true;
            this.m_BtnUpdateLength.Click += new System.EventHandler(this.buttonUpdateLength_Click);
            // 
            // panelMidTop
            // 
            this.panelMidTop.Controls.Add(this.m_TxtID);
            this.panelMidTop.Controls.Add(this.labelID);
            this.panelMidTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelMidTop.Location = new System.Drawing.Point(0, 0);
            this.panelMidTop.Name = "panelMidTop";
            this.panelMidTop.Size = new System.Drawing.Size(298, 32);
            this.panelMidTop.TabIndex = 0;
            // 
            // m_TxtID
            // 
            this.m_TxtID.Location = new System.Drawing.Point(62, 6);
            this.m_TxtID.Name = "m_TxtID";
            this.m_TxtID.ReadOnly = true;
            this.m_TxtID.Size = new System.Drawing.Size(217, 20);
            this.m_TxtID.TabIndex = 1;
            this.m_TxtID.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // labelID
            // 
            this.labelID.AutoSize = true;
            this.labelID.Location = new System.Drawing.Point(38, 9);
            this.labelID.Name = "labelID";
            this.labelID.Size = new System.Drawing.Size(18, 13);
            this.labelID.TabIndex = 0;
            this.labelID.Text = "ID";
            this.labelID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // warehouseGroupBox
            // 
            this.warehouseGroupBox.Controls.Add(this.warehousePaletteGroupBar);
            this.warehouseGroupBox.Controls.Add(this.m_WarehouseDataGrid);
            this.warehouseGroupBox.Controls.Add(this.panelRightMid);
            this.warehouseGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.warehouseGroupBox.Location = new System.Drawing.Point(0, 32);
            this.warehouseGroupBox.Name = "warehouseGroupBox";
            this.warehouseGroupBox.Padding = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.warehouseGroupBox.Size = new System.Drawing.Size(297, 680);
            this.warehouseGroupBox.TabIndex = 2;
            this.warehouseGroupBox.TabStop = false;
            this.warehouseGroupBox.Text = "Warehouse Parameters";
            // 
            // warehousePaletteGroupBar
            // 
            this.warehousePaletteGroupBar.AllowDrop = true;
            this.warehousePaletteGroupBar.BackColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.warehousePaletteGroupBar.BeforeTouchSize = new System.Drawing.Size(291, 408);
            this.warehousePaletteGroupBar.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.warehousePaletteGroupBar.CollapseImage = ((System.Drawing.Image)(resources.GetObject("warehousePaletteGroupBar.CollapseImage")));
            this.warehousePaletteGroupBar.Controls.Add(this.m_LineConfigDataGrid);
            this.warehousePaletteGroupBar.Controls.Add(this.m_LineGroundDataGrid);
            this.warehousePaletteGroupBar.Controls.Add(this.m_WarehouseDataGridLine);
            this.warehousePaletteGroupBar.Controls.Add(this.m_LineImpedanceDataGrid);
            this.warehousePaletteGroupBar.Diagram = null;
            this.warehousePaletteGroupBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.warehousePaletteGroupBar.EditMode = false;
            this.warehousePaletteGroupBar.ExpandButtonToolTip = null;
            this.warehousePaletteGroupBar.ExpandImage = ((System.Drawing.Image)(resources.GetObject("warehousePaletteGroupBar.ExpandImage")));
            this.warehousePaletteGroupBar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.warehousePaletteGroupBar.ForeColor = System.Drawing.Color.Black;
            this.warehousePaletteGroupBar.GroupBarDropDownToolTip = null;
            this.warehousePaletteGroupBar.GroupBarItems.AddRange(new Syncfusion.Windows.Forms.Tools.GroupBarItem[] {
            this.lineImpedanceGroupBarItem,
            this.linePhaseGroupBarItem,
            this.lineGroundGroupBarItem,
            this.lineConfigGroupBarItem});
            this.warehousePaletteGroupBar.IndexOnVisibleItems = true;
            this.warehousePaletteGroupBar.Location = new System.Drawing.Point(3, 18);
            this.warehousePaletteGroupBar.MinimizeButtonToolTip = null;
            this.warehousePaletteGroupBar.Name = "warehousePaletteGroupBar";
            this.warehousePaletteGroupBar.NavigationPaneTooltip = null;
            this.warehousePaletteGroupBar.Office2007Theme = Syncfusion.Windows.Forms.Office2007Theme.Black;
            this.warehousePaletteGroupBar.PopupClientSize = new System.Drawing.Size(0, 0);
            this.warehousePaletteGroupBar.SelectedItem = 3;
            this.warehousePaletteGroupBar.Size = new System.Drawing.Size(291, 408);
            this.warehousePaletteGroupBar.TabIndex = 2;
            this.warehousePaletteGroupBar.TextAlign = Syncfusion.Windows.Forms.Tools.TextAlignment.Center;
            this.warehousePaletteGroupBar.VisualStyle = Syncfusion.Windows.Forms.VisualStyle.Default;
            // 
            // m_LineConfigDataGrid
            // 
            this.m_LineConfigDataGrid.AllowUserToAddRows = false;
            this.m_LineConfigDataGrid.AllowUserToDeleteRows = false;
            this.m_LineConfigDataGrid.AutoGenerateColumns = false;
            this.m_LineConfigDataGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_LineConfigDataGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.m_LineConfigDataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_LineConfigDataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.lineConfigTableColumnNameDataGridViewTextBoxColumn,
            this.lineConfigTableColumnValueDataGridViewTextBoxColumn});
            this.m_LineConfigDataGrid.ColumnsLayout = "150|150";
            this.m_LineConfigDataGrid.DataSource = this.LineConfigBindingSource;
            this.m_LineConfigDataGrid.Location = new System.Drawing.Point(2, 90);
            this.m_LineConfigDataGrid.Name = "m_LineConfigDataGrid";
            this.m_LineConfigDataGrid.ReadOnly = true;
            this.m_LineConfigDataGrid.ReadOnlyColor = System.Drawing.SystemColors.Control;
            this.m_LineConfigDataGrid.RowHeadersVisible = false;
            this.m_LineConfigDataGrid.Size = new System.Drawing.Size(287, 316);
            this.m_LineConfigDataGrid.TabIndex = 4;
            this.m_LineConfigDataGrid.VerifyColor = System.Drawing.Color.Red;
            // 
            // lineConfigTableColumnNameDataGridViewTextBoxColumn
            // 
            this.lineConfigTableColumnNameDataGridViewTextBoxColumn.DataPropertyName = "LineConfigTableColumnName";
            this.lineConfigTableColumnNameDataGridViewTextBoxColumn.DecLen = ((byte)(2));
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.lineConfigTableColumnNameDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle6;
            this.lineConfigTableColumnNameDataGridViewTextBoxColumn.HeaderText = "Name";
            this.lineConfigTableColumnNameDataGridViewTextBoxColumn.Name = "lineConfigTableColumnNameDataGridViewTextBoxColumn";
            this.lineConfigTableColumnNameDataGridViewTextBoxColumn.ReadOnly = true;
            this.lineConfigTableColumnNameDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.lineConfigTableColumnNameDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.lineConfigTableColumnNameDataGridViewTextBoxColumn.Width = 150;
            // 
            // lineConfigTableColumnValueDataGridViewTextBoxColumn
            // 
            this.lineConfigTableColumnValueDataGridViewTextBoxColumn.DataPropertyName = "LineConfigTableColumnValue";
            this.lineConfigTableColumnValueDataGridViewTextBoxColumn.DecLen = ((byte)(2));
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.lineConfigTableColumnValueDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle7;
            this.lineConfigTableColumnValueDataGridViewTextBoxColumn.HeaderText = "Value";
            this.lineConfigTableColumnValueDataGridViewTextBoxColumn.Name = "lineConfigTableColumnValueDataGridViewTextBoxColumn";
            this.lineConfigTableColumnValueDataGridViewTextBoxColumn.ReadOnly = true;
            this.lineConfigTableColumnValueDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.lineConfigTableColumnValueDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.lineConfigTableColumnValueDataGridViewTextBoxColumn.Width = 150;
            // 
            // LineConfigBindingSource
            // 
            this.LineConfigBindingSource.DataMember = "LineConfigTable";
            this.LineConfigBindingSource.DataSource = this.LineConfigDataSet;
            // 
            // LineConfigDataSet
            // 
            this.LineConfigDataSet.DataSetName = "NewDataSet";
            this.LineConfigDataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.LineConfigTable});
            // 
            // LineConfigTable
            // 
            this.LineConfigTable.Columns.AddRange(new System.Data.DataColumn[] {
            this.LineConfigTableColumnName,
            this.LineConfigTableColumnValue});
            this.LineConfigTable.TableName = "LineConfigTable";
            // 
            // LineConfigTableColumnName
            // 
            this.LineConfigTableColumnName.Caption = "Name";
            this.LineConfigTableColumnName.ColumnName = "LineConfigTableColumnName";
            // 
            // LineConfigTableColumnValue
            // 
            this.LineConfigTableColumnValue.Caption = "Value";
            this.LineConfigTableColumnValue.ColumnName = "LineConfigTableColumnValue";
            // 
            // m_LineGroundDataGrid
            // 
            this.m_LineGroundDataGrid.AllowUserToAddRows = false;
            this.m_LineGroundDataGrid.AllowUserToDeleteRows = false;
            this.m_LineGroundDataGrid.AutoGenerateColumns = false;
            this.m_LineGroundDataGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_LineGroundDataGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.m_LineGroundDataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_LineGroundDataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.lineGroundTableColumnNameDataGridViewTextBoxColumn,
            this.lineGroundTableColumnValueDataGridViewTextBoxColumn});
            this.m_LineGroundDataGrid.ColumnsLayout = "150|150";
            this.m_LineGroundDataGrid.DataSource = this.LineGroundBindingSource;
            this.m_LineGroundDataGrid.Location = new System.Drawing.Point(1, 67);
            this.m_LineGroundDataGrid.Name = "m_LineGroundDataGrid";
            this.m_LineGroundDataGrid.ReadOnly = true;
            this.m_LineGroundDataGrid.ReadOnlyColor = System.Drawing.SystemColors.Control;
            this.m_LineGroundDataGrid.RowHeadersVisible = false;
            this.m_LineGroundDataGrid.Size = new System.Drawing.Size(289, 0);
            this.m_LineGroundDataGrid.TabIndex = 3;
            this.m_LineGroundDataGrid.VerifyColor = System.Drawing.Color.Red;
            // 
            // lineGroundTableColumnNameDataGridViewTextBoxColumn
            // 
            this.lineGroundTableColumnNameDataGridViewTextBoxColumn.DataPropertyName = "LineGroundTableColumnName";
            this.lineGroundTableColumnNameDataGridViewTextBoxColumn.DecLen = ((byte)(2));
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.lineGroundTableColumnNameDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle9;
            this.lineGroundTableColumnNameDataGridViewTextBoxColumn.HeaderText = "Name";
            this.lineGroundTableColumnNameDataGridViewTextBoxColumn.Name = "lineGroundTableColumnNameDataGridViewTextBoxColumn";
            this.lineGroundTableColumnNameDataGridViewTextBoxColumn.ReadOnly = true;
            this.lineGroundTableColumnNameDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.lineGroundTableColumnNameDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.lineGroundTableColumnNameDataGridViewTextBoxColumn.Width = 150;
            // 
            // lineGroundTableColumnValueDataGridViewTextBoxColumn
            // 
            this.lineGroundTableColumnValueDataGridViewTextBoxColumn.DataPropertyName = "LineGroundTableColumnValue";
            this.lineGroundTableColumnValueDataGridViewTextBoxColumn.DecLen = ((byte)(2));
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.lineGroundTableColumnValueDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle10;
            this.lineGroundTableColumnValueDataGridViewTextBoxColumn.HeaderText = "Value";
            this.lineGroundTableColumnValueDataGridViewTextBoxColumn.Name = "lineGroundTableColumnValueDataGridViewTextBoxColumn";
            this.lineGroundTableColumnValueDataGridViewTextBoxColumn.ReadOnly = true;
            this.lineGroundTableColumnValueDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.lineGroundTableColumnValueDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.lineGroundTableColumnValueDataGridViewTextBoxColumn.Width = 150;
            // 
            // LineGroundBindingSource
            // 
            this.LineGroundBindingSource.DataMember = "LineGroundTable";
            this.LineGroundBindingSource.DataSource = this.LineGroundDataSet;
            // 
            // LineGroundDataSet
            // 
            this.LineGroundDataSet.DataSetName = "NewDataSet";
            this.LineGroundDataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.LineGroundTable});
            // 
            // LineGroundTable
            // 
            this.LineGroundTable.Columns.AddRange(new System.Data.DataColumn[] {
            this.LineGroundTableColumnName,
            this.LineGroundTableColumnValue});
            this.LineGroundTable.TableName = "LineGroundTable";
            // 
            // LineGroundTableColumnName
            // 
            this.LineGroundTableColumnName.Caption = "Name";
            this.LineGroundTableColumnName.ColumnName = "LineGroundTableColumnName";
            // 
            // LineGroundTableColumnValue
            // 
            this.LineGroundTableColumnValue.Caption = "Value";
            this.LineGroundTableColumnValue.ColumnName = "LineGroundTableColumnValue";
            // 
            // m_WarehouseDataGridLine
            // 
            this.m_WarehouseDataGridLine.AllowUserToAddRows = false;
            this.m_WarehouseDataGridLine.AllowUserToDeleteRows = false;
            this.m_WarehouseDataGridLine.AutoGenerateColumns = false;
            this.m_WarehouseDataGridLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle11.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle11.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_WarehouseDataGridLine.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle11;
            this.m_WarehouseDataGridLine.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_WarehouseDataGridLine.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.exDataGridViewTextBoxColumn1,
            this.exDataGridViewTextBoxColumn2});
            this.m_WarehouseDataGridLine.ColumnsLayout = "150|150";
            this.m_WarehouseDataGridLine.DataSource = this.WarehouseBindingSource;
            this.m_WarehouseDataGridLine.Location = new System.Drawing.Point(1, 45);
            this.m_WarehouseDataGridLine.Name = "m_WarehouseDataGridLine";
            this.m_WarehouseDataGridLine.ReadOnly = true;
            this.m_WarehouseDataGridLine.ReadOnlyColor = System.Drawing.SystemColors.Control;
            this.m_WarehouseDataGridLine.RowHeadersVisible = false;
            this.m_WarehouseDataGridLine.Size = new System.Drawing.Size(289, 0);
            this.m_WarehouseDataGridLine.TabIndex = 2;
            this.m_WarehouseDataGridLine.VerifyColor = System.Drawing.Color.Red;
            // 
            // exDataGridViewTextBoxColumn1
            // 
            this.exDataGridViewTextBoxColumn1.DataPropertyName = "WarehouseTableColumnName";
            this.exDataGridViewTextBoxColumn1.DecLen = ((byte)(2));
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.exDataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle12;
            this.exDataGridViewTextBoxColumn1.HeaderText = "Name";
            this.exDataGridViewTextBoxColumn1.Name = "exDataGridViewTextBoxColumn1";
            this.exDataGridViewTextBoxColumn1.ReadOnly = true;
            this.exDataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.exDataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.exDataGridViewTextBoxColumn1.Width = 150;
            // 
            // exDataGridViewTextBoxColumn2
            // 
            this.exDataGridViewTextBoxColumn2.DataPropertyName = "WarehouseTableColumnValue";
            this.exDataGridViewTextBoxColumn2.DecLen = ((byte)(2));
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.exDataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle13;
            this.exDataGridViewTextBoxColumn2.HeaderText = "Value";
            this.exDataGridViewTextBoxColumn2.Name = "exDataGridViewTextBoxColumn2";
            this.exDataGridViewTextBoxColumn2.ReadOnly = true;
            this.exDataGridViewTextBoxColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.exDataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.exDataGridViewTextBoxColumn2.Width = 150;
            // 
            // WarehouseBindingSource
            // 
            this.WarehouseBindingSource.DataMember = "WarehouseTable";
            this.WarehouseBindingSource.DataSource = this.WarehouseDataSet;
            // 
            // WarehouseDataSet
            // 
            this.WarehouseDataSet.DataSetName = "NewDataSet";
            this.WarehouseDataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.WarehouseTable});
            // 
            // WarehouseTable
            // 
            this.WarehouseTable.Columns.AddRange(new System.Data.DataColumn[] {
            this.WarehouseTableColumnName,
            this.WarehouseTableColumnValue});
            this.WarehouseTable.TableName = "WarehouseTable";
            // 
            // WarehouseTableColumnName
            // 
            this.WarehouseTableColumnName.Caption = "Name";
            this.WarehouseTableColumnName.ColumnName = "WarehouseTableColumnName";
            // 
            // WarehouseTableColumnValue
            // 
            this.WarehouseTableColumnValue.Caption = "Value";
            this.WarehouseTableColumnValue.ColumnName = "WarehouseTableColumnValue";
            // 
            // m_LineImpedanceDataGrid
            // 
            this.m_LineImpedanceDataGrid.AllowUserToAddRows = false;
            this.m_LineImpedanceDataGrid.AllowUserToDeleteRows = false;
            this.m_LineImpedanceDataGrid.AutoGenerateColumns = false;
            this.m_LineImpedanceDataGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle14.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle14.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_LineImpedanceDataGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle14;
            this.m_LineImpedanceDataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_LineImpedanceDataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.lineImpedanceTableColumnNameDataGridViewTextBoxColumn,
            this.lineImpedanceTableColumnValueDataGridViewTextBoxColumn});
            this.m_LineImpedanceDataGrid.ColumnsLayout = "150|150";
            this.m_LineImpedanceDataGrid.DataSource = this.LineImpedanceBindingSource;
            this.m_LineImpedanceDataGrid.Location = new System.Drawing.Point(1, 23);
            this.m_LineImpedanceDataGrid.Name = "m_LineImpedanceDataGrid";
            this.m_LineImpedanceDataGrid.ReadOnly = true;
            this.m_LineImpedanceDataGrid.ReadOnlyColor = System.Drawing.SystemColors.Control;
            this.m_LineImpedanceDataGrid.RowHeadersVisible = false;
            this.m_LineImpedanceDataGrid.Size = new System.Drawing.Size(289, 0);
            this.m_LineImpedanceDataGrid.TabIndex = 5;
            this.m_LineImpedanceDataGrid.VerifyColor = System.Drawing.Color.Red;
            // 
            // lineImpedanceTableColumnNameDataGridViewTextBoxColumn
            // 
            this.lineImpedanceTableColumnNameDataGridViewTextBoxColumn.DataPropertyName = "LineImpedanceTableColumnName";
            this.lineImpedanceTableColumnNameDataGridViewTextBoxColumn.DecLen = ((byte)(2));
            this.lineImpedanceTableColumnNameDataGridViewTextBoxColumn.HeaderText = "Name";
            this.lineImpedanceTableColumnNameDataGridViewTextBoxColumn.Name = "lineImpedanceTableColumnNameDataGridViewTextBoxColumn";
            this.lineImpedanceTableColumnNameDataGridViewTextBoxColumn.ReadOnly = true;
            this.lineImpedanceTableColumnNameDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.lineImpedanceTableColumnNameDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.lineImpedanceTableColumnNameDataGridViewTextBoxColumn.Width = 150;
            // 
            // lineImpedanceTableColumnValueDataGridViewTextBoxColumn
            // 
            this.lineImpedanceTableColumnValueDataGridViewTextBoxColumn.DataPropertyName = "LineImpedanceTableColumnValue";
            this.lineImpedanceTableColumnValueDataGridViewTextBoxColumn.DecLen = ((byte)(2));
            this.lineImpedanceTableColumnValueDataGridViewTextBoxColumn.HeaderText = "Value";
            this.lineImpedanceTableColumnValueDataGridViewTextBoxColumn.Name = "lineImpedanceTableColumnValueDataGridViewTextBoxColumn";
            this.lineImpedanceTableColumnValueDataGridViewTextBoxColumn.ReadOnly = true;
            this.lineImpedanceTableColumnValueDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.lineImpedanceTableColumnValueDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.lineImpedanceTableColumnValueDataGridViewTextBoxColumn.Width = 150;
            // 
            // LineImpedanceBindingSource
            // 
            this.LineImpedanceBindingSource.DataMember = "LineImpedanceTable";
            this.LineImpedanceBindingSource.DataSource = this.LineImpedanceDataSet;
            // 
            // LineImpedanceDataSet
            // 
            this.LineImpedanceDataSet.DataSetName = "NewDataSet";
            this.LineImpedanceDataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.LineImpedanceTable});
            // 
            // LineImpedanceTable
            // 
            this.LineImpedanceTable.Columns.AddRange(new System.Data.DataColumn[] {
            this.LineImpedanceTableColumnName,
            this.LineImpedanceTableColumnValue});
            this.LineImpedanceTable.TableName = "LineImpedanceTable";
            // 
            // LineImpedanceTableColumnName
            // 
            this.LineImpedanceTableColumnName.Caption = "Name";
            this.LineImpedanceTableColumnName.ColumnName = "LineImpedanceTableColumnName";
            // 
            // LineImpedanceTableColumnValue
            // 
            this.LineImpedanceTableColumnValue.Caption = "Value";
            this.LineImpedanceTableColumnValue.ColumnName = "LineImpedanceTableColumnValue";
            // 
            // lineImpedanceGroupBarItem
            // 
            this.lineImpedanceGroupBarItem.Client = this.m_LineImpedanceDataGrid;
            this.lineImpedanceGroupBarItem.Text = "Line Z";
            // 
            // linePhaseGroupBarItem
            // 
            this.linePhaseGroupBarItem.Client = this.m_WarehouseDataGridLine;
            this.linePhaseGroupBarItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.linePhaseGroupBarItem.Text = "Line Phase";
            // 
            // lineGroundGroupBarItem
            // 
            this.lineGroundGroupBarItem.Client = this.m_LineGroundDataGrid;
            this.lineGroundGroupBarItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lineGroundGroupBarItem.Text = "Line Ground";
            // 
            // lineConfigGroupBarItem
            // 
            this.lineConfigGroupBarItem.Client = this.m_LineConfigDataGrid;
            this.lineConfigGroupBarItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lineConfigGroupBarItem.Text = "Line Configuration";
            // 
            // m_WarehouseDataGrid
            // 
            this.m_WarehouseDataGrid.AllowUserToAddRows = false;
            this.m_WarehouseDataGrid.AllowUserToDeleteRows = false;
            this.m_WarehouseDataGrid.AutoGenerateColumns = false;
            this.m_WarehouseDataGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle15.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle15.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle15.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_WarehouseDataGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle15;
            this.m_WarehouseDataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_WarehouseDataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.WarehouseGridColumnName,
            this.WarehouseGridColumnValue});
            this.m_WarehouseDataGrid.ColumnsLayout = "150|150";
            this.m_WarehouseDataGrid.DataSource = this.WarehouseBindingSource;
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle16.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle16.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle16.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle16.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle16.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.m_WarehouseDataGrid.DefaultCellStyle = dataGridViewCellStyle16;
            this.m_WarehouseDataGrid.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_WarehouseDataGrid.Location = new System.Drawing.Point(3, 426);
            this.m_WarehouseDataGrid.Name = "m_WarehouseDataGrid";
            this.m_WarehouseDataGrid.ReadOnly = true;
            this.m_WarehouseDataGrid.ReadOnlyColor = System.Drawing.SystemColors.Control;
            this.m_WarehouseDataGrid.RowHeadersVisible = false;
            this.m_WarehouseDataGrid.Size = new System.Drawing.Size(291, 197);
            this.m_WarehouseDataGrid.TabIndex = 1;
            this.m_WarehouseDataGrid.VerifyColor = System.Drawing.Color.Red;
            // 
            // WarehouseGridColumnName
            // 
            this.WarehouseGridColumnName.DataPropertyName = "WarehouseTableColumnName";
            this.WarehouseGridColumnName.DecLen = ((byte)(2));
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.WarehouseGridColumnName.DefaultCellStyle = dataGridViewCellStyle17;
            this.WarehouseGridColumnName.HeaderText = "Name";
            this.WarehouseGridColumnName.Name = "WarehouseGridColumnName";
            this.WarehouseGridColumnName.ReadOnly = true;
            this.WarehouseGridColumnName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.WarehouseGridColumnName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.WarehouseGridColumnName.Width = 150;
            // 
            // WarehouseGridColumnValue
            // 
            this.WarehouseGridColumnValue.DataPropertyName = "WarehouseTableColumnValue";
            this.WarehouseGridColumnValue.DecLen = ((byte)(2));
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.WarehouseGridColumnValue.DefaultCellStyle = dataGridViewCellStyle18;
            this.WarehouseGridColumnValue.HeaderText = "Value";
            this.WarehouseGridColumnValue.Name = "WarehouseGridColumnValue";
            this.WarehouseGridColumnValue.ReadOnly = true;
            this.WarehouseGridColumnValue.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.WarehouseGridColumnValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.WarehouseGridColumnValue.Width = 150;
            // 
            // panelRightMid
            // 
            this.panelRightMid.Controls.Add(this.m_BtnImpWarehouse);
            this.panelRightMid.Controls.Add(this.m_BtnConfigWarehouse);
            this.panelRightMid.Controls.Add(this.m_BtnGrdWarehouse);
            this.panelRightMid.Controls.Add(this.m_BtnWarehouse);
            this.panelRightMid.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelRightMid.Location = new System.Drawing.Point(3, 623);
            this.panelRightMid.Name = "panelRightMid";
            this.panelRightMid.Size = new System.Drawing.Size(291, 54);
            this.panelRightMid.TabIndex = 0;
            // 
            // m_BtnImpWarehouse
            // 
            this.m_BtnImpWarehouse.Location = new System.Drawing.Point(5, 4);
            this.m_BtnImpWarehouse.Name = "m_BtnImpWarehouse";
            this.m_BtnImpWarehouse.Size = new System.Drawing.Size(129, 23);
            this.m_BtnImpWarehouse.TabIndex = 3;
            this.m_BtnImpWarehouse.Text = "Z Warehouse...";
            this.m_BtnImpWarehouse.UseVisualStyleBackColor = true;
            this.m_BtnImpWarehouse.Click += new System.EventHandler(this.m_BtnImpWarehouse_Click);
            // 
            // m_BtnConfigWarehouse
            // 
            this.m_BtnConfigWarehouse.Location = new System.Drawing.Point(140, 29);
            this.m_BtnConfigWarehouse.Name = "m_BtnConfigWarehouse";
            this.m_BtnConfigWarehouse.Size = new System.Drawing.Size(145, 21);
            this.m_BtnConfigWarehouse.TabIndex = 2;
            this.m_BtnConfigWarehouse.Text = "Configuration Warehouse...";
            this.m_BtnConfigWarehouse.UseVisualStyleBackColor = true;
            this.m_BtnConfigWarehouse.Click += new System.EventHandler(this.m_BtnConfigWarehouse_Click);
            // 
            // m_BtnGrdWarehouse
            // 
            this.m_BtnGrdWarehouse.Location = new System.Drawing.Point(140, 5);
            this.m_BtnGrdWarehouse.Name = "m_BtnGrdWarehouse";
            this.m_BtnGrdWarehouse.Size = new System.Drawing.Size(145, 21);
            this.m_BtnGrdWarehouse.TabIndex = 1;
            this.m_BtnGrdWarehouse.Text = "Ground Cond Warehouse...";
            this.m_BtnGrdWarehouse.UseVisualStyleBackColor = true;
            this.m_BtnGrdWarehouse.Click += new System.EventHandler(this.m_BtnGrdWarehouse_Click);
            // 
            // m_BtnWarehouse
            // 
            this.m_BtnWarehouse.Location = new System.Drawing.Point(5, 28);
            this.m_BtnWarehouse.Name = "m_BtnWarehouse";
            this.m_BtnWarehouse.Size = new System.Drawing.Size(129, 23);
            this.m_BtnWarehouse.TabIndex = 0;
            this.m_BtnWarehouse.Text = "Phase Warehouse...";
            this.m_BtnWarehouse.UseVisualStyleBackColor = true;
            this.m_BtnWarehouse.Click += new System.EventHandler(this.m_BtnWarehouse_Click);
            // 
            // panelRightTop
            // 
            this.panelRightTop.Controls.Add(this.m_TxtType);
            this.panelRightTop.Controls.Add(this.labelType);
            this.panelRightTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelRightTop.Location = new System.Drawing.Point(0, 0);
            this.panelRightTop.Name = "panelRightTop";
            this.panelRightTop.Size = new System.Drawing.Size(297, 32);
            this.panelRightTop.TabIndex = 0;
            // 
            // m_TxtType
            // 
            this.m_TxtType.Location = new System.Drawing.Point(110, 6);
            this.m_TxtType.Name = "m_TxtType";
            this.m_TxtType.ReadOnly = true;
            this.m_TxtType.Size = new System.Drawing.Size(129, 20);
            this.m_TxtType.TabIndex = 1;
            this.m_TxtType.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // labelType
            // 
            this.labelType.AutoSize = true;
            this.labelType.Location = new System.Drawing.Point(73, 9);
            this.labelType.Name = "labelType";
            this.labelType.Size = new System.Drawing.Size(31, 13);
            this.labelType.TabIndex = 0;
            this.labelType.Text = "Type";
            this.labelType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_BtnClose
            // 
            this.m_BtnClose.Location = new System.Drawing.Point(905, 6);
            this.m_BtnClose.Margin = new System.Windows.Forms.Padding(20, 3, 20, 3);
            this.m_BtnClose.Name = "m_BtnClose";
            this.m_BtnClose.Size = new System.Drawing.Size(75, 23);
            this.m_BtnClose.TabIndex = 5;
            this.m_BtnClose.Text = "Close";
            this.m_BtnClose.UseVisualStyleBackColor = true;
            // 
            // m_BtnHelp
            // 
            this.m_BtnHelp.Location = new System.Drawing.Point(807, 6);
            this.m_BtnHelp.Name = "m_BtnHelp";
            this.m_BtnHelp.Size = new System.Drawing.Size(75, 23);
            this.m_BtnHelp.TabIndex = 4;
            this.m_BtnHelp.Text = "Help";
            this.m_BtnHelp.UseVisualStyleBackColor = true;
            // 
            // m_BtnFind
            // 
            this.m_BtnFind.Location = new System.Drawing.Point(724, 6);
            this.m_BtnFind.Name = "m_BtnFind";
            this.m_BtnFind.Size = new System.Drawing.Size(77, 23);
            this.m_BtnFind.TabIndex = 3;
            this.m_BtnFind.Text = "Find";
            this.m_BtnFind.UseVisualStyleBackColor = true;
            // 
            // baseSplitContainer
            // 
            this.baseSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.baseSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.baseSplitContainer.IsSplitterFixed = true;
            this.baseSplitContainer.Location = new System.Drawing.Point(0, 0);
            this.baseSplitContainer.Name = "baseSplitContainer";
            this.baseSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.baseSplitContainer.Panel1.Controls.Add(this.topSplitContainer);
            this.baseSplitContainer.Panel2.Controls.Add(this.optionsPpanel);
            this.baseSplitContainer.Panel2.Controls.Add(this.bottomPanel);
            this.baseSplitContainer.Size = new System.Drawing.Size(1000, 747);
            this.baseSplitContainer.SplitterDistance = 712;
            this.baseSplitContainer.TabIndex = 6;
            this.baseSplitContainer.TabStop = false;
            // 
            // optionsPpanel
            // 
            this.optionsPpanel.Controls.Add(this.filterGroup);
            this.optionsPpanel.Controls.Add(this.optionsGroup);
            this.optionsPpanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.optionsPpanel.Location = new System.Drawing.Point(0, 0);
            this.optionsPpanel.Name = "optionsPpanel";
            this.optionsPpanel.Size = new System.Drawing.Size(1000, 0);
            this.optionsPpanel.TabIndex = 7;
            this.optionsPpanel.Visible = false;
            // 
            // filterGroup
            // 
            this.filterGroup.Controls.Add(this.m_ChkLoad);
            this.filterGroup.Controls.Add(this.m_ChkStreetLight);
            this.filterGroup.Controls.Add(this.m_ChkSecondary);
            this.filterGroup.Controls.Add(this.m_ChkPrimary);
            this.filterGroup.Controls.Add(this.m_ChkSubXfmr);
            this.filterGroup.Controls.Add(this.m_ChkXfmr);
            this.filterGroup.Controls.Add(this.m_ChkEdge);
            this.filterGroup.Controls.Add(this.m_ChkJunction);
            this.filterGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.filterGroup.Location = new System.Drawing.Point(301, 0);
            this.filterGroup.Name = "filterGroup";
            this.filterGroup.Size = new System.Drawing.Size(699, 0);
            this.filterGroup.TabIndex = 1;
            this.filterGroup.TabStop = false;
            this.filterGroup.Text = "Display Filter";
            // 
            // m_ChkLoad
            // 
            this.m_ChkLoad.AutoSize = true;
            this.m_ChkLoad.Checked = true;
            this.m_ChkLoad.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ChkLoad.Location = new System.Drawing.Point(448, 65);
            this.m_ChkLoad.Name = "m_ChkLoad";
            this.m_ChkLoad.Size = new System.Drawing.Size(105, 17);
            this.m_ChkLoad.TabIndex = 7;
            this.m_ChkLoad.Text = "Load Distribution";
            this.m_ChkLoad.UseVisualStyleBackColor = true;
            this.m_ChkLoad.CheckedChanged += new System.EventHandler(this.m_ChkLoad_CheckedChanged);
            // 
            // m_ChkStreetLight
            // 
            this.m_ChkStreetLight.AutoSize = true;
            this.m_ChkStreetLight.Checked = true;
            this.m_ChkStreetLight.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ChkStreetLight.Location = new System.Drawing.Point(267, 65);
            this.m_ChkStreetLight.Name = "m_ChkStreetLight";
            this.m_ChkStreetLight.Size = new System.Drawing.Size(80, 17);
            this.m_ChkStreetLight.TabIndex = 6;
            this.m_ChkStreetLight.Text = "Street Light";
            this.m_ChkStreetLight.UseVisualStyleBackColor = true;
            this.m_ChkStreetLight.CheckedChanged += new System.EventHandler(this.m_ChkStreetLight_CheckedChanged);
            // 
            // m_ChkSecondary
            // 
            this.m_ChkSecondary.AutoSize = true;
            this.m_ChkSecondary.Checked = true;
            this.m_ChkSecondary.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ChkSecondary.Location = new System.Drawing.Point(448, 42);
            this.m_ChkSecondary.Name = "m_ChkSecondary";
            this.m_ChkSecondary.Size = new System.Drawing.Size(169, 17);
            this.m_ChkSecondary.TabIndex = 5;
            this.m_ChkSecondary.Text = "Secondary Distribution System";
            this.m_ChkSecondary.UseVisualStyleBackColor = true;
            this.m_ChkSecondary.CheckedChanged += new System.EventHandler(this.m_ChkSecondary_CheckedChanged);
            // 
            // m_ChkPrimary
            // 
            this.m_ChkPrimary.AutoSize = true;
            this.m_ChkPrimary.Checked = true;
            this.m_ChkPrimary.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ChkPrimary.Location = new System.Drawing.Point(448, 19);
            this.m_ChkPrimary.Name = "m_ChkPrimary";
            this.m_ChkPrimary.Size = new System.Drawing.Size(152, 17);
            this.m_ChkPrimary.TabIndex = 4;
            this.m_ChkPrimary.Text = "Primary Distribution System";
            this.m_ChkPrimary.UseVisualStyleBackColor = true;
            this.m_ChkPrimary.CheckedChanged += new System.EventHandler(this.m_ChkPrimary_CheckedChanged);
            // 
            // m_ChkSubXfmr
            // 
            this.m_ChkSubXfmr.AutoSize = true;
            this.m_ChkSubXfmr.Checked = true;
            this.m_ChkSubXfmr.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ChkSubXfmr.Location = new System.Drawing.Point(267, 42);
            this.m_ChkSubXfmr.Name = "m_ChkSubXfmr";
            this.m_ChkSubXfmr.Size = new System.Drawing.Size(146, 17);
            this.m_ChkSubXfmr.TabIndex = 3;
            this.m_ChkSubXfmr.Text = "Sub-Transmission System";
            this.m_ChkSubXfmr.UseVisualStyleBackColor = true;
            this.m_ChkSubXfmr.CheckedChanged += new System.EventHandler(this.m_ChkSubXfmr_CheckedChanged);
            // 
            // m_ChkXfmr
            // 
            this.m_ChkXfmr.AutoSize = true;
            this.m_ChkXfmr.Checked = true;
            this.m_ChkXfmr.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ChkXfmr.Location = new System.Drawing.Point(267, 19);
            this.m_ChkXfmr.Name = "m_ChkXfmr";
            this.m_ChkXfmr.Size = new System.Drawing.Size(124, 17);
            this.m_ChkXfmr.TabIndex = 2;
            this.m_ChkXfmr.Text = "Transmission System";
            this.m_ChkXfmr.UseVisualStyleBackColor = true;
            this.m_ChkXfmr.CheckedChanged += new System.EventHandler(this.m_ChkXfmr_CheckedChanged);
            // 
            // m_ChkEdge
            // 
            this.m_ChkEdge.AutoSize = true;
            this.m_ChkEdge.Checked = true;
            this.m_ChkEdge.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ChkEdge.Location = new System.Drawing.Point(38, 42);
            this.m_ChkEdge.Name = "m_ChkEdge";
            this.m_ChkEdge.Size = new System.Drawing.Size(165, 17);
            this.m_ChkEdge.TabIndex = 1;
            this.m_ChkEdge.Text = "Line/Cable/Impedance/Load";
            this.m_ChkEdge.UseVisualStyleBackColor = true;
            this.m_ChkEdge.CheckedChanged += new System.EventHandler(this.m_ChkEdge_CheckedChanged);
            // 
            // m_ChkJunction
            // 
            this.m_ChkJunction.AutoSize = true;
            this.m_ChkJunction.Checked = true;
            this.m_ChkJunction.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ChkJunction.Location = new System.Drawing.Point(38, 19);
            this.m_ChkJunction.Name = "m_ChkJunction";
            this.m_ChkJunction.Size = new System.Drawing.Size(93, 17);
            this.m_ChkJunction.TabIndex = 0;
            this.m_ChkJunction.Text = "Junction Point";
            this.m_ChkJunction.UseVisualStyleBackColor = true;
            this.m_ChkJunction.CheckedChanged += new System.EventHandler(this.m_ChkJunction_CheckedChanged);
            // 
            // optionsGroup
            // 
            this.optionsGroup.Controls.Add(this.m_ChkSelectAndZoom);
            this.optionsGroup.Controls.Add(this.m_RadExpandAllSubLevel);
            this.optionsGroup.Controls.Add(this.m_RadExpandOneLevel);
            this.optionsGroup.Dock = System.Windows.Forms.DockStyle.Left;
            this.optionsGroup.Location = new System.Drawing.Point(0, 0);
            this.optionsGroup.Name = "optionsGroup";
            this.optionsGroup.Size = new System.Drawing.Size(301, 0);
            this.optionsGroup.TabIndex = 0;
            this.optionsGroup.TabStop = false;
            this.optionsGroup.Text = "Options";
            // 
            // m_ChkSelectAndZoom
            // 
            this.m_ChkSelectAndZoom.AutoSize = true;
            this.m_ChkSelectAndZoom.Location = new System.Drawing.Point(41, 65);
            this.m_ChkSelectAndZoom.Name = "m_ChkSelectAndZoom";
            this.m_ChkSelectAndZoom.Size = new System.Drawing.Size(145, 17);
            this.m_ChkSelectAndZoom.TabIndex = 2;
            this.m_ChkSelectAndZoom.Text = "Select and Zoom to View";
            this.m_ChkSelectAndZoom.UseVisualStyleBackColor = true;
            this.m_ChkSelectAndZoom.CheckedChanged += new System.EventHandler(this.m_ChkSelectAndZoom_CheckedChanged);
            // 
            // m_RadExpandAllSubLevel
            // 
            this.m_RadExpandAllSubLevel.AutoSize = true;
            this.m_RadExpandAllSubLevel.Location = new System.Drawing.Point(41, 42);
            this.m_RadExpandAllSubLevel.Name = "m_RadExpandAllSubLevel";
            this.m_RadExpandAllSubLevel.Size = new System.Drawing.Size(126, 17);
            this.m_RadExpandAllSubLevel.TabIndex = 1;
            this.m_RadExpandAllSubLevel.TabStop = true;
            this.m_RadExpandAllSubLevel.Text = "Expand All Sub-Level";
            this.m_RadExpandAllSubLevel.UseVisualStyleBackColor = true;
            this.m_RadExpandAllSubLevel.CheckedChanged += new System.EventHandler(this.m_RadExpandAllSubLevel_CheckedChanged);
            // 
            // m_RadExpandOneLevel
            // 
            this.m_RadExpandOneLevel.AutoSize = true;
            this.m_RadExpandOneLevel.Checked = true;
            this.m_RadExpandOneLevel.Location = new System.Drawing.Point(41, 19);
            this.m_RadExpandOneLevel.Name = "m_RadExpandOneLevel";
            this.m_RadExpandOneLevel.Size = new System.Drawing.Size(113, 17);
            this.m_RadExpandOneLevel.TabIndex = 0;
            this.m_RadExpandOneLevel.TabStop = true;
            this.m_RadExpandOneLevel.Text = "Expand One Level";
            this.m_RadExpandOneLevel.UseVisualStyleBackColor = true;
            this.m_RadExpandOneLevel.CheckedChanged += new System.EventHandler(this.m_RadExpandOneLevel_CheckedChanged);
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.m_BtnClose);
            this.bottomPanel.Controls.Add(this.m_BtnHelp);
            this.bottomPanel.Controls.Add(this.m_BtnFind);
            this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bottomPanel.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.bottomPanel.Location = new System.Drawing.Point(0, -3);
            this.bottomPanel.Name = "bottomPanel";
            this.bottomPanel.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.bottomPanel.Size = new System.Drawing.Size(1000, 34);
            this.bottomPanel.TabIndex = 6;
            // 
            // DalbeViaObjEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.baseSplitContainer);
            this.Name = "DalbeViaObjEditor";
            this.Size = new System.Drawing.Size(1000, 747);
            this.Load += new System.EventHandler(this.DalbeViaObjEditor_Load);
            this.Resize += new System.EventHandler(this.DalbeViaObjEditor_Resize);
            this.topSplitContainer.Panel1.ResumeLayout(false);
            this.topSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.topSplitContainer)).EndInit();
            this.topSplitContainer.ResumeLayout(false);
            this.objectGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_ObjectTree)).EndInit();
            this.panelLeftBottom.ResumeLayout(false);
            this.panelLeftTop.ResumeLayout(false);
            this.panelLeftTop.PerformLayout();
            this.baseRtSplitContainer.Panel1.ResumeLayout(false);
            this.baseRtSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.baseRtSplitContainer)).EndInit();
            this.baseRtSplitContainer.ResumeLayout(false);
            this.midSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.midSplitContainer)).EndInit();
            this.midSplitContainer.ResumeLayout(false);
            this.propertyGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_PropDataGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PropBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PropDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PropTable)).EndInit();
            this.panelMidBottom.ResumeLayout(false);
            this.panelMidTop.ResumeLayout(false);
            this.panelMidTop.PerformLayout();
            this.warehouseGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.warehousePaletteGroupBar)).EndInit();
            this.warehousePaletteGroupBar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_LineConfigDataGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LineConfigBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LineConfigDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LineConfigTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_LineGroundDataGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LineGroundBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LineGroundDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LineGroundTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_WarehouseDataGridLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.WarehouseBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.WarehouseDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.WarehouseTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_LineImpedanceDataGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LineImpedanceBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LineImpedanceDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LineImpedanceTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_WarehouseDataGrid)).EndInit();
            this.panelRightMid.ResumeLayout(false);
            this.panelRightTop.ResumeLayout(false);
            this.panelRightTop.PerformLayout();
            this.baseSplitContainer.Panel1.ResumeLayout(false);
            this.baseSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.baseSplitContainer)).EndInit();
            this.baseSplitContainer.ResumeLayout(false);
            this.optionsPpanel.ResumeLayout(false);
            this.filterGroup.ResumeLayout(false);
            this.filterGroup.PerformLayout();
            this.optionsGroup.ResumeLayout(false);
            this.optionsGroup.PerformLayout();
            this.bottomPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

    }
}
