/*
 * Holds the fields of Form1, a Windows Forms form that also implements IMessageSink. A short set
 * of working state comes first: an XML config file path, a ConfigState, arrays whose element types
 * match the four numbered server controls and the console-control grid columns, and two
 * BindingSource objects. A long list of designer controls follows. Ten TabPage fields name the
 * areas these controls cover: system config, overview, advanced server, advanced console, console
 * control, multi-server, DB storage, OPC, OPC UA certificate and the online toolbar. Every field
 * is private and, until assigned, holds null or its type's default.
 */
#region Using Directives

using System.Runtime.CompilerServices;
using System.Windows.Forms;

using Lordelin.UAToolkit;
using Opc.Ua;
using Opc.Ua.Client;
using Opc.Ua.Configuration;
using JalroRen;
using SelroVan;
#endregion

namespace ETConfig
{
    public partial class Form1 : System.Windows.Forms.Form, IMessageSink
    {
        #region Internal Variables

        /// <summary>
        /// The explicit null matches a field's default value, so the form starts with no XML config
        /// file path. Any code that reads this before a file is chosen has to handle null rather
        /// than an empty string.
        /// </summary>
        private string m_XMLConfigFile = null;
        /// <summary>
        /// No initializer, so this starts at the default of ConfigState: null if that type is a
        /// class, the zero value if it is a struct or enum.
        /// </summary>
        private ConfigState currentConfigState;
        /// <summary>
        /// Null until an array is assigned, so indexing it earlier throws NullReferenceException.
        /// Its element type is CheckBox, the same as checkBoxServer1 to checkBoxServer4 declared
        /// below, so an array of those four fits it.
        /// </summary>
        private CheckBox[] arrayServerExistsCheckboxes;
        /// <summary>
        /// Element type matches comboPMServer1 to comboPMServer4. Like the other arrays here it is
        /// null until assigned, and its length is fixed once created.
        /// </summary>
        private Syncfusion.Windows.Forms.Tools.ComboBoxAdv[] arrayPMServerNameCombos;
        /// <summary>
        /// Same element type as comboSnapshot1 to comboSnapshot4. The designer fields for these are
        /// declared in order 4 down to 1, which has no effect on any array built from them; only
        /// the order used when filling the array counts.
        /// </summary>
        private Syncfusion.Windows.Forms.Tools.ComboBoxAdv[] arraySnapshotCombos;
        /// <summary>
        /// Same element type as comboInterchange1 to comboInterchange4. With the three arrays
        /// above, that makes four parallel groups of four numbered controls, so code that walks one
        /// array by index can reach the matching entry in the others at the same index.
        /// </summary>
        private Syncfusion.Windows.Forms.Tools.ComboBoxAdv[] arrayInterchangeCombos;
        /// <summary>
        /// Element type is DataGridViewComboBoxColumn, the same as the nine ColumnConCtrl PD, GC
        /// and GCM columns with suffixes _A, _Z and _R. An array of all nine fits it.
        /// </summary>
        private DataGridViewComboBoxColumn[] controlColumns;
        /// <summary>
        /// Starts null. A folder dialog given a null or empty start path falls back to its own
        /// default location.
        /// </summary>
        private string initialDir = null;
        /// <summary>
        /// Typed as the plain WinForms ComboBox. That type also accepts a
        /// DataGridViewComboBoxEditingControl, because that class derives from ComboBox. Starts
        /// null.
        /// </summary>
        private ComboBox ControlDropdownCombo = null;
        /// <summary>
        /// A BindingSource sits between a data source and bound controls and passes on current-item
        /// and list-change notifications. This one starts null, so it must be created before
        /// anything binds to it.
        /// </summary>
        private BindingSource uaBinding;
        /// <summary>
        /// Second BindingSource, independent of uaBinding. It also starts null and has no
        /// DataSource until one is set.
        /// </summary>
        private BindingSource OLBinding;

        #endregion

        #region Designer Variables

