using System.Windows.Forms;

namespace MelraTo
{
    /// <summary>
    /// Wraps the grid's current cell; every member except the constructors and SetDgv assumes a
    /// grid has been set.
    /// </summary>
    public class LordelinDtCurCell
    {
        private ExDataGridView m_Dgv = null;

        #region Copy Construction and Assignment
        public LordelinDtCurCell(ExDataGridView Dgv)
        {
            this.m_Dgv = Dgv;
        }

        public LordelinDtCurCell(LordelinDtCurCell rhs)
        {
            m_Dgv = rhs.m_Dgv;
        }

        public LordelinDtCurCell()
        {
            m_Dgv = null;
        }

        public void op_Assign(ref LordelinDtCurCell a, LordelinDtCurCell rhs)
        {
            this.m_Dgv = rhs.m_Dgv;
            a = new LordelinDtCurCell(this);
        }
        #endregion // Copy Construction and Assignment

        #region Function Calls

        public void SetDgv(ExDataGridView Dgv)
        {
            m_Dgv = Dgv;
        }

        // Return the active current row
        public int GetRow()
        {
            if (m_Dgv.CurrentCell != null)
                return m_Dgv.CurrentCell.RowIndex;
            else
                return -1;
        }

        // Set the current cell on the specified row (and current column).
        public void SetRow(int Row)
        {
            // Out-of-range rows are silently ignored.
            if (Row >= 0 && Row < m_Dgv.RowCount)
            {
                m_Dgv.ClearSelection();
                m_Dgv.Rows[Row].Selected = true;
                // Keeps the current column, or the first visible column when there is no current cell.
                int Col = (m_Dgv.CurrentCell != null) ? m_Dgv.CurrentCell.ColumnIndex : m_Dgv.Columns.GetFirstColumn(DataGridViewElementStates.Visible).Index;
                m_Dgv.CurrentCell = m_Dgv[Col, Row];
            }
        }

        // Return the active current column
        public int GetColumn()
        {
            if (m_Dgv.CurrentCell != null)
                return m_Dgv.CurrentCell.ColumnIndex;
            else
                return -1;
        }

        // Set the current cell on the specified column (and current row)
        public void SetColumn(int Col)
        {
            // Keeps the current row and also requires an existing CurrentCell.
            if (Col >= 0 && Col < m_Dgv.ColumnCount)
                m_Dgv.CurrentCell = m_Dgv[Col, m_Dgv.CurrentCell.RowIndex];
        }

        public void GetEditValue(ref CLordelinDtData Data)
        {
            CLordelinDtData data = new CLordelinDtData();

            {
                // EditedFormattedValue includes uncommitted typing, unlike GetValue below.
                object tmp = m_Dgv.CurrentCell.EditedFormattedValue;
                if (tmp != null)
                    data.Put(tmp);
            }

            Data = new CLordelinDtData(data);
        }

        public void SetEditValue(CLordelinDtData Value)
        {
            object obj = null;
            DataGridViewCell Cell = m_Dgv.CurrentCell;

            Value.Get(ref obj);

            // Only text box cells are updated, and only via the editing control, so a cell must be
            // in edit mode; other cell types ignore the call.
            if (Cell.GetType() == typeof(ExDataGridViewTextBoxCell))
            {
                // Set the text box to the expected value
                m_Dgv.EditingControl.Text = obj.ToString();
            }
        }

        // Set and get valued based on the current cell
        public void GetValue(ref CLordelinDtData Data)
        {
            CLordelinDtData data = new CLordelinDtData();

            {
                object tmp = m_Dgv.CurrentCell.FormattedValue;
                if (tmp != null)
                    data.Put(tmp);
            }

            Data = new CLordelinDtData(data);
        }

        public void SetValue(CLordelinDtData Value)
        {
            // Routes through LordelinDtCell so the same type handling applies as for direct cell
            // writes.
            LordelinDtCell newCell = new LordelinDtCell(m_Dgv, m_Dgv.CurrentCell.RowIndex, m_Dgv.CurrentCell.ColumnIndex);
            CLordelinDtData newvalue = new CLordelinDtData(Value);
            newCell.SetValue(newvalue);
        }

        /// <summary>
        /// Commits the change to the grid embedding the original control.
        /// </summary>
        public void EndEdit()
        {
            // Commits any pending edit so GetValue sees the typed text as FormattedValue.
            m_Dgv.EndEdit();
        }

        public unsafe void SetFont(IDispatch* propVal)
        {
        }

        #endregion // Function Calls

    } // public class LordelinDtCurCell

}
