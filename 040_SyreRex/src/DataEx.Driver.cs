// The driver partial of DataEx: the shared state and helpers that the import files (DataEx*.cs,
// DataExtract.cs) read and call; no copy of it came with the part. Written after its callers and
// the same-named members of the other importers' DataEx.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using TELTERIX;
using TormeLia;

namespace SyreRex
{
    public partial class DataEx
    {
        protected System.Resources.ResourceManager m_RM = new System.Resources.ResourceManager("SyreRex.SyreRex", typeof(DataEx).Assembly);
        protected string m_AppName = "SyreRex";
        protected NortaNo m_GU;
        protected ETXmlLog m_XmlLog;
        protected Msg[] m_RootMsgs;
        protected Msg[] m_3PMsgs;
        protected OleDbConnection m_conPD;
        protected DataSet m_dsPD;
        protected string m_sPDet = "ProjectDetails";
        protected string m_sFieldMap = "FieldMap";
        protected string m_sTableMap = "TableMap";
        protected string m_sActionList = "ActionList";
        protected stComField[] m_CFs;
        protected int m_NumOfComFields = (int)CFNs.NumOfComFields;
        protected ArrayList m_ExistingTables;
        protected ETConResolver m_conres;
        protected string m_ItemNum;
        protected string m_tItemNum;
        protected string m_ItemGUID;
        protected static stPDet m_Details;
        protected string m_ProjectPathAndName;
        protected bool ShowMappingUIOnly { get { return m_GU.ShowMappingUIOnly; } }
        protected bool m_IsFirstTimeDataTransfer;

        // The SPEL tables are the ElementType names; each is read from the elements of that name.
        protected string[] m_TableNames = Enum.GetNames(typeof(ElementType));
        protected string[] m_NodePatterns = Array.ConvertAll(Enum.GetNames(typeof(ElementType)), n => "//" + n);
        protected int m_NumOfTables = Enum.GetNames(typeof(ElementType)).Length;
        protected XmlDocument m_SPDoc;
        protected XmlDocument m_XmlDocFromPS;

        protected const string m_DBUSPREFIX = "DBUS_";
        protected const string m_CTPREFIX = "CT_";
        protected float m_ScaleFactor = 1;
        protected float m_YMax = 10000;
        protected float m_ETAPXYMax = 10000;

        protected Hashtable m_htNewGUIDSPELByID;
        protected Hashtable m_htUniqueOIDEquipIDList = new Hashtable();
        protected Hashtable m_htUIDTable = new Hashtable();
        protected Hashtable m_htEquipPos = new Hashtable();
        protected Hashtable m_htOtiGuidAndMod = new Hashtable();
        protected Hashtable m_htDirProps = new Hashtable();
        protected Hashtable htETAPExistingElementsIDGuid = new Hashtable();
        protected Hashtable htNewNameByIDs = new Hashtable();
        protected int reNameCount;
        protected Dictionary<string, PrimAndSeckV> ElementAndkV = new Dictionary<string, PrimAndSeckV>();
        protected Dictionary<string, int> ElementIDWithOrientation = new Dictionary<string, int>();
        protected ArrayList m_ConList = new ArrayList();
        protected ArrayList m_Actions = new ArrayList();
        protected DataTable m_dtDBuses;
        protected bool m_AddToDumpster;
        protected bool m_AddToCompSection;

        protected TalviRix.PDE m_SpelPDE = new TalviRix.PDE();
        protected StreamWriter m_swPDC;
        protected StreamWriter m_swLog;
        protected StringBuilder m_ComponentCmds = new StringBuilder();
        protected StringBuilder m_ChangeCmds = new StringBuilder("<CHANGES>");
        protected StringBuilder m_LayoutCmds = new StringBuilder();
        protected StringBuilder m_RefCmds = new StringBuilder();
        protected StringBuilder m_DirectedCmds = new StringBuilder();

        /// <summary>
        /// The start: -d project folder, -n project name, -f SPEL XML, -x the project's own XML,
        /// -h debug. The SPEL tables are read, the project database (Jet, ProjectName.mdb in the
        /// project folder) is opened, then the defaults dialog and the import run.
        /// </summary>
        [STAThread]
        private static int Main(string[] args)
        {
            DataEx Data_EX = new DataEx();
            try
            {
                Data_EX.ProcessArgs(args);
                Data_EX.OpenProject();
                Data_EX.StartPDE();
                Data_EX.Get3PData();
                Data_EX.ShowDataSync();
                Data_EX.PerformImport();
                return 0;
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex.ToString());
                return 1;
            }
        }

