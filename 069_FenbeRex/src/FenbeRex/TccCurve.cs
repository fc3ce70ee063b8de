/*
 * Trip-unit curve that recomputes its endpoints before redrawing. If no blocker is attached, it
 * either derives the first and last points from the raw data and records them as the chain limits,
 * or restores them from the limits already recorded. It then rebuilds the path at the given
 * offset, and it always reports that a minimum current is enforced.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace FenbeRex
{
    public class TccCurve : AdjustableTripUnit
    {
        public TccCurve(LorraTix.ElectroMechanicalTrip ParentShape, ShortTimeCurveElement ParentElement) : base(ParentShape, ParentElement)
        { }

        internal override void CalculateDataPoints(Size ptOffset, bool bUpdateChainLimits)
        {
            // Read once so the null check and the SetBlocked call use the same blocker.
            ElementBlocker blocker = Blocker;
            if (blocker == null)
            {
                if (bUpdateChainLimits)
                {
                    if (RawDataPoints != null && RawDataPoints.Length > 0)
                    {
                        // The curve starts at the previous band's last point so it joins the
                        // preceding one.
                        if (ConnectToPreviousWithLine)
                        {
                            FirstDataPoint = PreviousBandRef.LastPoint;
                        }
                        else
                        {
                            FirstDataPoint = RawDataPoints[0];
                        }
                        // E.g. raw points (1,100), (2,50), (5,10) without joining give first
                        // (1,100) and last (5,10).
                        LastDataPoint = RawDataPoints[RawDataPoints.Length - 1];
                    }
                    else
                    {
                        // With null or empty raw data, both endpoints become (0,0).
                        LastDataPoint = FirstDataPoint = System.Drawing.PointF.Empty;
                    }
                    ChainStartValue = FirstDataPoint;
                    ChainEndValue = LastDataPoint;
                }
                else
                {
                    // Reuses the limits stored by an earlier call made with bUpdateChainLimits
                    // true.
                    FirstDataPoint = ChainStartValue;
                    LastDataPoint = ChainEndValue;
                }
                UpdatePath(ptOffset, true);
            }
            else
            {
                // While blocked, the points and the path are left unchanged.
                blocker.SetBlocked(true);
            }
        }

        public override bool EnforceMinimumCurrent()
        {
            return true;
        }
    }
}
