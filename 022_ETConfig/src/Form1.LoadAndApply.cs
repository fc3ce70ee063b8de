/*
 * Loads a ConfigSet from an XML file beside the executable, picks or creates the current
 * ConfigState for the working directory and machine, and writes the set back when the form closes.
 * The config tabs share one currentConfigState. Deselecting a tab or changing a combo selection
 * first saves the page's UI through SaveFromPage, and a page is then reloaded through LoadToPage.
 * Each config tab has its own selector combo, found through GetConfigComboForPage, and the
 * tab-selecting handler carries the config name across tabs. Demo mode hides most tabs and ends
 * the load early. Apply verifies the config, asks for confirmation when issues are found, then
 * runs ConfigFileUpdate.
 */
using System;
using System.Windows.Forms;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Xml.Serialization;
using System.ComponentModel;
using Syncfusion.Windows.Forms.Tools;

namespace ETConfig
{
	public partial class Form1 : Form, IMessageSink
	{
		/// <summary>
		/// Cleared only when the XML file cannot be deserialized in Form1_Load; FormClosing then
		/// writes neither the XML file nor the exe configuration, so an unreadable file is not
		/// overwritten by the in-memory set.
		/// </summary>
		private bool canUpdateXMLConfigFile = true;
		/// <summary>
		/// Set in the constructor from the "Mode" appSetting. A missing or blank value falls back
		/// to "Demo", and any value starting with D in any case counts as demo, so "debug" gives
		/// true and "Live" gives false.
		/// </summary>
		private bool inDemoMode = true;

		/// <summary>
		/// Trailing backslashes and spaces are stripped before directory comparison, so "C:\ET\ "
		/// and "C:\ET" compare equal.
		/// </summary>
		char[] pathCharsToTrim = new char[] { '\\', ' ' };
		/// <summary>
		/// Both colors are replaced in the constructor by the designer's label colors; they are
		/// restored whenever a label stops being flagged red.
		/// </summary>
		Color labelMachineNameDefaultColor = Color.Black;
		Color labelDirToProcessDefaultColor = Color.Black;

		ColorDialog colorDialog = new ColorDialog();
		ToolTip tip = new ToolTip();

		/// <summary>
		/// The path is derived lazily when unset: a trailing ".exe" in any case is cut and ".xml"
		/// appended, so "C:\Tools\ETConfig.EXE" gives "C:\Tools\ETConfig.xml"; a path without
		/// ".exe" just gets ".xml" added. The result is cached, and setting null or empty makes the
		/// next get derive it again.
		/// </summary>
		public string XMLConfigFile
		{
			set
			{
				m_XMLConfigFile = value;
			}

			get
			{
				if (String.IsNullOrEmpty(m_XMLConfigFile))
				{
					string tmpXMLConfigFile = Application.ExecutablePath;
					if (tmpXMLConfigFile.EndsWith(".exe", StringComparison.InvariantCultureIgnoreCase))
					{
						tmpXMLConfigFile = tmpXMLConfigFile.Substring(0, tmpXMLConfigFile.Length - 4);
					}
					m_XMLConfigFile = tmpXMLConfigFile + ".xml";
				}
				return m_XMLConfigFile;
			}
		}

		/// <summary>
		/// The value is passed through StringUtils.CleanDir on set; Form1_Load prefers this
		/// directory over the process's current one when it is non-empty and usable.
		/// </summary>
		public string InitialDir
		{
			set
			{
				initialDir = StringUtils.CleanDir(value);
			}

			get
			{
				return initialDir;
			}
		}

		/// <summary>
		/// Trims the caller's string in place through ref, so the caller keeps the trimmed value;
		/// null stays null and returns false, and whitespace-only becomes empty and returns false.
		/// </summary>
		private static bool StrHasData(ref string s)
		{
			bool hasData = false;
			if (s != null)
			{
				s = s.Trim();
				hasData = s != string.Empty;
			}
			return hasData;
		}

		/// <summary>
		/// A missing, empty or whitespace-only setting yields defaultValue; otherwise the trimmed
		/// value is returned, so "  Live " gives "Live".
		/// </summary>
		private static string GetConfigValue(string key, string defaultValue)
		{
			string value = ConfigurationManager.AppSettings[key];
			if (!StrHasData(ref value))
			{
				value = defaultValue;
			}
			return value;
		}

		public Form1()
		{
			// This is the exe configuration that FormClosing saves with
			// ConfigurationSaveMode.Modified.
			config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);

			InitializeComponent();

			msgSink = this; // because Form1 implements IMessageSink

