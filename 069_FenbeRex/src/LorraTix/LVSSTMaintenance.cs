using FenbeRex;

namespace LorraTix
{
	/// <summary>
	/// The maintenance (arc-flash reduction) setting of a breaker's solid-state trip: a second
	/// solid-state trip curve, for the short-time or the instantaneous element, switched in for
	/// maintenance work. The breaker keeps its maintenance elements in the order they were added.
	/// </summary>
	public class LVSSTMaintenance : CLVSST
	{
		protected CLVSST.Maints m_Kind;

		public LVSSTMaintenance(CLVCB OwnerElement, CLVSST.Maints Kind)
			: base(OwnerElement, CoordinationFaultEnum.Phase)
		{
			m_Kind = Kind;
		}

		public LVSSTMaintenance(CGraphElementProperties Properties, CoordinationFaultEnum TripFaultType)
			: base(Properties, TripFaultType)
		{
		}

		/// <summary>Which element the maintenance setting replaces.</summary>
		internal CLVSST.Maints Kind
		{
			get { return m_Kind; }
		}
	}

	/// <summary>The maintenance setting of an AC breaker's solid-state trip.</summary>
	public class LVSSTACMaintenance : LVSSTMaintenance
	{
		public LVSSTACMaintenance(CLVCB OwnerElement, CLVSST.Maints Kind)
			: base(OwnerElement, Kind)
		{
		}
	}

	/// <summary>The maintenance setting of a DC breaker's solid-state trip.</summary>
	public class LVSSTDCMaintenance : LVSSTMaintenance
	{
		public LVSSTDCMaintenance(CLVCB OwnerElement, CLVSST.Maints Kind)
			: base(OwnerElement, Kind)
		{
		}
	}
}
