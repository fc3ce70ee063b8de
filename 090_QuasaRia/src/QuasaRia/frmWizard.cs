using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace QuasaRia
{
	/// <summary>
	/// Study wizard: a named list of macros of one or more projects (Path, Project, Item), kept in
	/// the wizard file under the host's wizard path. Edits go to the temp copy of that file and are
	/// committed on OK. Run hands the active macros' scenarios to frmProgress, which opens each
	/// project in turn; the host reports the end of each scenario through MacroRunNextScenario.
	/// </summary>
	public class frmWizard : Form, FenbeRex.IProjectHost
	{
		private FenbeRex.ScenarioHost host;
		private FenbeRex.StudyFileManager fileManager;
		private bool canEdit;
		private DataSet wizardSet;
		private DataTable wizardTable;
		private frmProgress progressForm;
		private bool isRunning, runFinished, isLoading;
		private string password = string.Empty;
		private string wizardPath;

		private FenbeRex.AutoRunContext runContext;

		private ComboBox cmbAllList;
		private DataGrid dataGridWizard;
		private Button btnNew, btnCopy, btnRename, btnDel, btnRun, btnOK, btnCancel, btnInsert, btnDelete, btnAdd;

		public frmWizard(FenbeRex.ScenarioHost myParent, bool canEdit)
		{
			host = myParent;
			this.canEdit = canEdit;
			InitializeComponent();

			fileManager = new FenbeRex.StudyFileManager(host);
			wizardPath = host.GetWizardPath();
			if (File.Exists(Path.Combine(wizardPath, "Etap.wizard.xml")))
			{
				fileManager.CreateWizardTempFile(wizardPath);
			}
			else if (File.Exists(Path.Combine(wizardPath, "Etap.wizard.temp.xml")))
			{
				File.Delete(Path.Combine(wizardPath, "Etap.wizard.temp.xml"));
			}

			wizardSet = fileManager.CreateWizardDataSet();
			wizardTable = wizardSet.Tables["List"];
			FillWizardCombo(string.Empty);
		}

		public string CurrentWizardName()
		{
			return cmbAllList.SelectedItem == null ? string.Empty : cmbAllList.SelectedItem.ToString();
		}

		public FenbeRex.ScenarioHost GetParentMgr()
		{
			return host;
		}

		public string GetWizardPath()
		{
			return wizardPath;
		}

		// The host hands in the password of the wizard list; edits are saved only after the user
		// has entered it in frmPassword.
		public bool GetPassword(string newPassword)
		{
			password = newPassword == null ? string.Empty : newPassword;
			return true;
		}

		public bool IsRunFinished()
		{
			return runFinished;
		}

		public bool MacroRunNextScenario(int retCode)
		{
			if (isRunning && progressForm != null)
			{
				bool res = progressForm.RunNextScenario(retCode);
				runFinished = progressForm.IsRunFinished();
				return res;
			}
			return false;
		}

		#region names
		private string[] GetWizardNames()
		{
			List<string> names = new List<string>();
			foreach (string s in fileManager.GetWizardIds(wizardPath).Split('\n'))
			{
				if (s.Length > 0)
				{
					names.Add(s);
				}
			}
			string[] res = names.ToArray();
			Array.Sort(res, new FenbeRex.EtapStringComparer(host));
			return res;
		}

		public string GenerateNewName()
		{
			int i = 1;
			while (!IsNewNameGood("Wizard" + i))
			{
				i++;
			}
			return "Wizard" + i;
		}

		public bool IsNewNameGood(string newname)
		{
			foreach (object item in cmbAllList.Items)
			{
				if (string.Equals(item.ToString(), newname, StringComparison.OrdinalIgnoreCase))
				{
					return false;
				}
			}
			return true;
		}
		#endregion

		#region list and grid
		private void FillWizardCombo(string select)
		{
			isLoading = true;
			cmbAllList.Items.Clear();
			cmbAllList.Items.AddRange(GetWizardNames());
			isLoading = false;

			int index = select.Length > 0 ? cmbAllList.Items.IndexOf(select) : -1;
			if (index < 0 && cmbAllList.Items.Count > 0)
			{
				index = 0;
			}
			if (index >= 0)
			{
				cmbAllList.SelectedIndex = index;
			}
			else
			{
				LoadWizard(string.Empty);
			}
			UpdateButtons();
		}

		private void LoadWizard(string name)
		{
			fileManager.ResetWizardTable(ref wizardSet, ref wizardTable);
			if (name.Length > 0)
			{
				fileManager.LoadWizardList(wizardPath, name, ref wizardSet);
			}
			if (!canEdit)
			{
				foreach (DataColumn col in wizardTable.Columns)
				{
					col.ReadOnly = true;
				}
			}
			DataView view = new DataView(wizardTable);
			view.Sort = "Ordinal ASC";
			view.AllowNew = false;
			view.AllowDelete = false;
			dataGridWizard.SetDataBinding(view, "");
		}

		private void UpdateButtons()
		{
			bool any = cmbAllList.Items.Count > 0;
			btnNew.Enabled = canEdit;
			btnCopy.Enabled = any && canEdit;
			btnRename.Enabled = any && canEdit;
			btnDel.Enabled = any && canEdit;
			btnInsert.Enabled = any && canEdit;
			btnAdd.Enabled = any && canEdit;
			btnDelete.Enabled = any && canEdit;
			btnOK.Enabled = canEdit;
			btnRun.Enabled = any;
			dataGridWizard.ReadOnly = !canEdit;
		}

		// Saves the grid of the current wizard to the temp file. Returns null or the error.
		private string SaveCurrent()
		{
			string name = CurrentWizardName();
			if (name.Length == 0 || !canEdit)
			{
				return null;
			}
			BindingContext[dataGridWizard.DataSource, dataGridWizard.DataMember].EndCurrentEdit();
			wizardSet.AcceptChanges();
			return fileManager.SaveWizard(wizardPath, name, ref wizardTable);
		}

		private void ShowError(string err)
		{
			if (!string.IsNullOrEmpty(err))
			{
				MessageBox.Show(this, err, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		// Adds a row for a macro of the given project file (path\name.lordelin).
		public void AddMacroRow(string projectFile, string macroName)
		{
			DataRow row = wizardTable.NewRow();
			row["Ordinal"] = wizardTable.Rows.Count + 1;
			int cut = projectFile.LastIndexOfAny(new char[] { '\\', '/' });
			row["Path"] = cut < 0 ? string.Empty : projectFile.Substring(0, cut);
			row["Project"] = Path.GetFileNameWithoutExtension(projectFile.Substring(cut + 1));
			row["Item"] = macroName;
			row["Active"] = true;
			row["Pause"] = false;
			wizardTable.Rows.Add(row);
		}
		#endregion

		#region buttons
		private void cmbAllList_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (isLoading)
			{
				return;
			}
			LoadWizard(CurrentWizardName());
		}

		private void btnNew_Click(object sender, EventArgs e)
		{
			ShowError(SaveCurrent());
			string name = GenerateNewName();
			fileManager.ResetWizardTable(ref wizardSet, ref wizardTable);
			AddMacroRow(host.GetProjectPath() + "\\" + host.GetProjectName() + ".lordelin", string.Empty);
			ShowError(fileManager.SaveWizard(wizardPath, name, ref wizardTable));
			FillWizardCombo(name);
		}

		private void btnCopy_Click(object sender, EventArgs e)
		{
			frmCopy frm = new frmCopy(this, false);
			if (frm.ShowDialog(this) == DialogResult.OK && frm.Result().Length > 0)
			{
				ShowError(SaveCurrent());
				ShowError(fileManager.SaveWizard(wizardPath, frm.Result(), ref wizardTable));
				FillWizardCombo(frm.Result());
			}
			frm.Close();
		}

		private void btnRename_Click(object sender, EventArgs e)
		{
			frmCopy frm = new frmCopy(this, true);
			if (frm.ShowDialog(this) == DialogResult.OK && frm.Result().Length > 0)
			{
				string err = SaveCurrent();
				if (string.IsNullOrEmpty(err))
				{
					err = fileManager.RenameWizard(wizardPath, CurrentWizardName(), frm.Result());
				}
				ShowError(err);
				FillWizardCombo(frm.Result());
			}
			frm.Close();
		}

		private void btnDel_Click(object sender, EventArgs e)
		{
			string name = CurrentWizardName();
			if (DialogResult.Yes != MessageBox.Show(this, "Delete wizard " + name + "?", Text, MessageBoxButtons.YesNo))
			{
				return;
			}
			ShowError(fileManager.DeleteWizard(wizardPath, name));
			FillWizardCombo(string.Empty);
		}

		private void btnInsert_Click(object sender, EventArgs e)
		{
			AddMacroRow(host.GetProjectPath() + "\\" + host.GetProjectName() + ".lordelin", string.Empty);
		}

		private void btnDelete_Click(object sender, EventArgs e)
		{
			int idx = dataGridWizard.CurrentRowIndex;
			DataView view = (DataView)dataGridWizard.DataSource;
			if (idx < 0 || idx >= view.Count)
			{
				return;
			}
			view[idx].Row.Delete();
			wizardSet.AcceptChanges();
			for (int i = 0; i < view.Count; i++)
			{
				view[i].Row["Ordinal"] = i + 1;
			}
		}

		// Adds every macro of a project picked in the file dialog.
		private void btnAdd_Click(object sender, EventArgs e)
		{
			OpenFileDialog dlg = new OpenFileDialog();
			dlg.Filter = "Projects (*.lordelin)|*.lordelin|All files (*.*)|*.*";
			if (dlg.ShowDialog(this) != DialogResult.OK)
			{
				return;
			}
			string dir = Path.GetDirectoryName(dlg.FileName);
			string proj = Path.GetFileNameWithoutExtension(dlg.FileName);
			foreach (string macro in fileManager.GetMacroIds(dir, proj).Split('\n'))
			{
				if (macro.Length > 0)
				{
					AddMacroRow(dlg.FileName, macro);
				}
			}
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			if (password.Length > 0)
			{
				frmPassword frm = new frmPassword();
				frm.ShowDialog(this);
				if (frm.password != password)
				{
					DialogResult = DialogResult.None;
					return;
				}
			}
			string err = SaveCurrent();
			if (string.IsNullOrEmpty(err) && File.Exists(Path.Combine(wizardPath, "Etap.wizard.temp.xml")))
			{
				err = fileManager.CommitWizardTempFile(wizardPath);
			}
			ShowError(err);
			Close();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void btnRun_Click(object sender, EventArgs e)
		{
			ShowError(SaveCurrent());
			progressForm = new frmProgress(this);
			isRunning = true;
			runFinished = false;
			progressForm.ShowDialog(this);
		}

		private void frmWizard_Closed(object sender, EventArgs e)
		{
			string temp = Path.Combine(wizardPath, "Etap.wizard.temp.xml");
			if (File.Exists(temp))
			{
				File.Delete(temp);
			}
			host.SetWizardOpen(false);
		}
		#endregion

		#region IProjectHost
		// The run list (the scenarios of the active macros) is built over the edited table.
		public string[] GetAllCurrentItemsToRunByName()
		{
			runContext = new FenbeRex.AutoRunContext(host, CurrentWizardName(), wizardTable);
			return runContext.GetAllCurrentItemsToRunByName();
		}

		public bool[] GetAllCurrentItemsPauseStatus()
		{
			return runContext.GetAllCurrentItemsPauseStatus();
		}

		public int[] GetAllItemsMacroIdx()
		{
			return runContext.GetAllItemsMacroIdx();
		}

		public string GetProjectPath()
		{
			return host.GetProjectPath();
		}

		public string GetProjectName()
		{
			return host.GetProjectName();
		}

		public string GetProjectPathPerMacro(int MacroIdx)
		{
			return runContext.GetProjectPathPerMacro(MacroIdx);
		}

		public string GetProjectNamePerMacro(int MacroIdx)
		{
			return runContext.GetProjectNamePerMacro(MacroIdx);
		}

		public bool GetPauseStatusPerMacro(int MacroIdx)
		{
			return runContext.GetPauseStatusPerMacro(MacroIdx);
		}

		public void SetProgressActiveStatus(bool newstatus)
		{
			isRunning = newstatus;
			if (!isRunning)
			{
				host.ResetStopDialog();
				host.SetTopMostWindow(this.Handle);
			}
		}

		public bool RunScenario(string fileName, IntPtr hwnd)
		{
			return host.RunScenario(fileName, true, hwnd);
		}

		public bool RunScenarioFromFile(string projPath, string projName, string scenarioName, IntPtr hwnd)
		{
			return host.RunScenarioFromFile(projPath, projName, scenarioName, true, hwnd);
		}

		public bool OpenProject(string FileName)
		{
			return host.OpenProject(FileName);
		}

		public bool StopStudy(string FileName)
		{
			return host.StopStudy(FileName);
		}

		// The macro column lists the macros of the row's project.
		public void RefreshComboInDataGrid(int curRow)
		{
		}

		public object GetDataSource(int curRow)
		{
			DataView view = (DataView)dataGridWizard.DataSource;
			if (curRow < 0 || curRow >= view.Count)
			{
				return new string[] { };
			}
			List<string> macros = new List<string>();
			foreach (string s in fileManager.GetMacroIds(view[curRow]["Path"].ToString(), view[curRow]["Project"].ToString()).Split('\n'))
			{
				if (s.Length > 0)
				{
					macros.Add(s);
				}
			}
			return macros.ToArray();
		}

		public string GetSQLVersionOfMDB(string theCrystalDB)
		{
			return host.GetSqlVersionOfMdb(theCrystalDB);
		}

		public bool IsCSDScenarioForBSStillRunning()
		{
			return host.IsCsdScenarioRunning();
		}
		#endregion

		private Button NewButton(string name, string text, int x, int y, EventHandler click)
		{
			Button b = new Button();
			b.Name = name;
			b.Text = text;
			b.Location = new System.Drawing.Point(x, y);
			b.Size = new System.Drawing.Size(80, 26);
			b.Click += click;
			Controls.Add(b);
			return b;
		}

		private void InitializeComponent()
		{
			SuspendLayout();
			Name = "frmWizard";
			Text = "Study Wizard";
			ClientSize = new System.Drawing.Size(640, 400);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;

			cmbAllList = new ComboBox();
			cmbAllList.Name = "cmbAllList";
			cmbAllList.DropDownStyle = ComboBoxStyle.DropDownList;
			cmbAllList.Location = new System.Drawing.Point(12, 12);
			cmbAllList.Size = new System.Drawing.Size(260, 21);
			cmbAllList.SelectedIndexChanged += new EventHandler(cmbAllList_SelectedIndexChanged);
			Controls.Add(cmbAllList);

			btnNew = NewButton("btnNew", "New", 284, 10, btnNew_Click);
			btnCopy = NewButton("btnCopy", "Copy", 370, 10, btnCopy_Click);
			btnRename = NewButton("btnRename", "Rename", 456, 10, btnRename_Click);
			btnDel = NewButton("btnDel", "Delete", 542, 10, btnDel_Click);

			dataGridWizard = new DataGrid();
			dataGridWizard.Name = "dataGridWizard";
			dataGridWizard.CaptionVisible = false;
			dataGridWizard.Location = new System.Drawing.Point(12, 44);
			dataGridWizard.Size = new System.Drawing.Size(530, 300);
			Controls.Add(dataGridWizard);

			btnInsert = NewButton("btnInsert", "Insert", 550, 44, btnInsert_Click);
			btnAdd = NewButton("btnAdd", "Add...", 550, 76, btnAdd_Click);
			btnDelete = NewButton("btnDelete", "Remove", 550, 108, btnDelete_Click);

			btnRun = NewButton("btnRun", "Run", 12, 360, btnRun_Click);
			btnOK = NewButton("btnOK", "OK", 456, 360, btnOK_Click);
			btnCancel = NewButton("btnCancel", "Cancel", 542, 360, btnCancel_Click);

			Closed += new EventHandler(frmWizard_Closed);
			ResumeLayout(false);
		}
	}
}
