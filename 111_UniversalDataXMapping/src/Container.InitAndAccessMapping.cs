/*
 * Handles the mapping setup and access part of the Container form: it loads a saved mapping from
 * XML, fills the database combo, loads third-party elements and properties for the chosen
 * database, imports and exports SmartPlant mappings through Access MDB files, and handles grid
 * events for autocomplete keys and record selection. Most methods read or replace the shared
 * etapMapping, and showOnly decides whether the database is fixed or chosen by the user. InitData
 * must run ReadXML before InitDatabaseCB, so etapMapping exists before the combo and ModelLogic
 * use it. InitNewMapping, SetInitialValuesToObjects and SetLevelTwo are reused by the combo,
 * import and selection handlers to reset state.
 */
using CalneTor;
using Syncfusion.GridHelperClasses;
using Syncfusion.Grouping;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Grid.Grouping;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using Syncfusion.Windows.Forms.Tools;
using Button = System.Windows.Forms.Button;
using Control = System.Windows.Forms.Control;

namespace Universal_DataX_Mapping
{
    public partial class Container : UMForm
    {
        private void gridGroupingControl2_TableControlCellDoubleClick(object sender, GridTableControlCellClickEventArgs e)
        {
            // Double-clicks on combo-box cells are cancelled, so the grid's default double-click
            // action does not run on them.
            if (e.TableControl.CurrentCell.Renderer is GridComboBoxCellRenderer)
            {
                e.Inner.Cancel = true;
            }
        }

        private void tooltipRTB_VisibleChanged(object sender, EventArgs e)
        {
            // The tooltip is placed only when it becomes visible and an autocomplete is active;
            // hiding it leaves its position unchanged.
            if (tooltipRTB.Visible)
            {
                if (this.autoComplete1 != null)
                {


                    // This cast throws InvalidCastException if the autocomplete's ParentForm is
                    // some other control type.
                    GridOriginalTextBoxControl grid = (GridOriginalTextBoxControl)autoComplete1.ParentForm;

                    Point cursoPos = Helper.CalculatePositionAutoComplete(grid);
                    int x = panel2.Location.X;
                    x += Location.X;

                    int y = Location.Y + 30;
                    // The panel and form offsets are subtracted from the cursor point that Helper
                    // returns, giving a location inside the form.
                    Point result = new Point(cursoPos.X - x, cursoPos.Y - y);
                    // Keeps the tooltip inside the form's right edge; e.g. Right 800, width 200, x
                    // 50 and result.X 600 gives 850 > 800, so result.X becomes 800 - 200 - 50 =
                    // 550.
                    if (result.X + tooltipRTB.Width + x > Right)
                        result.X = Right - tooltipRTB.Width - x;
                    tooltipRTB.Location = result;
                }
            }
        }

        private void gridGroupingControl2_TableControlCurrentCellKeyPress(object sender, GridTableControlKeyPressEventArgs e)
        {
            // Enter is taken over only while the autocomplete drop-down is open; otherwise the
            // grid handles the key normally.
            if (this.autoComplete1 != null && autoComplete1.IsDropDownShowing())
            {
                if (e.Inner.KeyChar == '\r')
                {
                    autoComplete1.CurrentCursorPositionMoved = true;

                    // Marking the key handled stops the grid from also acting on Enter.
                    e.Inner.Handled = true;
                }
            }
        }

        private void gridGroupingControl2_TableControlCurrentCellKeyDown(object sender, GridTableControlKeyEventArgs e)
        {
            // Arrow keys move the autocomplete selection only while its drop-down shows; otherwise
            // the grid's own cell navigation applies.
            if (this.autoComplete1 != null && autoComplete1.IsDropDownShowing())
            {
                if (e.Inner.KeyValue == 40) // Down key
                {
                    // The index is clamped to 0..Rows.Count-1, so pressing Down on the last row or
                    // Up on the first leaves the selection in place.
                    if (autoComplete1.SelectedIndex < autoComplete1.TableData.Rows.Count - 1)
                        autoComplete1.SelectedIndex += 1;
                    // Handled is set even when the index did not change, so the grid's current
                    // cell never moves while the list is open.
                    e.Inner.Handled = true;

                }
                else if (e.Inner.KeyValue == 38) // Up key
                {
                    if (autoComplete1.SelectedIndex > 0)
                        autoComplete1.SelectedIndex -= 1;
                    e.Inner.Handled = true;
                }
                else if (e.Inner.KeyValue == 39 || e.Inner.KeyValue == 37) // right or left 
                {
                    // Left and right are not marked handled, so the caret still moves in the cell
                    // after the flag is set.
                    autoComplete1.CurrentCursorPositionMoved = true;
                }
            }
        }


