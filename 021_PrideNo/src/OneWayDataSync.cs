using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using TELTERIX;
using ESRI.ArcGIS;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Carto;


namespace PrideNo
{
	public class OneWayDataSync : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox gbFrom;
		private System.Windows.Forms.Label lblFrom;
		private System.Windows.Forms.GroupBox gbTo;
		private System.Windows.Forms.Label lblTo;
		private System.Windows.Forms.Button btnMap;
		private string m_FieldTable;
		private string m_ProjectPathAndName;
		private bool m_ETAPPDEImport;
		private stPDet m_Det;
		private System.Windows.Forms.DialogResult m_SetDefaults;
		public System.Windows.Forms.CheckBox chkShowAction;
		private System.Windows.Forms.Button btnVoltageMap;
        private System.Windows.Forms.GroupBox gbShowAction;
        private System.Windows.Forms.GroupBox gbMap;
        private System.Windows.Forms.CheckBox chkApplyCode;
        private System.Windows.Forms.Button btnPhaseMap;
        public bool bAddXfmrLoads;
        public bool bAddSecLoads;
        public double nXfmrMVATxt;
        private int primaryGrounding;
        private int secondaryGrounding;
        public int useXfmrGrounding;
        public int priXfmrGrounding;
        public int secXfmrGrounding;

        #region variables

        private Hashtable m_htPhasesFromESRI;
        private Hashtable m_htLineConfigsFromESRI;
        private Dictionary<string, string> m_htLineCondTypesFromESRI;
        private Dictionary<string, string> m_htCableCondTypesFromESRI;
        private Hashtable m_htLineCondSizesFromESRI;
        private Hashtable m_htCableCondSizesFromESRI;
        private Hashtable m_htLineCondInsulationsFromESRI;
        private Hashtable m_htCableCondInsulationsFromESRI;
        private Hashtable m_htLineCondSourcesFromESRI;
        private Hashtable m_htCableCondSourcesFromESRI;
        private Hashtable m_htLineCondClassesFromESRI;
        private Hashtable m_htCableCondClassesFromESRI;
        private Hashtable m_htLineCondInstallsFromESRI;
        private Hashtable m_htCableCondInstallsFromESRI;
        private Hashtable m_htLineCondMaterialsFromESRI;
        private Hashtable m_htCableCondMaterialsFromESRI;
        private Hashtable m_htLineCondFreqsFromESRI;
        private Hashtable m_htCableCondFreqsFromESRI;
        private Hashtable m_htLineXFMRGrdConfigsFromESRI;
        private Hashtable m_htCableXFMRGrdConfigsFromESRI;
        public Dictionary<string, Hashtable> htNominalVoltage;
        public Dictionary<string, Hashtable> htOperatingVoltage;
        public Dictionary<string, Hashtable> htLowSideVoltage;
        public Dictionary<string, Hashtable> htMaxOperatingVoltage;
        public Dictionary<string, MappingStruct> SubTypesCodes;

        #endregion

