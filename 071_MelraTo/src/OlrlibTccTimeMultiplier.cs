/*
 * Edits a single grid row of Min, Max, Step and Discrete values. Each value has a hidden column
 * that records whether the user changed it. A host loads and reads the row through SetRowValue and
 * GetRowValue, using object arrays indexed by column: floats for the three numeric columns, a
 * string for Discrete and bools for the four flags. A user edit passes through OnCellParsing,
 * which clamps and reformats it, then OnCellValidating, which rejects an empty Max or a Max below
 * Min. OnCellValueChanged then sets the matching flag and sends a cell-update message to the
 * window held in m_hHost. SetRowValue clears m_hHost while it writes, so loading values raises no
 * flags and sends no messages, and OnCellFormatting colours the flagged cells.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

using HWND = System.IntPtr;
namespace MelraTo
{
    /// <summary>
    /// Names Item as the default member, the name under which the indexer used below as
    /// this[column, row] is exposed.
    /// </summary>
    [DefaultMemberAttribute("Item")]
    public class OlrlibTccTimeMultiplier : MfcDialogGridView
    {
        private ExDataGridViewTextBoxColumn m_min;
        private ExDataGridViewTextBoxColumn m_max;
        private ExDataGridViewTextBoxColumn m_step;
        private ExDataGridViewTextBoxColumn m_discrete;
        /// <summary>
        /// The four hidden, read-only flag columns hold "true" once the matching visible column has
        /// been edited through the host and stay empty otherwise; OnCellFormatting reads them, and
        /// GetRowValue returns them as bools.
        /// </summary>
        private ExDataGridViewTextBoxColumn m_minChg;
        private ExDataGridViewTextBoxColumn m_maxChg;
        private ExDataGridViewTextBoxColumn m_stepChg;
        private ExDataGridViewTextBoxColumn m_discreteChg;
        private System.Windows.Forms.ContextMenuStrip m_menuStrip;
        System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ToolStripMenuItem m_menuItem_Add;
        private System.Windows.Forms.ToolStripMenuItem m_menuItem_Insert;
        private System.Windows.Forms.ToolStripMenuItem m_menuItem_Delete;
        private System.Windows.Forms.ToolStripMenuItem m_menuItem_Copy;
        private System.Windows.Forms.ToolStripMenuItem m_menuItem_Paste;


#region User Implementations

        /// <summary>
        /// If InitializeComponent throws, the partly built grid is disposed in the finally block
        /// and the exception still propagates to the caller.
        /// </summary>
        public OlrlibTccTimeMultiplier()
        {
            bool initialized = false;

            try
            {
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

        /// <summary>
        /// Only row 0 is written, and any other index is ignored. Float entries for Min, Max and
        /// Step are shown through the column's Formatter, and entries of any other type leave the
        /// cell unchanged. A bool true sets a flag column to "true", while false leaves the flag as
        /// it was, so loading never clears a flag.
        /// </summary>
        public override void SetRowValue(int index, object[] value)
        {
            bool b = true;

            if (index == 0)
            {
                int col = 0;
                // With m_hHost null, OnCellValueChanged returns early, so these writes neither set
                // change flags nor notify the host; the window is restored after the loop.
                IWin32Window hView = m_hHost;
                m_hHost = null;

                col = 0;
                foreach (DataGridViewCell cell in Rows[0].Cells)
                {
                    // A shorter array leaves the trailing columns untouched. For example, a
                    // 4-element array sets the visible columns and keeps the existing flags.
                    if (cell.ColumnIndex >= value.Length)
                        continue;

                    Object o = value[cell.ColumnIndex];
                    if (col == m_discrete.Index)
                    {
                        cell.Value = o;
                    }
                    else if ((col == m_min.Index) || (col == m_max.Index)
                        || (col == m_step.Index))
                    {
                        ExDataGridViewTextBoxColumn column = (ExDataGridViewTextBoxColumn)Columns[cell.ColumnIndex];

                        if (o.GetType() == typeof(float))
                        {
                            float f = Convert.ToSingle(o);
                            cell.Value = String.Format(column.Formatter, f);
                        }
                    }
                    else
                    {
                        if ((o.GetType() == typeof(bool)) && (b == Convert.ToBoolean(o)))
                            cell.Value = "true";
                    }
                
                    // Only trailing columns are skipped, so col stays equal to cell.ColumnIndex
                    // for every cell written.
                    col++;
                }

                m_hHost = hView;
            }
        }


        /// <summary>
        /// value must hold at least one slot per column (eight). Pending editor text is committed
        /// first so it is included. Min, Max and Step come back as floats, with 0f when the text is
        /// missing or not a number. Discrete comes back as a string, with "" when null. Each flag
        /// is true when its cell holds any non-empty text.
        /// </summary>
        public override void GetRowValue(int index, ref object[] value)
        {
            if (IsCurrentCellInEditMode)
                EndEdit();

       
            foreach (DataGridViewCell cell in Rows[index].Cells)
            {
                if ((cell.ColumnIndex == m_min.Index) || (cell.ColumnIndex == m_max.Index)
                     || (cell.ColumnIndex == m_step.Index))
                {
                    try
                    {
                        value[cell.ColumnIndex] = float.Parse(cell.Value.ToString());
                    }
                    catch (Exception)
                    {
                        value[cell.ColumnIndex] = (float)0.0;
                    }
                }
                else
                {
                    if (cell.ColumnIndex == m_discrete.Index)
                    {
                        value[cell.ColumnIndex] = Convert.ToString(cell.Value);
                    }
                    else
                    {
                        if (String.IsNullOrEmpty(Convert.ToString(cell.Value)))
                            value[cell.ColumnIndex] = false;
                        else
                            value[cell.ColumnIndex] = true;
                    }
                }
            }
        }

        /// <summary>
        /// Only the first clipboard line is used, split on tabs, and field n goes to column n.
        /// Columns below col, flag columns, columns without a field and numeric fields that fail to
        /// parse all keep their current values. For example, "2.5\tx\t0.5" with col 0 sets Min to
        /// 2.5, keeps Max, sets Step to 0.5 and keeps Discrete, because only three fields exist.
        /// The merged array goes through SetRowValue, so only row 0 changes and the host is not
        /// notified.
        /// </summary>
        public void PasteFromClipBoard(int row, int col)
        {
            string text = Clipboard.GetText();
            string[] lines = text.Split('\n');
            string[] coltext;
            int startIndex;
            
            object []objTmp=null;

            string strTemp = lines[0];

            if (strTemp.Length > 0)
            {
                coltext = strTemp.Split('\t');
                // 32 slots is more than the eight columns, so GetRowValue and every column index
                // fit.
                objTmp = new object[32];

                GetRowValue(row, ref objTmp);

                object[] objValue = new object[32];

                startIndex = 0;

                foreach (DataGridViewCell cell in Rows[row].Cells)
                {
                    if (coltext.Length <= startIndex)
                    {
                        objValue[startIndex] = objTmp[startIndex];
                        startIndex++;
                        continue;
                    }

                    if (col <= startIndex)
                    {
                        if ((startIndex == m_min.Index) || (startIndex == m_max.Index)
                        || (startIndex == m_step.Index))
                        {
                            try
                            {
                                objValue[startIndex] = float.Parse(coltext[startIndex]);
                            }
                            catch (Exception)
                            {
                                objValue[startIndex] = objTmp[startIndex];
                            }

                        }
                        else
                        {
                            if (startIndex == m_discrete.Index)
                            {
                                objValue[startIndex] = coltext[startIndex].ToString();
                            }
                            else
                            {
                                objValue[startIndex] = objTmp[startIndex];
                            }
                        }
                      
                
                 
                    }
                    else
                    {
                        objValue[startIndex] = objTmp[startIndex];
                    }

                    startIndex++;

              
                }
                SetRowValue(row, objValue);
            }         
        }

        /// <summary>
        /// These getters expose the column objects so callers can compare Index values or change
        /// column settings.
        /// </summary>
        public ExDataGridViewTextBoxColumn Min
        {
            get { return m_min; }
        }
        public ExDataGridViewTextBoxColumn Max
        {
            get { return m_max; }
        }
        public ExDataGridViewTextBoxColumn Step
        {
            get { return m_step; }
        }
        public ExDataGridViewTextBoxColumn Discrete
        {
            get { return m_discrete; }
        }
        public ExDataGridViewTextBoxColumn MinChg
        {
            get { return m_minChg; }
        }
        public ExDataGridViewTextBoxColumn MaxChg
        {
            get { return m_maxChg; }
        }
        public ExDataGridViewTextBoxColumn StepChg
        {
            get { return m_stepChg; }
        }

        public ExDataGridViewTextBoxColumn DiscreteChg
        {
            get { return m_discreteChg; }
        }
        /// <summary>
        /// When disposing, the base class is disposed in the finally block, so it still runs if
        /// disposing components throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if (components != null) components.Dispose();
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
        /// <summary>
        /// For Min, Max and Step, the edit is discarded and base validation is skipped when the
        /// text is empty or when a new Max is below the Min in row 0. For example, with Min 5.0,
        /// typing 3 into Max is discarded and Max keeps its old value.
        /// </summary>
        protected override void OnCellValidating(
        DataGridViewCellValidatingEventArgs e)
        {

            if (m_min.Index == e.ColumnIndex || m_max.Index == e.ColumnIndex 
                || m_step.Index == e.ColumnIndex) 
            {
                string strValue = e.FormattedValue.ToString();


                if (m_max.Index == e.ColumnIndex && !String.IsNullOrEmpty(strValue))
                {
                    float max = float.Parse(strValue);
                    float min = float.Parse(this[m_min.Index, 0].Value.ToString());
                    if (max < min)
                    {
                        CancelEdit();
                        return;
                    }
                }
                 if (String.IsNullOrEmpty(strValue))
                {
                    CancelEdit();
                    return;
                }
            }

            base.OnCellValidating(e);
        }  
       
        /// <summary>
        /// Each edit of a visible column marks its hidden flag and sends WM_DLG_CELLUPDATE, with
        /// the row and column, synchronously to the host. Setting a flag cell re-enters this method
        /// for a flag column, which matches no branch and so sends nothing.
        /// </summary>
        protected override unsafe void OnCellValueChanged(DataGridViewCellEventArgs e)
        {

            if (m_hHost == null)
            {
                base.OnCellValueChanged(e);
                return;
            }

            bool bNotify = false;

            if (m_min.Index == e.ColumnIndex)
            {
                this[m_minChg.Index, 0].Value = "true";
                bNotify = true; 

                float min = float.Parse(this[m_min.Index, 0].Value.ToString());
                float max = float.Parse(this[m_max.Index, 0].Value.ToString());

                // Raising Min above Max drags Max up to the same value. For example, with Min 10
                // and Max 5, Max becomes 10. That assignment re-enters this method, which marks
                // Max as changed and sends a second message for the Max column.
                if (min > max)
                {
                    this[m_max.Index, 0].Value = this[m_min.Index, 0].Value;
                }
            }
            if (m_max.Index == e.ColumnIndex)
            {
                this[m_maxChg.Index, 0].Value = "true";
                bNotify = true;
            }
            if (m_step.Index == e.ColumnIndex)
            {
                this[m_stepChg.Index, 0].Value = "true";
                bNotify = true;
            }
            if (m_discrete.Index == e.ColumnIndex)
            {
                this[m_discreteChg.Index, 0].Value = "true";
                bNotify = true;

            }
            IWin32Window hDlg = (IWin32Window)m_hHost;

            if (hDlg != null)
            {
                if (bNotify)
                    Module1.SendMessageW(hDlg.Handle.ToPointer(), MfcDialogGridView.WM_DLG_CELLUPDATE, (ulong)e.RowIndex, (long)e.ColumnIndex);
            }

            base.OnCellValueChanged(e);
        }  


        /// <summary>
        /// Empty input counts as "0". The number is clamped to the column's MinValue and MaxValue,
        /// so "1234567" becomes 999999.9 here, and then formatted with the column's Formatter. When
        /// the result differs from the typed text, ignoring case, it replaces the value and
        /// ParsingApplied stops further conversion, so these cells keep formatted strings.
        /// </summary>
        protected override void OnCellParsing(DataGridViewCellParsingEventArgs e)
        {
            if ((m_min.Index == e.ColumnIndex) || (m_max.Index == e.ColumnIndex)
                || (m_step.Index == e.ColumnIndex))
            {
                ExDataGridViewTextBoxColumn column  = (ExDataGridViewTextBoxColumn)Columns[e.ColumnIndex];
                string strOld;
                string strNew;
                object obj = e.Value;
                strOld = null;
                if (obj != null)
                {
                    strOld = obj.ToString();
                }

                if (String.IsNullOrEmpty (strOld))
                    strOld = "0";

                float f = float.Parse(strOld);

                if (f > column.MaxValue)
                    f = column.MaxValue;
                else if (f < column.MinValue)
                    f = column.MinValue;

                strNew = String.Format(column.Formatter, f);

                if (String.Compare(strOld, strNew, true) != 0)
                {
                    e.Value = strNew;
                    e.ParsingApplied = true;
                }
            }
 
            base.OnCellParsing(e);
        }

 
        /// <summary>
        /// Colours a visible cell with VerifyColor only while m_displayChangedData is set and the
        /// cell's flag holds non-empty text.
        /// </summary>
        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            if (!m_displayChangedData)
            {
                base.OnCellFormatting(e);
                return;
            }
        
            if (m_min.Index == e.ColumnIndex)
            {
                Object objChg = this[m_minChg.Index, 0].Value;
                if (objChg != null)
                {
                    bool b = !String.IsNullOrEmpty(objChg.ToString());
                    if (b)
                    {
                        e.CellStyle.ForeColor = VerifyColor;
                        e.CellStyle.SelectionForeColor = VerifyColor;
                    }
                }
            }
            else if (m_max.Index == e.ColumnIndex)
            {
                Object objChg = this[m_maxChg.Index, 0].Value;
                if (objChg != null)
                {
                    bool b = !String.IsNullOrEmpty(objChg.ToString());
                    if (b)
                    {
                        e.CellStyle.ForeColor = VerifyColor;
                        e.CellStyle.SelectionForeColor = VerifyColor;
                    }
                }
            }
            else if (m_step.Index == e.ColumnIndex)
            {
                Object objChg = this[m_stepChg.Index, 0].Value;
                if (objChg != null)
                {
                    bool b = !String.IsNullOrEmpty(objChg.ToString());
                    if (b)
                    {
                        e.CellStyle.ForeColor = VerifyColor;
                        e.CellStyle.SelectionForeColor = VerifyColor;
                    }
                }
            }
            else if ( m_discrete.Index == e.ColumnIndex)
            {
                Object objChg = this[m_discreteChg.Index, 0].Value;
                if (objChg != null)
                {
                    bool b = !String.IsNullOrEmpty(objChg.ToString());
                    if (b)
                    {
                        // An empty Discrete cell has no text to colour, so its background is
                        // coloured instead.
                        if (String.IsNullOrEmpty(e.Value.ToString()))
                        {
                            e.CellStyle.BackColor = VerifyColor; ;
                        }
                        else
                        {
                            e.CellStyle.ForeColor = VerifyColor;
                            e.CellStyle.SelectionForeColor = VerifyColor;
                        }
                    }
                }
            }
            base.OnCellFormatting(e);
   
        }

        /// <summary>
        /// Applies the same empty-value and Max-below-Min rejections as OnCellValidating when the
        /// editing control loses focus through this path, again skipping the base call on
        /// rejection.
        /// </summary>
        internal override void OnEditingControlLostFocusByExternal(
      ExDataGridViewCellValidatingEventArgs e)
        {

            if (m_min.Index == e.ColumnIndex || m_max.Index == e.ColumnIndex
                || m_step.Index == e.ColumnIndex)
            {
                string strValue = e.FormattedValue.ToString();


                if (m_max.Index == e.ColumnIndex && !String.IsNullOrEmpty(strValue))
                {
                    float max = float.Parse(strValue);
                    float min = float.Parse(this[m_min.Index, 0].Value.ToString());
                    if (max < min)
                    {
                        CancelEdit();
                        return;
                    }
                }
                if (String.IsNullOrEmpty(strValue))
                {
                    CancelEdit();
                    return;
                }
            }

            base.OnEditingControlLostFocusByExternal(e);
        }  
#endregion

        /// <summary>
        /// The column order fixes the indices 0 to 7 used by the value arrays: the four visible
        /// columns first, then the four flags in the same order. The grid has exactly one row and
        /// does not let the user add or delete rows. The numeric columns accept 8 characters with
        /// one decimal and a cap of 999999.9, and Discrete accepts 256 characters.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_min = new ExDataGridViewTextBoxColumn();
            this.m_max = new ExDataGridViewTextBoxColumn();
            this.m_step = new ExDataGridViewTextBoxColumn();
            this.m_discrete = new ExDataGridViewTextBoxColumn();
            this.m_minChg = new ExDataGridViewTextBoxColumn();
            this.m_maxChg = new ExDataGridViewTextBoxColumn();
            this.m_stepChg = new ExDataGridViewTextBoxColumn();
            this.m_discreteChg = new ExDataGridViewTextBoxColumn();
            this.m_menuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_menuItem_Add = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menuItem_Insert = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menuItem_Delete = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menuItem_Copy = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menuItem_Paste = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menuStrip.SuspendLayout();
            this.ContextMenuStrip = this.m_menuStrip;
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // m_min
            // 
            this.m_min.HeaderText = "Min";
            this.m_min.HeaderCell.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_min.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.m_min.MaxInputLength = 8;
            this.m_min.Name = "m_min";
            this.m_min.ToolTipText = "Min";
            this.m_min.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_min.Width = 46;
      
            this.m_min.AllowText = false;
            this.m_min.IntegerOnly = false;
            this.m_min.DecLen = 1;
            this.m_min.MaxValue = 999999.9f;
            // 
            // m_max
            // 
            this.m_max.HeaderText = "Max";
            this.m_max.HeaderCell.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_max.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.m_max.MaxInputLength = 8;
            this.m_max.Name = "m_max";
            this.m_max.ToolTipText = "Max";
            this.m_max.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_max.Width = 46;
       
            this.m_max.AllowText = false;
            this.m_max.IntegerOnly = false;
            this.m_max.DecLen = 1;
            this.m_max.MaxValue = 999999.9f;
            // 
            // m_step
            // 
            this.m_step.HeaderText = "Step";
            this.m_step.HeaderCell.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_step.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.m_step.MaxInputLength = 8;
            this.m_step.Name = "m_step";
            this.m_step.ToolTipText = "Step";
            this.m_step.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_step.Width = 46;
          
            this.m_step.AllowText = false;
            this.m_step.IntegerOnly = false;
            this.m_step.DecLen = 1;
            this.m_step.MaxValue = 999999.9f;
            // 
            // m_discrete
            // 
            this.m_discrete.HeaderText = "Discrete";
            this.m_discrete.HeaderCell.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_discrete.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.m_discrete.MaxInputLength = 256;
            this.m_discrete.Name = "m_discrete";
            this.m_discrete.ToolTipText = "Step";
            this.m_discrete.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_discrete.Width = 96;

           
            this.m_discrete.AllowText = false;
            this.m_discrete.IntegerOnly = false;
          
            this.m_discrete.MumericalGroup = true;
            this.m_discrete.DecLen = 1;
            this.m_discrete.MaxValue = 999999.9f;
 
        
            this.m_minChg.HeaderText = "Min";
            this.m_minChg.Name = "m_minChg";
            this.m_minChg.ReadOnly = true;
            this.m_minChg.Visible = false;
            this.m_minChg.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // m_maxChg
            // 
            this.m_maxChg.HeaderText = "Max";
            this.m_maxChg.Name = "m_maxChg";
            this.m_maxChg.ReadOnly = true;
            this.m_maxChg.Visible = false;
            this.m_maxChg.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // m_stepChg
            // 
            this.m_stepChg.HeaderText = "Step";
            this.m_stepChg.Name = "m_stepChg";
            this.m_stepChg.ReadOnly = true;
            this.m_stepChg.Visible = false;
            this.m_stepChg.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // m_discreteChg
            // 
            this.m_discreteChg.HeaderText = "Discrete";
            this.m_discreteChg.Name = "m_discreteChg";
            this.m_discreteChg.ReadOnly = true;
            this.m_discreteChg.Visible = false;
            this.m_discreteChg.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // OlrlibTccTimeMultiplier
            // 
            this.AllowUserToAddRows = false;
            this.AllowUserToDeleteRows = false;
            this.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_min,
            this.m_max,
            this.m_step,
            this.m_discrete,
            this.m_minChg,
            this.m_maxChg,
            this.m_stepChg,
            this.m_discreteChg});
            this.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.MultiSelect = false;
            this.Name = "OlrlibTccTimeMultiplier";
            this.RowHeadersVisible = false;
            this.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.RowHeaderSelect;
            this.RowCount = 1;
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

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

        private void Add_Click(object sender, System.EventArgs e)
        {

        }

        private void Delete_Click(object sender, System.EventArgs e)
        {
 
        }

        private void Insert_Click(object sender, System.EventArgs e)
        {
         
        }

        private void Copy_Click(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Pastes the clipboard's first line into the current row from the first column onward;
        /// only row 0 actually changes.
        /// </summary>
        private void Paste_Click(object sender, System.EventArgs e)
        {
            PasteFromClipBoard(CurrentCell.RowIndex, 0);
        }
    }
}
