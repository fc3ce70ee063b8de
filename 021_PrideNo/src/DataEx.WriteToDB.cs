/*
 * Moves data between the project database, reached through the OleDb connection m_conPD, and the
 * map's layers and feature classes. UpdateActionList refills the action list table.
 * GetElementMapFromActionList turns accepted Add rows and all Modify rows into insert or update
 * statements for the element map, which WriteElementMapsToDB runs inside a transaction.
 * GetElementMap adds element map rows from the component nodes of m_XmlFromPS.
 * GenerateFilterFromMap writes Filter.XML from resource strings and each element type's filter
 * text. GetMsg resolves resource strings, and the GetFeatureClassName overloads resolve dataset
 * names from layers or geometric networks.
 */
using System;
using System.Xml;
using System.IO;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Resources;
using ESRI.ArcGIS.Framework;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Controls;
using ESRI.ArcGIS.DataSourcesOleDB;
using ESRI.ArcGIS.DataSourcesGDB;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.SystemUI;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.ADF;
using TormeLia;
using System.Runtime.InteropServices;
using TELTERIX;

namespace PrideNo
{
    public partial class DataEx
    {
        #region VARIABLES

        /// <summary>
        /// Builds one network element whose IID and ExtRef are both a fresh unique number from
        /// m_GU, placed at m_DevLoc.MainCNetLoc. Its ID is built from the current date and time in
        /// the current culture's short formats. A leading part of its exchange row is kept, closed
        /// with '&gt;' and stored in m_CNetCmd.
        /// </summary>
        private void AddCNetForNewDevs()
        {
            ETCXNETWORK c = new ETCXNETWORK();
            c.IID = Convert.ToString(m_GU.UniqueNum);
            c.ExtRef = c.IID;
            c.LocX = m_DevLoc.MainCNetLoc.X.ToString();
            c.LocY = m_DevLoc.MainCNetLoc.Y.ToString();
            c.ID = string.Format("TorlaVik_{0}_{1}", DateTime.Now.ToShortDateString(), DateTime.Now.ToShortTimeString());
            string sRow = c.PDERowExchange;
            sRow = c.PDERowExchange.Substring(0, c.PDERow.Length - 2);
            sRow = string.Format("{0}>", sRow);
            m_CNetCmd = sRow;
        }

        /// <summary>
        /// The sort order depends on the import direction: it is by NORRITIXType on import and by
        /// ElementType on export.
        /// </summary>
        private void UpdateActionList()
        {
            // Fill adds the rows to the m_sActionList table in m_dsPD, creating that table if it
            // is absent. The adapter opens m_conPD for the fill if it is closed and restores its
            // previous state afterwards.
            OleDbCommand cmdTMap = new OleDbCommand();
            cmdTMap.Connection = m_conPD;

            string sCmdText;
            if (this.ETAPPDEImport == true)
            {
                sCmdText = "SELECT * FROM [" + m_sActionList + "] ORDER BY [NORRITIXType], [ItemNo], [ActionType]";
            }
            else
            {
                sCmdText = "SELECT * FROM [" + m_sActionList + "] ORDER BY [ElementType], [ItemNo], [ActionType]";
            }
            cmdTMap.CommandText = sCmdText;
            cmdTMap.CommandType = CommandType.Text;

            OleDbDataAdapter daTMap = new OleDbDataAdapter(cmdTMap);
            daTMap.Fill(m_dsPD, m_sActionList);
            cmdTMap.Dispose();
            daTMap.Dispose();
        }

