/*
 * Compares each element's attribute XML coming from ArcGIS with the same element in a previously
 * saved XML document, and turns the differences into actions (Add, Modify, no change, Delete) that
 * are written as rows through a query template. SetXMLFromPS loads that earlier document into
 * m_XmlFromPS and hands the same instance to m_DevLoc and m_conres, so it has to run before
 * DetermineAction or MarkDeletedItems can find previous items. DetermineAction returns a ModList
 * array. SetActions passes it to UpdateAttribList, which cuts the XML down to the changed
 * attributes, and then to AddToActionList, which reads m_ItemNum for the item number. The rest of
 * the code builds field-map and table-map lookups, reads ETAP element names for GIS layers, and
 * copies the default voltage and phase maps into the project tables when a project is new.
 */
using System;
using System.Data;
using System.Collections;
using System.Windows.Forms;
using System.Xml;
using System.Data.OleDb;
using System.Collections.Generic;
using System.Linq;

using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;

using TELTERIX;
using TormeLia;
using IxveFen;


namespace PrideNo
{
    public partial class DataEx
    {
        #region "Functions"

        /// <summary>
        /// Returns the text before the first space. For example, "AB C" gives "AB", and "ABC" comes
        /// back unchanged. A value whose first character is a space is also returned whole, because
        /// the guard below needs the space to be at an index above zero.
        /// </summary>
        private string GetCorrectPhase(string esriVal)
        {
            int Pos = 0;
            int Length;

            // Only the position of the first space is kept here, and it is used just to decide
            // whether to scan the string at all.
            Length = esriVal.IndexOf(" ");

            if (Length > 0)
            {
                while (Pos < esriVal.Length)
                {
                    if (esriVal[Pos] == ' ')
                    {
                        // Cuts everything from the first space to the end. The break stops the
                        // scan because only the first space matters.
                        esriVal = esriVal.Remove(Pos, esriVal.Length - Pos);
                        break;
                    }
                    Pos++;
                }
            }
            return esriVal;
        }
        /// <summary>
        /// Builds the three-column string table ID/Phase/DBus that InsertIDPhaseToDBus fills. It
        /// has to run first, because InsertIDPhaseToDBus calls NewRow on m_dtBranchIDPhaseToDBus.
        /// </summary>
        private void CreateBranchIDPhaseToDBus()
        {
            m_dtBranchIDPhaseToDBus = new DataTable("IDPhaseToDBus");
            DataColumn dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "ID";
            m_dtBranchIDPhaseToDBus.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "Phase";
            m_dtBranchIDPhaseToDBus.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "DBus";
            m_dtBranchIDPhaseToDBus.Columns.Add(dc);

            // Commits the empty schema so the new table starts with no pending changes.
            m_dtBranchIDPhaseToDBus.AcceptChanges();
        }
        private void InsertIDPhaseToDBus(string ID, string Phase,string toDBus)
        {
            DataRow dr = m_dtBranchIDPhaseToDBus.NewRow();
      
            dr.BeginEdit();

            dr["DBus"] = toDBus;
            dr["Phase"] = Phase;
            dr["ID"] = ID;
          
            dr.EndEdit();
            
            m_dtBranchIDPhaseToDBus.Rows.Add(dr);
            // Accepting the row right after adding it leaves it in the Unchanged state instead of
            // Added, so the table reads as already committed data.
            dr.AcceptChanges();
        }
        /// <summary>
        /// Returns the live table instance itself, so callers see rows added later and can also
        /// change it.
        /// </summary>
        public DataTable IDPhaseToDBus
        {
            get
            {
                return m_dtBranchIDPhaseToDBus;
            }
        }
        private string GetOpkV(string esriVal,string element,string ID)
        {

            AllVoltagesMap avm = dictOperatingVoltageMapData.Find(delegate (AllVoltagesMap a) { return (a.Subtype == element) && (a.VoltageCode == esriVal); });
            return esriVal;
               
        }
        //IF Check voltage code is unchecked , Actual GIS voltage will be taken into consideration 
        private string GetDevOpkV(string esriVal, string element, string ID)
        {
            // When voltage codes are not checked, the actual GIS voltage looked up for the element
            // replaces the code, and a failed lookup (null) becomes an empty string. When codes
            // are checked, the code is passed through as it arrived.
            if (!m_CheckVoltageCode)
            {
                string str = GetActualVoltage(esriVal, element, ID);
                if (str == null)
                    return "";
                else
                    return str;
            }
            return esriVal;
        }
        /// <summary>
        /// Adds a PdeAction attribute, taken from the first ModList entry's action, to the root
        /// element of the attribute XML. For Modify it also removes every attribute that no entry
        /// names, so only the changes remain. Example: &lt;X ID="1" A="2" B="3"&gt; with one Modify
        /// entry for A becomes &lt;X ID="1" A="2" PdeAction="Modify"&gt;. Mods must hold at least
        /// one entry, because Mods[0] is read without a check.
        /// </summary>
        private string UpdateAttribList(ModList[] Mods,string sAttribList)
        {
            XmlDocument xdFromArcGIS;
            ArrayList   alsForRemoval;
            string      s3PcompName;

            bool        bNotForRemoval,
                        bModExists;

            // Only the first entry's action is read. DetermineAction gives Add or Remove as a
            // single entry and Modify lists where every entry is Modify.
            ActionType  ActionNo = Mods[0].TypeOfAction;

            alsForRemoval = new ArrayList();

            xdFromArcGIS = new XmlDocument();
            xdFromArcGIS.LoadXml(sAttribList);

            XmlAttribute xa1 = xdFromArcGIS.CreateAttribute("PdeAction");
            xa1.Value = GetActionType(ActionNo);

            xdFromArcGIS.ChildNodes[0].Attributes.Append(xa1);

            // Non-Modify actions keep the whole attribute set. Only the PdeAction marker is added.
            if (ActionNo != ActionType.Modify)
                return xdFromArcGIS.ChildNodes[0].OuterXml;
            
            s3PcompName = xdFromArcGIS.ChildNodes[0].Name;
            
            // By default TypicalDataFlag is pruned like any other unchanged attribute. It is kept
            // only when a motor's HP is among the changes.
            bNotForRemoval = true;

            // If PdeAction = Modify, 
            // get list of attribute names not listed 
            // in ModList arra, and  
            // store them in alsForRemoval .
            if (s3PcompName == m_GU.DevXMLTag(E_Num.norritixINDMOTOR) || s3PcompName == m_GU.DevXMLTag(E_Num.norritixSYNMOTOR))
            {
                // If HP for either Motor or Induction 
                //Motor has been changed, keep TypicalDataFlag
                foreach (ModList ml in Mods)
                {
                    if (ml.AttribName == "HP")
                    {
                        bNotForRemoval = false;
                        break;
                    }
                }
            }

            foreach (XmlAttribute xa in xdFromArcGIS.ChildNodes[0].Attributes)
            {
                // Identity and bookkeeping attributes are matched after trimming and ignoring
                // case, and they always survive. The list includes the PdeAction attribute that
                // was just appended.
                if (xa.Name.ToUpper().Trim() != "ID" && 
                    xa.Name.ToUpper().Trim() != "PDEACTION" &&
                    xa.Name.ToUpper().Trim() != "REFERENCEDWG")
                {
                    if (!bNotForRemoval && xa.Name.ToUpper().Trim() == "TYPICALDATAFLAG")
                        continue;

                    bModExists = false;
                    foreach (ModList Mod in Mods)
                    {
                        // Here, unlike the check above, the attribute name must equal a ModList
                        // AttribName exactly, including case.
                        if (Mod.AttribName == xa.Name)
                        {
                            bModExists = true;
                            break;
                        }
                    }

                    if (!bModExists)
                    {
                        // Attributes are collected first and removed after the loop, so the
                        // attribute collection is not changed while it is being enumerated.
                        alsForRemoval.Add(xa);
                    }
                }
            }

            alsForRemoval.TrimToSize();

            foreach (object Item in alsForRemoval)
            {
                xdFromArcGIS.ChildNodes[0].Attributes.Remove((XmlAttribute)Item);
            }
            return xdFromArcGIS.ChildNodes[0].OuterXml;
        }
        /// <summary>
        /// Builds a table named after WSorTable3P that holds only the FieldMap entries for that
        /// exact table name (case-sensitive). It has three string columns in the order WSorTable3P,
        /// Field3P, ETAPField. An empty list or no match gives a table with no rows.
        /// </summary>
        private DataTable GetDataTable(List<FieldMap> FieldMapData, string WSorTable3P)
        {
            DataTable fmData = new DataTable();
            fmData.TableName = WSorTable3P;
            
            fmData.Columns.Add("WSorTable3P");
            fmData.Columns.Add("Field3P");
            fmData.Columns.Add("ETAPField");

            for (int i = 0; i < FieldMapData.Count; i++)
            {
                if (FieldMapData[i].WSorTable3 == WSorTable3P)
                {
                    fmData.Rows.Add(new object[] 
                        { 
                            FieldMapData[i].WSorTable3, 
                            FieldMapData[i].Field3P, 
                            FieldMapData[i].ETAPField
                        });
                }
            }
            return fmData;
        }
        /// <summary>
        /// Selects the GIS field-map entries for the table and subtype, where an empty subtype is
        /// looked up as "N/A". It skips entries whose ETAPField is blank. ETAPFields and GISFields
        /// are appended in step, so the same index pairs an ETAP field with its GIS field, and the
        /// lists are not cleared first. The returned string lists the GIS fields in brackets.
        /// Example: A→X, B→"", C→Y gives "[A],[C]", with ETAPFields X,Y and GISFields A,C.
        /// </summary>
        private string GetMappedFields(string TableName, string subType, ref ArrayList ETAPFields,ref ArrayList GISFields)
        {
            string sMappedFields = "";
            if (subType == "")
            {
                subType = "N/A";
            }
            //First determine the subtype field mapping data if it exists for specified TableName
           List<FieldMap> MappedData = dictGISFieldMapData.FindAll(delegate (FieldMap a) { return (a.WSorTable3 == TableName) & (a.Table3PSubType == subType); });

            if (MappedData.Count != 0)
            {
                foreach (FieldMap fm in MappedData)
                {
                    if (fm.ETAPField.Trim() != "")
                    {
                        ETAPFields.Add(fm.ETAPField);
                        GISFields.Add(fm.Field3P);
                        sMappedFields += ((sMappedFields.Length > 0) ? ",[" : "[") + fm.Field3P + "]";                     
                    }
                }
            }

            ETAPFields.TrimToSize();
            
            return sMappedFields;
        }
        /// <summary>
        /// Same as the subtype overload, but it reads dictFieldMapData and matches on the table
        /// name only.
        /// </summary>
        private string GetMappedFields(string TableName, ref ArrayList ETAPFields, ref ArrayList GISFields)
        {
            string sMappedFields = "";
            List<FieldMap> MappedData = dictFieldMapData.FindAll(delegate (FieldMap a) { return (a.WSorTable3 == TableName); });

            if (MappedData.Count != 0)
            {
                foreach (FieldMap fm in MappedData)
                {
                    if (fm.ETAPField.Trim() != "")
                    {
                        ETAPFields.Add(fm.ETAPField);
                        GISFields.Add(fm.Field3P);
                        sMappedFields += ((sMappedFields.Length > 0) ? ",[" : "[") + fm.Field3P + "]";                       
                    }
                }
            }
            ETAPFields.TrimToSize();
            return sMappedFields;
           
        }
        /// <summary>
        /// Fills a hashtable from GIS field to ETAP field instead of parallel lists. Hashtable.Add
        /// throws if two mapped entries for the table share the same Field3P.
        /// </summary>
        private string GetMappedFields(string TableName, ref Hashtable htMappedFeilds)
        {
            string sMappedFields = "";


            List<FieldMap> MappedData = dictFieldMapData.FindAll(delegate (FieldMap a) { return (a.WSorTable3 == TableName); });

            if (MappedData.Count != 0)
            {
                foreach (FieldMap fm in MappedData)
                {
                    if (fm.ETAPField.Trim() == "")
                    {
                        continue;
                    }
                    htMappedFeilds.Add(fm.Field3P, fm.ETAPField);
                    sMappedFields += ((sMappedFields.Length > 0) ? ",[" : "[") + fm.Field3P + "]";
                }
            }
            return sMappedFields;
            
        }
        /// <summary>
        /// Takes the bracketed list from GetMappedFields and removes every other column from the
        /// dataset's own table, in place. Later readers of m_dsPD therefore see only the mapped
        /// columns. A table with no rows is returned untouched with all of its columns. Column
        /// names are matched case-sensitively, and the parsing assumes field names contain no
        /// commas or brackets.
        /// </summary>
        private DataTable GetMappedData(string TableName, string MappedFields)
        {
            string[] MappedArr = MappedFields.Replace("[", "").Replace("]", "").Split(',');
            DataTable dt = m_dsPD.Tables[TableName];
            ArrayList colsToRemove = new ArrayList();

            if (dt.Rows.Count == 0)
            {
                return dt;
            }

            // Columns are collected first and then removed, because a column collection cannot be
            // changed while it is being enumerated.
            foreach (DataColumn dc in dt.Columns)
            {
                if (Array.IndexOf(MappedArr, dc.ColumnName) < 0)
                    colsToRemove.Add(dc);
            }

            colsToRemove.TrimToSize();

            foreach (object Item in colsToRemove)
            {
                dt.Columns.Remove((DataColumn)Item);
            }

            return dt;
        }
        /// <summary>
        /// Returns one string per listed field, in list order, using "" for fields the row's table
        /// lacks. When ETAPFields is given it must be aligned by index with the field list, as
        /// GetMappedFields builds it. Any non-blank value mapped to the ETAP field COMMENT gets a
        /// field-name prefix. Example: field Note mapped to COMMENT with value "old pole" becomes
        /// "Note = old pole".
        /// </summary>
        private ArrayList GetFieldValues(DataRow r, string s3PFields, ArrayList ETAPFields)
        {
            string[] s3PFieldNames = s3PFields.Replace("[", "").Replace("]", "").Split(',');
            ArrayList alFieldValues = new ArrayList();
            foreach (string s3PFieldName in s3PFieldNames)
            {
                if (!r.Table.Columns.Contains(s3PFieldName))
                    alFieldValues.Add("");
                else
                    alFieldValues.Add(m_GU.stringReader(r[s3PFieldName]));
            }

            alFieldValues.TrimToSize();
            {
                if (ETAPFields != null)
                {
                    for (int i = 0; i < s3PFieldNames.Length; i++)
                    {
                        if (ETAPFields[i].ToString().ToUpper() == "COMMENT" && (alFieldValues[i].ToString().Trim().Length > 0))
                            alFieldValues[i] = string.Format("{0} = {1}", s3PFieldNames[i], alFieldValues[i]);
                    }
                }
            }

            return alFieldValues;
        }
        private ArrayList GetFieldValues(DataRow r, string s3PFields)
        {          
            // Passing null skips the COMMENT labelling step.
            return GetFieldValues(r, s3PFields, null);            
        }
        /// <summary>
        /// Does nothing for a null or empty list. Remove means DetermineAction found no change, so
        /// nothing is recorded. Any other action first has its attribute XML reduced or marked by
        /// UpdateAttribList and is then written to the action list.
        /// </summary>
        private void SetActions(ModList[] Mods, string TableName, string EtapTable,string sAttribList)
        {
            if (Mods == null || Mods.Length == 0)
            {
                return;
            }

            ActionType ActionNo = Mods[0].TypeOfAction;

            if (ActionNo != ActionType.Remove)
            {
                sAttribList = UpdateAttribList(Mods, sAttribList);
                AddToActionList(ActionNo, TableName, EtapTable, sAttribList, Mods);
            }
        }
        /// <summary>
        /// Cable variant. Instead of pruning through UpdateAttribList, it stamps PdeAction on the
        /// caller's cable object and records the cable's own row XML. The table name "Eq. Cable_3P"
        /// makes AddToActionList prefix the item number with "Cable_".
        /// </summary>
        private void SetActions(ModList[] Mods,ref ETCABLE cable)
        {
            if (Mods == null || Mods.Length == 0)
            {
                return;
            }
            string              sAttribList;
            string              TableName = "Eq. Cable_3P",
                                ETAPTableName = m_GU.DevXMLTag(E_Num.norritixCABLE);

            ActionType          ActionNo = Mods[0].TypeOfAction;

            if (ActionNo != ActionType.Remove)
            {
                cable.PdeAction = GetActionType(ActionNo);
                sAttribList = cable.PDERowExchange;
                AddToActionList(ActionNo, TableName, ETAPTableName, sAttribList, Mods); 
            }
        }
        /// <summary>
        /// Turns the action enum into the text stored in PdeAction attributes and in action-list
        /// rows. Any value not listed falls back to "Remove".
        /// </summary>
        private string GetActionType(ActionType Action)
        {
            switch (Action)
            {
                case ActionType.Add:
                    return "Add";
                case ActionType.DataTransfer:
                    return "Data Transfer";
                case ActionType.Delete:
                    return "Delete";
                case ActionType.Map:
                return "Map";
                case ActionType.Modify:
                    return "Modify";
                case ActionType.Rename:
                    return "Rename";
                case ActionType.Remove:
                    return "Remove";
                default:
                    return "Remove";
            }
        }

