/*
 * Adapters that route grid control events to a native parameter dialog through a raw pointer
 * captured at construction. Each class serves one grid. The main adapter forwards editing, key,
 * click and focus events under their own names. The source, select and override adapters map the
 * generic event names to dialog methods with a matching suffix. No adapter owns or checks the
 * pointer, so the dialog must outlive every adapter built from it.
 */
using System;

internal class CWrapLvbrParams
{
    /// <summary>
    /// Unmanaged pointer that is never null-checked or freed by this class.
    /// </summary>
    private unsafe CLvcbrLibraryParameterDlg* m_TheClass;
    public unsafe CWrapLvbrParams(CLvcbrLibraryParameterDlg *TheClass) { m_TheClass = TheClass; }
    /// <summary>
    /// Status is passed through as a pointer so the dialog can write a status value back through
    /// it.
    /// </summary>
    public unsafe void OnBeforeBeginEditDatatbl(int Row, int Col, int* Status) 
    { 	m_TheClass->OnBeforeBeginEditDatatbl(Row, Col, Status); }
    public unsafe void OnEditChangeDatatbl(int Row, int Col)
    { m_TheClass->OnEditChangeDatatbl(Row, Col); }
    public unsafe void OnUpdateCellDatatbl(int Row, int Col, int* Status)
    { m_TheClass->OnUpdateCellDatatbl(Row, Col, Status); }
    public unsafe void OnPosChangeDatatbl(int Row, int Col)
    { m_TheClass->OnPosChangeDatatbl(Row, Col); }
    public unsafe void OnGotFocusDatatbl() { m_TheClass->OnGotFocusDatatbl(); }
    public unsafe void OnKeyPressDatatbl(System.Int16* KeyAscii)
    { m_TheClass->OnKeyPressDatatbl(KeyAscii); }
    public unsafe void OnEditKeyPressDatatbl(System.Int16* KeyAscii)
    { m_TheClass->OnEditKeyPressDatatbl(KeyAscii); }
    public unsafe void OnLfClickDatatbl(System.Int16 Pane, int Row, int Column, int ClickPos, int* Status)
    { m_TheClass->OnLfClickDatatbl(Pane, Row, Column, ClickPos, Status); }
}

/// <summary>
/// Only position and focus events are wired for the source grid.
/// </summary>
internal class CWrapLvbrParamsSource
{
    private unsafe CLvcbrLibraryParameterDlg* m_TheClass;
    public unsafe CWrapLvbrParamsSource(CLvcbrLibraryParameterDlg *TheClass) { m_TheClass = TheClass; }
    public unsafe void OnPosChangeDatatbl(int Row, int Col)
    {
		m_TheClass->OnPosChangeDatatblSource( Row, Col);
	}
    public unsafe void OnGotFocusDatatbl()
    {
		m_TheClass->OnGotFocusDatatblSource();
	}
}

internal class CWrapLvbrParamsSelect
{
    private unsafe CLvcbrLibraryParameterDlg* m_TheClass;
    public unsafe CWrapLvbrParamsSelect(CLvcbrLibraryParameterDlg *TheClass) { m_TheClass = TheClass; }
    public unsafe void OnPosChangeDatatbl(int Row, int Col)
    {
		m_TheClass->OnPosChangeDatatblSelect( Row, Col);
	}
    public unsafe void OnGotFocusDatatbl()
    {
		m_TheClass->OnGotFocusDatatblSelect();
	}
}

/// <summary>
/// The override grid also gets edit and update events, renamed with the Override suffix.
/// </summary>
internal class CWrapLvbrParamsOverride
{
    private unsafe CLvcbrLibraryParameterDlg* m_TheClass;
    public unsafe CWrapLvbrParamsOverride(CLvcbrLibraryParameterDlg *TheClass) { m_TheClass = TheClass; }
    public unsafe void OnEditChangeDatatbl(int Row, int Col)
    { m_TheClass->OnEditChangeDatatblOverride(Row, Col); }
    public unsafe void OnUpdateCellDatatbl(int Row, int Col, int* Status)
    { m_TheClass->OnUpdateCellDatatblOverride(Row, Col, Status); }
    public unsafe void OnPosChangeDatatbl(int Row, int Col)
    { m_TheClass->OnPosChangeDatatblOverride(Row, Col); }
    public unsafe void OnGotFocusDatatbl() { m_TheClass->OnGotFocusDatatblOverride(); }
}
