using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlServerCe;
using System.Drawing;
using System.Windows.Forms;

namespace BrivoLor
{
    /// <summary>
    /// Rule Merge Confirm Dialog.
    /// </summary>
    public class RuleMergeConfirm : Form
    {
        #region Members

        /// <summary>
        /// A reference to the NX interfaces
        /// </summary>
        private static IUGSStaticCallbacks m_StaticCallbacks;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TreeView m_treeViewMerged;
        private System.Windows.Forms.TreeView m_treeViewNotMerged;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button m_buttonHelp;
        private System.Windows.Forms.Button m_buttonBack;
        private System.Windows.Forms.Button m_buttonMerge;
        private System.Windows.Forms.Button m_buttonCancel;
        private System.Windows.Forms.Label label3;

        /// <summary>
        /// Number of table names, not counting the first entry.
        /// </summary>
        private Int32 m_tableNamesCount = Enum.GetValues(typeof(TableNames)).Length - 1;

        #endregion

        /// <summary>
        /// Contructor.
        /// </summary>
        public RuleMergeConfirm()
        {
            InitializeComponent();
            // RuleMergeDlg.ThisRuleMergeDlg and its file paths must be set before this form is
            // built.
            label1.Text = String.Format("You are about to merge {0} to {1} file.  Duplicate entries, if encountered, will be overwritten.\n\nThe following rules will be merged:",
                GetFileName(RuleMergeDlg.ThisRuleMergeDlg.SourceFile), GetFileName(RuleMergeDlg.ThisRuleMergeDlg.TargetFile));
        }

        #region Properties

        /// <summary>
        /// Setter/Getter for StaticCallbacks.
        /// </summary>
        public static IUGSStaticCallbacks UGSStaticCallbacks
        {
            // The value is static, so it is shared by every instance of this dialog.
            get { return RuleMergeConfirm.m_StaticCallbacks; }
            set { RuleMergeConfirm.m_StaticCallbacks = value; }
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Event Handler for Help button click.
        /// </summary>
        /// <param name="sender">Event Source</param>
        /// <param name="e">EventArgs</param>
        private void m_buttonHelp_Click(object sender, EventArgs e)
        {
            if (RuleMergeConfirm.m_StaticCallbacks != null)
                RuleMergeConfirm.m_StaticCallbacks.OnCommandHelp((UInt32)(BrivoLor.HelpMenuCommands.RMMHelp));
        }

        /// <summary>
        /// Event Handler for Back button click.
        /// </summary>
        /// <param name="sender">Event source.</param>
        /// <param name="e">Event Information.</param>
        private void m_buttonBack_Click(object sender, EventArgs e)
        {
            // Back is reported as Ignore, so the caller can tell it apart from OK (Merge) and
            // Cancel. Setting DialogResult closes a modal form.
            DialogResult = DialogResult.Ignore;
        }

        /// <summary>
        /// Event handler for the Merge button click.
        /// </summary>
        /// <param name="sender">Event source.</param>
        /// <param name="e">Event Information.</param>
        private void m_buttonMerge_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK; 
        }

        /// <summary>
        /// Event Handler for Cancel button click
        /// </summary>
        /// <param name="sender">Event source.</param>
        /// <param name="e">Event information.</param>
        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Event handler for the Rule Merge Confirm Form Load
        /// </summary>
        /// <param name="sender">Event source.</param>
        /// <param name="e">Event information.</param>
        private void RuleMergeConfirm_Load(object sender, EventArgs e)
        {
            TreeView treeView = RuleMergeDlg.ThisRuleMergeDlg.GetTreeView;

            // Load selected rules into Merged Rules
            Int32 nodeCount = 0;
            for (Int32 i = 0; i < m_tableNamesCount; i++)
            {
                // The loop reads entry i + 1, so the first enum entry is never listed, and
                // LFVoltAlert is left out as well, and AutoStar too when the merge dialog left it
                // out. nodeCount grows only for tables that get added, so the source tree under
                // Nodes[0] must hold its table nodes in this same enum order.
                if ((RuleManager.ThisRulebookManager.AutoStarPermission || (i + 1) != 1)
                    && (TableNames)Enum.GetValues(typeof(TableNames)).GetValue(i + 1) != TableNames.LFVoltAlert)
                {
                    // Set table name of TreeViewNode
                    String nodeValue = Enum.GetValues(typeof(TableNames)).GetValue(i + 1).ToString();
                    if (nodeValue == "AutoStar")
                    {
                        nodeValue = "Star Auto";
                    }

                    // Every table heading goes into both trees, even when empty, so that index
                    // nodeCount points to the same table in the source tree and in both new trees.
                    // Empty headings are removed afterwards.
                    m_treeViewMerged.Nodes.Add(new TreeNode(nodeValue));
                    m_treeViewNotMerged.Nodes.Add(new TreeNode(nodeValue));

                    // Load selected rules
                    for (Int32 j = 0; j < treeView.Nodes[0].Nodes[nodeCount].Nodes.Count; j++)
                    {
                        // Checked rules are listed as merged and unchecked ones as not merged, so
                        // each rule appears in exactly one of the two trees.
                        if (treeView.Nodes[0].Nodes[nodeCount].Nodes[j].Checked == true)
                        {
                            m_treeViewMerged.Nodes[nodeCount].Nodes.Add(new TreeNode(treeView.Nodes[0].Nodes[nodeCount].Nodes[j].Text));
                        }
                        else
                        {
                            m_treeViewNotMerged.Nodes[nodeCount].Nodes.Add(new TreeNode(treeView.Nodes[0].Nodes[nodeCount].Nodes[j].Text));
                        }
                    }

                    nodeCount++;
                }
            }

            RemoveEmptyNode(m_treeViewMerged);
            RemoveEmptyNode(m_treeViewNotMerged);
            if (m_treeViewMerged != null)
            {
                m_treeViewMerged.ExpandAll();
            }
            if (m_treeViewNotMerged != null)
            {
                m_treeViewNotMerged.ExpandAll();
            }
        }

