using System;
using System.Windows.Forms;

namespace LIBSDLL
{
    /// <summary>
    /// The high-voltage breaker quick pick's page: the warehouse high-voltage breaker records listed from the hooked vector, the
    /// element's current record selected, and the chosen record written back into it on Select.
    /// </summary>
    public partial class WHQPHvcb
    {
        protected unsafe void InitPage()
        {
            exDataGridView_Hvcb.Rows.Clear();
            if (m_pItemVec == null)
                return;
            string current = m_pItemType == null ? null : new string(Module1.GetString((ATL.CStringT*)((byte*)m_pItemType + 12)));
            for (CWHHvcbType* item = m_pItemVec->_Myfirst; item < m_pItemVec->_Mylast; item++)
            {
                int row = AddItem(item);
                if (current != null && (string)exDataGridView_Hvcb.Rows[row].Cells[hvcb_id.Index].Value == current)
                    exDataGridView_Hvcb.CurrentCell = exDataGridView_Hvcb.Rows[row].Cells[hvcb_id.Index];
            }
        }

        /// <summary>Copies the chosen warehouse record into the element's record.</summary>
        private unsafe void buttonOK_Click(object sender, EventArgs e)
        {
            DataGridViewRow row = exDataGridView_Hvcb.CurrentRow;
            if (row == null || m_pItemType == null)
                return;
            CWHHvcbType* chosen = (CWHHvcbType*)((IntPtr)row.Tag).ToPointer();
            if (chosen == m_pItemType)
                return;
            m_pItemType->Destruct();
            m_pItemType->CopyConstruct(chosen);
        }
    }
}
