using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Syncfusion.Windows.Forms.Grid.Grouping;

namespace QuameVo
{
    /// <summary>
    /// The TCC page: one row per TCC pair (merge file TCC i against the matched project TCC i) with an
    /// Accept box. Synchronize takes the decisions; a TCC of a deleted element is not offered.
    /// </summary>
    public class TCCMergeControl : UserControl
    {
        public Hashtable htDeletedElements = new Hashtable();
        public Dictionary<string, MergedData> MergeResultMapping = new Dictionary<string, MergedData>();
        private readonly GridGroupingControl m_Grid;
        private readonly DataTable m_Table = new DataTable("TCCs");
        private readonly HashSet<string> m_Accepted = new HashSet<string>();

        public TCCMergeControl()
        {
            m_Table.Columns.Add("Accept", typeof(bool));
            m_Table.Columns.Add("Merge TCC", typeof(string));
            m_Table.Columns.Add("Project TCC", typeof(string));
            m_Table.Columns.Add("OtiGUID", typeof(string));
            m_Grid = new GridGroupingControl { Dock = DockStyle.Fill, DataSource = m_Table };
            Controls.Add(m_Grid);
            // The grid stand-in keeps the data but draws nothing; a DataGridView over it shows the rows.
            DataGridView view = new DataGridView { Dock = DockStyle.Fill, DataSource = m_Table, AllowUserToAddRows = false };
            m_Grid.Controls.Add(view);
            view.BringToFront();
        }

        public DataTable TCCs { get { return m_Table; } }

        public int TCCListCount() { return m_Table.Rows.Count; }

        /// <summary>Lists the TCC pairs that DetermineTCCMatch lined up (called from step 2).</summary>
        public void LoadTCCs(DataSet from, DataSet sorted)
        {
            if (InvokeRequired) { Invoke(new Action(delegate { LoadTCCs(from, sorted); })); return; }
            m_Table.Rows.Clear();
            for (int i = 0; i < from.Tables.Count; i++)
            {
                DataTable f = from.Tables[i];
                if (f.Rows.Count == 0 || !f.Columns.Contains("TCC_ID")) continue;
                if (htDeletedElements != null && htDeletedElements.ContainsKey(f.Rows[0]["TCC_IID"].ToString())) continue;
                DataTable t = i < sorted.Tables.Count ? sorted.Tables[i] : null;
                string to = t != null && t.Rows.Count > 0 && t.Columns.Contains("TCC_ID") ? t.Rows[0]["TCC_ID"].ToString() : string.Empty;
                m_Table.Rows.Add(true, f.Rows[0]["TCC_ID"].ToString(), to, f.Rows[0]["TCC_OtiGUID"].ToString());
            }
        }

        public void Synchronize()
        {
            m_Accepted.Clear();
            foreach (DataRow row in m_Table.Rows)
                if ((bool)row["Accept"]) m_Accepted.Add(row["OtiGUID"].ToString());
        }

        /// <summary>The merge file's TCC nodes the user accepted.</summary>
        public List<XmlNode> AcceptedTCCs(XmlDocument input)
        {
            List<XmlNode> list = new List<XmlNode>();
            foreach (XmlNode n in input.SelectNodes("//PDE//TCCS/*"))
                if (n.Attributes["OtiGUID"] != null && m_Accepted.Contains(n.Attributes["OtiGUID"].Value)) list.Add(n);
            return list;
        }
    }
}
