using FenbeRex;

namespace LorraTix
{
	public partial class CRelay51
	{
		/// <summary>
		/// True when a combined (integrated) curve on the graph holds this relay curve's device.
		/// </summary>
		internal bool IsFullyIntegrated()
		{
			ValueFormatter graph = Owner;
			return null != graph && graph.HasIntegratedShape(this);
		}

		/// <summary>
		/// True when the graph extrapolates relay curves and connects them to the definite-time
		/// curve after them (the graph options of the properties dialog), outside execution mode.
		/// </summary>
		internal bool CurveConnectStatus()
		{
			ValueFormatter graph = Owner;
			if (null == graph || graph.ExecutionMode() || null == graph.GetGraphProperties())
				return false;
			return graph.GetGraphProperties().m_ExtrapolateRelayCurve && graph.GetGraphProperties().m_ConnectRelayDefiniteCurve;
		}
	}
}
