// Stand-in of the SmartXLS spreadsheet library, styles and .xlsx streams: range styles (number
// format, horizontal alignment, borders) kept as NPOI cell styles, column widths, the selection.
// Only the members the parts call exist.
using System;
using System.Collections.Generic;
using System.IO;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace SmartXLS
{
    public enum HorizontalAlignmentEnum : short
    {
        HorizontalAlignmentGeneral = 0,
        HorizontalAlignmentLeft = 1,
        HorizontalAlignmentCenter = 2,
        HorizontalAlignmentRight = 3
    }

    /// <summary>The style of a range: read from its first cell, written to every cell by setRangeStyle.</summary>
    public class RangeStyle
    {
        public string CustomFormat { get; set; }
        public short HorizontalAlignment { get; set; }
        public short LeftBorder { get; set; }
        public short TopBorder { get; set; }
        public short RightBorder { get; set; }
        public short BottomBorder { get; set; }
    }

    public partial class WorkBook
    {
        private int selRow1, selCol1, selRow2, selCol2;
        private readonly Dictionary<string, ICellStyle> styles = new Dictionary<string, ICellStyle>();

        /// <summary>Loads an .xlsx workbook from the stream in place of the current workbook.</summary>
        public void readXLSX(Stream stream)
        {
            book = new XSSFWorkbook(stream);
            sheet = 0;
            styles.Clear();
        }

        /// <summary>Writes the workbook as OOXML whatever the file name.</summary>
        public void writeXLSX(string fileName)
        {
            IWorkbook target = book is XSSFWorkbook ? book : CopyTo(new XSSFWorkbook());
            using (FileStream stream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
                target.Write(stream);
        }

        public void setSelection(int row1, int col1, int row2, int col2)
        {
            selRow1 = row1; selCol1 = col1; selRow2 = row2; selCol2 = col2;
        }

        /// <summary>The style of the current selection.</summary>
        public RangeStyle getRangeStyle()
        {
            return getRangeStyle(selRow1, selCol1, selRow2, selCol2);
        }

        public RangeStyle getRangeStyle(int row1, int col1, int row2, int col2)
        {
            ICellStyle s = Cell(row1, col1).CellStyle;
            return new RangeStyle
            {
                CustomFormat = s.GetDataFormatString(),
                HorizontalAlignment = (short)s.Alignment,
                LeftBorder = (short)s.BorderLeft,
                TopBorder = (short)s.BorderTop,
                RightBorder = (short)s.BorderRight,
                BottomBorder = (short)s.BorderBottom
            };
        }

        public void setRangeStyle(RangeStyle style, int row1, int col1, int row2, int col2)
        {
            string key = style.CustomFormat + "|" + style.HorizontalAlignment + "|" + style.LeftBorder + "|" +
                style.TopBorder + "|" + style.RightBorder + "|" + style.BottomBorder;
            ICellStyle s;
            if (!styles.TryGetValue(key, out s))
            {
                s = book.CreateCellStyle();
                if (!string.IsNullOrEmpty(style.CustomFormat))
                    s.DataFormat = book.CreateDataFormat().GetFormat(style.CustomFormat);
                s.Alignment = (HorizontalAlignment)style.HorizontalAlignment;
                s.BorderLeft = (BorderStyle)style.LeftBorder;
                s.BorderTop = (BorderStyle)style.TopBorder;
                s.BorderRight = (BorderStyle)style.RightBorder;
                s.BorderBottom = (BorderStyle)style.BottomBorder;
                styles[key] = s;
            }
            for (int r = Math.Min(row1, row2); r <= Math.Max(row1, row2); r++)
                for (int c = Math.Min(col1, col2); c <= Math.Max(col1, col2); c++)
                    Cell(r, c).CellStyle = s;
        }

        /// <summary>Sets a column's width in 1/256 of a character.</summary>
        public void setColWidth(int col, int width)
        {
            book.GetSheetAt(sheet).SetColumnWidth(col, width);
        }
    }
}
