/*
 * Gathers coded-value domains from the ArcGIS feature layers, shows the OneWayDataSync dialog with
 * them, and stores what the user chose: project details, settings and transformer grounding
 * options. It then runs the import along one of two paths. One reads GIS layers and features and
 * hands the results to the storage calls. The other reads the ElementMapping table from the Jet
 * project database, builds element objects and then either generates an element map or exports to
 * the GIS database. It also compares attribute values in the m_XmlFromPS document with GIS field
 * values, producing ModList entries and an XML change element. Most methods share the m_dsPD
 * dataset, m_htFeatureMap and m_htMappedFeatures, so those must be filled before ShowDataSync or
 * SetUniqueOIDEquipIDList runs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;

using System.Xml;

using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Geodatabase;

using IxveFen;
using TormeLia;
using TELTERIX;
using TDUpdate;

namespace PrideNo
{
	public partial class DataEx
	{	
        /// <summary>
        /// Each call rebuilds the code tables and fills them from the first feature of each layer.
        /// It then loads the grounding options, or creates them with defaults, and shows the
        /// dialog. Settings are saved and the dialog is disposed whatever the user picks. Only an
        /// OK result is returned; any other result throws ApplicationException("ProcessAborted")
        /// after that work has been done.
        /// </summary>
        protected System.Windows.Forms.DialogResult ShowDataSync()
		{
			// The code tables are recreated on every call so values from an earlier run do not
			// carry over. The four voltage tables are not recreated here; they are passed by ref
			// and reused as they stand.
			m_htPHASEDESCODES = new Hashtable();
			m_htLINECONDCONFIGCODES = new Hashtable();
			m_htLINECONDTYPECODES = new Dictionary<string, string>();
			m_htCABLECONDTYPECODES = new Dictionary<string, string>();
			m_htLINECONDSIZECODES = new Hashtable();
			m_htCABLECONDSIZECODES = new Hashtable();
			m_htLINECONDINSULATIONCODES = new Hashtable();
			m_htCABLECONDINSULATIONCODES = new Hashtable();
			m_htLINECONDSRCCODES = new Hashtable();
			m_htCABLECONDSRCCODES = new Hashtable();
			m_htLINECONDCLASSCODES = new Hashtable();
			m_htCABLECONDCLASSCODES = new Hashtable();
			m_htLINECONDINSTALLATIONCODES = new Hashtable();
			m_htCABLECONDINSTALLATIONCODES = new Hashtable();
			m_htLINECONDMATERIALCODES = new Hashtable();
			m_htCABLECONDMATERIALCODES = new Hashtable();
			m_htLINECONDFREQUENCYCODES = new Hashtable();
			m_htCABLECONDFREQUENCYCODES = new Hashtable();
			m_htPRIMXFMRGRDCONFIGCODES = new Hashtable();
			m_htSECXFMRGRDCONFIGCODES = new Hashtable();
			// Only the first feature returned by the spatial cursor is used to read domains, so a
			// layer whose cursor yields no feature adds no subtypes or domain values.
			foreach (KeyValuePair<string, IFeatureLayer> FL in m_htFeatureMap)
			{
                IFeatureLayer theFL = FL.Value;
                IFeatureClass theFC = theFL.FeatureClass as IFeatureClass;
                IFeatureCursor theFeatureCursor = GetSpatialFeatureCursor(theFC);

                IFeature theFeature = theFeatureCursor.NextFeature();
                if (theFeature != null)
                {
                    GetSubTypes(FL.Key.ToString(), theFC);

                    // Each voltage domain is read into its table, and that table is passed with
                    // the layer key to UpdateData together with the matching element-code
                    // collection.
                    GetEsriDomainsValsAndNames(theFeature, "", "MAXOPERATINGVOLTAGE", ref m_htMAXOPERATINGVOLTAGE);
                    UpdateData(ref MaxOperatingVoltageElementCodes, FL.Key.ToString(), m_htMAXOPERATINGVOLTAGE);

                    GetEsriDomainsValsAndNames(theFeature, "", "LOWSIDEVOLTAGE", ref m_htLOWSIDEVOLTAGE);
                    UpdateData(ref LowSideVoltageElementCodes, FL.Key.ToString(), m_htLOWSIDEVOLTAGE);

                    GetEsriDomainsValsAndNames(theFeature, "", "NOMINALVOLTAGE", ref m_htNOMINALVOLTAGE);
                    UpdateData(ref NominalVoltageElementCodes, FL.Key.ToString(), m_htNOMINALVOLTAGE);

                    GetEsriDomainsValsAndNames(theFeature, "", "OPERATINGVOLTAGE", ref m_htOPERATINGVOLTAGE);
                    UpdateData(ref OperatingVoltageElementCodes, FL.Key.ToString(), m_htOPERATINGVOLTAGE);

                    // PHASEDESIGNATION and PHASINGCODE are both read into m_htPHASEDESCODES, so a
                    // layer that uses either field name fills the same lookup.
                    GetEsriDomainsValsAndNames(theFeature, "", "PHASEDESIGNATION", ref m_htPHASEDESCODES);

                    GetEsriDomainsValsAndNames(theFeature, "", "PHASINGCODE", ref m_htPHASEDESCODES);

                    GetEsriDomainsValsAndNames(theFeature, "", "CONDUCTORCONFIGURATION", ref m_htLINECONDCONFIGCODES);

                    // The second argument keeps the line and cable versions of the same field in
                    // separate tables. CONDUCTORTYPE uses the Ex variant because those two tables
                    // are Dictionary<string, string> rather than Hashtable.
                    GetEsriDomainsValsAndNamesEx(theFeature, "DISTLINE", "CONDUCTORTYPE", ref m_htLINECONDTYPECODES);
                    GetEsriDomainsValsAndNamesEx(theFeature, "DISTCABLE", "CONDUCTORTYPE", ref m_htCABLECONDTYPECODES);

                    GetEsriDomainsValsAndNames(theFeature, "DISTLINE", "CONDUCTORSIZE", ref m_htLINECONDSIZECODES);
                    GetEsriDomainsValsAndNames(theFeature, "DISTCABLE", "CONDUCTORSIZE", ref m_htCABLECONDSIZECODES);

                    GetEsriDomainsValsAndNames(theFeature, "DISTLINE", "CONDUCTORSOURCE", ref m_htLINECONDSRCCODES);
                    GetEsriDomainsValsAndNames(theFeature, "DISTCABLE", "CONDUCTORSOURCE", ref m_htCABLECONDSRCCODES);

                    GetEsriDomainsValsAndNames(theFeature, "DISTXFMR", "HIGHSIDECONFIGURATION", ref m_htPRIMXFMRGRDCONFIGCODES);
                    GetEsriDomainsValsAndNames(theFeature, "DISTXFMR", "LOWSIDECONFIGURATION", ref m_htSECXFMRGRDCONFIGCODES);

                }
            }
            // The insulation, class, installation, material and frequency tables are not filled by
            // the loop above, so they reach the dialog empty.
            System.Windows.Forms.DialogResult dr;
			// The first row of XfmrGroundingOptions is used when one exists. Each value goes
			// through ToString and Convert.ToInt32, so a null cell becomes "" and throws
			// FormatException.
			if(m_dsPD.Tables["XfmrGroundingOptions"].Rows.Count != 0)
			{
			   useXfmrGrounding = Convert.ToInt32(m_dsPD.Tables["XfmrGroundingOptions"].Rows[0]["UseGrounding"].ToString());
			   primaryXfmrGrounding = Convert.ToInt32(m_dsPD.Tables["XfmrGroundingOptions"].Rows[0]["PrimaryGrounding"].ToString());
			   secondaryXfmrGrounding = Convert.ToInt32(m_dsPD.Tables["XfmrGroundingOptions"].Rows[0]["SecondaryGrounding"].ToString());
		    }
			else
			{
					// With no stored row, the defaults 0, 0 and 2 are used. They are inserted into
					// the database so that the next call finds a row and takes the branch above.
					useXfmrGrounding = 0;
					primaryXfmrGrounding = 0;
					secondaryXfmrGrounding = 2;

					System.Data.DataRow thedrXNDat = m_dsPD.Tables["XfmrGroundingOptions"].NewRow();	
					
					thedrXNDat.BeginEdit();
					thedrXNDat["UseGrounding"] = useXfmrGrounding;
			    	thedrXNDat["PrimaryGrounding"] = primaryXfmrGrounding;
					thedrXNDat["SecondaryGrounding"] = secondaryXfmrGrounding;
					thedrXNDat.EndEdit();

					m_dsPD.Tables["XfmrGroundingOptions"].Rows.Add(thedrXNDat);	
					WriteToDB("XfmrGroundingOptions", WriteTypes.Insert);	
            }
			{
                // Primary and secondary grounding are not constructor arguments; they are assigned
                // as properties right after construction, before the dialog is shown.
                OneWayDataSync theDataSync = new OneWayDataSync(m_Details, m_sFieldNames, m_GU.DataExFile, ETAPPDEImport, m_ArcGisDistribution, m_IsNewProject, m_htPHASEDESCODES, m_htLINECONDCONFIGCODES, m_htLINECONDTYPECODES, m_htCABLECONDTYPECODES, m_htLINECONDSIZECODES, m_htCABLECONDSIZECODES, m_htLINECONDINSULATIONCODES, m_htCABLECONDINSULATIONCODES, m_htLINECONDSRCCODES, m_htCABLECONDSRCCODES, m_htLINECONDCLASSCODES, m_htCABLECONDCLASSCODES, m_htLINECONDINSTALLATIONCODES, m_htCABLECONDINSTALLATIONCODES, m_htLINECONDMATERIALCODES, m_htCABLECONDMATERIALCODES, m_htLINECONDFREQUENCYCODES, m_htCABLECONDFREQUENCYCODES, m_htPRIMXFMRGRDCONFIGCODES, m_htSECXFMRGRDCONFIGCODES, NominalVoltageElementCodes, OperatingVoltageElementCodes, LowSideVoltageElementCodes, MaxOperatingVoltageElementCodes, SubTypesCodes, useXfmrGrounding);
				// The show-action checkbox is hidden and forced on, so the user cannot turn that
				// option off in this flow.
				theDataSync.chkShowAction.Visible = false;
				theDataSync.chkShowAction.Checked = true;
				theDataSync.m_bIsNewProject = m_IsNewProject;
				theDataSync.priXfmrGrounding = primaryXfmrGrounding;
				theDataSync.secXfmrGrounding = secondaryXfmrGrounding;
				dr = theDataSync.ShowDialog();
				
				// SetDefaults is checked separately from the dialog result, so project details are
				// written back even when the dialog is not closed with OK.
				if(theDataSync.SetDefaults == System.Windows.Forms.DialogResult.OK)
				{
					m_Details = theDataSync.ProjectDetails;
					WriteProjectDetailsToDataTable();
				}

				bPhaseToOutOfService = false;
				// The false assignment is immediately replaced by the checkbox state; the checkbox
				// alone decides the value.
				bPhaseToOutOfService = theDataSync.UnknownPhaseToOutOfService.Checked;

				m_ShowActionDialog = true;
                {
                    // Transformer load and MVA settings are saved on every path, including a
                    // cancelled dialog.
                    SettingsClass objSettings = new SettingsClass();
                    objSettings.AddLoadsToDistXFmr = theDataSync.bAddXfmrLoads;
                    objSettings.AddLoadsToSecondary = theDataSync.bAddSecLoads;
                    objSettings.XfmrMVA = theDataSync.nXfmrMVATxt;
                    MongoDB.SaveSettings(objSettings);
                    m_CheckVoltageCode = true;

                    // Grounding values are copied back and persisted only when the dialog returns
                    // OK.
                    if (dr == DialogResult.OK)
                    {
                        useXfmrGrounding = theDataSync.useXfmrGrounding;
                        primaryXfmrGrounding = theDataSync.priXfmrGrounding;
                        secondaryXfmrGrounding = theDataSync.secXfmrGrounding;
                        UpdateXfmrGroundingOptions();	
                    }

                    
				
                    // Nothing is read from theDataSync after this point, so disposing it here does
                    // not affect the remaining steps.
                    theDataSync.Dispose();

                    // The field map and table map are written into the dataset, and the voltage
                    // equipment list is rebuilt, before the result is checked, so this happens on
                    // both outcomes.
                    UpdateTableInDataSet(m_sFieldMap);
                    UpdateTableInDataSet(m_sTableMap);
                    GetVoltageMapElements();

                    if (dr != System.Windows.Forms.DialogResult.OK)
                    {
                        throw new ApplicationException("ProcessAborted");
                    }
                    else
                    {
                        return dr;
                    }
                }
			}
		}

/// <summary>
/// Writes the project details (entered in the Settings dialog) to the datatable
/// </summary>
        private void WriteProjectDetailsToDataTable()
		{
			// Only the four Global flags in row 0 of the project details table are changed before
			// the Update write. An OleDbException is shown to the user and swallowed. An empty
			// table makes Rows[0] throw IndexOutOfRangeException, which is not caught here.
			try
			{
                System.Data.DataRow thedrPD = m_dsPD.Tables[m_sPDet].Rows[0];
			    thedrPD.BeginEdit();

				thedrPD["GlobalAdd"] = m_Details.GlobalAdd;
				thedrPD["GlobalModify"] = m_Details.GlobalModify;
				thedrPD["GlobalDelete"] = m_Details.GlobalDelete;
				thedrPD["GlobalRename"] = m_Details.GlobalRename;

				thedrPD.EndEdit();
				WriteToDB(m_sPDet, WriteTypes.Update);
			}
			catch(OleDbException OleDbE)
			{
				System.Windows.Forms.MessageBox.Show(OleDbE.Message);
			} 
		}

/// <summary>
/// Performs the data import operation
/// </summary>
        protected void PerformImport()
		{
			try
			{
				// Any exception from either path, including the ProcessAborted one, is caught
				// below and shown in a message box, so PerformImport never throws to its caller.
				m_GU.ShowProgress();

                if (m_ArcGisDistribution)
				{
					GetGISMapLayers();

					GetGISFeatures();

                    MongoDB.ReadFromMongo();
                }
				else
				{
					// The existing-table list and the extra type nodes are registered in the XML
					// log before ListModifications runs. ListModifications sets
					// m_ArcGisDistribution to true, so the m_ArcGisDistribution test further down
					// sees true after it has run.
					CreateXformConTable();
					CreateBranchIDPhaseToDBus();
					SetExistingTables(); // Sets the list of existing tables in the connected database
					m_XmlLog.InitType3PNodes((System.Collections.ArrayList) m_ExistingTables);
					m_XmlLog.Add3PTypeNode("DUMMY_BUS");
					m_XmlLog.Add3PTypeNode("XFORM_LOAD");
					m_XmlLog.Add3PTypeNode(m_GU.DevXMLTag((E_Num) 153));
					m_XmlLog.Add3PTypeNode(m_GU.DevXMLTag((E_Num) 143));
					m_XmlLog.Init3PTypeMsgNodes(m_3PMsgs);
					ListModifications();
					m_GU.HideProgress();

                    // dr is set to OK here, so the block below always runs and the abort branch is
                    // not reached from this path.
                    DialogResult dr = DialogResult.OK;

					if (dr == DialogResult.OK)
					{						
						m_GU.ShowProgress();
						if(ETAPPDEImport)
						{
                            if (m_ArcGisDistribution)
							{
                                // These lookups are released before output is generated. Code that
                                // uses them afterwards (ShowDataSync walks m_htFeatureMap, and
                                // IsOfLayer indexes m_LAYERS) would throw NullReferenceException
                                // until they are rebuilt.
                                m_htBusBarJunctions = null;
                                m_htBusBarNominalkV = null;
                                m_htComplexEdges = null;
                                m_htDynamicProtectiveDevSubTypeCD = null;
                                m_htElectricDeviceOperatingVoltage = null;
                                m_htElectricLineVoltage = null;
                                m_htEquipPhaseList = null;
                                m_htETAPIDkVList = null;
                                m_htETAPIDPhaseList = null;
                                m_htFeatureComFields = null;
                                m_htFeatureMap = null;
                                m_htGNMap = null;
                                m_htJunctionPhaseAndkV = null;
                                m_htMergedBusBars = null;
                                m_htNetFeatureMap = null;
                                m_htNeutralSize = null;
                                m_htTransformerBankNominalVoltage = null;
                                m_ItemNum = null;
                                m_LAYERS = null;
                                m_ldConductorConfiguration = null;
                                m_ldConductorMaterialUGOH = null;
                                m_ldConductorType = null;
                                xfrmsCount = 0;
                                edgeCount = 0;
                                junctionCount = 0;
                                m_GU.ProgressMsg = "Generating XML....";
                                MongoDB.AddMappedFeaturesToMongoDB(m_htMappedFeatures);


                                // A map unit value of 11 is passed on as 9; any other value passes
                                // through unchanged. The return then leaves before the
                                // HideProgress call at the end of the block.
                                if (11 == m_MapUnits)
                                {
                                    MongoDB.AddUnitsDataToMongoDB(9);
                                }
                                else
                                {
                                    MongoDB.AddUnitsDataToMongoDB(m_MapUnits);
                                }
                                return;
                            }
							else
							{
							    // When the ArcGIS flag is clear, a filter is built from the map.
							    // The progress message is replaced, and the element map is then
							    // built from the action list.
							    GenerateFilterFromMap();
								m_GU.HideProgress();
								m_GU.ProgressMsg = "Input data was send to NORRITIX to let NORRITIX handle importing.\n\nProcessing element map for GIS and NORRITIX...";
								m_GU.ShowProgress();
								GetElementMapFromActionList();
							}
						}
						else
						{
							m_GU.ProgressMsg = "Updating GIS data...";
                            ExportToGISDatabase();
						}
						m_GU.HideProgress();
					}
					else
					{
						throw new ApplicationException("ProcessAborted");
					}									
				}   
			}
			catch(Exception e)
			{
				System.Windows.Forms.MessageBox.Show(e.Message);
			}
		}

/// <summary>
/// Launches the utility to perform necessary import for NORRITIX
/// </summary>
		private void LaunchTDUpdate()
		{
			// The executable is expected in the application's startup folder. WaitForExit blocks
			// this thread until the tool ends, and its exit code is not read.
			string path = string.Format("{0}\\TDUpdate.exe", Application.StartupPath);
			ProcessStartInfo StartInfo = new ProcessStartInfo(path);
			// The project path, project name and database path are passed in quotes, so a
			// value with spaces stays one argument.
			StartInfo.Arguments = string.Format("-p\"{0}\" -n\"{1}\" -i\"{2}\"", m_Details.ProjectPath, m_Details.ProjectName, m_ProjectPathAndName);
			Process exep = new Process();
			exep.StartInfo = StartInfo;
			exep.Start();
			exep.WaitForExit();
		}

/// <summary>
/// Returns the connectionstring
/// </summary>
		private string GetConnectionString()
		{
            // The Jet 4.0 OLE DB provider is used with the project file as the data source;
            // m_ProjectPathAndName must name that database file.
            return "Provider=Microsoft.Jet.OLEDB.4.0;" + "Data Source=" + m_ProjectPathAndName;
		}

/// <summary>
/// Reads a table
/// </summary>
/// <param name="tableName">Table name to be read</param>
/// <returns>Read table</returns>
		private System.Data.DataTable ReadFromTable(string tableName)
		{
			// A new connection is opened for each call and all rows of the table are read.
			string connectionString = GetConnectionString();
			System.Data.OleDb.OleDbConnection cn = new System.Data.OleDb.OleDbConnection(connectionString);
			System.Data.OleDb.OleDbCommand cm = cn.CreateCommand();
			System.Data.DataSet ds = new System.Data.DataSet();

			cn.Open();

			// The name is bracketed, and any closing bracket inside it is doubled, so the name
			// stays one identifier; for example A]B becomes [A]]B].
			cm.CommandText = string.Format("Select * From [{0}]", (tableName ?? string.Empty).Replace("]", "]]"));
            System.Data.OleDb.OleDbDataAdapter da = new System.Data.OleDb.OleDbDataAdapter(cm);

			da.Fill(ds);
			cn.Close();
            // The adapter names the filled table "Table", so it is renamed to the requested name
            // before it is returned.
            ds.Tables[0].TableName = tableName;

			return ds.Tables[0];
		}

/// <summary>
/// List the modifications to the database
/// </summary>
		private void ListModifications()
		{
			// The ElementMapping rows are passed to SetMappedFeatures first.
			// SetUniqueOIDEquipIDList then skips any layer that has no m_htMappedFeatures entry,
			// so this order must be kept.
			m_htETAPIDPhaseList = new Hashtable();

			System.Data.DataTable dt = ReadFromTable("ElementMapping");
			SetMappedFeatures(dt);
            SetUniqueOIDEquipIDList();

			// The kV and amps tables are recreated just before CreateConsFromGeoNet, which runs
			// only for an ETAPPDEImport.
			if(ETAPPDEImport)
			{
				m_htLineKV = new Hashtable();
				m_htPDAmps = new Hashtable();
				CreateConsFromGeoNet();
			}
			// The flag is set to true unconditionally, so the element objects below are always
			// created, and GetGISFeatures runs after them.
			m_ArcGisDistribution = true;
            if (m_ArcGisDistribution)
			{
				CreateXformTable();
				m_OLVLoad = new ETLUMPEDLOAD();
				m_OLVIndmotor = new ETINDMOTOR();
				m_OLVSynMotor = new ETSYNMOTOR();
				m_OLVSwitch = new ETSINGLESWITCH();
				m_OLVXfmr = new ETXFORM2W();
				m_OLVHVCB = new ETHVCB();
				m_OLVBus = new ETBUS();
				m_OLVBusDuct = new ETBUSDUCT();
				m_OLVRecloser = new ETRECLOSER();
				m_OLVUtility = new ETUTIL();
				m_OLVSynGen = new ETSYNGEN();
				m_DJunction = new ETDISTJUNCTION();
				m_DSPLoad = new ETDISTSPOTLOAD();
				m_DDistLoad = new ETDISTDISTRIBUTEDLOAD();
				m_DJumper = new ETDISTJUMPER();
				m_DEdge = new ETDISTEDGE();
				m_DRiser = new ETDISTRISER();
				m_DRelay = new ETDISTRELAY();
				m_DSwitch = new ETDISTSWITCH();
				m_DCut = new ETDISTCUT();
				m_DCable = new ETDISTCABLE();
				m_DLine = new ETDISTLINE();
				m_DImpedance = new ETDISTIMPEDANCE();
				m_DBreaker = new ETDISTBREAKER();
				m_DFuse = new ETDISTFUSE();
				m_DMeter = new ETDISTMETER();
				m_DXfmr = new ETDISTXFMR();
				m_DSubstation = new ETDISTSUBSTATION();
				m_DOpenpoint = new ETDISTOPENPOINT();
                m_DSplice = new ETDISTSPLICE();
				GetGISFeatures();
			}
		}

/// <summary>
/// Generates the required action commands for the action dialog (GIS output and XML change command)
/// </summary>
		private void ListModCmds(System.Collections.DictionaryEntry d, ref XmlDocument XmlDoc)
		{
            // Returns without doing anything when the feature class key has no entry in
            // m_htMappedFeatures.
            string FClassID = d.Key.ToString();
            string TypeGIS;
            if (m_htMappedFeatures[FClassID] == null)
            {
                return;
            }
            else
            {
                TypeGIS = m_htMappedFeatures[FClassID].ToString();
            }
            System.Collections.ArrayList gisFlds = new System.Collections.ArrayList(); // just a place holder
            System.Collections.ArrayList gisFields = new System.Collections.ArrayList();
			
            if (gisFlds.Count == 0)
            {
                return;
            }
            if (!Get3PData(FClassID))
            {
                return;
            }
			System.Data.DataTable tblData = m_dsPD.Tables[FClassID];
			            
		}

/// <summary>
/// Gets the modifications in the project for specific element
/// </summary>
		private ModList[] GetExportRow(string TypeNORRITIX, System.Collections.ArrayList NORRITIXFields, System.Collections.ArrayList FieldVals, string Type3P, string FClassID, System.Collections.ArrayList GISFields, ref string XMLCommand)
		{
			// Early exits return an empty array, never null, and leave XMLCommand as "", because
			// it is cleared before any check.
			ModList[] Modifications = new ModList[0];
			XMLCommand = "";

			if(ETAPPDEImport)
			{
				return Modifications;
			}

			if(m_XmlFromPS == null)
			{
				return Modifications;
			}

			ETCommonProps ComProps = new ETCommonProps(m_GU.DevXMLTag(TypeNORRITIX), m_ArcGisDistribution);
            XmlNode n = null;
			System.Collections.ArrayList arrayMod = new System.Collections.ArrayList();
			System.Xml.XmlDocument xd = new System.Xml.XmlDocument();
			// The element lives in its own XmlDocument and only its OuterXml is returned, so it is
			// never attached to m_XmlFromPS.
			System.Xml.XmlElement xe = (System.Xml.XmlElement) xd.CreateNode(System.Xml.XmlNodeType.Element,string.Format("FCLASS{0}",FClassID),"");

			// Remove the feature class suffix from the end of the item number
			string undscr = string.Format("_{0}",FClassID);
			// Worked example: m_ItemNum "1234_17" with FClassID "17" gives undscr "_17" and iseLoc
			// 4, so theID is "1234". An item of "_17" gives iseLoc 0, which leaves theID empty, so
			// the method returns with no modifications.
			int iseLoc = m_ItemNum.LastIndexOf(undscr);
			string theID = "";
			if (iseLoc > 0) {
				theID = m_ItemNum.Substring(0,iseLoc);
			}
			if (theID.Length == 0) {
				return Modifications;
			}
			xe.SetAttribute("OBJECTID", theID);

			bool Found = false;
			string XMLTagTypeNORRITIX = m_GU.DevXMLTag(TypeNORRITIX);
			string itemIDGUID = m_ItemNum;
			string itemIDGUID2 = m_ItemNum;
			// The full m_ItemNum, suffix included, is matched first against the GUID_GIS attribute
			// and then against the ID attribute. The first node found is the one compared.
			string q = string.Format("//*/{0}[@GUID_GIS = '{1}']", XMLTagTypeNORRITIX, itemIDGUID);
			XmlNodeList n2 = m_XmlFromPS.SelectNodes(q);
			if(n2 != null && n2.Count > 0)
			{
				Found = true;
				n = n2.Item(0);
			}
			else
			{
                string q2 = string.Format("//{0}[@ID = '{1}']", XMLTagTypeNORRITIX, itemIDGUID2);
				n2 = m_XmlFromPS.SelectNodes(q2);
				if(n2.Count > 0)
				{
					Found = true;
					n = n2.Item(0);
				}
			}
			
			
			if(!Found)
			{
				return Modifications;
			}
			string NORRITIXFld, GISFld, OldVal3P, NewVal;

			// NORRITIXFields, GISFields and FieldVals are parallel lists and have to be the same
			// length and in the same order.
			for(int i = 0; i < NORRITIXFields.Count; i++)
			{
				NORRITIXFld = (string) NORRITIXFields[i];
				GISFld = (string) GISFields[i];

                // Identity and geometry fields are never compared or written back.
                if ((NORRITIXFld.ToUpper() == "COMMENT") || (NORRITIXFld.ToUpper() == "ID") || (GISFld.ToUpper() == "OBJECTID") || (GISFld.ToUpper() == "SHAPE"))
                {
                    continue;
                }

				// The attribute name comes from ComProps.PropXmlTag. A field with no matching
				// attribute on the node produces no modification.
				XmlNode attribItemIDGUID_GIS = n.Attributes.GetNamedItem(ComProps.PropXmlTag(NORRITIXFld));
				if(attribItemIDGUID_GIS != null)
				{	
					OldVal3P = attribItemIDGUID_GIS.Value;

					// A null result means FormatGISFieldValue found nothing to change.
					NewVal = FormatGISFieldValue(TypeNORRITIX, Type3P, NORRITIXFld, OldVal3P, (string) FieldVals[i]);

					if(NewVal != null)
					{
						// Whatever the inner loop finds, the continue after it skips this field.
						// So when a Phase (1/3) field exists, a differing Primary or Secondary kV
						// never becomes a modification. Example: NewVal 7.2 against GIS 12.47
						// gives 12.47/√3 ≈ 7.20, which lies inside 7.1 to 7.3, so the loop breaks
						// and the field is then skipped.
						if(TypeNORRITIX == "Two Winding Transformer")
						{
							if(NORRITIXFld == "Primary kV" || NORRITIXFld == "Secondary kV")
							{
								if(NewVal != (string) FieldVals[i])
								{
									if(NORRITIXFields.Contains("Phase (1/3)"))
									{
										string aField = "Phase (1/3)";
										for(int iP = 0; iP < NORRITIXFields.Count; iP++)
										{
											if(aField == (string) NORRITIXFields[iP])
											{
												if(FieldVals[iP].ToString() == "A" || FieldVals[iP].ToString() == "B" || FieldVals[iP].ToString() == "C")
												{
													double Max = 0.0;
													double Min = 0.0;
													double Val = Convert.ToDouble(NewVal);
													Max = Val + 0.1;
													Min = Val - 0.1;

													double kV1P = Convert.ToDouble((string) FieldVals[i]) / Math.Sqrt(3.0);
													if((Min < kV1P) &&(kV1P < Max))
													{
														break;
													}
												}
											}
										}
										continue;
									}
								}
							}
						}

						// Text that FormatGISFieldValue returns unchanged is dropped here when it
						// equals the GIS value. The change is recorded with the GIS field name,
						// the GIS value as old and the XML value as new, and the same value is set
						// on the XML element.
						if(NewVal != (string) FieldVals[i])
						{
							ModList Modification = new ModList();
							Modification.TypeOfAction = ActionType.Modify;
							Modification.AttribName = GISFld;
							Modification.OldVal = (string) FieldVals[i];
							Modification.NewVal = NewVal;
							arrayMod.Add(Modification);

							xe.SetAttribute(((string) GISFields[i]),NewVal);
						}
					}
				}
			}
			// The result array is created only when changes exist. XMLCommand is set whenever the
			// node was found, even if the element holds only OBJECTID.
			arrayMod.TrimToSize();
			if(arrayMod.Count > 0)
			{
				Modifications = new ModList[arrayMod.Count];
				arrayMod.CopyTo(Modifications);
			}
			XMLCommand = xe.OuterXml;
			return Modifications;
		}

