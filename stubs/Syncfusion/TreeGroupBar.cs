// Stand-in of the Syncfusion tree view and group bar controls (TreeViewAdv, TreeNodeAdv,
// GroupBar, GroupBarItem, the diagram PaletteGroupBar) as the distribution object editor (065)
// calls them: a node tree with tags, image indices, expand/collapse/select events, drawn on a
// plain WinForms control; a group bar that shows the client control of its selected item.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms
{
    public enum VisualStyle { Default, Office2003, Office2007, Office2010, Metro }
    public enum Office2007Theme { Blue, Silver, Black, Managed }
}

namespace Syncfusion.Windows.Forms.Tools
{
    public enum TextAlignment { Left, Center, Right }

    public class TreeViewAdvNodeEventArgs : EventArgs
    {
        public TreeViewAdvNodeEventArgs(TreeNodeAdv node) { Node = node; }
        public TreeNodeAdv Node { get; private set; }
    }

    public class TreeViewAdvCancelableNodeEventArgs : CancelEventArgs
    {
        public TreeViewAdvCancelableNodeEventArgs(TreeNodeAdv node) { Node = node; }
        public TreeNodeAdv Node { get; private set; }
    }

    public delegate void TreeViewAdvNodeEventHandler(object sender, TreeViewAdvNodeEventArgs e);
    public delegate void TreeViewAdvCancelableNodeEventHandler(object sender, TreeViewAdvCancelableNodeEventArgs e);

    /// <summary>Child nodes of a node or of the tree; adding a node sets its parent.</summary>
    public class TreeNodeAdvCollection : Collection<TreeNodeAdv>
    {
        private readonly TreeNodeAdv m_owner;
        private readonly TreeViewAdv m_tree;

        public TreeNodeAdvCollection() { }
        internal TreeNodeAdvCollection(TreeNodeAdv owner) { m_owner = owner; }
        internal TreeNodeAdvCollection(TreeViewAdv tree) { m_tree = tree; }

        public void AddRange(TreeNodeAdv[] nodes) { foreach (TreeNodeAdv node in nodes) Add(node); }

        public void RemoveRange(int index, int count)
        {
            for (int i = 0; i < count && index < Count; i++) RemoveAt(index);
        }

        public TreeNodeAdv[] ToArray()
        {
            TreeNodeAdv[] nodes = new TreeNodeAdv[Count];
            CopyTo(nodes, 0);
            return nodes;
        }

        protected override void InsertItem(int index, TreeNodeAdv item)
        {
            if (m_owner != null || m_tree != null)
            {
                item.Parent = m_owner;
                item.TreeView = m_tree ?? (m_owner != null ? m_owner.TreeView : null);
            }
            base.InsertItem(index, item);
            Invalidate();
        }

        protected override void RemoveItem(int index)
        {
            TreeNodeAdv item = this[index];
            if (m_owner != null || m_tree != null)
                item.Parent = null;
            base.RemoveItem(index);
            Invalidate();
        }

        private void Invalidate()
        {
            TreeViewAdv tree = m_tree ?? (m_owner != null ? m_owner.TreeView : null);
            if (tree != null) tree.Invalidate();
        }
    }

    public partial class TreeNodeAdv
    {
        private bool m_expanded;
        private TreeViewAdv m_tree;

        public TreeNodeAdv() : this(string.Empty) { }

        public TreeNodeAdv(string text)
        {
            Text = text;
            Nodes = new TreeNodeAdvCollection(this);
            ShowPlusMinus = true;
        }

        public string Text { get; set; }
        public object Tag { get; set; }
        public object TagObject { get; set; }
        public TreeNodeAdvCollection Nodes { get; private set; }
        public TreeNodeAdv Parent { get; internal set; }
        public bool ShowPlusMinus { get; set; }
        public int[] LeftImageIndices { get; set; }
        public int[] RightImageIndices { get; set; }
        /// <summary>True once the node has been expanded.</summary>
        public bool ExpandedOnce { get; private set; }
        public Rectangle TextBounds { get; internal set; }
        public Rectangle TextAndImageBounds { get; internal set; }

        public TreeViewAdv TreeView
        {
            get { return m_tree ?? (Parent != null ? Parent.TreeView : null); }
            internal set { m_tree = value; }
        }

