using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using Syncfusion.Compression.Zip;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Grid.Grouping;
using TELTERIX;

namespace QuameVo
{
    public partial class MergeSync
    {
        /// <summary>
        /// Determine where the story for each element should exist or exists in the 'TO' 
        /// This method will be writing lots of code, at the same time element and its related items exist outside of this method in their own routine 
        /// this one will place new items added to PS in the correct spots
        /// </summary>
        /// <param name="listToPS"></param>
        /// <param name="xmlDoc"></param>
        private void UpdateAddedToXML_List(List<MergedResults> listToPS, XmlDocument xmlDoc)
        {
            HashSet<string> hsModifedCXNetworks = new HashSet<string>();
            InitLocAttributesList();
            HashSet<string> hsModPoints = new HashSet<string>();

            XmlNode layout = xmlDoc.SelectSingleNode("//PDE//LAYOUT");
            XmlNode directed = xmlDoc.SelectSingleNode("//PDE//DIRECTED");
            // DIRECTED and DUMPSTERS are created and saved up front so the later "//PDE//DIRECTED"
            // and "//PDE//DUMPSTERS" selections never return null.
            if (directed == null)
            {
                directed = xmlDoc.CreateNode(XmlNodeType.Element, "DIRECTED", null);
                xmlDoc.DocumentElement.AppendChild(directed);
                xmlDoc.Save(m_ToPSXmlPathAndName);
            }
            XmlNode dustbin = xmlDoc.SelectSingleNode("//PDE//DUMPSTERS");
            if (dustbin == null)
            {
                dustbin = xmlDoc.CreateNode(XmlNodeType.Element, "DUMPSTERS", null);
                xmlDoc.DocumentElement.AppendChild(dustbin);
                xmlDoc.Save(m_ToPSXmlPathAndName);
            }

            // Continue the progress meter (Stage 2 - "Merging/Elements)
            m_Progress.SetRange(35, 37, m_GroundIIDAndType.Count);

            //before going thru the 'components' , get the grounds which were manually added ( just then ).  We do this
            // because it IS difficult to tell if the grouding that PS adds it a new one or one that has been made in the
            // past , so catch all here and add then add the 'new' ones ( not found in the TO now) to the proper ground fields
            if (m_GroundIIDAndType.Count != 0)
            {
                GroundParentMatch groundParent;
                HashSet<string> AddedGrounds = new HashSet<string>();
                foreach (KeyValuePair<string, string> kvp in m_GroundIIDAndType)
                {

                    groundParent = new GroundParentMatch();

                    m_Progress.Increment();

                    // Add the element type to our components list if not found
                    if (!m_Components.Contains(kvp.Value ))
                        m_Components.Add((string)kvp.Value);

                    groundParent.GroundParentIID = string.Empty;
                    groundParent.GroundParentType = string.Empty;
                    Hashtable ht = new Hashtable();
                    // Maps a grounded element's GID to its type name. A GID that is missing here
                    // gives a null lookup, and ToString then throws.
                    ht.Add("2182545409", "XFORM3W");
                    ht.Add("2181955585", "XFORM2W");
                    ht.Add("2182283265", "SYNGEN");

                    // 'Copy' item - The resulting merged item is the same as copy (use the copy one)
                    if (m_GroundingElementsTo.ContainsKey(kvp.Key))
                    {
                        groundParent.GroundParentIID = m_GroundingElementsTo[kvp.Key].GrddElementIID;
                        groundParent.GroundParentType = ht[m_GroundingElementsTo[kvp.Key].GrddElementGID].ToString();
                    }
                    else if (m_GroundingElementCopyPrj.ContainsKey(kvp.Key))
                    {
                        groundParent.GroundParentIID = m_GroundingElementCopyPrj[kvp.Key].GrddElementIID;
                        groundParent.GroundParentType = ht[m_GroundingElementCopyPrj[kvp.Key].GrddElementGID].ToString();
                    }
                    
                    // Grounds are de-duplicated by parent IID, so only the first ground per parent
                    // is handled. Grounds with no parent found all share the empty-string key, so
                    // only the first of those passes.
                    if (!AddedGrounds.Contains(groundParent.GroundParentIID))
                        AddedGrounds.Add(groundParent.GroundParentIID);
                    else
                        continue;

                    groundParent.attributeList = ElementAttributeList.FindAll( groundParent.MatchesParentType);
                    List<MergedResults> MergedItems = listToPS.FindAll(groundParent.MatchesParentResult);
                    if (MergedItems.Count > 0)
                    {
                        // Only the first merged result is promoted from an empty or "None" action
                        // to "Modify". This makes the grounded parent get written as changed.
                        if (MergedItems[0].Values[groundParent.attributeList[0].AttributeIndex["PdeAction"]] == "" || MergedItems[0].Values[groundParent.attributeList[0].AttributeIndex["PdeAction"]] == "None")
                            MergedItems[0].Values[groundParent.attributeList[0].AttributeIndex["PdeAction"]] = "Modify";
                    }
                }

            }
            
            // The CXNETWORK needs to be before the PROXY and CZLINK section the way it is working the proxied are first added
            // then the links are added to the file, the merging program only adds the MM4 lines to the file aftet the 'add' for CX is done
  
            if (m_Components.Contains("PROXY"))
            {
                // PROXY is moved to the end of the component list so it runs after CXNETWORK and
                // the other types. Those passes fill hsModifedCXNetworks and
                // hsProxiesUsedInConnections, which AddProxiesToLayout reads.
                m_Components.Remove("PROXY");
                m_Components.Add("PROXY");
            }
            else if (m_Components.Contains("CXNETWORK"))
            {
                // When CXNETWORK is present, PROXY is appended even if no proxy came back, so the
                // proxy pass still runs for the modified networks.
                if (m_Components.Contains("PROXY"))
                    m_Components.Remove("PROXY");
                m_Components.Add("PROXY");
            }

            // Continue the progress meter (Stage 3 - "Updating Parents")
            m_Progress.SetRange(38, 44, m_Components.Count);

            // Go through our components list
            // (elements which exist in PS)
            foreach (string strz in m_Components)  //by element type
            {
                Predicate<XMLData> lookformatchtype = null;
                ElementTypeMatch typeMatch;
                typeMatch = new ElementTypeMatch ();

                m_Progress.Increment();
                typeMatch.elementType = strz;
                List<ElementAttributes> tempAtrribList = ElementAttributeList.FindAll( typeMatch.MatchesAttributes);    //(all element attribs)
                if (s_Grd_Elements.Contains(typeMatch.elementType))
                {
                    // Save our file ... we have to
                    xmlDoc.PreserveWhitespace = true;
                    // The document is saved before grounds are added, so unsaved edits from
                    // earlier components are on disk first.
                    xmlDoc.Save(m_ToPSXmlPathAndName);

                    List <XMLData> MergedItems = m_listFromPS.FindAll(lookformatchtype ?? (lookformatchtype = typeMatch.MatchesData));
                    // We only want the LAYOUT
                    layout = xmlDoc.SelectSingleNode("//PDE//LAYOUT");
                    foreach (XMLData dattaz in MergedItems)
                    {
                        string iGUIDFrmFle = dattaz.AttributeValues[tempAtrribList[0].AttributeIndex["IID"]];
                        string idAction = dattaz.AttributeValues[tempAtrribList[0].AttributeIndex["PdeAction"]];
                        // receive list - only new ground elements should be recieved ( foundinTO = false in PS)
                        string ToParentID4Elem = string.Empty;
                        if (m_GroundingElementsTo.ContainsKey(iGUIDFrmFle)) // new
                            ToParentID4Elem = m_GroundingElementsTo[iGUIDFrmFle].GrddElementIID; //receive field in the same as send , use this field
                        else if (m_GroundingElementCopyPrj.ContainsKey(iGUIDFrmFle))
                            ToParentID4Elem = m_GroundingElementCopyPrj[iGUIDFrmFle].GrddElementIID;
                        // Ground items with no grounding parent in either the TO or the copy
                        // project are skipped.
                        if (ToParentID4Elem == string.Empty)
                            continue;

                        if (idAction == "Delete")
                            continue;

                        string gndinditem = string.Format("//*[@IID ='{0}']", ToParentID4Elem);

                        string elemaction = "Modify";
                        layout = xmlDoc.SelectSingleNode(gndinditem);
                        if (layout == null)
                        {
                            continue;
                        }
                        // The new ground element is appended beside its grounding parent, under
                        // that parent's own parent, not inside it.
                        layout = layout.ParentNode;
                        XmlNode addedElem = xmlDoc.CreateNode(XmlNodeType.Element, typeMatch.elementType, null);

                        if (addedElem != null)
                        {
                            // Go through our list of attributes for this element
                            foreach (KeyValuePair<string, int> kvp in tempAtrribList[0].AttributeIndex)
                            {
                                // Create a new attribute for our element
                                XmlAttribute attrib = xmlDoc.CreateAttribute(kvp.Key);

                                // If this is our PdeAction, set as "Modify"
                                if (kvp.Key == "PdeAction")
                                    attrib.Value = elemaction;
                                else
                                {
                                    // Set our attribute's value
                                    if (kvp.Value < dattaz.AttributeValues.Count)
                                        attrib.Value = dattaz.AttributeValues[kvp.Value];
                                }

                                // Add this attribute to our node (only if value is not empty or null)
                                if (!string.IsNullOrEmpty(attrib.Value))
                                    addedElem.Attributes.Append(attrib);
                            }
                            // Now that the element is built, add this element to our Layout
                            layout.AppendChild(addedElem);
                        }

                    }

                    // Save our file ... we have to
                    xmlDoc.PreserveWhitespace = true;
                    xmlDoc.Save(m_ToPSXmlPathAndName);
                }
                else if (s_Proxies.Contains(typeMatch.elementType))
                {
                    AddProxiesToLayout(typeMatch.elementType, ref xmlDoc, ref layout, ref tempAtrribList, ref hsModifedCXNetworks);
                }   
                else  // runs for all other elements
                {
                    // Get this element types (our node) from our merge results list
                    List<MergedResults> MergedItems = listToPS.FindAll(typeMatch.MatchesResult);


                    // If no elements were found of this type, onto the next
                    if (MergedItems.Count > 0)
                    {
                        // For each node found of this element type is found ...
                        RemoteConnectorLocation clconnloc4Layout = null;
                        string tmpSENSORCMD;
                        string InitialREfMap;
                        ConnectorMatch connectorMatch;
                        foreach (MergedResults mergerd in MergedItems)
                        {
                            Predicate<RemoteConnectorLocation> lookforConnectortype = null;
                            connectorMatch = new ConnectorMatch();
                            connectorMatch.typeMatch = typeMatch;
                            clconnloc4Layout = null;

                            tmpSENSORCMD = mergerd.Values[tempAtrribList[0].AttributeIndex["PdeAction"]];
                            InitialREfMap = mergerd.Values[tempAtrribList[0].AttributeIndex["OtiGUID"]];


                            string RemoteParentID = string.Empty;
                            string RemoteParentName = string.Empty;
                            string RemoteParentGUID = "LAYOUT";
                            connectorMatch.gender = string.Empty;
                            connectorMatch.ID = mergerd.Values[tempAtrribList[0].AttributeIndex["ID"]];
                            string tmpIID = mergerd.Values[tempAtrribList[0].AttributeIndex["IID"]];

                            // Rows with no ID, no OtiGUID and action "None" carry nothing to
                            // write.
                            if(connectorMatch.ID == null && InitialREfMap == null && tmpSENSORCMD == "None")
                            {
                                continue;
                            }

                            // Added or modified networks are remembered so the later PROXY pass
                            // adds their proxies.
                            if (typeMatch.elementType == "CXNETWORK" && (tmpSENSORCMD == "Modify" || tmpSENSORCMD == "Add"))
                                hsModifedCXNetworks.Add(tmpIID);
                            if (typeMatch.elementType == "CONTINUATION")
                            {
                                connectorMatch.gender = mergerd.Values[tempAtrribList[0].AttributeIndex["Gender"]];
                                string ContinuationIID = mergerd.Values[tempAtrribList[0].AttributeIndex["IID"]];

                                // Continuations take their parent from the location reported by
                                // the design tool. A LAYOUT location drops any parent entry, so
                                // the element falls through to the layout branch.
                                clconnloc4Layout = ContinuationsLocationFrom.Find(lookforConnectortype ?? (lookforConnectortype = connectorMatch.MatchesLocation));
                                if (clconnloc4Layout != null)
                                {
                                    if (clconnloc4Layout.Location == "LAYOUT")
                                    {
                                        RemoteParentGUID = "LAYOUT";
                                        if (m_ParentNodes.ContainsKey(InitialREfMap))
                                        {
                                            m_ParentNodes.Remove(InitialREfMap);
                                            if (m_MergingParentNodes.ContainsKey(InitialREfMap))
                                                m_MergingParentNodes.Remove(InitialREfMap);
                                        }
                                    }
                                    else
                                    {
                                        RemoteParentName = clconnloc4Layout.Location;
                                        RemoteParentID = clconnloc4Layout.LocationID;
                                        RemoteParentGUID = clconnloc4Layout.LocationOtiGUID;
                                        if (m_ParentNodes.ContainsKey(InitialREfMap))
                                        {
                                            m_ParentNodes[InitialREfMap].ParentNodeID = RemoteParentID;
                                            m_ParentNodes[InitialREfMap].ParentNodeName = RemoteParentName;
                                            m_ParentNodes[InitialREfMap].ParentNodeOtiGUID = RemoteParentGUID;
                                            m_ParentNodes[InitialREfMap].ParentNodeIID = ContinuationIID;
                                        }
                                        else
                                        {
                                            ParentNodes newParent = new ParentNodes();
                                            newParent.ParentNodeID = RemoteParentID;
                                            newParent.ParentNodeName = RemoteParentName;
                                            newParent.ParentNodeOtiGUID = RemoteParentGUID;
                                            newParent.ParentNodeIID = ContinuationIID;
                                            newParent.Gender = connectorMatch.gender;
                                            m_ParentNodes.Add(InitialREfMap, newParent);

                                            if (m_MergingParentNodes.ContainsKey(InitialREfMap))
                                            {    
                                                m_MergingParentNodes[InitialREfMap].ParentNodeID = RemoteParentID;
                                                m_MergingParentNodes[InitialREfMap].ParentNodeName = RemoteParentName;
                                                m_MergingParentNodes[InitialREfMap].ParentNodeOtiGUID = RemoteParentGUID;
                                                m_MergingParentNodes[InitialREfMap].ParentNodeIID = ContinuationIID;
                                            }
                                        }
                                    }
                                }
                            }
                            string tmpGUID = InitialREfMap;

                            // modGUIDS remaps an OtiGUID. The key is switched to the mapped GUID
                            // only when that GUID is a user parent and a parent entry already
                            // exists under the old key.
                            if (modGUIDS.ContainsKey(InitialREfMap))
                            {
                                tmpGUID = modGUIDS[InitialREfMap];

                                // This is to make sure that the parent node actually exists (its a user)
                                if (m_UserFromXMLParentData.ContainsKey(tmpGUID))
                                {
                                    if (m_ParentNodes.ContainsKey(InitialREfMap))
                                    {
                                        if(!m_ParentNodes.ContainsKey(tmpGUID))
                                            m_ParentNodes.Add(tmpGUID, m_ParentNodes[InitialREfMap]);
                                        InitialREfMap = tmpGUID;
                                    }
                                }
                            }

                            if (m_ParentNodes.ContainsKey(InitialREfMap))

                    {

                                // A continuation whose stored parent ID is "LAYOUT" and which has
                                // no merging parent loses its parent, so it is written at the
                                // section level.
                                if (!m_MergingParentNodes.ContainsKey(InitialREfMap) && (typeMatch.elementType == "CONTINUATION" && m_ParentNodes[InitialREfMap].ParentNodeID == "LAYOUT"))
                                {
                                    RemoteParentName = string.Empty;
                                    RemoteParentID = string.Empty;
                                    m_ParentNodes.Remove(InitialREfMap);
                                }
                                // this is for CONTINUATIONS put on the LAYOUT , which are in the file as user addded , 
                                // (m_ParentNodes will have user data, but - m_MergingParentNodes wont have the user nodes)
                                //is for LAYOUT usered CONTINUATIONS 
                               else if (!m_MergingParentNodes.ContainsKey(InitialREfMap) && typeMatch.elementType != "CONTINUATION")
                                {
                                    RemoteParentName = string.Empty;
                                    RemoteParentID = string.Empty;
                                    m_ParentNodes.Remove(InitialREfMap);
                                }


                                else if (m_MergingParentNodes.ContainsKey(InitialREfMap))
                                {
                                RemoteParentName = m_MergingParentNodes[InitialREfMap].ParentNodeName;
                                RemoteParentID = m_MergingParentNodes[InitialREfMap].ParentNodeID;
                                hsProxiesUsedInConnections.Add(m_ParentNodes[InitialREfMap].ParentNodeIID);
                                    m_ParentNodes.Remove(InitialREfMap);
                                    m_ParentNodes.Add(InitialREfMap, m_MergingParentNodes[InitialREfMap]);
                                }
                                else
                                {
                                RemoteParentName = m_ParentNodes[InitialREfMap].ParentNodeName;
                                RemoteParentID = m_ParentNodes[InitialREfMap].ParentNodeID;
                                    hsProxiesUsedInConnections.Add(m_ParentNodes[InitialREfMap].ParentNodeIID);
                                }
                            }
                            else if (m_MergingParentNodes.ContainsKey(InitialREfMap))
                            {
                                bool forceToMergind = false;
                                // If the gender of the continuation differs from the merging
                                // parent's, the parent is re-pointed at the continuation's
                                // reported location. A LAYOUT location then keeps it out of
                                // m_ParentNodes.
                                if (m_MergingParentNodes[InitialREfMap].Gender != string.Empty)
                                {
                                    if (m_MergingParentNodes[InitialREfMap].Gender != connectorMatch.gender && clconnloc4Layout != null)
                                    {
                                        // Change it
                                        m_MergingParentNodes[InitialREfMap].ParentNodeID = clconnloc4Layout.LocationID;
                                        m_MergingParentNodes[InitialREfMap].Gender = connectorMatch.gender;
                                        m_MergingParentNodes[InitialREfMap].ParentNodeOtiGUID = clconnloc4Layout.LocationOtiGUID;
                                        m_MergingParentNodes[InitialREfMap].ParentNodeName = clconnloc4Layout.Location;
                                        if (clconnloc4Layout.Location == "LAYOUT")
                                            forceToMergind = true;
                                    }
                                }
                                if (!forceToMergind)
                                {
                                    m_ParentNodes.Add(InitialREfMap, m_MergingParentNodes[InitialREfMap]);
                                    RemoteParentName = m_MergingParentNodes[InitialREfMap].ParentNodeName;
                                    RemoteParentID = m_MergingParentNodes[InitialREfMap].ParentNodeID;
                                    hsProxiesUsedInConnections.Add(m_ParentNodes[InitialREfMap].ParentNodeIID);
                                }

                            }

                            // An empty result, for action "None", leaves layout pointing at
                            // whatever section was selected last.
                            string XMLSect = DetermineXMLSection(tmpSENSORCMD, connectorMatch.ID, InitialREfMap, RemoteParentName, RemoteParentID);

                            if (XMLSect == "DIRECTED")
                                layout = xmlDoc.SelectSingleNode("//PDE//DIRECTED");
                            else if (XMLSect == "LAYOUT")
                                layout = xmlDoc.SelectSingleNode("//PDE//LAYOUT");
                            else if (XMLSect == "DUMPSTERS")
                                layout = xmlDoc.SelectSingleNode("//PDE//DUMPSTERS");




                            try
                            {
                                if (tmpSENSORCMD != "None")
                                {
                                    // ' If the Layout file has been found and there is a parent node then the information to add must go here.
                                    if (m_ParentNodes.ContainsKey(InitialREfMap) && tmpSENSORCMD != "Delete")
                                    {
                                        string parentXPath = string.Empty;
                                        if (XMLSect == "DIRECTED")
                                            parentXPath = string.Format("//PDE//DIRECTED//*[@OtiGUID ='{0}']", m_ParentNodes[InitialREfMap].ParentNodeOtiGUID);
                                        else
                                            parentXPath = string.Format("//*[@OtiGUID ='{0}']", m_ParentNodes[InitialREfMap].ParentNodeOtiGUID);

                                        XmlNode parentnode = xmlDoc.SelectSingleNode(parentXPath);
                                        // A missing parent is built by ProcessParent and then
                                        // looked up again. If it is still missing, the reverse
                                        // modGUIDS mapping is tried: the key whose value matches
                                        // the parent GUID.
                                        if (parentnode == null)
                                        {
                                            if (parentnode == null)
                                            {
                                                // This is going to be a pain I think - we have to find the node, if it doesnt exist (should exist in 98% of cases), then
                                                // we will need to create it on the fly!!
                                                ProcessParent(m_ParentNodes[InitialREfMap], listToPS, ref xmlDoc, XMLSect);
                                                parentnode = xmlDoc.SelectSingleNode(parentXPath);
                                                //  use use the ModLIst To ge Second Element - but only if it exists
                                                //  This is 'HARD' to debug because sometimes it works and sometimes it does not ... because once a CN550 is added to a branch in PS
                                                // then '550' is put in the modGUIDS and all items with 550 go through this code
                                                // only if its a layout element, because the layout section is where we move things around when new ones ref a network
                                                // I do NOT know how to distinguish between 550 the layout ( which is where modGUIDS is used) and the 550 the Bcast branch (which wont have 'moved' )
                                                if (parentnode == null && modGUIDS.ContainsValue(m_ParentNodes[InitialREfMap].ParentNodeOtiGUID))
                                                {
                                                    foreach (KeyValuePair<string, string> kvp in modGUIDS)
                                                    {
                                                        if (kvp.Value == m_ParentNodes[InitialREfMap].ParentNodeOtiGUID)
                                                        {
                                                            parentXPath = string.Format("//*[@OtiGUID ='{0}']", kvp.Key);
                                                            parentnode = xmlDoc.SelectSingleNode(parentXPath);
                                                            if (parentnode == null)
                                                            {
                                                                ParentNodes pn = new ParentNodes();
                                                                pn.ParentNodeName = m_ParentNodes[InitialREfMap].ParentNodeName;
                                                                pn.ParentNodeID = m_ParentNodes[InitialREfMap].ParentNodeID;
                                                                pn.ParentNodeOtiGUID = kvp.Key;
                                                                parentXPath = string.Format("//*[@OtiGUID ='{0}']", kvp.Value);
                                                                parentnode = xmlDoc.SelectSingleNode(parentXPath);
                                                                // The mapped parent is built only when neither the
                                                                // original nor the mapped GUID is present. Then the
                                                                // mapped key is selected again.
                                                                if (parentnode == null)
                                                                    ProcessParent(pn, listToPS, ref xmlDoc, XMLSect);
                                                                parentXPath = string.Format("//*[@OtiGUID ='{0}']", kvp.Key);
                                                                parentnode = xmlDoc.SelectSingleNode(parentXPath);
                                                            }
                                                            break;
                                                        }
                                                    }
                                                }
                                            }
                                            // Get the parent node attributes and add this element in the Layout
                                            XmlNode newElement2 = xmlDoc.CreateNode(XmlNodeType.Element, typeMatch.elementType, null);
                                            foreach (KeyValuePair<string, int> kvp in tempAtrribList[0].AttributeIndex)
                                            {
                                                // Create a new attribute for our element
                                                XmlAttribute attrib2 = xmlDoc.CreateAttribute(kvp.Key);
                                                if (kvp.Key == "PdeAction") attrib2.Value = tmpSENSORCMD;
                                                else
                                                {
                                                    if (kvp.Value < mergerd.Values.Count) attrib2.Value = mergerd.Values[kvp.Value];
                                                }
                                                // Add this attribute to our node (only if value is not empty or null)
                                                if (!string.IsNullOrEmpty(attrib2.Value))
                                                    newElement2.Attributes.Append(attrib2);
                                            }
                                            // When no parent can be found or built, the element is
                                            // not written at all.
                                            if (parentnode != null)
                                            {
                                                // For anything other than Add, CheckForIgnoreLoc
                                                // decides whether the PDE attributes are stripped
                                                // before the element is appended.
                                                if (tmpSENSORCMD != "Add" && CheckForIgnoreLoc(newElement2, parentnode))
                                                    RemovePDEAttributes(ref newElement2);
                                                parentnode.AppendChild(newElement2);
                                            }
                                        }
                                        else if (parentnode != null)
                                        {
                                            if (parentnode != null && (typeMatch.elementType == "CXNETWORK" || typeMatch.elementType == "CXMOTOR"))
                                            {
                                                // The XPath starts with "//", so it searches the
                                                // whole document. Any existing element with this
                                                // OtiGUID skips the network or motor.
                                                if (parentnode.SelectSingleNode(string.Format("//*[@OtiGUID ='{0}']", InitialREfMap)) != null)
                                                {
                                                    continue;
                                                }
                                            }

                                                XmlNode newElement2 = xmlDoc.CreateNode(XmlNodeType.Element, typeMatch.elementType, null);
                                            foreach (KeyValuePair<string, int> kvp in tempAtrribList[0].AttributeIndex)
                                            {
                                                // Create a new attribute for our element
                                                XmlAttribute attrib2 = xmlDoc.CreateAttribute(kvp.Key);
                                                if (kvp.Key == "PdeAction") attrib2.Value = tmpSENSORCMD;
                                                else
                                                {
                                                    if (kvp.Value < mergerd.Values.Count) attrib2.Value = mergerd.Values[kvp.Value];
                                                }
                                                // Add this attribute to our node (only if value is not empty or null)
                                                if (!string.IsNullOrEmpty(attrib2.Value))
                                                    newElement2.Attributes.Append(attrib2);
                                            }
                                            if (parentnode != null)
                                            {
                                                if (tmpSENSORCMD != "Add" && CheckForIgnoreLoc(newElement2, parentnode))
                                                    RemovePDEAttributes(ref newElement2);
                                                parentnode.AppendChild(newElement2);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Locations only
                                        string gndinditemCheckIfUserewForced = string.Empty;
                                        // Continuations also match on Gender, so two genders that
                                        // share one OtiGUID are treated separately.
                                        if (typeMatch.elementType == "CONTINUATION")
                                            gndinditemCheckIfUserewForced = string.Format("//PDE//DUMPSTERS/*[@OtiGUID='{0}' and @Gender='{2}'] | //PDE//LAYOUT/*[@OtiGUID='{0}' and @Gender='{2}'] | //PDE//DIRECTED/*[@OtiGUID='{0}' and @Gender='{2}']", InitialREfMap, connectorMatch.ID,connectorMatch.gender);
                                        else
                                            gndinditemCheckIfUserewForced = string.Format("//PDE//DUMPSTERS/*[@OtiGUID='{0}'] | //PDE//LAYOUT/*[@OtiGUID='{0}'] | //PDE//DIRECTED/*[@OtiGUID='{0}']", InitialREfMap);

                                        XmlNode exists = xmlDoc.SelectSingleNode(gndinditemCheckIfUserewForced);
                                        if (exists != null && (typeMatch.elementType == "CXNETWORK" || typeMatch.elementType == "CXMOTOR"))
                                        {
                                            if (exists.SelectSingleNode(string.Format("//*[@OtiGUID ='{0}']", InitialREfMap)) != null)
                                            {
                                                continue;
                                            }
                                        }

                                        // Get the parent node attributes and add this element in the Layout
                                        XmlNode newElement = xmlDoc.CreateNode(XmlNodeType.Element, typeMatch.elementType, null);
                                        // WE CHECK TO SEE IF THERE IS A CHANGE IN LOC WITH LOCIGNORE TRUE , THEN IF NO LOS CES ANY CHANGE
                                        // IF WE HAVE A LOC CHANGE, THEN , REMOVED THE PDE ATTRIBUTES AFTER THE iNSERTION OF THE XMLNODE

                                        foreach (KeyValuePair<string, int> kvp in tempAtrribList[0].AttributeIndex)
                                        {
                                            // Create a new attribute for our element
                                            XmlAttribute attrib = xmlDoc.CreateAttribute(kvp.Key);
                                            #region ignoreLocFromIgnoreLocWorkaraound
                                            // With location changes ignored, Len and Len_D2D are
                                            // read from MasterXmlDoc.
                                            if (m_ignoreLocChanges)
                                            {
                                                if (kvp.Key == "Len" || kvp.Key == "Len_D2D")
                                                {
                                                    attrib.Value = QueryAttributeForGUID(InitialREfMap, kvp.Key);
                                                    // This continue also skips the append below, so Len
                                                    // and Len_D2D are left off the new element.
                                                    continue;   //( even when Len / Len_D2D are changed and LocIgnore thru PDE is set , the Len/Len_D2D wwont reflect the intial size (stored in TOXML ) and not changes )
                                                }
                                            }
                                            #endregion ignoreLocFromIgnoreLocWorkaraound
                                            if (kvp.Key == "PdeAction") attrib.Value = tmpSENSORCMD;
                                            else
                                            {
                                                if (kvp.Value < mergerd.Values.Count) attrib.Value = mergerd.Values[kvp.Value];
                                            }
                                            // Add this attribute to our node (only if value is not empty or null)
                                            if (!string.IsNullOrEmpty(attrib.Value))
                                                newElement.Attributes.Append(attrib);
                                        }

                                        // A purged element is reduced to IID, OtiGUID and
                                        // Purged="1". All other values are dropped.
                                        if (newElement.Attributes["Purged"] != null && newElement.Attributes["Purged"].Value =="1")
                                        {
                                            string iid = newElement.Attributes["IID"].Value;
                                            string OtiGUID = newElement.Attributes["OtiGUID"].Value;
                                            newElement.Attributes.RemoveAll();
                                            XmlAttribute attarib = xmlDoc.CreateAttribute("IID");
                                            attarib.Value = iid;
                                            newElement.Attributes.Append(attarib);
                                            XmlAttribute attarib2 = xmlDoc.CreateAttribute("OtiGUID");
                                            attarib2.Value = OtiGUID;
                                            newElement.Attributes.Append(attarib2);
                                            XmlAttribute attarib3 = xmlDoc.CreateAttribute("Purged");
                                            attarib3.Value = "1";
                                            newElement.Attributes.Append(attarib3);
                                        }
                                        
                                            if (mergerd.Values[tempAtrribList[0].AttributeIndex["PdeAction"]] != "Add" && CheckForIgnoreLoc(newElement, layout))
                                        {
                                            RemovePDEAttributes(ref newElement);
                                        }
                                        layout.AppendChild(newElement);
                                    }
                                }
                                // The reference command is only written for elements placed in the DIRECTED section
                                if (XMLSect == "DIRECTED")
                                {
                                    string RefNodeString = typeMatch.elementType;
                                    // One reference command per ID. The returned value is kept in
                                    // m_hRefHash keyed by that ID.
                                    if (!m_hRefHash.Contains(connectorMatch.ID))
                                    {
                                        string tmpgar;
                                        m_RefCmds.Append(m_GU.GetRefNode(RefNodeString, connectorMatch.ID, tmpIID, out tmpgar));
                                        m_hRefHash.Add(connectorMatch.ID, tmpgar);
                                    }
                                }

                            }
                            catch (Exception error)
                            {
                                // A failure on one element is shown and the loop moves on to the
                                // next element.
                                MessageBox.Show(error.Message);
                            }
                        } // For each merged results
                    }// else there are no elements found of this type
                }   // else this isnt a proxy type
            }   // For each component 
            // Save our file ... we have to

            xmlDoc.PreserveWhitespace = true;
            // Whitespace is preserved on every save so the existing file layout is kept.
            xmlDoc.Save(m_ToPSXmlPathAndName);
        }
        /// <summary>
        /// These are the location attribute names, in both plain and _D2D forms.
        /// </summary>
        private void InitLocAttributesList()
        {
            m_locAttributes = new HashSet<string>();
            m_locAttributes.Add("LocX_D2D");
            m_locAttributes.Add("LocY_D2D");
            m_locAttributes.Add("LocL_D2D");
            m_locAttributes.Add("LocT_D2D");
            m_locAttributes.Add("LocR_D2D");
            m_locAttributes.Add("LocB_D2D");
            m_locAttributes.Add("LocX");
            m_locAttributes.Add("LocY");
            m_locAttributes.Add("LocL");
            m_locAttributes.Add("LocT");
            m_locAttributes.Add("LocR");
            m_locAttributes.Add("LocB");
        }

        /// <summary>
        /// Looks up the attribute on the first MasterXmlDoc node with this OtiGUID. It returns an
        /// empty string when the node or the attribute is missing.
        /// </summary>
        private string QueryAttributeForGUID (string GUID, string attribute)
        {
            string attrib_value = string.Empty;
            string search = string.Format("//*[@OtiGUID = '{0}']", GUID);
            XmlNode parent = MasterXmlDoc.SelectSingleNode(search);
            if (null == parent)
                return attrib_value;

            if (parent.Attributes.GetNamedItem(attribute) != null)
                attrib_value = parent.Attributes.GetNamedItem(attribute).Value;

            return attrib_value;
        }
        /// <summary>
        /// Adds proxies under their network nodes in two passes. The first pass covers networks
        /// used as connection parents, and the second covers added or modified networks. A network
        /// handled in the first pass is skipped in the second.
        /// </summary>
        private void AddProxiesToLayout(string elementType, ref XmlDocument xmlDoc, ref XmlNode layout, ref List<ElementAttributes> attributeList, ref HashSet<string> hsModifedCXNetworks)
        {
            HashSet<string> hsMovedProxies = new HashSet<string>();
            ProxyTypeMatch proxyType = new ProxyTypeMatch();

            proxyType.elementType = elementType;
            // We only want the LAYOUT 
            List<XMLData> MergedItems = m_listFromPS.FindAll(proxyType.MatchesData);

            proxyType.pxyAttribList = ElementAttributeList.FindAll(proxyType.MatchesAttributes);

            // Save our file ... we have to
            xmlDoc.PreserveWhitespace = true;
            xmlDoc.Save(m_ToPSXmlPathAndName);

            if (hsProxiesUsedInConnections.Count > 0)
            {
                foreach (string net in hsProxiesUsedInConnections)
                {
                    string CXGuid = net;
                    if (ProxiesFromMerge.ContainsKey(CXGuid))
                    {
                        foreach (ProxiesClass pxy in ProxiesFromMerge[CXGuid])
                        {
                            Predicate<XMLData> lookforpxytype = null;
                            ProxyDataMatch proxyMatch;
                            proxyMatch = new ProxyDataMatch();
                            proxyMatch.proxyType = proxyType;
                            proxyMatch.pxy = pxy;
                            // Get all of the elements with thew properties we need (all PROXY
                            List<XMLData> listin = MergedItems.FindAll(lookforpxytype ?? (lookforpxytype = proxyMatch.MatchesProxy));
                            // A proxy is written only when exactly one returned item matches it.
                            // Zero or several matches are skipped.
                            if (listin.Count == 1)
                            {
                                // We only want the LAYOUT
                                // ' Create his element as we havent found parent nodes at this point
                                layout = xmlDoc.SelectSingleNode("//PDE//LAYOUT");
                                // if not found add special parameters so it goes to LAYOUT the location
                                string gndinditem = string.Format("//*[@OtiGUID ='{0}']", proxyMatch.pxy.CZNetOtiGUID);
                                string elemaction = "Modify";
                                // The proxy goes inside the network node with this OtiGUID. If
                                // that network is absent, the proxy is skipped.
                                layout = xmlDoc.SelectSingleNode(gndinditem);
                                if (layout == null)
                                {
                                    continue;
                                }
                                XmlNode addedElem = xmlDoc.CreateNode(XmlNodeType.Element, proxyType.elementType, null);
                                // This records that the network has been handled, so the
                                // modified-network pass does not add it twice.
                                hsMovedProxies.Add(proxyMatch.pxy.CZNetOtiGUID);
                                if (addedElem != null)
                                {
                                    // Go through our list of attributes for this element
                                    foreach (KeyValuePair<string, int> kvp in attributeList[0].AttributeIndex)
                                    {
                                        // Create a new attribute for our element
                                        XmlAttribute attrib = xmlDoc.CreateAttribute(kvp.Key);
                                        // If this is our PdeAction, set as "Modify"
                                        if (kvp.Key == "PdeAction") attrib.Value = elemaction;
                                        else
                                        {
                                            // Set our attribute's value
                                            if (kvp.Value < listin[0].AttributeValues.Count) attrib.Value = listin[0].AttributeValues[kvp.Value];
                                        }
                                        // Add this attribute to our node (only if value is not empty or null)
                                        if (!string.IsNullOrEmpty(attrib.Value))
                                            addedElem.Attributes.Append(attrib);
                                    }
                                    // Now that the element is built, add this element to our Layout
                                    layout.AppendChild(addedElem);
                                }
                            }
                        }
                    }
                }
            }
            foreach (string CXguid in  hsModifedCXNetworks)
            {
                string net = CXguid;
                string CXGuid = net;
                if (ProxiesFromMerge.ContainsKey(CXGuid))
                {
                    foreach (ProxiesClass pxy in ProxiesFromMerge[CXGuid])
                    {
                        Predicate<XMLData> lookforpxytype = null;
                        ProxyDataMatch proxyMatch;
                        proxyMatch = new ProxyDataMatch();
                        proxyMatch.proxyType = proxyType;
                        proxyMatch.pxy = pxy;
                        if (hsMovedProxies.Contains(proxyMatch.pxy.CZNetOtiGUID))
                            continue;

                        // Get all of the elements with thew properties we need (all PROXY
                        List<XMLData> listin = MergedItems.FindAll(lookforpxytype ?? (lookforpxytype = proxyMatch.MatchesProxy));
                        if (listin.Count == 1)
                        {
                            // We only want the LAYOUT
                            // ' Create his element as we havent found parent nodes at this point
                            layout = xmlDoc.SelectSingleNode("//PDE//LAYOUT");
                            // if not found add special parameters so it goes to LAYOUT the location
                            string gndinditem = string.Format("//*[@OtiGUID ='{0}']", proxyMatch.pxy.CZNetOtiGUID);
                            string elemaction = "Modify";
                            layout = xmlDoc.SelectSingleNode(gndinditem);
                            if (layout == null)
                            {
                                continue;
                            }
                            XmlNode addedElem = xmlDoc.CreateNode(XmlNodeType.Element, proxyType.elementType, null);

                            if (addedElem != null)
                            {
                                // Go through our list of attributes for this element
                                foreach (KeyValuePair<string, int> kvp in attributeList[0].AttributeIndex)
                                {
                                    // Create a new attribute for our element
                                    XmlAttribute attrib = xmlDoc.CreateAttribute(kvp.Key);
                                    // If this is our PdeAction, set as "Modify"
                                    if (kvp.Key == "PdeAction") attrib.Value = elemaction;
                                    else
                                    {
                                        // Set our attribute's value
                                        if (kvp.Value < listin[0].AttributeValues.Count) attrib.Value = listin[0].AttributeValues[kvp.Value];
                                    }
                                    // Add this attribute to our node (only if value is not empty or null)
                                    if (!string.IsNullOrEmpty(attrib.Value))
                                        addedElem.Attributes.Append(attrib);
                                }
                                // Now that the element is built, add this element to our Layout
                                layout.AppendChild(addedElem);
                            }
                        }
                    }
                }
            }
            // ' END OF ADDING THE PROXIES

        }

        /// <summary>
        /// Chooses the target section. Add with no parent or an unknown parent gives LAYOUT, and
        /// Add with a known parent gives DIRECTED. Other changes go to DIRECTED when a parent ID is
        /// given and to LAYOUT when not. Delete gives DUMPSTERS, and "None" gives an empty string.
        /// </summary>
        private string DetermineXMLSection(string action, string ID, string otiGUID, string ParentName, string ParentID)
        {
            string returnval = string.Empty;
            try
            {



                #region DetermineXMLDocSelectXPath
                // Branch out on the action - let the others (else) be written speciflically
                if (action != "None" && action != "Delete")
                {
                    // This case if do not have a parent, this means that this element is not connected to anyting and it is new ( written totally as a copy no parent)
                    // so this error is written to the CXXML file as LAYOUT to make it display in the proper place (even though physically its is not connected and its a file error)
                    if (ParentID == string.Empty && action == "Add")
                        return "LAYOUT";

                    // An added element whose parent is neither empty nor in m_hExistingNodes is
                    // also sent to LAYOUT, so an Add only reaches DIRECTED when its parent is
                    // already known.
                    if (ParentID != string.Empty && !m_hExistingNodes.Contains(ParentID) && action == "Add")
                        return "LAYOUT";


                    // if parent added or parent exists then I put it in the directed section
                    if (action == "Add" || m_hExistingNodes.Contains(ParentID))   // and exists [in TO but has changes]
                    {
                        returnval = "DIRECTED";
                    }
                    else // else we write the file 
                    {
                        if (ParentID == string.Empty)
                            returnval = "LAYOUT";
                        else
                            returnval = "DIRECTED";

                    }
                }
                else if (action == "Delete")
                {
                    // if the item is marked for expicit delete it only needs to be added to the dumpsters
                    returnval = "DUMPSTERS";
                }
                #endregion DetermineXMLDocSelectXPath
            }
            catch (Exception)
            {
            }

            return returnval;
        }
    }

}