/// <summary>
/// Returns a formatted field value
/// </summary>
		private string FormatGISFieldValue(string TypeNORRITIX, string Type3P, string NORRITIXFld, string FromPSVal, System.String GISVal)
		{
			// The XML value is the default result. A type-specific handler is tried when the
			// device name matches case-insensitively. If that handler returns true, its value,
			// which can be null, is returned as is.
			string ToGISVal = FromPSVal;

			if(TypeNORRITIX.ToUpper() == m_GU.DevName(E_Num.norritixXLINE).ToUpper())
			{
				if(FormatXLINEFieldValue(Type3P, NORRITIXFld, FromPSVal, GISVal, ref ToGISVal))
				{
					return ToGISVal;
				}
			}
			else if(TypeNORRITIX.ToUpper() == m_GU.DevName(E_Num.norritixXFORM2W).ToUpper())
			{
				if(FormatXFORM2WFieldValue(Type3P, NORRITIXFld, FromPSVal, GISVal, ref ToGISVal))
				{
					return ToGISVal;
				}
			}
			else if(TypeNORRITIX.ToUpper() == m_GU.DevName(E_Num.norritixCABLE).ToUpper())
			{
				if(FormatCABLEFieldValue(Type3P, NORRITIXFld, FromPSVal, GISVal, ref ToGISVal))
				{
					return ToGISVal;
				}
			}

			// Check for floating point number
            if (m_GU.IsNumber(FromPSVal) && m_GU.IsNumber(GISVal))
			{
				// Two numeric values closer than 0.001 count as equal and give null. Example: 13.2
				// against 13.2004 differ by 0.0004 and give null, while 13.2 against 13.21 differ
				// by 0.01 and return "13.2".
				double D1 = m_GU.CXmlDouble(FromPSVal);
				double D2 = m_GU.CXmlDouble(GISVal);
				if(Math.Abs(D1 - D2) < 0.001f)
				{
					ToGISVal = null;
				}
			}
			return ToGISVal;
		}

