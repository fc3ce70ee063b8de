/*
 * Draws a relay curve that can also appear as a band: when IsBand is true, a secondary relay curve
 * is recomputed with this relay's settings, and a BandCurve is built from the two curves. Pens and
 * brushes set on this relay are passed on to PrimaryCurve, and selection state goes to both
 * curves. Hit tests and intercepts check the base curve first, then the band pieces. IsBand
 * returns false in this class, so the band paths run only in a subclass that overrides it. Several
 * voltage and auto-shift properties report empty strings or UnknownValue.
 */
using System.Drawing;

using LorraTix;

namespace FenbeRex
{
    public class BandRelay : CRelay
    {
        /// <summary>
        /// The band drawn between this relay and SecondaryCurve, rebuilt by CalculateBandPoints.
        /// Neither band field is assigned in this class.
        /// </summary>
        protected BandCurve PrimaryCurve;
        protected CRelay SecondaryCurve;

    // Constructors
        protected BandRelay(CGraphElementProperties Properties, URSubFunctionEnum SubFunction)
            :
            base(Properties, SubFunction)
        {
            // These assignments go through the overriding setters, which also update PrimaryCurve
            // when it is non-null.
            LinePen = m_Properties.GetLinePen();
            FillBrush = m_Properties.GetFillBrush();
        }

        /// <summary>
        /// Passes MaxCurve to the base constructor and sets no pen or brush here.
        /// </summary>
        protected BandRelay
        (
            CRelay    MaxCurve,
            CGraphElementProperties Properties,
            URSubFunctionEnum SubFunction
        )
            :
            base(MaxCurve, Properties, SubFunction)
        {
        }

        internal void CopyFrom(BandRelay other)
        {
            Copy((CRelay)other);
            // The secondary curve's state is copied only when both relays have one; otherwise this
            // relay's SecondaryCurve is left as it was.
            if (SecondaryCurve != null && other.SecondaryCurve != null)
            {
                SecondaryCurve.Copy(other.SecondaryCurve);
            }
        }

        internal override void Copy(CGraphElement Other)
        {
            // A BandRelay source is sent to CopyFrom so its secondary curve comes along. Any other
            // element type gets the plain base copy.
            if (Other is BandRelay)
            {
                CopyFrom((BandRelay)Other);
                return;
            }

            base.Copy(Other);
        }

        internal override void ApplyPropertyChanges()
        {
            // Reloads the pen and brush before the base update, so PrimaryCurve picks up the new
            // styling through the setters.
            LinePen = m_Properties.GetLinePen();
            FillBrush = m_Properties.GetFillBrush();
            base.ApplyPropertyChanges();
        }

    //Properties
    	[PropertyFlag]
        public override string AutoShiftOperationBlocked
        {
            // Auto-shift data does not apply to this relay type, so it reports blank.
            get{
				return string.Empty;
			}
        }

    	[PropertyFlag]
        public override string AutoShiftOperatingkV
        {
            get{
				return string.Empty;
			}
        }
        internal override void CalculateDataPoints(Size ptOffset, bool bUpdateChainLimits)
        {
            // When a blocker is present, no points are recalculated and the blocker is only marked
            // as blocked.
            ElementBlocker blocker = Blocker;
            if (blocker == null)
            {
                base.CalculateDataPoints(ptOffset, bUpdateChainLimits);
                // The order matters: the secondary curve takes this relay's settings and computes
                // its points with the same offset, and only then can PrimaryCurve build the band
                // from both curves' current points.
                if (IsBand && SecondaryCurve != null)
                {
                    SecondaryCurve.CopySettings(this);
                    SecondaryCurve.CalculateDataPoints(ptOffset, bUpdateChainLimits);
                    PrimaryCurve.CalculateBandPoints(ptOffset, this, SecondaryCurve);
                }

                return;
            }
            blocker.SetBlocked(true);
        }

        public override IGraphElement HitTest(Point pt)
        {
            // The relay's own curve is tested first. A hit on either band piece returns this
            // relay, so the whole band is picked as one element.
            IGraphElement element = base.HitTest(pt);
            if (element != null)
            {
                return element;
            }

            if (IsBand)
            {
                if (SecondaryCurve != null && SecondaryCurve.HitTest(pt) != null)
                {
                    return this;
                }
                if (PrimaryCurve != null && PrimaryCurve.HitTest(pt) != null)
                {
                    return this;
                }
            }

            return null;
        }

        //Properties
        internal override Brush FillBrush
        {
            get{
				return m_FillBrush;
			}
            // Keeps the band's fill the same as this relay's fill.
            set
            {
                base.FillBrush = value;
                if (PrimaryCurve != null)
                {
                    PrimaryCurve.FillBrush = value;
                }
            }
        }

        //Properties
        internal virtual bool IsBand
        {
            // Band behaviour is off unless a subclass returns true.
            get{
				return false;
			}
        }

        //Properties
        internal override Pen LinePen
        {
            get{
				return m_LinePen;
			}
            set
            {
                base.LinePen = value;
                if (PrimaryCurve != null)
                {
                    PrimaryCurve.LinePen = value;
                }
            }
        }


