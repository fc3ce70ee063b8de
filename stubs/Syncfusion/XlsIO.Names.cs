// Stand-in of the Syncfusion.XlsIO members that part 069's settings report (ReportWriter.WriteWorkbook) calls, over NPOI:
// a template opened read-only, its defined names resolved to ranges, text search, merge areas, inserted rows formatted like
// the row above, cell values written, new workbooks, sheets copied between workbooks and removed. Called members only.
using System;
using System.Collections.Generic;
using NPOI.SS;
using NPOI.SS.UserModel;
using NPOI.SS.Util;

namespace Syncfusion.XlsIO
{
    public enum ExcelFindType { Text }

    public enum ExcelInsertOptions { FormatDefault, FormatAsBefore }

    /// <summary>A defined name of a workbook.</summary>
    public interface IName
    {
        string Name { get; }
        /// <summary>The sheet a sheet-level name belongs to; empty for a workbook-level name.</summary>
        string Scope { get; }
        /// <summary>The reference in R1C1 form, e.g. ='Relays'!R2C3.</summary>
        string RefersToR1C1 { get; }
        /// <summary>The cells the name refers to; null when it is no plain cell reference.</summary>
        IRange RefersToRange { get; }
    }

    public partial interface IApplication
    {
        int SheetsInNewWorkbook { get; set; }
    }

    public partial interface IWorkbooks
    {
        IWorkbook OpenReadOnly(string fileName);
        IWorkbook Add();
    }

    public partial interface IWorkbook
    {
        IEnumerable<IName> Names { get; }
    }

    public partial interface IWorksheets
    {
        IWorksheet AddCopy(IWorksheet sheet);
    }

    public partial interface IWorksheet
    {
        /// <summary>The range from (row, column) to (lastRow, lastColumn), 1-based.</summary>
        IRange this[int row, int column, int lastRow, int lastColumn] { get; }
        /// <summary>The first cell, row by row, whose text equals the given one; null when none does.</summary>
        IRange FindFirst(string findValue, ExcelFindType flags);
        /// <summary>Inserts count empty rows at the given row (1-based), moving the rows below down.</summary>
        void InsertRow(int rowIndex, int count, ExcelInsertOptions options);
        void Remove();
    }

    public partial interface IRange
    {
        /// <summary>The merged region that holds the range's first cell; null when that cell is not merged.</summary>
        IRange MergeArea { get; }
    }

    internal partial class ExcelApplication
    {
        public int SheetsInNewWorkbook { get; set; } = 3;

        /// <summary>Opens the file as Open does; nothing is written back to it.</summary>
        public IWorkbook OpenReadOnly(string fileName) { return Open(fileName); }

        public IWorkbook Add() { return ExcelWorkbook.Create(SheetsInNewWorkbook); }
    }

    internal partial class ExcelWorkbook
    {
        public IEnumerable<IName> Names
        {
            get
            {
                foreach (NPOI.SS.UserModel.IName name in book.GetAllNames())
                    yield return new ExcelName(this, name);
            }
        }

        /// <summary>Copies the sheet's cells (values, formulas, styles), row heights, column widths and merged regions into a new
        /// sheet of this workbook under the same name. Styles are carried between workbooks of the same file kind.</summary>
        public IWorksheet AddCopy(IWorksheet sheet)
        {
            ISheet from = ((ExcelWorksheet)sheet).Sheet;
            ISheet to = book.CreateSheet(from.SheetName);
            bool sameBook = from.Workbook == book, sameKind = from.Workbook.GetType() == book.GetType();
            Dictionary<short, ICellStyle> styles = new Dictionary<short, ICellStyle>();
            int lastCol = 0;
            foreach (IRow row in from)
            {
                IRow copy = to.CreateRow(row.RowNum);
                copy.Height = row.Height;
                lastCol = Math.Max(lastCol, (int)row.LastCellNum);
                foreach (ICell cell in row)
                {
                    ICell target = copy.CreateCell(cell.ColumnIndex);
                    CopyValue(cell, target);
                    if (sameBook) target.CellStyle = cell.CellStyle;
                    else if (sameKind)
                    {
                        ICellStyle style;
                        if (!styles.TryGetValue(cell.CellStyle.Index, out style))
                        {
                            style = book.CreateCellStyle();
                            style.CloneStyleFrom(cell.CellStyle);
                            styles[cell.CellStyle.Index] = style;
                        }
                        target.CellStyle = style;
                    }
                }
            }
            for (int c = 0; c < lastCol; c++) to.SetColumnWidth(c, from.GetColumnWidth(c));
            for (int i = 0; i < from.NumMergedRegions; i++) to.AddMergedRegion(from.GetMergedRegion(i));
            ExcelWorksheet added = new ExcelWorksheet(to, book) { Owner = this };
            sheets.Add(added);
            return added;
        }