/// <summary>
/// Formats a XLINE GIS field
/// </summary>
		private bool FormatXLINEFieldValue(string Type3P, string NORRITIXFld, string FromPSVal, string GISVal, ref string ToGISVal)
		{
			// PropIndex sets fNotfound when the field is not a known property. Only two indexes
			// are handled; any other field returns false and falls back to the generic comparison.
			bool FieldHandled = false;

			ETCommonProps ObjXline = new ETXLINE();
			bool fNotfound = false;
			int iIndex = ObjXline.PropIndex(NORRITIXFld, ref fNotfound);
			if(!fNotfound)
			{
				switch(iIndex)
				{
                    case 122:
                        {
                            // This property is always reported as unchanged.
                            ToGISVal = null;
                            FieldHandled = true;
                            break;
                        }
                    case 128: // Conductor Material
                        {
                            // No change is reported when GetMaterial(GISVal) already equals the
                            // XML code. Otherwise codes 0, 1 and 2 become Aluminum, Copper and
                            // Steel. Any other code becomes "", which is not null, so GetExportRow
                            // records a change to "" unless the GIS value is already "".
                            if(GetMaterial(GISVal) == FromPSVal)
                            {
						        ToGISVal = null;
                            }
							else if(FromPSVal == Convert.ToString(0))
							{
								ToGISVal = "Aluminum";
							}
							else if(FromPSVal == Convert.ToString(1))
							{
								ToGISVal = "Copper";
							}
							else if(FromPSVal == Convert.ToString(2))
							{
								ToGISVal = "Steel";
							}
							else
							{
								ToGISVal = "";
							}
                            FieldHandled = true;
                            break;
                        }
				}
			}
			return FieldHandled;
		}

