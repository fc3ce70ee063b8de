// Stand-in of the native MFC pages and dialogs of the LIBS module whose grid events the managed CWrap* bridges
// forward: plain records (a CWnd's window handle at +32) whose handlers only note the call they received in
// NativeEvents, so that the routing can be seen. No MFC dialog behind them.
using System;
using System.Runtime.InteropServices;

/// <summary>The last handler call the native stand-ins received (name and arguments).</summary>
public static class NativeEvents
{
    public static string Last;

    public static void Record(string handler, params object[] args)
    {
        Last = handler + "(" + string.Join(",", args) + ")";
    }
}

/// <summary>Native parameter dialog of the low-voltage breaker library (four grids: parameters, source, select, override).</summary>
[StructLayout(LayoutKind.Explicit, Size = 64)]
public unsafe struct CLvcbrLibraryParameterDlg
{
    [FieldOffset(32)] public int m_hWnd;

    public void OnBeforeBeginEditDatatbl(int row, int col, int* status) { NativeEvents.Record("OnBeforeBeginEditDatatbl", row, col); }
    public void OnEditChangeDatatbl(int row, int col) { NativeEvents.Record("OnEditChangeDatatbl", row, col); }
    public void OnUpdateCellDatatbl(int row, int col, int* status) { NativeEvents.Record("OnUpdateCellDatatbl", row, col); }
    public void OnPosChangeDatatbl(int row, int col) { NativeEvents.Record("OnPosChangeDatatbl", row, col); }
    public void OnGotFocusDatatbl() { NativeEvents.Record("OnGotFocusDatatbl"); }
    public void OnKeyPressDatatbl(short* keyAscii) { NativeEvents.Record("OnKeyPressDatatbl", *keyAscii); }
    public void OnEditKeyPressDatatbl(short* keyAscii) { NativeEvents.Record("OnEditKeyPressDatatbl", *keyAscii); }
    public void OnLfClickDatatbl(short pane, int row, int col, int clickPos, int* status) { NativeEvents.Record("OnLfClickDatatbl", row, col); }
    public void OnPosChangeDatatblSource(int row, int col) { NativeEvents.Record("OnPosChangeDatatblSource", row, col); }
    public void OnGotFocusDatatblSource() { NativeEvents.Record("OnGotFocusDatatblSource"); }
    public void OnPosChangeDatatblSelect(int row, int col) { NativeEvents.Record("OnPosChangeDatatblSelect", row, col); }
    public void OnGotFocusDatatblSelect() { NativeEvents.Record("OnGotFocusDatatblSelect"); }
    public void OnEditChangeDatatblOverride(int row, int col) { NativeEvents.Record("OnEditChangeDatatblOverride", row, col); }
    public void OnUpdateCellDatatblOverride(int row, int col, int* status) { NativeEvents.Record("OnUpdateCellDatatblOverride", row, col); }
    public void OnPosChangeDatatblOverride(int row, int col) { NativeEvents.Record("OnPosChangeDatatblOverride", row, col); }
    public void OnGotFocusDatatblOverride() { NativeEvents.Record("OnGotFocusDatatblOverride"); }
}

/// <summary>Native quick pick of the low-voltage breaker library (parameters and short-circuit grids).</summary>
[StructLayout(LayoutKind.Explicit, Size = 64)]
public unsafe struct CLvcbrLibraryLiteQuickPickMngd
{
    [FieldOffset(32)] public int m_hWnd;

    public void OnPosChangeGridParameters(int row, int col) { NativeEvents.Record("OnPosChangeGridParameters", row, col); }
    public void OnPosChangeGridSC(int row, int col) { NativeEvents.Record("OnPosChangeGridSC", row, col); }
    public void OnKeyPressDatatbl(short* keyAscii) { NativeEvents.Record("OnKeyPressDatatbl", *keyAscii); }
}

/// <summary>Native trip-unit property page: HWND at +32, its access mode and whether lookup is on.</summary>
[StructLayout(LayoutKind.Explicit, Size = 72)]
public unsafe struct CTripEMParams
{
    [FieldOffset(32)] public int m_hWnd;
    [FieldOffset(64)] public int m_nAccessMode;
    [FieldOffset(68)] public bool m_bEnableLookup;

