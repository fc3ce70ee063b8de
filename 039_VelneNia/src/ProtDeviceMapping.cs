/*
 * Hosts a dialog with three tabs (fuse, LVCB and relay), each holding a mapping user control. On
 * Load it opens an Excel workbook at the database path and turns every sheet whose name matches a
 * lookup table name into key/value tables kept in static fields of DataExHelper. It then asks each
 * control to auto-map, writes the three controls' mapping dictionaries to a log text file and
 * opens it. Copy and Paste carry one device pair from the selected tab through two object fields,
 * Save writes all three mappings to XML, and OK or Cancel set IsImport before closing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;




using TELTERIX;
using System.Runtime.InteropServices;
using Syncfusion.XlsIO;
using System.Collections;


namespace VelneNia
{
    /// Purpose: Used to take import decision to completely import project or not
    public class ProtDeviceMapping : Form
    {
        #region Constructor
        /// <summary>
        /// Builds the controls and fixes the border only; paths, helpers and the tab lookup stay
        /// unset, so the Load handler and the copy button get none of the values the seven-argument
        /// constructor supplies.
        /// </summary>
        public ProtDeviceMapping()
        {
            InitializeComponent();
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
        }

        /// <summary>
        /// Keeps the given DataSet, but the Load handler replaces it with a new empty one.
        /// </summary>
        public ProtDeviceMapping(System.Data.DataSet ds)
        {
            InitializeComponent();
            dataset = ds;
            this.FormBorderStyle = FormBorderStyle.Fixed3D;

        }

        /// <summary>
        /// The only constructor that sets the paths, data helper, progress helper and project name
        /// used by Load and Save, and that fills the tab lookup used by Copy.
        /// </summary>
        public ProtDeviceMapping(string xml_path, string dbpath, DataEx dataex, 
            NortaNo genUtils, string mapped_xml, string skmPrjName, string slogan)
        {
            InitializeComponent();
            xmlpath = xml_path;
            dbPath = dbpath;
            dataEx = dataex;
            m_GU = genUtils;
            xmlMapped = mapped_xml;
            m_SkmProjName = skmPrjName;

            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            m_slogan = slogan;

            // Keys are the tab pages' Name values, which exist only after InitializeComponent; the
            // numbers 0, 1 and 2 select the fuse, LVCB and relay branches in btnCopyElement_Click.
            this.hashTable.Add(this.tbFuse.Name, 0);
            this.hashTable.Add(this.tbLVCB.Name, 1);
            this.hashTable.Add(this.tbRelay.Name, 2);
        }
        #endregion

        #region Events



        /// <summary>
        /// Runs the steps in order: lookup tables are read first, and if the workbook cannot be
        /// opened the handler returns before any auto-mapping, logging or log display.
        /// </summary>
        private void Event_ProtDeviceMapping_Load(object sender, EventArgs e)
        {
            // IsAnsiProject must be set by the caller before the form is shown, because this is
            // the only place it is passed to the controls.
            lvcbUC.IsAnsiProject = this.IsAnsiProject;
            fuseUC.IsAnsiProject = this.IsAnsiProject;
            relayUC.IsAnsiProject = this.IsAnsiProject;
            dataset = new DataSet();

            m_GU.ShowProgress("Reading Mapping Files");
            bool res = ReadExcelDictionary(dbPath);
            if (res == false) return;

            m_GU.ShowProgress("Auto Mapping Fuses");
            fuseUC.SetFuseCtrl(xmlpath, this.dataEx, m_GU, xmlMapped, m_SkmProjName);
            m_GU.ShowProgress("Auto Mapping LVCBS");
            lvcbUC.SetLVCBCtrl(xmlpath, this.dataEx, m_GU, xmlMapped, m_SkmProjName);

            m_GU.ShowProgress("Auto Mapping Relays");
            relayUC.SetRelayCtrl(xmlpath, this.dataEx, m_GU, xmlMapped, m_SkmProjName);

            m_GU.HideProgress();

            // The log sits in the project folder; Process.Start on a .txt path opens it with the
            // shell's default handler for that file type.
            string strMapLogPath = this.dataEx.m_ProjectPath + "\\LogFile.txt";

            MappingLogXml m_MappingLogger = new MappingLogXml(strMapLogPath);
            m_MappingLogger.CreateFuseLogTxt(this.fuseUC.FuseMapping_Dict, 
                                             this.lvcbUC.LVCBMapping_Dict,
                                             this.relayUC.RelayMapping_Dict);
            System.Diagnostics.Process.Start(strMapLogPath);
        }

        /// <summary>
        /// Returns false only when the workbook fails to open, after showing the exception message;
        /// it returns true even when no sheet name matches a lookup table.
        /// </summary>
        private bool ReadExcelDictionary(string dbpath)
        {
            ExcelEngine a_ExcelEngine = new ExcelEngine();
            IApplication a_XLApplication = a_ExcelEngine.Excel;

            IWorkbook a_XLWorkBook;

            try
            {
                a_XLWorkBook = a_XLApplication.Workbooks.Open(dbpath);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }

            IWorksheet a_XLWorkSheet = a_XLWorkBook.Worksheets[1];

            // read all the dictionariec
            List<IWorksheet> a_WorkSheetList = new List<IWorksheet>();
            // Copies the sheets into a list first, so the matching loop below works on that list
            // rather than the workbook's collection.
            if (a_XLWorkBook.Worksheets.Count > 0)
            {
                foreach (IWorksheet a_WorkSheet in a_XLWorkBook.Worksheets)
                {
                    a_WorkSheetList.Add(a_WorkSheet);
                }
            }

            foreach (IWorksheet a_WorkSheet in a_WorkSheetList)
            {
                string Tablename = (a_WorkSheet as ITabSheet).Name;

                // Matching is an exact, case-sensitive string comparison of the sheet name against
                // the dictionary's values; the enum key is then found from that value.
                List<String> NameList = DataExHelper.LookupTableName_Dict.Values.ToList();
                if (NameList.Contains(Tablename))
                {
                    LookupTableName a_EnumTableName = DataExHelper.LookupTableName_Dict.FindKeyFromValue(Tablename);
                    Dictionary<String, String> ExcelDict = new Dictionary<string, string>();
                    AddExcelDataToDict(a_WorkSheet, a_EnumTableName);
                }
            }

            a_XLWorkBook.Close(true);
            return true;
        }

        /// <summary>
        /// Stores the parsed sheet in the static field for that table, replacing any earlier
        /// contents; only the two fuse tables also keep a list that preserves duplicate keys, and
        /// unlisted enum values are ignored.
        /// </summary>
        private void AddExcelDataToDict(IWorksheet worksheet, LookupTableName lkTable)
        {
            switch (lkTable)
            {
                case LookupTableName.FUSEMFR:
                    DataExHelper.SKMToNORRITIXFuseMfrExcel_Dict = ExcelSheetToDict(worksheet);
                    DataExHelper.SKMToNORRITIXFuseMfrExcel_DictWithDuplicates = this.ExcelSheetToDictWithDuplicates(worksheet);
                    break;
                case LookupTableName.FUSEMODEL:
                    DataExHelper.SKMToNORRITIXFuseModelExcel_Dict = ExcelSheetToDict(worksheet);
                    DataExHelper.SKMToNORRITIXFuseModelExcel_DictWithDuplicates = this.ExcelSheetToDictWithDuplicates(worksheet);
                    break;
                case LookupTableName.LVCBEMMFR:
                    DataExHelper.SKMToETAPEMMfrExcel_Dict = ExcelSheetToDict(worksheet);
                    break;
                case LookupTableName.LVCBEMMODEL:
                    DataExHelper.SKMToETAPEMModelExcel_Dict = ExcelSheetToDict(worksheet);
                    break;
                case LookupTableName.LVCBMCPMFR:
                    DataExHelper.SKMToETAPMCPMfrExcel_Dict = ExcelSheetToDict(worksheet);
                    break;
                case LookupTableName.LVCBMCPMODEL:
                    DataExHelper.SKMToETAPMCPModelExcel_Dict = ExcelSheetToDict(worksheet);
                    break;
                case LookupTableName.LVCBSSTMFR:
                    DataExHelper.SKMToETAPSSTMfrExcel_Dict = ExcelSheetToDict(worksheet);
                    break;
                case LookupTableName.LVCBSSTMODEL:
                    DataExHelper.SKMToETAPSSTModelExcel_Dict = ExcelSheetToDict(worksheet);
                    break;
                case LookupTableName.LVCBTMMFR:
                    DataExHelper.SKMToETAPTMMfrExcel_Dict = ExcelSheetToDict(worksheet);
                    break;
                case LookupTableName.LVCBTMMODEL:
                    DataExHelper.SKMToETAPTMModelExcel_Dict = ExcelSheetToDict(worksheet);
                    break;
                case LookupTableName.RELAYMFR:
                    DataExHelper.SKMToNORRITIXRelayMfrExcel_Dict = ExcelSheetToDict(worksheet);
                    break;
                case LookupTableName.RELAYMODEL:
                    DataExHelper.SKMToNORRITIXRelayModelExcel_Dict = ExcelSheetToDict(worksheet);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Reads column 1 as key and column 2 as value from row 2 up to the used range's row count,
        /// skipping rows whose key cell is empty. For a repeated key the first non-empty value
        /// wins: rows (A, empty), (A, X), (A, Y) give A→X.
        /// </summary>
        private Dictionary<string, string> ExcelSheetToDict(IWorksheet worksheet)
        {
            IRange workSheetRange = worksheet.UsedRange;
            Dictionary<string, string> dict = new Dictionary<string, string>();
            int columnCount = 0;
            // NOTE: Starting from 2 because of hdr nos
            for (int rowCount = 2; rowCount <= workSheetRange.Rows.Count(); rowCount++)
            {
                // Storing the data into a temp(KVP) belonging to  one particular row and different columns
                string key = string.Empty;
                string value = string.Empty;
                // Every column of the used range is visited, but only columns 1 and 2 are read;
                // with a one-column sheet every value stays empty.
                for (columnCount = 1; columnCount <= workSheetRange.Columns.Count(); columnCount++)
                {
                    if (columnCount == 1)
                    {
                            // Value2 is converted with ToString, so a numeric cell is stored in
                            // its ToString text form.
                            var temp = workSheetRange[rowCount, columnCount].Value2;
                            if (temp != null)
                            {
                                    key = temp.ToString();
                            }
                    }
                    if (columnCount == 2)
                    {
                        var temp = workSheetRange[rowCount, columnCount].Value2;

                        if (temp != null)
                        {
                            value = temp.ToString();
                        }
                    }


                }

                // Updating the dictionary 
                if (key != string.Empty && key != null)
                {
                    // An existing non-empty value is never overwritten, and an empty one is only
                    // filled by a later row that is itself non-empty or left empty again.
                    if (dict.ContainsKey(key))
                    {
                        if (dict[key] == string.Empty)
                        {
                            dict[key] = value;
                        }
                        
                            
                    }
                    else
                    {
                        dict.Add(key, value);
                    }
                }
            }
            return dict;
        }

        /// <summary>
        /// Same row and column reading as ExcelSheetToDict, but every row with a non-empty key is
        /// kept in sheet order: rows (A, X), (A, Y) give two pairs rather than one entry.
        /// </summary>
        private List<KeyValuePair<string, string>> ExcelSheetToDictWithDuplicates(IWorksheet worksheet)
        {
            IRange workSheetRange = worksheet.UsedRange;
            List<KeyValuePair<string, string>> list = new List<KeyValuePair<string, string>>();
            int columnCount = 0;
            // NOTE: Starting from 2 because of hdr nos
            for (int rowCount = 2; rowCount <= workSheetRange.Rows.Count(); rowCount++)
            {
                // Storing the data into a temp(KVP) belonging to  one particular row and different columns
                string key = string.Empty;
                string value = string.Empty;
                for (columnCount = 1; columnCount <= workSheetRange.Columns.Count(); columnCount++)
                {
                    if (columnCount == 1)
                    {
                        var temp = workSheetRange[rowCount, columnCount].Value2;
                        if (temp != null)
                        {
                            key = temp.ToString();
                        }
                    }
                    if (columnCount == 2)
                    {
                        var temp = workSheetRange[rowCount, columnCount].Value2;

                        if (temp != null)
                        {
                            value = temp.ToString();
                        }
                    }


                }

                //Add results to list if the key is not null
                if (!string.IsNullOrEmpty(key))
                {
                    list.Add(new KeyValuePair<string, string>(key, value));
                }
            }
            return list;
        }

        /// <summary>
        /// Purpose:Releasing reference to COM object.
        /// </summary>
        /// <param name="obj"></param>
        private void releaseObject(object obj)
        {
            // Setting obj to null only clears this method's parameter; the caller's reference is
            // unchanged.
            try
            {
                Marshal.ReleaseComObject(obj);
                obj = null;

            }
            catch (Exception ex)
            {
                obj = null;
                MessageBox.Show("Unable to release the Object " + ex.ToString());
            }
            finally
            {
                // Forces a full garbage collection whether or not the release succeeded.
                GC.Collect();
            }
        }



        /// <summary>
        /// Path of the XML written by Save; it must be assigned through SaveMappingDataFile before
        /// Save is clicked, as no constructor sets it.
        /// </summary>
        string m_SaveMappingData;

        public string SaveMappingDataFile
        {
            get { return (m_SaveMappingData); }
            set { m_SaveMappingData = value; }
        }



        /// <summary>
        /// Writes the fuse, LVCB and relay mapping dictionaries through MappingDevXml to the
        /// SaveMappingDataFile path without closing the form.
        /// </summary>
        private void Event_btnSave_Click(object sender, EventArgs e)
        {
            m_GU.ShowProgress("Saving Mapping Data");

            m_GU.ShowProgress("Saving Fuse data");
            MappingDevXml m_DevDevXML;
            m_DevDevXML = new MappingDevXml(m_SaveMappingData, m_GU, m_SkmProjName);
            m_DevDevXML.CreateDevMappingXml(this.fuseUC.FuseMapping_Dict,
                                              this.lvcbUC.LVCBMapping_Dict,
                                              this.relayUC.RelayMapping_Dict);
            m_GU.HideProgress();

        }
        #endregion
        #region Button Events

        /// <summary>
        /// Leaves IsImport false so the caller reading it after the dialog closes skips the import.
        /// </summary>
        private void Event_btnCancel_Click(object sender, EventArgs e)
        {
            isImport = false;
            this.Close();
        }

        /// <summary>
        /// Only the fuse control is asked to save its changes here before IsImport is set true and
        /// the form closes.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            isImport = true;
            fuseUC.SaveFuseChanges();
            this.Close();
        }
        /// <summary>
        /// Looks up the selected tab's number in hashTable and stores the control's device pair;
        /// fuse stores its current object, while LVCB and relay store the result of their Copy
        /// methods.
        /// </summary>
        private void btnCopyElement_Click(object sender, EventArgs e)
        {
            this.copyNorritixObj = new object();
            TabPage tab = this.tbcProtDeviceMapping.SelectedTab;
            // For a tab with no entry, copyNorritixObj stays a bare object, so a later paste cannot
            // cast it to a device type.
            if (this.hashTable.ContainsKey(tab.Name))
            {

                // Hashtable holds the numbers boxed as objects, so they are unboxed to int for the
                // switch.
                int linkValue = (int)this.hashTable[tab.Name];
                switch (linkValue)
                {
                    case 0:
                        //UF
                        this.copyNorritixObj = this.fuseUC.EtapFuse;
                        this.copyPtwObj = this.fuseUC.PtwFuse;
                        break;
                    case 1:
                        //LV
                        this.copyNorritixObj = this.lvcbUC.Copy();
                        this.copyPtwObj = this.lvcbUC.PtwLVCB;
                        break;
                    case 2:
                        //Relay
                        this.copyNorritixObj = this.relayUC.Copy();
                        this.copyPtwObj = this.relayUC.PtwRelay;
                        break;
                    default:
                        break;
                }
            }

        }
        /// <summary>
        /// Chooses the branch from the runtime type of copyPtwObj; when nothing has been copied it
        /// is null, no type test succeeds and nothing happens.
        /// </summary>
        private void btnPasteElement_Click(object sender, EventArgs e)
        {
            if (this.copyPtwObj is PTWFuse)
            {
                // Unlike the LVCB and relay branches, the fuse branch passes the same copied
                // instance on every paste.
                this.fuseUC.Paste((PTWFuse)this.copyPtwObj, (ETapFuse)copyNorritixObj);

            }
            if (this.copyPtwObj is PTWLVCB)
            {
                ETapLVCB Norritix = (ETapLVCB)copyNorritixObj;
                //Clone copied object before repeatedly pasting else the current LVCB mapping will not update on subsequent pastes.
                ETapLVCB clonedObj = (ETapLVCB)Norritix.Clone();
                this.lvcbUC.Paste((PTWLVCB)this.copyPtwObj, clonedObj);
            }
            if (this.copyPtwObj is PTWRelay)
            {
                ETapRelay Norritix = (ETapRelay)copyNorritixObj;
                //Clone copied object before repeatedly pasting else the current Relay mapping will not update on subsequent pastes.
                ETapRelay clonedObj = (ETapRelay)Norritix.Clone();
                this.relayUC.Paste((PTWRelay)this.copyPtwObj, clonedObj);
            }


        }
        #endregion


        #region Form Code

        #region properties
        /// <summary>
        /// Read-only to callers; true only after OK, and false after Cancel or when the form closes
        /// without either button, since the field starts false.
        /// </summary>
        public bool IsImport
        {
            get
            {
                return isImport;
            }
        }

        /// <summary>
        /// Private store for the DataSet; Load always overwrites it with a new, empty DataSet.
        /// </summary>
        private DataSet dataset
        { get; set; }

        public bool IsAnsiProject { get; set; }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private TabControl tbcProtDeviceMapping;
        private TabPage tbFuse;
        private TabPage tbLVCB;
        private TabPage tbRelay;
        private Button btnCancel;
        private Button btnOK;
        private Button btnSave;
        private Button btnHelp;
        public FuseUserConrol fuseUC;
        public LVCBUserControl lvcbUC;
        public RelayUserControl relayUC;
        private bool isImport;
        private string xmlpath;
        private string dbPath;
        private string xmlMapped;
        private NortaNo m_GU;
        private string m_SkmProjName;
        private string m_slogan;
        private ToolTip toolTip1;
        /// <summary>
        /// Maps tab page names to copy branch numbers; filled only by the seven-argument
        /// constructor, so elsewhere Copy finds no entry.
        /// </summary>
        private System.Collections.Hashtable hashTable = new Hashtable();
        private Button btnPasteElement;
        private Button btnCopyElement;
        /// <summary>
        /// Device object copied from the selected tab; its runtime type must match the cast made in
        /// btnPasteElement_Click for the branch chosen by copyPtwObj.
        /// </summary>
        private object copyNorritixObj;
        /// <summary>
        /// Paired object from the selected tab whose runtime type decides which control receives a
        /// paste.
        /// </summary>
        private object copyPtwObj;
        private DataEx dataEx;

        /// <summary>
        /// Disposes the designer's component container, which owns the tooltip, then lets the base
        /// form dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tbcProtDeviceMapping = new System.Windows.Forms.TabControl();
            this.tbFuse = new System.Windows.Forms.TabPage();
            this.tbLVCB = new System.Windows.Forms.TabPage();
            this.tbRelay = new System.Windows.Forms.TabPage();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnPasteElement = new System.Windows.Forms.Button();
            this.btnCopyElement = new System.Windows.Forms.Button();
            this.fuseUC = new VelneNia.FuseUserConrol();
            this.lvcbUC = new VelneNia.LVCBUserControl();
            this.relayUC = new VelneNia.RelayUserControl();
            this.tbcProtDeviceMapping.SuspendLayout();
            this.tbFuse.SuspendLayout();
            this.tbLVCB.SuspendLayout();
            this.tbRelay.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbcProtDeviceMapping
            // 
            this.tbcProtDeviceMapping.Controls.Add(this.tbFuse);
            this.tbcProtDeviceMapping.Controls.Add(this.tbLVCB);
            this.tbcProtDeviceMapping.Controls.Add(this.tbRelay);
            this.tbcProtDeviceMapping.Location = new System.Drawing.Point(2, 12);
            this.tbcProtDeviceMapping.Name = "tbcProtDeviceMapping";
            this.tbcProtDeviceMapping.SelectedIndex = 0;
            this.tbcProtDeviceMapping.Size = new System.Drawing.Size(900, 650);
            this.tbcProtDeviceMapping.TabIndex = 1;
            // 
            // tbFuse
            // 
            this.tbFuse.Controls.Add(this.fuseUC);
            this.tbFuse.Location = new System.Drawing.Point(4, 22);
            this.tbFuse.Name = "tbFuse";
            this.tbFuse.Padding = new System.Windows.Forms.Padding(3);
            this.tbFuse.Size = new System.Drawing.Size(900, 600);
            this.tbFuse.TabIndex = 0;
            this.tbFuse.Text = "Fuse";
            this.tbFuse.UseVisualStyleBackColor = true;
            // 
            // tbLVCB
            // 
            this.tbLVCB.Controls.Add(this.lvcbUC);
            this.tbLVCB.Location = new System.Drawing.Point(4, 22);
            this.tbLVCB.Name = "tbLVCB";
            this.tbLVCB.Padding = new System.Windows.Forms.Padding(3);
            this.tbLVCB.Size = new System.Drawing.Size(900, 600);
            this.tbLVCB.TabIndex = 1;
            this.tbLVCB.Text = "LVCB";
            this.tbLVCB.UseVisualStyleBackColor = true;
            // 
            // tbRelay
            // 
            this.tbRelay.Controls.Add(this.relayUC);
            this.tbRelay.Location = new System.Drawing.Point(4, 22);
            this.tbRelay.Name = "tbRelay";
            this.tbRelay.Padding = new System.Windows.Forms.Padding(3);
            this.tbLVCB.Size = new System.Drawing.Size(900, 600);
            this.tbRelay.TabIndex = 2;
            this.tbRelay.Text = "Relay";
            this.tbRelay.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            //             
            this.btnCancel.Location = new System.Drawing.Point(795, 700);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(95, 27);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.toolTip1.SetToolTip(this.btnCancel, "Cancel the protective device mapping without saving ");
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.Event_btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(694, 700);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(95, 27);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.toolTip1.SetToolTip(this.btnOK, "Save the protective device mapping and proceed with the importing of the PTW proj" +
                    "ect");
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(347, 700);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(95, 27);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "Save";
            this.toolTip1.SetToolTip(this.btnSave, "Save the existing Library mapping settings.");
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.Event_btnSave_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.Location = new System.Drawing.Point(240, 700);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(95, 27);
            this.btnHelp.TabIndex = 4;
            this.btnHelp.Text = "Help";
            this.toolTip1.SetToolTip(this.btnHelp, "Launch the help for the Protective Device Mapping interface");
            this.btnHelp.UseVisualStyleBackColor = true;
            // 
            // toolTip1
            // 
            this.toolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTip1.ToolTipTitle = "Hints";
            // 
            // btnPasteElement
            // 
            this.btnPasteElement.Location = new System.Drawing.Point(565, 700);
            this.btnPasteElement.Name = "btnPasteElement";
            this.btnPasteElement.Size = new System.Drawing.Size(120, 27);
            this.btnPasteElement.TabIndex = 6;
            this.btnPasteElement.Text = "Paste Element Data";
            this.toolTip1.SetToolTip(this.btnPasteElement, "Paste (Get) the NORRITIX data fields and populate the selected Element.");
            this.btnPasteElement.UseVisualStyleBackColor = true;
            this.btnPasteElement.Click += new System.EventHandler(this.btnPasteElement_Click);
            // 
            // btnCopyElement
            // 
            this.btnCopyElement.Location = new System.Drawing.Point(450, 700);
            this.btnCopyElement.Name = "btnCopyElement";
            this.btnCopyElement.Size = new System.Drawing.Size(110, 27);
            this.btnCopyElement.TabIndex = 7;
            this.btnCopyElement.Text = "Copy Element Data";
            this.toolTip1.SetToolTip(this.btnCopyElement, "Copy the selected Element’s NORRITIX data fields.");
            this.btnCopyElement.UseVisualStyleBackColor = true;
            this.btnCopyElement.Click += new System.EventHandler(this.btnCopyElement_Click);
            // 
            // fuseUC
            // 
            this.fuseUC.Location = new System.Drawing.Point(6, 6);
            this.fuseUC.Margin = new System.Windows.Forms.Padding(2);
            this.fuseUC.Name = "fuseUC";
            this.fuseUC.Size = new System.Drawing.Size(900, 600);
            this.fuseUC.TabIndex = 5;
            // 
            // lvcbUC
            // 
            this.lvcbUC.Location = new System.Drawing.Point(6, 6);
            this.lvcbUC.Margin = new System.Windows.Forms.Padding(2);
            this.lvcbUC.Name = "lvcbUC";
            this.lvcbUC.Size = new System.Drawing.Size(900, 600);
            this.lvcbUC.TabIndex = 3;
            // 
            // relayUC
            // 
            this.relayUC.Size = new System.Drawing.Size(900, 600);
            this.relayUC.TabIndex = 1;
            // 
            // ProtDeviceMapping
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 750);
            this.Controls.Add(this.btnCopyElement);
            this.Controls.Add(this.btnPasteElement);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.tbcProtDeviceMapping);
            this.MaximizeBox = false;
            this.Name = "ProtDeviceMapping";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ProtDeviceMapping";
            this.Load += new System.EventHandler(this.Event_ProtDeviceMapping_Load);
            this.tbcProtDeviceMapping.ResumeLayout(false);
            this.tbFuse.ResumeLayout(false);
            this.tbLVCB.ResumeLayout(false);
            this.tbRelay.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        #endregion
    }
}
