using LorraTix;

namespace FenbeRex
{
	public partial class ExtrapolateRelayInverseCurve
	{
		/// <summary>The trip line follows the relay's own curve: the relay has an equation.</summary>
		internal bool UsesCurve
		{
			get
			{
				CRelay relay = m_Settings as CRelay;
				return null != relay && null != relay.Equation;
			}
		}

		/// <summary>
		/// The trip line goes on past the curve's last point at a definite time: the relay's 51
		/// curve continues definite.
		/// </summary>
		internal bool ConnectToDefinite
		{
			get
			{
				CRelay relay = m_Settings as CRelay;
				return null != relay && null != relay.Relay51 && relay.Relay51.ContinuationDefinite;
			}
		}

		internal bool ExtrapolateToDefinite
		{
			get { return ConnectToDefinite; }
		}
	}
}
