using System;
using System.Collections;
using System.Windows.Forms;

namespace QuadeVex
{
    /// <summary>
    /// Asks for the name of a new theme (Save As). OK is refused for an empty name, for a name
    /// that is not a valid file name (themes are stored as name.oth), and, unless the user agrees
    /// to replace it, for a name that already exists.
    /// </summary>
    public class GetThemeNameDlg : Form
    {
        private TextBox textBoxName;
        private Button buttonOK;
        private Button buttonCancel;
        private Label labelName;

        public GetThemeNameDlg()
        {
            labelName = new Label { Text = "Theme name:", Left = 12, Top = 15, Width = 80 };
            textBoxName = new TextBox { Name = "textBoxName", Left = 95, Top = 12, Width = 220 };
            buttonOK = new Button { Name = "buttonOK", Text = "OK", Left = 159, Top = 45, Width = 75 };
            buttonCancel = new Button { Name = "buttonCancel", Text = "Cancel", Left = 240, Top = 45, Width = 75, DialogResult = DialogResult.Cancel };
            buttonOK.Click += new EventHandler(buttonOK_Click);
            Controls.AddRange(new Control[] { labelName, textBoxName, buttonOK, buttonCancel });
            Text = "Save Theme As";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ClientSize = new System.Drawing.Size(330, 80);
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            ExistingThemes = new ArrayList();
        }

        public string ThemeName
        {
            get { return textBoxName.Text.Trim(); }
            set { textBoxName.Text = value; }
        }

        public ArrayList ExistingThemes { get; set; }

        /// <summary>True when the name chosen is one of ExistingThemes.</summary>
        public bool Replaced { get; private set; }

        /// <summary>Null when the name may be used, else the reason it may not.</summary>
        public string CheckName(string name)
        {
            if (name.Length == 0)
                return "Please enter a theme name.";
            if (name.IndexOfAny(System.IO.Path.GetInvalidFileNameChars()) >= 0 || name.IndexOf('\\') >= 0 || name.IndexOf('/') >= 0)
                return "The theme name contains characters that a file name cannot hold.";
            if (name == ThemeData.GetDefault().Name)
                return "The default theme cannot be replaced.";
            return null;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            string error = CheckName(ThemeName);
            if (error != null)
            {
                MessageBox.Show(this, error, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (ExistingThemes != null && ExistingThemes.Contains(ThemeName) &&
                MessageBox.Show(this, string.Format("Theme '{0}' already exists. Replace it?", ThemeName), Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            Replaced = ExistingThemes != null && ExistingThemes.Contains(ThemeName);
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