/// <summary>
/// Formats a XFORM2W GIS field
/// </summary>
		private bool FormatXFORM2WFieldValue(string Type3P, string NORRITIXFld, string FromPSVal, string GISVal, ref string ToGISVal)
		{
			bool FieldHandled = false;

			ETCommonProps ObjXfrmr = new ETXFORM2W();
			bool fNotfound = false;
			int iIndex = ObjXfrmr.PropIndex(NORRITIXFld, ref fNotfound);
			if(!fNotfound)
			{
				string gPhase;
				string gNORRITIXPhase;
				switch(iIndex)
				{
					case 22:
						// The GIS phase is normalised with DetermineCorrectPhase and converted
						// with GetPhase before it is compared with the XML value. Only code 0
						// produces a new value, ABC.
						gPhase = DetermineCorrectPhase(GISVal);
                        gNORRITIXPhase = GetPhase(gPhase);
                        if(gNORRITIXPhase == FromPSVal)
                        {
						ToGISVal = null;
                        }
						else if(FromPSVal == Convert.ToString(0))
						{
							ToGISVal = "ABC";
						}
						else
						{
							ToGISVal = null; // cannot handle single Phase xfrms
						}
						FieldHandled = true;
						break;

				}
			}
			return FieldHandled;
		}

/// <summary>
/// Formats a Cable GIS field
/// </summary>
		private bool FormatCABLEFieldValue(string Type3P, string NORRITIXFld, string FromPSVal, string GISVal, ref string ToGISVal)
		{
			bool FieldHandled = false;

			ETCommonProps ObjCable = new ETCABLE();
			bool fNotfound = false;
			int iIndex = ObjCable.PropIndex(NORRITIXFld, ref fNotfound);
			if(!fNotfound)
			{
				switch(iIndex)
				{
					case 35:
						// Same phase handling as the transformer case: a matching value gives
						// null, and code 0 gives ABC.
						string corretPhase = DetermineCorrectPhase(GISVal);
                        string rePhase = GetPhase(corretPhase);
                        if(rePhase == FromPSVal)
                        {
							ToGISVal = null;
                        }
						else if(FromPSVal == Convert.ToString(0))
						{
							ToGISVal = "ABC";
						}
						else
						{
							ToGISVal = null; // cannot handle single Phase cables
						}
						FieldHandled = true;
						break;
				}
			}
			return FieldHandled;
		}

