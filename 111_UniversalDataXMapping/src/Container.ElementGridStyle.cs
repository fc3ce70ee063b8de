/*
 * Styles the mapping grid cell by cell, removes a selected element mapping, and copies edited
 * properties between a parent key and its subtypes. The QueryCellStyleInfo handler turns the "Skip
 * Mapping" header into a tri-state checkbox. For record cells it picks per column whether a cell
 * is editable, greyed, locked, or holds a hidden string value. It reads neighbouring cells at
 * fixed column offsets, so the grid's column order must match those offsets. rmButton_Click and
 * CopyToSubTypes both change the shared propMapping dictionary, and rmButton_Click also changes
 * etapMapping before rebuilding the grid. GetSPELChildProperties reads propMapping back into one
 * merged property set. Several branches depend on the current dbCombobox selection.
 */
using CalneTor;
using Syncfusion.Drawing;
using Syncfusion.Grouping;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Grid.Grouping;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Universal_DataX_Mapping
{
    public partial class Container : UMForm
    {
        /// <summary>
        /// Runs for every cell the grid paints: header styling first, then record-field styling.
        /// Both parts set Handled so the grid uses the style built here.
        /// </summary>
        private void gridGroupingControl1_QueryCellStyleInfo(object sender, GridTableCellStyleInfoEventArgs e)
        {
            if (e.TableCellIdentity.TableCellType == GridTableCellType.ColumnHeaderCell)
                e.Style.Interior = new BrushInfo(GradientStyle.BackwardDiagonal, Color.FromArgb(249, 252, 255), Color.FromArgb(197, 222, 255));

            // These counters are only used by the "Skip Mapping" header branch below.
            int TrueCount = 0, neg1count = 0;
            if (e.TableCellIdentity.TableCellType == GridTableCellType.ColumnHeaderCell && e.TableCellIdentity.Column.Name == "Skip Mapping")
            {
                e.Style.CellType = "CheckBox";
                // Copying the header text into Description keeps the column label visible next to
                // the header checkbox.
                e.Style.Description = e.Style.Text;
                e.Style.TriState = true;
                e.Style.Borders.Bottom = new GridBorder(GridBorderStyle.Standard, Color.Gray, GridBorderWeight.Thin);
                e.Style.Borders.Right = new GridBorder(GridBorderStyle.Standard, Color.Gray, GridBorderWeight.Thin);
                GridGroupingControl ggc = (GridGroupingControl)sender;

                int rIndex = 0;
                // Tallies the column across all records. Rows whose Skip Mapping cell is
                // string-typed or disabled are counted as excluded rather than as checked or
                // unchecked.
                foreach (Record rec in ggc.Table.Records)
                {
                    rIndex = rec.GetRowIndex();
                    var se = ggc.TableControl.GetTableViewStyleInfo(rIndex, e.TableCellIdentity.ColIndex);
                    if (se.CellValueType == Type.GetType("System.String") || !se.Enabled)
                    {
                        neg1count++;
                        continue;
                    }
                    else if ((bool)rec.GetValue("Skip Mapping")) TrueCount++;
                }

                // Example: with 10 records, 3 excluded and 7 checked, the header is true. With 4
                // checked it gets the number 4 - 3 = 1. With none checked it is false. An empty
                // grid gives 0 == 0, so the header is true.
                if (TrueCount == (ggc.Table.Records.Count - neg1count)) e.Style.CellValue = true;
                else if (TrueCount > 0) e.Style.CellValue = TrueCount - neg1count;
                else e.Style.CellValue = false;
                e.Style.ReadOnly = false;
                e.Style.Enabled = true;
                e.Handled = true;
            }

            // Cells with a -1 row or column index are skipped by the record styling.
            if (e.TableCellIdentity.RowIndex != -1 && e.TableCellIdentity.ColIndex != -1)
            {
                if (e.TableCellIdentity.TableCellType == GridTableCellType.RecordFieldCell || e.TableCellIdentity.TableCellType == GridTableCellType.AlternateRecordFieldCell)
                {
                    e.Style.AutoSize = true;
                    e.Style.WrapText = false;
                    // With no database name selected, every record field becomes a disabled plain
                    // string cell, whatever its column.
                    if (string.IsNullOrEmpty(dbCombobox.SelectedItem.ToString()))
                    {
                        e.Style.VerticalAlignment = GridVerticalAlignment.Middle;
                        e.Style.HorizontalAlignment = GridHorizontalAlignment.Left;
                        e.Style.CellType = "String";
                        e.Style.Enabled = false;
                    }
                    else if (e.TableCellIdentity.Column.MappingName == "Element")
                    {
                        // Element names are shown left-aligned and read-only, but the cell stays
                        // enabled.
                        e.Style.VerticalAlignment = GridVerticalAlignment.Middle;
                        e.Style.HorizontalAlignment = GridHorizontalAlignment.Left;
                        e.Style.TextAlign = GridTextAlign.Left;
                        e.Style.Clickable = false;
                        e.Style.ReadOnly = true;
                        e.Style.Enabled = true;
                    }
                    else if (e.TableCellIdentity.Column.MappingName == "Alias" || e.TableCellIdentity.Column.MappingName == "NORRITIX Type")
                    {
                        e.Style.VerticalAlignment = GridVerticalAlignment.Middle;
                        e.Style.HorizontalAlignment = GridHorizontalAlignment.Left;
                        e.Style.TextAlign = GridTextAlign.Left;
                        e.Style.CellType = "TextBox";
                        e.Style.Clickable = false;
                        e.Style.ReadOnly = true;
                        e.Style.Enabled = true;
                    }
                    else if (e.TableCellIdentity.Column.MappingName == "Support Subtype")
                    {
                        e.Style.VerticalAlignment = GridVerticalAlignment.Middle;
                        e.Style.HorizontalAlignment = GridHorizontalAlignment.Right;
                        // The value two columns to the left in the same row is used as the row's
                        // element text and decides between the two branches below.
                        GridStyleInfo style = e.TableCellIdentity.Data[e.TableCellIdentity.RowIndex, e.TableCellIdentity.ColIndex - 2];
                        var cellValue = style.CellValue;
                        string element = cellValue == null ? string.Empty : cellValue.ToString();
                        // Under OSM this column always gets a grey background, on top of whatever
                        // the branches below set.
                        if (dbCombobox.SelectedItem.ToString().Equals(DBNameEnum.OSM.ToString("g")))
                            e.Style.BackColor = Color.LightGray;
                        // With no element text, the cell becomes a disabled string that copies the
                        // value of the cell above it in this column. Its text is transparent, so
                        // the value is kept but not shown.
                        if (string.IsNullOrEmpty(element))
                        {
                            e.Style.CellType = "String";
                            e.Style.CellValueType = Type.GetType("System.String");
                            e.Style.TextColor = Color.Black;
                            e.Style.Enabled = false;
                            e.Style.ReadOnly = true;
                            style = e.TableCellIdentity.Data[e.TableCellIdentity.RowIndex - 1, e.TableCellIdentity.ColIndex];
                            cellValue = style.CellValue;

                            // A boolean above is turned into the string "True" or "False", so
                            // other columns can still test this cell's text.
                            if (style.CellValueType == Type.GetType("System.Boolean"))
                            {
                                e.Style.CellType = "String";
                                e.Style.CellValueType = Type.GetType("System.String");
                                e.Style.TextColor = Color.Transparent;
                                if ((bool)cellValue)
                                    e.Style.CellValue = "True";
                                else
                                    e.Style.CellValue = "False";
                            }
                            else if (style.CellValueType == Type.GetType("System.String"))
                            {
                                e.Style.CellType = "String";
                                e.Style.CellValueType = Type.GetType("System.String");
                                e.Style.TextColor = Color.Transparent;
                                e.Style.CellValue = cellValue.ToString();
                            }
                        }
                        else
                        {
                            // Looks at the element text in the next row. If that row also has an
                            // element, or this is the row the code treats as last (record count
                            // plus one), or the database is OSM, the checkbox becomes a locked,
                            // invisible "True".
                            style = e.TableCellIdentity.Data[e.TableCellIdentity.RowIndex + 1, e.TableCellIdentity.ColIndex - 2];
                            cellValue = style.CellValue;
                            element = cellValue == null ? string.Empty : cellValue.ToString();
                            if (!string.IsNullOrEmpty(element) || e.TableCellIdentity.RowIndex == gridGroupingControl1.Table.Records.Count + 1 ||
                                dbCombobox.SelectedItem.ToString().Equals(DBNameEnum.OSM.ToString("g")))
                            {
                                e.Style.CellType = "String";
                                e.Style.CellValueType = Type.GetType("System.String");
                                e.Style.CellValue = "True";
                                e.Style.TextColor = Color.Transparent;
                                e.Style.Enabled = false;
                                e.Style.ReadOnly = true;
                            }
                            else if (dbCombobox.SelectedItem.ToString().Equals(DBNameEnum.SmartPlant.ToString("g")))
                            {
                                // SmartPlant rows with subtype rows below keep their checkbox but
                                // cannot change it.
                                e.Style.Enabled = false;
                                e.Style.ReadOnly = true;
                            }
                        }
                    }
                    else if (e.TableCellIdentity.Column.MappingName == "Subtypes")
                    {
                        e.Style.VerticalAlignment = GridVerticalAlignment.Middle;
                        e.Style.HorizontalAlignment = GridHorizontalAlignment.Left;
                        e.Style.TextAlign = GridTextAlign.Left;
                        e.Style.Clickable = false;
                        e.Style.Enabled = true;
                        // Reads the value one column to the left. A "False" there greys out and
                        // locks this cell, but only when it already has text.
                        GridStyleInfo style = e.TableCellIdentity.Data[e.TableCellIdentity.RowIndex, e.TableCellIdentity.ColIndex - 1];
                        var cellValue = style.CellValue;

                        if (cellValue.ToString().Equals("False"))
                        {
                            var element = e.Style.CellValue.ToString();
                            if (!string.IsNullOrEmpty(element))
                            {
                                e.Style.BackColor = Color.LightGray;
                                e.Style.Enabled = false;
                                e.Style.ShowButtons = GridShowButtons.Hide;
                            }
                        }
                    }
                    else if (e.TableCellIdentity.Column.MappingName == "Skip Mapping")
                    {
                        e.Style.VerticalAlignment = GridVerticalAlignment.Middle;
                        e.Style.HorizontalAlignment = GridHorizontalAlignment.Right;
                        // The cell two columns to the left decides the state. A string-typed value
                        // is treated differently from a real boolean checkbox value.
                        GridStyleInfo style = e.TableCellIdentity.Data[e.TableCellIdentity.RowIndex, e.TableCellIdentity.ColIndex - 2];
                        var cellValue = style.CellValue;

                        if (cellValue != null && cellValue.ToString().Equals("False") && style.CellValueType != Type.GetType("System.Boolean"))
                        {
                            e.Style.Enabled = false;
                            e.Style.BackColor = Color.LightGray;
                        }
                        else if (dbCombobox.SelectedItem.ToString().Equals(DBNameEnum.SmartPlant.ToString("g")) && cellValue != null && cellValue.ToString().Equals("True") && style.CellValueType == Type.GetType("System.Boolean"))
                        {
                            // Under SmartPlant, a checked boolean two columns to the left locks
                            // Skip Mapping.
                            e.Style.Enabled = false;
                        }
                        else if (dbCombobox.SelectedItem.ToString().Equals(DBNameEnum.OSM.ToString("g")) && cellValue != null &&
                            cellValue.ToString().Equals("True") && style.CellValueType != Type.GetType("System.Boolean"))
                        {
                            // For OSM with a string "True", the code checks the cell four columns
                            // to the left, then the next row one column to the left. If both are
                            // non-empty, Skip Mapping becomes a hidden, locked "True". If the
                            // four-left cell is empty, Enabled is left as it was.
                            style = e.TableCellIdentity.Data[e.TableCellIdentity.RowIndex, e.TableCellIdentity.ColIndex - 4];
                            cellValue = style.CellValue;
                            if (cellValue != null && !string.IsNullOrEmpty(cellValue.ToString()))
                            {
                                style = e.TableCellIdentity.Data[e.TableCellIdentity.RowIndex + 1, e.TableCellIdentity.ColIndex - 1];
                                cellValue = style.CellValue;
                                if (cellValue != null && !string.IsNullOrEmpty(cellValue.ToString()))
                                {
                                    e.Style.CellType = "String";
                                    e.Style.CellValueType = Type.GetType("System.String");
                                    e.Style.TextColor = Color.Transparent;
                                    e.Style.Enabled = false;
                                    e.Style.ReadOnly = true;
                                    e.Style.CellValue = "True";
                                }
                                else e.Style.Enabled = true;
                            }
                        }
                        else e.Style.Enabled = true;
                    }
                    else if (e.TableCellIdentity.Column.MappingName == "NORRITIX Element")
                    {
                        e.Style.ReadOnly = false;
                        e.Style.VerticalAlignment = GridVerticalAlignment.Middle;
                        e.Style.HorizontalAlignment = GridHorizontalAlignment.Left;
                        e.Style.TextAlign = GridTextAlign.Left;
                        // The mapped-element column is a resizable dropdown whose list depends on
                        // the row's subtype and the selected database.
                        e.Style.CellType = "ComboBox";
                        e.Style.DropDownStyle = GridDropDownStyle.Resizable;
                        // The cell one column to the right holds the subtype name. Enum.Parse
                        // turns it into a SubType key, and it throws if the text is not a SubType
                        // member.
                        GridStyleInfo style = e.TableCellIdentity.Data[e.TableCellIdentity.RowIndex, e.TableCellIdentity.ColIndex + 1];
                        var cellValue = style.CellValue;
                        string key = dbCombobox.SelectedItem.ToString();

                        // Working on a new list means the removals below do not change the lists
                        // stored in myNorritixElementsDict.
                        List<string> myEtapElements = new List<string>(myNorritixElementsDict[(SubType)Enum.Parse(typeof(SubType), cellValue.ToString())]);
                        // MultiSpeak and CIM share the MultiSpeak filter, and every other database
                        // uses the SmartPlant filter. Branch and PD rows also drop one specific
                        // element each.
                        if (key.Equals(DBNameEnum.MultiSpeak.ToString("g")) || key.Equals(DBNameEnum.CIM.ToString("g")))
                        {
                            foreach (string s in myNorritixGisFilter[DBNameEnum.MultiSpeak])
                            {
                                myEtapElements.Remove(s);
                            }
                            if (cellValue.ToString().Equals("Branch"))
                            {
                                myEtapElements.Remove("Transformer2W");
                            }
                            else if (cellValue.ToString().Equals("PD"))
                            {
                                myEtapElements.Remove("HighVoltageCircuitBreaker");
                            }
                        }
                        else
                        {
                            foreach (string s in myNorritixGisFilter[DBNameEnum.SmartPlant])
                            {
                                myEtapElements.Remove(s);
                            }
                        }

                        // An empty subtype uses the form's myEtapElements field, the unfiltered
                        // list, instead of the filtered local list.
                        if (cellValue != null && string.IsNullOrEmpty(cellValue.ToString()))
                            e.Style.DataSource = this.myEtapElements;
                        else if (myNorritixElementsDict.ContainsKey((SubType)Enum.Parse(typeof(SubType), cellValue.ToString())))
                            e.Style.DataSource = myEtapElements;
                        e.Style.Enabled = true;
                        // A string-typed "False" three columns to the left disables the dropdown
                        // and hides its button.
                        style = e.TableCellIdentity.Data[e.TableCellIdentity.RowIndex, e.TableCellIdentity.ColIndex - 3];
                        cellValue = style.CellValue;

                        if (style.CellValueType != Type.GetType("System.Boolean") && cellValue != null && cellValue.ToString().Equals("False"))
                        {
                            e.Style.Enabled = false;
                            e.Style.BackColor = Color.LightGray;
                            e.Style.ShowButtons = GridShowButtons.Hide;
                        }

                        // A "True" one column to the left locks the dropdown as well. The check
                        // follows the one above, so it can override it.
                        style = e.TableCellIdentity.Data[e.TableCellIdentity.RowIndex, e.TableCellIdentity.ColIndex - 1];
                        cellValue = style.CellValue;
                        if (cellValue != null)
                        {
                            string val = cellValue.ToString();
                            if (val.Equals("True"))
                            {
                                e.Style.Enabled = false;
                                e.Style.BackColor = Color.LightGray;
                                e.Style.ShowButtons = GridShowButtons.Hide;
                                if (style.CellValueType != Type.GetType("System.Boolean") &&
                                    (dbCombobox.SelectedItem.ToString().Equals(DBNameEnum.SmartPlant.ToString("g")) ||
                                    dbCombobox.SelectedItem.ToString().Equals(DBNameEnum.OSM.ToString("g"))))
                                {
                                    e.Style.BackColor = Color.Transparent; //SmartPlant does not allow custom subtypes, hence readonly for subtypes
                                }
                            }
                        }
                    }
                }
                // Handled is set for every record-area cell, including columns that none of the
                // branches above style.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Removes the selected top-level element mapping, with its sub-elements and their property
        /// mappings, after the user confirms.
        /// </summary>
        private void rmButton_Click(object sender, EventArgs e)
        {
            if (gridGroupingControl1.Table.SelectedRecords != null && gridGroupingControl1.Table.SelectedRecords.Count != 0)
            {                
                Record record = gridGroupingControl1.Table.SelectedRecords[0].Record;
                // Only the first selected record is used, and only if it has Element text and
                // empty Subtypes. Any other row makes the click do nothing.
                if (!string.IsNullOrEmpty(record["Element"].ToString()) &&
                    !string.IsNullOrWhiteSpace(record["Element"].ToString()) &&
                    string.IsNullOrEmpty(record["Subtypes"].ToString()) &&
                    string.IsNullOrWhiteSpace(record["Subtypes"].ToString()))
                {
                    if (msgBox.ShowCustomDialog(CustomMsgEnum.RemoveMapping, dbCombobox.Text, this) == DialogResult.OK)
                    {
                        // Collects the parent key plus every sub-element key, so all their
                        // property entries can be removed together.
                        List<string> subtypes = new List<string>();
                        string key = record["Element"].ToString();
                        subtypes.Add(key);
                        CalneTor.Element toRemove = null;
                        // The loop only stops early at a match that has sub-elements. For matches
                        // without sub-elements the search continues, and the last match found is
                        // the one removed.
                        foreach (var item in etapMapping.Elements.ElementList)
                        {
                            if (item.ThirdPartyElement.Equals(key))
                            {
                                toRemove = item;
                                if (item.SubElement != null)
                                {
                                    foreach (var subItem in item.SubElement.SubElementList)
                                    {
                                        subtypes.Add(subItem.ThirdPartyElement);
                                    }
                                    break;
                                }
                            }
                        }

                        // Each key is removed from propMapping and from etapMapping's property
                        // list. Keys with no entries are skipped without error.
                        foreach (var subKey in subtypes)
                        {
                            if (propMapping.ContainsKey(subKey))
                                propMapping.Remove(subKey);
                            var count = etapMapping.Properties.PropertiesList.RemoveAll(x => x.ThirdPartyElement.Equals(subKey));
                        }
                        if (toRemove != null)
                            etapMapping.Elements.ElementList.Remove(toRemove);
                        // The grid is rebuilt from the changed mapping, and saving is enabled with
                        // a flag to raise the revision number.
                        SetGridGroupingControl1Table(1);
                        SetLevelTwo();
                        saveButton.Enabled = true;
                        increaseRevisionNumber = true;
                    }
                }
                else return;
            }
        }

        /// <summary>
        /// Stores the editor's properties. If parent is the current type key, the whole set
        /// replaces that entry. Otherwise the properties are merged into each child key that
        /// already exists in propMapping.
        /// </summary>
        public void CopyToSubTypes(EditorMsg msg, string parent)
        {
            string parentKey = GetTypeKey(true);
            if (parentKey == parent)
            {
                propMapping[parentKey] = msg.Props;
            }
            else
            {

                // A null result means parent has no subtypes, which leads to the custom-element
                // branch below.
                string[] children = Helper.GsyreRexSubType(parent);
                if (null != children)
                {
                    foreach (string child in children)
                    {
                        if (propMapping.ContainsKey(child))
                        {
                            foreach (DBProp prop in msg.Props.PropList)
                            {
                                // Descriptions are updated for any child property with the same
                                // name, even if that property is mapped.
                                int existing = propMapping[child].PropList.FindIndex(x => x.Name == prop.Name);
                                if (existing != -1)
                                    propMapping[child].PropList[existing].Description = prop.Description;
                                // Unmapped properties are added to the child. One the child
                                // already holds (by DBProp equality) is replaced only when SameAs
                                // reports a difference.
                                if (!msg.MappedProps.Contains(prop.Name) && !msg.DirectMappedProps.Contains(prop.Name))
                                {
                                    if (propMapping[child].PropList.Contains(prop))
                                    {
                                        if (!propMapping[child].PropList[propMapping[child].PropList.IndexOf(prop)].SameAs(prop))
                                        {
                                            propMapping[child].PropList.Remove(prop);
                                            propMapping[child].PropList.Add(prop);
                                        }
                                    }
                                    else propMapping[child].PropList.Add(prop);
                                }
                            }
                            // Directly mapped properties are taken out of every child, and the
                            // list is re-sorted, which undoes the append order from the
                            // replacements above.
                            propMapping[child].PropList.RemoveAll(x => msg.DirectMappedProps.Contains(x.Name));
                            propMapping[child].PropList.Sort();
                        }
                    }
                }
                else if (string.IsNullOrEmpty(parentKey) && null == children)
                {
                    //custom element
                    parentKey = parent;
                    // A custom element with no type key and no children is only updated if
                    // propMapping already has an entry under the parent name.
                    if (!string.IsNullOrEmpty(parentKey) && propMapping.ContainsKey(parentKey))
                        propMapping[parentKey] = msg.Props;
                }
            }
        }

        /// <summary>
        /// Builds one property set for parent. If it has children, the children's lists are merged
        /// and equal properties are kept once, in first-seen order. Otherwise it returns the
        /// parent's own entry.
        /// </summary>
        private CalneTor.DataBaseProp GetSPELChildProperties(string parent)
        {
            CalneTor.DataBaseProp props = new CalneTor.DataBaseProp();

            string[] children = Helper.GsyreRexSubType(parent);

            if (children != null)
            {
                foreach (string child in children)
                {
                    if (propMapping.ContainsKey(child))
                    {
                        foreach (DBProp prop in propMapping[child].PropList)
                        {
                            if (!props.PropList.Contains(prop))
                            {
                                props.PropList.Add(prop);
                            }
                        }
                    }
                }
            }
            else
            {
                // With no children and no entry for parent, the new empty DataBaseProp is
                // returned.
                if (propMapping.ContainsKey(parent))
                    props = propMapping[parent];
            }

            return props;
        }
    }
}
