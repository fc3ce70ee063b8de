/*
 * Loads third-party equipment data from an XML document into DataSet tables, turns each row into
 * mapped target fields, and compares the result with elements in a second XML document to build an
 * action list of adds, modifications, renames and deletions. Get3PData builds the tables, with one
 * string column per attribute, and fills the common-field values in m_CFs. ListModifications later
 * reads those tables through the field map in m_dsPD, so it must run after them. m_ExistingTables
 * is shared state: CreateTableStructs prunes it, and every later loop walks it. The ItemTag-to-ID
 * map built during loading is handed to ETConnect and ETConResolver once every table has been
 * read.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml;
using System.Data.OleDb;
using System.Xml.XPath;
using TELTERIX;
using TormeLia;
using System.Windows.Forms;
using Backup = IxveFen.FilterUtility;
using System.IO;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;

namespace SyreRex
{
    public partial class DataEx
    {
        #region Get3PData...Reads Data from XML file....
        /// <summary>
        /// Walks every listed table, reads each matching XML node into a new row, and records a map
        /// from the m_CFs[1] value (made unique when it is an ItemTag) to the m_CFs[0] value. The
        /// duplicate counter tmp lives across all tables, so suffix numbers keep rising through the
        /// whole run instead of restarting per table.
        /// </summary>
        private void Get3PData()
        {
            // A fresh map on each call means duplicate detection and the published map cover only
            // this run's nodes.
            m_htNewGUIDSPELByID = new Hashtable();

            m_GU.ProgressMsg = "Reading data from the XML File...";

            //1) Make a list of the existing Tables from 3P 
            SetExistingTables();

            //2) Initialize log node for each existing Table
            m_XmlLog.InitType3PNodes(m_ExistingTables);

            m_XmlLog.Init3PTypeMsgNodes(m_3PMsgs);

            //3) Create the Tables structures in the dataset and get the data
            //   Remove tables not existing in the dataset from the list   
            CreateTableStructs();
            XmlNodeList nodelist;
            Int32 tmp = 0;  //counter for duplicate ItemTag values
            Int32 Index;
            foreach (string TableName in m_ExistingTables)
            {
                // m_TableNames and m_NodePatterns are parallel arrays, so the table's position in
                // one picks its XPath pattern in the other.
                Index = Array.IndexOf(m_TableNames, TableName);

                nodelist = null;
                nodelist = m_SPDoc.SelectNodes(m_NodePatterns[Index]);

                // Sets the current table on the log, so entries written while reading these nodes
                // are filed under it.
                m_XmlLog.Type3P_ID = TableName;

                //4) Set field indices in dataset for common fields: ID & Value    
                if (SetCommonFieldIndices(TableName))
                {
                    // Reached only when the table has the m_CFs[0] column; otherwise
                    // SetCommonFieldIndices has logged the problem and the whole table is skipped.
                    foreach (XmlNode node in nodelist)
                    {
                        SetCommonFieldVals(node, ref tmp);
                        // m_CFs[0] is read again straight from the node after SetCommonFieldVals,
                        // so it holds the raw attribute value and never a suffixed one.
                        m_ItemNum = AttribVal(m_CFs[0].ExactName, node);
                        m_CFs[0].Val = m_ItemNum;

                        //5)  Add Data
                        AddEquipData(TableName, node);

                        // Hashtable.Add throws on a key that is already present, and the empty
                        // catch swallows it. The first mapping for a key is kept and loading goes
                        // on with the next node.
                        try
                        {
                            m_htNewGUIDSPELByID.Add(m_CFs[1].Val, m_ItemNum);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }

            // Published only after every table is read, so both consumers see the complete map.
            ETConnect.NewGUIDSPELByID = m_htNewGUIDSPELByID;
            ETConResolver.NewGUIDSPELByID = m_htNewGUIDSPELByID;
        }

        /// <summary>
        /// Creates one DataTable per listed table whose node pattern matches at least one node,
        /// using the first match as the schema template. Tables with no match are removed from
        /// m_ExistingTables, so no later loop visits them. Removal happens in a second loop because
        /// changing an ArrayList inside its own foreach throws InvalidOperationException.
        /// </summary>
        private void CreateTableStructs()
        {
            m_GU.ProgressMsg = "Creating Table Structures...";
            XmlNode node;
            Int32 Index;
            var tmpArrList = new ArrayList();
            foreach (string TableName in m_ExistingTables)
            {
                Index = Array.IndexOf(m_TableNames, TableName);
                node = null;
                node = m_SPDoc.SelectSingleNode(m_NodePatterns[Index]);
                if (node != null)
                {
                    Add3PTableInDataSet(node, TableName);
                }
                else
                {
                    tmpArrList.Add(TableName);
                }
            }
            tmpArrList.TrimToSize();

            foreach (string TableName in tmpArrList)
            {

                m_ExistingTables.Remove(TableName);
            }
            m_ExistingTables.TrimToSize();
        }

        /// <summary>
        /// Builds the columns from the attributes of the node and of all its descendants ("@* |
        /// .//@*"), typed as nullable strings. A name met twice is added once, for example &lt;M
        /// ID="1"&gt;&lt;R ID="2" HP="5"/&gt;&lt;/M&gt; gives columns ID and HP. Attributes found
        /// only on later nodes get no column. DataSet.Tables.Add throws if a table of that name is
        /// already in m_dsPD.
        /// </summary>
        private void Add3PTableInDataSet(XmlNode node, String TableName)
        {
            XmlNodeList AttribsForTable;
            //Replaced for attribute with name TableName with groups
            DataTable src = new DataTable(TableName);
            AttribsForTable = node.SelectNodes("@* | .//@*");

            DataColumn column;
            foreach (XmlNode a in AttribsForTable)
            {
                column = new DataColumn();
                column.ColumnName = a.Name;
                column.AllowDBNull = true;
                column.DataType = System.Type.GetType("System.String");
                if (!src.Columns.Contains(column.ColumnName))
                {
                    src.Columns.Add(column);
                }
            }
            m_dsPD.Tables.Add(src);
        }

        /// <summary>
        /// Runs the clear query from GetMsg for each of the first m_NumOfTables names in
        /// m_TableNames.
        /// </summary>
        private void ClearExistingData()
        {
            String sql;
            for (Int32 i = 0; i < m_NumOfTables; i++)
            {
                sql = GetMsg("QRY_ClearData;" + m_TableNames[i]);
                ExecuteQuery(sql);
            }
        }

        /// <summary>
        /// Looks up the column index of each common field in the loaded table. Columns.IndexOf
        /// gives -1 when the name is absent.
        /// </summary>
        private bool SetCommonFieldIndices(String TableName)
        {
            String sql;

            for (Int32 ind = 0; ind < m_NumOfComFields; ind++)
            {
                m_CFs[ind].Index = m_dsPD.Tables[TableName].Columns.IndexOf(m_CFs[ind].ExactName);
            }
            // Without the m_CFs[0] column no row could be identified, so the table is logged and
            // rejected.
            if (m_CFs[0].Index == -1)
            {
                m_XmlLog.AddItemNode(m_RootMsgs[3].Name, TableName, "UniqueID", m_CFs[0].ExactName);
                return false;
            }
            // A missing m_CFs[1] column does not reject the table. Instead the field-map update
            // query is run with this table name and "ID".
            if (m_CFs[1].Index == -1)
            {
                sql = GetMsg("QRY_Update_Missing_Field;" + m_sFieldMap + "," + TableName + ",ID"); //Make sure "ID" strings does not need translations
                ExecuteQuery(sql);
            }
            // Reloads the field map on every accepted table, so the mapping queries run later see
            // any change the update query made.
            UpdateTableInDataSet(m_sFieldMap);
            return true;
        }
        /// <summary>
        /// Copies each common field present in the table from the node into m_CFs. A field whose
        /// column is absent keeps the Val left from an earlier node. An ItemTag already used as a
        /// key in m_htNewGUIDSPELByID gets a numeric suffix from the shared counter, which is
        /// raised until the result is unused.
        /// </summary>
        private void SetCommonFieldVals(XmlNode node, ref Int32 duplicateCount)
        {
            for (Int32 ind = 0; ind < m_NumOfComFields; ind++)
            {
                if (m_CFs[ind].Index != -1)
                {

                    m_CFs[ind].Val = AttribVal(m_CFs[ind].ExactName, node);

                    string val = m_CFs[ind].Val;

                    // Example: with the counter at 0, a second "P-1" becomes "P-1_1". A third
                    // "P-1" raises the counter to 2 and becomes "P-1_2". A later duplicate "Q"
                    // becomes "Q_3", because the counter is shared.
                    if (m_CFs[ind].ExactName == "ItemTag" && m_htNewGUIDSPELByID.ContainsKey(val))
                    {
                        duplicateCount++;
                        string newGuid = string.Empty;
                        while (true)
                        {
                            newGuid = string.Format("{0}_{1}", m_CFs[ind].Val, duplicateCount);
                            if (m_htNewGUIDSPELByID.ContainsKey(newGuid) == false)
                            {
                                break;
                            }
                            else
                            {
                                duplicateCount++;
                            }
                        }
                        m_CFs[ind].Val = newGuid;
                    }
                }
            }
        }

        /// <summary>
        /// Finds the named attribute on the node or on any descendant; the node's own attribute
        /// comes first in document order. A missing attribute is logged and gives "". X coordinates
        /// are scaled and floored at 1. Y coordinates are flipped against m_YMax and floored at 5.
        /// Every other attribute is returned unchanged.
        /// </summary>
        protected String AttribVal(String AttribName, XmlNode node)
        {
            XmlAttribute attrib = null;
            Single val;
            String sPtrnParse = "@" + AttribName + "| .//@" + AttribName;
            attrib = (XmlAttribute)node.SelectSingleNode(sPtrnParse);
            if (attrib == null)
            {
                m_XmlLog.AddItemNode(m_3PMsgs[0].Name, node.Name, AttribName, "");
                return "";
            }
            else
                if (AttribName == "X1" || AttribName == "X2")
                {
                    val = m_GU.CXmlSingle(attrib.Value);
                    val *= m_ScaleFactor;
                    // Example: X1 of 0.3 with a scale of 2 gives 0.6, which is raised to 1.
                    if (val < 1)
                    {
                        val = 1;
                    }
                    return m_GU.CXmlString(val);
                }
                else if (AttribName == "Y1" || AttribName == "Y2")
                {
                    val = m_GU.CXmlSingle(attrib.Value);
                    // Example: with m_YMax 1000 and a scale of 2, Y1 of 100 gives 800, while Y1 of
                    // 600 gives -200 and is raised to 5.
                    val = m_YMax - (val * m_ScaleFactor);
                    if (val < 5)
                    {
                        val = 5;
                    }
                    return m_GU.CXmlString(val);
                }
                else
                {
                    return attrib.Value;
                }

        }

        /// <summary>
        /// Fills one new row with the AttribVal result for each column, in column order, so a
        /// column whose attribute is absent gets "" and a log entry. An ItemTag that equals a
        /// reserved default ID only adds a warning to the log; the value is stored unchanged either
        /// way.
        /// </summary>
        private void AddEquipData(String TableName, XmlNode node)
        {
            DataTable dst = m_dsPD.Tables[TableName];
            DataRow row = dst.NewRow();
            Int32 NumOfColumns = dst.Columns.Count;
            object[] DataRecord = new object[NumOfColumns];

            for (Int32 i = 0; i < NumOfColumns; i++)
            {
                if (dst.Columns[i].ColumnName == "ItemTag")
                {
                    string typeNameIfConflict;
                    string val;
                    val = AttribVal(dst.Columns[i].ColumnName, node);
                    if (this.EqualsDefaultETAPID(val, out typeNameIfConflict))
                    {
                        string msg2 = string.Format("The element ID {0} conflicts with the ETAP default ID of equipment type {1}", val, typeNameIfConflict);
                        string msg3 = string.Format("Please rename this ID. ETAP will rename this element.");

                        this.m_XmlLog.AddItemNode(this.m_3PMsgs[26].Name, "ElementIDNameConflict", msg2, msg3);
                        DataRecord[i] = val;
                    }
                    else
                    {
                        DataRecord[i] = val;
                    }
                    
                }
                else
                { 
                    DataRecord[i] = AttribVal(dst.Columns[i].ColumnName, node);
                }
            }
            row.ItemArray = DataRecord;
            dst.Rows.Add(row);
        }

        /// <summary>
        /// Fills m_dsPD from the OleDb connection, reading each remaining table whole by name
        /// (TableDirect). An OleDbException is shown in a message box and not rethrown, so tables
        /// filled before the failure stay loaded.
        /// </summary>
        protected void Update3PTablesInDataSet()
        {
            try
            {
                OleDbCommand selectCommand = null;
                OleDbDataAdapter adapterPD = null;

                foreach (string sTable in m_ExistingTables)
                {
                    selectCommand = new OleDbCommand();
                    selectCommand.Connection = m_conPD;
                    selectCommand.CommandType = CommandType.TableDirect;
                    selectCommand.CommandText = sTable;

                    adapterPD = new OleDbDataAdapter(selectCommand);
                    adapterPD.Fill(m_dsPD, sTable);

                }
                if (adapterPD != null)
                    adapterPD.Dispose();
                if (selectCommand != null)
                    selectCommand.Dispose();
            }
            catch (OleDbException ex) { MessageBox.Show(ex.Message); }
        }
        #endregion

        /// <summary>
        /// Shows either the mapping-only view or the full dialog. Accepted defaults are copied into
        /// m_Details and written to the project-details table. After the dialog is disposed, both
        /// map tables are always reloaded. A result other than OK aborts with
        /// ApplicationException("ProcessAborted"), except in mapping-only mode, where the result is
        /// returned as is.
        /// </summary>
        protected DialogResult ShowDataSync()
        {
            DialogResult res;
            String sTitle = GetMsg("FieldNames");

            OneWayDataSync defDialog = new OneWayDataSync(m_Details, sTitle);
            if (ShowMappingUIOnly)
            {
                res = defDialog.ShowMappingUI(m_GU);
            }
            else
            {
                res = defDialog.ShowDialog();
            }
            if (defDialog.SetDefaults == DialogResult.OK)
            {
                m_Details = defDialog.ProjectDetails;
                WriteProjectDetailsToDataTable();
            }
            if (defDialog.MappingChanged)
            {
                try
                {
                    // A changed mapping raises the version by one and formats it with one decimal,
                    // so "2.0" becomes "3.0". A parse or write failure is swallowed and the
                    // version stays as it was.
                    Single iVer = m_GU.CXmlSingle(m_Details.VersionNum);
                    iVer = iVer + 1;
                    m_Details.VersionNum = iVer.ToString("0.0");
                    SetPDAttribVal("VersionNum", m_Details.VersionNum);
                }
                catch
                { }
            }
            defDialog.Dispose();
            UpdateTableInDataSet(m_sFieldMap);
            UpdateTableInDataSet(m_sTableMap);

            if (res != DialogResult.OK && !ShowMappingUIOnly)
            {
                throw new ApplicationException("ProcessAborted");
            }
            else
            {
               return res;
            }
           
        }

        /// <summary>
        /// Writes the six global settings in turn. An OleDbException is shown and stops the
        /// remaining writes.
        /// </summary>
        private void WriteProjectDetailsToDataTable()
        {
            try
            {
                SetPDAttribVal("GlobalAdd", m_Details.GlobalAdd);
                SetPDAttribVal("GlobalModify", m_Details.GlobalModify);
                SetPDAttribVal("GlobalRename", m_Details.GlobalRename);
                SetPDAttribVal("GlobalDelete", m_Details.GlobalDelete);
                SetPDAttribVal("AutoCreateOLD", m_Details.AutoCreateOLD);
                SetPDAttribVal("RelayShift", m_Details.RelayShift);
            }
            catch (OleDbException ex) { MessageBox.Show(ex.Message); }

        }

        /// <summary>
        /// Runs the import: it sets up log nodes (with the three extra types DUMMY_BUS, the
        /// transformer tag and CT_FOR_RELAY), reads the existing elements, builds the modification
        /// list, then resolves connections. Progress is hidden while the action list is shown. Only
        /// an OK result generates the XML and filter; any other result throws ProcessAborted.
        /// </summary>
        protected void PerformImport()
        {
            m_GU.ShowProgress();

            //Equipment Class Specifics
            SetExistingTables();
            m_XmlLog.InitType3PNodes(m_ExistingTables);
            m_XmlLog.Add3PTypeNode("DUMMY_BUS");
            m_XmlLog.Add3PTypeNode(m_GU.DevXMLTag(E_Num.norritixCXFORM));
            m_XmlLog.Add3PTypeNode("CT_FOR_RELAY");

            m_XmlLog.Init3PTypeMsgNodes(m_3PMsgs);
            m_htOtiGuidAndMod = new Hashtable();
            
            // Must come before ListModifications, which reads htETAPExistingElementsIDGuid and
            // htNewNameByIDs to detect renamed IDs.
            GetAllElementsInETAP();

            //To populate m_conres.Blocks
            ListModifications();

            HandleConnections();
            
            m_GU.HideProgress();
            if (ShowActionList() == DialogResult.OK)
            {
                m_GU.ShowProgress();
                GenerateXML();
                GenerateFilterFromMap();
                m_GU.HideProgress();
            }
            else
            {
                throw new ApplicationException("ProcessAborted");
            }
        }

        /// <summary>
        /// Replaces the first "Poles" entry with "RPM" and leaves x at its position when x starts
        /// at 0; if none is found, x ends at Count. The break is required, because setting an
        /// ArrayList element changes its version and the next enumeration step would throw. The
        /// caller puts "Poles" back at x after mapping, so the shared list is unchanged for the
        /// next row.
        /// </summary>
        private bool ReplacePolesRPM(ref ArrayList ETAPFields, ref Int32 x)
        {
            bool bIsPolesfound = false;
            foreach (var field in ETAPFields)
            {
                if (field.ToString() == "Poles")
                {
                    ETAPFields[x] = "RPM";
                    bIsPolesfound = true;
                    break;
                }
                x = x + 1;
            }

            return bIsPolesfound;
        }

        /// <summary>
        /// Indexes the elements already present in m_XmlDocFromPS: each ID maps to its GUID_SPEL,
        /// or to OtiGUID when GUID_SPEL is absent. Elements with an Orientation attribute record it
        /// as an integer. For a repeated ID, the first node in document order wins in both maps.
        /// </summary>
        public void GetAllElementsInETAP()
        {
            htETAPExistingElementsIDGuid = new Hashtable();
            ElementIDWithOrientation = new Dictionary<string, int>();
            htNewNameByIDs = new Hashtable();
            reNameCount = 0;

            // Takes direct children of LAYOUT, plus children of CXNETWORK and CXMOTOR under it.
            // The XPath union returns each node once, in document order.
            string query1 = "//PDE//LAYOUT/* | //PDE//LAYOUT//CXNETWORK/* | //PDE//LAYOUT//CXMOTOR/*";
            XmlNodeList nodes = m_XmlDocFromPS.SelectNodes(query1); //For selecting match against any column, in Range and Cable Buses we can have same IDs.

            foreach (var node in nodes)
            {
                string sId = ((XmlNode)node).Attributes["ID"].Value;
                string sGuid = "";
                if (((XmlNode)node).Attributes["GUID_SPEL"] != null)
                {
                    sGuid = ((XmlNode)node).Attributes["GUID_SPEL"].Value;
                }
                else
                {
                    sGuid = ((XmlNode)node).Attributes["OtiGUID"].Value;
                }
                try
                {
                    // A duplicate ID makes Add throw. The exception is ignored, which keeps the
                    // first GUID.
                    htETAPExistingElementsIDGuid.Add(sId, sGuid);
                }
                catch (Exception)
                { }

                #region For CBL/Bus orientation
                if (((XmlNode)node).Attributes["Orientation"] != null && ((XmlNode)node).Attributes["ID"] != null)
                {
                    if (!ElementIDWithOrientation.ContainsKey(((XmlNode)node).Attributes["ID"].Value))
                    {
                        ElementIDWithOrientation.Add(((XmlNode)node).Attributes["ID"].Value, Convert.ToInt32(((XmlNode)node).Attributes["Orientation"].Value));
                    }
                }
                #endregion
            }
        }

        private void ListModificationsEx()
        {
           
        }

        /// <summary>
        /// Builds the action list. It first prepares the lists, name maps and resolved connections,
        /// then clears the stored action list. For each loaded table that has a target table and
        /// mapped fields, it maps every row into an ETCommonProps object, records the row's ID in
        /// ToPSList, notes renamed IDs, and derives actions. Deletions, dummy buses and the
        /// database write run after all tables.
        /// </summary>
        private void ListModifications()
        {
            ETConnect.ThirdPartyName = "SPEL";
            CreateLists();// Reads data from the data table 

            // Create Structures that would be used to check for modification    
            CreateUIDNameMap();
            CreateFromToList();

            SetSPELClasses();
           
            m_conres.UpdateConnections();
            UpdateRelayCons();
            m_dtDBuses = m_conres.DummyBuses;

            // ToPSList collects one element per imported row. MarkDeletedItems later searches it
            // to find existing elements that this import no longer contains.
            XmlDocument ToPSList = new XmlDocument();
            ToPSList.LoadXml("<COMPONENTS></COMPONENTS>");
            XmlElement elem;

            DataTable dtbl, dSrc;

            //Clear exisiting data from the datatable
            string sql = GetMsg("QRY_ClearData;" + m_sActionList);
            ExecuteQuery(sql);

            String mappedFields, key;
            ArrayList ETAPFields = new ArrayList();
            ArrayList ETAPValues;
            ETCommonProps Cprops;

            foreach (string TableName in m_ExistingTables)
            {
                dSrc = m_dsPD.Tables[TableName];
                if (dSrc != null)
                {
                    m_XmlLog.Type3P_ID = TableName;
                    //Get corresponding ETAP table if exists 
                    String etTblName = GetEtapTable(dSrc.TableName);
                    if (etTblName.Length == 0)
                        continue;

                    // A new list per table, because ReplacePolesRPM edits entries in place and
                    // each table has its own mapping.
                    ETAPFields = new ArrayList();
                    mappedFields = GetMappedFields(dSrc.TableName, ref ETAPFields);
                    //Check for blank fields mapped with ETAP fields
                    if (ETAPFields.Count == 0)
                        continue;

                    // GetMappedData removes unmapped columns from the dataset table itself, so
                    // common-field columns remain only if they are mapped.
                    dtbl = GetMappedData(dSrc.TableName, mappedFields);
                    foreach (DataRow dr in dtbl.Rows)
                    {
                        Cprops = new ETCommonProps(m_GU.DevXMLTag(etTblName));
                        m_ItemNum = m_GU.stringReader(dr[m_CFs[0].ExactName]);
                        m_ItemGUID = m_ItemNum;
                        // When the m_CFs[1] column was removed or never existed, the DataRow
                        // indexer throws, and the target ID falls back to "".
                        try
                        {
                            m_tItemNum = m_GU.stringReader(dr[m_CFs[1].ExactName]); // For TargetId.
                        }
                        catch (Exception)
                        {
                            m_tItemNum = "";
                        }
                        m_XmlLog.ItemID = m_ItemNum;
                        elem = (XmlElement)ToPSList.CreateNode(XmlNodeType.Element, m_GU.DevXMLTag(etTblName), "");
                        elem.SetAttribute("ID", m_ItemNum);
                        ToPSList.ChildNodes[0].AppendChild(elem);

                        //Fetch eqip attributes in a XML
                        bool bIsPolesField = false; Int32 index = 0;
                        // The values line up with ETAPFields by position, since both are built
                        // from the same mapped-field string in the same order.
                        ETAPValues = GetFieldValues(dr, mappedFields);

                        if (etTblName == "Induction Machine")
                        {
                            bIsPolesField = ReplacePolesRPM(ref ETAPFields, ref index); 
                        }

                        // A field-name error from MapData is logged and breaks out of this table's
                        // row loop; the next table still runs.
                        string sError = Cprops.MapData(ETAPFields, ETAPValues);
                        if (sError.Length > 0)
                        {
                            m_XmlLog.AddItemNode(m_3PMsgs[1].Name, "Incorrect ETAP Field Name", sError);
                            break;
                        }

                        bool heater = false;
                        SetCommentNames(ETAPValues, ETAPFields, mappedFields); //make sure comments are correctly saved in PSIO
                        // The heater out flag decides below whether this row produces any action.
                        key = GetPDERow(dSrc.TableName, ETAPFields, ETAPValues, out heater);

                        if (bIsPolesField == true)
                        {
                            ETAPFields[index] = "Poles";
                        }
                        #region Renamed IDs
                        // A rename is counted when this is not the first transfer and an existing
                        // element has the same ID but a GUID different from this row's m_ItemGUID.
                        // Each ID is recorded and counted once.
                        if (m_IsFirstTimeDataTransfer == false &&
                            htETAPExistingElementsIDGuid.ContainsKey(Cprops.ID) &&
                            htETAPExistingElementsIDGuid[Cprops.ID].ToString() != m_ItemGUID)
                        {
                            string tempId = Cprops.ID;
                            if (htNewNameByIDs.Contains(tempId) == false)
                            {
                                htNewNameByIDs.Add(tempId, tempId);
                                reNameCount++;
                            }
                        }
                        #endregion
                        if (heater == true)
                        {
                            ModList[] Mods = DetermineAction(key);

                            SetActions(Mods, dSrc.TableName, etTblName, key);
                            // The first modification decides whether a current-transformer row is
                            // also needed; it is added as a separate CT_FOR_RELAY action.
                            if (CTRequired(Mods[0].TypeOfAction, dSrc.TableName))
                            {
                                key = GetCTPDERow();
                                SetActions(Mods, "CT_FOR_RELAY", m_GU.DevXMLTag(E_Num.norritixCXFORM), key);
                            }
                            Cprops = null;
                        }
                    }
                }
            }
            MarkDeletedItems(ToPSList);
            AddDummyBuses();
            WriteActionsToDB();
        }

        /// <summary>
        /// Selects the field-map rows for this table whose ETAPField is not blank. It fills
        /// ETAPFields in row order and returns the matching third-party column names bracketed and
        /// comma-joined, for example "[Tag],[HP]". With no rows it logs the table and returns "",
        /// leaving ETAPFields empty, so the caller skips the table.
        /// </summary>
        private string GetMappedFields(String TableName, ref ArrayList ETAPFields)
        {
            String qry;
            String Fields = "";
            DataRow[] dr;
            DataTable dtMap = m_dsPD.Tables[m_sFieldMap];

            qry = "[WSorTAble3P] = '" + TableName + "' ";
            qry += "AND LEN(TRIM(ISNULL([ETAPField],''))) > 0";
            dr = dtMap.Select(qry);
            if (dr.Length == 0)
            {
                m_XmlLog.Add3PItemNode(m_RootMsgs[1].Name, TableName);
                return "";
            }
            foreach (DataRow r in dr)
            {
                ETAPFields.Add(m_GU.stringReader(r["ETAPField"]));
                Fields = Fields + (Fields.Length > 0 ? ",[" : "[") + r["Field3P"] + "]";
            }
            ETAPFields.TrimToSize();
            return Fields;
        }

        /// <summary>
        /// Strips the brackets, then removes every column not in the list from the shared dataset
        /// table and returns that same table. An empty table is logged and returned untouched.
        /// </summary>
        private DataTable GetMappedData(String TableName, String MappedFields)
        {
            string[] arrFields;
            DataTable dtbl;
            ArrayList columns;

            string Fields = MappedFields.Replace("[", "").Replace("]", "");
            arrFields = Fields.Split(',');
            dtbl = m_dsPD.Tables[TableName];
            columns = new ArrayList();
            if (dtbl.Rows.Count == 0)
            {
                m_XmlLog.Add3PItemNode(m_RootMsgs[2].Name, TableName);
                return dtbl;
            }

            foreach (DataColumn col in dtbl.Columns)
            {
                if (Array.IndexOf(arrFields, col.ColumnName) < 0)
                {
                    columns.Add(col);
                }
            }
            columns.TrimToSize();
            foreach (var col in columns)
            {
                dtbl.Columns.Remove((DataColumn)col);
            }
            return dtbl;
        }
        
        /// <summary>
        /// Returns one value per mapped name in list order, with "" for a name the row's table
        /// lacks, so positions still match ETAPFields.
        /// </summary>
        private ArrayList GetFieldValues(DataRow r, string s3PFields)
        {
            string[] arrFields;
            ArrayList vals;

            string Fields = s3PFields.Replace("[", "").Replace("]", "");
            arrFields = Fields.Split(',');
            vals = new ArrayList();
            foreach (string f in arrFields)
            {
                if (!r.Table.Columns.Contains(f))
                {
                    vals.Add("");
                }
                else
                {
                    vals.Add(m_GU.stringReader(r[f]));
                }
            }
            vals.TrimToSize();
            return vals;
        }

        /// <summary>
        /// Splits the modifications into one group of renames and one of everything else, and adds
        /// a separate action entry for each group that is not empty, renames first. Each group's
        /// action code is that of its first member. The rename entry works on a copy of the
        /// attribute list, so the second group starts from the original. A first modification of
        /// Remove adds nothing.
        /// </summary>
        private void SetActions(ModList[] Mods, String TableName, String EtapTable, String sAttribList)
        {
            ActionType ActionCode = Mods[0].TypeOfAction;
            if (ActionCode != ActionType.Remove)
            {
                ArrayList tempMods = new ArrayList();
                foreach (ModList m in Mods)
                {
                    if (m.TypeOfAction == ActionType.Rename)
                        tempMods.Add(m);
                }
                if (tempMods.Count > 0)
                {
                    ModList[] MList = new ModList[tempMods.Count];
                    tempMods.CopyTo(MList);
                    ActionCode = MList[0].TypeOfAction;
                    string ltempType = sAttribList;
                    ltempType = UpdateAttribList(MList, ltempType);
                    AddToActionList(ActionCode, TableName, EtapTable, ltempType, MList);
                    MList = null;
                }
                tempMods = null;
                tempMods = new ArrayList();
                foreach (ModList m in Mods)
                {
                    if (m.TypeOfAction != ActionType.Rename)
                        tempMods.Add(m);
                }
                if (tempMods.Count > 0)
                {
                    ModList[] MList = new ModList[tempMods.Count];
                    tempMods.CopyTo(MList);
                    ActionCode = MList[0].TypeOfAction;
                    sAttribList = UpdateAttribList(MList, sAttribList);
                    AddToActionList(ActionCode, TableName, EtapTable, sAttribList, MList);
                    MList = null;
                }
                tempMods = null;

            }
        }

        /// <summary>
        /// For a cable, the action is written into the cable's own PdeAction and its PDERow is
        /// added unchanged. A first modification of Remove adds nothing.
        /// </summary>
        private void SetActions(ModList[] Mods, ref ETCABLE cable)
        {
            string sAttribList;
            ActionType ActionCode = Mods[0].TypeOfAction;
            string EtapTable = "Eq. Cable_3P";
            string TableName = m_GU.DevXMLTag(E_Num.norritixCABLE);
            if (ActionCode != ActionType.Remove)
            {
                cable.PdeAction = GetActionType(ActionCode);
                sAttribList = cable.PDERow;
                AddToActionList(ActionCode, EtapTable, TableName, sAttribList, Mods);
            }
        }

        /// <summary>
        /// Parses the single-element attribute list and appends a PdeAction attribute for the first
        /// modification's type. Renames clear all attributes and write PdeAction, ID (old value)
        /// and PdeNewID (new value). Because appending an attribute that has an existing name
        /// replaces it, only the last rename's values remain. Other actions keep the whole list
        /// plus PdeAction.
        /// </summary>
        private String UpdateAttribList(ModList[] Mods, string sAttribList)
        {
            XmlDocument dt;
            ArrayList alAttrToRemove;
            String sElemName;
            Boolean isMod, isHPMod;
            XmlAttribute attrib;

            ActionType Action = Mods[0].TypeOfAction;
            alAttrToRemove = new ArrayList();
            dt = new XmlDocument();
            dt.LoadXml(sAttribList);
            attrib = dt.CreateAttribute("PdeAction");
            attrib.Value = GetActionType(Action);
            dt.ChildNodes[0].Attributes.Append(attrib);
            if (Action == ActionType.Rename)
            {
                dt.ChildNodes[0].Attributes.RemoveAll();
                attrib = null;
                for (Int32 i = 0; i < Mods.Length; i++)
                {
                    attrib = dt.CreateAttribute("PdeAction");
                    attrib.Value =  GetActionType(Mods[i].TypeOfAction);
                    dt.ChildNodes[0].Attributes.Append(attrib);
                    attrib = null;
                    attrib = dt.CreateAttribute("ID");
                    attrib.Value = Mods[i].OldVal;
                    dt.ChildNodes[0].Attributes.Append(attrib);
                    attrib = null;
                    attrib = dt.CreateAttribute("PdeNewID");
                    attrib.Value = Mods[i].NewVal;
                    dt.ChildNodes[0].Attributes.Append(attrib);
                    attrib = null;
                }
                attrib = null;
            }
            // Keeps only ID, PdeAction, ReferenceDwg and the modified attributes. For example, <M
            // ID="M1" HP="10" KV="4"/> modified on HP becomes <M ID="M1" HP="10"
            // PdeAction="Modify"/>.
            if (Action == ActionType.Modify)
            {
                sElemName = dt.ChildNodes[0].Name;
                isHPMod = true;
                // For induction or synchronous motors with an HP change, TypicalDataFlag is also
                // kept.
                if (sElemName == m_GU.DevXMLTag(E_Num.norritixINDMOTOR) ||
                    sElemName == m_GU.DevXMLTag(E_Num.norritixSYNMOTOR))
                {
                    foreach (ModList Detail in Mods)
                    {
                        if (Detail.AttribName == "HP")
                        {
                            isHPMod = false;
                            break;
                        }
                    }
                }
                foreach (XmlAttribute at in dt.ChildNodes[0].Attributes)
                {
                    if (at.Name.ToUpper().Trim() == "ID" 
                        | at.Name.ToUpper().Trim() == "PDEACTION" 
                        | at.Name.ToUpper().Trim() == "REFERENCEDWG")
                    {
                       
                    }
                    else if (!isHPMod && at.Name.ToUpper().Trim() == "TYPICALDATAFLAG")
                    {
                        
                    }
                    else
                    {
                        isMod = false;
                        foreach (ModList Detail in Mods)
                        {
                            if (Detail.AttribName == at.Name)
                            {
                                isMod = true;
                                break;
                            }
                        }
                        if (!isMod)
                        {
                            alAttrToRemove.Add(at);
                        }
                    }
                }
                // Removals are gathered first and applied after the loop, so the attribute
                // collection is not changed while it is being enumerated.
                alAttrToRemove.TrimToSize();
                foreach (Object radtib in alAttrToRemove)
                {
                    dt.ChildNodes[0].Attributes.Remove((XmlAttribute)radtib);
                }
            }
            return dt.ChildNodes[0].OuterXml;
        }

        /// <summary>
        /// Turns the action enum into the label written to PdeAction. Any value not listed falls
        /// back to "Remove".
        /// </summary>
        private String GetActionType(ActionType Action)
        {
            switch (Action)
            {
                case ActionType.Add: return "Add";
                case ActionType.DataTransfer: return "Data Transfer";
                case ActionType.Delete: return "Delete";
                case ActionType.Map: return "Map";
                case ActionType.Modify: return "Modify";
                case ActionType.Rename: return "Rename";
                case ActionType.Remove: return "Remove";
                default: return "Remove";
            }
        }

        #region SPWD List Generation

        /// <summary>
        /// Adds a Delete action for each existing element that has a GUID_SPEL but no imported
        /// element with that ID under the same tag. It does nothing when there is no existing
        /// document, or when the third-party document marks FullPublish="N", since a partial
        /// publish does not list every element. CXMOTOR, CXNETWORK and BUS elements, and elements
        /// without GUID_SPEL, are never deleted here.
        /// </summary>
        private void MarkDeletedItems(XmlDocument ToPSList)
        {
            if (m_XmlDocFromPS == null)
            {
                return;
            }

            string query;
            XmlNodeList nodes;
            XmlNodeList nodeList;

            if (m_SPDoc != null)
            {
                // check if partial publish
                try
                {
                    query = "//Container//PublishDoc//IObject";
                    XmlNode node = m_SPDoc.SelectSingleNode(query);
                    if (node != null)
                    {
                        if (node.Attributes["FullPublish"] != null)
                        {
                            string val = node.Attributes["FullPublish"].Value;
                            val = val.Trim().ToUpper();
                            if (val == "N")
                            {
                                return;
                            }
                        }
                    }
                }
                catch (Exception)
                { }
            }
            
            try
            {
                query = "//*[@ID]";
                nodes = m_XmlDocFromPS.SelectNodes(query);
                foreach (XmlNode node in nodes)
                {
                    string xmlTag = node.Name.Trim().ToUpper();
                    if (xmlTag == "CXMOTOR" || xmlTag == "CXNETWORK" || xmlTag == "BUS")
                    {
                        continue;
                    }

                    bool ItemDeleted;

                    string ID = node.Attributes.GetNamedItem("ID").Value;
                    string TID = "";
                    if (node.Attributes.GetNamedItem("GUID_SPEL") != null)
                    {
                        TID = node.Attributes.GetNamedItem("GUID_SPEL").Value;

                        // The tag is upper-cased here, and XPath matching is case-sensitive, so
                        // ToPSList tags must be upper case to match. IDs containing an apostrophe
                        // go through ApostropheID, because an XPath 1.0 literal cannot escape its
                        // own quote.
                        query = "//*/" + xmlTag + "[@ID='" + TID + "']";
                        if (TID.Contains("'"))
                            query = "//*/" + xmlTag + "[@ID=" + ApostropheID(TID) + "]";

                        nodeList = ToPSList.SelectNodes(query);
                        ItemDeleted = (nodeList.Count == 0);
                        //Added to remove UNIVERSALRELAY from List
                        if ((ItemDeleted == true) &&
                            (TID.ToUpper().IndexOf(m_CTPREFIX) > -1))
                        {
                            //Since this name is random CT name, lets try out of other options
                            //like with Universal Relay Name, this list come back onto the screen
                            int iSubString = TID.ToUpper().IndexOf(m_CTPREFIX);
                            string TIDNext = TID.Substring(iSubString + m_CTPREFIX.Length);
                            query = "//*/UNIVERSALRELAY[@ID='" + TIDNext + "']";
                            if (TIDNext.Contains("'"))
                                query = "//*/UNIVERSALRELAY[@ID=" + ApostropheID(TIDNext) + "]";
                            nodeList = ToPSList.SelectNodes(query);
                            ItemDeleted = (nodeList.Count == 0);
                        }

                        if (ItemDeleted)
                        {
                            ETCommonProps Eq;
                            Eq = new ETCommonProps(xmlTag);
                            string value;
                            value = "";
                            // The Delete entry carries the existing element's ID, not its GUID.
                            Eq.ID = ID;
                            Eq.PdeAction = GetActionType(ActionType.Delete);
                            value = Eq.PDERow;
                            m_ItemNum = ID;
                            AddToActionList(ActionType.Delete, "ID not in Equipment List   ", xmlTag, value, null);
                        }
                    }

                }
            } 
            catch (FileNotFoundException) { }
        }

        #endregion

        #region Check for default ETAP IDs

        /// <summary>
        /// Check if the ID is the same as one of the default ETAP IDs
        /// </summary>
        /// <param name="ToPSID">SPWD ID</param>
        /// <param name="type">The equipment type whose default ID matches</param>
        /// <returns>True if the ID equals a default ETAP ID</returns>
        private bool EqualsDefaultETAPID(string ToPSID, out string type)
        {
            // Compares the ID case-insensitively with a fixed set of reserved default IDs and
            // returns the matching equipment label. For example, "cb" gives "Circuit Breaker" and
            // true. Only whole matches count, so "CB1" gives false and an empty type.
            var bReturn = false;
            type = "";
            switch (ToPSID.ToUpper())
            {
                case "BUS":
                    type = "Bus";
                    bReturn = true;
                    break;
                case "CABLE":
                    type = "Cable";
                    bReturn = true;
                    break;
                case "CAP":
                    type = "Capacitor";
                    bReturn = true;
                    break;
                case "CHARGER":
                    type = "Charger";
                    bReturn = true;
                    break;
                case "CONT":
                    type = "Contactor";
                    bReturn = true;
                    break;
                case "CT":
                    type = "Current Transformer";
                    bReturn = true;
                    break;
                case "DCBUS":
                    type = "DC Bus";
                    bReturn = true;
                    break;
                case "FUSE":
                    type = "Fuse";
                    bReturn = true;
                    break;
                case "GEN":
                    type = "Generator";
                    bReturn = true;
                    break;
                case "CB":
                    type = "Circuit Breaker";
                    bReturn = true;
                    break;
                case "Z":
                    type = "Impedance";
                    bReturn = true;
                    break;
                case "MTR":
                    type = "Ind Motor";
                    bReturn = true;
                    break;
                case "LUMP":
                    type = "Lump Load";
                    bReturn = true;
                    break;
                case "LOAD":
                    type = "Static Load";
                    bReturn = true;
                    break;
                case "MOV":
                    type = "Motor Operated Valve";
                    bReturn = true;
                    break;
                case "OL":
                    type = "Overload Heater/Relay";
                    bReturn = true;
                    break;
                case "PANEL":
                    type = "Panel";
                    bReturn = true;
                    break;
                case "REC":
                    type = "Recloser";
                    bReturn = true;
                    break;
                case "SYN":
                    type = "Syn Motor";
                    bReturn = true;
                    break;
                case "T":
                    type = "2/3-W Transformer";
                    bReturn = true;
                    break;
                case "UPS":
                    type = "UPS";
                    bReturn = true;
                    break;
                case "VFD":
                    type = "VFD";
                    bReturn = true;
                    break;
            }
            return bReturn;
        }

        #endregion
    }
}
