/*
 * Reads captions and cell values from worksheets through Excel interop, and exports device records
 * from the project XML into one workbook per device type, each built from a template. Column
 * headers are made by joining the visible caption rows of each column. An empty cell inside a
 * merged area can take the area's top-left value, and repeated captions are renamed and reported.
 * A group of address helpers converts A1 column letters (A to IV, 1 to 256) to numbers and back,
 * and turns range strings into RangeDimensions and back. Export runs ExportDatasheet, then
 * deviceExporter for each device type, which copies the template, fills the device table, opens
 * the copy, reads its metadata sheet and writes one sheet per device; the Excel objects sit in
 * shared m_XL*, m_ws and m_wsDataX fields that these steps set and that CloseExportDataFile,
 * CloseExcelAppAndWB and AbortProcess release.
 */
using System;

//Import Excel Interop
using Excel = Microsoft.Office.Interop.Excel;

// Import ET Data Export Interface
using ETDataX;

//Import stuff for Windows application in C#
using System.Windows.Forms;
using System.Data;
using System.Collections;
using System.Runtime.InteropServices;
using System.Resources;
using System.Xml;
using TELTERIX;
using System.IO;
using System.Collections.Generic;

namespace TorraLix
{
    public partial class ExcelMachine : DataEx
    {
        #region Excel Related Functions

        /// <summary>
        /// Returns a 1-based header array with one slot per scanned column. Slot 0 is empty, and
        /// hidden columns get an empty header plus true in IsHiddenCol, so indices stay aligned
        /// with sheet columns counted from startCol. With a fixed end column LastCol becomes
        /// endCol. With an open end (-1) the scan stops at the first column with no visible caption
        /// text and LastCol is the column before it. It falls back to -1 when no such column is
        /// found or when that column is column 1. dupColList gets one string[2] per repeated
        /// caption.
        /// </summary>
        private string[] GetColHeaders(out int LastCol, out bool[] IsHiddenCol, out ArrayList dupColList)
        {
            string[] colHeaders;
            object[,] vals;
            object v;
            string str;
            string addr;
            bool[] rowIsHidden;
            int captStRow, captEndRow, captRowCount;
            Excel.Range r;
            ArrayList htHeaders = new ArrayList();
            ArrayList htIsHidden = new ArrayList();
            int FoundColNum;
            string[] dupCol;
            bool isWarn, isAllEmpty;
            int startCol, endCol;
            string rangeStr, colName, curCaption;
            ArrayList htCaptionsCount = new ArrayList();
            dupColList = new ArrayList();
            LastCol = 0;

            // Caption rows are inclusive, so start row 3 and end row 5 give captRowCount 3.
            captStRow = Convert.ToInt32(m_wsRow[WSColumns.ColCaptionsStartRow.ToString()]);
            captEndRow = Convert.ToInt32(m_wsRow[WSColumns.ColCaptionsEndRow.ToString()]);
            captRowCount = captEndRow - captStRow + 1;
            rowIsHidden = new bool[captRowCount];

            startCol = Convert.ToInt32(m_wsRow[WSColumns.StartCol.ToString()]);
            endCol = Convert.ToInt32(m_wsRow[WSColumns.EndCol.ToString()]);

            // A start column of -1 means the scan begins at column A.
            if (startCol == -1) { startCol = 1; }

            if (endCol != -1)
            {
                // Example: startCol 2, endCol 4 and caption rows 3 to 5 give "B3:D5".
                rangeStr = string.Format("{0}{1}:{2}{3}",
                                            getColChar(startCol),
                                            captStRow,
                                            getColChar(endCol),
                                            captEndRow);
            }
            else
            {
                // With no end column the range is the entire caption rows, such as "3:5", so vals
                // spans every column of the sheet.
                rangeStr = string.Format("{0}:{1}",
                                            captStRow,
                                            captEndRow);
            }

            // Row hidden states are read once here, so the column loop below can skip hidden
            // caption rows without asking Excel again for each cell.
            for (int i = 0; i < captRowCount; i++)
            {
                r = (Excel.Range)m_ws.Rows[i + captStRow, Type.Missing];
                rowIsHidden[i] = Convert.ToBoolean(r.EntireRow.Hidden);
                if (r != null) { ReleaseMem(r); }
            }

            if (endCol == -1)
            {
                r = (Excel.Range)m_ws.Rows[rangeStr, Type.Missing];
            }
            else
            {
                r = m_ws.get_Range(rangeStr, Type.Missing);
            }

            // Value2 of a multi-cell range is a 1-based object[,], so GetUpperBound(1) is the
            // number of columns read.
            vals = (object[,])r.Value2;
            if (r != null) { ReleaseMem(r); }

            for (int iCol = 1; iCol <= vals.GetUpperBound(1); iCol++)
            {
                // iCol counts from the first scanned column, so with startCol 2, iCol 1 is sheet
                // column 2 (B).
                FoundColNum = iCol + (startCol - 1);

                colName = getColChar(FoundColNum);
                r = (Excel.Range)m_ws.Columns[FoundColNum, Type.Missing];

                // Hidden columns add no entry to htCaptionsCount, so their captions never take
                // part in duplicate checks.
                if (Convert.ToBoolean(r.Columns.Hidden)) // skip hidden columns
                {
                    htIsHidden.Add(true);
                    htHeaders.Add(string.Empty);
                    continue;
                }

                if (r != null) { ReleaseMem(r); }

                htIsHidden.Add(false);

                curCaption = string.Empty;
                isAllEmpty = true;
                // Visible caption rows are joined top to bottom with a leading space each:
                // "Voltage" above "kV" gives " Voltage kV", which is trimmed before use.
                for (int iRow = 0; iRow < captRowCount; iRow++)
                {
                    if (!rowIsHidden[iRow])
                    {
                        str = string.Empty;
                        v = getCellVal(captStRow, iRow, FoundColNum, out isWarn);
                        if (v != null)
                        {
                            // isAllEmpty stays true only while every non-null value so far came
                            // from a merged area's top-left cell (isWarn true). One value read
                            // directly from its own cell makes it false for the rest of the
                            // column.
                            isAllEmpty = !isAllEmpty ? false : isWarn;
                            str = v.ToString().Trim();
                            /*
                             * Column headers may consist of "supercaptions" and "subcaptions", and a caption
                             * may contain a line break. Such a caption is rejected when used as the name of a
                             * column in an xml document, so line breaks are removed.
                             */
                            str = str.Replace("\n", "");
                        }
                        if (str.Length > 0)
                        {
                            curCaption = string.Format("{0} {1}", curCaption, str);
                        }
                    }
                }

                // A column whose caption rows are all blank or hidden ends an open-ended scan.
                // Within a fixed range it gets a made-up name instead.
                if (curCaption.Trim() == string.Empty)
                {
                    if (endCol == -1)
                    {
                        LastCol = FoundColNum - 1;
                        break;
                    }
                    else
                    {
                        // Example: blank column C becomes "Column C", or "Column C_1" when that
                        // name is already taken.
                        curCaption = getUniqueColCaption(htCaptionsCount, colName, string.Empty);
                    }
                }

                // FoundColNum is reused here as the position of an earlier equal caption. The
                // comparison ignores case because htCaptionsCount holds upper-cased captions.
                FoundColNum = htCaptionsCount.IndexOf(curCaption.Trim().ToUpper());
                if (FoundColNum < 0)
                {
                    htHeaders.Add(curCaption.Trim());
                    htCaptionsCount.Add(curCaption.Trim().ToUpper());
                }
                else
                {
                    // A repeat of "Voltage" in column D becomes "Column D(Voltage)", with a _1, _2
                    // suffix if that name also exists.
                    addr = getUniqueColCaption(htCaptionsCount, colName, curCaption.Trim());
                    htHeaders.Add(addr);
                    htCaptionsCount.Add(addr.ToUpper());

                    dupCol = new string[2];
                    // isAllEmpty decides the label. It is true when the caption text came only
                    // from merged areas, so a caption spread across merged columns is reported as
                    // a merged column rather than a duplicate.
                    if (!isAllEmpty)
                    {
                        dupCol[0] = "Duplicate Caption(Column Indices)";
                    }
                    else
                    {
                        dupCol[0] = "Merged Column(Column Indices)";
                    }
                    // The entry reads "caption(earlier column, this column)". With startCol 1 and
                    // no hidden columns, index 0 gives getColChar(1), which is A.
                    dupCol[1] = string.Format("{0}({1}, {2})", curCaption.Trim(), getColChar(FoundColNum + startCol), colName);
                    dupColList.Add(dupCol);
                }


            }

            if (LastCol == 0) { LastCol = endCol; }

            htIsHidden.TrimToSize();
            // Both arrays are built one longer and filled from index 1, so callers can index them
            // by the 1-based column position used in the loop.
            IsHiddenCol = new bool[htIsHidden.Count + 1];
            htIsHidden.CopyTo(IsHiddenCol, 1);

            htHeaders.TrimToSize();
            colHeaders = new string[htHeaders.Count + 1];
            htHeaders.CopyTo(colHeaders, 1);

            colHeaders[0] = string.Empty;

            if (r != null) { ReleaseMem(r); }

            dupColList.TrimToSize();

            return colHeaders;
        }

