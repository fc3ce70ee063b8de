/*
 * Builds a Windows Forms dialog that shows GIS-to-NORRITIX code mappings, one grid per category:
 * phases, line configurations, several conductor properties and transformer ground configuration,
 * plus a voltage map. The constructor keeps references to the caller's mapping tables in fields
 * and passes the project path and flags to InitMyProps. For each category it then runs the same
 * chain. It fills a caption dictionary, loads that category's database table through RefreshData
 * into its own connection, adapter and DataSet, and keeps that DataSet's first table. It then
 * hands the column-name array and the caller's tables to the category's Create...Table method, and
 * finally loads the grid. Voltage data takes another path: up to four field-type tables are read
 * into one shared DataSet, each only if TableExist finds it. A category's column array, caption
 * keys and ref fields must change together, because each step of the chain reads what the previous
 * one set.
 */
using System;
using PrideNo;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Linq;

using Microsoft.Win32;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

using Syncfusion.Windows.Forms.Grid.Grouping;
using Syncfusion.Windows.Forms.Tools;

using TELTERIX;

namespace IxveFen
{
    public partial class MapData : System.Windows.Forms.Form
    {
        /// <summary>
        /// Initialised at declaration, so it is a non-null empty dictionary before the constructor
        /// body runs.
        /// </summary>
        private Dictionary<string, string> ElementMapping = new Dictionary<string, string>();

        // the hashtables returned to the calling module
        public NORRITIXPhaseCollection OTIPhases;
        public ArcGISPhaseCollection ArcGISPhases;
        /// <summary>
        /// Starts empty and is passed by reference to the phase RefreshData call, so its value
        /// after construction is whatever that call leaves in it.
        /// </summary>
        private string m_sPhaseMap = "";
        /// <summary>
        /// All four voltage field-type RefreshData calls write through this one string. After
        /// construction it holds what the last call that actually ran left there, and it stays
        /// empty if none of the four tables exist.
        /// </summary>
        private string m_sVoltageMap = "";
        /// <summary>
        /// The column names are in the order raw code, GIS value, NORRITIX value, and the
        /// Create...Table methods receive them in that order. The other *DBColumns arrays use the
        /// same order, except the two-entry size and source arrays, which leave out the display
        /// column.
        /// </summary>
        private string[] PhaseMapDBColumns = new string[] { "GISRawCode", "GISPhaseCode", "NORRITIXPhaseCode" };

        /// <summary>
        /// Written through RefreshData's ref parameter when the LineConfiguration table is loaded,
        /// like the other m_s... strings beside each column array.
        /// </summary>
        private string m_sLineConfig = "";
        private string[] LineConfigDBColumns = new string[] { "GISLineConfigCode", "GISLineConfigDisplay", "NORRITIXLineConfigDisplay" };

        private string m_sCondType = "";
        private string[] CondTypeDBColumns = new string[] { "GISCondTypeCode", "GISCondTypeDisplay", "NORRITIXCondTypeDisplay" };

        private string m_sCondSize = "";
        /// <summary>
        /// Only two names, because there is no display column. The constructor's caption dictionary
        /// for conductor size (htParams4) also has two entries, against three for insulation.
        /// </summary>
        private string[] CondSizeDBColumns = new string[] { "GISCondSizeCode", "NORRITIXCondSizeCode" };

        private string m_sCondInsulation = "";
        private string[] CondInsulationDBColumns = new string[] { "GISCondInsulationCode", "GISCondInsulationDisplay", "NORRITIXCondInsulationDisplay" };

        private string m_sCondSource = "";
        /// <summary>
        /// Same two-column layout as CondSizeDBColumns, matched by the two-entry htParams6.
        /// </summary>
        private string[] CondSourceDBColumns = new string[] { "GISCondSourceCode", "NORRITIXCondSourceCode" };

        private string m_sCondClass = "";
        private string[] CondClassDBColumns = new string[] { "GISCondClassCode", "GISCondClassDisplay", "NORRITIXCondClassDisplay" };

        private string m_sCondInstallation = "";
        private string[] CondInstallationDBColumns = new string[] { "GISCondInstallationCode", "GISCondInstallationDisplay", "NORRITIXCondInstallationDisplay" };

        private string m_sCondMaterial = "";
        private string[] CondMaterialDBColumns = new string[] { "GISCondMaterialCode", "GISCondMaterialDisplay", "NORRITIXCondMaterialDisplay" };

        private string m_sCondFrequency = "";
        private string[] CondFrequencyDBColumns = new string[] { "GISCondFrequencyCode", "GISCondFrequencyDisplay", "NORRITIXCondFrequencyDisplay" };

