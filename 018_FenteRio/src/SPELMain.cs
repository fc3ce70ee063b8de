/*
 * Converts a published XML document of electrical equipment into a PDE document: the mapping file
 * chooses which tables to read, each row becomes a device in PDEXML.m_SpelPDE, and the document's
 * relation nodes become connections. SetProjectInfo loads the previously saved From<project>.xml
 * into fromFile, and when its project GUID equals the document's GUID the run is treated as a
 * roundtrip. On a roundtrip with composite networks, new devices are placed into the saved
 * networks and motors, connections that cross a network are rerouted through proxy pins, and dummy
 * buses are matched to saved buses. A roundtrip whose comparison succeeds copies back saved
 * positions, writes the output and waits for an external process; other runs convert positions
 * with ConvertD2D, write the output and pass its path to Utils.SendDataToEtap. Steps hand data to
 * each other through instance fields filled in a fixed order inside PerformImport, so reordering
 * its calls changes what later steps see.
 */
using TalviRix;
using CalneTor;
using System;
using System.IO;
using System.Linq;
using System.Collections;
using System.Data;
using System.Diagnostics;
using System.Resources;
using System.Xml;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;


namespace FenteRio
{
    /// <summary>
    /// An instance serves one run: ImportData sets spelDoc to null at its end, and the collection
    /// fields are filled without being cleared, so a second ImportData call on the same object
    /// would fail at spelDoc.Load.
    /// </summary>
    class SPELMain
    {
        /// <summary>
        /// Upper bound for layout coordinates. SetMaxXYLoc clamps m_XMax and m_YMax to it, and
        /// ConvertD2D caps a scaled position at (m_ETAPXYMax - 50) * 100 = 1995000 once the raw
        /// coordinate passes 20000.
        /// </summary>
        private const int m_ETAPXYMax = 20000;

        // Fields
        private double m_YMax;
        /// <summary>
        /// Layout extents computed by SetMaxXYLoc, together with m_YMax above, and handed to
        /// spelObj and PDEXML; every path through SetMaxXYLoc leaves both in the range (0, 20000].
        /// </summary>
        private double m_XMax;
        private bool m_roundtrip;
        Util.ArgsObj argsobj;
        /// <summary>
        /// Serializer cache: LoadEtapMapping stores an ETAPMapping serializer under "map" and
        /// LoadEtapXml a PDE serializer under "pde". The "map" key doubles as a guard, so the
        /// mapping file is read at most once per instance.
        /// </summary>
        public Dictionary<string, System.Xml.Serialization.XmlSerializer> cacheMap;

        string previousFileName = string.Empty;
        /// <summary>
        /// Project name from the arguments; it forms the From&lt;name&gt;.xml file name and reaches
        /// the external process as its -n argument through ImportData and PerformImport.
        /// </summary>
        string ETAPProjectName = string.Empty;
        /// <summary>
        /// Filled by GatherNewDevices with the devices found in fromFile; output devices are
        /// compared with it by OtiGUID to find the new ones.
        /// </summary>
        List<Device> m_AllDevFromFile = new List<Device>();
        /// <summary>
        /// Directed relations built by CreateFromToList: UID1 mapped to its UID2 values in document
        /// order, except TransformerCircuitBreaker relations, which are placed by SecondaryIndex.
        /// Handed to the Connections object in HandleConnections.
        /// </summary>
        Dictionary<string, List<string>> SPELConnections;
        /// <summary>
        /// Undirected adjacency from the same relations: each UID maps to the set of UIDs it shares
        /// a relation with, in either direction. Keys and members are GUID_SPEL values, read by
        /// HandleAddedDevices and FindDeviceNotNew.
        /// </summary>
        Dictionary<string, HashSet<string>> SPELToFromConnections;

        /// <summary>
        /// Null until LoadEtapMapping deserializes the mapping file; Get3PData and
        /// ListModifications read it without a null check.
        /// </summary>
        ETAPMapping m_EtapMapping;
        ResourceManager m_RM;
        /// <summary>
        /// Holds the data tables built from the document (m_dsPD), the list of tables to read, the
        /// extents and the full-publish flag.
        /// </summary>
        SPELObjects spelObj;
        /// <summary>
        /// Output builder: m_SpelPDE is the document being produced and AllElements the devices
        /// added to it; most steps below read and change these in place.
        /// </summary>
        UpdateElements PDEXML;
        /// <summary>
        /// The loaded input document, read by Get3PData, GetSpelProjectInfo, CreateFromToList and
        /// SetMaxXYLoc; set to null at the end of ImportData.
        /// </summary>
        XmlDocument spelDoc;

        /// <summary>
        /// Contents of the saved From file, or null when LoadEtapXml could not read it; null makes
        /// CheckIfRoundtrip false and so keeps every roundtrip step off.
        /// </summary>
        PDE fromFile = null;
        /// <summary>
        /// Passed to the external process as its -t argument.
        /// </summary>
        int standard = -1;

        /// <summary>
        /// IDs of dummy buses created by the Connections object, stored by HandleConnections only
        /// when non-empty; ReviseDummyBus does nothing while this is null or empty.
        /// </summary>
        HashSet<string> busesAdded;
        /// <summary>
        /// Output devices whose OtiGUID is absent from fromFile; set by GatherNewDevices, which
        /// runs only on the roundtrip path with composite networks.
        /// </summary>
        List<Device> newDevices;

        // ETAP Mapping from Table names to ETAP names
        Dictionary<string, string> etapNamesDictionary;
        /// <summary>
        /// Device OtiGUID to the proxy pin through which that device connects to its composite
        /// network, built by FillProxyNumDict from fromFile; the first pin seen for a device is
        /// kept.
        /// </summary>
        Dictionary<string, short> proxyNumDictionary;
        /// <summary>
        /// Path of the saved file, e.g. directory "Proj" and name "A" give "Proj\FromA.xml"; read
        /// by SetProjectInfo and CopyLayoutInfo and rewritten by Utils.CreateEtapXml on a
        /// successful roundtrip.
        /// </summary>
        string etapXMLFile;

        // Added CX Connections
        List<Connect> addedCXConnections = new List<Connect>();

        // CXMotor Handling
        HashSet<string> MoveToCXMotorDevices = new HashSet<string>();
        /// <summary>
        /// Element names that may sit inside a composite motor: the set above for AC motors, this
        /// one for motors whose IsDC is true. Read by GetCZWithDevice, HandleAddedDevices and
        /// ValidCXMotorDevice.
        /// </summary>
        HashSet<string> MoveToCXMotorDevicesDC = new HashSet<string>();
        /// <summary>
        /// Bus OtiGUID to the IID at the motor end of its connection, filled by
        /// FindBusToCXMotorConnections; because entries go in with Dictionary.Add, a bus can be
        /// recorded against one motor only.
        /// </summary>
        Dictionary<string, long> BusesConnectedToCXMtrIIDS = new Dictionary<string, long>();
        /// <summary>
        /// Neighbour OtiGUID to new-device OtiGUID for new devices whose element name is in neither
        /// motor set; HandleAddedDevices removes the entry when the device lands in a CXNetwork,
        /// and MoveInvalidCXMotorDevices handles the entries left.
        /// </summary>
        Dictionary<string, string> InvalidCXMotorDevices;

        // Dummy Bus Handling
        List<Connect> OldBusToProxyConnsToDel = new List<Connect>();
        /// <summary>
        /// Dummy-bus connections taken from the Connections object in HandleConnections;
        /// PostProcessingDummyBus reverses this list in place before FixDummyBusConnections reads
        /// it.
        /// </summary>
        List<Connect> AddedDummyBusConnections = new List<Connect>();

        /// <summary>
        /// Order matters here: SetTableNames must run before Get3PData reads m_TableNames, and the
        /// lookup tables filled by InitEtapNamesDict and FillCXMotorDevicesSet are read by most
        /// later steps. cacheMap is still null at this point, so the check below creates it.
        /// </summary>
        public SPELMain(Util.ArgsObj argsObject)
        {
            PDEXML = new UpdateElements();
            // The resource base name repeats the assembly name, e.g. an assembly named X gives the
            // base name "X.X".
            m_RM = new ResourceManager(Assembly.GetExecutingAssembly().GetName().Name + "." + Assembly.GetExecutingAssembly().GetName().Name,
                Assembly.GetExecutingAssembly());
            spelObj = new SPELObjects();
            SPELConnections = new Dictionary<string, List<string>>();
            SPELToFromConnections = new Dictionary<string, HashSet<string>>();
            if (cacheMap == null)
            {
                cacheMap = new Dictionary<string, System.Xml.Serialization.XmlSerializer>();
            }
            spelObj.SetTableNames();
            spelDoc = new XmlDocument();

            this.ETAPProjectName = argsObject.NORRITIXProjectName;
            this.standard = argsObject.Standard;
            InitEtapNamesDict();
            FillCXMotorDevicesSet();
            InvalidCXMotorDevices = new Dictionary<string, string>();
            argsobj = argsObject;
            this.m_roundtrip = false;
        }

        /// <summary>
        /// Maps class names of device objects to the element names used in connections. Lookups go
        /// both ways: forward by type name through the indexer or TryGetValue, and in reverse with
        /// FirstOrDefault on the value, which yields a null key for an element name not listed,
        /// such as PROXY or NOTABUS. A type name missing as a key makes the indexer throw
        /// KeyNotFoundException.
        /// </summary>
        private void InitEtapNamesDict()
        {
            etapNamesDictionary = new Dictionary<string, string>()
            {
                { "Transformer2W","XFORM2W"},
                { "Bus","BUS"},
                {"BusDuct","BusDuct"},
                {"VFD","VFDRIVE"},
                {"TransmissionLine","XLINE"},
               {"GroundSwitch","GroundSwitch"},
                {"ZigZagTransformer","ZIGZAGXFMR"},
                { "WindTurbineGenerator","WTGEN" },
                {"StaticVar","STATICVAR"},
                {"HVDCLink","HVDC_LINK"},
                {"Contactor","CONTACTOR"},
                { "SingleSwitch","SINGLESWITCH"},
                { "OverloadHeater","OVERLOADHEATER"},
                { "MotorOperatedValve","MOV"},
                {"PVArray","PVArray"},
                {"VoltageRegulator","VoltageRegulator"},
                { "InductionMotor","INDMOTOR"},
              {"SynchronousMotor","SYNMOTOR"},
               {"LumpedLoad","LUMPEDLOAD"},
                {"StaticLoad","STLOAD"},
               {"UPS","UPS"},
                { "Transformer3W","XFORM3W"},
               { "Reactor","REACTOR"},
                { "Inverter","INVERTER"},
                {"Impedance","IMPEDANCE"},
               { "Charger" ,"CHARGER"},
                { "Fuse","FUSE"},
                {"HighVoltageCircuitBreaker","HVCB"},
                {"LowVoltageCircuitBreaker","LVCB"},
                {"Recloser","RECLOSER"},
               {"Battery","BATTERY"},
                {"SynchronousGenerator","SYNGEN"},
                {"Utility","UTIL"},
                {"Cable","CABLE"},
                { "Capacitor" ,"CAPACITOR"},
                { "HFilter" ,"HARMFILTER"},
                {"CurrentTransformer","CXFORM"},
                {"PotentialTransformer","PXFORM"},
                {"Panel","PANEL"},
                {"DoubleSwitch","DOUBLESWITCH"},
                {"Ammeter","AMMETER"},
                {"MultiMeter", "MULTIMETER"},
                { "VoltMeter","VOLTMETER"},
                { "CXNetwork","CXNETWORK"},
                {"CXMotor", "CXMOTOR" },
                {"DCBus","DCBUS" },
                {"DCConverter", "DCCONVERTER" },
                {"DCFuse", "DCFUSE" },
                {"DCImpedance", "DCIMPEDANCE" },
                {"DCDSwitch", "DCDSWITCH" },
                {"DCLump", "DCLUMPLOAD" },
                {"DCMach", "DCMACHINE" },
                {"DCStaticLoad", "DCSTLOAD" },
                {"DCCircuitBreaker", "DCCB" },
                {"DCSingleSwitch", "DCSINGLESWITCH" },
            };
        }

        /// <summary>
        /// Main function that imports ETAP data into SPEL
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // If the app is running, don't start another one
            if (Utils.PrevInstance()) return;

            // Process command line arguments
            Util.ArgsObj argsObject = Util.ProcessArgs();

            // Start import process
            SPELMain EImp = new SPELMain(argsObject);
            // The whole import runs synchronously on this thread; StartProcess returns early when
            // the project dialog is not confirmed.
            EImp.StartProcess();
        }

