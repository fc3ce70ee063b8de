/*
 * Works out what to do with each device that arrives as XML and turns mapped field lists into bus
 * rows. DetermineAction looks up the device's GUID_SPEL in m_XmlDocFromPS. It answers with one Add
 * entry when the device is not found, Modify or Rename entries for attributes that differ, or a
 * single Remove entry when nothing differs. AddToActionList turns an action into an insert query
 * held in m_Actions, and WriteActionsToDB later runs all held queries in one transaction.
 * GetPDERow sends a field/value list to an Update method chosen by table name; the bus variants
 * fill a TormeLia object, take its ID from m_htUniqueOIDEquipIDList, register a connection through
 * AddCon and return the object's PDERowExchange string.
 */
using System;
using System.Collections;

using System.Xml;
using System.Windows.Forms;  //Added for message box
using System.Data.OleDb;
using System.Collections.Generic;

using TELTERIX;
using TormeLia;


namespace SyreRex
{
    public partial class DataEx
    {
        /// <summary>
        /// sAttribList must parse as XML, and its first node must carry ID and GUID_SPEL
        /// attributes; GetNamedItem returns null for a missing one, so the .Value read fails. The
        /// array returned always has at least one entry: Add, Remove, or one or more Modify/Rename
        /// entries. FrameModList relies on this because it reads the first element.
        /// </summary>
        private ModList[] DetermineAction(string sAttribList)
        {
            XmlDocument XMLDoc;
            XmlNode XMLDeviceNode;
            XmlNode XMLAttributeNode;
            XmlNode XMLListNode;
            XmlNodeList ChildNodes;
            XmlAttribute SPELAttrib;

            string sName, sValue, sKey, sSPELAttribVal;
            string sNodeName, sAttribName, sAttribVal, sSPELAttribName;
            bool bExists, bAttribFound, bAttribModified, bModify;

            ArrayList Mods;
            ModList[] mArr = new ModList[0];

            XMLListNode = null;
            Mods = new ArrayList();

            XMLDoc = new XmlDocument();
            XMLDoc.LoadXml(sAttribList);

            // Get the first node of the XML.

            XMLDeviceNode = XMLDoc.ChildNodes[0];

            sName = ((XmlAttribute)XMLDeviceNode.Attributes.GetNamedItem("ID")).Value;
            // GUID_SPEL is the only key used to find the counterpart element in m_XmlDocFromPS;
            // the ID is not used for matching.
            sSPELAttribVal = ((XmlAttribute)XMLDeviceNode.Attributes.GetNamedItem("GUID_SPEL")).Value;
            sNodeName = XMLDeviceNode.Name;

            bExists = false;

            sKey = "//*/" + sNodeName + "[@GUID_SPEL = '" + sSPELAttribVal + "']";         //2006-02-12
            // An apostrophe inside the value would close the single-quoted XPath literal early.
            // The key is therefore rebuilt from ApostropheID's result, without wrapping quotes.
            if (sSPELAttribVal.Contains("'"))
            {
                sKey = "//*/" + sNodeName + "[@GUID_SPEL = " + ApostropheID(sSPELAttribVal) + "]";
            }
           
            ChildNodes = m_XmlDocFromPS.SelectNodes(sKey);
            // Only the first matching element is compared; any further matches with the same
            // GUID_SPEL are ignored.
            if (ChildNodes.Count > 0)
            {
                bExists = true;
                XMLListNode = ChildNodes.Item(0);
            }

            if (bExists)
            {
                //The element with the GUID exists
                //Check for the modifications

                bModify = false;
                // Walks the incoming attributes, not the stored ones. An attribute present only on
                // the stored element is never looked at.
                foreach (XmlAttribute x in XMLDeviceNode.Attributes)
                {
                    //Get the attribute name for the first attribute
                    sAttribName = x.Name;
                    // Names rejected by IsSPELAttrib are skipped entirely, so they can never
                    // produce a Modify or Rename entry.
                    if (IsSPELAttrib(sAttribName))
                    {
                        XMLAttributeNode = null;
                        //Get the attribute with the same name in Etap
                        sAttribVal = sSPELAttribName = "";
                        bAttribFound = false;
                        bAttribModified = false;
                        // Looks up the attribute of the same name on the stored element. A null
                        // result means the attribute was never stored and goes to the else branch
                        // below.
                        XMLAttributeNode = XMLListNode.Attributes.GetNamedItem(sAttribName);
                        // Despite its name, sSPELAttribName holds the incoming value, while
                        // sAttribVal holds the stored one. They later become NewVal and OldVal.
                        sSPELAttribName = x.Value;

                        if (XMLAttributeNode != null)
                        {
                            sAttribVal = XMLAttributeNode.Value;

                            // For two-winding transformer elements, the stored Temperature is not
                            // used directly. It is rebuilt from the stored Temp1/Temp2 pair so
                            // that it has the same form as the incoming value.
                            if (sNodeName.ToUpper() == m_GU.DevXMLTag(E_Num.norritixXFORM2W).ToUpper() && sAttribName.ToUpper() == "TEMPERATURE")
                            {
                                sAttribVal = GetCorrectTemperature(XMLListNode);
                            }

                            //Convert the value to exact ETAP format. This Number representation has  many forms in SPEL.
                            if (!m_GU.IsEnumeratedProp(sAttribName)) // whether property is a number
                            {
                                // A non-enumerated attribute whose stored value is not a number
                                // skips the numeric check, and bAttribModified stays false. It is
                                // then handled by the text comparison below.
                                if (m_GU.IsXmlNumber(sAttribVal)) // to see whether its a valid number
                                {
                                    // An empty incoming value is replaced by the stored one, so
                                    // the two compare equal and no change is recorded for that
                                    // attribute.
                                    if (sSPELAttribName.Trim().Length == 0)
                                    {
                                        sSPELAttribName = sAttribVal;  // If the mapped SPEL property is empty, ignore.
                                    }

                                    // Eliminate unit in line length property.
                                    if (sAttribName == "LengthValue")
                                    {
                                        // Only the incoming LengthValue is passed through
                                        // GetLengthNoUnit before the numeric comparison; the
                                        // stored value is left as it is.
                                        sSPELAttribName = GetLengthNoUnit(sSPELAttribName);
                                    }

                                    // Both strings go in by ref. The OldVal/NewVal recorded
                                    // further down are whatever this call leaves in them, and
                                    // bAttribModified comes out as its verdict.
                                    m_GU.CompareNumbersByValue(ref sSPELAttribName, ref sAttribVal, out bAttribModified); //If numeric values are differnt from etap, 
                                                                                                               //modification is made
                                }
                            }
                            else
                            {
                                if (sSPELAttribName.Trim().Length == 0)
                                {
                                    sSPELAttribName = sAttribVal;  // If the mapped SPEL property is empty, ignore.
                                }
                            }

                            //Checking for modifications and updating the ETAP id to SPEL ids in case of modify
                            if (!bAttribModified)
                            {
                                if (sAttribName.ToUpper() == "CABLEACCESS" || sAttribName.ToUpper() == "COMMENTTEXT")
                                {
                                    // Comment may have multiple lines seperated by line feed, while SPEL doesn't have line
                                    // Replace ETAP line feed with single space " ".
                                    // Also remove all "spaces", capitalize text and replace all "LF" with " " before comparing
                                    string sTemp1 = sAttribVal.Replace(" ", "").Replace(ETCommonProps.NEW_LINE_SEP,"").ToUpper().Replace("\n","");
                                    string sTemp2 = sSPELAttribName.Replace(" ", "").Replace(ETCommonProps.NEW_LINE_SEP, "").ToUpper().Replace("\n", "");
                                    if (sTemp1 != sTemp2)
                                    {
                                        // bModify marks that the device as a whole changed, and
                                        // bAttribFound marks that this attribute gets an entry.
                                        // They are set together, so every change that is counted
                                        // is also recorded.
                                        bModify = bAttribFound = true;
                                    }
                                }
                                else
                                {  // capitalized comparison
                                    // All other attributes compare trimmed and case-insensitively,
                                    // so " abc" and "ABC" are treated as unchanged.
                                    if (sAttribVal.Trim().ToUpper() != sSPELAttribName.Trim().ToUpper())
                                    {
                                        bModify = bAttribFound = true;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // An incoming attribute that the stored element lacks always counts as
                            // a change. The marker text stands in as its old value in the log and
                            // action list.
                            bModify = bAttribFound = true;
                            sAttribVal = "**NOT MAPPED EARLIER**";
                        }

                        if (bAttribFound)
                        {
                            ModList Mod = new ModList();
                            //Checking for Renamed Device
                            if (sAttribName.ToUpper().CompareTo("ID") == 0)
                            {
                                Mod.TypeOfAction = ActionType.Rename;
                            }
                            else
                            {
                                Mod.TypeOfAction = ActionType.Modify;
                            }

                            Mod.AttribName = sAttribName;
                            Mod.OldVal = sAttribVal;
                            Mod.NewVal = sSPELAttribName;
                            try
                            {
                                // The key is the device GUID_SPEL. A second changed attribute on
                                // the same device tries to add the same key, and Hashtable.Add
                                // throws. That exception is caught and written to the console, so
                                // the first OtiGUID stored is kept. A stored element without
                                // OtiGUID also ends up here.
                                m_htOtiGuidAndMod.Add(sSPELAttribVal, ((XmlAttribute)XMLListNode.Attributes.GetNamedItem("OtiGUID")).Value);
                            }
                            catch (System.Exception exc)
                            {
                                System.Console.Write(exc.Message);
                            }
                            Mods.Add(Mod);
                        }
                    }
                }
                // When the element exists and no attribute differs, a lone Remove-typed entry is
                // returned and nothing is logged.
                if (!bModify)
                {
                    ModList Mod = new ModList();
                    Mod.TypeOfAction = ActionType.Remove;
                    Mods.Add(Mod);
                }
                else
                {
                    Mods.TrimToSize();
                    mArr = new ModList[Mods.Count];
                    Mods.CopyTo(mArr);
                    // Only the Modify/Rename case writes to the log. The array is then rebuilt
                    // identically below.
                    AddModsToLog(mArr);
                }
            }
            else
            {
                //Operation is ADD
                ModList Mod = new ModList();
                Mod.TypeOfAction = ActionType.Add;
                Mods.Add(Mod);
            }
            // Runs for every branch, so the result is the list as built above, with at least one
            // element.
            Mods.TrimToSize();
            mArr = new ModList[Mods.Count];
            Mods.CopyTo(mArr);

            XMLDoc = null; XMLDeviceNode = null; XMLAttributeNode = null; XMLListNode = null;
            ChildNodes = null; SPELAttrib = null; Mods = null;

            return mArr;
        }


        // Retrieve temparature from two temperature properties

        private string GetCorrectTemperature(XmlNode Trafo2W)
        {
            string strRet;
            // Both Temp1 and Temp2 must exist on the node, otherwise the .Value read fails.
            string sTemp1 = ((XmlAttribute)Trafo2W.Attributes.GetNamedItem("Temp1")).Value.Trim();
            string sTemp2 = ((XmlAttribute)Trafo2W.Attributes.GetNamedItem("Temp2")).Value.Trim();

            // Examples: "40" and "40" give "40"; "40" and "65" give "40/65"; "40" and "" give
            // "40", because an empty Temp2 adds no slash.
            if (sTemp1 == sTemp2)   // if temp1 and temp2 are identical, temp1 wass used for etap
            {
                strRet = sTemp1;
            }
            else
            {
                strRet = sTemp1 + (sTemp2.Length > 0 ? ("/" + sTemp2) : "");
            }
            return strRet;
        }

        /// <summary>
        /// Returns false for the listed names (compared trimmed and uppercased) and true for all
        /// others. The excluded set includes GUID_SPEL, the match key, and values this file sets
        /// itself during mapping, such as UserField7, IID, ExtRef, LocX, LocY and Len.
        /// </summary>
        private bool IsSPELAttrib(string AttribName)
        {
            bool bRet = true;

            switch (AttribName.Trim().ToUpper())
            {
                case "PDEACTION":
                    bRet = false;
                    break;
                case "PDEDUMPSTER":
                    bRet = false;
                    break;
                case "TYPICALDATAFLAG":
                    bRet = false;
                    break;
                case "KVABUTTON":
                    bRet = false;
                    break;
                case "PARENTTYPE":
                    bRet = false;
                    break;
                case "PARENTNAME":
                    bRet = false;
                    break;
                case "CABLELIBFLAG":
                    bRet = false;
                    break;
                case "EXTREF":
                    bRet = false;
                    break;
                case "IID":
                    bRet = false;
                    break;
                case "LOCX":
                    bRet = false;
                    break;
                case "LOCY":
                    bRet = false;
                    break;
                case "LEN":
                    bRet = false;
                    break;
                case "XORIENTATION":
                    bRet = false;
                    break;
                case "BUS":
                    bRet = false;
                    break;
                case "FROMBUS":
                    bRet = false;
                    break;
                case "TOBUS":
                    bRet = false;
                    break;
                case "USERFIELD7":
                    bRet = false;
                    break;
                case "GUID_SPEL":
                    bRet = false;
                    break;
            }
            return bRet;
        }
        private void AddModsToLog(ModList[] Mods)
        {
            // Writes one log item under the Modifying message, with the formatted
            // attribute/old/new lines as its text.
            m_XmlLog.AddItemNode(m_3PMsgs[(Int32)Msg3P.Modifying].Name, "Modified Attributes", FrameModList(Mods));
        }

        /// <summary>
        /// Runs every query collected in m_Actions, in list order, inside one ReadCommitted
        /// transaction on m_conPD. The connection must already be open for BeginTransaction. Commit
        /// happens only after every query succeeds. On the first failure, strQuery still holds the
        /// query that failed, and the second message box shows it.
        /// </summary>
        private void WriteActionsToDB()
        {
            string strQuery = string.Empty;

            m_Actions.TrimToSize();
            try
            {
                OleDbCommand Cmd = new OleDbCommand();
                Cmd.CommandType = System.Data.CommandType.Text;
                Cmd.Connection = m_conPD;

                OleDbTransaction TRN = m_conPD.BeginTransaction(System.Data.IsolationLevel.ReadCommitted);
                Cmd.Transaction = TRN;

                for (int nActionCntr = 0; nActionCntr < m_Actions.Count; ++nActionCntr)
                {
                    strQuery = m_Actions[nActionCntr].ToString();
                    Cmd.CommandText = strQuery;
                    // Each entry is used verbatim as SQL text; the quoting was done when
                    // AddToActionList built it.
                    Cmd.ExecuteNonQuery();
                }
                TRN.Commit();
                Cmd.Dispose();
                Cmd = null;
            }
            catch (Exception e)
            {
                MessageBox.Show("Unexpected error while writing actions to database. No actions will be generated." + "\r\n" +
                                "\r\n" + "Click on OK to view details.", m_AppName + ": WriteActionsToDB", MessageBoxButtons.OK, MessageBoxIcon.Error);
                MessageBox.Show("An attempt to execute query" + "\r\n" + "\r\n" + strQuery + " " + "\r\n" + "\r\n" +
                                "failed!. One of the reasons may be existence of duplicate equipment IDs. " + "\r\n" +
                                "The exact error message is:" + "\r\n" +
                                "\r\n" + " " + e.Message + ".",
                                m_AppName + ": WriteActionsToDB", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Builds one insert statement from the QRY_InsertToActionList template through
        /// string.Format, filling placeholders 0 to 7, and queues it in m_Actions. Every text
        /// argument except AcceptAction's result has its apostrophes doubled for use inside SQL
        /// literals. TableName and XMLCommand must be non-null, because they are trimmed or
        /// replaced directly.
        /// </summary>
        private void AddToActionList(ActionType ActionNo, string TableName, string ETAPType, string XMLCommand, ModList[] Mods)
        {
            string sUser, sItemNum;
            string sTable = "";
            string sActionType = "";

            sUser = System.Environment.UserName;
            if (TableName.Trim().Length > 0)
            {
                sTable = TableName;
            }

            sActionType = GetActionType(ActionNo);
            // The item label is the prefixed item id followed by m_ItemNum in parentheses. For
            // example, with m_tItemNum "B1" and m_ItemNum "Bus 1" on table "Eq. Cable_3P", the
            // label is "Cable_B1 (Bus 1)". A null m_ItemNum gives "B1 ()" on other tables.
            sItemNum = m_tItemNum;	// m_tItemNum is actually the item id.
            if (TableName.CompareTo("Eq. Cable_3P") == 0)
            {
                sItemNum = "Cable_" + m_tItemNum;
            }
            else if (TableName == ElementType.ProtectionRelay.ToString())
            {
                sItemNum = m_CTPREFIX + m_tItemNum;
            }
            else if (TableName == ElementType.OverloadRelay.ToString())
            {
                sItemNum = m_CTPREFIX + m_tItemNum;
            }
            // Apostrophes are doubled before the parenthesised part is appended, and that part is
            // escaped separately, so the whole label is escaped exactly once.
            sItemNum = sItemNum.Replace("'", "''");
            sItemNum = sItemNum + " (" + (m_ItemNum ?? "").Replace("'", "''") + ")";

            try
            {
                string szQuery = GetMsg("QRY_InsertToActionList");
                szQuery = string.Format(szQuery, sItemNum, sTable.Replace("'", "''"), (ETAPType ?? "").Replace("'", "''"), sActionType.Replace("'", "''"), sUser.Replace("'", "''"), AcceptAction(ActionNo), XMLCommand.Replace("'", "''"), FrameModList(Mods).Replace("'", "''"));

                m_Actions.Add(szQuery);
            }
            catch (OleDbException e)
            {
                MessageBox.Show(e.Message);
            }
        }
        /// <summary>
        /// Gives the matching m_Details global flag as a string for Add, Modify, Rename and Delete.
        /// Any other action type, such as Remove, yields "False".
        /// </summary>
        private string AcceptAction(ActionType AT)
        {
            switch (AT)
            {
                case ActionType.Add:
                    return Convert.ToString(m_Details.GlobalAdd);
                case ActionType.Modify:
                    return Convert.ToString(m_Details.GlobalModify);
                case ActionType.Rename:
                    return Convert.ToString(m_Details.GlobalRename);
                case ActionType.Delete:
                    return Convert.ToString(m_Details.GlobalDelete);
            }
            return false.ToString();
        }
        /// <summary>
        /// Returns "" for null, and also when the first entry is not Modify or Rename. Otherwise it
        /// joins all entries, one per line, separated by "\n". An empty array is not allowed,
        /// because the first element is read. Example for two entries: " Attribute = Rating Old
        /// Value = 10 New Value = 12\n Attribute = ID Old Value = B1 New Value = B2".
        /// </summary>
        private string FrameModList(ModList[] Mods)
        {
            string strRet = "";

            if (Mods == null)
            {
                return "";
            }

            if ((Mods[0].TypeOfAction == ActionType.Modify) | (Mods[0].TypeOfAction == ActionType.Rename))
            {
                for (int index = 0; index < Mods.Length; index++)
                {
                    // Adds the newline separator only once something has already been written, so
                    // the text neither starts nor ends with "\n".
                    strRet = strRet.Length > 0 ? strRet + "\n" : "";
                    strRet = strRet + " Attribute = " + Mods[index].AttribName;
                    strRet = strRet + " Old Value = " + Mods[index].OldVal;
                    strRet = strRet + " New Value = " + Mods[index].NewVal;
                }
            }
            else
                strRet = "";
            return strRet;
        }

        /// <summary>
        /// Shows the action list dialog modally. AddToDumpster is read after the dialog closes and
        /// before Dispose, so the user's choice survives disposal.
        /// </summary>
        private DialogResult ShowActionList()
        {
            DialogResult ReturnValue;
            IxveFen.ActionList objActionList = new IxveFen.ActionList(m_ProjectPathAndName, true, "SPEL");
            ReturnValue = objActionList.ShowDialog();
            m_AddToDumpster = objActionList.AddToDumpster;
            objActionList.Dispose();
            return ReturnValue;
        }
        /// <summary>
        /// Chooses the Update method by comparing Table3P with ElementType member names. Any name
        /// not listed leaves the result empty and MapSuccess false. Bus, LocalPanel and JunctionBox
        /// share UpdateBus, which receives the table name. The eight heater-like types share
        /// UpdateHeater.
        /// </summary>
        private string GetPDERow(string Table3P, ArrayList ETAPFields, ArrayList FieldVals, out bool MapSuccess)
        {
            string sRet = string.Empty;

            MapSuccess = false;
            if (Table3P == ElementType.Bus.ToString() || Table3P == ElementType.LocalPanel.ToString() || Table3P == ElementType.JunctionBox.ToString())
            {
                sRet = UpdateBus(ETAPFields, FieldVals, Table3P, out MapSuccess);
            }
            else if (Table3P == ElementType.DCBus.ToString())
            {
                sRet = UpdateDCBus(ETAPFields, FieldVals, out MapSuccess);
            }
            else if (Table3P == ElementType.Cable.ToString())
            {
                sRet = UpdateCable(ETAPFields, FieldVals, out MapSuccess);
            }
            else if (Table3P == ElementType.Generator.ToString())
            {
                sRet = UpdateGenerator(ETAPFields, FieldVals, out MapSuccess);
            }
            else if (Table3P == ElementType.Heater.ToString() ||
                    Table3P == ElementType.HeatTrace.ToString() ||
                    Table3P == ElementType.Resistor.ToString() ||
                    Table3P == ElementType.OtherElectEquipment_LightingFixture.ToString() ||
                    Table3P == ElementType.OtherElectEquipment_SocketOutlet.ToString() ||
                    Table3P == ElementType.OtherElectEquipment_WeldingOutlet.ToString() ||
                    Table3P == ElementType.Cabinet.ToString()||
                    Table3P == ElementType.Instrument.ToString()
               )
            {
                sRet = UpdateHeater(ETAPFields, FieldVals, out MapSuccess, Table3P);
            }
            else if (Table3P == ElementType.OtherElectEquipment_LumpedLoad.ToString())
            {
                sRet = UpdateLumpedLoad(ETAPFields, FieldVals, out MapSuccess, Table3P);
            }
            else if (Table3P == ElementType.Transformer_2W.ToString())
            {
                sRet = UpdateTwoWindingTransformer(ETAPFields, FieldVals, out MapSuccess);
            }
            else if (Table3P == ElementType.Transformer_3W.ToString())
            {
                sRet = UpdateThreeWindingTransformer(ETAPFields, FieldVals, out MapSuccess);
            }
            else if (Table3P == ElementType.CircuitBreaker_LowVoltage.ToString())
            {
                sRet = UpdateLVCircuitBreaker(ETAPFields, FieldVals, out MapSuccess);
            }
            else if (Table3P == ElementType.CircuitBreaker_HighVoltage.ToString())
            {
                sRet = UpdateHVCircuitBreaker(ETAPFields, FieldVals, out MapSuccess);
            }
            else if (Table3P == ElementType.CircuitBreaker_Recloser.ToString())
            {
                sRet = UpdateRecloser(ETAPFields, FieldVals, out MapSuccess);
            }
            else if (Table3P == ElementType.VariableFrequencyDrive.ToString())
            {
                sRet = UpdateVFD(ETAPFields, FieldVals, out MapSuccess);
            }
            else if (Table3P == ElementType.Contactor.ToString() ||
                    Table3P == ElementType.Starter.ToString()
                )
            {
                // Contactor and Starter share one mapper, which is told which of the two it is
                // handling.
                sRet = UpdateContactor(Table3P, ETAPFields, FieldVals, out MapSuccess);
            }
            else if (Table3P == ElementType.OverloadRelay.ToString())
            {
                sRet = UpdateOverloadRelay(ETAPFields, FieldVals, out MapSuccess);
            }
            else if (Table3P == ElementType.OverloadHeater.ToString())
            {
                sRet = UpdateOverloadHeater(ETAPFields, FieldVals, out MapSuccess);
            }
            else if (Table3P == ElementType.DisconnectSwitch.ToString())
            {
                sRet = UpdateDisconnectSwitch(ETAPFields, FieldVals, out MapSuccess);
            }
            else if (Table3P == ElementType.Capacitor.ToString())
            {
                sRet = UpdateCapacitor(ETAPFields, FieldVals, out MapSuccess);
            }
            else if (Table3P == ElementType.Motor.ToString())
            {
                // Machine = 0;  Lumped Load = 1
                sRet = UpdateIndMotor(ETAPFields, FieldVals, 0, out MapSuccess);
            }
            else if (Table3P == ElementType.Motor_Synchronous.ToString())
            {
                sRet = UpdateSynMotor(ETAPFields, FieldVals, out MapSuccess);
            }
            else if (Table3P == ElementType.Motor_MOV.ToString())
            {
                sRet = UpdateMOV(ETAPFields, FieldVals, out MapSuccess);
            }
            else if (Table3P == ElementType.Fuse.ToString())
            {
                sRet = UpdateFuse(ETAPFields, FieldVals, out MapSuccess);
            }
            else if (Table3P == ElementType.OffSitePower.ToString())
            {
                sRet = UpdateOffSitePower(ETAPFields, FieldVals, out MapSuccess);
            }
            else if (Table3P == ElementType.CurrentTransformer.ToString())
            {
                sRet = UpdateCT(ETAPFields, FieldVals, out MapSuccess);
            }
            else if (Table3P == ElementType.UPS.ToString())
            {
                sRet = UpdateUPS(ETAPFields, FieldVals, out MapSuccess);
            }
            else if (Table3P == ElementType.CurrentLimitingReactor.ToString())
            {
                sRet = UpdateReactor(ETAPFields, FieldVals, out MapSuccess);
            }
            else if (Table3P == ElementType.Busway.ToString())
            {
                sRet = UpdateImpedance(ETAPFields, FieldVals, out MapSuccess);
            }
            else if (Table3P == ElementType.HarmonicFilter.ToString())
            {
                sRet = UpdateHarmFilter(ETAPFields, FieldVals, out MapSuccess);
            }
            else if(Table3P == ElementType.BatteryCharger.ToString())
            {
                sRet = UpdateCharger(ETAPFields, FieldVals, out MapSuccess);
            }
            
            return sRet;
        }

        /// <summary>
        /// Maps the fields twice. First it builds a TalviRix.Bus through m_SpelPDE and adds it to
        /// BusList whenever that mapping yields a Bus, even if the TormeLia mapping below fails.
        /// Then it fills an ETBUS. It returns the row string with MapSuccess true, or an empty
        /// string with MapSuccess false when a column is unmapped or an exception occurs.
        /// </summary>
        private string UpdateBus(ArrayList ETAPFields, ArrayList FieldVals, string TableName3P, out bool MapSuccess)
        {
            string sRetUpdateCable = "";

            TormeLia.ETBUS objBus;
            Pos objPos;

            //Initialize
            objBus = new TormeLia.ETBUS();
          
            TalviRix.Bus spel_Bus = new TalviRix.Bus();
            spel_Bus = m_SpelPDE.MapData(spel_Bus, ETAPFields, FieldVals, @"Bus", false) as TalviRix.Bus;
            if (spel_Bus != null)
            {
                m_SpelPDE.Components.BusList.Add(spel_Bus);
            }

            try
            {
                MapSuccess = false;
                objBus.CreateNameAndValArrays();
                objBus.ValidateProps = true;
                objBus.MappedFields = (ArrayList)ETAPFields;
                // construct mapped bus data row in TormeLia
                sRetUpdateCable = objBus.MapData((ArrayList)ETAPFields, (ArrayList)FieldVals);
                // A non-empty result names the first column MapData could not map. That column is
                // logged and the bus is dropped from the row output.
                if (sRetUpdateCable.Length > 0)
                {
                    m_XmlLog.AddItemNode(m_3PMsgs[(Int32)Msg3P.ColNotMapped].Name, m_ItemNum, "FirstNotMappedColumn", sRetUpdateCable);
                    return string.Empty;
                }
                objBus.UserField7 = "SmartPlant";
                
                // The ETAP ID comes from the GUID_SPEL lookup. A GUID with no entry makes this
                // line fail and falls into the catch below.
                objBus.ID = m_htUniqueOIDEquipIDList[objBus.GUID_SPEL].ToString();
                // Each call gets a fresh unique number as IID, and ExtRef is set to the same
                // value.
                objBus.IID = Convert.ToString(m_GU.UniqueNum);
				objBus.ExtRef = objBus.IID;

                objBus.Phase = GetBusPhase(objBus.Phase);
                objBus.Standard = GetStandard(objBus.Standard);
                objBus.ContinuousAmp = GetAmp(objBus.ContinuousAmp);
                objBus.NominalkV = GetkV(objBus.NominalkV);

                PrimAndSeckV temppair = new PrimAndSeckV();
                temppair.primkV = objBus.NominalkV;

                // Records the bus nominal kV by ID for later use. If a bus ID is already present,
                // its first entry is kept.
                if (!ElementAndkV.ContainsKey(objBus.ID))
                {
                    ElementAndkV.Add(objBus.ID, temppair);
                }

                // Orientation is determined by position. Therefore, calculating position difference is enough to determine the length of bus.
                objPos = (Pos)m_htEquipPos[objBus.ID];

                // Determine length from bus endpoint
                if (objPos.X1 == objPos.X2) // Bus IS vertical
                {
                    // Worked example for a vertical bus: X1 = X2 = 100, Y1 = 40, Y2 = 160 gives
                    // Len 120, and the midpoint set below gives LocX 100, LocY 100. An ID missing
                    // from m_htEquipPos makes these reads fail and lands in the catch.
                    objBus.Len = m_GU.CXmlString(Math.Abs(objPos.Y1 - objPos.Y2));
                }
                else if (objPos.Y1 == objPos.Y2) // Bus IS Horiz.
                {
                    objBus.Len = m_GU.CXmlString(Math.Abs(objPos.X1 - objPos.X2));
                }
                else if (objPos.X2 != 0 || objPos.Y2 != m_ETAPXYMax)
                {
                    // When the endpoints line up on neither axis, Len is blanked. The exception is
                    // a second endpoint of exactly (0, m_ETAPXYMax), where Len keeps the value
                    // MapData set.
                    objBus.Len = "";  //assumed value of diagonal bus
                }

                // Determine position of bus in ETAP
                objBus.LocX = m_GU.CXmlString((objPos.X1 + objPos.X2) / 2);
                objBus.LocY = m_GU.CXmlString((objPos.Y1 + objPos.Y2) / 2);

                // For a blanked length, the location moves from the midpoint to the first
                // endpoint.
                if (objBus.Len == "")
                {
                    objBus.LocX = m_GU.CXmlString(objPos.X1);
                    objBus.LocY = m_GU.CXmlString(objPos.Y1);
                }

                // Compared against the raw table name; only junction boxes get Node "1".
                if (TableName3P == "JunctionBox")
                {
                    objBus.Node = "1";
                }

                // GetStandard returns "" for both empty and unrecognised values, so either one
                // falls back here to the project standard: ANSI if the project uses ANSI, IEC
                // otherwise, written as a numeric string.
                if (objBus.Standard.Trim().Length == 0)
                {
                    if (m_GU.NORRITIXProjectStandard == NortaNo.ElectricalStandards.ANSI)
                    {
                        objBus.Standard = Convert.ToByte(NortaNo.ElectricalStandards.ANSI).ToString();
                    }
                    else
                    {
                        objBus.Standard = Convert.ToByte(NortaNo.ElectricalStandards.IEC).ToString();
                    }
                }

                // Validation messages collected by the ETBUS are logged, but they do not stop the
                // bus from being returned as mapped.
                if (objBus.MsgList.Length > 0) m_XmlLog.AddItemNode(m_3PMsgs[(Int32)Msg3P.InternalValidation].Name, m_ItemNum, "InternalMessages", objBus.MsgList);

                TormeLia.ETConnect objCon;
                objCon = new TormeLia.ETConnect();
                objCon.MyID = objBus.ID;
                objCon.MyExtRef = objBus.IID;
                objCon.MyIID = objBus.IID;
                objCon.MyTag = m_GU.DevXMLTag(E_Num.norritixBUS);
                // Registers the bus as a connection endpoint, tagged as a bus, with IID and ExtRef
                // set to the same number.
                AddCon(objCon);
                objCon = null;

                MapSuccess = true;
                return objBus.PDERowExchange;  // construct the result sting for modification result xml file.
            }
            catch (Exception e)
            {
                // Any failure after mapping starts shows a message box and returns an empty row.
                MapSuccess = false;
                MessageBox.Show("Unexpected error message: " + e.Message + ". Data may not be transferred correctly.",
                                m_AppName + ": UpdateBus: " + m_ItemNum, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return string.Empty;
            }
        }

        /// <summary>
        /// Case-insensitive. "IEC" maps to the IEC value and "NEC" to the ANSI value, each as an
        /// integer string. Empty input returns "" without a log entry. Any other text is logged
        /// with its original spelling and also returns "".
        /// </summary>
        private string GetStandard(string SPELStandard)
        {
            string strETAPStandard = SPELStandard.Trim().ToUpper();
            if (strETAPStandard.Length == 0)
            {
                return "";
            }
            else if (strETAPStandard == "IEC")
            {
                return Convert.ToString((int)NortaNo.ElectricalStandards.IEC);
            }
            else if (strETAPStandard == "NEC")          //2005-10-17
            {                                           //2005-10-17
                return Convert.ToString((int)NortaNo.ElectricalStandards.ANSI);                    //2005-10-17
            }                                           //2005-10-17
            else
            {
                m_XmlLog.AddItemNode(m_3PMsgs[(int)Msg3P.BusInvalidConformityToStandard].Name, m_ItemNum, "ConformityToStandard", SPELStandard); 
                return "";
            }
        }
        /// <summary>
        /// Case-insensitive. Both three-phase arrangements, 3-wire and 4-wire, map to _3Phase. An
        /// unrecognised text is logged, in trimmed uppercase form, and also defaults to _3Phase.
        /// The result is the enum's integer value as a string.
        /// </summary>
        private string GetBusPhase(string BusBarArrangement)
        {
            PhaseWires ePhase;
            string strPhase = BusBarArrangement.Trim().ToUpper();

            if (strPhase == "1 PHASE, 2 WIRE")
            {
                ePhase = PhaseWires._2Wire1Phase;
            }
            else if (strPhase == "1 PHASE, 3 WIRE")
            {
                ePhase = PhaseWires._3Wire1Phase;
            }
            else if (strPhase == "3 PHASE, 3 WIRE")
            {
                ePhase = PhaseWires._3Phase;
            }
            else if (strPhase == "3 PHASE, 4 WIRE")
            {
                ePhase = PhaseWires._3Phase;
            }
            else
            {
                ePhase = PhaseWires._3Phase;
                m_XmlLog.AddItemNode(m_3PMsgs[(int)Msg3P.BusInvalidBusBarArrangement].Name, m_ItemNum, "BusBarArrangement", strPhase);
            }
            return Convert.ToString((int)ePhase);
        }

        /// <summary>
        /// Follows the same steps as UpdateBus, with these differences: no TalviRix bus, no
        /// ElementAndkV entry and no junction-box node. A diagonal bus only raises a message box
        /// and keeps the midpoint location and the Len from MapData. The error caption reads
        /// UpdateBus.
        /// </summary>
        private string UpdatePanel(ArrayList ETAPFields, ArrayList FieldVals, out bool MapSuccess)
        {
            string sRetUpdateCable = "";

            TormeLia.ETBUS objBus;
            Pos objPos;

            //Initialize
            objBus = new TormeLia.ETBUS();

            try
            {
                MapSuccess = false;
                objBus.CreateNameAndValArrays();
                objBus.ValidateProps = true;
                objBus.MappedFields = (ArrayList)ETAPFields;
                // construct mapped bus data row in TormeLia
                sRetUpdateCable = objBus.MapData((ArrayList)ETAPFields, (ArrayList)FieldVals);
                if (sRetUpdateCable.Length > 0)
                {
                    m_XmlLog.AddItemNode(m_3PMsgs[(Int32)Msg3P.ColNotMapped].Name, m_ItemNum, "FirstNotMappedColumn", sRetUpdateCable);
                    return string.Empty;
                }
                objBus.UserField7 = "SmartPlant";

                objBus.ID = m_htUniqueOIDEquipIDList[objBus.GUID_SPEL].ToString();
                objBus.IID = Convert.ToString(m_GU.UniqueNum);
                objBus.ExtRef = objBus.IID;

                objBus.Phase = GetBusPhase(objBus.Phase);
                objBus.Standard = GetStandard(objBus.Standard);
                objBus.ContinuousAmp = GetAmp(objBus.ContinuousAmp);
                objBus.NominalkV = GetkV(objBus.NominalkV);

                // Orientation is determined by position. Therefore, calculating position difference is enough to determine the length of bus.
                objPos = (Pos)m_htEquipPos[objBus.ID];

                // Determine length from bus endpoint
                if (objPos.X1 == objPos.X2) // Bus IS vertical
                {
                    objBus.Len = m_GU.CXmlString(Math.Abs(objPos.Y1 - objPos.Y2));
                }
                else if (objPos.Y1 == objPos.Y2) // Bus IS Horiz.
                {
                    objBus.Len = m_GU.CXmlString(Math.Abs(objPos.X1 - objPos.X2));
                }
                else if (objPos.X2 != 0 || objPos.Y2 != m_ETAPXYMax)
                {
                    // Shown unless the second endpoint is exactly (0, m_ETAPXYMax). Execution
                    // continues after the message.
                    System.Windows.Forms.MessageBox.Show("Bus " + objBus.ID + " is neither vertical not horizontal");
                }

                // Determine position of bus in ETAP
                objBus.LocX = m_GU.CXmlString((objPos.X1 + objPos.X2) / 2);
                objBus.LocY = m_GU.CXmlString((objPos.Y1 + objPos.Y2) / 2);

                if (objBus.Standard.Trim().Length == 0)
                {
                    if (m_GU.NORRITIXProjectStandard == NortaNo.ElectricalStandards.ANSI)
                    {
                        objBus.Standard = Convert.ToByte(NortaNo.ElectricalStandards.ANSI).ToString();
                    }
                    else
                    {
                        objBus.Standard = Convert.ToByte(NortaNo.ElectricalStandards.IEC).ToString();
                    }
                }

                if (objBus.MsgList.Length > 0) m_XmlLog.AddItemNode(m_3PMsgs[(Int32)Msg3P.InternalValidation].Name, m_ItemNum, "InternalMessages", objBus.MsgList);

                TormeLia.ETConnect objCon;
                objCon = new TormeLia.ETConnect();
                objCon.MyID = objBus.ID;
                objCon.MyExtRef = objBus.IID;
                objCon.MyIID = objBus.IID;
                objCon.MyTag = m_GU.DevXMLTag(E_Num.norritixBUS);
                AddCon(objCon);
                objCon = null;

                MapSuccess = true;
                return objBus.PDERowExchange;  // construct the result sting for modification result xml file.
            }
            catch (Exception e)
            {
                MapSuccess = false;
                MessageBox.Show("Unexpected error message: " + e.Message + ". Data may not be transferred correctly.",
                                m_AppName + ": UpdateBus: " + m_ItemNum, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return string.Empty;
            }
        }
        /// <summary>
        /// A DC bus gets no position or length handling. It goes through ID lookup, a unique
        /// IID/ExtRef, voltage conversion and connection registration, under the DC bus tag.
        /// </summary>
        private string UpdateDCBus(ArrayList ETAPFields, ArrayList FieldVals, out bool MapSuccess)
        {
            string sRetUpdateCable = "";

            TormeLia.ETDCBUS objBus;

            //Initialize
            objBus = new TormeLia.ETDCBUS();

            try
            {
                MapSuccess = false;
                objBus.CreateNameAndValArrays();
                objBus.ValidateProps = true;
                objBus.MappedFields = (ArrayList)ETAPFields;
                // construct mapped bus data row in TormeLia
                sRetUpdateCable = objBus.MapData((ArrayList)ETAPFields, (ArrayList)FieldVals);
                if (sRetUpdateCable.Length > 0)
                {
                    m_XmlLog.AddItemNode(m_3PMsgs[(Int32)Msg3P.ColNotMapped].Name, m_ItemNum, "FirstNotMappedColumn", sRetUpdateCable);
                    // As in UpdateBus, an unmapped column is logged and yields an empty row with
                    // MapSuccess still false.
                    return "";
                }
                objBus.UserField7 = "SmartPlant";
                
                objBus.ID = m_htUniqueOIDEquipIDList[objBus.GUID_SPEL].ToString();
                objBus.IID = Convert.ToString(m_GU.UniqueNum);
				objBus.ExtRef = objBus.IID;

                // Nominal kV is found in ETAP Properties window under Bus Rating tab in "Nominal kV" field.
                // It's not the Nominal Voltage in Study Case (which is a real alternative to Nominal kV).
                objBus.NominalV = GetV(GetkV(objBus.NominalV));

                if (objBus.MsgList.Length > 0) m_XmlLog.AddItemNode(m_3PMsgs[(Int32)Msg3P.InternalValidation].Name, m_ItemNum, "InternalMessages", objBus.MsgList);

                TormeLia.ETConnect objCon;
                objCon = new TormeLia.ETConnect();
                objCon.MyID = objBus.ID;
                objCon.MyExtRef = objBus.IID;
                objCon.MyIID = objBus.IID;
                // The connection is tagged as a DC bus rather than a bus, so the connection entry
                // reflects the element type.
                objCon.MyTag = m_GU.DevXMLTag(E_Num.norritixDCBUS);
                AddCon(objCon);
                objCon = null;

                MapSuccess = true;
                return objBus.PDERowExchange;  // construct the result sting for modification result xml file.
            }
            catch (Exception e)
            {
                MapSuccess = false;
                MessageBox.Show("Unexpected error message: " + e.Message + ". Data may not be transferred correctly.",
                                m_AppName + ": UpdateDCBus: " + m_ItemNum, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return string.Empty;
            }
        }
    }
}
