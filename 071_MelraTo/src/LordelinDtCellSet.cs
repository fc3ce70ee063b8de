using System.Windows.Forms;

namespace MelraTo
{
    // A simple iterator class - now is really just a wrapper on a datagridview
    public class LordelinDtCellSet
    {
        protected ExDataGridView m_Dgv;

        #region Copy Construction and Assignment
        public LordelinDtCellSet(ExDataGridView Dgv)
        {
            this.m_Dgv = Dgv;
        }

        public LordelinDtCellSet(LordelinDtCellSet rhs)
        {
            m_Dgv = rhs.m_Dgv;
        }

        public LordelinDtCellSet()
        {
            m_Dgv = null;
        }

        public void op_Assign(LordelinDtCellSet Other)
        {
            this.m_Dgv = Other.m_Dgv;
        }
        #endregion // Copy Construction and Assignment

        #region Function Calls
        public void SetDgv(ExDataGridView Dgv)
        {
            m_Dgv = Dgv;
        }

        /// <summary>
        /// No range check here; LordelinDtCell.GetValue returns empty data for invalid indices.
        /// </summary>
        public void GetItem(ref LordelinDtCell a, int Row, int Col)
        {
            LordelinDtCell tmp = new LordelinDtCell(m_Dgv, Row, Col);
            a = new LordelinDtCell(tmp);
        }
        #endregion // Function Calls
    } // public class LordelinDtCellSet
}
