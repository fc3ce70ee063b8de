/*
 * Holds the working state for turning ArcGIS network data into project data. It keeps lookup
 * tables, command buffers, output writers, counters and map extents as fields that the class's
 * methods share. The constructor must run first: it creates a hidden map control, loads the string
 * resources, sets the template database path, prepares the five common-field slots and sets up a
 * connection resolver keyed on the GUID_GIS field. The finalizer releases the resources and tries
 * to delete the distribution data file named in m_distDataName. Nearly every field starts empty,
 * null or zero until a method fills it.
 */
using System;
using System.Reflection;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Resources;
using System.IO;
using System.Text;
using System.Diagnostics;
using TELTERIX;
using TDUpdate;
using TormeLia;
using PrideNo;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Controls;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;
using MongoDB.Driver;
using MongoDB.Bson;
using IxveFen;

namespace PrideNo
{
    public partial class DataEx
    {
        /// <summary>
        /// Loaded in the constructor from the "PrideNo.PrideNo" resources in this assembly; the
        /// finalizer releases its cached resource sets and sets it to null.
        /// </summary>
        protected System.Resources.ResourceManager	m_RM;
        /// <summary>
        /// Set once in the constructor from the "AppName" message, so it needs m_RM to be loaded
        /// first.
        /// </summary>
        protected string m_AppName;