        /// <summary>
        /// Overwrites Filter.XML in the project directory and records its path in m_GU.FilterName
        /// before writing. The output order is: the start line and header comments, the
        /// start-attributes tag, one block per distinct table in TableMap, fixed blocks for five
        /// element types, the connect-attributes text, the end-attributes tag and the end line.
        /// Returns true whenever it finishes; file or database errors propagate as exceptions.
        /// </summary>
        public bool GenerateFilterFromMap()
        {

            string sFilterName = m_GU.NORRITIXProjectDir + "\\Filter.XML";
            m_GU.FilterName = sFilterName;
            OleDbDataAdapter daTMap;
            OleDbCommand cmdTMap;
            DataTable dtTMap;
            StreamWriter objStreamWriter = new StreamWriter(sFilterName, false);

            string sText = "";

            //<F_StartLine>
            string sStartLine = GetMsg("F_StartLine");

            // Comment about the filter
            sText = "<!--This Filter was created on Date: " + Convert.ToString(DateTime.Now);
            sText += "-->";
            sText = sText + objStreamWriter.NewLine + "<!--";
            // PadRight adds 70 spaces after the opening "<!--", so the second header line is an
            // empty comment of fixed width.
            sText = sText.PadRight(sText.Length + 70, ' ') + "-->";

            // Instructions
            sText += "<!--Each attribute of each element may use the following attributes 'Min', 'Max', 'Force'  -->";
            sText += @"<!-- If Min and Max are present, they are used to range the attribute such that Min<=attribute=>max --><!-- If Force is present, it is used to set the attribute such that attribute==Force -->";
            objStreamWriter.WriteLine(sStartLine);
            objStreamWriter.WriteLine(sText);
            
            //<F_EndLine>
            string sEndLine = GetMsg("F_EndLine");
            string sATag = "";
            //<F_StartAttribs>
            string sStartATag = GetMsg("F_StartAttribs");
            //<F_EndAttribs>
            string sEndATag = GetMsg("F_EndAttribs");
            
            string sConAddATag = GetMsg("F_ConnectAttribs");

            objStreamWriter.WriteLine(sStartATag);

            cmdTMap = new OleDbCommand();
            cmdTMap.CommandType = System.Data.CommandType.Text;
            cmdTMap.Connection = m_conPD;
            cmdTMap.CommandText = "SELECT DISTINCT [NORRITIXTable] FROM [TableMap]";
            daTMap = new OleDbDataAdapter();
            daTMap.SelectCommand = cmdTMap;
            dtTMap = new DataTable("NORRITIXElements");
            daTMap.Fill(dtTMap);
            // A NULL table name arrives as DBNull rather than null. Convert.ToString turns it into
            // an empty string, which the trimmed-length test then skips.
            foreach (DataRow drView in dtTMap.Rows)
            {
                if (drView.ItemArray.GetValue(0) != null)
                {
                    sATag = Convert.ToString(drView.ItemArray.GetValue(0));
                    if (sATag.Trim().Length > 0)
                    {
                        // m_GU.DevXMLTag maps the table name to an element tag, and the filter
                        // block comes from ETCommonProps built with that tag and
                        // m_ArcGisDistribution.
                        ETCommonProps cO = new ETCommonProps(m_GU.DevXMLTag(sATag), m_ArcGisDistribution);
                        objStreamWriter.WriteLine(cO.FilterText);
                        cO = null;
                    }
                }
            }

            // These five blocks are written whatever TableMap contains.
            ETCABLE cCable = new ETCABLE();
            objStreamWriter.WriteLine(cCable.FilterText);
            cCable = null;
            ETLUMPEDLOAD cLL = new ETLUMPEDLOAD();
            objStreamWriter.WriteLine(cLL.FilterText);
            cLL = null;
            ETCXNETWORK cCX = new ETCXNETWORK();
            objStreamWriter.WriteLine(cCX.FilterText);
            cCX = null;
            ETSPFEEDER cSPF = new ETSPFEEDER();
            objStreamWriter.WriteLine(cSPF.FilterText);
            cSPF = null;
            ETUTIL cU = new ETUTIL();
            objStreamWriter.WriteLine(cU.FilterText);
            cU = null;

            objStreamWriter.WriteLine(sConAddATag);
            objStreamWriter.WriteLine(sEndATag);
            
           objStreamWriter.WriteLine(sEndLine);
           objStreamWriter.Flush();
           objStreamWriter.Close();
           objStreamWriter = null;
           return true;
        }

        #endregion

        #region GENERAL_METHODS