        private string m_sXFMRGroundConfig = "";
        /// <summary>
        /// This array alone names its third column with an NORRITIX prefix instead of NORRITIX. It must
        /// match the database column exactly.
        /// </summary>
        private string[] XFMRGroundConfigDBColumns = new string[] { "GISXFMRGroundConfigCode", "GISXFMRGroundConfigDisplay", "ETAPXFMRGroundConfigDisplay" };

        private bool m_ReadOnly;
        /// <summary>
        /// Set from the constructor's IsDistribution argument before InitMyProps runs; InitMyProps
        /// also receives that flag directly.
        /// </summary>
        private bool m_norritixDist;
        private string m_sTableMap;
        private string m_sFieldMap;
        private string m_s3PName;
        private string m_PresentTable;
        private string m_FieldTable;
        private string m_Present3PTable;
        private Infragistics.Win.ValueListsCollection m_3PFieldValueLists;

        /// <summary>
        /// Passed to TableExist before each voltage field-type table is loaded. It is separate from
        /// the per-category connections such as m_con_Phase, which RefreshData fills.
        /// </summary>
        private OleDbConnection m_con;
        private DataSet m_dsMap;
        private NortaNo m_GU;

        private Color mk_BlockedColor;
        private Color mk_ReadonlyColor;

        private OleDbDataAdapter m_adTable;
        private OleDbDataAdapter m_adField;
        
        private UltraGridRow m_CurrentExpandedRow;

        private bool m_MappingChanged = false;
        private bool m_IsInAfterCellUpdate = false;
        private int m_ClickedRowIndex;
        private int m_BlankRows = 0;
        private ContextMenu m_MenuProperty;
        private MenuItem MITEM_DELETE;
        private MenuItem MITEM_APPEND;
        /// <summary>
        /// m_con_Phase, m_adPD_Phase and m_ds_Phase are null until the phase RefreshData call
        /// assigns them by reference. The constructor then reads m_ds_Phase.Tables[0], so that call
        /// must leave a DataSet holding at least one table.
        /// </summary>
        private OleDbConnection m_con_Phase;
        private OleDbDataAdapter m_adPD_Phase;
        private DataSet m_ds_Phase;

        /// <summary>
        /// One connection, adapter and DataSet serve all four voltage field-type tables instead of
        /// one set per table.
        /// </summary>
        private OleDbConnection m_con_Voltages;
        private OleDbDataAdapter m_adPD_Voltage;
        private DataSet m_ds_Voltage;
        /// <summary>
        /// After construction this refers to the caller's htPhases object itself, so it is null if
        /// the caller passed null.
        /// </summary>
        private Hashtable m_htPhases;

        /// <summary>
        /// Holds the same DataTable object as m_ds_Phase.Tables[0], not a copy, so row changes made
        /// through either reference show in both.
        /// </summary>
        private DataTable m_dtArcGisRawCodes;
        private OleDbConnection m_con_LineConfig;
        private OleDbDataAdapter m_adPD_LineConfig;
        private DataSet m_ds_LineConfig;
        public GISLineConfigCollection GISLineConfigs;
        public NORRITIXLineConfigCollection NORRITIXLineConfigs;
        private Hashtable m_htLineConfigs;

        private DataTable m_dtGISLineConfigCodes;
        private OleDbConnection m_con_CondType;
        private OleDbDataAdapter m_adPD_CondType;
        private DataSet m_ds_CondType;
        public GISCondTypeCollection GISCondTypes;
        public NORRITIXCondTypeCollection NORRITIXCondTypes;
        /// <summary>
        /// Typed dictionaries, unlike the Hashtable pairs of the other conductor categories.
        /// CreateCondTypeTable receives them in that form.
        /// </summary>
        private Dictionary<string, string> m_htLineCondTypes;
        private Dictionary<string, string> m_htCableCondTypes;

        private List<AllVoltagesMap> dictNomVolt;
        private List<AllVoltagesMap> dictOpVolt;
        private List<AllVoltagesMap> dictMaxOpVolt;
        private List<AllVoltagesMap> dictTransVolt;

        private DataTable m_dtGISCondTypeCodes;
        private OleDbConnection m_con_CondSize;
        private OleDbDataAdapter m_adPD_CondSize;
        private DataSet m_ds_CondSize;
        public GISCondSizeCollection GISCondSizes;
        public NORRITIXCondSizeCollection NORRITIXCondSizes;
        private Hashtable m_htLineCondSizes;
        private Hashtable m_htCableCondSizes;

        /// <summary>
        /// Replaced with a new empty set on every construction. Being a HashSet, adding a voltage
        /// string that is already present leaves it unchanged.
        /// </summary>
        private HashSet<string> NorritixVoltages;
        /// <summary>
        /// These four refer to the caller's dictionaries, keyed by string with one Hashtable per
        /// key, and are assigned before InitMyProps runs.
        /// </summary>
        private Dictionary<string, Hashtable> htNominalVoltage;
        private Dictionary<string, Hashtable> htOperatingVoltage;
        private Dictionary<string, Hashtable> htLowSideVoltage;
        private Dictionary<string, Hashtable> htMaxOperatingVoltage;

