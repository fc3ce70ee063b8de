/*
 * Shows a rulebook as a tree in a tool window: a root node for the database file, one child per
 * rule table and one grandchild per rule. Each node carries a TreeNodeProp with the table id, the
 * rule GUID, a pending-verification flag and a cached editor. The Load handler builds the tree,
 * and UpdateImage recomputes the icons bottom-up from the flags. Public methods called through the
 * alert interface move the selection, mark items as checked and switch a per-table rule editor on
 * or off. BeforeSelect commits a marked check through UpdateCheck, and AfterSelect then refreshes
 * the icons, the reported details and the editor.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace BrivoLor
{
    /// <summary>
    /// The tree is filled only when RuleManager.ThisRulebookManager is set at Load time; otherwise
    /// the form stays empty.
    /// </summary>
    public class RuleCheckerTree : Form
    {
        #region Public function

        /// <summary>
        /// The first call creates the host wrapper and shows the form. Later calls re-show a hidden
        /// form and push the selected node's details to the alert. The editor flag is stored either
        /// way and is later read by ShowEditor and SetCheck.
        /// </summary>
        public void ToShow(bool showEditor)
        {
            m_bEditor = showEditor;
            if (m_host == null)
            {
                // The host is created only once, so a non-null m_host also tells ToHide that the
                // form has been shown at least once.
                m_host = new HostWindow(m_alert.CheckerWnd);
                // Show is modeless since it is launched with
                // an owner that doesn't run a win32 dialog proc or message loop.

                Show(m_host);
            }
            else
            {
                if (!Visible)
                    base.Show();

                // The details are sent again so the alert matches the node that was selected
                // before the form was hidden.
                RefreshNodeInfo(m_treeView.SelectedNode);
            }
        }

        /// <summary>
        /// Does nothing before the first show or when the form is already hidden. Otherwise it
        /// hides the selected node's editor first, because editors are separate forms and would
        /// stay on screen.
        /// </summary>
        public void ToHide()
        {
            if (m_host == null)
                return;

            if (!Visible)
                return;

            TreeNodeProp prop = m_treeView.SelectedNode.Tag as TreeNodeProp;

            if (prop.editor != null && prop.editor.Visible)
                prop.editor.Visible = false;

            Hide();
        }

        /// <summary>
        /// Takes a depth-first step. It enters the first child, expanding it if collapsed, or moves
        /// to the next sibling. At the end of a sibling list it moves to the parent's next sibling.
        /// It climbs only one level, so from the last rule of the last table it stops without
        /// moving. Assigning SelectedNode raises BeforeSelect and AfterSelect.
        /// </summary>
        public void MoveDown()
        {
            TreeNode node = m_treeView.SelectedNode;

            if (node.Nodes.Count > 0)
            {
                // node has children
                if (!node.IsExpanded)
                    node.Expand();

                node = node.Nodes[0];
            }
            else
            {
                // move to next node
                node = node.NextNode;

                if (node == null)
                {
                    // move to next node in parent
                    node = m_treeView.SelectedNode.Parent;
                    node = node.NextNode;
                }
            }

            if (node == null)
                return; // no next node

            m_treeView.SelectedNode = node;    // move to the next node 
        }

        /// <summary>
        /// Moves to the previous sibling, or to the parent when the node is first in its list. It
        /// never descends into the previous sibling's children, so going up from a table lands on
        /// the previous table itself. At the root both links are null and nothing changes.
        /// </summary>
        public void MoveUp()
        {
            TreeNode node = m_treeView.SelectedNode;

            // move to preceding node
            if (node.PrevNode == null)
                node = node.Parent;
            else
                node = node.PrevNode;

            if (node == null)
                return; // no preceding node

            m_treeView.SelectedNode = node; // move the preceding node 
        }

        /// <summary>
        /// Returns false when GetNodeCheckerInfo could not read a record, which it signals by
        /// leaving AlteredBy null.
        /// </summary>
        public bool GetCurrentItem(ref RuleCheckerInfo info)
        {
            info = GetNodeCheckerInfo(m_treeView.SelectedNode);

            if (info.AlteredBy == null)
                return false;

            return true;
        }

        /// <summary>
        /// Switches the editor for the selected node on or off. When switching on, it clears the
        /// rule's verification count if the node shows the MT_M or MT_MC selected image, so a
        /// marked rule is stored as verified as soon as its editor opens. The editor form is then
        /// taken from the node, taken from the per-table cache, or created by the helper.
        /// </summary>
        public void DispalyEditor(bool editor)
        {
            m_bEditor = editor;

            TreeNodeProp prop = m_treeView.SelectedNode.Tag as TreeNodeProp;

            // Table nodes also have no GUID, so they get no editor either.
            if (String.IsNullOrEmpty(prop.kGUID))
                return;     // Database root, no editor

            if (!m_bEditor)
            {
                // No editor desired - hide current editor
                if (prop.editor != null)
                    prop.editor.Visible = false;

                return;
            }

            // Editor desired for rule - display editor
            ILordelinRuleActionHelper helper = RuleManager.GetHelper(prop.rID);
            LordelinRule rule = null;
            RuleManager.ThisRulebookManager.ReadRule(prop.rID, prop.kGUID, out rule);

            if (m_treeView.SelectedNode.SelectedImageIndex == Convert.ToInt32(CheckNodeState.MT_M)
               || m_treeView.SelectedNode.SelectedImageIndex == Convert.ToInt32(CheckNodeState.MT_MC))
            {
                // reset rule altered state
                if (rule != null && rule.NeedToBeVerified > 0)
                {
                    rule.NeedToBeVerified = 0;
                    if (helper != null)
                        helper.ResetNeedsToBeVerified(rule);
                }
            }

            // Without a helper no editor is shown, but the in-memory count may already have been
            // cleared above.
            if (helper == null)
                return;

            if (prop.editor == null)
            {
                // Editors are cached per table in m_ruleEditors, indexed by the table id's integer
                // value. All rules of one table therefore share one viewer form, and a cached
                // viewer is loaded with the new rule through ViewRule.
                if (m_ruleEditors[Convert.ToInt32(prop.rID)] == null)
                    prop.editor = m_ruleEditors[Convert.ToInt32(prop.rID)] = helper.CreateRuleViewer(rule, this);
                else
                {
                    prop.editor = m_ruleEditors[Convert.ToInt32(prop.rID)];
                    helper.ViewRule(rule, prop.editor, true);
                }
            }
            else
                helper.ViewRule(rule, prop.editor, true);
        }

        /// <summary>
        /// Commits every pending check in the selected subtree. It then recomputes icons from the
        /// root, because clearing rules can change their ancestors' icons. Finally it reports the
        /// node's details again.
        /// </summary>
        public bool SetCheckAll()
        {
            bool success = CheckAll(m_treeView.SelectedNode);

            UpdateImage(m_treeView.Nodes[0]);
            RefreshNodeInfo(m_treeView.SelectedNode);

            return success;
        }

        /// <summary>
        /// Marks or unmarks the selected node only by changing its selected image. The stored flag
        /// is committed later by BeforeSelect, when the selection leaves an MT_M or MT_MC node.
        /// Nodes that do not need verification are ignored.
        /// </summary>
        public void SetCheck(bool chk)
        {
            TreeNodeProp prop = m_treeView.SelectedNode.Tag as TreeNodeProp;

            if (!prop.needToBeVerified)
                return;

            LordelinRule rule = null;
            ILordelinRuleActionHelper helper = null;
            // Rule check - create and display editor for rule
            if (!String.IsNullOrEmpty(prop.kGUID) && m_bEditor)
            {
                // The rule and helper are looked up only for rule nodes while the editor is
                // enabled. For table nodes, or with the editor off, only the image changes.
                RuleManager.ThisRulebookManager.ReadRule(prop.rID, prop.kGUID, out rule);
                helper = RuleManager.GetHelper(prop.rID);
            }

            // Example: a node shown with MT_O becomes MT_M, and one shown with MT_OC becomes
            // MT_MC. Any other image is left as it is.
            if (chk)
            {
                // Update rule status if need to be verified
                if (m_treeView.SelectedNode.SelectedImageIndex == Convert.ToInt32(CheckNodeState.MT_O))
                    m_treeView.SelectedNode.SelectedImageIndex = Convert.ToInt32(CheckNodeState.MT_M);
                else if (m_treeView.SelectedNode.SelectedImageIndex == Convert.ToInt32(CheckNodeState.MT_OC))
                    m_treeView.SelectedNode.SelectedImageIndex = Convert.ToInt32(CheckNodeState.MT_MC);

                // Unlike the tree flag, the rule's own verification count is cleared at once
                // through the helper.
                if (rule != null && helper != null)
                {
                    // reset rule altered state
                    rule.NeedToBeVerified = 0;
                    helper.ResetNeedsToBeVerified(rule);

                    if (prop.editor == null)
                    {
                        if (m_ruleEditors[Convert.ToInt32(prop.rID)] == null)
                            prop.editor = m_ruleEditors[Convert.ToInt32(prop.rID)] = helper.CreateRuleViewer(rule, this);
                        else
                        {
                            prop.editor = m_ruleEditors[Convert.ToInt32(prop.rID)];
                            helper.ViewRule(rule, prop.editor, true);
                        }
                    }
                    else
                        helper.ViewRule(rule, prop.editor, true);
                }
            }
            else
            {
                // Reset rule image and do not update status data
                m_treeView.SelectedNode.SelectedImageIndex
                        = m_treeView.SelectedNode.ImageIndex;

                // Restoring the normal image undoes an MT_M mark, so BeforeSelect will not commit
                // this node. The editor is still refreshed with the rule.
                if (rule != null && helper != null)
                {
                    if (prop.editor == null)
                    {
                        if (m_ruleEditors[Convert.ToInt32(prop.rID)] == null)
                            prop.editor = m_ruleEditors[Convert.ToInt32(prop.rID)] = helper.CreateRuleViewer(rule, this);
                        else
                        {
                            prop.editor = m_ruleEditors[Convert.ToInt32(prop.rID)];
                            helper.ViewRule(rule, prop.editor, true);
                        }
                    }
                    else
                        helper.ViewRule(rule, prop.editor, true);
                }
            }
        }
        #endregion

        #region Construction / Destruction
        /// <summary>
        /// The alert supplies the host window and receives node details. The tree itself is built
        /// in the Load handler.
        /// </summary>
        public RuleCheckerTree(ILordelinRuleCheckerAlert alert)
        {
            m_alert = alert;

            InitializeComponent();
        }
        #endregion

        #region Private variables
        private IContainer components;
        private TreeView m_treeView;
        private ImageList m_imageList;
        /// <summary>
        /// Whether rule editors should be shown; set by ToShow and DispalyEditor and read on every
        /// selection.
        /// </summary>
        private bool m_bEditor;
        /// <summary>
        /// Set by BeforeSelect after committing a check, so that AfterSelect recomputes the icons
        /// once and then clears it.
        /// </summary>
        private bool m_updateImg;
        private ILordelinRuleCheckerAlert m_alert;
        /// <summary>
        /// Null until the first ToShow.
        /// </summary>
        private HostWindow m_host;
        /// <summary>
        /// One cached editor form per TableNames value; allocated in Load.
        /// </summary>
        private Form[] m_ruleEditors;
        /// <summary>
        /// Property of the previously selected node, recorded in BeforeSelect so ShowEditor can
        /// hide that node's editor.
        /// </summary>
        private TreeNodeProp m_lastProp;
        #endregion

        #region Private Function
        private void PopulateDetails(TreeNode root, LordelinRule r)
        {
        }

        /// <summary>
        /// Adds one child per rule in the table. Each child is tagged with the table id, a copy of
        /// the rule GUID, and whether the rule's NeedToBeVerified count is non-zero. A negative
        /// return from ReadRules leaves the table node without children.
        /// </summary>
        private void PopulateRoot(TreeNode root, TableNames id)
        {
            LordelinRules rules = new LordelinRules();
            int ret = RuleManager.ThisRulebookManager.ReadRules(id, rules);

            if (ret < 0)
                return;

            TreeNodeProp prop = null;
            TreeNode newnode = null;

            foreach (LordelinRule r in rules)
            {
                prop = new TreeNodeProp();
                newnode = new TreeNode(r.Name);

                root.Nodes.Add(newnode);

                prop.rID = id;
                prop.kGUID = (r.KGUID.Clone() as string);
                prop.needToBeVerified = (r.NeedToBeVerified != 0);
                newnode.Tag = prop;
            }
        }

        // Update the node image in tree view
        private int UpdateImage(TreeNode root)
        {
            // Returns 1 when this node or any descendant needs verification, otherwise 0. The node
            // gets MT_O or MT_K from its own flag, plus 4 when any child returned 1. Example: a
            // table that is clear itself but has one pending rule gets MT_K + 4 and returns 1, so
            // the root above it also gets +4.
            int img1 = 0, img2;

            foreach (TreeNode n in root.Nodes)
            {
                // Every child is visited without stopping early, so every icon in the subtree is
                // recomputed.
                img2 = UpdateImage(n);
                if (img2 > 0)
                    img1 = 1;
            }

            int img3 = 0;

            TreeNodeProp prop = (root.Tag as TreeNodeProp);

            if (prop.needToBeVerified)
            {
                root.ImageIndex = Convert.ToInt32(CheckNodeState.MT_O);
                img3 = 1;
            }
            else
                root.ImageIndex = Convert.ToInt32(CheckNodeState.MT_K);

            if (img1 > 0)
                root.ImageIndex += 4;

            // Resetting the selected image also drops any MT_M mark on this node.
            root.SelectedImageIndex = root.ImageIndex;

            if (img1 > 0 || img3 > 0)
                return 1;
            else
                return 0;
        }

        // Check all rules in tree
        private bool CheckAll(TreeNode root)
        {
            // Visits children before the node itself. The result is false when this node's
            // UpdateCheck failed; otherwise it is ret1, which holds the value returned for the
            // last child visited.
            bool ret1 = true;

            foreach (TreeNode n in root.Nodes)
                ret1 = CheckAll(n);

            bool ret2 = true;

            TreeNodeProp prop = (root.Tag as TreeNodeProp);

            if (prop.needToBeVerified)
            {
                // The flag is cleared before the call and restored if it fails, so the node keeps
                // needing verification when the database update does not succeed.
                prop.needToBeVerified = false;

                ret2 = RuleManager.ThisRulebookManager.UpdateCheck(prop.rID, prop.kGUID);

                if (!ret2)
                    prop.needToBeVerified = true;
            }

            return !ret2 ? false : ret1;
        }

        /// <summary>
        /// The root is named after the rulebook file, and there is one node per table except
        /// Unknown and LFVoltAlert. A root or table node needs verification when its altered time
        /// is later than its checked time. If GetDatabaseInfo fails, the flag stays false.
        /// </summary>
        private void RuleCheckerTree_Load(object sender, EventArgs e)
        {
            if (RuleManager.ThisRulebookManager == null)
                return;

            // One slot per enum value, later indexed by Convert.ToInt32 of the table id.
            m_ruleEditors = new Form[Enum.GetValues(typeof(TableNames)).Length];

            RuleDatabaseInfo info = new RuleDatabaseInfo();

            // Repainting is suspended while all nodes are added and resumes at EndUpdate.
            m_treeView.BeginUpdate();
            m_treeView.Nodes.Clear();

            // Root of tree contains the mdb name
            TreeNode treenodeMdbName = new TreeNode(RuleManager.ThisRulebookManager.FileName);
            TreeNodeProp prop = new TreeNodeProp();
            m_treeView.Nodes.Add(treenodeMdbName);

            // Configure mdb name in tree
            prop.rID = TableNames.Unknown;
            // The root node uses TableNames.Unknown as its table id.
            if (RuleManager.ThisRulebookManager.GetDatabaseInfo(prop.rID, ref info))
                prop.needToBeVerified = (info.AlteredTime > info.CheckedTime) ? true : false;
            treenodeMdbName.Tag = prop;

            // Add configured data to tree
            foreach (TableNames id in Enum.GetValues(typeof(TableNames)))
            {
                switch (id)
                {
                    // These entries are not added to the tree.
                    case TableNames.Unknown:
                    case TableNames.LFVoltAlert:
                        break;

                    default:
                        prop = new TreeNodeProp();

                        // Child of tree are each rule category e.g. Access Manager, File Manager
                        TreeNode np = new TreeNode(id.ToString());
                        treenodeMdbName.Nodes.Add(np);

                        // Configure TreeNodeProp for a rule table e.g. AccessManager, FileManager
                        prop.rID = id;
                        if (RuleManager.ThisRulebookManager.GetDatabaseInfo(prop.rID, ref info))
                            prop.needToBeVerified = (info.AlteredTime > info.CheckedTime) ? true : false;
                        np.Tag = prop;

                        PopulateRoot(np, id);   // Add a child node for each rule
                        break;
                }
            }

            // Icons are set only after every node exists, because a parent's icon depends on its
            // children.
            m_treeView.ExpandAll();
            UpdateImage(treenodeMdbName);
            m_treeView.EndUpdate();

        }

        /// <summary>
        /// Root and table nodes (null GUID) return database info, and rule nodes return rule info.
        /// When the read fails, it returns an empty info whose null AlteredBy tells callers the
        /// node has no valid record.
        /// </summary>
        private RuleCheckerInfo GetNodeCheckerInfo(TreeNode node)
        {
            RuleCheckerInfo info = new RuleCheckerInfo();
            info.AlteredBy = null;                  // not valid rule entity

            RuleDatabaseInfo db = new RuleDatabaseInfo();
            TreeNodeProp nodeProp = node.Tag as TreeNodeProp;

            // Read database or rule information
            if (nodeProp.kGUID == null)
            {
                if (RuleManager.ThisRulebookManager.GetDatabaseInfo(nodeProp.rID, ref db))
                    return db.CheckerInfo();
            }
            else
            {
                LordelinRule rule = null;

                if (RuleManager.ThisRulebookManager.ReadRule(nodeProp.rID, nodeProp.kGUID, out rule))
                    return rule.CheckerInfo();
            }

            return info;    // not valid rule entity
        }

        // Fill in the "altered" informaion lines
        private void RefreshNodeInfo(TreeNode node)
        {
            // Nodes whose record cannot be read are not reported, so the alert keeps showing the
            // previous details.
            RuleCheckerInfo info = GetNodeCheckerInfo(node);

            if (info.AlteredBy == null)
                return;

            m_alert.SelectedNodeInfo(info);     // notify parent node changed
        }

        // display the rule editor in the c# form window parent
        private bool ShowEditor(TreeNodeProp lastProp)
        {
            // The previous node's editor is hidden when the table changes or the new node has no
            // GUID. If m_bEditor is set, the editor is then shown, reused or created for a rule
            // node; otherwise the node's editor is hidden. Always returns true.
            TreeNodeProp prop = m_treeView.SelectedNode.Tag as TreeNodeProp;

            if (lastProp != null)
            {
                // Hide editor if it's visible and rule type has changed
                if (lastProp.rID != prop.rID)
                {
                    if (lastProp.editor != null)
                        lastProp.editor.Visible = false;
                }
                else if (prop.kGUID == null)    // current item is database name
                {
                    if (lastProp.editor != null)
                        lastProp.editor.Visible = false;
                }
            }

            ILordelinRuleActionHelper helper = RuleManager.GetHelper(prop.rID);

            if (m_bEditor) // show editor is checked
            {
                if (!String.IsNullOrEmpty(prop.kGUID))
                {
                    LordelinRule rule = null;

                    RuleManager.ThisRulebookManager.ReadRule(prop.rID, prop.kGUID, out rule);

                    // When the rule cannot be read or the table has no helper, the node's own
                    // editor is hidden.
                    if (rule != null && helper != null)
                    {
                        if (prop.editor == null)
                        {
                            // Create editor for rule category
                            if (m_ruleEditors[Convert.ToInt32(prop.rID)] == null)
                                prop.editor = m_ruleEditors[Convert.ToInt32(prop.rID)] = helper.CreateRuleViewer(rule, this);
                            else
                            {
                                // Show existing editor for rule category
                                prop.editor = m_ruleEditors[Convert.ToInt32(prop.rID)];
                                helper.ViewRule(rule, prop.editor, true);
                            }
                        }
                        else if (prop.editor != null)
                            helper.ViewRule(rule, prop.editor, true);
                    }
                    else if (prop.editor != null) // Current rule is not chekerable
                        prop.editor.Visible = false;
                }
            }
            else if (prop.editor != null)
                prop.editor.Visible = false;

            return true;
        }
        #endregion

        #region Tree event handers

        /// <summary>
        /// Runs after BeforeSelect. The node is highlighted by hand, and icons are recomputed only
        /// when a check was just committed. The details are then reported, and the editor is
        /// updated against the previously selected node.
        /// </summary>
        private void TreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            e.Node.BackColor = System.Drawing.SystemColors.Highlight;
            e.Node.ForeColor = System.Drawing.SystemColors.HighlightText;
    
            if (m_updateImg)
            {
                UpdateImage(m_treeView.Nodes[0]);  // May affect one or more images
                m_updateImg = false;
            }

            RefreshNodeInfo(e.Node);

            ShowEditor(m_lastProp);
        }

        /// <summary>
        /// Commits the check of the node being left. If its selected image is MT_M or MT_MC, the
        /// flag is cleared and UpdateCheck is called, with the flag restored on failure, and
        /// m_updateImg asks AfterSelect to redraw the icons. The first selection has no previous
        /// node, so nothing is committed.
        /// </summary>
        private void TreeView_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            if (m_treeView.SelectedNode == null)
                return;

            // Restore previous node image if not updated by client
            m_treeView.SelectedNode.BackColor = System.Drawing.Color.Empty;
            m_treeView.SelectedNode.ForeColor = System.Drawing.SystemColors.WindowText;

            TreeNodeProp prop = m_treeView.SelectedNode.Tag as TreeNodeProp;
            if (m_treeView.SelectedNode.SelectedImageIndex == Convert.ToInt32(CheckNodeState.MT_M)
                || m_treeView.SelectedNode.SelectedImageIndex == Convert.ToInt32(CheckNodeState.MT_MC))
            {                    
                prop.needToBeVerified = false;
                m_updateImg = true;

                if (!RuleManager.ThisRulebookManager.UpdateCheck(prop.rID, prop.kGUID))
                    prop.needToBeVerified = true;
            }

            m_lastProp = prop;
        }

        private void TreeView_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
   
        }
        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components owns the image list, so disposing it also releases the images.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RuleCheckerTree));
            this.m_treeView = new System.Windows.Forms.TreeView();
            this.m_imageList = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // m_treeView
            // 
            resources.ApplyResources(this.m_treeView, "m_treeView");
            this.m_treeView.ImageList = this.m_imageList;
            this.m_treeView.Name = "m_treeView";
            this.m_treeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TreeView_AfterSelect);
            this.m_treeView.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.TreeView_NodeMouseClick);
            this.m_treeView.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.TreeView_BeforeSelect);
            // 
            // m_imageList
            // 
            this.m_imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_imageList.ImageStream")));
            this.m_imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.m_imageList.Images.SetKeyName(0, "unchk2.bmp");
            this.m_imageList.Images.SetKeyName(1, "unchk1.bmp");
            this.m_imageList.Images.SetKeyName(2, "chk.bmp");
            this.m_imageList.Images.SetKeyName(3, "chk111.bmp");
            this.m_imageList.Images.SetKeyName(4, "unchk21.bmp");
            this.m_imageList.Images.SetKeyName(5, "unchk1.bmp");
            this.m_imageList.Images.SetKeyName(6, "chk1.bmp");
            this.m_imageList.Images.SetKeyName(7, "chk11.bmp");
            // 
            // RuleCheckerTree
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.ControlBox = false;
            this.Controls.Add(this.m_treeView);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RuleCheckerTree";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.RuleCheckerTree_Load);
            this.ResumeLayout(false);

        }

        #endregion
        #endregion
    }
}
