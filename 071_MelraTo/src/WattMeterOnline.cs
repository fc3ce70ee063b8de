/*
 * Presents a set of electrical measurements as a fixed grid, one row per W_TAGVAR value from MW up
 * to MAX. Text columns hold online, pinned, scanned, set-point and deviation values, and image
 * columns hold integer states that pick a pin, SLE or tag picture. The constructor builds columns,
 * row labels, box defaults and filter keys. Caller readings go through UpdateCellValueInternal
 * with the host detached, so they are not reported back, while user edits and box clicks set
 * m_verifyBits and m_modifiedBits and send WM_DLG_CELLUPDATE to m_hHost. Access level gates
 * editing, and static tables relabel units when power or voltage units change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using System.Windows.Forms.ComponentModel;

namespace MelraTo
{
    /// <summary>
    /// The DefaultMember attribute names Item, the grid indexer this[column, row] that every method
    /// here uses to reach a cell; row indexes are W_TAGVAR values cast to int, and casts go both
    /// ways, so row order and that enum must agree.
    /// </summary>
    [DefaultMember("Item")]
    public class WattMeterOnline : MfcDialogFilterGridView
    {
        /// <summary>
        /// Builds the columns, then sizes the bit arrays from the resulting RowCount and
        /// ColumnCount. It then loads box images, fills each row's label, unit and box defaults,
        /// and registers the filter keys that MatchedCriteria later looks up. The order matters:
        /// the arrays and loops all assume InitializeComponent has already created the columns and
        /// rows.
        /// </summary>
        public WattMeterOnline()
        {
            // Stays false until every step below has finished, so the finally block can tell
            // whether construction was interrupted by an exception.
            bool initialized = false;
            try
            {
                // Initial units match the default labels below: m_unitVolt 1 picks voltLabel[1]
                // "kV" and m_unitPower 0 picks wattLabel[0] "MW", so a first call with the same
                // unit changes nothing.
                m_unitVolt = 1;
                m_unitPower = 0;
                m_isPrimary = false;
                // Holds one unit string per row, indexed by the W_TAGVAR row value, in the same
                // order as tagLabel; both lists have 43 entries. UpdatePowerUnit and
                // UpdateVoltageUnit overwrite entries in place and then copy the whole array into
                // the unit column.
                m_unitLabel = new string[] { strMW, strMW, strMW, strMW,
                                                                     strMvar, strMvar, strMvar, strMvar,
                                                                     "%", "%", "%", "%",
                                                                     strkV, strkV, strkV, strkV,  "deg", "deg", "deg",
                                                                     strkV, strkV, strkV, "deg", "deg", "deg",
                                                                     "Amp", "Amp", "Amp",  "Amp", "Amp", "Amp",  "Amp", "Amp", "Amp",
                                                                     "Hz",
                                                                     strMWh, strMvarh, strMVAh,
                                                                     strMWh, strMvarh, strMVAh,
                                                                     strMW, strMvar
                                                      };
                // Creates the ten columns and sets RowCount to MAX; the two arrays on the next
                // lines are sized from the counts it leaves behind.
                this.InitializeComponent();
                // Runs before the filter loops below, which index m_aryFilters by column and
                // expect an entry for each column.
                this.InitializeFilters(new IntPtr(0));
                // Both grids are indexed [row, column]. For example, a set-point cell in row 2 is
                // tracked at [2, m_setpointVal.Index], and OnCellValueChanged and
                // OnCellContentClick set both flags for the cell they handle.
                this.m_verifyBits = new bool[this.RowCount, this.ColumnCount];
                this.m_modifiedBits = new bool[this.RowCount, this.ColumnCount];

                // Holds one flag per W_SLE entry, six in all, in the order of sleIndex; the
                // VerifySleStatus properties read and write it.
                this.m_sleStatus = new bool[] { false, false, false, false, false, false };

                // Clears both flag grids, so every cell starts unverified and unmodified.
                this.ClearBits();

                ((ISupportInitialize)this).BeginInit();


                // Loads the box bitmaps by key from the "MelraTo.Resource" resources in this
                // assembly.
                System.Resources.ResourceManager resources = new System.Resources.ResourceManager("MelraTo.Resource", this.GetType().Assembly);
                if (resources != null)
                {
                    // The append order matches the status numbers the rest of the class uses for
                    // the pin box: 0 unchecked, 1 checked, 2 and 3 the red unchecked and checked
                    // variants, 4 blank and 5 disabled.
                    this.m_pinned.AppendImage((Bitmap)resources.GetObject("unchk"));
                    this.m_pinned.AppendImage((Bitmap)resources.GetObject("chk"));
                    this.m_pinned.AppendImage((Bitmap)resources.GetObject("redunchk"));
                    this.m_pinned.AppendImage((Bitmap)resources.GetObject("redchk"));
                    this.m_pinned.AppendImage((Bitmap)resources.GetObject("BLANK"));
                    this.m_pinned.AppendImage((Bitmap)resources.GetObject("disablechk"));

                    // The SLE column has nine states: 0 to 4 as for the other boxes, then 5 to 8
                    // as the _SLE variants of unchecked, checked, red unchecked and red checked.
                    // VerifySleStatusInternal moves a box between the two families by adding or
                    // subtracting 5.
                    this.m_sle.AppendImage((Bitmap)resources.GetObject("unchk"));
                    this.m_sle.AppendImage((Bitmap)resources.GetObject("chk"));
                    this.m_sle.AppendImage((Bitmap)resources.GetObject("redunchk"));
                    this.m_sle.AppendImage((Bitmap)resources.GetObject("redchk"));
                    this.m_sle.AppendImage((Bitmap)resources.GetObject("BLANK"));
                    this.m_sle.AppendImage((Bitmap)resources.GetObject("unchk_SLE"));
                    this.m_sle.AppendImage((Bitmap)resources.GetObject("chk_SLE"));
                    this.m_sle.AppendImage((Bitmap)resources.GetObject("redunchk_SLE"));
                    this.m_sle.AppendImage((Bitmap)resources.GetObject("redchk_SLE"));

                    // The tag box uses only states 0 to 4, the plain and red pairs plus blank.
                    this.m_tag.AppendImage((Bitmap)resources.GetObject("unchk"));
                    this.m_tag.AppendImage((Bitmap)resources.GetObject("chk"));
                    this.m_tag.AppendImage((Bitmap)resources.GetObject("redunchk"));
                    this.m_tag.AppendImage((Bitmap)resources.GetObject("redchk"));
                    this.m_tag.AppendImage((Bitmap)resources.GetObject("BLANK"));
                }

                // Gives every row its name and unit. The SLE box starts blank (4) and the pin box
                // starts disabled (5), and the five value columns start read-only; the two loops
                // after this one then override these defaults for particular rows.
                for (int i = (int)W_TAGVAR.MW; i < (int)W_TAGVAR.MAX; i++)
                {
                    int j = (int)i;
                    this[m_name.Index, j].Value = tagLabel[j];
                    this[m_unit.Index, j].Value = m_unitLabel[j];
                    // In the SLE image list, 4 is BLANK, so rows outside sleIndex show no SLE box.
                    // In the pin list, 5 is disablechk, so UpdateCellBox and OnCellContentClick
                    // skip these cells because both act only on states below 4.
                    this[m_sle.Index, j].Value = 0x4;
                    this[m_pinned.Index, j].Value = 0x5;

                    // Read-only at cell level overrides the column's ReadOnly = false from
                    // InitializeComponent. Only the sleIndex loop below and a pin click in
                    // OnCellContentClick unlock cells again.
                    this[m_inputVal.Index, j].ReadOnly = true;
                    this[m_pinnedVal.Index, j].ReadOnly = true;
                    this[m_scannedVal.Index, j].ReadOnly = true;
                    this[m_setpointVal.Index, j].ReadOnly = true;
                    this[m_stddevVal.Index, j].ReadOnly = true;


                }

                // The energy and demand rows in engIndex get a blank pin instead of the disabled
                // one, so they show no pin box at all.
                for (int i = 0; i < engIndex.Length; i++)
                {
                    int j = (int)engIndex[i];
                    this[m_pinned.Index, j].Value = 0x4;
                }

                // The six rows in sleIndex are the only rows with a working SLE box and with
                // editable set-point and standard-deviation cells.
                for (int i = 0; i < sleIndex.Length; i++)
                {
                    int j = (int)sleIndex[i];

                    // A value of 0 is an unchecked SLE box, which replaces the blank 4 set above.
                    this[m_sle.Index, j].Value = 0;

                    this[m_setpointVal.Index, j].ReadOnly = false;
                    this[m_stddevVal.Index, j].ReadOnly = false;
                }

                ((ISupportInitialize)this).EndInit();

                // Registers each row's name as a checked key in the name column's filter, so
                // MatchedCriteria accepts every row while the filter is unchanged.
                for (int i = 0; i < this.Rows.Count; i++)
                {
                    // The filter is looked up once for each row, and each lookup returns the same
                    // name-column entry.
                    GridViewFilterItem fRow = this.m_aryFilters[m_name.Index] as GridViewFilterItem;

                    object objValue = Rows[i].Cells[m_name.Index].Value;
                    if (objValue != null)
                    {
                        fRow.checkedStatus[objValue.ToString()] = true;
                    }
                    else
                    {
                        // A row with no name is stored under the empty key, the same string
                        // MatchedCriteria uses for a null cell value, so such rows still match.
                        fRow.checkedStatus[""] = true;

                    }
                }

                // Seeds the category keys that MatchedCriteria reads for the four special columns.
                // The strings here must match the ones it looks up, or the dictionary lookup there
                // would fail for an active filter.
                for (int i = 0; i < this.Columns.Count; i++)
                {
                    GridViewFilterItem f = this.m_aryFilters[i] as GridViewFilterItem;

                    if (i == m_pinned.Index)
                    {
                        f.checkedStatus["Pinned"] = true;
                        f.checkedStatus["Un-checked"] = true;
                    }
                    else if (i == m_inputVal.Index)
                    {
                        f.checkedStatus["Value"] = true;
                        f.checkedStatus["Blank"] = true;
                    }
                    else if (i == m_sle.Index)
                    {
                        f.checkedStatus["SLE"] = true;
                        f.checkedStatus["Un-checked"] = true;
                    }
                    else if (i == m_tag.Index)
                    {
                        f.checkedStatus["Tag"] = true;
                        f.checkedStatus["Un-checked"] = true;
                    }
                }

                // Reached only when every step above has completed; the finally block then leaves
                // the control alone.
                initialized = true;
            }
            finally
            {
                if (!initialized)
                {
                    // If any step threw, the partly built control is disposed before the exception
                    // continues to the caller.
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Relabels every power and energy row when the power unit changes. The unit indexes
        /// two-entry tables, so only 0 (the M labels) and 1 (the k labels) are valid. For example,
        /// UpdatePowerUnit(1) changes MW rows to "kW", Mvar rows to "kvar" and MWh rows to "kWh",
        /// and a call with the current unit does nothing.
        /// </summary>
        public void UpdatePowerUnit(int unit)
        {
            if (this.m_unitPower != unit)
            {
                // Commits any open cell edit before the unit column is rewritten.
                this.EndEdit();
                this.m_unitPower = unit;
                // This line indexes with unit and the following lines with m_unitPower; both hold
                // the same value once the assignment above has run.
                this.m_unitLabel[(int)W_TAGVAR.MW] = wattLabel[(int)unit];
                this.m_unitLabel[(int)W_TAGVAR.MW_a] = wattLabel[(int)this.m_unitPower];
                this.m_unitLabel[(int)W_TAGVAR.MW_b] = wattLabel[(int)this.m_unitPower];
                this.m_unitLabel[(int)W_TAGVAR.MW_c] = wattLabel[(int)this.m_unitPower];
                this.m_unitLabel[(int)W_TAGVAR.MVAR] = varLabel[(int)this.m_unitPower];
                this.m_unitLabel[(int)W_TAGVAR.MVAR_a] = varLabel[(int)this.m_unitPower];
                this.m_unitLabel[(int)W_TAGVAR.MVAR_b] = varLabel[(int)this.m_unitPower];
                this.m_unitLabel[(int)W_TAGVAR.MVAR_c] = varLabel[(int)this.m_unitPower];
                this.m_unitLabel[(int)W_TAGVAR.MWh_imp] = watthLabel[(int)this.m_unitPower];
                this.m_unitLabel[(int)W_TAGVAR.MVARh_imp] = varhLabel[(int)this.m_unitPower];
                this.m_unitLabel[(int)W_TAGVAR.MVAh_imp] = vahLabel[(int)this.m_unitPower];
                this.m_unitLabel[(int)W_TAGVAR.MWh_exp] = watthLabel[(int)this.m_unitPower];
                this.m_unitLabel[(int)W_TAGVAR.MVARh_exp] = varhLabel[(int)this.m_unitPower];
                this.m_unitLabel[(int)W_TAGVAR.MVAh_exp] = vahLabel[(int)this.m_unitPower];
                // The two demand rows share the instantaneous power labels, so "P Demand" becomes
                // "kW" together with P total.
                this.m_unitLabel[(int)W_TAGVAR.MWD] = wattLabel[(int)this.m_unitPower];
                this.m_unitLabel[(int)W_TAGVAR.MVARD] = varLabel[(int)this.m_unitPower];

                // Rewrites the unit text of every row, not only the ones changed above.
                for (int i = (int)W_TAGVAR.MW; i < (int)W_TAGVAR.MAX; i++)
                {
                    int j = (int)i;
                    this[m_unit.Index, j].Value = this.m_unitLabel[j];
                }
            }
        }

        /// <summary>
        /// Switches the seven voltage-magnitude rows between "V" (unit 0) and "kV" (unit 1); the
        /// angle rows keep "deg". Note that 0 means the smaller unit here, the reverse of the power
        /// tables.
        /// </summary>
        public void UpdateVoltageUnit(int unit)
        {
            // A unit other than 0 or 1 trips the assertion in debug builds, and the condition
            // below makes it do nothing in release builds.
            Debug.Assert(unit == 0 || unit == 1);
            if ((unit == 0 || unit == 1) && m_unitVolt != unit)
            {
                this.m_unitVolt = unit;
                this.EndEdit();
                m_unitLabel[(int)W_TAGVAR.VMAG] = voltLabel[(int)m_unitVolt];
                m_unitLabel[(int)W_TAGVAR.VMAG_a] = voltLabel[(int)m_unitVolt];
                m_unitLabel[(int)W_TAGVAR.VMAG_b] = voltLabel[(int)m_unitVolt];
                m_unitLabel[(int)W_TAGVAR.VMAG_c] = voltLabel[(int)m_unitVolt];
                m_unitLabel[(int)W_TAGVAR.VMAG_ab] = voltLabel[(int)m_unitVolt];
                m_unitLabel[(int)W_TAGVAR.VMAG_bc] = voltLabel[(int)m_unitVolt];
                m_unitLabel[(int)W_TAGVAR.VMAG_ca] = voltLabel[(int)m_unitVolt];

                for (int i = (int)W_TAGVAR.MW; i < (int)W_TAGVAR.MAX; i++)
                {
                    int j = (int)i;
                    this[m_unit.Index, j].Value = m_unitLabel[j];
                }
            }
        }

        /// <summary>
        /// Resets every entry of both flag grids; the loops run over the current RowCount and
        /// ColumnCount.
        /// </summary>
        public void ClearBits()
        {
            for (int i = 0; i < this.RowCount; i++)
            {
                for (int j = 0; j < this.ColumnCount; j++)
                {
                    this.m_verifyBits[i, j] = false;
                    this.m_modifiedBits[i, j] = false;
                }
            }
        }

        /// <summary>
        /// Writes text to a cell through UpdateCellValueInternal, so the change is not reported to
        /// the host. Image columns are ignored without error, and the row number is treated as a
        /// W_TAGVAR value.
        /// </summary>
        public void UpdateCellText(int row, int col, string val)
        {
            ExDataGridViewTextBoxColumn dgcCol = this.Columns[col] as ExDataGridViewTextBoxColumn;
            if (dgcCol != null)
            {
                this.UpdateCellValueInternal(dgcCol, (W_TAGVAR)row, val);
            }
        }

        /// <summary>
        /// Returns the cell text, or "0" from strZero when the column is not a text column or the
        /// cell holds no value.
        /// </summary>
        public string GetCellText(int row, int col)
        {
            string ret = strZero;

            if (!(this.Columns[col] is ExDataGridViewTextBoxColumn))
            {
                return ret;
            }

            if (this[col, row].Value == null)
            {
                return ret;
            }

            ret = this[col, row].Value.ToString();

            return ret;
        }

        /// <summary>
        /// Sets an image box to checked or unchecked. Cells that show no usable box are left alone:
        /// the blank SLE state and states above 3 in the other columns. The SLE-variant states 5 to
        /// 8 are accepted in the SLE column, but the value written is always one of 0 to 3.
        /// </summary>
        public void UpdateCellBox(int row, int col, bool flag)
        {
            if (this.Columns[col] is ExDataGridViewImageColumn)
            {
                ExDataGridViewImageCell pc = (ExDataGridViewImageCell)this[col, row];
                if (pc != null)
                {
                    int iStatus = Convert.ToInt32(pc.Value);
                    if (col == m_sle.Index)
                    {
                        if (iStatus < 0 || iStatus == 4 || iStatus > 8)
                        {
                            return;
                        }
                    }
                    else
                    {
                        if (iStatus > 3)
                        {
                            return;
                        }
                    }

                    // The check state gives 0 or 1, and 2 is added for the red variant. For
                    // example, flag true with m_displayChangedData on and the cell's verify bit
                    // set gives 1 + 2 = 3, red checked.
                    int iNewStatus = 0;
                    if (flag)
                    {
                        iNewStatus = 1;
                    }
                    if (this.m_displayChangedData && this.m_verifyBits[row, col])
                    {
                        iNewStatus = iNewStatus + 2;
                    }

                    pc.Value = iNewStatus;
                }
            }
        }

        /// <summary>
        /// Reports whether an image box shows a checked picture. Text columns and unknown states
        /// read as false.
        /// </summary>
        public bool GetCellBox(int row, int col)
        {
            bool isChecked = false;

            if (this.Columns[col] is ExDataGridViewImageColumn)
            {
                int iStatus;
                ExDataGridViewImageCell pc = (ExDataGridViewImageCell)this[col, row];
                if (pc != null)
                {
                    iStatus = Convert.ToInt32(pc.Value);
                    if (col == m_sle.Index)
                    {
                        switch (iStatus)
                        {
                            // In the SLE image list, 1, 3, 6 and 8 are the checked pictures of the
                            // plain, red, _SLE and red _SLE families.
                            case 1:
                            case 3:
                            case 6:
                            case 8:
                                {
                                    isChecked = true;
                                    break;
                                }

                            default:
                                {
                                    isChecked = false;
                                    break;
                                }
                        }
                    }
                    else
                    {
                        switch (iStatus)
                        {
                            case 1:
                            case 3:
                                {
                                    isChecked = true;
                                    break;
                                }

                            default:
                                {
                                    isChecked = false;
                                    break;
                                }
                        }
                    }
                }
            }

            return isChecked;
        }

        /// <summary>
        /// Stores the given handle as a native window pointer in m_hParent.
        /// </summary>
        unsafe public void SetParentWnd(IntPtr parent)
        {
            this.m_hParent = (HWND__*)parent.ToPointer();
        }

        /// <summary>
        /// Sorting is passed to the base only for columns without boxes; a sort request on the pin,
        /// SLE or tag column does nothing.
        /// </summary>
        public override void DoSort(int nColumnIndex, bool bAsc)
        {
            if (nColumnIndex != m_sle.Index && nColumnIndex != m_tag.Index && nColumnIndex != m_pinned.Index)
            {
                base.DoSort(nColumnIndex, bAsc);
            }
        }

        public override void SetRowValue(int index, object[] value)
        {
            // Row indexes outside 0 to RowCount - 1 are ignored.
            if (index >= 0 && index < this.RowCount)
            {
                int iCol = 0;
                foreach (DataGridViewCell dc in this.Rows[index].Cells)
                {
                    iCol++;
                }
            }
        }

        /// <summary>
        /// Resizes the grid to the first dimension of value and hands each row's values to
        /// SetRowValue as a flat array.
        /// </summary>
        public void AddMany(object[,] value)
        {
            // Clear existing rows only if the existing row size is different from MAX
            int iCount = Convert.ToInt32(W_TAGVAR.MAX);
            if (this.Rows.Count != iCount)
            {
                if (this.Rows.Count > 0)
                {
                    this.Rows.Clear();
                }
            }

            int i;
            int j;
            // GetUpperBound + 1 gives each dimension's length for a zero-based array; for example,
            // a 43 by 10 array gives 43 rows of 10 values.
            int iRow = value.GetUpperBound(0) + 1;
            int iCol = value.GetUpperBound(1) + 1;
            object[] param;

            // With m_hHost null, OnCellValueChanged does not flag cells or message the host during
            // the bulk load; the saved handle is restored at the end.
            IWin32Window host = this.m_hHost;
            this.m_hHost = null;

            ((ISupportInitialize)this).BeginInit();

            // Sets the row count to the supplied row count, which can differ from MAX.
            this.RowCount = iRow;
            for (i = 0; i < iRow; i++)
            {
                param = new object[iCol];
                for (j = 0; j < iCol; j++)
                {
                    param[j] = value[i, j];
                }
                this.SetRowValue(i, param);
            }

            ((ISupportInitialize)this).EndInit();

            this.m_hHost = host;
        }


        /// <summary>
        /// update method for Watt
        /// </summary>
        #region watt
        public void UpdateOnelineWatt(string val)
        {
            // Each Update method in these regions writes one W_TAGVAR row of one column through
            // UpdateCellValueInternal, so a caller's reading never sets the verify or modified
            // bits and never messages the host.
            this.UpdateCellValueInternal(m_inputVal, W_TAGVAR.MW, val);
        }

        public void UpdateScannedWatt(string val)
        {
            this.UpdateCellValueInternal(m_scannedVal, W_TAGVAR.MW, val);
        }

        public void UpdatePinnedWatt(string val)
        {
            this.UpdateCellValueInternal(m_pinnedVal, W_TAGVAR.MW, val);
        }

        public void UpdateSetPointWatt(string val)
        {
            this.UpdateCellValueInternal(m_setpointVal, W_TAGVAR.MW, val);
        }

        public void UpdateStdDevWatt(string val)
        {
            this.UpdateCellValueInternal(m_stddevVal, W_TAGVAR.MW, val);
        }

        /// <summary>
        /// The getter returns the stored flag. The setter also updates the SLE picture of the MW
        /// row, but only on a backup console (see VerifySleStatusInternal).
        /// </summary>
        public bool VerifySleStatusWatt
        {
            get
            {
                return m_sleStatus[(int)W_SLE.MW];
            }
            set
            {
                this.VerifySleStatusInternal(W_SLE.MW, value);
            }
        }
        #endregion

        /// <summary>
        /// update method for VAR
        /// </summary>
        #region var
        public void UpdateOnelineVar(string val)
        {
            // Writes the total Mvar row; the per-phase Mvar rows have their own methods in the
            // phase var region.
            this.UpdateCellValueInternal(m_inputVal, W_TAGVAR.MVAR, val);
        }

        public void UpdateScannedVar(string val)
        {
            this.UpdateCellValueInternal(m_scannedVal, W_TAGVAR.MVAR, val);
        }

        public void UpdatePinnedVar(string val)
        {
            this.UpdateCellValueInternal(m_pinnedVal, W_TAGVAR.MVAR, val);
        }

        public void UpdateSetPointVar(string val)
        {
            this.UpdateCellValueInternal(m_setpointVal, W_TAGVAR.MVAR, val);
        }

        public void UpdateStdDevVar(string val)
        {
            this.UpdateCellValueInternal(m_stddevVal, W_TAGVAR.MVAR, val);
        }

        public bool VerifySleStatusVar
        {
            get
            {
                return m_sleStatus[(int)W_SLE.MVAR];
            }
            set
            {
                this.VerifySleStatusInternal(W_SLE.MVAR, value);
            }
        }
        #endregion

        /// <summary>
        /// update method for VOLT
        /// </summary>
        #region volt
        public void UpdateOnelineVolt(string val)
        {
            // Targets the VMAG row, whose unit label follows UpdateVoltageUnit.
            this.UpdateCellValueInternal(m_inputVal, W_TAGVAR.VMAG, val);
        }

        public void UpdateScannedVolt(string val)
        {
            this.UpdateCellValueInternal(m_scannedVal, W_TAGVAR.VMAG, val);
        }

        public void UpdatePinnedVolt(string val)
        {
            this.UpdateCellValueInternal(m_pinnedVal, W_TAGVAR.VMAG, val);
        }

        public void UpdateSetPointVolt(string val)
        {
            this.UpdateCellValueInternal(m_setpointVal, W_TAGVAR.VMAG, val);
        }

        public void UpdateStdDevVolt(string val)
        {
            this.UpdateCellValueInternal(m_stddevVal, W_TAGVAR.VMAG, val);
        }

        public bool VerifySleStatusVolt
        {
            get
            {
                return m_sleStatus[(int)W_SLE.VMAG];
            }
            set
            {
                this.VerifySleStatusInternal(W_SLE.VMAG, value);
            }
        }
        #endregion

        /// <summary>
        /// update method for AMP
        /// </summary>
        #region amp
        public void UpdateOnelineAmp(string val)
        {
            // The AMP row is one of the six sleIndex rows, so its set-point and deviation cells
            // are editable by the user as well as settable here.
            this.UpdateCellValueInternal(m_inputVal, W_TAGVAR.AMP, val);
        }

        public void UpdateScannedAmp(string val)
        {
            this.UpdateCellValueInternal(m_scannedVal, W_TAGVAR.AMP, val);
        }

        public void UpdatePinnedAmp(string val)
        {
            this.UpdateCellValueInternal(m_pinnedVal, W_TAGVAR.AMP, val);
        }

        public void UpdateSetPointAmp(string val)
        {
            this.UpdateCellValueInternal(m_setpointVal, W_TAGVAR.AMP, val);
        }

        public void UpdateStdDevAmp(string val)
        {
            this.UpdateCellValueInternal(m_stddevVal, W_TAGVAR.AMP, val);
        }

        public bool VerifySleStatusAmp
        {
            get
            {
                return m_sleStatus[(int)W_SLE.AMP];
            }
            set
            {
                this.VerifySleStatusInternal(W_SLE.AMP, value);
            }
        }
        #endregion

        /// <summary>
        /// update method for PF
        /// </summary>
        #region pf
        public void UpdateOnelinePf(string val)
        {
            // The PF rows carry the "%" unit, and OnCellEnter limits their set-point and pinned
            // entries to 0 to 100.
            this.UpdateCellValueInternal(m_inputVal, W_TAGVAR.PF, val);
        }

        public void UpdateScannedPf(string val)
        {
            this.UpdateCellValueInternal(m_scannedVal, W_TAGVAR.PF, val);
        }

        public void UpdatePinnedPf(string val)
        {
            this.UpdateCellValueInternal(m_pinnedVal, W_TAGVAR.PF, val);
        }

        public void UpdateSetPointPf(string val)
        {
            this.UpdateCellValueInternal(m_setpointVal, W_TAGVAR.PF, val);
        }

        public void UpdateStdDevPf(string val)
        {
            this.UpdateCellValueInternal(m_stddevVal, W_TAGVAR.PF, val);
        }

        public bool VerifySleStatusPf
        {
            get
            {
                return m_sleStatus[(int)W_SLE.PF];
            }
            set
            {
                this.VerifySleStatusInternal(W_SLE.PF, value);
            }
        }
        #endregion

        /// <summary>
        /// update method for FREQ
        /// </summary>
        #region freq
        public void UpdateOnelineFreq(string val)
        {
            // The FREQ row is the last row whose pinned-value cell keeps its normal colour;
            // OnCellFormatting greys every pinned cell below it.
            this.UpdateCellValueInternal(m_inputVal, W_TAGVAR.FREQ, val);
        }

        public void UpdateScannedFreq(string val)
        {
            this.UpdateCellValueInternal(m_scannedVal, W_TAGVAR.FREQ, val);
        }

        public void UpdatePinnedFreq(string val)
        {
            this.UpdateCellValueInternal(m_pinnedVal, W_TAGVAR.FREQ, val);
        }

        public void UpdateSetPointFreq(string val)
        {
            this.UpdateCellValueInternal(m_setpointVal, W_TAGVAR.FREQ, val);
        }

        public void UpdateStdDevFreq(string val)
        {
            this.UpdateCellValueInternal(m_stddevVal, W_TAGVAR.FREQ, val);
        }

        public bool VerifySleStatusFreq
        {
            get
            {
                return m_sleStatus[(int)W_SLE.FREQ];
            }
            set
            {
                this.VerifySleStatusInternal(W_SLE.FREQ, value);
            }
        }
        #endregion

        /// <summary>
        /// update method for others
        /// </summary>
        #region others
        public void UpdateOnelineMWhImp(string val)
        {
            // The energy and demand rows have only online and scanned setters; their pin box is
            // blank and their pinned cell is greyed.
            this.UpdateCellValueInternal(m_inputVal, W_TAGVAR.MWh_imp, val);
        }

        public void UpdateScannedMWhImp(string val)
        {
            this.UpdateCellValueInternal(m_scannedVal, W_TAGVAR.MWh_imp, val);
        }

        public void UpdateOnelineMVARhImp(string val)
        {
            this.UpdateCellValueInternal(m_inputVal, W_TAGVAR.MVARh_imp, val);
        }

        public void UpdateScannedMVARhImp(string val)
        {
            this.UpdateCellValueInternal(m_scannedVal, W_TAGVAR.MVARh_imp, val);
        }

        public void UpdateOnelineMVAhImp(string val)
        {
            this.UpdateCellValueInternal(m_inputVal, W_TAGVAR.MVAh_imp, val);
        }

        public void UpdateScannedMVAhImp(string val)
        {
            this.UpdateCellValueInternal(m_scannedVal, W_TAGVAR.MVAh_imp, val);
        }

        public void UpdateOnelineMWhExp(string val)
        {
            this.UpdateCellValueInternal(m_inputVal, W_TAGVAR.MWh_exp, val);
        }

        public void UpdateScannedMWhExp(string val)
        {
            this.UpdateCellValueInternal(m_scannedVal, W_TAGVAR.MWh_exp, val);
        }

        public void UpdateOnelineMVARhExp(string val)
        {
            this.UpdateCellValueInternal(m_inputVal, W_TAGVAR.MVARh_exp, val);
        }

        public void UpdateScannedMVARhExp(string val)
        {
            this.UpdateCellValueInternal(m_scannedVal, W_TAGVAR.MVARh_exp, val);
        }

        public void UpdateOnelineMVAhExp(string val)
        {
            this.UpdateCellValueInternal(m_inputVal, W_TAGVAR.MVAh_exp, val);
        }

        public void UpdateScannedMVAhExp(string val)
        {
            this.UpdateCellValueInternal(m_scannedVal, W_TAGVAR.MVAh_exp, val);
        }

        /// <summary>
        /// The demand rows take their unit from the power tables, so they follow UpdatePowerUnit.
        /// </summary>
        public void UpdateOnelineMWDemand(string val)
        {
            this.UpdateCellValueInternal(m_inputVal, W_TAGVAR.MWD, val);
        }

        public void UpdateScannedMWDemand(string val)
        {
            this.UpdateCellValueInternal(m_scannedVal, W_TAGVAR.MWD, val);
        }

        public void UpdateOnelineMVARDemand(string val)
        {
            this.UpdateCellValueInternal(m_inputVal, W_TAGVAR.MVARD, val);
        }

        public void UpdateScannedMVARDemand(string val)
        {
            this.UpdateCellValueInternal(m_scannedVal, W_TAGVAR.MVARD, val);
        }
        #endregion

        /// <summary>
        /// update method for phase watt
        /// </summary>
        #region phase watt
        public void UpdateOnelineWatt_a(string val)
        {
            // The phase regions set online, scanned and pinned values only; set-point and
            // deviation cells stay read-only for these rows because they are not in sleIndex.
            this.UpdateCellValueInternal(m_inputVal, W_TAGVAR.MW_a, val);
        }

        public void UpdateScannedWatt_a(string val)
        {
            this.UpdateCellValueInternal(m_scannedVal, W_TAGVAR.MW_a, val);
        }

        public void UpdatePinnedWatt_a(string val)
        {
            this.UpdateCellValueInternal(m_pinnedVal, W_TAGVAR.MW_a, val);
        }

        public void UpdateOnelineWatt_b(string val)
        {
            this.UpdateCellValueInternal(m_inputVal, W_TAGVAR.MW_b, val);
        }

        public void UpdateScannedWatt_b(string val)
        {
            this.UpdateCellValueInternal(m_scannedVal, W_TAGVAR.MW_b, val);
        }

        public void UpdatePinnedWatt_b(string val)
        {
            this.UpdateCellValueInternal(m_pinnedVal, W_TAGVAR.MW_b, val);
        }

        public void UpdateOnelineWatt_c(string val)
        {
            this.UpdateCellValueInternal(m_inputVal, W_TAGVAR.MW_c, val);
        }

        public void UpdateScannedWatt_c(string val)
        {
            this.UpdateCellValueInternal(m_scannedVal, W_TAGVAR.MW_c, val);
        }

        public void UpdatePinnedWatt_c(string val)
        {
            this.UpdateCellValueInternal(m_pinnedVal, W_TAGVAR.MW_c, val);
        }
        #endregion

        /// <summary>
        /// update method for phase var
        /// </summary>
        #region phase var
        public void UpdateOnelineVar_a(string val)
        {
            // Phase Mvar rows accept negative pinned values once OnCellEnter has set their limits.
            this.UpdateCellValueInternal(m_inputVal, W_TAGVAR.MVAR_a, val);
        }

        public void UpdateScannedVar_a(string val)
        {
            this.UpdateCellValueInternal(m_scannedVal, W_TAGVAR.MVAR_a, val);
        }

        public void UpdatePinnedVar_a(string val)
        {
            this.UpdateCellValueInternal(m_pinnedVal, W_TAGVAR.MVAR_a, val);
        }

        public void UpdateOnelineVar_b(string val)
        {
            this.UpdateCellValueInternal(m_inputVal, W_TAGVAR.MVAR_b, val);
        }

        public void UpdateScannedVar_b(string val)
        {
            this.UpdateCellValueInternal(m_scannedVal, W_TAGVAR.MVAR_b, val);
        }

        public void UpdatePinnedVar_b(string val)
        {
            this.UpdateCellValueInternal(m_pinnedVal, W_TAGVAR.MVAR_b, val);
        }

        public void UpdateOnelineVar_c(string val)
        {
            this.UpdateCellValueInternal(m_inputVal, W_TAGVAR.MVAR_c, val);
        }

        public void UpdateScannedVar_c(string val)
        {
            this.UpdateCellValueInternal(m_scannedVal, W_TAGVAR.MVAR_c, val);
        }

        public void UpdatePinnedVar_c(string val)
        {
            this.UpdateCellValueInternal(m_pinnedVal, W_TAGVAR.MVAR_c, val);
        }
        #endregion

        /// <summary>
        /// update method for phase volt
        /// </summary>
        #region phase volt
        public void UpdateOnelineVolt_a(string val)
        {
            // All seven voltage-magnitude rows, phase and line-to-line, share the unit chosen by
            // UpdateVoltageUnit.
            this.UpdateCellValueInternal(m_inputVal, W_TAGVAR.VMAG_a, val);
        }

        public void UpdateScannedVolt_a(string val)
        {
            this.UpdateCellValueInternal(m_scannedVal, W_TAGVAR.VMAG_a, val);
        }

        public void UpdatePinnedVolt_a(string val)
        {
            this.UpdateCellValueInternal(m_pinnedVal, W_TAGVAR.VMAG_a, val);
        }

        public void UpdateOnelineVolt_b(string val)
        {
            this.UpdateCellValueInternal(m_inputVal, W_TAGVAR.VMAG_b, val);
        }

        public void UpdateScannedVolt_b(string val)
        {
            this.UpdateCellValueInternal(m_scannedVal, W_TAGVAR.VMAG_b, val);
        }

        public void UpdatePinnedVolt_b(string val)
        {
            this.UpdateCellValueInternal(m_pinnedVal, W_TAGVAR.VMAG_b, val);
        }

        public void UpdateOnelineVolt_c(string val)
        {
            this.UpdateCellValueInternal(m_inputVal, W_TAGVAR.VMAG_c, val);
        }

        public void UpdateScannedVolt_c(string val)
        {
            this.UpdateCellValueInternal(m_scannedVal, W_TAGVAR.VMAG_c, val);
        }

        public void UpdatePinnedVolt_c(string val)
        {
            this.UpdateCellValueInternal(m_pinnedVal, W_TAGVAR.VMAG_c, val);
        }

        /// <summary>
        /// The line-to-line rows follow the three phase-voltage rows and the three phase-angle rows
        /// in row order.
        /// </summary>
        public void UpdateOnelineVolt_ab(string val)
        {
            this.UpdateCellValueInternal(m_inputVal, W_TAGVAR.VMAG_ab, val);
        }

        public void UpdateScannedVolt_ab(string val)
        {
            this.UpdateCellValueInternal(m_scannedVal, W_TAGVAR.VMAG_ab, val);
        }

        public void UpdatePinnedVolt_ab(string val)
        {
            this.UpdateCellValueInternal(m_pinnedVal, W_TAGVAR.VMAG_ab, val);
        }

        public void UpdateOnelineVolt_bc(string val)
        {
            this.UpdateCellValueInternal(m_inputVal, W_TAGVAR.VMAG_bc, val);
        }

        public void UpdateScannedVolt_bc(string val)
        {
            this.UpdateCellValueInternal(m_scannedVal, W_TAGVAR.VMAG_bc, val);
        }

        public void UpdatePinnedVolt_bc(string val)
        {
            this.UpdateCellValueInternal(m_pinnedVal, W_TAGVAR.VMAG_bc, val);
        }

        public void UpdateOnelineVolt_ca(string val)
        {
            this.UpdateCellValueInternal(m_inputVal, W_TAGVAR.VMAG_ca, val);
        }

        public void UpdateScannedVolt_ca(string val)
        {
            this.UpdateCellValueInternal(m_scannedVal, W_TAGVAR.VMAG_ca, val);
        }

        public void UpdatePinnedVolt_ca(string val)
        {
            this.UpdateCellValueInternal(m_pinnedVal, W_TAGVAR.VMAG_ca, val);
        }
        #endregion

        /// <summary>
        /// update method for phase angle
        /// </summary>
        #region phase angle
        public void UpdateOnelineAngle_a(string val)
        {
            // The angle rows keep the "deg" unit whatever the voltage unit is, and OnCellEnter
            // limits their entries to -180 to 180.
            this.UpdateCellValueInternal(m_inputVal, W_TAGVAR.VANGLE_a, val);
        }

        public void UpdateScannedAngle_a(string val)
        {
            this.UpdateCellValueInternal(m_scannedVal, W_TAGVAR.VANGLE_a, val);
        }

        public void UpdatePinnedAngle_a(string val)
        {
            this.UpdateCellValueInternal(m_pinnedVal, W_TAGVAR.VANGLE_a, val);
        }

        public void UpdateOnelineAngle_b(string val)
        {
            this.UpdateCellValueInternal(m_inputVal, W_TAGVAR.VANGLE_b, val);
        }

        public void UpdateScannedAngle_b(string val)
        {
            this.UpdateCellValueInternal(m_scannedVal, W_TAGVAR.VANGLE_b, val);
        }

        public void UpdatePinnedAngle_b(string val)
        {
            this.UpdateCellValueInternal(m_pinnedVal, W_TAGVAR.VANGLE_b, val);
        }

        public void UpdateOnelineAngle_c(string val)
        {
            this.UpdateCellValueInternal(m_inputVal, W_TAGVAR.VANGLE_c, val);
        }

        public void UpdateScannedAngle_c(string val)
        {
            this.UpdateCellValueInternal(m_scannedVal, W_TAGVAR.VANGLE_c, val);
        }

        public void UpdatePinnedAngle_c(string val)
        {
            this.UpdateCellValueInternal(m_pinnedVal, W_TAGVAR.VANGLE_c, val);
        }
        /// <summary>
        /// The line-to-line angle rows come after the Vab, Vbc and Vca magnitude rows.
        /// </summary>
        public void UpdateOnelineAngle_ab(string val)
        {
            this.UpdateCellValueInternal(m_inputVal, W_TAGVAR.VANGLE_ab, val);
        }

        public void UpdateScannedAngle_ab(string val)
        {
            this.UpdateCellValueInternal(m_scannedVal, W_TAGVAR.VANGLE_ab, val);
        }

        public void UpdatePinnedAngle_ab(string val)
        {
            this.UpdateCellValueInternal(m_pinnedVal, W_TAGVAR.VANGLE_ab, val);
        }

        public void UpdateOnelineAngle_bc(string val)
        {
            this.UpdateCellValueInternal(m_inputVal, W_TAGVAR.VANGLE_bc, val);
        }

        public void UpdateScannedAngle_bc(string val)
        {
            this.UpdateCellValueInternal(m_scannedVal, W_TAGVAR.VANGLE_bc, val);
        }

        public void UpdatePinnedAngle_bc(string val)
        {
            this.UpdateCellValueInternal(m_pinnedVal, W_TAGVAR.VANGLE_bc, val);
        }

        public void UpdateOnelineAngle_ca(string val)
        {
            this.UpdateCellValueInternal(m_inputVal, W_TAGVAR.VANGLE_ca, val);
        }

        public void UpdateScannedAngle_ca(string val)
        {
            this.UpdateCellValueInternal(m_scannedVal, W_TAGVAR.VANGLE_ca, val);
        }

        public void UpdatePinnedAngle_ca(string val)
        {
            this.UpdateCellValueInternal(m_pinnedVal, W_TAGVAR.VANGLE_ca, val);
        }
        #endregion

        /// <summary>
        /// update method for phase amp
        /// </summary>
        #region phase amp
        public void UpdateOnelineAmp_a(string val)
        {
            // The current rows all carry "Amp", with entry limits of 0 to 99999 from OnCellEnter.
            this.UpdateCellValueInternal(m_inputVal, W_TAGVAR.AMP_a, val);
        }

        public void UpdateScannedAmp_a(string val)
        {
            this.UpdateCellValueInternal(m_scannedVal, W_TAGVAR.AMP_a, val);
        }

        public void UpdatePinnedAmp_a(string val)
        {
            this.UpdateCellValueInternal(m_pinnedVal, W_TAGVAR.AMP_a, val);
        }

        public void UpdateOnelineAmp_b(string val)
        {
            this.UpdateCellValueInternal(m_inputVal, W_TAGVAR.AMP_b, val);
        }

        public void UpdateScannedAmp_b(string val)
        {
            this.UpdateCellValueInternal(m_scannedVal, W_TAGVAR.AMP_b, val);
        }

        public void UpdatePinnedAmp_b(string val)
        {
            this.UpdateCellValueInternal(m_pinnedVal, W_TAGVAR.AMP_b, val);
        }

        public void UpdateOnelineAmp_c(string val)
        {
            this.UpdateCellValueInternal(m_inputVal, W_TAGVAR.AMP_c, val);
        }

        public void UpdateScannedAmp_c(string val)
        {
            this.UpdateCellValueInternal(m_scannedVal, W_TAGVAR.AMP_c, val);
        }

        public void UpdatePinnedAmp_c(string val)
        {
            this.UpdateCellValueInternal(m_pinnedVal, W_TAGVAR.AMP_c, val);
        }

        /// <summary>
        /// The neutral, ground and sequence current rows follow the three phase rows and are
        /// handled like them.
        /// </summary>
        public void UpdateOnelineAmp_n(string val)
        {
            this.UpdateCellValueInternal(m_inputVal, W_TAGVAR.AMP_n, val);
        }

        public void UpdateScannedAmp_n(string val)
        {
            this.UpdateCellValueInternal(m_scannedVal, W_TAGVAR.AMP_n, val);
        }

        public void UpdatePinnedAmp_n(string val)
        {
            this.UpdateCellValueInternal(m_pinnedVal, W_TAGVAR.AMP_n, val);
        }

        public void UpdateOnelineAmp_g(string val)
        {
            this.UpdateCellValueInternal(m_inputVal, W_TAGVAR.AMP_g, val);
        }

        public void UpdateScannedAmp_g(string val)
        {
            this.UpdateCellValueInternal(m_scannedVal, W_TAGVAR.AMP_g, val);
        }

        public void UpdatePinnedAmp_g(string val)
        {
            this.UpdateCellValueInternal(m_pinnedVal, W_TAGVAR.AMP_g, val);
        }

        /// <summary>
        /// The sequence-current rows use the same Amp limits in OnCellEnter as the phase currents.
        /// </summary>
        public void UpdateOnelineAmp_pos(string val)
        {
            this.UpdateCellValueInternal(m_inputVal, W_TAGVAR.AMP_pos, val);
        }

        public void UpdateScannedAmp_pos(string val)
        {
            this.UpdateCellValueInternal(m_scannedVal, W_TAGVAR.AMP_pos, val);
        }

        public void UpdatePinnedAmp_pos(string val)
        {
            this.UpdateCellValueInternal(m_pinnedVal, W_TAGVAR.AMP_pos, val);
        }

        public void UpdateOnelineAmp_neg(string val)
        {
            this.UpdateCellValueInternal(m_inputVal, W_TAGVAR.AMP_neg, val);
        }

        public void UpdateScannedAmp_neg(string val)
        {
            this.UpdateCellValueInternal(m_scannedVal, W_TAGVAR.AMP_neg, val);
        }

        public void UpdatePinnedAmp_neg(string val)
        {
            this.UpdateCellValueInternal(m_pinnedVal, W_TAGVAR.AMP_neg, val);
        }

        public void UpdateOnelineAmp_zero(string val)
        {
            this.UpdateCellValueInternal(m_inputVal, W_TAGVAR.AMP_zero, val);
        }

        public void UpdateScannedAmp_zero(string val)
        {
            this.UpdateCellValueInternal(m_scannedVal, W_TAGVAR.AMP_zero, val);
        }

        public void UpdatePinnedAmp_zero(string val)
        {
            this.UpdateCellValueInternal(m_pinnedVal, W_TAGVAR.AMP_zero, val);
        }
        #endregion

        /// <summary>
        /// update method for phase pf
        /// </summary>
        #region phase pf
        public void UpdateOnelinePf_a(string val)
        {
            // The phase power-factor rows share the PF limits of 0 to 100 in OnCellEnter.
            this.UpdateCellValueInternal(m_inputVal, W_TAGVAR.PF_a, val);
        }

        public void UpdateScannedPf_a(string val)
        {
            this.UpdateCellValueInternal(m_scannedVal, W_TAGVAR.PF_a, val);
        }

        public void UpdatePinnedPf_a(string val)
        {
            this.UpdateCellValueInternal(m_pinnedVal, W_TAGVAR.PF_a, val);
        }

        public void UpdateOnelinePf_b(string val)
        {
            this.UpdateCellValueInternal(m_inputVal, W_TAGVAR.PF_b, val);
        }

        public void UpdateScannedPf_b(string val)
        {
            this.UpdateCellValueInternal(m_scannedVal, W_TAGVAR.PF_b, val);
        }

        public void UpdatePinnedPf_b(string val)
        {
            this.UpdateCellValueInternal(m_pinnedVal, W_TAGVAR.PF_b, val);
        }

        public void UpdateOnelinePf_c(string val)
        {
            this.UpdateCellValueInternal(m_inputVal, W_TAGVAR.PF_c, val);
        }

        public void UpdateScannedPf_c(string val)
        {
            this.UpdateCellValueInternal(m_scannedVal, W_TAGVAR.PF_c, val);
        }

        public void UpdatePinnedPf_c(string val)
        {
            this.UpdateCellValueInternal(m_pinnedVal, W_TAGVAR.PF_c, val);
        }
        #endregion

        /// <summary>
        /// Read by OnCellContentClick and VerifySleStatusInternal. When false, SLE clicks go
        /// through the backup path and SLE status changes alter the SLE pictures.
        /// </summary>
        public bool IsPrimaryConsole
        {
            get
            {
                return this.m_isPrimary;
            }
            set
            {
                this.m_isPrimary = value;
            }
        }

        /// <summary>
        /// Returns the live array rather than a copy, so a caller that clears entries also changes
        /// what UpdateCellBox and OnCellFormatting see.
        /// </summary>
        public bool[,] VerifyBits
        {
            get
            {
                return this.m_verifyBits;
            }
        }

        /// <summary>
        /// Also the live array, so it reflects later flag changes made by edits and clicks.
        /// </summary>
        public bool[,] ModifiedBits
        {
            get
            {
                return this.m_modifiedBits;
            }
        }

        /// <summary>
        /// These accessors expose the column objects, for example so a caller can compare Index
        /// with the column passed to UpdateCellText.
        /// </summary>
        public ExDataGridViewTextBoxColumn InputVal
        {
            get
            {
                return this.m_inputVal;
            }
        }

        public ExDataGridViewImageColumn Pinned
        {
            get
            {
                return this.m_pinned;
            }
        }

        public ExDataGridViewTextBoxColumn PinnedVal
        {
            get
            {
                return this.m_pinnedVal;
            }
        }

        public ExDataGridViewTextBoxColumn ScannedVal
        {
            get
            {
                return this.m_scannedVal;
            }
        }

        public ExDataGridViewImageColumn Sle
        {
            get
            {
                return this.m_sle;
            }
        }

        public ExDataGridViewImageColumn OneLineTag
        {
            get
            {
                return this.m_tag;
            }
        }

        public ExDataGridViewTextBoxColumn SetPointVal
        {
            get
            {
                return this.m_setpointVal;
            }
        }

        public ExDataGridViewTextBoxColumn StdDevVal
        {
            get
            {
                return this.m_stddevVal;
            }
        }

        /// <summary>
        /// Creates the ten columns and adds them with one AddRange, so their Index values follow
        /// that order: name 0, online 1, unit 2, pin 3, pinned 4, scanned 5, SLE 6, tag 7, set
        /// point 8, deviation 9. Text columns get input limits such as MaxInputLength, DecLen and
        /// MaxValue, and the deviation column also gets MinValue 0.001 and a ceiling of 100.
        /// RowCount is set to MAX, which the constructor relies on.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_name = new ExDataGridViewTextBoxColumn();
            this.m_inputVal = new ExDataGridViewTextBoxColumn();
            this.m_unit = new ExDataGridViewTextBoxColumn();
            this.m_pinned = new ExDataGridViewImageColumn();
            this.m_pinnedVal = new ExDataGridViewTextBoxColumn();
            this.m_scannedVal = new ExDataGridViewTextBoxColumn();
            this.m_sle = new ExDataGridViewImageColumn();
            this.m_tag = new ExDataGridViewImageColumn();
            this.m_setpointVal = new ExDataGridViewTextBoxColumn();
            this.m_stddevVal = new ExDataGridViewTextBoxColumn();

            ((ISupportInitialize)(this)).BeginInit();

            this.m_name.HeaderText = "Variable Name";
            this.m_name.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.m_name.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.m_name.MaxInputLength = 32;
            this.m_name.Name = "m_name";
            this.m_name.ReadOnly = true;
            this.m_name.ToolTipText = "Variable Name";
            this.m_name.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.m_name.Width = 90;
            this.m_name.AllowText = true;
            this.m_name.IntegerOnly = false;
            this.m_name.DecLen = 2;
            this.m_name.MaxValue = 999.99f;

            this.m_inputVal.HeaderText = "Online";
            this.m_inputVal.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.m_inputVal.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.m_inputVal.MaxInputLength = 7;
            this.m_inputVal.Name = "m_inputVal";
            this.m_inputVal.ReadOnly = false;
            this.m_inputVal.ToolTipText = "Online value";
            this.m_inputVal.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.m_inputVal.Width = 50;
            this.m_inputVal.AllowText = false;
            this.m_inputVal.IntegerOnly = false;
            this.m_inputVal.DecLen = 3;
            this.m_inputVal.MaxValue = 1000000.0f;

            this.m_unit.HeaderText = "Unit";
            this.m_unit.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.m_unit.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.m_unit.MaxInputLength = 32;
            this.m_unit.Name = "m_unit";
            this.m_unit.ReadOnly = true;
            this.m_unit.ToolTipText = "Unit";
            this.m_unit.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.m_unit.Width = 40;
            this.m_unit.AllowText = true;
            this.m_unit.IntegerOnly = false;
            this.m_unit.DecLen = 2;
            this.m_unit.MaxValue = 999.99f;

            this.m_pinned.HeaderText = "Pin";
            this.m_pinned.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.m_pinned.Name = "m_pinned";
            this.m_pinned.ToolTipText = "Pinned";
            this.m_pinned.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.m_pinned.Width = 30;

            this.m_pinnedVal.HeaderText = "Pinned";
            this.m_pinnedVal.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.m_pinnedVal.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.m_pinnedVal.MaxInputLength = 7;
            this.m_pinnedVal.Name = "m_pinnedVal";
            this.m_pinnedVal.ReadOnly = false;
            this.m_pinnedVal.ToolTipText = "Pinned value";
            this.m_pinnedVal.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.m_pinnedVal.Width = 50;
            this.m_pinnedVal.AllowText = false;
            this.m_pinnedVal.IntegerOnly = false;
            this.m_pinnedVal.DecLen = 3;
            this.m_pinnedVal.MaxValue = 1000000.0f;

            this.m_scannedVal.HeaderText = "Scanned";
            this.m_scannedVal.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.m_scannedVal.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.m_scannedVal.MaxInputLength = 7;
            this.m_scannedVal.Name = "m_scannedVal";
            this.m_scannedVal.ReadOnly = false;
            this.m_scannedVal.ToolTipText = "Scanned value";
            this.m_scannedVal.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.m_scannedVal.Width = 50;
            this.m_scannedVal.AllowText = false;
            this.m_scannedVal.IntegerOnly = false;
            this.m_scannedVal.DecLen = 3;
            this.m_scannedVal.MaxValue = 1000000.0f;

            this.m_sle.HeaderText = "SLE";
            this.m_sle.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.m_sle.Name = "m_sle";
            this.m_sle.ToolTipText = "SLE";
            this.m_sle.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.m_sle.Width = 30;

            this.m_tag.HeaderText = "Tag";
            this.m_tag.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.m_tag.Name = "m_tag";
            this.m_tag.ToolTipText = "Tag";
            this.m_tag.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.m_tag.Width = 30;

            this.m_setpointVal.HeaderText = "Set Point";
            this.m_setpointVal.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.m_setpointVal.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.m_setpointVal.MaxInputLength = 7;
            this.m_setpointVal.Name = "m_setpointVal";
            this.m_setpointVal.ReadOnly = false;
            this.m_setpointVal.ToolTipText = "Set Point";
            this.m_setpointVal.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.m_setpointVal.Width = 50;
            this.m_setpointVal.AllowText = false;
            this.m_setpointVal.IntegerOnly = false;
            this.m_setpointVal.DecLen = 3;
            this.m_setpointVal.MaxValue = 1000000.0f;

            this.m_stddevVal.HeaderText = "Std. Dev. (%)";
            this.m_stddevVal.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.m_stddevVal.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.m_stddevVal.MaxInputLength = 5;
            this.m_stddevVal.Name = "m_stddevVal";
            this.m_stddevVal.ReadOnly = false;
            this.m_stddevVal.ToolTipText = "Standard deviation in %";
            this.m_stddevVal.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.m_stddevVal.Width = 50;
            this.m_stddevVal.AllowText = false;
            this.m_stddevVal.IntegerOnly = false;
            this.m_stddevVal.DecLen = 3;
            this.m_stddevVal.MinValue = 0.001f;
            this.m_stddevVal.MaxValue = 100.0f;

            this.AllowUserToAddRows = false;
            this.AllowUserToDeleteRows = false;
            this.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Columns.AddRange(new DataGridViewColumn[]  
				{
                    this.m_name,
					this.m_inputVal,
					this.m_unit,
					this.m_pinned,
					this.m_pinnedVal,
					this.m_scannedVal,
					this.m_sle,
					this.m_tag,
					this.m_setpointVal,
					this.m_stddevVal
				});
            this.EditMode = DataGridViewEditMode.EditOnKeystroke;
            this.MultiSelect = false;
            this.Name = "WattMeterOnline";
            this.RowHeadersVisible = false;
            this.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.RowHeadersWidth = 20;
            this.RowCount = Convert.ToInt32(W_TAGVAR.MAX);

            ((ISupportInitialize)(this)).EndInit();
        }

        #region Overrides
        /// <summary>
        /// When disposing, the components container is disposed first, and base.Dispose(true) still
        /// runs if that throws, because it sits in the finally block. The finalizer path only calls
        /// the base.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    DisposeComponents();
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
        /// Copies the field into a local and skips disposal when no container was created.
        /// </summary>
        private void DisposeComponents()
        {
            System.ComponentModel.Container container = this.components;
            if (container != null)
            {
                ((IDisposable)container).Dispose();
            }
        }

        /// <summary>
        /// Access levels 2, 3 and 4 may edit; any other level has the edit cancelled. The base
        /// handler is still raised, so CellBeginEdit subscribers see Cancel set.
        /// </summary>
        protected override void OnCellBeginEdit(DataGridViewCellCancelEventArgs e)
        {
            int iAccessLevel = this.m_accessLevel;
            switch (iAccessLevel)
            {
                case 0x2:
                case 0x3:
                case 0x4:
                    {
                        base.OnCellBeginEdit(e);
                        return;
                    }

                default:
                    {
                        e.Cancel = true;
                        base.OnCellBeginEdit(e);
                        return;
                    }
            }
        }

        /// <summary>
        /// Blank text in a set-point or deviation cell discards the edit and restores the previous
        /// value, and returns before base validation runs.
        /// </summary>
        protected override void OnCellValidating(DataGridViewCellValidatingEventArgs e)
        {
            if (this.m_setpointVal.Index == e.ColumnIndex || this.m_stddevVal.Index == e.ColumnIndex)
            {
                string strValue = e.FormattedValue.ToString();
                if (string.IsNullOrEmpty(strValue))
                {
                    this.CancelEdit();
                    return;
                }
            }

            base.OnCellValidating(e);
        }

        /// <summary>
        /// Only scanned, set-point and deviation changes are tracked, and only while m_hHost is
        /// attached. UpdateCellValueInternal and AddMany detach it, so only user edits set both
        /// flags and notify the host.
        /// </summary>
        unsafe protected override void OnCellValueChanged(DataGridViewCellEventArgs e)
        {
            if (this.m_scannedVal.Index == e.ColumnIndex || this.m_setpointVal.Index == e.ColumnIndex || this.m_stddevVal.Index == e.ColumnIndex)
            {
                if (this.m_hHost != null)
                {
                    this.m_verifyBits[e.RowIndex, e.ColumnIndex] = true;
                    this.m_modifiedBits[e.RowIndex, e.ColumnIndex] = true;
                    // Sends the row as wParam and the column as lParam with SendMessageW, whereas
                    // box clicks in OnCellContentClick use PostMessageW for the same message.
                    Module1.SendMessageW((HWND__*)m_hHost.Handle.ToPointer(), MfcDialogGridView.WM_DLG_CELLUPDATE, (ulong)e.RowIndex, e.ColumnIndex);
                }
            }

            base.OnCellValueChanged(e);

        }

        /// <summary>
        /// Turns typed text into a formatted number before the grid stores it. The scanned column
        /// is handled only for cells that are not read-only, while set-point and deviation are
        /// always handled.
        /// </summary>
        protected override void OnCellParsing(DataGridViewCellParsingEventArgs e)
        {
            if (this.m_scannedVal.Index == e.ColumnIndex)
            {
                bool editable = !this[e.ColumnIndex, e.RowIndex].ReadOnly;
                if (editable)
                {

                    ExDataGridViewTextBoxColumn dgvCol = (ExDataGridViewTextBoxColumn)this.Columns[e.ColumnIndex];
                    object objValue = e.Value;
                    string strValue = null;
                    if (objValue != null)
                    {
                        strValue = objValue.ToString();
                    }
                    // Empty input is treated as "0", so clearing a scanned cell stores zero rather
                    // than blank.
                    if (string.IsNullOrEmpty(strValue))
                    {
                        strValue = "0";
                    }
                    // float.Parse uses the current culture and throws on text that is not a
                    // number.
                    float fValue = float.Parse(strValue);
                    // Only the upper limit is enforced here. For example, 150 typed into the
                    // deviation column, whose MaxValue is 100, is stored as 100 formatted.
                    if (fValue > dgvCol.MaxValue)
                    {
                        fValue = dgvCol.MaxValue;
                    }
                    string formattedValue = string.Format(dgvCol.Formatter, fValue);
                    // When the formatted text differs from the typed text, ignoring case, it
                    // replaces the value, and ParsingApplied tells the grid that parsing is done.
                    // If they already match, the grid's own parsing is left to run.
                    if (string.Compare(strValue, formattedValue, true) != 0)
                    {
                        e.Value = formattedValue;
                        e.ParsingApplied = true;
                    }
                }

            }
            else if (this.m_setpointVal.Index == e.ColumnIndex || this.m_stddevVal.Index == e.ColumnIndex)
            {
                // The same parsing steps as above, applied to set-point and deviation cells
                // whether or not they are read-only.
                ExDataGridViewTextBoxColumn dgvCol = (ExDataGridViewTextBoxColumn)this.Columns[e.ColumnIndex];
                object objValue = e.Value;
                string strValue = null;
                if (objValue != null)
                {
                    strValue = objValue.ToString();
                }
                if (string.IsNullOrEmpty(strValue))
                {
                    strValue = "0";
                }
                float fValue = float.Parse(strValue);
                if (fValue > dgvCol.MaxValue)
                {
                    fValue = dgvCol.MaxValue;
                }
                string formattedValue = string.Format(dgvCol.Formatter, fValue);
                if (string.Compare(strValue, formattedValue, true) != 0)
                {
                    e.Value = formattedValue;
                    e.ParsingApplied = true;
                }
            }

            base.OnCellParsing(e);
        }

        /// <summary>
        /// Greys cells that cannot be edited, then applies the verify colour to changed set-point
        /// and deviation cells while changed data is displayed.
        /// </summary>
        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            // Opaque mid-grey: alpha 255 and 128 for each channel.
            Color cGrayedOut = System.Drawing.Color.FromArgb(0xff, 0x80, 0x80, 0x80);
            if (this.m_setpointVal.Index == e.ColumnIndex || this.m_stddevVal.Index == e.ColumnIndex)
            {
                if (this[e.ColumnIndex, e.RowIndex].ReadOnly)
                {
                    // Foreground and background are both set to this grey, so a read-only cell's
                    // text is not visible against its background.
                    e.CellStyle.ForeColor = cGrayedOut;
                    e.CellStyle.BackColor = e.CellStyle.ForeColor;
                }
            }
            else
            {
                if (e.ColumnIndex == this.m_pinnedVal.Index)
                {
                    // In tagLabel's order, the rows after FREQ are the eight energy and demand
                    // rows of engIndex, and their pinned-value cells are greyed the same way.
                    if (e.RowIndex > Convert.ToInt32(W_TAGVAR.FREQ))
                    {
                        e.CellStyle.ForeColor = cGrayedOut;
                        e.CellStyle.BackColor = e.CellStyle.ForeColor;
                    }
                }
            }

            if (!this.m_displayChangedData)
            {
                base.OnCellFormatting(e);
            }
            else
            {
                // Only set-point and deviation cells whose verify bit is set are recoloured, and a
                // cell already painted in ReadOnlyColor keeps its colours.
                if (((this.m_setpointVal.Index == e.ColumnIndex) || (this.m_stddevVal.Index  == e.ColumnIndex)) && (this.m_verifyBits[e.RowIndex, e.ColumnIndex]))
                {
                    Color rOColor = this.ReadOnlyColor;
                    if (e.CellStyle.BackColor != rOColor)
                    {
                        Color verifyColor = this.VerifyColor;
                        e.CellStyle.ForeColor = verifyColor;
                        Color melnetorColor = this.VerifyColor;
                        e.CellStyle.SelectionForeColor = melnetorColor;
                    }

                }

                base.OnCellFormatting(e);
            }
        }

        /// <summary>
        /// Toggles pin, SLE and tag boxes for access levels 2 to 4, writing the new state and then
        /// flagging and notifying the host. For any other level, the base handler runs without a
        /// toggle.
        /// </summary>
        unsafe protected override void OnCellContentClick(DataGridViewCellEventArgs e)
        {
            int iAccessLevel;
            iAccessLevel = this.m_accessLevel;
            switch (iAccessLevel)
            {
                case 2:
                case 3:
                case 4:
                    break;

                default:
                    base.OnCellContentClick(e);
                    return;
            }

            //SLE is for back up Met as well
            if (e.RowIndex >= 0)
            {
                ExDataGridViewImageCell pc;
                bool backupSleClick;

                // On a backup console, SLE clicks take a separate branch that also accepts the
                // _SLE states 5 to 8.
                backupSleClick = (e.ColumnIndex == m_sle.Index && !m_isPrimary);

                if (e.ColumnIndex == m_pinned.Index || e.ColumnIndex == m_sle.Index || e.ColumnIndex == m_tag.Index)
                {
                    pc = (ExDataGridViewImageCell)this[e.ColumnIndex, e.RowIndex];

                    // The variable is reused to hold the clicked cell's status, not the access
                    // level.
                    iAccessLevel = Convert.ToInt32(pc.Value);

                    // States 4 and above have no working box (blank or disabled), except in the
                    // backup SLE branch, which returns on 4 itself.
                    if (iAccessLevel < 4 || backupSleClick)
                    {
                        int newStatus;
                        if (e.ColumnIndex == this.m_pinned.Index)
                        {
                            // Pin clicks toggle only between 0 and 1 and ignore the red variants:
                            // 0 or 2 becomes 1, and anything else becomes 0.
                            switch (iAccessLevel)
                            {
                                case 0:
                                case 2:
                                    newStatus = 1;
                                    break;

                                default:
                                    newStatus = 0;
                                    break;
                            }
                        }
                        else if (backupSleClick && this.m_sle.Index == e.ColumnIndex)
                        {
                            // A blank SLE cell returns here, before the host is notified and
                            // before the base handler runs.
                            if (iAccessLevel == 4)
                            {
                                return;
                            }
                            if (this.m_displayChangedData)
                            {
                                // The unchecked states of both families (0, 2, 5, 7) become
                                // checked, and any checked state becomes unchecked. The result is
                                // always in the plain family, red when changed data is displayed:
                                // for example, 6 becomes 2 in that mode and 0 otherwise.
                                switch (iAccessLevel)
                                {
                                    case 0:
                                    case 2:
                                    case 5:
                                    case 7:
                                        newStatus = 3;
                                        break;

                                    default:
                                        newStatus = 2;
                                        break;
                                }
                            }
                            else
                            {
                                switch (iAccessLevel)
                                {
                                    case 0:
                                    case 2:
                                    case 5:
                                    case 7:
                                        newStatus = 1;
                                        break;

                                    default:
                                        newStatus = 0;
                                        break;
                                }
                            }
                        }
                        else if (this.m_displayChangedData)
                        {
                            // Tag clicks, and SLE clicks on a primary console, flip between
                            // unchecked and checked; the red pair 2 and 3 is used while changed
                            // data is displayed.
                            switch (iAccessLevel)
                            {
                                case 0:
                                case 2:
                                    newStatus = 3;
                                    break;

                                default:
                                    newStatus = 2;
                                    break;
                            }
                        }
                        else
                        {
                            switch (iAccessLevel)
                            {
                                case 0:
                                case 2:
                                    newStatus = 1;
                                    break;

                                default:
                                    newStatus = 0;
                                    break;
                            }
                        }

                        pc.Value = newStatus;

                        // Unlike value edits, the click path records both flags for the box cell
                        // itself.
                        if (this.m_hHost != null)
                        {
                            this.m_verifyBits[e.RowIndex, e.ColumnIndex] = true;
                            this.m_modifiedBits[e.RowIndex, e.ColumnIndex] = true;
                            IntPtr systemPointer = this.m_hHost.Handle;
                            // PostMessageW queues the notification with the row and column, so the
                            // host handles it after this handler returns.
                            Module1.PostMessageW((HWND__*)systemPointer.ToPointer(), MfcDialogGridView.WM_DLG_CELLUPDATE, (ulong)e.RowIndex, e.ColumnIndex);
                        }

                        // A pin click also changes whether the row's pinned value can be typed in:
                        // state 1 makes it read-only, and 0 makes it editable.
                        if (e.ColumnIndex == this.m_pinned.Index)
                        {
                            switch (newStatus)
                            {
                                case 0:
                                case 2:
                                    this[this.m_pinnedVal.Index, e.RowIndex].ReadOnly = false;
                                    break;

                                default:
                                    this[this.m_pinnedVal.Index, e.RowIndex].ReadOnly = true;
                                    break;
                            }
                        }
                    }
                }

                base.OnCellContentClick(e);
            }
        }

        #region temp code
        /// <summary>
        /// Reconfigures the set-point and pinned columns for the row being entered. These limits
        /// are column-wide, so they are rewritten on every cell entry and always reflect the
        /// current row.
        /// </summary>
        protected override void OnCellEnter(DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                base.OnCellEnter(e);
            }
            W_TAGVAR tagVar = (W_TAGVAR)e.RowIndex;

            // Only entries into these two columns change the limits; deviation limits stay as
            // InitializeComponent set them.
            if (e.ColumnIndex == this.m_setpointVal.Index || e.ColumnIndex == this.m_pinnedVal.Index)
            {
                switch (tagVar)
                {
                    // Active power set points cannot be negative, but pinned values can: for
                    // example, -500 can be pinned in the MW row but not entered as its set point.
                    case W_TAGVAR.MW:
                    case W_TAGVAR.MW_a:
                    case W_TAGVAR.MW_b:
                    case W_TAGVAR.MW_c:
                        this.m_setpointVal.AllowNegative = false;
                        this.m_setpointVal.MaxInputLength = 7;
                        this.m_setpointVal.MinValue = 0.0f;
                        this.m_setpointVal.MaxValue = 9999999.0f;
                        this.m_setpointVal.DecLen = 2;
                        this.m_pinnedVal.AllowNegative = true;
                        this.m_pinnedVal.MaxInputLength = 7;
                        this.m_pinnedVal.MinValue = -9999999.0f;
                        this.m_pinnedVal.MaxValue = 9999999.0f;
                        this.m_pinnedVal.DecLen = 2;
                        break;

                    // Reactive power allows negative values in both columns, from -9999999 to
                    // 9999999.
                    case W_TAGVAR.MVAR:
                    case W_TAGVAR.MVAR_a:
                    case W_TAGVAR.MVAR_b:
                    case W_TAGVAR.MVAR_c:
                        this.m_setpointVal.AllowNegative = true;
                        this.m_setpointVal.MaxInputLength = 7;
                        this.m_setpointVal.MinValue = -9999999.0f;
                        this.m_setpointVal.MaxValue = 9999999.0f;
                        this.m_setpointVal.DecLen = 2;
                        this.m_pinnedVal.AllowNegative = true;
                        this.m_pinnedVal.MaxInputLength = 7;
                        this.m_pinnedVal.MinValue = -9999999.0f;
                        this.m_pinnedVal.MaxValue = 9999999.0f;
                        this.m_pinnedVal.DecLen = 2;
                        break;

                    // Power factor is entered as a percentage, 0 to 100, with at most five
                    // characters for the set point.
                    case W_TAGVAR.PF:
                    case W_TAGVAR.PF_a:
                    case W_TAGVAR.PF_b:
                    case W_TAGVAR.PF_c:
                        this.m_setpointVal.AllowNegative = false;
                        this.m_setpointVal.MaxInputLength = 5;
                        this.m_setpointVal.MinValue = 0.0f;
                        this.m_setpointVal.MaxValue = 100.0f;
                        this.m_setpointVal.DecLen = 2;
                        this.m_pinnedVal.AllowNegative = false;
                        this.m_pinnedVal.MaxInputLength = 7;
                        this.m_pinnedVal.MinValue = 0.0f;
                        this.m_pinnedVal.MaxValue = 100.0f;
                        this.m_pinnedVal.DecLen = 2;
                        break;

                    // Voltage magnitudes are non-negative up to 9999999 in both columns.
                    case W_TAGVAR.VMAG:
                    case W_TAGVAR.VMAG_a:
                    case W_TAGVAR.VMAG_b:
                    case W_TAGVAR.VMAG_c:
                    case W_TAGVAR.VMAG_ab:
                    case W_TAGVAR.VMAG_bc:
                    case W_TAGVAR.VMAG_ca:
                        this.m_setpointVal.AllowNegative = false;
                        this.m_setpointVal.MaxInputLength = 7;
                        this.m_setpointVal.MinValue = 0.0f;
                        this.m_setpointVal.MaxValue = 9999999.0f;
                        this.m_setpointVal.DecLen = 2;
                        this.m_pinnedVal.AllowNegative = false;
                        this.m_pinnedVal.MaxInputLength = 7;
                        this.m_pinnedVal.MinValue = 0.0f;
                        this.m_pinnedVal.MaxValue = 9999999.0f;
                        this.m_pinnedVal.DecLen = 2;
                        break;

                    // Angles span -180 to 180 with six characters, enough for "-180.0".
                    case W_TAGVAR.VANGLE_a:
                    case W_TAGVAR.VANGLE_b:
                    case W_TAGVAR.VANGLE_c:
                    case W_TAGVAR.VANGLE_ab:
                    case W_TAGVAR.VANGLE_bc:
                    case W_TAGVAR.VANGLE_ca:
                        this.m_setpointVal.AllowNegative = true;
                        this.m_setpointVal.MaxInputLength = 6;
                        this.m_setpointVal.MinValue = -180.0f;
                        this.m_setpointVal.MaxValue = 180.0f;
                        this.m_setpointVal.DecLen = 2;
                        this.m_pinnedVal.AllowNegative = true;
                        this.m_pinnedVal.MaxInputLength = 6;
                        this.m_pinnedVal.MinValue = -180.0f;
                        this.m_pinnedVal.MaxValue = 180.0f;
                        this.m_pinnedVal.DecLen = 2;
                        break;

                    // All nine current rows share one range, 0 to 99999.
                    case W_TAGVAR.AMP:
                    case W_TAGVAR.AMP_a:
                    case W_TAGVAR.AMP_b:
                    case W_TAGVAR.AMP_c:
                    case W_TAGVAR.AMP_n:
                    case W_TAGVAR.AMP_g:
                    case W_TAGVAR.AMP_pos:
                    case W_TAGVAR.AMP_neg:
                    case W_TAGVAR.AMP_zero:
                        this.m_setpointVal.AllowNegative = false;
                        this.m_setpointVal.MaxInputLength = 7;
                        this.m_setpointVal.MinValue = 0.0f;
                        this.m_setpointVal.MaxValue = 99999.0f;
                        this.m_setpointVal.DecLen = 2;
                        this.m_pinnedVal.AllowNegative = false;
                        this.m_pinnedVal.MaxInputLength = 7;
                        this.m_pinnedVal.MinValue = 0.0f;
                        this.m_pinnedVal.MaxValue = 99999.0f;
                        this.m_pinnedVal.DecLen = 2;
                        break;

                    // Frequency is limited to 0 to 999.99 with six characters.
                    case W_TAGVAR.FREQ:
                        this.m_setpointVal.AllowNegative = false;
                        this.m_setpointVal.MaxInputLength = 6;
                        this.m_setpointVal.MinValue = 0.0f;
                        this.m_setpointVal.MaxValue = 999.99f;
                        this.m_setpointVal.DecLen = 2;
                        this.m_pinnedVal.AllowNegative = false;
                        this.m_pinnedVal.MaxInputLength = 6;
                        this.m_pinnedVal.MinValue = 0.0f;
                        this.m_pinnedVal.MaxValue = 999.99f;
                        this.m_pinnedVal.DecLen = 2;
                        break;

                    // Rows not listed above, which are the energy and demand rows, fall back to 0
                    // to 100 with five characters.
                    default:
                        this.m_setpointVal.AllowNegative = false;
                        this.m_setpointVal.MaxInputLength = 5;
                        this.m_setpointVal.MinValue = 0.0f;
                        this.m_setpointVal.MaxValue = 100.0f;
                        this.m_setpointVal.DecLen = 2;
                        this.m_pinnedVal.AllowNegative = false;
                        this.m_pinnedVal.MaxInputLength = 5;
                        this.m_pinnedVal.MinValue = 0.0f;
                        this.m_pinnedVal.MaxValue = 100.0f;
                        this.m_pinnedVal.DecLen = 2;
                        break;
                }
            }

            base.OnCellEnter(e);
        }

        /// <summary>
        /// Supplies the background colour for cells that OnCellFormatting greys. It returns the
        /// cell's current foreground colour, so background and text match, and returns the window
        /// colour for every other cell.
        /// </summary>
        protected override Color OtherBkColor(DataGridViewCellFormattingEventArgs e)
        {
            if (this.m_setpointVal.Index == e.ColumnIndex || this.m_stddevVal.Index == e.ColumnIndex)
            {
                return e.CellStyle.ForeColor;
            }
            else
            {
                if (e.ColumnIndex == this.m_pinnedVal.Index)
                {
                    if (e.RowIndex > Convert.ToInt32(W_TAGVAR.FREQ))
                    {
                        return e.CellStyle.ForeColor;
                    }
                }
            }
            return SystemColors.Window;
        }

        /// <summary>
        /// Only at access level 5, turns the tag and SLE boxes of verified cells red when the
        /// verify colour is switched on (value not 0), and back to plain when it is switched off.
        /// </summary>
        protected override void OnVerifyColorChanged(uint value)
        {
            if (this.m_accessLevel == 5)
            {
                int iStatus;
                ExDataGridViewImageCell pc;
                ExDataGridViewImageCell pcSleCell;
                W_TAGVAR iCol;

                // Raising adds 2 only to states 0 and 1, so a verified unchecked box (0) becomes
                // red unchecked (2); the SLE states 5 to 8 are left unchanged.
                if (value != 0)
                {
                    // The loop variable is a W_TAGVAR but is used as the row index.
                    for (iCol = W_TAGVAR.MW; iCol < W_TAGVAR.MAX; iCol++)
                    {
                        pc = (ExDataGridViewImageCell)this[m_tag.Index, (int)iCol];
                        if (pc != null)
                        {
                            iStatus = Convert.ToInt32(pc.Value);
                            if (iStatus < 2 && this.m_verifyBits[(int)iCol, m_tag.Index])
                            {
                                pc.Value = (iStatus + 2);
                            }
                        }

                        // Same rule for the SLE box in the same row, using that cell's own verify
                        // bit.
                        pcSleCell = (ExDataGridViewImageCell)this[m_sle.Index, (int)iCol];
                        if (pcSleCell != null)
                        {
                            iStatus = Convert.ToInt32(pcSleCell.Value);
                            if (iStatus < 2 && this.m_verifyBits[(int)iCol, m_sle.Index])
                            {
                                pcSleCell.Value = (iStatus + 2);
                            }
                        }
                    }
                }
                else
                {
                    for (iCol = W_TAGVAR.MW; iCol < W_TAGVAR.MAX; iCol++)
                    {
                        pc = (ExDataGridViewImageCell)this[m_tag.Index, (int)iCol];
                        if (pc != null)
                        {
                            iStatus = Convert.ToInt32(pc.Value);
                            // Statuses 2 and above are lowered by 2. SLE cells lower only the red
                            // states 2, 3, 7 and 8, so each box keeps its image family.
                            if (iStatus > 1 && this.m_verifyBits[(int)iCol, m_tag.Index])
                            {
                                pc.Value = (iStatus - 2);
                            }
                        }

                        pcSleCell = (ExDataGridViewImageCell)this[m_sle.Index, (int)iCol];
                        if (pcSleCell != null)
                        {
                            iStatus = Convert.ToInt32(pcSleCell.Value);
                            if ((iStatus == 2 || iStatus == 3 || iStatus == 7 || iStatus == 8) && this.m_verifyBits[(int)iCol, m_sle.Index])
                            {
                                pcSleCell.Value = (iStatus - 2);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Passes straight to the base handler.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
        }

        /// <summary>
        /// Header clicks reach the base only for the five columns that have filter keys from the
        /// constructor: name, online, tag, SLE and pin. Clicks on other headers are swallowed.
        /// </summary>
        protected override void OnColumnHeaderMouseClick(DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex == this.m_name.Index || e.ColumnIndex == this.m_inputVal.Index || e.ColumnIndex == this.m_tag.Index || e.ColumnIndex == this.m_sle.Index || e.ColumnIndex == this.m_pinned.Index)
            {
                base.OnColumnHeaderMouseClick(e);
            }
        }

        /// <summary>
        /// A row is shown if every active filter accepts it. Image and online columns reject the
        /// row when its category is unchecked there. Text columns reject the row as soon as its value
        /// is missing from the filter or unchecked there.
        /// </summary>
        protected override bool MatchedCriteria(DataGridViewRow row)
        {
            // Each rejecting filter returns false at once, so reaching the end means every active
            // filter accepted the row; with no active filter the result is true.
            bool matched = true;
            for (int i = 0; i < this.m_aryFilters.Length; i++)
            {
                GridViewFilterItem item = this.m_aryFilters[i];
                if (item.m_bFilterHint)
                {
                    Int32 iColumnIndex = item.ColumnIndex;
                    // Stays -1 for text columns; image cells supply their state number, for
                    // example 3 for a red checked pin.
                    Int32 iStatus = -1;
                    ExDataGridViewImageCell pc = row.Cells[iColumnIndex] as ExDataGridViewImageCell;
                    if (pc != null)
                    {
                        iStatus = Convert.ToInt32(pc.Value);
                    }
                    object objValue = row.Cells[iColumnIndex].Value;
                    string strValue;
                    if (objValue != null)
                    {
                        strValue = objValue.ToString();
                    }
                    else
                    {
                        // A null value is compared as the empty string, the key the constructor
                        // registers for unnamed rows.
                        strValue = "";
                    }

                    if (iColumnIndex == this.m_pinned.Index)
                    {
                        switch (iStatus)
                        {
                            // Both checked pictures, plain 1 and red 3, count as "Pinned"; every
                            // other state, including blank and disabled, falls under "Un-checked".
                            case 1:
                            case 3:
                                matched = item.checkedStatus["Pinned"];
                                break;

                            default:
                                matched = item.checkedStatus["Un-checked"];
                                break;
                        }
                    }
                    else if (iColumnIndex == this.m_inputVal.Index)
                    {
                        if (string.IsNullOrEmpty(strValue))
                        {
                            matched = item.checkedStatus["Blank"];
                        }
                        else
                        {
                            matched = item.checkedStatus["Value"];
                        }
                    }
                    else if (iColumnIndex == this.m_sle.Index)
                    {
                        switch (iStatus)
                        {
                            case 1:
                            case 3:
                            case 6:
                            case 8:
                                matched = item.checkedStatus["SLE"];
                                break;

                            default:
                                matched = item.checkedStatus["Un-checked"];
                                break;
                        }
                    }
                    else if (iColumnIndex == this.m_tag.Index)
                    {
                        switch (iStatus)
                        {
                            case 1:
                            case 3:
                                matched = item.checkedStatus["Tag"];
                                break;

                            default:
                                matched = item.checkedStatus["Un-checked"];
                                break;
                        }
                    }
                    else if (item.checkedStatus.ContainsKey(strValue))
                    {
                        // A known value whose key is unchecked hides the row.
                        if (!item.checkedStatus[strValue])
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                    // Reached after the four category columns; a text-column result has already
                    // returned above.
                    if (!matched)
                    {
                        return false;
                    }
                }
            }
            return matched;
        }

        /// <summary>
        /// Applies the same blank-value rule as OnCellValidating when the editor loses focus to
        /// something outside the grid.
        /// </summary>
        internal override void OnEditingControlLostFocusByExternal(ExDataGridViewCellValidatingEventArgs e)
        {
            if (this.m_setpointVal.Index == e.ColumnIndex || this.m_stddevVal.Index == e.ColumnIndex)
            {
                string strValue = e.FormattedValue.ToString();
                if (string.IsNullOrEmpty(strValue))
                {
                    this.CancelEdit();
                    return;
                }
            }

            base.OnEditingControlLostFocusByExternal(e);
        }
        #endregion
        #endregion

        #region Functional Routines
        /// <summary>
        /// Writes a value with m_hHost detached, so OnCellValueChanged neither sets the verify and
        /// modified bits nor messages the host; the handle is put back after the write.
        /// </summary>
        private void UpdateCellValueInternal(ExDataGridViewTextBoxColumn col, W_TAGVAR row, string val)
        {
            Int32 irow = Convert.ToInt32(row);
            IWin32Window host = this.m_hHost;
            this.m_hHost = null;
            this[col.Index, irow].Value = val;
            this.m_hHost = host;
        }

        /// <summary>
        /// Stores the reported SLE status. On a backup console it then picks the SLE picture family
        /// of the matching row: the plain family when the report agrees with the box's checked
        /// state, and the _SLE family when it does not.
        /// </summary>
        private void VerifySleStatusInternal(W_SLE index, bool value)
        {
            this.m_sleStatus[(int)index] = value;

            // Primary consoles store the flag and leave the picture unchanged.
            if (!m_isPrimary)
            {
                Int32 irow;
                ExDataGridViewImageCell pcSleCell;
                switch (index)
                {
                    case W_SLE.MW:
                        irow = Convert.ToInt32(W_TAGVAR.MW);
                        break;

                    case W_SLE.MVAR:
                        irow = Convert.ToInt32(W_TAGVAR.MVAR);
                        break;

                    case W_SLE.PF:
                        irow = Convert.ToInt32(W_TAGVAR.PF);
                        break;

                    case W_SLE.VMAG:
                        irow = Convert.ToInt32(W_TAGVAR.VMAG);
                        break;

                    case W_SLE.AMP:
                        irow = Convert.ToInt32(W_TAGVAR.AMP);
                        break;

                    case W_SLE.FREQ:
                        irow = Convert.ToInt32(W_TAGVAR.FREQ);
                        break;

                    default:
                        return;
                }

                pcSleCell = (ExDataGridViewImageCell)this[m_sle.Index, irow];
                int iStatus = Convert.ToInt32(pcSleCell.Value);
                // Blank (4) and values outside 0 to 8 have no SLE picture to adjust.
                if (iStatus >= 0 && iStatus != 4 && iStatus <= 8)
                {
                    bool chkMatch = false;
                    switch (iStatus)
                    {
                        case 1:
                        case 3:
                        case 6:
                        case 8:
                            chkMatch = true;
                            break;

                        default:
                            chkMatch = false;
                            break;
                    }

                    // Moving between families keeps the checked and red meaning by adding or
                    // subtracting 5. For example, a checked box (1) reported false becomes 6, the
                    // checked _SLE picture, and a later report of true turns 6 back into 1.
                    if (value == chkMatch)
                    {
                        if (iStatus > 4)
                        {
                            pcSleCell.Value = iStatus - 5;
                        }
                    }
                    else
                    {
                        if (iStatus < 4)
                        {
                            pcSleCell.Value = iStatus + 5;
                        }
                    }
                }
            }
        }
        #endregion

        #region Data Members
        /// <summary>
        /// Unit text for each row, indexed by the row's W_TAGVAR value.
        /// </summary>
        private string[] m_unitLabel;  // Unit label based on unit selection
        /// <summary>
        /// Index into voltLabel: 0 for V, 1 for kV.
        /// </summary>
        private Int32 m_unitVolt;  // Voltage Unit
        /// <summary>
        /// Index into the power and energy tables: 0 for the M units, 1 for the k units.
        /// </summary>
        private Int32 m_unitPower; // Power Unit
        /// <summary>
        /// Chooses the SLE click path and whether SLE status reports change the pictures.
        /// </summary>
        private bool m_isPrimary;  // Primary Or back up console

        /// <summary>
        /// Indexed [row, column] and set for a cell when the user edits or clicks it;
        /// UpdateCellBox, OnCellFormatting and OnVerifyColorChanged read it.
        /// </summary>
        private bool[,] m_verifyBits;   // verify bits
        /// <summary>
        /// Indexed [row, column] and set together with the verify bit; nothing in this class reads
        /// it back, apart from the public property.
        /// </summary>
        private bool[,] m_modifiedBits;  // modified bits
        /// <summary>
        /// Indexed by W_SLE in the order of sleIndex.
        /// </summary>
        private bool[] m_sleStatus;  // SLE status column

        // Required designer variable.
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// The name column also holds the keys of its filter, one per row label.
        /// </summary>
        private ExDataGridViewTextBoxColumn m_name;

        /// <summary>
        /// Online values are not editable: the constructor makes every cell in this column
        /// read-only.
        /// </summary>
        private ExDataGridViewTextBoxColumn m_inputVal;
        private ExDataGridViewTextBoxColumn m_unit;
        /// <summary>
        /// Pin states 0 to 5; a click here also locks or unlocks the same row's pinned-value cell.
        /// </summary>
        private ExDataGridViewImageColumn m_pinned;
        private ExDataGridViewTextBoxColumn m_pinnedVal;
        private ExDataGridViewTextBoxColumn m_scannedVal;
        /// <summary>
        /// SLE states 0 to 8, including the _SLE family set by VerifySleStatusInternal.
        /// </summary>
        private ExDataGridViewImageColumn m_sle;
        private ExDataGridViewImageColumn m_tag;
        /// <summary>
        /// Set-point limits are rewritten per row by OnCellEnter.
        /// </summary>
        private ExDataGridViewTextBoxColumn m_setpointVal;
        private ExDataGridViewTextBoxColumn m_stddevVal;
        #endregion

        #region Static area
        /// <summary>
        /// Row labels in W_TAGVAR order; the constructor reads entry i for row i, so this list and
        /// m_unitLabel must stay aligned with that enum.
        /// </summary>
        static string[] tagLabel = {  "P total", "Pa", "Pb", "Pc",
										"Q total", "Qa", "Qb", "Qc",
										"pf avg", "pf_a", "pf_b", "pf_c",
										"V LL avg", "Va", "Vb", "Vc",   "Vangle_a", "Vangle_b", "Vangle_c" ,
										"Vab", "Vbc", "Vca" , "Vangle_ab" , "Vangle_bc" , "Vangle_ca" ,
										"I avg", "Ia", "Ib", "Ic", "In", "Ig", "Ipos", "Ineg", "Izero" ,
										"Frequency",
										"Imported MWh",  "Imported Mvarh",  "Imported MVAh",
										"Exported MWh",  "Exported Mvarh",  "Exported MVAh",
										"P Demand", "Q Demand"
										};

        // mapping to MDSAPI_MET for W_TAGVAR's SLE status. index order: w_mw, w_mvar, w_pf, w_vmag, w_amp, w_freq                             
        static W_TAGVAR[] sleIndex = { W_TAGVAR.MW, W_TAGVAR.MVAR, W_TAGVAR.PF, W_TAGVAR.VMAG, W_TAGVAR.AMP, W_TAGVAR.FREQ};
        
        /// <summary>
        /// The energy and demand rows; the constructor gives them a blank pin box instead of a
        /// disabled one.
        /// </summary>
        static W_TAGVAR[] engIndex = { W_TAGVAR.MWh_imp, W_TAGVAR.MVARh_imp, W_TAGVAR.MVAh_imp, W_TAGVAR.MWh_exp, W_TAGVAR.MVARh_exp, W_TAGVAR.MVAh_exp, W_TAGVAR.MWD, W_TAGVAR.MVARD };

        /// <summary>
        /// Unit strings shared by the initial label list and the two-entry unit tables below.
        /// </summary>
        static string strMW = "MW";
        static string strkW = "kW";
        static string strMvar = "Mvar";
        static string strkvar = "kvar";
        static string strV = "V";
        static string strkV = "kV";
        static string strMWh = "MWh";
        static string strkWh = "kWh";
        static string strMvarh = "Mvarh";
        static string strkvarh = "kvarh";
        static string strMVAh = "MVAh";
        static string strkVAh = "kVAh";
        /// <summary>
        /// Fallback text from GetCellText when a cell has no text value.
        /// </summary>
        static string strZero = "0";

        /// <summary>
        /// Index 0 is the M unit and index 1 the k unit, selected by m_unitPower; the energy tables
        /// below use the same order.
        /// </summary>
        static string[] wattLabel ={strMW, strkW};
        static string[] varLabel = {strMvar, strkvar};
        /// <summary>
        /// Voltage uses the reverse order: index 0 is "V" and index 1 is "kV", selected by
        /// m_unitVolt.
        /// </summary>
        static string[] voltLabel =  {strV,strkV};
        static string[] watthLabel = {strMWh,strkWh};
        static string[] varhLabel = {strMvarh,strkvarh};
        static string[] vahLabel = {strMVAh,strkVAh};
        #endregion
    }
}
