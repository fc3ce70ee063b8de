using System.Drawing;

namespace LorraTix
{
	public abstract partial class CGraphElement
	{
		/// <summary>The element's upper corner: its maximum X (current) and maximum Y (time).</summary>
		internal PointF MaximumValue
		{
			get { return new PointF(MaximumXValue, MaximumYValue); }
		}
	}
}
