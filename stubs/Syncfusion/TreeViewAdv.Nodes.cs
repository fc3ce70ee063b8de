// Stand-in members of TreeViewAdv that the Auto-Evaluation path dialog (069) uses: the root node
// (sorted by text, with or without the child nodes), the active node, the selected and checked
// nodes, the check event (declared for the dialog's handler, like this stand-in's other events) and
// the scrolling/selection settings. Own code over the nodes of the tree.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>What the nodes are sorted by.</summary>
    public enum TreeNodeAdvSortType
    {
        Text,
    }

    public enum AccelerateScrollingBehavior
    {
        None,
        Immediate,
    }

    public enum TreeSelectionMode
    {
        Single,
        MultiSelectAll,
    }

    public partial class TreeNodeAdv
    {
        /// <summary>The root of a tree: a node without text whose nodes are the tree's nodes.</summary>
        internal TreeNodeAdv(TreeViewAdv Tree)
            : this(string.Empty)
        {
            Nodes = Tree.Nodes;
            TreeView = Tree;
        }

        public bool HasChildren
        {
            get { return 0 < Nodes.Count; }
        }

        public SortOrder SortOrder { get; set; } = SortOrder.None;
        public TreeNodeAdvSortType SortType { get; set; } = TreeNodeAdvSortType.Text;

        /// <summary>
        /// Puts the nodes in SortOrder by their text; the nodes below them too when the tree sorts
        /// with the child nodes.
        /// </summary>
        public void Sort()
        {
            if (SortOrder.None != SortOrder)
            {
                List<TreeNodeAdv> nodes = new List<TreeNodeAdv>(Nodes);
                nodes.Sort(delegate(TreeNodeAdv a, TreeNodeAdv b)
                {
                    int order = string.Compare(a.Text ?? string.Empty, b.Text ?? string.Empty, StringComparison.CurrentCulture);
                    return SortOrder.Descending == SortOrder ? -order : order;
                });
                Nodes.Clear();
                foreach (TreeNodeAdv node in nodes)
                    Nodes.Add(node);
            }
            TreeViewAdv tree = TreeView;
            if (null != tree && tree.SortWithChildNodes)
            {
                foreach (TreeNodeAdv node in Nodes)
                {
                    node.SortOrder = SortOrder;
                    node.SortType = SortType;
                    node.Sort();
                }
            }
        }
    }

    /// <summary>The checked nodes of a tree; clearing it unchecks them.</summary>
    public class CheckedTreeNodeCollection : IEnumerable<TreeNodeAdv>
    {
        private readonly TreeViewAdv m_tree;

        internal CheckedTreeNodeCollection(TreeViewAdv tree) { m_tree = tree; }

        private static void Collect(TreeNodeAdvCollection nodes, List<TreeNodeAdv> list)
        {
            foreach (TreeNodeAdv node in nodes)
            {
                if (node.Checked)
                    list.Add(node);
                Collect(node.Nodes, list);
            }
        }

        private List<TreeNodeAdv> Nodes()
        {
            List<TreeNodeAdv> list = new List<TreeNodeAdv>();
            Collect(m_tree.Nodes, list);
            return list;
        }

        public int Count
        {
            get { return Nodes().Count; }
        }

        public void Clear()
        {
            foreach (TreeNodeAdv node in Nodes())
                node.Checked = false;
            m_tree.Invalidate();
        }

        public IEnumerator<TreeNodeAdv> GetEnumerator() { return Nodes().GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public partial class TreeViewAdv
    {
        private TreeNodeAdv m_root;

        public event TreeNodeAdvEventHandler AfterCheck;

        /// <summary>The node above the tree's nodes (sorting starts there).</summary>
        public TreeNodeAdv Root
        {
            get { return m_root ?? (m_root = new TreeNodeAdv(this)); }
        }

        /// <summary>The node that has the focus: the selected node.</summary>
        public TreeNodeAdv ActiveNode
        {
            get { return SelectedNode; }
            set { SelectedNode = value; }
        }

        /// <summary>The selected nodes (this tree selects one at a time).</summary>
        public List<TreeNodeAdv> SelectedNodes
        {
            get
            {
                List<TreeNodeAdv> nodes = new List<TreeNodeAdv>();
                if (null != SelectedNode)
                    nodes.Add(SelectedNode);
                return nodes;
            }
        }

        public CheckedTreeNodeCollection CheckedNodes
        {
            get { return new CheckedTreeNodeCollection(this); }
        }

        public bool SortWithChildNodes { get; set; }
        public AccelerateScrollingBehavior AccelerateScrolling { get; set; }
        public TreeSelectionMode SelectionMode { get; set; } = TreeSelectionMode.Single;
    }
}
