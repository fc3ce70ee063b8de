// Excel stand-in, continued (Excel data exchange, 005): a cell by get_Item, clearing
// values or values and formats, copying a range and pasting its values or formats, the merged area
// of a cell, hyperlinks to a place in the workbook, activating a sheet, and the application's
// remote-request switch, window place and arrangement (there are no windows: these are kept), and
// the sessions made visible, which stay open for the user.
using System;
using System.Collections.Generic;
using NPOI.SS.UserModel;
using NPOI.SS.Util;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlPasteType { xlPasteAll = -4104, xlPasteFormats = -4122, xlPasteValues = -4163, xlPasteFormulas = -4123 }
    public enum XlPasteSpecialOperation { xlPasteSpecialOperationNone = -4142, xlPasteSpecialOperationAdd = 2 }
    public enum XlWindowState { xlMaximized = -4137, xlMinimized = -4140, xlNormal = -4143 }
    public enum XlArrangeStyle { xlArrangeStyleCascade = 7, xlArrangeStyleHorizontal = -4128, xlArrangeStyleTiled = 1, xlArrangeStyleVertical = -4166 }

    public partial class Application
    {
        private bool m_Visible;
        /// <summary>
        /// The Excel sessions made visible in this process, latest last: what a user would see left
        /// open on the screen when a program hands its workbooks over to the user.
        /// </summary>
        public static readonly List<Application> Shown = new List<Application>();
        /// <summary>The range last copied, which PasteSpecial pastes.</summary>
        internal Range CopiedRange;
        public bool IgnoreRemoteRequests { get; set; }
        public XlWindowState WindowState { get; set; } = XlWindowState.xlNormal;
        public double Left { get; set; }
        public double Top { get; set; }
        public double Width { get; set; } = 800;
        public double Height { get; set; } = 600;
        /// <summary>The room a window may take: that of the primary screen, in points.</summary>
        public double UsableWidth { get { return System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width * 0.75; } }
        public double UsableHeight { get { return System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height * 0.75; } }
        public Windows Windows { get { return new Windows(this); } }
    }

    public class Windows
    {
        private readonly Application m_App;
        internal Windows(Application app) { m_App = app; }
        public XlArrangeStyle Arrangement { get; private set; }
        public object Arrange(XlArrangeStyle ArrangeStyle = XlArrangeStyle.xlArrangeStyleTiled, object ActiveWorkbook = null, object SyncHorizontal = null, object SyncVertical = null)
        {
            Arrangement = ArrangeStyle;
            return true;
        }
    }

    public partial class Worksheet
    {
        /// <summary>Makes this sheet the active one of its workbook.</summary>
        public void Activate() { Book.Sheets.ActiveIndex = Index - 1; }
    }

    public partial class Range
    {
        public object get_Item(object RowIndex, object ColumnIndex = null) { return this[RowIndex, ColumnIndex]; }

        /// <summary>Empties the cells' values and gives them the workbook's default format.</summary>
        public object Clear()
        {
            ClearContents();
            for (int r = R1; r <= Math.Min(R2, LastRow); r++)
                for (int c = C1; c <= C2; c++)
                {
                    ICell cell = Cell(r, c, false);
                    if (cell != null) cell.CellStyle = Ws.Book.Book.GetCellStyleAt(0);
                }
            return true;
        }

        /// <summary>Empties the cells' values; their formats stay.</summary>
        public object ClearContents()
        {
            for (int r = R1; r <= Math.Min(R2, LastRow); r++)
                for (int c = C1; c <= C2; c++)
                {
                    ICell cell = Cell(r, c, false);
                    if (cell != null) cell.SetCellType(CellType.Blank);
                }
            return true;
        }

        /// <summary>Copies the range to Destination (values and formats), or keeps it for PasteSpecial.</summary>
        public object Copy(object Destination = null)
        {
            Range dest = Destination as Range;
            if (dest == null)
            {
                Ws.Application.CopiedRange = this;
                return true;
            }
            PasteFrom(this, dest, true, true);
            return true;
        }

        /// <summary>Pastes the copied range here, repeated over this range: values, formats or both.</summary>
        public object PasteSpecial(XlPasteType Paste = XlPasteType.xlPasteAll, XlPasteSpecialOperation Operation = XlPasteSpecialOperation.xlPasteSpecialOperationNone, object SkipBlanks = null, object Transpose = null)
        {
            Range from = Ws.Application.CopiedRange;
            if (from == null) throw new System.Runtime.InteropServices.COMException("Nothing was copied.");
            PasteFrom(from, this, Paste != XlPasteType.xlPasteFormats, Paste == XlPasteType.xlPasteAll || Paste == XlPasteType.xlPasteFormats);
            return true;
        }

        private static void PasteFrom(Range from, Range to, bool values, bool formats)
        {
            int rows = from.R2 - from.R1 + 1, cols = from.C2 - from.C1 + 1;
            int toR2 = Math.Max(to.R2, to.R1 + rows - 1), toC2 = Math.Max(to.C2, to.C1 + cols - 1);
            bool sameBook = from.Ws.Book == to.Ws.Book;
            for (int r = to.R1; r <= toR2; r++)
                for (int c = to.C1; c <= toC2; c++)
                {
                    ICell src = from.Cell(from.R1 + (r - to.R1) % rows, from.C1 + (c - to.C1) % cols, false);
                    ICell dst = to.Cell(r, c, src != null);
                    if (dst == null) continue;
                    if (values)
                    {
                        if (src == null) dst.SetCellType(CellType.Blank);
                        else to.Set(dst, from.Get(src));
                    }
                    if (formats && src != null)
                    {
                        if (sameBook) dst.CellStyle = src.CellStyle;
                        else
                        {
                            ICellStyle s = to.Ws.Book.Book.CreateCellStyle();
                            s.CloneStyleFrom(src.CellStyle);
                            dst.CellStyle = s;
                        }
                    }
                }
        }

        /// <summary>The merged area holding the range's top left cell, else that cell.</summary>
        public Range MergeArea
        {
            get
            {
                for (int i = 0; i < Ws.Sheet.NumMergedRegions; i++)
                {
                    CellRangeAddress a = Ws.Sheet.GetMergedRegion(i);
                    if (a.IsInRange(R1 - 1, C1 - 1))
                        return new Range(Ws, a.FirstRow + 1, a.FirstColumn + 1, a.LastRow + 1, a.LastColumn + 1);
                }
                return new Range(Ws, R1, C1, R1, C1);
            }
        }

        public Hyperlinks Hyperlinks { get { return new Hyperlinks(this); } }
    }

    public class Hyperlinks
    {
        private readonly Range m_Range;
        internal Hyperlinks(Range range) { m_Range = range; }

        /// <summary>
        /// A link at the anchor's top left cell: to Address (a file or URL) or, when Address is
        /// empty, to SubAddress in the workbook ("Sheet!A1"); the cell shows TextToDisplay.
        /// </summary>
        public object Add(object Anchor, string Address, object SubAddress = null, object ScreenTip = null, object TextToDisplay = null)
        {
            Range at = Anchor as Range ?? m_Range;
            ICell cell = at.Cell(at.R1, at.C1, true);
            bool inBook = string.IsNullOrEmpty(Address);
            IHyperlink link = at.Ws.Book.Book.GetCreationHelper().CreateHyperlink(inBook ? HyperlinkType.Document : HyperlinkType.Url);
            link.Address = inBook ? Convert.ToString(SubAddress) : Address;
            cell.Hyperlink = link;
            if (TextToDisplay != null && TextToDisplay != Type.Missing)
                cell.SetCellValue(Convert.ToString(TextToDisplay));
            return link;
        }
    }
}
