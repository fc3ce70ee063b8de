using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using Syncfusion.Grouping;
using Syncfusion.GridHelperClasses;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Grid.Grouping;
using Syncfusion.Windows.Forms.Tools;

using CalneTor;
using TalviRix;

namespace Universal_DataX_Mapping
{
    #region Main Mapping form

    /**
     * Namespace: Universal_DataX_Mapping
     *
     * Public Class: Container
     * Purpose: Handles interaction between gui and backend classes and facilitates
     *   ability to edit transferred proterties between various external dbs and an norritix project.
     **/
    public partial class Container : UMForm
    {
        #region Fields

        /** Constant int - the minimum width that the form should be allowed to resize to */
        private const int MIN_FORM_WIDTH = 630;

        /** Constant int - the minimum width that table two should have upon first expanding */
        private const int TABLETWO_LEFT_OFFSET = 60;

        /** Constant string - the initial message that should display in the logicTxtBx textbox */
        private const String MAPPING_LOGIC_PLACEHOLDER = "Enter Mapping Equations Here";

        /** Constant int - the minimum height that the form should be allowed to resize to */
        private const int MIN_FORM_HEIGHT = 500;

        /** expanded - true if the form is expanded to show editor panel on right hand of screen */
        private bool expanded;

        /** copyBuffer - stores copied logic */
        private XOperations copyBuffer;

        /** propMapping - stores mapping from external db names to PropInfo lists */
        private Dictionary<String, DataBaseProp> propMapping;

        /** userDefMapping - stores mapping from UDref names to UserDefinition lists from external db */
        private Dictionary<String, UserDefinition> userDefMapping;

        /** etapMapping - stores mapping from norritix elements to norritix proterty names */
        private ETAPMapping etapMapping;

        /** myModelLogic - top most model in logic tree ui */
        private ModelLogic myModelLogic;

        /** SubElementMapping - Mapping from external db names to their corresponding Sub-element name in norritix, if applicable */
        private Dictionary<String, String> SubElementMapping;

        /** myEtapElements - List of all Norritix Elements (including sub Elements referenced by __). */
        private List<String> myEtapElements;

        /** myNorritixElementsDict - Dictionary of Norritix Elements. Grouped by subtype */
        private Dictionary<SubType, List<String>> myNorritixElementsDict;

        /** myEtapProps - Dictionary of Norritix Propertiess. */
        private Dictionary<String, List<String>> myEtapProps;

        /** myEtapAliases - Dictionary of Norritix Property aliases. */
        private Dictionary<String, List<String>> myEtapAliases;

        /** myThirdPartyElemetns - List of all third party elements */
        private List<String> myThirdPartyElements;

        /** myThirdPartyprops - Dictionary of all third party props. */
        private Dictionary<String, List<String>> myThirdPartyProps;

        /** msgBox - MessageBox object that calls MessageBox.Show but ensures that all messages are treated as top most forms */
        private CustomMessageBox msgBox;

        /** elementPropUnits - a mapping from first element in Property_Element_Units tree to corresponding items at second level of the tree */
        private Dictionary<String, Tuple<String, String>> elementPropUnits;

        /** myNorritixUnitsList - Norritix specific list of all M, E and S Units */
        private List<NORRITIXUnitType> myNorritixUnitsList;

        /** defaultMapping - list of elements that should be populated in the grid based on db user selects */
        private Dictionary<String, String> defaultMapping;

        /** filter1 - Controls the list of elements that sohuld be populated in the grid */
        private GridExcelFilter filter1;

        /** showOnly - the module that the container should focus on */
        private string showOnly;

        /** increaseRevisionNumber - true if changes to the one line have been made */
        private bool increaseRevisionNumber;

        /** myNorritixFilter - Dictionary with key equal to the norritix element. */
        private Dictionary<string, HashSet<string>> myNorritixFilter;
        
        /** myNorritixGisFilter - Dictionary with key equal to the db name. */
        private Dictionary<DBNameEnum, HashSet<string>> myNorritixGisFilter;

        /** okToContinue - backing field of OkToContinue */
        private bool okToContinue;

