/*
 * Runs the data exchange between an ArcGIS map document and the NORRITIX project database. Main
 * first checks out an ArcGIS license, then processes the command-line arguments and starts MongoDB
 * through ETMongoDB. It then either starts a new project or opens an existing one. StartNewProject
 * and OpenProject both set up the project, refresh mapping tables, show the sync dialog and load
 * the mapping tables of the Jet project database into in-memory collections through
 * ConvertDSToDictionary; the import runs only when the dialog returns OK. Failures are raised as
 * ApplicationException carrying a code string, which Main turns into a user message and exit code
 * 1. The static m_LicenseInitializer is shared from CheckOutLic through Main's finally block, and
 * the project connection m_conPD is built in SetConToProjectDB and read by ConvertDSToDictionary
 * and the table helpers.
 */
using System;
using System.IO;
using System.Data;
using System.Data.OleDb;
using System.Data.Odbc;
using System.Text;
using System.Windows.Forms;
using System.Collections;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using Microsoft.VisualBasic;
using Syncfusion.Windows.Forms.Grid;
using ESRI.ArcGIS;
using ESRI.ArcGIS.DataSourcesFile;
using ESRI.ArcGIS.Controls;
using MongoDB.Bson;
using System.Xml;
using MongoDB.Driver;
using System.Collections.Generic;
using System.Security.Cryptography;
using ESRI.ArcGIS.Version;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.NetworkAnalystUI;
using ESRI.ArcGIS.DataSourcesRaster;
using ESRI.ArcGIS.Geodatabase;
using System.Linq;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.Carto;
using TELTERIX;
using IxveFen;

namespace PrideNo
{
    public partial class DataEx
    {
        /// <summary>
        /// Binds the ArcGIS runtime for the requested product, then asks a new LicenseInitializer
        /// to initialize with the Engine, Basic, Standard and Advanced product codes and the 3D
        /// Analyst and Spatial Analyst extensions. Returns true only when both steps succeed. A
        /// failed bind returns false with Error left empty; a failed initialization returns false
        /// with the initializer's license message in Error. The initializer is kept in the static
        /// m_LicenseInitializer, so Main can read its checked-out code and shut it down later.
        /// </summary>
        private static bool CheckOutLic(ESRI.ArcGIS.ProductCode product, ref string Error)
        {
            // Cleared first, so a caller never sees text from an earlier call when this returns
            // true or fails at the bind step.
            Error = "";

            // A failed bind ends the check before this call creates a LicenseInitializer, so
            // m_LicenseInitializer keeps whatever value it held before.
            if (!RuntimeManager.Bind(product))
            {
                return false;
            }

            //Check out the ArcGIS license.
            m_LicenseInitializer = new LicenseInitializer();
            if (!m_LicenseInitializer.InitializeApplication(
                new esriLicenseProductCode[] 
                { 
                    esriLicenseProductCode.esriLicenseProductCodeEngine,
                    esriLicenseProductCode.esriLicenseProductCodeBasic, 
                    esriLicenseProductCode.esriLicenseProductCodeStandard, 
                    esriLicenseProductCode.esriLicenseProductCodeAdvanced
                },
                new esriLicenseExtensionCode[] 
                { 
                    esriLicenseExtensionCode.esriLicenseExtensionCode3DAnalyst, 
                    esriLicenseExtensionCode.esriLicenseExtensionCodeSpatialAnalyst 
                }))
            {
                // Main shows this text and then calls ShutdownApplication on the same initializer.
                Error = "This application could not initialize with the correct ArcGIS license and will shutdown. LicenseMessage: " + m_LicenseInitializer.LicenseMessage();
                return false;
            }

            return true;
        }
        
