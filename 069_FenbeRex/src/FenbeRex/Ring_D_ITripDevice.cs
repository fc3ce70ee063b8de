using System;
using LorraTix;

namespace FenbeRex
{
	/// <summary>
	/// A trip device of a low-voltage breaker (solid-state, thermal-magnetic, electro-mechanical,
	/// motor circuit protector): a composite of curves for one fault type, phase or ground.
	/// </summary>
	public abstract class ITripDevice : CompositeGraphElement
	{
		protected CoordinationFaultEnum mTripFaultType;

		public ITripDevice(CGraphElementProperties Properties, CoordinationFaultEnum TripFaultType)
			: base(Properties)
		{
			mTripFaultType = TripFaultType;
		}
	}
}