        /// <summary>
        /// XPath 1.0 string literals have no escape character, so the value is wrapped in whichever
        /// quote it does not contain. When it contains both, it is built with concat(). Example:
        /// a'b"c becomes concat('a', "'", 'b"c').
        /// </summary>
        private string XPathLiteral(string s)
        {
            if (s.IndexOf('\'') < 0) return "'" + s + "'";
            if (s.IndexOf('"') < 0) return "\"" + s + "\"";
            return "concat('" + s.Replace("'", "', \"'\", '") + "')";
        }

        /// <summary>
        /// Records a Delete action for every ArcGIS-sourced component of the earlier document
        /// (UserField7 = "ArcGIS") that has no element with the same name and ID in ToPSList. The
        /// scan ends at the first CABLE node whose ID is longer than six characters and starts with
        /// "Cable_", so nodes after it in document order are not examined.
        /// </summary>
        private void MarkDeletedItems(XmlDocument ToPSList)
        {
            try
            {
                // With no earlier document loaded, there is nothing that could have been deleted.
                if (m_XmlFromPS == null)
                    return;
                XmlNodeList     Nodes,
                                NodeList;

                XmlNode         Node;
                string          sName, sID;

                string SearchString = "//COMPONENTS/*[@UserField7 = \"ArcGIS\"]";
                Nodes = m_XmlFromPS.SelectNodes(SearchString);
                foreach (XmlNode n in Nodes)
                {
                    Node = (XmlNode)n;
                    sName = Node.Name;
                    sID = Node.Attributes.GetNamedItem("ID").Value;
                    
                    if ((sID.Length > 6) && (sID.Substring(0, 6).CompareTo("Cable_") == 0) && 
                        (sName.CompareTo("CABLE")==0)) {                        
                        break;
                    }

                    // The ID goes through XPathLiteral so that quotes inside it cannot break the
                    // query.
                    SearchString = "//COMPONENTS/" + sName + "[@ID = " + XPathLiteral(sID) + "]";

                    NodeList = ToPSList.SelectNodes(SearchString);

                    if (NodeList.Count == 0)
                    {
                        // Builds a minimal component carrying only its ID and a Delete marker,
                        // just to produce the row XML that is stored.
                        ETCommonProps dev = new ETCommonProps(sName, m_ArcGisDistribution);
                        dev.ID = sID;
                        dev.PdeAction = GetActionType(ActionType.Delete);
                        string s = dev.PDERowExchange;
                        // AddToActionList takes the item number from m_ItemNum rather than from a
                        // parameter, so it is set before the call.
                        m_ItemNum = sID;
                        AddToActionList(ActionType.Delete, "", sName, s, null);
                    }
                }
            }
            catch (System.IO.FileNotFoundException)
            {
            }
        }
        /// <summary>
        /// Loads the earlier exchange file named by m_GU.XMLFromPS. A missing file, or any load
        /// error, leaves m_XmlFromPS null, which DetermineAction and MarkDeletedItems treat as "no
        /// earlier data". The same instance, or null, is shared with m_DevLoc and m_conres.
        /// </summary>
        private void SetXMLFromPS()
        {
            m_XmlFromPS = new XmlDocument();
            try
            {
                if (System.IO.File.Exists(m_GU.XMLFromPS))
                    m_XmlFromPS.Load(m_GU.XMLFromPS);
                else
                    m_XmlFromPS = null;
            }
            catch (Exception)
            {
                    m_XmlFromPS = null;
            }
            m_DevLoc.XmlFromPS = m_XmlFromPS;
            m_conres.XmlFromPS = m_XmlFromPS;
        }
        /// <summary>
        /// Works out the action for one element. If the element is absent from the earlier document
        /// the result is a single Add. If it is present with no compared attribute changed, the
        /// result is a single Remove, which SetActions ignores. Otherwise each changed attribute
        /// becomes a Modify entry holding the old and new values. An empty array is returned when
        /// ETAPPDEExport is set.
        /// </summary>
        private ModList[] DetermineAction(string sAttribList)
        {
            XmlDocument         FromArcGIS;
            XmlNode             FromArcGISNode,
                                ToPSNode, PreProNode;

            XmlNodeList         NodeList;
            XmlAttribute        xa;

            string              AttribName,
                                sToPSVal,
                                sFromArcGISVal,
                                s3PName,
                                sItemId;

            bool                bItemInPS,
                                bAnyAttribChanged,
                                bAttribChanged,
                                bAttribMapped;
            
            IEnumerator         Enumr;
            ArrayList           ml;
            ModList[]           Mods = new ModList[0];
            if (ETAPPDEExport)
                return Mods;

            ToPSNode = null;
            ml = new ArrayList();

            FromArcGIS = new XmlDocument();
            FromArcGIS.LoadXml(sAttribList);

            FromArcGISNode = FromArcGIS.ChildNodes[0];

            sItemId = "";

            // A missing ID or GUID_GIS attribute leaves an empty string, and the lookups below
            // then search for that empty value.
            if (FromArcGISNode.Attributes["ID"] != null)
            {
             sItemId = FromArcGISNode.Attributes.GetNamedItem("ID").Value;
            }

            s3PName = FromArcGISNode.Name;

            string guidGIS = "";
            if (FromArcGISNode.Attributes["GUID_GIS"] != null)
            {
                guidGIS = FromArcGISNode.Attributes.GetNamedItem("GUID_GIS").Value;
            }

            bItemInPS = false;
            if (m_XmlFromPS != null)
            {
                // The first lookup is by GUID_GIS on an element of the same name anywhere below
                // the root. The ID lookup is tried only when no such node exists, and the first
                // match wins in both cases.
                string searchStr = string.Format("//*/{0}[@GUID_GIS = {1}]",s3PName, XPathLiteral(guidGIS));
                NodeList = m_XmlFromPS.SelectNodes(searchStr);
                if ((NodeList != null) && (NodeList.Count > 0))
                {
                    bItemInPS = true;
                    ToPSNode = NodeList.Item(0);
                }
                else
                {
                    searchStr = string.Format("//{0}[@ID = {1}]", s3PName, XPathLiteral(sItemId));

                    NodeList = m_XmlFromPS.SelectNodes(searchStr);

                    if (NodeList.Count > 0)
                    {
                        bItemInPS = true;
                        ToPSNode = NodeList.Item(0);
                    }
                }
            }

            if (bItemInPS)
            {
                bAnyAttribChanged = false;
                Enumr = FromArcGISNode.Attributes.GetEnumerator();
                while (Enumr.MoveNext())
                {
                    xa = (XmlAttribute)Enumr.Current;
                    AttribName = xa.Name;

                    // Bookkeeping attributes are skipped. The incoming GIS node, not the earlier
                    // one, is passed, so the CableAccess value that decides whether cable
                    // impedance fields are compared comes from the new data.
                    if (IsGISAttrib(AttribName, FromArcGISNode))
                    {
                        PreProNode = null;
                        sToPSVal = sFromArcGISVal = "";
                        bAttribMapped = false;
                        bAttribChanged = false;
                        PreProNode = ToPSNode.Attributes.GetNamedItem(AttribName);
                        sFromArcGISVal = xa.Value;

                        if (PreProNode != null)
                        {
                            sToPSVal = PreProNode.Value;

                            // For a single switch, the earlier Temperature value is rebuilt from
                            // its Temp1/Temp2 attributes so it can be compared with the GIS form.
                            if (s3PName.CompareTo(m_GU.DevXMLTag(E_Num.norritixSINGLESWITCH)) == 0 && AttribName == "Temperature")
                            {
                                sToPSVal = GetCorrectTemperature(ToPSNode);                                
                            }
                            if (m_GU.IsEnumeratedProp(AttribName) == false)
                            {
                                if (m_GU.IsNumber(sToPSVal) == true)
                                {
                                    // A blank GIS value is read as 0, so an empty GIS field counts
                                    // as equal to an earlier numeric 0 rather than as a change.
                                    if (sFromArcGISVal.Trim().Length == 0)
                                    {                                        
                                        sFromArcGISVal = "0";
                                    }

                                    if (m_GU.IsNumber(sFromArcGISVal) == true)
                                    {
                                        // Both values go by ref, so the values logged as old and
                                        // new are the ones after this call. When it sets
                                        // bAttribMapped, the attribute counts as unchanged and the
                                        // text comparison below is skipped.
                                        m_GU.CompareNumbersByValue(ref sFromArcGISVal, ref sToPSVal, out bAttribMapped);
                                    }
                                }
                            }
                            else
                            {
                                if (sFromArcGISVal.Trim().Length == 0)
                                {
                                   sFromArcGISVal = "0";
                                }
                            }

                            if (bAttribMapped == false)
                            {
                                if (AttribName.ToUpper() == "CABLEACCESS" || AttribName.ToUpper() == "COMMENTTEXT")
                                {
                                    // These free-text attributes are compared ignoring spaces,
                                    // tabs, newlines and case. For example, "Pole A" and "POLEA"
                                    // count as the same.
                                    if (sToPSVal.Replace(" ", "").Replace("\t", "").Replace("\n", "").ToUpper().CompareTo(sFromArcGISVal.Replace(" ", "").Replace("\t", "").Replace("\n", "").ToUpper()) != 0)
                                    {
                                        bAttribChanged = true;
                                        bAnyAttribChanged = true;
                                    }
                                }
                                else if (sToPSVal.CompareTo(sFromArcGISVal) != 0)
                                {
                                    bAttribChanged = true;
                                    bAnyAttribChanged = true;
                                }
                            }
                        }
                        else
                        {
                            // An attribute the earlier document never had always counts as a
                            // change, with a marker text as its old value.
                            bAttribChanged = true;
                            bAnyAttribChanged = true;
                            sToPSVal = "**NOT MAPPED EARLIER**";
                        }

                        if (bAttribChanged)
                        {
                            ModList Mod;
                            Mod = new ModList();

                            Mod.TypeOfAction = ActionType.Modify;

                            Mod.AttribName = AttribName;
                            Mod.OldVal = sToPSVal;
                            Mod.NewVal = sFromArcGISVal;

                            ml.Add(Mod);
                        }
                    }
                }

                // A single Remove entry signals "present but unchanged". Only real changes are
                // written to the log.
                if (!bAnyAttribChanged)
                {
                    ModList Mod;
                    Mod = new ModList();

                    Mod.TypeOfAction = ActionType.Remove;

                    ml.Add(Mod);
                }
                else
                {
                    ml.TrimToSize();
                    Mods = new ModList[ml.Count];
                    ml.CopyTo(Mods);
                    AddModsToLog(Mods);
                }
            }
            else
            {
                ModList Mod;
                Mod = new ModList();

                Mod.TypeOfAction = ActionType.Add;

                ml.Add(Mod);
            }

            ml.TrimToSize();
            Mods = new ModList[ml.Count];
            ml.CopyTo(Mods);
            FromArcGIS = null;
            PreProNode = null;
            ToPSNode = null;
            FromArcGISNode = null;
            NodeList = null;
            xa = null;
            ml = null;

            return Mods;
        }
        /// <summary>
        /// Joins Temp1 and Temp2 with a slash when Temp2 is not blank. For example, "75" and "90"
        /// give "75/90", while "75" and "" give "75". Both attributes are expected to exist on the
        /// node.
        /// </summary>
        private string GetCorrectTemperature(XmlNode Trafo2W)
        {
            string      sTemp;
            string      sTemp1 = Trafo2W.Attributes.GetNamedItem("Temp1").Value.Trim(),
                        sTemp2 = Trafo2W.Attributes.GetNamedItem("Temp2").Value.Trim();

            sTemp = sTemp1 + ((sTemp2.Length > 0) ? "/" + sTemp2 : "");
            return sTemp;
        }
        /// <summary>
        /// Decides which attributes take part in change detection, matching names after trimming
        /// and ignoring case. Bookkeeping and identity attributes never do. The six cable impedance
        /// values count only when CableAccess is empty or missing.
        /// </summary>
        private bool IsGISAttrib(string AttribName, XmlNode ToPSNode)
        {
            switch (AttribName.Trim().ToUpper())
            {
                case "PDEACTION":
                    return false;
                case "PDEDUMPSTER":
                    return false;
                case "TYPICALDATAFLAG":
                    return false;
                case "KVABUTTON":
                    return false;
                case "PARENTTYPE":
                    return false;
                case "PARENTNAME":
                    return false;
                case "EXTREF":
                    return false;
                case "IID":
                    return false;
                case "CABLELIBFLAG":
                    return false;
                case "RPOSVALUE":
                    return CableAccessNotAvailable(ToPSNode);
                case "RZEROVALUE":
                    return CableAccessNotAvailable(ToPSNode); 
                case "XPOSVALUE":
                    return CableAccessNotAvailable(ToPSNode);
                case "XZEROVALUE":
                    return CableAccessNotAvailable(ToPSNode);
                case "YPOSVALUE":
                    return CableAccessNotAvailable(ToPSNode);
                case "YZEROVALUE":
                    return CableAccessNotAvailable(ToPSNode);
                case "GUID_GIS":
                    return false;
                default:
                    return true;
            }
        }
        /// <summary>
        /// Returns true when the node has no CableAccess attribute or it is an empty string. A
        /// value made only of spaces counts as present.
        /// </summary>
        private bool CableAccessNotAvailable(XmlNode ToPSNode)
        {
            string CableAccess;
            if (ToPSNode.Attributes["CableAccess"]!= null)
            {
                CableAccess = ToPSNode.Attributes["CableAccess"].Value;
            }
            else
            {
                CableAccess = String.Empty;
            }
            if (CableAccess != String.Empty)
            {
                return false;
            }
            else
            {
                return true;
            }

        }
        
