/*
 * Drives an editable grid of VFD starting stages, one row per stage, where the first and last rows
 * act as fixed anchors and the rows between can be added, inserted, deleted and toggled active.
 * Callers load data through AddMany or SetRowValue and read it back with GetRowValue, which
 * convert between typed values (bool, Int16, float) and the cells' display forms. The cell event
 * overrides lock cells by row, keep the final row's time at or above every other row's, and force
 * the latest active stage to the first control type. m_hHost also acts as a switch: while it is
 * null, as during AddMany, the follow-up updates and host notifications are skipped. Edits to the
 * numeric and control-type columns, and active toggles, mark the grid Modified and send
 * WM_DLG_CELLUPDATE with the row and column to the host window.
 */
#pragma warning disable 1591

using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using RenvaRex;

namespace MelraTo
{
    [System.Reflection.DefaultMember("Item")]
    public partial class VFDStartingFrequency : MfcDialogGridView
    {
        /// <summary>
        /// Win32 send that returns only after the host window has handled the message;
        /// OnCellValueChanged uses it.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern IntPtr SendMessageW(IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// Win32 post that queues the message and returns at once; OnCellContentClick uses it.
        /// </summary>
        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool PostMessageW(IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// Keeps the final row's time ahead of the edited row: if that row's time exceeds the last
        /// row's, the last row becomes that time plus 1.0, formatted with the column's Formatter.
        /// For example, editing row 2 to 12.5 while the last row holds 10 sets the last row to
        /// 13.5. Editing the final row itself, or running with no host, changes nothing.
        /// </summary>
        private void UpdateMaxSecond(int row)
        {
            if (m_hHost != null)
            {
                if (row != RowCount - 1)
                {
                    float fVal = Convert.ToSingle(this[m_timeSecond.Index, row].Value);
                    float maxVal = Convert.ToSingle(this[m_timeSecond.Index, RowCount - 1].Value);
                    if (fVal > maxVal)
                    {
                        maxVal = fVal + 1.0f;
                        this[m_timeSecond.Index, RowCount - 1].Value = string.Format(m_timeSecond.Formatter, maxVal);
                    }
                }
            }
        }

        /// <summary>
        /// Renumbers the hidden sub-order column so each row holds its own index as a string ("0",
        /// "1", ...), replacing the "0" that AddRowValue writes for a new row. Does nothing while
        /// m_hHost is null.
        /// </summary>
        private void UpdateSecondRank()
        {
            if (m_hHost != null)
            {
                object[] vals = new object[RowCount];
                for (int i = 0, j = RowCount; i < j; ++i)
                {
                    vals[i] = Convert.ToString(i);
                }
                SetColumnValue(TimeSubOrder.Index, vals);
            }
        }

        /// <summary>
        /// The active stage with the largest time, not counting the final row. Its control type is
        /// forced by UpdateControlType and locked by OnCellBeginEdit.
        /// </summary>
        private int GetLatestActiveRow()
        {
            object[] vals = new object[RowCount];

            GetColumnValue(m_timeSecond.Index, ref vals);

            // Only rows before the final one are scanned, and rows whose active value is 0 or 2
            // are skipped. Because the comparison is >=, a tie on time goes to the later row:
            // active rows 1 and 2 both at 5 give 2. If no row qualifies, row 0 is returned.
            int minIndex = 0;
            float minVal = 0.0f;
            for (int i = 0, j = RowCount - 1; i < j; ++i)
            {
                ExDataGridViewImageCell cell = this[m_active.Index, i] as ExDataGridViewImageCell;
                if (cell != null && (Convert.ToInt32(cell.Value)==0 || Convert.ToInt32(cell.Value)==2))
                {
                    continue;
                }
                if (Convert.ToSingle(vals[i]) >= minVal)
                {
                    minVal = Convert.ToSingle(vals[i]);
                    minIndex = i;
                }
            }
            return minIndex;
        }

        /// <summary>
        /// Sets the row picked by GetLatestActiveRow to the first control type item ("Fixed"),
        /// writing only when the text differs. Assigning the cell raises OnCellValueChanged, which
        /// for this column marks the grid modified and notifies the host. Needs at least two rows
        /// and a host.
        /// </summary>
        private void UpdateControlType()
        {
            if (m_hHost != null)
            {
                if (RowCount >= 2)
                {
                    int minIndex = GetLatestActiveRow();

                    if (this[m_ctrlType.Index, minIndex].Value.ToString() != m_ctrlType.Items[0].ToString())
                    {
                        this[m_ctrlType.Index, minIndex].Value = m_ctrlType.Items[0];
                    }
                }
            }
        }

        /// <summary>
        /// If any step throws, bSucceeded stays false and the finally block disposes the grid
        /// before the exception leaves the constructor.
        /// </summary>
        public VFDStartingFrequency()
        {
            bool bSucceeded = false;
            try
            {
                // V/Hz starts locked to the first row's value; see OnCellBeginEdit and
                // OnCellFormatting.
                m_fixed = true;
                m_modified = false;

                InitializeComponent();

                FilteringEnabled = false;

                System.Resources.ResourceManager resource = new System.Resources.ResourceManager("MelraTo.Resource", GetType().Assembly);
                if (resource != null)
                {
                    // The append order fixes the active cell's four values: 0 and 1 are the plain
                    // pair, 2 and 3 the marked pair used while changed data is displayed.
                    // GetRowValue reads 1 and 3 as active, 0 and 2 as inactive.
                    m_active.AppendImage((System.Drawing.Bitmap)resource.GetObject("unchk"));
                    m_active.AppendImage((System.Drawing.Bitmap)resource.GetObject("chk"));
                    m_active.AppendImage((System.Drawing.Bitmap)resource.GetObject("redunchk"));
                    m_active.AppendImage((System.Drawing.Bitmap)resource.GetObject("redchk"));
                }

                // Item order is the stored code: GetRowValue writes 0 for "Fixed" and 1 for
                // "Ramp", and SetRowValue indexes Items with the Int16 it receives.
                m_ctrlType.Items.Add("Fixed");
                m_ctrlType.Items.Add("Ramp");

                bSucceeded = true;
            }
            finally
            {
                if (!bSucceeded)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Adds a stage that copies time, frequency and V/Hz from the row just above the insertion
        /// point, marked active and "Fixed". An index of -1 maps to the final row's index and 0
        /// maps to 1, so the request never targets the first row's position. For example, with four
        /// rows, -1 becomes 3 and the new row copies row 2's values. The sub-order is written as
        /// "0"; AddRow and InsertRow renumber it afterwards with UpdateSecondRank.
        /// </summary>
        public override void AddRowValue(int index, object[] value)
        {
            if (index == -1)
            {
                index = RowCount - 1;
            }
            else if (index == 0)
            {
                index = 1;
            }

            object vTimeVal;
            object vFreqVal;
            object vRatioVal;
            // Both branches read the row just above the insertion point; the else branch covers
            // index 1, where that row is row 0.
            if (index != 0 && index - 1 != 0)
            {
                int nCompareIndex = index - 1;
                vTimeVal = this[m_timeSecond.Index, nCompareIndex].Value;
                vFreqVal = this[m_percentFrequency.Index, nCompareIndex].Value;
                vRatioVal = this[m_percentVoltPerHz.Index, nCompareIndex].Value;
            }
            else
            {
                vTimeVal = this[m_timeSecond.Index, 0].Value;
                vFreqVal = this[m_percentFrequency.Index, 0].Value;
                vRatioVal = this[m_percentVoltPerHz.Index, 0].Value;
            }

            // With changed-data display on, the new row gets 3, the marked active state; otherwise
            // it gets the plain active state 1.
            if (m_displayChangedData)
            {
                value[m_active.Index] = Convert.ToInt32(3);  // 設定為新增
            }
            else
            {
                value[m_active.Index] = Convert.ToInt32(1);
            }

            value[m_timeSecond.Index] = vTimeVal;
            value[m_timeSubOrder.Index] = "0";
            value[m_percentFrequency.Index] = vFreqVal;
            value[m_percentVoltPerHz.Index] = vRatioVal;
            value[m_ctrlType.Index] = m_ctrlType.Items[0];

            base.AddRowValue(index, value);

            Modified = true;
        }

        /// <summary>
        /// The first and last rows are never removed; a request for either is ignored and Modified
        /// is left alone.
        /// </summary>
        public override void RemoveRow(int index)
        {
            if (index != 0 && index != RowCount - 1)
            {
                base.RemoveRow(index);
                Modified = true;
            }
        }

        /// <summary>
        /// Writes one row from values ordered like the grid's columns. Out-of-range indexes are
        /// ignored, and a shorter array leaves the remaining cells untouched. Each column accepts
        /// one type only: bool for Active, Int16 for the control type, float for the numeric
        /// columns. A value of any other type leaves its cell unchanged.
        /// </summary>
        public override void SetRowValue(int index, object[] value)
        {
            if (index >= 0 && index < RowCount)
            {
                int col = 0;

                foreach (DataGridViewCell cell in Rows[index].Cells)
                {
                    // col is not advanced here, but every later cell fails the same test, so the
                    // rest of the row is left as is.
                    if (col >= value.Length)
                    {
                        continue;
                    }
                    object val = value[col];

                    if (col == m_active.Index)
                    {
                        if (val.GetType() == typeof(bool))
                        {
                            bool modeType = Convert.ToBoolean(val);
                            ExDataGridViewImageCell imageCell = cell as ExDataGridViewImageCell;
                            if (imageCell != null)
                            {
                                int modeIndex = 0;

                                // The first and last rows always use the plain states 1 and 0.
                                // Middle rows use the marked states 3 and 2 only while changed
                                // data is displayed and the grid is modified, which matches what
                                // the Modified setter produces.
                                if (index == 0 || index == RowCount - 1)
                                {
                                    modeIndex = (modeType ? 1 : 0);
                                }
                                else
                                {
                                    if (m_displayChangedData && m_modified)
                                    {
                                        modeIndex = (modeType ? 3 : 2);
                                    }
                                    else
                                    {
                                        modeIndex = (modeType ? 1 : 0);
                                    }
                                }

                                cell.Value = modeIndex;
                            }
                        }
                    }
                    else if (col == m_ctrlType.Index)
                    {
                        // The Int16 is an index into the combo items: 0 for "Fixed", 1 for "Ramp".
                        if (val.GetType() == typeof(Int16))
                        {
                            short index2 = Convert.ToInt16(val);
                            ExDataGridViewComboBoxCell imageCell = cell as ExDataGridViewComboBoxCell;
                            if (imageCell != null)
                            {
                                imageCell.Value = this.m_ctrlType.Items[index2];
                            }
                        }
                    }
                    else if (col == m_timeSecond.Index || col == m_timeSubOrder.Index || col == m_percentFrequency.Index || col == m_percentVoltPerHz.Index)
                    {
                        ExDataGridViewTextBoxColumn column = Columns[cell.ColumnIndex] as ExDataGridViewTextBoxColumn;

                        // Floats are stored as text formatted by the column's Formatter, the same
                        // form OnCellParsing gives typed input.
                        if (val.GetType() == typeof(float))
                        {
                            float retVal = Convert.ToSingle(val);
                            cell.Value = string.Format(column.Formatter, retVal);
                        }
                    }

                    ++col;
                }
            }
        }

        /// <summary>
        /// Reads a row back into the typed forms SetRowValue accepts, writing into value by column
        /// index, so the array needs at least ColumnCount slots. Any open edit is committed first
        /// so the result includes text still in the editor.
        /// </summary>
        public override void GetRowValue(int index, ref object[] value)
        {
            if (IsCurrentCellInEditMode)
            {
                EndEdit();
            }

            foreach (DataGridViewCell cell in Rows[index].Cells)
            {
                if (cell.ColumnIndex == m_active.Index)
                {
                    ExDataGridViewImageCell imageCell = cell as ExDataGridViewImageCell;
                    if (imageCell != null)
                    {
                        int type = Convert.ToInt32(imageCell.Value);
                        value[m_active.Index] = (type == 1 || type == 3);
                    }
                }
                else if (cell.ColumnIndex == m_ctrlType.Index)
                {
                    // Matched by text: "Fixed" gives 0, "Ramp" gives 1, and anything else falls
                    // back to 0.
                    if (cell.Value.ToString() == m_ctrlType.Items[0].ToString())
                    {
                        value[m_ctrlType.Index] = Convert.ToInt16(0);
                    }
                    else if (cell.Value.ToString() == m_ctrlType.Items[1].ToString())
                    {
                        value[m_ctrlType.Index] = Convert.ToInt16(1);
                    }
                    else
                    {
                        value[m_ctrlType.Index] = Convert.ToInt16(0);
                    }
                }
                else
                {
                    // All remaining columns, the hidden sub-order included, are parsed as float;
                    // text that fails to parse, or a null value, becomes 0.
                    try
                    {
                        value[cell.ColumnIndex] = float.Parse(cell.Value.ToString());
                    }
                    catch (Exception)
                    {
                        value[cell.ColumnIndex] = 0.0f;
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the grid contents from a rows-by-columns array: RowCount is set to the first
        /// dimension and each row is filled through SetRowValue, so a 5-by-6 array yields five
        /// rows. m_hHost is cleared for the duration. While it is cleared, the value-changed
        /// handler neither marks the grid modified nor notifies the host, and UpdateMaxSecond and
        /// UpdateControlType do nothing. It is restored afterwards.
        /// </summary>
        public void AddMany(object[,] value)
        {
            int row;
            int col;
            int maxRow = value.GetUpperBound(0) + 1;
            int maxCol = value.GetUpperBound(1) + 1;

            IWin32Window tempHost = m_hHost;
            m_hHost = null;

            ((ISupportInitialize)this).BeginInit();
            {
                RowCount = maxRow;
                for (row = 0; row < maxRow; ++row)
                {
                    object[] rowVal = new object[maxCol];
                    for (col = 0; col < maxCol; ++col)
                    {
                        rowVal[col] = value[row, col];
                    }
                    SetRowValue(row, rowVal);
                }
            }
            ((ISupportInitialize)this).EndInit();

            m_hHost = tempHost;
        }

        /// <summary>
        /// Adds a stage just before the final row. It then renumbers the sub-order and re-forces
        /// the control type of the latest active row, which can now be the new row, since it copies
        /// the time above it and ties go to the later row.
        /// </summary>
        public void AddRow()
        {
            object[] val = new object[ColumnCount];
            AddRowValue(-1, val);
            UpdateSecondRank();
            UpdateControlType();
        }

        /// <summary>
        /// Inserts at the position CurMelnetor gives, through AddRowValue, which moves a request
        /// for row 0 to row 1; the follow-up updates match AddRow.
        /// </summary>
        public void InsertRow()
        {
            object[] val = new object[ColumnCount];
            AddRowValue(CurMelnetor, val);
            UpdateSecondRank();
            UpdateControlType();
        }

        /// <summary>
        /// Removes the row at CurMelnetor unless it is the first or last, then renumbers and
        /// re-forces the control type; the updates run even when nothing was removed.
        /// </summary>
        public void DeleteRow()
        {
            RemoveRow(CurMelnetor);
            UpdateSecondRank();
            UpdateControlType();
        }

        /// <summary>
        /// When true, middle rows' V/Hz cells are locked and shown with the first row's value; the
        /// setter only stores the flag.
        /// </summary>
        public bool Fixed
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return m_fixed;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                m_fixed = value;
            }
        }

        /// <summary>
        /// Setting a different value with changed-data display on moves each middle row's active
        /// value between the plain and marked pairs. 0 and 1 gain 2 when the grid becomes modified,
        /// and 2 and 3 lose 2 when it is cleared, so a checked middle row goes 1 to 3 and back.
        /// Setting the same value does nothing, and the first and last rows are never shifted.
        /// </summary>
        public bool Modified
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return m_modified;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                bool isChange = (m_modified != value);
                m_modified = value;
                if (isChange)
                {
                    if (m_displayChangedData)
                    {
                        for (int row = 1, maxRow = RowCount - 1; row < maxRow; ++row)
                        {
                            ExDataGridViewImageCell cell = this[m_active.Index, row] as ExDataGridViewImageCell;
                            int modeType = Convert.ToInt32(cell.Value);
                            int mode = modeType;
                            if (m_modified)
                            {
                                if (modeType == 0 || modeType == 1)
                                {
                                    mode = modeType + 2;
                                }
                            }
                            else
                            {
                                if (modeType == 2 || modeType == 3)
                                {
                                    mode = modeType - 2;
                                }
                            }
                            cell.Value = mode;
                        }
                    }
                }
            }
        }

        public ExDataGridViewImageColumn Active
        {
            get
            {
                return m_active;
            }
        }

        public ExDataGridViewTextBoxColumn TimeSecond
        {
            get
            {
                return m_timeSecond;
            }
        }

        /// <summary>
        /// Exposes the hidden sub-order column; UpdateSecondRank writes to it by its Index.
        /// </summary>
        public ExDataGridViewTextBoxColumn TimeSubOrder
        {
            get
            {
                return m_timeSubOrder;
            }
        }

        public ExDataGridViewTextBoxColumn PercentFrequcney
        {
            get
            {
                return m_percentFrequency;
            }
        }

        public ExDataGridViewTextBoxColumn PercentVoltPerHz
        {
            get
            {
                return m_percentVoltPerHz;
            }
        }

        public ExDataGridViewComboBoxColumn CtrlType
        {
            get
            {
                return m_ctrlType;
            }
        }

        /// <summary>
        /// Cancels edits by row: row 0's Active and time are fixed, and the final row's control
        /// type, frequency and V/Hz are fixed. The latest active row's control type is held at
        /// "Fixed", and with Fixed set, V/Hz is editable only in row 0. The base handler runs
        /// whether or not the edit was cancelled.
        /// </summary>
        protected override void OnCellBeginEdit(DataGridViewCellCancelEventArgs e)
        {
            if ((e.ColumnIndex == m_active.Index || e.ColumnIndex == m_timeSecond.Index) && e.RowIndex == 0)
            {
                e.Cancel = true;
            }
            else if ((e.ColumnIndex == m_ctrlType.Index || e.ColumnIndex == m_percentVoltPerHz.Index || e.ColumnIndex == m_percentFrequency.Index) && e.RowIndex == RowCount - 1)
            {
                e.Cancel = true;
            }
            else if (e.ColumnIndex == m_ctrlType.Index)
            {
                // The same scan as UpdateControlType, so the locked row is the one that
                // UpdateControlType forces.
                if (e.RowIndex == GetLatestActiveRow())
                {
                    e.Cancel = true;
                }
            }
            else if (e.ColumnIndex == m_percentVoltPerHz.Index && m_fixed && e.RowIndex != 0)
            {
                e.Cancel = true;
            }

            base.OnCellBeginEdit(e);
        }

        /// <summary>
        /// For the three numeric columns, empty text cancels the edit and returns without calling
        /// the base handler. On the final row the time must be at least the largest time in the
        /// rows above, or the edit is cancelled. For example, if earlier rows reach 12, typing 10
        /// in the final row is reverted while 12 is accepted.
        /// </summary>
        protected override void OnCellValidating(DataGridViewCellValidatingEventArgs e)
        {
            if (m_timeSecond.Index == e.ColumnIndex || m_percentFrequency.Index == e.ColumnIndex || m_percentVoltPerHz.Index == e.ColumnIndex)
            {
                string filterValue = e.FormattedValue.ToString();
                if (string.IsNullOrEmpty(filterValue))
                {
                    CancelEdit();
                    return;
                }

                if (m_timeSecond.Index == e.ColumnIndex)
                {
                    if (e.RowIndex == RowCount - 1)
                    {
                        float time = Convert.ToSingle(filterValue);

                        float maxTime = 0.0f;
                        for (int i = 0, j = RowCount - 1; i < j; ++i)
                        {
                            float temp = Convert.ToSingle(this[m_timeSecond.Index, i].Value);
                            if (temp > maxTime)
                            {
                                maxTime = temp;
                            }
                        }

                        if (time < maxTime)
                        {
                            CancelEdit();
                            return;
                        }
                    }
                }
            }
            base.OnCellValidating(e);
        }

        /// <summary>
        /// For time edits, the final row is pushed ahead of the edited row first, then the forced
        /// control-type row is re-picked, since a new time can change which active row is latest.
        /// Without a host, as during AddMany, the method returns before Modified, the host message
        /// and the base handler.
        /// </summary>
        protected override void OnCellValueChanged(DataGridViewCellEventArgs e)
        {
            if (m_timeSecond.Index == e.ColumnIndex
            || m_percentFrequency.Index == e.ColumnIndex
            || m_percentVoltPerHz.Index == e.ColumnIndex
            || CtrlType.Index == e.ColumnIndex
           )
            {
                if (m_timeSecond.Index == e.ColumnIndex)
                {
                    UpdateMaxSecond(e.RowIndex);
                    UpdateControlType();
                }

                if (m_hHost == null)
                {
                    return;
                }

                Modified = true;

                IWin32Window host = m_hHost;
                if (host != null)
                {
                    IntPtr intPtr = host.Handle;
                    // Sent with the row in wParam and the column in lParam; the host handles it
                    // before this handler goes on.
                    SendMessageW(intPtr, WM_DLG_CELLUPDATE, new IntPtr(e.RowIndex), new IntPtr(e.ColumnIndex));
                }
            }

            base.OnCellValueChanged(e);
        }

        /// <summary>
        /// Normalises typed numbers: empty input counts as 0, values above the column's MaxValue
        /// are clamped to it, and the number is reformatted by the column's Formatter. The result
        /// replaces the input only when the text differs, ignoring case. For example, 1200 typed in
        /// the frequency column becomes 999.99, formatted.
        /// </summary>
        protected override void OnCellParsing(DataGridViewCellParsingEventArgs e)
        {
            if (m_timeSecond.Index == e.ColumnIndex || m_percentFrequency.Index == e.ColumnIndex || m_percentVoltPerHz.Index == e.ColumnIndex)
            {
                ExDataGridViewTextBoxColumn column = Columns[e.ColumnIndex] as ExDataGridViewTextBoxColumn;

                string val = null;
                object cellValue = e.Value;
                if (cellValue != null)
                {
                    val = cellValue.ToString();
                }

                if (string.IsNullOrEmpty(val))
                {
                    val = "0";
                }

                float num = float.Parse(val);

                if (num > column.MaxValue)
                {
                    num = column.MaxValue;
                }

                string temp = string.Format(column.Formatter, num);
                if (String.Compare(val, temp, true) != 0)
                {
                    e.Value = temp;
                    e.ParsingApplied = true;
                }
            }

            base.OnCellParsing(e);
        }

        /// <summary>
        /// Greys the cells that OnCellBeginEdit locks, and blanks the display of the final row's
        /// control type, V/Hz and frequency. With Fixed set, middle rows display row 0's V/Hz
        /// instead of their own stored value. The final row's Active is greyed as well;
        /// OnCellContentClick ignores clicks there. Every other cell gets the window colour.
        /// </summary>
        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            if ((e.ColumnIndex == m_active.Index || e.ColumnIndex == m_timeSecond.Index) && e.RowIndex == 0)
            {
                Color readOnlyColor = this.ReadOnlyColor;
                e.CellStyle.BackColor = readOnlyColor;
            }
            else if (e.ColumnIndex == m_active.Index && e.RowIndex == this.RowCount - 1)
            {
                Color readOnlyColor = this.ReadOnlyColor;
                e.CellStyle.BackColor = readOnlyColor;
            }
            else if (e.ColumnIndex == m_ctrlType.Index && e.RowIndex == this.RowCount - 1)
            {
                Color readOnlyColor = this.ReadOnlyColor;
                e.CellStyle.BackColor = readOnlyColor;
                e.Value = "";
            }
            else if (e.ColumnIndex == m_percentVoltPerHz.Index && e.RowIndex == this.RowCount - 1)
            {
                Color readOnlyColor = this.ReadOnlyColor;
                e.CellStyle.BackColor = readOnlyColor;
                e.Value = "";
            }
            else if (e.ColumnIndex == m_percentVoltPerHz.Index && e.RowIndex != 0 && e.RowIndex != this.RowCount - 1)
            {
                if (this.m_fixed)
                {
                    Color readOnlyColor = this.ReadOnlyColor;
                    e.CellStyle.BackColor = readOnlyColor;
                    e.Value = this[m_percentVoltPerHz.Index, 0].Value;
                }
            }
            else if (e.ColumnIndex == m_percentFrequency.Index && e.RowIndex == this.RowCount - 1)
            {
                Color readOnlyColor = this.ReadOnlyColor;
                e.CellStyle.BackColor = readOnlyColor;
                e.Value = "";
            }
            else
            {
                e.CellStyle.BackColor = SystemColors.Window;
            }

            if (!m_displayChangedData)
            {
                base.OnCellFormatting(e);
            }
            else
            {
                // This test depends on the back colour set above: greyed cells keep their normal
                // text colour, and only editable cells in these columns turn VerifyColor while the
                // grid is modified.
                if (m_timeSecond.Index == e.ColumnIndex
                || m_percentFrequency.Index == e.ColumnIndex
                || m_percentVoltPerHz.Index == e.ColumnIndex
                || CtrlType.Index == e.ColumnIndex)
                {
                    if (m_modified)
                    {
                        if (e.CellStyle.BackColor != ReadOnlyColor)
                        {
                            e.CellStyle.ForeColor = VerifyColor;
                            e.CellStyle.SelectionForeColor = VerifyColor;
                        }
                    }
                }
                base.OnCellFormatting(e);
            }
        }

        /// <summary>
        /// Toggles a middle row's Active only at access levels 2 to 4; the first and last rows
        /// never toggle. An unchecked state (0 or 2) becomes checked and a checked one (1 or 3)
        /// becomes unchecked. The result lands on the marked pair 3/2 with changed-data display on,
        /// and on 1/0 otherwise. The base handler runs for every in-range cell whatever the level.
        /// </summary>
        protected override void OnCellContentClick(DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.RowIndex < RowCount && e.ColumnIndex >= 0 && e.ColumnIndex < ColumnCount)
            {
                switch (m_accessLevel)
                {
                    case 2:
                    case 3:
                    case 4:
                        {
                            if (e.ColumnIndex == m_active.Index && e.RowIndex != 0)
                            {
                                if (e.RowIndex != RowCount - 1)
                                {
                                    ExDataGridViewImageCell cell = this[e.ColumnIndex, e.RowIndex] as ExDataGridViewImageCell;

                                    int val;
                                    int modeType = Convert.ToInt32(cell.Value);
                                    if (m_displayChangedData)
                                    {
                                        if (modeType == 0 || modeType == 2)
                                        {
                                            val = 3;
                                        }
                                        else
                                        {
                                            val = 2;
                                        }
                                    }
                                    else
                                    {
                                        if (modeType == 0 || modeType == 2)
                                        {
                                            val = 1;
                                        }
                                        else
                                        {
                                            val = 0;
                                        }
                                    }

                                    cell.Value = val;
                                    // If this first marks the grid modified under changed-data
                                    // display, the setter moves the other middle rows' 0/1 states
                                    // to 2/3; the clicked row already holds 2 or 3 and stays.
                                    Modified = true;

                                    // Toggling can change which active row is latest, so the
                                    // forced control type is re-applied.
                                    UpdateControlType();
                                    UpdateSecondRank();

                                    IWin32Window host = m_hHost;
                                    if (host != null)
                                    {
                                        IntPtr intPtr = host.Handle;
                                        // Posted, so the host handles it later from its message
                                        // queue rather than inside this click handler.
                                        PostMessageW(intPtr, WM_DLG_CELLUPDATE, new IntPtr(e.RowIndex), new IntPtr(e.ColumnIndex));
                                    }
                                }
                            }
                        }
                        break;
                }

                base.OnCellContentClick(e);
            }
        }

        /// <summary>
        /// Applies the same empty-text and final-row time checks as OnCellValidating on this path,
        /// cancelling the edit and skipping the base call on failure.
        /// </summary>
        internal override void OnEditingControlLostFocusByExternal(ExDataGridViewCellValidatingEventArgs e)
        {
            if (m_timeSecond.Index == e.ColumnIndex || m_percentFrequency.Index == e.ColumnIndex || m_percentVoltPerHz.Index == e.ColumnIndex)
            {
                string filterValue = e.FormattedValue.ToString();
                if (string.IsNullOrEmpty(filterValue))
                {
                    CancelEdit();
                    return;
                }

                if (m_timeSecond.Index == e.ColumnIndex)
                {
                    if (e.RowIndex == RowCount - 1)
                    {
                        float time = Convert.ToSingle(filterValue);

                        float maxTime = 0.0f;
                        for (int i = 0, j = RowCount - 1; i < j; ++i)
                        {
                            float temp = Convert.ToSingle(this[m_timeSecond.Index, i].Value);
                            if (temp > maxTime)
                            {
                                maxTime = temp;
                            }
                        }

                        if (time < maxTime)
                        {
                            CancelEdit();
                            return;
                        }
                    }
                }
            }

            base.OnEditingControlLostFocusByExternal(e);
        }

        /// <summary>
        /// Backs Fixed; OnCellBeginEdit and OnCellFormatting read it to lock and mirror the middle
        /// rows' V/Hz.
        /// </summary>
        private bool m_fixed;
        /// <summary>
        /// Backs Modified; SetRowValue and OnCellFormatting read it directly to pick marked states
        /// and highlight colours.
        /// </summary>
        private bool m_modified;

        /// <summary>
        /// Created in InitializeComponent; their Index values address cells throughout, in column
        /// order Active, time, sub-order, frequency, V/Hz, control type.
        /// </summary>
        private ExDataGridViewImageColumn m_active;
        private ExDataGridViewTextBoxColumn m_timeSecond;
        private ExDataGridViewTextBoxColumn m_timeSubOrder;
        private ExDataGridViewTextBoxColumn m_percentFrequency;
        private ExDataGridViewTextBoxColumn m_percentVoltPerHz;
        private ExDataGridViewComboBoxColumn m_ctrlType;
    }
}

#pragma warning restore 1591
