/*
 * Specialises the RX branch for the impedance group, giving it default origin and total points and
 * an RxLengthLabel.
 */
using System.Drawing;

using LorraTix;

namespace FenbeRex
{
    internal class RxImpedanceBranch : CRXBranch
    {
        #region Member Variables

        private ImpedanceGroup m_ImpedanceGroup;
        private PointF m_Origin = PointF.Empty;
        private PointF m_Total = PointF.Empty;

        internal static readonly string RxImpedanceName = "RXImpedance";
        internal static readonly string RxImpedanceDisplayName = "RXImpedance";

        #endregion Member Variables

        #region Constructor

        public RxImpedanceBranch(CGraphElementProperties Properties, ImpedanceGroup Parent) : base(Properties, Parent)
        {
            m_ImpedanceGroup = Parent;

            // These defaults are held until ExtendToAxisBounds stores new values.
            m_Origin = new PointF(100f, 900f);
            m_Total = new PointF(100f, 600f);

            Label = new RxLengthLabel(Properties.m_LabelProperties, this);
        }

        #endregion Constructor

        #region Initializers

        public void ExtendToAxisBounds(PointF Origin, PointF Total)
        {
            m_Origin = Origin;
            m_Total = Total;

            // The fields are stored first; the new data points then come from the base class's
            // FirstDataPoint and LastDataPoint.
            this.DataPoints = new PointF[] { FirstDataPoint, LastDataPoint };
        }

        #endregion Initializers
    }
}
