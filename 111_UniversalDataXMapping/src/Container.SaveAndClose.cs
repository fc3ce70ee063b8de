/*
 * Saves the mapping edited in the two grids back into the etapMapping model and writes it out as
 * XML, and also handles the form's checkbox edits, panel layout, help keys and closing. Checkbox
 * clicks enable the save button and request a revision bump, and saveButton.Enabled then acts as
 * the unsaved-changes flag that Container_FormClosing reads. The save, OK and closing paths all
 * run SaveProcess, which copies grid 1 rows into Element objects, copies grid 2 rows into Property
 * objects, prunes properties whose names are not valid for their element, and then calls
 * CreateXML. For DBNameEnum.SmartPlant, property names are aliases in the grid; they are swapped
 * to real names just before the XML is written and back to aliases right after. The alias swaps
 * and the pruning share the myEtapElements, myEtapProps and myEtapAliases lookups, where a name
 * and its alias sit at the same list index.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Grid.Grouping;
using Syncfusion.Windows.Forms.Tools;
using CalneTor;
using System.Diagnostics;

#endregion

namespace Universal_DataX_Mapping
{
    public partial class Container : UMForm
    {
        /// <summary>
        /// Reacts to checkbox clicks in grid 1: the Skip Mapping header toggles the whole column,
        /// and row checkboxes in columns 3 and 5 update the matching Element in the model.
        /// </summary>
        private void gridGroupingControl1_TableControlCheckBoxClick(object sender, GridTableControlCellClickEventArgs e)
        {
            // Every checkbox click counts as an unsaved change; saveButton_Click bumps the
            // revision once and then clears this flag.
            saveButton.Enabled = true;
            increaseRevisionNumber = true;

            GridTableCellStyleInfo style = e.TableControl.GetTableViewStyleInfo(e.Inner.RowIndex, e.Inner.ColIndex);
            if ((style.TableCellIdentity.TableCellType == GridTableCellType.ColumnHeaderCell)
                && style.TableCellIdentity.Column.Name == "Skip Mapping")
            {

                // The header checkbox value can come back either as a bool or as an integer
                // string; a nonzero integer is read as checked.
                object value = ((GridStyleInfo)gridGroupingControl1.TableModel[e.Inner.RowIndex, e.Inner.ColIndex]).CellValue;
                bool result = false;

                int tableviewValue;

                if (!Int32.TryParse(value.ToString(), out tableviewValue))
                    result = (bool)value;
                else
                    result = tableviewValue != 0;

                // BeginUpdate and EndUpdate bracket the loop so the grid repaints once after all
                // rows are set.
                e.TableControl.BeginUpdate();
                foreach (Syncfusion.Grouping.Record record in gridGroupingControl1.Table.Records)
                {
                    int recordIndex = record.GetRowIndex();

                    style = e.TableControl.GetTableViewStyleInfo(recordIndex, e.Inner.ColIndex);
                    // Only enabled boolean cells change, so disabled rows keep their value; every
                    // other row gets the negation of the header value, e.g. a header reading false
                    // sets each such row to true.
                    if (style.CellValueType == System.Type.GetType("System.Boolean") && style.Enabled)
                        record.SetValue("Skip Mapping", !result);
                }

                e.TableControl.EndUpdate();
            }
            else
            {
                if (e.Inner.ColIndex == 3)
                {
                    // The record is taken from the clicked row, not from the selection.
                    var record = style.TableCellIdentity.DisplayElement.GetRecord();

                    string element = record.GetValue("Element").ToString();
                    // Maps the row's Support Subtype text to a flag: "True" gives 0 and anything
                    // else gives 1, which SupportSubtypeChanged stores on the matching element.
                    int state = record.GetValue("Support Subtype").ToString().Equals("True") ? 0 : 1;

                    SupportSubtypeChanged(state, element);
                }
                else
                    if (e.Inner.ColIndex == 5)
                    {
                        var record = style.TableCellIdentity.DisplayElement.GetRecord();

                        string element = string.Empty;
                        if (record.GetValue("Element") != null)
                            element = record.GetValue("Element").ToString();

                        // Stores the property grid's edits into the model before the type, subtype
                        // and element texts shown below are replaced.
                        SavePropTable();
                        string etapElement = string.Empty;
                        if (record.GetValue("ETAP Element") != null)
                            etapElement = record.GetValue("ETAP Element").ToString();
                        string subTypeElement = string.Empty;
                        if (record.GetValue("Subtypes") != null)
                            subTypeElement = record.GetValue("Subtypes").ToString();
                        // "True" in Skip Mapping gives state 0, which fills the labels below; any
                        // other value gives 1, which calls SetLevelTwo instead.
                        int state = record.GetValue("Skip Mapping").ToString().Equals("True") ? 0 : 1;

                        // Sub-element rows have an empty Element cell and carry their name in
                        // Subtypes, so that name becomes the lookup key for SkipMappingChanged.
                        if (string.IsNullOrEmpty(element) && !string.IsNullOrEmpty(subTypeElement))
                            element = subTypeElement;

                        SkipMappingChanged(state, element);

                        if (state == 1)
                        {
                            SetLevelTwo();
                        }
                        else
                        {
                            // The type and subtype labels show the mapping's database name, or the
                            // word Database when none is set.
                            if (((MappingXML)etapMapping).DBName != string.Empty)
                            {
                                SetTypeLabel(((MappingXML)etapMapping).DBName);
                                SetSubtypeLabel(((MappingXML)etapMapping).DBName);
                            }
                            else
                            {
                                SetTypeLabel("Database");
                                SetSubtypeLabel("Database");
                            }
                            SetTypeText(element);
                            SetSubtypeText(subTypeElement);
                            SetElementText(etapElement);
                        }
                        Refresh();

                    }
            }
        }

        /// <summary>
        /// Searches only top-level elements and updates the first whose ThirdPartyElement equals
        /// the name; if none matches, nothing changes.
        /// </summary>
        private void SupportSubtypeChanged(int state, string element)
        {
            foreach (Element el in etapMapping.Elements.ElementList)
            {
                if (el.ThirdPartyElement.Equals(element))
                {
                    el.SubTypeFlag = state;
                    return;
                }
            }
        }

        /// <summary>
        /// Checks each top-level element first and then that element's sub-elements, and sets
        /// SkipMapping on the first match only, so a name that appears twice updates just its
        /// earliest occurrence.
        /// </summary>
        private void SkipMappingChanged(int state, string element)
        {
            foreach (Element el in etapMapping.Elements.ElementList)
            {
                if (el.ThirdPartyElement.Equals(element))
                {
                    el.SkipMapping = state;
                    return;
                }
                else
                {
                    if (el.SubElement != null)
                    {
                        foreach (Element subEl in el.SubElement.SubElementList)
                        {
                            if (subEl.ThirdPartyElement.Equals(element))
                            {
                                subEl.SkipMapping = state;
                                return;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Keeps the splitter at least MIN_FORM_WIDTH from the left and resizes the form to fit the
        /// new split. For example, with e.X 400, panel2 width 300 and minimum 250, 300 is above
        /// 271, so the form becomes 720 wide and panel2 keeps its width; otherwise panel2 drops to
        /// its minimum width.
        /// </summary>
        private void splitter1_SplitterMoved(object sender, SplitterEventArgs e)
        {
            if (e.X < MIN_FORM_WIDTH)
            {
                splitter1.SplitPosition = MIN_FORM_WIDTH;
            }
            else if (panel2.Size.Width > panel2.MinimumSize.Width + 21)
            {
                Size = new Size(e.X + panel2.Width + 20, this.Height);
                // The form's minimum width follows the splitter, so the form can't shrink past
                // panel2's minimum width plus a 20-pixel margin.
                MinimumSize = new Size(splitter1.Location.X + panel2.MinimumSize.Width + 20, MIN_FORM_HEIGHT);

            }
            else
            {
                Size = new Size(e.X + panel2.MinimumSize.Width + 20, this.Height);
                MinimumSize = new Size(splitter1.Location.X + panel2.MinimumSize.Width + 20, MIN_FORM_HEIGHT);
            }        
        }

        /// <summary>
        /// Removes the table control's border and repaints the grid each time the current cell
        /// changes.
        /// </summary>
        private void gridGroupingControl1_TableControlCurrentCellChanged(object sender, GridTableControlEventArgs e)
        {
            ((Syncfusion.Windows.Forms.ScrollControl)e.TableControl).BorderStyle = BorderStyle.None;
            gridGroupingControl1.Refresh();
        }

        /// <summary>
        /// Computes the grid 1 column widths from the table width less 130, the sum of the two
        /// fixed 65-pixel columns 3 and 5. Columns 1, 2, 4 and 6 share the rest at 20, 25, 20 and
        /// 35 percent; e.g. a width of 830 leaves 700, giving 140, 175, 140 and 245 before column
        /// 6's adjustment. Column 7 is hidden at width 0.
        /// </summary>
        private void TableModel1_QueryColWidth(object sender, GridRowColSizeEventArgs e)
        {
            int width = this.gridGroupingControl1.TableControl.Width-130;
            if (e.Index == 1)
                e.Size = Convert.ToInt32(width*.2);
            else if (e.Index == 2)
                e.Size = Convert.ToInt32(width * .25);
            else if (e.Index == 3)
                e.Size = 65;
            else if(e.Index == 4)
                e.Size = Convert.ToInt32(width * .2);
            else if(e.Index == 5)
                e.Size = 65;
            else if (e.Index == 6)
            {
                // Column 6 gives up 19 pixels plus the scrollbar's width while a vertical
                // scrollbar shows, 19 pixels when there is more than one row, and 1 pixel
                // otherwise.
                if (gridGroupingControl1.TableControl.VScroll)
                    e.Size = Convert.ToInt32(width * .35) - 19 - SystemInformation.VerticalScrollBarWidth;
                else
                    if (gridGroupingControl1.TableControl.Model.RowCount > 1)
                        e.Size = Convert.ToInt32(width * .35) - 19;
                    else
                        e.Size = Convert.ToInt32(width * .35) - 1;
            }
            else if (e.Index == 7)
                e.Size = 0;
            // Handled is set for every index, so index 0 and any index above 7 keep the size the
            // event arrived with.
            e.Handled = true;
        }

        private void TableControl1_ResizingRows(object sender, GridResizingRowsEventArgs e)
        {
            // Row and column resizing by the user is cancelled, so sizes come only from
            // TableModel1_QueryColWidth.
            e.Cancel = true;
        }

        private void TableControl1_ResizingColumns(object sender, GridResizingColumnsEventArgs e)
        {
            e.Cancel = true;
        }

        /// <summary>
        /// Toggles between panel1 alone filling the form and panel1 with splitter1 and panel2 side
        /// by side, and resizes the form to match.
        /// </summary>
        private void expandButton_Click(object sender, EventArgs e)
        {
            Size size;
            if (!expanded)
            {
                expandButton.Text = "<< Hide";
                expanded = true;
                panel1.Dock = System.Windows.Forms.DockStyle.Left;
                splitter1.Dock = System.Windows.Forms.DockStyle.Left;
                panel2.Dock = System.Windows.Forms.DockStyle.Fill;
                // The Fill panel is added before the splitter and the left panel, the order
                // WinForms docking needs for the Left-docked controls to claim their space first.
                this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.panel2,
            this.splitter1,
            this.panel1});
                this.MinimumSize = new System.Drawing.Size(splitter1.Location.X + panel2.MinimumSize.Width + 20, this.MinimumSize.Height);
                size = this.Size;
                // The expanded width is panel1's width plus panel2's minimum width plus a 20-pixel
                // margin; the height is kept.
                Size = new Size(panel1.Width + panel2.MinimumSize.Width + 20, size.Height);
                panel2.Enabled = true;
                panel2.Visible = true;
                splitter1.Enabled = true;
                splitter1.Visible = true;
            }
            else
            {
                expandButton.Text = "Expand >>";
                expanded = false;
                panel2.Enabled = false;
                panel2.Visible = false;
                splitter1.Visible = false;
                splitter1.Enabled = false;
                MinimumSize = new Size(MIN_FORM_WIDTH, MIN_FORM_HEIGHT);
                size = this.Size;
                int width = 0;
                // On collapse, if removing panel2 and a 21-pixel margin would leave less than
                // panel1's width, the form becomes panel1 plus 20 wide. For example, width 900,
                // panel2 400 and panel1 500 give 479, which is less than 500, so the width becomes
                // 520; otherwise the current width stays.
                if (size.Width - panel2.Width - 21 < panel1.Width)
                {
                    width = panel1.Width + 20;
                }
                else
                {
                    width = size.Width;
                }
                panel1.Dock = System.Windows.Forms.DockStyle.Fill;
                Size = new Size(width, size.Height);
                this.Controls.AddRange(new System.Windows.Forms.Control[] { this.panel1});
            }
        }

        /// <summary>
        /// Saves only when grid 1 has data and a database name is set. A pending checkbox change
        /// raises RevNumber by one, however many boxes were clicked, and a DBNameEnum.SmartPlant
        /// mapping also reloads grid 1 after saving.
        /// </summary>
        private void saveButton_Click(object sender, EventArgs e)
        {
            if(gridGroupingControl1.DataSource == null)
                return;

            var watch = new Stopwatch();
            watch.Start();
            if (string.IsNullOrEmpty(etapMapping.DBName))
                return;
            if (increaseRevisionNumber)
            {
                etapMapping.RevNumber++;
                increaseRevisionNumber = false;
            }
            if (etapMapping.DBName.Equals(DBNameEnum.SmartPlant.ToString("g")))
                SaveProcess(true);
            else
                SaveProcess(false);
            var total = watch.ElapsedMilliseconds;

        }

        /// <summary>
        /// Runs the save steps in a fixed order. Disabling the save button marks the form as saved
        /// for Container_FormClosing. SaveMappingTable runs first because it adds default
        /// properties, which RevalidateProps then prunes along with the rest. Grid 1 is reloaded
        /// only when reload is true.
        /// </summary>
        private void SaveProcess(bool reload = false)
        {
            saveButton.Enabled = false;
            etapMapping.Elements.ElementList.Sort();
            SaveMappingTable();
            SavePropTable();

            RevalidateProps();

            // Placeholder and prompt texts left in the logic cells are cleared so they aren't
            // saved as mapping logic; null or empty logic is left as it is.
            foreach (Property prop in etapMapping.Properties.PropertiesList)
                if (prop.MappingLogic != null && !string.IsNullOrEmpty(prop.MappingLogic.ToString()))
                    if (prop.MappingLogic.Equals(MAPPING_LOGIC_PLACEHOLDER.ToString()) || prop.MappingLogic.Equals("Enter Equations Mapping Here"))
                        prop.MappingLogic = string.Empty;

            if (etapMapping.DBName.Equals(DBNameEnum.SmartPlant.ToString("g")))
                SpelSubtypeACDC(false, null);

            CreateXML();
            if (reload)
                SetGridGroupingControl1Table(0);
            Refresh();

        }

        /// <summary>
        /// For each element that has both a name list and an alias list, replaces each property's
        /// alias with the real name at the same index. For example, aliases A and B with names x
        /// and y turn a property named B into y. Names not found in the aliases, or whose index
        /// falls past the name list, are left unchanged.
        /// </summary>
        private void AliasRemove()
        {
            if (etapMapping.Properties.PropertiesList == null || etapMapping.Properties.PropertiesList.Count == 0)
                return;
            List<Property> list;

            foreach (string element in myEtapElements)
            {
                if (!myEtapProps.ContainsKey(element))
                    continue;

                if (!myEtapAliases.ContainsKey(element))
                    continue;

                // An exception stops the rest of this element's properties, and the loop continues
                // with the next element.
                try
                {
                    list = etapMapping.Properties.PropertiesList.Where(x => x.EtapElement.Equals(element)).ToList();
                    if (list.Count == 0)
                        continue;
                    foreach (Property prop in list)
                    {
                        int index;
                        index = myEtapAliases[element].IndexOf(prop.EtapProp);
                        if (index != -1 && index < myEtapProps[element].Count())
                        {
                            prop.EtapProp = myEtapProps[element].ElementAt(index);
                        }
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Groups the properties by EtapElement and runs the per-element overload on each group.
        /// </summary>
        private void AliasRemask(List<Property> propList)
        {
            List<string> keyList;
            List<Property> list;
            keyList = propList.Select(x => x.EtapElement).Distinct().ToList();
            foreach (string element in keyList)
            {
                list = propList.Where(x => x.EtapElement.Equals(element)).ToList();
                AliasRemask(list, element);
            }
        }
        /// <summary>
        /// Reverse of AliasRemove: a real name is swapped for the alias at the same index, and only
        /// when the two differ. An exception, such as an alias list shorter than the name list,
        /// leaves that property unchanged and moves on to the next.
        /// </summary>
        private void AliasRemask(List<Property> propList, string etapElement)
        {
            if (propList == null || propList.Count == 0)
                return;

            if (!myEtapProps.ContainsKey(etapElement))
                return;

            if (!myEtapAliases.ContainsKey(etapElement))
                return;

            int index;
            foreach (Property prop in propList)
            {
                try
                {
                    index = myEtapProps[etapElement].IndexOf(prop.EtapProp);
                    if (index != -1 && !myEtapProps[etapElement].ElementAt(index).Equals(myEtapAliases[etapElement].ElementAt(index)))
                        prop.EtapProp = myEtapAliases[etapElement].ElementAt(index);
                }
                catch { }
            }
        }

        /// <summary>
        /// For DBNameEnum.SmartPlant, converts aliases to real names, writes the XML under
        /// Helper.ETAPDir, and then, when the combobox also selects that database, puts the aliases
        /// back so the grid keeps showing them.
        /// </summary>
        private void CreateXML()
        {
            if (etapMapping.DBName.Equals(DBNameEnum.SmartPlant.ToString("g")))
                AliasRemove();
            etapMapping.CreateXML(Helper.ETAPDir);
            if (dbCombobox.SelectedItem.ToString().Equals(DBNameEnum.SmartPlant.ToString("g")))
                AliasRemask(etapMapping.Properties.PropertiesList);
        }


        /// <summary>
        /// Removes properties whose EtapProp is not in their element's list of valid names. For
        /// DBNameEnum.SmartPlant that list is the aliases, because names are still aliases until
        /// CreateXML runs. Properties of elements missing from myEtapElements or from the chosen
        /// dictionary are kept.
        /// </summary>
        private void RevalidateProps()
        {
            List<string> elementAttributes = new List<string>();
            DBNameEnum dbNameEnum;
            Enum.TryParse<DBNameEnum>(((MappingXML)etapMapping).DBName, out dbNameEnum);

            List<Property> propList = new List<Property>();

            foreach (string elem in myEtapElements)
            {
                if (dbNameEnum == DBNameEnum.SmartPlant)
                {
                    if (!myEtapAliases.TryGetValue(elem, out elementAttributes))
                        continue;
                }
                else
                {
                    if (!myEtapProps.TryGetValue(elem, out elementAttributes))
                        continue;
                }

                List<Property> props = etapMapping.Properties.PropertiesList.FindAll(x => x.EtapElement.Equals(elem));
                foreach (var prop in props)
                {
                    var ex = prop;
                    if (!elementAttributes.Contains(ex.EtapProp))
                        propList.Add(ex);
                }
            }
            // Removal happens after the scan, so the list isn't changed while FindAll results are
            // being collected.
            foreach (var prop in propList)
            {
                var ex = prop;
                etapMapping.Properties.PropertiesList.Remove(ex);
            }
        }

        /// <summary>
        /// Drops every property whose ThirdPartyElement no longer names a row in grid 1.
        /// </summary>
        private void RemoveProps()
        {
            DataRowCollection dc = (gridGroupingControl1.DataSource as DataTable).Rows;

            bool skip;
            string element;
            string subType;
            string key;

            HashSet<string> thirdPartyElementList = new HashSet<string>();

            foreach (DataRow row in dc)
            {
                skip = (bool)row["Skip Mapping"];

                element = row["Element"].ToString();
                subType = row["Subtypes"].ToString();
                // A row's key is its Element text, or its Subtypes text when Element is empty or
                // whitespace, the same rule the Skip Mapping click uses.
                key = !string.IsNullOrEmpty(element) && !string.IsNullOrWhiteSpace(element) ? element : subType;

                thirdPartyElementList.Add(key);
            }

            // A property is removed only when its element is no longer in the grid.
            int p = etapMapping.Properties.PropertiesList.RemoveAll(x => !thirdPartyElementList.Contains(x.ThirdPartyElement.ToString()));
        }

        /// <summary>
        /// Copies grid 1 rows into the model: each top-level element is looked up by its Element
        /// cell, and each sub-element by its Subtypes cell. Each element needs a row, because Find
        /// returns -1 for a missing key and the view's indexer then fails.
        /// </summary>
        private void SaveMappingTable()
        {
            DataTable dt = gridGroupingControl1.DataSource as DataTable;

            foreach (var element in etapMapping.Elements.ElementList)
            {


                // The view is rebuilt for each element, so each top-level lookup starts from the
                // Element sort even after the sub-element loop re-sorted the previous view.
                DataView dv = new DataView(dt);   // same view as AsDataView, which Mono does not implement
                dv.Sort = "Element";
                int index;

                index = dv.Find(element.ThirdPartyElement);

                DataRowView rowView = dv[index];
                DataRow row = rowView.Row;

                // Grid booleans are stored as 1 for true and 0 for false.
                element.SkipMapping = ((bool)row["Skip Mapping"]) ? 1 : 0;
                element.EtapElement = row["ETAP Element"].ToString();
                element.SubTypeFlag = ((bool)row["Support Subtype"]) ? 1 : 0;
                element.Alias = row["Alias"].ToString();
                element.EtapType = (SubType)row["ETAP Type"];

                if (propMapping != null && propMapping.ContainsKey(element.ThirdPartyElement))
                    element.DBProps = propMapping[element.ThirdPartyElement];

                if (userDefMapping != null && userDefMapping.ContainsKey(element.ThirdPartyElement))
                    element.UserDef = userDefMapping[element.ThirdPartyElement];

               // Default properties are added for every element, except for DBNameEnum.SmartPlant,
               // where both the third-party and ETAP element names must be non-empty.
               if(!etapMapping.DBName.Equals(DBNameEnum.SmartPlant.ToString("g")) || ( !string.IsNullOrEmpty(element.ThirdPartyElement) && !string.IsNullOrEmpty(element.EtapElement))) 
                    AddSaveDefaultMappingProp(element.ThirdPartyElement, element.EtapElement);

                if (element.SubElement != null)
                {
                    // The parent row's ID tells apart sub-element rows that share a Subtypes name:
                    // the first row, in the order FindRows returns them, whose ID is greater than
                    // the parent's is used, after which the view is sorted by ID.
                    int id = (int)row["ID"];

                    foreach (var subElement in element.SubElement.SubElementList)
                    {
                        dv.Sort = "SubTypes";

                        DataRowView[] rowViews = dv.FindRows(subElement.ThirdPartyElement);
                        if (rowViews.Count() > 1)
                        {
                            index = -1;
                            rowViews.OrderBy(x => x.Row["ID"]);
                            foreach (DataRowView drv in rowViews)
                            {
                                int currentId = (int)drv.Row["ID"];
                                if (currentId > id)
                                {
                                    dv.Sort = "ID";
                                    index = currentId;
                                    break;
                                }
                            }

                        }
                        else
                            index = dv.Find(subElement.ThirdPartyElement);

                        // A sub-element with no matching row keeps its previous values.
                        if (index == -1)
                            continue;

                        rowView = dv[index];
                        row = rowView.Row;

                        // Sub-elements inherit the parent's Support Subtype flag instead of
                        // reading their own row.
                        subElement.SubTypeFlag = element.SubTypeFlag;
                        subElement.SkipMapping = ((bool)row["Skip Mapping"]) ? 1 : 0;
                        subElement.EtapElement = row["ETAP Element"].ToString();
                        subElement.Alias = row["Alias"].ToString();
                        subElement.EtapType = (SubType)row["ETAP Type"];

                        if (propMapping != null && propMapping.ContainsKey(subElement.ThirdPartyElement))
                            subElement.DBProps = propMapping[subElement.ThirdPartyElement];

                        if (userDefMapping != null && userDefMapping.ContainsKey(subElement.ThirdPartyElement))
                            subElement.UserDef = userDefMapping[subElement.ThirdPartyElement];

                        AddSaveDefaultMappingProp(subElement.ThirdPartyElement, subElement.EtapElement);
                    }
                }
            }
            Refresh();
        }
        /// <summary>
        /// Adds a property for each default mapping pair whose key this third-party element lacks
        /// as an EtapProp; existing pairs are left alone, so repeated saves do not add duplicates.
        /// SetDefaultMapping is called first so defaultMapping matches the current database.
        /// </summary>
        private void AddSaveDefaultMappingProp(string thirdPartyElement, string etapElement)
        {
            DBNameEnum dbNameEnum;
            Enum.TryParse<DBNameEnum>(((MappingXML)etapMapping).DBName, out dbNameEnum);
            SetDefaultMapping(dbNameEnum);
            List<Property> propList;

            if (defaultMapping != null && defaultMapping.Count > 0)
            {
                foreach (KeyValuePair<string, string> kvp in defaultMapping)
                {
                    propList = etapMapping.Properties.PropertiesList.FindAll(x => x.ThirdPartyElement.Equals(thirdPartyElement) && x.EtapProp.Equals(kvp.Key));
                    if (propList == null || propList.Count == 0)
                        etapMapping.Properties.PropertiesList.Add(new Property(etapElement, kvp.Key, thirdPartyElement, kvp.Value));
                }
            }
        }

        /// <summary>
        /// Copies each grid 2 row into the existing property whose ThirdPartyElement is the current
        /// type key and whose EtapProp is the row's Name. Rows without such a property are skipped,
        /// so no properties are created here.
        /// </summary>
        private void SavePropTable()
        {
            DataTable dt = gridGroupingControl2.DataSource as DataTable;
            List<Property> savedPropList = new List<Property>();
            if (dt != null)
            {
                string key = GetTypeKey(false);
                string subKey = GetTypeKey(true);

                foreach (DataRow row in dt.Rows)
                {
                    string attrib = row["Name"].ToString();

                    Property prop = etapMapping.Properties.PropertiesList.Find(x => x.ThirdPartyElement.Equals(key) && x.EtapProp.Equals(attrib));

                    if (prop != null)
                    {
                        // A non-empty subtype key moves the property from the type onto the
                        // subtype.
                        if (!string.IsNullOrEmpty(subKey))
                            prop.ThirdPartyElement = subKey;
                        prop.LogicCheck = (bool)row["Logic"] ? 1 : 0;
                        prop.EtapUnit = row["Unit"].ToString();
                        prop.ThirdPartyProp = row["DB Name"].ToString();
                        prop.ThirdPartyUnit = row["DB Unit"].ToString();
                        prop.Description = row["Description"].ToString();
                        // Mapping direction is saved only when the combobox selects
                        // DBNameEnum.SmartPlant, converted from its display text to a numeric
                        // code.
                        if (dbCombobox.SelectedItem.ToString().Equals(DBNameEnum.SmartPlant.ToString("g")) && row["Mapping Direction"] != null)
                        {
                            prop.MappingDirection = GetMappingDirectionNumVal(row["Mapping Direction"].ToString());
                        }

                        savedPropList.Add(prop);


                        // Mapping logic lives in the child table's rows, keyed by ParentName equal
                        // to the property name. Each saved property needs such a row, because Find
                        // returns -1 otherwise and the indexer fails.
                        GridTable propTable = gridGroupingControl2.GetTable("ChildTable");
                        DataView dv = (propTable.SourceList as DataView);
                        dv.Sort = "ParentName";

                        int index;

                        index = dv.Find(attrib);
                        DataRowView rowView = dv[index];
                        DataRow agRow = rowView.Row;
                        // The placeholder text is stored as empty logic.
                        prop.MappingLogic = agRow["MappingLogic"].ToString().Equals(MAPPING_LOGIC_PLACEHOLDER) ? string.Empty : agRow["MappingLogic"].ToString();
                    }
                }
            }
            gridGroupingControl2.Refresh();
        }

        /// <summary>
        /// The form's Tag holds the help topic ID as a hexadecimal string, e.g. 1A is parsed as 26.
        /// A missing or non-hex Tag throws here.
        /// </summary>
        private void helpButton_Click(object sender, EventArgs e)
        {
            string tagID = this.Tag.ToString();
            Utils.ETAPHelp(this.Handle, Convert.ToUInt64(tagID, 16));
        }

        /// <summary>
        /// F1 opens help, and the key still goes on to the base handler, so other processing of it
        /// is not blocked.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.F1)
            {
                string tagID = this.Tag.ToString();
                Utils.ETAPHelp(this.Handle, Convert.ToUInt64(tagID, 16));
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Saves without reloading the grid and without a revision bump.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog stays open if saving fails, so the changes can be saved again.
                SaveProcess();

                // OkToContinue is set only after a successful save.
                OkToContinue = true;

            }
            catch (Exception ex)
            {
                saveButton.Enabled = true;
                MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Close();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {            
            // Setting Cancel before Close makes Container_FormClosing set OkToContinue to false if
            // the user then chooses to save or discard.
            this.DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Runs only when a mapping or database is loaded and the form is not locked. An OK close
        /// on OSM with the combobox disabled saves without asking; otherwise the user is asked only
        /// while the save button is enabled, so after a successful OK save the prompt is skipped.
        /// Yes saves, Cancel keeps the form open, and any other answer closes without saving.
        /// </summary>
        private void Container_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if ((!string.IsNullOrEmpty(etapMapping.DBName) || !string.IsNullOrEmpty(etapMapping.DBName)
                    || etapMapping.Elements.ElementList.Count != 0 || !string.IsNullOrEmpty(dbCombobox.Text)) && !isLocked)
                {
                    if (DialogResult == DialogResult.OK && dbCombobox.SelectedItem.ToString().Equals(DBNameEnum.OSM.ToString("g")) && !dbCombobox.Enabled)
                    {
                        SaveProcess();
                        OkToContinue = true;
                        return;
                    }

                    if (!saveButton.Enabled)
                        return;

                    DialogResult result = msgBox.ShowCustomDialog(CustomMsgEnum.SaveMapping, etapMapping.DBName, this);

                    if (result == DialogResult.Yes)
                    {
                        SaveProcess();
                        if (DialogResult == DialogResult.Cancel)
                            OkToContinue = false;
                        else
                            OkToContinue = true;

                    }
                    else if (result == DialogResult.Cancel)
                    {
                        e.Cancel = true;
                    }
                    else
                    {
                        if (DialogResult == DialogResult.Cancel)
                            OkToContinue = false;
                        else
                            OkToContinue = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // A failed save keeps the form open and re-enables the save button so it can be
                // tried again.
                saveButton.Enabled = true;
                MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Turns the mapping direction label into its stored code, ignoring case; for example, both
        /// direction gives "2". Empty or unknown text gives null.
        /// </summary>
        private string GetMappingDirectionNumVal(string str)
        {
            //0 - From ETAP To SPEL, 1 - From SPEL To ETAP, 2 - Both Direction
            if (string.IsNullOrEmpty(str))
                return null;
            else if (str.Trim().ToLower().Equals("from spel to etap"))
                return "1";
            else if (str.ToLower().Equals("from etap to spel"))
                return "0";
            else if(str.ToLower().Equals("both direction"))
                return "2";
            else
                return null;
        }
        /// <summary>
        /// Inverse of GetMappingDirectionNumVal: a code, with surrounding spaces trimmed, gives
        /// back its label. Empty or unknown codes give null.
        /// </summary>
        private string GetMappingDirectionStringVal(string str)
        {
            //0 - From ETAP To SPEL, 1 - From SPEL To ETAP, 2 - Both Direction
            if (string.IsNullOrEmpty(str))
                return null;
            else if (str.Trim().Equals("1"))
                return "From SPEL To ETAP";
            else if (str.Trim().Equals("0"))
                return "From ETAP To SPEL";
            else if (str.Trim().Equals("2"))
                return "Both Direction";
            else
                return null;
        }
    }
}
