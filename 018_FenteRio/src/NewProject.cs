using System;
using System.IO;
using System.Windows.Forms;

namespace FenteRio
{
    /// <summary>
    /// Start dialog of the SPEL import: asks for the SPEL publish XML and the mapping file for the
    /// project given by directory and name. OK is accepted only when both files exist.
    /// </summary>
    public class NewProject : Form
    {
        public string spelXMLFile = string.Empty;
        public string MappingLocation = string.Empty;

        private TextBox txtSpelXml = new TextBox();
        private TextBox txtMapping = new TextBox();

        public NewProject(string projectDir, string projectName)
        {
            Text = "SPEL Import - " + projectName;
            Width = 560;
            Height = 190;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            AddRow("SPEL XML file:", txtSpelXml, 15);
            AddRow("Mapping file:", txtMapping, 50);

            Button ok = new Button { Text = "OK", Left = 350, Top = 110, Width = 80 };
            Button cancel = new Button { Text = "Cancel", Left = 440, Top = 110, Width = 80, DialogResult = DialogResult.Cancel };
            ok.Click += btnOK_Click;
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
            txtSpelXml.Tag = projectDir;
            txtMapping.Tag = projectDir;
        }

        private void AddRow(string caption, TextBox box, int top)
        {
            Controls.Add(new Label { Text = caption, Left = 10, Top = top + 3, Width = 100 });
            box.Left = 110;
            box.Top = top;
            box.Width = 320;
            Controls.Add(box);
            Button browse = new Button { Text = "Browse...", Left = 440, Top = top, Width = 80 };
            browse.Click += delegate
            {
                using (OpenFileDialog fd = new OpenFileDialog())
                {
                    fd.Filter = "XML files (*.xml)|*.xml|All files (*.*)|*.*";
                    fd.InitialDirectory = box.Tag as string;
                    if (fd.ShowDialog(this) == DialogResult.OK)
                        box.Text = fd.FileName;
                }
            };
            Controls.Add(browse);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!File.Exists(txtSpelXml.Text) || !File.Exists(txtMapping.Text))
            {
                MessageBox.Show(this, "Select an existing SPEL XML file and mapping file.", Text);
                return;
            }
            spelXMLFile = txtSpelXml.Text;
            MappingLocation = txtMapping.Text;
            DialogResult = DialogResult.OK;
        }
    }
}