        /// <summary>
        /// Writes the formatted change list as an item under the name of the third entry in
        /// m_3PMsgs.
        /// </summary>
        private void AddModsToLog(ModList[] Mods)
        {
            m_XmlLog.AddItemNode(m_3PMsgs[2].Name, "Modified Attributes", FrameModList(Mods));
        }
        /// <summary>
        /// Fills the QRY_InsertToActionList template in this order: item number, sheet, ETAP type,
        /// action text, user name, accept flag, XML and change list. Single quotes in each value
        /// are doubled so they stay inside SQL string literals; for example, P'1 becomes P''1. The
        /// item number comes from m_ItemNum, so callers set it first. OleDb errors are shown in a
        /// message box and not rethrown.
        /// </summary>
        private void AddToActionList(ActionType ActionNo, string TableName ,string ETAPType, string XMLCommand, ModList[] Mods)
        {
            string UserID,
                   ItemNum,
                   SheetName,
                   Action;

            string strQuery;

            SheetName = "";
            Action = "";

            UserID = Environment.UserName;

            if (TableName.Trim().Length > 0)
                SheetName = TableName;

            Action = GetActionType(ActionNo);

            // Cable rows get a "Cable_" prefix to match the ID form cables have in the exchange
            // XML.
            ItemNum = ((TableName.CompareTo("Eq. Cable_3P") == 0) ? "Cable_" + m_ItemNum : m_ItemNum);

            ItemNum = ItemNum.Replace("'", "''");
            Action = Action.Replace("'", "''");
            UserID = UserID.Replace("'", "''");
            SheetName = SheetName.Replace("'", "''");
            XMLCommand = XMLCommand.Replace("'", "''");
            ETAPType = ETAPType.Replace("'", "''");
            string modListStr =  FrameModList(Mods);
            modListStr = modListStr.Replace("'", "''");

            try
            {
                strQuery = GetMsg("QRY_InsertToActionList");
                strQuery = string.Format(strQuery, ItemNum, SheetName, ETAPType, Action, UserID, AcceptAction(ActionNo),
                                    XMLCommand, modListStr);

                ExecuteQuery(strQuery);
            }
            catch (OleDbException oledbex)
            {
                MessageBox.Show(oledbex.Message);
            }
        }
        /// <summary>
        /// Returns the project's global accept setting for Add, Modify, Rename and Delete as text.
        /// Every other action gives "False".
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