        /** OkToContinue - flag that may be read and set by callers */
        public bool OkToContinue
        {
            // Public flag read and written by callers. This form's constructor never sets it.
            get { return okToContinue; }
            set { okToContinue = value; }
        }

        private bool m_Distribution = false;

        /// <summary>
        /// Database names treated as distribution sources. OSM is also listed as a train source and
        /// as having no property mapping.
        /// </summary>
        private HashSet<string> distributionDBNames = new HashSet<string>() { "CIM", "MultiSpeak", "OSM" };

        private HashSet<string> trainDBNames = new HashSet<string>() { "OSM" };

        /// <summary>
        /// Database names for the source choice. Each name is a plain string compared against the
        /// sets above.
        /// </summary>
        private StringCollection DBNAMES = new StringCollection() { "CIM", "PSSE", "SmartPlant", "MultiSpeak", "OSM" };

        private HashSet<string> noPropertyMapping = new HashSet<string>() { "OSM" };

        /** moduleFolderDict - folder names used for the mapping file of a module, keyed by lower case module name */
        private Dictionary<string, string> moduleFolderDict = new Dictionary<string, string>() { { "osm", "eTrax" }, { "smartplant", "SPEL" } };

        /// <summary>
        /// The export file name starts empty and gets a value only once an export chooses a file.
        /// </summary>
        private string exportFileName = string.Empty;

        private bool isLocked = false;

        #endregion

        #region GUI objects

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Button helpButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button saveButton;
        private System.Windows.Forms.GroupBox dbMappingGB;
        private GridGroupingControl gridGroupingControl1;
        private System.Windows.Forms.Button expandButton;
        private System.Windows.Forms.GroupBox sourceGB;
        private System.Windows.Forms.ComboBox dbCombobox;
        private System.Windows.Forms.GroupBox propMappingGB;
        private GridGroupingControl gridGroupingControl2;
        private System.Windows.Forms.Label NorritixElementLabel;
        private System.Windows.Forms.Label typeLabel;
        private System.Windows.Forms.Label subtypeLabel;
        private System.Windows.Forms.TextBox etapElementText;
        private System.Windows.Forms.TextBox typeText;
        private System.Windows.Forms.TextBox subtypeText;
        private System.Windows.Forms.GroupBox logicMelnetorGB;
        private System.Windows.Forms.TextBox rightListbox;

        private System.Windows.Forms.Button insertButton;
        private System.Windows.Forms.Label filterLabel;
        private System.Windows.Forms.TextBox filterText;
        private System.Windows.Forms.Label rightListboxLabel;
        private System.Windows.Forms.Label leftListboxLabel;
        private System.Windows.Forms.ListBox leftListbox;

        private RadioButtonAdv userDefRadio;
        private RadioButtonAdv functionRadio;
        private RadioButtonAdv operatorRadio;
        private RadioButtonAdv propRadio;

        private System.Windows.Forms.Button logicChkButton;
        private System.Windows.Forms.Button userDefButton;
        private System.Windows.Forms.Button copyButton;
        private System.Windows.Forms.Button pasteButton;

        private System.Windows.Forms.Panel panel2;

        private System.Windows.Forms.GroupBox restoreGB;
        private System.Windows.Forms.Button restoreButton;
        private System.Windows.Forms.Button rmButton;
        private System.Windows.Forms.Button editButton;
        private System.Windows.Forms.Button addButton;
        private Button importButton;
        private Button exportButton;

        /** components - container encapsulating all GUI objects in this class */
        private System.ComponentModel.IContainer components = null;

        #endregion

