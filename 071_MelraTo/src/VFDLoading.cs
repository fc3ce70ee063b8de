/*
 * Shows VFD loading in a grid with one row per loading category: a read-only category name, an
 * editable percent frequency, five read-only calculated columns and a hidden modified flag. The
 * row and column Set/Get overrides move data in and out of the grid. On the way in they format
 * floats to text with each column's Formatter, and on the way out they parse text back to floats
 * or booleans. Frequency edits are parsed and clamped to the column's range, and blank edits are
 * cancelled. A committed frequency change writes "true" into the hidden modified column, which
 * then drives the highlight colour in OnCellFormatting and, when a host window and message number
 * are set, a SendMessageW notice to that host.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace MelraTo
{
    /// <summary>
    /// Grid view of the VFD loading for every loading category.
    /// </summary>
    [DefaultMember("Item")]
    public class VFDLoading : LoadingCategoryGridView
    {
        /// <summary>
        /// Read-only text column; GetRowValue skips it so it stays a string while every other entry
        /// becomes a float.
        /// </summary>
        private ExDataGridViewTextBoxColumn m_categoryName;
        /// <summary>
        /// The only user-editable column; OnCellParsing clamps its input to MinValue 1 and MaxValue
        /// 999.9.
        /// </summary>
        private ExDataGridViewTextBoxColumn m_percentFrequency;
        /// <summary>
        /// This column and the next four are read-only calculated values; SetRowValue writes only
        /// these five.
        /// </summary>
        private ExDataGridViewTextBoxColumn m_percentVoltage;
        private ExDataGridViewTextBoxColumn m_percentVFDLoad;
        private ExDataGridViewTextBoxColumn m_percentLoad;
        private ExDataGridViewTextBoxColumn m_stLdkW;
        private ExDataGridViewTextBoxColumn m_stLdkVar;
        /// <summary>
        /// Hidden column holding the modified flag as text: non-empty means modified, empty means
        /// not.
        /// </summary>
        private ExDataGridViewTextBoxColumn m_modified;

        /// <summary>
        /// Used by OnCellValueChanged to notify the host window synchronously about a frequency
        /// edit.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern IntPtr SendMessageW(IntPtr hWnd, uint msg, UIntPtr wParam, IntPtr lParam);

        public VFDLoading()
        {
            //
            // Required for Windows.Forms Class Composition Designer support
            //
            try
            {
                InitializeComponent();
                FilteringEnabled = false;
            }
            catch
            {
                // Releases whatever InitializeComponent already created before the exception
                // propagates to the caller.
                base.Dispose(true);
                throw;
            }
        }

        #region Create and implement three different functions for getting data

        /// <summary>
        /// Set the values of a particular row from an array of object, 
        /// formatting the float values of the calculated columns.
        /// </summary>
        /// <param name="index">
        /// The row index to set the data values
        /// </param>
        /// <param name="value">
        /// The array of object containing the values of the row
        /// </param>
        public override void SetRowValue(int index, object [] value)
        {
            //
            //Make sure the index is pointing to a valid element
            //
            if (index >= 0 && index < RowCount)
            {
                // i indexes both value and the row's cells, so value entries must line up with the
                // columns by position.
                int i = 0;
                foreach (DataGridViewCell cell in Rows[index].Cells)
                {
                    if (i >= value.Length)
                    {
                        // i is not advanced here, so once it reaches value.Length every remaining
                        // cell also takes this branch.
                        continue;
                    }
                    
                    // Only the five calculated columns are written; the category name, frequency
                    // and modified cells keep their current contents.
                    if (i == m_percentVoltage.Index || i == m_percentVFDLoad.Index ||
                        i == m_percentLoad.Index || i == m_stLdkW.Index ||
                        i == m_stLdkVar.Index )
                    {
                        string  cellValue;
                        cellValue = null;

                        ExDataGridViewTextBoxColumn column = (Columns[cell.ColumnIndex] as ExDataGridViewTextBoxColumn);

                        // Only an exact float is formatted; a value of any other type, such as a
                        // double or a string, leaves the cell unchanged.
                        if (value[i].GetType() == typeof(float))
                        {
                            float        floatValue;
                            floatValue = Convert.ToSingle(value[i]);

                            cellValue = string.Format(column.Formatter, floatValue);
                            cell.Value = cellValue;
                        }
                    }

                    i++;
                }
            }
        }
        /// <summary>
        /// Retrieve the array of values in a particular row as an array of floats, 
        /// could served as a persistence data interface for getting the values in a row.
        /// </summary>
        /// <param name="index">
        /// The row index to query the data values
        /// </param>
        /// <param name="value">
        /// The reference to an array of object for containing the values of the row
        /// </param>
        public override void GetRowValue(int index, ref object [] value)
        {
            // The base fills value with the row's cell values; the loop below then turns each one
            // except the category name into a float.
            base.GetRowValue(index, ref value);

            /*************************************************************
            *   This loop takes care of setting values of float type     *
            *   in the array i.e. excluding the first string element     *
            *   representing the category name at the first index.       *
            * ***********************************************************/
            int i = 0;
            foreach (DataGridViewCell cell in Rows[index].Cells)
            {
                if (i == m_categoryName.Index)
                {
                    i++;
                    continue;
                }
                
                string    doubleStr = value[i].ToString();
                float     doubleValue = 0;

                try
                {
                    // Text that is not a number falls through to 0, so "45.5" becomes 45.5f while
                    // the modified column's "true" or "" becomes 0.
                    doubleValue = Single.Parse(doubleStr);
                }
                catch (FormatException)
                {
                }

                value[i] = doubleValue;

                i++;
            }
        }
        /// <summary>
        /// Set the values of a particular column, converting floats and 
        /// flags into their string representation first.
        /// </summary>
        /// <param name="index">
        /// The column index to set the data values
        /// </param>
        /// <param name="value">
        /// The array of object containing the values of the column
        /// </param>
        public override void SetColumnValue(int index, object [] value)
        {
            // The frequency column and the calculated columns share float-to-text formatting; any
            // other column goes to the base unchanged.
            if (index == m_percentFrequency.Index ||
                index == m_percentVoltage.Index ||
                index == m_percentVFDLoad.Index ||
                index == m_percentLoad.Index ||
                index == m_stLdkW.Index ||
                index == m_stLdkVar.Index)
            {
                ExDataGridViewTextBoxColumn column = (Columns[index] as ExDataGridViewTextBoxColumn);

                for (int i = 0; i < RowCount; i++)
                {
                    // Entries that are not floats are passed through untouched.
                    if (value[i].GetType() == typeof(float))
                    {
                        float        floatValue;
                        floatValue = Convert.ToSingle(value[i]);
                        string       cellValue = string.Format(column.Formatter, floatValue);
                        // Overwrites the caller's array in place, so after the call it holds the
                        // formatted strings.
                        value[i] = cellValue;
                    }
                }
            }
            else if ( index == m_modified.Index )
            {
                for (int i = 0; i < RowCount; i++)
                {
                    object       modified = value[i];
                    if (modified.GetType() == typeof(Boolean))
                    {
                        if (Convert.ToBoolean(modified))
                        {
                            // Boolean.ToString gives "True" and false becomes "", which fits the
                            // empty/non-empty test used by GetColumnValue and OnCellFormatting.
                            value[i] = modified.ToString();
                        }
                        else
                        {
                            value[i] = "";
                        }
                    }
                }
            }

            base.SetColumnValue(index, value);
        }
        /// <summary>
        /// Retrieve the values of a particular column, converting the 
        /// frequency into floats and the modified flags into booleans.
        /// </summary>
        /// <param name="index">
        /// The column index to query the data values
        /// </param>
        /// <param name="value">
        /// The reference to an array of object for containing the values of the column
        /// </param>
        public override void GetColumnValue(int index, ref object[] value)
        {
            base.GetColumnValue(index, ref value);

            if (index == m_percentFrequency.Index)
            {
                for (int i = 0; i < RowCount; i++)
                {
                    // Single.Parse has no catch here, so it needs numeric text in every row; edits
                    // get that text from OnCellParsing and loaded values from SetColumnValue.
                    float dblValue = Single.Parse(value[i].ToString());
                    value[i] = dblValue;
                }
            }
            else if (index == m_modified.Index)
            {
                for (int i = 0; i < RowCount; i++)
                {
                    // Any non-empty text reads back as true, so both "true" from an edit and
                    // "True" from SetColumnValue give true.
                    if (String.IsNullOrEmpty(value[i].ToString()))
                    {
                        value[i] = false;
                    }
                    else
                    {
                        value[i] = true;
                    }
                }
            }
        }

        #endregion Create and implement three different functions for getting data

        #region Provides getter interface that is very useful to verification classes

        /// <summary>
        /// These read-only accessors expose the column objects so outside code can compare their
        /// Index with row and column positions.
        /// </summary>
        public ExDataGridViewTextBoxColumn CategoryName
        {
            get
            {
                return m_categoryName;
            }
        }

        public ExDataGridViewTextBoxColumn PercentFrequency
        {
            get
            {
                return m_percentFrequency;
            }
        }

        public ExDataGridViewTextBoxColumn PercentVoltage
        {
            get
            {
                return m_percentVoltage;
            }
        }

        public ExDataGridViewTextBoxColumn PercentVFDLoad
        {
            get
            {
                return m_percentVFDLoad;
            }
        }

        public ExDataGridViewTextBoxColumn PercentLoad
        {
            get
            {
                return m_percentLoad;
            }
        }

        public ExDataGridViewTextBoxColumn StLdkW
        {
            get
            {
                return m_stLdkW;
            }
        }

        public ExDataGridViewTextBoxColumn StLdkVar
        {
            get
            {
                return m_stLdkVar;
            }
        }

        public ExDataGridViewTextBoxColumn Modified
        {
            get
            {
                return m_modified;
            }
        }

        #endregion Provides getter interface that is very useful to verification classes

        #region Overrides base class functions for implementing special validation actions
        protected override void OnCellValidating(DataGridViewCellValidatingEventArgs e)
        {
            // A blank frequency is not committed: CancelEdit restores the cell's previous value,
            // and base validation is skipped for that case.
            if( m_percentFrequency.Index == e.ColumnIndex &&
                String.IsNullOrEmpty( e.FormattedValue.ToString() ) )
            {
                CancelEdit();
            }
            else
            {
                base.OnCellValidating(e);
            }
        }

        protected override void OnCellValueChanged(System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            if( m_percentFrequency.Index == e.ColumnIndex )
            {
                // Writing to the modified cell raises OnCellValueChanged again, but for the
                // modified column, so this branch does not repeat.
                this[m_modified.Index, e.RowIndex].Value = "true";
                // The notice is sent only when the base supplies a host control and a positive
                // message number.
                if( m_hHost != null && m_wmUser > 0 )
                {
                    // The row goes in wParam and the column in lParam; SendMessageW returns only
                    // after the host's window procedure has handled the message.
                    SendMessageW( m_hHost.Handle, m_wmUser, new UIntPtr( (ulong) e.RowIndex ), new IntPtr( e.ColumnIndex ) );
                }
            }

            base.OnCellValueChanged(e);
        }

        protected override void OnCellParsing(DataGridViewCellParsingEventArgs e)
        {
			if (m_percentFrequency.Index == e.ColumnIndex)
			{
				float doubleValue;
				string cellValue, formatted;
				object tempValue = e.Value;
				cellValue = null;
				if (tempValue != null)
				{
					cellValue = tempValue.ToString();
				}
				// Empty or null input is treated as "0", which the clamp below then raises to
				// MinValue 1.
				if (String.IsNullOrEmpty(cellValue))
				{
					cellValue = "0";
				}
				try
				{
					// Parsing uses the current culture; unparsable text becomes 0 and is then
					// clamped like empty input.
					doubleValue = Single.Parse(cellValue);
				}
				catch (FormatException)
				{
					doubleValue = 0;
				}

				// Example: 1200 becomes 999.9 and 0.5 becomes 1; values already within range are
				// kept.
				if (doubleValue > m_percentFrequency.MaxValue)
				{
					doubleValue = (float)m_percentFrequency.MaxValue;
				}
				else if (doubleValue < m_percentFrequency.MinValue)
				{
					doubleValue = (float)m_percentFrequency.MinValue;
				}
				formatted = string.Format(m_percentFrequency.Formatter, doubleValue);
				// Replaces the value only when the formatted text differs (ignoring case);
				// ParsingApplied tells the grid to take e.Value as already parsed.
				if (String.Compare(cellValue, formatted, true) != 0)
				{
					e.Value = formatted;
					e.ParsingApplied = true;
				}
			}
			base.OnCellParsing(e);
        }

        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            // Changed-data highlighting is skipped entirely unless m_displayChangedData is set,
            // and for header cells, which have no row.
            if (!m_displayChangedData || e.RowIndex < 0)
            {
                base.OnCellFormatting(e);
                return;
            }

            // The row counts as modified when its hidden flag cell holds non-empty text.
            object modify = this[m_modified.Index, e.RowIndex].Value;
            bool modified = (modify != null && !String.IsNullOrEmpty(modify.ToString()));

            // Only the frequency cell of a modified row gets VerifyColor, both normally and when
            // selected; the calculated columns keep their default style.
            if (m_percentFrequency.Index == e.ColumnIndex && modified)
            {
                Color color = VerifyColor;
                e.CellStyle.ForeColor = color;
                color = VerifyColor;
                e.CellStyle.SelectionForeColor = color;
            }
            base.OnCellFormatting(e);
        }

        internal override void OnEditingControlLostFocusByExternal(ExDataGridViewCellValidatingEventArgs e)
        {
            // Applies the same blank-frequency cancel as OnCellValidating when the editing control
            // loses focus to something outside the grid.
            if (m_percentFrequency.Index == e.ColumnIndex && string.IsNullOrEmpty(e.FormattedValue.ToString()))
            {
                CancelEdit();
            }
            else
            {
                base.OnEditingControlLostFocusByExternal(e);
            }
        }
        #endregion Overrides base class functions for implementing special validation actions

        #region Windows Form Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        [HandleProcessCorruptedStateExceptions()]
        protected override void Dispose(bool disposing)
        {
            // The disposing path releases the designer container first; the finally block still
            // runs base.Dispose(true) if that call throws.
            if( disposing )
            {
    try
    {
                if(components != null)
                {
                    components.Dispose();
                }
    }
    finally
    {
                base.Dispose(true);
    }
                return;
            }
            // On the finalizer path only the base cleanup runs, and managed components are not
            // touched.
            base.Dispose( false );
        }

        /// <summary>
        /// This method is synthesized by .NET auto generator, it contains all the codes
        /// which have initialized all the GUI components, the style of every control and
        /// also registered event handlers, it is very important and not to be modified.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_categoryName = new MelraTo.ExDataGridViewTextBoxColumn();
            this.m_percentFrequency = new MelraTo.ExDataGridViewTextBoxColumn();
            this.m_percentVoltage = new MelraTo.ExDataGridViewTextBoxColumn();
            this.m_percentVFDLoad = new MelraTo.ExDataGridViewTextBoxColumn();
            this.m_percentLoad = new MelraTo.ExDataGridViewTextBoxColumn();
            this.m_stLdkW = new MelraTo.ExDataGridViewTextBoxColumn();
            this.m_stLdkVar = new MelraTo.ExDataGridViewTextBoxColumn();
            this.m_modified = new MelraTo.ExDataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // CategoryName
            // 
            this.m_categoryName.HeaderText = "Loading Category";
            this.m_categoryName.HeaderCell.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_categoryName.MaxInputLength = 120;
            this.m_categoryName.Name = "m_categoryName";
            this.m_categoryName.ReadOnly = true;
            this.m_categoryName.ToolTipText = "Category Name";
            this.m_categoryName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_categoryName.Width = 108;
            // 
            // m_percentFrequency
            // 
            this.m_percentFrequency.HeaderText = "% Freq";
            this.m_percentFrequency.HeaderCell.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_percentFrequency.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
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
            this.m_percentVoltage.HeaderCell.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_percentVoltage.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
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
            this.m_percentVFDLoad.HeaderCell.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_percentVFDLoad.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_percentVFDLoad.MaxInputLength = 16;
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
            this.m_percentLoad.HeaderCell.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_percentLoad.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_percentLoad.MaxInputLength = 16;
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
            this.m_stLdkW.HeaderCell.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_stLdkW.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_stLdkW.MaxInputLength = 16;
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
            this.m_stLdkVar.HeaderCell.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_stLdkVar.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_stLdkVar.MaxInputLength = 16;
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
            // AllowUserToAddRows
            // 
            this.AllowUserToAddRows = false;
            this.AllowUserToDeleteRows = false;
            this.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_categoryName,
            this.m_percentFrequency,
            this.m_percentVoltage,
            this.m_percentVFDLoad,
            this.m_percentLoad,
            this.m_stLdkW,
            this.m_stLdkVar,
            this.m_modified});
            this.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.MultiSelect = false;
            this.Name = "PhaseAdapterEqvLoad";
            this.RowHeadersVisible = true;
            this.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.RowHeaderSelect;
            this.RowCount = NUMBER_OF_LOADING_CATEGORIES;
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
        #endregion
    }
}
