using FenbeRex;

namespace LorraTix
{
	public partial class COverloadRelay50
	{
		/// <summary>The instantaneous ranges of the relay's 50 element.</summary>
		internal RelayParameterRange[] InstantaneousRangeCollection
		{
			get { return m_Relay50.InstantaneousRanges; }
		}
	}
}