        /// <summary>
        /// Builds "Column &lt;letter&gt;", or "Column &lt;letter&gt;(&lt;caption&gt;)" when a
        /// repeated caption is passed. It then appends _1, _2 and so on until the upper-cased name
        /// is absent from colHeadersCopy. The caller must add the returned name to the list itself,
        /// or the next call can return the same name.
        /// </summary>
        private string getUniqueColCaption(ArrayList colHeadersCopy, string colChar, string dupName)
        {
            if (dupName != string.Empty)
            {
                dupName = string.Format("({0})", dupName);
            }

            string orgName = string.Format("{0} {1}{2}", "Column", colChar, dupName);
            string uniqueName = orgName;

            int copyNo = 1;
            // Example: if "COLUMN C" and "COLUMN C_1" are already listed, the loop tries "Column
            // C_1" and then returns "Column C_2".
            while (colHeadersCopy.Contains(uniqueName.ToUpper()))
            {
                uniqueName = string.Format("{0}_{1}", orgName, copyNo);
                copyNo++;
            }

            return uniqueName;
        }

        /// <summary>
        /// Reads the cell at row stRow + row. A value present in the cell, or any cell that is not
        /// merged, is returned as is. For an empty merged cell, the cell's address is taken in R1C1
        /// form relative to the merge area's top-left cell. The area's top-left value is returned,
        /// with isCorner1Val set, only when the cell lies on the area's first row in a later
        /// column. Example: in merged B3:D3, cell C3 has address "RC[1]", so its row part is empty
        /// and its column part is "1", and it returns B3's value.
        /// </summary>
        private object getCellVal(int stRow, int row, int col, out bool isCorner1Val)
        {
            isCorner1Val = false;
            object retVal, corner1Val;
            Excel.Range r;

            r = (Excel.Range)m_ws.Cells[row + stRow, col];

            retVal = r.Value2;

            // Value2 returns the value of the cell itself. In a merged area only the top-left cell
            // holds the value, so the other cells read as null.
            if (!Convert.ToBoolean(r.MergeCells)) { return retVal; } // not a mergered cell

