/*
 * Reads sections of a PDE XML document into the merge data held by MergeSync. GetXmlConnections
 * turns each child of CONNECTIONS into a ConnectionsList with its polyline points, then empties
 * that section and saves the document back to its file, so it consumes the connections it reads.
 * GetXmlDumpsters2 turns each dumpster element into an XMLData entry marked "Delete". It also
 * grows the shared per-type attribute schema in ElementAttributeList and fills the From or To
 * identity, grounding and proxy maps, depending on whether the document is the master or the copy.
 * GetXmlDumpsters builds similar rows as string columns in one DataSet table per element type,
 * GetXmlTCC builds one table per TCC node, and GetXmlTCCDumpsters records the TCCs found in the
 * dumpster by OtiGUID. Both dumpster readers share CompsList, which gets a node count for each
 * element type the first time that type is seen.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml;
using System.Collections;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid.Grouping;

using Syncfusion.Windows.Forms;

namespace QuameVo
{
    public partial class MergeSync
    {
        #region Functions Specific For NGX2S Object Link View

        #region GetXmlElements (, )
        /// <summary>
        /// Reads every child of the PDE CONNECTIONS section into _ConnList, resolving each end's
        /// OtiGUID through GetOtiGuidForElement with the mergeFile flag. After the loop the
        /// CONNECTIONS node is emptied and, when the document came from a file, saved back to disk.
        /// A second call on the same document therefore finds no connections and returns without
        /// adding anything.
        /// </summary>
        public void GetXmlConnections(List<ConnectionsList> _ConnList, XmlDocument doc, bool mergeFile)
        {
            XmlNodeList NodeList = null;
            // The path matches any element directly under a CONNECTIONS element anywhere below a
            // PDE element; each matched node becomes one connection entry.
            NodeList = doc.SelectNodes("//PDE//CONNECTIONS/*");
            if (NodeList == null) return;

            XmlNode node = null;
            // When no connection exists the method returns before the CONNECTIONS node is cleared
            // or the file saved, so the document and the file on disk are left as they were.
            node = doc.SelectSingleNode("//PDE//CONNECTIONS/*");
            if (node == null) return;

            string xmlType = node.Name.ToString();

            ArrayList list = new ArrayList();
            // loop through all nodes within each element type.
            int nNodeCount = NodeList.Count;

            ConnectionsList objConnData;

            // Each matched node yields exactly one ConnectionsList, appended in document order.
            foreach (XmlNode connectionNode in NodeList)
            {
                objConnData = new ConnectionsList();

                // Every connection node must carry all ten From/To attributes: a missing one makes
                // the indexer return null and the .Value read throws. That exception is not caught
                // here, so _ConnList keeps the entries added so far and the document is neither
                // emptied nor saved.
                objConnData.FromElement = connectionNode.Attributes["FromElement"].Value;
                objConnData.FromID = connectionNode.Attributes["FromID"].Value;
                objConnData.FromIID = connectionNode.Attributes["FromIID"].Value;
                objConnData.FromExtRef = connectionNode.Attributes["FromExtRef"].Value;
                objConnData.FromPin = connectionNode.Attributes["FromPin"].Value;

                objConnData.ToElement = connectionNode.Attributes["ToElement"].Value;
                objConnData.ToID = connectionNode.Attributes["ToID"].Value;
                objConnData.ToIID = connectionNode.Attributes["ToIID"].Value;
                objConnData.ToExtRef = connectionNode.Attributes["ToExtRef"].Value;
                objConnData.ToPin = connectionNode.Attributes["ToPin"].Value;
                // Both ends are resolved with the same mergeFile flag from element type, ID, IID
                // and pin, and the results become the entry's OtiGUIDs unless they come back null
                // or empty.
                string fromOTIguid = GetOtiGuidForElement(objConnData.FromElement, objConnData.FromID, objConnData.FromIID, objConnData.FromPin, mergeFile);
                string toOTIguid = GetOtiGuidForElement(objConnData.ToElement, objConnData.ToID, objConnData.ToIID, objConnData.ToPin, mergeFile);

                objConnData.FromOtiGuid = fromOTIguid;
                objConnData.ToOtiGuid = toOTIguid;

                try
                {
                    // An OtiGUID stored on the node is used only as a fallback when the lookup
                    // returned null or empty. The null checks let nodes without these optional
                    // attributes pass, and the catch keeps the looked-up values if anything here
                    // fails.
                    if (string.IsNullOrEmpty(fromOTIguid) && connectionNode.Attributes["FromOtiGuid"] != null) objConnData.FromOtiGuid = connectionNode.Attributes["FromOtiGuid"].Value;
                    if (string.IsNullOrEmpty(toOTIguid) && connectionNode.Attributes["ToOtiGuid"] != null) objConnData.ToOtiGuid = connectionNode.Attributes["ToOtiGuid"].Value;
                }
                catch
                {
                    // no changes
                }

                // Points is created only for a node that has children; a connection without
                // children leaves Points as ConnectionsList sets it.
                if (connectionNode.HasChildNodes)
                {
                    objConnData.Points = new List<PointsPolyLine>();

                    // Only the first child of the connection is read as the point container; any
                    // further children are ignored.
                    XmlNode nodeChild = connectionNode.ChildNodes[0];
                    if (nodeChild != null)
                    {
                        // Each child of that container is one vertex, kept in document order, and
                        // each must carry X and Y or the .Value read throws.
                        foreach (XmlNode subnode in nodeChild)
                        {
                            PointsPolyLine objPoint = new PointsPolyLine();

                            objPoint.X = subnode.Attributes["X"].Value;
                            objPoint.Y = subnode.Attributes["Y"].Value;
                            if (subnode.Attributes["X_D2D"] != null)
                            {
                                objPoint.XD2D = subnode.Attributes["X_D2D"].Value;
                                objPoint.YD2D = subnode.Attributes["Y_D2D"].Value;
                            }
                            else
                            {
                                objPoint.XD2D = (Convert.ToDouble(objPoint.X) * 100).ToString();
                                objPoint.YD2D = (Convert.ToDouble(objPoint.Y) * 100).ToString();
                            }

                            objConnData.Points.Add(objPoint);
                        }
                    }
                }

                // This will help get us the data we need 
                // for connectors from a remote project (under mergeConflicts
                if (objConnData.FromElement == "CONTINUATION" || objConnData.ToElement == "CONTINUATION")
                {
                    // A connection with a CONTINUATION at either end gets GetRemoteConnectorData
                    // after its OtiGUIDs and points are set; both branches pass the mergeFile
                    // value through unchanged.
                    if (mergeFile)
                    {
                        GetRemoteConnectorData(objConnData, true);
                    }
                    else if (!mergeFile)
                    {
                        GetRemoteConnectorData(objConnData, false);
                    }
                }

                // The entry is added only after every field, including any remote connector data,
                // has been filled.
                _ConnList.Add(objConnData);
            }

            // CONNECTIONS must exist here because one of its children was found above. RemoveAll
            // drops all its child nodes and attributes, so the connections just read are taken out
            // of the document.
            XmlNode connectionsNode = doc.SelectSingleNode("//PDE//CONNECTIONS");
            connectionsNode.RemoveAll();

            string fileName;
            if (8 < doc.DocumentElement.BaseURI.Length)
            {
                fileName = doc.DocumentElement.BaseURI.Substring(8);
                // With PreserveWhitespace true, Save writes the nodes without adding its own
                // indentation, so the rest of the file keeps the whitespace it was loaded with.
                doc.PreserveWhitespace = true;
                doc.Save(fileName);
            }
        }
        #endregion

        #region GetXmlDumpsters
        /// <summary>
        /// Turns each element in the DUMPSTERS section, directly or under a CXNETWORK or CXMOTOR,
        /// into an XMLData whose AttributeValues follow the column order of the type's
        /// ElementAttributes, and marks it for deletion through PdeAction. isMaster chooses the
        /// side: the master fills ElementDataTo, GroundingTo, ProxiesFromOLV and
        /// m_MasterPurgedElements, and the copy fills ElementDataFrom, GroundingFrom,
        /// ProxiesFromMerge and m_CopyPurgedElements. Types are processed in sorted order, and an
        /// exception shows a message box and skips all remaining types.
        /// </summary>
        private void GetXmlDumpsters2(List<XMLData> _DataList, XmlDocument doc, Hashtable CompsList, bool isMaster)
        {
            XmlNode nodeDump, node;
            XmlNodeList NodeList, NodeListDump;
            XmlAttributeCollection attributesDump, attributes;
            string xmlType;
            ArrayList list = new ArrayList();
            int Count, TotalCount;
            string strPdeAction = "PdeAction";
            string strGrdSymbol = "GrdSymbol";
            string strGrdFont = "GrdFont";
            string strPDEGndSymbol = "PDEGndSymbol";
            // isCopy is the negation of isMaster; the purge handling and the identity maps below
            // branch on it.
            bool isCopy = false;

            if (!isMaster)
                isCopy = true;

            // The union covers elements directly in DUMPSTERS and those one level under any
            // CXNETWORK or CXMOTOR below it. A CXNETWORK or CXMOTOR element that sits directly in
            // DUMPSTERS is therefore listed as a type too.
            NodeList = doc.SelectNodes("//PDE//DUMPSTERS/* | //PDE//DUMPSTERS//CXNETWORK/* | //PDE//DUMPSTERS//CXMOTOR/*");
            if (NodeList == null) return;

            // get a list of the types 
            int nNodeCount = NodeList.Count;
            // Each distinct element name is collected once, and the sort then gives the types a
            // fixed processing order whatever their order in the document.
            foreach (XmlNode item in NodeList)
            {
                nodeDump = item;

                xmlType = nodeDump.Name.ToString();
                if (!list.Contains(xmlType))
                    list.Add(xmlType);
            }
            list.Sort();

            // loop through the list of elements in the dumpster
            ElementAttributes tempElementAttribs = new ElementAttributes();

            try
            {
                foreach (string item in list)
                {
                    // instantiate the class of attribute names for each element type.
                    tempElementAttribs = new ElementAttributes();

                    string dumpsterElementType = item.ToString();
                    tempElementAttribs.ElementType = dumpsterElementType;

                    bool elementExists = false;

                    // This should catch 
                    foreach (ElementAttributes item2 in ElementAttributeList)
                    {
                        // An existing schema for this type, as judged by ElementTypeExists, is
                        // reused so the indices already recorded in ElementAttributeList are kept
                        // and only new attributes are appended; the first match is taken.
                        ElementAttributes aList = new ElementAttributes();
                        aList = item2;

                        if (aList.ElementTypeExists(tempElementAttribs))
                        {
                            elementExists = true;
                            tempElementAttribs = aList;
                            break;
                        }
                    }

                    // Without a match the schema starts from a new, empty ElementAttributes.
                    if (!elementExists)
                        tempElementAttribs = new ElementAttributes();

                    // This is the same three-way union as above, narrowed to one element name, so
                    // every element of this type is found wherever it sits.
                    xmlType = String.Format("//PDE//DUMPSTERS/{0} | //PDE//DUMPSTERS//CXNETWORK/{1} | //PDE//DUMPSTERS//CXMOTOR/{2}", dumpsterElementType, dumpsterElementType, dumpsterElementType);

                    NodeListDump = null;
                    NodeListDump = doc.SelectNodes(xmlType);

                    // node is the first element of the type; when nothing matches, the type adds
                    // no entries and leaves the schema list as it was.
                    node = doc.SelectSingleNode(xmlType);
                    if (node == null)
                    {
                    }
                    else
                    {
                        // could this use a simple enumerator??
                        int count = NodeListDump.Count;

                        // CompsList gets the number of elements of this type only if the type is
                        // not in s_Grd_Elements and has no entry yet, so a later call for the
                        // other document keeps the first count.
                        if (!s_Grd_Elements.Contains(dumpsterElementType) && !CompsList.Contains(item)) CompsList.Add(item, count);

                        attributesDump = node.Attributes;
                        Count = attributesDump.Count;
                        //The plus one is for the IID, which is created below for the proxy element.
                        TotalCount = Count + 1;

                        // Each element goes through the same steps in order: identify it or record
                        // it as purged, extend the schema, fill the values, apply the type rules,
                        // then register its identity on the chosen side.
                        foreach (XmlNode node2 in NodeListDump)
                        {
                            attributes = node2.Attributes;


                            // nullData marks an element without an ID attribute, which the code
                            // below treats as purged.
                            bool nullData = false;

                            XMLData xmlData = new XMLData();

                            // An element with an ID keeps that ID and, where present, its IID.
                            if (attributes["ID"] != null)
                            {
                                xmlData.ElementID = attributes["ID"].Value;
                                // CDPSTCC, CZNET, OTI don't have IID's
                                if (attributes["IID"] != null)
                                    xmlData.IID = attributes["IID"].Value;
                            }
                            else
                            {
                                // An element without an ID gets an empty ElementID and is recorded
                                // in the purged map of its side, keyed by OtiGUID with the IID as
                                // value.
                                xmlData.ElementID = "";
                                nullData = true;

                                if (attributes["IID"] != null)
                                    xmlData.IID = attributes["IID"].Value;

                                // A purged element is recorded only when it carries both OtiGUID
                                // and IID. Only the first IID per OtiGUID is kept.
                                if (isMaster)
                                {
                                    if (node2.Attributes["OtiGUID"] != null && node2.Attributes["IID"] != null && !m_MasterPurgedElements.ContainsKey(node2.Attributes["OtiGUID"].Value))
                                        m_MasterPurgedElements.Add(node2.Attributes["OtiGUID"].Value, node2.Attributes["IID"].Value);
                                }
                                else
                                {
                                    if (node2.Attributes["OtiGUID"] != null && node2.Attributes["IID"] != null && !m_CopyPurgedElements.ContainsKey(node2.Attributes["OtiGUID"].Value))
                                        m_CopyPurgedElements.Add(node2.Attributes["OtiGUID"].Value, node2.Attributes["IID"].Value);
                                }

                                // On the master side a purged element stops here after being
                                // recorded, so it produces no XMLData, schema change or identity
                                // entry; only the copy's purged elements go on.
                                if (!isCopy)
                                    continue;
                            }


                            // This gives me null attributes that cannot be added.
                            foreach (XmlAttribute nodeInside in attributes)
                            {
                                // Every attribute name not yet known for this type is passed to
                                // AddToAttributesList with the current count as its index: with
                                // two names known, a new name is passed index 2. The schema thus
                                // grows toward the union of the attributes seen on all elements of
                                // the type.
                                if (!tempElementAttribs.AttributeIndex.ContainsKey(nodeInside.Name))
                                    tempElementAttribs = AddToAttributesList(tempElementAttribs, dumpsterElementType, nodeInside.Name, tempElementAttribs.AttributeIndex.Count);
                            }

                            //For Proxies, add three attributes, set them up here, and then when done, sync them.
                            if (dumpsterElementType == "PROXY")
                            {
                                // PROXY gets CZNetOtiGUID, CZNetIID and ProxyNumber columns even
                                // when the XML lacks them, so the proxy code below can look up
                                // CZNetOtiGUID and CZNetIID by name.
                                if (!tempElementAttribs.AttributeIndex.ContainsKey("CZNetOtiGUID")) tempElementAttribs = AddToAttributesList(tempElementAttribs, dumpsterElementType, "CZNetOtiGUID", tempElementAttribs.AttributeIndex.Count);
                                if (!tempElementAttribs.AttributeIndex.ContainsKey("CZNetIID")) tempElementAttribs = AddToAttributesList(tempElementAttribs, dumpsterElementType, "CZNetIID", tempElementAttribs.AttributeIndex.Count);
                                if (!tempElementAttribs.AttributeIndex.ContainsKey("ProxyNumber")) tempElementAttribs = AddToAttributesList(tempElementAttribs, dumpsterElementType, "ProxyNumber", tempElementAttribs.AttributeIndex.Count);
                            }

                            //Even though this is not in all of the elements stored int the OLV, the OLV creates this for tracking.
                            if (!tempElementAttribs.AttributeIndex.ContainsKey(strPdeAction))
                                tempElementAttribs = AddToAttributesList(tempElementAttribs, dumpsterElementType, strPdeAction, tempElementAttribs.AttributeIndex.Count);

                            // SYNGEN, XFORM3W and XFORM2W get the three grounding columns. Having
                            // a GrdSymbol column is also what adds an element to GroundingFrom or
                            // GroundingTo further down.
                            if (dumpsterElementType == "SYNGEN" || dumpsterElementType == "XFORM3W" || dumpsterElementType == "XFORM2W")
                            {
                                if (!tempElementAttribs.AttributeIndex.ContainsKey(strGrdSymbol)) tempElementAttribs = AddToAttributesList(tempElementAttribs, dumpsterElementType, strGrdSymbol, tempElementAttribs.AttributeIndex.Count);
                                if (!tempElementAttribs.AttributeIndex.ContainsKey(strGrdFont)) tempElementAttribs = AddToAttributesList(tempElementAttribs, dumpsterElementType, strGrdFont, tempElementAttribs.AttributeIndex.Count);
                                if (!tempElementAttribs.AttributeIndex.ContainsKey(strPDEGndSymbol)) tempElementAttribs = AddToAttributesList(tempElementAttribs, dumpsterElementType, strPDEGndSymbol, tempElementAttribs.AttributeIndex.Count);
                            }

                            if (dumpsterElementType == "XFORM2W")
                            {

                                if (!tempElementAttribs.AttributeIndex.ContainsKey(strPDEGndSymbol)) tempElementAttribs = AddToAttributesList(tempElementAttribs, dumpsterElementType, strPDEGndSymbol, tempElementAttribs.AttributeIndex.Count);
                            }

                            xmlData.ElementType = dumpsterElementType;

                            // Values are appended in the dictionary's enumeration order, but later
                            // code reads them back by the index stored in AttributeIndex, so this
                            // relies on that order matching the stored indices. An attribute the
                            // element lacks becomes an empty string in its slot.
                            foreach (KeyValuePair<string, int> item3 in tempElementAttribs.AttributeIndex)
                            {
                                if (attributes[item3.Key] != null)
                                    xmlData.AttributeValues.Add(attributes[item3.Key].Value);
                                else xmlData.AttributeValues.Add("");
                            }
                            //element purged, don't bother adding the attributes
                            if (nullData)
                            {
                                //don't bother with the user NORRITIX elements
                                if ((null != xmlData.AttributeValues[tempElementAttribs.AttributeIndex["OtiGUID"]]) && (m_UserFromXMLParentData.ContainsKey(xmlData.AttributeValues[tempElementAttribs.AttributeIndex["OtiGUID"]])))
                                {
                                    // A purged copy element is skipped, with no entry and no
                                    // identity, when its OtiGUID is a key of
                                    // m_UserFromXMLParentData or m_NORRITIXToXMLParentData. The
                                    // OtiGUID lookup throws KeyNotFoundException if the type has
                                    // no OtiGUID column, which ends the method through the outer
                                    // catch.
                                    continue;
                                }
                                else if ((null != xmlData.AttributeValues[tempElementAttribs.AttributeIndex["OtiGUID"]]) && (m_NORRITIXToXMLParentData.ContainsKey(xmlData.AttributeValues[tempElementAttribs.AttributeIndex["OtiGUID"]])))
                                {
                                    continue;
                                }
                                else if (!isCopy)
                                {
                                    continue;
                                }

                                // A purged CONTINUATION from the copy is turned into two Delete
                                // entries instead of one.
                                if (node2.Name == "CONTINUATION" && isCopy)
                                {
                                    //for tracking, we need to delete all parts of a continuation, even if one end is deleted
                                    for (int iCont = 1; iCont < 3; iCont++)
                                    {
                                        // Each pass copies the values and sets Gender to the pass
                                        // number, so the two entries differ only in Gender, "1"
                                        // and "2". A type without a Gender column gets two
                                        // identical entries.
                                        XMLData xmlDataCont = new XMLData();

                                        //copy the data from the other side of continuation
                                        xmlDataCont.AttributeValues = new List<string>(xmlData.AttributeValues);
                                        xmlDataCont.ElementID = xmlData.ElementID;
                                        xmlDataCont.ElementType = xmlData.ElementType;

                                        //change the gender
                                        int genderIndex = -1;

                                        if (tempElementAttribs.AttributeIndex.TryGetValue("Gender", out genderIndex))
                                        {
                                            if (null != xmlDataCont.AttributeValues[genderIndex])
                                                xmlDataCont.AttributeValues[genderIndex] = iCont.ToString();
                                        }

                                        //any data not found, disable the element
                                        xmlDataCont.AttributeValues[tempElementAttribs.AttributeIndex[strPdeAction]] = "Delete";

                                        _DataList.Add(xmlDataCont);

                                    }
                                }
                                else
                                {
                                    // Any other purged element becomes a single entry with
                                    // PdeAction "Delete" and its values as read.
                                    xmlData.AttributeValues[tempElementAttribs.AttributeIndex[strPdeAction]] = "Delete";
                                    _DataList.Add(xmlData);
                                }
                            }
                            else if (dumpsterElementType == "BUS" || dumpsterElementType == "DCBUS")
                            {

                                // Elements that were not purged are also emitted with PdeAction
                                // "Delete". For BUS and DCBUS, Len and Node are first reassigned
                                // from the XML when present.
                                if (attributes["Len"] != null)
                                {
                                    xmlData.AttributeValues[tempElementAttribs.AttributeIndex["Len"]] = attributes["Len"].Value;
                                }

                                if (attributes["Node"] != null)
                                {
                                    xmlData.AttributeValues[tempElementAttribs.AttributeIndex["Node"]] = attributes["Node"].Value;
                                }

                                // DataRevs and Color are written as "0" instead of the dumpster
                                // values, wherever the type's schema has those columns; the CABLE
                                // and default branches below do the same.
                                if (tempElementAttribs.AttributeIndex.ContainsKey("DataRevs"))
                                {
                                    if (null != xmlData.AttributeValues[tempElementAttribs.AttributeIndex["DataRevs"]])
                                        xmlData.AttributeValues[tempElementAttribs.AttributeIndex["DataRevs"]] = "0";
                                }

                                if (tempElementAttribs.AttributeIndex.ContainsKey("Color"))
                                {
                                    if (null != xmlData.AttributeValues[tempElementAttribs.AttributeIndex["Color"]])
                                        xmlData.AttributeValues[tempElementAttribs.AttributeIndex["Color"]] = "0";
                                }

                                xmlData.AttributeValues[tempElementAttribs.AttributeIndex[strPdeAction]] = "Delete";
                                _DataList.Add(xmlData);
                            }
                            else if (dumpsterElementType == "CXMOTOR")
                            {
                                // CXMOTOR keeps its DC value from the XML and, unlike the other
                                // branches, does not reset DataRevs or Color.
                                if (attributes["DC"] != null)
                                {
                                    xmlData.AttributeValues[tempElementAttribs.AttributeIndex["DC"]] = attributes["DC"].Value;
                                }

                                xmlData.AttributeValues[tempElementAttribs.AttributeIndex[strPdeAction]] = "Delete";
                                _DataList.Add(xmlData);
                            }
                            else if (dumpsterElementType == "CABLE")
                            {
                                //DataRevs
                                if (tempElementAttribs.AttributeIndex.ContainsKey("DataRevs"))
                                {
                                    if (null != xmlData.AttributeValues[tempElementAttribs.AttributeIndex["DataRevs"]])
                                        xmlData.AttributeValues[tempElementAttribs.AttributeIndex["DataRevs"]] = "0";
                                }

                                //Color
                                 if (tempElementAttribs.AttributeIndex.ContainsKey("Color"))
                                {
                                    if (null != xmlData.AttributeValues[tempElementAttribs.AttributeIndex["Color"]])
                                        xmlData.AttributeValues[tempElementAttribs.AttributeIndex["Color"]] = "0";
                                }

                                // The literal "PdeAction" used here is the same key as
                                // strPdeAction.
                                xmlData.AttributeValues[tempElementAttribs.AttributeIndex["PdeAction"]] = "Delete";
                                _DataList.Add(xmlData);
                            }
                            else
                            {
                                 //DataRevs
                                if (tempElementAttribs.AttributeIndex.ContainsKey("DataRevs"))
                                {
                                    // All types not handled above are treated like CABLE: DataRevs
                                    // and Color are zeroed where the schema has them, and the
                                    // entry is marked Delete.
                                    if (null != xmlData.AttributeValues[tempElementAttribs.AttributeIndex["DataRevs"]])
                                        xmlData.AttributeValues[tempElementAttribs.AttributeIndex["DataRevs"]] = "0";
                                }

                                //Color
                                 if (tempElementAttribs.AttributeIndex.ContainsKey("Color"))
                                {
                                    if (null != xmlData.AttributeValues[tempElementAttribs.AttributeIndex["Color"]])
                                        xmlData.AttributeValues[tempElementAttribs.AttributeIndex["Color"]] = "0";
                                }

                                xmlData.AttributeValues[tempElementAttribs.AttributeIndex["PdeAction"]] = "Delete";
                                _DataList.Add(xmlData);
                            }


                            //HASHTABLE ACTIONS
                            if (isCopy)
                            {
                                // On the copy side each element whose type is in neither
                                // s_Grd_Elements nor s_Proxies is recorded in ElementDataFrom
                                // under its OtiGUID, with its type, ID and IID. Only the first
                                // element per OtiGUID is kept. The OtiGUID and IID lookups throw
                                // if the type's schema lacks those columns.
                                if (!s_Grd_Elements.Contains(dumpsterElementType) && !s_Proxies.Contains(dumpsterElementType))
                                {
                                    ElementIdentity tempID = new ElementIdentity();

                                    tempID.ElementType = node2.Name;
                                    tempID.GUID = xmlData.AttributeValues[tempElementAttribs.AttributeIndex["OtiGUID"]];
                                    tempID.ID = xmlData.ElementID;
                                    tempID.IID = xmlData.AttributeValues[tempElementAttribs.AttributeIndex["IID"]];

                                    // Types whose schema has a GrdSymbol column also map OtiGUID
                                    // to IID in GroundingFrom, and again the first entry wins.
                                    if (tempElementAttribs.AttributeIndex.ContainsKey("GrdSymbol"))
                                    {
                                        if (!GroundingFrom.ContainsKey(tempID.GUID))
                                            GroundingFrom.Add(tempID.GUID, tempID.IID);
                                    }

                                    if (!ElementDataFrom.ContainsKey(tempID.GUID))
                                        ElementDataFrom.Add(tempID.GUID, tempID);
                                }
                                else if (s_Proxies.Contains(dumpsterElementType))
                                {
                                    // Copy-side proxies are grouped by CZNetIID in
                                    // ProxiesFromMerge, so all proxies with the same CZNetIID end
                                    // up in one list in document order.
                                    ProxiesClass tempProxy = new ProxiesClass();

                                    int CZNetIIDIndex = -1;

                                    //Make sure that I can Export an XML without proxies (can happen with Pre-9 DB's)
                                    if (tempElementAttribs.AttributeIndex.TryGetValue("CZNetOtiGUID", out CZNetIIDIndex))
                                    {
                                        // ProxyIID and ProxyOtiGUID come from the proxy's own IID
                                        // and OtiGUID. The CZNet values are read from the columns
                                        // added for PROXY and are empty strings when the XML did
                                        // not carry them.
                                        tempProxy.ProxyIID = xmlData.AttributeValues[tempElementAttribs.AttributeIndex["IID"]];
                                        tempProxy.CZNetOtiGUID = xmlData.AttributeValues[tempElementAttribs.AttributeIndex["CZNetOtiGUID"]];
                                        tempProxy.CZNetIID = xmlData.AttributeValues[tempElementAttribs.AttributeIndex["CZNetIID"]];
                                        tempProxy.ProxyOtiGUID = xmlData.AttributeValues[tempElementAttribs.AttributeIndex["OtiGUID"]];

                                        if (ProxiesFromMerge.ContainsKey(tempProxy.CZNetIID))
                                            ProxiesFromMerge[tempProxy.CZNetIID].Add(tempProxy);
                                        else
                                        {
                                            List<ProxiesClass> tempProxyList = new List<ProxiesClass>();
                                            tempProxyList.Add(tempProxy);
                                            ProxiesFromMerge.Add(tempProxy.CZNetIID, tempProxyList);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // The master side mirrors the copy branch, writing to
                                // ElementDataTo, GroundingTo and ProxiesFromOLV instead.
                                if (!s_Grd_Elements.Contains(dumpsterElementType) && !s_Proxies.Contains(dumpsterElementType))
                                {
                                    ElementIdentity tempID = new ElementIdentity();

                                    tempID.ElementType = node2.Name;
                                    tempID.GUID = xmlData.AttributeValues[tempElementAttribs.AttributeIndex["OtiGUID"]];
                                    tempID.ID = xmlData.ElementID;
                                    tempID.IID = xmlData.AttributeValues[tempElementAttribs.AttributeIndex["IID"]];

                                    if (tempElementAttribs.AttributeIndex.ContainsKey("GrdSymbol"))
                                    {
                                        if (!GroundingTo.ContainsKey(tempID.GUID))
                                            GroundingTo.Add(tempID.GUID, tempID.IID);
                                    }

                                    if (!ElementDataTo.ContainsKey(tempID.GUID))
                                        ElementDataTo.Add(tempID.GUID, tempID);
                                }
                                else if (s_Proxies.Contains(dumpsterElementType))
                                {
                                    ProxiesClass tempProxy = new ProxiesClass();

                                    int CZNetIIDIndex = -1;

                                    //Make sure that I can Export an XML without proxies (can happen with Pre-9 DB's)
                                    if (tempElementAttribs.AttributeIndex.TryGetValue("CZNetOtiGUID", out CZNetIIDIndex))
                                    {
                                        tempProxy.ProxyIID = xmlData.AttributeValues[tempElementAttribs.AttributeIndex["IID"]];
                                        tempProxy.CZNetOtiGUID = xmlData.AttributeValues[tempElementAttribs.AttributeIndex["CZNetOtiGUID"]];
                                        tempProxy.CZNetIID = xmlData.AttributeValues[tempElementAttribs.AttributeIndex["CZNetIID"]];
                                        tempProxy.ProxyOtiGUID = xmlData.AttributeValues[tempElementAttribs.AttributeIndex["OtiGUID"]];

                                        if (ProxiesFromOLV.ContainsKey(tempProxy.CZNetIID))
                                            ProxiesFromOLV[tempProxy.CZNetIID].Add(tempProxy);
                                        else
                                        {
                                            List<ProxiesClass> tempProxyList = new List<ProxiesClass>();
                                            tempProxyList.Add(tempProxy);
                                            ProxiesFromOLV.Add(tempProxy.CZNetIID, tempProxyList);
                                        }
                                    }
                                }
                            }


                        }

                        // done updating the attributes list for the element, 
                        // do something with it, kind of a duplication of code
                        if (tempElementAttribs.AttributeIndex.Count > 0)
                        {
                            // The grown schema is merged back into ElementAttributeList. If a
                            // matching entry has fewer attributes, its index is replaced with an
                            // empty dictionary and the grown schema is appended as a separate
                            // entry. A match of equal or larger size leaves the list unchanged,
                            // and with no match the schema is appended.
                            elementExists = false;

                            foreach (ElementAttributes item2 in ElementAttributeList)
                            {
                                ElementAttributes aList = new ElementAttributes();
                                aList = item2;

                                if (aList.ElementTypeExists(tempElementAttribs))
                                {
                                    elementExists = true;

                                    if (aList.AttributeIndex.Count < tempElementAttribs.AttributeIndex.Count)
                                    {
                                        aList.AttributeIndex = new Dictionary<string, int>();
                                        ElementAttributeList.Add(tempElementAttribs);
                                        // Enumeration of ElementAttributeList must stop right
                                        // after Add, because this foreach is still walking that
                                        // same list; the break also stops at the first smaller
                                        // match.
                                        break;
                                    }
                                }
                            }
                            if (!elementExists)
                                ElementAttributeList.Add(tempElementAttribs);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception while processing a type, such as a missing OtiGUID, IID or
                // PdeAction key, is shown in a message box. Types not yet processed are skipped,
                // and entries already added to the list and maps stay in place.
                MessageBox.Show(ex.Message, "NORRITIX - Merge & Sync", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Builds one DataTable per dumpster element type in ds, named after the type, with string
        /// columns taken from the first element's attributes plus a trailing PdeAction column, and
        /// adds one row per element with PdeAction "Delete". BUS/DCBUS, CXMOTOR and CABLE get extra
        /// leading columns when their first element lacks Node, DC or ParentType as the expected
        /// attribute. A table that already exists is reused with its columns, so the first document
        /// read fixes the layout for later ones.
        /// </summary>
        private void GetXmlDumpsters(XmlDocument doc, DataSet ds, Hashtable CompsList)
        {
            DataTable tb = null;
            DataColumn column;
            DataRow drow;
            XmlNode nodeDump, node;
            XmlNodeList NodeList, NodeListDump;
            XmlAttributeCollection attributesDump, attributes;
            string xmlType, result;
            ArrayList list = new ArrayList();
            int count, attcount;
            int numBlanks = -1, dataRevsIndex = -1;

            //Vars for getting ID, IID, GID columns
            int idIndex = -1, iidIndex = -1, oldOtiIndex = -1;

            //for Bus && CXMOTOR and Cable blank data
            object[] blankData = null;
            XmlAttribute aT = null;

            // The same union as in GetXmlDumpsters2 picks up elements directly in DUMPSTERS and
            // one level under CXNETWORK or CXMOTOR.
            NodeList = doc.SelectNodes("//PDE//DUMPSTERS/* | //PDE//DUMPSTERS//CXNETWORK/* | //PDE//DUMPSTERS//CXMOTOR/*");
            if (NodeList == null) return;

            // get a list of the types 
            int nNodeCount = NodeList.Count;
            foreach (XmlNode item in NodeList)
            {
                nodeDump = item;

                xmlType = nodeDump.Name.ToString();
                if (!list.Contains(xmlType))
                    list.Add(xmlType);
            }
            // Sorting fixes the order in which the tables are added to ds.
            list.Sort();

            //	loop through the list of elements in the dumpster
            foreach (string item in list)
            {
                string type = item.ToString();

                xmlType = String.Format("//PDE//DUMPSTERS/{0} | //PDE//DUMPSTERS//CXNETWORK/{1} | //PDE//DUMPSTERS//CXMOTOR/{2}", type, type, type);

                NodeListDump = null;
                NodeListDump = doc.SelectNodes(xmlType);

                node = doc.SelectSingleNode(xmlType);
                if (node == null)
                {
                    continue;
                }
                else
                {
                    //   we are checking if we are going to make a special comment box to track purged(deleted) elements.
                    nodeDump = doc.SelectSingleNode(xmlType);
                    attributesDump = nodeDump.Attributes;
                    // A type whose first element has Purged="1" is skipped entirely, with no
                    // table, count or rows, whatever its other elements hold.
                    if (attributesDump["Purged"] != null && attributesDump["Purged"].Value == "1")
                    {
                        continue;
                    }

                    // could this use a simple enumerator??
                    count = NodeListDump.Count;
                    // CompsList gets the count only for types outside s_Grd_Elements that have no
                    // entry yet.
                    if (!s_Grd_Elements.Contains(type) && !CompsList.Contains(item)) CompsList.Add(item, count);

                    // The column layout comes only from the first element's attributes. Three
                    // attributes A, B and C give colCount 4 and, in the plain case, the columns A,
                    // B, C, PdeAction.
                    attributesDump = node.Attributes;
                    attcount = attributesDump.Count;
                    //The plus one is for the IID, which is created below for the proxy element.
                    int colCount = attcount + 1;

                    if (!ds.Tables.Contains(type))
                    {
                        tb = ds.Tables.Add(type);

                        // For BUS and DCBUS whose first element's second attribute is not Node,
                        // two extra columns are used: column 0 is named Len but holds the first
                        // attribute, column 1 is Node, then come the remaining attributes and
                        // PdeAction. With A, B, C, colCount becomes 5 and the columns are Len,
                        // Node, B, C, PdeAction. The first element needs at least two attributes
                        // for this check.
                        if ((type == "BUS" || type == "DCBUS") && (attributesDump[1].Name != "Node"))
                        {
                            colCount += 1;

                            for (int ii = 0; ii < colCount; ii++)
                            {
                                if (ii == 0)
                                {
                                    column = tb.Columns.Add();
                                    column.ColumnName = "Len";
                                    column.DataType = System.Type.GetType("System.String");
                                }
                                else if (ii == 1)
                                {
                                    column = tb.Columns.Add();
                                    column.ColumnName = "Node";
                                    column.DataType = System.Type.GetType("System.String");
                                }
                                else if (ii == colCount - 1)
                                {
                                    column = tb.Columns.Add();
                                    column.ColumnName = "PdeAction";
                                    column.DataType = System.Type.GetType("System.String");
                                }
                                else
                                {
                                    column = tb.Columns.Add();
                                    column.ColumnName = attributesDump[ii - 1].Name.ToString();
                                    column.DataType = System.Type.GetType("System.String");
                                }
                            }
                        }
                        else if (type == "CXMOTOR" && attributesDump[0].Name != "DC")
                        {
                            // A CXMOTOR whose first attribute is not DC gets a leading DC column
                            // before all its attributes: A, B give DC, A, B, PdeAction.
                            colCount += 1;

                            for (int ii = 0; ii < colCount; ii++)
                            {
                                if (ii == 0)
                                {
                                    column = tb.Columns.Add();
                                    column.ColumnName = "DC";
                                    column.DataType = System.Type.GetType("System.String");
                                }
                                else if (ii == colCount - 1)
                                {
                                    column = tb.Columns.Add();
                                    column.ColumnName = "PdeAction";
                                    column.DataType = System.Type.GetType("System.String");
                                }
                                else
                                {
                                    column = tb.Columns.Add();
                                    column.ColumnName = attributesDump[ii - 1].Name.ToString();
                                    column.DataType = System.Type.GetType("System.String");
                                }
                            }
                        }
                        else if (type == "CABLE" && attributesDump[0].Name != "ParentType")
                        {
                            // A CABLE whose first attribute is not ParentType must carry an
                            // EquipmentCable attribute holding an integer; a missing attribute or
                            // non-numeric text throws out of this method. When the value is not 1,
                            // ParentType, ParentIID and ParentName lead, followed by all
                            // attributes and PdeAction, so four attributes give eight columns.
                            result = attributesDump.GetNamedItem("EquipmentCable").Value;

                            if (Convert.ToInt32(result) != 1)
                            {
                                colCount += 3;

                                string[] values = { "ParentType", "ParentIID", "ParentName" };

                                for (int ii = 0; ii < colCount; ii++)
                                {
                                    if (ii < 3)
                                    {
                                        column = tb.Columns.Add();
                                        column.ColumnName = values[ii];
                                        column.DataType = System.Type.GetType("System.String");
                                    }
                                    else if (ii == colCount - 1)
                                    {
                                        column = tb.Columns.Add();
                                        column.ColumnName = "PdeAction";
                                        column.DataType = System.Type.GetType("System.String");
                                    }
                                    else
                                    {

                                        column = tb.Columns.Add();
                                        column.ColumnName = attributesDump[ii - 3].Name.ToString();
                                        column.DataType = System.Type.GetType("System.String");
                                    }
                                }
                            }
                            else
                            {
                                // With EquipmentCable equal to 1 only a message is shown, and the
                                // CABLE table stays without columns.
                                MessageBox.Show("Number of Cable properties is out of range. Please check the XML file!", "NORRITIX - Merge & Sync", MessageBoxButtons.OK);
                            }
                        }
                        else
                        {
                            // In the plain case every attribute of the first element becomes a
                            // column in order, and PdeAction is added as the last one.
                            for (int ii = 0; ii < colCount; ii++)
                            {
                                if (ii == colCount - 1)
                                {
                                    column = tb.Columns.Add();
                                    column.ColumnName = "PdeAction";
                                    column.DataType = System.Type.GetType("System.String");
                                }
                                else
                                {
                                    column = tb.Columns.Add();
                                    column.ColumnName = attributesDump[ii].Name.ToString();
                                    column.DataType = System.Type.GetType("System.String");
                                }
                            }
                        }
                    }

                    // numBlanks and dataRevsIndex hold the column positions of Color and DataRevs,
                    // which are written as "0" in the rows. They are taken from the table for each type.
                    numBlanks = ds.Tables[type].Columns.IndexOf("Color");
                    // IndexOf returns -1 when the table has no such column, and the fill loops
                    // test for -1 before writing "0".
                    dataRevsIndex = ds.Tables[type].Columns.IndexOf("DataRevs");

                    foreach (XmlNode node2 in NodeListDump)
                    {
                        // The ID, IID and OtiGUID column positions are found again for each
                        // element; only rows for elements with Purged="0" use them.
                        idIndex = -1;
                        iidIndex = -1;
                        oldOtiIndex = -1;

                        for (int ii = 0; ii < ds.Tables[type].Columns.Count; ii++)
                        {
                            if (ds.Tables[type].Columns[ii].ToString() == "ID")
                                idIndex = ii;
                            if (ds.Tables[type].Columns[ii].ToString() == "IID")
                                iidIndex = ii;
                            if (ds.Tables[type].Columns[ii].ToString() == "OtiGUID")
                                oldOtiIndex = ii;
                        }

                        attributes = node2.Attributes;
                        // GetNamedItem returns null when the element has no Purged attribute,
                        // which sends it to the normal fill below.
                        aT = (XmlAttribute)attributes.GetNamedItem("Purged");

                        //We are separating out the inner part of the if/elseIF of Not Master and Master
                        //because we need to make two entries in the Revision Comments tab for each bus 
                        //if one has had the connector deleted, but overlaps enough to not show it as deleted.
                        if ((aT != null) && aT.Value == "1")
                        {
                            // Elements marked Purged="1" individually produce no row, even when
                            // the first element of the type was not purged.
                            continue;
                        }
                        else if ((aT != null) && aT.Value == "0" && attributes[0].Name == "ID" && attributes[0].Value != null)
                        {
                            // An element with Purged="0" whose first attribute is ID becomes a row
                            // with only ID, IID and OtiGUID filled, taken from its first three
                            // attributes by position, and "Delete" in the last column; every other
                            // cell is null. ID="4", IID="9", OtiGUID="g1" in that order put 4, 9
                            // and g1 into those columns.
                            blankData = new object[ds.Tables[type].Columns.Count];

                            for (int ii = 0; ii < ds.Tables[type].Columns.Count; ii++)
                            {
                                if (ii == idIndex && idIndex != -1)
                                    blankData[ii] = attributes[0].Value;
                                else if (ii == iidIndex && iidIndex != -1)
                                    blankData[ii] = attributes[1].Value;
                                else if (ii == oldOtiIndex && oldOtiIndex != -1)
                                    blankData[ii] = attributes[2].Value;
                                else if (ii == ds.Tables[type].Columns.Count - 1)
                                    blankData[ii] = "Delete";
                                else
                                    blankData[ii] = null;
                            }
                        }
                        else
                        {
                            //attSide1 and attSide2 will give the number of attributes to add columns for. 
                            //Since we do not take CXMOTORS and CXNETWORK out of tree, busbars and cables
                            //we need to use a different way of filling the dumpster.
                            if ((type == "BUS" || type == "DCBUS") && (attributes[1].Name != "Node"))
                            {
                                //if bus, and no node (happens when element exists in dumpster multiple times 
                                //Change nothing.

                                aT = (XmlAttribute)attributesDump.GetNamedItem("PdeAction");

                                // colCount is recomputed from this element's own attribute count
                                // only when the type's first element has no PdeAction attribute;
                                // otherwise the per-type value from above is kept.
                                if (aT == null)
                                    colCount = attributes.Count + 2;

                                MatchColumnData(ds, type, attributes);

                                blankData = new object[colCount];

                                // Cell 0 takes the first attribute under Len, Node is written as
                                // "0", the Color and DataRevs positions get "0", and the other
                                // attributes shift one place. With A, B, C the row is A, "0", B,
                                // C, "Delete".
                                for (int ii = 0; ii < colCount; ii++)
                                {

                                    if (ii == 0)
                                        blankData[ii] = attributes[ii].Value;
                                    else if (ii == 1)
                                        blankData[ii] = "0";
                                    else if (ii == colCount - 1)
                                        blankData[ii] = "Delete";
                                    else if ((ii == numBlanks && numBlanks != -1) || (ii == dataRevsIndex && dataRevsIndex != -1))
                                        blankData[ii] = "0";
                                    else
                                        blankData[ii] = attributes[ii - 1].Value;
                                }
                            }
                            else if (type == "CXMOTOR" && attributes[0].Name != "DC")
                            {
                                // Each CXMOTOR row is sized from its own attributes: DC is "0",
                                // then the attributes follow in order, then "Delete". A, B give
                                // "0", A, B, "Delete".
                                colCount = attributes.Count + 2;

                                blankData = new object[colCount];

                                for (int ii = 0; ii < colCount; ii++)
                                {
                                    if (ii == 0)
                                        blankData[ii] = "0";
                                    else if (ii == colCount - 1)
                                        blankData[ii] = "Delete";
                                    else
                                    {
                                        blankData[ii] = attributes[ii - 1].Value;
                                    }
                                }
                            }
                            else if (type == "CABLE" && attributes[0].Name != "ParentType")
                            {
                                // Cable rows are sized as the first element's attribute count plus
                                // four. They leave the three parent cells null, shift the
                                // attributes three places and write "0" at the Color and DataRevs
                                // positions.
                                result = attributesDump.GetNamedItem("EquipmentCable").Value;

                                if (Convert.ToInt32(result) != 1)
                                {
                                    colCount = attributesDump.Count + 4;

                                    blankData = new object[colCount];

                                    for (int ii = 0; ii < colCount; ii++)
                                    {
                                        if (ii == colCount - 1)
                                            blankData[ii] = "Delete";
                                        else
                                        {
                                            if (ii < 3)
                                                blankData[ii] = null;
                                            else if ((ii == numBlanks && numBlanks != -1) || (ii == dataRevsIndex && dataRevsIndex != -1))
                                                blankData[ii] = "0";
                                            else
                                            {
                                                blankData[ii] = attributes[ii - 3].Value;
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                MatchColumnData(ds, type, attributes);

                                // Plain rows use the per-type colCount, copy attributes by
                                // position and put "Delete" last. Each element's attributes must
                                // be in the same order as the first element's for the cells to
                                // land under the right column names.
                                blankData = new object[colCount];

                                for (int ii = 0; ii < colCount; ii++)
                                {
                                    if (ii == colCount - 1)
                                        blankData[ii] = "Delete";
                                    else if ((ii == numBlanks && numBlanks != -1) || (ii == dataRevsIndex && dataRevsIndex != -1))
                                        blankData[ii] = "0";
                                    else
                                        blankData[ii] = attributes[ii].Value;
                                }
                            }
                        }

                        if (blankData != null)
                        {
                            // A row that cannot be added, for example when its array is longer
                            // than the table's column list, is dropped silently and the next
                            // element is processed.
                            try
                            {
                                drow = ds.Tables[type].NewRow();
                                drow.ItemArray = blankData;
                                ds.Tables[type].Rows.Add(drow);
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Creates DataTables TCC0, TCC1 and so on in ds, one for each child of TCCS, each with a
        /// header row holding the TCC's own attributes and one row per child element of that TCC.
        /// The table names are added without a check, so a second call on the same DataSet throws
        /// DuplicateNameException at TCC0.
        /// </summary>
        private void GetXmlTCC(XmlDocument doc, DataSet ds)
        {
            DataTable tb;
            DataColumn column;
            XmlNodeList NodeList, NodeListDump;
            XmlNode node = null;
            XmlAttributeCollection attributes, attributesDump;
            string xmlType;
            ArrayList list = new ArrayList();
            int count;
            m_Progress.SetTitle("Read Star TCC data...");

            NodeList = doc.SelectNodes("//PDE//TCCS/*");
            if (NodeList == null) return;

            node = doc.SelectSingleNode("//PDE//TCCS/*");
            if (node == null) return;

            xmlType = node.Name.ToString();

            // get the number of items in the TCC table
            // this should pretty much always be 1
            // another node within the TCC data could be projected over 
            // but that is very rare.
            int nNodeCount = NodeList.Count;
            int attcount, attcount2;
            string tableNum;

            // Each table has ten string columns: the five TCC_ prefixed header names first, then
            // STATE, GID, IID, OtiGUID and ID for the child rows.
            string[] valColNames = { "STATE", "GID", "IID", "OtiGUID", "ID" };
            string[] tabColNames = { "ID", "IID", "OtiGUID", "Checksum", "StarIID" };

            for (int ii = 0; ii < nNodeCount; ii++)
            {
                tableNum = ii.ToString();

                // Tables are numbered by the TCC's position in the node list, starting at 0.
                tb = ds.Tables.Add("TCC" + tableNum);

                node = NodeList[ii];
                attributes = node.Attributes;
                attcount = attributes.Count;

                // add in all the TCC custom 
                for (int jj = 0; jj < tabColNames.Length; jj++)
                {
                    column = tb.Columns.Add();
                    column.ColumnName = "TCC_" + tabColNames[jj];
                    column.DataType = typeof(System.String);
                }

                // add in all the columns associated with the compound data 
                for (int jj = 0; jj < valColNames.Length; jj++)
                {
                    column = tb.Columns.Add();
                    column.ColumnName = valColNames[jj];
                    column.DataType = typeof(System.String);
                }

                DataRow drow = tb.NewRow();
                int blankDataCount = drow.ItemArray.Length;
                // endLoop ends up as the number of header columns, five, and marks where child
                // values start in each row.
                int endLoop = 0;
                object[] blankData = new object[blankDataCount];

                // enter in all values at the first row
                for (int jj = 0; jj < blankDataCount; jj++)
                {
                    object dataToAdd = null;

                    // Only the first five cells of the header row are filled, by name from the TCC
                    // node's attributes. A missing attribute leaves its cell null, and the five
                    // child columns stay null too.
                    if (jj < tabColNames.Length)
                    {
                        endLoop++;

                        XmlNode aT = attributes[tabColNames[jj]];
                        if (null != aT) dataToAdd = aT.Value;
                    }

                    blankData[jj] = dataToAdd;
                }

                // compound attributes 
                // loop through attributes, 
                drow.ItemArray = blankData;
                tb.Rows.Add(drow);

                // get all the die elements 
                NodeListDump = node.ChildNodes;
                count = NodeListDump.Count;

                for (int jj = 0; jj < count; jj++)
                {
                    XmlNode dieNode = NodeListDump[jj];
                    attributesDump = dieNode.Attributes;
                    attcount2 = attributesDump.Count;

                    DataRow brow = tb.NewRow();

                    // Each child row reuses blankData, so its first five cells repeat the TCC
                    // header values, and the child's attributes fill cells five onward by
                    // position, not by name: the first attribute goes under STATE, the second
                    // under GID, and so on. A child with more than five attributes runs past the
                    // ten-element array and throws IndexOutOfRangeException.
                    int currentCount = 0;

                    // it is moderately faster to do this than call the .value property the second time around.
                    while (currentCount < attcount2 + endLoop)
                    {
                        if (currentCount < endLoop)
                        {
                        }
                        else blankData[currentCount] = attributesDump[currentCount - endLoop].Value;

                        currentCount++;
                    }

                    brow.ItemArray = blankData;
                    tb.Rows.Add(brow);
                }
            }
        }

        /// <summary>
        /// Records each TCC element that sits directly in DUMPSTERS in m_CopyPurgedTCCs, keyed by
        /// its OtiGUID with its IID as the value. TCCs nested under CXNETWORK or CXMOTOR are not
        /// examined.
        /// </summary>
        private void GetXmlTCCDumpsters(XmlDocument InputXML)
        {
            XmlNodeList nodeListDump = InputXML.SelectNodes("//PDE//DUMPSTERS/*");

            if (nodeListDump != null)
            {
                for (int ii = 0; ii < nodeListDump.Count; ii++)
                {
                    if (nodeListDump[ii].Name == "TCC")
                    {
                        // Both OtiGUID and IID must be present on the TCC element, and entries are
                        // added without a ContainsKey check.
                        m_CopyPurgedTCCs.Add(nodeListDump[ii].Attributes["OtiGUID"].Value, nodeListDump[ii].Attributes["IID"].Value);
                    }
                }
            }
        }
        #endregion

        #endregion
    }
}
