/*
 * Edits multi-line text that is either a scenario's INI settings or its ordered 'what if'
 * commands, as chosen by the constructor flag. Callers set EnteredText, and Manager, which Help
 * and Add rely on, before showing the dialog. Load copies EnteredText into the box, and OK copies
 * the edited text back. Add opens an IniEntriesForm, which reads lines through GetLines and merges
 * picks back in through AddEntries.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace FenbeRex
{
    public class TextListDialog : Form
    {
        /// <summary>
        /// Input and output of the dialog: shown on Load and replaced with the box text only on OK.
        /// </summary>
        public string EnteredText = string.Empty;
        public ScenarioHost Manager;
        public bool DoingWhatIf;

        private System.ComponentModel.IContainer components = null;
        private Button btnCancel;
        private TextBox textBoxOneIniSetting;
        private Button btnOK;
        private Button btnHelp;
        private TextBox textBox1;
        private Label label1;
        private Button btnAdd;

        public TextListDialog(bool bDoingWhatIf)
        {
            DoingWhatIf = bDoingWhatIf;
            this.InitializeComponent();
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            // Opens help at the host's context id plus one through Manager, so Manager must be
            // assigned first.
            int n = ScenarioHost.GetHelpContextId() + 1;
            Manager.ShowWinHelp(n);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.EnteredText = textBox1.Text;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it; EnteredText keeps its earlier value.
            this.DialogResult = DialogResult.Cancel;
        }

        private void frmIniSettings_Load(object sender, EventArgs e)
        {
            textBox1.Text = EnteredText;

            if (DoingWhatIf)
            {
                this.Text = "Scenario 'What If' Commands";
                label1.Text = "Enter 'what if' commands to apply to scenario\r\n(use ';' for comments)";
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            IniEntriesForm iniEntr = new IniEntriesForm(this, this.Manager, DoingWhatIf);
            DialogResult res = iniEntr.ShowDialog(this);
            if (res == DialogResult.OK)
                this.AddEntries(iniEntr.Result);
        }

        /// <summary>
        /// Merges new lines into the box, and empty input changes nothing. In what-if mode the
        /// lines are appended in order after making sure the box ends with CRLF, so an empty box
        /// gets a leading blank line.
        /// </summary>
        public void AddEntries(string addStrEntries)
        {
            if (addStrEntries.Length > 0)
            {
                // INI mode keeps one value per key. The box is parsed into pairs, keeping the
                // first occurrence of each key and only the text between the first and second '='.
                // Added pairs then overwrite, and the box is rewritten as key=value lines ending
                // in CRLF. Example: box "A=1\r\nB=2" plus added "A=5= \r\n" gives lines A=5 and
                // B=2.
                if (DoingWhatIf == false)
                {
                    // for INI file, only the last setting can specify the same INI Setting
                    string tempStrEntries = textBox1.Text;
                    tempStrEntries = tempStrEntries.Replace("\r", "");
                    string[] lstEntries = tempStrEntries.Split('\n');
                    Dictionary<string, string> dic = new Dictionary<string, string>();
                    foreach (string line in lstEntries)
                    {
                        // waiting in list box: [MapScript]Lib\MAPSCRIPT_ET.xlw=1
                        string[] keyAndValue = line.Split('=');
                        if (keyAndValue.Length > 1)
                            if (!dic.ContainsKey(keyAndValue[0]))
                                dic.Add(keyAndValue[0], keyAndValue[1]);
                    }

                    addStrEntries = addStrEntries.Replace("\r", "");
                    string[] bStrEntries = addStrEntries.Split('\n');
                    foreach (string line in bStrEntries)
                    {
                        // waiting in list box: [MapScript]Lib\MAPSCRIPT_ET.xlw=1
                        string[] keyAndValue = line.Split('=');
                        // An added entry whose key is already present replaces the existing
                        // value.
                        if (keyAndValue.Length > 1)
                            dic[keyAndValue[0]] = keyAndValue[1];
                    }
                    System.Text.StringBuilder sb = new System.Text.StringBuilder();
                    foreach (KeyValuePair<string, string> kvp in dic)
                    {
                        sb.Append(kvp.Key).Append("=").Append(kvp.Value).Append("\r\n");
                    }
                    // Only parsed pairs survive the rewrite, so existing lines without '=' (blank
                    // lines and such comments) are removed.
                    textBox1.Text = sb.ToString();
                    return;
                }

                // for what if commands, the order must be preserved

                // make sure start with new line
                if (textBox1.Text.EndsWith("\r\n") == false)
                    textBox1.Text += "\r\n";

                // add new stuff
                textBox1.Text += addStrEntries;
            }
        }

        /// <summary>
        /// Returns the box text split on LF with CR removed; text ending in CRLF yields a trailing
        /// empty string, which IniEntriesForm skips.
        /// </summary>
        public string[] GetLines()
        {
            string currStrEntries = textBox1.Text.Replace("\r", "");
            string[] setEntries = currStrEntries.Split('\n');
            return setEntries;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnCancel = new Button();
            this.textBoxOneIniSetting = new TextBox();
            this.btnOK = new Button();
            this.btnHelp = new Button();
            this.textBox1 = new TextBox();
            this.label1 = new Label();
            this.btnAdd = new Button();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.CausesValidation = false;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.ImeMode = ImeMode.NoControl;
            this.btnCancel.Location = new System.Drawing.Point(340, 224);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(51, 26);
            this.btnCancel.TabIndex = 15;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // textBoxOneIniSetting
            // 
            this.textBoxOneIniSetting.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.textBoxOneIniSetting.Font = new System.Drawing.Font("Tahoma", 8f);
            this.textBoxOneIniSetting.Location = new System.Drawing.Point(18, -144);
            this.textBoxOneIniSetting.Multiline = true;
            this.textBoxOneIniSetting.Name = "textBoxOneIniSetting";
            this.textBoxOneIniSetting.ReadOnly = true;
            this.textBoxOneIniSetting.ScrollBars = ScrollBars.Vertical;
            this.textBoxOneIniSetting.Size = new System.Drawing.Size(297, 20);
            this.textBoxOneIniSetting.TabIndex = 12;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOK.ImeMode = ImeMode.NoControl;
            this.btnOK.Location = new System.Drawing.Point(283, 224);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(51, 26);
            this.btnOK.TabIndex = 14;
            this.btnOK.Text = "&OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnHelp.CausesValidation = false;
            this.btnHelp.ImeMode = ImeMode.NoControl;
            this.btnHelp.Location = new System.Drawing.Point(225, 224);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(52, 26);
            this.btnHelp.TabIndex = 13;
            this.btnHelp.Text = "&Help";
            this.btnHelp.Click += new EventHandler(this.btnHelp_Click);
            // 
            // textBox1
            // 
            this.textBox1.AcceptsReturn = true;
            this.textBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.textBox1.Location = new System.Drawing.Point(12, 12);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ScrollBars = ScrollBars.Both;
            this.textBox1.Size = new System.Drawing.Size(379, 199);
            this.textBox1.TabIndex = 16;
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 214);
            this.label1.MaximumSize = new System.Drawing.Size(175, 45);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(146, 39);
            this.label1.TabIndex = 17;
            this.label1.Text = "Enter .ini items as they would appear in DALVIVAN.ini\r\n(use ';' for comments)";
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnAdd.Location = new System.Drawing.Point(168, 224);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(51, 26);
            this.btnAdd.TabIndex = 18;
            this.btnAdd.Text = "Add";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            // 
            // TextListDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(403, 262);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.textBoxOneIniSetting);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnHelp);
            this.MinimumSize = new System.Drawing.Size(419, 300);
            this.Name = "frmIniSettings";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Scenario Ini Settings";
            this.Load += new EventHandler(this.frmIniSettings_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
