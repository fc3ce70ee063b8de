using FenbeRex;

namespace LorraTix
{
	/// <summary>
	/// One point series of a user curve (the normal or the toe-rail points), drawn as a curve
	/// that crosses the other curves of the plot.
	/// </summary>
	public class CurvePointSeries : CrossingCurveElement
	{
		public CurvePointSeries(CGraphElementProperties Properties)
			: base(Properties)
		{
		}
	}
}
