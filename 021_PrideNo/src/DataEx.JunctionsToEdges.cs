/*
 * Converts a junction record into a zero-length edge for the distribution XML export, and turns
 * element property rows into indexed warehouse catalog entries. ConvertJuncToEdge finds the edges
 * on each side of the junction and recomputes each one's point direction with
 * GeneratePointsForEdge. It reads each edge's terminal through GetConnectedTerminal and creates
 * two dummy junctions at the junction's coordinate. It then rewires the neighbouring edges onto
 * those junctions and appends the EDGE and CONNECT elements. The methods share dictDistData,
 * dictPoints, the dummy-junction counter, the command builders and the per-type warehouse tables.
 * GeneratePointsForEdge must run before GetConnectedTerminal, because the terminal choice reads
 * the ReversePoints flag that it stores.
 */
using System;
using System.Text;
using System.Xml;
using System.Windows.Forms;
using System.Diagnostics;
using System.Collections.Generic;
using ET_Utilities;
using IxveFen;
using TormeLia;
using TDUpdate;

namespace PrideNo
{
    /// <summary>
    /// This DataEx class contains methods to 
    /// serialize GIS Distribution data to XML
    /// </summary>

    public partial class DataEx
    {
        #region Create Dummy Junctions
        /// <summary>
        /// Replaces the junction in datCurrEntry with an edge whose two ends are new dummy
        /// junctions at the junction's X/Y. Neighbouring edges are repointed to those dummies, and
        /// the edge plus its connection row are appended to the shared builders and written out.
        /// TypeOfEdge selects the display content ("HVCB", "SINGLESWITCH", "XFMR") and the
        /// transformer-specific rewiring.
        /// </summary>
        private void ConvertJuncToEdge(DistData datCurrEntry, string TypeOfEdge)
        {
            string FromID, ToID, FromTerm, ToTerm, GUID;
            // FromID, ToID and GUID are not assigned again below, so the FROMOTIGUID, TOOTIGUID
            // and GUID attributes of the emitted elements are written as empty strings.
            FromID = ToID = FromTerm = ToTerm = GUID = "";

            StringBuilder jectionsCmds = new StringBuilder();
            string shared = string.Empty;

            // This value is overwritten with "0" just below. Only the HVCB, SINGLESWITCH and XFMR
            // branches later raise it to "1", and it ends up as TD_Shared on the EDGE element.
            shared = datCurrEntry.Shared;
            // GUID_EDGE and GUID_GIS both come from GuidGis, so the new edge's ID and GUID_GIS
            // attributes carry the same value.
            string GUID_EDGE = datCurrEntry.GuidGis;
            string FCLASS_EDGES = datCurrEntry.FeatureClass;
            string GUID_GIS = datCurrEntry.GuidGis;
            string X = datCurrEntry.X;
            string Y = datCurrEntry.Y;

            //temporarily hardcoding bcz while importing a layer shared information will not be there.if it is there it has to be removed
            shared = "0";
            string ElementType = datCurrEntry.ElementType;
            string CONN_GISGUID = "";
            string CONN_GUID = "";
            string FROMGISGUID = "";
            string TOGISGUID = "";
            // Only FROMGISGUID and TOGISGUID are used afterwards. Each side is skipped below when
            // its id comes back empty, and a non-empty id must exist as a key in dictDistData.
            GetConIDNew(GUID_GIS, out CONN_GISGUID, out CONN_GUID, out FROMGISGUID, out TOGISGUID);

            // Called only for its side effect: it stores ReversePoints on the neighbouring edge,
            // and the returned POINTS text is discarded. This has to happen before
            // GetConnectedTerminal, which uses that flag to pick terminal "0" or "4".
            if (FROMGISGUID != "")
            {
                GeneratePointsForEdge(FROMGISGUID, dictDistData[FROMGISGUID].ToGISGuid,
                    dictDistData[FROMGISGUID].FmGISGuid);
            }

            if (TOGISGUID != "")
            {
                GeneratePointsForEdge(TOGISGUID, dictDistData[TOGISGUID].ToGISGuid,
                    dictDistData[TOGISGUID].FmGISGuid);
            }
            // An empty id, or an edge without registered points, yields "", and the rewiring below
            // then leaves that side untouched.
            string TERM1 = GetConnectedTerminal(FROMGISGUID, X, Y);
            string TERM2 = GetConnectedTerminal(TOGISGUID, X, Y);

            string createdDJ1 = "";
            string createdDJ2 = "";
            double x = 0;
            double y = 0;
            x = Convert.ToDouble(X);
            y = Convert.ToDouble(Y);

            // Connecting Dummy Node 1
            createdDJ1 = m_DJPREFIX + m_DJCounter.ToString();
            string Name = "DummyJunction";
            // Both dummy junctions sit at the junction's own coordinate. Both carry TypeOfEdge,
            // the source GUID and ElementType, so the new edge has zero length.
            CreateJunction(createdDJ1, Name, createdDJ1, X, Y, TypeOfEdge, GUID_GIS, ElementType);
            m_DJCounter++;

            // Connecting Dummy Node 2
            createdDJ2 = m_DJPREFIX + m_DJCounter.ToString();
            Name = "DummyJunction";
            CreateJunction(createdDJ2, Name, createdDJ2, X, Y, TypeOfEdge, GUID_GIS, ElementType);
            m_DJCounter++;

            // The FROM-side neighbour always attaches to the first dummy and the TO-side neighbour
            // to the second. Terminal "0" replaces the neighbour's From end, "4" replaces its To
            // end, and "" changes nothing. For example, TERM1 "4" makes the FROM-side edge end at
            // createdDJ1.
            if (FROMGISGUID != "")
            {
                if (TERM1 == "0")
                {
                    dictDistData[FROMGISGUID].FmGISGuid = createdDJ1;
                    dictDistData[FROMGISGUID].FmID = createdDJ1;
                }
                else if (TERM1 == "4")
                {
                    dictDistData[FROMGISGUID].ToGISGuid = createdDJ1;
                    dictDistData[FROMGISGUID].ToID = createdDJ1;
                }


            }
            if (TOGISGUID != "")
            {
                if (TERM2 == "0")
                {
                    dictDistData[TOGISGUID].FmGISGuid = createdDJ2;
                    dictDistData[TOGISGUID].FmID = createdDJ2;
                }
                else if (TERM2 == "4")
                {
                    dictDistData[TOGISGUID].ToGISGuid = createdDJ2;
                    dictDistData[TOGISGUID].ToID = createdDJ2;
                }


            }
            // Neighbours already emitted (WrittenToFile) are refreshed through
            // UpdateEdgeConnectData. Neighbours not yet written are only changed in dictDistData.
            if (TypeOfEdge != "XFMR")
            {
                if (FROMGISGUID != "")
                {
                    if (dictDistData[FROMGISGUID].WrittenToFile)
                        UpdateEdgeConnectData(dictDistData[FROMGISGUID]);
                }

                if (TOGISGUID != "")
                {
                    if (dictDistData[TOGISGUID].WrittenToFile)
                        UpdateEdgeConnectData(dictDistData[TOGISGUID]);
                }
            }
            else if (TypeOfEdge == "XFMR")
            {
                if (FROMGISGUID != "")
                {
                    // Expects at least one XFMRPrimSecList entry pairing this edge with the
                    // transformer; indexing [0] throws if none is found. Only the first match's
                    // Prim_sec is used.
                    List<XFMRPrimSecList> Foundlist = this.XFMRPrimSecList.FindAll(f => f.EdgeUID == FROMGISGUID
                        && f.XfmrUID == GUID_GIS);

                    bool PrimSec = false;
                    PrimSec = Foundlist[0].Prim_sec;
                    // If the rewiring above put a dummy on this edge's From or To end, that end is
                    // reassigned by winding side: true picks createdDJ1, false picks createdDJ2.
                    // For example, a FROM-side edge first tied to createdDJ1 whose Prim_sec is
                    // false ends up on createdDJ2.
                    if (dictDistData[FROMGISGUID].FmGISGuid == createdDJ1 ||
                        dictDistData[FROMGISGUID].FmGISGuid == createdDJ2)
                    {
                        if (createdDJ1 != "" && createdDJ2 != "")
                        {
                            if (PrimSec)
                            {
                                dictDistData[FROMGISGUID].FmGISGuid = createdDJ1;
                                dictDistData[FROMGISGUID].FmID = createdDJ1;
                            }
                            else
                            {
                                dictDistData[FROMGISGUID].FmGISGuid = createdDJ2;
                                dictDistData[FROMGISGUID].FmID = createdDJ2;
                            }
                        }
                    }
                    else if (dictDistData[FROMGISGUID].ToGISGuid == createdDJ1 ||
                        dictDistData[FROMGISGUID].ToGISGuid == createdDJ2)
                    {
                        if (createdDJ1 != "" && createdDJ2 != "")
                        {
                            if (PrimSec)
                            {
                                dictDistData[FROMGISGUID].ToGISGuid = createdDJ1;
                                dictDistData[FROMGISGUID].ToID = createdDJ1;
                            }
                            else
                            {
                                dictDistData[FROMGISGUID].ToGISGuid = createdDJ2;
                                dictDistData[FROMGISGUID].ToID = createdDJ2;
                            }
                        }
                    }
                    // The refresh runs after the Prim_sec reassignment, so an already written edge
                    // receives its final end ids.
                    if (dictDistData[FROMGISGUID].WrittenToFile)
                        UpdateEdgeConnectData(dictDistData[FROMGISGUID]);
                }
                if (TOGISGUID != "")
                {
                    // Same Prim_sec handling for the TO-side edge. Its end was first set to
                    // createdDJ2, and it moves to createdDJ1 when Prim_sec is true.
                    List<XFMRPrimSecList> Foundlist = this.XFMRPrimSecList.FindAll(f => f.EdgeUID == TOGISGUID
                        && f.XfmrUID == GUID_GIS);

                    bool PrimSec = false;
                    PrimSec = Foundlist[0].Prim_sec;

                    if (dictDistData[TOGISGUID].FmGISGuid == createdDJ1 ||
                        dictDistData[TOGISGUID].FmGISGuid == createdDJ2)
                    {
                        if (createdDJ1 != "" && createdDJ2 != "")
                        {
                            if (PrimSec)
                            {
                                dictDistData[TOGISGUID].FmGISGuid = createdDJ1;
                                dictDistData[TOGISGUID].FmID = createdDJ1;
                            }
                            else
                            {
                                dictDistData[TOGISGUID].FmGISGuid = createdDJ2;
                                dictDistData[TOGISGUID].FmID = createdDJ2;
                            }
                        }
                    }
                    else if (dictDistData[TOGISGUID].ToGISGuid == createdDJ1 ||
                        dictDistData[TOGISGUID].ToGISGuid == createdDJ2)
                    {
                        if (createdDJ1 != "" && createdDJ2 != "")
                        {
                            if (PrimSec)
                            {
                                dictDistData[TOGISGUID].ToGISGuid = createdDJ1;
                                dictDistData[TOGISGUID].ToID = createdDJ1;
                            }
                            else
                            {
                                dictDistData[TOGISGUID].ToGISGuid = createdDJ2;
                                dictDistData[TOGISGUID].ToID = createdDJ2;
                            }
                        }

                    }
                    if (dictDistData[TOGISGUID].WrittenToFile)
                        UpdateEdgeConnectData(dictDistData[TOGISGUID]);
                }
            }

            #region Generate <POINTS>
            // Two identical POINT elements give the new edge a start and an end at the junction's
            // coordinate.
            jectionsCmds.Append("<POINTS>");
            jectionsCmds.Append(string.Format(@"<POINT XCoordinate='{0}' YCoordinate='{1}' />",
                X, Y));
            jectionsCmds.Append(string.Format(@"<POINT XCoordinate='{0}' YCoordinate='{1}' />",
                X, Y));
            jectionsCmds.Append("</POINTS>");
            #endregion

            List<PointsData> ListPoints = new List<PointsData>();

            // The same PointsData instance is added twice, so both list entries hold the
            // junction's X/Y. Registering them under GUID_GIS lets later GetConnectedTerminal and
            // GeneratePointsForEdge calls treat the converted junction as an edge.
            PointsData datPoints = new PointsData();
            datPoints.TableName = GUID_GIS;
            datPoints.XCoordinate = X;
            datPoints.YCoordinate = Y;
            ListPoints.Add(datPoints);
            datPoints.TableName = GUID_GIS;
            datPoints.XCoordinate = X;
            datPoints.YCoordinate = Y;
            ListPoints.Add(datPoints);
            this.dictPoints.Add(GUID_GIS, ListPoints);

            StringBuilder connectionCmd = new StringBuilder();
            // The new edge runs from createdDJ1 (terminal TERM1) to createdDJ2 (terminal TERM2),
            // and its GUID_GIS is used for both EDGE_ID and EDGE_GISGUID.
            connectionCmd.Append(string.Format(@"<CONNECT EDGE_ID='{0}' EDGE_GISGUID ='{0}' FROMID='{1}' FROMOTIGUID='{2}' FROMGISGUID='{3}' FROM_TERM='{4}' TOID='{5}' TOOTIGUID='{6}' TOGISGUID='{7}' TO_TERM='{8}' />",
                GUID_GIS, createdDJ1, FromID, createdDJ1, TERM1, createdDJ2, ToID, createdDJ2, TERM2));
            this.m_DistConnectionsCmds.Append(connectionCmd.ToString());

            StringBuilder displayBuilder = new StringBuilder();
            // The font character comes from the entry's upper-cased ETAPDistType. The SINGLESWITCH
            // branch replaces it with the switch font.
            string szNominalKV = GetDefaultFontChar(datCurrEntry.ETAPDistType.ToUpper());

            #region HVCB & Single Switch
            
            // WarehouseID is replaced by the reduced row from UpdateWarehouseForItem, and
            // PdeRowExchange is then emptied. Running this again for the same entry would hand
            // LoadXml an empty string, which throws.
            if (TypeOfEdge == "HVCB")
            {
                shared = "1";
                datCurrEntry.WarehouseID = UpdateWarehouseForItem(datCurrEntry.PdeRowExchange);
                datCurrEntry.PdeRowExchange = string.Empty;
                displayBuilder.Append(string.Format(@"<OWNS>{0}{1} </Display></OWNS>",
                    GetDisplayForElement("1", "0", "0", szNominalKV), datCurrEntry.WarehouseID));
            }
            else if (TypeOfEdge == "SINGLESWITCH")
            {
                shared = "1";
                // Uses the fixed SINGLESWITCH font regardless of the entry's ETAPDistType.
                szNominalKV = GetDefaultFontChar("SINGLESWITCH");
                datCurrEntry.WarehouseID = UpdateWarehouseForItem(datCurrEntry.PdeRowExchange);
                datCurrEntry.PdeRowExchange = string.Empty;
                displayBuilder.Append(string.Format(@"<OWNS>{0}{1} </Display></OWNS>",
                    GetDisplayForElement("1", "0", "0", szNominalKV), datCurrEntry.WarehouseID));
            }
            #endregion
            #region XFMR
            else if (TypeOfEdge == "XFMR")
            {
                // Uses a FROMS wrapper and the entry's existing WarehouseID without recomputing
                // it, then passes both dummy ids to UpdateAllConnectionsToXFMR.
                shared = "1";
                displayBuilder.Append(string.Format(@"<FROMS>{0}{1}</Display></FROMS>",
                    GetDisplayForElement("1", "0", "0", szNominalKV), datCurrEntry.WarehouseID));

                UpdateAllConnectionsToXFMR(GUID_GIS, createdDJ1, createdDJ2);
            }
            #endregion

            string layername = datCurrEntry.Layer;
            string elementtype = datCurrEntry.ElementType;

            // The EDGE element holds the display block first and the POINTS block second. Type is
            // always written empty, and Layer, ElementType and FeederID are copied from the entry.
            this.m_EdgesCmds.Append(string.Format(@"<EDGE ID='{0}' GUID='{1}' FeatureClass='{2}' GUID_GIS='{3}' Type=''  Layer='{4}' ElementType='{5}' FeederID='{6}' TD_Shared='{7}'> {8} {9} </EDGE>",
                GUID_EDGE, GUID, FCLASS_EDGES, GUID_GIS, layername, elementtype, datCurrEntry.FeederID, shared, displayBuilder, jectionsCmds));

            // Marking the edge as written makes later conversions of adjacent junctions push their
            // rewiring through UpdateEdgeConnectData.
            datCurrEntry.WrittenToFile = true;

            // The complete contents of both shared builders are passed, not just what this call
            // appended.
            WriteToDistribXML(this.m_EdgesCmds.ToString(), 0);
            WriteToDistribXML(this.m_DistConnectionsCmds.ToString(), 2);
        }

