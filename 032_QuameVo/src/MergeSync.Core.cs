using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using TELTERIX;

namespace QuameVo
{
    /// <summary>
    /// The core of the Merge &amp; Sync run: the state the partial files share, the three steps the
    /// wizard runs on a worker thread (load and match, write the element XML and load the TCCs, write
    /// the TCCs and hand the merged file on), and the filters the connection pass uses.
    /// </summary>
    public partial class MergeSync
    {
        private static HashSet<string> s_Grd_Elements = new HashSet<string> { "GRDY", "GRDD" };
        private static HashSet<string> s_Proxies = new HashSet<string> { "PROXY" };
        private static Dictionary<string, string> s_ConnectorSwapLookupMap;
        private static Dictionary<string, string> s_OtiGuidSwapLookupMap;
        private static HashSet<string> hsPDDevices = new HashSet<string>(Enum.GetNames(typeof(AllPDsEnum)));

        private NortaNo m_GU;
        private IProgressCallback m_Progress;
        private PerformOperation m_OnComplete;
        private SyncControl m_SyncCtrl;
        private TCCMergeControl m_TCCMergeCtrl;
        private Thread m_Worker;
        private bool m_Aborted, m_Completed, m_EtapClosed, m_ShowTCCButton = true;
        private bool m_partialExport, m_ignoreLocChanges, IgnorePolyLines, SPELImport;

        private string m_ToPSXmlPathAndName, m_DataFilePathAndName, m_MasterXmlPathAndName;
        private XmlDocument xmldocMergeSync;
        private XmlDocument m_InputXmlDoc = new XmlDocument { XmlResolver = null };
        private XmlDocument m_MasterXmlDoc = new XmlDocument { XmlResolver = null };

        private DataSet m_dsFromPS = new DataSet(), m_dsToPS = new DataSet(), m_dsSortedToPS = new DataSet();
        internal DataSet m_dsTCCFm = new DataSet(), m_dsTCCTo = new DataSet(), m_dsTCCSorted = new DataSet();
        internal Hashtable m_htFromPSComps = new Hashtable(), m_htToPSComps = new Hashtable();
        private ArrayList m_Components = new ArrayList();

        private List<XMLData> m_listFromPS = new List<XMLData>(), m_listToPS = new List<XMLData>();
        private List<MergedResults> m_MergedResults = new List<MergedResults>();
        private List<ConnectionsList> m_listConnectionsFromPS = new List<ConnectionsList>();
        private List<ConnectionsList> m_listConnectionsToPS = new List<ConnectionsList>();
        private List<ConnectionsList> m_listConnectionsUpdatedToPS = new List<ConnectionsList>();
        private List<ElementAttributes> ElementAttributeList = new List<ElementAttributes>();
        private List<RemoteConnectorLocation> ContinuationsLocationFrom = new List<RemoteConnectorLocation>();
        private List<RemoteConnectorLocation> ContinuationsLocationTo = new List<RemoteConnectorLocation>();

        private Hashtable m_UserFromXMLParentData = new Hashtable(), m_NORRITIXToXMLParentData = new Hashtable();
        private Hashtable m_hExistingNodes = new Hashtable(), m_hMergingNodes = new Hashtable();
        private Hashtable m_hRefHash = new Hashtable(), m_htNodesGuidID = new Hashtable();
        private Hashtable htDeletedElements = new Hashtable();
        private StringBuilder m_RefCmds = new StringBuilder();

