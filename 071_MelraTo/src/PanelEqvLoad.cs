/*
 * Shows one row per loading category with an editable percent loading, the resulting kW and kvar,
 * and a hidden modified flag. The owner pushes data in through SetRowValue and SetColumnValue and
 * reads it back with GetColumnValue. Those methods convert the percent column between floats and
 * formatted text, and the modified column between bools and text. When the user edits a percent
 * cell, the parsing handler clamps and reformats it, the row is flagged as modified, and a message
 * naming the row and column is sent to the host window. Flagged rows can then have their percent
 * text drawn in VerifyColor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.InteropServices;

namespace MelraTo
{
    /// <summary>
    /// Grid of percent loading and resulting load per loading category for a panel equivalent load.
    /// </summary>
    [DefaultMemberAttribute("Item")]
    public class PanelEqvLoad : LoadingCategoryGridView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null; 

        /// <summary>
        /// InitializeComponent adds these columns to the grid in this order, so their Index values
        /// are the positions the row and column accessors below compare against.
        /// </summary>
        private ExDataGridViewTextBoxColumn m_categoryName;
        private ExDataGridViewTextBoxColumn m_percentLoading;
        private ExDataGridViewTextBoxColumn m_loadkW;
        private ExDataGridViewTextBoxColumn m_loadkVar;
        /// <summary>
        /// Hidden column in which empty text means the row is unchanged and any non-empty text
        /// means its percent was edited.
        /// </summary>
        private ExDataGridViewTextBoxColumn m_modified;

        /// <summary>
        /// Notifies the host window synchronously whenever a percent loading cell changes.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern IntPtr SendMessageW(IntPtr hWnd, uint msg, UIntPtr wParam, IntPtr lParam);

        public PanelEqvLoad()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Copies only the kW and kvar entries of value into the row. The array is indexed by
        /// column, so entries for the name, percent and modified columns are ignored, and a shorter
        /// array leaves the later cells untouched. A row index outside 0 to RowCount-1 does
        /// nothing.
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
                        // With the designer column order, kW is column 2 and kvar column 3, so
                        // only value[2] and value[3] are ever written.
                        if ((col == m_loadkW.Index) || (col == m_loadkVar.Index))
                                cell.Value = value[col];
                    }

                    col ++;
                }
            }
        }


        /// <summary>
        /// Rewrites the caller's array in place before the base class stores it. Floats in the
        /// percent column become text through the column Formatter, and bools in the modified
        /// column become "True" or an empty string; entries of other types pass through unchanged.
        /// value needs at least RowCount entries because every row is read.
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
                            // False becomes an empty string because GetColumnValue and
                            // OnCellFormatting treat only empty text as unmodified.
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
        /// Reverses SetColumnValue after the base class has filled value. Percent text is parsed
        /// back to float, and modified text becomes true unless it is empty, so both "True" and the
        /// "true" written by OnCellValueChanged read as true.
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
                        // float.Parse uses the current culture, so the stored text must be
                        // Formatter output from that same culture.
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
        public ExDataGridViewTextBoxColumn LoadkW
        {
            get
            {
                return m_loadkW;
            }
        }
        public ExDataGridViewTextBoxColumn LoadkVar
        {
            get
            {
                return m_loadkVar;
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
        /// An empty percent entry cancels the edit, so the cell keeps its previous value and the
        /// base validation is skipped.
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
                // Flags the row so that OnCellFormatting recolours it and GetColumnValue reports
                // it as modified.
                this[m_modified.Index, e.RowIndex].Value = "true";

                IWin32Window wnd = this.m_hHost;
                if ((wnd != null) && (this.m_wmUser > 0))
                {
                    IntPtr hWnd = wnd.Handle;
                    long col = e.ColumnIndex;
                    UInt64 row = (UInt64)e.RowIndex;
                    // The message id m_wmUser comes from the base class. wParam carries the row
                    // index and lParam the column index, and nothing is sent until both a host
                    // window and a positive id are set.
                    SendMessageW(hWnd, this.m_wmUser, new UIntPtr(row), new IntPtr(col));
                }
            }

            base.OnCellValueChanged(e);
        }

        // Limit the numeric range ...
        protected override void OnCellParsing(DataGridViewCellParsingEventArgs e)
        {
            // Empty input is treated as 0, values above MaxValue (999.9 here) are clamped to it,
            // and the result is rewritten through the column Formatter. For example, typing 1500
            // yields the formatted text of 999.9.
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
                // Input that already matches its formatted form, ignoring case, is left to the
                // default parsing. Otherwise the replacement text is stored, and ParsingApplied
                // tells the grid to use e.Value as given.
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
                // Looks up the row's modified flag for every formatted cell in a data row. Only the percent
                // loading cell is recoloured, using VerifyColor for both normal and selected text.
                Object value = (e.RowIndex >= 0) ? this[m_modified.Index, e.RowIndex].Value : null;
                bool bModified = false;
                if (value != null)
                {
                    bool bValue = (String.IsNullOrEmpty(value.ToString())) ? false : true;
                    bModified = bValue;
                }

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
        /// Applies the same empty-percent rule when the editing control loses focus to something
        /// outside the grid: the edit is cancelled instead of the event being passed on.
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
            this.m_loadkW = new MelraTo.ExDataGridViewTextBoxColumn();
            this.m_loadkVar = new MelraTo.ExDataGridViewTextBoxColumn();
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
            this.m_categoryName.Width = 175;
            // 
            // m_percentLoading
            // 
            this.m_percentLoading.HeaderText = "% Loading";
            this.m_percentLoading.HeaderCell.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_percentLoading.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_percentLoading.MaxInputLength = 5;
            this.m_percentLoading.Name = "m_percentLoading";
            this.m_percentLoading.ToolTipText = "Load  percent  for  equivalent  load based on equivalent  rated connected load.";
            this.m_percentLoading.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_percentLoading.Width = 100;
            this.m_percentLoading.AllowText = false;
            this.m_percentLoading.IntegerOnly = false;
            this.m_percentLoading.DecLen = 1;
            this.m_percentLoading.MaxValue = 999.9F;
            // 
            // m_loadkW
            // 
            this.m_loadkW.HeaderText = "kW";
            this.m_loadkW.HeaderCell.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_loadkW.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_loadkW.MaxInputLength = 16;
            this.m_loadkW.Name = "m_loadkW";
            this.m_loadkW.ReadOnly = true;
            this.m_loadkW.ToolTipText = "Load kW";
            this.m_loadkW.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_loadkW.Width = 80;
            // 
            // m_loadkVar
            // 
            this.m_loadkVar.HeaderText = "kvar";
            this.m_loadkVar.HeaderCell.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_loadkVar.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_loadkVar.MaxInputLength = 16;
            this.m_loadkVar.Name = "m_loadkVar";
            this.m_loadkVar.ReadOnly = true;
            this.m_loadkVar.ToolTipText = "Load kvar";
            this.m_loadkVar.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_loadkVar.Width = 80;
            // 
            // m_modified
            // 
            this.m_modified.HeaderText = "modified";
            this.m_modified.Name = "m_modified";
            this.m_modified.ReadOnly = true;
            this.m_modified.Visible = false;
            this.m_modified.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // PanelEqvLoad
            // 
            this.AllowUserToAddRows = false;
            this.AllowUserToDeleteRows = false;
            this.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_categoryName,
            this.m_percentLoading,
            this.m_loadkW,
            this.m_loadkVar,
            this.m_modified});
            this.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.MultiSelect = false;
            this.Name = "PanelEqvLoad";
            this.RowHeadersVisible = true;
            this.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.RowHeaderSelect;
            this.RowCount = LoadingCategoryGridView.NUMBER_OF_LOADING_CATEGORIES;
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}
		#endregion
	}
}
