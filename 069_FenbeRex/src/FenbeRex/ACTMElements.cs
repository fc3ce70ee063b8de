/*
 * Two curve elements that change how the upper X limit is reported. UpperLimitCurve keeps its own
 * enable flag and value, and reports that value only while the flag is set. Otherwise it reports
 * the inherited limit. TmAdjustedCurve reports a stored TM-adjusted limit, mapped through
 * GetXValue, when both the smoothing radius and that limit are nonzero, and otherwise defers to
 * its base class. Both classes send Copy to a type-specific CopyFrom when the source is the same
 * type, and resolve TopForAutoStar through the previous band when one exists.
 */
using RenvaRex;
using LorraTix;

namespace FenbeRex {
	public class UpperLimitCurve : PickupShapeElement {
		protected bool upperLimitEnabled; // Is using custom upper limit flag
		protected float upperLimitValue;

		public UpperLimitCurve(CompositeGraphElement ParentShape, TripCurvePair ParentElement) : base(ParentShape, ParentElement) {
		}

		internal override object Clone() {
			return null;
		}

		internal void CopyFrom(UpperLimitCurve Other) {
			base.CopyFrom(Other);
			upperLimitEnabled = Other.upperLimitEnabled;
			upperLimitValue = Other.upperLimitValue;
		}

		internal override void Copy(LorraTix.CGraphElement Other) {
			if (Other is UpperLimitCurve) {
				this.CopyFrom((UpperLimitCurve)Other);
			}
			else {
				base.Copy(Other);
			}
		}

		public override LorraTix.CGraphElement TopForAutoStar {
			get {
				return null != this.PreviousBandRef ? this.PreviousBandRef.TopForAutoStar : this.parentElement.TopForAutoStar;
			}
		}

		// Internal Data Items
		internal override bool bUpperLimitX {
			get {
				return this.upperLimitEnabled;
			}
			set {
				this.upperLimitEnabled = value;
			}
		}

		internal override float UpperLimitX {
			get {
				// The setter stores the value whatever the flag is, so clearing the flag brings
				// back the inherited limit without losing the stored one.
				return this.upperLimitEnabled ? this.upperLimitValue : base.UpperLimitX;
			}
			set {
				this.upperLimitValue = value;
			}
		}
	}

	public class TmAdjustedCurve : ChainCurveShape {
		protected float tmAdjustedLimitX;

		public TmAdjustedCurve(CompositeGraphElement ParentShape, TripCurvePair ParentElement) : base(ParentShape, ParentElement) {
		}

		internal override object Clone() {
			return null;
		}

		internal void CopyFrom(TmAdjustedCurve Other) {
			base.CopySmoothingFrom(Other);
			tmAdjustedLimitX = Other.tmAdjustedLimitX;
		}

		internal override void Copy(LorraTix.CGraphElement Other) {
			if (Other is TmAdjustedCurve) {
				this.CopyFrom((TmAdjustedCurve)Other);
			}
			else {
				base.Copy(Other);
			}
		}

		public override LorraTix.ProtectionDeviceType AutoStarPdType {
			get {
				return LorraTix.ProtectionDeviceType.TMAdjusted;
			}
			set {
			}
		}

		internal override bool bUpperLimitX {
			get {
				// A nonzero smoothing radius and a nonzero TM-adjusted limit force the limit on. A
				// zero in either defers to the base flag.
				if (0f != this.SmoothingRadius && 0f != this.tmAdjustedLimitX) {
					return true;
				}
				return base.bUpperLimitX;
			}
			set {
				// Only the base flag is written, so while both values are nonzero the getter still
				// returns true after a false is assigned.
				base.bUpperLimitX = value;
			}
		}

		internal float GetTmAdjustedLimitX() {
			return this.tmAdjustedLimitX;
		}

		internal void SetTmAdjustedLimitX(float fLimitX) {
			this.tmAdjustedLimitX = fLimitX;
		}

		public override LorraTix.CGraphElement TopForAutoStar {
			get {
				return null != this.PreviousBandRef ? this.PreviousBandRef.TopForAutoStar : this.parentShape.TopForAutoStar;
			}
		}

		internal override float UpperLimitX {
			get {
				// Example: radius 2 and limit 500 return GetXValue(500), while a limit of 0
				// returns the inherited value.
				if (0f != this.SmoothingRadius && 0f != this.tmAdjustedLimitX) {
					return GetXValue(this.tmAdjustedLimitX);
				}
				return base.UpperLimitX;
			}
			set {
				base.UpperLimitX = value;
			}
		}
	}

}
