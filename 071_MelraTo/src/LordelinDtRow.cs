/*
 * Reads, writes and colors one grid row addressed by index, passing each cell to LordelinDtCell so
 * values and colors follow the single-cell rules. GetValue gathers the row into one array indexed
 * by column, and SetValue writes item i into column i. SetLabel and SetSelected work on the row
 * header and on the grid's current cell.
 */
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace MelraTo
{
    public class LordelinDtRow
    {
        private ExDataGridView m_Dgv = null;
        private int m_Row = -1;

        public LordelinDtRow(ExDataGridView Dgv, int Row)
        {
            this.m_Dgv = Dgv;
            this.m_Row = Row;
        }

        public LordelinDtRow(LordelinDtRow rhs)
        {
            m_Dgv = rhs.m_Dgv;
            m_Row = rhs.m_Row;
        }

        public void op_Assign(ref LordelinDtRow a, LordelinDtRow rhs)
        {
            m_Dgv = rhs.m_Dgv;
            m_Row = rhs.m_Row;
            a = new LordelinDtRow(this);
        }

        #region Other function calls
        public void SetBackColor(int Colr)
        {
            // Each cell applies its own default, so with -1 read-only columns turn Honeydew and
            // the others white.
            for (int i = 0; i < m_Dgv.ColumnCount; ++i)
            {
                LordelinDtCell pCell = new LordelinDtCell(m_Dgv, m_Row, i);
                pCell.SetBackColor(Colr);
            }
        }

        // Return the entire row if the row is in grid range.
        public void GetValue(ref CLordelinDtData Data)
        {
            CLordelinDtData data = new CLordelinDtData();
            object value = null;

            if (m_Row >= 0)
            {
                if (m_Dgv.RowCount != 0 && m_Dgv.ColumnCount != 0)
                {
                    // Holds one entry per column, in column order, each being
                    // LordelinDtCell.GetValue for that cell. A negative row or an empty grid gives
                    // empty data.
                    data.CreateArray(1, m_Dgv.ColumnCount, true);
                    for (int Col = 0; Col < m_Dgv.ColumnCount; ++Col)
                    {
                        CLordelinDtData tmp = null;
                        new LordelinDtCell(m_Dgv, m_Row, Col).GetValue(ref tmp);
                        tmp.Get(ref value);
                        data.PutItem(value, Col);
                    }

                    Data = new CLordelinDtData(data);
                }
                else
                {
                    Data = new CLordelinDtData(data);
                }
            }
            else
            {
                Data = new CLordelinDtData(data);
            }
        }

        public void SetValue(CLordelinDtData Value)
        {
            if (m_Row >= 0)
            {
                if (m_Dgv.RowCount != 0 && m_Dgv.ColumnCount != 0)
                {
                    object obj = null;
                    int info = (int)Value.GetAllocType();

                    // The count is taken from Value.GetColCount(), and item i goes to column i
                    // through LordelinDtCell.SetValue.
                    for (int Col = 0; Col < Value.GetColCount(); ++Col)
                    {
                        Value.GetItem(ref obj, Col);

                        CLordelinDtData tmp = new CLordelinDtData();
                        tmp.Put(obj);

                        LordelinDtCell pCell = new LordelinDtCell(m_Dgv, m_Row, Col);
                        CLordelinDtData data = new CLordelinDtData(tmp);
                        pCell.SetValue(data);
                    }
                }
            }
        }

        public void SetLabel(string Label)
        {
            if (m_Row >= 0 && m_Row < m_Dgv.RowCount)
            {
                // Row headers are turned on, at width 25, the first time a label is set while they
                // are hidden.
                if (m_Dgv.RowHeadersVisible == false)
                {
                    m_Dgv.RowHeadersVisible = true;
                    m_Dgv.RowHeadersWidth = 25;
                }

                m_Dgv.Rows[m_Row].HeaderCell.Value = Label;
            }
        }

        /// <summary>
        /// Moves the current cell to this row, keeping the current column or using column 0 when
        /// there is none, then marks the row selected.
        /// </summary>
        public void SetSelected([MarshalAs(UnmanagedType.U1)] bool Select)
        {
            // Focus the card onto a particular control
            if (m_Dgv.CurrentCell != null)
                m_Dgv.CurrentCell = m_Dgv.Rows[m_Row].Cells[m_Dgv.CurrentCell.ColumnIndex];
            else
                // previous value is null cause control to fail - initialize to first column
                m_Dgv.CurrentCell = m_Dgv.Rows[m_Row].Cells[0];

            m_Dgv.Rows[m_Row].Selected = true;
        }
        #endregion // other function calls
    }
}
