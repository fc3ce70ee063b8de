/*
 * Builds an Excel panel-schedule report from a panel database by driving Excel through COM
 * interop. Main allows one running instance, reads the database and template paths from the
 * command line, lets the user pick templates in a Formats dialog and then calls CreateXLReport.
 * CreateXLReport copies the first template to an .xls named after the panel and adds one sheet for
 * each further template. For each template a metadata XML file describes cells and formats, and
 * the Fill methods run in a fixed order, each placing its block below the last through the shared
 * m_DataStartRow and m_DataEndRow cursor. Database tables are read through OleDb and cached by
 * name, and the thread culture switches between the machine culture and en-US when Excel's version
 * string could only be parsed in en-US.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Excel = Microsoft.Office.Interop.Excel;

namespace TelmeRo
{
    /// <summary>
    /// An instance serves one run started by Main on its STA thread. Its fields carry state between
    /// calls, so each Fill method depends on the row cursor, layout and metadata that earlier calls
    /// left behind.
    /// </summary>
    public class PanelXLRep
    {
        /// <summary>
        /// Layout names returned by GetInBuiltFormulaVal for the Layout field. STD_LAYOUT selects
        /// the Std metadata tables and two circuits per sheet row; any other value selects the Col
        /// tables.
        /// </summary>
        private const string STD_LAYOUT = "Standard";
        private const string COL_LAYOUT = "Column";
        /// <summary>
        /// Format string for every error box; {0} receives the exception message.
        /// </summary>
        private const string ERR_MSG = "Unexpected error message: {0}\r\n\r\nUnable to create report.";
        private const string EXCEL_MSG = "Unable to start Microsoft Excel. NORRITIX Panel Reporter requires Microsoft Office XP or higher version.";

        /// <summary>
        /// Decimal separator in strings written by XmlConvert; Localize swaps it for the current
        /// culture's separator.
        /// </summary>
        private static string m_ClassicDecimal = ".";

        private string m_AppName;
        private string m_PanelDBName;
        private string m_TemplateLoc;
        /// <summary>
        /// Full paths of the chosen templates. The first becomes the report file and each later one
        /// adds a sheet to it; each needs a matching &lt;name&gt;_Metadata.xml beside it.
        /// </summary>
        private string[] m_MelnetorXLTemplates;
        /// <summary>
        /// Created anew for each template by CreatePanelDataSource, and opened and closed around
        /// each uncached read in GetSourceTable.
        /// </summary>
        private OleDbConnection m_conPanelDB;
        /// <summary>
        /// Metadata of the current template. It is reloaded for every template, so the position
        /// columns added by CreateRowColColumns are always added to fresh tables.
        /// </summary>
        private DataSet m_dsMetadata;
        /// <summary>
        /// Cache of database tables keyed by table or query name. It is created on first use and
        /// never cleared, so every template in a run reuses the first read of each table.
        /// </summary>
        private Hashtable m_htRepTables;
        /// <summary>
        /// First and last sheet rows of the section being filled. Each Fill method reads the
        /// m_DataEndRow left by the one before it to place its own block, so the call order in
        /// CreateXLReport matters.
        /// </summary>
        private int m_DataStartRow;
        private int m_DataEndRow;
        /// <summary>
        /// Standard or Column once CreateXLReport has resolved the Layout field.
        /// </summary>
        private string m_Layout;
        /// <summary>
        /// 3Ph, 1Ph2W or 1Ph3W, set by SetShortPhaseAndWire and used in sheet names and metadata
        /// table names.
        /// </summary>
        private string m_ShortPhAndW;
        /// <summary>
        /// Stays null unless CheckExcelVersion had to switch to en-US. When it is set, database
        /// reads run under m_MachineCI and Excel work runs under this culture.
        /// </summary>
        private CultureInfo m_EnglishCI;
        /// <summary>
        /// True when the Jet provider failed to open the file and the SQL Server Compact provider
        /// is used instead; FillConLoadTypeSumSection uses it to pick the SQL dialect.
        /// </summary>
        private bool m_SQLCE;
        private Excel.Application m_XLApp;
        private Excel.Workbooks m_XLWBs;
        /// <summary>
        /// Thread culture captured when the object is built, before any switch to en-US, so that it
        /// can be restored later.
        /// </summary>
        private CultureInfo m_MachineCI = Thread.CurrentThread.CurrentCulture;

        /// <summary>
        /// Named kernel event used only as a single-instance marker.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "CreateEvent")]
        private static extern int CreateEvent([MarshalAs(UnmanagedType.Struct)] ref SECURITY_ATTRIBUTES lpEventAttributes, int bManualReset, int bInitialState, string lpName);

        [DllImport("kernel32.dll", EntryPoint = "GetLastError")]
        private static extern int GetLastError();

        /// <summary>
        /// Only names and the table cache start out empty; the database path and template folder
        /// come later from ProcessArgs.
        /// </summary>
        public PanelXLRep()
        {
            m_AppName = "NORRITIX Panel Excel Report";
            m_PanelDBName = string.Empty;
            m_TemplateLoc = string.Empty;
            m_htRepTables = null;
        }

        /// <summary>
        /// Excel interop and the WinForms dialog both need a single-threaded apartment.
        /// </summary>
        [STAThread]
        private static void Main(string[] args)
        {
            // A second launch stops here after its message box.
            if (!CheckForExistingInstance())
            {
                return;
            }
            DialogResult result;
            PanelXLRep report = new PanelXLRep();
            // Must run before Formats is built, because the dialog receives TemplateLoc from the
            // -t argument.
            report.ProcessArgs();
            Formats formats = new Formats(report.TemplateLoc);
            result = formats.ShowDialog();
            // The template list is read before Dispose. A null list, or any dialog result other
            // than OK, skips report creation.
            report.MelnetorXLTemplates = formats.MelnetorXLTemplates;
            formats.Dispose();
            if (result == DialogResult.OK && report.MelnetorXLTemplates != null)
            {
                report.CreateXLReport();
            }
        }

        /// <summary>
        /// Creates the named event and keeps the handle open for the life of the process. A later
        /// launch therefore gets a handle to the same event, with GetLastError returning the code
        /// tested here; in that case the message is shown and the method returns false.
        /// </summary>
        private static bool CheckForExistingInstance()
        {
            SECURITY_ATTRIBUTES attributes = default(SECURITY_ATTRIBUTES);
            int handle = CreateEvent(ref attributes, 1, 0, "TelmeRo Running");
            if (handle != 0 && GetLastError() == 183)
            {
                MessageBox.Show("NORRITIX Excel Panel Report program is already running!", "NORRITIX Excel Panel Report", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            return true;
        }

        public string TemplateLoc
        {
            get { return m_TemplateLoc; }
            set { m_TemplateLoc = value; }
        }

        public string[] MelnetorXLTemplates
        {
            get { return m_MelnetorXLTemplates; }
            set { m_MelnetorXLTemplates = value; }
        }

        /// <summary>
        /// Returns true after all templates are written, and false if Excel cannot start or a data
        /// source or the Panel table cannot be read; exceptions are shown and also give false. For
        /// each template it reconnects, reads the panel, resolves layout and phase/wire, loads the
        /// metadata, gets the sheet and runs the six Fill methods in order.
        /// </summary>
        public bool CreateXLReport()
        {
            DataTable dtPanel, dtPanelH1;
            string panelID, repName, metadataFile;
            Excel.Worksheet wsRep = null;
            try
            {
                repName = string.Empty;
                if (!StartExcel())
                {
                    return false;
                }
                for (int i = 0; i < m_MelnetorXLTemplates.Length; i++)
                {
                    // Each template starts its row cursor at zero, so sections are placed from the
                    // top of that template's sheet.
                    m_DataEndRow = 0;
                    if (!CreatePanelDataSource())
                    {
                        return false;
                    }
                    // After the first template the Panel table comes from the cache, since
                    // m_htRepTables is kept across the loop.
                    dtPanel = GetSourceTable(PanelDBTables.Panel);
                    if (dtPanel == null)
                    {
                        return false;
                    }
                    // The first Panel row's Panel_ID names the report file.
                    panelID = dtPanel.Rows[0]["Panel_ID"].ToString();
                    dtPanelH1 = GetSourceTable(PanelDBTables.PanelH1);
                    // An empty Layout is treated as 0, so GetInBuiltFormulaVal maps it to
                    // Standard. Passing a null row is allowed because the Layout branch returns
                    // before any row is read.
                    m_Layout = dtPanelH1.Rows[0]["Layout"].ToString();
                    if (m_Layout == "")
                    {
                        m_Layout = "0";
                    }
                    m_Layout = GetInBuiltFormulaVal("Layout", m_Layout, "Inbuilt", null);
                    // Must run before GetXLRepWS and the Fill methods, because the sheet name and
                    // the metadata table names include m_ShortPhAndW.
                    SetShortPhaseAndWire();
                    // Only the first template creates the report file; later ones add sheets to
                    // it.
                    if (i == 0)
                    {
                        // Characters not allowed in file names are replaced; for example, Panel_ID
                        // LP/1:A gives LP_1_A.
                        char[] idChars = panelID.Trim().ToCharArray();
                        for (int c = 0; c < idChars.Length; c++)
                        {
                            if (idChars[c] == '/' || idChars[c] == '\\' || idChars[c] == ':' || idChars[c] == '*' || idChars[c] == '?' || idChars[c] == '"' || idChars[c] == '<' || idChars[c] == '>' || idChars[c] == '|')
                            {
                                idChars[c] = '_';
                            }
                        }
                        string safeID = new string(idChars);
                        // The report goes into the database file's folder; for example, ID LP-1
                        // gives LP-1.xls beside the database.
                        repName = string.Format("{0}\\{1}.xls", Path.GetDirectoryName(m_PanelDBName), safeID);
                        // Overwrites an earlier report. An IOException here, such as when that
                        // file is open in Excel, is reported by the IOException handler below.
                        File.Copy(m_MelnetorXLTemplates[i], repName, true);
                        // Clears attributes such as read-only carried over from the template, so
                        // that Excel can write the copy.
                        File.SetAttributes(repName, FileAttributes.Normal);
                    }
                    // For example, template Std.xls reads Std_Metadata.xml from the same folder.
                    metadataFile = string.Format("{0}\\{1}_Metadata.xml", Path.GetDirectoryName(m_MelnetorXLTemplates[i]), Path.GetFileNameWithoutExtension(m_MelnetorXLTemplates[i]));
                    m_dsMetadata = new DataSet("Metadata");
                    m_dsMetadata.ReadXml(metadataFile);
                    m_dsMetadata.AcceptChanges();
                    // i > 0 makes GetXLRepWS copy the template sheet into the report workbook
                    // instead of opening the report file.
                    wsRep = GetXLRepWS(m_MelnetorXLTemplates[i], repName, i > 0);
                    if (wsRep != null)
                    {
                        // This order is required. The data section sets m_DataStartRow and
                        // m_DataEndRow, the bottom section moves m_DataEndRow below itself, the
                        // summary sets it to its own last row, and the two load type sections
                        // start from there.
                        FillSchRepTopSection(wsRep);
                        FillSchRepDataSection(wsRep);
                        FillSchRepBottomSection(wsRep);
                        FillSumRepDataSection(wsRep);
                        FillConLoadTypeSumSection(wsRep);
                        FillDemandLoadTypeSumSection(wsRep);
                        ComReleaser(wsRep);
                        wsRep = null;
                    }
                }
                // Only reached when every template succeeded; the filled report stays open in the
                // visible Excel window.
                CleanupExcelRefs();
                return true;
            }
            catch (UnauthorizedAccessException ex)
            {
                MessageBox.Show(ex.Message, m_AppName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            catch (IOException)
            {
                MessageBox.Show("Panel Excel Report is already open! Please close the report and try again.", m_AppName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format(ERR_MSG, ex.Message), string.Format("{0}: CreateXLReport", m_AppName), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
        }

        /// <summary>
        /// Returns false, after a message, when Excel is missing or its Version is below 10 or
        /// cannot be read. The first parse uses the current culture. If that throws, the thread
        /// switches to en-US, m_EnglishCI is kept as the flag the rest of the class tests, and the
        /// string is parsed with invariant rules through XmlConvert.
        /// </summary>
        private bool CheckExcelVersion()
        {
            bool tooOld = false;
            if (m_XLApp == null)
            {
                tooOld = true;
            }
            else
            {
                string version = string.Empty;
                try
                {
                    version = m_XLApp.Version;
                    float ver = float.Parse(version);
                    if (ver < 10f)
                    {
                        tooOld = true;
                    }
                }
                catch
                {
                    try
                    {
                        m_EnglishCI = new CultureInfo("en-US");
                        Thread.CurrentThread.CurrentCulture = m_EnglishCI;
                        version = m_XLApp.Version;
                        float ver = XmlConvert.ToSingle(version);
                        if (ver < 10f)
                        {
                            tooOld = true;
                        }
                    }
                    catch
                    {
                        MessageBox.Show(EXCEL_MSG, string.Format("{0}: StartExcel", m_AppName), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        // Undoes the switch, since no report will be made.
                        Thread.CurrentThread.CurrentCulture = m_MachineCI;
                        return false;
                    }
                }
            }
            if (tooOld)
            {
                MessageBox.Show(EXCEL_MSG, string.Format("{0}: StartExcel", m_AppName), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // The culture is restored only when this method had switched it.
                if (m_EnglishCI != null)
                {
                    Thread.CurrentThread.CurrentCulture = m_MachineCI;
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Starts an Excel instance, checks its version and keeps its Workbooks collection in
        /// m_XLWBs, which GetXLRepWS needs. Excel is made visible so the user sees the report. Any
        /// failure while starting gives the Excel message and false.
        /// </summary>
        private bool StartExcel()
        {
            try
            {
                m_XLApp = null;
                m_XLWBs = null;
                // Always creates a new instance rather than attaching to one the user already has
                // open.
                m_XLApp = new Excel.ApplicationClass();
                if (!CheckExcelVersion())
                {
                    return false;
                }
                m_XLWBs = m_XLApp.Workbooks;
                m_XLApp.Visible = true;
                return true;
            }
            catch (Exception)
            {
                MessageBox.Show(EXCEL_MSG, string.Format("{0}: StartExcel", m_AppName), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
        }

        /// <summary>
        /// Returns the sheet to fill, named after the template file, or null after an error box.
        /// The sheet used is the one called &lt;Layout&gt;_&lt;ShortPhAndW&gt;, for example
        /// Standard_1Ph3W. With Copy false, the report file is opened and every other sheet is
        /// deleted; with Copy true, that sheet is copied from the template to the end of the report
        /// workbook.
        /// </summary>
        private Excel.Worksheet GetXLRepWS(string TemplateName, string RepName, bool Copy)
        {
            Excel.Workbook templateWB = null;
            Excel.Workbook repWB = null;
            Excel.Worksheet templateWS = null;
            Excel.Worksheet repWS = null;
            Excel.Worksheet sheet = null;
            try
            {
                string sheetName = string.Format("{0}_{1}", m_Layout, m_ShortPhAndW);
                if (Copy)
                {
                    // The report workbook is the first one opened in this Excel instance, opened
                    // by the Copy false call for the first template.
                    repWB = m_XLWBs[1];
                    templateWB = m_XLWBs.Open(TemplateName, 0, false, 5, "", "", true, Excel.XlPlatform.xlWindows, "\t", true, false, 0, true, Type.Missing, Type.Missing);
                    templateWS = (Excel.Worksheet)templateWB.Worksheets[sheetName];
                    // Passing After places the new sheet behind the current last sheet, which the
                    // last-sheet lookup below then picks.
                    templateWS.Copy(Type.Missing, repWB.Sheets[repWB.Sheets.Count]);
                    // Closed without saving, so the template file is left unchanged.
                    templateWB.Close(false, Type.Missing, Type.Missing);
                }
                else
                {
                    repWB = m_XLWBs.Open(RepName, 0, false, 5, "", "", true, Excel.XlPlatform.xlWindows, "\t", true, false, 0, true, Type.Missing, Type.Missing);
                    Excel.Worksheet delSheet;
                    ArrayList sheetNames = new ArrayList();
                    // Names are gathered first and deleted afterwards, because deleting inside
                    // this index loop would shift the sheet indexes. The name comparison ignores
                    // case.
                    for (int i = 1; i <= repWB.Sheets.Count; i++)
                    {
                        sheet = (Excel.Worksheet)repWB.Sheets[i];
                        if (sheet.Name.ToUpper() != sheetName.ToUpper())
                        {
                            sheetNames.Add(sheet.Name);
                        }
                        ComReleaser(sheet);
                        sheet = null;
                    }
                    sheetNames.TrimToSize();
                    // Suppresses Excel's confirmation for each deleted sheet; alerts are turned
                    // back on after the loop.
                    m_XLApp.DisplayAlerts = false;
                    for (int i = 0; i < sheetNames.Count; i++)
                    {
                        delSheet = (Excel.Worksheet)repWB.Sheets[sheetNames[i]];
                        delSheet.Delete();
                        ComReleaser(delSheet);
                        delSheet = null;
                    }
                    m_XLApp.DisplayAlerts = true;
                }
                // After either branch the wanted sheet is the last one: either the only sheet
                // left, or the copy just appended.
                repWS = (Excel.Worksheet)repWB.Sheets[repWB.Sheets.Count];
                // Renamed after the template file; for example, Std.xls gives a sheet called Std.
                repWS.Name = Path.GetFileNameWithoutExtension(TemplateName);
                ComReleaser(templateWS);
                ComReleaser(templateWB);
                ComReleaser(repWB);
                templateWS = null;
                templateWB = null;
                repWB = null;
                // Collecting and waiting for finalizers lets the released wrappers go, so they no
                // longer hold Excel objects.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                return repWS;
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format(ERR_MSG, ex.Message), string.Format("{0}: GetXLRepWS", m_AppName), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return null;
            }
        }

        /// <summary>
        /// Calls ReleaseComObject until the count reaches zero, so the wrapper gives up all its
        /// references at once; null and non-COM objects are ignored. The object must not be used
        /// afterwards, which is why callers set their variable to null.
        /// </summary>
        private void ComReleaser(object obj)
        {
            if (obj == null)
            {
                return;
            }
            int refCount;
            do
            {
                refCount = Marshal.IsComObject(obj) ? Marshal.ReleaseComObject(obj) : 0;
            } while (refCount > 0);
        }

        /// <summary>
        /// Restores the machine culture if en-US was set. It then releases Workbooks before the
        /// Application that owns it, and forces a collection so no leftover wrappers still point at
        /// Excel.
        /// </summary>
        private void CleanupExcelRefs()
        {
            if (m_EnglishCI != null)
            {
                Thread.CurrentThread.CurrentCulture = m_MachineCI;
            }
            ComReleaser(m_XLWBs);
            ComReleaser(m_XLApp);
            m_XLWBs = null;
            m_XLApp = null;
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        /// <summary>
        /// Applies each layout row's ColFormat to its column from StartRow to EndRow, widened to
        /// iMergeCol when that is not -1. For example, iCol 2, iMergeCol 4 and rows 12 to 32 format
        /// B12:D32. Errors are shown and give false.
        /// </summary>
        private bool FormatCols(Excel.Worksheet wsRep, DataTable dtColDets, int StartRow, int EndRow)
        {
            try
            {
                string colFormat;
                int col, mergeCol;
                Excel.Range range;
                DataRow row;
                for (int i = 0; i < dtColDets.Rows.Count; i++)
                {
                    row = dtColDets.Rows[i];
                    col = Convert.ToInt32(row["iCol"]);
                    mergeCol = Convert.ToInt32(row["iMergeCol"]);
                    colFormat = row["ColFormat"].ToString();
                    if (mergeCol == -1)
                    {
                        range = wsRep.get_Range(wsRep.Cells[StartRow, col], wsRep.Cells[EndRow, col]);
                    }
                    else
                    {
                        range = wsRep.get_Range(wsRep.Cells[StartRow, col], wsRep.Cells[EndRow, mergeCol]);
                    }
                    FormatRange(wsRep, range, colFormat);
                    ComReleaser(range);
                    range = null;
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format(ERR_MSG, ex.Message), string.Format("{0}: FormatCols", m_AppName), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
        }

        /// <summary>
        /// Applies a format spec of KEY=VALUE items joined by |, for example
        /// HAlign=Center|DecimalPlaces=2|FontStyle=Bold. The spec is upper-cased first, so keys and
        /// values match in any case; items without = are skipped and unknown keys are ignored.
        /// Items run left to right, and BordersLineStyle acts on the range made by an earlier
        /// MergeColsUpTo or DrawOutsideBorderUpTo item, so its place in the spec matters.
        /// </summary>
        private bool FormatRange(Excel.Worksheet wsRep, Excel.Range xr, string FormatSpec)
        {
            string[] spec;
            string numberFormat, startCell, endCell, relCell, colChar, cellText, superChars;
            int decimalPlaces, endRow;
            Excel.Range mergedRange, borderTarget, outsideRange;
            Excel.XlLineStyle lineStyle;
            try
            {
                // A blank spec changes nothing and counts as success.
                if (FormatSpec.Trim().Length == 0)
                {
                    return true;
                }
                outsideRange = null;
                borderTarget = null;
                mergedRange = null;
                foreach (string item in FormatSpec.ToUpper().Split('|'))
                {
                    spec = item.Split('=');
                    if (spec.Length < 2)
                    {
                        continue;
                    }
                    switch (spec[0].Trim())
                    {
                        case "HALIGN":
                            switch (spec[1].Trim())
                            {
                                case "CENTER":
                                    xr.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                                    break;
                                case "JUSTIFY":
                                    xr.HorizontalAlignment = Excel.XlHAlign.xlHAlignJustify;
                                    break;
                                case "LEFT":
                                    xr.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                                    break;
                                case "RIGHT":
                                    xr.HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
                                    break;
                            }
                            break;
                        case "VALIGN":
                            switch (spec[1].Trim())
                            {
                                case "BOTTOM":
                                    xr.VerticalAlignment = Excel.XlVAlign.xlVAlignBottom;
                                    break;
                                case "CENTER":
                                    xr.VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
                                    break;
                                case "JUSTIFY":
                                    xr.VerticalAlignment = Excel.XlVAlign.xlVAlignJustify;
                                    break;
                                case "TOP":
                                    xr.VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                                    break;
                            }
                            break;
                        case "DECIMALPLACES":
                            decimalPlaces = Convert.ToInt32(spec[1].Trim());
                            if (decimalPlaces > 0)
                            {
                                // Builds the Excel number format by padding invariant 0.0 with
                                // zeros. For 2 places, 0.0 is padded to length 4 and gives 0.00;
                                // zero or fewer places give 0.
                                numberFormat = string.Format(CultureInfo.InvariantCulture, "{0:F1}", 0f);
                                numberFormat = numberFormat.PadRight(numberFormat.Length + decimalPlaces - 1, '0');
                            }
                            else
                            {
                                numberFormat = "0";
                            }
                            xr.NumberFormat = numberFormat;
                            break;
                        case "FORMATCATEGORY":
                            if (spec[1].Trim() == "TEXT")
                            {
                                // @ is Excel's text number format.
                                xr.NumberFormat = "@";
                            }
                            break;
                        case "MERGECOLSUPTO":
                            // Merges from the range's own address to the given column on the
                            // range's first row; for example, range B7 with value E gives B7:E7.
                            // All borders of the merged range are drawn continuous.
                            startCell = xr.get_Address(false, false, Excel.XlReferenceStyle.xlA1, Type.Missing, Type.Missing);
                            endCell = string.Format("{0}{1}", spec[1].Trim(), xr.Row);
                            mergedRange = wsRep.get_Range(startCell, endCell);
                            mergedRange.Merge(false);
                            mergedRange.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                            break;
                        case "DRAWOUTSIDEBORDERUPTO":
                            startCell = xr.get_Address(false, false, Excel.XlReferenceStyle.xlA1, Type.Missing, Type.Missing);
                            // The value RELCELL_<col><n> names the end column and a row count. For
                            // example, RELCELL_H5 on a range starting at B20 gives colChar H,
                            // endRow 20 + 5 - 1 = 24 and the box B20:H24. Only a single-letter
                            // column is read, and the box is outlined only when a BordersLineStyle
                            // item follows.
                            relCell = spec[1].Replace("RELCELL_", "").Trim();
                            colChar = relCell.Substring(0, 1);
                            endRow = xr.Row + Convert.ToInt32(relCell.Replace(colChar, " ")) - 1;
                            relCell = string.Format("{0}{1}", colChar, endRow);
                            endCell = relCell;
                            outsideRange = wsRep.get_Range(startCell, endCell);
                            break;
                        case "FONTSTYLE":
                            switch (spec[1].Trim())
                            {
                                case "BOLD":
                                    xr.Font.Bold = true;
                                    break;
                                case "ITALIC":
                                    xr.Font.Italic = true;
                                    break;
                                case "BOLDITALIC":
                                    xr.Font.Bold = true;
                                    xr.Font.Italic = true;
                                    break;
                            }
                            break;
                        case "SUPERSCRIPTCHARS":
                            // Needs text already in the cell; with no value nothing is marked.
                            if (xr.Value2 == null)
                            {
                                break;
                            }
                            // Marks the first occurrence of the characters. For example, text 20*
                            // with chars * superscripts the 3rd character, since Characters is
                            // 1-based, hence the + 1.
                            cellText = xr.Value2.ToString().ToUpper().Trim();
                            superChars = spec[1].Trim().ToUpper();
                            xr.get_Characters(cellText.IndexOf(superChars) + 1, superChars.Length).Font.Superscript = true;
                            break;
                        case "BORDERSLINESTYLE":
                            // Without an outside box, the style goes on every border of the merged
                            // range if one was made, and otherwise on the range itself.
                            if (outsideRange == null)
                            {
                                if (mergedRange != null)
                                {
                                    borderTarget = mergedRange;
                                }
                                else
                                {
                                    borderTarget = xr;
                                }
                                borderTarget.Borders.LineStyle = GetLineStyle(spec[1].Trim());
                                break;
                            }
                            lineStyle = GetLineStyle(spec[1].Trim());
                            // With an outside box only the four edges get the style, while
                            // diagonals and inner lines are cleared, so the block gets a single
                            // frame.
                            outsideRange.Borders[Excel.XlBordersIndex.xlDiagonalDown].LineStyle = Excel.XlLineStyle.xlLineStyleNone;
                            outsideRange.Borders[Excel.XlBordersIndex.xlDiagonalUp].LineStyle = Excel.XlLineStyle.xlLineStyleNone;
                            outsideRange.Borders[Excel.XlBordersIndex.xlEdgeBottom].LineStyle = lineStyle;
                            outsideRange.Borders[Excel.XlBordersIndex.xlEdgeLeft].LineStyle = lineStyle;
                            outsideRange.Borders[Excel.XlBordersIndex.xlEdgeRight].LineStyle = lineStyle;
                            outsideRange.Borders[Excel.XlBordersIndex.xlEdgeTop].LineStyle = lineStyle;
                            outsideRange.Borders[Excel.XlBordersIndex.xlInsideHorizontal].LineStyle = Excel.XlLineStyle.xlLineStyleNone;
                            outsideRange.Borders[Excel.XlBordersIndex.xlInsideVertical].LineStyle = Excel.XlLineStyle.xlLineStyleNone;
                            break;
                        case "WRAPTEXT":
                            // Convert.ToBoolean accepts TRUE or FALSE after upper-casing; other
                            // text throws, and the spec then fails with an error box.
                            xr.WrapText = Convert.ToBoolean(spec[1].Trim());
                            break;
                    }
                }
                // Only the ranges created here are released. borderTarget may point at the
                // caller's range, so it is just dropped.
                ComReleaser(mergedRange);
                mergedRange = null;
                borderTarget = null;
                ComReleaser(outsideRange);
                outsideRange = null;
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format(ERR_MSG, ex.Message), string.Format("{0}: FormatRange", m_AppName), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
        }

        /// <summary>
        /// Maps an upper-cased style name to Excel's line style; unknown names fall back to
        /// continuous.
        /// </summary>
        private Excel.XlLineStyle GetLineStyle(string LineStyle)
        {
            switch (LineStyle)
            {
                case "CONTINUOUS":
                    return Excel.XlLineStyle.xlContinuous;
                case "DASH":
                    return Excel.XlLineStyle.xlDash;
                case "DASHDOT":
                    return Excel.XlLineStyle.xlDashDot;
                case "DASHDOTDOT":
                    return Excel.XlLineStyle.xlDashDotDot;
                case "DOT":
                    return Excel.XlLineStyle.xlDot;
                case "DOUBLE":
                    return Excel.XlLineStyle.xlDouble;
                case "NONE":
                    return Excel.XlLineStyle.xlLineStyleNone;
                case "SLANTDASHDOT":
                    return Excel.XlLineStyle.xlSlantDashDot;
                default:
                    return Excel.XlLineStyle.xlContinuous;
            }
        }

        /// <summary>
        /// Turns a metadata formula into a cell formula or text, chosen by prefix without regard to
        /// case. Sum(...) becomes a column sum over the current row cursor,
        /// CellRefRelToLastDataRow_ a reference below the last data row, Text_ literal text, and
        /// ConditionalText_ text shown only when RelatedVal is not blank. Anything else, or an
        /// error, gives an empty string.
        /// </summary>
        private string GetXLFormula(string formula, string CellRef, string RelatedVal)
        {
            string upperFormula;
            string[] rows;
            string colChars;
            int row, col;
            try
            {
                upperFormula = formula.ToUpper().Trim();
                if (upperFormula.StartsWith("SUM"))
                {
                    // For example, SUM(DATASTARTROW:DATAENDROW) with rows 12 and 32:
                    // ReplaceVariableVals gives SUM12:32 with the brackets removed, SUM is
                    // dropped, and the split gives 12 and 32. Each bound then goes through
                    // FormulaGenerator.EvaluationResult.
                    rows = ReplaceVariableVals(upperFormula).Replace("SUM", "").Split(':');
                    rows[0] = rows[0].Replace("DATASTARTROW", m_DataStartRow.ToString());
                    rows[0] = FormulaGenerator.EvaluationResult(rows[0]);
                    rows[1] = rows[1].Replace("DATAENDROW", m_DataEndRow.ToString());
                    rows[1] = FormulaGenerator.EvaluationResult(rows[1]);
                    // The column comes from the cell being written; for example, C35 gives
                    // =Sum(C12:C32).
                    colChars = GetColChars(CellRef);
                    formula = string.Format("=Sum({0}{1}:{0}{2})", colChars, rows[0], rows[1]);
                    return formula;
                }
                if (upperFormula.StartsWith("CELLREFRELTOLASTDATAROW_"))
                {
                    upperFormula = upperFormula.Replace("CELLREFRELTOLASTDATAROW_", "").Trim();
                    // For example, CELLREFRELTOLASTDATAROW_D2 with last data row 32 gives row 2 +
                    // 32 and returns =D34.
                    GetRowAndColFromA1Style(upperFormula, out row, out col);
                    colChars = GetColChars(upperFormula);
                    row += m_DataEndRow;
                    upperFormula = string.Format("={0}{1}", colChars, row);
                    return upperFormula;
                }
                if (upperFormula.StartsWith("TEXT_"))
                {
                    // The prefix is removed from the formula as written, keeping its original case
                    // for the displayed text.
                    formula = formula.Replace("TEXT_", string.Empty);
                    return formula;
                }
                if (upperFormula.StartsWith("CONDITIONALTEXT_"))
                {
                    // RelatedVal is the field value from the bottom section; a blank value leaves
                    // the label out.
                    if (RelatedVal.Trim().Length > 0)
                    {
                        formula = formula.Replace("CONDITIONALTEXT_", string.Empty);
                        return formula;
                    }
                    return string.Empty;
                }
                return string.Empty;
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format(ERR_MSG, ex.Message), string.Format("{0}: GetXLFormula", m_AppName), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return string.Empty;
            }
        }

        /// <summary>
        /// For callers with no related value; a ConditionalText_ formula then always gives an empty
        /// string.
        /// </summary>
        private string GetXLFormula(string formula, string CellRef)
        {
            return GetXLFormula(formula, CellRef, string.Empty);
        }

        /// <summary>
        /// Fills the header block from the ScheduleTopSection table, when the metadata has one. The
        /// block spanning the smallest and largest listed cells is read into one array, each listed
        /// cell is merged with its database value, and the array is written back in one assignment.
        /// A blank cell takes the value; a cell holding _val_ gets it substituted, so Panel: _val_
        /// with LP-1 becomes Panel: LP-1; other text gets the value appended after a space.
        /// </summary>
        private bool FillSchRepTopSection(Excel.Worksheet wsRep)
        {
            try
            {
                if (!m_dsMetadata.Tables.Contains(SchRepSections.ScheduleTopSection.ToString()))
                {
                    return true;
                }
                DataTable dtTop = m_dsMetadata.Tables[SchRepSections.ScheduleTopSection.ToString()];
                CreateRowColColumns(ref dtTop, SchTop.CellRef.ToString());
                DataRow row;
                string value;
                // Compute over the parsed iRow and iCol columns gives the bounding box of all
                // listed cells.
                object computed = dtTop.Compute("Min(iRow)", string.Empty);
                int minRow = Convert.ToInt32(computed);
                computed = dtTop.Compute("Min(iCol)", string.Empty);
                int minCol = Convert.ToInt32(computed);
                computed = dtTop.Compute("Max(iRow)", string.Empty);
                int maxRow = Convert.ToInt32(computed);
                computed = dtTop.Compute("Max(iCol)", string.Empty);
                int maxCol = Convert.ToInt32(computed);
                int arrRow, arrCol;
                Excel.Range range = wsRep.get_Range(wsRep.Cells[minRow, minCol], wsRep.Cells[maxRow, maxCol]);
                object[,] values = (object[,])range.Value2;
                for (int i = 0; i < dtTop.Rows.Count; i++)
                {
                    row = dtTop.Rows[i];
                    // Value2 arrays are 1-based, so sheet row minRow maps to array row 1.
                    arrRow = Convert.ToInt32(row["iRow"]) - minRow + 1;
                    arrCol = Convert.ToInt32(row["iCol"]) - minCol + 1;
                    value = GetDataValueFromPanelDB(row[SchTop.TableName.ToString()].ToString(), row[SchTop.FieldName.ToString()].ToString(), row[SchTop.Formula.ToString()].ToString());
                    if (values[arrRow, arrCol] == null)
                    {
                        values[arrRow, arrCol] = value;
                    }
                    else if (values[arrRow, arrCol].ToString().IndexOf("_val_") >= 0)
                    {
                        values[arrRow, arrCol] = values[arrRow, arrCol].ToString().Replace("_val_", value);
                    }
                    else
                    {
                        values[arrRow, arrCol] = string.Format("{0} {1}", values[arrRow, arrCol], value);
                    }
                }
                range.Value2 = values;
                ComReleaser(range);
                range = null;
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format(ERR_MSG, ex.Message), string.Format("{0}: FillSchRepTopSection", m_AppName), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
        }

        /// <summary>
        /// Writes the circuit rows of the schedule. The layout table for the current layout and
        /// phase/wire gives one sheet column per row, with field names and formula. The settings
        /// table gives the first data row, whether blank VA/W cells are shaded, and in what colour.
        /// In the standard layout, odd circuits fill the left columns and even circuits the right
        /// columns of the same sheet row; in the column layout each circuit has its own row.
        /// </summary>
        private bool FillSchRepDataSection(Excel.Worksheet wsRep)
        {
            DataTable dtLayout, dtSettings, dtSchedule;
            int rowCount, minCol, maxCol, arrRow, arrCol, poles, col, mergeCol;
            string filter, fieldNames, formula;
            object computed;
            object[,] values;
            Excel.Range dataRange, cell;
            DataRow[] evenRows = null;
            try
            {
                DataRow[] oddRows;
                DataRow schRow, layoutRow;
                bool blockBlank, hasFused, hasGFI;
                string blockColor;
                string tableName = string.Format("ScheduleDataSection_{0}_{1}", m_Layout == STD_LAYOUT ? "Std" : "Col", m_ShortPhAndW);
                if (!m_dsMetadata.Tables.Contains(tableName))
                {
                    return true;
                }
                dtLayout = m_dsMetadata.Tables[tableName];
                CreateRowColColumns(ref dtLayout, SchData.Col.ToString());
                dtSettings = m_dsMetadata.Tables[SchRepSections.ScheduleSettings.ToString()];
                filter = string.Format("Setting='{0}'", SchStgs.DataStartRow.ToString());
                // Settings are Setting/Value rows; Min(Value) with a filter reads the single value
                // stored for that name.
                computed = dtSettings.Compute("Min(Value)", filter);
                m_DataStartRow = Convert.ToInt32(computed);
                filter = string.Format("Setting='{0}'", SchStgs.BlockBlankRatingCells.ToString());
                computed = dtSettings.Compute("Min(Value)", filter);
                blockBlank = computed.ToString().Trim().ToUpper() == "YES";
                if (blockBlank)
                {
                    filter = string.Format("Setting='{0}'", SchStgs.BlockedCellColor.ToString());
                    computed = dtSettings.Compute("Min(Value)", filter);
                    blockColor = computed.ToString();
                }
                else
                {
                    blockColor = "White";
                }
                dtSchedule = GetSourceTable(PanelDBTables.Schedule);
                if (m_Layout == STD_LAYOUT)
                {
                    // Two circuits per row; for example, 42 circuits starting at row 12 give 21
                    // rows ending at row 32.
                    rowCount = dtSchedule.Rows.Count / 2;
                }
                else
                {
                    rowCount = dtSchedule.Rows.Count;
                }
                m_DataEndRow = m_DataStartRow + rowCount - 1;
                computed = dtLayout.Compute("Min(iCol)", string.Empty);
                minCol = Convert.ToInt32(computed);
                computed = dtLayout.Compute("Max(iCol)", string.Empty);
                maxCol = Convert.ToInt32(computed);
                dataRange = wsRep.get_Range(wsRep.Cells[m_DataStartRow, minCol], wsRep.Cells[m_DataEndRow, maxCol]);
                values = (object[,])dataRange.Value2;
                if (m_Layout == STD_LAYOUT)
                {
                    // CktID parity splits the circuits into left (odd) and right (even) halves;
                    // sheet row i pairs the i-th odd circuit with the i-th even circuit.
                    filter = "CktID % 2 = 1";
                    oddRows = dtSchedule.Select(filter);
                    filter = "CktID % 2 = 0";
                    evenRows = dtSchedule.Select(filter);
                }
                else
                {
                    oddRows = dtSchedule.Select(string.Empty);
                }
                string cellValue;
                string[] keyParts;
                Hashtable marks = new Hashtable();
                hasFused = false;
                hasGFI = false;
                bool isPowerField;
                for (int i = 0; i < oddRows.Length; i++)
                {
                    schRow = oddRows[i];
                    // Array row i + 1 is sheet row m_DataStartRow + i.
                    arrRow = i + 1;
                    poles = GetPoleVal(schRow["Pole"].ToString());
                    for (int j = 0; j < dtLayout.Rows.Count; j++)
                    {
                        layoutRow = dtLayout.Rows[j];
                        col = Convert.ToInt32(layoutRow["iCol"]);
                        mergeCol = Convert.ToInt32(layoutRow["iMergeCol"]);
                        arrCol = col - minCol + 1;
                        fieldNames = layoutRow[SchData.FieldNames.ToString()].ToString();
                        formula = layoutRow[SchData.Formula.ToString()].ToString();
                        values[arrRow, arrCol] = GetDataValueFromPanelDB(schRow, fieldNames, formula);
                        // Fuse and GFI marks are recorded by sheet row and column, so the mark
                        // character can be superscripted after the values are written.
                        if (formula.Trim().ToUpper().IndexOf("INBUILT_MARKPDTYPE") >= 0)
                        {
                            cellValue = values[arrRow, arrCol].ToString();
                            if (cellValue.IndexOf("*") >= 0)
                            {
                                marks.Add(string.Format("{0}_{1}", m_DataStartRow + i, col), "*");
                                hasFused = true;
                            }
                            if (cellValue.IndexOf("+") >= 0)
                            {
                                marks.Add(string.Format("{0}_{1}", m_DataStartRow + i, col), "+");
                                hasGFI = true;
                            }
                        }
                        if (mergeCol == -1)
                        {
                            cell = (Excel.Range)wsRep.Cells[m_DataStartRow + i, col];
                        }
                        else
                        {
                            cell = wsRep.get_Range(wsRep.Cells[m_DataStartRow + i, col], wsRep.Cells[m_DataStartRow + i, mergeCol]);
                        }
                        cell.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                        ComReleaser(cell);
                        cell = null;
                        // A multi-pole circuit spans as many sheet rows as it has poles, so its
                        // columns are merged down across them; for example, a 3-pole circuit at
                        // row 14 merges rows 14 to 16. VA, W and CktID keep one cell per row.
                        if (poles > 0 && fieldNames.Trim().ToUpper() != "VA" && fieldNames.Trim().ToUpper() != "W" && fieldNames.Trim().ToUpper() != "CKTID")
                        {
                            if (mergeCol == -1)
                            {
                                cell = wsRep.get_Range(wsRep.Cells[m_DataStartRow + i, col], wsRep.Cells[m_DataStartRow + i + poles - 1, col]);
                            }
                            else
                            {
                                cell = wsRep.get_Range(wsRep.Cells[m_DataStartRow + i, col], wsRep.Cells[m_DataStartRow + i + poles - 1, mergeCol]);
                            }
                            cell.Merge(false);
                            cell.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                            ComReleaser(cell);
                            cell = null;
                        }
                        isPowerField = fieldNames.Trim().ToUpper() == "VA" || fieldNames.Trim().ToUpper() == "W";
                        if (blockBlank && isPowerField)
                        {
                            // Empty or zero power cells are blanked and shaded with the named
                            // colour from Color.FromName.
                            if (values[arrRow, arrCol].ToString() == string.Empty || values[arrRow, arrCol].ToString() == "0")
                            {
                                cell = (Excel.Range)wsRep.Cells[m_DataStartRow + i, col];
                                values[arrRow, arrCol] = string.Empty;
                                cell.Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.FromName(blockColor));
                                ComReleaser(cell);
                                cell = null;
                            }
                        }
                        // In the standard layout, the first half of the layout rows uses the odd
                        // circuit. Once j reaches half the count minus one, the even circuit and
                        // its poles are used for the rest of the row. For example, with 10 layout
                        // rows, columns 0 to 4 show the odd circuit and 5 to 9 the even one.
                        if (j >= dtLayout.Rows.Count / 2 - 1 && m_Layout == STD_LAYOUT)
                        {
                            schRow = evenRows[i];
                            poles = GetPoleVal(schRow["Pole"].ToString());
                        }
                    }
                }
                // Values are written back in one call. Superscript marking reads the cell text, so
                // it must follow this write.
                dataRange.Value2 = values;
                FormatCols(wsRep, dtLayout, m_DataStartRow, m_DataEndRow);
                foreach (DictionaryEntry mark in marks)
                {
                    keyParts = mark.Key.ToString().Split('_');
                    cell = (Excel.Range)wsRep.Cells[int.Parse(keyParts[0]), int.Parse(keyParts[1])];
                    FormatRange(wsRep, cell, string.Format("SuperscriptChars={0}", mark.Value));
                    ComReleaser(cell);
                    cell = null;
                }
                if (hasFused)
                {
                    // Footnotes go in column A on the rows after the data and move m_DataEndRow,
                    // so the bottom section starts below them.
                    cell = (Excel.Range)wsRep.Cells[++m_DataEndRow, 1];
                    cell.Value2 = "* Indicates fused circuits";
                    FormatRange(wsRep, cell, string.Format("SuperscriptChars={0}", "*"));
                    ComReleaser(cell);
                    cell = null;
                }
                if (hasGFI)
                {
                    cell = (Excel.Range)wsRep.Cells[++m_DataEndRow, 1];
                    cell.Value2 = "+ Indicates GFI circuits";
                    FormatRange(wsRep, cell, string.Format("SuperscriptChars={0}", "+"));
                    ComReleaser(cell);
                    cell = null;
                }
                ComReleaser(dataRange);
                dataRange = null;
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format(ERR_MSG, ex.Message), string.Format("{0}: FillSchRepDataSection", m_AppName), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
        }

        /// <summary>
        /// Fills totals below the data rows from the ScheduleBottomSection table for the current
        /// layout and phase/wire. Cell references are relative to the last data row; for example,
        /// B2 with m_DataEndRow 34 writes B36. A row with only a formula gets an Excel formula. A
        /// row with a field gets the value from the summary table picked by GetSummaryTable, or
        /// from its own TableName, passed through GetXLFormula when it also has a formula. Finally
        /// m_DataEndRow moves to the last row used.
        /// </summary>
        private bool FillSchRepBottomSection(Excel.Worksheet wsRep)
        {
            try
            {
                DataTable dtBottom;
                object computed;
                int lastRow, row, col;
                DataRow bottomRow;
                string formula, fieldName, summaryTable, valueType, phaseAndWire;
                summaryTable = GetSummaryTable(out phaseAndWire);
                string tableName = string.Format("ScheduleBottomSection_{0}_{1}", m_Layout == STD_LAYOUT ? "Std" : "Col", m_ShortPhAndW);
                if (!m_dsMetadata.Tables.Contains(tableName))
                {
                    return true;
                }
                dtBottom = m_dsMetadata.Tables[tableName];
                string value, sourceTable;
                // TableName is an optional column in this metadata table; when it is missing,
                // every field comes from the summary table.
                bool hasTableName = dtBottom.Columns.Contains(SchBot.TableName.ToString());
                // This call also adds empty FieldName and ValueType columns when the metadata
                // lacks them, so the reads below find those columns.
                CreateRowColColumns(ref dtBottom, SchBot.CellRefRelToLastDataRow.ToString());
                computed = dtBottom.Compute("Max(iRow)", string.Empty);
                lastRow = Convert.ToInt32(computed) + m_DataEndRow;
                Excel.Range cell;
                for (int i = 0; i < dtBottom.Rows.Count; i++)
                {
                    bottomRow = dtBottom.Rows[i];
                    row = Convert.ToInt32(bottomRow["iRow"]) + m_DataEndRow;
                    col = Convert.ToInt32(bottomRow["iCol"]);
                    cell = (Excel.Range)wsRep.Cells[row, col];
                    fieldName = bottomRow[SchBot.FieldName.ToString()].ToString();
                    valueType = bottomRow[SchBot.ValueType.ToString()].ToString();
                    formula = bottomRow[SchBot.Formula.ToString()].ToString();
                    if (fieldName.Trim().Length > 0 || formula.Trim().Length > 0)
                    {
                        if (fieldName.Trim().Length == 0)
                        {
                            formula = GetXLFormula(formula, bottomRow[SchBot.CellRefRelToLastDataRow.ToString()].ToString());
                            cell.Formula = formula;
                        }
                        else
                        {
                            if (hasTableName)
                            {
                                sourceTable = bottomRow[SchBot.TableName.ToString()].ToString().Trim();
                            }
                            else
                            {
                                sourceTable = string.Empty;
                            }
                            if (sourceTable == string.Empty)
                            {
                                value = GetDataValueFromPanelDB(summaryTable, fieldName, valueType, formula);
                            }
                            else
                            {
                                value = GetDataValueFromPanelDB(sourceTable, fieldName, valueType, formula);
                            }
                            // A missing value from the summary table is shown as 0; a named table
                            // leaves it blank.
                            if (sourceTable.Length == 0 && value == string.Empty)
                            {
                                value = "0";
                            }
                            if (formula.Trim().Length == 0)
                            {
                                // Excel cell text uses LF for line breaks, so CRLF from the
                                // database is reduced to LF.
                                value = value.Replace("\r\n", "\n");
                                cell.Value2 = value;
                            }
                            else
                            {
                                // The field value is passed as RelatedVal, so a ConditionalText_
                                // label appears only when the value is not blank.
                                cell.Value2 = GetXLFormula(formula, bottomRow[SchBot.CellRefRelToLastDataRow.ToString()].ToString(), value);
                            }
                        }
                        cell.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                    }
                    // Every metadata row is formatted, including one with no field or formula, so
                    // blank styled cells can be laid out too.
                    FormatRange(wsRep, cell, bottomRow[SchBot.CellFormat.ToString()].ToString());
                    ComReleaser(cell);
                    cell = null;
                }
                m_DataEndRow = lastRow;
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format(ERR_MSG, ex.Message), string.Format("{0}: FillSchRepBottomSection", m_AppName), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
        }

        /// <summary>
        /// Fills the summary block from the SummaryDataSection table for the current layout and
        /// phase/wire, when there is one. Its cell references are absolute. Each cell gets the
        /// field from the TableName row whose Value_Type matches ValueType, or 0 when that value is
        /// empty. The block is read and written as one array, and m_DataEndRow becomes its last
        /// row, so the load type sections start below it.
        /// </summary>
        private bool FillSumRepDataSection(Excel.Worksheet wsRep)
        {
            try
            {
                string tableName = string.Format("SummaryDataSection_{0}_{1}", m_Layout == STD_LAYOUT ? "Std" : "Col", m_ShortPhAndW);
                if (!m_dsMetadata.Tables.Contains(tableName))
                {
                    return true;
                }
                string value, sourceTable, fieldName, valueType;
                DataTable dtSummary = m_dsMetadata.Tables[tableName];
                CreateRowColColumns(ref dtSummary, SumStgs.CellRef.ToString());
                object computed = dtSummary.Compute("Min(iRow)", string.Empty);
                int minRow = Convert.ToInt32(computed);
                computed = dtSummary.Compute("Min(iCol)", string.Empty);
                int minCol = Convert.ToInt32(computed);
                computed = dtSummary.Compute("Max(iRow)", string.Empty);
                int maxRow = Convert.ToInt32(computed);
                computed = dtSummary.Compute("Max(iCol)", string.Empty);
                int maxCol = Convert.ToInt32(computed);
                int arrRow, arrCol;
                Excel.Range range = wsRep.get_Range(wsRep.Cells[minRow, minCol], wsRep.Cells[maxRow, maxCol]);
                object[,] values = (object[,])range.Value2;
                DataRow row;
                for (int i = 0; i < dtSummary.Rows.Count; i++)
                {
                    row = dtSummary.Rows[i];
                    arrRow = Convert.ToInt32(row["iRow"]) - minRow + 1;
                    arrCol = Convert.ToInt32(row["iCol"]) - minCol + 1;
                    sourceTable = row[SumStgs.TableName.ToString()].ToString();
                    fieldName = row[SumStgs.FieldName.ToString()].ToString();
                    valueType = row[SumStgs.ValueType.ToString()].ToString();
                    value = GetDataValueFromPanelDB(sourceTable, fieldName, valueType, string.Empty);
                    if (value == string.Empty)
                    {
                        value = "0";
                    }
                    values[arrRow, arrCol] = value;
                }
                range.Value2 = values;
                ComReleaser(range);
                range = null;
                m_DataEndRow = maxRow;
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format(ERR_MSG, ex.Message), string.Format("{0}: FillSumRepDataSection", m_AppName), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
        }

        /// <summary>
        /// Adds a connected-load table, grouped by load type, below the previous block. Its rows
        /// are a title, the captions, one row per load type and a footer. For example, 4 load types
        /// with m_DataEndRow 50 and a DataStartRow setting of 2 give start row 53, captions at 54,
        /// data at 55 to 58 and the footer at 59. Nothing is written when either metadata table is
        /// missing or when there are no active load types.
        /// </summary>
        private bool FillConLoadTypeSumSection(Excel.Worksheet wsRep)
        {
            try
            {
                DataTable dtSettings, dtLayout, dtConLoad;
                string settingsName = SchRepSections.ConLoadTypeSummarySettings.ToString();
                string layoutName = SchRepSections.ConLoadTypeSummary.ToString();
                if (!m_dsMetadata.Tables.Contains(settingsName) || !m_dsMetadata.Tables.Contains(layoutName))
                {
                    return true;
                }
                dtSettings = m_dsMetadata.Tables[settingsName];
                dtLayout = m_dsMetadata.Tables[layoutName];
                string query, fieldNames, footerFormula;
                object computed;
                int rowCount, minCol, maxCol, arrRow, arrCol, col;
                object[,] values;
                DataRow dataRow, layoutRow;
                Excel.Range dataRange, cell;
                Hashtable settings = ReadSettings(dtSettings);
                // Layout references here are bare columns, so only iCol and iMergeCol are added.
                CreateRowColColumns(ref dtLayout, "Col");
                // Setting values are strings; a missing key gives null, which Convert.ToInt32
                // reads as 0.
                computed = settings[ConLoadTypeSumStgs.DataStartRow.ToString()];
                // The DataStartRow setting is a gap after the previous block, not an absolute row.
                m_DataStartRow = m_DataEndRow + Convert.ToInt32(computed) + 1;
                // For each load type, kW sums W times Quantity over 1000, kvar sums the reactive
                // part sqrt(VA² − W²) signed by PF, and kVA combines the two. Only rows with State
                // 1 that are not Space or Unusable count.
                query = "SELECT [Schedule].[LoadType], Sum([W]*[Quantity]/1000) AS kW, Sum(Sgn([PF])*sqr([VA]*[VA]-[W]*[W])*[Quantity]/1000)AS kvar, Sqr((kW*kW+kvar*kvar))AS kVA, [Schedule].[State]";
                double kW, kvar, kVA;
                string sumKW, sumKvar;
                // The Compact dialect uses SIGN and SQRT and repeats the sum expressions instead
                // of reusing the kW and kvar aliases.
                if (m_SQLCE)
                {
                    sumKW = " Sum([W]*[Quantity]/1000) ";
                    sumKvar = " Sum(SIGN([PF])*SQRT([VA]*[VA]-[W]*[W])*[Quantity]/1000) ";
                    query = string.Format("SELECT [Schedule].[LoadType], {0} AS kW, {1} AS kvar, SQRT({2}*{3} + {4}*{5}) AS kVA, [Schedule].[State] ", sumKW, sumKvar, sumKW, sumKW, sumKvar, sumKvar);
                }
                query += " FROM Schedule";
                query += " GROUP BY [Schedule].[LoadType], [Schedule].[State]";
                query += " HAVING ([Schedule].[State]=1 And [Schedule].[LoadType] <> 'Space' And [Schedule].[LoadType] <> 'Unusable')";
                // Cached under ConLoadSum, so later templates reuse the first result.
                dtConLoad = GetSourceTable("ConLoadSum", query);
                rowCount = dtConLoad.Rows.Count;
                if (rowCount == 0)
                {
                    return true;
                }
                // Three extra rows for the title, captions and footer.
                rowCount += 3;
                m_DataEndRow = m_DataStartRow + rowCount - 1;
                computed = dtLayout.Compute("Min(iCol)", string.Empty);
                minCol = Convert.ToInt32(computed);
                computed = dtLayout.Compute("Max(iCol)", string.Empty);
                maxCol = Convert.ToInt32(computed);
                dataRange = wsRep.get_Range(wsRep.Cells[m_DataStartRow, minCol], wsRep.Cells[m_DataEndRow, maxCol]);
                values = (object[,])dataRange.Value2;
                // The title goes in the block's first cell, and its format is applied to column A
                // of the title row.
                values[1, 1] = settings[ConLoadTypeSumStgs.Title.ToString()];
                computed = settings[ConLoadTypeSumStgs.TitleFormat.ToString()];
                if (computed != null)
                {
                    cell = (Excel.Range)wsRep.Cells[m_DataStartRow, 1];
                    FormatRange(wsRep, cell, computed.ToString());
                    ComReleaser(cell);
                    cell = null;
                }
                arrRow = 2;
                for (int i = 0; i < dtLayout.Rows.Count; i++)
                {
                    layoutRow = dtLayout.Rows[i];
                    col = Convert.ToInt32(layoutRow["iCol"]);
                    arrCol = col - minCol + 1;
                    // Captions go in the second array row, which is sheet row m_DataStartRow + 1.
                    values[arrRow, arrCol] = layoutRow[ConLoadTypeSum.Caption.ToString()];
                    cell = (Excel.Range)wsRep.Cells[m_DataStartRow + 1, col];
                    FormatRange(wsRep, cell, layoutRow[ConLoadTypeSum.CaptionFormat.ToString()].ToString());
                    ComReleaser(cell);
                    cell = null;
                }
                for (int i = 0; i < dtConLoad.Rows.Count; i++)
                {
                    arrRow = i + 3;
                    dataRow = dtConLoad.Rows[i];
                    for (int j = 0; j < dtLayout.Rows.Count; j++)
                    {
                        layoutRow = dtLayout.Rows[j];
                        col = Convert.ToInt32(layoutRow["iCol"]);
                        arrCol = col - minCol + 1;
                        fieldNames = layoutRow[ConLoadTypeSum.DataFieldNames.ToString()].ToString();
                        // Each data cell takes the named column of the query result; with no
                        // formula, ApplyFormula blanks zero values.
                        values[arrRow, arrCol] = GetDataValueFromPanelDB(dataRow, fieldNames, string.Empty);
                        cell = (Excel.Range)wsRep.Cells[m_DataStartRow + i + 2, col];
                        FormatRange(wsRep, cell, layoutRow[ConLoadTypeSum.DataFieldFormat.ToString()].ToString());
                        ComReleaser(cell);
                        cell = null;
                    }
                }
                // The footer is the last array row.
                arrRow = m_DataEndRow - m_DataStartRow + 1;
                for (int i = 0; i < dtLayout.Rows.Count; i++)
                {
                    layoutRow = dtLayout.Rows[i];
                    col = Convert.ToInt32(layoutRow["iCol"]);
                    arrCol = col - minCol + 1;
                    footerFormula = layoutRow[ConLoadTypeSum.FooterFormula.ToString()].ToString();
                    // Total kVA is computed from the summed kW and kvar rather than by adding the
                    // kVA column; for example, sums of 3 kW and 4 kvar give 5 kVA.
                    if (footerFormula.ToUpper().Trim() == "INBUILT_SUMKVA")
                    {
                        computed = dtConLoad.Compute("SUM(kvar)", string.Empty);
                        kvar = readXmlSingle(computed);
                        computed = dtConLoad.Compute("SUM(kW)", string.Empty);
                        kW = readXmlSingle(computed);
                        kVA = Math.Sqrt(kW * kW + kvar * kvar);
                        values[arrRow, arrCol] = kVA;
                    }
                    else
                    {
                        // Other footers go through GetXLFormula with the layout's column letter,
                        // and the row variables take this block's m_DataStartRow and m_DataEndRow.
                        values[arrRow, arrCol] = GetXLFormula(footerFormula, layoutRow["Col"].ToString());
                    }
                    cell = (Excel.Range)wsRep.Cells[m_DataEndRow, col];
                    FormatRange(wsRep, cell, layoutRow[ConLoadTypeSum.FooterFormat.ToString()].ToString());
                    ComReleaser(cell);
                    cell = null;
                }
                dataRange.Value2 = values;
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format(ERR_MSG, ex.Message), string.Format("{0}: FillConLoadTypeSumSection", m_AppName), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
        }

        /// <summary>
        /// Adds the code demand table below the connected-load block, using the same title, caption
        /// and data row pattern. Its data is CodeDemandPerLoadType reshaped by
        /// TransformDemandLoadSummary. The gap after the previous block is read with the
        /// ConLoadTypeSumStgs.DataStartRow key, and no footer values are written.
        /// </summary>
        private bool FillDemandLoadTypeSumSection(Excel.Worksheet wsRep)
        {
            try
            {
                DataTable dtSettings, dtLayout, dtDemand, dtModDemand;
                string settingsName = SchRepSections.DemandLoadTypeSummarySettings.ToString();
                string layoutName = SchRepSections.DemandLoadTypeSummary.ToString();
                if (!m_dsMetadata.Tables.Contains(settingsName) || !m_dsMetadata.Tables.Contains(layoutName))
                {
                    return true;
                }
                dtSettings = m_dsMetadata.Tables[settingsName];
                dtLayout = m_dsMetadata.Tables[layoutName];
                string fieldNames;
                object computed;
                int rowCount, minCol, maxCol, arrRow, arrCol, col;
                object[,] values;
                DataRow dataRow, layoutRow;
                Excel.Range dataRange, cell;
                Hashtable settings = ReadSettings(dtSettings);
                CreateRowColColumns(ref dtLayout, "Col");
                computed = settings[ConLoadTypeSumStgs.DataStartRow.ToString()];
                m_DataStartRow = m_DataEndRow + Convert.ToInt32(computed) + 1;
                dtDemand = GetSourceTable(PanelDBTables.CodeDemandPerLoadType);
                // If an error makes the reshaped table null, the Rows access below throws and the
                // catch reports it.
                dtModDemand = TransformDemandLoadSummary(dtDemand);
                rowCount = dtModDemand.Rows.Count;
                rowCount += 3;
                m_DataEndRow = m_DataStartRow + rowCount - 1;
                computed = dtLayout.Compute("Min(iCol)", string.Empty);
                minCol = Convert.ToInt32(computed);
                computed = dtLayout.Compute("Max(iCol)", string.Empty);
                maxCol = Convert.ToInt32(computed);
                dataRange = wsRep.get_Range(wsRep.Cells[m_DataStartRow, minCol], wsRep.Cells[m_DataEndRow, maxCol]);
                values = (object[,])dataRange.Value2;
                values[1, 1] = settings[DemandLoadTypeSumStgs.Title.ToString()];
                computed = settings[DemandLoadTypeSumStgs.TitleFormat.ToString()];
                if (computed != null)
                {
                    cell = (Excel.Range)wsRep.Cells[m_DataStartRow, 1];
                    FormatRange(wsRep, cell, computed.ToString());
                    ComReleaser(cell);
                    cell = null;
                }
                arrRow = 2;
                for (int i = 0; i < dtLayout.Rows.Count; i++)
                {
                    layoutRow = dtLayout.Rows[i];
                    col = Convert.ToInt32(layoutRow["iCol"]);
                    arrCol = col - minCol + 1;
                    values[arrRow, arrCol] = layoutRow[DemandLoadTypeSum.Caption.ToString()];
                    cell = (Excel.Range)wsRep.Cells[m_DataStartRow + 1, col];
                    FormatRange(wsRep, cell, layoutRow[DemandLoadTypeSum.CaptionFormat.ToString()].ToString());
                    ComReleaser(cell);
                    cell = null;
                }
                for (int i = 0; i < dtModDemand.Rows.Count; i++)
                {
                    arrRow = i + 3;
                    dataRow = dtModDemand.Rows[i];
                    for (int j = 0; j < dtLayout.Rows.Count; j++)
                    {
                        layoutRow = dtLayout.Rows[j];
                        col = Convert.ToInt32(layoutRow["iCol"]);
                        arrCol = col - minCol + 1;
                        fieldNames = layoutRow[DemandLoadTypeSum.DataFieldNames.ToString()].ToString();
                        values[arrRow, arrCol] = GetDataValueFromPanelDB(dataRow, fieldNames, string.Empty);
                        cell = (Excel.Range)wsRep.Cells[m_DataStartRow + i + 2, col];
                        FormatRange(wsRep, cell, layoutRow[DemandLoadTypeSum.DataFieldFormat.ToString()].ToString());
                        ComReleaser(cell);
                        cell = null;
                    }
                }
                dataRange.Value2 = values;
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format(ERR_MSG, ex.Message), string.Format("{0}: FillDemandLoadTypeSumSection", m_AppName), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
        }

        /// <summary>
        /// Turns each source row, which holds tier columns Connected1 to 6, Limit1 to 5, CF1 to 6
        /// and CodeDemand1 to 6, into one row per used tier with Format, LoadType, Limit,
        /// Connected, CF and CodeDemand. It then rewrites LoadType into a tier label. Returns null
        /// after an error box.
        /// </summary>
        private DataTable TransformDemandLoadSummary(DataTable dtDemandLoadSum)
        {
            try
            {
                DataTable dtModDLS = new DataTable("ModDLS");
                dtModDLS.Columns.Add(new DataColumn("Format", typeof(string)));
                dtModDLS.Columns.Add(new DataColumn("LoadType", typeof(string)));
                dtModDLS.Columns.Add(new DataColumn("Limit", typeof(float)));
                dtModDLS.Columns.Add(new DataColumn("Connected", typeof(float)));
                dtModDLS.Columns.Add(new DataColumn("CF", typeof(float)));
                dtModDLS.Columns.Add(new DataColumn("CodeDemand", typeof(float)));
                dtModDLS.AcceptChanges();
                DataRow srcRow, newRow;
                DataRow[] matches;
                string colName, loadType, filter, format;
                float connected, limit, cf, codeDemand, prevLimit;
                for (int i = 0; i < dtDemandLoadSum.Rows.Count; i++)
                {
                    srcRow = dtDemandLoadSum.Rows[i];
                    for (int n = 1; n <= 6; n++)
                    {
                        colName = string.Format("Connected{0}", n);
                        connected = Convert.ToSingle(srcRow[colName]);
                        // Connected and code demand are divided by 1000; the limit is divided only
                        // in VOLT-AMPS format, where it is a kVA bound rather than a unit count.
                        connected /= 1000f;
                        if (n < 6)
                        {
                            colName = string.Format("Limit{0}", n);
                            limit = Convert.ToSingle(srcRow[colName]);
                            if (srcRow["Format"].ToString().Trim().ToUpper() == "VOLT-AMPS")
                            {
                                limit /= 1000f;
                            }
                        }
                        else
                        {
                            // Tier 6 has no limit column; it is the open tier above the last
                            // limit.
                            limit = 0f;
                        }
                        colName = string.Format("CF{0}", n);
                        cf = Convert.ToSingle(srcRow[colName]);
                        colName = string.Format("CodeDemand{0}", n);
                        codeDemand = Convert.ToSingle(srcRow[colName]);
                        codeDemand /= 1000f;
                        // A tier is kept only if it has a limit or a nonzero factor, so unused
                        // tiers are dropped.
                        if (limit > 0f || cf > 0f)
                        {
                            newRow = dtModDLS.NewRow();
                            newRow.BeginEdit();
                            newRow["Format"] = srcRow["Format"];
                            newRow["LoadType"] = srcRow["LoadType"];
                            newRow["Limit"] = limit;
                            newRow["Connected"] = connected;
                            newRow["CF"] = cf;
                            newRow["CodeDemand"] = codeDemand;
                            newRow.EndEdit();
                            dtModDLS.Rows.Add(newRow);
                            newRow.AcceptChanges();
                            dtModDLS.AcceptChanges();
                        }
                    }
                }
                for (int i = 0; i < dtDemandLoadSum.Rows.Count; i++)
                {
                    loadType = dtDemandLoadSum.Rows[i]["LoadType"].ToString();
                    // Quotes are doubled so that load types containing ' still work in the Select
                    // filter.
                    filter = string.Format("LoadType='{0}'", loadType.Replace("'", "''"));
                    matches = dtModDLS.Select(filter);
                    // A single tier is labelled by its limit; for example, Lighting in VOLT-AMPS
                    // format with limit 10 becomes Lighting 10 kVA or less. A zero limit keeps the
                    // plain name.
                    if (matches.Length == 1)
                    {
                        format = dtDemandLoadSum.Rows[i]["Format"].ToString().Trim().ToUpper();
                        limit = Convert.ToSingle(matches[0]["Limit"]);
                        loadType = matches[0]["LoadType"].ToString();
                        if (limit > 0f)
                        {
                            matches[0].BeginEdit();
                            if (format == "VOLT-AMPS")
                            {
                                matches[0]["LoadType"] = string.Format("{0} {1} kVA or less", loadType, limit);
                            }
                            else if (format == "LARGEST UNIT")
                            {
                                matches[0]["LoadType"] = string.Format("{0} largest unit", loadType);
                            }
                            else
                            {
                                matches[0]["LoadType"] = string.Format("{0} {1} units or less", loadType, limit);
                            }
                            matches[0].EndEdit();
                            matches[0].AcceptChanges();
                        }
                    }
                    else if (matches.Length > 1)
                    {
                        // Several tiers are labelled in order, and a tier without a limit is
                        // described against the previous tier's limit. For example, limits 10 and
                        // 0 in VOLT-AMPS format give X 10 kVA or less and X greater than 10 kVA.
                        // In LARGEST UNIT format the first tier reads largest unit.
                        prevLimit = 0f;
                        format = matches[0]["Format"].ToString().Trim().ToUpper();
                        for (int j = 0; j < matches.Length; j++)
                        {
                            limit = Convert.ToSingle(matches[j]["Limit"]);
                            loadType = matches[j]["LoadType"].ToString();
                            matches[j].BeginEdit();
                            if (limit > 0f)
                            {
                                if (format == "VOLT-AMPS")
                                {
                                    matches[j]["LoadType"] = string.Format("{0} {1} kVA or less", loadType, limit);
                                }
                                else if (format == "LARGEST UNIT")
                                {
                                    if (j == 0)
                                    {
                                        matches[j]["LoadType"] = string.Format("{0} largest unit", loadType);
                                    }
                                    else
                                    {
                                        matches[j]["LoadType"] = string.Format("{0} {1} units or less", loadType, limit);
                                    }
                                }
                                else
                                {
                                    matches[j]["LoadType"] = string.Format("{0} {1} units or less", loadType, limit);
                                }
                            }
                            else if (format == "VOLT-AMPS")
                            {
                                matches[j]["LoadType"] = string.Format("{0} greater than {1} kVA", loadType, prevLimit);
                            }
                            else
                            {
                                matches[j]["LoadType"] = string.Format("{0} greater than {1} units", loadType, prevLimit);
                            }
                            matches[j].EndEdit();
                            matches[j].AcceptChanges();
                            prevLimit = limit;
                        }
                    }
                }
                return dtModDLS;
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format(ERR_MSG, ex.Message), string.Format("{0}: TransformDemandLoadSummary", m_AppName), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return null;
            }
        }

        /// <summary>
        /// Maps each Setting to its Value as strings. A repeated Setting name throws from
        /// Hashtable.Add, and a missing one later reads as null.
        /// </summary>
        private Hashtable ReadSettings(DataTable dtSettings)
        {
            Hashtable settings = new Hashtable();
            DataRow row;
            for (int i = 0; i < dtSettings.Rows.Count; i++)
            {
                row = dtSettings.Rows[i];
                settings.Add(row["Setting"].ToString(), row["Value"].ToString());
            }
            return settings;
        }

        /// <summary>
        /// A Phase of 0 or empty means three phase (3Ph). Otherwise an SPWireType of 0 or empty
        /// gives 1Ph2W, and anything else 1Ph3W.
        /// </summary>
        private void SetShortPhaseAndWire()
        {
            DataTable dtPanel = GetSourceTable(PanelDBTables.Panel);
            DataTable dtPanelH1;
            string phase = dtPanel.Rows[0]["Phase"].ToString();
            if (phase.Trim() == "0" || phase.Trim() == "")
            {
                m_ShortPhAndW = "3Ph";
                return;
            }
            dtPanelH1 = GetSourceTable(PanelDBTables.PanelH1);
            string wires = dtPanelH1.Rows[0]["SPWireType"].ToString().Trim();
            wires = wires == "0" || wires == "" ? "2" : "3";
            m_ShortPhAndW = string.Format("1Ph{0}W", wires);
        }

        /// <summary>
        /// Picks Summary3Ph, Summary1Ph2W or Summary1Ph3W by the same phase and wire rule as
        /// SetShortPhaseAndWire, and returns a readable phase/wire text through PhaseAndWire.
        /// </summary>
        private string GetSummaryTable(out string PhaseAndWire)
        {
            PhaseAndWire = string.Empty;
            DataTable dtPanel = GetSourceTable(PanelDBTables.Panel);
            DataTable dtPanelH1 = GetSourceTable(PanelDBTables.PanelH1);
            string phase = dtPanel.Rows[0]["Phase"].ToString();
            string wireType, summaryTable;
            if (phase.Trim() == "0" || phase.Trim() == "")
            {
                summaryTable = PanelDBTables.Summary3Ph.ToString();
                PhaseAndWire = "3 Phase";
            }
            else
            {
                wireType = dtPanelH1.Rows[0]["SPWIRETYPE"].ToString();
                if (wireType.Trim() == "0" || wireType.Trim() == "")
                {
                    summaryTable = PanelDBTables.Summary1Ph2W.ToString();
                    PhaseAndWire = "1 Phase, 2 Wire";
                }
                else
                {
                    summaryTable = PanelDBTables.Summary1Ph3W.ToString();
                    PhaseAndWire = "1 Phase, 3 Wire";
                }
            }
            return summaryTable;
        }

        /// <summary>
        /// Computes values for INBUILT formulas and for a few fields that are always translated,
        /// checking the cases in order. Volts, Phase and Layout are handled before any access to
        /// curRow, which is why CreateXLReport can pass null for Layout; every later branch needs a
        /// row. Unmatched cases give an empty string.
        /// </summary>
        private string GetInBuiltFormulaVal(string FieldName, string FldVal, string Formula, DataRow curRow)
        {
            DataTable dtPanel;
            string phase, phaseAndWire, wires, pdType, loadType;
            // The marker becomes five spaces only after the joined text is trimmed in
            // _GetDataValueFromPanelDB, so the padding survives the trim.
            string offText = "Off<|5Spcs|>";
            FieldName = FieldName.Trim().ToUpper();
            Formula = Formula.Trim().ToUpper();
            float volts;
            if (Formula == "INBUILT_VOLTS")
            {
                // For example, 0.48 × 1000 gives 480 V; zero or less gives nothing.
                volts = XmlConvert.ToSingle(FldVal);
                volts *= 1000f;
                if (volts > 0f)
                {
                    return string.Format("{0} V", volts.ToString("###"));
                }
                return string.Empty;
            }
            if (FieldName.Trim().ToUpper() == "PHASE")
            {
                // A nonzero Phase flag means single phase.
                if (FldVal.Trim() != "0" && FldVal.Trim() != "")
                {
                    return "1";
                }
                return "3";
            }
            if (FieldName == "TPWIRETYPE" || FieldName == "SPWIRETYPE")
            {
                dtPanel = GetSourceTable(PanelDBTables.Panel);
                phase = dtPanel.Rows[0]["Phase"].ToString();
                if (phase.Trim() == "0" || phase.Trim() == "")
                {
                    // Three phase: a TPWireType of 0 or empty means 3 wires, otherwise 4. Single
                    // phase: an SPWireType of 0 or empty means 2 wires, otherwise 3.
                    wires = curRow["TPWireType"].ToString().Trim();
                    wires = wires == "0" || wires == "" ? "3" : "4";
                }
                else
                {
                    wires = curRow["SPWireType"].ToString();
                    wires = wires == "0" || wires == "" ? "2" : "3";
                }
                if (Formula == string.Empty || Formula == "INBUILT")
                {
                    return wires;
                }
                if (Formula == "INBUILT_PHASEANDWIRE")
                {
                    // For example, three phase with TPWireType 1 gives 3 Phase, 4 Wire.
                    phaseAndWire = string.Format("{0}, {1} Wire", phase.Trim() == "0" || phase.Trim() == "" ? "3 Phase" : "1 Phase", wires);
                    return phaseAndWire;
                }
            }
            if (FieldName == "MAINPDCURRENT")
            {
                // LugsAmp shows the current only when Main is 0 or empty. CBorFuseAmp shows it
                // with Amp only for other Main values, for example 225 Amp. Other cases fall
                // through.
                if (Formula.Trim().ToUpper() == "INBUILT_LUGSAMP")
                {
                    if (curRow["Main"].ToString().Trim() == "0" || curRow["Main"].ToString().Trim() == "")
                    {
                        return FldVal;
                    }
                }
                if (Formula.Trim().ToUpper() == "INBUILT_CBORFUSEAMP" && curRow["Main"].ToString().Trim() != "0" && curRow["Main"].ToString().Trim() != "")
                {
                    return string.Format("{0} Amp", FldVal);
                }
            }
            if (FieldName == "PSREV")
            {
                // Removes the fixed word in the literal from the revision text.
                return FldVal.Replace("PowerStation", string.Empty).Trim();
            }
            if (FieldName == "LAYOUT")
            {
                if (FldVal.Trim() == "0" || FldVal.Trim() == "")
                {
                    FldVal = STD_LAYOUT;
                }
                else
                {
                    FldVal = COL_LAYOUT;
                }
                return FldVal;
            }
            int quantity, state;
            string quantityText, pole, stateText;
            if (FieldName == "MAIN")
            {
                // Main codes: empty or 0 means lugs only, 1 a breaker and 2 a fuse; other codes
                // fall through to later branches.
                switch (FldVal.Trim())
                {
                    case "":
                        return "Lugs Only";
                    case "0":
                        return "Lugs Only";
                    case "1":
                        return "Circuit Breaker";
                    case "2":
                        return "Fuse";
                }
            }
            if (curRow.Table.Columns.Contains("LoadType"))
            {
                loadType = curRow["LoadType"].ToString().Trim().ToUpper();
            }
            else
            {
                loadType = string.Empty;
            }
            // Phase columns: for example, INBUILT_PHASEA_KVA leaves A after stripping and divides
            // the value by 1000. Only the row whose PhaseOrder matches shows a value, so each
            // circuit appears in its own phase's column. State 1 gives the value times Quantity,
            // so 1500 VA with quantity 2 gives 3. State 0 gives Off plus padding, except on a pole
            // b row. Space and Unusable rows show nothing.
            if (Formula.StartsWith("INBUILT_PHASE"))
            {
                Formula = Formula.Replace("INBUILT_PHASE", string.Empty);
                if (Formula.EndsWith("_KVA"))
                {
                    FldVal = XmlConvert.ToString(XmlConvert.ToSingle(FldVal) / 1000f);
                    Formula = Formula.Replace("_KVA", string.Empty);
                }
                else if (Formula.EndsWith("_KW"))
                {
                    FldVal = XmlConvert.ToString(XmlConvert.ToSingle(FldVal) / 1000f);
                    Formula = Formula.Replace("_KW", string.Empty);
                }
                if (loadType == "UNUSABLE" || loadType == "SPACE")
                {
                    return string.Empty;
                }
                if (Formula == curRow["PhaseOrder"].ToString().Trim().ToUpper())
                {
                    quantityText = curRow["Quantity"].ToString();
                    pole = curRow["Pole"].ToString();
                    // An empty Quantity or State counts as 0.
                    quantity = XmlConvert.ToInt16(quantityText == "" ? "0" : quantityText);
                    stateText = curRow["State"].ToString();
                    state = XmlConvert.ToInt16(stateText == "" ? "0" : stateText);
                    if (state == 1)
                    {
                        return XmlConvert.ToString(XmlConvert.ToSingle(FldVal) * quantity);
                    }
                    if (state == 0 && pole != "b")
                    {
                        return offText;
                    }
                    return string.Empty;
                }
                return string.Empty;
            }
            // Appends * for fuse and + for GFI devices, so 20 becomes 20*; FillSchRepDataSection
            // then finds the mark for superscripting.
            if (Formula == "INBUILT_MARKPDTYPE")
            {
                if (loadType == "UNUSABLE" || loadType == "SPACE")
                {
                    return string.Empty;
                }
                pdType = curRow["PD_Type"].ToString().ToUpper().Trim();
                if (pdType == "FUSE")
                {
                    return string.Format("{0}*", FldVal.Trim());
                }
                if (pdType.StartsWith("GFI"))
                {
                    return string.Format("{0}+", FldVal.Trim());
                }
                return FldVal.Trim();
            }
            return string.Empty;
        }

        /// <summary>
        /// Builds one cell text from one or more fields of curRow. FieldNames and Formula are
        /// |-separated and matched by position. Each field is read, turned into text and passed
        /// through its formula, and the non-blank results are joined with the MultiFieldDelimiter
        /// setting. Returns empty for a null row, Error! when a field is not a column of the row,
        /// and empty after an error box.
        /// </summary>
        private string _GetDataValueFromPanelDB(DataRow curRow, string FieldNames, string Formula)
        {
            string[] fields, formulas;
            StringBuilder sb;
            string fieldValue, delimiter, filter, value, loadType, result;
            DataTable dtSettings;
            object computed;
            try
            {
                if (curRow == null)
                {
                    return string.Empty;
                }
                dtSettings = m_dsMetadata.Tables[SchRepSections.ScheduleSettings.ToString()];
                filter = string.Format("Setting='{0}'", SchStgs.MultiFieldDelimiter.ToString());
                computed = dtSettings.Compute("Min(Value)", filter);
                delimiter = computed.ToString();
                fields = FieldNames.Split('|');
                if (Formula.Trim().Length == 0)
                {
                    // A blank formula becomes one | fewer than there are fields; for example,
                    // three fields give ||, which splits into three empty formulas. A non-blank
                    // formula must already have one part for each field.
                    Formula = Formula.Trim().PadRight(fields.Length - 1, '|');
                }
                formulas = Formula.Split('|');
                sb = new StringBuilder();
                for (int i = 0; i < fields.Length; i++)
                {
                    fields[i] = fields[i].Trim();
                    formulas[i] = formulas[i].Trim();
                    if (curRow.Table.Columns.IndexOf(fields[i]) >= 0)
                    {
                        if (curRow[fields[i]] is double)
                        {
                            // Floating values are written by XmlConvert with a . decimal whatever
                            // the culture, so formulas and Localize always see one format.
                            fieldValue = XmlConvert.ToString((float)(double)curRow[fields[i]]);
                        }
                        else if (curRow[fields[i]] is float)
                        {
                            fieldValue = XmlConvert.ToString((float)curRow[fields[i]]);
                        }
                        else
                        {
                            fieldValue = curRow[fields[i]].ToString();
                        }
                        if (fields[i].ToUpper().Trim() == "LOADNAME")
                        {
                            loadType = curRow["LoadType"].ToString();
                            // An unnamed Space circuit shows Future Space.
                            if (loadType.ToUpper() == "SPACE" && fieldValue.Trim().Length == 0)
                            {
                                fieldValue = "Future Space";
                            }
                        }
                    }
                    else
                    {
                        return "Error!";
                    }
                    if (formulas[i].Trim().ToUpper().StartsWith("INBUILT"))
                    {
                        // INBUILT formulas take precedence over the Pole rule. Pole keeps only
                        // numeric values, and all other fields go through ApplyFormula.
                        value = GetInBuiltFormulaVal(fields[i], fieldValue, formulas[i], curRow);
                    }
                    else if (fields[i].ToUpper().Trim() == "POLE")
                    {
                        value = GetPole(fieldValue);
                    }
                    else
                    {
                        value = ApplyFormula(fieldValue, formulas[i]);
                    }
                    if (value.Trim().Length > 0)
                    {
                        sb.Append(value);
                        // A delimiter follows each non-blank part except the one from the last
                        // field.
                        if (i != fields.Length - 1)
                        {
                            sb.Append(delimiter);
                        }
                    }
                }
                result = sb.ToString().Trim().Replace("\r\n", "\n");
                result = result.Replace("<|5Spcs|>", "     ");
                return result;
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format(ERR_MSG, ex.Message), string.Format("{0}: GetDataValueFromPanelDB", m_AppName), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return string.Empty;
            }
        }

        /// <summary>
        /// When en-US is active for Excel, the lookup runs under the machine culture and en-US is
        /// restored afterwards, leaving numbers with a . decimal. Otherwise numeric text is
        /// localized, so 1.5 becomes 1,5 when the machine culture uses a comma.
        /// </summary>
        private string GetDataValueFromPanelDB(DataRow curRow, string FieldNames, string Formula)
        {
            string value = string.Empty;
            if (m_EnglishCI != null)
            {
                Thread.CurrentThread.CurrentCulture = m_MachineCI;
            }
            value = _GetDataValueFromPanelDB(curRow, FieldNames, Formula);
            if (m_EnglishCI != null)
            {
                Thread.CurrentThread.CurrentCulture = m_EnglishCI;
            }
            else if (IsNumber(value))
            {
                value = Localize(value);
            }
            return value;
        }

        /// <summary>
        /// Uses the table's first row when ValueType is empty, and otherwise the first row whose
        /// Value_Type equals it. With no match the row is null and the result is empty.
        /// </summary>
        private string GetDataValueFromPanelDB(string TableName, string FieldNames, string ValueType, string Formula)
        {
            DataTable dtSource = GetSourceTable(TableName);
            DataRow row;
            if (ValueType == string.Empty)
            {
                row = dtSource.Rows[0];
            }
            else
            {
                string filter = string.Format("Value_Type='{0}'", ValueType.Replace("'", "''"));
                DataRow[] rows = dtSource.Select(filter);
                if (rows.Length > 0)
                {
                    row = rows[0];
                }
                else
                {
                    row = null;
                }
            }
            return GetDataValueFromPanelDB(row, FieldNames, Formula);
        }

        private string GetDataValueFromPanelDB(string TableName, string FieldNames, string Formula)
        {
            return GetDataValueFromPanelDB(TableName, FieldNames, string.Empty, Formula);
        }

        /// <summary>
        /// Reads a Compute or field result as a number. DBNull and other types give 0, doubles are
        /// rounded to float precision, and strings are parsed with invariant rules, giving 0 when
        /// that fails.
        /// </summary>
        private double readXmlSingle(object temp)
        {
            if (temp != DBNull.Value)
            {
                if (temp is double)
                {
                    return (float)(double)temp;
                }
                if (temp is float)
                {
                    return (float)temp;
                }
                if (temp is string)
                {
                    try
                    {
                        return XmlConvert.ToDouble((string)temp);
                    }
                    catch
                    {
                        return 0d;
                    }
                }
            }
            return 0d;
        }

        /// <summary>
        /// With no formula, 0 or blank values give an empty cell and other values pass unchanged.
        /// ConditionalText_ formulas also pass the value through, leaving the text to GetXLFormula.
        /// Otherwise every lower-case value in the formula is replaced by the field value, so
        /// value/1000 with 1500 gives 1500/1000, and FormulaGenerator.EvaluationResult produces the
        /// result.
        /// </summary>
        private string ApplyFormula(string FldValue, string Formula)
        {
            try
            {
                if (Formula.Trim().Length == 0)
                {
                    if (FldValue.Trim() == "0" || FldValue.Trim() == "")
                    {
                        return string.Empty;
                    }
                    return FldValue;
                }
                if (Formula.Trim().ToUpper().StartsWith("CONDITIONALTEXT_"))
                {
                    return FldValue;
                }
                Formula = Formula.Replace("value", FldValue);
                return FormulaGenerator.EvaluationResult(Formula);
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format(ERR_MSG, ex.Message), string.Format("{0}: ApplyFormula", m_AppName), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return string.Empty;
            }
        }

        /// <summary>
        /// Builds m_conPanelDB for m_PanelDBName. It first tries the Jet provider by opening and
        /// closing the connection. An OleDbException there switches to the SQL Server Compact
        /// provider and sets m_SQLCE, without a test open. Other errors show a box and give false.
        /// </summary>
        private bool CreatePanelDataSource()
        {
            string connString;
            string title = string.Format("{0}: CreatePanelDataSource", m_AppName);
            try
            {
                connString = string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0}", m_PanelDBName);
                m_conPanelDB = new OleDbConnection(connString);
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format(ERR_MSG, ex.Message), title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            try
            {
                m_SQLCE = false;
                m_conPanelDB.Open();
                // Opening and closing here is only a probe; each read opens the connection again.
                m_conPanelDB.Close();
                return true;
            }
            catch (OleDbException)
            {
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format(ERR_MSG, ex.Message), title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            m_SQLCE = true;
            connString = string.Format("Provider=Microsoft.SQLSERVER.CE.OLEDB.3.5;Data Source={0};Persist Security Info=False", m_PanelDBName);
            m_conPanelDB.ConnectionString = connString;
            return true;
        }

        /// <summary>
        /// Returns the cached DataTable for TableName, or reads it once and caches it. Schedule is
        /// read with a left join to Cable on CktID. Any other name without sGrpQry is read as a
        /// whole table through TableDirect, and a non-empty sGrpQry is run as text and stored under
        /// TableName. Errors give null after a box, and nothing is cached.
        /// </summary>
        private DataTable GetSourceTable(string TableName, string sGrpQry)
        {
            OleDbCommand cmd;
            OleDbDataAdapter adapter;
            DataTable dtSource = null;
            try
            {
                try
                {
                    if (m_htRepTables == null)
                    {
                        m_htRepTables = new Hashtable();
                    }
                    if (m_htRepTables.ContainsKey(TableName))
                    {
                        return (DataTable)m_htRepTables[TableName];
                    }
                    // Database access runs under the machine culture. The finally block puts en-US
                    // back when it is in use, including after a cache hit.
                    if (m_EnglishCI != null)
                    {
                        Thread.CurrentThread.CurrentCulture = m_MachineCI;
                    }
                    m_conPanelDB.Open();
                    cmd = new OleDbCommand();
                    cmd.Connection = m_conPanelDB;
                    StringBuilder query;
                    if (sGrpQry == string.Empty)
                    {
                        if (TableName == PanelDBTables.Schedule.ToString())
                        {
                            cmd.CommandType = CommandType.Text;
                            query = new StringBuilder("SELECT [Cable].[FdrTag], [Schedule].[Code], [Schedule].[Panel_ID], ");
                            query.Append("[Schedule].[Panel_IID], [Schedule].[Revision], [Schedule].[DataRevs], ");
                            query.Append("[Schedule].[Issue], [Schedule].[RevCtrl], [Schedule].[CktID], [Schedule].[PhaseOrder], ");
                            query.Append("[Schedule].[Pole], [Schedule].[LoadName], [Schedule].[LoadType], [Schedule].[Link], [Schedule].[State], ");
                            query.Append("[Schedule].[Status], [Schedule].[Description], [Schedule].[VA], [Schedule].[W], [Schedule].[Amp], ");
                            query.Append("[Schedule].[PF], [Schedule].[Quantity], [Schedule].[PercentLoad1], [Schedule].[PercentLoad2], ");
                            query.Append("[Schedule].[PercentLoad3], [Schedule].[PercentLoad4], [Schedule].[PercentLoad5], [Schedule].[PercentLoad6], ");
                            query.Append("[Schedule].[PercentLoad7], [Schedule].[PercentLoad8], [Schedule].[PercentLoad9], [Schedule].[PercentLoad10], ");
                            query.Append("[Schedule].[PD_Lock], [Schedule].[PD_Type], [Schedule].[PD_MFR], [Schedule].[PD_Model], ");
                            query.Append("[Schedule].[PD_Voltage], [Schedule].[PD_Current], [Schedule].[PD_Interrupting], [Schedule].[PD_PF_TRV_MD], ");
                            query.Append("[Schedule].[Note], [Schedule].[Conduit], [Schedule].[GND_Wire], ");
                            query.Append("[Schedule].[PD_Making], [Cable].[NumPhase], [Cable].[CableLength], [Cable].[Unit System], [Cable].[Frequency], ");
                            query.Append("[Cable].[Conductor Type], [Cable].[Installation], [Cable].[Rated kV], [Cable].[kV Class], [Cable].[Source Name], ");
                            query.Append("[Cable].[Insulation], [Cable].[Cond per Cable], [Cable].[Ta UG], [Cable].[Tc UG], [Cable].[RHO], [Cable].[Ta AG], ");
                            query.Append("[Cable].[Tc AG], [Cable].[Ohms per], [Cable].[Base Temp], [Cable].[Avail], [Cable].[Size], [Cable].[Ib Duck Bank], ");
                            query.Append("[Cable].[Ib Buried], [Cable].[Ib Free Air], [Cable].[Ib Cond Air], [Cable].[R], [Cable].[X], [Cable].[Y], [Cable].[Ro], ");
                            query.Append("[Cable].[Xo], [Cable].[Yo], [Cable].[Rdc25], [Cable].[Cond_OD], [Cable].[InsThick], [Cable].[Shielding], ");
                            query.Append("[Cable].[Sheath_Armor], [Cable].[Armor Thick], [Cable].[Jacket Type], [Cable].[Jacket Thick], ");
                            query.Append("[Cable].[Cable_OD], [Cable].[Cond Const], [Cable].[Cable Weight], [Cable].[Max Tension], ");
                            // The left join keeps circuits that have no cable row, with empty
                            // cable fields.
                            query.Append("[Cable].[Max SW Pres] FROM Schedule LEFT JOIN Cable ON [Schedule].[CktID]=[Cable].[CktID];");
                            cmd.CommandText = query.ToString();
                        }
                        else
                        {
                            cmd.CommandType = CommandType.TableDirect;
                            cmd.CommandText = TableName;
                        }
                    }
                    else
                    {
                        cmd.CommandType = CommandType.Text;
                        cmd.CommandText = sGrpQry;
                    }
                    adapter = new OleDbDataAdapter(cmd);
                    dtSource = new DataTable(TableName);
                    adapter.Fill(dtSource);
                    m_conPanelDB.Close();
                    adapter.Dispose();
                    adapter = null;
                    cmd.Dispose();
                    cmd = null;
                    // A table is cached only after a successful read.
                    m_htRepTables.Add(TableName, dtSource);
                }
                catch (Exception ex)
                {
                    dtSource = null;
                    MessageBox.Show(string.Format(ERR_MSG, ex.Message), string.Format("{0}: GetSourceTable", m_AppName), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            finally
            {
                if (m_EnglishCI != null)
                {
                    Thread.CurrentThread.CurrentCulture = m_EnglishCI;
                }
            }
            return dtSource;
        }

        private DataTable GetSourceTable(PanelDBTables table)
        {
            return GetSourceTable(table.ToString(), string.Empty);
        }

        private DataTable GetSourceTable(string TableName)
        {
            return GetSourceTable(TableName, string.Empty);
        }

        /// <summary>
        /// Replaces each invariant . with the current decimal separator, so 2.5 becomes 2,5;
        /// cultures that use . leave the text unchanged.
        /// </summary>
        private static string Localize(string Value)
        {
            string result = Value;
            if (Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator != m_ClassicDecimal)
            {
                result = result.Replace(m_ClassicDecimal, Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator);
            }
            return result;
        }

        /// <summary>
        /// Text with no digit is rejected at once; otherwise it must parse as a float in the
        /// current culture, so 2 passes and b fails.
        /// </summary>
        private static bool IsNumber(string val)
        {
            if (0 > val.IndexOfAny("0123456789".ToCharArray()))
            {
                return false;
            }
            try
            {
                float number;
                return float.TryParse(val, out number);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Keeps numeric pole text and blanks anything else, such as a letter.
        /// </summary>
        private string GetPole(string val)
        {
            if (IsNumber(val))
            {
                return val;
            }
            return string.Empty;
        }

        /// <summary>
        /// Numeric pole text becomes the number of sheet rows a circuit spans; anything else gives
        /// 0, which FillSchRepDataSection treats as no merge.
        /// </summary>
        private int GetPoleVal(string val)
        {
            if (IsNumber(val))
            {
                return int.Parse(val);
            }
            return 0;
        }

        /// <summary>
        /// For single references, where the merge column is not needed.
        /// </summary>
        private void GetRowAndColFromA1Style(string A1StyleAddress, out int Row, out int Col)
        {
            int colMerge = -1;
            GetRowAndColFromA1Style(A1StyleAddress, out Row, out Col, out colMerge);
        }

        /// <summary>
        /// Parses A1 references such as C5 or C5:E5 into Row, Col and ColMerge, each -1 when
        /// absent; C5:E5 gives Row 5, Col 3 and ColMerge 5. Columns of one or two letters are read,
        /// so AB gives 1 × 26 + 2 = 28. A part with no digits, such as a bare column D, gives row
        /// -1. The input is upper-cased first; on error a box is shown and the values set so far
        /// remain.
        /// </summary>
        private void GetRowAndColFromA1Style(string A1StyleAddress, out int Row, out int Col, out int ColMerge)
        {
            char[] letters = new char[] { 'A', 'B', 'C', 'D', 'E', 'F', 'G', 'H', 'I', 'J', 'K', 'L', 'M', 'N', 'O', 'P', 'Q', 'R', 'S', 'T', 'U', 'V', 'W', 'X', 'Y', 'Z' };
            Row = Col = ColMerge = -1;
            int first, last, row, col;
            string colChars, rowChars, part;
            char[] chars;
            int[] colIndexes;
            string[] parts;
            try
            {
                A1StyleAddress = A1StyleAddress.Trim().ToUpper();
                parts = A1StyleAddress.Split(':');
                for (int i = 0; i < parts.Length; i++)
                {
                    part = parts[i];
                    first = part.IndexOfAny(letters);
                    last = part.LastIndexOfAny(letters);
                    colChars = part.Substring(first, last - first + 1);
                    if (part.Length > last + 1)
                    {
                        rowChars = part.Substring(last + 1);
                    }
                    else
                    {
                        rowChars = "-1";
                    }
                    row = int.Parse(rowChars.Trim());
                    chars = colChars.ToCharArray();
                    colIndexes = new int[chars.Length];
                    for (int j = 0; j < chars.Length; j++)
                    {
                        colIndexes[j] = Array.IndexOf<char>(letters, chars[j]) + 1;
                    }
                    if (chars.Length == 2)
                    {
                        col = colIndexes[0] * letters.Length + colIndexes[1];
                    }
                    else
                    {
                        col = colIndexes[0];
                    }
                    if (i == 0)
                    {
                        Row = row;
                        Col = col;
                    }
                    else
                    {
                        ColMerge = col;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format(ERR_MSG, ex.Message), string.Format("{0}: GetRowAndColFromA1Style", m_AppName), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Returns the letters from the first to the last letter, so AB12 gives AB; only upper-case
        /// letters count.
        /// </summary>
        private string GetColChars(string A1StyleAddress)
        {
            char[] letters = new char[] { 'A', 'B', 'C', 'D', 'E', 'F', 'G', 'H', 'I', 'J', 'K', 'L', 'M', 'N', 'O', 'P', 'Q', 'R', 'S', 'T', 'U', 'V', 'W', 'X', 'Y', 'Z' };
            int first = A1StyleAddress.IndexOfAny(letters);
            int last = A1StyleAddress.LastIndexOfAny(letters);
            return A1StyleAddress.Substring(first, last - first + 1);
        }

        /// <summary>
        /// Adds the parsed position columns iRow, iCol and iMergeCol to a metadata table from its
        /// reference column. A reference column named Col holds bare columns, so no iRow is added.
        /// It must be called only once per table for each metadata load, because adding an existing
        /// column throws and the call then returns false after a box.
        /// </summary>
        private bool CreateRowColColumns(ref DataTable dt, string CellRefColName)
        {
            try
            {
                DataColumn column;
                if (CellRefColName != "Col")
                {
                    column = new DataColumn("iRow", typeof(int));
                    dt.Columns.Add(column);
                }
                column = new DataColumn("iCol", typeof(int));
                dt.Columns.Add(column);
                column = new DataColumn("iMergeCol", typeof(int));
                dt.Columns.Add(column);
                dt.AcceptChanges();
                int row, col, mergeCol;
                DataRow dataRow;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dataRow = dt.Rows[i];
                    GetRowAndColFromA1Style(dataRow[CellRefColName].ToString(), out row, out col, out mergeCol);
                    dataRow.BeginEdit();
                    if (CellRefColName != "Col")
                    {
                        dataRow["iRow"] = row;
                    }
                    dataRow["iCol"] = col;
                    dataRow["iMergeCol"] = mergeCol;
                    dataRow.EndEdit();
                    dataRow.AcceptChanges();
                }
                dt.AcceptChanges();
                // Bottom section tables may omit FieldName and ValueType, so empty columns are
                // added to let lookups by name work.
                if (dt.TableName.ToUpper().IndexOf("SCHEDULEBOTTOMSECTION") >= 0)
                {
                    if (dt.Columns.IndexOf(SchBot.FieldName.ToString()) == -1)
                    {
                        column = new DataColumn(SchBot.FieldName.ToString(), typeof(string));
                        dt.Columns.Add(column);
                    }
                    if (dt.Columns.IndexOf(SchBot.ValueType.ToString()) == -1)
                    {
                        column = new DataColumn(SchBot.ValueType.ToString(), typeof(string));
                        dt.Columns.Add(column);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format(ERR_MSG, ex.Message), string.Format("{0}: CreateRowColColumns", m_AppName), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
        }

        /// <summary>
        /// Puts the current row cursor into an upper-case formula and drops the brackets; for
        /// example, SUM(DATASTARTROW:DATAENDROW) with rows 12 and 32 gives SUM12:32.
        /// </summary>
        private string ReplaceVariableVals(string formula)
        {
            string result = formula.Replace("DATASTARTROW", m_DataStartRow.ToString());
            result = result.Replace("DATAENDROW", m_DataEndRow.ToString());
            result = result.Replace("(", "").Replace(")", "");
            return result;
        }

        /// <summary>
        /// Reads -r or -R followed directly by the database path, and -t or -T followed directly by
        /// the template location. Other arguments, including the program path, are ignored, and a
        /// repeated switch keeps its last value.
        /// </summary>
        public void ProcessArgs()
        {
            foreach (string arg in Environment.GetCommandLineArgs())
            {
                if (arg.IndexOf("-r") == 0 || arg.IndexOf("-R") == 0)
                {
                    m_PanelDBName = arg.Substring(2);
                }
                else if (arg.IndexOf("-t") == 0 || arg.IndexOf("-T") == 0)
                {
                    TemplateLoc = arg.Substring(2);
                }
            }
        }

        /// <summary>
        /// Three int fields passed by reference to CreateEvent; the single-instance check passes a
        /// default instance.
        /// </summary>
        private struct SECURITY_ATTRIBUTES
        {
            private int nLength;
            private int lpSecurityDescriptor;
            private int bInheritHandle;
        }
    }
}