/// <summary>
/// Creates a unique list of OID and the Equip IDs
/// </summary>
		private void SetUniqueOIDEquipIDList()
        {
            // m_arBusList is reset outside the try, so it is empty even if the scan fails. An
            // exception is shown in a message box, leaving the lists filled only up to the failing
            // feature. m_htETAPIDkVList is only created empty here.
            m_arBusList = new System.Collections.ArrayList();
            try
			{
                m_htUniqueOIDEquipIDList = new System.Collections.Generic.Dictionary<string, string>(); // Dictionary, that will hold the OID and Equip ID for all the features.

                m_htEquipPhaseList = new Hashtable();
				m_htETAPIDkVList = new Hashtable();
                IFeature theFeature;
                IFeatureCursor theFeatureCursor;
				string compositeEquipIDFeaID;

                string temp;
				for (int i = 0; i < m_htFeatureMap.Count; ++i)
				{

                    KeyValuePair<string, IFeatureLayer> mapPair = m_htFeatureMap.ElementAt(i);

                    IFeatureLayer theFL = mapPair.Value;
                    IFeatureClass theFC = theFL.FeatureClass as IFeatureClass;

                    string FC_NAME = mapPair.Key;
                    // Unmapped layers and layers listed under DPD_HVCB or DPD_LVCB are skipped
                    // entirely.
                    if (m_htMappedFeatures[FC_NAME] == null || IsOfLayer(FC_NAME, LayerNames.DPD_HVCB) || IsOfLayer(FC_NAME, LayerNames.DPD_LVCB))
                    {
                        continue;
                    }
                    theFeatureCursor = GetSpatialFeatureCursor(theFC);
                    theFeature = theFeatureCursor.NextFeature();
                    // SetCommonFieldIndices runs for this class before its stComField array is
                    // read from m_htFeatureComFields.
                    SetCommonFieldIndices(theFC, FC_NAME);

                    stComField[] fields = m_htFeatureComFields[FC_NAME] as stComField[];


                    while (theFeature != null)
                    {
                        double xmax = 0;
                        double ymax = 0;


                        // A feature whose envelope cannot be read raises COMException; it is
                        // skipped by moving to the next feature.
                        try
                        {
                            xmax = theFeature.Shape.Envelope.XMax;
                            ymax = theFeature.Shape.Envelope.YMax;
                        }
                        catch (System.Runtime.InteropServices.COMException)
                        {
                            theFeature = theFeatureCursor.NextFeature();
                            continue;
                        }

                        if (theFeature.Shape.Envelope.XMax != double.NaN &&
                            theFeature.Shape.Envelope.YMax != double.NaN)
                        {
                            // Only the upper-right corner (XMax, YMax) of the envelope is tested
                            // against the boundary.
                            if (!FeatureLiesWithinBoundary(theFeature.Shape.Envelope.XMax,
                            theFeature.Shape.Envelope.YMax))
                            {
                                theFeature = theFeatureCursor.NextFeature();
                                continue;
                            }
                        }
                        else
                        {
                            theFeature = theFeatureCursor.NextFeature();
                            continue;
                        }
                        temp = string.Empty;

                        // The key joins OID and feature class ID; for example OID 42 in class 7
                        // gives "42_7". The stored value is the same string, and a repeated key
                        // keeps its first entry.
                        compositeEquipIDFeaID = string.Format("{0}_{1}", theFeature.OID, theFC.FeatureClassID);
                        string Key;
                        Key = compositeEquipIDFeaID; // default

                        if (!m_htUniqueOIDEquipIDList.ContainsKey(compositeEquipIDFeaID))
                        {
                            m_htUniqueOIDEquipIDList.Add(compositeEquipIDFeaID, Key);
                        }


                        // The phase value is recorded only when the layer has a phase field, so
                        // this table can hold fewer keys than m_htUniqueOIDEquipIDList.
                        if (fields[(int)CFNs.Phase].Index >= 0)
                        {
                            temp = Convert.ToString(theFeature.get_Value(fields[(int)CFNs.Phase].Index));
                            if (!m_htEquipPhaseList.ContainsKey(compositeEquipIDFeaID))
                            {
                                m_htEquipPhaseList.Add(compositeEquipIDFeaID, temp);
                            }
                        }

                        theFeature = theFeatureCursor.NextFeature();
                    }
                }
			}
			catch(Exception E)
			{
				System.Windows.Forms.MessageBox.Show(E.Message);
			}
		}

