/*
 * Size handle whose only addition to the base class is the west-east resize cursor.
 */
using System.Windows.Forms;
using LorraTix;

namespace FenbeRex
{
	public class HorizontalResizeHandle : SizeHandleControl
	{
		public HorizontalResizeHandle(IGraphElement Owner, RefreshRequestHandler StartDelegate)
		: base(Owner, StartDelegate)
		{
			this.Cursor = Cursors.SizeWE;
		}
	}
}
