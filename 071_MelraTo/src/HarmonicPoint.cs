/*
 * Defines a spreadsheet-style editor for a table of harmonics, built on MfcDialogGridView. Each
 * row holds an order, a frequency in Hz, a magnitude as a percent and in amps (or volts), and a
 * phase angle, followed by five hidden columns that mark which values have changed. The
 * fundamental current and frequency are set through InitParameters, UpdateFundI and
 * UpdateFundFreq; whenever they change, the Hz and amp columns are recomputed from the order and
 * percent columns. The cell editing overrides (begin-edit, parsing, validating and the lost-focus
 * path) clamp input and reject duplicate orders, while formatting colours locked cells, typical
 * orders and changed values. Ctrl+C and Ctrl+V copy and paste whole rows by index, or paste
 * tab-separated text cell by cell.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.Runtime.ExceptionServices;

namespace MelraTo
{
	[DefaultMember("Item")]
	public class HarmonicPoint : MfcDialogGridView
	{
		private static int m_maxOrder = 250;

		private short m_ordFlag;
		private short m_herzFlag;
		private short m_magFlag;
		private short m_ampFlag;

		/// <summary>
		/// A value of zero or less means the fundamental is unknown. In that case the amp (or Hz)
		/// column is locked against editing, shaded read-only, and filled with "0" by the update
		/// methods.
		/// </summary>
		private float m_fundI;
		private float m_fundFreq;

		/// <summary>
		/// Together with m_impulse, this decides which orders go into m_typicalOrder. Both start at
		/// 0, so UpdateImpulse rebuilds the set only once one of them changes.
		/// </summary>
		int m_maxM;
		int m_impulse;

		bool m_bVoltage;
		short m_devType;

		/// <summary>
		/// Holds a set of typical harmonic orders, with each key equal to its value.
		/// OnCellFormatting paints rows whose order is in this set with m_lightBlueColor.
		/// </summary>
		Dictionary<int, int> m_typicalOrder;

        Color m_lightBlueColor;
		/// <summary>
		/// If InitializeComponent throws, the base grid is disposed before the exception is
		/// rethrown, so a half-built control is not left behind. Both fundamentals start at 0,
		/// which means unknown.
		/// </summary>
		public HarmonicPoint()
		{
            m_srcCopyRows = null;
            try
            {
                m_ordFlag = -1;
                m_herzFlag = -1;
                m_magFlag = -1;
                m_ampFlag = -1;
                m_fundI = 0;
                m_fundFreq = 0;
                m_impulse = 0;
                m_maxM = 0;
                m_typicalOrder = new Dictionary<int, int>();
                m_lightBlueColor = Color.LightBlue;
                InitializeComponent();
            }
            catch { base.Dispose(true); throw; }
        }

		/// <summary>
		/// Whatever the caller put in value, every new row starts with zeros in the five numeric
		/// columns and "true" in all five change-flag columns. Only after that does it go to the
		/// base insert.
		/// </summary>
		public override void AddRowValue (int index, object[] value)
		{
			string sOrder = "0";
			value[m_order.Index] = sOrder;
			string sHerz = "0";
			value[m_herz.Index] = sHerz;
			string sMagP = "0";
			value[m_magPercent.Index] = sMagP;
			string sMagA = "0";
			value[m_magAmp.Index] = sMagA;
			string sAngle = "0";
			value[m_angle.Index] = sAngle;
			string sBool = "true";
			value[m_orderChg.Index] = sBool;
			value[m_herzChg.Index] = sBool;
			value[m_magPercentChg.Index] = sBool;
			value[m_magAmpChg.Index] = sBool;
			value[m_angleChg.Index] = sBool;
			base.AddRowValue (index, value);
		}

		/// <summary>
		/// Copies value[k] into the k-th cell of the row, so value must follow the column order set
		/// in InitializeComponent. An index outside 0..RowCount-1 does nothing.
		/// </summary>
		public override void SetRowValue(int index, object[] value)
		{
			if (index >= 0 && index <RowCount)
			{
				object obj;
				int k = 0;
				foreach (DataGridViewCell cell in Rows[index].Cells)
				{
                    // k is not incremented on this path, so once value runs out, every remaining
                    // cell is skipped.
                    if (k >= value.Length) { continue; }
                    obj = value[k];

					// Relies on the five visible numeric columns sitting contiguously from m_order
					// to m_angle. A float is written using the column's Formatter, an int as plain
					// text, and any other type leaves the cell unchanged.
					if (k >= m_order.Index && k <= m_angle.Index)
					{
						ExDataGridViewTextBoxColumn col = (ExDataGridViewTextBoxColumn)Columns[cell.ColumnIndex];
						if (obj.GetType() == typeof(float))
						{
							float v = Convert.ToSingle(obj);
							cell.Value = string.Format(col.Formatter, v);
						}
						else if (obj.GetType() == typeof(int)) 
						{
							int v = Convert.ToInt32(obj);
							cell.Value = v.ToString();
						}
					}
					else 
					{
						// Only true writes "true" into a flag cell; false leaves whatever the cell
						// already held.
						if (obj.GetType() == typeof(bool)) 
						{
							bool v = Convert.ToBoolean(obj);
							if (v) 
							{
								cell.Value = "true";
							}
						}
					}

					++k;
				}
			}
		}

		/// <summary>
		/// Fills value, indexed by column, so the array must be at least ColumnCount long. Order
		/// comes back as int, the other numeric columns as float, and flag columns as bool.
		/// </summary>
		public override void GetRowValue(int index, ref object[] value)
		{
			if (IsCurrentCellInEditMode) 
			{
				// Commits any text still being typed, so the value read reflects what the user
				// sees.
				EndEdit();
			}
			foreach (DataGridViewCell cell in this.Rows[index].Cells)
			{
				if (cell.ColumnIndex == m_order.Index) 
				{
					try
					{
                        // A null or unparsable cell throws inside the try and falls back to 0; the
                        // float columns fall back to 0.0f in the same way.
                        value[cell.ColumnIndex] = int.Parse(cell.Value.ToString());
                    }
					catch { value[cell.ColumnIndex] = 0; }
					continue;
				}
				if (cell.ColumnIndex == m_herz.Index || cell.ColumnIndex == m_magPercent.Index ||
					cell.ColumnIndex == m_magAmp.Index || cell.ColumnIndex == m_angle.Index) 
				{
					try
					{
						value[cell.ColumnIndex] = float.Parse(cell.Value.ToString());
                    }
					catch { value[cell.ColumnIndex] = 0.0f; }
					continue;
				}
				// bool
				if (cell.Value != null && !String.IsNullOrEmpty(cell.Value.ToString()))
					value[cell.ColumnIndex] = true;
				else
					value[cell.ColumnIndex] = false;
			}
        }


        /// <summary>
        /// Supplies the light blue used for highlighted rows to the base grid's colouring.
        /// </summary>
        protected override Color OtherBkColor(DataGridViewCellFormattingEventArgs e)
        {
            return m_lightBlueColor;
        }
		/// <summary>
		/// Takes a rows-by-columns array; for example, a 3×10 array produces exactly 3 rows. Each
		/// row passes through SetRowValue, so float cells are formatted and false flags leave cells
		/// untouched.
		/// </summary>
		public void AddMany (object[,] value)
		{
			// optimize for quick grid display refresh
			IWin32Window oldWin32 = m_hHost;
			// Detaches the host and wraps the bulk fill in BeginInit/EndInit. m_hHost is restored
			// afterwards, so the same pattern must surround any other bulk update.
			m_hHost = null;
			((ISupportInitialize)this).BeginInit ();
			int nRows = (value.GetUpperBound(0)+1);
			int nCols = (value.GetUpperBound(1)+1);
			// Setting RowCount replaces the row count outright. The loop then overwrites every row
			// from the array.
			RowCount = nRows;
			for (int i = 0; i < nRows; ++i)
			{
				object[] a = new object[nCols];
				for (int j = 0; j < nCols; ++j) 
				{
					a[j] = value[i, j];
				}
				SetRowValue (i, a);
			}
			((ISupportInitialize)this).EndInit ();
			// back to normal mode
			m_hHost = oldWin32;
        }
		/////////////////////////////////////////////////////////////////////////////
		//
		public void AddRow ()
		{
			// Ends the current edit first. It passes -1 as the index and an empty array, which
			// AddRowValue fills with default values.
			EndEdit ();
			object[] a = new object[ColumnCount];
			AddRowValue (-1, a);
		}
		//
		//
		public void InsertRow ()
		{
			// Inserts after the current row (CurMelnetor). When the current row is the last one,
			// index equals RowCount and the row is appended instead. Either way the new row
			// becomes current.
			int index = CurMelnetor + 1;
			if (index == RowCount) // add row
			{
				AddRow ();
				CurMelnetor = index;
				return;
			}
			EndEdit ();
			object[] a = new object[ColumnCount];
			AddRowValue (index, a);
			CurMelnetor = index;
		}
		//
		//
		public int DeleteRow ()
		{
			// Returns -1 if there is no current row, or if the current row's order is 1 (the
			// fundamental), which cannot be deleted. Otherwise it removes the row and returns its
			// order, or -1 if the order cell was empty.
			EndEdit ();
			int index = CurMelnetor;
			if (index < 0) // empty grid
				return -1;
			int hOrderValue = -1;
			object o = this[Order.Index, index].Value;
			if (o != null)
			{
				hOrderValue = Convert.ToInt32 (o);
				if (hOrderValue == 1)
				{
					return -1;
				}
			}
			RemoveRow (index);
			// After removing the last row, the cursor moves up one. For example, with 3 rows,
			// deleting index 2 leaves RowCount 2, so the cursor goes to 1; deleting a middle row
			// keeps the cursor on the row that slid into its place.
			if (index == RowCount) // if last row, make the previous row as currently selected
			{
				--index;
			}
			CurMelnetor = index;
			return hOrderValue;
		}
		//
		//
		public void InitParameters (float fundI, float fundFreq, int impulse, int maxM, bool bVoltage, short devTy)
		{
			// Must run before editing, because it sets the column limits from the fundamentals.
			// For example, with fundFreq 60 the Hz maximum becomes 250 × 60 = 15000.
			m_bVoltage = bVoltage;
			m_fundI = fundI;
			m_fundFreq = fundFreq;
			m_order.MaxValue = 250;
			if (m_fundI > 0)
			{
				// The amp limit scales with the percent limit: with fundI 200, it becomes 999 ×
				// 200 / 100 = 1998. If the fundamental is unknown, the designer limits from
				// InitializeComponent stay in place.
				m_magAmp.MaxValue = (float)((double)m_magPercent.MaxValue*m_fundI/100.0);
			}
			if (m_fundFreq > 0)
			{
				m_herz.MaxValue = m_order.MaxValue * m_fundFreq;
			}
			// UpdateImpulse only acts when impulse or maxM differ from the stored values, so
			// passing 0, 0 on the first call leaves the typical-order set empty.
			UpdateImpulse (impulse, maxM);
			if (m_bVoltage)
			{
				m_magAmp.HeaderText = "Mag (V)";
				m_magAmp.ToolTipText = "Harmonic magnitude in voltage";
				m_magPercent.ToolTipText = "Harmonic magnitude on the base of fundamental voltage in percent";
			}
			m_devType = devTy;
        }
		//
		//
		public void UpdateFundFreq (float val)
		{
			// Does nothing when the frequency is unchanged or the grid is empty. Otherwise it
			// rewrites every Hz cell with the host detached, and refreshes at the end.
			if (m_fundFreq != val)
			{
				m_fundFreq = val;
				if (RowCount < 1)
					return ;
				int nRows = RowCount;
				EndEdit ();
                IWin32Window old = m_hHost;
                // With the host detached, the cell writes below are not shown one by one. Every
                // return path restores m_hHost before calling Refresh.
                m_hHost = null;
                if (m_fundFreq <= 0)
				{
					int i;
					for (i = 0; i < nRows; ++i)
					{
						this[m_herz.Index, i].Value = "0";
                    }
					m_hHost = old;
					Refresh ();
					return ;
				}
				// Collects each row's order first, then writes the Hz column from that snapshot.
				object[] orders = new object[nRows];
				for (int i = 0; i < nRows; ++i)
				{
					DataGridViewCell cell = this[m_order.Index, i];
					orders[cell.RowIndex] = cell.Value;
				}
				m_herz.MaxValue = m_order.MaxValue * m_fundFreq;
				for (int i = 0; i < nRows; ++i)
				{
					DataGridViewCell cell = this[m_herz.Index, i];
					object o = orders[cell.RowIndex];
					if (o != null)
					{
						float hHz = Convert.ToSingle (o);
						// Hz is the fundamental times the order: at 60 Hz, order 5 gives 300,
						// which is then formatted with the Hz column's Formatter. Rows with an
						// empty order keep their old Hz text.
						hHz = (float)(m_fundFreq * hHz);
						cell.Value = string.Format (m_herz.Formatter, hHz);
					}
				}
				// Every row's Hz value is flagged as changed, including rows whose order was
				// empty, so OnCellFormatting shows them all in VerifyColor.
				for (int i = 0; i < nRows; ++i)
				{
					this[m_herzChg.Index, i].Value = "true";
                }
				m_hHost = old;
				Refresh ();
			}
		}
        //
        //
        public void UpdateFundI (float val)
		{
			// Follows the same pattern as UpdateFundFreq, but derives the amp column from the
			// percent column instead of the order.
			if (m_fundI != val)
			{
				m_fundI = val;
				if (RowCount < 1) return;
				int nRows = RowCount;
				EndEdit ();
                IWin32Window old = m_hHost;
                m_hHost = null;
                if (m_fundI <= 0) //Unknown
				{
					for (int i = 0; i < nRows; ++i)
					{
						this[m_magAmp.Index, i].Value = "0";
					}
                    m_hHost = old;
                    Refresh ();
					return ;
				}
				object[] orders = new object[nRows];
				for (int i = 0; i < nRows; ++i)
				{
					DataGridViewCell cell = this[m_magPercent.Index, i];
					orders[cell.RowIndex] = cell.Value;
				}
				// Keeps the amp limit matched to the percent limit for the new fundamental.
				m_magAmp.MaxValue = (float)((double)m_magPercent.MaxValue * m_fundI/100.0);
				for (int i = 0; i < nRows; ++i)
				{
					DataGridViewCell cell = this[m_magAmp.Index, i];
					object o = orders[cell.RowIndex];
					if (o != null)
					{
						float hAmp = Convert.ToSingle (o);
						// The amp value is fundI × percent / 100: with fundI 200 and 5%, the
						// result is 10.
						hAmp = (float)((double)m_fundI * hAmp/100.0);
						cell.Value = string.Format (m_magAmp.Formatter, hAmp);
					}
				}
				for (int i = 0; i < nRows; ++i)
				{
					this[m_magAmpChg.Index, i].Value = "true";
                }
				m_hHost = old;
				Refresh ();
			}
		}
		//
		//
		public void UpdateDeviceType (short devTy)
		{
			m_devType = devTy;
		}
		//
		//
		public void UpdateImpulse (int val, int maxV)
		{
			// Rebuilds the typical-order set only when impulse or maxM change, and refreshes in
			// every case where they did.
			if (m_impulse != val || m_maxM != maxV)
			{
				m_impulse = val;
				m_maxM = maxV;
				m_typicalOrder.Clear ();
				// An impulse or maxM of 0 leaves the set empty, which turns off the light-blue
				// highlighting.
				if (m_impulse != 0 && m_maxM != 0)
				{
					for (int i = 1; i <= m_maxM; ++i)
					{
						// Adds the orders impulse×i − 1 for i from 1 to maxM. With impulse 6 and
						// maxM 2, this gives 5 and 11; the next loop then adds 7 and 13.
						int k = m_impulse*i - 1;
						if (k >= 0)
						{
						    m_typicalOrder.Add (k, k);
						}
					}
					for (int i = 1; i <= m_maxM; ++i)
					{
						int k = m_impulse*i + 1;
						// The duplicate check is needed because Dictionary.Add throws on a key
						// that already exists. A + 1 order can collide with a − 1 order when
						// impulse is small.
						if (k >= 0 && ! m_typicalOrder.ContainsKey (k))
						{
							m_typicalOrder.Add (k, k);
						}
					}
					Refresh ();
					return;
				}
				Refresh ();
			}
		}
		//
		//
		public void RemoveZeroOrder ()
		{
			// Removes every row whose order is empty or ≤ 0, then sorts by order using the custom
			// OnSortCompare. Afterwards it tries to put the cursor back by searching the order
			// column.
			EndEdit ();
			int melnetor = CurMelnetor;
			object o = null;
			if (melnetor >= 0)
				o = this[m_order.Index, melnetor];
			// Rows are collected top to bottom and popped bottom first, so the lower rows go
			// before the upper ones.
			Stack<DataGridViewRow> rows = new Stack<DataGridViewRow>();
			foreach (DataGridViewRow row in this.Rows)
			{
                DataGridViewCell cell = row.Cells[m_order.Index];
                object v = cell.Value;
                if (v == null)
                {
                    rows.Push(row);
                }
                else if (Convert.ToInt32(v) <= 0)
				{
					rows.Push (row);
				}
			}
			if ( rows.Count > 0 )
			{
				do
				{
					// If the current row is being removed, the cursor resets to row 0 before the
					// removal happens.
					DataGridViewRow row2 = rows.Pop ();
					if (row2.Index == CurMelnetor)
					{
						CurMelnetor = 0;
					}
					this.Rows.Remove (row2);
				}
				while (rows.Count > 0);
			}
			// Sorting on m_order passes through OnSortCompare, which only orders rows whose values
			// are both 1 or more.
			Sort (m_order, ListSortDirection.Descending);
			if (o != null)
			{
				melnetor = m_order.Search (o, -1);
				if (melnetor >= 0)
				{
					CurMelnetor = melnetor;
				}
			}
		}

        //Select the proper copying and pasting mechanism
        public void SelectClipboardCopyMechanism(DataGridView Dgv)
        {
            // Ctrl+C from OnKeyDown arrives here. Nothing is copied unless at least one row or
            // cell is selected.
            ValueType rowSelected = false;
            if (IsDgvRowsOrCellsSelected(Dgv, rowSelected, true))
            {
                if (rowSelected != null)
                {
                    CopyToClipBoard(Dgv);
                }
                else
                {
                    CopyToClipBoard2(Dgv);
                }
            }
        }

        public void SelectClipboardPasteMechanism(DataGridView Dgv)
        {
            // Ctrl+V from OnKeyDown arrives here, with the same selection check as copying.
            ValueType rowSelected = false;
            if (IsDgvRowsOrCellsSelected(Dgv, rowSelected, true))
            {
                if (rowSelected != null)
                {
                    PasteFromClipBoard(Dgv);
                }
                else
                {
                    PasteSelectedCells(Dgv);
                }
            }
        }

        //Copy based on the selected rows
        private int [] m_srcCopyRows = null;
        /// <summary>
        /// Records only the indexes of the selected rows, not their values. PasteFromClipBoard
        /// reads those rows' current contents when the paste happens.
        /// </summary>
        public void CopyToClipBoard(DataGridView Dgv)
        {
            m_srcCopyRows = null;
            
            if (Dgv.Rows.Count > 0)
            {
                if (Dgv.SelectedRows.Count >= 1)
                {
                    m_srcCopyRows = new int[Dgv.SelectedRows.Count];
                    for (int i = 0; i < Dgv.SelectedRows.Count; i++)
                    {
                        m_srcCopyRows[i] = Dgv.SelectedRows[i].Index;
                    }
                    // Sorting makes the source rows pair with the destination rows in ascending
                    // order, whatever order they were selected in.
                    Array.Sort(m_srcCopyRows); //This is required if the rows were not sorted in assending order.
                }
                else
                {
                    MessageBox.Show("Using the row header, please select a row to copy, then try again.");
                }
            }
            else
            {
                MessageBox.Show("There are no rows to copy.");
            }
            return;
        }

        //This mechanism is not used because the clipboard gets hung
        public void CopyToClipBoard2(DataGridView Dgv)
        {
            // Puts the grid's selection on the system clipboard in the format set by
            // ClipboardCopyMode, without header text.
            if (Dgv != null)
            {
                Clipboard.SetDataObject(Dgv.GetClipboardContent());
            }
        }

        //Paste the copied rows to the selected rows in the data grid
        public bool PasteFromClipBoard(DataGridView Dgv)
        {
            // Requires indexes recorded by CopyToClipBoard, enough rows in the grid, and exactly
            // as many selected rows as were copied. Each failed check shows a message and returns
            // false.
            bool pasteSuccess = false;

            if (m_srcCopyRows == null || m_srcCopyRows.Length <= 0)
            {
                MessageBox.Show("The clipboard is empty, please copy a row first");
                return false;
            }

            int srcCount = m_srcCopyRows.Length;
            if (Dgv.Rows.Count < srcCount)
            {
                MessageBox.Show(string.Format("There are insufficient rows in the grid to paste {0} rows", srcCount));
                return false;
            }

            // Compare the destination rows to the source rows in the clipboard
            // The count must match for the paste to be processed
            int hSrcRowCount = m_srcCopyRows.Length;

            if (Dgv.SelectedRows.Count != hSrcRowCount)
            {
                MessageBox.Show(string.Format("The selected paste-row count must match the row count of {0} currently in the clipboard", hSrcRowCount));
                return false;
            }

            // Sort the destination rows
            int k;
            ValueType[] DgvSelectedRows = new ValueType[Dgv.SelectedRows.Count];
            for (k = 0; k < Dgv.SelectedRows.Count; k++)
            {
                DgvSelectedRows[k] = Dgv.SelectedRows[k].Index;
            }
            // Sorts the destination indexes so that the i-th smallest source goes to the i-th
            // smallest destination.
            Array.Sort(DgvSelectedRows);
            // Copy the source to the selected rows in the target
            k = 0;
            // Example: copied {4,2} becomes {2,4}, selected {7,5} becomes {5,7}, so row 2 goes to
            // 5 and row 4 goes to 7. Rows are copied in that order, so a destination that is also
            // a later source passes on the newly pasted values.
            foreach (int i in m_srcCopyRows)
            {
                int j = (int)DgvSelectedRows[k];
                DgvCopyCells(Dgv, i, Dgv, j);
                k++;
            }
            
            // paste successful
            pasteSuccess = true;
            return pasteSuccess;
        }

        // Move the grid's clipboard content into the Data Grid (Dgv)
        // Start at the first selected cell in the DataGridView.
        // For each row in the clipboard, go through the values (delimited by a tab character)
        // and assign each value to a cell. If there are no more rows in the DataGridView, 
        // stop processing. If pasting the column value would cause a column to be pasted to 
        // past the right edge of the DataGridView, the remaining values on this source row are skipped.
        public bool PasteFromClipBoard2(DataGridView Dgv, bool ErrMsgBox)
        {
            // Get the starting position to paste
            int currentRow = 0;
            int i, j;
            int currentColumn = 0;

            // Pasting starts at the first selected cell, or at 0,0 when nothing is selected. A
            // selection that reports a negative row or column index aborts, with a message only
            // when ErrMsgBox is true.
            if (Dgv.SelectedCells.Count > 0)
            {
                currentRow = Dgv.SelectedCells[0].RowIndex;
                currentColumn = Dgv.SelectedCells[0].ColumnIndex;
                if (currentRow < 0 || currentColumn < 0)
                {
                    if (ErrMsgBox)
                    {
                        MessageBox.Show("Please select a starting cell to paste clipboard data");
                    }
                    return false;
                }
            }
            // Get the clipboard content of the grid and put it on the clipboard
            char[] charSeparators = new char[] { '\n', '\r' };
            // The text comes from this grid's own clipboard content, which is also placed on the
            // system clipboard and kept there after exit.
            DataObject ClipBdata = GetClipboardContent();
            Clipboard.SetDataObject(ClipBdata, true);

            // Then pull the text from the data
            string[] sClipboardRows = ClipBdata.GetData("System.String").ToString().Split(charSeparators, StringSplitOptions.RemoveEmptyEntries);
            // Rows are split on CR and LF with empty pieces dropped, and each row is split on
            // tabs. For example, 2 rows × 3 values starting at cell 4,3 fill rows 4–5 and columns
            // 3–5.
            for (i = 0; i < sClipboardRows.Length; i++)
            {
                string[] sClipboardCols = sClipboardRows[i].Split(new char[] { '\t' });
                int hRow_N = Dgv.RowCount;
                // Stops at the grid's last row rather than adding new rows.
                if ((i + currentRow) >= hRow_N)
                {
                    break;
                }
                for (j = 0; j < sClipboardCols.Length; j++)
                {
                    // Values that would land beyond the rightmost column are dropped.
                    if ((j + currentColumn) < Dgv.ColumnCount)
                    {
                        Dgv.Rows[i + currentRow].Cells[j + currentColumn].Value = sClipboardCols[j];
                    }
                }
            }
            return true;
        }

        // This method is to validate the DGV structure to perform cut/copy-paste operations
        public bool IsDgvRowsOrCellsSelected(DataGridView Dgv, ValueType RowsSelected, bool Msg)
        {
            // Returns true when any row or any cell is selected. Only when Msg is true does it
            // tell the user to select something.
            bool anySelected = false;
            if (Dgv.SelectedRows.Count >= 1)
            {
                anySelected = true;
            }
            else if (Dgv.SelectedCells.Count >= 1)
            {
                anySelected = true;
            }
            else if (Msg)
            {
                MessageBox.Show("Please select row(s) or cell(s) then try again");
            }
            return anySelected;
        }

        public void PasteSelectedCells(DataGridView Dgv)
        {
            // Always asks for error message boxes; the result of the paste is not used.
            PasteFromClipBoard2(Dgv, true);
            return;
        }

        // This method is to copy cells from one dgv to other at specified proper location
        public void DgvCopyCells(DataGridView SrcDgv, int SrcRow, DataGridView DestDgv, int DestRow)
        {
            // Copies every column by index, hidden change flags included, so the destination grid
            // needs at least as many columns as the source.
            for (int i = 0; i < SrcDgv.Columns.Count; i++)
            {
                DestDgv.Rows[DestRow].Cells[i].Value = SrcDgv.Rows[SrcRow].Cells[i].Value;
            }
        }

        /// <summary>
        /// These properties expose the column objects so callers can read their Index, limits and
        /// formatters.
        /// </summary>
        public ExDataGridViewTextBoxColumn Order { get{ return m_order;} }
        public ExDataGridViewTextBoxColumn Herz { get{ return m_herz;} }
        public ExDataGridViewTextBoxColumn MagPercent { get{ return m_magPercent;} }
        public ExDataGridViewTextBoxColumn MagAmp { get{ return m_magAmp;} }
        public ExDataGridViewTextBoxColumn Angle { get{ return m_angle;} }
        public ExDataGridViewTextBoxColumn OrderChg { get{ return m_orderChg;} }
        public ExDataGridViewTextBoxColumn HerzChg { get{ return m_herzChg;} }
        public ExDataGridViewTextBoxColumn MagPercentChg { get{ return m_magPercentChg;} }
        public ExDataGridViewTextBoxColumn MagAmpChg { get{ return m_magAmpChg;} }
        public ExDataGridViewTextBoxColumn AngleChg { get{ return m_angleChg;} }

		/// Disposes resources used by the component
		private void nc ()
		{
			// Disposes the designer components container, if it was created.
			if (components != null) {
				components.Dispose();
			}
		}
		//
        //
        protected override void OnCellBeginEdit(DataGridViewCellCancelEventArgs e)
        {
            // Row 0 is treated as the fundamental: only its angle can be edited. Hz and amp cells
            // stay locked until their fundamental is known.
            if (e.RowIndex == 0 && e.ColumnIndex != m_angle.Index) //fundamental
            {
                e.Cancel = true;
            }
            if (e.ColumnIndex == m_herz.Index && m_fundFreq <= 0)
            {
                e.Cancel = true;
            }
            if (e.ColumnIndex == m_magAmp.Index && m_fundI <= 0)
            {
                e.Cancel = true;
            }
            base.OnCellBeginEdit(e);
        }
        /////////////////////////////////////////////////////////////////////////////
        /////////////////////////////////////////////////////////////////////////////
        protected override void OnCellValidating(DataGridViewCellValidatingEventArgs e)
		{
			// Checks input in the five numeric columns before it is committed. A rejected entry
			// cancels the edit, which restores the previous value.
			if (m_order.Index == e.ColumnIndex ||
				m_herz.Index == e.ColumnIndex ||
				m_magPercent.Index == e.ColumnIndex ||
				m_magAmp.Index == e.ColumnIndex ||
				m_angle.Index == e.ColumnIndex)
			{
				string s = e.FormattedValue.ToString ();
				if (String.IsNullOrEmpty (s))
				{
					// Clearing a numeric cell is rejected rather than being stored as empty.
					CancelEdit ();
					return;
				}
				if (m_order.Index == e.ColumnIndex)
				{
					int n = -1;
					try
					{
						n = Convert.ToInt32 (s);
						s = n.ToString ();
					}
					catch (Exception err)
					{
						string hMsg = err.Message;
						CancelEdit ();
						return;
					}
					// Order 0 is never treated as a duplicate, but any other order that the column
					// Search reports (a result ≥ 0) is rejected. This keeps non-zero orders
					// unique.
					if (string.Compare (s, "0") != 0)
					{
						if (m_order.Search (s, -1) >= 0)
						{
							CancelEdit ();
							return;
						}
						// OnCellParsing clamps orders above the column maximum (250 after
						// InitParameters) down to 250. An entry above 250 is therefore a duplicate
						// if 250 already exists.
						if (n > 250)
						{
							int t = 250;
							if (m_order.Search(t.ToString (), -1) >= 0)
							{
								CancelEdit ();
								return;
							}
						}
					}
				}
				// Converts the typed Hz into an order so that a frequency cannot duplicate an
				// existing order. For example, at 60 Hz, 310 gives 5.17, which rounds to 5 and is
				// rejected if order 5 exists.
				if (m_fundFreq > 0 && m_herz.Index == e.ColumnIndex)
				{
					float f = Convert.ToSingle (s);
					f = (float)(f/m_fundFreq);
					// Convert.ToInt32 rounds a float to the nearest integer, with ties going to
					// even: 150 Hz at 60 gives 2.5, which becomes 2.
					int n = Convert.ToInt32 (f);
					if (n > 0)
					{
						int t = n;
						object o = t.ToString ();
						if (m_order.Search (o, -1) >= 0)
						{
							CancelEdit ();
							return;
						}
						if (n > 250)
						{
							CancelEdit ();
							return;
						}
					}
				}
			}
			base.OnCellValidating (e);
		}
		//
		//
		protected override void OnCellParsing(DataGridViewCellParsingEventArgs e)
		{
			// Normalizes text in the five numeric columns before it is stored. The cell ends up
			// holding the formatted string, not a number.
			if (m_order.Index == e.ColumnIndex ||
				m_herz.Index == e.ColumnIndex ||
				m_magPercent.Index == e.ColumnIndex ||
				m_magAmp.Index == e.ColumnIndex ||
				m_angle.Index == e.ColumnIndex)
			{
				ExDataGridViewTextBoxColumn col = (ExDataGridViewTextBoxColumn)Columns[e.ColumnIndex];
				object o = e.Value;
				string s = null;
				if (o != null) { s = o.ToString (); }
                // Empty input is parsed as 0.
                if (String.IsNullOrEmpty(s)) { s = "0"; }
				string v = null;

				if (m_order.Index == e.ColumnIndex)
				{
					int n = 0;
                    try
					{
						n = int.Parse (s);
					}
					catch (Exception err)
					{
						string hMsg = err.Message;
					}
					int max = Convert.ToInt32 (col.MaxValue);
					int min = Convert.ToInt32 (col.MinValue);
					// Clamps to the column limits: an order of 300 becomes 250 once InitParameters
					// has run, and an angle of 200 becomes 180.
					if (n > max)
						n = max;
					else if (n < min)
						n = min;
					v = n.ToString ();
				}
				else if (m_herz.Index == e.ColumnIndex ||
					m_magPercent.Index == e.ColumnIndex ||
					m_magAmp.Index == e.ColumnIndex ||
					m_angle.Index == e.ColumnIndex)
				{
					float f = 0;
                    try
					{
						f = float.Parse (s);
					}
					catch (Exception err)
					{
						string hMsg = err.Message;
					}
					// Input that cannot be parsed stays 0 and is then clamped, so it is stored as
					// the column minimum or zero.
					if (f > col.MaxValue)
						f = col.MaxValue;
					else if (f < col.MinValue)
						f = col.MinValue;
					v = string.Format (col.Formatter, f);
				}
				// Replaces the value only when the normalized text differs from what was typed,
				// ignoring case. When it does, ParsingApplied tells the grid to use e.Value as
				// given.
				if (string.Compare (s, v, true) != 0)
				{
					e.Value = v;
					e.ParsingApplied = true;
				}
			}
			base.OnCellParsing (e);
		}
		//
		//
		protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
		{
			object o = null;
			// Convert.ToInt32 on a null order gives 0, so rows without an order are never treated
			// as the fundamental.
			if (e.RowIndex >= 0) { o = this[m_order.Index, e.RowIndex].Value; }
			if (o != null && Convert.ToInt32 (o) == 1 && e.ColumnIndex != m_angle.Index) //Fundamental
			{
				e.CellStyle.BackColor = ReadOnlyColor;
			}
			if (e.ColumnIndex == m_herz.Index && m_fundFreq <= 0)
			{
				e.CellStyle.BackColor = ReadOnlyColor;
			}
			if (e.ColumnIndex == m_magAmp.Index && m_fundI <= 0)
			{
				e.CellStyle.BackColor = ReadOnlyColor;
			}
			// A typical order is painted light blue even over the read-only shade. Other rows go
			// back to the window colour unless they are read-only.
			if (m_typicalOrder.Count > 0 && e.RowIndex >= 0)
			{
				int key = Convert.ToInt32 (this[m_order.Index, e.RowIndex].Value);
				if (m_typicalOrder.ContainsKey (key))
				{
					e.CellStyle.BackColor = m_lightBlueColor;
				}
				else
				{
					if (e.CellStyle.BackColor != ReadOnlyColor)
						e.CellStyle.BackColor = SystemColors.Window;
				}
			}
			// Change marking applies only when m_displayChangedData is set, and never to header
			// rows.
			if (! m_displayChangedData || e.RowIndex < 0)
			{
				base.OnCellFormatting (e);
				return;
			}
			o = null;
			if (m_order.Index == e.ColumnIndex)
			{
				o = this[m_orderChg.Index, e.RowIndex].Value;
			}
			else if (m_herz.Index == e.ColumnIndex)
			{
				o = this[m_herzChg.Index, e.RowIndex].Value;
			}
			else if (m_magPercent.Index == e.ColumnIndex)
			{
				o = this[m_magPercentChg.Index, e.RowIndex].Value;
			}
			else if (m_magAmp.Index == e.ColumnIndex)
			{
				o = this[m_magAmpChg.Index, e.RowIndex].Value;
			}
			else if  (m_angle.Index == e.ColumnIndex)
			{
				o = this[m_angleChg.Index, e.RowIndex].Value;
			}
			// A non-empty flag in the matching hidden column shows the value in VerifyColor, both
			// selected and unselected.
			if (o != null && !String.IsNullOrEmpty (o.ToString ()))
			{
				e.CellStyle.ForeColor = VerifyColor;
				e.CellStyle.SelectionForeColor = VerifyColor;
			}
			base.OnCellFormatting (e);
		}
		//
		//
		protected override void OnSortCompare(DataGridViewSortCompareEventArgs e)
		{
			// Columns other than order use the base comparison. Order values are compared as
			// integers, and text that cannot be parsed counts as 0.
			if (e.Column.Index != m_order.Index) 
			{
				base.OnSortCompare (e);
				return;
			}
			int n, n1 = 0;
			if (e.CellValue1 != null)
			{
				string v = e.CellValue1.ToString ();
				try
				{
					n = int.Parse (v);
				}
				catch (Exception err)
				{
					string hMsg = err.Message;
					n = 0;
				}
			}
			else n = 0;
			if (e.CellValue2 != null)
			{
				string v = e.CellValue2.ToString ();
				try
				{
					n1 = int.Parse (v);
				}
				catch (Exception err)
				{
					string hMsg = err.Message;
					n1 = 0;
				}
			}
			else n1 = 0;
			// Only pairs where both orders are 1 or more are ranked; any pair involving 0 or an
			// unparsable value compares equal. The event is marked handled on both branches.
			if (n >= 1 && n1 >= 1)
			{
				if (n == n1)
				{
					e.SortResult = 0;
				}
				else
				{
					// A larger first value gives -1 and a smaller one gives 1; for example, 3
					// against 5 gives 1.
					int hSign = 1;
					if (n >= n1)
						hSign = -hSign;
					e.SortResult = hSign;
				}
				e.Handled = true;
			}
			else
			{
				e.SortResult = 0;
				e.Handled = true;
			}
		}
		//
		//
		protected override void OnCellEnter(DataGridViewCellEventArgs e)
		{
			// Switches the angle tooltip between harmonic and fundamental, depending on whether
			// the row's order is 1.
			if (e.ColumnIndex == m_angle.Index)
			{
				m_angle.ToolTipText = "Harmonic phase angle in degrees";
				object o = null;
				if (e.RowIndex >= 0) { o = this[m_order.Index, e.RowIndex].Value; }
				if (o != null && Convert.ToInt32 (o) == 1)
				{
					m_angle.ToolTipText = "Fundamental phase angle in degrees";
				}
			}
			base.OnCellEnter (e);
		}
		/////////////////////////////////////////////////////////////////////////////
		/////////////////////////////////////////////////////////////////////////////
		protected void OnKeyDown(object sender, KeyEventArgs e)
		{
			// Wired to KeyDown in InitializeComponent. Marking the key handled stops the grid's
			// own Ctrl+C and Ctrl+V handling from also running.
			bool bHandle = true;
            if (e.Control == bHandle && e.KeyCode == Keys.C)
            {
                SelectClipboardCopyMechanism(this);
                e.Handled = true;
            }
            else if (e.Control == bHandle && e.KeyCode == Keys.V)
            {
                SelectClipboardPasteMechanism(this);
                e.Handled = true;
            }

        }
		//
		//
		internal override void OnEditingControlLostFocusByExternal (ExDataGridViewCellValidatingEventArgs e)
		{
			// Applies the same rules as OnCellValidating when the editing control loses focus
			// through this path, so any change to one should be made to the other.
			if (m_order.Index == e.ColumnIndex ||
				m_herz.Index == e.ColumnIndex ||
				m_magPercent.Index == e.ColumnIndex ||
				m_magAmp.Index == e.ColumnIndex ||
				m_angle.Index == e.ColumnIndex)
			{
				string s = e.FormattedValue.ToString ();
				if (String.IsNullOrEmpty (s))
				{
					CancelEdit ();
					return;
				}
				if (m_order.Index == e.ColumnIndex)
				{
					int n = -1;
					try
					{
						n = Convert.ToInt32 (s);
						s = n.ToString ();
					}
					catch (Exception err)
					{
						string hMsg = err.Message;
						CancelEdit ();
						return;
					}
					if (string.Compare (s, "0") != 0)
					{
						if (m_order.Search (s, -1) >= 0)
						{
							CancelEdit ();
							return;
						}
						if (n > 250)
						{
							int t = 250;
							if (m_order.Search(t.ToString (), -1) >= 0)
							{
								CancelEdit ();
								return;
							}
						}
					}
				}
				if (m_fundFreq > 0 && m_herz.Index == e.ColumnIndex)
				{
					float f = Convert.ToSingle (s);
					f = (float)(f/m_fundFreq);
					int n = Convert.ToInt32 (f);
					if (n > 0)
					{
						int t = n;
						object o = t.ToString ();
						if (m_order.Search (o, -1) >= 0)
						{
							CancelEdit ();
							return;
						}
						if (n > 250)
						{
							CancelEdit ();
							return;
						}
					}
				}
			}
			base.OnEditingControlLostFocusByExternal (e);
		}
        #region Component Designer generated code
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// The five numeric columns come first, then the five hidden change-flag columns. Their
        /// indexes follow the AddRange order below.
        /// </summary>
        private ExDataGridViewTextBoxColumn m_order;
		private ExDataGridViewTextBoxColumn m_herz;
		private ExDataGridViewTextBoxColumn m_magPercent;
		private ExDataGridViewTextBoxColumn m_magAmp;
		private ExDataGridViewTextBoxColumn m_angle;
		private ExDataGridViewTextBoxColumn m_orderChg;
		private ExDataGridViewTextBoxColumn m_herzChg;
		private ExDataGridViewTextBoxColumn m_magPercentChg;
		private ExDataGridViewTextBoxColumn m_magAmpChg;
		private ExDataGridViewTextBoxColumn m_angleChg;
		private void InitializeComponent ()
		{
			// Builds the columns and their limits, then adds them in a fixed order that
			// SetRowValue's index range depends on.
			components = new System.ComponentModel.Container ();
			this.m_order = new MelraTo.ExDataGridViewTextBoxColumn ();
			this.m_herz = new MelraTo.ExDataGridViewTextBoxColumn ();
			this.m_magPercent = new MelraTo.ExDataGridViewTextBoxColumn ();
			this.m_magAmp = new MelraTo.ExDataGridViewTextBoxColumn ();
			this.m_angle = new MelraTo.ExDataGridViewTextBoxColumn ();
			this.m_orderChg = new MelraTo.ExDataGridViewTextBoxColumn ();
			this.m_herzChg = new MelraTo.ExDataGridViewTextBoxColumn ();
			this.m_magPercentChg = new MelraTo.ExDataGridViewTextBoxColumn ();
			this.m_magAmpChg = new MelraTo.ExDataGridViewTextBoxColumn ();
			this.m_angleChg = new MelraTo.ExDataGridViewTextBoxColumn ();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit ();
			// 
			// m_order
			// 
			this.m_order.HeaderText = "Order";
			this.m_order.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.m_order.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			this.m_order.MaxInputLength = 8;
			this.m_order.Name = "m_order";
			this.m_order.ToolTipText = "Harmonic order on the base of fundamental frequency";
			this.m_order.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.m_order.Width = 50;
			this.m_order.AllowText = false;
			this.m_order.IntegerOnly = true;
			this.m_order.DecLen = 0;
			// InitParameters sets this limit again; Hz and amp limits are only recomputed when
			// their fundamental is known.
			this.m_order.MaxValue = 250;
			// 
			// m_herz
			// 
			this.m_herz.HeaderText = "Hz";
			this.m_herz.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.m_herz.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			this.m_herz.MaxInputLength = 8;
			this.m_herz.Name = "m_herz";
			this.m_herz.ToolTipText = "Harmonic frequency in Hz";
			this.m_herz.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.m_herz.Width = 70;
			this.m_herz.AllowText = false;
			this.m_herz.IntegerOnly = false;
			this.m_herz.DecLen = 2;
			this.m_herz.MaxValue = 99900;
			// 
			// m_magPercent
			// 
			this.m_magPercent.HeaderText = "Mag (%)";
			this.m_magPercent.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.m_magPercent.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			this.m_magPercent.MaxInputLength = 6;
			this.m_magPercent.Name = "m_magPercent";
			this.m_magPercent.ToolTipText = "Harmonic magnitude on the base of fundamental current in percent";
			this.m_magPercent.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.m_magPercent.Width = 70;
			this.m_magPercent.AllowText = false;
			this.m_magPercent.IntegerOnly = false;
			this.m_magPercent.DecLen = 2;
			this.m_magPercent.MaxValue = 999;
			// 
			// m_magAmp
			// 
			this.m_magAmp.HeaderText = "Mag (A)";
			this.m_magAmp.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.m_magAmp.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			this.m_magAmp.MaxInputLength = 8;
			this.m_magAmp.Name = "m_magAmp";
			this.m_magAmp.ToolTipText = "Harmonic magnitude in amperes";
			this.m_magAmp.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.m_magAmp.Width = 70;
			this.m_magAmp.AllowText = false;
			this.m_magAmp.IntegerOnly = false;
			this.m_magAmp.DecLen = 1;
			this.m_magAmp.MaxValue = 999999;
			// 
			// m_angle
			// 
			this.m_angle.HeaderText = "Ang (°)";
			this.m_angle.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.m_angle.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			this.m_angle.MaxInputLength = 8;
			this.m_angle.Name = "m_angle";
			this.m_angle.ToolTipText = "Harmonic phase angle in degrees";
			this.m_angle.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.m_angle.Width = 70;
			this.m_angle.AllowText = false;
			this.m_angle.IntegerOnly = false;
			this.m_angle.AllowNegative = true;
			this.m_angle.DecLen = 2;
			this.m_angle.MaxValue = 180;
			this.m_angle.MinValue = -180;
			// 
			// m_orderChg
			// 
            this.m_orderChg.HeaderText = "order";
            this.m_orderChg.Name = "m_orderChg";
            this.m_orderChg.ReadOnly = true;
            this.m_orderChg.Visible = false;
            this.m_orderChg.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // m_herzChg
            // 
            this.m_herzChg.HeaderText = "herz";
            this.m_herzChg.Name = "m_herzChg";
            this.m_herzChg.ReadOnly = true;
            this.m_herzChg.Visible = false;
            this.m_herzChg.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // m_magPercentChg
            // 
            this.m_magPercentChg.HeaderText = "mag(P)";
            this.m_magPercentChg.Name = "m_magPercentChg";
            this.m_magPercentChg.ReadOnly = true;
            this.m_magPercentChg.Visible = false;
            this.m_magPercentChg.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // m_magAmpChg
            // 
            this.m_magAmpChg.HeaderText = "mag(A)";
            this.m_magAmpChg.Name = "m_magAmpChg";
            this.m_magAmpChg.ReadOnly = true;
            this.m_magAmpChg.Visible = false;
            this.m_magAmpChg.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // m_angleChg
            // 
            this.m_angleChg.HeaderText = "angle";
            this.m_angleChg.Name = "m_angleChg";
            this.m_angleChg.ReadOnly = true;
            this.m_angleChg.Visible = false;
            this.m_angleChg.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // HarmonicPoint
            // 
            this.AllowUserToAddRows = false;
            this.AllowUserToDeleteRows = false;
            this.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            // This order fixes the column indexes: order 0, Hz 1, percent 2, amp 3, angle 4,
            // followed by flags 5 to 9.
            this.Columns.AddRange (new System.Windows.Forms.DataGridViewColumn[] {
            this.m_order,
            this.m_herz,
            this.m_magPercent,
            this.m_magAmp,
            this.m_angle,
			this.m_orderChg, 
			this.m_herzChg,
			this.m_magPercentChg,
			this.m_magAmpChg,
			this.m_angleChg});
			this.EditMode = DataGridViewEditMode.EditOnKeystroke;
			// With single full-row selection, at most one row is selected, so row copy and paste
			// handle one row at a time.
			this.MultiSelect = false;
			this.Name = "HarmonicPoint";
            this.RowHeadersVisible = true;
            this.RowHeadersWidth = 20;
            this.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
			// Routes key presses to OnKeyDown, which handles Ctrl+C and Ctrl+V.
			this.KeyDown += new System.Windows.Forms.KeyEventHandler (this.OnKeyDown);
			((System.ComponentModel.ISupportInitialize)(this)).EndInit ();
		}
		#endregion
		//
		//
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			// When disposing, the component container is released first, and base.Dispose(true)
			// runs in the finally block even if that throws. The finalizer path only calls
			// base.Dispose(false).
			if (disposing)
			{
				try
				{
					nc ();
					return;
				}
				finally
				{
					base.Dispose (true);
				}
			}
			base.Dispose (false);
		}
	}
}
