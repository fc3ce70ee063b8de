using FenbeRex;

namespace LorraTix
{
	/// <summary>
	/// A low-voltage solid-state trip device: long-time, short-time and instantaneous elements of
	/// one fault type (phase or ground) of its breaker.
	/// </summary>
	public partial class CLVSST : ProtectionCoordinationElement
	{
		/// <summary>The maintenance settings a solid-state trip can switch in.</summary>
		public enum Maints
		{
			ShortTime,
			Instantaneous
		}

		internal static readonly string s_DeviceName = "LV Solid State Trip";

		public CLVSST()
			: this(CGraphProperties.DefaultGraphElementProperty(s_DeviceName), CoordinationFaultEnum.Phase)
		{
		}

		public CLVSST(CLVCB OwnerElement, CoordinationFaultEnum TripFaultType)
			: this(ITripDevice.SelectFaultProperties(OwnerElement.Properties, TripFaultType), TripFaultType)
		{
			SetOwner(OwnerElement);
		}

		public CLVSST(CGraphElementProperties Properties, CoordinationFaultEnum TripFaultType)
			: base(Properties, TripFaultType)
		{
		}
	}
}
