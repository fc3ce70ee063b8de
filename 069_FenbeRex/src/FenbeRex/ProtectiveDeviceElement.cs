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

		/// <summary>Curves in multiples of the trip scale by the trip rating; those in amps (or another kind) by 1.</summary>
		internal override float GetMultiplier(MultiplierEnum MultEnum)
		{
			return MultiplierEnum.Trip == MultEnum ? Trip : 1;
		}
	}
}
