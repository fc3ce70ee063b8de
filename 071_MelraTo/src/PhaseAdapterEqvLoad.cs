/*
 * Holds one row per loading category with an editable percent loading, a hidden modified flag, and
 * two read-only kW and kvar pairs whose tooltips label them constant power and constant impedance.
 * Data enters through SetRowValue, which fills only the four load cells, and through
 * SetColumnValue. GetColumnValue returns the percent column as floats and the modified column as
 * bools. Editing a percent cell clamps and reformats the entry, flags the row, and sends a message
 * with the row and column to the host window. Flagged rows can show their percent in VerifyColor,
 * and filtering is switched off once the columns are built.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Reflection;

using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace MelraTo
{
    /// <summary>
    /// Grid of percent loading and resulting load per loading category for a phase adapter equivalent load.
    /// </summary>
    [DefaultMemberAttribute("Item")]
    public class PhaseAdapterEqvLoad : LoadingCategoryGridView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Added to the grid in this order, so the m_mtrLd pair sits at columns 2 and 3, the m_stLd
        /// pair at 4 and 5, and the modified flag at 6.
        /// </summary>
        private ExDataGridViewTextBoxColumn m_categoryName;
        private ExDataGridViewTextBoxColumn m_percentLoading;
        private ExDataGridViewTextBoxColumn m_mtrLdkW;
        private ExDataGridViewTextBoxColumn m_mtrLdkVar;
        private ExDataGridViewTextBoxColumn m_stLdkW;
        private ExDataGridViewTextBoxColumn m_stLdkVar;
        /// <summary>
        /// Hidden column in which empty text means unchanged and any other text means the percent
        /// was edited.
        /// </summary>
        private ExDataGridViewTextBoxColumn m_modified;

        /// <summary>
        /// Sends the change notification to the host window and waits for it to be handled.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern IntPtr SendMessageW(IntPtr hWnd, uint msg, UIntPtr wParam, IntPtr lParam);

        public PhaseAdapterEqvLoad()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Disable filtering enabled for this combination
            FilteringEnabled = false;
        }

        /// <summary>
        /// Writes only the four load cells from value, which is indexed by column; with the
        /// designer order that is value[2] through value[5]. Other entries, and cells beyond
        /// value.Length, are left alone. An index outside 0 to RowCount-1 does nothing.
        /// </summary>
        public override void SetRowValue(int index, Object[] value)
        {
            int col = 0;

            if ((index >= 0) && (index < this.RowCount))
            {
                foreach (DataGridViewCell cell in this.Rows[index].Cells)
                {
                    if (col < value.Length)
                    {
                        if ((col == m_mtrLdkW.Index) || (col == m_mtrLdkVar.Index)
                            || (col == m_stLdkW.Index) || (col == m_stLdkVar.Index))
                                cell.Value = value[col];
                    }

                    col ++;
                }
            }
        }


        /// <summary>
        /// Rewrites the caller's array in place before handing it to the base class. Percent floats
        /// become Formatter text and modified bools become "True" or an empty string; other
        /// columns, and entries of other types, pass through unchanged. The array needs at least
        /// RowCount entries since every row is read.
        /// </summary>
        public override void SetColumnValue(int index, Object[] value)
        {
            int row;
            
            if (index == m_percentLoading.Index)
            { 
                row = 0;
                
                if (row < this.RowCount)
                {
                    do 
                    {
                        Object iValue = value[row];

                        if (iValue.GetType() == typeof(float))
                        {
                            String formattedValue = String.Format(m_percentLoading.Formatter, Convert.ToSingle(iValue));

                            value[row] = formattedValue;
                        }

                        row ++;

                    } while (row < this.RowCount);
                }
            }
            else if (index == m_modified.Index)
            {
                row = 0;

                if (row < this.RowCount)
                {
                    do 
                    {
                        Object iValue = value[row];

                        if (iValue.GetType() == typeof(bool))
                        {
                            // An empty string is the only unmodified marker the rest of this class
                            // recognises.
                            if (Convert.ToBoolean(iValue) == true)
                                value[row] = iValue.ToString();

                            else value[row] = "";
                        }

                        row ++;

                    } while (row < this.RowCount);
                }

            }
            base.SetColumnValue(index, value);
        }

        /// <summary>
        /// Runs after the base class has filled value and converts it back: percent text to float,
        /// and modified text to true unless empty. For example, a stored "True" or "true" both
        /// return true, and "" returns false.
        /// </summary>
        public override void GetColumnValue(int index, ref Object[] value)
        {
            base.GetColumnValue(index, ref value);

            if (index == m_percentLoading.Index)
            { 
                int row = 0;
                
                if (row < this.RowCount)
                {
                    do 
                    {
                        // float.Parse uses the current culture, so the stored text must come from
                        // Formatter output in that same culture.
                        float result = float.Parse(value[row].ToString());

                        value[row] = result;
                        
                        row ++;

                    } while (row < this.RowCount);
                }
            }
            else if (index == m_modified.Index)
            {
                int row = 0;

                if (row < this.RowCount)
                {
                    do 
                    {
                        if (String.IsNullOrEmpty(value[row].ToString()))   
                            value[row] = false;

                        else value[row] = true;

                        row ++;

                    } while (row < this.RowCount);
                }

            }
        }

        //
        // Event Relay Props
        //
        public ExDataGridViewTextBoxColumn CategoryName
        {
            get
            {
                return m_categoryName;
            }
        }
        public ExDataGridViewTextBoxColumn PercentLoading
        {
            get
            {
                return m_percentLoading;
            }
        }
        public ExDataGridViewTextBoxColumn MtrLdkW
        {
            get
            {
                return m_mtrLdkW;
            }
        }
        public ExDataGridViewTextBoxColumn MtrLdkVar
        {
            get
            {
                return m_mtrLdkVar;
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

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary> 
		protected override void Dispose( bool disposing ) 
		{ 
			if( disposing ) 
			{
                // The finally makes the base disposal run even if disposing the container throws.
                try
                {
			        if(null != components) 
				        components.Dispose();
                }

                finally
                {
                    base.Dispose( disposing );
                }
			}  

			else base.Dispose( disposing ); 
		} 

        /// <summary>
        /// For an empty percent entry, CancelEdit restores the previous value and the base
        /// validation is not run.
        /// </summary>
        protected override void OnCellValidating(DataGridViewCellValidatingEventArgs e)
        {
            if ((m_percentLoading.Index == e.ColumnIndex) && (String.IsNullOrEmpty(e.FormattedValue.ToString())))
                this.CancelEdit();

            else
            {
                base.OnCellValidating(e);
            }
        }

        protected override void OnCellValueChanged(DataGridViewCellEventArgs e)
        {

            if (m_percentLoading.Index == e.ColumnIndex)
            {
                // Stored as the text "true", which GetColumnValue and OnCellFormatting treat as
                // modified, just like the "True" written by SetColumnValue.
                this[m_modified.Index, e.RowIndex].Value = "true";

                IWin32Window wnd = this.m_hHost;
                // Notification needs both a host window and a positive message id from the base
                // class. wParam is the row index and lParam the column index.
                if ((wnd != null) && (this.m_wmUser > 0))
                {
                    IntPtr hWnd = wnd.Handle;
                    long col = e.ColumnIndex;
                    UInt64 row = (UInt64)e.RowIndex;
                    SendMessageW(hWnd, this.m_wmUser, new UIntPtr(row), new IntPtr(col));
                }
            }

            base.OnCellValueChanged(e);
        }

        // Limit the numeric range ...
        protected override void OnCellParsing(DataGridViewCellParsingEventArgs e)
        {
            // Blank input becomes "0". A value such as 1500 exceeds MaxValue 999.9 and is replaced
            // by the formatted 999.9. Input already equal to its formatted form is left to the
            // base parser.
            if (e.ColumnIndex == m_percentLoading.Index)
            {
                Object value = e.Value;
                String text = null;

                if (value != null)
                    text = value.ToString();
                    
                if (String.IsNullOrEmpty(text))
                    text = "0";

                float iValue = float.Parse(text);
                if (iValue > m_percentLoading.MaxValue)
                    iValue = m_percentLoading.MaxValue;

                String expected = String.Format(m_percentLoading.Formatter, iValue);
                // When the text differs from its formatted form, ignoring case, setting
                // ParsingApplied makes the grid store e.Value as given instead of parsing the
                // original input.
                if (String.Compare(text, expected, true) != 0)
                {
                     e.Value = expected;
                     e.ParsingApplied = true; // important to do this...
                }
            }

            base.OnCellParsing(e);
        }

        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            // If we do not want to display changed data, just call the base class method ...

            if (m_displayChangedData == false)
                base.OnCellFormatting(e);

            // OTherwise, check for changed data and handle ...
            else
            {
                // Each formatted cell in a data row looks up its row's modified flag; a header
                // cell (row index -1) is treated as unmodified.
                Object value = (e.RowIndex >= 0) ? this[m_modified.Index, e.RowIndex].Value : null;
                bool bModified = false;
                if (value != null)
                {
                    bool bValue = (String.IsNullOrEmpty(value.ToString())) ? false : true;
                    bModified = bValue;
                }

                // Only the percent cell of a flagged row changes colour, for both normal and
                // selected text.
                if ((m_percentLoading.Index == e.ColumnIndex) && bModified)
                {
                    Color c = this.VerifyColor;
                    e.CellStyle.ForeColor = c;
                    Color ctemp = this.VerifyColor;
                    e.CellStyle.SelectionForeColor = ctemp;
                }

                base.OnCellFormatting(e);
            }
        }

        /// <summary>
        /// Applies the same empty-percent rule as OnCellValidating when the editor loses focus to
        /// something outside the grid.
        /// </summary>
        internal override void OnEditingControlLostFocusByExternal(ExDataGridViewCellValidatingEventArgs e)
        {
            if ((m_percentLoading.Index == e.ColumnIndex) && (String.IsNullOrEmpty(e.FormattedValue.ToString())))
                this.CancelEdit();

            else
            {
                base.OnEditingControlLostFocusByExternal(e);

            }
        }

        #region Windows Form Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.m_categoryName = new MelraTo.ExDataGridViewTextBoxColumn();
            this.m_percentLoading = new MelraTo.ExDataGridViewTextBoxColumn();
            this.m_mtrLdkW = new MelraTo.ExDataGridViewTextBoxColumn();
            this.m_mtrLdkVar = new MelraTo.ExDataGridViewTextBoxColumn();
            this.m_stLdkW = new MelraTo.ExDataGridViewTextBoxColumn();
            this.m_stLdkVar = new MelraTo.ExDataGridViewTextBoxColumn();
            this.m_modified = new MelraTo.ExDataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // m_categoryName
            // 
            this.m_categoryName.HeaderText = "Loading Category";
            this.m_categoryName.HeaderCell.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_categoryName.MaxInputLength = 120;
            this.m_categoryName.Name = "m_categoryName";
            this.m_categoryName.ReadOnly = true;
            this.m_categoryName.ToolTipText = "Category Name";
            this.m_categoryName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_categoryName.Width = 120;
            // 
            // m_percentLoading
            // 
            this.m_percentLoading.HeaderText = "% Loading";
            this.m_percentLoading.HeaderCell.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_percentLoading.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_percentLoading.MaxInputLength = 5;
            this.m_percentLoading.Name = "m_percentLoading";
            this.m_percentLoading.ToolTipText = "Load  percent for equivalent load based on equivalent rated connected load.";
            this.m_percentLoading.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_percentLoading.Width = 80;
            this.m_percentLoading.AllowText = false;
            this.m_percentLoading.IntegerOnly = false;
            this.m_percentLoading.DecLen = 1;
            this.m_percentLoading.MaxValue = 999.9F;
            // 
            // m_mtrLdkW
            // 
            this.m_mtrLdkW.HeaderText = "kW";
            this.m_mtrLdkW.HeaderCell.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_mtrLdkW.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_mtrLdkW.MaxInputLength = 16;
            this.m_mtrLdkW.Name = "m_mtrLdkW";
            this.m_mtrLdkW.ReadOnly = true;
            this.m_mtrLdkW.ToolTipText = "Constant Power kW";
            this.m_mtrLdkW.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_mtrLdkW.Width = 54;
            // 
            // m_mtrLdkVar
            // 
            this.m_mtrLdkVar.HeaderText = "kvar";
            this.m_mtrLdkVar.HeaderCell.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_mtrLdkVar.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_mtrLdkVar.MaxInputLength = 16;
            this.m_mtrLdkVar.Name = "m_mtrLdkVar";
            this.m_mtrLdkVar.ReadOnly = true;
            this.m_mtrLdkVar.ToolTipText = "Constant Power kvar";
            this.m_mtrLdkVar.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_mtrLdkVar.Width = 54;
            // 
            // m_stLdkW
            // 
            this.m_stLdkW.HeaderText = "kW";
            this.m_stLdkW.HeaderCell.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_stLdkW.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_stLdkW.MaxInputLength = 16;
            this.m_stLdkW.Name = "m_stLdkW";
            this.m_stLdkW.ReadOnly = true;
            this.m_stLdkW.ToolTipText = "Constant Impedance kW";
            this.m_stLdkW.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_stLdkW.Width = 54;
            // 
            // m_stLdkVar
            // 
            this.m_stLdkVar.HeaderText = "kvar";
            this.m_stLdkVar.HeaderCell.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_stLdkVar.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_stLdkVar.MaxInputLength = 16;
            this.m_stLdkVar.Name = "m_mtrLdkVar";
            this.m_stLdkVar.ReadOnly = true;
            this.m_stLdkVar.ToolTipText = "Constant Impedance kvar";
            this.m_stLdkVar.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_stLdkVar.Width = 54;
            // 
            // m_modified
            // 
            this.m_modified.HeaderText = "modified";
            this.m_modified.Name = "m_modified";
            this.m_modified.ReadOnly = true;
            this.m_modified.Visible = false;
            this.m_modified.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // PhaseAdapterEqvLoad
            // 
            this.AllowUserToAddRows = false;
            this.AllowUserToDeleteRows = false;
            this.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_categoryName,
            this.m_percentLoading,
            this.m_mtrLdkW,
            this.m_mtrLdkVar,
            this.m_stLdkW,
            this.m_stLdkVar,
            this.m_modified});
            this.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.MultiSelect = false;
            this.Name = "PhaseAdapterEqvLoad";
            this.RowHeadersVisible = true;
            this.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.RowHeaderSelect;
            this.RowCount = LoadingCategoryGridView.NUMBER_OF_LOADING_CATEGORIES;
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}
		#endregion
	}
}
