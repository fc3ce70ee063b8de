/*
 * Holds a named list of points for XML serialization and converts it to PointF values, using each
 * point's Multiple as X and Time as Y.
 */
using System.Drawing;
using System.Xml.Serialization;

namespace LorraTix
{
    public class COLHCurve
    {
        [XmlAttribute]
        public string Name = string.Empty;
        [XmlArray("Points")]
        [XmlArrayItem("Point")]
        public COLHPoint[] Points;

        public PointF[] ToPointFArray()
        {
            // Stays null when Points is unset, so callers get null rather than an empty array.
            PointF[] pts = null;
            if (Points != null)
            {
                pts = new PointF[Points.Length];
                for (int p = 0; p < Points.Length; p++)
                {
                    pts[p] = new PointF(Points[p].Multiple, Points[p].Time);
                }
            }
            return pts;
        }
    }
}
