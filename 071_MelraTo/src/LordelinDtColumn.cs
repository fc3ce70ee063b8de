/*
 * Configures one grid column, addressed by index, and reads or writes its values row by row. Most
 * members do nothing when the index is negative. Per-row reads and writes go through
 * LordelinDtCell, so GetValue, SetValue and Search share that class's type conversion. SetDataType
 * must run before GetValue on date columns and before the two Set...ColumnDefaults calls, because
 * those read the ValueType and Tag it writes. Dropdown changes go through SetList, SetCellList and
 * SetComboValue, which raise Module1.ChangingColumns around each cell assignment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace MelraTo
{
    public class LordelinDtColumn
    {
        private ExDataGridView m_Dgv = null;
        private Int32 m_Col = -1;
        /// <summary>
        /// Read by SetButtonText, which acts only when this is the button type.
        /// </summary>
        private LordelinColTypeConstants m_ColType = (LordelinColTypeConstants)0;

        public LordelinDtColumn(ExDataGridView Dgv, int Col, LordelinColTypeConstants ColType)
        {
            m_Dgv = Dgv;
            m_Col = Col;
            m_ColType = ColType;
        }

        #region Copy Construction and Assignment
        public LordelinDtColumn(LordelinDtColumn rhs)
        {
            m_Dgv = rhs.m_Dgv;
            m_Col = rhs.m_Col;
            m_ColType = rhs.m_ColType;
        }

        public LordelinDtColumn()
        {
            m_Dgv = null;
            m_Col = -1;
            m_ColType = (LordelinColTypeConstants)0;
        }

        /// <summary>
        /// Same pattern as LordelinDtCell.op_Assign: this takes the fields of rhs, and a receives a
        /// new copy of this.
        /// </summary>
        public void op_Assign(ref LordelinDtColumn a, LordelinDtColumn rhs)
        {
            m_Dgv = rhs.m_Dgv;
            m_Col = rhs.m_Col;
            m_ColType = rhs.m_ColType;
            a = new LordelinDtColumn(this);
        }
        #endregion // Copy Construction and Assignment

        #region Function Calls

        /// <summary>
        /// Sets entire dropdown list for all rows in the column
        /// </summary>
        /// <param name="TheList">new dropdown list separated by tab - "01\t02\t03"</param>
        public void SetList(string TheList)
        {
            if (m_Col >= 0)
            {
                // method preserves original values of cells
                List<string> originalCombos = new List<string>();
                // Each row's value is captured before the item list is cleared below, so it can be
                // put back afterwards.
                for (int Row = 0; Row < m_Dgv.RowCount; ++Row)
                {
                    ExDataGridViewComboBoxCell c = (ExDataGridViewComboBoxCell)m_Dgv.Rows[Row].Cells[m_Col];
                    originalCombos.Add(c.Value.ToString());
                }

                // Parse the new list
                char[] tab = { '\t' };
                // For example, "01\t02\t03" yields three items, and an empty string yields one
                // empty item.
                Array List = TheList.Split(tab);

                // Clear all list values
                ExDataGridViewComboBoxColumn combo = (ExDataGridViewComboBoxColumn)m_Dgv.Columns[m_Col];
                combo.Items.Clear();

                // Populate all list values according to parse
                if (List.GetLength(0) > 0)
                {
                    for (int j = 0; j < List.GetLength(0); ++j)
                    {
                        string listitem = List.GetValue(j).ToString();
                        combo.Items.Add(listitem);
                    }
                }
                else
                {
                    combo.Items.Add("");
                }

                // Restore all cells if valid, or clear if not
                for (int Row = 0; Row < m_Dgv.RowCount; ++Row)
                {
                    ExDataGridViewComboBoxCell c = (ExDataGridViewComboBoxCell)m_Dgv.Rows[Row].Cells[m_Col];
                    // originalCombos is indexed by row, in the same order as the first loop, so
                    // the row count must not change between the two loops.
                    string value = originalCombos[Row];
                    // The search below leaves i at the first matching item, or at Items.Count when
                    // nothing matches.
                    int i = 0;

                    // searches for matching item
                    if (c.Items.Count > 0)
                    {
                        while (string.Compare(value, c.Items[i].ToString()) != 0 && ++i < c.Items.Count);
                    }

                    // if no match - adds new item
                    if (i == c.Items.Count)
                    {
                        // A value missing from the new list is added back to the cell's items so
                        // the cell keeps it. For example, an old value "04" with the list "01\t02"
                        // is appended as a third item.
                        c.Items.Add(value);
                    }


                    // The ChangingColumns flag is held true around the assignment; SetComboValue describes it
                    // as needed for correct editing in list-style cells.
                    Module1.ChangingColumns = true;
                    c.Value = value;
                    Module1.ChangingColumns = false;
                }
            }
        }

        /// <summary>
        /// Sets dropdown list for a single cell on a particular row in this column
        /// </summary>
        /// <param name="Row">self explanitory</param>
        /// <param name="List">value list separated by tabs "01\t02\t03"</param>
        public void SetCellList(int Row, string List)
        {
            // Unlike SetList, this checks both indices against the grid and does nothing outside
            // it.
            if (m_Col >= 0 && Row >= 0 && m_Col < m_Dgv.ColumnCount && Row < m_Dgv.RowCount)
            {
                // Parse the list
                char[] tab = { '\t' };
                Array theList = List.Split(tab);
                ExDataGridViewComboBoxCell c = (ExDataGridViewComboBoxCell)m_Dgv.Rows[Row].Cells[m_Col];

                // Reset/Add/Populate list
                c.Items.Clear();
                if (theList.GetLength(0) > 0)
                {
                    for (int x = 0; x < theList.GetLength(0); ++x)
                    {
                        string listItem = theList.GetValue(x).ToString();
                        c.Items.Add(listItem);
                    }
                }
                else
                {
                    c.Items.Add("");
                }

                // Update the cell display value
                string value = c.Items[0].ToString();

                // The cell always ends up showing the first item of the new list, for example "01"
                // for "01\t02\t03", replacing whatever value it held.
                Module1.ChangingColumns = true;
                c.Value = value;
                Module1.ChangingColumns = false;
            }
        }

        /// <summary>
        /// Used to set the value that is currently in the cell.  This appears to not work well
        /// when using the original .Value functions.  You need to use this along with setting the static
        /// dr value to get correct cell editing in a list style cell.
        /// </summary>
        /// <param name="Combo">the incorrect cell</param>
        /// <param name="Value">the desired string</param>
        public void SetComboValue(ExDataGridViewComboBoxCell Combo, string Value)
        {
            Module1.ChangingColumns = true;
            Combo.Value = Value;
            Module1.ChangingColumns = false;
        }

        /// <summary>
        /// Returns the first row after After whose cell equals Search, or -1 if none does. Passing
        /// -1 scans from row 0, and passing the last row index returns -1 at once.
        /// </summary>
        public int Search(CLordelinDtData Search, int After)
        {
            int Row;
            LordelinDtCell pCell;
            int Found = -1;

            CLordelinDtData data = null;

            Row = After + 1;
            if (Row < m_Dgv.RowCount)
            {
                do
                {
                    pCell = new LordelinDtCell(m_Dgv, Row, m_Col);
                    // Compares only committed formatted text, so an edit in progress neither
                    // creates a match nor hides one.
                    pCell.SetFormattedOnly();
                    pCell.GetValue(ref data);

                    // The cell data is cast to Matrix and copied so it can be passed to
                    // op_Equality.
                    Matrix rhMat = new Matrix((Matrix)data);

                    if (Search.op_Equality(rhMat))
                    {
                        Found = Row;
                        break;
                    }
                } while (++Row < m_Dgv.RowCount);
            }
            return Found;
        }

        // Set and Get if a column is hidden
        public void SetHidden([MarshalAs(UnmanagedType.U1)] bool Hidden)
        {
            // Visible is set to the inverse of Hidden; a negative index leaves the grid untouched.
            if (m_Col >= 0)
                m_Dgv.Columns[m_Col].Visible = (Hidden != true);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool GetHidden()
        {
            if (m_Col >= 0)
                return (m_Dgv.Columns[m_Col].Visible != true);

            // A negative index reports the column as hidden.
            return true;
        }

        // Get the entire column in one call
        public void GetValue(ref CLordelinDtData Data)
        {
            // The result is one array with an entry for each row, holding what
            // LordelinDtCell.GetValue returns for that row. An empty grid or a negative column
            // gives empty data.
            CLordelinDtData data = new CLordelinDtData();
            object value = null;

            if (m_Col >= 0)
            {
                if (m_Dgv.RowCount != 0 && m_Dgv.ColumnCount != 0)
                {
                    data.CreateArray(1, m_Dgv.RowCount, true);
                    for (int Row = 0; Row < m_Dgv.RowCount; ++Row)
                    {
                        CLordelinDtData tmp = null;
                        new LordelinDtCell(m_Dgv, Row, m_Col).GetValue(ref tmp);
                        tmp.Get(ref value);
                        data.PutItem(value, Row);
                    }
                    Data = new CLordelinDtData(data);
                }
                else
                {
                    Data = new CLordelinDtData(data);
                }
            }
            else
            {
                Data = new CLordelinDtData(data);
            }
        }

        public void SetValue(CLordelinDtData Value)
        {
            if (m_Col >= 0)
            {
                if (m_Dgv.RowCount != 0 && m_Dgv.ColumnCount != 0)
                {
                    object obj = null;
                    int info = (int)Value.GetAllocType();

                    // The number of rows written is Value.GetColCount(). Item i is wrapped in its
                    // own CLordelinDtData and written to row i through LordelinDtCell.SetValue.
                    for (int Row = 0; Row < Value.GetColCount(); ++Row)
                    {
                        Value.GetItem(ref obj, Row);

                        CLordelinDtData tmp = new CLordelinDtData();
                        tmp.Put(obj);

                        LordelinDtCell pCell = new LordelinDtCell(m_Dgv, Row, m_Col);
                        CLordelinDtData data = new CLordelinDtData(tmp);
                        pCell.SetValue(data);
                    }
                }
            }
        }

        public void SetButtonText(string Text)
        {
            // Acts only on a column created as dtColTypeButton; any other type is ignored.
            if (m_Col >= 0 && m_ColType == LordelinColTypeConstants.dtColTypeButton)
            {
                ExDataGridViewButtonColumn col = (ExDataGridViewButtonColumn)m_Dgv.Columns[m_Col];
                col.Text = Text;
                // Setting NullValue and UseColumnTextForButtonValue together makes every button in
                // the column show Text, including rows that have no value.
                col.DefaultCellStyle.NullValue = Text;
                col.UseColumnTextForButtonValue = true;
            }
        }

        // set the header text
        unsafe public void SetHeading(char* HdrText)
        {
            if (m_Col >= 0)
            {
                // new string(char*) copies characters up to the first null character.
                m_Dgv.Columns[m_Col].HeaderText = new string(HdrText);
            }
        }

        public void SetHeading(string HdrText)
        {
            if (m_Col >= 0)
            {
                m_Dgv.Columns[m_Col].HeaderText = HdrText;
            }
        }

        // Get the header text
        public string GetHeading()
        {
            if (m_Col >= 0)
                return m_Dgv.Columns[m_Col].HeaderText;

            // A negative index returns an empty header.
            return "";
        }

        public void SetGroup(string GrpText)
        {
            // unused function
        }

        public void SetWidth(int Width)
        {
            if (m_Col >= 0)
                m_Dgv.Columns[m_Col].Width = Width;
        }

        /// <summary>
        /// Read-only columns also get the Honeydew background that LordelinDtCell.SetBackColor(-1)
        /// restores.
        /// </summary>
        public void SetDataEdit(dtDataEditConstants Value)
        {
            if (m_Col >= 0)
            {
                if (Value == dtDataEditConstants.dtDataEditReadOnly)
                {
                    // Making a column read-only also sets its default background to Honeydew;
                    // making it editable again leaves that background in place.
                    m_Dgv.Columns[m_Col].ReadOnly = true;
                    System.Drawing.Color readOnlyColor = System.Drawing.Color.Honeydew;
                    m_Dgv.Columns[m_Col].DefaultCellStyle.BackColor = readOnlyColor;
                }
                else
                {
                    m_Dgv.Columns[m_Col].ReadOnly = false;
                }
            }
        }

        public void SetDataType(dtDataTypeConstants ColDataType)
        {
            if (m_Col >= 0)
            {
                // All three date/time codes map to DateTime, so the Tag written at the end is what
                // tells them apart. dtTypeChar maps to Byte and dtTypeMatrix to Object. A code not
                // listed keeps the old ValueType but still gets its Tag.
                if (ColDataType == dtDataTypeConstants.dtTypeShort)
                    m_Dgv.Columns[m_Col].ValueType = typeof(System.Int16);
                else if (ColDataType == dtDataTypeConstants.dtTypeLong)
                    m_Dgv.Columns[m_Col].ValueType = typeof(System.Int32);
                else if (ColDataType == dtDataTypeConstants.dtTypeFloat)
                    m_Dgv.Columns[m_Col].ValueType = typeof(System.Single);
                else if (ColDataType == dtDataTypeConstants.dtTypeDouble)
                    m_Dgv.Columns[m_Col].ValueType = typeof(System.Double);
                else if (ColDataType == dtDataTypeConstants.dtTypeString)
                    m_Dgv.Columns[m_Col].ValueType = typeof(System.String);
                else if (ColDataType == dtDataTypeConstants.dtTypeDateISO)
                    m_Dgv.Columns[m_Col].ValueType = typeof(System.DateTime);
                else if (ColDataType == dtDataTypeConstants.dtTypeTimeISO)
                    m_Dgv.Columns[m_Col].ValueType = typeof(System.DateTime);
                else if (ColDataType == dtDataTypeConstants.dtTypeTimeISOMs)
                    m_Dgv.Columns[m_Col].ValueType = typeof(System.DateTime);
                else if (ColDataType == dtDataTypeConstants.dtTypeChar)
                    m_Dgv.Columns[m_Col].ValueType = typeof(System.Byte);
                else if (ColDataType == dtDataTypeConstants.dtTypeDynamicSingle)
                    m_Dgv.Columns[m_Col].ValueType = typeof(System.Single);
                else if (ColDataType == dtDataTypeConstants.dtTypeMatrix)
                    m_Dgv.Columns[m_Col].ValueType = typeof(System.Object);
                else if (ColDataType == dtDataTypeConstants.dtTypeLongLong)
                    m_Dgv.Columns[m_Col].ValueType = typeof(System.Int64);

                // Set the Tag to the DtType - is used for dates
                m_Dgv.Columns[m_Col].Tag = (object)(int)ColDataType;
            }
        }

        public dtDataTypeConstants GetDataType()
        {
            // Reads back the int that SetDataType stored in Tag.
            return (dtDataTypeConstants)(int)m_Dgv.Columns[m_Col].Tag;
        }

        public void SetFloatColumnDefaults(Int32 MaxInputLength, Int32 DecLen, float MinValue, float MaxValue)
        {
            if (m_Col >= 0)
            {
                // Applies only to Single or Double columns, which come from SetDataType with
                // dtTypeFloat, dtTypeDouble or dtTypeDynamicSingle. The casts below require an
                // ExDataGridViewTextBoxColumn. DecLen is narrowed to a byte, so 300 becomes 44.
                if (m_Dgv.Columns[m_Col].ValueType == typeof(float) ||
                    m_Dgv.Columns[m_Col].ValueType == typeof(double))
                {
                    ((ExDataGridViewTextBoxColumn)m_Dgv.Columns[m_Col]).MaxInputLength = MaxInputLength;
                    ((ExDataGridViewTextBoxColumn)m_Dgv.Columns[m_Col]).AllowText = false;
                    ((ExDataGridViewTextBoxColumn)m_Dgv.Columns[m_Col]).IntegerOnly = false;
                    ((ExDataGridViewTextBoxColumn)m_Dgv.Columns[m_Col]).DecLen = (byte)DecLen;
                    ((ExDataGridViewTextBoxColumn)m_Dgv.Columns[m_Col]).MinValue = MinValue;
                    ((ExDataGridViewTextBoxColumn)m_Dgv.Columns[m_Col]).MaxValue = MaxValue;
                }
            }
        }

        public void SetIntColumnDefaults(Int32 MaxInputLength, Int32 MinValue, Int32 MaxValue)
        {
            if (m_Col >= 0)
            {
                // Applies only to Int16, Int32 or Int64 columns, which come from dtTypeShort,
                // dtTypeLong or dtTypeLongLong. dtTypeChar columns are Byte and are skipped.
                // Decimal places are forced to 0 and input is limited to integers.
                if (m_Dgv.Columns[m_Col].ValueType == typeof(Int16) ||
                    m_Dgv.Columns[m_Col].ValueType == typeof(Int32) ||
                    m_Dgv.Columns[m_Col].ValueType == typeof(Int64))
                {
                    ((ExDataGridViewTextBoxColumn)m_Dgv.Columns[m_Col]).MaxInputLength = MaxInputLength;
                    ((ExDataGridViewTextBoxColumn)m_Dgv.Columns[m_Col]).AllowText = false;
                    ((ExDataGridViewTextBoxColumn)m_Dgv.Columns[m_Col]).IntegerOnly = true;
                    ((ExDataGridViewTextBoxColumn)m_Dgv.Columns[m_Col]).DecLen = 0;
                    ((ExDataGridViewTextBoxColumn)m_Dgv.Columns[m_Col]).MinValue = MinValue;
                    ((ExDataGridViewTextBoxColumn)m_Dgv.Columns[m_Col]).MaxValue = MaxValue;
                }
            }
        }
        #endregion // fuction calls

    } // class LordelinDtColumn
}
