/*
 * Builds a Windows Forms tool window whose tree holds saved trends under a trends root, and
 * data-source hierarchies read from XML strings under two data-source roots. The user builds a
 * trend by dragging data-source groups or tags onto a trend node. Every node's Tag is a
 * TreeNodeStructure whose type, top-parent type and flags decide what may be dropped, dragged,
 * renamed, removed or offered in the context menu. Open trends are kept in openTrendsList, keyed
 * by their trend TreeNode, and edits to an open trend's subtree are pushed to its TrendView
 * through RedrawTrend or the view's label and timer methods. Drops and new trends raise
 * nodeChanged on the trends root's Tag, and the Save menu, deleting a trend, or confirming at
 * close hands the trend nodes to SaveTrends. Given a meter name, the constructor creates a new
 * trend, copies that meter's data-source group into it and opens it.
 */
namespace ETTrend
{
    using System;
    using System.Xml;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Collections;
    using ETTrendData;
    using RenvaRex;
    using Syncfusion.Windows.Forms;
    using Syncfusion.Chart;
    using Syncfusion.Chart.Windows;

    /// <summary>
    /// Tool window listing saved trends plus live and forecast data sources as one tree.
    /// openTrendsList maps a trend node under the trends root to its open TrendView.
    /// </summary>
    public class TreeView : LFTreeView
    {
        #region Properties

