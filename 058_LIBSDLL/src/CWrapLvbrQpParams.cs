/*
 * Adapters that forward grid events to a native quick-pick object through a stored raw pointer.
 * The SC grid only passes position changes.
 */
using System;

internal class CWrapLvbrQpParams
{
    private unsafe CLvcbrLibraryLiteQuickPickMngd* m_TheClass;
    public unsafe CWrapLvbrQpParams(CLvcbrLibraryLiteQuickPickMngd* TheClass) { m_TheClass = TheClass; }
    public unsafe void OnPosChangeDatatbl(int Row, int Col)
    {
        // The generic position event is renamed here to the parameter-grid handler.
        m_TheClass->OnPosChangeGridParameters(Row, Col);
    }
    public unsafe void OnKeyPressDatatbl(Int16* KeyAscii)
    {
        m_TheClass->OnKeyPressDatatbl(KeyAscii);
    }
}

internal class CWrapLvbrQpParamsSC
{
    private unsafe CLvcbrLibraryLiteQuickPickMngd* m_TheClass;
    public unsafe CWrapLvbrQpParamsSC(CLvcbrLibraryLiteQuickPickMngd* TheClass) { m_TheClass = TheClass; }
    public unsafe void OnPosChangeDatatbl(int Row, int Col)
    {
		m_TheClass->OnPosChangeGridSC(Row, Col);
	}
}
