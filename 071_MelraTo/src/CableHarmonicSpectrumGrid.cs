/*
 * Hosts an editable two-column grid of harmonic order and magnitude, bound to a DataSet table
 * whose primary key is the order, so each order can appear only once. Callers load and read the
 * list with SetHarmonicSpectrumData and GetHarmonicSpectrumData, and change rows through the
 * CanDo* checks and Do* actions, which lead into InsertRow and DeleteRow. MIN_ORDER and MAX_ORDER
 * are shared by those methods, by the order column's entry limits, and by the parsing and
 * validating handlers, which together keep orders rising from row to row. The constructor must run
 * InitializeComponent before InitializeCtrl, because InitializeCtrl replaces the designer's column
 * limits.
 */
#define USE_TRANSLATE
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;


namespace MelraTo
{
    public class CableHarmonicSpectrumGrid : UserControl
    {
        private System.Data.DataSet CableHarmonicSpectrumDdataSet;
        /// <summary>
        /// The one table the grid binds to through DataMember. Grid row i is table row i because
        /// both columns are not sortable, and the index-based insert and delete rely on that match.
        /// </summary>
        private System.Data.DataTable CableHarmonicSpectrumTbl;

        private System.Data.DataColumn ColumnOrder;
        private System.Data.DataColumn ColumnMag;

        /// <summary>
        /// The grid is public, but callers are expected to change rows only through the methods
        /// below, which keep the order sequence and the selection consistent.
        /// </summary>
        public LoadingCategoryGridView HarmonicSpectrumGrid;
        private ExDataGridViewTextBoxColumn CHSGridColumnOrder;
        private ExDataGridViewTextBoxColumn CHSGridColumnMag;

        /// <summary>
        /// Host window and id saved by SetDialogHost. The shown code only stores them and passes
        /// them on to the grid.
        /// </summary>
        protected IWin32Window m_hHost;
        protected uint m_ctrlID;

        private System.ComponentModel.Container components;

        /// <summary>
        /// Bounds for harmonic order, set to 0.001 and 250 by InitializeCtrl. InsertRow clamps new
        /// orders into this range, CanDoAdd stops at MAX_ORDER, and CanDoInsert also uses MIN_ORDER
        /// as the smallest gap allowed between neighbouring orders.
        /// </summary>
        protected float MIN_ORDER;
        protected float MAX_ORDER;

        /// <summary>
        /// The order matters: InitializeCtrl reads the columns that InitializeComponent creates and
        /// overwrites the limits the designer gave them.
        /// </summary>
        public CableHarmonicSpectrumGrid()
            : base()
        {
            this.InitializeComponent();
            this.InitializeCtrl();
        }

        /// <summary>
        /// Disposes the designer container, which is called only from Dispose(true).
        /// </summary>
        void ReleaseResources()
        {
            System.ComponentModel.Container container = this.components;
            if (container != null)
            {
                ((IDisposable)container).Dispose();
            }
        }

        /// <summary>
        /// Keeps the field values and the grid's own copy in step, so both refer to the same host
        /// and id.
        /// </summary>
        public void SetDialogHost(IWin32Window host, uint id)
        {
            this.m_hHost = host;
            this.m_ctrlID = id;
            this.HarmonicSpectrumGrid.SetUserMessage(host, id);
        }

        /// <summary>
        /// Same as the overload above, using 0 as the control id.
        /// </summary>
        public void SetDialogHost(IWin32Window host)
        {
            this.m_hHost = host;
            this.m_ctrlID = 0U;
            this.HarmonicSpectrumGrid.SetUserMessage(host, 0U);
        }

        /// <summary>
        /// Designer setup. It gives both columns a 0 to 999.99 range with two decimals, but
        /// InitializeCtrl later overwrites the order column's limits.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle DataGridViewCellStyle1 =
                new DataGridViewCellStyle();
            DataGridViewCellStyle DataGridViewCellStyle2 =
                new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(CableHarmonicSpectrumGrid));