        private void SortedColumns_Changing(object sender, Syncfusion.Collections.ListPropertyChangedEventArgs e)
        {
            SortColumnDescriptor newItem = e.Item as SortColumnDescriptor;
        }


        #region Initialize Container Settings

        /// <summary>
        /// Runs the start-up sequence: load or create the mapping, fill the combo, then build
        /// ModelLogic from the mapping's database name.
        /// </summary>
        private void InitData()
        {
            // Load mapping from xml.
            if (this.etapMapping != null)
                ReadXML(showOnly);
            else
                ReadXML(string.Empty);
            
            InitDatabaseCB();

            #region INITIALIZE OBJECTS

            // ReadXML has already created etapMapping if it was null, so only a null or empty
            // DBName is normalized here, giving ModelLogic an empty string instead of null.
            if (this.etapMapping == null || string.IsNullOrEmpty(this.etapMapping.DBName))
            {
                this.etapMapping.DBName = string.Empty;
            }

            myModelLogic = new ModelLogic(this.etapMapping.DBName);
            this.tooltipRTB.ToolTip = myModelLogic.ToolTip;

            // Starts with an empty subtype-to-element map; the record-selection handler looks
            // subtypes up in it.
            this.SubElementMapping = new Dictionary<string, string>();

            #endregion
        }

        /// <summary>
        /// This method reads from the xml file and gets the 3rd party elements that are matching this selected db in ETAP
        /// </summary>
        /// <param name="dbName"></param>
        private void ReadXML(string dbName)
        {

            // The default path is DataExRes\UniversalMapping\<dbName>.xml under the ETAP
            // directory; an alternate path stored on the mapping replaces the whole path, file
            // name included.
            string path = Helper.ETAPDir + @"\DataExRes\UniversalMapping\" + dbName + ".xml";

            bool dirExists = false;
            if (this.etapMapping != null && !string.IsNullOrEmpty(this.etapMapping.AlternateMappingFileDirectory))
            {
                path = this.etapMapping.AlternateMappingFileDirectory;
                // dirExists records that the alternate path was used; it selects which error
                // message is shown and whether the path is copied back after loading.
                dirExists = true;
            }

            if(this.etapMapping == null)
                etapMapping = new ETAPMapping();

            StreamReader sr = null;
            // An empty name loads nothing and leaves the current or newly created mapping as it
            // is.
            if (!string.IsNullOrEmpty(dbName))
            {
                try
                {
                    XmlSerializer xs = new XmlSerializer(typeof(ETAPMapping));

                    if (File.Exists(path))
                    {
                        sr = new StreamReader(path);
                        this.etapMapping = (ETAPMapping)xs.Deserialize(sr);
                        this.etapMapping.Elements.ElementList.Sort();
                        // Aliases are remasked when either the combo or the loaded file names
                        // SmartPlant; the null check covers the combo before InitDatabaseCB fills
                        // it.
                        if ((dbCombobox.SelectedItem != null && dbCombobox.SelectedItem.ToString().
                            Equals(DBNameEnum.SmartPlant.ToString("g"))) || 
                            (!string.IsNullOrEmpty(this.etapMapping.DBName) && 
                            this.etapMapping.DBName.Equals(DBNameEnum.SmartPlant.ToString("g"))))
                            AliasRemask(etapMapping.Properties.PropertiesList);

                        // Restores the alternate path on the new object, since the file content
                        // may not hold it.
                        if (dirExists)
                            this.etapMapping.AlternateMappingFileDirectory = path;

                    }
                    else
                    {
                        if (dirExists)
                            msgBox.ShowCustomDialog(CustomMsgEnum.XmlFileNotFoundInTheDirectory, dbName, this, path);
                        else
                            msgBox.ShowCustomDialog(CustomMsgEnum.XmlFileNotFound, dbName, this);

                        // A missing file shows a message and falls back to an empty mapping for
                        // the same database name.
                        InitNewMapping();
                    }
                }
                catch
                {
                    if (dirExists)
                        msgBox.ShowCustomDialog(CustomMsgEnum.XmlFileNotFoundInTheDirectory, dbName, this, path);
                    else
                        msgBox.ShowCustomDialog(CustomMsgEnum.XmlFileNotFound, dbName, this);

                    // Any exception, whether in opening or in deserializing, is reported as a
                    // missing file and leads to the same empty mapping.
                    InitNewMapping();
                }
                finally
                {
                    // The reader is closed whether loading succeeded or threw.
                    if (sr != null)
                        sr.Close();
                }
            }
        }

