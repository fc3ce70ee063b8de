namespace TorraLix
{
    using System;
    using System.Data;
    using System.Windows.Forms;
    using IxveFen;

    /// <summary>
    /// One-way data sync of the Excel exchange: shows the two ends of the transfer (the workbook
    /// and the project), lets the table and field maps of the exchange settings be edited in the
    /// map grid, and closes with OK on Transfer.
    /// </summary>
    public class DataSync : Form
    {
        private DataSet m_dsXchgParams;
        private Label lblFrom;
        private Label lblTo;
        private Button btnMap;
        private Button btnTransfer;
        private Button btnCancel;

        public DataSync(ref DataSet dsXchgParams, string excelFile, string projectFile, bool exportToExcel)
        {
            m_dsXchgParams = dsXchgParams;
            InitializeComponent();
            lblFrom.Text = string.Format("From: {0}", exportToExcel ? projectFile : excelFile);
            lblTo.Text = string.Format("To: {0}", exportToExcel ? excelFile : projectFile);
        }

        private void InitializeComponent()
        {
            lblFrom = new Label { Name = "lblFrom", Left = 12, Top = 12, Width = 460 };
            lblTo = new Label { Name = "lblTo", Left = 12, Top = 36, Width = 460 };
            btnMap = new Button { Name = "btnMap", Text = "&Map...", Left = 12, Top = 72, Width = 90 };
            btnTransfer = new Button { Name = "btnTransfer", Text = "&Transfer", Left = 286, Top = 72, Width = 90 };
            btnCancel = new Button { Name = "btnCancel", Text = "Cancel", Left = 382, Top = 72, Width = 90 };
            btnMap.Click += new EventHandler(btnMap_Click);
            btnTransfer.Click += new EventHandler(btnTransfer_Click);
            btnCancel.Click += new EventHandler(btnCancel_Click);
            Controls.AddRange(new Control[] { lblFrom, lblTo, btnMap, btnTransfer, btnCancel });
            AcceptButton = btnTransfer;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(484, 108);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            Name = "DataSync";
            Text = "One-Way Data Sync";
        }

        private void btnMap_Click(object sender, EventArgs e)
        {
            using (MapDataGrid map = new MapDataGrid(ref m_dsXchgParams))
                map.ShowDialog(this);
        }

        private void btnTransfer_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
