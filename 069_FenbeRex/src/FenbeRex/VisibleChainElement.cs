/*
 * Chain element that counts as visible only when it isn't obscured and has at least two raw data
 * points.
 */
namespace FenbeRex
{
	using System.Drawing.Drawing2D;

	using LorraTix;

	public class VisibleChainElement : ConnectedElement
	{
		public VisibleChainElement(CGraphElementProperties Properties)
			: base(Properties)
		{
		}

		public override bool IsElementVisible { get { return (!IsObscured && (null != this.RawDataPoints) && (1 < this.RawDataPoints.Length)); } }
	}
}
