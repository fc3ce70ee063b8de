using System;
using System.Windows.Forms;

namespace LIBSDLL
{
	/// <summary>
	/// Wraps a native dialog handle so Windows Forms can use it as an owner window; the handle is
	/// neither owned nor released.
	/// </summary>
	public class LibDlgHostWindow : System.Windows.Forms.IWin32Window
	{ 
		private unsafe HWND__* m_hWnd;
		public unsafe LibDlgHostWindow(HWND__* hWnd)
		{
			m_hWnd = hWnd;
		}
		/// <summary>The handle as the int read from a native CWnd.</summary>
		public unsafe LibDlgHostWindow(int hWnd)
		{
			m_hWnd = (HWND__*)hWnd;
		}
		public virtual unsafe System.IntPtr Handle
		{
			get
			{
				return (System.IntPtr)(void*)m_hWnd;
			}
		}
	}
}
