using LorraTix;

namespace FenbeRex
{
	/// <summary>
	/// The fixed (thermal) trip curve of a thermal-magnetic trip element: the parent of the trip
	/// and overload units whose results are reported against the trip element. Its region lies
	/// between a minimum and a maximum trip curve, as the magnetic delay's does.
	/// </summary>
	public partial class FixedTripParent : TripPointsCurve
	{
		public FixedTripParent(ThermalMagneticTripElement ParentTM)
			: base(ParentTM, ParentTM.Properties)
		{
		}
	}
}
