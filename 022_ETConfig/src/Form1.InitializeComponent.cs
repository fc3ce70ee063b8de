/*
 * Builds the configuration window's controls: creates each one, suspends layout and begins
 * initialization, sets up the server, database and apply controls, then passes the rest to six
 * further parts in order.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;

using System.Timers;

using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Security.Principal;
using System.Security.AccessControl;
using System.Security.Cryptography.X509Certificates;
using System.Xml.Serialization;

using Microsoft.Win32;



using Opc.Ua;
using Opc.Ua.Configuration;

using MongoDB.Bson;
using MongoDB.Bson.Serialization;
using MongoDB.Bson.Serialization.Attributes;
using MongoDB.Driver;

namespace ETConfig
{
	public partial class Form1 : System.Windows.Forms.Form, IMessageSink
	{
        /// <summary>
        /// Every control is created before any property is set. The server-count spinner is capped
        /// at 4 and starts at 1.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.numericUpDownNumServers = new Syncfusion.Windows.Forms.Tools.NumericUpDownExt();
            this.label1 = new System.Windows.Forms.Label();
            this.comboPMServer1 = new Syncfusion.Windows.Forms.Tools.ComboBoxAdv();
            this.comboPMServer2 = new Syncfusion.Windows.Forms.Tools.ComboBoxAdv();
            this.comboPMServer3 = new Syncfusion.Windows.Forms.Tools.ComboBoxAdv();
            this.comboPMServer4 = new Syncfusion.Windows.Forms.Tools.ComboBoxAdv();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.comboSnapshot4 = new Syncfusion.Windows.Forms.Tools.ComboBoxAdv();
            this.comboSnapshot3 = new Syncfusion.Windows.Forms.Tools.ComboBoxAdv();
            this.comboSnapshot2 = new Syncfusion.Windows.Forms.Tools.ComboBoxAdv();
            this.comboSnapshot1 = new Syncfusion.Windows.Forms.Tools.ComboBoxAdv();
            this.label8 = new System.Windows.Forms.Label();
            this.comboInterchange4 = new Syncfusion.Windows.Forms.Tools.ComboBoxAdv();
            this.comboInterchange3 = new Syncfusion.Windows.Forms.Tools.ComboBoxAdv();
            this.comboInterchange2 = new Syncfusion.Windows.Forms.Tools.ComboBoxAdv();
            this.comboInterchange1 = new Syncfusion.Windows.Forms.Tools.ComboBoxAdv();
            this.buttonApply = new System.Windows.Forms.Button();
            this.buttonVerify2 = new System.Windows.Forms.Button();
            this.labelDirToProcess = new System.Windows.Forms.Label();
            this.buttonEditOpcDemoTxt = new Syncfusion.Windows.Forms.Tools.ButtonEdit();
            this.buttonBrowseTxtFile = new Syncfusion.Windows.Forms.Tools.ButtonEditChildButton();
            this.label10 = new System.Windows.Forms.Label();
            this.labelMachineName = new System.Windows.Forms.Label();
            this.labelMessage = new System.Windows.Forms.Label();
            this.folderBrowser1 = new Syncfusion.Windows.Forms.FolderBrowser(this.components);
            this.label11 = new System.Windows.Forms.Label();
            this.buttonEditSqlDataPath = new Syncfusion.Windows.Forms.Tools.ButtonEdit();
            this.buttonBrowseSQLDataPath = new Syncfusion.Windows.Forms.Tools.ButtonEditChildButton();
            this.buttonAutoCheckSqlDataPath = new Syncfusion.Windows.Forms.Tools.ButtonEditChildButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.comboPBServer = new Syncfusion.Windows.Forms.Tools.ComboBoxAdv();
            this.checkBoxServer4 = new System.Windows.Forms.CheckBox();
            this.checkBoxServer3 = new System.Windows.Forms.CheckBox();
            this.checkBoxServer1 = new System.Windows.Forms.CheckBox();
            this.checkBoxServer2 = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.comboPBDBServer = new Syncfusion.Windows.Forms.Tools.ComboBoxAdv();
            this.textBoxResults = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.numericUpDownServerNum = new Syncfusion.Windows.Forms.Tools.NumericUpDownExt();
            this.label13 = new System.Windows.Forms.Label();
            this.numericUpDownConsoleNum = new Syncfusion.Windows.Forms.Tools.NumericUpDownExt();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.checkBoxConsolePSMSMode = new System.Windows.Forms.CheckBox();
            this.textBoxServerConsoleControl = new System.Windows.Forms.TextBox();
            this.textBoxServerConsoleSTLF = new System.Windows.Forms.TextBox();
            this.textBoxServerConsoleSSM = new System.Windows.Forms.TextBox();
            this.textBoxServerConsoleITS = new System.Windows.Forms.TextBox();
            this.textBoxServerConsoleAGC = new System.Windows.Forms.TextBox();
            this.textBoxServerConsoleILS = new System.Windows.Forms.TextBox();
            this.textBoxServerConsolePrimary = new System.Windows.Forms.TextBox();
            this.checkBoxServerConsoleControl = new System.Windows.Forms.CheckBox();
            this.checkBoxServerConsoleSSM = new System.Windows.Forms.CheckBox();
            this.checkBoxServerConsoleSTLF = new System.Windows.Forms.CheckBox();
            this.checkBoxServerConsoleITS = new System.Windows.Forms.CheckBox();
            this.checkBoxServerConsoleAGC = new System.Windows.Forms.CheckBox();
            this.checkBoxServerConsoleILS = new System.Windows.Forms.CheckBox();
            this.checkBoxServerConsolePrimary = new System.Windows.Forms.CheckBox();
            this.checkBoxConsoleAcceptSSM = new System.Windows.Forms.CheckBox();
            this.checkBoxConsoleAcceptSTLF = new System.Windows.Forms.CheckBox();
            this.checkBoxConsoleAcceptITS = new System.Windows.Forms.CheckBox();
            this.checkBoxConsoleAcceptAGC = new System.Windows.Forms.CheckBox();
            this.checkBoxConsoleAcceptILS = new System.Windows.Forms.CheckBox();
            this.checkBoxConsoleAcceptPrimary = new System.Windows.Forms.CheckBox();
            this.textBoxILSTag = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.buttonEditMirrorChanged = new Syncfusion.Windows.Forms.Tools.ButtonEdit();
            this.buttonBrowseMirrorChanged = new Syncfusion.Windows.Forms.Tools.ButtonEditChildButton();
            this.label27 = new System.Windows.Forms.Label();
            this.buttonEditRemoteLink = new Syncfusion.Windows.Forms.Tools.ButtonEdit();
            this.buttonBrowseRemoteLink = new Syncfusion.Windows.Forms.Tools.ButtonEditChildButton();
            this.label26 = new System.Windows.Forms.Label();
            this.buttonEditMirrorDeactivate = new Syncfusion.Windows.Forms.Tools.ButtonEdit();
            this.buttonBrowseMirrorDeactivate = new Syncfusion.Windows.Forms.Tools.ButtonEditChildButton();
            this.label25 = new System.Windows.Forms.Label();
            this.buttonEditMirrorActivate = new Syncfusion.Windows.Forms.Tools.ButtonEdit();
            this.buttonBrowseMirrorActivate = new Syncfusion.Windows.Forms.Tools.ButtonEditChildButton();
            this.checkBoxInitialMirroring = new System.Windows.Forms.CheckBox();
            this.integerTextBoxPmRoundTrip = new Syncfusion.Windows.Forms.Tools.IntegerTextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.integerTextBoxPmTimeout = new Syncfusion.Windows.Forms.Tools.IntegerTextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.integerTextBoxSkaSend = new Syncfusion.Windows.Forms.Tools.IntegerTextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.integerTextBoxKaTimeout = new Syncfusion.Windows.Forms.Tools.IntegerTextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.numericUpDownPBConsoleNum = new Syncfusion.Windows.Forms.Tools.NumericUpDownExt();
            this.integerTextBoxPBDaysAttached = new Syncfusion.Windows.Forms.Tools.IntegerTextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.integerTextBoxPBDaysTotal = new Syncfusion.Windows.Forms.Tools.IntegerTextBox();
            this.label40 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.integerTextBoxArcDaysTotal = new Syncfusion.Windows.Forms.Tools.IntegerTextBox();
            this.label41 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.integerTextBoxArcDaysAttached = new Syncfusion.Windows.Forms.Tools.IntegerTextBox();
            this.label43 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.integerTextBoxArcMonthsTotal = new Syncfusion.Windows.Forms.Tools.IntegerTextBox();
            this.label45 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.integerTextBoxArcMonthsAttached = new Syncfusion.Windows.Forms.Tools.IntegerTextBox();
            this.label47 = new System.Windows.Forms.Label();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.textBox_AdditionalPathsToMonitor = new System.Windows.Forms.TextBox();
            this.label84 = new System.Windows.Forms.Label();
            this.checkBoxDSDeleteSummaryDbs = new System.Windows.Forms.CheckBox();
            this.labelDSDatabaseInstance = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.integerTextBoxDiskSpaceExtra = new Syncfusion.Windows.Forms.Tools.IntegerTextBox();
            this.label53 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.integerTextBoxDiskSpaceCritical = new Syncfusion.Windows.Forms.Tools.IntegerTextBox();
            this.label51 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.integerTextBoxDiskSpaceMarginal = new Syncfusion.Windows.Forms.Tools.IntegerTextBox();
            this.label49 = new System.Windows.Forms.Label();
            this.buttonAutoCheckPBSqlDataPath = new Syncfusion.Windows.Forms.Tools.ButtonEditChildButton();
            this.buttonEditImageDir = new Syncfusion.Windows.Forms.Tools.ButtonEdit();
            this.buttonBrowseImageDir = new Syncfusion.Windows.Forms.Tools.ButtonEditChildButton();
            this.label55 = new System.Windows.Forms.Label();
            this.buttonCopyConsole = new System.Windows.Forms.Button();
            this.buttonFillServerActivationConsoles = new System.Windows.Forms.Button();
            this.checkBoxConsoleCanControl = new System.Windows.Forms.CheckBox();
            this.buttonCopyConsoleAllActive = new System.Windows.Forms.Button();
            this.integerTextBoxPsmsBasePort = new Syncfusion.Windows.Forms.Tools.IntegerTextBox();
            this.label60 = new System.Windows.Forms.Label();
            this.label61 = new System.Windows.Forms.Label();
            this.textBoxSkaGroupTagBase = new System.Windows.Forms.TextBox();
            this.label62 = new System.Windows.Forms.Label();
            this.textBoxSkaGroupTagRemote = new System.Windows.Forms.TextBox();
            this.buttonConsoleSetAllowAll = new System.Windows.Forms.Button();
            this.buttonConsoleSetAllowNone = new System.Windows.Forms.Button();
            this.buttonEditPBSqlDataPath = new Syncfusion.Windows.Forms.Tools.ButtonEdit();
            this.buttonBrowsePBSQLDataPath = new Syncfusion.Windows.Forms.Tools.ButtonEditChildButton();
            this.checkBoxRegisterDLLs = new System.Windows.Forms.CheckBox();
            this.buttonClearDatabase = new System.Windows.Forms.Button();
            this.label56 = new System.Windows.Forms.Label();
            this.comboBoxDcomIdentity = new System.Windows.Forms.ComboBox();
            this.checkBoxAdvServerPersistCommands = new System.Windows.Forms.CheckBox();
            this.checkBoxAdvServerCountChanges = new System.Windows.Forms.CheckBox();
            this.integerTextBoxOPCDemoScanRate = new Syncfusion.Windows.Forms.Tools.IntegerTextBox();
            this.label58 = new System.Windows.Forms.Label();
            this.integerTextBoxPMServerScanRate = new Syncfusion.Windows.Forms.Tools.IntegerTextBox();
            this.label57 = new System.Windows.Forms.Label();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.textBoxAdditionalOPCServers = new System.Windows.Forms.TextBox();
            this.buttonPSMSServiceInstall = new System.Windows.Forms.Button();
            this.buttonPSMSServiceRemove = new System.Windows.Forms.Button();
            this.textBoxPSMSServiceDependencies = new System.Windows.Forms.TextBox();
            this.checkBoxPSMSServiceAutoInstall = new System.Windows.Forms.CheckBox();
            this.checkBoxDcomAutoInstall = new System.Windows.Forms.CheckBox();
            this.buttonDcomInstall = new System.Windows.Forms.Button();
            this.checkBoxDcomAllLordelin = new System.Windows.Forms.CheckBox();
            this.checkBoxDcomAllUsedOpcServer = new System.Windows.Forms.CheckBox();
            this.checkBoxSyncReadCache = new System.Windows.Forms.CheckBox();
            this.checkBoxServerLogPrimary = new System.Windows.Forms.CheckBox();
            this.checkBoxServerLogILS = new System.Windows.Forms.CheckBox();
            this.checkBoxServerLogAGC = new System.Windows.Forms.CheckBox();
            this.checkBoxServerLogITS = new System.Windows.Forms.CheckBox();
            this.checkBoxServerLogSSM = new System.Windows.Forms.CheckBox();
            this.checkBoxServerLogSTLF = new System.Windows.Forms.CheckBox();
            this.label68 = new System.Windows.Forms.Label();
            this.checkBoxServerLogServerStatus = new System.Windows.Forms.CheckBox();
            this.integerTextBoxServerTraceFlags = new Syncfusion.Windows.Forms.Tools.IntegerTextBox();
            this.checkBoxSaveRelative = new System.Windows.Forms.CheckBox();
            this.buttonCopy = new System.Windows.Forms.Button();
            this.buttonCopyCurrentConfig = new System.Windows.Forms.Button();
            this.checkBoxCopyMasterConfigFiles = new System.Windows.Forms.CheckBox();
            this.checkBoxCreateOnlineTools = new System.Windows.Forms.CheckBox();
            this.integerTextBoxAdvServSLECycleTime = new Syncfusion.Windows.Forms.Tools.IntegerTextBox();
            this.integerTextBoxAdvServSLETimeout = new Syncfusion.Windows.Forms.Tools.IntegerTextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.checkBoxAdvServerLogSLE = new System.Windows.Forms.CheckBox();
            this.integerTextBoxServerScanTimeoutAlarm = new Syncfusion.Windows.Forms.Tools.IntegerTextBox();
            this.integerTextBoxServerScanTimeoutWarning = new Syncfusion.Windows.Forms.Tools.IntegerTextBox();
            this.label69 = new System.Windows.Forms.Label();
            this.label70 = new System.Windows.Forms.Label();
            this.numericUpDownDelayOPCClients = new Syncfusion.Windows.Forms.Tools.NumericUpDownExt();
            this.label67 = new System.Windows.Forms.Label();
            this.integerTextBoxAdvServerFunlDelay = new Syncfusion.Windows.Forms.Tools.IntegerTextBox();
            this.numericUpDownDelayOPCGroups = new Syncfusion.Windows.Forms.Tools.NumericUpDownExt();
            this.label14 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label71 = new System.Windows.Forms.Label();
            this.integerTextBoxPBFullDataIters = new Syncfusion.Windows.Forms.Tools.IntegerTextBox();
            this.label72 = new System.Windows.Forms.Label();
            this.checkBoxAutoAcknowledgeAlarms = new System.Windows.Forms.CheckBox();
            this.checkBoxAdvServerRunSLE = new System.Windows.Forms.CheckBox();
            this.integerTextBoxMaxLocksPerFile = new Syncfusion.Windows.Forms.Tools.IntegerTextBox();
            this.checkBoxTransformerTapTagsByPercent = new System.Windows.Forms.CheckBox();
            this.integerTextBoxTransformerTapTagsMinPosition = new Syncfusion.Windows.Forms.Tools.IntegerTextBox();
            this.label73 = new System.Windows.Forms.Label();
            this.label74 = new System.Windows.Forms.Label();
            this.numericUpDownInitialLoadCategory = new System.Windows.Forms.NumericUpDown();
            this.checkBoxUpdateInitialLoadCategory = new System.Windows.Forms.CheckBox();
            this.checkBoxGoOnlineDirectly = new System.Windows.Forms.CheckBox();
            this.checkBoxShowRTToolbar = new System.Windows.Forms.CheckBox();
            this.label75 = new System.Windows.Forms.Label();
            this.textBoxGoOnlineArguments = new System.Windows.Forms.TextBox();
            this.label65 = new System.Windows.Forms.Label();
            this.textBoxOpcuaTemplateTagWrite = new System.Windows.Forms.TextBox();
            this.label66 = new System.Windows.Forms.Label();
            this.textBoxOpcuaTemplateTagView = new System.Windows.Forms.TextBox();
            this.label64 = new System.Windows.Forms.Label();
            this.textBoxOpcuaTemplateNodeView = new System.Windows.Forms.TextBox();
            this.label63 = new System.Windows.Forms.Label();
            this.textBoxOpcuaTemplateServerStatusSet = new System.Windows.Forms.TextBox();
            this.label59 = new System.Windows.Forms.Label();
            this.textBoxOpcuaTemplateServerStatusView = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.numericUpDownExtUAServerConsoleNum = new Syncfusion.Windows.Forms.Tools.NumericUpDownExt();
            this.buttonEditOPCDemoMonitorTextFile = new Syncfusion.Windows.Forms.Tools.ButtonEdit();
            this.buttonBrowseOPCDemoMonitorTextFile = new Syncfusion.Windows.Forms.Tools.ButtonEditChildButton();
            this.buttonEditPBSqlLogsDataPath = new Syncfusion.Windows.Forms.Tools.ButtonEdit();
            this.buttonBrowsePBSQLLogsDataPath = new Syncfusion.Windows.Forms.Tools.ButtonEditChildButton();
            this.buttonAutoCheckPBSqlLogsDataPath = new Syncfusion.Windows.Forms.Tools.ButtonEditChildButton();
            this.buttonEditSqlLogsDataPath = new Syncfusion.Windows.Forms.Tools.ButtonEdit();
            this.buttonBrowseSQLLogsDataPath = new Syncfusion.Windows.Forms.Tools.ButtonEditChildButton();
            this.buttonAutoCheckSqlLogsDataPath = new Syncfusion.Windows.Forms.Tools.ButtonEditChildButton();
            this.checkBoxIncludePrimaryConsoleWhenLogging = new System.Windows.Forms.CheckBox();
            this.radioXml = new System.Windows.Forms.RadioButton();
            this.radioText = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageSystemConfig = new System.Windows.Forms.TabPage();
            this.label81 = new System.Windows.Forms.Label();
            this.label82 = new System.Windows.Forms.Label();
            this.buttonPrev = new System.Windows.Forms.Button();
            this.buttonNext = new System.Windows.Forms.Button();
            this.comboBoxCurrentConfig = new System.Windows.Forms.ComboBox();
            this.tabPageOverview = new System.Windows.Forms.TabPage();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.buttonFillRemotePaths = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.ColumnOverviewActive = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColumnOverviewConfigName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnOverviewMachine = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnOverviewNumServers = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnOverviewServerNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnOverviewConsoleNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnOverviewPBConsoleNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnOverviewLocalPath = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnOverviewRemotePath = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnOverviewObjectPointer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.buttonEditConfigFileSource = new Syncfusion.Windows.Forms.Tools.ButtonEdit();
            this.buttonBrowseConfigFileSource = new Syncfusion.Windows.Forms.Tools.ButtonEditChildButton();
            this.textBoxResults2 = new System.Windows.Forms.TextBox();
            this.buttonApplyCurrent = new System.Windows.Forms.Button();
            this.buttonApplyAllActive = new System.Windows.Forms.Button();
            this.buttonVerify = new System.Windows.Forms.Button();
            this.tabPageDBStorage = new System.Windows.Forms.TabPage();
            this.splitContainer7 = new System.Windows.Forms.SplitContainer();
            this.groupBoxMongoDB = new System.Windows.Forms.GroupBox();
            this.Combo_EventCollectionType = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.buttonEdit_MongoBinariesFolder = new Syncfusion.Windows.Forms.Tools.ButtonEdit();
            this.buttonBrowse_MongoBinariesFolder = new Syncfusion.Windows.Forms.Tools.ButtonEditChildButton();
            this.textBox_ScadaLibraryConnectionString = new System.Windows.Forms.TextBox();
            this.textBoxExt1 = new Syncfusion.Windows.Forms.Tools.TextBoxExt();
            this.textBox_ScadaConfigurationConnectionString = new System.Windows.Forms.TextBox();
            this.Label_MongoBinariesFolder = new System.Windows.Forms.Label();
            this.Label_ScadaLibraryConnectionString = new System.Windows.Forms.Label();
            this.Label_ScadaConfigurationConnectionString = new System.Windows.Forms.Label();
            this.textBox_EventLoggingConnectionString = new System.Windows.Forms.TextBox();
            this.Label_EventLoggingConnectionString = new System.Windows.Forms.Label();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.textBox_GrantAccess = new System.Windows.Forms.TextBox();
            this.label80 = new System.Windows.Forms.Label();
            this.groupBoxDBSPlayback = new System.Windows.Forms.GroupBox();
            this.labelDBStorageNum = new System.Windows.Forms.Label();
            this.buttonPrev6 = new System.Windows.Forms.Button();
            this.buttonNext6 = new System.Windows.Forms.Button();
            this.comboBoxCurrentConfig6 = new System.Windows.Forms.ComboBox();
            this.tabPageAdvConsole = new System.Windows.Forms.TabPage();
            this.splitContainer6 = new System.Windows.Forms.SplitContainer();
            this.groupBoxAdvConsole2 = new System.Windows.Forms.GroupBox();
            this.groupBoxAdvConsole1 = new System.Windows.Forms.GroupBox();
            this.comboBoxConsoleLogon = new System.Windows.Forms.ComboBox();
            this.labelConsoleLogon = new System.Windows.Forms.Label();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.groupBox19 = new System.Windows.Forms.GroupBox();
            this.groupBox18 = new System.Windows.Forms.GroupBox();
            this.labelAdvConsoleNum = new System.Windows.Forms.Label();
            this.buttonPrev3 = new System.Windows.Forms.Button();
            this.buttonNext3 = new System.Windows.Forms.Button();
            this.comboBoxCurrentConfig3 = new System.Windows.Forms.ComboBox();
            this.tabPageAdvServer = new System.Windows.Forms.TabPage();
            this.buttonRunPSEdit = new System.Windows.Forms.Button();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.groupBox20 = new System.Windows.Forms.GroupBox();
            this.groupBox17 = new System.Windows.Forms.GroupBox();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.integerTextBoxILSWordBuffer = new Syncfusion.Windows.Forms.Tools.IntegerTextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.integerTextBoxILSDelay = new Syncfusion.Windows.Forms.Tools.IntegerTextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.checkBoxILSPLCUsesArray = new System.Windows.Forms.CheckBox();
            this.label29 = new System.Windows.Forms.Label();
            this.labelAdvServerNum = new System.Windows.Forms.Label();
            this.buttonPrev2 = new System.Windows.Forms.Button();
            this.buttonNext2 = new System.Windows.Forms.Button();
            this.comboBoxCurrentConfig2 = new System.Windows.Forms.ComboBox();
            this.tabPageMultiServer = new System.Windows.Forms.TabPage();
            this.groupBox21 = new System.Windows.Forms.GroupBox();
            this.comboBoxPMServerStartMode = new System.Windows.Forms.ComboBox();
            this.labelPMServerStartMode = new System.Windows.Forms.Label();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.buttonPrev5 = new System.Windows.Forms.Button();
            this.buttonNext5 = new System.Windows.Forms.Button();
            this.comboBoxCurrentConfig5 = new System.Windows.Forms.ComboBox();
            this.labelMultiServerNum = new System.Windows.Forms.Label();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButtonRemoteServerSite = new System.Windows.Forms.RadioButton();
            this.radioButtonBaseServerSite = new System.Windows.Forms.RadioButton();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.tabPageConsoleControl = new System.Windows.Forms.TabPage();
            this.groupBoxConsoleControlTest = new System.Windows.Forms.GroupBox();
            this.numericUpDownCCTestRegion = new Syncfusion.Windows.Forms.Tools.NumericUpDownExt();
            this.numericUpDownCCTestZone = new Syncfusion.Windows.Forms.Tools.NumericUpDownExt();
            this.numericUpDownCCTestArea = new Syncfusion.Windows.Forms.Tools.NumericUpDownExt();
            this.labelCCTestGCM = new System.Windows.Forms.Label();
            this.labelCCTestGC = new System.Windows.Forms.Label();
            this.labelCCTestPD = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.labelConsoleControlNum = new System.Windows.Forms.Label();
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            this.ColumnConCtrlActive = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColumnConCtrlConsoleNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnConCtrlPD_A = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ColumnConCtrlPD_Z = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ColumnConCtrlPD_R = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ColumnConCtrlGC_A = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ColumnConCtrlGC_Z = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ColumnConCtrlGC_R = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ColumnConCtrlGCM_A = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ColumnConCtrlGCM_Z = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ColumnConCtrlGCM_R = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ColumnConsoleControlObjectPointer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.buttonPrev4 = new System.Windows.Forms.Button();
            this.buttonNext4 = new System.Windows.Forms.Button();
            this.comboBoxCurrentConfig4 = new System.Windows.Forms.ComboBox();
            this.tabPageOPC = new System.Windows.Forms.TabPage();
            this.buttonPrev7 = new System.Windows.Forms.Button();
            this.buttonNext7 = new System.Windows.Forms.Button();
            this.comboBoxCurrentConfig7 = new System.Windows.Forms.ComboBox();
            this.splitContainer5 = new System.Windows.Forms.SplitContainer();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.groupBoxDcomSettings = new System.Windows.Forms.GroupBox();
            this.groupBoxScanRates = new System.Windows.Forms.GroupBox();
            this.label78 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox16 = new System.Windows.Forms.GroupBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.doubleTextBoxAdvServerTiePDReactance = new Syncfusion.Windows.Forms.Tools.DoubleTextBox();
            this.doubleTextBoxTiePDResistance = new Syncfusion.Windows.Forms.Tools.DoubleTextBox();
            this.doubleTextBoxAdvServerLoadWeight = new Syncfusion.Windows.Forms.Tools.DoubleTextBox();
            this.doubleTextBoxAdvServerObjMultiplier = new Syncfusion.Windows.Forms.Tools.DoubleTextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.labelOPCnum = new System.Windows.Forms.Label();
            this.tabPageOPCUACertificate = new System.Windows.Forms.TabPage();
            this.label79 = new System.Windows.Forms.Label();
            this.textBox_DomainComponent = new System.Windows.Forms.TextBox();
            this.textBox_UAServerName = new System.Windows.Forms.TextBox();
            this.radioConsole = new System.Windows.Forms.RadioButton();
            this.radioServer = new System.Windows.Forms.RadioButton();
            this.label77 = new System.Windows.Forms.Label();
            this.label76 = new System.Windows.Forms.Label();
            this.buttonUpdateUA = new System.Windows.Forms.Button();
            this.buttonRefreshConfig = new System.Windows.Forms.Button();
            this.buttonEraseCertificate = new System.Windows.Forms.Button();
            this.buttonCreateCertificate = new System.Windows.Forms.Button();
            this.dataGridViewUASecurity = new System.Windows.Forms.DataGridView();
            this.ActiveColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ApplicationColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CertificateColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.KeyColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RequiredGroupColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AppLocationColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BrowseColumn = new System.Windows.Forms.DataGridViewButtonColumn();
            this.groupBoxOPCUA = new System.Windows.Forms.GroupBox();
            this.comboBoxCurrentConfig8 = new System.Windows.Forms.ComboBox();
            this.buttonNext8 = new System.Windows.Forms.Button();
            this.buttonPrev8 = new System.Windows.Forms.Button();
            this.tabPage_OnlineToolbar = new System.Windows.Forms.TabPage();
            this.comboBoxCurrentConfig9 = new System.Windows.Forms.ComboBox();
            this.buttonNext9 = new System.Windows.Forms.Button();
            this.buttonPrev9 = new System.Windows.Forms.Button();
            this.dataGridView_OLToolbar = new System.Windows.Forms.DataGridView();
            this.AllViews = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ButtonPosition = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.DisplayName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tooltip = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Command = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.AdditionalParam = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BgColor = new System.Windows.Forms.DataGridViewButtonColumn();
            this.TextColor = new System.Windows.Forms.DataGridViewButtonColumn();
            this.ActiveView = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.button_delete = new System.Windows.Forms.Button();
            this.button_add = new System.Windows.Forms.Button();
            this.groupBox_header = new System.Windows.Forms.GroupBox();
            this.comboBox_column = new System.Windows.Forms.ComboBox();
            this.comboBox_row = new System.Windows.Forms.ComboBox();
            this.label_column = new System.Windows.Forms.Label();
            this.label_row = new System.Windows.Forms.Label();
            this.checkbox_overwrite = new System.Windows.Forms.CheckBox();
            this.label_overwrite = new System.Windows.Forms.Label();
            this.groupBox22 = new System.Windows.Forms.GroupBox();
            this.integerTextOpcLogDays = new Syncfusion.Windows.Forms.Tools.IntegerTextBox();
            this.label54 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNumServers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboPMServer1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboPMServer2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboPMServer3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboPMServer4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboSnapshot4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboSnapshot3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboSnapshot2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboSnapshot1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboInterchange4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboInterchange3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboInterchange2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboInterchange1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditOpcDemoTxt)).BeginInit();
            this.buttonEditOpcDemoTxt.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditSqlDataPath)).BeginInit();
            this.buttonEditSqlDataPath.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboPBServer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboPBDBServer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownServerNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownConsoleNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditMirrorChanged)).BeginInit();
            this.buttonEditMirrorChanged.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditRemoteLink)).BeginInit();
            this.buttonEditRemoteLink.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditMirrorDeactivate)).BeginInit();
            this.buttonEditMirrorDeactivate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditMirrorActivate)).BeginInit();
            this.buttonEditMirrorActivate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.integerTextBoxPmRoundTrip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.integerTextBoxPmTimeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.integerTextBoxSkaSend)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.integerTextBoxKaTimeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPBConsoleNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.integerTextBoxPBDaysAttached)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.integerTextBoxPBDaysTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.integerTextBoxArcDaysTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.integerTextBoxArcDaysAttached)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.integerTextBoxArcMonthsTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.integerTextBoxArcMonthsAttached)).BeginInit();
            this.groupBox10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.integerTextBoxDiskSpaceExtra)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.integerTextBoxDiskSpaceCritical)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.integerTextBoxDiskSpaceMarginal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditImageDir)).BeginInit();
            this.buttonEditImageDir.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.integerTextBoxPsmsBasePort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditPBSqlDataPath)).BeginInit();
            this.buttonEditPBSqlDataPath.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.integerTextBoxOPCDemoScanRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.integerTextBoxPMServerScanRate)).BeginInit();
            this.groupBox12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.integerTextBoxServerTraceFlags)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.integerTextBoxAdvServSLECycleTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.integerTextBoxAdvServSLETimeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.integerTextBoxServerScanTimeoutAlarm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.integerTextBoxServerScanTimeoutWarning)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDelayOPCClients)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.integerTextBoxAdvServerFunlDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDelayOPCGroups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.integerTextBoxPBFullDataIters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.integerTextBoxMaxLocksPerFile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.integerTextBoxTransformerTapTagsMinPosition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownInitialLoadCategory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownExtUAServerConsoleNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditOPCDemoMonitorTextFile)).BeginInit();
            this.buttonEditOPCDemoMonitorTextFile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditPBSqlLogsDataPath)).BeginInit();
            this.buttonEditPBSqlLogsDataPath.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditSqlLogsDataPath)).BeginInit();
            this.buttonEditSqlLogsDataPath.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPageSystemConfig.SuspendLayout();
            this.tabPageOverview.SuspendLayout();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditConfigFileSource)).BeginInit();
            this.buttonEditConfigFileSource.SuspendLayout();
            this.tabPageDBStorage.SuspendLayout();
            this.splitContainer7.Panel1.SuspendLayout();
            this.splitContainer7.SuspendLayout();
            this.groupBoxMongoDB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_MongoBinariesFolder)).BeginInit();
            this.buttonEdit_MongoBinariesFolder.SuspendLayout();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBoxDBSPlayback.SuspendLayout();
            this.tabPageAdvConsole.SuspendLayout();
            this.splitContainer6.Panel1.SuspendLayout();
            this.splitContainer6.Panel2.SuspendLayout();
            this.splitContainer6.SuspendLayout();
            this.groupBoxAdvConsole2.SuspendLayout();
            this.groupBoxAdvConsole1.SuspendLayout();
            this.groupBox15.SuspendLayout();
            this.groupBox19.SuspendLayout();
            this.groupBox18.SuspendLayout();
            this.tabPageAdvServer.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox20.SuspendLayout();
            this.groupBox17.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.groupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.integerTextBoxILSWordBuffer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.integerTextBoxILSDelay)).BeginInit();
            this.tabPageMultiServer.SuspendLayout();
            this.groupBox21.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.tabPageConsoleControl.SuspendLayout();
            this.groupBoxConsoleControlTest.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCCTestRegion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCCTestZone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCCTestArea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            this.tabPageOPC.SuspendLayout();
            this.splitContainer5.Panel1.SuspendLayout();
            this.splitContainer5.Panel2.SuspendLayout();
            this.splitContainer5.SuspendLayout();
            this.groupBox14.SuspendLayout();
            this.groupBoxDcomSettings.SuspendLayout();
            this.groupBoxScanRates.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox16.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.doubleTextBoxAdvServerTiePDReactance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.doubleTextBoxTiePDResistance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.doubleTextBoxAdvServerLoadWeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.doubleTextBoxAdvServerObjMultiplier)).BeginInit();
            this.tabPageOPCUACertificate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewUASecurity)).BeginInit();
            this.groupBoxOPCUA.SuspendLayout();
            this.tabPage_OnlineToolbar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_OLToolbar)).BeginInit();
            this.groupBox_header.SuspendLayout();
            this.groupBox22.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.integerTextOpcLogDays)).BeginInit();
            this.SuspendLayout();
            // 
            // numericUpDownNumServers
            // 
            this.numericUpDownNumServers.Location = new System.Drawing.Point(77, 35);
            this.numericUpDownNumServers.Maximum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.numericUpDownNumServers.MaxLength = 2;
            this.numericUpDownNumServers.Name = "numericUpDownNumServers";
            this.numericUpDownNumServers.Size = new System.Drawing.Size(44, 20);
            this.numericUpDownNumServers.TabIndex = 4;
            this.toolTip1.SetToolTip(this.numericUpDownNumServers, "Number of PM servers in the system");
            this.numericUpDownNumServers.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(6, 39);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "# of Servers";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.label1, "Number of PM servers in the system");
            // 
            // comboPMServer1
            // 
            this.comboPMServer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboPMServer1.IgnoreThemeBackground = true;
            this.comboPMServer1.Location = new System.Drawing.Point(78, 23);
            this.comboPMServer1.Name = "comboPMServer1";
            this.comboPMServer1.Size = new System.Drawing.Size(195, 21);
            this.comboPMServer1.SuppressDropDownEvent = false;
            this.comboPMServer1.TabIndex = 4;
            this.comboPMServer1.Text = "WORKSTATION01";
            this.toolTip1.SetToolTip(this.comboPMServer1, "Machine Name for Server 1");
            // 
            // comboPMServer2
            // 
            this.comboPMServer2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboPMServer2.IgnoreThemeBackground = true;
            this.comboPMServer2.Location = new System.Drawing.Point(78, 48);
            this.comboPMServer2.Name = "comboPMServer2";
            this.comboPMServer2.Size = new System.Drawing.Size(195, 21);
            this.comboPMServer2.SuppressDropDownEvent = false;
            this.comboPMServer2.TabIndex = 8;
            this.comboPMServer2.Text = "WORKSTATION01";
            this.toolTip1.SetToolTip(this.comboPMServer2, "Machine Name for Server 2");
            // 
            // comboPMServer3
            // 
            this.comboPMServer3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboPMServer3.IgnoreThemeBackground = true;
            this.comboPMServer3.Location = new System.Drawing.Point(78, 73);
            this.comboPMServer3.Name = "comboPMServer3";
            this.comboPMServer3.Size = new System.Drawing.Size(195, 21);
            this.comboPMServer3.SuppressDropDownEvent = false;
            this.comboPMServer3.TabIndex = 12;
            this.comboPMServer3.Text = "WORKSTATION01";
            this.toolTip1.SetToolTip(this.comboPMServer3, "Machine Name for Server 3");
            // 
            // comboPMServer4
            // 
            this.comboPMServer4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboPMServer4.IgnoreThemeBackground = true;
            this.comboPMServer4.Location = new System.Drawing.Point(78, 98);
            this.comboPMServer4.Name = "comboPMServer4";
            this.comboPMServer4.Size = new System.Drawing.Size(195, 21);
            this.comboPMServer4.SuppressDropDownEvent = false;
            this.comboPMServer4.TabIndex = 16;
            this.comboPMServer4.Text = "WORKSTATION01";
            this.toolTip1.SetToolTip(this.comboPMServer4, "Machine Name for Server 4");
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.Location = new System.Drawing.Point(78, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(195, 20);
            this.label6.TabIndex = 0;
            this.label6.Text = "PM Server";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.Location = new System.Drawing.Point(279, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(195, 20);
            this.label7.TabIndex = 1;
            this.label7.Text = "Snapshot / PB DB";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // comboSnapshot4
            // 
            this.comboSnapshot4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboSnapshot4.IgnoreThemeBackground = true;
            this.comboSnapshot4.Location = new System.Drawing.Point(279, 98);
            this.comboSnapshot4.Name = "comboSnapshot4";
            this.comboSnapshot4.Size = new System.Drawing.Size(195, 21);
            this.comboSnapshot4.SuppressDropDownEvent = false;
            this.comboSnapshot4.TabIndex = 17;
            this.comboSnapshot4.Text = "WORKSTATION01";
            this.toolTip1.SetToolTip(this.comboSnapshot4, "Instance Name for Snapshot Database 4");
            // 
            // comboSnapshot3
            // 
            this.comboSnapshot3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboSnapshot3.IgnoreThemeBackground = true;
            this.comboSnapshot3.Location = new System.Drawing.Point(279, 73);
            this.comboSnapshot3.Name = "comboSnapshot3";
            this.comboSnapshot3.Size = new System.Drawing.Size(195, 21);
            this.comboSnapshot3.SuppressDropDownEvent = false;
            this.comboSnapshot3.TabIndex = 13;
            this.comboSnapshot3.Text = "WORKSTATION01";
            this.toolTip1.SetToolTip(this.comboSnapshot3, "Instance Name for Snapshot Database 3");
            // 
            // comboSnapshot2
            // 
            this.comboSnapshot2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboSnapshot2.IgnoreThemeBackground = true;
            this.comboSnapshot2.Location = new System.Drawing.Point(279, 48);
            this.comboSnapshot2.Name = "comboSnapshot2";
            this.comboSnapshot2.Size = new System.Drawing.Size(195, 21);
            this.comboSnapshot2.SuppressDropDownEvent = false;
            this.comboSnapshot2.TabIndex = 9;
            this.comboSnapshot2.Text = "WORKSTATION01";
            this.toolTip1.SetToolTip(this.comboSnapshot2, "Instance Name for Snapshot Database 2");
            // 
            // comboSnapshot1
            // 
            this.comboSnapshot1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboSnapshot1.IgnoreThemeBackground = true;
            this.comboSnapshot1.Location = new System.Drawing.Point(279, 23);
            this.comboSnapshot1.Name = "comboSnapshot1";
            this.comboSnapshot1.Size = new System.Drawing.Size(195, 21);
            this.comboSnapshot1.SuppressDropDownEvent = false;
            this.comboSnapshot1.TabIndex = 5;
            this.comboSnapshot1.Text = "WORKSTATION01";
            this.toolTip1.SetToolTip(this.comboSnapshot1, "Instance Name for Snapshot Database 1");
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label8.Location = new System.Drawing.Point(480, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(196, 20);
            this.label8.TabIndex = 2;
            this.label8.Text = "Interchange DB";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // comboInterchange4
            // 
            this.comboInterchange4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboInterchange4.IgnoreThemeBackground = true;
            this.comboInterchange4.Location = new System.Drawing.Point(480, 98);
            this.comboInterchange4.Name = "comboInterchange4";
            this.comboInterchange4.Size = new System.Drawing.Size(196, 21);
            this.comboInterchange4.SuppressDropDownEvent = false;
            this.comboInterchange4.TabIndex = 18;
            this.comboInterchange4.Text = "WORKSTATION01";
            this.toolTip1.SetToolTip(this.comboInterchange4, "Instance Name for Interchange Database 4");
            // 
            // comboInterchange3
            // 
            this.comboInterchange3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboInterchange3.IgnoreThemeBackground = true;
            this.comboInterchange3.Location = new System.Drawing.Point(480, 73);
            this.comboInterchange3.Name = "comboInterchange3";
            this.comboInterchange3.Size = new System.Drawing.Size(196, 21);
            this.comboInterchange3.SuppressDropDownEvent = false;
            this.comboInterchange3.TabIndex = 14;
            this.comboInterchange3.Text = "WORKSTATION01";
            this.toolTip1.SetToolTip(this.comboInterchange3, "Instance Name for Interchange Database 3");
            // 
            // comboInterchange2
            // 
            this.comboInterchange2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboInterchange2.IgnoreThemeBackground = true;
            this.comboInterchange2.Location = new System.Drawing.Point(480, 48);
            this.comboInterchange2.Name = "comboInterchange2";
            this.comboInterchange2.Size = new System.Drawing.Size(196, 21);
            this.comboInterchange2.SuppressDropDownEvent = false;
            this.comboInterchange2.TabIndex = 10;
            this.comboInterchange2.Text = "WORKSTATION01";
            this.toolTip1.SetToolTip(this.comboInterchange2, "Instance Name for Interchange Database 2");
            // 
            // comboInterchange1
            // 
            this.comboInterchange1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboInterchange1.IgnoreThemeBackground = true;
            this.comboInterchange1.Location = new System.Drawing.Point(480, 23);
            this.comboInterchange1.Name = "comboInterchange1";
            this.comboInterchange1.Size = new System.Drawing.Size(196, 21);
            this.comboInterchange1.SuppressDropDownEvent = false;
            this.comboInterchange1.TabIndex = 6;
            this.comboInterchange1.Text = "WORKSTATION01";
            this.toolTip1.SetToolTip(this.comboInterchange1, "Instance Name for Interchange Database 1");
            // 
            // buttonApply
            // 
            this.buttonApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonApply.Location = new System.Drawing.Point(612, 555);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(73, 23);
            this.buttonApply.TabIndex = 28;
            this.buttonApply.Text = "Apply";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
            // 
            // buttonVerify2
            // 
            this.buttonVerify2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonVerify2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonVerify2.Location = new System.Drawing.Point(531, 555);
            this.buttonVerify2.Name = "buttonVerify2";
            this.buttonVerify2.Size = new System.Drawing.Size(73, 23);
            this.buttonVerify2.TabIndex = 27;
            this.buttonVerify2.Text = "Verify";
            this.buttonVerify2.UseVisualStyleBackColor = true;
            this.buttonVerify2.Click += new System.EventHandler(this.buttonVerify_Click);
            // 
            // labelDirToProcess
            // 
            this.labelDirToProcess.AutoSize = true;
            this.labelDirToProcess.Location = new System.Drawing.Point(171, 12);
            this.labelDirToProcess.Name = "labelDirToProcess";
            this.labelDirToProcess.Size = new System.Drawing.Size(93, 13);
            this.labelDirToProcess.TabIndex = 1;
            this.labelDirToProcess.Text = "labelDirToProcess";
            this.toolTip1.SetToolTip(this.labelDirToProcess, "ETAP folder where the configuration will be applied");
            // 
            // buttonEditOpcDemoTxt
            // 
            this.buttonEditOpcDemoTxt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonEditOpcDemoTxt.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonEditOpcDemoTxt.Buttons.Add(this.buttonBrowseTxtFile);
            this.buttonEditOpcDemoTxt.Controls.Add(this.buttonBrowseTxtFile);
            this.buttonEditOpcDemoTxt.Location = new System.Drawing.Point(77, 257);
            this.buttonEditOpcDemoTxt.Name = "buttonEditOpcDemoTxt";
            this.buttonEditOpcDemoTxt.ShowTextBox = false;
            this.buttonEditOpcDemoTxt.Size = new System.Drawing.Size(608, 26);
            this.buttonEditOpcDemoTxt.TabIndex = 15;
            this.toolTip1.SetToolTip(this.buttonEditOpcDemoTxt, "The text file is a set of loadflow snapshots used by OPCDemo to simulate cyclic OP" +
        "C data.");
            // 
            // buttonBrowseTxtFile
            // 
            this.buttonBrowseTxtFile.BackColor = System.Drawing.SystemColors.ControlLight;
            this.buttonBrowseTxtFile.ButtonType = Syncfusion.Windows.Forms.Tools.ButtonTypes.Split;
            this.buttonBrowseTxtFile.Image = ((System.Drawing.Image)(resources.GetObject("buttonBrowseTxtFile.Image")));
            this.buttonBrowseTxtFile.Name = "buttonBrowseTxtFile";
            this.buttonBrowseTxtFile.PreferredWidth = 18;
            this.buttonBrowseTxtFile.TabIndex = 0;
            this.buttonBrowseTxtFile.Click += new System.EventHandler(this.buttonBrowseTxtFile_Click);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(6, 264);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(65, 13);
            this.label10.TabIndex = 14;
            this.label10.Text = "Txt file";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelMachineName
            // 
            this.labelMachineName.AutoSize = true;
            this.labelMachineName.Location = new System.Drawing.Point(6, 12);
            this.labelMachineName.Name = "labelMachineName";
            this.labelMachineName.Size = new System.Drawing.Size(98, 13);
            this.labelMachineName.TabIndex = 0;
            this.labelMachineName.Text = "labelMachineName";
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
            InitializeComponentPart5();
            InitializeComponentPart6();
            InitializeComponentPart7();
        }
	}
}
