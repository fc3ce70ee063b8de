// Stand-in of Syncfusion.GroupingGridExcelConverter: writes what a grouping grid
// displays into an XlsIO worksheet: the caption in row 1, the column mapping names in row 3, then
// from row 4 each group caption (its category in column 1) and each record's cells as the grid
// formats them. ExportElement is raised for each group and record before it is written; a
// cancelled element is still written but gets no outline level of its own (an uncancelled group's
// rows are grouped under its caption). Called members only.
using System;
using System.ComponentModel;
using NPOI.SS.UserModel;
using Syncfusion.Grouping;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Grid.Grouping;
using Syncfusion.XlsIO;

namespace Syncfusion.GroupingGridExcelConverter
{
    public enum ConverterOptions { None, Visible, RowHeaders }

    public class GridExportElementEventArgs : CancelEventArgs
    {
        public GridExportElementEventArgs(Element element) { Element = element; }
        public Element Element { get; private set; }
    }

    public class GroupingGridExcelConverterControl : IDisposable
    {
        public delegate void GridExportElementEventHandler(object sender, GridExportElementEventArgs e);

        public bool ExportStyle { get; set; }
        public bool ExportBorders { get; set; }
        public bool ExportPreviewRows { get; set; }
        public event GridExportElementEventHandler ExportElement;

        public void GroupingGridToExcel(GridGroupingControl grid, IWorksheet worksheet, ConverterOptions options)
        {
            int columns = grid.TableDescriptor.VisibleColumns.Count;
            if (grid.TopLevelGroupOptions.ShowCaption)
                worksheet[1, 1].Text = grid.TopLevelGroupOptions.CaptionText ?? string.Empty;
            for (int c = 1; c <= columns; c++)
                worksheet[3, c].Text = grid.TableDescriptor.Columns[grid.TableDescriptor.VisibleColumns[c - 1]].MappingName;

            ISheet sheet = ((ExcelWorksheet)worksheet).Sheet;
            int row = 4;
            Group open = null;
            int openFirst = 0;
            for (int i = 0; i < grid.Table.DisplayElements.Count; i++)
            {
                Element element = grid.Table.DisplayElements[i];
                if (!(element is Group) && !(element is Record))
                    continue;
                GridExportElementEventArgs e = new GridExportElementEventArgs(element);
                if (ExportElement != null)
                    ExportElement(this, e);
                if (element is Group)
                {
                    CloseOutline(sheet, open, openFirst, row - 1);
                    open = e.Cancel ? null : (Group)element;
                    openFirst = row + 1;
                    worksheet[row, 1].Text = Convert.ToString(((Group)element).Category);
                    if (ExportStyle)
                        worksheet[row, 1].CellStyle.Font.Bold = true;
                }
                else
                {
                    for (int c = 1; c <= columns; c++)
                    {
                        GridStyleInfo style = grid.TableModel[i, c];
                        object v = style.CellValue;
                        ICell cell = (sheet.GetRow(row - 1) ?? sheet.CreateRow(row - 1)).CreateCell(c - 1);
                        if (ExportStyle && (v is double || v is float || v is int || v is long || v is decimal))
                            cell.SetCellValue(Convert.ToDouble(v));
                        else
                            cell.SetCellValue(style.FormattedText);
                    }
                    if (ExportBorders)
                        for (int c = 1; c <= columns; c++)
                        {
                            ICell cell = sheet.GetRow(row - 1).GetCell(c - 1);
                            ICellStyle border = sheet.Workbook.CreateCellStyle();
                            border.CloneStyleFrom(cell.CellStyle);
                            border.BorderLeft = border.BorderTop = border.BorderRight = border.BorderBottom = BorderStyle.Thin;
                            cell.CellStyle = border;
                        }
                }
                row++;
            }
            CloseOutline(sheet, open, openFirst, row - 1);
        }

        private static void CloseOutline(ISheet sheet, Group group, int first, int last)
        {
            if (group != null && last >= first)
                sheet.GroupRow(first - 1, last - 1);
        }

        public void Dispose() { }
    }
}
