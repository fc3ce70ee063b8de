/*
 * Closes out the distribution export and writes accepted attribute edits back to the GIS
 * geodatabase. WriteClosingDistributionInfo copies the junction, edge, connection and structure
 * temporary files into the open distribution stream. Edge and connection lines whose first
 * attribute is a key in the rewrite tables are replaced by the stored text. It then writes the
 * warehouse sections from the warehouse tables, closes both output streams, deletes the temporary
 * files and moves the distribution data file onto m_GU.DataName. ExportToGISDatabase reloads the
 * action list and joins the accepted Modify commands into one CHANGES document. It then applies
 * each FCLASS node to the feature with the matching OBJECTID, one edit operation per mapped
 * feature class.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Text;
using System.Windows.Forms;
using System.Xml; // used for XmlDocument etc.
using ESRI.ArcGIS;
using ESRI.ArcGIS.Controls;// eg Mapcontrol
using ESRI.ArcGIS.ADF;
using ESRI.ArcGIS.ADF.CATIDs;
using ESRI.ArcGIS.Geometry;// eg IEnvelope iface
using ESRI.ArcGIS.DataSourcesFile;// for shapefile
using ESRI.ArcGIS.DataSourcesGDB;// for geodatabase
using ESRI.ArcGIS.DataSourcesOleDB;// for for personal geodatabase
using ESRI.ArcGIS.Geodatabase;// eg IFeatureClass iface
using ESRI.ArcGIS.Carto;// eg IMap iface
using ESRI.ArcGIS.GeoDatabaseDistributed;
using TormeLia;
using TELTERIX;
namespace PrideNo
{
    public partial class DataEx
    {
        #region VARIABLES

        /// <summary>
        /// Must run after the junction, edge, connection and structure files and the rewrite and
        /// warehouse tables are complete, and while m_swDistPDE is still open. It writes the
        /// closing DISTRIBUTION and PDE tags and then closes both streams, so nothing can be
        /// written to either stream afterwards.
        /// </summary>
        private void WriteClosingDistributionInfo()
        {
            // steps to copy file(junctions,edges, disconnections and distr structures) to distpde and to close the file to be synchronized. 
            m_swDistPDE.WriteLine("<JUNCTIONS>"); // write the <junctions> tag to the distribution file
            // read from m_junctionsFileName and write to PDE
            string strLine;
            // Junction lines are copied verbatim without parsing; the junctions file must exist,
            // otherwise the StreamReader constructor throws before anything is written.
            using (StreamReader sr = new StreamReader(m_junctionsFileName))
            {
                // copy all the junctions from edges and junctions file to distribution file.
                while ((strLine = sr.ReadLine()) != null)
                {
                    m_swDistPDE.WriteLine(strLine);
                }

                // The closing and opening tags share one line, so the EDGES section starts
                // directly after the last junction line.
                m_swDistPDE.WriteLine("</JUNCTIONS>" + "<EDGES>");
            }

            // One XmlDocument is reused for each parsed line; every LoadXml call replaces whatever
            // the previous line left in it.
            XmlDocument domXml;
            // Edge lines that contain no '<' pass through unchanged; every other line is treated
            // as one complete XML element and may be replaced by text from m_htRewriteEdge.
            using (StreamReader sr = new StreamReader(m_edgesFileName))
            {
                domXml = new XmlDocument();
                // copy all the edges from edges and junctions file to distribution file.
                while ((strLine = sr.ReadLine()) != null)
                {
                    if (strLine.Contains("<"))
                    {
                        // LoadXml throws if a line is not a whole element by itself, and
                        // Attributes[0] throws if the element has no attributes, so the edge
                        // writer has to keep one attributed element per line.
                        domXml.LoadXml(strLine);
                        // The lookup key is the value of the element's first attribute by
                        // position, not by name. Example: a line whose first attribute has value
                        // "7", with key "7" in the table, is written as the table's stored text
                        // instead of the original line.
                        if (m_htRewriteEdge.ContainsKey(domXml.DocumentElement.Attributes[0].Value))
                        {
                            strLine = m_htRewriteEdge[domXml.DocumentElement.Attributes[0].Value].ToString();
                        }
                    }
                    m_swDistPDE.WriteLine(strLine);
                }

                m_swDistPDE.WriteLine("</EDGES>" + "<DISTR_CONNECTIONS>");
            }


            // read from m_distConnectionsFileName and write to PDE
            using (StreamReader sr = new StreamReader(m_distConnectionsFileName))
            {
                // The connection lines follow the same one-element-per-line rule as the edges,
                // with replacements taken from m_htRewriteDistConn.
                domXml = new XmlDocument();
                // copy all the disc distr cables from DistConnectionsFile to distribution file.
                while ((strLine = sr.ReadLine()) != null)
                {
                    if (strLine.Contains("<"))
                    {
                        domXml.LoadXml(strLine);
                        if (m_htRewriteDistConn.ContainsKey(domXml.DocumentElement.Attributes[0].Value))
                        {
                            strLine = m_htRewriteDistConn[domXml.DocumentElement.Attributes[0].Value].ToString();
                        }
                        
                    }
                    m_swDistPDE.WriteLine(strLine);
                }

                m_swDistPDE.WriteLine("</DISTR_CONNECTIONS>");
                // The WAREHOUSE element stays open through the following sections and is closed
                // only after the breaker section.
                m_swDistPDE.WriteLine("<WAREHOUSE>");
            }


            // Each warehouse table maps an element's XML text (key) to an index (value). The key
            // is parsed, given a WarehouseIndex attribute of the form prefix_value and written
            // back out. Example: a key element with value 3 is written with
            // WarehouseIndex="CABLE_3". A section appears only when its gating table has entries,
            // and entries follow that table's enumeration order.
            if (m_htWHDistCable.Count > 0)
            {
                m_swDistPDE.WriteLine("<CABLES>");
                foreach (DictionaryEntry WarehouseCables in m_htWHDistCable)
                {
                    domXml = new XmlDocument();
                    domXml.LoadXml(WarehouseCables.Key.ToString());
                    XmlAttribute xmlAtt = domXml.CreateAttribute("WarehouseIndex");
                    xmlAtt.Value = string.Format("CABLE_{0}", WarehouseCables.Value.ToString());
                    domXml.DocumentElement.Attributes.Append(xmlAtt);
                    // InnerXml of the document gives the element's text including the appended
                    // attribute, written as one line.
                    m_swDistPDE.WriteLine(domXml.InnerXml);                    
                }
                m_swDistPDE.WriteLine("</CABLES>");

            }

            // The LINES, LINEGRDS and LINECONFIGS sections below are each written only when
            // m_htWHDistLine holds entries; each then enumerates the table named in its own loop.
            if (m_htWHDistLine.Count > 0)
            {
                m_swDistPDE.WriteLine("<LINES>");
                // Entries here come from m_htWHDistCondLine and get the LINE_ prefix.
                foreach (DictionaryEntry WarehouseCables in m_htWHDistCondLine)
                {
                    domXml = new XmlDocument();
                    domXml.LoadXml(WarehouseCables.Key.ToString());
                    XmlAttribute xmlAtt = domXml.CreateAttribute("WarehouseIndex");
                    xmlAtt.Value = string.Format("LINE_{0}", WarehouseCables.Value.ToString());
                    domXml.DocumentElement.Attributes.Append(xmlAtt);
                    m_swDistPDE.WriteLine(domXml.InnerXml);
                    
                }
                m_swDistPDE.WriteLine("</LINES>");
            }

            if (m_htWHDistLine.Count > 0)
            {
                m_swDistPDE.WriteLine("<LINEGRDS>");
                // Entries here come from m_htWHDistGroundLine and get the GRD_ prefix.
                foreach (DictionaryEntry WarehouseCables in m_htWHDistGroundLine)
                {
                    domXml = new XmlDocument();
                    domXml.LoadXml(WarehouseCables.Key.ToString());
                    XmlAttribute xmlAtt = domXml.CreateAttribute("WarehouseIndex");
                    xmlAtt.Value = string.Format("GRD_{0}", WarehouseCables.Value.ToString());
                    domXml.DocumentElement.Attributes.Append(xmlAtt);
                    m_swDistPDE.WriteLine(domXml.InnerXml);
                    
                }
                m_swDistPDE.WriteLine("</LINEGRDS>");
            }

            if (m_htWHDistLine.Count > 0)
            {
                m_swDistPDE.WriteLine("<LINECONFIGS>");
                // Entries here come from m_htWHDistLine itself and get the CONFIG_ prefix.
                foreach (DictionaryEntry WarehouseCables in m_htWHDistLine)
                {
                    domXml = new XmlDocument();
                    domXml.LoadXml(WarehouseCables.Key.ToString());
                    XmlAttribute xmlAtt = domXml.CreateAttribute("WarehouseIndex");
                    xmlAtt.Value = string.Format("CONFIG_{0}", WarehouseCables.Value.ToString());
                    domXml.DocumentElement.Attributes.Append(xmlAtt);
                    m_swDistPDE.WriteLine(domXml.InnerXml);
                }
                m_swDistPDE.WriteLine("</LINECONFIGS>");
            }

            // Transformer entries get the XFMR_ prefix; the section is skipped when the table is
            // empty.
            if (m_htWHDistXfmr.Count > 0)
            {
                m_swDistPDE.WriteLine("<XFMRS>");
                foreach (DictionaryEntry WarehouseTransformers in m_htWHDistXfmr)
                {
                    domXml = new XmlDocument();
                    domXml.LoadXml(WarehouseTransformers.Key.ToString());
                    XmlAttribute xmlAtt = domXml.CreateAttribute("WarehouseIndex");
                    xmlAtt.Value = string.Format("XFMR_{0}", WarehouseTransformers.Value.ToString());
                    domXml.DocumentElement.Attributes.Append(xmlAtt);
                    m_swDistPDE.WriteLine(domXml.InnerXml);
                }
                m_swDistPDE.WriteLine("</XFMRS>");
            }

            // Fuse entries get the FUSE_ prefix; the section is skipped when the table is empty.
            if (m_htWHDistFuse.Count > 0)
            {
                m_swDistPDE.WriteLine("<FUSES>");
                foreach (DictionaryEntry WarehouseFuse in m_htWHDistFuse)
                {
                    domXml = new XmlDocument();
                    domXml.LoadXml(WarehouseFuse.Key.ToString());
                    XmlAttribute xmlAtt = domXml.CreateAttribute("WarehouseIndex");
                    xmlAtt.Value = string.Format("FUSE_{0}", WarehouseFuse.Value.ToString());
                    domXml.DocumentElement.Attributes.Append(xmlAtt);
                    m_swDistPDE.WriteLine(domXml.InnerXml);
                }
                m_swDistPDE.WriteLine("</FUSES>");
            }

            // Switch entries get the SWITCH_ prefix; the section is skipped when the table is
            // empty.
            if (m_htWHDistSwitch.Count > 0)
            {
                m_swDistPDE.WriteLine("<SWITCHES>");
                foreach (DictionaryEntry WarehouseSwitch in m_htWHDistSwitch)
                {
                    domXml = new XmlDocument();
                    domXml.LoadXml(WarehouseSwitch.Key.ToString());
                    XmlAttribute xmlAtt = domXml.CreateAttribute("WarehouseIndex");
                    xmlAtt.Value = string.Format("SWITCH_{0}", WarehouseSwitch.Value.ToString());
                    domXml.DocumentElement.Attributes.Append(xmlAtt);
                    m_swDistPDE.WriteLine(domXml.InnerXml);

                }
                m_swDistPDE.WriteLine("</SWITCHES>");
            }

            // Breaker entries come from m_htWHHVCB and get the HVCB_ prefix.
            if (m_htWHHVCB.Count > 0)
            {
                m_swDistPDE.WriteLine("<HVCBS>");
                foreach (DictionaryEntry WarehouseHvcb in m_htWHHVCB)
                {
                    domXml = new XmlDocument();
                    domXml.LoadXml(WarehouseHvcb.Key.ToString());
                    XmlAttribute xmlAtt = domXml.CreateAttribute("WarehouseIndex");
                    xmlAtt.Value = string.Format("HVCB_{0}", WarehouseHvcb.Value.ToString());
                    domXml.DocumentElement.Attributes.Append(xmlAtt);
                    m_swDistPDE.WriteLine(domXml.InnerXml);
                }
                m_swDistPDE.WriteLine("</HVCBS>");
            }

                
            // WAREHOUSE is closed even when every warehouse table was empty, which leaves an empty
            // element.
            m_swDistPDE.WriteLine("</WAREHOUSE>");
            m_swDistPDE.WriteLine("<STRUCTURES>");

            {
               // copy all the disc destr structures from StructuresFile to distribution file.
                if (File.Exists(m_distStructuresFileName))
                {
                    // The structures file is optional: when it does not exist, the STRUCTURES
                    // element is still written but stays empty.
                    using (StreamReader sr = new StreamReader(m_distStructuresFileName))
                    {
                        while ((strLine = sr.ReadLine()) != null)
                        {
                            m_swDistPDE.WriteLine(strLine);
                        }
                    }
                }


                m_swDistPDE.WriteLine("</STRUCTURES>");
                // These closing tags end the whole document, so they must be the last text written
                // to m_swDistPDE.
                m_swDistPDE.WriteLine(string.Format("</DISTRIBUTION>")); // close the distribution tag
                m_swDistPDE.WriteLine("</PDE>");

                // close the distribution stream
                if (m_swDistPDE != null)
                {
                    // Flush before Close pushes any buffered text to disk. Setting the field to
                    // null marks the stream as finished, so later null checks skip it.
                    m_swDistPDE.Flush();
                    m_swDistPDE.Close();
                    m_swDistPDE = null;
                }
                // close the isolated stream
                if (m_swPDE != null)
                {
                    // The isolated stream is closed here as well, so after this method neither
                    // output stream is usable.
                    m_swPDE.Flush();
                    m_swPDE.Close();
                    m_swPDE = null;
                }

                // step 6 complete .Delete edges, juntions, disconnectoins and structures files.
                File.Delete(m_distStructuresFileName);
                // The temporary files are deleted only after their contents have been copied and
                // both streams are closed.
                File.Delete(m_edgesFileName);
                File.Delete(m_junctionsFileName);
                File.Delete(m_distConnectionsFileName);
                // The target is deleted first because File.Copy without the overwrite flag throws
                // when the destination exists. Copy followed by deleting the source amounts to
                // moving m_distDataName onto m_GU.DataName.
                File.Delete(m_GU.DataName);
                File.Copy(m_distDataName, m_GU.DataName);
                File.Delete(m_distDataName);

                
            }
        }
        #endregion

        #region UPDATE_GIS_DATABASE
        /// <summary>
        /// Writes only Modify rows whose Accept flag is true; the action list is not changed here.
        /// Returns without touching the geodatabase when no command qualifies. Any failure is shown
        /// in a message box and rethrown as an ApplicationException. Feature classes whose own edit
        /// session was already stopped and saved keep their edits.
        /// </summary>
        private void ExportToGISDatabase()
        {
             // save recent changes made by user
            DataRow[] drA;
            DataTable dtA;
            string sAction;

            // CHANGES ARE ADDED TO STRINGBUILDER IN PPARTS
            StringBuilder strCommand = new StringBuilder();
            // Refills the action list table from the database so that the selection below runs on
            // the stored rows.
            UpdateActionList();
            dtA = new DataTable();
            dtA = m_dsPD.Tables[m_sActionList];
            // The filter already keeps only Modify rows; the check inside the loop repeats that
            // test and adds the Accept condition.
            drA = dtA.Select(System.String.Format("[ActionType] = '{0}'", ActionType.Modify.ToString()));

            foreach (DataRow dr in drA)
            {
                m_GU.stringReader(dr["ElementType"]);
                m_GU.stringReader(dr["ItemNo"]);
                sAction = m_GU.stringReader(dr["ActionType"]);

                if (sAction == ActionType.Modify.ToString() && m_GU.boolReader(dr["Accept"]) == true)
                {
                    // Commands are appended without separators. Example: two commands for class 12
                    // become <CHANGES><FCLASS12 .../><FCLASS12 .../></CHANGES> once wrapped below,
                    // which LoadXml can parse as one document with a single root.
                    strCommand.Append(m_GU.stringReader(dr["XMLCommand"]));
                }
            }
            if (strCommand.Length == 0)
            {
                return;
            }
            else
            {
                // Without the single CHANGES root, LoadXml would reject more than one top-level
                // command element.
                strCommand.Insert(0, string.Format("<CHANGES>"));
                strCommand.Append(string.Format("</CHANGES>"));
            }
            try
            {
                string sFeatureClassName;
                ESRI.ArcGIS.Carto.IFeatureLayer pFeatureLayer;
                ESRI.ArcGIS.Geodatabase.IFeatureClass pFC;
                ESRI.ArcGIS.Geodatabase.IDataset pDataSet;
                string sXPath;
                XmlNodeList nl;
                XmlDocument domXml;
                domXml = new XmlDocument();
                domXml.LoadXml(strCommand.ToString());
                // A layer is processed only when its class name also has a non-null entry in
                // m_htMappedFeatures, and its feature class and dataset exist.
                foreach (KeyValuePair<string, ESRI.ArcGIS.Carto.IFeatureLayer> l in m_htFeatureMap)
                {
                    sFeatureClassName = l.Key;
                    if (m_htMappedFeatures[sFeatureClassName] != null)
                    {
                        pFeatureLayer = l.Value;
                        if (pFeatureLayer != null)
                        {
                            pFC = pFeatureLayer.FeatureClass;
                            if (pFC != null)
                            {
                                pDataSet = (IDataset)pFeatureLayer.FeatureClass;
                                if (pDataSet != null)
                                {
                                    // Commands are matched to a class by element name: FCLASS
                                    // followed by the FeatureClassID. Example: class ID 12 selects
                                    // //CHANGES/FCLASS12, and classes with no matching node are
                                    // not put into edit mode.
                                    sXPath = string.Format("//CHANGES/FCLASS{0}", pFC.FeatureClassID);
                                    nl = domXml.SelectNodes(sXPath);
                                    if (nl != null && nl.Count > 0)
                                    {
                                        IWorkspaceEdit pWSEdit = (IWorkspaceEdit)pDataSet.Workspace;
                                        if (pWSEdit != null)
                                        {
                                            // If the workspace is already being edited, the method
                                            // joins that session and only wraps its changes in an
                                            // edit operation. It starts, and later saves and
                                            // stops, the session only when it opened it itself.
                                            bool bOwnEdit = pWSEdit.IsBeingEdited() == false;
                                            if (bOwnEdit)
                                            {
                                                IWorkspace pWks = pDataSet.Workspace;
                                                // Local database workspaces start editing with
                                                // undo/redo off; every other workspace type starts
                                                // with it on.
                                                if (pWks.Type == esriWorkspaceType.esriLocalDatabaseWorkspace)
                                                {
                                                    // start edit operation
                                                    pWSEdit.StartEditing(false);
                                                }
                                                else
                                                {
                                                    pWSEdit.StartEditing(true);
                                                }
                                            }
                                            pWSEdit.StartEditOperation();

                                            try
                                            {
                                            // Each node's attributes other than OBJECTID are
                                            // treated as field name and value pairs. Nodes without
                                            // a non-empty OBJECTID are skipped, as are features
                                            // that come back null.
                                            foreach (XmlNode xNode in nl)
                                            {
                                                string sObjId = "";
                                                if (xNode.Attributes["OBJECTID"] != null)
                                                {
                                                    sObjId = xNode.Attributes["OBJECTID"].Value;
                                                }


                                                if (sObjId != null && sObjId.Length > 0)
                                                {
                                                    // The OBJECTID text is converted by m_GU.CXmlLong
                                                    // and cast to int. Any exception here or while
                                                    // storing goes to the catch below.
                                                    ESRI.ArcGIS.Geodatabase.IFeature feature = pFC.GetFeature((int)m_GU.CXmlLong(sObjId));
                                                    if (feature != null)
                                                    {
                                                        bool bModifyFlag = false;
                                                        foreach (XmlAttribute xa in xNode.Attributes)
                                                        {
                                                            if (xa.Name != "OBJECTID")
                                                            {
                                                                // Attribute names with no matching field (FindField
                                                                // gives -1) are skipped silently, so a misspelled
                                                                // name changes nothing.
                                                                int iFieldIdx = feature.Table.FindField(xa.Name);
                                                                if (iFieldIdx != -1)
                                                                {
                                                                    feature.set_Value(iFieldIdx, xa.Value);
                                                                    bModifyFlag = true;
                                                                }
                                                            }
                                                        }
                                                        // Store runs only when at least one field was set,
                                                        // so a node carrying only OBJECTID writes nothing.
                                                        if (bModifyFlag == true)
                                                        {
                                                            feature.Store();
                                                        }
                                                    } // if( feature != null)
                                                } // if( sObjId != null && sObjId.Length > 0)
                                            } // foreach( XmlNode xNode in nl)				
                                            }
                                            catch
                                            {
                                                // On any exception the edit operation is aborted. If
                                                // this method opened the session, the session is
                                                // stopped without saving. The exception is then
                                                // rethrown to the outer handler.
                                                pWSEdit.AbortEditOperation();
                                                if (bOwnEdit)
                                                {
                                                    pWSEdit.StopEditing(false);
                                                }
                                                throw;
                                            }
                                            // save changes
                                            pWSEdit.StopEditOperation();
                                            if (bOwnEdit)
                                            {
                                            pWSEdit.StopEditing(true);
                                            }
                                        } // if( pWSEdit != null)
                                    } // if( nl != null && nl.Count > 0)
                                } // if( pDataSet != null)
                            } // if( pFC != null)
                        } // if .FeatureClass
                    } // if( m_htMappedFeatures[sFeatureClassName] != null)
                } // foreach
            }
            catch (Exception ee)
            {
                // The handler shows the possible causes plus the exception message, then throws a
                // new ApplicationException without the original exception as inner exception.
                StringBuilder sbError = new StringBuilder();

                sbError.Append("Updating GIS data failed. \n\n");
                sbError.Append("The possible reasons:\n");
                sbError.Append("1. MXD file (and MDB file for personal geodatabase) are ReadOnly when any GIS application (including ArcMap, ArcCatalog, etc. and NORRITIX) open the map.\n");
                sbError.Append("Please close all GIS applications including NORRITIX, remove RedOnly attribute for MXD file (and MDB file for personal geodatabase).\n\n");
                sbError.Append("2. For ArcSDE geodatabase, the dataset or the featureclass is not registered as versioned which means it's not editing enabled.\n");
                sbError.Append("Please make your ArcSDE dataset or featureclass as versioned (Refer to ESRI help for how to make ArcSDE dataset or featureclass as versioned).\n\n");
                sbError.Append("3. Your ArcSDE geodatabase account lack privileges to modify data\n");
                sbError.Append("Please make your ArcSDE geodatabase account have enough privileges to modify data (Refer to ESRI help for how to set up ArcSDE user priviliges).\n\n");
                sbError.Append("4. For ArcSDE connection, make sure you connect to correct data version that you want to update data when you do Spatial Database Connection.\n\n");
                sbError.Append("To verify whether your geodatabase is editing enable, open your map under ArcMap and start editing. If you can't start editing session or some dataset and featureclass is not editing enable, try to fix these issues and run NORRITIX Data Exchange export again (Refer to ESRI help for how to fix editing disable issues).\n\n");
                sbError.AppendFormat("Error: {0}", ee.Message);
                MessageBox.Show(sbError.ToString(), AppName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                throw new ApplicationException("UpdateGISData");
            }
        }
        #endregion
    } // class
} // namespace