        private Dictionary<string, ParentNodes> m_ParentNodes = new Dictionary<string, ParentNodes>();
        private Dictionary<string, ParentNodes> m_MergingParentNodes = new Dictionary<string, ParentNodes>();
        private Dictionary<string, ConnecterAndElements> RemoteConnectorsListFrom = new Dictionary<string, ConnecterAndElements>();
        private Dictionary<string, ConnecterAndElements> RemoteConnectorsListTo = new Dictionary<string, ConnecterAndElements>();
        private Dictionary<string, RemoteConnectors> RemoteConTo = new Dictionary<string, RemoteConnectors>();
        private Dictionary<string, ElementIdentity> ElementDataFrom = new Dictionary<string, ElementIdentity>();
        private Dictionary<string, ElementIdentity> ElementDataTo = new Dictionary<string, ElementIdentity>();
        private Dictionary<string, string> GroundingFrom = new Dictionary<string, string>(), GroundingTo = new Dictionary<string, string>();
        private Dictionary<string, int> ElementAndPhase = new Dictionary<string, int>();
        private HashSet<string> ElementsWithPhaseChange = new HashSet<string>();
        private Dictionary<string, List<ProxiesClass>> ProxiesFromMerge = new Dictionary<string, List<ProxiesClass>>();
        private Dictionary<string, List<ProxiesClass>> ProxiesFromOLV = new Dictionary<string, List<ProxiesClass>>();
        private Dictionary<string, List<ProxiesClass>> ProxiesFromMergeByOtiGUID = new Dictionary<string, List<ProxiesClass>>();
        private Dictionary<string, List<ProxiesClass>> ProxiesFromOLVByOtiGUID = new Dictionary<string, List<ProxiesClass>>();
        private Dictionary<string, ProxyModification> ProxyMods = new Dictionary<string, ProxyModification>();
        private Dictionary<string, string> ModifiedCZToIDDict = new Dictionary<string, string>();
        private HashSet<string> hsProxiesUsedInConnections = new HashSet<string>();
        private List<string> MasterCXNETWORKS = new List<string>(), CopyCXNETWORKS = new List<string>();
        private Hashtable m_CopyPurgedElements = new Hashtable();
        private Dictionary<string, string> m_MasterPurgedElements = new Dictionary<string, string>();
        private Dictionary<string, string> m_CopyPurgedTCCs = new Dictionary<string, string>();
        private Dictionary<string, GroundingElements> m_GroundingElementsTo = new Dictionary<string, GroundingElements>();
        private Dictionary<string, GroundingElements> m_GroundingElementCopyPrj = new Dictionary<string, GroundingElements>();
        private Dictionary<string, string> m_GroundIIDAndType = new Dictionary<string, string>();
        private HashSet<string> m_GroundParentIID = new HashSet<string>();
        private Dictionary<string, Grounding> hsCTGroundingSet = new Dictionary<string, Grounding>();
        private Dictionary<string, string> htFromToIIDs = new Dictionary<string, string>();
        private Dictionary<string, string> modGUIDS = new Dictionary<string, string>();
        private Dictionary<string, string> htOtiGUIDsAlias = new Dictionary<string, string>();
        private Dictionary<string, MergedResults> MasterListByOtiGuid = new Dictionary<string, MergedResults>();
        private Dictionary<string, MergedData> htMergedDataByIID;
        private HashSet<string> m_locAttributes;

        /// <summary>
        /// Takes the host's arguments (-d project folder, -n project name, -f merge file, -h window,
        /// -t standard, -s data file); the base project is the project folder's &lt;name&gt;.xml and
        /// step 2 writes the merged result beside it as &lt;name&gt;_Merged.xml.
        /// </summary>
        public MergeSync(string[] args, bool showTCCButton, bool spelImport)
        {
            m_GU = new NortaNo();
            m_GU.ProcessArgs(args);
            m_ShowTCCButton = showTCCButton;
            SPELImport = spelImport;
            m_MasterXmlPathAndName = Path.Combine(m_GU.NORRITIXProjectDir, m_GU.ProjectName + ".xml");
            m_ToPSXmlPathAndName = Path.Combine(m_GU.NORRITIXProjectDir, m_GU.ProjectName + "_Merged.xml");
            m_DataFilePathAndName = !string.IsNullOrEmpty(m_GU.StorageFile) ? m_GU.StorageFile : Path.Combine(m_GU.NORRITIXProjectDir, m_GU.ProjectName + ".ota");
            m_InputXmlDoc.Load(m_GU.InputFile);
            m_MasterXmlDoc.Load(m_MasterXmlPathAndName);
        }

        public XmlDocument InputXmlDoc { get { return m_InputXmlDoc; } }
        public XmlDocument MasterXmlDoc { get { return m_MasterXmlDoc; } }
        public bool ShowTCCButton { get { return m_ShowTCCButton; } }
        public bool Aborted { get { return m_Aborted; } set { m_Aborted = value; } }
        public bool Completed { get { return m_Completed; } }
        public string MergedXmlPathAndName { get { return m_ToPSXmlPathAndName; } }
        public List<MergedResults> MergedResultsList { get { return m_MergedResults; } }

