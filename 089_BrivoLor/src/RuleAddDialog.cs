/*
 * Modal form that gathers a new rule's ID, reference and description, plus a conduit type and unit
 * when shown for UGS. The TableNames value given to the constructor sets the caption, which extra
 * controls are visible and the rule ID length limit. Before showing the form, a caller can pass
 * existing names through RuleNameMap so that closing with OK rejects an ID already in use. After
 * the form closes, the caller reads the entered values back through the read-only properties.
 * Controls push their AccessibleDescription to the shared static callbacks as they gain focus.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

namespace BrivoLor
{
	public class RuleAddDialog : Form
	{
        /// <summary>
        /// Static, so one callback object serves every instance of the dialog and must be set
        /// through UGSStaticCallbacks before the status text can update.
        /// </summary>
        private static IUGSStaticCallbacks m_StaticCallbacks = null;

        #region GLOBAL VARIABLES

        /// <summary>
        /// Existing rule names. The closing check looks keys up by the upper-cased ID, so they must
        /// be stored in upper case to match.
        /// </summary>
        private Dictionary<string, string> m_nameMap;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox m_groupRule;
		private System.Windows.Forms.TextBox m_textRuleID;
		private System.Windows.Forms.Label m_labelRuleID;
		private System.Windows.Forms.ComboBox m_comboType;
		private System.Windows.Forms.Label m_labelType;
		private System.Windows.Forms.GroupBox m_groupInfo;
		private System.Windows.Forms.Label m_labelRef;
		private System.Windows.Forms.TextBox m_textDescrip;
		private System.Windows.Forms.Label m_labelDescrip;
		private System.Windows.Forms.TextBox m_textRef;
		private System.Windows.Forms.Button m_buttonHelp;
		private System.Windows.Forms.Button m_buttonOK;
		private System.Windows.Forms.Button m_buttonCancel;
        private ComboBox m_comboBoxConduitType;
        private GroupBox m_groupBoxUnit;
        private RadioButton m_radioButtonCm;
        private RadioButton m_radioButtonInches;
        private TableNames m_title = TableNames.AutoStar;
        #endregion
        public RuleAddDialog(TableNames id)
		{
			m_title = id;
			
			InitializeComponent();		
			// The "g" format gives the enum member's name, which is used as the caption prefix
			// unless replaced just below.
			string s = m_title.ToString("g");
            if(m_title == TableNames.AutoStar)
            {
                s = "Star Auto";
            }
            this.Text = String.Format("{0} Rule Book : Add", s);
            if (m_title == TableNames.LFVoltAlert)
            {
                m_labelType.Visible = true;
                m_comboType.Visible =  true;
            }
            else if(m_title == TableNames.UGS)
            {
                m_labelType.Visible = true;
                m_comboBoxConduitType.Visible =  true;
                // The selection takes effect only if this text equals one of the combo items
                // loaded from resources.
                m_comboBoxConduitType.SelectedItem = "Non-Uniform";
                m_groupBoxUnit.Visible = true;
                m_radioButtonInches.Visible = true;
                m_radioButtonCm.Visible = true;
            }
            else if (m_title == TableNames.AutoStar)
            {
                m_textRuleID.MaxLength = 25;
            }
            else if (m_title == TableNames.AutoBuild) 
            {
                // The limit differs by table: 25 characters for AutoStar, 50 for AutoBuild, and
                // the designer default for any other table.
                m_textRuleID.MaxLength = 50;
            }
        }
		public string RuleName
		{
			get{return m_textRuleID.Text;}
		}
		public string Reference
		{
			get{return m_textRef.Text;}
		}
		public string Description
		{
			get{return m_textDescrip.Text;}
		}
		public int RuleType
		{
			get{return 0;}
		}
        public string RuleConduitType
        {
            get 
            {
                // A "Non-Uniform" selection is reported as "Conduit Size". Any other item is
                // returned unchanged, and the result is null when nothing is selected.
                if ((string)m_comboBoxConduitType.SelectedItem == "Non-Uniform")
                {
                    return "Conduit Size";
                }
                return (string)m_comboBoxConduitType.SelectedItem;
            }
        }

        public static IUGSStaticCallbacks UGSStaticCallbacks
        {
            get
            {
                return m_StaticCallbacks;
            }
            set
            {
                m_StaticCallbacks = value;
            }
        }
        public enum UGS_UNIT
        {
            unknown,
            inches,
            cm       
        }
        public UGS_UNIT RuleConduitUnit
        {
            get 
            {
                // Inches is checked by default in the designer, so unknown is returned only if
                // neither radio button is checked.
                if (m_radioButtonInches.Checked)
                {
                    return UGS_UNIT.inches;
                }
                if (m_radioButtonCm.Checked)
                {
                    return UGS_UNIT.cm;
                }
                return UGS_UNIT.unknown;
            }
        }
        public Dictionary<string, string> RuleNameMap
        {
            set { m_nameMap = value; }
        }
        public void SetTextRuleIDLength(int length)
        {
            // Values from 0 to 254 are applied and any other value is ignored. For a TextBox, 0
            // removes the app-set limit.
            if(length >=0 && length<255)
            {
                m_textRuleID.MaxLength = length;
            }
        }
        private void RuleAddDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // CloseReason.None is the reason reported when a modal form closes because its
            // DialogResult was set, here by the OK button. Cancel and window closing skip these
            // checks.
            if (e.CloseReason == CloseReason.None && DialogResult == DialogResult.OK)
            {
                if (String.IsNullOrEmpty(m_textRuleID.Text))
                {
                    string s = "Rule ID Empty!";
                    MessageBox.Show(this, s,  MessageBoxIcon.Exclamation.ToString() ,
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    // Setting e.Cancel keeps the dialog open so the user can correct the ID.
                    e.Cancel = true;
                    m_textRuleID.Focus();
                    return;
                }
                if(m_nameMap != null)
                {
                    string s = null;
                    // Example: typing "ab1" looks up the key "AB1", so the duplicate check ignores
                    // case.
                    string key = m_textRuleID.Text.ToUpper();
                    if(m_nameMap.TryGetValue(key, out s))
                    {
                        string message = String.Format("Rule ID Already Exists!");
                        MessageBox.Show(this, message,  MessageBoxIcon.Exclamation.ToString() ,
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        e.Cancel = true;
                    }
                }
            }
        }
        private void control_Enter(object sender, EventArgs e)
        {
            Control cntrl = (sender as Control);
            if (m_StaticCallbacks != null && cntrl != null)
            {
                // Shows the focused control's hint text. The combo box and radio buttons subscribe
                // only to Enter, so their text stays until another control's Leave or Enter
                // replaces it.
                m_StaticCallbacks.UpdateStatusText(cntrl.AccessibleDescription);
            }
        }

        private void control_Leave(object sender, EventArgs e)
        {
            if(m_StaticCallbacks != null)
            {
                m_StaticCallbacks.UpdateStatusText(string.Empty);
            }
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>

		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RuleAddDialog));
            this.m_groupRule = new System.Windows.Forms.GroupBox();
            this.m_comboBoxConduitType = new System.Windows.Forms.ComboBox();
            this.m_groupBoxUnit = new System.Windows.Forms.GroupBox();
            this.m_radioButtonCm = new System.Windows.Forms.RadioButton();
            this.m_radioButtonInches = new System.Windows.Forms.RadioButton();
            this.m_comboType = new System.Windows.Forms.ComboBox();
            this.m_labelType = new System.Windows.Forms.Label();
            this.m_textRuleID = new System.Windows.Forms.TextBox();
            this.m_labelRuleID = new System.Windows.Forms.Label();
            this.m_groupInfo = new System.Windows.Forms.GroupBox();
            this.m_textDescrip = new System.Windows.Forms.TextBox();
            this.m_labelDescrip = new System.Windows.Forms.Label();
            this.m_textRef = new System.Windows.Forms.TextBox();
            this.m_labelRef = new System.Windows.Forms.Label();
            this.m_buttonHelp = new System.Windows.Forms.Button();
            this.m_buttonOK = new System.Windows.Forms.Button();
            this.m_buttonCancel = new System.Windows.Forms.Button();
            this.m_groupRule.SuspendLayout();
            this.m_groupBoxUnit.SuspendLayout();
            this.m_groupInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_groupRule
            // 
            this.m_groupRule.Controls.Add(this.m_comboBoxConduitType);
            this.m_groupRule.Controls.Add(this.m_groupBoxUnit);
            this.m_groupRule.Controls.Add(this.m_comboType);
            this.m_groupRule.Controls.Add(this.m_labelType);
            this.m_groupRule.Controls.Add(this.m_textRuleID);
            this.m_groupRule.Controls.Add(this.m_labelRuleID);
            resources.ApplyResources(this.m_groupRule, "m_groupRule");
            this.m_groupRule.Name = "m_groupRule";
            this.m_groupRule.TabStop = false;
            // 
            // m_comboBoxConduitType
            // 
            resources.ApplyResources(this.m_comboBoxConduitType, "m_comboBoxConduitType");
            this.m_comboBoxConduitType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxConduitType.FormattingEnabled = true;
            this.m_comboBoxConduitType.Items.AddRange(new object[] {
            resources.GetString("m_comboBoxConduitType.Items"),
            resources.GetString("m_comboBoxConduitType.Items1")});
            this.m_comboBoxConduitType.Name = "m_comboBoxConduitType";
            this.m_comboBoxConduitType.Enter += new System.EventHandler(this.control_Enter);
            // 
            // m_groupBoxUnit
            // 
            this.m_groupBoxUnit.Controls.Add(this.m_radioButtonCm);
            this.m_groupBoxUnit.Controls.Add(this.m_radioButtonInches);
            resources.ApplyResources(this.m_groupBoxUnit, "m_groupBoxUnit");
            this.m_groupBoxUnit.Name = "m_groupBoxUnit";
            this.m_groupBoxUnit.TabStop = false;
            // 
            // m_radioButtonCm
            // 
            resources.ApplyResources(this.m_radioButtonCm, "m_radioButtonCm");
            this.m_radioButtonCm.Name = "m_radioButtonCm";
            this.m_radioButtonCm.UseVisualStyleBackColor = true;
            this.m_radioButtonCm.Enter += new System.EventHandler(this.control_Enter);
            // 
            // m_radioButtonInches
            // 
            resources.ApplyResources(this.m_radioButtonInches, "m_radioButtonInches");
            this.m_radioButtonInches.Checked = true;
            this.m_radioButtonInches.Name = "m_radioButtonInches";
            this.m_radioButtonInches.TabStop = true;
            this.m_radioButtonInches.UseVisualStyleBackColor = true;
            this.m_radioButtonInches.Enter += new System.EventHandler(this.control_Enter);
            // 
            // m_comboType
            // 
            this.m_comboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboType.FormattingEnabled = true;
            resources.ApplyResources(this.m_comboType, "m_comboType");
            this.m_comboType.Name = "m_comboType";
            // 
            // m_labelType
            // 
            resources.ApplyResources(this.m_labelType, "m_labelType");
            this.m_labelType.Name = "m_labelType";
            // 
            // m_textRuleID
            // 
            resources.ApplyResources(this.m_textRuleID, "m_textRuleID");
            this.m_textRuleID.Name = "m_textRuleID";
            this.m_textRuleID.Enter += new System.EventHandler(this.control_Enter);
            this.m_textRuleID.Leave += new System.EventHandler(this.control_Leave);
            this.m_textRuleID.AccessibleDescription = "Enter rule name - up to 25 alphanumeric characters";
            // 
            // m_labelRuleID
            // 
            resources.ApplyResources(this.m_labelRuleID, "m_labelRuleID");
            this.m_labelRuleID.Name = "m_labelRuleID";
            // 
            // m_groupInfo
            // 
            this.m_groupInfo.Controls.Add(this.m_textDescrip);
            this.m_groupInfo.Controls.Add(this.m_labelDescrip);
            this.m_groupInfo.Controls.Add(this.m_textRef);
            this.m_groupInfo.Controls.Add(this.m_labelRef);
            resources.ApplyResources(this.m_groupInfo, "m_groupInfo");
            this.m_groupInfo.Name = "m_groupInfo";
            this.m_groupInfo.TabStop = false;
            // 
            // m_textDescrip
            // 
            resources.ApplyResources(this.m_textDescrip, "m_textDescrip");
            this.m_textDescrip.Name = "m_textDescrip";
            this.m_textDescrip.Enter += new System.EventHandler(this.control_Enter);
            this.m_textDescrip.Leave += new System.EventHandler(this.control_Leave);
            this.m_textDescrip.AccessibleDescription = "Enter the rule description";
            // 
            // m_labelDescrip
            // 
            resources.ApplyResources(this.m_labelDescrip, "m_labelDescrip");
            this.m_labelDescrip.Name = "m_labelDescrip";
            // 
            // m_textRef
            // 
            resources.ApplyResources(this.m_textRef, "m_textRef");
            this.m_textRef.Name = "m_textRef";
            this.m_textRef.Enter += new System.EventHandler(this.control_Enter);
            this.m_textRef.Leave += new System.EventHandler(this.control_Leave);
            this.m_textRef.AccessibleDescription = "Enter the rule reference";
            // 
            // m_labelRef
            // 
            resources.ApplyResources(this.m_labelRef, "m_labelRef");
            this.m_labelRef.Name = "m_labelRef";
            // 
            // m_buttonHelp
            // 
            resources.ApplyResources(this.m_buttonHelp, "m_buttonHelp");
            this.m_buttonHelp.Name = "m_buttonHelp";
            this.m_buttonHelp.UseVisualStyleBackColor = true;
            this.m_buttonHelp.Enter += new System.EventHandler(this.control_Enter);
            this.m_buttonHelp.Leave += new System.EventHandler(this.control_Leave);
            this.m_buttonHelp.AccessibleDescription = "Click to activate the help file";
            // 
            // m_buttonOK
            // 
            resources.ApplyResources(this.m_buttonOK, "m_buttonOK");
            this.m_buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Enter += new System.EventHandler(this.control_Enter);
            this.m_buttonOK.Leave += new System.EventHandler(this.control_Leave);
            this.m_buttonOK.AccessibleDescription = "Close the editor and save all changes";
            // 
            // m_buttonCancel
            // 
            resources.ApplyResources(this.m_buttonCancel, "m_buttonCancel");
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Enter += new System.EventHandler(this.control_Enter);
            this.m_buttonCancel.Leave += new System.EventHandler(this.control_Leave);
            this.m_buttonCancel.AccessibleDescription = "Close the editor and discard all changes";
            // 
            // RuleAddDialog
            // 
            this.AcceptButton = this.m_buttonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_buttonHelp);
            this.Controls.Add(this.m_groupInfo);
            this.Controls.Add(this.m_groupRule);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RuleAddDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RuleAddDialog_FormClosing);
            this.m_groupRule.ResumeLayout(false);
            this.m_groupRule.PerformLayout();
            this.m_groupBoxUnit.ResumeLayout(false);
            this.m_groupBoxUnit.PerformLayout();
            this.m_groupInfo.ResumeLayout(false);
            this.m_groupInfo.PerformLayout();
            this.ResumeLayout(false);

        }
		#endregion
	}
}
