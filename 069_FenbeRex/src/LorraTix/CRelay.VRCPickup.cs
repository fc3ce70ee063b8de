using FenbeRex;

namespace LorraTix
{
	public partial class CRelay
	{
		/// <summary>
		/// The voltage-restraint or voltage-control pickup as set, before GetRelayRCPrimarykV converts
		/// it by its units; 0 when the pickup is not set (the stored -1), so no primary kV results.
		/// </summary>
		internal float VRCPickupOrZero(float VRCPickup)
		{
			return CMathLib.ValidLogFloat(VRCPickup) ? VRCPickup : 0.0f;
		}
	}
}