        /// <summary>
        /// This method is used for initializing a new mapping if the xml is not found or an error happens in the deserialization 
        /// </summary>
        private void InitNewMapping()
        {
            // The name comes from showOnly when set, otherwise from the combo, which must then
            // have a selected item; the elements and properties start empty.
            this.etapMapping = new ETAPMapping();
            this.etapMapping.DBName = !string.IsNullOrEmpty(showOnly) ? showOnly : dbCombobox.SelectedItem.ToString();
            this.etapMapping.Elements = new Elements();
            this.etapMapping.Properties = new Props();
        }

        /// <summary>
        /// This method initializes the Database ComboBox and adds the possible databases that will be geenrated
        /// </summary>
        private void InitDatabaseCB()
        {
            // DropDownList blocks typed text, so SelectedItem is always one of the added names.
            this.dbCombobox.DropDownStyle = ComboBoxStyle.DropDownList;
            // The empty first entry is the no-database choice that SelectedIndex 0 picks when
            // showOnly is empty.
            this.dbCombobox.Items.Add(string.Empty);
            this.dbCombobox.Items.Add(DBNameEnum.SmartPlant.ToString());

            if (string.IsNullOrEmpty(showOnly))
                dbCombobox.SelectedIndex = 0;
            else
            {
                // With showOnly set, the combo is fixed to that database and disabled so the user
                // cannot switch; a database the list does not hold yet is added first.
                if (!this.dbCombobox.Items.Contains(showOnly))
                    this.dbCombobox.Items.Add(showOnly);
                this.dbCombobox.Text = showOnly;
                this.dbCombobox.SelectedItem = showOnly;
                this.dbCombobox.Enabled = false;
            }
        }


        /// <summary>
        /// This method when a db is selected from the drop list gets the 3rd party elements and their respective
        /// props and get the bindingList(s) ready for the display at the 2 grids
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dbCombobox_SelectedValueChanged(object sender, EventArgs e)
        {
            // SelectedItem is read with no null check, so this handler expects the combo to have a
            // selection.
            var cmb = sender as ComboBox;
            var dbName = cmb.SelectedItem.ToString();
            ShowImportButton();

            // Reselecting the database that is already loaded does nothing when the database is
            // not fixed, or is fixed to OSM; any other fixed database reloads every time.
            if ((string.IsNullOrEmpty(showOnly) || showOnly.Equals(DBNameEnum.OSM.ToString("g"))) && this.etapMapping.DBName != null && this.etapMapping.DBName.Equals(dbName))
                return;



            m_Distribution = false;
            // m_Distribution is true only for names in distributionDBNames and is reset on every
            // change.
            if (distributionDBNames.Contains(dbName))
                m_Distribution = true;

            if(string.IsNullOrEmpty(showOnly))
                SetGridGroupingControl1Table(0);

            // A named database loads its third-party lists; the empty entry resets to a blank
            // mapping instead.
            if (!string.IsNullOrEmpty(dbName))
            {
                SetInitialValuesToObjects(dbName);
            }
            else
            {
                InitNewMapping();
            }

            // If the view is expanded, the expand handler is run; afterwards the detail buttons
            // stay disabled until the record-selection handler enables them.
            if(expanded)
                expandButton_Click(expandButton, new EventArgs());
            this.expandButton.Enabled = false;
            this.rmButton.Enabled = false;
            this.editButton.Enabled = false;
            SetLevelTwo();
            // Called again after the reset, because InitNewMapping may have changed
            // etapMapping.DBName, which decides the button layout.
            ShowImportButton();

            this.gridGroupingControl1.Focus();
        }

