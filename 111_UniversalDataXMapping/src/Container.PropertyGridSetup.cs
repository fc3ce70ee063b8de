/*
 * Builds the property-mapping view of the Container form and the helpers around it.
 * SetGridGroupingControl2Table reconciles the stored property list of etapMapping for one
 * third-party element against the names known for the element in etapElementText. It writes one
 * master row per property plus a detail row of mapping logic, and binds both tables to
 * gridGroupingControl2 as a master-details relation. Along the way it edits etapMapping's property
 * list in place and resets and refills the shared defaultMapping field. SetAutoComplete feeds
 * autoComplete1 with database property names, functions and user definitions for the current type
 * key.
 */
using TalviRix;
using BelneVo;
using CalneTor;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Syncfusion.Grouping;
using Syncfusion.Windows.Forms.Grid.Grouping;
using Syncfusion.Windows.Forms.Grid;
using System.Data.SqlClient;
using System.Collections.Specialized;

namespace Universal_DataX_Mapping
{
	public partial class Container : UMForm
	{
        private void SetLeftListBoxLabel(string Text)
        {
            this.leftListboxLabel.Text = Text;
        }

        /// <summary>
        /// Appends to whatever the list box already holds; nothing is cleared first, so repeated
        /// calls accumulate items.
        /// </summary>
        private void SetLogicSelection(StringCollection collections)
        {
            this.leftListbox.Items.AddRange(collections.Cast<object>().ToArray());
        }

        /// <summary>
        /// Only ever sets Enabled to false; nothing here turns the group box back on.
        /// </summary>
        private void ToggleGBLogic()
        {
            this.logicMelnetorGB.Enabled = false;
        }


        /// <summary>
        /// Function to set up autocomplete dynamically
        /// </summary>
        private void SetAutoComplete(Control textbox)
        {
            // The same key indexes both propMapping and userDefMapping below.
            string key = GetTypeKey(true);
            // Setup auto complete
            this.autoComplete1.ParentForm = textbox;
            // When the key is absent, no collection is reassigned, so autoComplete1 keeps its
            // earlier collections, and the textbox is still attached at the end.
            if (this.propMapping.ContainsKey(key))
            {
                StringCollection myStringColection = new StringCollection();
                foreach (DBProp prop in this.propMapping[key].PropList)
                    myStringColection.Add(prop.Name);
                this.autoComplete1.DataSource = myStringColection;
                this.autoComplete1.PropsCollection = myStringColection;
                // The function list is rebuilt from the current element text before it is handed
                // over, then "UserDefined" is appended to the collection the control now holds.
                myModelLogic.FillFunctionList(this.etapElementText.Text);
                this.autoComplete1.FunctionCollection = myModelLogic.Functions;
                this.autoComplete1.AutoCompletePopup.CloseOnTab = false;
                this.autoComplete1.FunctionCollection.Add("UserDefined");

                /// User defined mapping
                StringCollection userStringCollection = new StringCollection();

                /// we may not always have user defined mapping
                if (this.userDefMapping.ContainsKey(key))
                {
                    foreach (UserDef def in this.userDefMapping[key].DefList)
                        userStringCollection.Add(def.Name);
                }
                // Assigned even when empty, so user definitions from a previously selected key do
                // not carry over.
                this.autoComplete1.UserDefinedCollection = userStringCollection;

            }
            this.autoComplete1.SetAutoComplete(textbox, Syncfusion.Windows.Forms.Tools.AutoCompleteModes.AutoSuggest);
        }


