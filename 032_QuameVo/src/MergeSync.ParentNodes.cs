/*
 * Builds an XML element for a pending parent object and appends it under a section node of xmlDoc,
 * then saves the document to m_ToPSXmlPathAndName. Column positions come from the "Parent" entry
 * of ElementAttributeList, and attribute values come from a matching m_listFromPS record. If the
 * parent's own parent is not yet in the document, ProcessParent recurses on it first.
 * m_ParentNodes, m_hRefHash and m_RefCmds are shared state that gain entries across calls. The
 * other two methods reset location attributes and decide whether a node's parent is unchanged from
 * MasterXmlDoc.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using TELTERIX;
using Microsoft.Win32;

namespace QuameVo
{
    public partial class MergeSync
    {
       /// <summary>
       /// Returns without touching the document when no pending record exists for p, when user
       /// parent data names a different parent ID, or when no source record matches; otherwise it
       /// appends one element and saves.
       /// </summary>
       void ProcessParent(ParentNodes p, List<MergedResults> listToPS, ref XmlDocument xmlDoc, string strElementSection)
        {

           // Parent object is identified
           var elementFromXML = listToPS.FindAll(x => x.OtiGUID == p.ParentNodeOtiGUID);

           // retrieve any attribute changes
           var aList = ElementAttributeList.FindAll(x => x.MSXOtiId == "Parent");

           // Only pending records count, and the first one drives every value read below.
           var changeList = elementFromXML.FindAll(x => x.IsPending());

            string otiGUIDKey = "";
            if (changeList.Count == 0)
                return;

               // One AttributeIndex map from the first "Parent" list entry indexes both
               // MergedResults.Values and the AttributeValues of m_listFromPS records.
               var pdeAction = changeList[0].Values[aList[0].AttributeIndex["PdeAction"]];

               string otiGUID = changeList[0].Values[aList[0].AttributeIndex["OtiGUID"]];

               var Iid = changeList[0].Values[aList[0].AttributeIndex["IID"]];
                var Id = changeList[0].Values[aList[0].AttributeIndex["ID"]];


               // LAYOUT is only the default destination; the section choices below may replace it.
               XmlNode parentNode = xmlDoc.SelectSingleNode("//PDE//LAYOUT");

               string parentNodeName = string.Empty;
               string parentNodeId = string.Empty;

               // A hit in m_MergingParentNodes is copied into m_ParentNodes, so later calls for
               // the same GUID find it there.
               if (m_ParentNodes.ContainsKey(otiGUID))
                {
                    parentNodeName = m_ParentNodes[otiGUID].ParentNodeName;
                    parentNodeId = m_ParentNodes[otiGUID].ParentNodeID;
                }
                else if (m_MergingParentNodes.ContainsKey(otiGUID))
                {
                    m_ParentNodes.Add(otiGUID, m_MergingParentNodes[otiGUID]);
                    parentNodeName = m_MergingParentNodes[otiGUID].ParentNodeName;
                    parentNodeId = m_MergingParentNodes[otiGUID].ParentNodeID;
                }
                // When user data holds a parent ID for this GUID and it differs from the resolved
                // one, the element is left out.
                if (m_UserFromXMLParentData.ContainsKey(otiGUID) && parentNodeId != string.Empty)
                {
                    if (m_UserFromXMLParentData[otiGUID].ToString() != parentNodeId)
                        return;
                }
               var section = DetermineXMLSection(pdeAction, Id, otiGUID, parentNodeName, parentNodeId);
               if (section == "DIRECTED")
                    parentNode = xmlDoc.SelectSingleNode("//PDE//DIRECTED");
                else if (section == "LAYOUT")
                    parentNode = xmlDoc.SelectSingleNode("//PDE//LAYOUT");
                else if (section == "DUMPSTERS")
                    parentNode = xmlDoc.SelectSingleNode("//PDE//DUMPSTERS");
                // strElementSection is applied after DetermineXMLSection, so whenever it names a
                // section it overrides the computed one. Under DIRECTED, an element already
                // present under LAYOUT gets PdeAction "None".
                if (strElementSection == "DIRECTED")
                {
                    parentNode = xmlDoc.SelectSingleNode("//PDE//DIRECTED");
                    var pNode = xmlDoc.SelectSingleNode(string.Format("//PDE//LAYOUT//*[@OtiGUID ='{0}']", otiGUID));
                    if (pNode != null)
                        pdeAction = "None";       // skip
                }
                else if (strElementSection == "LAYOUT")
                    parentNode = xmlDoc.SelectSingleNode("//PDE//LAYOUT");
                else if (strElementSection == "DUMPSTERS")
                        parentNode = xmlDoc.SelectSingleNode("//PDE//DUMPSTERS");
                    

                // The source record must match both IID and ID. If none does, the fallback matches
                // ID alone plus the OtiGUID mapped through modGUIDS, and it writes otiGUID back
                // into the found record.
                var fromList = m_listFromPS.FindAll(x => x.AttributeValues[aList[0].AttributeIndex["IID"]] == Iid);

               fromList = fromList.FindAll(x => (x.AttributeValues[aList[0].AttributeIndex["ID"]] == Id));
               if (fromList.Count == 0)
               {
                    fromList = m_listFromPS.FindAll(x => (x.AttributeValues[aList[0].AttributeIndex["ID"]] == Id));
                    // An element whose otiGUID has no entry in modGUIDS is skipped.
                    if (!modGUIDS.TryGetValue(otiGUID, out otiGUIDKey))
                        return;
                    fromList = fromList.FindAll(x => x.AttributeValues[aList[0].AttributeIndex["OtiGUID"]] == otiGUIDKey);
                    if (fromList.Count > 0)
                        fromList[0].AttributeValues[aList[0].AttributeIndex["OtiGUID"]] = otiGUID;
               }
                // Don't add to list of nothing from diagram change file
                if (fromList.Count == 0)
                    return;
                // check if this is part of parent metadata

                if (m_ParentNodes.ContainsKey(p.ParentNodeOtiGUID))
                {
                    // When the parent's parent is known but absent from the document, the code
                    // recurses into it in the same section. If the node is still missing, a
                    // placeholder is created through CreateMissingParentNodeInXMLSection and
                    // looked up again.
                    var parentStr = string.Format("//*[@OtiGUID ='{0}']", m_ParentNodes[p.ParentNodeOtiGUID].ParentNodeOtiGUID);

                    XmlNode tempParentNode = xmlDoc.SelectSingleNode(parentStr);
                    if (tempParentNode == null)
                    {
                        section = strElementSection;
                        ProcessParent(m_ParentNodes[p.ParentNodeOtiGUID], listToPS, ref xmlDoc, section);
                        tempParentNode = xmlDoc.SelectSingleNode(parentStr);
                        if (null == tempParentNode)
                        {
                            // Section names other than the three cases keep the LAYOUT default.
                            ZalmeDorSection sec = ZalmeDorSection.LAYOUT;
                            switch (strElementSection)
                            {

                                case "LAYOUT":
                                    sec = ZalmeDorSection.LAYOUT;
                                    break;
                                case "DIRECTED":
                                    sec = ZalmeDorSection.DIRECTED;
                                    break;
                                case "DUMPSTERS":
                                    sec = ZalmeDorSection.DUMPSTER;
                                    break;
                                default:
                                    break;
                            }
                            CreateMissingParentNodeInXMLSection(ref xmlDoc, sec, p.ParentNodeName, m_ParentNodes[p.ParentNodeOtiGUID].ParentNodeOtiGUID);
                            tempParentNode = xmlDoc.SelectSingleNode(parentStr);
                        }
                        
                    }
                    parentNode = tempParentNode;
                }
                // A "None" action becomes "Add" when the pending m_listToPS record with this GUID
                // has Purged equal to "1"; records without a Purged column are left as they are.
                if (pdeAction == "None")
                {
                    var tempList = m_listToPS.FindAll(x => x.IsPending());
                    var SkipList = tempList.FindAll(x => x.AttributeValues[aList[0].AttributeIndex["OtiGUID"]] == otiGUID);
                    if (SkipList.Count > 0)
                    {
                        int purgedIndex;
                        if (aList[0].AttributeIndex.TryGetValue("Purged", out purgedIndex))
                        {
                            var purged = SkipList[0].AttributeValues[purgedIndex];
                            if (purged == "1")
                                pdeAction = "Add";
                        }
                    }
                }
                var el = xmlDoc.CreateNode(XmlNodeType.Element, p.ParentNodeName, null);

                // Each attribute in the index map is copied from the source record, except
                // PdeAction, which takes the computed action. An index at or beyond the record's
                // value count, or an empty value, produces no attribute.
                foreach (var entry in aList[0].AttributeIndex)
                {
                    var attr = xmlDoc.CreateAttribute(entry.Key);
                    if (entry.Key == "PdeAction")
                        attr.Value = pdeAction;
                    else
                    {
                        if (entry.Value < fromList[0].AttributeValues.Count)
                        {
                            attr.Value = fromList[0].AttributeValues[entry.Value];
                        }
                    }
                    if (!string.IsNullOrEmpty(attr.Value))
                        el.Attributes.Append(attr);
                }

                // Under DIRECTED, one reference command per ID is appended to m_RefCmds, and
                // m_hRefHash records the ID so that repeated IDs are skipped.
                if (strElementSection == "DIRECTED")
                {
                    string nodeName = p.ParentNodeName;
                    if (!m_hRefHash.Contains(Id))
                    {
                        string refid;
                        m_RefCmds.Append(m_GU.GetRefNode(nodeName, Id, Iid, out refid));
                        m_hRefHash.Add(Id, refid);
                    }
                }
                // With no section node the element is built but not attached, and the document is
                // still saved.
                if (parentNode != null)
                    parentNode.AppendChild(el);
                xmlDoc.Save(m_ToPSXmlPathAndName);
        }

        /// <summary>
        /// Overwrites each attribute named in m_locAttributes with the value from
        /// QueryAttributeForGUID for the node's OtiGUID. The node must carry OtiGUID and each of
        /// those attributes.
        /// </summary>
        private void RemovePDEAttributes(ref XmlNode node)
        {
            string LocOtiId = node.Attributes["OtiGUID"].Value;
            foreach (string locAttrib in m_locAttributes)
                node.Attributes[locAttrib].Value = QueryAttributeForGUID(LocOtiId, locAttrib);

        }

        /// <summary>
        /// Returns true only when m_ignoreLocChanges is set and the node's parent in MasterXmlDoc
        /// matches the given parent, meaning both are absent, both share the same section root
        /// name, or they share OtiGUID. For example, master parent DIRECTED and given parent
        /// DIRECTED gives true.
        /// </summary>
        private bool CheckForIgnoreLoc(XmlNode node, XmlNode parent)
        {
            if (m_ignoreLocChanges)
            {
                var Node = string.Format("//*[@OtiGUID = '{0}']", node.Attributes["OtiGUID"].Value);
                XmlNode MasterNode = MasterXmlDoc.SelectSingleNode(Node);
                // MasterXmlDoc must contain a node with the same OtiGUID for this lookup to yield
                // a node.
                if (MasterNode.ParentNode == null && parent == null)
                    return true;
                if (MasterNode.ParentNode == null)
                    return false;
                if (parent == null)
                    return false;
                if (MasterNode.ParentNode.Name == parent.Name)
                {
                    // Under a LAYOUT, DIRECTED or DUMPSTERS root the names alone are enough, since those
                    // roots carry no OtiGUID to compare.
                    if (string.Equals(MasterNode.ParentNode.Name, "LAYOUT") ||
                        string.Equals(MasterNode.ParentNode.Name, "DIRECTED") ||
                        string.Equals(MasterNode.ParentNode.Name, "DUMPSTERS"))
                        return true;
                    // Parents with equal names that are not section roots must also share OtiGUID.
                    return (MasterNode.ParentNode.Attributes["OtiGUID"].Value == parent.Attributes["OtiGUID"].Value);
                }
            }
            return false;
        }
    }
}
