/*
 * Models two kinds of relay characteristic for a graph. ArcRelay and LineRelay each hold shared
 * shape settings and a copied ZoneData array, and build one child zone element (ArcZone or
 * LineZone) per entry. Assigning Zones rebuilds the children and calls UpdateParameters, which
 * gives each child its zone number, a rating ratio from its entry's ypickup and, when m_InstTMS is
 * set, its Status; then the child recomputes its points and the relay raises OnLayoutChanged.
 * LineZone turns pickup, gradient and three angles into a closed five-point outline and paints it
 * with a label. ArcZone holds circle and line intersection helpers that fill its nine data points.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Xml.Serialization;
using System.Data.SqlServerCe;

using LorraTix;

namespace FenbeRex
{
	public partial class ArcRelay : RelayBase
	{
		/// <summary>
		/// XShift and YShift are each exposed through two properties (OffsetX/PositionX and
		/// OffsetY/PositionY), so setting either alias changes the same value.
		/// </summary>
		protected float XShift;
		protected float YShift;
		/// <summary>
		/// Stored as given through MaxPickup; the constructors start it at 90.
		/// </summary>
		protected float StartAngle;
		protected bool LeftEnabled;
		protected float LeftSize;
		protected float Gap;
		protected bool RightEnabled;
		protected float RightSize;
		protected float DepthOffset;
		protected int Layer;
		/// <summary>
		/// Kept in radians; AngleDegrees and AngleRadians both read and write it, and the
		/// constructors set it to 90 degrees, about 1.5708.
		/// </summary>
		protected float DefaultAngle;
		protected float RotationAngle;

		public ArcRelay (LorraTix.CGraphElementProperties Properties)
		: base(Properties)
		{
			StartAngle = 90.0f;
			DefaultAngle = (float)CMathLib.Deg2Rad (90.0);
			cur_RelayType = RelayDirectionEnum.Forward;
		}

		public ArcRelay ()
		{
			StartAngle = 90.0f;
			DefaultAngle = (float)CMathLib.Deg2Rad (90.0);
			cur_RelayType = RelayDirectionEnum.Forward;
		}

		/// <summary>
		/// Builds a new relay on the same Properties and then copies every field over, so the clone
		/// has its own freshly built zone children.
		/// </summary>
		internal override object Clone ()
		{
			ArcRelay clone = new ArcRelay (Properties);
			clone.CopyFrom (this);
			return clone;
		}

		/// <summary>
		/// Zones is assigned last because its setter rebuilds the zone children and runs
		/// UpdateParameters, which should see the other copied fields.
		/// </summary>
		internal void CopyFrom (ArcRelay Other)
		{
			base.Copy ((CGraphElement)Other);
			m_Xlt = Other.m_Xlt;
			m_Ylt = Other.m_Ylt;
			XShift = Other.XShift;
			YShift = Other.YShift;
			StartAngle = Other.StartAngle;
			LeftEnabled = Other.LeftEnabled;
			LeftSize = Other.LeftSize;
			Gap = Other.Gap;
			RightEnabled = Other.RightEnabled;
			RightSize = Other.RightSize;
			DepthOffset = Other.DepthOffset;
			Layer = Other.Layer;
			DefaultAngle = Other.DefaultAngle;
			RotationAngle = Other.RotationAngle;
			cur_RelayType = Other.cur_RelayType;
			m_ArcStyle = Other.m_ArcStyle;
			Zones = Other.m_Zones;
		}

		/// <summary>
		/// Copies every relay field when the source is an ArcRelay; for any other element only the
		/// base part is copied.
		/// </summary>
		internal override void Copy (CGraphElement Other)
		{
			if (Other is ArcRelay) {
				CopyFrom ((ArcRelay)Other);
				return;
			}

			base.Copy (Other);
		}

		public ArcStyle Container {
			get {
				return m_ArcStyle;
			}
			set {
				m_ArcStyle = value;
			}
		}

		public float MaxPickup {
			get {
				return StartAngle;
			}
			set {
				StartAngle = value;
			}
		}

		internal bool IsLeftEnabled {
			get {
				return LeftEnabled;
			}
			set {
				LeftEnabled = value;
			}
		}

		public float LeftWidth {
			get {
				return LeftSize;
			}
			set {
				// A width above zero turns the left side on and zero or less turns it off, so
				// LeftEnabled follows the last width set unless IsLeftEnabled is set afterwards.
				LeftSize = value;
				LeftEnabled = (LeftSize > 0);
			}
		}

		public float Spacing {
			get {
				return Gap;
			}
			set {
				Gap = value;
			}
		}

		internal bool IsRightEnabled {
			get {
				return RightEnabled;
			}
			set {
				RightEnabled = value;
			}
		}

		public float RightWidth {
			get {
				return RightSize;
			}
			set {
				// Same rule as LeftWidth: RightEnabled becomes true only for a width above zero.
				RightSize = value;
				RightEnabled = (RightSize > 0);
			}
		}

		public float Depth {
			get {
				return DepthOffset;
			}
			set {
				DepthOffset = value;
			}
		}

		internal RelayDirectionEnum RelayType {
			get {
				return cur_RelayType;
			}
			set {
				cur_RelayType = value;
			}
		}

		internal int LowLimitZone {
			get {
				return Layer;
			}
			set {
				Layer = value;
			}
		}

		internal float AngleDegrees {
			get {
				return (float)CMathLib.Rad2Deg (DefaultAngle);
			}
			set {
				DefaultAngle = (float)CMathLib.Deg2Rad (value);
			}
		}

		internal float AngleRadians {
			get {
				return DefaultAngle;
			}
			set {
				DefaultAngle = value;
			}
		}

		internal float RotationDegrees {
			get {
				return (float)CMathLib.Rad2Deg (RotationAngle);
			}
			set {
				RotationAngle = (float)CMathLib.Deg2Rad (value);
			}
		}

		internal float RotationRadians {
			get {
				return RotationAngle;
			}
			set {
				RotationAngle = value;
			}
		}

		/// <summary>
		/// Reads and writes the child element list by zone index; the getter casts, so the element
		/// at idx must be an ArcZone.
		/// </summary>
		internal ArcZone this [int idx] {
			get {
				return (ArcZone)m_Equation [idx];
			}
			set {
				m_Equation [idx] = value;
			}
		}

		protected override void UpdateParameters ()
		{
			// Runs from the last zone to the first and stops at once when m_Zones is null, relying
			// on the Zones setter having added one child per entry so that this[i] matches
			// m_Zones[i].
			for (int i = (m_Zones != null ? m_Zones.Length : 0) - 1; i >= 0; i--) {
				ArcZone eq = this [i];
				((ZoneElement2)eq).ZoneNo = i+1;
				((ZoneElement2)eq).RatingRatio = (float)Convert.ToSingle (m_Zones [i].ypickup / 100.0);
				if (m_InstTMS != null) {
					((ZoneElement2)eq).InstTrip = m_InstTMS.Status;
				}
				eq.UpdateParameters ();
			}

			OnLayoutChanged ();
		}

		internal override ZoneData[] Zones {
			get {
				return m_Zones;
			}
			set {
				// The old children are always dropped; a null value leaves no zones, and
				// UpdateParameters then only raises OnLayoutChanged.
				m_Equation.Clear ();
				if (value != null) {
					// The array is cloned so later changes to the caller's array do not alter the
					// stored zones, though the entries themselves are shared.
					m_Zones = (ZoneData[])value.Clone ();

					for (int i = 0; i < m_Zones.Length; i++) {
						ArcZone eq = new ArcZone(this);
						Add (eq);
						// The first two zones (indexes 0 and 1) start disabled and every later
						// zone starts enabled.
						eq.IsEnabled = (i > 1);
					}
				} else
					m_Zones = value;
				// Must follow the loop, since UpdateParameters reads the children by the same
				// index.
				UpdateParameters();
			}
		}

		public float OffsetX {
			get {
				return XShift;
			}
			set {
				XShift = value;
			}
		}

		public float OffsetY {
			get {
				return YShift;
			}
			set {
				YShift = value;
			}
		}

		public float PositionX {
			get {
				return XShift;
			}
			set {
				XShift = value;
			}
		}

		public float PositionY {
			get {
				return YShift;
			}
			set {
				YShift = value;
			}
		}
	} // class ArcRelay

	public partial class ArcZone : ZoneElement2
	{
		protected ArcRelay OwnerRelay;
		/// <summary>
		/// Each array holds four angles; UpdateArcPoints writes slots zone and zone+2, so zone has
		/// to be 0 or 1.
		/// </summary>
		protected float[] ForwardAngles = new float[4];
		protected float[] ReverseAngles = new float[4];

		protected bool EnabledFlag = true;

		public ArcZone (ArcRelay OwnerRelay)
		: base(OwnerRelay.Properties)
		{
			this.OwnerRelay = OwnerRelay;
			SetLineColor (Color.Black);
			DataPoints = new PointF [PointCount];
			AveragePoints = new PointF [PointCount];
		}

		internal override void Copy (CGraphElement Other)
		{
			if (Other is ArcZone) {
				CopyFrom ((ZoneElement2)(ArcZone)Other);
				return;
			}

			base.Copy (Other);
		}

		internal bool IsEnabled {
			get {
				return EnabledFlag;
			}
			set {
				EnabledFlag = value;
			}
		}

		/// <summary>
		/// Nine points: slots 5 and 6 take zone 0's intersection pair, 7 and 8 zone 1's, and slot 4
		/// the midpoint of zone 0's pair.
		/// </summary>
		private static readonly int PointCount = 9;

		/// <summary>
		/// Two empty points written into a zone's slots when no intersection is found, so stale
		/// points from an earlier update are cleared.
		/// </summary>
		private static PointF [] noPoints = new PointF [] {PointF.Empty, PointF.Empty };

		protected void UpdateArcPoints (bool intersect, SizeF center, SizeF topCenter, double radius, double btPend, double btSlop, int zone)
		{
			PointF [] rslpoints = null;
			if (intersect) {
				// The returned pair is stored with the larger-root point first; the angles below
				// are taken as the negated atan2 of each point relative to center, in degrees.
				rslpoints = IntersectCircleLine (center, radius, btPend, btSlop);
				if (rslpoints != null) {
					SizeF dist = new SizeF (rslpoints [0]) - center;
					float pickupAngle = ReverseAngles [zone];
					double t0a = -CMathLib.Rad2Deg (Math.Atan2 (dist.Height, dist.Width));

					dist = new SizeF (rslpoints [1]) - center;
					double t1a = -CMathLib.Rad2Deg (Math.Atan2 (dist.Height, dist.Width));

					double startAngle = CMathLib.ValidAngleInDirection (t0a - ForwardAngles [zone], pickupAngle);
					CMathLib.ValidAngleInDirection (t1a - ForwardAngles [zone], pickupAngle);
					// The start angle is stored back into slot zone, so ReverseAngles[zone] read
					// just above is overwritten by this call.
					ReverseAngles [zone] = (float)startAngle;
					double endAngle = pickupAngle + ForwardAngles [zone];
					ForwardAngles [zone + 2] = (float)CMathLib.ValidAngleInDirection (t1a, endAngle);
					ReverseAngles [zone + 2] = (float)CMathLib.ValidAngleInDirection (endAngle - ForwardAngles [zone + 2], pickupAngle);
					// Zone 0 writes to DataPoints[5..6] and zone 1 to DataPoints[7..8].
					rslpoints.CopyTo (DataPoints, zone * 2 + 5);
					if (zone == 0) {
						DataPoints [4].X = (rslpoints [0].X + rslpoints [1].X) / 2;
						DataPoints [4].Y = (rslpoints [0].Y + rslpoints [1].Y) / 2;
					}
				}
			}

			if (rslpoints == null) {
				noPoints.CopyTo (DataPoints, zone * 2 + 5);
			}
		}

		/// <summary>
		/// Builds two lines through the point (sz.Width, sz.Height): k[0] is the slope
		/// perpendicular to gradient (the tangent of gradient plus pi/2) and k[1] the slope of
		/// angle -theta, and each b is chosen so its line passes through that point.
		/// </summary>
		protected void ComputeSlopes (SizeF sz, double gradient, double theta, out double [] k, out double [] b)
		{
			k = new double [2];
			b = new double [2];

			k [0] = Math.Sin (gradient + Math.PI / 2) / Math.Cos (gradient + Math.PI / 2);
			k [1] = Math.Sin (-theta) / Math.Cos (-theta);
			b [0] = sz.Height - k [0] * sz.Width;
			b [1] = sz.Height - k [1] * sz.Width;
		}

		/// <summary>
		/// Intersects the circle of radius irad centred on sz with the line through (padding, 0) at
		/// angle theta, both in coordinates relative to Offset. Substituting y = (x -
		/// padding)tan(theta) into the circle gives a quadratic in x; a negative discriminant
		/// returns null. Example: centre at Offset, radius 1, theta 0, padding 0 gives a
		/// discriminant of 4 and the points (1, 0) and (-1, 0), each shifted by Offset.
		/// </summary>
		protected PointF [] IntersectCircleLine (SizeF sz, double irad, double theta, double padding)
		{
			double dx0 = -1;
			double dy0 = -1;
			double dx1 = -1;
			double dy1 = -1;
			double t = sz.Width - Offset.X;
			double c = sz.Height - Offset.Y;

			double tanTheta = double.NaN;
			bool flag = true;
			try {
				tanTheta = Math.Tan (theta);
			} catch (Exception ex) {
				Console.WriteLine (ex.Message);
				flag = false;
			}
			// When the tangent cannot be computed the line is handled as the vertical x = padding
			// and the quadratic is solved in y instead.
			if (flag) {
				double a1 = tanTheta * tanTheta;
				double a2 = a1 + 1;
				double a3 = -2 * (padding * a1 + tanTheta * c + t);
				double a40 = padding * tanTheta;
				double a4 = a40 * a40 + 2 * a40 * c + c * c + t * t - irad * irad;
				double a5 = a3 * a3 - 4 * a2 * a4;
				if (a5 < 0) {
					return null;
				}
				a5 = Math.Sqrt (a5);
				dx0 = (-a3 + a5) / 2 / a2;
				dy0 = (dx0 - padding) * tanTheta;
				dx1 = (-a3 - a5) / 2 / a2;
				dy1 = (dx1 - padding) * tanTheta;
			} else {
				double a1 = 1;
				double a2 = -2 * c;
				double a3 = padding - t;
				double a4 = c * c + a3 * a3 - irad * irad;
				double a5 = a2 * a2 - 4 * a1 * a4;
				if (a5 < 0) {
					return null;
				}
				a5 = Math.Sqrt (a5);
				dy0 = (-a2 + a5) / 2 / a1;
				dx0 = padding;
				dy1 = (-a2 - a5) / 2 / a1;
				dx1 = padding;
			}

			// Results are shifted back by Offset to return to the caller's coordinates.
			return new PointF [] { new PointF ((float)dx0 + Offset.X, (float)dy0 + Offset.Y), new PointF ((float)dx1 + Offset.X, (float)dy1 + Offset.Y) };
		}

		/// <summary>
		/// Intersects the circle of radius r around sz with the line y = dtan·x + padding, relative
		/// to Offset. item2 is the signed distance from the centre to the line and item3 the
		/// squared half chord measured along x; a negative item3 means the line misses the circle
		/// and null is returned. The points are the foot of the perpendicular plus and minus that
		/// half chord.
		/// </summary>
		protected PointF [] IntersectSlopedCircle (SizeF sz, double r, double dtan, double padding)
		{
			double t = sz.Width - Offset.X;
			double padding2 = sz.Height - Offset.Y;
			double tan2 = dtan * dtan;
			double item1 = 1 + tan2;

			if (item1 < 0)
				return null;

			double TB = Math.Sqrt (item1);
			double item2 = (padding2 - dtan * t - padding) / TB;
			double item3 = (r * r - item2 * item2) / item1;
			if (item3 < 0)
				return null;

			double x1 = Math.Sqrt (item3);
			double x0 = (dtan * padding2 + t - dtan * padding) / item1 + x1;
			double y0 = (tan2 * padding2 + dtan * t + padding) / item1 + dtan * x1;

			double xc = (dtan * padding2 + t - dtan * padding) / item1 - x1;
			double yc = (tan2 * padding2 + dtan * t + padding) / item1 - dtan * x1;

			return new PointF [] { new PointF ((float)x0 + Offset.X, (float)y0 + Offset.Y), new PointF ((float)xc + Offset.X, (float)yc + Offset.Y) };
		}

		protected PointF [] IntersectTwoCircles (SizeF sz1, double r1, SizeF sz2, double r2)
		{
			double x0 = -1;
			double y0 = -1;
			double x1 = -1;
			double y1 = -1;
			double x1p = sz1.Width - Offset.X;
			double y1p = sz1.Height - Offset.Y;
			double x2p = sz2.Width - Offset.X;
			double y2p = sz2.Height - Offset.Y;
			double xd = x2p - x1p;
			double yd = y2p - y1p;
			double xd2 = xd * xd;
			double yd2 = yd * yd;
			double rs = r2 + r1;
			double rd = r2 - r1;
			double d2 = xd2 + yd2;
			// This product is negative when the circles lie too far apart or one lies inside the
			// other, and then no point pair is returned.
			double item1a = (rs * rs - d2) * (d2 - rd * rd);

			if (item1a < 0)
				return null;

			double item1 = Math.Sqrt (item1a);
			double item2 = xd / 2 / d2;
			double item3 = yd / 2 / d2;
			double item4 = r1 * r1 - r2 * r2;
			// The two points sit on either side of the line joining the centres, at the point
			// fixed by the difference of the squared radii.
			x0 = (x1p + x2p) / 2 + item2 * item4 + item3 * item1;
			x1 = (x1p + x2p) / 2 + item2 * item4 - item3 * item1;

			y0 = (y1p + y2p) / 2 + item3 * item4 - item2 * item1;
			y1 = (y1p + y2p) / 2 + item3 * item4 + item2 * item1;

			return new PointF [] { new PointF ((float)x0 + Offset.X, (float)y0 + Offset.Y), new PointF ((float)x1 + Offset.X, (float)y1 + Offset.Y) };
		}
	} //class ArcZone

	public partial class LineRelay : RelayBase
	{
		/// <summary>
		/// All three are degrees; LineZone converts them before taking tangents.
		/// </summary>
		protected float DefaultWidth = 15;
		protected float DefaultHeight = 15;
		protected float DefaultAngle = 90;

		public LineRelay ()
			: base()
		{
		}

		public LineRelay (LorraTix.CGraphElementProperties Properties)
			: base(Properties)
		{
		}

		internal override object Clone ()
		{
			LineRelay clone = new LineRelay (Properties);
			clone.CopyFrom (this);
			return clone;
		}

		internal void CopyFrom (LineRelay Other)
		{
			base.Copy ((CGraphElement)Other);
			DefaultWidth = Other.DefaultWidth;
			DefaultHeight = Other.DefaultHeight;
			DefaultAngle = Other.DefaultAngle;
			m_Xlt = Other.m_Xlt;
			m_Ylt = Other.m_Ylt;
			// Assigned last because the Zones setter rebuilds the LineZone children and calls
			// UpdateParameters.
			Zones = Other.m_Zones;
		}

		internal override void Copy (CGraphElement Other)
		{
			if (Other is LineRelay) {
				CopyFrom ((LineRelay)Other);
				return;
			}

			base.Copy (Other);
		}

		internal LineStyle2 Style {
			get {
				return m_LineStyle;
			}
			set {
				m_LineStyle = value;
			}
		}

		internal float Width {
			get {
				return DefaultWidth;
			}
			set {
				DefaultWidth = value;
			}
		}

		internal float Height {
			get {
				return DefaultHeight;
			}
			set {
				DefaultHeight = value;
			}
		}

		public float Angle {
			get {
				return DefaultAngle;
			}
			set {
				DefaultAngle = value;
			}
		}

		protected override void UpdateParameters ()
		{
			// Unlike ArcRelay this walks the zones in ascending order; each child must be a
			// LineZone, as the Zones setter builds them.
			for (int i = 0; m_Zones != null && i < m_Zones.Length; i++) {
				LineZone Line = (LineZone)m_Equation [i];
				Line.ZoneNo = i+1;
				Line.RatingRatio = (float)Convert.ToSingle (m_Zones [i].ypickup / 100.0);

				if (m_InstTMS != null) {
					Line.InstTrip = m_InstTMS.Status;
				}

				Line.UpdateParameters ();
			}

			OnLayoutChanged ();
		}

		internal override ZoneData[] Zones {
			get {
				return m_Zones;
			}
			set {
				// Same rebuild as ArcRelay.Zones, but every LineZone child stays in its default
				// enabled state.
				m_Equation.Clear ();
				if (value != null) {
					m_Zones = (ZoneData[])value.Clone ();
					for (int i = 0; i < m_Zones.Length; i++) {
						LineZone Line = new LineZone(this);
						Add (Line);
					}
				} else
					m_Zones = value;
				UpdateParameters();
			}
		}
	} //class LineRelay

	public class LineZone : ZoneElement2
	{
		protected LineRelay OwnerRelay;

		public LineZone (LineRelay OwnerRelay)
		: base(OwnerRelay.Properties)
		{
			this.OwnerRelay = OwnerRelay;
			SetLineColor (Color.Black);
			// Five points form a closed outline: index 0 and index 4 are both Offset.
			DataPoints = new PointF [5];
			AveragePoints = new PointF [5];
		}

		internal override void Copy (CGraphElement Other)
		{
			if (Other is LineZone) {
				CopyFrom ((ZoneElement2)(LineZone)Other);
				return;
			}

			base.Copy (Other);
		}

		public override void OnPaint (Size ptOffset, Graphics g)
		{
			base.OnPaint (ptOffset, g);

			// Nothing is drawn while the first two averaged points coincide, for example before
			// any points have been computed.
			if (AveragePoints [0] != AveragePoints [1]) {
				g.DrawLines (LinePen, AveragePoints);

				StringFormat format = new StringFormat ();
				format.Alignment = StringAlignment.Far;
				// The zone label, such as "Z2", is right-aligned at the midpoint of averaged
				// points 1 and 2.
				g.DrawString (string.Format ("Z{0}", ZoneNo), Owner.Font, FillBrush, (AveragePoints [1].X + AveragePoints [2].X) / 2, (AveragePoints [1].Y + AveragePoints [2].Y) / 2, format);
			}
		}

		internal override void UpdateParameters ()
		{
			double dtan0 = Math.Tan (CMathLib.Deg2Rad (-OwnerRelay.Width));
			double dtan1 = Math.Tan (CMathLib.Deg2Rad (OwnerRelay.Height));
			double dtan2 = Math.Tan (CMathLib.Deg2Rad (OwnerRelay.Angle));

			// The pickup point lies at distance Pickup·RatingRatio along the relay's gradient
			// angle: with a distance of 10 and gradient 0 it is (10, 0).
			PointF ptPickup = new PointF ((float)(((RelayBase)OwnerRelay).Pickup * RatingRatio * Math.Cos (((RelayBase)OwnerRelay).GradientRAD)), (float)(((RelayBase)OwnerRelay).Pickup * RatingRatio * Math.Sin (((RelayBase)OwnerRelay).GradientRAD)));
			DataPoints [0] = this.Offset;
			// Point 1 lies at the pickup height on the line through the origin tilted by Height
			// degrees, to the left for positive angles.
			DataPoints [1] = new PointF (-(float)(ptPickup.Y * dtan1) + Offset.X, ptPickup.Y + Offset.Y);
			// Points 2 and 3 both lie on the line through (ptPickup.X, 0) with slope tan(Angle);
			// point 2 is where it reaches the pickup height.
			DataPoints [2] = new PointF (ptPickup.X + (float)(ptPickup.Y / dtan2) + Offset.X, ptPickup.Y + Offset.Y);

			// Meeting point of that sloped line with the line through the origin at -Width
			// degrees, from solving dtan0·x = dtan2·(x - ptPickup.X). With pickup (10, 0), Width
			// 15 and Angle 90, crossX is about 10 and its y about -2.68.
			double crossX = ptPickup.X * dtan2 / (dtan2 - dtan0);
			DataPoints [3] = new PointF ((float)crossX + Offset.X, (float)(crossX * dtan0) + Offset.Y);
			DataPoints [4] = this.Offset;

			// The screen mapping runs only once both axes are set.
			if (XAxis != null && YAxis != null) {
				CalculateDataPoints (StdOffset, false);
			}
		}
	} //class LineZone
}
