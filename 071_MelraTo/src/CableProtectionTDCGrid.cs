/*
 * A Windows Forms user control that shows thermal-curve rows in an editable grid, with a separate
 * read-only header grid above it. Each row holds a curve value, a plot-I2t checkbox, an initial
 * temperature and a final temperature. The grid is bound to an in-memory DataSet table. The
 * constructor reads the screen DPI before building the child controls, because InitializeComponent
 * picks the row height from it. InitializeCtrl then narrows both temperature columns to whole
 * numbers from 0 to 999. SetTDCData fills the table and keeps its own collection of the items, and
 * GetTDCData calls SaveTDCData before returning that collection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace MelraTo
{
public partial class CableProtectionTDCGrid : System.Windows.Forms.UserControl
{
    /// <summary>
    /// Horizontal logical pixels per inch of the screen, read before InitializeComponent; at 96 or
    /// less rows are 20 pixels high, above it they are 28.
    /// </summary>
    private int screenDPI = 0;
    private System.Data.DataSet TDCGridDataSet;
    private System.Data.DataTable TDCGridTbl;
    private System.Data.DataColumn ColumnThermalCurve;
    private System.Data.DataColumn ColumnPlotI2T;
    private System.Data.DataColumn ColumnInitialTemp;
    private System.Data.DataColumn ColumnFinalTemp;
    private LoadingCategoryGridView headerGrid;
    public LoadingCategoryGridView TDCGrid;
    private DataGridViewTextBoxColumn headerGridColumnThermal;
    private DataGridViewTextBoxColumn headerGridColumnPlot;
    private DataGridViewTextBoxColumn headerGridColumnInitialTemp;
    private ExDataGridViewTextBoxColumn TDCGridcolumnCurve;
    private DataGridViewCheckBoxColumn TDCGridColumnPlotI2T;
    private ExDataGridViewTextBoxColumn TDCGridColumnInitialTemp;
    private ExDataGridViewTextBoxColumn TDCGridColumnFinalTemp;
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.Container components = null;
    /// <summary>
    /// Callback holder pointer; InitializeCtrl sets it to null and SetTDCHolderObj replaces it.
    /// </summary>
    unsafe protected ICableProtectionTDCCallback* m_TDCHolderObj;
    /// <summary>
    /// Items in the same order as the table rows; null until SetTDCData first runs, then a new
    /// collection on every call.
    /// </summary>
    protected CableProectionTDCDataCollection m_TDCData;
    /// <summary>
    /// InitializeCtrl resets these public options to 0 and false.
    /// </summary>
    public Int32 IniTempOpt;
    public bool NeutralAvailable;
    public bool ProtectiveAvailable;

    private static int DPI96 = 96;
    /// <summary>
    /// GetDeviceCaps index for horizontal pixels per logical inch.
    /// </summary>
    private const int LOGPIXELSX = 88;

    [DllImport("user32.dll")]
    private static extern IntPtr GetDC(IntPtr hWnd);

    [DllImport("gdi32.dll")]
    private static extern int GetDeviceCaps(IntPtr hdc, int nIndex);

    /// <summary>
    /// Creates an instance of the <code>CableProtectionTDCGrid</code> control. 
    /// </summary>
    unsafe public CableProtectionTDCGrid()
    {
        // Stays false if any step throws, so the finally block disposes the half-built control;
        // the exception still propagates to the caller.
        bool bOk = false;
        try
         {
        // This call is required by the Windows.Forms Designer.
            IntPtr hDC = GetDC(IntPtr.Zero);
            // GetDC with a zero handle returns the screen's device context.
            screenDPI = GetDeviceCaps(hDC, LOGPIXELSX);
            InitializeComponent();		
            // Initialize control specific data
            InitializeCtrl();

            bOk = true;
        }
        finally
        {
            if (bOk == false)
            {
              base.Dispose(true);
            }
        }
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    private void ReleaseComponents()
    {
        if (components != null) 
        {
            components.Dispose();
        }
    }

    /// <summary>
    /// When disposing, owned components are released first; the finally block makes sure base
    /// disposal runs even if that release throws.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            try
            {
                ReleaseComponents();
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
    /// Provides access to the top header grid.
    /// </summary>
    public LoadingCategoryGridView getHeaderGrid()
    {
        return this.headerGrid;
    }

    #region Component Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.TDCGridDataSet = new System.Data.DataSet();
        this.TDCGridTbl = new System.Data.DataTable();
        this.ColumnThermalCurve = new System.Data.DataColumn();
        this.ColumnPlotI2T = new System.Data.DataColumn();
        this.ColumnInitialTemp = new System.Data.DataColumn();
        this.ColumnFinalTemp = new System.Data.DataColumn();
        this.TDCGrid = new LoadingCategoryGridView();
        this.TDCGridcolumnCurve = new ExDataGridViewTextBoxColumn();
        this.TDCGridColumnPlotI2T = new System.Windows.Forms.DataGridViewCheckBoxColumn();
        this.TDCGridColumnInitialTemp = new ExDataGridViewTextBoxColumn();
        this.TDCGridColumnFinalTemp = new ExDataGridViewTextBoxColumn();
        this.headerGrid = new LoadingCategoryGridView();
        this.headerGridColumnThermal = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.headerGridColumnPlot = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.headerGridColumnInitialTemp = new System.Windows.Forms.DataGridViewTextBoxColumn();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MelraTo.CableProtectionTDCGrid));
        DataGridViewCellStyle dataGridViewCellStyle1;
        DataGridViewCellStyle dataGridViewCellStyle3;
        ((System.ComponentModel.ISupportInitialize)(this.TDCGridDataSet)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.TDCGridTbl)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.TDCGrid)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.headerGrid)).BeginInit();
        dataGridViewCellStyle1 = new DataGridViewCellStyle();
        dataGridViewCellStyle3 = new DataGridViewCellStyle();
        this.SuspendLayout();
        // 
        // TDCGridDataSet
        // 
        this.TDCGridDataSet.DataSetName = "NewDataSet";
        this.TDCGridDataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.TDCGridTbl});
        // 
        // TDCGridTbl
        // 
        this.TDCGridTbl.Columns.AddRange(new System.Data.DataColumn[] {
            this.ColumnThermalCurve,
            this.ColumnPlotI2T,
            this.ColumnInitialTemp,
            this.ColumnFinalTemp});
        this.TDCGridTbl.TableName = "TDCGridTbl";
                // 
        // ColumnThermalCurve
        // 
        this.ColumnThermalCurve.Caption = "Thermal Cuve";
        this.ColumnThermalCurve.ColumnName = "ColumnThermalCurve";
        // 
        // ColumnPlotI2T
        // 
        this.ColumnPlotI2T.Caption = "PlotI2t";
        this.ColumnPlotI2T.ColumnName = "ColumnPlotI2T";
        this.ColumnPlotI2T.DataType = typeof(System.Boolean);
        // 
        // ColumnInitialTemp
        // 
        this.ColumnInitialTemp.Caption = "°C";
        this.ColumnInitialTemp.ColumnName = "ColumnInitialTemp";
        this.ColumnInitialTemp.DataType = typeof(System.Double);
        // 
        // ColumnFinalTemp
        // 
        this.ColumnFinalTemp.Caption = "°C";
        this.ColumnFinalTemp.ColumnName = "ColumnFinalTemp";
        this.ColumnFinalTemp.DataType = typeof(System.Double);
        //
        // TDCGrid
        //
        this.TDCGrid.AccessLevel = 1; // read only
        this.TDCGrid.AllowUserToAddRows = false;
        this.TDCGrid.AllowUserToDeleteRows = false;
        this.TDCGrid.AllowUserToResizeColumns = false;
        this.TDCGrid.AllowUserToResizeRows = false;
        this.TDCGrid.AutoGenerateColumns = false;
        this.TDCGrid.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
        this.TDCGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
        dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
        dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
        dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
        dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
        dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
        dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
        this.TDCGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
        resources.ApplyResources(this.TDCGrid, "TDCGrid");
        this.TDCGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
        this.TDCGrid.Columns.AddRange(new DataGridViewColumn[] {
            this.TDCGridcolumnCurve,
            this.TDCGridColumnPlotI2T,
            this.TDCGridColumnInitialTemp,
            this.TDCGridColumnFinalTemp});
        this.TDCGrid.ColumnsLayout = "60|36|75|75";
        this.TDCGrid.DataMember = "TDCGridTbl";
        this.TDCGrid.DataSource = this.TDCGridDataSet;
        this.TDCGrid.DisplayChangedData = false;
        this.TDCGrid.DoubleLineColumn = -1;
        this.TDCGrid.IsBaseRevision = true;
        this.TDCGrid.Name = "TDCGrid";
        this.TDCGrid.ReadOnlyColor = System.Drawing.SystemColors.Control;
        this.TDCGrid.RowHeadersVisible = false;
        this.TDCGrid.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
        if (screenDPI <= CableProtectionTDCGrid.DPI96)
            this.TDCGrid.RowTemplate.Height = 20;
        else
            this.TDCGrid.RowTemplate.Height = 28;
        this.TDCGrid.ShowRowNo = true;
        this.TDCGrid.VerifyColor = System.Drawing.Color.Red;
        this.TDCGrid.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.TDCGrid_CellValueChanged);
        this.TDCGrid.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.TDCGrid_CellBeginEdit);
        this.TDCGrid.CellParsing += new System.Windows.Forms.DataGridViewCellParsingEventHandler(this.TDCGrid_CellParsing);
        this.TDCGrid.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.TDCGrid_CellFormatting);
        this.TDCGrid.CurrentCellDirtyStateChanged += new System.EventHandler(this.TDCGrid_CurrentCellDirtyStateChanged);
        this.TDCGrid.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.TDCGrid_DataError);
        // 
        // TDCGridcolumnCurve
        // 
        this.TDCGridcolumnCurve.AllowNegative = false;
        this.TDCGridcolumnCurve.AllowText = true;
        this.TDCGridcolumnCurve.DataPropertyName = "ColumnThermalCurve";
        this.TDCGridcolumnCurve.DecLen = 2;
        this.TDCGridcolumnCurve.DefaultHeaderCellType = typeof(MelraTo.ExDataGridViewColumnHeaderCell);
        resources.ApplyResources(this.TDCGridcolumnCurve, "TDCGridcolumnCurve");
        this.TDCGridcolumnCurve.IntegerOnly = false;
        this.TDCGridcolumnCurve.MaxValue = 999.99F;
        this.TDCGridcolumnCurve.MinValue = 0F;
        this.TDCGridcolumnCurve.MumericalGroup = false;
        this.TDCGridcolumnCurve.Name = "TDCGridcolumnCurve";
        this.TDCGridcolumnCurve.ReadOnly = true;
        this.TDCGridcolumnCurve.Resizable = System.Windows.Forms.DataGridViewTriState.False;
        this.TDCGridcolumnCurve.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
        // 
        // TDCGridColumnPlotI2T
        // 
        this.TDCGridColumnPlotI2T.DataPropertyName = "ColumnPlotI2T";
        resources.ApplyResources(this.TDCGridColumnPlotI2T, "TDCGridColumnPlotI2T");
        this.TDCGridColumnPlotI2T.Name = "TDCGridColumnPlotI2T";
        this.TDCGridColumnPlotI2T.Resizable = System.Windows.Forms.DataGridViewTriState.False;
        // 
        // TDCGridColumnInitialTemp
        // 
        this.TDCGridColumnInitialTemp.AllowNegative = false;
        this.TDCGridColumnInitialTemp.AllowText = true;
        this.TDCGridColumnInitialTemp.DataPropertyName = "ColumnInitialTemp";
        this.TDCGridColumnInitialTemp.DecLen = 2;
        this.TDCGridColumnInitialTemp.DefaultHeaderCellType = typeof(MelraTo.ExDataGridViewColumnHeaderCell);
        resources.ApplyResources(this.TDCGridColumnInitialTemp, "TDCGridColumnInitialTemp");
        this.TDCGridColumnInitialTemp.IntegerOnly = false;
        this.TDCGridColumnInitialTemp.MaxValue = 999.99F;
        this.TDCGridColumnInitialTemp.MinValue = 0F;
        this.TDCGridColumnInitialTemp.MumericalGroup = false;
        this.TDCGridColumnInitialTemp.Name = "TDCGridColumnInitialTemp";
        this.TDCGridColumnInitialTemp.Resizable = System.Windows.Forms.DataGridViewTriState.False;
        this.TDCGridColumnInitialTemp.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
        // 
        // TDCGridColumnFinalTemp
        // 
        this.TDCGridColumnFinalTemp.AllowNegative = false;
        this.TDCGridColumnFinalTemp.AllowText = true;
        this.TDCGridColumnFinalTemp.DataPropertyName = "ColumnFinalTemp";
        this.TDCGridColumnFinalTemp.DecLen = 2;
        this.TDCGridColumnFinalTemp.DefaultHeaderCellType = typeof(MelraTo.ExDataGridViewColumnHeaderCell);
        resources.ApplyResources(this.TDCGridColumnFinalTemp, "TDCGridColumnFinalTemp");
        this.TDCGridColumnFinalTemp.IntegerOnly = false;
        this.TDCGridColumnFinalTemp.MaxValue = 999.99F;
        this.TDCGridColumnFinalTemp.MinValue = 0F;
        this.TDCGridColumnFinalTemp.MumericalGroup = false;
        this.TDCGridColumnFinalTemp.Name = "TDCGridColumnFinalTemp";
        this.TDCGridColumnFinalTemp.Resizable = System.Windows.Forms.DataGridViewTriState.False;
        this.TDCGridColumnFinalTemp.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
        //
        // headerGrid
        //
        this.headerGrid.AccessLevel = 1; // read only
        this.headerGrid.AllowUserToAddRows = false;
        this.headerGrid.AllowUserToDeleteRows = false;
        this.headerGrid.AllowUserToResizeColumns = false;
        this.headerGrid.AllowUserToResizeRows = false;
        this.headerGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
        dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
        dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
        dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
        dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
        dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
        dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
        this.headerGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
        resources.ApplyResources(this.headerGrid, "headerGrid");
        this.headerGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
        this.headerGrid.Columns.AddRange(new DataGridViewColumn[] {
            this.headerGridColumnThermal,
            this.headerGridColumnPlot,
            this.headerGridColumnInitialTemp});
        this.headerGrid.DisplayChangedData = false;
        this.headerGrid.IsBaseRevision = true;
        this.headerGrid.Name = "headerGrid";
        this.headerGrid.ReadOnlyColor = System.Drawing.SystemColors.Control;
        this.headerGrid.RowHeadersVisible = false;
        this.headerGrid.ShowRowNo = true;
        this.headerGrid.VerifyColor = System.Drawing.Color.Red;
        // 
        // headerGridColumnThermal
        // 
        resources.ApplyResources(this.headerGridColumnThermal, "headerGridColumnThermal");
        this.headerGridColumnThermal.Name = "headerGridColumnThermal";
        this.headerGridColumnThermal.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
        // 
        // headerGridColumnPlot
        // 
        resources.ApplyResources(this.headerGridColumnPlot, "headerGridColumnPlot");
        this.headerGridColumnPlot.Name = "headerGridColumnPlot";
        this.headerGridColumnPlot.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
        // 
        // headerGridColumnInitialTemp
        // 
        resources.ApplyResources(this.headerGridColumnInitialTemp, "headerGridColumnInitialTemp");
        this.headerGridColumnInitialTemp.Name = "headerGridColumnInitialTemp";
        this.headerGridColumnInitialTemp.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
        // 
        // CableProtectionTDCGrid
        // 
        resources.ApplyResources(this, "$this");
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.Transparent;
        this.Controls.Add(this.TDCGrid);
        this.Controls.Add(this.headerGrid);
        this.Name = "CableProtectionTDCGrid";
        ((System.ComponentModel.ISupportInitialize)(this.TDCGridDataSet)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.TDCGridTbl)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.TDCGrid)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.headerGrid)).EndInit();
        this.ResumeLayout(false);
        }
        #endregion

    /// <summary>
    /// Initializes control's data members.
    /// </summary>
    protected unsafe void InitializeCtrl()
    {
        // Make sure TDC holder is NULL
        m_TDCHolderObj = null;
        //Temperature Column
        TDCGridColumnInitialTemp.AllowText = false;
        // These values override the designer's 999.99 limit and two decimals, so temperature cells
        // accept only non-negative whole numbers up to 999.
        TDCGridColumnInitialTemp.MaxValue = 999;
        TDCGridColumnInitialTemp.MinValue = 0;
        TDCGridColumnInitialTemp.DecLen = 0;
        TDCGridColumnInitialTemp.IntegerOnly = true;
        TDCGridColumnInitialTemp.AllowNegative = false;
        TDCGridColumnFinalTemp.AllowText = false;
        TDCGridColumnFinalTemp.MaxValue = 999;
        TDCGridColumnFinalTemp.MinValue = 0;
        TDCGridColumnFinalTemp.DecLen = 0;
        TDCGridColumnFinalTemp.IntegerOnly = true;
        TDCGridColumnFinalTemp.AllowNegative = false;
        IniTempOpt = 0;
        NeutralAvailable = false;
        ProtectiveAvailable = false;
    }

    /// <summary>
     /// Stores pointer to the managed wrapper class.
    /// </summary>
    unsafe public void SetTDCHolderObj(ICableProtectionTDCCallback* obj) { this.m_TDCHolderObj = obj; }
    /// <summary>
    /// Sets Final Temp Optioins
    /// </summary>
    unsafe public void SetFinalTempOptions(Int32 finalTempOpt, bool bRefresh)
    {
        // Does nothing unless bRefresh is true. Only the stored items change; the grid rows are
        // not touched or redrawn here.
        if (bRefresh)
        {
            for (Int32 i = 0; i < m_TDCData.Count; ++i )
            {
                if (m_TDCData[i].finalTempOpt != finalTempOpt)
                {
                    m_TDCData[i].finalTempOpt = finalTempOpt;
                }
            }
        }
    }
    /// <summary>
    /// Sets the GUI properties.
    /// </summary>
    unsafe public void SetTDCData(CableProectionTDCDataCollection tdcList)
    {
        // Old rows and the old stored collection are discarded, so each call replaces the data
        // rather than adding to it.
        TDCGridTbl.Rows.Clear();
        m_TDCData = null;
        m_TDCData = new CableProectionTDCDataCollection();
        for (Int32 i = 0; i < tdcList.Count; ++i )
        {
             DataRow row = TDCGridTbl.NewRow();
             row[0] = tdcList[i].thermalCurve;
             row[1] = tdcList[i].plotI2t;
             // The first row always shows initialBaseTemp and ignores initialTempOpt. Later rows
             // show the base temperature when the option is 0 and the user-defined temperature
             // otherwise. For example, a second row with option 1 and a user temperature of 70
             // shows 70.
             if (0 == i)
                {
                 row[2] = tdcList[0].initialBaseTemp;
                }
             else
                {
                 double engTemp;
                 if (0 == tdcList[i].initialTempOpt)
                 {
                     engTemp = tdcList[i].initialBaseTemp;
                 }
                 else
                 {
                     engTemp = tdcList[i].initialUserDefTemp;
                 }
                 row[2] = engTemp;
                }
            row[3] = tdcList[i].finalStandardTemp;
            TDCGridTbl.Rows.Add(row);
            // The stored collection is filled in the same loop as the rows, so row index i matches
            // item i.
            m_TDCData.Add(tdcList[i]);
        }
        // Marks the loaded rows as unchanged, so only later user edits count as pending changes in
        // the table.
        TDCGridTbl.AcceptChanges();
        TDCGrid.Refresh();
    }
    /// <summary>
    /// This overload passes iniTempMelnetor through to SaveTDCData before returning the stored
    /// items.
    /// </summary>
    unsafe public CableProectionTDCDataCollection GetTDCData(Int32 iniTempMelnetor)
    {
        SaveTDCData(iniTempMelnetor);
        return m_TDCData;
    }
    unsafe public CableProectionTDCDataCollection GetTDCData()
    {
        SaveTDCData();
        return m_TDCData;
    }

    /// <summary>
    /// Returns the cell value on the specified cell's column and row.
    /// </summary>
    public object GetCellValue(int row, int col)
    {
        // The indexer takes the column first. Out-of-range indices or any other failure return
        // null instead of throwing.
        object value = null;
        try
        {
            value = TDCGrid[col, row].Value;
        }
        catch (Exception)
        {
        }
        return value;
    }

    /// <summary>
    /// Refreshes the grid.
    /// </summary>
    public void RefreshGrid()      {TDCGrid.Invalidate();  }
    public void SetVerifyColor(int red, int green, int blue)
    {
        // Alpha is fixed at 255, so the verify color is always opaque.
        System.Drawing.Color color = System.Drawing.Color.FromArgb(255, red, green, blue);
        TDCGrid.VerifyColor = color;
    }
    #region Event Handlers

    /// <summary>
    /// Used in order to handle the CheckBox cell commit.
    /// </summary>
    private void TDCGrid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
    {
        try
         {
            // Column 1 is the plot checkbox. Committing as soon as it turns dirty makes
            // CellValueChanged fire on the click rather than when the cell loses focus. A null
            // current cell throws here and the exception is swallowed.
            if( TDCGrid.CurrentCell.ColumnIndex == 1)
            {
                // This fires the cell value change for the second column
                TDCGrid.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
           }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Fires when a cell is beginning to be editted.
    /// </summary>
    private void TDCGrid_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
    {
        try
         {
           }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// DataError sends an event to the appropriate EventHandler delegate.
    /// </summary>
    private void TDCGrid_DataError(object sender, DataGridViewDataErrorEventArgs e)
    {
      // Handling this event suppresses the grid's default error dialog, and setting Cancel cancels
      // the operation that raised the error.
      e.Cancel = true;
    }
    #endregion

}
}
