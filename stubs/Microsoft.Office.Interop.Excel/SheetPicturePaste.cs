// Stand-in of the Excel object model, continued: the selection of a sheet, pasting a picture from
// the clipboard at the selected cell, the active window's gridlines and XlSheetType.
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using NPOI.SS.UserModel;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlSheetType { xlChart = -4109, xlDialogSheet = -4116, xlExcel4IntlMacroSheet = 4, xlExcel4MacroSheet = 3, xlWorksheet = -4167 }

    public partial class Range
    {
        /// <summary>Makes this range the sheet's selection, where Paste puts the clipboard.</summary>
        public object Select() { Ws.Selection = this; return true; }
    }

    public partial class Worksheet
    {
        internal Range Selection;
        public Application Application { get { return Book.Application; } }
        /// <summary>Makes this sheet the active one of its workbook.</summary>
        public void Select(object Replace = null) { Book.Sheets.ActiveIndex = Index - 1; }

        /// <summary>Pastes a picture of the clipboard with its top left corner at the selected cell.</summary>
        public void Paste(object Destination = null, object Link = null)
        {
            Range at = Destination as Range ?? Selection ?? Range.Resolve(this, "A1");
            Image image = System.Windows.Forms.Clipboard.GetImage();
            if (image == null) return;
            byte[] png;
            using (MemoryStream ms = new MemoryStream()) { image.Save(ms, ImageFormat.Png); png = ms.ToArray(); }
            int index = Book.Book.AddPicture(png, PictureType.PNG);
            IDrawing drawing = Sheet.CreateDrawingPatriarch();
            IClientAnchor anchor = Book.Book.GetCreationHelper().CreateClientAnchor();
            anchor.Row1 = at.R1 - 1;
            anchor.Col1 = at.C1 - 1;
            drawing.CreatePicture(anchor, index).Resize();
        }
    }

    public partial class Sheets
    {
        public object get_Item(object Index) { return this[Index]; }
    }

    public partial class Application
    {
        public bool UserControl { get; set; }
        /// <summary>The window of the active workbook; its gridline switch is that of the active sheet.</summary>
        public Window ActiveWindow { get { return new Window(this); } }
    }

    public class Window
    {
        private readonly Application m_App;
        internal Window(Application app) { m_App = app; }
        private ISheet ActiveSheet()
        {
            Workbook wb = m_App.ActiveWorkbook;
            if (wb == null || wb.Book.NumberOfSheets == 0) return null;
            return wb.Book.GetSheetAt(System.Math.Min(wb.Sheets.ActiveIndex, wb.Book.NumberOfSheets - 1));
        }
        public bool DisplayGridlines
        {
            get { ISheet s = ActiveSheet(); return s == null || s.DisplayGridlines; }
            set { ISheet s = ActiveSheet(); if (s != null) s.DisplayGridlines = value; }
        }
    }
}
