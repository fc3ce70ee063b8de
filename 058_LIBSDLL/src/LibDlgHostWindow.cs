/*
 * Wraps a native window pointer as an IWin32Window, building a new IntPtr on each Handle read.
 */
using System;
using System.Windows.Forms;

public class LibDlgHostWindow : IWin32Window
{
    unsafe private HWND__* m_hWnd;


    public unsafe LibDlgHostWindow(HWND__* hWnd)
    {
        m_hWnd = hWnd;
    }

    
    public virtual unsafe IntPtr Handle
    {
        get
        {
            return new IntPtr( m_hWnd );
        }
    }
}