        /// <summary>
        /// Method to return the index of IDName
        /// passed to the method
        /// </summary>
        /// <param name="dat">List of PointsData
        /// </param>
        /// <param name="idName">String to search for
        /// </param>
        /// <returns>Index of the element searched for,
        /// else, -1</returns>
        private int FindIndex(List<PointsData> dat, string idName)
        {
            // Linear scan that returns the first match. Duplicate TableName entries, such as the
            // two points stored for a converted junction, resolve to the lower index.
            for (int iLop = 0; iLop < dat.Count; iLop++)
            {
                if (dat[iLop].TableName == idName)
                    return iLop;
            }
            return -1;
        }

        /// <summary>
        /// Decides which end of an edge touches the point X/Y, using the first point registered in
        /// dictPoints and the edge's ReversePoints flag. A first point equal to X/Y gives "0", and
        /// any other first point gives "4". ReversePoints swaps the answer. For example, a first
        /// point ("10.5", "20.5") with ReversePoints true gives "4" for X="10.5", Y="20.5".
        /// </summary>
        private string GetConnectedTerminal(string CONN_GISGUID, string X, string Y)
        {
            if (this.dictPoints.ContainsKey(CONN_GISGUID))
            {
                // Coordinates are compared as exact strings, so "10.5" and "10.50" count as
                // different points and lead to the other terminal.
                if (this.dictPoints[CONN_GISGUID][0].XCoordinate == X &&
                        this.dictPoints[CONN_GISGUID][0].YCoordinate == Y)
                {
                    // To avoid the TERM-displaced
                    if (dictDistData[CONN_GISGUID].ReversePoints)
                        return "4";
                    else
                        return "0";
                }

                // To avoid the TERM-displaced
                if (dictDistData[CONN_GISGUID].ReversePoints)
                    return "0";
                else
                    return "4";
            }
            // Returned when the edge has no registered points, including an empty id unless an
            // empty key was stored.
            return "";
        }

