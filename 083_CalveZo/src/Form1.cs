using System;
using System.IO;
using System.Windows.Forms;
using TalviRix;

namespace CalveZo
{
    /// <summary>
    /// Export dialog: loads the exchange XML named by -x, takes the format version and the output
    /// file, then writes the raw, seq and dyr files and the log beside it.
    /// </summary>
    public class Form1 : Form
    {
        private PDE pde;
        private ComboBox cboVersion = new ComboBox();
        private TextBox txtFile = new TextBox();
        private Button btnBrowse = new Button();
        private Button btnOK = new Button();
        private Button btnCancel = new Button();

        public Form1(string[] args)
        {
            // The exchange file comes with -x, as the main application passes it to every exchange
            // program; a bare existing path is taken too.
            string xml = null;
            foreach (string a in args)
            {
                if (a.Length > 2 && (a.StartsWith("-x") || a.StartsWith("-X"))) xml = a.Substring(2);
                else if (!a.StartsWith("-") && File.Exists(a)) xml = a;
            }
            if (xml != null && File.Exists(xml))
            {
                pde = new PDE().LoadNorritixXml(xml);
            }
            Text = "PSS/E Export";
            Width = 460; Height = 150;
            cboVersion.Items.AddRange(new object[] { "32", "30" });
            cboVersion.Text = "32";
            cboVersion.SetBounds(10, 10, 60, 20);
            txtFile.SetBounds(80, 10, 270, 20);
            txtFile.Text = xml == null ? "" : Path.ChangeExtension(xml, "raw");
            btnBrowse.Text = "...";
            btnBrowse.SetBounds(360, 10, 40, 22);
            btnBrowse.Click += (s, e) =>
            {
                SaveFileDialog dlg = new SaveFileDialog() { Filter = "RAW files (*.raw)|*.raw", FileName = txtFile.Text };
                if (dlg.ShowDialog(this) == DialogResult.OK) txtFile.Text = dlg.FileName;
            };
            btnOK.Text = "OK";
            btnOK.SetBounds(240, 50, 75, 25);
            btnOK.Click += (s, e) => OK();
            btnCancel.Text = "Cancel";
            btnCancel.SetBounds(325, 50, 75, 25);
            btnCancel.Click += (s, e) => Close();
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            Controls.AddRange(new Control[] { cboVersion, txtFile, btnBrowse, btnOK, btnCancel });
        }

        private void OK()
        {
            int ver;
            int.TryParse(cboVersion.Text, out ver);
            int res = Export(txtFile.Text, ver);
            if (res == 0)
                MessageBox.Show("Export finished: " + txtFile.Text, Text);
            else if (res == 1)
                MessageBox.Show("PSS/E version " + cboVersion.Text + " is not supported.", Text);
            else
                MessageBox.Show("No exchange data was loaded.", Text);
            if (res == 0) Close();
        }

        /// <summary>
        /// Writes the files for the loaded model; 0 when done, 1 for an unsupported version, 2 when
        /// no model was loaded.
        /// </summary>
        public int Export(string fileName, int version)
        {
            if (pde == null) return 2;
            PSSEFileWriter writer = new PSSEFileWriter(pde, fileName, version);
            int res = writer.CreatePSSE();
            if (res != 0) return res;
            writer.CreateSEQ();
            writer.CreateDYR();
            writer.WriteLog();
            return 0;
        }
    }
}
