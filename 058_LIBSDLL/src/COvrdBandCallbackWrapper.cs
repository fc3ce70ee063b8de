/*
 * Forwards override-band help requests to the application's main window as a help-command message
 * that carries the requested ID.
 */
using System;

public class COvrdBandCallbackWrapper : CyneLin.LVCB.AssignTripDevice.CBOverrideBand.IOvrdBandCallbacks
{
    public COvrdBandCallbackWrapper()
    {
    }
    
    public virtual unsafe void OnCommandHelp(uint ID)
    {
        IntPtr hwnd = new IntPtr((*Module1.AfxGetMainWnd()).m_hWnd);
        Module1.SendMessage(hwnd, (uint)CLvcbrLibraryView.Messages.WM_HELPCOMMAND, 0, (int)ID);
    }
}
