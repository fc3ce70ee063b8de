using System;
using System.Drawing;
using System.Windows.Forms;

namespace CyneLin.Trax.RollingStock
{
    /// <summary>
    /// Edits the speed-range equations of a curve: per row the range (min, max) and the eleven
    /// polynomial coefficients in columns 2 to 12.
    /// </summary>
    public class EquationPopupDlg : Form
    {
        public DataGridView SpeedPolyDGV;
        private Button AddBTN;
        private Button DeleteBTN;
        private Button OkBTN;
        private Button CancelBTN;

        public EquationPopupDlg()
        {
            InitializeComponent();
        }

        private void AddBTN_Click(object sender, EventArgs e)
        {
            int row = SpeedPolyDGV.Rows.Add();
            SpeedPolyDGV[0, row].Value = "0";
            SpeedPolyDGV[1, row].Value = "0";
        }

        private void DeleteBTN_Click(object sender, EventArgs e)
        {
            int theRow = Utility.IsSingleRowOrCellSelectedWithMsg(SpeedPolyDGV, 3, true);
            if (theRow >= 0)
                SpeedPolyDGV.Rows.RemoveAt(theRow);
        }

        private void InitializeComponent()
        {
            SpeedPolyDGV = new DataGridView { Location = new Point(12, 12), Size = new Size(620, 220), Name = "SpeedPolyDGV", AllowUserToAddRows = false };
            SpeedPolyDGV.Columns.Add("MinCol", "Min Speed");
            SpeedPolyDGV.Columns.Add("MaxCol", "Max Speed");
            for (int i = 0; i < 11; i++)
                SpeedPolyDGV.Columns.Add("A" + i + "Col", "a" + i);
            AddBTN = new Button { Location = new Point(12, 240), Text = "Add", Name = "AddBTN" };
            DeleteBTN = new Button { Location = new Point(93, 240), Text = "Delete", Name = "DeleteBTN" };
            OkBTN = new Button { Location = new Point(476, 240), Text = "OK", Name = "OkBTN", DialogResult = DialogResult.OK };
            CancelBTN = new Button { Location = new Point(557, 240), Text = "Cancel", Name = "CancelBTN", DialogResult = DialogResult.Cancel };
            AddBTN.Click += new EventHandler(AddBTN_Click);
            DeleteBTN.Click += new EventHandler(DeleteBTN_Click);
            Controls.AddRange(new Control[] { SpeedPolyDGV, AddBTN, DeleteBTN, OkBTN, CancelBTN });
            AcceptButton = OkBTN;
            CancelButton = CancelBTN;
            ClientSize = new Size(645, 275);
            Text = "Equation";
            StartPosition = FormStartPosition.CenterParent;
        }
    }
}