        public void SetupStep1(LordelinProgressBar progress, PerformOperation onComplete, SyncControl syncCtrl)
        {
            m_Progress = progress; m_OnComplete = onComplete; m_SyncCtrl = syncCtrl;
        }

        public void SetupStep2(LordelinProgressBar progress, PerformOperation onComplete, TCCMergeControl tccCtrl)
        {
            m_Progress = progress; m_OnComplete = onComplete; m_TCCMergeCtrl = tccCtrl;
            htDeletedElements = m_SyncCtrl.htDeletedElements;
            htMergedDataByIID = m_SyncCtrl.MergeResultMapping;
        }

        public void SetupStep3(LordelinProgressBar progress, PerformOperation onComplete)
        {
            m_Progress = progress; m_OnComplete = onComplete;
        }

        /// <summary>Runs a step on a worker thread; when it ends the completion callback runs on the UI thread.</summary>
        public void RunProcessWithProgress(ThreadStart step)
        {
            Control ui = m_Progress as Control;
            m_Worker = new Thread(delegate ()
            {
                try { step(); }
                catch (ThreadAbortException) { m_Aborted = true; }
                catch (Exception ex)
                {
                    m_Aborted = true;
                    Console.Error.WriteLine("Merge & Sync: " + ex);
                }
                if (m_Aborted || m_OnComplete == null) return;
                if (ui != null && ui.IsHandleCreated) ui.BeginInvoke(m_OnComplete);
                else m_OnComplete();
            });
            m_Worker.IsBackground = true;
            m_Worker.Start();
        }

        public void CancelProcess()
        {
            m_Aborted = true;
            if (m_Worker != null && m_Worker.IsAlive && !m_Worker.Join(2000))
                m_Worker.Interrupt();
        }

        /// <summary>Step 1: reads both exports, matches the components and fills the review grid.</summary>
        public void Step1()
        {
            m_Progress.Begin(0, 100);
            m_Progress.SetTitle("Loading element data...");
            GetMasterPrjGndElem(MasterXmlDoc);
            GetXmlLayout2(m_listFromPS, InputXmlDoc, m_htFromPSComps, ref m_UserFromXMLParentData, ref ContinuationsLocationFrom, true);
            GetXmlDumpsters2(m_listFromPS, InputXmlDoc, m_htFromPSComps, false);
            m_Progress.SetValue(20);
            GetXmlLayout2(m_listToPS, MasterXmlDoc, m_htToPSComps, ref m_NORRITIXToXMLParentData, ref ContinuationsLocationTo, false);
            GetXmlDumpsters2(m_listToPS, MasterXmlDoc, m_htToPSComps, true);
            m_Progress.SetValue(40);
            GetXmlConnections(m_listConnectionsFromPS, InputXmlDoc, true);
            GetXmlConnections(m_listConnectionsToPS, MasterXmlDoc, false);
            m_hMergingNodes = BuildExistingNodesTable(InputXmlDoc, true);
            m_Progress.SetValue(60);
            GetXmlDumpsters(InputXmlDoc, m_dsFromPS, new Hashtable());
            GetXmlDumpsters(MasterXmlDoc, m_dsToPS, new Hashtable());
            FindAndSyncComps();
            foreach (string comp in m_Components)
                if (m_dsFromPS.Tables[comp] != null || m_dsToPS.Tables[comp] != null)
                    DetermineCompsMatch(comp);
            m_Progress.SetValue(80);

            // One merge result per element of the merge file, in ElementAttributeList's layout.
            m_MergedResults = new List<MergedResults>();
            foreach (XMLData x in m_listFromPS)
            {
                ElementAttributes ea = ElementAttributeList.Find(a => a.ElementType == x.ElementType);
                MergedResults mr = new MergedResults();
                mr.ElementType = x.ElementType;
                mr.Values = new List<string>(x.AttributeValues);
                mr.AcceptResult = true;
                if (ea != null)
                {
                    mr.IID = ValueOf(mr, ea, "IID");
                    mr.OtiGUID = ValueOf(mr, ea, "OtiGUID");
                    mr.PdeAction = ValueOf(mr, ea, "PdeAction");
                }
                m_MergedResults.Add(mr);
            }
            m_SyncCtrl.LoadResults(m_MergedResults, ElementAttributeList);
            m_Progress.SetValue(100);
        }

