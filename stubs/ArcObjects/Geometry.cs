// Stand-in of the ArcGIS host runtime (ArcObjects): geometry. See Core.cs.
using System.Collections.Generic;

namespace ESRI.ArcGIS.Geometry
{
    public enum esriGeometryType { esriGeometryNull = 0, esriGeometryPoint = 1, esriGeometryMultipoint = 2, esriGeometryPolyline = 3, esriGeometryPolygon = 4 }
    public enum esriUnits { esriUnknownUnits = 0, esriInches = 1, esriPoints = 2, esriFeet = 3, esriYards = 4, esriMiles = 5, esriNauticalMiles = 6, esriMillimeters = 7, esriCentimeters = 8, esriMeters = 9, esriKilometers = 10, esriDecimalDegrees = 11, esriDecimeters = 12 }

    public interface ISpatialReference { string Name { get; } }

    public interface IGeometry
    {
        esriGeometryType GeometryType { get; }
        ISpatialReference SpatialReference { get; set; }
        IEnvelope Envelope { get; }
        bool IsEmpty { get; }
    }

    public interface IEnvelope : IGeometry
    {
        double XMin { get; set; }
        double YMin { get; set; }
        double XMax { get; set; }
        double YMax { get; set; }
    }

    public interface IPoint : IGeometry
    {
        double X { get; set; }
        double Y { get; set; }
        double Z { get; set; }
        int ID { get; set; }
    }

    public interface IZAware { bool ZAware { get; set; } }
    public interface IPointIDAware { bool PointIDAware { get; set; } }

    public interface IPointCollection
    {
        int PointCount { get; }
        IPoint get_Point(int i);
        void AddPoint(IPoint inPoint, ref object before, ref object after);
    }

    public interface ICurve : IGeometry
    {
        IPoint FromPoint { get; set; }
        IPoint ToPoint { get; set; }
        double Length { get; }
    }

    public interface ISegment : ICurve { }
    public interface IPolyline : ICurve { }
    public interface IPolygon : ICurve { void Close(); }
    public interface ISegmentID { void SetIDs(int fromID, int toID); void QueryIDs(out int fromID, out int toID); }

    public interface IEnumSegment
    {
        void Reset();
        void Next(out ISegment outSegment, ref int outPartIndex, ref int segmentIndex);
    }

    public interface ISegmentCollection
    {
        int SegmentCount { get; }
        ISegment get_Segment(int i);
        IEnumSegment EnumSegments { get; }
    }

    public class SpatialReferenceClass : ISpatialReference { public string Name { get; set; } }

    public class EnvelopeClass : IEnvelope
    {
        public esriGeometryType GeometryType { get { return esriGeometryType.esriGeometryNull; } }
        public ISpatialReference SpatialReference { get; set; }
        public IEnvelope Envelope { get { return this; } }
        public bool IsEmpty { get { return false; } }
        public double XMin { get; set; }
        public double YMin { get; set; }
        public double XMax { get; set; }
        public double YMax { get; set; }
    }

