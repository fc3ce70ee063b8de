using System;
using System.Drawing;

using LorraTix;

namespace FenbeRex
{
    /// <summary>
    /// Vertical line at a fixed current (LocalScaledCurrentValue): a pickup, a motor's FLA line,
    /// a fault current. It runs from the top of the Y axis down to the graph's minimum time;
    /// intercepts with other curves are found by double dispatch, as for the horizontal
    /// <see cref="ConstantCurrentLine"/>.
    /// </summary>
    public class GraphFaultElement : CurveElement2
    {
        public GraphFaultElement(CGraphElementProperties Properties)
            : base(Properties)
        {
        }

        /// <summary>
        /// True for a plain fault line, drawn vertically at its current. The trip curves built
        /// on this class (AdjustableOverloadUnit) say false and keep the curve behaviour.
        /// </summary>
        internal virtual bool IsFaultLine
        {
            get { return true; }
        }

        internal void CopyFrom(GraphFaultElement Other)
        {
            base.CopyFrom((CurveElement2)Other);
        }

        internal override void Copy(CGraphElement Other)
        {
            if (Other is GraphFaultElement)
                this.CopyFrom((GraphFaultElement)Other);
            else
                base.Copy(Other);
        }

        /// <summary>
        /// A plain fault line takes its chain ends (by default from the top of the Y axis down to
        /// the minimum time) and its two points from them; a trip curve built on this class
        /// computes its own. A blocker present is only marked blocked.
        /// </summary>
        internal override void CalculateDataPoints(Size ptOffset, bool bUpdateChainLimits)
        {
            if (IsFaultLine && null == Blocker && bUpdateChainLimits)
            {
                ChainStartValue = DefaultChainStartpoint;
                ChainEndValue = DefaultChainEndpoint;
                RawDataPoints = CalculateDataPoints(ChainStartValue, ChainEndValue);
            }
            base.CalculateDataPoints(ptOffset, bUpdateChainLimits);
        }

        /// <summary>Points are the two ends when both lie on this current; otherwise none.</summary>
        internal override PointF[] CalculateDataPoints(PointF ptStart, PointF ptEnd)
        {
            if (!IsFaultLine)
                return base.CalculateDataPoints(ptStart, ptEnd);
            if (CMathLib.FloatEqual(ptStart.X, this.LocalScaledCurrentValue) && CMathLib.FloatEqual(ptEnd.X, this.LocalScaledCurrentValue))
                return new PointF[] { ptStart, ptEnd };
            return null;
        }

        internal override PointF DefaultChainStartpoint
        {
            get
            {
                PointF ptStart = base.DefaultChainStartpoint;
                if (ptStart.IsEmpty && IsFaultLine)
                    ptStart = new PointF(this.LocalScaledCurrentValue, this.YAxisMaxGraphValue);
                return ptStart;
            }
        }

        internal override PointF DefaultChainEndpoint
        {
            get
            {
                PointF ptEnd = base.DefaultChainEndpoint;
                if (ptEnd.IsEmpty && IsFaultLine)
                    ptEnd = new PointF(this.LocalScaledCurrentValue, CGraphElement.s_MinimumYValue);
                return ptEnd;
            }
        }

        /// <summary>Hands the work to the other curve's overload for a vertical line.</summary>
        internal override bool CalculateIntercept(CurveElement2 Other, ref PointF pt)
        {
            if (!IsFaultLine)
                return base.CalculateIntercept(Other, ref pt);
            return Other.CalculateIntercept(this, ref pt);
        }

        /// <summary>A horizontal line always meets this one at this current and its own time.</summary>
        internal override bool CalculateIntercept(ConstantCurrentLine Other, ref PointF pt)
        {
            if (!IsFaultLine)
                return base.CalculateIntercept(Other, ref pt);
            pt = new PointF(this.LocalScaledCurrentValue, Other.LocalScaledCurrentValue);
            return true;
        }

        /// <summary>Two vertical lines never cross.</summary>
        internal override bool CalculateIntercept(GraphFaultElement Other, ref PointF pt)
        {
            if (!IsFaultLine)
                return base.CalculateIntercept(Other, ref pt);
            return false;
        }

        internal override bool Definite()
        {
            return !IsFaultLine ? base.Definite() : true;
        }

        /// <summary>A plain fault line joins the band after it with a smoothing arc.</summary>
        internal override bool AllowSmoothing()
        {
            return IsFaultLine || base.AllowSmoothing();
        }

        internal override bool IsValidPoint(PointF pt)
        {
            return !IsFaultLine ? base.IsValidPoint(pt) : CMathLib.FloatEqual(pt.X, this.LocalScaledCurrentValue);
        }

        /// <summary>The line stands at one current, so X is fixed; any Y on it is valid.</summary>
        internal override float MaximumXValue
        {
            get { return !IsFaultLine ? base.MaximumXValue : this.LocalScaledCurrentValue; }
        }

        internal override float MinimumXValue
        {
            get { return !IsFaultLine ? base.MinimumXValue : this.LocalScaledCurrentValue; }
        }

        internal override GraphFaultElement GetNextEnabledPickup()
        {
            if (IsFaultLine && AvailableAndEnabledFlag())
                return this;
            return base.GetNextEnabledPickup();
        }

        internal override GraphFaultElement GetPreviousEnabledPickup()
        {
            if (IsFaultLine && AvailableAndEnabledFlag())
                return this;
            return base.GetPreviousEnabledPickup();
        }
    }

    /// <summary>
    /// A horizontal (definite-time) band that links a curve of a chain to the band after it.
    /// The curve it belongs to hands it its disabled state through <see cref="SetLinkDisabled"/>; while
    /// disabled it sets no definite time, and the chain looks past it.
    /// </summary>
    public class BandLinkController : ConstantCurrentLine
    {
        private bool m_LinkDisabled;

        public BandLinkController(CGraphElementProperties Properties)
            : base(Properties)
        {
        }

        /// <summary>Takes the disabled state of the curve the link belongs to.</summary>
        internal void SetLinkDisabled(bool Disabled)
        {
            if (m_LinkDisabled != Disabled)
            {
                m_LinkDisabled = Disabled;
                OnLayoutChanged();
            }
        }

        internal override bool Definite()
        {
            return !m_LinkDisabled && base.Definite();
        }
    }
}