        private static void CopyValue(ICell from, ICell to)
        {
            switch (from.CellType)
            {
                case CellType.Numeric: to.SetCellValue(from.NumericCellValue); break;
                case CellType.String: to.SetCellValue(from.StringCellValue); break;
                case CellType.Boolean: to.SetCellValue(from.BooleanCellValue); break;
                case CellType.Error: to.SetCellErrorValue(from.ErrorCellValue); break;
                case CellType.Formula:
                    try { to.SetCellFormula(from.CellFormula); }
                    catch (Exception)
                    {
                        // A formula that does not parse in the new workbook (e.g. a sheet it names is missing) keeps its last value.
                        if (from.CachedFormulaResultType == CellType.Numeric) to.SetCellValue(from.NumericCellValue);
                        else if (from.CachedFormulaResultType == CellType.Boolean) to.SetCellValue(from.BooleanCellValue);
                        else if (from.CachedFormulaResultType == CellType.String) to.SetCellValue(from.StringCellValue);
                    }
                    break;
            }
        }

        internal void RemoveSheet(ExcelWorksheet sheet)
        {
            book.RemoveSheetAt(book.GetSheetIndex(sheet.Sheet));
            sheets.Remove(sheet);
        }
    }

    internal partial class ExcelWorksheet
    {
        /// <summary>The workbook whose sheet list holds this sheet.</summary>
        internal ExcelWorkbook Owner;

        public IRange this[int row, int column, int lastRow, int lastColumn] => new ExcelRange(this, row, column, lastRow, lastColumn);

        public IRange FindFirst(string findValue, ExcelFindType flags)
        {
            DataFormatter formatter = new DataFormatter();
            foreach (IRow row in Sheet)
                foreach (ICell cell in row)
                    if (formatter.FormatCellValue(cell, Evaluator) == findValue)
                        return this[row.RowNum + 1, cell.ColumnIndex + 1];
            return null;
        }

        public void InsertRow(int rowIndex, int count, ExcelInsertOptions options)
        {
            int at = rowIndex - 1;
            if (count < 1) return;
            if (Sheet.PhysicalNumberOfRows > 0 && Sheet.LastRowNum >= at)
                Sheet.ShiftRows(at, Sheet.LastRowNum, count, true, false);
            IRow above = at > 0 ? Sheet.GetRow(at - 1) : null;
            if (options != ExcelInsertOptions.FormatAsBefore || above == null) return;
            for (int r = at; r < at + count; r++)
            {
                IRow row = Sheet.GetRow(r) ?? Sheet.CreateRow(r);
                row.Height = above.Height;
                if (above.RowStyle != null) row.RowStyle = above.RowStyle;
                foreach (ICell cell in above)
                    (row.GetCell(cell.ColumnIndex) ?? row.CreateCell(cell.ColumnIndex)).CellStyle = cell.CellStyle;
            }
        }

        public void Remove() { Owner.RemoveSheet(this); }
    }

    internal partial class ExcelRange
    {
        public IRange MergeArea
        {
            get
            {
                for (int i = 0; i < sheet.Sheet.NumMergedRegions; i++)
                {
                    CellRangeAddress region = sheet.Sheet.GetMergedRegion(i);
                    if (region.IsInRange(row - 1, col - 1))
                        return new ExcelRange(sheet, region.FirstRow + 1, region.FirstColumn + 1, region.LastRow + 1, region.LastColumn + 1);
                }
                return null;
            }
        }

        /// <summary>Writes the value to the range's first cell: numbers and dates as numbers, booleans, null as blank, the rest as text.</summary>
        private void SetValue2(object value)
        {
            ICell cell = WritableCell;
            if (value == null || value == DBNull.Value) cell.SetBlank();
            else if (value is bool) cell.SetCellValue((bool)value);
            else if (value is DateTime) cell.SetCellValue((DateTime)value);
            else if (value is double || value is float || value is int || value is long || value is short || value is decimal || value is byte)
                cell.SetCellValue(Convert.ToDouble(value));
            else cell.SetCellValue(Convert.ToString(value));
        }
    }

    /// <summary>A defined name of an NPOI workbook, its formula read as an area reference.</summary>
    internal class ExcelName : IName
    {
        private readonly ExcelWorkbook owner;
        private readonly NPOI.SS.UserModel.IName name;

        public ExcelName(ExcelWorkbook owner, NPOI.SS.UserModel.IName name) { this.owner = owner; this.name = name; }

        public string Name => name.NameName;
        public string Scope => name.SheetIndex >= 0 ? name.SheetName : string.Empty;

        private AreaReference Area
        {
            get
            {
                try { return new AreaReference(name.RefersToFormula, SpreadsheetVersion.EXCEL2007); }
                catch (Exception) { return null; }
            }
        }

        private string SheetOf(AreaReference area) => area.FirstCell.SheetName ?? Scope;

        public string RefersToR1C1
        {
            get
            {
                AreaReference area = Area;
                if (area == null) return "=" + name.RefersToFormula;
                string text = string.Format("='{0}'!R{1}C{2}", SheetOf(area), area.FirstCell.Row + 1, area.FirstCell.Col + 1);
                if (!area.IsSingleCell) text += string.Format(":R{0}C{1}", area.LastCell.Row + 1, area.LastCell.Col + 1);
                return text;
            }
        }

        public IRange RefersToRange
        {
            get
            {
                AreaReference area = Area;
                ExcelWorksheet sheet = area == null ? null : owner[SheetOf(area)] as ExcelWorksheet;
                if (sheet == null) return null;
                return new ExcelRange(sheet, area.FirstCell.Row + 1, area.FirstCell.Col + 1, area.LastCell.Row + 1, area.LastCell.Col + 1);
            }
        }
    }
}
