using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CyneLin.Trax.RollingStock
{
    /// <summary>
    /// Asks the name of the copy of a manufacturer or model. CopyTo is the new name; OK is
    /// refused while it is empty or, lower-cased, already in ExistingNames.
    /// </summary>
    public class MfrCopy : Form
    {
        private TextBox FromTB;
        private TextBox CopyToTB;
        private Label ErrorLBL;
        private Button OkBTN;
        private Button CancelBTN;

        /// <summary>Names already used, lower-cased.</summary>
        public HashSet<string> ExistingNames = new HashSet<string>();

        public MfrCopy(string From)
        {
            InitializeComponent();
            FromTB.Text = From;
            CopyToTB.Text = From + " - Copy";
        }

        public string CopyTo
        {
            get { return CopyToTB.Text.Trim(); }
        }

        private void OkBTN_Click(object sender, EventArgs e)
        {
            ErrorLBL.Text = RollingStockNames.Check(CopyTo, null, ExistingNames);
            if (ErrorLBL.Text.Length == 0)
                DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            FromTB = new TextBox { Location = new Point(90, 12), Width = 220, ReadOnly = true, Name = "FromTB" };
            CopyToTB = new TextBox { Location = new Point(90, 40), Width = 220, Name = "CopyToTB" };
            ErrorLBL = new Label { Location = new Point(12, 68), Width = 300, ForeColor = Color.Red, Name = "ErrorLBL" };
            OkBTN = new Button { Location = new Point(154, 94), Text = "OK", Name = "OkBTN" };
            CancelBTN = new Button { Location = new Point(235, 94), Text = "Cancel", Name = "CancelBTN", DialogResult = DialogResult.Cancel };
            OkBTN.Click += new EventHandler(OkBTN_Click);
            Controls.Add(new Label { Location = new Point(12, 15), Text = "From", AutoSize = true });
            Controls.Add(new Label { Location = new Point(12, 43), Text = "To", AutoSize = true });
            Controls.AddRange(new Control[] { FromTB, CopyToTB, ErrorLBL, OkBTN, CancelBTN });
            AcceptButton = OkBTN;
            CancelButton = CancelBTN;
            ClientSize = new Size(325, 130);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
        }
    }
}
