using LorraTix;

namespace FenbeRex
{
    /// <summary>
    /// Horizontal helper line of a crosshair: the line at the crosshair's time (CurrentValue) that
    /// the curves are intersected with.
    /// </summary>
    public class HorizontalLineElement : ConstantCurrentLine
    {
        public HorizontalLineElement(CGraphElement Owner)
            : base(null == Owner ? null : Owner.Properties)
        {
            SetOwnerElement(Owner);
        }
    }

    /// <summary>
    /// Vertical helper line of a crosshair: the line at the crosshair's current (CurrentValue).
    /// </summary>
    public class VerticalLineElement : ChainElement
    {
        public VerticalLineElement(CGraphElement Owner)
            : base(null == Owner ? null : Owner.Properties)
        {
            SetOwnerElement(Owner);
        }

        /// <summary>
        /// Every time meets the line at its current.
        /// </summary>
        internal override float GetXValue(float YValue)
        {
            return CurrentValue;
        }

        internal override float MinimumXValue
        {
            get { return CurrentValue; }
        }

        internal override float MaximumXValue
        {
            get { return CurrentValue; }
        }
    }
}
