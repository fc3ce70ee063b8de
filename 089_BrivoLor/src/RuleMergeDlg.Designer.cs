namespace BrivoLor
{
    using System;
    using System.Collections.Generic;
    using System.Data.SqlServerCe;
    using System.Drawing;
    using System.Windows.Forms;
    using System.ComponentModel;


partial class RuleMergeDlg
{
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RuleMergeDlg));
            this.m_buttonCancel = new System.Windows.Forms.Button();
            this.m_buttonNext = new System.Windows.Forms.Button();
            this.m_buttonHelp = new System.Windows.Forms.Button();
            this.m_labelWarn = new System.Windows.Forms.Label();
            this.m_treeView = new System.Windows.Forms.TreeView();
            this.m_checkToProject = new System.Windows.Forms.CheckBox();
            this.m_buttonDown = new System.Windows.Forms.Button();
            this.m_buttonDir = new System.Windows.Forms.Button();
            this.m_comboDown = new System.Windows.Forms.ComboBox();
            this.m_buttonTop = new System.Windows.Forms.Button();
            this.m_comboTop = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // m_buttonCancel
            // 
            resources.ApplyResources(this.m_buttonCancel, "m_buttonCancel");
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Enter += new System.EventHandler(this.control_Enter);
            // 
            // m_buttonNext
            // 
            resources.ApplyResources(this.m_buttonNext, "m_buttonNext");
            this.m_buttonNext.Name = "m_buttonNext";
            this.m_buttonNext.UseVisualStyleBackColor = true;
            this.m_buttonNext.Click += new System.EventHandler(this.m_buttonNext_Click);
            this.m_buttonNext.Enter += new System.EventHandler(this.control_Enter);
            // 
            // m_buttonHelp
            // 
            resources.ApplyResources(this.m_buttonHelp, "m_buttonHelp");
            this.m_buttonHelp.Name = "m_buttonHelp";
            this.m_buttonHelp.UseVisualStyleBackColor = true;
            this.m_buttonHelp.Click += new System.EventHandler(this.m_buttonHelp_Click);
            this.m_buttonHelp.Enter += new System.EventHandler(this.control_Enter);
            // 
            // m_labelWarn
            // 
            resources.ApplyResources(this.m_labelWarn, "m_labelWarn");
            this.m_labelWarn.Name = "m_labelWarn";
            // 
            // m_treeView
            // 
            resources.ApplyResources(this.m_treeView, "m_treeView");
            this.m_treeView.Name = "m_treeView";
            this.m_treeView.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            ((System.Windows.Forms.TreeNode)(resources.GetObject("m_treeView.Nodes")))});
            this.m_treeView.Enter += new System.EventHandler(this.control_Enter);
            this.m_treeView.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.m_treeView_NodeMouseClick);
            // 
            // m_checkToProject
            // 
            resources.ApplyResources(this.m_checkToProject, "m_checkToProject");
            this.m_checkToProject.Name = "m_checkToProject";
            this.m_checkToProject.UseVisualStyleBackColor = true;
            this.m_checkToProject.Enter += new System.EventHandler(this.control_Enter);
            // 
            // m_buttonDown
            // 
            resources.ApplyResources(this.m_buttonDown, "m_buttonDown");
            this.m_buttonDown.Name = "m_buttonDown";
            this.m_buttonDown.UseVisualStyleBackColor = true;
            this.m_buttonDown.Click += new System.EventHandler(this.m_buttonDown_Click);
            this.m_buttonDown.Enter += new System.EventHandler(this.control_Enter);
            // 
            // m_buttonDir
            // 
            resources.ApplyResources(this.m_buttonDir, "m_buttonDir");
            this.m_buttonDir.Name = "m_buttonDir";
            this.m_buttonDir.UseVisualStyleBackColor = true;
            this.m_buttonDir.Click += new System.EventHandler(this.m_buttonDir_Click);
            this.m_buttonDir.Enter += new System.EventHandler(this.control_Enter);
            // 
            // m_comboDown
            // 
            resources.ApplyResources(this.m_comboDown, "m_comboDown");
            this.m_comboDown.FormattingEnabled = true;
            this.m_comboDown.Name = "m_comboDown";
            this.m_comboDown.SelectedIndexChanged += new System.EventHandler(this.m_comboDown_SelectedIndexChanged);
            this.m_comboDown.Enter += new System.EventHandler(this.control_Enter);
            // 
            // m_buttonTop
            // 
            resources.ApplyResources(this.m_buttonTop, "m_buttonTop");
            this.m_buttonTop.Name = "m_buttonTop";
            this.m_buttonTop.UseVisualStyleBackColor = true;
            this.m_buttonTop.Click += new System.EventHandler(this.m_buttonTop_Click);
            this.m_buttonTop.Enter += new System.EventHandler(this.control_Enter);
            // 
            // m_comboTop
            // 
            resources.ApplyResources(this.m_comboTop, "m_comboTop");
            this.m_comboTop.FormattingEnabled = true;
            this.m_comboTop.Name = "m_comboTop";
            this.m_comboTop.SelectedIndexChanged += new System.EventHandler(this.m_comboTop_SelectedIndexChanged);
            this.m_comboTop.Enter += new System.EventHandler(this.control_Enter);
            // 
            // RuleMergeDlg
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonNext);
            this.Controls.Add(this.m_buttonHelp);
            this.Controls.Add(this.m_labelWarn);
            this.Controls.Add(this.m_treeView);
            this.Controls.Add(this.m_checkToProject);
            this.Controls.Add(this.m_buttonDown);
            this.Controls.Add(this.m_buttonDir);
            this.Controls.Add(this.m_comboDown);
            this.Controls.Add(this.m_buttonTop);
            this.Controls.Add(this.m_comboTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RuleMergeDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.RuleMergeDlg_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
    }

    #endregion

    private System.Windows.Forms.Button m_buttonCancel;
    private System.Windows.Forms.Button m_buttonNext;
    private System.Windows.Forms.Button m_buttonHelp;
    private System.Windows.Forms.Label m_labelWarn;
    private System.Windows.Forms.TreeView m_treeView;
    private System.Windows.Forms.CheckBox m_checkToProject;
    private System.Windows.Forms.Button m_buttonDown;
    private System.Windows.Forms.Button m_buttonDir;
    private System.Windows.Forms.ComboBox m_comboDown;
    private System.Windows.Forms.Button m_buttonTop;
    private System.Windows.Forms.ComboBox m_comboTop;
}
}
