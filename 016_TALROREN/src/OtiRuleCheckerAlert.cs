using BrivoLor;
using System;

unsafe class OtiRuleCheckerAlert : ILordelinRuleCheckerAlert
{
    private HWND__* m_hWnd;

    public OtiRuleCheckerAlert(HWND__* hWnd)
    {
        m_hWnd = hWnd;
    }

    public virtual IntPtr CheckerWnd
    {
        // Hands the stored native window handle to managed callers as an IntPtr.
        get { return (IntPtr)(void*)m_hWnd; }
    }

    public virtual void SelectedNodeInfo(RuleCheckerInfo info)
    {
        // The checker's selection goes to the native window's handler, which is absent here.
    }
}