        internal override PointF NiceIntercept(PointF ptLineStart)
        {
            // Of the two intercepts, the one closer to ptLineStart by CMathLib.SqrDistanceLog is
            // returned; on a tie the base curve's intercept wins. The three crosshair variants
            // below follow the same rule.
            PointF ptInt1 = base.NiceIntercept(ptLineStart);
            if (IsBand && PrimaryCurve != null)
            {
                PointF ptInt2 = PrimaryCurve.NiceIntercept(ptLineStart);
                if (CMathLib.SqrDistanceLog(ptInt2, ptLineStart) < CMathLib.SqrDistanceLog(ptInt1, ptLineStart))
                {
                    return ptInt2;
                }
            }
            return ptInt1;
        }

        internal override PointF CrosshairIntercept(PointF ptLineStart)
        {
            // Same nearest-intercept choice between the base curve and the band.
            PointF ptInt1 = base.CrosshairIntercept(ptLineStart);
            if (IsBand && PrimaryCurve != null)
            {
                PointF ptInt2 = PrimaryCurve.CrosshairIntercept(ptLineStart);
                if (CMathLib.SqrDistanceLog(ptInt2, ptLineStart) < CMathLib.SqrDistanceLog(ptInt1, ptLineStart))
                {
                    return ptInt2;
                }
            }
            return ptInt1;
        }

        internal override PointF CrosshairVerticalIntercept(PointF ptLineStart)
        {
            // Same nearest-intercept choice, for the vertical crosshair.
            PointF ptInt1 = base.CrosshairVerticalIntercept(ptLineStart);
            if (IsBand && PrimaryCurve != null)
            {
                PointF ptInt2 = PrimaryCurve.CrosshairVerticalIntercept(ptLineStart);
                if (CMathLib.SqrDistanceLog(ptInt2, ptLineStart) < CMathLib.SqrDistanceLog(ptInt1, ptLineStart))
                {
                    return ptInt2;
                }
            }
            return ptInt1;
        }

        internal override PointF CrosshairHorizontalIntercept(PointF ptLineStart)
        {
            // Same nearest-intercept choice, for the horizontal crosshair.
            PointF ptInt1 = base.CrosshairHorizontalIntercept(ptLineStart);
            if (IsBand && PrimaryCurve != null)
            {
                PointF ptInt2 = PrimaryCurve.CrosshairHorizontalIntercept(ptLineStart);
                if (CMathLib.SqrDistanceLog(ptInt2, ptLineStart) < CMathLib.SqrDistanceLog(ptInt1, ptLineStart))
                {
                    return ptInt2;
                }
            }
            return ptInt1;
        }

    //Operations
        public override void OnPaint(Size ptOffset, Graphics g)
        {
            // The band pieces are painted first, so this relay's own curve is drawn on top of
            // them.
            if (IsBand)
            {
                if (PrimaryCurve != null)
                {
                    PrimaryCurve.OnPaint(ptOffset, g);
                }

                if (SecondaryCurve != null)
                {
                    SecondaryCurve.OnPaint(ptOffset, g);
                }

                // The plain path is drawn when the integrated curve is hidden or Top is selected.
                // Otherwise IntegratedPath and its optional points are drawn, and BaseOnPaint is
                // called in place of base.OnPaint.
                if (!ShowIntegratedCurve || Top.m_Selected)
                {
                    // Skips DrawPath when the path has no points.
                    if (0 < m_Path.PointCount)
                    {
                        g.DrawPath(m_LinePen, m_Path);
                    }
                    base.OnPaint(ptOffset, g);
                }
                else
                {
                    if (0 < IntegratedPath.PointCount)
                    {
                        g.DrawPath(m_LinePen, IntegratedPath);
                    }

                    if (ShowPoints)
                    {
                        DrawIntegratedPoints(g);
                    }
                    BaseOnPaint(ptOffset, g);
                }
            }
            else
            {
                // Without a band, painting is left entirely to the base class.
                base.OnPaint(ptOffset, g);
            }
        }

        /// <summary>
        /// This relay type never reports its operation as blocked.
        /// </summary>
        internal override bool OperationBlocked()
        {
            return false;
        }

        internal override SelectionState SelectionDrawState
        {
            set
            {
                // Selection state is passed on so both band pieces highlight together with this
                // relay.
                base.SelectionDrawState = value;
                if (SecondaryCurve != null)
                {
                    SecondaryCurve.SelectionDrawState = value;
                }
                if (PrimaryCurve != null)
                {
                    PrimaryCurve.SelectionDrawState = value;
                }
            }
        }

    //Properties

        [PropertyFlag]
        public override float VCPickup
        {
            // The VC values do not apply here, so the pickup reports UnknownValue and the names
            // report empty.
            get{
				return CGraphElement.UnknownValue;
			}
        }

		[PropertyFlag]
        public override string VCPickupRangeName
        {
            get{
				return string.Empty;
			}
        }

		[PropertyFlag]
        public override string VCPrimarykV
        {
            get{
				return string.Empty;
			}
        }

        [PropertyFlag]
        public override float VRPickup
        {
            // The VR values likewise report UnknownValue or empty strings.
            get{
				return CGraphElement.UnknownValue;
			}
        }

		[PropertyFlag]
        public override string VRPickupRangeName
        {
            get{
				return string.Empty;
			}
        }

		[PropertyFlag]
        public override string VRPrimarykV
        {
            get{
				return string.Empty;
			}
        }
    }
}
