/*
 * Lets the user pick lines to add to the text of an owning TextListDialog: INI entries from the
 * ScenarioHost list, or 'what if' commands from resource strings, depending on the flag passed in.
 * The constructor reads the owner's current lines through GetLines and fills a sorted multi-select
 * list with them. Insert hands the selected lines straight to the owner's AddEntries while this
 * form stays open.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace FenbeRex
{
    public class IniEntriesForm : Form
    {
        public string Result = string.Empty;
        public ScenarioHost Manager;
        private TextListDialog frmParent;
        /// <summary>
        /// True for what-if commands, which may be inserted repeatedly; false for INI entries,
        /// which are hidden once the owner has their key.
        /// </summary>
        private bool mDoingWhatIf;

        private System.ComponentModel.IContainer components = null;
        private Button btnInsert;
        private Button btnClose;
        private ListBox lstEntries;

        public IniEntriesForm(TextListDialog frmParent, ScenarioHost mgr, bool DoingWhatIf)
        {
            this.InitializeComponent();
            this.frmParent = frmParent;
            Manager = mgr;
            mDoingWhatIf = DoingWhatIf;
            btnInsert.Enabled = false;

            // get list of INI entries already on scenario
            string[] sortedEntries = frmParent.GetLines();
            // Maps each key (the text before the first '=') of the owner's lines to the full line;
            // the first line with a given key wins, and only the keys are consulted below.
            Dictionary<string, string> dic = new Dictionary<string, string>();
            foreach (string s in sortedEntries)
            {
                if (s.Length > 0)
                {
                    // [MapScript]Lib\MAPSCRIPT_ET.xlw=1
                    string[] pair = s.Split('=');
                    if (dic.ContainsKey(pair[0]) == false)
                        dic.Add(pair[0], s);
                }
            }

            if (Manager != null)
            {
                string iniList = Manager.GetIniList();
                // An empty host list leaves the list box empty in both modes, because the what-if
                // commands are only offered inside this branch.
                if (iniList.Length > 0)
                {
                    string[] optionalEntries = {
                    ResourceStrings.GetResourceString("LordelinSc_OPEN_PD_Name_DBID"), 
                    ResourceStrings.GetResourceString("LordelinSc_CLOSE_PD_Name_DBID")
                    ,ResourceStrings.GetResourceString("LordelinSc_BUSKW_kW_to_add_Bus_Name_DBID")
                    ,ResourceStrings.GetResourceString("LordelinSc_BUSKVAR_kvar_to_add_Bus_Name_DBID")
                    ,ResourceStrings.GetResourceString("LordelinSc_OPLOAD_Element_Name_MW_MVar_Static_MW_Static_MVar")
                    ,ResourceStrings.GetResourceString("LordelinSc_IMPORT_FileName")
                    ,ResourceStrings.GetResourceString("LordelinSc_EXPORTRESULT_FileName")
                    ,ResourceStrings.GetResourceString("LordelinSc_Semicolon_is_a_comment")
                    };

                    if (mDoingWhatIf == false)
                    {
                        string[] dbNames = iniList.Split('\n');
                        optionalEntries = dbNames;
                    }

                    foreach (string optEntry in optionalEntries)
                    {
                        // waiting in list box: [MapScript]Lib\MAPSCRIPT_ET.xlw=1
                        string[] keyAndValue;
                        string s = optEntry.Trim();
                        if (s.Length > 0)
                        {
                            keyAndValue = s.Split('=');
                            // An INI entry is listed only if its key is not already in the owner's
                            // text; what-if commands are always listed.
                            if (dic.ContainsKey(keyAndValue[0]) == false || mDoingWhatIf)
                                lstEntries.Items.Add(s);  // add the list box entry!
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds one CRLF-terminated line per selected item and passes them to the owner. In INI
        /// mode it then drops the inserted items from the list, so they can't be added twice.
        /// Example: item "A=1" becomes "A=1= ", and the owner's AddEntries, which splits on '=',
        /// keeps key A with value 1.
        /// </summary>
        private void btnInsert_Click(object sender, EventArgs e)
        {
            this.Result = "";

            for (int i = 0; i < this.lstEntries.SelectedIndices.Count; i++)
            {
                object entryObj = this.lstEntries.Items[this.lstEntries.SelectedIndices[i]];
                // Trims NUL characters and keeps the text before the first NUL; an item with no
                // NUL passes through whole.
                string[] splitEntry = entryObj.ToString().Trim(new char[] { '\0' }).Split(new char[] { '\0' });

                this.Result += splitEntry[0];
                if (!mDoingWhatIf) this.Result += "= ";         // don't mind value for ini entry
                this.Result += "\r\n";
            }
            frmParent.AddEntries(this.Result);

            // Removing from the highest selected index down keeps the lower indices that are still
            // to be removed valid.
            for (int i = this.lstEntries.SelectedIndices.Count - 1; i >= 0; i--)
            {
                if (!mDoingWhatIf) this.lstEntries.Items.RemoveAt(this.lstEntries.SelectedIndices[i]);
            }
        }

        /// <summary>
        /// Returns Cancel with an empty Result, so the owner's own add after ShowDialog contributes
        /// nothing; inserted lines have already reached it through AddEntries.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Result = "";
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Insert is usable only while at least one item is selected.
        /// </summary>
        private void lstEntries_SelectedIndexChanged(object sender, EventArgs e)
        {
            int cnt = lstEntries.SelectedIndices.Count;
            btnInsert.Enabled = (cnt > 0) ? true : false;
        }

        /// <summary>
        /// Ctrl+A with no other modifier held selects every item; this handler is attached to the
        /// list box's KeyDown.
        /// </summary>
        private void frmINIEntries_KeyDown(object sender, KeyEventArgs e)
        {
            if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.A)
            {
                for (int i = 0; i < lstEntries.Items.Count; i++)
                    lstEntries.SetSelected(i, true);
            }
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
            this.btnInsert = new Button();
            this.btnClose = new Button();
            this.lstEntries = new ListBox();
            this.SuspendLayout();
            // 
            // btnInsert
            // 
            this.btnInsert.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnInsert.Location = new System.Drawing.Point(117, 227);
            this.btnInsert.Name = "btnInsert";
            this.btnInsert.Size = new System.Drawing.Size(75, 23);
            this.btnInsert.TabIndex = 1;
            this.btnInsert.Text = "Insert >>";
            this.btnInsert.UseVisualStyleBackColor = true;
            this.btnInsert.Click += new EventHandler(this.btnInsert_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnClose.Location = new System.Drawing.Point(198, 227);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // lstEntries
            // 
            this.lstEntries.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lstEntries.FormattingEnabled = true;
            this.lstEntries.Location = new System.Drawing.Point(13, 13);
            this.lstEntries.Name = "lstEntries";
            this.lstEntries.SelectionMode = SelectionMode.MultiSimple;
            this.lstEntries.Size = new System.Drawing.Size(260, 199);
            this.lstEntries.Sorted = true;
            this.lstEntries.TabIndex = 3;
            this.lstEntries.SelectedIndexChanged += new EventHandler(this.lstEntries_SelectedIndexChanged);
            this.lstEntries.KeyDown += new KeyEventHandler(this.frmINIEntries_KeyDown);
            // 
            // IniEntriesForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 257);
            this.Controls.Add(this.lstEntries);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnInsert);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmINIEntries";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "INI Entries";
            this.ResumeLayout(false);
        }
    }
}