        /// <summary>
        /// Standard designer container field. In the usual Windows Forms pattern, non-visual
        /// components such as toolTip1 are added to it so that disposing the container disposes
        /// them too.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Syncfusion.Windows.Forms.Tools.NumericUpDownExt numericUpDownNumServers;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// First of four per-server name combos. Suffixes 1 to 4 line up with checkBoxServer1 to 4,
        /// comboSnapshot1 to 4 and comboInterchange1 to 4.
        /// </summary>
        private Syncfusion.Windows.Forms.Tools.ComboBoxAdv comboPMServer1;
        private Syncfusion.Windows.Forms.Tools.ComboBoxAdv comboPMServer2;
        private Syncfusion.Windows.Forms.Tools.ComboBoxAdv comboPMServer3;
        private Syncfusion.Windows.Forms.Tools.ComboBoxAdv comboPMServer4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private Syncfusion.Windows.Forms.Tools.ComboBoxAdv comboSnapshot4;
        private Syncfusion.Windows.Forms.Tools.ComboBoxAdv comboSnapshot3;
        private Syncfusion.Windows.Forms.Tools.ComboBoxAdv comboSnapshot2;
        private Syncfusion.Windows.Forms.Tools.ComboBoxAdv comboSnapshot1;
        private System.Windows.Forms.Label label8;
        private Syncfusion.Windows.Forms.Tools.ComboBoxAdv comboInterchange4;
        private Syncfusion.Windows.Forms.Tools.ComboBoxAdv comboInterchange3;
        private Syncfusion.Windows.Forms.Tools.ComboBoxAdv comboInterchange2;
        private Syncfusion.Windows.Forms.Tools.ComboBoxAdv comboInterchange1;
        /// <summary>
        /// buttonApply, buttonVerify2, buttonVerify, buttonApplyAllActive and buttonApplyCurrent
        /// are separate Button fields. Each has its own Click event, so each needs its own wiring.
        /// </summary>
        private System.Windows.Forms.Button buttonApply;
        private System.Windows.Forms.Button buttonVerify2;
        private System.Windows.Forms.Label labelDirToProcess;
        /// <summary>
        /// ButtonEdit pairs an edit box with child buttons. Every ButtonEdit field in this class
        /// has a matching Browse child-button field. Four of them also have an AutoCheck child: the
        /// SQL data path, the PB SQL data path, and both logs data paths.
        /// </summary>
        private Syncfusion.Windows.Forms.Tools.ButtonEdit buttonEditOpcDemoTxt;
        private Syncfusion.Windows.Forms.Tools.ButtonEditChildButton buttonBrowseTxtFile;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label labelMachineName;
        private System.Windows.Forms.Label labelMessage;
        /// <summary>
        /// Syncfusion folder picker, separate from any standard FolderBrowserDialog. It is a single
        /// instance, so each browse action that shares it has to set its own start folder and read
        /// the result before the next use.
        /// </summary>
        private Syncfusion.Windows.Forms.FolderBrowser folderBrowser1;
        private System.Windows.Forms.Label label11;
        private Syncfusion.Windows.Forms.Tools.ButtonEdit buttonEditSqlDataPath;
        private Syncfusion.Windows.Forms.Tools.ButtonEditChildButton buttonBrowseSQLDataPath;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        /// <summary>
        /// textBoxResults and textBoxResults2 are two independent TextBox controls. Text written to
        /// one does not appear in the other.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxResults;
        private System.Windows.Forms.Label label13;
        /// <summary>
        /// numericUpDownConsoleNum, numericUpDownServerNum and numericUpDownPBConsoleNum are
        /// distinct number pickers. The PB one is kept apart from the plain console number.
        /// </summary>
        private Syncfusion.Windows.Forms.Tools.NumericUpDownExt numericUpDownConsoleNum;
        private System.Windows.Forms.Label label12;
        private Syncfusion.Windows.Forms.Tools.NumericUpDownExt numericUpDownServerNum;
        /// <summary>
        /// The four server checkboxes are declared 1, 4, 3, 2. Declaration order does not change
        /// behaviour; arrayServerExistsCheckboxes order is whatever order the array is filled in.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxServer1;
        private System.Windows.Forms.CheckBox checkBoxServer4;
        private System.Windows.Forms.CheckBox checkBoxServer3;
        private System.Windows.Forms.CheckBox checkBoxServer2;
        /// <summary>
        /// A single ToolTip component can hold tip text for many controls at once, set per control
        /// with SetToolTip.
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label label2;
        private Syncfusion.Windows.Forms.Tools.ComboBoxAdv comboPBServer;
        private Syncfusion.Windows.Forms.Tools.ComboBoxAdv comboPBDBServer;
        private System.Windows.Forms.Label label3;
        private Syncfusion.Windows.Forms.Tools.NumericUpDownExt numericUpDownPBConsoleNum;
        private System.Windows.Forms.Label label4;
        private Syncfusion.Windows.Forms.Tools.ButtonEdit buttonEditPBSqlDataPath;
        private Syncfusion.Windows.Forms.Tools.ButtonEditChildButton buttonBrowsePBSQLDataPath;
        /// <summary>
        /// Only one TabControl is declared. The ten TabPage fields below are its likely pages, but
        /// nothing in these declarations ties a page to it.
        /// </summary>
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageSystemConfig;
        private System.Windows.Forms.TabPage tabPageOverview;
        /// <summary>
        /// Nine current-config ComboBox fields exist, the unsuffixed one plus suffixes 2 to 9. Each
        /// shares its suffix with a buttonPrev and buttonNext field. Keeping the nine in step is up
        /// to whatever code sets their selection, since separate ComboBox controls do not share a
        /// selected index.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxCurrentConfig;
        /// <summary>
        /// The DataGridView fields in this class are dataGridView1, dataGridView2,
        /// dataGridViewUASecurity and dataGridView_OLToolbar.
        /// </summary>
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button buttonCopy;
        private System.Windows.Forms.TextBox textBoxResults2;
        private System.Windows.Forms.Button buttonVerify;
        private System.Windows.Forms.Button buttonApplyAllActive;
        /// <summary>
        /// When this box is checked, buttonEditConfigFileSource supplies the source path for the
        /// master config files.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxCopyMasterConfigFiles;
        private Syncfusion.Windows.Forms.Tools.ButtonEdit buttonEditConfigFileSource;
        private Syncfusion.Windows.Forms.Tools.ButtonEditChildButton buttonBrowseConfigFileSource;
        private System.Windows.Forms.Button buttonPrev;
        private System.Windows.Forms.Button buttonNext;
        private System.Windows.Forms.Button buttonApplyCurrent;
        private System.Windows.Forms.TabPage tabPageAdvServer;
        private System.Windows.Forms.Button buttonPrev2;
        private System.Windows.Forms.Button buttonNext2;
        private System.Windows.Forms.Button buttonPrev6;
        private System.Windows.Forms.Button buttonNext6;
        private System.Windows.Forms.ComboBox comboBoxCurrentConfig2;
        private System.Windows.Forms.ComboBox comboBoxCurrentConfig6;
        private System.Windows.Forms.Label labelAdvServerNum;
        private System.Windows.Forms.Label labelDBStorageNum;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// RadioButtons with AutoCheck on are mutually exclusive only among siblings in the same
        /// parent container. This base/remote site pair, radioConsole/radioServer and
        /// radioText/radioXml each need separate containers to stay independent.
        /// </summary>
        private System.Windows.Forms.RadioButton radioButtonRemoteServerSite;
        private System.Windows.Forms.RadioButton radioButtonBaseServerSite;
        private System.Windows.Forms.TabPage tabPageAdvConsole;
        private System.Windows.Forms.GroupBox groupBoxAdvConsole1;
        private System.Windows.Forms.Label labelAdvConsoleNum;
        private System.Windows.Forms.Button buttonPrev3;
        private System.Windows.Forms.Button buttonNext3;
        private System.Windows.Forms.ComboBox comboBoxCurrentConfig3;
        private System.Windows.Forms.CheckBox checkBoxConsolePSMSMode;
        private System.Windows.Forms.GroupBox groupBoxAdvConsole2;
        private System.Windows.Forms.ComboBox comboBoxConsoleLogon;
        private System.Windows.Forms.Label labelConsoleLogon;
        /// <summary>
        /// Six accept checkboxes use the suffixes Primary, SSM, STLF, ITS, AGC and ILS. The same
        /// six suffixes recur in the checkBoxServerLog fields and, with Control added, in the
        /// checkBoxServerConsole fields.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxConsoleAcceptPrimary;
        private System.Windows.Forms.CheckBox checkBoxConsoleAcceptSSM;
        private System.Windows.Forms.CheckBox checkBoxConsoleAcceptSTLF;
        private System.Windows.Forms.CheckBox checkBoxConsoleAcceptITS;
        private System.Windows.Forms.CheckBox checkBoxConsoleAcceptAGC;
        private System.Windows.Forms.CheckBox checkBoxConsoleAcceptILS;
        private System.Windows.Forms.TabPage tabPageConsoleControl;
        private System.Windows.Forms.Button buttonPrev4;
        private System.Windows.Forms.Button buttonNext4;
        private System.Windows.Forms.ComboBox comboBoxCurrentConfig4;
        private System.Windows.Forms.Label labelConsoleControlNum;
        private System.Windows.Forms.DataGridView dataGridView2;
        /// <summary>
        /// Overview columns: one checkbox (Active) and nine text columns, ending in ObjectPointer.
        /// A text column's cell value is an object, so it can hold a non-string value; it only
        /// shows that value's formatted text.
        /// </summary>
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColumnOverviewActive;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnOverviewConfigName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnOverviewMachine;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnOverviewNumServers;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnOverviewServerNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnOverviewConsoleNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnOverviewPBConsoleNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnOverviewLocalPath;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnOverviewRemotePath;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnOverviewObjectPointer;
        private System.Windows.Forms.Button buttonCopyConsole;
        /// <summary>
        /// A DataGridViewCheckBoxColumn cell holds a bool, or a CheckState when ThreeState is on. A
        /// click is not committed to the cell value until the cell leaves edit mode or CommitEdit
        /// is called.
        /// </summary>
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColumnConCtrlActive;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnConCtrlConsoleNum;
        /// <summary>
        /// Nine combo columns cover PD, GC and GCM, each with suffixes _A, _Z and _R. A
        /// DataGridViewComboBoxColumn cell value must match one of its Items, or a ValueMember
        /// value when bound; otherwise the grid raises DataError when it formats the cell.
        /// </summary>
        private System.Windows.Forms.DataGridViewComboBoxColumn ColumnConCtrlPD_A;
        private System.Windows.Forms.DataGridViewComboBoxColumn ColumnConCtrlPD_Z;
        private System.Windows.Forms.DataGridViewComboBoxColumn ColumnConCtrlPD_R;
        private System.Windows.Forms.DataGridViewComboBoxColumn ColumnConCtrlGC_A;
        private System.Windows.Forms.DataGridViewComboBoxColumn ColumnConCtrlGC_Z;
        private System.Windows.Forms.DataGridViewComboBoxColumn ColumnConCtrlGC_R;
        private System.Windows.Forms.DataGridViewComboBoxColumn ColumnConCtrlGCM_A;
        private System.Windows.Forms.DataGridViewComboBoxColumn ColumnConCtrlGCM_Z;
        private System.Windows.Forms.DataGridViewComboBoxColumn ColumnConCtrlGCM_R;
        /// <summary>
        /// Text column at the end of the console-control row, named like
        /// ColumnOverviewObjectPointer in the overview columns.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnConsoleControlObjectPointer;
        /// <summary>
        /// Test group holding three result labels (GC, PD, GCM) and three numeric inputs for area,
        /// region and zone.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBoxConsoleControlTest;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label labelCCTestGC;
        private System.Windows.Forms.Label labelCCTestPD;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label labelCCTestGCM;
        private Syncfusion.Windows.Forms.Tools.NumericUpDownExt numericUpDownCCTestArea;
        private Syncfusion.Windows.Forms.Tools.NumericUpDownExt numericUpDownCCTestRegion;
        private Syncfusion.Windows.Forms.Tools.NumericUpDownExt numericUpDownCCTestZone;
        private System.Windows.Forms.GroupBox groupBox3;
        /// <summary>
        /// Seven checkboxes, each paired with a TextBox of the same suffix: Control, SSM, STLF,
        /// ITS, AGC, ILS and Primary. A checkbox and its text box are separate controls, so
        /// enabling or clearing one does not touch the other.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxServerConsoleControl;
        private System.Windows.Forms.CheckBox checkBoxServerConsoleSSM;
        private System.Windows.Forms.CheckBox checkBoxServerConsoleSTLF;
        private System.Windows.Forms.CheckBox checkBoxServerConsoleITS;
        private System.Windows.Forms.CheckBox checkBoxServerConsoleAGC;
        private System.Windows.Forms.CheckBox checkBoxServerConsoleILS;
        private System.Windows.Forms.CheckBox checkBoxServerConsolePrimary;
        private System.Windows.Forms.TextBox textBoxServerConsoleControl;
        private System.Windows.Forms.TextBox textBoxServerConsoleSTLF;
        private System.Windows.Forms.TextBox textBoxServerConsoleSSM;
        private System.Windows.Forms.TextBox textBoxServerConsoleITS;
        private System.Windows.Forms.TextBox textBoxServerConsoleAGC;
        private System.Windows.Forms.TextBox textBoxServerConsoleILS;
        private System.Windows.Forms.TextBox textBoxServerConsolePrimary;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.CheckBox checkBoxInitialMirroring;
        /// <summary>
        /// Four mirror path inputs: Activate, Changed, RemoteLink and Deactivate. Each is a
        /// ButtonEdit with its own Browse child.
        /// </summary>
        private Syncfusion.Windows.Forms.Tools.ButtonEdit buttonEditMirrorActivate;
        private Syncfusion.Windows.Forms.Tools.ButtonEditChildButton buttonBrowseMirrorActivate;
        private System.Windows.Forms.Label label28;
        private Syncfusion.Windows.Forms.Tools.ButtonEdit buttonEditMirrorChanged;
        private Syncfusion.Windows.Forms.Tools.ButtonEditChildButton buttonBrowseMirrorChanged;
        private System.Windows.Forms.Label label27;
        private Syncfusion.Windows.Forms.Tools.ButtonEdit buttonEditRemoteLink;
        private Syncfusion.Windows.Forms.Tools.ButtonEditChildButton buttonBrowseRemoteLink;
        private System.Windows.Forms.Label label26;
        private Syncfusion.Windows.Forms.Tools.ButtonEdit buttonEditMirrorDeactivate;
        private Syncfusion.Windows.Forms.Tools.ButtonEditChildButton buttonBrowseMirrorDeactivate;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Button buttonRunPSEdit;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TextBox textBoxILSTag;
        /// <summary>
        /// IntegerTextBox is Syncfusion's numeric-only text box. The ILS delay and word buffer
        /// values sit next to the ILS tag TextBox and the PLC-array checkbox.
        /// </summary>
        private Syncfusion.Windows.Forms.Tools.IntegerTextBox integerTextBoxILSDelay;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.CheckBox checkBoxILSPLCUsesArray;
        private System.Windows.Forms.TabPage tabPageMultiServer;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private Syncfusion.Windows.Forms.Tools.IntegerTextBox integerTextBoxILSWordBuffer;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Button buttonPrev5;
        private System.Windows.Forms.Button buttonNext5;
        private System.Windows.Forms.ComboBox comboBoxCurrentConfig5;
        private System.Windows.Forms.Label labelMultiServerNum;
        private System.Windows.Forms.TabPage tabPageDBStorage;
        private System.Windows.Forms.GroupBox groupBox8;
        /// <summary>
        /// Four integer settings for PM round trip, Ka timeout, Ska send and PM timeout. Their
        /// units are not stated in these declarations.
        /// </summary>
        private Syncfusion.Windows.Forms.Tools.IntegerTextBox integerTextBoxPmRoundTrip;
        private System.Windows.Forms.Label label32;
        private Syncfusion.Windows.Forms.Tools.IntegerTextBox integerTextBoxKaTimeout;
        private System.Windows.Forms.Label label35;
        private Syncfusion.Windows.Forms.Tools.IntegerTextBox integerTextBoxSkaSend;
        private System.Windows.Forms.Label label34;
        private Syncfusion.Windows.Forms.Tools.IntegerTextBox integerTextBoxPmTimeout;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.SplitContainer splitContainer6;
        private System.Windows.Forms.GroupBox groupBoxDBSPlayback;
        private System.Windows.Forms.Label label37;
        /// <summary>
        /// The playback and archive retention inputs come in attached/total pairs: PB days, Arc
        /// days and Arc months.
        /// </summary>
        private Syncfusion.Windows.Forms.Tools.IntegerTextBox integerTextBoxPBDaysAttached;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label39;
        private Syncfusion.Windows.Forms.Tools.IntegerTextBox integerTextBoxPBDaysTotal;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.Label label38;
        private Syncfusion.Windows.Forms.Tools.IntegerTextBox integerTextBoxArcDaysTotal;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label42;
        private Syncfusion.Windows.Forms.Tools.IntegerTextBox integerTextBoxArcDaysAttached;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label44;
        private Syncfusion.Windows.Forms.Tools.IntegerTextBox integerTextBoxArcMonthsTotal;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label46;
        private Syncfusion.Windows.Forms.Tools.IntegerTextBox integerTextBoxArcMonthsAttached;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.Label label48;
        /// <summary>
        /// Three disk-space thresholds: marginal, critical and extra, each an IntegerTextBox.
        /// </summary>
        private Syncfusion.Windows.Forms.Tools.IntegerTextBox integerTextBoxDiskSpaceMarginal;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label50;
        private Syncfusion.Windows.Forms.Tools.IntegerTextBox integerTextBoxDiskSpaceCritical;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label52;
        private Syncfusion.Windows.Forms.Tools.IntegerTextBox integerTextBoxDiskSpaceExtra;
        private System.Windows.Forms.Label label53;
        /// <summary>
        /// labelDSDatabaseInstance sits beside this checkbox and is a Label, so it displays a value
        /// but takes no input.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxDSDeleteSummaryDbs;
        private System.Windows.Forms.Label labelDSDatabaseInstance;
        private System.Windows.Forms.Button buttonFillRemotePaths;
        private System.Windows.Forms.SplitContainer splitContainer4;
        /// <summary>
        /// Second child button on buttonEditSqlDataPath, alongside its Browse button. A ButtonEdit
        /// can host several child buttons, each with its own click handling.
        /// </summary>
        private Syncfusion.Windows.Forms.Tools.ButtonEditChildButton buttonAutoCheckSqlDataPath;
        private Syncfusion.Windows.Forms.Tools.ButtonEditChildButton buttonAutoCheckPBSqlDataPath;
        private System.Windows.Forms.GroupBox groupBox11;
        private Syncfusion.Windows.Forms.Tools.ButtonEdit buttonEditImageDir;
        private Syncfusion.Windows.Forms.Tools.ButtonEditChildButton buttonBrowseImageDir;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.CheckBox checkBoxRegisterDLLs;
        /// <summary>
        /// buttonFillRemotePaths and buttonFillServerActivationConsoles are bulk-fill actions,
        /// separate from per-row edits in the grids.
        /// </summary>
        private System.Windows.Forms.Button buttonFillServerActivationConsoles;
        private System.Windows.Forms.CheckBox checkBoxConsoleCanControl;
        private System.Windows.Forms.Button buttonCopyConsoleAllActive;
        /// <summary>
        /// PSMS base port. The ports a TCP or UDP socket can use run from 0 to 65535, so values
        /// outside that range cannot be used as ports.
        /// </summary>
        private Syncfusion.Windows.Forms.Tools.IntegerTextBox integerTextBoxPsmsBasePort;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.Label label62;
        /// <summary>
        /// Ska group tags are held separately for base and remote sites, matching the pair of site
        /// radio buttons.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxSkaGroupTagRemote;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.TextBox textBoxSkaGroupTagBase;
        /// <summary>
        /// The allow-none and allow-all buttons are separate from the per-flag checkboxes they
        /// relate to by name.
        /// </summary>
        private System.Windows.Forms.Button buttonConsoleSetAllowNone;
        private System.Windows.Forms.Button buttonConsoleSetAllowAll;
        private System.Windows.Forms.Button buttonClearDatabase;
        private System.Windows.Forms.TabPage tabPageOPC;
        private System.Windows.Forms.Label labelOPCnum;
        private System.Windows.Forms.SplitContainer splitContainer5;
        private System.Windows.Forms.GroupBox groupBoxDcomSettings;
        private System.Windows.Forms.Label label56;
        /// <summary>
        /// DCOM identity is chosen from a plain ComboBox. Its DropDownStyle decides whether free
        /// text can be typed in or only listed items can be picked.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxDcomIdentity;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.CheckBox checkBoxAdvServerPersistCommands;
        private System.Windows.Forms.CheckBox checkBoxAdvServerCountChanges;
        private System.Windows.Forms.GroupBox groupBox13;
        private System.Windows.Forms.GroupBox groupBox12;
        /// <summary>
        /// Multi-line lists such as additional OPC servers and additional paths to monitor are
        /// plain TextBox fields. Their Lines property splits text on line breaks, and empty lines
        /// are kept.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxAdditionalOPCServers;
        private System.Windows.Forms.GroupBox groupBoxScanRates;
        private Syncfusion.Windows.Forms.Tools.IntegerTextBox integerTextBoxOPCDemoScanRate;
        private System.Windows.Forms.Label label58;
        private Syncfusion.Windows.Forms.Tools.IntegerTextBox integerTextBoxPMServerScanRate;
        private System.Windows.Forms.Label label57;
        /// <summary>
        /// Install and remove PSMS service buttons, a dependencies TextBox, and an auto-install
        /// checkbox. The DCOM settings have a matching install button and auto-install checkbox.
        /// </summary>
        private System.Windows.Forms.Button buttonPSMSServiceRemove;
        private System.Windows.Forms.Button buttonPSMSServiceInstall;
        private System.Windows.Forms.TextBox textBoxPSMSServiceDependencies;
        private System.Windows.Forms.Button buttonPrev7;
        private System.Windows.Forms.Button buttonNext7;
        private System.Windows.Forms.Button buttonPrev8;
        private System.Windows.Forms.Button buttonNext8;
        private System.Windows.Forms.ComboBox comboBoxCurrentConfig7;
        private System.Windows.Forms.ComboBox comboBoxCurrentConfig8;
        private System.Windows.Forms.CheckBox checkBoxPSMSServiceAutoInstall;
        private System.Windows.Forms.CheckBox checkBoxDcomAutoInstall;
        private System.Windows.Forms.CheckBox checkBoxDcomAllLordelin;
        private System.Windows.Forms.Button buttonDcomInstall;
        private System.Windows.Forms.CheckBox checkBoxDcomAllUsedOpcServer;
        private System.Windows.Forms.GroupBox groupBox14;
        private System.Windows.Forms.CheckBox checkBoxSyncReadCache;
        private System.Windows.Forms.CheckBox checkBoxServerLogPrimary;
        private System.Windows.Forms.CheckBox checkBoxServerLogSTLF;
        private System.Windows.Forms.CheckBox checkBoxServerLogSSM;
        private System.Windows.Forms.CheckBox checkBoxServerLogITS;
        private System.Windows.Forms.CheckBox checkBoxServerLogAGC;
        private System.Windows.Forms.CheckBox checkBoxServerLogILS;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.CheckBox checkBoxServerLogServerStatus;
        /// <summary>
        /// Trace flags are entered as an integer. Any bit meaning comes from wherever the value is
        /// consumed, not from this control.
        /// </summary>
        private Syncfusion.Windows.Forms.Tools.IntegerTextBox integerTextBoxServerTraceFlags;
        private System.Windows.Forms.CheckBox checkBoxSaveRelative;
        private System.Windows.Forms.Button buttonCopyCurrentConfig;
        private System.Windows.Forms.GroupBox groupBox15;
        private System.Windows.Forms.CheckBox checkBoxCreateOnlineTools;
        private System.Windows.Forms.GroupBox groupBox16;
        private System.Windows.Forms.GroupBox groupBox5;
        /// <summary>
        /// Four DoubleTextBox inputs: tie PD reactance, tie PD resistance, load weight and object
        /// multiplier. The SLE cycle time and timeout beside them are integers. The resistance
        /// field name has no AdvServer prefix.
        /// </summary>
        private Syncfusion.Windows.Forms.Tools.DoubleTextBox doubleTextBoxAdvServerTiePDReactance;
        private Syncfusion.Windows.Forms.Tools.DoubleTextBox doubleTextBoxTiePDResistance;
        private Syncfusion.Windows.Forms.Tools.DoubleTextBox doubleTextBoxAdvServerLoadWeight;
        private Syncfusion.Windows.Forms.Tools.DoubleTextBox doubleTextBoxAdvServerObjMultiplier;
        private Syncfusion.Windows.Forms.Tools.IntegerTextBox integerTextBoxAdvServSLECycleTime;
        private Syncfusion.Windows.Forms.Tools.IntegerTextBox integerTextBoxAdvServSLETimeout;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.CheckBox checkBoxAdvServerLogSLE;
        /// <summary>
        /// Scan timeout warning and alarm thresholds are two independent inputs.
        /// </summary>
        private Syncfusion.Windows.Forms.Tools.IntegerTextBox integerTextBoxServerScanTimeoutAlarm;
        private System.Windows.Forms.Label label70;
        private Syncfusion.Windows.Forms.Tools.IntegerTextBox integerTextBoxServerScanTimeoutWarning;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.GroupBox groupBox2;
        /// <summary>
        /// numericUpDownDelayOPCClients and numericUpDownDelayOPCGroups are NumericUpDownExt, while
        /// integerTextBoxAdvServerFunlDelay is an IntegerTextBox. Reading each delay uses a
        /// different value property.
        /// </summary>
        private Syncfusion.Windows.Forms.Tools.NumericUpDownExt numericUpDownDelayOPCClients;
        private System.Windows.Forms.Label label67;
        private Syncfusion.Windows.Forms.Tools.IntegerTextBox integerTextBoxAdvServerFunlDelay;
        private Syncfusion.Windows.Forms.Tools.NumericUpDownExt numericUpDownDelayOPCGroups;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label71;
        private Syncfusion.Windows.Forms.Tools.IntegerTextBox integerTextBoxPBFullDataIters;
        private System.Windows.Forms.Label label72;
        private System.Windows.Forms.GroupBox groupBox17;
        private System.Windows.Forms.CheckBox checkBoxAutoAcknowledgeAlarms;
        private System.Windows.Forms.CheckBox checkBoxAdvServerRunSLE;
        private System.Windows.Forms.GroupBox groupBox18;
        private Syncfusion.Windows.Forms.Tools.IntegerTextBox integerTextBoxMaxLocksPerFile;
        private System.Windows.Forms.GroupBox groupBox19;
        private System.Windows.Forms.CheckBox checkBoxTransformerTapTagsByPercent;
        private Syncfusion.Windows.Forms.Tools.IntegerTextBox integerTextBoxTransformerTapTagsMinPosition;
        private System.Windows.Forms.Label label73;
        private System.Windows.Forms.Label label74;
        private System.Windows.Forms.GroupBox groupBox20;
        /// <summary>
        /// Plain WinForms NumericUpDown, unlike the Syncfusion ones elsewhere. Its Value is a
        /// decimal and needs a conversion to use as int. Setting Value outside Minimum..Maximum
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDownInitialLoadCategory;
        private System.Windows.Forms.CheckBox checkBoxUpdateInitialLoadCategory;
        private System.Windows.Forms.GroupBox groupBox21;
        /// <summary>
        /// PM server start mode is picked from a ComboBox labelled by labelPMServerStartMode.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxPMServerStartMode;
        private System.Windows.Forms.Label labelPMServerStartMode;
        private System.Windows.Forms.CheckBox checkBoxShowRTToolbar;
        private System.Windows.Forms.CheckBox checkBoxGoOnlineDirectly;
        private System.Windows.Forms.Label label75;
        private System.Windows.Forms.TextBox textBoxGoOnlineArguments;
        private System.Windows.Forms.TabPage tabPageOPCUACertificate;
        private System.Windows.Forms.GroupBox groupBoxOPCUA;
        private System.Windows.Forms.Label label65;
        /// <summary>
        /// Five OPC UA template text inputs: TagWrite, TagView, NodeView, ServerStatusSet and
        /// ServerStatusView.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxOpcuaTemplateTagWrite;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.TextBox textBoxOpcuaTemplateTagView;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.TextBox textBoxOpcuaTemplateNodeView;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.TextBox textBoxOpcuaTemplateServerStatusSet;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.TextBox textBoxOpcuaTemplateServerStatusView;
        private System.Windows.Forms.Label label15;
        private Syncfusion.Windows.Forms.Tools.NumericUpDownExt numericUpDownExtUAServerConsoleNum;
        /// <summary>
        /// UA security grid with Active, Application, Certificate, Key, RequiredGroup and
        /// AppLocation columns, plus a Browse button column.
        /// </summary>
        private System.Windows.Forms.DataGridView dataGridViewUASecurity;
        /// <summary>
        /// The certificate erase and create buttons sit next to buttonUpdateUA and
        /// buttonRefreshConfig.
        /// </summary>
        private System.Windows.Forms.Button buttonEraseCertificate;
        private System.Windows.Forms.Button buttonCreateCertificate;
        private System.Windows.Forms.Button buttonUpdateUA;
        private System.Windows.Forms.Button buttonRefreshConfig;
        private System.Windows.Forms.Label label76;
        private System.Windows.Forms.Label label77;
        private System.Windows.Forms.RadioButton radioConsole;
        private System.Windows.Forms.RadioButton radioServer;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ActiveColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ApplicationColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn CertificateColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn KeyColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn RequiredGroupColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn AppLocationColumn;
        /// <summary>
        /// Clicks on a DataGridViewButtonColumn do not raise a Click event per button. They arrive
        /// through the grid's CellContentClick or CellClick, and the handler tells them apart by
        /// column and row index. The row index is -1 for the header.
        /// </summary>
        private System.Windows.Forms.DataGridViewButtonColumn BrowseColumn;
        private System.Windows.Forms.TextBox textBox_UAServerName;
        private System.Windows.Forms.Label label78;
        private Syncfusion.Windows.Forms.Tools.ButtonEdit buttonEditOPCDemoMonitorTextFile;
        private Syncfusion.Windows.Forms.Tools.ButtonEditChildButton buttonBrowseOPCDemoMonitorTextFile;
        private System.Windows.Forms.Label label79;
        private System.Windows.Forms.TextBox textBox_DomainComponent;
        private System.Windows.Forms.Label label80;
        /// <summary>
        /// textBox_UAServerName, textBox_DomainComponent and textBox_GrantAccess are free-text
        /// inputs. Nothing in their declared type limits what can be typed.
        /// </summary>
        private System.Windows.Forms.TextBox textBox_GrantAccess;
        private System.Windows.Forms.TabPage tabPage_OnlineToolbar;
        /// <summary>
        /// Toolbar grid with nine columns: AllViews checkbox, ButtonPosition and Command combos,
        /// four text columns (DisplayName, Tooltip, AdditionalParam, ActiveView), and BgColor and
        /// TextColor button columns. Like the other button columns, the colour buttons report
        /// clicks through the grid's cell click events.
        /// </summary>
        private System.Windows.Forms.DataGridView dataGridView_OLToolbar;
        /// <summary>
        /// Add and delete buttons for the toolbar grid area, plus a header group holding row and
        /// column combos and an overwrite checkbox with its label.
        /// </summary>
        private System.Windows.Forms.Button button_delete;
        private System.Windows.Forms.Button button_add;
        private System.Windows.Forms.GroupBox groupBox_header;
        private System.Windows.Forms.ComboBox comboBox_column;
        private System.Windows.Forms.ComboBox comboBox_row;
        private System.Windows.Forms.Label label_column;
        private System.Windows.Forms.Label label_row;
        private System.Windows.Forms.CheckBox checkbox_overwrite;
        private System.Windows.Forms.Label label_overwrite;
        private System.Windows.Forms.ComboBox comboBoxCurrentConfig9;
        private System.Windows.Forms.Button buttonNext9;
        private System.Windows.Forms.Button buttonPrev9;
        private System.Windows.Forms.Label label81;
        /// <summary>
        /// Logs data paths come in a PB and a non-PB variant. Each is a ButtonEdit with its own
        /// Browse and AutoCheck children, mirroring the two data-path ButtonEdits.
        /// </summary>
        private Syncfusion.Windows.Forms.Tools.ButtonEdit buttonEditPBSqlLogsDataPath;
        private Syncfusion.Windows.Forms.Tools.ButtonEditChildButton buttonBrowsePBSQLLogsDataPath;
        private Syncfusion.Windows.Forms.Tools.ButtonEditChildButton buttonAutoCheckPBSqlLogsDataPath;
        private System.Windows.Forms.Label label82;
        private Syncfusion.Windows.Forms.Tools.ButtonEdit buttonEditSqlLogsDataPath;
        private Syncfusion.Windows.Forms.Tools.ButtonEditChildButton buttonBrowseSQLLogsDataPath;
        private Syncfusion.Windows.Forms.Tools.ButtonEditChildButton buttonAutoCheckSqlLogsDataPath;
        /// <summary>
        /// Sits with the checkBoxServerLog flags but is its own checkbox; checking the Primary log
        /// flag does not set it.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxIncludePrimaryConsoleWhenLogging;
        private System.Windows.Forms.SplitContainer splitContainer7;
        private System.Windows.Forms.GroupBox groupBoxMongoDB;
        /// <summary>
        /// Three connection strings (event logging, SCADA library and SCADA configuration) are
        /// plain TextBox fields. The text is taken as typed, so any formatting is left to the code
        /// that uses it.
        /// </summary>
        private System.Windows.Forms.TextBox textBox_EventLoggingConnectionString;
        private System.Windows.Forms.Label Label_EventLoggingConnectionString;
        private System.Windows.Forms.TextBox textBox_AdditionalPathsToMonitor;
        private System.Windows.Forms.Label label84;
        private System.Windows.Forms.RadioButton radioText;
        private System.Windows.Forms.RadioButton radioXml;
        private System.Windows.Forms.Label Label_MongoBinariesFolder;
        private System.Windows.Forms.Label Label_ScadaLibraryConnectionString;
        private System.Windows.Forms.Label Label_ScadaConfigurationConnectionString;
        private System.Windows.Forms.TextBox textBox_ScadaLibraryConnectionString;
        private System.Windows.Forms.TextBox textBox_ScadaConfigurationConnectionString;
        /// <summary>
        /// Mongo binaries folder is a ButtonEdit with a Browse child, in the same group as the
        /// connection strings.
        /// </summary>
        private Syncfusion.Windows.Forms.Tools.ButtonEdit buttonEdit_MongoBinariesFolder;
        /// <summary>
        /// A Syncfusion TextBoxExt whose name carries no hint of what it holds.
        /// </summary>
        private Syncfusion.Windows.Forms.Tools.TextBoxExt textBoxExt1;
        private Syncfusion.Windows.Forms.Tools.ButtonEditChildButton buttonBrowse_MongoBinariesFolder;
        private System.Windows.Forms.DataGridViewCheckBoxColumn AllViews;
        private System.Windows.Forms.DataGridViewComboBoxColumn ButtonPosition;
        private System.Windows.Forms.DataGridViewTextBoxColumn DisplayName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tooltip;
        private System.Windows.Forms.DataGridViewComboBoxColumn Command;
        private System.Windows.Forms.DataGridViewTextBoxColumn AdditionalParam;
        private System.Windows.Forms.DataGridViewButtonColumn BgColor;
        private System.Windows.Forms.DataGridViewButtonColumn TextColor;
        private System.Windows.Forms.DataGridViewTextBoxColumn ActiveView;
        private System.Windows.Forms.Label label9;
        /// <summary>
        /// Event collection type is picked from a ComboBox, next to the OPC log days integer input.
        /// </summary>
        private System.Windows.Forms.ComboBox Combo_EventCollectionType;
        private System.Windows.Forms.GroupBox groupBox22;
        /// <summary>
        /// OPC log days is an IntegerTextBox labelled by label54.
        /// </summary>
        private Syncfusion.Windows.Forms.Tools.IntegerTextBox integerTextOpcLogDays;
        private System.Windows.Forms.Label label54;

        #endregion
    }
}
