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

		/// <summary>
		/// The points of this curve for the relay test file: its data points with the current in
		/// secondary amps (divided by the owner's CT ratio, when it has one).
		/// </summary>
		internal System.Drawing.PointF[] GetValuesString()
		{
			System.Drawing.PointF[] points = DataPoints;
			if (null == points)
				return null;
			RelayElement relay = m_ParentRelay;
			float ratio = null == relay ? 1.0f : relay.SettingsScale();
			return CMathLib.ValidLogFloat(ratio) ? CMathLib.ScaleX(points, 1.0f / ratio) : points;
		}
	}
}
