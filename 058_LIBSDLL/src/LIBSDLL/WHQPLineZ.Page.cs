using System;
using System.Windows.Forms;

namespace LIBSDLL
{
    /// <summary>
    /// The line impedance quick pick's page: the warehouse records listed from the hooked vector, the
    /// element's current record selected, and the chosen record written back into it on Select.
    /// </summary>
    public partial class WHQPLineZ
    {
        protected unsafe void InitPage()
        {
            exDataGridView_LineCfg.Rows.Clear();
            if (m_pItemVec == null)
                return;
            string current = m_pItemType == null ? null : new string(Module1.eoio((ATL.ja*)((byte*)m_pItemType + 12)));
            for (CWHLineZType* item = m_pItemVec->_Myfirst; item < m_pItemVec->_Mylast; item++)
            {
                int row = AddItem(item);
                if (current != null && (string)exDataGridView_LineCfg.Rows[row].Cells[lineZ_id.Index].Value == current)
                    exDataGridView_LineCfg.CurrentCell = exDataGridView_LineCfg.Rows[row].Cells[lineZ_id.Index];
            }
        }

        /// <summary>Copies the chosen warehouse record into the element's record.</summary>
        private unsafe void buttonOK_Click(object sender, EventArgs e)
        {
            DataGridViewRow row = exDataGridView_LineCfg.CurrentRow;
            if (row == null || m_pItemType == null)
                return;
            CWHLineZType* chosen = (CWHLineZType*)((IntPtr)row.Tag).ToPointer();
            if (chosen == m_pItemType)
                return;
            m_pItemType->Destruct();
            m_pItemType->CopyConstruct(chosen);
        }
    }
}

namespace LIBSDLL
{
    public partial class WHQPLineZ
    {
        /// <summary>One grid row from the text fields of a line impedance record (ID, then the others from offset 32).</summary>
        protected unsafe object[] ItemObjectFactory(CWHLineZType* other)
        {
            object[] objArray = new object[this.exDataGridView_LineCfg.ColumnCount];
            objArray[this.lineZ_id.Index] = new string(Module1.eoio((ATL.ja*)((byte*)other + 12)));
            objArray[this.lineZ_type.Index] = new string(Module1.eoio((ATL.ja*)((byte*)other + 32)));
            objArray[this.lineZ_phid.Index] = new string(Module1.eoio((ATL.ja*)((byte*)other + 36)));
            objArray[this.lineZ_grdid.Index] = new string(Module1.eoio((ATL.ja*)((byte*)other + 40)));
            objArray[this.lineZ_cfgid.Index] = new string(Module1.eoio((ATL.ja*)((byte*)other + 44)));
            objArray[this.lineZ_phase.Index] = new string(Module1.eoio((ATL.ja*)((byte*)other + 48)));
            objArray[this.lineZ_neutral.Index] = new string(Module1.eoio((ATL.ja*)((byte*)other + 52)));
            objArray[this.lineZ_grounding.Index] = new string(Module1.eoio((ATL.ja*)((byte*)other + 56)));
            objArray[this.lineZ_cndtype.Index] = new string(Module1.eoio((ATL.ja*)((byte*)other + 60)));
            objArray[this.lineZ_condsize.Index] = new string(Module1.eoio((ATL.ja*)((byte*)other + 64)));
            objArray[this.lineZ_grdsize.Index] = new string(Module1.eoio((ATL.ja*)((byte*)other + 68)));
            return objArray;
        }
    }
}
