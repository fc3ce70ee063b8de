using System;
using System.Drawing;
using System.Windows.Forms;
using FenbeRex;

namespace LorraTix
{
	/// <summary>
	/// Adds the edited user curve to the host's user curve library under a category and a name;
	/// OK saves it (IOneLineHost.SaveLibraryData) and GetCurveData returns the curve so named.
	/// </summary>
	public class UserCurveAddToLib : Form
	{
		private readonly ComboBox comboCategory = new ComboBox();
		private readonly TextBox textName = new TextBox();
		private readonly Button buttonOK = new Button();
		private readonly Button buttonCancel = new Button();
		private IOneLineHost m_OwnerCallbacks;
		private IAppHost m_StaticCallbacks;
		private CUserCurveData m_CurveData;

		public UserCurveAddToLib()
		{
			Text = "Add User Curve to Library";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = false;
			ClientSize = new Size(320, 120);
			Label labelCategory = new Label { Text = "Category", Location = new Point(8, 12), AutoSize = true };
			Label labelName = new Label { Text = "Name", Location = new Point(8, 44), AutoSize = true };
			comboCategory.Location = new Point(100, 8);
			comboCategory.Width = 210;
			textName.Location = new Point(100, 40);
			textName.Width = 210;
			buttonOK.Text = "OK";
			buttonOK.Location = new Point(150, 84);
			buttonOK.DialogResult = DialogResult.OK;
			buttonOK.Click += new EventHandler(buttonOK_Click);
			buttonCancel.Text = "Cancel";
			buttonCancel.Location = new Point(235, 84);
			buttonCancel.DialogResult = DialogResult.Cancel;
			AcceptButton = buttonOK;
			CancelButton = buttonCancel;
			Controls.AddRange(new Control[] { labelCategory, comboCategory, labelName, textName, buttonOK, buttonCancel });
		}

		internal void SetOwnerCallbacks(IOneLineHost value)
		{
			m_OwnerCallbacks = value;
			comboCategory.Items.Clear();
			string[] categories = (null == value) ? null : value.GetAllUserCurveCategories();
			if (null != categories)
			{
				comboCategory.Items.AddRange(categories);
			}
		}

		internal void SetStaticCallbacks(IAppHost value)
		{
			m_StaticCallbacks = value;
		}

		/// <summary>The curve to add: a copy, so Cancel leaves the edited curve as it was.</summary>
		internal void SetCurveData(CUserCurveData value)
		{
			m_CurveData = (null == value) ? null : (CUserCurveData)value.Clone();
			comboCategory.Text = (null == m_CurveData) ? string.Empty : m_CurveData.Category;
			textName.Text = (null == m_CurveData) ? string.Empty : m_CurveData.CurveName;
		}

		internal CUserCurveData GetCurveData()
		{
			return m_CurveData;
		}

		/// <summary>A category and a name are needed; the curve is saved under them.</summary>
		private void buttonOK_Click(object sender, EventArgs e)
		{
			string category = comboCategory.Text.Trim();
			string name = textName.Text.Trim();
			if (null == m_CurveData || 0 == category.Length || 0 == name.Length)
			{
				DialogResult = DialogResult.None;
				return;
			}
			m_CurveData.Category = category;
			m_CurveData.CurveName = name;
			m_CurveData.Modified = false;
			if (null != m_OwnerCallbacks)
			{
				m_OwnerCallbacks.SaveLibraryData(m_CurveData);
			}
			if (null != m_StaticCallbacks)
			{
				m_StaticCallbacks.UpdateStatusText(string.Empty);
			}
		}
	}

	/// <summary>
	/// Picks a curve of the host's user curve library by category and name; GetCurveData returns
	/// the curve read from the library, or null when "no library curve" is picked.
	/// </summary>
	public class UserCurveQuickPick : Form
	{
		private readonly ComboBox comboCategory = new ComboBox();
		private readonly ListBox listNames = new ListBox();
		private readonly CheckBox checkNone = new CheckBox();
		private readonly Button buttonOK = new Button();
		private readonly Button buttonCancel = new Button();
		private IOneLineHost m_OwnerCallbacks;
		private IAppHost m_StaticCallbacks;
		private CUserCurveData m_CurveData;

		public UserCurveQuickPick()
		{
			Text = "User Curve Library";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = false;
			ClientSize = new Size(320, 260);
			comboCategory.DropDownStyle = ComboBoxStyle.DropDownList;
			comboCategory.Location = new Point(8, 8);
			comboCategory.Width = 304;
			comboCategory.SelectedIndexChanged += new EventHandler(comboCategory_SelectedIndexChanged);
			listNames.Location = new Point(8, 40);
			listNames.Size = new Size(304, 160);
			checkNone.Text = "No library curve";
			checkNone.Location = new Point(8, 204);
			checkNone.AutoSize = true;
			buttonOK.Text = "OK";
			buttonOK.Location = new Point(150, 228);
			buttonOK.DialogResult = DialogResult.OK;
			buttonOK.Click += new EventHandler(buttonOK_Click);
			buttonCancel.Text = "Cancel";
			buttonCancel.Location = new Point(235, 228);
			buttonCancel.DialogResult = DialogResult.Cancel;
			AcceptButton = buttonOK;
			CancelButton = buttonCancel;
			Controls.AddRange(new Control[] { comboCategory, listNames, checkNone, buttonOK, buttonCancel });
		}

		internal void SetOwnerCallbacks(IOneLineHost value)
		{
			m_OwnerCallbacks = value;
			comboCategory.Items.Clear();
			string[] categories = (null == value) ? null : value.GetAllUserCurveCategories();
			if (null != categories)
			{
				comboCategory.Items.AddRange(categories);
			}
			if (0 < comboCategory.Items.Count)
			{
				comboCategory.SelectedIndex = 0;
			}
		}

		internal void SetStaticCallbacks(IAppHost value)
		{
			m_StaticCallbacks = value;
		}

		internal CUserCurveData GetCurveData()
		{
			return m_CurveData;
		}

		private void comboCategory_SelectedIndexChanged(object sender, EventArgs e)
		{
			listNames.Items.Clear();
			string[] names = (null == m_OwnerCallbacks) ? null : m_OwnerCallbacks.GetAllUserCurveNames(comboCategory.Text);
			if (null != names)
			{
				listNames.Items.AddRange(names);
			}
		}

		/// <summary>
		/// "No library curve" gives null; otherwise a curve must be picked and is read from the
		/// library.
		/// </summary>
		private void buttonOK_Click(object sender, EventArgs e)
		{
			m_CurveData = null;
			if (checkNone.Checked)
			{
				return;
			}
			if (null == listNames.SelectedItem)
			{
				DialogResult = DialogResult.None;
				return;
			}
			m_CurveData = new CUserCurveData(comboCategory.Text, listNames.SelectedItem.ToString(), m_OwnerCallbacks);
			if (null != m_StaticCallbacks)
			{
				m_StaticCallbacks.UpdateStatusText(string.Empty);
			}
		}
	}
}
