using System;
using System.Collections.Generic;
using Syncfusion.Windows.Forms.Tools;

namespace LorraTix
{
    // The dialog's two toggle buttons: check or uncheck every zone node, and expand or collapse
    // every node. The images of imageListToolStripButtons: 6 Collapse, 7 Expand, 8 CheckAll,
    // 9 UnCheckAll.
    public partial class AutoStarPathDialog
    {
        private int m_CollapseExpandImageIndex;
        private int m_SelectDeselectImageIndex;

        /// <summary>With any node checked every node is unchecked, else every node is checked;
        /// each change goes through Tree_AfterCheck as a click on the node would.</summary>
        private void SelectDeselectButtonClick(object sender, EventArgs e)
        {
            bool check = m_TreeView.CheckedNodes.Count == 0;
            foreach (TreeNodeAdv node in AllNodes(m_TreeView.Nodes))
            {
                if (node.Checked == check) continue;
                node.Checked = check;
                Tree_AfterCheck(m_TreeView, new TreeNodeAdvEventArgs(node));
            }
            m_CheckedNodeCount = m_TreeView.CheckedNodes.Count;
            m_SelectDeselectImageIndex = check ? 8 : 9;
            m_SelectDeselectButton.Image = imageListToolStripButtons.Images[m_SelectDeselectImageIndex];
        }

        /// <summary>Expands every node while the button shows Expand, else collapses every node;
        /// the button then shows the other action.</summary>
        private void CollapseExpandButtonClick(object sender, EventArgs e)
        {
            bool expand = m_CollapseExpandImageIndex == 7;
            foreach (TreeNodeAdv node in AllNodes(m_TreeView.Nodes))
            {
                if (!node.HasChildren) continue;
                if (expand) node.Expand(); else node.Collapse();
            }
            m_CollapseExpandImageIndex = expand ? 6 : 7;
            m_CollapseExpandButton.Image = imageListToolStripButtons.Images[m_CollapseExpandImageIndex];
        }

        private static IEnumerable<TreeNodeAdv> AllNodes(TreeNodeAdvCollection nodes)
        {
            foreach (TreeNodeAdv node in nodes)
            {
                yield return node;
                foreach (TreeNodeAdv child in AllNodes(node.Nodes))
                    yield return child;
            }
        }
    }
}