        private static string ValueOf(MergedResults mr, ElementAttributes ea, string name)
        {
            int i;
            return ea.AttributeIndex.TryGetValue(name, out i) && i < mr.Values.Count ? mr.Values[i] : null;
        }

        /// <summary>Step 2: writes the accepted element changes (the merge is complete here when the TCC page is skipped) and loads the TCCs of both sides.</summary>
        public void Step2()
        {
            m_Progress.Begin(0, 100);
            m_MasterXmlDoc.Save(m_ToPSXmlPathAndName);
            List<MergedResults> listToPS = m_MergedResults.FindAll(r => r.AcceptResult);
            Dictionary<string, string> compMap = new Dictionary<string, string>();
            foreach (MergedResults r in listToPS)
                if (r.IID != null && !compMap.ContainsKey(r.IID)) compMap.Add(r.IID, r.ElementType);
            WriteToXML(listToPS, m_dsSortedToPS, compMap);
            if (m_Aborted) return;
            if (ContainsTCCs())
            {
                DetermineTCCMatch();
                m_TCCMergeCtrl.LoadTCCs(m_dsTCCFm, m_dsTCCSorted);
            }
            m_Progress.SetValue(100);
            m_Completed = true;
        }

        /// <summary>Step 3: writes the chosen TCCs into the merged file.</summary>
        public void Step3()
        {
            m_Completed = false;
            m_Progress.Begin(0, 100);
            m_Progress.SetTitle("Writing TCC data...");
            if (m_TCCMergeCtrl != null && m_TCCMergeCtrl.TCCListCount() > 0)
            {
                XmlDocument doc = new XmlDocument { XmlResolver = null };
                doc.Load(m_ToPSXmlPathAndName);
                XmlNode tccs = doc.SelectSingleNode("//PDE//TCCS");
                foreach (XmlNode tcc in m_TCCMergeCtrl.AcceptedTCCs(InputXmlDoc))
                {
                    if (tccs == null) tccs = doc.DocumentElement.AppendChild(doc.CreateElement("TCCS"));
                    XmlNode old = tccs.SelectSingleNode(string.Format("*[@OtiGUID='{0}']", tcc.Attributes["OtiGUID"] == null ? "" : tcc.Attributes["OtiGUID"].Value));
                    XmlNode copy = doc.ImportNode(tcc, true);
                    if (old != null) tccs.ReplaceChild(copy, old); else tccs.AppendChild(copy);
                }
                doc.Save(m_ToPSXmlPathAndName);
            }
            m_Progress.SetValue(100);
            m_Completed = true;
        }

        /// <summary>Hands the merged file to the main application's window (-h) by WM_COPYDATA.</summary>
        public void SendToHost()
        {
            m_GU.SendDataToNORRITIX(true, m_ToPSXmlPathAndName);
        }

        private ElementAttributes AddToAttributesList(ElementAttributes attribs, string elementType, string attribName, int index)
        {
            attribs.ElementType = elementType;
            if (!attribs.AttributeIndex.ContainsKey(attribName))
                attribs.AttributeIndex.Add(attribName, index);
            return attribs;
        }

        /// <summary>Gives the element type's table a column for every attribute it lacks.</summary>
        private void MatchColumnData(DataSet ds, string type, XmlAttributeCollection attributes)
        {
            DataTable tb = ds.Tables[type] ?? ds.Tables.Add(type);
            foreach (XmlAttribute a in attributes)
                if (!tb.Columns.Contains(a.Name)) tb.Columns.Add(a.Name, typeof(string));
        }

        /// <summary>Gives the sorted table every column of the To table it lacks.</summary>
        private void MatchColumnData(DataTable toPStable, DataTable sortedTable)
        {
            foreach (DataColumn c in toPStable.Columns)
                if (!sortedTable.Columns.Contains(c.ColumnName)) sortedTable.Columns.Add(c.ColumnName, typeof(string));
        }

