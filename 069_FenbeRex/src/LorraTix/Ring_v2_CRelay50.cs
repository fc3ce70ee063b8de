using FenbeRex;

namespace LorraTix
{
	public partial class CRelay50
	{
		/// <summary>A 50 pickup of a relay that is its own settings and properties.</summary>
		public CRelay50(RelayElement Owner, RefreshRequestHandler InstantaneousDelegate)
			: this(Owner as IRelaySettings, Owner.Properties, InstantaneousDelegate)
		{
		}

		/// <summary>The relay this pickup belongs to (its settings).</summary>
		protected RelayElement m_ParentRelay
		{
			get { return m_Settings as RelayElement; }
		}

		/// <summary>The definite-delay curve, under the name the overload elements use.</summary>
		protected DelayCurveElement m_DelayElement
		{
			get { return DelayCurve; }
		}

		protected DelayPointsElement m_DelayPointsElement
		{
			get { return m_DelayPoints; }
		}

		/// <summary>Units of the active instantaneous range (base None when none is active).</summary>
		internal RelayPickupUnits IPickupUnits
		{
			get { return new RelayPickupUnits(InstantaneousRange); }
		}
	}
}
