/*
 * Represents an instantaneous pickup whose two limits are TripCurveBands. SetSimpleHandle chains
 * both limits when either overlaps a later pickup, then lets SetBandLimit set the smoothing radii
 * of the neighbouring equation curves, and finally turns on the simple handle when both limits
 * show a handle. TripLimit can be derived from InstantaneousFactor and the SST's Ithr.
 */
using System.Drawing;
using LorraTix;	//CLVSST

namespace FenbeRex
{
	public class InstantaneousPickupElement2 : PickupElement
	{
		/// <summary>
		/// A value of -1 means unset. TripLimit uses the factor only when it is positive.
		/// </summary>
		private float instantaneousFactor = -1f;

		public InstantaneousPickupElement2(ProtectionCoordinationElement ParentSST) : base(ParentSST) 
		{
			m_MinimumTrip	= new TripCurveBand(ParentSST, this);
			m_MaximumTrip	= new TripCurveBand(ParentSST, this);
		}

		internal override object Clone()
		{
			InstantaneousPickupElement2 element = new InstantaneousPickupElement2(null);
			element.CopyFrom((PickupElement)this);
			return element;
		}

		internal override CGraphElement OwnerElement
		{
			set
			{
				base.OwnerElement = value;

				m_SizeHandles = new SizeHandleControl[]{new HorizontalResizeHandle(m_SSTtop, new RefreshRequestHandler(m_SSTtop.StartSelectInstantaneousPickup))};
			}
		}

		protected override bool SetBandLimit()
		{
			CurveElement2 prev = m_MinimumTrip.GetPreviousEnabledBand();
			if (prev != null)
			{
				EquationCurveElement curve = prev as EquationCurveElement;
				// A missing or definite previous band is skipped in favour of the band before its
				// previous reference. That band must be an available, enabled equation curve with
				// a valid equation, or the method returns false.
				if (curve == null || curve.Definite())
					curve = prev.PreviousBandRef.GetPreviousBand() as EquationCurveElement;

				if (curve == null || !curve.AvailableAndEnabledFlag())
					return false;

				if (curve.Equation == null || !curve.Equation.IsValid)
					return false;

				EquationCurveElement upperCurve = curve.ParentElement.MaximumTrip as EquationCurveElement;
				float fCurrent = m_MinimumTrip.LocalScaledCurrentValue;
				RelayCurve relay = m_MinimumTrip.GetNextEnabledBand() as RelayCurve;

				if (relay != null && upperCurve != null)
				{
					float curveY = curve.GetYValue(fCurrent);
					float relayY = relay.GetYValue(fCurrent);

					// If the relay is at or above the lower curve at the pickup current, the lower
					// curve's radius is set to relayY. The upper curve's radius is relayY scaled
					// by the positive log distance between the curves; for example, 0.2 with a
					// distance of 1.5 gives 0.3.
					if (CMathLib.ValidLogFloat(curveY) && CMathLib.ValidLogFloat(relayY) && CMathLib.FloatGE(relayY, curveY))
					{
						curve.SmoothingRadius(relayY);
						float curveX = curve.GetXValue(relayY);
						float distance = curve.GetLogDistanceToCurve(upperCurve, new PointF(curveX, relayY));
						if (0f < distance)
							relayY *= distance;

						upperCurve.SmoothingRadius(relayY);
						return true;
					}

					CurveElement2 relayMaximum = relay.ParentElement.MaximumTrip;
					if (relayMaximum != null)
					{
						fCurrent = m_MaximumTrip.LocalScaledCurrentValue;
						// Otherwise the relay's maximum trip is checked at the maximum pickup
						// current. This applies only left of that trip's chain end, and the relay
						// must be at or above the upper curve there.
						if (CMathLib.FloatGE(fCurrent, relayMaximum.DefaultChainEndpoint.X))
							return false;

						curveY = upperCurve.GetYValue(fCurrent);
						relayY = relayMaximum.GetYValue(fCurrent);

						if (CMathLib.ValidLogFloat(curveY) && CMathLib.ValidLogFloat(relayY) && CMathLib.FloatGE(relayY, curveY))
						{
							upperCurve.SmoothingRadius(relayY);
							return true;
						}
					}
				}
			}
			return false;
		}

		protected override void SetSimpleHandle()
		{
			if (m_MinimumTrip.HasOverlappingPickup() || m_MaximumTrip.HasOverlappingPickup())
			{
				m_MaximumTrip.IsChained = true;
				m_MinimumTrip.IsChained = true;
			}

			SetBandLimit();

			if (m_MinimumTrip.HasVisibleHandle() && m_MaximumTrip.HasVisibleHandle())
				base.UseSimpleHandle(true);
		}

		public float InstantaneousFactor
		{
			get { return instantaneousFactor; }
			set { instantaneousFactor = value; }
		}

		internal override float TripLimit
		{
			get
			{
				CLVSST sst = m_SSTtop as CLVSST;
				if (sst != null && instantaneousFactor > 0f)
					return instantaneousFactor * sst.Ithr * 1000f;

				return base.TripLimit;
			}
		}
	}

}//namespace
