/*
 * Routes library-view grid events to the native view through a stored pointer, filtering some of
 * them first.
 */
using System;

internal class CWrapLvcbrLibraryView
{
   private unsafe CLvcbrLibraryView* m_TheClass;
   public unsafe CWrapLvcbrLibraryView(CLvcbrLibraryView *TheClass) { m_TheClass = TheClass; }

   public unsafe void OnPosChangeDatatbl(int Row, int Col)
   {
       m_TheClass->OnPosChangeDatatbl(Row, Col);
   }

   public unsafe void OnLfDblClickDatatbl(Int16 Pane, int Row, int Col, int ClickPos, int* Status)
   {
      // A double click only triggers selection when it lands in column 0 or 1.
      if (Col >= 0 && Col <= 1)
         m_TheClass->SendSelectClickMessage();
   }

   public unsafe void OnKeyPressDatatbl(Int16* KeyAscii)
   {
      m_TheClass->OnKeyPressDatatbl(KeyAscii);
   }

   public unsafe void OnEditKeyPressDatatbl(Int16* KeyAscii)
   {
      // Key code 8 (backspace) is not forwarded while editing.
      if (*KeyAscii != 8)
         m_TheClass->OnKeyPressDatatbl(KeyAscii);
   }
}