        private DataTable m_dtGISCondSizeCodes;
        private OleDbConnection m_con_CondInsulation;
        private OleDbDataAdapter m_adPD_CondInsulation;
        private DataSet m_ds_CondInsulation;
        public GISCondInsulationCollection GISCondInsulations;
        public NORRITIXCondInsulationCollection NORRITIXCondInsulations;
        private Hashtable m_htLineCondInsulations;
        private Hashtable m_htCableCondInsulations;

        private DataTable m_dtGISCondInsulationCodes;
        private OleDbConnection m_con_CondSource;
        private OleDbDataAdapter m_adPD_CondSource;
        private DataSet m_ds_CondSource;
        public GISCondSourceCollection GISCondSources;
        public NORRITIXCondSourceCollection NORRITIXCondSources;
        private Hashtable m_htLineCondSources;
        private Hashtable m_htCableCondSources;

        private DataTable m_dtGISCondSourceCodes;
        private OleDbConnection m_con_CondClass;
        private OleDbDataAdapter m_adPD_CondClass;
        private DataSet m_ds_CondClass;
        public GISCondClassCollection GISCondClasses;
        public NORRITIXCondClassCollection NORRITIXCondClasses;
        private Hashtable m_htLineCondClasses;
        private Hashtable m_htCableCondClasses;

        private DataTable m_dtGISCondClassCodes;
        private OleDbConnection m_con_CondInstallation;
        private OleDbDataAdapter m_adPD_CondInstallation;
        private DataSet m_ds_CondInstallation;
        public GISCondInstallationCollection GISCondInstallations;
        public NORRITIXCondInstallationCollection NORRITIXCondInstallations;
        private Hashtable m_htLineCondInstallations;
        private Hashtable m_htCableCondInstallations;

        private DataTable m_dtGISCondInstallationCodes;
        private OleDbConnection m_con_CondMaterial;
        private OleDbDataAdapter m_adPD_CondMaterial;
        private DataSet m_ds_CondMaterial;
        public GISCondMaterialCollection GISCondMaterials;
        public NORRITIXCondMaterialCollection NORRITIXCondMaterials;
        private Hashtable m_htLineCondMaterials;
        private Hashtable m_htCableCondMaterials;

        private DataTable m_dtGISCondMaterialCodes;
        private OleDbConnection m_con_CondFrequency;
        private OleDbDataAdapter m_adPD_CondFrequency;
        private DataSet m_ds_CondFrequency;
        public GISCondFrequencyCollection GISCondFrequencies;
        public NORRITIXCondFrequencyCollection NORRITIXCondFrequencies;
        private Hashtable m_htLineCondFrequencies;
        private Hashtable m_htCableCondFrequencies;

        private DataTable m_dtGISCondFrequencyCodes;
        private OleDbConnection m_con_XFMRGroundConfig;
        private OleDbDataAdapter m_adPD_XFMRGroundConfig;
        private DataSet m_ds_XFMRGroundConfig;
        public GISXFMRGroundConfigCollection GISXFMRGroundConfigs;
        public ETAPXFMRGroundConfigCollection ETAPXFMRGroundConfigs;
        /// <summary>
        /// This primary/secondary pair takes the place that the line/cable pair has in the
        /// conductor categories, and is passed to CreateXFMRGroundConfigTable in that order.
        /// </summary>
        private Hashtable m_htPRIMXFMRGRDCONFIGCODES;
        private Hashtable m_htSECXFMRGRDCONFIGCODES;
        private DataTable m_dtGISXFMRGroundConfigCodes;
        /// <summary>
        /// Refers to the caller's dictionary, stored at the start of the constructor before any
        /// table is built.
        /// </summary>
        private Dictionary<string, MappingStruct> SubTypesCodes;
        private int indentCols;
        private int ParentIndentColsCount;
        private int ChildIndentColsCount;
        private Dictionary<string, PhasesStruct> PhaseMapCodes;
        private Dictionary<string, LineConfigStruct> LineConfigCodes;
        private Dictionary<string, CondTypeStruct> CondTypeCodes;
        private Dictionary<string, CondSizeStruct> CondSizeCodes;
        private Dictionary<string, CondInsulationStruct> CondInsulationCodes;
        private Dictionary<string, CondSourceStruct> CondSourceCodes;
        private Dictionary<string, CondClassStruct> CondClassCodes;
        private Dictionary<string, CondInstallationStruct> CondInstallationCodes;
        private Dictionary<string, CondMaterialStruct> CondMaterialCodes;
        private Dictionary<string, CondFrequencyStruct> CondFrequencyCodes;
        private Dictionary<string, XFMRGroundConfigStruct> XFMRGroundConfigCodes;
        /// <summary>
        /// Initialised at declaration, so it is never null.
        /// </summary>
        private Dictionary<string, string> ElementWithSubtype = new Dictionary<string, string>();

