/*
 * Counts this smooth curve as visible only when it is not obscured, its chain starts at positive
 * X, and the start X does not exceed the end X.
 */
using LorraTix;


namespace FenbeRex
{
    public class VisibleSmoothCurve : SmoothCurve
    {
        public VisibleSmoothCurve(CGraphElementProperties Properties) : base(Properties)
        {
        }
        public override bool IsElementVisible
        {
            get
            {
                return ((!IsObscured) && 0 < ChainStartValue.X && CMathLib.FloatLE(ChainStartValue.X, ChainEndValue.X));
            }
        }
    }
}
