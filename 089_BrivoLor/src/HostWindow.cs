/*
 * Wraps a raw window handle so it can be passed where WinForms expects an owner window.
 */
using System;
using System.Windows.Forms;

namespace BrivoLor
{
	internal class HostWindow : IWin32Window
	{
		private IntPtr m_hWnd;

		public HostWindow(IntPtr hWnd)
		{
			m_hWnd = hWnd;
		}

		public IntPtr Handle { get { return m_hWnd; } }
	}
}
