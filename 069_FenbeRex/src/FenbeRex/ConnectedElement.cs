using LorraTix;

namespace FenbeRex
{
    public class ConnectedElement : ConstantCurrentLine
    {
        #region constructors
        public ConnectedElement(CGraphElementProperties Properties)
            : base(Properties)
		{
		}
        #endregion
        /// <summary>
        /// The line has no data of its own: its two points run between the chain ends the chain
        /// gives it.
        /// </summary>
        internal override void CalculateDataPoints(System.Drawing.Size ptOffset, bool bUpdateChainLimits)
        {
            base.CalculateDataPoints(ptOffset, bUpdateChainLimits);
            if (null == Blocker)
            {
                RawDataPoints = CalculateDataPoints(ChainStartValue, ChainEndValue);
                UpdatePath(ptOffset, true);
            }
        }
        internal override bool AllowSmoothing()
        {
            return true;
        }
        #region properties
        /// <summary>
        /// Always reports a connection to the previous element.
        /// </summary>
        internal override bool ConnectToPrevious
        {
            get { return true; }
        }
        #endregion
    }
}
