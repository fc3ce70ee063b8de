using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Xml;
using System.Collections;

namespace QuameVo
{
    public partial class MergeSync
    {
        #region class public methods

        /// <summary>
        /// Walks every element on the layout sheet of one exported project, builds one
        /// attribute-ordered XMLData row per element into _DataList, and fills the shared lookup
        /// tables used later to compare the two projects. mergeFile picks which side is being read:
        /// true fills the Merge/From collections, false fills the OLV/To collections. An element
        /// without an OtiGUID aborts the whole run with an ApplicationException.
        /// </summary>
        public void GetXmlLayout2(List<XMLData> _DataList, XmlDocument doc, Hashtable CompsList, ref Hashtable htParentOfAllElements,
            ref List<RemoteConnectorLocation> RemoteConnectorList, bool mergeFile)
        {
           
            XmlNode xNode_1, xListNode;
            XmlNodeList nodeList, childElementNodeList;
            XmlAttributeCollection coll;
            XmlAttributeCollection AttribElementCount;
            string strBuildString;
            string strElementName;

            int totalElementCount, attributeCount, ElementPlusIID;
            //Layout Sheet

            //first, get a list of all unique element names, sorted
            ArrayList ElementList = new ArrayList();
            string strPDEAction = "PdeAction";
            string strGroundSym = "GrdSymbol";
            string strGroundFont = "GrdFont";
            string strPDEGND = "PDEGndSymbol";
            string strProxyStat = "ProxyStatus";
            bool FromOLV = false;

           
            // FromOLV simply mirrors mergeFile; the two names are used interchangeably below, so
            // any branch on one must agree with the other.
            if (mergeFile)
                FromOLV = true;

            //mergeFile is set to true only when we are processing the Merge file, otherwise if we are processing ASBuilt or
            //PostSection this is set to false
          


            nodeList = doc.SelectNodes("//PDE//LAYOUT/* | //PDE//LAYOUT//CXNETWORK/* | //PDE//LAYOUT//CXMOTOR/*");

            // SelectNodes on a valid XPath returns an empty list rather than null for a normal
            // document, so an export with no layout elements falls through with nothing collected
            // rather than stopping here.
            if (nodeList == null)
                return;


            //get the element name for each unique element (but we are collecting the unique element name's/types from the PDE section (//PDE//LAYOUT))
            //This section of the code is only getting a list of element types that are on the Layout page ie):
            //<XFMR3WG> or <SYNGEN>
            //<XFMR3W> or <SYNGEN>
            //<PROXY> or <XFMR3W>
            //<BUS> or <SYNGEN>, etc, etc
            //We create a unique list of elements and sort them
            int iCount = nodeList.Count;
            // Only the element names are gathered here, so that each type is processed once below;
            // the sort fixes the order in which types are visited and therefore the order of rows
            // in _DataList.
            for (int iElCnt = 0; iElCnt < iCount; iElCnt++)
            {
                xListNode = nodeList[iElCnt];
                strBuildString = xListNode.Name.ToString();
                if (!ElementList.Contains(strBuildString))
                {
                    ElementList.Add(strBuildString);
                }
            }
            ElementList.Sort();

            //now create a list containing the attributes for each element type (i.e. each unique element must have the same attributes)
            //Get a list of every element type, sorted in alphabetical order, and create an ElementAttribute list that contains a list of attributes for 
            //each element type
            ElementAttributes elemType = new ElementAttributes();

            //So...in this loop, here we are iterating the element types found in MERG.XML, file in the case that
            //mergeFile is equal to true, otherwise if we are processing the data from the ASBuilt or PostSection project,
            foreach (object oElement in ElementList)
            {

                // Starts from an existing ElementAttributes entry for this type when one exists,
                // so the column order chosen by the first project read is reused and rows from
                // both projects line up by index.
                elemType = new ElementAttributes();             // create a new ElementAttribute object
                strElementName = oElement.ToString();
                elemType.ElementType = strElementName;          //Set element type
                bool found = false;
                foreach (ElementAttributes oAttr in ElementAttributeList)
                {
                    ElementAttributes theElementType = oAttr;
                    if (theElementType.ElementTypeExists(elemType))
                    {
                        found = true;       // set found to true indicating that we found the Element type
                        elemType = theElementType;
                        break;
                    }
                }

                // A type not seen before gets a fresh descriptor; note that ElementType is not set
                // on it here, so the later ElementTypeExists lookup at the end of the loop depends
                // on AddToAttributesList setting it.
                if (found == false)
                    elemType = new ElementAttributes();

                // The same element name is plugged into all three placeholders so elements
                // directly under LAYOUT and those nested one level inside a CXNETWORK or CXMOTOR
                // are all picked up together.
                strBuildString = string.Format("//PDE//LAYOUT/{0} | //PDE//LAYOUT//CXNETWORK/{1} | //PDE//LAYOUT//CXMOTOR/{2}", strElementName, strElementName, strElementName);

                //select the Element type in the XML file that we are processing
                childElementNodeList = null;
                childElementNodeList = doc.SelectNodes(strBuildString);     //get a list of all elements of a specific type from the Xml
                // Only used as a "does any element of this type exist" test and as a sample of its
                // attributes; the per-element attribute loop below is what actually extends the
                // column list.
                xNode_1 = doc.SelectSingleNode(strBuildString);                                 //get a single element, we only need this to get
                //a set of attribute names so that we can compare
                //one element to another to ensure that they all have the exact
                //same attributes

                if (xNode_1 == null)
                    continue;

                // CompsList is a Hashtable, so Add throws if the same element name is added twice
                // for one CompsList instance; callers need a fresh table per project.
                totalElementCount = childElementNodeList.Count;

                //So....we want to exclude grounding elements, as well as proxies which will be handled in seperate collections
                //because we are processing them first when we exchange circuits between projects, and then in this section we
                //are going to skip these elements, because they will cause duplicate records to be returned, and duplicate records
                //in our Update sheet would be a disaster....
                if (!(s_Grd_Elements.Contains(strElementName)))
                    CompsList.Add(oElement, totalElementCount);

                // attributeCount and ElementPlusIID are set here but ElementPlusIID is later
                // reused as a scratch variable for phase values and the ProxyStatus column index,
                // so its value here does not survive.
                AttribElementCount = xNode_1.Attributes;        // collection of Attributes for the element with the above query string statements

                attributeCount = AttribElementCount.Count;      // number of attributes of given element type
                ElementPlusIID = attributeCount + 1;            // used to provide a "next" increment value to allocate space
                foreach (XmlNode xNode_2 in childElementNodeList)
                {

                    // coll holds this element's own attributes; its "ID", "IID" and "OtiGUID"
                    // entries are read without null checks further down, so every element is
                    // expected to carry all three.
                    coll = xNode_2.Attributes;
                    XMLData oData = new XMLData();          //See below

                    // get list of parent nodes, but that are not Models or Circuits
                    if (xNode_2.ChildNodes.Count > 0)
                    {
                        // Child nodes are either sub-elements (for a CXNETWORK or CXMOTOR
                        // container) or data children such as Model, Load and StartDev, which are
                        // skipped because they are not diagram elements.
                        foreach (XmlNode oNode in xNode_2.ChildNodes)
                        {
                            if (oNode.Name == "Model" || oNode.Name == "Load"|| oNode.Name== "StartDev") // Neither model or circuit matter
                                continue;

                            // oNode.ParentNode is always xNode_2 here, so this test is really "is
                            // this element something other than LAYOUT", i.e. a container whose
                            // children get recorded with their container as parent.
                            if (oNode.ParentNode.Name != "LAYOUT")   // looking for parents other than LAYOUT
                            {
                                // Container data is captured per child so each child's OtiGUID
                                // maps back to the container's name, ID, IID and OtiGUID.
                                ParentNodes ParentData = new ParentNodes();
                                ParentData.ParentNodeName = oNode.ParentNode.Name;            // get parent name
                                // The container must carry ID and IID attributes; a missing one
                                // throws a NullReferenceException here.
                                ParentData.ParentNodeID = oNode.ParentNode.Attributes["ID"].Value;
                                ParentData.ParentNodeIID = oNode.ParentNode.Attributes["IID"].Value;    // get IID of parent

                                //if we find a CONTINUATION element, add the Gender to our ParentNodes object                                
                                if (oNode.Name == "CONTINUATION")
                                    ParentData.Gender = oNode.Attributes["Gender"].Value;

                                // A container without an OtiGUID is skipped for this child
                                // entirely, including the htParentOfAllElements entry just below,
                                // but the later entry at the end of the child loop still records
                                // the container name.
                                if (oNode.ParentNode.Attributes["OtiGUID"] != null)
                                    ParentData.ParentNodeOtiGUID = oNode.ParentNode.Attributes["OtiGUID"].Value;
                                else
                                    continue;

                                // Copy-project children go only into m_MergingParentNodes, keyed
                                // by the child's OtiGUID; Master-project children go into
                                // m_ParentNodes, and also into m_MergingParentNodes for the two
                                // import modes checked below. Existing keys are left unchanged, so
                                // the first parent seen for a GUID wins.
                                if (FromOLV)
                                {
                                    //If project is OLV(Copy) we have to see if that parent node is part of the Master project parent node list.
                                    if (!m_MergingParentNodes.ContainsKey(oNode.Attributes["OtiGUID"].Value))
                                        m_MergingParentNodes.Add(oNode.Attributes["OtiGUID"].Value, ParentData);
                                }
                                else
                                {
                                    //If project is not OLV (Master) project:
                                    //merge project add all Master projects CXNETWORK for future use.
                                    if (!m_ParentNodes.ContainsKey(oNode.Attributes["OtiGUID"].Value))
                                        m_ParentNodes.Add(oNode.Attributes["OtiGUID"].Value, ParentData);

                                    //Added this if because the CXNETWORK was not being added to 
                                    if (m_SyncCtrl.avevaImport == true || SPELImport)
                                    if (!m_MergingParentNodes.ContainsKey(oNode.Attributes["OtiGUID"].Value))
                                        m_MergingParentNodes.Add(oNode.Attributes["OtiGUID"].Value, ParentData);
                                }
                                // Maps the child's OtiGUID to the container's ID; this runs before
                                // the fallback below, so for nested elements the ID wins over the
                                // container's tag name.
                                if (htParentOfAllElements.ContainsKey(oNode.Attributes["OtiGUID"].Value) == false)
                                    htParentOfAllElements.Add(oNode.Attributes["OtiGUID"].Value, ParentData.ParentNodeID);

                            }
                            
                            // Fallback entry for children whose container was skipped; records the
                            // container's tag name rather than an ID.
                            if (htParentOfAllElements.ContainsKey(oNode.Attributes["OtiGUID"].Value) == false)
                                    htParentOfAllElements.Add(oNode.Attributes["OtiGUID"].Value, oNode.ParentNode.Name);

                        }
                    }

                    // Every element must carry an OtiGUID because it is the key used in all lookup
                    // tables; an export without it stops the merge instead of producing partial
                    // data.
                    if (xNode_2.Attributes["OtiGUID"] == null)
                    {
                        System.Windows.Forms.MessageBox.Show("Elements were found that do not contain an OtiGUID. Project Merge will not continue. Please re-export the merge file using Project Merge Export XML", "Project Merge Missing OtiGUIDS");
                        ApplicationException ex = new ApplicationException("ProcessAborted");
                        throw ex;            //kickout process. Also see "catch" in Button_Click
                    }

                    // Top-level elements are mapped to their parent's ID when the parent has one
                    // and otherwise to the parent's tag name, e.g. "LAYOUT" for elements placed
                    // directly on the sheet.
                    if (htParentOfAllElements.ContainsKey(xNode_2.Attributes["OtiGUID"].Value) == false)
                    {
                        if (xNode_2.ParentNode.Attributes["ID"] != null)
                            htParentOfAllElements.Add(xNode_2.Attributes["OtiGUID"].Value, xNode_2.ParentNode.Attributes["ID"].Value);
                        else
                            htParentOfAllElements.Add(xNode_2.Attributes["OtiGUID"].Value, xNode_2.ParentNode.Name);
                    }

                    //if element is a Continuation, get its GrdSymbol and add them to the list of RemoteConnected Tag locations
                    if (xNode_2.Name == "CONTINUATION")
                    {
                        // Records where each CONTINUATION sits: directly on the sheet, in which
                        // case both LocationID and LocationOtiGUID are the literal "LAYOUT", or
                        // inside a container, in which case the container must carry ID and
                        // OtiGUID.
                        RemoteConnectorLocation rcLocation = new RemoteConnectorLocation();
                        rcLocation.CLName = xNode_2.Attributes["ID"].Value;
                        rcLocation.Gender = xNode_2.Attributes["Gender"].Value;
                        rcLocation.Location = xNode_2.ParentNode.Name;
                        if (xNode_2.ParentNode.Name != "LAYOUT")
                        {
                            rcLocation.LocationID = xNode_2.ParentNode.Attributes["ID"].Value;
                            rcLocation.LocationOtiGUID = xNode_2.ParentNode.Attributes["OtiGUID"].Value;
                        }
                        else
                        {
                            rcLocation.LocationID = "LAYOUT";
                            rcLocation.LocationOtiGUID = "LAYOUT";
                        }
                        RemoteConnectorList.Add(rcLocation);
                    }
                    

                    // XmlAttributeCollection coll is for list of attributes the element object has.
                    foreach (XmlAttribute oAttr in coll)
                    {
                        // New attribute names seen on any element of this type are appended as new
                        // columns at index Count, so columns are only ever added, never reordered;
                        // rows built earlier for this type may have fewer values than later rows.
                        if (elemType.AttributeIndex.ContainsKey(oAttr.Name) == false)
                        {
                            elemType = AddToAttributesList(elemType, strElementName, oAttr.Name, elemType.AttributeIndex.Count);
                        }
                    }

                    // CXNETWORK always gets an extra ProxyStatus column, filled in below with
                    // "Modified" when its proxies differ between projects.
                    if (strElementName == "CXNETWORK")
                    {
                        if (elemType.AttributeIndex.ContainsKey(strProxyStat) == false)
                        {
                            elemType = AddToAttributesList(elemType, strElementName, strProxyStat, elemType.AttributeIndex.Count);
                        }
                        // Master and copy network GUIDs are kept in separate lists so networks
                        // present in only one project can be found later.
                        if (FromOLV == false)
                            MasterCXNETWORKS.Add(coll["OtiGUID"].Value);
                        else
                            CopyCXNETWORKS.Add(coll["OtiGUID"].Value);
                    }

                    // Grounding columns are appended after the element's own attributes; GrdSymbol
                    // and GrdFont are only added as empty columns here, and PDEGndSymbol is the
                    // column meant to hold the ground value later.
                    if (strElementName == "SYNGEN" || strElementName == "XFORM3W" || strElementName == "XFORM2W")
                    {
                        //Add the GrdSymbol attribute, if we find an element that is a SYNGEN or XFORM3W that will be the way we detect that
                        //an element that should be grounded
                        if (elemType.AttributeIndex.ContainsKey(strGroundSym) == false)
                        {
                            elemType = AddToAttributesList(elemType, strElementName, strGroundSym, elemType.AttributeIndex.Count);
                        }
                        //Add the Grounding Font attribute, this is used to generate the PDEGND attribute for the ground element
                        if (elemType.AttributeIndex.ContainsKey(strGroundFont) == false)
                        {
                            elemType = AddToAttributesList(elemType, strElementName, strGroundFont, elemType.AttributeIndex.Count);
                        }
                        //now add the PDEGND attribute, which is what we will actually use to update
                        if (elemType.AttributeIndex.ContainsKey(strPDEGND) == false)
                        {
                            elemType = AddToAttributesList(elemType, strElementName, strPDEGND, elemType.AttributeIndex.Count);
                        }
                    }
                    // XFORM2W is already covered by the branch above, so this check never adds
                    // anything new.
                    if (strElementName == "XFORM2W")
                    {                        
                        if (elemType.AttributeIndex.ContainsKey(strPDEGND) == false)
                        {
                            elemType = AddToAttributesList(elemType, strElementName, strPDEGND, elemType.AttributeIndex.Count);
                        }
                    }

                    // PROXY rows get extra columns linking each proxy to its owning network and
                    // its number; these columns must exist before the proxy tables at the end of
                    // this loop read them by index.
                    if (strElementName == "PROXY")
                    {
                        if (elemType.AttributeIndex.ContainsKey("CZNetOtiGUID") == false)
                            elemType = AddToAttributesList(elemType, strElementName, "CZNetOtiGUID", elemType.AttributeIndex.Count);
                        if (elemType.AttributeIndex.ContainsKey("CZNetIID") == false)
                            elemType = AddToAttributesList(elemType, strElementName, "CZNetIID", elemType.AttributeIndex.Count);
                        if (elemType.AttributeIndex.ContainsKey("ProxyNumber") == false)
                            elemType = AddToAttributesList(elemType, strElementName, "ProxyNumber", elemType.AttributeIndex.Count);
                    }

                    // Every type gets a PdeAction column last, left empty here because exported
                    // elements do not carry it.
                    if (elemType.AttributeIndex.ContainsKey(strPDEAction) == false)         // add PDE as Action
                        elemType = AddToAttributesList(elemType, strElementName, strPDEAction, elemType.AttributeIndex.Count);

                    //Now build an XmlData element, that contains the element type, current element ID, an xml element reference to the
                    //element node
                    oData.ElementID = coll["ID"].Value;
                    // Values are written in AttributeIndex order, with an empty string for columns
                    // this element lacks, so AttributeValues[i] always lines up with column i of
                    // its type.
                    oData.IID = coll["IID"].Value;
                    oData.ElementType = strElementName;
                    oData.OtiGuid = coll["OtiGUID"].Value;
                    foreach (KeyValuePair<string, int> OAtt in elemType.AttributeIndex)
                    {
                        if (coll[OAtt.Key] != null)
                            oData.AttributeValues.Add(coll[OAtt.Key].Value);
                        else
                            oData.AttributeValues.Add("");
                    }

                    #region Phase Change

                    // Determine if element has a Phase Change
                    //if we are handling the Master project
                    try
                    {
                        // Despite the inline note, this branch runs when mergeFile is true. That
                        // pass records each element's phase keyed by OtiGUID; the other pass then
                        // compares against it. Types with a Phase column use that column and
                        // others fall back to PhaseConnection. Which pass runs first decides
                        // whether comparisons find anything.
                        if (FromOLV) //Master project
                        {
                            //Check first to see if we have a phase element, to ensure that we are collecting phase data
                            //for each element type
                            if (elemType.AttributeIndex.ContainsKey("Phase"))
                            {
                                //if we can't find the element's Oti GUID in the ElementAndPhase dictionary, add it and it's phase
                                //value
                                if (!ElementAndPhase.TryGetValue(oData.AttributeValues[elemType.AttributeIndex["OtiGUID"]], out ElementPlusIID))
                                {
                                    // An empty or non-numeric phase makes Convert.ToInt32 throw;
                                    // the empty catch below swallows it, so such elements are left
                                    // out of the phase comparison.
                                    ElementPlusIID = Convert.ToInt32(oData.AttributeValues[elemType.AttributeIndex["Phase"]]);
                                    ElementAndPhase.Add(oData.AttributeValues[elemType.AttributeIndex["OtiGUID"]], ElementPlusIID);
                                }
                            }
                            else if (elemType.AttributeIndex.ContainsKey("PhaseConnection"))
                            {
                                //if we can't find the element's Oti GUID in the ElementAndPhase dictionary, add it and it's phase
                                //value
                                if (!ElementAndPhase.TryGetValue(oData.AttributeValues[elemType.AttributeIndex["OtiGUID"]], out ElementPlusIID))
                                {
                                    ElementPlusIID = Convert.ToInt32(oData.AttributeValues[elemType.AttributeIndex["PhaseConnection"]]);
                                    ElementAndPhase.Add(oData.AttributeValues[elemType.AttributeIndex["OtiGUID"]], ElementPlusIID);
                                }
                            }                            
                        }
                        else  //we are handling the merge project
                        {
                            //If we found the element on the MERGE project, we need to compare phase values, if we are on the OLV project
                            //and we didn't find it on the MERGE project, then we don't care (we only are adding or changing on the merge
                            //project, we should not update this element if it no longer exists in the ASBuilt project
                            //key is OtiGUID, value = phase
                            if (ElementAndPhase.TryGetValue(oData.AttributeValues[elemType.AttributeIndex["OtiGUID"]], out ElementPlusIID))
                            {
                                //if this is the case, then we need to compare our phase values to our merge phase values
                                if (elemType.AttributeIndex.ContainsKey("Phase"))
                                {                                                                       
                                    // Only elements present in both projects can land in
                                    // ElementsWithPhaseChange; elements missing from the stored
                                    // table are ignored.
                                    if (ElementPlusIID != Convert.ToInt32(oData.AttributeValues[elemType.AttributeIndex["Phase"]]))                                    
                                    ElementsWithPhaseChange.Add(oData.AttributeValues[elemType.AttributeIndex["OtiGUID"]]);
                                }
                                else if (elemType.AttributeIndex.ContainsKey("PhaseConnection"))
                                {
                                    if (ElementPlusIID != Convert.ToInt32(oData.AttributeValues[elemType.AttributeIndex["PhaseConnection"]]))
                                     ElementsWithPhaseChange.Add(oData.AttributeValues[elemType.AttributeIndex["OtiGUID"]]);
                                }                                
                            }
                        }
                    }
                    catch (Exception e)
                    {

                    }
                    #endregion

                    //If we are handling a CXNETWORK element
                    //Get item at the index position of the attribute "ProxyStatus" value and assign it to ElementPlusIID
                    if (strElementName == "CXNETWORK")
                    {                       
                        // ElementPlusIID is reused here as the column index of ProxyStatus so the
                        // status can be written straight into this row.
                        ElementPlusIID = elemType.AttributeIndex[strProxyStat];
                        XmlNodeList xmll = xNode_2.SelectNodes("PROXY");

                        // Only PROXY nodes directly under this network are counted. A network with
                        // no proxies never gets a status.
                        if (xmll.Count > 0)
                        {
                            // Proxies are not displayed on the PrintLayout page and because of this their status will not change.
                            // However, if the terminals are swapped the projects will not be synchronized so the proxies need to 
                            // be involved in this manner.
                            string strOtiGuid = xNode_2.Attributes["OtiGUID"].Value;

                            if (FromOLV == true)
                            {

                                // The merge pass stores each network's proxy count and each
                                // proxy's LocX/LocY keyed by ProxyNumber. Proxies without a
                                // ProxyNumber are counted but not located, and a repeated
                                // ProxyNumber or network GUID throws on Add.
                                ProxyModification pm = new ProxyModification();
                                pm.NumberOfProxies = xmll.Count;
                                foreach (XmlNode xml in xmll)
                                {
                                    xNode_1 = xml;
                                    ProxyLocXY PLXY = new ProxyLocXY();
                                    if (xNode_1.Attributes["LocX"] != null)
                                    {
                                        PLXY.LocX = xNode_1.Attributes["LocX"].Value;
                                    }
                                    if (xNode_1.Attributes["LocY"] != null)
                                    {
                                        PLXY.LocY = xNode_1.Attributes["LocY"].Value;
                                    }
                                    if (xNode_1.Attributes["ProxyNumber"] != null)
                                    {
                                        pm.ProxyNLoc.Add(xNode_1.Attributes["ProxyNumber"].Value, PLXY);
                                    }
                                }
                                // Keyed by the network's OtiGUID so the other pass can find the
                                // same network by GUID.
                                ProxyMods.Add(strOtiGuid, pm);
                            }
                            else
                            {
                                // This pass compares against what the merge pass stored. A
                                // different proxy count, or a matching ProxyNumber at a different
                                // position, marks the network "Modified". A ProxyNumber not stored
                                // before is not counted as a change.
                                if (ProxyMods.Count > 0)
                                {
                                    if (ProxyMods.ContainsKey(strOtiGuid))
                                    {
                                        foreach (XmlNode xml in xmll)
                                        {
                                            xNode_1 = xml;
                                            // Here LocX, LocY and ProxyNumber are read without
                                            // null checks, unlike the merge pass, so every proxy
                                            // must carry them.
                                            string LocX = xNode_1.Attributes["LocX"].Value;
                                            string LocY = xNode_1.Attributes["LocY"].Value;
                                            // if different number of proxies then it is modified
                                            if (ProxyMods[strOtiGuid].NumberOfProxies != xmll.Count)
                                            {
                                                oData.AttributeValues[ElementPlusIID] = "Modified";
                                                break;
                                            }

                                            string inum = xNode_1.Attributes["ProxyNumber"].Value;
                                            // same number of proxies so check if this number of proxies is in the list
                                            if (ProxyMods[strOtiGuid].ProxyNLoc.ContainsKey(inum))
                                            {
                                                // same number of proxies so check if this number of proxies has the same x,y location
                                                if (ProxyMods[strOtiGuid].ProxyNLoc[inum].LocX != LocX || ProxyMods[strOtiGuid].ProxyNLoc[inum].LocY != LocY)
                                                {
                                                    oData.AttributeValues[ElementPlusIID] = "Modified";
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    //For all other elements, reset the value of the "Revision" attribute to "0"
                    if (elemType.AttributeIndex.ContainsKey("Revision"))
                    {
                        // A row value is an empty string rather than null when the element lacks
                        // Revision, so in practice any type with a Revision column gets "0" here.
                        if (oData.AttributeValues[elemType.AttributeIndex["Revision"]] != null)
                            oData.AttributeValues[elemType.AttributeIndex["Revision"]] = "0";
                    }

                    //Special case for BUS and DCBUS elements, handle the Len and Node attributes.
                    if (strElementName == "BUS" || strElementName == "DCBUS")
                    {
                        // BUS and DCBUS rows overwrite Len and Node from the element itself; Len
                        // must exist both as a column and as an attribute, or this throws.
                        oData.AttributeValues[elemType.AttributeIndex["Len"]] = xNode_2.Attributes["Len"].Value;
                        if (xNode_2.Attributes["Node"] != null)
                            oData.AttributeValues[elemType.AttributeIndex["Node"]] = xNode_2.Attributes["Node"].Value;
                        if (elemType.AttributeIndex.ContainsKey("DataRevs"))
                        {
                            // DataRevs and Color are forced to "0" for every type in the branches
                            // below, so differences in those attributes never show up when rows
                            // are compared.
                            if (oData.AttributeValues[elemType.AttributeIndex["DataRevs"]] != null)
                                oData.AttributeValues[elemType.AttributeIndex["DataRevs"]] = "0";
                        }
                        if (elemType.AttributeIndex.ContainsKey("Color"))
                        {
                            if (oData.AttributeValues[elemType.AttributeIndex["Color"]] != null)
                                oData.AttributeValues[elemType.AttributeIndex["Color"]] = "0";
                        }
                        _DataList.Add(oData);
                    }
                    //Special case for CXMOTOR elements, handle the DC element
                    else if (strElementName == "CXMOTOR")
                    {
                        // For CXMOTOR, DC is copied only when present; the column lookup would
                        // throw if DC is an attribute but not yet a column, which cannot happen
                        // since every attribute was added as a column above.
                        if (xNode_2.Attributes["DC"] != null)
                        {
                            oData.AttributeValues[elemType.AttributeIndex["DC"]] = xNode_2.Attributes["DC"].Value;
                        }
                        if (elemType.AttributeIndex.ContainsKey("DataRevs"))
                        {
                            if (oData.AttributeValues[elemType.AttributeIndex["DataRevs"]] != null)
                                oData.AttributeValues[elemType.AttributeIndex["DataRevs"]] = "0";
                        }
                        if (elemType.AttributeIndex.ContainsKey("Color"))
                        {
                            if (oData.AttributeValues[elemType.AttributeIndex["Color"]] != null)
                                oData.AttributeValues[elemType.AttributeIndex["Color"]] = "0";
                        }
                        _DataList.Add(oData);
                    }
                    else if (strElementName == "CABLE")
                    {
                        if (elemType.AttributeIndex.ContainsKey("DataRevs"))
                        {
                            if (oData.AttributeValues[elemType.AttributeIndex["DataRevs"]] != null)
                                oData.AttributeValues[elemType.AttributeIndex["DataRevs"]] = "0";
                        }
                        if (elemType.AttributeIndex.ContainsKey("Color"))
                        {
                            if (oData.AttributeValues[elemType.AttributeIndex["Color"]] != null)
                                oData.AttributeValues[elemType.AttributeIndex["Color"]] = "0";
                        }
                        _DataList.Add(oData);
                    }
                    else
                    {
                        if (elemType.AttributeIndex.ContainsKey("DataRevs"))
                        {
                            if (oData.AttributeValues[elemType.AttributeIndex["DataRevs"]] != null)
                                oData.AttributeValues[elemType.AttributeIndex["DataRevs"]] = "0";
                        }
                        if (elemType.AttributeIndex.ContainsKey("Color"))
                        {
                            if (oData.AttributeValues[elemType.AttributeIndex["Color"]] != null)
                                oData.AttributeValues[elemType.AttributeIndex["Color"]] = "0";
                        }
                        _DataList.Add(oData);
                    }

                    // Identity tables are split by pass: ElementDataFrom/GroundingFrom for the
                    // merge file and ElementDataTo/GroundingTo otherwise. Grounding elements and
                    // proxies are excluded, as they are tracked in their own tables.
                    if (mergeFile)
                    {
                        if (!(s_Grd_Elements.Contains(strElementName) || s_Proxies.Contains(strElementName)))
                        {
                            ElementIdentity oEle = new ElementIdentity();
                            oEle.ElementType = xNode_2.Name;
                            oEle.GUID = oData.AttributeValues[elemType.AttributeIndex["OtiGUID"]];
                            oEle.ID = oData.ElementID;
                            oEle.IID = oData.AttributeValues[elemType.AttributeIndex["IID"]];

                            int temp = -1;
                            // Having a GrdSymbol column marks a type as groundable, so every
                            // SYNGEN, XFORM3W and XFORM2W is recorded by GUID with its IID.
                            if (elemType.AttributeIndex.TryGetValue("GrdSymbol", out temp) == true)
                            {
                                if (!GroundingFrom.ContainsKey(oEle.GUID))
                                    GroundingFrom.Add(oEle.GUID, oEle.IID);
                            }
                            if (!ElementDataFrom.ContainsKey(oEle.GUID))
                                ElementDataFrom.Add(oEle.GUID, oEle);
                        }
                        // Proxies are grouped by owning network, once by the network's IID and
                        // once by its OtiGUID; both dictionaries share the same list object, so
                        // adding to one adds to the other.
                        if (s_Proxies.Contains(strElementName))
                        {
                            ProxiesClass p = new ProxiesClass();                                 
                            int temp = -1;
                            if (elemType.AttributeIndex.TryGetValue("CZNetOtiGUID", out temp) == true)
                            {
                                p.ProxyIID = oData.AttributeValues[elemType.AttributeIndex["IID"]];
                                p.CZNetOtiGUID = oData.AttributeValues[elemType.AttributeIndex["CZNetOtiGUID"]];
                                p.CZNetIID = oData.AttributeValues[elemType.AttributeIndex["CZNetIID"]];
                                p.ProxyOtiGUID = oData.AttributeValues[elemType.AttributeIndex["OtiGUID"]];
                                p.ProxyNumber = oData.AttributeValues[elemType.AttributeIndex["ProxyNumber"]];
                                // The OtiGUID dictionary is indexed without a check, relying on
                                // networks having a one-to-one IID and OtiGUID pairing; a network
                                // seen under a new OtiGUID but a known IID throws here.
                                if (ProxiesFromMerge.ContainsKey(p.CZNetIID))
                                {
                                        ProxiesFromMerge[p.CZNetIID].Add(p); 
                                     ProxiesFromMergeByOtiGUID[p.CZNetOtiGUID].Add(p);                                  
                                }
                                else
                                {
                                    List<ProxiesClass> listOfProxies = new List<ProxiesClass>();                                    
                                    listOfProxies.Add(p);                                    
                                    ProxiesFromMerge.Add(p.CZNetIID, listOfProxies);
                                    ProxiesFromMergeByOtiGUID.Add(p.CZNetOtiGUID, listOfProxies);                                    
                                }                                
                            }
                        }
                    }
                    else
                    {
                        if (!(s_Grd_Elements.Contains(strElementName) || s_Proxies.Contains(strElementName)))
                        {
                            ElementIdentity oEle = new ElementIdentity();
                            oEle.ElementType = xNode_2.Name;
                            oEle.GUID = oData.AttributeValues[elemType.AttributeIndex["OtiGUID"]];
                            oEle.ID = oData.ElementID;
                            oEle.IID = oData.AttributeValues[elemType.AttributeIndex["IID"]];
                            int temp = -1;
                            if (elemType.AttributeIndex.TryGetValue("GrdSymbol", out temp) == true)
                            {
                                if (!GroundingTo.ContainsKey(oEle.GUID))
                                    GroundingTo.Add(oEle.GUID, oEle.IID);
                            }
                            if (!ElementDataTo.ContainsKey(oEle.GUID))
                                ElementDataTo.Add(oEle.GUID, oEle);

                        }
                        if (s_Proxies.Contains(strElementName))
                        {
                            ProxiesClass p = new ProxiesClass();
                            int temp = -1;
                            if (elemType.AttributeIndex.TryGetValue("CZNetOtiGUID", out temp) == true)
                            {
                                p.ProxyIID = oData.AttributeValues[elemType.AttributeIndex["IID"]];
                                p.CZNetOtiGUID = oData.AttributeValues[elemType.AttributeIndex["CZNetOtiGUID"]];
                                p.CZNetIID = oData.AttributeValues[elemType.AttributeIndex["CZNetIID"]];
                                p.ProxyOtiGUID = oData.AttributeValues[elemType.AttributeIndex["OtiGUID"]];
                                p.ProxyNumber = oData.AttributeValues[elemType.AttributeIndex["ProxyNumber"]];
                                // Same grouping as above, for the OLV (non-merge) pass, with the
                                // same shared-list and one-to-one IID/OtiGUID assumption.
                                if (ProxiesFromOLV.ContainsKey(p.CZNetIID))
                                {
                                    ProxiesFromOLV[p.CZNetIID].Add(p);
                                    ProxiesFromOLVByOtiGUID[p.CZNetOtiGUID].Add(p);
                                }
                                else
                                {
                                    List<ProxiesClass> listOfProxies = new List<ProxiesClass>();
                                    listOfProxies.Add(p);
                                    ProxiesFromOLV.Add(p.CZNetIID, listOfProxies);
                                    ProxiesFromOLVByOtiGUID.Add(p.CZNetOtiGUID, listOfProxies);
                                }
                            }
                        }
                    }
                }



                // This code will change the Attributes list to a new list if there is more attributes.  Attributes like PDEAction are being added but not SeqNo for BUS Nodes.
                // This causes queries to error for Upgrade and prepare files.
                // I changed the IF statement so that ALL element types that have new element attributes the old list will be replaced by the one that includes all.
                if (elemType.AttributeIndex.Count > 0)
                {
                    // After all elements of a type, the richer descriptor wins. If a stored entry
                    // has fewer columns, its index is cleared and the new descriptor is appended.
                    // The old entry then stays in the list with an empty index, so later lookups
                    // by type can hit it first.
                    found = false;
                    foreach (ElementAttributes oAttr in ElementAttributeList)
                    {
                        ElementAttributes theElementType = oAttr;
                        if (theElementType.ElementTypeExists(elemType))
                        {
                            found = true;
                            if (theElementType.AttributeIndex.Count < elemType.AttributeIndex.Count)
                            {
                                // replace old ElementType with new one that has more attributes
                                theElementType.AttributeIndex = new Dictionary<string, int>();      // kill old attribute description
                                ElementAttributeList.Add(elemType);                                // add new ElementType
                                break;
                            }
                        }
                    }
                    // No stored entry matched: this type is new, so its descriptor is added.
                    if (found == false)
                        ElementAttributeList.Add(elemType);                                        // added new ElementType
                }
            }
        }



        #endregion 

        #region private methods

        /// <summary>
        /// Key = element type [CXNETWORK, BUS, XFMR3W, etc]
        /// Value = element IID
        /// </summary>
        /// <param name="elementType"></param>
        /// <param name="IID"></param>
        /// <returns></returns>
        private string GetOtiGuidForElement(string elementType, string ID, string IID, string pin, bool bMasterProject)
        {
            //need to handle this situation.  There are two elements BUS and NODE, but the elements on the Master/Update project 
            //that can be compared ARE CXMOTOR
            if (elementType == "NOTABUS")
                elementType = "CXMOTOR";

            // Looks up the OtiGUID of an element by type and IID (or, for PROXY, by owning network
            // IID and proxy number, which is what pin carries here); returns an empty string when
            // nothing matches. bMasterProject picks the merge-file tables (From/Merge) when true
            // and the OLV tables (To) when false. A linear scan is used because the tables are
            // keyed by GUID, not IID.
            string strFind = "";
            if (bMasterProject == false)
            {
                if (elementType != "PROXY")
                {
                    foreach (KeyValuePair<string, ElementIdentity> kvp in ElementDataTo)
                    {
                        KeyValuePair<string, ElementIdentity> s = kvp;

                        if (s.Value.ElementType == elementType && s.Value.IID == IID)
                        {
                            strFind = s.Key;
                            break;
                        }
                    }
                }
                else
                {

                    // For proxies, IID is the owning network's IID, matching how ProxiesFromOLV is
                    // keyed.
                    if (ProxiesFromOLV.Count > 0 && ProxiesFromOLV.ContainsKey(IID))
                    {
                        List<ProxiesClass> pclist = ProxiesFromOLV[IID];
                        foreach (ProxiesClass p in pclist)
                        {
                            ProxiesClass pc = p;
                            if (pc.ProxyNumber == pin)
                            {
                                strFind = pc.ProxyOtiGUID;
                                break;
                            }
                        }
                    }
                }
            }
            else
            {
                if (elementType != "PROXY")
                {
                    foreach (KeyValuePair<string, ElementIdentity> kvp in ElementDataFrom)
                    {
                        KeyValuePair<string, ElementIdentity> s = kvp;
                        if (s.Value.ElementType == elementType && s.Value.IID == IID)
                        {
                            strFind = s.Key;
                            break;
                        }
                    }
                }
                else
                {
                    // Same proxy lookup against the merge-file tables.
                    if (ProxiesFromMerge.Count > 0)
                    {
                        if (ProxiesFromMerge.ContainsKey(IID))
                        {
                            List<ProxiesClass> pclist = ProxiesFromMerge[IID];
                            foreach (ProxiesClass p in pclist)
                            {
                                ProxiesClass pc = p;
                                if (pc.ProxyNumber == pin)
                                {
                                    strFind = pc.ProxyOtiGUID;
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            return strFind;
        }

        /// <summary>
        /// Records one remote connector link from a connection row: which connector it is and which
        /// element sits on each of its two ends. bFrom selects the From tables (true) or the To
        /// tables (false). bReverseLookup stays true when the From side is the real element and the
        /// To side is the CONTINUATION; it is set false when the From side is the connector itself.
        /// </summary>
        private void GetRemoteConnectorData(ConnectionsList tConnList, bool bFrom)
        {
            // bReverseLookup is only changed inside the FindAll delegates, so it becomes accurate
            // only after a FindAll has actually called its delegate at least once; with an empty
            // list it stays true.
            bool bReverseLookup = true;
            List<ElementAttributes> listEle;
            List<XMLData> listXMLData;
            if (bFrom == true)
            {
               listEle = ElementAttributeList.FindAll(delegate(ElementAttributes ea)
                {
                    string strFindElem = tConnList.FromElement;
                    if (tConnList.FromElement == "CONTINUATION")
                    {
                        strFindElem = tConnList.ToElement;
                        bReverseLookup = false;
                    }
                    return ea.ElementType == strFindElem;
                });

               // Both the From and To branches search m_listFromPS, so the same element list is
               // checked for either side.
               listXMLData = m_listFromPS.FindAll(delegate(XMLData ea)
                {
                    string strFindElem = tConnList.FromElement;
                    string strFindID = tConnList.FromID;
                    if (tConnList.FromElement == "CONTINUATION")
                    {
                        strFindElem = tConnList.ToElement;
                        strFindID = tConnList.ToID;
                        bReverseLookup = false;
                    }
                    return ea.ElementType == strFindElem && ea.ElementID == strFindID;
                });

                // The first element linked to a connector fills Element1; any later one overwrites
                // Element2, so a connector is assumed to join at most two elements.
                if (listXMLData.Count > 0)
                {
                    RemoteConnectors RCFrom = new RemoteConnectors();
                    if (bReverseLookup == true)
                    {
                        RCFrom.ID = tConnList.ToID;
                        RCFrom.Pin = tConnList.ToPin;
                        RCFrom.PinToElement = tConnList.FromElement;
                        RCFrom.PinToID = tConnList.FromID;
                        RCFrom.PinToOtiGUID = tConnList.FromOtiGuid;
                        RCFrom.ConnectorOtiGUID = tConnList.ToOtiGuid;
                        if (RemoteConnectorsListFrom.ContainsKey(RCFrom.ConnectorOtiGUID) == false)
                        {
                            ConnecterAndElements cas = new ConnecterAndElements();
                            cas.Element1 = RCFrom.PinToID;
                            cas.Element1Type = RCFrom.PinToElement;
                            cas.Element1OtiGUID = RCFrom.PinToOtiGUID;
                            // Element1IID takes ToIID, the connector's IID, not the element's; the
                            // forward branch below uses FromIID the same way, also the connector's
                            // side.
                            cas.Element1IID = tConnList.ToIID;
                            RemoteConnectorsListFrom.Add(RCFrom.ConnectorOtiGUID, cas);
                        }
                        else
                        {
                            RemoteConnectorsListFrom[RCFrom.ConnectorOtiGUID].Element2 = RCFrom.PinToID;
                            RemoteConnectorsListFrom[RCFrom.ConnectorOtiGUID].Element2Type = RCFrom.PinToElement;
                            RemoteConnectorsListFrom[RCFrom.ConnectorOtiGUID].Element2OtiGUID = RCFrom.PinToOtiGUID;
                            RemoteConnectorsListFrom[RCFrom.ConnectorOtiGUID].Element2IID = tConnList.ToIID;
                        }
                    }
                    else
                    {
                        RCFrom.ID = tConnList.FromID;
                        RCFrom.Pin = tConnList.FromPin;
                        RCFrom.PinToElement = tConnList.ToElement;
                        RCFrom.PinToID = tConnList.ToID;
                        RCFrom.PinToOtiGUID = tConnList.ToOtiGuid;
                        RCFrom.ConnectorOtiGUID = tConnList.FromOtiGuid;

                        if (RemoteConnectorsListFrom.ContainsKey(RCFrom.ConnectorOtiGUID) == false)
                        {
                            ConnecterAndElements cas = new ConnecterAndElements();
                            cas.Element1 = RCFrom.PinToID;
                            cas.Element1Type = RCFrom.PinToElement;
                            cas.Element1OtiGUID = RCFrom.PinToOtiGUID;
                            cas.Element1IID = tConnList.FromIID;
                            RemoteConnectorsListFrom.Add(RCFrom.ConnectorOtiGUID, cas);
                        }
                        else
                        {
                            RemoteConnectorsListFrom[RCFrom.ConnectorOtiGUID].Element2 = RCFrom.PinToID;
                            RemoteConnectorsListFrom[RCFrom.ConnectorOtiGUID].Element2Type = RCFrom.PinToElement;
                            RemoteConnectorsListFrom[RCFrom.ConnectorOtiGUID].Element2OtiGUID = RCFrom.PinToOtiGUID;
                            RemoteConnectorsListFrom[RCFrom.ConnectorOtiGUID].Element2IID = tConnList.FromIID;
                        }
                    }
                }
            }
            else
            {
                
                // The To branch repeats the From type/ID lookup so that bReverseLookup is set the
                // same way before building the record.
                listEle = ElementAttributeList.FindAll(delegate(ElementAttributes ea)
                {
                    string strFindElem = tConnList.FromElement;
                    if (tConnList.FromElement == "CONTINUATION")
                    {
                        strFindElem = tConnList.ToElement;
                        bReverseLookup = false;
                    }
                    return ea.ElementType == strFindElem;
                });

                listXMLData = m_listFromPS.FindAll(delegate(XMLData ea)
                {
                    string strFindElem = tConnList.FromElement;
                    string strFindID = tConnList.FromID;
                    if (tConnList.FromElement == "CONTINUATION")
                    {
                        strFindElem = tConnList.ToElement;
                        strFindID = tConnList.ToID;
                        bReverseLookup = false;
                    }
                    return ea.ElementType == strFindElem && ea.ElementID == strFindID;
                });

                if (listXMLData.Count > 0)
                {
                    RemoteConnectors RCTo = new RemoteConnectors();
                    if (bReverseLookup == true)
                    {
                        List<ElementAttributes> lstEle = ElementAttributeList.FindAll(delegate(ElementAttributes ea)
                        {
                            return ea.ElementType == "CONTINUATION";
                        }
                        );
                        // Matches the connection against CONTINUATION rows by RefNo and a ContType
                        // of "2" on this side, "1" in the other branch. The column indexes come
                        // from the CONTINUATION descriptor in lstEle. An empty listEle throws.
                        List<XMLData> xmlList = m_listFromPS.FindAll(delegate(XMLData ea)
                        {
                            return (ea.ElementType == "CONTINUATION" && ea.AttributeValues[lstEle[0].AttributeIndex["RefNo"]] == tConnList.ToID && ea.AttributeValues[lstEle[0].AttributeIndex["ContType"]] == "2");
                        }
                        );
                        // No matching continuation means this connection is not recorded at all.
                        if (xmlList.Count == 0)
                            return;

                        // RemoteConTo is keyed by the connected element's OtiGUID, so only the
                        // first connection seen per element is recorded here and later ones are
                        // ignored.
                        if (RemoteConTo.ContainsKey(listXMLData[0].AttributeValues[listEle[0].AttributeIndex["OtiGUID"]]) == false)
                        {
                            RCTo.ID = tConnList.ToID;
                            RCTo.Pin = tConnList.ToPin;
                            RCTo.PinToElement = tConnList.FromElement;
                            RCTo.PinToID = tConnList.FromID;
                            RCTo.PinToOtiGUID = listXMLData[0].AttributeValues[listEle[0].AttributeIndex["OtiGUID"]];
                            RCTo.ConnectorOtiGUID = xmlList[0].AttributeValues[lstEle[0].AttributeIndex["OtiGUID"]];
                            RemoteConTo.Add(RCTo.PinToOtiGUID, RCTo);
                            if (RemoteConnectorsListTo.ContainsKey(RCTo.ConnectorOtiGUID) == false)
                            {
                                ConnecterAndElements cas = new ConnecterAndElements();
                                // Element1 and Element2 take the connected element's ID from
                                // RCTo.PinToID.
                                cas.Element1 = RCTo.PinToID;
                                cas.Element1Type = RCTo.PinToElement;
                                cas.Element1OtiGUID = RCTo.PinToOtiGUID;
                                cas.Element1IID = tConnList.ToIID;
                                RemoteConnectorsListTo.Add(RCTo.ConnectorOtiGUID, cas);
                            }
                            else
                            {
                                RemoteConnectorsListTo[RCTo.ConnectorOtiGUID].Element2 = RCTo.PinToID;
                                RemoteConnectorsListTo[RCTo.ConnectorOtiGUID].Element2Type = RCTo.PinToElement;
                                RemoteConnectorsListTo[RCTo.ConnectorOtiGUID].Element2OtiGUID = RCTo.PinToOtiGUID;
                                RemoteConnectorsListTo[RCTo.ConnectorOtiGUID].Element2IID = tConnList.ToIID;
                            }
                        }
                    }
                    else
                    {
                        List<ElementAttributes> lstEle = ElementAttributeList.FindAll(delegate(ElementAttributes ea)
                        {
                            return ea.ElementType == "CONTINUATION";
                        }
                        );
                        List<XMLData> xmlList = m_listFromPS.FindAll(delegate(XMLData ea)
                        {
                            return (ea.ElementType == "CONTINUATION" && ea.AttributeValues[lstEle[0].AttributeIndex["RefNo"]] == tConnList.FromID && ea.AttributeValues[lstEle[0].AttributeIndex["ContType"]] == "1");
                        }
                        );
                        if (xmlList.Count == 0)
                            return;

                        // Same steps as above with the From and To sides swapped, matching
                        // ContType "1".
                        if (RemoteConTo.ContainsKey(listXMLData[0].AttributeValues[listEle[0].AttributeIndex["OtiGUID"]]) == false)
                        {
                            RCTo.ID = tConnList.FromID;
                            RCTo.Pin = tConnList.FromPin;
                            RCTo.PinToElement = tConnList.ToElement;
                            RCTo.PinToID = tConnList.ToID;
                            RCTo.PinToOtiGUID = listXMLData[0].AttributeValues[listEle[0].AttributeIndex["OtiGUID"]];
                            RCTo.ConnectorOtiGUID = xmlList[0].AttributeValues[lstEle[0].AttributeIndex["OtiGUID"]];
                            RemoteConTo.Add(RCTo.PinToOtiGUID, RCTo);
                            if (RemoteConnectorsListTo.ContainsKey(RCTo.ConnectorOtiGUID) == false)
                            {
                                ConnecterAndElements cas = new ConnecterAndElements();
                                cas.Element1 = RCTo.PinToID;
                                cas.Element1Type = RCTo.PinToElement;
                                cas.Element1OtiGUID = RCTo.PinToOtiGUID;
                                cas.Element1IID = tConnList.FromIID;
                                RemoteConnectorsListTo.Add(RCTo.ConnectorOtiGUID, cas);
                            }
                            else
                            {
                                RemoteConnectorsListTo[RCTo.ConnectorOtiGUID].Element2 = RCTo.PinToID;
                                RemoteConnectorsListTo[RCTo.ConnectorOtiGUID].Element2Type = RCTo.PinToElement;
                                RemoteConnectorsListTo[RCTo.ConnectorOtiGUID].Element2OtiGUID = RCTo.PinToOtiGUID;
                                RemoteConnectorsListTo[RCTo.ConnectorOtiGUID].Element2IID = tConnList.FromIID;
                            }
                        }
                    }
                }
            }
        }
        #endregion

    }

}