        /// <summary>
        /// Text and caption of the Yes/No/Cancel prompt that OnClosing shows when either dirty flag
        /// is set.
        /// </summary>
        private string saveBeforeClosing = "Save the changes before closing?";
        private string saveBeforeClosingTitle = "Trends have changed";
        /// <summary>
        /// When true, the catch blocks in the node builders and fill methods also write the
        /// exception message into a small XML file in the working directory. Each builder has its
        /// own file name, and each logged failure overwrites that file.
        /// </summary>
        private bool logging;
        /// <summary>
        /// Cleared together with the root's nodeChanged by the Save menu item. OnClosing prompts if
        /// either of them is set.
        /// </summary>
        private bool isDirty; //a true flag turns on saving at shutdown
        /// <summary>
        /// Only the constructor's meter path sets this. From then on, every OpenTrend call asks the
        /// new or already-open view to InitializeMeterColors.
        /// </summary>
        private bool m_bMeterInitialColors;
        /// <summary>
        /// One strip serves as the toolbar drop-down, the menu-bar drop-down and the form's context
        /// menu. Its items are cleared and rebuilt in Opening for the current selection.
        /// </summary>
        private ContextMenuStrip treeContextMenuStrip;
        /// <summary>
        /// Images cut from the toolbar bitmap. Menu items use index 0 for New and Refresh, 1 for
        /// Save, 3 for Remove and 4 for Open.
        /// </summary>
        private ImageList imageList;
        /// <summary>
        /// Node icons cut from the tree bitmap. The builders below use 0 for the data-source roots,
        /// 1 for the trends root, 2 for trends and 3 for every other node.
        /// </summary>
        private ImageList treeViewImageList;
        /// <summary>
        /// Shared by FillEachTrendNode. Each LoadXml replaces its whole content, so it holds only
        /// the last trend parsed.
        /// </summary>
        System.Xml.XmlDocument doc = new XmlDocument();
        /// <summary>
        /// Entries are added in OpenTrend and removed in trendView_Disposed. Lookups use the node
        /// object itself, so a lookup with a trend's child, grandchild or the root misses unless
        /// the caller first climbs to the Trend node.
        /// </summary>
        private Hashtable openTrendsList = new Hashtable();
        /// <summary>
        /// Maps a Datasource Name attribute to its group node in the data-sources tree. Only
        /// CreateAllTags fills it, so groups nested under Area elements, and everything in the
        /// forecasted tree, cannot be found by meter name.
        /// </summary>
        private Hashtable m_MeterTagNodesList = new Hashtable();
        // m_TrendNodeForAddingMeterNode: this is the current trend node that newly opened meter nodes should 
        // be added to. This node is set to the newly created node in the CreateNewNode() method.
        private TreeNode m_TrendNodeForAddingMeterNode = null;
        #endregion
        /// <summary>
        /// A non-empty meterNode makes the constructor show the window, create and open a new trend
        /// holding that meter's group. When saveTreeView is also true, it saves the trend list and
        /// asks the view to SaveMeterTrend.
        /// </summary>
        public TreeView(string meterNode, bool saveTreeView)
        {
            // Must run first: it creates treeView1, which every following line uses.
            InitializeComponent();

            treeView1.LabelEdit = true;
            treeView1.AllowDrop = true;

            // These handlers are wired here. AfterLabelEdit and DoubleClick are wired inside
            // InitializeComponent.
            treeView1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeView1_MouseDown);
            treeView1.BeforeLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeView1_BeforeLabelEdit);
            treeView1.DragOver += new System.Windows.Forms.DragEventHandler(this.treeView1_DragOver);
            treeView1.DragDrop += new System.Windows.Forms.DragEventHandler(this.treeView1_DragDrop);
            treeView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.treeView1_KeyDown);

            // Create an instance of a TreeView node sorter and set
            // the TreeViewNodeSorter property to it.
            treeView1.TreeViewNodeSorter = new NodeSorter();

            // The bitmap is an embedded resource found through the TreeView type. AddStrip slices
            // it into 16x15 tiles, and magenta pixels become transparent.
            Bitmap tvImageList = new Bitmap(typeof(TreeView), "TreeViewNodes.bmp");
            treeViewImageList = new ImageList();
            treeViewImageList.ImageSize = new Size(16, 15);
            treeViewImageList.Images.AddStrip(tvImageList);
            treeViewImageList.TransparentColor = Color.Magenta;
            treeView1.ImageList = treeViewImageList;

            // Same slicing as the node icons, but these tiles serve only as menu item images.
            Bitmap mainImageList = new Bitmap(typeof(TreeView), "TreeViewToolbar.bmp");
            imageList = new ImageList();
            imageList.ImageSize = new System.Drawing.Size(16, 15);
            imageList.Images.AddStrip(mainImageList);
            imageList.TransparentColor = System.Drawing.Color.Magenta;

            treeContextMenuStrip = new ContextMenuStrip();

            // Opening fills the strip just before it appears, so the same strip shows different
            // items per selected node.
            treeContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.treeContextMenuStrip_Opening);

            // FillTreeList adds the trends root first, and the rest of this class reads it back as
            // Nodes[0].
            CreateContextMenuItems();
            FillTreeList();

            // base.Show() runs before CreateNewNode, which adds the new trend under
            // treeView1.SelectedNode. CreateNewNode then leaves that new trend selected and
            // records it as the target for AddMeterNodeToTrendNode.
            if (meterNode != "")
            {
                // Create new trend window and show On Demand...
                bool bSaveTreeView = saveTreeView;
                base.Show();
                CreateNewNode();
                AddMeterNodeToTrendNode(meterNode);
                // Set before OpenTrend so the view created next is asked to InitializeMeterColors.
                m_bMeterInitialColors = true; // Set flag so the meter fetches its colors
                OpenTrend();
                if (bSaveTreeView)
                {
                    // The trend list is written before the view is asked to SaveMeterTrend.
                    SaveTrends(treeView1.Nodes[0].Nodes);
                    // Reads the trend by the selected node. CreateNewNode leaves the new
                    // trend selected, so this is the view that was just opened.
                    TrendView trend = (TrendView)openTrendsList[treeView1.SelectedNode];
                    if (trend != null)
                    {
                        trend.SaveMeterTrend();
                    }
                }
            }
        }

        // custom public method
        public void AddDroppedNode(string trendNodeName, TreeNode node)
        {
            TreeNode treeNode = treeView1.Nodes[0].Nodes[trendNodeName];
            AddDroppedNode(node, treeNode);
        }

        /// <summary>
        /// Delete acts only on nodes below the trends root. Ctrl+N without Alt or Shift selects the
        /// trends root first, so the new trend is always added there whatever was selected.
        /// </summary>
        private void treeView1_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Delete:
                    // Trend Delete feature allowing delete from the treeview only
                    TreeNode selectedNode = treeView1.SelectedNode;
                    if (selectedNode != null)
                    {
                        // Every node built in this class carries a TreeNodeStructure Tag, so the
                        // cast holds for all of them. Data-source nodes return here and the trends
                        // root falls through to break.
                        if (((TreeNodeStructure)selectedNode.Tag).treeViewTopParentType != TreeViewNodeType.TrendTopNode)
                        {
                            return;
                        }
                        if (((TreeNodeStructure)selectedNode.Tag).treeViewType != TreeViewNodeType.TrendTopNode)
                        {
                            DeleteNode();
                            return;
                        }
                    }
                    break;
                case Keys.N: // N
                    // Ctr+N
                    if ((e.Control == true) && !((e.Alt == true) || (e.Shift == true)))
                    {
                        treeView1.SelectedNode = treeView1.Nodes[0];
                        CreateNewNode();
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Yes saves and closes, No closes without saving, and Cancel sets e.Cancel and keeps the
        /// window open. base.OnClosing runs only when the close goes ahead.
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // The dirty state lives in two places: the isDirty field and nodeChanged on the Tag of
            // the trends root. Either one triggers the prompt.
            if (isDirty || ((TreeNodeStructure)treeView1.Nodes[0].Tag).nodeChanged == true)
            {
                // Button1, Yes, is the default, so pressing Enter saves.
                DialogResult savebeforeclose = MessageBox.Show(saveBeforeClosing, saveBeforeClosingTitle, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                if (DialogResult.Cancel == savebeforeclose)
                {
                    e.Cancel = true;
                    return;
                }
                else if (DialogResult.Yes == savebeforeclose)
                {
                    SaveTrends(treeView1.Nodes[0].Nodes);
                }
            }
            base.OnClosing(e);
        }

        /// <summary>
        /// Returns null when the name was never registered. Keys compare as exact, case-sensitive
        /// strings.
        /// </summary>
        private TreeNode GetMeterTagNode(string meterNode)
        {
            TreeNode tagNode = null;
            if (m_MeterTagNodesList.Contains(meterNode))
            {
                tagNode = (TreeNode)m_MeterTagNodesList[meterNode];
            }
            return tagNode;
        }

        /// <summary>
        /// Copies a meter's data-source group into the trend recorded by CreateNewNode, going
        /// through the same AddDroppedNode rules as a drag. An unknown meter name or an unset
        /// target leaves the tree unchanged.
        /// </summary>
        protected void AddMeterNodeToTrendNode(string meterNodeName)
        {
            // do not process if the current trend node cannot be determined.
            if (m_TrendNodeForAddingMeterNode != null)
            {
                TreeNode node = GetMeterTagNode(meterNodeName);
                if (node != null)
                {
                    TreeNode treeNode = m_TrendNodeForAddingMeterNode;
                    AddDroppedNode(node, treeNode);
                }
            }
        }

        /// <summary>
        /// Drop coordinates arrive in screen space, so they are converted to tree client space
        /// before the hit test. A drop onto empty space yields a null target, which AddDroppedNode
        /// ignores.
        /// </summary>
        private void treeView1_DragDrop(object sender, DragEventArgs e)
        {
            // Check that there is a TreeNode being dragged
            if (!e.Data.GetDataPresent(typeof(TreeNode))) return;
            TreeNode node = (TreeNode)e.Data.GetData(typeof(TreeNode));
            // get the destination node
            TreeNode treeNode = treeView1.GetNodeAt(treeView1.PointToClient(new Point(e.X, e.Y)));
            AddDroppedNode(node, treeNode);
        }

        /// <summary>
        /// When the XML mentions "&lt;Area", keeps only the text between the first '&gt;' and the
        /// first "&lt;/Area". For example, "&lt;Area Name=\"A\"&gt;&lt;Datasource
        /// Name=\"D\"/&gt;&lt;/Area&gt;" becomes "&lt;Datasource Name=\"D\"/&gt;". It expects the
        /// first '&gt;' to end the opening Area tag and a closing Area tag to follow. Null and
        /// Area-free strings are returned as given.
        /// </summary>
        protected string RemoveExtraXmlTags(string xmlStr)
        {
            string newXmlStr = xmlStr;

            if (newXmlStr != null && newXmlStr.Contains("<Area"))
            {
                newXmlStr = newXmlStr.Substring(newXmlStr.IndexOf(">") + 1);
                newXmlStr = newXmlStr.Substring(0, newXmlStr.IndexOf("</Area"));
            }
            return newXmlStr;
        }

        /// <summary>
        /// Copies a dragged node into a trend under these rules. A node dropped on itself, on an
        /// Area, anywhere in a data-source tree, or on a node whose acceptChild is false is
        /// ignored. Data-source groups and tags may land only on a Trend node. Trend items are
        /// built with acceptChild false, so drops onto them stop early.
        /// </summary>
        protected void AddDroppedNode(TreeNode node, TreeNode treeNode)
        {
            if (node != null && treeNode != null && !node.Equals(treeNode))
            {
                if ((int)(TreeViewNodeType.Area) == (int)(((TreeNodeStructure)treeNode.Tag).treeViewType))
                {
                    // disable any drop onto area nodes
                    return;
                }
                if ((int)(TreeViewNodeType.DataSourcesTopNode) == (int)(((TreeNodeStructure)treeNode.Tag).treeViewTopParentType))
                {
                    // disable any drop into the tree
                    return;
                }
                if (!((TreeNodeStructure)treeNode.Tag).acceptChild)
                {
                    return;
                }
                if ((int)(TreeViewNodeType.DataSourceItemParent) == (int)(((TreeNodeStructure)node.Tag).treeViewType)
                    || (int)(TreeViewNodeType.DataSourceItem) == (int)(((TreeNodeStructure)node.Tag).treeViewType))
                {
                    if ((int)(TreeViewNodeType.Trend) != (int)(((TreeNodeStructure)treeNode.Tag).treeViewType))
                    {
                        return;
                    }
                }

                // Series reach an open trend only once the target checks pass.
                AddSeriesNodes(node, treeNode);

                // remove any Area xml tags
                string sNodeXml = RemoveExtraXmlTags(((TreeNodeStructure)node.Tag).treeXml);
                ((TreeNodeStructure)node.Tag).treeXml = sNodeXml;
                // The strip is written back into both Tags, so the dragged source node in the
                // data-sources tree is changed too, not only its copy.
                string snewNodeXml = RemoveExtraXmlTags(((TreeNodeStructure)treeNode.Tag).treeXml);
                ((TreeNodeStructure)treeNode.Tag).treeXml = snewNodeXml;

                // activates trigger based on dragdrop
                ((TreeNodeStructure)treeView1.Nodes[0].Tag).nodeChanged = true;

                // Re-dropping a group replaces it. The old child with the same Text is removed,
                // and control falls through to build a fresh copy with all of the group's current
                // tags. A group that had 2 tags and now has 3 is rebuilt with 3.
                if ((int)(TreeViewNodeType.DataSourceItemParent) == (int)(((TreeNodeStructure)node.Tag).treeViewType))
                {
                    // the data source node (data source name has higlighted background)
                    for (int i = 0; i < treeNode.Nodes.Count; i++)
                    {
                        if (treeNode.Nodes[i].Text.Equals(node.Text))
                        {
                            treeNode.Nodes[i].Remove();
                            break;
                        }
                    }
                }
                else
                {
                    // Placeholder only. It is replaced by the matched child or by a new group
                    // before use.
                    TreeNode trendItemParentNode = new TreeNode();
                    bool foundParentNode = false;
                    // first check to see if it exists
                    for (int i = 0; i < treeNode.Nodes.Count; i++)
                    {
                        // node.Parent is the tag's group in the data-sources tree, and groups are
                        // matched by Text within the trend.
                        if (treeNode.Nodes[i].Text.Equals(node.Parent.Text))
                        {
                            trendItemParentNode = treeNode.Nodes[i];
                            foundParentNode = true;
                            break;
                        }
                    }

                    if (foundParentNode == true)
                    {
                        // check if the item exist already
                        for (int i = 0; i < trendItemParentNode.Nodes.Count; i++)
                        {
                            if (trendItemParentNode.Nodes[i].Text.Equals(node.Text))
                            {
                                // A tag already present under that group is ignored, and the trend
                                // is not redrawn.
                                return;
                            }
                        }
                        // add the item to existing parent node
                        TreeNode trendItemNode = CreateTrendItemNode(node);
                        trendItemParentNode.Nodes.Add(trendItemNode);
                        // RedrawTrend does nothing unless the target trend is open.
                        RedrawTrend(treeNode);
                    }
                    else
                    {
                        // create new parent node and add to the same
                        trendItemParentNode = CreateTrendItemParentNode(node.Parent);
                        // A dropped single tag gets a new group built from its source group,
                        // holding only that tag.
                        string parentXmlString = RemoveExtraXmlTags(((TreeNodeStructure)trendItemParentNode.Tag).treeXml);
                        ((TreeNodeStructure)trendItemParentNode.Tag).treeXml = parentXmlString;
                        TreeNode trendItemNode = CreateTrendItemNode(node);
                        trendItemParentNode.Nodes.Add(trendItemNode);
                        treeNode.Nodes.Add(trendItemParentNode);
                        RedrawTrend(treeNode);
                    }
                    return;
                }
                // Copies the whole group: one trend item per child of the source group, in source
                // order.
                TreeNode trendItemParent = CreateTrendItemParentNode(node);
                for (int i = 0; i < node.Nodes.Count; i++)
                {
                    TreeNode trendItemNode = CreateTrendItemNode(node.Nodes[i]);
                    trendItemParent.Nodes.Add(trendItemNode);
                }
                treeNode.Nodes.Add(trendItemParent);
                RedrawTrend(treeNode);
            }
        }

        /// <summary>
        /// Offers series to an open target trend's view. A node with children, a group, is passed
        /// as is. A leaf tag passes its parent group instead, so the view receives the whole group
        /// the tag belongs to.
        /// </summary>
        protected void AddSeriesNodes(TreeNode Node, TreeNode treeNode)
        {
            // openTrendsList is keyed by trend node, so only a target that is an open trend
            // matches this lookup.
            if (openTrendsList.Contains(treeNode))
            {
                TrendView trend = (TrendView)openTrendsList[treeNode];
                int iChildNodeCount = Node.Nodes.Count;
                if (iChildNodeCount > 0)
                {
                    trend.AddSeriesToTrendsOption(Node);
                }
                else
                {
                    // must be a Datasource node, get the first child node
                    TreeNode childNode = Node.Parent;
                    if (childNode != null)
                    {
                        iChildNodeCount = childNode.Nodes.Count;
                        if (iChildNodeCount > 0)
                        {
                            trend.AddSeriesToTrendsOption(childNode);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Asks GetTrendData for the trend node's data and hands it with the trend's name to
        /// SetandDrawTrend. The same Hashtable is cleared right after the call, so the view must
        /// take what it needs during the call. Closed trends are skipped.
        /// </summary>
        protected void RedrawTrend(TreeNode treeNode)
        {
            if (openTrendsList.Contains(treeNode))
            {
                Hashtable newTrendData = GetTrendData(treeNode);
                TrendView trend = (TrendView)openTrendsList[treeNode];
                trend.SetandDrawTrend(treeNode.Text, newTrendData);
                if (newTrendData != null)
                {
                    newTrendData.Clear();
                    newTrendData = null;
                }
            }
        }

        /// <summary>
        /// Only TreeNode payloads are accepted. The node under the cursor is selected as the drag
        /// moves, so after a drop SelectedNode is the last node hovered.
        /// </summary>
        private void treeView1_DragOver(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(TreeNode)))
            {
                e.Effect = DragDropEffects.Move;
                TreeNode node = treeView1.GetNodeAt(treeView1.PointToClient(new Point(e.X, e.Y)));
                if (node != null)
                {
                    treeView1.SelectedNode = node;
                }
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Reads the flag from SelectedNode, not from e.Node. Trend nodes built here never set
        /// isLabelEditable, so whether they can be renamed comes from TreeNodeStructure's default.
        /// </summary>
        private void treeView1_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            if (!((TreeNodeStructure)treeView1.SelectedNode.Tag).isLabelEditable)
            {
                e.CancelEdit = true;
            }
        }

        /// <summary>
        /// Right-click selects the node so that treeContextMenuStrip_Opening, which reads
        /// SelectedNode, builds the menu for it. Any other button on a node whose isTopNode is
        /// false starts a drag at once. Among the builders here, only data-source groups and tags
        /// leave isTopNode unset.
        /// </summary>
        private void treeView1_MouseDown(object sender, MouseEventArgs e)
        {
            TreeNode node = treeView1.GetNodeAt(e.X, e.Y);
            if (node != null)
            {
                if (e.Button == System.Windows.Forms.MouseButtons.Right)
                {
                    treeView1.SelectedNode = node;
                }
                else
                {
                    if (!((TreeNodeStructure)node.Tag).isTopNode)
                    {
                        TreeNode treeNode = treeView1.GetNodeAt(e.Location);
                        if (treeNode != null)
                        {
                            // Open views are told about the drag before DoDragDrop, which does not
                            // return until the drag ends.
                            this.StartTrendsDragDrop(treeNode);
                            treeView1.DoDragDrop(treeNode, DragDropEffects.Move);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Passes the dragged node to every open view's DoDragandDrop. The loop only reads
        /// openTrendsList, so enumerating its keys is fine here.
        /// </summary>
        protected void StartTrendsDragDrop(TreeNode node)
        {
            // initiate the drag and drop for all open trends windows
            foreach (object i in openTrendsList.Keys)
            {
                TrendView trend = (TrendView)openTrendsList[i];
                trend.DoDragandDrop(node, DragDropEffects.Move);
            }
        }

        /// <summary>
        /// Cancels when nothing is selected. Outside the trends root, only the two data-source
        /// roots get a Refresh item and all other nodes get no menu. Under the trends root, the
        /// root gets New and Save. A trend gets Save, plus Open and Remove only while it is closed.
        /// Groups and items get Remove only while their trend is closed.
        /// </summary>
        private void treeContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (treeView1.SelectedNode == null)
            {
                e.Cancel = true;
                return;
            }

            treeContextMenuStrip.Items.Clear();

            if ((int)(((TreeNodeStructure)treeView1.SelectedNode.Tag).treeViewTopParentType) != (int)(TreeViewNodeType.TrendTopNode))
            {
                //Forecasted Datasource refresh
                if (dataSourcesRootName == treeView1.SelectedNode.Text || forecastedDataSourcesRootName == treeView1.SelectedNode.Text)
                {
                    treeContextMenuStrip.Items.Add("Refresh", imageList.Images[0], new EventHandler(this.menuItem_OnClickRefresh));
                    e.Cancel = false;
                }
                else
                {
                    e.Cancel = true;
                }
                return;
            }

            // Set for a group or item of an open trend, so their menu is cancelled instead of
            // shown empty.
            bool cancelprop = false;
            if ((int)(((TreeNodeStructure)treeView1.SelectedNode.Tag).treeViewType) == (int)(TreeViewNodeType.TrendTopNode))
            {
                treeContextMenuStrip.Items.Add("New", imageList.Images[0], new EventHandler(this.menuItem_OnClickNew));
                treeContextMenuStrip.Items.Add("Save", imageList.Images[1], new EventHandler(this.menuItem_OnClickSave));
            }
            else if (TreeViewNodeType.Trend == ((TreeNodeStructure)treeView1.SelectedNode.Tag).treeViewType)
            {
                // Open and Remove are withheld while the trend is open. That view must be closed
                // before the trend can be removed from this menu.
                if (!openTrendsList.Contains(treeView1.SelectedNode))
                {
                    treeContextMenuStrip.Items.Add("Open", imageList.Images[4], new EventHandler(this.menuItem_OnClickOpen));
                }
                treeContextMenuStrip.Items.Add("Save", imageList.Images[1], new EventHandler(this.menuItem_OnClickSave));
                if (!openTrendsList.Contains(treeView1.SelectedNode))
                {
                    treeContextMenuStrip.Items.Add("Remove", imageList.Images[3], new EventHandler(this.menuItem_OnClickDelete));
                }
            }
            else if (TreeViewNodeType.TrendItemParent == ((TreeNodeStructure)treeView1.SelectedNode.Tag).treeViewType)
            {
                // Items of an open trend show no menu. The parent chain depth (one or two levels)
                // must match the Trend node key.
                if (!openTrendsList.Contains(treeView1.SelectedNode.Parent))
                {
                    treeContextMenuStrip.Items.Add("Remove", imageList.Images[3], new EventHandler(this.menuItem_OnClickDelete));
                }
                else
                {
                    cancelprop = true;
                }
            }
            else if (TreeViewNodeType.TrendItem == ((TreeNodeStructure)treeView1.SelectedNode.Tag).treeViewType)
            {
                // A trend item sits two levels below its Trend node, so the open-trend lookup uses
                // its grandparent.
                if (!openTrendsList.Contains(treeView1.SelectedNode.Parent.Parent))
                {
                    treeContextMenuStrip.Items.Add("Remove", imageList.Images[3], new EventHandler(this.menuItem_OnClickDelete));
                }
                else
                {
                    cancelprop = true;
                }
            }
            e.Cancel = cancelprop;
        }

        /// <summary>
        /// Fetches the forecasted sources, then FillForecastedDatasourcesList removes the existing
        /// forecasted subtree and builds it again from the new string.
        /// </summary>
        private void menuItem_OnClickRefresh(System.Object sender, System.EventArgs e)
        {
            //Get forecasted data Sources from SQL
            GetForecastedDataSourcesFromSql();
            FillForecastedDatasourcesList();
        }

        /// <summary>
        /// The menu offers New only on the trends root, so the new trend goes directly under it.
        /// </summary>
        private void menuItem_OnClickNew(System.Object sender, System.EventArgs e)
        {
            CreateNewNode();
        }

        private void menuItem_OnClickDelete(System.Object sender, System.EventArgs e)
        {
            DeleteNode();
        }

        /// <summary>
        /// Both dirty flags are cleared, so a later close does not prompt unless something changes
        /// again.
        /// </summary>
        private void menuItem_OnClickSave(System.Object sender, System.EventArgs e)
        {
            ((TreeNodeStructure)treeView1.Nodes[0].Tag).nodeChanged = false;
            SaveTrends(treeView1.Nodes[0].Nodes);
            isDirty = false;
        }

        private void menuItem_OnClickOpen(System.Object sender, System.EventArgs e)
        {
            OpenTrend();
        }

        /// <summary>
        /// The one treeContextMenuStrip becomes the drop-down of a toolbar button, the drop-down of
        /// a menu-bar item and the form's own context menu. All three therefore show whatever items
        /// Opening builds for the selected node.
        /// </summary>
        protected void CreateContextMenuItems()
        {
            // create toolstrip 
            ToolStrip toolStrip = new ToolStrip();
            ToolStripDropDownButton contextMenu = new ToolStripDropDownButton("New", null, null, "New");
            toolStrip.Items.Add(contextMenu);
            toolStrip.Dock = DockStyle.Top;

            //associate context menu with tool strip item
            contextMenu.DropDown = treeContextMenuStrip;

            // create menu strip 
            MenuStrip menuStrip = new MenuStrip();
            ToolStripMenuItem menu = new ToolStripMenuItem("New", null, null, "New");
            menuStrip.Items.Add(menu);
            menuStrip.Dock = DockStyle.Top;

            //associate context menu 
            menu.DropDown = treeContextMenuStrip;
            this.ContextMenuStrip = treeContextMenuStrip;

            this.Controls.Add(toolStrip);
            this.Controls.Add(menuStrip);
        }

        /// <summary>
        /// Opens the selected Trend in a new TrendView keyed by its node, or focuses the view if
        /// it is already open. Non-trend selections do nothing. Any failure is shown in a message
        /// box.
        /// </summary>
        protected void OpenTrend()
        {
            try
            {
                if ((treeView1.SelectedNode != null) &&
                    (TreeViewNodeType.Trend == ((TreeNodeStructure)treeView1.SelectedNode.Tag).treeViewType))
                {
                    if (!openTrendsList.Contains(treeView1.SelectedNode))
                    {
                        // A trend with no stored data still opens, with an empty table.
                        Hashtable trendData = GetTrendData(treeView1.SelectedNode);
                        if (trendData == null)
                        {
                            trendData = new Hashtable();
                        }
                        if (trendData != null)
                        {
                            // The view gets its trend node, the data, the trends folder path and
                            // this window.
                            TrendView trend = new TrendView(treeView1.SelectedNode, trendData, trendsFilePath, this);
                            if (trend != null)
                            {
                                if (m_bMeterInitialColors)
                                {
                                    trend.InitializeMeterColors();
                                }
                                // The Disposed hook is what removes the entry from openTrendsList
                                // when the view goes away.
                                trend.Disposed += new System.EventHandler(this.trendView_Disposed);
                                // Registered before Show, so lookups made while the view opens
                                // already find it.
                                openTrendsList.Add(treeView1.SelectedNode, trend);
                                trend.Show(this);
                            }
                        }
                        // The table is emptied after the view is constructed, so TrendView must
                        // take its data during construction.
                        trendData.Clear();
                        trendData = null;
                    }
                    else
                    {
                        // An already-open trend is focused instead of opened twice, which keeps
                        // one view per node.
                        TrendView trend = (TrendView)openTrendsList[treeView1.SelectedNode];
                        if (trend != null)
                        {
                            if (m_bMeterInitialColors)
                            {
                                trend.InitializeMeterColors();
                            }
                            trend.Focus();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                string msg = "Failed to open Trend Data... \n\nError message: " + ex.Message;
                MessageBox.Show(msg);
            }
        }

        /// <summary>
        /// Double-click opens the selected trend. OpenTrend ignores any other node type.
        /// </summary>
        private void treeView1_DoubleClick(object sender, System.EventArgs e)
        {
            // open the selected Trend by double clicking the tree node
            OpenTrend();
        }

        /// <summary>
        /// Accepts a rename only if no sibling under the trends root already has that Name. A null
        /// label means the edit was cancelled. An open view for the selected node gets the new
        /// name as its title.
        /// </summary>
        private void treeView1_AfterLabelEdit(object sender, System.Windows.Forms.NodeLabelEditEventArgs e)
        {
            if (e.Label != null && treeView1.Nodes[0].Nodes[e.Label] == null)
            {
                e.Node.Name = e.Label;
                if (openTrendsList != null)
                {
                    // Looks the view up by SelectedNode. CreateNewNode selects the new node before
                    // BeginEdit, so the edited node is the selected one.
                    TrendView trend = (TrendView)openTrendsList[treeView1.SelectedNode];
                    if (trend != null)
                    {
                        // update the saved data with the new label text...
                        trend.Name = e.Label;
                        trend.Text = e.Label;
                    }
                }
            }
            else
            {
                e.CancelEdit = true;
            }
        }

        /// <summary>
        /// Finds the entry whose value is the disposed view and removes it. The break must follow
        /// Remove, because continuing to enumerate a Hashtable after changing it throws.
        /// </summary>
        private void trendView_Disposed(System.Object sender, System.EventArgs e)
        {
            TrendView trend = (TrendView)sender;
            // openTrendsList is set to null in Dispose, so this handler can run after that.
            if (openTrendsList != null)
            {
                foreach (object i in openTrendsList.Keys)
                {
                    if (trend.Equals(openTrendsList[i]))
                    {
                        trend.Dispose();
                        openTrendsList.Remove(i);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Adds a trend named TrendN under the selected node, which must not be null. Callers
        /// select the trends root first. With no children the name is Trend1. Each pass over the
        /// children can only raise N, and count passes cover any order. For children Trend2 and
        /// Trend1, pass one makes N 2 and pass two makes it 3, giving Trend3.
        /// </summary>
        protected void CreateNewNode()
        {
            ((TreeNodeStructure)treeView1.Nodes[0].Tag).nodeChanged = true;

            // Reset this variable since a trend node is about to be created thus requiring 
            // a meter node to be set up for the new trend.
            m_TrendNodeForAddingMeterNode = null;
            // The target is cleared before the node exists and set only once it is added, so
            // AddMeterNodeToTrendNode never uses a stale trend.
            TreeNode newNode = new TreeNode();
            string newTrendText = "Trend";
            int i = 1;
            int count = treeView1.SelectedNode.Nodes.Count;
            while (count-- > 0)
            {
                foreach (TreeNode node in treeView1.SelectedNode.Nodes)
                {
                    if (node.Text == newTrendText + i.ToString())
                    {
                        i++;
                    }
                }
            }
            newNode.Text = newTrendText + i.ToString();
            newNode.Name = newTrendText + i.ToString();
            TreeNodeStructure nodeStructure = new TreeNodeStructure();
            nodeStructure.treeViewType = TreeViewNodeType.Trend;
            nodeStructure.treeViewTopParentType = TreeViewNodeType.TrendTopNode;
            // isTopNode true keeps trend nodes from starting a drag in treeView1_MouseDown.
            nodeStructure.isTopNode = true;
            newNode.Tag = nodeStructure;
            newNode.ImageIndex = 2;
            // the newly created trend tree node is set to SelectedImageIndex = it's unselected ImageIndex
            newNode.SelectedImageIndex = 2;
            treeView1.SelectedNode.Nodes.Add(newNode);
            treeView1.SelectedNode = newNode; // Set this to make sure newNode is selected
            m_TrendNodeForAddingMeterNode = newNode;
            // The rename starts immediately, and treeView1_AfterLabelEdit then checks the new name
            // against its siblings.
            newNode.BeginEdit();
        }

        /// <summary>
        /// No is the default button. A node whose parent has no parent is a trend directly under a
        /// root. It is deleted by closing its view if open, removing the node, deleting the trend
        /// file at trendsFilePath plus "\\Trend2.trd" for a trend named Trend2, and saving the
        /// remaining trends. Groups and items are handled in the else branch.
        /// </summary>
        protected void DeleteNode()
        {
            if (MessageBox.Show("Deleting this node will be permanant. Delete the node?", "Delete Node", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                TreeNode selectedNode = treeView1.SelectedNode;
                // is this a trend that will be deleted from the treeview?
                if (selectedNode.Parent != null && selectedNode.Parent.Parent == null)
                {
                    if (openTrendsList.Contains(selectedNode))
                    {
                        TrendView trend = (TrendView)openTrendsList[selectedNode];
                        trend.Close();
                    }
                    treeView1.Nodes.Remove(selectedNode);
                    // delete the Trend file from the TrendsRootFolder...
                    DeleteTrend(trendsFilePath + "\\" + selectedNode.Text + ".trd");
                    SaveTrends(treeView1.Nodes[0].Nodes);
                }
                else
                {
                    // The trend node and the label text are captured before any removal, because a
                    // removed node's Parent becomes null.
                    string trendItemLabelText;
                    TreeNode treeNode;
                    if ((int)(TreeViewNodeType.TrendItem) == (int)(((TreeNodeStructure)selectedNode.Tag).treeViewType))
                    {
                        // delete the trenditem from the treeview
                        treeNode = selectedNode.Parent.Parent;
                        // check if this item is the last trend item to be deleted
                        trendItemLabelText = selectedNode.Parent.Text + "-" + selectedNode.Text;
                        // Removing the last item also removes its group, so no empty group is left
                        // in the trend.
                        if (selectedNode.Parent.Nodes.Count == 1)
                        {
                            treeView1.Nodes.Remove(selectedNode.Parent);
                        }
                        else
                        {
                            treeView1.Nodes.Remove(selectedNode);
                        }
                        if (openTrendsList.Contains(treeNode))
                        {
                            TrendView trend = (TrendView)openTrendsList[treeNode];
                            // The view's timer is stopped around the label removal and redraw,
                            // then started again.
                            trend.StopTimer1();
                            // delete trend label
                            trend.DeleteTrendLabel(trendItemLabelText);
                            if (treeNode != null)
                            {
                                RedrawTrend(treeNode);
                            }
                            trend.StartTimer1();
                            return;
                        }
                    }
                    else
                    {
                        // delete the trenditem parent from the treeview
                        treeNode = selectedNode.Parent;
                        treeView1.Nodes.Remove(selectedNode);
                        if (openTrendsList.Contains(treeNode))
                        {
                            TrendView trend = (TrendView)openTrendsList[treeNode];
                            trend.StopTimer1();
                            // delete all trend labels
                            trend.DeleteTrendLabels(selectedNode);
                            if (treeNode != null)
                            {
                                RedrawTrend(treeNode);
                            }
                            trend.StartTimer1();
                            return;
                        }
                    }
                    // Reached only when the trend is closed, and RedrawTrend then does nothing.
                    RedrawTrend(treeNode);
                }
            }
        }

        /// <summary>
        /// Builds a trend item, a leaf that takes no drops and cannot be renamed, copying Text into
        /// both Text and Name and the XML from the source Tag. If an exception occurs, it is shown
        /// in a message box and the partly built node is still returned.
        /// </summary>
        protected TreeNode CreateTrendItemNode(TreeNode fromNode)
        {
            TreeNode itemNode = new TreeNode();
            try
            {
                itemNode.Text = fromNode.Text;
                itemNode.Name = fromNode.Text;
                TreeNodeStructure nodeStructure = new TreeNodeStructure();
                nodeStructure.treeViewType = TreeViewNodeType.TrendItem;
                nodeStructure.treeViewTopParentType = TreeViewNodeType.TrendTopNode;
                nodeStructure.isTopNode = true;
                nodeStructure.isLabelEditable = false;
                nodeStructure.acceptChild = false;
                nodeStructure.treeXml = ((TreeNodeStructure)fromNode.Tag).treeXml;
                itemNode.Tag = nodeStructure;
                itemNode.ImageIndex = 3;
                //the newly created trend tree node is set to SelectedImageIndex = it's unselected ImageIndex
                itemNode.SelectedImageIndex = 3;
            }
            catch (Exception ex)
            {
                string msg = "Failed to create Trend Item Nodes...\n\nError message: " + ex.Message;
                MessageBox.Show(msg);
                if (logging)
                {
                    XmlDocument doc6 = new XmlDocument();
                    string docstr6 = "<Root><Error>GetForecastedTags - " + ex.Message + "</Error></Root>";
                    doc6.LoadXml(docstr6);
                    doc6.Save("ETTrend9Errors.xml");
                }
            }
            return itemNode;
        }

        /// <summary>
        /// Same item shape, built from a saved name and XML string. FillEachTrendNode uses it when
        /// loading stored trends.
        /// </summary>
        protected TreeNode CreateTrendItemNode(string nodeName, string xmlString)
        {
            TreeNode itemNode = new TreeNode();
            try
            {
                itemNode.Text = nodeName;
                itemNode.Name = nodeName;
                TreeNodeStructure nodeStructure = new TreeNodeStructure();
                nodeStructure.treeViewType = TreeViewNodeType.TrendItem;
                nodeStructure.treeViewTopParentType = TreeViewNodeType.TrendTopNode;
                nodeStructure.isTopNode = true;
                nodeStructure.isLabelEditable = false;
                nodeStructure.acceptChild = false;
                nodeStructure.treeXml = xmlString;
                itemNode.Tag = nodeStructure;
                itemNode.ImageIndex = 3;
                itemNode.SelectedImageIndex = 3;
            }
            catch (Exception ex)
            {
                string msg = "Failed to create Trend Item Nodes... Node name: " + nodeName + "\n\nError message: " + ex.Message;
                MessageBox.Show(msg);
                if (logging)
                {
                    XmlDocument doc6 = new XmlDocument();
                    string docstr6 = "<Root><Error>GetForecastedTags - " + ex.Message + "</Error></Root>";
                    doc6.LoadXml(docstr6);
                    doc6.Save("ETTrend10Errors.xml");
                }
            }
            return itemNode;
        }

        /// <summary>
        /// Builds a trend group copying the source's Text and XML. Unlike items, it does not set
        /// acceptChild.
        /// </summary>
        protected TreeNode CreateTrendItemParentNode(TreeNode fromNode)
        {
            TreeNode itemNode = new TreeNode();
            try
            {
                itemNode.Text = fromNode.Text;
                itemNode.Name = fromNode.Text;
                TreeNodeStructure nodeStructure = new TreeNodeStructure();
                nodeStructure.treeViewType = TreeViewNodeType.TrendItemParent;
                nodeStructure.treeViewTopParentType = TreeViewNodeType.TrendTopNode;
                nodeStructure.isTopNode = true;
                nodeStructure.isLabelEditable = false;
                nodeStructure.treeXml = ((TreeNodeStructure)fromNode.Tag).treeXml;
                itemNode.Tag = nodeStructure;
                itemNode.ImageIndex = 3;
                //the newly created trend tree node is set to SelectedImageIndex = it's unselected ImageIndex
                itemNode.SelectedImageIndex = 3;
            }
            catch (Exception ex)
            {
                string msg = "Failed to create Trend Item Parent Nodes... \n\nError message: " + ex.Message;
                MessageBox.Show(msg);
                if (logging)
                {
                    XmlDocument doc6 = new XmlDocument();
                    string docstr6 = "<Root><Error>GetForecastedTags - " + ex.Message + "</Error></Root>";
                    doc6.LoadXml(docstr6);
                    doc6.Save("ETTrend11Errors.xml");
                }
            }
            return itemNode;
        }

        /// <summary>
        /// Group built from a saved name and XML string, used when loading stored trends.
        /// </summary>
        protected TreeNode CreateTrendItemParentNode(string nodeName, string xmlString)
        {
            TreeNode itemNode = new TreeNode();
            try
            {
                itemNode.Text = nodeName;
                itemNode.Name = nodeName;
                TreeNodeStructure nodeStructure = new TreeNodeStructure();
                nodeStructure.treeViewType = TreeViewNodeType.TrendItemParent;
                nodeStructure.treeViewTopParentType = TreeViewNodeType.TrendTopNode;
                nodeStructure.isTopNode = true;
                nodeStructure.isLabelEditable = false;
                nodeStructure.treeXml = xmlString;
                itemNode.Tag = nodeStructure;
                itemNode.ImageIndex = 3;
                itemNode.SelectedImageIndex = 3;
            }
            catch (Exception ex)
            {
                string msg = "Failed to create Trend Item Nodes... Node Name: " + nodeName + " \n\nError message: " + ex.Message;
                MessageBox.Show(msg);
                if (logging)
                {
                    XmlDocument doc6 = new XmlDocument();
                    string docstr6 = "<Root><Error>GetForecastedTags - " + ex.Message + "</Error></Root>";
                    doc6.LoadXml(docstr6);
                    doc6.Save("ETTrend12Errors.xml");
                }
            }
            return itemNode;
        }

        /// <summary>
        /// The order matters. The trends root goes in first and is read as Nodes[0] everywhere
        /// else.
        /// </summary>
        protected void FillTreeList()
        {
            FillTrendsList();
            FillForecastedDatasourcesList();
            FillDatasourcesList();
        }

        /// <summary>
        /// Each TrendsList key becomes a Trend node, with the key used as both Text and Name. Its
        /// value is an XML fragment of Datasource elements expanded by FillEachTrendNode. The
        /// trends root gets only Text, no Name.
        /// </summary>
        protected void FillTrendsList()
        {
            TreeNode trendsRoot = treeView1.Nodes.Add(trendsRootName);
            TreeNodeStructure nodeStructure = new TreeNodeStructure();
            nodeStructure.isTopNode = true;
            nodeStructure.isLabelEditable = false;
            nodeStructure.treeViewTopParentType = TreeViewNodeType.TrendTopNode;
            nodeStructure.treeViewType = TreeViewNodeType.TrendTopNode;
            trendsRoot.Tag = nodeStructure;
            trendsRoot.ImageIndex = 1;
            //the newly created trend tree node is set to SelectedImageIndex = it's unselected ImageIndex
            trendsRoot.SelectedImageIndex = 1;
            foreach (string key in TrendsList.Keys)
            {
                TreeNode trendNode = new TreeNode(key);
                trendNode.Name = key;
                nodeStructure = new TreeNodeStructure();
                nodeStructure.treeViewType = TreeViewNodeType.Trend;
                nodeStructure.treeViewTopParentType = TreeViewNodeType.TrendTopNode;
                nodeStructure.isTopNode = true;
                trendNode.Tag = nodeStructure;
                trendNode.ImageIndex = 2;
                //the newly created trend tree node is set to SelectedImageIndex = it's unselected ImageIndex
                trendNode.SelectedImageIndex = 2;
                trendsRoot.Nodes.Add(trendNode);
                // A malformed fragment throws out of FillEachTrendNode, through this method and
                // the constructor, since nothing here catches it.
                FillEachTrendNode(trendNode, TrendsList[key].ToString());
            }
        }

        /// <summary>
        /// Maps Type elements to DataSource nodes, Datasource elements to groups and Tag elements
        /// to items, each keeping its element's outer XML. An existing forecasted root is removed
        /// first, found by the Name set below, so Refresh replaces the subtree instead of adding a
        /// second one.
        /// </summary>
        protected void FillForecastedDatasourcesList()
        {
            try
            {
                TreeNode forecastedDatasourcesRoot = treeView1.Nodes[forecastedDataSourcesRootName];
                // Will delete the existing tree if Refresh
                if (forecastedDatasourcesRoot != null)
                {
                    treeView1.Nodes.Remove(forecastedDatasourcesRoot);
                }
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(ForecastedDataSourcesString);
                XmlElement root = doc.DocumentElement;
                XmlNodeList nodeList = root.SelectNodes("Type");
                TreeNode dataSourcesRoot = treeView1.Nodes.Add(forecastedDataSourcesRootName);
                dataSourcesRoot.Name = forecastedDataSourcesRootName;
                TreeNodeStructure nodeStructure = new TreeNodeStructure();
                nodeStructure.isTopNode = true;
                nodeStructure.isLabelEditable = false;
                nodeStructure.treeViewTopParentType = TreeViewNodeType.DataSourcesTopNode;
                nodeStructure.treeViewType = TreeViewNodeType.DataSourcesTopNode;
                dataSourcesRoot.Tag = nodeStructure;
                dataSourcesRoot.ImageIndex = 0;
                //the newly created trend tree node is set to SelectedImageIndex = it's unselected ImageIndex
                dataSourcesRoot.SelectedImageIndex = 0;
                foreach (XmlNode node in nodeList)
                {
                    // A missing Name attribute throws here. The catch shows the message and leaves
                    // whatever was already added.
                    TreeNode TagNode = new TreeNode(node.Attributes["Name"].Value);
                    nodeStructure = new TreeNodeStructure();
                    nodeStructure.isTopNode = true;
                    nodeStructure.treeViewType = TreeViewNodeType.DataSource;
                    nodeStructure.treeViewTopParentType = TreeViewNodeType.DataSourcesTopNode;
                    nodeStructure.treeXml = node.OuterXml;
                    TagNode.Tag = nodeStructure;
                    TagNode.ImageIndex = 3;
                    //the newly created trend tree node is set to SelectedImageIndex = it's unselected ImageIndex
                    TagNode.SelectedImageIndex = 3;
                    dataSourcesRoot.Nodes.Add(TagNode);
                    XmlNodeList elemList = node.SelectNodes("Datasource");
                    foreach (XmlNode newtag in elemList)
                    {
                        TreeNode trendItemParent = new TreeNode(newtag.Attributes["Name"].Value);
                        nodeStructure = new TreeNodeStructure();
                        nodeStructure.treeViewType = TreeViewNodeType.DataSourceItemParent;
                        nodeStructure.treeViewTopParentType = TreeViewNodeType.DataSourcesTopNode;
                        nodeStructure.isLabelEditable = false;
                        nodeStructure.treeXml = newtag.OuterXml;
                        trendItemParent.Tag = nodeStructure;
                        trendItemParent.ImageIndex = 3;
                        trendItemParent.SelectedImageIndex = 3;
                        TagNode.Nodes.Add(trendItemParent);

                        XmlNodeList tagElemList = newtag.SelectNodes("Tag");
                        foreach (XmlNode newItemtag in tagElemList)
                        {
                            nodeStructure = new TreeNodeStructure();
                            nodeStructure.treeViewType = TreeViewNodeType.DataSourceItem;
                            nodeStructure.treeViewTopParentType = TreeViewNodeType.DataSourcesTopNode;
                            nodeStructure.isLabelEditable = false;
                            nodeStructure.acceptChild = false;
                            nodeStructure.treeXml = newItemtag.OuterXml;
                            TreeNode trendItem = new TreeNode(newItemtag.Attributes["Name"].Value);
                            trendItem.Tag = nodeStructure;
                            trendItem.ImageIndex = 3;
                            trendItem.SelectedImageIndex = 3;
                            trendItemParent.Nodes.Add(trendItem);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                string msg = "Failed to fill Forcasted Data Data sources List... \n\nError message: " + ex.Message;
                MessageBox.Show(msg);
                if (logging)
                {
                    XmlDocument doc6 = new XmlDocument();
                    string docstr6 = "<Root><Error>GetForecastedTags - " + ex.Message + "</Error></Root>";
                    doc6.LoadXml(docstr6);
                    doc6.Save("ETTrend13Errors.xml");
                }
            }
        }

        /// <summary>
        /// A Type with Datasource children goes through CreateAllTags, which also registers meter
        /// groups. Only a Type without them is searched for Area children. A Type holding both
        /// shows only its Datasource groups.
        /// </summary>
        protected void FillDatasourcesList()
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(DataSourcesString);
                XmlElement root = doc.DocumentElement;
                XmlNodeList nodeList = root.SelectNodes("Type");
                TreeNode dataSourcesRoot = treeView1.Nodes.Add(dataSourcesRootName);
                TreeNodeStructure nodeStructure = new TreeNodeStructure();
                nodeStructure.isTopNode = true;
                nodeStructure.isLabelEditable = false;
                nodeStructure.treeViewTopParentType = TreeViewNodeType.DataSourcesTopNode;
                nodeStructure.treeViewType = TreeViewNodeType.DataSourcesTopNode;
                dataSourcesRoot.Tag = nodeStructure;
                dataSourcesRoot.ImageIndex = 0;
                //the newly created trend tree node is set to SelectedImageIndex = it's unselected ImageIndex
                dataSourcesRoot.SelectedImageIndex = 0;
                foreach (XmlNode node in nodeList)
                {
                    TreeNode TagNode = new TreeNode(node.Attributes["Name"].Value);
                    nodeStructure = new TreeNodeStructure();
                    nodeStructure.isTopNode = true;
                    nodeStructure.treeViewType = TreeViewNodeType.DataSource;
                    nodeStructure.treeViewTopParentType = TreeViewNodeType.DataSourcesTopNode;
                    nodeStructure.treeXml = node.OuterXml;
                    TagNode.Tag = nodeStructure;
                    TagNode.ImageIndex = 3;
                    //the newly created trend tree node is set to SelectedImageIndex = it's unselected ImageIndex
                    TagNode.SelectedImageIndex = 3;
                    dataSourcesRoot.Nodes.Add(TagNode);
                    XmlNodeList elemList = node.SelectNodes("Datasource");
                    if (elemList != null && elemList.Count > 0)
                    {
                        CreateAllTags(nodeStructure, elemList, TagNode);
                    }
                    else
                    {
                        elemList = node.SelectNodes("Area");
                        if (elemList != null && elemList.Count > 0)
                        {
                            CreateAreasTags(nodeStructure, elemList, TagNode);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                string msg = "Failed to fill Data Data sources List... \n\nError message: " + ex.Message;
                MessageBox.Show(msg);
                if (logging)
                {
                    XmlDocument doc6 = new XmlDocument();
                    string docstr6 = "<Root><Error>GetForecastedTags - " + ex.Message + "</Error></Root>";
                    doc6.LoadXml(docstr6);
                    doc6.Save("ETTrend14Errors.xml");
                }
            }
        }

        /// <summary>
        /// Adds Area, then Datasource, then Tag under a Type node. The structure parameter is
        /// overwritten before use. Areas set isTopNode, so they cannot be dragged, and
        /// AddDroppedNode refuses drops onto them.
        /// </summary>
        protected void CreateAreasTags(TreeNodeStructure treeNodeStructure, XmlNodeList elementNodeList, TreeNode treeNode)
        {
            foreach (XmlNode node in elementNodeList)
            {
                TreeNode areaNode = new TreeNode(node.Attributes["Name"].Value);
                treeNodeStructure = new TreeNodeStructure();
                treeNodeStructure.treeViewType = TreeViewNodeType.Area;
                treeNodeStructure.treeViewTopParentType = TreeViewNodeType.DataSourcesTopNode;
                treeNodeStructure.isLabelEditable = false;
                treeNodeStructure.isTopNode = true;
                treeNodeStructure.treeXml = node.OuterXml;
                areaNode.Tag = treeNodeStructure;
                areaNode.ImageIndex = 3;
                //the newly created trend tree node is set to SelectedImageIndex = it's unselected ImageIndex
                areaNode.SelectedImageIndex = 3;
                treeNode.Nodes.Add(areaNode);
                XmlNodeList datasourceList = node.SelectNodes("Datasource");
                foreach (XmlNode newtag in datasourceList)
                {
                    TreeNode trendItemParent = new TreeNode(newtag.Attributes["Name"].Value);
                    treeNodeStructure = new TreeNodeStructure();
                    treeNodeStructure.treeViewType = TreeViewNodeType.DataSourceItemParent;
                    treeNodeStructure.treeViewTopParentType = TreeViewNodeType.DataSourcesTopNode;
                    treeNodeStructure.isLabelEditable = false;
                    treeNodeStructure.treeXml = newtag.OuterXml;
                    trendItemParent.Tag = treeNodeStructure;
                    trendItemParent.ImageIndex = 3;
                    trendItemParent.SelectedImageIndex = 3;
                    areaNode.Nodes.Add(trendItemParent);
                    XmlNodeList tagElemList = newtag.SelectNodes("Tag");
                    foreach (XmlNode newItemtag in tagElemList)
                    {
                        treeNodeStructure = new TreeNodeStructure();
                        treeNodeStructure.treeViewType = TreeViewNodeType.DataSourceItem;
                        treeNodeStructure.treeViewTopParentType = TreeViewNodeType.DataSourcesTopNode;
                        treeNodeStructure.isLabelEditable = false;
                        treeNodeStructure.acceptChild = false;
                        treeNodeStructure.treeXml = newItemtag.OuterXml;
                        TreeNode trendItem = new TreeNode(newItemtag.Attributes["Name"].Value);
                        trendItem.Tag = treeNodeStructure;
                        trendItem.ImageIndex = 3;
                        trendItem.SelectedImageIndex = 3;
                        trendItemParent.Nodes.Add(trendItem);
                    }
                }
            }
        }
        /// <summary>
        /// Adds one group per Datasource element with its Tag items, and registers each group in
        /// m_MeterTagNodesList by its Name.
        /// </summary>
        protected void CreateAllTags(TreeNodeStructure treeNodeStructure, XmlNodeList elementNodeList, TreeNode treeNode)
        {
            foreach (XmlNode parentNode in elementNodeList)
            {
                TreeNode TagNode = new TreeNode(parentNode.Attributes["Name"].Value);
                treeNodeStructure = new TreeNodeStructure();
                treeNodeStructure.treeViewType = TreeViewNodeType.DataSourceItemParent;
                treeNodeStructure.treeViewTopParentType = TreeViewNodeType.DataSourcesTopNode;
                treeNodeStructure.isLabelEditable = false;
                treeNodeStructure.treeXml = parentNode.OuterXml; // this item represents a meter tagName within a datasource name
                TagNode.Tag = treeNodeStructure;
                TagNode.ImageIndex = 3;
                TagNode.SelectedImageIndex = 3;
                treeNode.Nodes.Add(TagNode);
                XmlNodeList tagElemList = parentNode.SelectNodes("Tag");
                foreach (XmlNode newItemtag in tagElemList)
                {
                    treeNodeStructure = new TreeNodeStructure();
                    treeNodeStructure.treeViewType = TreeViewNodeType.DataSourceItem;
                    treeNodeStructure.treeViewTopParentType = TreeViewNodeType.DataSourcesTopNode;
                    treeNodeStructure.isLabelEditable = false;
                    treeNodeStructure.acceptChild = false;
                    treeNodeStructure.treeXml = newItemtag.OuterXml; // this item represents the meter tagName
                    TreeNode trendItem = new TreeNode(newItemtag.Attributes["Name"].Value);
                    trendItem.Tag = treeNodeStructure;
                    trendItem.ImageIndex = 3;
                    trendItem.SelectedImageIndex = 3;
                    TagNode.Nodes.Add(trendItem);
                }
                // Hashtable.Add throws on a duplicate name. The exception reaches
                // FillDatasourcesList's catch, and the Types after it are then not added.
                m_MeterTagNodesList.Add(parentNode.Attributes["Name"].Value, TagNode);
            }
        }

        /// <summary>
        /// The fragment is wrapped in a Datasources element so several sibling Datasource elements
        /// parse as one document. For example, "&lt;Datasource Name=\"A\"/&gt;&lt;Datasource
        /// Name=\"B\"/&gt;" yields two groups, A and B, each with its Tag children as items.
        /// </summary>
        protected void FillEachTrendNode(TreeNode treeNode, string xmlText)
        {
            xmlText = "<Datasources>" + xmlText + "</Datasources>";
            doc.LoadXml(xmlText);
            XmlElement root = doc.DocumentElement;
            XmlNodeList nodeList = root.SelectNodes("Datasource");

            foreach (XmlNode parentNode in nodeList)
            {
                TreeNode trendItemParent = CreateTrendItemParentNode(parentNode.Attributes["Name"].Value, parentNode.OuterXml);
                treeNode.Nodes.Add(trendItemParent);
                XmlNodeList tagElemList = parentNode.SelectNodes("Tag");
                foreach (XmlNode newtag in tagElemList)
                {
                    TreeNode trendItem = CreateTrendItemNode(newtag.Attributes["Name"].Value, newtag.OuterXml);
                    trendItemParent.Nodes.Add(trendItem);
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // openTrendsList is emptied and set to null without closing the views. For that
            // reason, trendView_Disposed and treeView1_AfterLabelEdit check it for null.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (openTrendsList != null)
            {
                openTrendsList.Clear();
                openTrendsList = null;
            }
            if (treeContextMenuStrip != null)
            {
                treeContextMenuStrip.Items.Clear();
                treeContextMenuStrip.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code
        /// <summary>
        /// This method is required for Windows Forms designer support - 
        /// do not modify the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TreeView));
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.SuspendLayout();
            // 
            // treeView1
            // 
            resources.ApplyResources(this.treeView1, "treeView1");
            this.treeView1.Name = "treeView1";
            this.treeView1.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeView1_AfterLabelEdit);
            this.treeView1.DoubleClick += new System.EventHandler(this.treeView1_DoubleClick);
            // 
            // statusStrip1
            // 
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Name = "statusStrip1";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.treeView1);
            this.Name = "TreeView";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
    }
}