        /// <summary>
        /// Points to TDB_ArcGIS_TD.mdb inside the DataExRes folder next to the executable; the
        /// constructor builds the path but does not check that the file exists.
        /// </summary>
        protected string m_TemplateDBName;
        /// <summary>
        /// Every collection here is created with the instance and starts empty, so a lookup before
        /// it is filled finds nothing rather than failing on null.
        /// </summary>
        private Dictionary<string, List<PointsData>> dictPoints = new Dictionary<string, List<PointsData>>();
        private Dictionary<string, DistData> dictDistData = new Dictionary<string, DistData>();
        private HashSet<string> m_hsGuidGisSet = new HashSet<string>();
        private Dictionary<string, List<DistData>> dictDistDummyJunctionData = new Dictionary<string,List<DistData>>();
        private Dictionary<string, List<GNConsData>> dictGNConData = new Dictionary<string, List<GNConsData>>();
        private Dictionary<string, PhaseMap> dictPhaseMapData = new Dictionary<string, PhaseMap>();
        /// <summary>
        /// Like the four fields below it, this is a List even though its name says dict, so it
        /// keeps insertion order, allows repeated entries and is searched by scanning.
        /// </summary>
        private List<VoltageMap> dictVoltageMapData = new List<VoltageMap>();
        private List<AllVoltagesMap> dictNominalVoltageMapData = new List<AllVoltagesMap>();
        private List<AllVoltagesMap> dictOperatingVoltageMapData = new List<AllVoltagesMap>();
        private List<AllVoltagesMap> dictMaxOperatingVoltageMapData = new List<AllVoltagesMap>();
        private List<AllVoltagesMap> dictLowSideVoltageMapData = new List<AllVoltagesMap>();
        private List<XFMRPrimSecList> XFMRPrimSecList = new List<XFMRPrimSecList>();
        private List<FieldMap> dictFieldMapData = new List<FieldMap>();
        private List<FieldMap> dictGISFieldMapData = new List<FieldMap>();
        private Dictionary<string, List<TableMap>> dictTableMapData = new Dictionary<string, List<TableMap>>();
        private Dictionary<string, LineConfig> dictLineConfigData = new Dictionary<string, LineConfig>();
        private Dictionary<string, CondType> dictCondTypeData = new Dictionary<string, CondType>();
        private Dictionary<string, CondSize> dictCondSizeData = new Dictionary<string, CondSize>();
        private Dictionary<string, CondInsulation> dictCondInsulationData = new Dictionary<string, CondInsulation>();
        private Dictionary<string, CondSource> dictCondSourceData = new Dictionary<string, CondSource>();
        private Dictionary<string, CondClass> dictCondClassData = new Dictionary<string, CondClass>();
        private Dictionary<string, CondInstallation> dictCondInstallationData = new Dictionary<string, CondInstallation>();
        private Dictionary<string, CondMaterial> dictCondMaterialData = new Dictionary<string, CondMaterial>();
        private Dictionary<string, CondFrequency> dictCondFrequencyData = new Dictionary<string, CondFrequency>();
        private Dictionary<string, XFMRGroundConfig> dictXFMRGroundConfigData = new Dictionary<string, XFMRGroundConfig>();
        /// <summary>
        /// The four fields from here hold a non-generic Hashtable for each string key; values come
        /// back as object and need a cast.
        /// </summary>
        private Dictionary<string, System.Collections.Hashtable> MaxOperatingVoltageElementCodes = new Dictionary<string, System.Collections.Hashtable>();
        private Dictionary<string, System.Collections.Hashtable> OperatingVoltageElementCodes = new Dictionary<string, System.Collections.Hashtable>();
        private Dictionary<string, System.Collections.Hashtable> NominalVoltageElementCodes = new Dictionary<string, System.Collections.Hashtable>();
        private Dictionary<string, System.Collections.Hashtable> LowSideVoltageElementCodes = new Dictionary<string, System.Collections.Hashtable>();
        private System.Collections.Hashtable m_htMAXOPERATINGVOLTAGE = new Hashtable();
        private System.Collections.Hashtable m_htOPERATINGVOLTAGE = new Hashtable();
        private System.Collections.Hashtable m_htNOMINALVOLTAGE = new Hashtable();
        private System.Collections.Hashtable m_htLOWSIDEVOLTAGE = new Hashtable();
        /// <summary>
        /// Forty-four names in a fixed order: seven line and cable layers, six junction layers,
        /// then equipment and device types, ending with "Electrical Junction".
        /// </summary>
        protected string[] m_LayerNames = {"Transmission",
			"Sub-Transmission",
			"Primary Distribution (OH)",
			"Primary Distribution (UG)",
			"Secondary Distribution (OH)",
			"Secondary Distribution (UG)",
			"Load Distribution",
			"Transmission - Junction)",
			"Sub-Transmission - Junction)",
			"Primary Distribution - Junction (OH)",
			"Primary Distribution - Junction (UG)",
			"Secondary Distribution - Junction (OH)",
			"Secondary Distribution - Junction (UG)",
			"Street Light",
			"Power Grid",
			"Generator",
			"Photo Voltaic Array",
			"Wind Turbine Generator",
			"High Voltage Circuit Breaker",
			"Recloser",
			"Bus",
			"Power Transformer - 2W",
			"Voltage Regulator",
			"Lumped Load",
			"Induction Motor",
			"Synchronous Motor",
			"Load Break Switch",
			"Distribution Transformer",
			"Distribution Impedance",
			"Distribution Switch",
			"Distribution Fuse",
			"Distribution Distributed Load",
			"Distribution Spot Load",
			"Distribution Cable",
			"Distribution Line",
            "Distribution Low Voltage Circuit Breaker",
			"Distribution Cut",
			"Distribution Jumper",
			"Distribution Riser",
			"Distribution Meter",
            "Distribution Current Transformer",
            "Distribution Potential Transformer",
            "Distribution Relay",
			"Electrical Junction"};
        /// <summary>
        /// Three font names, kept in the same array order as they are listed.
        /// </summary>
        protected string[] m_FontNames = { "NORRITIX Electric ANSI Regular",
			"NORRITIX Electric IEC Regular",
			"NORRITIX Structures Regular"};
        /// <summary>
        /// Two table names, "ConductorInfo" and "CircuitSource".
        /// </summary>
        protected string[] m_TABLES = { "ConductorInfo",
			"CircuitSource"};

        /// <summary>
        /// Because this is a const, its value is compiled into every place that uses it, so
        /// changing it requires rebuilding all of them.
        /// </summary>
        protected const string m_DJPREFIX = "DJ_";

        /// <summary>
        /// Static, like m_Details below, so one value is shared by every DataEx instance in the
        /// process, not kept per conversion.
        /// </summary>
        protected static bool m_IsNewProject;
        protected static stPDet m_Details;
        protected string m_NORRITIXProjectDir;
        protected string m_ProjectPathAndName;
        protected int m_WinHandle;
        private GISLog log;

        /// <summary>
        /// An unsigned counter that starts at 0; in an unchecked context, incrementing it past
        /// uint.MaxValue wraps back to 0.
        /// </summary>
        protected uint m_DJCounter;

