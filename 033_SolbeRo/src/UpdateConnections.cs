/*
 * Turns recorded element pairs into junctions and connections in the network data. Callers fill
 * fromToCons and elemAndLayer before calling MakeConnections, which keeps the Distrib it is given
 * and picks a join point for each pair. Normally the join point is the last point of the from
 * edge. For a transformer-to-load pair, or two edges with identical points, the to edge is first
 * reshaped and its new end is used instead. MakeOrGetJunction reuses a junction already at that
 * coordinate or adds one with a counter-based ID and a junction layer looked up in LayerPals. Two
 * connections then tie that junction to both elements.
 */
using System;
using System.Collections.Generic;

namespace SolbeRo
{
    internal class UpdateConnections
    {
        /// <summary>
        /// Only xfmr and load are tested in MakeConnections; an element missing from elemAndLayer
        /// reads as unknown, because unknown is the first member and so the default value.
        /// </summary>
        public enum LayerType
        {
            unknown,
            primary,
            secondary,
            xfmr,
            sharedEdge,
            nonSharedEdge,
            load
        }

        //variables
        private bool m_sectional;

        /// <summary>
        /// Prefix for generated junction IDs, giving "J_0", "J_1" and so on.
        /// </summary>
        const string junctionName = "J_";
        /// <summary>
        /// Set at the start of MakeConnections, and read and extended by MakeOrGetJunction, so it
        /// must be assigned before any junction is made.
        /// </summary>
        private BelneVo.Distrib data;

        /// <summary>
        /// Starts at 0 and is never reset, so IDs stay distinct across repeated MakeConnections
        /// calls on one instance.
        /// </summary>
        private int junctionCounter;

        /// <summary>
        /// Maps edge layer names to junction layer names and back. MakeConnections indexes it with
        /// an edge's ElementType, so a type not listed here throws KeyNotFoundException. The
        /// mapping is not symmetric for every name: SECDISTLOADUG maps to JUNCSECDISTUG, which maps
        /// back to SECDISTUG.
        /// </summary>
        private Dictionary<string, string> LayerPals;

        // dictionary of EtapElement GUIDs and childelements
        public Dictionary<string, ElementToJunctions> etapMspCons;
        public Dictionary<string, BelneVo.Junction> etapJunctions;
        /// <summary>
        /// Processed in list order; because junctions are reused by coordinate, a junction made for
        /// an earlier pair can serve a later one.
        /// </summary>
        public List<FromTo> fromToCons;
        /// <summary>
        /// Per source element, the set of target elements; a repeated pair is stored once.
        /// </summary>
        public Dictionary<string, HashSet<string>> consFromTo;

        public Dictionary<string, LayerType> elemAndLayer;

        public UpdateConnections()
        {
            this.m_sectional = false;

            this.etapMspCons = new Dictionary<string, ElementToJunctions>();
            this.etapJunctions = new Dictionary<string, BelneVo.Junction>();

            this.elemAndLayer = new Dictionary<string, LayerType>();

            this.fromToCons = new List<FromTo>();

            this.consFromTo = new Dictionary<string, HashSet<string>>();
            LayerPals = new Dictionary<string, string>();
            // Must run only once per dictionary, since Dictionary.Add throws on a duplicate key.
            this.InitLayerPals();
        }

        private void InitLayerPals()
        {
            // The first block maps edge layers to junction layers; the second maps junction layers
            // back.
            this.LayerPals.Add("TRANS", "JUNCTRANS");
            this.LayerPals.Add("SUBTRANS", "JUNCSUBTRANS");
            this.LayerPals.Add("PRIMDISTUG", "JUNCPRIMDISTUG");
            this.LayerPals.Add("PRIMDISTOH", "JUNCPRIMDISTOH");
            this.LayerPals.Add("SECDISTUG", "JUNCSECDISTUG");
            this.LayerPals.Add("SECDISTOH", "JUNCSECDISTOH");
            this.LayerPals.Add("STREETLIGHT", "JUNCSTREETLIGHT");
            this.LayerPals.Add("SECDISTLOADUG", "JUNCSECDISTUG");
            this.LayerPals.Add("SECDISTLOADOH", "JUNCSECDISTOH");
            this.LayerPals.Add("DISTEDGE", "DISTJUNCTION");
            this.LayerPals.Add("BUSDUCT", "JUNCPRIMDISTOH");

            this.LayerPals.Add("JUNCTRANS", "TRANS");
            this.LayerPals.Add("JUNCSUBTRANS", "SUBTRANS");
            this.LayerPals.Add("JUNCPRIMDISTUG", "PRIMDISTUG");
            this.LayerPals.Add("JUNCPRIMDISTOH", "PRIMDISTOH");
            this.LayerPals.Add("JUNCSECDISTUG", "SECDISTUG");
            this.LayerPals.Add("JUNCSECDISTOH", "SECDISTOH");
            this.LayerPals.Add("DISTJUNCTION", "DISTEDGE");
            this.LayerPals.Add("JUNCSTREETLIGHT", "STREETLIGHT");
        }

