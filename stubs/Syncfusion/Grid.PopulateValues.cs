// Stand-in additions for the Syncfusion grid used by the trend viewer's data table: grid line
// colour, border style, read-only, batched updates and PopulateValues (fills a range of cells from
// a 2-D array). Not the vendor's grid.
using System;
using System.Drawing;

namespace Syncfusion.Windows.Forms.Grid
{
    public abstract partial class GridModel
    {
        /// <summary>Sets the cells of range, row by row, from values[row - Top, col - Left].</summary>
        public void PopulateValues(GridRangeInfo range, Array values)
        {
            for (int r = range.Top; r <= range.Bottom && r - range.Top < values.GetLength(0); r++)
                for (int c = range.Left; c <= range.Right && c - range.Left < values.GetLength(1); c++)
                    Control[r, c].CellValue = values.GetValue(r - range.Top, c - range.Left);
        }
    }

    public partial class GridControlBase
    {
        private int updateDepth;
        public GridBorderStyle DefaultGridBorderStyle { get; set; }
        public GridCellActivateAction ActivateCurrentCellBehavior { get; set; }
        public bool ReadOnly { get; set; }
        public void BeginUpdate() { updateDepth++; SuspendLayout(); }
        public void EndUpdate() { if (updateDepth > 0) updateDepth--; ResumeLayout(); if (updateDepth == 0) Invalidate(); }
    }
}
