/*
 * Imports a workbook whose sheets hold one equipment record per block of rows into the project's
 * DataSet and map tables. InitDataFile first stamps a LordelinGUID column onto every eligible
 * sheet and protects it, then reopens the workbook read-only and builds one ExcelWS entry per
 * visible data sheet. SetRowsPerRecord then fills in each entry's rows per record, last row,
 * headers, hidden columns and cached cell values. Get3PData reads each sheet record by record into
 * DataTables and collects ID/GUID maps before PerformImport runs. Most helpers read the sheet from
 * the shared m_CurrentXLWS, so it must be set before they are called.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.Collections;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Runtime.InteropServices;
using Excel=Microsoft.Office.Interop.Excel;


namespace ETDataXExcel
{    
	/// <summary>
	/// Table names in m_TableNames are upper-cased sheet names with "_3P" appended, and m_htXLWS is
	/// keyed by the upper-cased sheet name, so the two are converted back and forth by adding or
	/// stripping that three-character suffix.
	/// </summary>
	public class Format2Processor: DataEx
    {
        #region Variables & Structures

        /// <summary>
        /// Name of the rows-per-record table in the project database, taken from the message
        /// resource in the constructor; the COUNT, INSERT and lookup queries below all use it.
        /// </summary>
        private string m_sRowsPerRec;      

        /// <summary>
        /// Filled by SetWSPart1 with every visible data sheet, then replaced by SetWSPart2 with
        /// only the sheets that pass its duplicate-header check.
        /// </summary>
        private Hashtable m_htXLWS;
        /// <summary>
        /// The sheet that GetFieldValue, GetFieldValueRev1, GetRowDataRev1, GetLastRowNum,
        /// GetColHeaders, FirstUnHiddenColNum and the parameterless GetRowsPerRecord act on;
        /// callers set it before each of those calls.
        /// </summary>
        private ExcelWS   m_CurrentXLWS;
        /// <summary>
        /// First data row of a record, read from the "DataStartRow_Format2" resource in SetWSPart1;
        /// GetLastRowNum and Get3PData both start their record walk here.
        /// </summary>
        private int       m_DataStartRowFormat2;

        /// <summary>
        /// Both filled by Get3PData: the ID-to-GUID map and the GUID-to-ID map, handed to
        /// SaveLordelinGUIDs.
        /// </summary>
        private Hashtable m_htNewLordelinGUIDByID;
        /// <summary>
        /// Hashtable.Add throws on a repeated key, and Get3PData swallows that, so the first row
        /// that supplies a GUID or an ID keeps its entry.
        /// </summary>
        private Hashtable m_htExcelIDList;
        #endregion

        #region Constructor & Destructor

		/// <summary>
		/// Constructor
		/// </summary>
		public Format2Processor(DataEx DE, int WinHandle)
		{            
            // m_Details and m_IsNewProject are reached through the DataEx type, so these values
            // are shared with every DataEx object rather than held per instance.
            DataEx.m_Details        = DE.ProDetails;
            DataEx.m_IsNewProject   = DE.IsNewProject;
            this.NORRITIXProjectDir     = DE.NORRITIXProjectDir;
            m_GU.WinHandle              = WinHandle;
            this.m_ProjectPathAndName   = DE.ProjectPathAndName;
            m_GU.ProjectName            = DE.ProDetails.ProjectName;
            this.XMLFromPS              = DE.XMLFromPS;
            m_DefaultDB                 = DE.DefaultDB;
            m_GU.NORRITIXProjectStandard    = DE.NORRITIXProjectStandard;
            // Both names are looked up through GetMsg, so the field-name and rows-per-record table
            // names come from the resource text rather than from code.
            m_sFieldNames   = GetMsg("FieldNames_Format2");
            m_sRowsPerRec   = GetMsg("RowsPerRecord_Format2");
            // Must exist before InitDataFile runs, because SetWSPart1 adds to it without creating
            // it.
            m_htXLWS = new Hashtable();
		}

        /// <summary>
        /// Only drops the references; the workbooks and sheets are closed and released in
        /// CloseDataFile.
        /// </summary>
        ~Format2Processor()
        {
            m_XLApp = null;
            m_htXLWS = null;
        }
        #endregion

        #region Public methods
        /// <summary>
        /// StartNewProject - Next step
        /// </summary>
        public void StartNewProject()
        {		   
            // Starts at Cancel, so nothing is imported unless ShowDataSync returns OK.
            DialogResult dr             = DialogResult.Cancel;

            // The order matters: InitDataFile builds m_TableNames, SetRowsPerRecord needs those
            // names and fills each sheet's headers, and UpdateFieldMap needs those headers. The
            // finally block closes the workbook and project even when a step throws.
            try
            {
                m_GU.ShowProgress();
                this.InitNewProject();
                this.InitDataFile();
                m_GU.HideProgress();

                // Kept outside the progress display because SetRowsPerRecord opens a modal dialog.
                this.SetRowsPerRecord();

                m_GU.ShowProgress();
                // Only a new project writes its table and field map from the sheet headers;
                // OpenProject skips this step and keeps the maps it already has.
                this.UpdateFieldMap();
                m_GU.HideProgress();

                dr = this.ShowDataSync();
                
                if(dr == DialogResult.OK)
                {
                    m_GU.ShowProgress();
                    // Get3PData fills the DataSet tables and saves the GUID maps, which
                    // PerformImport then works from.
                    this.Get3PData();
                    m_GU.HideProgress();

                    this.PerformImport();
                }                
            }
            finally
            {
                this.CloseDataFile();
                this.CloseProject();
            }
        }
        /// <summary>
        /// OpenProject - Next step
        /// </summary>
        public bool OpenProject()
        {
            try
            {
                // Returning false after a cancelled dialog still passes through the finally block,
                // so CloseDataFile and CloseProject run even though no workbook was opened.
                this.InitExistingProject();

                NewProject NP = new NewProject(DataEx.m_Details, m_GU);
                DialogResult dr;

                if(NP.ShowDialog() != DialogResult.OK)
                    return false;
                
                // The edited details and default database are taken from the dialog before it is
                // disposed, because the following steps read DataEx.m_Details.
                DataEx.m_Details = NP.Details;
                DefaultDB        = NP.DefDB;
                NP.Dispose();
                NP = null;
                
                m_GU.ShowProgress();
                this.InitDataFile();
                m_GU.HideProgress();

                // Unlike StartNewProject, no UpdateFieldMap step follows; the existing project's
                // field map is used as it stands.
                this.SetRowsPerRecord();
                
                dr = this.ShowDataSync();

                if(dr == DialogResult.OK)
                {
                    m_GU.ShowProgress();
                    this.Get3PData();
                    m_GU.HideProgress();

                    this.PerformImport();
                }    
                
            }
            finally
            {
                this.CloseDataFile();
                this.CloseProject();          
            }
            // Returns true whether or not the user confirmed the sync dialog; only a cancelled
            // project dialog gives false.
            return true;
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Returns true when the application reports a version of 10 or above. It first parses with
        /// the current culture. If that throws, it switches the thread to en-US, records that in
        /// m_EnglishCI and parses with XmlConvert, which ignores culture. For example, "16.0" gives
        /// 16 and passes, while "9.0" gives 9 and fails.
        /// </summary>
        private bool CheckExcelVersion(Excel.Application ExcelObj)
        {
            bool bInvalidVer = false;

            // A missing application object counts as an unsupported version.
            if(ExcelObj == null)
                    bInvalidVer = true;
            else
            {
                string ExcelVer = string.Empty;
                try
                {
                    ExcelVer = ExcelObj.Version;
                    float ver = float.Parse(ExcelVer);
                    if(ver < 10)
                    bInvalidVer = true;
                }
                catch
                {
                    try
                    {
                        // When the version passes, the en-US culture stays on the thread; callers
                        // restore m_MachineCI later whenever m_EnglishCI is non-null.
                        m_EnglishCI = new CultureInfo("en-US");
                        Thread.CurrentThread.CurrentCulture = m_EnglishCI;
                        ExcelVer = ExcelObj.Version;
                        float ver = System.Xml.XmlConvert.ToSingle(ExcelVer);
                        if(ver < 10)
                        {
                            bInvalidVer = true;
                            Thread.CurrentThread.CurrentCulture = m_MachineCI;
                        }
                        
                    }
                    catch
                    {
                        // Any failure in the culture-invariant retry also counts as an unsupported
                        // version.
                        bInvalidVer = true;           
                    }                    
                }
            }
            return !bInvalidVer;
        }

        /// <summary>
        /// Opens the workbook writable and, on every visible data sheet, finds or adds a
        /// "LordelinGUID" column. It fills every data row that lacks a valid GUID, then locks that
        /// column and protects the sheet. Returns false if the user cancels, Excel cannot start, or
        /// a sheet cannot be unprotected.
        /// </summary>
        private bool AddGUIDsToExcelFixed()
        {
            // Here the header always spans rows 3 and 4, and data starts at row 5, independent of
            // the DataStartRow_Format2 resource used when reading.
            int CF_ROW_HEADER = 3;
            int CF_ROW_HEADER_INDEX  = CF_ROW_HEADER+1;
            int CF_ROW_DATA_BEGIN = 5;
                        
            DialogResult MsgBoxResult;

            // Clearing m_EnglishCI means the culture is restored below only if CheckExcelVersion
            // switches it during this call; m_MachineCI records the culture to go back to.
            this.m_EnglishCI = null;
            this.m_MachineCI = CultureInfo.CurrentCulture;

            StringBuilder msg = new StringBuilder();
            msg.Append("\nWarning!\n\n\n");
            msg.Append("• Unique Global Identifiers (GUIDs) will be added to the Excel file.\n\n");
            msg.Append("• User will be blocked from row insertion/deletion for blocked worksheet(s) after import unless it is manually unblocked.\n\n");
            msg.Append("• There is a risk of changing/losing the generated GUIDs in the case of unblocking the worksheet(s).\n\n");
            msg.Append("• Please refer to the Open-Format user guide regarding the usage of generated GUIDs.\n\n");
            // Cancel returns false, and InitDataFile then ends the process.
            MsgBoxResult = MessageBox.Show(msg.ToString(), m_AppName, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
            if( MsgBoxResult == DialogResult.Cancel)
            {
                return false;
            }
            
            Excel.Application oXL = null;

            try
            {
                // A separate application instance from m_XLApp: this one opens the workbook
                // writable to stamp GUIDs, while the later read uses its own read-only copy.
                oXL = new Excel.Application();
                if(! CheckExcelVersion(oXL))
                {
                    // Restores the thread culture if the version check switched it to en-US.
                    if(m_EnglishCI != null)
                        System.Threading.Thread.CurrentThread.CurrentCulture = m_MachineCI;

                    oXL.Quit();
                    oXL = null;
                    MessageBox.Show("Unable to start Microsoft Excel. ETAP Data Exchange requires Microsoft Office XP or higher version.", string.Format("{0}: StartExcel", m_AppName), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
            }
            catch(Exception)
            {                
                MessageBox.Show("Unable to start Microsoft Excel. ETAP Data Exchange requires Microsoft Office XP or higher version.", string.Format("{0}: StartExcel", m_AppName), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            // With alerts off, the Save and Close calls below do not stop for prompts.
            oXL.DisplayAlerts = false;           
            Excel.Workbooks oWBs = oXL.Workbooks;
            string sWBfn = string.Format(@"{0}\{1}", DataEx.m_Details.DataFilePath, DataEx.m_Details.DataFileName);
            // The third argument, ReadOnly, is false here so the GUIDs can be saved back to the
            // file.
            Excel.Workbook oWB = oWBs.Open(sWBfn, 0, false, 5, "", "", true, Excel.XlPlatform.xlWindows, "\t", false, false, 0, true, Type.Missing, Type.Missing);           
            Excel.Sheets oXLsheets = oWB.Worksheets;
            // The Sheets collection is 1-based, hence i+1.
            for(int i = 0; i < oXLsheets.Count; i++)
            {
                Excel.Worksheet oXLws = (Excel.Worksheet)oXLsheets[i+1];
                int lastColNum = 1;
                // Sheets whose names contain COVER or SUMMARY, or are blank, the named internal
                // sheet and sheets marked xlSheetHidden get no GUID column.
                if(IsCoverOrSummary(oXLws.Name))
                    continue;

                if(oXLws.Name == "__E_T_A_P__D_A_T_A_X__")
                    continue;

                if(oXLws.Visible == Excel.XlSheetVisibility.xlSheetHidden)
                    continue;
                try
                {
                    // Unprotect is tried with a one-space password; a sheet protected with any
                    // other password throws. All cells are then unlocked, so after the Protect
                    // call below only the GUID column stays locked.
                    oXLws.Unprotect(" ");
                    oXLws.Cells.Locked = false;
                }
                catch(Exception)
                {
                    MessageBox.Show(string.Format("The imported Excel workbook contains password-protected worksheets, and will not be imported into ETAP.  Please unprotect all worksheets, then try again.") , m_AppName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // Closing without saving discards the GUIDs already written to earlier sheets
                    // in this pass, so the file is left as it was.
                    oWB.Close(false,Type.Missing,false);
                    if(m_EnglishCI != null)
				        System.Threading.Thread.CurrentThread.CurrentCulture = m_MachineCI;
                    return false;
                }

                // The used-range width is only the upper bound of the header scan; the loop below
                // usually stops earlier.
                int CF_LAST_COL = oXLws.UsedRange.Columns.Count;              
                bool m_bHasLordelinGUID = false;
                // Walks the header columns until one has rows 3 and 4 both empty, or holds a GUID
                // header. For example, with headers in columns 1 to 5 and column 6 empty,
                // CF_LAST_COL becomes 5 and lastColNum 6. If no column stops the scan, lastColNum
                // ends one past the used range.
                for(int j = 1; j <= CF_LAST_COL; j++)
                {
                    object objCurValue1 = ((Excel.Range)oXLws.Cells[CF_ROW_HEADER, j]).Value2;
                    object objCurValue2 = ((Excel.Range)oXLws.Cells[CF_ROW_HEADER_INDEX, j]).Value2;
                    if(objCurValue1 == null && objCurValue2 == null )
                    {
                        CF_LAST_COL = j-1;
                        lastColNum = j;
                        break;
                    }
                    string curValue1 = "";
                    string curValue2 = "";
                    if(objCurValue1 != null)
                        curValue1 = objCurValue1.ToString();
                    if(objCurValue2 !=null)
                        curValue2 = objCurValue2.ToString();

                    // Three spellings are accepted, one with a double space, in either header row.
                    if( curValue1 == "LordelinGUID" || curValue2 == "LordelinGUID"
                        || curValue1 == "LORDELIN GUID" || curValue2 == "LORDELIN GUID"
                        || curValue1 == "LORDELIN  GUID" || curValue2 == "LORDELIN  GUID")
                    {
                        m_bHasLordelinGUID = true;
                        lastColNum = j;
                        CF_LAST_COL = j-1;
                        break;
                    }
                    lastColNum++;
                }

                // CF_LAST_COL+1 equals lastColNum in all three scan outcomes, so the header and
                // the data GUIDs land in the same column; fonts are copied from the column to its
                // left.
                Excel.Range ColHeadNewCell = (Excel.Range)oXLws.Cells[CF_ROW_HEADER, CF_LAST_COL+1];
                Excel.Range ColHeadExampleCell = (Excel.Range)oXLws.Cells[CF_ROW_HEADER, CF_LAST_COL];
                FormatCellForGUID(ColHeadNewCell, ColHeadExampleCell);

                // An existing GUID header is left untouched, even when it sits in row 4 rather
                // than row 3.
                if(!m_bHasLordelinGUID)
                    ColHeadNewCell.Value2 = "LordelinGUID";

                // Matches 8-4-4-4-12 groups of upper-case hex digits with optional braces;
                // lower-case or malformed text fails to match and is replaced below.
                Regex guidPattern = new Regex(@"^(\{{0,1}([0-9A-F]){8}-([0-9A-F]){4}-([0-9A-F]){4}-([0-9A-F]){4}-([0-9A-F]){12}\}{0,1})$");
                int CF_ROW_DATA_BEGIN2 = CF_ROW_DATA_BEGIN;
                // Walks down from row 5 until a row has an empty first column. Only empty or
                // non-matching GUID cells get a new brace-wrapped upper-case GUID, so GUIDs
                // already in the sheet keep their values across repeated imports.
                while(true)
                {
                    ColHeadNewCell = (Excel.Range)oXLws.Cells[CF_ROW_DATA_BEGIN2, lastColNum];
                    ColHeadExampleCell = (Excel.Range)oXLws.Cells[CF_ROW_DATA_BEGIN2, lastColNum-1];
                    object objCurValue = ((Excel.Range)oXLws.Cells[CF_ROW_DATA_BEGIN2, 1]).Value2;
                    if(objCurValue == null)
                        break;

                    if(ColHeadNewCell.Value2 == null || !guidPattern.IsMatch(ColHeadNewCell.Value2.ToString()))
                    {
                        FormatCellForGUID(ColHeadNewCell, ColHeadExampleCell);
                        ColHeadNewCell.Value2 = string.Format("{{{0}}}", Guid.NewGuid().ToString().ToUpper() );
                    }

                    
                    CF_ROW_DATA_BEGIN2++;
                }
                // After the loop, ColHeadNewCell is the GUID cell of the first empty row, so
                // EntireColumn is the GUID column. Protect with default arguments makes that
                // locked column read-only and blocks row insertion and deletion on the sheet.
                ColHeadNewCell.EntireColumn.AutoFit();
                ColHeadNewCell.EntireColumn.Locked = true;
                oXLws.Protect(
                    Type.Missing,
                    Type.Missing,    
                    Type.Missing,
                    Type.Missing,   
                    Type.Missing,   
                    Type.Missing,   
                    Type.Missing,   
                    Type.Missing,   
                    Type.Missing,   
                    Type.Missing,   
                    Type.Missing,   
                    Type.Missing,   
                    Type.Missing,    
                    Type.Missing, 
                    Type.Missing,   
                    Type.Missing);                
            }
            
            // Saves the stamped GUIDs and closes every workbook open in this application instance.
            oWB.Save();
            oWBs.Close();
            if(m_EnglishCI != null)
                System.Threading.Thread.CurrentThread.CurrentCulture = m_MachineCI;
            return true;
        }
        
        /// <summary>
        /// Copies only font name, size and bold from the example cell; other formatting is left as
        /// it was.
        /// </summary>
        private void FormatCellForGUID(Excel.Range newCell, Excel.Range exampleCell)
        {
            newCell.Font.Name = exampleCell.Font.Name;
            newCell.Font.Size = exampleCell.Font.Size;
            newCell.Font.Bold = exampleCell.Font.Bold;
        }
        /// <summary>
        ///  InitDataFile
        /// </summary>
        private void InitDataFile()
        {
            // A cancelled warning or a failure while stamping GUIDs ends the whole process with
            // exit code 0 instead of returning to the caller.
            if(! AddGUIDsToExcelFixed())
            {
                System.Environment.Exit(0);
            }

            try
            {
                // m_XLApp is the application kept for the reading phase and released in
                // CloseDataFile.
                m_XLApp = new Excel.Application();
                if(! CheckExcelVersion())
                    return;
            }
            catch(Exception)
            {                
                MessageBox.Show("Unable to start Microsoft Excel. ETAP Data Exchange requires Microsoft Office XP or higher version.", string.Format("{0}: StartExcel", m_AppName), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            this.CheckExcelVersion();

            string sWBfn = string.Format(@"{0}\{1}", DataEx.m_Details.DataFilePath, DataEx.m_Details.DataFileName);

            m_XLWBs = m_XLApp.Workbooks;
            // Opened read-only (third argument true), so reading cannot alter the file that was
            // just stamped and saved.
            m_XLWB  = m_XLWBs.Open(sWBfn, 0, true, 5, "", "", true, Excel.XlPlatform.xlWindows, "\t", false, false, 0, true, Type.Missing, Type.Missing);
            
            m_XLSheets = m_XLWB.Worksheets;

            // Only the sheet list and first visible columns are built here; rows per record, last
            // rows and headers come later from SetWSPart2, after SetRowsPerRecord.
            SetWSPart1();
        }

        /// <summary>
        /// CloseDataFile()
        /// </summary>
        private void CloseDataFile()
        {
            // Collecting and waiting for finalizers before and after the releases lets leftover
            // runtime wrappers of Excel objects be finalized, so the Excel objects can be freed.
            GC.Collect();
            GC.WaitForPendingFinalizers();

            // Sheets are released before the sheet collection, and the workbook is closed without
            // saving before the Workbooks collection is closed.
            this.ReleaseMem(m_ws);
            this.ReleaseMem(m_CurrentXLWS.ws);
            if(m_htXLWS != null)
            {
                foreach(DictionaryEntry de in m_htXLWS)
                {
                    this.ReleaseMem(((ExcelWS)de.Value).ws);
                }
            }
            this.ReleaseMem(m_XLSheets);
            if(m_XLWB != null)
            {
                m_XLWB.Close(false,Type.Missing,Type.Missing);              
                this.ReleaseMem(m_XLWB);
                m_XLWB = null;
            }
            if(m_XLWBs != null)
            {
                m_XLWBs.Close();               
                this.ReleaseMem(m_XLWBs);
                m_XLWBs = null;
            }           
            
            // Puts back the thread culture if CheckExcelVersion switched it to en-US.
            if(m_EnglishCI != null)
				System.Threading.Thread.CurrentThread.CurrentCulture = m_MachineCI;

            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        /// <summary>
        /// Case-insensitive substring test: "Motor Summary" and "COVERSHEET" return true, while
        /// "MCC-1" returns false. A blank or whitespace-only name also returns true, so such sheets
        /// are skipped like cover pages.
        /// </summary>
        private bool IsCoverOrSummary(string WSName)
        {
            if(WSName.Trim().Length > 0)
            {
                int CoverLoc   = WSName.ToUpper().IndexOf("COVER");
                int SummaryLoc = WSName.ToUpper().IndexOf("SUMMARY");

                if (CoverLoc > -1 | SummaryLoc > -1)
                    return true;
                else
                    return false;
            }
            return true;
        }

        /// <summary>
        /// UpdateFieldMap()
        /// </summary>
        private void UpdateFieldMap()
        {
            // For every sheet table, inserts one table-map row (Table3P set, NORRITIXTable blank)
            // and one field-map row per header. Each row goes to the database at once through
            // Update, followed by AcceptChanges. OleDb and other errors are shown and swallowed,
            // and an ApplicationException is rethrown as a new one carrying only the method name.
            // In every case the connection is closed, and the default maps are applied afterwards
            // even after a shown error.
            try
            {
                m_conPD.Open();
                
                string[] FieldList;

                DataTable dtTableMap = m_dsPD.Tables[m_sTableMap];
                OleDbDataAdapter daTableMap = new OleDbDataAdapter(string.Format("SELECT * FROM {0}",m_sTableMap), m_conPD);
                OleDbCommandBuilder cb = new OleDbCommandBuilder(daTableMap);
                // The command builder derives the INSERT statement from the SELECT * schema; only
                // inserts are issued here.
                daTableMap.InsertCommand = cb.GetInsertCommand();

                DataTable dtFieldMap = m_dsPD.Tables[m_sFieldMap];
                OleDbDataAdapter daFieldMap = new OleDbDataAdapter(string.Format("SELECT * FROM {0}",m_sFieldMap), m_conPD);                
                OleDbCommandBuilder cb2 = new OleDbCommandBuilder(daFieldMap);
                daFieldMap.InsertCommand = cb2.GetInsertCommand();

                foreach(string TableName in m_TableNames)
                {
                    // m_ws is set alongside m_CurrentXLWS because other helpers read the worksheet
                    // from it.
                    this.SetCurrentWS(TableName);
                    m_ws = m_CurrentXLWS.ws;
                    FieldList = m_CurrentXLWS.ColumnNames;
                    
                    // A sheet with a null header list gets neither a table-map nor any field-map
                    // row.
                    if(FieldList != null)
                    {
                        DataRow drTable = dtTableMap.NewRow();
                        drTable.BeginEdit();
                        drTable["Table3P"]  = TableName;
                        drTable["NORRITIXTable"]= "";
                        drTable.EndEdit();
                        dtTableMap.Rows.Add(drTable);
                        daTableMap.Update(m_dsPD, m_sTableMap);
						m_dsPD.AcceptChanges();
                        
                        foreach(string FieldName in FieldList)
                        {
                            drTable = dtFieldMap.NewRow();
                            drTable.BeginEdit();
                            drTable["WSorTable3P"]  = TableName;
                            drTable["Field3P"] = FieldName;
                            drTable.EndEdit();
                            dtFieldMap.Rows.Add(drTable);
                            daFieldMap.Update(m_dsPD, m_sFieldMap);
                            m_dsPD.AcceptChanges();
                        }
                    }                   
                }               
                daTableMap.Dispose();
                daTableMap = null;
                daFieldMap.Dispose();
                daFieldMap = null;
            }
            catch(ApplicationException ex1)
            {
                ex1 = new ApplicationException("UpdateFieldMap");
                throw ex1;
            }
            catch (OleDbException ODBCex)
            {
                MessageBox.Show(ODBCex.Message, string.Format("{0}: UpdateFieldMap",m_AppName), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                 
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message, string.Format("{0}: UpdateFieldMap",m_AppName), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                 
            }
            finally
            {
                this.m_conPD.Close();
            }   

            this.SetDefaultTableMap();
            this.SetDefaultFieldMap();
        }
        /// <summary>
        /// GetRowData
        /// </summary>
        /// <param name="Row">Row number</param>
        /// <returns>Row Data</returns>
        private string[] GetRowData(int Row, out int LastColumn)
        {
            LastColumn = -1;
            ArrayList alData = new ArrayList();
            
            int Col = m_CurrentXLWS.FirstUnHiddenColumn;
         
            string[] RowData = null;

            if(Col>0)
            {
                string FieldValue = this.GetFieldValue(Row, Col);
                while(!this.IsEndOfFile(FieldValue, Row, Col))
                {
                    if(!Hidden(Row,Col))
                        alData.Add(FieldValue);
                    Col++;
                    if(!Hidden(Row,Col))
                        FieldValue = this.GetFieldValue(Row, Col);
                }

                if(Row==1)
                    LastColumn = Col-1;

                if(Row>1)
                {
                    if(StruckThru(Row,1))
                        alData.Add(Boolean.TrueString);
                    else
                        alData.Add(Boolean.FalseString); 
                }

                alData.TrimToSize();
                RowData = new string[alData.Count];
                // The ToArray result replaces the empty array created on the line above.
                RowData = (string[])alData.ToArray(Type.GetType("System.String"));

            }
            else
            {
                RowData = null;
            }
            return RowData;
        }

        /// <summary>
        /// Same result as the two-argument overload, with the last header column thrown away.
        /// </summary>
        private string[] GetRowData(int Row)
        {
            int nDummy;
            return this.GetRowData(Row, out nDummy);
        }

        /// <summary>
        /// Produces the same shape as GetRowData but reads from the cached wsData array and the
        /// 1-based IsHiddenCol flags instead of calling Excel per cell. For data rows the
        /// strike-through flag comes last, matching the Boolean column that Add3PTableInDataSet
        /// appends last. When the GUID header is the last visible header, the GUID therefore sits
        /// second to last, which Get3PData relies on.
        /// </summary>
        private string[] GetRowDataRev1(int Row)
        {
            ArrayList alData = new ArrayList();
            
            int Col = m_CurrentXLWS.FirstUnHiddenColumn;
         
            string[] RowData = null;

            if(Col>0)
            {
                for(;Col <= m_CurrentXLWS.LastColumn; Col++)
                {
                    string FieldValue = this.GetFieldValueRev1(Row, Col);
                    if(!m_CurrentXLWS.IsHiddenCol[Col])
                        alData.Add(FieldValue);
                }

                if(Row>1)
                {
                    if(StruckThru(Row,1))
                        alData.Add(Boolean.TrueString);
                    else
                        alData.Add(Boolean.FalseString); 
                }

                alData.TrimToSize();
                RowData = new string[alData.Count];
                RowData = (string[])alData.ToArray(Type.GetType("System.String"));

            }
            else
            {
                RowData = null;
            }
            return RowData;
        }
        /// <summary>
        /// Get3PData()
        /// </summary>
        private void Get3PData()
        {
            string[] FldDat, aFlds;
            string[] ItemNum   = null;
            string[] dupItemNum = null;
            
            // Slots used below: 0 is the unique ID, 1 a second ID, 2 the quantity, 3 the
            // power-required flag, 4 priority, 5 status and 20 the cable ID; -1 marks a column the
            // sheet lacks.
            int[] aFieldNums = new int[this.m_NumOfComFields];

            int CurRow;
            
            //create new hashtable to store the LordelinGUIDs and Ids
            m_htNewLordelinGUIDByID = new Hashtable();
            m_htExcelIDList = new Hashtable();
            
            try 
            {                                
                m_GU.ProgressMsg  = "Reading data from the MS Excel file...";
                
                // Every sheet's DataTable must exist before AddEquipData adds rows to it.
                this.CreateTableStructs();

                int ColumnCount;
                foreach(string TableName in m_TableNames)
                {
                    // The last three characters, the "_3P" suffix, are dropped to show the sheet
                    // name.
                    m_GU.ProgressMsg  = string.Format("Reading data from the Worksheet {0}...",TableName.Substring(0,TableName.Length-3) );
                    
                    this.SetCurrentWS(TableName);
                    aFlds = m_CurrentXLWS.ColumnNames;
                    this.SetCommonFieldIndices(ref aFlds, ref aFieldNums, TableName);

                    // A sheet without the unique-ID column is logged and skipped entirely.
                    if(aFieldNums[0] == -1)
                    {
                        this.m_swLog.WriteLine(GetMsg(string.Format("MSG_MissingUniqueID;{0}",m_CFs[0].ExactName)));
                        continue;
                    }

                    // CurRow moves by RowsPerRecord on every path, including skipped records. For
                    // example, with start row 5, two rows per record and LastRow 10, records begin
                    // at rows 5, 7 and 9.
                    CurRow = m_DataStartRowFormat2;                    
      
                    while(CurRow <= m_CurrentXLWS.LastRow)
                    {                            
                        dupItemNum = null;
                        ItemNum    = null;
                        FldDat     = null;
                        string[] CblID = null;

                        FldDat = this.GetRowDataRev1(CurRow);
                        int badLordelinGUIDChangeCtr = 0; //number of times an otiguid is changed because it already exists in the project
                        int ColIDLen = FldDat.Length-2; //second to last column contains the otiguid.                        
                        string ColIDOrig = FldDat[aFieldNums[0]];
                        string otiguid = FldDat[ColIDLen];
                    
                        // Only a GUID not yet in the project has its ID checked. If another GUID
                        // already holds the ID, a counter suffix is added to the original text
                        // until the ID is free: "P-101" becomes "P-101_1", then "P-101_2". A row
                        // whose GUID is known keeps its ID.
                        if( m_htExistingIDsByLordelinGUID.ContainsKey(otiguid) == false )
                        {
                            while(m_htExistingIDsByLordelinGUID.ContainsValue(FldDat[aFieldNums[0]]) == true)
                            {
                                badLordelinGUIDChangeCtr ++;
                                FldDat[aFieldNums[0]] = string.Format("{0}_{1}", ColIDOrig, badLordelinGUIDChangeCtr);
                            }
                        }


                        m_ItemNum = FldDat[aFieldNums[0]];
                        // HasValidPowerReqd also returns false when the column is missing, so a
                        // sheet without that column imports no records.
                        if(!this.HasValidPowerReqd(aFieldNums[3],FldDat))
                        {
                            CurRow += m_CurrentXLWS.RowsPerRecord;
                            continue;
                        }

                        // GetQuantity gives -1 when the column is missing and 0 for a blank cell;
                        // ItemNums turns the ID and quantity into one or more item IDs, with a
                        // single "-1" meaning the record is skipped.
                        int nQty = this.GetQuantity(aFieldNums[2],FldDat);
                        ItemNum    = this.ItemNums(m_ItemNum, nQty);                            

                        if(ItemNum.Length == 1 && ItemNum[0] == "-1")
                        {
                            CurRow += m_CurrentXLWS.RowsPerRecord;
                            continue;
                        }

                        // The second ID column is split the same way, so dupItemNum[n]
                        // lines up with ItemNum[n]; an item past its entries gets a blank one.
                        if(ItemNum.Length > 1 && aFieldNums[1] != -1)
                            dupItemNum = this.ItemNums(FldDat[aFieldNums[1]], nQty);

                        // ColumnCount is reused here as a column index, not a count.
                        ColumnCount = aFieldNums[4];
                        if(ColumnCount != -1)
                            FldDat[ColumnCount] = this.GetPriority(FldDat[ColumnCount]);

                        ColumnCount = aFieldNums[5];
                        if(ColumnCount != -1)
                            FldDat[ColumnCount] = this.GetStatus(FldDat[ColumnCount]);

                        if (aFieldNums[20] != -1)
                        {
                            // Cable IDs are split per item so that CblID[n] goes with ItemNum[n]
                            // in the loop below.
                            CblID = this.GetCableIDs(ItemNum, FldDat[aFieldNums[20]]);
                        }

                        // Each item overwrites the ID, cable and second-ID cells of the same
                        // FldDat array; the DataRow takes its values when ItemArray is set, so
                        // earlier rows are not changed.
                        for(int n = 0; n < ItemNum.Length; n++)
                        {    
                            FldDat[aFieldNums[0]] = ItemNum[n];                                                                      
                                
                            if(CblID!=null)
                            {
                                FldDat[aFieldNums[20]] = CblID[n];                                                                      
                            }

                            if(dupItemNum != null)
                            {
                                FldDat[aFieldNums[1]] = n < dupItemNum.Length ? dupItemNum[n] : "";
                            }
                        
                            //Add the equipment data to the datatable, the dataset 
                                
                            //add the LordelinGUID to the hashtable to store it...
                            this.AddEquipData(TableName, FldDat);                            
                            try
                            {
                                // All items split from one record share its GUID. The ID-to-GUID
                                // map gains each new item ID, while the GUID-to-ID Add throws for
                                // the second item, so that map keeps the first item.
                                m_htNewLordelinGUIDByID.Add(FldDat[aFieldNums[0]], FldDat[ColIDLen]);
                                m_htExcelIDList.Add(FldDat[ColIDLen], FldDat[aFieldNums[0]]);
                            }
                            catch(Exception)
                            {
                                //do nothing, silently syncd items that already exist...
                            }
                                  
                        }                            
                        CurRow += m_CurrentXLWS.RowsPerRecord;
                    }
                }           
            }
            catch(Exception er)
            {
                // Any exception stops reading the remaining sheets, and the message names the last
                // item number. SaveLordelinGUIDs below still runs with whatever was collected.
                MessageBox.Show(string.Format("Unexpected error message: {0}. Data may not be transferred correctly.",er.Message),string.Format("{0}: Get3PData: {1}",m_AppName, this.m_ItemNum), MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            //Save the hashtable to the project field
            this.SaveLordelinGUIDs(m_htNewLordelinGUIDByID, m_htExcelIDList);
        }

        /// <summary>
        /// AddEquipData
        /// </summary>
        /// <param name="TableName">TableName</param>
        /// <param name="aRec">aRec</param>
        private void AddEquipData(string TableName, string[] aRec)
        {
            // Values are placed by position, so aRec must follow the table's column order: the
            // sheet headers, then the strike-through flag. AcceptChanges leaves the new row marked
            // unchanged.
            DataTable dtbl = m_dsPD.Tables[TableName];
            DataRow drEuip = dtbl.NewRow();
            drEuip.ItemArray = aRec;
            dtbl.Rows.Add(drEuip);
            dtbl.AcceptChanges();
        }

        /// <summary>
        /// VerifyUniqueCableIDs
        /// </summary>
        /// <param name="RecordData">Recory Data Array</param>
        /// <returns>bool</returns>
        private bool VerifyUniqueCableIDs(string[] RecordData, int[] fieldsNum)
        {
            return false;
        }
     /// <summary>
		/// GetQuantity
		/// </summary>
		private int GetQuantity(int indQ, string[] RecordData)
		{
			// Surrounding spaces are trimmed, so " 3 " gives 3 and a blank cell gives 0. Text that
			// cannot be converted shows a message and returns -1, the same value used for a
			// missing column.
			try
			{   
                if(indQ != -1)
                {
                    string QuantityValue = RecordData[indQ].Trim();
                    if(QuantityValue.Length == 0)
                        QuantityValue = "0";
                    return Convert.ToInt32(QuantityValue);
                }
                return -1;
			}
			catch(Exception er)
			{
                MessageBox.Show(string.Format("Unexpected error message: {0}. Data may not be transferred correctly.",er.Message),string.Format("{0}: GetQuantity: {1}",m_AppName, this.m_ItemNum), MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return -1;
			}
		}

        /// <summary>
        /// HasValidPowerReqd
        /// </summary>
        /// <param name="RecordData">Record Data</param>
        /// <returns>bool</returns>
        private bool HasValidPowerReqd(int indPR, string[] RecordData)
        {
            // True only when the trimmed, upper-cased value starts with Y: "yes" and "Y" pass,
            // while "No", an empty cell or a missing column (-1) fail.
            if(indPR != -1)
            {
                string PowerReqd = RecordData[indPR].Trim().ToUpper();
                if(PowerReqd.Length == 0)
                    return false;
                if(PowerReqd.Substring(0,1) != "Y")
                    return false;

                return true;
            }
            return false;
        }

        /// <summary>
        /// SetCommonFieldIndices
        /// </summary>
        /// <param name="FieldList">Field List Array</param>
        /// <param name="aFieldNums">aFieldNums</param>
        private void SetCommonFieldIndices(ref string[] FieldList, ref int[] aFieldNums, string TableName)
        {
            // For each common field, stores the position of the first header equal to its
            // ExactName, ignoring case and surrounding spaces, or -1, and copies it into
            // m_CFs[j].Index. Because this runs per sheet, those Index values reflect the sheet
            // read most recently.
            for(int j = 0; j < this.m_NumOfComFields; j++)
            {
                aFieldNums[j] = -1;
                foreach(string FieldName3p in FieldList)
                {
                    if(m_CFs[j].ExactName != null && FieldName3p.Trim().ToUpper() == m_CFs[j].ExactName.ToUpper())
                    {
                        aFieldNums[j] = Array.IndexOf(FieldList,FieldName3p);
                        m_CFs[j].Index = aFieldNums[j];
                        break;
                    }
                }
            }

            string QryY10;
            // Doubling apostrophes keeps a sheet name inside its SQL string literal, so
            // "O'HARE_3P" becomes "O''HARE_3P".
            string TableNameLiteral = TableName.Replace("'", "''");
            if(aFieldNums[4] == -1)
            {
                // Each missing field among priority, RPM, status and drawing reference runs an
                // update built from a resource query template, and the field map is reloaded below
                // so the DataSet sees the change.
                QryY10 = this.GetMsg(string.Format("QRY_Update_Missing_Field;{0}, {1}, Data Type", m_sFieldMap, TableNameLiteral));
                ExecuteQuery(QryY10);
            }
            if(aFieldNums[6] == -1)
            {
                QryY10 = this.GetMsg(string.Format("QRY_Update_Missing_Field;{0},{1},RPM", m_sFieldMap, TableNameLiteral));
                ExecuteQuery(QryY10);
            }
            if(aFieldNums[5] == -1)
            {
                QryY10 = this.GetMsg(string.Format("QRY_Update_Missing_Field;{0},{1},Status", m_sFieldMap, TableNameLiteral));
                ExecuteQuery(QryY10);
            }
            if (aFieldNums[19] == -1)
            {
                QryY10 = this.GetMsg(string.Format("QRY_Update_Missing_Field;{0},{1},Drawing / Diagram - Reference", m_sFieldMap, TableNameLiteral));
                ExecuteQuery(QryY10);
            }

            m_Details.NewItemColExists = (aFieldNums[1] == -1 ? false : true);
            m_conPD.Open();
            OleDbCommand cmd = new OleDbCommand();
            cmd.CommandType = CommandType.TableDirect;
            cmd.Connection = m_conPD;
            cmd.CommandText=m_sFieldMap;

            // The old table is removed first so Fill creates it fresh from the database instead of
            // merging rows into the stale copy.
            m_dsPD.Tables.Remove(m_sFieldMap);
            OleDbDataAdapter m_da = new OleDbDataAdapter(cmd);
            m_da.Fill(m_dsPD, m_sFieldMap);
            cmd.Dispose();
            m_da.Dispose();
            m_conPD.Close();
        }

        /// <summary>
        /// CreateTableStructs
        /// </summary>
        private void CreateTableStructs()
        {
            // Builds one empty DataTable per sheet table name, with the sheet's headers as
            // columns; Get3PData calls this before reading any row.
            string[] FieldList;
            
            foreach (string TableName in m_TableNames)
            {
                m_GU.ProgressMsg  = string.Format("Creating structure for Table: {0}...",TableName.Substring(0,TableName.Length-3) );

                this.SetCurrentWS(TableName);
                FieldList = m_CurrentXLWS.ColumnNames;
                this.Add3PTableInDataSet(FieldList, TableName);
            }
        }

        /// <summary>
        /// Add3PTableInDataSet
        /// </summary>
        /// <param name="FieldList">Field List Array</param>
        /// <param name="TableName">Table Name</param>
        private void Add3PTableInDataSet(string[] FieldList, string TableName)
        {
            // Every column is a nullable string named after its header. Headers that are empty
            // once periods are removed, such as "...", get no column. A Boolean column named by
            // m_CFs[17].FieldDes is always added last to take the strike-through flag.
            DataTable dTbl = new DataTable(TableName);

            DataColumn dcol;
            string FieldNameNoPeriod;
            
            foreach(string FieldName in FieldList)
            {
                FieldNameNoPeriod = FieldName.Replace(".","");
                if( FieldNameNoPeriod.Length> 0 )
                {                   
                    dcol = new DataColumn();
                    dcol.ColumnName = FieldName;
                    dcol.AllowDBNull = true;
                    dcol.DataType=Type.GetType("System.String");
                    dTbl.Columns.Add(dcol);
                }
            }

            dcol = new DataColumn(m_CFs[17].FieldDes, Type.GetType("System.Boolean"));
            dTbl.Columns.Add(dcol);
        
            m_dsPD.Tables.Add(dTbl);
            m_dsPD.AcceptChanges();
        }

        /// <summary>
        /// SetWSPart1() - First part
        /// </summary>
        private void SetWSPart1()
        {
            string       szName;
            ArrayList    XLWSnames = null;

            // The start row is read first because GetLastRowNum, called later, depends on it.
            m_DataStartRowFormat2 = Convert.ToInt32(GetMsg("DataStartRow_Format2"));
            
            XLWSnames = new ArrayList();               
            foreach (Excel.Worksheet ws in m_XLSheets) 
            {
                // Only sheets that are not cover or summary pages and are fully visible are taken;
                // hidden and very hidden sheets are both left out.
                if(!IsCoverOrSummary(ws.Name))
                    if(ws.Visible==Excel.XlSheetVisibility.xlSheetVisible)
                    {
                        ExcelWS xlWS = new ExcelWS();
                        szName = ws.Name.ToUpper();
                        // m_ws and m_CurrentXLWS must point at this sheet before GetRowsPerRecord
                        // and FirstUnHiddenColNum run, since both read the current sheet from
                        // them.
                        m_ws = ws;
                        xlWS.ws = ws;
                        m_CurrentXLWS = xlWS;
                        // For a new project the rows-per-record table can still be empty, so its
                        // values are read later in SetWSPart2.
                        if(!m_IsNewProject)
                            xlWS.RowsPerRecord = this.GetRowsPerRecord();
                        m_CurrentXLWS = xlWS;
                        xlWS.FirstUnHiddenColumn = this.FirstUnHiddenColNum();
                        // The table name gets the "_3P" suffix while the hashtable key stays the
                        // bare upper-cased name.
                        XLWSnames.Add(string.Format("{0}_3P", szName) );
                        m_htXLWS.Add(szName, xlWS);
                    }
            }
            XLWSnames.TrimToSize();
            this.m_TableNames = new string[XLWSnames.Count];
            m_TableNames = (string[])XLWSnames.ToArray(Type.GetType("System.String"));
            this.m_NumOfTables = m_TableNames.Length;
        }

        /// <summary>
        /// SetWSPart2() - Second part.  Called after rows-per-rec table is created or
        /// worksheet rows-per-rec is gotten from tblRowsPerRecord
        /// </summary>
        private void SetWSPart2()
        {
            // For each sheet, reads rows per record by its key, then the last row, the headers
            // with their hidden flags, and one Value2 read of A1 through the last row and column
            // into wsData. Later reads use that cached 1-based array instead of calling Excel per
            // cell. A new hashtable collects the sheets that pass the duplicate check and replaces
            // m_htXLWS, so a dropped sheet no longer resolves in SetCurrentWS.
            Hashtable htWB = new Hashtable();
            string szFld;
            Excel.Range Rowrange;

            foreach (DictionaryEntry de in m_htXLWS)
            {
                ExcelWS xlWS = (ExcelWS)m_htXLWS[de.Key];
                m_CurrentXLWS = xlWS;
                // The key is the upper-cased sheet name, so it must match the name stored in the
                // rows-per-record table; when it does not, GetRowsPerRecord logs the sheet and
                // uses 1.
                xlWS.RowsPerRecord = this.GetRowsPerRecord(de.Key.ToString());
                m_CurrentXLWS = xlWS;
                xlWS.LastRow = this.GetLastRowNum();                
                m_CurrentXLWS = xlWS;
                xlWS.ColumnNames = this.GetColHeaders(out xlWS.LastColumn, out xlWS.IsHiddenCol);
                m_CurrentXLWS = xlWS;
                Rowrange = (Excel.Range)xlWS.ws.get_Range( xlWS.ws.Cells[1,1] , xlWS.ws.Cells[xlWS.LastRow,xlWS.LastColumn]);
                xlWS.wsData = (object[,])Rowrange.Value2;
                ReleaseMem(Rowrange);
                szFld = m_GU.FindDuplicates(xlWS.ColumnNames);
                // A sheet is dropped from the new table only when its duplicated header is exactly
                // "LordelinGuid"; other duplicates are kept.
                if( szFld.Length>0 && szFld.Equals("LordelinGuid", StringComparison.Ordinal) )
                {
                    
                    MessageBox.Show(string.Format("Duplicate Column name - '{0}' found in the worksheet {1}. Data may not be transferred.",szFld,de.Key), string.Format("{0}: SetWSPart2",m_AppName), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    continue;
                    
                }
                htWB.Add(de.Key, xlWS);
            }
            m_htXLWS = htWB;
        }

        /// <summary>
        /// GetLastRowNum()
        /// </summary>
        /// <returns>LastRowNum</returns>
        private int GetLastRowNum()
        {
            // Reads the whole first visible column as one 1-based array, so its Length equals the
            // sheet's row count. Walks whole records from the start row and stops at the first
            // record whose cells are all blank, returning the row before it. For example, with
            // start 5, two rows per record, rows 5 to 8 filled and 9 to 10 empty, the result is 8.
            // A record that runs past the end of the sheet counts as blank, and the result stays 0
            // only when no blank record is found.
            Excel.Range Rowrange;
            Object[,] objTemp;
            int nLastRowNum = 0;
            Rowrange  = (Excel.Range)((Excel.Worksheet)m_CurrentXLWS.ws).Columns[m_CurrentXLWS.FirstUnHiddenColumn,Type.Missing];
            objTemp     = (object[,])Rowrange.Value2;
            int nStartRow = m_DataStartRowFormat2;
            while(nStartRow <= objTemp.Length)
            {
                string sFullRec = string.Empty;
                for(int n = 0; n < m_CurrentXLWS.RowsPerRecord; n++)
                {
                    if(nStartRow + n <= objTemp.Length)
                    {
                        sFullRec += (" " + (objTemp[nStartRow + n, 1] != null ? objTemp[nStartRow + n, 1].ToString() : String.Empty));
                    }
                    else
                    {
                        sFullRec = String.Empty;
                    }

                }
                if(sFullRec.Trim() == String.Empty)
                {
                    nLastRowNum = nStartRow - 1;
                    break;
                }                
                nStartRow += m_CurrentXLWS.RowsPerRecord;
            }
            

            objTemp = null;
            if(Rowrange != null)
                this.ReleaseMem(Rowrange);
            return nLastRowNum;
        }

        /// <summary>
        /// GetColHeaders()
        /// </summary>
        private string[] GetColHeaders(out int LastCol, out bool[] IsHiddenCol)
        {
            Object[,] objTemp;
            string FieldStr;
            bool[] HiddenRow = new bool[4];

            
            Excel.Range Rowrange = (Excel.Range)((Excel.Worksheet)m_CurrentXLWS.ws).Rows["1:4",Type.Missing];
            objTemp = (object[,])Rowrange.Value2;
            for(int i = 1; i <= 4; i++)
            {
                Rowrange = (Excel.Range)((Excel.Worksheet)m_CurrentXLWS.ws).Rows[i,Type.Missing];
                // Only the hidden state of rows 3 and 4 is used below; rows 1 and 2 are read but
                // not joined into the names.
                HiddenRow[i-1] = Convert.ToBoolean(Rowrange.EntireRow.Hidden);
            }
            
            ArrayList alFields = new ArrayList();
            string[] Fields;

            ArrayList alIsHiddenCol = new ArrayList();
            bool bIsHiddenCol;
            LastCol = 0;

            int LoopCount = (objTemp.Length/4);
            for(int j = 1; j <= LoopCount; j++)
            {
                Rowrange = (Excel.Range)((Excel.Worksheet)m_CurrentXLWS.ws).Columns[j,Type.Missing];
                bIsHiddenCol = Convert.ToBoolean(Rowrange.Columns.Hidden);
                if(bIsHiddenCol)
                {
                    alIsHiddenCol.Add(true);
                    continue;
                }
                else
                {
                    alIsHiddenCol.Add(false);
                    FieldStr = string.Empty;
                    for(int i = 3; i <= 4; i++) 
                    {
                        if(HiddenRow[i-1] == false)
                        {
                            string curVal = String.Empty;
                            if(objTemp[i,j]!=null)
                            {
                                curVal = objTemp[i,j].ToString().Trim();
                                curVal = curVal.Replace("\n","");
                            }
                            if(curVal.Length > 0)
                                FieldStr = FieldStr + " " + curVal;
                        }
                    }
                    if(FieldStr.Trim() != string.Empty)
                        alFields.Add(FieldStr.Trim());
                    else
                    {
                        // LastCol stays 0 when no blank header is found within the sheet's width.
                        LastCol = j-1;
                        break;
                    }
                }
            }

            alIsHiddenCol.TrimToSize();
            // IsHiddenCol is 1-based: slot 0 is unused and slot j is column j. For example, with A
            // "Tag", B hidden, C "Rating" and D blank, the result is [false, false, true, false,
            // false], with Fields ["Tag","Rating"] and LastCol 3.
            IsHiddenCol = new bool[alIsHiddenCol.Count + 1];
            alIsHiddenCol.CopyTo(IsHiddenCol,1);

            alFields.TrimToSize();
            Fields = new string[alFields.Count];
            alFields.CopyTo(Fields);

            if(Rowrange != null)
                this.ReleaseMem(Rowrange);
            
            return Fields;
        }

        /// <summary>
        /// SetCurrentWS()
        /// </summary>
        /// <param name="TableName"></param>
        private void SetCurrentWS(string TableName)
        {
            
            //Convention: TableName = ws + "_3P" 
            string WSName = TableName.Substring(0,TableName.Length-3).ToUpper();

            // An unknown name, such as a sheet SetWSPart2 dropped, is only logged, and
            // m_CurrentXLWS keeps pointing at the previous sheet.
            if(m_htXLWS[WSName] != null)
            {
                m_CurrentXLWS = (ExcelWS)m_htXLWS[WSName];
            }
            else
            {
                m_swLog.WriteLine(GetMsg(string.Format("MSG_InvalidTableName;{0}", TableName )));
            }
        }

        /// <summary>
        /// Get cell value
        /// </summary>
        /// <returns>Cell value</returns>
        private string GetFieldValue(int Row, int Col)
        {            
            string CurrCell = "";
            StringBuilder CellVal = new StringBuilder();
            m_ws = m_CurrentXLWS.ws;
            if(Row == 1)
            {
                for(int i = 1; i <= 4; i++)
                {
                    if(Convert.ToBoolean(((Excel.Worksheet)m_ws).get_Range(((Excel.Worksheet)m_ws).Cells[i, Col], ((Excel.Worksheet)m_ws).Cells[i, Col]).EntireRow.Hidden) == false)
                    {
                        CurrCell = Cell(Row + i-1, Col);
                        CellVal.AppendFormat(" {0}" , CurrCell);
                    }
                }
            }
            else
            {
                for(int i = 0 ; i < m_CurrentXLWS.RowsPerRecord; i++)
                {
                    CellVal.AppendFormat(" {0}", Cell(Row +i, Col));
                }
            }
            return (CellVal.ToString().Trim());
        }

        /// <summary>
        /// Same joining as GetFieldValue but from the wsData cache, where empty cells give empty
        /// text. In header mode it still asks Excel whether each row is hidden, and every index
        /// must fall inside the cached range.
        /// </summary>
        private string GetFieldValueRev1(int Row, int Col)
        {            
            StringBuilder CellVal = new StringBuilder();
            m_ws = m_CurrentXLWS.ws;
            if(Row == 1)
            {
                for(int i = 1; i <= 4; i++)
                {
                    if(Convert.ToBoolean(((Excel.Worksheet)m_ws).get_Range(((Excel.Worksheet)m_ws).Cells[i, Col], ((Excel.Worksheet)m_ws).Cells[i, Col]).EntireRow.Hidden) == false)
                    {
                        CellVal.AppendFormat(" {0}" , m_CurrentXLWS.wsData[Row + i-1, Col] );
                    }
                }
            }
            else
            {
                for(int i = 0 ; i < m_CurrentXLWS.RowsPerRecord; i++)
                {
                    CellVal.AppendFormat(" {0}", m_CurrentXLWS.wsData[Row + i,Col]);
                }
            }
            return (CellVal.ToString().Trim());
        }

        /// <summary>
        /// FirstUnHiddenColNum()
        /// </summary>
        /// <returns>Column Number</returns>
        private int FirstUnHiddenColNum()
        {
            // Walks row 1's joined header text until a column is blank and returns the first
            // column that is not hidden; if A is hidden and B holds "Tag", the result is 2. A
            // blank header reached first logs the sheet and returns -1, which makes the row
            // readers return null.
            int ColNum = 1;
            while(this.GetFieldValue(1, ColNum).Length > 0)
            {
                if(!Hidden(1,ColNum))
                    return ColNum;
                ColNum++;
            }
            this.m_swLog.WriteLine(GetMsg(string.Format("MSG_NoValidColumn;{0}",((Excel.Worksheet)m_ws).Name)));
            return -1;
        }

        /// <summary>
        /// IsEndOfFile()
        /// </summary>
        /// <param name="Fld"></param>
        /// <returns></returns>
        private bool IsEndOfFile(string Fld, int Row, int Col)
        {   
            // For the header row, a blank field ends the row. For data rows the field text is
            // ignored, and the row ends once Col has moved one past the sheet's LastColumn.
            if(Row == 1)
            {
                if(Fld.Trim().Length == 0)
                    return true;
                return false;
            }
            else
            {
                if(Col-1 != m_CurrentXLWS.LastColumn)
                    return false;
                return true;
            }           
        }

        /// <summary>
        ///  NumOfRowsInRowsPerRec()
        /// </summary>
        /// <returns>NumOfRowsInRowsPerRec</returns>
        private int NumOfRowsInRowsPerRec()
        {
            // Opens and closes m_conPD around the COUNT query, so the connection must be closed on
            // entry.
            m_conPD.Open();

            string SQLqry;
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = m_conPD;
            cmd.CommandType=CommandType.Text;
            SQLqry = string.Format("SELECT COUNT(*) FROM {0}", m_sRowsPerRec);
            cmd.CommandText = SQLqry;
            object obj = cmd.ExecuteScalar();
            m_conPD.Close();
            cmd.Dispose();
            cmd = null;
            return Convert.ToInt32(obj);
        }
        /// <summary>
        /// SetRowsPerRecord()
        /// </summary>
        private void SetRowsPerRecord()
        {            
            // For a new project whose rows-per-record table is still empty, each sheet gets one
            // row with its name and 1 row per record; a table "MOTORS_3P" becomes
            // VALUES('MOTORS',1). The count query runs only for new projects, since the && stops
            // first. The dialog then lets the user edit the values, and SetWSPart2 reads them.
            if(m_IsNewProject && NumOfRowsInRowsPerRec() == 0)
            {
                string Qry;
                string sqlData;
                string sqlInsert;
                string WS;
                foreach(string TableName in m_TableNames)
                {                    
                    Qry = "";
                    sqlInsert = string.Format("INSERT INTO [{0}] VALUES(",m_sRowsPerRec);
                    WS = (TableName.Substring(0,TableName.Length-3));
                    sqlData = string.Format("'{0}',1",WS.Replace("'", "''"));                                                    
                    sqlInsert = string.Format("{0}{1})",sqlInsert,sqlData);
                    this.ExecuteQuery(sqlInsert);
                }
            }
            RowsPerRec RpR = new RowsPerRec(string.Format(@"{0}\{1}.mdb",DataEx.m_Details.ProjectPath,DataEx.m_Details.ProjectName));
            RpR.ShowDialog();            
            RpR.Dispose();            
            this.SetWSPart2();
        }
        /// <summary>
        /// GetRowsPerRecord -version with worksheet name sent
        /// </summary>
        /// <param name="ws">Worksheet name</param>
        /// <returns>number of rows per record for the worksheet</returns>
        private int GetRowsPerRecord(string ws)
        {
            // With an empty argument the current sheet's own name is used; otherwise the given key
            // is used. No matching row logs the sheet and falls back to 1 row per record.
            m_ws = m_CurrentXLWS.ws;
            string WS;
            if(ws==string.Empty)
                WS = ((Excel.Worksheet)m_ws).Name;
            else
                WS = ws;

            m_conPD.Open();

            string SQLqry;
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = m_conPD;
            cmd.CommandType=CommandType.Text;
            SQLqry = GetMsg(string.Format("QRY_RowsPerRecord;{0},{1}", m_sRowsPerRec,WS.Replace("'", "''")));
            cmd.CommandText = SQLqry;
            object obj = cmd.ExecuteScalar();
            m_conPD.Close();
            cmd.Dispose();
            cmd = null;
            if(obj == null)
            {
                m_swLog.WriteLine(GetMsg(string.Format("MSG_WSNotInRowsPerRecordTable;{0}",WS)));
                return 1;
            }
            return Convert.ToInt32(obj);
        }
        /// <summary>
        /// GetRowsPerRecord -version w/out worksheet name sent
        /// </summary>
        /// <returns>number of rows per record for the current worksheet</returns>
        private int GetRowsPerRecord()
        {
            return GetRowsPerRecord(string.Empty);
        }

        /// <summary>
        /// Set Default TableMap
        /// </summary>
        private void SetDefaultTableMap()
        {
            // Applies the default table map through a resource query template, then reloads the
            // table-map table into the DataSet; Fill opens the closed connection itself and closes
            // it again.
            string TableMap = GetMsg("TableMapDefFormat2");
            string Query;

            Query = GetMsg(string.Format("QRY_Update_TableMap_Format2;{0},{1}", m_sTableMap, TableMap));
            ExecuteQuery(Query);

            OleDbCommand cmd = new OleDbCommand();
            cmd.CommandType = CommandType.TableDirect;
            cmd.Connection = m_conPD;
            cmd.CommandText=this.m_sTableMap;

            m_dsPD.Tables.Remove(m_sTableMap);
            OleDbDataAdapter m_da = new OleDbDataAdapter(cmd);
            m_da.Fill(m_dsPD, m_sTableMap);
            cmd.Dispose();
            m_da.Dispose();
        }

        /// <summary>
        /// Set Default FieldMap
        /// </summary>
        private void SetDefaultFieldMap()
        {
            // Applies the default field map through a resource query template, then replaces the
            // DataSet's field-map table with a fresh copy from the database.
            string FieldMap = GetMsg("Format2DefMap");
            string Query;

            Query = GetMsg(string.Format("QRY_Update_FieldMap;{0},{1}", m_sFieldMap, FieldMap));
            ExecuteQuery(Query);

            m_conPD.Open();
            
            OleDbCommand cmd = new OleDbCommand();
            cmd.CommandType = CommandType.TableDirect;
            cmd.Connection = m_conPD;
            cmd.CommandText=m_sFieldMap;

            m_dsPD.Tables.Remove(m_sFieldMap);
            OleDbDataAdapter m_da = new OleDbDataAdapter(cmd);
            m_da.Fill(m_dsPD, m_sFieldMap);
            cmd.Dispose();
            m_da.Dispose();

            m_conPD.Close();
        }
		#endregion
	}
}
