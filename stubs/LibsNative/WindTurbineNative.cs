// Stand-in of the native parts the wind-turbine generator (WTG) dialogs of the LIBS module call: the library
// dialog's utility object (its enabled and disabled button bitmaps and its read-only flag, at +584), its modified
// flag and chosen size, and the wind-turbine library accessor (the records it reads from). Plain records that the
// host fills; no MFC behind them.
using System;
using System.Runtime.InteropServices;

/// <summary>The library dialog's utility object: button bitmaps (HBITMAP) and the read-only flag.</summary>
[StructLayout(LayoutKind.Sequential)]
public struct CLibUtility
{
    public IntPtr m_hbmEnabled;
    public IntPtr m_hbmDisabled;
    public bool m_bReadOnly;
}

/// <summary>The library dialog's fields the WTG dialogs reach: the utility object, the modified flag and the chosen size.</summary>
public partial struct CLibDialog
{
    [FieldOffset(584)] public CLibUtility m_utility;
    [FieldOffset(616)] public bool m_bModified;
    [FieldOffset(620)] public int m_nSizeId;
}

/// <summary>The base of the native library dialog (the same object, seen through its base class).</summary>
[StructLayout(LayoutKind.Explicit, Size = 640)]
public struct CLibDialogBase
{
    [FieldOffset(32)] public int m_hWnd;
}

/// <summary>Native wind-turbine library accessor: the manufacturer and model records it holds (arrays the host fills).</summary>
[StructLayout(LayoutKind.Sequential)]
public struct LibAccWTGen
{
    public IntPtr m_pMfrs;
    public IntPtr m_pModels;
    /// <summary>Number of model (size) records at m_pModels.</summary>
    public int m_nModels;
}

/// <summary>The extended accessor the dialogs are handed (the same records).</summary>
[StructLayout(LayoutKind.Sequential)]
public struct LibAccWTGenEx
{
    public IntPtr m_pMfrs;
    public IntPtr m_pModels;
    /// <summary>Number of model (size) records at m_pModels.</summary>
    public int m_nModels;
}
