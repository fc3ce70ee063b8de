using LorraTix;

namespace FenbeRex
{
	/// <summary>
	/// Base of the trip devices built of adjustable curve units (thermal-magnetic and
	/// electro-mechanical trips).
	/// </summary>
	public abstract class ProtectiveDeviceElement : ITripDevice
	{
		public ProtectiveDeviceElement(CGraphElementProperties Properties, CoordinationFaultEnum TripFaultType)
			: base(Properties, TripFaultType)
		{
		}
	}
}