        public DataEx()
        {
            m_GU = new NortaNo();
            m_XmlLog = new ETXmlLog();
            m_conres = new ETConResolver();
            m_dsPD = new DataSet();
            AddMsgNodes();
            // The common fields: the SPEL GUID identifies an item, its ItemTag is its ID.
            m_CFs = new stComField[m_NumOfComFields];
            for (int i = 0; i < m_NumOfComFields; i++)
            {
                m_CFs[i].FieldDes = ((CFNs)i).ToString();
                m_CFs[i].ExactName = m_CFs[i].FieldDes;
            }
            m_CFs[(int)CFNs.UniqueID].ExactName = "GUID_SPEL";
            m_CFs[(int)CFNs.ID].ExactName = "ItemTag";
        }

        public void ProcessArgs(string[] args)
        {
            m_GU.ProcessArgs(args);
            m_Details.ProjectName = m_GU.ProjectName;
            m_Details.ProjectPath = m_GU.NORRITIXProjectDir;
            m_Details.DataFilePath = m_GU.InputFile;
            m_ProjectPathAndName = Path.Combine(m_GU.NORRITIXProjectDir ?? "", m_GU.ProjectName + ".mdb");
            m_SPDoc = new XmlDocument();
            m_SPDoc.Load(m_GU.InputFile);
            if (!string.IsNullOrEmpty(m_GU.XMLFromPS) && File.Exists(m_GU.XMLFromPS))
            {
                m_XmlDocFromPS = new XmlDocument();
                m_XmlDocFromPS.Load(m_GU.XMLFromPS);
            }
            m_IsFirstTimeDataTransfer = m_XmlDocFromPS == null;
        }

