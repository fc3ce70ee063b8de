using System;
using System.Drawing;
using System.Windows.Forms;

namespace ETAccess
{
	/// <summary>
	/// Default options of the exchange: whether adds, modifications, deletes and renames are
	/// accepted by default (1 yes, 0 no), the item delimiter, the frequency, the power factors of
	/// non-motor loads and heaters, the default cable length and the composite motor threshold.
	/// OK writes the choices into ProjectDetails; Cancel leaves the details as they came in.
	/// </summary>
	public class DefOptions : System.Windows.Forms.Form
	{
		private stPDet m_Det;
		private CheckBox chkAdd;
		private CheckBox chkModify;
		private CheckBox chkDelete;
		private CheckBox chkRename;
		private TextBox txtDelimiter;
		private ComboBox cboFrequency;
		private NumericUpDown nudNMLPF;
		private NumericUpDown nudHeaterPF;
		private NumericUpDown nudCableLen;
		private NumericUpDown nudCompMotor;
		private Button btnOK;
		private Button btnCancel;

		public DefOptions(stPDet Det)
		{
			InitializeComponent();
			m_Det = Det;
			chkAdd.Checked = Det.GlobalAdd == 1;
			chkModify.Checked = Det.GlobalModify == 1;
			chkDelete.Checked = Det.GlobalDelete == 1;
			chkRename.Checked = Det.GlobalRename == 1;
			txtDelimiter.Text = Det.Delimeter;
			cboFrequency.Text = Det.Frequency == 50 ? "50" : "60";
			nudNMLPF.Value = Limit(Det.NML_PF, 100);
			nudHeaterPF.Value = Limit(Det.HeaterPF, 100);
			nudCableLen.Value = Limit(Det.CableLen, 99999);
			nudCompMotor.Value = Limit(Det.CompMotorThreshold, 99999);
		}

		public stPDet ProjectDetails
		{
			get { return m_Det; }
			set { m_Det = value; }
		}

		private static decimal Limit(double value, double max)
		{
			return (decimal)Math.Max(0, Math.Min(value, max));
		}

		private void InitializeComponent()
		{
			chkAdd = NewCheck("Accept &adds", 12);
			chkModify = NewCheck("Accept &modifications", 36);
			chkDelete = NewCheck("Accept &deletes", 60);
			chkRename = NewCheck("Accept &renames", 84);
			txtDelimiter = new TextBox { Name = "txtDelimiter", MaxLength = 1 };
			cboFrequency = new ComboBox { Name = "cboFrequency", DropDownStyle = ComboBoxStyle.DropDownList };
			cboFrequency.Items.AddRange(new object[] { "50", "60" });
			nudNMLPF = new NumericUpDown { Name = "nudNMLPF", Maximum = 100, DecimalPlaces = 1 };
			nudHeaterPF = new NumericUpDown { Name = "nudHeaterPF", Maximum = 100, DecimalPlaces = 1 };
			nudCableLen = new NumericUpDown { Name = "nudCableLen", Maximum = 99999 };
			nudCompMotor = new NumericUpDown { Name = "nudCompMotor", Maximum = 99999 };
			AddRow("Delimiter", txtDelimiter, 114);
			AddRow("Frequency (Hz)", cboFrequency, 142);
			AddRow("Non-motor load PF (%)", nudNMLPF, 170);
			AddRow("Heater PF (%)", nudHeaterPF, 198);
			AddRow("Default cable length", nudCableLen, 226);
			AddRow("Composite motor threshold", nudCompMotor, 254);
			btnOK = new Button { Name = "btnOK", Text = "&OK", Location = new Point(60, 290), Size = new Size(75, 24) };
			btnCancel = new Button { Name = "btnCancel", Text = "&Cancel", Location = new Point(150, 290), Size = new Size(75, 24), DialogResult = DialogResult.Cancel };
			btnOK.Click += new EventHandler(btnOK_Click);
			Controls.AddRange(new Control[] { btnOK, btnCancel });
			AcceptButton = btnOK;
			CancelButton = btnCancel;
			ClientSize = new Size(290, 326);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "DefOptions";
			StartPosition = FormStartPosition.CenterParent;
			Text = "Default Options";
		}

		private CheckBox NewCheck(string text, int y)
		{
			CheckBox chk = new CheckBox { Text = text, Location = new Point(12, y), Size = new Size(220, 20) };
			chk.Name = "chk" + text.Replace("&", "").Replace(" ", "");
			Controls.Add(chk);
			return chk;
		}

		private void AddRow(string text, Control ctl, int y)
		{
			Controls.Add(new Label { Text = text, Location = new Point(12, y + 2), Size = new Size(160, 20) });
			ctl.Location = new Point(180, y);
			ctl.Size = new Size(80, 20);
			Controls.Add(ctl);
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			m_Det.GlobalAdd = chkAdd.Checked ? 1 : 0;
			m_Det.GlobalModify = chkModify.Checked ? 1 : 0;
			m_Det.GlobalDelete = chkDelete.Checked ? 1 : 0;
			m_Det.GlobalRename = chkRename.Checked ? 1 : 0;
			m_Det.Delimeter = txtDelimiter.Text;
			m_Det.Frequency = cboFrequency.Text == "50" ? 50 : 60;
			m_Det.NML_PF = (double)nudNMLPF.Value;
			m_Det.HeaterPF = (double)nudHeaterPF.Value;
			m_Det.CableLen = (double)nudCableLen.Value;
			m_Det.CompMotorThreshold = (int)nudCompMotor.Value;
			DialogResult = DialogResult.OK;
			Close();
		}
	}
}
