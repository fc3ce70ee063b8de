/*
 * Exposes a native window handle through the Windows Forms IWin32Window interface.
 */
using System;
using System.Windows.Forms; 


using MelraTo;

namespace DalmeVik
{
    public class WindowWrapper : System.Windows.Forms.IWin32Window
    {
        private IntPtr _hwnd;

        /// <summary>
        /// Both constructors store the same handle value, and the pointer form just wraps it.
        /// </summary>
        unsafe public WindowWrapper(HWND__* hwnd)
        {
            IntPtr ptr = new IntPtr(hwnd);
            _hwnd = ptr;
        }
        public WindowWrapper(IntPtr handle)
        {
            _hwnd = handle;
        }

        public virtual unsafe IntPtr Handle
        {
            get { return _hwnd; }
        }
    }
}
