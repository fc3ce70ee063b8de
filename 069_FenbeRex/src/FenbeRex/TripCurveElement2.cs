/*
 * Builds a concrete minimum/maximum trip curve pair for an electromechanical trip from raw point
 * arrays stored through the Set methods. CalculateDataPoints copies those arrays into lists and,
 * when a curve has a following element, extends its list to 20 times its last X. It then hands
 * both lists to ScalePoints, which scales X by ScaleFactor and loads the two AdjustableTripUnit
 * curves. When a Blocker exists, the blocker is marked blocked and no points are recalculated.
 */
using System;
using System.Collections;
using System.Drawing;
using LorraTix;

namespace FenbeRex
{
    public class TripCurveElement2:EmTripElement
    {
        protected AdjustableTripUnit MinCurve = null;
        protected AdjustableTripUnit MaxCurve = null;
        protected PointF[] MinPoints = null;
        protected PointF[] MaxPoints = null;

        public TripCurveElement2(ElectroMechanicalTrip ParentEM) : base(ParentEM)
        {
            InitializeCurves();
        }

        internal override object Clone()
        {
            return null;
        }

        /// <summary>
        /// The point arrays are shared by reference rather than duplicated, while curve data is
        /// copied into this element's existing curves, so both curves must already exist.
        /// </summary>
        internal void CopyFromCurve(TripCurveElement2 Other)
        {
            base.CopyFromTrip(Other as EmTripElement);
            this.MinCurve.CopyFrom((CurveElement2)Other.MinCurve);
            this.MaxCurve.CopyFrom((CurveElement2)Other.MaxCurve);
            this.MinPoints = Other.MinPoints;
            this.MaxPoints = Other.MaxPoints;
        }

        /// <summary>
        /// Dispatches to the most specific copy available: full curve copy, then trip copy, then
        /// base copy.
        /// </summary>
        internal override void Copy(CGraphElement Other)
        {
            if (Other is TripCurveElement2)
            {
                this.CopyFromCurve(Other as TripCurveElement2);
                return;
            }
            base.Copy(Other);
        }

        /// <summary>
        /// Does nothing unless both point arrays have been set, and the stored arrays are never
        /// modified because the work is done on ArrayList copies. Example: a last minimum point at
        /// X 10 with a following curve gives a target X of 200 for AddInterpolatedPoint.
        /// </summary>
        internal override void CalculateDataPoints(Size ptOffset, bool bUpdateChainLimits)
        {
            ElementBlocker bl = Blocker;
            if (bl == null)
            {
                if (this.MinPoints != null && this.MaxPoints != null)
                {
                    ArrayList MinPointList = new ArrayList(this.MinPoints);
                    ArrayList MaxPointList = new ArrayList(this.MaxPoints);
                    // Each list is only extended when its curve is followed by another element in
                    // the chain.
                    if (((CurveElement2)this.MinCurve).Next != null)
                        this.AddInterpolatedPoint((float)(this.MinPoints[MinPointList.Count - 1].X * 20), MinPointList);
                    if (((CurveElement2)this.MaxCurve).Next != null)
                        this.AddInterpolatedPoint((float)(this.MaxPoints[MaxPointList.Count - 1].X * 20), MaxPointList);
                    ScalePoints(MinPointList, MaxPointList);
                    return;
                }
            }
            else
                bl.SetBlocked(true);
        }

        /// <summary>
        /// Runs from the constructor, so an override executes before the derived constructor body.
        /// Both curves share this element's owner and name this element as their pair.
        /// </summary>
        internal virtual void InitializeCurves()
        {
            MinCurve = new AdjustableTripUnit(this.GetOwnerEm(), this);
            MaxCurve = new AdjustableTripUnit(this.GetOwnerEm(), this);
        }

        internal override CurveElement2 MinimumTrip
        {
            get
            {
                return this.MinCurve;
            }
        }

        internal override CurveElement2 MaximumTrip
        {
            get
            {
                return this.MaxCurve;
            }
        }

        /// <summary>
        /// Only X is scaled, by the current ScaleFactor; for example, with a factor of 2 the point
        /// (10, 5) becomes (20, 5) before SetData.
        /// </summary>
        protected virtual void ScalePoints(ICollection Min, ICollection Max)
        {
            this.MinCurve.SetData(CMathLib.ScaleX(Min, this.ScaleFactor));
            this.MaxCurve.SetData(CMathLib.ScaleX(Max, this.ScaleFactor));
        }

        internal void SetMinimumPoints(PointF[] value)
        {
            this.StoreMinimumPoints(value);
        }

        internal void SetMaximumPoints(PointF[] value)
        {
            this.StoreMaximumPoints(value);
        }

        /// <summary>
        /// A null list is ignored and the previous points are kept. Every element must be a PointF
        /// for CopyTo into the typed array to succeed.
        /// </summary>
        internal void SetMinimumPointList(ArrayList value)
        {
            if (value != null)
            {
                PointF[] result = new PointF[value.Count];
                value.CopyTo(result);
                this.StoreMinimumPoints(result);
            }
        }

        /// <summary>
        /// Same as SetMinimumPointList, but for the maximum curve.
        /// </summary>
        internal void SetMaximumPointList(ArrayList value)
        {
            if (value != null)
            {
                PointF[] result = new PointF[value.Count];
                value.CopyTo(result);
                this.StoreMaximumPoints(result);
            }
        }

        protected void StoreMaximumPoints(PointF[] value)
        {
            this.MaxPoints = value;
        }

        protected void StoreMinimumPoints(PointF[] value)
        {
            this.MinPoints = value;
        }
    }
}
