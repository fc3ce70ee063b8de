/*
 * Wraps a trip curve pair in a graph element whose enablement and value come from its equation
 * curve. It can hide a preceding equation curve that its own scaled value covers, and it clones
 * itself only under the keep-lowest-curve coordination mode.
 */
namespace FenbeRex
{
	public class CurveElement : CurveElementBase
	{
		public CurveElement( CompositeGraphElement ParentShape, TripCurvePair ParentElement ) : base( ParentShape, ParentElement )
		{
		}

        /// <summary>
        /// A copy is made only when the parent shape is a protection coordination element using
        /// keep-lowest-curve; in every other case null is returned, so callers must handle null.
        /// </summary>
        internal override object Clone()
        {
            ProtectionCoordinationElement Coordination = ( object )ParentShape as ProtectionCoordinationElement;
            if ( Coordination != null && Coordination.UseKeepLowestCurve )
            {
                CurveElement R = new CurveElement( ParentShape, ParentElement );
                R.CopyFrom( this );
                R.IsCopy = true;
                return R;
            }
            return null;
        }

        internal override float CurrentValue
        {
            get
            {
                // The value is read from the element as an equation curve; the setter below
                // ignores assignments, so this value cannot be overridden.
                EquationCurveElement Curve = ( object )Element as EquationCurveElement;
                return Curve.GetCurrentUnit();
            }
            set { }
        }

        public override bool Enabled
        {
            // A curve whose current value is zero or negative counts as disabled even when its
            // element is enabled.
            get { return Element.Enabled && 0f < CurrentValue; }
            set { }
        }

        internal override void SetObscureFlag( LorraTix.CGraphElement Current, LorraTix.CGraphElement Prev )
        {
            EquationCurveElement Curve = ( object )Prev as EquationCurveElement;
            if ( Curve != null )
            {
                float LowerY = Curve.GetYValue( Curve.LowerLimitX );
                // The previous curve is hidden when its Y at its lower X limit is at or below this
                // element's scaled value, for example 2.0 against 2.5.
                if ( LorraTix.CMathLib.FloatLE( LowerY, LocalScaledCurrentValue ) )
                {
                    Prev.IsObscured = true;
                }
                return;
            }
            // Previous elements that are not equation curves fall back to the base rule.
            base.SetObscureFlag( Current, Prev );
        }
	}
}
