/*
 * Edits a two-level mapping in a dialog: each parent row of the VoltageTable table expands into
 * the VoltageMap rows whose GISEquipment matches its GISEquip, and the user picks a voltage code,
 * editor value, unit and grounding type for each child row. InitMyProps loads both tables from a
 * project file over OLE DB, or takes a DataSet handed in, then builds value lists from the
 * VoltageMap rows before it binds the grid and lays out both bands. Grid events keep the drop-down
 * lists matched to the active parent row, track the single expanded parent and the right-clicked
 * child row, and raise m_MappingChanged on edits and deletions. Save and OK drop blank rows and
 * write the VoltageMap table back through m_adPD. OK and Cancel then close the connection and
 * dispose the data and the grid.
 */
namespace IxveFen {
    using TormeLia;
    using TELTERIX;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Data;
    using System.Data.OleDb;
    using System.Drawing;
    using System.Globalization;
    using System.Windows.Forms;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinGrid;
    using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;

    public class VoltageMapGrid : Form {
        /// <summary>
        /// Background for child rows that IsBlocked flags; SetBlockedRows applies it together with
        /// NoEdit.
        /// </summary>
        private System.Drawing.Color mk_vBlockedColor;
        /// <summary>
        /// Background that SetReadOnlyRows gives every parent and child row when the form is
        /// read-only.
        /// </summary>
        private System.Drawing.Color mk_vReadonlyColor;
        /// <summary>
        /// Becomes true on the first cell value that differs from its original value, or on any
        /// grid row deletion. Only InitMyProps clears it, so a save does not reset it; callers read
        /// it through MappingChanged.
        /// </summary>
        private bool m_MappingChanged;
        /// <summary>
        /// Re-entrancy guard for AfterCellUpdate: the handler sets it while it writes other cells
        /// of the same row, so those writes do not run the handler again.
        /// </summary>
        private bool m_IsInAfterCellUpdate;
        /// <summary>
        /// Taken from PDEImport. When set, SetReadOnlyRows locks every row, and the Delete/Insert
        /// keys and the right-click menu do nothing.
        /// </summary>
        private bool m_ReadOnly;
        private string m_sFieldMap = string.Empty;
        private string m_sTableMap = string.Empty;
        private string m_VoltFieldTable = string.Empty;
        /// <summary>
        /// One row per equipment name in m_equipArray order. Column 0 holds the name and columns 1
        /// onward hold its voltage codes in table order; unused slots stay null.
        /// </summary>
        private string[,] m_VoltListArray;
        private int m_codeCount;
        private string ThirdPartyName;
        private string m_sVoltageTable;
        private DataSet m_dsVM;
        private DataTable m_dtVCode;
        private DataTable m_dtVTable;
        /// <summary>
        /// The distinct GISEquipment values of the VoltageMap rows, sorted.
        /// CreateListOfVoltageCodes and CreateGISValueLists index by it.
        /// </summary>
        private ArrayList m_equipArray;
        protected Hashtable m_htBus;
        protected Hashtable m_htJunction;
        protected Hashtable m_htElectricDev;
        protected Hashtable m_htLine;
        protected Hashtable m_htPD;
        protected Hashtable m_htSW;
        protected Hashtable m_htXform;
        protected Hashtable m_htVReg;
        private DataSet m_dsVoltageMap;
        private string m_sVoltageMap;
        private string m_thirdPartyName;
        /// <summary>
        /// ETAPTable text whose list UpdateFieldList last bound to the ETAPEditorValue column;
        /// AfterRowActivate compares against it.
        /// </summary>
        private string m_PresentTable;
        private string m_Present3PTable;
        /// <summary>
        /// Number of child rows with a blank VoltageCode above the clicked or active row. MouseDown
        /// and KeyDown set it; append and delete reset it to 0.
        /// </summary>
        private int m_BlankRows;
        /// <summary>
        /// Index of the child row under the last right-click, or of the active child for Insert; -1
        /// means none. APPEND_MENU_Click needs it to locate the row to copy.
        /// </summary>
        private int m_ClickedRowIndex;
        /// <summary>
        /// A collection of its own, not added to the grid layout, with one list of voltage codes
        /// per equipment name. Update3PFieldList swaps these lists onto the VoltageCode column.
        /// </summary>
        private ValueListsCollection m_GISValueLists;
        /// <summary>
        /// Fills the VoltageTable table from the project file.
        /// </summary>
        private OleDbDataAdapter m_adTable;
        /// <summary>
        /// Fills the VoltageMap table and writes it back in SaveChanges, with commands from an
        /// OleDbCommandBuilder.
        /// </summary>
        private OleDbDataAdapter m_adPD;
        /// <summary>
        /// The one parent row now expanded. BeforeRowExpanded sets it and AfterRowCollapsed clears
        /// it; key, mouse, append and delete handlers act only on its children.
        /// </summary>
        private UltraGridRow m_CurrentExpandedRow;
        private OleDbConnection m_con;
        /// <summary>
        /// Used only in AfterCellUpdate, which turns the parent's ETAPTable text into the tag
        /// passed to ETCommonProps.
        /// </summary>
        private NortaNo m_voltMapGU;
        protected bool m_ditribution;
        private IContainer components;
        private SplitContainer splitContainerVMap1;
        private Button btnVMapSave;
        private Button btnVMapOK;
        private Button btnVMapCancel;
        private Button btnVMapHelp;
        private ContextMenuStrip ContexMenu;
        private ToolStripMenuItem DELETE_MENU;
        private ToolStripMenuItem APPEND_MENU;
        private UltraGrid ugVoltageTable;

        /// <summary>
        /// The DataSet handed on is null, so the grid has data only when ProjectPathAndName is
        /// non-empty and RefreshData loads the file.
        /// </summary>
        public VoltageMapGrid(string ProjectPathAndName, bool PDEImport, bool ditribution) {
            DataSet dsVoltageMap = null;
            InitMyProps(ref dsVoltageMap, ProjectPathAndName, PDEImport, ditribution);
        }

        /// <summary>
        /// The order matters. InitializeComponent creates the grid, the tables are looked up after
        /// loading, and the value lists exist before binding. InitMyLayout runs after DataSource is
        /// set because it reaches band 1, the child band the grid builds from the DataSet relation.
        /// </summary>
        private void InitMyProps(ref DataSet dsVoltageMap, string ProjectPathAndName, bool PDEImport, bool distribution) {
            this.InitializeComponent();
            this.m_sVoltageMap = "VoltageMap";
            this.m_sTableMap = "TableMap";
            this.m_sFieldMap = "FieldMap";
            this.m_sVoltageTable = "VoltageTable";
            this.m_ditribution = distribution;
            // Both name fields get the same literal. IsBlocked and AfterCellUpdate test
            // m_thirdPartyName, while IsUserAddedFieldMap and DeleteSelectedMappings test
            // ThirdPartyName.
            this.ThirdPartyName = this.m_thirdPartyName = "ArcGIS";
            this.m_voltMapGU = new NortaNo();
            this.mk_vBlockedColor = Color.Lavender;
            this.mk_vReadonlyColor = Color.FromKnownColor(KnownColor.Control);
            this.m_ReadOnly = PDEImport;
            // A non-empty path opens the file and fills m_dsVM, keeping the connection open.
            // Otherwise the DataSet passed in is used and m_con stays null, so IsBlocked returns
            // false and SaveChanges writes nothing.
            if (ProjectPathAndName != string.Empty) {
                this.RefreshData(ProjectPathAndName);
            } else {
                this.m_dsVM = dsVoltageMap;
            }
            this.m_dtVTable = this.m_dsVM.Tables[this.m_sVoltageTable];
            this.m_dtVCode = this.m_dsVM.Tables[this.m_sVoltageMap];
            // CreateVoltageMapTable must run first because it fills m_equipArray, which the
            // voltage code array and the GIS value lists are built from.
            this.CreateVoltageMapTable();
            this.CreateListOfVoltageCodes();
            this.CreateETAPValueList();
            this.CreateGISValueLists();
            // Binding the parent table lets the grid show the related VoltageMap rows as band 1.
            this.ugVoltageTable.DataSource = this.m_dsVM.Tables[this.m_sVoltageTable];
            // The parent band is laid out first; the child band call then binds the drop-down
            // lists for the first or active parent row.
            this.InitMyLayout(this.m_sVoltageTable);
            this.InitMyLayout(this.m_sVoltageMap);

            UltraGridRow row = ugVoltageTable.GetRow(ChildRow.First); // By default collapse out all of the Gis Equip rows. Otherwise, by default all of the columns are opened out.  
            while (row != null) {
                row.Expanded = false;
                row = row.GetSibling(SiblingRow.Next);
            }
            // Runs after the collapse loop and locks all rows only when the form was opened
            // read-only.
            this.SetReadOnlyRows();

            // Resets the tracking state last, so the form opens with no tracked expanded row and
            // MappingChanged reading false.
            this.m_CurrentExpandedRow = null;
            this.m_MappingChanged = false;
            this.m_IsInAfterCellUpdate = false;
        }