        /// <summary>
        /// This method shows the Import Button
        /// </summary>
        private void ShowImportButton()
        {
            DBNameEnum dbname;
            // A name that does not parse leaves dbname at the enum's zero value, which the switch
            // then handles.
            Enum.TryParse(this.etapMapping.DBName, out dbname);
            switch (dbname)
            {
                case DBNameEnum.SmartPlant:
                    {
                        // Export shows only when both the mapping and the combo name SmartPlant;
                        // if only the mapping does, the buttons and the group width keep their
                        // earlier state.
                        if (dbCombobox.SelectedItem.ToString().Equals(DBNameEnum.SmartPlant.ToString()))
                        {
                            importButton.Visible = false;
                            importButton.Enabled = true;
                            exportButton.Visible = true;
                            exportButton.Enabled = true;
                            // The group box is widened to 325 to make room for the export button
                            // and narrowed to 140 when it is hidden.
                            restoreGB.Width = 325;
                        }
                        break;
                    }
                default:
                    {
                        importButton.Visible = false;
                        exportButton.Visible = false;
                        restoreGB.Width = 140;
                        break;
                    }
            }
        }


        /// <summary>
        /// This method Initializes the third party elements and props of the selected db
        /// </summary>
        /// <param name="dbName"></param>
        private void SetInitialValuesToObjects(string dbName)
        {

            #region INITIALIZE OBJECTS

            try
            {
                myThirdPartyElements = new List<string>();
                myThirdPartyProps = new Dictionary<string, List<string>>();

                //Get Third Party Elements for the selected DB (user must update ETAP doc if new tables/props are added to db )
                myThirdPartyElements = Helper.GetThirdPartyDBElements(dbName);


                if (myThirdPartyElements != null)
                {
                    // The property lists are loaded only when the element list came back non-null;
                    // otherwise they stay empty.
                    myThirdPartyElements.Sort();

                    // Get Third Party Props for the selected DB
                    myThirdPartyProps = Helper.GetThirdPartyDBProps(dbName);


                    foreach (string key in this.myThirdPartyProps.Keys)
                    {
                        // Each property list gets an empty entry before sorting, so a blank choice
                        // appears first; e.g. ["Voltage","Amps"] becomes ["", "Amps", "Voltage"].
                        this.myThirdPartyProps[key].Add(string.Empty);
                        this.myThirdPartyProps[key].Sort();
                    }
                }
            }
            catch
            {
                // Any failure in the Helper lookups shows DBNotFound and leaves both collections
                // empty instead of half-filled.
                msgBox.ShowCustomDialog(CustomMsgEnum.DBNotFound, dbName, this);
                myThirdPartyElements = new List<string>();
                myThirdPartyProps = new Dictionary<string, List<string>>();
            }

            #endregion
        }


        /// <summary>
        /// Import the mapping from a DB.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void importButton_Click(object sender, EventArgs e)
        {
            // The user confirms first because the import erases the current mapping through
            // InitNewMapping.
            if (msgBox.ShowCustomDialog(CustomMsgEnum.RemoveMapping, this.etapMapping.DBName, this)
                == System.Windows.Forms.DialogResult.OK)
            {
                OpenFileDialog dlg = new OpenFileDialog();

                dlg.DefaultExt = ".mdb";
                dlg.InitialDirectory = Directory.GetCurrentDirectory();
                dlg.Filter = @"Microsoft Access Database File (*.mdb) | *.mdb";
                // CheckFileExists and CheckPathExists make the dialog reject names that do not
                // exist, so ImportDBMapping gets an existing path.
                dlg.CheckFileExists = true;
                dlg.CheckPathExists = true;

                if (dlg.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    ImportDBMapping(dlg.FileName);
                    // After the import the grids are rebuilt and Save is enabled so the imported
                    // mapping can be kept.
                    SetGridGroupingControl1Table(1);
                    SetLevelTwo();
                    this.Refresh();
                    msgBox.ShowCustomDialog(CustomMsgEnum.Success, this.etapMapping.DBName, this, "Mapping imported");

                    saveButton.Enabled = true;
                }
            }
        }


