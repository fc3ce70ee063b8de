using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;

namespace MelraTo
{
/// <summary>
/// This Grid view control is for displaying and editing equivalent loading category.
/// </summary>
[DefaultMember("Item")]
public class PanelEqvLoad : LoadingCategoryGridView
{
    /// <summary>
    /// This constructor.
    /// </summary>
    public PanelEqvLoad()
    {
        
        // This call is required by the Windows.Forms Designer.
        InitializeComponent();

    }

    #region Public Methods
    /// <summary>
    /// This function displays or stores data.
    /// </summary>
    /// <param name="bSaveAndValidate"> TRUE to save/store data, FALSE to initialize/display data</param>
    /// <param name="value"> Equivalent load percent values</param>
    /// <param name="modified">flag is set true if the values are modified.</param>
    unsafe public void DDX_DataExchange(bool bSaveAndValidate, float* value, bool *modified)
    {
        int i;
        object[] valueArray = null;
        object[] modifiedArray = null;

        // Both arrays hold one entry per grid row, so the native buffers behind value and modified
        // must each hold at least RowCount elements; no length is passed in, so a shorter buffer
        // is written or read past its end.
        valueArray = new object[RowCount];
        modifiedArray = new object[RowCount];           
        if (bSaveAndValidate)
        {
            if (IsCurrentCellInEditMode)
            {
                // Commits a pending edit first so the value being typed is part of what is read
                // back; without it the last keystrokes would be lost.
                this.EndEdit();
            }
            // GetColumnValue returns floats for this column and bools for the modified column, so
            // the Convert calls below only unbox them.
            this.GetColumnValue(m_percentLoading.Index ,ref valueArray);
            this.GetColumnValue(m_modified.Index ,ref modifiedArray);
            for (i = 0; i < RowCount; i++)
            {
                *(value+i) = Convert.ToSingle(valueArray[i]);
                *(modified + i) = Convert.ToBoolean(modifiedArray[i]);
            }
        }
        else
        {
            for ( i=0 ; i<RowCount ; i++)
            {
                valueArray[i] = *(value + i);
                // The flag is read as a raw byte and any nonzero value counts as true, so a native
                // bool of 1 or any other nonzero byte maps to true.
                modifiedArray[i] = (*((byte*)modified + i) != 0);
            }
            // Notification is switched off while the loaded values are written, so filling the
            // grid from the host is not reported back to the host as user edits. It is restored
            // before the modified column is written, because edits in that column never send a
            // message.
            uint savedWmUser = m_wmUser;
            m_wmUser = 0;
            this.SetColumnValue(m_percentLoading.Index ,valueArray);
            m_wmUser = savedWmUser;
            // Written after the percentages because OnCellValueChanged marks each changed
            // percentage row as modified; writing the host's flags last overwrites those marks
            // with the host's own state.
            this.SetColumnValue(m_modified.Index ,modifiedArray);
            this.Refresh();
        }
    }
    /// <summary>
    /// This function sets the row value in a array.
    /// </summary>
    /// <param name="index"> Row index </param>
    /// <param name="value"> Value array</param>
    public override void SetRowValue(int index ,Object[] value)
    {
        // An out-of-range row is ignored without an error.
        if (index >= 0 && index < RowCount)
        {
            int j=0;
            foreach (DataGridViewCell cell in Rows[index].Cells)
            {
                // Extra cells beyond the supplied array are skipped; only the kW and kvar columns
                // are copied, so the category name, percentage and modified flag are never changed
                // through this path.
                if (j >= value.Length) continue;
                if (j == m_loadkW.Index ||
                    j == m_loadkVar.Index )
                    cell.Value = value[j];
                ++j;
            }
        }
    }
    /// <summary>
    /// This function sets Cell value.
    /// </summary>
    /// <param name="index">Column index</param>
    /// <param name="value"> New value array</param>
    public override void SetColumnValue(int index ,object[] value)
    {
        int i;
        if (index == m_percentLoading.Index)
        {
            // Float entries are turned into the column's formatted text, e.g. 75f with one decimal
            // becomes "75.0". Entries already held as strings pass through unchanged. A null entry
            // throws on GetType.
            for ( i=0 ; i<RowCount ; ++i)
            {
                object val = value[i];
                if ( val.GetType() == typeof(float) )
                {
                    value[i] =  string.Format(this.m_percentLoading.Formatter ,(float) Convert.ToSingle(val));
                }
            }
        }
        else if (index == this.m_modified.Index)
        {
            // A true flag is stored as the text "True" and false as an empty string; the rest of
            // the class only checks whether the text is empty, so any non-empty text means
            // modified.
            for ( i=0 ; i<RowCount ; ++i)
            {
                object val = value[i];
                if ( val.GetType() == typeof(bool) )
                {
                    if ( Convert.ToBoolean(val) == true )           
                        value[i] = val.ToString();
                    else
                        value[i] = "";
                }
            }
        }
        base.SetColumnValue(index ,value);
    }
    /// <summary>
    /// This function gets Cell value.
    /// </summary>
    /// <param name="index">Column index</param>
    /// <param name="value"> Column value arrays.</param>
    public override void GetColumnValue(int index ,ref object[] value) 
    {
        base.GetColumnValue(index ,ref value);
        int i;
        if (index == m_percentLoading.Index)
        {
            for (i = 0; i < RowCount; i++)
            {
                // Cell text must parse as a float; empty or non-numeric text throws here, which is
                // why empty percentage edits are cancelled on validation and on loss of focus.
                float newValue = float.Parse(value[i].ToString());
                value[i] = newValue;
            }
        }
        else if (index == m_modified.Index)
        {
            for (i = 0; i < RowCount; i++)
            {
                // Mirrors SetColumnValue: empty text is false and anything else is true. A null
                // cell value throws on ToString.
                if (string.IsNullOrEmpty(value[i].ToString()))
                    value[i] = false;
                else
                    value[i] = true;
            }
        }
    }
    #endregion Public Methods