        public bool Expanded
        {
            get { return m_expanded; }
            set { if (value) Expand(); else Collapse(); }
        }

        /// <summary>Expands the node unless a BeforeExpand handler cancels it.</summary>
        public void Expand()
        {
            if (m_expanded) return;
            TreeViewAdv tree = TreeView;
            if (tree != null && !tree.RaiseBeforeExpand(this)) return;
            m_expanded = true;
            if (tree != null) tree.RaiseAfterExpand(this);
            ExpandedOnce = true;
        }

        public void Collapse()
        {
            if (!m_expanded) return;
            m_expanded = false;
            TreeViewAdv tree = TreeView;
            if (tree != null) tree.RaiseAfterCollapse(this);
        }
    }

    /// <summary>Tree of TreeNodeAdv nodes, drawn as indented text lines.</summary>
    public partial class TreeViewAdv : Control, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }

        private TreeNodeAdv m_selected;
        private readonly Label m_helpText = new Label();
        private readonly Label m_toolTip = new Label();

        public event TreeViewAdvCancelableNodeEventHandler BeforeExpand;
        public event TreeViewAdvNodeEventHandler AfterExpand;
        public event TreeViewAdvNodeEventHandler AfterCollapse;
        public event EventHandler AfterSelect;

        public TreeViewAdv()
        {
            Nodes = new TreeNodeAdvCollection(this);
            DoubleBuffered = true;
            BackColor = SystemColors.Window;
        }

        public TreeNodeAdvCollection Nodes { get; private set; }
        public Label HelpTextControl { get { return m_helpText; } }
        public Label ToolTipControl { get { return m_toolTip; } }
        public ImageList LeftImageList { get; set; }
        public ImageList RightImageList { get; set; }
        public ImageList NodeStateImageList { get; set; }
        public Size BeforeTouchSize { get; set; }
        public bool CanSelectDisabledNode { get; set; }
        public int ClosedImgIndex { get; set; }
        public int OpenImgIndex { get; set; }
        public int DefaultCollapseImageIndex { get; set; }
        public int DefaultExpandImageIndex { get; set; }
        public bool HideSelection { get; set; }
        public bool LoadOnDemand { get; set; }
        public Color MetroColor { get; set; }
        public bool ShowFocusRect { get; set; }

        /// <summary>Setting a node selects it and raises AfterSelect.</summary>
        public TreeNodeAdv SelectedNode
        {
            get { return m_selected; }
            set
            {
                if (m_selected == value) return;
                m_selected = value;
                Invalidate();
                if (AfterSelect != null) AfterSelect(this, EventArgs.Empty);
            }
        }

        /// <summary>Expands the parents of node so that it is shown.</summary>
        public void EnsureVisible(TreeNodeAdv node)
        {
            for (TreeNodeAdv parent = node != null ? node.Parent : null; parent != null; parent = parent.Parent)
                parent.Expand();
        }

        internal bool RaiseBeforeExpand(TreeNodeAdv node)
        {
            TreeViewAdvCancelableNodeEventArgs e = new TreeViewAdvCancelableNodeEventArgs(node);
            if (BeforeExpand != null) BeforeExpand(this, e);
            return !e.Cancel;
        }

        internal void RaiseAfterExpand(TreeNodeAdv node)
        {
            Invalidate();
            if (AfterExpand != null) AfterExpand(this, new TreeViewAdvNodeEventArgs(node));
        }

        internal void RaiseAfterCollapse(TreeNodeAdv node)
        {
            Invalidate();
            if (AfterCollapse != null) AfterCollapse(this, new TreeViewAdvNodeEventArgs(node));
        }

        private IEnumerable<KeyValuePair<TreeNodeAdv, int>> VisibleNodes(TreeNodeAdvCollection nodes, int level)
        {
            foreach (TreeNodeAdv node in nodes)
            {
                yield return new KeyValuePair<TreeNodeAdv, int>(node, level);
                if (node.Expanded)
                    foreach (KeyValuePair<TreeNodeAdv, int> child in VisibleNodes(node.Nodes, level + 1))
                        yield return child;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int y = 0, line = Font.Height + 2;
            foreach (KeyValuePair<TreeNodeAdv, int> pair in VisibleNodes(Nodes, 0))
            {
                TreeNodeAdv node = pair.Key;
                int x = 4 + pair.Value * 16;
                string sign = node.ShowPlusMinus && node.Nodes.Count > 0 ? (node.Expanded ? "-" : "+") : " ";
                Size size = TextRenderer.MeasureText(node.Text, Font);
                node.TextBounds = new Rectangle(x + 12, y, size.Width, line);
                node.TextAndImageBounds = new Rectangle(x, y, size.Width + 12, line);
                if (node == m_selected)
                    e.Graphics.FillRectangle(SystemBrushes.Highlight, node.TextBounds);
                TextRenderer.DrawText(e.Graphics, sign, Font, new Point(x, y), ForeColor);
                TextRenderer.DrawText(e.Graphics, node.Text, Font, new Point(x + 12, y), node == m_selected ? SystemColors.HighlightText : ForeColor);
                y += line;
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            foreach (KeyValuePair<TreeNodeAdv, int> pair in VisibleNodes(Nodes, 0))
            {
                TreeNodeAdv node = pair.Key;
                if (!node.TextAndImageBounds.Contains(e.Location)) continue;
                if (e.X < node.TextBounds.X && node.Nodes.Count > 0)
                    node.Expanded = !node.Expanded;
                else
                    SelectedNode = node;
                break;
            }
            base.OnMouseDown(e);
        }
    }

    /// <summary>One bar of a GroupBar; its Client control is shown while it is selected.</summary>
    public class GroupBarItem : Component
    {
        public string Text { get; set; }
        public Font Font { get; set; }
        public Control Client { get; set; }
    }

    public class GroupBarItemCollection : Collection<GroupBarItem>
    {
        private readonly GroupBar m_bar;
        internal GroupBarItemCollection(GroupBar bar) { m_bar = bar; }
        public void AddRange(GroupBarItem[] items) { foreach (GroupBarItem item in items) Add(item); }
        protected override void InsertItem(int index, GroupBarItem item) { base.InsertItem(index, item); m_bar.ShowSelected(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); m_bar.ShowSelected(); }
    }

    /// <summary>Bars stacked in a panel: the selected bar's client fills the panel.</summary>
    public class GroupBar : Panel, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }

        private int m_selected;

        public GroupBar() { GroupBarItems = new GroupBarItemCollection(this); }
        public GroupBar(IContainer container) : this() { if (container != null) container.Add(this); }

        public GroupBarItemCollection GroupBarItems { get; private set; }
        public Size BeforeTouchSize { get; set; }
        public Color BorderColor { get; set; }
        public Image CollapseImage { get; set; }
        public Image ExpandImage { get; set; }
        public string ExpandButtonToolTip { get; set; }
        public string GroupBarDropDownToolTip { get; set; }
        public string MinimizeButtonToolTip { get; set; }
        public string NavigationPaneTooltip { get; set; }
        public bool IndexOnVisibleItems { get; set; }
        public Size PopupClientSize { get; set; }
        public TextAlignment TextAlign { get; set; }
        public Syncfusion.Windows.Forms.VisualStyle VisualStyle { get; set; }
        public Syncfusion.Windows.Forms.Office2007Theme Office2007Theme { get; set; }

        /// <summary>Index of the selected bar; its client is shown, the others hidden.</summary>
        public int SelectedItem
        {
            get { return m_selected; }
            set { m_selected = value; ShowSelected(); }
        }

        internal void ShowSelected()
        {
            for (int i = 0; i < GroupBarItems.Count; i++)
            {
                Control client = GroupBarItems[i].Client;
                if (client == null) continue;
                if (client.Parent != this) Controls.Add(client);
                client.Dock = DockStyle.Fill;
                client.Visible = i == m_selected;
            }
        }
    }
}

namespace Syncfusion.Windows.Forms.Diagram.Controls
{
    /// <summary>Group bar of the diagram palettes; here the object editor's warehouse panel.</summary>
    public class PaletteGroupBar : Syncfusion.Windows.Forms.Tools.GroupBar
    {
        public PaletteGroupBar() { }
        public PaletteGroupBar(IContainer container) : base(container) { }
        public object Diagram { get; set; }
        public bool EditMode { get; set; }
    }
}
