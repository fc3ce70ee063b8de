using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace MelraTo
{
	public partial class CFilterCtrl
	{
		/// <summary>
		/// Shows only the items whose text holds the search text (any case); the full list and
		/// its check states are kept in m_AllItems while a search is active.
		/// </summary>
		private void ApplySearchFilter()
		{
			if (m_AllItems == null)
				m_AllItems = new Dictionary<string, bool>();
			foreach (TreeNode node in treeView.Nodes)
			{
				if (string.Compare(node.Text, DataGridViewAutoFilterColumnHeaderCell.SELECT_ALL) != 0)
					m_AllItems[node.Text] = node.Checked;
			}
			string search = edtSearch.Text.Trim();
			List<string> names = new List<string>();
			names.Add(DataGridViewAutoFilterColumnHeaderCell.SELECT_ALL);
			foreach (string name in m_AllItems.Keys)
			{
				if (search.Length == 0 || name.IndexOf(search, StringComparison.CurrentCultureIgnoreCase) >= 0)
					names.Add(name);
			}
			treeView.BeginUpdate();
			treeView.Nodes.Clear();
			treeView.AddItems(names.ToArray());
			for (int i = 0; i < treeView.Nodes.Count; i++)
			{
				string text = treeView.Nodes[i].Text;
				if (m_AllItems.ContainsKey(text))
					treeView.SetItemChecked(i, m_AllItems[text]);
			}
			treeView.SetSelectAllState();
			treeView.EndUpdate();
			btnOK.Enabled = treeView.Nodes.Count > 1;
		}
	}
}