        /// <summary>
        /// The el parameter is not read; key selects which stored properties belong to the
        /// third-party element being shown.
        /// </summary>
        private void SetGridGroupingControl2Table(string el, string key)
        {

            // Cleared so a dictionary loaded for an earlier database cannot leak into this build;
            // SetDefaultMapping below refills it only for SmartPlant.
            defaultMapping = null;


            this.gridGroupingControl2.DataSource = null;

            SetGridStyle();

            // The table name must match the SourceListSet key registered near the end, and the
            // child table name must match the relation's ChildTableName.
            DataTable table1 = new DataTable("ETAPProperty");
            DataColumn radioColumn = new DataColumn("Selected", typeof(bool));
            // The column is created as "Selected" but renamed here, and the row filling below
            // writes to "Logic".
            radioColumn.ColumnName = "Logic";
            radioColumn.ReadOnly = false;
            table1.Columns.Add(radioColumn);

            DataColumn myColumn = new DataColumn();
            myColumn.DataType = Type.GetType("System.String");
            myColumn.ColumnName = "Name";
            table1.Columns.Add(myColumn);

            myColumn = new DataColumn();
            myColumn.DataType = Type.GetType("System.String");
            myColumn.ColumnName = "Unit";
            table1.Columns.Add(myColumn);

            myColumn = new DataColumn();
            myColumn.DataType = Type.GetType("System.String");
            myColumn.ColumnName = "DB Name";
            table1.Columns.Add(myColumn);

            myColumn = new DataColumn();
            myColumn.DataType = Type.GetType("System.String");
            myColumn.ColumnName = "Description";
            table1.Columns.Add(myColumn);

            myColumn = new DataColumn();
            myColumn.DataType = Type.GetType("System.String");
            myColumn.ColumnName = "DB Unit";
            table1.Columns.Add(myColumn);

            myColumn = new DataColumn();
            myColumn.DataType = Type.GetType("System.String");
            myColumn.ColumnName = "Mapping Direction";
            myColumn.ReadOnly = false;
            table1.Columns.Add(myColumn);


            DataTable table2 = new DataTable("ChildTable");
            table2.Columns.Add(new DataColumn("ParentName", Type.GetType("System.String")));
            table2.Columns.Add(new DataColumn("MappingLogic", Type.GetType("System.String")));

            List<Property> filteredProps = new List<Property>();
            string cleanedEl = etapElementText.Text;

            // With no stored properties, filteredProps stays empty, so every known name for the
            // element becomes a new Property in the loop further down.
            if (etapMapping.Properties == null)
                etapMapping.Properties = new Props();
            else
            {
                filteredProps = etapMapping.Properties.PropertiesList.FindAll(p => p.ThirdPartyElement == key);

                if (dbCombobox.SelectedItem.ToString().Equals(DBNameEnum.SmartPlant.ToString("g")))
                    AliasRemask(filteredProps, cleanedEl);
            }

            List<string> allProps = new List<string>();

            // Names come from the alias dictionary for SmartPlant and from the property dictionary
            // otherwise; a missing element key leaves allProps empty, which produces an empty
            // grid.
            if (dbCombobox.SelectedItem.ToString().Equals(DBNameEnum.SmartPlant.ToString("g")))
            {
                if(myEtapAliases.ContainsKey(cleanedEl))
                    allProps = myEtapAliases[cleanedEl];
            }
            else
            {
                if (myEtapProps.ContainsKey(cleanedEl))
                    allProps = myEtapProps[cleanedEl];
            }


            HashSet<string> mappedProps = new HashSet<string>();
            List<Property> propsToFill = new List<Property>();
            List<Property> propsToRemove = new List<Property>();


            // Differential algorithm to reset unused mapped properties
            foreach (Property filteredProp in filteredProps)
            {
                // Example: allProps {A, B, C} and filteredProps {A, A, D}. The first A goes to
                // propsToFill, the second A to propsToRemove, and D matches no known name, so it
                // is neither shown nor removed. The next loop then creates B and C, giving rows A,
                // B, C.
                if (allProps.Contains(filteredProp.EtapProp))
                {
                    /// HashSet takes care of dupllicate properties in the file
                    if (mappedProps.Add(filteredProp.EtapProp))
                        propsToFill.Add(filteredProp);
                    else propsToRemove.Add(filteredProp);
                }
            }

            // Add if an ETAP prop is missing
            foreach(string etapProp in allProps)
            {
                // New properties are added both to the grid list and to etapMapping itself, so the
                // stored mapping gains entries just by viewing the element.
                if (!mappedProps.Contains(etapProp))
                {
                    Property newProp = new Property(cleanedEl, etapProp, key);
                    propsToFill.Add(newProp);
                    etapMapping.Properties.PropertiesList.Add(newProp);
                }
            }

            // Remove unused properties
            foreach (Property prop in propsToRemove)
                etapMapping.Properties.PropertiesList.Remove(prop);

            // Convert DBName to enum
            DBNameEnum dbenum;
            // The boolean result is ignored; on a failed parse dbenum keeps the enum's default
            // value.
            Enum.TryParse<DBNameEnum>(this.etapMapping.DBName, out dbenum);
            SetDefaultMapping(dbenum);

            foreach (Property prop in propsToFill)
            {
                DataRow row = table1.NewRow();
                // LogicCheck is stored as a number; only the value 1 shows as checked.
                row["Logic"] = prop.LogicCheck == 1;
                row["Name"] = prop.EtapProp;
                // Unit lookups use the second item of the tuple stored per property name; a null
                // dictionary or missing name gives an empty unit.
                if (null != this.elementPropUnits)
                    row["Unit"] = this.elementPropUnits.ContainsKey(prop.EtapProp) ? this.elementPropUnits[prop.EtapProp].Item2 : string.Empty;
                else
                    row["Unit"] = string.Empty;
                row["DB Name"] = prop.ThirdPartyProp;
                row["Description"] = prop.Description;
                row["DB Unit"] = prop.ThirdPartyUnit;
                row["Mapping Direction"] = GetMappingDirectionStringVal(prop.MappingDirection);

                DataRow detailsRow = table2.NewRow();
                detailsRow["ParentName"] = prop.EtapProp;

                string mapLogic = prop.MappingLogic;
                // Empty logic is replaced with the placeholder so each detail row still has
                // visible text to edit.
                if (string.IsNullOrEmpty(mapLogic) || mapLogic.Length == 0)
                {
                    mapLogic = MAPPING_LOGIC_PLACEHOLDER;
                }

                detailsRow["MappingLogic"] = mapLogic;

                // Apply default propping only for SmartPlant
                if ( dbenum == DBNameEnum.SmartPlant)
                {
                    // defaultMapping is only read inside this SmartPlant branch, the one case
                    // SetDefaultMapping fills it.
                    if(defaultMapping.ContainsKey(prop.EtapProp))
                    {
                        row["DB Name"] = defaultMapping[prop.EtapProp];
                        row["DB Unit"] = string.Empty;
                        // This writes to the Property object itself, not just the row, so the
                        // stored mapping direction becomes "1" for every defaulted name.
                        prop.MappingDirection = "1";
                        row["Mapping Direction"] = GetMappingDirectionStringVal(prop.MappingDirection);
                        // The description is looked up from prop.ThirdPartyProp, the stored value,
                        // not from the default name just written into the row.
                        row["Description"] = GetDefaultMappingDesc(prop.ThirdPartyProp);
                    }
                }

                table1.Rows.Add(row);
                table2.Rows.Add(detailsRow);

            }

            // Captions are set by position, so they depend on the order the columns were added
            // above: index 1 is Name, 3 is DB Name, 5 is DB Unit. Reordering those Add calls would
            // put captions on the wrong columns.
            table1.Columns[1].Caption = "ETAP Name";
            table1.Columns[3].Caption = this.etapMapping.DBName + " Name";
            table1.Columns[5].Caption = "Unit";

            table2.Columns[1].Caption = "Mapping Logic";


            GridRelationDescriptor relationDescriptor = new GridRelationDescriptor();
            relationDescriptor.ChildTableName = "ChildTable";
            relationDescriptor.RelationKind = RelationKind.RelatedMasterDetails;
            // Each master record expands to the detail rows whose ParentName equals its Name; the
            // de-duplication above keeps one master row per name taken from the stored list.
            relationDescriptor.RelationKeys.Add("Name", "ParentName");

            this.gridGroupingControl2.TableDescriptor.Relations.Add(relationDescriptor);

            DBNameEnum dbEnum;
            // The direction column is hidden only when the name parses to a non-SmartPlant value,
            // so an unparseable name leaves it visible.
            if (Enum.TryParse<DBNameEnum>(this.etapMapping.DBName, out dbEnum) && dbEnum != DBNameEnum.SmartPlant)
                this.gridGroupingControl2.TableDescriptor.VisibleColumns.Remove("Mapping Direction");

            // Both tables are registered with the engine under their table names before DataSource
            // is set, so the relation can find the child table.
            this.gridGroupingControl2.Engine.SourceListSet.Add("ETAPProperty", table1);
            this.gridGroupingControl2.Engine.SourceListSet.Add("ChildTable", table2);
            this.gridGroupingControl2.DataSource = table1;
            this.gridGroupingControl2.GetTableControl("ChildTable").WantEnterKey = false;
            this.gridGroupingControl2.GetTableControl("ChildTable").AllowTextBoxAutoSize = false;
            // Child rows may grow to at most 140 pixels in height, since text box auto-sizing is
            // off for them.
            this.gridGroupingControl2.GetTableControl("ChildTable").Table.TableModel.Rows.MaxSize = 140;

            this.gridGroupingControl2.Update();

            // This method runs on every rebuild, so the guard registers the rich-text cell model
            // only once.
            if (!this.gridGroupingControl2.TableModel.CellModels.ContainsKey("rtf"))
                this.gridGroupingControl2.TableModel.CellModels.Add("rtf", new RichTextInCellModel(this.gridGroupingControl2.TableModel));

            // Filtering is enabled on every column before filter1 is wired to the grid.
            foreach (GridColumnDescriptor myColumnDescriptor in this.gridGroupingControl2.TableDescriptor.Columns)
            {
                myColumnDescriptor.AllowFilter = true;
            }
            filter1.WireGrid(this.gridGroupingControl2);

            this.Refresh();
        }


