/*
 * Size handle whose only addition to the base class is the four-way move cursor.
 */
using System.Windows.Forms;

namespace FenbeRex
{
	public class MoveHandle : SizeHandleControl
	{
		public MoveHandle(IGraphElement Owner, RefreshRequestHandler StartDelegate)
		: base(Owner, StartDelegate)
		{
			this.Cursor = Cursors.SizeAll;
		}
	}
}
