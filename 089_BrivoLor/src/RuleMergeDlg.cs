/*
 * Lets the user pick two rule files, one in each combo box, choose which one is the source with
 * the direction button, and tick the rules to take from it in a three-level tree of file, table
 * group and rule. Each change of file or direction reruns UpdateTreeView. That method opens the
 * source with a RuleManager, reads every included table, and rebuilds both the tree and the
 * parallel lists ruleID and gID. Clicking a node checks or unchecks its subtree, then recomputes
 * the images of its parent and grandparent. Next asks for confirmation through RuleMergeConfirm
 * and, on OK, fills Path from the checked leaves before closing with DialogResult.OK, after which
 * callers read SourceFile, TargetFile, Path and LoadTarget.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlServerCe;
using System.Data;
using System.Windows.Forms;
using System.IO;


namespace BrivoLor
{
    public partial class RuleMergeDlg : Form
    {
        // Member Variables.
        private string m_fileNameTop;
        /// <summary>
        /// File chosen through the lower combo box or browse button; set to null when that
        /// selection is cleared because it matched the top file.
        /// </summary>
        private string m_fileNameBottom;
        /// <summary>
        /// When false, UpdateTreeView makes the top file the source and the bottom file the target;
        /// when true it swaps them. EnableButtonDir resets it on every combo selection change.
        /// </summary>
        private bool m_arrowDir;
        /// <summary>
        /// Shared by all instances; while it is null, status text and help requests are skipped.
        /// </summary>
        private static IUGSStaticCallbacks m_StaticCallbacks;
        /// <summary>
        /// m_sourceFile and m_targetFile are assigned in UpdateTreeView from m_arrowDir, and
        /// RuleMergeDlg_Load also sets the source.
        /// </summary>
        private string m_sourceFile;
        private string m_targetFile;
        /// <summary>
        /// Filled by SetPath only after the confirmation dialog returns OK. It maps each checked
        /// rule's g_id string to its RulebookID, and a repeated key keeps the last value written.
        /// </summary>
        private Dictionary<String, TableNames> m_path = new Dictionary<String, TableNames>();

        // tree row
        private System.Collections.Generic.List<System.Collections.Generic.List<TableNames>> ruleID = new System.Collections.Generic.List<System.Collections.Generic.List<TableNames>>();
        /// <summary>
        /// ruleID and gID hold one inner list per table group shown in the tree, in the order of
        /// the group nodes. Each inner list runs parallel to that group's rule nodes, so
        /// ruleID[k][j] and gID[k][j] belong to m_treeView.Nodes[0].Nodes[k].Nodes[j].
        /// </summary>
        private System.Collections.Generic.List<System.Collections.Generic.List<string>> gID = new System.Collections.Generic.List<System.Collections.Generic.List<string>>();

        /// <summary>
        /// The loops run i from 0 to this count minus one and read the enum value at position i +
        /// 1, so enum position 0 is never visited.
        /// </summary>
        private int m_tableNamesCount = Enum.GetValues(typeof(TableNames)).Length - 1; // subtract one for "DEFAULT_TABLES"
        protected bool m_IncludeAutoStarRules;

        /// <summary>
        /// Holds the most recently constructed dialog; each constructor call overwrites it.
        /// </summary>
        private static RuleMergeDlg m_thisDlg;

        public static RuleMergeDlg ThisRuleMergeDlg
        {
            get { return m_thisDlg; }
        }

        public TreeView GetTreeView
        {
            get { return m_treeView; }
        }

        // Accessors.
        public static IUGSStaticCallbacks UGSStaticCallbacks
        {
            get { return m_StaticCallbacks; }
            set { m_StaticCallbacks = value; }
        }

        /// <summary>
        /// Step order matters here. InitializeComponent wires m_comboTop_SelectedIndexChanged, and
        /// setting SelectedIndex at the end raises it, which runs UpdateTreeView; ruleID and gID
        /// must therefore be sized before that line.
        /// </summary>
        public RuleMergeDlg(bool IncludeAutoStarRules)
        {
            m_IncludeAutoStarRules = IncludeAutoStarRules;

            InitializeComponent();

            m_thisDlg = this;

            // Overwritten by the SelectedIndexChanged handler once SelectedIndex is set below.
            m_fileNameTop = RuleManager.ThisRulebookManager.FileName;

            m_buttonDir.Enabled = false;
            // Indices 0, 1 and 2 select the dirdown, dirflat and dirup images in the order added.
            // EnableButtonDir and m_buttonDir_Click switch between them.
            m_buttonDir.ImageList = new ImageList();
            m_buttonDir.ImageList.Images.Add(BrivoLor.Properties.Resources.dirdown);
            m_buttonDir.ImageList.Images.Add(BrivoLor.Properties.Resources.dirflat);
            m_buttonDir.ImageList.Images.Add(BrivoLor.Properties.Resources.dirup);
            m_buttonDir.ImageIndex = 1;
            m_buttonNext.Enabled = false;

            // The tree code sets node images from the integer value of a CheckBoxState, which
            // indexes this list of check, semi-check and uncheck pictures.
            ImageList imageList = new ImageList();
            imageList.Images.Add(Properties.Resources.chk_other);
            imageList.Images.Add(Properties.Resources.semichk_other);
            imageList.Images.Add(Properties.Resources.unchk_other);
            m_treeView.ImageList = imageList;

            // add the additional source path files to list (if any)
            for (int i = 0; i < RuleManager.ThisRulebookManager.m_comboTopHistory.Count; i++)
            {
                // Past source paths are offered again; the browse handlers append new ones to this
                // same shared history.
                m_comboTop.Items.Add((string)RuleManager.ThisRulebookManager.m_comboTopHistory[i]);
            }
            // add the additional target path files to list (if any)
            for (int i = 0; i < RuleManager.ThisRulebookManager.m_comboDownHistory.Count; i++)
            {
                m_comboDown.Items.Add((string)RuleManager.ThisRulebookManager.m_comboDownHistory[i]);
            }

            // initialize treeView, add the first root node
            ruleID.Clear();
            gID.Clear();
            // This applies the same filter as UpdateTreeView: i == 0 (enum position 1) is kept
            // only when AutoStar rules are included, and LFVoltAlert is dropped. As a result, the
            // number of inner lists matches the number of group nodes UpdateTreeView creates.
            for (int i = 0; i < m_tableNamesCount; i++)
            {
                if (m_IncludeAutoStarRules || ((i + 1) != 1)) // For LORDELINAutoStarRuleManager can't handle AutoStar rules
                    if ((TableNames)Enum.GetValues(typeof(TableNames)).GetValue((i + 1)) != TableNames.LFVoltAlert) // LFVoltAlert is not supported yet
                    {
                        ruleID.Add(new System.Collections.Generic.List<TableNames>());
                        gID.Add(new System.Collections.Generic.List<string>());
                    }
            }

            // DropDownList allows no typed text, so a selection always comes from the item list.
            m_comboTop.DropDownStyle = ComboBoxStyle.DropDownList;
            m_comboTop.Items.Add(RuleManager.ThisRulebookManager.FileName);
            // Index 0 is the first history entry when m_comboTopHistory is non-empty, and
            // otherwise the current rulebook file just added. Setting it raises
            // m_comboTop_SelectedIndexChanged, which stores the file as m_fileNameTop, calls
            // EnableButtonDir and builds the tree.
            m_comboTop.SelectedIndex = 0;

            m_comboDown.DropDownStyle = ComboBoxStyle.DropDownList;
        }

        /// <summary>
        /// SourceFile and TargetFile reflect the most recent UpdateTreeView call.
        /// </summary>
        public string SourceFile
        {
            get { return m_sourceFile; }
        }

        public string TargetFile
        {
            get { return m_targetFile; }
        }

        public Dictionary<string, TableNames> Path
        {
            get { return m_path; }
        }

        /// <summary>
        /// Read by the caller after the dialog closes; it returns the checkbox state at that
        /// moment.
        /// </summary>
        public bool LoadTarget
        {
            get { return m_checkToProject.Checked; }
        }

        //
        // Methods to update TreeView.
        //
        private void UpdateTreeView()
        {
            // Source and target are assigned from the arrow before the file is opened. They
            // therefore change even when opening fails and the method returns early, leaving the
            // old tree in place.
            bool isInvalid = false;
            // check the arrow state, set m_sourceFile and m_targetFile
            if (m_arrowDir == false)
            {
                m_sourceFile = m_fileNameTop;
                m_targetFile = m_fileNameBottom;
            }
            else
            {
                m_sourceFile = m_fileNameBottom;
                m_targetFile = m_fileNameTop;
            }

            // open file and read rule
            RuleManager rmgr = new RuleManager();
            // One LordelinRules is created per included group. The counter k then indexes this
            // list, the group nodes, ruleID and gID together, which stays aligned because every
            // loop applies the same two filters.
            List<LordelinRules> rule = new List<LordelinRules>();

            // add Rule object into list
            for (int i = 0; i < m_tableNamesCount; i++)
            {
                if (m_IncludeAutoStarRules || ((i + 1) != 1)) // For LORDELINAutoStarRuleManager can't handle AutoStar rules
                    if ((TableNames)Enum.GetValues(typeof(TableNames)).GetValue((i + 1)) != TableNames.LFVoltAlert) // LFVoltAlert is not supported yet
                        rule.Add(new LordelinRules());
            }

            // A negative result from Open marks the source as unusable.
            if (rmgr.Open(m_sourceFile) < 0)
                isInvalid = true;
            if (isInvalid)
            {
                MessageBox.Show("Invalid File");
                rmgr.Close();
                return;
            }

            // read each tableNames
            int k = 0;
            // k advances only for included tables, so rule[k] receives the rules of the k-th shown
            // group.
            for (int i = 0; i < m_tableNamesCount; i++)
            {
                if (m_IncludeAutoStarRules || ((i + 1) != 1)) // For LORDELINAutoStarRuleManager can't handle AutoStar rules
                    if ((TableNames)Enum.GetValues(typeof(TableNames)).GetValue((i + 1)) != TableNames.LFVoltAlert) // LFVoltAlert is not supported yet
                    {
                        // read rule
                        rmgr.ReadRules((TableNames)Enum.GetValues(typeof(TableNames)).GetValue(i + 1), rule[k]);
                        k++;
                    }
            }

            // expend
            m_treeView.BeginUpdate();
            // Only the nodes and the inner lists are cleared, not the outer lists, so ruleID.Count
            // stays equal to the group count set in the constructor.
            m_treeView.Nodes.Clear();
            for (int i = 0; i < ruleID.Count; i++)
            {
                ruleID[i].Clear();
                gID[i].Clear();
            }
            // The root node shows the source path, and every group node hangs under Nodes[0].
            m_treeView.Nodes.Add(new TreeNode(m_sourceFile));

            k = 0;
            for (int i = 0; i < m_tableNamesCount; i++)
            {
                if (m_IncludeAutoStarRules || ((i + 1) != 1)) // For LORDELINAutoStarRuleManager can't handle AutoStar rules
                    if ((TableNames)Enum.GetValues(typeof(TableNames)).GetValue((i + 1)) != TableNames.LFVoltAlert) // LFVoltAlert is not supported yet
                    {
                        string GroupNodeName = Enum.GetValues(typeof(TableNames)).GetValue((i + 1)).ToString();
                        // Only the displayed text changes; ruleID still stores each rule's own
                        // RulebookID.
                        if (GroupNodeName == "AutoStar")
                            GroupNodeName = "Star Auto";
                        m_treeView.Nodes[0].Nodes.Add(new TreeNode(GroupNodeName)); // add table group
                        foreach (LordelinRule rt in rule[k])
                        {
                            // Leaf j is appended together with the j-th entries of ruleID[k] and
                            // gID[k], which keeps the index j shared between node and lists.
                            m_treeView.Nodes[0].Nodes[k].Nodes.Add(new TreeNode(rt.Name));

                            // get g_id, rulebookID
                            TableNames RuleID = rt.RulebookID;
                            string g_id = rt.KGUID;
                            ruleID[k].Add(RuleID);
                            gID[k].Add(g_id);
                        }
                        k++;
                    }
            }

            // Every rebuilt node starts checked, so a new source or direction selects all of its
            // rules by default.
            SetAllRecursive(m_treeView.Nodes[0], CheckBoxState.Checked);

            m_treeView.ExpandAll();
            m_treeView.EndUpdate();

            rmgr.Close();
        }

        /// <summary>
        /// Uses OpenTest rather than Open; a negative result means invalid, and the manager is
        /// closed on both paths.
        /// </summary>
        private bool ValidateFile(string fileName)
        {
            RuleManager rmgr = new RuleManager();

            if (rmgr.OpenTest(fileName) < 0)
            {
                rmgr.Close();
                return false;
            }

            rmgr.Close();
            return true;
        }

        private void SetPath()
        {
            // Walks the group nodes in order with k and records each checked rule leaf. k advances
            // once for every i that passes the AutoStar condition, selecting Nodes[0].Nodes[k].
            int k = 0;
            for (int i = 0; i < (m_tableNamesCount - 1); i++) // subtract one because "DEFAULT_TABLES" is not needed
            {
                if (m_IncludeAutoStarRules || ((i + 1) != 1)) // For LORDELINAutoStarRuleManager can't handle AutoStar rules
                {
                    {
                        for (int j = 0; j < m_treeView.Nodes[0].Nodes[k].Nodes.Count; j++)
                        {
                            if (m_treeView.Nodes[0].Nodes[k].Nodes[j].Checked)
                            {
                                // This is an indexer assignment, so a g_id seen under two groups
                                // keeps the table from the later group.
                                m_path[gID[k].ElementAt(j)] = ruleID[k].ElementAt(j);
                            }
                        }

                        k++;
                    }
                }
            }
        }

        /// <summary>
        /// Applies state to every descendant of currentNode depth first, but not to currentNode
        /// itself, which callers set separately. Checked sets Checked to true, while UnChecked and
        /// SemiChecked both leave it false. Images take the state's integer value, and a null node
        /// does nothing.
        /// </summary>
        private void SetAllRecursive(TreeNode currentNode, CheckBoxState state)
        {
            bool isChecked = false;
            int imageIndex = 1;

            if (state == CheckBoxState.Checked)
            {
                imageIndex = 0;
                isChecked = true;
            }
            if (state == CheckBoxState.UnChecked)
            {
                imageIndex = 2;
                isChecked = false;
            }

            int i = 0;
            if (currentNode != null)
            {
                while (currentNode.Nodes.Count > 0 && i < currentNode.Nodes.Count)
                {
                    currentNode.Nodes[i].ImageIndex = (int)state;
                    currentNode.Nodes[i].SelectedImageIndex = (int)state;
                    currentNode.Nodes[i].Checked = isChecked;
                    SetAllRecursive(currentNode.Nodes[i], state); i++;
                }
            }
        }

        /// <summary>
        /// Looks at node and all of its siblings. Checked is returned only when every sibling is
        /// checked. UnChecked needs every sibling unchecked and showing the UnChecked image,
        /// counted in semiCheckedTotal. Anything else, such as 2 checked and 1 unchecked among 3,
        /// gives SemiChecked. A node without a parent returns its own image index as a state.
        /// </summary>
        private CheckBoxState GetParentStatus(TreeNode node)
        {
            if (node.Parent != null)
            {
                TreeNode currentNode = node.Parent.FirstNode;
                int checkedTotal = 0;
                int unCheckedTotal = 0;
                int semiCheckedTotal = 0;

                do
                {
                    if (currentNode.Checked)
                        checkedTotal++;
                    else if (currentNode.ImageIndex == (int)CheckBoxState.UnChecked)
                        semiCheckedTotal++;
                    else if (currentNode.ImageIndex == (int)CheckBoxState.SemiChecked)
                        unCheckedTotal++;
                    currentNode = currentNode.NextNode;
                }
                while (currentNode != null);

                // Each total is compared with the full sibling count, so a single sibling in a
                // different state yields SemiChecked.
                if (checkedTotal == node.Parent.Nodes.Count)
                    return CheckBoxState.Checked;
                else if (semiCheckedTotal == node.Parent.Nodes.Count)
                    return CheckBoxState.UnChecked;
                else
                    return CheckBoxState.SemiChecked;
            }
            else
                return (CheckBoxState)node.ImageIndex;
        }

        /// <summary>
        /// Recomputes only the two levels above the clicked node: its parent and, if present, its
        /// grandparent. In the file/group/rule tree, a rule click updates its group and then the
        /// root, a group click updates only the root, and a root click changes nothing here.
        /// </summary>
        private void UpdateCheckBoxes(TreeNode currentNode)
        {
            if (currentNode.Parent != null)
            {
                CheckBoxState state = GetParentStatus(currentNode);

                if (state == CheckBoxState.Checked)
                {
                    currentNode.Parent.SelectedImageIndex = (int)CheckBoxState.Checked;
                    currentNode.Parent.ImageIndex = (int)CheckBoxState.Checked;
                    currentNode.Parent.Checked = true;
                }
                else if (state == CheckBoxState.UnChecked)
                {
                    currentNode.Parent.SelectedImageIndex = (int)CheckBoxState.UnChecked;
                    currentNode.Parent.ImageIndex = (int)CheckBoxState.UnChecked;
                    currentNode.Parent.Checked = false;
                }
                else
                {
                    currentNode.Parent.SelectedImageIndex = (int)CheckBoxState.SemiChecked;
                    currentNode.Parent.ImageIndex = (int)CheckBoxState.SemiChecked;
                    currentNode.Parent.Checked = false;
                }

                // Steps up one level so that the same rule is applied to the grandparent using the
                // freshly updated parent.
                currentNode = currentNode.Parent;

                if (currentNode.Parent != null)
                {
                    state = GetParentStatus(currentNode);

                    if (state == CheckBoxState.Checked)
                    {
                        currentNode.Parent.SelectedImageIndex = (int)CheckBoxState.Checked;
                        currentNode.Parent.ImageIndex = (int)CheckBoxState.Checked;
                        currentNode.Parent.Checked = true;
                    }
                    else if (state == CheckBoxState.UnChecked)
                    {
                        currentNode.Parent.SelectedImageIndex = (int)CheckBoxState.UnChecked;
                        currentNode.Parent.ImageIndex = (int)CheckBoxState.UnChecked;
                        currentNode.Parent.Checked = false;
                    }
                    else
                    {
                        currentNode.Parent.SelectedImageIndex = (int)CheckBoxState.SemiChecked;
                        currentNode.Parent.ImageIndex = (int)CheckBoxState.SemiChecked;
                        currentNode.Parent.Checked = false;
                    }
                }
            }
        }

        /// <summary>
        /// When both combos have a selection, this enables Next and the direction button, shows
        /// image 0 and makes the top file the source. If the top is empty, m_arrowDir becomes true,
        /// so UpdateTreeView reads the bottom file as the source. If only the bottom is empty,
        /// m_arrowDir stays false.
        /// </summary>
        private void EnableButtonDir()
        {
            if (m_comboTop.SelectedItem != null && m_comboDown.SelectedItem != null)
            {
                m_buttonNext.Enabled = true;
                m_buttonDir.Enabled = true;
                m_buttonDir.ImageIndex = 0;
                m_arrowDir = false;
            }
            else if (m_comboTop.SelectedItem == null)
            {
                m_buttonNext.Enabled = false;
                m_buttonDir.Enabled = false;
                m_buttonDir.ImageIndex = 1;
                m_arrowDir = true;
            }
            else if (m_comboDown.SelectedItem == null)
            {
                m_buttonNext.Enabled = false;
                m_buttonDir.Enabled = false;
                m_buttonDir.ImageIndex = 1;
                m_arrowDir = false;
            }
        }

        /// <summary>
        /// Returns true when no child is checked, and also when there are no children at all, since
        /// 0 equals 0.
        /// </summary>
        private bool IsNothingSelected(TreeNode node)
        {
            int unCheckedCnt = 0;

            for (int i = 0; i < node.Nodes.Count; i++)
            {
                if (!node.Nodes[i].Checked)
                    unCheckedCnt++;
            }

            if (unCheckedCnt == node.Nodes.Count)
                return true;
            else
                return false;
        }

        //
        // Callbacks.
        //
        private void RuleMergeDlg_Load(object sender, EventArgs e)
        {
            // init arrow dir
            m_treeView.Nodes[0].Text = RuleManager.ThisRulebookManager.FileName;
            // Runs when the form loads, after the constructor's first tree build; it relabels the
            // root and makes the top file the source again.
            m_sourceFile = m_fileNameTop;

            // default mode of image is expand all
            m_treeView.ExpandAll();

            // The tree-wide default image applies to nodes that have no image index of their own.
            m_treeView.ImageIndex = (int)CheckBoxState.Checked;
            m_treeView.SelectedImageIndex = (int)CheckBoxState.Checked;
            m_treeView.Nodes[0].Checked = true;
            SetAllRecursive(m_treeView.Nodes[0], CheckBoxState.Checked);
        }

        /// <summary>
        /// Browses for a .rul file and rejects it through ValidateFile. Unless it equals the bottom
        /// selection, the file is added once to the combo box and the shared history, then
        /// selected. A pick identical to the bottom file is ignored, though EnableButtonDir still
        /// runs.
        /// </summary>
        private void m_buttonTop_Click(object sender, EventArgs e)
        {
            // browse file
            OpenFileDialog openFileDialog1 = new OpenFileDialog();

            openFileDialog1.InitialDirectory = RuleManager.ThisRulebookManager.FileName;
            openFileDialog1.Filter = "Rule files (*.rul)|*.rul";
            openFileDialog1.FilterIndex = 1;
            openFileDialog1.RestoreDirectory = true;

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    if (!ValidateFile(openFileDialog1.FileName))
                    {
                        // Thrown so the catch below shows the message; no state has been changed
                        // at this point.
                        throw (new Exception("Invalid File"));
                    }

                    // if another combobox is null
                    if (m_comboDown.SelectedItem == null)
                    {
                        // add IO path files into combobox and set default index value
                        if (!m_comboTop.Items.Contains(openFileDialog1.FileName))
                        {
                            m_comboTop.Items.Add(openFileDialog1.FileName);
                            // add additional path
                            RuleManager.ThisRulebookManager.m_comboTopHistory.Add(openFileDialog1.FileName);
                        }
                        // Changing the index raises m_comboTop_SelectedIndexChanged, which already
                        // sets m_fileNameTop, calls EnableButtonDir and builds the tree before the
                        // explicit steps below.
                        m_comboTop.SelectedIndex = m_comboTop.Items.IndexOf(openFileDialog1.FileName);

                        m_fileNameTop = openFileDialog1.FileName;
                        UpdateTreeView();
                    }
                    else
                    {
                        // if another combobox has a difference file path value
                        if (String.Compare(m_comboDown.SelectedItem.ToString(), openFileDialog1.FileName) != 0)
                        {
                            // add IO path files into combobox and set default index value
                            if (!m_comboTop.Items.Contains(openFileDialog1.FileName))
                            {
                                m_comboTop.Items.Add(openFileDialog1.FileName);
                                // add additional path
                                RuleManager.ThisRulebookManager.m_comboTopHistory.Add(openFileDialog1.FileName);
                            }
                            m_comboTop.SelectedIndex = m_comboTop.Items.IndexOf(openFileDialog1.FileName);

                            m_fileNameTop = openFileDialog1.FileName;
                            UpdateTreeView();
                        }
                    }

                    EnableButtonDir();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Mirror of m_buttonTop_Click for the lower combo box; it records the file in
        /// m_fileNameBottom and m_comboDownHistory.
        /// </summary>
        private void m_buttonDown_Click(object sender, EventArgs e)
        {
            // browse file
            OpenFileDialog openFileDialog1 = new OpenFileDialog();

            openFileDialog1.InitialDirectory = RuleManager.ThisRulebookManager.FileName;
            openFileDialog1.Filter = "Rule files (*.rul)|*.rul";
            openFileDialog1.FilterIndex = 1;
            openFileDialog1.RestoreDirectory = true;

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    if (!ValidateFile(openFileDialog1.FileName))
                    {
                        throw (new Exception("Invalid File"));
                    }

                    if (m_comboTop.SelectedItem == null)
                    {
                        // add IO path files into combobox and set default index value
                        if (!m_comboDown.Items.Contains(openFileDialog1.FileName))
                        {
                            m_comboDown.Items.Add(openFileDialog1.FileName);
                            // add additional path
                            RuleManager.ThisRulebookManager.m_comboDownHistory.Add(openFileDialog1.FileName);
                        }
                        m_comboDown.SelectedIndex = m_comboDown.Items.IndexOf(openFileDialog1.FileName);

                        m_fileNameBottom = openFileDialog1.FileName;
                        UpdateTreeView();
                    }
                    else
                    {
                        // if another combobox has a difference file path value
                        if (String.Compare(m_comboTop.SelectedItem.ToString(), openFileDialog1.FileName) != 0)
                        {
                            // add IO path files into combobox and set default index value
                            if (!m_comboDown.Items.Contains(openFileDialog1.FileName))
                            {
                                m_comboDown.Items.Add(openFileDialog1.FileName);
                                // add additional path
                                RuleManager.ThisRulebookManager.m_comboDownHistory.Add(openFileDialog1.FileName);
                            }
                            m_comboDown.SelectedIndex = m_comboDown.Items.IndexOf(openFileDialog1.FileName);

                            m_fileNameBottom = openFileDialog1.FileName;
                            UpdateTreeView();
                        }
                    }

                    EnableButtonDir();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Enabled only while both files are selected. Each click flips source and target, shows
        /// image 2 or 0, and rebuilds the tree from the new source with every rule checked again.
        /// </summary>
        private void m_buttonDir_Click(object sender, EventArgs e)
        {
            m_arrowDir = !m_arrowDir;

            if (m_arrowDir == true)
                m_buttonDir.ImageIndex = 2;
            else
                m_buttonDir.ImageIndex = 0;

            // change m_sourceFile and m_targetFile, to update tree view
            UpdateTreeView();
        }

        private void m_comboTop_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This check also filters the event raised by setting SelectedIndex to -1 below, so
            // the handler does not recurse.
            if (m_comboTop.SelectedIndex != -1)
            {
                // if another combobox is null
                if (m_comboDown.SelectedItem == null)
                {
                    m_fileNameTop = m_comboTop.SelectedItem.ToString();
                    EnableButtonDir();
                    UpdateTreeView();
                }
                else
                {
                    // if another combobox has a difference file path value
                    if (String.Compare(m_comboDown.SelectedItem.ToString(), m_comboTop.SelectedItem.ToString()) != 0)
                    {
                        m_fileNameTop = m_comboTop.SelectedItem.ToString();
                        EnableButtonDir();
                        UpdateTreeView();
                    }
                    // if another combobox has a same file path value
                    else if (String.Compare(m_comboDown.SelectedItem.ToString(), m_comboTop.SelectedItem.ToString()) == 0)
                    {
                        // Picking the same file as the bottom combo clears this selection, keeping
                        // the two selections different. EnableButtonDir then disables Next because
                        // the top is empty.
                        m_fileNameTop = null;
                        m_comboTop.SelectedIndex = -1;
                        EnableButtonDir();
                    }
                }
            }
        }

        /// <summary>
        /// Mirror of m_comboTop_SelectedIndexChanged for the lower combo box, comparing against the
        /// top selection.
        /// </summary>
        private void m_comboDown_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_comboDown.SelectedIndex != -1)
            {
                // if another combobox is null
                if (m_comboTop.SelectedItem == null)
                {
                    m_fileNameBottom = m_comboDown.SelectedItem.ToString();
                    EnableButtonDir();
                    UpdateTreeView();
                }
                else
                {
                    // if another combobox has a difference file path value
                    if (String.Compare(m_comboDown.SelectedItem.ToString(), m_comboTop.SelectedItem.ToString()) != 0)
                    {
                        m_fileNameBottom = m_comboDown.SelectedItem.ToString();
                        EnableButtonDir();
                        UpdateTreeView();
                    }
                    // if another combobox has a same file path value
                    else if (String.Compare(m_comboDown.SelectedItem.ToString(), m_comboTop.SelectedItem.ToString()) == 0)
                    {
                        m_fileNameBottom = null;
                        m_comboDown.SelectedIndex = -1;
                        EnableButtonDir();
                    }
                }
            }
        }

        /// <summary>
        /// Ignores clicks with X from 6 to 21, or with X from 25 to 40 and Y at least 15; any other
        /// click toggles the node. A checked node becomes unchecked along with its subtree. An
        /// unchecked or semi-checked node, which both have Checked false, becomes checked along
        /// with its subtree. UpdateCheckBoxes then recomputes the ancestors.
        /// </summary>
        private void m_treeView_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (((e.X < 6) || (e.X > 21)) && ((e.X < 25) || (e.X > 40) || (e.Y < 15)))
            {
                TreeNode node = e.Node;

                // Suppresses repainting while many node images change, until EndUpdate below.
                m_treeView.BeginUpdate();

                if (node.Checked)
                {
                    node.SelectedImageIndex = (int)CheckBoxState.UnChecked;
                    node.ImageIndex = (int)CheckBoxState.UnChecked;
                    node.Checked = false;
                    SetAllRecursive(node, CheckBoxState.UnChecked);
                }
                else if (!node.Checked)
                {
                    node.SelectedImageIndex = (int)CheckBoxState.Checked;
                    node.ImageIndex = (int)CheckBoxState.Checked;
                    node.Checked = true;
                    SetAllRecursive(node, CheckBoxState.Checked);
                }

                UpdateCheckBoxes(node);
                m_treeView.EndUpdate();
            }
        }

        /// <summary>
        /// Nothing counts as selected only when every group node has no checked child; one checked
        /// rule anywhere ends the loop. With no group nodes the flag stays true.
        /// </summary>
        private void m_buttonNext_Click(object sender, EventArgs e)
        {
            bool isNothingSelected = true;

            // if nothing is selected, show warning dialog
            for (int i = 0; i < m_treeView.Nodes[0].Nodes.Count; i++)
            {
                // only when all of the table rule category node was unchecked
                if (IsNothingSelected(m_treeView.Nodes[0].Nodes[i]))
                {
                    isNothingSelected = true;
                }
                else
                {
                    isNothingSelected = false;
                    break;
                }
            }

            if (isNothingSelected == true)
            {
                MessageBox.Show("Nothing is selected");
            }
            else
            {
                // show selection confirm dialog
                RuleMergeConfirm dlg = new RuleMergeConfirm();
                // The dialog is hidden while the confirmation is open. OK builds Path and closes
                // with OK, Cancel closes with Cancel, and Ignore shows this dialog again. Setting
                // DialogResult on a modal form closes it.
                this.Hide();

                DialogResult retDlgResult = dlg.ShowDialog(this);
                if (retDlgResult == DialogResult.OK)
                {
                    // Cleared first so that only the rules checked now end up in Path.
                    m_path.Clear();
                    SetPath();
                    DialogResult = DialogResult.OK;
                }
                else if (retDlgResult == DialogResult.Cancel)
                {
                    DialogResult = DialogResult.Cancel;
                }
                else if (retDlgResult == DialogResult.Ignore)
                {
                    Show();
                }
            }
        }

        //
        // Other.
        //
        private void control_Enter(object sender, EventArgs e)
        {
            // Shared Enter handler for most controls: it passes the control's
            // AccessibleDescription to the status text. A sender that is not a Control becomes
            // null and is skipped.
            Control ctrl = sender as Control;
            if (m_StaticCallbacks != null && ctrl != null)
            {
                m_StaticCallbacks.UpdateStatusText(ctrl.AccessibleDescription);
            }
        }

        private void m_buttonHelp_Click(object sender, EventArgs e)
        {
            // Does nothing when no callbacks have been set.
            if (m_StaticCallbacks != null)
                m_StaticCallbacks.OnCommandHelp(3612);
        }
    }
}
