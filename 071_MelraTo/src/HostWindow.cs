/*
 * Wraps a native window handle as an IWin32Window so WinForms code can use a native window, for
 * example as a dialog owner.
 */
using System;
using System.Windows.Forms;

namespace MelraTo
{
    public class HostWindow : System.Windows.Forms.IWin32Window
    {
        unsafe public HostWindow(HWND__* hWnd)
        {
            this.m_hWnd = hWnd;
        }
        
        public virtual unsafe IntPtr Handle
        {
            get
            {
                return (IntPtr)(void*)this.m_hWnd; 
            }
        }


        unsafe private HWND__* m_hWnd;
    
    }
}
