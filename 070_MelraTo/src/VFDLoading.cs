/*
 * Shows a fixed set of VFD loading-category rows in a grid and converts its cells to and from
 * typed values. Only the "% Freq" column can be edited; the other number columns are filled by
 * callers as floats and shown as formatted text. A hidden "modified" column holds non-empty text
 * for rows whose frequency changed. DDX_DataExchange moves whole columns between the grid and
 * unmanaged float and bool arrays, using the GetColumnValue and SetColumnValue overrides for
 * conversion. Frequency edits are parsed and clamped, colored when marked modified, and reported
 * to the host window through the base class's m_wmUser message, which DDX turns off while it
 * writes.
 */
namespace MelraTo
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing;
    using System.Reflection;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;

    /// <summary>
    /// Names Item as the default member, the name of the two-index cell indexer used below as
    /// base[column, row].
    /// </summary>
    [DefaultMember("Item")]
    public class VFDLoading : LoadingCategoryGridView
    {
        /// <summary>
        /// Holds the components that DisposeComponents releases.
        /// </summary>
        private Container components;
        private ExDataGridViewTextBoxColumn m_categoryName;
        /// <summary>
        /// Only column users can edit; InitializeComponent limits it to 1 through 999.9 with one
        /// decimal.
        /// </summary>
        private ExDataGridViewTextBoxColumn m_percentFrequency;
        private ExDataGridViewTextBoxColumn m_percentVoltage;
        private ExDataGridViewTextBoxColumn m_percentVFDLoad;
        private ExDataGridViewTextBoxColumn m_percentLoad;
        private ExDataGridViewTextBoxColumn m_stLdkW;
        private ExDataGridViewTextBoxColumn m_stLdkVar;
        /// <summary>
        /// Hidden flag column; a cell counts as modified when its text is non-empty, for example
        /// "true" or "True", and unmodified when it is "".
        /// </summary>
        private ExDataGridViewTextBoxColumn m_modified;

        /// <summary>
        /// If InitializeComponent throws, base.Dispose(true) releases the partly built control
        /// before the exception leaves the constructor.
        /// </summary>
        public VFDLoading()
        {
            bool constructed = false;
            try
            {
                this.InitializeComponent();
                this.FilteringEnabled = false;
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// With bSaveAndValidate true, copies the frequency and modified columns from the grid into
        /// value and modified; with false, copies them from the arrays into the grid. Both pointers
        /// must address at least RowCount elements, since every row is read or written.
        /// </summary>
        public unsafe void DDX_DataExchange([MarshalAs(UnmanagedType.U1)] bool bSaveAndValidate, float* value, bool* modified)
        {
            object[] frequencies;
            object[] modifiedFlags;
            int row;
            frequencies = null;
            frequencies = new object[base.RowCount];
            modifiedFlags = new object[base.RowCount];
            if (bSaveAndValidate)
            {
                // Commits an edit in progress so the text being typed is included in the values
                // read below.
                if (this.IsCurrentCellInEditMode)
                {
                    this.EndEdit();
                }
                // The overrides already turn frequency text into float and modified text into
                // bool, so the Convert calls below only unbox.
                this.GetColumnValue(this.m_percentFrequency.Index, ref frequencies);
                this.GetColumnValue(this.m_modified.Index, ref modifiedFlags);
                row = 0;
                if (0 < base.RowCount)
                {
                    do
                    {
                        value[row] = Convert.ToSingle(frequencies[row]);
                        modified[row] = Convert.ToBoolean(modifiedFlags[row]);
                        row++;
                    }
                    while (row < base.RowCount);
                }
            }
            else
            {
                row = 0;
                if (0 < base.RowCount)
                {
                    do
                    {
                        frequencies[row] = value[row];
                        // Reads each bool as a raw byte, so any nonzero byte is taken as true.
                        modifiedFlags[row] = *((byte*)modified + row) != 0;
                        row++;
                    }
                    while (row < base.RowCount);
                }
                // Setting m_wmUser to zero makes OnCellValueChanged skip its host message while
                // frequencies from the caller are written; the saved value is put back afterwards.
                uint mWmUser = base.m_wmUser;
                base.m_wmUser = 0;
                this.SetColumnValue(this.m_percentFrequency.Index, frequencies);
                base.m_wmUser = mWmUser;
                // Written after the frequencies because OnCellValueChanged sets each changed
                // frequency row's flag to "true"; this call replaces those flags with the
                // caller's.
                this.SetColumnValue(this.m_modified.Index, modifiedFlags);
                // Repaints so OnCellFormatting applies colors for the new flags.
                this.Refresh();
            }
        }

        /// <summary>
        /// Lets the base class fill value with the raw cells, then replaces frequency and modified
        /// entries with typed values.
        /// </summary>
        public override void GetColumnValue(int index, ref object[] value)
        {
            base.GetColumnValue(index, ref value);
            if (index == this.m_percentFrequency.Index)
            {
                int row;
                row = 0;
                if (0 < base.RowCount)
                {
                    do
                    {
                        // Every frequency cell must hold text that float.Parse accepts; for
                        // example "50.0" becomes 50f.
                        float frequency = float.Parse(value[row].ToString());
                        value[row] = frequency;
						row++;
                    }
                    while (row < base.RowCount);
                }
            }
            else if (index == this.m_modified.Index)
            {
                int row;
                row = 0;
                if (0 < base.RowCount)
                {
                    do
                    {
                        // Empty text becomes false and any other text becomes true, matching what
                        // SetColumnValue writes.
                        if (string.IsNullOrEmpty(value[row].ToString()))
                        {
                            value[row] = false;
                        }
                        else
                        {
                            value[row] = true;
                        }
                        row++;
                    }
                    while (row < base.RowCount);
                }
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // When disposing, the owned components are released first, and the finally block still
            // runs base.Dispose(true) if that throws.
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

        /// <summary>
        /// These properties return the column objects, so callers can read each column's Index for
        /// the column-based methods.
        /// </summary>
        public ExDataGridViewTextBoxColumn CategoryName
        {
            get
            {
                return this.m_categoryName;
            }
        }

        public ExDataGridViewTextBoxColumn Modified
        {
            get
            {
                return this.m_modified;
            }
        }

        public ExDataGridViewTextBoxColumn PercentFrequency
        {
            get
            {
                return this.m_percentFrequency;
            }
        }

        public ExDataGridViewTextBoxColumn PercentLoad
        {
            get
            {
                return this.m_percentLoad;
            }
        }

        public ExDataGridViewTextBoxColumn PercentVFDLoad
        {
            get
            {
                return this.m_percentVFDLoad;
            }
        }

        public ExDataGridViewTextBoxColumn PercentVoltage
        {
            get
            {
                return this.m_percentVoltage;
            }
        }

        public ExDataGridViewTextBoxColumn StLdkVar
        {
            get
            {
                return this.m_stLdkVar;
            }
        }

        public ExDataGridViewTextBoxColumn StLdkW
        {
            get
            {
                return this.m_stLdkW;
            }
        }
        private void DisposeComponents()
        {
            Container components;
            components = this.components;
            if (components != null)
            {
                components.Dispose();
            }
        }

        /// <summary>
        /// Lets the base class fill value for one row, then turns every cell except the category
        /// name into a float. Text that float.Parse rejects becomes 0f, so the hidden modified
        /// column's "" or "True" reads as 0f. Cells are counted in enumeration order, and each
        /// counted position must exist in value.
        /// </summary>
        public override void GetRowValue(int index, ref object[] value)
        {
            base.GetRowValue(index, ref value);
            IEnumerator enumerator = this.Rows[index].Cells.GetEnumerator();
            int cellIndex = 0;
            try
            {
                while (enumerator.MoveNext())
                {
                    float number;
                    DataGridViewCell current = (DataGridViewCell)enumerator.Current;
                    if (cellIndex != this.m_categoryName.Index)
                    {
                        string str = value[cellIndex].ToString();
                        number = 0f;
                        try
                        {
                            number = float.Parse(str);
                            value[cellIndex] = number;
                        }
                        catch (FormatException)
                        {
                            value[cellIndex] = number;
                        }
                    }
                    cellIndex++;
                }
            }
            finally
            {
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
        }

        /// <summary>
        /// Adds eight columns in the AddRange order, so their Index values run from 0 for the
        /// category name to 7 for the hidden flag. The row count is fixed at the base class's
        /// category count, and users cannot add or delete rows.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_categoryName = new ExDataGridViewTextBoxColumn();
            this.m_percentFrequency = new ExDataGridViewTextBoxColumn();
            this.m_percentVoltage = new ExDataGridViewTextBoxColumn();
            this.m_percentVFDLoad = new ExDataGridViewTextBoxColumn();
            this.m_percentLoad = new ExDataGridViewTextBoxColumn();
            this.m_stLdkW = new ExDataGridViewTextBoxColumn();
            this.m_stLdkVar = new ExDataGridViewTextBoxColumn();
            this.m_modified = new ExDataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // m_categoryName
            // 
            this.m_categoryName.HeaderText = "Loading Category";
            this.m_categoryName.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.m_categoryName.MaxInputLength = 120;
            this.m_categoryName.Name = "m_categoryName";
            this.m_categoryName.ReadOnly = true;
            this.m_categoryName.ToolTipText = "Category Name";
            this.m_categoryName.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.m_categoryName.Width = 108;
            // 
            // m_percentFrequency
            // 
            this.m_percentFrequency.HeaderText = "% Freq";
            this.m_percentFrequency.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.m_percentFrequency.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.m_percentFrequency.MaxInputLength = 5;
            this.m_percentFrequency.Name = "m_percentFrequency";
            this.m_percentFrequency.ToolTipText = "VFD operating output frequency for the loading category.";
            this.m_percentFrequency.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.m_percentFrequency.Width = 60;
            this.m_percentFrequency.AllowText = false;
            this.m_percentFrequency.IntegerOnly = false;
            this.m_percentFrequency.DecLen = 1;
            this.m_percentFrequency.MaxValue = 999.9f;
            this.m_percentFrequency.MinValue = 1f;
            // 
            // m_percentVoltage
            // 
            this.m_percentVoltage.HeaderText = "% V";
            this.m_percentVoltage.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.m_percentVoltage.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.m_percentVoltage.MaxInputLength = 5;
            this.m_percentVoltage.Name = "m_percentVoltage";
            this.m_percentVoltage.ReadOnly = true;
            this.m_percentVoltage.ToolTipText = "VFD output voltage in percent of rated value.";
            this.m_percentVoltage.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.m_percentVoltage.Width = 44;
            this.m_percentVoltage.AllowText = false;
            this.m_percentVoltage.IntegerOnly = false;
            this.m_percentVoltage.DecLen = 1;
            this.m_percentVoltage.MaxValue = float.MaxValue;
            // 
            // m_percentVFDLoad
            // 
            this.m_percentVFDLoad.HeaderText = "VFD";
            this.m_percentVFDLoad.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.m_percentVFDLoad.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.m_percentVFDLoad.MaxInputLength = 0x10;
            this.m_percentVFDLoad.Name = "m_percentVFDLoad";
            this.m_percentVFDLoad.ReadOnly = true;
            this.m_percentVFDLoad.ToolTipText = "VFD load in percent of VFD rating.";
            this.m_percentVFDLoad.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.m_percentVFDLoad.Width = 44;
            this.m_percentVFDLoad.AllowText = false;
            this.m_percentVFDLoad.IntegerOnly = false;
            this.m_percentVFDLoad.DecLen = 1;
            this.m_percentVFDLoad.MaxValue = float.MaxValue;
            // 
            // m_percentLoad
            // 
            this.m_percentLoad.HeaderText = "Conn Load";
            this.m_percentLoad.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.m_percentLoad.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.m_percentLoad.MaxInputLength = 0x10;
            this.m_percentLoad.Name = "m_percentLoad";
            this.m_percentLoad.ReadOnly = true;
            this.m_percentLoad.ToolTipText = "VFD load in percent of connected load rating(s).";
            this.m_percentLoad.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.m_percentLoad.Width = 46;
            this.m_percentLoad.AllowText = false;
            this.m_percentLoad.IntegerOnly = false;
            this.m_percentLoad.DecLen = 1;
            this.m_percentLoad.MaxValue = float.MaxValue;
            // 
            // m_stLdkW
            // 
            this.m_stLdkW.HeaderText = "kW";
            this.m_stLdkW.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.m_stLdkW.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.m_stLdkW.MaxInputLength = 0x10;
            this.m_stLdkW.Name = "m_stLdkW";
            this.m_stLdkW.ReadOnly = true;
            this.m_stLdkW.ToolTipText = "VFD real power load in kW.";
            this.m_stLdkW.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.m_stLdkW.Width = 44;
            this.m_stLdkW.AllowText = false;
            this.m_stLdkW.IntegerOnly = false;
            this.m_stLdkW.DecLen = 2;
            this.m_stLdkW.MaxValue = float.MaxValue;
            // 
            // m_stLdkVar
            // 
            this.m_stLdkVar.HeaderText = "kvar";
            this.m_stLdkVar.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.m_stLdkVar.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.m_stLdkVar.MaxInputLength = 0x10;
            this.m_stLdkVar.Name = "m_stLdkVar";
            this.m_stLdkVar.ReadOnly = true;
            this.m_stLdkVar.ToolTipText = "VFD reactive power load in kvar.";
            this.m_stLdkVar.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.m_stLdkVar.Width = 44;
            this.m_stLdkVar.AllowText = false;
            this.m_stLdkVar.IntegerOnly = false;
            this.m_stLdkVar.DecLen = 2;
            this.m_stLdkVar.MaxValue = float.MaxValue;
            // 
            // m_modified
            // 
            this.m_modified.HeaderText = "modified";
            this.m_modified.Name = "m_modified";
            this.m_modified.ReadOnly = true;
            this.m_modified.Visible = false;
            this.m_modified.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // VFDLoading
            // 
            this.AllowUserToAddRows = false;
            this.AllowUserToDeleteRows = false;
            this.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Columns.AddRange(new DataGridViewColumn[] { this.m_categoryName, this.m_percentFrequency, this.m_percentVoltage, this.m_percentVFDLoad, this.m_percentLoad, this.m_stLdkW, this.m_stLdkVar, this.m_modified });
            this.EditMode = DataGridViewEditMode.EditOnKeystroke;
            this.MultiSelect = false;
            this.Name = "PhaseAdapterEqvLoad";
            this.RowHeadersVisible = true;
            this.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
            this.RowCount = LoadingCategoryGridView.NUMBER_OF_LOADING_CATEGORIES;
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        /// <summary>
        /// Changes value in place before passing it on, so callers' arrays end up holding the text
        /// that was written. Only float entries in the six number columns are formatted, and only
        /// bool entries in the modified column are turned into text; all other entries and columns
        /// pass to the base class unchanged.
        /// </summary>
        public override void SetColumnValue(int index, object[] value)
        {
            int row;
            if (((index == this.m_percentFrequency.Index) || (index == this.m_percentVoltage.Index)) || (((index == this.m_percentVFDLoad.Index) || (index == this.m_percentLoad.Index)) || ((index == this.m_stLdkW.Index) || (index == this.m_stLdkVar.Index))))
            {
                object cellValue;
                string text;
                ExDataGridViewTextBoxColumn column = (ExDataGridViewTextBoxColumn)this.Columns[index];
                
                row = 0;
                if (0 < base.RowCount)
                {
                    do
                    {
                        cellValue = value[row];
                        if (cellValue.GetType() == typeof(float))
                        {
                            // Uses the column's own Formatter, so the text depends on that
                            // column's settings, such as kW and kvar having DecLen 2.
                            text = string.Format(column.Formatter, Convert.ToSingle(cellValue));
                            value[row] = text;
                        }
                        row++;
                    }
                    while (row < base.RowCount);
                }
            }
            else if (index == this.m_modified.Index)
            {
                row = 0;
                if (0 < base.RowCount)
                {
                    do
                    {
                        object cellValue = value[row];
                        if (cellValue.GetType() == typeof(bool))
                        {
                            if (Convert.ToBoolean(cellValue))
                            {
                                // true becomes "True", while false becomes "" so that the
                                // empty-text test elsewhere reads it as unmodified.
                                value[row] = cellValue.ToString();
                            }
                            else
                            {
                                value[row] = "";
                            }
                        }
                        row++;
                    }
                    while (row < base.RowCount);
                }
            }
            base.SetColumnValue(index, value);
        }

        /// <summary>
        /// Writes only the five read-only result columns, and only from float entries; the
        /// category, frequency and flag cells are left as they are. Row indexes outside the grid
        /// are ignored, and cells beyond the end of value are skipped.
        /// </summary>
        public override void SetRowValue(int index, object[] value)
        {
            if ((index >= 0) && (index < base.RowCount))
            {
                int cellIndex = 0;
                IEnumerator enumerator = this.Rows[index].Cells.GetEnumerator();
                try
                {
                    while (enumerator.MoveNext())
                    {
                        string text;
                        DataGridViewCell current = (DataGridViewCell)enumerator.Current;
                        // After value runs out, the loop just walks the remaining cells without
                        // writing to them.
                        if (cellIndex >= value.Length)
                        {
                            continue;
                        }
                        if ((((cellIndex == this.m_percentVoltage.Index) || (cellIndex == this.m_percentVFDLoad.Index)) || ((cellIndex == this.m_percentLoad.Index) || (cellIndex == this.m_stLdkW.Index))) || (cellIndex == this.m_stLdkVar.Index))
                        {
                            text = null;
                            ExDataGridViewTextBoxColumn column = (ExDataGridViewTextBoxColumn)this.Columns[current.ColumnIndex];
                            if (value[cellIndex].GetType() == typeof(float))
                            {
                                text = string.Format(column.Formatter, Convert.ToSingle(value[cellIndex]));
                                current.Value = text;
                            }
                        }
                        cellIndex++;
                    }
                }
                finally
                {
                    IDisposable disposable = enumerator as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Treats an empty frequency the same way OnCellValidating does: the edit is cancelled, so
        /// the cell keeps its previous value instead of being validated.
        /// </summary>
        internal override void OnEditingControlLostFocusByExternal(ExDataGridViewCellValidatingEventArgs e)
        {
            if ((this.m_percentFrequency.Index == e.ColumnIndex) && string.IsNullOrEmpty(e.FormattedValue.ToString()))
            {
                this.CancelEdit();
            }
            else
            {
                base.OnEditingControlLostFocusByExternal(e);
            }
        }

        /// <summary>
        /// Changes colors only when the base class's m_displayChangedData is set and the cell is in
        /// a data row; header cells and the switched-off state use the default formatting.
        /// </summary>
        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            Color verifyColor;
            if (!base.m_displayChangedData || e.RowIndex < 0)
            {
                base.OnCellFormatting(e);
            }
            else
            {
                object modifiedValue;
                bool isModified = false;
                // Reads the hidden flag for this row; a null cell counts as unmodified.
                modifiedValue = base[this.m_modified.Index, e.RowIndex].Value;
                if (modifiedValue != null)
                {
                    bool hasText;
                    if (!string.IsNullOrEmpty(modifiedValue.ToString()))
                    {
                        hasText = true;
                    }
                    else
                    {
                        hasText = false;
                    }
                    isModified = hasText;
                }
                // Only frequency cells in modified rows get VerifyColor, for both normal and
                // selected text.
                if (this.m_percentFrequency.Index == e.ColumnIndex)
                {
                    if (isModified)
                    {
                        verifyColor = VerifyColor;
                        e.CellStyle.ForeColor = verifyColor;
                        verifyColor = VerifyColor;
                        e.CellStyle.SelectionForeColor = verifyColor;
                    }
                }
                base.OnCellFormatting(e);
            }
        }

        /// <summary>
        /// Turns typed frequency text into clamped, formatted text. Empty text counts as "0", and
        /// text that cannot be parsed counts as 0. For example, "0" is raised to the minimum 1 and
        /// "1500" is lowered to 999.9 before formatting.
        /// </summary>
        protected override void OnCellParsing(DataGridViewCellParsingEventArgs e)
        {
            if (this.m_percentFrequency.Index == e.ColumnIndex)
            {
                float frequency;
                string typed;
                string formatted;
                object cellValue = e.Value;
                typed = null;
                if (cellValue != null)
                {
                    typed = cellValue.ToString();
                }
                if (string.IsNullOrEmpty(typed))
                {
                    typed = "0";
                }
                try
                {
                    frequency = float.Parse(typed);
                }
                catch (FormatException)
                {
                    frequency = 0f;
                }
                if (frequency > this.m_percentFrequency.MaxValue)
                {
                    frequency = this.m_percentFrequency.MaxValue;
                }
                else if (frequency < this.m_percentFrequency.MinValue)
                {
                    frequency = this.m_percentFrequency.MinValue;
                }
                formatted = string.Format(this.m_percentFrequency.Formatter, frequency);
                // The formatted text is used only when it differs from the typed text, compared
                // without regard to case; matching text passes through unchanged.
                if (string.Compare(typed, formatted, true) != 0)
                {
                    e.Value = formatted;
                    e.ParsingApplied = true;
                }
            }
            base.OnCellParsing(e);
        }

        protected override void OnCellValidating(DataGridViewCellValidatingEventArgs e)
        {
            // An empty frequency is not validated; CancelEdit puts back the cell's previous value.
            if ((this.m_percentFrequency.Index == e.ColumnIndex) && string.IsNullOrEmpty(e.FormattedValue.ToString()))
            {
                this.CancelEdit();
            }
            else
            {
                base.OnCellValidating(e);
            }
        }

        /// <summary>
        /// A frequency change marks its row modified. Setting that flag raises this event again for
        /// the flag column, but that column does not match the test, so nothing repeats.
        /// </summary>
        protected unsafe override void OnCellValueChanged(DataGridViewCellEventArgs e)
        {
            if (this.m_percentFrequency.Index == e.ColumnIndex)
            {
                base[this.m_modified.Index, e.RowIndex].Value = "true";
                IWin32Window mHHost = base.m_hHost;
                // Notifies the host only when a host window exists and m_wmUser is non-zero;
                // DDX_DataExchange sets it to zero to suppress this message.
                if ((mHHost != null) && base.m_wmUser > 0)
                {
                    uint rowIndex;
                    int columnIndex;
                    IntPtr handle = mHHost.Handle;
                    void* hWnd = handle.ToPointer();
                    columnIndex = e.ColumnIndex;
                    rowIndex = (uint) e.RowIndex;
                    // Sends the m_wmUser message to the host window, with the row index and the
                    // column index as its two arguments.
                    Module1.SendMessageW((HWND__*) hWnd, base.m_wmUser, rowIndex, columnIndex);
                }
            }
            base.OnCellValueChanged(e);
        }
    }
}