        /// <summary>
        /// Called once per band name. The shared Override and AutoFit settings are reapplied on
        /// each call, and a name matching neither table gets only those.
        /// </summary>
        private void InitMyLayout(string BandName) {
            this.ugVoltageTable.DisplayLayout.Override.AllowColSizing = AllowColSizing.Synchronized;
            this.ugVoltageTable.DisplayLayout.AutoFitColumns = true;
            this.ugVoltageTable.DisplayLayout.Bands[0].HeaderVisible = false;
            this.ugVoltageTable.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.Select;
            this.ugVoltageTable.DisplayLayout.Bands[1].Override.HeaderClickAction = HeaderClickAction.SortSingle;
            UltraGridColumn column;
            if (BandName.CompareTo(this.m_sVoltageTable) == 0) {
                // Parent cells only label the equipment pair and cannot be edited; children are
                // edited under them.
                column = this.ugVoltageTable.DisplayLayout.Bands[0].Columns["GISEquip"];
                column.Header.Caption = "ArcGIS Equipment";
                column.CellActivation = Activation.NoEdit;
                column = this.ugVoltageTable.DisplayLayout.Bands[0].Columns["ETAPTable"];
                column.Header.Caption = "ETAP Equipment";
                column.CellActivation = Activation.NoEdit;
            } else if (BandName.CompareTo(this.m_sVoltageMap) == 0) {
                ValueList voltageUnitList;
                ValueListItem voltageUnitItem;
                ValueList groundingTypeList;
                ValueListItem groundingTypeItem;
                UltraGridColumn dropDownColumn;
                // Every child column is hidden first, so only the columns named below become
                // visible; any other VoltageMap column stays out of view.
                foreach (UltraGridColumn bandColumn in this.ugVoltageTable.DisplayLayout.Bands[1].Columns) {
                    bandColumn.Hidden = true;
                }
                column = this.ugVoltageTable.DisplayLayout.Bands[1].Columns["GISEquipment"];
                column.Hidden = true;
                column = this.ugVoltageTable.DisplayLayout.Bands[1].Columns["ActualGISVoltage"];
                column.Hidden = true;
                column = this.ugVoltageTable.DisplayLayout.Bands[1].Columns["VoltageCode"];
                column.Hidden = false;
                column.Header.Caption = "VoltageCode";
                // DropDownList keeps entries to the list; Update3PFieldList binds the list later,
                // per parent equipment.
                column.Style = ColumnStyle.DropDownList;
                column = this.ugVoltageTable.DisplayLayout.Bands[1].Columns["ETAPEditorValue"];
                column.Hidden = false;
                column.Header.Caption = "ETAP Voltage";
                // Its list comes from UpdateFieldList, chosen by the parent's ETAPTable text.
                column.Style = ColumnStyle.DropDownList;
                // The unit list stores "0" for Volts and "1" for kV; the cell keeps the data value
                // and shows the text.
                this.ugVoltageTable.DisplayLayout.ValueLists.Add("VoltageUnit");
                voltageUnitList = this.ugVoltageTable.DisplayLayout.ValueLists["VoltageUnit"];
                voltageUnitItem = new ValueListItem();
                voltageUnitItem.DisplayText = "Volts";
                voltageUnitItem.DataValue = "0";
                voltageUnitList.ValueListItems.Add(voltageUnitItem);
                voltageUnitItem = new ValueListItem();
                voltageUnitItem.DisplayText = "kV";
                voltageUnitItem.DataValue = "1";
                voltageUnitList.ValueListItems.Add(voltageUnitItem);
                dropDownColumn = this.ugVoltageTable.DisplayLayout.Bands[1].Columns["VoltageUnit"];
                // The unit column is shown and tied to its list only when the lookup returns a
                // column.
                if (dropDownColumn != null) {
                    dropDownColumn.Hidden = false;
                    dropDownColumn.Header.Caption = "Unit";
                    // DropDownValidate rejects text that matches no item; the rejection arrives in
                    // ugVoltageMap_Error.
                    dropDownColumn.Style = ColumnStyle.DropDownValidate;
                    dropDownColumn.ValueList = this.ugVoltageTable.DisplayLayout.ValueLists["VoltageUnit"];
                }

                // Same pattern as the unit list: "0" Delta, "1" Grounded Y, "2" Open Y.
                this.ugVoltageTable.DisplayLayout.ValueLists.Add("GroundingType");
                groundingTypeList = this.ugVoltageTable.DisplayLayout.ValueLists["GroundingType"];
                groundingTypeItem = new ValueListItem();
                groundingTypeItem.DisplayText = "Delta";
                groundingTypeItem.DataValue = "0";
                groundingTypeList.ValueListItems.Add(groundingTypeItem);
                groundingTypeItem = new ValueListItem();
                groundingTypeItem.DisplayText = "Grounded Y";
                groundingTypeItem.DataValue = "1";
                groundingTypeList.ValueListItems.Add(groundingTypeItem);
                groundingTypeItem = new ValueListItem();
                groundingTypeItem.DisplayText = "Open Y";
                groundingTypeItem.DataValue = "2";
                groundingTypeList.ValueListItems.Add(groundingTypeItem);
                dropDownColumn = this.ugVoltageTable.DisplayLayout.Bands[1].Columns["GroundingType"];
                if (dropDownColumn != null) {
                    dropDownColumn.Hidden = false;
                    dropDownColumn.Header.Caption = "Grounding Type";
                    dropDownColumn.Style = ColumnStyle.DropDownValidate;
                    dropDownColumn.ValueList = this.ugVoltageTable.DisplayLayout.ValueLists["GroundingType"];
                }

                // Binds the ETAPEditorValue and VoltageCode lists for the parent found from the
                // active row, or for the first parent if no row is active.
                this.UpdateFieldList();
                this.Update3PFieldList();
            }
        }