        /// <summary>
        /// Imports only: a proxy of the merge file whose network is kept but which has no connection
        /// in the output gets the merge file's connection to it.
        /// </summary>
        private void AddMissingProxyConnections()
        {
            foreach (ConnectionsList cl in m_listConnectionsFromPS)
            {
                if (!(s_Proxies.Contains(cl.FromElement) || s_Proxies.Contains(cl.ToElement))) continue;
                if (htDeletedElements.ContainsKey(cl.FromIID) || htDeletedElements.ContainsKey(cl.ToIID)) continue;
                if (m_listConnectionsToPS.Exists(c => c.ConnectionsExist(cl))) continue;
                if (m_listConnectionsUpdatedToPS.Exists(c => c.ConnectionsExist(cl))) continue;
                AddANewConnectionToOutputXML(cl);
            }
        }

        public class ElementTypeFilter
        {
            public string elementType, currentElement;
            public List<ElementAttributes> attributeList;
            public bool MatchesAttributes(ElementAttributes a) { return a.ElementType == elementType; }
            public bool MatchesResult(MergedResults r) { return r.ElementType == elementType; }
            public bool MatchesResultFilter(MergedResults r) { return r.AcceptResult; }
        }

        public class ComponentFilter
        {
            public ElementTypeFilter typeFilter;
            public string otiGUID;
            public bool MatchesComponent(ConnectionsList c) { return c.FromOtiGuid == otiGUID || c.ToOtiGuid == otiGUID; }
            public bool MatchesOtiGuid(ConnectionsList c) { return c.FromOtiGuid == otiGUID || c.ToOtiGuid == otiGUID; }
            public bool MatchesPinSwapCandidate(ConnectionsList c)
            {
                return (c.FromOtiGuid == otiGUID && c.FromElement == typeFilter.elementType) || (c.ToOtiGuid == otiGUID && c.ToElement == typeFilter.elementType);
            }
        }

        public class ConnectionFilter
        {
            public ComponentFilter component;
            public ElementTypeFilter typeFilter;
            public ConnectionsList et;
            public bool MatchesFromElement(ElementAttributes a) { return a.ElementType == et.FromElement; }
            public bool MatchesToElement(ElementAttributes a) { return a.ElementType == et.ToElement; }
        }

        public class PinFilter
        {
            public ConnectionFilter connection;
            public ComponentFilter component;
            public ElementTypeFilter typeFilter;
            public string Pin;
            public bool MatchesPin(ConnectionsList c)
            {
                return (c.FromOtiGuid == component.otiGUID && c.FromPin == Pin) || (c.ToOtiGuid == component.otiGUID && c.ToPin == Pin);
            }
        }

        public class GroundingConnectionFilter
        {
            public string elementIID, GndIID, pin, groundType, elementType, elementPin;
            /// <summary>The element's grounding pin wired to a ground of this type.</summary>
            public bool MatchesConnection(ConnectionsList c)
            {
                return (c.FromIID == elementIID && c.FromPin == elementPin && c.ToElement == groundType)
                    || (c.ToIID == elementIID && c.ToPin == elementPin && c.FromElement == groundType);
            }
            /// <summary>Whatever is wired to this ground's pin.</summary>
            public bool MatchesOppositeConnection(ConnectionsList c)
            {
                return (c.FromIID == GndIID && c.FromPin == pin) || (c.ToIID == GndIID && c.ToPin == pin);
            }
        }

        /// <summary>Which end (0 From, 1 To, -1 none) of the master and merge connections is a proxy.</summary>
        public class ProxyMatch
        {
            public int proxyMatchedToPS, proxyMatchedFromPS;
        }

        public class ProxyFilter
        {
            public ProxyMatch proxyMatch;
            public PinFilter pinFilter;
            public ConnectionFilter connection;
            public ComponentFilter component;
            public ElementTypeFilter typeFilter;
            public string otherIDToPS, otherIDFromPS;
            public bool MatchesToPSProxy(ConnectionsList c) { return c.FromID == otherIDToPS || c.ToID == otherIDToPS; }
            public bool MatchesFromPSProxy(ConnectionsList c) { return c.FromID == otherIDFromPS || c.ToID == otherIDFromPS; }
            public bool MatchesToPSOther(ConnectionsList c) { return c.FromOtiGuid != component.otiGUID && c.ToOtiGuid != component.otiGUID; }
            public bool MatchesFromPSOther(ConnectionsList c) { return c.FromOtiGuid != component.otiGUID && c.ToOtiGuid != component.otiGUID; }
        }
    }
}
