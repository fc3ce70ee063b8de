// Stand-in additions (085 MeterDefinitionEditor): row selections, the model's data row
// count, sorting with the caller's comparer, and the check box click and validated events.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace Syncfusion.Windows.Forms.Grid
{
    public partial class GridRangeInfo
    {
        /// <summary>A range of whole rows: picked through the row headers, it has column 0 alone.</summary>
        public bool IsRows { get { return !IsTable && Left == 0 && Right == 0 && Top >= 0; } }
    }

    public partial class GridSelections
    {
        /// <summary>The selected whole-row ranges; the table counts as all rows; with none, the current cell's row.</summary>
        public GridRangeInfoList GetSelectedRows(bool includeTable, bool considerCurrentCell)
        {
            GridRangeInfoList list = new GridRangeInfoList();
            foreach (GridRangeInfo r in Ranges)
            {
                if (r.IsRows) list.Add(r);
                else if (r.IsTable && includeTable && m_grid.RowCount > 0) list.Add(GridRangeInfo.Cells(1, 0, m_grid.RowCount, 0));
            }
            if (list.Count == 0 && considerCurrentCell && m_grid.CurrentCell.RowIndex > 0)
                list.Add(GridRangeInfo.Cells(m_grid.CurrentCell.RowIndex, 0, m_grid.CurrentCell.RowIndex, 0));
            return list;
        }
    }

    public partial class GridData
    {
        public int RowCount { get { return m_grid.RowCount; } }
        /// <summary>Sorts the rows below the headers by the values of one column, compared by comparer.</summary>
        public void SortByColumn(int col, ListSortDirection direction, IComparer comparer) { m_grid.SortRows(col, direction, comparer); }
    }

    public abstract partial class GridModel
    {
        public GridData Data { get { return Control.Data; } }
    }

    public partial class GridControl
    {
        public event EventHandler CurrentCellValidated;
        public event GridCellClickEventHandler CheckBoxClick;

        /// <summary>Raises CurrentCellValidated for the current cell, as leaving an edited cell does.</summary>
        public void RaiseCurrentCellValidated()
        {
            if (CurrentCellValidated != null) CurrentCellValidated(this, EventArgs.Empty);
        }

        /// <summary>Clicks a check box cell: CheckBoxClick is raised first, then the cell's bool value toggles.</summary>
        public void RaiseCheckBoxClick(int rowIndex, int colIndex)
        {
            CurrentCell.MoveTo(rowIndex, colIndex);
            if (CheckBoxClick != null) CheckBoxClick(this, new GridCellClickEventArgs(rowIndex, colIndex, null));
            object v = this[rowIndex, colIndex].CellValue;
            this[rowIndex, colIndex].CellValue = !(v is bool && (bool)v);
        }

        internal void SortRows(int col, ListSortDirection direction, IComparer comparer)
        {
            List<int> sorted = new List<int>();
            for (int r = 1; r <= RowCount; r++) sorted.Add(r);
            // A stable sort keeps rows of equal values in place.
            sorted.Sort((a, b) =>
            {
                int c = comparer.Compare(this[a, col].CellValue ?? this[a, col].Text, this[b, col].CellValue ?? this[b, col].Text);
                if (direction == ListSortDirection.Descending) c = -c;
                return c != 0 ? c : a.CompareTo(b);
            });
            Dictionary<int, int> newRow = new Dictionary<int, int>();
            for (int i = 0; i < sorted.Count; i++) newRow[sorted[i]] = 1 + i;
            Dictionary<long, GridStyleInfo> old = new Dictionary<long, GridStyleInfo>(m_cells);
            m_cells.Clear();
            foreach (KeyValuePair<long, GridStyleInfo> kv in old)
            {
                int r = RowOf(kv.Key), nr;
                m_cells[Key(newRow.TryGetValue(r, out nr) ? nr : r, ColOf(kv.Key))] = kv.Value;
            }
            Invalidate();
        }
    }
}