        public OneWayDataSync(stPDet Det, string FieldTable, string ProjectMDBFile, bool ETAPPDEImport, bool NORRITIXArcGISDistribution, bool bIsNewProject,
            Hashtable htPhases, Hashtable htLineConfigs, Dictionary<string, string> htLineCondTypes, Dictionary<string, string> htCableCondTypes,
            Hashtable htLineCondSizes, Hashtable htCableCondSizes, Hashtable htLineCondInsulations, Hashtable htCableCondInsulations,
            Hashtable htLineCondSources, Hashtable htCableCondSources, Hashtable htLineCondClasses, Hashtable htCableCondClasses,
            Hashtable htLineCondInstalls, Hashtable htCableCondInstalls, Hashtable htLineCondMaterials, Hashtable htCableCondMaterials,
            Hashtable htLineCondFreqs, Hashtable htCableCondFreqs, Hashtable htLineXFMRGrdConfigs, Hashtable htCableXFMRGrdConfigs,
            Dictionary<string, Hashtable> htNominalVoltage, Dictionary<string, Hashtable> htOperatingVoltage, Dictionary<string, Hashtable> htLowSideVoltage,
            Dictionary<string, Hashtable> htMaxOperatingVoltage, Dictionary<string, MappingStruct> SubTypesCodes, int useXfmrGrounding)
        {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            bAddXfmrLoads = false;
            bAddSecLoads = false;
            nXfmrMVATxt = 0;
            if (useXfmrGrounding == 0)
            {
                this.xfmrGndChk.Checked = false;
            }
            else
            {
                this.xfmrGndChk.Checked = true;
            }


            m_bIsNewProject = bIsNewProject;

            this.htNominalVoltage = htNominalVoltage;
            this.htOperatingVoltage = htOperatingVoltage;
            this.htLowSideVoltage = htLowSideVoltage;
            this.htMaxOperatingVoltage = htMaxOperatingVoltage;
            this.SubTypesCodes = SubTypesCodes;

            m_htPhasesFromESRI = new Hashtable();
            m_htLineConfigsFromESRI = new Hashtable();
            m_htLineCondTypesFromESRI = new Dictionary<string, string>();
            m_htCableCondTypesFromESRI = new Dictionary<string, string>();
            m_htLineCondSizesFromESRI = new Hashtable();
            m_htCableCondSizesFromESRI = new Hashtable();
            m_htLineCondInsulationsFromESRI = new Hashtable();
            m_htCableCondInsulationsFromESRI = new Hashtable();
            m_htLineCondSourcesFromESRI = new Hashtable();
            m_htCableCondSourcesFromESRI = new Hashtable();
            m_htLineCondClassesFromESRI = new Hashtable();
            m_htCableCondClassesFromESRI = new Hashtable();
            m_htLineCondInstallsFromESRI = new Hashtable();
            m_htCableCondInstallsFromESRI = new Hashtable();
            m_htLineCondMaterialsFromESRI = new Hashtable();
            m_htCableCondMaterialsFromESRI = new Hashtable();
            m_htLineCondFreqsFromESRI = new Hashtable();
            m_htCableCondFreqsFromESRI = new Hashtable();
            m_htLineXFMRGrdConfigsFromESRI = new Hashtable();
            m_htCableXFMRGrdConfigsFromESRI = new Hashtable();
            

            m_htPhasesFromESRI = htPhases;
            m_htLineConfigsFromESRI = htLineConfigs;
            m_htLineCondTypesFromESRI = htLineCondTypes;
            m_htCableCondTypesFromESRI = htCableCondTypes;
            m_htLineCondSizesFromESRI = htLineCondSizes;
            m_htCableCondSizesFromESRI = htCableCondSizes;
            m_htLineCondInsulationsFromESRI = htLineCondInsulations;
            m_htCableCondInsulationsFromESRI = htCableCondInsulations;
            m_htLineCondSourcesFromESRI = htLineCondSources;
            m_htCableCondSourcesFromESRI = htCableCondSources;
            m_htLineCondClassesFromESRI = htLineCondClasses;
            m_htCableCondClassesFromESRI = htCableCondClasses;
            m_htLineCondInstallsFromESRI = htLineCondInstalls;
            m_htCableCondInstallsFromESRI = htCableCondInstalls;
            m_htLineCondMaterialsFromESRI = htLineCondMaterials;
            m_htCableCondMaterialsFromESRI = htCableCondMaterials;
            m_htLineCondFreqsFromESRI = htLineCondFreqs;
            m_htCableCondFreqsFromESRI = htCableCondFreqs;
            m_htLineXFMRGrdConfigsFromESRI = htLineXFMRGrdConfigs;
            m_htCableXFMRGrdConfigsFromESRI = htCableXFMRGrdConfigs;       

			m_Det = Det;
			string
				from = Det.DataFileName,
				to;

			int idx = Det.ProjectPath.LastIndexOf("\\");
			to = String.Format("{0}\\{1}", Det.ProjectPath.Substring(0, idx), Det.ProjectName);
			lblFrom.Text = from;
			lblTo.Text = to;

			m_ProjectPathAndName = ProjectMDBFile;

			m_FieldTable = FieldTable;

			m_SetDefaults = DialogResult.Cancel;
			m_ETAPPDEImport = ETAPPDEImport;
			if (m_ETAPPDEImport)
			{
				btnSync.Text = "&Generate XML";
			}
			else
			{
				btnSync.Text = "&Export to ArcGIS";
			}
            UpdateXfmrGndState();

        }