    #region Properties
    /// <summary>
    /// Get the Loading category Name Column
    /// </summary>
    public ExDataGridViewTextBoxColumn CategoryName { get { return m_categoryName; } }
    /// <summary>
    /// Get the percent loading percent column
    /// </summary>
    public ExDataGridViewTextBoxColumn PercentLoading { get { return m_percentLoading; } }
    /// <summary>
    /// Get the load power kW column
    /// </summary>
    public ExDataGridViewTextBoxColumn LoadkW { get { return m_loadkW; } }
    /// <summary>
    /// Get the load power kvar Column
    /// </summary>
    public ExDataGridViewTextBoxColumn LoadkVar { get { return m_loadkVar; } }
    /// <summary>
    /// Get the modified column.
    /// This is used for checkig the modification.
    /// </summary>
    public ExDataGridViewTextBoxColumn Modified { get { return m_modified; } }

    #endregion Properties
    
    #region Fields
    private System.ComponentModel.Container components;
    // Columns
    private ExDataGridViewTextBoxColumn m_categoryName;
    private ExDataGridViewTextBoxColumn m_percentLoading;
    private ExDataGridViewTextBoxColumn m_loadkW ;
    private ExDataGridViewTextBoxColumn m_loadkVar ;
    private ExDataGridViewTextBoxColumn m_modified ;
    #endregion Fields

    #region Contents of InitializeComponent()

    #region Methods

