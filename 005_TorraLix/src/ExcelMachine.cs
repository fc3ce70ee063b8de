/*
 * Reads and writes the data-exchange settings of an Excel workbook through Excel interop. The
 * settings are kept as table blocks on a hidden worksheet named by the "NORRITIXDataXWorksheet"
 * resource. The constructor loads name-matching rules from an XML file and adds cleaned and plural
 * forms of each name. FindMatchingName uses those forms to map worksheet names to device types.
 * ReadData rebuilds m_dsXchgParams in a fixed order: empty table schemas, then the values saved on
 * the hidden sheet (setOldWSParams), then a reconcile against the workbook's visible sheets.
 * SaveData flattens the tables back into one object array, writes it to the hidden sheet and saves
 * a copy of the workbook.
 */
using System;
using ETDataX;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Collections;
using Excel = Microsoft.Office.Interop.Excel;
using System.Data;
using System.Xml;
using System.Threading;
using TELTERIX;
using TormeLia;
using IxveFen;
using System.Globalization;

namespace TorraLix
{
    public partial class ExcelMachine : DataEx
    {
        /// <summary>
        /// Exposes the interop application and the exchange-parameter DataSet, which
        /// setMetaDataTable replaces each time ReadData runs.
        /// </summary>
        public Excel.ApplicationClass XLApp { get { return m_XLApp; } }
        public DataSet DsXchgParams { get { return m_dsXchgParams; } }

        public HashSet<string> allBusIDs = new HashSet<string>();
        // Machine specific culture info, used to change the excel xml reader culture and then to reset it for the main ap
        private System.Globalization.CultureInfo m_MachineCI = Thread.CurrentThread.CurrentCulture;
        private int count = 43;


        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="fileName"></param>
        public ExcelMachine(string fileName, System.Resources.ResourceManager RM, NortaNo GU)
        {
            // The order matters: setCommonDataXParams must run first because the next line already
            // reads m_RM. The format rules must be read before setFormatRules adds columns to
            // them. Any failure is shown to the user and then rethrown, so no half-built instance
            // is returned.
            try
            {
                setCommonDataXParams(fileName, RM, GU);
                m_DataXWSName = m_RM.GetString("NORRITIXDataXWorksheet");
                m_dsXchgParams = null;
                m_MetaDataStRow = 3;
                m_arOutData = null;
                m_arInData = null;

                m_htWSLogMsgs = new Hashtable();

                setDeviceNames();
                // The rules file is found relative to the executable's folder, under DataExRes.
                string ruleFilePath = string.Format("{0}\\DataExRes\\ExcelFreeFormatRules.xml", Application.StartupPath);
                m_dsFormatRules = new DataSet("FormatRules");
                m_dsFormatRules.ReadXml(ruleFilePath);
                m_dsFormatRules.AcceptChanges();
                // Makes DataTable.Select comparisons in FindMatchingName ignore case, so a sheet
                // named "MOTORS" can still match a rule written as "Motors".
                m_dsFormatRules.CaseSensitive = false;
                // Adds the Clean/Plural columns that FindMatchingName filters on; it can only run
                // once per loaded DataSet, because adding an existing column name throws.
                setFormatRules();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, string.Format("{0}: ExcelMachine Constructor", m_AppName), MessageBoxButtons.OK, MessageBoxIcon.Error);
                throw ex;
            }
        }

