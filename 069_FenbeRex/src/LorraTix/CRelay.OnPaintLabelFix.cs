using System.Drawing;
using FenbeRex;

namespace LorraTix
{
    public partial class CRelay
    {
        /// <summary>
        /// The labels of the relay test results drawn with the relay (TestResultCurves): they belong to no
        /// level, so the relay paints them whichever level is on top.
        /// </summary>
        private void OnPaintLabelFix(Size ptOffset, Graphics g, LabelDisplayOrder Order)
        {
            foreach (object result in TestResultCurves)
            {
                CGraphElement curve = result as CGraphElement;
                if (null != curve && curve.Enabled)
                {
                    curve.OnPaintLabel(ptOffset, g, Order);
                }
            }
        }
    }

    public partial class CUniversalRelay
    {
        /// <summary>
        /// Host attributes of former versions that the relay no longer reads, cleared before the
        /// attributes are applied. No such key is known to this code, so none is cleared.
        /// </summary>
        protected static readonly string[] ObsoleteAttributeKeys = new string[0];

        /// <summary>
        /// Host attributes of the distance functions, which the distance relay (not this relay)
        /// takes. No such key is read by this code, so none is cleared.
        /// </summary>
        protected static readonly string[] DistanceAttributeKeys = new string[0];
    }
}