        /// <summary>
        /// This method returns the <POINT> 
        /// element based on the points
        /// (Ascending/descending) based on the 
        /// connected features ("TO" and "FROM")
        /// to get the flow
        /// </summary>
        /// <param name="GUID_GIS"></param>
        /// <param name="TOGISGUID"></param>
        /// <param name="FROMGISGUID"></param>
        /// <returns></returns>
        private StringBuilder GeneratePointsForEdge(string GUID_GIS, string TOGISGUID, string FROMGISGUID)
        {
            // A null TO id returns null before any lookup. The caller ignores the return value, so
            // ReversePoints is then left unchanged.
            if (TOGISGUID == null)
                return null;

            int CurrentCount = 0;
            StringBuilder PointsCmds = new StringBuilder();
            PointsCmds.Append("<POINTS>");
            // Check if it should be reversed order
            bool isPointsReverse = false;

            // The first matching case decides, in this order: TO neighbour in dictDistData, FROM
            // neighbour in dictDistData, TO neighbour as dummy junction, FROM neighbour as dummy
            // junction. Only X is compared, never Y. Without a match the stored order is kept.
            if (this.dictDistData.ContainsKey(TOGISGUID))
            {
                // Reversed when the TO node sits at the first stored point. A string mismatch
                // falls back to comparing both values rounded to two decimals. For example,
                // "100.004" against "100.0" formats as "100.00" on both sides and counts as a
                // match.
                if (this.dictDistData[TOGISGUID].X == dictPoints[GUID_GIS][CurrentCount].XCoordinate)
                {
                    isPointsReverse = true;
                }
                else
                {
                    double Xpoint = Convert.ToDouble(this.dictDistData[TOGISGUID].X);
                    double DisplayPoint = Convert.ToDouble(dictPoints[GUID_GIS][CurrentCount].XCoordinate);

                    if (string.Format("{0:0.00}", Xpoint) == string.Format("{0:0.00}", DisplayPoint))
                    {
                        isPointsReverse = true;
                    }
                }
            }
            else if (this.dictDistData.ContainsKey(FROMGISGUID))
            {
                // The FROM node is compared with the last stored point instead: if the FROM node
                // sits there, the list runs toward it and is reversed.
                if (this.dictDistData[FROMGISGUID].X == dictPoints[GUID_GIS][dictPoints[GUID_GIS].Count - 1].XCoordinate)
                {
                    isPointsReverse = true;
                }
                else
                {
                    double Xpoint = Convert.ToDouble(this.dictDistData[FROMGISGUID].X);
                    double DisplayPoint = Convert.ToDouble(dictPoints[GUID_GIS][dictPoints[GUID_GIS].Count - 1].XCoordinate);

                    if (string.Format("{0:0.00}", Xpoint) == string.Format("{0:0.00}", DisplayPoint))
                    {
                        isPointsReverse = true;
                    }
                }
            }

            else if (this.dictDistDummyJunctionData.ContainsKey(TOGISGUID))
            {
                // Dummy junction entries are lists, and only the first entry's X is used for the
                // comparison.
                if (this.dictDistDummyJunctionData[TOGISGUID][0].X == dictPoints[GUID_GIS][CurrentCount].XCoordinate)
                {
                    isPointsReverse = true;
                }
                else
                {
                    double Xpoint = Convert.ToDouble(this.dictDistDummyJunctionData[TOGISGUID][0].X);
                    double DisplayPoint = Convert.ToDouble(dictPoints[GUID_GIS][CurrentCount].XCoordinate);

                    if (string.Format("{0:0.00}", Xpoint) == string.Format("{0:0.00}", DisplayPoint))
                    {
                        isPointsReverse = true;
                    }
                }
            }
            else if (this.dictDistDummyJunctionData.ContainsKey(FROMGISGUID))
            {
                if (this.dictDistDummyJunctionData[FROMGISGUID][0].X ==
                    dictPoints[GUID_GIS][dictPoints[GUID_GIS].Count - 1].XCoordinate)
                {
                    isPointsReverse = true;
                }
                else
                {
                    double Xpoint = Convert.ToDouble(this.dictDistDummyJunctionData[FROMGISGUID][0].X);
                    double DisplayPoint = Convert.ToDouble(dictPoints[GUID_GIS][dictPoints[GUID_GIS].Count - 1].XCoordinate);

                    if (string.Format("{0:0.00}", Xpoint) == string.Format("{0:0.00}", DisplayPoint))
                    {
                        isPointsReverse = true;
                    }
                }
            }

            // Every stored point is emitted, newest first when reversed. dictPoints must hold
            // GUID_GIS even when no case matched, or the lookups here throw.
            if (isPointsReverse)
            {
                for (int iLop = dictPoints[GUID_GIS].Count - 1; iLop >= 0; iLop--)
                {
                    PointsCmds.Append(string.Format(@"<POINT XCoordinate='{0}' YCoordinate='{1}' />",
                        dictPoints[GUID_GIS][iLop].XCoordinate, dictPoints[GUID_GIS][iLop].YCoordinate));
                }
            }
            else
            {
                for (int iLop = 0; iLop < dictPoints[GUID_GIS].Count; iLop++)
                {
                    PointsCmds.Append(string.Format(@"<POINT XCoordinate='{0}' YCoordinate='{1}' />",
                        dictPoints[GUID_GIS][iLop].XCoordinate, dictPoints[GUID_GIS][iLop].YCoordinate));
                }
            }

            PointsCmds.Append("</POINTS>");

            // The stored flag is what GetConnectedTerminal reads to swap terminals "0" and "4",
            // and dictDistData must contain GUID_GIS.
            this.dictDistData[GUID_GIS].ReversePoints = isPointsReverse;
            return PointsCmds;
        }

