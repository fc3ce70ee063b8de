using System.Drawing;
using LorraTix;

namespace FenbeRex
{
    /// <summary>
    /// Chain curve that the user drags by one handle (constant-current lines, zone labels, time
    /// measurements): it gives that handle to the graph and to the measurement cursors.
    /// </summary>
    public abstract class CurveHandleProvider : ChainElement
    {
        protected CurveHandleProvider(CGraphElementProperties Properties)
            : base(Properties)
        {
        }

        /// <summary>
        /// The handle the curve is dragged by (the first size handle), or null before the
        /// handles are made.
        /// </summary>
        internal SizeHandleControl GetPrimaryHandle()
        {
            return (null != m_SizeHandles && 0 < m_SizeHandles.Length) ? m_SizeHandles[0] : null;
        }

        /// <summary>
        /// The line runs straight between its chain ends (as the equation curves, its points are
        /// made before the path is built).
        /// </summary>
        internal override void CalculateDataPoints(Size ptOffset, bool bUpdateChainLimits)
        {
            if (null == Blocker)
            {
                DataPoints = new PointF[] { DefaultChainStartpoint, DefaultChainEndpoint };
            }
            base.CalculateDataPoints(ptOffset, bUpdateChainLimits);
        }

        /// <summary>
        /// The value the line takes when its handle is dragged to pt; the base keeps the value.
        /// </summary>
        internal override float GetAdjustmentValue(PointF pt)
        {
            return CurrentValue;
        }
    }
}