    public class PointClass : IPoint, IZAware, IPointIDAware
    {
        public PointClass() { }
        public PointClass(double x, double y) { X = x; Y = y; }
        public esriGeometryType GeometryType { get { return esriGeometryType.esriGeometryPoint; } }
        public ISpatialReference SpatialReference { get; set; }
        public IEnvelope Envelope { get { return new EnvelopeClass { XMin = X, XMax = X, YMin = Y, YMax = Y }; } }
        public bool IsEmpty { get { return false; } }
        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }
        public int ID { get; set; }
        public bool ZAware { get; set; }
        public bool PointIDAware { get; set; }
    }

    /// <summary>A path of points: polyline or polygon ring; its segments join neighbouring points.</summary>
    public abstract class PathGeometry : ICurve, IPointCollection, ISegmentCollection, IZAware, IPointIDAware
    {
        protected readonly List<IPoint> m_points = new List<IPoint>();
        public abstract esriGeometryType GeometryType { get; }
        public ISpatialReference SpatialReference { get; set; }
        public bool ZAware { get; set; }
        public bool PointIDAware { get; set; }
        public bool IsEmpty { get { return m_points.Count == 0; } }

        public IEnvelope Envelope
        {
            get
            {
                var e = new EnvelopeClass { XMin = double.MaxValue, YMin = double.MaxValue, XMax = double.MinValue, YMax = double.MinValue };
                foreach (var p in m_points)
                {
                    e.XMin = System.Math.Min(e.XMin, p.X); e.XMax = System.Math.Max(e.XMax, p.X);
                    e.YMin = System.Math.Min(e.YMin, p.Y); e.YMax = System.Math.Max(e.YMax, p.Y);
                }
                return e;
            }
        }

        public IPoint FromPoint { get { return m_points.Count > 0 ? m_points[0] : null; } set { if (m_points.Count > 0) m_points[0] = value; else m_points.Add(value); } }
        public IPoint ToPoint { get { return m_points.Count > 0 ? m_points[m_points.Count - 1] : null; } set { if (m_points.Count > 1) m_points[m_points.Count - 1] = value; else m_points.Add(value); } }

        public double Length
        {
            get
            {
                double l = 0;
                for (int i = 1; i < m_points.Count; i++)
                    l += System.Math.Sqrt(System.Math.Pow(m_points[i].X - m_points[i - 1].X, 2) + System.Math.Pow(m_points[i].Y - m_points[i - 1].Y, 2));
                return l;
            }
        }

        public int PointCount { get { return m_points.Count; } }
        public IPoint get_Point(int i) { return m_points[i]; }
        public void AddPoint(IPoint inPoint, ref object before, ref object after) { m_points.Add(inPoint); }

        public int SegmentCount { get { return System.Math.Max(0, m_points.Count - 1); } }
        public ISegment get_Segment(int i) { var s = new Line(); s.AddPoint(m_points[i]); s.AddPoint(m_points[i + 1]); return s; }

        public IEnumSegment EnumSegments
        {
            get
            {
                var list = new List<ISegment>();
                for (int i = 0; i < SegmentCount; i++) list.Add(get_Segment(i));
                return new SegmentEnum(list);
            }
        }

        public void AddPoint(IPoint p) { object m = System.Type.Missing; AddPoint(p, ref m, ref m); }
    }

    public class Line : PathGeometry, ISegment, ISegmentID
    {
        private int m_fromID, m_toID;
        public void SetIDs(int fromID, int toID) { m_fromID = fromID; m_toID = toID; }
        public void QueryIDs(out int fromID, out int toID) { fromID = m_fromID; toID = m_toID; }
    public override esriGeometryType GeometryType { get { return esriGeometryType.esriGeometryPolyline; } } }
    public class PolylineClass : PathGeometry, IPolyline { public override esriGeometryType GeometryType { get { return esriGeometryType.esriGeometryPolyline; } } }
    public class PolygonClass : PathGeometry, IPolygon
    {
        /// <summary>Joins the last point back to the first.</summary>
        public void Close() { if (m_points.Count > 1 && (m_points[0].X != ToPoint.X || m_points[0].Y != ToPoint.Y)) m_points.Add(new PointClass(m_points[0].X, m_points[0].Y)); }
        public override esriGeometryType GeometryType { get { return esriGeometryType.esriGeometryPolygon; } } }

    internal class SegmentEnum : IEnumSegment
    {
        private readonly List<ISegment> m_segments;
        private int m_next;
        public SegmentEnum(List<ISegment> segments) { m_segments = segments; }
        public void Reset() { m_next = 0; }
        public void Next(out ISegment outSegment, ref int outPartIndex, ref int segmentIndex)
        {
            outSegment = m_next < m_segments.Count ? m_segments[m_next] : null;
            outPartIndex = 0;
            segmentIndex = m_next++;
        }
    }
}
