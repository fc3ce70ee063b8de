/*
 * Size handle whose only addition to the base class is the northeast-southwest resize cursor.
 */
using System.Windows.Forms;
using LorraTix;

namespace FenbeRex
{
	public class NeSwResizeHandle : SizeHandleControl
	{
		public NeSwResizeHandle(IGraphElement Owner, RefreshRequestHandler StartDelegate)
		: base(Owner, StartDelegate)
		{
			this.Cursor = Cursors.SizeNESW;
		}
	}
}
