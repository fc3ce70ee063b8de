namespace BrivoLor
{
	partial class RuleSelectView
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose (bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose ();
			}
			base.Dispose (disposing);
		}

		private void InitializeComponent ()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager (typeof (RuleSelectView));
			this.m_groupRule = new System.Windows.Forms.GroupBox ();
			this.m_groupLockedBy = new System.Windows.Forms.GroupBox ();
			this.m_textLockedTime = new System.Windows.Forms.TextBox ();
			this.m_labelLockedTime = new System.Windows.Forms.Label ();
			this.m_textLockedBy = new System.Windows.Forms.TextBox ();
			this.m_labelLockedBy = new System.Windows.Forms.Label ();
			this.m_groupCheckedBy = new System.Windows.Forms.GroupBox ();
			this.m_textCheckedTime = new System.Windows.Forms.TextBox ();
			this.m_labelCheckedTime = new System.Windows.Forms.Label ();
			this.m_textCheckedBy = new System.Windows.Forms.TextBox ();
			this.m_labelCheckedBy = new System.Windows.Forms.Label ();
			this.m_groupEditedBy = new System.Windows.Forms.GroupBox ();
			this.m_textEditedTime = new System.Windows.Forms.TextBox ();
			this.m_labelEditedTime = new System.Windows.Forms.Label ();
			this.m_textEditedBy = new System.Windows.Forms.TextBox ();
			this.m_labelEditBy = new System.Windows.Forms.Label ();
			this.m_buttonCopy = new System.Windows.Forms.Button ();
			this.m_buttonDelete = new System.Windows.Forms.Button ();
			this.m_buttonAdd = new System.Windows.Forms.Button ();
			this.m_buttonEdit = new System.Windows.Forms.Button ();
			this.m_textDescrip = new System.Windows.Forms.TextBox ();
			this.m_labelDescrip = new System.Windows.Forms.Label ();
			this.m_textRef = new System.Windows.Forms.TextBox ();
			this.m_labelRef = new System.Windows.Forms.Label ();
			this.m_dataGridViewRule = new System.Windows.Forms.DataGridView ();
			this.m_buttonHelp = new System.Windows.Forms.Button ();
			this.m_buttonClose = new System.Windows.Forms.Button ();
			this.m_KGUID = new System.Windows.Forms.DataGridViewTextBoxColumn ();
			this.m_lock = new System.Windows.Forms.DataGridViewImageColumn ();
			this.m_name = new System.Windows.Forms.DataGridViewTextBoxColumn ();
			this.m_used = new System.Windows.Forms.DataGridViewImageColumn ();
			this.m_groupRule.SuspendLayout ();
			this.m_groupLockedBy.SuspendLayout ();
			this.m_groupCheckedBy.SuspendLayout ();
			this.m_groupEditedBy.SuspendLayout ();
			((System.ComponentModel.ISupportInitialize) (this.m_dataGridViewRule)).BeginInit ();
			this.SuspendLayout ();
			// 
			// m_groupRule
			// 
			this.m_groupRule.Controls.Add (this.m_groupLockedBy);
			this.m_groupRule.Controls.Add (this.m_groupCheckedBy);
			this.m_groupRule.Controls.Add (this.m_groupEditedBy);
			this.m_groupRule.Controls.Add (this.m_buttonCopy);
			this.m_groupRule.Controls.Add (this.m_buttonDelete);
			this.m_groupRule.Controls.Add (this.m_buttonAdd);
			this.m_groupRule.Controls.Add (this.m_buttonEdit);
			this.m_groupRule.Controls.Add (this.m_textDescrip);
			this.m_groupRule.Controls.Add (this.m_labelDescrip);
			this.m_groupRule.Controls.Add (this.m_textRef);
			this.m_groupRule.Controls.Add (this.m_labelRef);
			this.m_groupRule.Controls.Add (this.m_dataGridViewRule);
			resources.ApplyResources (this.m_groupRule, "m_groupRule");
			this.m_groupRule.Name = "m_groupRule";
			this.m_groupRule.TabStop = false;
			// 
			// m_groupLockedBy
			// 
			this.m_groupLockedBy.Controls.Add (this.m_textLockedTime);
			this.m_groupLockedBy.Controls.Add (this.m_labelLockedTime);
			this.m_groupLockedBy.Controls.Add (this.m_textLockedBy);
			this.m_groupLockedBy.Controls.Add (this.m_labelLockedBy);
			resources.ApplyResources (this.m_groupLockedBy, "m_groupLockedBy");
			this.m_groupLockedBy.Name = "m_groupLockedBy";
			this.m_groupLockedBy.TabStop = false;
			// 
			// m_textLockedTime
			// 
			resources.ApplyResources (this.m_textLockedTime, "m_textLockedTime");
			this.m_textLockedTime.Name = "m_textLockedTime";
			this.m_textLockedTime.ReadOnly = true;
			this.m_textLockedTime.Enter += new System.EventHandler (this.control_Enter);
			this.m_textLockedTime.Leave += new System.EventHandler (this.control_Leave);
			this.m_textLockedTime.AccessibleDescription = "Date this rule was locked";
			// 
			// m_labelLockedTime
			// 
			resources.ApplyResources (this.m_labelLockedTime, "m_labelLockedTime");
			this.m_labelLockedTime.Name = "m_labelLockedTime";
			// 
			// m_textLockedBy
			// 
			resources.ApplyResources (this.m_textLockedBy, "m_textLockedBy");
			this.m_textLockedBy.Name = "m_textLockedBy";
			this.m_textLockedBy.ReadOnly = true;
			this.m_textLockedBy.Enter += new System.EventHandler (this.control_Enter);
			this.m_textLockedBy.Leave += new System.EventHandler (this.control_Leave);
			this.m_textLockedBy.AccessibleDescription = "Username of the last person to lock this rule";
			// 
			// m_labelLockedBy
			// 
			resources.ApplyResources (this.m_labelLockedBy, "m_labelLockedBy");
			this.m_labelLockedBy.Name = "m_labelLockedBy";
			// 
			// m_groupCheckedBy
			// 
			this.m_groupCheckedBy.Controls.Add (this.m_textCheckedTime);
			this.m_groupCheckedBy.Controls.Add (this.m_labelCheckedTime);
			this.m_groupCheckedBy.Controls.Add (this.m_textCheckedBy);
			this.m_groupCheckedBy.Controls.Add (this.m_labelCheckedBy);
			resources.ApplyResources (this.m_groupCheckedBy, "m_groupCheckedBy");
			this.m_groupCheckedBy.Name = "m_groupCheckedBy";
			this.m_groupCheckedBy.TabStop = false;
			// 
			// m_textCheckedTime
			// 
			resources.ApplyResources (this.m_textCheckedTime, "m_textCheckedTime");
			this.m_textCheckedTime.Name = "m_textCheckedTime";
			this.m_textCheckedTime.ReadOnly = true;
			this.m_textCheckedTime.Enter += new System.EventHandler (this.control_Enter);
			this.m_textCheckedTime.Leave += new System.EventHandler (this.control_Leave);
			this.m_textCheckedTime.AccessibleDescription = "Date this rule was checked";
			// 
			// m_labelCheckedTime
			// 
			resources.ApplyResources (this.m_labelCheckedTime, "m_labelCheckedTime");
			this.m_labelCheckedTime.Name = "m_labelCheckedTime";
			// 
			// m_textCheckedBy
			// 
			resources.ApplyResources (this.m_textCheckedBy, "m_textCheckedBy");
			this.m_textCheckedBy.Name = "m_textCheckedBy";
			this.m_textCheckedBy.ReadOnly = true;
			this.m_textCheckedBy.Enter += new System.EventHandler (this.control_Enter);
			this.m_textCheckedBy.Leave += new System.EventHandler (this.control_Leave);
			this.m_textCheckedBy.AccessibleDescription = "Username of the last person to check this rule";
			// 
			// m_labelCheckedBy
			// 
			resources.ApplyResources (this.m_labelCheckedBy, "m_labelCheckedBy");
			this.m_labelCheckedBy.Name = "m_labelCheckedBy";
			// 
			// m_groupEditedBy
			// 
			this.m_groupEditedBy.Controls.Add (this.m_textEditedTime);
			this.m_groupEditedBy.Controls.Add (this.m_labelEditedTime);
			this.m_groupEditedBy.Controls.Add (this.m_textEditedBy);
			this.m_groupEditedBy.Controls.Add (this.m_labelEditBy);
			resources.ApplyResources (this.m_groupEditedBy, "m_groupEditedBy");
			this.m_groupEditedBy.Name = "m_groupEditedBy";
			this.m_groupEditedBy.TabStop = false;
			// 
			// m_textEditedTime
			// 
			resources.ApplyResources (this.m_textEditedTime, "m_textEditedTime");
			this.m_textEditedTime.Name = "m_textEditedTime";
			this.m_textEditedTime.ReadOnly = true;
			this.m_textEditedTime.Enter += new System.EventHandler (this.control_Enter);
			this.m_textEditedTime.Leave += new System.EventHandler (this.control_Leave);
			this.m_textEditedTime.AccessibleDescription = "Date this rule was edited";
			// 
			// m_labelEditedTime
			// 
			resources.ApplyResources (this.m_labelEditedTime, "m_labelEditedTime");
			this.m_labelEditedTime.Name = "m_labelEditedTime";
			// 
			// m_textEditedBy
			// 
			resources.ApplyResources (this.m_textEditedBy, "m_textEditedBy");
			this.m_textEditedBy.Name = "m_textEditedBy";
			this.m_textEditedBy.ReadOnly = true;
			this.m_textEditedBy.Enter += new System.EventHandler (this.control_Enter);
			this.m_textEditedBy.Leave += new System.EventHandler (this.control_Leave);
			this.m_textEditedBy.AccessibleDescription = "Username of the last person to edit this rule";
			// 
			// m_labelEditBy
			// 
			resources.ApplyResources (this.m_labelEditBy, "m_labelEditBy");
			this.m_labelEditBy.Name = "m_labelEditBy";
			// 
			// m_buttonCopy
			// 
			resources.ApplyResources (this.m_buttonCopy, "m_buttonCopy");
			this.m_buttonCopy.Name = "m_buttonCopy";
			this.m_buttonCopy.UseVisualStyleBackColor = true;
			this.m_buttonCopy.Click += new System.EventHandler (this.OnRuleCopy);
			this.m_buttonCopy.Enter += new System.EventHandler (this.control_Enter);
			this.m_buttonCopy.Leave += new System.EventHandler (this.control_Leave);
			this.m_buttonCopy.MouseEnter += new System.EventHandler (this.control_Enter);
			this.m_buttonCopy.Leave += new System.EventHandler (this.control_Leave);
			this.m_buttonCopy.AccessibleDescription = "Copy the selected rule to a new rule";
			// 
			// m_buttonDelete
			// 
			resources.ApplyResources (this.m_buttonDelete, "m_buttonDelete");
			this.m_buttonDelete.Name = "m_buttonDelete";
			this.m_buttonDelete.UseVisualStyleBackColor = true;
			this.m_buttonDelete.Click += new System.EventHandler (this.OnRuleDelete);
			this.m_buttonDelete.Enter += new System.EventHandler (this.control_Enter);
			this.m_buttonDelete.Leave += new System.EventHandler (this.control_Leave);
			this.m_buttonDelete.MouseEnter += new System.EventHandler (this.control_Enter);
			this.m_buttonDelete.Leave += new System.EventHandler (this.control_Leave);
			this.m_buttonDelete.AccessibleDescription = "Delete the selected rule";
			// 
			// m_buttonAdd
			// 
			resources.ApplyResources (this.m_buttonAdd, "m_buttonAdd");
			this.m_buttonAdd.Name = "m_buttonAdd";
			this.m_buttonAdd.UseVisualStyleBackColor = true;
			this.m_buttonAdd.Click += new System.EventHandler (this.OnRuleAdd);
			this.m_buttonAdd.Enter += new System.EventHandler (this.control_Enter);
			this.m_buttonAdd.Leave += new System.EventHandler (this.control_Leave);
			this.m_buttonAdd.MouseEnter += new System.EventHandler (this.control_Enter);
			this.m_buttonAdd.Leave += new System.EventHandler (this.control_Leave);
			this.m_buttonAdd.AccessibleDescription = "Add a new rule";
			// 
			// m_buttonEdit
			// 
			resources.ApplyResources (this.m_buttonEdit, "m_buttonEdit");
			this.m_buttonEdit.Name = "m_buttonEdit";
			this.m_buttonEdit.UseVisualStyleBackColor = true;
			this.m_buttonEdit.Click += new System.EventHandler (this.OnRuleEdit);
			this.m_buttonEdit.Enter += new System.EventHandler (this.control_Enter);
			this.m_buttonEdit.Leave += new System.EventHandler (this.control_Leave);
			this.m_buttonEdit.MouseEnter += new System.EventHandler (this.control_Enter);
			this.m_buttonEdit.Leave += new System.EventHandler (this.control_Leave);
			this.m_buttonEdit.AccessibleDescription = "Edit the selected rule";
			// 
			// m_textDescrip
			// 
			resources.ApplyResources (this.m_textDescrip, "m_textDescrip");
			this.m_textDescrip.Name = "m_textDescrip";
			this.m_textDescrip.ReadOnly = true;
			this.m_textDescrip.Enter += new System.EventHandler (this.control_Enter);
			this.m_textDescrip.Leave += new System.EventHandler (this.control_Leave);
			this.m_textDescrip.AccessibleDescription = "Rule description";
			// 
			// m_labelDescrip
			// 
			resources.ApplyResources (this.m_labelDescrip, "m_labelDescrip");
			this.m_labelDescrip.Name = "m_labelDescrip";
			// 
			// m_textRef
			// 
			resources.ApplyResources (this.m_textRef, "m_textRef");
			this.m_textRef.Name = "m_textRef";
			this.m_textRef.ReadOnly = true;
			this.m_textRef.Enter += new System.EventHandler (this.control_Enter);
			this.m_textRef.Leave += new System.EventHandler (this.control_Leave);
			this.m_textRef.AccessibleDescription = "Rule reference";
			// 
			// m_labelRef
			// 
			resources.ApplyResources (this.m_labelRef, "m_labelRef");
			this.m_labelRef.Name = "m_labelRef";
			// 
			// m_dataGridViewRule
			// 
			this.m_dataGridViewRule.AllowUserToAddRows = false;
			this.m_dataGridViewRule.AllowUserToDeleteRows = false;
			this.m_dataGridViewRule.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.m_dataGridViewRule.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.m_dataGridViewRule.Columns.AddRange (new System.Windows.Forms.DataGridViewColumn[] {
			this.m_KGUID,
			this.m_lock,
			this.m_name,
			this.m_used});
			resources.ApplyResources (this.m_dataGridViewRule, "m_dataGridViewRule");
			this.m_dataGridViewRule.MultiSelect = false;
			this.m_dataGridViewRule.Name = "m_dataGridViewRule";
			this.m_dataGridViewRule.ReadOnly = true;
			this.m_dataGridViewRule.RowHeadersVisible = false;
			this.m_dataGridViewRule.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler (this.m_dataGridViewRule_CellClick);
			this.m_dataGridViewRule.SelectionChanged += new System.EventHandler (this.m_dataGridViewRule_SelectionChanged);
			// 
			// m_buttonHelp
			// 
			resources.ApplyResources (this.m_buttonHelp, "m_buttonHelp");
			this.m_buttonHelp.Name = "m_buttonHelp";
			this.m_buttonHelp.Tag = ID_HELP_RULEBOOK_UGS;
			this.m_buttonHelp.UseVisualStyleBackColor = true;
			this.m_buttonHelp.Click += new System.EventHandler (this.m_buttonHelp_Click);
			this.m_buttonHelp.Enter += new System.EventHandler (this.control_Enter);
			this.m_buttonHelp.Leave += new System.EventHandler (this.control_Leave);
			this.m_buttonHelp.MouseEnter += new System.EventHandler (this.control_Enter);
			this.m_buttonHelp.AccessibleDescription = "Click to activate the help file";
			// 
			// m_buttonClose
			// 
			resources.ApplyResources (this.m_buttonClose, "m_buttonClose");
			this.m_buttonClose.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.m_buttonClose.Name = "m_buttonClose";
			this.m_buttonClose.UseVisualStyleBackColor = true;
			this.m_buttonClose.Click += new System.EventHandler (this.OnRuleClose);
			this.m_buttonClose.Enter += new System.EventHandler (this.control_Enter);
			this.m_buttonClose.Leave += new System.EventHandler (this.control_Leave);
			this.m_buttonClose.MouseEnter += new System.EventHandler (this.control_Enter);
			this.m_buttonClose.AccessibleDescription = "Close the rule book and save all changes";
			// 
			// m_KGUID
			// 
			this.m_KGUID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			resources.ApplyResources (this.m_KGUID, "m_KGUID");
			this.m_KGUID.MaxInputLength = 36;
			this.m_KGUID.Name = "m_KGUID";
			this.m_KGUID.ReadOnly = true;
			this.m_KGUID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// m_lock
			// 
			this.m_lock.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			resources.ApplyResources (this.m_lock, "m_lock");
			this.m_lock.Name = "m_lock";
			this.m_lock.ReadOnly = true;
			// 
			// m_name
			// 
			this.m_name.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			resources.ApplyResources (this.m_name, "m_name");
			this.m_name.MaxInputLength = 255;
			this.m_name.Name = "m_name";
			this.m_name.ReadOnly = true;
			// 
			// m_used
			// 
			this.m_used.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			resources.ApplyResources (this.m_used, "m_used");
			this.m_used.Name = "m_used";
			this.m_used.ReadOnly = true;
			// 
			// RuleSelectView
			// 
			resources.ApplyResources (this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.m_buttonClose;
			this.Controls.Add (this.m_buttonClose);
			this.Controls.Add (this.m_buttonHelp);
			this.Controls.Add (this.m_groupRule);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "RuleSelectView";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Tag = ID_HELP_RULEBOOK_UGS;
			this.Load += new System.EventHandler (this.RuleSelectView_Load);
			this.m_groupRule.ResumeLayout (false);
			this.m_groupRule.PerformLayout ();
			this.m_groupLockedBy.ResumeLayout (false);
			this.m_groupLockedBy.PerformLayout ();
			this.m_groupCheckedBy.ResumeLayout (false);
			this.m_groupCheckedBy.PerformLayout ();
			this.m_groupEditedBy.ResumeLayout (false);
			this.m_groupEditedBy.PerformLayout ();
			((System.ComponentModel.ISupportInitialize) (this.m_dataGridViewRule)).EndInit ();
			this.ResumeLayout (false);

		}

		private System.Windows.Forms.GroupBox m_groupRule;
		private System.Windows.Forms.DataGridView m_dataGridViewRule;
		private System.Windows.Forms.TextBox m_textRef;
		private System.Windows.Forms.Label m_labelRef;
		private System.Windows.Forms.TextBox m_textDescrip;
		private System.Windows.Forms.Label m_labelDescrip;
		private System.Windows.Forms.Button m_buttonCopy;
		private System.Windows.Forms.Button m_buttonDelete;
		private System.Windows.Forms.Button m_buttonAdd;
		private System.Windows.Forms.Button m_buttonEdit;
		private System.Windows.Forms.GroupBox m_groupEditedBy;
		private System.Windows.Forms.Label m_labelEditBy;
		private System.Windows.Forms.TextBox m_textEditedBy;
		private System.Windows.Forms.TextBox m_textEditedTime;
		private System.Windows.Forms.Label m_labelEditedTime;
		private System.Windows.Forms.GroupBox m_groupCheckedBy;
		private System.Windows.Forms.Label m_labelCheckedTime;
		private System.Windows.Forms.TextBox m_textCheckedBy;
		private System.Windows.Forms.Label m_labelCheckedBy;
		private System.Windows.Forms.TextBox m_textCheckedTime;
		private System.Windows.Forms.GroupBox m_groupLockedBy;
		private System.Windows.Forms.TextBox m_textLockedTime;
		private System.Windows.Forms.Label m_labelLockedTime;
		private System.Windows.Forms.TextBox m_textLockedBy;
		private System.Windows.Forms.Label m_labelLockedBy;
		private System.Windows.Forms.Button m_buttonHelp;
		private System.Windows.Forms.Button m_buttonClose;
		private System.Windows.Forms.DataGridViewTextBoxColumn m_KGUID;
		private System.Windows.Forms.DataGridViewImageColumn m_lock;
		private System.Windows.Forms.DataGridViewTextBoxColumn m_name;
		private System.Windows.Forms.DataGridViewImageColumn m_used;
	}
}