        protected System.Collections.Hashtable m_htRewriteEdge;
        protected System.Collections.Hashtable m_htRewriteDistConn;
        /// <summary>
        /// All four bounds start at 0.0 until they are assigned.
        /// </summary>
        private double m_CeilingX, m_CeilingY, m_FloorX, m_FloorY;
        /// <summary>
        /// The finalizer drops this reference but does not close the writer itself.
        /// </summary>
        protected System.IO.StreamWriter m_swPDE;

        protected System.IO.StreamWriter m_swDistPDE;

        protected StringBuilder m_ComponentCmds;
        protected StringBuilder m_ChangeCmds;
        protected StringBuilder m_LayoutCmds;
       
        protected StringBuilder m_EdgesCmds;
        protected StringBuilder m_JunctionsCmds;
        
        protected StringBuilder m_StructuresCmds;
        protected StringBuilder m_DistConnectionsCmds;
        protected string	m_CNetCmd;
        /// <summary>
        /// The finalizer tries to delete the file named here; if the name is null or the delete
        /// fails, the exception is swallowed.
        /// </summary>
        protected string	m_distDataName;
        protected string	m_junctionsFileName;
        protected string	m_edgesFileName;
        protected string	m_distConnectionsFileName;
        protected string	m_distStructuresFileName;


        protected StringBuilder m_distributionFonts;
        protected StringBuilder m_distributionLayers;

        protected TELTERIX.Msg[]   	m_RootMsgs;

        protected DataSet			m_dsDist;
        protected DataSet			m_dsPoints;

        protected string m_sPDet;
        protected string m_sActionList;
        protected string m_sFieldNames;
        protected string m_sElementMap;
        protected string m_sTableNames;
        protected string m_sPhaseMapDef;

        protected string m_DXLineConfigDef;
        protected string m_DXCondTypeDef		;
        protected string m_DXCondSizeDef		;
        protected string m_DXCondInsulationDef;
        protected string m_DXCondSourceDef	;
        protected string m_DXCondClassDef	;
        protected string m_DXCondInstallationDef;
        protected string m_DXCondMaterialDef;
        protected string m_DXCondFrequencyDef;
        protected string m_DXXFMRGroundConfigDef	;

        protected string m_sVoltageMapDef;

        protected DataTable m_dtPoints;
        protected DataTable m_dtXform;
        protected DataTable m_dtConToXform;
        /// <summary>
        /// Public and starts at 0.
        /// </summary>
        public int MostXFMRConnections;
        protected int	m_NumOfComFields;

        protected ArrayList m_arBusList;

        protected ArrayList m_VoltMapEquip;

        protected Hashtable	m_htWHDistCable;
        protected Hashtable	m_htWHDistLine;
        protected Hashtable	m_htWHDistCondLine;
        protected Hashtable	m_htWHDistGroundLine;
        protected Hashtable	m_htWHDistXfmr;
        protected Hashtable	m_htWHDistFuse;
        protected Hashtable	m_htWHDistSwitch;
        protected Hashtable	m_htWHHVCB;


        /// <summary>
        /// Static, so it is shared by all instances. Inside this class the simple name MongoDB
        /// refers to this field, so MongoDB namespace types have to be reached through the using
        /// directives or through global::MongoDB.
        /// </summary>
        private static ETMongoDB MongoDB;

        #region GIS vars
        /// <summary>
        /// Taken from the hidden UseAxMapControl form in the constructor, so its lifetime depends
        /// on that form.
        /// </summary>
        private AxMapControl	m_MC;
        protected UseAxMapControl m_MapControlFrm;
        protected System.Collections.Hashtable	m_htBusBarNominalkV;
        protected System.Collections.Hashtable m_htNeutralSize;
        protected System.Collections.Hashtable m_htElectricLineVoltage;
        protected System.Collections.Hashtable m_htTransformerBankNominalVoltage;
        protected System.Collections.Hashtable m_htDynamicProtectiveDevSubTypeCD;
        protected System.Collections.Hashtable m_htElectricDeviceOperatingVoltage;

