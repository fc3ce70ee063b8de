/*
 * Shows harmonic rows as a grid: ten data columns (order, Hz, equation, M, N, sequence, Hz sign,
 * magnitude in percent, magnitude in amperes, angle) followed by ten hidden flag columns in the
 * same order, each marking its matching value as changed. Callers fill rows with SetRowValue or
 * AddMany and read them back as typed values with GetRowValue, both addressed by column position.
 * Only the percent, ampere and angle columns accept edits, and OnCellParsing clamps and reformats
 * what is typed there. OnCellFormatting shades read-only cells and colours values whose flag cell
 * is set. The fundamental current given to InitParameters or UpdateFundI links the two magnitude
 * columns: it scales the ampere limit, UpdateFundI also recomputes ampere values from the
 * percents, and a current of zero or less locks and shades the ampere column.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;

namespace MelraTo
{
    /// <summary>
    /// Harmonic grid view to display harmonic value.
    /// </summary>
    [DefaultMember("Item")]
    public class HarmonicPointEx : MfcDialogGridView
    {
        private short m_magFlag;

        private short m_ampFlag;

        /// <summary>
        /// Fundamental current linking the two magnitude columns: an ampere value is this times the
        /// percent over 100, and zero or less locks and shades the ampere column.
        /// </summary>
        private float m_fundI;

        /// <summary>
        /// Container released by DisposeComponents during Dispose(true).
        /// </summary>
        private System.ComponentModel.Container components;

        #region Column Define

        /// <summary>
        /// First data column in the grid's column order, so its Index is the lower bound of the
        /// data range tested in SetRowValue and OnEditingControlLostFocusByExternal.
        /// </summary>
        private ExDataGridViewTextBoxColumn m_order;

        private ExDataGridViewTextBoxColumn m_herz;
		
		private ExDataGridViewTextBoxColumn m_herzSign;

        private ExDataGridViewTextBoxColumn m_equation;

        /// <summary>
        /// Its MaxValue of 999 is the base for the ampere limit: InitParameters and UpdateFundI set
        /// MagAmp's MaxValue to this times the fundamental current over 100.
        /// </summary>
        private ExDataGridViewTextBoxColumn m_magPercent;

        private ExDataGridViewTextBoxColumn m_magAmp;

        /// <summary>
        /// Last data column; typed angles are clamped to -180..180 in OnCellParsing, and its Index
        /// is the upper bound of the data range.
        /// </summary>
        private ExDataGridViewTextBoxColumn m_angle;

        private ExDataGridViewTextBoxColumn m_sequence;

        private ExDataGridViewTextBoxColumn m_m;

        private ExDataGridViewTextBoxColumn m_n;

        #endregion

        #region Changed Data Define (Hidden)

        /// <summary>
        /// Hidden flag columns, one per data column and added in the same order; a non-empty cell
        /// marks the matching value as changed, and GetRowValue returns it as true.
        /// </summary>
        private ExDataGridViewTextBoxColumn m_orderChg;

        private ExDataGridViewTextBoxColumn m_herzChg;

		private ExDataGridViewTextBoxColumn m_herzSignChg;
		
        private ExDataGridViewTextBoxColumn m_equationChg;
		
		private ExDataGridViewTextBoxColumn m_magPercentChg;
		
        /// <summary>
        /// UpdateFundI sets this flag to "true" on every row after recomputing amperes, so ampere
        /// values are drawn in VerifyColor when changed data is shown.
        /// </summary>
        private ExDataGridViewTextBoxColumn m_magAmpChg;
		
        private ExDataGridViewTextBoxColumn m_angleChg;
		
        private ExDataGridViewTextBoxColumn m_sequenceChg;

        private ExDataGridViewTextBoxColumn m_mChg;

        private ExDataGridViewTextBoxColumn m_nChg;

        #endregion

        public HarmonicPointEx()
        {
            // If InitializeComponent throws, the finally block disposes the partly built grid
            // before the exception leaves the constructor.
            bool initialized = false;
            try
            {
                m_magFlag = -1;
                m_ampFlag = -1;
                // Starting at 0 means the ampere column is locked until InitParameters or
                // UpdateFundI supplies a positive current.
                m_fundI = 0;

                InitializeComponent();
                initialized = true;
            }
            finally
            {
                if (!initialized)
                {
                    base.Dispose(true);
                }
            }
        }

        public override void AddRowValue(int index, object[] value)
        {
            base.AddRowValue(index, value);
        }

        /// <summary>
        /// Insert value list into specify row.
        /// </summary>
        /// <param name="index">specified row index used to insert value list into</param>
        /// <param name="value">value list to be insert into specified row</param>
        public override void SetRowValue(int index, object[] value)
        {
            if (index < 0 || index >= this.RowCount)
            {
                return;
            }

            // column counts cells from zero and indexes value, so value[k] lands in the k-th
            // column as added in InitializeComponent; extra entries are ignored and a short array
            // leaves later cells untouched.
            int column = 0;
            foreach (DataGridViewCell cell in Rows[index].Cells)
            {
                if (column >= value.Length)
                {
                    break;
                }
                // Every entry that is reached must be non-null, because its runtime type chooses
                // how it is written.
                object val = value[column];

                // Data columns, order through angle: floats are formatted with the column's
                // Formatter, shorts and strings are written as text, and any other type leaves the
                // cell as it was.
                if (column >= m_order.Index && column <= m_angle.Index)
                {
                    ExDataGridViewTextBoxColumn exCol = (ExDataGridViewTextBoxColumn)this.Columns[cell.ColumnIndex];
                    if (val.GetType() == typeof(float))
                    {
                        float tempf = Convert.ToSingle(val);
                        cell.Value = string.Format(exCol.Formatter, tempf);
                    }
                    else if (val.GetType() == typeof(Int16))
                    {
                        Int16 tempsh = Convert.ToInt16(val);
                        cell.Value = tempsh.ToString();
                    }
                    else if (val.GetType() == typeof(string))
                    {
                        cell.Value = val.ToString();
                    }
                }
                else if (val.GetType() == typeof(bool))
                {
                    // Flag columns: true writes "true", while false leaves an existing flag in
                    // place rather than clearing it; non-bool entries are ignored.
                    bool tempb = Convert.ToBoolean(val);
                    if (tempb)
                    {
                        cell.Value = "true";
                    }
                }

                column++;
            }
        }

        /// <summary>
        /// Read value list from specify row.
        /// </summary>
        /// <param name="index">specified row index used to read value list from</param>
        /// <param name="value">value list OUTPUT from specify row</param>
        public override void GetRowValue(int index, ref object[] value)
        {
            // Solve the bug of you edit something and wash out some data.
            if (IsCurrentCellInEditMode)
            {
                // Commits the text being typed so the loop below reads the edited value rather
                // than the one stored before editing began.
                this.EndEdit();
            }

            // value is indexed by ColumnIndex, so it needs one slot per grid column, twenty as
            // built here. Types mirror SetRowValue: text for equation, float for order, Hz and the
            // three editable values, Int16 for M, N, sequence and Hz sign, bool for flags.
            foreach (DataGridViewCell cell in Rows[index].Cells)
            {
                if (cell.ColumnIndex == m_equation.Index)// equation
                {
                    // Unlike the numeric branches, no fallback applies here, so the equation cell
                    // must hold a value.
                    value[cell.ColumnIndex] = cell.Value.ToString();
                }
                else if (cell.ColumnIndex == m_order.Index || cell.ColumnIndex == m_herz.Index 
                    || cell.ColumnIndex == m_magPercent.Index || cell.ColumnIndex == m_magAmp.Index
                    || cell.ColumnIndex == m_angle.Index)
                {
                    try
                    {
                        value[cell.ColumnIndex] = float.Parse(cell.Value.ToString());
                    }
                    catch (Exception)
                    {                        
                        // Unparsable text, or a null cell value, yields 0f; "abc" reads back as 0.
                        value[cell.ColumnIndex] = 0f;
                    }                    
                }
                else if (cell.ColumnIndex == m_m.Index || cell.ColumnIndex == m_n.Index
                    || cell.ColumnIndex == m_sequence.Index || cell.ColumnIndex == m_herzSign.Index)
                {
                    try
                    {
                        value[cell.ColumnIndex] = Int16.Parse(cell.Value.ToString());
                    }
                    catch (Exception)
                    {
                        // Text that is not a whole number yields 0; "1.5" fails Int16.Parse and
                        // reads back as 0.
                        value[cell.ColumnIndex] = Convert.ToInt16(0);
                    }
                }
                else
                {
                    // Any non-empty text counts as set, so the "true" written by SetRowValue or
                    // UpdateFundI reads back as true.
                    if (cell.Value != null && !string.IsNullOrEmpty(cell.Value.ToString()))
                    {
                        value[cell.ColumnIndex] = true;
                    }
                    else
                    {
                        value[cell.ColumnIndex] = false;
                    }
                }
            }
        }

        public void AddMany(object[,] value)
        {
            int nRowIndex;
            // GetUpperBound plus one gives each dimension's length: a 3 x 20 array gives nRowNum 3
            // and nColNum 20, and a zero-row array sets RowCount to 0.
            int nRowNum = value.GetUpperBound(0) + 1;

            int nColIndex;
            int nColNum = value.GetUpperBound(1) + 1;

            object[] rowValues;
            // The host window is held aside and cleared for the bulk fill, then restored at the
            // end, the same pattern UpdateFundI uses.
            IWin32Window hHost = this.m_hHost;
            this.m_hHost = null;
            ((ISupportInitialize)this).BeginInit();
            // Resizes the grid to the array's height; rows that remain keep any cells SetRowValue
            // does not overwrite, such as a flag given as false.
            this.RowCount = nRowNum;
            nRowIndex = 0;
            while (nRowIndex < nRowNum)
            {
                rowValues = new object[nColNum];
                nColIndex = 0;
                while (nColIndex < nColNum)
                {
                    rowValues[nColIndex] = value[nRowIndex, nColIndex];
                    nColIndex++;
                }
                this.SetRowValue(nRowIndex, rowValues);
                nRowIndex++;
            }
            ((ISupportInitialize)this).EndInit();
            this.m_hHost = hHost;
        }

        public void AddRow()
        {
        }

        public void InsertRow()
        {
        }

        public void DeleteRow()
        {
        }

        public void InitParameters(float fundI)
        {
            // When positive, the ampere limit follows the percent limit: with 999 and fundI 5,
            // MagAmp.MaxValue becomes 999 * 5 / 100 = 49.95. Unlike UpdateFundI, cell values and
            // flags are untouched, and zero or less keeps the previous ampere limit.
            this.m_fundI = fundI;
            if (fundI > 0)
            {
                this.m_magAmp.MaxValue = this.m_magPercent.MaxValue * m_fundI / 100;
            }            
        }

        public void UpdateFundI(float val, bool bfresh)
        {
            // An exactly equal value returns at once; bfresh only chooses whether the grid is
            // repainted at the end.
            if (this.m_fundI == val)
            {
                return;
            }
            this.m_fundI = val;

            // With no rows the new current is already stored, but the ampere limit is not
            // recomputed.
            if (this.RowCount < 1)
            {
                return;
            }
            int rowCount = this.RowCount;
            IWin32Window hHost = this.m_hHost;
            this.m_hHost = null;

            int row;
            // Zero or negative current: every ampere cell shows "0", the limit and flags stay as
            // they are, and OnCellBeginEdit and OnCellFormatting then lock and shade the column.
            if (m_fundI <= 0)
            {
                row = 0;
                while (row < rowCount)
                {
                    this[m_magAmp.Index, row].Value = "0";
                    row++;
                }

                this.m_hHost = hHost;
                if (bfresh)
                {
                    this.Refresh();
                }
                return;
            }

            // All percents are collected by row before any ampere cell is written.
            object[] percents = new object[rowCount];
            row = 0;
            while (row < rowCount)
            {
                DataGridViewCell cell = this[m_magPercent.Index, row];
                percents[cell.RowIndex] = cell.Value;
                row++;
            }

            this.m_magAmp.MaxValue = this.m_magPercent.MaxValue * m_fundI / 100;
            row = 0;
            while (row < rowCount)
            {
                DataGridViewCell ampCell = this[m_magAmp.Index, row];
                object percent = percents[ampCell.RowIndex];
                if ((percent != null))
                {
                    // Example: fundI 10 and a percent cell of "5" give 10 * 5 / 100 = 0.5 A,
                    // written through the ampere column's Formatter. Rows whose percent is null
                    // keep their old ampere value.
                    float amperes = Convert.ToSingle(percent);
                    amperes = (this.m_fundI * amperes) / 100;
                    ampCell.Value = string.Format(this.m_magAmp.Formatter, amperes);
                }
                row++;
            }

            // Every row's ampere flag is set, including rows whose percent was null.
            row = 0;
            while (row < rowCount)
            {
                this[m_magAmpChg.Index, row].Value = "true";
                row++;
            }
            this.m_hHost = hHost;
            if (bfresh)
            {
                this.Refresh();
            }
        }

        #region Columns

        /// <summary>
        /// Return the column objects themselves, so setting MaxValue or MinValue through them
        /// changes the limits OnCellParsing clamps to, and their Index gives positions in the
        /// arrays used by SetRowValue and GetRowValue.
        /// </summary>
        public ExDataGridViewTextBoxColumn Order
        {
            get
            {
                return this.m_order;
            }
        }

        public ExDataGridViewTextBoxColumn Herz
        {
            get
            {
                return this.m_herz;
            }
        }

        public ExDataGridViewTextBoxColumn HerzSign
        {
            get
            {
                return this.m_herzSign;
            }
        }

        public ExDataGridViewTextBoxColumn Equation
        {
            get
            {
                return this.m_equation;
            }
        }

        public ExDataGridViewTextBoxColumn MagPercent
        {
            get
            {
                return this.m_magPercent;
            }
        }

        public ExDataGridViewTextBoxColumn MagAmp
        {
            get
            {
                return this.m_magAmp;
            }
        }

        public ExDataGridViewTextBoxColumn Angle
        {
            get
            {
                return this.m_angle;
            }
        }

        public ExDataGridViewTextBoxColumn Sequence
        {
            get
            {
                return this.m_sequence;
            }
        }

        public ExDataGridViewTextBoxColumn M
        {
            get
            {
                return this.m_m;
            }
        }

        public ExDataGridViewTextBoxColumn N
        {
            get
            {
                return this.m_n;
            }
        }

        #endregion

        #region Changed Columns

        /// <summary>
        /// Flag columns for the same fields; their cells hold the change markers read by
        /// OnCellFormatting and GetRowValue.
        /// </summary>
        public ExDataGridViewTextBoxColumn OrderChg
        {
            get
            {
                return this.m_orderChg;
            }
        }

        public ExDataGridViewTextBoxColumn HerzChg
        {
            get
            {
                return this.m_herzChg;
            }
        }

        public ExDataGridViewTextBoxColumn HerzSignChg
        {
            get
            {
                return this.m_herzSignChg;
            }
        }

        public ExDataGridViewTextBoxColumn EquationChg
        {
            get
            {
                return this.m_equationChg;
            }
        }

        public ExDataGridViewTextBoxColumn MagPercentChg
        {
            get
            {
                return this.m_magPercentChg;
            }
        }

        public ExDataGridViewTextBoxColumn MagAmpChg
        {
            get
            {
                return this.m_magAmpChg;
            }
        }

        public ExDataGridViewTextBoxColumn AngleChg
        {
            get
            {
                return this.m_angleChg;
            }
        }

        public ExDataGridViewTextBoxColumn SequenceChg
        {
            get
            {
                return this.m_sequenceChg;
            }
        }

        public ExDataGridViewTextBoxColumn MChg
        {
            get
            {
                return this.m_mChg;
            }
        }

        public ExDataGridViewTextBoxColumn NChg
        {
            get
            {
                return this.m_nChg;
            }
        }

        #endregion

        /// <summary>
        /// Called only from Dispose(true).
        /// </summary>
        private void DisposeComponents()
        {
            if (components != null)
            {
                components.Dispose();
            }
        }

        #region overrides

        protected override void OnCellBeginEdit(DataGridViewCellCancelEventArgs e)
        {
            // Only Mag (%), Mag (A) and Angle can enter edit mode, and Mag (A) only while the
            // fundamental current is positive; every other column is cancelled before the base
            // handler runs.
            if (e.ColumnIndex == m_magAmp.Index && m_fundI <= 0)
            {
                e.Cancel = true;
            }
            else if (m_magPercent.Index != e.ColumnIndex
                && m_magAmp.Index != e.ColumnIndex
                && m_angle.Index != e.ColumnIndex)
            {
                e.Cancel = true;
            }

            base.OnCellBeginEdit(e);
        }

        protected override void OnCellValidating(DataGridViewCellValidatingEventArgs e)
        {
            if (m_magPercent.Index == e.ColumnIndex
                || m_magAmp.Index == e.ColumnIndex
                || m_angle.Index == e.ColumnIndex)
            {
                // Leaving an editable cell empty discards the edit and restores the previous
                // value, and the base handler is not called in that case.
                if (string.IsNullOrEmpty(e.FormattedValue.ToString()))
                {
                    this.CancelEdit();
                    return;
                }
            }
            base.OnCellValidating(e);
        }

        protected override void OnCellParsing(DataGridViewCellParsingEventArgs e)
        {
            if (m_magPercent.Index == e.ColumnIndex
                || m_magAmp.Index == e.ColumnIndex
                || m_angle.Index == e.ColumnIndex)
            {
                // Example: typing 200 in Angle parses to 200, is clamped to MaxValue 180, and the
                // formatted 180 replaces the typed text. Empty text becomes 0 before parsing.
                ExDataGridViewTextBoxColumn exCol = (ExDataGridViewTextBoxColumn)this.Columns[e.ColumnIndex];
                string valStr = null;
                object temp = e.Value;
                if (temp != null)
                {
                    valStr = temp.ToString();
                }

                if (string.IsNullOrEmpty(valStr))
                {
                    valStr = "0";
                }

                float tempf = float.Parse(valStr);                
                if (tempf > exCol.MaxValue)
                {
                    tempf = exCol.MaxValue;
                }
                else if (tempf < exCol.MinValue)
                {
                    tempf = exCol.MinValue;
                }

                string fmtVal = string.Format( exCol.Formatter, tempf);

                // The value is replaced and ParsingApplied set only when the formatted text
                // differs, ignoring case, from what was typed; otherwise the base handler parses
                // the original text.
                if (string.Compare(valStr, fmtVal, true) != 0)
                {
                    e.Value = fmtVal;
                    e.ParsingApplied = true;
                }
            }

            base.OnCellParsing(e);
        }

        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            //display color
            if (e.ColumnIndex == m_magAmp.Index && m_fundI <= 0)
            {
                // Matches OnCellBeginEdit: the ampere column looks read-only while editing it is
                // refused.
                Color color = this.ReadOnlyColor;
                e.CellStyle.BackColor = color;
            }

            // Order, Hz and equation are always shaded as read-only.
            if (e.ColumnIndex == m_order.Index
                || e.ColumnIndex == m_herz.Index 
                || e.ColumnIndex == m_equation.Index)
            {
                Color color = this.ReadOnlyColor;
                e.CellStyle.BackColor = color;
            }

            // Highlighting of changed values applies only to data rows when m_displayChangedData
            // is set. Otherwise only the read-only shading above is applied.
            if (!m_displayChangedData || e.RowIndex < 0)
            {
                base.OnCellFormatting(e);
                return;
            }

            // Each editable column checks its own flag column in the same row; any non-empty flag
            // draws the value, also when selected, in VerifyColor.
            bool bset = false;
            if (m_magPercent.Index == e.ColumnIndex)
            {
                object vald = base[m_magPercentChg.Index, e.RowIndex].Value;
                if  ((vald != null) && !string.IsNullOrEmpty(vald.ToString()))
                {
                    bset = true;
                }
            }
            else if (m_magAmp.Index == e.ColumnIndex)
            {
                object vald = base[m_magAmpChg.Index, e.RowIndex].Value;
                if ((vald != null) && !string.IsNullOrEmpty(vald.ToString()))
                {
                    bset = true;
                }
            }
            else if (m_angle.Index == e.ColumnIndex)
            {
                object vald = base[m_angleChg.Index, e.RowIndex].Value;
                if ((vald != null) && !string.IsNullOrEmpty(vald.ToString()))
                {
                    bset = true;
                }                
            }

            if (bset)
            {
                Color color2 = this.VerifyColor;
                e.CellStyle.ForeColor = color2;
                Color color = this.VerifyColor;
                e.CellStyle.SelectionForeColor = color;
            }

            base.OnCellFormatting(e);
        }

        internal override void OnEditingControlLostFocusByExternal(ExDataGridViewCellValidatingEventArgs e)
        {
            // With order first and angle after the other data columns, this test matches order,
            // angle and the hidden flag columns; empty text there cancels the edit, while empty
            // text in the two magnitude columns and the other middle columns goes to the base
            // handler.
            if (((m_order.Index >= e.ColumnIndex) || (m_angle.Index <= e.ColumnIndex)) &&
                 string.IsNullOrEmpty(e.FormattedValue.ToString()))
            {
                this.CancelEdit();
            }
            else
            {
                base.OnEditingControlLostFocusByExternal(e);
            }
        }

        #endregion

        /// <summary>
        /// Initialize harmonic grid columns
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_order = new ExDataGridViewTextBoxColumn();
            this.m_herz = new ExDataGridViewTextBoxColumn();
            this.m_herzSign = new ExDataGridViewTextBoxColumn();
            this.m_equation = new ExDataGridViewTextBoxColumn();
            this.m_magPercent = new ExDataGridViewTextBoxColumn();
            this.m_magAmp = new ExDataGridViewTextBoxColumn();
            this.m_angle = new ExDataGridViewTextBoxColumn();
            this.m_sequence = new ExDataGridViewTextBoxColumn();
            this.m_m = new ExDataGridViewTextBoxColumn();
            this.m_n = new ExDataGridViewTextBoxColumn();
            this.m_orderChg = new ExDataGridViewTextBoxColumn();
            this.m_herzChg = new ExDataGridViewTextBoxColumn();
            this.m_herzSignChg = new ExDataGridViewTextBoxColumn();
            this.m_equationChg = new ExDataGridViewTextBoxColumn();
            this.m_magPercentChg = new ExDataGridViewTextBoxColumn();
            this.m_magAmpChg = new ExDataGridViewTextBoxColumn();
            this.m_angleChg = new ExDataGridViewTextBoxColumn();
            this.m_sequenceChg = new ExDataGridViewTextBoxColumn();
            this.m_mChg = new ExDataGridViewTextBoxColumn();
            this.m_nChg = new ExDataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            //
            // m_order
            //
            this.m_order.HeaderText = "Order";
            this.m_order.HeaderCell.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_order.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.m_order.MaxInputLength = 8;
            this.m_order.Name = "m_order";
            this.m_order.ReadOnly = true;
            this.m_order.ToolTipText = "Harmonic order on the base of fundamental frequency";
            this.m_order.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_order.Width = 60;
            this.m_order.AllowText = false;
            this.m_order.DecLen = 3;
            this.m_order.MaxValue = 250;

            //
            // m_herz
            //
            this.m_herz.HeaderText = "Hz";
            this.m_herz.HeaderCell.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_herz.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.m_herz.MaxInputLength = 8;
            this.m_herz.Name = "m_herz";
            this.m_herz.ReadOnly = true;
            this.m_herz.ToolTipText = "Harmonic frequency in Hz";
            this.m_herz.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_herz.Width = 60;
            this.m_herz.AllowText = false;
            this.m_herz.DecLen = 2;
            this.m_herz.MaxValue = 9999;

            //
            // m_equation
            //
            this.m_equation.HeaderText = "Equation";
            this.m_equation.HeaderCell.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_equation.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.m_equation.MaxInputLength = 8;
            this.m_equation.Name = "m_equation";
            this.m_equation.ReadOnly = true;
            this.m_equation.ToolTipText = "Equation";
            this.m_equation.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.m_equation.Width = 60;
            this.m_equation.Visible = false;

            //
            // m_herzSign
            //
            this.m_herzSign.HeaderText = "Hz";
            this.m_herzSign.HeaderCell.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_herzSign.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.m_herzSign.MaxInputLength = 2;
            this.m_herzSign.Name = "m_herzSign";
            this.m_herzSign.ReadOnly = true;
            this.m_herzSign.ToolTipText = "HerzSign";
            this.m_herzSign.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_herzSign.Width = 40;
            this.m_herzSign.AllowText = false;
            this.m_herzSign.DecLen = 0;
            this.m_herzSign.IntegerOnly = true;
            this.m_herzSign.AllowNegative = true;
            this.m_herzSign.MaxValue = 2;
            this.m_herzSign.MinValue = 2;
            this.m_herzSign.Visible = false;

            //
            // m_sequence
            //
            this.m_sequence.HeaderText = "Sequence";
            this.m_sequence.HeaderCell.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_sequence.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.m_sequence.MaxInputLength = 1;
            this.m_sequence.Name = "m_sequence";
            this.m_sequence.ReadOnly = true;
            this.m_sequence.ToolTipText = "sequence";
            this.m_sequence.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.m_sequence.Width = 40;
            this.m_sequence.AllowText = false;
            this.m_sequence.IntegerOnly = true;
            this.m_sequence.DecLen = 0;
            this.m_sequence.MaxValue = 3;
            this.m_sequence.Visible = false;

            //
            // m_m
            //
            this.m_m.HeaderText = "M";
            this.m_m.HeaderCell.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_m.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.m_m.MaxInputLength = 3;
            this.m_m.Name = "m_m";
            this.m_m.ReadOnly = true;
            this.m_m.ToolTipText = "m";
            this.m_m.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_m.Width = 40;
            this.m_m.AllowText = false;
            this.m_m.IntegerOnly = true;
            this.m_m.DecLen = 0;
            this.m_m.MaxValue = 100;
            this.m_m.Visible = false;

            //
            // m_n
            //
            this.m_n.HeaderText = "N";
            this.m_n.HeaderCell.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_n.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.m_n.MaxInputLength = 3;
            this.m_n.Name = "m_n";
            this.m_n.ReadOnly = true;
            this.m_n.ToolTipText = "n";
            this.m_n.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_n.Width = 40;
            this.m_n.AllowText = false;
            this.m_n.IntegerOnly = true;
            this.m_n.DecLen = 0;
            this.m_n.MaxValue = 100;
            this.m_n.Visible = false;

            //
            // m_magPercent
            //
            this.m_magPercent.HeaderText = "Mag (%)";
            this.m_magPercent.HeaderCell.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_magPercent.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.m_magPercent.MaxInputLength = 6;
            this.m_magPercent.Name = "m_magPercent";
            this.m_magPercent.ToolTipText = "Harmonic magnitude on the base of fundamental current in percent";
            this.m_magPercent.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.m_magPercent.Width = 60;
            this.m_magPercent.AllowText = false;
            this.m_magPercent.IntegerOnly = false;
            this.m_magPercent.DecLen = 2;
            this.m_magPercent.MaxValue = 999;

            //
            // m_magAmp
            //
            this.m_magAmp.HeaderText = "Mag (A)";
            this.m_magAmp.HeaderCell.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_magAmp.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.m_magAmp.MaxInputLength = 8;
            this.m_magAmp.Name = "m_magAmp";
            this.m_magAmp.ToolTipText = "Harmonic magnitude in amperes";
            this.m_magAmp.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.m_magAmp.Width = 60;
            this.m_magAmp.AllowText = false;
            this.m_magAmp.IntegerOnly = false;
            this.m_magAmp.DecLen = 1;
            this.m_magAmp.MaxValue = 999999;

            //
            // m_angle
            //
            this.m_angle.HeaderText = "Ang (°)";
            this.m_angle.HeaderCell.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_angle.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.m_angle.MaxInputLength = 8;
            this.m_angle.Name = "m_angle";
            this.m_angle.ToolTipText = "Interharmonics phase angle in degrees";
            this.m_angle.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_angle.Width = 60;
            this.m_angle.AllowText = false;
            this.m_angle.IntegerOnly = false;
            this.m_angle.AllowNegative = true;
            this.m_angle.DecLen = 2;
            this.m_angle.MaxValue = 180;
            this.m_angle.MinValue = -180;

            //
            // m_orderChg
            //
            this.m_orderChg.HeaderText = "order";
            this.m_orderChg.Name = "m_orderChg";
            this.m_orderChg.ReadOnly = true;
            this.m_orderChg.Visible = false;
            this.m_orderChg.SortMode = DataGridViewColumnSortMode.NotSortable;

            //
            // m_herzChg
            //
            this.m_herzChg.HeaderText = "herz";
            this.m_herzChg.Name = "m_herzChg";
            this.m_herzChg.ReadOnly = true;
            this.m_herzChg.Visible = false;
            this.m_herzChg.SortMode = DataGridViewColumnSortMode.NotSortable;

            //
            // m_herzSignChg
            //
            this.m_herzSignChg.HeaderText = "herzSign";
            this.m_herzSignChg.Name = "m_herzSignChg";
            this.m_herzSignChg.ReadOnly = true;
            this.m_herzSignChg.Visible = false;
            this.m_herzSignChg.SortMode = DataGridViewColumnSortMode.NotSortable;

            //
            // m_equationChg
            //
            this.m_equationChg.HeaderText = "equation";
            this.m_equationChg.Name = "m_equationChg";
            this.m_equationChg.ReadOnly = true;
            this.m_equationChg.Visible = false;
            this.m_equationChg.SortMode = DataGridViewColumnSortMode.NotSortable;

            //
            // m_sequenceChg
            //
            this.m_sequenceChg.HeaderText = "sequenceChg";
            this.m_sequenceChg.Name = "m_sequenceChg";
            this.m_sequenceChg.ReadOnly = true;
            this.m_sequenceChg.Visible = false;
            this.m_sequenceChg.SortMode = DataGridViewColumnSortMode.NotSortable;

            //
            // m_mChg
            //
            this.m_mChg.HeaderText = "mChg";
            this.m_mChg.Name = "m_mChg";
            this.m_mChg.ReadOnly = true;
            this.m_mChg.Visible = false;
            this.m_mChg.SortMode = DataGridViewColumnSortMode.NotSortable;

            //
            // m_nChg
            //
            this.m_nChg.HeaderText = "nChg";
            this.m_nChg.Name = "m_nChg";
            this.m_nChg.ReadOnly = true;
            this.m_nChg.Visible = false;
            this.m_nChg.SortMode = DataGridViewColumnSortMode.NotSortable;

            //
            // m_magPercentChg
            //
            this.m_magPercentChg.HeaderText = "mag(P)";
            this.m_magPercentChg.Name = "m_magPercentChg";
            this.m_magPercentChg.ReadOnly = true;
            this.m_magPercentChg.Visible = false;
            this.m_magPercentChg.SortMode = DataGridViewColumnSortMode.NotSortable;

            //
            // m_magAmpChg
            //
            this.m_magAmpChg.HeaderText = "mag(A)";
            this.m_magAmpChg.Name = "m_magAmpChg";
            this.m_magAmpChg.ReadOnly = true;
            this.m_magAmpChg.Visible = false;
            this.m_magAmpChg.SortMode = DataGridViewColumnSortMode.NotSortable;

            //
            // m_angleChg
            //
            this.m_angleChg.HeaderText = "angle";
            this.m_angleChg.Name = "m_angleChg";
            this.m_angleChg.ReadOnly = true;
            this.m_angleChg.Visible = false;
            this.m_angleChg.SortMode = DataGridViewColumnSortMode.NotSortable;

            //
            // HarmonicPoint
            //
            this.AllowUserToAddRows = false;
            this.AllowUserToDeleteRows = false;
            this.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Columns.AddRange(
                new System.Windows.Forms.DataGridViewColumn[] {this.m_order,
                                              this.m_herz,
                                              this.m_equation,
                                              this.m_m,
                                              this.m_n,
                                              this.m_sequence,
                                              this.m_herzSign,
                                              this.m_magPercent,
                                              this.m_magAmp,
                                              this.m_angle,
                                              this.m_orderChg,
                                              this.m_herzChg,
                                              this.m_equationChg,
                                              this.m_mChg,
                                              this.m_nChg,
                                              this.m_sequenceChg,
                                              this.m_herzSignChg,
                                              this.m_magPercentChg,
                                              this.m_magAmpChg,
                                              this.m_angleChg});
            this.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.MultiSelect = false;
            this.Name = "HarmonicPoint";
            this.RowHeadersVisible = false;
            this.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;

            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.DisposeComponents();
                }
                finally
                {
                    // Placed in finally so the grid itself is disposed even if releasing the
                    // components throws.
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
