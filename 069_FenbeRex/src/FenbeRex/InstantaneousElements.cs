/*
 * Builds the pieces of an overload relay's curve. There is an instantaneous element drawn as a
 * vertical segment at its scaled current value from the top of the Y axis, and delay elements
 * whose chain end is clamped to a clipping current. The jam variants of the instantaneous and
 * delay elements switch between staying fixed to the axis and extrapolating. They extrapolate only
 * when the owner is not in execution mode and both flags on its OverloadAndJam settings are set.
 * DelayElement always joins the element before it and is enabled only while its owner element is
 * present and enabled.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FenbeRex
{
    public class InstantaneousElement : LorraTix.CRelay50
    {
        internal InstantaneousElement(LorraTix.COverloadRelay50 parent, RefreshRequestHandler InstantaneousDelegate)
            : base((RelayElement)parent, InstantaneousDelegate)
        {
        }

        /// <summary>
        /// Returning false keeps the instantaneous element from being joined to any preceding
        /// element, so it starts its own chain.
        /// </summary>
        internal override bool ConnectToPrevious
        {
            get { return false; }
        }

        internal override PointF DefaultChainStartpoint
        {
            get
            {
                // X is the element's scaled current and Y is the axis maximum, so the chain starts
                // at the top of the graph.
                PointF StartTime = new PointF(LocalScaledCurrentValue, GetYAxisMaxValue());
                return StartTime;
            }
        }

        internal override string EditPath
        {
            get
            {
                // The topmost element builds the edit path, and the localized instantaneous tab
                // text is passed in to pick the tab.
                RelayElement CCG = VeryTop as RelayElement;
                return CCG.OLREditPath(ResourceText.GetText("Overload_InstantaneousTab"));

            }
        }

        public override string GetElementName()
        {
            // An empty name suppresses a name for this element.
            return string.Empty;
        }

        internal override void UpdateSelectPath()
        {
            Top.AddLineToSelectPath(m_Path);
        }
    }

    public class ClippedChainElement : DelayCurveElement
    {
        internal ClippedChainElement(LorraTix.CRelay50 parent, RefreshRequestHandler DelayDelegate)
            : base(parent, DelayDelegate)
        {
        }

        internal override PointF DefaultChainEndpoint
        {
            get //over-ride
            {
                // X takes the larger of the two limits and then caps it at ClippingCurrent. With
                // limits 100 and 50 and ClippingCurrent 80, X is 80; with ClippingCurrent 200, X
                // is 100. Y is the scaled current value.
                PointF EndTime = new PointF(Math.Min(Math.Max(UpperLimitX, LowerLimitX), ClippingCurrent), LocalScaledCurrentValue);
                return EndTime;
            }
        }

        public override string GetElementName()
        {
            return string.Empty;
        }

    }

    public class BasicElement : DelayCurveElement
    {
        internal BasicElement(LorraTix.CRelay50 parent, RefreshRequestHandler DelayDelegate)
            : base(parent, DelayDelegate)
        {
        }

        public override string GetElementName()
        {
            // BasicElement reports the shared instantaneous name instead of an empty one.
            return OverloadInstantaneousElement.InstantaneousName;
        }

    }

    public class JamInstantaneousElement : InstantaneousElement
    {
        internal JamInstantaneousElement(LorraTix.COverloadRelayJam parent, RefreshRequestHandler InstantaneousDelegate)
            : base(parent, InstantaneousDelegate)
        {
        }

        internal override void CalculateDataPoints(Size ptOffset, bool bUpdateChainLimits)
        {
            ElementBlocker nodus = Blocker;

            // With a blocker present no points are recomputed, and DataPoints and the chain values
            // keep their previous contents.
            if (nodus == null)
            {
                // regular case: no blockers
                ChainStartValue = FirstDataPoint = new PointF(LocalScaledCurrentValue, GetYAxisMaxValue());
                // The end comes from DefaultChainEndpoint, so the extrapolation setting decides
                // where the segment stops.
                ChainEndValue = LastDataPoint = DefaultChainEndpoint;
                DataPoints = new PointF[] { FirstDataPoint, LastDataPoint };
                UpdatePath(ptOffset, true);
            }
            else
            {
                nodus.SetBlocked(true);
            }
        }

        internal override PointF DefaultChainEndpoint
        {
            get
            {
                if (this.ExtrapolateCurve)
                {
                    return base.DefaultChainEndpoint;
                }

                // When not extrapolating, the vertical segment stops at 70% of the axis maximum.
                // With an axis maximum of 1000 it runs from 1000 down to 700.
                return new PointF(LocalScaledCurrentValue, GetYAxisMaxValue() * 0.7f);
            }
        }

        /// <summary>
        /// Jam instantaneous points are left out of both measurement and trip calculation.
        /// </summary>
        internal override bool IncludeForMeasurement()
        {
            return false;
        }

        internal override bool IncludeForTripCalculation()
        {
            return false;
        }

        internal override bool IsFixedToAxis()
        {
            // The element stays fixed to the axis exactly when it is not extrapolating.
            return !this.ExtrapolateCurve;
        }

        internal override bool ExtrapolateCurve
        {
            get
            {
                ValueFormatter overload = this.Owner;

                // A missing owner, execution mode or missing OverloadAndJam settings all disable
                // extrapolation. Otherwise both flags must be set.
                if (overload == null || overload.ExecutionMode() || overload.OverloadAndJam() == null)
                {
                    return false;
                }

                if (overload.OverloadAndJam().m_ExtrapolateRelayCurve && overload.OverloadAndJam().m_ConnectRelayDefiniteCurve)
                {
                    return true;
                }

                return false;
            }
        }

        internal override void HideNonEvaluationElements(LorraTix.AutoStarReportTableNames tabName)
        {
            // Both equation displays are hidden whatever tab is passed in.
            m_Properties.SetShowDelayEquationInGraph(false);
            m_Properties.SetShowEquationInGraph(false);
            return;
        }
    }

    public class DelayElement : ClippedChainElement
    {
        internal DelayElement(LorraTix.CRelay50 parent, RefreshRequestHandler DelayDelegate)
            : base(parent, DelayDelegate)
        {
        }

        internal override bool ConnectToPrevious
        {
            get { return true; }
        }

        internal override bool ConnectToPreviousWithLine
        {
            // The link to the previous element is drawn as a line only while extrapolating.
            get { return ExtrapolateCurve; }
        }

        public override bool Enabled
        {
            get
            {
                // The getter combines the element's own flag with its owner's state, while the
                // setter stores only this element's own flag through the base class.
                return m_Enabled && LorraTix.CGraphElement.PresentAndEnabled(OwnerElement);
            }
            set { base.Enabled = value; }
        }

        internal override bool ExtrapolateCurve
        {
            get
            {
                ValueFormatter overload = this.Owner;

                if (overload == null || overload.ExecutionMode() || overload.OverloadAndJam() == null)
                {
                    return false;
                }

                if (overload.OverloadAndJam().m_ExtrapolateRelayCurve && overload.OverloadAndJam().m_ConnectRelayDefiniteCurve)
                {
                    return true;
                }

                return false;
            }
        }

        internal override void HideNonEvaluationElements(LorraTix.AutoStarReportTableNames tabName)
        {
            m_Properties.SetShowDelayEquationInGraph(false);
            m_Properties.SetShowEquationInGraph(false);
            return;
        }

        internal override bool IncludeForCoordination()
        {
            return false;
        }
    }

}
