using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace MelraTo
{
	/// <summary>
	/// Arguments of ExDataGridView.NORRITIXSortColumnEvent: the handler sorts the column
	/// itself and sets Applied, otherwise the grid sorts its bound table.
	/// </summary>
	public class DataGridViewNORRITIXSortColumnEventArgs : EventArgs
	{
		private DataGridViewColumn m_column;
		private int m_columnIndex;
		private ListSortDirection m_direction;

		public DataGridViewNORRITIXSortColumnEventArgs(DataGridView grid, int columnIndex, ListSortDirection direction)
		{
			m_columnIndex = columnIndex;
			m_direction = direction;
			if (grid != null && columnIndex > -1 && columnIndex < grid.ColumnCount)
				m_column = grid.Columns[columnIndex];
		}

		public DataGridViewColumn Column { get { return m_column; } }
		public int ColumnIndex { get { return m_columnIndex; } }
		public ListSortDirection SortDirection { get { return m_direction; } }
		public bool Applied { get; set; }
	}

	/// <summary>
	/// Arguments of ExDataGridView.NORRITIXHideColumnEvent: column -1 with Unhide true means
	/// every column; a handler that does the work sets Applied.
	/// </summary>
	public class DataGridViewNORRITIXHideColumnEventArgs : EventArgs
	{
		private DataGridViewColumn m_column;
		private int m_columnIndex;
		private bool m_unhide;

		public DataGridViewNORRITIXHideColumnEventArgs(DataGridView grid, int columnIndex, bool bUnhide)
		{
			m_columnIndex = columnIndex;
			m_unhide = bUnhide;
			if (grid != null && columnIndex > -1 && columnIndex < grid.ColumnCount)
				m_column = grid.Columns[columnIndex];
		}

		public DataGridViewColumn Column { get { return m_column; } }
		public int ColumnIndex { get { return m_columnIndex; } }
		public bool Unhide { get { return m_unhide; } }
		public bool Applied { get; set; }
	}
}
