/*
 * Shows an editable two-column table of thermal curve points, time and current, both stored as
 * double in ThermalCurvePointsTbl, which the grid is bound to, so every read and write goes
 * through the DataTable rather than through grid rows. Callers load points with
 * SetThermalCurvePoints, read them back with GetThermalCurvePoints, and edit through paired
 * CanDoX/DoX methods that check row count against MAX_THERAML_CURVE_POINTS and the current
 * selection before calling InsertRow or DeleteRow. Tab-separated clipboard text can be parsed into
 * points, and the context menu enables its paste item only when a holder pointer is set and the
 * clipboard text looks pasteable. Most methods catch every exception and return a fallback value
 * instead of throwing. NumericComboBox is a ComboBox subclass that adds nothing beyond an empty
 * initializer.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Diagnostics;

using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace MelraTo
{
    public partial class MotorThermalCurvePointsGrid : UserControl
    {
        /// <summary>
        /// Row limit consulted only by CanDoInsert and CanDoAdd; set to 20 in InitializeCtrl and
        /// changeable through SetMaxThermalCurvePoints. SetThermalCurvePoints loads every point it
        /// is given regardless of this value.
        /// </summary>
        protected int MAX_THERAML_CURVE_POINTS;
        /// <summary>
        /// Unmanaged pointer to the holder's callback interface, null until SetHolderObj is called.
        /// The shown code only tests it against null, and while it is null the paste menu item
        /// stays disabled.
        /// </summary>
        protected unsafe IMotorThermalCurvePointsGridCallback* m_HolderObj;

        #region Overrides

        /// <summary>
        /// On explicit disposal, releases the designer's component container, which owns the
        /// context menu strip; the finally block lets base disposal run even if that release
        /// throws.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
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
            }
            else
            {
                base.Dispose(disposing);
            }
        }
        #endregion

        /// <summary>
        /// InitializeCtrl must run after InitializeComponent because it overwrites column limits
        /// that the designer code has just set.
        /// </summary>
        public MotorThermalCurvePointsGrid()
        {
            InitializeComponent();
            InitializeCtrl();
        }

        /// <summary>
        /// Replaces the designer's column settings: the designer allowed text, a maximum of 999.99
        /// and 2 decimals, while here text is refused, the range becomes 0 to 1000000 and 6
        /// decimals are allowed. It also resets the row limit to 20 and clears the holder pointer.
        /// </summary>
        protected unsafe void InitializeCtrl()
        {
            try
            {
                MAX_THERAML_CURVE_POINTS = 20;
                m_HolderObj = null;

                timeDataGridViewColumn.AllowText = false;
                timeDataGridViewColumn.MaxValue = 1000000f;
                timeDataGridViewColumn.MinValue = 0;
                timeDataGridViewColumn.DecLen = 6;
                timeDataGridViewColumn.IntegerOnly = false;
                timeDataGridViewColumn.AllowNegative = false;

                currentDataGridViewColumn.AllowText = false;
                currentDataGridViewColumn.MaxValue = 1000000f;
                currentDataGridViewColumn.MinValue = 0;
                currentDataGridViewColumn.DecLen = 6;
                currentDataGridViewColumn.IntegerOnly = false;
                currentDataGridViewColumn.AllowNegative = false;
            }
            catch (Exception excep)
            {
                excep.Message.ToString();
            }
        }

        /// <summary>
        /// Stores the caller's pointer as given; passing null disables paste again the next time
        /// the menu opens.
        /// </summary>
        public unsafe void SetHolderObj(IMotorThermalCurvePointsGridCallback* obj)
        {
            m_HolderObj = obj;
        }

        /// <summary>
        /// No range check is made. With a limit of 0, CanDoAdd still returns true on an empty grid,
        /// so one row can be added; after that, 1 &gt;= 0 blocks further adds and inserts.
        /// </summary>
        public void SetMaxThermalCurvePoints(int maxPoints)
        {
            this.MAX_THERAML_CURVE_POINTS = maxPoints;
        }

        /// <summary>
        /// Detaches the menu so right-clicking the grid shows nothing; ResetContectMenu reattaches
        /// the same strip along with its Opening handler.
        /// </summary>
        public void RemoveContectMenu()
        {
            this.ThermalCurvePointsGrid.ContextMenuStrip = null;
        }

        public void ResetContectMenu()
        {
            this.ThermalCurvePointsGrid.ContextMenuStrip = this.ContextMenu;
        }

        /// <summary>
        /// Only the visible header text changes; DataPropertyName stays "Time" and "Current", so
        /// binding is unaffected.
        /// </summary>
        public void SetColumnHeaders(string colTimeHeader, string colCurrentHeader)
        {
            try
            {
                this.timeDataGridViewColumn.HeaderText = colTimeHeader;
                this.currentDataGridViewColumn.HeaderText = colCurrentHeader;
            }
            catch (Exception excep)
            {
                excep.Message.ToString();
            }
        }

        /// <summary>
        /// Replaces all rows. Values are written by column position, 0 for time and 1 for current,
        /// matching the order in which the designer added the columns. AcceptChanges leaves every
        /// row Unchanged, so the table holds no pending edits. If points is null, the exception is
        /// caught after the table has already been cleared, leaving it empty.
        /// </summary>
        public void SetThermalCurvePoints(MotorThermalCurvePoints points)
        {
            try
            {
                this.ThermalCurvePointsTbl.Rows.Clear();

                for (int i = 0; i < points.Count; i++)
                {
                    DataRow row = this.ThermalCurvePointsTbl.NewRow();
                    row[0] = points[i].time;
                    row[1] = points[i].current;
                    this.ThermalCurvePointsTbl.Rows.Add(row);
                }

                this.ThermalCurvePointsTbl.AcceptChanges();
                this.ThermalCurvePointsGrid.Refresh();
            }
            catch (Exception excep)
            {
                excep.Message.ToString();
            }
        }

        /// <summary>
        /// EndEdit first commits a value still being typed in a cell to the DataTable; without it
        /// the last edit would be missed. If a cell holds DBNull, the double cast throws and the
        /// points read so far are returned; for example, a null time in the third row yields only
        /// the first two points.
        /// </summary>
        public MotorThermalCurvePoints GetThermalCurvePoints()
        {
            MotorThermalCurvePoints points = new MotorThermalCurvePoints();
            try
            {
                if (ThermalCurvePointsGrid.IsCurrentCellInEditMode)
                    ThermalCurvePointsGrid.EndEdit();

                for (int i = 0; i < ThermalCurvePointsTbl.Rows.Count; i++)
                {
                    DataRow row = ThermalCurvePointsTbl.Rows[i];

                    MotorThermalCurvePoint pCurPoint = new MotorThermalCurvePoint();

                    pCurPoint.time = (double)row[0];
                    pCurPoint.current = (double)row[1];

                    points.Add(pCurPoint);
                }       
    
                return points;
            }
            catch (Exception excep)
            {
                excep.Message.ToString();
            }
            return points;
        }

        /// <summary>
        /// Returns null when the clipboard has no text or the text is empty; otherwise returns a
        /// possibly empty list. Only the clipboard is read: neither the grid nor the row limit is
        /// touched. Example: "1\t10\r\nabc\t5\r\n2\t8\r\n" gives the lines "1\t10", "abc\t5",
        /// "2\t8" and "", which yield the points (1,10) and (2,8).
        /// </summary>
        public MotorThermalCurvePoints GetPointsByPasteClipboard()
        {
            string clipboard;
            MotorThermalCurvePoints motorThermalCurvePoints1;
            MotorThermalCurvePoints points = new MotorThermalCurvePoints();
            try
            {
                IDataObject objData = Clipboard.GetDataObject();
                if ((objData == null) || !objData.GetDataPresent(DataFormats.Text))
                {
                    motorThermalCurvePoints1 = null;
                }
                else
                {
                    clipboard = Convert.ToString(objData.GetData(DataFormats.Text));
                    if (clipboard == null)
                    {
                        motorThermalCurvePoints1 = null;
                    }
                    else if (clipboard.Length == 0)
                    {
                        motorThermalCurvePoints1 = null;
                    }
                    else
                    {
                        // Stripping CR first lets both CRLF and LF line endings split on '\n'
                        // alone.
                        clipboard = clipboard.Replace("\r", "");
                        string[] lines = clipboard.Split(new char[] { '\n' });

                        foreach (string line in lines)
                        {
                            string[] fields = line.Split(new char[] { '\t' });
                            // Skips lines with fewer than two fields, including the empty line
                            // after a trailing newline; fields beyond the second are ignored.
                            if (fields.Length < 2)
                            {
                                continue;
                            }
                            
                            MotorThermalCurvePoint pCurPoint = new MotorThermalCurvePoint();

                            try
                            {
                                pCurPoint.time = Convert.ToDouble(fields[0]);
                                pCurPoint.current = Convert.ToDouble(fields[1]);
                            }
                            catch (Exception)
                            {
                                // Skips a line if either field is not a number instead of aborting
                                // the whole paste.
                                continue;
                            }

                            points.Add(pCurPoint);                           
                        }
                        return points;
                    }
                }
            }
            catch (Exception exception)
            {
                _ = exception.Message;
                // Returns the points parsed before the failure rather than null.
                return points;
            }
            return motorThermalCurvePoints1;
        }

        /// <summary>
        /// Insert needs at least one row, a count below the limit and exactly one selected row. The
        /// designer sets MultiSelect false and FullRowSelect, so at most one whole row can be
        /// selected.
        /// </summary>
        public bool CanDoInsert()
        {
            try
            {
                if ((ThermalCurvePointsGrid.RowCount == 0) || (ThermalCurvePointsGrid.RowCount >= MAX_THERAML_CURVE_POINTS))
                {
                    return false;
                }

                if (ThermalCurvePointsGrid.SelectedRows.Count != 1)
                {
                    return false;
                }

                DataGridViewRow row = ThermalCurvePointsGrid.SelectedRows[0];
                if (row == null)
                {
                    Debug.Assert(false);
                    return false;
                }
            }
            catch (Exception epcep)
            {
                epcep.Message.ToString();
                return false;
            }
            return true;
        }

        /// <summary>
        /// An empty grid always allows an add, whatever the limit.
        /// </summary>
        public bool CanDoAdd()
        {
            try
            {
                if (ThermalCurvePointsGrid.RowCount == 0)
                {
                    return true;
                }
                if (ThermalCurvePointsGrid.RowCount >= MAX_THERAML_CURVE_POINTS)
                {
                    return false;
                }
            }
            catch (Exception excep)
            {
                excep.Message.ToString();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Deleting has no limit check; it needs only a non-empty grid and one selected row.
        /// </summary>
        public bool CanDoDelete()
        {
            try
            {
                if (ThermalCurvePointsGrid.RowCount == 0)
                {
                    return false;
                }
                if (ThermalCurvePointsGrid.SelectedRows.Count != 1)
                {
                    return false;
                }
            }
            catch (Exception excep)
            {
                excep.Message.ToString();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Inserts a blank row at the selected row's index, pushing the selected row down by one. A
        /// refusal or failure returns 0, which is also the index returned by a successful insert at
        /// the top.
        /// </summary>
        public int DoInsert()
        {
            int RetValue = -1;
            try
            {
                if (!this.CanDoInsert())
                {
                    return 0;
                }
                DataGridViewRow row = ThermalCurvePointsGrid.SelectedRows[0];
                if (row == null)
                {
                    Debug.Assert(false);
                    return 0;
                }
                int index = row.Index;
                RetValue = this.InsertRow(index);
            }
            catch (Exception excep)
            {
                excep.Message.ToString();
                return 0;
            }
            return RetValue;
        }

        /// <summary>
        /// Passing Rows.Count makes InsertRow take its append path. A refusal returns -1 and an
        /// exception returns 0.
        /// </summary>
        public int DoAdd()
        {
            int RetValue = -1;
            try
            {
                if (!CanDoAdd())
                {
                    return -1;
                }
                RetValue = InsertRow(ThermalCurvePointsTbl.Rows.Count);
            }
            catch (Exception excep)
            {
                excep.Message.ToString();

                return 0;
            }
            return RetValue;
        }

        /// <summary>
        /// A refusal returns -1; otherwise returns DeleteRow's result.
        /// </summary>
        public int DoDelete()
        {
            int RetValue = -1;
            try
            {
                if (!CanDoDelete())
                {
                    return -1;
                }
                DataGridViewRow row = ThermalCurvePointsGrid.SelectedRows[0];
                if (row == null)
                {
                    Debug.Assert(false);
                    return 0;
                }
                RetValue = DeleteRow(row.Index);
            }
            catch (Exception excep)
            {
                excep.Message.ToString();
                return 0;
            }
            return RetValue;
        }

        /// <summary>
        /// Clamps the target index: negative becomes 0 and is inserted at the top, and an index at
        /// or past the end becomes an append. Example with 3 rows: InsertRow(1) calls InsertAt at 1
        /// and returns 1, while InsertRow(7) appends and returns 3. The new row starts at 0.0, 0.0.
        /// </summary>
        public int InsertRow(int rowNoToInsert)
        {
            int RetValue = -1;
            try
            {
                bool bAdd = false;
                
                RetValue = rowNoToInsert;
                
                if (rowNoToInsert < 0)
                {
                    RetValue = 0;
                }
                else if (rowNoToInsert >= ThermalCurvePointsTbl.Rows.Count)
                {
                    RetValue = ThermalCurvePointsTbl.Rows.Count;
                    bAdd = true;
                }
                
                // An empty table is always appended to, at index 0.
                if (ThermalCurvePointsTbl.Rows.Count == 0)
                {
                    RetValue = 0;
                    bAdd = true;
                }
               
                DataRow row = ThermalCurvePointsTbl.NewRow();
                
                row[0] = 0.0;
                row[1] = 0.0;
                
                if (bAdd)
                {
                    ThermalCurvePointsTbl.Rows.Add(row);
                }
                else
                {
                    ThermalCurvePointsTbl.Rows.InsertAt(row, RetValue);
                }
                
                // Reading grid rows right after this relies on the bound grid having picked up the
                // new row, so grid indices match table indices.
                ThermalCurvePointsTbl.AcceptChanges();
                
                DataGridViewRow gridRow = null;

                if (bAdd)
                {
                    // AllowUserToAddRows is false, so there is no placeholder row and the last
                    // grid row is the one just added.
                    gridRow = ThermalCurvePointsGrid.Rows[ThermalCurvePointsGrid.RowCount - 1];
                    ThermalCurvePointsGrid.FirstDisplayedScrollingRowIndex = ThermalCurvePointsGrid.RowCount - 1;
                }
                else
                {
                    gridRow = ThermalCurvePointsGrid.Rows[RetValue];
                    ThermalCurvePointsGrid.FirstDisplayedScrollingRowIndex = RetValue;
                }
                // Selecting and scrolling the new row into view lets a following DoInsert or
                // DoDelete act on it.
                gridRow.Selected = true;
            }
            catch (Exception excep)
            {
                excep.Message.ToString();
                return 0;
            }
            return RetValue;
        }

        /// <summary>
        /// Returns -1 for an empty table or an out-of-range index, the deleted index on success,
        /// and 0 on an exception.
        /// </summary>
        public int DeleteRow(int rowNoToDelete)
        {
            try
            {
                if (ThermalCurvePointsTbl.Rows.Count == 0)
                {
                    return -1;
                }
                if ((rowNoToDelete >= 0) && (rowNoToDelete < ThermalCurvePointsTbl.Rows.Count))
                {
                    ThermalCurvePointsTbl.Rows.RemoveAt(rowNoToDelete);
                    ThermalCurvePointsTbl.AcceptChanges();
                    if (ThermalCurvePointsGrid.RowCount != 0)
                    {
                        // Selection moves to the row that took the deleted row's place, or to the
                        // new last row when the last row was removed. Example: deleting index 2 of
                        // 3 rows leaves 2 rows, and 2 >= 2 selects row 1.
                        if (rowNoToDelete >= ThermalCurvePointsGrid.RowCount)
                        {
                            ThermalCurvePointsGrid.Rows[ThermalCurvePointsGrid.RowCount - 1].Selected = true;
                        }
                        else
                        {
                            ThermalCurvePointsGrid.Rows[rowNoToDelete].Selected = true;
                        }
                    }
                    ThermalCurvePointsGrid.Refresh();
                    return rowNoToDelete;
                }
                return -1;
            }
            catch (Exception excep)
            {
                excep.Message.ToString();

                return 0;
            }
        }

        /// <summary>
        /// Never cancels the menu; it only sets whether paste is enabled. Paste is disabled with no
        /// holder pointer, while a cell is being edited, or when the first clipboard line has fewer
        /// than two tab-separated fields. Only the first line is checked here, and
        /// GetPointsByPasteClipboard later skips any lines that do not parse.
        /// </summary>
        private unsafe void ContextMenu_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                if (m_HolderObj == null)
                {
                    pasteMenuItem.Enabled = false;
                    return;
                }

                if (ThermalCurvePointsGrid.IsCurrentCellInEditMode)
                {
                    pasteMenuItem.Enabled = false;
                    return;
                }

                IDataObject objData = Clipboard.GetDataObject();
                if ((objData != null) && objData.GetDataPresent(DataFormats.Text))
                {
                    string clipboard = Convert.ToString(objData.GetData(DataFormats.Text));
                    if ((clipboard != null) && (clipboard.Length != 0))
                    {
                        clipboard = clipboard.Replace("\r", "");
                        string[] lines = clipboard.Split(new char[] { '\n' });
                        if (lines.Length == 0)
                        {
                            pasteMenuItem.Enabled = false;
                            return;
                        }
                        string s = lines[0];
                        string[] fields = s.Split(new char[] { '\t' });
                        if (fields.Length < 2)
                        {
                            pasteMenuItem.Enabled = false;
                            return;
                        }
                        pasteMenuItem.Enabled = true;
                    }
                    else
                    {
                        pasteMenuItem.Enabled = false;
                    }
                }
                else
                {
                    pasteMenuItem.Enabled = false;
                }
            }
            catch (Exception exception)
            {
                _ = exception.Message;
                // Any failure while reading the clipboard leaves paste disabled.
                pasteMenuItem.Enabled = false;
                return;
            }
            return;
        }
    }

    /// <summary>
    /// Behaves as a plain ComboBox; the constructor and disposal add nothing to the base class.
    /// </summary>
    public class NumericComboBox : ComboBox
    {
        public NumericComboBox()
        {
            InitializeComponent();
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
            else
            {
                base.Dispose(disposing);
            }
        }

        private void InitializeComponent()
        {
        }
    }
}
