/*
 * Event handlers and helpers for the second grouping grid of the Container form. Each parent
 * record maps a Name and Unit to a database property (DB Name, Description, DB Unit), with a Logic
 * flag, a Mapping Direction and a nested child record that holds rich-text MappingLogic.
 * QueryCellStyleInfo styles every cell on demand and builds the DB Name choices from
 * myThirdPartyProps and propMapping, using the key from GetTypeKey; closing that drop-down
 * validates the choice and copies Description and DB Unit from propMapping. Column widths are
 * fixed shares of the grid width. Edits, drop-down choices and pastes set saveButton.Enabled and
 * increaseRevisionNumber, which the form's other state relies on.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CalneTor;
using Syncfusion.Drawing;
using Syncfusion.Grouping;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Grid.Grouping;
using Element = Syncfusion.Grouping.Element;

namespace Universal_DataX_Mapping
{
public partial class Container:UMForm
{
///QueryCellStyleInfo Event and all its related Events and Methods.
private void gridGroupingControl2_QueryCellStyleInfo(object sender, GridTableCellStyleInfoEventArgs e)
{
  // Header cells other than MappingLogic get a diagonal gradient. The later header branch runs
  // only for cells that are not record cells.
  if (e.TableCellIdentity.TableCellType == GridTableCellType.ColumnHeaderCell)
{
if (e.TableCellIdentity.Column.Name != "MappingLogic")
{
e.Style.Interior = new Syncfusion.Drawing.BrushInfo (GradientStyle.ForwardDiagonal, Color.FromArgb (249, 252, 255), Color.FromArgb (197, 222, 255));
}
}
// The row's DataRowView tells which table a record comes from. Records of "ChildTable", the nested
// logic rows, skip the fixed-mapping and Logic checks, so isFixedmapping stays false for them.
if (e.TableCellIdentity.TableCellType == GridTableCellType.RecordFieldCell || e.TableCellIdentity.TableCellType == GridTableCellType.AlternateRecordFieldCell)
{
e.Style.Clickable = true;
e.Style.VerticalAlignment = GridVerticalAlignment.Middle;
e.Style.HorizontalAlignment = GridHorizontalAlignment.Left;
e.Style.WrapText = false;
Element ele=e.TableCellIdentity.DisplayElement;
GridRecordRow row=(GridRecordRow)ele;
DataRowView drv=(DataRowView)row.GetData();
bool isFixedmapping=false;
if (!drv.Row.Table.TableName.Equals("ChildTable"))
{
if (defaultMapping!=null)
{
// A parent record counts as a fixed mapping when its Name is a key in defaultMapping.
if (defaultMapping.Count>0 && defaultMapping.ContainsKey(drv["Name"].ToString()))
{
isFixedmapping=true;
}
}
// For a fixed mapping the DB Name, Description, DB Unit and Mapping Direction cells are always
// greyed and disabled. With only Logic checked this happens just when the selected database is not
// SmartPlant. For example, Logic true with SmartPlant selected and no fixed mapping leaves the
// cells enabled.
if ((bool)drv["Logic"] || isFixedmapping)
{
if (e.TableCellIdentity.Column.Name.Equals("DB Name") ||
e.TableCellIdentity.Column.Name.Equals("Description") ||
e.TableCellIdentity.Column.Name.Equals("DB Unit") ||
e.TableCellIdentity.Column.Name.Equals("Mapping Direction"))
{
if (isFixedmapping||!(dbCombobox.SelectedItem.ToString().Equals(DBNameEnum.SmartPlant.ToString("g"))))
{
e.Style.BackColor=Color.LightGray;
e.Style.Enabled=false;
e.Style.ShowButtons=GridShowButtons.Show;
}
}
}
}
 // Each column gets its own style. MappingLogic uses the "rtf" cell type and is the one cell kept
 // editable with auto-size.
 if (e.TableCellIdentity.Column.Name.Equals("MappingLogic"))
{
e.Style.AllowEnter=true;
e.Style.AutoSize=true;
e.Style.WrapText=false;
e.Style.ReadOnly=false;
e.Style.Enabled=true;
 e.Style.CellType="rtf";
}
 else if (e.TableCellIdentity.Column.Name.Equals("Logic"))
{
// The Logic checkbox is locked for fixed mappings.
e.Style.ReadOnly = isFixedmapping;
e.Style.Enabled = !isFixedmapping;
 e.Style.VerticalAlignment=GridVerticalAlignment.Middle;
e.Style.HorizontalAlignment=GridHorizontalAlignment.Center;
}
else if (e.TableCellIdentity.Column.Name.Equals("DB Name"))
{
e.Style.VerticalAlignment=GridVerticalAlignment.Middle;
// A fixed DB Name stays a plain disabled cell with no combo. The return leaves the method before
// the final Handled assignment.
if (isFixedmapping)
{
e.Style.Enabled=false;
e.Style.ReadOnly=true;
return;
}
e.Style.CellType="ComboBox";
e.Style.DropDownStyle=GridDropDownStyle.Exclusive;
List<string> proplist=new List<string>();
// The list is rebuilt on each query from the subtype key, or the type text when the subtype is
// empty. A blank key gives the combo an empty list.
string key=GetTypeKey(true);
if (!String.IsNullOrEmpty(key) && !String.IsNullOrWhiteSpace(key))
{
// Only the case where both dictionaries are null is caught here; the lookups below check each
// dictionary for null.
if (myThirdPartyProps == null && propMapping == null)
{
e.Handled=true;
return;
}
HashSet<string> set = new HashSet<string>();
// Third-party names under the subtype key are kept only when propMapping has no entry for that key
// or the entry's PropList holds the name, so an existing entry acts as a filter. Example:
// third-party [A, B] and PropList [B, C] add B here, then B and C are added below, giving "", B,
// C.
if (myThirdPartyProps != null && myThirdPartyProps.ContainsKey(key))
{
foreach (string str in myThirdPartyProps[key])
{
if ((propMapping == null || !propMapping.ContainsKey(key) || (propMapping[key].PropList.Count(d => d.Name.Equals(str)) > 0)))
{
set.Add(str);
}
}
}
// The same is done for the plain type key's third-party list, but it is still filtered against
// propMapping under the subtype key.
if (myThirdPartyProps != null && myThirdPartyProps.ContainsKey(GetTypeKey(false)))
{
string keyp=GetTypeKey(false);
foreach (string str in myThirdPartyProps[keyp])
{
if ((propMapping == null || !propMapping.ContainsKey(key) || (propMapping[key].PropList.Count(d => d.Name.Equals(str)) > 0)))
{
set.Add(str);
}
}
}
// Every propMapping name for the key is added without a filter. The HashSet drops duplicates.
if (propMapping != null)
{
if (propMapping.ContainsKey(key) && propMapping[key].PropList != null)
{
  foreach(DBProp s in propMapping[key].PropList)
{
set.Add(s.Name);
}
}
}

// An empty entry is always present so a choice can be cleared. The default string sort puts it
// first.
proplist=set.ToList();
if (!proplist.Contains(string.Empty))
proplist.Add(string.Empty);
proplist.Sort();
}
e.Style.DataSource=proplist;
}
else if (e.TableCellIdentity.Column.Name.Equals("Name"))
{
e.Style.Clickable=false;
e.Style.ReadOnly=true;
e.Style.Enabled=true;
}
else if (e.TableCellIdentity.Column.Name.Equals("Unit"))
{
  e.Style.Clickable=false;
e.Style.ReadOnly=true;
e.Style.Enabled=true;
}
else if (e.TableCellIdentity.Column.Name.Equals("Description"))
{
e.Style.Clickable=false;
e.Style.ReadOnly=true;
}
else if (e.TableCellIdentity.Column.Name.Equals("DB Unit"))
{
e.Style.Clickable=false;
e.Style.ReadOnly=true;
}
else if (e.TableCellIdentity.Column.MappingName.Equals("Mapping Direction"))
{
    // Fixed direction choices with a blank first entry. This branch matches on MappingName, not
    // Name.
    StringCollection comboDataSource = new StringCollection()  
                {  
                    "", "From ETAP To SPEL", "From SPEL To ETAP", "Both Direction"  
                }; 
e.Style.VerticalAlignment=GridVerticalAlignment.Middle;
e.Style.HorizontalAlignment=GridHorizontalAlignment.Left;
e.Style.TextAlign=GridTextAlign.Center;
 e.Style.CellType="ComboBox";
e.Style.DropDownStyle=GridDropDownStyle.Resizable;
e.Style.DataSource=comboDataSource;

    //Mapping Direction is preselected for fixed mappings.
if (isFixedmapping)
        e.Style.Text = "From SPEL To ETAP";

}
}
else if (e.TableCellIdentity.TableCellType == GridTableCellType.ColumnHeaderCell)
{
// Only for header cells: the "Mapping Logic" header gets a right text margin of 150.
if (e.Style.CellValue != null)
{
if (e.Style.CellValue.ToString().Equals("Mapping Logic"))
{
e.Style.TextMargins.Right = 150;
}
}
}
// Marks the event handled so the grid uses the style set here.
e.Handled=true;
}
/// <summary>
/// Requires myThirdPartyProps to be non-null. For a new key the caller's list instance itself is
/// stored, so later appends through this method change that same list.
/// </summary>
private void UpdateThirdPartyProps(string key, List<string> list)
{
// For an existing key the passed list is not stored; each name in it that the stored list lacks
// is appended.
if (myThirdPartyProps.ContainsKey(key))
{
foreach (string str in list)
{
if (!myThirdPartyProps[key].Contains(str))
myThirdPartyProps[key].Add(str);
}
}
else
{
myThirdPartyProps.Add(key, list);
}
}
/// <summary>
/// Returns typeText.Text, or subtypeText.Text when subtype is true and that box is non-empty.
/// Example: type "Pump" and subtype "Centrifugal" give "Centrifugal" for true and "Pump" for false;
/// with an empty subtype both give "Pump".
/// </summary>
private string GetTypeKey(bool subtype=false)
{
string str=typeText.Text;
if (subtype && !String.IsNullOrEmpty(subtypeText.Text))
{
str=subtypeText.Text;
}
return str;
}
private void gridGroupingControl2_TableControlCurrentCellCloseDropDown(object sender, GridTableControlPopupClosedEventArgs e)
{
// Only completed selections count, not cancelled ones. Save is enabled for any column.
if (e.Inner.PopupCloseType==PopupCloseType.Done)
{
saveButton.Enabled=true;
int colIndex=e.TableControl.CurrentCell.Renderer.ColIndex;
// Only column 5 goes on. The code treats it as the DB Name drop-down and fills Description and DB
// Unit from the choice.
if (colIndex==5)
{
string msgText;
// An empty msgText yields "Please select a same Property Type". An invalid choice locks the cell
// and sets isLocked; a later valid choice unlocks it.
if (!ValidatedPropMapping(e.TableControl.CurrentCell.Renderer.ControlText, out msgText))
{
msgBox.ShowCustomDialog(CustomMsgEnum.Msg, etapMapping.DBName, this, "Please select a "+(string.IsNullOrEmpty(msgText)?"same":msgText)+" Property Type");
e.TableControl.CurrentCell.Lock();
isLocked=true;
return;
}
isLocked=false;
e.TableControl.CurrentCell.Unlock();
increaseRevisionNumber=true;
string propName=e.TableControl.CurrentCell.Renderer.ControlText;
if (!String.IsNullOrEmpty(propName))
{
string key=GetTypeKey(true);

// The first selected record is taken as the edited row. When the name is not found in the subtype
// key's PropList, Description and DB Unit keep their old values.
Syncfusion.Grouping.Record record=this.gridGroupingControl2.Table.SelectedRecords[0].Record;
DBProp dBProp=null;
if (propMapping != null && propMapping.ContainsKey(key))
{
List<DBProp> localList = propMapping[key].PropList;
dBProp = localList.Find(delegate(DBProp p)
{ return p.Name == propName; });
}
if(dBProp!=null)
{
string description=dBProp.Description;
string unit=dBProp.Unit;
 record.SetValue("Description",description);
record.SetValue("DB Unit",unit);
}
}
else
{
// An empty choice clears Description and DB Unit.
Syncfusion.Grouping.Record record=this.gridGroupingControl2.Table.SelectedRecords[0].Record;
 record.SetValue("Description",string.Empty);
record.SetValue("DB Unit",string.Empty);
}
gridGroupingControl2.Refresh();
}
}
}
private void TableModel2_QueryColWidth(object sender, GridRowColSizeEventArgs e)
{
// Widths are shares of the table width minus TABLETWO_LEFT_OFFSET. The SmartPlant layout sizes
// columns 0 to 8, with Mapping Direction at 8; the other layout sizes 0 to 7, and any other index
// keeps e.Size. Example: gridWidth 1000 with SmartPlant gives column 3 a width of 200, and column
// 4 without a vertical scrollbar gets 150 - 10 = 140.
int gridWidth=this.gridGroupingControl2.TableControl.Width-TABLETWO_LEFT_OFFSET;
if (etapMapping!=null && dbCombobox.SelectedItem.ToString().Equals(DBNameEnum.SmartPlant.ToString("g")))
{
if (e.Index==0)
e.Size=13;
else if (e.Index==1)
e.Size=15;
else if (e.Index==2)
    e.Size = 35;
else if (e.Index==3)
    e.Size = Convert.ToInt32(gridWidth * 0.2);
else if (e.Index==4)
{
// When the vertical scrollbar shows, its width is taken from this column so the row still fits.
if (this.gridGroupingControl2.TableControl.VScroll)
e.Size=Convert.ToInt32(gridWidth * 0.15)-SystemInformation.VerticalScrollBarWidth-2;
else
e.Size=Convert.ToInt32(gridWidth * 0.15)-10;
}
else if (e.Index==5)
    e.Size = Convert.ToInt32(gridWidth * 0.2);
else if (e.Index==6)
    e.Size = Convert.ToInt32(gridWidth * 0.2);
else if (e.Index==7)
{
if (this.gridGroupingControl2.TableControl.VScroll)
e.Size=Convert.ToInt32(gridWidth * 0.15)-SystemInformation.VerticalScrollBarWidth-1;
else
e.Size=Convert.ToInt32(gridWidth * 0.15)-10; ;
}
else if (e.Index==8)
{
    e.Size = Convert.ToInt32(gridWidth * 0.1) + 18;  //enough for combo box drop down arrow
}
}
else
{
if (e.Index==0 || e.Index==1)
e.Size=20;
else if (e.Index==2)
    e.Size = e.Size = 40;
else if (e.Index==3)
    e.Size = Convert.ToInt32(gridWidth * 0.25);
else if (e.Index==4)
{
if (this.gridGroupingControl2.TableControl.VScroll)
e.Size=Convert.ToInt32(gridWidth * 0.15)-SystemInformation.VerticalScrollBarWidth-2;
else
e.Size=Convert.ToInt32(gridWidth * 0.15)-10;
}
else if (e.Index==5)
    e.Size = Convert.ToInt32(gridWidth * 0.25);
else if (e.Index == 6)
    e.Size = Convert.ToInt32(gridWidth * 0.2);
else if (e.Index==7)
{
if (this.gridGroupingControl2.TableControl.VScroll)
e.Size=Convert.ToInt32(gridWidth * 0.15)-SystemInformation.VerticalScrollBarWidth-1;
else
e.Size=Convert.ToInt32(gridWidth * 0.15) - 10; ;
}
}
// The child table's MappingLogic column spans the whole grid width plus 2, less the scrollbar
// width when one is visible.
if (this.gridGroupingControl2.TableDescriptor.Relations!=null && this.gridGroupingControl2.TableDescriptor.Relations.Count>0)
{
if (this.gridGroupingControl2.TableControl.VScroll)
this.gridGroupingControl2.TableDescriptor.Relations[0].ChildTableDescriptor.Columns["MappingLogic"].SetWidthInt(gridWidth-SystemInformation.VerticalScrollBarWidth+2);
else
this.gridGroupingControl2.TableDescriptor.Relations[0].ChildTableDescriptor.Columns["MappingLogic"].SetWidthInt(gridWidth+2);
}
// Handled, so the grid keeps the sizes computed here.
e.Handled=true;
}
private void TableControl2_ResizingColumns(object sender, GridResizingColumnsEventArgs e)
{
// Column resizing by the user is cancelled, since widths come only from QueryColWidth.
e.Cancel = true;
}
private void TableControl2_ResizingRows(object sender, GridResizingRowsEventArgs e)
{
// Row resizing by the user is cancelled as well.
e.Cancel = true;
}
private void gridGroupingControl2_TableControlCurrentCellStartEditing(object sender, GridTableControlCancelEventArgs e)
{
// Runs only for rich-text cells. autoComplete1 is created once, and its handlers are attached only
// at creation so they are not subscribed twice; it is then bound to the current cell's control.
if (e.TableControl.Model.CurrentCellInfo.CellView is RichTextInCellRenderer)
{
//set save enabled when double click into the cell or select and press F2 key
saveButton.Enabled=true;
increaseRevisionNumber=true;
Control dotNetControl = e.TableControl.Model.CurrentCellInfo.CellView.Control;
if (autoComplete1==null)
{
autoComplete1=new AutoCompleteCustom();
autoComplete1.DropDownClosed+=new Syncfusion.Windows.Forms.PopupClosedEventHandler(autoComplete1_DropDownClosed);
autoComplete1.AutoCompleteItemSelected+=new Syncfusion.Windows.Forms.Tools.AutoCompleteItemEventHandler(autoComplete1_AutoCompleteItemSelected);
}
SetAutoComplete(e.TableControl.Model.CurrentCellInfo.CellView.Control);
}
}
private void gridGroupingControl2_TableControlCurrentCellControlLostFocus(object sender, GridTableControlControlEventArgs e)
{
if (e.TableControl.CurrentCell.Renderer is RichTextInCellRenderer)
{
//Forcefully apply confirm changes to avoid grid crash
e.TableControl.CurrentCell.ConfirmChanges();
}
// The rich tooltip is hidden whenever the cell control loses focus.
if (tooltipRTB.Visible)
tooltipRTB.Visible=false;
}
private void gridGroupingControl2_TableControlCellClick(object sender, GridTableControlCellClickEventArgs e)
{
// For rich-text cells the caret position is saved, changes are confirmed when not editing, and the
// cell is reactivated. Then the placeholder text is selected whole so typing replaces it;
// otherwise the caret goes back to the saved position.
RichTextInCellRenderer contorl = e.TableControl.CurrentCell.Renderer as RichTextInCellRenderer;
GridOriginalTextBoxControl tbControl = null;
int iStart = 0;
if (contorl != null)
{
tbControl = contorl.textBoxControl;
iStart = tbControl.SelectionStart;
if (!e.TableControl.CurrentCell.IsEditing)
e.TableControl.CurrentCell.ConfirmChanges();
e.TableControl.CurrentCell.Reactivate();
if (tbControl.Text.Equals(MAPPING_LOGIC_PLACEHOLDER))
    tbControl.SelectAll();
else
    tbControl.SelectionStart = iStart;
}
}

#region Copy Options

private void logicChkButton_Click(object sender, EventArgs e)
{
LogicCheckForm logicCheckForm=new LogicCheckForm();
logicCheckForm.ShowDialog();
}

private void userDefButton_Click(object sender, EventArgs e)
{
// Ends editing and deactivates the active cell so pending rich-text changes are committed before
// definitions are read.
if (this.gridGroupingControl2.TableControl.CurrentCell.IsActive)
{
//------------Added to confirm changes in Rich Text--------------
this.gridGroupingControl2.TableControl.CurrentCell.EndEdit();
this.gridGroupingControl2.TableControl.CurrentCell.Deactivate(false);
}
string key=GetTypeKey(true);
UserDefinition userDef;
DataBaseProp dbProp=new DataBaseProp();
HashSet<string> HashCalculationUsedUserDefVariables = new HashSet<string>();
// For existing definitions, the variables already used in mapping logic are gathered and passed to
// the form.
if (userDefMapping.ContainsKey(key))
{
userDef=userDefMapping[key];
HashCalculationUsedUserDefVariables = GetUserDefAlreadyUsedInMappingLogic();
}
else
{
userDef=new UserDefinition();
}
// dbProp stays an empty DataBaseProp when the key has no entry.
if (propMapping.ContainsKey(key))
dbProp=propMapping[key];
UserDefVariableForm varform=new UserDefVariableForm(userDef, dbProp, HashCalculationUsedUserDefVariables);
varform.StartPosition=FormStartPosition.CenterParent;
varform.Icon=this.Icon;
// The function list is filled from the element text before the form takes Functions and ToolTip.
myModelLogic.FillFunctionList(etapElementText.Text);
varform.FunctionsColl=myModelLogic.Functions;
varform.RTB().ToolTip=myModelLogic.ToolTip;
DialogResult dr = varform.ShowDialog(this);
// Only an OK result with a non-empty DefList stores userDef under the key. The left list is
// refreshed when the user-defined view is active.
if (dr == DialogResult.OK && userDef.DefList.Count != 0)
{
if (userDefMapping.ContainsKey(key))
userDefMapping[key]=userDef;
else
userDefMapping.Add(key, userDef);
if (userDefRadio.Checked)
SetLeftListBox("User Defined Variables");
}
// All records are collapsed afterwards.
this.gridGroupingControl2.Table.CollapseAllRecords();
}
#endregion

#region Copy and Paste
private void copyButton_Click(object sender, EventArgs e)
{
if (this.gridGroupingControl2.Table.CurrentElement !=null)
{
// A nested table copies only ParentName and its first record's logic, with check forced to true.
if (this.gridGroupingControl2.Table.CurrentElement.GetType() == typeof(GridNestedTable))
{
GridNestedTable nesttable = (GridNestedTable)this.gridGroupingControl2.Table.CurrentElement;

copyBuffer = new XOperations();
copyBuffer.name = nesttable.Records[0].GetValue("ParentName").ToString();
copyBuffer.content = nesttable.Records[0].GetValue("MappingLogic").ToString();
copyBuffer.check = true;
}
else if (this.gridGroupingControl2.Table.CurrentElement.GetType() == typeof(GridRecord))
{
// A parent record copies the Logic flag, DB Name, Description, DB Unit and its first child's
// logic. This happens only if the first selected record has nested tables; otherwise copyBuffer is
// left as it was.
GridRecord record = (GridRecord)this.gridGroupingControl2.Table.CurrentElement;
Boolean checkbool = (Boolean)record.GetValue("Logic");

Syncfusion.Grouping.Record rec = this.gridGroupingControl2.Table.SelectedRecords[0].Record;
if (rec.HasNestedTables)
{
Syncfusion.Grouping.Record record2 = ((Syncfusion.Grouping.Group)rec.NestedTables[0].ChildTable).Records[0];

copyBuffer = new XOperations();
copyBuffer.name = record2.GetValue("ParentName").ToString();
copyBuffer.content = record2.GetValue("MappingLogic").ToString();
copyBuffer.check = checkbool;
copyBuffer.prop = record.GetValue("DB Name").ToString();
copyBuffer.desc = record.GetValue("Description").ToString();
copyBuffer.unit = record.GetValue("DB Unit").ToString();
}
}
}
}

private void pasteButton_Click(object sender, EventArgs e)
{
// Needs copyBuffer from an earlier copy. A nested-table target receives only the logic; a record
// target receives every field and the logic goes into its first child. Save and the revision flag
// are set whenever a current element exists, even one of neither type.
if (this.gridGroupingControl2.Table.CurrentElement != null)
{
if (this.gridGroupingControl2.Table.CurrentElement.GetType() == typeof(GridNestedTable))
{
GridNestedTable nesttable = (GridNestedTable)this.gridGroupingControl2.Table.CurrentElement;
nesttable.Records[0].SetValue("MappingLogic", copyBuffer.content);
logicChkButton.Enabled = true;
}
else if (this.gridGroupingControl2.Table.CurrentElement.GetType() == typeof(GridRecord))
{
GridRecord record = (GridRecord)this.gridGroupingControl2.Table.CurrentElement;
record.SetValue("Logic", copyBuffer.check);
record.SetValue("DB Name", copyBuffer.prop);
record.SetValue("Description", copyBuffer.desc);
record.SetValue("DB Unit", copyBuffer.unit);
Syncfusion.Grouping.Record rec = this.gridGroupingControl2.Table.SelectedRecords[0].Record;
if (rec.HasNestedTables)
{
Syncfusion.Grouping.Record record2 = ((Syncfusion.Grouping.Group)rec.NestedTables[0].ChildTable).Records[0];
record2.SetValue("MappingLogic", copyBuffer.content);
logicChkButton.Enabled = true;
}
}
saveButton.Enabled = true;
increaseRevisionNumber = true;
}
}
#endregion

#region Right Panel data

private void SetLeftListBox(string p)
{
// Operators and Functions come from myModelLogic and select their radio; any other unknown name
// gives an empty list. Database Properties and User Defined Variables use the subtype key, and a
// missing entry leaves the list empty with no radio selected. Only the user-defined branch leaves
// rightListbox text unchanged.
leftListbox.Items.Clear();
StringCollection leftList=new StringCollection();
if (!p.Equals("Database Properties") && !p.Equals("User Defined Variables"))
{
switch (p)
{
case "Operators":
leftList=myModelLogic.Operators;
operatorRadio.Select();
break;
case "Functions":
leftList=myModelLogic.Functions;
functionRadio.Select();
break;
default:
break;
}
foreach (string s in leftList)
{
leftListbox.Items.Add(s);
}
rightListbox.Text=myModelLogic.GetDescription(string.Empty);
leftListbox.Refresh();
}
else
{
string key=GetTypeKey(true);
if (p.Equals("Database Properties") && propMapping!=null && propMapping.ContainsKey(key))
{
DataBaseProp dbprop;
dbprop=propMapping[key];
foreach (DBProp str in dbprop.PropList)
{
leftListbox.Items.Add(str.Name);
}
rightListbox.Text=myModelLogic.GetDescription(string.Empty);
propRadio.Select();
leftListbox.Refresh();
}
else if (p.Equals("User Defined Variables") && userDefMapping!=null && userDefMapping.ContainsKey(key))
{
UserDefinition userdef;
userdef=userDefMapping[key];
foreach (UserDef str in userdef.DefList)
{
leftListbox.Items.Add(str.Name);
}
userDefRadio.Select();
leftListbox.Refresh();
}
}
}

/// <summary>
/// Uses the same sources as SetLeftListBox but returns the names. Other categories or a missing key
/// give an empty list.
/// </summary>
public List<string> GetPropList(string p)
{
string key=GetTypeKey(true);
List<string> defaultList=new List<string>();
if (p.Equals("Database Properties") && propMapping!=null && propMapping.ContainsKey(key))
{
DataBaseProp dbprop;
dbprop=propMapping[key];
foreach (DBProp str in dbprop.PropList)
{
defaultList.Add(str.Name);
}
}
else if (p.Equals("User Defined Variables") && userDefMapping!=null && userDefMapping.ContainsKey(key))
{
UserDefinition userdef;
userdef = userDefMapping[key];
foreach (UserDef str in userdef.DefList)
{
defaultList.Add(str.Name);
}
}
return defaultList;
}
private void SetElementText(string text)
{
etapElementText.Clear();   //No Need to call Confirm Cell Changes.
etapElementText.Text=text;
}
private void SetTypeLabel(string text)
{
// Appends " Element:" to the given text.
typeLabel.Text=text + " Element:";
}
private void SetSubtypeLabel(string text)
{
// Appends " Subtype:" to the given text.
subtypeLabel.Text=text + " Subtype:";
}
/// <summary>
/// Changing the type or subtype text also clears etapElementText. GetTypeKey reads these boxes, so
/// this changes which dictionary entries later lookups use.
/// </summary>
private void SetTypeText(string text)
{
etapElementText.Clear();
typeText.Text=text;
}
private void SetSubtypeText(string text)
{
etapElementText.Clear();
subtypeText.Text=text;
}

#endregion
}
}