        /// <summary>
        /// ListDictionary is a linked list with linear lookup, which suits the small code lists
        /// these fields hold; every one of them is null until it is assigned.
        /// </summary>
        protected System.Collections.Specialized.ListDictionary    m_ldPhaseDesignation;
        protected System.Collections.Specialized.ListDictionary    m_ldConductorConfiguration;
        protected System.Collections.Specialized.ListDictionary    m_ldNeutralMaterial;
        protected System.Collections.Specialized.ListDictionary    m_ldConductorMaterialUGOH;
        protected System.Collections.Specialized.ListDictionary    m_ldTransformerBankLowSideVoltage;
        protected System.Collections.Specialized.ListDictionary    m_ldSwitchNominalVoltage;
        protected System.Collections.Specialized.ListDictionary    m_ldOCPDNominalVoltage;
        protected System.Collections.Specialized.ListDictionary    m_ldGeneratorNominalVoltage;
        protected System.Collections.Specialized.ListDictionary    m_ldStepTransformerLowSideVoltage;
        protected System.Collections.Specialized.ListDictionary    m_ldDPDMaxOperatingVoltage;
        protected System.Collections.Specialized.ListDictionary    m_ldRecloserNominalVoltage;
        protected System.Collections.Specialized.ListDictionary    m_ldSectionalizerNominalVoltage;
        protected System.Collections.Specialized.ListDictionary    m_ldConductorType;
        protected System.Collections.Specialized.ListDictionary    m_ldPowerTransformerNominalVoltage;
        protected System.Collections.Specialized.ListDictionary    m_ldTransformerUnitHighSideVoltage;
        protected System.Collections.Specialized.ListDictionary    m_ldPowerTransformerLowSideVoltage;
        protected System.Collections.Specialized.ListDictionary    m_ldTBHighSideConfig;
        protected System.Collections.Specialized.ListDictionary    m_ldTBLowSideConfig;
        protected System.Collections.Specialized.ListDictionary    m_ldVRBConConfig;
        protected System.Collections.Specialized.ListDictionary    m_ldConductorInstallationCodes;
        protected System.Collections.Specialized.ListDictionary    m_ldTransformerManufacturerCodes;
        protected System.Collections.Specialized.ListDictionary    m_ldTransformerGroundConfigCodes;
        protected System.Collections.Specialized.ListDictionary    m_ldTransmissionLineConfiguration;
        protected System.Data.DataSet	m_dsGNCons;
        protected System.Data.DataTable	m_dtGNCons;
        protected System.Collections.Hashtable m_htFClassNameAndIDs;
        protected System.Collections.Hashtable m_htFClassIDsAndType;
        protected System.Collections.Hashtable m_htPDAmps;
        protected System.Collections.Hashtable m_htPHASEDESCODES;
        protected System.Collections.Hashtable m_htLINECONDCONFIGCODES;
        /// <summary>
        /// Unlike its Hashtable neighbours, this one is a typed Dictionary, so a missing key throws
        /// on the indexer instead of returning null.
        /// </summary>
        protected System.Collections.Generic.Dictionary<string, string> m_htLINECONDTYPECODES;
        protected System.Collections.Hashtable m_htLINECONDMANUFCODES;
        protected System.Collections.Hashtable m_htLINECONDSRCCODES;
        protected System.Collections.Hashtable m_htLINECONDSIZECODES;
        protected System.Collections.Hashtable m_htLINECONDINSULATIONCODES;
        protected System.Collections.Hashtable m_htLINECONDCLASSCODES;
        protected System.Collections.Hashtable m_htLINECONDINSTALLATIONCODES;
        protected System.Collections.Hashtable m_htLINECONDMATERIALCODES;
        protected System.Collections.Hashtable m_htLINECONDFREQUENCYCODES;
        protected System.Collections.Hashtable m_htPRIMXFMRGRDCONFIGCODES;
        protected HashSet<string> hs_FeederIDs;
        protected HashSet<string> hs_OpenPoints;
        protected System.Collections.Hashtable m_htCABLECONDCONFIGCODES;
        protected System.Collections.Generic.Dictionary<string, string> m_htCABLECONDTYPECODES;
        protected System.Collections.Hashtable m_htCABLECONDMANUFCODES;
        protected System.Collections.Hashtable m_htCABLECONDSRCCODES;
        protected System.Collections.Hashtable m_htCABLECONDSIZECODES;
        protected System.Collections.Hashtable m_htSTSwitchProps;
        protected System.Collections.Hashtable m_htCABLECONDINSULATIONCODES;
        protected System.Collections.Hashtable m_htCABLECONDCLASSCODES;
        protected System.Collections.Hashtable m_htCABLECONDINSTALLATIONCODES;
        protected System.Collections.Hashtable m_htCABLECONDMATERIALCODES;
        protected System.Collections.Hashtable m_htCABLECONDFREQUENCYCODES;
        protected System.Collections.Hashtable m_htSECXFMRGRDCONFIGCODES;

