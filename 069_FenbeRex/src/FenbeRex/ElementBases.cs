using LorraTix;

namespace FenbeRex
{
    /// <summary>
    /// Data that every trip device (thermal-magnetic, electro-mechanical) shares and copies
    /// first: its trip rating and the pickup amps the evaluation reads.
    /// </summary>
    public abstract partial class ElementCopyBase : CompositeGraphElement
    {
        private float m_Trip = UnknownValue;

        protected ElementCopyBase(CGraphElementProperties Properties)
            : base(Properties)
        {
        }

        /// <summary>
        /// Trip rating of the device (amps).
        /// </summary>
        public virtual float Trip
        {
            get { return m_Trip; }
            set { m_Trip = value; }
        }

        /// <summary>
        /// Pickup amps of the device: its trip rating unless the device knows better.
        /// </summary>
        public virtual float Amps
        {
            get { return Trip; }
        }

        /// <summary>
        /// Copies the shared device data.
        /// </summary>
        internal void CopyFrom(ElementCopyBase Other)
        {
            base.Copy(Other);
            m_Trip = Other.m_Trip;
        }
    }

    /// <summary>
    /// Plain chain line of a curve group (the locked-rotor line of a motor curve): a vertical
    /// line at its current, drawn between its chain start and end and smoothed with its neighbours.
    /// </summary>
    public class GraphElementBase : GraphFaultElement
    {
        public GraphElementBase(CGraphElementProperties Properties)
            : base(Properties)
        {
        }

        /// <summary>The line goes on from the band before it (the motor's starting-time line).</summary>
        internal override bool ConnectToPrevious
        {
            get { return true; }
        }

        /// <summary>It starts where it meets the band before it; without one, at the top of the Y axis.</summary>
        internal override System.Drawing.PointF DefaultChainStartpoint
        {
            get
            {
                System.Drawing.PointF pt = System.Drawing.PointF.Empty;
                CurveElement2 previous = PreviousBand;
                if (ConnectToPreviousWithLine && null != previous && CalculateIntercept(previous, ref pt))
                    return pt;
                return base.DefaultChainStartpoint;
            }
        }
    }
}