			splitContainer1.Panel2MinSize = 200;
			splitContainer2.Panel2MinSize = 200;
			splitContainer3.Panel2MinSize = 200;
			splitContainer6.Panel2MinSize = 200;
			FixupButtonEditControl(buttonEditOpcDemoTxt);
			FixupButtonEditControl(buttonEditSqlDataPath);
			FixupButtonEditControl(buttonEditPBSqlDataPath);
			FixupButtonEditControl(buttonEditConfigFileSource);
			FixupButtonEditControl(buttonEditMirrorActivate);
			FixupButtonEditControl(buttonEditMirrorDeactivate);
			FixupButtonEditControl(buttonEditRemoteLink);
			FixupButtonEditControl(buttonEditMirrorChanged);
			FixupButtonEditControl(buttonEditImageDir);
			FixupButtonEditControl(buttonEditOPCDemoMonitorTextFile);
			FixupButtonEditControl(buttonEditSqlLogsDataPath);
			FixupButtonEditControl(buttonEditPBSqlLogsDataPath);
			FixupButtonEditControl(buttonEdit_MongoBinariesFolder);

			// add our combobox parent label's tooltips to the combobox for that control
			toolTip1.SetToolTip(labelConsoleLogon, toolTip1.GetToolTip(comboBoxConsoleLogon));
			toolTip1.SetToolTip(labelPMServerStartMode, toolTip1.GetToolTip(comboBoxPMServerStartMode));

			// These parallel arrays are indexed by server slot; LoadToSystemConfigPage walks them
			// up to ConfigState.MaxServers, so each must hold at least that many controls.
			arrayServerExistsCheckboxes = new CheckBox[] { checkBoxServer1, checkBoxServer2, checkBoxServer3, checkBoxServer4 };
			arrayPMServerNameCombos = new ComboBoxAdv[] { comboPMServer1, comboPMServer2, comboPMServer3, comboPMServer4 };
			arraySnapshotCombos = new ComboBoxAdv[] { comboSnapshot1, comboSnapshot2, comboSnapshot3, comboSnapshot4 };
			arrayInterchangeCombos = new ComboBoxAdv[] { comboInterchange1, comboInterchange2, comboInterchange3, comboInterchange4 };

			inDemoMode = GetConfigValue("Mode", "Demo").StartsWith("D", StringComparison.InvariantCultureIgnoreCase);

			// Captured after InitializeComponent so the designer's colors, not Black, are what
			// gets restored.
			labelMachineNameDefaultColor = labelMachineName.ForeColor;
			labelDirToProcessDefaultColor = labelDirToProcess.ForeColor;
		}

		/// <summary>
		/// Shows the embedded text box and copies the control's tooltip onto it, so hovering the
		/// text area shows the same tip.
		/// </summary>
		private void FixupButtonEditControl(ButtonEdit button)
		{
			button.ShowTextBox = true;
			toolTip1.SetToolTip(button.TextBox, toolTip1.GetToolTip(button));
		}

		#region MessageLog
		/// <summary>
		/// Clears textBoxResults2 when the overview tab is selected and textBoxResults otherwise,
		/// the same choice AddMessageToLog makes.
		/// </summary>
		void IMessageSink.ClearMessageLog()
		{
			if (tabControl1.SelectedTab != tabPageOverview)
			{
				textBoxResults.Text = string.Empty;
			}
			else
			{
				textBoxResults2.Text = string.Empty;
			}
		}

		/// <summary>
		/// The first message replaces empty text. Later messages are appended after a CRLF, and the
		/// caret is moved to the end and scrolled into view so the newest line stays visible.
		/// </summary>
		void IMessageSink.AddMessageToLog(string msg)
		{
			if (tabControl1.SelectedTab != tabPageOverview)
			{
				if (String.IsNullOrEmpty(textBoxResults.Text))
					textBoxResults.Text = msg;
				else
				{
					textBoxResults.Text += "\r\n" + msg;
					textBoxResults.SelectionStart = textBoxResults.Text.Length;
					textBoxResults.ScrollToCaret();
				}
			}
			else
			{
				if (String.IsNullOrEmpty(textBoxResults2.Text))
					textBoxResults2.Text = msg;
				else
				{
					textBoxResults2.Text += "\r\n" + msg;
					textBoxResults2.SelectionStart = textBoxResults2.Text.Length;
					textBoxResults2.ScrollToCaret();
				}
			}
		}

