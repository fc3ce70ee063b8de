using System.Collections;
using FenbeRex;

namespace LorraTix
{
	/// <summary>
	/// One sub-function of a universal relay (phase, neutral, ground, sensitive ground, negative
	/// sequence): its overcurrent levels, each a CRelay, drawn as independent curves or as one
	/// integrated curve.
	/// </summary>
	public partial class CCompositeRelay : RelayElement
	{
		protected CUniversalRelay m_ParentRelay;
		protected ArrayList m_OCRelays = new ArrayList();

		public CCompositeRelay(CUniversalRelay ParentRelay, URSubFunctionEnum SubFunction)
			: base(ParentRelay.GetSubFunctionProperties(SubFunction), SubFunction)
		{
			m_ParentRelay = ParentRelay;
			SetOwner(ParentRelay);
		}
	}
}