        /// <summary>
        /// Windows Forms dialogs and the COM-based ArcObjects controls used during the exchange
        /// need a single-threaded apartment.
        /// </summary>
        [STAThread]
        private static void Main(string[] args)
        {
            string Msg, Error;
            // Exceptions from the license check are only shown; execution then continues into the
            // exchange steps below.
            try
            {
                Msg = String.Empty;
                Error = String.Empty;

                //Check AO Lic
                if (!CheckOutLic(ESRI.ArcGIS.ProductCode.Desktop, ref Error))
                {
                    // Msg is always empty here, so the dialog shows a blank first line followed by
                    // the license error text.
                    MessageBox.Show(Msg + "\n" + Error);
                    m_LicenseInitializer.ShutdownApplication();
                }
            }
            catch (Exception eerr)
            {
                MessageBox.Show(eerr.Message);
            }

            // Created outside the try block so the catch block below can read its AppName and
            // import flag and call GetMsg for the error dialogs.
            DataEx Data_EX = new DataEx();
            // The steps run in a fixed order: single-instance check, argument processing, MongoDB
            // start, export license check, then new-project or open-project work. Only
            // ApplicationException is caught below. The finally block calls ShutdownApplication on
            // every exit path, including the early returns.
            try
            {
                // When PrevInstance reports true, Main returns at once without processing
                // arguments; the finally block still shuts the license down.
                if ( NortaNo.PrevInstance())
                {
                    return;
                }

                // ProcessArgs runs before the MongoDB setup because ETMongoDB is built from
                // m_Details.ProjectPath and m_Details.ProjectName on the next line.
                Data_EX.ProcessArgs(args);
                MongoDB = new ETMongoDB(m_Details.ProjectPath, m_Details.ProjectName);
                // If StartMongo returns false, the user is told and Main returns without starting
                // or opening a project.
                if (!MongoDB.StartMongo())
                {
                    MessageBox.Show("Could Not Start Or detect Mongo running");
                    return;
                }
                MongoDB.DopDatabase();

                if (Data_EX.ETAPPDEExport)
                {
                    // Because && binds tighter than ||, this throws when the checked-out code is
                    // neither Engine nor Basic, or when the license status is not CheckedOut. For
                    // example, a Standard code with status CheckedOut throws, while a Basic code
                    // with status CheckedOut passes. The catch block below turns the thrown code
                    // into the Editor or Info license message.
                    if (m_LicenseInitializer.EsriLicenseCode != (Int32)esriLicenseProductCode.esriLicenseProductCodeEngine &&
                        m_LicenseInitializer.EsriLicenseCode != (Int32)esriLicenseProductCode.esriLicenseProductCodeBasic ||
                        m_LicenseInitializer.ESRILicenseStatus != esriLicenseStatus.esriLicenseCheckedOut)
                    {
                        throw new System.ApplicationException("ETAPPDEExportLicense");
                    }
                }

                if (m_IsNewProject)
                {
                    // For a new project, an export request only shows a notice asking for an
                    // import first; no project is started and Main ends through the finally block.
                    if (Data_EX.ETAPPDEExport)
                    {
                        MessageBox.Show("Please first Import ArcGIS data into NORRITIX before doing Exort NORRITIX data to ArcGIS\n",
                            "NORRITIX Data Exchange", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        // The dialog is seeded with the current template path. Its choice replaces
                        // m_TemplateDBName only when the user presses OK and the value is not
                        // empty.
                        SelectTemplate melnetor_temp = new SelectTemplate();
                        melnetor_temp.TemplateDB = Data_EX.m_TemplateDBName;
                        if (melnetor_temp.ShowDialog() == DialogResult.OK && melnetor_temp.TemplateDB != String.Empty)
                        {
                            Data_EX.m_TemplateDBName = melnetor_temp.TemplateDB;
                        }
                        melnetor_temp.Dispose();
                        // StartNewProject runs whether the dialog was accepted or cancelled; on
                        // cancel the earlier m_TemplateDBName is used.
                        Data_EX.StartNewProject();
                    }
                }
                else // Existing Project
                {
                    // Existing projects skip template selection entirely.
                    Data_EX.OpenProject();
                }

            }
            catch (ApplicationException aex)
            {
                // The exception message is a code string. Known codes get fixed texts, and any
                // other code is looked up through GetMsg. The nested try keeps a failure while
                // reporting from escaping Main.
                try
                {
                    String msg = aex.Message;
                    switch (msg)
                    {
                        case "UpdateFieldMap":
                            // A field-map failure on a new project removes the whole project
                            // directory recursively, so no half-built project remains. For an
                            // existing project the directory is left untouched.
                            if (m_IsNewProject)
                            {
                                Directory.Delete(m_Details.ProjectPath, true);
                            }
                            break;
                        case "ProcessAborted":
                            // The wording depends on direction: an import run reports that nothing
                            // reached NORRITIX PowerStation, and any other run reports that
                            // nothing reached the ArcGIS database.
                            if (Data_EX.ETAPPDEImport == true)
                            {
                                MessageBox.Show("Data was not transferred to NORRITIX PowerStation.",
                                    Data_EX.AppName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            else
                            {
                                MessageBox.Show("Data was not transferred to ArcGIS database.", 
                                    Data_EX.AppName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            break;
                        case "UpdateGISData":
                            MessageBox.Show("Exchange failed.", 
                                    Data_EX.AppName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            break;
                        case "ESRIGISLicense":
                            MessageBox.Show("Cannot find or check out ESRI GIS license.\n\nPlease make ESRI GIS license available and try again",
                                Data_EX.AppName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            break;
                        case "ETAPPDEExportLicense":
                            MessageBox.Show("Exporting to ESRI GIS need ArcGIS Editor or ArcGIS Info license to update ESRI GIS data.\n\nPlease make ArcGIS Editor or ArcGIS Info license available and try again",
                                Data_EX.AppName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            break;
                        case "CredentialsError":
                            MessageBox.Show("No valid feature class data found, please ensure the login credentials are correct or that the correct electric geometric feature layer was selected",
                                Data_EX.AppName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            break;
                        // Treated as a cancellation, so no dialog is shown, although the exit code
                        // below is still set to 1.
                        case "ER_InvalidArgs":
                            // canceled
                            break;
                        default:
                            // Unknown codes are shown with a Hand icon, unlike the Asterisk icon
                            // used for the known codes.
                            MessageBox.Show(Data_EX.GetMsg(msg), Data_EX.AppName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            break;
                    }
                }
                catch (Exception ex)
                {
                    // Reached only if building or showing the message itself fails.
                    MessageBox.Show(string.Format("Exchange failed: {0}", ex.Message), 
                        "NORRITIX Data Exchange", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

                // Every ApplicationException ends the process with exit code 1, including the
                // silent ER_InvalidArgs case. Normal completion leaves the default exit code of 0.
                Environment.ExitCode = 1;
            }
            finally
            {
                m_LicenseInitializer.ShutdownApplication();
                Data_EX = null;
            }
        }
 
        /// <summary>
        /// Builds a new project from the chosen template and imports the data once the user
        /// confirms the sync dialog. New projects pass true to the voltage and phase map updates
        /// and refresh the full set of conductor and transformer mapping tables, unlike
        /// OpenProject. InitNewProject raises ProcessAborted on failure, which skips every later
        /// step here, including CloseProject, since this method has no finally block.
        /// </summary>
        public void StartNewProject()
        {
            // Starts as Cancel, so the import step below runs only when the dialog explicitly
            // returns OK.
            DialogResult result = DialogResult.Cancel;

            m_GU.ShowProgress();
            InitNewProject();
            InitDataFile();
            // The flag is cleared just before it is tested, so the mapping updates and the sync
            // dialog always run in this method.
            m_ArcGisDistribution = false;
            if (!m_ArcGisDistribution)
            {
                UpdateFieldMap();
                UpdateVoltageMap(true);
                UpdatePhaseMap(true);
                UpdateLineConfiguration();
                UpdateConductorType();
                UpdateConductorSize();
                UpdateConductorInsulation();
                UpdateConductorSource();
                UpdateConductorClass();
                UpdateConductorInstallation();
                UpdateConductorMaterial();
                UpdateConductorFrequency();
                UpdateXFMRGroundConfiguration();
                // The progress display is hidden before the modal sync dialog opens.
                m_GU.HideProgress();

                result = ShowDataSync();
            }
            // The mapping tables are loaded into memory whether or not the user confirmed the
            // dialog; only the import depends on the result.
            ConvertDSToDictionary();
            if (result == DialogResult.OK)
            {
                PerformImport(); 
            }
            CloseProject();
        }
        /// <summary>
        /// Reads each mapping table of the project database in turn over m_conPD and adds one
        /// object per row to the matching in-memory collection. All queries share one ReadCommitted
        /// transaction, which is committed after the last reader is closed. Voltage and field maps
        /// keep every row, duplicates included. The phase, line configuration, conductor and
        /// transformer ground maps are keyed by their GIS code, and the first row read for a code
        /// wins. The connection must already be open, because BeginTransaction and ExecuteReader
        /// fail on a closed connection.
        /// </summary>
        private void ConvertDSToDictionary()
        {
            string sqlVoltageMap = "SELECT GISEquipment, VoltageCode, ActualGISVoltage, NORRITIXEditorValue, VoltageUnit, GroundingType, Subtype FROM VoltageMap";

            OleDbCommand cmdForDatatable = new OleDbCommand();
            cmdForDatatable.CommandType = CommandType.Text;

            OleDbConnection conn1 = m_conPD;
            cmdForDatatable.Connection = conn1;
            // With a local transaction pending on the connection, ADO.NET requires every command
            // on it to carry that transaction, so each new command below is given transaction1
            // again.
            OleDbTransaction transaction1 = conn1.BeginTransaction(System.Data.IsolationLevel.ReadCommitted);
            cmdForDatatable.Transaction = transaction1;

            cmdForDatatable.CommandText = sqlVoltageMap;
            OleDbDataReader rdr = cmdForDatatable.ExecuteReader();

            while (rdr.Read())
            {
                // Only VoltageCode is trimmed, so padded codes match while the other columns keep
                // any surrounding spaces. GroundingType is read only from this table, and the last
                // argument is an empty string.
                VoltageMap vm = new VoltageMap(
                    rdr["GISEquipment"].ToString(),
                    rdr["VoltageCode"].ToString().Trim(),
                    rdr["ActualGISVoltage"].ToString(),
                    rdr["NORRITIXEditorValue"].ToString(),
                    rdr["VoltageUnit"].ToString(),
                    rdr["GroundingType"].ToString(),
                    rdr["Subtype"].ToString(),
                    "");
                String key = string.Format("{0}_{1}", rdr["GISEquipment"].ToString(), rdr["VoltageCode"].ToString().Trim());
                // Voltage map rows are appended in read order, so two rows with the same equipment
                // and code are both kept.
                dictVoltageMapData.Add(vm);

            }
            // Each reader is closed before the next command executes, because an OleDbConnection
            // serves only one open reader at a time.
            rdr.Close();
            // The nominal, operating, max operating and low-side tables have the VoltageMap
            // columns except GroundingType. Each row fills an AllVoltagesMap with an empty string
            // as the sixth argument, the position where VoltageMap rows pass GroundingType.
            sqlVoltageMap = "SELECT GISEquipment, VoltageCode, ActualGISVoltage, NORRITIXEditorValue, VoltageUnit, Subtype FROM NominalFieldTypes";

            // A fresh command is created for every table and must be given the connection and
            // transaction again before it executes.
            cmdForDatatable.Dispose();
            cmdForDatatable = null;
            cmdForDatatable = new OleDbCommand();
            cmdForDatatable.Connection = conn1;
            cmdForDatatable.Transaction = transaction1;
            cmdForDatatable.CommandText = sqlVoltageMap;
            rdr = cmdForDatatable.ExecuteReader();

            while (rdr.Read())
            {
                AllVoltagesMap vm = new AllVoltagesMap(
                    rdr["GISEquipment"].ToString(),
                    rdr["VoltageCode"].ToString().Trim(),
                    rdr["ActualGISVoltage"].ToString(),
                    rdr["NORRITIXEditorValue"].ToString(),
                    rdr["VoltageUnit"].ToString(),
                    "",
                    rdr["Subtype"].ToString());  
                String key = string.Format("{0}_{1}", rdr["GISEquipment"].ToString(), rdr["VoltageCode"].ToString().Trim());
                dictNominalVoltageMapData.Add(vm);
            }


            rdr.Close();
            sqlVoltageMap = "SELECT GISEquipment, VoltageCode, ActualGISVoltage, NORRITIXEditorValue, VoltageUnit, Subtype  FROM OperatingFieldTypes";

            cmdForDatatable.Dispose();
            cmdForDatatable = null;
            cmdForDatatable = new OleDbCommand();
            cmdForDatatable.Connection = conn1;
            cmdForDatatable.Transaction = transaction1;
            cmdForDatatable.CommandText = sqlVoltageMap;
            rdr = cmdForDatatable.ExecuteReader();

            while (rdr.Read())
            {
                AllVoltagesMap vm = new AllVoltagesMap(
                    rdr["GISEquipment"].ToString(),
                    rdr["VoltageCode"].ToString().Trim(),
                    rdr["ActualGISVoltage"].ToString(),
                    rdr["NORRITIXEditorValue"].ToString(),
                    rdr["VoltageUnit"].ToString(),
                    "",
                    rdr["Subtype"].ToString());
                String key = string.Format("{0}_{1}", rdr["GISEquipment"].ToString(), rdr["VoltageCode"].ToString().Trim());
                dictOperatingVoltageMapData.Add(vm);

            }
            rdr.Close();
            sqlVoltageMap = "SELECT GISEquipment, VoltageCode, ActualGISVoltage, NORRITIXEditorValue, VoltageUnit, Subtype FROM MaxOperatingFieldTypes";

            cmdForDatatable.Dispose();
            cmdForDatatable = null;
            cmdForDatatable = new OleDbCommand();
            cmdForDatatable.Connection = conn1;
            cmdForDatatable.Transaction = transaction1;
            cmdForDatatable.CommandText = sqlVoltageMap;
            rdr = cmdForDatatable.ExecuteReader();

            while (rdr.Read())
            {
                AllVoltagesMap vm = new AllVoltagesMap(
                    rdr["GISEquipment"].ToString(),
                    rdr["VoltageCode"].ToString().Trim(),
                    rdr["ActualGISVoltage"].ToString(),
                    rdr["NORRITIXEditorValue"].ToString(),
                    rdr["VoltageUnit"].ToString(),
                    "",
                    rdr["Subtype"].ToString());
                String key = string.Format("{0}_{1}", rdr["GISEquipment"].ToString(), rdr["VoltageCode"].ToString().Trim());
                dictMaxOperatingVoltageMapData.Add(vm);
            }
            rdr.Close();
            sqlVoltageMap = "SELECT GISEquipment, VoltageCode, ActualGISVoltage, NORRITIXEditorValue, VoltageUnit, Subtype FROM LowSideFieldTypes";
            cmdForDatatable.Dispose();
            cmdForDatatable = null;
            cmdForDatatable = new OleDbCommand();
            cmdForDatatable.Connection = conn1;
            cmdForDatatable.Transaction = transaction1;
            cmdForDatatable.CommandText = sqlVoltageMap;
            rdr = cmdForDatatable.ExecuteReader();

            while (rdr.Read())
            {
                AllVoltagesMap vm = new AllVoltagesMap(
                    rdr["GISEquipment"].ToString(),
                    rdr["VoltageCode"].ToString().Trim(),
                    rdr["ActualGISVoltage"].ToString(),
                    rdr["NORRITIXEditorValue"].ToString(),
                    rdr["VoltageUnit"].ToString(),
                    "",
                    rdr["Subtype"].ToString());
                String key = string.Format("{0}_{1}", rdr["GISEquipment"].ToString(), rdr["VoltageCode"].ToString().Trim());
                dictLowSideVoltageMapData.Add(vm);
            }

           
            rdr.Close();
            string sqlPhaseMap = "SELECT GISRawCode, GISPhaseCode, NORRITIXPhaseCode FROM PhaseDesignationMap";

            cmdForDatatable.Dispose();
            cmdForDatatable = null;
            cmdForDatatable = new OleDbCommand();
            cmdForDatatable.Connection = conn1;
            cmdForDatatable.Transaction = transaction1;

            cmdForDatatable.CommandText = sqlPhaseMap;
            rdr = cmdForDatatable.ExecuteReader();

            PhaseMap phs;
            while (rdr.Read())
            {
                phs = new PhaseMap(
                    rdr["GISRawCode"].ToString(),
                    rdr["GISPhaseCode"].ToString(),
                    rdr["NORRITIXPhaseCode"].ToString());
                
                String key = string.Format("{0}", rdr["GISRawCode"].ToString());
                // Duplicate GISRawCode values keep only the first row read; if two rows share a
                // code, the second row's NORRITIX phase code is ignored.
                if (!dictPhaseMapData.ContainsKey(key))
                {
                    dictPhaseMapData.Add(key, phs);
                }
            }

            rdr.Close();
            string sqlLineConfigMap = "SELECT GISLineConfigCode, GISLineConfigDisplay, NORRITIXLineConfigDisplay FROM LineConfiguration";

            cmdForDatatable.Dispose();
            cmdForDatatable = null;
            cmdForDatatable = new OleDbCommand();
            cmdForDatatable.Connection = conn1;
            cmdForDatatable.Transaction = transaction1;

            cmdForDatatable.CommandText = sqlLineConfigMap;
            rdr = cmdForDatatable.ExecuteReader();

            LineConfig lncfg;
            while (rdr.Read())
            {
                lncfg = new LineConfig(
                    rdr["GISLineConfigCode"].ToString(),
                    rdr["GISLineConfigDisplay"].ToString(),
                    rdr["NORRITIXLineConfigDisplay"].ToString());
                
                String key = string.Format("{0}", rdr["GISLineConfigCode"].ToString());
                if (!dictLineConfigData.ContainsKey(key))
                {
                    dictLineConfigData.Add(key, lncfg);
                }
            }

            rdr.Close();
            string sqlCondTypeMap = "SELECT GISCondTypeCode, GISCondTypeDisplay, NORRITIXCondTypeDisplay FROM ConductorType";

            cmdForDatatable.Dispose();
            cmdForDatatable = null;
            cmdForDatatable = new OleDbCommand();
            cmdForDatatable.Connection = conn1;
            cmdForDatatable.Transaction = transaction1;

            cmdForDatatable.CommandText = sqlCondTypeMap;
            rdr = cmdForDatatable.ExecuteReader();

            CondType ctyp;
            while (rdr.Read())
            {
                ctyp = new CondType(
                    rdr["GISCondTypeCode"].ToString(),
                    rdr["GISCondTypeDisplay"].ToString(),
                    rdr["NORRITIXCondTypeDisplay"].ToString());

                String key = string.Format("{0}", rdr["GISCondTypeCode"].ToString());
                if (!dictCondTypeData.ContainsKey(key))
                {
                    dictCondTypeData.Add(key, ctyp);
                }
            }

            rdr.Close();
            // The size and source tables map one code directly to another with no display text, so
            // their objects take two values instead of three.
            string sqlCondSizeMap = "SELECT GISCondSizeCode, NORRITIXCondSizeCode FROM ConductorSize";

            cmdForDatatable.Dispose();
            cmdForDatatable = null;
            cmdForDatatable = new OleDbCommand();
            cmdForDatatable.Connection = conn1;
            cmdForDatatable.Transaction = transaction1;

            cmdForDatatable.CommandText = sqlCondSizeMap;
            rdr = cmdForDatatable.ExecuteReader();

            CondSize csiz;
            while (rdr.Read())
            {
                csiz = new CondSize(
                    rdr["GISCondSizeCode"].ToString(),
                    rdr["NORRITIXCondSizeCode"].ToString());

                String key = string.Format("{0}", rdr["GISCondSizeCode"].ToString());
                if (!dictCondSizeData.ContainsKey(key))
                {
                    dictCondSizeData.Add(key, csiz);
                }
            }

            rdr.Close();
            string sqlCondInsulMap = "SELECT GISCondInsulationCode, GISCondInsulationDisplay, NORRITIXCondInsulationDisplay FROM ConductorInsulation";

            cmdForDatatable.Dispose();
            cmdForDatatable = null;
            cmdForDatatable = new OleDbCommand();
            cmdForDatatable.Connection = conn1;
            cmdForDatatable.Transaction = transaction1;

            cmdForDatatable.CommandText = sqlCondInsulMap;
            rdr = cmdForDatatable.ExecuteReader();

            CondInsulation cins;
            while (rdr.Read())
            {
                cins = new CondInsulation(
                    rdr["GISCondInsulationCode"].ToString(),
                    rdr["GISCondInsulationDisplay"].ToString(),
                    rdr["NORRITIXCondInsulationDisplay"].ToString());

                String key = string.Format("{0}", rdr["GISCondInsulationCode"].ToString());
                if (!dictCondInsulationData.ContainsKey(key))
                {
                    dictCondInsulationData.Add(key, cins);
                }
            }

            rdr.Close();
            string sqlCondSourceMap = "SELECT GISCondSourceCode, NORRITIXCondSourceCode FROM ConductorSource";

            cmdForDatatable.Dispose();
            cmdForDatatable = null;
            cmdForDatatable = new OleDbCommand();
            cmdForDatatable.Connection = conn1;
            cmdForDatatable.Transaction = transaction1;

            cmdForDatatable.CommandText = sqlCondSourceMap;
            rdr = cmdForDatatable.ExecuteReader();

            CondSource csou;
            while (rdr.Read())
            {
                csou = new CondSource(
                    rdr["GISCondSourceCode"].ToString(),
                    rdr["NORRITIXCondSourceCode"].ToString());

                String key = string.Format("{0}", rdr["GISCondSourceCode"].ToString());
                if (!dictCondSourceData.ContainsKey(key))
                {
                    dictCondSourceData.Add(key, csou);
                }
            }

            
            rdr.Close();
            string sqlCondClassMap = "SELECT GISCondClassCode, GISCondClassDisplay, NORRITIXCondClassDisplay FROM ConductorClass";

            cmdForDatatable.Dispose();
            cmdForDatatable = null;
            cmdForDatatable = new OleDbCommand();
            cmdForDatatable.Connection = conn1;
            cmdForDatatable.Transaction = transaction1;

            cmdForDatatable.CommandText = sqlCondClassMap;
            rdr = cmdForDatatable.ExecuteReader();

            CondClass cclass;
            while (rdr.Read())
            {
                cclass = new CondClass(
                    rdr["GISCondClassCode"].ToString(),
                    rdr["GISCondClassDisplay"].ToString(),
                    rdr["NORRITIXCondClassDisplay"].ToString());

                String key = string.Format("{0}", rdr["GISCondClassCode"].ToString());
                if (!dictCondClassData.ContainsKey(key))
                {
                    dictCondClassData.Add(key, cclass);
                }
            }

            rdr.Close();
            string sqlCondInstMap = "SELECT GISCondInstallationCode, GISCondInstallationDisplay, NORRITIXCondInstallationDisplay FROM ConductorInstallation";

            cmdForDatatable.Dispose();
            cmdForDatatable = null;
            cmdForDatatable = new OleDbCommand();
            cmdForDatatable.Connection = conn1;
            cmdForDatatable.Transaction = transaction1;

            cmdForDatatable.CommandText = sqlCondInstMap;
            rdr = cmdForDatatable.ExecuteReader();

            CondInstallation cins2;
            while (rdr.Read())
            {
                cins2 = new CondInstallation(
                    rdr["GISCondInstallationCode"].ToString(),
                    rdr["GISCondInstallationDisplay"].ToString(),
                    rdr["NORRITIXCondInstallationDisplay"].ToString());

                String key = string.Format("{0}", rdr["GISCondInstallationCode"].ToString());
                if (!dictCondInstallationData.ContainsKey(key))
                {
                    dictCondInstallationData.Add(key, cins2);
                }
            }


            rdr.Close();
            string sqlCondMatMap = "SELECT GISCondMaterialCode, GISCondMaterialDisplay, NORRITIXCondMaterialDisplay FROM ConductorMaterial";

            cmdForDatatable.Dispose();
            cmdForDatatable = null;
            cmdForDatatable = new OleDbCommand();
            cmdForDatatable.Connection = conn1;
            cmdForDatatable.Transaction = transaction1;

            cmdForDatatable.CommandText = sqlCondMatMap;
            rdr = cmdForDatatable.ExecuteReader();

            CondMaterial cmat;
            while (rdr.Read())
            {
                cmat = new CondMaterial(
                    rdr["GISCondMaterialCode"].ToString(),
                    rdr["GISCondMaterialDisplay"].ToString(),
                    rdr["NORRITIXCondMaterialDisplay"].ToString());

                String key = string.Format("{0}", rdr["GISCondMaterialCode"].ToString());
                if (!dictCondMaterialData.ContainsKey(key))
                {
                    dictCondMaterialData.Add(key, cmat);
                }
            }

            rdr.Close();
            string sqlCondFreqMap = "SELECT GISCondFrequencyCode, GISCondFrequencyDisplay, NORRITIXCondFrequencyDisplay FROM ConductorFrequency";

            cmdForDatatable.Dispose();
            cmdForDatatable = null;
            cmdForDatatable = new OleDbCommand();
            cmdForDatatable.Connection = conn1;
            cmdForDatatable.Transaction = transaction1;

            cmdForDatatable.CommandText = sqlCondFreqMap;
            rdr = cmdForDatatable.ExecuteReader();

            CondFrequency cfre;
            while (rdr.Read())
            {
                cfre = new CondFrequency(
                    rdr["GISCondFrequencyCode"].ToString(),
                    rdr["GISCondFrequencyDisplay"].ToString(),
                    rdr["NORRITIXCondFrequencyDisplay"].ToString());

                String key = string.Format("{0}", rdr["GISCondFrequencyCode"].ToString());
                if (!dictCondFrequencyData.ContainsKey(key))
                {
                    dictCondFrequencyData.Add(key, cfre);
                }
            }

            rdr.Close();
            // The transformer ground configuration reads its target text from the
            // ETAPXFMRGroundConfigDisplay column rather than a NORRITIX-named one; duplicate codes
            // again keep the first row.
            string sqlXFMRGrdCfgMap = "SELECT GISXFMRGroundConfigCode, GISXFMRGroundConfigDisplay, ETAPXFMRGroundConfigDisplay FROM TransformerGroundConfiguration";

            cmdForDatatable.Dispose();
            cmdForDatatable = null;
            cmdForDatatable = new OleDbCommand();
            cmdForDatatable.Connection = conn1;
            cmdForDatatable.Transaction = transaction1;

            cmdForDatatable.CommandText = sqlXFMRGrdCfgMap;
            rdr = cmdForDatatable.ExecuteReader();

            XFMRGroundConfig xgrd;
            while (rdr.Read())
            {
                xgrd = new XFMRGroundConfig(
                    rdr["GISXFMRGroundConfigCode"].ToString(),
                    rdr["GISXFMRGroundConfigDisplay"].ToString(),
                    rdr["ETAPXFMRGroundConfigDisplay"].ToString());

                String key = string.Format("{0}", rdr["GISXFMRGroundConfigCode"].ToString());
                if (!dictXFMRGroundConfigData.ContainsKey(key)) 
                {
                    dictXFMRGroundConfigData.Add(key, xgrd);
                }
            }

            rdr.Close();
            // FieldMap rows keep their values untrimmed. The GISFieldMap rows read next are
            // trimmed and carry the subtype column as a fourth value.
            string sqlFieldMap = "SELECT WSorTable3P, Field3P, NORRITIXField FROM FieldMap";

            cmdForDatatable.Dispose();
            cmdForDatatable = null;
            cmdForDatatable = new OleDbCommand();
            cmdForDatatable.Connection = conn1;
            cmdForDatatable.Transaction = transaction1;

            cmdForDatatable.CommandText = sqlFieldMap;
            rdr = cmdForDatatable.ExecuteReader();

            int ctr = 0;
            while (rdr.Read())
            {
                FieldMap fm = new FieldMap(
                    rdr["WSorTable3P"].ToString(),
                    rdr["Field3P"].ToString(),
                    rdr["NORRITIXField"].ToString());

                dictFieldMapData.Add(fm);
                ctr++;
            }

            rdr.Close();
            sqlFieldMap = "SELECT WSorTable3P, Field3P, NORRITIXField, Table3PSubType FROM GISFieldMap";

            cmdForDatatable.Dispose();
            cmdForDatatable = null;
            cmdForDatatable = new OleDbCommand();
            cmdForDatatable.Connection = conn1;
            cmdForDatatable.Transaction = transaction1;

            cmdForDatatable.CommandText = sqlFieldMap;
            rdr = cmdForDatatable.ExecuteReader();

            ctr = 0;
            while (rdr.Read())
            {
                FieldMap fm = new FieldMap(
                    rdr["WSorTable3P"].ToString().Trim(), 
                    rdr["Field3P"].ToString().Trim(), 
                    rdr["NORRITIXField"].ToString().Trim(), 
                    rdr["Table3PSubType"].ToString().Trim());

                dictGISFieldMapData.Add(fm);
                ctr++;
            }
            rdr.Close();
            cmdForDatatable.Dispose();
            // Commit ends the transaction opened for the reads; the connection itself is not
            // closed here.
            transaction1.Commit();
            transaction1.Dispose();
        }


        /// <summary>
        /// Reopens an existing project and refreshes only the field, voltage and phase maps,
        /// passing false for the voltage and phase updates. It then shows the sync dialog, loads
        /// the mapping tables and imports on OK. Unlike StartNewProject, the finally block closes
        /// the project even when a step throws, and the exception still propagates to Main.
        /// </summary>
        public void OpenProject()
        {
            try
            {
                m_GU.ShowProgress();
                InitExistingProject();
                InitDataFile();
                m_ArcGisDistribution = false;
                if (!m_ArcGisDistribution)
                {
                    // The progress text is changed only while the map tables are refreshed.
                    m_GU.ShowProgress("Reading mapped data...");
                    UpdateFieldMap();
                    UpdateVoltageMap(false);
                    UpdatePhaseMap(false);
                }
                m_GU.HideProgress();

                DialogResult result = ShowDataSync();
                // Loaded after the dialog closes, regardless of its result.
                ConvertDSToDictionary();



                if (result == DialogResult.OK)
                {
                    PerformImport();
                }
            }
            finally
            {
                CloseProject();
            }
        }

        /// <summary>
        /// Sets up a new project. Any exception is shown in a message and then raised as
        /// "ProcessAborted", so StartNewProject stops after a failed setup.
        /// </summary>
        protected void InitNewProject()
        {

            try
            {
                // Each step feeds the next. The data file fields and map index come from the input
                // file, and the project file is created from the template. Paths, the connection
                // and the project details are then set up against that file.
                m_GU.ProgressMsg = ("Initializing New Project...");
                m_Details.DataFileName = m_GU.InputFile;
                m_Details.DataFilePath = Path.GetDirectoryName(m_GU.InputFile);
                // GetMapIndex also sets m_MapUnits, which InitPDEFile reads later through
                // SetFilePaths, so the index must be computed first.
                m_Details.MelnetorMapIndex = GetMapIndex();
                // The project file is created from m_TemplateDBName, which holds the template
                // picked in Main's dialog or its previous value.
                m_GU.CreateProjectFile(m_TemplateDBName, "ArcGIS");
                // SetFilePaths and SetConToProjectDB both build from m_ProjectPathAndName, so that
                // field must hold the project database path by this point.
                SetFilePaths();
                
                // The connection is only created here, not opened.
                SetConToProjectDB();


                InitProject();
                AddDataFileInfo();
                UpdateDefaultFlags();
                ReadProjectDetails();
            }
            catch (Exception ex)
            {
                // The message box shows the real cause, because the rethrown exception carries
                // only the ProcessAborted code.
                MessageBox.Show(ex.Message, "NORRITIX Data Exchange");
                throw new ApplicationException("ProcessAborted");
            }
        }

        /// <summary>
        /// Reads every map of the input map document and returns, as a string, the zero-based index
        /// of the first map whose name equals m_GU.GISDataFrame. It falls back to "0" when no map
        /// matches or the document has none. m_MapUnits is set from each map visited, so it ends
        /// with the units of the matched map, or of the last map when none matches. Example: with
        /// maps Layers, Feeders and Poles, a GISDataFrame of Feeders gives "1"; a GISDataFrame of
        /// Roads gives "0", and m_MapUnits holds the units of Poles.
        /// </summary>
        private string GetMapIndex()
        {
            IArray Maps;
            IMap tempMap;
            int TotalMaps, Rtrnvalue;

            AxMapControl mc = this.MC;
            string mxFile = m_GU.InputFile;

            // Load the maps from the MXD file and determine how many there are
            Maps = mc.ReadMxMaps(mxFile);
            TotalMaps = Maps.Count;

            // Search each map until the map name matches up with the one specified on the command line.
            Rtrnvalue = -1;
            for (int MapIndex = 0; MapIndex < TotalMaps; MapIndex++)
            {
                tempMap = (IMap)Maps.get_Element(MapIndex);
                m_MapUnits = Convert.ToInt32(tempMap.MapUnits);
                if (tempMap.Name == m_GU.GISDataFrame)
                {
                    Rtrnvalue = MapIndex;
                    break;
                }
            }

            // No match keeps -1, which becomes 0 so the first map is used.
            if (Rtrnvalue < 0)
            {
                Rtrnvalue = 0;
            }
            return Rtrnvalue.ToString();
        }
        /// <summary>
        /// Creates the XML log tied to the project file before InitPDEFile, which builds the log
        /// file name from it. SetXMLFromPS also runs first, because InitPDEFile consults
        /// m_XmlFromPS to choose the layout mode.
        /// </summary>
        private void SetFilePaths()
        {
            m_GU.ThirdPartyName = "ArcGIS";
            m_XmlLog = new TELTERIX.ETXmlLog();
            m_XmlLog.ProjectFile = m_ProjectPathAndName;
            SetXMLFromPS();
            InitPDEFile();
        }


        /// <summary>
        /// Appends one Layer element with single-quoted attributes to m_distributionLayers. For
        /// example, ("2", "15", "1", "0", "500") produces &lt;Layer Level='2' ID ='15' Display='1'
        /// Activate='0' MinimumZoom='500' /&gt;.
        /// </summary>
        private void AddDistributionLayer(string level, string id, string display, string activate, string MinimumZoom)
        {
            m_distributionLayers.Append(string.Format("<Layer Level='{0}' ID ='{1}' Display='{2}' Activate='{3}' MinimumZoom='{4}' />", level, id, display, activate, MinimumZoom));
        }
        /// <summary>
        /// Appends one Font element; InitPDEFile numbers the fonts from 1 and gives each one size
        /// 12.
        /// </summary>
        private void AddDistributionFontInfo(string fontID, string fontName, string fontSize)
        {
            m_distributionFonts.Append(string.Format("<Font FontID='{0}' FontName='{1}' FontSize='{2}' />", fontID, fontName, fontSize));
        }

        /// <summary>
        /// Prepares the outputs of the exchange. It chooses the layout mode and sets the log, data
        /// and filter file names. It also resets the command builders, coordinate bounds and
        /// rewrite tables, writes the head of the distribution XML file, and deletes leftover
        /// junction, edge, connection and structure text files. m_ProjectPathAndName, m_XmlLog and
        /// m_MapUnits must be set beforehand.
        /// </summary>
        private void InitPDEFile()
        {
            m_GU.IsDataEx = true;

            // The assignment also stores the result in m_AddToCompSection. Flat and Layout become
            // 1 when no element is tagged for ArcGIS and 0 when at least one is.
            if (!( m_AddToCompSection = AddNewElementsToCompSection()))
            {
                m_GU.Flat = 1;
                m_GU.Layout = 1;
            }
            else
            {
                m_GU.Flat = 0;
                m_GU.Layout = 0;
            }
            m_GU.XmlLogName = string.Format("{0}\\{1}", m_XmlLog.LogPath, m_XmlLog.LogName);
            // The data file sits beside the project file, with _PDC.XML added to its base name;
            // for a project at Proj\Grid.mdb it is Proj\Grid_PDC.XML.
            m_GU.DataName = string.Format("{0}\\{1}_PDC.XML", Path.GetDirectoryName(m_ProjectPathAndName), Path.GetFileNameWithoutExtension(m_ProjectPathAndName));
            // The filter file is taken from the NORRITIX project directory rather than from beside
            // the project file.
            m_GU.FilterName = string.Format("{0}\\Filter.XML", m_GU.NORRITIXProjectDir);
            m_ComponentCmds = new StringBuilder();
            m_swPDE = m_GU.DataSW;
            m_LayoutCmds = new StringBuilder();
            // The change commands start with an opening CHANGES tag, so a matching closing tag is
            // needed before this text forms valid XML.
            m_ChangeCmds = new StringBuilder("<CHANGES>");
            // Ceilings start at -1e10 and floors at +1e10, so any coordinate inside that range
            // lies above the starting ceiling and below the starting floor.
            m_CeilingX = -10000000000.0;
            m_CeilingY = -10000000000.0;
            m_FloorX = 10000000000.0;
            m_FloorY = 10000000000.0;

            m_htRewriteEdge = new Hashtable();
            m_htRewriteDistConn = new Hashtable();

            // For ArcGIS Distribution

            m_distDataName = string.Format("{0}\\{1}_DISTRIBUTION.XML", Path.GetDirectoryName(m_ProjectPathAndName), Path.GetFileNameWithoutExtension(m_ProjectPathAndName));
            // Opened with append set to false, so an earlier distribution file of the same name is
            // overwritten; for Proj\Grid.mdb the name is Proj\Grid_DISTRIBUTION.XML. The writer is
            // left open in m_swDistPDE.
            m_swDistPDE = new StreamWriter(m_distDataName, false);

            m_swDistPDE.WriteLine(string.Format("<?xml version={0}?>", m_GU.InDoubleQuotes("1.0")));

            // The root PDE element is opened with distribution set to 1 and is not closed in this
            // method.
            StringBuilder sbDist = new StringBuilder("<PDE");
            sbDist.AppendFormat(" distribution={0}>", m_GU.InDoubleQuotes("1"));
            m_swDistPDE.WriteLine(sbDist.ToString());

            // The DISTRIBUTION start tag is left open here and completed by the attribute line
            // written next, which ends with the closing bracket.
            m_swDistPDE.WriteLine("<DISTRIBUTION ");
            StringBuilder sbPro = new StringBuilder();
            //// changed mapunits to 9 (NORRITIX unit) as arcGIS is not honouring the calculation
            if ((Int32)esriUnits.esriDecimalDegrees == m_MapUnits)
            {
                // Any units value other than decimal degrees is written as its own number, so a
                // value of 3 is written as 3.
                sbPro.AppendFormat("ProjectName='{0}' Latitude='0' Longitude='0' Projection='0' Scale='0' MapUnit={1}>", m_GU.ProjectName, m_GU.InDoubleQuotes("9"));
            }
            else
            {
                sbPro.AppendFormat("ProjectName='{0}' Latitude='0' Longitude='0' Projection='0' Scale='0' MapUnit={1}>", m_GU.ProjectName, m_GU.InDoubleQuotes(m_MapUnits.ToString()));
            }
           
            m_swDistPDE.WriteLine(sbPro);

            m_distributionFonts = new StringBuilder();
            m_distributionLayers = new StringBuilder();

            // missingVoltages starts empty for each run of this setup.
            missingVoltages = new Dictionary<string, HashSet<string>>();

            m_swDistPDE.WriteLine("<Fonts>");
            // Writes one Font element per entry of m_FontNames, numbered from 1; two names give
            // FontID '1' and '2', both with FontSize '12'. An empty array leaves the Fonts element
            // without Font children.
            for (int i = 0; i < m_FontNames.Length; i++)
            {
                AddDistributionFontInfo((i + 1).ToString(), m_FontNames[i], "12");
            }
            m_swDistPDE.WriteLine(m_distributionFonts);
            m_swDistPDE.WriteLine("</Fonts>");

            // File.Delete does nothing when the file is missing, so these calls only clear results
            // left by an earlier run.
            File.Delete(string.Format("{0}\\JUNCTIONS.TXT", Path.GetDirectoryName(m_ProjectPathAndName)));
            File.Delete(string.Format("{0}\\EDGES.TXT", Path.GetDirectoryName(m_ProjectPathAndName)));

            m_junctionsFileName = string.Format("{0}\\JUNCTIONS.TXT", Path.GetDirectoryName(m_ProjectPathAndName));
            m_edgesFileName = string.Format("{0}\\EDGES.TXT", Path.GetDirectoryName(m_ProjectPathAndName));
            m_distConnectionsFileName = string.Format("{0}\\DISTR_CONNECTIONS.TXT", Path.GetDirectoryName(m_ProjectPathAndName));
            m_distStructuresFileName = string.Format("{0}\\STRUCTURES.TXT", Path.GetDirectoryName(m_ProjectPathAndName));

            // All four text files are deleted, so none of them carries content from an earlier
            // run.
            File.Delete(m_distStructuresFileName);
            File.Delete(m_edgesFileName);
            File.Delete(m_junctionsFileName);
            File.Delete(m_distConnectionsFileName);

            if (m_swDistPDE != null)
            {
                // Flushing pushes the header, the attribute line and the font block to disk before
                // anything else is written.
                m_swDistPDE.Flush();
            }

            m_EdgesCmds = new StringBuilder();
            m_JunctionsCmds = new StringBuilder();
            m_DistConnectionsCmds = new StringBuilder();

            m_StructuresCmds = new StringBuilder();

            // AddCNetForNewDevs runs only when m_XmlFromPS contains elements tagged for ArcGIS.
            if (m_AddToCompSection)
            {
                AddCNetForNewDevs();
            }

        }
        /// <summary>
        /// Decides whether new elements go into the component section. It searches m_XmlFromPS for
        /// any element, at any depth, whose UserField7 attribute equals ArcGIS. The result is both
        /// stored in m_AddToCompSection and returned, and a null document yields false.
        /// </summary>
        private bool AddNewElementsToCompSection()
        {
            if (m_XmlFromPS == null)
            {
                m_AddToCompSection = false;
                return m_AddToCompSection;
            }

            XmlNodeList nlPTany;

            string sqlString = "//*[@UserField7 = 'ArcGIS']";

            nlPTany = m_XmlFromPS.SelectNodes(sqlString);
            if (nlPTany.Count == 0)
            {
                m_AddToCompSection = false;
            }
            else
            {
                m_AddToCompSection = true;
            }

            return m_AddToCompSection;
        }
        /// <summary>
        /// Builds the Jet 4.0 connection to the project database file but does not open it. m_conPD
        /// must be opened before querying, since ConvertDSToDictionary and TableExist need an open
        /// connection.
        /// </summary>
        private void SetConToProjectDB()
        {
            string strCon = "Provider= microsoft.Jet.OLEDB.4.0;Data Source=" + m_ProjectPathAndName;

            m_conPD = new OleDbConnection();
            m_conPD.ConnectionString = strCon;
        }

        /// <summary>
        /// Ensures the named table exists in the project database by copying it from the template
        /// database. Returns true if the table was already in the project or was copied, and false
        /// when the template lacks it or any step throws. For example, a table present only in the
        /// template is created in the project with all its rows by SELECT INTO, while a table in
        /// neither database returns false.
        /// </summary>
        private bool CopyTableFromTemplate(string TableName)
        {
            try
            {
                string strConTemp = "Provider= microsoft.Jet.OLEDB.4.0;Data Source=" + m_TemplateDBName;
                // Checked first, so an existing project table is never replaced. This call needs
                // m_conPD open; on a closed connection GetSchema throws and the outer catch
                // returns false.
                if (TableExist(m_conPD, TableName))
                {
                    return true;
                }

                OleDbConnection connTemp = new OleDbConnection();
                connTemp.ConnectionString = strConTemp;
                connTemp.Open();
                OleDbCommand dbCmd = new OleDbCommand();
                dbCmd.Connection = connTemp;

                string sqlCopyTable;
                if (TableExist(connTemp, TableName))
                {
                    // Runs on the template connection; the [path].[table] target is Jet syntax for
                    // writing into another database file, here the project file. With project
                    // Proj\Grid.mdb and table LineConfiguration the text is SELECT * INTO
                    // [Proj\Grid.mdb].[LineConfiguration] FROM LineConfiguration.
                    sqlCopyTable = string.Format("SELECT * INTO [{0}].[{1}] FROM {1}", m_ProjectPathAndName, TableName);
                    dbCmd.Connection = connTemp;
                    dbCmd.CommandType = CommandType.Text;
                    dbCmd.CommandText = sqlCopyTable;
                    try { dbCmd.ExecuteNonQuery(); }
                    catch (Exception) { return false; }
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Asks the connection's schema for tables named TableName, with catalog and schema left
        /// unrestricted; any matching row means the table exists. GetSchema requires the connection
        /// to be open.
        /// </summary>
        private bool TableExist(OleDbConnection conPD, string TableName)
        {
            string[] restrictions = { null, null, TableName };
            DataTable dt = conPD.GetSchema("Tables", restrictions);
            if (dt.Rows.Count > 0)
            { return true; }
            else
            { return false; }
        }
    }
}
