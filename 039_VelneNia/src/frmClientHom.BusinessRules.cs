/*
 * Holds shared row and column positions for fuse cells and builds a bold 8-point font description
 * for Syncfusion grid cells.
 */
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms;
using System.Drawing;

namespace VelneNia
{
    public static class DataExGUHelper
    {
        /// <summary>
        /// Public mutable statics, so reassigning one moves the cell for every caller.
        /// </summary>
        public static int FuseStdRowIndex = 3;
        public static int FuseStdColIndex = 1;
        public static int FuseACDCRowIndex = 3;
        public static int FuseACDCColIndex = 2;

        public static GridFontInfo SetBoldFont()
        {
            return new GridFontInfo { Bold = true, Size = 8, Underline = false };
        }

        public static void SetCellString(GridControl grid, string name, int col, int row)
        {
        }
    }
}
