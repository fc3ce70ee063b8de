/*
 * Declares the shared state of the partial DataEx class and builds it in the constructor. The
 * constructor creates a hidden map control form, a resource manager for messages, the template
 * database path, a five-entry common-field array named from the CFNs enum, a connection resolver
 * keyed on a GUID field, and a few starting defaults. The order of construction matters: GetMsg
 * runs only after m_RM exists, and SetArcGISDomains runs after m_MC, m_RM, m_GU, m_CFs and
 * m_ConList are set but before m_conres, m_htJunctionPhaseAndkV and m_htFeatureComFields are
 * created. The finalizer releases the resource manager's cached resources and clears two
 * references.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Resources;
using System.Reflection;
using System.Text;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Windows.Forms;
using System.Xml;

using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.MapControl;

using TELTERIX;
using TormeLia;
using IxveFen;

namespace TorlaVik
{
    public partial class DataEx
    {
        /// <summary>
        /// Holds two table names, used as a fixed string list; the array can be replaced because
        /// the field is not readonly.
        /// </summary>
        protected string[] m_TABLES = new string[] { "ConductorInfo", "CircuitSource" };

        /// <summary>
        /// Values 0 to 4 are positions in m_CFs; the constructor casts each index back to this enum
        /// and stores its name, so index 2 becomes the description "COMPOSITE".
        /// </summary>
        protected enum CFNs
        {
            BMID = 0,
            ALIAS = 1,
            COMPOSITE = 2,
            CAPCON = 3,
            STATUS = 4
        };

        /// <summary>
        /// Groups one table's name with its field list and data, all kept as plain strings.
        /// </summary>
        protected struct stTable
        {
            public string TableName;
            public string Fields;
            public string Data;
        };

        /// <summary>
        /// One network component record carrying fields for every component type at once, grouped
        /// by the section comments below; the fields that apply depend on the component's type.
        /// </summary>
        protected struct stCom
        {
            public string SID;          // Serial IDentifier: "Bus:1", etc.
            public string BMID;         // basic map ID: "A4" etc.
            public string ID;           // NORRITIX ID
            public string Type;         // Bus, Line, Cable, etc.
            public string Comment;      // Comment;
            public string Alias;        // Alias should be alway blank.  Used in Composite Network
            public bool bAlias;         // Back to IsAlias.
            public uint BranchCount;    // BusElements & other components
            public uint SystemiTaps;    // Intrinsic iTaps for All Device

            public Int64 FID;
            public string XYCoord;      // Two doubles separated by two colons
            public string Unknown; 	    // ToAcronym: unknown network number
            public string PhaseOfSource;
            // Bus section
            public float NomVoltkV;
            public bool bGrounded;      // IsGrounded
            // Isolated section
            public double Frequency;

            // Line and Cable section
            public double UnitLength;   // UnitLength
            // Line specific
            public string ConductorSize;
            public string NeutralSize;
            public string CircuitNum;
            // Cable Specific
            public string CondSize;
            public string InsulationType;
            public double GISLength;
            public double NORRITIXLength;   // in feet

            // Source Section
            public double RefVoltage;   // kV
            public double Angle;        // Angle 

            // End section
            public string VoltageCode;	           // Voltage code
            public bool bFacility;                 // Facility or not
            public long FDR_OID;                   // Feeder OID
            public string FDR_Name;                // Feeder Name
            public int ctsOH;                   // OH count for CableCatalog
            public int ctsUG;                   // UG count for CableCatalog
            public string CABLEID;              //CableID for Cablecatalog
        };

        protected string m_NORRITIXProjectDir;
        protected string m_ProjectPathAndName;
        /// <summary>
        /// Static, so the new-project flag is shared by every DataEx instance rather than held per
        /// object.
        /// </summary>
        protected static bool m_IsNewProject;
        /// <summary>
        /// Static like m_IsNewProject, so the project details are shared across instances.
        /// </summary>
        protected static stPDet m_Details;
        protected int m_WinHandle;
        protected ResourceManager m_RM;
        protected string m_AppName;
        protected string m_TemplateDBName;
        protected System.IO.StreamWriter m_swPDE;
        protected NortaNo m_GU;
        protected StringBuilder m_ComponentCmds;
        protected StringBuilder m_ChangeCmds;
        protected StringBuilder m_LayoutCmds;
        protected string m_CNetCmd;
        protected ETXmlLog m_XmlLog;
        protected Msg[] m_RootMsgs;
        protected Msg[] m_3PMsgs;
        protected OleDbConnection m_conPD;
        protected DataSet m_dsPD;
        protected stComField[] m_CFs;
        protected int m_NumOfComFields;
        protected ArrayList m_ExistingTables;
        protected string m_sPDet;
        protected string m_sFieldMap;
        protected string m_sTableMap;
        protected string m_sActionList;
        protected string m_sFieldNames;
        protected string m_sElementMap;
        protected string m_sTableNames;
        protected string m_sVoltageMap;
        protected string m_sVoltageMapDef;
        protected ArrayList m_arBusList;
        protected ArrayList m_VoltMapEquip;
        protected AxMapControl m_MC;
        protected UseAxMapControl m_MapControlFrm;
        protected IEnumLayer m_FLayers;
        protected Hashtable m_htBusBarNominalkV;
        protected Hashtable m_htNeutralSize;
        protected Hashtable m_htElectricLineVoltage;
        protected Hashtable m_htTransformerBankNominalVoltage;
        protected Hashtable m_htDynamicProtectiveDevSubTypeCD;
        protected Hashtable m_htElectricDeviceOperatingVoltage;
        protected ListDictionary m_ldPhaseDesignation;
        protected ListDictionary m_ldConductorConfiguration;
        protected ListDictionary m_ldNeutralMaterial;
        protected ListDictionary m_ldConductorMaterialUGOH;
        protected ListDictionary m_ldTransformerBankLowSideVoltage;
        protected ListDictionary m_ldSwitchNominalVoltage;
        protected ListDictionary m_ldOCPDNominalVoltage;
        protected ListDictionary m_ldGeneratorNominalVoltage;
        protected ListDictionary m_ldStepTransformerLowSideVoltage;
        protected ListDictionary m_ldDPDMaxOperatingVoltage;
        protected ListDictionary m_ldRecloserNominalVoltage;
        protected ListDictionary m_ldSectionalizerNominalVoltage;
        protected ListDictionary m_ldConductorType;
        protected ListDictionary m_ldPowerTransformerNominalVoltage;
        protected ListDictionary m_ldTransformerUnitHighSideVoltage;
        protected ListDictionary m_ldPowerTransformerLowSideVoltage;
        protected ListDictionary m_ldTBHighSideConfig;
        protected ListDictionary m_ldTBLowSideConfig;
        protected ListDictionary m_ldVRBConConfig;
        protected DataSet m_dsGNCons;
        protected DataTable m_dtGNCons;

        protected Hashtable m_htFClassNameAndIDs;
        protected Hashtable m_htFClassIDsAndType;
        protected Hashtable m_htComplexEdges;
        protected Hashtable m_htUniqueOIDEquipIDList;
        protected Hashtable m_htFeatureMap;
        protected Hashtable m_htGNMap;
        protected ETConResolver m_conres;
        protected string m_ItemNum;
        protected ArrayList m_ConList;
        protected Hashtable m_htJunctionPhaseAndkV;
        protected Hashtable m_htBusBarJunctions;

        protected Hashtable m_htMergedBusBars;
        protected DataTable m_dtDBuses;
        protected DataTable m_dtVolt;
        protected DataTable m_dtBranchIDPhaseToDBus;
        protected ETDevLocator m_DevLoc;
        protected bool m_AddToCompSection;
        protected Hashtable m_htFeatureComFields;
        protected DataTable m_dtVoltageMap; // To support Voltage Map
        protected XmlDocument m_XmlFromPS;
        protected Hashtable m_htMappedFeatures;

        /** New tables for duplicated iTap counting 5/29/09 */
        protected Hashtable m_htEquipPhaseList;
        protected Hashtable m_htETAPIDkVList;
        protected Hashtable m_htETAPIDPhaseList;
        protected StringCollection[] m_LAYERS;
        protected bool m_ShowActionDialog;
        /// <summary>
        /// 2012,10.Handling of Voltage Code;
        /// </summary>
        protected bool m_CheckVoltageCode;
        /// <summary>
        /// Static flag shared by all instances.
        /// </summary>
        protected static bool m_IsphaseNull;
        protected IGeometry m_Geom;
        protected ISpatialReference m_SR;
        protected DataTable m_dtCableImp;
        /// <summary>
        /// Private and static, so one license initializer field serves the whole class and derived
        /// classes cannot reach it.
        /// </summary>
        private static LicenseInitializer m_LicenseInitializer;
        /// <summary>
        /// 2014,2,MiN-Max length made to user define value
        /// </summary>
        protected float m_MinAllowableCabLineLength;
        protected DataTable m_dtLineImp;
        #region Properties
        public string AppName
        {
            get { return m_AppName; }
        }
        #endregion

        public DataEx()
        {
            string sResDir;

            // Builds the resource folder under the application's startup directory; a StartupPath
            // of C:\Tool gives C:\Tool\DataExRes.
            sResDir = string.Format("{0}\\{1}", System.Windows.Forms.Application.StartupPath, "DataExRes");

            // The form is created and hidden at once, so its map control can be used without ever
            // showing a window.
            m_MapControlFrm = new UseAxMapControl();
            m_MapControlFrm.Hide();
            m_MC = m_MapControlFrm.GetMapControl();
            m_DevLoc = new ETDevLocator();
            // Looks up resources under the given base name in the executing assembly; this must
            // come before the GetMsg call on the next line, which reads through m_RM.
            m_RM = new ResourceManager("ETArcGIS.ETArcGIS", Assembly.GetExecutingAssembly());
            m_AppName = GetMsg("AppName");
            // Both paths start as empty strings rather than null, so later string operations on
            // them don't need a null check.
            m_NORRITIXProjectDir = m_ProjectPathAndName = string.Empty;
            m_GU = new NortaNo();
            // The template database file is expected inside the DataExRes folder built above.
            m_TemplateDBName = sResDir + @"\" + "TDB_ArcGIS.mdb";
            // The size 5 and the loop bound 5 both match the five CFNs members; adding a member to
            // the enum means changing both, or the extra entry is never filled.
            m_CFs = new stComField[5];
            string sTBMSG;
            for (int i = 0; i < 5; i++)
            {
                sTBMSG = Convert.ToString((CFNs)i);
                m_CFs[i].FieldDes = sTBMSG;
                // ExactName and Val start empty; only FieldDes gets a value here.
                m_CFs[i].ExactName = m_CFs[i].Val = string.Empty;
            }

            m_ConList = new ArrayList();

            // At this point m_conres, m_htJunctionPhaseAndkV and m_htFeatureComFields are still
            // unset, because they are created after this call.
            SetArcGISDomains();

            m_conres = new ETConResolver();
            // Tells the resolver which field name to use for GUID values.
            m_conres.GUIDFldName = "GUID_GIS";
            m_htJunctionPhaseAndkV = new Hashtable();

            // Defaults to true, so components are added to the component section unless something
            // clears it.
            m_AddToCompSection = true;
            m_htFeatureComFields = new Hashtable();

            m_MinAllowableCabLineLength = 25;

            // Starts true, so the action dialog is shown unless code turns it off later.
            m_ShowActionDialog = true;
        }

        /// <summary>
        /// Runs on garbage collection, with no fixed timing; it releases the resource sets cached
        /// by m_RM and then drops it.
        /// </summary>
        ~DataEx()
        {
            if (m_RM != null)
            {
                m_RM.ReleaseAllResources(); m_RM = null;
            }

            // Only clears the references to m_GU and m_swPDE; neither object has any method called
            // on it here.
            m_GU = null;
            m_swPDE = null;
        }
    }
}
