/*
 * Size handle whose only addition to the base class is the northwest-southeast resize cursor.
 */
using System.Windows.Forms;
using LorraTix;

namespace FenbeRex
{
	public class NwSeResizeHandle : SizeHandleControl
	{
		public NwSeResizeHandle(IGraphElement Owner, RefreshRequestHandler StartDelegate)
		: base(Owner, StartDelegate)
		{
			this.Cursor = Cursors.SizeNWSE;
		}
	}
}
