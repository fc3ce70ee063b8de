using LorraTix;

namespace FenbeRex
{
	public partial class DistanceRelayElement
	{
		/// <summary>The direction the relay looks in: forward zones grow along the line, reverse zones back.</summary>
		protected RelayDirectionEnum m_Direction = RelayDirectionEnum.Forward;
	}
}
