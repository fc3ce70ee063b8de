using System;
using System.Windows.Forms;

namespace LIBSDLL
{
    /// <summary>
    /// The transformer quick pick's page: the warehouse records listed from the hooked vector, the
    /// element's current record selected, and the chosen record written back into it on Select.
    /// </summary>
    public partial class WHQPXfmr
    {
        protected unsafe void InitPage()
        {
            exDataGridView_Xfmr.Rows.Clear();
            if (m_pItemVec == null)
                return;
            string current = m_pItemType == null ? null : new string(Module1.eoio((ATL.ja*)((byte*)m_pItemType + 12)));
            for (CWHXfmrType* item = m_pItemVec->_Myfirst; item < m_pItemVec->_Mylast; item++)
            {
                int row = AddItem(item);
                if (current != null && (string)exDataGridView_Xfmr.Rows[row].Cells[xfmr_id.Index].Value == current)
                    exDataGridView_Xfmr.CurrentCell = exDataGridView_Xfmr.Rows[row].Cells[xfmr_id.Index];
            }
        }

        /// <summary>Copies the chosen warehouse record into the element's record.</summary>
        private unsafe void buttonOK_Click(object sender, EventArgs e)
        {
            DataGridViewRow row = exDataGridView_Xfmr.CurrentRow;
            if (row == null || m_pItemType == null)
                return;
            CWHXfmrType* chosen = (CWHXfmrType*)((IntPtr)row.Tag).ToPointer();
            if (chosen == m_pItemType)
                return;
            m_pItemType->Destruct();
            m_pItemType->CopyConstruct(chosen);
        }
    }
}