        #endregion

        #region Create Display Data (pde_row & display cmd)

        /// <summary>
        /// Builds the OWNS display block for a junction, chosen by the mapped type of its feature
        /// class or by the SharedBus case. It returns an empty string for a SharedBus feeding an
        /// XFMR, for other unlisted edge types, for DISTJUNCTION and for any mapped type other than
        /// DISTSPOTLOAD.
        /// </summary>
        private string GetJunctionOwnsType(string GUID_GIS, string FeatureClass, string TypeOfEdge, string edgeID)
        {
            string value = "";
            if (this.m_htMappedFeatures.Contains(FeatureClass))
            {
                value = this.m_htMappedFeatures[FeatureClass].ToString();
            }
            StringBuilder owns = new StringBuilder();
            // A SharedBus owns a BUS element only when attached to an HVCB, SINGLESWITCH or
            // BusDuct edge. The bus takes its id from GUID_GIS and its voltage from the edge's
            // property row.
            if (FeatureClass == "SharedBus")
            {
                if (TypeOfEdge == "XFMR")
                {
                    owns.Length = 0;
                    owns.Append("");
                }
                else if (((TypeOfEdge == "HVCB") || (TypeOfEdge == "SINGLESWITCH")) || (TypeOfEdge == "BusDuct"))//For BUSDUCT
                {
                    string busFontChar = GetDefaultFontChar("Bus");
                    StringBuilder busXml = new StringBuilder();
                    busXml.Append("<BUS ");
                    busXml.Append(string.Format("ID=\'BUS_{0}\' ", GUID_GIS));
                    XmlDocument edgeRow = new XmlDocument();
                    // edgeID must exist in dictDistData with a parseable PdeRowExchange. A row
                    // already emptied by ConvertJuncToEdge makes LoadXml throw.
                    edgeRow.LoadXml(this.dictDistData[edgeID].PdeRowExchange);
                    XmlAttributeCollection edgeAttributes = edgeRow.DocumentElement.Attributes;
                    // Without a MaxkV attribute the BUS element is written without NominalkV.
                    if (edgeAttributes["MaxkV"] != null)
                    {
                        busXml.Append(string.Format("NominalkV=\'{0}\' ", edgeAttributes["MaxkV"].Value));
                    }
                    busXml.Append(" />");
                    owns.Append(string.Format("<OWNS>{0}{1} </Display></OWNS>", GetDisplayForElement("1", "0", "0", busFontChar), busXml));
                }
            }
            else
            {
                // Features of unmapped classes get an empty value here and fall out at the
                // DISTSPOTLOAD test with no OWNS content.
                string fontChar = GetDefaultFontChar(value);
                if (value == null)
                {
                    return owns.ToString();
                }
                if (!(value == "DISTJUNCTION"))
                {
                    if (value != "DISTSPOTLOAD")
                    {
                        return owns.ToString();
                    }
                    // The shared m_DSPLoad object gets this junction's id before its PDERow is
                    // embedded, so each spot load overwrites the previous ID.
                    this.m_DSPLoad.ID = string.Format("SpotLoad_{0}", GUID_GIS);
                    owns.Append(string.Format("<OWNS>{0}{1} </Display></OWNS>",
                        GetDisplayForElement("1", "0", "0", fontChar), this.m_DSPLoad.PDERow));
                    return owns.ToString();
                }
            }
            return owns.ToString();
        }

