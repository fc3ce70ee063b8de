/*
 * Draws one slice of a source curve between MinPoint and MaxPoint, passing nearly all geometry and
 * axis queries to m_Source and clamping the answers into that slice. CalculateDataPoints compares
 * the slice with the source's clipping point. From that it decides whether to hide the slice, cut
 * it at the clip point, or draw it whole. It then trims and pads the points with MakePointsInRange
 * before the base class builds the path. Intercepts, extents and crosshair results go through the
 * same window. Visibility depends on the kind of source: a relay extrapolation line follows its
 * relay's connection state, while other sources use the stored flag.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections.Generic;

using FenbeRex;

namespace LorraTix
{
	/// <summary>
	/// An IntegratedCurveSegment draws the part of a source graph element that
	/// lies between a minimum and a maximum Current/Time point.
	/// </summary>
	public partial class IntegratedCurveSegment : CurveElement2
	{
		#region Members
		/// <summary>
		/// This is the curve being sliced. Most members use it without a null check, and the
		/// constructor dereferences it at once.
		/// </summary>
		protected CGraphElement			m_Source;
		/// <summary>
		/// Neither constructor sets these, so they start at (0,0) until a caller assigns MinPoint
		/// and MaxPoint.
		/// </summary>
		protected PointF				m_MaxPoint;
		protected PointF				m_MinPoint;
		/// <summary>
		/// Set only by the two-argument constructor. When it is present, SelectTop defers to it.
		/// </summary>
		protected IntegratedCurve		m_ParentCurve;

		/// <summary>
		/// Backing flag for Visible. It is also read directly by IncludeForAutoStar and
		/// IncludeForCoordination.
		/// </summary>
		protected bool					m_Visible;

		#endregion

		#region Constructors
		/// <summary>
		/// The base is built from Source.Properties.Clone(), and the pen and an empty selection
		/// path come from those properties.
		/// </summary>
		public IntegratedCurveSegment(CGraphElement Source)
			:base(Source.Properties.Clone() as CGraphElementProperties)
		{
			m_Source = Source;
			
			LinePen  = Properties.CreateLine();

			m_SelectPath = new System.Drawing.Drawing2D.GraphicsPath();
		}

		public IntegratedCurveSegment(IntegratedCurve Parent, CGraphElement Source)
			: this(Source)
		{
			SetOwnerElement(Source);
			m_ParentCurve = Parent;
			m_CanCombine = true;

			// For a relay extrapolation source, the pen built from the source properties is
			// replaced by a dotted copy of the relay's own pen.
			if (Source is LorraTix.CRelay51ExtrapolateLine)
			{
				CRelay51ExtrapolateLine line = Source as CRelay51ExtrapolateLine;
				LinePen = line.Relay51.Properties.CreateLine().Clone() as System.Drawing.Pen;
				LinePen.DashStyle = DashStyle.Dot;
			}

			// In AutoStar graph mode, the segment takes on the source's through-fault reference
			// voltage.
			if (AutoStarGraphMode == true)
			{
				m_ThroughFaultReferencekV = Source.ThroughFaultReferencekV;
			}
		}
		#endregion

		/// <summary>
		/// Returns the Source base voltage in kV
		/// </summary>
		public override float BasekV
		{
			get { return m_Source.BasekV; }
		}

		internal override ValueFormatter Owner
		{
			get { return m_Source.Owner; }
		}
		/// <summary>
		/// Returns the point of the Source at the current at which clipping occurs.
		/// </summary>
		/// <returns></returns>
		internal PointF ClipPoint()
		{
			// If the source has no valid log Y at the clip current, Y is pinned to the top of the
			// axis when the clip current is at or left of the source's smallest X, and to the
			// bottom otherwise.
			float fltClipCurrent = m_Source.ClippingCurrent;			

			float fltY	= m_Source.GetYValue(fltClipCurrent);  // current, I need y value for current.

			if (CMathLib.ValidLogFloat(fltY))
			{
				return new PointF(fltClipCurrent, fltY);
			}
			else
			{
				if (CMathLib.FloatLE(fltClipCurrent, m_Source.MinimumDataXValue))
				{
					// clip time is left of x min
					return new PointF(fltClipCurrent , YAxisMaxGraphValue);
				}
				else
				{
					// clip time is right of x max
					return new PointF(fltClipCurrent , YAxisMinGraphValue);
				}
			}
		}

		internal override PointF[] CalculateDataPoints(PointF ptStart, PointF ptEnd)
		{
			return m_Source.CalculateDataPoints(ptStart, ptEnd);
		}
		internal override void CalculateDataPoints(Size ptOffset, bool bUpdateChainLimits)
		{						
		   // There are three cases, decided against the clip X. If MinPoint.X is past the clip X,
		   // the slice is hidden. If only MaxPoint.X is past it, points run from MinPoint to the
		   // clip point. Otherwise the full slice is drawn. For example, with the clip at 500 A, a
		   // slice from 600 to 900 is hidden, one from 200 to 800 is cut at 500, and one from 100
		   // to 300 is drawn whole.
		   if (m_Source != null)
		   {
               // Visibility is reset to true on every recalculation. Only the right-of-clip case,
               // or an element that is not visible, turns it off again.
               this.Visible = true;	      

               PointF clipPt = ClipPoint();

               if (m_MinPoint.X > clipPt.X)
               {
                   // this curve segment is to the right of the clipping point
                   m_IsClipped = true;
                   this.Visible = false;

                   // Points are still computed for the hidden slice.
                   RawDataPoints = m_Source.CalculateDataPoints(m_MinPoint,m_MaxPoint);
               }
               else
               {
                   if (m_MaxPoint.X > clipPt.X)
                   {
                       // this curve segment is intersected by the clipping point

                       RawDataPoints = m_Source.CalculateDataPoints(m_MinPoint, clipPt);
                   }
                   else
                   {
                       // this curve segment is to the left of the clipping point
                       if (true == this.Graph.ubEnableMinimumContinousLogTripTime)
					   {						   
						   // With the minimum-continuous option on, a slice ending below the Y
						   // axis minimum has MaxPoint raised to that minimum. Its X is the source
						   // X for that Y, divided by the source's shift factor, or the old
						   // MaxPoint.X when that X is not a valid log value. This changes
						   // m_MaxPoint for every later calculation.
						   if(m_MaxPoint.Y < this.YAxis.Min())
						   {
							   float fltX = this.m_Source.GetGraphicsXValue(this.YAxis.Min()) / this.m_Source.CalculatedShiftFactor;
							   if(false == CMathLib.ValidLogFloat(fltX))
							   {
                                    fltX = this.m_MaxPoint.X;                               
							   }

                               m_MaxPoint = new PointF(fltX, this.YAxis.Min());
                           }
					   }
					   
					   RawDataPoints = m_Source.CalculateDataPoints(m_MinPoint, m_MaxPoint);
                   }
               }               
           }                      
		   
		   // X is compared unscaled here. If m_Source is null, the previous RawDataPoints are
		   // trimmed again.
		   RawDataPoints = MakePointsInRange(RawDataPoints, 1.0f);

		   base.CalculateDataPoints(ptOffset, true);
		   // hide the segment when the element itself is not visible
		   if (this.Visible == true && this.IsElementVisible == false)
				this.Visible = false;

		   // The selection path is rebuilt last so that it matches the final points.
		   this.UpdateSelectPath();
		}

		/// <summary>
		/// Each overload asks the source for intercepts and keeps only those inside the slice. The
		/// factor ScaleVoltage/1000/ScalingkV brings intercept X onto this curve's voltage base;
		/// for example, 4160 with ScalingkV 4.16 gives 1.0.
		/// </summary>
		internal override System.Drawing.PointF[] CalculateIntercepts(GraphElementGroup Other, float ScaleVoltage)
		{
		    PointF[] tempPts = Source.CalculateIntercepts(Other, ScaleVoltage);
		    return MakeInterceptPointsInRange(tempPts, ScaleVoltage/1000.0f/ScalingkV);
		}
		internal override System.Drawing.PointF[] CalculateIntercepts(ClippedCurveElement Other, float ScaleVoltage)
		{
			PointF[] tempPts = Source.CalculateIntercepts(Other, ScaleVoltage);
			return MakeInterceptPointsInRange(tempPts, ScaleVoltage/1000.0f/ScalingkV);
		}
		internal override System.Drawing.PointF[] CalculateIntercepts(CGraphElement Other, float ScaleVoltage)
		{
			PointF[] tempPts = Source.CalculateIntercepts(Other,ScaleVoltage);
			return MakeInterceptPointsInRange(tempPts, ScaleVoltage/1000.0f/ScalingkV);			
		}
		internal override System.Drawing.PointF[] CalculateIntercepts(EquationCurve2 Other, float ScaleVoltage)
		{
			PointF[] tempPts = Source.CalculateIntercepts(Other, ScaleVoltage);
			return MakeInterceptPointsInRange(tempPts, ScaleVoltage/1000.0f/ScalingkV);			
		}
		internal override System.Drawing.PointF[] CalculateIntercepts(SplineCurveElement Other, float ScaleVoltage)
		{
			PointF[] tempPts = Source.CalculateIntercepts(Other, ScaleVoltage);
			return MakeInterceptPointsInRange(tempPts, ScaleVoltage/1000.0f/ScalingkV);			
		}
		internal override System.Drawing.PointF[] CalculateIntercepts(ConstantCurrentLine Other, float ScaleVoltage)
		{
			PointF[] tempPts = Source.CalculateIntercepts(Other, ScaleVoltage);
			return MakeInterceptPointsInRange(tempPts, ScaleVoltage/1000.0f/ScalingkV);			
		}
		internal override System.Drawing.PointF[] CalculateIntercepts(GraphFaultElement Other, float ScaleVoltage)
		{
			PointF[] tempPts = Source.CalculateIntercepts(Other, ScaleVoltage);
			return MakeInterceptPointsInRange(tempPts, ScaleVoltage/1000.0f/ScalingkV);			
		}
		internal override PointF[] CalculateIntercepts(TripCurvePair Other, float ScaleVoltage)
		{
			PointF[] tempPts = Source.CalculateIntercepts(Other, ScaleVoltage);
			return this.MakeInterceptPointsInRange(tempPts, ScaleVoltage/1000.0f/ScalingkV);
		}

		internal override float GetYValue(float XValue)
		{
			return m_Source.GetYValue(XValue);
		}

		/// <summary>
		/// A segment counts only when m_Visible is set and the source also qualifies. The flag is
		/// read directly, not through Visible, so relay-line rules do not apply here.
		/// </summary>
		internal override bool IncludeForAutoStar()
		{
			return m_Visible && m_Source.IncludeForAutoStar();
		}
		internal override bool IncludeForCoordination()
		{
			return m_Visible && m_Source.IncludeForCoordination();
		}


		internal PointF[] MakeInterceptPointsInRange(PointF[] Points, float Scale)
		{
			// Null or empty input gives null; if no point has its scaled X and its Y inside the
			// bounds, the result is an empty array.
			if ((null == Points) || (0 == Points.Length))
				return null;

			List<PointF> pTemp = new List<PointF>();

			foreach (PointF pt in Points)
			{
				if (CMathLib.ValueInRange(pt.X * Scale, MinPoint.X, MaxPoint.X))
				{
					if (CMathLib.ValueInRange(pt.Y, MinPoint.Y, MaxPoint.Y))
					{
						pTemp.Add(pt);
					}
				}
			}

			return pTemp.ToArray();
		}


		/// <summary>
		/// This function will take the array of points, and based on MinPoint and
		/// MaxPoints, design a new clipped curve to draw.
		/// </summary>
		/// <param name="Points"></param>
		/// <returns></returns>
		internal PointF[] MakePointsInRange(PointF[] Points, float Scale)
		{
			// Null or empty input returns null, and CalculateDataPoints stores that in
			// RawDataPoints.
			if ((null == Points) || (0 == Points.Length))
				return null;

			List<PointF> pTemp = new List<PointF>();

			if (0 < Points.Length)
			{
				// MinPoint is placed first unless the first source point already equals it, so the
				// drawn slice starts exactly at its lower bound.
				if (!CMathLib.FloatEqual(Points[0], this.MinPoint))
				{
					pTemp.Add(this.MinPoint);
				}
			}

			foreach (PointF pt in Points)
			{
				if (CMathLib.ValueInRange(pt.X * Scale, MinPoint.X, MaxPoint.X))
				{
					if (CMathLib.ValueInRange(pt.Y, MinPoint.Y, MaxPoint.Y))
					{
						pTemp.Add(pt);
					}
				}
			}

			// The end point is MaxPoint, or the clip point when the segment is visible and
			// MaxPoint lies to the right of it. It is appended unless the last kept point already
			// equals it.
			PointF MAX = MaxPoint;

			if (Visible)
			{
				PointF ClipPt = ClipPoint();

				if (!CMathLib.FloatLE(MaxPoint.X, ClipPt.X))
				{
					MAX = ClipPt;
				}
			}

			if (!CMathLib.FloatEqual(pTemp[pTemp.Count - 1], MAX))
			{
				pTemp.Add(MAX);
			}

            return pTemp.ToArray();			
		}

		#region Min/Max Points
		/// <summary>
		/// This is the maximum Current/Time values for this Curve segment.
		/// </summary>
		internal virtual PointF MaxPoint
		{
			get { return m_MaxPoint; }
			set { m_MaxPoint = value; }
		}
		/// <summary>
		/// This is the minimum Current/Time values for this Curve segment.
		/// </summary>
		internal virtual PointF MinPoint
		{
			get { return m_MinPoint; }
			set { m_MinPoint = value; }
		}
		#endregion
		#region Min/Max x/vals
		/// <summary>
		/// This is the minimum X (current) value in the curve segment
		/// </summary>
		internal override float MinimumDataXValue
		{
			get 
			{
				// The source extent is clamped into the range from MinPoint.X to MaxPoint.X; the
				// measurement extents below use the same clamp.
				float ret = m_Source.MinimumDataXValue;
				return CMathLib.MakeValueInRange(ret, MinPoint.X, MaxPoint.X);
			}
		}
		internal override float MinimumMeasurementXValue
		{
			get
			{
				float ret = m_Source.MinimumMeasurementXValue;
				return CMathLib.MakeValueInRange(ret, MinPoint.X, MaxPoint.X);
			}
		}
		/// <summary>
		/// This is the maximum X (current) value in the curve segment
		/// </summary>
		internal override float MaximumDataXValue
		{
			get 
			{
				float ret = m_Source.MaximumDataXValue;
				return CMathLib.MakeValueInRange(ret, MinPoint.X, MaxPoint.X);
			}
		}
		internal override float MaximumMeasurementXValue
		{
			get
			{
				float ret = m_Source.MaximumMeasurementXValue;
				return CMathLib.MakeValueInRange(ret, MinPoint.X, MaxPoint.X);
			}
		}
		#endregion

		internal override PointF CrosshairIntercept(PointF ptLineStart)
		{			
			// Crosshair results from the source are clamped with MakeValueInRange into the
			// rectangle spanned by MinPoint and MaxPoint.
			return CMathLib.MakeValueInRange(m_Source.CrosshairIntercept(ptLineStart), MinPoint, MaxPoint);
		}

		internal override PointF CrosshairVerticalIntercept(PointF ptLineStart)
		{
			return CMathLib.MakeValueInRange(m_Source.CrosshairVerticalIntercept(ptLineStart), MinPoint, MaxPoint);
		}

		internal override PointF CrosshairHorizontalIntercept(PointF ptLineStart)
		{
			return CMathLib.MakeValueInRange(m_Source.CrosshairHorizontalIntercept(ptLineStart), MinPoint, MaxPoint);
		}

        internal override float GetMinMeasureYValue(float XValue)
        {
            // The source's minimum measure Y is clamped into the slice's Y range.
            float ret = this.m_Source.GetMinMeasureYValue(XValue);
			
			return CMathLib.MakeValueInRange(ret, MinPoint.Y, MaxPoint.Y);
		}


		#region Nearest Neighbor
		/// <summary>
		/// Returns 0, with the points, when the curves intersect inside this slice. Otherwise it
		/// returns the smaller of the X and Y gaps, each the lesser of this-to-other and
		/// other-to-this. Passing ScalingkV*1000 makes the intercept scale work out to exactly 1.
		/// </summary>
		internal double GetMinimumDistance(CGraphElement OtherCurve, out PointF[] Intersection)
		{
			double  rMinDistanceX = double.MaxValue;
			double  rMinDistanceY = double.MaxValue;
			Intersection = null;

            PointF[] Intersect = this.CalculateIntercepts(OtherCurve, this.ScalingkV * 1000);
			if ( null != Intersect && 0 < Intersect.Length)
			{
				Intersection = Intersect;
				return 0.0;
			}

			double rDistance = this.MinimumDistanceX(OtherCurve);
			double rReverseDistance = OtherCurve.MinimumDistanceX(this);

			if (rDistance < rMinDistanceX || rReverseDistance < rMinDistanceX)
			{
				rMinDistanceX = Math.Min(rDistance, rReverseDistance);
			}

			rDistance = this.MinimumDistanceY(OtherCurve);
			rReverseDistance = OtherCurve.MinimumDistanceY(this);

			if (rDistance < rMinDistanceY || rReverseDistance < rMinDistanceY)
			{
				rMinDistanceY = Math.Min(rDistance, rReverseDistance);
			}

		   return Math.Min(rMinDistanceX, rMinDistanceY);
		}

		/// <summary>
		/// Searches from this curve to the other, then back with Direction negated and the out
		/// points swapped, so ptBase stays on this curve. Both searches share rMinDistance. If it
		/// is still MaxValue afterwards, the result is an empty array and false.
		/// </summary>
		internal bool GetNearestPointsX(CGraphElement OtherCurve, double Direction, out PointF[] NearestPoints)
		{
			double rMinDistance = Double.MaxValue;
			PointF ptBase = PointF.Empty;
			PointF ptOther = PointF.Empty;

			// Check this point to Other Curve
            CGraphElement.GetNearestPointsX(this, OtherCurve, Direction, ref rMinDistance, ref ptBase, ref ptOther);

			// Check Other Curve to this point -- use the opposite direction
            CGraphElement.GetNearestPointsX(OtherCurve, this, -Direction, ref rMinDistance, ref ptOther, ref ptBase);

			if (Double.MaxValue == rMinDistance)
			{
                NearestPoints = new PointF[] { };
			}
			else
			{
                NearestPoints = new PointF[] { ptBase, ptOther };
			}

			return 0 < NearestPoints.Length;
		}

		internal bool GetNearestPointsY(CGraphElement OtherCurve, double Direction, out PointF[] NearestPoints)
		{
			double rMinDistance = Double.MaxValue;
			PointF ptBase = PointF.Empty;
			PointF ptOther = PointF.Empty;

			// Check this point to Other Curve
            CGraphElement.GetNearestPointsY(this, OtherCurve, Direction, ref rMinDistance, ref ptBase, ref ptOther);

			// Check Other Curve to this point -- use the opposite direction
            CGraphElement.GetNearestPointsY(OtherCurve, this, -Direction, ref rMinDistance, ref ptOther, ref ptBase);

			if (Double.MaxValue == rMinDistance)
			{
                NearestPoints = new PointF[] { };
			}
			else
			{
                NearestPoints = new PointF[] { ptBase, ptOther };
			}

			return 0 < NearestPoints.Length;
		}
		/// <summary>
		/// A single one-way search at the given Y. It gives an empty array and false when the
		/// distance stays at MaxValue.
		/// </summary>
		internal bool GetNearestPointsXAtBaseCurvePointY(CGraphElement OtherCurve, float OtherCurvePointY, double Direction, out PointF[] NearestPoints)
		{
			double rMinDistance = Double.MaxValue;
			PointF ptBase = PointF.Empty;
			PointF ptOther = PointF.Empty;

			// Check this point to Other Curve
            CGraphElement.GetNearestPointsXAtBaseCurvePointY(this, OtherCurve, OtherCurvePointY, Direction, ref rMinDistance, ref ptBase, ref ptOther);

			if (Double.MaxValue == rMinDistance)
			{
                NearestPoints = new PointF[] { };
			}
			else
			{
                NearestPoints = new PointF[] { ptBase, ptOther };
			}

			return 0 < NearestPoints.Length;
		}
		internal bool GetNearestPointsYAtBaseCurvePointY(CGraphElement OtherCurve, float OtherCurvePointY, double Direction, out PointF[] NearestPoints)
		{
			double rMinDistance = Double.MaxValue;
			PointF ptBase = PointF.Empty;
			PointF ptOther = PointF.Empty;

			// Check this point to Other Curve
            CGraphElement.GetNearestPointsYAtBaseCurvePointY(this, OtherCurve, OtherCurvePointY, Direction, ref rMinDistance, ref ptBase, ref ptOther);

			if (Double.MaxValue == rMinDistance)
			{
                NearestPoints = new PointF[] { };
			}
			else
			{
                NearestPoints = new PointF[] { ptBase, ptOther };
			}

			return 0 < NearestPoints.Length;
		}
		#endregion

		internal CGraphElement Source
		{
			get { return m_Source; }
		}

		internal float ClipCurrent
		{
			get
			{
				// Read from the source's Top element, whereas ClipPoint uses
				// m_Source.ClippingCurrent directly.
				return m_Source.Top.ClippingCurrent;
			}
		}
		#region Drawing and Painting
		public override void OnPaint(Size ptOffset, Graphics g)
		{
			// Draws only the line, and only when the segment is visible and the path has points;
			// the base OnPaint is not called.
			if (Visible)
			{
				if (this.m_Path.PointCount > 0)
				{
					g.DrawPath(m_LinePen, m_Path);
				}
			}
		}
		#endregion
		#region Device Definitions

		public override float RawVoltage
		{
			get
			{
				// The base voltage is used only when there is no source, and the setter discards
				// values.
				if(m_Source != null)
				{
					return m_Source.RawVoltage;
				}
				else
				{
					return base.RawVoltage;
				}
			}
			set
			{
			}
		}

		public override float ScalingkV
		{
			get
			{
				return m_Source.ScalingkV;
			}
		}
		/// <summary>
		/// Returns the parent curve's selection top, or itself when there is no parent curve.
		/// </summary>
		/// <returns></returns>
		public override IGraphElement SelectTop()
		{
			if (this.m_ParentCurve != null)
				return this.m_ParentCurve.SelectTop();

			return this;
		}

		/// <summary>
		/// Top is the segment itself even inside a parent curve, while SelectTop defers to the
		/// parent.
		/// </summary>
		public override CGraphElement Top
		{
			get { return this; }
		}


		#endregion		

		/// <summary>
		/// This property sets the visibility of the segment.  Extrapolation lines
		/// of relays are visible depending on how the relay curve is connected.
		/// </summary>
		public bool Visible
		{
			get
			{
				// A relay extrapolation line is visible when its relay is fully integrated and not
				// curve-connected, or when it connects to the previous curve with a line and is
				// curve-connected. An inverse-curve extrapolation source is hidden while the
				// graph's m_ExtrapolateRelayInverseCurve property is set. The setter only changes
				// m_Visible, so it has no effect on relay extrapolation lines.
				if (this.Source is CRelay51ExtrapolateLine)
				{
					LorraTix.CRelay51ExtrapolateLine line = this.Source as LorraTix.CRelay51ExtrapolateLine;
					return (line.Relay51.IsFullyIntegrated() && !line.Relay51.CurveConnectStatus()) || (line.Relay51.ConnectToPreviousWithLine && line.Relay51.CurveConnectStatus());
				}
				else if(this.Source is ExtrapolateRelayInverseCurve && this.Graph.GetGraphProperties().m_ExtrapolateRelayInverseCurve)
				{
					return false;
				}
				else
				{
					return m_Visible;
				}
			}
			set
			{
				m_Visible = value;
			}
		}

		#region GraphElement Properties
		public override HorizontalAxisBase XAxis
		{
			get
			{
				// Axes come from the source, so the segment plots on the same scales as its
				// source.
				if (m_Source != null)
				{
					return m_Source.XAxis;
				}
				else
				{
					return base.XAxis;
				}
			}
		}

		public override VerticalAxisBase YAxis
		{
			get
			{
				if (m_Source != null)
				{
					return m_Source.YAxis;
				}
				else
				{
					return base.YAxis;
				}
			}
		}
		#endregion
	}
}// namespace LorraTix
