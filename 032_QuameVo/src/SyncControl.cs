using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid.Grouping;

namespace QuameVo
{
    /// <summary>
    /// The review page: one row per element the merge file adds, modifies or deletes, with an Accept
    /// box. Synchronize takes the decisions: MergeResultMapping (IID to decision) and
    /// htDeletedElements (IID to ID of each accepted deletion).
    /// </summary>
    public class SyncControl : UserControl
    {
        public GridGroupingControl GridGroupingControl1;
        public Button Button1;
        public Button Button2;
        public bool avevaImport;
        public Hashtable htDeletedElements = new Hashtable();
        public Dictionary<string, MergedData> MergeResultMapping = new Dictionary<string, MergedData>();
        private readonly DataTable m_Table = new DataTable("Changes");
        private readonly List<MergedResults> m_Rows = new List<MergedResults>();

        public SyncControl()
        {
            m_Table.Columns.Add("Accept", typeof(bool));
            m_Table.Columns.Add("Action", typeof(string));
            m_Table.Columns.Add("Element", typeof(string));
            m_Table.Columns.Add("ID", typeof(string));
            m_Table.Columns.Add("IID", typeof(string));
            m_Table.Columns.Add("OtiGUID", typeof(string));
            GridGroupingControl1 = new GridGroupingControl { Location = new Point(14, 14), Size = new Size(560, 480), DataSource = m_Table };
            Button1 = new Button { Text = "Accept All", Location = new Point(14, 504), Size = new Size(90, 23) };
            Button2 = new Button { Text = "Reject All", Location = new Point(110, 504), Size = new Size(90, 23) };
            Button1.Click += delegate { SetAll(true); };
            Button2.Click += delegate { SetAll(false); };
            Controls.Add(GridGroupingControl1);
            // The grid stand-in keeps the data but draws nothing; a DataGridView over it shows the rows.
            DataGridView view = new DataGridView { Dock = DockStyle.Fill, DataSource = m_Table, AllowUserToAddRows = false };
            GridGroupingControl1.Controls.Add(view);
            view.BringToFront();
            Controls.Add(Button1);
            Controls.Add(Button2);
        }

        /// <summary>The decision rows, Accept first, in merge-file order.</summary>
        public DataTable Changes { get { return m_Table; } }

        /// <summary>Lists the changed elements of the merge results (called from the loading step).</summary>
        public void LoadResults(List<MergedResults> results, List<ElementAttributes> attributes)
        {
            if (InvokeRequired) { Invoke(new Action(delegate { LoadResults(results, attributes); })); return; }
            m_Table.Rows.Clear();
            m_Rows.Clear();
            foreach (MergedResults r in results)
            {
                if (string.IsNullOrEmpty(r.PdeAction) || r.PdeAction == "None") continue;
                ElementAttributes ea = attributes.Find(a => a.ElementType == r.ElementType);
                int i;
                string id = ea != null && ea.AttributeIndex.TryGetValue("ID", out i) && i < r.Values.Count ? r.Values[i] : null;
                m_Table.Rows.Add(true, r.PdeAction, r.ElementType, id, r.IID, r.OtiGUID);
                m_Rows.Add(r);
            }
            GridGroupingControl1.DataSource = m_Table;
        }

        private void SetAll(bool accept)
        {
            foreach (DataRow row in m_Table.Rows) row["Accept"] = accept;
        }

        /// <summary>Takes the decisions of the grid into the merge results.</summary>
        public void Synchronize()
        {
            MergeResultMapping = new Dictionary<string, MergedData>();
            htDeletedElements = new Hashtable();
            for (int i = 0; i < m_Rows.Count; i++)
            {
                MergedResults r = m_Rows[i];
                r.AcceptResult = (bool)m_Table.Rows[i]["Accept"];
                if (r.IID == null) continue;
                MergeResultMapping[r.IID] = new MergedData { AcceptResult = r.AcceptResult, PdeAction = r.PdeAction };
                if (r.AcceptResult && r.PdeAction == "Delete" && !htDeletedElements.ContainsKey(r.IID))
                    htDeletedElements.Add(r.IID, m_Table.Rows[i]["ID"]);
            }
        }
    }
}