		void IMessageSink.SetLabelText(string msg)
		{
			labelMessage.Text = msg;
			// Refresh repaints the label at once, so the text shows even while the UI thread is
			// busy with long work.
			labelMessage.Refresh();
		}
		#endregion // MessageLog

		#region FormEvents

		private void Form1_Load(object sender, EventArgs e)
		{
			if (File.Exists(XMLConfigFile))
			{
				// The file is passed to ConfigSet.UpdateConfigFile before it is deserialized, and
				// the log that call returns is shown first.
				string log = ConfigSet.UpdateConfigFile(XMLConfigFile);
				msgSink.AddMessageToLog(log);

				// read the config
				XmlSerializer serializer = new XmlSerializer(typeof(ConfigSet));
				try
				{
					TextReader tr = new StreamReader(XMLConfigFile);
					configSet = (ConfigSet)serializer.Deserialize(tr);
					tr.Close();
				}
				catch (Exception exc)
				{
					string msg = String.Format("Error reading config data file {0}: {1}", XMLConfigFile, exc.Message);
					MessageBox.Show(msg);
					canUpdateXMLConfigFile = false;
					Close();
				}

				// Marking the file read-only in the log matters because FormClosing skips
				// rewriting a read-only XML file.
				string loadLog = String.Format("Using {0}", XMLConfigFile);
				if ((File.GetAttributes(XMLConfigFile) & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
				{
					loadLog += " (read only)";
				}
				msgSink.AddMessageToLog(loadLog);
			}
			else
			{
				// With no file, configSet is left as it is and the XML file is written for the
				// first time when the form closes.
				msgSink.AddMessageToLog(String.Format("Creating {0}", XMLConfigFile));
			}
			checkBoxCopyMasterConfigFiles.Checked = configSet.copyMasterConfigFiles;
			buttonEditConfigFileSource.Text = configSet.masterConfigFileDir;

			msgSink.SetLabelText(string.Empty);

			// Find current OPCTagger configuration
			bool configFoundByDir = !String.IsNullOrEmpty(InitialDir);
			string dirToProcess = InitialDir;
			if (configFoundByDir)
			{
				try
				{
					Directory.SetCurrentDirectory(InitialDir);
				}
				catch (Exception)
				{
					configFoundByDir = false;
				}
			}
			if (!configFoundByDir)
			{
				dirToProcess = Directory.GetCurrentDirectory();
			}
			dirToProcess = StringUtils.CleanDir(dirToProcess);

			// The machine name is taken from the path when StringUtils.GetMachineFromPath finds
			// one, otherwise from the local machine name.
			string machName = StringUtils.GetMachineFromPath(dirToProcess);
			if( String.IsNullOrEmpty(machName))
			{
				machName = System.Environment.MachineName;
			}

			// In demo mode an existing demo state is used directly. Otherwise the precedence is:
			// the last selected config if its directory matches, then a config found by directory,
			// then a newly created one.
			ConfigState cs = configSet.GetDemoState(true);
			if(!inDemoMode || cs == null)
			{
				// Look for a config whose directory is the same
				cs = configSet.FindByDir(dirToProcess, machName);

				// If there is a last used config name, prefer it when its directory matches
				if (!String.IsNullOrEmpty(configSet.lastSelectedConfig))
				{
					ConfigState lastConfig = configSet.FindByName(configSet.lastSelectedConfig);
					if (lastConfig != null)
					{
						if (lastConfig.DirMatches(dirToProcess, machName))
						{
							cs = lastConfig;
						}
					}
				}

				// As last resort, create one but configured for current dir.
				if (cs == null)
				{
					// The new config copies the values of the config found for this machine, gets
					// a unique name based on the machine name, and points at the current directory
					// before being added to the set.
					cs = new ConfigState();
					ConfigState localState = configSet.FindByMachine(machName);
					cs.CopyValuesFrom(localState);
					cs.configName = configSet.UniqueName(machName);
					cs.SetPathToProcess(dirToProcess, true);
					configSet.Add(cs);
				}
			}

			// The combo is refilled before selecting, because SelectedItem only takes effect for a
			// name already in its Items.
			FillConfigComboBox(comboBoxCurrentConfig);
			comboBoxCurrentConfig.SelectedItem = cs.configName;

			// Demo mode disable everything
			if (inDemoMode)
			{
				// Demo mode disables config navigation and removes every tab but the system
				// config, then returns before controlColumns and the OPC UA and toolbar tabs are
				// set up.
				buttonPrev.Enabled = false;
				comboBoxCurrentConfig.Enabled = false;
				buttonNext.Enabled = false;

				tabControl1.Controls.Remove(tabPageOverview);
				tabControl1.Controls.Remove(tabPageDBStorage);
				tabControl1.Controls.Remove(tabPageAdvServer);
				tabControl1.Controls.Remove(tabPageMultiServer);
				tabControl1.Controls.Remove(tabPageAdvConsole);
				tabControl1.Controls.Remove(tabPageConsoleControl);
				tabControl1.Controls.Remove(tabPageOPC);
				tabControl1.Controls.Remove(tabPageOPCUACertificate);
				tabControl1.Controls.Remove(tabPage_OnlineToolbar);

				return;
			}

			// build up array of controls for ease
			controlColumns = new DataGridViewComboBoxColumn[] {
				ColumnConCtrlPD_A, ColumnConCtrlPD_Z, ColumnConCtrlPD_R,
				ColumnConCtrlGC_A, ColumnConCtrlGC_Z, ColumnConCtrlGC_R,
				ColumnConCtrlGCM_A, ColumnConCtrlGCM_Z, ColumnConCtrlGCM_R
			};

			updateCCTestLabels(null);	// set the default content for the labels atop each tab in the console control tab

			InitializeOpcUATab();
			InitializeOnlineToolbarTab();
		}

		/// <summary>
		/// The visible page is saved first so that edits not yet saved are in configSet before
		/// serialization. The current config name is stored as lastSelectedConfig, which the next
		/// load prefers when its directory matches.
		/// </summary>
		private void Form1_FormClosing(object sender, FormClosingEventArgs e)
		{
			// save UI changes
			SaveFromPage(tabControl1.SelectedTab);
			configSet.copyMasterConfigFiles = checkBoxCopyMasterConfigFiles.Checked;
			configSet.masterConfigFileDir = buttonEditConfigFileSource.Text;
			if (currentConfigState != null)
			{
				configSet.lastSelectedConfig = currentConfigState.configName;
			}
			else
			{
				configSet.lastSelectedConfig = String.Empty;
			}

			// save changes
			if (canUpdateXMLConfigFile)
			{
				// The XML file is written only when it is absent or not read-only, but the exe
				// configuration is saved whenever canUpdateXMLConfigFile holds; RefreshSection
				// makes later appSettings reads see the saved values.
				if (!File.Exists(XMLConfigFile) || (File.GetAttributes(XMLConfigFile) & FileAttributes.ReadOnly) != FileAttributes.ReadOnly)
				{
					XmlSerializer serializer = new XmlSerializer(typeof(ConfigSet));
					TextWriter tw = new StreamWriter(XMLConfigFile);
					serializer.Serialize(tw, configSet);
					tw.Close();
				}

				config.Save(ConfigurationSaveMode.Modified);
				ConfigurationManager.RefreshSection("appSettings");
			}
		}

		/// <summary>
		/// Maps each config tab to its own selector combo and returns null for the overview or any
		/// other page. buttonPrev_Click, buttonNext_Click and
		/// comboBoxCurrentConfig_SelectedIndexChanged use the result directly, so they expect a
		/// config tab to be selected.
		/// </summary>
		private ComboBox GetConfigComboForPage(TabPage page)
		{
			ComboBox combo = null;
			if(page == tabPageOverview)
			{
				// the overview page has no config combo
			}
			else if(page == tabPageSystemConfig)
			{
				combo = comboBoxCurrentConfig;
			}
			else if (page == tabPageDBStorage)
			{
				combo = comboBoxCurrentConfig6;
			}
			else if(page == tabPageAdvServer)
			{
				combo = comboBoxCurrentConfig2;
			}
			else if (page == tabPageMultiServer)
			{
				combo = comboBoxCurrentConfig5;
			}
			else if (page == tabPageAdvConsole)
			{
				combo = comboBoxCurrentConfig3;
			}
			else if (page == tabPageConsoleControl)
			{
				combo = comboBoxCurrentConfig4;
			}
			else if (page == tabPageOPC)
			{
				combo = comboBoxCurrentConfig7;
			}
			else if (page == tabPageOPCUACertificate)
			{
				combo = comboBoxCurrentConfig8;
			}
			else if (page == tabPage_OnlineToolbar)
			{
				combo = comboBoxCurrentConfig9;
			}
			return combo;
		}

		/// <summary>
		/// The config name comes from currentConfigState, else from the target combo's selection if
		/// that name is still in the set, else "Demo". currentConfigState is cleared and the target
		/// combo is refilled and set to that name, so the new tab shows the same config as the tab
		/// being left.
		/// </summary>
		private void tabControl1_Selecting(object sender, TabControlCancelEventArgs e)
		{
			if (e.TabPage == tabPageOverview)
			{
				LoadOverviewPage();
				return;
			}

			if (e.TabPage == tabPageSystemConfig ||
				e.TabPage == tabPageDBStorage ||
				e.TabPage == tabPageAdvServer ||
				e.TabPage == tabPageMultiServer ||
				e.TabPage == tabPageAdvConsole ||
				e.TabPage == tabPageConsoleControl ||
				e.TabPage == tabPageOPC ||
				e.TabPage == tabPageOPCUACertificate ||
				e.TabPage == tabPage_OnlineToolbar)
			{
				// First, see if there is already a current config
				string name = String.Empty;
				ComboBox combo = GetConfigComboForPage(e.TabPage);

				// Get the desired config from current config or combo
				if (currentConfigState != null)
				{
					name = currentConfigState.configName;
				}
				else if (combo != null)
				{
					object objName = combo.SelectedItem;
					if (objName != null)
					{
						name = objName.ToString();
						if (configSet.FindByName(name) == null)
						{
							name = String.Empty;
						}
					}
				}

				if (String.IsNullOrEmpty(name))
				{
					name = "Demo";
				}

				if (combo != null)
				{
					currentConfigState = null;
					FillConfigComboBox(combo);
					combo.SelectedItem = name;
				}
			}
		}

		private void tabControl1_Deselecting(object sender, TabControlCancelEventArgs e)
		{
			// Saves the page being left into currentConfigState before the tab changes.
			SaveFromPage(e.TabPage);
		}

		private void buttonBrowseTxtFile_Click(object sender, EventArgs e)
		{
			string fullPath = buttonEditOpcDemoTxt.Text;
			OpenFileDialog ofd = new OpenFileDialog();
			ofd.FileName = fullPath;
			ofd.Filter = @"OPCDemo files|*.txt|All Files|*.*||";
			if (ofd.ShowDialog(this) == DialogResult.OK)
			{
				// set the path for the text file to the path that was just selected
				buttonEditOpcDemoTxt.Text = ofd.FileName;
			}
		}

		/// <summary>
		/// Text mode picks a file and XML mode picks a folder; with neither radio checked nothing
		/// happens.
		/// </summary>
		private void buttonBrowseOPCDemoMonitorTextFile_Click(object sender, EventArgs e)
		{
			if (radioText.Checked)
			{
				string fullPath = buttonEditOPCDemoMonitorTextFile.Text;
				OpenFileDialog ofd = new OpenFileDialog();
				ofd.FileName = fullPath;
				ofd.Filter = @"OPCDemo files|*.txt|XML Specified file|*.XML|All Files|*.*||";
				ofd.CheckFileExists = false; // the named file doesn't have to currently exist - especially if radio XML is what is actually needed
				if (ofd.ShowDialog(this) == DialogResult.OK)
				{
					// set the path for the text file to the path that was just selected
					buttonEditOPCDemoMonitorTextFile.Text = ofd.FileName;
				}
			}
			else if (radioXml.Checked)
			{
				FolderBrowserDialog ofd = new FolderBrowserDialog();
				ofd.SelectedPath = buttonEditOPCDemoMonitorTextFile.Text;
				if (ofd.ShowDialog(this) == DialogResult.OK)
				{
					// set the path for the text file to the path that was just selected
					buttonEditOPCDemoMonitorTextFile.Text = ofd.SelectedPath;
				}
			}
		}

		/// <summary>
		/// Returns the folder passed in when the dialog is cancelled or throws; a thrown error is
		/// logged instead of propagated.
		/// </summary>
		private string browseForFolder(string folder)
		{
			folderBrowser1.SelectLocation = folder;
			DialogResult dr = DialogResult.Cancel;
			msgSink.ClearMessageLog();
			try
			{
				dr = folderBrowser1.ShowDialog(this);
			}
			catch (Exception exc)
			{
				msgSink.ClearMessageLog();
				msgSink.AddMessageToLog("Error browsing for folder: " + exc.Message);
			}

			if (dr == DialogResult.OK)
			{
				folder = folderBrowser1.DirectoryPath;
			}
			return folder;
		}

		private void buttonBrowseSQLDataPath_Click(object sender, EventArgs e)
		{
			buttonEditSqlDataPath.Text = browseForFolder(buttonEditSqlDataPath.Text);
		}

		private void buttonBrowsePBSQLDataPath_Click(object sender, EventArgs e)
		{
			buttonEditPBSqlDataPath.Text = browseForFolder(buttonEditPBSqlDataPath.Text);
		}

		private void buttonBrowsePBSQLLogsDataPath_Click(object sender, EventArgs e)
		{
			buttonEditPBSqlLogsDataPath.Text = browseForFolder(buttonEditPBSqlLogsDataPath.Text);
		}

		private void buttonBrowseSQLLogsDataPath_Click(object sender, EventArgs e)
		{
			buttonEditSqlLogsDataPath.Text = browseForFolder(buttonEditSqlLogsDataPath.Text);
		}

		/// <summary>
		/// Steps back and wraps around: with 3 items, index 0 or no selection (-1) moves to index
		/// 2.
		/// </summary>
		private void buttonPrev_Click(object sender, EventArgs e)
		{
			ComboBox combo = GetConfigComboForPage(tabControl1.SelectedTab);
			int index = combo.SelectedIndex;
			if (index > 0)
			{
				combo.SelectedIndex = index - 1;
			}
			else
			{
				combo.SelectedIndex = combo.Items.Count - 1;
			}
		}

		/// <summary>
		/// SaveFromPage runs before currentConfigState changes, so edits go to the old config. A
		/// name not found in the set leaves currentConfigState and the page untouched.
		/// </summary>
		private void comboBoxCurrentConfig_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Save UI changes before changing selection to new one and changing current config
			SaveFromPage(tabControl1.SelectedTab);
			ComboBox combo = GetConfigComboForPage(tabControl1.SelectedTab);
			string text = combo.SelectedItem.ToString();

			ConfigState cs = configSet.FindByName(text);
			if (cs != null)
			{
				currentConfigState = cs;

				// Load UI for pages whose config can be changed via combo
				LoadToPage(tabControl1.SelectedTab, currentConfigState);
			}
		}

		/// <summary>
		/// Steps forward and wraps around: with 3 items, index 2 moves to 0, and no selection (-1)
		/// moves to 0.
		/// </summary>
		private void buttonNext_Click(object sender, EventArgs e)
		{
			ComboBox combo = GetConfigComboForPage(tabControl1.SelectedTab);
			int index = combo.SelectedIndex + 1;
			if (index < combo.Items.Count)
			{
				combo.SelectedIndex = index;
			}
			else
			{
				combo.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// The copy gets the source's values and a unique name derived from the source's name, then
		/// FormNewConfig edits it. It is added to the set only on OK; cancelling returns null. A
		/// null source gives a blank ConfigState.
		/// </summary>
		private ConfigState MakeCopyOfConfig(ConfigState srcCS, ConfigSet configSet)
		{
			ConfigState newCS = new ConfigState();

			if (srcCS != null)
			{
				newCS.CopyValuesFrom(srcCS);
				newCS.configName = configSet.UniqueName(srcCS.configName);
			}

			FormNewConfig form = new FormNewConfig();
			form.configSet = configSet;
			form.srcCs = srcCS;
			form.newCs = newCS;
			DialogResult dr = form.ShowDialog(this);
			if (dr == DialogResult.OK)
			{
				configSet.Add(newCS);
			}
			else
			{
				newCS = null;
			}
			return newCS;
		}

		private void buttonCopyCurrentConfig_Click(object sender, EventArgs e)
		{
			// Save UI changes to current
			SaveFromPage(tabControl1.SelectedTab);

			ConfigState srcCS = currentConfigState;
			// MakeCopyOfConfig is used here only after SaveFromPage, so the copy includes unsaved
			// edits; the new name is then selected in comboBoxCurrentConfig whichever tab is
			// showing.
			ConfigState newCS = MakeCopyOfConfig(srcCS, configSet);
			// form new copy
			if (newCS != null)
			{
				// Add new to current page
				FillConfigComboBox(comboBoxCurrentConfig);
				comboBoxCurrentConfig.SelectedItem = newCS.configName;
			}
		}
		
		//This is utilized on tab by tab basis
		private void buttonVerify_Click(object sender, EventArgs e)
		{
			// The verify and apply buttons are disabled while verification runs and are re-enabled
			// at the end.
			buttonVerify.Enabled = false;
			buttonVerify2.Enabled = false;
			buttonApply.Enabled = false;
			buttonApplyCurrent.Enabled = false;
			buttonApplyAllActive.Enabled = false;

			// save UI from current page then verify and warn of issues
			SaveFromPage(tabControl1.SelectedTab);
			msgSink.ClearMessageLog();
			string msg = string.Empty;
			// The overview tab verifies the whole set; any other tab verifies only
			// currentConfigState. The page is then reloaded from currentConfigState, and empty
			// output is reported as "No issues found".
			if (tabControl1.SelectedTab == tabPageOverview)
			{
				msg = configSet.Verify(true);
			}
			else
			{
				msg = currentConfigState.Verify(true);
			}
			LoadToPage(tabControl1.SelectedTab, currentConfigState);

			if (String.IsNullOrEmpty(msg))
			{
				msg = "No issues found";
			}
			msgSink.AddMessageToLog(msg);

			buttonVerify.Enabled = true;
			buttonVerify2.Enabled = true;
			buttonApply.Enabled = true;
			buttonApplyCurrent.Enabled = true;
			buttonApplyAllActive.Enabled = true;
		}

		//Applies the current config
		private void buttonApply_Click(object sender, EventArgs e)
		{
			// Returns at once when no config is selected.
			if (currentConfigState == null) return;

			buttonVerify.Enabled = false;
			buttonVerify2.Enabled = false;
			buttonApply.Enabled = false;
			buttonApplyCurrent.Enabled = false;
			buttonApplyAllActive.Enabled = false;

			// save UI from current page then verify and warn of issues
			SaveFromPage(tabControl1.SelectedTab);
			string txt = currentConfigState.Verify(true);
			msgSink.ClearMessageLog();
			msgSink.AddMessageToLog(txt);

			if (OkayToApply(txt))
			{
				ConfigFileUpdate cfu = new ConfigFileUpdate(this);

				// The register-DLLs choice is read only on the system config tab; elsewhere
				// ConfigFileUpdate keeps its own default.
				if (tabControl1.SelectedTab == tabPageSystemConfig)
				{
					cfu.shouldRegisterDlls = checkBoxRegisterDLLs.Checked;
				}
				cfu.ProcessConfig(currentConfigState);
				// Service install and DCOM identity run only when DLLs are being registered, the
				// config is for the local machine, and the matching auto-install flag is set.
				if (cfu.shouldRegisterDlls)
				{
					if (currentConfigState.IsLocalMachine() && currentConfigState.advServer.PMServerServiceAutoInstall)
					{
						cfu.InstallPSMSService(currentConfigState);
					}

					if (currentConfigState.IsLocalMachine() && currentConfigState.dcom.AutoInstallIdentity)
					{
						cfu.ApplyDcomIdentity(currentConfigState, this);
					}
				}

				cfu.shouldRegisterDlls = false;
				EventCollectionChange();
			}

			buttonVerify.Enabled = true;
			buttonVerify2.Enabled = true;
			buttonApply.Enabled = true;
			buttonApplyCurrent.Enabled = true;
			buttonApplyAllActive.Enabled = true;
		}

		#endregion // FormEvents

		/// <summary>
		/// Empty verification text means apply without asking; any text requires the user to answer
		/// Yes.
		/// </summary>
		private bool OkayToApply(string errorTxt)
		{
			bool ok = true;
			if (!String.IsNullOrEmpty(errorTxt))
			{
				DialogResult dr = MessageBox.Show(@"Config issues were detected. Continue with the Apply operation?", "Apply", MessageBoxButtons.YesNo);
				if (dr != DialogResult.Yes)
				{
					ok = false;
				}
			}
			return ok;
		}

		/// <summary>
		/// The names are reloaded from configSet, so added or renamed configs appear in the list.
		/// </summary>
		private void FillConfigComboBox(ComboBox combo)
		{
			combo.Items.Clear();
			combo.Items.AddRange(configSet.GetItemNames());
		}

		private void LoadToSystemConfigPage(ConfigState cs)
		{
			// A null config leaves the page unchanged.
			if (cs != null)
			{
				AddConfigToArrays(cs);

				// The machine label turns red when the machine is unknown or is not the local
				// machine.
				if(String.IsNullOrEmpty(cs.machine))
				{
					labelMachineName.Text = @"<Unknown>";
					labelMachineName.ForeColor = Color.Red;
				}
				else
				{
					labelMachineName.Text = cs.machine;
					if(cs.IsLocalMachine())
					{
						labelMachineName.ForeColor = labelMachineNameDefaultColor;
					}
					else
					{
						labelMachineName.ForeColor = Color.Red;
					}
				}

				string dirToProcess = cs.PathToProcess();
				labelDirToProcess.Text = dirToProcess;
				// The directory label keeps its default color only for a local config whose
				// directory equals the executable's directory, ignoring case and trailing
				// backslashes and spaces. For example "C:\ET\" matches an exe in "C:\ET"; a config
				// for another machine is always red.
				bool dirPathMatch = false;
				if(cs.IsLocalMachine())
				{
					dirToProcess = dirToProcess.TrimEnd(pathCharsToTrim);
					string executingDir = Path.GetDirectoryName(Application.ExecutablePath).TrimEnd(pathCharsToTrim);
					dirPathMatch = dirToProcess.TrimEnd(pathCharsToTrim).Equals(executingDir, StringComparison.InvariantCultureIgnoreCase);
				}
				if (dirPathMatch)
				{
					labelDirToProcess.ForeColor = labelDirToProcessDefaultColor;
				}
				else
				{
					labelDirToProcess.ForeColor = Color.Red;	
				}

				// NumericUpDown.Value throws ArgumentOutOfRangeException outside the control's
				// Minimum and Maximum, so stored counts must fit the designer ranges.
				numericUpDownNumServers.Value = cs.numServers;
				numericUpDownServerNum.Value = cs.serverNum;
				numericUpDownConsoleNum.Value = cs.consoleNum;
				for (int i = 0; i < ConfigState.MaxServers; i++)
				{
					arrayServerExistsCheckboxes[i].Checked = cs.servers[i].exists;
					// Text is set after clearing and before the shared names are added, so the
					// saved name shows even when it is not in the list.
					arrayPMServerNameCombos[i].Items.Clear();
					arrayPMServerNameCombos[i].Text = cs.servers[i].pmServerMachine;
					arrayPMServerNameCombos[i].Items.AddRange(serverArray.Array);
					arraySnapshotCombos[i].Items.Clear();
					arraySnapshotCombos[i].Text = cs.servers[i].snapshotDB;
					arraySnapshotCombos[i].Items.AddRange(dbArray.Array);
					arrayInterchangeCombos[i].Items.Clear();
					arrayInterchangeCombos[i].Text = cs.servers[i].interchangeDB;
					arrayInterchangeCombos[i].Items.AddRange(dbArray.Array);
				}
				buttonEditOpcDemoTxt.Text = cs.opcDemoTxt;
				buttonEditSqlDataPath.Text = cs.sqlDataPath;

				buttonEditSqlLogsDataPath.Text = cs.sqlLogsDataPath;
				numericUpDownPBConsoleNum.Value = cs.playback.ConsoleNum;
				buttonEditPBSqlDataPath.Text = cs.playback.SqlDataPath;
				buttonEditPBSqlLogsDataPath.Text = cs.playback.SqlLogsDataPath;

				comboPBServer.Visible = false;
				// populate the combo list for db servers for playback with shared array of 'possible' db server names
				comboPBDBServer.Items.Clear();
				comboPBDBServer.Text = cs.playback.DBServer;
				comboPBDBServer.Items.AddRange(dbArray.Array);

				// Some things can't be edited in Demo config
				bool editable = !cs.IsDemoState();
				numericUpDownNumServers.Enabled = editable;
				numericUpDownServerNum.Enabled = editable;
				numericUpDownConsoleNum.Enabled = editable;
				numericUpDownPBConsoleNum.Enabled = editable;
				arrayServerExistsCheckboxes[0].Enabled = editable;
				arrayPMServerNameCombos[0].Enabled = editable;
				for (int i = 1; i < ConfigState.MaxServers; i++)
				{
					arrayServerExistsCheckboxes[i].Enabled = editable;
					arrayPMServerNameCombos[i].Enabled = editable;
					arraySnapshotCombos[i].Enabled = editable;
					arrayInterchangeCombos[i].Enabled = editable;
				}

				// DLL registration defaults on for local configs and can be changed only for a
				// local config that is not the demo.
				checkBoxRegisterDLLs.Checked = cs.IsLocalMachine();
                checkBoxRegisterDLLs.Enabled = (editable && cs.IsLocalMachine());
			}
		}

		private string MachineServerString(ConfigState cs)
		{
			// For machine "X" and server 2 this gives "Machine X is server 2".
			return String.Format("Machine {0} is server {1}", cs.machine, cs.serverNum);
		}

		/// <summary>
		/// Formats with the box's decimal digits in the current culture; with 2 digits, 3.14159
		/// shows as "3.14" while DoubleValue keeps the full 3.14159.
		/// </summary>
		private void SetDoubleText(DoubleTextBox textBox, double value)
		{
			int decimals = textBox.NumberDecimalDigits;
			string format = string.Format("F{0}", decimals);
			textBox.Text = value.ToString(format);
			textBox.DoubleValue = value;
		}
	}
}