        private bool EdgesWithSameCoordinates(BelneVo.Edge edge1, BelneVo.Edge edge2)
        {
            // True only when both point lists exist, have the same count, and match point by point
            // in the same order with exact coordinate equality, so a reversed edge does not match.
            if (edge1 == null) return false;
            if (edge2 == null) return false;

            if (edge1.Points == null) return false;
            if (edge2.Points == null) return false;

            if (edge1.Points.PointList == null) return false;
            if (edge2.Points.PointList == null) return false;

            int count1 = edge1.Points.PointList.Count;
            int count2 = edge2.Points.PointList.Count;

            if (count1 == count2)
            {
                // same count
                if (count1 == 2 &&
                    edge1.Points.FirstPoint().XCoordinate == edge2.Points.FirstPoint().XCoordinate &&
                    edge1.Points.FirstPoint().YCoordinate == edge2.Points.FirstPoint().YCoordinate &&
                    edge1.Points.LastPoint().XCoordinate == edge2.Points.LastPoint().XCoordinate &&
                    edge1.Points.LastPoint().YCoordinate == edge2.Points.LastPoint().YCoordinate)
                {
                    // edges have just two points..
                    return true;
                }

                // Two empty point lists skip the loop and count as the same coordinates.
                bool allOK = true;
                for (int i = 0; i < count1; i++)
                {
                    if (edge1.Points.PointList[i].XCoordinate != edge2.Points.PointList[i].XCoordinate ||
                        edge1.Points.PointList[i].YCoordinate != edge2.Points.PointList[i].YCoordinate)
                    {
                        allOK = false;
                        break;
                    }
                }
                return allOK;
            }

            return false;
        }