        /// <summary>
        /// Clears the previous export data from one worksheet and writes its hidden mapping row.
        /// Relies on m_wsRow, m_wsIntRow and m_ws already pointing at the target worksheet. Errors
        /// are only shown, not rethrown.
        /// </summary>
        private void cleanExportWorksheet(string tableName, string norritixTable, string wsName)
        {
            Excel.Range rng = null;
            try
            {
                // Each worksheet is cleaned only once: the first table exported to it registers
                // the sheet here, and later tables for the same sheet return at once.
                if (m_htWSTableNames.Contains(wsName) == true)
                    return;
                ArrayList al;
                al = new ArrayList();
                al.Add(tableName);
                m_htWSTableNames.Add(wsName, al);
                string rngAddrStr;
                int startCol, endCol, numOfCols;
                startCol = Convert.ToInt32(m_wsRow[WSColumns.StartCol.ToString()]);
                endCol = Convert.ToInt32(m_wsRow[WSColumns.EndCol.ToString()]);
                // StartCol -1 is the "not yet known" value written by addWSDataRow; the clear then
                // starts at column A. EndCol is used as stored.
                if (startCol == -1)
                    startCol = 1;
                string[] colNames = (string[])m_wsIntRow[WSInternalColumns.ColumnNames.ToString()];
                numOfCols = colNames.Length;
                string colName = getMappedExcelCol(tableName, CFNs.ID.ToString());
                // Without a mapped ID column the last used row cannot be located, so this is only
                // logged; LastRow keeps its current value and that value bounds the cleared range.
                if (colName == String.Empty)
                    m_XmlLog.AddItemNode(m_XLDataEMs[(int)XLDataEMs.IDFieldNotMapped].Name, "All Items",
                                           string.Empty, string.Empty);
                else
                    UpdateLastRow(colName, false);

                // The cleared block runs from DataStartRow down to LastRow across
                // StartCol..EndCol. Clear removes formats as well as values.
                RangeDimensions rngDims = new RangeDimensions(m_wsRow[WSColumns.DataStartRow.ToString()], startCol,
                                                m_wsIntRow[WSInternalColumns.LastRow.ToString()], endCol);

                rngAddrStr = getRangeFromRowAndCol(rngDims);
                rng = (Excel.Range)m_ws.get_Range(rngAddrStr, Type.Missing);
                rng.Clear();
                ReleaseMem(rng);
                // Runs after the clear, because the mapping row is written to DataStartRow, which
                // is inside the range just cleared.
                writeMappingInfo(tableName, norritixTable, startCol, endCol, numOfCols);
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("{0}", ex.Message), "cleanExportWorksheet", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Builds one row holding a bracketed XML tag for each field mapped to tableName. The row
        /// is written to the worksheet's DataStartRow and then hidden, so it maps columns to fields
        /// without being shown.
        /// </summary>
        private void writeMappingInfo(string tableName, string norritixTable, int startCol, int endCol, int numOfCols)
        {
            DataTable dtFieldMap;
            DataRow[] dr;
            string rngAddrStr;
            int startRow;
            Excel.Range rng = null;
   
            try
            {
                // Makes Excel visible to the user while the export proceeds.
                m_XLApp.Visible = true;
                // One slot per worksheet column; slots with no mapped field stay null and are
                // written as empty cells.
                m_arOutData = new object[1, numOfCols];
                dtFieldMap = m_dsXchgParams.Tables[XchgParamTables.FieldMap.ToString()];
                // Single quotes are doubled so a table name containing an apostrophe stays a valid
                // DataTable.Select literal.
                string expr = string.Format("[WSorTAble3P] = '{0}'", tableName.Replace("'", "''"));
                dr = dtFieldMap.Select(expr);

                int curCol = 0;
                string fieldNameToLook;
                string XMLTag;
                string  strField;

                // The device's XML tag selects the property set that turns each field name into
                // its XML tag below.
                string norriTixTable = m_GU.DevXMLTag(norritixTable);
                ETCommonProps norritixDevice = new ETCommonProps(norriTixTable);
                foreach (DataRow row in dr)
                {
                    // Field-map rows are taken in the order Select returns them; each row fills
                    // the next column, whether or not it has a field.
                    string NORRITIXField = m_GU.stringReader(row[FieldMapColumns.NORRITIXField.ToString()]);// here we get the name to be reported in excel sheet
                    // if the Excel field name is empty for extra columns, nothing is set on the excel side

                    if (NORRITIXField.Trim() == string.Empty)
                    {
                        // The column index still advances, so later fields keep their positions.
                        // Example: rows A, blank, B give ["[tagA]", null, "[tagB]"].
                        curCol++;
                        continue;
                    }

                    XMLTag = string.Format("[{0}]",norritixDevice.PropXmlTag(NORRITIXField));

                   strField = m_GU.stringReader(row[FieldMapColumns.Field3P.ToString()]);
                    m_arOutData[0, curCol] = XMLTag;
                    curCol++;
                }
                startRow = m_GU.intReader(m_wsRow[WSColumns.DataStartRow.ToString()]);
                // A single-row range (startRow to startRow) wide enough for StartCol..EndCol,
                // filled from the one-row array in one call.
                RangeDimensions rngDims = new RangeDimensions(startRow, startCol, startRow, endCol);
                rngAddrStr = getRangeFromRowAndCol(rngDims);
                rng = (Excel.Range)m_ws.get_Range(rngAddrStr, Type.Missing);
                rng.Value2 = m_arOutData;
                // Hides the tag row so only the data rows below it are visible.
                rng.EntireRow.Hidden = true;
                ReleaseMem(rng);
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("{0}", ex.Message),"writeMappingInfo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Sets all Excel related data common to both the dll and AP constructors
        /// </summary>
        /// <param name="fileName">full file path to the Excel file</param>
        /// <param name="RM">Resource Manager</param>
        /// <param name="GU">ETGU object</param>
        private void setCommonDataXParams(string fileName, System.Resources.ResourceManager RM, NortaNo GU)
        {
            m_RM = RM;
            m_GU = GU;
            m_ExcelFile = fileName;
            m_AppName = m_RM.GetString("AppName");
        }

        /// <summary>
        /// Fills a 10-slot array indexed by WorksheetType values. getWorksheetType and
        /// getDefaultNORRITIXElement index into it, so every slot they may reach must be set here.
        /// Load, LoadMCC and Motor get fixed English names; the other slots get names from
        /// m_GU.DevName.
        /// </summary>
        private void setDeviceNames()
        {
            m_DeviceNames = new string[10];
            m_DeviceNames[7] = m_GU.DevName((E_Num)103);
            m_DeviceNames[8] = m_GU.DevName((E_Num)104);
            m_DeviceNames[3] = m_GU.DevName((E_Num)129);
            m_DeviceNames[(int)WorksheetType.Load] = "Load";
            m_DeviceNames[(int)WorksheetType.LoadMCC] = "Load MCC";
            m_DeviceNames[6] = m_GU.DevName((E_Num)131);
            m_DeviceNames[(int)WorksheetType.Motor] = "Motor";
            m_DeviceNames[5] = m_GU.DevName((E_Num)139);
            m_DeviceNames[4] = m_GU.DevName((E_Num)141);
            m_DeviceNames[9] = m_GU.DevName((E_Num)147);
        }

        public string[] DeviceNames { get { return m_DeviceNames; } }


        /// <summary>
        /// Gets the data exchange parameters table
        /// </summary>
        public DataSet XchgParamsDataSet { get { return m_dsXchgParams; } set { m_dsXchgParams = value; } }
        
        /// <summary>
        /// Sets format rule
        /// </summary>
        private void setFormatRules()
        {
            // Adds matching columns to every rule table: IgnoreName for names to skip, WSName for
            // the type map, and ColCaption for the caption tables.
            try
            {
                updateFormatRuleTable(FormatRuleTables.WorksheetNamesToIgnore, "IgnoreName");
                updateFormatRuleTable(FormatRuleTables.WorksheetTypeMap, "WSName");
                // Enum values 4 to 11 are taken as the eight column-caption rule tables, and each
                // must have a ColCaption column.
                for (int i = 4; i < 12; i++)
                    updateFormatRuleTable((FormatRuleTables)i, "ColCaption");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, string.Format("{0}: setFormatRules", m_AppName), MessageBoxButtons.OK, MessageBoxIcon.Error);
                throw ex;
            }
        }

        /// <summary>
        /// Gets matching rule(s) for values in the passed columns of the passed table (one or both columns can be empty)
        /// </summary>
        /// <param name="sfmtTable">the name of the table</param>
        /// <param name="col1">first column name (can be empty)</param>
        /// <param name="val1">name to find in col1</param>
        /// <param name="col2">second column name (can be empty)</param>
        /// <param name="val2">name to find in col2</param>
        /// <returns></returns>
        private DataRow[] FindMatchingName(string sfmtTable, string col1, string val1, string col2, string val2)
        {
            // Builds one Select filter. col1 is matched on the raw value, or its cleaned form is
            // matched against the Clean<col1> and Plural<col1> columns added by
            // updateFormatRuleTable.
            DataTable dt = m_dsFormatRules.Tables[sfmtTable];
            val1 = val1.Replace("'", "''");
            // Example: val1 "Motor Loads" cleans to "MotorLoads", which matches a rule whose
            // WSName is "Motor Load" through its Plural column "MotorLoads". Comparison ignores
            // case because the DataSet is set case-insensitive.
            string clause = string.Format("{0}='{1}' Or Clean{0}='{2}' Or Plural{0}='{2}'", col1, val1, NameCleaner(val1));
            // A non-empty col2 either narrows the col1 match with AND or, when col1 is empty,
            // replaces the filter with an exact col2 match (no cleaning or plural forms).
            if (col2 != string.Empty)
            {
                val2 = val2.Replace("'", "''");
                if (col1 != string.Empty)
                    clause = string.Format("({0}) AND ({1}='{2}')", clause, col2, val2);
                else
                    clause = string.Format("{0}='{1}'", col2, val2);
            }
            // Returns every matching row, possibly none; callers use the first one.
            DataRow[] row = dt.Select(clause);
            return row;
        }

        /// <summary>
        /// Convenience overloads: one takes the table as an enum, and the others leave the second
        /// column empty so only col1 is matched.
        /// </summary>
        private DataRow[] FindMatchingName(FormatRuleTables fmtTable, string col1, string val1, string col2, string val2)
        {
            return FindMatchingName(fmtTable.ToString(), col1, val1, col2, val2);
        }

        private DataRow[] FindMatchingName(string sfmtTable, string col1, string val1)
        {
            return FindMatchingName(sfmtTable, col1, val1, string.Empty, string.Empty);
        }

        private DataRow[] FindMatchingName(FormatRuleTables fmtTable, string col1, string val1)
        {
            return FindMatchingName(fmtTable.ToString(), col1, val1, string.Empty, string.Empty);
        }

        /// <summary>
        /// Update the Format Rule DataTable passed to it by adding two columns to it, a bland clean and pural version of the column name passed.
        /// </summary>
        /// <param name="colName">Column name</param>
        private void updateFormatRuleTable(FormatRuleTables fmtTable, string colName)
        {
            try
            {
                // Adds Clean<colName> and Plural<colName> to an already loaded rule table and
                // fills them for every row. Must be called only once per table and column, because
                // adding an existing column name throws.
                DataTable dt = m_dsFormatRules.Tables[fmtTable.ToString()];
                string cleanColName = string.Format("Clean{0}", colName);
                string PluralColName = string.Format("Plural{0}", colName);
                dt.Columns.Add(cleanColName, typeof(string));
                dt.Columns.Add(PluralColName, typeof(string));
                dt.AcceptChanges();
                string val, valPlural;
                foreach (DataRow row in dt.Rows)
                {
                    val = NameCleaner(row[colName]);
                    // The plural form appends "s" unless the cleaned name already ends with a
                    // lowercase "s". Example: "Motor Load" gives "MotorLoad"/"MotorLoads", while
                    // "Loads" gives "Loads" for both.
                    valPlural = string.Format("{0}{1}", val, val.EndsWith("s") ? "" : "s");
                    row.BeginEdit();
                    row[cleanColName] = val;
                    row[PluralColName] = valPlural;
                    row.EndEdit();
                    // Accepting each row keeps the derived values from being seen as user changes.
                    row.AcceptChanges();
                }
                dt.AcceptChanges();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, string.Format("{0}: updateFormatRuleTable", m_AppName), MessageBoxButtons.OK, MessageBoxIcon.Error);
                throw ex;
            }
        }

        /// <summary>
        /// Cleans the passed string of spaces, dots and dashes
        /// </summary>
        /// <param name="nameToClean"></param>
        /// <returns></returns>
        private string NameCleaner(object nameToClean)
        {
            // Trims the value and removes every space, dot and dash, so "M.C.C - 1" becomes
            // "MCC1". Inner characters of any other kind are kept.
            char[] charsToReplace = new char[] { ' ', '.', '-' };
            string cleanName = string.Empty;
            string temp = m_GU.stringReader(nameToClean).Trim();
            cleanName = temp;
            foreach (char c in charsToReplace)
                cleanName = cleanName.Replace(c.ToString(), "");
            return cleanName;
        }

        /// <summary>
        /// Function that deletes the DataXChange worksheet
        /// </summary>
        /// <param name="WSDoesNotExist">true if the worksheet does not exist</param>
        public void DeleteDataXWorksheet(out bool WSDoesNotExist)
        {
            // Opens the workbook and looks up the exchange sheet. WSDoesNotExist reports whether
            // it was missing. The workbook is saved and closed in either case.
            InitDataFile();
            setMetaDataWS();
            WSDoesNotExist = m_IsFirstTimeDataX;
            if (WSDoesNotExist == false)
            {
                // Suppresses Excel's delete confirmation dialog, then turns alerts back on.
                m_XLApp.DisplayAlerts = false;
                m_wsDataX.Delete();
                m_XLApp.DisplayAlerts = true;
            }
            SaveWorkbook();
            CloseDataFile();
        }

        /// <summary>
        /// Checks the excel version - returns false if somethings goes wrong (including old Excel)
        /// </summary>
        /// <returns></returns>
        private bool CheckExcelVersion()
        {
            // ret means "Excel is unusable". The method returns true only when a version at or
            // above m_MinExcelVersion was read.
            bool ret = false;
            if (m_XLApp == null)
                ret = true; // Generic Exception - this will never happen
            else
            {
                string sVer = string.Empty;
                try
                {
                    // The version string is parsed with the current culture first. If that throws,
                    // the catch retries under en-US with XmlConvert, which always reads "." as the
                    // decimal separator.
                    sVer = m_XLApp.Version;
                    float fVer = Single.Parse(sVer);
                    if (fVer < m_MinExcelVersion)
                        ret = true;
                }
                catch
                {
                    try
                    {
                        m_EnglishCI = new CultureInfo("en-US");
                        Thread.CurrentThread.CurrentCulture = m_EnglishCI;    // change culture for grabbing the excel version in en culture
                        sVer = m_XLApp.Version;
                        float fVer = System.Xml.XmlConvert.ToSingle(sVer);
                        if (fVer < m_MinExcelVersion)
                            ret = true;
                    }
                    catch  //Generic Exception
                    {
                        // Both reads failed: the user is told Office XP or later is needed, the
                        // machine culture is put back and false is returned.
                        MessageBox.Show("Unable to start Microsoft Excel. NORRITIX Panel Reporter requires Microsoft Office XP or higher version.",
                                        string.Format("{0}: StartExcel", m_AppName), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        Thread.CurrentThread.CurrentCulture = m_MachineCI;    // set culture back to the machine specific culture
                        return false;
                    }
                }
            }
            // Reached when there is no Excel instance or its version is too low.
            if (ret == true)  //MS Office XP or higher is not installed
            {
                MessageBox.Show("Unable to start Microsoft Excel. NORRITIX Panel Reporter requires Microsoft Office XP or higher version.",
                                string.Format("{0}: StartExcel", m_AppName), MessageBoxButtons.OK, MessageBoxIcon.Information);
                // The culture is only put back if the en-US fallback was ever set up.
                if (m_EnglishCI != null)
                    Thread.CurrentThread.CurrentCulture = m_MachineCI;    // set culture back to the machine specific culture
                return false;
            }
            return !ret;
        }

        /// <summary>
        /// Function that opens the workbook and extracts out the meta data info in case the data is present in the database
        /// that is currently accessible
        /// </summary>
        /// <param name="dsXchgParams">Meta data in a dataset format</param>
        public void ReadData(out DataSet dsXchgParams)
        {
            // Rebuilds the whole parameter DataSet. The output stays null if Excel could not be
            // started. setMetaDataTable must come first because it creates the DataSet that every
            // later step adds to.
            InitDataFile();
            dsXchgParams = null;
            if (m_XLApp == null)
                return;
            setMetaDataTable();
            setWorksheetsTable();
            setCommonOptionsTable();
            setWSIntTable();
            setElementTypeLogicTable();
            setTableAndFieldMapTables();
            // Saved values are loaded only after all table schemas exist. The reconcile with the
            // actual sheets (addWSTableData) runs after them, so sheets deleted from the workbook
            // drop out of the saved list.
            setOldWSParams();
            checkOldVersionGlobalOption();
            addWSTableData();
            addWSIntTableData();
            dsXchgParams = m_dsXchgParams; //set the null dataset object here
        }

        private void setMetaDataWS()
        {
            // Finds the exchange sheet by exact name and caches its used range as a 1-based object
            // array. m_IsFirstTimeDataX records whether the sheet was missing; later steps check
            // that flag.
            m_wsDataX = null;
            foreach (Excel.Worksheet ws in m_XLSheets)
            {
                if (ws.Name == m_DataXWSName)
                {
                    m_wsDataX = ws;
                    // Value2 gives a 1-based [row, column] array when the used range covers more
                    // than one cell.
                    m_arInData = (object[,])m_wsDataX.UsedRange.Value2;
                    break;
                }
            }
            if (m_wsDataX == null)
            {
                m_IsFirstTimeDataX = true;
                return;
            }
            m_IsFirstTimeDataX = false;
        }

        private void setOldWSParams()
        {
            // Restores saved settings from the hidden sheet. It does nothing the first time, when
            // the sheet does not exist.
            setMetaDataWS();
            if (m_IsFirstTimeDataX)
                return;
            int stRow, endRow, nameCol, valCol;
            // Row m_MetaDataStRow (3) is the row SaveData fills with "Meta Data Start Row" in
            // column 1, its value in column 2 and the end row in column 4. Adding 2 to the stored
            // start gives the first meta data row. Example: 5 meta rows ending at row 60 are saved
            // as start 54, and rows 56..60 are read.
            stRow = m_GU.intReader(m_arInData[m_MetaDataStRow, 2]) + 2;
            endRow = m_GU.intReader(m_arInData[m_MetaDataStRow, 4]);
            nameCol = 1;
            valCol = 2;
            for (int i = stRow; i <= endRow; i++)
                addMetaDataRow(m_arInData[i, nameCol], m_arInData[i, valCol]);
            // The meta data rows are loaded before the tables. getStartAndEndRows looks up each
            // table's "<Table>_StartRow"/"_EndRow" entries in them.
            setTableFromArray(XchgParamTables.CommonOptions);
            setTableFromArray(XchgParamTables.Worksheets);
            setTableFromArray(XchgParamTables.ElementTypeLogic);
            setTableFromArray(XchgParamTables.TableMap);
            setTableFromArray(XchgParamTables.TableWorksheetMap);
            setTableFromArray(XchgParamTables.FieldMap);
        }

        /// <summary>
        /// Returns the worksheet rows saved for one parameter table. Example: FieldMap reads the
        /// values of "FieldMap_StartRow" and "FieldMap_EndRow". Both entries must exist, because
        /// rows[0] throws on an empty result.
        /// </summary>
        private void getStartAndEndRows(XchgParamTables tableNum, out int stRow, out int endRow)
        {
            string expr;
            string TableMetaDataPrefix = tableNum.ToString();
            DataRow[] rows;
            DataRow metaDataRow;
            DataTable dtMetaData = m_dsXchgParams.Tables[XchgParamTables.MetaData.ToString()];
            expr = string.Format("{0} = '{1}_StartRow'", MetaDataColumns.ParamName.ToString(), TableMetaDataPrefix);
            rows = dtMetaData.Select(expr);
            metaDataRow = rows[0];
            stRow = m_GU.intReader(metaDataRow[MetaDataColumns.ParamValue.ToString()]);
            expr = string.Format("{0} = '{1}_EndRow'", MetaDataColumns.ParamName.ToString(), TableMetaDataPrefix);
            rows = dtMetaData.Select(expr);
            metaDataRow = rows[0];
            endRow = m_GU.intReader(metaDataRow[MetaDataColumns.ParamValue.ToString()]);
        }

        private void setWorksheetsTable()
        {
            // Column names come from WSColumns values 0..14, so every column used elsewhere
            // (DefaultNORRITIXElement included) must be among those 15. Each column starts as
            // string and the numeric and flag columns are retyped below. Retyping is allowed
            // because the table has no rows yet.
            DataTable dt = new DataTable(XchgParamTables.Worksheets.ToString());

            for (int i = 0; i < 15; i++)
                dt.Columns.Add(((WSColumns)i).ToString());

            dt.Columns[WSColumns.WorksheetName.ToString()].DataType = typeof(string);
            dt.Columns[WSColumns.WorksheetType.ToString()].DataType = typeof(string);
            dt.Columns[WSColumns.SkipDataImport.ToString()].DataType = typeof(bool);
            dt.Columns[WSColumns.DataStartRow.ToString()].DataType = typeof(int);
            dt.Columns[WSColumns.ColCaptionsStartRow.ToString()].DataType = typeof(int);
            dt.Columns[WSColumns.ColCaptionsEndRow.ToString()].DataType = typeof(int);
            
            dt.Columns[WSColumns.Voltage.ToString()].DataType = typeof(string);
            dt.Columns[WSColumns.VoltageVal.ToString()].DataType = typeof(string);
            dt.Columns[WSColumns.VoltageUnit.ToString()].DataType = typeof(string);
            
            dt.Columns[WSColumns.DataEndRow.ToString()].DataType = typeof(int);
            dt.Columns[WSColumns.StartCol.ToString()].DataType = typeof(int);
            dt.Columns[WSColumns.EndCol.ToString()].DataType = typeof(int);

            dt.Columns[WSColumns.DataRange.ToString()].DataType = typeof(string);
            dt.Columns[WSColumns.CaptionRange.ToString()].DataType = typeof(string);
            m_dsXchgParams.Tables.Add(dt);
            m_dsXchgParams.AcceptChanges();
        }

        /// <summary>
        /// Adds a row for each visible worksheet and removes rows for worksheets no longer in the
        /// workbook. Hidden sheets, the exchange sheet included, are left out.
        /// </summary>
        private void addWSTableData()
        {
            DataTable dtWS = m_dsXchgParams.Tables[XchgParamTables.Worksheets.ToString()];
            DataTable dtWSInt = m_dsXchgParams.Tables[XchgParamTables.WorksheetsInternal.ToString()];
            m_alWSNames = new ArrayList();
            foreach (Excel.Worksheet ws in m_XLSheets)
            {
                if (ws.Visible != Excel.XlSheetVisibility.xlSheetVeryHidden && ws.Visible != Excel.XlSheetVisibility.xlSheetHidden)
                {
                    m_alWSNames.Add(ws.Name);
                    addWSDataRow(ws);
                    m_XmlLog.Add3PTypeNode(ws.Name);
                }
            }
            m_alWSNames.TrimToSize();
            // Stale rows are collected first and deleted afterwards, because deleting inside a
            // foreach over Rows would change the collection being walked. AcceptChanges then
            // removes the deleted rows for good.
            ArrayList alUnwantedRows = new ArrayList();
            foreach (DataRow row in dtWS.Rows)
                if (m_alWSNames.Contains(row[WSColumns.WorksheetName.ToString()].ToString()) == false)
                    alUnwantedRows.Add(row);
            alUnwantedRows.TrimToSize();
            foreach (DataRow row in alUnwantedRows)
                row.Delete();
            dtWS.AcceptChanges();
            dtWS.AcceptChanges();
            m_XmlLog.Init3PTypeMsgNodes(m_XLDataEMs);
        }

        /// <summary>
        /// Adds default settings for a worksheet seen for the first time. For a sheet restored from
        /// saved settings, it fills in the voltage and range fields when their saved values are
        /// null.
        /// </summary>
        private void addWSDataRow(Excel.Worksheet ws)
        {
            DataRow dr;
            DataRow[] drs;
            string expr, defaultElement, wsType;
            DataTable dt = m_dsXchgParams.Tables[XchgParamTables.Worksheets.ToString()];
            expr = string.Format("{0} = '{1}'", WSColumns.WorksheetName.ToString(), ws.Name.Replace("'", "''"));
            defaultElement = string.Empty;
            drs = dt.Select(expr);
            if (drs.Length == 0)
            {
                dr = dt.NewRow();
                dr.BeginEdit();
                dr[WSColumns.WorksheetName.ToString()] = ws.Name;
                bool skipMsg;
                // Cover or summary sheets are marked to skip import and get no worksheet type.
                dr[WSColumns.SkipDataImport.ToString()] = skipMsg = IsCoverOrSummary(ws.Name);
                if (!skipMsg)
                    dr[WSColumns.WorksheetType.ToString()] = wsType = getWorksheetType(ws.Name, out defaultElement);
                else
                    dr[WSColumns.WorksheetType.ToString()] = wsType = String.Empty;

                // A sheet whose type could not be resolved is also skipped, so import only handles
                // sheets of a known device type.
                if (wsType == String.Empty)
                    dr[WSColumns.SkipDataImport.ToString()] = skipMsg = true;

                // Added the Default Element field
                dr[WSColumns.DefaultNORRITIXElement.ToString()] = defaultElement;
                // Defaults for a new sheet: column captions in rows 7 to 9, data from DATA_RANGE,
                // and -1 for the data end row and both columns until they are found.
                dr[WSColumns.DataStartRow.ToString()] = DATA_RANGE;
                dr[WSColumns.ColCaptionsStartRow.ToString()] = 7;
                dr[WSColumns.ColCaptionsEndRow.ToString()] = 9;

                dr[WSColumns.Voltage.ToString()] = string.Empty;
                dr[WSColumns.VoltageVal.ToString()] = string.Empty;
                dr[WSColumns.VoltageUnit.ToString()] = string.Empty;

                dr[WSColumns.DataEndRow.ToString()] = -1;
                dr[WSColumns.StartCol.ToString()] = -1;
                dr[WSColumns.EndCol.ToString()] = -1;

                // The stored range strings are built from the same -1 placeholders, so they stay
                // consistent with the numeric fields.
                RangeDimensions nullDataRng = new RangeDimensions(DATA_RANGE, -1, -1, -1);
                dr[WSColumns.DataRange.ToString()] = getRangeFromRowAndCol(nullDataRng);
                RangeDimensions nullCaptionRng = new RangeDimensions(7, -1, 9, -1);
                dr[WSColumns.CaptionRange.ToString()] = getRangeFromRowAndCol(nullCaptionRng);
                dr.EndEdit();
                dt.Rows.Add(dr);
                dr.AcceptChanges();
            }
            else
            {
                dr = drs[0];

                // Settings saved without voltage fields get empty strings, so later reads never
                // see DBNull.
                if (dr[WSColumns.Voltage.ToString()] == System.DBNull.Value)
                {
                    dr.BeginEdit();
                    dr[WSColumns.Voltage.ToString()] = string.Empty;
                    dr[WSColumns.VoltageVal.ToString()] = string.Empty;
                    dr[WSColumns.VoltageUnit.ToString()] = string.Empty;
                }
                if (dr[WSColumns.DataRange.ToString()] == System.DBNull.Value)
                {
                    dr[WSColumns.DataEndRow.ToString()] = -1;
                    dr[WSColumns.StartCol.ToString()] = -1;
                    dr[WSColumns.EndCol.ToString()] = -1;
                    // The placeholder ranges keep the sheet's saved data start and caption rows;
                    // only the unknown end row and columns are -1.
                    RangeDimensions nullDataRng = new RangeDimensions(dr[WSColumns.DataStartRow.ToString()], -1, -1, -1);
                    dr[WSColumns.DataRange.ToString()] = getRangeFromRowAndCol(nullDataRng);

                    RangeDimensions nullCaptionRng = new RangeDimensions(dr[WSColumns.ColCaptionsStartRow.ToString()], -1, dr[WSColumns.ColCaptionsEndRow.ToString()], -1);
                    dr[WSColumns.CaptionRange.ToString()] = getRangeFromRowAndCol(nullCaptionRng);
                    dr.EndEdit();
                    dr.AcceptChanges();
                }
            }
        }

        private void setMetaDataTable()
        {
            // Creates a new DataSet on every call, dropping any previous parameters. The meta data
            // table has two string columns, ParamName and ParamValue.
            m_dsXchgParams = new DataSet("ExchangeParameters");
            DataTable dt = new DataTable(XchgParamTables.MetaData.ToString());
            for (int i = 0; i < 2; i++)
                dt.Columns.Add(((MetaDataColumns)i).ToString(), typeof(System.String));
            dt.AcceptChanges();
            m_dsXchgParams.Tables.Add(dt);
            m_dsXchgParams.AcceptChanges();
        }
        
        /// <summary>
        /// adds a new meta data row or updates an existing one
        /// </summary>
        /// <param name="paramName">the param name</param>
        /// <param name="paramVal">the param value</param>
        private void addMetaDataRow(object paramName, object paramVal)
        {
            // Upserts a name/value pair. A blank name is ignored. An existing name is updated in
            // place, so the last value read wins.
            if (m_GU.stringReader(paramName) == string.Empty)
                return;
            DataRow dr;
            DataRow[] drs;
            string expr;
            DataTable dt = m_dsXchgParams.Tables[XchgParamTables.MetaData.ToString()];
            expr = string.Format("ParamName = '{0}'", paramName.ToString().Replace("'", "''"));
            drs = dt.Select(expr);
            if (drs.Length > 0)
                dr = drs[0];
            else
                dr = dt.NewRow();
            dr.BeginEdit();
            dr[MetaDataColumns.ParamName.ToString()] = paramName.ToString();
            dr[MetaDataColumns.ParamValue.ToString()] = m_GU.stringReader(paramVal);
            dr.EndEdit();
            // Only a new row is added to the table; an existing row was edited in place.
            if (drs.Length == 0)
                dt.Rows.Add(dr);
            dr.AcceptChanges();
            dt.AcceptChanges();
        }

        private void setCommonOptionsTable()
        {
            // The four option columns are created as Int32 and the UseGlobalWSParams flag is then
            // retyped to Boolean.
            DataTable dt = new DataTable(XchgParamTables.CommonOptions.ToString());
            for (int i = 0; i < 4; i++)
                dt.Columns.Add(((CommonOptionColumns)i).ToString(), typeof(System.Int32));
            dt.Columns[CommonOptionColumns.UseGlobalWSParams.ToString()].DataType = typeof(System.Boolean);
            dt.AcceptChanges();
            m_dsXchgParams.Tables.Add(dt);
        }

        private void checkOldVersionGlobalOption()
        {
            // Runs only for settings restored from a workbook whose first option row has the
            // global flag set. The user chooses whether to keep global worksheet parameters: Yes
            // keeps them, and any other answer clears the flag.
            if (m_IsFirstTimeDataX)
                return;
            DataTable dt = m_dsXchgParams.Tables[XchgParamTables.CommonOptions.ToString()];
            if (dt.Rows.Count == 0)
                return;
            DataRow row = dt.Rows[0];
            bool useGlobalOption = m_GU.boolReader(row[CommonOptionColumns.UseGlobalWSParams.ToString()]);
            if (useGlobalOption == false)
                return;
            DialogResult dr = MessageBox.Show(string.Format(m_RM.GetString("GlobalOptionWarning"),
                                                           row[CommonOptionColumns.ColCaptionsStartRow.ToString()],
                                                           row[CommonOptionColumns.ColCaptionsEndRow.ToString()],
                                                           row[CommonOptionColumns.UseGlobalWSParams.ToString()],
                                                           row[CommonOptionColumns.UseGlobalWSParams.ToString()],
                                                           row[CommonOptionColumns.DataStartRow.ToString()]),
                                                           m_AppName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (dr == DialogResult.Yes)
                return;
            row.BeginEdit();
            row[CommonOptionColumns.UseGlobalWSParams.ToString()] = false;
            row.EndEdit();
            row.AcceptChanges();
            dt.AcceptChanges();
        }

        private string getWorksheetType(string WSName, out string defaultElement)
        {
            string NORRITIXElement = string.Empty;
            defaultElement = string.Empty;
            // No rule match makes the sheet a LoadMCC sheet. A match resolves its InternalType
            // against the device names, ignoring case.
            DataRow[] rows = FindMatchingName(FormatRuleTables.WorksheetTypeMap, "WSName", WSName);
            if (rows.Length == 0)
            {
                defaultElement = getDefaultNORRITIXElement(WorksheetType.LoadMCC);
                return m_DeviceNames[(int)WorksheetType.LoadMCC];
            }

            NORRITIXElement = m_GU.stringReader(rows[0]["InternalType"]);
            for (int i = 0; i < 10; i++)
            {
                if (string.Compare(NORRITIXElement, m_DeviceNames[i], true) == 0)
                {
                    defaultElement = getDefaultNORRITIXElement((WorksheetType)i);
                    return m_DeviceNames[i];
                }
            }
            // The rule named a type that is not among the ten device names, so the empty type
            // makes addWSDataRow skip the sheet.
            return string.Empty;
        }

        /// <summary>
        /// Gets the default element NORRITIX element based on the type of ws imported
        /// </summary>
        /// <param name="wsType">type of ws</param>
        /// <returns></returns>
        private string getDefaultNORRITIXElement(WorksheetType wsType)
        {
            // Load, LoadMCC and Motor sheets all use the device name in slot 3 as their default
            // element; every other type uses its own slot.
            switch (wsType)
            {
                case WorksheetType.Load :
                    return m_DeviceNames[3];
                case WorksheetType.LoadMCC :
                    return m_DeviceNames[3];
                case WorksheetType.Motor :
                    return m_DeviceNames[3];
                default :
                    return m_DeviceNames[(int)wsType];
            }
        }

        public void SaveData()
        {
            try
            {
                // The exchange sheet is created hidden when missing. Since addWSTableData skips
                // hidden sheets, it never appears as a data worksheet.
                if (m_wsDataX == null)
                {
                    m_wsDataX = (Excel.Worksheet)m_XLSheets.Add(Type.Missing, Type.Missing, 1, Type.Missing);
                    m_wsDataX.Name = m_DataXWSName;
                    m_wsDataX.Visible = Excel.XlSheetVisibility.xlSheetHidden;
                }
                // Header block: row 0 holds the title and save time, and row 2 gets the meta data
                // bounds once all tables are appended.
                m_arOutData = new object[3, 4];
                m_arOutData[0, 0] = string.Format("NORRITIX Free Format Microsoft Excel Data Exchange (Last Updated: {0}, {1})", DateTime.Now.ToShortDateString(), DateTime.Now.ToShortTimeString());
                int endRow, endCol;
                endRow = endCol = 4;    //start on the 4th row and 4th col explicitly due the db table structure
                // Tables are appended in a fixed order, each below a blank row. MetaData goes
                // last, so its rows are the final rows of the sheet.
                addToOutputArray(XchgParamTables.CommonOptions, ref endRow, ref endCol);
                addToOutputArray(XchgParamTables.Worksheets, ref endRow, ref endCol);
                addToOutputArray(XchgParamTables.ElementTypeLogic, ref endRow, ref endCol);
                addToOutputArray(XchgParamTables.TableMap, ref endRow, ref endCol);
                addToOutputArray(XchgParamTables.TableWorksheetMap, ref endRow, ref endCol);
                addToOutputArray(XchgParamTables.FieldMap, ref endRow, ref endCol);
                addToOutputArray(XchgParamTables.MetaData, ref endRow, ref endCol);
                m_arOutData[2, 0] = "Meta Data Start Row";
                // endRow is the 1-based last row written. Example: 5 meta rows with endRow 60
                // store 54, and setOldWSParams adds 2 and reads rows 56 to 60.
                m_arOutData[2, 1] = endRow - m_dsXchgParams.Tables[XchgParamTables.MetaData.ToString()].Rows.Count - 2 + 1;
                m_arOutData[2, 2] = "Meta Data End Row";
                m_arOutData[2, 3] = endRow;
                PublishExcelData();
                SaveWorkbook();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, m_AppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                throw ex;
            }
        }

        private void SaveWorkbook()
        {
            // Saves to m_ExcelFileCopy with exclusive access, and with alerts off so no overwrite
            // prompt appears.
            m_XLApp.DisplayAlerts = false;
            m_XLWB.SaveAs(m_ExcelFileCopy, Type.Missing, Type.Missing, Type.Missing,
                             false, Type.Missing, Excel.XlSaveAsAccessMode.xlExclusive, Type.Missing, true,
                             Type.Missing, Type.Missing, Type.Missing);
            m_XLApp.DisplayAlerts = true;
        }

        private void PublishExcelData()
        {
            int row, col, rows, cols;
            row = col = 1;
            // The target range matches the array exactly, starting at A1: upper bound plus one
            // gives the row and column counts.
            rows = m_arOutData.GetUpperBound(0) + 1;
            cols = m_arOutData.GetUpperBound(1) + 1;
            // Old contents are cleared first, so a shorter save leaves no stale rows behind.
            m_wsDataX.UsedRange.ClearContents();
            Excel.Range myRange = m_wsDataX.get_Range(m_wsDataX.Cells[row, col], m_wsDataX.Cells[rows, cols]);
            // The range is set to text format "@" before writing, so Excel keeps saved values as
            // text instead of converting numbers or dates.
            myRange.NumberFormat = "@";
            myRange.Value2 = m_arOutData;   // Write to range
            ReleaseMem(myRange);
        }

        /// <summary>
        /// private method to concatenate multiple strings arrays into one array passed in via refrence to theclass variable m_arOutData
        /// </summary>
        /// <param name="buf">New string array to be added to the existing array</param>
        /// <param name="endRow">Old array numrows+1 and new array numrows+1 on exit</param>
        private void addToOutputArray(string[,] buf, ref int endRow, ref int endCol)
        {
            // Makes a new array holding the old contents, one blank row, then buf, widened to the
            // wider of the two. Example: old 3x4 with buf 5x6 gives a 9x6 array; buf fills rows 4
            // to 8, row 3 is blank, endRow is 9 and endCol is 6.
            object[,] arTemp;
            int maxRow, maxCol;
            maxRow = m_arOutData.GetUpperBound(0) + buf.GetUpperBound(0) + 3;
            maxCol = buf.GetUpperBound(1) <= m_arOutData.GetUpperBound(1) ? (m_arOutData.GetUpperBound(1) + 1) : buf.GetUpperBound(1) + 1;
            arTemp = new object[maxRow, maxCol];
            for (int i = 0; i <= m_arOutData.GetUpperBound(0); i++)
                for (int j = 0; j <= m_arOutData.GetUpperBound(1); j++)
                    arTemp[i, j] = m_arOutData[i, j];
            for (int i = 0; i <= buf.GetUpperBound(0); i++)
                for (int j = 0; j <= buf.GetUpperBound(1); j++)
                    arTemp[i + m_arOutData.GetUpperBound(0) + 2, j] = buf[i, j];
            // endRow equals the new row count, which is also the 1-based Excel row of buf's last
            // row.
            endRow = m_arOutData.GetUpperBound(0) + buf.GetUpperBound(0) + 3;
            endCol = maxCol; // numcols is constant per table, so use the updated value for the next call
            m_arOutData = arTemp;
        }
    }
}
