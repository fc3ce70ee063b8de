/*
 * Builds and holds a mapping from protective-device records read from an XML file (PTWLVCB) to
 * Norritix low-voltage breaker records (ETapLVCB), inside a WinForms control whose combo boxes and
 * Syncfusion grids are used to edit them. The constructor creates the lists, trip-library
 * accessors and the mapping dictionary, and SetLVCBCtrl must be called afterwards to supply the
 * XML paths, DataEx and progress helper. SetLVCBCtrl reads the function names and every device,
 * then either loads a saved mapping file or auto-maps each device through
 * SkmToNorritixLVCBMapping. Auto-mapping copies each device's properties into a PTWLVCB and
 * ETapLVCB pair and dispatches on trip-device type to a setter. The setters match manufacturer and
 * model through DataExHelper dictionaries and the Is*ModelContainsKey helpers, recording in
 * DeviceMapped how far the match got.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.IO;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using DraleLix;
using TELTERIX;


using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms;

using Syncfusion.Windows.Forms.Grid.Grouping;
using Syncfusion.Windows.Forms.Tools;
using System.Collections.Specialized;


namespace VelneNia
{
    public partial class LVCBUserControl : UserControl
    {
        #region Variables
        /// <summary>
        /// Variables
        /// </summary>        
        public DataEx dataEx;
        DataSet dataset;
        /// <summary>
        /// Returns the same dictionary instance the control fills, so entries callers add or change
        /// are seen here too.
        /// </summary>
        public Dictionary<PTWLVCB, ETapLVCB> LVCBMapping_Dict
        {
            get
            {
                return m_Mapping_Dict;
            }
        }    
        /// <summary>
        /// Created with PTWLVCBEqualityComparer, so that comparer decides when two device keys
        /// count as duplicates. It is never cleared in the code here, and entries from every
        /// SetLVCBCtrl call accumulate.
        /// </summary>
        Dictionary<PTWLVCB, ETapLVCB> m_Mapping_Dict;
        /// <summary>
        /// Every device across all functions, built by ReadAllLVCBS and fed to auto-mapping.
        /// </summary>
        List<ISkmProtDevice> AllSkmLVCBS;
        List<ISkmProtDevice> SkmLvcbsForFunc;
        /// <summary>
        /// Path of the source device XML. It is set by SetLVCBCtrl before ReadAllLVCBS reads from
        /// it, so ReadAllLVCBS depends on that order.
        /// </summary>
        string xmlpath;
        /// <summary>
        /// Exposes m_ptwlvcb, which the constructor sets to a new empty instance.
        /// </summary>
        public PTWLVCB PtwLVCB
        {
            get
            {
                return m_ptwlvcb;
            }
        }
        /// <summary>
        /// Exposes m_etaplvcb, which the constructor sets to a new empty instance.
        /// </summary>
        public ETapLVCB NorritixLVCB
        {
            get
            {
                return m_etaplvcb;
            }
        }
        PTWLVCB selectedPTWLVCB;
        NorriTixLibRelay.NorritixLVCBTrip liblvcb;
        /// <summary>
        /// The four trip-library accessors are created once in the constructor and kept for the
        /// control's lifetime.
        /// </summary>
        public CManagedLibAccTripSS TripSS;
        public CManagedLibAccTripMCP TripMCP;
        public CManagedLibAccTripTM TripTM;
        public CManagedLibAccTripEM TripEM;
        PTWLVCB m_ptwlvcb;
        ETapLVCB m_etaplvcb;
        bool m_Asc = true;
        /// <summary>
        /// Read during auto-mapping to pick the ANSI or IEC standard name, so it must be set before
        /// SetLVCBCtrl for that choice to take effect.
        /// </summary>
        public bool IsAnsiProject
        {
            get;
            set;
        }
        /// <summary>
        /// Progress helper supplied by SetLVCBCtrl. Auto-mapping and XML loading call ShowProgress
        /// on it, so both need SetLVCBCtrl to have stored it first.
        /// </summary>
        NortaNo m_GU;
        /// <summary>
        /// Path of a previously saved mapping. When the file exists it is read instead of
        /// auto-mapping.
        /// </summary>
        string xmlMapped;
        #endregion

        #region Controls
        /// <summary>
        /// Controls
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.DataGridView dgvLVCBPTW;
        public System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.DataGridView dgvLVCBSettings;
        public System.Windows.Forms.Label label1;
        public System.Windows.Forms.ComboBox cmbFunctionType;
        private System.Data.DataSet dataSet1;
        private System.Windows.Forms.ComboBox cmbStandard;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.ComboBox cmbAcDc;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbType;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbMfr;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmbModel;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cmbKVLVCB;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cmbSizeLVCB;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private Syncfusion.Windows.Forms.Grid.GridControl gridControlLVCB;
        private Syncfusion.Windows.Forms.Grid.GridControl gridControlTripDev;
        private System.Windows.Forms.GroupBox gbNorritixData;
        private System.Windows.Forms.GroupBox gbSstPh;
        private System.Windows.Forms.GroupBox gbSSTPHINSTN;
        private System.Windows.Forms.CheckBox chkINSTN;
        private System.Windows.Forms.GroupBox gbSSTPHST;
        private System.Windows.Forms.CheckBox chkShortTime;
        private System.Windows.Forms.GroupBox gbSSTPHLT;
        private System.Windows.Forms.CheckBox chkLongTime;
        private System.Windows.Forms.ComboBox cmbSstPhInstnPK;
        private System.Windows.Forms.Label lbSstPhINSTNPK;
        private System.Windows.Forms.ComboBox cmbSstPhStL2t;
        private System.Windows.Forms.Label lblSstPhSTL2t;
        private System.Windows.Forms.ComboBox cmbSstPhStBand;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.ComboBox cmbSstPhStPk;
        private System.Windows.Forms.Label lblSTPK;
        private System.Windows.Forms.ComboBox cmbSstPhLtBand;
        private System.Windows.Forms.Label lblLTBand;
        private System.Windows.Forms.ComboBox cmbSstLTPK;
        private System.Windows.Forms.Label lblLTPK;
        private System.Windows.Forms.NumericUpDown updownSstLTPK;
        private System.Windows.Forms.NumericUpDown updownLTBand;
        private System.Windows.Forms.NumericUpDown updownSstPhStBand;
        private System.Windows.Forms.NumericUpDown updownSstPhSTPK;
        private System.Windows.Forms.GroupBox gbSSTGrn;
        private System.Windows.Forms.GroupBox gbSstGrdTime;
        private System.Windows.Forms.NumericUpDown updownSstGrdBand;
        private System.Windows.Forms.NumericUpDown updownSstGrdPk;
        private System.Windows.Forms.ComboBox cmbSstGrdBand;
        private System.Windows.Forms.Label lbSstGrdBand;
        private System.Windows.Forms.ComboBox cmbSstGrdPk;
        private System.Windows.Forms.Label lbSstGrdPk;
        private System.Windows.Forms.CheckBox chkSstGrd;
        private System.Windows.Forms.NumericUpDown updownSstPhInstPk;
        private System.Windows.Forms.GroupBox gptripSettingMCP;
        private System.Windows.Forms.GroupBox gbMcpMagnetic;
        private System.Windows.Forms.Label lblMcpMagTriprange;
        private System.Windows.Forms.ComboBox cmbMcpMagneticTrip;
        private System.Windows.Forms.Label lbMcpMagneticTrip;
        private System.Windows.Forms.TextBox txtMcpMagneticTrip;
        private System.Windows.Forms.TextBox txtMcpMagneticTripRange;
        private System.Windows.Forms.GroupBox gbTripSettingTM;
        private System.Windows.Forms.GroupBox gbTmMagnetic;
        private System.Windows.Forms.TextBox txtTmMagneticTripRange;
        private System.Windows.Forms.TextBox txtTmMagneticTrip;
        private System.Windows.Forms.Label lblTmMagneticTripRange;
        private System.Windows.Forms.ComboBox cmbTmMagneticTrip;
        private System.Windows.Forms.Label lblTmMagTrip;
        private System.Windows.Forms.GroupBox gbTMThermal;
        private System.Windows.Forms.ComboBox cmbTmThermalTrip;
        private System.Windows.Forms.Label lblTmThermalTrip;
        private System.Windows.Forms.GroupBox gbTripSettingEM;
        private System.Windows.Forms.GroupBox gbEmInsts;
        private System.Windows.Forms.NumericUpDown updownEmINSTNPk;
        private System.Windows.Forms.ComboBox cmbEmINSTNPk;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.CheckBox chkEmInsts;
        private System.Windows.Forms.GroupBox gbEmSt;
        private System.Windows.Forms.NumericUpDown updownEmStBand;
        private System.Windows.Forms.NumericUpDown updownEmStPk;
        private System.Windows.Forms.ComboBox cmbEmStL2t;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.ComboBox cmbEmStBand;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.ComboBox cmbEmStPk;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.CheckBox chkEmSt;
        private System.Windows.Forms.GroupBox gbEmLt;
        private System.Windows.Forms.NumericUpDown updownEmLtPk;
        private System.Windows.Forms.ComboBox cmbEmLtBand;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.ComboBox cmbEmLtPk;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.CheckBox chkEmLt;
        private System.Windows.Forms.CheckBox chkTMThermal;
        private System.Windows.Forms.CheckBox chkTmMagnetic;
        private System.Windows.Forms.CheckBox chkMcpMagnetic;
        private System.Windows.Forms.ComboBox cmbSstGrbL2t;
        private System.Windows.Forms.Label lblSstGrbL2t;
        private System.Windows.Forms.ToolTip toolTip1;
        #endregion

        #region LVCBUserControl()
        /// <summary>
        /// LVCBUserControl()
        /// </summary>
        public LVCBUserControl()
        {
            // Must run first, because every following line sets data sources or locations on
            // controls this call creates.
            InitializeComponent();
            SkmLvcbsForFunc = new List<ISkmProtDevice>();
            AllSkmLVCBS = new List<ISkmProtDevice>();
            dataset = new DataSet();
            liblvcb = new NorriTixLibRelay.NorritixLVCBTrip();
            TripSS = new CManagedLibAccTripSS();
            TripMCP = new CManagedLibAccTripMCP();
            TripTM = new CManagedLibAccTripTM();
            TripEM = new CManagedLibAccTripEM();
            // Key equality comes from this comparer, not from PTWLVCB's default equality.
            m_Mapping_Dict = new Dictionary<PTWLVCB, ETapLVCB>(new PTWLVCBEqualityComparer());
            SetEventHandlers();
            SetDataGrid();
            SetGridTripDevice();
            // ToList on a dictionary yields key/value pairs. DisplayMember "Value" shows the value
            // text while the selected item stays the whole pair. Index 0 selects the first entry,
            // and this throws if the dictionary is empty.
            cmbStandard.DataSource = DataExHelper.Standard_Dict.ToList();
            cmbStandard.DisplayMember = "Value";
            cmbStandard.SelectedIndex = 0;
            cmbType.DataSource = DataExHelper.LVCB_Type_DICT.ToList();
            cmbType.DisplayMember = "Value";
            cmbType.SelectedIndex = 0;
            cmbAcDc.DataSource = DataExHelper.ACDC_Dict.ToList();
            cmbAcDc.DisplayMember = "Value";
            cmbAcDc.SelectedIndex = 0;

            // Each combo gets its own list copy. Two combos bound to one list in the same binding
            // context would share a single current position, so separate copies keep their
            // selections independent.
            cmbSstPhStL2t.DataSource = DataExHelper.I2tTypes_Dict.ToList();
            cmbSstPhStL2t.DisplayMember = "Value";
            cmbSstGrbL2t.DataSource = DataExHelper.I2tTypes_Dict.ToList();
            cmbSstGrbL2t.DisplayMember = "Value";

            // The five trip-setting group boxes are all placed at the same point, so they occupy
            // one area of the control on top of each other.
            gbTripSettingEM.Location = new System.Drawing.Point(4, 139);
            gbTripSettingTM.Location = new System.Drawing.Point(4, 139);
            gbSstPh.Location = new System.Drawing.Point(4, 139);
            gbSSTGrn.Location = new System.Drawing.Point(4, 139);
            gptripSettingMCP.Location = new System.Drawing.Point(4, 139);
            m_ptwlvcb = new PTWLVCB();
            m_etaplvcb = new ETapLVCB();
        }
        #endregion

        #region SetLVCBCtrl(string xml_path, DataEx dataex, TELTERIX.NortaNo genUtils, string xml_mapped, string skmProjName)
        /// <summary>
        /// SetLVCBCtrl(string xml_path, DataEx dataex, TELTERIX.NortaNo genUtils, string xml_mapped, string skmProjName)
        /// </summary>
        /// <param name="xml_path">xml_path</param>
        /// <param name="dataex">dataex</param>
        /// <param name="genUtils">genUtils</param>
        /// <param name="xml_mapped">xml_mapped</param>
        /// <param name="skmProjName">skmProjName</param>
        internal void SetLVCBCtrl(string xml_path, DataEx dataex, TELTERIX.NortaNo genUtils, string xml_mapped, string skmProjName)
        {
            // The paths and helpers are stored before anything below reads them.
            xmlpath = xml_path;
            dataEx = dataex;
            this.m_GU = genUtils;
            this.xmlMapped = xml_mapped;
            // The function names serve both as the list of functions whose devices are read and as
            // the function combo's items.
            List<string> LVCBfunction = LVCBProtXmlReader.ReadFunctionProtLVCB(xmlpath);
            AllSkmLVCBS = ReadAllLVCBS(LVCBfunction);
            cmbFunctionType.DataSource = LVCBfunction;
            if (!File.Exists(xmlMapped))
            {
                // With no saved mapping file, every device is auto-mapped.
                SkmToNorritixLVCBMapping(AllSkmLVCBS);
            }
            else
            {
                m_GU.ShowProgress("Reading From XML File");
                // The saved mapping is read for the given project name.
                MappedLVCBDevReader lvcbDevReader = new MappedLVCBDevReader(xmlMapped, skmProjName);
                // A failed read falls back to auto-mapping. On success, saved entries are copied
                // in, and keys already present under the comparer are skipped, so existing entries
                // win.
                if (lvcbDevReader.ReadXmlToDict())
                {
                    foreach (KeyValuePair<PTWLVCB, ETapLVCB> kvp in lvcbDevReader.LVCBDict)
                    {
                        if (!m_Mapping_Dict.ContainsKey(kvp.Key))
                        {
                            m_Mapping_Dict.Add (kvp.Key, kvp.Value);
                        }
                    }
                }
                else
                {
                    SkmToNorritixLVCBMapping(AllSkmLVCBS);
                }
            }
            // Clearing the data source and assigning the list again rebinds the function combo
            // once mapping has finished.
            cmbFunctionType.DataSource = null;
            cmbFunctionType.DataSource = LVCBfunction;
            cmbFunctionType.DisplayMember = "Value";
        }
        #endregion

        #region ReadAllLVCBS(List<string> lvcbfunction)
        /// <summary>
        /// ReadAllLVCBS(List<string> lvcbfunction)
        /// </summary>
        /// <param name="lvcbfunction">lvcbfunction</param>
        /// <returns></returns>
        private List<ISkmProtDevice> ReadAllLVCBS(List<string> lvcbfunction)
        {
            List<ISkmProtDevice> lisave = new List<ISkmProtDevice>();
            // The devices of each function are appended in the order the names appear. An empty
            // function list gives an empty result.
            foreach (string function in lvcbfunction)
            {
                LVCBProtXmlReader.ReadProtLVCB(function, xmlpath);
                lisave.AddRange (LVCBProtXmlReader.ReadProtLVCB(function, xmlpath));
            }
            return lisave;
        }
        #endregion

        #region IsSSTModelContainsKey(string model, string modeldesc, out string norritixModel)
        /// <summary>
        /// IsSSTModelContainsKey(string model, string modeldesc, out string norritixModel)
        /// </summary>
        /// <param name="model">model</param>
        /// <param name="modeldesc">modeldesc</param>
        /// <param name="norritixModel">norritixModel</param>
        /// <returns></returns>
        private bool IsSSTModelContainsKey(string model, string modeldesc, out string norritixModel)
        {
            // found reports whether any of the three lookups hit, and norritixModel carries the
            // mapped name. Example: modeldesc "A*Desc" with only "A" present in the dictionary
            // maps through the prefix. If model itself is also present, the model's mapping
            // replaces the prefix result.
            bool found = false;
            norritixModel = string.Empty;
            // The model-description key has the form "model*description", built in
            // SkmToNorritixLVCBMapping. Split always returns at least one element, so descIds[0] is
            // the part before the first '*', or the whole string when there is no '*'.
            string[] descIds = modeldesc.Split('*');
            if (descIds.Count() > 0)
            {
                norritixModel = descIds[0];
                // The prefix lookup runs first, so later full-key hits replace its result rather
                // than the reverse.
                if (DataExHelper.SKMToETAPSSTModelExcel_Dict.ContainsKey(norritixModel))
                {
                    norritixModel = DataExHelper.SKMToETAPSSTModelExcel_Dict[norritixModel];
                    found = true;
                }
            }
            // A match on the full model, or failing that on the full model-description, overrides
            // a match on the model prefix. With no match at all, norritixModel is left holding the
            // raw prefix while found stays false.
            if (DataExHelper.SKMToETAPSSTModelExcel_Dict.ContainsKey(model))
            {
                norritixModel = DataExHelper.SKMToETAPSSTModelExcel_Dict[model];
                found = true;
            }
            else if (DataExHelper.SKMToETAPSSTModelExcel_Dict.ContainsKey(modeldesc))
            {
                norritixModel = DataExHelper.SKMToETAPSSTModelExcel_Dict[modeldesc];
                found = true;
            }
            return found;
        }
        #endregion

        #region IsTMModelContainsKey(string model, string modeldesc, out string norritixModel)
        /// <summary>
        /// IsTMModelContainsKey(string model, string modeldesc, out string norritixModel)
        /// </summary>
        /// <param name="model">model</param>
        /// <param name="modeldesc">modeldesc</param>
        /// <param name="norritixModel">norritixModel</param>
        /// <returns></returns>
        private bool IsTMModelContainsKey(string model, string modeldesc, out string norritixModel)
        {
            // Uses the same three-step lookup as IsSSTModelContainsKey, but against the TM model
            // dictionary. Precedence is: model prefix, then full model, then full
            // model-description, and a later hit replaces an earlier one.
            bool found = false;
            norritixModel = string.Empty;
            // Split always returns at least one element, so the prefix step runs whenever
            // modeldesc is non-null.
            string[] descIds = modeldesc.Split('*');
            if (descIds.Count() > 0)
            {
                norritixModel = descIds[0];
                if (DataExHelper.SKMToETAPTMModelExcel_Dict.ContainsKey(norritixModel))
                {
                    norritixModel = DataExHelper.SKMToETAPTMModelExcel_Dict[norritixModel];
                    found = true;
                }
            }
            // The full model-description key is consulted only when the full model key misses.
            if (DataExHelper.SKMToETAPTMModelExcel_Dict.ContainsKey(model))
            {
                norritixModel = DataExHelper.SKMToETAPTMModelExcel_Dict[model];
                found = true;
            }
            else if (DataExHelper.SKMToETAPTMModelExcel_Dict.ContainsKey(modeldesc))
            {
                norritixModel = DataExHelper.SKMToETAPTMModelExcel_Dict[modeldesc];
                found = true;
            }
            return found;
        }
        #endregion

        #region IsMCPModelContainsKey(string model, string modeldesc, out string norritixModel)
        /// <summary>
        /// IsMCPModelContainsKey(string model, string modeldesc, out string norritixModel)
        /// </summary>
        /// <param name="model">model</param>
        /// <param name="modeldesc">modeldesc</param>
        /// <param name="norritixModel">norritixModel</param>
        /// <returns></returns>
        private bool IsMCPModelContainsKey(string model, string modeldesc, out string norritixModel)
        {
            // Uses the same three-step lookup as IsSSTModelContainsKey, against the MCP model
            // dictionary. With no hit, norritixModel is left holding the raw text before the first
            // '*' and found is false.
            bool found = false;
            norritixModel = string.Empty;
            string[] descIds = modeldesc.Split('*');
            if (descIds.Count() > 0)
            {
                norritixModel = descIds[0];
                if (DataExHelper.SKMToETAPMCPModelExcel_Dict.ContainsKey(norritixModel))
                {
                    norritixModel = DataExHelper.SKMToETAPMCPModelExcel_Dict[norritixModel];
                    found = true;
                }
            }
            // A full-model hit replaces any prefix hit. Failing that, a full model-description hit
            // does.
            if (DataExHelper.SKMToETAPMCPModelExcel_Dict.ContainsKey(model))
            {
                norritixModel = DataExHelper.SKMToETAPMCPModelExcel_Dict[model];
                found = true;
            }
            else if (DataExHelper.SKMToETAPMCPModelExcel_Dict.ContainsKey(modeldesc))
            {
                norritixModel = DataExHelper.SKMToETAPMCPModelExcel_Dict[modeldesc];
                found = true;
            }
            return found;
        }
        #endregion

        #region IsEMModelContainsKey(string model, string modeldesc, out string norritixModel)
        /// <summary>
        /// IsEMModelContainsKey(string model, string modeldesc, out string norritixModel)
        /// </summary>
        /// <param name="model">model</param>
        /// <param name="modeldesc">modeldesc</param>
        /// <param name="norritixModel">norritixModel</param>
        /// <returns></returns>
        private bool IsEMModelContainsKey(string model, string modeldesc, out string norritixModel)
        {
            // Uses the same three-step lookup as IsSSTModelContainsKey, against the EM model
            // dictionary. SetElectroMechanicalValueInDict calls it with a key built from PtwModel
            // and PtwDevDesc.
            bool found = false;
            norritixModel = string.Empty;
            string[] descIds = modeldesc.Split('*');
            if (descIds.Count() > 0)
            {
                norritixModel = descIds[0];
                if (DataExHelper.SKMToETAPEMModelExcel_Dict.ContainsKey(norritixModel))
                {
                    norritixModel = DataExHelper.SKMToETAPEMModelExcel_Dict[norritixModel];
                    found = true;
                }
            }
            // A full-model hit overrides the prefix result. The model-description key is tried
            // only if the full model misses.
            if (DataExHelper.SKMToETAPEMModelExcel_Dict.ContainsKey(model))
            {
                norritixModel = DataExHelper.SKMToETAPEMModelExcel_Dict[model];
                found = true;
            }
            else if (DataExHelper.SKMToETAPEMModelExcel_Dict.ContainsKey(modeldesc))
            {
                norritixModel = DataExHelper.SKMToETAPEMModelExcel_Dict[modeldesc];
                found = true;
            }
            return found;
        }
        #endregion

        #region SkmToNorritixLVCBMapping(List<ISkmProtDevice> allLVCBS)
        /// <summary>
        /// SkmToNorritixLVCBMapping(List<ISkmProtDevice> allLVCBS)
        /// </summary>
        /// <param name="allLVCBS">allLVCBS</param>
        private void SkmToNorritixLVCBMapping(List<ISkmProtDevice> allLVCBS)
        {
            // Counts devices seen so far per function name, giving each device an occurrence
            // number. Example: three devices of function "F" and then one of "G" get OccurIDs "0",
            // "1", "2" and "0".
            Dictionary<string, int> devOccuredNumDict = new Dictionary<string, int>();
            
            foreach (var item in allLVCBS)
            {
                // m_GU must already be set here, which SetLVCBCtrl guarantees because it stores it
                // before calling this method.
                m_GU.ShowProgress("Auto Mapping :" + item.DeviceID);
                // Each value is read from the device's property collection under the XML element
                // name that GetXmlElemName gives for the column.
                string ptwMfr = item.ProtFunction.property[GetXmlElemName(LVCBCol.MFR)];
                string ptwModel = item.ProtFunction.property[GetXmlElemName(LVCBCol.MODEL)];
                // PtwModel stores the GetPtwModelOnly form, while PtwModelDesc below combines the
                // unreduced model text with the description.
                string ptwModelOnly = GetPtwModelOnly(item.ProtFunction.property[GetXmlElemName(LVCBCol.MODEL)]);
                string ptwDesc = item.ProtFunction.property[GetXmlElemName(LVCBCol.DESC)];
                // The converted voltage is used both as the PTW device voltage and as the Norritix
                // KV.
                string ptwMaxVolt = DataExHelper.MaxKVConverted(item.ProtFunction.property[GetXmlElemName(LVCBCol.FRAMEVOLT)]);
                string ptwframeRating = item.ProtFunction.property[GetXmlElemName(LVCBCol.FRAMERATING)];
                string ptwCurrentCarry = item.ProtFunction.property[GetXmlElemName(LVCBCol.CURCARRY)];
                // Both values come from the same frame-rating property. The raw text goes to
                // PtwFrameRating and the float-converted text becomes the Norritix size.
                string size = DataExHelper.ConvertInFloat(item.ProtFunction.property[GetXmlElemName(LVCBCol.FRAMERATING)]);
                string ptwtcc = item.ProtFunction.property[GetXmlElemName(LVCBCol.TCCNO)];
                string ptwcatlog = item.ProtFunction.property[GetXmlElemName(LVCBCol.CATALOGNO)];
                string ptwinterp = DataExHelper.ConvertInFloat(item.ProtFunction.property[GetXmlElemName(LVCBCol.INTERP)]);
                // Plug and sensor are combined into one string by GetPTWRatingPlug and stored as
                // PtwPlugSensor.
                string plugSensor = GetPTWRatingPlug(item.ProtFunction.property[GetXmlElemName(LVCBCol.PLUG)], item.ProtFunction.property[GetXmlElemName(LVCBCol.SENSOR)]);

                //Norritix lvcb                    
                string std = IsAnsiProject ? Standard.ANSI.ToString("g") : Standard.IEC.ToString("g"); //IEC OR ANSI
                // Every auto-mapped device is given the AC entry.
                string acdc = DataExHelper.ACDC_Dict[ACDC.AC];
                string gfd = item.ProtFunction.property[GetXmlElemName(LVCBCol.SETTINGGFD)]; // Ground Fault Delay
                string gfinst = item.ProtFunction.property[GetXmlElemName(LVCBCol.SETTINGGFINST)]; //Ground Fault Inst
                string gfpu = item.ProtFunction.property[GetXmlElemName(LVCBCol.SETTINGGFPU)]; //Ground Fault Pickup
                string _inst = item.ProtFunction.property[GetXmlElemName(LVCBCol.SETTINGINST)]; //Instantaneous
                string instDelay = item.ProtFunction.property[GetXmlElemName(LVCBCol.SETTINGINSTDELAY)]; //Instantaneous Delay
                string ltd = item.ProtFunction.property[GetXmlElemName(LVCBCol.SETTINGLTD)]; //Long Time Delay
                string ltpu = item.ProtFunction.property[GetXmlElemName(LVCBCol.SETTINGLTPU)]; //Long Time Pickup
                string devsubType = item.ProtFunction.property[GetXmlElemName(LVCBCol.DEVSUBTYPE)];
                // Reverse lookup from the sub-type text to the device-type key. That key then
                // selects the breaker type, the trip-device type name and the setter used below.
                SKMProtDevType skmTripDevType = DataExHelper.SKMTripDevType_Dict.FindKeyFromValue(devsubType);
                string etaptripDevTypeName = DataExHelper.GetNorritixTripDevTypeName(skmTripDevType);
                string std_pickup;
                string std_l2t;
                // The short-time delay setting is split into a pickup part, stored as STD, and an
                // I2t part, stored as STL2T.
                GetPtwStdAndL2T(item.ProtFunction.property[GetXmlElemName(LVCBCol.SETTINGSTD)], out std_pickup, out std_l2t);
                string stpu = item.ProtFunction.property[GetXmlElemName(LVCBCol.SETTINGSTPU)]; //Short Time Pickup

                PTWLVCB ptwlvcbtemp = new PTWLVCB();
                ptwlvcbtemp.PtwMfr = ptwMfr;
                // The "model*description" form is what the Is*ModelContainsKey helpers split on
                // '*'. Example: model "ABC" and description "Breaker" give "ABC*Breaker".
                ptwlvcbtemp.PtwModelDesc = ptwModel + "*" + ptwDesc;
                ptwlvcbtemp.PtwModel = ptwModelOnly;
                ptwlvcbtemp.PtwFunction = item.FunctionName;
                ptwlvcbtemp.PtwDevName = item.DeviceID;
                ptwlvcbtemp.PtwTccNo = ptwtcc;
                ptwlvcbtemp.PtwCatalogNo = ptwcatlog;
                ptwlvcbtemp.PtwCurrentCarry = ptwCurrentCarry;
                ptwlvcbtemp.PtwDevVol = ptwMaxVolt;

                ptwlvcbtemp.PtwPlugSensor = plugSensor;
                ptwlvcbtemp.PtwFrameRating = ptwframeRating;
                ptwlvcbtemp.PtwDevDesc = ptwDesc;

                ptwlvcbtemp.GFD = gfd; // Ground Fault Delay
                ptwlvcbtemp.GFINST = gfinst; //Ground Fault Inst
                ptwlvcbtemp.GFPU = gfpu; //Ground Fault Pickup
                ptwlvcbtemp.INST = _inst; //Instantaneous
                ptwlvcbtemp.INSTDelay = instDelay; //Instantaneous Delay
                ptwlvcbtemp.LTD = ltd; //Long Time Delay
                ptwlvcbtemp.LTPU = ltpu; //Long Time Pickup
                ptwlvcbtemp.STD = std_pickup;
                ptwlvcbtemp.STPU = stpu; //Short Time Pickup                       
                ptwlvcbtemp.STL2T = std_l2t;

                ETapLVCB lvcbetaptemp = new ETapLVCB();
                lvcbetaptemp.Std = std;
                lvcbetaptemp.Acdc = acdc;
                lvcbetaptemp.DeviceID = item.DeviceID;
                lvcbetaptemp.TripFunction = item.FunctionName;
                lvcbetaptemp.LVCBType = DataExHelper.GetLVCBType(DataExHelper.SKMToNorritixLVCBType[skmTripDevType]);
                lvcbetaptemp.Interuptin = ptwinterp;
                lvcbetaptemp.KV = ptwMaxVolt;
                lvcbetaptemp.size = size;
                // Starts as partially mapped. A type setter may lower or keep this, and a device
                // whose trip type matches no case below keeps it.
                lvcbetaptemp.DeviceMapped = DevMapped.PartiallyMapped;
                lvcbetaptemp.TripDevType = etaptripDevTypeName;
                LVCBTripDevType norritixTripDevType = DataExHelper.SKMToNorritixTripDevType_Dict[skmTripDevType].NorritixTripDevType;
                // Each branch replaces the record with the one its setter returns and fills
                // manufacturer, model and trip fields for that trip-device family.
                switch (norritixTripDevType)
                {
                    case LVCBTripDevType.LTD_SolidState:
                        lvcbetaptemp = SetSolidStateValueInDict(lvcbetaptemp, ptwlvcbtemp);
                        break;
                    case LVCBTripDevType.LTD_ElectroMechanical:
                        lvcbetaptemp = SetElectroMechanicalValueInDict(lvcbetaptemp, ptwlvcbtemp);
                        break;
                    case LVCBTripDevType.LTD_ThermalMagnetic:
                        lvcbetaptemp = SetThermalMegneticValueInDict(lvcbetaptemp, ptwlvcbtemp);
                        break;
                    case LVCBTripDevType.LTD_MCP:
                        lvcbetaptemp = SetMCPValueInDict(lvcbetaptemp, ptwlvcbtemp);
                        break;
                    default:
                        break;
                }

                if (!devOccuredNumDict.ContainsKey(item.FunctionName))
                {
                    devOccuredNumDict.Add(item.FunctionName, 0);
                }
                // Post-increment stores the current count and then advances it. The key is
                // complete, including OccurID, before it is looked up.
                ptwlvcbtemp.OccurID = (devOccuredNumDict[item.FunctionName]++).ToString();
                // A key that the comparer treats as already present is skipped, so the first
                // device with that key keeps its mapping.
                if (!m_Mapping_Dict.ContainsKey(ptwlvcbtemp))
                {
                    m_Mapping_Dict.Add(ptwlvcbtemp, lvcbetaptemp);
                }
            }            
        }
        #endregion

        #region SetSolidStateValueInDict(ETapLVCB etaplvcbtemp, PTWLVCB ptwlvcbtemp)
        /// <summary>
        /// SetSolidStateValueInDict(ETapLVCB etaplvcbtemp, PTWLVCB ptwlvcbtemp)
        /// </summary>
        /// <param name="etaplvcbtemp">etaplvcbtemp</param>
        /// <param name="ptwlvcbtemp">ptwlvcbtemp</param>
        /// <returns></returns>
        public ETapLVCB SetSolidStateValueInDict(ETapLVCB etaplvcbtemp, PTWLVCB ptwlvcbtemp)
        {
            // Starts as not mapped. Only a manufacturer found in the solid-state manufacturer
            // dictionary raises it to partially mapped. Outcomes: manufacturer missing from the
            // dictionary gives NotMapped; any later miss leaves PartiallyMapped.
            etaplvcbtemp.DeviceMapped = DevMapped.NotMapped;
            if(DataExHelper.SKMToETAPSSTMfrExcel_Dict.ContainsKey(ptwlvcbtemp.PtwMfr))
            {
                // The mapped manufacturer must also be in the library's solid-state manufacturer
                // list before model matching is attempted.
                if (TripDevSSTMfr().Contains(DataExHelper.SKMToETAPSSTMfrExcel_Dict[ptwlvcbtemp.PtwMfr]))
                {
                    etaplvcbtemp.DeviceMapped = DevMapped.PartiallyMapped;
                    etaplvcbtemp.TripMfr = DataExHelper.SKMToETAPSSTMfrExcel_Dict[ptwlvcbtemp.PtwMfr];
                    TripDevSSTModel(etaplvcbtemp.TripMfr);
                    string modelDescMatch_Str;
                  
                    // Passes the stored "model*description" key, so prefix, full-model and
                    // full-key lookups all apply.
                    if (IsSSTModelContainsKey(ptwlvcbtemp.PtwModel, ptwlvcbtemp.PtwModelDesc, out modelDescMatch_Str))
                    {
                        // The matched model must exist among the library's models for the chosen
                        // manufacturer before it is accepted.
                        if (TripDevSSTModel (etaplvcbtemp.TripMfr).Contains(modelDescMatch_Str))
                        {
                            etaplvcbtemp.TripModel = modelDescMatch_Str;
                            // TripIDClosestValue works on the same record that this method then
                            // returns, and the caller reassigns its variable to that returned
                            // record.
                            TripIDClosestValue(etaplvcbtemp, ptwlvcbtemp);
                        }
                        else
                        {
                            etaplvcbtemp.DeviceMapped = DevMapped.PartiallyMapped;
                        }
                    }
                    else
                    {
                        etaplvcbtemp.DeviceMapped = DevMapped.PartiallyMapped;
                    }
                }
                else
                {
                    etaplvcbtemp.DeviceMapped = DevMapped.PartiallyMapped;
                }
            }
            else
            {
                etaplvcbtemp.DeviceMapped = DevMapped.NotMapped;
            }
            // Returns the record it was given, which callers assign back into their variable.
            return etaplvcbtemp;
        }
        #endregion

        #region SetElectroMechanicalValueInDict(ETapLVCB etaplvcbtemp, PTWLVCB ptwlvcbtemp)
        /// <summary>
        /// SetElectroMechanicalValueInDict(ETapLVCB etaplvcbtemp, PTWLVCB ptwlvcbtemp)
        /// </summary>
        /// <param name="etaplvcbtemp">etaplvcbtemp</param>
        /// <param name="ptwlvcbtemp">ptwlvcbtemp</param>
        /// <returns></returns>
        public ETapLVCB SetElectroMechanicalValueInDict(ETapLVCB etaplvcbtemp, PTWLVCB ptwlvcbtemp)
        {
            StringCollection emIDstrColl = TripDevSSTMfr();
            // Unlike the solid-state setter, this one does not reset DeviceMapped on entry. When
            // the manufacturer matches but the model does not, the PartiallyMapped value set below
            // stands.
            if (DataExHelper.SKMToETAPEMMfrExcel_Dict.ContainsKey(ptwlvcbtemp.PtwMfr))
            {
                if (TripDevEMMfr().Contains(DataExHelper.SKMToETAPEMMfrExcel_Dict[ptwlvcbtemp.PtwMfr]))
                {
                    etaplvcbtemp.DeviceMapped = DevMapped.PartiallyMapped;
                    etaplvcbtemp.TripMfr = DataExHelper.SKMToETAPEMMfrExcel_Dict[ptwlvcbtemp.PtwMfr];
                    TripDevEMModel(etaplvcbtemp.TripMfr);
                    string modelDescMatch_Str;
                    // The key is built from the reduced PtwModel plus PtwDevDesc, not from the
                    // stored PtwModelDesc.
                    string skmptwmdldesc = string.Format(ptwlvcbtemp.PtwModel + "*" + ptwlvcbtemp.PtwDevDesc);
                    if (IsEMModelContainsKey(ptwlvcbtemp.PtwModel, skmptwmdldesc, out modelDescMatch_Str))
                    {
                        if (TripDevEMModel(etaplvcbtemp.TripMfr).Contains(modelDescMatch_Str))
                        {
                            etaplvcbtemp.TripModel = modelDescMatch_Str;
                            // The trip IDs available for the matched model are read from the
                            // library and converted to floats.
                            emIDstrColl = TripDevEMID(etaplvcbtemp.TripModel);
                            bool isnumber = true;
                            // isnumber reports whether the IDs converted to numbers. When it is
                            // false, no TripID is chosen and the record keeps only manufacturer
                            // and model.
                            List<float> emIDList = StringCollectionToFloatList(emIDstrColl, out isnumber);
                            if (isnumber)
                            {
                                float frameRating = -1;
                                // When parsing fails, TryParse writes 0 to frameRating, so the -1
                                // start value never survives this call.
                                float.TryParse(ptwlvcbtemp.PtwFrameRating, out frameRating);
                                // An exact frame-rating match is used directly as the trip ID.
                                if (emIDList.Contains(frameRating))
                                {
                                    etaplvcbtemp.TripID = frameRating.ToString();
                                }
                                else if (isnumber)
                                {
                                    // Otherwise the ID nearest to the frame rating is taken.
                                    // Example: IDs 100, 225 and 400 with rating 250 give distances
                                    // 150, 25 and 150, so 225 is chosen. OrderBy is stable, so on
                                    // a tie (200 and 300 against 250) the earlier ID, 200, wins.
                                    float maxvalue = (from n in emIDList
                                                      select new { n, distance = Math.Abs(n - frameRating) }).OrderBy(p => p.distance).First().n;
                                    etaplvcbtemp.TripID = maxvalue.ToString();
                                }
                                // Once a trip ID is set, the function is copied and
                                // SetTripDevElectroMechnic fills the remaining electromechanical
                                // trip settings.
                                if (etaplvcbtemp.TripID != null)
                                {
                                    etaplvcbtemp.TripFunction = ptwlvcbtemp.PtwFunction;
                                    etaplvcbtemp = SetTripDevElectroMechnic(etaplvcbtemp, ptwlvcbtemp);
                                }
                            }                          
                        }
                        else
                        {
                            etaplvcbtemp.DeviceMapped = DevMapped.PartiallyMapped;
                        }
                    }
                }
                else
                {
                    // Here a manufacturer that maps but is absent from the library list gives
                    // NotMapped, whereas the solid-state setter gives PartiallyMapped in the same
                    // case.
                    etaplvcbtemp.DeviceMapped = DevMapped.NotMapped;
                }
            }
            else
            {
                etaplvcbtemp.DeviceMapped = DevMapped.NotMapped;
            }
            return etaplvcbtemp;
        }
        #endregion
    }
}