        /// <summary>
        /// Prepares the data-exchange directory, asks for the project through the dialog, loads the
        /// mapping file the dialog points to, then runs ImportData. The mapping must be loaded
        /// first because Get3PData reads m_EtapMapping.
        /// </summary>
        public void StartProcess()
        {
            // m_roundtrip takes the negation of the directory call's result and is not assigned
            // again after the constructor.
            m_roundtrip = !PDEXML.CreateDataEx_SPELDirectory(argsobj.ProjectPath);
            NewProject NewProj = new NewProject(argsobj.NORRITIXProjectDir, argsobj.NORRITIXProjectName);
            // If no new project yet, select one.
            if (NewProj.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {

                // Cancelling ends the run with nothing read or written.
                return;
            }
            // The mapping location and spelXMLFile are both taken from the dialog object; the XML
            // file name is read after Dispose on the next line.
            LoadEtapMapping(NewProj.MappingLocation);
            NewProj.Dispose();
            //start importing...
            ImportData(NewProj.spelXMLFile, argsobj.ProjectPathAndName, argsobj.ProjectPath, argsobj.Handle, argsobj.NORRITIXProjectDir, this.ETAPProjectName);
        }

        /// <summary>
        /// Loads only on the first call: the "map" key is added before the file check, so a later
        /// call with another path does nothing, and when the file does not exist m_EtapMapping
        /// stays null and Get3PData then fails on its Elements.
        /// </summary>
        public void LoadEtapMapping(string projMappingFile)
        {
            if (!cacheMap.ContainsKey("map"))
            {
                System.Xml.Serialization.XmlSerializer serial = new System.Xml.Serialization.XmlSerializer(typeof(ETAPMapping));
                cacheMap.Add("map", serial);
                if (File.Exists(projMappingFile))
                {
                    StreamReader stream = new StreamReader(projMappingFile);
                    m_EtapMapping = (ETAPMapping)serial.Deserialize(stream);
                    stream.Close();
                }
            }
        }

        /// <summary>
        /// Import data from the 3P BDB into ETAP
        /// </summary>
        /// <returns>True on success.</returns>
        private void ImportData(string spelXML, string dataExXMLPath, string ProjectPath, int Handle, string ETAPProjectDir, string ProjectName)
        {
            // The same path is assigned again in SetProjectInfo.
            this.etapXMLFile = ETAPProjectDir + "\\From" + this.ETAPProjectName + ".xml";

            // Initialize the XML file...
            spelDoc.XmlResolver = null;
            // The document must be loaded before Get3PData and SetProjectInfo, which query it;
            // PerformImport reads it again through SetMaxXYLoc and CreateFromToList before the
            // reference is dropped below.
            spelDoc.Load(spelXML);

            // Edits m_spelobject and creates tables
            Get3PData();

            // Initialize the file...
            PDEXML.SetHandle(Handle);

            // Must precede PerformImport: it loads fromFile and copies its ProjectGUID, which
            // CheckIfRoundtrip compares with the SpelGuid read from the document.
            SetProjectInfo(dataExXMLPath, ETAPProjectDir, ProjectName);

            // Done initializing the file...
            PerformImport(dataExXMLPath, ProjectPath, Handle, ETAPProjectDir, ProjectName);

            // Drops the document; any method reading spelDoc after this point would fail.
            spelDoc = null;
        }

        /// <summary>
        /// Reads the document's project GUID into SpelGuid first, then loads the saved file; when
        /// that load succeeds its project name and GUID overwrite the output's, so CheckIfRoundtrip
        /// can compare the two. A failed load shows a message box and leaves fromFile null.
        /// </summary>
        private void SetProjectInfo(string dataExXMLPath, string ETAPProjectDir, string ProjectName)
        {
            GetSpelProjectInfo(dataExXMLPath);
            this.etapXMLFile = ETAPProjectDir + "\\From" + this.ETAPProjectName + ".xml";
            fromFile = LoadEtapXml(this.etapXMLFile);
            if (fromFile != null)
            {
                PDEXML.m_SpelPDE.ProjectName = fromFile.ProjectName;
                PDEXML.m_SpelPDE.ProjectGUID = fromFile.ProjectGUID;
            }
        }

        // Load cache with the XML serializers required
        private void Get3PData()
        {
            // Gets the table names we are interested in from the mapping file...
            spelObj.m_ExistingTables = m_EtapMapping.Elements.GetTableList();
            // From the SPEL doc, creates the .NET datatables using the structs
            spelObj.CreateTableStructs(spelDoc);

            // Loops over SPEL tables / 
            // Gets a nodelist of the equipment element from the schema for each table
            // For each node in the nodelist...
            // Create a datarow in that table with the node's attributes as the datatable columns

            XmlNodeList xOneNode;
            // Tables listed by the mapping but missing from m_TableNames (IndexOf returns -1) are
            // skipped; otherwise the node pattern at the same index selects the rows, so
            // m_TableNames and m_NodePatterns must stay aligned by position.
            foreach (string curTable in spelObj.m_ExistingTables)
            {
                int iIndex = Array.IndexOf(spelObj.m_TableNames, curTable);
                xOneNode = null;

                if (iIndex >= 0)
                {
                    xOneNode = spelDoc.SelectNodes(spelObj.m_NodePatterns[iIndex]);
                    if (xOneNode.Count != 0)
                    {
                        foreach (XmlNode item in xOneNode)
                        {
                            // Each selected node becomes one data row of curTable, its attributes
                            // filling the columns.
                            spelObj.AddEquipData(curTable, item);
                        }
                    }
                }
            }

            // Determine if the publish type is Full or Update
            {
                // FullPublish is true only for Y after trimming, in either case, so " y " counts;
                // any other value gives false, and a missing node or attribute leaves
                // spelObj.fullPublish as it was. The flag decides whether ComparePDEObjects calls
                // DeleteElementsNotInSpelFile.
                XmlNode spelIObjectNode = spelDoc.SelectSingleNode("//Container//PublishDoc//IObject");
                if (spelIObjectNode != null && spelIObjectNode.Attributes["FullPublish"] != null)
                {
                    spelObj.fullPublish = spelIObjectNode.Attributes["FullPublish"].Value.Trim().ToUpper().Equals("Y") ? true : false;
                }
            }

        }

        /// <summary>
        /// Names here are compared with values of etapNamesDictionary in forward lookups; some
        /// entries, such as RELAY32 or FRELAY, have no counterpart there, so they can match only
        /// where a connection's element name is checked directly, as in ValidCXMotorDevice.
        /// </summary>
        private void FillCXMotorDevicesSet()
        {
            MoveToCXMotorDevices.Add("STLOAD");
            MoveToCXMotorDevices.Add("INDMOTOR");
            MoveToCXMotorDevices.Add("MOV");
            MoveToCXMotorDevices.Add("LUMPEDLOAD");
            MoveToCXMotorDevices.Add("CAPACITOR");
            MoveToCXMotorDevices.Add("SYNMOTOR");
            MoveToCXMotorDevices.Add("HARMFILTER");
            MoveToCXMotorDevices.Add("FUSE");
            MoveToCXMotorDevices.Add("SINGLESWITCH");
            MoveToCXMotorDevices.Add("CXFORM");
            MoveToCXMotorDevices.Add("PXFORM");
            MoveToCXMotorDevices.Add("OVERLOADHEATER");
            MoveToCXMotorDevices.Add("HVCB");
            MoveToCXMotorDevices.Add("CONTACTOR");
            MoveToCXMotorDevices.Add("RECLOSER");
            MoveToCXMotorDevices.Add("LVCB");
            MoveToCXMotorDevices.Add("VFDRIVE");
            MoveToCXMotorDevices.Add("UPS");
            MoveToCXMotorDevices.Add("CXMOTOR");
            MoveToCXMotorDevices.Add("UNIVERSALRELAY");
            MoveToCXMotorDevices.Add("AMMETER");
            MoveToCXMotorDevices.Add("FRELAY");
            MoveToCXMotorDevices.Add("MULTIMETER");
            MoveToCXMotorDevices.Add("MVSSTRELAY");
            MoveToCXMotorDevices.Add("VRELAY");
            MoveToCXMotorDevices.Add("VOLTMETER");
            MoveToCXMotorDevices.Add("RELAY32");

            MoveToCXMotorDevicesDC.Add("DCFUSE");
            MoveToCXMotorDevicesDC.Add("DCCB");
            MoveToCXMotorDevicesDC.Add("DCIMPEDANCE");
            MoveToCXMotorDevicesDC.Add("DCLUMPLOAD");
            MoveToCXMotorDevicesDC.Add("DCSTLOAD");
            MoveToCXMotorDevicesDC.Add("DCMACHINE");
            MoveToCXMotorDevicesDC.Add("DCSINGLESWITCH");
        }

        /// <summary>
        /// For each composite motor in fromFile, finds the first connection with a BUS or DCBUS at
        /// one end, records the bus OtiGUID against the IID at the other end in
        /// BusesConnectedToCXMtrIIDS, and adds a direct CXMOTOR-to-bus connection, pin 0 at both
        /// ends, to the output. The break below stops at the first bus connection per motor.
        /// </summary>
        private void FindBusToCXMotorConnections()
        {
            List<Device> cxmotorList =
                ReflectionUtils.GtormeLiaOfTypeFromLayout(fromFile.LayOut, typeof(CXMotor));
            List<Device> busList =
                ReflectionUtils.GtormeLiaOfTypeFromLayout(fromFile.LayOut, typeof(Bus));
            List<Device> dcBusLsit =
                ReflectionUtils.GtormeLiaOfTypeFromLayout(fromFile.LayOut, typeof(DCBus));

            foreach (CXMotor cx in cxmotorList)
            {
                try
                {
                    List<Connect> cList = fromFile.Connections.ConnectList.Where(x => x.FromIID == cx.IID || x.ToIID == cx.IID).ToList();
                    Device busObj = null;
                    bool found = false;
                    foreach (Connect c in cList)
                    {
                        // The From end is tested before the To end, so a connection with buses at
                        // both ends is treated from its From side.
                        if (c.FromElement.Equals("BUS"))
                        {
                            busObj = busList.First(x => x.IID == c.FromIID);
                            // Add throws when the bus is already recorded for another motor, and
                            // First throws when the bus IID is not in the bus list; the empty
                            // catch below then drops the rest of this motor.
                            this.BusesConnectedToCXMtrIIDS.Add(busObj.OtiGUID, c.ToIID);
                            found = true;
                        }
                        else if (c.ToElement.Equals("BUS"))
                        {
                            busObj = busList.First(x => x.IID == c.ToIID);
                            this.BusesConnectedToCXMtrIIDS.Add(busObj.OtiGUID, c.FromIID);
                            found = true;
                        }
                        else if (c.FromElement.Equals("DCBUS"))
                        {
                            busObj = dcBusLsit.First(x => x.IID == c.FromIID);
                            this.BusesConnectedToCXMtrIIDS.Add(busObj.OtiGUID, c.ToIID);
                            found = true;
                        }
                        else if (c.ToElement.Equals("DCBUS"))
                        {
                            busObj = dcBusLsit.First(x => x.IID == c.ToIID);
                            this.BusesConnectedToCXMtrIIDS.Add(busObj.OtiGUID, c.FromIID);
                            found = true;
                        }

                        if (found && busObj != null)
                        {
                            // Add connection from CXMotor to Bus...
                            Connect conn = new Connect();
                            conn.FromElement = "CXMOTOR";
                            conn.FromID = cx.ID;
                            conn.FromIID = cx.IID;
                            conn.FromPin = 0;
                            conn.FromGuid = cx.OtiGUID;
                            conn.FromExtRef = cx.IID;

                            string element = "BUS";
                            // DCBUS when either end was DCBUS; e.g. From INDMOTOR, To DCBUS gives
                            // DCBUS.
                            if (c.ToElement.Equals("DCBUS") || c.FromElement.Equals("DCBUS"))
                            {
                                element = "DCBUS";
                            }
                            conn.ToElement = element;
                            conn.ToID = busObj.ID;
                            conn.ToIID = busObj.IID;
                            conn.ToPin = 0;
                            conn.ToGuid = busObj.OtiGUID;
                            conn.ToExtRef = busObj.IID;

                            // Goes straight into the output list, unlike the CXNETWORK connections
                            // gathered in addedCXConnections for later.
                            PDEXML.m_SpelPDE.Connections.ConnectList.Add(conn);
                            break;
                        }
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Builds, per element name returned by GetEtapElement, a map from a property name to a
        /// four-string list whose first entry is empty; only Cable and TransmissionLine have
        /// entries, so every other element gets null from TryGetValue in ListModifications. E.g.
        /// Cable's XPosValue maps to "", "XPosValue", "OhmsPerLengthValue", "OhmsPerLengthUnit".
        /// GetPDERow receives the inner map for the row's element.
        /// </summary>
        private Dictionary<string, Dictionary<string, List<string>>> GetMultiPropMappingDictionary()
        {
            // OtiProp
            // EtapXConnectModel,EtapField,SPELField1,SPELField2,SPELUnit
            // e.g. RLibPosValue
            // SPEL.Table1.Field1,SPEL.Table2.Field2,SPEL.Table2.Field3
            Dictionary<string, Dictionary<string, List<string>>> multiProp =
                new Dictionary<string, Dictionary<string, List<string>>>()
            {
                {"Cable",
                    new Dictionary<string, List<string>>()
                    {
                        { "RLibPosValue", new List<string>{"","RLibPosValue","OhmsPerLengthValue","OhmsPerLengthUnit"} },
                        { "XLibPosValue", new List<string>{"","XLibPosValue","OhmsPerLengthValue","OhmsPerLengthUnit"} },
                        { "RLibZeroValue", new List<string>{"","RLibZeroValue","OhmsPerLengthValue","OhmsPerLengthUnit"} },
                        { "XLibZeroValue", new List<string>{"","XLibZeroValue","OhmsPerLengthValue","OhmsPerLengthUnit"} },
                        { "RPosValue", new List<string>{"","RPosValue","OhmsPerLengthValue","OhmsPerLengthUnit"} },
                        { "XPosValue", new List<string>{"","XPosValue","OhmsPerLengthValue","OhmsPerLengthUnit"} },
                        { "RZeroValue", new List<string>{"","RZeroValue","OhmsPerLengthValue","OhmsPerLengthUnit"} },
                        { "XZeroValue", new List<string>{"","XZeroValue","OhmsPerLengthValue","OhmsPerLengthUnit"} }
                    }
                },
                { "TransmissionLine",
                    new Dictionary<string, List<string>>()
                    {
                        { "RPos",new List<string>{"","RPos","PerLength","PerLengthUnit"} },
                        { "RPos2", new List<string>{"","RPos2","PerLength","PerLengthUnit"} },
                        { "XPos", new List<string>{"","XPos","PerLength","PerLengthUnit"} },
                        { "XPos2", new List<string>{"","XPos2","PerLength","PerLengthUnit"} }
                    }
                }
            };
            return multiProp;
        }

        /// <summary>
        /// Loops over all tables mapped and loads their respective rows (data) from the SPEL XML
        /// Adds ETAP equivalent device to the PDE XML being generated...
        /// </summary>
        private void ListModifications()
        {
            // For each mapped table with data: resolve the element name, get the parallel field
            // lists, evaluate rule-derived fields through Logic.Parse when the table has them, and
            // turn each row into a device with GetPDERow. IDs are made unique across all tables: a
            // repeated ID is replaced and the old one is noted in CommentText.
            DataTable dt;
            string etapElement;
            System.Collections.ArrayList alETAPFields;
            HashSet<string> assignedIDs = new HashSet<string>();
            // One counter for the whole run, so replacement IDs do not repeat: the first duplicate
            // anywhere becomes Dev_0, the next Dev_1, whichever table it comes from.
            int invalidCounter = 0;

            // Connection Node Propagation Variables
            Dictionary<string,
                Dictionary<string, List<string>>> multiProp = GetMultiPropMappingDictionary();
            Dictionary<string, List<string>> multiPropOneElement;
            List<string> fieldMap;

            foreach (string tableName in spelObj.m_ExistingTables)
            {
                // Rule values are keyed by row number starting at 1 (propCnt), so rows must come
                // out of MappedData in the order GenerateDictionary numbered them.
                Dictionary<int, Dictionary<string, string>> dictPropValues = null;
                int propCnt = 1;
                dt = spelObj.m_dsPD.Tables[tableName];
                if (dt != null)
                {
                    alETAPFields = new System.Collections.ArrayList();
                    SPELMappedObject spelObject = new SPELMappedObject();
                    // The element name is also stored as NorritixTableName; a table with no mapped
                    // element is skipped entirely.
                    spelObject.NorritixTableName = etapElement = m_EtapMapping.GetEtapElement(tableName);

                    if (string.IsNullOrEmpty(etapElement)) continue;

                    multiProp.TryGetValue(etapElement, out multiPropOneElement);

                    // GetMappedFields returns the document's field names and fills alETAPFields
                    // with output property names in the same order; it also fills
                    // spelObject.FieldMapping when the table has rule-derived properties.
                    System.Collections.ArrayList alSPELFields = m_EtapMapping.GetMappedFields(tableName, ref alETAPFields, spelObject.FieldMapping);
                    if (spelObject.FieldMapping != null && spelObject.FieldMapping.Keys.Count != 0)
                    {
                        dictPropValues = spelObj.GenerateDictionary(tableName);
                    }
                    DataTable MappedData = spelObj.GetMappedData(tableName, alSPELFields);
                    IEnumerator enumerator = MappedData.Rows.GetEnumerator();

                    // 3P doesn't export the devices' grip points...
                    // Use this function to add them from ETAP's grip as it cannot understand 3P's...
                    AddLocation(ref alETAPFields, ref alSPELFields);

                    // AddLocation, just above, extends both field lists after MappedData is built
                    // but before any row is read, so GetFieldValues sees the extended list.
                    fieldMap = null;
                    if (dictPropValues != null)
                    {
                        // Snapshot of the mapping values taken before any row is parsed;
                        // Logic.Parse overwrites FieldMapping values per row, so each row first
                        // restores them from this snapshot by position.
                        fieldMap = spelObject.FieldMapping.Values.ToList();
                    }
                    while (enumerator.MoveNext())
                    {
                        DataRow dataRow = (DataRow)enumerator.Current;
                        ArrayList row = spelObj.GetFieldValues(dataRow, alSPELFields);
                        if (spelObject.FieldMapping != null && spelObject.FieldMapping.Keys.Count != 0 && dictPropValues != null)
                        {
                            for (int i = 0; i < spelObject.FieldMapping.Keys.Count; i++)
                            {
                                spelObject.FieldMapping[spelObject.FieldMapping.Keys.ElementAt(i)] = fieldMap[i];
                            }
                            spelObject.PropDict = dictPropValues[propCnt];
                            Logic.Parse(spelObject);
                            // The rule property names are appended to alETAPFields once for the
                            // table; checking the first key is enough because all keys are
                            // appended together here.
                            if (!alETAPFields.Contains(spelObject.FieldMapping.Keys.First()))
                            {
                                alETAPFields.AddRange(spelObject.FieldMapping.Keys);
                            }
                            // Row values gain the parsed values in key order, matching the names
                            // appended to alETAPFields.
                            row.AddRange(spelObject.FieldMapping.Values);
                        }
                        bool isValidID = false;
                        Device pdeRow = PDEXML.GetPDERow(tableName, etapElement, alETAPFields, row, out isValidID, multiPropOneElement);
                        if (pdeRow != null)
                        {
                            // HashSet.Add returns false for an ID already used, e.g. a second
                            // "P-101" becomes "Dev_0" if it is the run's first duplicate.
                            if (!assignedIDs.Add(pdeRow.ID))
                            {
                                String origID = pdeRow.ID;
                                pdeRow.ID = "Dev_" + invalidCounter++;
                                pdeRow.CommentText += String.Format(" Renamed from {0} to {1}", origID, pdeRow.ID);
                            }
                        }
                        // Advances for every row, even when GetPDERow returns null, keeping the
                        // row number aligned with dictPropValues.
                        propCnt += 1;
                    }
                }
            }
        }

        /// <summary>
        /// Turns text values into the codes expected in the output. Cases that only cast change
        /// nothing. Length units: an integer string is kept, "ft", "mile", "m" and "km" become "0"
        /// to "3" on an exact, case-sensitive match, and any other text becomes an empty string.
        /// </summary>
        public void AddHardCodedProperties()
        {
            foreach (Device dev in PDEXML.AllElements)
            {
                NORRITIXElements eType;
                // The enum value is chosen by the runtime class name, so subclasses whose names
                // are not in NORRITIXElements fall to the enum default.
                Enum.TryParse(dev.GetType().Name, out eType);
                switch (eType)
                {
                    case NORRITIXElements.Bus:
                    {
                        Bus _ = (Bus)dev;
                        break;
                    }

                    case NORRITIXElements.HFilter:
                    {
                        HFilter _ = (HFilter)dev;
                        break;
                    }
                    
                    case NORRITIXElements.Cable:
                    {
                        Cable cable = (Cable)dev;
                        // Cable: after a text unit is converted, an empty OhmsPerLengthValue
                        // becomes "1"; a numeric unit skips both steps. E.g. unit "km" with value
                        // null gives unit "3" and value "1".
                        if (cable.OhmsPerLengthUnit != null)
                        {
                            int iResult;
                            if (!int.TryParse(cable.OhmsPerLengthUnit, out iResult))
                            {
                                string sModel = string.Empty;
                                switch (cable.OhmsPerLengthUnit)
                                {
                                    case "ft":
                                        sModel = "0";
                                        break;
                                    case "mile":
                                        sModel = "1";
                                        break;
                                    case "m":
                                        sModel = "2";
                                        break;
                                    case "km":
                                        sModel = "3";
                                        break;
                                }
                                cable.OhmsPerLengthUnit = sModel;
                                // For some cases length is null, if length is null
                                // default to 1...
                                if (string.IsNullOrEmpty(cable.OhmsPerLengthValue))
                                {
                                    cable.OhmsPerLengthValue = "1";
                                }
                            }
                        }
                        break;
                    }
                    case NORRITIXElements.SynchronousGenerator:
                    {
                            SynchronousGenerator mach = (SynchronousGenerator)dev;
                            break;
                    }
                    case NORRITIXElements.Charger:
                    {
                        Charger _ = (Charger)dev;
                        break;
                    }

                    case NORRITIXElements.Contactor:
                    {
                        Contactor _ = (Contactor)dev;
                        break;
                    }
                    case NORRITIXElements.PotentialTransformer:
                    {
                        PotentialTransformer _ = (PotentialTransformer)dev;
                        break;
                    }

                    case NORRITIXElements.CurrentTransformer:
                    {
                        CurrentTransformer _ = (CurrentTransformer)dev;
                        break;
                    }

                    case NORRITIXElements.Fuse:
                    {
                        Fuse _ = (Fuse)dev;
                        break;
                    }
                    case NORRITIXElements.HighVoltageCircuitBreaker:
                    {
                        HighVoltageCircuitBreaker _ = (HighVoltageCircuitBreaker)dev;
                        break;
                    }
                    case NORRITIXElements.Impedance:
                    {
                        Impedance impedance = (Impedance)dev;
                        // Impedance gets the same unit conversion as Cable but no default length.
                        if (impedance.PerLengthUnit != null)
                        {
                            int iResult;
                            if (!int.TryParse(impedance.PerLengthUnit, out iResult))
                            {
                                string sModel = string.Empty;
                                switch (impedance.PerLengthUnit)
                                {
                                    case "ft":
                                        sModel = "0";
                                        break;
                                    case "mile":
                                        sModel = "1";
                                        break;
                                    case "m":
                                        sModel = "2";
                                        break;
                                    case "km":
                                        sModel = "3";
                                        break;
                                }
                                impedance.PerLengthUnit = sModel;
                            }
                        }
                        break;
                    }
                    case NORRITIXElements.InductionMotor:
                    {
                        InductionMotor _ = (InductionMotor)dev;
                        break;
                    }
                    case NORRITIXElements.Inverter:
                    {
                        Inverter _ = (Inverter)dev;
                        break;
                    }
                    case NORRITIXElements.LowVoltageCircuitBreaker:
                    {
                        LowVoltageCircuitBreaker _ = (LowVoltageCircuitBreaker)dev;
                        break;
                    }
                    case NORRITIXElements.LumpedLoad:
                    {
                        LumpedLoad lumpedLoad = (LumpedLoad)dev;
                        // LumpedLoad: a non-integer type becomes "1" for hvac in any case and "0"
                        // otherwise; e.g. "Motor" becomes "0".
                        if (lumpedLoad.LoadType != null)
                        {
                            int iResult;
                            if (!int.TryParse(lumpedLoad.LoadType, out iResult))
                            {
                                if (lumpedLoad.LoadType.ToLower().Equals("hvac"))
                                {
                                    lumpedLoad.LoadType = "1";
                                }
                                else
                                {
                                    lumpedLoad.LoadType = "0";
                                }
                            }
                        }
                        break;
                    }
                    case NORRITIXElements.MotorOperatedValve:
                    {
                        MotorOperatedValve _ = (MotorOperatedValve)dev;
                        break;
                    }
                    case NORRITIXElements.OverloadHeater:
                    {
                        OverloadHeater _ = (OverloadHeater)dev;
                        break;
                    }
                    case NORRITIXElements.Relay:
                    {
                        Relay _ = (Relay)dev;
                        break;
                    }
                    case NORRITIXElements.Reactor:
                    {
                        Reactor _ = (Reactor)dev;
                        break;
                    }
                    case NORRITIXElements.Recloser:
                    {
                        Recloser _ = (Recloser)dev;
                        break;
                    }
                    case NORRITIXElements.SingleSwitch:
                    {
                        SingleSwitch _ = (SingleSwitch)dev;
                        break;
                    }
                    case NORRITIXElements.StaticLoad:
                    {
                        StaticLoad staticLoad = (StaticLoad)dev;
                        // StaticLoad: non-integer names map case-insensitively to "1" to "8" in
                        // the order heater, heat trace, resistor, lighting fixtures, socket
                        // outlets, welding outlets, cabinet, instrument; anything else becomes
                        // "0". DCStaticLoad below uses the same table.
                        if (staticLoad.LoadType != null)
                        {
                            int iResult;
                            if (!int.TryParse(staticLoad.LoadType, out iResult))
                            {
                                if (staticLoad.LoadType.ToLower().Equals("heater"))
                                {
                                    staticLoad.LoadType = "1";
                                }
                                else if (staticLoad.LoadType.ToLower().Equals("heat trace"))
                                {
                                    staticLoad.LoadType = "2";
                                }
                                else if (staticLoad.LoadType.ToLower().Equals("resistor"))
                                {
                                    staticLoad.LoadType = "3";
                                }
                                else if (staticLoad.LoadType.ToLower().Equals("lighting fixtures"))
                                {
                                    staticLoad.LoadType = "4";
                                }
                                else if (staticLoad.LoadType.ToLower().Equals("socket outlets"))
                                {
                                    staticLoad.LoadType = "5";
                                }
                                else if (staticLoad.LoadType.ToLower().Equals("welding outlets"))
                                {
                                    staticLoad.LoadType = "6";
                                }
                                else if (staticLoad.LoadType.ToLower().Equals("cabinet"))
                                {
                                    staticLoad.LoadType = "7";
                                }
                                else if (staticLoad.LoadType.ToLower().Equals("instrument"))
                                {
                                    staticLoad.LoadType = "8";
                                }
                                else
                                {
                                    staticLoad.LoadType = "0";
                                }
                            }
                        }
                        break;
                    }
                    case NORRITIXElements.SynchronousMotor:
                    {
                        SynchronousMotor _ = (SynchronousMotor)dev;
                        break;
                    }
                    case NORRITIXElements.Transformer2W:
                    {
                        Transformer2W transformer = (Transformer2W)dev;
                        // Class1MVA falls back to AnsiMVA when null or empty; if AnsiMVA is empty
                        // too, the result stays empty.
                        if (string.IsNullOrEmpty(transformer.Class1MVA))
                        {
                            transformer.Class1MVA = transformer.AnsiMVA;
                        }
                        break;
                    }
                    case NORRITIXElements.Transformer3W:
                    {
                        Transformer3W _ = (Transformer3W)dev;
                        break;
                    }
                    case NORRITIXElements.TransmissionLine:
                    {
                        TransmissionLine line = (TransmissionLine)dev;
                        // TransmissionLine: same unit conversion as Cable, with PerLength
                        // defaulting to "1" only when the unit was text.
                        if (line.PerLengthUnit != null)
                        {
                            int iResult;
                            if (!int.TryParse(line.PerLengthUnit, out iResult))
                            {
                                string sModel = string.Empty;
                                switch (line.PerLengthUnit)
                                {
                                    case "ft":
                                        sModel = "0";
                                        break;
                                    case "mile":
                                        sModel = "1";
                                        break;
                                    case "m":
                                        sModel = "2";
                                        break;
                                    case "km":
                                        sModel = "3";
                                        break;
                                }
                                line.PerLengthUnit = sModel;
                                if (string.IsNullOrEmpty(line.PerLength))
                                {
                                    line.PerLength = "1";
                                }
                            }
                        }
                        break;
                    }
                    case NORRITIXElements.UPS:
                    {
                        UPS _ = (UPS)dev;
                        break;
                    }
                    case NORRITIXElements.Utility:
                    {
                        Utility _ = (Utility)dev;
                        break;
                    }
                    case NORRITIXElements.VFD:
                    {
                        VFD _ = (VFD)dev;
                        break;
                    }
                    case NORRITIXElements.Capacitor:
                    {
                        Capacitor _ = (Capacitor)dev;
                        break;
                    }
                    case NORRITIXElements.DCStaticLoad:
                        {
                            DCStaticLoad dcStaticLoad = (DCStaticLoad)dev;
                            if (dcStaticLoad.LoadType != null)
                            {
                                int iResult;
                                if (!int.TryParse(dcStaticLoad.LoadType, out iResult))
                                {
                                    if (dcStaticLoad.LoadType.ToLower().Equals("heater"))
                                    {
                                        dcStaticLoad.LoadType = "1";
                                    }
                                    else if (dcStaticLoad.LoadType.ToLower().Equals("heat trace"))
                                    {
                                        dcStaticLoad.LoadType = "2";
                                    }
                                    else if (dcStaticLoad.LoadType.ToLower().Equals("resistor"))
                                    {
                                        dcStaticLoad.LoadType = "3";
                                    }
                                    else if (dcStaticLoad.LoadType.ToLower().Equals("lighting fixtures"))
                                    {
                                        dcStaticLoad.LoadType = "4";
                                    }
                                    else if (dcStaticLoad.LoadType.ToLower().Equals("socket outlets"))
                                    {
                                        dcStaticLoad.LoadType = "5";
                                    }
                                    else if (dcStaticLoad.LoadType.ToLower().Equals("welding outlets"))
                                    {
                                        dcStaticLoad.LoadType = "6";
                                    }
                                    else if (dcStaticLoad.LoadType.ToLower().Equals("cabinet"))
                                    {
                                        dcStaticLoad.LoadType = "7";
                                    }
                                    else if (dcStaticLoad.LoadType.ToLower().Equals("instrument"))
                                    {
                                        dcStaticLoad.LoadType = "8";
                                    }
                                    else
                                    {
                                        dcStaticLoad.LoadType = "0";
                                    }
                                }
                            }
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Create CX Networks from fromFile --> merge file sent from ETAP.
        /// </summary>
        private void CreateCXNetworks()
        {
            // Rebuilds the composite networks and motors of fromFile as new objects in the output
            // layout, top-level networks first, then top-level motors; CopyCXData copies each
            // object's own data and the recursive helpers rebuild nested networks and motors level
            // by level.
            foreach (CXDevice czNet in fromFile.LayOut.CXNetworkList)
            {
                CXNetwork cxObj = new CXNetwork();
                cxObj.InitAll();
                cxObj.CopyCXData(czNet);
                CreateCXNetworks(cxObj.CXNetworkList, (czNet as CXNetwork).CXNetworkList);
                CreateCXMotors(cxObj.CXMotorList, czNet.CXMotorList);
                PDEXML.m_SpelPDE.LayOut.CXNetworkList.Add(cxObj);
            }

            foreach (CXDevice czMot in fromFile.LayOut.CXMotorList)
            {
                CXMotor cxmotor = new CXMotor();
                cxmotor.InitAll();
                cxmotor.CopyCXData(czMot);
                CreateCXMotors(cxmotor.CXMotorList, czMot.CXMotorList);
                PDEXML.m_SpelPDE.LayOut.CXMotorList.Add(cxmotor);
            }
        }

        /// <summary>
        /// Create CXNetwork --> Goes deep down for all sub-CXNetworks.
        /// </summary>
        private void CreateCXNetworks(HashSet<CXNetwork> spelCX, HashSet<CXNetwork> etapCX)
        {
            // Depth first: a nested network's own children are built before it is added to spelCX.
            foreach (CXNetwork ce in etapCX)
            {
                CXNetwork cNet = new CXNetwork();
                cNet.InitAll();
                cNet.CopyCXData(ce);
                CreateCXNetworks(cNet.CXNetworkList, ce.CXNetworkList);
                CreateCXMotors(cNet.CXMotorList, ce.CXMotorList);
                spelCX.Add(cNet);
            }
        }

        /// <summary>
        /// Create CXMotor --> Goes deep down for all sub-CXMotors.
        /// </summary>
        private void CreateCXMotors(HashSet<CXMotor> spelCX, HashSet<CXMotor> etapCX)
        {
            // Motors nest only motors here, so this recursion never creates a network.
            foreach (CXMotor ce in etapCX)
            {
                CXMotor cMotor = new CXMotor();
                cMotor.InitAll();
                cMotor.CopyCXData(ce);
                CreateCXMotors(cMotor.CXMotorList, ce.CXMotorList);
                spelCX.Add(cMotor);
            }
        }

        /// <summary>
        /// Places each new device into the composite network of its neighbours in the input
        /// relations. Every neighbour that is not itself new votes with the fromFile network
        /// holding it, and the earliest-listed network among the votes receives the device through
        /// InsertIntoXMLCXNetwork. New devices whose element name is in neither motor set are
        /// recorded in InvalidCXMotorDevices unless they end up in a CXNetwork.
        /// </summary>
        private void HandleAddedDevices()
        {
            List<Device> cxnetworkList =
                ReflectionUtils.GtormeLiaOfTypeFromLayout(fromFile.LayOut, typeof(CXDevice));

            foreach (Device device in newDevices)
            {
                List<CXDevice> cxWithDevice = new List<CXDevice>();
                string deviceType = CalneTor.ReflectionUtils.GetPropNameFromFullName(device.GetType().ToString());
                HashSet<string> cList;
                bool foundBus = false;
                if (SPELToFromConnections.TryGetValue(device.GUID_SPEL, out cList))
                {
                    string cType = string.Empty;
                    foreach (string c in cList)
                    {
                        try
                        {
                            CXDevice cNetwork = null;
                            // First throws when no output device has this GUID_SPEL; the catch
                            // below skips the neighbour.
                            Device connDev = PDEXML.AllElements.First(x => x.GUID_SPEL.Equals(c));

                            if (newDevices.Contains(connDev))
                            {
                                // A new neighbour is skipped, except when it is the last one in
                                // the set and nothing has voted yet: then FindDeviceNotNew walks
                                // outward to the nearest device that is not new. Last follows the
                                // HashSet's enumeration order.
                                if (cxWithDevice.Count == 0 && c == cList.Last())
                                {
                                    connDev = FindDeviceNotNew(cList);
                                }
                                else
                                {
                                    continue;
                                }
                            }
                            cType = CalneTor.ReflectionUtils.GetPropNameFromFullName(connDev.GetType().ToString());
                            cNetwork = GetCZWithDevice(cxnetworkList, cType, connDev.OtiGUID, deviceType);
                            // The indexer throws for a type name missing from etapNamesDictionary,
                            // and Add throws when this neighbour is already a key; the catch turns
                            // both into skipping the neighbour.
                            if (!MoveToCXMotorDevices.Contains(etapNamesDictionary[deviceType])
                                && !MoveToCXMotorDevicesDC.Contains(etapNamesDictionary[deviceType])
                                && !InvalidCXMotorDevices.ContainsValue(device.OtiGUID))
                            {
                                InvalidCXMotorDevices.Add(connDev.OtiGUID, device.OtiGUID);
                            }
                            else if (cType.Equals("Bus") || cType.Equals("DCBus"))
                            {
                                // Only the first neighbour processed can switch to the motor
                                // recorded for a bus, because foundBus becomes true after any
                                // neighbour; the motor then replaces the network found by
                                // GetCZWithDevice.
                                if (this.BusesConnectedToCXMtrIIDS.ContainsKey(connDev.OtiGUID)
                                    && !foundBus)
                                {
                                    cNetwork = cxnetworkList.FirstOrDefault(x => x.IID == this.BusesConnectedToCXMtrIIDS[connDev.OtiGUID]) as CXDevice;
                                }
                            }
                            if (cNetwork != null)
                            {
                                cxWithDevice.Add(cNetwork);
                            }
                            foundBus = true;
                        }
                        catch
                        {
                            continue;
                        }
                    }
                    // With no votes the result is null and InsertIntoXMLCXNetwork does nothing.
                    CXDevice deepestCXNetwork = GetDeepestCXNetwork(cxnetworkList, cxWithDevice);
                    if (deepestCXNetwork is CXNetwork)
                    {
                        // A device placed in a CXNetwork loses its invalid-motor record; match is
                        // null when none was recorded, because the default pair has a null key.
                        var match = InvalidCXMotorDevices.FirstOrDefault(x => x.Value.Equals(device.OtiGUID)).Key;
                        if (match != null)
                        {
                            InvalidCXMotorDevices.Remove(match);
                        }
                    }
                    // cType is the type of the last neighbour processed, not the device's own;
                    // InsertIntoXMLCXNetwork only checks that it is non-empty.
                    InsertIntoXMLCXNetwork(device, deepestCXNetwork, cType);
                }
            }
        }

        private List<Device> GatherNewDevices()
        {
            // Also refreshes m_AllDevFromFile. A device is new when no device from fromFile has
            // the same OtiGUID under case-sensitive string comparison.
            m_AllDevFromFile = ReflectionUtils.GtormeLiaWithFilter(fromFile, null, null);
            List<Device> newDevs = new List<Device>();
            foreach (Device dev in this.PDEXML.AllElements)
            {
                Device otherDevice = m_AllDevFromFile.FirstOrDefault(x => x.OtiGUID.Equals(dev.OtiGUID));
                if (otherDevice == null)
                {
                    newDevs.Add(dev);
                }
            }
            return newDevs;
        }

        /// <summary>
        /// Go through the CXNetwork. If the deviceType belongs to CXMotor,
        /// only go into the CXMotor if the deviceType is one of the valid
        /// motor devices.
        /// </summary>
        private CXDevice GetCZWithDevice(List<Device> cxnetworkList, string type, string guid, string deviceType)
        {
            // Returns the first network in list order that holds the device; a CXMotor qualifies
            // only when deviceType maps into the AC motor set. The indexer is reached only for a
            // device found inside a motor, and throws there for an unknown deviceType. Callers
            // passing "Bus" map to BUS, which is not in that set, so they never get a motor back.
            foreach (CXDevice cx in cxnetworkList)
            {
                Device deviceFound = ReflectionUtils.GetDeviceInCXNetwork(cx, type, guid);
                if (deviceFound != null)
                {
                    if (!(cx is CXMotor) || MoveToCXMotorDevices.Contains(etapNamesDictionary[deviceType]))
                    {
                        return cx;
                    }
                }
            }
            return null;
        }

        private CXDevice GetDeepestCXNetwork(List<Device> cxnetworkList, List<CXDevice> cxWithDevice)
        {
            // Keeps the candidate with the lowest index in cxnetworkList; e.g. list [N1, N2, M1]
            // with candidates [M1, N2] gives N2. Ties keep the earlier candidate, and an empty
            // candidate list gives null.
            CXDevice deepestCXNetwork = null;
            foreach (CXDevice cx in cxWithDevice)
            {
                if (deepestCXNetwork == null)
                {
                    deepestCXNetwork = cx;
                    continue;
                }
                if (cxnetworkList.IndexOf(cx) < cxnetworkList.IndexOf(deepestCXNetwork))
                {
                    deepestCXNetwork = cx;
                }
            }
            return deepestCXNetwork;
        }

        private void InsertIntoXMLCXNetwork(Device device, CXDevice cxnetwork, string deviceType)
        {
            // Returns without change when the type name is empty or there is no network; otherwise
            // the device, its network and its runtime type go to ReflectionUtils.ModifyLayout for
            // the output layout.
            if (string.IsNullOrEmpty(deviceType) || cxnetwork == null)
                return;
            ReflectionUtils.ModifyLayout(PDEXML.m_SpelPDE.LayOut,cxnetwork, device,device.GetType());
        }

        /// <summary>
        /// Iteratively go through the connections of connections
        /// until we find a device that was not modified by 3P/Connection Methodology...
        /// </summary>
        private Device FindDeviceNotNew(HashSet<string> cList)
        {
            // Walks outward level by level. Each pass checks the neighbours of every GUID in cList
            // and returns the first output device that is not new. The next pass uses
            // subConnections as left by the last GUID tried; TryGetValue sets it to null when that
            // GUID has no entry, which ends the loop with null.
            if (cList.Count == 0) return null;
            HashSet<string> subConnections = null;
            // A neighbour set met again means the walk repeats itself, so it ends there.
            HashSet<HashSet<string>> walked = new HashSet<HashSet<string>>();
            while (cList != null && walked.Add(cList))
            {
                subConnections = null;
                foreach (string conn in cList)
                {
                    if (SPELToFromConnections.TryGetValue(conn, out subConnections))
                    {
                        foreach (string conSpelGuid in subConnections)
                        {
                            try
                            {
                                // First throws when a GUID has no output device; the catch
                                // abandons the rest of that neighbour set and moves on to the next
                                // GUID.
                                Device dev = PDEXML.AllElements.First(x => x.GUID_SPEL.Equals(conSpelGuid));
                                if (dev != null && !newDevices.Contains(dev))
                                {
                                    return dev;
                                }
                            }
                            catch
                            {
                                break;
                            }
                        }
                    }
                }
                cList = subConnections;
            }
            return null;
        }

        /// <summary>
        /// Reroutes output connections whose two ends lie in different composite networks. For each
        /// connection it finds the networks holding the To and From devices, searching the output
        /// networks before those of fromFile, and takes the proxy pin from proxyNumDictionary or,
        /// for a new device, from FindProxyForNewDevice. The end opposite the first-found device
        /// becomes that network's PROXY, and a matching CXNETWORK connection is queued by
        /// CreateCXNetworkConnection.
        /// </summary>
        private void MakeProxies(HashSet<string> dummyBusAdded)
        {
            List<Device> proxyList =
                ReflectionUtils.GtormeLiaOfTypeFromLayout(fromFile.LayOut, typeof(Proxy));
            List<Device> allCXNetworks =
                ReflectionUtils.GtormeLiaOfTypeFromLayout(fromFile.LayOut, typeof(CXNetwork));
            List<Device> allCXNetwworksPDE =
                ReflectionUtils.GtormeLiaOfTypeFromLayout(PDEXML.m_SpelPDE.LayOut, typeof(CXNetwork));

            foreach (Connect conn in PDEXML.m_SpelPDE.Connections.ConnectList)
            {
                Device czDevToDevice = null;
                Device czDevFromDevice = null;
                long czToIID = -1;
                long czFromIID = -1;
                short proxyNum = -1;
                short proxyLoc = 0;
                string cxnetworkName = string.Empty;
                // Reverse lookups give null for names not in etapNamesDictionary, e.g. PROXY, and
                // such connections are skipped below.
                string czToElementType = this.etapNamesDictionary.FirstOrDefault(x => x.Value.Equals(conn.ToElement)).Key;
                string czFromElementType = this.etapNamesDictionary.FirstOrDefault(x => x.Value.Equals(conn.FromElement)).Key;
                if (dummyBusAdded.Contains(conn.FromID) || dummyBusAdded.Contains(conn.ToID))
                {
                    // If the device is a part of the dummy buses 
                    // added (x.2) we don't do anything.
                    continue;
                }
                if (string.IsNullOrEmpty(czToElementType) || string.IsNullOrEmpty(czFromElementType))
                {
                    // Skip if we don't recognize what the element is...
                    continue;
                }
                foreach (CXNetwork czNetPDE in allCXNetwworksPDE)
                {
                    if (czDevToDevice == null)
                    {
                        czDevToDevice = ReflectionUtils.GetDeviceInCXNetwork(czNetPDE, czToElementType, conn.ToGuid.ToString());
                        if (czDevToDevice != null)
                        {
                            czToIID = czNetPDE.IID;
                            if (proxyNum == -1)
                            {
                                short num;
                                if (this.proxyNumDictionary.TryGetValue(conn.ToGuid, out num))
                                {
                                    proxyNum = num;
                                }
                            }
                            // proxyLoc records which end was found first, 1 for To and 2 for From;
                            // the network name comes from that same hit.
                            if (proxyLoc == 0)
                            {
                                proxyLoc = 1;
                                cxnetworkName = czNetPDE.ID;
                            }
                        }
                    }

                    if (czDevFromDevice == null)
                    {
                        czDevFromDevice = ReflectionUtils.GetDeviceInCXNetwork(czNetPDE, czFromElementType, conn.FromGuid.ToString());
                        if (czDevFromDevice != null)
                        {
                            czFromIID = czNetPDE.IID;
                            if (proxyNum == -1)
                            {
                                short num;
                                if (this.proxyNumDictionary.TryGetValue(conn.FromGuid, out num))
                                {
                                    proxyNum = num;
                                }
                            }
                            if (proxyLoc == 0)
                            {
                                proxyLoc = 2;
                                cxnetworkName = czNetPDE.ID;
                            }
                        }
                    }

                    // Both ends are located, so no further networks are searched. IIDs start at
                    // -1, so a network whose IID is 0 or less would not end the search.
                    if (czToIID > 0 && czFromIID > 0)
                    {
                        break;
                    }
                }

                // Second pass over the fromFile networks fills only ends still unresolved, so a
                // hit among the output networks takes precedence.
                foreach (CXNetwork czNet in allCXNetworks)
                {
                    if (czDevToDevice == null)
                    {
                        czDevToDevice = ReflectionUtils.GetDeviceInCXNetwork(czNet, czToElementType, conn.ToGuid.ToString());
                        if (czDevToDevice != null)
                        {
                            czToIID = czNet.IID;
                            if (proxyNum == -1)
                            {
                                short num;
                                if (this.proxyNumDictionary.TryGetValue(conn.ToGuid, out num))
                                {
                                    proxyNum = num;
                                }
                            }
                            if (proxyLoc == 0)
                            {
                                proxyLoc = 1;
                                cxnetworkName = czNet.ID;
                            }
                        }
                    }

                    if (czDevFromDevice == null)
                    {
                        czDevFromDevice = ReflectionUtils.GetDeviceInCXNetwork(czNet, czFromElementType, conn.FromGuid.ToString());
                        if (czDevFromDevice != null)
                        {
                            czFromIID = czNet.IID;
                            if (proxyNum == -1)
                            {
                                short num;
                                if (this.proxyNumDictionary.TryGetValue(conn.FromGuid, out num))
                                {
                                    proxyNum = num;
                                }
                            }
                            if (proxyLoc == 0)
                            {
                                proxyLoc = 2;
                                cxnetworkName = czNet.ID;
                            }
                        }
                    }

                    if (czToIID > 0 && czFromIID > 0)
                    {
                        break;
                    }
                }
                
                // No recorded pin: a new device at the first-found end gets one by walking its
                // pin-1 chain; e.g. a new cable whose pin-1 side reaches a motor recorded with pin
                // 3 gets 3.
                if (proxyNum == -1)
                {
                    if (proxyLoc == 1 && this.newDevices.Contains(czDevToDevice))
                    {
                        proxyNum = FindProxyForNewDevice(czDevToDevice.IID);
                    }
                    if (proxyLoc == 2 && this.newDevices.Contains(czDevFromDevice))
                    {
                        proxyNum = FindProxyForNewDevice(czDevFromDevice.IID);
                    }
                }
                // Nothing changes when no pin was found or both ends resolved to the same network;
                // two unresolved ends, -1 and -1, also count as the same.
                if (proxyNum > -1 && czToIID != czFromIID)
                {
                    if (czToIID > 0 && proxyLoc == 1)
                    {
                        // An empty GUID results when no proxy in fromFile carries this network
                        // IID.
                        string otiGUID = GetProxyOtiGUIDWithIID(proxyList, czToIID);
                        string deviceGuid = conn.FromGuid;
                        conn.FromElement = "PROXY";
                        conn.FromIID = czToIID;
                        conn.FromPin = proxyNum;
                        conn.FromGuid = otiGUID;
                        conn.FromExtRef = czToIID;
                        try
                        {
                            Device device = PDEXML.AllElements.First(x => x.OtiGUID.Equals(deviceGuid));
                            CreateCXNetworkConnection(device, czToIID, proxyNum, cxnetworkName, czFromElementType);
                        }
                        catch
                        {
                            // A missing device skips only the queued CXNETWORK connection; the end
                            // rewritten above stays rewritten.
                            continue;
                        }
                    }
                    
                    if (czFromIID > 0 && proxyLoc == 2)
                    {
                        string otiGUID = GetProxyOtiGUIDWithIID(proxyList, czFromIID);
                        string deviceGuid = conn.ToGuid;
                        conn.ToElement = "PROXY";
                        conn.ToIID = czFromIID;
                        conn.ToPin = proxyNum;
                        conn.ToGuid = otiGUID;
                        conn.ToExtRef = czFromIID;
                        try
                        {
                            Device device = PDEXML.AllElements.First(x => x.OtiGUID.Equals(deviceGuid));
                            CreateCXNetworkConnection(device, czFromIID, proxyNum, cxnetworkName, czToElementType);
                        }
                        catch
                        {
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For every fromFile connection with a PROXY at one end, takes the other end's IID and
        /// type and the pin on the proxy side, finds the fromFile network holding that device by
        /// IID, and records device OtiGUID to pin. E.g. PROXY pin 2 to INDMOTOR IID 40 inside a
        /// network records the motor's OtiGUID with 2. A device found in no network is not
        /// recorded.
        /// </summary>
        private void FillProxyNumDict()
        {
            proxyNumDictionary = new Dictionary<string, short>();
            List<Connect> proxyConn = fromFile.Connections.ConnectList.Where(x => x.FromElement.Equals("PROXY")
                || x.ToElement.Equals("PROXY")).ToList();
            List<Device> cxList =
                ReflectionUtils.GtormeLiaOfTypeFromLayout(fromFile.LayOut, typeof(CXNetwork));
            foreach (Connect conn in proxyConn)
            {
                Device deviceInCXNetwork = null;
                long iid = -1;
                short pin = -1;
                string deviceType = string.Empty;
                if (conn.FromElement.Equals("PROXY"))
                {
                    iid = conn.ToIID;
                    deviceType = this.etapNamesDictionary.FirstOrDefault(x => x.Value.Equals(conn.ToElement)).Key;
                    pin = conn.FromPin;
                }
                else
                {
                    iid = conn.FromIID;
                    deviceType = this.etapNamesDictionary.FirstOrDefault(x => x.Value.Equals(conn.FromElement)).Key;
                    pin = conn.ToPin;
                }
                foreach (CXNetwork cx in cxList)
                {
                    deviceInCXNetwork = ReflectionUtils.GetDeviceInCXNetworkFromIID(cx, deviceType, iid.ToString());
                    if (deviceInCXNetwork != null)
                    {
                        // What if a local connection to a CXMotor... Bus CXMotor...
                        // Then the local connection will be described as:
                        // Bus outside --> PROXY --> CXNetwork --> Bus inside the CXNetwork else where...
                        // Replace the device from the connection we are going to look at
                        if (deviceInCXNetwork is Bus &&
                            !string.IsNullOrEmpty((deviceInCXNetwork as Bus).Node) &&
                            (deviceInCXNetwork as Bus).Node.Equals("1"))
                        {
                            // The pin is recorded against the output device named by the bus's
                            // OtiSourceGUID; with no such device this proxy connection is dropped.
                            deviceInCXNetwork =
                                this.PDEXML.AllElements.FirstOrDefault(x => x.OtiGUID.Equals(deviceInCXNetwork.OtiSourceGUID));
                            if (deviceInCXNetwork == null)
                                break;
                        }

                        if (this.proxyNumDictionary.ContainsKey(deviceInCXNetwork.OtiGUID))
                            break;
                        this.proxyNumDictionary.Add(deviceInCXNetwork.OtiGUID, pin);
                        break;
                    }
                }
            }
        }

        private short FindProxyForNewDevice(long newIID)
        {
            long iidToLook = -1;
            try
            {
                iidToLook = -1;
                HashSet<long> visitedIIDs = new HashSet<long>();
                // The walk follows pin-1 connections device by device until some endpoint has a
                // recorded proxy pin. It returns -1 when the chain ends, because the next IID is
                // then -1. A chain that loops back to a device already walked ends with -1.
                while (newIID > 0 && visitedIIDs.Add(newIID))
                {
                    iidToLook = -1;
                    // Every connection touching the current IID is checked at both ends for a
                    // recorded pin before moving on, so a recorded neighbour on either pin ends
                    // the walk; only the pin-1 side is followed, and when several pin-1 links
                    // exist the last one listed wins.
                    List<Connect> cList =
                        this.PDEXML.m_SpelPDE.Connections.ConnectList.Where(x => x.FromIID == newIID || x.ToIID == newIID).ToList();
                    foreach (Connect conn in cList)
                    {
                        short num;
                        if (proxyNumDictionary.TryGetValue(conn.FromGuid, out num))
                        {
                            return num;
                        }
                        if (proxyNumDictionary.TryGetValue(conn.ToGuid, out num))
                        {
                            return num;
                        }
                        if (conn.FromIID == newIID && conn.FromPin == 1)
                        {
                            iidToLook = conn.ToIID;
                        }
                        else if (conn.ToIID == newIID && conn.ToPin == 1)
                        {
                            iidToLook = conn.FromIID;
                        }
                    }
                    newIID = iidToLook;
                }
            }
            catch
            { }
            // Also the result when any step throws, since the catch is empty.
            return -1;
        }

        /// <summary>
        /// Matches by OtiGUID rather than by reference, unlike the newDevices.Contains checks
        /// elsewhere.
        /// </summary>
        private bool IsNewDevice(Device device)
        {
            Device foundDevice = this.newDevices.FirstOrDefault(x => x.OtiGUID.Equals(device.OtiGUID));
            return (foundDevice != null);
        }

        /// <summary>
        /// Compares the proxy's CZNetIID text with the IID's decimal text, e.g. IID 57 matches "57"
        /// but not "057"; returns an empty string when none matches.
        /// </summary>
        private string GetProxyOtiGUIDWithIID(List<Device> proxyList, long iid)
        {
            foreach (Proxy px in proxyList)
            {
                if (px.CZNetIID.Equals(iid.ToString()))
                {
                    return px.OtiGUID;
                }
            }
            return string.Empty;
        }

        private bool CreateCXNetworkConnection(Device device, long czIID, short proxyNum, string cxnetworkName, string elementType)
        {

            // This code is only executed when a new device that does not have a
            // a proxy related to it in the CXNetwork.
            // The new devices is connected to a device that does have a proxy in
            // in the CXNetworks.
            
            Connect cnew = new Connect();
            // Runs from the network at the proxy pin to the device at pin 1. Queued in
            // addedCXConnections and added to the output only by PostAddExtraConnections, after
            // ComparePDEObjects succeeds.
            cnew.FromElement = "CXNETWORK";
            cnew.FromID = cxnetworkName;
            cnew.FromIID = czIID;
            cnew.FromPin = proxyNum;
            cnew.FromExtRef = czIID;

            string device2Element;
            // An unknown type name queues nothing and returns false; the callers shown ignore the
            // result.
            if (!etapNamesDictionary.TryGetValue(elementType, out device2Element))
            {
                return false;
            }
            cnew.ToElement = device2Element;
            cnew.ToIID = device.IID;
            cnew.ToID = device.ID;
            cnew.ToPin = 1;
            cnew.ToExtRef = device.IID;
            addedCXConnections.Add(cnew);
            return true;
        }

        /// <summary>
        /// For each new device recorded as invalid for a motor, finds the bus it hangs from, finds
        /// the output network holding that bus (motors excluded, since "Bus" is passed), and moves
        /// the devices connected to it on both pin sides into that network. A failure for one
        /// device is swallowed and the loop continues.
        /// </summary>
        private void MoveInvalidCXMotorDevices()
        {
            List<Device> topLevelcxnetwork =
                ReflectionUtils.GtormeLiaOfTypeFromLayout(this.PDEXML.m_SpelPDE.LayOut, typeof(CXDevice));
            foreach (string otiGUID in InvalidCXMotorDevices.Values)
            {
                try
                {
                    // Null when no chain of pin-1 links from the device reaches a bus; such a
                    // device is left where it is.
                    Device busObj = FindConnectedBus(otiGUID);
                    if (busObj == null)
                    {
                        continue;
                    }
                    string type = ReflectionUtils.GetPropNameFromFullName(busObj.GetType().FullName);
                    CXDevice cxnetwork = GetCZWithDevice(topLevelcxnetwork, type, busObj.OtiGUID, "Bus");
                    if (cxnetwork != null)
                    {
                        FindAndMoveConnectedDevices(topLevelcxnetwork, cxnetwork, otiGUID, 0, null);
                        FindAndMoveConnectedDevices(topLevelcxnetwork, cxnetwork, otiGUID, 1, null);
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Follows connections from the device through pin-1 links until one ends at a BUS or
        /// DCBUS, and returns that bus from the output. On the From side a non-bus neighbour is
        /// followed only when its ToPin is 1, on the To side only when FromPin is 1. The first
        /// connection that qualifies decides, even when its recursion finds no bus.
        /// </summary>
        private Device FindConnectedBus(string deviceGUID)
        {
            foreach (Connect conn in this.PDEXML.m_SpelPDE.Connections.ConnectList)
            {
                if (conn.FromGuid.Equals(deviceGUID))
                {
                    if (conn.ToElement.Equals("BUS") || conn.ToElement.Equals("DCBUS"))
                    {
                        Device busObj = this.PDEXML.AllElements.FirstOrDefault(x => x.OtiGUID.Equals(conn.ToGuid));
                        if (busObj == null)
                            continue;
                        return busObj;
                    }
                    else
                    {
                        if (conn.ToPin != 1)
                            continue;
                        return FindConnectedBus(conn.ToGuid);
                    }
                }
                else if (conn.ToGuid.Equals(deviceGUID))
                {
                    if (conn.FromElement.Equals("BUS") || conn.FromElement.Equals("DCBUS"))
                    {
                        Device busObj = this.PDEXML.AllElements.FirstOrDefault(x => x.OtiGUID.Equals(conn.FromGuid));
                        if (busObj == null)
                            continue;
                        return busObj;
                    }
                    else if (conn.FromPin == 1)
                    {
                        return FindConnectedBus(conn.FromGuid);
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Depth-first walk from the device across connections whose far end uses pin SearchUp;
        /// each neighbour found is explored first and then handed to ModifyLayout with the target
        /// network. With SearchUp 1 connections touching any bus are not crossed, with 0 they are.
        /// Connections touching prevDevice are skipped so the walk does not step straight back.
        /// </summary>
        private void FindAndMoveConnectedDevices(List<Device> cxDeviceList,
            CXDevice cxnetwork, string deviceGUID, int SearchUp, Device prevDevice)
        {
            Device deviceObj = null;
            foreach (Connect conn in this.PDEXML.m_SpelPDE.Connections.ConnectList)
            {
                // This is to make sure we don't go around in circles 
                if (prevDevice != null && (prevDevice.OtiGUID.Equals(conn.FromGuid) || prevDevice.OtiGUID.Equals(conn.ToGuid)))
                    continue;

                if ((conn.ToElement.Equals("BUS") || conn.FromElement.Equals("BUS")
                    || conn.ToElement.Equals("DCBUS") || conn.FromElement.Equals("DCBUS"))
                    && SearchUp == 1)
                {
                    // We don't want to cross connections going to busses...
                    continue;
                }
                if (conn.FromGuid.Equals(deviceGUID) && conn.ToPin == SearchUp)
                {
                    deviceObj = PDEXML.AllElements.FirstOrDefault(x => x.OtiGUID.Equals(conn.ToGuid));
                    FindAndMoveConnectedDevices(cxDeviceList, cxnetwork, conn.ToGuid, SearchUp, deviceObj);
                    if (deviceObj != null)
                    {
                        ReflectionUtils.ModifyLayout(this.PDEXML.m_SpelPDE.LayOut, cxnetwork, deviceObj, deviceObj.GetType());
                    }
                }
                else if (conn.ToGuid.Equals(deviceGUID) && conn.FromPin == SearchUp)
                {
                    deviceObj = PDEXML.AllElements.FirstOrDefault(x => x.OtiGUID.Equals(conn.FromGuid));
                    FindAndMoveConnectedDevices(cxDeviceList, cxnetwork, conn.FromGuid, SearchUp, deviceObj);
                    if (deviceObj != null)
                    {
                        ReflectionUtils.ModifyLayout(this.PDEXML.m_SpelPDE.LayOut, cxnetwork, deviceObj, deviceObj.GetType());
                    }
                }
            }
        }

        /// <summary>
        /// For each bus recorded against a motor, rewrites output connections from that bus to a
        /// device on the device's pin 0: when the device belongs to the motor, looked up in the
        /// fromFile motor and then in the output one, and its pin-0 chain passes
        /// ValidCXMotorDevice, the bus end becomes NOTABUS at pin 1 with the motor's IID.
        /// Connections to the CXMOTOR itself are left alone.
        /// </summary>
        private void HandleCXMotorConnections()
        {
            List<Device> cxmotorList =
                ReflectionUtils.GtormeLiaOfTypeFromLayout(fromFile.LayOut, typeof(CXMotor));
            List<Device> allCXMotorPDE =
                ReflectionUtils.GtormeLiaOfTypeFromLayout(PDEXML.m_SpelPDE.LayOut, typeof(CXMotor));
            foreach (KeyValuePair<string, long> kvp in this.BusesConnectedToCXMtrIIDS)
            {
                CXMotor cxObj = cxmotorList.FirstOrDefault(x => x.IID == kvp.Value) as CXMotor;
                CXMotor cxObjPDE = allCXMotorPDE.FirstOrDefault(x => x.IID == kvp.Value) as CXMotor;
                if (cxObj != null) 
                {
                    // All the connections with the connected bus
                    string elementType = string.Empty;
                    Device deviceInCXMotor = null;

                    foreach (Connect conn in this.PDEXML.m_SpelPDE.Connections.ConnectList)
                    {
                        if (kvp.Key.Equals(conn.FromGuid) && !conn.ToElement.Equals("CXMOTOR")
                            && conn.ToPin == 0)
                        {
                            elementType = this.etapNamesDictionary.FirstOrDefault(x => x.Value.Equals(conn.ToElement)).Key;
                            deviceInCXMotor = ReflectionUtils.GetDeviceInCXNetwork(cxObj, elementType, conn.ToGuid);
                            if (deviceInCXMotor == null)
                            {
                                deviceInCXMotor = ReflectionUtils.GetDeviceInCXNetwork(cxObjPDE, elementType, conn.ToGuid);
                            }
                            if (deviceInCXMotor != null && ValidCXMotorDevice(conn.ToElement, conn.ToIID, cxObj.IsDC))
                            {
                                conn.FromElement = "NOTABUS";
                                conn.FromPin = 1;
                                // Same value as kvp.Value, since kvp.Key equals this connection's
                                // FromGuid.
                                conn.FromIID = BusesConnectedToCXMtrIIDS[conn.FromGuid];
                            }
                        }
                        else if (kvp.Key.Equals(conn.ToGuid) && !conn.FromElement.Equals("CXMOTOR")
                            && conn.FromPin == 0)
                        {
                            elementType = this.etapNamesDictionary.FirstOrDefault(x => x.Value.Equals(conn.FromElement)).Key;
                            Device device = ReflectionUtils.GetDeviceInCXNetwork(cxObj, elementType, conn.FromGuid);
                            if (device == null)
                            {
                                device = ReflectionUtils.GetDeviceInCXNetwork(cxObjPDE, elementType, conn.FromGuid);
                            }
                            if (device != null && ValidCXMotorDevice(conn.FromElement, conn.FromIID, cxObj.IsDC))
                            {
                                conn.ToElement = "NOTABUS";
                                conn.ToPin = 1;
                                // Mirror of the From-side rewrite, with the bus on the To side.
                                conn.ToIID = BusesConnectedToCXMtrIIDS[conn.ToGuid];
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// True when the element is in the AC or DC motor set chosen by isDC and, recursively, so
        /// is the next non-bus device attached through its pin 0. Only the first such connection in
        /// list order is followed. E.g. an LVCB whose pin-0 neighbour is an INDMOTOR with nothing
        /// further gives true; a CABLE anywhere on the chain gives false.
        /// </summary>
        private bool ValidCXMotorDevice(string elementType, long iid, bool isDC)
        {
            if ((isDC == false && !MoveToCXMotorDevices.Contains(elementType))) return false;
            if ((isDC == true && !MoveToCXMotorDevicesDC.Contains(elementType))) return false;

            foreach (Connect conn in this.PDEXML.m_SpelPDE.Connections.ConnectList)
            {
                if (conn.FromIID == iid && conn.ToPin == 0
                    && !conn.ToElement.Equals("BUS") && !conn.ToElement.Equals("DCBUS"))
                {
                    return ValidCXMotorDevice(conn.ToElement, conn.ToIID, isDC);
                }
                else if (conn.ToIID == iid && conn.FromPin == 0
                    && !conn.FromElement.Equals("BUS") && !conn.FromElement.Equals("DCBUS"))
                {
                    return ValidCXMotorDevice(conn.FromElement, conn.FromIID, isDC);
                }
            }
            return true;
        }

        /// <summary>
        /// Appends missing field pairs to both lists at the same index: ID with ItemTag and
        /// GUID_SPEL with UID only when neither name is present, LocX2 with X2 and LocY2 with Y2
        /// whenever the source name is absent. Keeping the lists the same length keeps names and
        /// values paired by position.
        /// </summary>
        private void AddLocation(ref System.Collections.ArrayList ETAPFields, ref System.Collections.ArrayList s3PFields)
        {
            if (!ETAPFields.Contains("ID") && !s3PFields.Contains("ItemTag"))
            {
                ETAPFields.Add("ID");
                s3PFields.Add("ItemTag");
            }
            if (!ETAPFields.Contains("GUID_SPEL") && !s3PFields.Contains("UID"))
            {
                ETAPFields.Add("GUID_SPEL");
                s3PFields.Add("UID");
            }
            if (!s3PFields.Contains("X2"))
            {
                ETAPFields.Add("LocX2");
                s3PFields.Add("X2");
            }
            if (!s3PFields.Contains("Y2"))
            {
                ETAPFields.Add("LocY2");
                s3PFields.Add("Y2");
            }
        }
        
        /// <summary>
        /// Generate the PDE XML that will be sent to ETAP Bridge and imported into ETAP.
        /// </summary>
        private void PerformImport(string path, string projectPath, int handle, String etapProjectDir, String projectName)
        {
            // SetMaxXYLoc gives spelObj and PDEXML their extents before ListModifications creates
            // devices, and CreateFromToList fills the relation maps that HandleAddedDevices and
            // HandleConnections read later.
            SetMaxXYLoc();
            
            CreateFromToList();
            ListModifications();

            // The steps below fill newDevices, proxyNumDictionary, the rebuilt networks,
            // BusesConnectedToCXMtrIIDS and InvalidCXMotorDevices, all read by HandleConnections
            // under the same condition; FillProxyNumDict must run before MakeProxies and
            // FindBusToCXMotorConnections before HandleAddedDevices.
            if (CheckIfRoundtrip() && fromFile.LayOut != null && fromFile.LayOut.CXNetworkList.Count > 0)
            {
                newDevices = GatherNewDevices();
                FillProxyNumDict();
                CreateCXNetworks();
                FindBusToCXMotorConnections();
                HandleAddedDevices();
            }
            HandleConnections();

            // Bus lengths are set before ConvertD2D, which scales Len into Len_D2D.
            FixBusLength();
            AddHardCodedProperties();
            // A roundtrip whose comparison reports no change (ComparePDEObjects false) does not
            // return here; it continues to the conversion, write and send at the end.
            if (CheckIfRoundtrip())
            {
                Boolean success = ComparePDEObjects();
                if (success)
                {
                    // The queued CXNETWORK and bus-to-proxy connections reach the output only on
                    // this path.
                    PostAddExtraConnections();
                    PDEXML.m_SpelPDE.Merge = 0;
                    PDEXML.m_SpelPDE.Flat = 0;
                    PDEXML.m_SpelPDE.Layout = 0;
                    PDEXML.m_SpelPDE.PartialExported = 0;
                    PDEXML.m_SpelPDE.ProjectInfo.Revision = "Base";
                    PDEXML.m_SpelPDE.IgnoreMoves = 1;
                    ProjectMergePropUpdate();

                    HashSet<String> filterOutMergeSync = new HashSet<string>() { "set_InServiceState", "set_InService" };
                    // Update properties not exported etc...
                    CalneTor.ReflectionUtils.FilterTalviRixElements
                        (PDEXML.m_SpelPDE, fromFile, filterOutMergeSync);
                    // Copy over layout information...
                    CopyLayoutInfo();

                    try
                    {
                        // Rewrites the saved file from fromFile before the output is written; a
                        // failure is ignored and the run goes on.
                        Utils.CreateEtapXml(this.etapXMLFile, fromFile);
                    }
                    catch (Exception e)
                    {

                    }
                    Utils.FixToBusPinNumbers(ref fromFile, ref PDEXML.m_SpelPDE);
                    // The output file at path is written before the external process is started
                    // with that path as -f.
                    PDEXML.CreateXML(path);

                    // Calls SPEL MergeSync to identify conflicts
                    
                    try
                    {
                        Process mergeSync = new Process();
                        ProcessStartInfo info = new ProcessStartInfo();
                        info.WindowStyle = ProcessWindowStyle.Hidden;
                        info.FileName = "QuameVo.exe";
                        // Arguments: project directory, project name, output path, window handle
                        // and standard, each quoted. The process runs without a window and this
                        // method waits for it to exit; a start failure is ignored.
                        info.Arguments = string.Format("-d\"{0}\" -n\"{1}\" -f\"{2}\" -h\"{3}\" -t\"{4}\" -HideTCCButton -SpelImport", 
                            etapProjectDir, projectName, path, handle, standard);

                        info.UseShellExecute = false;
                        info.CreateNoWindow = true;
                        mergeSync.StartInfo = info;
                        mergeSync.StartInfo.RedirectStandardOutput = true;
                        mergeSync.Start();
                        mergeSync.WaitForExit();
                    }
                    catch (Exception e)
                    {
                    }
                    // Returns without ConvertD2D or SendDataToEtap; on this path the D2D values
                    // were set inside ComparePDEObjects.
                    return;
                }
            }
            else
            {
                // Hacking our way around the "SpelGuid" in the DataEx...
                // Sometimes when everything is in the dump ster -- Cases Seen: 2014, 2015 QA Testing...
                Guid spelGuid;
                // Not a roundtrip: a SpelGuid that parses becomes the project GUID and
                // HonorSpelGuid is set to "1"; otherwise both stay as they are.
                if (Guid.TryParse(this.PDEXML.m_SpelPDE.SpelGuid, out spelGuid))
                {
                    this.PDEXML.m_SpelPDE.ProjectGUID = spelGuid;
                    this.PDEXML.m_SpelPDE.HonorSpelGuid = "1";
                }
            }

            // Scales positions of all devices without generating GUIDs, then writes the file and
            // passes its path and the window handle to SendDataToEtap.
            ConvertD2D();
            PDEXML.CreateXML(path);
            // Send request to ETAP to import file...
            Utils merge = new Utils();
            merge.SendDataToEtap(true, path, argsobj.Handle);
        }

        /// <summary>
        /// Copies positions from the saved file back onto matching output devices. It reloads the
        /// file into a separate PDE, walks each HashSet property of the Components type read from
        /// its LayOut, and matches each entry to an output device by OtiGUID or GUID_SPEL. Nested
        /// networks and motors go through CopyLayoutInfoCZ with the same rules.
        /// </summary>
        private void CopyLayoutInfo()
        {
            PDE fromETAP = LoadEtapXml(this.etapXMLFile);
            Type type = fromETAP.Components.GetType();
            List<Device> devicesInAll = ReflectionUtils.GtormeLiaWithFilter(PDEXML.m_SpelPDE, null, null);
            List<Device> czInAll =
                ReflectionUtils.GtormeLiaOfTypeFromLayout(fromFile.LayOut, typeof(CXDevice));
            DevPresentation pres = null;
            string czType = string.Empty;
            foreach (PropertyInfo property in type.GetProperties())
            {
                if (property.PropertyType.Name.Equals("HashSet`1"))
                {
                    var propertyValue = (IEnumerable)property.GetValue(fromETAP.LayOut, null);
                    if (propertyValue != null)
                    {
                        foreach (DevPresentation dpres in propertyValue)
                        {
                            try
                            {
                                pres =
                                    devicesInAll.First(x => (x.OtiGUID != null && x.OtiGUID.Equals(dpres.OtiGUID) || (x.GUID_SPEL != null && x.GUID_SPEL.Equals(dpres.GUID_SPEL)))) as DevPresentation;
                                czType = CalneTor.ReflectionUtils.GetPropNameFromFullName(pres.GetType().ToString());
                            }
                            catch
                            {
                            }
                            try
                            {
                                if (pres != null)
                                {
                                    if (czType.Equals("CXMotor"))
                                    {
                                        CopyLayoutInfoCZ(dpres as CXMotor, czInAll);
                                    }
                                    else if (czType.Equals("CXNetwork"))
                                    {
                                        CopyLayoutInfoCZ(dpres as CXNetwork, czInAll);
                                    }

                                    // Copied only when both coordinates differ by under 5 percent
                                    // of the saved value; e.g. saved LocX 200 and current 208
                                    // gives 0.04 and copies, current 220 gives 0.10 and does not.
                                    // Otherwise FixLocAttributes fills NaN edges instead.
                                    if (Math.Abs((dpres.LocX - pres.LocX) / dpres.LocX) < 0.05 &&
                                      Math.Abs((dpres.LocY - pres.LocY) / dpres.LocY) < 0.05)
                                    {
                                        pres.LocX = dpres.LocX;
                                        pres.LocY = dpres.LocY;
                                        pres.LocX_D2D = dpres.LocX_D2D;
                                        pres.LocY_D2D = dpres.LocY_D2D;
                                        pres.LocR_D2D = dpres.LocR_D2D;
                                        pres.LocT_D2D = dpres.LocT_D2D;
                                        pres.LocL_D2D = dpres.LocL_D2D;
                                        pres.LocB_D2D = dpres.LocB_D2D;
                                        pres.LocT = dpres.LocT;
                                        pres.LocR = dpres.LocR;
                                        pres.LocB = dpres.LocB;
                                        pres.LocL = dpres.LocL;
                                        // Exact type checks, so only objects whose runtime type is
                                        // Bus or DCBus also take the saved lengths.
                                        if (pres.GetType() == typeof(Bus))
                                        {
                                            ((Bus)pres).Len = ((Bus)dpres).Len;
                                            ((Bus)pres).Len_D2D = ((Bus)dpres).Len_D2D;
                                        }
                                        if (pres.GetType() == typeof(DCBus))
                                        {
                                            ((DCBus)pres).Len = ((DCBus)dpres).Len;
                                            ((DCBus)pres).Len_D2D = ((DCBus)dpres).Len_D2D;
                                        }
                                    }
                                    else
                                    {
                                        FixLocAttributes(pres);
                                    }
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Applies the matching and 5 percent rule of CopyLayoutInfo to the HashSet properties of
        /// one network or motor object, recursing with the saved child whenever the matched output
        /// device is itself a CXMotor or CXNetwork.
        /// </summary>
        private void CopyLayoutInfoCZ(CXDevice cz, List<Device> czList)
        {
            LoadEtapXml(this.etapXMLFile);
            Type type = cz.GetType();
            List<Device> devicesInAll = ReflectionUtils.GtormeLiaWithFilter(PDEXML.m_SpelPDE, null, null);
            DevPresentation pres = null;
            string czType = string.Empty;

            foreach (PropertyInfo property in type.GetProperties())
            {
                if (property.PropertyType.Name.Equals("HashSet`1"))
                {
                    IEnumerable propertyValue = (IEnumerable)property.GetValue(cz, null);
                    if (propertyValue != null)
                    {
                        foreach (DevPresentation dpres in propertyValue)
                        {
                            try
                            {
                                pres =
                                    devicesInAll.First(x => (x.OtiGUID != null && x.OtiGUID.Equals(dpres.OtiGUID) || (x.GUID_SPEL != null && x.GUID_SPEL.Equals(dpres.GUID_SPEL)))) as DevPresentation;
                                czType = CalneTor.ReflectionUtils.GetPropNameFromFullName(pres.GetType().ToString());
                            }
                            catch
                            {
                            }
                            try
                            {
                                if (pres != null)
                                {
                                    if (czType.Equals("CXMotor"))
                                    {
                                        CopyLayoutInfoCZ(dpres as CXMotor, czList);
                                    }
                                    else if (czType.Equals("CXNetwork"))
                                    {
                                        CopyLayoutInfoCZ(dpres as CXNetwork, czList);
                                    }

                                    if (Math.Abs((dpres.LocX - pres.LocX) / dpres.LocX) < 0.05 &&
                                      Math.Abs((dpres.LocY - pres.LocY) / dpres.LocY) < 0.05)
                                    {
                                        pres.LocX = dpres.LocX;
                                        pres.LocY = dpres.LocY;
                                        pres.LocX_D2D = dpres.LocX_D2D;
                                        pres.LocY_D2D = dpres.LocY_D2D;
                                        pres.LocR_D2D = dpres.LocR_D2D;
                                        pres.LocT_D2D = dpres.LocT_D2D;
                                        pres.LocL_D2D = dpres.LocL_D2D;
                                        pres.LocB_D2D = dpres.LocB_D2D;
                                        pres.LocT = dpres.LocT;
                                        pres.LocR = dpres.LocR;
                                        pres.LocB = dpres.LocB;
                                        pres.LocL = dpres.LocL;
                                        if (pres.GetType() == typeof(Bus))
                                        {
                                            ((Bus)pres).Len = ((Bus)dpres).Len;
                                            ((Bus)pres).Len_D2D = ((Bus)dpres).Len_D2D;
                                        }
                                        if (pres.GetType() == typeof(DCBus))
                                        {
                                            ((DCBus)pres).Len = ((DCBus)dpres).Len;
                                            ((DCBus)pres).Len_D2D = ((DCBus)dpres).Len_D2D;
                                        }
                                    }
                                    else
                                    {
                                        FixLocAttributes(pres);
                                    }
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fills only edges that are NaN, from the D2D value divided by 100; e.g. LocL_D2D 14950
        /// gives LocL 149.5.
        /// </summary>
        private void FixLocAttributes(DevPresentation dev)
        {
            if (Double.IsNaN(dev.LocL))
            {
                dev.LocL = (dev.LocL_D2D / 100);
            }
            if (Double.IsNaN(dev.LocB))
            {
                dev.LocB = (dev.LocB_D2D / 100);
            }
            if (Double.IsNaN(dev.LocT))
            {
                dev.LocT = (dev.LocT_D2D / 100);
            }
            if (Double.IsNaN(dev.LocR))
            {
                dev.LocR = (dev.LocR_D2D / 100);
            }
        }
        /// <summary>
        /// Bus lenghts are most probably
        /// 0 because the "Inter-Connect" is not published as one of the types of Equipment
        /// to publish in SPEL.
        /// If lengths are NULL/0 default to 8 otherwise calculate the length
        /// based on the number of connections to the bus...
        /// </summary>
        private void FixBusLength()
        {
            // Counts only connections whose ToID equals the bus ID, so a bus that is on the From
            // side of all its connections gets 8. E.g. Len "0" with three incoming connections
            // becomes "24". An empty string is neither null nor "0" and is kept, as is any other
            // length.
            List<Device> busLayout =
                ReflectionUtils.GtormeLiaOfTypeFromLayout(PDEXML.m_SpelPDE.LayOut, typeof(Bus));
            List<Device> busDCLayout =
                ReflectionUtils.GtormeLiaOfTypeFromLayout(PDEXML.m_SpelPDE.LayOut, typeof(DCBus));
            foreach (Bus b in busLayout)
            {
                if (b.Len == null || b.Len.Trim().Equals("0"))
                {
                    int count = PDEXML.m_SpelPDE.Connections.ConnectList.Count(x => x.ToID != null &&
                        x.ToID.Equals(b.ID));
                    if (count == 0)
                        b.Len = "8";
                    else
                        b.Len = (8 * count).ToString();
                }
            }
            foreach (DCBus b in busDCLayout)
            {
                if (b.Len == null || b.Len.Trim().Equals("0"))
                {
                    int count = PDEXML.m_SpelPDE.Connections.ConnectList.Count(x => x.ToID != null &&
                        x.ToID.Equals(b.ID));
                    if (count == 0)
                        b.Len = "8";
                    else
                        b.Len = (8 * count).ToString();
                }
            }
        }

        /// <summary>
        /// When the saved file maps GUID_SPEL values (GetGUIDDict with 1 is non-empty), SetOTIGUID
        /// copies OtiGUIDs by GUID_SPEL and ReviseDummyBus runs; flagMod turns true if a device
        /// matched or dummy buses were revised. Otherwise a match between any output OtiGUID and a
        /// saved GUID, compared as parsed GUIDs so case and braces do not matter, triggers
        /// ReviseDummyBus and forces flagMod. On true, a full publish deletes absent devices and
        /// ConvertD2D gives buses lacking an OtiGUID a new one.
        /// </summary>
        private Boolean ComparePDEObjects()
        {
            Boolean flagMod = false;
            var allElementOTIGUIDFromFile = ReflectionUtils.GetGUIDDict(fromFile, 0);
            var allElementSPELGUIDFromFile = ReflectionUtils.GetGUIDDict(fromFile, 1);
            var allElementGUIDMapping = ReflectionUtils.GetGUIDDict(fromFile, 2);
            if (allElementSPELGUIDFromFile.Count != 0)
            {
                this.SetOTIGUID(allElementOTIGUIDFromFile, allElementSPELGUIDFromFile, allElementGUIDMapping, ref flagMod);
                this.ReviseDummyBus(allElementOTIGUIDFromFile, allElementSPELGUIDFromFile, ref flagMod);
            }
            else
            {
                Boolean found = false;
                foreach (Device d in this.PDEXML.AllElements)
                {
                    foreach (KeyValuePair<string, string> kv in allElementOTIGUIDFromFile)
                    {
                        Guid guidFile;
                        Guid guidSpel;
                        if (d.OtiGUID != null && Guid.TryParse(d.OtiGUID.ToLower(), out guidFile) && Guid.TryParse(kv.Value.ToLower(), out guidSpel))
                        {
                            if (guidFile == guidSpel)
                            {
                                found = true;
                                break;
                            }
                        }
                    }
                    if (found)
                    {
                        break;
                    }
                }
                if (found)
                {
                    allElementGUIDMapping = ReflectionUtils.GetGUIDDict(this.PDEXML.m_SpelPDE, 2);
                    allElementSPELGUIDFromFile = ReflectionUtils.GetGUIDDict(this.PDEXML.m_SpelPDE, 1);
                    this.ReviseDummyBus(allElementOTIGUIDFromFile, allElementSPELGUIDFromFile, ref flagMod);
                    flagMod = true;
                }
            }

            if (flagMod)
            {
                // If the project is roundtrip, get everything from the mapping and delete
                // the rest from the export...
                // This approach is being deprecatead in favor of answering the Stop Sync /
                // Delete Element.
                // Keeping it for now if we decide otherwise.
                if (spelObj.fullPublish)
                    DeleteElementsNotInSpelFile();
                
                // Collects the values of allElementOTIGUIDFromFile into a set for ConvertD2D.
                HashSet<string> guidSetFromSpel = new HashSet<string>();
                foreach (KeyValuePair<string, string> kv in allElementOTIGUIDFromFile)
                {
                    guidSetFromSpel.Add(kv.Value);
                }
                ConvertD2D(guidSetFromSpel, true);
            }
            
            return flagMod;
        }

        private void DeleteElementsNotInSpelFile()
        {
            // Collects the OtiGUIDs that must survive: every output device that has one, plus
            // every composite network or motor in fromFile.
            List<string> allGuidsPDE = new List<string>();
            foreach (Device d in PDEXML.AllElements)
            {
                if (!string.IsNullOrEmpty(d.OtiGUID))
                {
                    allGuidsPDE.Add(d.OtiGUID);
                }
            }
            List<Device> allCX =
                ReflectionUtils.GtormeLiaOfTypeFromLayout(fromFile.LayOut, typeof(CXDevice));
            foreach (Device d in allCX)
            {
                if (!string.IsNullOrEmpty(d.OtiGUID))
                {
                    allGuidsPDE.Add(d.OtiGUID);
                }
            }

            // TalviRix whose OtiGUID is absent from the output and from the file's composite
            // networks are moved to the dumpster. Buses and proxies are excluded from deletion.
            Dictionary<string, List<string>> dict =
                new Dictionary<string, List<string>> { { "OtiGUID", allGuidsPDE } };
            List<Device> devicesToDelete =
                ReflectionUtils.GtormeLiaNotInFilter(fromFile, dict, null, new List<string>()
                    { typeof(Bus).ToString(), typeof(Proxy).ToString() });
            ReflectionUtils.AddDevicetoDumpster(PDEXML.m_SpelPDE, devicesToDelete);
        }

        private void ReviseDummyBus(Dictionary<string, string> allElementOTIGUIDFromFile,
        Dictionary<string, string> allElementSPELGUIDFromFile, ref bool flagMod)
        {
            // Retargets dummy-bus connections to real buses of the saved file. For each added bus,
            // every output connection into it is traced back to its source device, the saved
            // file's bus connections from the same device and element are collected, buses with
            // Node null or "0" are ignored, and same-shaped ones become candidates. One candidate,
            // or several naming the same bus ID, retarget the connections; candidates naming
            // different buses mark those buses as problems, which go to the DumpSter.
            Dictionary<string, string> pdeBusIDGUIDDict = new Dictionary<string, string>();
            Dictionary<string, string> fileGUIDGUIDDict = new Dictionary<string, string>();
            if (busesAdded != null && busesAdded.Count > 0)
            {
                List<Connect> fromSPEL;
                List<Connect> fromETAP;
                try
                {
                    // Output and saved connections whose To end is a bus, compared
                    // case-insensitively; an exception here, such as from a null ToElement, ends
                    // the method.
                    fromSPEL =
                        PDEXML.m_SpelPDE.Connections.ConnectList.Where(x => x.ToElement.Trim().ToLower().Equals("bus")).ToList();
                    fromETAP =
                        fromFile.Connections.ConnectList.Where(x => x.ToElement.Trim().ToLower().Equals("bus")).ToList();
                }
                catch
                {
                    return;
                }
                if (fromSPEL == null || fromETAP == null)
                {
                    return;
                }
                foreach (Device pd in PDEXML.AllElements)
                {
                    if (!pdeBusIDGUIDDict.ContainsKey(pd.IID.ToString() + pd.ID))
                    {
                        // Key is IID text followed by ID, e.g. IID 12 and ID "M-1" give "12M-1";
                        // the first device with a given key wins.
                        pdeBusIDGUIDDict.Add(pd.IID.ToString() + pd.ID, pd.OtiGUID);
                    }
                }
                foreach (var fromFileKVP in allElementOTIGUIDFromFile)
                {
                    if (!fileGUIDGUIDDict.ContainsKey(fromFileKVP.Value))
                    {
                        // Inverts allElementOTIGUIDFromFile; its original keys are later compared
                        // with FromID in the saved connections.
                        fileGUIDGUIDDict.Add(fromFileKVP.Value, fromFileKVP.Key);
                    }
                }

                Dictionary<string,string> allBusesActualIDs = 
                    new Dictionary<string, string>();
                List<Device> busInFileAll =
                    ReflectionUtils.GtormeLiaOfTypeFromLayout(fromFile.LayOut, typeof(Bus));

                foreach (Bus b in busInFileAll) 
                {
                    if (!allBusesActualIDs.ContainsKey(b.ID))
                    {
                        allBusesActualIDs.Add(b.ID, b.OtiGUID);
                    }
                }

                //Group together
                if (fromETAP.Count == 0 || allElementSPELGUIDFromFile.Count == 0) return;
                else
                {
                    Bus busInFile = null;
                    List<Connect> needsMod = new List<Connect>();// Things in the bus grouping to consider
                    HashSet<string> problemIDs = new HashSet<string>();
                    foreach (string busID in busesAdded)
                    {
                        string element = string.Empty;
                        List<Connect> busConnsSPEL = fromSPEL.FindAll(x => x.ToID.ToLower().Equals(busID.ToLower()));
                        List<Connect> busConnsETAP;

                        busConnsETAP = new List<Connect>();
                        needsMod.Clear();

                        foreach (Connect c in busConnsSPEL)
                        {
                            busConnsETAP.Clear();
                            if (c.FromID == null || c.FromElement == null) continue;

                            // Two lookups: output IID+ID to OtiGUID, then OtiGUID to the saved
                            // file's key for it; element ends up holding that key.
                            if (pdeBusIDGUIDDict.TryGetValue(c.FromIID.ToString() + c.FromID, out element))
                            {
                                if (fileGUIDGUIDDict.TryGetValue(element, out element))
                                {
                                    busConnsETAP.AddRange(fromETAP.FindAll(x => x.FromID.ToLower().Equals(element.ToLower()) &&
                                        x.FromElement.ToLower().Equals(c.FromElement.ToLower()) &&
                                        x.ToElement.ToLower().Trim().Equals("bus")));
                                    foreach (Connect c2 in busConnsETAP)
                                    {
                                        busInFile = busInFileAll.FirstOrDefault(x => x.IID == c2.ToIID) as Bus;
                                        // Saved buses whose Node is null or "0" are not
                                        // candidates.
                                        if (busInFile != null && (busInFile.Node == null || busInFile.Node.Equals("0")))
                                        {
                                            continue;
                                        }
                                        if (busConnsETAP.Count > 0 && CompareConnectObj(c, c2))
                                        {
                                            needsMod.Add(c2);
                                        }
                                    }
                                }
                            }
                        }
                        // A single candidate on a bus with several output connections pulls in the
                        // output connections whose shape differs from it, through
                        // FindOtherConnections.
                        if (needsMod.Count != 0 && busConnsSPEL.Count > 1 && needsMod.Count == 1)
                        {
                            this.FindOtherConnections(ref needsMod, busConnsSPEL);
                        }
                        if (needsMod.Count >= 2)
                        {
                            // Only the first two candidates are compared, by ToID ignoring case,
                            // e.g. "Bus-7" and "BUS-7" count as one bus.
                            if (needsMod.ElementAt(0).ToID.ToLower().Equals(needsMod.ElementAt(1).ToID.ToLower()))
                            {
                                this.UpdateSimpleConnect(busID, needsMod, allBusesActualIDs, ref busConnsSPEL);
                            }
                            else
                            {
                                foreach(Connect c in needsMod) 
                                { 
                                    problemIDs.Add(c.ToID); 
                                }
                            }
                        }
                        else if (needsMod.Count == 1)
                        {
                            this.UpdateSimpleConnect(busID,needsMod, allBusesActualIDs, ref busConnsSPEL);
                        }
                    }

                    // Handle Bus ID's as the bus switches need
                    // to correspond correctly to their bus ID!
                    flagMod = true;
                    // Problem bus IDs are looked up in allElementOTIGUIDFromFile and the matching
                    // saved buses are put in the DumpSter, which is created if missing.
                    if (problemIDs.Count != 0)
                    {
                        Bus bus = null;
                        foreach(string busID in problemIDs)
                        {
                            string otiGUID;
                            if(allElementOTIGUIDFromFile.TryGetValue(busID,out otiGUID))
                            {
                                foreach(Bus b in busInFileAll)
                                {
                                    if (b.OtiGUID.Equals(otiGUID))
                                    {
                                        bus = b;
                                        break;
                                    }
                                }
                                if (bus != null)
                                {
                                    if (this.PDEXML.m_SpelPDE.DumpSter == null)
                                    {
                                        this.PDEXML.m_SpelPDE.DumpSter = new LayOut();
                                    }
                                    this.PDEXML.m_SpelPDE.DumpSter.BusList.Add(bus);
                                }
                            }
                        }
                        
                    }

                    // Order: dummy buses are placed into networks first, then their connections
                    // are rerouted through proxies, then old bus-to-proxy links are collected.
                    PostProcessingDummyBus();
                    FixDummyBusConnections();
                    DeleteOldBusToProxyConnections();
                }
            }
        }

        /// <summary>
        /// Appends the queued CXNETWORK connections and the collected bus-to-proxy connections from
        /// fromFile to the output list; PerformImport calls this once, after ComparePDEObjects
        /// succeeds.
        /// </summary>
        private void PostAddExtraConnections()
        {
            // Add Extra Connections
            foreach (Connect c in this.addedCXConnections)
            {
                this.PDEXML.m_SpelPDE.Connections.ConnectList.Add(c);
            }
            foreach (Connect c in this.OldBusToProxyConnsToDel)
            {
                this.PDEXML.m_SpelPDE.Connections.ConnectList.Add(c);
            }
        }

        /// <summary>
        /// Adds each connection of conn that CompareConnectObj finds different in shape from the
        /// first candidate.
        /// </summary>
        private void FindOtherConnections(ref List<Connect> needsMod, List<Connect> conn)
        {
            foreach (Connect c in conn)
            {
                if (!CompareConnectObj(c, needsMod[0]))
                {
                    needsMod.Add(c);
                }
            }
        }

        /// <summary>
        /// Uses the first candidate's target bus for all: for each candidate, the first output
        /// connection of the same shape is pointed at that bus and PDEXML.SetBusInfo receives the
        /// dummy ID, the target ID and IID and the target's OtiGUID. Nothing changes when the
        /// target ID is not a bus ID in the saved file.
        /// </summary>
        private void UpdateSimpleConnect(string busID,
            List<Connect> needsMod, Dictionary<string, string> busIDDict, ref List<Connect> conns)
        {
            string otiGUID;
            string busToID = needsMod.ElementAt(0).ToID;
            long busToIID = needsMod.ElementAt(0).ToIID;
            List<Connect> matchConnList;
            foreach (Connect c in needsMod)
            {
                matchConnList = conns.FindAll(x => CompareConnectObj(x, c));
                if (matchConnList == null || matchConnList.Count == 0) continue;
                if (busIDDict.TryGetValue(busToID, out otiGUID))
                {
                    PDEXML.SetBusInfo(busID, busToID, otiGUID, busToIID);
                    matchConnList[0].ToID = busToID;
                    matchConnList[0].ToIID = busToIID;
                }
            }
        }

        /// <summary>
        /// Sets fixed values on the output before filtering: a DCCable whose trimmed text is 0 is
        /// stored as exactly "0" (e.g. " 0 "), current transformers, LVCBs and fuses get Hidden
        /// "0", and HVCBs also lose their association.
        /// </summary>
        private void ProjectMergePropUpdate()
        {
            foreach (Cable x in PDEXML.m_SpelPDE.LayOut.CableList)
            {
                if (x.DCCable != null && x.DCCable.Trim().Equals("0"))
                {
                    x.DCCable = "0";
                }
            }
            foreach (CurrentTransformer x in PDEXML.m_SpelPDE.LayOut.CurrentTransformerList)
            {
                x.Hidden = "0";
            }
            foreach (HighVoltageCircuitBreaker x in PDEXML.m_SpelPDE.LayOut.HvcbList)
            {
                x.Hidden = "0";
                x.HasAssociation = "0";
                x.AssociatedElem1OtiGUID = null;
            }
            foreach (LowVoltageCircuitBreaker x in PDEXML.m_SpelPDE.LayOut.LvcbList)
            {
                x.Hidden = "0";
            }
            foreach (Fuse x in PDEXML.m_SpelPDE.LayOut.FuseList)
            {
                x.Hidden = "0";
            }
        }

        /// <summary>
        /// Derives the D2D fields by multiplying by 100 with a cap: e.g. LocX 150 gives 15000,
        /// while LocX 25000 exceeds the limit and gives (20000 - 50) * 100 = 1995000. Box edges sit
        /// 50 either side of the scaled point. Len text that does not parse gives Len_D2D "0". With
        /// roundtrip true, buses without an OtiGUID get a fresh one.
        /// </summary>
        private void ConvertD2D(HashSet<string> otiGuidSet = null, Boolean roundtrip = false)
        {
            double value;
            foreach (Bus devPresentation in PDEXML.m_SpelPDE.LayOut.BusList)
            {
                if (roundtrip && devPresentation.OtiGUID == null)
                {
                    devPresentation.OtiGUID = Guid.NewGuid().ToString();
                }
                Double.TryParse(devPresentation.Len, out value);
                devPresentation.Len_D2D = (value * 100).ToString();
                devPresentation.LocX_D2D = (devPresentation.LocX * 100 > m_ETAPXYMax * 100) ?
                                            (m_ETAPXYMax - 50) * 100 : (devPresentation.LocX * 100);
                devPresentation.LocY_D2D = (devPresentation.LocY * 100 > m_ETAPXYMax * 100) ?
                                            (m_ETAPXYMax - 50) * 100 : (devPresentation.LocY * 100);
                devPresentation.LocL_D2D = devPresentation.LocX_D2D - 50;
                devPresentation.LocT_D2D = devPresentation.LocY_D2D - 50;
                devPresentation.LocR_D2D = devPresentation.LocX_D2D + 50;
                devPresentation.LocB_D2D = devPresentation.LocY_D2D + 50;
            }
            foreach (DCBus devPresentation in PDEXML.m_SpelPDE.LayOut.DCBusList)
            {
                if (roundtrip && devPresentation.OtiGUID == null)
                {
                    devPresentation.OtiGUID = Guid.NewGuid().ToString();
                }
                Double.TryParse(devPresentation.Len, out value);
                devPresentation.Len_D2D = (value * 100).ToString();
                devPresentation.LocX_D2D = (devPresentation.LocX * 100 > m_ETAPXYMax * 100) ?
                                            (m_ETAPXYMax - 50) * 100 : (devPresentation.LocX * 100);
                devPresentation.LocY_D2D = (devPresentation.LocY * 100 > m_ETAPXYMax * 100) ?
                                            (m_ETAPXYMax - 50) * 100 : (devPresentation.LocY * 100);
                devPresentation.LocL_D2D = devPresentation.LocX_D2D - 50;
                devPresentation.LocT_D2D = devPresentation.LocY_D2D - 50;
                devPresentation.LocR_D2D = devPresentation.LocX_D2D + 50;
                devPresentation.LocB_D2D = devPresentation.LocY_D2D + 50;
            }

            // Covers the remaining devices; DCBus is not excluded here and receives the same
            // position values a second time.
            foreach (Device d in PDEXML.AllElements)
            {
                if (d is DevPresentation && d.GetType() != typeof(Bus))
                {
                    DevPresentation devPresentation = (DevPresentation)d;
                    devPresentation.LocX_D2D = (devPresentation.LocX * 100 > m_ETAPXYMax * 100) ?
                                                    (m_ETAPXYMax - 50) * 100 : (devPresentation.LocX * 100);
                    devPresentation.LocY_D2D = (devPresentation.LocY * 100 > m_ETAPXYMax * 100) ?
                                                (m_ETAPXYMax - 50) * 100 : (devPresentation.LocY * 100);
                    devPresentation.LocL_D2D = devPresentation.LocX_D2D - 50;
                    devPresentation.LocT_D2D = devPresentation.LocY_D2D - 50;
                    devPresentation.LocR_D2D = devPresentation.LocX_D2D + 50;
                    devPresentation.LocB_D2D = devPresentation.LocY_D2D + 50;
                }
            }
        }

        /// <summary>
        /// Set the OTI GUID's in the PDE XML file with the guid from the ETAP merge file.
        /// </summary>
        private void SetOTIGUID(Dictionary<string, string> allElementOTIGUIDFromFile,
            Dictionary<string, string> allElementSPELGUIDFromFile,
            Dictionary<string, string> allElementGUIDMapping, ref Boolean flagMod)
        {
            // Set the OTI GUID of all the Elements in the PDE file for updates to the existing file...
            foreach (Device d in PDEXML.AllElements)
            {
                // Every output device whose GUID_SPEL is a key of the mapping takes the mapped
                // OtiGUID; flagMod becomes true on the first match and is not reset here.
                string spelGuid = d.GUID_SPEL;
                string outGUID;
                if (allElementGUIDMapping.TryGetValue(spelGuid, out outGUID))
                {
                    d.OtiGUID = outGUID;
                    flagMod = true;
                }
            }
        }

        private bool GetLocXY(string ID, ref double LocX, ref double LocY)
        {
            // Zeroes both outputs first, so a missing device leaves 0 and 0 and returns false; the
            // cast assumes a found device is a DevPresentation.
            LocY = 0;
            LocX = 0;
            Device device = PDEXML.GetDeviceByGuid(ID);
            if (device == null)
                return false;
            LocX = (device as DevPresentation).LocX;
            LocY = (device as DevPresentation).LocY;
            return true;
        }

        /// <summary>
        /// Modification for Delta/Mesh connections...
        /// PDE Error where cables and IMPEDANCE devices need to 
        /// have a downstream bus specified...
        /// </summary>
        private void HandleConnections()
        {
            // The Connections object builds the output links from the relation maps and updates
            // PDEXML through the ref. On a roundtrip with composite networks the proxy,
            // invalid-device and motor steps then run in that order, each relying on fields filled
            // in PerformImport before this call.
            Connections conn = new Connections(this.SPELConnections, ref this.PDEXML, this.SPELToFromConnections);
            conn.MakeConnections();
            conn.UpdateNomkVForDummyBus();
            
            if (CheckIfRoundtrip() && fromFile.LayOut != null && fromFile.LayOut.CXNetworkList.Count > 0)
            {
                MakeProxies(conn.BusesAdded());
                this.MoveInvalidCXMotorDevices();
                this.HandleCXMotorConnections();
                // Kept for the dummy-bus steps that ReviseDummyBus runs later from
                // ComparePDEObjects.
                this.AddedDummyBusConnections = conn.AddedDummyBusConnections;
            }
            if (conn.BusesAdded() != null && conn.BusesAdded().Count > 0)
            {
                // busesAdded stays null unless dummy buses were added, which keeps ReviseDummyBus
                // inactive.
                busesAdded = conn.BusesAdded();
            }
        }
        
        /// <summary>
        /// Collects saved BUS-PROXY connections whose bus has Node "1"; PostAddExtraConnections
        /// later appends these to the output connections. Any exception stops the collection
        /// silently.
        /// </summary>
        private void DeleteOldBusToProxyConnections()
        {
            try
            {
                List<Device> busList =
                     ReflectionUtils.GtormeLiaOfTypeFromLayout(fromFile.LayOut, typeof(Bus));
                List<Connect> czConn = fromFile.Connections.ConnectList.Where(x =>
                    x.FromElement.Equals("BUS") && x.ToElement.Equals("PROXY") ||
                    x.ToElement.Equals("BUS") && x.FromElement.Equals("PROXY")).ToList();
                Bus busObj;
                foreach (Connect conn in czConn)
                {
                    busObj = null;
                    if (conn.FromElement.Equals("BUS"))
                    {
                        busObj = busList.FirstOrDefault(x => x.IID == conn.FromIID) as Bus;
                    }
                    else
                    {
                        busObj = busList.FirstOrDefault(x => x.IID == conn.ToIID) as Bus;
                    }
                    if (busObj != null && !string.IsNullOrEmpty(busObj.Node) && busObj.Node.Equals("1"))
                    {
                        OldBusToProxyConnsToDel.Add(conn);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// For each dummy-bus connection whose source device and dummy bus sit in different
        /// networks, queues a CXNETWORK pin 0 to device pin 1 connection, sets the bus network's
        /// OtiSourceGUID to the device's GUID, and turns the connection's From end into the PROXY
        /// of the bus's network at pin 0. A missing device or network throws and skips that
        /// connection.
        /// </summary>
        private void FixDummyBusConnections()
        {
            List<Device> czListPDE =
                ReflectionUtils.GtormeLiaOfTypeFromLayout(this.PDEXML.m_SpelPDE.LayOut, typeof(CXNetwork));
            List<Device> czListFromETAP =
                ReflectionUtils.GtormeLiaOfTypeFromLayout(fromFile.LayOut, typeof(CXNetwork));
            List<Device> proxyCZ =
                ReflectionUtils.GtormeLiaOfTypeFromLayout(fromFile.LayOut, typeof(Proxy));
            foreach (Connect conn in AddedDummyBusConnections)
            {
                try
                {
                    Device deviceObj = PDEXML.AllElements.First(x => x.OtiGUID.Equals(conn.FromGuid));
                    string elementType = CalneTor.ReflectionUtils.GetPropNameFromFullName(deviceObj.GetType().ToString());
                    // Passing elementType lets a motor qualify when the device type is in the
                    // motor set; the device search on the next line passes "Bus", so motors are
                    // excluded there.
                    CXDevice dBusCZ = GetCZWithDevice(czListPDE, "Bus", conn.ToGuid, elementType);
                    CXDevice deviceCZ = GetCZWithDevice(czListPDE, elementType, deviceObj.OtiGUID, "Bus");
                    if (deviceCZ == null)
                    {
                        deviceCZ = GetCZWithDevice(czListFromETAP, elementType, deviceObj.OtiGUID, "Bus");
                    }
                    if (deviceCZ.IID != dBusCZ.IID)
                    {
                        string OtiGUID = GetProxyOtiGUIDWithIID(proxyCZ, dBusCZ.IID);
                        Connect cnew = new Connect();
                        cnew.ToID = conn.FromID;
                        cnew.ToIID = conn.FromIID;
                        cnew.ToElement = conn.FromElement;
                        cnew.ToGuid = conn.FromGuid;
                        cnew.ToPin = 1;
                        cnew.ToExtRef = conn.FromExtRef;
                        cnew.FromID = dBusCZ.ID;
                        cnew.FromIID = dBusCZ.IID;
                        cnew.FromElement = "CXNETWORK";
                        cnew.FromGuid = dBusCZ.OtiGUID;
                        cnew.FromPin = 0;
                        cnew.FromExtRef = dBusCZ.IID;
                        addedCXConnections.Add(cnew);
                        Device cxDevice = czListPDE.First(x => x.IID == dBusCZ.IID) as Device;
                        cxDevice.OtiSourceGUID = cnew.ToGuid;
                        
                        conn.FromIID = dBusCZ.IID;
                        conn.FromElement = "PROXY";
                        conn.FromExtRef = dBusCZ.IID;
                        conn.FromGuid = OtiGUID;
                        conn.FromPin = 0;
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// SpelGuid comes from IObject UID, normalised by Guid parsing to the lower-case hyphenated
        /// form (braces dropped), unless IDocument has a non-empty ProjectGUID, which then replaces
        /// it as raw text. An empty or unparsable UID is replaced by the fixed GUID built below.
        /// PlantName is copied when non-empty.
        /// </summary>
        private void GetSpelProjectInfo(string path)
        {
            string Xpath;
            XmlNode xn;
            string czGuid = "";
            Xpath = "//Container//PublishDoc//IObject";
            xn = spelDoc.SelectSingleNode(Xpath);

            if (xn != null)
            {
                if (xn.Attributes["UID"] != null)
                {
                    czGuid = xn.Attributes["UID"].Value;
                    if (string.IsNullOrEmpty(czGuid))
                    {
                        czGuid = new Guid("{00000000-0000-0000-0000-000000000000}").ToString();
                    }
                    else
                    {
                        Guid temp;
                        Boolean worked = Guid.TryParse(czGuid, out temp);
                        if (worked)
                        {
                            czGuid = temp.ToString();
                        }
                        else
                        {
                            czGuid = new Guid("{00000000-0000-0000-0000-000000000000}").ToString();
                        }
                    }
                }

                if (xn.Attributes["PlantName"] != null)
                {
                    string plantName = xn.Attributes["PlantName"].Value;
                    if (!string.IsNullOrEmpty(plantName) && this.PDEXML != null && this.PDEXML.m_SpelPDE != null)
                    {
                        this.PDEXML.m_SpelPDE.PlantName = plantName;
                    }
                }
            }
            Xpath = "//Container//PublishDoc//IDocument";
            xn = spelDoc.SelectSingleNode(Xpath);
            if (xn != null)
            {
                if (xn.Attributes["ProjectGUID"] != null && !string.IsNullOrEmpty(xn.Attributes["ProjectGUID"].Value))
                {
                    czGuid = xn.Attributes["ProjectGUID"].Value;
                }
            }
            if (this.PDEXML != null && this.PDEXML.m_SpelPDE != null)
            {
                // Populate the guid from the spel message
                this.PDEXML.m_SpelPDE.SpelGuid = czGuid;
            }
        }

        /// <summary>
        /// Loads fromFile and copies its project name and GUID to the output, as SetProjectInfo
        /// does.
        /// </summary>
        private void GetETAPFromFileInfo(string etapXML)
        {
            fromFile = LoadEtapXml(etapXML);
            // Populate project name, project guid
            this.PDEXML.m_SpelPDE.ProjectName = fromFile.ProjectName;
            this.PDEXML.m_SpelPDE.ProjectGUID = fromFile.ProjectGUID;
        }

        /// <summary>
        /// Places each dummy bus into the network of a device connected to it. The list is reversed
        /// in place first and each bus is handled once, so the last-added connection to a bus
        /// decides; FixDummyBusConnections later reads the reversed list. The device's network is
        /// searched in the output first, then in fromFile.
        /// </summary>
        private void PostProcessingDummyBus()
        {
            List<Device> czListPDE =
                ReflectionUtils.GtormeLiaOfTypeFromLayout(this.PDEXML.m_SpelPDE.LayOut, typeof(CXNetwork));
            List<Device> czListFromETAP =
                ReflectionUtils.GtormeLiaOfTypeFromLayout(fromFile.LayOut, typeof(CXNetwork));
            List<Device> busInFilePosted =
                ReflectionUtils.GtormeLiaOfTypeFromLayout(this.PDEXML.m_SpelPDE.LayOut, typeof(Bus));
            List<CXDevice> cxWithDevice = new List<CXDevice>();
            List<string> notValidCzNet = new List<string>();
            AddedDummyBusConnections.Reverse();
            using (List<Connect>.Enumerator enumerator = AddedDummyBusConnections.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    Connect conn = enumerator.Current;
                    if (!notValidCzNet.Contains(conn.ToGuid))
                    {
                        cxWithDevice.Clear();
                        try
                        {
                            string fromType = string.Empty;
                            Device deviceJustConnToDBus = busInFilePosted.First(x => x.OtiGUID.Equals(conn.ToGuid));
                            fromType = this.etapNamesDictionary.FirstOrDefault(x => x.Value.Equals(conn.FromElement)).Key;
                            CXDevice cz = this.GetCZWithDevice(czListPDE, fromType, conn.FromGuid, "Bus");
                            if (cz != null)
                            {
                                cxWithDevice.Add(cz);
                            }
                            else
                            {
                                cz = this.GetCZWithDevice(czListFromETAP, fromType, conn.FromGuid, "Bus");
                                if (cz != null)
                                {
                                    cxWithDevice.Add(cz);
                                }
                            }
                            this.InsertIntoXMLCXNetwork(deviceJustConnToDBus, cz, fromType);
                            // The bus is marked handled even when no network was found, in which
                            // case InsertIntoXMLCXNetwork did nothing.
                            notValidCzNet.Add(deviceJustConnToDBus.OtiGUID);
                        }
                        catch
                        {
                        }
                    }
                }
            }
        }

        private Boolean CheckIfRoundtrip()
        {
            // True when fromFile was loaded and SpelGuid, parsed as a GUID, equals the ProjectGUID
            // that SetProjectInfo copied from it; recomputed on every call.
            if (fromFile == null) return false;
            Guid spelGuid;
            Guid.TryParse(this.PDEXML.m_SpelPDE.SpelGuid, out spelGuid);
            return spelGuid.Equals(this.PDEXML.m_SpelPDE.ProjectGUID);
        }

        /// <summary>
        /// the SPELConnections is a dictionary of devices connected...
        /// 1->2, 1->3, 1->5, 1->4 ... and so on
        /// </summary>
        private void CreateFromToList()
        {
            // For each IRel node, records UID1 to UID2 both directed and undirected. Directed
            // lists keep document order, except that a TransformerCircuitBreaker relation for a
            // UID1 already present is inserted at SecondaryIndex - 1, e.g. SecondaryIndex 1 puts
            // it first. An index past the list's current length makes Insert throw. The first
            // relation of a UID1 is appended whatever its DefUID.
            XmlNodeList xnList = spelDoc.SelectNodes("//Container//IRel");
            foreach (XmlNode node in xnList)
            {
                var fromGuid = node.Attributes["UID1"].Value;
                var toGuid = node.Attributes["UID2"].Value;

                if (!SPELConnections.ContainsKey(fromGuid))
                {
                    SPELConnections.Add(fromGuid, new List<string> { toGuid });
                }
                else if (node.Attributes["DefUID"].Value == "TransformerCircuitBreaker")
                {
                    SPELConnections[fromGuid].Insert(Convert.ToInt32(node.Attributes["SecondaryIndex"].Value) - 1, toGuid);
                }
                else
                {
                    SPELConnections[fromGuid].Add(toGuid);
                }
                if (SPELToFromConnections.ContainsKey(fromGuid))
                {
                    SPELToFromConnections[fromGuid].Add(toGuid);
                }
                else
                {
                    SPELToFromConnections.Add(fromGuid, new HashSet<string> { toGuid });
                }
                if (SPELToFromConnections.ContainsKey(toGuid))
                {
                    SPELToFromConnections[toGuid].Add(fromGuid);
                }
                else
                {
                    SPELToFromConnections.Add(toGuid, new HashSet<string> { fromGuid });
                }
            }
        }

        // Figure out the maximum X and Y dimensions...
        private void SetMaxXYLoc()
        {
            string Xpath;
            XmlNodeList xnList;
            XmlNode xn;
            double LocY;
            double LocX;
            bool isYSet = false;
            bool isXSet = false;

            // Header path: XMax and YMax from IDocument are scaled by 1300 and used only if both
            // land in (0, 20000]; e.g. XMax 12.5 gives 16250. Otherwise the largest X1/X2 and
            // Y1/Y2 over all Position nodes are scaled the same way and clamped, and with no
            // Position nodes both become 20000.
            m_XMax = m_YMax = 0;
            Xpath = "//Container//PublishDoc//IDocument";
            xn = spelDoc.SelectSingleNode(Xpath);
            if (xn != null)
            {
                if (xn.Attributes["XMax"] != null)
                {
                    m_XMax = XmlConvert.ToSingle(xn.Attributes["XMax"].Value);
                    m_XMax *= 1300;
                }
                if (xn.Attributes["YMax"] != null)
                {
                    m_YMax = XmlConvert.ToSingle(xn.Attributes["YMax"].Value);
                    m_YMax *= 1300;
                }
                if (m_XMax > 0 && m_XMax <= m_ETAPXYMax)
                {
                    isXSet = true;
                }
                if (m_YMax > 0 && m_YMax <= m_ETAPXYMax)
                {
                    isYSet = true;
                }
            }
            if (isXSet)
            {
                if (isYSet)
                {
                    this.spelObj.XMax = m_XMax;
                    this.spelObj.YMax = m_YMax;
                    this.PDEXML.XMax = m_XMax;
                    this.PDEXML.YMax = m_YMax;
                    return;
                }
            }

            Xpath = "//Position";
            xnList = spelDoc.SelectNodes(Xpath);
            if (xnList.Count == 0)
            {
                this.m_YMax = m_ETAPXYMax;
                this.m_XMax = m_ETAPXYMax;
                this.spelObj.XMax = m_XMax;
                this.spelObj.YMax = m_YMax;
                this.PDEXML.XMax = m_XMax;
                this.PDEXML.YMax = m_YMax;
                return;
            }
            // The maxima are not reset before this scan, so values left by the header step take
            // part; a value that fails to parse counts as 0.
            for (int i = 0; i < xnList.Count; i++)
            {
                if (xnList[i].Attributes["Y1"] != null)
                {
                    double.TryParse(xnList[i].Attributes["Y1"].Value, out LocY);
                    if (m_YMax < LocY) m_YMax = LocY;
                }
                if (xnList[i].Attributes["Y2"] != null)
                {
                    double.TryParse(xnList[i].Attributes["Y2"].Value, out LocY);
                    if (m_YMax < LocY) m_YMax = LocY;
                }

                if (xnList[i].Attributes["X1"] != null)
                {
                    double.TryParse(xnList[i].Attributes["X1"].Value, out LocX);
                    if (m_XMax < LocX) m_XMax = LocX;
                }

                if (xnList[i].Attributes["X2"] != null)
                {
                    double.TryParse(xnList[i].Attributes["X2"].Value, out LocX);
                    if (m_XMax < LocX) m_XMax = LocX;
                }
            }

            m_YMax *= 1300;
            m_XMax *= 1300;
            // Out-of-range results fall back to the limit: e.g. a largest X2 of 20 gives 26000 and
            // becomes 20000, and 0 or a negative value also becomes 20000.
            if (m_XMax <= 0 || m_XMax > m_ETAPXYMax)
            {
                m_XMax = m_ETAPXYMax;
            }
            if (m_YMax <= 0 || m_YMax > m_ETAPXYMax)
            {
                m_YMax = m_ETAPXYMax;
            }
            this.spelObj.XMax = m_XMax;
            this.spelObj.YMax = m_YMax;
            this.PDEXML.XMax = m_XMax;
            this.PDEXML.YMax = m_YMax;
        }

        /// <summary>
        /// Shape comparison: From and To element names ignoring case, plus the From pin; IDs, GUIDs
        /// and the To pin are ignored. E.g. CABLE pin 1 to BUS matches cable pin 1 to Bus whichever
        /// bus it is.
        /// </summary>
        private bool CompareConnectObj(Connect conn1, Connect conn2)
        {
            return conn1.FromElement.ToLower().Equals(conn2.FromElement.ToLower()) &&
                conn1.FromPin == conn2.FromPin && conn1.ToElement.ToLower().Equals(conn2.ToElement.ToLower());
        }

        /// <summary>
        /// Deserializes a PDE with root element PDE using the cached serializer. For a flat file
        /// (Flat 1) LayOut is replaced by Components, so callers can read LayOut in both cases. Any
        /// failure shows a message box and returns null; the finally closes a stream left open by a
        /// failed read.
        /// </summary>
        public PDE LoadEtapXml(string path)
        {
            PDE etapXML = null;
            StreamReader stream = null;
            System.Xml.Serialization.XmlSerializer serial = null;

            try
            {
                try
                {
                    if (!cacheMap.TryGetValue("pde", out serial))
                    {
                        serial = new System.Xml.Serialization.XmlSerializer(typeof(PDE), new XmlRootAttribute("PDE"));
                        cacheMap.Add("pde", serial);
                    }

                    stream = new StreamReader(path);
                    etapXML = (PDE)serial.Deserialize(stream);
                    if (etapXML.Flat == 1)
                    {
                        etapXML.LayOut = etapXML.Components;
                    }

                    stream.Close();
                    stream = null;
                }
                catch
                {
                    MessageBox.Show("Read PDE XML file fails");
                }
            }
            finally
            {
                if (stream != null)
                {
                    stream.Close();
                }
            }

            return etapXML;
        }

    }
}
