/*
 * Converts a parsed KML tree into a network model held in etap.Distrib and writes it to a file
 * through CreateNorritixXml. ConvertKML loads a mapping from folder names to element aliases, then
 * walks documents, folders and placemarks recursively. For each placemark, HandlePlacemarkType
 * picks a unique name, resolves the placemark's folder through mappedData and aliasToName to an
 * ETAPGisElements value, and hands it to a builder that turns the geometry into a junction or an
 * edge with a display container. Every converted coordinate widens shared bounds fields, which
 * ConvertKML later pads and stores. Once every element exists, MakeConnections ties edge ends to
 * junctions by coordinate, and AuditConnections re-attaches branches that lead to a lumped load
 * from a crowded junction to the far end of a shared HVCB or switch edge.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BelneVo;
using TalviRix;

namespace ElvaTor
{
    /// <summary>
    /// Holds all state for one conversion. Nothing in the class resets the name counters,
    /// uniqueNames or the bounds, so a second ConvertKML call on the same instance starts from the
    /// first run's state.
    /// </summary>
    class KMLHelper
    {
        /// <summary>
        /// The parsed KML root, assigned by the caller before ConvertKML. When it is null,
        /// ConvertKML skips traversal but still builds connections and writes the output.
        /// </summary>
        public KmlType kmlTypeObj;
        /// <summary>
        /// The model being built. Every builder adds into etap.Distrib, and ConvertKML writes the
        /// model out at the end.
        /// </summary>
        private PDEGIS etap;
        /// <summary>
        /// Holds every name handed out so far, whether a placemark name, a style URL used as a
        /// fallback or a generated name. HandlePlacemarkType checks it to avoid repeats.
        /// </summary>
        private HashSet<string> uniqueNames;
        /// <summary>
        /// Suffix counters for generated names. Each counter is bumped after use, so the first
        /// generated edge name is Edge0 and the next is Edge1.
        /// </summary>
        private int edgeUnique = 0, junctionUnique = 0;
        /// <summary>
        /// Maps folder names to element aliases. It is loaded from the mapping file at the start of
        /// ConvertKML and read by HandlePlacemarkType, so it must be loaded before traversal
        /// begins.
        /// </summary>
        private Dictionary<string, string> mappedData;
        /// <summary>
        /// Maps each alias to an element name, as returned by Distrib.GetGISElementTypes, plus the
        /// Junction entry that the constructor adds.
        /// </summary>
        private Dictionary<string, string> aliasToName;
        /// <summary>
        /// Records the junctions created for edges that were built from point placemarks. Each of
        /// these junctions is also added to etap.Distrib.
        /// </summary>
        private HashSet<Junction> extraJunctions;
        private HashSet<string> uniqueEdgeIds;
        enum EdgeType { SOURCE, LOAD, OTHER };
        /// <summary>
        /// Post-increment uses the current counter and then bumps it. With edgeUnique at 3, this
        /// returns Edge3 and leaves the counter at 4. A name longer than 25 characters is cut to
        /// its first 24.
        /// </summary>
        private string GetUniqueEdgeName()
        {
            var ret = "Edge" + (edgeUnique++).ToString();
            return ret.Length > 25 ? ret.Substring(0, 24) : ret;
        }
        /// <summary>
        /// Works like GetUniqueEdgeName with a J prefix and its own counter. With junctionUnique at
        /// 0, it returns J0 and leaves 1.
        /// </summary>
        private string GetUniqueJunctionName()
        {
            var ret = "J" + (junctionUnique++).ToString();
            return ret.Length > 25 ? ret.Substring(0, 24) : ret;
        }
        /// <summary>
        /// Running bounds in converted map coordinates, shared by every conversion through
        /// CheckMaxMin. They start at opposite extremes, so the first point sets all four.
        /// </summary>
        private double XCeiling = -20000001;
        private double YCeiling = -20000001;
        private double XFloor = 20000001;
        private double YFloor = 20000001;
        /// <summary>
        /// Builds an empty model and the alias table. The added Junction entry lets a mapping value
        /// of Junction pass the aliasToName lookup in HandlePlacemarkType.
        /// </summary>
        public KMLHelper()
        {
            etap = new PDEGIS();
            etap.Distrib = new Distrib();
            etap.Distrib.Projection = 1;

            uniqueNames = new HashSet<string>();

            aliasToName = Distrib.GetGISElementTypes();
            aliasToName.Add("Junction", "Junction");
            extraJunctions = new HashSet<Junction>();
        }
        /// <summary>
        /// Widens the bounds by one point and copies all four values into Distrib's Floor and
        /// Ceiling on each call, so the model's box tracks the fields. Example: after points (10,
        /// 50) and (30, 20), the floor is (10, 20) and the ceiling is (30, 50).
        /// </summary>
        private void CheckMaxMin(double x, double y)
        {
            if (x > XCeiling)
                XCeiling = x;
            if (x < XFloor)
                XFloor = x;
            if (y > YCeiling)
                YCeiling = y;
            if (y < YFloor)
                YFloor = y;
            this.etap.Distrib.Floor.XCoordinate = XFloor;
            this.etap.Distrib.Floor.YCoordinate = YFloor;
            this.etap.Distrib.Ceiling.XCoordinate = XCeiling;
            this.etap.Distrib.Ceiling.YCoordinate = YCeiling;
        }
        /// <summary>
        /// KML tuples are longitude,latitude, so x is the longitude and y the latitude here. The
        /// converted values are written into the caller's point and also fed into the running
        /// bounds.
        /// </summary>
        private void ConvertToLongLatToMeters(double x, double y, ref GisPoint p)
        {
            double x_win = 0, y_win = 0;
            MapUnitsUtilities.LongLatToWebMercator(new MapPoint(x, y), ref x_win, ref y_win);
            p.XCoordinate = x_win;
            p.YCoordinate = y_win;
            CheckMaxMin(x_win, y_win);
        }
        /// <summary>
        /// Turns a point placemark into a short two-point edge, so a device placed as a point can
        /// still sit between junctions. The edge runs from the converted point to a copy shifted by
        /// one unit on each axis, with a junction made at each end. The type argument decides which
        /// junctions are added: LOAD adds only the start junction, SOURCE adds only the end one,
        /// and OTHER adds both. MakeConnections later finds these junctions by exact coordinate.
        /// </summary>
        private Edge ConvertPointToEdge(PointType point, string name, EdgeType type = EdgeType.OTHER)
        {
            var ret = new Edge();
            ret.DISTRIBUTION_SHARED = 0;
            ret.ID = name;
            ret.GUID_GIS = name;
            ret.ElementType = "DISTEDGE";
            // Only the first tuple is used, and any altitude field is ignored. A field that fails
            // to parse leaves that coordinate at 0, because TryParse sets its out value to 0 on
            // failure.
            var coords = point.coordinates.Trim().Split(' ');
            var xyz = coords[0].Split(',');
            double x = 0.0, y = 0.0;
            double.TryParse(xyz[0], out x);
            double.TryParse(xyz[1], out y);
            var p = new GisPoint();
            ConvertToLongLatToMeters(x, y, ref p);
            ret.Points.PointList.Add(p);
            // OffSetXY returns a new point, so the first point already stored in the list is not
            // shifted.
            ret.Points.PointList.Add(OffSetXY(p));
            var junc = new Junction();
            var junc2 = new Junction();
            junc.ID = GetUniqueJunctionName();
            junc.GUID_GIS = junc.ID;
            junc.ElementType = "JUNCPRIMDISTOH";
            junc.Layer = 28;
            // The start junction sits exactly on the edge's first point and the second junction on
            // its shifted last point, which is what GetJunctionByCoordinate matches in
            // MakeConnections.
            junc.SetCoordinate(p);
            junc2.ID = GetUniqueJunctionName();
            junc2.GUID_GIS = junc2.ID;
            junc2.ElementType = "JUNCPRIMDISTOH";
            junc2.Layer = 28;
            junc2.SetCoordinate(OffSetXY(p));
            if (EdgeType.LOAD == type)
            {
                etap.Distrib.AddJunction(junc);
                this.extraJunctions.Add(junc);
            }
            else if (EdgeType.SOURCE == type)
            {
                this.extraJunctions.Add(junc2);
                etap.Distrib.AddJunction(junc2);
            }
            else
            {

                etap.Distrib.AddJunction(junc);
                etap.Distrib.AddJunction(junc2);
                this.extraJunctions.Add(junc);
                this.extraJunctions.Add(junc2);
            }
            return ret;
        }
        /// <summary>
        /// Copies the point and adds 1.0 to each axis, so (500.0, 800.0) becomes (501.0, 801.0).
        /// The input point is left unchanged.
        /// </summary>
        private GisPoint OffSetXY(GisPoint p)
        {
            GisPoint newP = new GisPoint(p.XCoordinate, p.YCoordinate);
            newP.XCoordinate += 1.0;
            newP.YCoordinate += 1.0;
            return newP;
        }
        /// <summary>
        /// Builds a junction but does not add it; callers do that. Its ID and GUID_GIS both equal
        /// name, and it is placed at the converted first coordinate tuple, with later tuples
        /// ignored.
        /// </summary>
        private Junction UpdateJunction(PointType point, string name)
        {
            var ret = new Junction();
            ret.DISTRIBUTION_SHARED = 0;
            ret.ID = name;
            ret.GUID_GIS = name;
            ret.ElementType = "JUNCPRIMDISTOH";
            ret.Layer = 28;
            var coords = point.coordinates.Trim().Split(' ');
            var xyz = coords[0].Split(',');
            double x = 0, y = 0;
            double.TryParse(xyz[0], out x);
            double.TryParse(xyz[1], out y);
            var p = new GisPoint();
            ConvertToLongLatToMeters(x, y, ref p);
            ret.XCoordinate = p.XCoordinate;
            ret.YCoordinate = p.YCoordinate;
            return ret;
        }

        /// <summary>
        /// Returns null when the coordinate string has fewer than two whitespace-separated tuples,
        /// so degenerate lines are dropped rather than added as one-point edges. Tuples are split
        /// on spaces, tabs and newlines, and empty entries are discarded.
        /// </summary>
        private Edge UpdateEdge(LineStringType line, string name)
        {
            var ret = new Edge();
            ret.DISTRIBUTION_SHARED = 0;
            ret.ID = name;
            ret.GUID_GIS = name;
            ret.ElementType = "DISTEDGE";
            ret.Layer = 21;
            // Splitting on every kind of whitespace lets tuples span several lines. For example, a
            // string holding three tuples yields three points, kept in order.
            var coords = line.coordinates.Split(new[] { ' ', '\r', '\n', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            if (coords.Count() < 2)
                return null;
            // Every tuple also widens the bounds. MakeConnections later uses only the first and
            // last points of the list to find end junctions.
            foreach (var coord in coords)
            {
                var xyz = coord.Split(',');
                double x = 0, y = 0;
                double.TryParse(xyz[0], out x);
                double.TryParse(xyz[1], out y);
                var p = new GisPoint();
                ConvertToLongLatToMeters(x, y, ref p);
                ret.Points.PointList.Add(p);
            }
            return ret;
        }

        /// <summary>
        /// Builds an edge from the first LineString item only, and ignores later items. If that
        /// first line has fewer than two tuples, it returns null without looking at further items.
        /// It also returns null when the item list is null or holds no LineString.
        /// </summary>
        private Edge UpdateEdge(MultiGeometryType multiGeom, string name)
        {
            if (multiGeom.Items == null)
                return null;
            foreach (var it in multiGeom.Items)
            {
                if (it is LineStringType)
                {
                    var line = (it as LineStringType);
                    if (line != null)
                    {
                        var ret = new Edge();
                        ret.DISTRIBUTION_SHARED = 0;
                        ret.ID = name;
                        ret.GUID_GIS = name;
                        ret.ElementType = "DISTEDGE";
                        ret.Layer = 21;
                        // Whitespace is trimmed from both ends before the string is split into
                        // tuples.
                        var coords = line.coordinates.TrimStart(' ', '\r', '\n', '\t').TrimEnd(' ', '\r', '\n', '\t').Split(' ');
                        if (coords.Count() < 2)
                            return null;
                        foreach (var coord in coords)
                        {
                            var xyz = coord.Split(',');
                            double x = 0, y = 0;
                            double.TryParse(xyz[0], out x);
                            double.TryParse(xyz[1], out y);
                            var p = new GisPoint();
                            ConvertToLongLatToMeters(x, y, ref p);
                            ret.Points.PointList.Add(p);
                        }
                        return ret;
                    }
                }
            }

            return null;
        }
        /// <summary>
        /// Adds a plain junction named after the placemark. HandlePlacemarkType's default case uses
        /// it for point geometry.
        /// </summary>
        private void HandlePoint(PointType p, string name)
        {
            var junc = UpdateJunction(p, name);
            etap.Distrib.AddJunction(junc);
        }
        /// <summary>
        /// Adds the line as an edge only when UpdateEdge accepts it. A line with fewer than two
        /// tuples adds nothing to the model and does not widen the bounds.
        /// </summary>
        private void HandleLineString(LineStringType l, string name)
        {
            var edge = UpdateEdge(l, name);
            if (edge != null)
                etap.Distrib.AddEdge(edge);
        }
        private void HandleMultiGeometryType(MultiGeometryType m, string name)
        {
            if (m.Items == null)
                return;
            foreach (var it in m.Items)
            {
                if (it is LineStringType)
                {
                    var l = (it as LineStringType);
                    HandleLineString(l, name);
                }
                else if (it is PointType)
                {
                    var p = (it as PointType);
                    HandlePoint(p, name);
                }
                else if (it is MultiGeometryType)
                {
                    var multiGeom = (it as MultiGeometryType);
                    HandleMultiGeometryType(multiGeom, name);
                }
            }
        }


        
        /// <summary>
        /// Looks up the edge by ID and returns true only when IsEdgeSharedHVCB or
        /// IsEdgeSharedSwitch holds for it; in that case the ref argument is set to that edge.
        /// Otherwise the ref argument is left as it was.
        /// </summary>
        private bool EdgeIsSharedPD(string edgeID, ref Edge edge)
        {
            var edge2 = this.etap.Distrib.GetEdge(edgeID);
            if (edge2 != null)
            {
                if (edge2.IsEdgeSharedHVCB() || edge2.IsEdgeSharedSwitch())
                {
                    edge = edge2;
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Handles every junction with more than two connections where one connected edge passes
        /// EdgeIsSharedPD. Each other branch is walked with FindFirstLoad. When a branch reaches a
        /// lumped load, the branch's first edge is detached from the junction with
        /// UpdateConnection. If the shared edge starts at this junction, that first edge is then
        /// re-attached at the shared edge's ToId, so the load branch hangs off the far side of the
        /// shared device. This needs the connections built by MakeConnections.
        /// </summary>
        private void AuditConnections()
        {
            foreach (var junc in this.etap.Distrib.Junctions.Junctions)
            {
                if (this.etap.Distrib.MoreThanNCons(junc.ID, 2))
                {
                    // This junction has more than two connections, find the One edge that is connected to shared pd and...
                    var connectionList = this.etap.Distrib.GetConnectionsForJunction(junc.ID);
                    // Only the first shared edge in the connection list is used. The loop breaks
                    // as soon as one is found.
                    Edge sharedHVCBEdge = null;
                    var hasShared = false;
                    foreach (var con in connectionList)
                    {
                        if (this.EdgeIsSharedPD(con.EdgeId, ref sharedHVCBEdge))
                        {
                            hasShared = true;
                            break;
                        }
                    }

                    if (hasShared)
                    {
                        // ... Check whether this junction has a connection at the moment
                        Edge checkEdge = null;
                        // Collects the GIS GUIDs of the branches already searched from this
                        // junction. It is passed into FindFirstLoad, which copies it, so later
                        // walks do not re-enter earlier branches.
                        var exploredIDs = new HashSet<string>();

                        foreach (var con in connectionList)
                        {
                            if (!con.EdgeId.Equals(sharedHVCBEdge.ID))
                            {
                                // checkEdge is set only when a load is found, and then to the
                                // first edge of this branch.
                                var foundFirstLoad = FindFirstLoad(con.EdgeGisGuid, junc.ID, ref checkEdge, exploredIDs);
                                exploredIDs.Add(con.EdgeGisGuid);
                                if (foundFirstLoad)
                                {
                                    var bothEdgesConnectedToJunction = true;
                                    Distr_Connection connToBeReconnected = null;
                                    var con1 = this.etap.Distrib.GetConnectionForEdge(checkEdge.ID);
                                    // Detaches whichever end of checkEdge touches this junction.
                                    // If it is the from end, the from side is cleared and the flag
                                    // stays true. If it is the to end, the to side is cleared and
                                    // the flag records that case.
                                    if (con1.FromId == junc.ID)
                                    {
                                        connToBeReconnected = this.etap.Distrib.UpdateConnection(null, con1.ToId, checkEdge.ID);
                                    }
                                    else if (con1.ToId == junc.ID)
                                    {
                                        connToBeReconnected = this.etap.Distrib.UpdateConnection(con1.FromId, null, checkEdge.ID);
                                        bothEdgesConnectedToJunction = false;
                                    }

                                    // The shared edge's far end, con2.ToId, becomes the new
                                    // attachment point, but only when the shared edge starts at
                                    // this junction.
                                    var con2 = this.etap.Distrib.GetConnectionForEdge(sharedHVCBEdge.ID);
                                    if (con2.FromId == junc.ID)
                                    {
                                        // A cleared from end is pointed at con2.ToId, so the
                                        // branch now starts beyond the shared device.
                                        if (bothEdgesConnectedToJunction && connToBeReconnected != null)
                                        {
                                            //RECONNECT BOTH ENDS
                                            var con3 = connToBeReconnected;
                                            // Sets FromId and FromGisGuid to the same value in one
                                            // statement. Distr_Connection is a reference type,
                                            // since it can be assigned null, so con3 and
                                            // connToBeReconnected are the same object and both
                                            // arguments refer to the one updated connection.
                                            con3.FromGisGuid = con3.FromId = con2.ToId;
                                            this.etap.Distrib.AddConnection(con3, connToBeReconnected);
                                        }
                                        else
                                        {
                                            //RECONNECT TO THE OTHER END
                                            if (connToBeReconnected != null)
                                            {
                                                var con3 = connToBeReconnected;
                                                // A cleared to end takes con2.ToId as its new to
                                                // side, with the GIS GUID set to the same value.
                                                con3.ToGisGuid = con3.ToId = con2.ToId;
                                                this.etap.Distrib.AddConnection(con3, connToBeReconnected);
                                            }
                                        }
                                    }

                                }
                            }
                        }

                    }

                }
            }


        }
        /// <summary>
        /// Walks along a chain of single connections from edgeID until it reaches a lumped load or
        /// a dead end. It stops at any junction with more than two connections, so the search stays
        /// within one unbranched feeder. When a load is found, edgeToDisconnect is set to the
        /// starting edge, not to the load. Edges are kept by GIS GUID, as the caller passes them.
        /// previousEdges is copied, so the caller's set is not changed.
        /// </summary>
        private bool FindFirstLoad(string edgeID, string stopJunctionID, ref Edge edgeToDisconnect, HashSet<string> previousEdges)
        {
            var con = this.etap.Distrib.GetConnectionForEdge(edgeID);
            var original = edgeID;
            // This single set holds both the junction IDs and the edge GUIDs visited during the
            // walk, seeded with the caller's branches and the start edge.
            var exploredIds = new HashSet<string>();
            foreach(var pre in previousEdges)
            {
                exploredIds.Add(pre);
            }
            exploredIds.Add(edgeID);
            // explored means the walk goes on through the ToId end. Worked example: edge A joins
            // branch junction J1 to J2, and J2's only other edge B is a lumped load. From A, J1
            // has more than two connections, so it is marked and explored is set. J2 has two
            // connections, so its list is read; A is skipped as visited and B is taken. Because B
            // is a load, the method returns true with edgeToDisconnect set to A.
            while (con != null)
            {
                var explored = false;
                var cons = new List<Distr_Connection>();
                // A connection with no from end can only be followed through its to end.
                if (con.FromId == null)
                {
                    explored = true;
                }
                if (con.FromId != null && !exploredIds.Contains(con.FromId))
                {
                    // A branch junction on the from side closes that direction. The walk turns to
                    // the to side if it is unvisited, and stops otherwise.
                    if (this.etap.Distrib.MoreThanNCons(con.FromId, 2))
                    {
                        exploredIds.Add(con.FromId);
                        if (con.ToId != null && !exploredIds.Contains(con.ToId))
                        {
                            explored = true;
                        }
                        else
                        {
                            con = null;
                            continue;
                        }
                    }
                    if (!explored)
                    {
                        // The from side is a plain junction, so its connections become the
                        // candidates for the next step.
                        cons = this.etap.Distrib.GetConnectionsForJunction(con.FromId);
                        if (!exploredIds.Contains(con.FromId))
                        {
                            exploredIds.Add(con.FromId);
                        }
                    }
                }
                // If the from side gave nothing new, the walk falls back to the to side. A null
                // ToId passes this test but fails the next check, which leaves cons empty.
                if (!explored && !exploredIds.Contains(con.ToId))
                {
                    explored = true;
                }
                if (explored && con.ToId != null && !exploredIds.Contains(con.ToId))
                {
                    // A branch junction on the to side ends the walk, which keeps the search
                    // inside one chain.
                    if (this.etap.Distrib.MoreThanNCons(con.ToId, 2))
                    {
                        exploredIds.Add(con.ToId);
                        con = null;
                        continue;
                    }
                    cons = this.etap.Distrib.GetConnectionsForJunction(con.ToId);
                    exploredIds.Add(con.ToId);
                }

                // An empty candidate list also ends the walk, because con is reset to null and no
                // candidate replaces it.
                if (cons == null)
                {
                    con = null;
                }
                else
                {
                    con = null;
                    foreach (var c in cons)
                    {
                        // Takes only the first unvisited edge. Any further unvisited edges at the
                        // same junction are not followed.
                        if (!exploredIds.Contains(c.EdgeGisGuid))
                        {
                            con = c;
                            exploredIds.Add(c.EdgeGisGuid);

                            edgeID = c.EdgeId;
                            var edge = this.etap.Distrib.GetEdge(edgeID);
                            // Only a lumped load ends the search with success. Any other edge
                            // becomes the next connection to follow.
                            if (edge.IsEdgeLumpedLoad())
                            {
                                edgeToDisconnect = this.etap.Distrib.GetEdge(original);

                                return true;
                            }
                            break;
                        }
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Links each edge's first and last points to junctions. It prefers a junction at exactly
        /// that coordinate and otherwise asks GetNearestJunction with argument 1. An end with no
        /// junction found is passed as null. Junctions built in this class set GUID_GIS equal to
        /// ID, so using ID at the from end and GUID_GIS at the to end gives the same value. This
        /// must run after every placemark has been converted.
        /// </summary>
        private void MakeConnections()
        {
            foreach (var edge in this.etap.Distrib.ListOfEdges.Edges)
            {
                var from = this.etap.Distrib.GetJunctionByCoordinate(edge.Points.FirstPoint());
                if(from == null)
                {
                    from = this.etap.Distrib.GetNearestJunction(edge.Points.FirstPoint(), 1);
                }
                var to = this.etap.Distrib.GetJunctionByCoordinate(edge.Points.LastPoint());
                if (to == null)
                {
                    to = this.etap.Distrib.GetNearestJunction(edge.Points.LastPoint(), 1);
                }

                string fromID = null;
                if (from != null)
                {
                    fromID = from.ID;
                }
                string toID = null;
                if (to != null)
                {
                    toID = to.GUID_GIS;
                }
                // The edge is identified by GUID_GIS, which for device edges is the bare placemark
                // name, not the ID with the E_ prefix.
                this.etap.Distrib.AddConnection(fromID, toID, edge.GUID_GIS);
            }
        }
        /// <summary>
        /// Recurses through nested documents and folders. A placemark sitting directly in a
        /// document has no folder, so it is looked up under the empty-string key of the mapping.
        /// </summary>
        private void HandleDocument(DocumentType document)
        {
            foreach (var it in document.AbstractFeatureTypeItems)
            {
                var f = it as FolderType;
                var d = it as DocumentType;
                var p = it as PlacemarkType;
                if (f != null)
                {
                    HandleFolderType(f);
                }
                else if (d != null)
                {
                    HandleDocument(d);
                }
                else if (p != null)
                {
                    HandlePlacemarkType(string.Empty, p);
                }
            }
        }
        /// <summary>
        /// Converts a placemark into an edge.
        /// </summary>
        /// <param name="p">Placemark object</param>
        /// <param name="name">Name of the edge</param>
        /// <param name="isPoint">Whether the placemark geometry is a point</param>
        /// <param name="type">Kind of edge created from a point</param>
        private Edge GetEdgeFromPlacemark(PlacemarkType p, string name, bool isPoint, EdgeType type = EdgeType.OTHER)
        {
            // Returns null for any other geometry and when a line-based builder rejects the
            // coordinates. Every device builder checks for null before adding the edge.
            Edge edge = null;
            if (isPoint)
            {
                edge = ConvertPointToEdge(p.AbstractGeometryTypeItem as PointType, name, type);
            }
            else if (p.AbstractGeometryTypeItem is LineStringType)
            {
                edge = UpdateEdge(p.AbstractGeometryTypeItem as LineStringType, name);
            }
            else if (p.AbstractGeometryTypeItem is MultiGeometryType)
            {
                edge = UpdateEdge(p.AbstractGeometryTypeItem as MultiGeometryType, name);
            }
            return edge;
        }

        /// <summary>
        /// Update junction, Only support point currently
        /// </summary>
        /// <param name="p">PlacemarkType</param>
        /// <param name="name">Name of the junction</param>
        private void UpdateJunction(PlacemarkType p, string name, bool isPoint)
        {
            // Adds a plain junction at the converted first coordinate of the placemark's point.
            var junc = UpdateJunction(p.AbstractGeometryTypeItem as PointType, name);
            this.etap.Distrib.AddJunction(junc);
        }

        /// <summary>
        /// Builds the same junction as UpdateJunction, then marks it shared and gives it a
        /// one-element BUS display array with the BUS display element type.
        /// </summary>
        private void UpdateBus(PlacemarkType p, string name, bool isPoint)
        {
            var junc = UpdateJunction(p.AbstractGeometryTypeItem as PointType, name);
            junc.DISTRIBUTION_SHARED = 1;
            junc.Owns = new Container();
            junc.Owns.Display.BUS = new DisplayBUS[1];
            junc.Owns.Display.BUS[0] = new DisplayBUS();

            junc.Owns.Display.DisplayElementType = "BUS";
            this.etap.Distrib.AddJunction(junc);
        }
        /// <summary>
        /// Device builders share one pattern. Each builds the edge from the placemark, attaches a
        /// one-element display array in the Froms, Owns or Tos container, and sets ElementType. It
        /// also renames the edge ID to E_ plus the name, while the display entry and GUID_GIS keep
        /// the bare name; for example, a fuse named F7 gets ID E_F7 and GUID_GIS F7. Point
        /// placemarks also get a comment text naming their source.
        /// </summary>
        private void UpdateDistFuse(PlacemarkType p, string name, bool isPoint)
        {
            var edge = GetEdgeFromPlacemark(p, name, isPoint);
            if (edge != null)
            {
                edge.Froms = new Container();

                edge.Froms.Display.DISTFUSE = new DisplayDISTFUSE[1];
                var ret = edge.Froms.Display.DISTFUSE[0] = new DisplayDISTFUSE();
                edge.Froms.Display.DisplayElementType = "DISTFUSE";
                edge.ElementType = "PRIMDISTOH";
                ret.ID = name;
                edge.ID = "E_" + name;
                if (edge.ID.Length > 25)
                {
                    edge.ID = edge.ID.Substring(0, 24);
                }
                if (isPoint)
                {
                    ret.CommentText = string.Format("Created from Point {0}", name);
                }
                etap.Distrib.AddEdge(edge);
            }
        }
        /// <summary>
        /// Like the fuse builder, but with a DISTBREAKER entry in Froms. The display element type
        /// is DISTLVCB, which differs from the array's name.
        /// </summary>
        private void UpdateDistLVCB(PlacemarkType p, string name, bool isPoint)
        {

            var edge = GetEdgeFromPlacemark(p, name, isPoint);
            if (edge != null)
            {
                edge.Froms = new Container();

                edge.Froms.Display.DISTBREAKER = new DisplayDISTBREAKER[1];
                var ret = edge.Froms.Display.DISTBREAKER[0] = new DisplayDISTBREAKER();
                edge.Froms.Display.DisplayElementType = "DISTLVCB";
                edge.ElementType = "PRIMDISTOH";
                ret.ID = name;
                edge.ID = "E_" + name;
                if (edge.ID.Length > 25)
                {
                    edge.ID = edge.ID.Substring(0, 24);
                }
                if (isPoint)
                {
                    ret.CommentText = string.Format("Created from Point {0}", name);
                }
                etap.Distrib.AddEdge(edge);
            }
        }

        /// <summary>
        /// Uses the Owns container and sets DISTRIBUTION_SHARED to 1, which the fuse and breaker
        /// builders do not. AuditConnections looks for shared switch edges through
        /// IsEdgeSharedSwitch.
        /// </summary>
        private void UpdateSingleSwitch(PlacemarkType p, string name, bool isPoint)
        {
            var edge = GetEdgeFromPlacemark(p, name, isPoint);
            if (edge != null)
            {
                edge.Owns = new Container();
                edge.DISTRIBUTION_SHARED = 1;
                edge.Owns.Display.SINGLESWITCH = new DisplaySINGLESWITCH[1];
                // The display object is held through its SingleSwitch type, and ID and CommentText
                // are set through that reference.
                SingleSwitch ret = edge.Owns.Display.SINGLESWITCH[0] = new DisplaySINGLESWITCH();
                edge.Owns.Display.SINGLESWITCH[0] = ret as DisplaySINGLESWITCH;
                edge.Owns.Display.DisplayElementType = "SINGLESWITCH";
                edge.ElementType = "PRIMDISTOH";
                ret.ID = name;
                edge.ID = "E_" + name;
                if (edge.ID.Length > 25)
                {
                    edge.ID = edge.ID.Substring(0, 24);
                }
                if (isPoint)
                {
                    ret.CommentText = string.Format("Created from Point {0}", name);
                }
                etap.Distrib.AddEdge(edge);
            }
        }
        /// <summary>
        /// Follows the switch builder's pattern, but with an HVCB display entry. AuditConnections
        /// looks for shared HVCB edges through IsEdgeSharedHVCB.
        /// </summary>
        private void UpdateHVCB(PlacemarkType p, string name, bool isPoint)
        {
            var edge = GetEdgeFromPlacemark(p, name, isPoint);
            if (edge != null)
            {
                edge.Owns = new Container();
                edge.DISTRIBUTION_SHARED = 1;
                edge.Owns.Display.HVCB = new DisplayHVCB[1];
                HighVoltageCircuitBreaker ret = edge.Owns.Display.HVCB[0] = new DisplayHVCB();
                edge.Owns.Display.HVCB[0] = ret as DisplayHVCB;
                edge.Owns.Display.DisplayElementType = "HVCB";
                edge.ElementType = "PRIMDISTOH";
                ret.ID = name;
                edge.ID = "E_" + name;
                if (edge.ID.Length > 25)
                {
                    edge.ID = edge.ID.Substring(0, 24);
                }
                if (isPoint)
                {
                    ret.CommentText = string.Format("Created from Point {0}", name);
                }
                etap.Distrib.AddEdge(edge);
            }
        }
        /// <summary>
        /// Passes EdgeType.LOAD, so a load placed as a point gets only its start junction. The
        /// display goes into Tos, and ElementType is SECDISTOH.
        /// </summary>
        private void UpdateDistSpotLoad(PlacemarkType p, string name, bool isPoint)
        {
            var edge = GetEdgeFromPlacemark(p, name, isPoint, EdgeType.LOAD);
            if (edge != null)
            {
                edge.Tos = new Container();

                edge.Tos.Display.DISTSPOTLOAD = new DisplayDISTSPOTLOAD[1];
                var ret = edge.Tos.Display.DISTSPOTLOAD[0] = new DisplayDISTSPOTLOAD();
                edge.Tos.Display.DisplayElementType = "DISTSPOTLOAD";
                edge.ElementType = "SECDISTOH";
                ret.ID = name;
                edge.ID = "E_" + name;
                if (edge.ID.Length > 25)
                {
                    edge.ID = edge.ID.Substring(0, 24);
                }
                if (isPoint)
                {
                    ret.CommentText = string.Format("Created from Point {0}", name);
                }
                etap.Distrib.AddEdge(edge);
            }
        }
        /// <summary>
        /// Like the spot load builder, but marked shared and given a LUMPEDLOAD display.
        /// FindFirstLoad ends its search at edges for which IsEdgeLumpedLoad holds.
        /// </summary>
        private void UpdateLumpedLoad(PlacemarkType p, string name, bool isPoint)
        {
            var edge = GetEdgeFromPlacemark(p, name, isPoint, EdgeType.LOAD);
            if (edge != null)
            {
                edge.Tos = new Container();

                edge.Tos.Display.LUMPEDLOAD = new DisplayLUMPEDLOAD[1];
                var ret = edge.Tos.Display.LUMPEDLOAD[0] = new DisplayLUMPEDLOAD();
                edge.Tos.Display.DisplayElementType = "LUMPEDLOAD";
                edge.DISTRIBUTION_SHARED = 1;
                edge.ElementType = "PRIMDISTOH";
                ret.ID = name;
                edge.ID = "E_" + name;
                if (edge.ID.Length > 25)
                {
                    edge.ID = edge.ID.Substring(0, 24);
                }
                if (isPoint)
                {
                    ret.CommentText = string.Format("Created from Point {0}", name);
                }
                etap.Distrib.AddEdge(edge);
            }
        }
        /// <summary>
        /// Follows the plain Owns pattern with a DISTCABLE entry and no shared flag.
        /// </summary>
        private void UpdateDistCable(PlacemarkType p, string name, bool isPoint)
        {
            var edge = GetEdgeFromPlacemark(p, name, isPoint);
            if (edge != null)
            {
                edge.Owns = new Container();

                edge.Owns.Display.DISTCABLE = new DisplayDISTCABLE[1];
                var ret = edge.Owns.Display.DISTCABLE[0] = new DisplayDISTCABLE();
                edge.Owns.Display.DisplayElementType = "DISTCABLE";
                edge.ElementType = "PRIMDISTOH";
                ret.ID = name;
                edge.ID = "E_" + name;
                if (edge.ID.Length > 25)
                {
                    edge.ID = edge.ID.Substring(0, 24);
                }
                if (isPoint)
                {
                    ret.CommentText = string.Format("Created from Point {0}", name);
                }
                etap.Distrib.AddEdge(edge);
            }
        }
        /// <summary>
        /// Follows the Owns pattern with a DISTLINE entry and no shared flag.
        /// </summary>
        private void UpdateDistLine(PlacemarkType p, string name, bool isPoint)
        {
            var edge = GetEdgeFromPlacemark(p, name, isPoint);
            if (uniqueEdgeIds == null)
                uniqueEdgeIds = new HashSet<string>();
            if (edge != null)
            {
                edge.Owns = new Container();

                edge.Owns.Display.DISTLINE = new DisplayDISTLINE[1];
                var ret = edge.Owns.Display.DISTLINE[0] = new DisplayDISTLINE();
                edge.Owns.Display.DisplayElementType = "DISTLINE";
                edge.ElementType = "PRIMDISTOH";
                ret.ID = name;
                edge.ID = "E_" + name;
                if (edge.ID.Length > 25)
                {
                    edge.ID = edge.ID.Substring(0, 24);
                }
                if (isPoint)
                {
                    ret.CommentText = string.Format("Created from Point {0}", name);
                }
                etap.Distrib.AddEdge(edge);
            }
        }
        /// <summary>
        /// Follows the Owns pattern with an XFORM2W array whose display element type is XFMR2W, and
        /// marks the edge shared.
        /// </summary>
        private void UpdateTransformer2W(PlacemarkType p, string name, bool isPoint)
        {
            var edge = GetEdgeFromPlacemark(p, name, isPoint);
            if (edge != null)
            {
                edge.Owns = new Container();

                edge.Owns.Display.XFORM2W = new DisplayXFORM2W[1];
                var ret = edge.Owns.Display.XFORM2W[0] = new DisplayXFORM2W();
                edge.Owns.Display.DisplayElementType = "XFMR2W";
                edge.DISTRIBUTION_SHARED = 1;
                edge.ElementType = "PRIMDISTOH";
                ret.ID = name;
                edge.ID = "E_" + name;
                if (edge.ID.Length > 25)
                {
                    edge.ID = edge.ID.Substring(0, 24);
                }
                if (isPoint)
                {
                    ret.CommentText = string.Format("Created from Point {0}", name);
                }
                etap.Distrib.AddEdge(edge);
            }
        }
        /// <summary>
        /// Follows the Froms pattern with a DISTXFMR entry and ElementType SECDISTUG.
        /// </summary>
        private void UpdateDistXfmr(PlacemarkType p, string name, bool isPoint)
        {
            var edge = GetEdgeFromPlacemark(p, name, isPoint);
            if (edge != null)
            {
                edge.Froms = new Container();

                edge.Froms.Display.DISTXFMR = new DisplayDISTXFMR[1];
                var ret = edge.Froms.Display.DISTXFMR[0] = new DisplayDISTXFMR();
                edge.Froms.Display.DisplayElementType = "DISTXFMR";
                edge.ElementType = "SECDISTUG";
                ret.ID = name;
                edge.ID = "E_" + name;
                if (edge.ID.Length > 25)
                {
                    edge.ID = edge.ID.Substring(0, 24);
                }
                if (isPoint)
                {
                    ret.CommentText = string.Format("Created from Point {0}", name);
                }
                etap.Distrib.AddEdge(edge);
            }
        }
        /// <summary>
        /// Chooses the element's name, resolves its type through the folder mapping and passes it
        /// to one builder. A repeated name falls back to the style URL, and if that is taken too, a
        /// generated name is used. Example: three placemarks named P1 with style #s become P1, then
        /// #s, then Edge0 for a line or J0 for a point. The chosen name is recorded even when no
        /// element is built.
        /// </summary>
        private void HandlePlacemarkType(string parentFolderName, PlacemarkType placemark)
        {
            var objName = placemark.name;
            var styleUrl = placemark.styleUrl;
            bool nonUnique = false;
            if (this.uniqueNames.Contains(objName))
            {
                if (this.uniqueNames.Contains(styleUrl))
                {
                    nonUnique = true;
                }
                else
                {
                    objName = styleUrl;
                }
            }
            var matchingString = string.Empty;
            // A placemark is converted only if its folder name has a mapping entry that is not
            // empty. Top-level placemarks arrive with the empty string, so they need a mapping
            // entry under that key.
            var f = parentFolderName != null && this.mappedData.TryGetValue(parentFolderName, out matchingString);
            f = f && !matchingString.Equals(string.Empty);
            var isPoint = false;

            if (placemark.AbstractGeometryTypeItem is PointType)
            {
                isPoint = true;
            }
            string m;

            // The alias must also exist in aliasToName. The enum is tried first with the resolved
            // name and then with the raw alias, and Enum.TryParse without an ignoreCase argument
            // matches case exactly.
            if (f && this.aliasToName.TryGetValue(matchingString, out m))
            {
                if (nonUnique)
                {
                    if (!isPoint)
                        objName = GetUniqueEdgeName();
                    else
                        objName = GetUniqueJunctionName();
                }
                if (Enum.TryParse<ETAPGisElements>(m, out ETAPGisElements element) || Enum.TryParse<ETAPGisElements>(matchingString, out element))
                {
                    switch (element)
                    {

                        // These element types are recognized but produce nothing.
                        case ETAPGisElements.DISTCABLEINFO:
                        case ETAPGisElements.CABLE:
                        case ETAPGisElements.XFORMER2WBANDEDTAPLIST:
                        case ETAPGisElements.BranchLengthData:
                        case ETAPGisElements.LUMPEDLOADLIST:
                            break;
                        case ETAPGisElements.DISTCABLE:
                            UpdateDistCable(placemark, objName, isPoint);
                            break;
                        case ETAPGisElements.DISTLINE:
                            UpdateDistLine(placemark, objName, isPoint);
                            break;
                        case ETAPGisElements.LUMPEDLOAD:
                        case ETAPGisElements.LOAD:
                            UpdateLumpedLoad(placemark, objName, isPoint);
                            break;
                        case ETAPGisElements.HVCB:
                            UpdateHVCB(placemark, objName, isPoint);
                            break;
                        case ETAPGisElements.SINGLESWITCH:
                            UpdateSingleSwitch(placemark, objName, isPoint);
                            break;
                        case ETAPGisElements.DISTLVCB:
                            UpdateDistLVCB(placemark, objName, isPoint);
                            break;
                        case ETAPGisElements.DISTFUSE:
                            UpdateDistFuse(placemark, objName, isPoint);
                            break;
                        case ETAPGisElements.XFMR2W:
                            UpdateTransformer2W(placemark, objName, isPoint);
                            break;
                        case ETAPGisElements.DISTXFMR:
                            UpdateDistXfmr(placemark, objName, isPoint);
                            break;
                        case ETAPGisElements.JUNCTION:
                            UpdateJunction(placemark, objName, isPoint);
                            break;
                        case ETAPGisElements.BUS:
                            UpdateBus(placemark, objName, isPoint);
                            break;
                        case ETAPGisElements.DISTSPOTLOAD:
                            UpdateDistSpotLoad(placemark, objName, isPoint);
                            break;
                        default:
                            // Line geometry becomes an edge and point geometry becomes a junction.
                            if (!isPoint)
                            {
                                if (nonUnique)
                                    objName = GetUniqueEdgeName();
                                var line = placemark.AbstractGeometryTypeItem as LineStringType;
                                HandleLineString(line, objName);
                            }
                            else
                            {
                                if (nonUnique)
                                    objName = GetUniqueEdgeName();
                                var point = placemark.AbstractGeometryTypeItem as PointType;
                                HandlePoint(point, objName);
                            }
                            break;
                    }
                }
            }

            // Recorded after dispatch, so the next placemark with this name takes the fallback
            // path.
            this.uniqueNames.Add(objName);
        }
        /// <summary>
        /// Each placemark is looked up under the name of its own immediate folder. Nested folders
        /// are handled with their own names, not combined with the parent's. A folder with a null
        /// item list is skipped.
        /// </summary>
        private void HandleFolderType(FolderType folder)
        {
            if (folder.AbstractFeatureTypeItems != null)
            {
                foreach (var it in folder.AbstractFeatureTypeItems)
                {
                    if (it is PlacemarkType)
                    {
                        var p = it as PlacemarkType;
                        HandlePlacemarkType(folder.name, p);
                    }
                    if (it is FolderType)
                    {
                        var f = it as FolderType;
                        HandleFolderType(f);
                    }
                }
            }
        }

        public void SendXML(int ETAPhandle, string file)
        {
        }
        /// <summary>
        /// Runs the whole conversion in a fixed order: load the mapping, convert every element,
        /// derive the reference position and padded bounds, connect edges to junctions, audit the
        /// connections and write outputFile. MakeConnections needs every junction present and
        /// AuditConnections needs the connections, so reordering these steps changes the result.
        /// </summary>
        public void ConvertKML(string MappingFileAndPath, string outputFile)
        {
            var mapDataObj = new MapData(kmlTypeObj, MappingFileAndPath);
            // This must come before traversal, because HandlePlacemarkType reads mappedData.
            this.mappedData = mapDataObj.ReadMappingFile();
            if (this.kmlTypeObj != null)
            {
                foreach (var it in this.kmlTypeObj.Item)
                {

                    var doc = it as DocumentType;
                    var pMark = it as PlacemarkType;
                    var folder = it as FolderType;
                    if (doc != null)
                    {
                        HandleDocument(doc);
                    }
                    else if (pMark != null)
                    {
                        HandlePlacemarkType(string.Empty, pMark);
                    }
                    else if (folder != null)
                    {
                        HandleFolderType(folder);
                    }
                }
            }

            double lat = 0.0, lon = 0.0;
            // The reference position comes from the upper corner of the bounds, converted back to
            // latitude and longitude before that corner is padded below.
            MapUnitsUtilities.WebMercatorMetersToLatLon(new MapPoint(this.etap.Distrib.Ceiling.XCoordinate, this.etap.Distrib.Ceiling.YCoordinate), ref lat, ref lon);
            this.etap.Distrib.Longitude = lon;
            this.etap.Distrib.Latitude = lat;
            this.etap.Distribution = 1;
            this.etap.Distrib.MapUnit = 9;
            // Pads the bounds by 0.1 percent of each value. For example, a ceiling X of 2,000,000
            // becomes 2,002,000 and a floor X of 1,000,000 becomes 999,000.
            this.etap.Distrib.Ceiling.XCoordinate = XCeiling + XCeiling * 0.001;
            this.etap.Distrib.Ceiling.YCoordinate = YCeiling + YCeiling * 0.001;
            this.etap.Distrib.Floor.XCoordinate = XFloor - XFloor * 0.001;
            this.etap.Distrib.Floor.YCoordinate = YFloor - YFloor * 0.001;

            // Connections need every edge and junction in place, so they are built only after
            // traversal, and the audit then rewires some of them before the model is written.
            this.MakeConnections();
            this.AuditConnections();
            this.etap.CreateNorritixXml(outputFile);
        }
    }
}
