/*
 * Implements a grid editor for rows of three numbers (time dial, time, multiples), each paired
 * with a hidden read-only column that holds "true" or nothing to flag that number as changed.
 * Values enter through AddRowValue, SetRowValue, the bulk loader AddMany and clipboard paste, and
 * leave through GetRowValue as floats and bools. AddMany orders incoming rows by dial, then by
 * time within equal dials, using the TimeDialSort and TimeSort helpers. When a host window is set
 * in m_hHost, editing a number marks its flag column and sends the host a cell-update message.
 * AddMany clears m_hHost while loading, so bulk loads mark nothing and send nothing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace MelraTo
{
    public class OlrlibTccTimeDial : MfcDialogGridView
    {
        /// <summary>
        /// Columns are added in the order below in InitializeComponent, so their Index values are 0
        /// to 5. AddMany writes positions 0 to 5, and SetRowValue matches positions against these
        /// indices, so reordering the columns changes where values land.
        /// </summary>
        private ExDataGridViewTextBoxColumn m_dial;
        private ExDataGridViewTextBoxColumn m_time;
        private ExDataGridViewTextBoxColumn m_multiple;
        /// <summary>
        /// Hidden, read-only flag columns. Any non-empty text counts as set (GetRowValue,
        /// OnCellFormatting), and this class only ever writes "true" into them.
        /// </summary>
        private ExDataGridViewTextBoxColumn m_dialChg;
        private ExDataGridViewTextBoxColumn m_timeChg;
        private ExDataGridViewTextBoxColumn m_multipleChg;

        /// <summary>
        /// Win32 SendMessageW, used by OnCellValueChanged to notify the host window. It blocks
        /// until the host's window procedure has handled the message.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr SendMessageW(IntPtr hWnd, uint msg, UIntPtr wParam, IntPtr lParam);

        #region ctor/dtor
        public OlrlibTccTimeDial()
            : base()
        {
            InitializeComponent();
        }
        #endregion

        #region interface
        public override void AddRowValue(int index, Object[] value)
        {
            // New rows start with zero numbers and all three flags set. Whatever the caller put in
            // these six slots is overwritten before it reaches the base class.
            value[m_dial.Index] = "0";
            value[m_time.Index] = "0";
            value[m_multiple.Index] = "0";
            value[m_dialChg.Index] = "true";
            value[m_timeChg.Index] = "true";
            value[m_multipleChg.Index] = "true";

            base.AddRowValue(index, value);
        }

        public override void SetRowValue(int index, object[] value)
        {
            // Out-of-range indexes are ignored silently.
            if (index >= 0 && index < RowCount)
            {
                int i = 0;
                foreach (DataGridViewCell cell in Rows[index].Cells)
                {
                    // Slots beyond the array are skipped. Because i is not advanced, every later
                    // cell is skipped too and keeps its current value.
                    if (i >= value.Length)
                        continue;

                    Object tmp = value[i];

                    // Numeric columns accept only a boxed float. Any other type, such as double or
                    // string, leaves the cell unchanged.
                    if (i == m_dial.Index || i == m_time.Index || i == m_multiple.Index)
                    {
                        ExDataGridViewTextBoxColumn column = (ExDataGridViewTextBoxColumn)Columns[cell.ColumnIndex];

                        if (tmp.GetType() == typeof(float))
                        {
                            float d = Convert.ToSingle(tmp);
                            cell.Value = String.Format(column.Formatter, d);
                        }
                    }
                    else
                    {
                        // Flag cells are only ever set: true writes "true", while false or a
                        // non-bool leaves the existing flag in place, so this method cannot clear
                        // a flag.
                        if (tmp.GetType() == typeof(bool))
                        {
                            bool b = Convert.ToBoolean(tmp);
                            if (b) cell.Value = "true";
                        }
                    }
                    i++;
                }
            }
        }

        public override void GetRowValue(int index, ref object[] value)
        {
            // Commits a pending edit first, so the value read below includes text still in the
            // editor.
            if (IsCurrentCellInEditMode)
                EndEdit();

            foreach (DataGridViewCell cell in Rows[index].Cells)
            {
                if (cell.ColumnIndex == m_dial.Index || cell.ColumnIndex == m_time.Index
                    || cell.ColumnIndex == m_multiple.Index)
                {
                    // Null cells and unparsable text both read back as 0. For example, a cell
                    // holding "abc" yields 0.0f.
                    try
                    {
                        value[cell.ColumnIndex] = float.Parse(cell.Value.ToString());
                    }
                    catch (Exception)
                    {
                        value[cell.ColumnIndex] = 0.0f;
                    }
                }
                else
                {
                    // A flag reads as true for any non-empty text and as false for null or empty.
                    if (cell.Value != null && !String.IsNullOrEmpty(cell.Value.ToString()))
                        value[cell.ColumnIndex] = true;
                    else
                        value[cell.ColumnIndex] = false;
                }
            }
        }
        #endregion

        #region utility
        /// <summary>
        /// Copies arrFrom[loc], which must be a TimeDialSort, into a new TimeSort at
        /// arrTo[arrTimeSortCount], so the group can be re-sorted by time. The hidden values pass
        /// through an int cast, which drops fractions. Always returns true.
        /// </summary>
        public bool AddToTimeSortArray(object[] arrFrom, object[] arrTo, int loc, int arrTimeSortCount)
        {
            arrTo[arrTimeSortCount] = new TimeSort(
                ((TimeDialSort)arrFrom[loc]).GetTimeDial(),
                ((TimeDialSort)arrFrom[loc]).GetTime(),
                ((TimeDialSort)arrFrom[loc]).GetMultiples(),
                (int)((TimeDialSort)arrFrom[loc]).GetHidden1(),
                (int)((TimeDialSort)arrFrom[loc]).GetHidden2(),
                (int)((TimeDialSort)arrFrom[loc]).GetHidden3()
                );
            return true;
        }

        /// <summary>
        /// Copies arrFrom[loc] into a new TimeDialSort at arrTo[arrSortCount]. isFromTimeSort says
        /// whether the source is a TimeSort from a group buffer or a TimeDialSort standing alone.
        /// Always returns true.
        /// </summary>
        public bool AddToFinalArray(object[] arrFrom, object[] arrTo, int loc, int arrSortCount, bool isFromTimeSort)
        {
            if (isFromTimeSort)
            {
                arrTo[arrSortCount] = new TimeDialSort(
                    ((TimeSort)arrFrom[loc]).GetTimeDial(),
                    ((TimeSort)arrFrom[loc]).GetTime(),
                    ((TimeSort)arrFrom[loc]).GetMultiples(),
                    (int)((TimeSort)arrFrom[loc]).GetHidden1(),
                    (int)((TimeSort)arrFrom[loc]).GetHidden2(),
                    (int)((TimeSort)arrFrom[loc]).GetHidden3()
                    );
            }
            else
            {
                arrTo[arrSortCount] = new TimeDialSort(
                    ((TimeDialSort)arrFrom[loc]).GetTimeDial(),
                    ((TimeDialSort)arrFrom[loc]).GetTime(),
                    ((TimeDialSort)arrFrom[loc]).GetMultiples(),
                    (int)((TimeDialSort)arrFrom[loc]).GetHidden1(),
                    (int)((TimeDialSort)arrFrom[loc]).GetHidden2(),
                    (int)((TimeDialSort)arrFrom[loc]).GetHidden3()
                    );
            }
            return true;
        }

        /// <summary>
        /// Replaces all rows with value, a 2-D array with at least six columns per row, ordered by
        /// dial and then by time among equal dials. Example: dials 1, 2, 2, 3, where the two dial-2
        /// rows have times 5 and 3, come out as 1, 2 (time 3), 2 (time 5), 3.
        /// </summary>
        public void AddMany(Object[,] value)
        {
            int i = 0; int j = 0; int k = 0;
            Object[] arrTmp = null;

            int count = value.GetUpperBound(0) + 1;
            int nc = value.GetUpperBound(1) + 1;
            // m_hHost is set to null while loading, so OnCellValueChanged neither marks flags nor
            // messages the host. It is restored at the end.
            IWin32Window hwnd = this.m_hHost;
            this.m_hHost = null;

            ((ISupportInitialize)this).BeginInit();
            // Setting 0 first drops all existing rows, so every row is new and empty before
            // SetRowValue fills it.
            this.RowCount = 0;
            this.RowCount = count;

            object[] arr = new object[count];

            int n = 0;
            for (n = 0; n < count; n++)
            {
                float h1 = Convert.ToSingle(value[n, 0]);
                float h2 = Convert.ToSingle(value[n, 1]);
                float h3 = Convert.ToSingle(value[n, 2]);
                // Columns 3 to 5 go through float and are then truncated to int, so 0.7 becomes 0
                // and later reads as a cleared flag.
                float h4 = Convert.ToSingle(value[n, 3]);
                float h5 = Convert.ToSingle(value[n, 4]);
                float h6 = Convert.ToSingle(value[n, 5]);
                arr[n] = new TimeDialSort(h1, h2, h3, (int)h4, (int)h5, (int)h6);
            }

            // Sorts by dial only (TimeDialSort.CompareTo). Order among equal dials is not kept,
            // which the grouping pass below settles by sorting each group on time.
            Array.Sort(arr);
            arrTmp = new object[count];
            object[] arr2 = new object[count];
            // In the pass below, k walks arr and always equals n, i counts entries in the current
            // group buffer arrTmp, and j is the next free slot in arr2.
            i = 0; j = 0; k = 0;

            n = 0;
            for (n = 0; n < count; n++)
            {
                // Dials are compared with exact float equality, so 1.0 and 1.00001 form separate
                // groups.
                float u = ((TimeDialSort)arr[k]).GetTimeDial();
                // Last element: if a group is open, this element joins it, then the group is
                // sorted by time and appended. Otherwise the element is copied straight to arr2.
                if (k + 1 == count)
                {
                    if (i > 0)
                    {
                        if (u == ((TimeSort)arrTmp[0]).GetTimeDial())
                        {
                            AddToTimeSortArray(arr, arrTmp, k, i);
                            i++;
                        }
                        // Shrinking the buffer to i entries leaves only the group's elements to
                        // sort and copy.
                        Array.Resize(ref arrTmp, i);
                        Array.Sort(arrTmp);
                        int kk = 0;
                        for (kk = 0; kk < i; kk++)
                        {
                            AddToFinalArray(arrTmp, arr2, kk, j, true);
                            j++;
                        }
                    }
                    else
                    {
                        AddToFinalArray(arr, arr2, k, j, false);
                        j++;
                    }
                }
                else
                {
                    // If u equals d, the element starts or continues a group and waits in arrTmp.
                    // Otherwise it is the last of its dial: with a group open it joins and the
                    // group is flushed, and with none it goes straight to arr2.
                    float d = ((TimeDialSort)arr[k + 1]).GetTimeDial();

                    if (u == d)
                    {
                        AddToTimeSortArray(arr, arrTmp, k, i);
                        i++;
                    }
                    else
                    {
                        if (i != 0)
                        {
                            if (u == ((TimeSort)arrTmp[0]).GetTimeDial())
                            {
                                AddToTimeSortArray(arr, arrTmp, k, i);
                                i++;
                            }
                            Array.Resize(ref arrTmp, i);
                            Array.Sort(arrTmp);
                            int kk = 0;
                            for (kk = 0; kk < i; kk++)
                            {
                                AddToFinalArray(arrTmp, arr2, kk, j, true);
                                j++;
                            }
                            // The buffer is grown back to count and cleared, so the next group
                            // starts from an empty full-size array.
                            Array.Resize(ref arrTmp, count);
                            Array.Clear(arrTmp, 0, arrTmp.GetLength(0));
                            i = 0;
                        }
                        else
                        {
                            AddToFinalArray(arr, arr2, k, j, false);
                            j++;
                        }
                    }
                }
                k++;
            }

            // Columns 3 to 5 become bools. Since the rows were just emptied, only nonzero values
            // set a flag, and zero leaves the flag cell empty.
            for (n = 0; n < count; n++)
            {
                Object[] val = new Object[nc];

                val[0] = ((TimeDialSort)arr2[n]).GetTimeDial();
                val[1] = ((TimeDialSort)arr2[n]).GetTime();
                val[2] = ((TimeDialSort)arr2[n]).GetMultiples();
                val[3] = ((TimeDialSort)arr2[n]).GetHidden1() != 0;
                val[4] = ((TimeDialSort)arr2[n]).GetHidden2() != 0;
                val[5] = ((TimeDialSort)arr2[n]).GetHidden3() != 0;
                SetRowValue(n, val);
            }

            ((ISupportInitialize)this).EndInit();
            this.m_hHost = hwnd;
        }

        /// <summary>
        /// Adds a row through AddRowValue with index -1, so it gets the defaults set there: zeros
        /// and all flags set.
        /// </summary>
        public void AddRow()
        {
            object[] Val = new object[ColumnCount];

            AddRowValue(-1, Val);
        }

        /// <summary>
        /// Same as AddRow, but passes CurMelnetor as the index.
        /// </summary>
        public void InsertRow()
        {
            object[] Val = new object[ColumnCount];

            AddRowValue(this.CurMelnetor, Val);
        }

        public void DeleteRow()
        {
            RemoveRow(this.CurMelnetor);
        }

        /// <summary>
        /// Pastes tab-separated text, one row per line, filling numeric columns from col onward.
        /// With row -1 it adds one row per line and then writes from row 0. Otherwise it adds rows
        /// until enough exist from row down.
        /// </summary>
        public void PasteFromClipBoard(int row, int col)
        {
            int i;
            object[] arr; string[] arrTmp;
            object[] valTmp = null;

            string sTmp = Clipboard.GetText();
            // Splitting on '\n' alone leaves any '\r' from CRLF text at the end of each line's
            // last field.
            String[] sTmps = sTmp.Split('\n');
            int lineCount = sTmps.Length;
            if (sTmps[sTmps.Length - 1].Length == 0)
                lineCount--;

            if (row == -1)
            {
                // An empty last piece after the final '\n' is not counted. For example
                // "a\nb\n" splits into 3 pieces and needs 2 rows.
                for (int j = 0; j < lineCount; j++)
                {
                    AddRow();
                }
                row = 0;
            }
            else
            {
                // Example: with 5 rows, row 3 and 4 lines, 5 - 3 = 2 < 4, so rows are added until
                // RowCount reaches 7, which adds 2 rows.
                if (this.RowCount - row < lineCount)
                {
                    do
                    {
                        AddRow();
                    } while (this.RowCount - row < lineCount);
                }
            }

            foreach (String si in sTmps)
            {
                // Empty lines are skipped without advancing row, though a blank line in the middle
                // still counted toward the rows added above.
                if (si.Length <= 0)
                    continue;

                arrTmp = si.Split('\t');

                // The current row values are read first, so any column the line does not supply
                // keeps its value. The 32 slots leave room for every column index.
                valTmp = new Object[32];
                GetRowValue(row, ref valTmp);
                arr = new Object[32];
                i = 0;
                foreach (DataGridViewCell cell in Rows[row].Cells)
                {
                    // Fields past the end of the line keep the current value.
                    if (arrTmp.Length <= i)
                    {
                        arr[i] = valTmp[i]; i++;
                        continue;
                    }

                    // Only numeric columns at or after col take pasted text, and an unparsable
                    // field keeps the current value. Flag columns always keep theirs. For example,
                    // the line "1.5\t2\tx" with col 0 sets dial 1.5 and time 2 and leaves
                    // multiples unchanged.
                    if (col <= i)
                    {
                        if (cell.ColumnIndex == m_dial.Index || cell.ColumnIndex == m_time.Index
                            || cell.ColumnIndex == m_multiple.Index)
                        {
                            try
                            {
                                arr[i] = float.Parse(arrTmp[i]);
                            }
                            catch (Exception)
                            {
                                arr[i] = valTmp[i];
                            }
                        }
                        else
                        {
                            arr[i] = valTmp[i];
                        }
                    }
                    else
                    {
                        arr[i] = valTmp[i];
                    }
                    i++;
                }
                // Flags come back from GetRowValue as bools, so SetRowValue re-sets only those
                // already set.
                SetRowValue(row, arr);
                row++;
            }
        }
        #endregion

        #region interface method
        /// <summary>
        /// Exposes the column objects, so callers can read their Index or change their settings.
        /// </summary>
        public ExDataGridViewTextBoxColumn Dial
        {
            get { return m_dial; }
        }
        public ExDataGridViewTextBoxColumn Time
        {
            get { return m_time; }
        }
        public ExDataGridViewTextBoxColumn Multiple
        {
            get { return m_multiple; }
        }
        public ExDataGridViewTextBoxColumn DialChg
        {
            get { return m_dialChg; }
        }
        public ExDataGridViewTextBoxColumn TimeChg
        {
            get { return m_timeChg; }
        }
        public ExDataGridViewTextBoxColumn MultipleChg
        {
            get { return m_multipleChg; }
        }
        #endregion

        #region control method
        private void DisposeComponents()
        {
            if (components != null)
                components.Dispose();
        }

        /// <summary>
        /// Disposes the components container, which owns the context menu, and then the base
        /// control. The finally block runs the base dispose even if the first step throws.
        /// </summary>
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
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
        private System.Windows.Forms.ContextMenuStrip m_menuStrip;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStripMenuItem m_menuItem_Add;
        private System.Windows.Forms.ToolStripMenuItem m_menuItem_Insert;
        private System.Windows.Forms.ToolStripMenuItem m_menuItem_Delete;
        private System.Windows.Forms.ToolStripMenuItem m_menuItem_Copy;
        private System.Windows.Forms.ToolStripMenuItem m_menuItem_Paste;

        /// <summary>
        /// Builds the six columns and the context menu. The numeric columns take decimal input with
        /// DecLen 5 and MaxValue 999999.9, and the flag columns are hidden and read-only. Header
        /// sorting is off for every column, and users cannot add or delete rows directly.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_dial = new ExDataGridViewTextBoxColumn();
            this.m_time = new ExDataGridViewTextBoxColumn();
            this.m_multiple = new ExDataGridViewTextBoxColumn();
            this.m_dialChg = new ExDataGridViewTextBoxColumn();
            this.m_timeChg = new ExDataGridViewTextBoxColumn();
            this.m_multipleChg = new ExDataGridViewTextBoxColumn();
            this.m_menuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_menuItem_Add = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menuItem_Insert = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menuItem_Delete = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menuItem_Copy = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menuItem_Paste = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menuStrip.SuspendLayout();
            this.ContextMenuStrip = this.m_menuStrip;
            ((ISupportInitialize)this).BeginInit();
            // 
            // m_dial
            // 
            this.m_dial.HeaderText = "Time Dial";
            this.m_dial.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.m_dial.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.m_dial.MaxInputLength = 8;
            this.m_dial.Name = "m_dial";
            this.m_dial.ToolTipText = "Time Dial";
            this.m_dial.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.m_dial.Width = 76;
            this.m_dial.AllowText = false;
            this.m_dial.IntegerOnly = false;
            this.m_dial.DecLen = 5;
            this.m_dial.MaxValue = 999999.9f;
            // 
            // m_time
            // 
            this.m_time.HeaderText = "Time (s)";
            this.m_time.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.m_time.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.m_time.MaxInputLength = 8;
            this.m_time.Name = "m_time";
            this.m_time.ToolTipText = "Time (s)";
            this.m_time.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.m_time.Width = 80;
            this.m_time.AllowText = false;
            this.m_time.IntegerOnly = false;
            this.m_time.DecLen = 5;
            this.m_time.MaxValue = 999999.9f;
            // 
            // m_multiple
            // 
            this.m_multiple.HeaderText = "Multiples";
            this.m_multiple.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.m_multiple.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.m_multiple.MaxInputLength = 8;
            this.m_multiple.Name = "m_multiple";
            this.m_multiple.ToolTipText = "Multiples";
            this.m_multiple.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.m_multiple.Width = 82;
            this.m_multiple.AllowText = false;
            this.m_multiple.IntegerOnly = false;
            this.m_multiple.DecLen = 5;
            this.m_multiple.MaxValue = 999999.9f;
            // 
            // m_dialChg
            // 
            this.m_dialChg.HeaderText = "Time Dial";
            this.m_dialChg.Name = "m_dialChg";
            this.m_dialChg.ReadOnly = true;
            this.m_dialChg.Visible = false;
            this.m_dialChg.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // m_timeChg
            // 
            this.m_timeChg.HeaderText = "Time (s)";
            this.m_timeChg.Name = "m_timeChg";
            this.m_timeChg.ReadOnly = true;
            this.m_timeChg.Visible = false;
            this.m_timeChg.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // m_multipleChg
            // 
            this.m_multipleChg.HeaderText = "Multiples";
            this.m_multipleChg.Name = "m_multipleChg";
            this.m_multipleChg.ReadOnly = true;
            this.m_multipleChg.Visible = false;
            this.m_multipleChg.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // OlrlibTccTimeDial
            // 
            this.AllowUserToAddRows = false;
            this.AllowUserToDeleteRows = false;
            this.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_dial,
            this.m_time,
            this.m_multiple,
            this.m_dialChg,
            this.m_timeChg,
            this.m_multipleChg});
            this.EditMode = DataGridViewEditMode.EditOnKeystroke;
            this.MultiSelect = false;
            this.Name = "OlrlibTccTimeDial";
            this.RowHeadersVisible = false;
            this.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
            ((ISupportInitialize)this).EndInit();
            // 
            // m_menuStrip
            // 
            this.m_menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_menuItem_Add,
            this.m_menuItem_Insert,
            this.m_menuItem_Delete,
            this.m_menuItem_Copy,
            this.m_menuItem_Paste});
            this.m_menuStrip.Name = "m_menuStrip";
            this.m_menuStrip.Size = new System.Drawing.Size(125, 134);
            // 
            // m_menuItem_Add
            // 
            this.m_menuItem_Add.Name = "m_menuItem_Add";
            this.m_menuItem_Add.Size = new System.Drawing.Size(124, 26);
            this.m_menuItem_Add.Text = "Add";
            this.m_menuItem_Add.Click += new System.EventHandler(this.Add_Click);
            // 
            // m_menuItem_Insert
            // 
            this.m_menuItem_Insert.Name = "m_menuItem_Insert";
            this.m_menuItem_Insert.Size = new System.Drawing.Size(124, 26);
            this.m_menuItem_Insert.Text = "Insert";
            this.m_menuItem_Insert.Click += new System.EventHandler(this.Insert_Click);
            // 
            // m_menuItem_Delete
            // 
            this.m_menuItem_Delete.Name = "m_menuItem_Delete";
            this.m_menuItem_Delete.Size = new System.Drawing.Size(124, 26);
            this.m_menuItem_Delete.Text = "Delete";
            this.m_menuItem_Delete.Click += new System.EventHandler(this.Delete_Click);
            // 
            // m_menuItem_Copy
            // 
            this.m_menuItem_Copy.Name = "m_menuItem_Copy";
            this.m_menuItem_Copy.Size = new System.Drawing.Size(124, 26);
            this.m_menuItem_Copy.Text = "Copy";
            this.m_menuItem_Copy.Click += new System.EventHandler(this.Copy_Click);
            // 
            // m_menuItem_Paste
            // 
            this.m_menuItem_Paste.Name = "m_menuItem_Paste";
            this.m_menuItem_Paste.Size = new System.Drawing.Size(124, 26);
            this.m_menuItem_Paste.Text = "Paste";
            this.m_menuItem_Paste.Click += new System.EventHandler(this.Paste_Click);

            this.m_menuStrip.ResumeLayout(false);

        }

        private void Add_Click(object sender, EventArgs e)
        {
        }

        private void Delete_Click(object sender, EventArgs e)
        {
        }

        private void Insert_Click(object sender, EventArgs e)
        {
        }

        private void Copy_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Pastes at the current row, or takes the row -1 path of PasteFromClipBoard when there is
        /// no current cell. Pasting always starts at the first column.
        /// </summary>
        private void Paste_Click(object sender, EventArgs e)
        {
            if (CurrentCell == null)
            {
                PasteFromClipBoard(-1, 0);
            }
            else
            {
                PasteFromClipBoard(CurrentCell.RowIndex, 0);
            }
        }

        #endregion

        #region Event
        /// <summary>
        /// For numeric columns, an empty entry cancels the edit so the cell reverts instead of
        /// holding blank text, and base validation is skipped.
        /// </summary>
        protected override void OnCellValidating(DataGridViewCellValidatingEventArgs e)
        {
            if (m_dial.Index == e.ColumnIndex || m_time.Index == e.ColumnIndex
                || m_multiple.Index == e.ColumnIndex)
            {
                if (String.IsNullOrEmpty(e.FormattedValue.ToString()))
                {
                    this.CancelEdit();
                    return;
                }
            }
            base.OnCellValidating(e);
        }
        /// <summary>
        /// With no host set, changes pass straight to the base class without marking flags.
        /// </summary>
        protected override void OnCellValueChanged(DataGridViewCellEventArgs e)
        {
            if (m_hHost == null)
            {
                base.OnCellValueChanged(e);
                return;
            }
            bool bSend = false;

            if (m_dial.Index == e.ColumnIndex)
            {
                // Writing the flag cell raises this event again for the flag column. No branch
                // matches there, so nothing is sent a second time.
                this[m_dialChg.Index, e.RowIndex].Value = "true";
                bSend = true;
            }
            if (m_time.Index == e.ColumnIndex)
            {
                this[m_timeChg.Index, e.RowIndex].Value = "true";
                bSend = true;
            }
            if (m_multiple.Index == e.ColumnIndex)
            {
                this[m_multipleChg.Index, e.RowIndex].Value = "true";
                bSend = true;
            }

            IWin32Window hwnd = m_hHost;
            if (hwnd != null && bSend)
            {
                IntPtr hwndPointer = hwnd.Handle;
                // Row goes in wParam and column in lParam.
                SendMessageW(hwndPointer, WM_DLG_CELLUPDATE, new UIntPtr((ulong)e.RowIndex), new IntPtr((long)e.ColumnIndex));
            }

            base.OnCellValueChanged(e);
        }

        /// <summary>
        /// Normalises typed numbers: empty becomes 0, and the value is clamped to the column's
        /// MinValue and MaxValue and reformatted with its Formatter. e.Value is replaced only when
        /// the formatted text differs from the typed text, ignoring case. For example, typing
        /// 1234567 stores the formatted text of 999999.9.
        /// </summary>
        protected override void OnCellParsing(DataGridViewCellParsingEventArgs e)
        {
            if (m_dial.Index == e.ColumnIndex || m_time.Index == e.ColumnIndex
                || m_multiple.Index == e.ColumnIndex)
            {
                ExDataGridViewTextBoxColumn column = (ExDataGridViewTextBoxColumn)Columns[e.ColumnIndex];
                object objSrc = e.Value;

                String strSrc = null;
                if (objSrc != null)
                    strSrc = objSrc.ToString();
                if (String.IsNullOrEmpty(strSrc))
                    strSrc = "0";
                float fValue = float.Parse(strSrc);
                if (fValue > column.MaxValue)
                    fValue = column.MaxValue;
                else if (fValue < column.MinValue)
                    fValue = column.MinValue;

                String strDst = string.Format(column.Formatter, fValue);
                if (string.Compare(strSrc, strDst, true) != 0)
                {
                    e.Value = strDst;
                    e.ParsingApplied = true;
                }
            }
            base.OnCellParsing(e);
        }

        /// <summary>
        /// When m_displayChangedData is set, numeric cells whose flag cell holds non-empty text are
        /// drawn in VerifyColor, selected or not. Header rows (index below 0) are left alone.
        /// </summary>
        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            if (!m_displayChangedData || e.RowIndex < 0)
            {
                base.OnCellFormatting(e);
                return;
            }

            bool hit = false;

            if (m_dial.Index == e.ColumnIndex)
            {
                object objSrc = this[m_dialChg.Index, e.RowIndex].Value;
                if (objSrc != null)
                {
                    hit = !string.IsNullOrEmpty(objSrc.ToString());
                }
            }
            else if (m_time.Index == e.ColumnIndex)
            {
                object objSrc = this[m_timeChg.Index, e.RowIndex].Value;
                if (objSrc != null)
                {
                    hit = !string.IsNullOrEmpty(objSrc.ToString());
                }
            }
            else if (m_multiple.Index == e.ColumnIndex)
            {
                object objSrc = this[m_multipleChg.Index, e.RowIndex].Value;
                if (objSrc != null)
                {
                    hit = !string.IsNullOrEmpty(objSrc.ToString());
                }
            }

            if (hit)
            {
                Color color = VerifyColor;
                e.CellStyle.ForeColor = color;
                e.CellStyle.SelectionForeColor = color;
            }

            base.OnCellFormatting(e);
        }

        /// <summary>
        /// Applies the OnCellValidating rule on this lost-focus path: an empty numeric entry
        /// cancels the edit and skips the base handler.
        /// </summary>
        internal override void OnEditingControlLostFocusByExternal(ExDataGridViewCellValidatingEventArgs e)
        {
            if (m_dial.Index == e.ColumnIndex || m_time.Index == e.ColumnIndex
                || m_multiple.Index == e.ColumnIndex)
            {
                if (String.IsNullOrEmpty(e.FormattedValue.ToString()))
                {
                    this.CancelEdit();
                    return;
                }
            }
            base.OnEditingControlLostFocusByExternal(e);
        }
        #endregion
    }

    /// <summary>
    /// Sort key for AddMany's first pass, comparing by time dial only. The hidden values are kept
    /// as floats.
    /// </summary>
    class TimeDialSort : IComparable
    {
        private float m_timeDial;
        private float m_time;
        private float m_multiples;
        private float m_hidden1;
        private float m_hidden2;
        private float m_hidden3;

        public TimeDialSort(float timeDial, float time, float multiples, float h1, float h2, float h3)
        {
            m_timeDial = timeDial;
            m_time = time;
            m_multiples = multiples;
            m_hidden1 = h1;
            m_hidden2 = h2;
            m_hidden3 = h3;
        }

        public float GetTimeDial() { return m_timeDial; }
        public float GetTime() { return m_time; }
        public float GetMultiples() { return m_multiples; }
        public float GetHidden1() { return m_hidden1; }
        public float GetHidden2() { return m_hidden2; }
        public float GetHidden3() { return m_hidden3; }

        public void SetTimeDial(float timeDial) { m_timeDial = timeDial; }
        public void SetTime(float time) { m_time = time; }
        public void SetMultiples(float multiples) { m_multiples = multiples; }
        public void SetHidden1(float hidden1) { m_hidden1 = hidden1; }
        public void SetHidden2(float hidden2) { m_hidden2 = hidden2; }
        public void SetHidden3(float hidden3) { m_hidden3 = hidden3; }

        public virtual int CompareTo(object obj)
        {
            return m_timeDial.CompareTo((obj as TimeDialSort).m_timeDial);
        }
    }

    /// <summary>
    /// Sort key for each group of equal dials in AddMany, comparing by time only.
    /// </summary>
    class TimeSort : IComparable
    {
        private float m_timeDial;
        private float m_time;
        private float m_multiples;
        private float m_hidden1;
        private float m_hidden2;
        private float m_hidden3;

        public TimeSort(float timeDial, float time, float multiples, float h1, float h2, float h3)
        {
            m_timeDial = timeDial;
            m_time = time;
            m_multiples = multiples;
            m_hidden1 = h1;
            m_hidden2 = h2;
            m_hidden3 = h3;
        }

        public float GetTimeDial() { return m_timeDial; }
        public float GetTime() { return m_time; }
        public float GetMultiples() { return m_multiples; }
        public float GetHidden1() { return m_hidden1; }
        public float GetHidden2() { return m_hidden2; }
        public float GetHidden3() { return m_hidden3; }

        public void SetTimeDial(float timeDial) { m_timeDial = timeDial; }
        public void SetTime(float time) { m_time = time; }
        public void SetMultiples(float multiples) { m_multiples = multiples; }
        public void SetHidden1(float hidden1) { m_hidden1 = hidden1; }
        public void SetHidden2(float hidden2) { m_hidden2 = hidden2; }
        public void SetHidden3(float hidden3) { m_hidden3 = hidden3; }

        public virtual int CompareTo(object obj)
        {
            return m_time.CompareTo((obj as TimeSort).m_time);
        }
    }
}
