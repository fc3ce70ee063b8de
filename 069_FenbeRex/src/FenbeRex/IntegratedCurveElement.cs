/*
 * Groups CurveElement2 children into one drawn curve and keeps them linked as a chain of bands in
 * both directions whenever children are added, set, inserted or removed. In integrated mode,
 * UpdatePath collects start, end, join and crossing points of the children in the x-axis voltage
 * scale. FilterIntecepts turns those points into segments, and each segment is drawn with the
 * curve that runs between its two ends. The result is IntegratedPath plus CurvePoints, CurveNodes
 * and m_StartPoints. If an intersection fails, integrated mode is switched off and the children's
 * own curves are joined end to end in list order instead.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;

using LorraTix;

namespace FenbeRex
{	                                                     
	public abstract partial class IntegratedCurveElement : GraphElementGroup
	{
        #region fields
										               
		/// <summary>
		/// Backing flag for ShowIntegratedCurve. UpdatePath clears it when an
		/// IntersectionFailedException occurs, and it stays off until set again.
		/// </summary>
		internal bool IntegratedCurveOn;
        protected float BaseScaleFactor = 1.0F;
        /// <summary>
        /// CurvePoints holds data-space points and CurveNodes graphics points. Both are replaced on
        /// each UpdatePath, and m_StartPoints holds the indexes in CurveNodes where an unconnected
        /// run begins.
        /// </summary>
        protected PointF[] CurvePoints;
        protected PointF[] CurveNodes;
        /// <summary>
        /// Starts at -1. The CurveScaleFactor getter uses it only when ValidLogFloat accepts it,
        /// otherwise returning BaseScaleFactor.
        /// </summary>
        protected float BaseCurveScale = -1.0F;
        /// <summary>
        /// Reset and refilled by AnyChildPresentAndEnabled, and drawn and used for selection
        /// instead of the children's paths while integrated mode is on.
        /// </summary>
        internal GraphicsPath IntegratedPath = new GraphicsPath();
        #endregion

        #region constructors
        public IntegratedCurveElement(CGraphElementProperties Properties) : base(Properties)
        {
        }
        #endregion

        #region copying
        /// <summary>
        /// BaseCurveScale and the computed point arrays are not copied; only the base state, the
        /// integrated flag and the base scale are.
        /// </summary>
        internal void CopyCurveSettings(IntegratedCurveElement Other)
        {
            base.Copy(Other);
            this.IntegratedCurveOn = Other.IntegratedCurveOn;
            this.BaseScaleFactor = Other.BaseScaleFactor;
        }
        /// <summary>
        /// A source that is not an IntegratedCurveElement gets only the base copy, so this
        /// element's integrated flag and scale stay as they were.
        /// </summary>
        internal override void Copy(CGraphElement Other)
        {
            if (Other is IntegratedCurveElement)
            {
                this.CopyCurveSettings((IntegratedCurveElement)Other);
            }
            else
            {
                base.Copy(Other);
            }
        }
        #endregion
 
        #region default indexer
        /// <summary>
        /// The new child is last in the list, so Count-1 is its index when it is linked to its
        /// neighbour.
        /// </summary>
        internal virtual void Add(CurveElement2 newElement)
        {
            base.Add(newElement);
            this.InitNewElement(newElement, this.childElements.Count-1);
        }
		/// <summary>
		/// Each entry must be a CurveElement2 because the loop casts it; a null array adds nothing.
		/// </summary>
		internal void AddElements(ArrayList array)
		{
			if (array != null)
			{
                foreach (CurveElement2 curve in array)
                {
                    Add(curve); // calls InitNewElement
                }
			}
		}
		/// <summary>
		/// Setting a slot links the new element to both neighbours and points them back at it; the
		/// replaced element's own band links are not touched.
		/// </summary>
		public CurveElement2 this[int i]
		{
			get{return (CurveElement2) this.childElements[i];}
            set
            {
                this.childElements[i] = value;
                InitNewElement(value, i);
            }
		}
        /// <summary>
        /// Fills one tab-separated column of a table. sb[0] gets the heading from the top element's
        /// manufacturer, model and size, plus the comment when it is not empty. sb[i+1] gets
        /// GetGraphicsXValue(Times[i]), or an empty cell when ValidLogFloat rejects it, so sb needs
        /// Times.Length + 1 builders.
        /// </summary>
        internal override void AddPointText(string Comment, float[] Times, StringBuilder[] sb)
        {
            CGraphElement firstDataCurve = this.Top;
            sb[0].Append( string.Format("\t{0} {1} {2}", firstDataCurve.Manufacturer, firstDataCurve.Model, firstDataCurve.SizeID) );
            if (0 < Comment.Length)
            {
                sb[0].Append( string.Format(" - {0}", Comment) );
            }
            for (int i = 0; i < Times.Length; i++)
            {
                float YValue = this.GetGraphicsXValue(Times[i]);
                if (CMathLib.ValidLogFloat(YValue))
                {
                    sb[i+1].Append( string.Format("\t{0}", YValue.ToString()) );
                }
                else
                {
                    sb[i+1].Append( "\t" );
                }
            }
        }
        #endregion

        #region utilities
        /// <summary>
        /// Chains the children's point runs from ptStart to ptEnd. The first visible child whose
        /// range holds the current start adds points up to its Last, which becomes the next start,
        /// until a child whose range also holds ptEnd finishes. Example: A covers x 1..10 and B
        /// 10..100; start 5, end 50 gives A's points 5..10, then B's 10..50.
        /// </summary>
        internal override PointF[] CalculateDataPoints(PointF ptStart, PointF ptEnd)
		{
            ArrayList pts = new ArrayList();
 			PointF pt1 = ptStart;
            foreach (CurveElement2 curve in this.childElements)
			{
                if (curve.IsElementVisible && CMathLib.ValueInRange(pt1, curve.FirstPoint, curve.Last))
				{
                    // The previous child's last point is removed once, so the junction appears
                    // only from the next child's run.
                    if (pts.Contains(pt1))
                    {
                        pts.Remove(pt1);
                    }
                    if (CMathLib.ValueInRange(ptEnd, curve.FirstPoint, curve.Last))
					{
                        pts.AddRange(curve.CalculateDataPoints(pt1, ptEnd));
                        break;
					}
					pts.AddRange(curve.CalculateDataPoints(pt1, curve.Last));
                    pt1 = curve.Last;
                }
			}
            // With no child covering ptStart, the result is an empty array.
            return pts.ToArray(typeof(PointF)) as PointF[];
        }
        /// <summary>
        /// When the top element is an integrated curve with integrated mode on, the maximum and
        /// minimum are both its single y at XValue.
        /// </summary>
        internal override float GetMaxYValue(float XValue)
        {
            IntegratedCurveElement curve = this.Top as IntegratedCurveElement;
            if (curve != null && curve.IntegratedCurveOn)
            {
                return curve.GetGraphicsYValue(XValue);
            }
            return base.GetMaxYValue(XValue);
        }
        internal override float GetMinYValue(float XValue)
        {
            IntegratedCurveElement curve = this.Top as IntegratedCurveElement;
            if (curve != null && curve.IntegratedCurveOn)
            {
                return curve.GetGraphicsYValue(XValue);
            }
            return base.GetMinYValue(XValue);
        }
        /// <summary>
        /// Links the element at index n to its list neighbours in both directions; n must already
        /// be its index. Example: inserting B at 1 in [A, C] sets A.NextBand = B, B.PreviousBand =
        /// A, B.NextBand = C and C.PreviousBand = B. The first and last elements get null on their
        /// open side.
        /// </summary>
        protected virtual void InitNewElement(CurveElement2 NewElement, int n)
        {
            CurveElement2 previous = null;
            if (0<n ) 
            {
                previous = this[n-1];
                previous.NextBand = NewElement;
            }
            NewElement.PreviousBand = previous;
            CurveElement2 next = null;
            if (n<this.Count()-1 ) 
            {
                next = this[n+1];
                next.PreviousBand = NewElement;
            }
            NewElement.NextBand = next;
        }
		/// <summary>
		/// A null node is ignored and nothing is inserted.
		/// </summary>
		internal void InsertElement(int i, CurveElement2 Node)
		{
			if (Node != null) 
			{
				base.InsertChild(i, Node);
                InitNewElement(Node, i);
			}
		}
		/// <summary>
		/// Before removal, the node's neighbours are joined directly through the Ref properties.
		/// Example: removing B from [A, B, C] sets A.NextBandRef = C and C.PreviousBandRef = A.
		/// Elements that are not CurveElement2 are ignored, and the removed node keeps its own
		/// links.
		/// </summary>
		internal override void Remove(CGraphElement e)
		{
			CurveElement2 Node = e as CurveElement2;
			if(Node != null)
			{
				int n = this.childElements.IndexOf(Node);
				CurveElement2 previous = null;
				if (0<n)
				{
					previous = this[n-1];
					if (n<this.Count()-1)
					{
						previous.NextBandRef = this[n+1];
					}
					else
					{
						previous.NextBandRef = null;
					}
				}
				CurveElement2 next = null;
				if (n<this.Count()-1 ) 
				{
					next = this[n+1];					
					if (0<n)
					{
						next.PreviousBandRef = this[n-1];
					}
					else
					{
						next.PreviousBandRef = null;
					}
				}
				this.childElements.Remove(Node);
			}
		}
        /// <summary>
        /// Works on the graphics nodes and run starts from the last UpdatePath, so it reflects
        /// whichever mode built them.
        /// </summary>
        internal override PointF NiceIntercept(PointF ptLineStart)
        {
            return NiceIntercept(ptLineStart, this.CurveNodes, this.m_StartPoints);
        }
        internal override PointF NiceInterceptLog(PointF ptLineStart)
        {
            return NiceInterceptLog(ptLineStart, this.CurveNodes, this.m_StartPoints);
        }
        /// <summary>
        /// Draws a 4-pixel dot centred on each graphics node. It draws only when the element is
        /// enabled and the integrated path has at least two points.
        /// </summary>
        internal void DrawIntegratedPoints(Graphics g)
        {
            if (this.Enabled && g != null && this.CurveNodes != null && 1 < this.IntegratedPath.PointCount)
            {
                Brush pointBrush = this.PointsBrush;
                for (int i = 0; i < this.CurveNodes.Length; i++)
                {
                    g.FillEllipse(pointBrush, CurveNodes[i].X - 2f, CurveNodes[i].Y - 2f, 4f, 4f);
                }
            }
        }
        #endregion
 
        #region properties
        internal virtual bool ShowIntegratedCurve
        {
            get
            {
                return IntegratedCurveOn;
            }
            set
            {
                IntegratedCurveOn = value;
            }
        }
		/// <summary>
		/// The setter pushes the value to every child, so the group and its curves use one scale.
		/// </summary>
		public override float ScaleFactor
		{
			get 
			{ 
				return this.BaseScaleFactor;
			}
			set
			{
				this.BaseScaleFactor = value;
				foreach (CurveElement2 curve in this.childElements)
				{
					curve.ScaleFactor = value;
				}
			}
		}
        /// <summary>
        /// Setting pushes the value to every child. The getter returns BaseScaleFactor until a
        /// value ValidLogFloat accepts is stored.
        /// </summary>
        public override float CurveScaleFactor
        {
            get
            {
                if (CMathLib.ValidLogFloat(this.BaseCurveScale))
                {
                    return this.BaseCurveScale;
                }
                return this.BaseScaleFactor;
            }
            set
            {
                this.BaseCurveScale = value;
                foreach (CurveElement2 curve in this.childElements)
                {
                    curve.CurveScaleFactor = value;
                }
            }
        }
        #endregion
 
        #region private helpers
 
        /// <summary>
        /// Collects key points of the integrated curve for each visible, enabled child that
        /// AppendToIntegratedData accepts. Start points carry only FirstElement and end points only
        /// SecondElement; join and crossing points carry both curves, and Order is the insertion
        /// index. X is scaled by ScalingkV / (XVoltage/1000). Example: ScalingkV 13.8 on a 480 V
        /// axis gives 13.8 / 0.48 = 28.75.
        /// </summary>
        protected new ArrayList GetMeasuredYValue(float XVoltage)
        {
            ArrayList arrayDPts = new ArrayList();
            foreach (CurveElement2 curve in this.childElements)
            {
                // Cleared on every child here; AnyChildPresentAndEnabled sets it again only on
                // curves it draws.
                curve.ResetPending = false;
                float ScalingFactor = curve.ScalingkV / (XVoltage/1000F);
                // NOTE: we ignore ELEMENT OFFSETS in the X direction
                 if(curve.AppendToIntegratedData() && curve.IsElementVisible && curve.Enabled ) // exclude downstream motor branches, invisible curves
                 {
                    CurveElement2 prev = curve.Previous;
                    // A continuing curve whose linked previous curve is outside this group looks
                    // for a member whose Next is itself, but only when ConnectsToShape. Otherwise
                    // prev becomes null and the curve gets its own start point.
                    if (!this.childElements.Contains(prev) && curve.ConnectToPreviousWithLine)
                    {
                        prev = null;
                        if (curve.ConnectsToShape)
                        {
                            foreach (CurveElement2 otherCurve in this.childElements)
                            {
                                if (otherCurve.Next==curve)
                                {
                                    prev = otherCurve;
                                    break;
                                }
                            }
                        }
                    }
                    // A free start point is recorded when there is no previous curve or the curve
                    // is not drawn joined to it.
                    if (prev == null || !curve.ConnectToPreviousWithLine)
                    {
                        PointF pt = curve.FirstGraphicsPoint;
                        PointF ptGraphicsPt = new PointF(pt.X*ScalingFactor, curve.FirstGraphicsPoint.Y);
                        arrayDPts.Add(new CurvePoint(ptGraphicsPt, curve, null, arrayDPts.Count));
                    }
                    // look for intersections
                    foreach (CurveElement2 otherCurve in this.childElements)
                    {
                        // Only children listed before this one are compared, so each pair is
                        // examined once.
                        if (curve == otherCurve) break;
                        if (otherCurve.AppendToIntegratedData() && otherCurve.IsElementVisible && otherCurve.Enabled)
                        {
                            // The join uses the previous curve's last point when both ends are
                            // valid and differ at endpoint rounding, otherwise this curve's first
                            // point. The break skips crossing checks with earlier children listed
                            // after prev.
                            if (prev==otherCurve && curve.ConnectToPreviousWithLine)
                            {
                                PointF ptCurrent = curve.FirstGraphicsPoint;
                                PointF ptBranch = otherCurve.LastGraphicsPoint;
                                PointF ptX; // convert to X voltage of this chart
                                if (CMathLib.ValidLogFloat(ptCurrent)
                                        && CMathLib.ValidLogFloat(ptBranch)
                                        && !CMathLib.FloatEqual(ptCurrent, ptBranch, CGraphElement.nEndpointGraphicsRoundingDigits))
                                {
                                    ptX = new PointF(ptBranch.X*ScalingFactor, ptBranch.Y);
                                }
                                else
                                {
                                    ptX = new PointF(ptCurrent.X*ScalingFactor, ptCurrent.Y);
                                }
                                arrayDPts.Add(new CurvePoint(ptX, otherCurve, curve, arrayDPts.Count));
                                break;
                            }
                            if (curve.MayIntersectWithElement(otherCurve))
                            {
                                // determine if this curve intersects with the other curve
                                PointF[] arrayPts = curve.CalculateIntercepts(otherCurve, XVoltage);
                                if (arrayPts != null)
                                {
                                    foreach (PointF ptLocation in arrayPts)
                                    {
                                        // A crossing is dropped only when it lies near the chain
                                        // ends of both curves.
                                        if (!curve.IsNearChainEnds(ptLocation, XVoltage)
                                            || !otherCurve.IsNearChainEnds(ptLocation, XVoltage))
                                        {
                                            arrayDPts.Add(new CurvePoint(ptLocation, otherCurve, curve, arrayDPts.Count));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    CurveElement2 next = curve.Next;
                    // An end point is recorded when no joined next curve continues into integrated
                    // data. When the joined next curve is in the group, that curve records the
                    // join and no end point is added here.
                    if (null==next || !next.ConnectToPreviousWithLine || !next.AppendToIntegratedData() )
                    {
                        PointF pt = curve.LastGraphicsPoint;
                        PointF ptGraphicsPt = new PointF(pt.X*ScalingFactor, curve.LastGraphicsPoint.Y);
                        arrayDPts.Add(new CurvePoint(ptGraphicsPt, null, curve, arrayDPts.Count));
                    }
                    else if (!this.childElements.Contains(next))
                    {
                        next = null;
                        if (curve.ConnectsToShape)
                        {
                            foreach (CurveElement2 otherCurve in this.childElements)
                            {
                                if (otherCurve.Previous==curve)
                                {
                                    next = otherCurve;
                                    break;
                                }
                            }
                        }
                        if (next == null)
                        {
                            PointF pt = curve.LastGraphicsPoint;
                            PointF ptGraphicsPt = new PointF(pt.X*ScalingFactor, curve.LastGraphicsPoint.Y);
                            arrayDPts.Add(new CurvePoint(ptGraphicsPt, null, curve, arrayDPts.Count));
                        }
                    }
                }
            }
            return arrayDPts;
        }
		/// <summary>
		/// Keeps only segments whose ends differ. ymin tracks the lowest y of segments that
		/// ConnectsToAxis, and xmax the largest x of all kept segments. Example: axis segment
		/// (2,5)-(8,3) with ymin 10 and xmax 4 gives 3 and 8.
		/// </summary>
		private static void AddSegment(ArrayList dPts, CurveSegment DataSegment, ref float ymin, ref float xmax)
		{
			if (!CMathLib.FloatEqual(DataSegment.Start.Position, DataSegment.End.Position))
			{
				dPts.Add(DataSegment);
                if (DataSegment.ConnectsToAxis())
                {
                    ymin = Math.Min(ymin, Math.Min(DataSegment.Start.Position.Y, DataSegment.End.Position.Y));
                }
                xmax = Math.Max(xmax, Math.Max(DataSegment.Start.Position.X, DataSegment.End.Position.X));
			}
		}
        /// <summary>
        /// Replaces the candidate when there is none yet or when ptCurrentMin sorts before ptMin.
        /// Example: ptMin (5,1) and current (3,9) give sign(5-3) = 1, so the current point wins.
        /// </summary>
        protected void UpdateNearestElement(CurveElement2 curve, PointF ptCurrentMin, ref CurveElement2 pMin, ref PointF ptMin)
        {
            if (null == pMin || 0 < CurvePoint.CompareCoordinates(ptMin, ptCurrentMin))
            {
                ptMin = ptCurrentMin;
                pMin = curve;
            }
        }
        /// <summary>
        /// Looks for a start point for vdEnd: the first point whose FirstElement is one of vdEnd's
        /// curves. That candidate is dropped when another point's curve shares its FirstPoint and
        /// ends at the same x but lower y. With no candidate, and unless vdEnd is an end point on
        /// an axis-fixed curve, the last suitable point is taken. A suitable point follows vdEnd's
        /// FirstElement, has the same current unit, and lies at or left of and at or above vdEnd.
        /// </summary>
        private CurvePoint FindSegment(List<CurvePoint> allPts, CurvePoint vdEnd)
        {
            // find well-located start point
            CurvePoint vdStart = null;
            foreach (CurvePoint pt in allPts)
            {
                if (pt.FirstElement == vdEnd.FirstElement || pt.FirstElement == vdEnd.SecondElement)
                {
                    vdStart = pt;
                    break;
                }
            }
            int nAtXAxis;
            if (null!=vdStart)
            {
                foreach (CurvePoint pt in allPts)
                {
                    if (pt!=vdStart && null!=pt.FirstElement &&
                            null!=vdStart.FirstElement && pt.FirstElement.FirstPoint == vdStart.FirstElement.FirstPoint)
                    {
                        PointF p = pt.FirstElement.LastPoint;
                        if (CMathLib.FloatEqual(p.X, vdStart.FirstElement.LastPoint.X))
                        {
                            PointF p2 = pt.FirstElement.LastPoint;
							if (!CMathLib.FloatGE(p2.Y, vdStart.FirstElement.LastPoint.Y))
                            {
                                vdStart = null;
                                break;
                            }
                        }
                    }
                }
            }
            else if (null==vdEnd.SecondElement || null!=vdEnd.FirstElement || !vdEnd.SecondElement.IsFixedToAxis())
            {
                nAtXAxis = 0;
                foreach (CurvePoint pt in allPts)
                {
                    if (CMathLib.FloatEqual(pt.Position.X, vdEnd.Position.X, nEndpointGraphicsRoundingDigits)
                        && CMathLib.FloatGE(pt.Position.Y, vdEnd.Position.Y, nEndpointGraphicsRoundingDigits))
                    {
                        nAtXAxis++;
                    }
                    else if (null != pt.SecondElement && pt.SecondElement == vdEnd.FirstElement
                        && CMathLib.FloatLE(pt.Position.X, vdEnd.Position.X)
                        && CMathLib.FloatGE(pt.Position.Y, vdEnd.Position.Y)
                        && pt.SecondElement.GetCurrentUnit()==vdEnd.SecondElement.GetCurrentUnit())
                    {
                        vdStart = pt;
                    }
                }
                // If every point sits at vdEnd's x and at or above it, the list is cut to vdEnd
                // alone.
                if (nAtXAxis == allPts.Count )
                {
                    allPts.Clear();
                    allPts.Add(vdEnd);
                }
            }
            return vdStart;
        }

        /// <summary>
        /// Builds the integrated curve from the key points at the x-axis voltage, ordered into
        /// segments by FilterIntecepts. For each segment, the start point picks the curve running
        /// to the end point; both ends are set in that curve's display scale and its points are
        /// appended. A run starting on the previous run's last graphics point drops that duplicate
        /// and passes the connect flag to SafeAddPath. Otherwise the new run's start index is
        /// recorded.
        /// </summary>
        protected new void AnyChildPresentAndEnabled()
        {
            ArrayList arrayDPts = this.GetMeasuredYValue(this.GetXAxisVoltage());
            ArrayList arraySegments = this.FilterIntecepts(arrayDPts, this.GetXAxisVoltage());

            ArrayList arrayPts = new ArrayList();   // real points
            ArrayList arrayGraphicsPts = new ArrayList();   // graphic points
            ArrayList arrayIllCurves = new ArrayList();    // index to every second set of graphic points

            this.IntegratedPath.Reset();

            // Carries the previous segment's curve so a tie in PickPreferredElement keeps to the
            // same curve.
            CurveElement2 lastUsedCurve = null;
            foreach (CurveSegment segment in arraySegments)
            {
                CurveElement2 curve = segment.Start.PickPreferredElement(segment.End, lastUsedCurve);
                if (null != curve)
                {
                    lastUsedCurve = curve;
                    // Must run before CalculateDataPoints below, which reads the display points
                    // this sets.
                    segment.ApplyJoinElement(lastUsedCurve);
                    PointF[] arrayDataSegmentPts = curve.CalculateDataPoints(segment.Start.DisplayPoint, segment.End.DisplayPoint);

                    if (arrayDataSegmentPts != null && 0 < arrayDataSegmentPts.Length)
                    {
                        bool bCloseSegments = false;
                        // The data points stay in arrayDataSegmentPts, while drawPts, passed by
                        // ref, holds what BuildPath leaves for drawing.
                        PointF[] drawPts = (PointF[])arrayDataSegmentPts.Clone();
                        GraphicsPath path = new GraphicsPath();
                        curve.ResetPending = true;
                        curve.BuildPath(StdOffset, false, arrayDataSegmentPts, ref drawPts, path, false);
                        int numPoints = arrayGraphicsPts.Count - 1;
                        if (0 <= numPoints)
                        {
                            // The test below inevitably catches segments from the same curve
                            if (CMathLib.FloatEqual(drawPts[0], (PointF)arrayGraphicsPts[numPoints], nEndpointGraphicsRoundingDigits ))
                            {
                                // The new run starts on the last stored point, so that point is
                                // removed from both lists before the run is appended.
                                arrayPts.RemoveAt(numPoints);
                                arrayGraphicsPts.RemoveAt(numPoints);
                                bCloseSegments = true;
                            }
                            else
                            {
                                //  We just finished another of these ill curves, and since
                                // we're going to move to a next unconnected part of our TCC
                                // we add the count marker for every second series of points.
                                arrayIllCurves.Add(arrayGraphicsPts.Count);
                            }
                        }
                        arrayPts.AddRange(arrayDataSegmentPts);
                        arrayGraphicsPts.AddRange(drawPts);
                        SafeAddPath(this.IntegratedPath, path, bCloseSegments);
                    }
                }
            }
            // These replace the results of any earlier update, including the fallback in
            // UpdatePath.
            this.CurvePoints = GetPointArray(arrayPts);
            this.CurveNodes = GetPointArray(arrayGraphicsPts);
            this.m_StartPoints = (int[])arrayIllCurves.ToArray(typeof(int));
        }

		/// <summary>
		/// In integrated mode, points are rebuilt first. An IntersectionFailedException is logged
		/// and switches the mode off, so the fallback below runs in this same call. The base update
		/// runs next, and UpdateGraphicsCurve runs last in both modes.
		/// </summary>
		internal override void UpdatePath(Size ptOffset, bool bDescend)
		{
            if (this.ShowIntegratedCurve)
            {
                try
                {
                    this.AnyChildPresentAndEnabled();
                }
                catch (IntersectionFailedException ex)
                {
                    this.Log(ex.Message);
                    this.ShowIntegratedCurve = false;
                }
            }
            base.UpdatePath(ptOffset, bDescend);

            // Now that we have drawing points, update the draw path
            if (!this.ShowIntegratedCurve)
            {
                // Fallback: the children's own data and graphics curves are joined in list order.
                ArrayList pts = new ArrayList();
                ArrayList drawPts = new ArrayList();
                ArrayList illCurveIdxs = new ArrayList();
                foreach (CurveElement2 curve in this.childElements)
                {
                    if (curve.Enabled && curve.IsElementVisible && curve.AppendPath() ) // downstream motor branch
                    {
						// Runs meeting at the same point are merged as in
						// AnyChildPresentAndEnabled, but compared at nEndpointRoundingDigits. The
						// data list is trimmed only when it has an entry at that index.
						int numPoints = drawPts.Count - 1;
						if (0<=numPoints)
						{
							// The test below inevitably catches segments from the same curve
							if (CMathLib.FloatEqual(curve.m_GraphicsCurve[0], (PointF)drawPts[numPoints], nEndpointRoundingDigits ))
							{
								if (numPoints<pts.Count)
								{
									pts.RemoveAt(numPoints);
								}
								drawPts.RemoveAt(numPoints);
							}
							else
							{
								illCurveIdxs.Add(drawPts.Count);
							}
						}
                        pts.AddRange(curve.DataPoints);
                        drawPts.AddRange(curve.m_GraphicsCurve);
                    }
                }
                this.CurvePoints = GetPointArray(pts);
                this.CurveNodes = GetPointArray(drawPts);
				m_StartPoints = (int[])illCurveIdxs.ToArray(typeof(int));
            }
            UpdateGraphicsCurve(ptOffset);
        }
        protected override void UpdateGraphicsCurve(Size ptOffset)
		{
            // Tests the flag directly, so after a failed intersection the base curve is used.
            if (this.IntegratedCurveOn)
			{
                UpdateGraphicsCurve(ptOffset, this.IntegratedPath);
			}
            else
            {
                base.UpdateGraphicsCurve(ptOffset);
            }
		}
        internal override void UpdateSelectPath()
        {
            // The select path is cleared unless it is the same object as m_Path, then the
            // integrated path is added as the selectable line.
            if (this.ShowIntegratedCurve)
            {
                if( this.m_Path != this.m_SelectPath)
                {
                    this.m_SelectPath.Reset();
                }
                AddLineToSelectPath(this.IntegratedPath);
            }
            else
            {
                base.UpdateSelectPath();
            }
        }
        #endregion

        #region nested types
        protected partial class CurvePoint : IComparable
        {
            public PointF Position;
            public CurveElement2 FirstElement;
            public CurveElement2 SecondElement;
            /// <summary>
            /// Index in the point list at creation, i.e. the order in which GetMeasuredYValue found
            /// the point.
            /// </summary>
            public int Order;
            /// <summary>
            /// Position converted back to one curve's own x scale by SetDisplayPoint; Empty until
            /// that is called.
            /// </summary>
            public PointF DisplayPoint = PointF.Empty;

            public CurvePoint(PointF pt, CurveElement2 e1, CurveElement2 e2, int pos)
            {
                this.Position = pt;
                this.FirstElement = e1;
                this.SecondElement = e2;
                this.Order = pos;
            }

            /// <summary>
            /// Orders by x ascending, and at equal x (to endpoint rounding) by y descending.
            /// Example: (2,5) before (2,3). A point with NaN sorts before any valid point, and two
            /// NaN points compare equal.
            /// </summary>
            internal static int CompareCoordinates(PointF pt1, PointF pt2)
            {
                if (float.IsNaN(pt1.X) || float.IsNaN(pt1.Y))
                {
                    if (float.IsNaN(pt2.X) || float.IsNaN(pt2.Y))
                    {
                        return 0;
                    }
                    return int.MinValue;
                }
                if (float.IsNaN(pt2.X) || float.IsNaN(pt2.Y))
                {
                    return int.MaxValue;
                }
                if (CMathLib.FloatEqual(pt1.X, pt2.X, CGraphElement.nEndpointGraphicsRoundingDigits))
                {
                    if (CMathLib.FloatEqual(pt1.Y, pt2.Y, CGraphElement.nEndpointGraphicsRoundingDigits))
                    {
                        return 0;
                    }
                    return Math.Sign(pt2.Y - pt1.Y);
                }
                return Math.Sign(pt1.X - pt2.X);
            }

            /// <summary>
            /// Returns the curve this point shares with other, i.e. the curve running between them,
            /// or null when none is shared. If both curves are shared, they are compared midway,
            /// each in its own scale, and the lower y wins. On a tie, the last used curve, or one
            /// with the same VeryTop, is kept; otherwise SecondElement is returned.
            /// </summary>
            public CurveElement2 PickPreferredElement(CurvePoint other, CurveElement2 lastUsed)
            {
                if (this.FirstElement != null
                    && (this.FirstElement == other.FirstElement || this.FirstElement == other.SecondElement))
                {
                    if (this.SecondElement != null
                        && (this.SecondElement == other.FirstElement || this.SecondElement == other.SecondElement))
                    {
                        // compare both curves halfway between the two points
                        float x = (float)Math.Sqrt((double)(this.Position.X * other.Position.X));
                        float factor1 = this.FirstElement.ScalingkV / (this.FirstElement.GetXAxisVoltage() / 1000F);
                        float factor2 = this.SecondElement.ScalingkV / (this.SecondElement.GetXAxisVoltage() / 1000F);
                        float y1 = this.FirstElement.GetGraphicsYValue(x / factor1);
                        float y2 = this.SecondElement.GetGraphicsYValue(x / factor2);
                        if (CMathLib.FloatEqual(y1, y2))
                        {
                            if (this.FirstElement == lastUsed
                                || (lastUsed != null && this.FirstElement.VeryTop == lastUsed.VeryTop))
                            {
                                return this.FirstElement;
                            }
                            return this.SecondElement;
                        }
                        if (y1 > y2)
                        {
                            return this.SecondElement;
                        }
                        return this.FirstElement;
                    }
                    return this.FirstElement;
                }
                if (this.SecondElement != null
                    && (this.SecondElement == other.FirstElement || this.SecondElement == other.SecondElement))
                {
                    return this.SecondElement;
                }
                return null;
            }

            /// <summary>
            /// Returns this point's curve that other does not share. Example: this (A, B) and other
            /// (B, null) give A. If FirstElement is shared, SecondElement is returned without
            /// checking it.
            /// </summary>
            public CurveElement2 GetOppositeElement(CurvePoint other)
            {
                if (this.FirstElement != null
                    && (this.FirstElement == other.FirstElement || this.FirstElement == other.SecondElement))
                {
                    return this.SecondElement;
                }
                if (this.SecondElement != null
                    && (this.SecondElement == other.FirstElement || this.SecondElement == other.SecondElement))
                {
                    return this.FirstElement;
                }
                return null;
            }

            /// <summary>
            /// Null when element is neither of this point's curves.
            /// </summary>
            public CurveElement2 GetPeerElement(CurveElement2 element)
            {
                CurveElement2 peer = null;
                if (this.FirstElement == element)
                {
                    peer = this.SecondElement;
                }
                else if (this.SecondElement == element)
                {
                    peer = this.FirstElement;
                }
                return peer;
            }

            public bool ContainsElement(CurveElement2 element)
            {
                return element != null && (element == this.FirstElement || element == this.SecondElement);
            }

            /// <summary>
            /// Chooses the curve continuing past this point; a lone curve is returned. FirstElement
            /// is kept when it follows SecondElement as a joined continuation, and SecondElement is
            /// chosen in the reverse case. Next, a curve not fixed to the axis beats an axis-fixed
            /// one, and when one curve has increasing y the other is chosen. Only if all of these
            /// tie are the curves sampled to the right.
            /// </summary>
            public CurveElement2 PickNextElement(float voltage)
            {
                if (this.FirstElement == null)
                {
                    return this.SecondElement;
                }
                if (this.SecondElement == null)
                {
                    return this.FirstElement;
                }
                CurveElement2 result = this.FirstElement;
                if (!this.FirstElement.ConnectToPreviousWithLine || this.FirstElement.Previous != this.SecondElement)
                {
                    if (this.SecondElement.ConnectToPreviousWithLine && this.SecondElement.Previous == this.FirstElement)
                    {
                        result = this.SecondElement;
                    }
                    else if (this.SecondElement.IsFixedToAxis() && !this.FirstElement.IsFixedToAxis())
                    {
                        result = this.FirstElement;
                    }
                    else if (!this.SecondElement.IsFixedToAxis() && this.FirstElement.IsFixedToAxis())
                    {
                        result = this.SecondElement;
                    }
                    else if (this.FirstElement.HasIncreasingY())
                    {
                        result = this.SecondElement;
                    }
                    else if (this.SecondElement.HasIncreasingY())
                    {
                        result = this.FirstElement;
                    }
                    else
                    {
                        // The factors bring each curve's x to this chart's voltage. Sampling tries
                        // Position.X times 1.01, 1.02 up to 1.06, capped at each curve's last x.
                        // Example: 100 tries 101, then 102. The curve with the lower minimum y at
                        // the first differing sample wins.
                        float factor1 = this.FirstElement.PhaseBaseVoltage / voltage;
                        float factor2 = this.SecondElement.PhaseBaseVoltage / voltage;
                        float scale = 1F;
                        for (int i = 0; i < 6; i++)
                        {
                            scale += 0.01F;
                            float x = this.Position.X * scale;
                            if (x > this.FirstElement.LastGraphicsPoint.X * factor1)
                            {
                                x = this.FirstElement.LastGraphicsPoint.X * factor1;
                            }
                            if (x > this.SecondElement.LastGraphicsPoint.X * factor2)
                            {
                                x = this.SecondElement.LastGraphicsPoint.X * factor2;
                            }
                            float y1 = this.FirstElement.GetMinGraphicsYValue(x / factor1);
                            if (!CMathLib.ValidLogFloat(y1) && !this.FirstElement.IsFixedToAxis())
                            {
                                if (CMathLib.FloatEqual(this.FirstElement.LastGraphicsPoint.X * factor1, this.Position.X))
                                {
                                    y1 = this.FirstElement.LastGraphicsPoint.Y;
                                }
                            }
                            float y2 = this.SecondElement.GetMinGraphicsYValue(x / factor2);
                            if (!CMathLib.ValidLogFloat(y2) && !this.SecondElement.IsFixedToAxis())
                            {
                                if (CMathLib.FloatEqual(this.SecondElement.LastGraphicsPoint.X * factor2, this.Position.X))
                                {
                                    y2 = this.SecondElement.LastGraphicsPoint.Y;
                                }
                            }
                            // A curve without a valid y there uses its last y when it ends at this
                            // point's x. If only one curve is still invalid, the other wins at
                            // once. If both are invalid, i = 6 makes this the last sample.
                            if (!CMathLib.ValidLogFloat(y1))
                            {
                                if (CMathLib.ValidLogFloat(y2))
                                {
                                    return this.SecondElement;
                                }
                                i = 6;
                                if (CMathLib.FloatEqual(this.FirstElement.LastGraphicsPoint.X * factor1, this.Position.X))
                                {
                                    y1 = this.FirstElement.LastGraphicsPoint.Y;
                                }
                                if (CMathLib.FloatEqual(this.SecondElement.LastGraphicsPoint.X * factor2, this.Position.X))
                                {
                                    y2 = this.SecondElement.LastGraphicsPoint.Y;
                                }
                            }
                            else if (!CMathLib.ValidLogFloat(y2))
                            {
                                return this.FirstElement;
                            }
                            if (!CMathLib.FloatEqual(y1, y2))
                            {
                                if (y1 > y2)
                                {
                                    result = this.SecondElement;
                                }
                                break;
                            }
                        }
                    }
                }
                return result;
            }

            /// <summary>
            /// No second curve means a start and no first curve an end; a point with neither
            /// reports Start.
            /// </summary>
            internal EndpointType GetEndpointType()
            {
                if (this.SecondElement == null)
                {
                    return EndpointType.Start;
                }
                if (this.FirstElement == null)
                {
                    return EndpointType.End;
                }
                return EndpointType.Intersection;
            }

            /// <summary>
            /// Puts element first when it is the second curve; otherwise nothing changes.
            /// </summary>
            public void SwapElements(CurveElement2 element)
            {
                if (element == this.SecondElement)
                {
                    this.SecondElement = this.FirstElement;
                    this.FirstElement = element;
                }
            }

            /// <summary>
            /// Undoes the scaling from GetMeasuredYValue: x is divided by ScalingkV / (axis
            /// voltage/1000), then by CalculatedShiftFactor when that is positive, and y is kept.
            /// Example: x 2875 with factor 28.75 and no shift gives 100. A null element leaves
            /// DisplayPoint unchanged.
            /// </summary>
            public void SetDisplayPoint(CGraphElement element)
            {
                if (element != null)
                {
                    float factor = element.ScalingkV / (element.GetXAxisVoltage() / 1000F);
                    PointF pt = new PointF(this.Position.X / factor, this.Position.Y);
                    if (element.CalculatedShiftFactor > 0F)
                    {
                        pt.X /= element.CalculatedShiftFactor;
                    }
                    this.DisplayPoint = pt;
                }
            }
        }

        protected partial class CurveSegment
        {
            public CurvePoint Start;
            public CurvePoint End;

            public CurveSegment(CurvePoint i1, CurvePoint i2)
            {
                this.Start = i1;
                this.End = i2;
            }

            /// <summary>
            /// Sets both display points in the scale of the curve between them; when no curve is
            /// shared, both keep their earlier values.
            /// </summary>
            public void ApplyJoinElement(CurveElement2 lastUsed)
            {
                CurveElement2 curve = this.Start.PickPreferredElement(this.End, lastUsed);
                if (curve != null)
                {
                    this.Start.SetDisplayPoint(curve);
                    this.End.SetDisplayPoint(curve);
                }
            }
        }
        #endregion
    }
}