        /// <summary>
        /// Must run before the project name or path is used. m_IsNewProject becomes true when the
        /// DataExFile path does not exist yet.
        /// </summary>
        public void ProcessArgs(string[] args)
        {
            //defines path to PDE table
            //defines path to Access Table Mapping
            m_GU.ProcessArgs(args);
            m_Details.ProjectName = m_GU.ProjectName;
            m_Details.ProjectPath = System.IO.Path.GetDirectoryName(m_GU.DataExFile);
            m_ProjectPathAndName = m_GU.DataExFile;
            m_IsNewProject = !System.IO.File.Exists(m_ProjectPathAndName);
        }

        #region Properties

        /// <summary>
        /// Defaults to import when m_GU is null. ETAPPDEExport is its negation, so exactly one of
        /// the two is true.
        /// </summary>
        public bool ETAPPDEImport
        {
            get
            {
                if (m_GU == null)
                {
                    return true;
                }
                else
                {
                    return m_GU.ETAPPDEImport;
                }
            }
        }

        public bool ETAPPDEExport
        {
            get
            {
                return !ETAPPDEImport;
            }
        }

        /// <summary>
        /// Returns a Message contained in res or uses the input as a mesageto be shown
        /// </summary>
        /// <param name="Msg">Can be a name of a string message that wishes to be displayed or message itself</param>
        /// <returns></returns>
        public string GetMsg(string Msg)
        {
            //check for 3p category
            string[] RetStrArray = Msg.Split(';');
            string RetStr = string.Empty;
            if (RetStrArray.Length == 1)
            {
                RetStr = NortaNo.GetRes(m_RM, Msg);
            }
            else
            {
                RetStr = NortaNo.GetRes(m_RM, RetStrArray[0], RetStrArray[1]);
            }
            return RetStr;
        }
        #endregion

        #region MSG & TRACE

        private void SendData()
        {
        }

        #region GET ELEMENT MAP

        /// <summary>
        /// Fills m_RootMsgs with 11 entries and m_3PMsgs with 31. Each entry is named after the
        /// enum member whose value equals the index, and its description is that name's resource
        /// string. An index with no named member gives its digits as the name.
        /// </summary>
        private void AddMsgNodes()
        {
            //Strings for the Root Nodes
            int i1, i2;
            string sTmp;
            i1 = 11;
            m_RootMsgs = new Msg[i1];
            for (int nC = 0; nC < i1; nC++)
            {
                sTmp = ((RMsg)nC).ToString();
                m_RootMsgs[nC].Name = sTmp;
                m_RootMsgs[nC].Des = GetMsg(sTmp);
            }
            i2 = 31;
            m_3PMsgs = new Msg[i2];
            for (int nC = 0; nC < i2; nC++)
            {
                sTmp = ((Msg3P)nC).ToString();
                m_3PMsgs[nC].Name = sTmp;
                m_3PMsgs[nC].Des = GetMsg(sTmp);
            }
        }
        #endregion

        /// <summary>
        /// Returns without change when TableMap is empty or m_XmlFromPS is null. Every child of
        /// COMPONENTS must carry ID and UserField1 attributes, or reading them throws. Only
        /// children with a non-blank UserField1 produce a row, and WriteToDB is called once for
        /// each added row.
        /// </summary>
        public void GetElementMap()
        {
            XmlNodeList nl;
            string sID;
            string sUF1;
            string sFname;

            DataTable dtTableMap = m_dsPD.Tables[m_sTableMap];
            DataTable dtElementMap = m_dsPD.Tables[m_sElementMap];
            if (dtTableMap.Rows.Count == 0)
            {
                return;
            }
            if (m_XmlFromPS == null)
            {
                return;
            }
            nl = m_XmlFromPS.SelectNodes("//COMPONENTS/*");
            foreach (XmlNode xN in nl)
            {
                sID = xN.Attributes["ID"].Value;
                sUF1 = xN.Attributes["UserField1"].Value;
                sFname = (xN.Name);

                if (sUF1.Trim().Length > 0)
                {
                    DataRow r;
                    // Column 1 gets the map name, column 2 the Table3P name for the element tag,
                    // column 3 UserField1 and column 4 the ID.
                    r = dtElementMap.NewRow(); //dr[0] is autoincrement and is not included in the collection as 'Item' would give those that were supossed
                    r.BeginEdit();
                    r[1] = m_MC.Map.Name;
                    r[2] = GetFeatureName(dtTableMap, sFname);
                    r[3] = sUF1;
                    r[4] = sID;
                    r.EndEdit();
                    dtElementMap.Rows.Add(r);
                    WriteToDB(m_sElementMap, WriteTypes.Insert);
                }
            }
        }

