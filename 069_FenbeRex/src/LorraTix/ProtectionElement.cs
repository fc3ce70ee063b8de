using FenbeRex;

namespace LorraTix
{
	/// <summary>
	/// A trip device with an instantaneous pickup only (the motor circuit protector family).
	/// </summary>
	public class ProtectionElement : ProtectiveDeviceElement
	{
		public ProtectionElement()
			: this(CGraphProperties.DefaultGraphElementProperty(CMCP.s_DeviceName), null, CoordinationFaultEnum.Phase)
		{
		}

		public ProtectionElement(CLVCB OwnerElement, CoordinationFaultEnum TripFaultType)
			: this(OwnerElement.Properties, null, TripFaultType)
		{
			SetOwner(OwnerElement);
		}

		public ProtectionElement(CGraphElementProperties Properties, CLabelProperties LabelProperties, CoordinationFaultEnum TripFaultType)
			: base(ITripDevice.LVCBProperties(Properties, TripFaultType), TripFaultType)
		{
		}
	}
}
