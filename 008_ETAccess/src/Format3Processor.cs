using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace ETAccess
{
    /// <summary>
    /// Fixed format 3  Data Exchange Processor for equipment DB
    /// </summary>
    public class Format3Processor : DataEx
    {
        private OleDbConnection m_conEquip;
        private DataTable m_dtEquip;

        /// <summary>
        /// Copies project state from an existing DataEx, so this processor works on the same
        /// project details, paths and window handle as the caller.
        /// </summary>
        public Format3Processor(DataEx DE, int WinHandle)
        {
            m_Details = DE.ProDetails;
            m_IsNewProject = DE.IsNewProject;
            NORRITIXProjectDir = DE.NORRITIXProjectDir;
            m_GU.WinHandle = WinHandle;
            m_ProjectPathAndName = DE.ProjectPathAndName;
            m_GU.ProjectName = DE.ProDetails.ProjectName;
            XMLFromPS = DE.XMLFromPS;
            m_DefaultDB = DE.DefaultDB;
            m_GU.NORRITIXProjectStandard = DE.NORRITIXProjectStandard;

            // Table names of the DB field map tables are Data Collector's internal names.
            // Table names are defined by DataCollectorEquipDBInfo.txt
            // Use SetTableNames() to set to real NORRITIX names
            // ** Note: These internal names should NOT be changed!
            m_NumOfTables = 12;
            // Both arrays hold m_NumOfTables entries and stay empty until SetTableNames fills them
            // from the message resources.
            m_TableNames = new string[m_NumOfTables];    //internal table names
            m_DefaultTableNames = new string[m_NumOfTables];

            m_sFieldNames = GetMsg("FieldNames_Format3");
        } // End Format3Processor
        
        // The class destructor
        ~Format3Processor()
        {
        } // End Destructor

        /// <summary>
        /// Create a new, empty NORRITIX DED file
        /// </summary>
        /// <returns>True if succeed</returns>
        public bool StartNewProject()
        {
            // Cancel by default, so nothing is imported unless the sync dialog returns OK.
            DialogResult SelectOption = DialogResult.Cancel;

            try
            {
                // show progress bar while processing. The program internal form. Not Win32
                m_GU.ShowProgress();    	
 	
                // Initialize class workspace
                // Create blank DED file
                InitNewProject();

                // open equipment DB file
                if (!InitDataFile())
                {
                    // Leaving here still runs the finally block, so the data file and the project
                    // are closed on the abort path too.
                    return false; // abort
                }

                // set Table Names in DB field map
                UpdateFieldMap();

                // Get3PData catches its own exceptions and reports them in a message box, so a
                // parse failure does not stop the sync dialog from opening.
                Get3PData();

                m_GU.HideProgress();

                // Show synchronizing data & data tables selection UI
                SelectOption = ShowDataSync();
                
                // Transfer data to DED file and log data that are missing or in error
                if (SelectOption == DialogResult.OK)
                {
                    // Only an OK from the sync dialog writes anything into the DED file.
                    PerformImport();
                }
            }
            finally
            {
                // Final close whatever source or NORRITIX connections are open
                CloseDataFile();
                CloseProject();
            }

            // Returns true whether or not the user confirmed the import; false means only that the
            // equipment DB could not be read.
            return true;
        } // End StartNewProject

        /// <summary>
        /// Open an existing NORRITIX .DED file
        /// </summary>
        /// <returns>True if succeed</returns>
        public bool OpenProject()
        {
            try
            {
                // open DED file. default: use DED file name
                // add tables in Equipment Database to DataSet
                InitExistingProject();

                // Select Equipment Database File
                DialogResult SelectOption = DialogResult.Cancel;
                NewProject f = new NewProject(m_Details);
                f.Details = m_Details;
                // Returning here still closes the project through the finally block.
                if (f.ShowDialog() != DialogResult.OK)
                    return false;
                m_Details = f.Details;
                // The equipment DB path chosen in the dialog must be stored in m_Details before
                // InitDataFile builds the connection string from it.
                DefaultDB = f.DefDB;

                f.Dispose();
                f = null;

                m_GU.ShowProgress();

                // open equipment DB file
                if (!InitDataFile())
                {
                    return false; // abort
                }

                // set Table Names in DB field map
                UpdateFieldMap();

                Get3PData();

                m_GU.HideProgress();

                // Show synchronizing data & data tables selection UI
                SelectOption = ShowDataSync();

                // Transfer data to DED file and log data that are missing or in error
                if (SelectOption == DialogResult.OK)
                {
                    PerformImport();
                }
            }
            finally
            {
                // dataset must be present before calling SelectOption
                CloseDataFile();
                CloseProject();
            }

            return true;
        } // End OpenProject

        /// <summary>
        /// Initialize Equipment database file
        /// </summary>
        /// <returns>True if equipment DB has been initialized</returns>
        private bool InitDataFile()
        {
            // open equipment DB file
            string sConnection, sDirAndFile;

            // Folder and file name are joined with a single backslash, so DataFilePath should not
            // end in one.
            sDirAndFile = string.Format("{0}\\{1}",
                     m_Details.DataFilePath, m_Details.DataFileName);
            sConnection = string.Format(
                     "Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0}", sDirAndFile);
            m_conEquip = new OleDbConnection(sConnection);
            // Open is not inside the try below, so a missing or locked file throws to the caller,
            // whose finally block still closes the project.
            m_conEquip.Open();

            // set up DataSet (used in XML sync as data table of mapping definitions)
            // ** Note! If upgrading DataSet, it removes all old tables. Need to redefine tables for each upgrade
            OleDbCommand CmdEquip = new OleDbCommand();
            CmdEquip.Connection = m_conEquip;
            CmdEquip.CommandType = CommandType.TableDirect;
            // TableDirect reads the whole Format3Table with no filter, so every row in the table
            // is loaded into memory.
            CmdEquip.CommandText = m_Details.Format3Table;
            OleDbDataAdapter adEquip = new OleDbDataAdapter(CmdEquip);
            m_dtEquip = new DataTable(m_Details.Format3Table);
            try
            {
                adEquip.Fill(m_dtEquip);
            }
            catch (Exception)
            {
                MessageBox.Show("Read from database error. Please make sure your " +
                   "Equipment Database is correct.", string.Format("{0}: DefaultDBIsOK", m_AppName),
                   MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The caller treats false as an abort and skips the field map and the import.
                return false;
            }

            // An empty table is only logged, and true is still returned, so the import goes on
            // with no rows.
            if (m_dtEquip.Rows.Count == 0)
            {
                m_swLog.WriteLine(GetMsg(string.Format(
                   "MSG_BlankEquip;{0},{1}", m_Details.Format3Table, sDirAndFile)));
            }

            // close equipment database
            m_conEquip.Close();

            adEquip.Dispose();
            adEquip = null;

            CmdEquip.Dispose();
            CmdEquip = null;

            return true;
        } // End InitDataFile

        /// <summary>
        /// Close equipment database file
        /// </summary>
        private void CloseDataFile()
        {
            m_conEquip = null;
        } // End CloseDataFile

        /// <summary>
        /// Update Field Maps specfic to Format 3P
        /// </summary>
        private void UpdateFieldMap()
        {
            // Table names must be set before any map rows are written, because both branches below
            // use m_TableNames.
            SetTableNames();

            if (m_IsNewProject)
            {
                // db maps are not defined for the new project yet, so they need to be defined and created
                try
                {
                    // Table and field map rows are inserted first so the default map query run by
                    // SetDefaultFieldMap has rows to update.
                    SetTableAndFieldMapRev1();

                    SetDefaultFieldMap();
                }
                catch (ApplicationException aex)
                { 
                    aex = new ApplicationException("UpdateFieldMap");
                    throw aex; 
                }
            }
        } // End UpdateFieldMap

        /// <summary>
        /// Retrieves 3P data and populate the data table, and log missing data like DeviceID,DeviceType, or PowerReqd fields
        /// </summary>
        private void Get3PData()
        {
            int intDOL;
            string[] NewIDs = null;
            string[] arrCableIDs = null;
            bool blnNewIDNotNull;
            string strUnit, strEqCode;
            double dblLoadHP = 0, dblLoadKW;
            double dblTerVolt = 0;
            double dblkVA = 0;

            try
            {
                // set up the tables where data will be imported in preparation
                CreateTableStructs();

                // initialize and set the indices and values for the common fields
                if (!SetCommonFieldIndices()) return;
 
                // for each row in the dataset, read and add them into the appropriate tables
                // after these steps, the program would have parsed the data
                foreach (DataRow dr in m_dtEquip.Rows)
                {
                    // Reset on every row so NewIDs parsed for an earlier row are never applied to
                    // this one.
                    blnNewIDNotNull = false;

                    // this command is to prevent error. Not related to DataSet (dtPD.NewRow() does it).
                    arrCableIDs = null;

                    // if no power requirement is supplied, not valid
                    if (!HasValidPowerReqd(m_CFs[3].Index, dr))
                        continue;

                    // setting all the common fields
                    SetCommonFieldVals(dr);

                    // get the DeviceID value
                    m_ItemNum = m_GU.stringReader(dr[m_CFs[0].Index]);
                    // A missing column is passed on as -1 to ItemNums.
                    if (m_CFs[2].Index > -1)
                    {
                        intDOL = m_GU.intReader(dr[m_CFs[2].Index]);
                    }
                    else
                    {
                        intDOL = -1;
                    }

                    // parse the device ids into separate devices per ranges defined in the field
                    // if there are no ranges, the one device ID is returned
                    string[] DeviceIDs = ItemNums(m_ItemNum, intDOL);

                    // if the value for devices are equal to "-1", then there is an error
                    // The error has already been logged - skip
                    if (DeviceIDs.Length == 1 && DeviceIDs[0] == "-1")
                        continue;

                    // if there is a new ID field use it if the parsed device count is bigger than 1
                    if (DeviceIDs.Length > 1 && (m_CFs[1].Index != -1))
                    {
                        // Get first device ID
                        string strOldCodeRange = m_GU.stringReader(dr[m_CFs[1].Index]);

                        // Parse it
                        NewIDs = ItemNums(strOldCodeRange, intDOL);

                        // True if parse was successful
                        blnNewIDNotNull = (NewIDs != null);
                    }

                    if (m_CFs[4].Index != -1)
                    {
                        m_CFs[4].Val = GetPriority(m_GU.stringReader(dr[m_CFs[4].Index]));
                    }

                    if (m_CFs[5].Index != -1)
                    {
                        m_CFs[5].Val = GetStatus(m_GU.stringReader(dr[m_CFs[5].Index]));
                    }

                    // Assigned only when the column exists; when it is missing the value stays 0
                    // for every row.
                    if (m_CFs[10].Index != -1)
                        dblLoadHP = m_GU.doubleReader(dr[m_CFs[10].Index]);

                    if (m_CFs[12].Index != -1)
                    {
                        dblLoadKW = m_GU.doubleReader(dr[m_CFs[12].Index]);
                    }
                    else
                    {
                        dblLoadKW = 0;
                    }

                    if (m_CFs[13].Index != -1)
                    {
                        dblkVA = m_GU.doubleReader(dr[m_CFs[13].Index]);
                    }
                    else
                    {
                        dblkVA = 0;
                    }

                    // kW wins over kVA. For example kW 5 and kVA 10 give "KW", kW 0 and kVA 10
                    // give "KVA", and both 0 give "".
                    strUnit = (dblLoadKW > 0 ? "KW" : (dblkVA > 0 ? "KVA" : ""));

                    if (m_CFs[11].Index != -1)
                    {
                        // As with the HP value, this is only assigned when the column exists, so a
                        // missing column means 0 for every row.
                        dblTerVolt = m_GU.doubleReader(dr[m_CFs[11].Index]);
                    }

                    // Reads column m_CFs[7] without a -1 check; SetCommonFieldIndices has already
                    // returned false when that column is missing.
                    strEqCode = m_GU.stringReader(dr[m_CFs[7].Index]);

                    // figured out which NORRITIX element goes to based on the equipment code
                    ElementType EType = GetElementType(strEqCode, strUnit, dblTerVolt);

                    // if no load rating exists, nothing can be figured out (the same as terminal voltgae)
                    // set some fields based on the results
                    if (HasOneLoadRating(dblLoadHP, dblLoadKW, dblkVA) && EType != ElementType.InDeterminate)
                    {
                        // if cable ID Column is appeared in workspace
                        if (m_CFs[20].Index != -1)
                        {
                            // Cable IDs are split to match DeviceIDs, since they are read by the
                            // same position i below.
                            arrCableIDs = GetCableIDs(DeviceIDs, m_GU.stringReader(dr[m_CFs[20].Index]));
                        }

                        // based on the count of the device IDs, set all the device fields
                        // this would populate a separate table entry for each device in the appropriate table
                        for (int i = 0; i < DeviceIDs.Length; i++)
                        {
                            m_ItemNum = DeviceIDs[i];
                            if (arrCableIDs != null)
                            {
                                // Needs arrCableIDs to hold at least as many entries as DeviceIDs.
                                m_CFs[20].Val = arrCableIDs[i];
                            }
                            // Each expanded device writes its own ID into the common field, so
                            // each row added holds a single ID rather than the source range.
                            m_CFs[0].Val = m_ItemNum;
                            // NewIDs is read by the same position, so the new ID range must expand
                            // to at least as many entries as the device range.
                            if (blnNewIDNotNull) m_CFs[1].Val = NewIDs[i];

                            // add the row to the appropriate DataSet table
                            AddEquipData(EType, dr);
                        }
                    }
                } //* each dr
            }
            catch (Exception e)
            { MessageBox.Show(e.Message, "NORRITIX Data Exchange: Get3PData", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        } // End Get3PData
        
        /// <summary>
        /// Create the 3P structures in prepartion for data importing
        /// </summary>
        private void CreateTableStructs()
        {
            foreach (string TableName in m_TableNames)
            {
                // Drops the last three characters of the name for display only; every table name
                // must be at least three characters long, or Substring throws.
                m_GU.ProgressMsg = string.Format("Creating structure for Table: {0}...",
                                                 TableName.Substring(0, TableName.Length - 3));

                // create the DataSet structure and its columns based on the Equipment DB structure
                Add3PTableInDataSet(TableName);
            }
        } // End CreateTableStructs

        /// <summary>
        /// Add a table to a DataSet.  Copy the structure of the Equipment DB
        ///  Equipment DB data is imported into DataSets for easy Sync later on.
        /// </summary>
        /// <param name="TableName">Name of DataTable to be added</param>
        private void Add3PTableInDataSet(string TableName)
        {
            DataTable dt = new DataTable(TableName);
            DataColumn dc;

            // add all the columns from the equipment database
            foreach (DataColumn col in m_dtEquip.Columns)
            {
                dc = new DataColumn();

                // Workaround for Ole Automation bug that would return Interop.ADODB.ADOX.DataTypeEnum for 
                // some field data types we need to return string
                dc.ColumnName = col.ColumnName;
                // The new column takes the source column's name and order, so source column
                // indexes also work as indexes into these tables.
                dc.DataType = col.DataType;
                if (col.DataType == System.Type.GetType("System.String"))
                {
                    // peculiarities in NORRITIX
                    if (dc.MaxLength < 255)
                    {
                        dc.MaxLength = 255;
                    }
                    else
                    {
                        dc.MaxLength = col.MaxLength;
                    }
                    dc.AllowDBNull = true;
                }
                else
                {
                    // convert the data types to strings as needed, regardless of Excel type
                    dc.ColumnName = col.ColumnName;
                    // Non-string source columns become 255-character strings so any value read
                    // from the source can be stored as text.
                    dc.DataType = System.Type.GetType("System.String");
                    dc.MaxLength = 255;
                    dc.AllowDBNull = true;
                } //if strings

                // add it to the table
                dt.Columns.Add(dc);
            } // each column in data table

            // add the update column
            dc = new DataColumn(m_CFs[17].FieldDes, System.Type.GetType("System.Boolean"));

            // The update flag must stay the last column, because AddEquipData writes it into the
            // last slot of the item array.
            dt.Columns.Add(dc);

            // add the table to the dataset
            m_dsPD.Tables.Add(dt);
            // Marks the empty structure as unchanged, so a later sync only sees the rows added
            // after this point.
            m_dsPD.AcceptChanges();
        } // End Add3PTableInDataSet

        /// <summary>
        /// Sets name of associated tables for NORRITIX ded file, internal and real NORRITIX name
        /// </summary>
        private void SetTableNames()
        {
            // Table name used in maptable is Data Collector' internal name
            int intCounter;
            for (intCounter = 0; intCounter < m_NumOfTables; intCounter++)
            {
                m_TableNames[intCounter] = GetMsg(string.Format("Table3P_{0}", intCounter));
                // The default name goes through DevName, while the internal Table3P name is kept
                // as the resource string.
                m_DefaultTableNames[intCounter] = m_GU.DevName(GetMsg(string.Format("DefTable_{0}", intCounter)));
            }

            // check to see if 3P has the NewItemID field 
            DataColumn f = GetField(CFNs.NewID);
            m_Details.NewItemColExists = (f == null ? false : true);

        } // End SetTableNames

        /// <summary>
        /// Create new tables in map database
        /// 
        /// *** Note: Adding tables to the map tables is obsoleted due to rev2 design change,
        ///     Keep it here for reference.
        /// 
        /// </summary>
        private void SetTableAndFieldMap()
        {
            for (int intCounter = 0; intCounter < m_NumOfTables; intCounter++)
            {
                Add3PTableInfo(m_TableNames[intCounter], m_DefaultTableNames[intCounter]);
                foreach (DataColumn dc in m_dtEquip.Columns)
                {
                    Add3PInfo(m_TableNames[intCounter], dc.ColumnName);
                }
            }
        } // End SetTableAndFieldMap

        /// <summary>
        // Create new tables in map database
        /// 
        /// *** Note: rev2 uses the same table, adding a note to indicate user addition. 
        ///           Data collector doesn't allow user to overwrite maps table but allow
        ///           user to add maps.  Therefore, the maps tables will have NORRITIX default
        ///           plus user possibly added these could be overwritten or updated each
        ///           release.
        /// </summary>
        private void SetTableAndFieldMapRev1()
        {
            try
            {
                // The connection is closed in the finally block even when an insert fails.
                m_conPD.Open();

                // Now use the table object in mapping file
                DataRow drPD;
                DataTable dtTableMap = m_dsPD.Tables[m_sTableMap];

                OleDbDataAdapter dbProactiveAD = new OleDbDataAdapter(string.Format("SELECT * FROM {0}", m_sTableMap), m_conPD);

                // We must have the InsertCommand or error
                OleDbCommandBuilder dbProactiveCB = new OleDbCommandBuilder(dbProactiveAD);
                // The command builder produces the INSERT from the SELECT schema, and Update needs
                // it to write the new rows.
                dbProactiveAD.InsertCommand = dbProactiveCB.GetInsertCommand();

                DataTable dtFieldMap = m_dsPD.Tables[m_sFieldMap];

                OleDbDataAdapter dbFieldMapAD = new OleDbDataAdapter(string.Format(
                      "SELECT * FROM {0}", m_sFieldMap), m_conPD);

                // We must have the InsertCommand or error
                OleDbCommandBuilder dbFieldMapCB = new OleDbCommandBuilder(dbFieldMapAD);
                dbFieldMapAD.InsertCommand = dbFieldMapCB.GetInsertCommand();
 
                string sField3P;

                for (int intCounter = 0; intCounter < m_NumOfTables; intCounter++)
                {
                    drPD = dtTableMap.NewRow();
                    drPD.BeginEdit();

                    drPD["Table3P"] = m_TableNames[intCounter];
                    drPD["NORRITIXTable"] = m_DefaultTableNames[intCounter];

                    drPD.EndEdit();

                    // One table map row is added for each of the m_NumOfTables internal tables.
                    dtTableMap.Rows.Add(drPD);

                    // Writes the row immediately. AcceptChanges then marks it unchanged, so the
                    // next Update does not insert it again.
                    dbProactiveAD.Update(m_dsPD, m_sTableMap);

                    m_dsPD.AcceptChanges();

                    // add the field maps
                    foreach (DataColumn dc in m_dtEquip.Columns)
                    {
                        sField3P = dc.ColumnName;
                        // add the 3P field info
                        drPD = dtFieldMap.NewRow();
                        drPD.BeginEdit();

                        drPD["WSorTable3P"] = m_TableNames[intCounter];
                        // Dots are removed, so a source column named "A.B" is mapped as "AB".
                        drPD["Field3P"] = sField3P.Replace(".", "");  // remove FieldName functions dots in real field name

                        drPD.EndEdit();

                        dtFieldMap.Rows.Add(drPD);

                        // This updates once for each column of each table. For example 12 tables
                        // and 30 columns give 360 separate inserts.
                        dbFieldMapAD.Update(m_dsPD, m_sFieldMap);
                        m_dsPD.AcceptChanges();
                    } // next row
                }

                dbProactiveAD.Dispose();
                dbProactiveAD = null;
                dbFieldMapAD.Dispose();
                dbFieldMapAD = null;
            }
            catch (OleDbException ODEx)
            {
                MessageBox.Show(ODEx.Message, string.Format("{0}: SetTableAndFieldMapRev1", m_AppName),
                   MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, string.Format("{0}: SetTableAndFieldMapRev1", m_AppName),
                   MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                m_conPD.Close();
            }
       
        } // End SetTableAndFieldMapRev1
        
        /// <summary>
        /// Load defaults, if fields were not found/stored in the field map file
        /// This occurs when a new project with a new XML file is selected.
        /// These default templates only get applied one time and they should
        /// not be copied, changed, or renamed.
        /// </summary>
        private void SetDefaultFieldMap()
        {
            // parse defaults from a default template.  This is loaded only one time and never replaced
            string sParseFile = GetMsg("Format3DefMap");

            string sQuery = GetMsg(string.Format("QRY_Update_FieldMap;{0},{1}",
                                    m_sFieldMap, sParseFile));
            // The default template is applied in the database by a query, so the in-memory copy of
            // the map table is stale after this point.
            ExecuteQuery(sQuery);

            m_conPD.Open();

            // ** Note! If upgrading DataSet, it removes all old tables. Need to redefine tables for each upgrade
            OleDbCommand CmdFieldMap = new OleDbCommand();
            CmdFieldMap.CommandType = CommandType.TableDirect;
            CmdFieldMap.Connection = m_conPD;
            CmdFieldMap.CommandText = m_sFieldMap;

            // since table was updated above, remove the table from dataset and reload the table
            m_dsPD.Tables.Remove(m_sFieldMap);
            OleDbDataAdapter adFieldMap = new OleDbDataAdapter(CmdFieldMap);
            // The map table is reloaded under the same name, so later lookups in m_dsPD see the
            // updated rows.
            adFieldMap.Fill(m_dsPD, m_sFieldMap);

            CmdFieldMap.Dispose();
            adFieldMap.Dispose();
            m_conPD.Close();
        } // End SetDefaultFieldMap

        private DataColumn GetField(CFNs ComField)
        {
            // Returns DataColumn value from Specified column name
            // Returns nothing if column name isn't found
            int ind = m_CFs[(int)ComField].Index;
            // A -1 index means the common field was not found in the equipment table.
            if (ind > -1)
            {
                return m_dtEquip.Columns[ind];
            }
            else
            {
                return null;
            }
        } // End GetField

        /// <summary>
        /// Initializes the index and values for the common fields
        /// </summary>
        /// <returns>true, if the mandatory common fields are present</returns>
        private bool SetCommonFieldIndices()
        {
            string strSqlUpdateMaps;

            // locate the index of the common fields.
            for (int i = 0; i < m_NumOfComFields; i++)
            {
                // Each common field gets its source column index, or -1 when no column has that
                // exact name.
                m_CFs[i].Index = m_dtEquip.Columns.IndexOf(m_CFs[i].ExactName);
            }

            // device ID and device type must be present.
            // -1 indicates the field has not been found.
            if (m_CFs[0].Index == -1)
            {
                m_swLog.WriteLine(GetMsg(string.Format(
                   "MSG_MissingUniqueID;{0}", m_CFs[0].ExactName)));
                // Without a device ID column no rows are parsed at all, and only the log records
                // why.
                return false;
            }

            if (m_CFs[7].Index == -1)
            {
                m_swLog.WriteLine(GetMsg(
                   string.Format("MSG_MissingEquipCode;{0}", m_CFs[7].ExactName)));
                // An equipment code column is required because it decides which table each row
                // goes to.
                return false;
            }

            // if some common fields were not found, delete the db field map for them
            // if no priority code, do not update any such maps as it will be imported as NORMAL 
            // if no status code, do not update any such maps as it will be imported as IN-EXISTENCE
            foreach (string TableName in m_TableNames)
            {
                // Map rows are removed for each internal table, so an optional column that is
                // missing is not mapped in any of them.
                if (m_CFs[4].Index == -1)
                {
                    // -1 indicates the difference field has not been found, so no need to have difference field map
                    strSqlUpdateMaps = GetMsg(string.Format("QRY_Update_Missing_Field;{0},{1},Data Type",
                                       m_sFieldMap, TableName));
                    ExecuteQuery(strSqlUpdateMaps);
                }

                if (m_CFs[6].Index == -1)
                {
                    // -1 indicates the running power has not been found, so no need to have running power field map
                    strSqlUpdateMaps = GetMsg(string.Format("QRY_Update_Missing_Field;{0},{1},RPM",
                                       m_sFieldMap, TableName));
                    ExecuteQuery(strSqlUpdateMaps);
                }

                if (m_CFs[5].Index == -1)
                {
                    // -1 indicates the status code has not been found, so no need to have status field map
                    strSqlUpdateMaps = GetMsg(string.Format("QRY_Update_Missing_Field;{0},{1},Status",
                                       m_sFieldMap, TableName));
                    ExecuteQuery(strSqlUpdateMaps);
                }

                if (m_CFs[19].Index == -1)
                {
                    // -1 indicates the one line has not been found, so no need to have one line field map
                    strSqlUpdateMaps = GetMsg(string.Format("QRY_Update_Missing_Field;{0},{1},Drawing / Diagram - Reference",
                                       m_sFieldMap, TableName));
                    ExecuteQuery(strSqlUpdateMaps);
                }
            }

            // check to see if 3P has the NewItemID field 
            m_Details.NewItemColExists = (m_CFs[1].Index == -1 ? false : true);

            // update the dataset with the modified maps
            m_conPD.Open();
            OleDbCommand CmdFieldMap = new OleDbCommand();
            CmdFieldMap.CommandType = CommandType.TableDirect;
            CmdFieldMap.Connection = m_conPD;
            CmdFieldMap.CommandText = m_sFieldMap;

            // since table was updated, remove the table from dataset and reload the table
            m_dsPD.Tables.Remove(m_sFieldMap);
            OleDbDataAdapter adFieldMap = new OleDbDataAdapter(CmdFieldMap);
            // As in SetDefaultFieldMap, the map table is reloaded so the dataset matches the
            // changes made by the queries above.
            adFieldMap.Fill(m_dsPD, m_sFieldMap);

            CmdFieldMap.Dispose();
            adFieldMap.Dispose();

            m_conPD.Close();

            return true;
        } // End SetCommonFieldIndices

        /// <summary>
        /// Sequentially access each common field indices and set value
        /// </summary>
        /// <param name="dr">DataRow</param>
        private void SetCommonFieldVals(DataRow dr)
        {
            // based on the indices identified, extract the values
            for (int i = 0; i < m_NumOfComFields; i++)
            {
                // Fields with no column keep whatever value they already had; only found columns
                // are refreshed for each row.
                if ((m_CFs[i].Index != -1))
                    m_CFs[i].Val = (string)(m_GU.stringReader(dr.ItemArray.GetValue(m_CFs[i].Index)));
            }
        } // End SetCommonFieldVals

        /// <summary>
        /// Determines whether or not the row has a valid Power Required value
        /// </summary>
        /// <param name="indPR">column index of the Power Required field</param>
        /// <param name="dr">Data Row</param>
        /// <returns>true if a valid value was found in the Power Required field
        private bool HasValidPowerReqd(int indPR, DataRow dr)
        {
            // ignore if no power required is specified
            if (indPR != -1)
            {
                // only add this DataRow record if 'Y' is specified
                string strTemp = (m_GU.stringReader(dr.ItemArray.GetValue(indPR))).Trim().ToUpper();
                // A blank cell rejects the row; any value starting with Y, such as "Yes", accepts
                // it.
                if (strTemp.Length == 0)
                {
                    return false;
                }
                else if (strTemp.Substring(0, 1).ToUpper() != "Y")
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                // With no power-required column every row is rejected, so nothing is imported.
                return false;
            }
        } // End HasValidPowerReqd

        /// <summary>
        /// Determine element type based on equipment code, unit type, and terminal voltage
        /// </summary>
        /// <param name="EQCode">Data Collector equipment code</param>
        /// <param name="UnitVal">Unit of measure</param>
        /// <param name="TerKV">Terminal voltage</param>
        /// <returns>Member of Element Type</returns>
        private ElementType GetElementType(string EQCode, string UnitVal, double TerkV)
        {
            string UCaseEQ, sElement, sElements, sElemThree;
            string[] Buses, MotorsInd, MotorsIndNeg, MotorsSyn, MotorsVFD;
            string[] Generators, Loads, Transformers, Reactors;

            // Convert the Equipment Code beginning three letters to uppercase
            UCaseEQ = EQCode = EQCode.Trim().ToUpper();
            // The length checks keep codes shorter than 1, 2 or 3 characters from throwing in
            // Substring; they yield "" instead, which matches no list.
            sElement = (EQCode.Length >= 1 ? EQCode.Substring(0, 1) : "");
            sElements = (EQCode.Length >= 2 ? EQCode.Substring(0, 2) : "");
            sElemThree = (EQCode.Length >= 3 ? EQCode.Substring(0, 3) : "");

            // List of possible EQUIP_CODE field values
            // NORRITIX element types:  Bus, Ind Motor, Syn Motor, Gen, Load, Transformer, Capacitor, Reactor
            Buses = new[] { "EC", "EK", "ES" };

            MotorsInd = new[] { "MUMI", "MUMR" };

            MotorsIndNeg = new[] { "MUMS" };

            MotorsSyn = new[] { "MUV0", "MUVE", "EVV1", "EVV2" };

            MotorsVFD = new[] { "MG" };

            Generators = new[] { "EQ", "EU", "EV", "EA", "ED", "EE", "EF", "EH", "EM", "EP" };

            Loads = new[] { "ET"};

            Transformers = new[] { "EYU" };

            Reactors = new[] { "EYR" };

            // Mapping the EQUIP_CODE field value with NORRITIX element types 
            if (Array.IndexOf(Buses, sElements) != -1)
            {
                // Order matters. Full-code lists are checked before the two-letter prefix lists,
                // so "EVV1" is matched in MotorsSyn before its "EV" prefix can match Generators.
                return ElementType.Bus;
            }
            else if (Array.IndexOf(MotorsInd, UCaseEQ) != -1)
            {
                return ElementType.IndMotor;
            }
            else if (Array.IndexOf(MotorsIndNeg, UCaseEQ) != -1)
            {
                return ElementType.SynMotor;
            }
            else if (Array.IndexOf(MotorsSyn, UCaseEQ) != -1)
            {
                return ElementType.VFD;
            }
            else if (Array.IndexOf(MotorsVFD, sElements) != -1)
            {
                return ElementType.Generator;
            }
            else if (Array.IndexOf(Generators, sElements) != -1)
            {
                return ElementType.NonMotorLoad;
            }
            else if (Array.IndexOf(Loads, sElements) != -1)
            {
                // A positive terminal voltage selects the three-winding type; zero or a missing
                // column selects the two-winding type.
                if (TerkV > 0)
                {
                    return ElementType.XFMR3W;
                }
                else
                {
                    return ElementType.XFMR2W;
                }
            }

            else if (Array.IndexOf(Transformers, sElemThree) != -1)
            {
                return ElementType.Capacitor;
            }

            else if (Array.IndexOf(Reactors, sElemThree) != -1)
            {
                return ElementType.Reactor;
            }

            else if (sElement == "M")
            {
                // UnitVal comes from the kW/kVA choice in Get3PData, so an M code with neither
                // rating is logged and returned as indeterminate.
                if (UnitVal.ToUpper() == "KW")
                {
                    return ElementType.Heater;
                }
                else if (UnitVal.ToUpper() == "KVA")
                {
                    return ElementType.NonMotorLoad;
                }
                else
                {
                    // ElementType not found
                    m_swLog.WriteLine(GetMsg(string.Format("MSG_InvalidEquipCode;{0}|,{1}", EQCode, m_ItemNum)));
                    return ElementType.InDeterminate;
                }
            }

            // ElementType not found
            m_swLog.WriteLine(GetMsg(string.Format("MSG_InvalidEquipCode;{0},{1}", EQCode, m_ItemNum)));
            // Any code not matched above is logged with the current item number and gives
            // InDeterminate, which makes Get3PData skip the row.
            return ElementType.InDeterminate;
        } // End GetElementType

        /// <summary>
        /// Add the row to the appropriate 3P-Orig_XX table in the DataSet
        /// </summary>
        /// <param name="EType">ElementType</param>
        /// <param name="dr">DataRow</param>
        private void AddEquipData(ElementType EType, DataRow dr)
        {
            // Re-dimension the data array to accommodate the additional common fields added
            object[] ItemArray = new object[dr.ItemArray.Length + 1];

            // Copy the current data array to the new array before it's added to the table
            System.Array.Copy(dr.ItemArray, ItemArray, dr.ItemArray.Length);

            // Find the relevant DataSet table and add the Equipment DB data to the appropriate table
            DataTable dt = m_dsPD.Tables[m_TableNames[(int)EType]];

            // Replace values on the re-dimensioned array with the appropriate Common Field values
            for (int i = 0; i < m_NumOfComFields; i++)
            {
                // Common field indexes are source column indexes, which work here because the
                // target tables copy the source columns in the same order.
                if (m_CFs[i].Index != -1)
                    ItemArray[m_CFs[i].Index] = m_CFs[i].Val;
            }

            // add the Update field
            ItemArray[ItemArray.Length - 1] = bool.FalseString;

            // Finally create the new row
            DataRow drPD = dt.NewRow();
            // The array is one longer than the source row to fill the update column added last.
            // The enum value of EType selects the table, so the ElementType order must match the
            // order of m_TableNames.
            drPD.ItemArray = ItemArray;

            // And add it to the dataset
            dt.Rows.Add(drPD);
            // Rows are marked unchanged at once, like the table structure, so they count as loaded
            // data rather than pending changes.
            dt.AcceptChanges();
        } // End AddEquipData
    } // End Format3Processor Class
}//namespace
