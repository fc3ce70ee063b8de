/*
 * Handles the Container form's add, edit and restore buttons and the top grid's element drop-down,
 * keeping the in-memory mapping (etapMapping, propMapping, userDefMapping) in step with the two
 * grids. The add and edit handlers fill an EditorMsg, show a modal ElementEditor that writes its
 * results back into that same message, then copy them onto an Element and rebuild the top grid.
 * Before opening the editor, the edit path gathers the database properties already in use, either
 * mapped directly or named inside "db(...)" mapping logic, so the editor can tell them apart. When
 * a drop-down choice or type changes an element's mapping, EtapElementMappingChanged resets its
 * database properties and removes its property mappings. Most helpers read the current type
 * through GetTypeKey(true) and the selected dbCombobox item, so they depend on what the grids
 * currently show.
 */
using CalneTor;
using Syncfusion.Windows.Forms.Grid.Grouping;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Linq;
using System.Windows.Forms;


namespace Universal_DataX_Mapping
{
    public partial class Container : UMForm
    {
        #region Edit Button
        /// <summary>
        /// This is the edit button on the form.
        /// This method will open the editor.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void editButton_Click(object sender, EventArgs e)
        {
            // Ends any cell edit in progress in the top grid, keeping its value, so the selected
            // record read below holds the committed data.
            if (this.gridGroupingControl1.TableControl.CurrentCell.IsActive)
                this.gridGroupingControl1.TableControl.CurrentCell.Deactivate(false);
            //conform changes made to database combo box        
            string dbName = dbCombobox.SelectedItem.ToString();
            // A blank database name or an empty selection ends the handler without opening the
            // editor.
            if (string.IsNullOrEmpty(dbName) || string.IsNullOrWhiteSpace(dbName))
                return;
            if (gridGroupingControl1.Table.SelectedRecords.Count == 0)
                return;
            // Only the first selected record is edited. Its index among the ElementMap records is
            // kept so the same row can be reselected after the grid is rebuilt.
            Syncfusion.Grouping.Record record = gridGroupingControl1.Table.SelectedRecords[0].Record;
            int indexOnlevelOne = gridGroupingControl1.GetTable("ElementMap").Records.IndexOf(record); ;
            string subtype = record.GetValue("Subtypes").ToString();
            string element = record.GetValue("Element").ToString();
            // Rows without an Element value are subtype rows, so the Subtypes value becomes the
            // key; for example Element "" and Subtypes "Breaker" give key "Breaker".
            string key = string.IsNullOrEmpty(element) ? subtype : element;
            EditorMsg msg = new EditorMsg();
            msg.DBName = dbName;
            msg.Name = key;
            // SmartPlant properties come from GetSPELChildProperties. Other databases use the
            // propMapping entry for the key, and msg.Props stays unset when there is none.
            if (dbCombobox.SelectedItem.ToString().Equals(DBNameEnum.SmartPlant.ToString("g")))
            {
                msg.Props = GetSPELChildProperties(key);
            }
            else
            {
                if (propMapping.ContainsKey(key))
                    msg.Props = propMapping[key];
            }
            msg.Alias = record.GetValue("Alias").ToString();
            // Gives the editor the third-party elements that have no row in the top grid yet.
            msg.NamesCollection = ElementsNotMapped();
            // The type shown before editing is kept so a change made in the dialog can be detected
            // after it closes.
            SubType type = (SubType)record.GetValue("ETAP Type");
            msg.Type = type;
            // SmartPlant gathers the used properties across the key's subtypes. Other databases
            // look at the current lower-grid type. The logic-mapped set leaves out names that are
            // already in the direct set.
            if (dbCombobox.SelectedItem.ToString().Equals(DBNameEnum.SmartPlant.ToString("g")))
            {
                msg.DirectMappedProps = GetPropsAlreadyUsed(key);
                msg.MappedProps = GetPropsAlreadyUsedInMappingLogic(msg.DirectMappedProps, key);
            }
            else
            {
                msg.DirectMappedProps = GetPropsAlreadyUsed();
                msg.MappedProps = GetPropsAlreadyUsedInMappingLogic(msg.DirectMappedProps);
            }

            // Whenever propMapping holds the key, its entry replaces msg.Props here, whichever
            // database is selected.
            if (propMapping.ContainsKey(key))
                msg.Props = propMapping[key];

            ElementEditor editor = new ElementEditor(msg, this.m_Distribution);
            editor.StartPosition = FormStartPosition.CenterParent;
            // The element name is the lookup key, so it cannot be edited. Subtype rows, which have
            // no Element value, also cannot change type.
            editor.DisableElementText();
            editor.Icon = this.Icon;
            if (string.IsNullOrEmpty(element))
                editor.DisableTypeCombo();
            DialogResult res = editor.ShowDialog(this);
            if (res == DialogResult.OK)
            {
                // A null result means no element or sub-element has this key, so nothing is
                // written back.
                Element el = GetElement(key);
                if (el == null)
                    return;
                el.Alias = msg.Alias;
                // The new type is set first so that EtapElementMappingChanged, run with
                // changeSubelementType true and an empty element name, clears the mapping and
                // passes el.EtapType on to every sub-element.
                if (msg.Type != type)
                {
                    el.EtapType = msg.Type;
                    EtapElementMappingChanged(string.Empty, key, string.Empty, true, key);
                }
                el.DBProps = msg.Props;
                // SmartPlant spreads the edited properties over the subtype keys. Other databases
                // store them under the single key.
                if (dbCombobox.SelectedItem.ToString().Equals(DBNameEnum.SmartPlant.ToString("g")))
                {
                    //find subtype keys and copy
                    CopyToSubTypes(msg, key);
                }
                else
                {
                    propMapping[key] = msg.Props;
                }
                // After the rebuild, the display element at the stored record index plus 2 is
                // reselected; for example, record index 3 selects display element 5.
                SetGridGroupingControl1Table(1);
                gridGroupingControl1.Table.SelectedRecords.Clear();
                gridGroupingControl1.Table.SelectedRecords.Add(gridGroupingControl1.Table.DisplayElements[indexOnlevelOne + 2].GetRecord());
                gridGroupingControl1.Table.SelectedRecords[0].Record.SetSelected(true);
                // Refreshes the lower grid's descriptions and units from the new properties,
                // enables saving and marks the revision number for increase.
                UpdateDescriptionAndUnitTable2();
                saveButton.Enabled = true;
                increaseRevisionNumber = true;
            }
        }

