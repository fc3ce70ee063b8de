/*
 * Sets up a project's Access database and loads its tables into memory, then loads the map file
 * and builds the layer-to-table and field maps from the feature layers. InitExistingProject is the
 * entry path: it fills in the project details, sets paths and the connection, compacts the
 * database, then calls InitProject, which opens m_conPD, copies template tables, creates missing
 * tables and fills the DataSet m_dsPD. InitDataFile loads the map into m_MC and stores the
 * feature-layer enumerator m_FLayers. UpdateFieldMap then builds m_htFeatureMap from m_FLayers and
 * compares it with the TableMap rows in m_dsPD. GetConductorInfo reads conductor attributes from a
 * table found through the workspace of a mapped layer, and falls back to built-in defaults.
 */
#region "Option Stements"

using System;
using System.IO;
using System.Data;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using MongoDB.Driver;
using System.Linq;

// Imports needed for ArcGIS
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.esriSystem;

// Cross-solution Imports
using TormeLia;
using IxveFen;
using TELTERIX;

#endregion

namespace PrideNo
{
    public partial class DataEx
    {

        /// <summary>
        /// On success the connection m_conPD is left open for later callers. On any exception the
        /// connection is closed if it is open, the message is shown in a box titled with m_AppName,
        /// and the exception is thrown again, so callers such as InitExistingProject stop at this
        /// point.
        /// </summary>
        private void InitProject()
        {
            try
            {
                //We will create this "wrapper" DB which will house all of our project information
                //We will link against the .MDB files that already exist in the project data folder
                //e.g. [basepath]\[Mine1]\Mine1.mdb
                m_conPD.Open();
                // A TableDirect command takes a bare table name as its CommandText. Each Fill
                // below therefore reads a whole table, and this one command is reused by changing
                // only its CommandText.
                System.Data.OleDb.OleDbCommand oMD = new System.Data.OleDb.OleDbCommand();
                oMD.Connection = m_conPD;
                oMD.CommandType = CommandType.TableDirect;

                #region "Make Conductor Info copies"

                // The ten base/_Defaults pairs are copied before any of them is read. The
                // conductor fills further down read these same names, so a table that is still
                // missing would make its Fill throw and end in the catch block.
                CopyTableFromTemplate("LineConfiguration");
                CopyTableFromTemplate("LineConfiguration_Defaults");
                CopyTableFromTemplate("ConductorType");
                CopyTableFromTemplate("ConductorType_Defaults");
                CopyTableFromTemplate("ConductorSize");
                CopyTableFromTemplate("ConductorSize_Defaults");
                CopyTableFromTemplate("ConductorInsulation");
                CopyTableFromTemplate("ConductorInsulation_Defaults");
                CopyTableFromTemplate("ConductorSource");
                CopyTableFromTemplate("ConductorSource_Defaults");
                CopyTableFromTemplate("ConductorClass");
                CopyTableFromTemplate("ConductorClass_Defaults");
                CopyTableFromTemplate("ConductorInstallation");
                CopyTableFromTemplate("ConductorInstallation_Defaults");
                CopyTableFromTemplate("ConductorMaterial");
                CopyTableFromTemplate("ConductorMaterial_Defaults");
                CopyTableFromTemplate("ConductorFrequency");
                CopyTableFromTemplate("ConductorFrequency_Defaults");
                CopyTableFromTemplate("TransformerGroundConfiguration");
                CopyTableFromTemplate("TransformerGroundConfiguration_Defaults");
                #endregion

                System.Data.OleDb.OleDbDataAdapter oDataAdapter;
                // A separate Text command is used for the CREATE TABLE statements, because the
                // TableDirect command can only name a table.
                System.Data.OleDb.OleDbCommand oCmd = new System.Data.OleDb.OleDbCommand();
                oCmd.CommandType = System.Data.CommandType.Text;
                oCmd.Connection = m_conPD;
                string TableName = "NominalFieldTypes";
                // The TableExist guard makes the step repeatable: on an existing project the table
                // and its rows are kept. The four voltage field-type tables share the same
                // six-column schema.
                if (!TableExist(m_conPD, TableName))
                {
                    oCmd.CommandText = string.Format("CREATE TABLE {0} (GISEquipment CHAR(255), VoltageCode char(100), ActualGISVoltage CHAR(100), NORRITIXEditorValue CHAR(255), VoltageUnit CHAR(25), Subtype CHAR(255))", TableName);
                    oCmd.ExecuteNonQuery();
                }

                TableName = "OperatingFieldTypes";
                if (!TableExist(m_conPD, TableName))
                {
                    oCmd.CommandText = string.Format("CREATE TABLE {0} (GISEquipment CHAR(255), VoltageCode char(100), ActualGISVoltage CHAR(100), NORRITIXEditorValue CHAR(255), VoltageUnit CHAR(25), Subtype CHAR(255))", TableName);
                    oCmd.ExecuteNonQuery();
                }

                TableName = "MaxOperatingFieldTypes";
                if (!TableExist(m_conPD, TableName))
                {
                    oCmd.CommandText = string.Format("CREATE TABLE {0} (GISEquipment CHAR(255), VoltageCode char(100), ActualGISVoltage CHAR(100), NORRITIXEditorValue CHAR(255), VoltageUnit CHAR(25), Subtype CHAR(255))", TableName);
                    oCmd.ExecuteNonQuery();
                }

                TableName = "LowSideFieldTypes";
                if (!TableExist(m_conPD, TableName))
                {
                    oCmd.CommandText = string.Format("CREATE TABLE {0} (GISEquipment CHAR(255), VoltageCode char(100), ActualGISVoltage CHAR(100), NORRITIXEditorValue CHAR(255), VoltageUnit CHAR(25), Subtype CHAR(255))", TableName);
                    oCmd.ExecuteNonQuery();
                }

                // add storage for user app choices for xfmr grounding, if needed
                TableName = "XfmrGroundingOptions";
                // The three grounding fields are set only when the table is created, to 0, 0 and
                // 2. No row is inserted here, so the new table starts empty, and on an existing
                // project the fields are not touched in this method.
                if (!TableExist(m_conPD, TableName))
                {
                    oCmd.CommandText = string.Format("CREATE TABLE {0} (UseGrounding double, PrimaryGrounding double, SecondaryGrounding double)", TableName);
                    oCmd.ExecuteNonQuery();
                    // set some defaults that are consistent


                    useXfmrGrounding = 0; // boolean
                    primaryXfmrGrounding = 0; // radio button list (0=unknown low, delta, grounded, else wye unknown, isolated or grounded) (1=unknown low) (2=unknown low unknown high)
                    secondaryXfmrGrounding = 2; // radio button list (0=unknown low, Wye Ungrounded, Wye Grounded Corner) (1= unknown low) (2= unknown low unknonw high)
                }

                // Now close the project database and reopen it and continue
                m_conPD.Close();
                // The DataSet is built only after the connection is reopened, so every Fill below
                // runs on the reopened connection, after all the CREATE TABLE statements above.
                m_conPD.Open();

                // Now fill the DataSet with minimal tables
                m_dsPD = new System.Data.DataSet();


                m_sPDet = "ProjectDetails";
                oMD.CommandText = m_sPDet;
                oDataAdapter = new System.Data.OleDb.OleDbDataAdapter(oMD);
                oDataAdapter.Fill(m_dsPD, m_sPDet);


                m_sFieldMap = "FieldMap";
                oMD.CommandText = m_sFieldMap;
                oDataAdapter = new System.Data.OleDb.OleDbDataAdapter(oMD);
                oDataAdapter.Fill(m_dsPD, m_sFieldMap);

                m_sTableMap = "TableMap";
                oMD.CommandText = m_sTableMap;
                oDataAdapter = new System.Data.OleDb.OleDbDataAdapter(oMD);
                oDataAdapter.Fill(m_dsPD, m_sTableMap);

                m_sVoltageMap = "VoltageMap";
                oMD.CommandText = m_sVoltageMap;
                oDataAdapter = new System.Data.OleDb.OleDbDataAdapter(oMD);
                oDataAdapter.Fill(m_dsPD, m_sVoltageMap);

                m_sVoltageMapDef = "VoltageMap_Defaults";
                oMD.CommandText = m_sVoltageMapDef;
                oDataAdapter = new System.Data.OleDb.OleDbDataAdapter(oMD);
                oDataAdapter.Fill(m_dsPD, m_sVoltageMapDef);

                m_sPhaseMap = "PhaseDesignationMap";
                oMD.CommandText = m_sPhaseMap;
                oDataAdapter = new System.Data.OleDb.OleDbDataAdapter(oMD);
                oDataAdapter.Fill(m_dsPD, m_sPhaseMap);

                m_sPhaseMapDef = "PhaseDesignationMap_Defaults";
                oMD.CommandText = m_sPhaseMapDef;
                oDataAdapter = new System.Data.OleDb.OleDbDataAdapter(oMD);
                oDataAdapter.Fill(m_dsPD, m_sPhaseMapDef);

                #region "Load Conductor Info tables"

                // These fills read the conductor and transformer-grounding tables that
                // CopyTableFromTemplate provided at the start of the method, each base table
                // followed by its _Defaults twin.
                m_DXLineConfig = "LineConfiguration";
                oMD.CommandText = m_DXLineConfig;
                oDataAdapter = new System.Data.OleDb.OleDbDataAdapter(oMD);
                oDataAdapter.Fill(m_dsPD, m_DXLineConfig);

                m_DXLineConfigDef = "LineConfiguration_Defaults";
                oMD.CommandText = m_DXLineConfigDef;
                oDataAdapter = new System.Data.OleDb.OleDbDataAdapter(oMD);
                oDataAdapter.Fill(m_dsPD, m_DXLineConfigDef);

                m_DXCondType = "ConductorType";
                oMD.CommandText = m_DXCondType;
                oDataAdapter = new System.Data.OleDb.OleDbDataAdapter(oMD);
                oDataAdapter.Fill(m_dsPD, m_DXCondType);

                m_DXCondTypeDef = "ConductorType_Defaults";
                oMD.CommandText = m_DXCondTypeDef;
                oDataAdapter = new System.Data.OleDb.OleDbDataAdapter(oMD);
                oDataAdapter.Fill(m_dsPD, m_DXCondTypeDef);

                m_DXCondSize = "ConductorSize";
                oMD.CommandText = m_DXCondSize;
                oDataAdapter = new System.Data.OleDb.OleDbDataAdapter(oMD);
                oDataAdapter.Fill(m_dsPD, m_DXCondSize);

                m_DXCondSizeDef = "ConductorSize_Defaults";
                oMD.CommandText = m_DXCondSizeDef;
                oDataAdapter = new System.Data.OleDb.OleDbDataAdapter(oMD);
                oDataAdapter.Fill(m_dsPD, m_DXCondSizeDef);

                m_DXCondInsulation = "ConductorInsulation";
                oMD.CommandText = m_DXCondInsulation;
                oDataAdapter = new System.Data.OleDb.OleDbDataAdapter(oMD);
                oDataAdapter.Fill(m_dsPD, m_DXCondInsulation);

                m_DXCondInsulationDef = "ConductorInsulation_Defaults";
                oMD.CommandText = m_DXCondInsulationDef;
                oDataAdapter = new System.Data.OleDb.OleDbDataAdapter(oMD);
                oDataAdapter.Fill(m_dsPD, m_DXCondInsulationDef);

                m_DXCondSource = "ConductorSource";
                oMD.CommandText = m_DXCondSource;
                oDataAdapter = new System.Data.OleDb.OleDbDataAdapter(oMD);
                oDataAdapter.Fill(m_dsPD, m_DXCondSource);

                m_DXCondSourceDef = "ConductorSource_Defaults";
                oMD.CommandText = m_DXCondSourceDef;
                oDataAdapter = new System.Data.OleDb.OleDbDataAdapter(oMD);
                oDataAdapter.Fill(m_dsPD, m_DXCondSourceDef);

                m_DXCondClass = "ConductorClass";
                oMD.CommandText = m_DXCondClass;
                oDataAdapter = new System.Data.OleDb.OleDbDataAdapter(oMD);
                oDataAdapter.Fill(m_dsPD, m_DXCondClass);

                m_DXCondClassDef = "ConductorClass_Defaults";
                oMD.CommandText = m_DXCondClassDef;
                oDataAdapter = new System.Data.OleDb.OleDbDataAdapter(oMD);
                oDataAdapter.Fill(m_dsPD, m_DXCondClassDef);

                m_DXCondInstallation = "ConductorInstallation";
                oMD.CommandText = m_DXCondInstallation;
                oDataAdapter = new System.Data.OleDb.OleDbDataAdapter(oMD);
                oDataAdapter.Fill(m_dsPD, m_DXCondInstallation);

                m_DXCondInstallationDef = "ConductorInstallation_Defaults";
                oMD.CommandText = m_DXCondInstallationDef;
                oDataAdapter = new System.Data.OleDb.OleDbDataAdapter(oMD);
                oDataAdapter.Fill(m_dsPD, m_DXCondInstallationDef);

                m_DXCondMaterial = "ConductorMaterial";
                oMD.CommandText = m_DXCondMaterial;
                oDataAdapter = new System.Data.OleDb.OleDbDataAdapter(oMD);
                oDataAdapter.Fill(m_dsPD, m_DXCondMaterial);

                m_DXCondMaterialDef = "ConductorMaterial_Defaults";
                oMD.CommandText = m_DXCondMaterialDef;
                oDataAdapter = new System.Data.OleDb.OleDbDataAdapter(oMD);
                oDataAdapter.Fill(m_dsPD, m_DXCondMaterialDef);

                m_DXCondFrequency = "ConductorFrequency";
                oMD.CommandText = m_DXCondFrequency;
                oDataAdapter = new System.Data.OleDb.OleDbDataAdapter(oMD);
                oDataAdapter.Fill(m_dsPD, m_DXCondFrequency);

                m_DXCondFrequencyDef = "ConductorFrequency_Defaults";
                oMD.CommandText = m_DXCondFrequencyDef;
                oDataAdapter = new System.Data.OleDb.OleDbDataAdapter(oMD);
                oDataAdapter.Fill(m_dsPD, m_DXCondFrequencyDef);

                m_DXXFMRGroundConfig = "TransformerGroundConfiguration";
                oMD.CommandText = m_DXXFMRGroundConfig;
                oDataAdapter = new System.Data.OleDb.OleDbDataAdapter(oMD);
                oDataAdapter.Fill(m_dsPD, m_DXXFMRGroundConfig);

                m_DXXFMRGroundConfigDef = "TransformerGroundConfiguration_Defaults";
                oMD.CommandText = m_DXXFMRGroundConfigDef;
                oDataAdapter = new System.Data.OleDb.OleDbDataAdapter(oMD);
                oDataAdapter.Fill(m_dsPD, m_DXXFMRGroundConfigDef);
                #endregion

                m_sFieldNames = "FieldNames";
                oMD.CommandText = m_sFieldNames;
                oDataAdapter = new System.Data.OleDb.OleDbDataAdapter(oMD);
                oDataAdapter.Fill(m_dsPD, m_sFieldNames);

                // This call comes after FieldNames is loaded and before ElementMap, TableNames and
                // the voltage tables. Anything it reads from m_dsPD at this point therefore
                // includes FieldNames but not those later tables.
                ReadCommonFieldNames();

                m_sElementMap = "ElementMap";
                oMD.CommandText = m_sElementMap;
                oDataAdapter = new System.Data.OleDb.OleDbDataAdapter(oMD);
                oDataAdapter.Fill(m_dsPD, m_sElementMap);

                m_sTableNames = "TableNames";
                oMD.CommandText = m_sTableNames;
                oDataAdapter = new System.Data.OleDb.OleDbDataAdapter(oMD);
                oDataAdapter.Fill(m_dsPD, m_sTableNames);

                // go ahead and load the voltage tables
                TableName = "LowSideFieldTypes";
                // The four voltage tables are guaranteed to exist because of the CREATE TABLE
                // steps above. On a new project they load as empty DataTables.
                oMD.CommandText = TableName;
                oDataAdapter = new System.Data.OleDb.OleDbDataAdapter(oMD);
                oDataAdapter.Fill(m_dsPD, TableName);

                TableName = "NominalFieldTypes";
                oMD.CommandText = TableName;
                oDataAdapter = new System.Data.OleDb.OleDbDataAdapter(oMD);
                oDataAdapter.Fill(m_dsPD, TableName);

                TableName = "OperatingFieldTypes";
                oMD.CommandText = TableName;
                oDataAdapter = new System.Data.OleDb.OleDbDataAdapter(oMD);
                oDataAdapter.Fill(m_dsPD, TableName);

                TableName = "MaxOperatingFieldTypes";
                oMD.CommandText = TableName;
                oDataAdapter = new System.Data.OleDb.OleDbDataAdapter(oMD);
                oDataAdapter.Fill(m_dsPD, TableName);

                // ElementMapping is neither copied nor created in this method, so it must already
                // be in the project database or this Fill throws.
                TableName = "ElementMapping";
                oMD.CommandText = TableName;
                oDataAdapter = new System.Data.OleDb.OleDbDataAdapter(oMD);
                oDataAdapter.Fill(m_dsPD, TableName);
                // and finally the grouping table
                TableName = "XfmrGroundingOptions";
                oMD.CommandText = TableName;
                oDataAdapter = new System.Data.OleDb.OleDbDataAdapter(oMD);
                oDataAdapter.Fill(m_dsPD, TableName);

                // Only the name is recorded here. No ActionList table is filled into m_dsPD by
                // this method.
                m_sActionList = "ActionList";

                // The adapters created for the earlier tables were replaced without disposal, and
                // only the last adapter and the TableDirect command are released here. m_conPD
                // stays open.
                oDataAdapter.Dispose();
                oDataAdapter = null;
                oMD.Dispose();
                oMD = null;
            }
            catch (System.Exception myEx)
            {
                // The check on the connection state avoids closing a connection that never opened,
                // for example when m_conPD.Open itself failed.
                if (m_conPD.State == ConnectionState.Open)
                {
                    m_conPD.Close();
                }
                MessageBox.Show(myEx.Message, m_AppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                throw myEx;
            }
        }

        /// <summary>
        /// The order matters. Details and file paths are set first, and the project connection is
        /// set up before compaction, which uses m_conPD.ConnectionString and m_ProjectPathAndName.
        /// Compaction runs before InitProject opens that connection, and the details are read only
        /// after InitProject has filled m_dsPD.
        /// </summary>
        protected void InitExistingProject()
        {

            m_Details.DataFileName = m_GU.InputFile;
            m_Details.DataFilePath = Path.GetDirectoryName(m_GU.InputFile);
            m_Details.MelnetorMapIndex = GetMapIndex();
            SetFilePaths();
            SetConToProjectDB();

            //Compact the Access Db
            try
            {
                // Any exception from compaction is swallowed, so an uncompacted database still
                // goes on to be opened and loaded.
                CompactAccessDB(m_conPD.ConnectionString, m_ProjectPathAndName);
            }
            catch (System.Exception)
            {
            }
            InitProject();
            AddDataFileInfo();
            ReadProjectDetails();
            // The log is created last and is bound to the project path and name.
            log = new GISLog(m_ProjectPathAndName);
        }

        private void InitDataFile()
        {
            AddMsgNodes();
            m_XmlLog.InitRootMsgNodes(m_RootMsgs); //Cannot add nodes until m_MD.Project is
            //initialized in InitProject.
            if (ETAPPDEExport == true)
            {
                string mapPath = m_GU.InputFile;
                if (File.Exists(mapPath) == true)
                {
                    if ((File.GetAttributes(mapPath) & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                    {
                        // OR-ing in ReadOnly and then XOR-ing it out clears only that bit and
                        // keeps the others. For example, ReadOnly|Archive becomes Archive. The
                        // outer check means files that are already writable are left alone.
                        File.SetAttributes(mapPath, (File.GetAttributes(mapPath) | FileAttributes.ReadOnly) ^ FileAttributes.ReadOnly);
                    }
                }
            }

            m_GU.ShowProgress("Reading Map File...");
            // The map document is loaded into the map control m_MC. The extents and layers below
            // are read from the map it now holds.
            m_MC.LoadMxFile(m_GU.InputFile);

            UIDClass ComHolderLayers = new UIDClass();

            // The full extent of the loaded map is copied into the four extent fields as plain
            // doubles.
            maxXExtent = m_MC.FullExtent.XMax;
            maxYExtent = m_MC.FullExtent.YMax;
            minXExtent = m_MC.FullExtent.XMin;
            minYExtent = m_MC.FullExtent.YMin;

            ComHolderLayers.Value = "{E156D7E5-22AF-11D3-9F99-00C04F6BC78E}";
            // The second argument of Layers asks for a recursive search, so matching layers nested
            // inside group layers are enumerated as well. SetTableNames later reuses this
            // enumerator.
            m_FLayers = m_MC.Map.Layers[ComHolderLayers, true];
            m_FLayers.Reset();
            ArrayList alLayer = new ArrayList();


           // Reset puts the enumerator before its first layer. Next returns null after the last
           // layer, which ends the loop.
           m_FLayers.Reset();
            IFeatureLayer _FLayer = (IFeatureLayer)m_FLayers.Next();
            while ((_FLayer != null))
            {
                // Layers whose FeatureClass is null are skipped, so alLayer holds only the names
                // of layers with a feature class.
                if (_FLayer.FeatureClass != null)
                {
                    alLayer.Add(_FLayer.Name);
                }
                _FLayer = (IGeoFeatureLayer)m_FLayers.Next();

            }
            // The cached geometry and spatial reference are cleared before the storage file is
            // read.
            m_Geom = null;
            m_SR = null;
            ReadStorageFile();  //This is used by Genie Simulations, where some data is stored 
            //in a special storage file within the MXD file os the GIS element

        }

        /// <summary>
        /// Uses layer 0 of the focus map and the selection on that layer. The cast throws if layer
        /// 0 is not a feature layer. The method rebuilds the selection as a new selection set, then
        /// walks it with a cursor and shows one message box for each selected feature.
        /// </summary>
        public void GetFeatures()
        {
            IMap _pMap = ((IActiveView)m_MC.Map).FocusMap;
            ESRI.ArcGIS.Carto.IFeatureLayer pFeatureLayer = (ESRI.ArcGIS.Carto.IFeatureLayer)_pMap.get_Layer(0);
            ESRI.ArcGIS.Geodatabase.IFeatureClass pFeatureClass = pFeatureLayer.FeatureClass;
            ESRI.ArcGIS.Carto.IFeatureSelection pFeatureSelection = (ESRI.ArcGIS.Carto.IFeatureSelection)pFeatureLayer;
            ESRI.ArcGIS.Geodatabase.ISelectionSet pSelectionSet = pFeatureSelection.SelectionSet;
            ESRI.ArcGIS.Geodatabase.IEnumIDs pEnumIds = pSelectionSet.IDs;
            // IEnumIDs.Next yields the selected object IDs one at a time and returns -1 once they
            // are used up. The ternary below therefore gives null when the selection is empty.
            int pFeatureGlobalID = pEnumIds.Next();// GlobalID is the first entry in enumIDs
            // iFeature is the i-th feature of count-th selected features

            ESRI.ArcGIS.Geodatabase.IFeature pFeature = pFeatureGlobalID >= 0 ? pFeatureClass.GetFeature(pFeatureGlobalID) : null;
            //eachISelectionSet does have property to return iQueryFilter object.  We can use the DataSource_Workspace object to get the iWorkspace object, which can be used to 
            //call SelectionSet method.
            ESRI.ArcGIS.Geodatabase.IDataset pDataSet;//Property Call
            pDataSet = (ESRI.ArcGIS.Geodatabase.IDataset)pFeatureLayer.FeatureClass;
            ESRI.ArcGIS.Geodatabase.IWorkspace pWorkSpace;
            pWorkSpace = pDataSet.Workspace;

            // Selecting with a null filter makes a new hybrid selection set from the current one.
            // The loop below then adds the IDs again.
            ESRI.ArcGIS.Geodatabase.ISelectionSet pSelectionSet2 = pSelectionSet.Select(null, ESRI.ArcGIS.Geodatabase.esriSelectionType.esriSelectionTypeHybrid, ESRI.ArcGIS.Geodatabase.esriSelectionOption.esriSelectionOptionNormal, pWorkSpace);
            int noSelectedFeatures = 0;
            // The bound is exclusive, so the loop runs Count times and adds each selected ID
            // once.
            for (noSelectedFeatures = 0; noSelectedFeatures < pSelectionSet.Count; noSelectedFeatures++)
            {
                // The ID is added before the enumerator advances, so the first ID already read
                // above is included. For a selection of 3 the loop adds IDs 1 to 3 and leaves Next
                // returning -1. A Count of 0 skips the loop.
                pSelectionSet2.Add(pFeatureGlobalID);
                pFeatureGlobalID = pEnumIds.Next();
            }
            ESRI.ArcGIS.Geodatabase.ICursor pCursor;
            // The second argument, true, requests a recycling cursor, so each NextFeature may
            // reuse the same feature object. Its values are read before the next call.
            pSelectionSet2.Search(null, true, out pCursor);
            ESRI.ArcGIS.Geodatabase.IFeatureCursor pFeatureCursor= (ESRI.ArcGIS.Geodatabase.IFeatureCursor)pCursor;

            ESRI.ArcGIS.Geodatabase.IFeature pCurrentToShow = pFeatureCursor.NextFeature();
            int idx = 0;
            // Each of the Count passes shows the feature type together with the total count. If
            // the cursor runs out before Count passes, the box shows "Empty!" instead.
            for (idx = 0; idx <= pSelectionSet2.Count - 1; idx++)
            {
                if ((pCurrentToShow != null))
                {
                    System.Windows.Forms.MessageBox.Show(pCurrentToShow.FeatureType.ToString() + ": " + pSelectionSet2.Count);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Empty!");
                }
                pCurrentToShow = pFeatureCursor.NextFeature();
            }
        }


        /// <summary>
        /// The order is required. SetTableNames builds m_htFeatureMap, AddSubDPDLayers adds aliases
        /// into that map, SetExistingTables reads the TableMap loaded by InitProject, and
        /// SetTableAndFieldMap uses both the map and the existing-table list. InitDataFile must
        /// have set m_FLayers first.
        /// </summary>
        private void UpdateFieldMap()
        {
            SetTableNames();
            SetFeatureClassEnums();
            AddSubDPDLayers();
            SetExistingTables();
            SetTableAndFieldMap();
        }

        /// <summary>
        /// Recursive search for the composite layer that directly contains childLayer. With a null
        /// candidate, every map layer that matches the UID is tried in turn as a candidate. Each
        /// one must be castable to ICompositeLayer, or the cast throws. The method returns the
        /// first candidate holding the child, or null if none does.
        /// </summary>
        private ILayer FindParentLayer(ILayer childLayer, ICompositeLayer pCandidate)
        {
            if (pCandidate == null)
            {
                //No candidate supplied, get the first one in the 
                //list of map layers.
                UID ID = new UIDClass();
                ID.Value = "{EDAD6644-1810-11D1-86AE-0000F8751720}";

                // The recursive flag lets nested composite layers become candidates too. Because
                // of that, a child deep inside groups is found even though each candidate checks
                // only its own direct children.
                IEnumLayer pEnumLayer = m_MC.Map.Layers[ID,true];
                if ((pEnumLayer != null))
                {
                    ILayer pLayer = pEnumLayer.Next();
                    while ((pLayer != null))
                    {

                        ILayer parentLayer = FindParentLayer(childLayer, (ICompositeLayer)pLayer);
                        if (parentLayer != null)
                        {
                            return parentLayer;
                        }
                        pLayer = pEnumLayer.Next();
                    }

                }
            }
            else
            {
                //Candidate has been given, search it for our layer
                //If found return the candidate as the layer.

                for (int i = 0; i < pCandidate.Count; i++)
                {
                    // The comparison is by reference, so only the same layer object matches. A
                    // different layer with the same name does not.
                    if (pCandidate.get_Layer(i) == childLayer)
                    {
                        return (ILayer)pCandidate;
                    }
                }
            }
            return null;

        }


        /// <summary>
        /// Rebuilds m_htFeatureMap from scratch by layer name and resets m_htGNMap to an empty
        /// table. When names repeat, the first layer wins: for two layers both named Poles, the map
        /// keeps the one m_FLayers yields first.
        /// </summary>
        private void SetTableNames()
        {
            m_htFeatureMap = new Dictionary<string, IFeatureLayer>();
            m_htGNMap = new System.Collections.Hashtable();

            m_FLayers.Reset();
            IFeatureLayer fLayer = (IFeatureLayer)m_FLayers.Next();
            while ((fLayer != null))
            {
                if (m_htFeatureMap.ContainsKey(fLayer.Name))
                {
                    fLayer = (IFeatureLayer)m_FLayers.Next();
                    // skip to the next layer
                }
                else
                {
                    m_htFeatureMap.Add(fLayer.Name, fLayer);
                    fLayer = (IFeatureLayer)m_FLayers.Next();
                }
            }
        }

        /// <summary>
        /// AddSubDPDLayers makes the first names in lists 12 and 13 point to the same layer object
        /// as a matching list 7 layer. A name that is already a key keeps its existing layer.
        /// </summary>
        private void AddSubDPDLayers()
        {
            if ((m_LAYERS[7] != null) && m_LAYERS[7].Count > 0)
            {
                for (int i = 0; i < m_LAYERS[7].Count; i++)
                {
                    if (m_htFeatureMap.ContainsKey(m_LAYERS[7][i]))
                    {
                        // The ContainsKey guards mean only the first list-7 name found in the map
                        // supplies the layer. For example, with list 7 = [A, B] and both present,
                        // the first names of lists 12 and 13 both map to A's layer, and B adds
                        // nothing.
                        IFeatureLayer pDPD = m_htFeatureMap[m_LAYERS[7][i]];
                        if (m_LAYERS[12] != null && m_LAYERS[12].Count > 0 && !m_htFeatureMap.ContainsKey(m_LAYERS[12][0]))
                        {
                            m_htFeatureMap.Add(m_LAYERS[12][0], pDPD);
                        }
                        if (m_LAYERS[13] != null && m_LAYERS[13].Count > 0 && !m_htFeatureMap.ContainsKey(m_LAYERS[13][0]))
                        {
                            m_htFeatureMap.Add(m_LAYERS[13][0], pDPD);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads the Table3P column of every TableMap row from m_dsPD, so InitProject must have
        /// filled m_sTableMap first. The list is used only to decide which layers still need
        /// default maps.
        /// </summary>
        private void SetExistingTables()
        {
            //Gets the existing table list from the dataset to avoid overriding exisitng maps
            m_ExistingTables = new ArrayList();
            DataTable dtTableMap = m_dsPD.Tables[m_sTableMap];

            foreach (DataRow drTableMap in dtTableMap.Rows)
            {
                m_ExistingTables.Add(m_GU.stringReader(drTableMap["Table3P"]));
            }
            m_ExistingTables.TrimToSize();
        }

        /// <summary>
        /// Returns the index of the first field whose name contains "SUBTYPE", or -1 for a null
        /// feature or when no field matches. The match is case-sensitive. For example, fields
        /// OBJECTID, SHAPE, SUBTYPECD give 2.
        /// </summary>
        private int GetSubTypeIndex(IFeature feat)
        {
            int subTypeIdx = -1;
            if ((feat != null) && feat.Fields.FieldCount > 0)
            {
                for (int i = 0; i < feat.Fields.FieldCount; ++i )
                {
                    if (feat.Fields.get_Field(i).Name.Contains("SUBTYPE") == true)
                    {
                        return i;
                    }
                }
            }
            return subTypeIdx;

        }
        /// <summary>
        /// For each mapped layer name, records the table, then every field of its feature class. It
        /// then applies the layer joins and adds default table and field maps for names not already
        /// in TableMap. An exception thrown for one layer stops the whole loop, and layers
        /// processed before it keep the info already added.
        /// </summary>
        private void SetTableAndFieldMap()
        {
            foreach (KeyValuePair<string, IFeatureLayer> entry in m_htFeatureMap)
            {
                string key = entry.Key;
                // The cast to IGeoFeatureLayer throws for a mapped layer that does not implement
                // it.
                IGeoFeatureLayer gfl = (IGeoFeatureLayer)entry.Value;
                IFeatureClass fcFeatureClass = gfl.FeatureClass;
                if (fcFeatureClass == null)
                {
                    throw new System.ApplicationException("CredentialsError");
                }

                Add3PTableInfo(key, "");
                IFields flFields = fcFeatureClass.Fields;
                IField pField = flFields.get_Field(0);

                //For each field within the input layer we will add an entry to our
                //TableMap database
                for (int i = 0; i < flFields.FieldCount; i++)
                {
                    // Fields are added in index order starting at 0, so the field map follows the
                    // feature class's own field order.
                    pField = flFields.get_Field(i);
                    Add3PInfo(key, pField.Name);
                }

                IDisplayTable pDTable;
                // Besides returning the display table, this call changes the layer by attaching
                // joins to its related tables.
                pDTable = GetCompleteFeatureData(ref gfl);
                if (pDTable == null)
                {
                    throw new System.ApplicationException(
                        "No valid feature data found, please ensure the correct electric geometric feature layer was selected");
                }
                int nLayerFld = pDTable.DisplayTable.Fields.FieldCount;
                //If the table has not been seen yet, let's add it to the table map
                //This allows us to use info from a previously built map file as our source
                //for the table and field maps ... saves the user from rescanning everything
                // if possible
                if (m_ExistingTables.IndexOf(key) < 0)
                {
                    this.SetDefaultTableMap(key);
                    this.SetDefaultFieldMap(key);
                }
            }
        }

        /// <summary>
        /// Collects only the one-to-many relationship classes in which the feature class is the
        /// origin. With none, the layer is returned unchanged. With one, that relationship is
        /// displayed as a left outer join. With two or more, the destination classes are chained
        /// into one query table, which is then joined to the feature class. A null feature class
        /// returns null.
        /// </summary>
        private IDisplayTable GetCompleteFeatureData(ref IGeoFeatureLayer flayer)
        {

            IFeatureClass pFeatClas = flayer.FeatureClass;
            IDisplayTable pDTable;
            if (flayer.FeatureClass == null)
            {
                return null;
            }
            IEnumRelationshipClass pEnumRel;
            pEnumRel = pFeatClas.RelationshipClasses[esriRelRole.esriRelRoleOrigin];

            IRelationshipClass tmpRelCls;
            tmpRelCls = pEnumRel.Next();
            ArrayList pOtherClasses = new ArrayList();
            ArrayList pOtherClassesPK = new ArrayList();

            //Iterate trough the list of relationship classes for this feature class

            IRelationshipClass tmpRCls;
            string pOriginPK, pOriginFK;
            pOriginPK = pOriginFK = string.Empty;
            int relationClassCount = 0;
            tmpRCls = null;

            while (tmpRelCls != null)
            {
                // Relationships of any other cardinality are skipped without being counted, so
                // they never join.
                if (tmpRelCls.Cardinality != esriRelCardinality.esriRelCardinalityOneToMany)
                {
                    tmpRelCls = pEnumRel.Next();
                    continue;
                }
                pOtherClasses.Add(tmpRelCls.DestinationClass);
                // pOriginFK is overwritten on each pass and pOriginPK is taken only from the first
                // counted relationship. The list keeps one origin foreign key for each destination
                // class, in enumeration order.
                pOriginFK = tmpRelCls.OriginForeignKey;
                if (relationClassCount == 0)
                {
                    tmpRCls = tmpRelCls;
                    pOriginPK = tmpRelCls.OriginPrimaryKey;
                }

                pOtherClassesPK.Add(pOriginFK);
                tmpRelCls = pEnumRel.Next();
                relationClassCount++;
            }

            IDisplayRelationshipClass pDisplayRelClass;
            if (relationClassCount == 1)
            {
                IMemoryRelationshipClassFactory pMemRelClassFactory = new MemoryRelationshipClassFactoryClass();
                pDisplayRelClass = (IDisplayRelationshipClass)flayer;
                // A left outer join keeps every feature, including those that have no related row.
                pDisplayRelClass.DisplayRelationshipClass(tmpRCls, esriJoinType.esriLeftOuterJoin);
            }
            if (relationClassCount >= 2)
            {
                pOtherClasses.TrimToSize();
                pOtherClassesPK.TrimToSize();

                IRelQueryTableFactory pRelQueryTableFactory = new RelQueryTableFactoryClass();
                IMemoryRelationshipClassFactory pMemRelClassFactory = new MemoryRelationshipClassFactoryClass();

                IRelQueryTable aryComplete;
                ITable pRelQtable = null;

                IObjectClass pJoinObjClass;
                // Worked case with destinations A, B, C and keys fa, fb, fc: A joins B on fa = fb,
                // pOriginFK becomes A's dataset name plus ".fa", and that qualified name joins the
                // query table to C on fc. The feature class is finally joined on its origin
                // primary key to that same qualified name.
                pJoinObjClass = (IObjectClass)pOtherClasses[0];
                IObjectClass pTableObjClass;
                pTableObjClass = (IObjectClass)pOtherClasses[1];
                IDataset pDs = (IDataset)pJoinObjClass;
                pOriginFK = pDs.Name + "." + (string)pOtherClassesPK[0];
                tmpRCls = pMemRelClassFactory.Open("Join", pJoinObjClass, (string)pOtherClassesPK[0],
                    pTableObjClass, (string)pOtherClassesPK[1], "Forward", "Backward", esriRelCardinality.esriRelCardinalityOneToMany);

                aryComplete = pRelQueryTableFactory.Open(tmpRCls, true, null, null, "", true, true);
                pRelQtable = (ITable)aryComplete;

                // Each extra destination class from index 2 onward wraps the previous query table.
                // The joined key keeps the qualified name built from the first class.
                for (int i = 2; i <= pOtherClasses.Count - 1; i++)
                {
                    pRelQueryTableFactory = new RelQueryTableFactoryClass();
                    pMemRelClassFactory = new MemoryRelationshipClassFactoryClass();
                    IRelQueryTable aryComplete2;
                    pTableObjClass = (IObjectClass)pOtherClasses[i];
                    tmpRCls = pMemRelClassFactory.Open("JoinTables", (IObjectClass)pRelQtable, pOriginFK,
                        pTableObjClass, (string)pOtherClassesPK[i], "Forward", "Backward", esriRelCardinality.esriRelCardinalityOneToMany);

                    aryComplete2 = pRelQueryTableFactory.Open(tmpRCls, true, null, null, "", true, true);
                    pRelQtable = (ITable)aryComplete2;
                }
                pMemRelClassFactory = new MemoryRelationshipClassFactoryClass();
                tmpRCls = pMemRelClassFactory.Open("JoinFeatureClass", pFeatClas, pOriginPK, (IObjectClass)pRelQtable, pOriginFK, "Forward",
                    "Backward", esriRelCardinality.esriRelCardinalityOneToMany);
                pDisplayRelClass = (IDisplayRelationshipClass)flayer;
                pDisplayRelClass.DisplayRelationshipClass(tmpRCls, esriJoinType.esriLeftOuterJoin);

            }

            // The layer itself is returned as its display table, so any join attached above is
            // included in what the caller reads.
            pDTable = (IDisplayTable)flayer;
            return pDTable;
        }

        /// <summary>
        /// Starts from fixed defaults and overrides them from the first row of m_TABLES[0] where
        /// fldName equals fldVal. That table is opened from the workspace of the first mapped layer
        /// found. If no layer is found, the table will not open, or no row matches, the defaults
        /// are returned as they are.
        /// </summary>
        private AFConInfo GetConductorInfo(ConInfoFields fldName, string fldVal, bool IsCable)
        {
            IFeatureWorkspace fw;
            IGeoFeatureLayer fLayer;
            ITable oTlb = null; ;
            IQueryFilter pQF_Right;
            ICursor pCur_Right;
            IRow pRow;
            AFConInfo structConInfo;

            structConInfo = default(AFConInfo);
            structConInfo.PhaseDes = Convert.ToString(0);
            // The default material is the name of ConMaterial value 1 with its "CM_" prefix
            // removed. The insulation voltage defaults to 15 for cable and 13.2 otherwise.
            structConInfo.ConMaterial = ((ConMaterial)1).ToString().Replace("CM_", "");
            structConInfo.ConSize = "4/0";
            structConInfo.NumOfConPerPhase = "1";
            structConInfo.InsType = "EPR";
            if (IsCable == true)
            {
                structConInfo.InsVoltage = "15";
            }
            else
            {
                structConInfo.InsVoltage = "13.2";
            }
            structConInfo.ReelNum = string.Empty;
            fLayer = null;
                string sTxt;

                int i;
                //Try settting from json storage first
                if ((m_LAYERS[2] != null) && m_LAYERS[2].Count > 0)
                {
                    // Names in list 2 are tried first, and the first one present in m_htFeatureMap
                    // supplies the layer.
                    for (i = 0; i < m_LAYERS[2].Count; i++)
                    {
                        if (m_htFeatureMap.ContainsKey(m_LAYERS[2][i]))
                        {
                            fLayer = (IGeoFeatureLayer)m_htFeatureMap[m_LAYERS[2][i]];
                        }
                        if (!(fLayer == null))
                        {
                            break; 
                        }
                    }
                }
                if (fLayer == null)
                {
                    // The fallback scans lists 0 to 17 in order, then each list's names in order,
                    // and stops at the first name present in the map.
                    for (i = 0; i < 18; i++)
                    {
                        if ((m_LAYERS[i] != null) && m_LAYERS[i].Count > 0)
                        {
                            for (int j = 0; j < m_LAYERS[i].Count; j++)
                            {
                                if (m_htFeatureMap.ContainsKey(m_LAYERS[i][j]))
                                {
                                    fLayer = (IGeoFeatureLayer)m_htFeatureMap[m_LAYERS[i][j]];
                                    if (!(fLayer == null))
                                    {
                                        break; 
                                    }
                                }
                            }
                        }
                        if (!(fLayer == null))
                        {
                            break; 
                        }
                    }
                }

            if (fLayer == null)
            {
                return structConInfo;
            }
            // The workspace comes from the feature class itself, so it is found whether or not
            // the class sits inside a feature dataset.
            fw = (IFeatureWorkspace)((IDataset)fLayer.FeatureClass).Workspace;
            sTxt = "";
            try
            {
                // If OpenTable throws, the method returns the defaults.
                oTlb = fw.OpenTable(m_TABLES[0]);
            }
            catch
            {
                oTlb = null;
                return structConInfo;
            }

            pQF_Right = new QueryFilterClass();
            // The value is inserted without quotes. A numeric value such as 42 gives a clause like
            // "<member name> = 42", and a text field would need fldVal already quoted. fldName
            // contributes its enum member name.
            pQF_Right.WhereClause = String.Format("{0} = {1}", fldName.ToString(), fldVal);
            pCur_Right = oTlb.Search(pQF_Right, true);
            // Only the first matching row is used, and any further matches are ignored.
            pRow = pCur_Right.NextRow();
            if (!(pRow == null))
            {
                // Values are read by column position: 6 phase, 7 material, 8 size, 9 insulation
                // type, 10 insulation voltage, 11 conductors per phase, 12 reel number, 13 MFR, 21
                // InfoSource. An empty string keeps the default.
                sTxt = m_GU.stringReader(pRow.get_Value(6));
                if (sTxt != String.Empty)
                {
                    var sPhase = sTxt;
                    sPhase = DetermineCorrectPhase(sPhase);
                    structConInfo.PhaseDes = GetPhase(sPhase);
                }
                sTxt = m_GU.stringReader(pRow.get_Value(7));
                if (sTxt != String.Empty)
                {
                    structConInfo.ConMaterial = GetConMaterial(sTxt);
                    // GetConMaterial's result must parse as an integer, or int.Parse throws. That
                    // number is turned back into a ConMaterial name without "CM_", so the result
                    // has the same form as the default.
                    structConInfo.ConMaterial = Convert.ToString((ConMaterial)int.Parse(structConInfo.ConMaterial)).Replace("CM_", "");
                }
                sTxt = m_GU.stringReader(pRow.get_Value(8));
                if (sTxt != String.Empty)
                {
                    structConInfo.ConSize = sTxt;
                }
                sTxt = m_GU.stringReader(pRow.get_Value(11));
                // A value of "0" is treated like an empty one, so the count of conductors per
                // phase stays at its default of 1. The insulation voltage below is handled the
                // same way.
                if (sTxt != String.Empty && sTxt.Trim() != "0")
                {
                    structConInfo.NumOfConPerPhase = sTxt;
                }
                sTxt = m_GU.stringReader(pRow.get_Value(9));
                if (sTxt != String.Empty)
                {
                    structConInfo.InsType = sTxt;
                }
                sTxt = m_GU.stringReader(pRow.get_Value(10));
                if (sTxt != String.Empty && sTxt.Trim() != "0")
                {
                    structConInfo.InsVoltage = sTxt;
                }
                // These three are copied without checks, so an empty cell replaces the default.
                // When no row matches, MFR and InfoSource keep whatever default(AFConInfo) gave
                // them.
                structConInfo.ReelNum = m_GU.stringReader(pRow.get_Value(12));
                structConInfo.MFR = m_GU.stringReader(pRow.get_Value(13));
                structConInfo.InfoSource = m_GU.stringReader(pRow.get_Value(21));
            }

            return structConInfo;
        }
    }
}
