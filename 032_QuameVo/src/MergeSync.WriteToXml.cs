/*
 * Merges component connections into the target project XML: it loads the file at
 * m_ToPSXmlPathAndName, compares source-side connections (m_listConnectionsFromPS) with
 * target-side ones (m_listConnectionsToPS) for each element whose PdeAction is not "None", and
 * emits add, modify and delete CONNECT records through SaveUpdatedConnections and related helpers.
 * A first pass over m_Components settles topology by action, and a second pass over the same
 * elements reconciles polyline geometry. When the source has no connections at all, each existing
 * node goes to DeleteConnection instead. Afterwards LAYOUT and DUMPSTERS are emptied, the file is
 * saved, remaining connections are resolved and written, the collected REF fragments are appended
 * as a REFERENCES block, the root gets Flat=0 and Merge=1, and the file is saved again. Shared
 * lookup state is reset at the top and lives for one call, and a SystemException that reaches the
 * outer handler stops the merge and sets m_Aborted.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace QuameVo
{
    public partial class MergeSync
    {
        /// <summary>
        /// Rewrites the target XML in place and reports failure only through m_Aborted and a
        /// message box, so callers learn of a failed merge by reading m_Aborted after it returns.
        /// listToPS supplies one MergedResults row per element, read through the AttributeIndex of
        /// the first ElementAttributes entry for its type. CompMap is handed on unchanged to
        /// AddConnectionsFromList, HandleOtherConnections and
        /// HandleConnectionsForComponentWithStatus.
        /// </summary>
        private void WriteToXML(List<MergedResults> listToPS, DataSet dsToPS, Dictionary<string, string> CompMap)
        {
            // Progress moves through fixed points 12 and 50, with Increment-driven bands at 13–24
            // for component types or existing nodes and at 45–49 for references.
            m_Progress.SetTitle("Merging components...");
            // A fresh builder for each call: REF fragments returned by m_GU.GetRefNode are
            // appended here during deletes and parsed as one REFERENCES block near the end, so
            // text from an earlier call cannot leak in.
            m_RefCmds = new StringBuilder();
            // Holds the ID of the element the first pass is working on; it is only assigned, once
            // per element.
            string lursName = string.Empty;

            try
            {
                // Passed by ref to every AddConnectionsFromList call, so it carries whatever that
                // helper last left in it, across elements and types, and that value is what
                // HandleOtherConnections receives.
                string GUIDCon        = string.Empty;

                // Start time, read only by the elapsed-time calculation at the end.
                DateTime dt = DateTime.Now;

                xmldocMergeSync = new XmlDocument();
                // Setting XmlResolver to null before Load keeps the parser from fetching any
                // external DTD or entity the file refers to.
                xmldocMergeSync.XmlResolver = null;
                // The same path is loaded here and saved twice below, so the file on disk is
                // overwritten with the merged result; a missing or malformed file throws into the
                // outer catch.
                xmldocMergeSync.Load(m_ToPSXmlPathAndName);
                m_Progress.SetValue(12);


                // ADD ANY EXISTING GROUND ELEMENTS TO MEMORY TO PREVENT DUPLICATION
                m_GroundIIDAndType = new Dictionary<string, string>();
                // added to keep track of components already got grounded
                m_GroundParentIID = new HashSet<string>();

                // added memory cache to speed things along since we have to keep challenging dome to find elements
                // these will be lookup tables that can speed things up.
                m_hRefHash = new Hashtable();
                // Both lookup tables start empty on every call. m_hRefHash is keyed by element ID
                // and stops the same REF from being emitted twice.
                m_htNodesGuidID = new Hashtable();

                // Built from the document just loaded. The table is passed to
                // UpdateToXmlReferences for each written connection and to
                // ResolveRemainingConnections at the end, and when the source has no connections
                // its entries are fed one by one to DeleteConnection.
                m_hExistingNodes = BuildExistingNodesTable(xmldocMergeSync, false);

                // Cater for situations when Merge called with no connections
                // i.e. add shape to empty page.

                if (m_listConnectionsFromPS.Count != 0)
                {
                    // The 13–24 band is spread over the component types, with one Increment per
                    // type in the loop below.
                    m_Progress.SetRange(13, 24, m_Components.Count);

                    // Keyed by XmlNode reference, since XmlNode keeps object equality, and shared
                    // by every element and type in the first pass. In the Modify redirect path it
                    // lets a target connection produce at most one Delete record, even when
                    // several source connections point at it.
                    Dictionary<XmlNode, string> dicHoldConnections = new Dictionary<XmlNode, string>();
                    // Maps an OtiGUID to the ToPin of a connection between two elements of the
                    // same type; filled in the Add branch and emptied after it is consumed for the
                    // current element.
                    Dictionary<string, string> dicTempConnections = new Dictionary<string, string>();

                    // first loop is for the discrepancy between ETAP PS & Path Refs
                    foreach (Object objType in m_Components)
                    {
                        // Incremented once per type before any work, so a type with nothing to do
                        // still advances the bar.
                        m_Progress.Increment();

                        // The string form of each m_Components entry is the type name matched
                        // against ElementType in both lists.
                        string     sType      = objType.ToString();
                        // Every type in m_Components needs at least one ElementAttributes entry:
                        // eaList[0] is read below, and an empty list throws
                        // ArgumentOutOfRangeException, which the outer catch turns into an aborted
                        // merge.
                        List<ElementAttributes> eaList     = ElementAttributeList.FindAll(l => l.ElementType == sType);
                        List<MergedResults> listClone = listToPS.FindAll(l => l.ElementType == sType);
                        // Count taken before the "None" filter. For example, 5 elements of this
                        // type of which 2 are "None" give componentCnt 5 and a filtered listClone
                        // of 3, which later triggers HandleConnectionsForComponentWithStatus for
                        // the "None" elements.
                        int componentCnt = listClone.Count;
                        // Elements whose PdeAction is "None" drop out here; each remaining one
                        // enters at most one of the Add, Modify or Delete branches below.
                        listClone = listClone.FindAll(l => l.Values[eaList[0].AttributeIndex["PdeAction"]] !="None");
                        

                        if (listClone.Count != 0)
                        {
                            // loop through ETAP PS xml
                            foreach (MergedResults mr in listClone)
                            {
                                // The four values come from the same row through positions looked
                                // up by attribute name; a name missing from AttributeIndex throws
                                // KeyNotFoundException.
                                string elementID = mr.Values[eaList[0].AttributeIndex["ID"]];
                                string elementIID = mr.Values[eaList[0].AttributeIndex["IID"]];
                                string pdeAction = mr.Values[eaList[0].AttributeIndex["PdeAction"]];
                                string CurrentElementGuid = mr.Values[eaList[0].AttributeIndex["OtiGUID"]];

                                lursName = elementID;

                                // These three lists stay in step: entry i of each describes the
                                // same far-end element (its ID, the pin it uses and its IID), and
                                // all three go to HandleOtherConnections together.
                                List<string> alFromIDs = new List<string>();
                                List<string> alToIDs = new List<string>();
                                List<string> alIIDs = new List<string>();
                                // Getting fromlist, tolist, to compare with currentelemnet type
                                List<ConnectionsList> lConFromList = m_listConnectionsFromPS.FindAll(l => (l.FromElement == sType && l.FromOtiGuid == CurrentElementGuid) || (l.ToElement == sType && l.ToOtiGuid == CurrentElementGuid));
                                // Same test as the line above, against the target-side list. The
                                // two lists can differ in size for one element, and that
                                // difference is compared later.
                                List<ConnectionsList> lConToList = m_listConnectionsToPS.FindAll(l => (l.FromElement == sType && l.FromOtiGuid == CurrentElementGuid) || (l.ToElement == sType && l.ToOtiGuid == CurrentElementGuid));

                                // Add is only reached when the source side has at least one
                                // connection for the new element; a new element with none gets no
                                // connection work in this branch.
                                if (lConFromList.Count > 0 && pdeAction == "Add")
                                {
                                    // ADD OTHER SIDE FROM ORIGINAL RELATIONSHIP
                                    XmlNode xm = xmldocMergeSync.SelectSingleNode("//PDE//CONNECTIONS");
                                    // Declared outside the connection loop, so it keeps the result
                                    // of the last HandleGroundingElements call from one iteration
                                    // to the next.
                                    Boolean bGroundProsessed = false;
                                    // Collects grounding connections accepted by
                                    // HandleGroundingElements for this element; the count after
                                    // the loop decides whether one pair is force-deleted.
                                    HashSet<ConnectionsList> hGroundingConnections = new HashSet<ConnectionsList>();

                                    foreach (ConnectionsList ecl in lConFromList)
                                    {
                                        XmlNode connect;
                                        // Connections with a purged element at either end are
                                        // skipped before any node is built.
                                        if (IsPurged(ecl.FromOtiGuid) || IsPurged(ecl.ToOtiGuid)) continue;
                                        
                                    	// Builds the CONNECT node for the output document and may
                                    	// update GUIDCon. The node's attributes, not ecl's, decide
                                    	// which branch below applies.
                                    	connect = AddConnectionsFromList(xmldocMergeSync, ecl, CompMap, ref GUIDCon, "Add");
                                        // newFromID and newToID come from the built node and may
                                        // differ from ecl's IDs; they are what gets collected for
                                        // HandleOtherConnections and what picks the
                                        // dicTempConnections key.
                                        string newFromID = connect.Attributes["FromID"].Value;
                                        string newToID = connect.Attributes["ToID"].Value;

                                        string strQuery = "//PDE//LAYOUT/*[@ID]";
                                        XmlNodeList xmlnodes = xmldocMergeSync.SelectNodes(strQuery);

                                        // Grounding connections go only through
                                        // HandleGroundingElements and are not written with
                                        // SaveUpdatedConnections in this branch.
                                        if (s_Grd_Elements.Contains(connect.Attributes["FromElement"].Value)|| s_Grd_Elements.Contains(connect.Attributes["ToElement"].Value))
                                        {
                                            // The From end is tested first, so when both ends are
                                            // grounding types only the From IID is recorded and
                                            // handed on.
                                            var grndIID = string.Empty;
                                            if (s_Grd_Elements.Contains(connect.Attributes["FromElement"].Value))
                                            {
                                                // First registration wins: a later connection naming
                                                // the same IID with another type does not overwrite
                                                // it.
                                                if (!m_GroundIIDAndType.ContainsKey(connect.Attributes["FromIID"].Value))
                                                    m_GroundIIDAndType.Add(connect.Attributes["FromIID"].Value, connect.Attributes["FromElement"].Value);
                                                grndIID = connect.Attributes["FromIID"].Value;
                                            }
                                            else if (s_Grd_Elements.Contains(connect.Attributes["ToElement"].Value))
                                            {
                                                if (!m_GroundIIDAndType.ContainsKey(connect.Attributes["ToIID"].Value))
                                                    m_GroundIIDAndType.Add(connect.Attributes["ToIID"].Value, connect.Attributes["ToElement"].Value);
                                                grndIID = connect.Attributes["ToIID"].Value;
                                            }

                                            // grndIID stays empty only when the chosen IID
                                            // attribute is itself empty, and then
                                            // HandleGroundingElements is not called.
                                            if (grndIID != string.Empty)
                                                bGroundProsessed = HandleGroundingElements(elementIID, grndIID, pdeAction, ecl);
                                            
                                            // The HashSet keeps each ConnectionsList once, by
                                            // whatever equality ConnectionsList defines.
                                            if(bGroundProsessed)
                                                hGroundingConnections.Add(ecl);
                                        }
                                        else
                                        {
                                            // WILL COME INTO PLAY IF TO-FROM ASSIGNMENT WAS FLIPPED BY ETAP 
                                            if (connect.Attributes["FromElement"].Value != sType)
                                            {
                                                // Attributes of the far (From) type give the column
                                                // positions for the presence check; an unknown From
                                                // type makes the [0] read throw and aborts the
                                                // merge.
                                                List<ElementAttributes> fromElementAttributeList = ElementAttributeList.FindAll(l => l.ElementType == ecl.FromElement);
                                                // The connection is written only when
                                                // ElementPresentForConnectionsByOtiGUID finds both
                                                // ends in listToPS; otherwise nothing is saved and
                                                // no far end is collected.
                                                if (ElementPresentForConnectionsByOtiGUID(ecl.FromOtiGuid, ecl.ToOtiGuid, listToPS, fromElementAttributeList[0], eaList[0], ecl.FromElement, ecl.ToElement))
                                                {
                                                    // References are refreshed before the node is saved,
                                                    // in every write path of this method.
                                                    UpdateToXmlReferences(ecl, m_hExistingNodes);
                                                    SaveUpdatedConnections(connect);
                                                    // PD device ends are checked with
                                                    // VerifyBothEndsOfPD; other ends go to
                                                    // ValidateConnectionsForID, except BUS, PROXY and
                                                    // NOTABUS, which are not validated here.
                                                    if (hsPDDevices.Contains(ecl.FromElement))
                                                        VerifyBothEndsOfPD(ecl.FromOtiGuid, ecl.FromElement);
                                                    else if (ecl.FromElement != "BUS" && ecl.FromElement != "PROXY" && ecl.FromElement != "NOTABUS")
                                                        ValidateConnectionsForID(ecl.FromID, ecl.FromElement, ecl.FromIID, ecl.FromOtiGuid);
                                                    if (hsPDDevices.Contains(ecl.ToElement))
                                                        VerifyBothEndsOfPD(ecl.ToOtiGuid, ecl.ToElement);
                                                    else if (ecl.ToElement != "BUS" && ecl.ToElement != "PROXY" && ecl.ToElement != "NOTABUS")
                                                        ValidateConnectionsForID(ecl.ToID, ecl.ToElement, ecl.ToIID, ecl.ToOtiGuid);

                                                    // Buses are not collected: only a non-bus far end is
                                                    // handed to HandleOtherConnections, using the node's
                                                    // new FromID together with its FromPin and FromIID.
                                                    if (ecl.FromElement != "BUS" && ecl.FromElement != "NOTABUS")
                                                    {
                                                        alFromIDs.Add(newFromID);
                                                        alToIDs.Add(connect.Attributes["FromPin"].Value);
                                                        alIIDs.Add(connect.Attributes["FromIID"].Value);
                                                    }
                                                }
                                            }
                                            else if (connect.Attributes["ToElement"].Value != sType) //WILL COME INTO PLAY IF TO-FROM ASSIGNMENT WAS FLIPPED BY ETAP 
                                            {
                                                // Attribute list for the far (To) type; it is read
                                                // only when the To type is neither PROXY nor
                                                // NOTABUS, so those two need no ElementAttributes
                                                // entry.
                                                List<ElementAttributes> toElementAttributeList = ElementAttributeList.FindAll(l => l.ElementType == ecl.ToElement);
                                                // PROXY and NOTABUS ends skip the presence check
                                                // entirely and fall to the else below, which writes
                                                // the connection without it.
                                                if (connect.Attributes["ToElement"].Value != "PROXY" && connect.Attributes["ToElement"].Value != "NOTABUS")
                                                {
                                                    if (ElementPresentForConnectionsByOtiGUID(ecl.FromOtiGuid, ecl.ToOtiGuid, listToPS, eaList[0], toElementAttributeList[0], ecl.FromElement, ecl.ToElement))
                                                    {
                                                        UpdateToXmlReferences(ecl, m_hExistingNodes);
                                                        SaveUpdatedConnections(connect);
                                                        // In this path only BUS is kept from validation, so
                                                        // PROXY and NOTABUS ends are passed to
                                                        // ValidateConnectionsForID.
                                                        if (hsPDDevices.Contains(ecl.FromElement))
                                                            VerifyBothEndsOfPD(ecl.FromOtiGuid, ecl.FromElement);
                                                        else if (ecl.FromElement != "BUS")
                                                            ValidateConnectionsForID(ecl.FromID, ecl.FromElement, ecl.FromIID, ecl.FromOtiGuid);
                                                        if (hsPDDevices.Contains(ecl.ToElement))
                                                            VerifyBothEndsOfPD(ecl.ToOtiGuid, ecl.ToElement);
                                                        else if (ecl.ToElement != "BUS")
                                                            ValidateConnectionsForID(ecl.ToID, ecl.ToElement, ecl.ToIID, ecl.ToOtiGuid);

                                                        // Mirror of the From case: the To end's new ID, pin
                                                        // and IID are collected when it is not a bus.
                                                        if (ecl.ToElement != "BUS" && ecl.ToElement != "NOTABUS")
                                                        {
                                                            alFromIDs.Add(newToID);
                                                            alToIDs.Add(connect.Attributes["ToPin"].Value);
                                                            alIIDs.Add(connect.Attributes["ToIID"].Value);
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // Unconditional write for a PROXY or NOTABUS far
                                                    // end; no listToPS presence check is made.
                                                    UpdateToXmlReferences(ecl, m_hExistingNodes);
                                                    SaveUpdatedConnections(connect);
                                                    if (hsPDDevices.Contains(ecl.FromElement))
                                                        VerifyBothEndsOfPD(ecl.FromOtiGuid, ecl.FromElement);
                                                    else if (ecl.FromElement != "BUS")
                                                        ValidateConnectionsForID(ecl.FromID, ecl.FromElement, ecl.FromIID, ecl.FromOtiGuid);
                                                    if (hsPDDevices.Contains(ecl.ToElement))
                                                        VerifyBothEndsOfPD(ecl.ToOtiGuid, ecl.ToElement);
                                                    else if (ecl.ToElement != "BUS")
                                                        ValidateConnectionsForID(ecl.ToID, ecl.ToElement, ecl.ToIID, ecl.ToOtiGuid);
                                                    // The collection test reads ecl.ToElement rather
                                                    // than the node's and excludes only BUS and NOTABUS.
                                                    if (ecl.ToElement != "BUS" && ecl.ToElement != "NOTABUS")
                                                    {
                                                        alFromIDs.Add(newToID);
                                                        alToIDs.Add(connect.Attributes["ToPin"].Value);
                                                        alIIDs.Add(connect.Attributes["ToIID"].Value);
                                                    }
                                                }
                                            }
                                            else //WILL COME INTO PLAY IF TO-FROM ASSIGNMENT WAS FLIPPED BY ETAP 
                                            {
                                                // Both ends share the element's type, so eaList[0]
                                                // serves as the attribute layout for both sides of
                                                // the presence check.
                                                if (ElementPresentForConnectionsByOtiGUID(ecl.FromOtiGuid, ecl.ToOtiGuid, listToPS, eaList[0], eaList[0], ecl.FromElement, ecl.ToElement))
                                                {
                                                    UpdateToXmlReferences(ecl, m_hExistingNodes);
                                                    SaveUpdatedConnections(connect);
                                                    if (hsPDDevices.Contains(ecl.FromElement))
                                                        VerifyBothEndsOfPD(ecl.FromOtiGuid, ecl.FromElement);
                                                    else if (ecl.FromElement != "BUS" || ecl.FromElement != "DCBUS")
                                                        ValidateConnectionsForID(ecl.FromID, ecl.FromElement, ecl.FromIID, ecl.FromOtiGuid);
                                                    if (hsPDDevices.Contains(ecl.ToElement))
                                                        VerifyBothEndsOfPD(ecl.ToOtiGuid, ecl.ToElement);
                                                    else if (ecl.ToElement != "BUS" || ecl.ToElement != "DCBUS")
                                                        ValidateConnectionsForID(ecl.ToID, ecl.ToElement, ecl.ToIID, ecl.ToOtiGuid);

                                                    // Picks the OtiGUID of the far element as the key.
                                                    // Example: ecl runs from A to B, so the key is
                                                    // normally B; if ecl.FromID equals the node's ToID,
                                                    // the built node has its ends reversed and the key
                                                    // becomes A.
                                                    string idOtiGuidToPin = ecl.ToOtiGuid;
                                                    if (ecl.FromID == newToID) idOtiGuidToPin = ecl.FromOtiGuid;
                                                    // Only the first pin recorded for a given OtiGUID is
                                                    // kept; later connections to the same element do not
                                                    // replace it.
                                                    if (!dicTempConnections.ContainsKey(idOtiGuidToPin))
                                                        dicTempConnections.Add(idOtiGuidToPin, connect.Attributes["ToPin"].Value);
                                                }
                                            }
                                        }
                                    }

                                    // Exactly two: one or three accepted grounding connections
                                    // leave everything as it is.
                                    if (hGroundingConnections.Count == 2)
                                    {
                                        // CURRENT FEED WITH GROUND WHERE IT IS WRITING A GROUND TO THE FEED
                                        ForceDeleteGroundingConnection(hGroundingConnections);
                                    }
                                    // The OtiGUID is placed into the XPath as text between single
                                    // quotes and searched in MasterXmlDoc, not in the document
                                    // being written.
                                    string strQuery2 = string.Format("//PDE//LAYOUT/*[@OtiGUID = '{0}']", CurrentElementGuid);
                                    XmlNodeList xmlnodes1 = MasterXmlDoc.SelectNodes(strQuery2);
                                    // xmlnodes are nodes from the project (the existing project nodes) that are not technically merged yet.
                                    // if no nodes are found then it must be deleted prior to use (all components have already been added by this time)
                                    if (xmlnodes1.Count==0)
                                    {
                                        // Far ends are handed over only when the new element has
                                        // no LAYOUT node in MasterXmlDoc; otherwise the collected
                                        // lists are dropped when this element is done.
                                        HandleOtherConnections(alFromIDs, alToIDs, alIIDs, GUIDCon, CompMap);
                                    }

                                    if (dicTempConnections.Count != 0)
                                    {
                                        foreach (var pair in dicTempConnections)
                                        {
                                            // Looks for a target connection that starts at the
                                            // current element, ends at the recorded far element
                                            // and uses the recorded pin. Only the first match
                                            // becomes a Delete record; connections where the
                                            // current element is the To end are not matched.
                                            List<ConnectionsList> lConList = m_listConnectionsToPS.FindAll(l => l.FromOtiGuid == CurrentElementGuid && l.ToOtiGuid == pair.Key && l.FromPin == pair.Value);
                                            if (lConList.Count > 0)
                                            {
                                                // Passing "Delete" makes the helper build the record
                                                // with that action instead of "Add".
                                                XmlNode xn = AddConnectionsFromList(xmldocMergeSync, lConList[0], CompMap, ref GUIDCon, "Delete");
                                                SaveUpdatedConnections(xn);
                                            }

                                        }
                                        // Cleared so that pins from this element never reach the
                                        // next one, since the dictionary outlives the element
                                        // loop.
                                        dicTempConnections.Clear();
                                    }
                                }
                                else if ((lConFromList.Count > 0 || (lConToList.Count > 0 && !m_partialExport && !hsPDDevices.Contains(sType))) && pdeAction == "Modify")
                                {
                                    // An element left with no connection in the source comes here
                                    // too, so that its target connections are deleted below.
                                    // A fresh set is made for each element. Grounding connections
                                    // are collected here but no pair check follows in this branch.
                                    HashSet<ConnectionsList> hGroundingConnections = new HashSet<ConnectionsList>();
                                    foreach (ConnectionsList ecl in lConFromList)
                                    {
                                        // Reset for each connection here, unlike in the Add
                                        // branch.
                                        bool bGroundProsessed = false;
                                        // Copies of the connection's From side and both OtiGUIDs,
                                        // used by the lookups and presence checks below.
                                        string strFrom = ecl.FromID;
                                        string strIIDFrom = ecl.FromIID;
                                        string fromPin = ecl.FromPin;
                                        string fromElement = ecl.FromElement;
                                        string fromGUIDCon = ecl.FromOtiGuid;
                                        string GUIDCon2 = ecl.ToOtiGuid;

                                        // Grounding handling matches the Add branch, but tests
                                        // ecl's own element types rather than a built node's.
                                        if (s_Grd_Elements.Contains(ecl.ToElement)|| s_Grd_Elements.Contains(ecl.FromElement))
                                        {
                                            var grndIID = string.Empty;
                                            if (s_Grd_Elements.Contains(ecl.FromElement))
                                            {
                                                if (!m_GroundIIDAndType.ContainsKey(ecl.FromIID))
                                                    m_GroundIIDAndType.Add(ecl.FromIID, ecl.FromElement);
                                                grndIID = ecl.FromIID; 
                                            }
                                            else if (s_Grd_Elements.Contains(ecl.ToElement))
                                            {
                                                if (!m_GroundIIDAndType.ContainsKey(ecl.ToIID))
                                                    m_GroundIIDAndType.Add(ecl.ToIID, ecl.ToElement);
                                                grndIID = ecl.ToIID;
                                            }

                                            if (grndIID != string.Empty)
                                                bGroundProsessed = HandleGroundingElements(elementIID, grndIID, pdeAction, ecl);
                                            
                                            if (bGroundProsessed)
                                                hGroundingConnections.Add(ecl);
                                        }
                                        else
                                        {
                                            // Source connections that start at the current
                                            // element. This does not depend on ecl and, with the
                                            // target count, chooses which of the three cases below
                                            // applies.
                                            List<ConnectionsList> lConCurrentList = m_listConnectionsFromPS.FindAll(l => l.FromOtiGuid == CurrentElementGuid);
                                            // Case one: the target has no connections at all, so
                                            // every non-grounding source connection is added
                                            // outright once both ends are present.
                                            if (m_listConnectionsToPS.Count == 0)
                                            {
                                                // NO CONNECTIONS EXIST YET THESE ARE BRAND NEW
                                                string strQuery = "//PDE//LAYOUT/*[@ID]";
                                                XmlNodeList xmlnodes = xmldocMergeSync.SelectNodes(strQuery);
                                                string strTo = ecl.ToID;

                                                XmlNode xn = xmldocMergeSync.CreateNode(XmlNodeType.Element, "CONNECT", null);
                                                xn = AddConnectionsFromList(xmldocMergeSync, ecl, CompMap, ref GUIDCon, "Add");
                                                // BE CAREFUL - this is where connections for bus sometimes is doubled up. 
                                                List<ElementAttributes> fromElementAttributeList = ElementAttributeList.FindAll(l => l.ElementType == ecl.FromElement);
                                                List<ElementAttributes> toElementAttributeList = ElementAttributeList.FindAll(l => l.ElementType == ecl.ToElement);
                                                // Both attribute lists must be non-empty; an unknown
                                                // end type throws and aborts the merge through the
                                                // outer catch.
                                                if (ElementPresentForConnectionsByOtiGUID(fromGUIDCon, GUIDCon2, listToPS, fromElementAttributeList[0], toElementAttributeList[0], ecl.FromElement, ecl.ToElement))
                                                {
                                                    UpdateToXmlReferences(ecl, m_hExistingNodes);
                                                    SaveUpdatedConnections(xn);
                                                }

                                            }
                                            else if (lConCurrentList.Count > 0)
                                            {
                                                // CONNECTIONS BOTH IN FROM & TO LIST -

                                                XmlNode connect = xmldocMergeSync.CreateNode(XmlNodeType.Element, "CONNECT", null);
                                                // cl2 starts as a copy of ecl and is passed by ref
                                                // so that IsFirstConnectionInSecond can change it.
                                                ConnectionsList cl2 = new ConnectionsList(ecl);

                                                // The lookup key is the From end of the connection,
                                                // unless that end is a BUS, in which case the To end
                                                // is used. Example: BUS G1 pin 1 to a device G2 pin
                                                // 2 gives the key (device type, "2", G2).
                                                string tempKeyElem = fromElement;
                                                string tempKeyPin = fromPin;
                                                string tempKeyGuid = fromGUIDCon;

                                                if (fromElement.Equals("BUS"))
                                                {
                                                    tempKeyElem = ecl.ToElement;
                                                    tempKeyPin = ecl.ToPin;
                                                    tempKeyGuid = ecl.ToOtiGuid;
                                                }
                                                // When the source connection has a counterpart in
                                                // the target list, the target entry starting at the
                                                // key end on the same pin is compared; when it has
                                                // none, the else branch treats the connection as
                                                // new.
                                                if (IsFirstConnectionInSecond(ecl, m_listConnectionsToPS, ref cl2))
                                                {
                                                    List<ConnectionsList> lConList = m_listConnectionsToPS.FindAll(l => l.FromOtiGuid == tempKeyGuid && l.FromPin == tempKeyPin && l.FromElement == tempKeyElem);
                                                    // With no target entry on that pin, nothing further
                                                    // happens for this connection.
                                                    if (lConList.Count > 0)
                                                    {
                                                        // TWO OBJECTS WITH CONNECTIONS BETWEEN THEM EXISTS
                                                        Boolean bListMatch = ListConnectorsMatch(lConList[0], lConCurrentList[0]);
                                                        // The level check runs only after the connectors
                                                        // match; either test failing sends the connection to
                                                        // the redirect below.
                                                        if (bListMatch)
                                                            bListMatch = ElementsAreOnSameLevelByOtiGUID(fromGUIDCon, ecl.ToOtiGuid, fromElement, ecl.ToElement, listToPS);
                                                        if (!bListMatch)
                                                        {
                                                            // CONNECTIONS CHANGED ON SOURCE SIDE, REDIRECT CONNECTION
                                                            // EACH ITEM GETS PROCESSED ONLY ONCE
                                                            if (!dicHoldConnections.ContainsKey(lConList[0].XmlConnect))
                                                            {
                                                                // The target node is recorded before the Delete is
                                                                // written, so a second source connection pointing at
                                                                // the same target entry skips the Delete and only
                                                                // adds its own connection.
                                                                dicHoldConnections.Add(lConList[0].XmlConnect, strFrom);
                                                                XmlNode Ldelnode = xmldocMergeSync.CreateNode(XmlNodeType.Element, "CONNECT", null);
                                                                // The Delete record copies every attribute of the
                                                                // source-side node lConCurrentList[0].XmlConnect
                                                                // into a new node owned by this document.
                                                                foreach (XmlAttribute xa in lConCurrentList[0].XmlConnect.Attributes)
                                                                {

                                                                    string s_item = xa.Name.ToString();
                                                                    XmlAttribute newAttributes = xmldocMergeSync.CreateAttribute(s_item);
                                                                    newAttributes.Value = xa.Value;

                                                                    Ldelnode.Attributes.Append(newAttributes);
                                                                }

                                                                // XmlAttributeCollection.Append replaces an
                                                                // attribute of the same name, so PdeAction ends as
                                                                // "Delete" even when a PdeAction was copied.
                                                                XmlAttribute xPdeAction = xmldocMergeSync.CreateAttribute("PdeAction");
                                                                xPdeAction.Value = "Delete";
                                                                Ldelnode.Attributes.Append(xPdeAction);

                                                                SaveUpdatedConnections(Ldelnode);
						   
                                                                //Make sure that the REF node is up to date for the delete of whole connection
                                                                string cat = Ldelnode.Attributes["ToElement"].Value;
                                                                string id = Ldelnode.Attributes["ToID"].Value;
                                                                string iid = Ldelnode.Attributes["ToIID"].Value;
                                                                var refNode = string.Empty;
                                                                // Each ID yields at most one REF fragment per call:
                                                                // GetRefNode's return is appended to m_RefCmds and
                                                                // its refNode out value is cached under the ID.
                                                                if (!m_hRefHash.Contains(id))
                                                                {
                                                                    m_RefCmds.Append(m_GU.GetRefNode(cat, id, iid, out refNode));
                                                                    m_hRefHash.Add(id, refNode);
                                                                }

                                                                // The same REF step repeated for the From end.
                                                                cat = Ldelnode.Attributes["FromElement"].Value;
                                                                id = Ldelnode.Attributes["FromID"].Value;
                                                                iid = Ldelnode.Attributes["FromIID"].Value;
                                                                if (!m_hRefHash.Contains(id))
                                                                {
                                                                    m_RefCmds.Append(m_GU.GetRefNode(cat, id, iid, out refNode));
                                                                    m_hRefHash.Add(id, refNode);
                                                                }
                                                            }
                                                            // NEED TO SET THE CONNECTION OBJECT TO DO AN ADD SINCE AN AVID DELETE HAS JUST BEEN DONE INDEPENDENTLY / SEPARATELY.
                                                            connect = AddConnectionsFromList(xmldocMergeSync, ecl, CompMap, ref GUIDCon, "Add");
                                                            string newFromID = connect.Attributes["FromID"].Value;
                                                            string newToID = connect.Attributes["ToID"].Value;

                                                            string strQuery = "//PDE//LAYOUT/*[@ID]";
                                                            XmlNodeList xmlnodes = xmldocMergeSync.SelectNodes(strQuery);
                                                            // Unlike the Add branch, the attributes are
                                                            // null-checked here and only the presence check plus
                                                            // the write are done; no validation or far-end
                                                            // collection follows.
                                                            if (connect.Attributes["FromElement"] != null && connect.Attributes["FromElement"].Value != sType)
                                                            {
                                                                List<ElementAttributes> fromElementAttributeList = ElementAttributeList.FindAll(l => l.ElementType == ecl.FromElement);
                                                                if (ElementPresentForConnectionsByOtiGUID(ecl.FromOtiGuid, ecl.ToOtiGuid, listToPS, fromElementAttributeList[0], eaList[0], ecl.FromElement, ecl.ToElement))
                                                                {
                                                                    UpdateToXmlReferences(ecl, m_hExistingNodes);
                                                                    SaveUpdatedConnections(connect);
                                                                }
                                                            }
                                                            else if (connect.Attributes["ToElement"] != null && connect.Attributes["ToElement"].Value != sType)
                                                            {
                                                                List<ElementAttributes> toElementAttributeList = ElementAttributeList.FindAll(l => l.ElementType == ecl.ToElement);
                                                                var ocattr = connect.Attributes["ToElement"].Value;
                                                                // The || short-circuits, so for NOTABUS and PROXY
                                                                // the presence call, and the
                                                                // toElementAttributeList[0] read among its
                                                                // arguments, is never evaluated.
                                                                if (ocattr == "NOTABUS" || ocattr == "PROXY" || ElementPresentForConnectionsByOtiGUID(ecl.FromOtiGuid, ecl.ToOtiGuid, listToPS, eaList[0], toElementAttributeList[0], ecl.FromElement, ecl.ToElement))
                                                                {
                                                                    UpdateToXmlReferences(ecl, m_hExistingNodes);
                                                                    SaveUpdatedConnections(connect);
                                                                }
                                                            }
                                                            else
                                                            {
                                                                if (ElementPresentForConnectionsByOtiGUID(ecl.FromOtiGuid, ecl.ToOtiGuid, listToPS, eaList[0], eaList[0], ecl.FromElement, ecl.ToElement))
                                                                {
                                                                    UpdateToXmlReferences(ecl, m_hExistingNodes);
                                                                    SaveUpdatedConnections(connect);
                                                                }
                                                            }
                                                        }
                                                        else
                                                            // ARE THERE CHANGES TO PIN CONNECTIONS
                                                            CheckForPhaseChange(ecl,CurrentElementGuid);
                                                    }
                                                }
                                                else
                                                {
                                                    // No counterpart in the target list: the connection
                                                    // is built as an Add and, depending on its To type,
                                                    // an older target connection on the same pin is
                                                    // deleted or pins are checked for swaps.
                                                    string strTo = ecl.ToID;
                                                    string strIIDTo = ecl.ToIID;
                                                    string strQuery = "//PDE//LAYOUT/*[@ID]";
                                                    XmlNodeList xmlnodes = xmldocMergeSync.SelectNodes(strQuery);
                                                    connect = xmldocMergeSync.CreateNode(XmlNodeType.Element, "CONNECT", null);


                                                    connect = AddConnectionsFromList(xmldocMergeSync, ecl, CompMap, ref GUIDCon, "Add");
                                                    // The purge test follows the build; when either end
                                                    // is purged, continue moves on and the built node is
                                                    // never saved.
                                                    if (IsPurged(ecl.FromOtiGuid) || IsPurged(ecl.ToOtiGuid)) continue;
                                                    // For a bus To end, an existing target connection
                                                    // from the same element, pin and type is the one
                                                    // this new connection displaces.
                                                    if (ecl.ToElement == "BUS")
                                                    {
                                                        List<ConnectionsList> lCon = m_listConnectionsToPS.FindAll(l => l.FromOtiGuid == fromGUIDCon && l.FromPin == fromPin && l.FromElement == fromElement);
                                                        // Set once ProcessPurgedContinuationConnection has
                                                        // taken over, so the delete and pin-swap steps below
                                                        // are skipped.
                                                        bool bContinationProcessingComplete = false;
                                                        if (lCon.Count > 0)
                                                        {
                                                            // what if there is a continue from the other side.  we need to check for that
                                                            if (IsPurged(lCon[0].ToOtiGuid) || IsPurged(lCon[0].FromOtiGuid))
                                                            {
                                                                // THIS CONNECTION IS A CONTINUE ON ITS OTHER END.  WE NEED TO CALC TO THE NEXT END & NOT DELETE THE CONNECTION!
                                                                if (lCon[0].FromElement == "CONTINUATION" || lCon[0].ToElement == "CONTINUATION")
                                                                {
                                                                    // Set before the call: if the helper returns true
                                                                    // the flag still stops the steps below; if it
                                                                    // returns false, continue skips the rest for this
                                                                    // connection.
                                                                    bContinationProcessingComplete = true;
                                                                    // process the connection and process the next connection in two steps!
                                                                    if (!ProcessPurgedContinuationConnection(xmldocMergeSync, CompMap, lConFromList, ecl, ref GUIDCon)) continue;
                                                                }
                                                                else continue;
                                                            }
                                                        }
                                                        if (!bContinationProcessingComplete)
                                                        {
                                                            // An existing target connection on this pin is
                                                            // rewritten as a Delete record with PdeAction forced
                                                            // to "Delete".
                                                            if (lCon.Count > 0)
                                                            {
                                                                XmlNode Ldelnode = xmldocMergeSync.CreateNode(XmlNodeType.Element, "CONNECT", null);

                                                                // A fresh CONNECT from this document replaces
                                                                // lCon[0].XmlConnect and ReturnXmlNode is called
                                                                // with this document before its attributes are
                                                                // copied.
                                                                lCon[0].XmlConnect = xmldocMergeSync.CreateNode(XmlNodeType.Element, "CONNECT", null);
                                                                lCon[0].ReturnXmlNode(xmldocMergeSync);

                                                                foreach (XmlAttribute xa in lCon[0].XmlConnect.Attributes)
                                                                {
                                                                    string s_item = xa.Name.ToString();
                                                                    XmlAttribute newAttributes = xmldocMergeSync.CreateAttribute(s_item);
                                                                    newAttributes.Value = xa.Value;

                                                                    Ldelnode.Attributes.Append(newAttributes);
                                                                }

                                                                // Appended last so it overrides any copied
                                                                // PdeAction.
                                                                XmlAttribute xPdeAction = xmldocMergeSync.CreateAttribute("PdeAction");
                                                                xPdeAction.Value = "Delete";
                                                                Ldelnode.Attributes.Append(xPdeAction);

                                                                SaveUpdatedConnections(Ldelnode);
                                                            }
                                                            else if (lConCurrentList.Count > 0)
                                                            {
                                                                // CONNECTION PIN SWAPPING -- we know there are both connections but one element had some flipped connections
                                                                // it is identified differently on both sides.

                                                                lCon = m_listConnectionsToPS.FindAll(l => l.FromOtiGuid == fromGUIDCon && l.ToElement == "BUS" && l.FromElement == fromElement);
                                                                foreach (ConnectionsList cl in lCon)
                                                                {
                                                                    // ConnectionsExistByOtiGUIDNoPin returns a string,
                                                                    // and CheckForPinSwap runs only when it is null,
                                                                    // empty or whitespace.
                                                                    var dupConExists = cl.ConnectionsExistByOtiGUIDNoPin(ecl);
                                                                    // the (from and candidate to) are the same in either case, but the (candidate from and the to ) might be swapped
                                                                    // if not then this must be a new connection
                                                                    // so the pairing of FromPin in one case & TO pin in the other is ambiguous since we do not know which to or from is right.
                                                                    if (string.IsNullOrWhiteSpace(dupConExists) && dupConExists != "NONEXISTENT")
                                                                    {
                                                                        CheckForPinSwap(cl, ecl, CurrentElementGuid);
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Non-bus To end: for a PD device the far end is
                                                        // validated and collected only when
                                                        // VerifyBothEndsOfPD confirms both ends; the far end
                                                        // is whichever side is not the current element.
                                                        if (hsPDDevices.Contains(sType))
                                                        {
                                                            if (VerifyBothEndsOfPD(CurrentElementGuid,sType))
                                                            {
                                                                // The current element is the From end, so the To
                                                                // side is the far one; in the else the roles are
                                                                // reversed.
                                                                if (CurrentElementGuid == ecl.FromOtiGuid)
                                                                {
                                                                    if (ecl.ToElement != "BUS" || ecl.ToElement != "DCBUS") ValidateConnectionsForID(strTo, ecl.ToElement, ecl.ToIID, ecl.ToOtiGuid);
                                                                    if (ecl.ToElement != "BUS" && ecl.ToElement != "NOTABUS")
                                                                    {
                                                                        // strTo is ecl's own ToID, not the built node's,
                                                                        // while the pin and IID come from the node.
                                                                        alFromIDs.Add(strTo);
                                                                        alToIDs.Add(connect.Attributes["ToPin"].Value);
                                                                        alIIDs.Add(connect.Attributes["ToIID"].Value);
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    if (ecl.FromElement != "BUS" || ecl.FromElement != "DCBUS") ValidateConnectionsForID(strFrom, ecl.FromElement, ecl.FromIID, ecl.FromOtiGuid);
                                                                    if (ecl.FromElement != "BUS" && ecl.FromElement != "NOTABUS")
                                                                    {
                                                                        alFromIDs.Add(strFrom);
                                                                        alToIDs.Add(connect.Attributes["FromPin"].Value);
                                                                        alIIDs.Add(connect.Attributes["FromIID"].Value);                                                                    
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // Non-PD elements only validate ends; BUS, PROXY,
                                                            // NOTABUS and DCBUS ends are skipped and nothing is
                                                            // collected.
                                                            if (ecl.FromElement != "BUS" && ecl.FromElement != "PROXY" && ecl.FromElement != "NOTABUS" && ecl.FromElement != "DCBUS")
                                                            {
                                                                ValidateConnectionsForID(strFrom, ecl.FromElement, ecl.FromIID, ecl.FromOtiGuid);
                                                            }

                                                            if (ecl.ToElement != "BUS" && ecl.ToElement != "PROXY" && ecl.ToElement != "NOTABUS" && ecl.ToElement != "DCBUS")
                                                            {
                                                                ValidateConnectionsForID(strTo, ecl.ToElement, ecl.ToIID, ecl.ToOtiGuid);
                                                            }
                                                        }
                                                    }
                                                    // Runs for every non-purged new connection not
                                                    // diverted by a continue above, whatever its To
                                                    // type.
                                                    List<ElementAttributes> fromElementAttributeList = ElementAttributeList.FindAll(l => l.ElementType == ecl.FromElement);
                                                    // A copy of eaList is used when the To end has the
                                                    // current type, saving a search.
                                                    List<ElementAttributes> toElementAttributeList = new List<ElementAttributes>(eaList);
                                                    if (eaList[0].ElementType != ecl.ToElement)
                                                        toElementAttributeList = ElementAttributeList.FindAll(l => l.ElementType == ecl.ToElement);
                                                    // An empty attribute list for either end makes a [0]
                                                    // read throw ArgumentOutOfRangeException; the catch
                                                    // below turns that into a write for NOTABUS
                                                    // connections and drops the others without a
                                                    // message.
                                                    try
                                                    {
                                                        if (ElementPresentForConnectionsByOtiGUID(ecl.FromOtiGuid, ecl.ToOtiGuid, listToPS, fromElementAttributeList[0], toElementAttributeList[0], ecl.FromElement, ecl.ToElement))
                                                        {
                                                            int iCntFromXforms = 0; 

                                                            // A PROXY–CXNETWORK connection is written only if
                                                            // the whole target list, not just this element's
                                                            // part, has no PROXY link to a CXFORM or PXFORM.
                                                            // Example: one PROXY–CXFORM connection in
                                                            // m_listConnectionsToPS gives a count of 1, and the
                                                            // new connection is not saved.
                                                            if ((ecl.FromElement == "PROXY" &&  ecl.ToElement == "CXNETWORK") || (ecl.FromElement == "CXNETWORK" && ecl.ToElement == "PROXY"))
                                                            {
                                                                iCntFromXforms = m_listConnectionsToPS.Count(l => ((l.FromElement == "PROXY" && (l.ToElement == "CXFORM" || l.ToElement == "PXFORM")) || ((l.FromElement == "CXFORM" || l.FromElement == "PXFORM") && l.ToElement == "PROXY")));
                                                            }
                                                            if (iCntFromXforms == 0)
                                                            {
                                                                UpdateToXmlReferences(ecl, m_hExistingNodes);
                                                                SaveUpdatedConnections(connect);
                                                            }
                                                        }
                                                    }
                                                    catch (Exception)
                                                    {
                                                        // NOTABUS connections are proxy connections that can differ on the FromElement vs the ToElement
                                                        // abs from one side to the other but the end result is the path.
                                                        if (ecl.FromElement == "NOTABUS" || ecl.ToElement == "NOTABUS")
                                                        {
                                                            // UpdateToXmlReferences still runs before the save,
                                                            // as in the normal write.
                                                            UpdateToXmlReferences(ecl, m_hExistingNodes);
                                                            SaveUpdatedConnections(connect);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    // ADD CONNECTIONS ONLY PRESENT IN TO SIDE CONNECTIONS & DELETED FROM SIDE TO SIDE COMPONENTS...
                                    // handles cases where the from / to has changed since it was imported and a new element has become the FROM value that wasn't part of the original.
                                    if (lConFromList.Count != lConToList.Count && lConToList.Count > lConFromList.Count)
                                    {
                                        // Target connections with no source counterpart are
                                        // removed only for a full export; a partial export instead
                                        // rebuilds connections of elements with a phase change.
                                        if (!m_partialExport)
                                        {
                                            // Each target connection is compared with every source
                                            // connection through ConnectionsExist; any single
                                            // match keeps it.
                                            foreach (ConnectionsList ecl in lConToList)
                                            {
                                                bool bExists = false;
                                                foreach (ConnectionsList ecl2 in lConFromList)
                                                {
                                                    if (ecl.ConnectionsExist(ecl2)) bExists = true;
                                                }

                                                if (!bExists)
                                                {
                                                    // Connections touching an IID stored as a value in
                                                    // m_CopyPurgedElements are left alone.
                                                    if ((m_CopyPurgedElements.ContainsValue(ecl.FromIID) || m_CopyPurgedElements.ContainsValue(ecl.ToIID)))
                                                    {
                                                        continue;
                                                    }

                                                    // Both branches delete the connection and then ask
                                                    // CheckIfElementNeedsReconnect about each end,
                                                    // passing the opposite end's IID.
                                                    if (s_Grd_Elements.Contains(ecl.FromElement) || s_Grd_Elements.Contains(ecl.ToElement))
                                                    {
                                                        DeleteConnectionFromPS(ecl);
                                                        CheckIfElementNeedsReconnect(ecl.FromIID, ecl.FromElement, ecl.FromPin, ecl.FromOtiGuid, ecl.ToIID);
                                                        CheckIfElementNeedsReconnect(ecl.ToIID, ecl.ToElement, ecl.ToPin, ecl.ToOtiGuid, ecl.FromIID);
                                                    }
                                                    else
                                                    {
                                                        DeleteConnectionFromPS(ecl);
                                                        CheckIfElementNeedsReconnect(ecl.FromIID, ecl.FromElement, ecl.FromPin, ecl.FromOtiGuid, ecl.ToIID);
                                                        CheckIfElementNeedsReconnect(ecl.ToIID, ecl.ToElement, ecl.ToPin, ecl.ToOtiGuid, ecl.FromIID);
                                                    }
                                                }
                                            }
                                        }
                                        else if (ElementsWithPhaseChange.Contains(lConFromList[0].ToOtiGuid) ||
                                                 ElementsWithPhaseChange.Contains(lConFromList[0].FromOtiGuid))
                                        {
                                            // Reached only on a partial export, where entering
                                            // this branch required a non-empty lConFromList, so
                                            // lConFromList[0] exists; each target connection
                                            // touching a phase-changed element is deleted and
                                            // re-added.
                                            foreach (var ecl in lConToList)
                                            {
                                                if (ElementsWithPhaseChange.Contains(ecl.ToOtiGuid) || ElementsWithPhaseChange.Contains(ecl.FromOtiGuid))
                                                {
                                                    DeleteConnectionFromPS(ecl);
                                                    // Points are set to null before the re-add, so the
                                                    // new connection carries no polyline from the
                                                    // target.
                                                    ecl.Points = null;
                                                    AddANewConnectionToOutputXML(ecl);
                                                }
                                            }
                                        }
                                    }

                                    // Far ends collected on the Modify path are handed over
                                    // whenever any exist, with no MasterXmlDoc lookup as on the
                                    // Add path.
                                    if (alFromIDs.Count > 0) HandleOtherConnections(alFromIDs, alToIDs, alIIDs, GUIDCon, CompMap);
                                }
                                else if (pdeAction == "Modify")
                                {
                                    // LOOP THRU CONNECTIONS TO SEE IF ANYTHING NEEDS ADDED
                                    List<ConnectionsList> lConFromListNew = m_listConnectionsToPS.FindAll(l => l.FromOtiGuid == CurrentElementGuid || l.ToOtiGuid == CurrentElementGuid);
                                    foreach (ConnectionsList ecl in lConFromListNew)
                                    {
                                        // Only PD device types whose ends VerifyBothEndsOfPD
                                        // rejects are acted on.
                                        if (hsPDDevices.Contains(sType) && !VerifyBothEndsOfPD(elementIID, sType))
                                        {
                                            List<ConnectionsList> lConFromToList;
                                            List<ConnectionsList> lConFromPSList;
                                            string elementType = sType;
                                            // A target connection starting at the element with no
                                            // source counterpart is deleted, and only the first
                                            // such connection is handled per pass.
                                            lConFromToList = m_listConnectionsToPS.FindAll(l => l.FromOtiGuid == CurrentElementGuid && l.FromElement == elementType);
                                            lConFromPSList = m_listConnectionsFromPS.FindAll(l => l.FromOtiGuid == CurrentElementGuid && l.FromElement == elementType);
                                            if (lConFromToList.Count > 0 && lConFromPSList.Count == 0)
                                            {
                                                DeleteConnectionFromPS(lConFromToList[0]);

                                                // The end that is not the element is offered to
                                                // CheckIfElementNeedsReconnect, with elementIID
                                                // passed as the other end.
                                                if (lConFromToList[0].FromIID == elementIID)
                                                    CheckIfElementNeedsReconnect(lConFromToList[0].ToIID, lConFromToList[0].ToElement, lConFromToList[0].ToPin, lConFromToList[0].ToOtiGuid, elementIID);
                                                else
                                                    CheckIfElementNeedsReconnect(lConFromToList[0].FromIID, lConFromToList[0].FromElement, lConFromToList[0].FromPin, lConFromToList[0].FromOtiGuid, elementIID);
                                            }
                                            // Same test with the element as the To end.
                                            lConFromToList = m_listConnectionsToPS.FindAll(l => l.ToOtiGuid == CurrentElementGuid && l.ToElement == elementType);
                                            lConFromPSList = m_listConnectionsFromPS.FindAll(l => l.ToOtiGuid == CurrentElementGuid && l.ToElement == elementType);
                                            if (lConFromToList.Count > 0 && lConFromPSList.Count == 0)
                                            {
                                                DeleteConnectionFromPS(lConFromToList[0]);

                                                if (lConFromToList[0].FromIID == elementIID)
                                                    CheckIfElementNeedsReconnect(lConFromToList[0].ToIID, lConFromToList[0].ToElement, lConFromToList[0].ToPin, lConFromToList[0].ToOtiGuid, elementIID);
                                                else
                                                    CheckIfElementNeedsReconnect(lConFromToList[0].FromIID, lConFromToList[0].FromElement, lConFromToList[0].FromPin, lConFromToList[0].FromOtiGuid, elementIID);
                                            }
                                            // CXFORM and PXFORM elements get one more test, for a
                                            // link to a CXNETWORK that the source no longer has.
                                            if (elementType == "CXFORM" || "PXFORM" == elementType)
                                            {
                                                lConFromToList = m_listConnectionsToPS.FindAll(l => l.FromOtiGuid == CurrentElementGuid && l.ToElement == "CXNETWORK");
                                                lConFromPSList = m_listConnectionsFromPS.FindAll(l => l.FromOtiGuid == CurrentElementGuid && l.ToElement == "CXNETWORK");
                                                if (lConFromToList.Count > 0 && lConFromPSList.Count == 0)
                                                {
                                                    DeleteConnectionFromPS(lConFromToList[0]);

                                                    if (lConFromToList[0].FromIID == elementIID)
                                                        CheckIfElementNeedsReconnect(lConFromToList[0].ToIID, lConFromToList[0].ToElement, lConFromToList[0].ToPin, lConFromToList[0].ToOtiGuid, elementIID);
                                                    else
                                                        CheckIfElementNeedsReconnect(lConFromToList[0].FromIID, lConFromToList[0].FromElement, lConFromToList[0].FromPin, lConFromToList[0].FromOtiGuid, elementIID);
                                                }
                                            }
                                        }
                                    }
                                }
                                else if (pdeAction == "Delete")
                                {
                                    // HANDLES BUS CONNECTED TO PD & GROUNDING IN THE ORIGINAL
                                    if(hsPDDevices.Contains(sType))
                                    {
                                        HandlePDConnection(CurrentElementGuid, sType);
                                    }

                                    //CONNECTION FOR COMPONENT IN PROJECT THAT NO LONGER EXISTS
                                    List<ConnectionsList> lConToList2 = m_listConnectionsToPS.FindAll(l => l.FromOtiGuid == CurrentElementGuid);
                                    foreach (ConnectionsList ecl in lConToList2)
                                    {
                                        string fromID = ecl.FromID;
                                        string fromPin = ecl.FromPin;
                                        string fromElement = ecl.FromElement;
                                        if (s_Grd_Elements.Contains(ecl.ToElement) || s_Grd_Elements.Contains(ecl.FromElement))
                                        {
                                            // managed above in the CHANGE element type ("Add") loop and in "Add" types loop.
                                            // change is handled because these grounding elements connections are handles when added and this is a delete so nothing needed
                                            // this is only a delete scenario!
                                        }
                                        else
                                        {

                                            // XmlConnect is replaced with a new node of this
                                            // document before ReturnXmlNode; being a new
                                            // reference, it cannot already be a key, so the
                                            // dictionary Add below does not throw.
                                            ecl.XmlConnect = xmldocMergeSync.CreateNode(XmlNodeType.Element, "CONNECT", null);
                                            ecl.ReturnXmlNode(xmldocMergeSync);

                                            XmlNode Ldelnode = xmldocMergeSync.CreateNode(XmlNodeType.Element, "CONNECT", null);

                                            // Recorded with fromID, sharing the dictionary with
                                            // the Modify redirect path.
                                            dicHoldConnections.Add(ecl.XmlConnect, fromID);
                                            foreach (XmlAttribute xa in ecl.XmlConnect.Attributes)
                                            {
                                                string s_item = xa.Name.ToString();
                                                XmlAttribute newAttributes = xmldocMergeSync.CreateAttribute(s_item);
                                                newAttributes.Value = xa.Value;

                                                Ldelnode.Attributes.Append(newAttributes);
                                            }

                                            // Appended last, so it overrides a copied PdeAction of
                                            // the same name.
                                            XmlAttribute xPdeAction = xmldocMergeSync.CreateAttribute("PdeAction");
                                            xPdeAction.Value = "Delete";
                                            Ldelnode.Attributes.Append(xPdeAction);

                                            //Make sure that the REF node is up to date for the delete of whole connection
                                            string cat = Ldelnode.Attributes["ToElement"].Value;
                                            string id = Ldelnode.Attributes["ToID"].Value;
                                            string iid = Ldelnode.Attributes["ToIID"].Value;
                                            var refNode = string.Empty;
                                            // Unlike the Modify redirect, only the To end's REF is
                                            // emitted here.
                                            if (!m_hRefHash.Contains(id))
                                            {
                                                m_RefCmds.Append(m_GU.GetRefNode(cat, id, iid, out refNode));
                                                m_hRefHash.Add(id, refNode);
                                            }


                                            SaveUpdatedConnections(Ldelnode);
                                            // for power grids are deleting all connections to a grid - the connections on the other side are not part of the data processing below that
                                            // update the path elements that would have connected to that based on the original connectivity but still need to be updates
                                            // the connections data list had to come from an xml node in order for this to work so they are all selected at the start of the connections processing outerloop.
                                            // the first clause of the if removes the get reconnect lines that try to get a mismatching connectins.
                                            if (!CheckIfElementNeedsReconnect(ecl.FromIID, ecl.FromElement, ecl.FromPin, ecl.FromOtiGuid, elementIID))
                                            {
                                                // When CheckIfElementNeedsReconnect returns false
                                                // for an end that is the deleted element itself,
                                                // CheckIfElementNeedsReconnectFromCurrent tries
                                                // again from that end with the other end's ID, IID,
                                                // type and pin.
                                                if (ecl.FromIID == elementIID)
                                                    CheckIfElementNeedsReconnectFromCurrent(ecl.FromIID, ecl.FromElement, ecl.FromPin, ecl.ToID, ecl.ToIID, ecl.ToElement, ecl.ToPin);
                                            }
                                            if (!CheckIfElementNeedsReconnect(ecl.ToIID, ecl.ToElement, ecl.ToPin, ecl.ToOtiGuid, ecl.FromIID))
                                            {
                                                // Same fallback for the To end; the To end is
                                                // checked with the From IID rather than elementIID.
                                                if (ecl.ToIID == elementIID)
                                                    CheckIfElementNeedsReconnectFromCurrent(ecl.ToIID, ecl.ToElement, ecl.ToPin, ecl.FromID, ecl.FromIID, ecl.FromElement, ecl.FromPin);
                                            }
                                        }
                                    }
                                }
                            }
                            //RESOLVING PROBLEM OF OLD AVEVA CONNECTION WITH MISSING ELEMENT...
                            if (componentCnt > listClone.Count)
                            {
                                // Failures in the "None" pass are swallowed, so one type cannot
                                // abort the merge at this step.
                                try 
                                { 
                                    HandleConnectionsForComponentWithStatus(listToPS, CompMap, sType, "None");  
                                } 
                                catch (Exception) 
                                { /*Sometime PS doesn't generate passport elements as indicated by a connection*/ }
                            }
                        }
                        else
                        {
                            // MANAGE PROBLEM OF COMPONENT UPDATED BY ETAP WITH NEW CONNECTIONS
                            string sTypeOrig = sType;
                            // The same pass for a type with no actionable elements, but with no
                            // local catch: a failure here reaches the outer handler and aborts the
                            // merge.
                            HandleConnectionsForComponentWithStatus(listToPS, CompMap, sTypeOrig, "None");
                            
                        }
                    }

                    // loop through the polyply list
                    foreach (Object objType in m_Components)
                    {
                        // Second pass: the same type and element filtering as the first, but only
                        // geometry is reconciled; no topology decisions are made here.
                        string sType = objType.ToString();
                        List<ElementAttributes> eaList = ElementAttributeList.FindAll(l => l.ElementType == sType);
                        List<MergedResults> listClone = listToPS.FindAll(l => l.ElementType == sType);
                        // Same precondition on eaList[0] as in the first pass.
                        listClone = listClone.FindAll(l => l.Values[eaList[0].AttributeIndex["PdeAction"]] != "None");


                        foreach (MergedResults mr in listClone)
                        {
                            string sID = mr.Values[eaList[0].AttributeIndex["ID"]];
                            string iid = mr.Values[eaList[0].AttributeIndex["IID"]];
                            string pdeAction = mr.Values[eaList[0].AttributeIndex["PdeAction"]];
                            string CurrentElementGuid = mr.Values[eaList[0].AttributeIndex["OtiGUID"]];
                            string type = mr.ElementType;
                            // Only connections where the element is the From end are compared, on
                            // both sides.
                            List<ConnectionsList> lConFromList = m_listConnectionsFromPS.FindAll(l => l.FromOtiGuid == CurrentElementGuid);
                            List<ConnectionsList> lConFromList2 = m_listConnectionsToPS.FindAll(l => l.FromOtiGuid == CurrentElementGuid);

                            // An exception while handling one element is swallowed: that element's
                            // remaining connections are skipped, but later elements still run.
                            try
                            {
                                foreach (ConnectionsList ecl in lConFromList)
                                {
                                    // With IgnorePolyLines off, a source connection needs its own
                                    // points and at least one target connection from the element;
                                    // with it on, both tests are skipped.
                                    if (!IgnorePolyLines)
                                    {
                                        if (ecl.Points == null) continue;
                                        else if (lConFromList2.Count == 0) continue;
                                    }
                                    // m_ignoreLocChanges takes precedence: the points are emptied
                                    // and the connection is written as modified without comparing
                                    // to the target.
                                    if (m_ignoreLocChanges)
                                    {
                                        // Points must be non-null here; with IgnorePolyLines on, a
                                        // null list throws and the per-element catch skips that
                                        // element's remaining connections.
                                        ecl.Points.Clear();
                                        AddModifiedConnectionToOutputXML(ecl);
                                    }
                                    else
                                    {
                                        ConnectionsList ecl2;
                                        // A non-bus element matches on From guid, From pin and To
                                        // guid; a bus element matches on To guid and To pin only.
                                        // The first match is used.
                                        if (type != "BUS")
                                        {
                                            ecl2 = lConFromList2.Find(item => item.FromOtiGuid == ecl.FromOtiGuid && item.FromPin == ecl.FromPin && item.ToOtiGuid == ecl.ToOtiGuid);
                                        }
                                        else
                                        {
                                            ecl2 = lConFromList2.Find(item => item.ToOtiGuid == ecl.ToOtiGuid && item.ToPin == ecl.ToPin);
                                        }

                                        if (ecl2 != null)
                                        {
                                            // IgnorePolyLines keeps the target's geometry: its
                                            // points are copied into a new list, so ecl does not
                                            // share ecl2's list, and ecl is written as modified.
                                            if (IgnorePolyLines)
                                            {
                                                ecl.Points = new List<PointsPolyLine>();
                                                // Each iteration adds one point before the
                                                // assignments, so index var always names the point
                                                // just added.
                                                for (int var = 0; var < ecl2.Points.Count; var++)
                                                {
                                                    ecl.Points.Add(new PointsPolyLine());
                                                    ecl.Points[var].X = ecl2.Points[var].X;
                                                    ecl.Points[var].Y = ecl2.Points[var].Y;
                                                    ecl.Points[var].XD2D = ecl2.Points[var].XD2D;
                                                    ecl.Points[var].YD2D = ecl2.Points[var].YD2D;
                                                }

                                                AddModifiedConnectionToOutputXML(ecl);
                                            }
                                            else
                                            if (!ecl2.SamePolyLine(ecl) || (type == "CXNETWORK" && pdeAction == "Modify"))
                                            {
                                                // With no merge data table, no geometry change is
                                                // written for any connection.
                                                if (htMergedDataByIID == null) continue;
                                                // An IID absent from the table counts as accepted;
                                                // only an entry whose AcceptResult is false blocks
                                                // the write.
                                                if (htMergedDataByIID.ContainsKey(ecl.FromIID) && htMergedDataByIID[ecl.FromIID].AcceptResult == false) continue;
                                                if (htMergedDataByIID.ContainsKey(ecl.ToIID) && htMergedDataByIID[ecl.ToIID].AcceptResult == false) continue;

                                                // Connections with a phase-changed end are deleted
                                                // and re-added instead of modified.
                                                if (ElementsWithPhaseChange.Contains(ecl.FromOtiGuid) || ElementsWithPhaseChange.Contains(ecl.ToOtiGuid))
                                                {
                                                    DeleteConnectionFromPS(ecl);
                                                    AddANewConnectionToOutputXML(ecl);
                                                }
                                                else  AddModifiedConnectionToOutputXML(ecl);
                                            }
                                            else
                                            {
                                                // Same polyline: only bus and DC bus connections are
                                                // touched, re-added when the element is under Modify
                                                // or either end has a phase change; all others are
                                                // left as they are.
                                                if (ecl.FromElement == "BUS" || ecl.ToElement == "BUS" || ecl.FromElement == "DCBUS" ||
                                                   ecl.ToElement == "DCBUS")
                                                {
                                                    if (pdeAction == "Modify")
                                                    {
                                                        DeleteConnectionFromPS(ecl);
                                                        AddANewConnectionToOutputXML(ecl);
                                                    }
                                                    else if (ElementsWithPhaseChange.Contains(ecl.FromOtiGuid) || ElementsWithPhaseChange.Contains(ecl.ToOtiGuid))
                                                    {
                                                        DeleteConnectionFromPS(ecl);
                                                        AddANewConnectionToOutputXML(ecl);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                }
                else
                {
                    // Without source connections the bar advances once per existing node.
                    m_Progress.SetRange(13, 24, m_hExistingNodes.Count);
                    // We have half components on one side with not connections to match components that are not synced.

                    foreach (DictionaryEntry de in m_hExistingNodes)
                    {
                        m_Progress.Increment();
                        // Each entry of m_hExistingNodes goes to DeleteConnection as a
                        // DictionaryEntry.
                        DeleteConnection(de);
                    }
                }

                // Runs after both branches, when either of the two import flags tested here is
                // set.
                if (m_SyncCtrl.avevaImport || SPELImport) AddMissingProxyConnections();

                // XmlNode.RemoveAll on an element drops its child nodes and its attributes, so
                // LAYOUT and DUMPSTERS are saved empty; a missing element yields null and throws
                // into the outer catch.
                XmlNode xmLayout = xmldocMergeSync.SelectSingleNode("//PDE//LAYOUT");
                xmLayout.RemoveAll();
                xmLayout = xmldocMergeSync.SelectSingleNode("//PDE//DUMPSTERS");
                xmLayout.RemoveAll();

                // The first save writes the emptied LAYOUT and DUMPSTERS and every connection edit
                // made so far; the document stays loaded and changes further before the second
                // save.
                xmldocMergeSync.PreserveWhitespace = true;
                xmldocMergeSync.Save(m_ToPSXmlPathAndName);

                //need to resolve any phase changes to nodes - this needs to happen before it tries to add any new anything from the new merge project
                ResolveRemainingConnections(MasterXmlDoc, listToPS, m_hExistingNodes);

                // WriteConnectionsToUpdatedXML and UpdateAddedToXML_List both write into the
                // loaded document, after ResolveRemainingConnections has seen MasterXmlDoc and the
                // existing-node table.
                WriteConnectionsToUpdatedXML(xmldocMergeSync);

                UpdateAddedToXML_List(listToPS, xmldocMergeSync);



                XmlDocument xref = new XmlDocument();
                // m_RefCmds holds a run of REF fragments with no common root; wrapping them gives
                // LoadXml the single root it needs. An empty builder yields an empty REFERENCES
                // and no REF is copied, and a fragment that is not well-formed throws XmlException
                // into the outer catch.
                xref.LoadXml(string.Format("<REFERENCES>{0}</REFERENCES>", m_RefCmds.ToString()));

                XmlNode xfoot = xmldocMergeSync.SelectSingleNode("//PDE");

                // Created by xmldocMergeSync, so it can be appended into that document.
                XmlNode xnref = xmldocMergeSync.CreateNode(XmlNodeType.Element, "REFERENCES", null);

                // The pattern has no placeholders, so string.Format returns it unchanged; "//REF"
                // finds REF elements at any depth.
                string strquery5 = string.Format("//REF");
                XmlNodeList nlist5 = xref.SelectNodes(strquery5);
                // The 45–49 band is spread over the REF count.
                m_Progress.SetRange(45, 49, nlist5.Count);
                // Nodes of xref belong to another document, so each REF is rebuilt in
                // xmldocMergeSync from its CAT, ID, IID and ENTRY values rather than appended
                // directly; a REF lacking any of the four throws NullReferenceException.
                foreach (XmlNode xn in nlist5)
                {
                    m_Progress.Increment();
                    XmlNode newxmln = xmldocMergeSync.CreateNode(XmlNodeType.Element, "REF", null);
                    XmlAttribute attrib = xmldocMergeSync.CreateAttribute("CAT");
                    XmlAttribute attrib2 = xmldocMergeSync.CreateAttribute("ENTRY");
                    XmlAttribute attrib3 = xmldocMergeSync.CreateAttribute("ID");
                    XmlAttribute attrib4 = xmldocMergeSync.CreateAttribute("IID");

                    attrib.Value = xn.Attributes["CAT"].Value;
                    attrib3.Value = xn.Attributes["ID"].Value;
                    attrib4.Value = xn.Attributes["IID"].Value;
                    attrib2.Value = xn.Attributes["ENTRY"].Value;
                    // Attributes are appended as CAT, ID, IID, ENTRY, whatever order the fragment
                    // used.
                    newxmln.Attributes.Append(attrib);
                    newxmln.Attributes.Append(attrib3);
                    newxmln.Attributes.Append(attrib4);
                    newxmln.Attributes.Append(attrib2);
                    xnref.AppendChild(newxmln);

                }
                // AppendChild places REFERENCES as the last child of the first PDE element found.
                xfoot.AppendChild(xnref);

                // Both attributes must already exist on the root PDE; they are overwritten, not
                // created, and a missing one throws NullReferenceException into the outer catch.
                XmlNode xm2 = xmldocMergeSync.SelectSingleNode("/PDE");
                xm2.Attributes["Flat"].Value = "0";
                xm2.Attributes["Merge"].Value = "1";
                xmldocMergeSync.PreserveWhitespace = true;
                xmldocMergeSync.Save(m_ToPSXmlPathAndName);
                // Runs on the file after the second save, so it works on what is on disk.
                CleanXMLForUnicodeChar(m_ToPSXmlPathAndName);

                // Elapsed time since dt, in ticks of 100 nanoseconds, wrapped in a TimeSpan.
                long ts = DateTime.Now.Ticks - dt.Ticks;
                TimeSpan ts5 = new TimeSpan(ts);
                // Progress reaches 50 only when everything above has succeeded.
                m_Progress.SetValue(50);
            }
            catch (SystemException mySysEx)
            {
                // XmlException, IOException, NullReferenceException, KeyNotFoundException and
                // ArgumentOutOfRangeException all derive from SystemException, so any such failure
                // not swallowed by an inner catch ends here. The message box is suppressed when
                // either flag is already set, but m_Aborted is set in every case.
                if (!m_EtapClosed && !m_Aborted)
                {
                    // The text shown to the user includes mySysEx.Message.
                    MessageBox.Show("A fatal error ocurred during the merge process. Please send the FromProject & ToProject XML files to Contoso Support for investigation including the following error message:\r\n" + mySysEx.Message, "ETAP - Merge & Sync",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                m_Aborted = true;
            }
        }
    }
}
