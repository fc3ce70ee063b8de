using FenbeRex;

namespace LorraTix
{
	/// <summary>
	/// Base of the solid-state trips of AC and DC breakers (CACLVSST, DcVoltageSource): each makes
	/// its own copy on new properties.
	/// </summary>
	public abstract class VoltageSourceBase : CLVSST
	{
		public VoltageSourceBase()
		{
		}

		public VoltageSourceBase(CLVCB OwnerElement, CoordinationFaultEnum TripFaultType)
			: base(OwnerElement, TripFaultType)
		{
		}

		public VoltageSourceBase(CGraphElementProperties Properties, CoordinationFaultEnum TripFaultType)
			: base(Properties, TripFaultType)
		{
		}

		internal abstract VoltageSourceBase Clone(CGraphElementProperties Props);
	}
}
