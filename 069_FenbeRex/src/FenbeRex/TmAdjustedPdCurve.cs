using LorraTix;

namespace FenbeRex
{
	/// <summary>
	/// The adjustable magnetic pickup of a thermal-magnetic trip element
	/// (ProtectionDeviceType.TMAdjusted in the auto-evaluation). Its band lies
	/// between a minimum and a maximum trip curve, as the magnetic delay's does.
	/// </summary>
	public partial class TmAdjustedPdCurve : TripPickupCurve
	{
		protected AdjustableTripUnit m_MinimumCurve;
		protected AdjustableTripUnit m_MaximumCurve;

		public TmAdjustedPdCurve(ThermalMagneticTripElement ParentTM)
			: base(ParentTM, ParentTM.Properties)
		{
			m_Pickup = new ValueSelector(new VoidHandler(PickupChanged), UnknownValue);
			m_MinimumCurve = new AdjustableTripUnit(ParentTM, this);
			m_MaximumCurve = new AdjustableTripUnit(ParentTM, this);
		}

		internal override CurveElement2 MinimumTrip
		{
			get { return m_MinimumCurve; }
		}

		internal override CurveElement2 MaximumTrip
		{
			get { return m_MaximumCurve; }
		}

		/// <summary>A pickup is drawn and reported when it is a valid value the trip allows.</summary>
		internal override bool ValidRange
		{
			get { return CMathLib.ValidLogFloat(GetPickup()) && IsValidForSpecifiedRange(); }
		}
	}
}
