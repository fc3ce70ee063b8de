/*
 * Static helpers for WinForms DataGridView and ComboBox work: lock/unlock bitmaps loaded from
 * embedded resources, reading and setting combo cells, string-to-number and string-to-bool
 * conversion that falls back to a default, fixed-width float formatting, banded headers painted
 * across several columns, and two copy-paste schemes. The row-copy scheme shares one static field.
 * CopyToClipBoard records the source row index in m_srcCopyRow, and PasteFromClipBoard must come
 * after it; it copies that row's cell values into the selected row and then clears the field. The
 * text-paste scheme reads tab- and newline-separated clipboard text into a grid described by a
 * RowAttribStruct. It checks each row with IsValueTypesOk and IsNumeric before writing it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Threading;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;

namespace CyneLin
{
    public static class Utility
    {
        /// <summary>
        /// Sets the cell to the lock bitmap when ForceLock is true and to the unlock bitmap
        /// otherwise, whatever the cell held before. Fresh bitmaps are loaded on every call.
        /// </summary>
        public static void SetDgvLockUnlockImage(DataGridView Dgv, int Row, int Col, bool ForceLock)
        {
            Image LockImage, UnlockImage;

            // Load images from stream
            LoadLockUnlockImgs(out LockImage, out UnlockImage);

            if (ForceLock)
                Dgv.Rows[Row].Cells[Col].Value = LockImage;
            else
                Dgv.Rows[Row].Cells[Col].Value = UnlockImage;
        }

        // returns true if image was locked
        public static bool SetDgvLockUnlockImage(DataGridView Dgv, int Row, int Col)
        {
            bool IsLocked = false;
            Image CurImg = null;

            // Load Lock, Unlock images from stream
            Image LockImage, UnlockImage;
            LoadLockUnlockImgs(out LockImage, out UnlockImage);

            if (Dgv.Rows[Row].Cells[Col].Value != null)
            {
                CurImg = (Image)Dgv.Rows[Row].Cells[Col].Value;
                if ((int)CurImg.Tag == 0)
                {
                    Dgv.Rows[Row].Cells[Col].Value = LockImage;
                    IsLocked = true;
                }
                else 
                    Dgv.Rows[Row].Cells[Col].Value = UnlockImage;
            }
            else
                Dgv.Rows[Row].Cells[Col].Value = UnlockImage;

            return IsLocked;
        }

        /// <summary>
        /// Chooses the picture from PB.Tag, not from the current image. Tag 1 shows the lock bitmap
        /// and returns true; any other int shows the unlock bitmap and returns false. The caller
        /// must store a boxed int in Tag beforehand, since a null or non-int Tag makes the cast
        /// throw.
        /// </summary>
        public static bool SetLockUnlockImage(PictureBox PB)
        {
            bool IsLocked = false;
            
            // Load Lock, Unlock images from stream
            Image LockImage, UnlockImage;
            LoadLockUnlockImgs(out LockImage, out UnlockImage);

            if ((int)PB.Tag == 1)
            {
                PB.Image = LockImage;
                IsLocked = true;
            }
            else
                PB.Image = UnlockImage;

            return IsLocked;
        }

        /// <summary>
        /// Builds new Bitmap objects from the embedded LOCK and UNLOCK resources on each call and
        /// tags them 0 for unlock and 1 for lock. The toggle methods read these tags to tell which
        /// image is showing, so the numbering must stay in step with them.
        /// </summary>
        private static void LoadLockUnlockImgs(out Image LockImage, out Image UnlockImage)
        {
            Assembly CurAssy = Assembly.GetExecutingAssembly();
            Stream Istr = CurAssy.GetManifestResourceStream("CyneLin.Resources.LOCK.BMP");
            Stream Ustr = CurAssy.GetManifestResourceStream("CyneLin.Resources.UNLOCK.BMP");
            Bitmap LockBmp = new Bitmap(Istr);
            Bitmap UnlockBmp = new Bitmap(Ustr);

            UnlockImage = UnlockBmp;
            UnlockImage.Tag = 0;
            LockImage = LockBmp;
            LockImage.Tag = 1;
        }

        /// <summary>
        /// Returns the index of the single selected row. When no single row is selected and CellOk
        /// is true, it returns the row of the single selected cell instead. Otherwise it returns
        /// -1, first showing a prompt if Msg is true. Several selected rows or cells count as no
        /// selection.
        /// </summary>
        public static int GetDgvMelnetorRow(DataGridView Dgv, bool CellOk, bool Msg)
        {
            int MelnetorRow = -1;

            // If row is selected
            if (Dgv.SelectedRows.Count == 1)
                // Save selected index
                MelnetorRow = Dgv.SelectedRows[0].Index;
            else if (CellOk)
            {
                if (Dgv.SelectedCells.Count == 1)
                    // Save selected cell index
                    MelnetorRow = Dgv.SelectedCells[0].RowIndex;
                else if (Msg)
                    MessageBox.Show("Please select a row then try again");
            }
            else
            {
                if (Msg)
                    MessageBox.Show("Please select a row then try again");
            }

            return MelnetorRow;
        }

        // Selects a single row, unselects all others
        public static bool MelnetorDgvRow(DataGridView Dgv, int Row)
        {
            // Sets Selected on the given row and returns true when the grid has rows and Row is
            // below RowCount; otherwise nothing changes and false is returned. Callers pass a
            // non-negative Row, since the check covers only the upper bound.
            bool OkRetVal = false;

            if (Dgv.RowCount > 0 && Row < Dgv.RowCount)
            {
                Dgv.Rows[Row].Selected = true;
                OkRetVal = true;
            }
            
            return OkRetVal;
        }

        /// <summary>
        /// Sets a combo cell by item position. Non-combo cells are left alone, and an index outside
        /// 0..Items.Count-1, such as -1, clears the cell to an empty string.
        /// </summary>
        public static void SetComboSelectedItem(DataGridView Dgv, int Row, int Col, int Index)
        {
            if (Dgv.Rows[Row].Cells[Col].GetType() != typeof(DataGridViewComboBoxCell))
                return;

            DataGridViewComboBoxCell Cb = (DataGridViewComboBoxCell)Dgv.Rows[Row].Cells[Col];
            if (Index < 0 || Index >= Cb.Items.Count)
                Cb.Value = "";
            else
                Cb.Value = Cb.Items[Index];
        }

        /// <summary>
        /// Set the selected item to Value
        /// </summary>
        /// <param name="Dgv">Data grid</param>
        /// <param name="Row">Row index</param>
        /// <param name="Col">Column index</param>
        /// <param name="Value">string value to be set as the selected item</param>
        public static void SetComboSelectedItem(DataGridView Dgv, int Row, int Col, string Value)
        {
            int i;
            DataGridViewComboBoxCell Cb = (DataGridViewComboBoxCell)Dgv.Rows[Row].Cells[Col];    
            if (string.IsNullOrEmpty(Value))
                return;

            // Matching trims both sides and ignores case, so item "Red" matches Value " red ". The
            // cell then receives Value exactly as passed, not the item text. No match, or a null
            // or empty Value, leaves the cell unchanged.
            for (i = 0; i < Cb.Items.Count; i++)
            {
                if (Cb.Items[i].ToString().Trim().ToUpper() == Value.Trim().ToUpper())
                {
                    Cb.Value = Value;
                    return;
                }
            }
        }

        /// <summary>
        /// Combo selected item index
        /// </summary>
        /// <param name="Dgv">Data grid</param>
        /// <param name="Row">Row index</param>
        /// <param name="Col">Column index</param>
        /// <returns>index of the selected item, if nothing was selected returns -1</returns>
        public static int GetComboSelectedItem(DataGridView Dgv, int Row, int Col)
        {
            int Index = -1;

            // Only combo cells are read. The cell's value text is looked up with Items.IndexOf, so
            // the result is also -1 when the value is empty or equals no item.
            if (Dgv.Rows[Row].Cells[Col].GetType() == typeof(DataGridViewComboBoxCell))
            {
                DataGridViewComboBoxCell Cb = (DataGridViewComboBoxCell)Dgv.Rows[Row].Cells[Col];

                if (Cb.Value != null && !string.IsNullOrEmpty(Cb.Value.ToString()))
                    Index = Cb.Items.IndexOf(Cb.Value.ToString());
            }

            return Index;
        }

        /// <summary>
        /// Combo selected item Value
        /// </summary>
        /// <param name="cb">Combo</param>
        /// <returns>value of the selected item</returns>
        public static string GetComboSelectedItem(ComboBox cb)
        {
            // Returns SelectedValue as text, or an empty string when SelectedValue is null or its
            // text is empty.
            string RetStr = string.Empty;

            if (cb.SelectedValue != null && !string.IsNullOrEmpty(cb.SelectedValue.ToString()))
                RetStr = cb.SelectedValue.ToString();
            
            return RetStr;
        }
        
        /// <summary>
        /// The argument order is column, then row. When the grid's current cell has uncommitted
        /// edits, EditedFormattedValue is read so that typed text is returned before commit;
        /// otherwise the committed FormattedValue is used. Either way the result is trimmed.
        /// </summary>
        public static string GetCellString(DataGridView Dgv, int Col, int Row)
        {
            // Edited data?
            if (Dgv.IsCurrentCellDirty)
                return Dgv[Col, Row].EditedFormattedValue.ToString().Trim();
            else
                return Dgv[Col, Row].FormattedValue.ToString().Trim();
        }

        /// <summary>
        /// Null becomes an empty string, which the numeric helpers then treat as not numeric.
        /// </summary>
        public static string CellToString(object Value)
        {
            if (Value == null)
                return "";

            return Value.ToString();
        }

        public static bool IsNumeric(object Value)
        {
            if (Value == null)
                return false;

            return IsNumeric(Value.ToString());
        }

        /// <summary>
        /// A trimmed string counts as numeric if it parses as an int or, failing that, as a double
        /// under the current culture. So "42", " 3.5 " and "1e3" pass, while null, "" and "abc"
        /// fail.
        /// </summary>
        public static bool IsNumeric(string Str)
        {
            bool ok = false;
            int i;
            double d;

            if (Str != null)
            {
                Str = Str.Trim();

                if (int.TryParse(Str, out i))
                    ok = true;
                else if (double.TryParse(Str, out d))
                    ok = true;
            }
            return ok;
        }

        /// <summary>
        /// Formats Value to fit in about MaxLen characters. It picks a custom format that keeps as
        /// many integer digits as the default text has before its decimal point.
        /// </summary>
        public static string NumFormatter(float Value, float MaxValue, int MaxLen)
        {
            List<string> StrList = new List<string>(MaxLen);
            string Hstr = new string('#', MaxLen);
            // Create a format string for each possible decimal place
            for (int i = 0; i <= MaxLen; i++)
            {
                string Str = string.Empty;
                Str = Hstr.Substring(0, i);
                if (i < MaxLen)
                    Str = Str + "." + Hstr.Substring(0, MaxLen - i - 1);
                StrList.Add(Str);
            }

            // If float is bigger than the max float prevent overflow
            if (Value > MaxValue)
                Value = MaxValue;

            // Convert float using the format

            // Get the current float
            string CurStr = Value.ToString();
            // Get index of separator
            int Val = CurStr.IndexOf(".");
            // When the default text has no '.', or the point sits past MaxLen, the text is cut to
            // its first MaxLen characters, so 123456 with MaxLen 4 gives "1234". Under a culture
            // whose decimal separator is not '.', no point is found and this branch is taken.
            if (Val < 0 || Val > MaxLen)
                CurStr = CurStr.Substring(0, Math.Min(CurStr.Length, MaxLen));
            else
            {
                // A leading "0." selects pattern 0, which drops the zero: 0.5 with MaxLen 4
                // formats with ".###" to ".5". Otherwise the point's position picks the pattern.
                // For example, 12.345 has its point at position 2, which selects "##.#" and gives
                // the rounded result "12.3".
                if (Val == 1 && CurStr.Substring(0, 1) == "0")
                    Val = 0;
                CurStr = Value.ToString(StrList[Val]);
            }

            return CurStr;
        }

        // Converts Value string to double. If error Return DefaultValue
        public static double StrToDoubleDefault(double DefaultValue, string Value)
        {
            double d = DefaultValue; // Preset for error
            // If it's numeric, convert it to double
            if (IsNumeric(Value))
                d = Convert.ToDouble(Value);

            return d;
        }

        // Converts Value string to float. If error Return DefaultValue
        public static float CellToFloatDefault(float DefaultValue, object Value)
        {
            // Goes through the double path and then narrows the result, so a null cell or
            // non-numeric text yields DefaultValue.
            return (float)CellToDoubleDefault(DefaultValue, Value);
        }

        // Converts Value string to float. If error Return DefaultValue
        public static float StrToFloatDefault(float DefaultValue, string Value)
        {
            // Uses the same IsNumeric gate as StrToDoubleDefault, with Convert.ToSingle doing the
            // conversion.
            float d = DefaultValue; // Preset for error
            // If it's numeric, convert it to double
            if (IsNumeric(Value))
                d = Convert.ToSingle(Value);

            return d;
        }

        // Converts Value object to double. If error Return DefaultValue
        public static double CellToDoubleDefault(double DefaultValue, object Value)
        {
            // The cell value is turned into text first, so boxed numbers and strings are handled
            // the same way.
            return StrToDoubleDefault(DefaultValue, CellToString(Value));
        }

        /// <summary>
        /// Accepts only "true" or "false", ignoring case and surrounding spaces. Anything else,
        /// including null, "1" or "yes", returns DefaultValue.
        /// </summary>
        public static bool StrToBoolDefault(bool DefaultValue, string Value)
        {
            bool b = DefaultValue; // Preset for error

            if (Value != null)
            {
                Value = Value.Trim().ToUpper();
                if (Value == "TRUE")
                    b = Convert.ToBoolean(bool.TrueString);
                else if (Value == "FALSE")
                    b = Convert.ToBoolean(bool.FalseString);
            }

            return b;
        }

        public static void DeselectAllCells(DataGridView Dgv)
        {
            // Clears the Selected flag of each currently selected cell; an empty selection does
            // nothing.
            if (Dgv.SelectedCells.Count > 0)
                foreach (DataGridViewCell Cell in Dgv.SelectedCells)
                    Cell.Selected = false;
        }

        // Source row for copy mechanism
        // Returns index for a single cell or row selected, otherwise returns -1
        public static int IsSingleRowOrCellSelectedWithMsg(DataGridView Dgv, int MelnetorType, bool ShowMsg)
        {
            // MelnetorType 0 requires exactly one selected row, and 1 requires exactly one
            // selected cell. The result is -1 when the grid has no rows, with no message shown. It
            // is also -1 when the selection does not qualify, with a prompt if ShowMsg is true.
            int SrcRow = -1;

            if (Dgv.Rows.Count > 0)
            {
                // Determine row
                if (MelnetorType == 0)
                {
                    if (Dgv.SelectedRows.Count == 1)
                        SrcRow = Dgv.SelectedRows[0].Index;
                    else
                    {
                        if (ShowMsg)
                            MessageBox.Show("Please select a single row, then try again.");
                    }
                }
                else if (MelnetorType == 1)
                {
                    if (Dgv.SelectedCells.Count == 1)
                        SrcRow = Dgv.SelectedCells[0].RowIndex;
                    else
                        if (ShowMsg)
                            MessageBox.Show("Please select a single cell, then try again.");
                }
                else
                {
                    // For any MelnetorType other than 0 or 1, a single selected cell wins over a single
                    // selected row.
                    if (Dgv.SelectedCells.Count == 1)
                        SrcRow = Dgv.SelectedCells[0].RowIndex;
                    else if (Dgv.SelectedRows.Count == 1)
                        SrcRow = Dgv.SelectedRows[0].Index;
                    else
                        if (ShowMsg)
                            MessageBox.Show("Please select a single cell or row, then try again.");
                }
            }
            return SrcRow;
        }

        public static void SelectClipboardCopyMechanism(DataGridView Dgv, int MelnetorType, bool ShowMsg)
        {
            int TmpRow = IsSingleRowOrCellSelectedWithMsg(Dgv, MelnetorType, ShowMsg);
        }


        public static void SelectClipboardPasteMechanism(DataGridView Dgv, int MelnetorType, bool ShowMsg)
        {
            int TmpRow = IsSingleRowOrCellSelectedWithMsg(Dgv, MelnetorType, ShowMsg);
        }

        /// <summary>
        /// Places the grid's selection on the system clipboard in the formats
        /// DataGridView.GetClipboardContent builds; a null grid does nothing. Unlike
        /// CopyToClipBoard, this method does not use m_srcCopyRow.
        /// </summary>
        public static void CopyToClipBoard2(DataGridView Dgv)
        {
            if (Dgv == null)
                return;

            DataObject ClpBrdObj = Dgv.GetClipboardContent();
            Clipboard.SetDataObject(ClpBrdObj);
        }

        /// <summary>
        /// Leaves the system clipboard alone and records the single selected row in m_srcCopyRow
        /// for PasteFromClipBoard. The field stays -1 when the grid is empty or the selection is
        /// not exactly one row.
        /// </summary>
        public static void CopyToClipBoard(DataGridView Dgv)
        {
            int Row;
            
            // The reset comes first so that a failed copy cannot leave an earlier row pending.
            m_srcCopyRow = -1;
            if (Dgv.Rows.Count > 0)
            {
                Row = IsSingleRowOrCellSelectedWithMsg(Dgv, 0, true);
                if (Row >= 0)
                    m_srcCopyRow = Row;
            }
            else
                MessageBox.Show("There are no rows to copy.");
        }

        /// <summary>
        /// Copies every cell value of the row recorded by CopyToClipBoard into the single selected
        /// row of the same grid. Both indices are reported through CopyRow and PasteRow, which stay
        /// -1 on failure. A prior copy and at least two rows are required.
        /// </summary>
        public static bool PasteFromClipBoard(DataGridView Dgv, out int CopyRow, out int PasteRow)
        {
            bool ok = false;
            CopyRow = PasteRow = -1;

            if (m_srcCopyRow > -1)
            {
                if (Dgv.Rows.Count >= 2)
                {
                    // Mode 0 guarantees exactly one selected row, so SelectedRows[0] below is
                    // valid.
                    if (IsSingleRowOrCellSelectedWithMsg(Dgv, 0, true) >= 0)
                    {
                        Utility.DgvCopyCells(ref Dgv, m_srcCopyRow, ref Dgv, Dgv.SelectedRows[0].Index);
                        CopyRow = m_srcCopyRow;
                        PasteRow = Dgv.SelectedRows[0].Index;
                        ok = true;
                    }                        
                }
                else
                    MessageBox.Show("At least two rows must exist prior to performing a copy-paste.");
            }
            else
                MessageBox.Show("The clipboard is empty, please copy a row first");

            // The field is cleared on every path, so each copy allows one paste attempt; a second
            // paste shows the empty-clipboard message.
            m_srcCopyRow = -1;
            return ok;
        }

        /// <summary>
        /// Copies values by column position for each source column, so the destination grid needs
        /// at least as many columns as the source.
        /// </summary>
        public static void DgvCopyCells(ref DataGridView SrcDgv, int SrcRow, ref DataGridView DestDgv, int DestRow)
        {
            // Copy cells
            for (int c = 0; c < SrcDgv.Columns.Count; c++)
                DestDgv.Rows[DestRow].Cells[c].Value = SrcDgv.Rows[SrcRow].Cells[c].Value;
        }

        /// <summary>
        /// Describes the grid that PasteFromClipBoard2 fills. It says whether rows come from a
        /// bound DataTable, gives the height and header width for appended rows, and holds colType,
        /// the expected type for each value position in a clipboard row, which IsValueTypesOk
        /// reads.
        /// </summary>
        public struct RowAttribStruct
        {
            public DataGridView dgv;
            public bool isUsingDataTable;
            public bool isUsingRowHdr;
            public int rowHeight;
            public int rowHeaderWidth;
            public SelectRow selectRowAfterAdd;
            public Type[] colType;
        }

        public enum SelectRow
        {
            None = 0,
            FirstRow = 1,
            AddedRow = 2
        };

        // Source row to be copied
        private static int m_srcCopyRow = -1;

        /// <summary>
        /// Paint handler that draws a band over the top half of the column headers for each span.
        /// The grid's Tag must hold a SpanHdr array before the first paint, or the cast and loop
        /// fail.
        /// </summary>
        public static void SpanHeaderPaint(object sender, PaintEventArgs e)
        {
            DataGridView dg = (DataGridView)sender;

            // Get span data hdr
            Utility.SpanHdr[] SpanHdrArr = (Utility.SpanHdr[])dg.Tag;

            for (int column = 0; column < dg.ColumnCount; column++)
            {
                //If the column is the start of a span, draw the banded header
                int i;
                // Finds the first span that starts at this column; i equals the array length when
                // none does.
                for (i = 0; i < SpanHdrArr.Count(); i++)
                    if (((int)column) == SpanHdrArr[i].startCol)
                        break;

                if (i < SpanHdrArr.Count())
                {
                    //Get the column header cell bounds
                    Rectangle r1 = dg.GetCellDisplayRectangle(column, -1, true);
                    // Width is summed from the displayed header rectangles, so hidden or
                    // scrolled-off columns add nothing. For example, a span of three columns 60,
                    // 80 and 70 pixels wide gives w2 210 and a band 208 wide, inset one pixel,
                    // with half the header height minus 2 as its height.
                    int w2 = 0;
                    Rectangle r2;
                    // Get bounding rect that spans number of columns
                    for (int j = 0; j < SpanHdrArr[i].spanCount; j++)
                    {
                        r2 = dg.GetCellDisplayRectangle(((int)column + j), -1, true);
                        w2 += r2.Width;
                    }
                    Rectangle r = new Rectangle(r1.X + 1, r1.Y + 1, w2 - 2, r1.Height / 2 - 2);

                    //Paint over the underlying headers
                    e.Graphics.FillRectangle(new SolidBrush(dg.ColumnHeadersDefaultCellStyle.BackColor), r);
                    // The span text is centred both ways within the band, using the header font
                    // and colours.
                    StringFormat format = new StringFormat();
                    format.Alignment = StringAlignment.Center;
                    format.LineAlignment = StringAlignment.Center;
                    e.Graphics.DrawString(SpanHdrArr[i].hdrText, dg.ColumnHeadersDefaultCellStyle.Font, new SolidBrush(dg.ColumnHeadersDefaultCellStyle.ForeColor), r, format);
                }
            }
        }

        /// <summary>
        /// One banded header: hdrText drawn across spanCount columns starting at startCol.
        /// </summary>
        public struct SpanHdr
        {
            public int startCol;
            public int spanCount;
            public string hdrText;
            public object tag;
        }

        /// <summary>
        /// Pastes the clipboard text into Rds.dgv starting at the currently selected cell
        /// </summary>
        /// <param name="Rds">Data</param>
        /// <param name="ErrMsgBox">Whether to display errors with a MessageBox or not</param>
        public static bool PasteFromClipBoard2(ref RowAttribStruct Rds, bool ErrMsgBox)
        {
            // Both '\r' and '\n' split rows, and empty entries are removed, so "1\t2\r\n3\t4\r\n"
            // yields two rows and blank lines are skipped.
            char[] RowSplitter = { '\n', '\r' };
            char ColSplitter = '\t';
            DataTable DtDgv;
            int NewRowIndex;
            int CurRow = 0, CurCol = 0;

            // Remember selected row and col
            if (Rds.dgv.SelectedCells.Count > 0)
            {
                // The first entry of SelectedCells sets the start; with no selected cells, pasting
                // starts at row 0, column 0. A negative index, such as a header cell, aborts the
                // paste.
                CurRow = Rds.dgv.SelectedCells[0].RowIndex;
                CurCol = Rds.dgv.SelectedCells[0].ColumnIndex;
                if (CurRow < 0 || CurCol < 0)
                {
                    if (ErrMsgBox)
                        MessageBox.Show("Please select a starting cell to paste clipboard data");

                    return false;
                }
            }
                              
            IDataObject DataObj = Clipboard.GetDataObject();
            string ClipBoardText = DataObj.GetData(DataFormats.Text).ToString();
            string[] Rows = ClipBoardText.Split(RowSplitter, StringSplitOptions.RemoveEmptyEntries);

            // Scan thru clipboard data
            for (int RowCnt = 0; RowCnt < Rows.Length; RowCnt++)
            {
                // Values are split on tabs, so a row with no tab is a single value. Each row is
                // checked before it is written, so rows pasted before a failing row stay in the
                // grid.
                string[] ValuesInRow = Rows[RowCnt].Split(ColSplitter);

                // Validate column types before doing..
                if (!IsValueTypesOk(ref Rds, ValuesInRow))
                {
                    if (ErrMsgBox)
                        MessageBox.Show("The clipboard contains values that are not of the same type as the destination cells. Please try again.");

                    return false;
                }

                // Add missing row
                if (RowCnt + CurRow == Rds.dgv.RowCount)
                {
                    // At most one row is appended per clipboard row, when the paste reaches
                    // exactly one past the last row. For a bound grid the row is added to the
                    // DataTable, and the grid's new last row is then sized.
                    if (Rds.isUsingDataTable)
                    {
                        // Add a new Data Table Row
                        DtDgv = (DataTable)Rds.dgv.DataSource;
                        DtDgv.Rows.Add();
                        Rds.dgv.Rows[Rds.dgv.RowCount - 1].Height = Rds.rowHeight;
                    }
                    else
                    {
                        NewRowIndex = Rds.dgv.Rows.Add();
                        Rds.dgv.Rows[NewRowIndex].Height = Rds.rowHeight;
                    }

                    // The header width is reapplied after every appended row.
                    Rds.dgv.RowHeadersWidth = Rds.rowHeaderWidth;
                }

                // Loop through each column at row and set type to zero if it's not numeric
                for (int ColCnt = 0; ColCnt < Rds.dgv.ColumnCount; ColCnt++)
                {
                    // Before pasting, every int, long, double or float cell in the target row
                    // whose content is not numeric (null included) is set to 0. This covers all
                    // columns, not only the pasted ones.
                    Type ValueType = Rds.dgv.Rows[CurRow + RowCnt].Cells[ColCnt].ValueType;
                    if (ValueType == typeof(int) || ValueType == typeof(long) || ValueType == typeof(Double)
                       || ValueType == typeof(float))
                    {
                        if (!IsNumeric(Rds.dgv.Rows[CurRow + RowCnt].Cells[ColCnt].Value))
                            Rds.dgv.Rows[CurRow + RowCnt].Cells[ColCnt].Value = 0;
                    }
                }

                // Set values in datagrid from startRow & startCol to the end
                for (int i = 0; i < ValuesInRow.Length; i++)
                {
                    // Values past the last column are dropped; three values pasted at column 4 of
                    // a six-column grid fill only columns 4 and 5.
                    if (CurCol + i < Rds.dgv.ColumnCount)
                        Rds.dgv.Rows[CurRow + RowCnt].Cells[CurCol + i].Value = ValuesInRow[i];
                }
            }

            return true;
        } // End PasteFromClipBoard2

        // Check values in clipboard to verify compatible value types
        public static bool IsValueTypesOk(ref RowAttribStruct Rds, string[] ValuesInRow)
        {
            // i is the value's position within the clipboard row, not the grid column the value
            // lands in. Positions beyond colType, or with a null entry, are not checked. Float,
            // double, decimal and Int32 entries require text that IsNumeric accepts, so an empty
            // value in such a position fails.
            for (int i = 0; i < ValuesInRow.Length; i++)
            {
                if (i < Rds.colType.Length && Rds.colType[i] != null)
                {
                    if (Rds.colType[i] == typeof(float) || Rds.colType[i] == typeof(double) ||
                        Rds.colType[i] == typeof(decimal) || Rds.colType[i] == typeof(Int32))
                    {
                        if (!IsNumeric(ValuesInRow[i]))
                            return false;
                    }
               }
            }
            return true;
        }
    }
}