        /**
         * Constructor
         **/
        public Container(Utils.ArgsObj argsObj = null)
        {
            filter1 = new GridExcelFilter();
            // This setting is static, so it hides the filtered column icon for every
            // GridExcelFilter in the process, not just filter1.
            GridExcelFilter.EnableFilteredColumnIcon = false;
            Helper.ETAPDir = Application.StartupPath;
            // Opens 100 px right of the primary screen's left edge and 220 px above vertical
            // centre. For example, a working area 1040 high and a form 600 high give (1040 - 600)
            // / 2 - 220 = 0, the top edge.
            Location = new Point(Screen.PrimaryScreen.Bounds.X + 100, (Screen.PrimaryScreen.WorkingArea.Height - Height) / 2 - 220);

            // Assign mapping program icon with norriTix.ico
            var iconPath = Helper.ETAPDir + @"\etap.ico";
            // Without the icon file the form keeps its default icon rather than failing to start.
            if (System.IO.File.Exists(iconPath))
                this.Icon = new Icon(iconPath);

            // The icon is loaded before the designer controls are built, so the message box below
            // can copy this.Icon.
            InitializeComponent();

            msgBox = new CustomMessageBox();
            // Copies the form icon so message boxes show the same icon as the mapping window.
            msgBox.Icon = 	this.Icon;

            // The copy buffer starts empty and is filled only by a copy.
            copyBuffer = default(XOperations);

            // These buttons stay disabled until a selection in the grids enables them.
            expandButton.Enabled = false;
            addButton.Enabled = false;
            rmButton.Enabled = false;
            editButton.Enabled = false;
            restoreButton.Enabled = false;

            // Starts collapsed: the editor panel and its splitter are hidden and disabled until
            // the expand button is used.
            expanded = false;
            panel2.Enabled = false;
            panel2.Visible = false;
            splitter1.Visible = false;
            splitter1.Enabled = false;

            // shrink size of container form as panel2 is inactive/not visible when container is started
            Size = new Size(panel1.Width + 19, Height);
            // Docking is applied after the width is taken, so panel1 now follows later resizes of
            // the form.
            panel1.Dock = DockStyle.Fill;

            this.ResizeRedraw = true;
            this.DoubleBuffered = false;
            increaseRevisionNumber = false;

            // Arguments are processed before FillFieldMapping and InitData, so etapMapping and
            // showOnly from the command line are in place when the data is loaded.
            if (argsObj != null)
                ProcessArgs(argsObj);

            // The tooltip box must exist before SetEventHandler, which subscribes to
            // tooltipRTB.VisibleChanged. Calling it first would throw a NullReferenceException.
            tooltipRTB = new RichTextBoxTooltip();
            // The tooltip box lives in panel2 and starts hidden and empty, with no nested tooltip.
            panel2.Controls.Add(tooltipRTB);
            tooltipRTB.Location = new Point(0, 0);
            tooltipRTB.Name = "tooltipRTB";
            tooltipRTB.ReadOnly = true;
            tooltipRTB.Text = "";
            tooltipRTB.ToolTip = null;
            tooltipRTB.Visible = false;

            SetEventHandler();
            // Element, property, alias and unit lists are filled here, before InitData and the
            // first table setup use them.
            FillFieldMapping();

            InitData();
            // Builds the first grid's table. The column filter flags below need the table
            // descriptor to already hold its columns.
            SetGridGroupingControl1Table(0);
            gridGroupingControl1.TableModel.Options.ShowCurrentCellBorderBehavior = GridShowCurrentCellBorder.AlwaysVisible;
            gridGroupingControl1.TableControl.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            gridGroupingControl1.ThemesEnabled = false;
            gridGroupingControl2.ThemesEnabled = false;
           
            // Turns on the Excel-style filter for every column of the first grid.
            foreach (GridColumnDescriptor gcd in gridGroupingControl1.TableDescriptor.Columns)
                gcd.AllowFilter = true;
        }

        /// <summary>
        /// Returns the tooltip box created in the constructor. It is null if called before
        /// construction reaches that step.
        /// </summary>
        public override RichTextBoxTooltip RTB()
        {
            return tooltipRTB;
        }

        public override AutoCompleteCustom AutoComplete()
        {
            return autoComplete1;
        }

