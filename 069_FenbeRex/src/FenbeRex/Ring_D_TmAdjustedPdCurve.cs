using LorraTix;

namespace FenbeRex
{
	/// <summary>
	/// The adjustable magnetic pickup of a thermal-magnetic trip element
	/// (ProtectionDeviceType.TMAdjusted in the auto-evaluation).
	/// </summary>
	public class TmAdjustedPdCurve : TripPickupCurve
	{
		public TmAdjustedPdCurve(ThermalMagneticTripElement ParentTM)
			: base(ParentTM)
		{
		}
	}
}
