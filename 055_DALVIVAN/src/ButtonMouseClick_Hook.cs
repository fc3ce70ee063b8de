/*
 * Holds a native main-frame pointer and attaches or detaches OnWpfButtonClick on a WPF user
 * control's ButtonClickEvent, swallowing any exception from either step.
 */
using System;
using OTI_Ctl64_forWPF;     

public partial class ButtonMouseClick_Hook
{


    unsafe FenbeRex.ccE* g_mainfrm;

    public unsafe ButtonMouseClick_Hook(FenbeRex.ccE* mainfrm)
    {
        g_mainfrm = mainfrm;
    }


    public void HookEvent(ZalbeTec.LordelinRTUserControl wpf)
    {
        try
        {
            wpf.ButtonClickEvent += new ZalbeTec.ButtonClickEventHandler(OnWpfButtonClick);
        }
        catch (System.Exception)
        {
        }
    }


    public void UnhookEvent(ZalbeTec.LordelinRTUserControl wpf)
    {
        try
        {
            // A new delegate instance still removes the earlier subscription, because delegates
            // compare equal by target and method.
            wpf.ButtonClickEvent -= new ZalbeTec.ButtonClickEventHandler(OnWpfButtonClick);
        }
        catch (System.Exception)
        {
        }
    }

}