        protected System.Collections.Hashtable m_htNetFeatureMap;
        protected System.Collections.Hashtable m_htGNMap;
        /// <summary>
        /// DateTime is a value type, so both dates start as DateTime.MinValue rather than null.
        /// </summary>
        protected System.DateTime m_oldDate;
        protected System.DateTime m_newDate;
        protected System.Diagnostics.Stopwatch m_StopWatch;
        #endregion

        protected System.Collections.ArrayList m_ConList;
        #region private vars for ETDistribution format
        /// <summary>
        /// new int() is just 0, so all three counters start at zero.
        /// </summary>
        private int xfrmsCount = new int();
        private int edgeCount = new int();
        private int junctionCount = new int();        
        /// <summary>
        /// Starts empty, while the two-phase set below is filled at creation with three codes.
        /// </summary>
        private HashSet<string> SinglePhaseTDTypes = new HashSet<string>();
        private HashSet<string> TwoPhaseTDTypes = new HashSet<string>() { "TD_ABN", "TD_BCN", "TD_CAN" };
        #endregion
        /// <summary>
        /// Created in the constructor, not at declaration.
        /// </summary>
        HashSet<string> m_mongoFeatureClass;

        protected System.Collections.Hashtable m_htBusBarJunctions;
        protected System.Collections.Hashtable m_htMergedBusBars;
        protected System.Data.DataTable	m_dtDBuses;
        protected System.Data.DataTable	m_dtVolt;
        protected System.Data.DataTable m_dtBranchIDPhaseToDBus;
        protected DataTable m_dtVoltageMap;
        protected ETDevLocator m_DevLoc;
        protected bool m_AddToCompSection, m_LoadBreakSwitch;
        /// <summary>
        /// The four public extents start at 0.0, so they need to be set before they are used as
        /// real bounds.
        /// </summary>
        public double maxXExtent;
        public double maxYExtent;
        public double minXExtent;
        public double minYExtent;
        #region Smart Grid Related variables
        protected bool m_bStreetLight;
        protected System.Xml.XmlDocument m_XmlFromPS;
        #endregion
        #region Stuff related to HashTables
        protected Hashtable m_htMappedFeatures;
        protected Dictionary<string, List<string>> m_htSubTypeMappedFeatures;
        protected Dictionary<string, string> m_htSubTypeMappedToNorritix;
        protected Dictionary<string, Dictionary<string, string>> m_htLayerToSubTypeToNorritix;
        #endregion

        #region LAYERS Collection
        #endregion

        protected bool m_ShowActionDialog;

        protected bool m_CheckVoltageCode;


        #region Variables For BusBar Creation
        protected static bool m_IsphaseNull;
        protected IGeometry	m_Geom;

        protected ISpatialReference	m_SR;
        #endregion

        #region cable and line changes
        protected DataTable m_dtCableImp;
        protected DataTable m_dtLineImp;
        /// <summary>
        /// Set to 25 in the constructor.
        /// </summary>
        protected float m_MinAllowableCabLineLength;
        #endregion

        #region License Manager
        /// <summary>
        /// Static, so one initializer is shared by every instance.
        /// </summary>
        private static LicenseInitializer m_LicenseInitializer;
        #endregion

        private Dictionary<string, nMissingFeederID> MissingFeeder = new Dictionary<string,nMissingFeederID>();

        /// <summary>
        /// Not created at declaration or in the constructor, so it stays null until a method
        /// assigns it.
        /// </summary>
        private Dictionary<string, HashSet<string>> missingVoltages;


        #region Olv Project Variabels
        /// <summary>
        /// Starts false; the instance fields below it start null.
        /// </summary>
        protected bool m_ArcGisDistribution = false;
        ETXFORM2W m_OLVXfmr;
        ETLUMPEDLOAD m_OLVLoad;
        ETINDMOTOR m_OLVIndmotor;
        ETSYNMOTOR m_OLVSynMotor;
        ETSINGLESWITCH m_OLVSwitch;
        ETHVCB m_OLVHVCB;
        ETBUS m_OLVBus;
        ETRECLOSER m_OLVRecloser;
        ETUTIL m_OLVUtility;
        ETSYNGEN m_OLVSynGen;

