using LorraTix;

namespace FenbeRex
{
	/// <summary>
	/// Base of the trip devices built of adjustable curve units (thermal-magnetic and
	/// electro-mechanical trips).
	/// </summary>
	public abstract partial class ProtectiveDeviceElement : ITripDevice, IHaveCBOverride
	{
		public ProtectiveDeviceElement(CGraphElementProperties Properties, CoordinationFaultEnum TripFaultType)
			: base(Properties, TripFaultType)
		{
		}
	}
}
