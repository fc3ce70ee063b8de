/*
 * Asks for the name of a copied rule: the source name is shown read-only, and the new name is read
 * through TargetName after the dialog closes. On closing with OK, it refuses an empty name or one
 * whose upper-case form is already a key in the supplied name map. When a control gains focus, its
 * AccessibleDescription goes to the shared static callbacks as status text. The Help button sends
 * a fixed command id.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace BrivoLor
{
    public class RuleCopyDialog : Form
    {
        public RuleCopyDialog()
        {
            InitializeComponent();
        }

        #region Properties

        /// <summary>
        /// Write-only. Keys must be upper case, because the lookup upper-cases the typed name. If
        /// left null, the duplicate check is skipped.
        /// </summary>
        public Dictionary<string, string> RuleNameMap
        {
            set { m_nameMap = value; }
        }

        public string SourceName
        {
            set { m_textFrom.Text = value; }
        }

        public string TargetName
        {
            get { return m_textTo.Text; }
        }

        /// <summary>
        /// Static, so one callback object serves every dialog instance. While it is null, status
        /// text and help do nothing.
        /// </summary>
        public static IUGSStaticCallbacks UGSStaticCallbacks
        {
            set { m_StaticCallbacks = value; }
            get { return m_StaticCallbacks; }
        }
        #endregion

        #region Dialog event handlers

        private void RuleCopyDialog_Load(object sender, EventArgs e)
        {

        }

        private void RuleCopyDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A close triggered by a button's DialogResult reports CloseReason.None, so only those
            // closes are checked; other close reasons skip validation.
            if (e.CloseReason == CloseReason.None)
            {
                if (DialogResult == DialogResult.OK)
                {
                    if (String.IsNullOrEmpty(m_textTo.Text))
                    {
                        string txt = "Rule ID Empty!";

                        MessageBox.Show(this, txt,
                            MessageBoxIcon.Exclamation.ToString(),
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);

                        // Cancelling keeps the dialog open and returns focus to the name box for
                        // correction.
                        e.Cancel = true;    // prevent closing
                        m_textTo.Focus();
                        return;
                    }

                    if (m_nameMap != null)
                    {
                        string val = null;
                        // Example: typing rule1 looks up RULE1. Only the presence of the key
                        // matters; its value is not used.
                        string key = m_textTo.Text.ToUpper();

                        if (m_nameMap.TryGetValue(key, out val))
                        {
                            string txt
                                = String.Format("Rule ID Already Exists!");

                            MessageBox.Show(this, txt,
                                MessageBoxIcon.Exclamation.ToString(),
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);

                            e.Cancel = true;    // prevent closing
                        }
                    }
                }
            }
        }
        #endregion

        #region Dialog controls event handers

        private void control_Enter(object sender, EventArgs e)
        {
            // The sender may not be a Control; in that case no status text is sent.
            Control ctrl = sender as Control;

            // viewer msgs assigned to association AccessibleDescription property
            if (m_StaticCallbacks != null && ctrl != null)
                m_StaticCallbacks.UpdateStatusText(ctrl.AccessibleDescription);
        }

        /// <summary>
        /// Clears the status text that was set when the control gained focus.
        /// </summary>
        private void control_Leave(object sender, EventArgs e)
        {
            if (m_StaticCallbacks != null)
                m_StaticCallbacks.UpdateStatusText(String.Empty);
        }

        private void helpBtn_Click(object sender, EventArgs e)
        {
            int cmdId = 3638;
            if (m_StaticCallbacks != null)
                m_StaticCallbacks.OnCommandHelp((uint)cmdId);
        }
        #endregion

        #region Private members

        private static IUGSStaticCallbacks m_StaticCallbacks;
        private Dictionary<string, string> m_nameMap = null;
        #endregion

        #region Component Designer generated code

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label m_labelFrom;
        private System.Windows.Forms.TextBox m_textFrom;
        private System.Windows.Forms.Label m_labelTo;
        private System.Windows.Forms.TextBox m_textTo;
        private System.Windows.Forms.Button m_buttonHelp;
        private System.Windows.Forms.Button m_buttonOK;
        private System.Windows.Forms.Button m_buttonCanel;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RuleCopyDialog));
            this.m_labelFrom = new System.Windows.Forms.Label();
            this.m_textFrom = new System.Windows.Forms.TextBox();
            this.m_labelTo = new System.Windows.Forms.Label();
            this.m_textTo = new System.Windows.Forms.TextBox();
            this.m_buttonHelp = new System.Windows.Forms.Button();
            this.m_buttonOK = new System.Windows.Forms.Button();
            this.m_buttonCanel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // m_labelFrom
            // 
            resources.ApplyResources(this.m_labelFrom, "m_labelFrom");
            this.m_labelFrom.Name = "m_labelFrom";
            // 
            // m_textFrom
            // 
            resources.ApplyResources(this.m_textFrom, "m_textFrom");
            this.m_textFrom.Name = "m_textFrom";
            this.m_textFrom.ReadOnly = true;
            this.m_textFrom.Enter += new System.EventHandler(this.control_Enter);
            // 
            // m_labelTo
            // 
            resources.ApplyResources(this.m_labelTo, "m_labelTo");
            this.m_labelTo.Name = "m_labelTo";
            // 
            // m_textTo
            // 
            resources.ApplyResources(this.m_textTo, "m_textTo");
            this.m_textTo.Name = "m_textTo";
            this.m_textTo.Enter += new System.EventHandler(this.control_Enter);
            this.m_textTo.Leave += new System.EventHandler(this.control_Leave);
            this.m_textTo.AccessibleDescription = "Enter a new rule name - up to 25 alphanumeric characters";
            // 
            // m_buttonHelp
            // 
            resources.ApplyResources(this.m_buttonHelp, "m_buttonHelp");
            this.m_buttonHelp.Name = "m_buttonHelp";
            this.m_buttonHelp.UseVisualStyleBackColor = true;
            this.m_buttonHelp.Click += new System.EventHandler(this.helpBtn_Click);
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
            // m_buttonCanel
            // 
            resources.ApplyResources(this.m_buttonCanel, "m_buttonCanel");
            this.m_buttonCanel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCanel.Name = "m_buttonCanel";
            this.m_buttonCanel.UseVisualStyleBackColor = true;
            this.m_buttonCanel.Enter += new System.EventHandler(this.control_Enter);
            this.m_buttonCanel.Leave += new System.EventHandler(this.control_Leave);
            this.m_buttonCanel.AccessibleDescription = "Close the editor and discard all changes";
            // 
            // RuleCopyDialog
            // 
            this.AcceptButton = this.m_buttonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCanel;
            this.Controls.Add(this.m_buttonCanel);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_buttonHelp);
            this.Controls.Add(this.m_textTo);
            this.Controls.Add(this.m_labelTo);
            this.Controls.Add(this.m_textFrom);
            this.Controls.Add(this.m_labelFrom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RuleCopyDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RuleCopyDialog_FormClosing);
            this.Load += new System.EventHandler(this.RuleCopyDialog_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #endregion
    }
}
