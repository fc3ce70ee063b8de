using LorraTix;

namespace FenbeRex
{
	/// <summary>
	/// The fixed (thermal) trip curve of a thermal-magnetic trip element: the parent of the trip
	/// and overload units whose results are reported against the trip element. Its region lies
	/// between a minimum and a maximum trip curve, as the magnetic delay's does.
	/// </summary>
	public class FixedTripParent : TripPickupCurve
	{
		protected AdjustableTripUnit m_MinimumCurve;
		protected AdjustableTripUnit m_MaximumCurve;

		public FixedTripParent(ThermalMagneticTripElement ParentTM)
			: base(ParentTM, ParentTM.Properties)
		{
			m_MinimumCurve = new AdjustableTripUnit(ParentTM, this);
			m_MaximumCurve = new AdjustableTripUnit(ParentTM, this);
		}

		internal override CurveElement2 MinimumTrip
		{
			get { return m_MinimumCurve; }
		}

		internal override CurveElement2 MaximumTrip
		{
			get { return m_MaximumCurve; }
		}
	}
}
