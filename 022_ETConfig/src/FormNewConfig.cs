using System;
using System.Drawing;
using System.Windows.Forms;

namespace ETConfig
{
    /// <summary>
    /// Names a new configuration: a copy of srcCs (or an empty one) prepared in newCs. OK is
    /// accepted only for a name that is not blank and not used in configSet.
    /// </summary>
    public class FormNewConfig : Form
    {
        public ConfigSet configSet;
        public ConfigState srcCs;
        public ConfigState newCs;

        private readonly Label labelSource = new Label();
        private readonly TextBox textBoxName = new TextBox();
        private readonly Label labelError = new Label();
        private readonly Button buttonOK = new Button();
        private readonly Button buttonCancel = new Button();

        public FormNewConfig()
        {
            Text = "New Configuration";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(330, 120);
            labelSource.SetBounds(12, 12, 306, 16);
            Label labelName = new Label { Text = "Name", Location = new Point(12, 38), Size = new Size(50, 20) };
            textBoxName.Name = "textBoxName";
            textBoxName.SetBounds(68, 35, 250, 20);
            labelError.ForeColor = Color.Red;
            labelError.SetBounds(12, 62, 306, 16);
            buttonOK.Text = "OK";
            buttonOK.SetBounds(162, 86, 75, 23);
            buttonOK.Click += buttonOK_Click;
            buttonCancel.Text = "Cancel";
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.SetBounds(243, 86, 75, 23);
            Controls.AddRange(new Control[] { labelSource, labelName, textBoxName, labelError, buttonOK, buttonCancel });
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
        }

        protected override void OnLoad(EventArgs e)
        {
            labelSource.Text = srcCs == null ? "New empty configuration" : "Copy of " + srcCs.configName;
            textBoxName.Text = newCs == null ? string.Empty : newCs.configName;
            base.OnLoad(e);
        }

        /// <summary>The name typed in the dialog.</summary>
        public string ConfigName
        {
            get { return textBoxName.Text; }
            set { textBoxName.Text = value; }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            string name = textBoxName.Text.Trim();
            if (name.Length == 0)
                labelError.Text = "Enter a name";
            else if (configSet != null && configSet.FindByName(name) != null)
                labelError.Text = "A configuration with this name exists";
            else
            {
                newCs.configName = name;
                DialogResult = DialogResult.OK;
            }
        }
    }
}
