using LorraTix;

namespace FenbeRex
{
	/// <summary>
	/// The vertical line of a breaker's instantaneous override: trips at a fixed current,
	/// whatever the settings below it.
	/// </summary>
	public class CBOverrideLine : ConstantCurrentLine
	{
		public CBOverrideLine(CGraphElementProperties Properties)
			: base(Properties)
		{
		}
	}
}
