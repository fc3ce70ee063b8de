using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace FenbeRex
{
	/// <summary>
	/// Native user32 methods and related constants.
	/// </summary>
	public class NativeWindowMethods
	{
		#region Native methods
		/// <summary>
		/// Thin P/Invoke wrappers over user32; handles passed in and returned are not owned or
		/// released here.
		/// </summary>
		[DllImport("user32.dll")]  public static extern IntPtr GetParent( IntPtr hWnd );
		[DllImport("user32.dll")]	public static extern IntPtr GetCursor( );
		/// <summary>A message box with a "don't show again" box; the answer is kept under the registry value name.</summary>
		[DllImport("shlwapi.dll", EntryPoint = "SHMessageBoxCheckW", CharSet = CharSet.Unicode)]	public static extern int ShowMessageBox( IntPtr hWnd, string text, string caption, int type, int defaultResult, string registryValue );
		[DllImport("user32.dll")]	public static extern short GetKeyState( int key);
		[DllImport("user32.dll")]	public static extern IntPtr SetParent( IntPtr m_OverlayHWND, IntPtr hWndNewParent );

		/// <summary>
		/// Kept as plain int values so callers can compare them against message or command codes
		/// without casting.
		/// </summary>
		static public readonly int CloseCommand = 0x10;
		static public readonly int EndSessionCommand  = 0x11;
		static public readonly int QuitCommand = 0x12; 
		#endregion
	}
}
