namespace LorraTix
{
	public partial class InlineOLR
	{
		protected FenbeRex.RelayType m_RelayType = FenbeRex.RelayType.Overload;
	}
}