        /// <summary>
        /// Scans top-level elements and one level of their sub-elements. A top-level match stops
        /// the scan. A sub-element match only leaves the inner loop, so the outer scan goes on and
        /// a later match replaces it. Returns null when nothing matches.
        /// </summary>
        private Element GetElement(string key)
        {
            Element ele = null;
            foreach (Element element in etapMapping.Elements.ElementList)
            {
                if (element.ThirdPartyElement.Equals(key))
                {
                    ele = element;
                    break;
                }
                if (element.SubElement != null)
                {
                    foreach (Element sub in element.SubElement.SubElementList)
                    {
                        if (sub.ThirdPartyElement.Equals(key))
                        {
                            ele = sub;
                            break;
                        }
                    }
                }
            }
            return ele;
        }

        /// <summary>
        /// For each lower-grid row with a DB Name, finds the property of that name in the
        /// propMapping entry for the current type and copies its Description and Unit into the row.
        /// Rows with no matching property keep their values. Nothing happens unless the data source
        /// is a DataTable.
        /// </summary>
        private void UpdateDescriptionAndUnitTable2()
        {
            DataTable source = gridGroupingControl2.DataSource as DataTable;
            if (source != null)
            {
                foreach (DataRow row in source.Rows)
                {
                    if (!string.IsNullOrEmpty(row["DB Name"].ToString()))
                    {
                        string type = GetTypeKey(true);
                        DBProp dbProp = null;
                        if (propMapping.ContainsKey(type))
                            dbProp = propMapping[type].PropList.Find(p => p.Name.Equals(row["DB Name"].ToString()));
                        if (dbProp != null)
                        {
                            string desc = dbProp.Description;
                            string unit = dbProp.Unit;
                            row["Description"] = desc;
                            row["DB Unit"] = unit;
                        }
                    }
                }
                this.gridGroupingControl2.Refresh();
            }
        }