        /// <summary>
        /// Remove TreeViewNode with no children.
        /// </summary>
        /// <param name="removeNode">TreeView to remove nodes from.</param>
        private void RemoveEmptyNode(TreeView removeNode)
        {
            // The loop walks backwards so that removing a node does not shift the indices of nodes
            // still to be visited.
            for (Int32 i = removeNode.Nodes.Count - 1; i >= 0; i--)
            {
                if (removeNode.Nodes[i].Nodes.Count == 0)
                {
                    removeNode.Nodes[i].Remove();
                }
            }
        }

        /// <summary>
        /// Get the file name from a full path.
        /// </summary>
        /// <param name="fileName">File_Name</param>
        private string GetFileName(string fileName)
        {
            // Only the part after the last backslash is kept. A path with no backslash comes back
            // whole, and a path ending in a backslash gives an empty name.
            String[] splitText = fileName.Split('\\');
            return splitText[splitText.Length - 1];
        }
        #endregion

        #region Form Helper

        private void control_Enter(object sender, EventArgs e)
        {
            // notify UGS of the control entered using the help text associated with the control
            Control control = sender as Control;
            // Callbacks may not be set yet. The status text comes from the control's
            // AccessibleDescription.
            if (RuleMergeConfirm.m_StaticCallbacks != null && control != null)
            {
                RuleMergeConfirm.m_StaticCallbacks.UpdateStatusText(control.AccessibleDescription);
            }
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RuleMergeConfirm));
            this.label1 = new System.Windows.Forms.Label();
            this.m_treeViewMerged = new System.Windows.Forms.TreeView();
            this.m_treeViewNotMerged = new System.Windows.Forms.TreeView();
            this.label2 = new System.Windows.Forms.Label();
            this.m_buttonHelp = new System.Windows.Forms.Button();
            this.m_buttonBack = new System.Windows.Forms.Button();
            this.m_buttonMerge = new System.Windows.Forms.Button();
            this.m_buttonCancel = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // m_treeViewMerged
            // 
            resources.ApplyResources(this.m_treeViewMerged, "m_treeViewMerged");
            this.m_treeViewMerged.Name = "m_treeViewMerged";
            this.m_treeViewMerged.Enter += new System.EventHandler(this.control_Enter);
            // 
            // m_treeViewNotMerged
            // 
            resources.ApplyResources(this.m_treeViewNotMerged, "m_treeViewNotMerged");
            this.m_treeViewNotMerged.Name = "m_treeViewNotMerged";
            this.m_treeViewNotMerged.Enter += new System.EventHandler(this.control_Enter);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // m_buttonHelp
            // 
            resources.ApplyResources(this.m_buttonHelp, "m_buttonHelp");
            this.m_buttonHelp.Name = "m_buttonHelp";
            this.m_buttonHelp.UseVisualStyleBackColor = true;
            this.m_buttonHelp.Click += new System.EventHandler(this.m_buttonHelp_Click);
            this.m_buttonHelp.Enter += new System.EventHandler(this.control_Enter);
            // 
            // m_buttonBack
            // 
            resources.ApplyResources(this.m_buttonBack, "m_buttonBack");
            this.m_buttonBack.Name = "m_buttonBack";
            this.m_buttonBack.UseVisualStyleBackColor = true;
            this.m_buttonBack.Click += new System.EventHandler(this.m_buttonBack_Click);
            this.m_buttonBack.Enter += new System.EventHandler(this.control_Enter);
            // 
            // m_buttonMerge
            // 
            resources.ApplyResources(this.m_buttonMerge, "m_buttonMerge");
            this.m_buttonMerge.Name = "m_buttonMerge";
            this.m_buttonMerge.UseVisualStyleBackColor = true;
            this.m_buttonMerge.Click += new System.EventHandler(this.m_buttonMerge_Click);
            this.m_buttonMerge.Enter += new System.EventHandler(this.control_Enter);
            // 
            // m_buttonCancel
            // 
            resources.ApplyResources(this.m_buttonCancel, "m_buttonCancel");
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            this.m_buttonCancel.Enter += new System.EventHandler(this.control_Enter);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // RuleMergeConfirm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label3);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonMerge);
            this.Controls.Add(this.m_buttonBack);
            this.Controls.Add(this.m_buttonHelp);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.m_treeViewNotMerged);
            this.Controls.Add(this.m_treeViewMerged);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "RuleMergeConfirm";
            this.ShowIcon = false;
            this.Load += new System.EventHandler(this.RuleMergeConfirm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