            if (r.Value2 != null) { return retVal; }

            Excel.Range ma = r.MergeArea;
            object[,] maVals = (object[,])ma.Value2; // in case of merged cells w/ either upper rows and/or left most columns hidden
            corner1Val = maVals[1, 1];

            string adr = r.get_Address(false, false, Excel.XlReferenceStyle.xlR1C1, Type.Missing, ma);
            string isHiddenRow, isHiddenCol;
            getRowAndColFromR1C1(adr, out isHiddenRow, out isHiddenCol);

            // An empty column part means the cell sits in the merge area's first column, as in
            // "R[1]C". Such cells return null.
            if (isHiddenCol == string.Empty) //cell is in hidden column thus returning null
            {
                return retVal;
            }

            if (isHiddenRow == string.Empty) // value of corner1 in range is not in a hidden row
            {
                isCorner1Val = true;
                return corner1Val;
            }

            return retVal;
        }

        /// <summary>
        /// Walks right along the caption text starting at column 1, for as long as GetFieldValue
        /// finds text. It returns the first column that is not hidden, or -1 once a column with no
        /// caption text is reached first.
        /// </summary>
        private int FirstUnHiddenColNum()
        {
            for (int FirstCol = 1;
                GetFieldValue(1, FirstCol).Length > 0;
                FirstCol++)
            {
                if (!Hidden(1, FirstCol))
                    return FirstCol;
            }

            return -1;
        }

        private string GetFieldValue(int Row, int Col)
        {
            // Return field name (first data row)
            //   -or-
            // Concatentated field values (subsequent data rows)

            string v = "";
            System.Text.StringBuilder fieldValue =
                        new System.Text.StringBuilder();
            // GetFieldValue also sets m_ws from m_wsIntRow, so later Cell(row, col) calls read
            // that sheet.
            m_ws = (Excel.Worksheet)m_wsIntRow[WSInternalColumns.ws.ToString()];
            int stRow = Convert.ToInt32(m_wsRow[WSColumns.ColCaptionsStartRow.ToString()]);
            int eRow = Convert.ToInt32(m_wsRow[WSColumns.ColCaptionsEndRow.ToString()]);
            int rPRec = Convert.ToInt32(m_wsIntRow[WSInternalColumns.RowsPerRecord.ToString()]);

            // For Row 1 the caption rows are read at Row + i - 1, which is i. With caption rows 2
            // to 3, sheet rows 2 and 3 are read, and hidden ones are skipped.
            if (Row == 1)
            {
                // i goes up by 1 each pass, so every caption row is read.
                for (int i = stRow; i <= eRow; i++)
                {
                    Excel.Range r = (Excel.Range)(m_ws.Cells.get_Item(Row + i - 1, Col));
                    bool hb = Convert.ToBoolean(r.EntireRow.Hidden);
                    if (r != null) { ReleaseMem(r); }

                    if (!hb)
                    {
                        v = Cell(Row + i - 1, Col);
                        fieldValue.AppendFormat(" {0}", v);
                    }
                }
            }
            else
            {
                //read multiple rows to get the full caption
                for (int i = 0; i < rPRec; i++)
                {
                    // Example: RowsPerRecord 2 and Row 10 join rows 10 and 11 into " a b", which
                    // is returned as "a b".
                    fieldValue.AppendFormat(" {0}", Cell(Row + i, Col));
                }
            }

            return fieldValue.ToString().Trim();
        }

        /// <summary>
        /// Returns the cell's Value2 as trimmed text, or "" when it is null. Value2 has no date
        /// type, so a date comes back as its serial number.
        /// </summary>
        protected string Cell(Excel.Worksheet ws, int Row, int Col)
        {
            string retVal;

            Excel.Range r = (Excel.Range)(ws.Cells.get_Item(Row, Col));
            retVal = r.Value2 != null ? (r.Value2).ToString().Trim() : "";
            if (r != null) { ReleaseMem(r); }

            return retVal;
        }

        protected string Cell(int Row, int Col)
        {
            return Cell(this.m_ws, Row, Col);
        }