    #region Protected Methods
    /// <summary>
    /// Called while a cell is validating.
    /// Cancels the edit when the percent loading cell is left empty.
    /// </summary>
    /// <param name="e"> Validation information for the cell.</param>
    protected override void OnCellValidating(DataGridViewCellValidatingEventArgs e)
    {
        // An empty percentage cancels the edit, so the cell returns to its earlier value instead
        // of being stored as empty text.
        if ( m_percentLoading.Index == e.ColumnIndex  && string.IsNullOrEmpty(e.FormattedValue.ToString()))
        {
            this.CancelEdit();
        }
        else
            base.OnCellValidating(e);
    }
    /// <summary>
    /// Handles event occurs aftercell value is changed.
    /// </summary>
    /// <param name="e"> Cell event argument.</param>
    unsafe protected override void OnCellValueChanged(DataGridViewCellEventArgs e)
    {
        if ( e.ColumnIndex == m_percentLoading.Index  )
        {
            // Marks the row as edited for OnCellFormatting and for the modified flags returned to
            // the host.
            this[m_modified.Index,e.RowIndex].Value = "true";
            IWin32Window hostwindow = m_hHost;
            // A zero message number means notification is off, as during DDX_DataExchange loading;
            // the row index travels as wParam and the column index as lParam.
            if( hostwindow!= null && m_wmUser > 0)
                Module1.SendMessageW((HWND__*)((hostwindow.Handle).ToPointer()) , m_wmUser , (uint)e.RowIndex,e.ColumnIndex);
        }

        base.OnCellValueChanged(e);
    }
    /// <summary>
    /// Handles the event occurs before the value is changed.
    /// </summary>
    /// <param name="e"> cell event argument.</param>
    protected override void OnCellParsing(DataGridViewCellParsingEventArgs e)
    {
        if( e.ColumnIndex == m_percentLoading.Index )
        {
            object value = e.Value;
            string strValue = null ;
            if (value != null)
            {
                strValue = value.ToString();
            }
            // Empty input is treated as 0, and values above MaxValue are capped, e.g. 1200 becomes
            // 999.9. Nothing raises negative values. Text that is not a number still throws from
            // float.Parse.
            if(string.IsNullOrEmpty(strValue))
                strValue = "0";    
            float percentage = float.Parse(strValue);
            if (percentage > m_percentLoading.MaxValue) percentage = m_percentLoading.MaxValue;         
            string formattedValue = string.Format(m_percentLoading.Formatter ,percentage);
            // The formatted text replaces the input only when it differs ignoring case, e.g. "75"
            // becomes "75.0", so the stored cell text always has the column's format.
            if (String.Compare(strValue, formattedValue, true) != 0)
            {
                e.Value = formattedValue;
                e.ParsingApplied = true;
            }             
        }
        base.OnCellParsing(e);
    }
    /// <summary>
    /// Handles the event occurs formatting the cell value.
    /// </summary>
    /// <param name="e"> Cell evnt argument</param>
    protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
    {
        // Highlighting is off, or the cell is a header cell, so it keeps its default colors.
        if (m_displayChangedData == false || e.RowIndex < 0)
        {
            base.OnCellFormatting(e);
            return;
        }
        object verify = this[m_modified.Index, e.RowIndex].Value;
        bool Modified = false;
        if (verify != null)
        {
            Modified = !string.IsNullOrEmpty(verify.ToString());
        }
        // Only the percentage cell of a modified row is colored, and selected cells use the same
        // color.
        if (m_percentLoading.Index == e.ColumnIndex && Modified == true)
        {
            Color verifyColor = this.VerifyColor;
            e.CellStyle.ForeColor = verifyColor;
            e.CellStyle.SelectionForeColor = verifyColor;
        }
        base.OnCellFormatting(e);
    }
    /// <summary>
    ///This checks the modified value is saved automatically when the current cell is lost focused.
    /// </summary>
    /// <param name="e"> Cell event argument</param> 
    internal override void OnEditingControlLostFocusByExternal(ExDataGridViewCellValidatingEventArgs e)
    {
        // Same rule as OnCellValidating, for focus leaving the editor to another control.
        if ( m_percentLoading.Index == e.ColumnIndex && string.IsNullOrEmpty(e.FormattedValue.ToString()))
        {
            CancelEdit();
        }
        else
            base.OnEditingControlLostFocusByExternal(e);
    }
    #endregion Protected Methods
    
