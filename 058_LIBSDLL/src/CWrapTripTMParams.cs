/*
 * Passes grid callbacks unchanged to a native CTripTMParams page held by raw pointer, Status and
 * KeyAscii pointers included. A qualifying left click on column 2 posts a message to the page's
 * window instead.
 */
using System;

internal class CWrapTripTMParams
{
	private unsafe CTripTMParams* m_TheClass;

	public unsafe CWrapTripTMParams(CTripTMParams* TheClass)
	{
		m_TheClass = TheClass;
	}

	public unsafe void OnBeforeBeginEditDatatbl(int Row, int Col, int* Status)
	{
		m_TheClass->OnBeforeBeginEditDatatbl(Row, Col, Status);
	}

	public unsafe void OnEditChangeDatatbl(int Row, int Col)
	{
		m_TheClass->OnEditChangeDatatbl(Row, Col);
	}

	public unsafe void OnUpdateCellDatatbl(int Row, int Col, int* Status)
	{
		m_TheClass->OnUpdateCellDatatbl(Row, Col, Status);
	}

	public unsafe void OnPosChangeDatatbl(int Row, int Col)
	{
		m_TheClass->OnPosChangeDatatbl(Row, Col);
	}

	public unsafe void OnKeyPressDatatbl(short* KeyAscii)
	{
		m_TheClass->OnKeyPressDatatbl(KeyAscii);
	}

	public unsafe void OnEditKeyPressDatatbl(short* KeyAscii)
	{
		m_TheClass->OnEditKeyPressDatatbl(KeyAscii);
	}

	public unsafe void OnLfClickDatatbl(short Pane, int Row, int Column, int ClickPos, int* Status)
	{
		CTripTMParams* page = m_TheClass;
		// Example: Row 0, Column 2, access mode not 5 and lookup enabled post message 1125 with
		// wParam 0 and lParam 2. Any negative index or other column posts nothing.
		if (Row >= 0 && Column >= 0 && page->m_nAccessMode != 5 && Column == 2 && page->m_bEnableLookup)
		{
			NativeMethods.PostMessageW((IntPtr)page->m_hWnd, 1125u, new UIntPtr((uint)Row), new IntPtr(2));
		}
	}
}