        /// <summary>
        /// An empty or whitespace-only cell marks the end of the data.
        /// </summary>
        protected bool EndOfWS(Excel.Worksheet ws, int Row, int Col)
        {
            if (Cell(ws, Row, Col).Length == 0)
            {
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Same test, on column A of the given row.
        /// </summary>
        protected bool EndOfWS(Excel.Worksheet ws, int Row)
        {
            if (Cell(ws, Row, 1).Length == 0)
            {
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Same test, on column A of m_ws.
        /// </summary>
        protected bool EndOfWS(int Row)
        {
            if (Cell(Row, 1).Length == 0)
            {
                return true;
            }
            else
                return false;
        }

        protected bool StruckThru(int Row, int Col)
        {
            bool retVal;
            Excel.Range r = (Excel.Range)(m_ws.Cells.get_Item(Row, Col));
            retVal = Convert.ToBoolean(r.Font.Strikethrough);
            if (r != null) { ReleaseMem(r); }

            return retVal;
        }

        /// <summary>
        /// Reads the hidden state of the cell's column. Row does not change the result.
        /// </summary>
        protected bool Hidden(Excel.Worksheet ws, int Row, int Col)
        {
            bool retVal;

            Excel.Range r = (Excel.Range)(ws.Cells.get_Item(Row, Col));
            retVal = Convert.ToBoolean(r.Columns.Hidden);
            if (r != null) { ReleaseMem(r); }

            return retVal;
        }

        protected bool Hidden(int Row, int Col)
        {
            return Hidden(this.m_ws, Row, Col);
        }

        /// <summary>
        /// Checks the row through its column A cell, since EntireRow.Hidden depends only on the
        /// row.
        /// </summary>
        protected bool HiddenRow(Excel.Worksheet ws, int Row)
        {
            bool retVal;

            Excel.Range r = (Excel.Range)(ws.Cells.get_Item(Row, 1));
            retVal = Convert.ToBoolean(r.EntireRow.Hidden);
            if (r != null) { ReleaseMem(r); }
            return retVal;
        }

        /// <summary>
        /// Parses a column and a row from an address such as "B12" and classifies the address as
        /// having both, only a column, only a row, or neither. It stores the numbers and the state
        /// into the start fields of cellDims when setStartDims is set, and into the end fields
        /// otherwise. A missing part is stored as -1.
        /// </summary>
        public CellAddressState getCellAddressState(string cellAddress, ref RangeDimensions cellDims)
        {
            CellAddressState ret;

            int ColNum = getColNum(cellAddress);

            int RowNum = getRowNum(cellAddress);

            if (ColNum <= 0 && RowNum <= 0)
            {
                ret = CellAddressState.NotOK;
            }
            else if (RowNum <= 0)
            {
                ret = CellAddressState.OK_OnlyColumn;
            }
            else if (ColNum <= 0)
            {
                ret = CellAddressState.OK_OnlyRow;
            }
            else
            {
                ret = CellAddressState.OK_RowAndColumn;
            }

            if (cellDims.setStartDims)
            {
                cellDims.StartColumn = getColNum(cellAddress);
                cellDims.StartRow = getRowNum(cellAddress);
                cellDims.StartDimState = ret;
            }
            else
            {
                cellDims.EndColumn = getColNum(cellAddress);
                cellDims.EndRow = getRowNum(cellAddress);
                cellDims.EndDimState = ret;
            }

            return ret;
        }

        /// <summary>
        /// Accepts one or two leading letters followed by a row part. The row part must pass
        /// m_GU.IsNumber and must not read as 0. The letters must map to a column from 1 to 256.
        /// Input is trimmed and upper-cased first, so "ab12" gives column 28 and row 12.
        /// </summary>
        public bool IsValidA1StyleReference(string cellAddress, out int colNum, out int rowNum)
        {
            rowNum = colNum = -1;
            if (cellAddress == null) { return false; }

            cellAddress = cellAddress.Trim().ToUpper();

            // Rejects anything shorter than two characters or not starting with a letter, so
            // cellCharArr[1] below always exists.
            if (cellAddress.Length < 2 || !char.IsLetter(cellAddress, 0)) { return false; }

            char[] cellCharArr = cellAddress.ToCharArray();
            char FirstChar = cellCharArr[0];
            char SecondChar = cellCharArr[1];
            string rowNumStr;

            if (!char.IsLetter(SecondChar)) //the cellAddress is only one letter followed by digits, as in A1, B25, etc.
            {
                rowNumStr = cellAddress.Substring(1);
            }
            else
            {
                rowNumStr = cellAddress.Substring(2);
            }

            if (!m_GU.IsNumber(rowNumStr))
            {
                return false;
            }

            rowNum = m_GU.intReader(rowNumStr);

            if (rowNum == 0)
            {
                return false;
            }

            // Removes the row digits to leave the letters. "B25" gives "B".
            string colChar = cellAddress.Replace(rowNumStr, "");

            colNum = getColNumFromChar(colChar);

            if (colNum <= 0)
                return false;

            return true;
        }

        /// <summary>
        /// True only when both a row and a column parse. rd is a throwaway, so only the state is
        /// used.
        /// </summary>
        private bool IsValidA1StyleReference(string cellAddress)
        {
            CellAddressState ret;
            RangeDimensions rd = new RangeDimensions(true);
            ret = getCellAddressState(cellAddress, ref rd);

            if (ret == CellAddressState.OK_RowAndColumn) { return true; }

            return false;
        }

        /// <summary>
        /// Scans back from the end to find the trailing digits. At most two characters may come
        /// before them, so "AB12" gives 12 while "ABC12" gives -1. An all-digit address starts the
        /// row at index 0.
        /// </summary>
        private int getRowNum(string cellAddress)
        {
            if (cellAddress == null)
            { return -1; }

            cellAddress = cellAddress.Trim().ToUpper();

            if (cellAddress.Length == 0)
            { return -1; }

            int indx = -1;
            string num;

            for (int i = cellAddress.Length - 1; i >= 0; i--)
            {
                if (!char.IsDigit(cellAddress[i]))
                {
                    indx = i;
                    break;
                }
            }

            indx++;

            if (indx > 2)
            {
                return -1;
            }

            num = cellAddress.Substring(indx);

            if (m_GU.IsNumber(num))
            {
                return int.Parse(num);
            }

            return -1;
        }

        /// <summary>
        /// Collects the leading letters, which may number at most two: "AB12" gives "AB" and column
        /// 28, "ABC1" gives -1, and an address that starts with a digit also gives -1.
        /// </summary>
        private int getColNum(string cellAddress)
        {
            if (cellAddress == null)
            { return -1; }

            cellAddress = cellAddress.Trim().ToUpper();

            if (cellAddress.Length == 0)
            { return -1; }

            int indx = -1;
            string colChar;

            bool wasAtLeat1LetterEncountered = false;

            int i = 0;
            while (char.IsLetter(cellAddress[i]))
            {
                wasAtLeat1LetterEncountered = true;
                indx = i;
                i++;
                // The break stops the scan at the end of an all-letter address such as "AB", so it
                // never indexes past the string.
                if (i > cellAddress.Length - 1) { break; }
            }

            if (!wasAtLeat1LetterEncountered) { return -1; }

            if (indx > 1)
            {
                return -1;
            }

            colChar = cellAddress.Substring(0, indx + 1);

            return getColNumFromChar(colChar);
        }

        /// <summary>
        /// Maps letters by their ASCII offset from 64, so 'A' is 1. Two letters give 26 × first +
        /// second, so "IV" is 26 × 9 + 22 = 256, and "IW" (257) is rejected. Any other length
        /// returns -1.
        /// </summary>
        private int getColNumFromChar(string colChar)
        {
            if (colChar == null)
            { return -1; }

            colChar = colChar.Trim().ToUpper();

            byte FirstChar, SecondChar;
            int col = -1;

            if (colChar.Length == 1 && char.IsLetter(colChar[0]))
            {
                FirstChar = System.Convert.ToByte(colChar[0]);
                col = FirstChar - 64;
            }

            if (colChar.Length == 2 && char.IsLetter(colChar, 0) && char.IsLetter(colChar, 1))
            {
                FirstChar = System.Convert.ToByte(colChar[0]);
                SecondChar = System.Convert.ToByte(colChar[1]);

                col = 26 * (FirstChar - 64) + (SecondChar - 64);

                if (col > 256)
                {
                    return -1;
                }
            }

            return col;
        }


        public string getColChar(int colNum) // must be from 1 to 256 only
        {
            if (colNum <= 0)
            { return string.Empty; }

            int remain;
            int quotient = Math.DivRem(colNum, 26, out remain);
            // When the remainder is 0 the column ends in Z and the first letter is one lower. 26
            // is q1 r0, giving " Z" and then "Z". 52 is q2 r0, giving "AZ". 27 is q1 r1, giving
            // "AA". 256 is q9 r22, giving "IV". Below 26 the leading space is trimmed away, so 5
            // gives "E".
            char firstChar = quotient > 0 && remain > 0 ? Convert.ToChar(quotient + 64) : (quotient <= 1 ? ' ' : Convert.ToChar(quotient - 1 + 64));
            char secondChar = (quotient >= 1 && remain == 0) ? Convert.ToChar(26 + 64) : Convert.ToChar(remain + 64);

            string retVal = string.Format("{0}{1}", firstChar, secondChar);

            return retVal.Trim();
        }



        /// <summary>
        /// Splits a relative R1C1 address at its first "C" and strips the brackets. "R[2]C[-1]"
        /// gives "2" and "-1", and "RC" gives two empty strings. The address must start with "R"
        /// and contain a "C".
        /// </summary>
        private void getRowAndColFromR1C1(string R1C1address, out string rowNum, out string colNum)
        {
            rowNum = colNum = string.Empty;

            int colCounter = R1C1address.IndexOf("C");

            rowNum = R1C1address.Substring(1, colCounter - 1).Replace("[", "").Replace("]", "");

            if (colCounter < R1C1address.Length)
            {
                colNum = R1C1address.Substring(colCounter + 1).Replace("[", "").Replace("]", "");
            }
        }

        /// <summary>
        /// "B2:D10" fills the start fields with B and 2 and the end fields with D and 10. A single
        /// address fills only the start fields and leaves the end fields as they were. After two
        /// parts, setStartDims is left false.
        /// </summary>
        public void getRowAndColFromRange(string rangeAdrs, ref RangeDimensions rangeDim)
        {
            string[] cADrs = rangeAdrs.Split(':');

            rangeDim.setStartDims = true;
            getCellAddressState(cADrs[0], ref rangeDim);

            if (cADrs.Length == 2)
            {
                rangeDim.setStartDims = false;
                getCellAddressState(cADrs[1], ref rangeDim);
            }
        }


        /// <summary>
        /// Rebuilds an address from column numbers and rows. A row of 0 or less, and a column of 0
        /// or less, add nothing, so start B3 with end column 4 and row 0 gives "B3:D". The colon is
        /// left out when either state is NotOK.
        /// </summary>
        public string getRangeFromRowAndCol(RangeDimensions rangeDims)
        {
            string startCol = getColChar(rangeDims.StartColumn);
            string endCol = getColChar(rangeDims.EndColumn);
            string startRow = rangeDims.StartRow <= 0 ? string.Empty : rangeDims.StartRow.ToString();
            string endRow = rangeDims.EndRow <= 0 ? string.Empty : rangeDims.EndRow.ToString();
            string sep;
            string rangeAdrs;

            if (rangeDims.StartDimState == CellAddressState.NotOK || rangeDims.EndDimState == CellAddressState.NotOK)
            { sep = string.Empty; }
            else
            { sep = ":"; }

            rangeAdrs = string.Format("{0}{1}{2}{3}{4}", startCol, startRow, sep, endCol, endRow);

            return rangeAdrs;
        }

        #endregion Excel Related Functions

        /// <summary>
        /// The template root becomes &lt;startup folder&gt;\ExcelTemplates\ExportFormats\Datasheet,
        /// or \Tabular when the datasheet format is off. The sheet names come trimmed from
        /// resources. m_ExportParamStartRow 5 is the base row for the lookups into m_arInData later
        /// on.
        /// </summary>
        public ExcelMachine(ResourceManager RM, NortaNo GU, string fileName, bool useDatasheetFormat)
        {
            setCommonDataXParams(fileName, RM, GU);
            m_useDatasheetFormat = useDatasheetFormat;
            m_templateRoot = System.Windows.Forms.Application.StartupPath;
            string tmplt = useDatasheetFormat ? "Datasheet" : "Tabular";
            m_templateRoot = string.Format(@"{0}\ExcelTemplates\ExportFormats\{1}", m_templateRoot, tmplt);
            m_ExportTemplateWSName = m_RM.GetString("ExportTemplateWSName").Trim();
            m_FormulaHelperWSName = m_RM.GetString("FormulaHelperWSName").Trim();
            m_ExportMetaDataWSName = m_RM.GetString("ExportMetaDataWSName").Trim();
            m_ContentsWSName = m_RM.GetString("ContentsWSName").Trim();
            m_ExportParamStartRow = 5;
            SetXMLFromPS();
            // setConnectionInfo reads m_XmlDocFromPS, so it comes after SetXMLFromPS.
            setConnectionInfo();
        }

        /// <summary>
        /// Uses the first CONNECTIONS element anywhere in the document. If it is missing or has no
        /// children, a warning is logged and m_dvConnections stays null. Otherwise its XML is
        /// loaded into a DataSet with an inferred schema, and the first table is viewed with string
        /// comparisons that ignore case.
        /// </summary>
        private void setConnectionInfo()
        {
            m_dvConnections = null;

            string xPath = "//CONNECTIONS";

            int msgTag;

            XmlNode conNodes = m_XmlDocFromPS.SelectSingleNode(xPath);

            if (conNodes == null)
            {
                msgTag = (int)E_Warn.MissingConnections;
                m_XmlLog.AddRemarkNode(m_GenEMs[msgTag].Name,m_GenEMs[msgTag].Des, DocLevel.Root);
                return;
            }
            else if (conNodes.ChildNodes.Count == 0)
            {
                msgTag = (int)E_Warn.MissingConnectedDevices;
                m_XmlLog.AddRemarkNode(m_GenEMs[msgTag].Name,m_GenEMs[msgTag].Des, DocLevel.Root);
                return;
            }

            m_dvConnections = new DataView();
            System.IO.StringReader sr = new System.IO.StringReader(conNodes.OuterXml);
            DataSet myDataset = new DataSet();
            myDataset.ReadXml(sr, XmlReadMode.InferSchema);
            m_dvConnections = new DataView(myDataset.Tables[0]);
            m_dvConnections.Table.CaseSensitive = false;

        }

        /// <summary>
        /// Opens m_ExcelFile for writing into m_XLWB and sets m_XLSheets. The Workbooks collection
        /// is fetched once and kept in m_XLWBs, so later device types reuse it. Setting
        /// IgnoreRemoteRequests makes this Excel instance ignore requests from other applications.
        /// Errors are only shown in a message box, so callers check m_XLApp afterwards.
        /// </summary>
        private void InitExportDataFile()
        {
            try
            {
                if (!setExcelApp())
                {
                    return;
                }
                if (m_XLApp == null) { return; }

                if (m_XLWBs == null)
                {
                    m_XLWBs = (Excel.Workbooks)m_XLApp.Workbooks;
                    m_XLApp.IgnoreRemoteRequests = true;
                }

                object Missing = Type.Missing;

                m_XLWB = m_XLWBs.Open(
                    m_ExcelFile,
                    0,
                    false,
                    5,
                    "",
                    "",
                    true,
                    Excel.XlPlatform.xlWindows,
                    "\t",
                    false,
                    false,
                    0,
                    true,
                    Missing,
                    Missing
                    );

                m_XLSheets = (Excel.Sheets)m_XLWB.Worksheets;
            }
            catch (Exception excp)
            {
                System.Windows.Forms.MessageBox.Show(excp.Message, "InitExportDataFile", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Releases the sheet, sheets and workbook references without closing the workbook. m_XLApp
        /// and m_XLWBs stay set, so the next device type can open its file in the same instance.
        /// The garbage collection passes before and after let runtime wrappers that are no longer
        /// referenced be finalized.
        /// </summary>
        public void CloseExportDataFile() // Cleans up old versions of Excel application and kills the active workbook.
        {
            System.GC.Collect();              // Force Garbage Collection
            System.GC.WaitForPendingFinalizers();

            ReleaseMem(m_wsDataX);
            ReleaseMem(m_ws);
            ReleaseMem(m_XLSheets);

            if (m_XLWB != null)
            {
                ReleaseMem(m_XLWB);
                m_XLWB = null;
            }

            System.GC.Collect();              // Force Garbage Collection
            System.GC.WaitForPendingFinalizers();
        }

        /// <summary>
        /// Releases every Excel reference and sets each field to null. Before the application is
        /// released, its windows are cascaded and remote requests are accepted again. Errors there
        /// are ignored so that the remaining releases still run.
        /// </summary>
        private void CloseExcelAppAndWB()
        {
            if (m_XLWBs != null)
            {
                ReleaseMem(m_XLWBs);
                m_XLWBs = null;
            }

            if (m_XLApp != null)
            {
                try
                {
                    m_XLApp.Windows.Arrange(Excel.XlArrangeStyle.xlArrangeStyleCascade);
                    m_XLApp.IgnoreRemoteRequests = false;
                    ReleaseMem(m_XLApp);
                }
                catch (Exception) { }
                m_XLApp = null;
            }

            if (m_XLWB != null)
            {
                ReleaseMem(m_XLWB);
                m_XLWB = null;
            }

            if (m_XLSheets != null)
            {
                ReleaseMem(m_XLSheets);
                m_XLSheets = null;
            }

            if (m_ws != null)
            {
                ReleaseMem(m_ws);
                m_ws = null;
            }

            if (m_XLWBs != null)
            {
                ReleaseMem(m_XLWBs);
                m_XLWBs = null;
            }

            if (m_wsDataX != null)
            {
                ReleaseMem(m_wsDataX);
                m_wsDataX = null;
            }

            if (m_wsExportTmplt != null)
            {
                ReleaseMem(m_wsExportTmplt);
                m_wsExportTmplt = null;
            }
        }

        public void ExportDatasheet()
        {
            workSheetNamesDict = new Dictionary<string, string>();

            for (E_Num e = E_Num.FIRST_ELEMENT; e < E_Num.LAST_ELEMENT; e++)
            {
                switch(e)
                {
                    case E_Num.norritixFUSE:
                    case E_Num.norritixINDMOTOR:
                    case E_Num.norritixSYNMOTOR:
                    case E_Num.norritixSTLOAD:
                        break;
                    default:
                        continue;
                }

                string DevType = m_GU.DevXMLTag(e);
                string xPath = string.Format("//*/{0}", DevType);
                XmlNodeList nodeList = m_XmlDocFromPS.SelectNodes(xPath);

                if (nodeList.Count == 0) { continue; }

                deviceExporter(DevType, nodeList);
            }
            CloseExcelAppAndWB();
        }

        /// <summary>
        /// Runs one device type in order: check the template, choose the output file, confirm any
        /// overwrite, copy the template, fill the device table, open the copy, read its metadata,
        /// write the sheets, add the contents and release the workbook. A missing template, a
        /// refused overwrite or a file in use aborts only this type, and the loop in
        /// ExportDatasheet goes on. An exception is shown and rethrown, which ends the loop for the
        /// remaining types.
        /// </summary>
        private void deviceExporter(string devType, XmlNodeList nodeList)
        {
            try
            {
                //DEVICE TYPE CHECK
                string devName = m_GU.DevNameFromTag(devType);
                m_XmlLog.Add3PTypeNode(devName);
                m_XmlLog.Type3P_ID = devName;
                m_XmlLog.Init3PTypeMsgNodes(m_XLDataEMs);

                //TEMPLATE CHECK
                string templateFolder =
                    string.Format(@"{0}\{1}\_Selected_{1}_Datasheet.xls", m_templateRoot, devType);


                if (!System.IO.File.Exists(templateFolder))
                {
                    m_XmlLog.AddItemNode(m_XLDataEMs[(int)XLDataEMs.MissingFormatTemplate].Name, "All Items", "Template", string.Format(@"{0}\{1}", System.IO.Path.GetFullPath(templateFolder), System.IO.Path.GetFileName(templateFolder)));
                    AbortProcess();
                    return;
                }


                //OUTPUT FILE NAME CHECK
                string desktop = string.Format(@"{0}\ExcelExport",
                            m_ProjectPath);
                if (!System.IO.Directory.Exists(desktop))
                {
                    System.IO.Directory.CreateDirectory(desktop);
                }

                // Output goes to <project>\ExcelExport\<device tag>.xls; the folder is created if
                // missing.
                m_ExcelFile = string.Format(@"{0}\{1}.xls", desktop, devType);

                //OVERWRITE CHECK
                bool open;

                //	Does a workbook by this file name already exist?
                if (System.IO.File.Exists(m_ExcelFile))
                {
                    DialogResult result =
                        MessageBox.Show(String.Format(m_RM.GetString("FileAlreadyExists"),
                                            m_ExcelFile),
                                            m_AppName,
                                            MessageBoxButtons.YesNo,
                                            MessageBoxIcon.Question);

                    if (result == DialogResult.No)
                    {
                        AbortProcess();
                        return;
                    }
                    else
                    {
                        if (m_GU.FileInUse(m_ExcelFile, m_AppName))
                        {
                            AbortProcess();
                            return;
                        }
                    }
                }

                //Create new file with Excel file name.
                System.IO.File.Copy(templateFolder, m_ExcelFile, true);
                // The device table must be filled before the sheets are written, because
                // createDeviceDatasheets reads m_dvDevice.
                setDeviceTable(nodeList, devType);
                InitExportDataFile();

                if (m_XLApp == null) { ExitImport = true; AbortProcess(); return; }

                readExportMetadata();

                // Reads row 12 (5 + 7), column 2 of the metadata array as read by
                // readExportMetadata.
                UpdateProjectInfo(m_arInData[m_ExportParamStartRow + 7, 2]);

                createDeviceDatasheets();

                addContents();
                CloseExportDataFile();
            }
            catch (Exception excp)
            {
                AbortProcess();
                MessageBox.Show(excp.Message, string.Format("{0}: ExcelExportMachine - deviceExporter", m_AppName), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                throw excp;
            }
        }

        /// <summary>
        /// Closes the workbook with SaveChanges false, ignoring errors. It then releases every
        /// Excel reference, including the application.
        /// </summary>
        private void AbortProcess()
        {
            try
            {
                if (m_XLWB != null) { m_XLWB.Close(false, Type.Missing, Type.Missing); }
            }
            catch (Exception) { }

            CloseExportDataFile();
            CloseExcelAppAndWB();
        }

        /// <summary>
        /// Looks the name up in m_htwsName_norritixID and then in m_htetapID_wsName. The first time
        /// a name is seen it maps to the found sheet name in workSheetNamesDict. On a repeat, the
        /// found sheet name is added as mapping to itself in both tables and in the dictionary.
        /// </summary>
        private string GetWorkSheetName(string name)
        {
            string wSheetName = name;
            string astring = name;
            wSheetName = m_htwsName_norritixID[name] as string;

            if (wSheetName == null)
            {
                wSheetName = m_htetapID_wsName[name] as string;
            }

            astring = name;


            if (!workSheetNamesDict.ContainsKey(astring))
            {
                workSheetNamesDict.Add(astring, wSheetName);
            }
            else
            {
                if (!m_htetapID_wsName.Contains(wSheetName))
                {
                    m_htetapID_wsName.Add(wSheetName, wSheetName);
                    m_htwsName_norritixID.Add(wSheetName, wSheetName);
                }
                if (!workSheetNamesDict.ContainsKey(wSheetName))
                {
                    workSheetNamesDict.Add(wSheetName, wSheetName);
                }
            }
            return wSheetName;
        }

        /// <summary>
        /// Builds one sheet per device row with a non-empty ID. The template range spans the
        /// metadata's start column and the column after it, over the metadata's start and end rows.
        /// For each device, the default values are copied in and the value column is set from the
        /// row's fields. Finally the template, formula helper and metadata sheets are hidden.
        /// Errors are shown and the process is aborted without rethrowing.
        /// </summary>
        private void createDeviceDatasheets()
        {
            try
            {
                setUniqueWorksheetNames();
                //This is get the device Excel sheet from where device specs will be read from.
                m_wsExportTmplt = (Excel.Worksheet)m_XLSheets[m_ExportTemplateWSName];
                int iterations = m_dvDevice.Count * 3;
                m_GU.ShowProgress("Exporting to Excel...", "NORRITIX Load Ticket");
                m_GU.Begin(0, 100);
                m_GU.SetRange(0, 100, iterations);

                string startCol = m_GU.stringReader(m_arInData[m_ExportParamStartRow + (short)ExportMetaRows.TemplateCopyStartCol, 2]);
                string endCol = getColChar(getColNumFromChar(startCol) + 1);
                string startRow = m_GU.stringReader(m_arInData[m_ExportParamStartRow + (short)ExportMetaRows.TemplateCopyStartRow, 2]);
                string endRow = m_GU.stringReader(m_arInData[m_ExportParamStartRow + (short)ExportMetaRows.TemplateCopyEndRow, 2]);

                // Example: start column "B" with rows 4 to 40 gives "B4:C40". Column C is found as
                // getColChar(2 + 1).
                string WSTemplateRange = string.Format("{0}{1}:{2}{3}", startCol, startRow, endCol, endRow);

                Excel.Range rng = m_wsExportTmplt.get_Range(WSTemplateRange, Type.Missing);
                m_arOutData = (object[,])rng.Value2;

                object[,] defArray;
                setPropTagsAndIndex(out defArray);
                // Array.Copy treats both 2-D arrays as flat row-major sequences, so totalValues is
                // rows × columns of defArray.
                long totalValues = defArray.GetLongLength(0) * defArray.GetLongLength(1);


                //Iterate through all devices
                foreach (DataRowView DevRow in m_dvDevice)
                {
                    if (DevRow["ID"].ToString() == "")
                    {
                        continue;
                    }

                    //copy the template
                    m_wsExportTmplt.Copy(Type.Missing, m_XLSheets[m_XLSheets.Count]);

                    m_ws = (Excel.Worksheet)m_XLSheets[m_XLSheets.Count];

                    //renaming the copy
                    string wsName = m_GU.stringReader(m_htetapID_wsName[DevRow["ID"]]);

                    wsName = m_htetapID_wsName[DevRow["ID"]] as string;

                    m_ws.Name = wsName;

                    //this adds to a list of valid worksheets for annumerating in the Contents handling
                    if (!workSheetNamesDict.ContainsKey(wsName))
                    {
                        workSheetNamesDict.Add(wsName, wsName);
                    }

                    if (DevRow["ID"].ToString().StartsWith("="))
                    {
                        // A leading space keeps an ID that starts with "=" from being taken as a
                        // formula when the array is written through Value2.
                        DevRow["ID"] = ' ' + DevRow["ID"].ToString();
                    }



                    rng = m_ws.get_Range(WSTemplateRange, Type.Missing);
                    Array.Copy(defArray, m_arOutData, totalValues);

                    foreach (DictionaryEntry keyIndx in m_htpropTag_propIndex)
                    {
                        // Each value in m_htpropTag_propIndex must be a boxed long giving a
                        // 1-based row of m_arOutData. Column 2 receives the device's value for
                        // that field.
                        m_arOutData[(long)keyIndx.Value, 2] = DevRow[(string)keyIndx.Key];
                    }

                    // The whole two-column block is written in one call, after the defaults have
                    // been reset by Array.Copy, so no value from the previous device remains.
                    rng.Value2 = m_arOutData;
                    ReleaseMem(rng);

                    ReleaseMem(m_ws);
                    m_GU.Increment();
                }

                m_wsExportTmplt.Visible = Excel.XlSheetVisibility.xlSheetHidden;
                ReleaseMem(m_wsExportTmplt);

                m_ws = (Excel.Worksheet)m_XLSheets[m_FormulaHelperWSName];
                m_ws.Visible = Excel.XlSheetVisibility.xlSheetHidden;
                ReleaseMem(m_ws);

                m_ws = (Excel.Worksheet)m_XLSheets[m_ExportMetaDataWSName];
                m_ws.Visible = Excel.XlSheetVisibility.xlSheetHidden;
                ReleaseMem(m_ws);
            }
            catch (Exception excp)
            {
                System.Windows.Forms.MessageBox.Show(excp.Message, "CreateDeviceDatasheets", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                AbortProcess();
            }
        }

        private void updateMotorCharCurveData()
        {
        }

        private void readExportMetadata()
        {
            try
            {
                m_wsDataX = (Excel.Worksheet)m_XLSheets[m_ExportMetaDataWSName];
                // UsedRange starts at the first used cell, so m_arInData indices are 1-based and
                // relative to that cell rather than to A1. Errors are shown and rethrown, and
                // deviceExporter then aborts the device type.
                m_arInData = (object[,])m_wsDataX.UsedRange.Value2;
                ReleaseMem(m_wsDataX);
            }
            catch (Exception excp)
            {
                MessageBox.Show(excp.Message, string.Format("{0}: ExcelExportMachine - readExportMetadata", m_AppName), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                throw excp;
            }
        }

    }
}