    #region Private Methods
    #region Component Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.m_categoryName = new ExDataGridViewTextBoxColumn();
        this.m_percentLoading = new ExDataGridViewTextBoxColumn();
        this.m_loadkW = new ExDataGridViewTextBoxColumn();
        this.m_loadkVar = new ExDataGridViewTextBoxColumn();
        this.m_modified = new ExDataGridViewTextBoxColumn();
        ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
        //
        // m_categoryName
        //
        this.m_categoryName.HeaderText = "Loading Category";
        this.m_categoryName.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;       
        this.m_categoryName.MaxInputLength = ((int)(120));
        this.m_categoryName.Name = "m_categoryName";
        this.m_categoryName.ReadOnly = true;
        this.m_categoryName.ToolTipText = "Category Name";
        this.m_categoryName.SortMode = DataGridViewColumnSortMode.NotSortable;
        this.m_categoryName.Width = 175;
        //
        // m_percentLoading
        //
        this.m_percentLoading.HeaderText = "% Loading";
        this.m_percentLoading.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
        this.m_percentLoading.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        this.m_percentLoading.MaxInputLength = ((int)(5));
        this.m_percentLoading.Name = "m_percentLoading";
        this.m_percentLoading.ToolTipText = "Load  percent  for  equivalent  load based on equivalent  rated connected load.";
        this.m_percentLoading.SortMode = DataGridViewColumnSortMode.NotSortable;
        this.m_percentLoading.Width = 100;
        this.m_percentLoading.AllowText = false;
        this.m_percentLoading.IntegerOnly = false;
        this.m_percentLoading.DecLen = 1;
        this.m_percentLoading.MaxValue = 999.9f;
        //
        // m_loadkW
        //
        this.m_loadkW.HeaderText = "kW";
        this.m_loadkW.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
        this.m_loadkW.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        this.m_loadkW.MaxInputLength = ((int)(16));
        this.m_loadkW.Name = "m_loadkW";
        this.m_loadkW.ReadOnly = true;
        this.m_loadkW.ToolTipText = "Load kW";
        this.m_loadkW.SortMode = DataGridViewColumnSortMode.NotSortable;
        this.m_loadkW.Width = 80;
        //
        // m_loadkVar
        //
        this.m_loadkVar.HeaderText = "kvar";
        this.m_loadkVar.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
        this.m_loadkVar.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        this.m_loadkVar.MaxInputLength = ((int)(16));
        this.m_loadkVar.Name = "m_loadkVar";
        this.m_loadkVar.ReadOnly = true;
        this.m_loadkVar.ToolTipText = "Load kvar";
        this.m_loadkVar.SortMode = DataGridViewColumnSortMode.NotSortable;
        this.m_loadkVar.Width = 80;        
        //
        // m_modified
        //
        this.m_modified.HeaderText = "modified";
        this.m_modified.Name = "m_modified";
        this.m_modified.ReadOnly = true;
        this.m_modified.Visible = false;
        this.m_modified.SortMode = DataGridViewColumnSortMode.NotSortable;
        //
        // PanelEqvLoad
        //
        this.AllowUserToAddRows = false;
        this.AllowUserToDeleteRows = false;
        this.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.Columns.AddRange(new DataGridViewColumn[] {
                this.m_categoryName, 
                this.m_percentLoading, 
                this.m_loadkW,
                this.m_loadkVar,
                this.m_modified});
        this.EditMode = DataGridViewEditMode.EditOnKeystroke;
        this.MultiSelect = false;
        this.Name = "PanelEqvLoad";
        this.RowHeadersVisible = true;
        this.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
        // Number of rows.
        RowCount = NUMBER_OF_LOADING_CATEGORIES;
        ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
    }
    #endregion
    #endregion Private Methods
    #region DesignerIntegration
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing"></param>
    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose(bool disposing)
    {
      try
      {
        if (disposing)
        {
          // Disposal goes through the base class in finally, so a failure while disposing
          // components still lets the grid release its own resources.
          if( components != null )
            components.Dispose();
        }
      }
      finally
      {
        base.Dispose (disposing);
      }
 
    }
    #endregion DesignerIntegration
 
    #endregion Methods

    #endregion Contents of InitializeComponent()

}
}