/// <summary>
/// Returns the Feature Class ID based on Name
/// </summary>
		private string GetFeatureClassID(string Name)
		{
			// A null or empty name returns "" without scanning. Otherwise the first entry whose
			// value equals Name, found in hashtable enumeration order, supplies the key.
			if(Name == null)
			{
				return "";
			}
			if(Name == string.Empty)
			{
				return "";
			}
			string ID;
			foreach (DictionaryEntry de in m_htFClassNameAndIDs)
			{
				if((string) de.Value == Name)
				{
					ID = System.Convert.ToString(de.Key);
					return ID;
				}
			}
			return "";
		}

/// <summary>
/// Determines if a Feature Layer Type (name) exists in the
/// supported feature layer.
/// </summary>
		private bool IsOfLayer(string layerName, LayerNames theLayer)
		{
			// Returns false when the layer list is null or empty.
			if(m_LAYERS[(int) theLayer] == null)
			{
				return false;
			}
			if(m_LAYERS[(int) theLayer].Count == 0)
			{
				return false;
			}

			for(int i = 0; i < m_LAYERS[(int) theLayer].Count; i++)
			{
                // DYNAMICPROTECTIVEDEVICE is a special case
                if (layerName.ToString() != "DYNAMICPROTECTIVEDEVICE")
                {
                    string FC_NAME = m_LAYERS[(int)theLayer][i].ToString().ToUpper();
                    if (layerName.ToString() == FC_NAME)
                    {
                        return true;   
                    }
                }else if(layerName.ToString() == m_LAYERS[(int)theLayer][i].ToString())
                {
                    return true;
                }
			}
			return false;
		}

        private void GetVoltageMapElements()
		{
			// Collects distinct GISEquipment values from the voltage map and the four field-type
			// tables, in that order, keeping first-seen order. A null cell becomes "" through
			// ToString and can be added once.
			m_VoltMapEquip = new System.Collections.ArrayList();
            String GISEquipment;
			foreach(System.Data.DataRow dr in m_dsPD.Tables[m_sVoltageMap].Rows)
			{
                GISEquipment = dr["GISEquipment"].ToString();
                if (!m_VoltMapEquip.Contains(GISEquipment))
				{
                    m_VoltMapEquip.Add(GISEquipment);
				}
			}
			foreach(System.Data.DataRow dr in m_dsPD.Tables["NominalFieldTypes"].Rows)
			{
				string Eqpt = dr["GISEquipment"].ToString();
				if(m_VoltMapEquip.Contains(Eqpt) == false)
				{
					m_VoltMapEquip.Add(Eqpt);
				}
			}
			foreach(System.Data.DataRow dr in m_dsPD.Tables["OperatingFieldTypes"].Rows)
			{
				string Eqpt = dr["GISEquipment"].ToString();
				if(m_VoltMapEquip.Contains(Eqpt) == false)
				{
					m_VoltMapEquip.Add(Eqpt);
				}
			}
			foreach(System.Data.DataRow dr in m_dsPD.Tables["MaxOperatingFieldTypes"].Rows)
			{
				string Eqpt = dr["GISEquipment"].ToString();
				if(m_VoltMapEquip.Contains(Eqpt) == false)
				{
					m_VoltMapEquip.Add(Eqpt);
				}
			}
			foreach(System.Data.DataRow dr in m_dsPD.Tables["LowSideFieldTypes"].Rows)
			{
				string Eqpt = dr["GISEquipment"].ToString();
				if(m_VoltMapEquip.Contains(Eqpt) == false)
				{
					m_VoltMapEquip.Add(Eqpt);
				}
			}
		}
	}
}
