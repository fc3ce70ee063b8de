/*
 * Wraps a native CTripSSPageBase pointer and declares user32 PostMessageW, which queues a window
 * message and returns without waiting for it.
 */
using System;
using System.Runtime.InteropServices;

internal class CWrapTripSSPageBase
{
	private unsafe CTripSSPageBase* m_TheClass;

	public unsafe CWrapTripSSPageBase(CTripSSPageBase* TheClass)
	{
		m_TheClass = TheClass;
	}
}

internal static class NativeMethods
{
	[DllImport("user32.dll")]
	[return: MarshalAs(UnmanagedType.Bool)]
	public static extern bool PostMessageW(IntPtr hWnd, uint msg, UIntPtr wParam, IntPtr lParam);
}