        /// <summary>
        /// Gathers the distinct GISEquipment values in a linear scan, sorts them and keeps them as
        /// m_equipArray. Example: rows Bus, Line, Bus give [Bus, Line]. A DBNull cell reads as an
        /// empty string, so such rows add an empty name that sorts first.
        /// </summary>
        private void CreateVoltageMapTable() {
            ValueListItem item;
            string equipment;
            ArrayList list = new ArrayList();
            int rowIndex = 0;
            while (rowIndex < this.m_dtVCode.Rows.Count) {
                equipment = this.m_dtVCode.Rows[rowIndex]["GISEquipment"].ToString();
                if (!list.Contains(equipment)) {
                    list.Add(equipment);
                }
                rowIndex++;
            }
            list.Sort();
            this.m_equipArray = list;
            // The names are also published as a layout value list keyed "GISTables", with display
            // text and data value the same.
            this.ugVoltageTable.DisplayLayout.ValueLists.Add("GISTables");
            ValueList gisTablesList = this.ugVoltageTable.DisplayLayout.ValueLists["GISTables"];
            foreach (object current in this.m_equipArray) {
                item = new ValueListItem();
                item.DisplayText = current.ToString();
                item.DataValue = current.ToString();
                gisTablesList.ValueListItems.Add(item);
            }
        }

        /// <summary>
        /// Builds m_VoltListArray with codeCount + 1 columns, since one equipment could own every
        /// row, plus the name column. Example: rows Bus/11, Line/22, Bus/33 give a 2 by 4 array
        /// [Bus, 11, 33, null] and [Line, 22, null, null].
        /// </summary>
        private void CreateListOfVoltageCodes() {
            int count = this.m_equipArray.Count;
            this.m_codeCount = this.m_dtVCode.Rows.Count;
            this.m_VoltListArray = new string[count, this.m_codeCount + 1];
            int index = 0;
            while (index < count) {
                // Codes start at slot 1 because slot 0 holds the equipment name.
                int slot = 1;
                this.m_VoltListArray[index, 0] = this.m_equipArray[index].ToString();
                foreach (DataRow row in this.m_dtVCode.Rows) {
                    if (this.m_equipArray[index].ToString() == row["GISEquipment"].ToString()) {
                        this.m_VoltListArray[index, slot] = row["VoltageCode"].ToString();
                        slot++;
                    }
                }
                index++;
            }
        }