        /// <summary>
        /// Skips DUMMY_BUS, XFORM_LOAD, cable and CX network rows, and rows whose command has no
        /// non-blank ID or ReferenceDWG. An ID already present in the element map gets an update
        /// statement; otherwise it gets an insert. The statements are only collected here and run
        /// at the end.
        /// </summary>
        public void GetElementMapFromActionList()
        {
            string sID;
            string sQry;
            string sFeatClassName;
            DataTable dtTableMap = m_dsPD.Tables[m_sTableMap];
            DataTable dtElementMap = m_dsPD.Tables[m_sElementMap];
            DataTable dtActionList = m_dsPD.Tables[m_sActionList];
            if (dtTableMap.Rows.Count == 0)
            {
                return;
            }
            DataRow[] drA;
            DataRow[] drE;

            string sEType;
            // Add rows qualify only when accepted; Modify rows qualify regardless of Accept.
            sEType = "((ActionType = 'Add' And Accept = 1) Or (ActionType = 'Modify'))";
            drA = dtActionList.Select(sEType);

            ArrayList al = new ArrayList();
            ArrayList alElems = new ArrayList();
            string sRefDWG;
            string sFinalQry;
            int nIndex;
            foreach (DataRow dr in drA)
            {
                sFeatClassName = m_GU.stringReader(dr["ElementType"]);
                if (sFeatClassName == "DUMMY_BUS" || sFeatClassName == "XFORM_LOAD" ||
                    sFeatClassName == m_GU.DevXMLTag(E_Num.norritixCABLE) ||
                    sFeatClassName == m_GU.DevXMLTag(E_Num.norritixCXNETWORK) )
                {
                    continue;
                }

                System.Xml.XmlDocument domXml = new XmlDocument();
                // Each XmlCommand must be one complete element, because its ID and ReferenceDWG
                // are read from the document element.
                domXml.LoadXml(dr["XmlCommand"].ToString());
                sID = null;
                if (domXml.DocumentElement.Attributes["ID"] != null)
                {
                    sID = domXml.DocumentElement.Attributes["ID"].Value;
                    sID = sID.Trim();
                }
                if (sID == null || sID.Length == 0)
                {
                    continue;
                }
                sRefDWG = null;
                if (domXml.DocumentElement.Attributes["ReferenceDWG"] != null)
                {
                    sRefDWG = domXml.DocumentElement.Attributes["ReferenceDWG"].Value;
                    sRefDWG = sRefDWG.Trim();
                }

                if (sRefDWG == null || sRefDWG.Length == 0 || sRefDWG.Trim().Length <= 0)
                {
                    continue;
                }

                sEType = string.Format("NorritixID = '{0}'", EscapeQuotes(sID));
                drE = dtElementMap.Select(sEType);
                sFinalQry = sRefDWG;
                // The reference is cut at its first underscore. Example: "ABC_12" becomes "ABC",
                // and a value without an underscore is kept whole.
                nIndex = sRefDWG.IndexOf("_");
                if (nIndex >= 0)
                {
                    sFinalQry = sRefDWG.Substring(0, nIndex);
                }

                if (drE.Length == 0)
                {
                    sQry = GetMsg("QRY_InsertToElementMap");
                    // The insert resource is a format string taking the ID, the cut reference, the
                    // element type and the feature class name, in that order. The update resource
                    // below takes the reference first and the ID last.
                    sQry = string.Format(sQry, EscapeQuotes(sID), EscapeQuotes(sFinalQry), dr["ElementType"].ToString(), GetFeatureClassName(dr["ElementType"].ToString()));
                    al.Add(sQry);
                }
                else
                {
                    sQry = GetMsg("QRY_UpdateToElementMap");
                    sQry = string.Format(sQry, EscapeQuotes(sFinalQry), dr["ElementType"].ToString(), GetFeatureClassName(dr["ElementType"].ToString()), EscapeQuotes(sID));
                    alElems.Add(sQry);
                }
            }
            // Updates run before inserts, each list in its own transaction.
            WriteElementMapsToDB(ref alElems);
            WriteElementMapsToDB(ref al);
        }