        /// <summary>
        /// This method updates THE PDE_ROW which
        /// stores the equiv element from the warehouse 
        /// and returns the IndexID from the same
        /// </summary>
        /// <param name="PdeRow">PDE_ROW attribute of the Element passed in</param>
        /// <returns>PDE_ROW with WarehouseID embedded</returns>
        private string UpdateWarehouseForItem(string PdeRow)
        {
            XmlDocument doc = new XmlDocument();
            // The root element name selects the equipment type. attrs is the root's live attribute
            // collection, so each RemoveNamedItem below changes the XML returned at the end.
            doc.LoadXml(PdeRow);
            string type = doc.DocumentElement.Name;
            XmlAttributeCollection attrs = doc.DocumentElement.Attributes;
            string WarehouseIndex = string.Empty;
            string Source = string.Empty;
            string Freq = string.Empty;
            string CondSize = string.Empty;
            string CondType = string.Empty;
            string NoOfStrands = string.Empty;
            string PhaseType = string.Empty;
            string Unit = string.Empty;
            string Code = string.Empty;
            string CondPerPhase = string.Empty;
            string NoOfNeutral = string.Empty;
            string NoOfGrd = string.Empty;
            string Transposed = string.Empty;
            string PhaseGrp = string.Empty;
            string NoOfGrdWires = string.Empty;
            string PrimKV = string.Empty;
            string SecKV = string.Empty;
            string kVA = string.Empty;
            string KVA = string.Empty;
            string Kva = string.Empty;
            string Manufacturer = string.Empty;
            string Model = string.Empty;
            string InterKA = string.Empty;
            string NoOfCondPhase = string.Empty;
            string CondCableType = string.Empty;
            string ContAmp = string.Empty;
            string MaxKV = string.Empty;
            string Size = string.Empty;
            string SubType = string.Empty;
            string Insulation = string.Empty;
            string NoOfCondCable = string.Empty;
            string CountryName = string.Empty;
            string countryISO = string.Empty;
            string boundary = string.Empty;
            string RatedKV = string.Empty;

            string phaseVal = string.Empty;
            string phaseString = phaseVal = string.Empty;

            StringBuilder Items = new StringBuilder();
            XmlAttribute att;
            string ID;
            string Warehouseindex;
            string tdPhase;
            // Each case builds a canonical catalog entry from selected attributes and uses that
            // text as the key into a per-type table. A new key gets the table's current count as
            // its index, so identical property sets share one index. For example, three cables A,
            // B, A give CABLE_0, CABLE_1, CABLE_0. Unlisted types leave WarehouseIndex empty.
            switch (type)
            {
                case "DISTLINE_CONFIG":
                    if (attrs["PhsCondType"] != null)
                        CondType = attrs["PhsCondType"].Value;
                    if (attrs["NoOfNeutral"] != null)
                        NoOfNeutral = attrs["NoOfNeutral"].Value;
                    if (attrs["PhaseGrp"] != null)
                        PhaseGrp = attrs["PhaseGrp"].Value;
                    if (attrs["NoOfGrdWires"] != null)
                    {
                        NoOfGrdWires = attrs["NoOfGrdWires"].Value;
                        attrs.RemoveNamedItem("NoOfGrdWires");
                    }
                    if (attrs["Unit"] != null)
                    {
                        Unit = attrs["Unit"].Value;
                        attrs.RemoveNamedItem("Unit");
                    }
                    if (attrs["NoOfCondPhase"] != null)
                    {
                        CondPerPhase = attrs["NoOfCondPhase"].Value;
                        attrs.RemoveNamedItem("NoOfCondPhase");
                    }
                    if (attrs["Transposed"] != null)
                    {
                        Transposed = attrs["Transposed"].Value;
                        attrs.RemoveNamedItem("Transposed");
                    }
                    Items.Append(string.Format(
                        @"<CONFIG Type='{0}' PhaseType='{1}' Unit='{2}' CondPerPhase='{3}' NoOfNeutral='{4}' NoOfGrd='{5}' Transposed='{6}' />"
                            , CondType, PhaseGrp, Unit, CondPerPhase, NoOfNeutral, NoOfGrdWires, Transposed));

                    // The index is assigned before insertion from Count, so indexes run 0, 1, 2…
                    // in first-seen order per table.
                    if (!this.m_htWHDistLine.ContainsKey(Items.ToString()))
                    {
                        this.m_htWHDistLine.Add(Items.ToString(), this.m_htWHDistLine.Count);
                        WarehouseIndex = string.Format("CONFIG_{0}", this.m_htWHDistLine[Items.ToString()].ToString());
                    }
                    else
                        WarehouseIndex = string.Format("CONFIG_{0}", this.m_htWHDistLine[Items.ToString()].ToString());

                    break;
                case "DISTLINE_COND":
                    if (attrs["Source"] != null)
                        Source = attrs["Source"].Value;
                    if (attrs["PhsCondType"] != null)
                        CondType = attrs["PhsCondType"].Value;
                    if (attrs["CondSize"] != null)
                        CondSize = attrs["CondSize"].Value;
                    if (attrs["Freq"] != null)
                        Freq = attrs["Freq"].Value;
                    if (attrs["NoOfStrands"] != null)
                        NoOfStrands = attrs["NoOfStrands"].Value;
                    // The Code attribute is held in the Unit variable and written as Code, and it
                    // is left on the row.
                    if (attrs["Code"] != null)
                        Unit = attrs["Code"].Value;

                    Items.Append(string.Format(
                        @"<LINE Source='{0}' Code='{1}' Size='{2}' Type='{3}' Freq='{4}' NoOfStrands='{5}' />"
                            , Source, Unit, CondSize, CondType, Freq, NoOfStrands));

                    if (!this.m_htWHDistCondLine.ContainsKey(Items.ToString()))
                    {
                        this.m_htWHDistCondLine.Add(Items.ToString(), this.m_htWHDistCondLine.Count);
                        WarehouseIndex = string.Format("LINE_{0}", this.m_htWHDistCondLine[Items.ToString()].ToString());
                    }
                    else
                        WarehouseIndex = string.Format("LINE_{0}", this.m_htWHDistCondLine[Items.ToString()].ToString());
                    break;
                case "DISTLINE_GRD":
                    // Ground attributes use Grd-prefixed names on the row; they are read into the
                    // shared fields and removed, while PhsCondType, Freq and Code stay.
                    if (attrs["GrdSource"] != null)
                    {
                        Source = attrs["GrdSource"].Value;
                        attrs.RemoveNamedItem("GrdSource");
                    }
                    if (attrs["PhsCondType"] != null)
                        CondType = attrs["PhsCondType"].Value;
                    if (attrs["GrdCondSize"] != null)
                    {
                        CondSize = attrs["GrdCondSize"].Value;
                        attrs.RemoveNamedItem("GrdCondSize");
                    }
                    if (attrs["Freq"] != null)
                        Freq = attrs["Freq"].Value;
                    if (attrs["GrdNoOfStrands"] != null)
                    {
                        NoOfStrands = attrs["GrdNoOfStrands"].Value;
                        attrs.RemoveNamedItem("GrdNoOfStrands");
                    }
                    if (attrs["Code"] != null)
                        Unit = attrs["Code"].Value;
                    Items.Append(string.Format(
                        @"<GRD Source='{0}' Code='{1}' Size='{2}' Type='{3}' Freq='{4}' NoOfStrands='{5}' />"
                            , Source, Unit, CondSize, CondType, Freq, NoOfStrands));

                    if (!this.m_htWHDistGroundLine.ContainsKey(Items.ToString()))
                    {
                        this.m_htWHDistGroundLine.Add(Items.ToString(), this.m_htWHDistGroundLine.Count);
                        WarehouseIndex = string.Format("GRD_{0}", this.m_htWHDistGroundLine[Items.ToString()].ToString());
                    }
                    else
                        WarehouseIndex = string.Format("GRD_{0}", this.m_htWHDistGroundLine[Items.ToString()].ToString());
                    break;
                case "DISTCABLE":
                    if (attrs["Source"] != null)
                    {
                        Source = attrs["Source"].Value;
                        attrs.RemoveNamedItem("Source");
                    }
                    if (attrs["RatedKV"] != null)
                    {
                        RatedKV = attrs["RatedKV"].Value;
                        attrs.RemoveNamedItem("RatedKV");
                    }
                    if (attrs["CondType"] != null)
                    {
                        CondType = attrs["CondType"].Value;
                        attrs.RemoveNamedItem("CondType");
                    }
                    if (attrs["CondSize"] != null)
                    {
                        CondSize = attrs["CondSize"].Value;
                        attrs.RemoveNamedItem("CondSize");
                    }
                    if (attrs["NoOfCondCable"] != null)
                    {
                        NoOfCondCable = attrs["NoOfCondCable"].Value;
                        attrs.RemoveNamedItem("NoOfCondCable");
                    }
                    if (attrs["Insulation"] != null)
                    {
                        Insulation = attrs["Insulation"].Value;
                        attrs.RemoveNamedItem("Insulation");
                    }

                    if (attrs["Freq"] != null)
                    {
                        Freq = attrs["Freq"].Value;
                        attrs.RemoveNamedItem("Freq");
                    }

                    Items.Append(string.Format(
                        @"<CABLE Source='{0}' KV='{1}' Conductor='{2}' Size='{3}' Type='{4}' Insulation='{5}' Freq='{6}' />"
                            , Source, RatedKV, NoOfCondCable, CondSize, CondType, Insulation, Freq));

                    if (!this.m_htWHDistCable.ContainsKey(Items.ToString()))
                    {
                        this.m_htWHDistCable.Add(Items.ToString(), this.m_htWHDistCable.Count);
                        WarehouseIndex = string.Format("CABLE_{0}", this.m_htWHDistCable[Items.ToString()].ToString());
                    }
                    else
                        WarehouseIndex = string.Format("CABLE_{0}", this.m_htWHDistCable[Items.ToString()].ToString());
                    break;
                case "DISTXFMR":
                    if (attrs["_Manufacturer"] != null)
                    {
                        Manufacturer = attrs["_Manufacturer"].Value;
                        attrs.RemoveNamedItem("_Manufacturer");
                    }
                    if (attrs["KVA"] != null)
                    {
                        KVA = attrs["KVA"].Value;
                        attrs.RemoveNamedItem("KVA");
                    }

                    // PrimKV and SecKV become the HV and LV values. PhaseGrp stays on the row, so
                    // it is converted to TD_Phase further down. Type and Model are written empty
                    // because neither is set in this case.
                    if (attrs["PrimKV"] != null)
                    {
                        RatedKV = attrs["PrimKV"].Value;
                        attrs.RemoveNamedItem("PrimKV");
                    }
                    if (attrs["SecKV"] != null)
                    {
                        SecKV = attrs["SecKV"].Value;
                        attrs.RemoveNamedItem("SecKV");
                    }
                    if (attrs["PhaseGrp"] != null)
                        PhaseGrp = attrs["PhaseGrp"].Value;

                    Items.Append(string.Format(
                        @"<XFMR Manufacturer='{0}' Model='{1}' Type='{2}' kVA='{3}' HV='{4}' LV='{5}' Phase='{6}' />"
                            , Manufacturer, Model, CondType, KVA, RatedKV, SecKV, PhaseGrp));

                    if (!this.m_htWHDistXfmr.ContainsKey(Items.ToString()))
                    {
                        this.m_htWHDistXfmr.Add(Items.ToString(), this.m_htWHDistXfmr.Count);
                        WarehouseIndex = string.Format("XFMR_{0}", this.m_htWHDistXfmr[Items.ToString()].ToString());
                    }
                    else
                        WarehouseIndex = string.Format("XFMR_{0}", this.m_htWHDistXfmr[Items.ToString()].ToString());
                    break;
                case "DISTFUSE":
                    if (attrs["Size"] != null)
                    {
                        CondSize = attrs["Size"].Value;
                        attrs.RemoveNamedItem("Size");
                    }

                    if (attrs["SubType"] != null)
                    {
                        CondType = attrs["SubType"].Value;
                        attrs.RemoveNamedItem("SubType");
                    }

                    // The fuse entry maps SubType to Type, MaxKV to KVMax and ContAmp to ContAmp.
                    // InterKA is written from kVA, which only the HVCB case fills, so it is empty
                    // here.
                    if (attrs["MaxKV"] != null)
                    {
                        RatedKV = attrs["MaxKV"].Value;
                        attrs.RemoveNamedItem("MaxKV");
                    }

                    if (attrs["ContAmp"] != null)
                    {
                        MaxKV = attrs["ContAmp"].Value;
                        attrs.RemoveNamedItem("ContAmp");
                    }

                    Items.Append(string.Format(
                        @"<FUSE Type='{0}' Manufacturer='' Model='' KVMax='{1}' InterKA='{2}' Size='{3}' ContAmp='{4}' />"
                            , CondType, RatedKV, kVA, CondSize, MaxKV));

                    if (!this.m_htWHDistFuse.ContainsKey(Items.ToString()))
                    {
                        this.m_htWHDistFuse.Add(Items.ToString(), this.m_htWHDistFuse.Count);
                        WarehouseIndex = string.Format("FUSE_{0}", this.m_htWHDistFuse[Items.ToString()].ToString());
                    }
                    else
                        WarehouseIndex = string.Format("FUSE_{0}", this.m_htWHDistFuse[Items.ToString()].ToString());
                    break;
                case "DISTSWITCH":
                case "SINGLESWITCH":
                case "ST Switch":

                    // When both RatedKV and MaxKV are present, MaxKV wins because it is read
                    // second. Both attributes are removed either way.
                    if (attrs["RatedKV"] != null)
                    {
                        RatedKV = attrs["RatedKV"].Value;
                        attrs.RemoveNamedItem("RatedKV");
                    }

                    if (attrs["MaxKV"] != null)
                    {
                        RatedKV = attrs["MaxKV"].Value;
                        attrs.RemoveNamedItem("MaxKV");
                    }

                    if (attrs["ContAmp"] != null)
                    {
                        MaxKV = attrs["ContAmp"].Value;
                        attrs.RemoveNamedItem("ContAmp");
                    }

                    if (attrs["_Manufacturer"] != null)
                    {
                        Manufacturer = attrs["_Manufacturer"].Value;
                        attrs.RemoveNamedItem("_Manufacturer");
                    }

                    Items.Append(string.Format(
                        @"<SWITCH Type='{0}' Manufacturer='{1}' Model='{2}' kV='{3}' InterKA='{4}' ContAmp='{5}' />"
                            , CondType, Manufacturer, Model, RatedKV, kVA, MaxKV));

                    if (!this.m_htWHDistSwitch.ContainsKey(Items.ToString()))
                    {
                        this.m_htWHDistSwitch.Add(Items.ToString(), this.m_htWHDistSwitch.Count);
                        WarehouseIndex = string.Format("SWITCH_{0}", this.m_htWHDistSwitch[Items.ToString()].ToString());
                    }
                    else
                        WarehouseIndex = string.Format("SWITCH_{0}", this.m_htWHDistSwitch[Items.ToString()].ToString());
                    break;
                case "HVCB":
                    // MaxInterrupting becomes InterKA, MaxkV becomes kV and Contin becomes MaxAmp.
                    // The kA_rms and kA_peak fields are always written empty.
                    if (attrs["MaxInterrupting"] != null)
                    {
                        kVA = attrs["MaxInterrupting"].Value;
                        attrs.RemoveNamedItem("MaxInterrupting");
                    }

                    if (attrs["MaxkV"] != null)
                    {
                        RatedKV = attrs["MaxkV"].Value;
                        attrs.RemoveNamedItem("MaxkV");
                    }

                    if (attrs["Contin"] != null)
                    {
                        MaxKV = attrs["Contin"].Value;
                        attrs.RemoveNamedItem("Contin");
                    }

                    if (attrs["_Manufacturer"] != null)
                    {
                        Manufacturer = attrs["_Manufacturer"].Value;
                        attrs.RemoveNamedItem("_Manufacturer");
                    }

                    Items.Append(string.Format(
                        @"<HVCB Type='{0}' Manufacturer='{1}' Model='{2}' kV='{3}' InterKA='{4}' MaxAmp='{5}' kA_rms='' kA_peak=''/>"
                            , CondType, Manufacturer, Model, RatedKV, kVA, MaxKV));

                    if (!this.m_htWHHVCB.ContainsKey(Items.ToString()))
                    {
                        this.m_htWHHVCB.Add(Items.ToString(), this.m_htWHHVCB.Count);
                        WarehouseIndex = string.Format("HVCB_{0}", this.m_htWHHVCB[Items.ToString()].ToString());
                    }
                    else
                        WarehouseIndex = string.Format("HVCB_{0}", this.m_htWHHVCB[Items.ToString()].ToString());
                    break;
                default:
                    break;
            }
            // Ground rows get GroundingWarehouseIndex, config rows get ConfigWarehouseIndex, and
            // every other type, including unlisted ones with an empty value, gets WarehouseIndex.
            if (type == "DISTLINE_GRD")
            {
                att = doc.CreateAttribute("GroundingWarehouseIndex");
            }
            else if (type == "DISTLINE_CONFIG")
            {
                att = doc.CreateAttribute("ConfigWarehouseIndex");
            }
            else
            {
                att = doc.CreateAttribute("WarehouseIndex");
            }
            att.Value = string.Format("{0}", WarehouseIndex);
            doc.DocumentElement.Attributes.Append(att);

            // Equipment rows are reduced to ID, WarehouseIndex and TD_Phase, and that reduced
            // element's XML is returned. The line types, and any root named DISTLINE, keep their
            // remaining attributes instead.
            if (type != "DISTLINE_GRD" && type != "DISTLINE_COND" && type != "DISTLINE_CONFIG" && type != "DISTLINE")
            {
                ID = string.Empty;
                Warehouseindex = string.Empty;
                tdPhase = string.Empty;
                if (attrs["ID"] != null)
                {
                    ID = attrs["ID"].Value;
                }
                // Reads the WarehouseIndex appended just above, since appending a same-named
                // attribute replaces any earlier one on the element.
                if (attrs["WarehouseIndex"] != null)
                {
                    Warehouseindex = attrs["WarehouseIndex"].Value;
                }

                if (attrs["PhaseGrp"] != null)
                {
                    int tdPhaseValue = GetTDPhaseTypeFromString(attrs["PhaseGrp"].Value);
                    tdPhase = tdPhaseValue.ToString();
                }
                // Every other attribute, including PhaseGrp, is dropped here; the three values
                // were captured first so they can be re-added.
                attrs.RemoveAll();
                att = doc.CreateAttribute("ID");
                att.Value = string.Format("{0}", ID);
                doc.DocumentElement.Attributes.Append(att);
                att = doc.CreateAttribute("WarehouseIndex");
                att.Value = string.Format("{0}", Warehouseindex);
                doc.DocumentElement.Attributes.Append(att);
                att = doc.CreateAttribute("TD_Phase");
                att.Value = string.Format("{0}", tdPhase);
                doc.DocumentElement.Attributes.Append(att);
                WarehouseIndex = doc.InnerXml;
            }
            else // config & Cond
            {
                // Line rows keep whatever attributes the switch did not remove. TD_Phase is added
                // only when PhaseGrp is present, and the full element XML is returned.
                string td_phase = string.Empty;

                if (attrs["PhaseGrp"] != null)
                {
                    td_phase = GetTDPhaseTypeFromString(attrs["PhaseGrp"].Value).ToString();
                    att = doc.CreateAttribute("TD_Phase");
                    att.Value = string.Format("{0}", td_phase);
                    doc.DocumentElement.Attributes.Append(att);
                }
                WarehouseIndex = doc.InnerXml;
            }
            PdeRow = string.Empty;
            return WarehouseIndex;
        }
        #endregion 

    }
}
