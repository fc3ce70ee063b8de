// Stand-in: plain declarations of the core types of the old Excel COM interop (namespace Excel)
// and of the Office (Microsoft.Office.Core) and VBE types it names. Part 048 holds the rest of
// that interop and compiles against these; they carry no members and no COM binding. Code that
// drives a workbook uses the working stand-in in stubs/Microsoft.Office.Interop.Excel.
namespace Excel
{
    public interface Application { }
    public interface Border { }
    public interface Characters { }
    public interface ChartFillFormat { }
    public interface ChartObject { }
    public interface CheckBox { }
    public interface ColorFormat { }
    public interface Comment { }
    public interface CubeField { }
    public interface DocEvents_Event { }
    public interface Filter { }
    public interface Global { }
    public interface GroupObject { }
    public interface Interior { }
    public interface Menu { }
    public interface MenuBar { }
    public interface MenuItem { }
    public interface Module { }
    public interface PivotCache { }
    public interface PivotCaches { }
    public interface PivotTable { }
    public interface Range { }
    public interface Shape { }
    public interface ShapeRange { }
    public interface Spinner { }
    public interface VPageBreaks { }
    public interface Window { }
    public interface Workbook { }
    public interface WorkbookEvents_Event { }
    public interface Worksheet { }
    public interface XmlMap { }
    public interface XmlSchema { }
    public interface _Global { }
    public interface _Workbook { }
    public interface _Worksheet { }

    public enum XlColorIndex { }
    public enum XlCopyPictureFormat { xlPicture = -4147 }
    public enum XlCreator { }
    public enum XlDataLabelPosition { }
    public enum XlDirection { }
    public enum XlFileAccess { }
    public enum XlLinkInfo { }
    public enum XlLinkType { xlLinkTypeExcelLinks = 1 }
    public enum XlMarkerStyle { }
    public enum XlPageBreak { }
    public enum XlPageBreakExtent { }
    public enum XlPictureAppearance { xlPrinter = 2 }
    public enum XlPriority { xlPriorityNormal = -4143 }
    public enum XlRunAutoMacro { }
    public enum XlSaveAsAccessMode { xlNoChange = 1 }
    public enum XlSummaryColumn { }
    public enum XlSummaryRow { }
    public enum XlXLMMacroType { }
    public enum XlXmlImportResult { }
}

namespace Microsoft.Office.Core
{
    public interface CommandBar { }
    public interface CommandBarButton { }
    public interface CommandBarComboBox { }
    public interface _IMsoDispObj { }

    public enum MsoArrowheadLength { }
    public enum MsoArrowheadStyle { }
    public enum MsoArrowheadWidth { }
    public enum MsoEncoding { }
    public enum MsoLineDashStyle { }
    public enum MsoLineStyle { }
    public enum MsoPatternType { }
    public enum MsoTriState { }
}

namespace Microsoft.Vbe.Interop
{
    public interface VBE { }
}
