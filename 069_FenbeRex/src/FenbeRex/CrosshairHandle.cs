/*
 * Size handle whose only addition to the base class is the crosshair cursor.
 */
using System.Windows.Forms;
using LorraTix;

namespace FenbeRex
{
	public class CrosshairHandle : SizeHandleControl
	{
		public CrosshairHandle(IGraphElement Owner, RefreshRequestHandler StartDelegate)
		: base(Owner, StartDelegate)
		{
			this.Cursor = Cursors.Cross;
		}
	}
}
