using System;
using System.Runtime.InteropServices;

namespace MelraTo
{
	public partial class ExDataGridView
	{
		private const uint GA_ROOT = 2;

		[DllImport("user32.dll")]
		private static extern IntPtr GetAncestor(IntPtr hWnd, uint gaFlags);

		[DllImport("user32.dll")]
		private static extern bool EnableWindow(IntPtr hWnd, bool bEnable);

		/// <summary>The top-level window that holds the host window hParent.</summary>
		protected IntPtr GetParentWindowHandle(IntPtr hParent)
		{
			IntPtr root = GetAncestor(hParent, GA_ROOT);
			return root == IntPtr.Zero ? hParent : root;
		}

		/// <summary>Disables (0) or enables (1) input to the window while rows are moved.</summary>
		protected void SetParentWindowState(IntPtr hWnd, int state)
		{
			if (hWnd != IntPtr.Zero)
				EnableWindow(hWnd, state != 0);
		}
	}
}
