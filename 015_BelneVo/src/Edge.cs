/*
 * Edge is a serialisable network edge that extends DistributionNode with three optional Container
 * links (OWNS, FROMS, TOS) and a POINTS polyline. The start and end accessors read the first and
 * last polyline vertices. The IsEdge… checks classify the edge by which Display member of the
 * relevant Container is non-null, and an edge with none of the three links counts as vanilla.
 */
using System.Xml.Serialization;

namespace BelneVo
{
    public class Edge : DistributionNode
    {
        /// <summary>
        /// Each of these links may be null; the classification methods below treat null as "no such
        /// role".
        /// </summary>
        Container ownsContainer;        
        Container fromsContainer;
        Container tosContainer;
        PointsList points;

        [XmlElement("FROMS")]
        public Container Froms
        {
            get { return fromsContainer; }
            set { fromsContainer = value; }
        }

        [XmlElement("OWNS")]
        public Container Owns
        {
            get { return ownsContainer; }
            set { ownsContainer = value; }
        }
       
        [XmlElement("TOS")]
        public Container Tos
        {
            get { return tosContainer; }
            set { tosContainer = value; }
        }

        [XmlElement("POINTS")]
        public PointsList Points
        {
            get { return points; }
            set { points = value; }
        }

        public Edge ()
        {
            // The list starts empty, so GetPointCount returns 0 rather than failing on a freshly
            // built edge.
            Points = new PointsList();
            //set the InService attribute to true
            InService = true;
        }

        public Extent GetStartPoint ()
        {
            // With no points, the caller gets a default Extent rather than null.
            Extent ext = new Extent();
            if (points != null && points.PointList != null && points.PointList.Count > 0)
            {
                ext.XCoordinate = points.PointList[0].XCoordinate;
                ext.YCoordinate = points.PointList[0].YCoordinate;
            }
            return ext;
        }

        public Extent GetEndPoint ()
        {
            Extent ext = new Extent();
            if (points != null && points.PointList != null && points.PointList.Count > 0)
            {
                // The last vertex is the end point, so for a single-point polyline both ends are
                // the same coordinate.
                ext.XCoordinate = points.PointList[points.PointList.Count-1].XCoordinate;
                ext.YCoordinate = points.PointList[points.PointList.Count-1].YCoordinate;
            }
            return ext;
        }

        public int GetPointCount()
        {
            // Unlike the start and end accessors, this assumes Points and its list are non-null.
            return Points.PointList.Count;
        }

        public bool IsEdgeSharedHVCB()
        {
            if (Owns != null && Owns.Display.HVCB != null)
                return true;
            return false;
        }

        public bool IsEdgeSharedSwitch()
        {
            if (Owns != null && Owns.Display.SINGLESWITCH != null)
                return true;
            return false;
        }

        public bool IsEdgeLumpedLoad()
        {
            // A lumped load can be attached at either end, so both the TOS and FROMS containers
            // are checked.
            if ((Tos != null && Tos.Display.LUMPEDLOAD != null) ||
                (Froms != null && Froms.Display.LUMPEDLOAD != null))
                return true;
            return false;
        }

        public bool IsEdgeDistLine ()
        {
            if (Owns != null && Owns.Display.DISTLINE != null)
                return true;
            return false;
        }
    
        public bool IsEdgeDistCable()
        {
            if (Owns != null && Owns.Display.DISTCABLE != null)
                return true;
            return false;
        }

        public bool IsVanillaEdge()
        {
            // All three links must be null; any single link makes the edge non-vanilla.
            if (Owns == null && Froms == null && Tos == null)
                return true;
            return false;
        }
    }
}
