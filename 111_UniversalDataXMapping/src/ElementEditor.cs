/*
 * Edits one database element (its name, alias, subtype and a grid of properties with name,
 * description, property type and unit) taken from an EditorMsg, and writes the result back to that
 * message when OK is pressed. Init builds the form, loads a four-column DataTable into the
 * grouping grid and wires every handler. After that, the grid's style-query events restyle cells
 * as they are drawn: Name, Property Type and Unit become drop-downs, and properties found in
 * DirectMappedProps are greyed out. The UpdateCol flag connects edits to the style handler,
 * because setting it to 1 makes the next column-1 style query rebuild propNames, the list of
 * unused names for the current element.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Syncfusion.GridHelperClasses;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Grid.Grouping;
using System.ComponentModel;
using Syncfusion.Grouping;
using TalviRix;
using CalneTor;
using ETAPUnitType = TalviRix.NORRITIXUnitType;
using Element = Syncfusion.Grouping.Element;

namespace Universal_DataX_Mapping
{
    public partial class ElementEditor : Form
    {
        /// <summary>
        /// The element being edited. Init reads it and okButton_Click writes Alias, Name, Type and
        /// Props back into it.
        /// </summary>
        private EditorMsg msg;
        /// <summary>
        /// Names from dbPropsList that no grid row uses yet. When it is non-empty, the Name column
        /// shows it as a ComboBox choice list; InsertAll turns it into new rows.
        /// </summary>
        private StringCollection propNames;
        /// <summary>
        /// Property names keyed by element name, looked up with the element combo's text in
        /// SetPropNames.
        /// </summary>
        private Dictionary<string, List<string>> dbPropsList;
        private CustomMessageBox msgBox;
        /// <summary>
        /// Excel-style column filter wired to the grid. Its FilterCollection holds the selected
        /// values for each column name.
        /// </summary>
        private GridExcelFilter filter;
        private List<ETAPUnitType> etapUnitTypeList;
        /// <summary>
        /// Unit type names as strings, sorted, with an empty entry so Property Type may be left
        /// blank. This is the DataSource for column 3.
        /// </summary>
        private List<string> etapUnitTypeListString;
        /// <summary>
        /// Units for each unit type. Each list gets an empty entry so Unit may be left blank. This
        /// feeds the column-4 combo in PrepareViewStyleInfo.
        /// </summary>
        private Dictionary<ETAPUnitType, List<string>> etapUnitsList;
        /// <summary>
        /// Refresh flag: 1 asks the next column-1 QueryCellStyleInfo call to rebuild propNames
        /// through SetPropNames, which sets it back to 0.
        /// </summary>
        private int UpdateCol;
        private bool m_Distribution = false;
        /// <summary>
        /// Read by OnClosing. When false, the next close is cancelled once and the flag is set back
        /// to true.
        /// </summary>
        private bool formCanClose = false;
        /// <summary>
        /// Init creates it empty. okButton_Click refuses any element name exactly equal to one of
        /// its entries.
        /// </summary>
        public List<string> ListOfMappedThirdPartyElements;
        
        public ElementEditor(EditorMsg msg, bool distribution)
        {
            // msg must be set before Init, because Init reads DBName, NamesCollection, Props and
            // the mapped lists from it.
            this.msg = msg;
            this.msgBox = new CustomMessageBox();
            this.m_Distribution = distribution;            
            Init();
        }        

        public void Init()
        {
            InitializeComponent();
            this.propNames = new StringCollection();
            // The lookup is made once, by database name. Every later name suggestion comes from
            // this dictionary.
            dbPropsList = Helper.GetThirdPartyDBProps(msg.DBName);
            this.Text = msg.DBName + " Element Editor";
            this.Refresh();

            this.rmButton.Enabled = false;
            // Clearing every row is blocked when any property is mapped, directly or through
            // MappedProps.
            if (msg.MappedProps.Count != 0 || msg.DirectMappedProps.Count != 0) rmAllButton.Enabled = false;
            
            // Handlers are attached before the element combo gets its data and text, so its
            // TextChanged handler already runs during Init and clears the grid. The grid is filled
            // from msg further down, after this happens.
            this.SetEventHandler();
            
            // Forces propNames to be computed for the initial element the first time column 1 is
            // styled.
            this.UpdateCol = 1;
                        
            // Horizontal scrolling is turned off because TableModel_QueryColWidth shares the
            // control's width among the columns.
            this.gridGroupingControl1.TableControl.HScrollBehavior = GridScrollbarMode.Disabled;
            gridGroupingControl1.TableModel.Options.ShowCurrentCellBorderBehavior = GridShowCurrentCellBorder.GrayWhenLostFocus;
            
            string[] types = Enum.GetNames(typeof(SubType));
            this.typeCB.DataSource = types;
            elementCB.DataSource = msg.NamesCollection;

            this.SetElementText(msg.Name);
            aliasTextBox.Text = msg.Alias;

            // The selection is set before the style changes to DropDownList, and typeCB_KeyPress
            // also swallows typed keys, so the subtype can only be picked from the list.
            this.typeCB.SelectedItem = msg.Type.ToString();
            typeCB.DropDownStyle = ComboBoxStyle.DropDownList;

            this.SetUnitsUnitType();
            
            this.ResizeRedraw = true;

            // This must come after SetElementText: the text change clears the grid through
            // elementCB_TextChanged, so an earlier fill would be lost.
            this.FillGridGroupingControl(msg.Props.PropList);

            filter = new GridExcelFilter();
            // Filtering is enabled on all four columns before the filter is wired to the grid.
            foreach (GridColumnDescriptor col in this.gridGroupingControl1.TableDescriptor.Columns)
                col.AllowFilter = true;

            filter.WireGrid(this.gridGroupingControl1);
            ListOfMappedThirdPartyElements = new List<string>();
            // The flag starts true, so a close request is allowed unless OK has just found a
            // duplicate name.
            formCanClose = true;
        }

        private void SetUnitsUnitType()
        {
            // Fills the unit-type and unit lists used by the Property Type and Unit drop-downs.
            // For the type list, the empty string sorts before every other name, so the blank
            // choice is always first.
            etapUnitTypeList = Helper.GetEtapUnitTypeList();
            etapUnitTypeListString = new List<string>();
            etapUnitTypeListString.Add(string.Empty); // Unit Type can empty
            foreach (ETAPUnitType t in etapUnitTypeList)
            {
                ETAPUnitType type = t;
                etapUnitTypeListString.Add(type.ToString());
            }
            etapUnitTypeListString.Sort();

            etapUnitsList = Helper.GetEtapUnitsList(etapUnitTypeList);
            foreach (ETAPUnitType etapUnitType in etapUnitsList.Keys)
            {
                ETAPUnitType type = etapUnitType;
                // This changes the lists returned by Helper in place: each one gets a blank entry
                // and is sorted, so for example {"kV","V"} becomes {"", "V", "kV"} under the
                // default string order.
                etapUnitsList[type].Add(string.Empty); // Unit can empty
                etapUnitsList[type].Sort();
            }
        }
        
        /// <summary>
        /// Used when the grid has no records or the element type changes. It only redraws and
        /// clears the refresh flag; it leaves propNames as it was.
        /// </summary>
        private void ResetPropNames()
        {
            this.Refresh();
            this.UpdateCol = 0;
        }

        /// <summary>
        /// Rebuilds propNames as the element's known property names minus those already entered in
        /// the grid. For example, if dbPropsList[str] is {A, B, C} and the grid holds A, propNames
        /// becomes {B, C}. The match is case-sensitive, and an element with no entry leaves
        /// propNames empty.
        /// </summary>
        private void SetPropNames(string str)
        {
            if (this.gridGroupingControl1.Table.Records.Count == 0)
            {
                this.ResetPropNames();
            }
            else
            {
                this.propNames.Clear();
                HashSet<string> hashSet = new HashSet<string>();
                foreach (Record r in this.gridGroupingControl1.Table.Records)
                {
                    string n = r["Name"].ToString();
                    // Blank and whitespace-only names are ignored, so empty rows do not hide any
                    // suggestion.
                    if (!string.IsNullOrEmpty(n) && !string.IsNullOrWhiteSpace(n))
                    {
                        hashSet.Add(n);
                    }
                }
                if (dbPropsList.ContainsKey(str))
                {
                    foreach (string name in dbPropsList[str])
                        if (!hashSet.Contains(name)) this.propNames.Add(name);
                }
                
                // The flag is cleared before Invalidate. Invalidate triggers QueryCellStyleInfo
                // again, and without the reset each repaint would rebuild the list once more.
                this.UpdateCol = 0;
                gridGroupingControl1.Invalidate(true);
            }
        }

        private void SetEventHandler()
        {
            this.addButton.Click += new EventHandler(addButton_Click);
            this.rmButton.Click += new EventHandler(rmButton_Click);
            this.InsertAllButton.Click += new EventHandler(InsertAllButton_Click);
            this.rmAllButton.Click += new EventHandler(rmAllButton_Click);
            this.cancelButton.Click += new EventHandler(cancelButton_Click);
            this.okButton.Click += new EventHandler(okButton_Click);
            // Column widths, cell styles, the record selection, name validation, drop-down
            // closing, key filtering, Unit cell styling and the row-height minimum are all handled
            // through the grid events below.
            this.gridGroupingControl1.TableModel.QueryColWidth += new GridRowColSizeEventHandler(TableModel_QueryColWidth);
            this.gridGroupingControl1.QueryCellStyleInfo += new GridTableCellStyleInfoEventHandler(gridGroupingControl1_QueryCellStyleInfo);
            this.gridGroupingControl1.SelectedRecordsChanged += new SelectedRecordsChangedEventHandler(gridGroupingControl1_SelectedRecordsChanged);
            this.gridGroupingControl1.TableControlCurrentCellValidating += new GridTableControlCancelEventHandler(gridGroupingControl1_TableControlCurrentCellValidating);
            this.gridGroupingControl1.TableControlCurrentCellCloseDropDown += new GridTableControlPopupClosedEventHandler(gridGroupingControl1_TableControlCurrentCellCloseDropDown);
            this.gridGroupingControl1.TableControlCurrentCellKeyPress += new GridTableControlKeyPressEventHandler(gridGroupingControl1_TableControlCurrentCellKeyPress);
            this.gridGroupingControl1.TableControlPrepareViewStyleInfo += new GridTableControlPrepareViewStyleInfoEventHandler(gridGroupingControl1_TableControlPrepareViewStyleInfo);
            this.gridGroupingControl1.TableControlResizingRows += new GridTableControlResizingRowsEventHandler(gridGroupingControl1_TableControlResizingRows);

            this.typeCB.DropDownClosed += new EventHandler(typeCB_DropDownClosed);
            this.typeCB.KeyPress += new KeyPressEventHandler(typeCB_KeyPress);
            this.elementCB.TextChanged += new EventHandler(elementCB_TextChanged);
        }

        void gridGroupingControl1_TableControlResizingRows(object sender, GridTableControlResizingRowsEventArgs e)
        {
            // Only rows resized directly by the user are limited. They are kept at least 17 pixels
            // high, so a drag to 10 ends at 17.
            if (e.Inner.Reason == GridResizeCellsReason.ResizeDirectly)
            {
                if(e.Inner.Height < 17) e.Inner.Height = 17;
            }
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // okButton has DialogResult.OK, so clicking it closes the form even after a duplicate
            // name is found. okButton_Click sets this flag false in that case, and the close is
            // cancelled here once.
            if (formCanClose == false)
            {
                formCanClose = true;
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Turns the Unit cell of each record into an exclusive ComboBox listing the units of that
        /// row's Property Type. A stored unit that is not in that list is cleared. If the type is
        /// empty or cannot be parsed as a unit type, the cell becomes a TextBox and is emptied.
        /// </summary>
        void gridGroupingControl1_TableControlPrepareViewStyleInfo(object sender, GridTableControlPrepareViewStyleInfoEventArgs e)
        {
            GridTableCellStyleInfo styleInfo = e.Inner.Style as GridTableCellStyleInfo;
            Element displayElement = styleInfo.TableCellIdentity.DisplayElement;
            if (displayElement != null && displayElement.Kind == DisplayElementKind.Record)
            {
                GridRecordRow gridRecordRow = displayElement as GridRecordRow;
                if (gridRecordRow != null && gridRecordRow.ParentRecord != null && styleInfo.TableCellIdentity.Column != null)
                {
                    
                    if (styleInfo.TableCellIdentity.Column.Name.Equals("Unit"))
                    {
                        object type = gridRecordRow.ParentRecord.GetValue("Property Type");
                        if (type != null && !string.IsNullOrEmpty(type.ToString()))
                        {
                            try
                            {
                                e.Inner.Style.CellType = "ComboBox";
                                e.Inner.Style.DropDownStyle = GridDropDownStyle.Exclusive;

                                // Enum.Parse throws for a name that is not defined. The catch
                                // below turns that case into an empty text cell.
                                ETAPUnitType property = (ETAPUnitType)Enum.Parse(typeof(ETAPUnitType), type.ToString());

                                if (etapUnitsList.ContainsKey(property))
                                {
                                    e.Inner.Style.DataSource = etapUnitsList[property];

                                    // A unit left over from an earlier property type, for example
                                    // after the type changes, is reset to empty so the row never
                                    // keeps a mismatched pair.
                                    if (!etapUnitsList[property].Contains(e.Inner.Style.CellValue.ToString()))
                                        e.Inner.Style.CellValue = string.Empty;
                                }
                            }
                            catch
                            {
                                e.Inner.Style.CellType = "TextBox";
                                e.Inner.Style.CellValue = string.Empty;
                            }
                        }
                        else
                        {
                            e.Inner.Style.CellType = "TextBox";
                            e.Inner.Style.CellValue = string.Empty;
                        }
                    }
                }
            }
        }

        void gridGroupingControl1_TableControlCurrentCellKeyPress(object sender, GridTableControlKeyPressEventArgs e)
        {

            // Column 4 is Unit. Typing there is discarded unless the cell currently uses a
            // ComboBox renderer, so a Unit without a valid Property Type cannot be typed in.
            int ci = this.gridGroupingControl1.TableControl.CurrentCell.ColIndex;

            if (ci == 4)
            {
                if (this.gridGroupingControl1.TableControl.CurrentCell.Renderer != null)
                {
                    if (this.gridGroupingControl1.TableControl.CurrentCell.Renderer.GetType() != typeof(GridComboBoxCellRenderer))
                    {
                        e.Inner.Handled = true;
                    }
                }
            }
        }

        private void gridGroupingControl1_TableControlCurrentCellCloseDropDown(object sender, GridTableControlPopupClosedEventArgs e)
        {
            // Done and Canceled closes return at once. Any other close type commits the drop-down
            // value and asks for the name suggestions to be refreshed.
            if (e.Inner.PopupCloseType == Syncfusion.Windows.Forms.PopupCloseType.Done || e.Inner.PopupCloseType == Syncfusion.Windows.Forms.PopupCloseType.Canceled) return;
            int row = this.gridGroupingControl1.TableControl.CurrentCell.RowIndex;
            int col = this.gridGroupingControl1.TableControl.CurrentCell.ColIndex;
            
            // Row 1 is never treated as a record anywhere in this class. Records are read from row
            // 2 up to RowCount.
            if (row != 1)
            {
                this.gridGroupingControl1.TableControl.CurrentCell.ConfirmChanges();
                this.UpdateCol = 1;
                this.gridGroupingControl1.Refresh();
            }
        }

        /// <summary>
        /// Rejects a Name that matches another row's Name regardless of case. For example, typing
        /// "volt" while row 3 holds "Volt" cancels validation and shows a DuplicateValue message
        /// naming "Volt". An accepted edit sets the flag so the unused-name list is rebuilt.
        /// </summary>
        void gridGroupingControl1_TableControlCurrentCellValidating(object sender, GridTableControlCancelEventArgs e)
        {
            int row = this.gridGroupingControl1.TableControl.CurrentCell.RowIndex;
            int col = this.gridGroupingControl1.TableControl.CurrentCell.ColIndex;

            if (col == 1 && row != 1)
            {
                // Column 1 cells are cast to the text box renderer. When the Name column shows a
                // ComboBox, this depends on that renderer deriving from GridTextBoxCellRenderer.
                GridTextBoxCellRenderer renderer = (GridTextBoxCellRenderer)this.gridGroupingControl1.TableControl.CurrentCell.Renderer;

                if (!string.IsNullOrEmpty(renderer.ControlText) || !string.IsNullOrWhiteSpace(renderer.ControlText))
                {
                    for (int i = 2; i < this.gridGroupingControl1.TableModel.RowCount+1; i++)
                    {
                        if (i != row && this.gridGroupingControl1.TableModel[i, 1].Text.ToLower().Equals(renderer.ControlText.ToLower()))
                        {
                            e.Inner.Cancel = true;
                            msgBox.ShowCustomDialog(CustomMsgEnum.DuplicateValue, msg.DBName, this, this.gridGroupingControl1.TableModel[i, 1].Text);
                            return;
                        }
                    }
                }
                if (col == 1)
                {
                    this.UpdateCol = 1;
                }
            }
        }

        /// <summary>
        /// Only the first selected record decides the Remove button: it is disabled when that
        /// record's name counts as mapped.
        /// </summary>
        private void gridGroupingControl1_SelectedRecordsChanged(object sender, Syncfusion.Grouping.SelectedRecordsChangedEventArgs e)
        {
            SelectedRecordsCollection melnetorRecords = this.gridGroupingControl1.Table.SelectedRecords;
            if(melnetorRecords.Count > 0)
            {
                SelectedRecord sr = melnetorRecords[0];
                string name = sr.Record["Name"].ToString();
                if (IsMapped(name)) rmButton.Enabled = false;
                else rmButton.Enabled = true;
            }
        }

        /// <summary>
        /// A property is mapped when it is used directly (a non-empty name) or in a mapping logic;
        /// a mapped property cannot be removed.
        /// </summary>
        private bool IsMapped(string name)
        {
            // True when the name is non-empty and in DirectMappedProps, or when it appears in
            // MappedProps. Nothing is checked against the grid itself.
            return (!string.IsNullOrEmpty(name) && msg.DirectMappedProps.Contains(name)) || msg.MappedProps.Contains(name);
        }

        /// <summary>
        /// After confirmation, the grid is replaced by six blank rows and the name suggestions are
        /// recomputed on the next style query.
        /// </summary>
        private void rmAllButton_Click(object sender, EventArgs e)
        {
            DialogResult dr = msgBox.ShowCustomDialog(CustomMsgEnum.RemoveMapping, msg.DBName, this);

            if (dr == DialogResult.OK)
            {
                this.FillGridGroupingControl(new List<DBProp>());
                this.UpdateCol = 1;
            }
        }

        /// <summary>
        /// Merges the grid with the unused suggested names. Any row with at least one non-empty
        /// cell is kept as it is, then each name in propNames that is not already among the kept
        /// names is added with empty fields. For example, rows {A, blank} plus suggestions {B} give
        /// {A, B}, and CreateTable pads the result to six rows.
        /// </summary>
        private void InsertAllButton_Click(object sender, EventArgs e)
        {
            List<DBProp> propList = new List<DBProp>();
            List<string> list = new List<string>();
            for(int i = 2; i < this.gridGroupingControl1.TableModel.RowCount+1; i++)
            {
                if (!(this.gridGroupingControl1.TableModel[i, 1].CellValue == null || string.IsNullOrEmpty(this.gridGroupingControl1.TableModel[i, 1].CellValue.ToString())) || 
                    !(this.gridGroupingControl1.TableModel[i, 2].CellValue == null || string.IsNullOrEmpty(this.gridGroupingControl1.TableModel[i, 2].CellValue.ToString())) || 
                    !(this.gridGroupingControl1.TableModel[i, 3].CellValue == null || string.IsNullOrEmpty(this.gridGroupingControl1.TableModel[i, 3].CellValue.ToString())) || 
                    !(this.gridGroupingControl1.TableModel[i, 4].CellValue == null || string.IsNullOrEmpty(this.gridGroupingControl1.TableModel[i, 4].CellValue.ToString())))
                {
                    DBProp p = new DBProp();
                    p.Name = (this.gridGroupingControl1.TableModel[i, 1] == null || string.IsNullOrEmpty(this.gridGroupingControl1.TableModel[i, 1].CellValue.ToString())) ? string.Empty : this.gridGroupingControl1.TableModel[i, 1].CellValue.ToString();
                    p.Description = (this.gridGroupingControl1.TableModel[i, 2] == null || string.IsNullOrEmpty(this.gridGroupingControl1.TableModel[i, 2].CellValue.ToString())) ? string.Empty : this.gridGroupingControl1.TableModel[i, 2].CellValue.ToString();
                    p.TypeOfUnit = (this.gridGroupingControl1.TableModel[i, 3] == null || string.IsNullOrEmpty(this.gridGroupingControl1.TableModel[i, 3].CellValue.ToString())) ? string.Empty : this.gridGroupingControl1.TableModel[i, 3].CellValue.ToString();
                    p.Unit = (this.gridGroupingControl1.TableModel[i, 4] == null || string.IsNullOrEmpty(this.gridGroupingControl1.TableModel[i, 4].CellValue.ToString())) ? string.Empty : this.gridGroupingControl1.TableModel[i, 4].CellValue.ToString();
                    propList.Add(p);
                    list.Add(p.Name);
                }
            }
            foreach (string s in this.propNames)
            {
                if (!list.Contains(s))
                {
                    DBProp p = new DBProp();
                    p.Name = s;
                    p.Description = string.Empty;
                    p.TypeOfUnit = string.Empty;
                    p.Unit = string.Empty;
                    propList.Add(p);
                }
            }
            // The suggestions are cleared because they all became rows. Setting the flag to 1 lets
            // the next style query rebuild the list from the new grid contents.
            this.propNames.Clear();
            this.FillGridGroupingControl(propList);
            this.UpdateCol = 1;
        }

        private void typeCB_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// A type change asks for confirmation only while the element combo is disabled. On OK,
        /// msg.Type is updated immediately, the direct mappings are cleared and the filter is wired
        /// again to the grid. On Cancel, the combo goes back to msg.Type.
        /// </summary>
        private void typeCB_DropDownClosed(object sender, EventArgs e)
        {
            ComboBox cb = sender as ComboBox;
            if (!msg.Type.ToString().Equals(cb.SelectedItem.ToString()) && !elementCB.Enabled)
            {
                DialogResult dr = msgBox.ShowCustomDialog(CustomMsgEnum.RemoveMapping, msg.DBName, this);
                if (dr == DialogResult.OK)
                {
                    msg.Type = (SubType)Enum.Parse(typeof(SubType), this.typeCB.SelectedItem.ToString());
                    this.ResetPropNames();
                    msg.DirectMappedProps.Clear();
                    filter.UnWireGrid(this.gridGroupingControl1);
                    filter.WireGrid(this.gridGroupingControl1);
                }
                else if (dr == DialogResult.Cancel) SetElementType(msg.Type);
            }
            this.gridGroupingControl1.Focus();
        }

        /// <summary>
        /// Any change to the element name, whether typed or selected, discards all rows. The six
        /// blank rows are then refreshed with suggestions for the new name.
        /// </summary>
        private void elementCB_TextChanged(object sender, EventArgs e)
        {
            this.FillGridGroupingControl(new List<DBProp>());
            this.UpdateCol = 1;
            this.gridGroupingControl1.Refresh();
        }

        /// <summary>
        /// Runs for every cell that is drawn. Cells in row 1 keep their default style. Name becomes
        /// a choice-list ComboBox when there are suggestions. Property Type becomes an exclusive
        /// ComboBox only when Name is non-empty and is read-only text otherwise. Directly mapped
        /// rows have their Name, Property Type and Unit disabled and greyed.
        /// </summary>
        private void gridGroupingControl1_QueryCellStyleInfo(object sender, GridTableCellStyleInfoEventArgs e)
        {
            if (e.Style.CellType.Equals("TextBox"))
            {
                e.Style.AllowEnter = true;
                e.Style.WrapText = false;
            }
            if (e.TableCellIdentity.RowIndex != 1)
            {
                if (e.TableCellIdentity.ColIndex == 1)
                {
                    e.Style.ReadOnly = false;
                    if (this.propNames != null && this.propNames.Count > 0)
                    {
                        e.Style.CellType = "ComboBox";
                        // The choice list is set to null first and then assigned again.
                        e.Style.ChoiceList = null;
                        e.Style.ChoiceList = this.propNames;
                    }
                    else e.Style.CellType = "TextBox";
                    // This condition Only When change Element Name
                    if (this.elementCB != null && UpdateCol == 1)
                    {
                        // This is where a pending refresh is carried out. SetPropNames clears the
                        // flag, so the rebuild happens once per change and not once per cell.
                        this.SetPropNames(this.elementCB.Text);
                    }
                    // Set Color, Disable for Mapped Property
                    if (e.Style.CellValue != null)
                    {
                        string col1Value = e.Style.CellValue.ToString();
                        if (!string.IsNullOrEmpty(col1Value) && msg.DirectMappedProps.Contains(col1Value))
                        {
                            e.Style.Enabled = false;
                            e.Style.BackColor = Color.LightGray;
                            e.Style.ShowButtons = GridShowButtons.Hide;
                        }
                    }
                }
                else if (e.TableCellIdentity.ColIndex == 2)
                {
                    e.Style.ReadOnly = false;
                }
                else if (e.TableCellIdentity.ColIndex == 3)
                {
                    if(this.gridGroupingControl1.TableModel[e.TableCellIdentity.RowIndex, 1] != null && !string.IsNullOrEmpty(this.gridGroupingControl1.TableModel[e.TableCellIdentity.RowIndex, 1].CellValue.ToString()))
                    {
                        e.Style.CellType = "ComboBox";
                        e.Style.DropDownStyle = GridDropDownStyle.Exclusive;
                        e.Style.DataSource = etapUnitTypeListString;

                        if (msg.DirectMappedProps.Contains(this.gridGroupingControl1.TableModel[e.TableCellIdentity.RowIndex,1].Text))
                        {
                            e.Style.Enabled = false;
                            e.Style.BackColor = Color.LightGray;
                            e.Style.ShowButtons = GridShowButtons.Hide;
                        }
                    }
                    else
                    {
                        e.Style.CellType = "TextBox";
                        e.Style.ReadOnly = true;
                    }
                }
                else if (e.TableCellIdentity.ColIndex == 4)
                {
                    int rowIndex = e.TableCellIdentity.RowIndex;
                    if (msg.DirectMappedProps.Contains(this.gridGroupingControl1.TableModel[rowIndex, 1].Text))
                    {
                        e.Style.Enabled = false;
                        e.Style.BackColor = Color.LightGray;
                        e.Style.ShowButtons = GridShowButtons.Hide;
                    }
                }
                // The style is marked as handled for every row but row 1, so these settings are
                // kept for those cells.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Splits the table control's width, minus 15 pixels for the row header, in the ratio
        /// 20/40/20/20. For example, a 415-pixel control gives 400, so the columns are 80, 160, 80
        /// and 80. When a vertical scroll bar is shown, Unit loses that bar's width.
        /// </summary>
        private void TableModel_QueryColWidth(object sender, GridRowColSizeEventArgs e)
        {
            int width = this.gridGroupingControl1.TableControl.Width - 15;
            if (e.Index == 0) e.Size = 15;
            else if (e.Index == 1) e.Size = Convert.ToInt32(width * 0.2);
            else if (e.Index == 2) e.Size = Convert.ToInt32(width * 0.4);
            else if (e.Index == 3) e.Size = Convert.ToInt32(width * 0.2);
            else if (e.Index == 4)
            {
                if (this.gridGroupingControl1.TableControl.VScroll) e.Size = Convert.ToInt32(width * 0.2) - SystemInformation.VerticalScrollBarWidth;
                else e.Size = Convert.ToInt32(width * 0.2);
            }
            e.Handled = true;
        }

        /// <summary>
        /// Returns an empty table with the four column names that the handlers above look up by
        /// name. There are at least six rows, so a call with 2 gives two rows to fill and four
        /// blank ones.
        /// </summary>
        private DataTable CreateTable(int rowCount)
        {
            if (rowCount < 6) rowCount = 6;
            DataTable table = new DataTable("ElementEditor");
            DataRow dr;
            DataColumn dc;

            dc = new DataColumn();

            dc.ColumnName = "Name";
            dc.ReadOnly = false;
            table.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "Description";
            table.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "Property Type";
            table.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "Unit";
            table.Columns.Add(dc);

            for (int i = 0; i < rowCount; i++)
            {
                dr = table.NewRow();
                table.Rows.Add(dr);
            }
            return table;
        }

        /// <summary>
        /// Replaces the grid's DataSource with a new table. Rows past the list's count stay blank,
        /// and the existing table and its edits are thrown away.
        /// </summary>
        private void FillGridGroupingControl(List<DBProp> list)
        {
            DataTable table = CreateTable(list.Count);
            DataRow dr;
            int i = 0;
            foreach (DBProp p in list)
            {
                dr = table.Rows[i];
                dr["Name"]          = p.Name;
                dr["Description"]   = p.Description;
                dr["Property Type"] = p.TypeOfUnit;
                dr["Unit"]          = p.Unit;
                i++;
            }
            gridGroupingControl1.DataSource = table;
        }

        /// <summary>
        /// A name missing from NamesCollection is shown as free text with nothing selected. A
        /// listed name is selected as an item.
        /// </summary>
        public void SetElementText(string el)
        {
            if (!msg.NamesCollection.Contains(el))
            {
                elementCB.SelectedItem = null;
                elementCB.Text = el;
            }
            else elementCB.SelectedItem = el;
        }

        public void SetAliasText(string alias)
        {
            aliasTextBox.Text = alias;
        }

        public void SetElementType(SubType type)
        {
            typeCB.SelectedItem = type.ToString();
        }
     
        public void DisableElementText()
        {
            this.elementCB.Enabled = false;
        }

        public void DisableTypeCombo()
        {
            this.typeCB.Enabled = false;
        }

        /// <summary>
        /// Filters are cleared first so the row loop below reads every record and not only those
        /// passing a filter. An empty or whitespace element name closes the form without changing
        /// msg.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            filter.ClearFilters(this.gridGroupingControl1);
            if(string.IsNullOrEmpty(elementCB.Text) || string.IsNullOrWhiteSpace(elementCB.Text))
            {
                this.Close();
                return;
            }

            // The comparison is exact and case-sensitive. On a match the form stays open, because
            // formCanClose makes OnClosing cancel the close caused by the button's DialogResult.
            if (ListOfMappedThirdPartyElements.Count(x => x.Equals(elementCB.Text)) > 0)
            {
                msgBox.ShowCustomDialog(CustomMsgEnum.DuplicateValue, string.Empty, this, elementCB.Text);
                formCanClose = false;
                return;
            }

            formCanClose = true;
            msg.Alias = string.IsNullOrEmpty(aliasTextBox.Text)?string.Empty: aliasTextBox.Text;
            msg.Name = elementCB.Text;
            msg.Type = (SubType)Enum.Parse(typeof(SubType), this.typeCB.SelectedItem.ToString());
            DataBaseProp p = new DataBaseProp();
            // Props are rebuilt from scratch. Rows whose Name cell is null or empty are dropped,
            // and Description, Property Type and Unit are copied only when their cells are not
            // null.
            for (int i = 2; i < this.gridGroupingControl1.TableModel.RowCount+1; i++)
            {
                if (this.gridGroupingControl1.TableModel[i, 1].CellValue != null)
                {
                    DBProp dbp = new DBProp();

                    string str = this.gridGroupingControl1.TableModel[i, 1].CellValue.ToString();
                    if (!string.IsNullOrEmpty(str) || !string.IsNullOrWhiteSpace(str))
                    {
                        dbp.Name = str;

                        if (this.gridGroupingControl1.TableModel[i, 2].CellValue != null)
                        {
                            str = this.gridGroupingControl1.TableModel[i, 2].CellValue.ToString();
                            dbp.Description = str;
                        }
                        if (this.gridGroupingControl1.TableModel[i, 3].CellValue != null)
                        {
                            str = this.gridGroupingControl1.TableModel[i, 3].CellValue.ToString();
                            dbp.TypeOfUnit = str;
                        }
                        if (this.gridGroupingControl1.TableModel[i, 4].CellValue != null)
                        {
                            str = this.gridGroupingControl1.TableModel[i, 4].CellValue.ToString();
                            dbp.Unit = str;
                        }
                        p.PropList.Add(dbp);
                    }
                }
            }
            msg.Props = p;
            this.Close();

        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Removes the current record from the DataTable unless its name counts as mapped. A named
        /// row is found by name and the first match is deleted. An unnamed row is matched on
        /// whichever of Description, Property Type and Unit are non-empty. Single quotes are
        /// doubled for the Select expression.
        /// </summary>
        private void rmButton_Click(object sender, EventArgs e)
        {
            Dictionary<string, List<string>> strDictionary = filter.FilterCollection;
            Record rec = this.gridGroupingControl1.Table.CurrentRecord;
            if (rec != null)
            {
                int i = this.gridGroupingControl1.Table.Records.IndexOf(rec);
                string name = rec["Name"].ToString();
                if (IsMapped(name)) return;
                string desc = rec["Description"].ToString();
                string propType = rec["Property Type"].ToString();
                string propUnit = rec["Unit"].ToString();

                DataTable dt = this.gridGroupingControl1.DataSource as DataTable;
                if (dt != null)
                {
                    DataRow[] dr;
                    if (string.IsNullOrEmpty(name))
                    {
                        string filterQuery = "(Name = '' OR Name IS NULL)";
                        // For example, with an empty name and the description a'b, the query
                        // becomes (Name = '' OR Name IS NULL) AND Description = 'a''b'.
                        if (!string.IsNullOrEmpty(desc)) filterQuery += " AND Description = '" + desc.Replace("'", "''") + "'";
                        if (!string.IsNullOrEmpty(propType)) filterQuery += " AND [Property Type] = '" + propType.Replace("'", "''") + "'";
                        if (!string.IsNullOrEmpty(propUnit)) filterQuery += " AND Unit = '" + propUnit.Replace("'", "''") + "'";
                        dr = dt.Select(filterQuery);
                    }
                    else dr = dt.Select("Name = '" + name.Replace("'", "''") + "'");
                    // Remove rows(records)
                    if (dr.Count() > 0)
                    {
                        dr[0].Delete();
                        // The removed values are also taken out of the filter's per-column
                        // selections.
                        UpdateFilter(name, desc, propType, propUnit);
                    }
                }
                // AcceptChanges makes the deletion final in the table.
                dt.AcceptChanges();
                this.UpdateCol = 1;
            }
        }

        /// <summary>
        /// For each column key in the filter's collection, removes the matching value from that
        /// column's list. It does nothing when the filter holds no collection.
        /// </summary>
        private void UpdateFilter(string name, string description, string propType, string propUnit)
        {
            Dictionary<string, List<string>> strDictionary = filter.FilterCollection;
            if (strDictionary == null) return;
            foreach (KeyValuePair<string, List<string>> entry in strDictionary)
            {
                if (entry.Key.Equals("Name")) entry.Value.Remove(name);
                else if (entry.Key.Equals("Description")) entry.Value.Remove(description);
                else if (entry.Key.Equals("Property Type")) entry.Value.Remove(propType);
                else if (entry.Key.Equals("Unit")) entry.Value.Remove(propUnit);
            }
        }

        private void addButton_Click(object sender, EventArgs e)
        {
            // The new blank row goes to the end. The current cell then moves to the last row,
            // RowCount, and scrolls it into view so it can be edited at once.
            this.AddRow();
            this.gridGroupingControl1.TableControl.CurrentCell.MoveTo(this.gridGroupingControl1.TableModel.RowCount, 0);
            this.gridGroupingControl1.TableControl.CurrentCell.Grid.ScrollCellInView(this.gridGroupingControl1.TableModel.RowCount, 0);
        }

        private void AddRow()
        {
            DataTable dt = this.gridGroupingControl1.DataSource as DataTable;
            if (dt != null)
            {
                DataRow dr = dt.NewRow();
                dt.Rows.Add(dr);
            }
            dt.AcceptChanges();
        }
        
        /// <summary>
        /// On F1, the form's Tag is parsed as a hexadecimal string into a UInt64 and passed with
        /// the window handle to CalneTor.Utils.ETAPHelp. The key is still passed on to the base
        /// class afterwards.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.F1)
            {
				string hashedClassName = this.Tag.ToString();
                CalneTor.Utils.ETAPHelp(this.Handle, Convert.ToUInt64(hashedClassName, 16));
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
                
    }
}