        /// <summary>
        /// Creates one layout value list per distinct SubType, keyed by the SubType text, holding
        /// the distinct ETAPEditorValue texts of rows with that SubType. UpdateFieldList picks a
        /// list by the parent's ETAPTable text, so a list is used only when some ETAPTable equals a
        /// SubType.
        /// </summary>
        private void CreateETAPValueList() {
            ValueListItem item;
            ArrayList list = new ArrayList();
            foreach (DataRow current in this.m_dsVM.Tables[this.m_sVoltageMap].Rows) {
                string subTypeName = current["SubType"].ToString();
                if (!list.Contains(subTypeName)) {
                    list.Add(subTypeName);
                }
            }
            foreach (object subType in list) {
                this.ugVoltageTable.DisplayLayout.ValueLists.Add(subType.ToString());
                ValueList subTypeList = this.ugVoltageTable.DisplayLayout.ValueLists[subType.ToString()];
                foreach (DataRow row in this.m_dsVM.Tables[this.m_sVoltageMap].Rows) {
                    // The raw cell is compared with the string key. A DBNull SubType gives a list
                    // keyed by the empty string, but DBNull does not equal that string, so that
                    // list stays empty.
                    if (row["SubType"].Equals(subType)) {
                        item = new ValueListItem();
                        item.DataValue = row["ETAPEditorValue"].ToString();
                        item.DisplayText = row["ETAPEditorValue"].ToString();
                        bool alreadyListed = false;
                        // Linear scan for a duplicate data value; example: editor values 11, 11,
                        // 33 under one SubType give the items 11 and 33.
                        foreach (ValueListItem listedItem in subTypeList.ValueListItems) {
                            if (listedItem.DataValue.Equals(item.DataValue)) {
                                alreadyListed = true;
                            }
                        }
                        if (!alreadyListed) {
                            subTypeList.ValueListItems.Add(item);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds one list per equipment name in the m_GISValueLists collection, holding the
        /// VoltageCode of each VoltageMap row for that equipment. Codes are not deduplicated, so a
        /// code found in two rows appears twice.
        /// </summary>
        private void CreateGISValueLists() {
            this.m_GISValueLists = new ValueListsCollection((AppearancesCollection)null);
            foreach (object current in this.m_equipArray) {
                if (!this.m_GISValueLists.Exists(current.ToString())) {
                    this.m_GISValueLists.Add(current.ToString());
                }
                ValueList list = this.m_GISValueLists[current.ToString()];

                foreach (DataRow row in this.m_dsVM.Tables[this.m_sVoltageMap].Rows) {
                    if (row["GISEquipment"].ToString().Equals(current.ToString())) {
                        ValueListItem item = new ValueListItem();
                        item.DataValue = row["VoltageCode"].ToString();
                        item.DisplayText = row["VoltageCode"].ToString();
                        list.ValueListItems.Add(item);
                    }
                }
            }
            // Ascending sort applies to how each list displays, not to the order the items were
            // added.
            foreach (ValueList valueList in this.m_GISValueLists) {
                valueList.SortStyle = ValueListSortStyle.Ascending;
            }
        }

        /// <summary>
        /// Delete and Insert are always marked handled, even when read-only, so the grid's own row
        /// delete or insert never runs from the keyboard. The rest needs an editable form and an
        /// expanded parent with children.
        /// </summary>
        private void ugVoltageMap_KeyDown(object sender, KeyEventArgs e) {
            Keys keyCode = e.KeyCode;
            if ((keyCode == Keys.Delete) || (keyCode == Keys.Insert)) {
                e.Handled = true;
                if (!this.m_ReadOnly) {
                    if (this.m_CurrentExpandedRow == null) {
                        return;
                    }
                    if (this.m_CurrentExpandedRow.HasChild()) {
                        if (keyCode == Keys.Delete) {
                            UltraGridRow row = this.m_CurrentExpandedRow.GetChild(ChildRow.First);
                            int selectedCount = 0;
                            while (row != null) {
                                if (row.Selected) {
                                    selectedCount++;
                                }
                                row = row.GetSibling(SiblingRow.Next);
                            }
                        } else if (keyCode == Keys.Insert) {
                            // Insert records the same state as a right-click: the target child
                            // index and the blank VoltageCode rows above it. Index -1 means no
                            // target.
                            int index = -1;
                            int blankRows = 0;
                            if (this.ugVoltageTable.ActiveRow == null) {
                                return;
                            }
                            // An active parent other than the expanded one gives no target.
                            if ((this.ugVoltageTable.ActiveRow.Band.Index == 0) && (this.ugVoltageTable.ActiveRow.Index != this.m_CurrentExpandedRow.Index)) {
                                return;
                            }
                            // When the expanded parent itself is active, the target is child 0
                            // with no blank rows counted.
                            if ((this.ugVoltageTable.ActiveRow.Band.Index == 0) && (this.ugVoltageTable.ActiveRow.Index == this.m_CurrentExpandedRow.Index)) {
                                index = 0;
                            } else {
                                UltraGridRow childRow;
                                for (childRow = this.m_CurrentExpandedRow.GetChild(ChildRow.First); childRow != null; childRow = childRow.GetSibling(SiblingRow.Next)) {
                                    // The loop stops at the activated child, so only blank rows
                                    // above it are counted. Example: children blank, 11, active
                                    // give index 2 and blankRows 1.
                                    if (childRow.Activated) {
                                        index = childRow.Index;
                                        break;
                                    }
                                    if ((childRow.Cells["VoltageCode"].Value == null) || (Convert.ToString(childRow.Cells["VoltageCode"].Value).Trim().Length == 0)) {
                                        blankRows++;
                                    }
                                }
                            }
                            // Nothing is stored when no child is activated, leaving the values
                            // from the last mouse down.
                            if (index > -1) {
                                this.m_ClickedRowIndex = index;
                                this.m_BlankRows = blankRows;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The first changed value only raises m_MappingChanged. Later updates to the Field3P or
        /// ETAPField columns, under the third-party name tested below, refresh the default mapping
        /// cells of the active row. Because it reads ActiveCell rather than e.Cell, it acts on the
        /// cell the user is in.
        /// </summary>
        private void ugVoltageMap_AfterCellUpdate(object sender, CellEventArgs e) {
            if (!this.m_IsInAfterCellUpdate) {
                // The key is upper-cased so the column tests below ignore case.
                string columnKey = ugVoltageTable.ActiveCell.Column.Key.ToUpper();
                if (this.m_MappingChanged) {
                    if ((columnKey.CompareTo("FIELD3P") == 0) || (columnKey.CompareTo("ETAPFIELD") == 0)) {
                        if (this.m_thirdPartyName == "SPEL") {
                            UltraGridRow activeRow = this.ugVoltageTable.ActiveRow;
                            if (columnKey.CompareTo("FIELD3P") == 0) {
                                // A non-blank Field3P marks the row user-added ("1") when its text
                                // matches no item of the column's list, and "0" when it does.
                                // Example: typing a name absent from the list sets "1". A blank
                                // value leaves UserAdded unchanged.
                                string field3P = Convert.ToString(ugVoltageTable.ActiveCell.Value).Trim();
                                if (field3P.Length != 0) {
                                    bool inList = false;
                                    int lastItem = ugVoltageTable.ActiveCell.Column.ValueList.ItemCount - 1;
                                    for (int i = 0; i <= lastItem; i++) {
                                        if (ugVoltageTable.ActiveCell.Column.ValueList.GetText(i) == field3P) {
                                            inList = true;
                                            break;
                                        }
                                    }
                                    if (!inList) {
                                        activeRow.Cells["UserAdded"].Value = "1";
                                    } else {
                                        activeRow.Cells["UserAdded"].Value = "0";
                                    }
                                }
                            }
                            // A blocked field skips both the defaults lookup and the export name.
                            if (!this.IsBlocked(Convert.ToString(activeRow.Cells["Field3P"].Value).Trim())) {
                                OleDbCommand command = new OleDbCommand();
                                command.CommandType = CommandType.Text;
                                command.Connection = this.m_con;
                                // A parameterized query on the row's WSorTable3P value; only the
                                // first matching defaults row with all three fields non-empty is
                                // copied.
                                string query = "SELECT FieldMap_Defaults.SPELITem, FieldMap_Defaults.ETAPTable, FieldMap_Defaults.ETAPElement FROM FieldMap_Defaults WHERE FieldMap_Defaults.WSorTable3P=? AND  FieldMap_Defaults.SPELITem<>'' AND FieldMap_Defaults.ETAPTable<>'' AND FieldMap_Defaults.ETAPElement<>''";
                                command.CommandText = query;
                                command.Parameters.AddWithValue("WSorTable3P", Convert.ToString(activeRow.Cells["WSorTable3P"].Value).Trim());
                                OleDbDataReader reader = command.ExecuteReader();
                                if (reader.Read()) {
                                    // Each of the three writes raises AfterCellUpdate again; the
                                    // flag makes those nested calls return at once.
                                    this.m_IsInAfterCellUpdate = true;
                                    activeRow.Cells["SPELITem"].Value = reader["SPELITem"];
                                    activeRow.Cells["ETAPTable"].Value = reader["ETAPTable"];
                                    activeRow.Cells["ETAPElement"].Value = reader["ETAPElement"];
                                    this.m_IsInAfterCellUpdate = false;
                                }
                                reader.Close();
                                command.Dispose();
                                command = null;
                                // The export name needs both the row's ETAPField and the parent's
                                // ETAPTable. The table goes through m_voltMapGU.DevXMLTag into
                                // ETCommonProps with the distribution flag, whose PropXmlTag of
                                // the field is stored. A blank field clears the cell; a blank
                                // table with a field leaves it as it was.
                                string etapField = Convert.ToString(activeRow.Cells["ETAPField"].Value).Trim();
                                string etapTable = Convert.ToString(activeRow.ParentRow.Cells["ETAPTable"].Value).Trim();
                                if ((etapField.Length > 0) && (etapTable.Length > 0)) {
                                    ETCommonProps props = new ETCommonProps(this.m_voltMapGU.DevXMLTag(etapTable), this.m_ditribution);
                                    activeRow.Cells["ETAPExportFieldName"].Value = props.PropXmlTag(etapField);
                                    props = null;
                                } else if (etapField.Length == 0) {
                                    activeRow.Cells["ETAPExportFieldName"].Value = "";
                                }
                            }
                        }
                    }
                } else if ((ugVoltageTable.ActiveCell != null) && ((ugVoltageTable.ActiveCell.OriginalValue != null) && ((ugVoltageTable.ActiveCell.Value != null) && (ugVoltageTable.ActiveCell.Value != ugVoltageTable.ActiveCell.OriginalValue)))) {
                    this.m_MappingChanged = true;
                }
            }
        }

        /// <summary>
        /// On a child row the handler works from its parent. m_PresentTable holds the ETAPTable
        /// text UpdateFieldList last bound, so both lists are rebound whenever that text differs
        /// from this parent's GISEquip.
        /// </summary>
        private void ugVoltageMap_AfterRowActivate(object sender, EventArgs e) {
            UltraGridRow parentRow = this.ugVoltageTable.ActiveRow;
            if ((parentRow != null) && (parentRow.ParentRow != null)) {
                parentRow = parentRow.ParentRow;
            }
            if (parentRow != null) {
                string gisEquip = Convert.ToString(parentRow.Cells["GISEquip"].Value);
                if (gisEquip.CompareTo(this.m_PresentTable) != 0) {
                    this.UpdateFieldList();
                    this.Update3PFieldList();
                }
            }
        }

        /// <summary>
        /// Collapsing any row forgets the expanded parent, which disables append, delete and Insert
        /// until a parent expands again.
        /// </summary>
        private void ugVoltageMap_AfterRowCollapsed(object sender, RowEventArgs e) {
            this.m_CurrentExpandedRow = null;
        }

        private void ugVoltageMap_AfterRowsDeleted(object sender, EventArgs e) {
            this.m_MappingChanged = true;
        }

        /// <summary>
        /// Two checks run before a cell is committed. Changing a non-empty ETAPTable asks for
        /// confirmation, and No cancels. A Field3P value that equals, after trimming, a sibling's
        /// value under the same parent is cancelled and the cell is made active again.
        /// </summary>
        private void ugVoltageMap_BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e) {
            string columnKey = e.Cell.Column.Key.ToUpper();
            if (columnKey.CompareTo("ETAPTABLE") == 0) {
                if (e.Cell.Value.ToString().Trim().Length > 0) {
                    DialogResult result = MessageBox.Show("The requested change will erase field map information.\nDo you want to continue?", "Data Mapping - Change Table Map", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result == DialogResult.No) {
                        e.Cancel = true;
                        return;
                    }
                }
            } else {
                if (columnKey.CompareTo("FIELD3P") != 0) {
                    return;
                }
                // Both sides are trimmed, so " B " clashes with "B"; two blank values also count
                // as duplicates.
                string newField3P = (e.NewValue).ToString().Trim();
                bool duplicate = false;
                UltraGridRow parentRow = e.Cell.Row.ParentRow;
                UltraGridRow siblingRow = null;
                if ((e.Cell.Row != null) && (parentRow != null)) {
                    siblingRow = parentRow.GetChild(ChildRow.First);
                }
                while (siblingRow != null) {
                    // Siblings share one parent, so Index identifies the row being edited.
                    if (siblingRow.Index != e.Cell.Row.Index) {
                        string siblingField3P = (siblingRow.Cells[e.Cell.Column.Key].Value).ToString().Trim();
                        if (siblingField3P == newField3P) {
                            duplicate = true;
                            break;
                        }
                    }
                    siblingRow = siblingRow.GetSibling(SiblingRow.Next);
                }
                if (duplicate) {
                    e.Cancel = true;
                    e.Cell.Activated = true;
                }
            }
        }

        /// <summary>
        /// Collapses every row in the same collection first, so at most one parent is open and
        /// m_CurrentExpandedRow always names it.
        /// </summary>
        private void ugVoltageMap_BeforeRowExpanded(object sender, CancelableRowEventArgs e) {
            e.Row.ParentCollection.CollapseAll(false);
            this.m_CurrentExpandedRow = e.Row;
        }

        /// <summary>
        /// The grid's own delete prompt is suppressed; DeleteSelectedMappings asks its own question
        /// before deleting.
        /// </summary>
        private void ugVoltageMap_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e) {
            e.DisplayPromptMsg = false;
        }

        /// <summary>
        /// The grid's data error is recognized by its exact exception message text and answered
        /// with a drop-down mismatch message; Cancel keeps the grid from raising its own error. Any
        /// other error shows the grid's error text.
        /// </summary>
        private void ugVoltageMap_Error(object sender, Infragistics.Win.UltraWinGrid.ErrorEventArgs e) {
            if (e.DataErrorInfo != null) {
                if (e.DataErrorInfo.Exception.Message.CompareTo("Cannot access the Value property when the IsValid property returns false.") == 0) {
                    e.Cancel = true;
                    MessageBox.Show(string.Format("The value '{0}' is not same as one of the items in the drop-down list.\nUnable to update the property. Press Esc to Cancel.", e.DataErrorInfo.InvalidValue), "Map Data: Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                } else {
                    MessageBox.Show(e.DataErrorInfo.ErrorText, "Map Data: Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            } else {
                MessageBox.Show(e.ErrorText, "Map Data: Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Every mouse button clears the right-click target first, so a left click removes a stale
        /// target before APPEND_MENU_Click can use it. The menu opens only for a right-click on a
        /// visible child of the expanded parent in an editable form.
        /// </summary>
        private void ugVoltageMap_MouseDown(object sender, MouseEventArgs e) {
            this.m_ClickedRowIndex = -1;
            this.m_BlankRows = 0;
            if (e.Button != MouseButtons.Right) {
                return;
            }
            if (this.m_ReadOnly) {
                return;
            }
            if (this.m_CurrentExpandedRow == null) {
                return;
            }
            if (!this.m_CurrentExpandedRow.HasChild()) {
                return;
            }
            UltraGridRow row = this.m_CurrentExpandedRow.GetChild(ChildRow.First);
            bool onChildRow = false;
            int selectedCount = 0;
            bool noneDeletable = true;
            while (row != null) {
                // Rows outside the visible area have no UI element and cannot be the clicked row;
                // they are still counted for blanks and selection.
                if (row.GetUIElement() != null) {
                    Rectangle boundingRect = row.GetUIElement().Rect;
                    if (boundingRect.Contains(e.X, e.Y)) {
                        onChildRow = true;
                        this.m_ClickedRowIndex = row.Index;
                    }
                }
                // The clicked row sets onChildRow first, so m_BlankRows counts only blank VoltageCode
                // rows above it.
                if (!onChildRow && ((row.Cells["VoltageCode"].Value == null) || (Convert.ToString(row.Cells["VoltageCode"].Value).Trim().Length == 0))) {
                    this.m_BlankRows++;
                }
                if (row.Selected) {
                    selectedCount++;
                    // noneDeletable stays true only while no selected row is deletable. Deletable means
                    // not blocked and user-added, the same test DeleteSelectedMappings applies.
                    if (noneDeletable && (!this.IsBlocked(Convert.ToString(row.Cells["VoltageCode"].Value)) && this.IsUserAddedFieldMap(ref row))) {
                        noneDeletable = false;
                    }
                }
                row = row.GetSibling(SiblingRow.Next);
            }
            // Delete is enabled only if at least one selected child passes the deletion test.
            // Example: two selected rows, one blocked and one not, enable it. Append is always
            // enabled when the menu opens.
            if (onChildRow) {
                if (selectedCount == 0) {
                    this.DELETE_MENU.Enabled = false;
                } else if (noneDeletable) {
                    this.DELETE_MENU.Enabled = false;
                } else {
                    this.DELETE_MENU.Enabled = true;
                }
                this.APPEND_MENU.Enabled = true;
                this.ContexMenu.Show((Control)sender, new Point(e.X, e.Y));
            }
        }

        /// <summary>
        /// The first pass deletes in memory every VoltageMap row already marked deleted or with a
        /// blank GISEquipment or VoltageCode. A DBNull cell is not null, but Convert.ToString turns
        /// it into an empty string, so the trim test catches it. The second pass writes to the
        /// database only when a connection exists.
        /// </summary>
        private void SaveChanges() {
            ArrayList droppedRows;
            int rowIndex;
            DataRow row;
            bool drop;
            int count;
            DataRow[] outarray;
            int index;
            OleDbCommandBuilder builder;
            string message;
            try {
                this.Cursor = Cursors.WaitCursor;
                droppedRows = new ArrayList();
                for (rowIndex = 0; rowIndex < this.m_dsVM.Tables[this.m_sVoltageMap].Rows.Count; rowIndex++) {
                    row = this.m_dsVM.Tables[this.m_sVoltageMap].Rows[rowIndex];
                    drop = false;
                    if (row.RowState == DataRowState.Deleted) {
                        drop = true;
                    } else if ((row["GISEquipment"] == null) || (row["VoltageCode"] == null)) {
                        drop = true;
                    } else if ((Convert.ToString(row["GISEquipment"]).Trim().Length == 0) || (Convert.ToString(row["VoltageCode"]).Trim().Length == 0)) {
                        drop = true;
                    }
                    if (drop) {
                        // Delete() removes an Added row from the collection at once, but leaves an
                        // Unchanged or Modified row in place as Deleted. The index steps back only
                        // when the count shrank. Example: a new blank row at index 5 of 6 leaves 5
                        // rows, so rowIndex returns to 4 and the loop reads the row that moved into
                        // index 5.
                        count = this.m_dsVM.Tables[this.m_sVoltageMap].Rows.Count;
                        row.Delete();
                        droppedRows.Add(row);
                        if (count > this.m_dsVM.Tables[this.m_sVoltageMap].Rows.Count) {
                            rowIndex--;
                        }
                    }
                }
                if (this.m_con != null) {
                    if (droppedRows.Count > 0) {
                        // The dropped rows are copied into an array so that m_adPD.Update sends
                        // their deletions before the full table update.
                        outarray = new DataRow[droppedRows.Count];
                        index = 0;
                        foreach (object droppedRow in droppedRows) {
                            row = (DataRow)droppedRow;
                            if ((row != null) && (index < outarray.Length)) {
                                outarray[index] = row;
                                index++;
                            }
                        }
                        this.m_adPD.Update(outarray);
                    }
                    builder = new OleDbCommandBuilder(this.m_adPD);
                    this.m_adTable.UpdateCommand = builder.GetUpdateCommand();
                    // Sends every remaining insert, update and delete of the VoltageMap table
                    // through m_adPD. A failure shows a message, leaving unsent rows as they are
                    // in memory and the form open.
                    this.m_adPD.Update(this.m_dsVM.Tables[this.m_sVoltageMap]);
                }
                this.Cursor = Cursors.Default;
            } catch (Exception exception) {
                this.Cursor = Cursors.Default;
                message = string.Format("There's error when saving Data Mappings. Not all changes/modifications are saved to data mapping table.\nYou may need to Cancel Data Mapping window, and run Data Mapping again.\n\nError Message: {0}", exception.Message);
                MessageBox.Show(message, "Map Data: Save", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Returns false when no connection exists. Under the literal name tested first, only the
        /// field name OBJECTID is blocked, in any case, upper-cased with the en-US culture.
        /// Otherwise the Blocked column of the VoltageMap row whose trimmed ExactName equals the
        /// argument decides, with single quotes doubled for the SQL text.
        /// </summary>
        private bool IsBlocked(string Field3P) {
            if (this.m_con != null) {
                if (this.m_thirdPartyName == "ArcGIS") {
                    if (Field3P.ToUpper(new CultureInfo("en-US", false)) == "OBJECTID") {
                        return true;
                    }
                    return false;
                }
                OleDbCommand command = new OleDbCommand();
                command.CommandType = CommandType.Text;
                command.Connection = this.m_con;
                string query = string.Format("SELECT [Blocked] FROM {0} WHERE Trim([ExactName]) = '{1}'", this.m_sVoltageMap, Field3P.Trim().Replace("'", "''"));
                command.CommandText = query;
                object blockedValue = command.ExecuteScalar();
                command.Dispose();
                command = null;
                if ((blockedValue != null) && (bool)blockedValue) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Empty text makes the overload below find the parent row itself.
        /// </summary>
        private void UpdateFieldList() {
            this.UpdateFieldList("");
        }

        /// <summary>
        /// With no table given, the parent is the active row's parent, the active row when it is
        /// itself a parent, or the first parent when nothing is active. Its ETAPTable text selects
        /// the layout list for ETAPEditorValue. Example: ETAPTable "Bus" binds the list built for
        /// SubType "Bus". A missing or blank name leaves the column without a list.
        /// </summary>
        private void UpdateFieldList(string ETAPTable) {
            UltraGridRow parentRow;
            UltraGridColumn column = this.ugVoltageTable.DisplayLayout.Bands[1].Columns["ETAPEditorValue"];
            if (ETAPTable.Trim().Length == 0) {
                if (this.ugVoltageTable.ActiveRow == null) {
                    parentRow = this.ugVoltageTable.GetRow(ChildRow.First);
                } else {
                    parentRow = this.ugVoltageTable.ActiveRow.ParentRow;
                }
                if (parentRow == null) {
                    parentRow = this.ugVoltageTable.ActiveRow;
                }
                if (parentRow != null) {
                    ETAPTable = Convert.ToString(parentRow.Cells["ETAPTable"].Value);
                }
            }
            if (!this.ugVoltageTable.DisplayLayout.ValueLists.Exists(ETAPTable)) {
                column.ValueList = null;
            } else if (ETAPTable.Trim().Length > 0) {
                column.ValueList = this.ugVoltageTable.DisplayLayout.ValueLists[ETAPTable];
            } else {
                column.ValueList = null;
            }
            // The chosen text is stored even when no list matched, so AfterRowActivate compares
            // against it next time.
            this.m_PresentTable = ETAPTable;
        }

        private void Update3PFieldList() {
            this.Update3PFieldList("");
        }

        /// <summary>
        /// Same parent search as UpdateFieldList, but the parent's GISEquip selects a list from
        /// m_GISValueLists for the VoltageCode column. A blank name unbinds the column.
        /// </summary>
        private void Update3PFieldList(string Table3P) {
            UltraGridRow parentRow;
            UltraGridColumn column = this.ugVoltageTable.DisplayLayout.Bands[1].Columns["VoltageCode"];
            if (Table3P.Trim().Length == 0) {
                if (this.ugVoltageTable.ActiveRow == null) {
                    parentRow = this.ugVoltageTable.GetRow(ChildRow.First);
                } else {
                    parentRow = this.ugVoltageTable.ActiveRow.ParentRow;
                }
                if (parentRow == null) {
                    parentRow = this.ugVoltageTable.ActiveRow;
                }
                if (parentRow != null) {
                    Table3P = Convert.ToString(parentRow.Cells["GISEquip"].Value);
                }
            }
            if (Table3P.Trim().Length > 0) {
                column.ValueList = this.m_GISValueLists[Table3P];
            } else {
                column.ValueList = null;
            }
            this.m_Present3PTable = Table3P;
        }

        /// <summary>
        /// Decides whether a child row may be deleted. Under any ThirdPartyName other than the
        /// literal tested here, every row counts as user-added. Under that literal, only a
        /// UserAdded cell reading "1" passes; null, "0", any other text or an exception while
        /// reading the cell give false.
        /// </summary>
        private bool IsUserAddedFieldMap(ref UltraGridRow row) {
            try {
                if (this.ThirdPartyName != "SPEL") {
                    return true;
                }
                if (row.Cells["UserAdded"] == null) {
                    return false;
                }
                if (row.Cells["UserAdded"].Value == null) {
                    return false;
                }
                if (Convert.ToString(row.Cells["UserAdded"].Value) == "1") {
                    return true;
                }
                if (Convert.ToString(row.Cells["UserAdded"].Value) == "0") {
                    return false;
                }
            } catch {
                return false;
            }
            return false;
        }

        /// <summary>
        /// Runs only when m_VoltFieldTable is non-empty. It walks every parent's children and
        /// colors and locks each one whose Field3P IsBlocked reports as blocked.
        /// </summary>
        private void SetBlockedRows() {
            if (this.m_VoltFieldTable.Length > 0) {
                UltraGridRow row = this.ugVoltageTable.GetRow(ChildRow.First);
                while (row != null) {
                    for (UltraGridRow childRow = row.GetChild(ChildRow.First); childRow != null; childRow = childRow.GetSibling(SiblingRow.Next)) {
                        if (this.IsBlocked(Convert.ToString(childRow.Cells["Field3P"].Value))) {
                            childRow.Appearance.BackColor = this.mk_vBlockedColor;
                            childRow.Activation = Activation.NoEdit;
                        }
                    }
                    row = row.GetSibling(SiblingRow.Next);
                }
            }
        }

        /// <summary>
        /// Acts only in read-only mode, locking every parent and child row and giving each the
        /// control color.
        /// </summary>
        private void SetReadOnlyRows() {
            if (this.m_ReadOnly) {
                UltraGridRow row = this.ugVoltageTable.GetRow(ChildRow.First);
                while (row != null) {
                    row.Appearance.BackColor = this.mk_vReadonlyColor;
                    row.Activation = Activation.NoEdit;
                    for (UltraGridRow childRow = row.GetChild(ChildRow.First); childRow != null; childRow = childRow.GetSibling(SiblingRow.Next)) {
                        childRow.Appearance.BackColor = this.mk_vReadonlyColor;
                        childRow.Activation = Activation.NoEdit;
                    }
                    row = row.GetSibling(SiblingRow.Next);
                }
            }
        }

        /// <summary>
        /// Opens the project file through the Jet OLE DB provider and keeps the connection open for
        /// the form's life; IsBlocked, AfterCellUpdate and SaveChanges use it, and CleanUp closes
        /// it. TableDirect reads each whole table by name.
        /// </summary>
        private void RefreshData(string ProjectPathAndName) {
            try {
                string connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + ProjectPathAndName;
                this.m_con = new OleDbConnection();
                this.m_con.ConnectionString = connectionString;
                this.m_con.Open();
                this.m_dsVM = new DataSet();
                OleDbCommand command = new OleDbCommand();
                command.Connection = this.m_con;
                command.CommandType = CommandType.TableDirect;
                this.m_sVoltageMap = "VoltageMap";
                command.CommandText = this.m_sVoltageMap;
                this.m_adPD = new OleDbDataAdapter(command);
                OleDbCommandBuilder builder = new OleDbCommandBuilder(this.m_adPD);
                // The builder derives its commands from the VoltageMap select; SaveChanges relies
                // on them through m_adPD.
                this.m_adPD.UpdateCommand = builder.GetUpdateCommand();
                this.m_adPD.Fill(this.m_dsVM, this.m_sVoltageMap);
                command = new OleDbCommand();
                command.Connection = this.m_con;
                command.CommandType = CommandType.TableDirect;
                this.m_sVoltageTable = "VoltageTable";
                command.CommandText = this.m_sVoltageTable;
                this.m_adTable = new OleDbDataAdapter(command);
                this.m_adTable.Fill(this.m_dsVM, this.m_sVoltageTable);
                // Adding the relation also creates constraints by default, so GISEquip values must
                // be unique and every GISEquipment must match one, or Add throws. Only
                // OleDbException is caught; it is shown and rethrown, so the constructor fails.
                DataRelation relation1 = new DataRelation("ComTable", this.m_dsVM.Tables[this.m_sVoltageTable].Columns["GISEquip"], this.m_dsVM.Tables[this.m_sVoltageMap].Columns["GISEquipment"]);
                this.m_dsVM.Relations.Add(relation1);
            } catch (OleDbException exception) {
                MessageBox.Show(exception.Message, "VoltageMapGrid - Refresh Data");
                throw;
            }
        }

        /// <summary>
        /// Disposes the connection, adapter, tables and DataSet only when a connection exists,
        /// swallowing errors from Close. It always unbinds and disposes the grid and sets the field
        /// to null.
        /// </summary>
        private void CleanUp() {
            if (this.m_con != null) {
                if (this.m_con.State == ConnectionState.Open) {
                    try {
                        this.m_con.Close();
                    } catch (Exception) {
                    }
                }
                this.m_con.Dispose();
                this.m_con = null;
                this.m_adTable.Dispose();
                this.m_adTable = null;
                if (this.m_dsVoltageMap != null) {
                    this.m_dsVoltageMap.Dispose();
                    this.m_dsVoltageMap = null;
                }
                this.m_dtVTable.Dispose();
                this.m_dtVTable = null;
                this.m_dtVCode.Dispose();
                this.m_dtVCode = null;
                this.m_dsVM.Dispose();
                this.m_dsVM = null;
            }
            this.ugVoltageTable.DataSource = null;
            this.ugVoltageTable.Dispose();
            this.ugVoltageTable = null;
        }

        /// <summary>
        /// True after any changed cell value or row deletion since the form opened, whether or not
        /// the change was saved.
        /// </summary>
        public bool MappingChanged {
            get {
                return this.m_MappingChanged;
            }
        }

        /// <summary>
        /// Keeps the form open; Refresh redraws the grid after the first pass deleted blank rows.
        /// </summary>
        private void btnVMapSave_Click(object sender, EventArgs e) {
            this.SaveChanges();
            this.ugVoltageTable.Refresh();
        }

        /// <summary>
        /// Save errors are only shown, so OK still closes the form and releases its data
        /// afterwards.
        /// </summary>
        private void btnVMapOK_Click(object sender, EventArgs e) {
            this.SaveChanges();
            this.CleanUp();
            this.Close();
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Nothing is written, so unsaved edits are discarded with the DataSet.
        /// </summary>
        private void btnVMapCancel_Click(object sender, EventArgs e) {
            this.CleanUp();
            this.Close();
            this.DialogResult = DialogResult.Cancel;
        }

        private void btnVMapHelp_Click(object sender, EventArgs e) {
            MessageBox.Show("No Help Section Available at this time");
        }

        /// <summary>
        /// Needs both an expanded parent and a recorded target index, otherwise it only resets the
        /// state. It copies GISEquipment and SubType from the target child into a new VoltageMap
        /// row and activates the parent's last child. Example: right-clicking a Bus row appends a
        /// Bus row with a blank VoltageCode, which SaveChanges drops if it is still blank.
        /// </summary>
        private void APPEND_MENU_Click(object sender, EventArgs e) {
            if ((this.m_CurrentExpandedRow == null) || this.m_ClickedRowIndex == -1) {
                this.m_ClickedRowIndex = -1;
                this.m_BlankRows = 0;

            } else {
                DataRow row;
                UltraGridRow childRow = this.m_CurrentExpandedRow.GetChild(ChildRow.First);
                UltraGridRow activeRow = null;
                while (childRow != null) {
                    if (childRow.Index == this.m_ClickedRowIndex) {
                        activeRow = childRow;
                        break;
                    }
                    childRow = childRow.GetSibling(SiblingRow.Next);
                }
                if (activeRow == null) {
                    MessageBox.Show("Can not locate the activated row.\n\nNo row was added.", "Map Data: Append Property Mapping", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                } else {
                    try {
                        this.ugVoltageTable.ActiveRow = activeRow;
                        row = this.m_dsVM.Tables[this.m_sVoltageMap].NewRow();
                        if (row != null) {
                            string equipment = Convert.ToString(activeRow.Cells["GISEquipment"].Value);
                            row["GISEquipment"] = equipment;
                            // DataRow column lookup ignores case, and a new row holds DBNull
                            // rather than null, so the SubType copy happens whenever the column
                            // exists.
                            if (row.Table.Columns.Contains("SubType") && (row["Subtype"] != null)) {
                                row["SubType"] = Convert.ToString(activeRow.Cells["Subtype"].Value);
                            }
                            // Adding the row to the table lets the grid show it under the parent,
                            // through the relation on GISEquipment.
                            this.m_dsVM.Tables[this.m_sVoltageMap].Rows.Add(row);
                            childRow = this.m_CurrentExpandedRow.GetChild(ChildRow.Last);
                            childRow.Activated = true;
                        } else {
                            MessageBox.Show("A.\n\nNo row was added.", "Map Data: Append Property Mapping", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                    } catch (Exception exception) {
                        string message = string.Format("There's error when adding new property mapping.\n\nError Message: {0}", exception.Message);
                        MessageBox.Show(message, "Map Data: Append Property Mapping", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    this.m_ClickedRowIndex = -1;
                    this.m_BlankRows = 0;
                }
            }
        }

        /// <summary>
        /// After a Yes answer, deletes each selected child whose VoltageCode IsBlocked does not
        /// block and that IsUserAddedFieldMap accepts. Each delete raises BeforeRowsDeleted with
        /// its prompt turned off and AfterRowsDeleted, which raises m_MappingChanged.
        /// </summary>
        private void DeleteSelectedMappings() {
            if (this.m_CurrentExpandedRow == null) {
                this.m_ClickedRowIndex = -1;
                this.m_BlankRows = 0;
            } else {
                string equipment = Convert.ToString(this.m_CurrentExpandedRow.Cells["GISEquip"].Value);
                string question = string.Format("Are you sure want to delete the selected property mappings for deveice \"{0}\"?\n\n", equipment);
                if (this.ThirdPartyName == "SPEL") {
                    question = string.Format("Are you sure want to delete the selected property mappings for deveice \"{0}\"?\n\n", equipment);
                }
                if (MessageBox.Show(question, "Map Data: Delete Property Mapping", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                    UltraGridRow row;
                    UltraGridRow childRow = this.m_CurrentExpandedRow.GetChild(ChildRow.First);
                    while (childRow != null) {
                        if (childRow.Selected && (!this.IsBlocked(Convert.ToString(childRow.Cells["VoltageCode"].Value)) && this.IsUserAddedFieldMap(ref childRow))) {
                            // The next sibling is taken before Delete because a deleted row can no
                            // longer lead to its siblings.
                            if (childRow.HasNextSibling()) {
                                row = childRow.GetSibling(SiblingRow.Next);
                            } else {
                                row = null;
                            }
                            childRow.Delete();
                            childRow = row;
                        } else if (childRow.HasNextSibling()) {
                            childRow = childRow.GetSibling(SiblingRow.Next);
                        } else {
                            childRow = null;
                        }
                    }
                }
                // The target state is cleared whether or not the user confirmed.
                this.m_ClickedRowIndex = -1;
                this.m_BlankRows = 0;
            }
        }

        private void DELETE_MENU_Click(object sender, EventArgs e) {
            this.DeleteSelectedMappings();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the grid in the top split panel, the four buttons in the bottom panel and the
        /// two-item context menu that MouseDown shows. It also hooks each of the ten ugVoltageMap_
        /// handlers to its grid event.
        /// </summary>
        private void InitializeComponent() {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(VoltageMapGrid));
            this.splitContainerVMap1 = new SplitContainer();
            this.ugVoltageTable = new UltraGrid();
            this.btnVMapSave = new Button();
            this.btnVMapOK = new Button();
            this.btnVMapCancel = new Button();
            this.btnVMapHelp = new Button();
            this.ContexMenu = new ContextMenuStrip(this.components);
            this.DELETE_MENU = new ToolStripMenuItem();
            this.APPEND_MENU = new ToolStripMenuItem();
            this.splitContainerVMap1.Panel1.SuspendLayout();
            this.splitContainerVMap1.Panel2.SuspendLayout();
            this.splitContainerVMap1.SuspendLayout();
            ((ISupportInitialize)this.ugVoltageTable).BeginInit();
            this.ContexMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainerVMap1
            // 
            this.splitContainerVMap1.Dock = DockStyle.Fill;
            this.splitContainerVMap1.Location = new Point(0, 0);
            this.splitContainerVMap1.Name = "splitContainerVMap1";
            this.splitContainerVMap1.Orientation = Orientation.Horizontal;
            this.splitContainerVMap1.Panel1.Controls.Add(this.ugVoltageTable);
            this.splitContainerVMap1.Panel1.Padding = new Padding(10);
            this.splitContainerVMap1.Panel2.Controls.Add(this.btnVMapSave);
            this.splitContainerVMap1.Panel2.Controls.Add(this.btnVMapOK);
            this.splitContainerVMap1.Panel2.Controls.Add(this.btnVMapCancel);
            this.splitContainerVMap1.Panel2.Controls.Add(this.btnVMapHelp);
            this.splitContainerVMap1.Panel2.Padding = new Padding(10);
            this.splitContainerVMap1.Size = new Size(462, 479);
            this.splitContainerVMap1.SplitterDistance = 427;
            this.splitContainerVMap1.TabIndex = 0;
            // 
            // ugVoltageTable
            // 
            this.ugVoltageTable.Dock = DockStyle.Fill;
            this.ugVoltageTable.Location = new Point(10, 10);
            this.ugVoltageTable.Name = "ugVoltageTable";
            this.ugVoltageTable.Size = new Size(442, 407);
            this.ugVoltageTable.TabIndex = 0;
            this.ugVoltageTable.AfterRowsDeleted += new EventHandler(this.ugVoltageMap_AfterRowsDeleted);
            this.ugVoltageTable.BeforeCellUpdate += new BeforeCellUpdateEventHandler(this.ugVoltageMap_BeforeCellUpdate);
            this.ugVoltageTable.Error += new ErrorEventHandler(this.ugVoltageMap_Error);
            this.ugVoltageTable.MouseDown += new MouseEventHandler(this.ugVoltageMap_MouseDown);
            this.ugVoltageTable.AfterRowCollapsed += new RowEventHandler(this.ugVoltageMap_AfterRowCollapsed);
            this.ugVoltageTable.BeforeRowsDeleted += new BeforeRowsDeletedEventHandler(this.ugVoltageMap_BeforeRowsDeleted);
            this.ugVoltageTable.AfterCellUpdate += new CellEventHandler(this.ugVoltageMap_AfterCellUpdate);
            this.ugVoltageTable.AfterRowActivate += new EventHandler(this.ugVoltageMap_AfterRowActivate);
            this.ugVoltageTable.BeforeRowExpanded += new CancelableRowEventHandler(this.ugVoltageMap_BeforeRowExpanded);
            this.ugVoltageTable.KeyDown += new KeyEventHandler(this.ugVoltageMap_KeyDown);
            // 
            // btnVMapSave
            // 
            this.btnVMapSave.Location = new Point(13, 12);
            this.btnVMapSave.Name = "btnVMapSave";
            this.btnVMapSave.Size = new Size(75, 23);
            this.btnVMapSave.TabIndex = 0;
            this.btnVMapSave.Text = "Save";
            this.btnVMapSave.UseVisualStyleBackColor = true;
            this.btnVMapSave.Click += new EventHandler(this.btnVMapSave_Click);
            // 
            // btnVMapOK
            // 
            this.btnVMapOK.Location = new Point(374, 12);
            this.btnVMapOK.Name = "btnVMapOK";
            this.btnVMapOK.Size = new Size(75, 23);
            this.btnVMapOK.TabIndex = 2;
            this.btnVMapOK.Text = "OK";
            this.btnVMapOK.UseVisualStyleBackColor = true;
            this.btnVMapOK.Click += new EventHandler(this.btnVMapOK_Click);
            // 
            // btnVMapCancel
            // 
            this.btnVMapCancel.Location = new Point(293, 12);
            this.btnVMapCancel.Name = "btnVMapCancel";
            this.btnVMapCancel.Size = new Size(75, 23);
            this.btnVMapCancel.TabIndex = 1;
            this.btnVMapCancel.Text = "Cancel";
            this.btnVMapCancel.UseVisualStyleBackColor = true;
            this.btnVMapCancel.Click += new EventHandler(this.btnVMapCancel_Click);
            // 
            // btnVMapHelp
            // 
            this.btnVMapHelp.Location = new Point(212, 12);
            this.btnVMapHelp.Name = "btnVMapHelp";
            this.btnVMapHelp.Size = new Size(75, 23);
            this.btnVMapHelp.TabIndex = 0;
            this.btnVMapHelp.Text = "Help";
            this.btnVMapHelp.UseVisualStyleBackColor = true;
            this.btnVMapHelp.Click += new EventHandler(this.btnVMapHelp_Click);
            // 
            // ContexMenu
            // 
            this.ContexMenu.Items.AddRange(new ToolStripItem[] { this.DELETE_MENU, this.APPEND_MENU });
            this.ContexMenu.Name = "ContexMenu";
            this.ContexMenu.Size = new Size(289, 70);
            // 
            // DELETE_MENU
            // 
            this.DELETE_MENU.Name = "DELETE_MENU";
            this.DELETE_MENU.Size = new Size(288, 22);
            this.DELETE_MENU.Text = "Delete Selected Voltage Code Mapping...";
            this.DELETE_MENU.Click += new EventHandler(this.DELETE_MENU_Click);
            // 
            // APPEND_MENU
            // 
            this.APPEND_MENU.Name = "APPEND_MENU";
            this.APPEND_MENU.Size = new Size(288, 22);
            this.APPEND_MENU.Text = "Append a New Voltage Code...";
            this.APPEND_MENU.Click += new EventHandler(this.APPEND_MENU_Click);
            // 
            // VoltageMapGrid
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(462, 479);
            this.Controls.Add(this.splitContainerVMap1);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Name = "VoltageMapGrid";
            this.Text = "Voltage Map";
            this.splitContainerVMap1.Panel1.ResumeLayout(false);
            this.splitContainerVMap1.Panel2.ResumeLayout(false);
            this.splitContainerVMap1.ResumeLayout(false);
            ((ISupportInitialize)this.ugVoltageTable).EndInit();
            this.ContexMenu.ResumeLayout(false);
            this.ResumeLayout(false);
        }

    }
}
