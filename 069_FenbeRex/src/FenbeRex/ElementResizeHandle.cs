/*
 * Horizontal resize handle whose hit testing and painting come from a wrapped graph element
 * instead of the base square; with no element set it never reports a hit and draws nothing.
 */
using System.Windows.Forms;
using LorraTix;

namespace FenbeRex
{
	public class ElementResizeHandle : HorizontalResizeHandle
	{
		protected CGraphElement ShapeElement;

		public ElementResizeHandle(IGraphElement Owner, RefreshRequestHandler StartDelegate, CGraphElement ShapeHandle)
		: base(Owner, StartDelegate)
		{
			this.ShapeElement = ShapeHandle;
		}

		public override bool HitTest(System.Drawing.Point pt)
		{
			return (null != ShapeElement) && (null != ShapeElement.HitTest(pt));
		}

		public override void OnPaint(System.Drawing.Size ptOffset, System.Drawing.Graphics g)
		{
			if (null != ShapeElement)
				ShapeElement.OnPaint(ptOffset, g);
		}
	}
}
