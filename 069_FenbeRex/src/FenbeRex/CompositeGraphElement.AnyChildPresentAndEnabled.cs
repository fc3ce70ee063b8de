namespace FenbeRex
{
    public abstract partial class CompositeGraphElement
    {
        /// <summary>
        /// The first child element that is present and enabled (the trip device's active curve), or
        /// null when none is.
        /// </summary>
        internal LorraTix.CGraphElement AnyChildPresentAndEnabled()
        {
            foreach (LorraTix.CGraphElement element in childElements)
            {
                if (LorraTix.CGraphElement.PresentAndEnabled(element))
                    return element;
            }
            return null;
        }

        /// <summary>
        /// Each enabled trip region computes its minimum and maximum curves, then the band's first
        /// (minimum) and second (maximum) curves join them; the bounds are those of the band, and
        /// the band's outline (the path painted) is built from the two curves.
        /// </summary>
        internal override void CalculateDataPoints(System.Drawing.Size ptOffset, bool bUpdateChainLimits)
        {
            ElementBlocker blocker = Blocker;
            if (null != blocker)
            {
                blocker.SetBlocked(true);
                return;
            }
            foreach (TripCurvePair element in Elements)
            {
                if (element.Enabled)
                    element.CalculateDataPoints(ptOffset, bUpdateChainLimits);
            }
            FirstCurve.CalculateDataPoints(ptOffset, bUpdateChainLimits);
            SecondCurve.CalculateDataPoints(ptOffset, bUpdateChainLimits);
            cachedBounds = FirstCurve.Bounds.IsEmpty ? SecondCurve.Bounds : SecondCurve.Bounds.IsEmpty ? FirstCurve.Bounds : System.Drawing.RectangleF.Union(FirstCurve.Bounds, SecondCurve.Bounds);
            UpdatePath(ptOffset, false);
        }
    }
}