        /// <summary>
        /// This method imports the mapping from an MDB file
        /// </summary>
        /// <param name="fileName"></param>
        private void ImportDBMapping(string fileName)
        {

            //Erase the Etap Mapping Content
            InitNewMapping();
            // The third-party lists are reloaded for the name InitNewMapping just set, before the
            // database fills the mapping.
            SetInitialValuesToObjects(this.etapMapping.DBName);

            DBNameEnum dbname;
            Enum.TryParse(this.etapMapping.DBName, out dbname);
            switch (dbname)
            {
                case DBNameEnum.SmartPlant:
                    {
                        SpelMSAccessDatabase smareplantDB = new SpelMSAccessDatabase(fileName);
                        // The Access database fills the cleared mapping in place through ref, and
                        // CreateXML then writes it out.
                        smareplantDB.GenerateEtapMapping(ref this.etapMapping);
                        CreateXML();
                        break;
                    }
                default:
                    {
                        // Other databases get no import, so the mapping stays blank after
                        // InitNewMapping.
                        return;

                    }
            }
        }


        #region IMPORT | EXPORT | SAVE MAPPINGS FROM | TO Access

        //SAVING A FORM WITH THREADS https://stackoverflow.com/questions/4661524/displaying-saveasfile-dialog-in-a-wpf-application
        /// <summary>
        /// This method Exports the SmartPlant mapping to a MDB file
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void exportButton_Click(object sender, EventArgs e)
        {
            // The save dialog runs on its own STA thread, which WinForms common dialogs need; Join
            // blocks the UI thread until the dialog closes.
            Thread t = new Thread(ShowDialogExportToMDB);
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            t.Join();

            // The chosen name is read after the dialog thread ends and then cleared, so a later
            // cancelled dialog cannot reuse an old path.
            lock (exportFileName)
            {
                if (!string.IsNullOrEmpty(exportFileName))
                {
                    ExportDBMapping(exportFileName);
                    exportFileName = string.Empty;
                }
            }
        }
        /// <summary>
        /// Runs on the dialog thread and writes exportFileName only when the user confirms; on
        /// cancel it keeps the value left by exportButton_Click.
        /// </summary>
        private void ShowDialogExportToMDB()
        {
            lock (exportFileName)
            {
                var dlg = new SaveFileDialog();
                dlg.DefaultExt = ".mdb";
                dlg.InitialDirectory = Directory.GetCurrentDirectory();
                dlg.Filter = @"Microsoft Access Database File (*.mdb) | *.mdb";
                dlg.FileName = @"Smartplant_DataEx.mdb";

                if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    exportFileName = dlg.FileName;
            }
        }


        /// <summary>
        /// This method is used for exporting the current Smartplant mapping to the MDB file
        /// </summary>
        /// <param name="fileName"></param>
        private void ExportDBMapping(string fileName)
        {
            // The export button stays disabled while the export runs and is enabled again at the
            // end.
            this.exportButton.Enabled = false;
            DBNameEnum dbname;
            Enum.TryParse(this.etapMapping.DBName, out dbname);
            switch (dbname)
            {
                case DBNameEnum.SmartPlant:
                    {
                        // SaveProcess runs first so unsaved grid edits are part of etapMapping
                        // before it is dumped to Access.
                        SaveProcess(false);
                        SpelMSAccessDatabase smareplantDB = new SpelMSAccessDatabase(fileName);
                        // The success message appears only when DumpToAccess returns true; the
                        // grid is reset to table 0 in either case.
                        if (smareplantDB.DumpToAccess(this.etapMapping, fileName, this.myEtapAliases, this.myEtapProps))
                            msgBox.ShowCustomDialog(CustomMsgEnum.Success, "SmartPlant", this, "Exported Mapping to Access: \n\n" + fileName + "\n\n");
                        this.SetGridGroupingControl1Table(0);
                        break;
                    }
                case DBNameEnum.OSM:
                    {
                        // OSM has no export, so only the button state changes.
                        break;
                    }
            }


            this.exportButton.Enabled = true;
        }

        #endregion


