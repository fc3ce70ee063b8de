// Stand-in of the native MFC objects the LIBS module hands to its managed dialogs: plain structs
// with the fields at the offsets the managed code reads (a CWnd's window handle at +32), and the
// MFC main window. No MFC behind them.
using System;
using System.Runtime.InteropServices;

/// <summary>Native window handle target.</summary>
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct HWND__
{
    public int unused;
}

/// <summary>MFC window object: its HWND sits at offset 32.</summary>
[StructLayout(LayoutKind.Explicit, Size = 64)]
public struct CWnd
{
    [FieldOffset(32)] public int m_hWnd;
}

/// <summary>Native quick-pick dialog of the relay library (a CWnd: HWND at offset 32).</summary>
[StructLayout(LayoutKind.Explicit, Size = 64)]
public struct CQkpickDialog
{
    [FieldOffset(32)] public int m_hWnd;
}

/// <summary>Native MFC bitmap object (its HBITMAP at offset 4).</summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct CBitmap
{
    public int vtable;
    public int m_hObject;
}

/// <summary>The MFC application's global state the module asks for.</summary>
public static unsafe class Mfc
{
    private static CWnd* s_mainWnd;

    /// <summary>The application's main window (allocated on first use; its handle is 0 until the host sets it).</summary>
    public static CWnd* AfxGetMainWnd()
    {
        if (s_mainWnd == null)
            s_mainWnd = (CWnd*)Marshal.AllocHGlobal(sizeof(CWnd)).ToPointer();
        return s_mainWnd;
    }
}

namespace ObveRio
{
    /// <summary>Native rolling-stock callbacks of the main application (no members are called).</summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct IRollingStockCallBacks
    {
        public IntPtr vtable;
    }

}

/// <summary>Native MPET callbacks of the main application (no members are called).</summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct IMpetCallBacks
{
    public IntPtr vtable;
}

/// <summary>Native Excel exchange of the cable library: the spreadsheet columns it knows.</summary>
public class CLibExchangeExcel
{
    public enum ColumnId
    {
        eConductorType,
        eCatRod,
        eCableShieldYesNo
    }
}

/// <summary>Native view of the low-voltage breaker library: the messages it posts to the main window.</summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct CLvcbrLibraryView
{
    public enum Messages : uint
    {
        /// <summary>Help for a command: wParam 0, lParam the command's help ID (MFC's WM_COMMANDHELP).</summary>
        WM_HELPCOMMAND = 0x0365
    }
}

/// <summary>Native library dialog that hosts a warehouse page (a CWnd: HWND at offset 32).</summary>
[StructLayout(LayoutKind.Explicit, Size = 640)]
public partial struct CLibDialog
{
    [FieldOffset(32)] public int m_hWnd;
}

/// <summary>Native access item of the warehouse (the library file the records come from); only handed on.</summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
public struct WHAccItem
{
    public IntPtr m_pLib;
}

/// <summary>
/// Text of the native ATL strings in the library records. The records keep the 32-bit layout the
/// module reads (a string is 4 bytes), so a string slot holds a handle into this table instead of
/// a pointer; the table keeps each text as a zero-terminated UTF-16 buffer.
/// </summary>
public static unsafe class AtlStrings
{
    private static readonly System.Collections.Generic.List<IntPtr> s_texts = new System.Collections.Generic.List<IntPtr> { IntPtr.Zero };

    /// <summary>Stores text; returns its handle (0 stands for the empty string).</summary>
    public static int Add(string text)
    {
        if (string.IsNullOrEmpty(text))
            return 0;
        lock (s_texts)
        {
            s_texts.Add(Marshal.StringToHGlobalUni(text));
            return s_texts.Count - 1;
        }
    }

    /// <summary>The characters of the string with this handle.</summary>
    public static char* Get(int handle)
    {
        lock (s_texts)
        {
            if (handle <= 0 || handle >= s_texts.Count)
                return (char*)EmptyText;
            return (char*)s_texts[handle];
        }
    }

    private static readonly IntPtr EmptyText = Marshal.AllocHGlobal(2);
    static AtlStrings() { *(char*)EmptyText = '\0'; }
}
