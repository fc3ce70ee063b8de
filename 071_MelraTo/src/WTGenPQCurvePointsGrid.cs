/*
 * Shows an editable grid of P/Q curve points, bound to the first three columns of a single
 * DataTable through a BindingSource. The table also holds three bool columns that no grid column
 * displays. The constructor runs InitializeComponent and then InitializeCtrl. This order matters
 * because InitializeCtrl sets input limits on column objects that InitializeComponent creates.
 * Users cannot add or delete rows from the grid.
 */
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using RenvaRex;

namespace MelraTo
{
	/// <summary>
	/// Summary description for WTGenPQCurvePointsGrid.
	/// </summary>
	public class WTGenPQCurvePointsGrid : UserControl
	{
    private DataSet PQCurvePointsDataSet;
    private DataTable PQCurvePointsTbl;
    private DataColumn TblColumnkW;
    private DataColumn TblColumnkVARCap;
    private DataColumn TblColumnkVARInd;
    private DataColumn TblColumnkWNTBV;
    private DataColumn TblColumnkVARCapNTBV;
    private DataColumn TblColumnkVARIndNTBV;
    /// <summary>
    /// Public so that owning forms can reach the grid directly.
    /// </summary>
    public LoadingCategoryGridView PQCurvePointsGrid;
    private BindingSource BindingSource;
    private ExDataGridViewTextBoxColumn GridColumnkW;
    private ExDataGridViewTextBoxColumn GridColumnkVARCap;
    private ExDataGridViewTextBoxColumn GridColumnkVARInd;
    private System.ComponentModel.IContainer components = null;