        /// <summary>
        /// Returns an empty string when the key is non-empty but unknown, when thirdpartyprop is
        /// empty, or when no DBProp has that exact name; otherwise it returns the first match's
        /// description.
        /// </summary>
        private string GetDefaultMappingDesc(string thirdpartyprop)
        {
            string key = GetTypeKey(true);

            if (!String.IsNullOrEmpty(key) && !this.propMapping.ContainsKey(key))
                return String.Empty;

            if (String.IsNullOrEmpty(thirdpartyprop))
                return String.Empty;

            DBProp prop = this.propMapping[key].PropList.FirstOrDefault(p => p.Name == thirdpartyprop);
            if (null != prop)
            {
                return prop.Description;
            }
            
            return string.Empty;
        }

        /// <summary>
        /// Only SmartPlant has a case; any other value leaves defaultMapping as it was, which is
        /// null after the reset in SetGridGroupingControl2Table.
        /// </summary>
        private void SetDefaultMapping(DBNameEnum dbEnum)
        {
            switch (dbEnum)
            {
                case DBNameEnum.SmartPlant:
                    defaultMapping = Utils.GetDefaultMappingDictionary("smartplant");
                    break;
            }
        }
        /// <summary>
        /// Sets up the window style of the grid control
        /// </summary>
        private void SetGridStyle()
        {
            // gridGroupingControl2
            // 
            this.gridGroupingControl2.BackColor = System.Drawing.SystemColors.Window;
            // Child groups show no caption, summaries or empty groups, so the detail rows appear
            // directly under their master record.
            gridGroupingControl2.ChildGroupOptions.CaptionText = "";
            gridGroupingControl2.ChildGroupOptions.RepaintCaptionWhenItemsChanged = true;
            gridGroupingControl2.ChildGroupOptions.ShowAddNewRecordBeforeDetails = false;
            gridGroupingControl2.ChildGroupOptions.ShowCaption = false;
            gridGroupingControl2.ChildGroupOptions.ShowCaptionPlusMinus = false;
            gridGroupingControl2.ChildGroupOptions.ShowEmptyGroups = false;
            gridGroupingControl2.ChildGroupOptions.ShowSummaries = false;
            this.gridGroupingControl2.HorizontalThumbTrack = false;
            this.gridGroupingControl2.Location = new System.Drawing.Point(9, 16);
            this.gridGroupingControl2.Name = "gridGroupingControl2";
            this.gridGroupingControl2.NestedTableGroupOptions.CaptionText = "";
            this.gridGroupingControl2.NestedTableGroupOptions.RepaintCaptionWhenItemsChanged = true;
            this.gridGroupingControl2.NestedTableGroupOptions.ShowAddNewRecordBeforeDetails = false;
            this.gridGroupingControl2.NestedTableGroupOptions.ShowCaption = false;
            // Nested tables keep the plus/minus button, which is how a master record is expanded
            // to its mapping logic.
            this.gridGroupingControl2.NestedTableGroupOptions.ShowCaptionPlusMinus = true;
            this.gridGroupingControl2.NestedTableGroupOptions.ShowStackedHeaders = false;
            this.gridGroupingControl2.NestedTableGroupOptions.ShowSummaries = false;
            this.gridGroupingControl2.NestedTableGroupOptions.ShowColumnHeaders = true;
            this.gridGroupingControl2.TabIndex = 7;
            // Users cannot add or remove records in the grid; rows exist only as
            // SetGridGroupingControl2Table creates them.
            this.gridGroupingControl2.TableDescriptor.AllowNew = false;
            this.gridGroupingControl2.TableDescriptor.AllowRemove = false;
            this.gridGroupingControl2.TableOptions.AllowDragColumns = false;
            this.gridGroupingControl2.TableOptions.AllowDropDownCell = false;
            this.gridGroupingControl2.TableOptions.AllowMultiColumnSort = false;
            // Row selection is off, and with the list-box selection options set to None, clicks
            // edit cells without highlighting records.
            this.gridGroupingControl2.TableOptions.AllowSelection = Syncfusion.Windows.Forms.Grid.GridSelectionFlags.None;
            this.gridGroupingControl2.TableOptions.ColumnHeaderRowHeight = 30;
            this.gridGroupingControl2.TableOptions.GridLineBorder = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid, System.Drawing.SystemColors.ControlDark, Syncfusion.Windows.Forms.Grid.GridBorderWeight.Thin);
            this.gridGroupingControl2.TableOptions.ListBoxSelectionColorOptions = Syncfusion.Windows.Forms.Grid.Grouping.GridListBoxSelectionColorOptions.None;
            this.gridGroupingControl2.TableOptions.ListBoxSelectionCurrentCellOptions = Syncfusion.Windows.Forms.Grid.Grouping.GridListBoxSelectionCurrentCellOptions.None;
            this.gridGroupingControl2.TableOptions.ListBoxSelectionMode = System.Windows.Forms.SelectionMode.One;
            this.gridGroupingControl2.TableOptions.ListBoxSelectionOutlineBorder = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid, System.Drawing.Color.Transparent);
            this.gridGroupingControl2.TableOptions.ShowRecordPlusMinus = true;
            this.gridGroupingControl2.TableOptions.ShowRecordPreviewRow = false;
            this.gridGroupingControl2.TableModel.Options.ShowCurrentCellBorderBehavior = Syncfusion.Windows.Forms.Grid.GridShowCurrentCellBorder.GrayWhenLostFocus;
            this.gridGroupingControl2.TopLevelGroupOptions.RepaintCaptionWhenItemsChanged = false;
            this.gridGroupingControl2.TopLevelGroupOptions.ShowCaption = false;
            this.gridGroupingControl2.TopLevelGroupOptions.ShowSummaries = false;
            // 
            // HScrollBehavior
            this.gridGroupingControl2.TableControl.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
        }

        /// Clean up any resources being used.
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on an explicit dispose, not when called from a
            // finalizer; the base form is disposed in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
