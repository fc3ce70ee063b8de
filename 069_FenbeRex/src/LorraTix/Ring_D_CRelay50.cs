using FenbeRex;

namespace LorraTix
{
	/// <summary>
	/// The instantaneous (50) pickup of an overcurrent relay: a constant current line at the
	/// instantaneous setting, with an optional definite delay.
	/// </summary>
	public partial class CRelay50 : ConstantCurrentLine
	{
		protected IRelaySettings m_Settings;
		protected RefreshRequestHandler m_InstantaneousDelegate;

		public CRelay50(IRelaySettings Settings, CGraphElementProperties Properties, RefreshRequestHandler InstantaneousDelegate)
			: base(Properties)
		{
			m_Settings = Settings;
			m_InstantaneousDelegate = InstantaneousDelegate;
			CGraphElement owner = Settings as CGraphElement;
			if (null != owner)
			{
				SetOwner(owner);
			}
		}
	}
}