            this.CableHarmonicSpectrumDdataSet =
                new System.Data.DataSet();
            this.CableHarmonicSpectrumTbl =
                new System.Data.DataTable();
            this.ColumnOrder =
                new System.Data.DataColumn();
            this.ColumnMag =
                new System.Data.DataColumn();
            this.HarmonicSpectrumGrid =
                new MelraTo.LoadingCategoryGridView();
            this.CHSGridColumnOrder =
                new MelraTo.ExDataGridViewTextBoxColumn();
            this.CHSGridColumnMag =
                new MelraTo.ExDataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.CableHarmonicSpectrumDdataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CableHarmonicSpectrumTbl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HarmonicSpectrumGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // CableHarmonicSpectrumDdataSet
            // 
            this.CableHarmonicSpectrumDdataSet.DataSetName = "NewDataSet";
            this.CableHarmonicSpectrumDdataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.CableHarmonicSpectrumTbl});
            // 
            // CableHarmonicSpectrumTbl
            // 
            this.CableHarmonicSpectrumTbl.Columns.AddRange(new System.Data.DataColumn[] {
            this.ColumnOrder,
            this.ColumnMag});
            this.CableHarmonicSpectrumTbl.Constraints.AddRange(new System.Data.Constraint[] {
            new System.Data.UniqueConstraint("Constraint1", new string[] {
                        "ColumnOrder"}, true)});
            this.CableHarmonicSpectrumTbl.PrimaryKey = new System.Data.DataColumn[] {
        this.ColumnOrder};
            this.CableHarmonicSpectrumTbl.TableName = "CableHarmonicSpectrumTbl";
            // 
            // ColumnOrder
            // 
            this.ColumnOrder.AllowDBNull = false;
            this.ColumnOrder.Caption = "Order";
            this.ColumnOrder.ColumnName = "ColumnOrder";
            this.ColumnOrder.DataType = typeof(System.Double);
            // 
            // ColumnMag
            // 
            this.ColumnMag.Caption = "Mag";
            this.ColumnMag.ColumnName = "ColumnMag";
            this.ColumnMag.DataType = typeof(System.Double);
            // 
            // HarmonicSpectrumGrid
            // 
            this.HarmonicSpectrumGrid.AccessLevel = 2; // read-write
            this.HarmonicSpectrumGrid.AllowUserToAddRows = false;
            this.HarmonicSpectrumGrid.AllowUserToDeleteRows = false;
            this.HarmonicSpectrumGrid.AutoGenerateColumns = false;
            this.HarmonicSpectrumGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            DataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            DataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            DataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            DataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            DataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            DataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            DataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.HarmonicSpectrumGrid.ColumnHeadersDefaultCellStyle = DataGridViewCellStyle1;
            resources.ApplyResources(this.HarmonicSpectrumGrid, "HarmonicSpectrumGrid");
            this.HarmonicSpectrumGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.HarmonicSpectrumGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CHSGridColumnOrder,
            this.CHSGridColumnMag});
            this.HarmonicSpectrumGrid.DataMember = "CableHarmonicSpectrumTbl";
            this.HarmonicSpectrumGrid.DataSource = this.CableHarmonicSpectrumDdataSet;
            DataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            DataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            DataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            DataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            DataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            DataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            DataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.HarmonicSpectrumGrid.DefaultCellStyle = DataGridViewCellStyle2;
            this.HarmonicSpectrumGrid.DisplayChangedData = false;
            this.HarmonicSpectrumGrid.IsBaseRevision = true;
            this.HarmonicSpectrumGrid.MultiSelect = false;
            this.HarmonicSpectrumGrid.Name = "HarmonicSpectrumGrid";
            this.HarmonicSpectrumGrid.ReadOnlyColor = System.Drawing.SystemColors.Control;
            this.HarmonicSpectrumGrid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.HarmonicSpectrumGrid.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.HarmonicSpectrumGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.HarmonicSpectrumGrid.ShowCellErrors = false;
            this.HarmonicSpectrumGrid.ShowRowNo = true;
            this.HarmonicSpectrumGrid.VerifyColor = System.Drawing.Color.Red;
            this.HarmonicSpectrumGrid.CellParsing += new DataGridViewCellParsingEventHandler(this.HarmonicSpectrumGrid_CellParsing);
            this.HarmonicSpectrumGrid.CellValidating += new DataGridViewCellValidatingEventHandler(this.HarmonicSpectrumGrid_CellValidating);
            this.HarmonicSpectrumGrid.DataError += new DataGridViewDataErrorEventHandler(this.HarmonicSpectrumGrid_DataError);
            // 
            // CHSGridColumnOrder
            // 
            this.CHSGridColumnOrder.AllowNegative = false;
            this.CHSGridColumnOrder.AllowText = true;
            this.CHSGridColumnOrder.DataPropertyName = "ColumnOrder";
            this.CHSGridColumnOrder.DecLen = 2;
            resources.ApplyResources(this.CHSGridColumnOrder, "CHSGridColumnOrder");
            this.CHSGridColumnOrder.IntegerOnly = false;
            this.CHSGridColumnOrder.MaxValue = 999.99F;
            this.CHSGridColumnOrder.MinValue = 0F;
            this.CHSGridColumnOrder.MumericalGroup = false;
            this.CHSGridColumnOrder.Name = "CHSGridColumnOrder";
            ((DataGridViewColumn)this.CHSGridColumnOrder).Resizable = DataGridViewTriState.True;
            this.CHSGridColumnOrder.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // CHSGridColumnMag
            // 
            this.CHSGridColumnMag.AllowNegative = false;
            this.CHSGridColumnMag.AllowText = true;
            this.CHSGridColumnMag.DataPropertyName = "ColumnMag";
            this.CHSGridColumnMag.DecLen = 2;
            resources.ApplyResources(this.CHSGridColumnMag, "CHSGridColumnMag");
            this.CHSGridColumnMag.IntegerOnly = false;
            this.CHSGridColumnMag.MaxValue = 999.99F;
            this.CHSGridColumnMag.MinValue = 0F;
            this.CHSGridColumnMag.MumericalGroup = false;
            this.CHSGridColumnMag.Name = "CHSGridColumnMag";
            ((DataGridViewColumn)this.CHSGridColumnMag).Resizable = DataGridViewTriState.True;
            this.CHSGridColumnMag.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // CableHarmonicSpectrumGrid
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.HarmonicSpectrumGrid);
            this.Name = "CableHarmonicSpectrumGrid";
            ((System.ComponentModel.ISupportInitialize)(this.CableHarmonicSpectrumDdataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CableHarmonicSpectrumTbl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HarmonicSpectrumGrid)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Sets order entry to 0.001 through 250 with three decimals and magnitude to 0 through
        /// 999.99 with two decimals, with no text and no negatives in either column, and hides row
        /// numbers.
        /// </summary>
        protected void InitializeCtrl()
        {
            this.MAX_ORDER = 250.0F;
            this.MIN_ORDER = 0.001F;
            this.HarmonicSpectrumGrid.ShowRowNo = false;
            this.CHSGridColumnOrder.AllowText = false;
            this.CHSGridColumnOrder.MaxValue = this.MAX_ORDER;
            this.CHSGridColumnOrder.MinValue = this.MIN_ORDER;
            this.CHSGridColumnOrder.DecLen = 3;
            this.CHSGridColumnOrder.IntegerOnly = false;
            this.CHSGridColumnOrder.AllowNegative = false;
            this.CHSGridColumnMag.AllowText = false;
            this.CHSGridColumnMag.MaxValue = 999.99F;
            this.CHSGridColumnMag.MinValue = 0F;
            this.CHSGridColumnMag.DecLen = 2;
            this.CHSGridColumnMag.IntegerOnly = false;
            this.CHSGridColumnMag.AllowNegative = false;
        }

        /// <summary>
        /// Updates the field and the column limit together. Rows already in the table are not
        /// checked again against the new bound.
        /// </summary>
        public void SetMaxOrder(float maxOrder)
        {
            this.MAX_ORDER = maxOrder;
            this.CHSGridColumnOrder.MaxValue = maxOrder;
        }

        /// <summary>
        /// Updates the field and the column limit together. Existing rows are not checked against
        /// the new minimum.
        /// </summary>
        public void SetMinOrder(float minOrder)
        {
            this.MIN_ORDER = minOrder;
            this.CHSGridColumnOrder.MinValue = minOrder;
        }

        /// <summary>
        /// Replaces all rows with the list contents in the list's order, without sorting. A
        /// repeated order breaks the unique key and throws, and this method does not catch that
        /// exception.
        /// </summary>
        public void SetHarmonicSpectrumData(CableHarmonicSpectrumDataCollection chsList)
        {
            this.CableHarmonicSpectrumTbl.Rows.Clear();

            for (int i = 0; i < chsList.Count; i++)
            {
                System.Data.DataRow newRow =
                    this.CableHarmonicSpectrumTbl.NewRow();
                newRow[0] = chsList[i].order;
                newRow[1] = chsList[i].mag;
                this.CableHarmonicSpectrumTbl.Rows.Add(newRow);
            }

            // Marks the loaded rows as unchanged, so later edits are the only pending changes.
            this.CableHarmonicSpectrumTbl.AcceptChanges();
            this.HarmonicSpectrumGrid.Refresh();
        }

        public CableHarmonicSpectrumDataCollection GetHarmonicSpectrumData()
        {
            // Commits an edit still in progress, so the value being typed reaches the table before
            // it is read.
            if (this.HarmonicSpectrumGrid.IsCurrentCellInEditMode)
            {
                this.HarmonicSpectrumGrid.EndEdit();
            }

            CableHarmonicSpectrumDataCollection chsList = new CableHarmonicSpectrumDataCollection();

            // Rows are read in table order, which matches the grid's display order. Column 0 is
            // the order and column 1 is the magnitude, both stored as double.
            for (int i = 0; i < this.CableHarmonicSpectrumTbl.Rows.Count; i++)
            {
                System.Data.DataRow rowOut = 
                    this.CableHarmonicSpectrumTbl.Rows[i];
                CableHarmonicSpectrumData chsData =
                    new CableHarmonicSpectrumData();
                chsData.order = (double)rowOut[0];
                chsData.mag = (double)rowOut[1];

                chsList.Add(chsData);
            }

            return chsList;
        }

        /// <summary>
        /// Insert goes before the single selected row, halfway between it and its neighbour above.
        /// It is allowed only when that gap is larger than MIN_ORDER, both as a number and as the
        /// order column's text.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool CanDoInsert()
        {
            bool canDo = false;

            try
            {
                if (this.HarmonicSpectrumGrid.RowCount == 0)
                {
                    return false;
                }

                if (this.HarmonicSpectrumGrid.SelectedRows.Count != 1)
                {
                    return false;
                }

                DataGridViewRow currRow =
                    this.HarmonicSpectrumGrid.SelectedRows[0];

                if (currRow == null)
                {
                    Debug.Assert(false);
                    return false;
                }

                // An empty cell makes Convert.ToSingle throw. The catch below turns that into
                // false.
                float fCurrOrder = Convert.ToSingle(currRow.Cells[0].Value);
                float fPrevOrder = this.MIN_ORDER;

                if (currRow.Index > 0)
                {
                    DataGridViewRow prevRow =
                        this.HarmonicSpectrumGrid.Rows[currRow.Index - 1];

                    if (prevRow == null)
                    {
                        Debug.Assert(false);
                        return false;
                    }

                    fPrevOrder = Convert.ToSingle(prevRow.Cells[0].Value);
                }
                else if (currRow.Index == 0)
                {
                    float fInterval = (float)((double)fCurrOrder - (double)this.MIN_ORDER);
                    string sInterval = this.CHSGridColumnOrder.ValueInText(
                                                fInterval);
                    string min_sInterval = this.CHSGridColumnOrder.ValueInText(
                                                this.MIN_ORDER);
                    
                    // LORDELIN: 跟組態校驗法則犯衝
                    // 不可使用 float 基本型態做比較,因為不準確,要回歸到字串比較
                    //
                    if (string.Compare(sInterval, min_sInterval, true) == 0)
                    {
                        return true;
                    }
                    else if ((double)fInterval > this.MIN_ORDER)
                    {
                        return true;
                    }

                    return false;
                }

                // Orders 2 and 3 give a gap of 1, so the insert is allowed. Orders 2 and 2.001
                // give a gap of about 0.001, which is not above MIN_ORDER, so it is refused.
                float interval = (float)((double)fCurrOrder - (double)fPrevOrder);

                // LORDELIN: 跟組態校驗法則犯衝
                // 不可使用 float 基本型態做比較,因為不準確
                //
                if ((double)interval <= this.MIN_ORDER)
                {
                    return false;
                }

                string sIntervalX = this.CHSGridColumnOrder.ValueInText(
                                            interval);
                string min_sIntervalX = this.CHSGridColumnOrder.ValueInText(
                                            this.MIN_ORDER);

                if (string.Compare(sIntervalX, min_sIntervalX, true) == 0)
                {
                    return false;
                }

                canDo = true;
            }
            catch (Exception e)
            {
                string s0 = e.Message;
            }

            return canDo;
        }

        /// <summary>
        /// An empty grid can always take a first row. Otherwise a new row is allowed only while the
        /// last order is below MAX_ORDER.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool CanDoAdd()
        {
            bool canDo = false;
            try
            {
                if (this.HarmonicSpectrumGrid.RowCount == 0)
                {
                    return true;
                }

                DataGridViewRow lastRow =
                    this.HarmonicSpectrumGrid.Rows[this.HarmonicSpectrumGrid.RowCount - 1];

                if (lastRow == null)
                {
                    Debug.Assert(false);
                    return false;
                }

                float fLastOrder = Convert.ToSingle(lastRow.Cells[0].Value);

                // With MAX_ORDER 250, a last order of 249.5 allows one more row and 250 allows
                // none.
                if (fLastOrder >= this.MAX_ORDER)
                {
                    return false;
                }

                canDo = true;
            }
            catch (Exception e)
            {
                string s0 = e.Message;
            }

            return canDo;
        }

        /// <summary>
        /// Deleting needs at least one row and exactly one selected row. The order values are not
        /// checked.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool CanDoDelete()
        {
            bool canDo = false;
            try
            {
                if (this.HarmonicSpectrumGrid.RowCount == 0)
                {
                    return false;
                }

                if (this.HarmonicSpectrumGrid.SelectedRows.Count != 1)
                {
                    return false;
                }

                canDo = true;
            }
            catch (Exception e)
            {
                string s0 = e.Message;
            }

            return canDo;
        }

        /// <summary>
        /// Repeats the CanDoInsert test so that callers cannot skip it, then inserts before the
        /// selected row's index.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool DoInsert()
        {
            bool canDo = false;
            try
            {
                if (this.CanDoInsert() == false)
                {
                    return false;
                }

                DataGridViewRow currRow =
                    this.HarmonicSpectrumGrid.SelectedRows[0];

                if (currRow == null)
                {
                    System.Diagnostics.Debug.Assert(false);
                    return false;
                }

                // The grid row index is used directly as the table row index, which depends on
                // grid and table keeping the same order.
                canDo = this.InsertBeforeOrder(currRow.Index);
            }
            catch (Exception e)
            {
                string s0 = e.Message;
            }
            return (canDo);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool DoAdd()
        {
            bool canDo = false;
            try
            {
                if (this.CanDoAdd() == false)
                {
                    return false;
                }

                // Passing the row count makes InsertRow treat this as a new last row.
                canDo = this.InsertRow(this.CableHarmonicSpectrumTbl.Rows.Count);
            }
            catch (Exception e)
            {
                string s0 = e.Message;
            }
            return (canDo);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool DoDelete()
        {
            bool canDo = false;
            try
            {
                if (this.CanDoDelete() == false)
                {
                    return false;
                }

                DataGridViewRow currRow =
                    this.HarmonicSpectrumGrid.SelectedRows[0];

                if (currRow == null)
                {
                    System.Diagnostics.Debug.Assert(false);
                    return false;
                }

                canDo = this.DeleteOrder(currRow.Index);
            }
            catch (Exception e)
            {
                string s0 = e.Message;
            }
            return (canDo);
        }

        /// <summary>
        /// Negative positions are refused here, although InsertRow on its own would treat them as
        /// 0.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool InsertBeforeOrder(int orderBefore)
        {
            if (orderBefore < 0)
            {
                return false;
            }

            return (this.InsertRow(orderBefore));
        }

        /// <summary>
        /// Passes the index through. DeleteRow checks the range.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool DeleteOrder(int orderToDelete)
        {
            return (this.DeleteRow(orderToDelete));
        }

        // By column order
        [return: MarshalAs(UnmanagedType.U1)]
        public bool InsertRow(int rowNoToInsert)
        {
            // Chooses a new order from the rows around the target index, clamps it to [MIN_ORDER,
            // MAX_ORDER], refuses duplicates, then inserts a row with magnitude 0.0 and selects
            // and scrolls to it. Any exception returns false.
            try
            {
                bool bNewTail = false;
                float nearOrder = this.MIN_ORDER;
                int index = rowNoToInsert;
                // Any position past the end becomes exactly Rows.Count. That marks a new last row,
                // and its reference row is the current last row.
                index = (rowNoToInsert >= 0) ? index : 0;

                if (this.CableHarmonicSpectrumTbl.Rows.Count > 0)
                {
                    System.Data.DataRow thisRow = null;
                    if (index > (this.CableHarmonicSpectrumTbl.Rows.Count - 1))
                    {
                        index = this.CableHarmonicSpectrumTbl.Rows.Count;
                        thisRow = 
                            this.CableHarmonicSpectrumTbl.Rows[
                            this.CableHarmonicSpectrumTbl.Rows.Count - 1];
                    }
                    else
                    {
                        thisRow = this.CableHarmonicSpectrumTbl.Rows[index];
                    }

                    Debug.Assert(thisRow != null);
                    if (thisRow == null)
                    {
                        return false;
                    }

                    float thisOrder = Convert.ToSingle(thisRow[0]);

                    // Index 0 has no previous row, so its gap is measured from slightly below
                    // MIN_ORDER: a first row sitting at MIN_ORDER still has a positive gap, and
                    // the clamp below then pulls the result back to MIN_ORDER.
                    float prevOrder = (index == 0) ? (this.MIN_ORDER - 0.0001F) : thisOrder;
                    // With more than one row, prevOrder becomes the order just above the target,
                    // so the new order can be the midpoint of the two.
                    if (this.CableHarmonicSpectrumTbl.Rows.Count > 1)
                    {
                        thisRow = null;

                        if (index >= 1)
                        {
                            thisRow = 
                                this.CableHarmonicSpectrumTbl.Rows[index - 1];
                        }

                        if (thisRow != null)
                        {
                            prevOrder = Convert.ToSingle(thisRow[0]);
                        }
                    }

                    // New last row: one order above the current last. A last order of 249.5 gives
                    // 250.5, which the clamp below pulls back to 250.
                    if (index >= this.CableHarmonicSpectrumTbl.Rows.Count)
                    {
                        bNewTail = true;
                        if (thisOrder >= this.MAX_ORDER)
                        {
                            return false;
                        }

                        nearOrder = thisOrder + 1.0F;
                    }
                    else if (index == 0)
                    {
                        // The midpoint between prevOrder and the first order. A first order of 3
                        // with MIN_ORDER 0.001 gives about 1.50045.
                        if (thisOrder >= this.MIN_ORDER)
                        {
                            float interval = (float)((double)thisOrder - (double)prevOrder);
                            nearOrder = (float)((double)thisOrder - ((double)interval * 0.5));
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        // LORDELIN: 跟組態校驗法則犯衝
                        // 不可使用 float 基本型態做比較,因為不準確
                        //
                        if (((double)thisOrder - (double)prevOrder) <= (double)0.001F)
                        {
                            return false;
                        }

                        // The midpoint of the two neighbours: orders 2 and 3 around index 1 give
                        // 2.5.
                        float fInterval = (float)((double)thisOrder - (double)prevOrder);
                        nearOrder = (float)((double)thisOrder - ((double)fInterval * 0.5));
                    }
                }
                else
                {
                    // An empty table starts with order 2.0 as the first and last row.
                    nearOrder = 2.0F;
                    bNewTail = true;
                }

                // The clamps can land on an order that already exists, such as a first row sitting
                // at MIN_ORDER. The duplicate test below then stops the insert.
                if ((double)nearOrder < (double)this.MIN_ORDER)
                {
                    nearOrder = this.MIN_ORDER;
                }

                if ((double)nearOrder > (double)this.MAX_ORDER)
                {
                    nearOrder = this.MAX_ORDER;
                }

                // Check duplications
                string orderText = nearOrder.ToString();
                // The new order's ToString text is passed to the order column's Search. Any result
                // of 0 or more abandons the insert before the unique key could throw.
                if (this.CHSGridColumnOrder.Search(orderText, -1) >= 0)
                {
                    return false;
                }

                // Valid order
                if (((double)nearOrder >= (double)this.MIN_ORDER) &&
                     ((double)nearOrder <= (double)this.MAX_ORDER))
                {
                    System.Data.DataRow rowToInsert =
                        this.CableHarmonicSpectrumTbl.NewRow();
                    rowToInsert[0] = nearOrder;
                    rowToInsert[1] = 0.0;

                    // InsertAt puts the row at the target index, so the orders stay ascending. Add
                    // puts it at the end.
                    if (bNewTail)
                    {
                        this.CableHarmonicSpectrumTbl.Rows.Add(rowToInsert);
                    }
                    else
                    {
                        this.CableHarmonicSpectrumTbl.Rows.InsertAt(rowToInsert, index);
                    }

                    // Accepting the changes keeps every row in the Unchanged state, as loading and
                    // deleting also do.
                    this.CableHarmonicSpectrumTbl.AcceptChanges();

                    // The bound grid has already picked up the new table row. Scrolling to it and
                    // selecting it lets later CanDoInsert and CanDoDelete calls act on it.
                    DataGridViewRow gridRow = null;
                    if (bNewTail)
                    {
                        gridRow = this.HarmonicSpectrumGrid.Rows[this.HarmonicSpectrumGrid.RowCount - 1];
                        this.HarmonicSpectrumGrid.FirstDisplayedScrollingRowIndex =
                            this.HarmonicSpectrumGrid.RowCount - 1;
                    }
                    else
                    {
                        gridRow = this.HarmonicSpectrumGrid.Rows[index];
                        this.HarmonicSpectrumGrid.FirstDisplayedScrollingRowIndex = index;
                    }

                    gridRow.Selected = true;
                }
                else
                {
                    Debug.Assert(false);
                    return false;
                }
            }
            catch (Exception e)
            {
                string s0 = e.Message;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Removes the row from the collection entirely instead of marking it deleted, then accepts
        /// the changes so the table holds no pending deletions. An empty table or an index out of
        /// range returns false.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool DeleteRow(int rowNoToDelete)
        {
            try
            {
                if (this.CableHarmonicSpectrumTbl.Rows.Count == 0)
                {
                    return false;
                }

                if ((rowNoToDelete >= 0) &&
                    (rowNoToDelete < this.CableHarmonicSpectrumTbl.Rows.Count))
                {
                    this.CableHarmonicSpectrumTbl.Rows.RemoveAt(rowNoToDelete);
                    this.CableHarmonicSpectrumTbl.AcceptChanges();
                    this.HarmonicSpectrumGrid.Refresh();
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                string s0 = e.Message;
                return false;
            }

            return true;
        }


        /// <summary>
        /// Runs when an edited cell's text is turned into a value. Order entries outside their
        /// neighbours' range are normally replaced, and magnitudes are clamped to the column
        /// limits.
        /// </summary>
        private void HarmonicSpectrumGrid_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
            try
            {
                if ((e.ColumnIndex == 0))
                {
                    if ((e != null) && (e.Value != null))
                    {
                        float fOrder = Convert.ToSingle(e.Value);

                        // The range is open between the neighbouring orders, or MIN_ORDER and
                        // MAX_ORDER at the ends. An order equal to a neighbour falls outside it.
                        float fLowLimit = this.MIN_ORDER;
                        if (e.RowIndex > 0)
                        {
                            fLowLimit = Convert.ToSingle(this.HarmonicSpectrumGrid[0, e.RowIndex - 1].Value);
                        }

                        float fHighLimit = this.MAX_ORDER;
                        if (e.RowIndex < (this.HarmonicSpectrumGrid.RowCount - 1))
                        {
                            fHighLimit = Convert.ToSingle(this.HarmonicSpectrumGrid[0, e.RowIndex + 1].Value);
                        }

                        if ((fOrder >= fHighLimit) ||
                            (fOrder <= fLowLimit))
                        {
                            // Only the first row may sit exactly on MIN_ORDER, and only the last
                            // row exactly on MAX_ORDER.
                            if ((e.RowIndex == 0) &&
                                ((double)fOrder == (double)this.MIN_ORDER))
                            {
                                e.ParsingApplied = true;
                                return;
                            }
                            
                            if ((e.RowIndex == (this.HarmonicSpectrumGrid.RowCount - 1)) &&
                                ((double)fOrder == (double)this.MAX_ORDER))
                            {
                                e.ParsingApplied = true;
                                return;
                            }
                            // 修改保存格式的 Bug
                            //
                            string sGridValue =
                                this.HarmonicSpectrumGrid[0, e.RowIndex].Value.ToString();
                            // An out-of-range entry is replaced by the cell's current value
                            // written with at most three decimals, for example a stored 2.5004
                            // becomes "2.5". If the rewritten text equals the stored text,
                            // ParsingApplied stays false and default parsing handles the typed
                            // text, which CellValidating then checks.
                            float fGridValue = float.Parse(sGridValue);
                            string reWriteValue =
                                string.Format("{0:0.###}", fGridValue);
                            if (String.Compare(sGridValue, reWriteValue, true) != 0)
                            {
                                e.Value = reWriteValue;
                                e.ParsingApplied = true;
                            }
                        }
                    }
                }
                else if ((e.ColumnIndex == 1))
                {
                    if ((e != null) && (e.Value != null))
                    {
                        // With a magnitude limit of 999.99, an entry of 1500 becomes the column
                        // maximum and a value of -3 becomes 0. Values in range pass unchanged but
                        // are still marked as parsed.
                        double dbMag = Convert.ToDouble(e.Value);

                        if ((dbMag > this.CHSGridColumnMag.MaxValue) ||
                            (dbMag < this.CHSGridColumnMag.MinValue))
                        {
                            if (dbMag > this.CHSGridColumnMag.MaxValue)
                            {
                                dbMag = this.CHSGridColumnMag.MaxValue;
                            }
                            if (dbMag < this.CHSGridColumnMag.MinValue)
                            {
                                dbMag = this.CHSGridColumnMag.MinValue;
                            }

                            e.Value = dbMag;
                        }

                        e.ParsingApplied = true;
                    }
                }
            }
            catch (Exception)
            {
                // Text that cannot be converted falls back to the grid's default parsing.
                e.ParsingApplied = false;
            }
        }

        /// <summary>
        /// Having a handler at all stops the grid's default error dialog, so errors from bad
        /// conversions are dropped without notice.
        /// </summary>
        private void HarmonicSpectrumGrid_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        /// <summary>
        /// Enforces ascending order by undoing the edit with CancelEdit rather than setting
        /// e.Cancel, so the cell reverts to its old value and focus can still leave it.
        /// </summary>
        private void HarmonicSpectrumGrid_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            string sCellValue = e.FormattedValue.ToString();
            if (String.IsNullOrEmpty(sCellValue))
            {
                // An empty entry cannot be stored in the non-null order column, so the old value
                // is restored.
                this.HarmonicSpectrumGrid.CancelEdit();
                return;
            }

            if (this.CHSGridColumnOrder.Index == e.ColumnIndex)
            {
                int iRow = e.RowIndex;
                float fCurr = Convert.ToSingle(sCellValue);

                // An order below the row above is undone. An order equal to it passes this check.
                if ((iRow > 0) && (iRow < this.HarmonicSpectrumGrid.RowCount))
                {
                    string sPrevCellValue =
                        this.HarmonicSpectrumGrid[
                        this.CHSGridColumnOrder.Index, iRow - 1].Value.ToString();

                    float fPrev = Convert.ToSingle(sPrevCellValue);

                    if (fPrev > fCurr)
                    {
                        this.HarmonicSpectrumGrid.CancelEdit();
                        return;
                    }
                }

                // Moves to the next row. An order above that row's order is undone, and the last
                // row has no upper check here.
                iRow++;
                if (iRow < this.HarmonicSpectrumGrid.RowCount)
                {
                    string sNextCellValue =
                        this.HarmonicSpectrumGrid[
                        this.CHSGridColumnOrder.Index, iRow].Value.ToString();

                    float fNext = Convert.ToSingle(sNextCellValue);

                    if (fCurr > fNext)
                    {
                        this.HarmonicSpectrumGrid.CancelEdit();
                    }
                }
            }
        }

        /// <summary>
        /// On disposing, the container is released before the base dispose, and the finally block
        /// makes sure the base dispose still runs if the release throws.
        /// </summary>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.ReleaseResources();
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
    }
}
