using System;
using System.Drawing;
using System.Windows.Forms;

namespace CalsaNo.WinForms
{
    /// <summary>
    /// Asks for the text to find; SearchString is empty when cancelled.
    /// </summary>
    public class FindDlg : Form
    {
        private TextBox txtSearch = new TextBox();
        private string _SearchString = string.Empty;

        public FindDlg()
        {
            Text = "Find";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new Size(300, 70);
            txtSearch.SetBounds(10, 10, 280, 20);
            Button btnOK = new Button { Text = "&Find", DialogResult = DialogResult.OK };
            btnOK.SetBounds(130, 40, 75, 23);
            Button btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            btnCancel.SetBounds(215, 40, 75, 23);
            Controls.AddRange(new Control[] { txtSearch, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            FormClosed += delegate { _SearchString = (DialogResult == DialogResult.OK) ? txtSearch.Text : string.Empty; };
        }

        public string SearchString { get { return _SearchString; } }
    }

    /// <summary>
    /// Asks for the log file; FileType is its extension (".csv" or ".xml").
    /// </summary>
    public class LogFileDlg : Form
    {
        private TextBox txtFile = new TextBox();

        public LogFileDlg()
        {
            Text = "Log to File";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new Size(380, 70);
            txtFile.SetBounds(10, 10, 280, 20);
            Button btnBrowse = new Button { Text = "..." };
            btnBrowse.SetBounds(295, 9, 75, 23);
            btnBrowse.Click += btnBrowse_Click;
            Button btnOK = new Button { Text = "OK" };
            btnOK.SetBounds(210, 40, 75, 23);
            btnOK.Click += btnOK_Click;
            Button btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            btnCancel.SetBounds(295, 40, 75, 23);
            Controls.AddRange(new Control[] { txtFile, btnBrowse, btnOK, btnCancel });
            CancelButton = btnCancel;
        }

        public string FileName { get { return txtFile.Text; } set { txtFile.Text = value; } }

        public string FileType
        {
            get { return FileName.Length < 4 ? string.Empty : FileName.Substring(FileName.Length - 4).ToLower(); }
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.Filter = "Csv File(*.csv)|*.csv|Xml File(*.xml)|*.xml";
                dlg.OverwritePrompt = false;
                if (dlg.ShowDialog() == DialogResult.OK)
                    txtFile.Text = dlg.FileName;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (FileType != ".csv" && FileType != ".xml")
            {
                MessageBox.Show("File extension can be only .csv or .xml.", "Wrong file type...", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }

    /// <summary>
    /// Asks for the port to capture on.
    /// </summary>
    public class PortDlg : Form
    {
        private NumericUpDown numPort = new NumericUpDown();

        public PortDlg()
        {
            Text = "Change Port No.";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new Size(220, 70);
            numPort.Minimum = 1;
            numPort.Maximum = 65535;
            numPort.Value = 7003;
            numPort.SetBounds(10, 10, 200, 20);
            Button btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK };
            btnOK.SetBounds(50, 40, 75, 23);
            Button btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            btnCancel.SetBounds(135, 40, 75, 23);
            Controls.AddRange(new Control[] { numPort, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        public int Port { get { return (int)numPort.Value; } set { numPort.Value = value; } }
    }
}