        private System.ComponentModel.IContainer components;
        private TabControlAdv TabControl;
        private TabPageAdv VoltageMap;
        private TabPageAdv PhaseMap;
        private TabPageAdv LineConfiguration;
        private TabPageAdv ConductorType;
        private TabPageAdv ConductorSize;
        private TabPageAdv ConductorInsulation;
        private TabPageAdv ConductorSource;
        private TabPageAdv ConductorClass;
        private TabPageAdv ConductorInstallation;
        private TabPageAdv ConductorMaterial;
        private TabPageAdv ConductorFrequency;
        private TabPageAdv TransformerGroundConfiguration;
        private Button btnOK;
        private Button btnCancel;
        private Button btnHelp;
        private Button button1;
        private Button btnSavePhaseMap;
        private Button btnSaveLineConfig;
        private Button btnSaveCondType;
        private Button btnSaveCondSize;
        private Button btnSaveCondInsulation;
        private Button btnSaveCondSource;
        private Button btnSaveCondClass;
        private Button btnSaveCondInstallation;
        private Button btnSaveCondMaterial;
        private Button btnSaveCondFrequency;
        private Button btnSaveXFMRGroundConfig;
        private GridGroupingControl gridGroupingControl1;
        private GridGroupingControl gridGroupingLineConfig;
        private GridGroupingControl gridGroupingCondType;
        private GridGroupingControl gridGroupingCondSize;
        private GridGroupingControl gridGroupingCondInsulation;
        private GridGroupingControl gridGroupingCondSource;
        private GridGroupingControl gridGroupingCondClass;
        private GridGroupingControl gridGroupingCondInstallation;
        private GridGroupingControl gridGroupingCondMaterial;
        private GridGroupingControl gridGroupingCondFrequency;
        private GridGroupingControl gridGroupingXFMRGroundConfig;
        private TabPageAdv MappingTable;
        private Button btnSaveMappingTable;
        private Panel MappingTablePanel;
        private UltraGrid ultraGrid1;
        private DataSet voltageMapDataSet;
        private DataTable dataTable1;
        private DataTable dataTable2;
        private DataColumn dataColumn1;
        private DataColumn dataColumn2;
        private DataColumn dataColumn3;
        private DataColumn dataColumn4;
        private DataColumn dataColumn5;
        private DataColumn dataColumn6;
        private GridGroupingControl gridGroupingControl2;
        private DataTable dataTable3;
        private DataTable dataTable4;
        private DataTable dataTable5;
        private DataColumn dataColumn7;
        private DataColumn dataColumn8;
        private DataColumn dataColumn9;
        private DataColumn dataColumn10;
        private DataColumn dataColumn11;
        private DataColumn dataColumn12;
        private DataColumn dataColumn13;
        private DataColumn dataColumn14;
        private DataColumn dataColumn15;
        private DataColumn dataColumn16;
        private DataColumn dataColumn17;
        private DataColumn dataColumn18;
        private DataColumn dataColumn19;
        private DataColumn dataColumn20;
        private DataColumn dataColumn21;
        private DataColumn dataColumn22;
        private DataColumn dataColumn27;
        
        /// <summary>
        /// Takes the project path, the import options and one or two caller-owned tables per
        /// mapping category. It stores each table in a field and builds every category's grid in a
        /// fixed order: voltage first, then phase, line configuration, the conductor categories,
        /// and transformer ground configuration last. Each category needs its database table loaded
        /// before its Create...Table call, and that call before its Grid_Load call.
        /// </summary>
        public MapData(string ProjectPathAndName, string FieldTable, string NameOfThirdParty,
           bool PDEImport, bool IsDistribution, Hashtable htPhases, Hashtable htLineConfigs, Dictionary<string, string> htLineCondTypes, Dictionary<string, string> htCableCondTypes,
            Hashtable htLineCondSizes, Hashtable htCableCondSizes, Hashtable htLineCondInsulations, Hashtable htCableCondInsulations,
            Hashtable htLineCondSources, Hashtable htCableCondSources, Hashtable htLineCondClasses, Hashtable htCableCondClasses,
            Hashtable htLineCondInstallations, Hashtable htCableCondInstallations, Hashtable htLineCondMaterials, Hashtable htCableCondMaterials,
            Hashtable htLineCondFrequencies, Hashtable htCableCondFrequencies, Hashtable htPRIMXFMRGRDCONFIGCODES, Hashtable htSECXFMRGRDCONFIGCODES, Dictionary<string, Hashtable> htNominalVoltage,
            Dictionary<string, Hashtable> htOperatingVoltage, Dictionary<string, Hashtable> htLowSideVoltage, Dictionary<string, Hashtable> htMaxOperatingVoltage, Dictionary<string,MappingStruct> SubTypesCodes)

