using System;
using System.Drawing;

using LorraTix;

namespace FenbeRex
{
    /// <summary>
    /// A vertical marker at a current its owner gives (ampacity, FLA, locked-rotor current): a
    /// line from the bottom tick up to the top tick, with a third tick between them. Three
    /// handles drag it: the top tick, the whole marker (middle tick) and the bottom tick. The
    /// ticks' times are kept in the element's extra properties; while unset they stand at
    /// multiples (m_RelativeTop, m_RelativeBottom) of the Y axis minimum.
    /// </summary>
    public class AmpacityMarkerBase : CurveElement2
    {
        internal static readonly string kTopRelativeName = "MarkerTop";
        internal static readonly string kBottomRelativeName = "MarkerBottom";

        /// <summary>Supplies the marker's current from its owner.</summary>
        internal FloatFactory ValueProvider;
        /// <summary>The handle being dragged: 1 top, 2 middle, 3 bottom.</summary>
        protected int ActiveTick;
        protected float m_RelativeTop = 10f;
        protected float m_RelativeBottom = 1f;

        public AmpacityMarkerBase(CGraphElementProperties Properties)
            : base(Properties)
        {
            if (null == Properties.m_ExtraProps) Properties.m_ExtraProps = new System.Collections.Hashtable();
            if (!Properties.m_ExtraProps.ContainsKey(kTopRelativeName))
                Properties.m_ExtraProps[kTopRelativeName] = UnknownValue;
            if (!Properties.m_ExtraProps.ContainsKey(kBottomRelativeName))
                Properties.m_ExtraProps[kBottomRelativeName] = UnknownValue;
        }

        #region Values
        /// <summary>The current the marker stands at; unknown without an owner value.</summary>
        internal float MarkerCurrent
        {
            get { return ValueProvider == null ? UnknownValue : ValueProvider(); }
        }

        internal virtual float TopVal
        {
            get
            {
                float val = (float)Properties.m_ExtraProps[kTopRelativeName];
                if (CMathLib.FloatEqual(UnknownValue, val))
                    return GetYAxisMinValue() * m_RelativeTop;
                return val;
            }
            set
            {
                Properties.m_ExtraProps[kTopRelativeName] = value;
                CalculateDataPoints(StdOffset, true);
            }
        }

        internal virtual float Bottom
        {
            get
            {
                float val = (float)Properties.m_ExtraProps[kBottomRelativeName];
                if (CMathLib.FloatEqual(UnknownValue, val))
                    return GetYAxisMinValue() * m_RelativeBottom;
                return val;
            }
            set
            {
                Properties.m_ExtraProps[kBottomRelativeName] = value;
                CalculateDataPoints(StdOffset, true);
            }
        }

        /// <summary>The middle tick: halfway between the ends on the log time axis.</summary>
        internal float Middle
        {
            get { return (float)Math.Sqrt((double)TopVal * Bottom); }
            set
            {
                // Moving the middle moves the whole marker: both ends by the same factor.
                float middle = Middle;
                if (0 < middle && 0 < value)
                {
                    float ratio = value / middle;
                    float top = TopVal * ratio;
                    Properties.m_ExtraProps[kBottomRelativeName] = Bottom * ratio;
                    TopVal = top;
                }
            }
        }
        #endregion

        #region Points
        internal override PointF DefaultChainStartpoint
        {
            get { return new PointF(MarkerCurrent, TopVal); }
        }

        internal override PointF DefaultChainEndpoint
        {
            get { return new PointF(MarkerCurrent, Bottom); }
        }

        internal override PointF[] CalculateDataPoints(PointF ptStart, PointF ptEnd)
        {
            if (!CMathLib.ValidLogFloat(ptStart.X) || !CMathLib.ValidLogFloat(ptStart.Y) || !CMathLib.ValidLogFloat(ptEnd.Y))
                return null;
            return new PointF[] { ptStart, ptEnd };
        }

        /// <summary>The marker's own points: a vertical line at its current from the top to the bottom tick.</summary>
        internal override void CalculateDataPoints(Size ptOffset, bool bUpdateChainLimits)
        {
            if (null == Blocker && null != Graph)
                DataPoints = CalculateDataPoints(DefaultChainStartpoint, DefaultChainEndpoint);
            base.CalculateDataPoints(ptOffset, bUpdateChainLimits);
        }

        internal override float MaximumXValue { get { return MarkerCurrent; } }
        internal override float MinimumXValue { get { return MarkerCurrent; } }
        internal override float MaximumYValue { get { return Math.Max(TopVal, Bottom); } }
        internal override float MinimumYValue { get { return Math.Min(TopVal, Bottom); } }
        #endregion

        #region Handles
        /// <summary>Form point of a tick at time Y on this marker.</summary>
        private Point TickPoint(float Y)
        {
            Size offset = StdOffset;
            return new Point((int)Math.Round(((Axis)XAxis).ToFormPoint(MarkerCurrent, PhaseBaseVoltage)) + offset.Width,
                             (int)Math.Round(YAxis.ConvertToForm(Y)) + offset.Height);
        }

        internal static object TopTick(CGraphElement e) { return ((AmpacityMarkerBase)e).TopVal; }
        internal static void TopTick(CGraphElement e, object Value) { ((AmpacityMarkerBase)e).TopVal = Convert.ToSingle(Value); }
        internal Point TopTick(CGraphElement e, Point ptClick) { return ((AmpacityMarkerBase)e).TickPoint(((AmpacityMarkerBase)e).TopVal); }

        internal static object MiddleTick(CGraphElement e) { return ((AmpacityMarkerBase)e).Middle; }
        internal static void MiddleTick(CGraphElement e, object Value) { ((AmpacityMarkerBase)e).Middle = Convert.ToSingle(Value); }
        internal Point MiddleTick(CGraphElement e, Point ptClick) { return ((AmpacityMarkerBase)e).TickPoint(((AmpacityMarkerBase)e).Middle); }

        internal static object BottomTick(CGraphElement e) { return ((AmpacityMarkerBase)e).Bottom; }
        internal static void BottomTick(CGraphElement e, object Value) { ((AmpacityMarkerBase)e).Bottom = Convert.ToSingle(Value); }
        internal Point BottomTick(CGraphElement e, Point ptClick) { return ((AmpacityMarkerBase)e).TickPoint(((AmpacityMarkerBase)e).Bottom); }

        /// <summary>Puts the three handles on the top, middle and bottom ticks.</summary>
        internal override void UpdateSizeHandleLocations(Size ptOffset)
        {
            if (m_SizeHandles == null || m_SizeHandles.Length < 3 || !CMathLib.ValidLogFloat(MarkerCurrent))
                return;
            float[] ticks = new float[] { TopVal, Middle, Bottom };
            for (int i = 0; i < 3; i++)
                m_SizeHandles[i].UpdateLocation(TickPoint(ticks[i]));
        }
        #endregion
    }
}