                default:
                    return Convert.ToString(bool.FalseString);
            }
        }
        /// <summary>
        /// Formats Modify and Rename lists as one line per entry, separated by newlines, for
        /// example " Attribute = HP Old Value = 5 New Value = 10". Null or any other action gives
        /// an empty string. A non-null list must hold at least one entry, because Mods[0] is read.
        /// </summary>
        private string FrameModList(ModList[] Mods)
        {
            string sMods = "";
			bool bFirst = true;
            if (Mods == null)
            {
                return "";
            }

            if (Mods[0].TypeOfAction == ActionType.Modify || Mods[0].TypeOfAction == ActionType.Rename)
            {
                for (int i = 0; i < Mods.Length; i++)
                {
					if(!bFirst)
                        sMods += "\n";
					else
						bFirst = false;
					
                    sMods += " Attribute = " + Mods[i].AttribName;
                    sMods += " Old Value = " + Mods[i].OldVal;
                    sMods += " New Value = " + Mods[i].NewVal;
                }
            }
            else
            {
                sMods = "";
            }
            return sMods;
        }

        /// <summary>
        /// Shows the action list modally for this project, disposes the dialog and returns the
        /// user's choice.
        /// </summary>
        DialogResult ShowActionList()
        {
            DialogResult DR;
            IxveFen.ActionList ctrl = new IxveFen.ActionList(m_ProjectPathAndName, "ArcGIS", ETAPPDEImport);
            DR = ctrl.ShowDialog();
            ctrl.Dispose();
            return DR;
        }
        /// <summary>
        /// Adds a table-map row for a 3P table unless the table is already in m_ExistingTables,
        /// then writes the insert to the database. ETAPTable is stored only when it is longer than
        /// two characters: names starting with "NV" are stored as empty, and shorter names leave
        /// the column unset. For example, "NVxy" stores "", while "AB" stores nothing.
        /// </summary>
        protected void Add3PTableInfo(string Table3P, string ETAPTable)
        {
            try
            {
               
                int i = m_ExistingTables.IndexOf(Table3P);

                if (i >= 0)
                {
                    return;
                }
               
                DataRow dr;
                dr = m_dsPD.Tables[m_sTableMap].NewRow();

                dr.BeginEdit();

                dr["Table3P"] = Table3P;

                if (ETAPTable.Length > 2)
                {
                    dr["ETAPTable"] = (ETAPTable.Substring(0, 2).CompareTo("NV") == 0) ? "" : ETAPTable;
                }
                dr.EndEdit();

                m_dsPD.Tables[m_sTableMap].Rows.Add(dr);
                WriteToDB(m_sTableMap, WriteTypes.Insert);

            }
            catch (OleDbException oledbex)
            {
                MessageBox.Show(oledbex.Message);
            }
        }
        /// <summary>
        /// With an empty ETAP name the ETAPTable column is left unset.
        /// </summary>
        protected void Add3PTableInfo(string Table3P)
        {
            Add3PTableInfo(Table3P, "");
        }
        /// <summary>
        /// Rebuilds the four mapping collections and fills only the layer-to-ETAP-element map,
        /// using the ElementMapping table already in m_dsPD. Layers without an ETAP element are
        /// left out, and the three subtype maps stay empty.
        /// </summary>
        void SetMappedFeatures()
        {
            m_htSubTypeMappedFeatures = new Dictionary<string, List<string>>();

            m_htSubTypeMappedToEtap = new Dictionary<string, string>();

            m_htLayerToSubTypeToEtap = new Dictionary<string, Dictionary<string, string>>();

            m_htMappedFeatures = new Hashtable();
            string Table3P, ETAPTable;
            foreach (KeyValuePair<string, IFeatureLayer> item in m_htFeatureMap)
            {
                Table3P = item.Key;
                ETAPTable = GetEtapTable(Table3P);

                if (ETAPTable.Trim().Length > 0)
                {
                    m_htMappedFeatures.Add(item.Key, ETAPTable);
                }
            }
        }
        /// <summary>
        /// Like the parameterless overload, but it reads ElementMapping through ReadFromTable and
        /// also fills the subtype maps from eMappingDT, ignoring "N/A" rows. Layer names are put
        /// inside a quoted filter expression, so they are expected to contain no apostrophes.
        /// </summary>
        void SetMappedFeatures(DataTable eMappingDT)
        {
            m_htSubTypeMappedFeatures = new Dictionary<string, List<string>>();
            m_htSubTypeMappedToEtap = new Dictionary<string, string>();
            m_htMappedFeatures = new Hashtable();

            m_htLayerToSubTypeToEtap = new Dictionary<string, Dictionary<string, string>>();

            string Table3P, ETAPTable;
            DataTable dt = ReadFromTable("ElementMapping");

            foreach (KeyValuePair<string, IFeatureLayer> item in m_htFeatureMap)
            {
                Table3P = item.Key;
                ETAPTable = GetEtapTableEx(Table3P, dt);

                if (ETAPTable.Trim().Length > 0)
                {
                    m_htMappedFeatures.Add(item.Key, ETAPTable);

                    DataRow[] drs = eMappingDT.Select(string.Format("Table3P='{0}'", Table3P));

                    if (drs.Length > 0)
                    {
                        string ESRISubtype = string.Empty;
                        string ETAPElement = string.Empty;

                        // This dictionary is stored as the layer's own entry the first time the
                        // layer is seen, so later additions go into the same object. Within a
                        // layer, the first element given for a subtype wins.
                        Dictionary<string, string> tempDic = new Dictionary<string, string>();
                     
                        foreach (DataRow dr in drs)
                        {
                            if (dr["Table3PSubtype"].ToString() != "N/A")
                            {
                                ESRISubtype = dr["Table3PSubtype"].ToString();
                                ETAPElement = dr["ETAPElement"].ToString();

                                if (!tempDic.ContainsKey(ESRISubtype))
                                {
                                    tempDic.Add(ESRISubtype, ETAPElement);
                                }
                                
                               
                                if (!m_htLayerToSubTypeToEtap.ContainsKey(Table3P))
                                {
                                    m_htLayerToSubTypeToEtap.Add(Table3P, tempDic);
                                }
                                else if (!m_htLayerToSubTypeToEtap[Table3P].ContainsKey(ESRISubtype))
                                {
                                    m_htLayerToSubTypeToEtap[Table3P].Add(ESRISubtype, ETAPElement);
                                }


                                // The per-layer subtype list takes every row, so duplicate rows in
                                // eMappingDT give duplicate entries.
                                if (!m_htSubTypeMappedFeatures.ContainsKey(Table3P))
                                {
                                    List<string> listSubTypes = new List<string>();
                                    listSubTypes.Add(dr["Table3PSubtype"].ToString());
                                    m_htSubTypeMappedFeatures.Add(Table3P, listSubTypes);

                                    // This map is keyed by subtype alone across all layers. If two
                                    // layers use subtype 1, it keeps the element of whichever
                                    // layer was processed first.
                                    if (!m_htSubTypeMappedToEtap.ContainsKey(dr["Table3PSubtype"].ToString()))
                                    {
                                        m_htSubTypeMappedToEtap.Add(dr["Table3PSubtype"].ToString(), dr["ETAPElement"].ToString());
                                    }
                                }
                                else
                                {
                                    m_htSubTypeMappedFeatures[Table3P].Add(dr["Table3PSubtype"].ToString());

                                    if (!m_htSubTypeMappedToEtap.ContainsKey(dr["Table3PSubtype"].ToString()))
                                    {
                                        m_htSubTypeMappedToEtap.Add(dr["Table3PSubtype"].ToString(), dr["ETAPElement"].ToString());
                                    }
                                }
                            }
                        }

                        

                        
                    }
                }
            }
        }
        /// <summary>
        /// Returns the trimmed ETAPElement of the first row matching the layer name in the given
        /// table, or "" when none matches. The name is quoted into a filter expression, so it is
        /// expected to contain no apostrophes.
        /// </summary>
        protected string GetEtapTableEx(string Table3P, DataTable dt)
        {
            string ETAPTable;
            string expr = string.Format("[Table3P] = '{0}'", Table3P);
            DataRow[] drs = dt.Select(expr);
            if (drs.Length == 0)
            {
                return "";
            }
            else
            {
                ETAPTable = m_GU.stringReader(drs[0]["ETAPElement"]).Trim();
            }
            return ETAPTable;
        }
        /// <summary>
        /// Same lookup as GetEtapTableEx, but against the ElementMapping table already loaded in
        /// m_dsPD.
        /// </summary>
        protected string GetEtapTable(string Table3P)
        {
            string ETAPTable;
            DataTable dt = m_dsPD.Tables["ElementMapping"];
            string expr = string.Format("[Table3P] = '{0}'", Table3P);
            DataRow[] drs = dt.Select(expr);
            if (drs.Length == 0)
            {
                return "";
            }
            else
            {
                ETAPTable = m_GU.stringReader(drs[0]["ETAPElement"]).Trim();
            }
            return ETAPTable;
        }
        /// <summary>
        /// Records a field for a table in the field map, storing the shortened field name from
        /// GetFieldName. It does nothing if that pair is already present, and otherwise writes the
        /// insert straight to the database.
        /// </summary>
        protected void Add3PInfo(string WSorTable3P, string Field3P)
        {
            try
            {
                DataRow dr;

                string FieldName;

                FieldName = GetFieldName(WSorTable3P, Field3P);

                if (FieldExists(WSorTable3P, FieldName))
                {
                    return;
                }  

                dr = m_dsPD.Tables[m_sFieldMap].NewRow();

                dr.BeginEdit();

                dr["WSorTable3P"] = WSorTable3P;
                dr["Field3P"] = FieldName;

                dr.EndEdit();

                m_dsPD.Tables[m_sFieldMap].Rows.Add(dr);

                WriteToDB(m_sFieldMap, WriteTypes.Insert);
            }
            catch (OleDbException oledbex)
            {
                MessageBox.Show(oledbex.Message);
            }
        }
        /// <summary>
        /// Shortens the table name to the first m_LAYERS[7] entry that it begins with. Then, if the
        /// field starts with that name with its spaces removed, it drops that prefix and every dot.
        /// Example: table "Pole Layer" and field "PoleLayer.Height" give "Height".
        /// </summary>
        private string GetFieldName(string WSorTable3P, string Field3P)
        {
            string FieldName;

            if (m_LAYERS[7] != null)
                if (m_LAYERS[7].Count > 0)
                {
                    for (int i = 0; i < m_LAYERS[7].Count; i++)
                    {
                        if (WSorTable3P.StartsWith(m_LAYERS[7][i]))
                        {
                            WSorTable3P = m_LAYERS[7][i];
                            break;
                        }
                    }
                }

            if (WSorTable3P.Length > 0 &&
                Field3P.StartsWith(WSorTable3P.Replace(" ", "")))
            {
                int Start = WSorTable3P.Replace(" ", "").Length;
                FieldName = Field3P.Substring(Start).Replace(".", "");
            }
            else
            {
                FieldName = Field3P;
            }
            return FieldName;
        }
        /// <summary>
        /// Exact-match lookup in the field-map table. Both values are quoted into the filter
        /// unescaped, so they are expected to contain no apostrophes.
        /// </summary>
        protected bool FieldExists(string WSorTable3P, string Field3P)
        {
            DataRow[] dr;

            string SearchString = "[WSorTable3P] = '" + WSorTable3P +
                                    "' AND [Field3P] = '" + Field3P + "'";

            DataTable dt = m_dsPD.Tables[m_sFieldMap];

            dr = dt.Select(SearchString);
            if (dr.Length != 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Runs only for a new project. It copies every default voltage-map row, sorted by
        /// GISEquipment, into the project's voltage map, writing after each row. Setting Sort also
        /// changes the DefaultView of the definition table itself. An OleDb error ends the loop,
        /// because the catch is outside it.
        /// </summary>
        protected void InsertVoltageMapDataToDB(bool bNewProject)
        {
            if (bNewProject == false)
                return;

            DataTable dtVDTemp;
            DataRow dr;

            dtVDTemp = m_dsPD.Tables[m_sVoltageMapDef];

            DataView dw = dtVDTemp.DefaultView;
            dw.Sort = "GISEquipment";
            dtVDTemp = dw.ToTable();

            try
            {
                foreach (DataRow vdtemp in dtVDTemp.Rows)
                {
                    dr = m_dsPD.Tables[m_sVoltageMap].NewRow();

                    dr.BeginEdit();

                    dr["GISEquipment"] = vdtemp["GISEquipment"];
                    dr["VoltageCode"] = vdtemp["VoltageCode"];
                    dr["ActualGISVoltage"] = vdtemp["ActualGISVoltage"];
                    dr["ETAPEditorValue"] = vdtemp["ETAPEditorValue"];
                    dr["VoltageUnit"] = vdtemp["VoltageUnit"];
                    dr["GroundingType"] = vdtemp["GroundingType"];
                    dr["Subtype"] = vdtemp["Subtype"];


                    dr.EndEdit();

                    m_dsPD.Tables[m_sVoltageMap].Rows.Add(dr);
                    WriteToDB(m_sVoltageMap, WriteTypes.Insert);

                }
            }
            catch (OleDbException oledbex)
            {
                MessageBox.Show(oledbex.Message);
            }
        }
        /// <summary>
        /// Runs only for a new project. It copies every default phase-map row into the project's
        /// phase map, writing after each row. The rows are read from a ToTable copy, and an OleDb
        /// error stops the copy at that row.
        /// </summary>
        protected void InsertPhaseMapDataToDB(bool bNewProject)
        {
            if (bNewProject == false)
                return;

            DataTable dtPDTemp;
            DataRow dr;

            dtPDTemp = m_dsPD.Tables[m_sPhaseMapDef];

            DataView dw = dtPDTemp.DefaultView;
            dtPDTemp = dw.ToTable();
            try
            {
                foreach (DataRow pdtemp in dtPDTemp.Rows)
                {
                    dr = m_dsPD.Tables[m_sPhaseMap].NewRow();

                    dr.BeginEdit();

                    dr["GISRawCode"] = pdtemp["GISRawCode"];
                    dr["GISPhaseCode"] = pdtemp["GISPhaseCode"];
                    dr["ETAPPhaseCode"] = pdtemp["ETAPPhaseCode"];

                    dr.EndEdit();

                    m_dsPD.Tables[m_sPhaseMap].Rows.Add(dr);
                    WriteToDB(m_sPhaseMap, WriteTypes.Insert);
                }
            }
            catch (OleDbException oledbex)
            {
                MessageBox.Show(oledbex.Message);
            }
        }
       
      
        #endregion
    }
}
