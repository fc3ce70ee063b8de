using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace BelneVo
{
    /// <summary>
    /// The DISTRIBUTION element of the layout XML: map settings, bounding box, junctions, edges,
    /// the connections between them and the warehouse. The element and attribute names follow the
    /// distribution file that the GIS export writes (JUNCTIONS, EDGES, DISTR_CONNECTIONS,
    /// WAREHOUSE).
    /// </summary>
    public class Distrib
    {
        double latitude;
        double longitude;
        int projection;
        int mapUnit;
        Floor floor;
        Ceiling ceiling;
        JunctionsList junctions;
        EdgesList listOfEdges;
        List<Distr_Connection> connections;
        DistributionWarehouse[] warehouse;

        [XmlAttribute("Latitude")]
        public double Latitude
        {
            get { return latitude; }
            set { latitude = value; }
        }

        [XmlAttribute("Longitude")]
        public double Longitude
        {
            get { return longitude; }
            set { longitude = value; }
        }

        /// <summary>
        /// 1 marks web-mercator coordinates.
        /// </summary>
        [XmlAttribute("Projection")]
        public int Projection
        {
            get { return projection; }
            set { projection = value; }
        }

        [XmlAttribute("MapUnit")]
        public int MapUnit
        {
            get { return mapUnit; }
            set { mapUnit = value; }
        }

        [XmlElement("FLOOR")]
        public Floor Floor
        {
            get { return floor; }
            set { floor = value; }
        }

        [XmlElement("CEILING")]
        public Ceiling Ceiling
        {
            get { return ceiling; }
            set { ceiling = value; }
        }

        [XmlElement("JUNCTIONS")]
        public JunctionsList Junctions
        {
            get { return junctions; }
            set { junctions = value; }
        }

        [XmlElement("EDGES")]
        public EdgesList ListOfEdges
        {
            get { return listOfEdges; }
            set { listOfEdges = value; }
        }

        [XmlArray("DISTR_CONNECTIONS")]
        [XmlArrayItem("CONNECT")]
        public List<Distr_Connection> Connections
        {
            get { return connections; }
            set { connections = value; }
        }

        [XmlElement("WAREHOUSE")]
        public DistributionWarehouse[] WAREHOUSE
        {
            get { return warehouse; }
            set { warehouse = value; }
        }

        public Distrib()
        {
            floor = new Floor();
            ceiling = new Ceiling();
            junctions = new JunctionsList();
            listOfEdges = new EdgesList();
            connections = new List<Distr_Connection>();
        }

        /// <summary>
        /// The GIS element types a mapping file may name, keyed by the name it uses; each maps to
        /// the ETAPGisElements member of that name.
        /// </summary>
        public static Dictionary<string, string> GetGISElementTypes()
        {
            Dictionary<string, string> types = new Dictionary<string, string>();
            foreach (string name in Enum.GetNames(typeof(ETAPGisElements)))
            {
                types.Add(name, name);
            }
            return types;
        }

        public void AddJunction(Junction junction)
        {
            junctions.Junctions.Add(junction);
        }

        public void AddEdge(Edge edge)
        {
            listOfEdges.Edges.Add(edge);
        }

        /// <summary>
        /// Joins an edge, given by its GIS GUID, to the junctions at its ends; EDGE_ID takes the ID
        /// of the edge held under that GUID (the GUID itself when none is). An edge has one
        /// connection; a second call for the same edge fills in the ends given, and a null end
        /// leaves that end as it was.
        /// </summary>
        public void AddConnection(string fromId, string toId, string edgeId)
        {
            Distr_Connection con = GetConnectionForEdge(edgeId);
            if (con == null)
            {
                con = new Distr_Connection();
                Edge edge = GetEdgebyGUID(edgeId);
                con.EdgeId = edge != null ? edge.ID : edgeId;
                con.EdgeGisGuid = edgeId;
                connections.Add(con);
            }
            if (fromId != null)
            {
                con.FromId = fromId;
                con.FromGisGuid = fromId;
            }
            if (toId != null)
            {
                con.ToId = toId;
                con.ToGisGuid = toId;
            }
        }

        /// <summary>
        /// Puts connection in the place of previous (or adds it when previous is not held).
        /// </summary>
        public void AddConnection(Distr_Connection connection, Distr_Connection previous)
        {
            int index = connections.IndexOf(previous);
            if (index < 0)
                connections.Add(connection);
            else
                connections[index] = connection;
        }

        /// <summary>
        /// Sets both ends of the edge's connection, a null end detaching it. Returns the
        /// connection, or null when the edge has none.
        /// </summary>
        public Distr_Connection UpdateConnection(string fromId, string toId, string edgeId)
        {
            Distr_Connection con = GetConnectionForEdge(edgeId);
            if (con != null)
            {
                con.FromId = fromId;
                con.FromGisGuid = fromId;
                con.ToId = toId;
                con.ToGisGuid = toId;
            }
            return con;
        }

        /// <summary>
        /// The connection of an edge, found by its ID or GIS GUID; null when it has none.
        /// </summary>
        public Distr_Connection GetConnectionForEdge(string edgeId)
        {
            foreach (Distr_Connection con in connections)
            {
                if (con.EdgeId == edgeId || con.EdgeGisGuid == edgeId)
                    return con;
            }
            return null;
        }

        /// <summary>
        /// Every connection with an end at the junction.
        /// </summary>
        public List<Distr_Connection> GetConnectionsForJunction(string junctionId)
        {
            List<Distr_Connection> found = new List<Distr_Connection>();
            foreach (Distr_Connection con in connections)
            {
                if (con.FromId == junctionId || con.ToId == junctionId)
                    found.Add(con);
            }
            return found;
        }

        /// <summary>
        /// True when more than n connections end at the junction.
        /// </summary>
        public bool MoreThanNCons(string junctionId, int n)
        {
            return GetConnectionsForJunction(junctionId).Count > n;
        }

        /// <summary>
        /// The edge with this ID, else the edge with this GIS GUID; null when there is none.
        /// </summary>
        public Edge GetEdge(string id)
        {
            foreach (Edge edge in listOfEdges.Edges)
            {
                if (edge.ID == id)
                    return edge;
            }
            return GetEdgebyGUID(id);
        }

        public Edge GetEdgebyGUID(string guidGis)
        {
            foreach (Edge edge in listOfEdges.Edges)
            {
                if (edge.GUID_GIS == guidGis)
                    return edge;
            }
            return null;
        }

        /// <summary>
        /// The junction standing exactly on the point; null when there is none.
        /// </summary>
        public Junction GetJunctionByCoordinate(GisPoint point)
        {
            foreach (Junction junction in junctions.Junctions)
            {
                if (junction.XCoordinate == point.XCoordinate && junction.YCoordinate == point.YCoordinate)
                    return junction;
            }
            return null;
        }

        /// <summary>
        /// The junction nearest to the point among those at most tolerance away along each axis;
        /// null when there is none.
        /// </summary>
        public Junction GetNearestJunction(GisPoint point, double tolerance)
        {
            Junction nearest = null;
            double best = double.MaxValue;
            foreach (Junction junction in junctions.Junctions)
            {
                double dx = junction.XCoordinate - point.XCoordinate;
                double dy = junction.YCoordinate - point.YCoordinate;
                if (Math.Abs(dx) > tolerance || Math.Abs(dy) > tolerance)
                    continue;
                double distance = dx * dx + dy * dy;
                if (distance < best)
                {
                    best = distance;
                    nearest = junction;
                }
            }
            return nearest;
        }
    }

    /// <summary>
    /// The edges of the distribution layout, in the order they were added.
    /// </summary>
    public class EdgesList
    {
        List<Edge> edges;

        [XmlElement("EDGE")]
        public List<Edge> Edges
        {
            get { return edges; }
            set { edges = value; }
        }

        public EdgesList()
        {
            edges = new List<Edge>();
        }

        /// <summary>
        /// Removes the edge with this GIS GUID; a missing GUID does nothing.
        /// </summary>
        public void RemoveEdge(string guidGis)
        {
            edges.RemoveAll(e => e.GUID_GIS == guidGis);
        }
    }

    /// <summary>
    /// One CONNECT record: an edge and the junctions at its From and To ends.
    /// </summary>
    public class Distr_Connection
    {
        [XmlAttribute("EDGE_ID")]
        public string EdgeId { get; set; }

        [XmlAttribute("EDGE_GISGUID")]
        public string EdgeGisGuid { get; set; }

        [XmlAttribute("FROMID")]
        public string FromId { get; set; }

        [XmlAttribute("FROMGISGUID")]
        public string FromGisGuid { get; set; }

        [XmlAttribute("TOID")]
        public string ToId { get; set; }

        [XmlAttribute("TOGISGUID")]
        public string ToGisGuid { get; set; }
    }

    /// <summary>
    /// A map position: X is the longitude or easting, Y the latitude or northing.
    /// </summary>
    public class MapPoint
    {
        public double X { get; set; }

        public double Y { get; set; }

        public MapPoint(double x, double y)
        {
            X = x;
            Y = y;
        }
    }

    /// <summary>
    /// Conversions between longitude/latitude in degrees and web-mercator metres.
    /// </summary>
    public static class MapUnitsUtilities
    {
        const double OriginShift = 20037508.342789244;

        public static void LongLatToWebMercator(MapPoint longLat, ref double x, ref double y)
        {
            x = longLat.X * OriginShift / 180.0;
            y = Math.Log(Math.Tan((90.0 + longLat.Y) * Math.PI / 360.0)) / (Math.PI / 180.0);
            y = y * OriginShift / 180.0;
        }

        public static void WebMercatorMetersToLatLon(MapPoint meters, ref double lat, ref double lon)
        {
            lon = meters.X / OriginShift * 180.0;
            lat = meters.Y / OriginShift * 180.0;
            lat = 180.0 / Math.PI * (2.0 * Math.Atan(Math.Exp(lat * Math.PI / 180.0)) - Math.PI / 2.0);
        }
    }

    /// <summary>
    /// The table names of GIS elements that a layout can hold.
    /// </summary>
    public enum ETAPGisElements
    {
        BUS,
        BranchLengthData,
        CABLE,
        DISTCABLE,
        DISTCABLEINFO,
        DISTFUSE,
        DISTLINE,
        DISTLOADLUMPED,
        DISTLVCB,
        DISTSHUNTCAP,
        DISTSPOTLOAD,
        DISTXFMR,
        HVCB,
        JUNCTION,
        LOAD,
        LUMPEDLOAD,
        LUMPEDLOADLIST,
        ONELINETRANSFORMER,
        RECLOSER,
        SINGLESWITCH,
        UTIL,
        VOLTREG,
        XFMR2W,
        XFORM2W,
        XFORM2WSTANDALONE,
        XFORMER2WBANDEDTAPLIST
    }
}
