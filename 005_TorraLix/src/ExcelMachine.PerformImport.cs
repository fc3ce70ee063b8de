using System;
using System.Collections;
using System.Data;
using System.Text;
using ETDataX;
using TormeLia;

namespace TorraLix
{
    public partial class ExcelMachine : DataEx
    {
        /// <summary>
        /// Writes the accepted actions of the action list as the exchange XML (the project's
        /// _PDC.XML): added elements into the layout section (into the changes when they go to
        /// the dumpster), every other action into the changes, then the connections of the
        /// imported elements; the filter file follows. Rejected actions are only logged.
        /// </summary>
        public void PerformImport()
        {
            m_swPDC = m_GU.DataSW;
            m_ComponentCmds = new StringBuilder();
            m_LayoutCmds = new StringBuilder();
            m_DirectedCmds = new StringBuilder();
            m_ChangeCmds = new StringBuilder("<CHANGES>");
            m_RefCmds = new StringBuilder();
            DataTable actions = m_dsXchgParams.Tables[XchgParamTables.ActionList.ToString()];
            string add = ActionType.Add.ToString();
            foreach (DataRow row in actions.Rows)
            {
                string item = m_GU.stringReader(row[ActionListColumns.ItemNo.ToString()]);
                // AddToActionList doubled the single quotes of the stored command.
                string cmd = m_GU.stringReader(row[ActionListColumns.XmlCommand.ToString()]).Replace("''", "'");
                if (!m_GU.boolReader(row[ActionListColumns.Accept.ToString()]))
                {
                    m_XmlLog.AddRemark(string.Format("Rejected: {0} {1}", row[ActionListColumns.ActionType.ToString()], item), TELTERIX.DocLevel.Root);
                    continue;
                }
                if (m_GU.stringReader(row[ActionListColumns.ActionType.ToString()]) == add && !m_AddToDumpster)
                    m_LayoutCmds.Append(cmd);
                else
                    m_ChangeCmds.Append(cmd);
            }
            m_AddToCompSection = m_LayoutCmds.Length > 0;
            string cons = string.Empty;
            Hashtable dirProps;
            ETConnect.MakeConnections(ref m_ConList, ref m_GU, m_htEquipPhaseList, ref cons, string.Empty, ref m_RefCmds, out dirProps);
            WriteClosingPDEInfo(cons);
            GenerateFilterFromMap();
        }
    }
}
