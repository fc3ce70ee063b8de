/*
 * Moves settings between ConfigState objects and the controls on the configuration form's tab
 * pages, and handles editing in the overview grid. LoadToPage and SaveFromPage pick one loader or
 * saver for the given TabPage. Loaders copy state fields into controls and enable or disable
 * control groups. Savers copy control values back into the state, and SaveFromPage always targets
 * currentConfigState. The grid handlers keep configSet in step with the rows: they check numeric
 * ranges and name uniqueness, create a state for a user-added row, and remove a state when its row
 * is deleted.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Configuration;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Xml.Serialization;
using Syncfusion.Windows.Forms.Tools;
using Opc.Ua;
using Opc.Ua.Client;
using Opc.Ua.Configuration;
using SelriRel;

namespace ETConfig
{
	public partial class Form1 :  Form, IMessageSink {
		/// <summary>
		/// Fills the advanced server page from cs. When cs is null only the heading label is
		/// cleared and the other controls keep their previous values. The enable logic at the end
		/// still runs, and it disables the page because enable is false.
		/// </summary>
		private void LoadToAdvServerPage(ConfigState cs)
		{
			if (cs != null) {
				labelAdvServerNum.Text = MachineServerString(cs);

				checkBoxAdvServerCountChanges.Checked = cs.advServer.CountChanges;
				checkBoxAdvServerPersistCommands.Checked = cs.advServer.PersistCommands;

				checkBoxServerConsolePrimary.Checked = cs.serverConsoles.AllowPrimary;
				checkBoxServerConsoleILS.Checked = cs.serverConsoles.AllowILS;
				checkBoxServerConsoleAGC.Checked = cs.serverConsoles.AllowAGC;
				checkBoxServerConsoleITS.Checked = cs.serverConsoles.AllowITS;
				checkBoxServerConsoleSSM.Checked = cs.serverConsoles.AllowSSM;
				checkBoxServerConsoleSTLF.Checked = cs.serverConsoles.AllowSTLF;
				checkBoxServerConsoleControl.Checked = cs.serverConsoles.AllowControl;

				textBoxServerConsolePrimary.Text = cs.serverConsoles.Primary;
				textBoxServerConsoleILS.Text = cs.serverConsoles.ILS;
				textBoxServerConsoleAGC.Text = cs.serverConsoles.AGC;
				textBoxServerConsoleITS.Text = cs.serverConsoles.ITS;
				textBoxServerConsoleSSM.Text = cs.serverConsoles.SSM;
				textBoxServerConsoleSTLF.Text = cs.serverConsoles.STLF;
				textBoxServerConsoleControl.Text = cs.serverConsoles.Control;

				textBoxILSTag.Text = cs.ils.PlcCbTag;
				integerTextBoxILSDelay.IntegerValue = cs.ils.IlsDelay;
				checkBoxILSPLCUsesArray.Checked = cs.ils.PlcUsesArray;
				integerTextBoxILSWordBuffer.IntegerValue = cs.ils.PlcWordBuffer;

				checkBoxPSMSServiceAutoInstall.Checked = cs.advServer.PMServerServiceAutoInstall;
				// The dependency list is wrapped in newlines so the regex can collapse whitespace
				// and blank lines around every break, and Trim then strips the outer newlines. For
				// example "A \n\n B" becomes "\nA \n\n B\n", then "\nA\nB\n", then "A\nB", and
				// finally "A" and "B" on separate lines in the text box.
				string element = "\n" + cs.advServer.PMServerServiceDependencies + "\n";
				element = Regex.Replace(element, @"\s*\n\s*", "\n").Trim();
				element = element.Replace("\n", Environment.NewLine);
				textBoxPSMSServiceDependencies.Text = element;

				integerTextBoxServerTraceFlags.IntegerValue = cs.eventLogging.PMServerTrace;
				checkBoxServerLogServerStatus.Checked = cs.eventLogging.LogServerStatusChanges;
				checkBoxServerLogPrimary.Checked = cs.eventLogging.LogConsolePromotionPrimary;
				checkBoxServerLogILS.Checked = cs.eventLogging.LogConsolePromotionILS;
				checkBoxServerLogAGC.Checked = cs.eventLogging.LogConsolePromotionAGC;
				checkBoxServerLogITS.Checked = cs.eventLogging.LogConsolePromotionITS;
				checkBoxServerLogSSM.Checked = cs.eventLogging.LogConsolePromotionSSM;
				checkBoxServerLogSTLF.Checked = cs.eventLogging.LogConsolePromotionSTLF;
				checkBoxIncludePrimaryConsoleWhenLogging.Checked = cs.eventLogging.IncludePrimaryConsoleWhenLogging;

				checkBoxAutoAcknowledgeAlarms.Checked = cs.advServer.AutoAcknowledgeAlarms;

				numericUpDownInitialLoadCategory.Value = cs.advServer.InitialLoadCategory;
				checkBoxUpdateInitialLoadCategory.Checked = cs.advServer.UpdateInitialLoadCategory;
			}
			else {
				labelAdvServerNum.Text = string.Empty;
			}

			// The split container is usable only for a machine that is a server (serverNum > 0).
			// Its controls are still filled above, so a non-server state shows greyed-out values.
			bool enable = cs != null && cs.serverNum > 0;
			splitContainer1.Enabled = enable;

			// GetPSEditPath returns an empty string when no executable is found, and File.Exists
			// on that string is false. Because && short-circuits, cs.IsLocalMachine() is not
			// reached when cs is null.
			string pseditPath = GetPSEditPath(cs);
			buttonRunPSEdit.Enabled = enable && cs.IsLocalMachine() && System.IO.File.Exists(pseditPath);
			string psmsPath = ConfigFileUpdate.GetPSMSPath(cs);
			// The service install and remove buttons depend only on whether a PSMS path was
			// resolved, not on enable, so they can stay active while the rest of the page is
			// disabled.
			buttonPSMSServiceInstall.Enabled = !String.IsNullOrEmpty(psmsPath);
			buttonPSMSServiceRemove.Enabled = !String.IsNullOrEmpty(psmsPath);
		}

		/// <summary>
		/// Fills the storage page. A null state clears the label and disables the whole container,
		/// then returns before any field access.
		/// </summary>
		private void LoadToStoragePage(ConfigState cs)
		{
			if (cs == null) {
				labelDBStorageNum.Text = string.Empty;
				splitContainer3.Enabled = false;
				return;
			}

			labelDBStorageNum.Text = MachineServerString(cs);
			splitContainer3.Enabled = true;

			// The playback group needs a positive playback console number. groupBox10 needs a
			// named playback database server, and the label beneath it reports the same condition.
			groupBoxDBSPlayback.Enabled = (cs.playback.ConsoleNum > 0);
			groupBox10.Enabled = !String.IsNullOrEmpty(cs.playback.DBServer);
			if (string.IsNullOrEmpty(cs.playback.DBServer))
				labelDSDatabaseInstance.Text = "No Database Instance defined for Playback";
			else
				labelDSDatabaseInstance.Text = string.Format("Using PB database '{0}'", cs.playback.DBServer);

			integerTextBoxPBDaysAttached.IntegerValue = cs.storageLimits.PBDaysAttached;
			integerTextBoxPBDaysTotal.IntegerValue = cs.storageLimits.PBDaysTotal;
			integerTextBoxPBFullDataIters.IntegerValue = cs.playback.FullSnapshotsIterations;

			integerTextBoxArcDaysAttached.IntegerValue = cs.storageLimits.ArcDaysAttached;
			integerTextBoxArcDaysTotal.IntegerValue = cs.storageLimits.ArcDaysTotal;

			integerTextBoxArcMonthsAttached.IntegerValue = cs.storageLimits.ArcMonthsAttached;
			integerTextBoxArcMonthsTotal.IntegerValue = cs.storageLimits.ArcMonthsTotal;

			integerTextBoxDiskSpaceMarginal.IntegerValue = cs.storageLimits.DiskSpaceMarginal;
			integerTextBoxDiskSpaceCritical.IntegerValue = cs.storageLimits.DiskSpaceCritical;
			integerTextBoxDiskSpaceExtra.IntegerValue = cs.storageLimits.DiskSpaceExtra;

			checkBoxDSDeleteSummaryDbs.Checked = cs.storageLimits.DSDeleteSummaryDbs;

			textBox_GrantAccess.Text = cs.storageLimits.sqlConnectPermission;

			textBox_EventLoggingConnectionString.Text = cs.storageLimits.MongoDBConnection;
			textBox_ScadaConfigurationConnectionString.Text = cs.storageLimits.SC_MongoDBConnection;
			textBox_ScadaLibraryConnectionString.Text = cs.storageLimits.SL_MongoDBConnection;

			buttonEdit_MongoBinariesFolder.Text = cs.storageLimits.MongoBinariesFolder;

			Combo_EventCollectionType.Text = cs.storageLimits.MongoEventCollectionType;

			// The extra monitored paths are stored as one '|'-separated string and shown one per
			// line. For example "C:\a|D:\b" becomes two lines. An empty value becomes a single
			// empty line, which SaveFromStoragePage turns back into "".
			textBox_AdditionalPathsToMonitor.Lines = String.IsNullOrEmpty(cs.storageLimits.AdditionalPathsToMonitor) ? new string[] { "" } : cs.storageLimits.AdditionalPathsToMonitor.Split('|');
		}

		/// <summary>
		/// Fills the multi-server page. Unlike the other loaders it changes no Enabled flags, and a
		/// null state only clears the label.
		/// </summary>
		private void LoadToMultiServerPage(ConfigState cs)
		{
			if (cs != null) {
				labelMultiServerNum.Text = MachineServerString(cs);

				// Both radio buttons are set explicitly so the pair always matches IsRemote,
				// whichever button was checked before.
				radioButtonBaseServerSite.Checked = !cs.multiServer.IsRemote;
				radioButtonRemoteServerSite.Checked = cs.multiServer.IsRemote;

				integerTextBoxPsmsBasePort.IntegerValue = cs.multiServer.BasePort;

				textBoxSkaGroupTagBase.Text = cs.multiServer.SKABaseTag;
				textBoxSkaGroupTagRemote.Text = cs.multiServer.SKARemoteTag;

				integerTextBoxPmRoundTrip.IntegerValue = cs.multiServer.pmRoundTrip;
				integerTextBoxPmTimeout.IntegerValue = cs.multiServer.pmTimeout;
				integerTextBoxSkaSend.IntegerValue = cs.multiServer.skaSend;
				integerTextBoxKaTimeout.IntegerValue = cs.multiServer.kaTimeout;

				checkBoxInitialMirroring.Checked = cs.multiServer.InitialMirroring;
				buttonEditMirrorActivate.Text = cs.multiServer.CommandActivate;
				buttonEditMirrorDeactivate.Text = cs.multiServer.CommandDeactivate;
				buttonEditRemoteLink.Text = cs.multiServer.CommandRemoteLink;
				buttonEditMirrorChanged.Text = cs.multiServer.CommandMirrorChange;
				buttonEditImageDir.Text = cs.multiServer.PMServerImageDir;
				// The start mode is chosen by matching the stored string against the combo's
				// items. When the combo ends up with no selection, SaveFromMultiServerPage writes
				// "Manual".
				comboBoxPMServerStartMode.SelectedItem = cs.multiServer.Startup;
			}
			else {
				labelMultiServerNum.Text = string.Empty;
			}
		}


		/// <summary>
		/// Fills the advanced console page. The two group boxes are enabled only when the machine
		/// is a console (consoleNum &gt; 0).
		/// </summary>
		private void LoadToAdvConsolePage(ConfigState cs)
		{
			if (cs != null) {
				labelAdvConsoleNum.Text = string.Format("Machine {0} is console {1}", cs.machine, cs.consoleNum);

				checkBoxConsolePSMSMode.Checked = cs.advConsole.PSMSMode;
				// advConsole.Cleanup() runs on the live state before Logon is read, so the combo
				// shows whatever value Cleanup leaves in place.
				cs.advConsole.Cleanup();
				comboBoxConsoleLogon.SelectedItem = cs.advConsole.Logon;

				// The Accept values are integers and any positive value shows as checked.
				// GetAcceptValue saves them back as 1 or 0, so a stored 2 becomes 1 after the page
				// is loaded and saved.
				checkBoxConsoleAcceptPrimary.Checked = (cs.advConsole.AcceptPrimary > 0);
				checkBoxConsoleAcceptILS.Checked = (cs.advConsole.AcceptILS > 0);
				checkBoxConsoleAcceptAGC.Checked = (cs.advConsole.AcceptAGC > 0);
				checkBoxConsoleAcceptITS.Checked = (cs.advConsole.AcceptITS > 0);
				checkBoxConsoleAcceptSSM.Checked = (cs.advConsole.AcceptSSM > 0);
				checkBoxConsoleAcceptSTLF.Checked = (cs.advConsole.AcceptSTLF > 0);

				checkBoxConsoleCanControl.Checked = cs.advConsole.CanControl;

				integerTextBoxMaxLocksPerFile.IntegerValue = cs.advConsole.MaxLocksPerFile;

				checkBoxTransformerTapTagsByPercent.Checked = cs.advConsole.TransformerTapTagsByPercent;
				integerTextBoxTransformerTapTagsMinPosition.IntegerValue = cs.advConsole.TransformerTapTagsMinPosition;

				checkBoxShowRTToolbar.Checked = cs.advConsole.ShowRTToolbars;
				checkBoxGoOnlineDirectly.Checked = cs.advConsole.GoDirectlyOnlineIfServerActive;
				checkBoxCreateOnlineTools.Checked = cs.advConsole.CreateOnlineTools;
				textBoxGoOnlineArguments.Text = cs.advConsole.OverrideGoOnlineArguments;
			}
			else {
				labelAdvConsoleNum.Text = string.Empty;
			}
			bool enable = cs != null && cs.consoleNum > 0;
			groupBoxAdvConsole1.Enabled = enable;
			groupBoxAdvConsole2.Enabled = enable;
		}


		/// <summary>
		/// Looks for PSEdit.exe first in the psmssvr subfolder of PathToProcess(), then directly in
		/// PathToProcess(). It returns an empty string for a null state, a non-local machine, or
		/// when neither file exists. The folder and file name are joined by plain concatenation, so
		/// PathToProcess() must end with a separator for these paths to resolve.
		/// </summary>
		private static string GetPSEditPath(ConfigState cs)
		{
			string pseditPath = String.Empty;
			if (cs != null && cs.IsLocalMachine()) {
				pseditPath = cs.PathToProcess() + "psmssvr\\" + "PSEdit.exe";
				if (System.IO.File.Exists(pseditPath))
					return pseditPath;

				pseditPath = cs.PathToProcess() + "PSEdit.exe";
				if (System.IO.File.Exists(pseditPath))
					return pseditPath;
			}
			return String.Empty;
		}

		/// <summary>
		/// Routes a load to the matching page loader. The overview loader ignores cs, and a page
		/// not listed here is left unchanged.
		/// </summary>
		private void LoadToPage(TabPage page, ConfigState cs)
		{
			if (page == tabPageSystemConfig)
				LoadToSystemConfigPage(cs);
			else if (page == tabPageOverview)
				LoadOverviewPage();
			else if (page == tabPageDBStorage)
				LoadToStoragePage(cs);
			else if (page == tabPageAdvServer)
				LoadToAdvServerPage(cs);
			else if (page == tabPageMultiServer)
				LoadToMultiServerPage(cs);
			else if (page == tabPageAdvConsole)
				LoadToAdvConsolePage(cs);
			else if (page == tabPageConsoleControl)
				LoadToConsoleControlPage(cs);
			else if( page == tabPageOPC)
				LoadToOPCPage(cs);
			else if( page == tabPageOPCUACertificate)
				LoadToOPCUACertPage(cs);
			else if( page == tabPage_OnlineToolbar)
				LoadToOLToolbarPage(cs);
		}

		/// <summary>
		/// Adds the machine names of the first numServers server entries to serverArray. It adds
		/// their snapshot and interchange database names, plus the playback database server, to
		/// dbArray. cs must be non-null, and numServers must not exceed the length of servers.
		/// </summary>
		private void AddConfigToArrays(ConfigState cs)
		{
			for (int i = 0; i < cs.numServers; i++) {
				serverArray.AddString(cs.servers[i].pmServerMachine);
				dbArray.AddString(cs.servers[i].snapshotDB);
				dbArray.AddString(cs.servers[i].interchangeDB);
			}
			dbArray.AddString(cs.playback.DBServer);
		}

		/// <summary>
		/// Copies the system configuration page into cs. Decimal.ToInt32 truncates the numeric
		/// up-down values toward zero.
		/// </summary>
		private void SaveFromSystemConfigPage(ConfigState cs)
		{
			if (cs != null) {
				cs.numServers = Decimal.ToInt32(numericUpDownNumServers.Value);
				cs.serverNum = Decimal.ToInt32(numericUpDownServerNum.Value);
				cs.consoleNum = Decimal.ToInt32(numericUpDownConsoleNum.Value);

				// Every one of the MaxServers slots is written, not just the first numServers, so
				// unused slots also keep their checkbox and combo contents.
				for (int i = 0; i < ConfigState.MaxServers; i++) {
					cs.servers[i].exists = arrayServerExistsCheckboxes[i].Checked;
					cs.servers[i].pmServerMachine = arrayPMServerNameCombos[i].Text;
					cs.servers[i].snapshotDB = arraySnapshotCombos[i].Text;
					cs.servers[i].interchangeDB = arrayInterchangeCombos[i].Text;
				}

				cs.opcDemoTxt = buttonEditOpcDemoTxt.Text;
				cs.sqlDataPath = buttonEditSqlDataPath.Text;
				cs.sqlLogsDataPath = buttonEditSqlLogsDataPath.Text;

				cs.playback.ConsoleNum = Decimal.ToInt32(numericUpDownPBConsoleNum.Value);
				cs.playback.SqlDataPath = buttonEditPBSqlDataPath.Text;
				cs.playback.SqlLogsDataPath = buttonEditPBSqlLogsDataPath.Text;
				cs.playback.DBServer = comboPBDBServer.Text;
			}
		}

		/// <summary>
		/// Mirrors LoadToAdvServerPage field for field. A null state is ignored.
		/// </summary>
		private void SaveFromAdvServerPage(ConfigState cs)
		{
			if (cs != null) {
				cs.advServer.CountChanges = checkBoxAdvServerCountChanges.Checked;
				cs.advServer.PersistCommands = checkBoxAdvServerPersistCommands.Checked;

				cs.serverConsoles.AllowPrimary = checkBoxServerConsolePrimary.Checked;
				cs.serverConsoles.AllowILS = checkBoxServerConsoleILS.Checked;
				cs.serverConsoles.AllowAGC = checkBoxServerConsoleAGC.Checked;
				cs.serverConsoles.AllowITS = checkBoxServerConsoleITS.Checked;
				cs.serverConsoles.AllowSSM = checkBoxServerConsoleSSM.Checked;
				cs.serverConsoles.AllowSTLF = checkBoxServerConsoleSTLF.Checked;
				cs.serverConsoles.AllowControl = checkBoxServerConsoleControl.Checked;

				cs.serverConsoles.Primary = textBoxServerConsolePrimary.Text;
				cs.serverConsoles.ILS = textBoxServerConsoleILS.Text;
				cs.serverConsoles.AGC = textBoxServerConsoleAGC.Text;
				cs.serverConsoles.ITS = textBoxServerConsoleITS.Text;
				cs.serverConsoles.SSM = textBoxServerConsoleSSM.Text;
				cs.serverConsoles.STLF = textBoxServerConsoleSTLF.Text;
				cs.serverConsoles.Control = textBoxServerConsoleControl.Text;

				cs.ils.PlcCbTag = textBoxILSTag.Text;
				// The casts narrow the IntegerTextBox values to int, the type of the ILS fields.
				cs.ils.IlsDelay = (int) integerTextBoxILSDelay.IntegerValue;
				cs.ils.PlcUsesArray = checkBoxILSPLCUsesArray.Checked;
				cs.ils.PlcWordBuffer = (int) integerTextBoxILSWordBuffer.IntegerValue;

				cs.advServer.PMServerServiceAutoInstall = checkBoxPSMSServiceAutoInstall.Checked;
				// Reverses the load-time normalisation. Text-box line breaks become bare '\n', and
				// blank lines and whitespace around breaks are collapsed. For example "A\r\n\r\n B
				// " is stored as "A\nB".
				string element = "\n" + textBoxPSMSServiceDependencies.Text.Replace(Environment.NewLine, "\n") + "\n";
				element = Regex.Replace(element, @"\s*\n\s*", "\n").Trim();
				cs.advServer.PMServerServiceDependencies = element;

				// The trace flags are stored as uint, so the integer box value is cast to
				// unsigned.
				cs.eventLogging.PMServerTrace = (uint) integerTextBoxServerTraceFlags.IntegerValue;
				cs.eventLogging.LogServerStatusChanges = checkBoxServerLogServerStatus.Checked;
				cs.eventLogging.LogConsolePromotionPrimary = checkBoxServerLogPrimary.Checked;
				cs.eventLogging.LogConsolePromotionILS = checkBoxServerLogILS.Checked;
				cs.eventLogging.LogConsolePromotionAGC = checkBoxServerLogAGC.Checked;
				cs.eventLogging.LogConsolePromotionITS = checkBoxServerLogITS.Checked;
				cs.eventLogging.LogConsolePromotionSSM = checkBoxServerLogSSM.Checked;
				cs.eventLogging.LogConsolePromotionSTLF = checkBoxServerLogSTLF.Checked;
				cs.eventLogging.IncludePrimaryConsoleWhenLogging = checkBoxIncludePrimaryConsoleWhenLogging.Checked;

				cs.advServer.AutoAcknowledgeAlarms = checkBoxAutoAcknowledgeAlarms.Checked;

				cs.advServer.InitialLoadCategory = Decimal.ToInt32(numericUpDownInitialLoadCategory.Value);
				cs.advServer.UpdateInitialLoadCategory = checkBoxUpdateInitialLoadCategory.Checked;
			}
		}

		/// <summary>
		/// Mirrors LoadToStoragePage. A null state is ignored.
		/// </summary>
		private void SaveFromStoragePage(ConfigState cs)
		{
			if (cs != null) {
				cs.storageLimits.PBDaysAttached = (int) integerTextBoxPBDaysAttached.IntegerValue;
				cs.storageLimits.PBDaysTotal = (int) integerTextBoxPBDaysTotal.IntegerValue;
				cs.playback.FullSnapshotsIterations = (int) integerTextBoxPBFullDataIters.IntegerValue;

				cs.storageLimits.ArcDaysAttached = (int) integerTextBoxArcDaysAttached.IntegerValue;
				cs.storageLimits.ArcDaysTotal =(int) integerTextBoxArcDaysTotal.IntegerValue;

				cs.storageLimits.ArcMonthsAttached = (int) integerTextBoxArcMonthsAttached.IntegerValue;
				cs.storageLimits.ArcMonthsTotal = (int) integerTextBoxArcMonthsTotal.IntegerValue;

				cs.storageLimits.DiskSpaceMarginal = (int) integerTextBoxDiskSpaceMarginal.IntegerValue;
				cs.storageLimits.DiskSpaceCritical = (int) integerTextBoxDiskSpaceCritical.IntegerValue;
				cs.storageLimits.DiskSpaceExtra = (int) integerTextBoxDiskSpaceExtra.IntegerValue;

				cs.storageLimits.DSDeleteSummaryDbs = checkBoxDSDeleteSummaryDbs.Checked;

                cs.storageLimits.sqlConnectPermission = textBox_GrantAccess.Text;

                cs.storageLimits.MongoDBConnection = textBox_EventLoggingConnectionString.Text;
                cs.storageLimits.SC_MongoDBConnection = textBox_ScadaConfigurationConnectionString.Text;
                cs.storageLimits.SL_MongoDBConnection = textBox_ScadaLibraryConnectionString.Text;

                cs.storageLimits.MongoBinariesFolder = buttonEdit_MongoBinariesFolder.Text;

                // The event collection type is overwritten only when the combo has a selected
                // item. Otherwise the previously stored value is kept, even though the loader set
                // the combo's Text.
                object selectedType = Combo_EventCollectionType.SelectedItem;
                if (selectedType != null)
                    cs.storageLimits.MongoEventCollectionType = selectedType.ToString();

                // Rebuilds the '|'-joined path list from the text box lines, with a separator
                // between lines but none after the last. For example lines "C:\a" and "D:\b" give
                // "C:\a|D:\b". A single empty line gives "", and a trailing empty line leaves a
                // trailing '|'.
                cs.storageLimits.AdditionalPathsToMonitor = "";

                for (int ii = 0; ii < textBox_AdditionalPathsToMonitor.Lines.Length; ii++)
                {
                    cs.storageLimits.AdditionalPathsToMonitor += textBox_AdditionalPathsToMonitor.Lines[ii];

                    if ( ii < textBox_AdditionalPathsToMonitor.Lines.Length - 1)
                        cs.storageLimits.AdditionalPathsToMonitor += '|';
                }
			}
		}

		/// <summary>
		/// Mirrors LoadToMultiServerPage. IsRemote comes from the remote radio button alone, and
		/// multiServer.Cleanup() runs only after every field has been assigned.
		/// </summary>
		private void SaveFromMultiServerPage(ConfigState cs)
		{
			if (cs != null) {
				cs.multiServer.IsRemote = radioButtonRemoteServerSite.Checked;

				cs.multiServer.BasePort = (int) integerTextBoxPsmsBasePort.IntegerValue;

				cs.multiServer.SKABaseTag = textBoxSkaGroupTagBase.Text;
				cs.multiServer.SKARemoteTag = textBoxSkaGroupTagRemote.Text;

				cs.multiServer.pmRoundTrip = (int) integerTextBoxPmRoundTrip.IntegerValue;
				cs.multiServer.pmTimeout = (int) integerTextBoxPmTimeout.IntegerValue;
				cs.multiServer.skaSend = (int) integerTextBoxSkaSend.IntegerValue;
				cs.multiServer.kaTimeout = (int) integerTextBoxKaTimeout.IntegerValue;

				cs.multiServer.InitialMirroring = checkBoxInitialMirroring.Checked;
				cs.multiServer.CommandActivate = buttonEditMirrorActivate.Text;
				cs.multiServer.CommandDeactivate = buttonEditMirrorDeactivate.Text;
				cs.multiServer.CommandRemoteLink = buttonEditRemoteLink.Text;
				cs.multiServer.CommandMirrorChange = buttonEditMirrorChanged.Text;
				cs.multiServer.PMServerImageDir = buttonEditImageDir.Text;
                // With no start mode selected, "Manual" is stored instead of a null string.
                object item = comboBoxPMServerStartMode.SelectedItem;
                if (item != null) {
                    cs.multiServer.Startup = item.ToString();
                } else {
                    cs.multiServer.Startup = "Manual";
                }
				cs.multiServer.Cleanup();
			}
		}


		/// <summary>
		/// Saves in two independent parts. Per-state OPC UA fields are written when cs is non-null.
		/// The form-wide configSet.OPCUAConfig is written whenever it exists, even if cs is null.
		/// </summary>
		private void SaveFromOPCUAPage(ConfigState cs)
		{
			if (cs != null) {
				cs.opcua.ConsoleNum= Decimal.ToInt32(numericUpDownExtUAServerConsoleNum.Value);

				cs.opcua.GroupTemplateServerStatusView = textBoxOpcuaTemplateServerStatusView.Text;
				cs.opcua.GroupTemplateServerStatusSet = textBoxOpcuaTemplateServerStatusSet.Text;
				cs.opcua.GroupTemplateNodeView = textBoxOpcuaTemplateNodeView.Text;
				cs.opcua.GroupTemplateTagView = textBoxOpcuaTemplateTagView.Text;
				cs.opcua.GroupTemplateTagWrite = textBoxOpcuaTemplateTagWrite.Text;
			}

			if (configSet != null && configSet.OPCUAConfig != null) {
				configSet.OPCUAConfig.ConfigurationType = radioServer.Checked ? "Server" : "Console";
				configSet.OPCUAConfig.SharedPath = textBox_UAServerName.Text;
				configSet.OPCUAConfig.UAServerDomain = textBox_DomainComponent.Text;

				// The Items array is replaced wholesale by a new array sized to the binding list.
				// An entry that is not an OPCUAData becomes null through the 'as' cast.
				configSet.OPCUAConfig.Items = new OPCUAData[uaBinding.List.Count];

				for (int i = 0; i < uaBinding.List.Count; i++)
					configSet.OPCUAConfig.Items[i] = uaBinding.List[i] as OPCUAData;
			}
		}

		/// <summary>
		/// Saves the online toolbar page only when both cs and OLBinding exist. ButtonConfig is
		/// cleared and then refilled in binding-list order, so items removed in the grid disappear
		/// from the state.
		/// </summary>
		private void SaveFromOLToolbarPage(ConfigState cs)
		{
			if (cs != null && OLBinding != null) {
				cs.olToolbar.ColumnNum = comboBox_column.SelectedValue.ToString();
				cs.olToolbar.RowNum = comboBox_row.SelectedValue.ToString();
				cs.olToolbar.ButtonConfig.Clear();
				cs.olToolbar.Overwrite = checkbox_overwrite.Checked;
				// The foreach performs an explicit cast, so a list item of another type throws
				// InvalidCastException partway through, after ButtonConfig has already been
				// cleared.
				foreach (OnlineToolbarData item in OLBinding.List) {
					cs.olToolbar.ButtonConfig.Add(item);
				}
			}
		}

		/// <summary>
		/// Converts a checkbox to the 1 or 0 integer form that the advConsole Accept fields use.
		/// </summary>
		private static int GetAcceptValue (CheckBox cb)
		{
			if (cb.Checked)
				return 1;
			else
				return 0;
		}
		/// <summary>
		/// Mirrors LoadToAdvConsolePage and then runs advConsole.Cleanup() on the assembled values.
		/// </summary>
		private void SaveFromAdvConsolePage(ConfigState cs)
		{
			if (cs != null) {
				cs.advConsole.PSMSMode = checkBoxConsolePSMSMode.Checked;
                // With no logon mode selected, "Normal" is stored instead of a null string.
                object item = comboBoxConsoleLogon.SelectedItem;
                if (item != null) {
                    cs.advConsole.Logon = item.ToString();
                } else {
                    cs.advConsole.Logon = "Normal";
                }
                cs.advConsole.AcceptPrimary = GetAcceptValue(checkBoxConsoleAcceptPrimary);
                cs.advConsole.AcceptILS = GetAcceptValue(checkBoxConsoleAcceptILS);
                cs.advConsole.AcceptAGC = GetAcceptValue(checkBoxConsoleAcceptAGC);
                cs.advConsole.AcceptITS = GetAcceptValue(checkBoxConsoleAcceptITS);
                cs.advConsole.AcceptSSM = GetAcceptValue(checkBoxConsoleAcceptSSM);
                cs.advConsole.AcceptSTLF = GetAcceptValue(checkBoxConsoleAcceptSTLF);

				cs.advConsole.CanControl = checkBoxConsoleCanControl.Checked;
				cs.advConsole.MaxLocksPerFile = (int) integerTextBoxMaxLocksPerFile.IntegerValue;

				cs.advConsole.TransformerTapTagsByPercent = checkBoxTransformerTapTagsByPercent.Checked;
				cs.advConsole.TransformerTapTagsMinPosition = (int) integerTextBoxTransformerTapTagsMinPosition.IntegerValue;

				cs.advConsole.ShowRTToolbars = checkBoxShowRTToolbar.Checked;
				cs.advConsole.GoDirectlyOnlineIfServerActive = checkBoxGoOnlineDirectly.Checked;
				cs.advConsole.CreateOnlineTools = checkBoxCreateOnlineTools.Checked;
				cs.advConsole.OverrideGoOnlineArguments = textBoxGoOnlineArguments.Text;

				cs.advConsole.Cleanup();
			}
		}

		/// <summary>
		/// Routes a save to the matching page saver, always using currentConfigState. The OPC UA
		/// certificate tab is the one that saves OPC UA settings, the overview saver takes no
		/// state, and unlisted pages save nothing.
		/// </summary>
		private void SaveFromPage(TabPage page)
		{
			if (page == tabPageSystemConfig)
				SaveFromSystemConfigPage(currentConfigState);
			else if (page == tabPageOverview)
				SaveFromOverviewPage();
			else if (page == tabPageDBStorage)
				SaveFromStoragePage(currentConfigState);
			else if (page == tabPageAdvServer)
				SaveFromAdvServerPage(currentConfigState);
			else if (page == tabPageMultiServer)
				SaveFromMultiServerPage(currentConfigState);
			else if (page == tabPageAdvConsole)
				SaveFromAdvConsolePage(currentConfigState);
			else if (page == tabPageConsoleControl)
				SaveFromConsoleControlPage(currentConfigState);
			else if (page == tabPageOPC)
				SaveFromOPCPage(currentConfigState);
			else if (page == tabPageOPCUACertificate )
				SaveFromOPCUAPage(currentConfigState);
			else if( page == tabPage_OnlineToolbar)
				SaveFromOLToolbarPage(currentConfigState);
		}


		/// <summary>
		/// Clears the row error that CellValidating may have set, once editing of the cell
		/// finishes.
		/// </summary>
		private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			dataGridView1.Rows[e.RowIndex].ErrorText = string.Empty;
		}

		/// <summary>
		/// The new-row placeholder is skipped because it has no state behind it yet. Setting
		/// e.Cancel keeps focus in the cell until the value is corrected.
		/// </summary>
		private void dataGridView1_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
			string colName = dataGridView1.Columns[e.ColumnIndex].Name;
			if (dataGridView1.Rows[e.RowIndex].IsNewRow) {
				return;
			}

			// Validate the number columns
			if (colName == "ColumnOverviewNumServers" || colName == "ColumnOverviewServerNum"
				||  colName == "ColumnOverviewConsoleNum" || colName == "ColumnOverviewPBConsoleNum")
			{
				// The number of servers is limited to 0..4, and the other numeric columns to
				// 0..99. For example "5" is rejected in the servers-count column but accepted as a
				// server number, and non-numeric text fails TryParse.
				int maxValue = 99;
				if (colName == "ColumnOverviewNumServers")
					maxValue = 4;

				int num = -1;
				bool numberIsValid = int.TryParse(e.FormattedValue.ToString(), out num);
				if (numberIsValid)
					numberIsValid = (num >= 0 && num <= maxValue);

				if (!numberIsValid) {
					e.Cancel = true;
					dataGridView1.Rows[e.RowIndex].ErrorText = string.Format("{0} must be between 0 and {1}", dataGridView1.Columns[e.ColumnIndex].HeaderText, maxValue);
				}
			}
			else if (colName == "ColumnOverviewConfigName") {
				// Names are compared after trimming. A name held by a different state is rejected,
				// while re-entering the row's own name passes. An accepted name is written
				// straight into the row's state during validation.
				string newValue = e.FormattedValue.ToString().Trim();
				ConfigState rowState = (ConfigState) dataGridView1.Rows[e.RowIndex].Cells["ColumnOverviewObjectPointer"].Value;
				ConfigState other = configSet.FindByName(newValue);
				if (other != null && other != rowState) {
					e.Cancel = true;
					dataGridView1.Rows[e.RowIndex].ErrorText = "Configuration names must be unique";
				}
				else {
					if (rowState != null)
						rowState.configName = newValue;
				}
			}
		}

		/// <summary>
		/// When a user adds a row with no state attached, a new state is created with demo
		/// settings. It gets a name that configSet makes unique from the machine name, it is
		/// registered in configSet, and its values are pushed back into the row.
		/// </summary>
		private void dataGridView1_UserAddedRow(object sender, DataGridViewRowEventArgs e)
		{
			DataGridViewRow row = dataGridView1.CurrentRow;
			if (row != null) {
				ConfigState rowState = (ConfigState) row.Cells["ColumnOverviewObjectPointer"].Value;
				if (rowState == null) {
					rowState = new ConfigState();
					rowState.SetDemoSettings();
					rowState.configName = configSet.UniqueName(rowState.machine);
					configSet.Add(rowState);
					LoadRowValuesFromState(row, rowState);
				}
			}
		}

		/// <summary>
		/// Rows holding the demo state cannot be deleted. For any other row its state leaves
		/// configSet, and currentConfigState is cleared if it pointed there, so later saves do not
		/// write to a removed state.
		/// </summary>
		private void dataGridView1_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
		{
			ConfigState deleteState = (ConfigState) e.Row.Cells["ColumnOverviewObjectPointer"].Value;
			if (deleteState != null && deleteState.IsDemoState()) {
				e.Cancel = true;
			}
			else {
				if (deleteState != null) {
					configSet.Remove(deleteState);
					if (deleteState == currentConfigState) {
						currentConfigState = null;
					}
				}
			}
		}


		/// <summary>
		/// SaveRow runs first so the copy includes edits still pending in the grid. When
		/// MakeCopyOfConfig returns null nothing is added. Otherwise the new row is made current
		/// through its Active cell.
		/// </summary>
		private void buttonCopy_Click(object sender, EventArgs e)
		{
			SaveRow(dataGridView1.CurrentRow);

			ConfigState cs = (ConfigState) dataGridView1.CurrentRow.Cells["ColumnOverviewObjectPointer"].Value;
			ConfigState copy = MakeCopyOfConfig(cs, configSet);
			if (copy != null) {
				DataGridViewRow copyRow = AddStateToDataGrid(copy);
				dataGridView1.CurrentCell = copyRow.Cells["ColumnOverviewActive"];
			}
		}

		/// <summary>
		/// Replaces the source folder text with the browser's result, starting from the current
		/// text.
		/// </summary>
		private void buttonBrowseConfigFileSource_Click(object sender, EventArgs e)
		{
			buttonEditConfigFileSource.Text = browseForFolder(buttonEditConfigFileSource.Text);
		}
	}
}