    public WTGenPQCurvePointsGrid()
    {
      InitializeComponent();
      // This call must come after InitializeComponent, because the grid column fields are null
      // until then.
      InitializeCtrl();  // Initialize the Grid control.
    }

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions] // Required for managed code to handle corrupted state exceptions
		protected override void Dispose( bool disposing )
		{
			// Child components are released only on an explicit dispose, and the finally block
			// still runs base.Dispose if releasing them throws.
			if( disposing )
        try
        {
          if (components != null)
          {
            components.Dispose();
          }
        }
        finally
        {
          base.Dispose(disposing);
        }
			else
			base.Dispose( disposing );
		}

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
      this.PQCurvePointsDataSet = new System.Data.DataSet();
      this.PQCurvePointsTbl = new System.Data.DataTable();
      this.TblColumnkW = new System.Data.DataColumn();
      this.TblColumnkVARCap = new System.Data.DataColumn();
      this.TblColumnkVARInd = new System.Data.DataColumn();
      this.TblColumnkWNTBV = new System.Data.DataColumn();
      this.TblColumnkVARCapNTBV = new System.Data.DataColumn();
      this.TblColumnkVARIndNTBV = new System.Data.DataColumn();
      this.PQCurvePointsGrid = new MelraTo.LoadingCategoryGridView();
      this.BindingSource = new System.Windows.Forms.BindingSource(this.components);
      this.GridColumnkW = new MelraTo.ExDataGridViewTextBoxColumn();
      this.GridColumnkVARCap = new MelraTo.ExDataGridViewTextBoxColumn();
      this.GridColumnkVARInd = new MelraTo.ExDataGridViewTextBoxColumn();
      ((System.ComponentModel.ISupportInitialize)(this.PQCurvePointsDataSet)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.PQCurvePointsTbl)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.PQCurvePointsGrid)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
      this.SuspendLayout();
      // 
      // PQCurvePointsDataSet
      // 
      this.PQCurvePointsDataSet.DataSetName = "NewDataSet";
      this.PQCurvePointsDataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.PQCurvePointsTbl});
      // 
      // PQCurvePointsTbl
      // 
      this.PQCurvePointsTbl.Columns.AddRange(new System.Data.DataColumn[] {
            this.TblColumnkW,
            this.TblColumnkVARCap,
            this.TblColumnkVARInd,
            this.TblColumnkWNTBV,
            this.TblColumnkVARCapNTBV,
            this.TblColumnkVARIndNTBV});
      this.PQCurvePointsTbl.TableName = "PQCurvePointsTbl";
      // 
      // TblColumnkW
      // 
      this.TblColumnkW.ColumnName = "TblColumnkW";
      this.TblColumnkW.DataType = typeof(double);
      // 
      // TblColumnkVARCap
      // 
      this.TblColumnkVARCap.ColumnName = "TblColumnkVARCap";
      this.TblColumnkVARCap.DataType = typeof(double);
      // 
      // TblColumnkVARInd
      // 
      this.TblColumnkVARInd.ColumnName = "TblColumnkVARInd";
      this.TblColumnkVARInd.DataType = typeof(double);
      // 
      // TblColumnkWNTBV
      // 
      this.TblColumnkWNTBV.ColumnName = "TblColumnkWNTBV";
      this.TblColumnkWNTBV.DataType = typeof(bool);
      // 
      // TblColumnkVARCapNTBV
      // 
      this.TblColumnkVARCapNTBV.ColumnName = "TblColumnkVARCapNTBV";
      this.TblColumnkVARCapNTBV.DataType = typeof(bool);
      // 
      // TblColumnkVARIndNTBV
      // 
      this.TblColumnkVARIndNTBV.ColumnName = "TblColumnkVARIndNTBV";
      this.TblColumnkVARIndNTBV.DataType = typeof(bool);
      // 
      // PQCurvePointsGrid
      // 
      this.PQCurvePointsGrid.AllowUserToAddRows = false;
      this.PQCurvePointsGrid.AllowUserToDeleteRows = false;
      this.PQCurvePointsGrid.AutoGenerateColumns = false;
      this.PQCurvePointsGrid.AutomaticSortingEnabled = false;
      dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
      dataGridViewCellStyle1.BackColor = global::System.Drawing.SystemColors.Control;
      dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      dataGridViewCellStyle1.ForeColor = global::System.Drawing.SystemColors.WindowText;
      dataGridViewCellStyle1.SelectionBackColor = global::System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle1.SelectionForeColor = global::System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
      this.PQCurvePointsGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
      this.PQCurvePointsGrid.ColumnHeadersHeight = 24;
      this.PQCurvePointsGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.GridColumnkW,
            this.GridColumnkVARCap,
            this.GridColumnkVARInd});
      this.PQCurvePointsGrid.ColumnsLayout = "100|100|100";
      this.PQCurvePointsGrid.DataSource = this.BindingSource;
      this.PQCurvePointsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
      this.PQCurvePointsGrid.FilteringEnabled = false;
      this.PQCurvePointsGrid.Location = new System.Drawing.Point(0, 0);
      this.PQCurvePointsGrid.Name = "PQCurvePointsGrid";
      this.PQCurvePointsGrid.ReadOnlyColor = global::System.Drawing.SystemColors.Control;
      this.PQCurvePointsGrid.RowHeadersWidth = 21;
      this.PQCurvePointsGrid.Size = new System.Drawing.Size(327, 165);
      this.PQCurvePointsGrid.TabIndex = 0;
      this.PQCurvePointsGrid.VerifyColor = global::System.Drawing.Color.Red;
      // 
      // BindingSource
      // 
      this.BindingSource.DataMember = "PQCurvePointsTbl";
      this.BindingSource.DataSource = this.PQCurvePointsDataSet;
      // 
      // GridColumnkW
      // 
      this.GridColumnkW.DataPropertyName = "TblColumnkW";
      this.GridColumnkW.DecLen = 2;
      this.GridColumnkW.HeaderText = "MW %";
      this.GridColumnkW.Name = "GridColumnkW";
      this.GridColumnkW.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      // 
      // GridColumnkVARCap
      // 
      this.GridColumnkVARCap.DataPropertyName = "TblColumnkVARCap";
      this.GridColumnkVARCap.DecLen = 2;
      this.GridColumnkVARCap.HeaderText = "MVar Cap %";
      this.GridColumnkVARCap.Name = "GridColumnkVARCap";
      this.GridColumnkVARCap.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      // 
      // GridColumnkVARInd
      // 
      this.GridColumnkVARInd.DataPropertyName = "TblColumnkVARInd";
      this.GridColumnkVARInd.DecLen = 2;
      this.GridColumnkVARInd.HeaderText = "MVar Ind %";
      this.GridColumnkVARInd.Name = "GridColumnkVARInd";
      this.GridColumnkVARInd.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      // 
      // WTGenPQCurvePointsGrid
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.PQCurvePointsGrid);
      this.Name = "WTGenPQCurvePointsGrid";
      this.Size = new System.Drawing.Size(327, 165);
      ((System.ComponentModel.ISupportInitialize)(this.PQCurvePointsDataSet)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.PQCurvePointsTbl)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.PQCurvePointsGrid)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion
    /// <summary>
    /// Sets numeric input limits for each column with two decimals: MW % and MVar Cap % accept 0 up
    /// to 99999.99, and MVar Ind % accepts -99999.99 up to 0.
    /// </summary>
    protected void InitializeCtrl()
    {
      GridColumnkW.AllowText = false;
      GridColumnkW.IntegerOnly = false;
      GridColumnkW.AllowNegative = false;
      GridColumnkW.MinValue = 0;
      GridColumnkW.MaxValue = (float)99999.99;
      GridColumnkW.DecLen = 2;

      GridColumnkVARCap.AllowText = false;
      GridColumnkVARCap.IntegerOnly = false;
      GridColumnkVARCap.AllowNegative = false;
      GridColumnkVARCap.MinValue = 0;
      GridColumnkVARCap.MaxValue = (float)99999.99;
      GridColumnkVARCap.DecLen = 2;

      GridColumnkVARInd.AllowText = false;
      GridColumnkVARInd.IntegerOnly = false;
      // Negatives must be allowed here, since this column's range lies entirely at or below zero,
      // the mirror of the capacitive column.
      GridColumnkVARInd.AllowNegative = true;
      GridColumnkVARInd.MinValue = (float)-99999.99;
      GridColumnkVARInd.MaxValue = 0;
      GridColumnkVARInd.DecLen = 2;
    }
  }
}
