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
public class PhaseAdapterEqvLoad : LoadingCategoryGridView
{
    /// <summary>
    /// This constructor.
    /// </summary>
    public PhaseAdapterEqvLoad()
    {
        
        // This call is required by the Windows.Forms Designer.
        InitializeComponent();
        // Filtering is turned off for this grid.
        FilteringEnabled = false;

    }

    #region Public Methods
    /// <summary>
    /// This function displays or stores data.
    /// </summary>
    /// <param name="bSaveAndValidate"> TRUE to save/store data, FALSE to initialize/display data</param>
    /// <param name="value"> Equivalent load percent values</param>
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
                // back.
                this.EndEdit();
            }
            this.GetColumnValue(m_percentLoading.Index ,ref valueArray);
            this.GetColumnValue(m_modified.Index ,ref modifiedArray);
            for ( i=0 ; i<RowCount ; i++)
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
                // The flag is read as a raw byte and any nonzero value counts as true.
                modifiedArray[i] = (*((byte*)modified + i) != 0);
            }
            // Notification is switched off while the loaded percentages are written, so loading
            // from the host is not reported back to the host as user edits.
            uint savedWmUser = m_wmUser;
            m_wmUser = 0;
            this.SetColumnValue(m_percentLoading.Index ,valueArray);
            m_wmUser = savedWmUser;
            // Written after the percentages so the host's flags overwrite the modified marks that
            // OnCellValueChanged sets while the percentages are loaded.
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
                // Only the constant power and constant impedance kW and kvar columns are copied;
                // the category name, percentage and modified flag are left alone.
                if (j >= value.Length) continue;
                if (j == m_mtrLdkW.Index ||
                    j == m_mtrLdkVar.Index ||
                    j == m_stLdkW.Index ||
                    j == m_stLdkVar.Index )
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
            // Float entries become the column's formatted text, e.g. 75f becomes "75.0"; strings
            // pass through and a null entry throws on GetType.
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
            // True becomes "True" and false becomes empty text; any non-empty text counts as
            // modified elsewhere in the class.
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
                // Cell text must parse as a float, so empty or non-numeric text throws here.
                float newValue = float.Parse(value[i].ToString());
                value[i] = newValue;
            }
        }
        else if (index == m_modified.Index)
        {
            for (i = 0; i < RowCount; i++)
            {
                // Empty text is false and anything else is true; a null cell value throws on
                // ToString.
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
    /// Get the constant power load in kW
    /// </summary>
    public ExDataGridViewTextBoxColumn MtrLdkW { get { return m_mtrLdkW;} }
    /// <summary>
    /// Get the constant power load in kvar
    /// </summary>
    public ExDataGridViewTextBoxColumn MtrLdkVar { get { return m_mtrLdkVar ; } }
    /// <summary>
    /// Get the constant impedance load in kW
    /// </summary>
    public ExDataGridViewTextBoxColumn StLdkW { get { return m_stLdkW; } }
    /// <summary>
    /// Get the constant impedance load in kvar
    /// </summary>
    public ExDataGridViewTextBoxColumn StLdkVar { get { return m_stLdkVar ; } }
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
    private ExDataGridViewTextBoxColumn m_mtrLdkW ;
    private ExDataGridViewTextBoxColumn m_mtrLdkVar ;
    private ExDataGridViewTextBoxColumn m_stLdkW;
    private ExDataGridViewTextBoxColumn m_stLdkVar;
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
        // An empty percentage cancels the edit, so the cell reverts instead of holding empty text
        // that would fail parsing later.
        if ( m_percentLoading.Index == e.ColumnIndex && string.IsNullOrEmpty(e.FormattedValue.ToString()))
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
            // Marks the row as edited for highlighting and for the flags returned to the host.
            this[m_modified.Index,e.RowIndex].Value = "true";
            IWin32Window hostwindow = m_hHost;
            // A zero message number disables notification; wParam carries the row index and lParam
            // the column index.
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
            // Empty input is treated as 0, and values above MaxValue are capped to 999.9. Negative
            // values are left as entered, and text that is not a number throws from float.Parse.
            if(string.IsNullOrEmpty(strValue))
                strValue = "0";    
            float percentage = float.Parse(strValue);
            if (percentage > m_percentLoading.MaxValue) percentage = m_percentLoading.MaxValue;         
            string formattedValue = string.Format( m_percentLoading.Formatter ,percentage);
            // The input is replaced only when it differs ignoring case from the formatted text,
            // e.g. "5" becomes "5.0".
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
        // Only the percentage cell of a modified row is recolored, in both normal and selected
        // state.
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
        // Same empty-value rule as OnCellValidating, applied when focus leaves the editor for
        // another control.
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
        this.m_mtrLdkW = new ExDataGridViewTextBoxColumn();
        this.m_mtrLdkVar = new ExDataGridViewTextBoxColumn();
        this.m_stLdkW = new ExDataGridViewTextBoxColumn();
        this.m_stLdkVar = new ExDataGridViewTextBoxColumn();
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
        this.m_categoryName.Width = 120;
        //
        // m_percentLoading
        //
        this.m_percentLoading.HeaderText = "% Loading";
        this.m_percentLoading.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
        this.m_percentLoading.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        this.m_percentLoading.MaxInputLength = ((int)(5));
        this.m_percentLoading.Name = "m_percentLoading";
        this.m_percentLoading.ToolTipText = "Load  percent for equivalent load based on equivalent rated connected load.";
        this.m_percentLoading.SortMode = DataGridViewColumnSortMode.NotSortable;
        this.m_percentLoading.Width = 80;
        this.m_percentLoading.AllowText = false;
        this.m_percentLoading.IntegerOnly = false;
        this.m_percentLoading.DecLen = 1;
        this.m_percentLoading.MaxValue = 999.9f;
        //
        // m_mtrLdkW
        //
        this.m_mtrLdkW.HeaderText = "kW";
        this.m_mtrLdkW.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
        this.m_mtrLdkW.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        this.m_mtrLdkW.MaxInputLength = ((int)(16));
        this.m_mtrLdkW.Name = "m_mtrLdkW";
        this.m_mtrLdkW.ReadOnly = true;
        this.m_mtrLdkW.ToolTipText = "Constant Power kW";
        this.m_mtrLdkW.SortMode = DataGridViewColumnSortMode.NotSortable;
        this.m_mtrLdkW.Width = 54;
        //
        // m_mtrLdkVar
        //
        this.m_mtrLdkVar.HeaderText = "kvar";
        this.m_mtrLdkVar.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
        this.m_mtrLdkVar.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        this.m_mtrLdkVar.MaxInputLength = ((int)(16));
        this.m_mtrLdkVar.Name = "m_mtrLdkVar";
        this.m_mtrLdkVar.ReadOnly = true;
        this.m_mtrLdkVar.ToolTipText = "Constant Power kvar";
        this.m_mtrLdkVar.SortMode = DataGridViewColumnSortMode.NotSortable;
        this.m_mtrLdkVar.Width = 54;
        //
        // m_stLdkW
        //
        this.m_stLdkW.HeaderText = "kW";
        this.m_stLdkW.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
        this.m_stLdkW.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        this.m_stLdkW.MaxInputLength = ((int)(16));
        this.m_stLdkW.Name = "m_stLdkW";
        this.m_stLdkW.ReadOnly = true;
        this.m_stLdkW.ToolTipText = "Constant Impedance kW";
        this.m_stLdkW.SortMode = DataGridViewColumnSortMode.NotSortable;
        this.m_stLdkW.Width = 54;
        //
        // m_stLdkVar
        //
        this.m_stLdkVar.HeaderText = "kvar";
        this.m_stLdkVar.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
        this.m_stLdkVar.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        this.m_stLdkVar.MaxInputLength = ((int)(16));
        this.m_stLdkVar.Name = "m_mtrLdkVar";
        this.m_stLdkVar.ReadOnly = true;
        this.m_stLdkVar.ToolTipText = "Constant Impedance kvar";
        this.m_stLdkVar.SortMode = DataGridViewColumnSortMode.NotSortable;
        this.m_stLdkVar.Width = 54;
        //
        // m_modified
        //
        this.m_modified.HeaderText = "modified";
        this.m_modified.Name = "m_modified";
        this.m_modified.ReadOnly = true;
        this.m_modified.Visible = false;
        this.m_modified.SortMode = DataGridViewColumnSortMode.NotSortable;
        //
        // PhaseAdapterEqvLoad
        //
        this.AllowUserToAddRows = false;
        this.AllowUserToDeleteRows = false;
        this.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.Columns.AddRange(new DataGridViewColumn[] {
                this.m_categoryName, 
                this.m_percentLoading, 
                this.m_mtrLdkW,
                this.m_mtrLdkVar,
                this.m_stLdkW,
                this.m_stLdkVar,
                this.m_modified
                });
        this.EditMode = DataGridViewEditMode.EditOnKeystroke;
        this.MultiSelect = false;
        this.Name = "PhaseAdapterEqvLoad";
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
        // Base disposal runs in finally, so it still happens even if disposing the components
        // throws.
        if (disposing)
        {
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
