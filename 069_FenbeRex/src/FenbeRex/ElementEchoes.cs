/*
 * Chain segments of a thermal-magnetic trip curve. When it is not blocked, MinimumCurrentCurve can
 * reset its chain ends to defaults before computing points. Its start is its intercept with the
 * previous band. Its end is its intercept with a next band that connects by line, capped at the
 * clipping current. Otherwise the first or last raw point is used, or an empty point.
 * ObscuringChainCurve ends at its intercept with a connecting next band, or else at its scaled
 * current on the minimum Y. It hides a preceding MinimumCurrentCurve whose chain starts at a
 * higher current.
 */
using System.Drawing;
using LorraTix;
using RenvaRex;

namespace FenbeRex {
	public partial class MinimumCurrentCurve : AdjustableTripUnit {
		public MinimumCurrentCurve(ThermalMagneticTripElement ParentTM, TripCurvePair ParentElement) : base(ParentTM, ParentElement) {

		}

		internal override void CalculateDataPoints(Size ptOffset, bool bUpdateChainLimits) {
			ElementBlocker Status = this.Blocker;
			// A non-null blocker marks the element blocked, and then no points are calculated.
			if (null == Status) {
				if (bUpdateChainLimits) {
					ChainStartValue = DefaultChainStartpoint;
					ChainEndValue = DefaultChainEndpoint;

					this.UpdateEndpointFlags();

					this.RefreshChainEndpoints();
				}

				// False is passed so the base does not update the chain limits a second time.
				base.CalculateDataPoints(ptOffset, false);
			}
			else {
				Status.SetBlocked(true);
			}
			return;
		}

		internal override PointF DefaultChainEndpoint {
			get {
				CurveElement2 Prev = this.NextBand;
				if (null != Prev && Prev.ConnectToPreviousWithLine) {
					PointF ptClosing = PointF.Empty;
					if (CalculateIntercept(Prev, ref ptClosing)) {
						float fClipStart = ClippingCurrent;
						// Example: clipping current 300 with an intercept at X 450 gives (300,
						// GetYValue(300)), while an intercept at 250 is returned unchanged.
						if (fClipStart < ptClosing.X) {
							ptClosing.X = fClipStart;
							ptClosing.Y = GetYValue(fClipStart);
						}
						return ptClosing;
					}
				}

				if (null != RawDataPoints && 0 < RawDataPoints.Length) {
					return RawDataPoints[RawDataPoints.Length - 1];
				}

				return PointF.Empty;
			}
		}

		internal override PointF DefaultChainStartpoint {
			get {
				// Check the preceding element
				CurveElement2 Prev = this.PreviousBand;
				if (null != Prev) {
					PointF ptEcho = PointF.Empty;
					if (CalculateIntercept(Prev, ref ptEcho)) {
						return ptEcho;
					}
				}

				if (null != RawDataPoints && 0 < RawDataPoints.Length) {
					return RawDataPoints[0];
				}

				return PointF.Empty;
			}
		}

		public override bool EnforceMinimumCurrent() {
			return true;
		}

		public override ProtectionDeviceType AutoStarPdType {
			get {
				return this.ParentTMEcho.AutoStarPdType;
			}
			set {
				// Ignore this
			}
		}
	}

	public class ObscuringChainCurve : AdjustableOverloadUnit {
		public ObscuringChainCurve(ThermalMagneticTripElement ParentShape, TripCurvePair ParentElement) : base(ParentShape, ParentElement) {
		}

		internal override PointF DefaultChainEndpoint {
			get {
				CurveElement2 Next = this.NextBand;
				if (null != Next && Next.ConnectToPrevious) {
					PointF ptIntercept = PointF.Empty;
					if (CalculateIntercept(Next, ref ptIntercept)) {
						return ptIntercept;
					}
				}

				return new PointF(LocalScaledCurrentValue, LorraTix.CGraphElement.s_MinimumYValue);
			}
		}

		internal override bool ObscuresPrevious(CurveElement2 Prev) {
			if (Prev is MinimumCurrentCurve) {
				MinimumCurrentCurve MinCurve = (MinimumCurrentCurve)Prev;
				float fCurrent = LocalScaledCurrentValue;
				float fChainStartX = MinCurve.ChainStart.X;
				return fCurrent < fChainStartX;
			}
			return false;
		}
	}
}