        /**
        * Function: processArgs
        * Purpose: Function to process arguments to mapping tool
        * Parameters:
        *  argsObj - ArgsObj containing arguments
        */
        public void ProcessArgs(Utils.ArgsObj argsObj)
        {
            // A module name alone replaces etapMapping and limits the form to that module.
            if (!string.IsNullOrEmpty(argsObj.ModuleName))
            {
                etapMapping = new ETAPMapping();
                showOnly = argsObj.ModuleName;
            }

            // With a project folder, the mapping is replaced again and tied to a per-project file.
            if (!string.IsNullOrEmpty(argsObj.ETAPProjectDir))
            {
                etapMapping = new ETAPMapping();
                etapMapping.DBName = argsObj.ModuleName;
                // Uses the folder from moduleFolderDict when the lower-case module name is a key,
                // otherwise the module name unchanged. The lookup calls ToLower on ModuleName, so
                // ModuleName must be non-null here.
                string moduleFolder = moduleFolderDict.ContainsKey(argsObj.ModuleName.ToLower()) ? moduleFolderDict[argsObj.ModuleName.ToLower()] : argsObj.ModuleName;
                // For project dir D, project name N and module "OSM", this gives
                // D\DataEx_eTrax\N_eTrax.xml. For "PSSE" it gives D\DataEx_PSSE\N_PSSE.xml.
                string mappingFile = string.Format("{0}\\DataEx_{1}\\{2}_{1}.xml", argsObj.ETAPProjectDir, moduleFolder, argsObj.ETAPProjectName);
                etapMapping.AlternateMappingFileDirectory = mappingFile;
               
                // An existing project file is used as is. Otherwise a copy into the project folder
                // is tried first, and a new XML is created only if that copy reports failure.
                if (!File.Exists(mappingFile))
                {
                    if (!Utils.CopyMappingFileToProjectFolder(argsObj.ModuleName, mappingFile, argsObj.ETAPProjectDir))
                    {
                        etapMapping.CreateXML(argsObj.ETAPProjectDir);
                    }
                }
            }
        }

        /** Fills the per database filter of GIS elements */
        private void FillNorritixGisFilter()
        {
            // Rebuilt on every call. The keys are the database, and the values are GIS element
            // names for that database. Dictionary.Add throws on a duplicate key, so each database
            // may appear only once.
            myNorritixGisFilter = new Dictionary<DBNameEnum, HashSet<string>>();

            HashSet<string> hs = new HashSet<string>() { "SYNGEN", "UTIL", "WTGEN", "XFORM2W", "HVCB" };
            myNorritixGisFilter.Add(DBNameEnum.SmartPlant, hs);
            
            hs = new HashSet<string>() { "SynchronousGenerator", "WindTurbineGenerator", "Utility"};
            myNorritixGisFilter.Add(DBNameEnum.MultiSpeak, hs);
        }