        /// <summary>
        /// Doubles single quotes so the value stays one literal inside a filter or SQL string.
        /// Example: A'B becomes A''B. A null value is returned unchanged.
        /// </summary>
        private static string EscapeQuotes(string value)
        {
            if (value == null)
            {
                return value;
            }
            return value.Replace("'", "''");
        }

        /// <summary>
        /// Runs every statement inside one transaction. A failing statement is reported and no
        /// statement is committed.
        /// </summary>
        private void WriteElementMapsToDB(ref ArrayList actionList)
        {

            string sTempAction = string.Empty;

            actionList.TrimToSize();
            try
            {
                OleDbCommand cmd = new OleDbCommand();

                cmd.CommandType = System.Data.CommandType.Text;
                cmd.Connection = m_conPD;
                //Transaction begins
                OleDbTransaction transact = m_conPD.BeginTransaction(System.Data.IsolationLevel.ReadCommitted);
                cmd.Transaction = transact;


                for (int i = 0; i < actionList.Count; i++)
                {
                    sTempAction = actionList[i].ToString();
                    cmd.CommandText = sTempAction;
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                }

                // Commits only after every statement has run without an exception.
                transact.Commit();
                cmd.Dispose();
                cmd = null;
            }

            catch (Exception err)
            {
                // Errors are shown but not rethrown, so the caller carries on with m_conPD left
                // closed. The second message quotes the statement that failed, or an empty string
                // if the failure came before the loop.
                if (m_conPD.State == ConnectionState.Open)
                {
                    m_conPD.Close();
                }
                MessageBox.Show("Unexpected error while writing elements map to database. Not all elements map was generated.\r\n\r\nClick on OK to view details.",
                    string.Format("{0}: WriteElementMapsToDB", m_AppName), MessageBoxButtons.OK, MessageBoxIcon.Error);

                MessageBox.Show(string.Format("An attempt to execute query\r\n\r\n{0} \r\n\r\nfailed!. One of the reasons may be existence of duplicate equipment IDs. \r\nThe exact error message is:\r\n\r\n {1}.", sTempAction, err.Message),
                           string.Format("{0}: WriteElementMapsToDB",m_AppName), MessageBoxButtons.OK, MessageBoxIcon.Error );
            }
        }
        #region Set/Get Methods

        /// <summary>
        /// Looks up the layer in m_htFeatureMap by name. The layer must also implement
        /// IGeoFeatureLayer, or the cast throws. Returns the dataset name of its feature class.
        /// </summary>
        private string GetFeatureClassName(string LayerName)
        {
            ESRI.ArcGIS.Carto.IGeoFeatureLayer pFLayer = (ESRI.ArcGIS.Carto.IGeoFeatureLayer)m_htFeatureMap[LayerName];
            ESRI.ArcGIS.Geodatabase.IFeatureClass pFClass = pFLayer.FeatureClass;
            ESRI.ArcGIS.Geodatabase.IDataset pDSet = (ESRI.ArcGIS.Geodatabase.IDataset)pFClass;
            return pDSet.Name;
        }

