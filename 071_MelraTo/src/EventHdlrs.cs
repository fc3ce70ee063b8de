using System;

namespace MelraTo
{
	/// <summary>
	/// Holds one host handler: its native pointer, the GCHandle passed in with it, and the event
	/// index it answers. LordelinDataTbl frees the GCHandle when it is disposed.
	/// </summary>
	public class EventHdlrs
	{
		private IntPtr m_Hdlr;
		private System.Runtime.InteropServices.GCHandle m_Gch;
		private int m_Index;

		public EventHdlrs(IntPtr Hdlr, System.Runtime.InteropServices.GCHandle Gch, int Index)
		{
			m_Hdlr = Hdlr;
			m_Gch = Gch;
			m_Index = Index;
		}

		public int GetIndex()
		{
			return m_Index;
		}

		public System.Runtime.InteropServices.GCHandle GetGCHandle()
		{
			return m_Gch;
		}

		public IntPtr GetHdlr()
		{
			return m_Hdlr;
		}
	}
}