        /** Fills the per element filter of norritix properties */
        private void FillNorritixFilter()
        {
            
            // Rebuilt on every call. The key is an element name, and the value is the set of
            // property names passed to Helper with this filter. Each element may be added only
            // once, because Dictionary.Add throws on a duplicate key.
            myNorritixFilter = new Dictionary<string, HashSet<string>>();

            HashSet<string> hs = new HashSet<string>() { "Description" };
            myNorritixFilter.Add("Ammeter", hs);

            hs = new HashSet<string>() { "Phase" };
            myNorritixFilter.Add("Battery", hs);

            hs = new HashSet<string>() { "Phase" };
            myNorritixFilter.Add("BusDuct", hs);

            hs = new HashSet<string>() { "MVA", "MW" };
            myNorritixFilter.Add("Capacitor", hs);

            hs = new HashSet<string>() { "Phase" };
            myNorritixFilter.Add("Contactor", hs);

            // Several property names per element are allowed. The set keeps only one copy of a
            // repeated name.
            hs = new HashSet<string>() { "CommentText", "Description", "FDRTag", "InService", "InServiceState", "UserField1",
                "UserField2", "UserField3", "UserField4", "UserField5", "UserField6", "UserField7" };
            myNorritixFilter.Add("CXNetwork", hs);

            hs = new HashSet<string>() { "Phase" };
            myNorritixFilter.Add("DCConverter", hs);

            hs = new HashSet<string>() { "Description", "Phase" };
            myNorritixFilter.Add("DCDSwitch", hs);

            hs = new HashSet<string>() { "MW", "Phase" };
            myNorritixFilter.Add("DCLump", hs);

            hs = new HashSet<string>() { "MW", "Phase" };
            myNorritixFilter.Add("DCMach", hs);

            hs = new HashSet<string>() { "Description", "MaxV", "RatedV" };
            myNorritixFilter.Add("DCSingleSwitch", hs);

            hs = new HashSet<string>() { "MW", "Phase" };
            myNorritixFilter.Add("DCStaticLoad", hs);

            hs = new HashSet<string>() { "Description", "Phase" };
            myNorritixFilter.Add("DoubleSwitch", hs);

            hs = new HashSet<string>() { "DisplayTag", "Phase" };
            myNorritixFilter.Add("FrequencyRelay", hs);

            hs = new HashSet<string>() { "Phase" };
            myNorritixFilter.Add("Fuse", hs);

            hs = new HashSet<string>() { "Phase" };
            myNorritixFilter.Add("GroundSwitch", hs);

            hs = new HashSet<string>() { "KV", "MVA", "MW", "Phase" };
            myNorritixFilter.Add("HFilter", hs);

            hs = new HashSet<string>() { "Phase" };
            myNorritixFilter.Add("HVCB", hs);

            hs = new HashSet<string>() { "Phase" };
            myNorritixFilter.Add("HighVoltageCircuitBreaker", hs);

            hs = new HashSet<string>() { "PerLengthUnit" };
            myNorritixFilter.Add("Impedance", hs);

            hs = new HashSet<string>() { "Damping", "DischargeR", "DynModelType", "MachineType", "MW", "PF",
                "PFRated", "S100", "S120", "Td0P", "Td0PP", "Tq0P", "Tq0PP", "X_R0", "X_R2",
               "Xd", "XdPP", "Xq", "XqP"};
            myNorritixFilter.Add("InductionMotor", hs);

            hs = new HashSet<string>() { "MtLoadPercent", "MW" };
            myNorritixFilter.Add("LumpedLoad", hs);

            hs = new HashSet<string>() { "OutServiceYear", "Phase" };
            myNorritixFilter.Add("LowVoltageCircuitBreaker", hs);

            hs = new HashSet<string>() { "AcclTime1", "AcclTime2", "AcclTime3", "ColdThermalCurveLabel",
                    "Current1", "Current10", "Current10C", "Current11", "Current11C", "Current12", "Current12C", "Current13", "Current13C", "Current14", "Current14C", "Current15", "Current15C", "Current16", "Current16C", "Current17", "Current17C", "Current18", "Current18C", "Current19", "Current19C", "Current1C", "Current2", "Current20", "Current20C", "Current2C", "Current3", "Current3C", "Current4", "Current4C", "Current5", "Current5C", "Current6", "Current6C", "Current7", "Current7C", "Current8", "Current8C", "Current9", "Current9C", "CurrentUnit", "HotThermalCurveLabel", "Info_CableL", "Info_FLA", "Info_H", "Info_HP", "Info_KV", "Info_Load1", "Info_Load10", "Info_Load2",
                    "Info_Load3", "Info_Load4", "Info_Load5", "Info_Load6", "Info_Load7", "Info_Load8", "Info_Load9", "Info_LRC", "Info_LRPF", "Info_PF", "Info_Poles", "Info_Roh", "Info_SF",
                    "Info_Status", "Info_Tfl", "Info_Tnl", "Info_Xsc", "LoadTorqueAdjust", "MinTransientV", "MW", "ShowCurve1", "ShowCurve2", "ShowCurve3", "StatorCurve", "Time1", "Time10",
                    "Time10C", "Time11", "Time11C", "Time12", "Time12C", "Time13", "Time13C", "Time14", "Time14C", "Time15", "Time15C", "Time16", "Time16C", "Time17", "Time17C", "Time18", "Time18C",
                    "Time19", "Time19C", "Time1C", "Time2", "Time20", "Time20C", "Time2C", "Time3", "Time3C", "Time4", "Time4C", "Time5", "Time5C", "Time6", "Time6C", "Time7", "Time7C", "Time8",
                    "Time8C", "Time9", "Time9C", "TypicalDataFlag", "Vst2", "Vst3" };
            myNorritixFilter.Add("MGSet", hs);

            hs = new HashSet<string>() { "MVA", "MW" };
            myNorritixFilter.Add("MotorOperatedValve", hs);

            hs = new HashSet<string>() { "Description" };
            myNorritixFilter.Add("MultiMeter", hs);

            hs = new HashSet<string>() { "DisplayTag", "Phase" };
            myNorritixFilter.Add("MVSolidStateTripRelay", hs);

            hs = new HashSet<string>() { "Phase" };
            myNorritixFilter.Add("OverloadHeater", hs);

            hs = new HashSet<string>() { "Circuit", "KV", "MVA", "MW" };
            myNorritixFilter.Add("Panel", hs);

            hs = new HashSet<string>() { "Phase" };
            myNorritixFilter.Add("PVArray", hs);

            hs = new HashSet<string>() { "Contin", "Phase" };
            myNorritixFilter.Add("Recloser", hs);

            hs = new HashSet<string>() { "Description", "FromBus", "Phase", "ToBus" };
            myNorritixFilter.Add("SingleSwitch", hs);

            hs = new HashSet<string>() { "MVA", "MW" };
            myNorritixFilter.Add("StaticVar", hs);

            hs = new HashSet<string>() { "GroundingAmp", "KvarPerBank", "LRC", "MaxKV", "MVA", "MW", "NumBanks" };
            myNorritixFilter.Add("StaticLoad", hs);

            hs = new HashSet<string>() { "Phase" };
            myNorritixFilter.Add("SynchronousGenerator", hs);

            hs = new HashSet<string>() { "MW" };
            myNorritixFilter.Add("SynchronousMotor", hs);

            hs = new HashSet<string>() { "Phase" };
            myNorritixFilter.Add("VFD", hs);

            hs = new HashSet<string>() { "Description" };
            myNorritixFilter.Add("VoltMeter", hs);

            hs = new HashSet<string>() { "DisplayTag", "Phase" };
            myNorritixFilter.Add("VoltageRelay", hs);

            hs = new HashSet<string>() { "Phase" };
            myNorritixFilter.Add("WTGEN", hs);

            hs = new HashSet<string>() { "AnsiZeroXR", "PhaseConnection" };
            myNorritixFilter.Add("Transformer2W", hs);
        }

