using System;
using System.Drawing;
using System.Windows.Forms;

namespace AldaNex
{
	/// <summary>
	/// Default options of the data exchange: whether adds, deletes, modifications and renames are
	/// accepted by default, the delimiter, and the thresholds for composite motors and networks.
	/// OK writes the choices into ProjectDetails; Cancel leaves the details as they came in.
	/// The Global* and flag values are kept as bool.TrueString / bool.FalseString.
	/// </summary>
	public class DefOptions : System.Windows.Forms.Form
	{
		private stPDet m_Det;
		private CheckBox chkAdd;
		private CheckBox chkDelete;
		private CheckBox chkModify;
		private CheckBox chkRename;
		private CheckBox chkAllBusToNode;
		private CheckBox chkShowLog;
		private TextBox txtDelimiter;
		private NumericUpDown nudMinMotors;
		private NumericUpDown nudMinComps;
		private Button btnOK;
		private Button btnCancel;

		public DefOptions(stPDet Det)
		{
			InitializeComponent();
			m_Det = Det;
			chkAdd.Checked = IsTrue(Det.GlobalAdd);
			chkDelete.Checked = IsTrue(Det.GlobalDelete);
			chkModify.Checked = IsTrue(Det.GlobalModify);
			chkRename.Checked = IsTrue(Det.GlobalRename);
			chkAllBusToNode.Checked = IsTrue(Det.AllBusToNode);
			chkShowLog.Checked = IsTrue(Det.ShowLog);
			txtDelimiter.Text = Det.Delimiter;
			nudMinMotors.Value = ToCount(Det.MinMotorsForCXMot);
			nudMinComps.Value = ToCount(Det.MinCompsForCXNet);
		}

		public stPDet ProjectDetails
		{
			get { return m_Det; }
			set { m_Det = value; }
		}

		private static bool IsTrue(string value)
		{
			bool b;
			return bool.TryParse(value, out b) && b;
		}

		private static decimal ToCount(string value)
		{
			int n;
			return int.TryParse(value, out n) && n >= 0 ? Math.Min(n, 9999) : 0;
		}

		private void InitializeComponent()
		{
			chkAdd = NewCheck("Accept &adds", 12);
			chkDelete = NewCheck("Accept &deletes", 36);
			chkModify = NewCheck("Accept &modifications", 60);
			chkRename = NewCheck("Accept &renames", 84);
			chkAllBusToNode = NewCheck("All &buses to nodes", 108);
			chkShowLog = NewCheck("Show &log", 132);
			Controls.Add(new Label { Text = "Delimiter", Location = new Point(12, 162), Size = new Size(160, 20) });
			txtDelimiter = new TextBox { Name = "txtDelimiter", Location = new Point(180, 160), Size = new Size(40, 20), MaxLength = 1 };
			Controls.Add(new Label { Text = "Min. motors for composite motor", Location = new Point(12, 190), Size = new Size(160, 20) });
			nudMinMotors = new NumericUpDown { Name = "nudMinMotors", Location = new Point(180, 188), Size = new Size(60, 20), Maximum = 9999 };
			Controls.Add(new Label { Text = "Min. elements for composite network", Location = new Point(12, 218), Size = new Size(160, 20) });
			nudMinComps = new NumericUpDown { Name = "nudMinComps", Location = new Point(180, 216), Size = new Size(60, 20), Maximum = 9999 };
			btnOK = new Button { Name = "btnOK", Text = "&OK", Location = new Point(60, 252), Size = new Size(75, 24) };
			btnCancel = new Button { Name = "btnCancel", Text = "&Cancel", Location = new Point(150, 252), Size = new Size(75, 24), DialogResult = DialogResult.Cancel };
			btnOK.Click += new EventHandler(btnOK_Click);
			Controls.AddRange(new Control[] { txtDelimiter, nudMinMotors, nudMinComps, btnOK, btnCancel });
			AcceptButton = btnOK;
			CancelButton = btnCancel;
			ClientSize = new Size(280, 290);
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

		private void btnOK_Click(object sender, EventArgs e)
		{
			m_Det.GlobalAdd = chkAdd.Checked.ToString();
			m_Det.GlobalDelete = chkDelete.Checked.ToString();
			m_Det.GlobalModify = chkModify.Checked.ToString();
			m_Det.GlobalRename = chkRename.Checked.ToString();
			m_Det.AllBusToNode = chkAllBusToNode.Checked.ToString();
			m_Det.ShowLog = chkShowLog.Checked.ToString();
			m_Det.Delimiter = txtDelimiter.Text;
			m_Det.MinMotorsForCXMot = ((int)nudMinMotors.Value).ToString();
			m_Det.MinCompsForCXNet = ((int)nudMinComps.Value).ToString();
			DialogResult = DialogResult.OK;
			Close();
		}
	}
}
