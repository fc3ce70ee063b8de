// Part of the Crystal Reports stand-in: writes a report's text objects and bound tables to a
// file. PDF is a plain text document (Courier pages), Word and rich text are RTF, Excel is an
// .xls workbook through NPOI with a sheet per table.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using CrystalDecisions.Shared;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace CrystalDecisions.CrystalReports.Engine
{
    static class ReportExporter
    {
        public static void Write(ReportDocument report, ExportFormatType format, string fileName)
        {
            switch (format)
            {
                case ExportFormatType.PortableDocFormat: File.WriteAllBytes(fileName, Pdf(Lines(report))); break;
                case ExportFormatType.WordForWindows:
                case ExportFormatType.RichText: File.WriteAllText(fileName, Rtf(Lines(report)), Encoding.ASCII); break;
                case ExportFormatType.Excel: Xls(report, fileName); break;
                default: throw new NotSupportedException("Export format " + format);
            }
        }

        static List<string> Lines(ReportDocument report)
        {
            var lines = report.Texts().Select(t => t.Text).ToList();
            foreach (DataTable table in report.BoundTables())
            {
                lines.Add("");
                lines.Add(table.TableName);
                lines.Add(string.Join(" | ", table.Columns.Cast<DataColumn>().Select(c => c.ColumnName)));
                foreach (DataRow row in table.Rows)
                    lines.Add(string.Join(" | ", row.ItemArray.Select(v => Convert.ToString(v))));
            }
            return lines;
        }

        static string Rtf(List<string> lines)
        {
            var sb = new StringBuilder(@"{\rtf1\ansi\deff0{\fonttbl{\f0 Courier New;}}\f0\fs18 ");
            foreach (string line in lines)
            {
                foreach (char c in line)
                {
                    if (c == '\\' || c == '{' || c == '}') sb.Append('\\').Append(c);
                    else if (c > 127) sb.Append(@"\u").Append((int)(short)c).Append('?');
                    else sb.Append(c);
                }
                sb.Append(@"\par ");
            }
            return sb.Append('}').ToString();
        }

        static byte[] Pdf(List<string> lines)
        {
            const int perPage = 60;
            var pages = new List<string>();
            for (int i = 0; i == 0 || i < lines.Count; i += perPage)
            {
                var content = new StringBuilder("BT /F1 9 Tf 11 TL 36 806 Td\n");
                foreach (string line in lines.Skip(i).Take(perPage))
                {
                    var text = new string(line.Select(c => c > 126 ? '?' : c).ToArray());
                    content.Append('(').Append(text.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)")).Append(") Tj T*\n");
                }
                pages.Add(content.Append("ET").ToString());
            }
            // objects: 1 catalog, 2 pages, 3 font, then a page and its content per page
            var objects = new List<string>();
            objects.Add("<< /Type /Catalog /Pages 2 0 R >>");
            objects.Add("<< /Type /Pages /Kids [" + string.Join(" ", pages.Select((p, n) => (4 + 2 * n) + " 0 R")) + "] /Count " + pages.Count + " >>");
            objects.Add("<< /Type /Font /Subtype /Type1 /BaseFont /Courier >>");
            for (int n = 0; n < pages.Count; n++)
            {
                objects.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R >> >> /Contents " + (5 + 2 * n) + " 0 R >>");
                objects.Add("<< /Length " + Encoding.ASCII.GetByteCount(pages[n]) + " >>\nstream\n" + pages[n] + "\nendstream");
            }
            var pdf = new StringBuilder("%PDF-1.4\n");
            var offsets = new List<int>();
            for (int n = 0; n < objects.Count; n++)
            {
                offsets.Add(pdf.Length);
                pdf.Append(n + 1).Append(" 0 obj\n").Append(objects[n]).Append("\nendobj\n");
            }
            int xref = pdf.Length;
            pdf.Append("xref\n0 ").Append(objects.Count + 1).Append("\n0000000000 65535 f \n");
            foreach (int o in offsets)
                pdf.Append(o.ToString("D10")).Append(" 00000 n \n");
            pdf.Append("trailer\n<< /Size ").Append(objects.Count + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            return Encoding.ASCII.GetBytes(pdf.ToString());
        }

        static void Xls(ReportDocument report, string fileName)
        {
            var book = new HSSFWorkbook();
            foreach (DataTable table in report.BoundTables())
            {
                ISheet sheet = book.CreateSheet(table.TableName.Length > 31 ? table.TableName.Substring(0, 31) : table.TableName);
                IRow head = sheet.CreateRow(0);
                for (int c = 0; c < table.Columns.Count; c++)
                    head.CreateCell(c).SetCellValue(table.Columns[c].ColumnName);
                for (int r = 0; r < table.Rows.Count; r++)
                {
                    IRow row = sheet.CreateRow(r + 1);
                    for (int c = 0; c < table.Columns.Count; c++)
                    {
                        object v = table.Rows[r][c];
                        if (v is double || v is float || v is int || v is long || v is short || v is decimal)
                            row.CreateCell(c).SetCellValue(Convert.ToDouble(v));
                        else
                            row.CreateCell(c).SetCellValue(Convert.ToString(v));
                    }
                }
            }
            if (book.NumberOfSheets == 0)
                book.CreateSheet(string.IsNullOrEmpty(report.Name) ? "Report" : report.Name);
            using (var fs = new FileStream(fileName, FileMode.Create, FileAccess.Write))
                book.Write(fs);
        }
    }
}
