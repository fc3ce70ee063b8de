using System;
using System.Windows.Forms;

namespace QuasaRia
{
	/// <summary>
	/// Asks for the name of a copy (or the new name on rename) of a scenario, macro or wizard.
	/// The name is proposed by the owner's GenerateNewName and accepted only when the owner's
	/// IsNewNameGood says it is not used yet.
	/// </summary>
	public class frmCopy : Form
	{
		private Func<string, bool> isNewNameGood;
		private Label label1;
		private TextBox txtName;
		private Button btnOK;
		private Button btnCancel;
		private string result = string.Empty;

		public frmCopy(frmScenario owner, bool rename)
			: this(owner.IsNewNameGood, owner.GenerateNewName(), owner.CurrentScenarioName(), rename)
		{
		}

		public frmCopy(frmMacro owner, bool rename)
			: this(owner.IsNewNameGood, owner.GenerateNewName(), owner.CurrentMacroName(), rename)
		{
		}

		public frmCopy(frmWizard owner, bool rename)
			: this(owner.IsNewNameGood, owner.GenerateNewName(), owner.CurrentWizardName(), rename)
		{
		}

		private frmCopy(Func<string, bool> isNewNameGood, string newName, string currentName, bool rename)
		{
			this.isNewNameGood = isNewNameGood;
			InitializeComponent();
			Text = rename ? "Rename" : "Copy";
			label1.Text = rename ? "Rename " + currentName + " to:" : "Copy " + currentName + " to:";
			txtName.Text = rename ? currentName : newName;
		}

		public string Result()
		{
			return result;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			string name = txtName.Text.Trim();
			if (name.Length == 0 || !isNewNameGood(name))
			{
				MessageBox.Show(this, "The name \"" + name + "\" is empty or already used.", Text);
				DialogResult = DialogResult.None;
				return;
			}

			result = name;
			DialogResult = DialogResult.OK;
		}

		private void InitializeComponent()
		{
			label1 = new Label();
			txtName = new TextBox();
			btnOK = new Button();
			btnCancel = new Button();
			SuspendLayout();
			label1.Location = new System.Drawing.Point(12, 12);
			label1.Size = new System.Drawing.Size(300, 16);
			txtName.Location = new System.Drawing.Point(12, 32);
			txtName.Size = new System.Drawing.Size(300, 20);
			txtName.Name = "txtName";
			btnOK.Location = new System.Drawing.Point(156, 64);
			btnOK.Size = new System.Drawing.Size(75, 26);
			btnOK.Text = "OK";
			btnOK.Name = "btnOK";
			btnOK.Click += new EventHandler(btnOK_Click);
			btnCancel.Location = new System.Drawing.Point(237, 64);
			btnCancel.Size = new System.Drawing.Size(75, 26);
			btnCancel.Text = "Cancel";
			btnCancel.DialogResult = DialogResult.Cancel;
			Name = "frmCopy";
			ClientSize = new System.Drawing.Size(324, 100);
			Controls.Add(label1);
			Controls.Add(txtName);
			Controls.Add(btnOK);
			Controls.Add(btnCancel);
			AcceptButton = btnOK;
			CancelButton = btnCancel;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
