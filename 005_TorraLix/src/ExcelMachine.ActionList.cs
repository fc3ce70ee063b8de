/*
 * Builds the list of pending import actions from worksheet data and holds them in the ActionList
 * table of m_dsXchgParams, which ShowActionList then shows in a dialog. ListModifications walks
 * the TableMap rows and maps each sheet row onto an ETCommonProps element. DetermineAction
 * compares that element's XML with m_XmlDocFromPS and picks Add, Modify or Remove, and SetActions
 * records every action except Remove through AddToActionList. After all tables are done,
 * AddDummySPFeeder finds connections whose ends differ in phase entry, inserts generated "DPA_n"
 * phase adapter elements between them, and their actions and connections are added the same way.
 * setActionListTable must run before any action is added, and m_ItemNum, set for each row, is the
 * key AddToActionList uses.
 */
#region UsingDirectives

using System;
using ETDataX;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using TormeLia;
using IxveFen;
using TELTERIX;


#endregion


namespace TorraLix
{
    public partial class ExcelMachine : DataEx
    {
        public void ListModifications()
        {
            // Keys are element IDs already imported in this run, across all mapped tables, so a
            // later row with the same ID is logged as a conflict and gets no action of its own.
            Hashtable htImportedIDs = new Hashtable();
            // The log name is the data name with its "_PDC.XML" ending replaced by "_LOG.TXT", for
            // example "Plant_PDC.XML" gives "Plant_LOG.TXT"; LogFileName keeps only the file part
            // and LogName keeps the full path.
            m_GU.LogFileName = Path.GetFileName(m_GU.DataName).Replace("_PDC.XML", "_LOG.TXT");
            m_GU.LogName = m_GU.DataName.Replace("_PDC.XML", "_LOG.TXT");

            // Holds the generated phase adapter nodes under a COMPONENTS root; AddDummySPFeeder
            // also searches it for IDs that are already taken.
            XmlDocument xDoc = new XmlDocument();
            xDoc.LoadXml(string.Format("<COMPONENTS></COMPONENTS>"));

            // Must run before any row is handled, because AddToActionList finds this table by name
            // in m_dsXchgParams.
            this.setActionListTable();

            DataTable dtTableMap = this.m_dsXchgParams.Tables[XchgParamTables.TableMap.ToString()];

            bool bSPTableFound = false;
            FillBusNames(dtTableMap);
            foreach (DataRow r in dtTableMap.Rows)
            {
                string strETAPTable = m_GU.stringReader(r[TableMapColumns.NORRITIXTable.ToString()]);
                string strTable3P = m_GU.stringReader(r[TableMapColumns.Table3P.ToString()]);
                // Compared ignoring case and spaces, so "Induction Machine" and "INDUCTIONMACHINE"
                // both become "Induction Motor".
                if (strETAPTable.ToUpper().Replace(" ", "") == "INDUCTIONMACHINE")
                {
                    strETAPTable = "Induction Motor";
                }
                // TableMap rows with no target table name produce nothing for that sheet.
                if (strETAPTable == string.Empty)
                {
                    continue;
                }

                setWSDataRows(strTable3P, true);

                // Load the CTransferredFields Table
                transferComFieldInfo();

                // Records whether any mapped table is the raceway duct type; if none is,
                // CreateWorksheetBuses runs once after every table has been handled.
                if (strETAPTable == m_GU.DevNameFromTag(m_GU.DevXMLTag(E_Num.ETRacewayDuct)))
                {
                    bSPTableFound = true;
                }

                // Reset for each table so that GetMappedFields fills the captions only with this
                // table's field mapping.
                m_htETAPFieldColCaptions = new Hashtable();
                System.Collections.ArrayList etapFields;
                // Returns the mapped sheet columns as "[col1]|[col2]" and fills etapFields in the
                // same order; GetFieldValues and MapData depend on the two lists lining up
                // position by position.
                string ETAPField3PMappedFields = GetMappedFields(strTable3P, out etapFields, strETAPTable);

                // Empty when FieldMap has no row for this sheet with a target field, so the table
                // is skipped.
                if (etapFields.Count == 0)
                {
                    continue;
                }

                DataTable dtMappedData;
                MotorRatingUnitOptions rtgOption;
                // The motor rating unit option is read only for motor tables; every other table
                // gets NotAMotor.
                if (m_GU.IsMotor(strETAPTable))
                {
                    rtgOption = getMotorRatingUnitOpt();
                }
                else
                {
                    rtgOption = MotorRatingUnitOptions.NotAMotor;
                }

                // Removes every unmapped column from the sheet table inside m_dsXchgParams itself
                // and returns that same table.
                dtMappedData = GetMappedData(strTable3P, ETAPField3PMappedFields);

                foreach (DataRow mappedRow in dtMappedData.Rows)
                {
                    DataRow r1 = mappedRow;
                    bool applyPDE;
                    string xmlAttribString;

                    ETCommonProps etElement = new ETCommonProps(m_GU.DevXMLTag(strETAPTable));
                    etElement.MappedFields = etapFields;

                    // m_ItemNum is shared with AddToActionList, which uses it as the ItemNo key of
                    // the action row; it is read from the column named by the first entry of
                    // m_CFs.
                    m_ItemNum = m_GU.stringReader(r1[NameCleaner(m_CFs[0].ExactName)]);
                    m_ItemGUID = m_GU.stringReader(r1[NameCleaner(m_CFs[(int)CFNs.LordelinGUID].ExactName)]);

                    // A row with a blank item number is logged with its row number and skipped, so
                    // it produces no action.
                    if (m_ItemNum.Trim() == string.Empty)
                    {
                        m_XmlLog.AddItemNode(m_XLDataEMs[(int)XLDataEMs.BlankID].Name,
                                             string.Format("Row Number = {0}", r1[CFNs.RowNum.ToString()]),
                                             "",
                                             "");
                        continue;
                    }

                    ArrayList etapValues = GetFieldValues(r1, ETAPField3PMappedFields);

                    etElement.ValidateProps = true;
                    // With ValidateProps set, a non-empty ErrorList shows a message and breaks out
                    // of this table's rows only; the outer loop goes on with the next TableMap
                    // row.
                    string ErrorList = etElement.MapData(etapFields, etapValues);

                    if (ErrorList.Length > 0)
                    {
                        string msg = GetMsg("MSG_ColNotMapped;" + ErrorList);
                        MessageBox.Show(msg, m_AppName + ": ListModifications", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        break;
                    }
                    UpdateElementProps(ref etElement, ref r1, strETAPTable, strTable3P, rtgOption, out applyPDE, out xmlAttribString);

                    // A repeated ID forces applyPDE off so no second action is made; the conflict
                    // is added to m_LogETAPConflicts, written to the log and flushed at once, and
                    // m_showLog asks for the log to be shown.
                    if (htImportedIDs.ContainsKey(etElement.ID))
                    {
                        applyPDE = false;
                        m_showLog = true;
                        string conflictMsg = string.Format("\r\nThere is a conflict between the Equipment Type {0} and Equipment ID \"{1}\" and another element of the same ID\r\n Only one element with Equipment ID \"{1}\" was imported. Please rename this ID and import again\r\n\r\n", strTable3P, etElement.ID);
                        m_LogETAPConflicts.Append(conflictMsg);
                        m_GU.LogSW.WriteLine(conflictMsg);
                        m_GU.LogSW.Flush();
                    }
                    else
                    {
                        // Only the first element with a given ID is stored, mapped to its IID.
                        htImportedIDs.Add(etElement.ID, etElement.IID);
                    }

                    // An ID that already exists in the model under a different GUID sets
                    // ExitImport, records the ID in htNewNameByIDs and adds one to the rename
                    // count.
                    if (htETAPExistingElementsIDGuid.ContainsKey(etElement.ID) && htETAPExistingElementsIDGuid[etElement.ID].ToString() != m_ItemGUID)
                    {
                        ExitImport = true;
                        string key = etElement.ID;
                        htNewNameByIDs.Add(key, key);
                        reNameCount++;
                    }

                    if (applyPDE)
                    {
                        string sAttribList = etElement.PDERowExchange;
                        // MyXMLTag is compared with the upper-cased 2-winding transformer tag; for
                        // that type the attribute XML goes through HandleXFMR2WAnsi before it is
                        // compared.
                        if (etElement.MyXMLTag() == m_GU.DevXMLTag(E_Num.norritixXFORM2W).ToUpper())
                        {
                            sAttribList = HandleXFMR2WAnsi(etElement.PDERowExchange);
                        }

                        // The first ModList returned decides the action, Add, Modify or Remove,
                        // and SetActions writes nothing for Remove.
                        ModList[] myMods = DetermineAction(sAttribList);

                        SetActions(myMods, strTable3P, strETAPTable, ref etElement);

                        etElement = null;
                    }
                }
            }
            if (!bSPTableFound)
            {
                CreateWorksheetBuses();
            }

            // Wrap the feeders in a matching Type so only ETAP Element validation occurs
            ArrayList spFdrList, addConList;
            // Runs after every table has added its connections to m_ConList; it rewires those
            // connections in place and returns the adapter IDs and the new adapter connection
            // entries.
            AddDummySPFeeder(ref xDoc, out spFdrList, out addConList);

            if (spFdrList != null && spFdrList.Count > 0)
            {
                spFdrList.TrimToSize();
                addConList.TrimToSize();
                for (int i = 0; i < spFdrList.Count; i++)
                {

                    // new ETCommonProps to store spFdrList[i] values 
                    // create an xml node and compare with pde returned prop values
                    m_ItemNum = (string)spFdrList[i];
                    // m_ItemNum is set to the adapter ID first, so AddToActionList keys this
                    // adapter's action row by it.
                    ETCommonProps wrapElem = new ETCommonProps(m_GU.DevXMLTag(E_Num.PhaseAdapter));

                    wrapElem.SetPropVal(5025, m_ItemNum);
                    wrapElem.UserField7 = "MSExcel";
                    wrapElem.PdeDumpster = String.Format("{0} {1}", "Phase Adapter", DateTime.Today);
                    // IID and ExtRef share one unique number, which is later copied onto the
                    // adapter's connection entry so that both refer to the same element.
                    wrapElem.IID = wrapElem.ExtRef = m_GU.UniqueNum.ToString();
                    string pdeAttribs = wrapElem.PDERowExchange;

                    // create a pde action for this generated prop values
                    XmlElement newNode;
                    // A node carrying the adapter's ID and, when present, its GUID is added under
                    // the COMPONENTS root of xDoc.
                    newNode = (XmlElement)xDoc.CreateNode(XmlNodeType.Element, m_GU.DevXMLTag(E_Num.PhaseAdapter), "");
                    newNode.SetAttribute("ID", wrapElem.ID);
                    if (wrapElem.LordelinGUID != null)
                    {
                        newNode.SetAttribute("OtiGUID", wrapElem.LordelinGUID);
                    }
                    xDoc.ChildNodes[0].AppendChild(newNode);

                    // The adapter is looked up in m_XmlDocFromPS like any imported element, so an
                    // adapter already in the model with the same values comes back as Remove and
                    // gets no action.
                    ModList[] myMods = DetermineAction(pdeAttribs);

                    // "Phase Adapter_3P" stands in for the sheet name in the ElementType column of
                    // the action row.
                    SetActions(myMods, "Phase Adapter_3P", m_GU.DevXMLTag(E_Num.PhaseAdapter), ref wrapElem);
                    // Each adapter ID gets one entry in addConList, so the loop stops at the first
                    // match.
                    foreach (ETConnect etCon in addConList)
                    {
                        if (etCon.MyID == m_ItemNum)
                        {
                            etCon.MyIID = etCon.MyExtRef = wrapElem.IID;
                            break;
                        }
                    }
                }
            }

            // Add it to ConList so that PDE Script will interpret connection info
            for (int i = 0; i < addConList.Count; i++)
            {
                // Added only after AddDummySPFeeder has finished enumerating m_ConList, since an
                // ArrayList enumerator fails if the list changes while it is being walked.
                m_ConList.Add(addConList[i]);
            }
        }


        #region Modify PDE rows Attributes
        /// <summary>
        /// For a Modify action, cuts the element XML down to the attributes that changed, plus
        /// OtiGUID, PDEAction and ParentGUID. Any other action returns the list unchanged, so an
        /// Add carries every attribute.
        /// </summary>
        private string UpdateAttribList(ModList[] Mods, string sAttribList)
        {
            if (Mods[0].TypeOfAction != ActionType.Modify)
            {
                return sAttribList;
            }

            //Check for existing attributes in the XML that needn't be checked
            ArrayList isToBeRemoved = new ArrayList();
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(sAttribList);

            string xmlEnum = xmlDoc.ChildNodes[0].Name;
            bool IsAttribPresentInMods;

            bool applyAttribMod = true;
            // For Branch and BranchX elements, a change to HP keeps TypicalDataFlag in the output
            // even when that flag is not among the changed attributes.
            if (xmlEnum == m_GU.DevXMLTag(E_Num.Branch) || xmlEnum == m_GU.DevXMLTag(E_Num.BranchX))
            {
                foreach (ModList myMod in Mods)
                {
                    if (myMod.AttribName == "HP")

                    {
                        applyAttribMod = false;
                        //TypicalDataFlag won't be checked if there is change in the HP attrib.
                        break;
                    }
                }
            }

            foreach (XmlAttribute Attrib in xmlDoc.ChildNodes[0].Attributes)
            {
                // These three attributes are matched ignoring case and are always kept; every
                // other attribute name must exactly match a Mods entry to stay.
                if (Attrib.Name.ToUpper().Trim() == "OTIGUID" |
                    Attrib.Name.ToUpper().Trim() == "PDEACTION" |
                    Attrib.Name.ToUpper().Trim() == "PARENTGUID")
                {
                    continue;
                }

                //Don't check the value of TypicalData flag if there is a HP change
                if (!applyAttribMod && Attrib.Name.ToUpper().Trim() == "TYPICALDATAFLAG")
                {
                    continue;
                }

                IsAttribPresentInMods = false;
                foreach (ModList modAttrib in Mods)
                {
                    if (modAttrib.AttribName == Attrib.Name)
                    {
                        IsAttribPresentInMods = true;
                        break;
                    }
                }

                if (!IsAttribPresentInMods)
                {
                    // Attributes are only collected here and removed after the loop, because
                    // removing them while enumerating the attribute collection would change it
                    // mid-walk.
                    isToBeRemoved.Add(Attrib);
                }
            }

            isToBeRemoved.TrimToSize();
            foreach (object obj in isToBeRemoved)
            {
                xmlDoc.ChildNodes[0].Attributes.Remove((XmlAttribute)obj);
            }
            // Example: <X ID="B1" kV="11" Name="n" OtiGUID="g"/> with Mods naming only kV gives <X
            // kV="11" OtiGUID="g"/>.
            return xmlDoc.ChildNodes[0].OuterXml;
        }
        #endregion Modify PDE rows Attributes

        /// <summary>
        /// Returns one value for each bracketed column in s3PFields, in order, and uses "" where
        /// the row's table has no such column; for example "[Tag]|[kV]" on a row without kV gives
        /// {tagValue, ""}.
        /// </summary>
        private ArrayList GetFieldValues(DataRow r, string s3PFields)
        {
            ArrayList etapFieldVals = new ArrayList();
            string[] colsInSheet = s3PFields.Replace("[", "").Replace("]", "").Split(new char[] { '|' });

            foreach (string colName in colsInSheet)
            {
                if (!r.Table.Columns.Contains(colName))
                {
                    etapFieldVals.Add("");
                }
                else
                {
                    etapFieldVals.Add(r[r.Table.Columns.IndexOf(colName)]);
                }
            }
            return etapFieldVals;
        }

        /// <summary>
        /// Strips the named table in m_dsXchgParams down to RowNum, the GUID column and the mapped
        /// columns. The change is made to the table itself, so a later call on the same table sees
        /// only the columns that were kept.
        /// </summary>
        private DataTable GetMappedData(string TableName, string MappedFields)
        {
            string[] cols = MappedFields.Replace("[", "").Replace("]", "").Split(new char[] { '|' });

            DataTable dtContainer = m_dsXchgParams.Tables[TableName];

            ArrayList removeColList = new ArrayList();

            string fieldName;
            // When the sheet has the GUID column, its exact name is used, otherwise its field
            // description; GetMappedFields uses the same rule, so both pick the same name.
            bool OtiGUIDColExists = m_GU.boolReader(m_wsIntRow[WSInternalColumns.LordelinGUIDColExists.ToString()]);

            fieldName = OtiGUIDColExists ? m_CFs[(int)CFNs.LordelinGUID].ExactName : m_CFs[(int)CFNs.LordelinGUID].FieldDes;

            foreach (DataColumn col in dtContainer.Columns)
            {
                if (col.ColumnName == CFNs.RowNum.ToString() ||
                    col.ColumnName == fieldName ||
                    Array.IndexOf(cols, col.ColumnName) >= 0)
                {
                    continue;
                }
                removeColList.Add(col);
            }
            removeColList.TrimToSize();
            // AcceptChanges after each removal commits the schema change to the table.
            foreach (object removeCol in removeColList)
            {
                dtContainer.Columns.Remove((DataColumn)removeCol);
                dtContainer.AcceptChanges();
            }
            return dtContainer;
        }
        /// <summary>
        /// Reads the FieldMap rows for this sheet that have a non-blank target field. It returns
        /// their cleaned sheet column names as "[a]|[b]" and fills etapFields with the target field
        /// names in the same order, and it appends the GUID column when the mapping lacks it.
        /// </summary>
        private string GetMappedFields(string TableName, out ArrayList etapFields, string TypeETAP)
        {
            // Apostrophes in the table name are doubled so the DataTable.Select filter stays a
            // valid string literal.
            string filter3Sheet = string.Format("[WSorTAble3P] = '{0}' AND LEN(TRIM(ISNULL([NORRITIXField],''))) > 0", TableName.Replace("'", "''"));

            StringBuilder ETAPField3PMappedFields = new StringBuilder();

            etapFields = new ArrayList();

            DataTable dtFieldMap = this.m_dsXchgParams.Tables[XchgParamTables.FieldMap.ToString()];

            DataRow[] dr_s = dtFieldMap.Select(filter3Sheet);

            if (dr_s.Length == 0)
            {
                return string.Empty;
            }

            bool OtiGUIDColExists = m_GU.boolReader(m_wsIntRow[WSInternalColumns.LordelinGUIDColExists.ToString()]);
            string fieldName = OtiGUIDColExists ? m_CFs[(int)CFNs.LordelinGUID].ExactName : m_CFs[(int)CFNs.LordelinGUID].FieldDes;

            bool Contains3PFieldOtiGuid = false;
            if (m_htETAPFieldColCaptions == null)
            {
                m_htETAPFieldColCaptions = new Hashtable();
            }
            foreach (DataRow r_f in dr_s)
            {
                string etapField = m_GU.stringReader(r_f[FieldMapColumns.NORRITIXField.ToString()]);
                string field3P = NameCleaner(m_GU.stringReader(r_f[FieldMapColumns.Field3P.ToString()]));

                // When several sheet columns map to one target field, their captions are joined
                // with "|", for example "Volt|kV".
                if (m_htETAPFieldColCaptions != null && !m_htETAPFieldColCaptions.Contains(etapField))
                    m_htETAPFieldColCaptions.Add(etapField, field3P);
                else
                    m_htETAPFieldColCaptions[etapField] = string.Format("{0}|{1}", m_htETAPFieldColCaptions[etapField], field3P);

                etapFields.Add(etapField);
                // Builds the list with a leading "[" for the first entry and "|[" after that, so
                // columns Tag and kV give "[Tag]|[kV]".
                ETAPField3PMappedFields.AppendFormat("{0}{1}]", ETAPField3PMappedFields.Length > 0 ? "|[" : "[", field3P);
                if (field3P == NameCleaner(fieldName))
                {
                    Contains3PFieldOtiGuid = true;
                }
            }
            // Adds the GUID column at the end so every row's GUID reaches the element, even when
            // the mapping does not name it.
            if (!Contains3PFieldOtiGuid)
            {
                ETAPField3PMappedFields.AppendFormat("|[{0}]", fieldName);
                string otiGuidField = m_CFs[(int)CFNs.LordelinGUID].FieldDes;
                etapFields.Add(otiGuidField);
                m_htETAPFieldColCaptions.Add(otiGuidField, fieldName);
            }
            etapFields.TrimToSize();
            return ETAPField3PMappedFields.ToString();
        }

        /// <summary>
        /// Shows the ActionList table in a modal dialog and returns how the dialog was closed.
        /// </summary>
        public DialogResult ShowActionList()
        {
            DataTable actionListTable = m_dsXchgParams.Tables[XchgParamTables.ActionList.ToString()];

            DialogResult result;
            using (ActionList frmActionList = new ActionList(ref actionListTable, false, "MSExcel"))
            {
                result = frmActionList.ShowDialog();
                // AddToDumpster is read before the using block disposes the form.
                m_AddToDumpster = frmActionList.AddToDumpster;
            }

            return result;
        }

        /// <summary>
        /// Creates an empty ActionList table and adds it to m_dsXchgParams. DataTableCollection.Add
        /// rejects a second table with the same name, so the table must not already be in the
        /// dataset.
        /// </summary>
        private void setActionListTable()
        {
            DataTable dtActionList = new DataTable(XchgParamTables.ActionList.ToString());
            DataColumn dc;
            DataColumn[] dcPK = new DataColumn[2];
            // Each of the eight ActionListColumns values, 0 to 7, names one string column; columns
            // 0 and 3 form the primary key.
            for (int c = 0; c < 8; c++)
            {
                dc = new DataColumn(((ActionListColumns)c).ToString(), typeof(string));
                dtActionList.Columns.Add(dc);
                if (c == 0)
                {
                    dcPK[0] = dc;
                }
                if (c == 3)
                {
                    dcPK[1] = dc;
                }
            }
            // reset datatype for these 
            dtActionList.Columns[ActionListColumns.Accept.ToString()].DataType = typeof(bool);
            dtActionList.Columns[ActionListColumns.XmlCommand.ToString()].DataType = typeof(object);
            dtActionList.Columns[ActionListColumns.Mods.ToString()].DataType = typeof(object);

            // AddToActionList passes key values in this order, item number and then action text,
            // for Rows.Contains.
            dtActionList.PrimaryKey = dcPK;
            dtActionList.AcceptChanges();
            m_dsXchgParams.Tables.Add(dtActionList);
            m_dsXchgParams.AcceptChanges();
        }

        #region Action Setting
        /// <summary>
        /// Records one action for an element unless the first ModList says Remove. It sets
        /// PdeAction, writes InService as "1" or "0", and for Modify keeps only the changed
        /// attributes before adding the row.
        /// </summary>
        private void SetActions(ModList[] Mods, string TableName, string etapTable, ref ETCommonProps ETAPElement)
        {
            string pdeAttribs;
            ActionType at1 = Mods[0].TypeOfAction;

            if (at1 != ActionType.Remove)
            {
                ETAPElement.PdeAction = GetActionType(at1);

                #region PdeRow cleanup
                // Inservice flag needs to be written as 1 and 0
                // when ETAP compares it's an enumerator type
                if (ETAPElement.InService.ToString().ToUpper() == "TRUE")
                {
                    ETAPElement.InService = "1";
                }
                else if (ETAPElement.InService.ToString().ToUpper() == "FALSE")
                {
                    ETAPElement.InService = "0";
                }
                #endregion PdeRow cleanup

                // PDERowExchange is read after PdeAction and InService are set, so the stored XML
                // carries both.
                pdeAttribs = ETAPElement.PDERowExchange;
                if (ETAPElement.MyXMLTag() == m_GU.DevXMLTag(E_Num.norritixXFORM2W).ToUpper())
                {
                    pdeAttribs = HandleXFMR2WAnsi(ETAPElement.PDERowExchange);
                }

                // For Modify, the XML keeps only the changed attributes; an Add keeps them all.
                pdeAttribs = UpdateAttribList(Mods, pdeAttribs);

                AddToActionList(at1, TableName, etapTable, pdeAttribs, Mods);
            }
        }

        /// <summary>
        /// DataTransfer is shown as "Data Transfer"; any other action uses its enum name, for
        /// example "Modify".
        /// </summary>
        private string GetActionType(ActionType Action)
        {
            if (Action == ActionType.DataTransfer)
            {
                return "Data Transfer";
            }
            return Action.ToString();
        }

        /// <summary>
        /// Adds one row to the ActionList table for the current item and action, skipping the add
        /// when that item and action text already have a row. Stored text has apostrophes doubled.
        /// </summary>
        private void AddToActionList(ActionType ActionNo, string TableName, string etapType, string XMLCommand, ModList[] Mods, string eqCabID)
        {
            string userName = "";
            string sAction = "";
            string modId;
            try
            {
                userName = Environment.UserName;
                sAction = GetActionType(ActionNo);
                // For "Eq. Cable_3P", matched ignoring case, the row is keyed by eqCabID, and an
                // Add also records the XML under m_ItemNum in m_htDeviceEqCable.
                if (TableName.ToUpper() == "EQ. CABLE_3P")
                {
                    modId = eqCabID;
                    if (ActionNo == ActionType.Add)
                    {
                        m_htDeviceEqCable.Add(m_ItemNum, XMLCommand.Replace("'", "''"));
                    }
                }
                else
                {
                    modId = m_ItemNum;
                }

                DataTable ActionList = m_dsXchgParams.Tables[XchgParamTables.ActionList.ToString()];
                object[] keyVals = { modId, sAction.Replace("'", "''") };
                // The first action added for an item and action text is kept; later ones for the
                // same pair are ignored.
                if (!ActionList.Rows.Contains(keyVals))
                {
                    DataRow aRow = ActionList.NewRow();
                    aRow.BeginEdit();
                    aRow[ActionListColumns.ItemNo.ToString()] = modId;
                    aRow[ActionListColumns.ElementType.ToString()] = TableName.Replace("'", "''");
                    aRow[ActionListColumns.NORRITIXType.ToString()] = etapType;
                    aRow[ActionListColumns.ActionType.ToString()] = sAction.Replace("'", "''");
                    aRow[ActionListColumns.UserName.ToString()] = userName.Replace("'", "''");
                    aRow[ActionListColumns.Accept.ToString()] = AcceptAction(ActionNo);
                    aRow[ActionListColumns.XmlCommand.ToString()] = XMLCommand.Replace("'", "''");
                    aRow[ActionListColumns.Mods.ToString()] = FrameModList(Mods).Replace("'", "''");
                    aRow.EndEdit();
                    ActionList.Rows.Add(aRow);
                    aRow.AcceptChanges();
                    ActionList.AcceptChanges();
                }
            }
            catch (OleDbException ole)
            {
                // Only OleDbException is caught and shown; any other exception reaches the caller.
                MessageBox.Show(string.Format("Unexpected Error Message: {0}", ole.Message), m_AppName + ": AddToActionList: " + m_ItemNum, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void AddToActionList(ActionType ActionNo, string TableName, string etapType, string XMLCommand, ModList[] Mods)
        {
            // Uses an empty eqCabID, which matters only for the equipment cable table.
            AddToActionList(ActionNo, TableName, etapType, XMLCommand, Mods, string.Empty);
        }

        /// <summary>
        /// Returns "True" whatever the action, so every new row starts accepted; the bool Accept
        /// column converts the text.
        /// </summary>
        private string AcceptAction(ActionType AT)
        {
            return bool.TrueString;
        }

        /// <summary>
        /// Turns Modify or Rename changes into readable text, one line per attribute joined by
        /// CRLF. Any other action gives an empty string, and so does null.
        /// </summary>
        private string FrameModList(ModList[] Mods)
        {
            StringBuilder ModifiedList = new StringBuilder();

            if (Mods == null)
            {
                return "";
            }

            // Example: one change of kV from 11 to 13.8 gives " Attribute = kV Old Value = 11 New
            // Value = 13.8".
            if (Mods[0].TypeOfAction == ActionType.Modify | Mods[0].TypeOfAction == ActionType.Rename)
            {
                for (int i = 0; i < Mods.Length; i++)
                {
                    ModifiedList.Append(ModifiedList.Length > 0 ? "\r\n" : "");
                    ModifiedList.AppendFormat(" Attribute = {0}", Mods[i].AttribName);
                    ModifiedList.AppendFormat(" Old Value = {0}", Mods[i].OldVal);
                    ModifiedList.AppendFormat(" New Value = {0}", Mods[i].NewVal);
                }
            }
            else
            {
                ModifiedList.Append(string.Empty);
            }

            return ModifiedList.ToString();
        }
        #endregion Action Setting

        #region Dummy Feeder Management
        // This would call for specialized PDEScript functions. So we have to generate PDE.OLE script that simulates 
        // earlier pde script behaviour
        private void AddDummySPFeeder(ref XmlDocument ToPSList, out ArrayList spFeederList, out ArrayList addConList)
        {
            spFeederList = new ArrayList();
            addConList = new ArrayList();
            // PACounter carries across every GetInsertedSPFdrID call in this pass, so the adapter
            // IDs are taken in turn, DPA_0, DPA_1 and so on, skipping any already used.
            uint PACounter = 0;

            // build the feeders to be inserted if one bus is 2 element bus and other is a branch/PD
            m_ConList.TrimToSize();
            IEnumerator eCon = m_ConList.GetEnumerator();
            while (eCon.MoveNext())
            {
                ETConnect etCon = (ETConnect)eCon.Current;
                // Checks the From end of the connection; when an adapter is needed, a new
                // connection entry goes from the old From element to the adapter, and this
                // connection now starts at the adapter.
                if (SPFdrReqd(etCon.FromID, etCon.MyID))
                {
                    string insSPFdrID = GetInsertedSPFdrID(ref ToPSList, ref PACounter);
                    if (insSPFdrID != null)
                    {
                        spFeederList.Add(insSPFdrID);
                        ETConnect etSF = new ETConnect();
                        etSF.MyID = insSPFdrID;
                        etSF.MyTag = m_GU.DevXMLTag(E_Num.PhaseAdapter);
                        etSF.FromID = etCon.FromID;
                        etSF.FromTag = etCon.FromTag;
                        addConList.Add(etSF);
                        // Change the start of the original etCon to the start of the spFeeder
                        etCon.FromID = insSPFdrID;
                        etCon.FromTag = m_GU.DevXMLTag(E_Num.PhaseAdapter);
                    }
                }

                // The same splice on the To1 end: the new adapter entry starts at the old To1
                // element, and this connection's To1 now names the adapter.
                if (SPFdrReqd(etCon.MyID, etCon.To1ID))
                {
                    string insSPFdrID = GetInsertedSPFdrID(ref ToPSList, ref PACounter);
                    if (insSPFdrID != null)
                    {
                        spFeederList.Add(insSPFdrID);
                        ETConnect etSF = new ETConnect();
                        etSF.MyID = insSPFdrID;
                        etSF.MyTag = m_GU.DevXMLTag(E_Num.PhaseAdapter);
                        etSF.FromID = etCon.To1ID;
                        etSF.FromTag = etCon.To1Tag;
                        addConList.Add(etSF);
                        // Change the start of the original etCon to the start of the spFeeder
                        etCon.To1ID = insSPFdrID;
                        etCon.To1Tag = m_GU.DevXMLTag(E_Num.PhaseAdapter);
                    }
                }

                // The same splice on the To2 end.
                if (SPFdrReqd(etCon.MyID, etCon.To2ID))
                {
                    string insSPFdrID = GetInsertedSPFdrID(ref ToPSList, ref PACounter);
                    if (insSPFdrID != null)
                    {
                        spFeederList.Add(insSPFdrID);
                        ETConnect etSF = new ETConnect();
                        etSF.MyID = insSPFdrID;
                        etSF.MyTag = m_GU.DevXMLTag(E_Num.PhaseAdapter);
                        etSF.FromID = etCon.To2ID;
                        etSF.FromTag = etCon.To2Tag;
                        addConList.Add(etSF);
                        // Change the start of the original etCon to the start of the spFeeder
                        etCon.To2ID = insSPFdrID;
                        etCon.To2Tag = m_GU.DevXMLTag(E_Num.PhaseAdapter);
                    }
                }
            }
        }

        /// <summary>
        /// Returns true when exactly one of the two IDs has a phase entry other than "0" and that
        /// element's tag counts as a branch or protective device. Blank or null IDs, two "0"
        /// entries, or two non-"0" entries give false.
        /// </summary>
        private bool SPFdrReqd(string FromID, string ToID)
        {
            if (FromID == null || FromID.Trim().Length == 0 || ToID == null || ToID.Trim().Length == 0)
            {
                return false;
            }
            // An ID missing from m_htEquipPhaseList counts as "0".
            string FromStrPhReqd = Convert.ToString(0);
            string ToStrPhReqd = Convert.ToString(0);
            string FromTag = GetElementTagFromConList(FromID);
            string ToTag = GetElementTagFromConList(ToID);

            if (m_htEquipPhaseList.Contains(FromID))
            {
                FromStrPhReqd = (string)m_htEquipPhaseList[FromID];
            }
            if (m_htEquipPhaseList.Contains(ToID))
            {
                ToStrPhReqd = (string)m_htEquipPhaseList[ToID];
            }

            // For example, From missing from the list and To with "1" returns true only if To's
            // tag counts as a branch or PD.
            if (FromStrPhReqd == Convert.ToString(0) && ToStrPhReqd != Convert.ToString(0))
            {
                if (m_GU.IsBranch(ToTag) || m_GU.IsPD(ToTag))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            if (FromStrPhReqd != Convert.ToString(0) && ToStrPhReqd == Convert.ToString(0))
            {
                if (m_GU.IsBranch(FromTag) || m_GU.IsPD(FromTag))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Finds the first "DPA_n" ID, from PACounter upward, that no element in m_XmlDocFromPS or
        /// ToPSList uses as its ID. It moves PACounter past the ID it returns and returns null if
        /// the counter reaches uint.MaxValue.
        /// </summary>
        private string GetInsertedSPFdrID(ref XmlDocument ToPSList, ref uint PACounter)
        {
            string nodeVal;
            do
            {
                nodeVal = "DPA_" + PACounter;
                bool retVal = false;
                // Matches an element of any tag whose ID attribute equals the candidate.
                string xPath = String.Format("//*[@ID = '{0}']", nodeVal);
                if (m_XmlDocFromPS != null)
                {
                    XmlNode xn = m_XmlDocFromPS.SelectSingleNode(xPath);
                    if (xn != null)
                    {
                        retVal = true;
                    }
                }
                if (retVal == false)
                {
                    if (ToPSList != null)
                    {
                        XmlNode xn = ToPSList.SelectSingleNode(xPath);

                        if (xn != null)
                        {
                            retVal = true;
                        }
                    }
                }
                if (!retVal)
                {
                    break;
                }
                PACounter++;
            } while (PACounter < uint.MaxValue);

            if (PACounter >= uint.MaxValue)
            {
                return null;
            }

            string retNVal = "DPA_" + PACounter;
            // Moving past the returned ID keeps the next call from handing it out again before it
            // appears in either document.
            PACounter++;
            return retNVal;
        }

        /// <summary>
        /// Returns the tag of the first m_ConList entry whose MyID matches ElementID after trimming
        /// and ignoring case, or null if there is none. SPFdrReqd rejects null IDs before calling,
        /// which matters because ElementID is trimmed without a check.
        /// </summary>
        private string GetElementTagFromConList(string ElementID)
        {
            string ElePDETag = null;
            IEnumerator iCon = m_ConList.GetEnumerator();
            while (iCon.MoveNext())
            {
                ETConnect Con = (ETConnect)iCon.Current;
                if (Con != null && Con.MyID != null && Con.MyID.Trim().ToUpper().CompareTo(ElementID.Trim().ToUpper()) == 0)
                {
                    ElePDETag = Con.MyTag;
                    break;
                }
            }
            return ElePDETag;
        }

        #endregion Dummy Feeder Management

        #region Xml Helpers
        /// <summary>
        /// Returns true when the ID exactly matches one of seven names, case included, such as
        /// "Bus" or "Mtr", and gives that equipment type's name for the log; any other ID gives
        /// false and "".
        /// </summary>
        private bool EqualsDefaultETAPID(string ToPSID, out string type)
        {
            bool IDevalue = false;
            type = "";
            switch (ToPSID)
            {
                case "Bus":
                    type = "Bus";
                    IDevalue = true;
                    break;
                case "Cable":
                    type = "Cable";
                    IDevalue = true;
                    break;
                case "T":
                    type = "2-Winding Transformer";
                    IDevalue = true;
                    break;
                case "Lump":
                    type = "Lumped Load";
                    IDevalue = true;
                    break;
                case "Syn":
                    type = "Synchronous Motor";
                    IDevalue = true;
                    break;
                case "Load":
                    type = "Static Load";
                    IDevalue = true;
                    break;
                case "Mtr":
                    type = "Ind Motor";
                    IDevalue = true;
                    break;
            }
            return IDevalue;
        }

        /// <summary>
        /// Quotes an ID as an XPath string literal. An ID with both ' and " becomes a concat() of
        /// pieces, each quoted with the other mark. For example a'b"c gives concat("a'",'b"','c');
        /// an ID with only " is single-quoted, and any other ID is double-quoted.
        /// </summary>
        private static string ApostropheID(string ID)
        {

            string buildString = "";
            string subStr = "";
            bool HasApostrophe = ID.Contains("'");
            bool HasQuotes = ID.Contains("\"");
            if (HasApostrophe)
            {
                if (HasQuotes)
                {
                    buildString = "concat(";
                    for (int i = 0; i < ID.Length; i++)
                    {
                        char c = ID[i];
                        switch (c)
                        {
                            case '"':
                                buildString = buildString + '\'';
                                buildString += subStr;
                                buildString += "\"',";
                                if (subStr.Length != 0)
                                {
                                    subStr = subStr.Remove(0);
                                }
                                break;
                            case '\'':
                                buildString = buildString + '"';
                                buildString += subStr;
                                buildString += "'\",";
                                if (subStr.Length != 0)
                                {
                                    subStr = subStr.Remove(0);
                                }
                                break;
                            default:
                                subStr += ID[i];
                                break;
                        }
                    }
                    if (subStr.Length == 0)
                    {
                        // When the ID ends in a quote mark, the trailing comma is dropped before
                        // closing the concat.
                        buildString = buildString.Remove(buildString.Length - 1);
                        buildString += ")";
                    }
                    else
                    {
                        buildString += "'";
                        buildString += subStr;
                        buildString += "')";
                    }
                    return buildString;
                }
            }
            if (HasQuotes)
            {
                return "'" + ID + "'";
            }
            return "\"" + ID + "\"";
        }

        /// <summary>
        /// Compares one element's attribute XML with the model document and returns its actions. A
        /// match by OtiGUID gives Modify entries for changed attributes, or a single Remove when
        /// nothing changed. No match gives Add, or Remove with a logged conflict when the ID is a
        /// default model ID.
        /// </summary>
        private ModList[] DetermineAction(string sAttribList)
        {
            ModList[] Mods = new ModList[0];
            XmlNode xNodeETAP, matchNode = null;
            ArrayList myMods = new ArrayList();

            XmlDocument xmlMachRow = new XmlDocument();
            xmlMachRow.LoadXml(sAttribList);
            xNodeETAP = xmlMachRow.ChildNodes[0];

            // The element must carry an ID attribute; the OtiGUID, when present, is the key for
            // the lookup, and otherwise the ID is matched against OtiGUID.
            string ID = xNodeETAP.Attributes.GetNamedItem("ID").Value;
            string vmXmlTag = xNodeETAP.Name;
            string matchingNodeID;
            if (xNodeETAP.Attributes.GetNamedItem("OtiGUID") != null)
            {
                matchingNodeID = xNodeETAP.Attributes.GetNamedItem("OtiGUID").Value;
            }
            else
            {
                matchingNodeID = ID;
            }
            bool EquipmentEmitted = false;
            // Searches for elements of the same tag, at least one level below the root, whose
            // OtiGUID equals the key; only the first match is used.
            string xPath = String.Format("//*/{0}[@OtiGUID = '{1}']", vmXmlTag, matchingNodeID);
            if (matchingNodeID.Contains("'"))
            {
                // Keys containing an apostrophe would break the quoted literal, so they are
                // rebuilt through ApostropheID.
                xPath = String.Format("//*/{0}[@OtiGUID = {1}]", vmXmlTag, ApostropheID(matchingNodeID));
            }
            // m_XmlDocFromPS must already be loaded when this is called.
            XmlNodeList suspectedIDnodes = m_XmlDocFromPS.SelectNodes(xPath);
            if (suspectedIDnodes.Count > 0)
            {
                EquipmentEmitted = true;
                matchNode = suspectedIDnodes.Item(0);
            }
            if (EquipmentEmitted)
            {
                bool HasBeenModified = false;
                bool ReferenceDWGFlag = true;
                // Equal reference drawings, ignoring spaces and case, skip the attribute
                // comparison and the element counts as unchanged. A model node without
                // ReferenceDWG has its attributes compared.
                if (xNodeETAP.Attributes.GetNamedItem("ReferenceDWG") != null && matchNode.Attributes.GetNamedItem("ReferenceDWG") != null)
                {
                    string value1, value2;
                    value1 = xNodeETAP.Attributes["ReferenceDWG"].Value;
                    value2 = matchNode.Attributes["ReferenceDWG"].Value;
                    if (value1.Replace(" ", "").ToUpper() == value2.Replace(" ", "").ToUpper())
                    {
                        ReferenceDWGFlag = false;
                    }
                }
                if (ReferenceDWGFlag)
                {
                    foreach (XmlAttribute attrib in xNodeETAP.Attributes)
                    {
                        string ETAPes_PropName = attrib.Name;
                        // Only attributes that IsFreeFormatXLAttrib accepts are compared; the
                        // others never produce a change.
                        if (IsFreeFormatXLAttrib(ETAPes_PropName))
                        {
                            XmlNode psRow = null;
                            string ETAPVal = "";
                            string tStrFromMy;
                            bool HasNumValuesBeenModified = false;
                            bool AddToModList = false;
                            psRow = matchNode.Attributes.GetNamedItem(ETAPes_PropName);
                            tStrFromMy = attrib.Value;
                            if (psRow != null)
                            {

                                ETAPVal = psRow.Value;
                                // For the 2-winding transformer, the model's Temperature comes
                                // from GetCorrectTemperature rather than from the raw attribute.
                                if (vmXmlTag.ToUpper() == m_GU.DevXMLTag(E_Num.norritixXFORM2W).ToUpper() && ETAPes_PropName.ToUpper() == "TEMPERATURE")
                                {
                                    ETAPVal = GetCorrectTemperature(matchNode);
                                }

                                if (!m_GU.IsEnumeratedProp(ETAPes_PropName))
                                {
                                    if (m_GU.IsNumber(ETAPVal))
                                    {
                                        // For non-enumerated properties with a numeric model
                                        // value, a blank sheet value counts as 0, so blank against
                                        // "0" can compare equal.
                                        if (tStrFromMy.Trim().Length == 0)
                                        {
                                            tStrFromMy = "0";
                                        }
                                        if (m_GU.IsNumber(tStrFromMy))
                                        {
                                            if (ETAPes_PropName == "DynLinkToLib" && tStrFromMy == "0" && ETAPVal == "1" || tStrFromMy == "1" && ETAPVal == "0")
                                            {
                                                HasNumValuesBeenModified = false;
                                            }
                                            else
                                            {
                                                m_GU.CompareNumbersByValue(ref tStrFromMy, ref ETAPVal, out HasNumValuesBeenModified);
                                            }
                                        }
                                    }
                                }
                                else if (tStrFromMy.Trim().Length == 0)
                                {
                                    tStrFromMy = "0";
                                }
                                // The text comparison below runs only when
                                // HasNumValuesBeenModified is false.
                                if (!HasNumValuesBeenModified)
                                {
                                    // CableAccess is compared ignoring spaces and case, so "Top
                                    // Entry" equals "TOPENTRY".
                                    if (ETAPes_PropName.ToUpper() == "CABLEACCESS")
                                    {
                                        if (ETAPVal.Replace(" ", "").ToUpper() != tStrFromMy.Replace(" ", "").ToUpper())
                                        {
                                            HasBeenModified = AddToModList = true;
                                        }
                                    }
                                    else
                                    {
                                        // InService values "True" and "False" on either side
                                        // become "1" and "0", so a model "True" against a sheet
                                        // "1" counts as unchanged.
                                        if (ETAPes_PropName == "InService")
                                        {
                                            if (ETAPVal.Trim().ToUpper() == "TRUE")
                                            {
                                                ETAPVal = "1";
                                            }
                                            else if (ETAPVal.Trim().ToUpper() == "FALSE")
                                            {
                                                ETAPVal = "0";
                                            }
                                            if (tStrFromMy.Trim().ToUpper() == "TRUE")
                                            {
                                                tStrFromMy = "1";
                                            }
                                            else if (tStrFromMy.Trim().ToUpper() == "FALSE")
                                            {
                                                tStrFromMy = "0";
                                            }
                                        }

                                        if (ETAPVal.Trim().ToUpper() != tStrFromMy.Trim().ToUpper())
                                        {
                                            HasBeenModified = AddToModList = true;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // An attribute the model element lacks is always a change, shown
                                // with "**NOT MAPPED EARLIER**" as its old value.
                                HasBeenModified = AddToModList = true;
                                ETAPVal = "**NOT MAPPED EARLIER**";
                            }

                            if (AddToModList)
                            {
                                ModList LM = new ModList();
                                LM.TypeOfAction = ActionType.Modify;
                                LM.AttribName = ETAPes_PropName;
                                LM.OldVal = ETAPVal;
                                LM.NewVal = tStrFromMy;
                                myMods.Add(LM);
                            }
                        }
                    }
                }

                // An element found with no changes, or with equal reference drawings, yields a
                // single Remove, so SetActions adds nothing for it.
                if (!HasBeenModified)
                {
                    ModList LM = new ModList();
                    LM.TypeOfAction = ActionType.Remove;
                    myMods.Add(LM);
                }
                else
                {
                    myMods.TrimToSize();
                    Mods = new ModList[myMods.Count];
                    myMods.CopyTo(Mods);
                }
            }
            else
            {
                ModList LM = new ModList();
                string type;
                // A new element whose ID is a default model ID such as "Bus" is not added; the
                // conflict is written to m_LogETAPConflicts and to the log.
                if (EqualsDefaultETAPID(ID, out type))
                {
                    LM.TypeOfAction = ActionType.Remove;
                    string browserError = String.Format("\r\nThere is a conflict between the ETAP default ID and importing {0} ID ({1}).\n", vmXmlTag, ID);
                    m_GU.LogFileName = Path.GetFileName(m_GU.DataName).Replace("_PDC.XML", "_LOG.TXT");

                    m_LogETAPConflicts.Append(browserError);
                    m_LogETAPConflicts.Append(String.Format("\r\nThe element ID {0} conflicts with the ETAP default ID \"{0}\" of {1} equipment type. \nPlease rename this ID and import again\r\n\r\n", ID, type));
                    m_GU.LogSW.WriteLine(m_LogETAPConflicts.ToString());
                    m_GU.LogSW.Flush();

                }
                else
                {
                    LM.TypeOfAction = ActionType.Add;
                }
                myMods.Add(LM);
            }
            myMods.TrimToSize();
            Mods = new ModList[myMods.Count];
            myMods.CopyTo(Mods);

            xmlMachRow = null;
            xNodeETAP = null;
            matchNode = null;
            suspectedIDnodes = null;
            myMods = null;
            return Mods;
        }
        #endregion Xml Helpers
    }
}
