/*
 * Reconciles the connections of a master layout XML document with incoming component results and
 * writes the CONNECT elements to add or delete through SaveUpdatedConnections.
 * HandleConnectionsForComponentWithStatus drives the work. For each unchanged component of one
 * element type, it walks the component's connections in m_listConnectionsFromPS and searches
 * m_listConnectionsToPS for counterparts. When nothing matches, it may emit a Delete copy of the
 * stale output connector, then an Add node built by AddConnectionsFromList, with reference nodes
 * recorded by UpdateToXmlReferences. Shared state includes m_hExistingNodes, the m_hRefHash set
 * that stops repeated references, the grounding dictionaries filled from the XML, and two static
 * swap maps built on first use.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Xml;
using System.Xml.Xsl;
using System.Windows.Forms;

using TELTERIX;

namespace QuameVo
{
    public partial class MergeSync
    {
        /// <summary>
        /// Check whether the element is present in the other DataSet 
        /// </summary>
        /// <param name="dsToPS"> the other Dataset </param>
        /// <param name="drcon"> the connection row </param>
        /// <param name="NodeList"> the node list </param>
        /// <returns> true or else false is returned </returns>
        private bool ElementPresentInLayout(DataSet dsToPS, DataRow drcon, XmlNodeList NodeList)
        {
            // Recursion fills m_hExistingNodes with an ID to OtiGUID entry for every node in the
            // subtree; the first node seen with a given ID wins. The result is true when any
            // node's ID equals the connection's ToID or FromID. Otherwise the DataSet fallback
            // below decides.
            DataTable dt;
            string strAction;
            string strID;
            string strIID;
            string strGUID;
            bool existsID = false;
            XmlNodeList nl;

            foreach (XmlNode xmldn in NodeList)
            {
                // The Contains guard is needed because Hashtable.Add throws on a duplicate key.
                // Every node must carry ID and OtiGUID attributes, or the indexer returns null and
                // .Value throws.
                if (!m_hExistingNodes.Contains(xmldn.Attributes["ID"].Value))
                    m_hExistingNodes.Add(xmldn.Attributes["ID"].Value, xmldn.Attributes["OtiGUID"].Value);

                if (xmldn.HasChildNodes == true)
                {
                    nl = xmldn.ChildNodes;

                    // A child subtree can only switch existsID on; nothing later in the loop
                    // resets it to false.
                    if (ElementPresentInLayout(dsToPS, drcon, nl) == true)
                        existsID = true;
                }
                
                // this a bit redundant
                string id = xmldn.Attributes["ID"].Value;
                // A match on either end of the connection counts, so one endpoint in the layout is
                // enough.
                if (id == drcon["ToID"].ToString())
                    existsID = true;
                else if (id == drcon["FromID"].ToString())
                    existsID = true;
            }

            // Neither endpoint is in the layout, so both ends must instead have pending rows in
            // dsToPS. There must be a ToElement row with ID equal to ToID and a PdeAction other
            // than "None", and a FromElement row with ID equal to FromID and a non-"None" action.
            // For example, To row "12" marked "Add" and From row "7" marked "Delete" gives true.
            // If the From row is "None", the result is false.
            if (!existsID)
            {
                // Only the ToElement table name is checked with Contains. The FromElement lookup
                // below relies on the DataTableCollection name indexer returning null for an
                // absent table.
                if (dsToPS.Tables.Contains(drcon["ToElement"].ToString()))
                {
                    dt = dsToPS.Tables[drcon["ToElement"].ToString()];

                    if (dt != null)
                    {
                        foreach (DataRow dr in dt.Rows)
                        {
                            strAction = dr["PdeAction"].ToString();
                            strID = dr["ID"].ToString();
                            strIID = dr["IID"].ToString();
                            strGUID = dr["otiGUID"].ToString();

                            if (strID == drcon["ToID"].ToString())
                            {
                                if (strAction != "None")
                                {
                                    // Reassigning dt does not disturb the outer foreach, which
                                    // took its enumerator from the ToElement table's rows before
                                    // this point.
                                    dt = dsToPS.Tables[drcon["FromElement"].ToString()];

                                    if (dt != null)
                                    {
                                        foreach (DataRow dr1 in dt.Rows)
                                        {
                                            strAction = dr1["PdeAction"].ToString();
                                            strID = dr1["ID"].ToString();
                                            strIID = dr1["IID"].ToString();
                                            strGUID = dr1["otiGUID"].ToString();

                                            if (drcon["FromID"].ToString() == strID)
                                            {
                                                if (strAction != "None")
                                                    existsID = true;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return existsID;
        }

        /// <summary>
        /// Set connection attributes
        /// </summary>
        /// <param name="con"> the connection node </param>
        /// <param name="Name"> the attribute name </param>
        /// <param name="UID"> the attribute value </param>
        private void SetConAttrib(XmlNode con, string Name, string UID)
        {
            XmlAttribute da = null;
            XmlDocument doc = new XmlDocument();

            doc.Load(m_ToPSXmlPathAndName);
            // The attribute is created by the node's own owner document, because an attribute from
            // another XmlDocument cannot be appended. If an attribute with this name already
            // exists, Append replaces it, so the call sets the value rather than duplicating it.
            da = con.OwnerDocument.CreateAttribute(Name);
            da.Value = UID;
            con.Attributes.Append(da);
        }

        /// <summary>
        /// Add connections in the ConnectionsList object to a node
        /// </summary>
        /// <param name="xmldoc"> XML Document </param>
        /// <param name="drcon"> the connection object </param>
        /// <param name="CompMap"> dictionary of component element names to IIDs </param>
        /// <param name="ToProjectId"> to project name </param>
        /// <returns> a connection node is returned </returns>
        private XmlNode AddConnectionsFromList(XmlDocument xmldoc, ConnectionsList drcon, Dictionary<string, string> CompMap, ref string ToProjectId, string action)
        {
            XmlAttribute xmlA = xmldoc.CreateAttribute("FromElement");
            // Builds a detached CONNECT element that copies both ends of the connection: element,
            // ID, IID, external reference and pin. Placement in a document is left to the caller.
            XmlNode xmlCon = xmldoc.CreateNode(XmlNodeType.Element, "CONNECT", null);
            xmlA.Value = drcon.FromID;
            xmlCon.Attributes.Append(xmlA);
            // Appending a second attribute with the same name replaces the first, so FromElement
            // ends up holding drcon.FromElement.
            xmlA = xmldoc.CreateAttribute("FromElement");
            xmlA.Value = drcon.FromElement;
            xmlCon.Attributes.Append(xmlA);
            xmlA = xmldoc.CreateAttribute("FromID");
            xmlA.Value = drcon.FromID;
            xmlCon.Attributes.Append(xmlA);
            xmlA = xmldoc.CreateAttribute("FromIID");
            xmlA.Value = drcon.FromIID;
            xmlCon.Attributes.Append(xmlA);

            xmlA = xmldoc.CreateAttribute("FromExtRef");
            xmlA.Value = drcon.FromExtRef;
            xmlCon.Attributes.Append(xmlA);
            xmlA = xmldoc.CreateAttribute("FromPin");
            xmlA.Value = drcon.FromPin;
            xmlCon.Attributes.Append(xmlA);
            xmlA = xmldoc.CreateAttribute("ToElement");
            xmlA.Value = drcon.ToElement;
            xmlCon.Attributes.Append(xmlA);
            xmlA = xmldoc.CreateAttribute("ToID");
            xmlA.Value = drcon.ToID;
            xmlCon.Attributes.Append(xmlA);
            xmlA = xmldoc.CreateAttribute("ToIID");
            xmlA.Value = drcon.ToIID;
            xmlCon.Attributes.Append(xmlA);
            xmlA = xmldoc.CreateAttribute("ToPin");
            xmlA.Value = drcon.ToPin;
            xmlCon.Attributes.Append(xmlA);

            // The PdeAction attribute is created here but appended only after the points. It is
            // therefore always the last attribute, and it is added even if building the points
            // fails.
            xmlA = xmldoc.CreateAttribute("PdeAction");
            // add points for connections (leaving out Delete) if there are any
            try
            {
                // Points are written only for actions other than "Delete" and only when the list
                // is non-null and non-empty. Any exception while copying them is swallowed, so the
                // CONNECT node is still returned, possibly with an incomplete POINTS child.
                if (action != "Delete" && drcon.Points != null && drcon.Points.Count > 0)
                {
                    XmlNode xmlPoints = xmldoc.CreateNode(XmlNodeType.Element, "POINTS", null);
                    xmlCon.AppendChild(xmlPoints);
                    foreach (PointsPolyLine point in drcon.Points)
                    {
                        XmlNode xmlPoint = xmldoc.CreateNode(XmlNodeType.Element, "POINT", null);
                        XmlAttribute xmlPointX = xmldoc.CreateAttribute("X");
                        XmlAttribute xmlPointY = xmldoc.CreateAttribute("Y");

                        xmlPointX.Value = point.X;
                        xmlPointY.Value = point.Y;

                        xmlPoint.Attributes.Append(xmlPointX);
                        xmlPoint.Attributes.Append(xmlPointY);

                        XmlAttribute xmlD2DX = xmldoc.CreateAttribute("X_D2D");
                        XmlAttribute xmlD2DY = xmldoc.CreateAttribute("Y_D2D");

                        xmlD2DX.Value = point.XD2D;
                        xmlD2DY.Value = point.YD2D;

                        xmlPoint.Attributes.Append(xmlD2DX);
                        xmlPoint.Attributes.Append(xmlD2DY);

                        // ChildNodes[0] is the POINTS element appended above, because the new
                        // CONNECT node has no other children. Each point carries both coordinate
                        // pairs.
                        xmlCon.ChildNodes[0].AppendChild(xmlPoint);
                    }
                }
            }
            catch (Exception)
            {
            }

            xmlA.Value = action;     // Add or Delete
            xmlCon.Attributes.Append(xmlA);

            return xmlCon;
        }

        /// <summary>
        /// Update references in output xml if either of the con strings exist
        /// </summary>
        /// <param name="connection"> connection </param>
        /// <param name="existingNodes"> existing nodes </param>
        private void UpdateToXmlReferences(ConnectionsList connection, Hashtable existingNodes)
        {
            // Each end of the connection is handled the same way. Its ID gets a reference node
            // appended to m_RefCmds only when the ID is in existingNodes and not already a key in
            // m_hRefHash, which records the FileName produced for that ID.
            string conElement = connection.FromElement;
            string conID = connection.FromID;
            string conIID = connection.FromIID;
            string FileName;

            // remove duplicates in the ref command node
            if (!m_hRefHash.Contains(conID))
            {
                // element may not be there, for example P&IDs are not written to the master file.
                if (existingNodes.Contains(conID))
                {
                    m_RefCmds.Append(m_GU.GetRefNode(conElement, conID, conIID, out FileName));
                    m_hRefHash.Add(conID, FileName);
                }
            }

            // If the To end has the same ID as the From end, the m_hRefHash check below skips it,
            // so each ID is referenced at most once across all calls.
            conElement = connection.ToElement;
            conID = connection.ToID;
            conIID = connection.ToIID;
            // remove duplicates in the ref command node
            if (!m_hRefHash.Contains(conID))
            {
                // element may not be there, for example P&IDs are not written to the master file.
                if (existingNodes.Contains(conID))
                {
                    m_RefCmds.Append(m_GU.GetRefNode(conElement, conID, conIID, out FileName));
                    m_hRefHash.Add(conID, FileName);
                }
            }
        }

        private bool ListConnectorsMatch(ConnectionsList FromCNode, ConnectionsList ToCNode)
        {
            // Fresh CONNECT nodes are attached to each connection in its own document before
            // ReturnXmlNodeWithOtiGuide runs. The comparison below reads the XmlConnect
            // attributes, not the returned nodes.
            FromCNode.XmlConnect = MasterXmlDoc.CreateNode(XmlNodeType.Element, "CONNECT", null);
            ToCNode.XmlConnect = InputXmlDoc.CreateNode(XmlNodeType.Element, "CONNECT", null);
            XmlNode FromConnectorNode = FromCNode.ReturnXmlNodeWithOtiGuide(MasterXmlDoc);
            XmlNode ToConnectorNode = ToCNode.ReturnXmlNodeWithOtiGuide(InputXmlDoc);

            // The static map pairs each GUID attribute with its opposite-end name. These two names
            // are the only attributes this method compares.
            if (null == s_OtiGuidSwapLookupMap)
            {
                s_OtiGuidSwapLookupMap = new Dictionary<string, string>();
                s_OtiGuidSwapLookupMap.Add("ToOtiGuid", "FromOtiGuid");
                s_OtiGuidSwapLookupMap.Add("FromOtiGuid", "ToOtiGuid");
            }

            string FromElementID = FromCNode.FromID;
            string ToElementID = ToCNode.FromID;
            string FromElementType = FromCNode.FromElement;
            string ToElementType = ToCNode.FromElement;

            // When either FromID is blank, the GUID at the From end of FromCNode is compared with
            // the GUID at the To end of ToCNode instead. If either value is still blank, no
            // comparison runs and the connectors count as matching.
            if ( string.IsNullOrWhiteSpace(FromElementID) || string.IsNullOrWhiteSpace(ToElementID) )
            {
                FromElementID = FromCNode.FromOtiGuid;
                ToElementID = ToCNode.ToOtiGuid;
            }

            if ( !string.IsNullOrWhiteSpace(FromElementID) && !string.IsNullOrWhiteSpace(ToElementID) )
            {
                // Identical From ends require each GUID attribute to equal the same-named
                // attribute on FromCNode. Otherwise, a value equal to either the same-named or the
                // swapped attribute is accepted, so a connection stored in reverse still matches.
                // For example, with ToCNode FromOtiGuid "A" and FromCNode FromOtiGuid "B" but
                // ToOtiGuid "A", that attribute passes.
                bool IdenticalElements = (FromElementID == ToElementID && FromElementType == ToElementType);
                // FromBus tests ToCNode's From end and ToBus tests its To end. On a bus end, the
                // pin attribute is skipped.
                bool FromBus = ("BUS" == ToElementType);
                bool ToBus = ("BUS" == ToCNode.ToElement);
				
                // I hate to do this, but connectors that are not identical will not match between files.
                string outPropName;
                foreach (XmlAttribute attrib in ToCNode.XmlConnect.Attributes)
                {
                    if (ToBus && "ToPin" == attrib.Name)
                        continue;
                    else if (FromBus && "FromPin" == attrib.Name)
                        continue;

                    if (s_OtiGuidSwapLookupMap.TryGetValue(attrib.Name, out outPropName))
                    {
                        if (IdenticalElements) // not sure if we have enough
                        {
                            // FromCNode's XmlConnect must carry both GUID attributes, or the
                            // indexer yields null and reading .Value throws.
                            if (attrib.Value != FromCNode.XmlConnect.Attributes[attrib.Name].Value)
                            {
                                 return false;
                            }
                        }
                        else if (attrib.Value != FromCNode.XmlConnect.Attributes[attrib.Name].Value && attrib.Value != FromCNode.XmlConnect.Attributes[outPropName].Value)
                        {
                                return false;
                        }   
                    }
                }
            }
            return true;
        }

        private bool ConnectorsMatch(XmlNode FromCNode, XmlNode ToCNode)
        {
            // The static map pairs every From attribute with its To counterpart and back. Only
            // these eight attribute names take part in the comparison.
            if (null == s_ConnectorSwapLookupMap)
            {
                s_ConnectorSwapLookupMap = new Dictionary<string, string>();
                s_ConnectorSwapLookupMap.Add("FromID", "ToID");
                s_ConnectorSwapLookupMap.Add("FromElement", "ToElement");
                s_ConnectorSwapLookupMap.Add("FromExtRef", "ToExtRef");
                s_ConnectorSwapLookupMap.Add("FromPin", "ToPin");
                s_ConnectorSwapLookupMap.Add("ToID", "FromID");
                s_ConnectorSwapLookupMap.Add("ToElement", "FromElement");
                s_ConnectorSwapLookupMap.Add("ToExtRef", "FromExtRef");
                s_ConnectorSwapLookupMap.Add("ToPin", "FromPin");
            }

            // Both nodes must have FromID and FromElement attributes, and ToCNode must also have
            // ToElement, or .Value throws on a null attribute.
            string FromElementID = FromCNode.Attributes["FromID"].Value;
            string ToElementID = ToCNode.Attributes["FromID"].Value;
            string FromElementType = FromCNode.Attributes["FromElement"].Value;
            string ToElementType = ToCNode.Attributes["FromElement"].Value;
            bool IdenticalElements = (FromElementID == ToElementID && FromElementType == ToElementType);
            bool FromBus = ("BUS" == ToElementType);
            bool ToBus = ("BUS" == ToCNode.Attributes["ToElement"].Value);

            // I hate to do this, but connectors that are not identical will not match between files.
            string outPropName;
            // Attributes of ToCNode outside the swap map, such as IIDs or PdeAction, are ignored.
            // Pins on a bus end are skipped as well, so a different bus pin does not break a
            // match.
            foreach (XmlAttribute attrib in ToCNode.Attributes)
            {
                if (ToBus && "ToPin" == attrib.Name)
                    continue;
                else if (FromBus && "FromPin" == attrib.Name)
                    continue;
                if (s_ConnectorSwapLookupMap.TryGetValue(attrib.Name, out outPropName))
                {
                    // Identical From ends demand same-name equality. Otherwise only the swapped
                    // attribute is accepted, unlike ListConnectorsMatch, which also allows the
                    // same name. For example, with ToCNode FromID 5 and ToID 9, and FromCNode
                    // FromID 9 and ToID 5, the ends differ. FromID 5 matches ToID 5 and ToID 9
                    // matches FromID 9, so the result is true.
                    if (IdenticalElements) // not sure if we have enough
                    {
                        if (attrib.Value != FromCNode.Attributes[attrib.Name].Value)
                        {
                            return false;
                        }
                    }
                    else if (attrib.Value != FromCNode.Attributes[outPropName].Value)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Initialize dictionary of grounding elements
        /// </summary>
        /// <param name="xmlDoc"> the XML document </param>
        private void GetMasterPrjGndElem(XmlDocument xmlDoc)
        {
            // The XPath union selects direct children of any LAYOUT under PDE, plus children of
            // CXNETWORK and CXMOTOR nested inside a layout. The node list comes back in document
            // order without duplicates.
            string path = @"//PDE//LAYOUT/* | //PDE//LAYOUT//CXNETWORK/* | //PDE//LAYOUT//CXMOTOR/*";
            //Initialize grounding Dictionary
            XmlNodeList nl;
            GroundingElements Gelements;

            nl = xmlDoc.SelectNodes(path);

            foreach (XmlNode xmln in nl)
            {
                // Only node names listed in s_Grd_Elements are gathered; every other node is
                // ignored.
                if (s_Grd_Elements.Contains(xmln.Name))
                {
                    Gelements = new GroundingElements();
                    Gelements.Type = xmln.Name;
                    // IID and OtiGUID are read outside the try block, so a grounding node missing
                    // either one throws out of the method.
                    Gelements.IID = xmln.Attributes["IID"].Value;
                    Gelements.OtiGUID = xmln.Attributes["OtiGUID"].Value;

                    // If any of the three grounded-element attributes is missing, the exception is
                    // swallowed and the element is left out of m_GroundingElementsTo. When IIDs
                    // repeat, the first one wins.
                    try
                    {
                        Gelements.GrddElementGID = xmln.Attributes["GrddElementGID"].Value;
                        Gelements.GrddElementIID = xmln.Attributes["GrddElementIID"].Value;
                        Gelements.GrddElementTerm = xmln.Attributes["GrddElementTerm"].Value;

                        if (!m_GroundingElementsTo.ContainsKey(Gelements.IID))  m_GroundingElementsTo.Add(Gelements.IID, Gelements);
                    }
                    catch (Exception)
                    {
                    }
                }                
            }
        }

        /// <summary>
        /// Initialize hashtable storing nodes in Master file
        /// </summary>
        /// <param name="xmldocMergeSync"> master PS file </param>
        /// <returns> hashtable containing XmlNodeList </returns>
        private Hashtable BuildExistingNodesTable(XmlDocument xmldocMergeSync, bool mergeFile)
        {
            // A new table is built on every call, mapping each non-grounding node's ID to its
            // OtiGUID. Grounding nodes never enter it; they go to one of the grounding
            // dictionaries instead.
            Hashtable htLocalExistingNodes = new Hashtable();  // for each call to the function
            string path = @"//PDE//LAYOUT/* | //PDE//LAYOUT//CXNETWORK/* | //PDE//LAYOUT//CXMOTOR/*";
            bool tempCopy = false;
            XmlNodeList nl = xmldocMergeSync.SelectNodes(path);

            // A merge file routes grounding elements to m_GroundingElementCopyPrj. Otherwise they
            // go to m_GroundingElementsTo, which GetMasterPrjGndElem also fills.
            if (mergeFile)
                tempCopy = true;

            foreach (XmlNode xmln in nl)
            {
                if (s_Grd_Elements.Contains(xmln.Name))
                {
                    //%Extracting Grounding Elements%
                    GroundingElements elements = new GroundingElements();
                    elements.Type = xmln.Name;
                    elements.IID = xmln.Attributes["IID"].Value;
                    elements.OtiGUID = xmln.Attributes["OtiGUID"].Value;
                    // As in GetMasterPrjGndElem, a grounding node without all three
                    // grounded-element attributes is dropped silently, and the first entry for an
                    // IID is kept.
                    try
                    {
                        elements.GrddElementGID = xmln.Attributes["GrddElementGID"].Value;
                        elements.GrddElementIID = xmln.Attributes["GrddElementIID"].Value;
                        elements.GrddElementTerm = xmln.Attributes["GrddElementTerm"].Value;
                        if (tempCopy)
                        {
                            if (!m_GroundingElementCopyPrj.ContainsKey(elements.IID)) m_GroundingElementCopyPrj.Add(elements.IID, elements);
                        }
                        else
                        {
                            if (!m_GroundingElementsTo.ContainsKey(elements.IID)) m_GroundingElementsTo.Add(elements.IID, elements);
                        }
                    }
                    catch (Exception)
                    {                     
                    }
                }
                else if (!htLocalExistingNodes.Contains(xmln.Attributes["ID"].Value) && xmln.Attributes["OtiGUID"] != null)
                    htLocalExistingNodes.Add(xmln.Attributes["ID"].Value, xmln.Attributes["OtiGUID"].Value);
            }
			
            return htLocalExistingNodes;
        }

        /// <summary>
        /// Handle Connections, For Grounding Elements - Specifically
        /// </summary>
        /// <param name="elementIID"> From element Equipment Id </param>
        /// <param name="GndIID"> grounding element IID </param> 
        /// <param name="action"> Operation - Connect to grounding </param> 
        /// <param name="et"> Old Connection from Master </param>
        private bool HandleGroundingElements(string elementIID, string GndIID, string action, ConnectionsList et)
        {
            // The filter is built from the old master connection et, first assuming the grounding
            // element is at the To end. The swap below guarantees that pin and groundType describe
            // the grounding end, while elementType and elementPin describe the other end.
            var groundedConnToPs = new MergeSync.GroundingConnectionFilter();
            groundedConnToPs.elementIID = elementIID;
            groundedConnToPs.GndIID = GndIID;
            groundedConnToPs.pin = et.ToPin;
            groundedConnToPs.groundType = et.ToElement;
            groundedConnToPs.elementType = et.FromElement;
            groundedConnToPs.elementPin = et.FromPin;

            // Example: if et has From IID "g1" with pin "1" and To pin "2", and GndIID is "g1",
            // then pin becomes "1" and elementPin becomes "2". The To element becomes the
            // elementType.
            if (et.FromIID == groundedConnToPs.GndIID)
            {
                groundedConnToPs.pin = et.FromPin;
                groundedConnToPs.groundType = et.FromElement;
                groundedConnToPs.elementType = et.ToElement;
                groundedConnToPs.elementPin = et.ToPin;
            }

            bool needsReconnection = false;
            // Both searches run over the output connection list, one with each filter predicate.
            // How the two lists are used decides between reconnecting, returning early, or
            // replacing the connection.
            List<ConnectionsList> PSConnectionsList = m_listConnectionsToPS.FindAll(groundedConnToPs.MatchesConnection);
            List<ConnectionsList> PSConnectionOppositeList = m_listConnectionsToPS.FindAll(groundedConnToPs.MatchesOppositeConnection);
            // reconnect to the old element if necessary
            if (PSConnectionOppositeList.Count == 1 && !PSConnectionOppositeList[0].ConnectionsExistWithPin(et))
            {
                DeleteConnectionFromPS(PSConnectionOppositeList[0]);
                // This picks the far end of the deleted connection. If its From IID is not the
                // grounded element, the From end is reconnected; otherwise the To end is.
                if (PSConnectionOppositeList[0].FromIID != groundedConnToPs.elementIID)
                    CheckIfElementNeedsReconnect(PSConnectionOppositeList[0].FromIID,
                                                 PSConnectionOppositeList[0].FromElement,
                                                 PSConnectionOppositeList[0].FromPin,
                                                 PSConnectionOppositeList[0].FromOtiGuid, groundedConnToPs.elementIID);
                else
                    CheckIfElementNeedsReconnect(PSConnectionOppositeList[0].ToIID,
                                                 PSConnectionOppositeList[0].ToElement,
                                                 PSConnectionOppositeList[0].ToPin,
                                                 PSConnectionOppositeList[0].ToOtiGuid, groundedConnToPs.elementIID);
            }
            else if (PSConnectionOppositeList.Count > 0 && PSConnectionOppositeList[0].ConnectionsExistWithPin(et))
            {
                // This condition: connection does exist in PS and is ALREADY connected to THIS grounding.  No need to add connection back.
                return needsReconnection;
            }
            // With no direct match, et is added and true is returned. Otherwise the first direct
            // match is deleted and et is added in its place, and the result stays false.
            if (PSConnectionsList.Count == 0)
            {
                AddANewConnectionToOutputXML(et);
                needsReconnection = true;    // added new connection to Master
            }
            else
            {
                DeleteConnectionFromPS(PSConnectionsList[0]);
                AddANewConnectionToOutputXML(et);
            }

            return needsReconnection;
        }

        /// <summary>
        /// Handle Connections for the Delta XML file.
        /// </summary>
        /// <param name="listToPS">connection list of Delta XML</param>
        /// <param name="CompMap">Dictionary contains all elements in the Master file.</param>
        /// <param name="elementType">root node type of Delta XML (currently CONNECTION only)</param>
        /// <param name="action">Sub element action - compare Master and Delta</param>
        private void HandleConnectionsForComponentWithStatus(List<MergedResults> listToPS, Dictionary<string, string> CompMap, string elementType, string action)
        {
            List<MergedResults> listFromPS;
            string proxyConnectorIID = "";
            string strID;
            string strIID;
            string strAction;
            List<ConnectionsList> listConnectionsFromPSMatches;

            // find matching elements in the element attribute list
            var typeFilter = new MergeSync.ElementTypeFilter();
            typeFilter.elementType = elementType;
            typeFilter.attributeList = ElementAttributeList.FindAll(typeFilter.MatchesAttributes);

            listFromPS = listToPS.FindAll(typeFilter.MatchesResult);
            listFromPS = listFromPS.FindAll(typeFilter.MatchesResultFilter);

            if (listFromPS.Count == 0)
            {
                // skip this cause
                return;
            }
            // currentElement is set once to elementType and never changes in the loop. For a BUS
            // or DCBUS element type, every component is therefore skipped.
            typeFilter.currentElement = typeFilter.elementType;
            foreach (MergedResults mr in listFromPS)
            {
                var component = new MergeSync.ComponentFilter();
                component.typeFilter = typeFilter;
                proxyConnectorIID = "";
                if(typeFilter.currentElement == "BUS" || typeFilter.currentElement == "DCBUS")
                {
                    continue;
                }
                // Column positions in mr.Values come from the AttributeIndex of the first matching
                // attribute list, so ID, IID, PdeAction and OtiGUID must all be indexed there.
                strID = mr.Values[typeFilter.attributeList[0].AttributeIndex["ID"]];
                strIID = mr.Values[typeFilter.attributeList[0].AttributeIndex["IID"]];
                strAction = mr.Values[typeFilter.attributeList[0].AttributeIndex["PdeAction"]];
                component.otiGUID = mr.Values[typeFilter.attributeList[0].AttributeIndex["OtiGUID"]];
                // skip if there is no valid OtiGUID
                if (null == component.otiGUID)
                {
                    continue;
                }

                // find all the connections for this component IID
                listConnectionsFromPSMatches = m_listConnectionsFromPS.FindAll(component.MatchesComponent);

                // Connections are walked only for components whose action is "None" and that have
                // master connections. Any other component goes to the else branch for connector
                // validation.
                if (listConnectionsFromPSMatches.Count > 0 && strAction == "None")
                {
                    // for all connections in the PS file for a given IID
                    foreach (ConnectionsList et in listConnectionsFromPSMatches)
                    {
                        var connection = new MergeSync.ConnectionFilter();
                        connection.component = component;
                        connection.typeFilter = typeFilter;
                        connection.et = et;
                        var pinFilter = new MergeSync.PinFilter();
                        pinFilter.connection = connection;
                        pinFilter.component = component;
                        pinFilter.typeFilter = typeFilter;

                        string strFromPin = connection.et.FromPin;
                        string strFromElement = connection.et.FromElement;
                        string strFromID = connection.et.FromID;
                        string strToID = connection.et.ToID;
                        string strFromIID = connection.et.FromIID;
                        string strFromOtiGuid = connection.et.FromOtiGuid;
                        string checkOtiForFromGuid = connection.et.ToOtiGuid;

                        // The pin compared is the one at this component's end: FromPin when the
                        // component's GUID is on the From end, otherwise ToPin.
                        pinFilter.Pin = connection.et.ToPin;
                        if (connection.et.FromOtiGuid == component.otiGUID)
                            pinFilter.Pin = connection.et.FromPin;

                        // A connection is ignored when either end's IID is in htDeletedElements,
                        // so nothing is added for a removed element.
                        if (htDeletedElements != null)
                        {
                            if (htDeletedElements.ContainsKey(strFromIID) || htDeletedElements.ContainsKey(connection.et.ToIID))
                                continue;
                        }

                        // find connections that match the IID and otiGUID
                        List<ConnectionsList> listConnectionsToPSMatches = m_listConnectionsToPS.FindAll(pinFilter.MatchesPin);
                        List<ConnectionsList> listFromMatchesByOtiGuidOnly = m_listConnectionsToPS.FindAll(component.MatchesOtiGuid);
                        bool exists = false;

                        if (listConnectionsToPSMatches.Count > 0)
                        {
                            // Because && binds tighter than ||, the two import flags gate only the
                            // case where the From end is BUS. A To end of BUS, or either end of
                            // DCBUS, always takes the pin-less comparison.
                            if (!m_SyncCtrl.avevaImport && !SPELImport && listConnectionsToPSMatches[0].FromElement == "BUS"
                                || listConnectionsToPSMatches[0].ToElement == "BUS" || listConnectionsToPSMatches[0].FromElement == "DCBUS" || listConnectionsToPSMatches[0].ToElement == "DCBUS")
                            {
                                string replyIfExists = listConnectionsToPSMatches[0].ConnectionsExistByOtiGUIDNoPin(connection.et);

                                // An empty or whitespace reply means the connection already
                                // exists. Any other text, including "NONEXISTENT", means it does
                                // not.
                                exists = String.IsNullOrWhiteSpace(replyIfExists) && replyIfExists != "NONEXISTENT";
                            }
                            else
                            {
                                String replyIfExists =  listConnectionsToPSMatches[0].ConnectionsExistByOtiGUIDWithPin(connection.et);
                                
                                exists = String.IsNullOrWhiteSpace(replyIfExists) && replyIfExists != "NONEXISTENT";
                            }

                            if (exists == true)    // parameters match
                            {
                                // For an existing connection with a PROXY end, a stored ID in
                                // ModifiedCZToIDDict replaces the ID at the other end, and the
                                // connection is added again. The entry is removed so it is applied
                                // only once.
                                if (connection.et.FromElement.Equals("PROXY"))
                                {
                                    string proxyID = string.Empty;
                                    if (ModifiedCZToIDDict.TryGetValue(connection.et.FromIID, out proxyID))
                                    {
                                        ModifiedCZToIDDict.Remove(connection.et.FromIID);
                                        connection.et.ToID = proxyID;
                                        AddANewConnectionToOutputXML(connection.et);
                                    }
                                }
                                else if (connection.et.ToElement.Equals("PROXY"))
                                {
                                    string proxyID = string.Empty;
                                    if (ModifiedCZToIDDict.TryGetValue(connection.et.ToIID, out proxyID))
                                    {
                                        ModifiedCZToIDDict.Remove(connection.et.ToIID);
                                        connection.et.FromID = proxyID;
                                        AddANewConnectionToOutputXML(connection.et);
                                    }
                                }
                                // When the output holds more GUID-only matches for this component
                                // than the master has connections, the component's connectors are
                                // validated, unless the export is partial.
                                if (listFromMatchesByOtiGuidOnly.Count > listConnectionsFromPSMatches.Count && !m_partialExport)
                                    ValidateConnectionsForID(strID, typeFilter.elementType, strIID, component.otiGUID);
                                continue;   // exists == true
                            }
                            // check to make sure there are not existing connections that have on PSGUID1/ET(pin)/PSGUID2 and connectionGUID/ET(pin)/proxy GUID (with and maybe changed pin)
                            if (listConnectionsToPSMatches.Count > 1)
                            {
                                foreach (ConnectionsList checkTmpConn in listConnectionsToPSMatches)
                                {
                                    String replyIfExists = connection.et.ConnectionsExistByOtiGUIDWithPin(checkTmpConn);

                                    if (string.IsNullOrWhiteSpace(replyIfExists) && replyIfExists != "NONEXISTENT")
                                    {
                                        exists = true;
                                    }
                                }
                                if (!exists)
                                {
                                    AddANewConnectionToOutputXML(connection.et);
                                    continue;   // !exists == true
                                }
                            }
                        }
                        if (exists)
                            continue;

                        // check to see if the from connection is the proxy and copy from another project.
                        // there may have been a proxy that was generated the first time the model was compared.
                        // Skip adding connection for that end.
                        if (listConnectionsToPSMatches.Count > 0 && m_CopyPurgedElements.Count > 0)
                        {
                            if (m_CopyPurgedElements.ContainsKey(listConnectionsToPSMatches[0].FromOtiGuid) ||
                                m_CopyPurgedElements.ContainsKey(listConnectionsToPSMatches[0].ToOtiGuid))
                            {
                                if (listConnectionsToPSMatches[0].ToElement != "CONTINUATION" &&
                                    listConnectionsToPSMatches[0].FromElement != "CONTINUATION")
                                    continue;
                            }
                        }

                        if (listConnectionsToPSMatches.Count > 0)
                        {  
                            // Connections with a NOTABUS end never get a Delete node; they go
                            // straight to the add logic further down.
                            if (listConnectionsToPSMatches[0].FromElement != "NOTABUS" && listConnectionsToPSMatches[0].ToElement != "NOTABUS")
                            {
                                // Here -1 means no proxy end, 0 means the From end is PROXY and 1
                                // means the To end is. Both the output match and the master
                                // connection are classified this way.
                                var proxyMatch = new MergeSync.ProxyMatch();
                                proxyMatch.proxyMatchedToPS = -1;
                                proxyMatch.proxyMatchedFromPS = -1;

                                if (listConnectionsToPSMatches[0].FromElement == "PROXY")
                                    proxyMatch.proxyMatchedToPS = 0;
                                else if (listConnectionsToPSMatches[0].ToElement == "PROXY")
                                    proxyMatch.proxyMatchedToPS = 1;

                                if (connection.et.FromElement == "PROXY")
                                    proxyMatch.proxyMatchedFromPS = 0;
                                else if (connection.et.ToElement == "PROXY")
                                    proxyMatch.proxyMatchedFromPS = 1;

                                // When both sides end in a proxy, the proxy-end IDs are used to
                                // find connections on the far side of each proxy. If both searches
                                // give the same non-blank element GUID, the two proxies lead to
                                // the same element, so the connection is treated as existing and
                                // skipped.
                                if (proxyMatch.proxyMatchedFromPS != -1 && proxyMatch.proxyMatchedToPS != -1)
                                {
                                    var proxyFilter = new MergeSync.ProxyFilter();
                                    proxyFilter.proxyMatch = proxyMatch;
                                    proxyFilter.pinFilter = pinFilter;
                                    proxyFilter.connection = connection;
                                    proxyFilter.component = component;
                                    proxyFilter.typeFilter = typeFilter;

                                    proxyFilter.otherIDToPS = proxyMatch.proxyMatchedToPS == 0 ? listConnectionsToPSMatches[0].FromID : listConnectionsToPSMatches[0].ToID;
                                    proxyFilter.otherIDFromPS = proxyMatch.proxyMatchedFromPS == 0 ? connection.et.FromID : connection.et.ToID;

                                    var recurseListInPS = m_listConnectionsToPS.Where(proxyFilter.MatchesToPSProxy).ToList();
                                    var recurseListOutPS = m_listConnectionsFromPS.Where(proxyFilter.MatchesFromPSProxy).ToList();

                                    if (recurseListOutPS != null && recurseListOutPS.Count > 0 && recurseListInPS != null && recurseListInPS.Count > 0)
                                    {
                                        var otherOtiGuidOutPS = string.Empty;

                                        if (recurseListInPS.Count > 0)
                                        {
                                            List<ConnectionsList> listOfViableConnections = recurseListInPS.Where(proxyFilter.MatchesToPSOther).ToList();
                                            if (listOfViableConnections != null && listOfViableConnections.Count > 0)
                                                otherOtiGuidOutPS = listOfViableConnections[0].FromID == proxyFilter.otherIDToPS ? listOfViableConnections[0].FromOtiGuid : listOfViableConnections[0].ToOtiGuid;
                                        }

                                        string otherOtiGuidInPS = string.Empty;

                                        if (recurseListOutPS.Count > 0)
                                        {
                                            List<ConnectionsList> listOfViableConnections = recurseListOutPS.Where(proxyFilter.MatchesFromPSOther).ToList();
                                            if (listOfViableConnections != null && listOfViableConnections.Count > 0)
                                                otherOtiGuidInPS = listOfViableConnections[0].FromID == proxyFilter.otherIDFromPS ? listOfViableConnections[0].FromOtiGuid : listOfViableConnections[0].ToOtiGuid;
                                        }
                                        if (!string.IsNullOrWhiteSpace(otherOtiGuidOutPS) && !string.IsNullOrWhiteSpace(otherOtiGuidInPS))
                                        {
                                            if (otherOtiGuidInPS == otherOtiGuidOutPS)
                                            {
                                                continue;   // exists == true
                                            }
                                        }

                                    }
                                }

                                // A copy of every XmlConnect attribute of the first output match
                                // is built in xmldocMergeSync, and PdeAction is set to "Delete".
                                // Because Append replaces an attribute of the same name, any
                                // earlier PdeAction is overwritten.
                                XmlNode xmlDelCon = xmldocMergeSync.CreateNode(XmlNodeType.Element, "CONNECT", null);
                                listConnectionsToPSMatches[0].XmlConnect = xmldocMergeSync.CreateNode(XmlNodeType.Element, "CONNECT", null);
                                listConnectionsToPSMatches[0].ReturnXmlNode(xmldocMergeSync);
                                foreach (XmlAttribute property in listConnectionsToPSMatches[0].XmlConnect.Attributes)
                                {
                                    string propName = property.Name.ToString();
                                    XmlAttribute da = xmldocMergeSync.CreateAttribute(propName);
                                    da.Value = property.Value;
                                    xmlDelCon.Attributes.Append(da);
                                }

                                XmlAttribute PdeAction = xmldocMergeSync.CreateAttribute("PdeAction");
                                PdeAction.Value = "Delete";
                                xmlDelCon.Attributes.Append(PdeAction);

                                SaveUpdatedConnections(xmlDelCon);

                            }
                        }

                        string path = @"//PDE//LAYOUT/*[@ID]";
                        XmlNodeList nl = xmldocMergeSync.SelectNodes(path);
                        XmlNode xmlCon = xmldocMergeSync.CreateNode(XmlNodeType.Element, "CONNECT", null);

                        // The Add node is built now, but it is saved only by one of the two
                        // branches below. If neither applies, nothing is written for this
                        // connection.
                        xmlCon = AddConnectionsFromList(xmldocMergeSync, connection.et, CompMap, ref proxyConnectorIID, "Add");

                        // These are the attribute lists for the From and To element types. Their
                        // first entries are read only when neither end is in s_Proxies, because
                        // the || short-circuits.
                        var ThingsAList = ElementAttributeList.FindAll(connection.MatchesFromElement);
                        var ThingsAListCtu = ElementAttributeList.FindAll(connection.MatchesToElement);

                        // A connection with a NOTABUS end always records its references and is
                        // saved, without any element presence check.
                        if (connection.et.FromElement == "NOTABUS" || connection.et.ToElement == "NOTABUS")
                        {
                            UpdateToXmlReferences(connection.et, m_hExistingNodes);
                            SaveUpdatedConnections(xmlCon);
                        }
                        else if (s_Proxies.Contains(connection.et.FromElement) || s_Proxies.Contains(connection.et.ToElement) ||
                            ElementPresentForConnectionsByOtiGUID(strFromOtiGuid,checkOtiForFromGuid,listToPS,ThingsAList[0],ThingsAListCtu[0],connection.et.FromElement,connection.et.ToElement))
                        
                        {
                            UpdateToXmlReferences(connection.et, m_hExistingNodes);

                            // This if statement checks if the connector is already in ToPS or not;
                            if (listConnectionsToPSMatches.Count == 0)
                            {
                                var lister = m_listConnectionsToPS.FindAll(component.MatchesPinSwapCandidate);

                                foreach (var cn in lister)
                                {
                                    String replyIfNonExist = cn.ConnectionsExistByOtiGUIDNoPin(connection.et);
                                    if (string.IsNullOrWhiteSpace(replyIfNonExist) && replyIfNonExist != "NONEXISTENT")
                                        CheckForPinSwap(cn, connection.et,component.otiGUID);
                                }
                            }

                            // References are appended before saving, so each saved connection's
                            // endpoints that are listed in m_hExistingNodes appear once in
                            // m_RefCmds.
                            SaveUpdatedConnections(xmlCon);   // saves only new connections
                        }          
                    }
                }
                else // find connectors that have no connections (new component)
                {
                    // Components that have changed, or that have no master connections, are only
                    // validated for their connectors, and only when the export is not partial.
                    if (!m_partialExport)
                        ValidateConnectionsForID(strID, typeFilter.elementType, strIID, component.otiGUID);
                }

                // Both values are cleared at the end of each component so the next iteration reads
                // them fresh.
                strID = string.Empty;
                strIID = string.Empty;
            }
        }
    }
}
