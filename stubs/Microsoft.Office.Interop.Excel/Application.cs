// Stand-in of the Excel object model (Application, Workbooks, Workbook, Sheets, Worksheet) over NPOI:
// workbooks live in memory and are read from and written to .xls (HSSF) or .xlsx (XSSF) files.
// There is no Excel window: Visible and DisplayAlerts are kept as plain settings.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace Microsoft.Office.Interop.Excel
{
    public partial class Application
    {
        private readonly Workbooks m_Workbooks;

        public Application() { m_Workbooks = new Workbooks(this); }

        public Workbooks Workbooks { get { return m_Workbooks; } }
        public Workbook ActiveWorkbook { get { return m_Workbooks.Active; } }
        public Sheets Worksheets { get { return ActiveWorkbook == null ? null : ActiveWorkbook.Worksheets; } }
        /// <summary>The object-model version this stand-in follows (Excel 2010).</summary>
        public string Version { get { return "14.0"; } }
        public bool Visible { get { return m_Visible; } set { m_Visible = value; if (value && !Shown.Contains(this)) Shown.Add(this); } }
        public bool DisplayAlerts { get; set; } = true;
        public void Quit() { m_Workbooks.Clear(); }
    }

    public class ApplicationClass : Application { }

    public partial class Workbooks : IEnumerable
    {
        private readonly List<Workbook> m_List = new List<Workbook>();
        internal Workbook Active;

        internal Workbooks(Application app) { Application = app; }

        public Application Application { get; private set; }
        public int Count { get { return m_List.Count; } }
        public Workbook this[object Index]
        {
            get
            {
                if (Index is string)
                    return m_List.Find(w => string.Equals(w.Name, (string)Index, StringComparison.OrdinalIgnoreCase)) ?? throw new COMException("Workbook not found: " + Index);
                return m_List[Convert.ToInt32(Index) - 1];
            }
        }

        /// <summary>A new workbook of three empty sheets, as Excel makes it.</summary>
        public Workbook Add(object Template = null)
        {
            IWorkbook book;
            string tmpl = Template as string;
            if (!string.IsNullOrEmpty(tmpl))
            {
                book = Workbook.Read(tmpl);
            }
            else
            {
                book = new HSSFWorkbook();
                for (int i = 1; i <= 3; i++) book.CreateSheet("Sheet" + i);
            }
            return Register(new Workbook(this, book, null));
        }

        public Workbook Open(string Filename, object UpdateLinks = null, object ReadOnly = null, object Format = null, object Password = null,
            object WriteResPassword = null, object IgnoreReadOnlyRecommended = null, object Origin = null, object Delimiter = null,
            object Editable = null, object Notify = null, object Converter = null, object AddToMru = null, object Local = null, object CorruptLoad = null)
        {
            string path = Path.GetFullPath(Filename);
            return Register(new Workbook(this, Workbook.Read(path), path));
        }

        private Workbook Register(Workbook wb)
        {
            m_List.Add(wb);
            Active = wb;
            return wb;
        }

        internal void Remove(Workbook wb)
        {
            m_List.Remove(wb);
            if (Active == wb) Active = m_List.Count > 0 ? m_List[m_List.Count - 1] : null;
        }

        internal void Clear() { m_List.Clear(); Active = null; }

        public IEnumerator GetEnumerator() { return m_List.ToArray().GetEnumerator(); }
    }

    public class Workbook
    {
        private readonly Workbooks m_Owner;
        private readonly Sheets m_Sheets;
        private string m_Path;
        private readonly Dictionary<string, ICellStyle> m_Styles = new Dictionary<string, ICellStyle>();
        private readonly Dictionary<string, IFont> m_Fonts = new Dictionary<string, IFont>();

        internal Workbook(Workbooks owner, IWorkbook book, string path)
        {
            m_Owner = owner;
            Book = book;
            m_Path = path;
            m_Sheets = new Sheets(this);
        }

        internal IWorkbook Book { get; private set; }

        internal static IWorkbook Read(string path)
        {
            using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                return WorkbookFactory.Create(fs);
        }

        public Application Application { get { return m_Owner.Application; } }
        public Sheets Worksheets { get { return m_Sheets; } }
        public Sheets Sheets { get { return m_Sheets; } }
        public string FullName { get { return m_Path ?? Name; } }
        public string Name { get { return m_Path == null ? "Book" + (m_Owner.Count) : Path.GetFileName(m_Path); } }
        public bool Saved { get; set; }

        public void Save()
        {
            if (m_Path == null) throw new COMException("The workbook has no file yet: use SaveAs.");
            Write(m_Path);
        }

        public void SaveAs(object Filename = null, object FileFormat = null, object Password = null, object WriteResPassword = null,
            object ReadOnlyRecommended = null, object CreateBackup = null, XlSaveAsAccessMode AccessMode = XlSaveAsAccessMode.xlNoChange,
            object ConflictResolution = null, object AddToMru = null, object TextCodepage = null, object TextVisualLayout = null, object Local = null)
        {
            string name = Filename as string;
            if (string.IsNullOrEmpty(name)) { Save(); return; }
            m_Path = Path.GetFullPath(name);
            Write(m_Path);
        }

        public void Close(object SaveChanges = null, object Filename = null, object RouteWorkbook = null)
        {
            if (SaveChanges is bool && (bool)SaveChanges)
            {
                string name = Filename as string;
                if (!string.IsNullOrEmpty(name)) SaveAs(name); else Save();
            }
            m_Owner.Remove(this);
        }

        private void Write(string path)
        {
            using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write))
                Book.Write(fs, true);
            Saved = true;
        }

        /// <summary>The style that is <paramref name="from"/> changed by <paramref name="change"/> (shared between cells, since .xls holds at most 4000).</summary>
        internal ICellStyle Style(ICellStyle from, string key, Action<ICellStyle> change)
        {
            string k = from.Index + "|" + key;
            ICellStyle st;
            if (!m_Styles.TryGetValue(k, out st))
            {
                st = Book.CreateCellStyle();
                st.CloneStyleFrom(from);
                change(st);
                m_Styles[k] = st;
            }
            return st;
        }

        internal IFont Font(IFont from, string key, Action<IFont> change)
        {
            string k = from.Index + "|" + key;
            IFont f;
            if (!m_Fonts.TryGetValue(k, out f))
            {
                f = Book.CreateFont();
                f.FontName = from.FontName;
                f.FontHeight = from.FontHeight;
                f.IsBold = from.IsBold;
                f.IsItalic = from.IsItalic;
                f.Underline = from.Underline;
                f.IsStrikeout = from.IsStrikeout;
                f.TypeOffset = from.TypeOffset;
                f.Color = from.Color;
                change(f);
                m_Fonts[k] = f;
            }
            return f;
        }

        /// <summary>The workbook colour nearest to an OLE (0x00BBGGRR) colour.</summary>
        internal short Color(int ole)
        {
            byte r = (byte)(ole & 0xFF), g = (byte)((ole >> 8) & 0xFF), b = (byte)((ole >> 16) & 0xFF);
            HSSFWorkbook h = Book as HSSFWorkbook;
            if (h != null)
            {
                NPOI.HSSF.Util.HSSFColor c = h.GetCustomPalette().FindSimilarColor(r, g, b);
                return c.Indexed;
            }
            short best = IndexedColors.Black.Index;
            int dist = int.MaxValue;
            foreach (KeyValuePair<int, NPOI.HSSF.Util.HSSFColor> e in NPOI.HSSF.Util.HSSFColor.GetIndexHash())
            {
                byte[] t = e.Value.RGB;
                int d = (t[0] - r) * (t[0] - r) + (t[1] - g) * (t[1] - g) + (t[2] - b) * (t[2] - b);
                if (d < dist) { dist = d; best = (short)e.Key; }
            }
            return best;
        }
    }

    public partial class Sheets : IEnumerable
    {
        private readonly Workbook m_Book;
        private readonly Dictionary<ISheet, Worksheet> m_Wrappers = new Dictionary<ISheet, Worksheet>();
        internal int ActiveIndex;

        internal Sheets(Workbook book) { m_Book = book; }

        public int Count { get { return m_Book.Book.NumberOfSheets; } }

        /// <summary>A sheet by 1-based position or by name.</summary>
        [System.Runtime.CompilerServices.IndexerName("Entry")]
        public object this[object Index]
        {
            get
            {
                int i;
                if (Index is string)
                {
                    i = m_Book.Book.GetSheetIndex((string)Index);
                    if (i < 0) throw new COMException("Sheet not found: " + Index);
                }
                else
                {
                    i = Convert.ToInt32(Index) - 1;
                    if (i < 0 || i >= Count) throw new COMException("Sheet index out of range: " + Index);
                }
                return Wrap(m_Book.Book.GetSheetAt(i));
            }
        }

        internal Worksheet Wrap(ISheet sheet)
        {
            Worksheet ws;
            if (!m_Wrappers.TryGetValue(sheet, out ws))
            {
                ws = new Worksheet(m_Book, sheet);
                m_Wrappers[sheet] = ws;
            }
            return ws;
        }

        /// <summary>New empty sheets before Before, after After, or else before the active sheet; the last one added becomes active.</summary>
        public object Add(object Before = null, object After = null, object Count = null, object Type = null)
        {
            int n = Count == null || Count == System.Type.Missing ? 1 : Convert.ToInt32(Count);
            Worksheet added = null;
            for (int k = 0; k < n; k++)
            {
                int pos = Before is Worksheet ? ((Worksheet)Before).Index - 1 : After is Worksheet ? ((Worksheet)After).Index : Math.Min(ActiveIndex, this.Count);
                int num = 1;
                while (m_Book.Book.GetSheetIndex("Sheet" + num) >= 0) num++;
                ISheet s = m_Book.Book.CreateSheet("Sheet" + num);
                m_Book.Book.SetSheetOrder(s.SheetName, pos);
                ActiveIndex = pos;
                added = Wrap(s);
            }
            return added;
        }

        public IEnumerator GetEnumerator()
        {
            List<Worksheet> all = new List<Worksheet>();
            for (int i = 0; i < Count; i++) all.Add(Wrap(m_Book.Book.GetSheetAt(i)));
            return all.GetEnumerator();
        }
    }

    public interface _Worksheet
    {
        string Name { get; set; }
    }

    public partial class Worksheet : _Worksheet
    {
        private readonly Workbook m_Book;

        internal Worksheet(Workbook book, ISheet sheet) { m_Book = book; Sheet = sheet; }

        internal ISheet Sheet { get; private set; }
        internal Workbook Book { get { return m_Book; } }

        public Workbook Parent { get { return m_Book; } }
        public int Index { get { return m_Book.Book.GetSheetIndex(Sheet) + 1; } }

        public string Name
        {
            get { return Sheet.SheetName; }
            set { m_Book.Book.SetSheetName(m_Book.Book.GetSheetIndex(Sheet), value); }
        }

        /// <summary>All cells of the sheet; index it with [row, column].</summary>
        public Range Cells { get { return new Range(this, 1, 1, Range.MaxRows, Range.MaxCols); } }

        public Range Rows { get { return Cells; } }
        public Range Columns { get { return new Range(this, 1, 1, Range.MaxRows, Range.MaxCols) { ByColumn = true }; } }

        /// <summary>A range from an address ("A1", "B2:D7") or a cell, up to a second address or cell.</summary>
        public Range get_Range(object Cell1, object Cell2 = null)
        {
            Range a = Range.Resolve(this, Cell1);
            if (Cell2 == null || Cell2 == System.Type.Missing) return a;
            Range b = Range.Resolve(this, Cell2);
            return new Range(this, Math.Min(a.R1, b.R1), Math.Min(a.C1, b.C1), Math.Max(a.R2, b.R2), Math.Max(a.C2, b.C2));
        }


        /// <summary>Copies the sheet before Before or after After, in that sheet's workbook (a new one if neither is given).</summary>
        public void Copy(object Before = null, object After = null)
        {
            Worksheet anchor = (Before as Worksheet) ?? (After as Worksheet);
            Workbook dest = anchor != null ? anchor.Book : m_Book.Application.Workbooks.Add();
            string name = Name;
            for (int n = 2; dest.Book.GetSheetIndex(name) >= 0; n++) name = string.Format("{0} ({1})", Name, n);
            ISheet copy;
            if (dest == m_Book)
            {
                copy = m_Book.Book.CloneSheet(m_Book.Book.GetSheetIndex(Sheet));
                m_Book.Book.SetSheetName(m_Book.Book.GetSheetIndex(copy), name);
            }
            else if (Sheet is HSSFSheet && dest.Book is HSSFWorkbook)
            {
                ((HSSFSheet)Sheet).CopyTo((HSSFWorkbook)dest.Book, name, true, true);
                copy = dest.Book.GetSheet(name);
            }
            else if (Sheet is XSSFSheet && dest.Book is XSSFWorkbook)
            {
                ((XSSFSheet)Sheet).CopyTo((XSSFWorkbook)dest.Book, name, true, true);
                copy = dest.Book.GetSheet(name);
            }
            else
            {
                throw new COMException("A sheet is copied only between workbooks of one file format.");
            }
            if (anchor != null)
            {
                int pos = anchor.Index - 1 + (Before is Worksheet ? 0 : 1);
                if (dest.Book.GetSheetIndex(copy) < pos) pos--;
                dest.Book.SetSheetOrder(copy.SheetName, pos);
            }
        }

        public void Delete()
        {
            if (m_Book.Book.NumberOfSheets == 1) throw new COMException("A workbook must contain at least one visible worksheet.");
            m_Book.Book.RemoveSheetAt(m_Book.Book.GetSheetIndex(Sheet));
        }
    }
}
