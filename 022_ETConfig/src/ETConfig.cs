namespace ETConfig
{
    using SelriRel;
    using SelroVan;
    using JalroRen;
    using Syncfusion.Windows.Forms.Tools;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Configuration;
    using System.ComponentModel;
    using System.Data.SqlClient;
    using System.Diagnostics;
    using System.IO;
    using System.Security.Cryptography.X509Certificates;
    using System.Text;
    using System.Windows.Forms;
    using System.Xml;
    using System.Xml.Serialization;


    /// <summary>
    /// Holds the relevant DCOM setting info.
    /// Note, can be serialized by XML Serialization
    /// </summary>
    [Serializable]
    [XmlRoot("DCOM")]
    public class DCOMSettings
    {
        /// <summary>
        /// Value to show for the DCOM identity starting value.
        /// </summary>
        public static string LaunchingUserString
        {
            get { return "Launching User"; }
        }
        /// <summary>
        /// Value to show for the DCOM identity as specific interactive user.
        /// </summary>
        public static string InteractiveUserString
        {
            get { return "Interactive User"; }
        }

        /// <summary>
        /// True if using a specific user versus the Interactive or Launching user.
        /// </summary>
        public bool IsSpecificUser
        {
            // An empty value stands for Launching User and "." stands for Interactive User. Any
            // other value is a specific account.
            get { return !string.IsNullOrEmpty(_DcomIdentity) && _DcomIdentity != "."; }
        }

        /// <summary>
        /// If 'External' is set, then Automatically Install is true, and this contains
        /// the value of User\Password to use.  For Interactive or Launching User,
        /// this contains the corresponding value.
        /// </summary>
        [XmlAttribute("DcomIdentity")]
        private string _DcomIdentity = string.Empty;

        /// <summary>
        /// True to Automatically install DCOM Settings
        /// </summary>
        [XmlAttribute("AutoInstallIdentity")]
        public bool AutoInstallIdentity;

        /// <summary>
        /// Identity to use
        /// </summary>
        public string IdentityString
        {
            get
            {
                var ident = _DcomIdentity;
                if (string.IsNullOrEmpty(ident))
                    ident = LaunchingUserString;
                else if (ident == ".")
                    ident = InteractiveUserString;
                return ident;
            }
            set
            {
                // Null becomes empty and anything else is trimmed before the display names are
                // matched, so " interactive user " maps to ".".
                if (string.IsNullOrEmpty(value))
                    value = string.Empty;
                else
                    value = value.Trim();

                // The display strings are matched ignoring case and stored as their short forms
                // (empty or "."). This way the XML never holds the display text, and
                // IdentityString gives back the canonical casing.
                if (string.IsNullOrEmpty(value) || value.Equals(LaunchingUserString, StringComparison.InvariantCultureIgnoreCase))
                {
                    _DcomIdentity = string.Empty;
                    return;
                }

                if (value.Equals(InteractiveUserString, StringComparison.InvariantCultureIgnoreCase))
                {
                    _DcomIdentity = ".";
                    return;
                }

                // The value was already trimmed at the top of the setter, so this second Trim
                // changes nothing.
                _DcomIdentity = value.Trim();
            }
        }

        /// <summary>
        /// True to set the dcom identity for all used OPC components in DCOM.
        /// (These settings are only valid if OPC Server Component is chosen to be installed.)
        /// </summary>
        [XmlAttribute("SetIdentityForAllUsedOpc")]
        public bool SetIdentityForAllUsedOpc = true;

        /// <summary>
        /// True if the identity of all lordelin* COM servers should be set to the same value.
        /// </summary>
        [XmlAttribute("SetIdentityForAllLordelinOpc")]
        public bool SetIdentityForAllLordelinOpc;

        /// <summary>
        /// Constructor -init to defaults.
        /// </summary>
        public DCOMSettings()
        {
            Reset();
        }

        /// <summary>
        /// See CopyValuesFrom
        /// </summary>
        public void Reset()
        {
            AutoInstallIdentity = false;
            _DcomIdentity = string.Empty;
            SetIdentityForAllLordelinOpc = false;
            SetIdentityForAllUsedOpc = true;
        }

        /// <summary>
        /// Copy the settings in src to here.
        /// </summary>
        /// <param name="src">Source settings to copy</param>
        public void CopyValuesFrom(DCOMSettings src)
        {
            AutoInstallIdentity = src.AutoInstallIdentity;
            // The private field is copied directly so the short forms are kept. Going through
            // IdentityString would turn them into display text and then back again.
            _DcomIdentity = src._DcomIdentity;
            SetIdentityForAllLordelinOpc = src.SetIdentityForAllLordelinOpc;
            SetIdentityForAllUsedOpc = src.SetIdentityForAllUsedOpc;
        }
    }

    /// <summary>
    /// Holds the relevant Online Toolbar setting info.
    ///  Note, can be serialized by XML Serialization
    /// </summary>
    [Serializable]
    [XmlRoot("OLToolbar")]
    public class OLToolbarSettings
    {
        /// <summary>
        /// Number of rows in the toolbar
        /// </summary>
        [XmlAttribute("RowNum")]
        public string RowNum;
        /// <summary>
        /// Number of columns in the toolbar
        /// </summary>
        [XmlAttribute("ColumnNum")]
        public string ColumnNum;
        /// <summary>
        /// True to delete existing items from the toolbar and
        /// create anew; false to leave existing items alone.
        /// </summary>
        [XmlAttribute("Overwrite")]
        public bool Overwrite;
        /// <summary>
        /// Holds the specific configuration for each button.
        /// </summary>
        [XmlElement("ButtonConfig")]
        public List<OnlineToolbarData> ButtonConfig;

        /// <summary>
        /// Constructor - init to defaults.
        /// </summary>
        public OLToolbarSettings()
        {
            RowNum = "";
            ColumnNum = "";
            Overwrite = true;
            ButtonConfig = new List<OnlineToolbarData>();
        }

        /// <summary>
        /// Copy the settings in src to here.
        /// </summary>
        /// <param name="src">Source settings to copy</param>
        public void CopyValuesFrom(OLToolbarSettings src)
        {
            RowNum = src.RowNum;
            ColumnNum = src.ColumnNum;
            // Only the list reference is shared, so later changes to either config's button list
            // show up in both.
            ButtonConfig = src.ButtonConfig;
            Overwrite = src.Overwrite;
        }
    }

    /// <summary>
    /// This is the main state object for the ETConfig tool.
    /// Holds the configuration name, along with all of the relevant
    /// settings to create a working configuration.  The name of the
    /// configuration is not considered to be a setting (i.e. is not copied
    /// in CopyValuesFrom()) since in some cases we do want to maintain the local
    /// configuration name and just copy the settings, but there are other cases
    /// where we create the names from the hosting machine.
    /// 
    /// Note, can be serialized by XML Serialization -
    ///   public and non-static class fields inited to serialize are serialized
    ///   XmlElements are serialized,
    ///   XmlAttributes are attirbute values of the parsing tag - the xml element is
    ///     too limiting should we have to add another attribute to the tag.
    ///   Need a parameter less constructor to work
    /// </summary>
    [Serializable]
    [XmlRoot("ConfigState")]
    public class ConfigState
    {
        /// <summary>
        /// True if this is a config for which we will attempt to apply its settings to a machine.
        /// Although this is stored at the applied-settings level, IO is intended to be
        /// generic and for any config 
        /// </summary>
        [XmlAttribute("active")]
        public bool active = true;

        /// <summary>
        /// Maximum number of servers we support
        /// </summary>
        public const int MaxServers = 4;

        /// <summary>
        /// Name of the tool's supported demo config.
        /// </summary>
        public const string DemoConfigName = "Demo";

        /// <summary>
        /// Local representation of the 'ConsoleControl' items in the XML file.
        /// </summary>
        ArrayList controlList;

        /// <summary>
        /// The name of the config.
        /// </summary>
        [XmlAttribute("configName")]
        public string configName;

        /// <summary>
        /// Machine name.
        /// </summary>
        [XmlAttribute("machine")]
        string _machine;

        /// <summary>
        /// UNC path on machine; keystring is just "path".
        /// v7.5 - serialized but left blank (to support backward compatability)
        /// </summary>
        [XmlAttribute("remotePath")]
        public string remotePath;

        /// <summary>
        /// Path on 'machine'
        /// </summary>
        [XmlAttribute("localPath")]
        public string localPath;

        /// <summary>
        /// How many servers are termed valid on this console - first n entries of the servers array only.
        /// This value will be between 0 and MaxServers.
        /// </summary>
        [XmlAttribute("numServers")]
        public int numServers = 1;

        /// <summary>
        /// Server to use when (re-) deploying console files - important for multi-server settings -
        /// value will be between 1 and MaxServers to take effect, and between
        /// 0 and MaxServers on the wire.
        /// </summary>
        [XmlAttribute("serverNum")]
        public int serverNum = 1;

        /// <summary>
        /// Console number of this config; 0 means no console.
        /// </summary>
        [XmlAttribute("consoleNum")]
        public int consoleNum = 1;

        /// <summary>
        /// Server definitions - MaxServers entries total.
        /// </summary>
        [XmlElement("servers")]
        public ServerInfo[] servers;

        /// <summary>
        /// If non-empty, then create NetSim for this file; else if empty, then do not
        /// v7.4b - was keystring = "opcDemo"
        /// v7.5 - was keystring - "opcDemoTxt"
        /// </summary>
        [XmlAttribute("opcDemoTxt")]
        public string opcDemoTxt;

        /// <summary>
        /// Path of SQL data files, will be taped onto the end of the db.master_file attribute
        /// on each SqlInf command.  Note if empty, sends nothing.  Can be used for remote or
        /// local paths so long as the SqlSvr knows about it.  Makes the most sense if there
        /// is no DCOM delegation since we cannot resolve paths on the calling machine.
        /// </summary>
        [XmlAttribute("sqlDataPath")]
        public string sqlDataPath;

        /// <summary>
        /// Playback settings - aggregate class
        /// </summary>
        [XmlElement("Playback")]
        public PlaybackSettings playback;

        /// <summary>
        /// The SqlSvr path to the directory where SQL log files (e.g. *_log.mdf) is to be written
        /// </summary>
        [XmlAttribute("sqlLogDataPath")]
        public string sqlLogsDataPath;

        /// <summary>
        /// Storage Limit settings - aggregate class
        /// </summary>
        [XmlElement("StorageLimits")]
        public StorageLimitSettings storageLimits;

        /// <summary>
        /// Advanced Console settings - aggregate class
        /// </summary>
        [XmlElement("AdvancedConsole")]
        public AdvancedConsoleSettings advConsole;

        /// <summary>
        /// Advanced Server settings - aggregate class
        /// </summary>
        [XmlElement("AdvancedServer")]
        public AdvancedServerSettings advServer;

        /// <summary>
        /// Event Logging settings - aggregate class
        /// </summary>
        [XmlElement("EventLogging")]
        public EventLogging eventLogging;

        /// <summary>
        /// Multiple Server settings - aggregate class
        /// </summary>
        [XmlElement("MultiServer")]
        public MultiServerSettings multiServer;

        /// <summary>
        /// ServerConsole settings - aggregate class
        /// </summary>
        [XmlElement("ServerConsoles")]
        public ServerConsoleSettings serverConsoles;

        /// <summary>
        /// SLE settings - aggregate class
        /// </summary>
        [XmlElement("SLE")]
        public SleSettings sle;

        /// <summary>
        /// ILS settings - aggregate class
        /// </summary>
        [XmlElement("ILS")]
        public IlsSettings ils;

        /// <summary>
        /// OPCUA settings - aggregate class
        /// </summary>
        [XmlElement("OPCUA")]
        public OPCUASettings opcua;

        /// <summary>
        /// DCOM settings - aggregate class
        /// </summary>
        [XmlElement("DCOM")]
        public DCOMSettings dcom;

        /// <summary>
        /// Online Toolbar settings - aggregate class
        /// </summary>
        [XmlElement("OLToolbar")]
        public OLToolbarSettings olToolbar;

        /// <summary>
        /// Machine name.
        /// </summary>
        public string machine
        {
            get
            {
                if (string.IsNullOrEmpty(_machine))
                {
                    if (!string.IsNullOrEmpty(remotePath))
                        _machine = StringUtils.GetMachineFromPath(remotePath);
                    else
                        _machine = string.Empty;
                }
                return _machine;
            }
            set { _machine = value; }
        }

        /// <summary>
        /// List of console control objects to serialize.
        /// (The wrapper ArrayList 'controlList' has specialties, hence why we have this)
        /// </summary>
        [XmlElement("ConsoleControl")]
        public ConsoleControl[] ControlItems
        {
            get
            {
                // This returns a snapshot array, so changing the array does not change the list.
                // Only the setter replaces the contents.
                var all = new ConsoleControl[controlList.Count];
                controlList.CopyTo(all);
                return all;
            }
            set
            {
                // A null array, such as from XML with no ConsoleControl elements, leaves the
                // current list as it is instead of clearing it.
                if (value == null)
                    return;

                var all = value;
                // The list is cleared before it is refilled. Assigning the config's own
                // ControlItems still works, because the getter returns a separate array.
                controlList.Clear();
                foreach (var cc in all)
                {
                    controlList.Add(cc);
                }
            }
        }

        /// <summary>
        /// The 1-based index of the last valid non-dummy (i.e. server not bycified to itself) server in the entire array.
        /// Common usage: can use this variable as the size argument to a for loop to set all of the relevant servers
        /// </summary>
        public int LastNonDummyServer
        {
            get
            {
                int last = 0;
                // Only the first numServers entries are scanned, and numServers must not exceed
                // MaxServers or servers[i] will throw. Example: with numServers 3 and exists =
                // {true, false, true}, this returns 3.
                for (int i = 0; i < numServers; i++)
                {
                    if (servers[i].exists)
                        last = i + 1;
                }
                return last;
            }
        }

        /// <summary>
        /// The number of valid, non-dummy (i.e. server not bycified to itself) servers in this config.
        /// </summary>
        public int NumServersInThisGroup
        {
            get
            {
                int numServersInThisGroup = 0;
                // Like LastNonDummyServer, this counts only within the first numServers entries.
                // With exists = {true, false, true} the count is 2.
                for (int i = 0; i < numServers; i++)
                {
                    if (servers[i].exists)
                        numServersInThisGroup++;
                }
                return numServersInThisGroup;
            }
        }

        /// <summary>
        /// Adds a console control to this config.
        /// </summary>
        /// <param name="newCc">Console control to add</param>
        public void Add(ConsoleControl newCc)
        {
            controlList.Add(newCc);
        }

        /// <summary>
        /// Removes a console control from this config.
        /// </summary>
        /// <param name="cc">Console control to remove</param>
        /// <returns>Always true</returns>
        public bool Remove(ConsoleControl cc)
        {
            controlList.Remove(cc);
            return true;
        }

        /// <summary>
        /// Returns the lowest console number not yet used by a console control.
        /// </summary>
        /// <returns>Next unused console number</returns>
        public int GetNextUnusedConsoleNumber()
        {
            return GetNextUnusedConsoleNumber(null);
        }

        /// <summary>
        /// Returns the lowest console number not yet used by a console control,
        /// not counting consoleToIgnore.
        /// </summary>
        /// <param name="consoleToIgnore">Console control whose number is treated as free</param>
        /// <returns>Next unused console number</returns>
        public int GetNextUnusedConsoleNumber(ConsoleControl consoleToIgnore)
        {
            // The used array is sized to the number of controls, so a console number above that
            // count is ignored. Example: with three controls numbered 1, 2 and 7, used is {true,
            // true, false} and 3 is returned. If 1 to 3 are all taken, Count + 1 = 4 is returned.
            bool[] used = new bool[controlList.Count];
            foreach (ConsoleControl cc in controlList)
            {
                int index = cc.consoleNum - 1;
                // The ignored console is skipped by reference, so its number counts as free. This
                // lets an edited console keep or reclaim its own number.
                if (index >= 0 && index < controlList.Count && !ReferenceEquals(cc, consoleToIgnore))
                    used[index] = true;
            }

            int next = controlList.Count + 1;
            for (int i = 0; i < used.Length; i++)
            {
                if (!used[i])
                {
                    next = i + 1;
                    break;
                }
            }
            return next;
        }

        /// <summary>
        /// Finds the console control with the given console number.
        /// </summary>
        /// <param name="consoleNum">Console number to look for</param>
        /// <returns>The console control, or null if none has that number</returns>
        public ConsoleControl GetConsoleControlByNumber(int consoleNum)
        {
            ConsoleControl found = null;
            foreach (ConsoleControl cc in controlList)
            {
                if (cc.consoleNum == consoleNum)
                {
                    found = cc;
                    break;
                }
            }
            return found;
        }

        /// <summary>
        /// Constructor - init everything
        /// </summary>
        public ConfigState()
        {
            playback = new PlaybackSettings();
            storageLimits = new StorageLimitSettings();
            advConsole = new AdvancedConsoleSettings();
            advServer = new AdvancedServerSettings();
            eventLogging = new EventLogging();
            multiServer = new MultiServerSettings();
            serverConsoles = new ServerConsoleSettings();
            sle = new SleSettings();
            ils = new IlsSettings();
            opcua = new OPCUASettings();
            dcom = new DCOMSettings();
            olToolbar = new OLToolbarSettings();

            controlList = new ArrayList();
            // The servers array is always filled with MaxServers entries, so the code can index
            // servers[0..3] without null checks.
            SetServers();
        }

        private void SetServers()
        {
            this.servers = new ServerInfo[MaxServers];
            for (int i = 0; i < servers.Length; i++)
                 this.servers[i] = new ServerInfo();
        }

        /// <summary>
        /// Fills in the values for this to look like a demo install.
        /// Used by the ApplyConfig dialog.
        /// </summary>
        public void SetDemoSettings()
        {
            // A machine name that is non-empty
            machine = Environment.MachineName;

            // Empty remote path (which will cause us to use the local path)
            remotePath = string.Empty;

            // Local path to the directory
            localPath = System.IO.Directory.GetCurrentDirectory() + @"\";

            // Setting consoleNum and serverNum to one has certain ramifications
            active = false;
            // The demo uses a single server and console 1 for the main console. Playback is put on
            // console 9 so it does not clash with console 1; Verify reports it when the two are
            // equal.
            numServers = 1;
            serverNum = 1;
            consoleNum = 1;
            playback.ConsoleNum = 9;

            if (string.IsNullOrEmpty(playback.DBServer))
                playback.DBServer = machine;

            playback.FullSnapshotsIterations = 5;

            // If this hasn't been modified by the operator to exist, then we
            // go and set up our best guess;
            // * Does not have to exist at config time since the service will not
            //   be being run at this time.
            if (string.IsNullOrEmpty(opcDemoTxt))
                opcDemoTxt = localPath + @"Example-RT\Example-RTDemoData.txt";

            // The paths are filled from each other in this order so that an empty top-level path
            // takes the playback path first, and then playback takes whatever the top-level path
            // ends up with.
            if (string.IsNullOrEmpty(sqlDataPath))
                sqlDataPath = playback.SqlDataPath;

            if (string.IsNullOrEmpty(playback.SqlDataPath))
                playback.SqlDataPath = sqlDataPath;

            if (string.IsNullOrEmpty(sqlLogsDataPath))
                sqlLogsDataPath = sqlDataPath;

            if (string.IsNullOrEmpty(playback.SqlLogsDataPath))
                playback.SqlLogsDataPath = playback.SqlDataPath;

            // Always server 1 for a Demo Server
            servers[0].exists = true;
            servers[0].pmServerMachine = machine;

            if (string.IsNullOrEmpty(servers[0].snapshotDB))
                servers[0].snapshotDB = machine;

            if (string.IsNullOrEmpty(servers[0].interchangeDB))
                servers[0].interchangeDB = machine;

            // Only server 1 is kept for the demo. Clear is called on servers 2 to 4, so stale
            // values cannot leak into a one-server setup.
            for (int i = 1; i < MaxServers; i++)
                servers[i].Clear();

            // Fairly fast so that etApses.ini has a change to catch up before we run into
            // any hardcoded-jig timeouts
            advServer.OPCClientDelay = 0;

            // Three seconds is fairly small but we generate very little traffic here
            // and need more quick start up time for the console to solve the base case
            advServer.OPCGroupDelay = 3;
            advServer.FunlDelay = 1000;

            // Must be false to prevent going into CMRecovery when replaying snapshot from demo
            advServer.CountChanges = false;

            advServer.PersistCommands = true;
            advServer.PMServerScanRate = 1000;
            advServer.OPCDemoScanRate = 1000;
            advServer.OPCLogFileDays = 5;
            advServer.OPCDemoMonitorTextFile = string.Empty;
            advServer.PMServerServiceDependencies = string.Empty;
            advServer.PMServerServiceAutoInstall = false;

            // Important for the clean bootstrap scenario.
            advServer.AutoAcknowledgeAlarms = false;

            // Initial category of 1 typically results in a speedier initial snapshot load
            // when updating both db's.
            advServer.InitialLoadCategory = 1;
            advServer.UpdateInitialLoadCategory = false;

            multiServer.SetDefaults();

            serverConsoles.AllowPrimary = true;
            serverConsoles.AllowILS = true;
            serverConsoles.AllowAGC = true;
            serverConsoles.AllowITS = true;
            serverConsoles.AllowSSM = true;
            serverConsoles.AllowSTLF = true;
            serverConsoles.AllowControl = true;

            // The format is "console|machine;", for example "1|HOST;". Every role points at this
            // single console on this machine.
            var me = string.Format("{0}|{1};", consoleNum, machine);
            serverConsoles.Primary = me;
            serverConsoles.ILS = me;
            serverConsoles.AGC = me;
            serverConsoles.ITS = me;
            serverConsoles.SSM = me;
            serverConsoles.STLF = me;
            serverConsoles.Control = me;

            sle.LogFlag = false;
            sle.RunFlag = true;
            sle.Timeout = 10000;
            sle.CycleTime = 1;
            sle.ObjMultiplier = 100;
            sle.LoadWeight = 0.00001;
            sle.TiePDResistance = 0.0001;
            sle.TiePDReactance = 0.0001;
            sle.ConsoleTimeoutAlarm = 40000;
            sle.ConsoleTimeoutWarning = 20000;

            ils.PlcCbTag = string.Empty;
            ils.IlsDelay = 0;
            ils.PlcUsesArray = true;
            ils.PlcWordBuffer = 0;

            opcua.Reset();

            advConsole.PSMSMode = true;
            advConsole.Logon = "Normal";

            advConsole.AcceptPrimary = 1;
            advConsole.AcceptILS = 1;
            advConsole.AcceptAGC = 1;
            advConsole.AcceptITS = 1;
            advConsole.AcceptSSM = 1;
            advConsole.AcceptSTLF = 1;
            advConsole.CanControl = true;

            advConsole.CreateOnlineTools = false;
            advConsole.ShowRTToolbars = true;
            advConsole.GoDirectlyOnlineIfServerActive = true;

            // These two values will come from command line usually.
            advConsole.OverrideGoOnlineArguments = string.Empty;
            advConsole.MaxLocksPerFile = 0;

            advConsole.TransformerTapTagsByPercent = true;
            advConsole.TransformerTapTagsMinPosition = 0;

            // Create our only valid console
            var items = new ConsoleControl[1];
            items[0] = new ConsoleControl();

            // Make this a control console
            items[0].AllowAll();

            // Setting ControlItems replaces any existing consoles with this one entry.
            ControlItems = items;
        }

        /// <summary>
        /// Copies values from src into this.  Does not copy the name...and in the case
        /// of copying the default remote/local paths, this depends on what we want to do
        /// when applying the defaults.
        /// </summary>
        /// <param name="src">Source object to copy</param>
        public void CopyValuesFrom(ConfigState src)
        {
            // A null source is ignored and this config is left unchanged.
            if (src == null)
                return;

            // The name is copied here as well, even though the class summary says the name is not
            // treated as a setting.
            configName = src.configName;
            // The property is copied so that a source machine name derived from its remote path is
            // brought across.
            machine = src.machine;
            remotePath = src.remotePath;
            localPath = src.localPath;

            active = src.active;
            opcDemoTxt = src.opcDemoTxt;
            sqlDataPath = src.sqlDataPath;
            sqlLogsDataPath = src.sqlLogsDataPath;
            numServers = src.numServers;
            serverNum = src.serverNum;
            consoleNum = src.consoleNum;

            // Each entry is copied in place into this config's own ServerInfo objects, so the
            // array references never change.
            for (int i = 0; i < MaxServers; i++)
            {
                servers[i].CopyValuesFrom(src.servers[i]);
            }

            playback.CopyValuesFrom(src.playback);
            storageLimits.CopyValuesFrom(src.storageLimits);
            advConsole.CopyValuesFrom(src.advConsole);
            advServer.CopyValuesFrom(src.advServer);
            eventLogging.CopyValuesFrom(src.eventLogging);
            multiServer.CopyValuesFrom(src.multiServer);
            serverConsoles.CopyValuesFrom(src.serverConsoles);
            sle.CopyValuesFrom(src.sle);
            ils.CopyValuesFrom(src.ils);
            opcua.CopyValuesFrom(src.opcua);
            dcom.CopyValuesFrom(src.dcom);
            olToolbar.CopyValuesFrom(src.olToolbar);

            ControlItems = src.ControlItems;
        }

        /// <summary>
        /// True if this is the name of the tool's supported demo config.
        /// </summary>
        /// <returns>True if this is demo state</returns>
        public bool IsDemoState()
        {
            // This throws if configName is null, for example on a config that was never named or
            // was deserialized without the attribute.
            return this.configName.Equals(DemoConfigName, StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// True if our machine is this machine.  this is the value
        /// that determines if we call ApplyLocal with remote paths or
        /// ApplyLocal with local paths.
        /// </summary>
        /// <returns>True if our machine == this machine</returns>
        public bool IsLocalMachine()
        {
            return this.machine.Equals(Environment.MachineName, StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// The path to activate or process for this console.  Usually
        /// the value of localPath or remotePath (based on IsLocalMachine()).
        /// Note: for backward compatability if the local or remote is empty, then
        /// we use the other (e.g. really old 7.5 version of config state will not have
        /// localPath yet, so we count on using remotePath instead)
        /// </summary>
        /// <returns>localPath if IsLocalMachine() returns true, else remotePath</returns>
        public string PathToProcess()
        {
            // If the chosen path is empty, this falls back to remotePath. When a remote machine
            // has only a localPath, the result stays empty.
            string path = IsLocalMachine() ? localPath : remotePath;
            if (string.IsNullOrEmpty(path) && !string.IsNullOrEmpty(remotePath))
                path = remotePath;
            return path;
        }

        /// <summary>
        /// Sets this config's active path.
        /// Note this does NOT change the machine name.
        /// </summary>
        /// <param name="path">path to activate</param>
        /// <param name="clearOther">Clear the local/remote path that we did not assign to?</param>
        public void SetPathToProcess(string path, bool clearOther)
        {
            path = StringUtils.CleanDir(path);
            // A leading double backslash means a UNC path and is stored as remote; anything else
            // is stored as local.
            bool isRemote = path.StartsWith(@"\\");
            if (isRemote)
            {
                remotePath = path;
                if (clearOther)
                    localPath = string.Empty;
            }
            else
            {
                localPath = path;
                if (clearOther)
                    remotePath = string.Empty;
            }
        }

        /// <summary>
        /// Cleanups the relevant strings in this.
        /// </summary>
        /// <remarks>3.8 (3.6.35) - added logic to fix path's with misplaced trailing slashes</remarks>
        public void Cleanup()
        {
            remotePath = StringUtils.CleanDir(remotePath);
            localPath = StringUtils.CleanDir(localPath);

            opcDemoTxt = StringUtils.CleanString(opcDemoTxt);
            sqlDataPath = StringUtils.CleanString(sqlDataPath);
            sqlLogsDataPath = StringUtils.CleanString(sqlLogsDataPath);

            playback.DBServer = StringUtils.CleanString(playback.DBServer);
            playback.SqlDataPath = StringUtils.CleanString(playback.SqlDataPath);
            playback.SqlLogsDataPath = StringUtils.CleanString(playback.SqlLogsDataPath);

            // Must be in this range since we maintain full snapshots, not differential
            // users/SQL Jig built-in TranLog backups.
            playback.FullSnapshotsIterations = Math.Min(Math.Max(playback.FullSnapshotsIterations, 1), 100);

            storageLimits.DSMonScript = StringUtils.CleanString(storageLimits.DSMonScript);

            advConsole.Cleanup();
            multiServer.Cleanup();

            for (int i = 0; i < MaxServers; i++)
                servers[i].CleanStrings();
        }

        /// <summary>
        /// Assesses the validity of this config state.
        /// Note - sometimes overwrite db names like playback.DBServer of a demo config: in this case
        /// documentation is clear that DBServer is entirely optional, so we assume the operator does not
        /// care either way.  Same for Machine name of some of the pm server names.
        /// Note2 - does not assess if the directory exists or ETUtils will not work;
        /// </summary>
        /// <param name="result">See return value</param>
        /// <param name="checkPathForApply">(v7.4b)-- if true will enforce that the selected machine * path come
        /// together in a business where I have to choose the proper kind of path
        ///  with the proper kind of machine.  Used in the ApplyState since an apply
        /// requires all that -- generally we will have left the gui in a state that complies,
        /// but if we want to avoid that state used to require pressing Update before Apply.
        /// This insures that we do not assume the Apply dialog presses that button for us.</param>
        public void Verify(StringBuilder result, bool checkPathForApply)
        {
            if (result == null)
                return;

            // Cleans up the path strings, etc...
            Cleanup();

            if (checkPathForApply)
            {
                if (string.IsNullOrEmpty(PathToProcess()) || string.IsNullOrEmpty(machine))
                {
                    if (IsLocalMachine())
                        result.AppendFormat("Config '{0}': need to specify local path to apply this config\r\n", configName);
                    else
                        result.AppendFormat("Config '{0}': need to specify remote path to apply this config\r\n", configName);
                }
            }

            if (!string.IsNullOrEmpty(remotePath))
            {
                // Will give out-of-sync machine and remote path names a chance to break via the parsing inside
                // of GetMachineFromPath
                string machineParsed = StringUtils.GetMachineFromPath(remotePath);
                // The machine name and the host in remotePath must agree ignoring case, or an
                // error is added.
                if (!machineParsed.Equals(machine, StringComparison.InvariantCultureIgnoreCase))
                {
                    result.AppendFormat("Config '{0}': Machine '{1}' does not match remote path '{2}'\r\n", configName,
                        machine, remotePath);
                }
            }

            bool serversOk = true;
            // Stops at the first incomplete server, so only one "all servers need..." message is
            // added. The "Dummy" check still runs for the server that failed, but later servers
            // are not checked once serversOk is false.
            for (int i = 0; serversOk && (i < MaxServers) && (i < numServers); i++)
            {
                // Not going to demand ALL of the machines and db's be filled in for lower servers, just enough so that
                // we have a valid configuration to work with.
                if (string.IsNullOrEmpty(servers[i].pmServerMachine) ||
                    string.IsNullOrEmpty(servers[i].snapshotDB) ||
                    string.IsNullOrEmpty(servers[i].interchangeDB))
                {
                    serversOk = false;
                }

                // A null check is needed here because this runs even for a server that already
                // failed the empty-field test.
                if (servers[i].pmServerMachine != null)
                {
                    // v7.4 - SQL Jig uses back-end logic that allows "Dummy" to be "self referred" so we do not want to use that name
                    if (servers[i].pmServerMachine.Trim().Equals("Dummy", StringComparison.InvariantCultureIgnoreCase))
                    {
                        result.AppendFormat(
                            "Config '{0}': server {1} - 'Dummy' is a reserved name in PM Server - please use something else\r\n",
                            configName, i + 1);
                    }
                }
            }

            if (!serversOk)
            {
                result.AppendFormat("Config '{0}': all servers need to have PM Server, Snapshot and Interchange DBs set\r\n", configName);
            }
            else if (IsDemoState())
            {
                // This is reached only when the servers are OK, so servers[0].snapshotDB is not
                // null. playback.DBServer may still be empty, which fails the match.
                if (!servers[0].snapshotDB.Equals(servers[0].interchangeDB, StringComparison.InvariantCultureIgnoreCase)
                    || !servers[0].snapshotDB.Equals(playback.DBServer, StringComparison.InvariantCultureIgnoreCase))
                {
                    result.AppendFormat("Config '{0}': Snapshot, Interchange and Playback DBs do not match\r\n", configName);
                }
            }

            if (consoleNum > 0)
            {
                if (string.IsNullOrEmpty(opcDemoTxt))
                {
                    result.AppendFormat("Config '{0}': setting console also requires setting OPCDemo text file\r\n", configName);
                }
                if (!advConsole.PSMSMode)
                {
                    if (advConsole.AcceptAGC > 0 || advConsole.AcceptITS > 0)
                    {
                        result.AppendFormat(
                            "Config '{0}': setting console to accept AGC or ITS activation also requires setting PSMS mode to update the server\r\n",
                            configName);
                    }
                }
            }

            if (string.IsNullOrEmpty(sqlDataPath))
            {
                result.AppendFormat("Config '{0}': need to set the SQL data path\r\n", configName);
            }

            if (string.IsNullOrEmpty(sqlLogsDataPath))
            {
                result.AppendFormat("Config '{0}': need to set the SQL logs data path\r\n", configName);
            }

            // Zero is a valid serverNum and means no server is picked for deploying. Only values
            // from 1 to MaxServers are checked further.
            if (serverNum < 0 || serverNum > MaxServers)
            {
                result.AppendFormat("Config '{0}': server number {1} is invalid - must be in range [0..{2}]\r\n", configName,
                    serverNum, MaxServers);
            }
            else if (serverNum > 0)
            {
                if (serverNum > numServers)
                {
                    result.AppendFormat("Config '{0}': server number {1} is larger than number of servers {2}\r\n", configName,
                        serverNum, numServers);
                }
                // This is indexed by serverNum - 1 even when serverNum is greater than numServers.
                // That is in range because serverNum is at most MaxServers and servers always has
                // that many entries.
                if (!servers[serverNum - 1].exists)
                {
                    result.AppendFormat("Config '{0}': server number {1} is marked as a dummy server to itself\r\n", configName,
                        serverNum, numServers);
                }
                // Servers 1 and 2 cannot be remote; only 3 and 4 may be.
                if (serverNum <= 2 && multiServer.IsRemote)
                {
                    result.AppendFormat("Config '{0}': server number {1} is marked as remote - only servers 3 and 4 may be remote\r\n",
                        configName, serverNum, numServers);
                }
            }

            if (numServers <= 0)
            {
                // Limits number of errors
                if (consoleNum > 0 || playback.ConsoleNum > 0 || opcua.ConsoleNum > 0)
                {
                    result.AppendFormat("Config '{0}': cannot take any consoles online if number of servers is zero\r\n",
                        configName);
                }
            }

            if (consoleNum > 0 && consoleNum == opcua.ConsoleNum)
                result.AppendFormat("Config '{0}': console and UA console are both set to {1}\r\n", configName, consoleNum);

            // Make sure each parameterized URL has one of its two known good values for the properties
            OPCUASettings master = new OPCUASettings();
            if (string.IsNullOrEmpty(opcua.GroupTemplateServerStatusView))
            {
                opcua.GroupTemplateServerStatusView = master.GroupTemplateServerStatusView;
                result.AppendFormat("Config '{0}': UA 'View Server Status' is empty - resetting to '{1}'\r\n",
                    configName, opcua.GroupTemplateServerStatusView);
            }

            if (string.IsNullOrEmpty(opcua.GroupTemplateServerStatusSet))
            {
                opcua.GroupTemplateServerStatusSet = master.GroupTemplateServerStatusSet;
                result.AppendFormat("Config '{0}': UA 'Set Server Status' is empty - resetting to '{1}'\r\n",
                    configName, opcua.GroupTemplateServerStatusSet);
            }

            if (string.IsNullOrEmpty(opcua.GroupTemplateNodeView))
            {
                opcua.GroupTemplateNodeView = master.GroupTemplateNodeView;
                result.AppendFormat("Config '{0}': UA 'View Node' is empty - resetting to '{1}'\r\n",
                    configName, opcua.GroupTemplateNodeView);
            }

            if (string.IsNullOrEmpty(opcua.GroupTemplateTagView))
            {
                opcua.GroupTemplateTagView = master.GroupTemplateTagView;
                result.AppendFormat("Config '{0}': UA 'View Tag' is empty - resetting to '{1}'\r\n",
                    configName, opcua.GroupTemplateTagView);
            }

            if (string.IsNullOrEmpty(opcua.GroupTemplateTagWrite))
            {
                opcua.GroupTemplateTagWrite = master.GroupTemplateTagWrite;
                result.AppendFormat("Config '{0}': UA 'Write Tag' is empty - resetting to '{1}'\r\n",
                    configName, opcua.GroupTemplateTagWrite);
            }

            if (playback.ConsoleNum > 0 && playback.ConsoleNum == opcua.ConsoleNum)
                result.AppendFormat("Config '{0}': playback console and UA console are both set to {1}\r\n", configName,
 playback.ConsoleNum);

            if (consoleNum > 0 && consoleNum == playback.ConsoleNum)
                result.AppendFormat("Config '{0}': console and playback console are both set to {1}\r\n", configName, consoleNum);

            if (playback.ConsoleNum > 0)
            {
                if (string.IsNullOrEmpty(playback.DBServer) || string.IsNullOrEmpty(playback.SqlDataPath))
                {
                    result.AppendFormat("Config '{0}': setting playback console also requires setting PB DB and PB SQL\r\n",
                        configName);
                }
                else
                {
                    // If this is not set, then the wrong database will be attached / used
                    if (IsDemoState())
                    {
                        // For the demo, the two SQL paths must match ignoring case.
                        // SetDemoSettings fills them from each other, so they line up unless they
                        // are edited.
                        if (!sqlDataPath.Equals(playback.SqlDataPath, StringComparison.InvariantCultureIgnoreCase))
                        {
                            result.AppendFormat("Config '{0}': SQL Data Path and Playback SQL Data Path do not match\r\n", configName);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Verifies this state.
        /// </summary>
        /// <param name="checkPathForApply">See overload's commentary</param>
        /// <returns>Error string; empty if no errors found</returns>
        public string Verify(bool checkPathForApply)
        {
            StringBuilder result = new StringBuilder();
            Verify(result, checkPathForApply);
            return result.ToString();
        }

        /// <summary>
        /// Returns true if dir defines the same directory as what we set for this machine.
        /// </summary>
        /// <param name="dir">Dir, remote or local</param>
        /// <param name="machine">Machine</param>
        /// <param name="useRemotePath">True if compare remote, else compare local</param>
        /// <returns>True if the set are identical</returns>
        public bool DirMatches(string dir, string machine, bool useRemotePath)
        {
            bool retVal = false;
            if (this.machine.Equals(machine, StringComparison.InvariantCultureIgnoreCase))
            {
                string thisDir = useRemotePath ? remotePath : localPath;
                // This throws if dir is null. The match ignores case and needs the exact same
                // text, so a trailing slash that differs means no match.
                if (dir.Equals(thisDir, StringComparison.InvariantCultureIgnoreCase))
                {
                    retVal = true;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Returns true if this is our remote path for this machine.
        /// </summary>
        /// <param name="dir">Dir, remote or local</param>
        /// <param name="machine">Machine</param>
        /// <returns>True if one of the two paths is in the set defined here</returns>
        public bool DirMatches(string dir, string machine)
        {
            bool isRemote = dir.StartsWith(@"\\");
            return DirMatches(dir, machine, isRemote);
        }

        /// <summary>
        /// Can use to control Process-Opcdemo to make sure it is not a dummy file.
        /// </summary>
        /// <returns>True if can process opc demo</returns>
        public bool CanProcessOpcDemo()
        {
            return !string.IsNullOrEmpty(opcDemoTxt);
        }

        /// <summary>
        /// Can use to check the state of LoadServerFromSqlOptions() prior to handing off the request
        /// to that call.
        /// </summary>
        /// <returns>True if can load server from active sql</returns>
        public bool CanProcessOpcarsql()
        {
            // serverNum must be between 1 and MaxServers, or servers[serverNum - 1] goes out of
            // range.
            return serverNum > 0 &&
                !string.IsNullOrEmpty(servers[serverNum - 1].snapshotDB);
        }

        /// <summary>
        /// Can use to check the state of LoadServerFromSqlFile() prior to handing off the request
        /// to that call.
        /// </summary>
        /// <returns>True if can load server from active sql</returns>
        public bool CanProcessSqlFile()
        {
            return serverNum > 0 &&
                !string.IsNullOrEmpty(servers[serverNum - 1].snapshotDB) &&
                !string.IsNullOrEmpty(sqlDataPath);
        }

        /// <summary>
        /// Can use this to check the state of playback prior to handing off the request
        /// to process-ets-custom.
        /// </summary>
        /// <returns>True if can load playback</returns>
        public bool CanProcessPlayback()
        {
            return playback.ConsoleNum > 0
                && !string.IsNullOrEmpty(playback.DBServer)
                && !string.IsNullOrEmpty(playback.SqlDataPath)
                && KnowServerNames();
        }

        /// <summary>
        /// Can use this to test the state of the config prior to hand off the request to
        /// set active DB's to the StartEtProcess form.
        /// </summary>
        /// <returns>True if we have the minimal requirements to set active db's for this config</returns>
        public bool HaveInfoToSetServersAndDatabases()
        {
            bool retVal = numServers > 0;
            // Every one of the first numServers servers needs all three names. With numServers 0
            // this is false.
            for (int i = 0; retVal && i < numServers; i++)
            {
                retVal = retVal
                    && !string.IsNullOrEmpty(servers[i].pmServerMachine)
                    && !string.IsNullOrEmpty(servers[i].interchangeDB)
                    && !string.IsNullOrEmpty(servers[i].snapshotDB);
            }
            return retVal;
        }

        /// <summary>
        /// True if we allocated server names
        /// </summary>
        /// <returns>True if we have servers allocated</returns>
        public bool KnowServerNames()
        {
            bool retVal = numServers > 0;
            // With no servers this is false, so playback and etapses processing are not possible
            // either.
            for (int i = 0; retVal && i < numServers; i++)
            {
                retVal = retVal && !string.IsNullOrEmpty(servers[i].pmServerMachine);
            }
            return retVal;
        }

        /// <summary>
        /// Can use this to test the state of the config prior to hand off the request to
        /// process etapses.ini to be in the proper process
        /// </summary>
        /// <returns>True if we have the minimal requirements to process the console for this</returns>
        public bool HaveInfoToProcessDalvivanIni()
        {
            return consoleNum > 0 && KnowServerNames();
        }

    }
}
