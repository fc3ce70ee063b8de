/*
 * Part of the main form that edits a set of ConfigState objects through grids and pages, then
 * validates them and writes them out as configuration files. Each grid row keeps its backing
 * object in a hidden "object pointer" cell. Edits flow from the cells into that object (SaveRow,
 * SaveCCRow), and back out from the object into the cells (LoadRowValuesFromState,
 * LoadRowValuesFromCCState). The apply buttons run a fixed sequence: save the grid, verify with
 * corrections, reload the grid, choose the master file source, then hand states to
 * ConfigFileUpdate. The console-control grid edits the ConsoleControl list of currentConfigState,
 * which the overview save step keeps pointing at the selected row's state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Windows.Forms;
using Opc.Ua;
using Opc.Ua.Client;


using JalroRen;
using SelroVan;

namespace ETConfig
{
	public partial class Form1 : Form, IMessageSink
	{
		#region apply buttons

		private void buttonApplyCurrent_Click(object sender, EventArgs e)
		{
			// disable controls while we're working
			buttonVerify.Enabled = false;
			// All five buttons that start verification or apply are locked, so no second run can
			// begin until this handler re-enables them at the end.
			buttonVerify2.Enabled = false;
			buttonApply.Enabled = false;
			buttonApplyCurrent.Enabled = false;
			buttonApplyAllActive.Enabled = false;

			// refresh current config state object with grid data
			SaveFromOverviewPage();

			// The hidden pointer cell of the selected row holds the ConfigState that the row
			// shows. It is null for a row that has no state object.
			ConfigState cs = (ConfigState)(this.dataGridView1.CurrentRow.Cells["ColumnOverviewObjectPointer"].Value);
			if (cs != null)
			{
				// validate config state data
				string s = cs.Verify(true);
				msgSink.ClearMessageLog();
				msgSink.AddMessageToLog(s);
				// update grid data to reflect field corrections made in state object
				LoadOverviewPage();

				// Sets or clears the shared master-file source that ProcessConfig will read.
				CheckConfigFileSource();

				// if validation passed, apply config file changes
				if (OkayToApply(s))
				{
					ConfigFileUpdate cfu = new ConfigFileUpdate(this);
					cfu.ProcessConfig(cs);
				}
			}

			// Clears the shared source again, so a later apply does not reuse this folder unless
			// the checkbox is still set.
			ConfigFileUpdate.SetConfigFileSource(string.Empty, true);

			// reenable controls
			buttonVerify.Enabled = true;
			buttonVerify2.Enabled = true;
			buttonApply.Enabled = true;
			buttonApplyCurrent.Enabled = true;
			buttonApplyAllActive.Enabled = true;
		}

		/// <summary>
		/// Does the same as the apply-current handler, but verifies the whole set and then
		/// processes only the states whose active flag is set, in the order of configSet.Items.
		/// </summary>
		private void buttonApplyAllActive_Click(object sender, EventArgs e)
		{
			// disable controls while we're working
			buttonVerify.Enabled = false;
			buttonVerify2.Enabled = false;
			buttonApply.Enabled = false;
			buttonApplyCurrent.Enabled = false;
			buttonApplyAllActive.Enabled = false;

			// refresh config state objects with grid data
			SaveFromOverviewPage();

			// validate config state data
			string s = configSet.Verify(true);
			msgSink.ClearMessageLog();
			msgSink.AddMessageToLog(s);
			// update grid data to reflect field corrections made in state objects
			LoadOverviewPage();

			CheckConfigFileSource();

			// if validation passed, apply config file changes
			if (OkayToApply(s))
			{
				// One updater is shared by all active states. An empty log line follows each state
				// so the output of each one is separated.
				ConfigFileUpdate cfu = new ConfigFileUpdate(this);
				foreach (ConfigState cs in configSet.Items)
				{
					if (cs.active)
					{
						cfu.ProcessConfig(cs);
						msgSink.AddMessageToLog("");
					}
				}
			}

			ConfigFileUpdate.SetConfigFileSource(string.Empty, true);

			// reenable controls
			buttonVerify.Enabled = true;
			buttonVerify2.Enabled = true;
			buttonApply.Enabled = true;
			buttonApplyCurrent.Enabled = true;
			buttonApplyAllActive.Enabled = true;
		}
		
		#endregion
		
		#region overview page
		
		/// <summary>
		/// Rebuilds every overview row from configSet. The row of currentConfigState becomes the
		/// current cell, so the selection survives the rebuild. Rows are then sorted by
		/// configuration name, ascending.
		/// </summary>
		private void LoadOverviewPage()
		{
			// refresh datagrid rows with config state data
			dataGridView1.Rows.Clear();
			DataGridViewRow r;
			foreach (ConfigState cs in configSet.Items)
			{
				r = AddStateToDataGrid(cs);

				if (Object.ReferenceEquals(cs, currentConfigState))
				{
					dataGridView1.CurrentCell = r.Cells["ColumnOverviewActive"];
				}
			}

			dataGridView1.Sort(this.ColumnOverviewConfigName, ListSortDirection.Ascending);
		}
		
		/// <summary>
		/// Appends one row for the state and fills it. Demo states get a read-only row so they
		/// cannot be edited from the grid. Returns null when cs is null.
		/// </summary>
		private DataGridViewRow AddStateToDataGrid(ConfigState cs)
		{
			DataGridViewRow row = null;

			if (cs != null)
			{
				int n = this.dataGridView1.Rows.Add();
				row = this.dataGridView1.Rows[n];
				LoadRowValuesFromState(row, cs);

				if (cs.IsDemoState())
				{
					row.ReadOnly = true;
				}
			}

			return row;
		}

		/// <summary>
		/// Copies each shown field of the state into its cell. It also stores the state itself in
		/// the hidden pointer cell, which the save methods read later.
		/// </summary>
		private void LoadRowValuesFromState(DataGridViewRow row, ConfigState cs)
		{
			if (row != null && cs != null)
			{
				row.Cells["ColumnOverviewActive"].Value = cs.active;
				row.Cells["ColumnOverviewConfigName"].Value = cs.configName;
				row.Cells["ColumnOverviewMachine"].Value = cs.machine;
				row.Cells["ColumnOverviewNumServers"].Value = cs.numServers;
				row.Cells["ColumnOverviewServerNum"].Value = cs.serverNum;
				row.Cells["ColumnOverviewConsoleNum"].Value = cs.consoleNum;
				row.Cells["ColumnOverviewPBConsoleNum"].Value = cs.playback.ConsoleNum;
				row.Cells["ColumnOverviewLocalPath"].Value = cs.localPath;
				row.Cells["ColumnOverviewRemotePath"].Value = cs.remotePath;
				row.Cells["ColumnOverviewObjectPointer"].Value = cs;

				// if the machine value is the same as our local machine name,
				// set the local path value with the folder that our executing assembly is in
				string executingAssemblyPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
				// The comparison is case-insensitive because both names are lowered. Only the
				// displayed cell is overwritten here, but SaveRowToState reads that cell back.
				// After the next save, the state's localPath therefore becomes the executable's
				// folder.
				if (cs.machine.ToLower() == Environment.MachineName.ToLower())
				{
					row.Cells["ColumnOverviewLocalPath"].Value = executingAssemblyPath;
				}
			}
		}

		/// <summary>
		/// Writes every real row back into its state. The placeholder row for new entries is
		/// skipped. The selected row's state then becomes currentConfigState, and other pages use
		/// it.
		/// </summary>
		private void SaveFromOverviewPage()
		{
			foreach (DataGridViewRow row in dataGridView1.Rows)
			{
				if (!row.IsNewRow)
				{
					SaveRow(row);
				}
			}

			ConfigState cs = (ConfigState)(this.dataGridView1.CurrentRow.Cells["ColumnOverviewObjectPointer"].Value);
			if (cs != null)
			{
				currentConfigState = cs;
			}
			
		}

		/// <summary>
		/// Rows without a pointer were typed in by the user. They get a fresh ConfigState, which is
		/// added to the set and linked into the row. Only these new states have their name passed
		/// through configSet.UniqueName. Existing states take the typed name as it is.
		/// </summary>
		private void SaveRow(DataGridViewRow row)
		{
			if (row != null)
			{
				ConfigState cs = (ConfigState)(row.Cells["ColumnOverviewObjectPointer"].Value);
				if (cs == null)
				{
					// this is a newly added row, so add a new config state object to the config set
					cs = new ConfigState();
					cs.configName = configSet.UniqueName(GetStringValue(row, "ColumnOverviewConfigName"));
					configSet.Add(cs);
					row.Cells["ColumnOverviewObjectPointer"].Value = cs;
				}
				else
				{
					cs.configName = GetStringValue(row, "ColumnOverviewConfigName");
				}

				SaveRowToState(row, cs);
			}
		}

		private void SaveRowToState(DataGridViewRow row, ConfigState cs)
		{
			if (row != null && cs != null)
			{
				// An empty checkbox cell holds null and counts as unchecked.
				cs.active = (row.Cells["ColumnOverviewActive"].Value != null) ? (bool)row.Cells["ColumnOverviewActive"].Value : false;
				cs.machine = GetStringValue(row, "ColumnOverviewMachine");
				// Numeric cells that are blank or cannot be parsed keep the state's current value,
				// through the default argument of GetIntValue.
				cs.numServers = GetIntValue(row, "ColumnOverviewNumServers", cs.numServers);
				cs.serverNum = GetIntValue(row, "ColumnOverviewServerNum", cs.serverNum);
				cs.consoleNum = GetIntValue(row, "ColumnOverviewConsoleNum", cs.consoleNum);
				cs.playback.ConsoleNum = GetIntValue(row, "ColumnOverviewPBConsoleNum", cs.playback.ConsoleNum);
				cs.localPath = GetStringValue(row, "ColumnOverviewLocalPath");
				cs.remotePath = GetStringValue(row, "ColumnOverviewRemotePath");
			}
		}

		/// <summary>
		/// Returns the trimmed text of the cell. A null cell gives an empty string, never null.
		/// </summary>
		private string GetStringValue(DataGridViewRow row, string columnName)
		{
			string s = string.Empty;

			DataGridViewCell cell = row.Cells[columnName];

			if (cell.Value != null)
			{
				s = cell.Value.ToString().Trim();
			}
			
			return s;
		}

		/// <summary>
		/// Returns the parsed cell value, or defaultValue when the cell is null or not an integer.
		/// For example, "12" gives 12, while "abc" or a null cell gives defaultValue. The reset
		/// after the failed parse is needed because int.TryParse sets n to 0 when it fails.
		/// </summary>
		private int GetIntValue(DataGridViewRow row, string columnName, int defaultValue)
		{
			int n = defaultValue;

			DataGridViewCell cell = row.Cells[columnName];

			if (cell.Value == null || !int.TryParse(cell.Value.ToString(), out n))
			{
				n = defaultValue;
			}

			return n;
		}
		#endregion

		// check the source directory for config file updates
		private void CheckConfigFileSource()
		{
			// The source is reset first, so an unchecked box or a bad folder leaves no earlier
			// source in place.
			ConfigFileUpdate.SetConfigFileSource(String.Empty, true);

			if (checkBoxCopyMasterConfigFiles.Checked)
			{
				if (String.IsNullOrEmpty(buttonEditConfigFileSource.Text) || !Directory.Exists(buttonEditConfigFileSource.Text))
				{
					msgSink.AddMessageToLog("Cannot copy source files because a valid folder was not specified.");
				}
				else
				{
					ConfigFileUpdate.SetConfigFileSource(buttonEditConfigFileSource.Text, true);
				}
			}
		}

		#region console control page

		/// <summary>
		/// Saves each real console-control row into the ConsoleControl linked to that row.
		/// </summary>
		private void SaveFromConsoleControlPage(ConfigState cs)
		{
			foreach (DataGridViewRow row in dataGridView2.Rows)
			{
				if (!row.IsNewRow)
				{
					SaveCCRow(row, cs);
				}
			}
		}

		/// <summary>
		/// This overload only checks cs for null. It then looks up the row's own ConsoleControl and
		/// passes it to the other overload. Rows with no linked object are ignored.
		/// </summary>
		private void SaveCCRow(DataGridViewRow row, ConfigState cs)
		{
			if (row != null && cs != null)
			{
				ConsoleControl cc = (ConsoleControl)(row.Cells["ColumnConsoleControlObjectPointer"].Value);

				if (cc != null)
				{
					SaveCCRow(row, cc);
				}
			}
		}
		/// <summary>
		/// Copies the number, the active flag and the nine control strings from the cells into the
		/// object. Cleanup runs after every field has been written. LoadRowValuesFromCCState also
		/// runs it before loading, so values pass through it in both directions.
		/// </summary>
		private void SaveCCRow(DataGridViewRow row, ConsoleControl cc)
		{
			if (row != null && cc != null)
			{
				int n = GetIntValue(row, "ColumnConCtrlConsoleNum", cc.consoleNum);
				cc.consoleNum = n;
				cc.active = (row.Cells["ColumnConCtrlActive"].Value != null) ? (bool)row.Cells["ColumnConCtrlActive"].Value : false;
				cc.PD_A = GetStringValue(row, "ColumnConCtrlPD_A");
				cc.PD_Z = GetStringValue(row, "ColumnConCtrlPD_Z");
				cc.PD_R = GetStringValue(row, "ColumnConCtrlPD_R");
				cc.GC_A = GetStringValue(row, "ColumnConCtrlGC_A");
				cc.GC_Z = GetStringValue(row, "ColumnConCtrlGC_Z");
				cc.GC_R = GetStringValue(row, "ColumnConCtrlGC_R");
				cc.GCM_A = GetStringValue(row, "ColumnConCtrlGCM_A");
				cc.GCM_Z = GetStringValue(row, "ColumnConCtrlGCM_Z");
				cc.GCM_R = GetStringValue(row, "ColumnConCtrlGCM_R");

				cc.Cleanup();
			}
		}

		#endregion

		#region opc pages

		/// <summary>
		/// Reads the OPC, DCOM and SLE controls into the state's sub-objects. Only RadioText is
		/// stored. The XML radio button is restored as its opposite by LoadToOPCPage.
		/// Decimal.ToInt32 drops any fractional part of the up-down values.
		/// </summary>
		private void SaveFromOPCPage(ConfigState cs)
		{
			if (cs != null)
			{
				cs.advServer.PMServerScanRate = (int)integerTextBoxPMServerScanRate.IntegerValue;
				cs.advServer.OPCDemoScanRate = (int)integerTextBoxOPCDemoScanRate.IntegerValue;
				cs.advServer.OPCLogFileDays = (int)integerTextOpcLogDays.IntegerValue;
				cs.advServer.OPCDemoMonitorTextFile = this.buttonEditOPCDemoMonitorTextFile.Text;
				cs.advServer.RadioText = radioText.Checked;
				cs.multiServer.AdditionalOPCServers = textBoxAdditionalOPCServers.Text;

				cs.dcom.AutoInstallIdentity = checkBoxDcomAutoInstall.Checked;
				cs.dcom.IdentityString = comboBoxDcomIdentity.Text;
				cs.dcom.SetIdentityForAllLordelinOpc = checkBoxDcomAllLordelin.Checked;
				cs.dcom.SetIdentityForAllUsedOpc = checkBoxDcomAllUsedOpcServer.Checked;

				cs.advServer.SyncReadCache = checkBoxSyncReadCache.Checked;
				cs.advServer.OPCClientDelay = Decimal.ToInt32(numericUpDownDelayOPCClients.Value);
				cs.advServer.OPCGroupDelay = Decimal.ToInt32(numericUpDownDelayOPCGroups.Value);
				cs.advServer.FunlDelay = (int)integerTextBoxAdvServerFunlDelay.IntegerValue;

				cs.sle.LogFlag = checkBoxAdvServerLogSLE.Checked;
				cs.sle.RunFlag = checkBoxAdvServerRunSLE.Checked;
				cs.sle.Timeout = (int)integerTextBoxAdvServSLETimeout.IntegerValue;
				cs.sle.CycleTime = (int)integerTextBoxAdvServSLECycleTime.IntegerValue;
				cs.sle.ObjMultiplier = doubleTextBoxAdvServerObjMultiplier.DoubleValue;
				cs.sle.LoadWeight = doubleTextBoxAdvServerLoadWeight.DoubleValue;
				cs.sle.TiePDResistance = doubleTextBoxTiePDResistance.DoubleValue;
				cs.sle.TiePDReactance = doubleTextBoxAdvServerTiePDReactance.DoubleValue;
				cs.sle.ConsoleTimeoutWarning = (int)integerTextBoxServerScanTimeoutWarning.IntegerValue;
				cs.sle.ConsoleTimeoutAlarm = (int)integerTextBoxServerScanTimeoutAlarm.IntegerValue;
			}
		}

		/// <summary>
		/// Shows the current state's console controls. The grid is enabled and filled only when the
		/// state exists and its serverNum is above zero. Otherwise the grid stays empty and the
		/// test labels are cleared.
		/// </summary>
		private void LoadToConsoleControlPage(ConfigState cs)
		{
			if (cs != null)
			{
				labelConsoleControlNum.Text = MachineServerString(cs);
			}
			else
			{
				labelConsoleControlNum.Text = string.Empty;
			}

			bool enabled = (cs != null && cs.serverNum > 0);
			dataGridView2.Enabled = enabled;

			// load console control data from config state object into the grid control

			dataGridView2.Rows.Clear();

			if (enabled)
			{
				object[] strv = { ConsoleControl.AllString, ConsoleControl.NoneString, ConsoleControl.IgnoreString };

				// NOTE: may want to handle this another way!
				// because of the way the columns get re-used across page loads.
				foreach (DataGridViewComboBoxColumn col in controlColumns)
				{
					// Each column's item list is reset to the three standard strings on every
					// load. SetCCValue then adds any other value a row needs.
					col.Items.Clear();
					col.Items.AddRange(strv);
				}

				foreach (ConsoleControl cc in cs.ControlItems)
				{
					AddConControlToDataGrid(cc);
				}

				dataGridView2.Sort(ColumnConCtrlConsoleNum, System.ComponentModel.ListSortDirection.Ascending);
				// The test labels follow the selected row after the sort.
				updateCCTestLabels(dataGridView2.CurrentRow);
			}
			else
			{
				updateCCTestLabels(null);
			}
		}

		/// <summary>
		/// Fills the OPC page from the state. The DCOM identity list is refilled from the whole set
		/// before its text is assigned. Setting NumericUpDown.Value throws
		/// ArgumentOutOfRangeException when a stored delay lies outside the control's Minimum and
		/// Maximum.
		/// </summary>
		private void LoadToOPCPage(ConfigState cs)
		{
			if (cs != null)
			{
				labelOPCnum.Text = MachineServerString(cs);

				textBoxAdditionalOPCServers.Text = cs.multiServer.AdditionalOPCServers;

				integerTextBoxPMServerScanRate.IntegerValue = cs.advServer.PMServerScanRate;

				integerTextBoxOPCDemoScanRate.IntegerValue = cs.advServer.OPCDemoScanRate;
				integerTextOpcLogDays.IntegerValue = cs.advServer.OPCLogFileDays;
				this.buttonEditOPCDemoMonitorTextFile.Text = cs.advServer.OPCDemoMonitorTextFile;
				radioText.Checked = cs.advServer.RadioText;
				radioXml.Checked = !radioText.Checked;

				comboBoxDcomIdentity.Items.Clear();
				comboBoxDcomIdentity.Items.AddRange(configSet.GetDcomIdentityNames());
				checkBoxDcomAutoInstall.Checked = cs.dcom.AutoInstallIdentity;
				comboBoxDcomIdentity.Text = cs.dcom.IdentityString;
				checkBoxDcomAllLordelin.Checked = cs.dcom.SetIdentityForAllLordelinOpc;
				checkBoxDcomAllUsedOpcServer.Checked = cs.dcom.SetIdentityForAllUsedOpc;

				checkBoxSyncReadCache.Checked = cs.advServer.SyncReadCache;
				numericUpDownDelayOPCClients.Value = cs.advServer.OPCClientDelay;
				numericUpDownDelayOPCGroups.Value = cs.advServer.OPCGroupDelay;
				integerTextBoxAdvServerFunlDelay.IntegerValue = cs.advServer.FunlDelay;

				checkBoxAdvServerLogSLE.Checked = cs.sle.LogFlag;
				checkBoxAdvServerRunSLE.Checked = cs.sle.RunFlag;
				integerTextBoxAdvServSLETimeout.IntegerValue = cs.sle.Timeout;
				integerTextBoxAdvServSLECycleTime.IntegerValue = cs.sle.CycleTime;
				doubleTextBoxAdvServerObjMultiplier.DoubleValue = cs.sle.ObjMultiplier;
				SetDoubleText(doubleTextBoxAdvServerLoadWeight, cs.sle.LoadWeight);
				doubleTextBoxTiePDResistance.DoubleValue = cs.sle.TiePDResistance;
				doubleTextBoxAdvServerTiePDReactance.DoubleValue = cs.sle.TiePDReactance;
				integerTextBoxServerScanTimeoutWarning.IntegerValue = cs.sle.ConsoleTimeoutWarning;
				integerTextBoxServerScanTimeoutAlarm.IntegerValue = cs.sle.ConsoleTimeoutAlarm;
			}
			else
			{
				labelAdvServerNum.Text = string.Empty;
			}

			bool enabled = (cs != null && cs.serverNum > 0);
			// As on the console-control page, the OPC controls are editable only for a state whose
			// serverNum is above zero.
			splitContainer5.Enabled = enabled;
		}
		#endregion

		/// <summary>
		/// Copies the OPC UA console number and group template names into the page. cs is
		/// dereferenced without a check, so a state must be passed. NumericUpDown.Value also throws
		/// when the console number is out of the control's range.
		/// </summary>
		private void LoadToOPCUACertPage(ConfigState cs)
		{
			this.numericUpDownExtUAServerConsoleNum.Value = cs.opcua.ConsoleNum;
			this.textBoxOpcuaTemplateServerStatusView.Text = cs.opcua.GroupTemplateServerStatusView;
			this.textBoxOpcuaTemplateServerStatusSet.Text = cs.opcua.GroupTemplateServerStatusSet;
			this.textBoxOpcuaTemplateNodeView.Text = cs.opcua.GroupTemplateNodeView;
			this.textBoxOpcuaTemplateTagView.Text = cs.opcua.GroupTemplateTagView;
			this.textBoxOpcuaTemplateTagWrite.Text = cs.opcua.GroupTemplateTagWrite;
		}

		/// <summary>
		/// Rebuilds the toolbar grid through its binding source. The command column's items are
		/// extended first with every command used, so each bound command value is in the combo
		/// list. Stored colour numbers then tint the colour cells.
		/// </summary>
		private void LoadToOLToolbarPage(ConfigState cs)
		{
			if (cs != null && this.OLBinding != null)
			{
				this.OLBinding.List.Clear();
				// The default column and row selections are assigned before the state's own values
				// are applied.
				comboBox_column.SelectedItem = "11";
				comboBox_row.SelectedItem = "2";
				comboBox_column.SelectedItem = cs.olToolbar.ColumnNum;
				comboBox_row.SelectedItem = cs.olToolbar.RowNum;

				this.checkbox_overwrite.Checked = cs.olToolbar.Overwrite;

				foreach (OnlineToolbarData con in cs.olToolbar.ButtonConfig)
				{
					if (!Command.Items.Contains(con.Command))
						Command.Items.Add(con.Command);
				}

				foreach (OnlineToolbarData con in cs.olToolbar.ButtonConfig)
				{
					this.OLBinding.List.Add(con);
					int oTextColor = 0;
					int oBackgroundColor = 0;
					// This reads the last row as the one just bound to con. It relies on the grid
					// having appended a row for the item added to OLBinding.
					int currRow = this.dataGridView_OLToolbar.Rows.Count - 1;
					if (Int32.TryParse(con.TextColor, out oTextColor))
					{
						// The stored number is treated as a 32-bit ARGB value. For example,
						// -16777216 gives opaque black. It is applied to both the normal and the
						// selected back colour, so the colour still shows while the cell is
						// selected.
						Color c = Color.FromArgb(oTextColor);
						((DataGridViewButtonCell)(this.dataGridView_OLToolbar["TextColor", currRow])).Style.BackColor = c;
						((DataGridViewButtonCell)(this.dataGridView_OLToolbar["TextColor", currRow])).Style.SelectionBackColor = c;
					}
					if (Int32.TryParse(con.BgColor, out oBackgroundColor))
					{
						Color c = Color.FromArgb(oBackgroundColor);
						((DataGridViewButtonCell)(this.dataGridView_OLToolbar["BgColor", currRow])).Style.BackColor = c;
						((DataGridViewButtonCell)(this.dataGridView_OLToolbar["BgColor", currRow])).Style.SelectionBackColor = c;
					}

					((DataGridViewTextBoxCell)(this.dataGridView_OLToolbar.Rows[currRow].Cells["ActiveView"])).ReadOnly = con.AllViews;
					// A button set for all views has its active-view cell locked and greyed, since
					// the cell does not apply to it.
					if (con.AllViews)
					{
						((DataGridViewTextBoxCell)(this.dataGridView_OLToolbar["ActiveView", currRow])).Style.BackColor = Color.LightGray;
					}
				}
			}
		}

		private DataGridViewRow AddConControlToDataGrid(ConsoleControl cc)
		{
			DataGridViewRow row = null;

			if (cc != null)
			{
				int n = this.dataGridView2.Rows.Add();
				row = this.dataGridView2.Rows[n];
				LoadRowValuesFromCCState(row, cc);
			}

			return row;
		}

		/// <summary>
		/// Converts the stored string to its display form and adds it to the column's items when it
		/// is missing. A combo box cell whose value is not among its column's items raises a
		/// DataError in the grid.
		/// </summary>
		private static void SetCCValue(DataGridViewComboBoxColumn col, DataGridViewCell cell, string s)
		{
			s = ConsoleControl.DisplayString(s);

			if (!col.Items.Contains(s))
			{
				col.Items.Add(s);
			}

			cell.Value = s;
		}

		/// <summary>
		/// Fills a console-control row from the object and links the object in the hidden pointer
		/// cell. The same values go through SaveCCRow when the row is left.
		/// </summary>
		private void LoadRowValuesFromCCState(DataGridViewRow row, ConsoleControl cc)
		{
			if (row != null && cc != null)
			{
				cc.Cleanup();

				row.Cells["ColumnConCtrlActive"].Value = cc.active;
				row.Cells["ColumnConCtrlConsoleNum"].Value = cc.consoleNum;
				SetCCValue(ColumnConCtrlPD_A, row.Cells["ColumnConCtrlPD_A"], cc.PD_A);
				SetCCValue(ColumnConCtrlPD_Z, row.Cells["ColumnConCtrlPD_Z"], cc.PD_Z);
				SetCCValue(ColumnConCtrlPD_R, row.Cells["ColumnConCtrlPD_R"], cc.PD_R);
				SetCCValue(ColumnConCtrlGC_A, row.Cells["ColumnConCtrlGC_A"], cc.GC_A);
				SetCCValue(ColumnConCtrlGC_Z, row.Cells["ColumnConCtrlGC_Z"], cc.GC_Z);
				SetCCValue(ColumnConCtrlGC_R, row.Cells["ColumnConCtrlGC_R"], cc.GC_R);
				SetCCValue(ColumnConCtrlGCM_A, row.Cells["ColumnConCtrlGCM_A"], cc.GCM_A);
				SetCCValue(ColumnConCtrlGCM_Z, row.Cells["ColumnConCtrlGCM_Z"], cc.GCM_Z);
				SetCCValue(ColumnConCtrlGCM_R, row.Cells["ColumnConCtrlGCM_R"], cc.GCM_R);

				row.Cells["ColumnConsoleControlObjectPointer"].Value = cc;
			}
		}

		/// <summary>
		/// For combo columns, typed text is converted to its display form and added to the items so
		/// the edit is accepted. The live editing combo is then pointed at that entry. For the
		/// console-number column on a committed row, the value must be a positive integer that no
		/// other ConsoleControl of the current state uses. For example, "0" and "abc" are rejected,
		/// and so is 3 when another control already has 3. Rejection cancels the edit and sets the
		/// row's ErrorText.
		/// </summary>
		private void dataGridView2_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
			DataGridViewRow row = dataGridView2.Rows[e.RowIndex];

			DataGridViewComboBoxColumn foo = this.dataGridView2.Columns[e.ColumnIndex] as DataGridViewComboBoxColumn;
			if (foo != null)
			{
				string s = ConsoleControl.DisplayString(e.FormattedValue.ToString());
				if (!foo.Items.Contains(s))
				{
					foo.Items.Add(s);
				}

				// a hack to fix problem with comombobox text value not updating even with ComboBoxStyle=DropDown, so here we explicitly assign it 
				if (this.ControlDropdownCombo != null)
				{
					// IndexOf returns -1 when the text is new. Items.Add then returns the index of
					// the added entry, so x is always a valid index here.
					int x = this.ControlDropdownCombo.Items.IndexOf(s);
					if (x < 0)
					{
						x = this.ControlDropdownCombo.Items.Add(s);
					}
					this.ControlDropdownCombo.SelectedIndex = x;
				}
			}
			else
			{
				if (!row.IsNewRow)
				{
					if (e.ColumnIndex == ColumnConCtrlConsoleNum.Index)
					{
						ConsoleControl cc = (ConsoleControl)(row.Cells["ColumnConsoleControlObjectPointer"].Value);

						string s = e.FormattedValue.ToString();
						int n = 0;

						if (string.IsNullOrEmpty(s) || !int.TryParse(s, out n) || n <= 0)
						{
							e.Cancel = true;
						}
						else if (cc != null)
						{
							ConsoleControl cc2 = currentConfigState.GetConsoleControlByNumber(n);
							// The lookup finding the same object means the number is unchanged,
							// which is allowed.
							if (cc2 != null && !Object.ReferenceEquals(cc2, cc))
							{
								e.Cancel = true;
							}
						}

						if (e.Cancel)
						{
							dataGridView2.Rows[e.RowIndex].ErrorText = string.Format("Console number must be a unique positive integer (next available value is {0})", currentConfigState.GetNextUnusedConsoleNumber(cc));
						}
					}
				}
			}
		}

		/// <summary>
		/// Clears the validation message set in CellValidating and refreshes the test labels, which
		/// may depend on the value just edited.
		/// </summary>
		private void dataGridView2_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			dataGridView2.Rows[e.RowIndex].ErrorText = string.Empty;

			// hack to ensure combo refreshes correctly when a new value is added.
			this.ControlDropdownCombo = null;

			// test labels need update
			updateCCTestLabels(dataGridView2.Rows[e.RowIndex]);
		}

		private void dataGridView2_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
		{
			ComboBox cb = e.Control as ComboBox;
			if (cb != null)
			{
				// DropDown style lets the user type a value that is not in the list. Such values
				// are then accepted by CellValidating.
				cb.DropDownStyle = ComboBoxStyle.DropDown;

				// hack, because " e.Control " is not the same control with the actual DropDown! Caused problem
				// with textbox text not changing.  Here we keep a reference to the relevant combo and explicitly
				// assign its Text when appropriate.
				this.ControlDropdownCombo = cb;
			}
		}

		/// <summary>
		/// Treats null and an empty string alike.
		/// </summary>
		private bool IsValueEmpty(object cellValue)
		{
			return (cellValue == null || string.IsNullOrEmpty(cellValue.ToString()));
		}

		/// <summary>
		/// Runs when the placeholder row becomes a real row. Blank cells get defaults: the next
		/// unused console number, active set to true, and "None" in each control column. A new
		/// ConsoleControl is created from those values and added to currentConfigState.
		/// </summary>
		private void dataGridView2_UserAddedRow(object sender, DataGridViewRowEventArgs e)
		{
			DataGridViewRow row = dataGridView2.CurrentRow;

			if (row != null)
			{
				if (IsValueEmpty(row.Cells["ColumnConCtrlConsoleNum"].Value))
				{
					row.Cells["ColumnConCtrlConsoleNum"].Value = currentConfigState.GetNextUnusedConsoleNumber();
				}

				if (row.Cells["ColumnConCtrlActive"].Value == null)
				{
					row.Cells["ColumnConCtrlActive"].Value = true;
				}

				foreach (DataGridViewComboBoxColumn col in controlColumns)
				{
					if (IsValueEmpty(row.Cells[col.Index].Value))
					{
						row.Cells[col.Index].Value = "None";
					}
				}

				ConsoleControl cc = (ConsoleControl)(row.Cells["ColumnConsoleControlObjectPointer"].Value);

				if (cc == null)
				{
					// this is a newly added row, so add a new console control object to the console control collection
					cc = new ConsoleControl();
					row.Cells["ColumnConsoleControlObjectPointer"].Value = cc;
					SaveCCRow(row, cc);
					currentConfigState.Add(cc);

					// If looking up the new number finds another object, the number was already
					// taken, so the control and its cell move to the next unused number.
					if (!Object.ReferenceEquals(currentConfigState.GetConsoleControlByNumber(cc.consoleNum), cc))
					{
						cc.consoleNum = currentConfigState.GetNextUnusedConsoleNumber();
						row.Cells["ColumnConCtrlConsoleNum"].Value = cc.consoleNum;
					}
				}
			}
		}

		/// <summary>
		/// Removes the row's object from the state before the row goes away. The deletion itself is
		/// not cancelled.
		/// </summary>
		private void dataGridView2_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
		{
			ConsoleControl cc = (ConsoleControl)(e.Row.Cells["ColumnConsoleControlObjectPointer"].Value);
			if (cc != null)
			{
				currentConfigState.Remove(cc);
			}
		}

		/// <summary>
		/// Leaving a row saves its cells, so edits reach the object even when no button is pressed.
		/// </summary>
		private void dataGridView2_RowLeave(object sender, DataGridViewCellEventArgs e)
		{
			DataGridViewRow row = dataGridView2.Rows[e.RowIndex];
			SaveCCRow(row, currentConfigState);
		}

		/// <summary>
		/// The current row is saved first, so the copy includes any unsaved edits. The copy takes
		/// the source number plus one, or the next unused number if that is taken. For example,
		/// copying console 4 while 5 exists gives GetNextUnusedConsoleNumber. The new row is
		/// appended unsorted and then selected.
		/// </summary>
		private void buttonCopyConsole_Click(object sender, EventArgs e)
		{
			SaveCCRow(this.dataGridView2.CurrentRow, currentConfigState);

			ConsoleControl cc = (ConsoleControl)(this.dataGridView2.CurrentRow.Cells["ColumnConsoleControlObjectPointer"].Value);
			if (cc != null)
			{
				ConsoleControl cc2 = new ConsoleControl();
				cc2.CopyValuesFrom(cc);
				cc2.consoleNum += 1;
				if (this.currentConfigState.GetConsoleControlByNumber(cc2.consoleNum) != null)
				{
					cc2.consoleNum = currentConfigState.GetNextUnusedConsoleNumber();
				}
				this.currentConfigState.Add(cc2);

				DataGridViewRow row2 = AddConControlToDataGrid(cc2);

				this.dataGridView2.CurrentCell = row2.Cells["ColumnConCtrlConsoleNum"];
			}
		}

		/// <summary>
		/// Makes sure the current state has a console control for the console number of each active
		/// state, and of the current state itself. Missing ones are copies of the selected row with
		/// that number. For example, with states numbered 1, 2 and 3, and a control already for 2,
		/// controls 1 and 3 are added.
		/// </summary>
		private void buttonCopyConsoleAllActive_Click(object sender, EventArgs e)
		{
			SaveCCRow(this.dataGridView2.CurrentRow, currentConfigState);

			ConsoleControl cc = (ConsoleControl)(this.dataGridView2.CurrentRow.Cells["ColumnConsoleControlObjectPointer"].Value);

			foreach (ConfigState cs in this.configSet.Items)
			{
				if (cs.active || Object.ReferenceEquals(cs, currentConfigState))
				{
					if (currentConfigState.GetConsoleControlByNumber(cs.consoleNum) == null)
					{
						ConsoleControl cc2 = new ConsoleControl();
						cc2.CopyValuesFrom(cc);
						cc2.consoleNum = cs.consoleNum;
						currentConfigState.Add(cc2);
						AddConControlToDataGrid(cc2);
					}
				}
			}
		}
		#region ConCtrl page testing

		/// <summary>
		/// Tests one semicolon-separated list against azr. The first token that decides the result
		/// wins: -1 means true, 0 means false, a token equal to azr means true, and a token that is
		/// not an integer means false with a parse error. Tokens that parse but decide nothing are
		/// skipped. Nothing happens when an earlier call already set done, or when azr is not
		/// positive. For example, "5;0" with 5 gives true, while "0;5" gives false.
		/// </summary>
		private static void checkControl(string azrStr, int azr, string azrType, ref string retv, ref bool done)
		{
			if (done == false && azr > 0)
			{
				string[] areaStrings = azrStr.Split(ConsoleControl.semicolon);

				foreach (string areaString in areaStrings)
				{
					int res = 0;
					if (int.TryParse(areaString, out res))
					{
						if (res == -1)
						{
							retv = string.Format("true - Found -1 ('all' flag) in {0}", azrType, azr);
							done = true;
						}
						if (res == 0)
						{
							retv = string.Format("false - Found 0 ('none' flag) in {0}", azrType, azr);
							done = true;
						}
						if (res == azr)
						{
							retv = string.Format("true - Matched {1} in {0}", azrType, azr);
							done = true;
						}
					}
					else
					{
						retv = string.Format("false - Error parsing '{0}' in {1} string '{2}'", areaString, azrType, azrStr);
						done = true;
					}

					if (done == true)
					{
						break;
					}
				}
			}

			return;
		}

		/// <summary>
		/// Checks the area, then the zone, then the region. The first list that decides stops the
		/// later ones. For example, area 2 against "3", zone 0, and region 7 against "7" gives
		/// "true - Matched 7 in Region". The zone is skipped because it is 0.
		/// </summary>
		private static string getCCString(int area, int zone, int region, string areaStr, string zoneStr, string regionStr)
		{
			string retv = "false - No match found";
			bool done = false;
			
			checkControl(areaStr, area, "Area", ref retv, ref done);
			checkControl(zoneStr, zone, "Zone", ref retv, ref done);
			checkControl(regionStr, region, "Region", ref retv, ref done);
		
			return retv;
		}

		/// <summary>
		/// Saves the row first, so the labels use its current cell values. Each of the three
		/// control types is then evaluated against the test area, zone and region. The labels are
		/// cleared when there is no committed row with a linked object.
		/// </summary>
		private void updateCCTestLabels(DataGridViewRow row)
		{
			bool shown = false;
			if (row != null && !row.IsNewRow)
			{
				ConsoleControl cc = (ConsoleControl)(row.Cells["ColumnConsoleControlObjectPointer"].Value);
				if (cc != null)
				{
					SaveCCRow(row, cc);

					int area = Decimal.ToInt32(numericUpDownCCTestArea.Value);
					int zone = Decimal.ToInt32(numericUpDownCCTestZone.Value);
					int region = Decimal.ToInt32(numericUpDownCCTestRegion.Value);

					labelCCTestPD.Text = "PD: " + getCCString(area, zone, region, cc.PD_A, cc.PD_Z, cc.PD_R);
					labelCCTestGC.Text = "GC: " + getCCString(area, zone, region, cc.GC_A, cc.GC_Z, cc.GC_R);
					labelCCTestGCM.Text = "GCM: " + getCCString(area, zone, region, cc.GCM_A, cc.GCM_Z, cc.GCM_R);
					shown = true;
				}
			}

			if (!shown)
			{
				labelCCTestPD.Text = string.Empty;
				labelCCTestGC.Text = string.Empty;
				labelCCTestGCM.Text = string.Empty;

			}

		}

		private void dataGridView2_RowEnter(object sender, DataGridViewCellEventArgs e)
		{
			updateCCTestLabels(dataGridView2.Rows[e.RowIndex]);
		}

		private void numericUpDownCCTest_ValueChanged(object sender, EventArgs e)
		{
			updateCCTestLabels(dataGridView2.CurrentRow);
		}  
		#endregion

		/// <summary>
		/// GetPSEditPath decides the executable. Nothing is started when it returns null or an
		/// empty string.
		/// </summary>
		private void buttonRunPSEdit_Click(object sender, EventArgs e)
		{
			string pathToPSEdit = GetPSEditPath(currentConfigState);

			if (!String.IsNullOrEmpty(pathToPSEdit))
			{
				// run PSEdit executable
				Process.Start(pathToPSEdit);
			}
		}

		/// <summary>
		/// Lets the user pick a command or batch file, starting from initialValue. Cancelling
		/// returns initialValue unchanged.
		/// </summary>
		private string browseForCommand(string initialValue)
		{
			OpenFileDialog fld = new OpenFileDialog();
			fld.FileName = initialValue;
			fld.Filter = "Command files|*.cmd;*.bat|All Files|*.*||";
			DialogResult dr = fld.ShowDialog(this);
			if (dr == DialogResult.OK)
			{
				initialValue = fld.FileName;
			}
			return initialValue;
		}								
	}
}