        /**
         * Function: fillFieldMapping
         * Purpose: Fills myEtapElements, myEtapProps, myEtapAliases
         *   and myNorritixUnitsList
        */ 
        private void FillFieldMapping()
        {
            // Adds GIS elements not already present, so each name appears once before sorting.
            myEtapElements = Helper.GetEtapElements();
            List<string> gisElements = Helper.GetEtapGISElements(myEtapElements);
            foreach (string gisElt in gisElements)
            {
                if (!myEtapElements.Contains(gisElt))
                    myEtapElements.Add(gisElt);
            }
            // The list is sorted before the empty entry is appended, so the empty entry always
            // ends up last.
            myEtapElements.Sort();
            // Both filters must exist before GetNorritixProps and GetNorritixPropsAliases receive
            // myNorritixFilter. Otherwise they would get null.
            FillNorritixFilter();
            FillNorritixGisFilter();
            // Grouping runs before the empty entry is added, so no subtype group contains it.
            myNorritixElementsDict = Helper.GroupEtapElements(myEtapElements);

            // The filter goes by ref, so Helper may change myNorritixFilter, and the alias lookup on
            // the next line sees those changes.
            myEtapProps = Helper.GetEtapProps(myEtapElements, ref myNorritixFilter);
            myEtapAliases = Helper.GetEtapPropsAliases(myEtapElements, null, myNorritixFilter);
            // The empty entry is added after props and aliases are built, so it has no property
            // list. It gives the element lists a blank choice.
            myEtapElements.Add(String.Empty);

            myNorritixUnitsList = Helper.GetEtapUnitTypeList();
        }

