/*
 * Reads and recolors one grid cell, addressed by a row and column index stored with the grid.
 * GetValue reads the cell's formatted text, or its edited text while the cell is being edited. It
 * turns that text into a typed value and returns it as a new CLordelinDtData. The conversion uses
 * the column's ValueType and the date/time code that LordelinDtColumn.SetDataType stores in the
 * column Tag. SetBackColor writes a background for the one cell, and -1 restores a default that
 * depends on whether the column is read-only.
 */
using System;
using System.Windows.Forms;
using System.Globalization;

namespace MelraTo
{
    public partial class LordelinDtCell
    {
        private ExDataGridView m_Dgv = null;
        private int m_Row = -1;
        private int m_Col = -1;
        /// <summary>
        /// When true, GetValue reads FormattedValue even for a cell in edit mode, so text that is
        /// typed but not committed is ignored; LordelinDtColumn.Search sets it.
        /// </summary>
        private Boolean m_FormattedOnly = false;

        public LordelinDtCell(ExDataGridView Dgv, int Row, int Col)
        {
            this.m_Dgv = Dgv;
            this.m_Row = Row;
            this.m_Col = Col;
        }

        #region Copy Construction and Assignment
        /// <summary>
        /// Copies only the grid and the position; m_FormattedOnly is not copied, so the new cell
        /// starts with it false.
        /// </summary>
        public LordelinDtCell(LordelinDtCell rhs)
        {
            m_Dgv = rhs.m_Dgv;
            m_Row = rhs.m_Row;
            m_Col = rhs.m_Col;
        }

        /// <summary>
        /// Overwrites this object's fields with those of rhs, then gives a a fresh copy of this, so
        /// afterwards both address the same grid cell as rhs.
        /// </summary>
        public void op_Assign(ref LordelinDtCell a, LordelinDtCell rhs)
        {
            m_Dgv = rhs.m_Dgv;
            m_Row = rhs.m_Row;
            m_Col = rhs.m_Col;
            a = new LordelinDtCell(this);
        }
        #endregion

        #region Function Calls
        public void SetFormattedOnly()
        {
            this.m_FormattedOnly = true;
        }

        public void ClearFormattedOnly()
        {
            this.m_FormattedOnly = false;
        }

        // Return the cell value if the cell is in grid range.
        public void GetValue(ref CLordelinDtData a)
        {
            CLordelinDtData c = new CLordelinDtData();
            DataGridViewCell cell;

            // Upper bounds are checked here and lower bounds just below. A failed check falls
            // through to the final assignment, so a cell out of range or without a grid yields
            // empty data instead of an exception.
            if (m_Dgv != null && m_Row <= m_Dgv.RowCount - 1 && m_Col <= m_Dgv.ColumnCount - 1)
            {
                if (m_Row >= 0 && m_Col >= 0)
                {
                    cell = m_Dgv.Rows[m_Row].Cells[m_Col];

                    object value;
                    if (cell.IsInEditMode && !m_FormattedOnly)
                        value = cell.EditedFormattedValue;
                    else
                        value = cell.FormattedValue;

                    if (value != null)
                    {
                        // Uses an exact type comparison, so a subclass of these cell types takes
                        // the general conversion path below.
                        if (cell.GetType() == typeof(ExDataGridViewImageCell))
                        {
                            // Image cells return their stored Value as a 64-bit integer instead of
                            // the formatted image.
                            value = Convert.ToInt64(((ExDataGridViewImageCell)m_Dgv[m_Col, m_Row]).Value);
                        }
                        else if (cell.GetType() == typeof(ExDataGridViewButtonCell))
                        {
                            ExDataGridViewButtonCell btncell = (ExDataGridViewButtonCell)m_Dgv[m_Col, m_Row];
                            if (btncell != null && btncell.FormattedValue != null)
                            {
                                value = btncell.FormattedValue.ToString();
                            }
                            else
                            {
                                value = null;
                            }
                        }
                        else
                        {
                            // Convert the value to its expected type
                            Type colType = m_Dgv.Columns[m_Col].ValueType;
                            Type newType = value.GetType();
                            // Empty text is returned as String.Empty before any conversion,
                            // because Convert.ChangeType of "" to a numeric column type would
                            // throw.
                            if (newType == typeof(string) && string.IsNullOrEmpty(value.ToString()))
                            {
                                object empty = System.String.Empty;
                                c.Put(empty);
                                a = new CLordelinDtData(c);
                                return;
                            }

                            if (colType == typeof(DateTime))
                            {
                                // Tag is the int written by LordelinDtColumn.SetDataType, so the
                                // cast fails if that was never called for this column.
                                if ((dtDataTypeConstants)m_Dgv.Columns[m_Col].Tag == dtDataTypeConstants.dtTypeDateISO)
                                {
                                    DateTime tmp = new DateTime();
                                    // If parsing fails, tmp stays at DateTime.MinValue, so the
                                    // result becomes "01/01/0001".
                                    DateTime.TryParse(value.ToString(), out tmp);
                                    value = tmp.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture); ;
                                }
                                else
                                {
                                    // Every other DateTime column code, including both time codes,
                                    // is shown as a 24-hour time; for example "2:05:09 PM" becomes
                                    // "14:05:09".
                                    DateTime tmp = new DateTime();
                                    DateTime.TryParse(value.ToString(), out tmp);
                                    value = tmp.ToString("HH:mm:ss", CultureInfo.InvariantCulture);
                                }
                            }
                            else if (newType != colType)
                            {
                                // For example, the formatted text "42" in an Int32 column becomes
                                // the integer 42.
                                value = Convert.ChangeType(value, colType);
                            }
                        }

                        c.Put(value);
                    }
                    // If value was null, c is still empty here, so the caller gets empty data.
                    a = new CLordelinDtData(c);
                    return;
                }
            }
            a = new CLordelinDtData(c);
        }

        public unsafe void SetPicture(IDispatch* propVal)
        {
        }

        // unsupported function
        public void SetMelnetorForeColor(int Value)
        {
        }

        // unsupported function
        public void SetMelnetorBackColor(int Value)
        {
        }

        // unsupported function
        public void SetForeColor(int Value)
        {
        }

        public void SetBackColor(int Colr)
        {
            // -1 means restore the default. That is Honeydew for read-only columns, matching
            // LordelinDtColumn.SetDataEdit, and opaque white otherwise.
            if (Colr == -1)
            {
                // revert cell to defult back color
                if (m_Dgv.Columns[m_Col].ReadOnly)
                {
                    System.Drawing.Color readOnlyColor = System.Drawing.Color.Honeydew;
                    m_Dgv.Rows[m_Row].Cells[m_Col].Style.BackColor = readOnlyColor;
                }
                else
                {
                    System.Drawing.Color white = System.Drawing.Color.FromArgb(255, 255, 255, 255);
                    m_Dgv.Rows[m_Row].Cells[m_Col].Style.BackColor = white;
                }
            }
            else
            {
                // Colr holds red in its low byte, green in the next byte and blue in the third.
                // For example, 0x123456 gives red 0x56, green 0x34 and blue 0x12, and the top byte
                // is ignored.
                System.Drawing.Color tmp = System.Drawing.Color.FromArgb(255, (byte)Colr, (byte)(Colr >> 8), (byte)(Colr >> 16));
                m_Dgv.Rows[m_Row].Cells[m_Col].Style.BackColor = tmp;
            }
        }

        public unsafe void SetFont(IDispatch* propVal)
        {
        }
        #endregion // Function Calls
    } // class LordelinDtCell
}
