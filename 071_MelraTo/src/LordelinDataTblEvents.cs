using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace MelraTo
{
	/// <summary>
	/// Host handler of a data table event (AddEvent): row and column of the cell, then the
	/// prior row and column; a non-zero return cancels (begin edit) or rejects (validate).
	/// </summary>
	[UnmanagedFunctionPointer(CallingConvention.StdCall)]
	public delegate int LordelinDtEventProc(int row, int col, int priorRow, int priorCol);

	public partial class LordelinDataTbl
	{
		public const int dt_ev_endedit = 6;
		public const int dt_ev_validate = 7;
		public const int dt_ev_changecell = 9;
		public const int dt_ev_beginedit = 38;
		public const int dt_ev_singleclick = 50;
		public const int dt_ev_clickd = 53;
		public const int dt_ev_setfocus = 60;

		/// <summary>Calls the host handler registered for index; 0 when none is registered or events are off.</summary>
		protected int FireEvent(int index, int row, int col)
		{
			if (m_NoEvent)
				return 0;
			IntPtr handler = FindHandler(index);
			if (handler == IntPtr.Zero)
				return 0;
			LordelinDtEventProc proc = (LordelinDtEventProc)Marshal.GetDelegateForFunctionPointer(handler, typeof(LordelinDtEventProc));
			return proc(row, col, m_PriorRow, m_PriorCol);
		}

		/// <summary>Asks the host to validate the cell; 0 means the value is accepted.</summary>
		protected int DgvCellValidatingLow(int row, int col)
		{
			return FireEvent(dt_ev_validate, row, col);
		}

		protected void DgvCellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
		{
			if (FireEvent(dt_ev_beginedit, e.RowIndex, e.ColumnIndex) != 0)
				e.Cancel = true;
		}

		protected void DgvCurrentCellChanged(object sender, EventArgs e)
		{
			if (this.CurrentCell == null)
				return;
			int row = this.CurrentCell.RowIndex;
			int col = this.CurrentCell.ColumnIndex;
			if (row == m_PriorRow && col == m_PriorCol)
				return;
			FireEvent(dt_ev_changecell, row, col);
			m_PriorRow = row;
			m_PriorCol = col;
		}

		protected void DgvCellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
		{
			FireEvent(dt_ev_clickd, e.RowIndex, e.ColumnIndex);
		}

		protected void DgvCellClick(object sender, DataGridViewCellEventArgs e)
		{
			FireEvent(dt_ev_singleclick, e.RowIndex, e.ColumnIndex);
		}

		protected void DgvGotFocus(object sender, EventArgs e)
		{
			FireEvent(dt_ev_setfocus, this.CurrentCell != null ? this.CurrentCell.RowIndex : -1, this.CurrentCell != null ? this.CurrentCell.ColumnIndex : -1);
		}

		/// <summary>With m_ON_DT_EV_CHANGE set, a changed value is validated by the host at once.</summary>
		protected void DgvCellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			if (m_ON_DT_EV_CHANGE && !Module1.ValidatingCell && e.RowIndex >= 0 && e.ColumnIndex >= 0)
				DgvCellValidatingLow(e.RowIndex, e.ColumnIndex);
		}
	}
}
