/*
 * Builds a four-sheet spreadsheet report from an existing workbook file and writes it back to the
 * same path. Four worksheet data objects are held as fields: General, Builder, Sequence and Alert.
 * ExportToExcelFile reads the workbook and makes sure it has at least four sheets. It then selects
 * each sheet in turn, names it, writes the shared header block from the general data, and writes
 * that sheet's own data. The fill helpers translate 1-based column/row positions to the zero-based
 * cell calls of the SmartXLS WorkBook. Each of them reports failure through a bool rather than an
 * exception.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using SmartXLS;
using System.IO;

namespace CyneLix
{
    [Serializable]
    public class CManagedSSMReportExporter
    {
        /// <summary>
        /// When true, the export ends by starting a process on the saved file path.
        /// </summary>
        protected bool m_OpenFileUnderExcel;
        protected string m_ExcelFileNamePath;
        /// <summary>
        /// Set to -1 by the default constructor. The string constructor sets it to 0 when its text
        /// cannot be converted.
        /// </summary>
        protected int m_ParentWinHandle;
        /// <summary>
        /// Entries 0–10 and 15–19 of this worksheet feed the General sheet, and entries 0–10 and 19
        /// feed the header block of every other sheet.
        /// </summary>
        protected CManagedSSMReportWorkSheet m_GeneralData;
        protected CManagedSSMReportWorkSheet m_SSMBuilderData;
        protected CManagedSSMReportWorkSheet m_SSMSequenceData;
        protected CManagedSSMReportWorkSheet m_SSMAlertData;

        /// <summary>
        /// All four worksheets start as new empty objects and the path is empty. ExcelFileNamePath
        /// must be set before ExportToExcelFile can read a file.
        /// </summary>
        public CManagedSSMReportExporter()
	{
            m_OpenFileUnderExcel = true;
            m_ExcelFileNamePath = string.Empty;
            m_ParentWinHandle = -1;
            m_GeneralData = new CManagedSSMReportWorkSheet();
            m_SSMBuilderData = new CManagedSSMReportWorkSheet();
            m_SSMSequenceData = new CManagedSSMReportWorkSheet();
            m_SSMAlertData = new CManagedSSMReportWorkSheet();
        }

        /// <summary>
        /// The worksheets are created here exactly as in the default constructor; only the flag,
        /// path and handle come from the arguments.
        /// </summary>
        public CManagedSSMReportExporter(bool openFileUnderExcel, string excelFileNamePath, string parentWinHandle)
        {
            m_OpenFileUnderExcel = openFileUnderExcel;
            m_ExcelFileNamePath = excelFileNamePath;
            try
            {
                // For example, "1234" becomes 1234. Non-numeric text such as "abc", or a value
                // beyond the int range, throws and falls to the catch, which stores 0.
                m_ParentWinHandle = Convert.ToInt32(parentWinHandle);
            }
            catch
            {
                m_ParentWinHandle = 0;
            }
            m_GeneralData = new CManagedSSMReportWorkSheet();
            m_SSMBuilderData = new CManagedSSMReportWorkSheet();
            m_SSMSequenceData = new CManagedSSMReportWorkSheet();
            m_SSMAlertData = new CManagedSSMReportWorkSheet();
        }

        ~CManagedSSMReportExporter()
        { 
	    }

        [XmlAttribute]
        public bool OpenFileUnderExcel
        {
            get
            {
                return m_OpenFileUnderExcel;
            }
        }

        [XmlAttribute]
        public string ExcelFileNamePath
        {
            get
            {
                return m_ExcelFileNamePath;
            }
            set
            {
                m_ExcelFileNamePath = value;
            }
        }

        [XmlAttribute]
        public int ParantWinHandle
        {
            get
            {
                return m_ParentWinHandle;
            }
        }

        [XmlElement]
        public CManagedSSMReportWorkSheet SSMGeneralData
        {
            get
            {
                return m_GeneralData;
            }
            // Assign is called on the existing worksheet instead of replacing the field, so the
            // object returned by the getter stays the same instance across sets.
            set
            {
                m_GeneralData.Assign(value);
            }
        }

        [XmlElement]
        public CManagedSSMReportWorkSheet SSMBuilderData
        {
            get
            {
                return m_SSMBuilderData;
            }
            set
            {
                m_SSMBuilderData.Assign(value);
            }
        }

        [XmlElement]
        public CManagedSSMReportWorkSheet SSMSequenceData
        {
            get
            {
                return m_SSMSequenceData;
            }
            set
            {
                m_SSMSequenceData.Assign(value);
            }
        }

        [XmlElement]
        public CManagedSSMReportWorkSheet SSMAlertData
        {
            get
            {
                return m_SSMAlertData;
            }
            set
            {
                m_SSMAlertData.Assign(value);
            }
        }

        /// <summary>
        /// The file at ExcelFileNamePath must already exist, because it is read first and then
        /// written back to the same path. Exceptions in reading, filling, saving or opening are
        /// caught, and 3 is returned in those cases.
        /// </summary>
        public int ExportToExcelFile()
        {
            // Every step, including a null path (EndsWith throws), a missing file, the save and
            // the process start, runs inside this try.
            try
            {
                WorkBook wkbk = new WorkBook();
                if (wkbk == null)
                    return 1;

                WorkBook ExcelApp = wkbk;
                MemoryStream fileStream;
                // The suffix test is case-sensitive. A path ending in "xlsx" is loaded as bytes
                // into a MemoryStream and read with readXLSX; any other path is handed to read
                // directly.
                if (m_ExcelFileNamePath.EndsWith("xlsx"))
                {
                    fileStream = new MemoryStream(File.ReadAllBytes(m_ExcelFileNamePath));
                    ExcelApp.readXLSX(fileStream);
                }
                else
                {
                    ExcelApp.read(m_ExcelFileNamePath);
                }
                if (ExcelApp == null)
                    return 2;

                // The loop body runs at most once. It raises the sheet count to 4 when fewer
                // exist, so that indexes 0–3 can all be selected below.
                int iSheetNum = ExcelApp.NumSheets;
                if (iSheetNum < 4)
                {
                    for (int i = iSheetNum; i < 4; )
                    {
                        ExcelApp.NumSheets = 4;
                        break;
                    }
                }

                // The Sheet property must be set before each fill, because the helpers write to
                // whichever sheet is currently selected.
                ExcelApp.Sheet = 0;
                if (ExcelApp != null)
                {
                    ExcelApp.setSheetName(0, "General");
                    // The header writes entries 0–9 (and 19 when present). FillGeneralWorkSheet
                    // then writes the same cells again and adds entry 10 and entries 15–18.
                    FillWorksheetHeader(false, m_GeneralData, ExcelApp);
                    FillGeneralWorkSheet(m_GeneralData, ExcelApp);
                }
                ExcelApp.Sheet = 1;
                if (ExcelApp != null)
                {
                    ExcelApp.setSheetName(1, "Builder");
                    // The header on this sheet and on the next two comes from m_GeneralData, not
                    // from the sheet's own data. The true argument adds entry 10 at J15.
                    FillWorksheetHeader(true, m_GeneralData, ExcelApp);
                    // The Fill methods' bool results are not checked. A fill that stops part way
                    // still leads to the save below, and the method returns 0.
                    FillWorkSheet(m_SSMBuilderData, ExcelApp, true);
                }
                ExcelApp.Sheet = 2;
                if (ExcelApp != null)
                {
                    ExcelApp.setSheetName(2, "Sequence");
                    FillWorksheetHeader(true, m_GeneralData, ExcelApp);
                    FillWorkSheet(m_SSMSequenceData, ExcelApp, false);
                }
                ExcelApp.Sheet = 3;
                if (ExcelApp != null)
                {
                    ExcelApp.setSheetName(3, "Alert");
                    FillWorksheetHeader(true, m_GeneralData, ExcelApp);
                    FillWorkSheet(m_SSMAlertData, ExcelApp, false);
                }

                // The file is written back to the path it was read from, using the same
                // case-sensitive suffix test as the read. The @ prefix only marks a verbatim
                // identifier and does not change the path.
                if (m_ExcelFileNamePath.EndsWith("xlsx"))
                {
                    wkbk.writeXLSX(m_ExcelFileNamePath);
                }
                else
                {
                    wkbk.write(@m_ExcelFileNamePath);
                }

                if (m_OpenFileUnderExcel)
                {
                    System.Diagnostics.Process.Start(@m_ExcelFileNamePath);
                }
            }

            catch
            {
                return 3;
            }

            return 0;
        }

        /// <summary>
        /// Writes only the first cell value of each fixed worksheet entry into fixed positions of
        /// the current sheet. An index past the end, or an empty ColData, throws. The catch then
        /// returns false, and later entries stay unwritten.
        /// </summary>
        private bool FillGeneralWorkSheet(CManagedSSMReportWorkSheet theSheetData, WorkBook ExcelWrkSht)
        {
            SSMReportColumnData theColData = null;

            try
            {
                // Version Number
                theColData = theSheetData[0];
                // Positions are 1-based: column 2, row 4 is cell B4.
                int iCellCol = 2;
                int iCellRow = 4;
                WriteToGeneralCell(ExcelWrkSht, iCellCol, iCellRow, theColData.ColData[0].Value, theColData.ColData[0].Color);

                // Profile Name
                theColData = theSheetData[1];
                iCellCol = 2;
                iCellRow = 5;
                WriteToGeneralCell(ExcelWrkSht, iCellCol, iCellRow, theColData.ColData[0].Value, theColData.ColData[0].Color);

                // Station Name
                theColData = theSheetData[2];
                iCellCol = 2;
                iCellRow = 6;
                WriteToGeneralCell(ExcelWrkSht, iCellCol, iCellRow, theColData.ColData[0].Value, theColData.ColData[0].Color);

                // Start Date Time
                theColData = theSheetData[3];
                iCellCol = 2;
                iCellRow = 7;
                WriteToGeneralCell(ExcelWrkSht, iCellCol, iCellRow, theColData.ColData[0].Value, theColData.ColData[0].Color);

                // Stop Date Time
                theColData = theSheetData[4];
                iCellCol = 2;
                iCellRow = 8;
                WriteToGeneralCell(ExcelWrkSht, iCellCol, iCellRow, theColData.ColData[0].Value, theColData.ColData[0].Color);

                // Tap 
                theColData = theSheetData[5];
                // Entry 5 goes to J6, beside the B-column block. Entries 6–9 fill Q4–Q7.
                iCellCol = 10;
                iCellRow = 6;
                WriteToGeneralCell(ExcelWrkSht, iCellCol, iCellRow, theColData.ColData[0].Value, theColData.ColData[0].Color);

                // Test No
                theColData = theSheetData[6];
                iCellCol = 17;
                iCellRow = 4;
                WriteToGeneralCell(ExcelWrkSht, iCellCol, iCellRow, theColData.ColData[0].Value, theColData.ColData[0].Color);

                // Serial No
                theColData = theSheetData[7];
                iCellCol = 17;
                iCellRow = 5;
                WriteToGeneralCell(ExcelWrkSht, iCellCol, iCellRow, theColData.ColData[0].Value, theColData.ColData[0].Color);

                // SS Equipment ID
                theColData = theSheetData[8];
                iCellCol = 17;
                iCellRow = 6;
                WriteToGeneralCell(ExcelWrkSht, iCellCol, iCellRow, theColData.ColData[0].Value, theColData.ColData[0].Color);


                // SS Equipment SN
                theColData = theSheetData[9];
                iCellCol = 17;
                iCellRow = 7;
                WriteToGeneralCell(ExcelWrkSht, iCellCol, iCellRow, theColData.ColData[0].Value, theColData.ColData[0].Color);
                
                // Active Sequence List
                theColData = theSheetData[10];
                // Entry 10 lands at G21 on this sheet. On the other sheets the header writes it at
                // J15 instead.
                iCellCol = 7;
                iCellRow = 21;
                WriteToGeneralCell(ExcelWrkSht, iCellCol, iCellRow, theColData.ColData[0].Value, theColData.ColData[0].Color);

                // SRD Bit 00
                theColData = theSheetData[15];
                // Entries 11–14 are skipped. Entries 15–18 fill G35–G38 in order.
                iCellCol = 7;
                iCellRow = 35;
                WriteToGeneralCell(ExcelWrkSht, iCellCol, iCellRow, theColData.ColData[0].Value, theColData.ColData[0].Color);

                // SRD Bit 01
                theColData = theSheetData[16];
                iCellCol = 7;
                iCellRow = 36;
                WriteToGeneralCell(ExcelWrkSht, iCellCol, iCellRow, theColData.ColData[0].Value, theColData.ColData[0].Color);

                // SRD Bit 02
                theColData = theSheetData[17];
                iCellCol = 7;
                iCellRow = 37;
                WriteToGeneralCell(ExcelWrkSht, iCellCol, iCellRow, theColData.ColData[0].Value, theColData.ColData[0].Color);

                // SRD Bit 03
                theColData = theSheetData[18];
                iCellCol = 7;
                iCellRow = 38;
                WriteToGeneralCell(ExcelWrkSht, iCellCol, iCellRow, theColData.ColData[0].Value, theColData.ColData[0].Color);
            }
            catch
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Writes the header block shared by all four sheets. The cells for entries 0–9 match
        /// FillGeneralWorkSheet exactly, so any layout change must be made in both.
        /// </summary>
        private bool FillWorksheetHeader(bool bOutputSeqID, CManagedSSMReportWorkSheet theSheetData, WorkBook ExcelWrkSht)
        {
            SSMReportColumnData theColData = null;

            try
            {
                // Version Number
                theColData = theSheetData[0];
                int iCellCol = 2;
                int iCellRow = 4;
                WriteToGeneralCell(ExcelWrkSht, iCellCol, iCellRow, theColData.ColData[0].Value, theColData.ColData[0].Color);

                // Profile Name
                theColData = theSheetData[1];
                iCellCol = 2;
                iCellRow = 5;
                WriteToGeneralCell(ExcelWrkSht, iCellCol, iCellRow, theColData.ColData[0].Value, theColData.ColData[0].Color);

                // Station Name
                theColData = theSheetData[2];
                iCellCol = 2;
                iCellRow = 6;
                WriteToGeneralCell(ExcelWrkSht, iCellCol, iCellRow, theColData.ColData[0].Value, theColData.ColData[0].Color);

                // Start Date Time
                theColData = theSheetData[3];
                iCellCol = 2;
                iCellRow = 7;
                WriteToGeneralCell(ExcelWrkSht, iCellCol, iCellRow, theColData.ColData[0].Value, theColData.ColData[0].Color);

                // Stop Date Time
                theColData = theSheetData[4];
                iCellCol = 2;
                iCellRow = 8;
                WriteToGeneralCell(ExcelWrkSht, iCellCol, iCellRow, theColData.ColData[0].Value, theColData.ColData[0].Color);

                // Tap 
                theColData = theSheetData[5];
                iCellCol = 10;
                iCellRow = 6;
                WriteToGeneralCell(ExcelWrkSht, iCellCol, iCellRow, theColData.ColData[0].Value, theColData.ColData[0].Color);

                // Test No
                theColData = theSheetData[6];
                iCellCol = 17;
                iCellRow = 4;
                WriteToGeneralCell(ExcelWrkSht, iCellCol, iCellRow, theColData.ColData[0].Value, theColData.ColData[0].Color);

                // Serial No
                theColData = theSheetData[7];
                iCellCol = 17;
                iCellRow = 5;
                WriteToGeneralCell(ExcelWrkSht, iCellCol, iCellRow, theColData.ColData[0].Value, theColData.ColData[0].Color);

                // SS Equipment ID
                theColData = theSheetData[8];
                iCellCol = 17;
                iCellRow = 6;
                WriteToGeneralCell(ExcelWrkSht, iCellCol, iCellRow, theColData.ColData[0].Value, theColData.ColData[0].Color);


                // SS Equipment SN
                theColData = theSheetData[9];
                iCellCol = 17;
                iCellRow = 7;
                WriteToGeneralCell(ExcelWrkSht, iCellCol, iCellRow, theColData.ColData[0].Value, theColData.ColData[0].Color);

                // Entry 10 is required only when bOutputSeqID is true. With the flag set, a
                // worksheet holding 10 entries makes this read throw and return false.
                if (bOutputSeqID)
                {
                    theColData = theSheetData[10];
                    iCellCol = 10;
                    iCellRow = 15;
                    WriteToGeneralCell(ExcelWrkSht, iCellCol, iCellRow, theColData.ColData[0].Value, theColData.ColData[0].Color);
                }

                // Entry 19 is optional. A worksheet with 19 or fewer entries skips it, and I3 is
                // left as it was in the read file.
                if (theSheetData.Count > 19)
                {
                    theColData = theSheetData[19];
                    iCellCol = 9;
                    iCellRow = 3;
                    WriteToGeneralCell(ExcelWrkSht, iCellCol, iCellRow, theColData.ColData[0].Value, theColData.ColData[0].Color);
                }
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Converts 1-based Col/Row to zero-based for the WorkBook calls. A null value throws
        /// inside the try and yields false.
        /// </summary>
        private bool WriteToGeneralCell(WorkBook ExcelWrkSht, int Col, int Row, string value,
                                 uint color)
        {
            try
            {
                // The single cell is selected first, because the parameterless getRangeStyle reads
                // the style of the current selection.
                ExcelWrkSht.setSelection(Row - 1, Col - 1, Row - 1, Col - 1);
                RangeStyle theRange = ExcelWrkSht.getRangeStyle();
                if (theRange == null)
                    return false;

                // A whole-number current value such as "1500 A" is written as "1500" with the
                // format "#,##0 A". "1.5 A" contains a dot, so it is written unchanged.
                if ((value.EndsWith(" A")) && (value.IndexOf('.') == -1))
                {
                    theRange.CustomFormat = "#,##0 A";
                    ExcelWrkSht.setText(Row - 1, Col - 1, value.Substring(0, value.Length - 2));
                }
                else
                {
                    ExcelWrkSht.setText(Row - 1, Col - 1, value);
                }
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Builds letters by repeated division by 26, starting from Column - 1. For example, Column
        /// 3 gives dividend 2, and 'A' + 2 is 'C'. Then 2 / 26 = 0 ends the loop, so the result is
        /// "C".
        /// </summary>
        private string GetColumnReference(int Column)
        {
            StringBuilder sb = new StringBuilder();
            for (int dividend = Column - 1; 0 < dividend; dividend /= 26)
            {
                char colChar = (char)('A' + dividend % 26);
                sb.Insert(0, colChar);
            }
            return sb.ToString();
        }

        /// <summary>
        /// A negative Row or Column drops that part. The column letters come first, then the row
        /// number, so (21, 4) gives "D21".
        /// </summary>
        private string GetCellReference(int Row, int Column)
        {
            string re = string.Empty;
            if (Row >= 0)
                re = String.Format("{0}", Row);
            string rs = string.Empty;
            if (Column >= 0)
                rs = GetColumnReference(Column);
            return rs + re;
        }

        /// <summary>
        /// Rows and Columns are counts. For example, Row1 20, Col1 3, Rows 2, Columns 2 gives
        /// "C20:D21".
        /// </summary>
        private string GetRangeReference(int Row1, int Col1, int Rows, int Columns)
        {
            String range = String.Format("{0}:{1}", GetCellReference(Row1, Col1), GetCellReference(Row1 + Rows - 1, Col1 + Columns - 1));
            return range;
        }
        /// <summary>
        /// Lays each worksheet entry out as one column: widths are set, an optional title row is
        /// written, and then one row per data value. Row 20 is left for the template's headings.
        /// </summary>
        private bool FillWorkSheet(CManagedSSMReportWorkSheet theSheetData, WorkBook ExcelWrkSht, bool builderSheet)
        {
            int iColOffSet = -1;

            // Despite its name, this value shifts columns: entry i lands in column i + 1 + 2.
            int iRowOffSet = 2;

            int iTopRow = 19;

            int miss = 2;

            try
            {
                int tmpColOffSet = -1;
                for (int i = 0; i < theSheetData.Count; i++)
                {
                    iColOffSet = -1;
                    SSMReportColumnData theColData = theSheetData[i];
                    // For example, entry 0 goes to column 3 (C) and entry 1 to column 4. The
                    // starting row is 1 + 19 = 20.
                    int iCellCol = i + 1;
                    int iCellRow = 1;
                    iCellCol += iRowOffSet;
                    iCellRow += iTopRow;
                    // On the builder sheet, column 5 is kept for the "Active" entry wherever it
                    // appears. Any other entry from index 2 on moves one column right, so entry 2
                    // goes to column 6.
                    if (builderSheet)
                    {
                        if (theColData.ColHead.Name.Equals("Active"))
                        {
                            iCellCol = miss + 1 + iRowOffSet;
                        }
                        else if (i >= miss)
                        {
                            iCellCol++;
                        }
                    }

                    // Date, Time and Delay columns get width 17 and all others get 13. Date sets
                    // offset 0, so the part before the first space is written. Time on the builder
                    // sheet sets offset 1, so the part after it is written. Every other column
                    // keeps -1 and uses the plain WriteToCell.
                    if (theColData.ColHead.Name.Equals("Date") ||
                        theColData.ColHead.Name.Equals("Time") ||
                        theColData.ColHead.Name.Equals("Delay T (H:M:S)"))
                    {
                        SetColumnWidth(ExcelWrkSht, iCellCol, 17);
                        if (theColData.ColHead.Name.Equals("Date"))
                        {
                            iColOffSet = 0;
                        }
                        else if (builderSheet && theColData.ColHead.Name.Equals("Time"))
                        {
                            iColOffSet = 1;
                        }
                    }
                    else
                    {
                        SetColumnWidth(ExcelWrkSht, iCellCol, 13);
                    }
                    // Data starts at row 21, or at row 22 when a result title takes row 21.
                    iCellRow++;

                    if (theColData.DispResultTitle)
                    {
                        WriteToCell(ExcelWrkSht, iCellCol, iCellRow, theColData.ResultTitle, 16777215);
                        iCellRow++;
                    }

                    for (int j = 0; j < theColData.ColData.Count; j++)
                    {
                        // Active cells use WriteToActiveCell, which has no try/catch of its own.
                        // An exception from it reaches this method's catch and stops every
                        // remaining column.
                        if (theColData.ColHead.Name.Equals("Active"))
                        {
                            WriteToActiveCell(ExcelWrkSht, iCellCol, iCellRow, theColData.ColData[j].Value);
                        }
                        else
                        {
                            if (iColOffSet == -1)
                            {
                                WriteToCell(ExcelWrkSht, iCellCol, iCellRow, theColData.ColData[j].Value, theColData.ColData[j].Color);
                            }
                            else
                            {
                                WriteToCell(ExcelWrkSht, iCellCol, iCellRow, theColData.ColData[j].Value, theColData.ColData[j].Color, iColOffSet);
                            }
                        }
                        iCellRow++;
                    }
                    // Overwritten for every column, so only the last column's row count sizes the
                    // range below. For example, a title plus 3 values ends at row 25, which gives
                    // 25 - 19 - 2 = 4.
                    tmpColOffSet = (iCellRow - iTopRow) - 2;
                }
                if (tmpColOffSet > 0)
                {
                    // With tmpColOffSet 4 and 5 entries, this asks for rows 19–24 and columns 1–9,
                    // passed as zero-based indexes. An empty worksheet leaves tmpColOffSet at -1
                    // and skips this block.
                    RangeStyle theRange = ExcelWrkSht.getRangeStyle(iTopRow, iRowOffSet - 1, iTopRow + tmpColOffSet + 1, iRowOffSet + theSheetData.Count + 2);
                    theRange.HorizontalAlignment = (short)HorizontalAlignmentEnum.HorizontalAlignmentCenter;
                    theRange.LeftBorder = (short)1;
                    theRange.TopBorder = (short)1;
                    theRange.RightBorder = (short)1;
                    theRange.BottomBorder = (short)1;
                }
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Writes a yes/no marker into one cell, centred and with all four borders. Col and Row are
        /// 1-based.
        /// </summary>
        private bool WriteToActiveCell(WorkBook ExcelWrkSht, int Col, int Row, string value)
        {
            RangeStyle theRange = ExcelWrkSht.getRangeStyle(Row - 1, Col - 1, Row - 1, Col - 1);
            if (theRange == null)
                return false;

            // "0" becomes a single space and "1" becomes "X". Any other text is written as given.
            if (value.Equals("0"))
            {
                value = " ";
            }
            else if (value.Equals("1"))
            {
                value = "X";
            }
            ExcelWrkSht.setText(Row - 1, Col - 1, value);
            theRange.HorizontalAlignment = (short)HorizontalAlignmentEnum.HorizontalAlignmentCenter;
            theRange.LeftBorder = (short)1;
            theRange.TopBorder = (short)1;
            theRange.RightBorder = (short)1;
            theRange.BottomBorder = (short)1;
            ExcelWrkSht.setRangeStyle(theRange, Row - 1, Col - 1, Row - 1, Col - 1);
            return true;
        }

        /// <summary>
        /// Writes one data value into a bordered, centred cell and converts the 1-based position.
        /// Any exception, including a null value, returns false.
        /// </summary>
        private bool WriteToCell(WorkBook ExcelWrkSht, int Col, int Row, string value,
                                 uint color)
        {
            try
            {
                RangeStyle theRange = ExcelWrkSht.getRangeStyle(Row - 1, Col - 1, Row - 1, Col - 1);
                if (theRange == null)
                    return false;

                if ((value.EndsWith(" A")) && (value.IndexOf('.') == -1))
                {
                    theRange.CustomFormat = "#,##0 A";
                    ExcelWrkSht.setText(Row - 1, Col - 1, value.Substring(0, value.Length - 2));
                }
                else
                {
                    // Values containing ':' or '-', such as "12:30:05" or "-5", get format "@".
                    // This keeps them as written text.
                    if (value.Contains(":") || value.Contains("-"))
                    {
                        theRange.CustomFormat = "@";
                    }
                    ExcelWrkSht.setText(Row - 1, Col - 1, value);
                }

                theRange.HorizontalAlignment = (short)HorizontalAlignmentEnum.HorizontalAlignmentCenter;
                theRange.LeftBorder = (short)1;
                theRange.TopBorder = (short)1;
                theRange.RightBorder = (short)1;
                theRange.BottomBorder = (short)1;
                ExcelWrkSht.setRangeStyle(theRange, Row - 1, Col - 1, Row - 1, Col - 1);
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Writes part of a combined value. With iIsDateOrTime 0 it writes the text before the
        /// first space, with 1 the text after it, and with any other value the whole string. A
        /// value with no space is written whole.
        /// </summary>
        private bool WriteToCell(WorkBook ExcelWrkSht, int Col, int Row, string value,
                                 uint color, int iIsDateOrTime)
        {
            try
            {
                RangeStyle theRange = ExcelWrkSht.getRangeStyle(Row - 1, Col - 1, Row - 1, Col - 1);
                if (theRange == null)
                    return false;

                // The " A" test runs before the split, so a value like "20 A" is written as a
                // number even in a Date or Time column. This overload never sets the "@" text
                // format.
                if ((value.EndsWith(" A")) && (value.IndexOf('.') == -1))
                {
                    theRange.CustomFormat = "#,##0 A";
                    ExcelWrkSht.setText(Row - 1, Col - 1, value.Substring(0, value.Length - 2));
                }
                else
                {
                    int iIndex = value.IndexOf(' ');
                    if (iIsDateOrTime == 0)
                    {
                        if (iIndex < 0)
                        {
                            ExcelWrkSht.setText(Row - 1, Col - 1, value);
                        }
                        else
                        {
                            ExcelWrkSht.setText(Row - 1, Col - 1, value.Substring(0, iIndex));
                        }
                    }
                    else if (iIsDateOrTime == 1)
                    {
                        if (iIndex < 0)
                        {
                            ExcelWrkSht.setText(Row - 1, Col - 1, value);
                        }
                        else
                        {
                            ExcelWrkSht.setText(Row - 1, Col - 1, value.Substring(iIndex + 1));
                        }
                    }
                    else
                    {
                        ExcelWrkSht.setText(Row - 1, Col - 1, value);
                    }
                }
                theRange.HorizontalAlignment = (short)HorizontalAlignmentEnum.HorizontalAlignmentCenter;
                theRange.LeftBorder = (short)1;
                theRange.TopBorder = (short)1;
                theRange.RightBorder = (short)1;
                theRange.BottomBorder = (short)1;
                ExcelWrkSht.setRangeStyle(theRange, Row - 1, Col - 1, Row - 1, Col - 1);
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// The null test on the WorkBook argument is the only check made; errors from setColWidth
        /// are caught and return false.
        /// </summary>
        private bool SetColumnWidth(WorkBook ExcelWrkSht, int Col, int width)
        {
            try
            {
                WorkBook theColumn = ExcelWrkSht;
                if (theColumn == null)
                    return false;
                // Col is converted to zero-based, and the width is multiplied by 256, so 17
                // becomes 4352 and 13 becomes 3328.
                theColumn.setColWidth(Col - 1, width * 256);
            }
            catch
            {
                return false;
            }
            return true;
        }
    }
}