        /** Adds the osm specific norritix elements when the db is osm, removes them otherwise */
        private void TrackSpecificEtapElements()
        {
            // etapMapping and its DBName must be set before this is called. Otherwise the
            // ToLower call throws.
            if (etapMapping.DBName.ToLower().Equals("osm"))
            {
                // Add does not check for existing entries. Remove takes out one matching entry and
                // does nothing when the name is absent.
                myEtapElements.Add("Way");
                myEtapElements.Add("Station");
            }
            else
            {                
                myEtapElements.Remove("Way");
                myEtapElements.Remove("Station");
            }
        }

        #region Event Handlers

        /** Sets all event handlers for form */
        public void SetEventHandler()
        {
            // handlers for form
            FormClosing += new FormClosingEventHandler(Container_FormClosing);
            // Uses tooltipRTB, so this method must run after the constructor creates it.
            tooltipRTB.VisibleChanged += new EventHandler(tooltipRTB_VisibleChanged);

            // handlers for dbMapping groupbox
            dbCombobox.SelectedValueChanged += new EventHandler(dbCombobox_SelectedValueChanged);
            // Both the value change and the drop-down closing are handled for the database box, so
            // a choice made by keyboard or by mouse is caught either way.
            dbCombobox.DropDownClosed += new EventHandler(dbCombobox_DropDownClosed);
            gridGroupingControl1.SelectedRecordsChanged += new Syncfusion.Grouping.SelectedRecordsChangedEventHandler(gridGroupingControl1_SelectedRecordsChanged);
            gridGroupingControl1.QueryCellStyleInfo += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableCellStyleInfoEventHandler(gridGroupingControl1_QueryCellStyleInfo);
            gridGroupingControl1.TableControlCurrentCellChanged += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlEventHandler(gridGroupingControl1_TableControlCurrentCellChanged);
            // The two grids size columns and rows through these handlers. Removing them leaves the
            // grids with Syncfusion's default sizing.
            gridGroupingControl1.TableModel.QueryColWidth += new Syncfusion.Windows.Forms.Grid.GridRowColSizeEventHandler(TableModel1_QueryColWidth);
            gridGroupingControl1.TableControl.ResizingColumns += new Syncfusion.Windows.Forms.Grid.GridResizingColumnsEventHandler(TableControl1_ResizingColumns);
            gridGroupingControl1.TableControl.ResizingRows += new Syncfusion.Windows.Forms.Grid.GridResizingRowsEventHandler(TableControl1_ResizingRows);
            gridGroupingControl1.TableControlCheckBoxClick += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCellClickEventHandler(gridGroupingControl1_TableControlCheckBoxClick);
            gridGroupingControl1.TableControlCurrentCellCloseDropDown += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlPopupClosedEventHandler(gridGroupingControl1_TableControlCurrentCellCloseDropDown);
            gridGroupingControl1.TableControlCurrentCellStartEditing += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCancelEventHandler(gridGroupingControl1_TableControlCurrentCellStartEditing);
            // Subscribes to sort changes before they are applied, so the handler sees the change
            // while it is still pending.
            gridGroupingControl1.TableDescriptor.SortedColumns.Changing += new Syncfusion.Collections.ListPropertyChangedEventHandler(SortedColumns_Changing);
            
            // handlers for restore groupbox buttons  
            expandButton.Click	+= new EventHandler(expandButton_Click);
            helpButton.Click	+= new EventHandler(helpButton_Click);
            saveButton.Click +=	new System.EventHandler(saveButton_Click);
            okButton.Click +=	new System.EventHandler(okButton_Click);
            cancelButton.Click	+= new System.EventHandler(cancelButton_Click);
            restoreButton.Click += new EventHandler(restoreButton_Click);
            addButton.Click	+= new EventHandler(addButton_Click);
            editButton.Click	+= new EventHandler(editButton_Click);
            rmButton.Click		+= new EventHandler(rmButton_Click);
            importButton.Click += new EventHandler(importButton_Click);
            exportButton.Click += new EventHandler(exportButton_Click);

            // handlers for middle pane 
            splitter1.SplitterMoved += new SplitterEventHandler(splitter1_SplitterMoved);

            // handlers for propMapping groupbox gui fields
            etapElementText.TextChanged += new EventHandler(etapElementText_TextChanged);
            
            // handlers for logic selection groupbox radio buttons
            propRadio.Click += new EventHandler(propRadio_Click);
            operatorRadio.Click += new EventHandler(operatorRadio_Click);
            functionRadio.Click += new EventHandler(functionRadio_Click);
            userDefRadio.Click += new EventHandler(userDefRadio_Click);

            // handlers for logic selection groupbox listboxes
            leftListbox.SelectedValueChanged += new EventHandler(leftListbox_SelectedValueChanged);
            leftListboxLabel.TextChanged += new EventHandler(leftListboxLabel_TextChanged);
            rightListbox.TextChanged += new EventHandler(rightListbox_TextChanged);
            insertButton.Click += new EventHandler(insertButton_Click);

            // handlers for logic selection groupbox filter
            filterText.TextChanged += new EventHandler(filterText_TextChanged);

            // handlers for mapping groupbox
            gridGroupingControl2.RecordExpanded += new Syncfusion.Grouping.RecordEventHandler(gridGroupingControl2_RecordExpanded);
            gridGroupingControl2.RecordExpanding += new Syncfusion.Grouping.RecordEventHandler(gridGroupingControl2_RecordExpanding);
            gridGroupingControl2.RecordValueChanged += new Syncfusion.Grouping.RecordValueChangedEventHandler(gridGroupingControl2_RecordValueChanged);
            gridGroupingControl2.SelectedRecordsChanged += new Syncfusion.Grouping.SelectedRecordsChangedEventHandler(gridGroupingControl2_SelectedRecordsChanged);
            gridGroupingControl2.QueryCellStyleInfo += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableCellStyleInfoEventHandler(gridGroupingControl2_QueryCellStyleInfo);
            gridGroupingControl2.TableModel.QueryColWidth += new Syncfusion.Windows.Forms.Grid.GridRowColSizeEventHandler(TableModel2_QueryColWidth);
            gridGroupingControl2.TableControl.ResizingRows += new Syncfusion.Windows.Forms.Grid.GridResizingRowsEventHandler(TableControl2_ResizingRows);
            gridGroupingControl2.TableControl.ResizingColumns += new Syncfusion.Windows.Forms.Grid.GridResizingColumnsEventHandler(TableControl2_ResizingColumns);
            gridGroupingControl2.TableControlCurrentCellStartEditing += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCancelEventHandler(gridGroupingControl2_TableControlCurrentCellStartEditing);
            gridGroupingControl2.TableControlCurrentCellChanged += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlEventHandler(gridGroupingControl2_TableControlCurrentCellChanged);
            gridGroupingControl2.TableControlCheckBoxClick += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCellClickEventHandler(gridGroupingControl2_TableControlCheckBoxClick);
            gridGroupingControl2.TableControlCurrentCellCloseDropDown += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlPopupClosedEventHandler(gridGroupingControl2_TableControlCurrentCellCloseDropDown);
            gridGroupingControl2.TableControlCellClick += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCellClickEventHandler(gridGroupingControl2_TableControlCellClick);
            gridGroupingControl2.TableControlCurrentCellControlLostFocus += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlControlEventHandler(gridGroupingControl2_TableControlCurrentCellControlLostFocus);
            gridGroupingControl2.TableControlCellDoubleClick += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCellClickEventHandler(gridGroupingControl2_TableControlCellDoubleClick);
            gridGroupingControl2.TableControlCurrentCellKeyDown += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlKeyEventHandler(gridGroupingControl2_TableControlCurrentCellKeyDown);
            gridGroupingControl2.TableControlCurrentCellKeyPress += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlKeyPressEventHandler(gridGroupingControl2_TableControlCurrentCellKeyPress);
            
            // handlers for misc screen buttons
            logicChkButton.Click += new System.EventHandler(logicChkButton_Click);
            userDefButton.Click += new System.EventHandler(userDefButton_Click);
            pasteButton.Click += new EventHandler(pasteButton_Click);
            copyButton.Click += new System.EventHandler(copyButton_Click);
        }

        #endregion
    }
    #endregion
}