        // do connections...
        public void MakeConnections(bool sectional, ref BelneVo.PDEGIS GisData,
                                    Dictionary<string, string> partnerParentDict,
                                    HashSet<string> removedParners)
        {
            // GisData is passed by ref, but only its Distrib is read; it must be stored here
            // before MakeOrGetJunction runs.
            data = GisData.Distrib;
            this.m_sectional = sectional;

            string fromGuid, toGuid, parentGuid;
            LayerType fromLayer, toLayer;
            BelneVo.Junction joinPoint;
            BelneVo.Edge fromGeom, toGeom;
            foreach (FromTo t in this.fromToCons)
            {

                fromGuid = t.fromGuid;
                toGuid = t.toGuid;
                parentGuid = null;

                // When the from element has a partner parent, the parent stands in for it, both
                // for lookups and for the connection made below.
                if (partnerParentDict.TryGetValue(fromGuid, out parentGuid))
                {
                    // from element is second of a partner pair
                    fromGuid = parentGuid;
                }

                fromLayer = LayerType.unknown;
                toLayer = LayerType.unknown;

                // TryGetValue sets the out value to unknown when the key is missing, so the
                // earlier assignments do not change the result.
                this.elemAndLayer.TryGetValue(fromGuid, out fromLayer);
                this.elemAndLayer.TryGetValue(toGuid, out toLayer);

                joinPoint = null;

                // Either edge may be null; EdgesWithSameCoordinates then returns false, and the
                // branches below check for null.
                fromGeom = data.GetEdgebyGUID(fromGuid);
                toGeom = data.GetEdgebyGUID(toGuid);

                // A load fed by a transformer, or a to edge lying exactly on the from edge, is
                // moved off it, so the two lines no longer coincide.
                if ((fromLayer == LayerType.xfmr && toLayer == LayerType.load) ||
                    this.EdgesWithSameCoordinates(fromGeom, toGeom))
                {
                    if (toGeom != null)
                    {
                        // exists
                        if (toGeom.Points.PointList.Count > 0)
                        {
                            // The first point is collapsed onto the old last point, then the
                            // last point is shifted by one unit in X and Y. For a two-point line
                            // ending at (10, 20), it becomes (10, 20) to (11, 21), clear of the
                            // from line.
                            toGeom.Points.PointList[0].XCoordinate = toGeom.Points.LastPoint().XCoordinate;
                            toGeom.Points.PointList[0].YCoordinate = toGeom.Points.LastPoint().YCoordinate;
                            toGeom.Points.LastPoint().XCoordinate += 1.0;
                            toGeom.Points.LastPoint().YCoordinate += 1.0;

                            this.data.ListOfEdges.RemoveEdge(toGuid);
                            this.data.AddEdge(toGeom);

                            // The junction goes at the shifted end, (11, 21) in the example above,
                            // with the junction layer paired to the to edge's type.
                            joinPoint = this.MakeOrGetJunction(toGeom.Points.LastPoint(), this.LayerPals[toGeom.ElementType]);
                        }
                    }
                }
                else
                {
                    if (fromGeom != null)
                    {
                        // exists
                        if (fromGeom.Points.PointList.Count > 0)
                        {
                            // Normal case: the junction sits at the from edge's end, and any edge
                            // ending at the same coordinate shares it.
                            joinPoint = this.MakeOrGetJunction(fromGeom.Points.LastPoint(), this.LayerPals[fromGeom.ElementType]);
                        }
                    }

                }

                // joinPoint stays null when the chosen edge is missing or has no points, and then
                // no connection is added. The junction ID is the second argument for the from
                // element and the first argument for the to element.
                if (joinPoint != null)
                {
                    data.AddConnection(null, joinPoint.GUID_GIS, fromGuid);
                    data.AddConnection(joinPoint.GUID_GIS, null, toGuid);
                }
            }

            Console.WriteLine("done");
        }

        private BelneVo.Junction MakeOrGetJunction(BelneVo.GisPoint point, string layerType)
        {
            // A null point yields null, which MakeConnections treats as no connection.
            if (point != null)
            {
                BelneVo.Junction junction = this.data.GetJunctionByCoordinate(point);

                if (junction == null)
                {
                    // nothing there so make a new junction
                    junction = new BelneVo.Junction();
                    junction.ElementType = layerType;

                    // put in ID count
                    junction.ID = junctionName + this.junctionCounter++;
                    junction.GUID_GIS = junction.ID;
                    junction.InService = true;
                    junction.XCoordinate = point.XCoordinate;
                    junction.YCoordinate = point.YCoordinate;
                    // Adding the junction lets later lookups at the same coordinate find and reuse
                    // it.
                    this.data.AddJunction(junction);
                }

                return junction;
            }

            return null;
        }

        // get point two lines  share - null if not
        private BelneVo.GisPoint GetSharedPoint(BelneVo.Edge from, BelneVo.Edge to)
        {
            BelneVo.GisPoint sharedPoint = null;

            // Scans from's points in order, so the first match in from's ordering is returned; a
            // null edge or point list throws.
            foreach (BelneVo.GisPoint p in from.Points.PointList)
            {
                if (to.Points.PointList.Contains(p))
                {
                    return p;
                }
            }

            return sharedPoint;
        }

        /// <summary>
        /// used to keep track of elements and their connections eles to connections
        /// </summary>
        /// <param name="element"><code>string</code>EtapObjectGUID</param>
        /// <param name="toElement"><code>string</code>EtapObjectGUID</param>
        public void AddConsForElement(string element, string toElement)
        {
            // The first target for an element creates its set, and later targets are added to it.
            // A repeated target leaves the set unchanged, because HashSet.Add ignores duplicates.
            if (this.consFromTo.ContainsKey(element))
            {
                this.consFromTo[element].Add(toElement);
            }
            else
            {
                this.consFromTo.Add(element, new HashSet<string>() { toElement });
            }
        }

        // create the junction
        private BelneVo.Junction CreateJunction(BelneVo.GisPoint point, string ID, bool shared)
        {
            BelneVo.Junction j = new BelneVo.Junction();

            return j;
        }
    }
}
