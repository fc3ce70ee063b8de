namespace BrivoLor
{
    partial class RuleQuickPick
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RuleQuickPick));
            this.m_textEditedTime = new System.Windows.Forms.TextBox();
            this.m_textDescrip = new System.Windows.Forms.TextBox();
            this.m_labelDescrip = new System.Windows.Forms.Label();
            this.m_labelEditedTime = new System.Windows.Forms.Label();
            this.m_textEditedBy = new System.Windows.Forms.TextBox();
            this.m_buttonView = new System.Windows.Forms.Button();
            this.m_groupRule = new System.Windows.Forms.GroupBox();
            this.m_groupLockedBy = new System.Windows.Forms.GroupBox();
            this.m_textLockedTime = new System.Windows.Forms.TextBox();
            this.m_labelLockedTime = new System.Windows.Forms.Label();
            this.m_textLockedBy = new System.Windows.Forms.TextBox();
            this.m_labelLockedBy = new System.Windows.Forms.Label();
            this.m_groupCheckedBy = new System.Windows.Forms.GroupBox();
            this.m_textCheckedTime = new System.Windows.Forms.TextBox();
            this.m_labelCheckedTime = new System.Windows.Forms.Label();
            this.m_textCheckedBy = new System.Windows.Forms.TextBox();
            this.m_labelCheckedBy = new System.Windows.Forms.Label();
            this.m_groupEditedBy = new System.Windows.Forms.GroupBox();
            this.m_labelEditBy = new System.Windows.Forms.Label();
            this.m_textRef = new System.Windows.Forms.TextBox();
            this.m_labelRef = new System.Windows.Forms.Label();
            this.m_dataGridViewRule = new System.Windows.Forms.DataGridView();
            this.m_KGUID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_lock = new System.Windows.Forms.DataGridViewImageColumn();
            this.m_name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_used = new System.Windows.Forms.DataGridViewImageColumn();
            this.m_buttonHelp = new System.Windows.Forms.Button();
            this.m_buttonOk = new System.Windows.Forms.Button();
            this.m_buttonNone = new System.Windows.Forms.Button();
            this.m_buttonCancel = new System.Windows.Forms.Button();
            this.m_groupRule.SuspendLayout();
            this.m_groupLockedBy.SuspendLayout();
            this.m_groupCheckedBy.SuspendLayout();
            this.m_groupEditedBy.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewRule)).BeginInit();
            this.SuspendLayout();
            // 
            // m_textEditedTime
            // 
            resources.ApplyResources(this.m_textEditedTime, "m_textEditedTime");
            this.m_textEditedTime.Name = "m_textEditedTime";
            this.m_textEditedTime.ReadOnly = true;
            // 
            // m_textDescrip
            // 
            resources.ApplyResources(this.m_textDescrip, "m_textDescrip");
            this.m_textDescrip.Name = "m_textDescrip";
            this.m_textDescrip.ReadOnly = true;
            // 
            // m_labelDescrip
            // 
            resources.ApplyResources(this.m_labelDescrip, "m_labelDescrip");
            this.m_labelDescrip.Name = "m_labelDescrip";
            // 
            // m_labelEditedTime
            // 
            resources.ApplyResources(this.m_labelEditedTime, "m_labelEditedTime");
            this.m_labelEditedTime.Name = "m_labelEditedTime";
            // 
            // m_textEditedBy
            // 
            resources.ApplyResources(this.m_textEditedBy, "m_textEditedBy");
            this.m_textEditedBy.Name = "m_textEditedBy";
            this.m_textEditedBy.ReadOnly = true;
            // 
            // m_buttonView
            // 
            resources.ApplyResources(this.m_buttonView, "m_buttonView");
            this.m_buttonView.Name = "m_buttonView";
            this.m_buttonView.UseVisualStyleBackColor = true;
            this.m_buttonView.Click += new System.EventHandler(this.buttonView_Click);
            // 
            // m_groupRule
            // 
            this.m_groupRule.Controls.Add(this.m_groupLockedBy);
            this.m_groupRule.Controls.Add(this.m_groupCheckedBy);
            this.m_groupRule.Controls.Add(this.m_groupEditedBy);
            this.m_groupRule.Controls.Add(this.m_buttonView);
            this.m_groupRule.Controls.Add(this.m_textDescrip);
            this.m_groupRule.Controls.Add(this.m_labelDescrip);
            this.m_groupRule.Controls.Add(this.m_textRef);
            this.m_groupRule.Controls.Add(this.m_labelRef);
            this.m_groupRule.Controls.Add(this.m_dataGridViewRule);
            resources.ApplyResources(this.m_groupRule, "m_groupRule");
            this.m_groupRule.Name = "m_groupRule";
            this.m_groupRule.TabStop = false;
            // 
            // m_groupLockedBy
            // 
            this.m_groupLockedBy.Controls.Add(this.m_textLockedTime);
            this.m_groupLockedBy.Controls.Add(this.m_labelLockedTime);
            this.m_groupLockedBy.Controls.Add(this.m_textLockedBy);
            this.m_groupLockedBy.Controls.Add(this.m_labelLockedBy);
            resources.ApplyResources(this.m_groupLockedBy, "m_groupLockedBy");
            this.m_groupLockedBy.Name = "m_groupLockedBy";
            this.m_groupLockedBy.TabStop = false;
            // 
            // m_textLockedTime
            // 
            resources.ApplyResources(this.m_textLockedTime, "m_textLockedTime");
            this.m_textLockedTime.Name = "m_textLockedTime";
            this.m_textLockedTime.ReadOnly = true;
            // 
            // m_labelLockedTime
            // 
            resources.ApplyResources(this.m_labelLockedTime, "m_labelLockedTime");
            this.m_labelLockedTime.Name = "m_labelLockedTime";
            // 
            // m_textLockedBy
            // 
            resources.ApplyResources(this.m_textLockedBy, "m_textLockedBy");
            this.m_textLockedBy.Name = "m_textLockedBy";
            this.m_textLockedBy.ReadOnly = true;
            // 
            // m_labelLockedBy
            // 
            resources.ApplyResources(this.m_labelLockedBy, "m_labelLockedBy");
            this.m_labelLockedBy.Name = "m_labelLockedBy";
            // 
            // m_groupCheckedBy
            // 
            this.m_groupCheckedBy.Controls.Add(this.m_textCheckedTime);
            this.m_groupCheckedBy.Controls.Add(this.m_labelCheckedTime);
            this.m_groupCheckedBy.Controls.Add(this.m_textCheckedBy);
            this.m_groupCheckedBy.Controls.Add(this.m_labelCheckedBy);
            resources.ApplyResources(this.m_groupCheckedBy, "m_groupCheckedBy");
            this.m_groupCheckedBy.Name = "m_groupCheckedBy";
            this.m_groupCheckedBy.TabStop = false;
            // 
            // m_textCheckedTime
            // 
            resources.ApplyResources(this.m_textCheckedTime, "m_textCheckedTime");
            this.m_textCheckedTime.Name = "m_textCheckedTime";
            this.m_textCheckedTime.ReadOnly = true;
            // 
            // m_labelCheckedTime
            // 
            resources.ApplyResources(this.m_labelCheckedTime, "m_labelCheckedTime");
            this.m_labelCheckedTime.Name = "m_labelCheckedTime";
            // 
            // m_textCheckedBy
            // 
            resources.ApplyResources(this.m_textCheckedBy, "m_textCheckedBy");
            this.m_textCheckedBy.Name = "m_textCheckedBy";
            this.m_textCheckedBy.ReadOnly = true;
            // 
            // m_labelCheckedBy
            // 
            resources.ApplyResources(this.m_labelCheckedBy, "m_labelCheckedBy");
            this.m_labelCheckedBy.Name = "m_labelCheckedBy";
            // 
            // m_groupEditedBy
            // 
            this.m_groupEditedBy.Controls.Add(this.m_textEditedTime);
            this.m_groupEditedBy.Controls.Add(this.m_labelEditedTime);
            this.m_groupEditedBy.Controls.Add(this.m_textEditedBy);
            this.m_groupEditedBy.Controls.Add(this.m_labelEditBy);
            resources.ApplyResources(this.m_groupEditedBy, "m_groupEditedBy");
            this.m_groupEditedBy.Name = "m_groupEditedBy";
            this.m_groupEditedBy.TabStop = false;
            // 
            // m_labelEditBy
            // 
            resources.ApplyResources(this.m_labelEditBy, "m_labelEditBy");
            this.m_labelEditBy.Name = "m_labelEditBy";
            // 
            // m_textRef
            // 
            resources.ApplyResources(this.m_textRef, "m_textRef");
            this.m_textRef.Name = "m_textRef";
            this.m_textRef.ReadOnly = true;
            // 
            // m_labelRef
            // 
            resources.ApplyResources(this.m_labelRef, "m_labelRef");
            this.m_labelRef.Name = "m_labelRef";
            // 
            // m_dataGridViewRule
            // 
            this.m_dataGridViewRule.AllowUserToAddRows = false;
            this.m_dataGridViewRule.AllowUserToDeleteRows = false;
            this.m_dataGridViewRule.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dataGridViewRule.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_KGUID,
            this.m_lock,
            this.m_name,
            this.m_used});
            resources.ApplyResources(this.m_dataGridViewRule, "m_dataGridViewRule");
            this.m_dataGridViewRule.MultiSelect = false;
            this.m_dataGridViewRule.Name = "m_dataGridViewRule";
            this.m_dataGridViewRule.ReadOnly = true;
            this.m_dataGridViewRule.RowHeadersVisible = false;
            this.m_dataGridViewRule.SelectionChanged += new System.EventHandler(this.dataGridViewRule_SelectionChanged);
            // 
            // m_KGUID
            // 
            resources.ApplyResources(this.m_KGUID, "m_KGUID");
            this.m_KGUID.MaxInputLength = 36;
            this.m_KGUID.Name = "m_KGUID";
            this.m_KGUID.ReadOnly = true;
            this.m_KGUID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // m_lock
            // 
            resources.ApplyResources(this.m_lock, "m_lock");
            this.m_lock.Name = "m_lock";
            this.m_lock.ReadOnly = true;
            // 
            // m_name
            // 
            resources.ApplyResources(this.m_name, "m_name");
            this.m_name.MaxInputLength = 255;
            this.m_name.Name = "m_name";
            this.m_name.ReadOnly = true;
            // 
            // m_used
            // 
            resources.ApplyResources(this.m_used, "m_used");
            this.m_used.Name = "m_used";
            this.m_used.ReadOnly = true;
            // 
            // m_buttonHelp
            // 
            resources.ApplyResources(this.m_buttonHelp, "m_buttonHelp");
            this.m_buttonHelp.Name = "m_buttonHelp";
            this.m_buttonHelp.UseVisualStyleBackColor = true;
            // 
            // m_buttonOk
            // 
            this.m_buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.m_buttonOk, "m_buttonOk");
            this.m_buttonOk.Name = "m_buttonOk";
            this.m_buttonOk.UseVisualStyleBackColor = true;
            // 
            // m_buttonNone
            // 
            this.m_buttonNone.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.m_buttonNone, "m_buttonNone");
            this.m_buttonNone.Name = "m_buttonNone";
            this.m_buttonNone.UseVisualStyleBackColor = true;
            this.m_buttonNone.Click += new System.EventHandler(this.buttonNone_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.m_buttonCancel, "m_buttonCancel");
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            // 
            // RuleQuickPick
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonNone);
            this.Controls.Add(this.m_groupRule);
            this.Controls.Add(this.m_buttonHelp);
            this.Controls.Add(this.m_buttonOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RuleQuickPick";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.RuleQuickPick_Load);
            this.m_groupRule.ResumeLayout(false);
            this.m_groupRule.PerformLayout();
            this.m_groupLockedBy.ResumeLayout(false);
            this.m_groupLockedBy.PerformLayout();
            this.m_groupCheckedBy.ResumeLayout(false);
            this.m_groupCheckedBy.PerformLayout();
            this.m_groupEditedBy.ResumeLayout(false);
            this.m_groupEditedBy.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewRule)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TextBox m_textEditedTime;
        private System.Windows.Forms.TextBox m_textDescrip;
        private System.Windows.Forms.Label m_labelDescrip;
        private System.Windows.Forms.Label m_labelEditedTime;
        private System.Windows.Forms.TextBox m_textEditedBy;
        private System.Windows.Forms.Button m_buttonView;
        private System.Windows.Forms.GroupBox m_groupRule;
        private System.Windows.Forms.GroupBox m_groupLockedBy;
        private System.Windows.Forms.TextBox m_textLockedTime;
        private System.Windows.Forms.Label m_labelLockedTime;
        private System.Windows.Forms.TextBox m_textLockedBy;
        private System.Windows.Forms.Label m_labelLockedBy;
        private System.Windows.Forms.GroupBox m_groupCheckedBy;
        private System.Windows.Forms.TextBox m_textCheckedTime;
        private System.Windows.Forms.Label m_labelCheckedTime;
        private System.Windows.Forms.TextBox m_textCheckedBy;
        private System.Windows.Forms.Label m_labelCheckedBy;
        private System.Windows.Forms.GroupBox m_groupEditedBy;
        private System.Windows.Forms.Label m_labelEditBy;
        private System.Windows.Forms.TextBox m_textRef;
        private System.Windows.Forms.Label m_labelRef;
        private System.Windows.Forms.DataGridView m_dataGridViewRule;
        private System.Windows.Forms.Button m_buttonHelp;
        private System.Windows.Forms.Button m_buttonOk;
        private System.Windows.Forms.Button m_buttonNone;
        private System.Windows.Forms.Button m_buttonCancel;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_KGUID;
        private System.Windows.Forms.DataGridViewImageColumn m_lock;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_name;
        private System.Windows.Forms.DataGridViewImageColumn m_used;
    }
}