        public OneWayDataSync(stPDet Det, string FieldTable, string ProjectMDBFile, bool ETAPPDEImport, bool NORRITIXArcGISDistribution)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            m_Det = Det;
            string
                from = Det.DataFileName,
                to;

            int idx = Det.ProjectPath.LastIndexOf("\\");
            to = String.Format("{0}\\{1}", Det.ProjectPath.Substring(0, idx), Det.ProjectName);
            lblFrom.Text = from;
            lblTo.Text = to;

            m_ProjectPathAndName = ProjectMDBFile;

            m_FieldTable = FieldTable;

            m_SetDefaults = DialogResult.Cancel;
            m_ETAPPDEImport = ETAPPDEImport;
            if (m_ETAPPDEImport)
            {
                btnSync.Text = "&Generate XML";
            }
            else
            {
                btnSync.Text = "&Export to ArcGIS";
            }
        }


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
        
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OneWayDataSync));
            this.gbFrom = new System.Windows.Forms.GroupBox();
            this.lblFrom = new System.Windows.Forms.Label();
            this.gbTo = new System.Windows.Forms.GroupBox();
            this.lblTo = new System.Windows.Forms.Label();
            this.btnMap = new System.Windows.Forms.Button();
            this.chkShowAction = new System.Windows.Forms.CheckBox();
            this.btnVoltageMap = new System.Windows.Forms.Button();
            this.gbShowAction = new System.Windows.Forms.GroupBox();
            this.percentLbl = new System.Windows.Forms.Label();
            this.loadXfmrCheckBox = new System.Windows.Forms.CheckBox();
            this.loadSecNetCheckBox = new System.Windows.Forms.CheckBox();
            this.gbMap = new System.Windows.Forms.GroupBox();
            this.btnMapData = new System.Windows.Forms.Button();
            this.chkApplyCode = new System.Windows.Forms.CheckBox();
            this.btnPhaseMap = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.xfmrGndBtn = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.xfmrGndChk = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.button3 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.button5 = new System.Windows.Forms.Button();
            this.button7 = new System.Windows.Forms.Button();
            this.btnSync = new System.Windows.Forms.Button();
            this.xfmrMVATxt = new NumericTextBox();
            this.UnknownPhaseToOutOfService = new System.Windows.Forms.CheckBox();
            this.gbFrom.SuspendLayout();
            this.gbTo.SuspendLayout();
            this.gbShowAction.SuspendLayout();
            this.gbMap.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbFrom
            // 
            this.gbFrom.Controls.Add(this.lblFrom);
            this.gbFrom.Location = new System.Drawing.Point(8, 16);
            this.gbFrom.Name = "gbFrom";
            this.gbFrom.Size = new System.Drawing.Size(356, 64);
            this.gbFrom.TabIndex = 0;
            this.gbFrom.TabStop = false;
            this.gbFrom.Text = "External Data Source";
            // 
            // lblFrom
            // 
            this.lblFrom.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblFrom.Location = new System.Drawing.Point(16, 16);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(324, 40);
            this.lblFrom.TabIndex = 0;
            this.lblFrom.Text = "From";
            this.lblFrom.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // gbTo
            // 
            this.gbTo.Controls.Add(this.lblTo);
            this.gbTo.Location = new System.Drawing.Point(8, 88);
            this.gbTo.Name = "gbTo";
            this.gbTo.Size = new System.Drawing.Size(356, 64);
            this.gbTo.TabIndex = 1;
            this.gbTo.TabStop = false;
            this.gbTo.Text = "NORRITIX Project";
            // 
            // lblTo
            // 
            this.lblTo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblTo.Location = new System.Drawing.Point(16, 16);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(324, 40);
            this.lblTo.TabIndex = 0;
            this.lblTo.Text = "To";
            this.lblTo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnMap
            // 
            this.btnMap.Enabled = false;
            this.btnMap.Location = new System.Drawing.Point(16, 168);
            this.btnMap.Name = "btnMap";
            this.btnMap.Size = new System.Drawing.Size(74, 42);
            this.btnMap.TabIndex = 2;
            this.btnMap.Text = "&Map Data (Old)";
            this.btnMap.Visible = false;
            this.btnMap.Click += new System.EventHandler(this.btnMap_Click);
            // 
            // chkShowAction
            // 
            this.chkShowAction.AutoSize = true;
            this.chkShowAction.Checked = true;
            this.chkShowAction.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkShowAction.Location = new System.Drawing.Point(16, 92);
            this.chkShowAction.Name = "chkShowAction";
            this.chkShowAction.Size = new System.Drawing.Size(317, 17);
            this.chkShowAction.TabIndex = 4;
            this.chkShowAction.Text = "Skip \"Accept/Reject Actions\" window, and accept all actions";
            this.chkShowAction.UseVisualStyleBackColor = true;
            this.chkShowAction.Visible = false;
            // 
            // btnVoltageMap
            // 
            this.btnVoltageMap.Enabled = false;
            this.btnVoltageMap.Location = new System.Drawing.Point(234, 13);
            this.btnVoltageMap.Name = "btnVoltageMap";
            this.btnVoltageMap.Size = new System.Drawing.Size(90, 24);
            this.btnVoltageMap.TabIndex = 5;
            this.btnVoltageMap.Text = "Map Voltage";
            this.btnVoltageMap.UseVisualStyleBackColor = true;
            this.btnVoltageMap.Click += new System.EventHandler(this.btnVoltageMap_Click);
            // 
            // gbShowAction
            // 
            this.gbShowAction.Controls.Add(this.percentLbl);
            this.gbShowAction.Controls.Add(this.xfmrMVATxt);
            this.gbShowAction.Controls.Add(this.loadXfmrCheckBox);
            this.gbShowAction.Controls.Add(this.UnknownPhaseToOutOfService);
            this.gbShowAction.Controls.Add(this.loadSecNetCheckBox);
            this.gbShowAction.Controls.Add(this.chkShowAction);
            this.gbShowAction.Location = new System.Drawing.Point(8, 268);
            this.gbShowAction.Name = "gbShowAction";
            this.gbShowAction.Size = new System.Drawing.Size(356, 125);
            this.gbShowAction.TabIndex = 8;
            this.gbShowAction.TabStop = false;
            // 
            // percentLbl
            // 
            this.percentLbl.AutoSize = true;
            this.percentLbl.Location = new System.Drawing.Point(335, 21);
            this.percentLbl.Name = "percentLbl";
            this.percentLbl.Size = new System.Drawing.Size(15, 13);
            this.percentLbl.TabIndex = 6;
            this.percentLbl.Text = "%";
            // 
            // loadXfmrCheckBox
            // 
            this.loadXfmrCheckBox.AutoSize = true;
            this.loadXfmrCheckBox.Location = new System.Drawing.Point(16, 21);
            this.loadXfmrCheckBox.Name = "loadXfmrCheckBox";
            this.loadXfmrCheckBox.Size = new System.Drawing.Size(237, 17);
            this.loadXfmrCheckBox.TabIndex = 4;
            this.loadXfmrCheckBox.Text = "Add load to Dist. Xfmr - Loading of Xfmr MVA";
            this.loadXfmrCheckBox.UseVisualStyleBackColor = true;
            this.loadXfmrCheckBox.CheckStateChanged += new System.EventHandler(this.loadXfmrCheckBox_CheckStateChanged);
            // 
            // loadSecNetCheckBox
            // 
            this.loadSecNetCheckBox.AutoSize = true;
            this.loadSecNetCheckBox.Location = new System.Drawing.Point(16, 44);
            this.loadSecNetCheckBox.Name = "loadSecNetCheckBox";
            this.loadSecNetCheckBox.Size = new System.Drawing.Size(173, 17);
            this.loadSecNetCheckBox.TabIndex = 4;
            this.loadSecNetCheckBox.Text = "Add load to secondary network";
            this.loadSecNetCheckBox.UseVisualStyleBackColor = true;
            // 
            // gbMap
            // 
            this.gbMap.Controls.Add(this.btnMapData);
            this.gbMap.Controls.Add(this.chkApplyCode);
            this.gbMap.Controls.Add(this.btnVoltageMap);
            this.gbMap.Controls.Add(this.btnPhaseMap);
            this.gbMap.Location = new System.Drawing.Point(8, 155);
            this.gbMap.Name = "gbMap";
            this.gbMap.Size = new System.Drawing.Size(356, 65);
            this.gbMap.TabIndex = 9;
            this.gbMap.TabStop = false;
            // 
            // btnMapData
            // 
            this.btnMapData.Location = new System.Drawing.Point(29, 13);
            this.btnMapData.Name = "btnMapData";
            this.btnMapData.Size = new System.Drawing.Size(150, 44);
            this.btnMapData.TabIndex = 7;
            this.btnMapData.Text = "Map Data";
            this.btnMapData.Click += new System.EventHandler(this.btnMapData_Click);
            // 
            // chkApplyCode
            // 
            this.chkApplyCode.AutoSize = true;
            this.chkApplyCode.Location = new System.Drawing.Point(236, 40);
            this.chkApplyCode.Name = "chkApplyCode";
            this.chkApplyCode.Size = new System.Drawing.Size(90, 17);
            this.chkApplyCode.TabIndex = 6;
            this.chkApplyCode.Text = "Voltage Code";
            this.chkApplyCode.UseVisualStyleBackColor = true;
            this.chkApplyCode.CheckedChanged += new System.EventHandler(this.chkApplyCode_CheckedChanged);
            // 
            // btnPhaseMap
            // 
            this.btnPhaseMap.Enabled = false;
            this.btnPhaseMap.Location = new System.Drawing.Point(234, 13);
            this.btnPhaseMap.Name = "btnPhaseMap";
            this.btnPhaseMap.Size = new System.Drawing.Size(46, 24);
            this.btnPhaseMap.TabIndex = 2;
            this.btnPhaseMap.Text = "Map Phase";
            this.btnPhaseMap.Visible = false;
            this.btnPhaseMap.Click += new System.EventHandler(this.btnPhaseMap_Click);
            // 
            // button1
            // 
            this.button1.Enabled = false;
            this.button1.Location = new System.Drawing.Point(16, 168);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(74, 42);
            this.button1.TabIndex = 2;
            this.button1.Text = "&Map Data (Old)";
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.btnMap_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.xfmrGndBtn);
            this.groupBox2.Controls.Add(this.button2);
            this.groupBox2.Controls.Add(this.xfmrGndChk);
            this.groupBox2.Controls.Add(this.checkBox2);
            this.groupBox2.Controls.Add(this.button3);
            this.groupBox2.Controls.Add(this.button4);
            this.groupBox2.Location = new System.Drawing.Point(8, 155);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(356, 107);
            this.groupBox2.TabIndex = 9;
            this.groupBox2.TabStop = false;
            // 
            // xfmrGndBtn
            // 
            this.xfmrGndBtn.Location = new System.Drawing.Point(8, 13);
            this.xfmrGndBtn.Name = "xfmrGndBtn";
            this.xfmrGndBtn.Size = new System.Drawing.Size(120, 37);
            this.xfmrGndBtn.TabIndex = 7;
            this.xfmrGndBtn.Text = "XFMR Grounding";
            this.xfmrGndBtn.Click += new System.EventHandler(this.xfmrGndBtn_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(8, 61);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(120, 37);
            this.button2.TabIndex = 7;
            this.button2.Text = "Map Data";
            this.button2.Click += new System.EventHandler(this.btnMapData_Click);
            // 
            // xfmrGndChk
            // 
            this.xfmrGndChk.AutoSize = true;
            this.xfmrGndChk.Location = new System.Drawing.Point(138, 18);
            this.xfmrGndChk.Name = "xfmrGndChk";
            this.xfmrGndChk.Size = new System.Drawing.Size(167, 17);
            this.xfmrGndChk.TabIndex = 6;
            this.xfmrGndChk.Text = "Enforce Xfmr Grounding (3Ph)";
            this.xfmrGndChk.UseVisualStyleBackColor = true;
            this.xfmrGndChk.CheckedChanged += new System.EventHandler(this.xfmrGndChk_CheckedChanged);
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new System.Drawing.Point(261, 88);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(90, 17);
            this.checkBox2.TabIndex = 6;
            this.checkBox2.Text = "Voltage Code";
            this.checkBox2.UseVisualStyleBackColor = true;
            this.checkBox2.Visible = false;
            this.checkBox2.CheckedChanged += new System.EventHandler(this.chkApplyCode_CheckedChanged);
            // 
            // button3
            // 
            this.button3.Enabled = false;
            this.button3.Location = new System.Drawing.Point(259, 61);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(90, 24);
            this.button3.TabIndex = 5;
            this.button3.Text = "Map Voltage";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Visible = false;
            this.button3.Click += new System.EventHandler(this.btnVoltageMap_Click);
            // 
            // button4
            // 
            this.button4.Enabled = false;
            this.button4.Location = new System.Drawing.Point(259, 61);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(46, 24);
            this.button4.TabIndex = 2;
            this.button4.Text = "Map Phase";
            this.button4.Visible = false;
            this.button4.Click += new System.EventHandler(this.btnPhaseMap_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.button5);
            this.groupBox3.Controls.Add(this.button7);
            this.groupBox3.Controls.Add(this.btnSync);
            this.groupBox3.Location = new System.Drawing.Point(8, 399);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(356, 61);
            this.groupBox3.TabIndex = 8;
            this.groupBox3.TabStop = false;
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(244, 19);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(96, 32);
            this.button5.TabIndex = 4;
            this.button5.Text = "&Close";
            this.button5.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // button7
            // 
            this.button7.Location = new System.Drawing.Point(8, 19);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(96, 32);
            this.button7.TabIndex = 19;
            this.button7.Text = "&Help";
            this.button7.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // btnSync
            // 
            this.btnSync.Location = new System.Drawing.Point(126, 19);
            this.btnSync.Name = "btnSync";
            this.btnSync.Size = new System.Drawing.Size(96, 32);
            this.btnSync.TabIndex = 3;
            this.btnSync.Text = "&Generate XML";
            this.btnSync.Click += new System.EventHandler(this.btnSync_Click);
            // 
            // xfmrMVATxt
            // 
            this.xfmrMVATxt.AllowSpace = false;
            this.xfmrMVATxt.Location = new System.Drawing.Point(259, 18);
            this.xfmrMVATxt.Name = "xfmrMVATxt";
            this.xfmrMVATxt.Size = new System.Drawing.Size(70, 20);
            this.xfmrMVATxt.TabIndex = 5;
            this.xfmrMVATxt.TextChanged += new System.EventHandler(this.xfmrMVATxt_TextChanged);
            // 
            // UnknownPhaseToOutOfService
            // 
            this.UnknownPhaseToOutOfService.AutoSize = true;
            this.UnknownPhaseToOutOfService.Location = new System.Drawing.Point(16, 67);
            this.UnknownPhaseToOutOfService.Name = "UnknownPhaseToOutOfService";
            this.UnknownPhaseToOutOfService.Size = new System.Drawing.Size(207, 17);
            this.UnknownPhaseToOutOfService.TabIndex = 4;
            this.UnknownPhaseToOutOfService.Text = "Set Unknown Phase to Out of Service";
            this.UnknownPhaseToOutOfService.UseVisualStyleBackColor = true;
            // 
            // OneWayDataSync
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(377, 472);
            this.Controls.Add(this.gbTo);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.gbFrom);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.gbShowAction);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.gbMap);
            this.Controls.Add(this.btnMap);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OneWayDataSync";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "0x75001";
            this.Text = "Data Synchronization";
            this.gbFrom.ResumeLayout(false);
            this.gbTo.ResumeLayout(false);
            this.gbShowAction.ResumeLayout(false);
            this.gbShowAction.PerformLayout();
            this.gbMap.ResumeLayout(false);
            this.gbMap.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.ResumeLayout(false);

		}
        #endregion

        public DialogResult SetDefaults
        {
            get
            {
                return m_SetDefaults;
            }
            set
            {
                m_SetDefaults = value;
            }
        }
        public stPDet ProjectDetails
        {
            get
            {
                return m_Det;
            }
            set
            {
                m_Det = value;
            }
        }
        public bool ShowActionDialog
        {
            get
            {
                return !chkShowAction.Checked;
            }
        }
        public bool CheckVoltageCode
        {
            get
            {
                return !chkApplyCode.Checked;
            }
        }
        private System.Windows.Forms.Button btnMapData;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Button btnSync;
        private System.Windows.Forms.Button button7;
        public bool m_bIsNewProject;
        private NumericTextBox xfmrMVATxt;
        public System.Windows.Forms.CheckBox loadXfmrCheckBox;
        public System.Windows.Forms.CheckBox loadSecNetCheckBox;
        private System.Windows.Forms.Label percentLbl;
        private System.Windows.Forms.Button xfmrGndBtn;
        private System.Windows.Forms.CheckBox xfmrGndChk;
        public System.Windows.Forms.CheckBox UnknownPhaseToOutOfService;
        private System.ComponentModel.Container components;

        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void btnSync_Click(object sender, EventArgs e)
        {
            bAddXfmrLoads = loadXfmrCheckBox.Checked;
            bAddSecLoads = loadSecNetCheckBox.Checked;
            if (bAddXfmrLoads)
            {
                if (this.xfmrMVATxt.Text.Length > 0)
                {
                    nXfmrMVATxt = Convert.ToDouble(this.xfmrMVATxt.Text);
                }
                else
                {
                    nXfmrMVATxt = 0;
                }
            }
            #region Grounding Settings
            if (this.xfmrGndChk.Checked==true)
            {
                useXfmrGrounding = 1;
            }
            else
            {
                useXfmrGrounding = 0;
            }

            priXfmrGrounding = primaryGrounding;
            secXfmrGrounding = secondaryGrounding;
            #endregion       

            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnMap_Click(object sender, EventArgs e)
        {
        }
        private void btnHelp_Click(object sender, EventArgs e)
        {
            string s = this.Tag.ToString();
            NortaNo.NORRITIXHelp(this.Handle, Convert.ToUInt64(s, 16));
        }

		private void btnVoltageMap_Click(object sender, System.EventArgs e)
		{
		}

        private void chkApplyCode_CheckedChanged(object sender, EventArgs e)
        {
            if (chkApplyCode.Checked == false)
            {
                this.btnVoltageMap.Enabled = false;
            }
            else
            {
                this.btnVoltageMap.Enabled = true;
            }
        }

        private void btnPhaseMap_Click(object sender, EventArgs e)
        {
        }

        private void btnMapData_Click(object sender, EventArgs e)
        {
            GisMapping gisMapping = new GisMapping(m_bIsNewProject, SubTypesCodes, m_ProjectPathAndName, m_FieldTable, m_htPhasesFromESRI, htNominalVoltage, htOperatingVoltage, htLowSideVoltage,htMaxOperatingVoltage, m_htLineConfigsFromESRI, m_htLineXFMRGrdConfigsFromESRI, m_htCableXFMRGrdConfigsFromESRI, m_htLineCondTypesFromESRI, m_htCableCondTypesFromESRI);
            gisMapping.ShowDialog();
            gisMapping.Dispose();
        }

        private void loadXfmrCheckBox_CheckStateChanged(object sender, EventArgs e)
        {
            if (this.loadXfmrCheckBox.Checked == true)
            {
                this.xfmrMVATxt.Visible = true;
                this.percentLbl.Visible = true;
            }
            else
            {
                this.xfmrMVATxt.Visible = false;
                this.percentLbl.Visible = false;
            }
        }

        private void xfmrMVATxt_TextChanged(object sender, EventArgs e)
        {
            if (this.xfmrMVATxt.Text.Length > 0)
            {
                this.loadXfmrCheckBox.Checked = true;
            }
        }

        #region Transformer Grounding
        private void UpdateXfmrGndState()
        {
            if (xfmrGndChk.Checked)
            {
                xfmrGndBtn.Enabled = true;
            }
            else
            {
                xfmrGndBtn.Enabled = false;
            }
        }

        private void xfmrGndChk_CheckedChanged(object sender, EventArgs e)
        {
            UpdateXfmrGndState();
        }

        private void xfmrGndBtn_Click(object sender, EventArgs e)
        {
            //Convert to pri/sec grounding
            priXfmrGrounding = primaryGrounding;
            secXfmrGrounding = secondaryGrounding;

            XfmrGnding xfmrGndingDlg = new XfmrGnding(priXfmrGrounding, secXfmrGrounding);
            xfmrGndingDlg.ShowDialog();

            primaryGrounding = xfmrGndingDlg.primaryGrounding;
            secondaryGrounding = xfmrGndingDlg.secGrounding;

        }
        #endregion
    }
}