        /// <summary>
        /// First continues the m_FLayers enumerator from its current position; it is not reset
        /// here. Then it searches the geometric networks in m_htGNMap by feature type. Returns the
        /// first match's dataset name with bFound true, or an empty string with bFound false.
        /// </summary>
        private string GetFeatureClassName(int FClassID, out bool bFound)
        {
            string sFeatClassName = "";
            bFound = false;
            ESRI.ArcGIS.Geodatabase.IFeatureClass pFClass;
            ESRI.ArcGIS.Geodatabase.IDataset pDSet;
            ESRI.ArcGIS.Carto.IFeatureLayer pFLayer = (ESRI.ArcGIS.Carto.IFeatureLayer)m_FLayers.Next();
            while (pFLayer != null)
            {
                pFClass = pFLayer.FeatureClass;
                if (pFClass.FeatureClassID == FClassID)
                {
                    pDSet = (ESRI.ArcGIS.Geodatabase.IDataset)pFClass;
                    sFeatClassName = pDSet.Name;
                    bFound = true;
                    break;
                }
                pFLayer = (ESRI.ArcGIS.Carto.IFeatureLayer)m_FLayers.Next();
            }

            if (bFound == false)
            {
                DictionaryEntry de;
                ESRI.ArcGIS.Geodatabase.IGeometricNetwork pGdN;
                ESRI.ArcGIS.Geodatabase.IEnumFeatureClass pEFclass = null;
                IDictionaryEnumerator enumerator = m_htGNMap.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    de = (DictionaryEntry)enumerator.Current;
                    // The key is converted but its value is not used; only the entry's value is
                    // read.
                    de.Key.ToString();
                    pGdN = (ESRI.ArcGIS.Geodatabase.IGeometricNetwork)de.Value;
                    if (pGdN != null)
                    {
                        Array arr = Enum.GetValues(typeof(esriFeatureType));
                        foreach (int i in arr)
                        {
                            pEFclass = null;
                            try
                            {
                                // Complex junction classes are not queried. Any exception from
                                // get_ClassesByType counts as having no classes of that type.
                                switch (i)
                                {
                                    case (int)esriFeatureType.esriFTSimple:
                                        pEFclass = pGdN.get_ClassesByType(esriFeatureType.esriFTSimple);
                                        break;
                                    case (int)esriFeatureType.esriFTSimpleJunction:
                                        pEFclass = pGdN.get_ClassesByType(esriFeatureType.esriFTSimpleJunction);
                                        break;
                                    case (int)esriFeatureType.esriFTSimpleEdge:
                                        pEFclass = pGdN.get_ClassesByType(esriFeatureType.esriFTSimpleEdge);
                                        break;
                                    case (int)esriFeatureType.esriFTComplexEdge:
                                        pEFclass = pGdN.get_ClassesByType(esriFeatureType.esriFTComplexEdge);
                                        break;
                                    case (int)esriFeatureType.esriFTComplexJunction:
                                        break;
                                }
                            }
                            catch
                            {
                                pEFclass = null;
                            }

                            if (pEFclass != null)
                            {
                                pFClass = pEFclass.Next() as ESRI.ArcGIS.Geodatabase.IFeatureClass;
                                while (pFClass != null)
                                {
                                    if (pFClass.FeatureClassID == FClassID)
                                    {
                                        pDSet = (ESRI.ArcGIS.Geodatabase.IDataset)pFClass;
                                        sFeatClassName = pDSet.Name;
                                        bFound = true;
                                        break;
                                    }
                                    pFClass = pEFclass.Next() as ESRI.ArcGIS.Geodatabase.IFeatureClass;
                                }
                            }
                            // These checks carry the first match out of the feature-type loop and
                            // then the network loop, so later networks are not searched.
                            if (bFound == true)
                            {
                                break;
                            }
                        }
                        if (bFound == true)
                        {
                            break;
                        }
                    }
                }

            }

            return sFeatClassName;
        }
        #endregion

        /// <summary>
        /// Converts the element tag to a name with DevNameFromTag and finds the TableMap rows whose
        /// NORRITIXTable equals it. Returns the Table3P value of the first such row, or an empty
        /// string when none matches.
        /// </summary>
        private string GetFeatureName(DataTable dtTableMap, string ElementTag)
        {
            string sTmpQry;
            DataRow[] drFCName;
            string sTmpET = m_GU.DevNameFromTag(ElementTag);
            sTmpQry = string.Format("NORRITIXTable = '{0}'", sTmpET);
            drFCName = dtTableMap.Select(sTmpQry);
            if (drFCName.Length == 0)
                return string.Empty;
            return drFCName[0]["Table3P"].ToString();
        }
        #region getConnectedFeaturesInformation

        private void GetConnections(ESRI.ArcGIS.Geodatabase.IFeatureClass fclass)
        {
        }


        #endregion
    }
    #endregion
}
#endregion
