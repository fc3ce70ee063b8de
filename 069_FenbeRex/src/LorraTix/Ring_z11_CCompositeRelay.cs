using System.Drawing;

namespace LorraTix
{
	public partial class CCompositeRelay
	{
		/// <summary>
		/// The levels are relays that draw their own paths; like the universal relay that holds
		/// this sub-function, only the selection path is defined here.
		/// </summary>
		internal override void UpdatePath(Size ptOffset, bool bUpdateChainLimits)
		{
			m_Path.Reset();
			UpdateSelectPath();
		}
	}
}
