using FenbeRex;

namespace LorraTix
{
	/// <summary>
	/// A motor circuit protector: the trip device of a breaker whose trip type is
	/// MotorCircuitProtector.
	/// </summary>
	public class CMCP : ProtectionElement
	{
		internal static readonly string s_DeviceName = "Motor Circuit Protector";

		public CMCP()
		{
		}

		public CMCP(CLVCB OwnerElement, CoordinationFaultEnum TripFaultType)
			: base(OwnerElement, TripFaultType)
		{
		}

		public CMCP(CGraphElementProperties Properties, CLabelProperties LabelProperties, CoordinationFaultEnum TripFaultType)
			: base(Properties, LabelProperties, TripFaultType)
		{
		}
	}
}
