/*
 * Size handle whose only addition to the base class is the north-south resize cursor.
 */
using System.Windows.Forms;
using LorraTix;

namespace FenbeRex
{
	public class VerticalResizeHandle : SizeHandleControl
	{
		public VerticalResizeHandle(IGraphElement Owner, RefreshRequestHandler StartDelegate)
		: base(Owner, StartDelegate)
		{
			this.Cursor = Cursors.SizeNS;
		}
	}
}
