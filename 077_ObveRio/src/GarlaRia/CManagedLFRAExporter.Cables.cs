// Own code for the LFRA exporter: its constructor and the writing of a workbook are absent from the files,
// so this writes the worksheets handed in (a cable schedule: one sheet of columns a report tab) to an .xlsx
// file through NPOI, after a run-info sheet made of the header, marking unit-dependent cells of cables whose
// size unit differs and colouring the cells the header's overrides name.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace GarlaRia
{
  public partial class CManagedLFRAExporter
  {
    public CManagedLFRAExporter(bool openFileUnderExcel, string excelFileNamePath, int parentWinHandle)
    {
      m_OpenFileUnderExcel = openFileUnderExcel;
      m_ExcelFileNamePath = excelFileNamePath;
      m_ParentWinHandle = parentWinHandle;
      m_GeneralData = new CManagedLFRAWorkSheet();
      m_BusData = new CManagedLFRAWorkSheet();
      m_BranchData = new CManagedLFRAWorkSheet();
      m_LoadData = new CManagedLFRAWorkSheet();
      m_SourceData = new CManagedLFRAWorkSheet();
      m_AFRAData = new CManagedLFRAWorkSheet();
      m_MachineCI = CultureInfo.CurrentCulture;
      m_EnglishCI = new CultureInfo("en-US");
      m_StartRow = 0;
      m_StartColumn = 0;
      Initialize();
    }

    /// <summary>
    /// Writes the run-info sheet and then one sheet a worksheet (named by sheetNames, in order) to
    /// ExcelFileNamePath: the column headings on the first row, each cell on the row after its row
    /// number. Sheet i is report tab i + 1 for IsUnitDependent; a cell of such a column gets
    /// header.mismatchedUnit appended when its row's cable (the first column) is listed in
    /// header.cableIdsWithMismatchedUnit. Numbers are written as numbers.
    /// </summary>
    public void ExportCableManager(List<CManagedLFRAWorkSheet> sheets, List<string> sheetNames, CableManagerHeaderInfo header)
    {
      XSSFWorkbook book = new XSSFWorkbook();
      WriteRunInfo(book, header);
      Dictionary<string, ICellStyle> styles = new Dictionary<string, ICellStyle>();
      for (int s = 0; s < sheets.Count; s++)
      {
        ISheet sheet = book.CreateSheet(sheetNames[s]);
        CManagedLFRAWorkSheet ws = sheets[s];
        Dictionary<int, string> ids = new Dictionary<int, string>();
        if (ws.Count > 0)
          foreach (CManagedLFRACellData cell in ((CManagedLFRAColumnData)ws[0]).ColData)
            ids[cell.RowNo] = cell.Value;
        for (int c = 0; c < ws.Count; c++)
        {
          CManagedLFRAColumnData column = (CManagedLFRAColumnData)ws[c];
          GetRow(sheet, m_StartRow).CreateCell(m_StartColumn + c).SetCellValue(column.ColHead.Name);
          bool unitDependent = IsUnitDependent(s + 1, column.ColHead.Name, c);
          foreach (CManagedLFRACellData data in column.ColData)
          {
            string id;
            ids.TryGetValue(data.RowNo, out id);
            ICell cell = GetRow(sheet, m_StartRow + 1 + data.RowNo).CreateCell(m_StartColumn + c);
            double number;
            if (unitDependent && id != null && header.cableIdsWithMismatchedUnit != null && header.cableIdsWithMismatchedUnit.Contains(id))
              cell.SetCellValue(data.Value + header.mismatchedUnit);
            else if (double.TryParse(data.Value, NumberStyles.Float, m_MachineCI, out number))
              cell.SetCellValue(number);
            else
              cell.SetCellValue(data.Value);
            CellColorOverride colors;
            if (id != null && header.cableColorOverride != null && header.cableColorOverride.TryGetValue(new WorksheetCellLocation(s, id, c), out colors))
              cell.CellStyle = GetStyle(book, styles, colors);
          }
        }
      }
      using (FileStream stream = new FileStream(m_ExcelFileNamePath, FileMode.Create, FileAccess.Write))
        book.Write(stream);
      if (m_OpenFileUnderExcel)
        System.Diagnostics.Process.Start(m_ExcelFileNamePath);
    }

    /// <summary>The first sheet: the header's run info, constants, output types and units, a label and a value a row.</summary>
    private void WriteRunInfo(XSSFWorkbook book, CableManagerHeaderInfo header)
    {
      ISheet sheet = book.CreateSheet("Run Info");
      object[] rows =
      {
        "Version", header.version, "Project", header.project, "Location", header.location, "Contract", header.contract,
        "Engineer", header.engineer, "File Name", header.filename, "Date", header.date, "Revision", header.revision,
        "Configuration", header.config, "AC/DC", header.AcOrDc == 0 ? "AC" : "DC", "3 Ph", header.threePhase, "1 Ph", header.onePhase,
        "LV Cutoff", header.lvCheck ? (object)header.lvVal : "", "MV Cutoff Min", header.mvCheck ? (object)header.mvValLow : "",
        "MV Cutoff Max", header.mvCheck ? (object)header.mvValHigh : "", "HV Cutoff", header.hvCheck ? (object)header.hvVal : "",
        "Equipment Cutoff", header.eqCheck ? (object)header.eqVal : "", "Branch", header.branch, "Equipment", header.equipment,
        "UGS", header.ugs, "Voltage Unit", header.voltageUnit, "Length Unit", header.lengthUnit,
      };
      for (int i = 0; i < rows.Length; i += 2)
      {
        IRow row = sheet.CreateRow(i / 2);
        row.CreateCell(0).SetCellValue((string)rows[i]);
        object value = rows[i + 1];
        if (value is double)
          row.CreateCell(1).SetCellValue((double)value);
        else if (value is bool)
          row.CreateCell(1).SetCellValue((bool)value);
        else
          row.CreateCell(1).SetCellValue(Convert.ToString(value, m_EnglishCI));
      }
    }

    private static IRow GetRow(ISheet sheet, int index)
    {
      return sheet.GetRow(index) ?? sheet.CreateRow(index);
    }

    /// <summary>One cell style a colour combination (a workbook holds a limited number of styles).</summary>
    private static ICellStyle GetStyle(XSSFWorkbook book, Dictionary<string, ICellStyle> styles, CellColorOverride colors)
    {
      string key = (colors.OverrideForground ? colors.Forground.ToArgb().ToString() : "-") + "/" + (colors.OverrideBackground ? colors.Background.ToArgb().ToString() : "-");
      ICellStyle style;
      if (styles.TryGetValue(key, out style))
        return style;
      XSSFCellStyle xstyle = (XSSFCellStyle)book.CreateCellStyle();
      if (colors.OverrideForground)
      {
        XSSFFont font = (XSSFFont)book.CreateFont();
        font.SetColor(ToXssf(colors.Forground));
        xstyle.SetFont(font);
      }
      if (colors.OverrideBackground)
      {
        xstyle.SetFillForegroundColor(ToXssf(colors.Background));
        xstyle.FillPattern = FillPattern.SolidForeground;
      }
      styles[key] = xstyle;
      return xstyle;
    }

    private static XSSFColor ToXssf(Color color)
    {
      return new XSSFColor(new byte[] { color.R, color.G, color.B });
    }
  }
}
