using System;
using System.Windows.Forms;

namespace LIBSDLL
{
    /// <summary>
    /// The switch quick pick's page: the warehouse switch records listed from the hooked vector, the
    /// element's current record selected, and the chosen record written back into it on Select.
    /// </summary>
    public partial class WHQPSwitch
    {
        protected unsafe void InitPage()
        {
            exDataGridView_Switch.Rows.Clear();
            if (m_pItemVec == null)
                return;
            string current = m_pItemType == null ? null : new string(Module1.GetString((ATL.CStringT*)((byte*)m_pItemType + 12)));
            for (CWHSwitchType* item = m_pItemVec->_Myfirst; item < m_pItemVec->_Mylast; item++)
            {
                int row = AddItem(item);
                if (current != null && (string)exDataGridView_Switch.Rows[row].Cells[switch_id.Index].Value == current)
                    exDataGridView_Switch.CurrentCell = exDataGridView_Switch.Rows[row].Cells[switch_id.Index];
            }
        }

        /// <summary>Copies the chosen warehouse record into the element's record.</summary>
        private unsafe void buttonOK_Click(object sender, EventArgs e)
        {
            DataGridViewRow row = exDataGridView_Switch.CurrentRow;
            if (row == null || m_pItemType == null)
                return;
            CWHSwitchType* chosen = (CWHSwitchType*)((IntPtr)row.Tag).ToPointer();
            if (chosen == m_pItemType)
                return;
            m_pItemType->Destruct();
            m_pItemType->CopyConstruct(chosen);
        }
    }
}