        ETDISTBREAKER m_DBreaker;
        ETDISTFUSE m_DFuse;
        ETDISTIMPEDANCE m_DImpedance;
        ETDISTMETER m_DMeter;
        ETDISTRELAY m_DRelay;
        ETDISTRISER m_DRiser;
        ETDISTSPOTLOAD m_DSPLoad;
        ETDISTSWITCH m_DSwitch;
        ETDISTDISTRIBUTEDLOAD m_DDistLoad;
        
        #endregion

        /// <summary>
        /// Builds the object in a fixed order. First the hidden map form and its control, then the
        /// device locator and resource manager (needed by GetMsg), then the project paths, the
        /// common-field slots, the connection list and the ArcGIS domains. After that come the
        /// resolver, the remaining tables and the default settings.
        /// </summary>
        public DataEx()
        {
            // Evaluates to the application's startup folder followed by \DataExRes; the template
            // database path below is built from it.
            string resDir = string.Format("{0}\\{1}", System.Windows.Forms.Application.StartupPath, "DataExRes");
            SubTypesCodes = new Dictionary<string, MappingStruct>();
            // Resets the process exit code to 0, so a run ends with 0 unless later code changes
            // it.
            System.Environment.ExitCode = 0;
            // The form is created and hidden before its map control is fetched, so the control
            // exists without a visible window.
            m_MapControlFrm = new UseAxMapControl();
            m_MapControlFrm.Hide();
            m_MC = m_MapControlFrm.GetMapControl();
            m_DevLoc = new ETDevLocator();
            // Must come before the GetMsg call on the next line, which reads the application name
            // from these resources.
            m_RM = new System.Resources.ResourceManager("PrideNo.PrideNo", typeof(DataEx).Assembly);
            m_AppName = GetMsg("AppName");
            // Both paths start as empty strings rather than null.
            m_NORRITIXProjectDir = m_ProjectPathAndName = "";
            m_GU = new TELTERIX.NortaNo();
            m_TemplateDBName = string.Format("{0}\\TDB_ArcGIS_TD.mdb", resDir);
            // Five slots, matching the loop bound below. Each FieldDes gets the name of the CFNs
            // value for its index; for example, index 0 gets the name of the CFNs member whose
            // value is 0, and an index with no named member would give its number as text.
            m_CFs = new stComField[5];
            for (int i = 0; i < 5; i++)
            {
                m_CFs[i].FieldDes = Convert.ToString((CFNs)i);
                // The chained assignment sets both ExactName and Val to the empty string.
                m_CFs[i].ExactName = m_CFs[i].Val = string.Empty;
            }
            m_ConList = new System.Collections.ArrayList();
            SetArcGISDomains();
            m_conres = new ETConResolver();
            // The resolver is told to use the GUID_GIS field as its identifier column.
            m_conres.GUIDFldName = "GUID_GIS";
            m_htJunctionPhaseAndkV = new System.Collections.Hashtable();
            m_AddToCompSection = true;
            m_htFeatureComFields = new System.Collections.Hashtable();
            m_dtConToXform = new DataTable();
            // Cable and line lengths are compared against this minimum of 25.
            m_MinAllowableCabLineLength = 25f;
            m_ShowActionDialog = true;
            m_mongoFeatureClass = new HashSet<string>();
        }

        /// <summary>
        /// Runs on the finalizer thread at a time the garbage collector chooses. An exception
        /// escaping a finalizer ends the process, which is why the file delete is wrapped in a try
        /// block that swallows everything.
        /// </summary>
        ~DataEx()
        {
            // The null check keeps a second release from happening once m_RM has already been
            // cleared.
            if (m_RM != null)
            {
                m_RM.ReleaseAllResources();
                m_RM = null;
            }
            m_GU = null;
            m_swPDE = null;
            try
            {
                // File.Delete does nothing when the file does not exist. A null or invalid name,
                // or a locked file, throws, and the empty catch below swallows it.
                System.IO.File.Delete(m_distDataName);
            }
            catch (Exception)
            {
            }
        }
    }
}
