using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace MelraTo
{
	/// <summary>
	/// Grid hosted in a native dialog: rows are filled and read by value arrays, edits are
	/// reported to the host window (m_hParent) with WM_DLG_CELLUPDATE, and rows drawn by
	/// OtherBkColor get the colour that the derived grid picks.
	/// </summary>
	[DefaultMember("Item")]
	public class MfcDialogGridView : ExDataGridView
	{
		public static uint WM_DLG_CELLPOS = 0x464;
		public static uint WM_DLG_CELLUPDATE = 0x465;
		public static uint WM_DLG_FOCUSLOST = 0x466;

		/// <summary>The host that receives WM_DLG_* messages (null: none).</summary>
		protected IWin32Window m_hHost;
		protected uint m_wmUser;
		/// <summary>True: edited cells are shown in the verify colour.</summary>
		protected bool m_displayChangedData;
		/// <summary>Project access level: 2, 3 and 4 may edit, others only read.</summary>
		protected int m_accessLevel;

		public MfcDialogGridView()
		{
			this.AllowUserToAddRows = false;
			this.m_hHost = null;
			this.m_wmUser = 0;
			this.m_displayChangedData = false;
			this.m_accessLevel = 2;
		}

		public void SetUserMessage(IWin32Window host, uint wmUser)
		{
			this.m_hHost = host;
			this.m_wmUser = wmUser;
		}

		[System.ComponentModel.DefaultValue(2)]
		public int AccessLevel
		{
			get { return m_accessLevel; }
			set { m_accessLevel = value; }
		}

		[System.ComponentModel.DefaultValue(false)]
		public bool DisplayChangedData
		{
			get { return m_displayChangedData; }
			set { m_displayChangedData = value; }
		}

		/// <summary>True: the project is on its base revision (set by the dialogs' designers; the dialog grid reads no revision).</summary>
		[System.ComponentModel.DefaultValue(true)]
		public bool IsBaseRevision { get; set; } = true;

		/// <summary>Row of the current cell (-1: none); setting it moves the current cell to that row.</summary>
		[System.ComponentModel.Browsable(false)]
		public int CurMelnetor
		{
			get { return this.CurrentCell != null ? this.CurrentCell.RowIndex : -1; }
			set
			{
				if (value < 0 || value >= this.Rows.Count)
				{
					this.CurrentCell = null;
					return;
				}
				int column = this.CurrentCell != null ? this.CurrentCell.ColumnIndex : -1;
				if (column < 0 || !this.Columns[column].Visible)
				{
					DataGridViewColumn first = this.Columns.GetFirstColumn(DataGridViewElementStates.Visible);
					column = first != null ? first.Index : -1;
				}
				if (column > -1 && this.Rows[value].Visible)
					this.CurrentCell = this[column, value];
			}
		}

		/// <summary>The host window, as the native dialog hands it in.</summary>
		protected new unsafe HWND__* m_hParent
		{
			get { return (HWND__*)base.m_hParent.ToPointer(); }
			set { base.m_hParent = new IntPtr(value); }
		}

		/// <summary>Adds a row holding value (one cell value a column, as the overrides prepare them) at index, or at the end when index is -1.</summary>
		public virtual void AddRowValue(int index, object[] value)
		{
			if (index < 0 || index >= this.Rows.Count)
				this.Rows.Add(value);
			else
				this.Rows.Insert(index, value);
		}

		public virtual void RemoveRow(int index)
		{
			if (index > -1 && index < this.Rows.Count)
				this.Rows.RemoveAt(index);
		}

		public virtual void RemoveAllRows()
		{
			this.Rows.Clear();
		}

		/// <summary>Tells the host window that a cell was edited.</summary>
		protected unsafe void NotifyHost(uint message, int row, int column)
		{
			if (this.m_hHost != null)
				Module1.SendMessageW(this.m_hHost.Handle.ToPointer(), message, (ulong)row, column);
		}

		protected override void OnCellValueChanged(DataGridViewCellEventArgs e)
		{
			base.OnCellValueChanged(e);
			if (e.RowIndex > -1 && e.ColumnIndex > -1)
				NotifyHost(WM_DLG_CELLUPDATE, e.RowIndex, e.ColumnIndex);
		}

		protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
		{
			base.OnCellFormatting(e);
			// While the grid has no focus the selection is not shown: selected cells keep the
			// background that the derived grid gives them.
			if (e.RowIndex > -1 && e.ColumnIndex > -1 && !this.ContainsFocus)
			{
				e.CellStyle.SelectionBackColor = OtherBkColor(e);
				e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
			}
		}

		/// <summary>Background of a cell that the derived grid shades; the window colour by default.</summary>
		protected virtual Color OtherBkColor(DataGridViewCellFormattingEventArgs e)
		{
			return e.CellStyle.BackColor.IsEmpty ? SystemColors.Window : e.CellStyle.BackColor;
		}
	}
}