        /// <summary>Opens the project database and reads its mapping, details and action tables.</summary>
        private void OpenProject()
        {
            m_conPD = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + m_ProjectPathAndName);
            m_conPD.Open();
            UpdateTableInDataSet(m_sPDet);
            UpdateTableInDataSet(m_sFieldMap);
            UpdateTableInDataSet(m_sTableMap);
            UpdateTableInDataSet(m_sActionList);
        }

        /// <summary>
        /// The exchange file the import writes (ProjectName_PDC.XML beside the project); its header
        /// and COMPONENTS tag are written on opening, WriteClosingPDEInfo closes it.
        /// </summary>
        private void StartPDE()
        {
            m_GU.DataName = Path.Combine(Path.GetDirectoryName(m_ProjectPathAndName), Path.GetFileNameWithoutExtension(m_ProjectPathAndName) + "_PDC.XML");
            m_swPDC = m_GU.DataSW;
        }

        /// <summary>Indices into the bus list that ETConResolver.GetDeviceConnections returns.</summary>
        protected static class eConD
        {
            public const int nFrom = 0;
            public const int nTo1 = 3;
        }

        /// <summary>A text of the part's resources; "Name;Args" fills the text's {0}, {1}... with Args split at ",".</summary>
        public string GetMsg(string Msg)
        {
            return NortaNo.GetRes(m_RM, Msg);
        }

        private string ApostropheID(string ID)
        {
            return m_GU.ApostropheID(ID);
        }

        private void AddMsgNodes()
        {
            m_RootMsgs = new Msg[(int)RMsg.NumOfRMsgNodes];
            for (int n = 0; n < m_RootMsgs.Length; n++)
            {
                m_RootMsgs[n].Name = ((RMsg)n).ToString();
                m_RootMsgs[n].Des = m_RootMsgs[n].Name;
            }
            // One node past the enum: DataEx.cs logs ID/name conflicts at index 26 and 27 is read too.
            m_3PMsgs = new Msg[(int)Msg3P.NumOfMsg3PNodes + 1];
            for (int n = 0; n < m_3PMsgs.Length; n++)
            {
                m_3PMsgs[n].Name = ((Msg3P)n).ToString();
                m_3PMsgs[n].Des = m_3PMsgs[n].Name;
            }
        }

        /// <summary>The SPEL tables that have elements in the SPEL XML.</summary>
        private void SetExistingTables()
        {
            m_ExistingTables = new ArrayList();
            for (int i = 0; i < m_NumOfTables; i++)
            {
                if (m_SPDoc.SelectSingleNode(m_NodePatterns[i]) != null)
                    m_ExistingTables.Add(m_TableNames[i]);
            }
            m_ExistingTables.TrimToSize();
        }

        private void AddCon(ETConnect con)
        {
            m_ConList.Add(con);
        }

        /// <summary>Gives the dummy bus the kV and phase of a device connected to it, once.</summary>
        private void UpdateDBuskVAndPhase(string DBusID, string kV, string Phase)
        {
            if (m_dtDBuses == null) return;
            foreach (DataRow r in m_dtDBuses.Select("ID = '" + DBusID.Replace("'", "''") + "'"))
            {
                if (m_GU.stringReader(r["kV"]).Length == 0) r["kV"] = kV;
                if (m_GU.stringReader(r["Phase"]).Length == 0) r["Phase"] = Phase;
            }
        }

        /// <summary>Starts the lists that ListModifications fills: connections, queued actions, the resolver's input.</summary>
        private void CreateLists()
        {
            m_ConList = new ArrayList();
            m_Actions = new ArrayList();
            ElementAndkV = new Dictionary<string, PrimAndSeckV>();
            m_conres.XmlInputDoc = m_SPDoc;
            m_conres.XmlFromPS = m_XmlDocFromPS;
        }

        /// <summary>Maps each imported item's unique ID (GUID) to its ID, table by table.</summary>
        private void CreateUIDNameMap()
        {
            m_htUniqueOIDEquipIDList = new Hashtable();
            m_htUIDTable = new Hashtable();
            foreach (string TableName in m_ExistingTables)
            {
                if (!m_dsPD.Tables.Contains(TableName) || !SetCommonFieldIndices(TableName)) continue;
                foreach (DataRow r in m_dsPD.Tables[TableName].Rows)
                {
                    string uid = m_GU.stringReader(r[m_CFs[0].ExactName]);
                    if (uid.Length > 0 && !m_htUniqueOIDEquipIDList.Contains(uid))
                    {
                        m_htUniqueOIDEquipIDList.Add(uid, m_GU.stringReader(r[m_CFs[1].ExactName]));
                        m_htUIDTable[uid] = TableName;
                    }
                }
            }
        }

        /// <summary>
        /// The SPEL relations (IRel, UID1 to UID2) between imported items become the resolver's
        /// from/to list, by item ID and SPEL table; the connection writer gets the orientations.
        /// </summary>
        private void CreateFromToList()
        {
            DataTable ft = m_conres.FromToList;
            foreach (XmlNode node in m_SPDoc.SelectNodes("//IRel"))
            {
                string from = node.Attributes["UID1"] == null ? null : node.Attributes["UID1"].Value;
                string to = node.Attributes["UID2"] == null ? null : node.Attributes["UID2"].Value;
                if (from == null || to == null || !m_htUniqueOIDEquipIDList.Contains(from) || !m_htUniqueOIDEquipIDList.Contains(to))
                    continue;
                DataRow r = ft.NewRow();
                r[FromToCols.From.ToString()] = m_htUniqueOIDEquipIDList[from];
                r[FromToCols.FromType.ToString()] = m_htUIDTable[from];
                r[FromToCols.To.ToString()] = m_htUniqueOIDEquipIDList[to];
                r[FromToCols.ToType.ToString()] = m_htUIDTable[to];
                ft.Rows.Add(r);
            }
            ETConnect.FromToDictionary = new Dictionary<string, string[]>();
            ETConnect.ElementIDWithOrientation = ElementIDWithOrientation;
            ETConnect.IsFirstTimeDataTransferSPEL = m_IsFirstTimeDataTransfer;
            ETConResolver.IsFirstTimeDataTransferSPEL = m_IsFirstTimeDataTransfer;
        }

        /// <summary>Tells the resolver the class of each SPEL table: buses, protective devices, sources, branches, loads.</summary>
        private void SetSPELClasses()
        {
            m_conres.SetEquipClass(EquipClass.Bus, "Bus,DCBus,LocalPanel,JunctionBox,Busway");
            m_conres.SetEquipClass(EquipClass.PD, "CircuitBreaker_LowVoltage,CircuitBreaker_HighVoltage,DisconnectSwitch,Fuse,Starter,OverloadHeater,Contactor,OtherDisconnectEquipment,CircuitBreaker_Recloser,ProtectionRelay,OverloadRelay,CurrentTransformer");
            m_conres.SetEquipClass(EquipClass.Source, "Generator,Generator_Induction,OffSitePower,Battery,BatteryCharger,UPS");
            m_conres.SetEquipClass(EquipClass.Branch, "Cable,DCCable,Transformer_2W,Transformer_3W,CurrentLimitingReactor,VariableFrequencyDrive,OtherConvertingEquipment");
            m_conres.SetEquipClass(EquipClass.Load, "Heater,Motor,Motor_Synchronous,DCMotor,HeatTrace,Capacitor,Resistor,HarmonicFilter,OtherElectEquipment_LightingFixture,OtherElectEquipment_SocketOutlet,OtherElectEquipment_WeldingOutlet,OtherElectEquipment,Motor_MOV,OtherElectEquipment_LumpedLoad,ControlStations");
        }

        /// <summary>Comments go to the project as one line: line breaks in mapped comment fields become blanks.</summary>
        private void SetCommentNames(ArrayList ETAPValues, ArrayList ETAPFields, string mappedFields)
        {
            for (int i = 0; i < ETAPFields.Count && i < ETAPValues.Count; i++)
            {
                if (Convert.ToString(ETAPFields[i]).IndexOf("Comment", StringComparison.OrdinalIgnoreCase) >= 0 && ETAPValues[i] != null)
                    ETAPValues[i] = Convert.ToString(ETAPValues[i]).Replace("\r\n", " ").Replace("\n", " ");
            }
        }

        /// <summary>Resolves the collected connections and queues an action for each connection that changes.</summary>
        private void HandleConnections()
        {
            string cons = string.Empty;
            string fromPS = m_XmlDocFromPS == null ? string.Empty : m_XmlDocFromPS.OuterXml;
            // ListModifications has written the device actions; only the connection actions follow.
            m_Actions = new ArrayList();
            ETConnect.MakeConnections(ref m_ConList, ref m_GU, ref cons, fromPS, ref m_RefCmds, out m_htDirProps);
            if (m_htDirProps == null) m_htDirProps = new Hashtable();
            // Each device's connections are numbered from 0 (shown as "Connector 1", "Connector 2"...).
            Dictionary<string, int> connNo = new Dictionary<string, int>();
            foreach (ETConnectAct a in ETConnect.ConnectActs)
            {
                ETConnectAct act = a;
                int n;
                connNo.TryGetValue(act.ID ?? "", out n);
                connNo[act.ID ?? ""] = n + 1;
                AddConnectionAction(ref act, n);
            }
            WriteActionsToDB();
        }

        /// <summary>The dummy buses the resolver put between devices join the action list as new buses.</summary>
        private void AddDummyBuses()
        {
            if (m_dtDBuses == null) return;
            m_XmlLog.Type3P_ID = "DUMMY_BUS";
            string saveVal = m_ItemNum;
            foreach (DataRow r in m_dtDBuses.Rows)
            {
                ETBUS oBus = new ETBUS();
                oBus.IID = Convert.ToString(m_GU.UniqueNum);
                oBus.ExtRef = oBus.IID;
                m_tItemNum = m_ItemNum = oBus.ID = m_GU.stringReader(r["ID"]);
                oBus.NominalkV = m_GU.stringReader(r["kV"]);
                ModList[] Mods = new ModList[1];
                Mods[0].TypeOfAction = ActionType.Add;
                SetActions(Mods, "DUMMY_BUS", m_GU.DevXMLTag(E_Num.norritixBUS), oBus.PDERowExchange);
            }
            m_ItemNum = saveVal;
        }

        private void UpdateTableInDataSet(string TableName)
        {
            OleDbCommand cmd = new OleDbCommand();
            cmd.CommandType = CommandType.TableDirect;
            cmd.Connection = m_conPD;
            cmd.CommandText = TableName;
            if (m_dsPD.Tables.Contains(TableName)) m_dsPD.Tables.Remove(TableName);
            OleDbDataAdapter oda = new OleDbDataAdapter(cmd);
            oda.Fill(m_dsPD, TableName);
            cmd.Dispose();
            oda.Dispose();
        }

        protected void WriteToDB(string TableName, WriteTypes WT)
        {
            OleDbDataAdapter adapter = new OleDbDataAdapter("SELECT * FROM [" + TableName + "]", m_conPD);
            OleDbCommandBuilder cb = new OleDbCommandBuilder(adapter);
            if (WT == WriteTypes.Insert) adapter.InsertCommand = cb.GetInsertCommand();
            else if (WT == WriteTypes.Update) adapter.UpdateCommand = cb.GetUpdateCommand();
            else adapter.DeleteCommand = cb.GetDeleteCommand();
            adapter.Update(m_dsPD, TableName);
            m_dsPD.Tables[TableName].AcceptChanges();
            adapter.Dispose();
        }

        protected void ExecuteQuery(string sQry)
        {
            if (m_conPD.State == ConnectionState.Closed) m_conPD.Open();
            using (OleDbCommand cmd = new OleDbCommand(sQry, m_conPD))
                cmd.ExecuteNonQuery();
        }

        /// <summary>Sets one project detail (AttributeName, AttributeVal) and writes it back.</summary>
        private void SetPDAttribVal(string name, string val)
        {
            DataRow[] foundRows = m_dsPD.Tables[m_sPDet].Select("AttributeName = '" + name.Replace("'", "''") + "'");
            foundRows[0]["AttributeVal"] = val;
            WriteToDB(m_sPDet, WriteTypes.Update);
        }
    }
}
