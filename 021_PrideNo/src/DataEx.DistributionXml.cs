/*
 * Turns distribution records held in dictDistData into XML text. Junction elements are appended
 * straight to the junctions file, while edge and connect elements go into hashtables keyed by GIS
 * GUID, where a later call for the same GUID replaces the earlier text. HandleDistNode and
 * HandleXFMR handle one node each: they resolve the node's warehouse text from its PdeRowExchange
 * and clear that string, then record the node as the FROMS or TOS end of a connected edge,
 * rebuilding the edge through CreateNewEdge when it is already marked WrittenToFile. They then
 * emit the node as a junction or, for transformers, convert it to an edge. The builders
 * m_JunctionsCmds and m_EdgesCmds are shared: each element method appends one element and the
 * builder is then reset, so an element stands alone only if its builder was empty on entry.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Text;
using System.Xml;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;

using TELTERIX;
using TELTERIX.TSDataGrid;
using Mapper;
using ETProjectConfigLib;
using TDUpdate;

namespace PrideNo
{
    public partial class DataEx
    {
        /// <summary>
        /// Maps a phase name to a small integer code by exact, case-sensitive match. "TD Unknown",
        /// a single space, any other text and null (which a string switch sends to default) all
        /// give 0.
        /// </summary>
        private int GetTDPhaseTypeFromString(string phaseType)
        {
            switch (phaseType)
            {
                case "TD_A":
                    return 0x01;
                case "TD_B":
                    return 0x02;
                case "TD_C":
                    return 0x03;
                case "TD_AB":
                    return 0x07;
                case "TD_ABC":
                    return 0x0D;
                case "TD_BC":
                    return 0x08;
                case "TD_BCN":
                    return 0x0B;
                case "TD_ABCN":
                    return 0x0E;
                case "TD_ABN":
                    return 0x0A;
                case "TD_AN":
                    return 0x04;
                case "TD_BN":
                    return 0x05;
                case "TD_CA":
                    return 0x09;
                case "TD_CAN":
                    return 0x0C;
                case "TD_CN":
                    return 0x06;
                case "TD_L1":
                    return 0x11;
                case "TD_L2":
                    return 0x12;
                case "TD_LL":
                    return 0x10;
                case "TD_LLC":
                    return 0x0F;
                case "TD Unknown":
                    return 0x00;
                case " ":
                    return 0x00;
                default:
                    return 0x00;
            }
        }

        /// <summary>
        /// Maps a layer number, passed as text, to an element type tag; any layer not listed gives
        /// an empty string. CreateJunction builds the JUNC-prefixed tags that also appear here,
        /// e.g. "DISTTRANS" becomes "JUNCDISTTRANS".
        /// </summary>
        private string GetElementTypeFromLayer(string layer)
        {
            switch (layer)
            {
                case "15": // DIST TRANS
                    return "DISTTRANS";
                case "16": // DIST SUB TRANS
                    return "DISTSUBTRANS";
                case "17": // PRIMARY DIST UG
                    return "PRIMDISTUG";
                case "18": // SECONDARY DIST UG
                    return "SECDISTUG";
                case "19": // SECONDARY DIST OH
                    return "SECDISTOH";
                case "20":  // EDGE
                    return "DISTEDGE";
                case "21":  // JUNCTION DIST TRANS
                    return "JUNCDISTTRANS";
                case "22":  // JUNCTION DIST SUB TRANS
                    return "JUNCDISTSUBTRANS";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Processes a point node. Its warehouse text is then attached as the FROMS or TOS end of
        /// the edge it sits on, and the node is written out as a junction.
        /// </summary>
        private void HandleDistNode(DistData currentEntry)
        {
            // get the warehouse items ASAP and then clean the PDE Row Exchange string
            currentEntry.WarehouseID = UpdateWarehouseForItem(currentEntry.PdeRowExchange);
            // Clearing the raw row here means any later UpdateWarehouseForItem call on this record
            // sees an empty string; WarehouseID carries the result from now on.
            currentEntry.PdeRowExchange = string.Empty;

            string id_GIS = currentEntry.GuidGis;
            string FromGISID = currentEntry.FmGISGuid;
            string ToGISID = currentEntry.ToGISGuid;
            string x = currentEntry.X;
            string y = currentEntry.Y;

            // A GUID of length 0 or 1 counts as "no edge". Any longer value is used directly as a
            // dictDistData key.
            if (FromGISID.Length > 1)
            {
                GeneratePointsForEdge(FromGISID, dictDistData[FromGISID].ToGISGuid, dictDistData[FromGISID].FmGISGuid);
            }

            if (ToGISID.Length > 1)
            {
                GeneratePointsForEdge(ToGISID, dictDistData[ToGISID].ToGISGuid, dictDistData[ToGISID].FmGISGuid);
            }

            // Only one side is wired. If the node has a From edge, the To edge is not examined
            // here even when it is also set.
            if ((FromGISID.Length > 1))
            {
                // The terminal result decides which end of the edge this node fills. Per the
                // existing comments, "0" means the edge's FROM end and "4" its TO end; any other
                // value leaves both ends unchanged, but the edge may still be rebuilt below.
                string connectedTerm = GetConnectedTerminal(FromGISID, x, y);
                if (connectedTerm == "0") // FROM
                {
                    dictDistData[FromGISID].FROMS = currentEntry.WarehouseID;
                }
                else if (connectedTerm == "4") // TO
                {
                    dictDistData[FromGISID].TOS = currentEntry.WarehouseID;
                }

                // An edge already marked WrittenToFile is built again so its stored XML includes
                // the new end. CreateNewEdge replaces the earlier entry under the same GUID in
                // m_htRewriteEdge.
                if (dictDistData[FromGISID].WrittenToFile)
                {
                    CreateNewEdge(dictDistData[FromGISID]);
                }
            }
            else if (ToGISID.Length > 1)
            {
                string connectedTerm = GetConnectedTerminal(ToGISID, x, y);
                if (connectedTerm == "0") // FROM
                {
                    dictDistData[ToGISID].FROMS = currentEntry.WarehouseID;
                }
                else if (connectedTerm == "4") // TO
                {
                    dictDistData[ToGISID].TOS = currentEntry.WarehouseID;
                }

                if (dictDistData[ToGISID].WrittenToFile)
                {
                    CreateNewEdge(dictDistData[ToGISID]);
                }
            }
            // The node is always written as a junction, whichever branch ran above. It is looked
            // up again by its own GUID, so the entry itself must be in dictDistData.
            CreateSimpleJunction(dictDistData[currentEntry.GuidGis]);
        }

        /// <summary>
        /// Processes a transformer. It is attached to a single edge only in one layout; every other
        /// layout goes through ConvertJuncToEdge. In all paths the warehouse text is resolved
        /// first, and xfrmsCount is incremented at the end.
        /// </summary>
        private void HandleXFMR(DistData currentEntry)
        {
            // CHECK IF THIS XFMR SITS ON TOP OF A SWICH, CUT OR JUMPER BETWEEN A PRIMARY and SECONDARY WIRE
            string[] connections = new string[23];
            // The array allocated on the line above is replaced by the returned array. Slot 4 is
            // the one tested next.
            connections = GetAllConnectionsForElement(currentEntry.GuidGis);

            // Both null and empty text in slot 4 count as no connected edge.
            if (connections[4] == null || String.Compare(connections[4], "") == 0) // does the transformer have an edge connected to it?
            {
                // The special layout needs exactly two XFMRPrimSecList entries with Prim_sec true
                // for this transformer. Any other count falls through to ConvertJuncToEdge.
                List<XFMRPrimSecList> tmpList = XFMRPrimSecList.FindAll(f => f.Prim_sec == true && f.XfmrUID == currentEntry.GuidGis);
                if (tmpList.Count == 2)
                {
                    tmpList = XFMRPrimSecList.FindAll(f => f.Prim_sec == false && f.XfmrUID == currentEntry.GuidGis);
                    // It also needs exactly one entry with Prim_sec false. That entry's EdgeUID
                    // names the edge the transformer is attached to.
                    if (tmpList.Count == 1)
                    {
                        // get the warehouse items ASAP and then clean the PDE Row Exchange string
                        currentEntry.WarehouseID = UpdateWarehouseForItem(currentEntry.PdeRowExchange);
                        currentEntry.PdeRowExchange = string.Empty;

                        // note: Only the PRIMARIES and SECONDARIES have an Edge associated with them
                        if (dictDistData[tmpList[0].EdgeUID].WrittenToFile)
                        {
                            // The points are generated before ReversePoints is read below.
                            GeneratePointsForEdge(dictDistData[tmpList[0].EdgeUID].GuidGis, dictDistData[tmpList[0].EdgeUID].FmGISGuid, dictDistData[tmpList[0].EdgeUID].ToGISGuid);
                            if (dictDistData[tmpList[0].EdgeUID].ReversePoints)
                            {
                                // With reversed points, FROMS is set when X or Y differs from
                                // the transformer's position. Only a match in both coordinates
                                // sets TOS. The non-reversed branch is
                                // the mirror image: it needs both to be equal.
                                if (!dictDistData[tmpList[0].EdgeUID].X.Equals(dictDistData[currentEntry.GuidGis].X) || !dictDistData[tmpList[0].EdgeUID].Y.Equals(dictDistData[currentEntry.GuidGis].Y))
                                    dictDistData[tmpList[0].EdgeUID].FROMS = currentEntry.WarehouseID;
                                else
                                    dictDistData[tmpList[0].EdgeUID].TOS = currentEntry.WarehouseID;
                            }
                            else
                            {
                                if (dictDistData[tmpList[0].EdgeUID].X.Equals(dictDistData[currentEntry.GuidGis].X) && dictDistData[tmpList[0].EdgeUID].Y.Equals(dictDistData[currentEntry.GuidGis].Y))
                                    dictDistData[tmpList[0].EdgeUID].FROMS = currentEntry.WarehouseID;
                                else
                                    dictDistData[tmpList[0].EdgeUID].TOS = currentEntry.WarehouseID;
                            }
                            // Rebuilding replaces the edge's stored XML in m_htRewriteEdge.
                            CreateNewEdge(dictDistData[tmpList[0].EdgeUID]);
                        }
                        else
                        {
                            // If the edge has not been written yet, the transformer is recorded
                            // only as its TOS end, with no point comparison and no rebuild here.
                            dictDistData[tmpList[0].EdgeUID].TOS = currentEntry.WarehouseID;
                        }
                        // In this layout the transformer itself becomes a junction instead of
                        // being converted to an edge.
                        CreateSimpleJunction(dictDistData[currentEntry.GuidGis]);
                    }
                    else
                    {
                        // get the warehouse items ASAP and then clean the PDE Row Exchange string
                        currentEntry.WarehouseID = UpdateWarehouseForItem(currentEntry.PdeRowExchange);
                        currentEntry.PdeRowExchange = string.Empty;

                        // If the single Prim_sec false entry is missing or duplicated, the
                        // transformer is converted into an edge of type "XFMR" and counted in
                        // edgeCount.
                        ConvertJuncToEdge(dictDistData[currentEntry.GuidGis], "XFMR");
                        edgeCount++;
                    }
                }
                else
                {
                    // get the warehouse items ASAP and then clean the PDE Row Exchange string
                    currentEntry.WarehouseID = UpdateWarehouseForItem(currentEntry.PdeRowExchange);
                    currentEntry.PdeRowExchange = string.Empty;

                    // This is the same conversion, used when the Prim_sec true count is not
                    // exactly 2.
                    ConvertJuncToEdge(dictDistData[currentEntry.GuidGis], "XFMR");
                    edgeCount++;
                }
            }
            else
            {
                // get the warehouse items ASAP and then clean the PDE Row Exchange string
                currentEntry.WarehouseID = UpdateWarehouseForItem(currentEntry.PdeRowExchange);
                currentEntry.PdeRowExchange = string.Empty;
                // If slot 4 already holds an edge, the transformer is converted without consulting
                // XFMRPrimSecList.
                ConvertJuncToEdge(dictDistData[currentEntry.GuidGis], "XFMR");
                edgeCount++;
            }
            xfrmsCount++;
        }

        /// <summary>
        /// Reduces the first record's PdeRowExchange XML to a root element that keeps only its ID
        /// and WarehouseIndex attributes. The result is stored as WarehouseID. An empty list makes
        /// the [0] index throw.
        /// </summary>
        private void CleanUpPDERow(List<DistData> currentEntry)
        {
            XmlDocument doc = new XmlDocument();
            // With no resolver, LoadXml does not fetch external entities or DTDs that the row text
            // refers to.
            doc.XmlResolver = null;
            doc.LoadXml(currentEntry[0].PdeRowExchange);
            XmlAttributeCollection xmlAttr = doc.DocumentElement.Attributes;
            string ID = string.Empty;
            string WarehouseIndex = string.Empty;

            // A missing attribute leaves the value empty, so both attributes are still written,
            // with an empty value. Example: ID='3' Kind='x' with no WarehouseIndex becomes ID="3"
            // WarehouseIndex="".
            if (xmlAttr["ID"] != null) // check for existing values
            {
                ID = xmlAttr["ID"].Value;
            }

            if (xmlAttr["WarehouseIndex"] != null) // check for existing values
            {
                WarehouseIndex = xmlAttr["WarehouseIndex"].Value;
            }

            // Every attribute is removed, and only the two saved values are added back. Child
            // nodes of the root element are not touched.
            xmlAttr.RemoveAll();

            XmlAttribute xAttr = doc.CreateAttribute("ID");
            xAttr.Value = String.Format("{0}", ID);
            doc.DocumentElement.Attributes.Append(xAttr);

            xAttr = doc.CreateAttribute("WarehouseIndex");
            xAttr.Value = String.Format("{0}", WarehouseIndex);
            doc.DocumentElement.Attributes.Append(xAttr);


            currentEntry[0].PdeRowExchange = string.Empty;
            // InnerXml re-serialises the document, so attribute quotes may come out as double
            // quotes even if the input used single quotes.
            currentEntry[0].WarehouseID = doc.InnerXml;
        }

        /// <summary>
        /// Appends one JUNCTION element for the record to the junctions file, marks the record as
        /// written and increments junctionCount.
        /// </summary>
        private void CreateSimpleJunction(DistData currentEntry)
        {
            // generate a junction for the item
            string ID = currentEntry.GuidGis;
            string featureClass = currentEntry.FeatureClass;
            string GUID_GIS = currentEntry.GuidGis;
            string LocX = currentEntry.X;
            string LocY = currentEntry.Y;
            string Root = currentEntry.Root;
            // The record's Shared value is read but then overwritten, so TD_Shared is always
            // written as "0".
            string Shared = currentEntry.Shared;

            string OTIGuid = "";
            StringBuilder SwitchBayOwnsElements = new StringBuilder();
            // SwitchBayOwnsElements stays empty, so the junction body is just the surrounding
            // spaces.
            SwitchBayOwnsElements.Append("");
            Shared = "0";

            string Layer = currentEntry.Layer;
            string ElementType = currentEntry.ElementType;

            // The placeholders are out of order: FeederID is {9}, Layer {10} and ElementType {11}.
            // Values are inserted without XML escaping, so a quote in any field breaks the
            // attribute.
            m_JunctionsCmds.Append(String.Format("<JUNCTION ID='{0}' OtiGUID='{1}' FeatureClass='{2}' GUID_GIS='{3}' Root='{4}' XCoordinate='{5}' YCoordinate='{6}' Layer='{10}' ElementType='{11}' FeederID='{9}' TD_Shared='{7}'> {8} </JUNCTION>",
                                      ID, OTIGuid, featureClass, GUID_GIS, Root, LocX, LocY, Shared, SwitchBayOwnsElements.ToString(), currentEntry.FeederID, Layer, ElementType));

            // The flag is set before the write. Node handlers test this flag to decide whether to
            // rebuild an edge.
            currentEntry.WrittenToFile = true;
            // The write resets m_JunctionsCmds, so the next junction starts from an empty builder.
            WriteToDistribXML(m_JunctionsCmds.ToString(), 1);

            junctionCount++;
        }

        /// <summary>
        /// Builds a CONNECT element for an edge from its From and To GUIDs, with empty terminal
        /// values. It stores the element in m_htRewriteDistConn under the edge GUID.
        /// </summary>
        private void UpdateEdgeConnectData(DistData currentEntry)
        {
            string edgeID = currentEntry.GuidGis;
            string fmID = currentEntry.FmGISGuid;
            string fmOTIGuid = currentEntry.FmOTIGuid;
            string fmGisID = currentEntry.FmGISGuid;
            string toID = currentEntry.ToGISGuid;
            string toOTIGuid = currentEntry.ToOTIGuid;
            string toGisID = currentEntry.ToGISGuid;

            StringBuilder sbTmp = new StringBuilder();
            string FromTerm = "";
            string ToTerm = "";
            // The ID and GIS GUID fields are filled from the same record fields: FROMID and
            // FROMGISGUID are both FmGISGuid, and TOID and TOGISGUID are both ToGISGuid.
            sbTmp.Append(String.Format("<CONNECT EDGE_ID='{0}' EDGE_GISGUID ='{0}' FROMID='{1}' FROMOTIGUID='{2}' FROMGISGUID='{3}' FROM_TERM='{4}' TOID='{5}' TOOTIGUID='{6}' TOGISGUID='{7}' TO_TERM='{8}' />",
                                                         edgeID, fmID, fmOTIGuid, fmGisID, FromTerm, toID, toOTIGuid, toGisID, ToTerm));

            // Removing first lets a repeat call for the same edge replace its CONNECT text.
            // Hashtable.Add would throw on a duplicate key.
            if (m_htRewriteDistConn.Contains(edgeID))
            {
                m_htRewriteDistConn.Remove(edgeID);
            }

            m_htRewriteDistConn.Add(edgeID, sbTmp.ToString());
        }

        /// <summary>
        /// Merges the attributes of three warehouse XML strings into one DISTLINE element. For a
        /// name present in several inputs, the first one wins (wh0, then wh1, then wh2).
        /// </summary>
        private string CleanUpLineXML(string wh0, string wh1, string wh2)
        {
            Hashtable htCombAttr = new Hashtable();
            Hashtable htSpecialProps = new Hashtable();

            StringBuilder sb = new StringBuilder();

            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            // Each input must be well-formed XML with a root element, or LoadXml throws. The same
            // XmlDocument is reloaded for each input.
            doc.LoadXml(wh0);

            int i;
            for (i = 0; i < doc.DocumentElement.Attributes.Count; i++)
            {
                if (!htCombAttr.Contains(doc.DocumentElement.Attributes[i].Name))
                {
                    // Example: wh0 has ID='5', wh1 has ID='7' and TD_Phase='3'. The merge keeps
                    // ID='5' and takes TD_Phase='3' from wh1.
                    htCombAttr.Add(doc.DocumentElement.Attributes[i].Name, doc.DocumentElement.Attributes[i].Value);
                }
            }

            doc.LoadXml(wh1);
            int cnt;
            for (cnt = 0; cnt < doc.DocumentElement.Attributes.Count; cnt++)
            {
                if (!htCombAttr.Contains(doc.DocumentElement.Attributes[cnt].Name))
                {
                    htCombAttr.Add(doc.DocumentElement.Attributes[cnt].Name, doc.DocumentElement.Attributes[cnt].Value);
                }
            }

            doc.LoadXml(wh2);
            int cnt2;
            for (cnt2 = 0; cnt2 < doc.DocumentElement.Attributes.Count; cnt2++)
            {
                if (!htCombAttr.Contains(doc.DocumentElement.Attributes[cnt2].Name))
                {
                    htCombAttr.Add(doc.DocumentElement.Attributes[cnt2].Name, doc.DocumentElement.Attributes[cnt2].Value);
                }
            }


            sb.Append("<DISTLINE ");
            // Hashtable enumeration order is not defined, so the attribute order in the output can
            // vary from run to run.
            foreach (DictionaryEntry de in htCombAttr)
            {
                string test = de.Key.ToString();
                // Only these five attribute names reach the output; every other merged attribute
                // is dropped.
                if (test == "ID" || test == "WarehouseIndex" || test == "GroundingWarehouseIndex" || test == "ConfigWarehouseIndex" || test == "TD_Phase")
                {
                    // Values are written with single quotes and no escaping. With the spaces on
                    // each side, the result looks like "<DISTLINE  ID='5'  TD_Phase='3'  />".
                    sb.Append(String.Format(" {0}='{1}' ", de.Key, de.Value));
                }
            }
            sb.Append(" />");

            return sb.ToString();
        }

        /// <summary>
        /// Maps an element type name to the default symbol tag passed to GetDisplayForElement.
        /// Unmatched names, and line and cable types, give an empty string.
        /// </summary>
        private string GetDefaultFontChar(string NORRITIXElementType)
        {
            // DevName results are upper-cased before comparing, so those branches match only
            // upper-case input. The literal branches such as "ST Switch" or "Lumped Load" match
            // only their exact mixed-case text.
            if (NORRITIXElementType == m_GU.DevName(E_Num.norritixDISTFUSE, true).ToUpper())
            {
                return "DISTFUSE";
            }
            else if (NORRITIXElementType == m_GU.DevName(E_Num.norritixDISTSWITCH, true).ToUpper())
            {
                return "DISTSWITCH";
            }
            else if (NORRITIXElementType == "ST Switch")
            {
                return "SINGLESWITCH";
            }
            else if (NORRITIXElementType == "SINGLESWITCH")
            {
                return "SINGLESWITCH";
            }
            else if (NORRITIXElementType == m_GU.DevName(E_Num.norritixDISTLINE, true).ToUpper() || NORRITIXElementType == m_GU.DevName(E_Num.norritixDISTCABLE, true).ToUpper())
            {
                return "";
            }
            else if (NORRITIXElementType == m_GU.DevName(E_Num.norritixDISTBREAKER, true).ToUpper())
            {
                return "DISTLVCB";
            }
            else if (NORRITIXElementType == "HVCB")
            {
                return "HVCB";
            }
            else if (NORRITIXElementType == "Recloser")
            {
                return "RECLOSER";
            }
            else if (NORRITIXElementType == m_GU.DevName(E_Num.norritixDISTCUT, true).ToUpper())
            {
                return "DISTCUT";
            }
            else if (NORRITIXElementType == m_GU.DevName(E_Num.norritixDISTJUMPER, true).ToUpper())
            {
                return "DISTJUMPER";
            }
            else if (NORRITIXElementType == m_GU.DevName(E_Num.norritixDISTXFMR, true).ToUpper())
            {
                return "DISTXFMR";
            }
            else if (NORRITIXElementType == "Two Winding Transformer")
            {
                return "XFMR2W";
            }
            else if (NORRITIXElementType == m_GU.DevName(E_Num.norritixDISTIMPEDANCE, true).ToUpper())
            {
                return "DISTIMPEDANCE";
            }
            else if (NORRITIXElementType == "Lumped Load")
            {
                return "LUMPEDLOAD";
            }
            else if (NORRITIXElementType == "Induction Motor")
            {
                return "INDMOTOR";
            }
            else if (NORRITIXElementType == "Synchronous Motor")
            {
                return "SYNMOTOR";
            }
            else if (NORRITIXElementType == m_GU.DevName(E_Num.norritixDISTSPOTLOAD, true).ToUpper())
            {
                return "DISTSPOTLOAD";
            }
            else if (NORRITIXElementType == m_GU.DevName(E_Num.norritixDISTDISTRIBUTEDLOAD, true).ToUpper())
            {
                return "DISTDISTLOAD";
            }
            else if (NORRITIXElementType == m_GU.DevName(E_Num.norritixDISTMETER, true).ToUpper())
            {
                return "DISTMETER";
            }
            else if (NORRITIXElementType == m_GU.DevName(E_Num.norritixDISTRELAY, true).ToUpper())
            {
                return "DISTRELAY";
            }
            else if (NORRITIXElementType == "Bus")
            {
                return "BUS";
            }
            else if (NORRITIXElementType == "Power Grid")
            {
                return "POWERGRID";
            }
            else if (NORRITIXElementType == "Synchronous Generator")
            {
                return "SYNGEN";
            }
            else if (NORRITIXElementType == m_GU.DevName(E_Num.norritixDISTRISER, true).ToUpper())
            {
                return "DISTRISER";
            }
            else if (NORRITIXElementType == "SUBSTATION")
            {
                return "SUBSTATION";
            }
            else if (NORRITIXElementType == m_GU.DevName(E_Num.norritixDISTOPENPOINT, true).ToUpper())
            {
                return "DISTOPENPOINT";
            }
            else if (NORRITIXElementType == m_GU.DevName(E_Num.norritixDISTSPLICE, true).ToUpper())
            {
                return "DISTSPLICE";
            }
            return "";
        }

        /// <summary>
        /// Builds the full EDGE element for a record, including points, optional FROMS, OWNS and
        /// TOS blocks, and layer data. It stores the element in m_htRewriteEdge under the GIS GUID,
        /// replacing any earlier text, and does not write to a file itself.
        /// </summary>
        private void CreateNewEdge(DistData currentEntry)
        {
            string ID = currentEntry.GuidGis;
            string featureClass = currentEntry.FeatureClass;
            string SectionLength = "";
            string Guid = "";
            string GUID_GIS = currentEntry.GuidGis;
            string Shared = currentEntry.Shared;
            string FmId = currentEntry.FmGISGuid;
            string FmOtiGuid = currentEntry.FmOTIGuid;
            string FmGisId = currentEntry.FmGISGuid;
            string ToId = currentEntry.ToGISGuid;
            string ToOtiGuid = currentEntry.ToOTIGuid;
            string ToGisId = currentEntry.ToGISGuid;


            // build the edge points
            StringBuilder edgePoints = new StringBuilder();
            // The To GUID is passed before the From GUID, the same order HandleDistNode uses.
            edgePoints.Append(GeneratePointsForEdge(GUID_GIS, ToGisId, FmGisId));


            // build the connectivity attribute            
            StringBuilder distConnect = new StringBuilder();
            string FromTerm = "";
            string ToTerm = "";
            // This CONNECT text is built from the same fields as UpdateEdgeConnectData.
            distConnect.Append(String.Format("<CONNECT EDGE_ID='{0}' EDGE_GISGUID ='{0}' FROMID='{1}' FROMOTIGUID='{2}' FROMGISGUID='{3}' FROM_TERM='{4}' TOID='{5}' TOOTIGUID='{6}' TOGISGUID='{7}' TO_TERM='{8}' />",
                                                   GUID_GIS, FmId, FmOtiGuid, FmGisId, FromTerm, ToId, ToOtiGuid, ToGisId, ToTerm));


            // update the warehouse id
            if (String.Compare(currentEntry.WarehouseID, string.Empty) == 0)
            {
                // Cables get three warehouse lookups, one each for the config, conductor and
                // grounding variants of the row. The results are merged by CleanUpLineXML.
                if (currentEntry.ETAPDistType.ToUpper() == m_GU.DevName(E_Num.norritixDISTCABLE, true).ToUpper())
                {
                    string tmpPDERow = currentEntry.PdeRowExchange;

                    // Each Replace works on the previous result. "DISTLINE" becomes
                    // "DISTLINE_CONFIG", then that becomes "DISTLINE_COND", then "DISTLINE_GRD",
                    // so each lookup sees a different tag name.
                    tmpPDERow = tmpPDERow.Replace("DISTLINE", "DISTLINE_CONFIG");
                    string wh0 = UpdateWarehouseForItem(tmpPDERow);

                    tmpPDERow = tmpPDERow.Replace("DISTLINE_CONFIG", "DISTLINE_COND");
                    string wh1 = UpdateWarehouseForItem(tmpPDERow);

                    tmpPDERow = tmpPDERow.Replace("DISTLINE_COND", "DISTLINE_GRD");
                    string wh2 = UpdateWarehouseForItem(tmpPDERow);

                    currentEntry.WarehouseID = CleanUpLineXML(wh0, wh1, wh2);
                }
                else
                {
                    // get the warehouse items ASAP and then clean the PDE Row Exchange string
                    currentEntry.WarehouseID = UpdateWarehouseForItem(currentEntry.PdeRowExchange);
                    currentEntry.PdeRowExchange = string.Empty;
                }
            }

            #region ADD ELEMENTS
            #region OPTIONAL ELEMENTS
            StringBuilder sbTOS = new StringBuilder();
            StringBuilder sbFROMS = new StringBuilder();
            StringBuilder sbOWNS = new StringBuilder();

            sbTOS.Append("<TOS>");
            sbFROMS.Append("<FROMS>");
            sbOWNS.Append("<OWNS>");

            string defaultChar = string.Empty;
            // An empty TOS leaves the block out entirely. The builder is cleared, so not even the
            // opening <TOS> tag remains.
            if (String.Compare(currentEntry.TOS, "") != 0)
            {
                string[] dataPack = currentEntry.TOS.Split(' ');
                // The symbol tag comes from the first space-separated token minus its first
                // character. For example, "<DISTFUSE ID='1'" gives "DISTFUSE". A TOS with no space
                // uses the whole string.
                defaultChar = GetDefaultFontChar(dataPack[0].Substring(1, dataPack[0].Length - 1));

                sbTOS.Append(GetDisplayForElement("1", "0", "0", defaultChar));
                sbTOS.Append(String.Format("{0}", currentEntry.TOS));
                // The element opened by GetDisplayForElement is closed by the literal "</Display>"
                // after the TOS content.
                sbTOS.Append("</Display>");
                sbTOS.Append("</TOS>");
            }
            else
            {
                sbTOS.Length = 0;
            }


            if (String.Compare(currentEntry.FROMS, "") != 0)
            {
                string[] dataPack = currentEntry.FROMS.Split(' ');
                defaultChar = GetDefaultFontChar(dataPack[0].Substring(1, dataPack[0].Length - 1));

                sbFROMS.Append(GetDisplayForElement("1", "0", "0", defaultChar));
                sbFROMS.Append(String.Format("{0}", currentEntry.FROMS));
                sbFROMS.Append("</Display>");
                sbFROMS.Append("</FROMS>");
            }
            else
            {
                sbFROMS.Length = 0;
            }

            // OWNS is emitted only for lines and cables. For a cable, the merged text starts with
            // "<DISTLINE", which gives the tag "DISTLINE".
            if (currentEntry.ETAPDistType.ToUpper() == m_GU.DevName(E_Num.norritixDISTCABLE, true).ToUpper() ||
                currentEntry.ETAPDistType.ToUpper() == m_GU.DevName(E_Num.norritixDISTLINE, true).ToUpper())
            {
                // A WarehouseID of length 0 or 1 is treated as absent, and OWNS is omitted.
                if (currentEntry.WarehouseID.Length > 1)
                {
                    string[] dataPack = currentEntry.WarehouseID.Split(' ');
                    defaultChar = GetDefaultFontChar(dataPack[0].Substring(1, dataPack[0].Length - 1));

                    sbOWNS.Append(GetDisplayForElement("1", "0", "0", defaultChar));
                    sbOWNS.Append(String.Format("{0}", currentEntry.WarehouseID));
                    sbOWNS.Append("</Display>");
                    sbOWNS.Append("</OWNS>");
                }
                else
                {
                    sbOWNS.Length = 0;
                }
            }
            else
            {
                sbOWNS.Length = 0;
            }
            #endregion

            string Layer = currentEntry.Layer;
            string ElementType = currentEntry.ElementType;

            // The body order is FROMS, OWNS, TOS, then points. The GUID and Type attributes are
            // always empty here.
            m_EdgesCmds.Append(String.Format("<EDGE ID='{0}' GUID='{1}' FeatureClass='{2}' GUID_GIS='{3}' Type='{4}' Layer='{5}' ElementType='{6}' FeederID='{7}' TD_Shared='{8}' >{9} {10} {11} {12} </EDGE>",
                                           ID, Guid, featureClass, GUID_GIS, SectionLength, Layer, ElementType, currentEntry.FeederID, Shared, sbFROMS.ToString(), sbOWNS.ToString(), sbTOS.ToString(), edgePoints.ToString()));
            #endregion

            if (m_htRewriteEdge.Contains(GUID_GIS))
            {
                m_htRewriteEdge.Remove(GUID_GIS);
            }

            m_htRewriteEdge.Add(GUID_GIS, m_EdgesCmds.ToString());
            // The builder is reset here because no WriteToDistribXML call follows to reset it.
            m_EdgesCmds = new StringBuilder();
        }


        /// <summary>
        /// Writes a shared-bus junction with Root '1' and Layer '11' to the junctions file, and
        /// records a matching dummy DistData entry. The element type is the edge's type with a JUNC
        /// prefix, e.g. "DISTSUBTRANS" becomes "JUNCDISTSUBTRANS".
        /// </summary>
        private void CreateJunction(string ID, string featureClass, string GUID_GIS, string LocX, string LocY, string TypeOfEdge, string edgeID, string ElementTypeOfEdge)
        {
            string root = "1";

            StringBuilder sbTmp = new StringBuilder();
            string Shared = "1";

            // The body holds the owned-element text from GetJunctionOwnsType for the given edge.
            sbTmp.Append(GetJunctionOwnsType(GUID_GIS, "SharedBus", TypeOfEdge, edgeID));
            string tmpElementTypeOfEdge = string.Format("JUNC{0}", ElementTypeOfEdge);

            // Unlike CreateSimpleJunction, this writes TD_Shared='1' and an empty FeederID.
            m_JunctionsCmds.Append(String.Format("<JUNCTION ID='{0}' OtiGUID='' FeatureClass='{1}' GUID_GIS='{2}' Root='{3}' XCoordinate='{4}' YCoordinate='{5}' Layer='11' TD_Shared='{6}' ElementType='{7}' FeederID=''> {8} </JUNCTION>",
                                      ID, featureClass, GUID_GIS, root, LocX, LocY, Shared, tmpElementTypeOfEdge, sbTmp.ToString()));

            List<DistData> lst = new List<DistData>();
            DistData newJunc = new DistData();
            newJunc.TableName = "DummyJunction";
            newJunc.ID = ID;
            newJunc.GUID = GUID_GIS;
            newJunc.FeatureClass = "DummyJunction";
            newJunc.GuidGis = GUID_GIS;
            newJunc.Type = null;
            newJunc.Root = root;
            newJunc.GISDistType = "DummyJunction";
            newJunc.ETAPDistType = tmpElementTypeOfEdge;
            newJunc.Shared = "0";
            newJunc.FeederID = "";
            newJunc.X = LocX;
            newJunc.Y = LocY;

            // The dummy record uses the JUNC type for its Layer as well as its ElementType and
            // ETAPDistType, not the "11" written to the XML.
            newJunc.Layer = tmpElementTypeOfEdge;
            newJunc.ElementType = tmpElementTypeOfEdge;

            lst.Add(newJunc);

            // If a dummy entry with this ID already exists, the first one is kept. The junction
            // XML is still written and counted.
            if (!dictDistDummyJunctionData.ContainsKey(ID))
            {
                dictDistDummyJunctionData.Add(ID, lst);
            }

            WriteToDistribXML(m_JunctionsCmds.ToString(), 1);

            junctionCount++;
        }



        /// <summary>
        /// Appends Data as one line to the file chosen by type: 0 edges, 1 junctions, 2
        /// connections, 3 structures. It then resets the matching builder. Any other type writes
        /// nothing and resets nothing.
        /// </summary>
        private void WriteToDistribXML(string Data, int type)
        {
            switch (type)
            {
                case 0: // EDGE
                    // AppendText creates the file if it is missing. The using block closes the
                    // file after each line, so every call reopens it.
                    using (StreamWriter w = File.AppendText(m_edgesFileName))
                    {
                        w.WriteLine(Data);
                    }
                    // The builder is reset even when Data did not come from it, so any unsaved
                    // text in the builder is lost.
                    m_EdgesCmds = new StringBuilder();
                    break;
                case 1: // JUNCTION
                    using (StreamWriter w = File.AppendText(m_junctionsFileName))
                    {
                        w.WriteLine(Data);
                    }
                    m_JunctionsCmds = new StringBuilder();
                    break;
                case 2:	// DistConnections
                    using (StreamWriter w = File.AppendText(m_distConnectionsFileName))
                    {
                        w.WriteLine(Data);
                    }
                    m_DistConnectionsCmds = new StringBuilder();
                    break;
                case 3: // STRUCTURES
                    using (StreamWriter w = File.AppendText(m_distStructuresFileName))
                    {
                        w.WriteLine(Data);
                    }
                    m_StructuresCmds = new StringBuilder();
                    break;
                default:
                    break;
            }
        }
    }
}