        {
            // Set before InitializeComponent, so that any GridGroupingControl built during it
            // takes its engine from GroupingEngineFactory. Setting the factory afterwards would
            // not affect grids that already exist.
            GridEngineFactory.Factory = new GroupingEngineFactory();

            InitializeComponent();

            // Storing the voltage dictionaries and SubTypesCodes first means they are already in
            // fields by the time InitMyProps and the voltage steps run.
            this.htNominalVoltage = htNominalVoltage;
            this.htOperatingVoltage = htOperatingVoltage;
            this.htLowSideVoltage = htLowSideVoltage;
            this.htMaxOperatingVoltage = htMaxOperatingVoltage;
            NorritixVoltages = new HashSet<string>();
            this.SubTypesCodes = SubTypesCodes;
            m_norritixDist = IsDistribution;

            // Generic Init
            DataSet ds = null;
            // ds starts as null and goes by reference, so InitMyProps may assign it.
            InitMyProps(ref ds, ProjectPathAndName, FieldTable, NameOfThirdParty, PDEImport, IsDistribution);

            #region Voltage Map Table
            // Get Voltage Data from Mapping Database
            FillVoltageDataFromDB();

            // Voltage Map Table
            CreateVoltageMap(false);
            #endregion

            #region PhaseMap Table

            /*********** Code to fill Phase Mapping Table ***********/
            m_htPhases = new Hashtable();
            // The field now holds the caller's htPhases object, not a copy. Entries added or
            // removed through m_htPhases are therefore seen by the caller, and a null argument
            // leaves the field null.
            m_htPhases = htPhases;

            // Keys are paired with the column captions the phase grid shows. Dictionary.Add throws
            // on a repeated key, so each key here must be distinct.
            Dictionary<string, string> htParams1 = new Dictionary<string, string>();
            htParams1.Add("ArcGISCodes", "ArcGIS Code");
            htParams1.Add("ArcGISPhases", "ArcGIS Value");
            htParams1.Add("ETAPTDPhases", "NORRITIX Value");

            // Loads the PhaseDesignationMap table and assigns the phase connection, adapter,
            // DataSet and m_sPhaseMap through the ref parameters.
            RefreshData(ProjectPathAndName, ref m_sPhaseMap, "PhaseDesignationMap", ref m_con_Phase, ref m_adPD_Phase, ref m_ds_Phase);
            // Created here, unlike the per-category DataSets, so that all four voltage calls below
            // receive the same instance even when some of them are skipped.
            m_ds_Voltage = new DataSet();
            // Each field-type table is loaded only when TableExist finds it through m_con. For
            // example, if only NominalFieldTypes and LowSideFieldTypes exist, two RefreshData
            // calls run and m_ds_Voltage gets only their data.
            if (TableExist(m_con, "NominalFieldTypes"))
            {
                // The extra false argument separates these four calls from the single-table
                // category loads, which all use the six-argument form.
                RefreshData(ProjectPathAndName, ref m_sVoltageMap, "NominalFieldTypes", ref m_con_Voltages, ref m_adPD_Voltage, ref m_ds_Voltage, false);
            }
            if (TableExist(m_con, "OperatingFieldTypes"))
            {
                RefreshData(ProjectPathAndName, ref m_sVoltageMap, "OperatingFieldTypes", ref m_con_Voltages, ref m_adPD_Voltage, ref m_ds_Voltage, false);
            }
            if (TableExist(m_con, "MaxOperatingFieldTypes"))
            {
                RefreshData(ProjectPathAndName, ref m_sVoltageMap, "MaxOperatingFieldTypes", ref m_con_Voltages, ref m_adPD_Voltage, ref m_ds_Voltage, false);
            }
            if (TableExist(m_con, "LowSideFieldTypes"))
            {
                RefreshData(ProjectPathAndName, ref m_sVoltageMap, "LowSideFieldTypes", ref m_con_Voltages, ref m_adPD_Voltage, ref m_ds_Voltage, false);
            }

            // Reads the first table, which throws if RefreshData left m_ds_Phase without any
            // tables.
            m_dtArcGisRawCodes = m_ds_Phase.Tables[0];

            // Phase mapping has no line/cable split, so null goes in the second collection slot.
            // The three column names run in the order raw GIS code, GIS phase code, NORRITIX phase
            // code.
            CreatePhaseMapTable(PhaseMapDBColumns, m_htPhases, null);

            // Runs after CreatePhaseMapTable so the grid loads once the phase table has been built
            // from the database rows and m_htPhases.
            PhaseMapGrid_Load(htParams1);
            #endregion

            #region LineConfigMap Table
            /*********** Code to fill LineConfig Table ***********/
            m_htLineConfigs = new Hashtable();
            // Refers to the caller's htLineConfigs, so the field and the argument are one object.
            m_htLineConfigs = htLineConfigs;

            Dictionary<string, string> htParams2 = new Dictionary<string, string>();
            htParams2.Add("GISLineConfigCodes", "ArcGIS Code");
            htParams2.Add("GISLineConfigDisplays", "ArcGIS Value");
            htParams2.Add("NORRITIXLineConfigDisplays", "NORRITIX Value");

            // Assigns m_con_LineConfig, m_adPD_LineConfig, m_ds_LineConfig and m_sLineConfig by
            // reference from the LineConfiguration table.
            RefreshData(ProjectPathAndName, ref m_sLineConfig, "LineConfiguration", ref m_con_LineConfig, ref m_adPD_LineConfig, ref m_ds_LineConfig);

            // Like the phase step, this needs at least one table in m_ds_LineConfig and shares
            // that DataTable object rather than copying it.
            m_dtGISLineConfigCodes = m_ds_LineConfig.Tables[0];

            // Line configuration has no line/cable split either, so only one collection is passed
            // and the second slot is null.
            CreateLineConfigTable(LineConfigDBColumns, m_htLineConfigs, null);

            LineConfigGrid_Load(htParams2);
            #endregion

            #region CondType Table
            /*********** Code to fill Conductor Type Table ***********/
            m_htLineCondTypes = new Dictionary<string, string>();
            // This field and m_htCableCondTypes hold the caller's typed dictionaries directly, so
            // edits through either field reach the caller.
            m_htLineCondTypes = htLineCondTypes;

            m_htCableCondTypes = new Dictionary<string, string>();
            m_htCableCondTypes = htCableCondTypes;

            Dictionary<string, string> htParams3 = new Dictionary<string, string>();
            htParams3.Add("GISCondTypeCodes", "ArcGIS Code");
            htParams3.Add("GISCondTypeDisplays", "ArcGIS Value");
            htParams3.Add("NORRITIXCondTypeDisplays", "NORRITIX Value");

            // Loads the ConductorType table into this category's own connection, adapter and
            // DataSet.
            RefreshData(ProjectPathAndName, ref m_sCondType, "ConductorType", ref m_con_CondType, ref m_adPD_CondType, ref m_ds_CondType);

            m_dtGISCondTypeCodes = m_ds_CondType.Tables[0];

            // Unlike the phase and line configuration steps, conductor type passes both a line and
            // a cable collection, in that order.
            CreateCondTypeTable(CondTypeDBColumns, m_htLineCondTypes, m_htCableCondTypes);

            // Uses htParams3, whose three keys follow the same code, GIS display and NORRITIX
            // display order as CondTypeDBColumns.
            CondTypeGrid_Load(htParams3);
            #endregion

            #region CondSize Table
            /*********** Code to fill Conductor Size Table ***********/
            m_htLineCondSizes = new Hashtable();
            // The line and cable size tables are the caller's own Hashtable objects.
            m_htLineCondSizes = htLineCondSizes;

            m_htCableCondSizes = new Hashtable();
            m_htCableCondSizes = htCableCondSizes;

            Dictionary<string, string> htParams4 = new Dictionary<string, string>();
            // The single GIS column is captioned ArcGIS Value rather than ArcGIS Code, because
            // conductor size keeps no separate display column.
            htParams4.Add("GISCondSizeCodes", "ArcGIS Value");
            htParams4.Add("NORRITIXCondSizeCodes", "NORRITIX Value");

            // Loads the ConductorSize table; m_ds_CondSize must end up with at least one table for
            // the next step.
            RefreshData(ProjectPathAndName, ref m_sCondSize, "ConductorSize", ref m_con_CondSize, ref m_adPD_CondSize, ref m_ds_CondSize);

            m_dtGISCondSizeCodes = m_ds_CondSize.Tables[0];

            // Receives the two-entry CondSizeDBColumns, whereas most categories pass three names.
            CreateCondSizeTable(CondSizeDBColumns, m_htLineCondSizes, m_htCableCondSizes);

            CondSizeGrid_Load(htParams4);
            #endregion

            #region CondInsulation Table
            /*********** Code to fill Conductor Insulation Table ***********/
            m_htLineCondInsulations = new Hashtable();
            // As with the other conductor categories, these fields refer to the caller's line and
            // cable tables rather than copies.
            m_htLineCondInsulations = htLineCondInsulations;

            m_htCableCondInsulations = new Hashtable();
            m_htCableCondInsulations = htCableCondInsulations;

            Dictionary<string, string> htParams5 = new Dictionary<string, string>();
            htParams5.Add("GISCondInsulationCodes", "ArcGIS Code");
            htParams5.Add("GISCondInsulationDisplays", "ArcGIS Value");
            htParams5.Add("NORRITIXCondInsulationDisplays", "NORRITIX Value");

            // Loads the ConductorInsulation table into m_ds_CondInsulation, whose first table
            // becomes m_dtGISCondInsulationCodes.
            RefreshData(ProjectPathAndName, ref m_sCondInsulation, "ConductorInsulation", ref m_con_CondInsulation, ref m_adPD_CondInsulation, ref m_ds_CondInsulation);

            m_dtGISCondInsulationCodes = m_ds_CondInsulation.Tables[0];

            CreateCondInsulationTable(CondInsulationDBColumns, m_htLineCondInsulations, m_htCableCondInsulations);

            CondInsulationGrid_Load(htParams5);
            #endregion

            #region CondSource Table
            /*********** Code to fill Conductor Source Table ***********/
            m_htLineCondSources = new Hashtable();
            // Source uses the same line/cable pairing and the same reference sharing with the
            // caller as size.
            m_htLineCondSources = htLineCondSources;

            m_htCableCondSources = new Hashtable();
            m_htCableCondSources = htCableCondSources;

            Dictionary<string, string> htParams6 = new Dictionary<string, string>();
            // Two captions to match the two names in CondSourceDBColumns; the GIS code column
            // again shows as ArcGIS Value.
            htParams6.Add("GISCondSourceCodes", "ArcGIS Value");
            htParams6.Add("NORRITIXCondSourceCodes", "NORRITIX Value");

            // Loads the ConductorSource table; the first table of the resulting DataSet is kept in
            // the next step.
            RefreshData(ProjectPathAndName, ref m_sCondSource, "ConductorSource", ref m_con_CondSource, ref m_adPD_CondSource, ref m_ds_CondSource);

            m_dtGISCondSourceCodes = m_ds_CondSource.Tables[0];

            CreateCondSourceTable(CondSourceDBColumns, m_htLineCondSources, m_htCableCondSources);

            CondSourceGrid_Load(htParams6);
            #endregion

            #region CondClass Table
            /*********** Code to fill Conductor Class Table ***********/
            m_htLineCondClasses = new Hashtable();
            // Conductor class follows the three-column pattern: caller's line and cable tables,
            // three captions, one RefreshData call.
            m_htLineCondClasses = htLineCondClasses;

            m_htCableCondClasses = new Hashtable();
            m_htCableCondClasses = htCableCondClasses;

            Dictionary<string, string> htParams7 = new Dictionary<string, string>();
            htParams7.Add("GISCondClassCodes", "ArcGIS Code");
            htParams7.Add("GISCondClassDisplays", "ArcGIS Value");
            htParams7.Add("NORRITIXCondClassDisplays", "NORRITIX Value");

            // Loads the ConductorClass table into this category's own connection, adapter and
            // DataSet.
            RefreshData(ProjectPathAndName, ref m_sCondClass, "ConductorClass", ref m_con_CondClass, ref m_adPD_CondClass, ref m_ds_CondClass);

            m_dtGISCondClassCodes = m_ds_CondClass.Tables[0];

            CreateCondClassTable(CondClassDBColumns, m_htLineCondClasses, m_htCableCondClasses);

            CondClassGrid_Load(htParams7);
            #endregion

            #region CondInstallation Table
            /*********** Code to fill Conductor Installation Table ***********/
            m_htLineCondInstallations = new Hashtable();
            // Refers to the caller's installation tables; a null argument leaves the field null.
            m_htLineCondInstallations = htLineCondInstallations;

            m_htCableCondInstallations = new Hashtable();
            m_htCableCondInstallations = htCableCondInstallations;

            Dictionary<string, string> htParams8 = new Dictionary<string, string>();
            htParams8.Add("GISCondInstallationCodes", "ArcGIS Code");
            htParams8.Add("GISCondInstallationDisplays", "ArcGIS Value");
            htParams8.Add("NORRITIXCondInstallationDisplays", "NORRITIX Value");

            // Loads the ConductorInstallation table and assigns its connection, adapter, DataSet
            // and m_sCondInstallation by reference.
            RefreshData(ProjectPathAndName, ref m_sCondInstallation, "ConductorInstallation", ref m_con_CondInstallation, ref m_adPD_CondInstallation, ref m_ds_CondInstallation);

            m_dtGISCondInstallationCodes = m_ds_CondInstallation.Tables[0];

            CreateCondInstallationTable(CondInstallationDBColumns, m_htLineCondInstallations, m_htCableCondInstallations);

            CondInstallationGrid_Load(htParams8);
            #endregion

            #region CondMaterial Table
            /*********** Code to fill Conductor Material Table ***********/
            m_htLineCondMaterials = new Hashtable();
            // Material tables are held by reference, so changes made through these fields are
            // visible to the caller.
            m_htLineCondMaterials = htLineCondMaterials;

            m_htCableCondMaterials = new Hashtable();
            m_htCableCondMaterials = htCableCondMaterials;

            Dictionary<string, string> htParams9 = new Dictionary<string, string>();
            htParams9.Add("GISCondMaterialCodes", "ArcGIS Code");
            htParams9.Add("GISCondMaterialDisplays", "ArcGIS Value");
            htParams9.Add("NORRITIXCondMaterialDisplays", "NORRITIX Value");

            // Loads the ConductorMaterial table; its first table becomes m_dtGISCondMaterialCodes.
            RefreshData(ProjectPathAndName, ref m_sCondMaterial, "ConductorMaterial", ref m_con_CondMaterial, ref m_adPD_CondMaterial, ref m_ds_CondMaterial);

            m_dtGISCondMaterialCodes = m_ds_CondMaterial.Tables[0];

            CreateCondMaterialTable(CondMaterialDBColumns, m_htLineCondMaterials, m_htCableCondMaterials);

            CondMaterialGrid_Load(htParams9);
            #endregion

            #region CondFrequency Table
            /*********** Code to fill Conductor Frequency Table ***********/
            m_htLineCondFrequencies = new Hashtable();
            // Frequency keeps the line/cable split and three captions, the same as material and
            // class.
            m_htLineCondFrequencies = htLineCondFrequencies;

            m_htCableCondFrequencies = new Hashtable();
            m_htCableCondFrequencies = htCableCondFrequencies;

            Dictionary<string, string> htParams10 = new Dictionary<string, string>();
            htParams10.Add("GISCondFrequencyCodes", "ArcGIS Code");
            htParams10.Add("GISCondFrequencyDisplays", "ArcGIS Value");
            htParams10.Add("NORRITIXCondFrequencyDisplays", "NORRITIX Value");

            // Loads the ConductorFrequency table into this category's own connection, adapter and
            // DataSet.
            RefreshData(ProjectPathAndName, ref m_sCondFrequency, "ConductorFrequency", ref m_con_CondFrequency, ref m_adPD_CondFrequency, ref m_ds_CondFrequency);

            m_dtGISCondFrequencyCodes = m_ds_CondFrequency.Tables[0];

            CreateCondFrequencyTable(CondFrequencyDBColumns, m_htLineCondFrequencies, m_htCableCondFrequencies);

            CondFrequencyGrid_Load(htParams10);
            #endregion

            #region XFMRGroundConfig Table
            /*********** Code to fill Transformer Ground Configuration Table ***********/
            m_htPRIMXFMRGRDCONFIGCODES = new Hashtable();
            // Holds the caller's primary transformer table, which is passed as the first
            // collection below.
            m_htPRIMXFMRGRDCONFIGCODES = htPRIMXFMRGRDCONFIGCODES;

            m_htSECXFMRGRDCONFIGCODES = new Hashtable();
            // Holds the caller's secondary transformer table, passed in the slot that the cable
            // collections take in the conductor categories.
            m_htSECXFMRGRDCONFIGCODES = htSECXFMRGRDCONFIGCODES;

            Dictionary<string, string> htParams11 = new Dictionary<string, string>();
            htParams11.Add("GISXFMRGroundConfigCodes", "ArcGIS Code");
            htParams11.Add("GISXFMRGroundConfigDisplays", "ArcGIS Value");
            // The NORRITIX caption is tied to a key that begins with NORRITIX, the same as the third
            // database column in XFMRGroundConfigDBColumns. Renaming one without the other breaks
            // the match between the grid and the data.
            htParams11.Add("ETAPXFMRGroundConfigDisplays", "NORRITIX Value");

            // Loads the TransformerGroundConfiguration table, the last RefreshData call the
            // constructor makes.
            RefreshData(ProjectPathAndName, ref m_sXFMRGroundConfig, "TransformerGroundConfiguration", ref m_con_XFMRGroundConfig, ref m_adPD_XFMRGroundConfig, ref m_ds_XFMRGroundConfig);

            // Needs at least one table in m_ds_XFMRGroundConfig, the same as every other category.
            m_dtGISXFMRGroundConfigCodes = m_ds_XFMRGroundConfig.Tables[0];

            // Passes the primary collection first and the secondary second, together with the
            // three-column array whose third name matches the htParams11 key above.
            CreateXFMRGroundConfigTable(XFMRGroundConfigDBColumns, m_htPRIMXFMRGRDCONFIGCODES, m_htSECXFMRGRDCONFIGCODES);

            // The final grid load; the constructor builds no further grids after this.
            XFMRGroundConfigGrid_Load(htParams11);
            #endregion
        }
    }
}
