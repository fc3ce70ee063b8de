/*
 * Runs a rule merge from a progress dialog that also serves as the merge's IMergeReport.
 * SourceFile, TargetFile and Path must be set before the form is shown, because the Shown handler
 * passes them straight to RuleManager.Merge together with this form. While the merge runs, each
 * MergingResult call appends a line to the read-only text box and repaints, and both item
 * callbacks return false once the cancel flag is set. When Merge returns, its result is kept in
 * MergeResult, Finish is enabled and the bar jumps to 100%.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BrivoLor
{
    public partial class RuleMergeFinish : Form, IMergeReport
    {
        #region Private members
        /// <summary>
        /// Command id handed to the host's help callback when Help is clicked.
        /// </summary>
        private const uint         HelpCommandId  = 3614;

        private uint               m_totalRule    = 0;
        private uint               m_reason       = 0;
        private string             m_fileName     = null;
        private string             m_sourceFile   = null;
        private string             m_targetFile   = null;
        private Dictionary<string, TableNames>
                                   m_path         = null;
        /// <summary>
        /// Holds the return value of RuleManager.Merge once the Shown handler finishes; false until
        /// then.
        /// </summary>
        private bool               m_mergeResult  = false;
        /// <summary>
        /// Set only by the Cancel handler; once true, MergingItem and MergingResult return false.
        /// </summary>
        private bool               m_userClickCancel = false;

        /// <summary>
        /// Static, so every instance of the dialog shares the same host callbacks; while null,
        /// status text and help are skipped.
        /// </summary>
        private static IUGSStaticCallbacks m_StaticCallbacks = null;
        #endregion

        #region Constructors
        public RuleMergeFinish()
        {
            InitializeComponent();
            // The range is 0 to 100, but the Shown handler uses only Minimum and Maximum, so the
            // bar goes straight from 0% to 100%.
            m_progressBar.Minimum = 0;
            m_progressBar.Maximum = 100;
            m_progressBar.Step = 1;
        }

        #endregion

        #region Public properties
        public string SourceFile
        {
            set { m_sourceFile = value; }
            get { return m_sourceFile; }
        }

        public string TargetFile
        {
            set { m_targetFile = value; }
            get { return m_targetFile; }
        }
        
        public Dictionary<string, TableNames> Path
        {
            set { m_path = value; }
            get { return m_path; }
        }
        
        public bool MergeResult
        {
            set { m_mergeResult = value; }
            get { return m_mergeResult; }
        }
        public static IUGSStaticCallbacks UGSStaticCallbacks
        {
            set { m_StaticCallbacks = value; }
            get { return m_StaticCallbacks; }
        }
        #endregion

        #region Public methods
        public void TotalRule(uint count)
        {
            m_totalRule = count;
        }

        public void Abort(uint reason)
        {
            m_reason = reason;
        }
        
        public void MergingFile(string fileName)
        {
            m_fileName = fileName;
        }

        /// <summary>
        /// Tells the merge whether to go on with the next item: false after Cancel, otherwise true.
        /// </summary>
        public bool MergingItem(TableNames id, string kguid, string ruleName, int index)
        {
            if (m_userClickCancel == true)
            {
                return false;
            }
              
            return true;
        }

        /// <summary>
        /// After Cancel this returns false without logging; otherwise it logs the outcome and calls
        /// Refresh so the new line is painted during the merge.
        /// </summary>
        public bool MergingResult(TableNames id, string kguid, string ruleName, int result, int index)
        {
            if (m_userClickCancel == true)
            {
                return false;
            }
            
            UpdateTextBox(id, kguid, ruleName, result, index);

            this.Refresh();

            return true;
        }
        
        #endregion

        #region Event handlers
        /// <summary>
        /// Both buttons start disabled, so neither can close the dialog while the merge runs; the
        /// Shown handler enables Finish afterwards.
        /// </summary>
        private void RuleMergeFinish_Load(object sender, EventArgs e)
        {
            m_buttonFinish.Enabled = false;
            m_buttonCancel.Enabled = false;
        }

        private void RuleMergeFinish_Shown(object sender, EventArgs e)
        {
            m_progressBar.Value = m_progressBar.Minimum;
            m_percentLabel.Text = "0%";
            // Merge blocks this handler until it returns, so this Refresh is what paints the 0%
            // state first.
            this.Refresh();

            m_mergeResult = RuleManager.Merge(m_sourceFile, m_targetFile, m_path, this);

            m_buttonFinish.Enabled = true;
            // Cancel stays disabled after the merge, leaving Finish as the button that closes the
            // dialog.
            m_buttonCancel.Enabled = false;
            m_progressBar.Value = m_progressBar.Maximum;
            m_percentLabel.Text = "100%";
            this.Refresh();
        }

        /// <summary>
        /// A negative result means "Failed"; zero or above means "Completed". The first line gets
        /// no leading newline, so merging rule A with result -1 into an empty box gives "Merging A
        /// ..... Failed".
        /// </summary>
        private void UpdateTextBox(TableNames id, string kguid, string ruleName, int result, int index)
        {
            string textString = m_textBox.Text;
            string completedString = String.Empty;
            if (result < 0)
            {
                completedString = "Failed";
            }
            else
            {
                completedString = "Completed";
            }

            if (textString == String.Empty)
            {
                m_textBox.Text += "Merging " + ruleName + " ..... " + completedString;
            }
            else
            {
                m_textBox.Text += Environment.NewLine + "Merging " + ruleName + " ..... " + completedString;
            }
        }

        private void m_buttonFinish_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            m_userClickCancel = true;
            // The flag is set before closing so that any later callback returns false.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Shared Enter handler that shows the focused control's AccessibleDescription as host
        /// status text; it does nothing without callbacks or when the sender is not a Control.
        /// </summary>
        private void control_Enter(object sender, EventArgs e)
        {
            Control c = sender as Control;
            if (m_StaticCallbacks != null && c != null)
            {
                m_StaticCallbacks.UpdateStatusText(c.AccessibleDescription);
            }
        }
        #endregion

        private void m_buttonHelp_Click(object sender, EventArgs e)
        {
            if (m_StaticCallbacks != null)
            {
                m_StaticCallbacks.OnCommandHelp(HelpCommandId);
            }
        }

    }
}