    public void OnBeforeBeginEditDatatbl(int row, int col, int* status) { NativeEvents.Record("OnBeforeBeginEditDatatbl", row, col); }
    public void OnEditChangeDatatbl(int row, int col) { NativeEvents.Record("OnEditChangeDatatbl", row, col); }
    public void OnUpdateCellDatatbl(int row, int col, int* status) { NativeEvents.Record("OnUpdateCellDatatbl", row, col); }
    public void OnPosChangeDatatbl(int row, int col) { NativeEvents.Record("OnPosChangeDatatbl", row, col); }
    public void OnKeyPressDatatbl(short* keyAscii) { NativeEvents.Record("OnKeyPressDatatbl", *keyAscii); }
    public void OnEditKeyPressDatatbl(short* keyAscii) { NativeEvents.Record("OnEditKeyPressDatatbl", *keyAscii); }
}

/// <summary>Native trip-unit property page (the same layout as CTripEMParams).</summary>
[StructLayout(LayoutKind.Explicit, Size = 72)]
public unsafe struct CTripMCPParams
{
    [FieldOffset(32)] public int m_hWnd;
    [FieldOffset(64)] public int m_nAccessMode;
    [FieldOffset(68)] public bool m_bEnableLookup;

    public void OnBeforeBeginEditDatatbl(int row, int col, int* status) { NativeEvents.Record("OnBeforeBeginEditDatatbl", row, col); }
    public void OnEditChangeDatatbl(int row, int col) { NativeEvents.Record("OnEditChangeDatatbl", row, col); }
    public void OnUpdateCellDatatbl(int row, int col, int* status) { NativeEvents.Record("OnUpdateCellDatatbl", row, col); }
    public void OnPosChangeDatatbl(int row, int col) { NativeEvents.Record("OnPosChangeDatatbl", row, col); }
    public void OnKeyPressDatatbl(short* keyAscii) { NativeEvents.Record("OnKeyPressDatatbl", *keyAscii); }
    public void OnEditKeyPressDatatbl(short* keyAscii) { NativeEvents.Record("OnEditKeyPressDatatbl", *keyAscii); }
}

/// <summary>Native trip-unit property page (the same layout as CTripEMParams).</summary>
[StructLayout(LayoutKind.Explicit, Size = 72)]
public unsafe struct CTripTMParams
{
    [FieldOffset(32)] public int m_hWnd;
    [FieldOffset(64)] public int m_nAccessMode;
    [FieldOffset(68)] public bool m_bEnableLookup;

    public void OnBeforeBeginEditDatatbl(int row, int col, int* status) { NativeEvents.Record("OnBeforeBeginEditDatatbl", row, col); }
    public void OnEditChangeDatatbl(int row, int col) { NativeEvents.Record("OnEditChangeDatatbl", row, col); }
    public void OnUpdateCellDatatbl(int row, int col, int* status) { NativeEvents.Record("OnUpdateCellDatatbl", row, col); }
    public void OnPosChangeDatatbl(int row, int col) { NativeEvents.Record("OnPosChangeDatatbl", row, col); }
    public void OnKeyPressDatatbl(short* keyAscii) { NativeEvents.Record("OnKeyPressDatatbl", *keyAscii); }
    public void OnEditKeyPressDatatbl(short* keyAscii) { NativeEvents.Record("OnEditKeyPressDatatbl", *keyAscii); }
}

/// <summary>Native base of the trip-unit property pages (a CWnd: HWND at +32).</summary>
[StructLayout(LayoutKind.Explicit, Size = 64)]
public struct CTripSSPageBase
{
    [FieldOffset(32)] public int m_hWnd;
}

/// <summary>The grid handlers of the native low-voltage breaker library view.</summary>
public unsafe partial struct CLvcbrLibraryView
{
    public void OnPosChangeDatatbl(int row, int col) { NativeEvents.Record("OnPosChangeDatatbl", row, col); }
    public void OnKeyPressDatatbl(short* keyAscii) { NativeEvents.Record("OnKeyPressDatatbl", *keyAscii); }
    public void SendSelectClickMessage() { NativeEvents.Record("SendSelectClickMessage"); }
}