        /// <summary>
        /// This method when it's triggered checks if the user has typed in some props that are not saved "saves them"
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dbCombobox_DropDownClosed(object sender, EventArgs e)
        {
            var cmb = sender as ComboBox;
            var newDb = cmb.SelectedItem.ToString();

            string oldDb = string.Empty;
            if (this.etapMapping != null)
                oldDb = this.etapMapping.DBName;

            // A save prompt appears only when a database was loaded, a different one is chosen and
            // the grid has more than one row.
            if (!string.IsNullOrEmpty(oldDb) && !string.IsNullOrWhiteSpace(oldDb) && !newDb.Equals(oldDb) && this.gridGroupingControl1.TableModel.RowCount > 1)
            {
                var result = msgBox.ShowCustomDialog(CustomMsgEnum.SaveMapping, newDb, this);
                // Yes saves the old mapping first, No switches without saving, and Cancel undoes
                // the choice.
                if (result == System.Windows.Forms.DialogResult.Yes)
                    SaveProcess(false);
                else if (result == System.Windows.Forms.DialogResult.Cancel)
                {
                    // Setting SelectedItem back raises the selection-change handler; with the name
                    // matching etapMapping.DBName and showOnly empty, that handler returns early.
                    cmb.SelectedItem = oldDb;
                    this.gridGroupingControl1.Focus();

                    return;
                }
            }
            this.gridGroupingControl1.Focus();
        }



        /// <summary>
        /// This method enables the addButton, editButton, and rmButton
        /// </summary>
        private void EnableButtons()
        {
            this.addButton.Enabled = true;
            this.editButton.Enabled = true;
            this.rmButton.Enabled = true;
        }

        /// <summary>
        /// This method disables the addButton, editButton, and rmButton
        /// </summary>
        private void DisableButtons()
        {
            this.addButton.Enabled = false;
            this.editButton.Enabled = false;
            this.rmButton.Enabled = false;
        }

        private void gridGroupingControl1_SelectedRecordsChanged(object sender, SelectedRecordsChangedEventArgs e)
        {
            // Only the first selected record is used when several are selected.
            SelectedRecordsCollection melnetorRecords = this.gridGroupingControl1.Table.SelectedRecords;

            // The filter is unwired from the property grid before that grid is rebuilt for the new
            // selection; it stays unwired when nothing is selected.
            this.filter1.UnWireGrid(this.gridGroupingControl2);

            if (melnetorRecords.Count > 0)
            {
                // The previous element's property table is saved before the grid shows another
                // element.
                SavePropTable();

                // For OSM, edit and remove are enabled without loading any detail grid.
                if (dbCombobox.SelectedItem.ToString().Equals(DBNameEnum.OSM.ToString("g")))
                {
                    editButton.Enabled = true;
                    rmButton.Enabled = true;
                }
                else
                {
                    string dbName = this.etapMapping.DBName;

                    string etapElement = string.Empty;
                    string thirdPartyElement = string.Empty;
                    string subtype = string.Empty;

                    SelectedRecord record = melnetorRecords[0];

                    object o1 = record.Record.GetValue("ETAP Element");
                    object o2 = record.Record.GetValue("Element");
                    object o3 = record.Record.GetValue("Subtypes");

                    if (o1 != null)
                        etapElement = o1.ToString();

                    if (o2 != null)
                        thirdPartyElement = o2.ToString();

                    if (o3 != null)
                        subtype = o3.ToString();

                    // A record with no element but with a subtype is resolved through
                    // SubElementMapping to its parent element row in the source view.
                    if(thirdPartyElement.Equals(string.Empty))
                    {
                        DataView view = e.Table.SourceList as DataView;

                        if (subtype.Equals(string.Empty))
                            return;

                        // The indexer throws KeyNotFoundException if the subtype has no entry in
                        // SubElementMapping.
                        string value = this.SubElementMapping[subtype];
                        foreach (DataRow row in view.Table.Rows)
                        {
                            if (row["Element"].ToString().Equals(value))
                            {
                                // If the parent element does not support subtypes, the detail grid
                                // is reset without arguments and no buttons change.
                                if (!((bool)row["Support Subtype"]))
                                {
                                    this.SetLevelTwo();
                                    return;
                                }

                                // If no row matches the mapped name, thirdPartyElement stays empty
                                // and SetLevelTwo gets an empty element.
                                thirdPartyElement = row["Element"].ToString();
                                break;
                            }
                        }
                    }

                    this.SetLevelTwo(etapElement, thirdPartyElement, subtype);
                    expandButton.Enabled = true;

                    if (!dbCombobox.SelectedItem.ToString().Equals(DBNameEnum.SmartPlant.ToString()))
                    {
                        
                        EnableButtons();
                    }
                    else
                    {
                        // For SmartPlant, editing buttons are enabled only on rows without a
                        // subtype; subtype rows get them disabled.
                        if (subtype == string.Empty)
                            EnableButtons();
                        else
                            DisableButtons();
                    }
                }
            }
        }

        #endregion
    }
}