        /// <summary>
        /// Checks to see if the property unit type entered matches the property unit type requirement.
        /// </summary>
        /// <param name="val"></param>
        /// <param name="propType"></param>
        /// <returns></returns>
        private bool ValidatedPropMapping(string val, out string propType)
        {
            // Needs at least one selected record in the lower grid, because index 0 is read
            // without a check.
            propType = string.Empty;
            Syncfusion.Grouping.Record rec = gridGroupingControl2.Table.SelectedRecords[0].Record;
            string propName = rec["Name"].ToString();
            string type = GetTypeKey(true);
            DBProp prop = null;
            // Returns false only when the chosen property and a unit requirement for the row's
            // Name are both found, and the property has a unit type that differs from it. For
            // example, a requirement of "Voltage" and a TypeOfUnit of "Current" return false, with
            // propType set to "Voltage". A property with no unit type always passes.
            if (propMapping != null && propMapping.ContainsKey(type))
            {
                List<DBProp> props = propMapping[type].PropList;
                prop = props.Find(p => p.Name.Equals(val));
                if (prop != null && elementPropUnits != null && elementPropUnits.Count > 0)
                {
                    if (elementPropUnits.ContainsKey(propName))
                    {
                        propType = elementPropUnits[propName].Item1;
                        if (string.IsNullOrEmpty(prop.TypeOfUnit) || prop.TypeOfUnit.Equals(elementPropUnits[propName].Item1))
                            return true;
                        else
                            return false;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Generates a list of properties already in use.
        /// </summary>
        /// <param name="elementName"></param>
        /// <returns></returns>
        private HashSet<string> GetPropsAlreadyUsed(string elementName = null)
        {
            // With no elementName, the key is the lower grid's current type.
            HashSet<string> props = new HashSet<string>();
            string key;
            if (string.IsNullOrEmpty(elementName))
                key = GetTypeKey(true);
            else
                key = elementName;

            // For SmartPlant with known subtypes, collects the ThirdPartyProp of every property
            // mapped to one of those subtypes. In every other case, including SmartPlant with null
            // subtypes, it collects lower-grid DB Name values that are properties of the current
            // type.
            string[] smartPlantSubTypes = Helper.GsyreRexSubType(key);
            if (dbCombobox.SelectedItem.ToString().Equals(DBNameEnum.SmartPlant.ToString("g")) && smartPlantSubTypes != null)
            {
                foreach (var item in smartPlantSubTypes)
                {
                    List<Property> allProperties = etapMapping.Properties.PropertiesList.Where(p=>p.ThirdPartyElement == item).ToList();
                    if (allProperties != null)
                    {
                        foreach (Property prop in allProperties)
                        {
                            if (!string.IsNullOrEmpty(prop.ThirdPartyProp))
                            {
                                if (!props.Contains(prop.ThirdPartyProp))
                                {
                                    props.Add(prop.ThirdPartyProp);
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                DataTable source = gridGroupingControl2.DataSource as DataTable;
                HashSet<string> propSet = GetDBPropSet();
                if (source != null)
                {
                    foreach (DataRow row in source.Rows)
                    {
                        if (!string.IsNullOrEmpty(row["DB Name"].ToString()))
                        {
                            string name = row["DB Name"].ToString();
                            if (propSet.Contains(name))
                                props.Add(row["DB Name"].ToString());
                        }
                    }
                }
            }
            return props;
        }

        /// <summary>
        /// Finds props already used in mapping logic
        /// </summary>
        /// <param name="temp"></param>
        /// <param name="elementName"></param>
        /// <returns></returns>
        private HashSet<string> GetPropsAlreadyUsedInMappingLogic(HashSet<string> temp, string elementName = null)
        {
            // Returns properties named inside "db(...)" in mapping logic, leaving out any already
            // in temp. SmartPlant with null subtypes returns an empty set.
            HashSet<string> props = new HashSet<string>();
            if (dbCombobox.SelectedItem.ToString().Equals(DBNameEnum.SmartPlant.ToString("g")))
            {
                string key;
                if (string.IsNullOrEmpty(elementName))
                    key = GetTypeKey(true);
                else
                    key = elementName;
                string[] smartPlantSubTypes = Helper.GsyreRexSubType(key);
                if (smartPlantSubTypes != null)
                {
                    foreach (var item in smartPlantSubTypes)
                    {
                        List<Property> allProperties = etapMapping.Properties.PropertiesList.Where(p => p.ThirdPartyElement == item).ToList();
                        if (allProperties != null)
                        {
                            foreach (Property prop in allProperties)
                            {
                                if (!string.IsNullOrEmpty(prop.MappingLogic))
                                {
                                    if (prop.MappingLogic.ToLower().Contains("db("))
                                    {
                                        UsedProps(prop.MappingLogic, ref props, temp);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                GridTable tb = gridGroupingControl2.GetTable("ChildTable");
                // User-defined mappings are scanned before the ChildTable check, so their
                // references are returned even when the lower grid has no ChildTable.
                GetPropsAlreadyUsedInUserDefined(ref props, temp);
                if (tb == null) return props;
                DataView fullView = tb.SourceList as DataView;
                string textLogic = string.Empty;
                foreach (DataRowView item in fullView)
                {
                    // Each ChildTable row's MappingLogic is checked for a "db(" reference and,
                    // when it has one, parsed.
                    textLogic = item["MappingLogic"].ToString();
                    if (textLogic.ToLower().Contains("db("))
                        UsedProps(textLogic, ref props, temp);
                }
            }
            return props;
        }

        /// <summary>
        /// Gets the props already used in the user defined area
        /// </summary>
        /// <param name="t"></param>
        /// <param name="temp"></param>
        private void GetPropsAlreadyUsedInUserDefined(ref HashSet<string> t, HashSet<string> temp)
        {
            // Only the user-defined entries for the current type are scanned.
            string type = GetTypeKey(true);
            if (userDefMapping.ContainsKey(type))
            {
                foreach (var item in userDefMapping[type].DefList)
                {
                    if (item.MappingLogic.ToLower().Contains("db("))
                        UsedProps(item.MappingLogic, ref t, temp);
                }
            }
        }

        /// <summary>
        /// Identifies any props being used already. This will most likely only be used for props not in a Database. ex PSS/E
        /// </summary>
        /// <param name="text"></param>
        /// <param name="t"></param>
        /// <param name="temp"></param>
        private void UsedProps(string text, ref HashSet<string> t, HashSet<string> temp)
        {
            // Splitting on "db(" puts each argument at the start of a piece, and the text up to
            // the first ')' is taken. For example, "db(kv)*2+db(amp)" gives "kv" and "amp"; with
            // temp {kv}, only "amp" is added. Empty arguments such as "db()" give index 0 and are
            // skipped. Only names from the current type's property set are kept.
            string[] split = text.ToLower().Split(new string[] { "db(" }, StringSplitOptions.None);
            HashSet<string> tempSet = GetDBPropSet();
            foreach (string item in split)
            {
                int index = item.IndexOf(')');
                if (index > 0)
                {
                    string prop = item.Substring(0, index);
                    if (tempSet.Contains(prop))
                    {
                        if (!temp.Contains(prop))
                            t.Add(prop);
                    }
                }
            }
        }

        /// <summary>
        /// Creates a collection of props from the database for the user selected third party element.
        /// </summary>
        /// <returns></returns>
        private HashSet<string> GetDBPropSet()
        {
            // Names of the current type's database properties, without empty names. The set is
            // empty when propMapping has no entry for the type.
            HashSet<string> set = new HashSet<string>();
            string key = GetTypeKey(true);
            if (propMapping.ContainsKey(key))
            {
                foreach (var item in propMapping[key].PropList)
                {
                    if (!string.IsNullOrEmpty(item.Name))
                        set.Add(item.Name);
                }
            }
            return set;
        }

        /// <summary>
        /// Gets the user defined fields already used in the mapping logic.
        /// </summary>
        /// <returns></returns>
        private HashSet<string> GetUserDefAlreadyUsedInMappingLogic()
        {
            // Returns the user-defined field names referenced as "userdefined(...)" in ChildTable
            // mapping logic, or an empty set when there is no ChildTable.
            GridTable tb = gridGroupingControl2.GetTable("ChildTable");
            HashSet<string> props = new HashSet<string>();
            if (tb == null) return props;
            DataView fullView = tb.SourceList as DataView;
            string textLogic = string.Empty;
            foreach (DataRowView item in fullView)
            {
                textLogic = item["MappingLogic"].ToString();
                if (textLogic.ToLower().Contains("userdefined("))
                    UsedUserDef(textLogic, ref props);
            }
            return props;
        }

        /// <summary>
        /// Identifies any user defined fields that are being used. Will only be used for non-database logic
        /// </summary>
        /// <param name="text"></param>
        /// <param name="t"></param>
        private void UsedUserDef(string text, ref HashSet<string> t)
        {
            // Parsed like UsedProps but without an exclusion set; for example, "userdefined(x1)+1"
            // gives "x1" when x1 is a known field.
            string[] split = text.ToLower().Split(new string[] { "userdefined(" }, StringSplitOptions.None);
            HashSet<string> tempSet = GetUserDefSet();
            foreach (string item in split)
            {
                int index = item.IndexOf(')');
                if (index > 0)
                {
                    string prop = item.Substring(0, index);
                    if (tempSet.Contains(prop))
                        t.Add(prop);
                }
            }
        }

        /// <summary>
        /// Identifies the User Defined fields a user has entered
        /// </summary>
        /// <returns></returns>
        private HashSet<string> GetUserDefSet()
        {
            // Names of the user-defined fields for the current type, without empty names.
            HashSet<string> set = new HashSet<string>();
            string key = GetTypeKey(true);
            if (userDefMapping.ContainsKey(key))
            {
                foreach (var item in userDefMapping[key].DefList)
                {
                    if (!string.IsNullOrEmpty(item.Name))
                        set.Add(item.Name);
                }
            }
            return set;
        }
        #endregion Edit Button

        /// <summary>
        /// This will open up the editor to allow the user to add to the file and type. 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void addButton_Click(object sender, EventArgs e)
        {

            // A blank database name ends the handler before the editor opens.
            string dbName = dbCombobox.SelectedItem.ToString();
            if (string.IsNullOrEmpty(dbName) || string.IsNullOrWhiteSpace(dbName))
                return;

            EditorMsg msg = new EditorMsg();
            msg.DBName = dbName;
            msg.NamesCollection = ElementsNotMapped();
            ElementEditor editor = new ElementEditor(msg, this.m_Distribution);
            editor.Icon = this.Icon;
            editor.StartPosition = FormStartPosition.CenterParent;
            // The editor gets both the unmapped names and the list of already-mapped top-level
            // elements.
            editor.ListOfMappedThirdPartyElements = ListOfThirdPartyElements();
            DialogResult result = editor.ShowDialog();

            // A new element is added only on OK with a non-blank name. Its properties are stored
            // on the Element itself and not in propMapping.
            if (result == DialogResult.OK && !string.IsNullOrEmpty(msg.Name) && !string.IsNullOrWhiteSpace(msg.Name))
            {
                Element add = new Element();
                add.ThirdPartyElement = msg.Name;
                add.Alias = msg.Alias;
                add.DBProps = msg.Props;
                add.EtapType = msg.Type;
                etapMapping.Elements.ElementList.Add(add);
                // The list is re-sorted after each add, which relies on Element's default
                // comparison, and the top grid is rebuilt from it.
                etapMapping.Elements.ElementList.Sort();
                SetGridGroupingControl1Table(1);
                saveButton.Enabled = true;
                increaseRevisionNumber = true;
            }
            msg = null;
        }


        /// <summary>
        /// Creates a List of all third parties already mapped.
        /// </summary>
        /// <returns></returns>
        private List<string> ListOfThirdPartyElements()
        {
            // Only top-level elements are listed; sub-elements are not included.
            List<string> col = new List<string>() { };
            foreach (Element el in etapMapping.Elements.ElementList)
                col.Add(el.ThirdPartyElement);
            return col;
        }

        /// <summary>
        /// Returns the smart plant subtype if the entered element uses a third party that has subtypes.
        /// </summary>
        /// <param name="dbName"></param>
        /// <param name="el"></param>
        /// <returns></returns>
        private string[] GetSubTypesToElement(string dbName, Element el)
        {
            // Enum.Parse throws when dbName is not a DBNameEnum member name. CIM, PSSE and any
            // value without a case return null.
            DBNameEnum db = (DBNameEnum)Enum.Parse(typeof(DBNameEnum), dbName);
            string[] subtypes = null;
            switch (db)
            {
                case DBNameEnum.MultiSpeak:
                    // Only MultiSpeak element names containing "Bank", matched case-sensitively,
                    // are checked for subtypes.
                    if (el.ThirdPartyElement.Contains("Bank"))
                        subtypes = GsolbeRoSubType(el.ThirdPartyElement);
                    break;
                case DBNameEnum.CIM:
                    break;
                case DBNameEnum.PSSE:
                    break;
                case DBNameEnum.SmartPlant:
                    subtypes = Helper.GsyreRexSubType(el.ThirdPartyElement);
                    break;
                case DBNameEnum.OSM:
                    subtypes = GetOSMSubType(el.ThirdPartyElement);
                    break;
            }
            return subtypes;
        }

        /// <summary>
        /// Gets the subtypes if the element has any.
        /// </summary>
        /// <param name="element"></param>
        /// <returns></returns>
        private string[] GetOSMSubType(string element)
        {
            // Matching ignores case through ToLower; for example, "Railway" returns rail, station
            // and platform. Unknown names return null.
            string key = element.ToLower();
            switch (key)
            {
                case "railway":
                    return new string[] { "rail", "station", "platform" };
                case "building":
                    return new string[] { "train_station", "station", "concourse" };
                case "public_transport":
                    return new string[] { "station", "platform" };
                case "name":
                    return new string[] { "platform", "platfom" };
                case "landuse":
                    return new string[] { "railway" };
            }
            return null;
        }


        /// <summary>
        /// Gets the subtypes if the element has any.
        /// </summary>
        /// <param name="element"></param>
        /// <returns></returns>
        private string[] GsolbeRoSubType(string element)
        {
            // Looks up the element name as a type in the assembly that holds MultiSpeak, so it
            // must be the full type name; otherwise null is returned.
            Type t = typeof(MultiSpeak).Assembly.GetType(element);
            if (t == null)
                return null;
            // The property checks run in order and the first match wins, so a type with both
            // device-list properties gets the switch subtypes.
            if (t.GetProperty("mspSwitchDeviceList") != null)
                return new string[] { "cut", "elbow", "jumper", "mspOverCurrentDevice", "mspSwitchingDevice", "switch" };
            else if (t.GetProperty("mspOverCurrentDeviceList") != null)
                return new string[] { "breaker", "fuse", "mspOverCurrentDevice", "recloser", "sectionalizer" };
            else if (t.GetProperty("tertVolts") != null)
                return new string[] { "Transformer2W", "Transformer3W" };

            return null;
        }

        /// <summary>
        /// Gets a list of elements not already mapped with in the table.
        /// </summary>
        /// <returns></returns>
        private StringCollection ElementsNotMapped()
        {
            // Starts from every known third-party element and removes each key found in the top
            // grid: column 0, or column 3 when column 0 is empty. Remove drops one occurrence, so
            // a duplicated name keeps a copy. A null element list gives an empty collection.
            StringCollection col = new StringCollection();
            if (myThirdPartyElements != null)
            {
                foreach (string item in myThirdPartyElements)
                    col.Add(item);
                DataTable source = gridGroupingControl1.DataSource as DataTable;
                foreach (DataRow row in source.Rows)
                {
                    string key = string.IsNullOrEmpty(row.ItemArray[0].ToString()) ? row.ItemArray[3].ToString() : row.ItemArray[0].ToString();
                    if (col.Contains(key))
                        col.Remove(key);
                }
            }
            return col;
        }


        /// <summary>
        /// Restores database mapping to defaults.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void restoreButton_Click(object sender, EventArgs e)
        {
            // Nothing is changed unless the user confirms the restore.
            DialogResult result = msgBox.ShowCustomDialog(CustomMsgEnum.RestoreDefaultDB, dbCombobox.Text, this);
            if (result == DialogResult.OK)
            {
                try
                {
                    string RootDir = Helper.ETAPDir + @"\DataExRes\UniversalMapping\Defaults\";
                    string TempRootDir = Helper.ETAPDir + @"\DataExRes\UniversalMapping\";
                    string source = RootDir + dbCombobox.SelectedItem.ToString() + ".xml";
                    string dest = TempRootDir + dbCombobox.SelectedItem.ToString() + ".xml";
                    // An alternate mapping path, when set, is overwritten in place of the standard
                    // working file.
                    if (etapMapping != null && !string.IsNullOrEmpty(etapMapping.AlternateMappingFileDirectory))
                        dest = etapMapping.AlternateMappingFileDirectory;
                    // Overwrites the working file with the defaults first, then reloads both grid
                    // levels from it. Any exception, from the copy or from the reload, shows
                    // RestoreNotValid instead.
                    System.IO.File.Copy(source, dest, true);
                    SetGridGroupingControl1Table(2);
                    SetLevelTwo();
                    this.Refresh();
                    msgBox.ShowCustomDialog(CustomMsgEnum.Success, dbCombobox.Text, this, "Database Restored");
                    saveButton.Enabled = false;
                }
                catch (Exception)
                {
                    msgBox.ShowCustomDialog(CustomMsgEnum.RestoreNotValid, dbCombobox.Text, this);
                }
            }
        }

        private void gridGroupingControl1_TableControlCurrentCellStartEditing(object sender, GridTableControlCancelEventArgs e)
        {
            // Only column 6 can enter edit mode. The drop-down handler below reads that column's
            // text as the chosen element.
            int colIndex = e.TableControl.CurrentCell.Renderer.ColIndex;
            if (colIndex != 6)
                e.Inner.Cancel = true;
        }

        private void gridGroupingControl1_TableControlCurrentCellCloseDropDown(object sender, GridTableControlPopupClosedEventArgs e)
        {
            int colIndex = e.TableControl.CurrentCell.Renderer.ColIndex;
            // Saving is enabled on every close of the column 6 drop-down, even when the choice is
            // unchanged.
            if (colIndex == 6)
            {
                saveButton.Enabled = true;
                // The drop-down choice is committed before the cell's text is read.
                e.TableControl.CurrentCell.ConfirmChanges(true);
                string etapElement = e.TableControl.CurrentCell.Renderer.ControlText;
                Syncfusion.Grouping.Record record = gridGroupingControl1.Table.SelectedRecords[0].Record;
                string subtype = record.GetValue("Subtypes").ToString();
                string element = record.GetValue("Element").ToString();
                if (!string.IsNullOrEmpty(etapElement))
                {
                    // A non-empty choice that differs from the shown mapping updates the mapping
                    // and reloads the lower grid. OSM reloads it without arguments. The same
                    // choice changes nothing else.
                    if (!etapElementText.Text.Equals(etapElement))
                    {
                        increaseRevisionNumber = true;
                        EtapElementMappingChanged(etapElement, element, subtype);
                        if (dbCombobox.SelectedItem.ToString().Equals(DBNameEnum.OSM.ToString("g")))
                        {
                            SetLevelTwo();
                        }
                        else
                        {
                            SetLevelTwo(etapElement, element, subtype);
                        }
                    }
                    return;
                }
                else
                {
                    // An empty choice always clears the mapping. The revision number is only
                    // marked for increase when a mapping was shown before.
                    if (!string.IsNullOrEmpty(etapElementText.Text))
                        increaseRevisionNumber = true;
                    EtapElementMappingChanged(etapElement, element, subtype);
                    SetLevelTwo();
                }
            }
        }

        /// <summary>
        /// Based on what element the user chooses, an element is based to the opened editor or updated within the file
        /// </summary>
        /// <param name="etapElement"></param>
        /// <param name="element"></param>
        /// <param name="subtype"></param>
        /// <param name="changeSubelementType"></param>
        /// <param name="parentElement"></param>
        private void EtapElementMappingChanged(string etapElement, string element, string subtype, bool changeSubelementType = false, string parentElement = null)
        {
            // Rows without an element use the subtype as the key. Property mappings are removed by
            // substring: any property whose ThirdPartyElement contains the key is dropped, so key
            // "Bus" also removes "BusBar" properties.
            string key = string.IsNullOrEmpty(element) ? subtype : element;
            foreach (Element el in etapMapping.Elements.ElementList)
            {
                if (el.ThirdPartyElement.Equals(key))
                {
                    if (changeSubelementType)//forces Element is the parent.
                    {
                        // Forced path: the matching top-level element and each of its sub-elements
                        // get the new element name, empty database properties and the parent's
                        // EtapType. For SmartPlant, each sub-element's propMapping entry is also
                        // reset. It returns after the first match.
                        el.EtapElement = etapElement;
                        el.DBProps = new DataBaseProp();
                        int count = etapMapping.Properties.PropertiesList.RemoveAll(p => p.ThirdPartyElement.Contains(key));
                        if (el.SubElement != null)
                        {
                            foreach (var item in el.SubElement.SubElementList)
                            {
                                item.EtapElement = etapElement;
                                item.DBProps = new DataBaseProp();
                                count = etapMapping.Properties.PropertiesList.RemoveAll(p => p.ThirdPartyElement.Contains(key));
                                if (dbCombobox.SelectedItem.ToString().Equals(DBNameEnum.SmartPlant.ToString("G")) && propMapping != null && propMapping.ContainsKey(item.ThirdPartyElement))
                                {
                                    propMapping[item.ThirdPartyElement] = new DataBaseProp();
                                    count = etapMapping.Properties.PropertiesList.RemoveAll(p => p.ThirdPartyElement.Contains(item.ThirdPartyElement));
                                }
                                item.EtapType = el.EtapType;
                            }
                        }
                        return;
                    }
                    else
                    {
                        // The same element name skips to the next element without searching this
                        // one's sub-elements. Otherwise, for databases other than OSM, a top-level
                        // or subtype-keyed row is updated and the method returns. OSM falls
                        // through to the sub-element search.
                        if (!etapElement.Equals(el.EtapElement))
                        {
                            if (!dbCombobox.SelectedItem.ToString().Equals(DBNameEnum.OSM.ToString("g")))
                            {
                                //if the type to the DBProp beinge edited matches, then continue
                                if (key.Equals(subtype) || string.IsNullOrEmpty(subtype))
                                {
                                    el.EtapElement = etapElement;
                                    el.DBProps = new DataBaseProp();
                                    int count = etapMapping.Properties.PropertiesList.RemoveAll(p => p.ThirdPartyElement.Contains(key));
                                    return;
                                }
                            }
                        }
                        else
                            continue;
                    }
                }
                // When parentElement is given, only the element matching the key has its
                // sub-elements searched.
                if (parentElement != null && !el.ThirdPartyElement.Equals(key))
                    continue;
                else if (el.SubElement != null)
                {
                    foreach (Element sub in el.SubElement.SubElementList)
                    {
                        if (sub.ThirdPartyElement.Equals(key))
                        {
                            // A sub-element whose element name changes gets it, loses its database
                            // properties and property mappings, and takes its parent's EtapType
                            // before the method returns. An unchanged sub-element is left as it
                            // is.
                            if (!etapElement.Equals(sub.EtapElement))
                            {
                                sub.EtapElement = etapElement;
                                sub.DBProps = new DataBaseProp();
                                int count = etapMapping.Properties.PropertiesList.RemoveAll(p => p.ThirdPartyElement.Contains(key));
                                sub.EtapType = el.EtapType;
                                return;
                            }
                        }
                        continue;
                    }
                }
            }
        }
    }
}
