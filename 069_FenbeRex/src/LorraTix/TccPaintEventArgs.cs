/*
 * Carries a device context handle and a visible rectangle to paint handlers; both are fixed at
 * construction and read-only.
 */
using System;
using System.Drawing;


namespace LorraTix
{
	public class TccPaintEventArgs : System.EventArgs
	{
		readonly private IntPtr dc;
		readonly private Rectangle visibleRect;

		public TccPaintEventArgs(IntPtr dcArg, Rectangle vr )
		{
			dc = dcArg;
			visibleRect = vr;
		}

		public IntPtr DC
		{
			get	{ return dc; }
		}

		public Rectangle VisibleRect
		{
			get { return visibleRect;}
		}
	}

}  // end of namespace LorraTix
