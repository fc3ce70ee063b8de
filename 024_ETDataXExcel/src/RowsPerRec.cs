using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

namespace ETDataXExcel
{
	/// <summary>
	/// Rows per record of each worksheet of an open-format workbook: the RowsPerRecord table of the
	/// project database (WorkSheet, RowsPerRecord) in a grid; OK writes the changes back.
	/// </summary>
	public class RowsPerRec : System.Windows.Forms.Form
	{
		private OleDbConnection m_con;
		private OleDbDataAdapter m_ad;
		private DataTable m_dt = new DataTable("RowsPerRecord");
		private DataGridView dgvRows;
		private Button btnOK;
		private Button btnCancel;

		public RowsPerRec(string ProjectPathAndName)
		{
			InitializeComponent();
			m_con = new OleDbConnection(string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0}", ProjectPathAndName));
			m_ad = new OleDbDataAdapter("SELECT * FROM RowsPerRecord", m_con);
			new OleDbCommandBuilder(m_ad);
			m_ad.Fill(m_dt);
			dgvRows.DataSource = m_dt;
		}

		private void InitializeComponent()
		{
			dgvRows = new DataGridView { Name = "dgvRows", Location = new Point(12, 12), Size = new Size(300, 200), AllowUserToAddRows = false, AllowUserToDeleteRows = false };
			btnOK = new Button { Name = "btnOK", Text = "&OK", Location = new Point(150, 222), Size = new Size(75, 24) };
			btnCancel = new Button { Name = "btnCancel", Text = "&Cancel", Location = new Point(237, 222), Size = new Size(75, 24), DialogResult = DialogResult.Cancel };
			btnOK.Click += new EventHandler(btnOK_Click);
			Controls.AddRange(new Control[] { dgvRows, btnOK, btnCancel });
			AcceptButton = btnOK;
			CancelButton = btnCancel;
			ClientSize = new Size(324, 258);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "RowsPerRec";
			StartPosition = FormStartPosition.CenterScreen;
			Text = "Rows per Record";
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			dgvRows.EndEdit();
			m_ad.Update(m_dt);
			DialogResult = DialogResult.OK;
			Close();
		}
	}
}
