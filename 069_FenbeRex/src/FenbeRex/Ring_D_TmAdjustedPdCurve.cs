using LorraTix;

namespace FenbeRex
{
	/// <summary>
	/// The adjustable magnetic pickup of a thermal-magnetic trip element
	/// (ProtectionDeviceType.TMAdjusted in the auto-evaluation).
	/// </summary>
	public partial class TmAdjustedPdCurve : TripPickupCurve
	{
		public TmAdjustedPdCurve(ThermalMagneticTripElement ParentTM)
			: base(ParentTM, ParentTM.Properties)
		{
			m_Pickup = new ValueSelector(new VoidHandler(PickupChanged), UnknownValue);
			m_MinimumCurve = new AdjustableTripUnit(ParentTM, this);
			m_MaximumCurve = new AdjustableTripUnit(ParentTM, this);
		}
	}
}
