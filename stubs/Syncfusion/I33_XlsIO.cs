// Stand-in of Syncfusion XlsIO (namespace Syncfusion.XlsIO) over NPOI: opens a workbook, walks its
// worksheets and reads cells as text, with the rows and columns of each sheet's used range.
using System;
using System.Collections.Generic;
using System.IO;
using NPOI.SS.UserModel;

namespace Syncfusion.XlsIO
{
    public enum ExcelVersion { Excel97to2003, Excel2007, Excel2010, Excel2013 }

    public class ExcelEngine : IDisposable
    {
        readonly IApplication m_excel = new IApplication();
        public IApplication Excel { get { return m_excel; } }
        public void Dispose() { }
    }

    public class IApplication
    {
        readonly IWorkbooks m_workbooks = new IWorkbooks();
        public ExcelVersion DefaultVersion { get; set; }
        public IWorkbooks Workbooks { get { return m_workbooks; } }
    }

    public class IWorkbooks
    {
        public IWorkbook Open(string fileName)
        {
            using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                return new IWorkbook(WorkbookFactory.Create(stream));
        }
    }

    public class IWorkbook
    {
        readonly NPOI.SS.UserModel.IWorkbook m_book;
        readonly List<IWorksheet> m_sheets = new List<IWorksheet>();

        internal IWorkbook(NPOI.SS.UserModel.IWorkbook book)
        {
            m_book = book;
            for (int i = 0; i < book.NumberOfSheets; i++)
                m_sheets.Add(new IWorksheet(book.GetSheetAt(i), book));
        }

        public List<IWorksheet> Worksheets { get { return m_sheets; } }

        public void Close() { m_book.Close(); }
    }

    public class IWorksheet
    {
        readonly ISheet m_sheet;
        readonly DataFormatter m_formatter = new DataFormatter();
        readonly IFormulaEvaluator m_evaluator;

        internal IWorksheet(ISheet sheet, NPOI.SS.UserModel.IWorkbook book)
        {
            m_sheet = sheet;
            m_evaluator = book.GetCreationHelper().CreateFormulaEvaluator();
        }

        public string Name { get { return m_sheet.SheetName; } }

        /// <summary>One range a row, from row 1 to the last used row.</summary>
        public IRange[] Rows
        {
            get
            {
                int last = m_sheet.PhysicalNumberOfRows == 0 ? 0 : m_sheet.LastRowNum + 1;
                IRange[] rows = new IRange[last];
                for (int r = 0; r < last; r++)
                    rows[r] = new IRange(this, r + 1, 1);
                return rows;
            }
        }

        /// <summary>One range a column, from column 1 to the last used column of any row.</summary>
        public IRange[] Columns
        {
            get
            {
                int last = 0;
                for (int r = m_sheet.FirstRowNum; r <= m_sheet.LastRowNum; r++)
                {
                    IRow row = m_sheet.GetRow(r);
                    if (row != null && row.LastCellNum > last)
                        last = row.LastCellNum;
                }
                IRange[] cols = new IRange[last];
                for (int c = 0; c < last; c++)
                    cols[c] = new IRange(this, 1, c + 1);
                return cols;
            }
        }

        /// <summary>The cell at a 1-based row and column.</summary>
        public IRange this[int row, int column] { get { return new IRange(this, row, column); } }

        internal string GetText(int row, int column)
        {
            IRow r = m_sheet.GetRow(row - 1);
            ICell cell = r == null ? null : r.GetCell(column - 1);
            return cell == null ? string.Empty : m_formatter.FormatCellValue(cell, m_evaluator);
        }
    }

    public class IRange
    {
        readonly IWorksheet m_sheet;
        public int Row { get; private set; }
        public int Column { get; private set; }

        internal IRange(IWorksheet sheet, int row, int column)
        {
            m_sheet = sheet;
            Row = row;
            Column = column;
        }

        public string Value { get { return m_sheet.GetText(Row, Column); } }
    }
}
