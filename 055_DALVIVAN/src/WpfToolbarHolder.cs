/*
 * Pairs an HwndSource with the WPF toolbar control it hosts, and exposes one static g_wpfHolder
 * slot for a shared instance.
 */
using System;
using System.Windows;
using System.Windows.Interop;
using ZalbeTec;       


public class WpfToolbarHolder
{
  // WPF toolbar holder class

  static WpfToolbarHolder()
  {
  }


  public ValueType m_sourceParams;

  public HwndSource m_hwndSource;

  public LordelinRTUserControl m_wpfToolbar;

  public static WpfToolbarHolder g_wpfHolder; 
  

  public WpfToolbarHolder(HwndSource hwndSource, LordelinRTUserControl wpfToolbar)
  {
    m_hwndSource = hwndSource;
    m_wpfToolbar = wpfToolbar;
  }

}
