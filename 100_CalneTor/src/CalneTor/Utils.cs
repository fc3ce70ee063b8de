namespace CalneTor
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Windows.Forms;
    using System.Xml.Serialization;
    using TalviRix;

    /// <summary>
    /// PDE Class 
    /// </summary>
    public class Utils
    {
        #region Constants

        public const string UMMAPPINGFOLDER = @"\DataExRes\UniversalMapping\";
        public const string ALTERNATE_MAPPING_FILE_LOCATION = "{0}\\DataEx_{1}\\{2}_{1}.xml";

        #endregion

        #region Custom variable declarations
        /// <summary>
        /// Argument Object struct
        /// </summary>
        public class ArgsObj
        {
            
            /// <summary>
            /// Gets or sets etapProjectDir
            /// </summary>
            public string ETAPProjectDir;//exampleCopy

            /// <summary>
            /// Gets or sets projectName
            /// </summary>
            public string ProjectName;//ExampleCopy

            /// <summary>
            /// Gets or sets projectPath
            /// </summary>
            public string ProjectPath;

            /// <summary>
            /// Gets or sets projectPathAndName
            /// </summary>
            public string ProjectPathAndName;//E:\Projects\ETAP_320\ETAP_320\.EtaPDE\ExampleCopy_pde\ExampleCopy_pde.xml


            /// <summary>
            /// Gets or sets xMLFromPS
            /// </summary>
            public string XMLFromPS;//E:\Projects\ETAP_320\ETAP_320\.EtaPDE\Example_pde



            /// <summary>
            /// Gets or sets isNewProject
            /// </summary>
            public bool IsNewProject;//true

            /// <summary>
            /// Gets or sets eTAPProjectName
            /// </summary>
            public string ETAPProjectName;//Example

            /// <summary>
            /// Gets or sets handle
            /// </summary>
            public int Handle;//729558

            /// <summary>
            /// Gets or sets the module name
            /// </summary>
            public string ModuleName;//SmartPlant

            /// <summary>
            /// Gets or sets previousFileName
            /// </summary>
            public string previousFileName;//E:\Projects\ETAP_320\ETAP_320\.EtaPDE\Example_pde\Example_pde.xml

            /// <summary>
            /// Initializes a new instance of the <see cref="ArgsObj"/> class
            /// </summary>
            public ArgsObj()
            {
                this.ETAPProjectDir = string.Empty;
                this.ProjectName = string.Empty;
                this.ProjectPath = string.Empty;
                this.ProjectPathAndName = string.Empty;

                this.XMLFromPS = string.Empty;
                this.IsNewProject = true;
                this.previousFileName = string.Empty;

                this.ModuleName = string.Empty;
            }
        }

        /// <summary>
        /// Definition from etapPower.h
        /// 
        /// </summary>
        public struct COPYDATASTRUCT
        {
            /// <summary>
            /// Identifies the kind of message (import or layout)
            /// </summary>
            public IntPtr dwData;

            /// <summary>
            /// The number of bytes in the variable lpData
            /// </summary>
            public int cbData;

            /// <summary>
            /// pointer that contains the path name, data itself storage
            /// </summary>
            public IntPtr lpData;
        }
        /// <summary>
        /// Specify Typical Flag
        /// </summary>
        public enum TYPICAL_FLAG : int
        {
            /// <summary>
            /// TYPICAL_FLAG
            /// </summary>
            MFR_TYPICAL_DATA = 1,
            /// <summary>
            /// TYPICAL_FLAG
            /// </summary>
            MFR_TYPICAL_NP_DATA = 2,       // No Positive Sequence Data
            /// <summary>
            /// TYPICAL_FLAG
            /// </summary>
            MFR_TYPICAL_Z_DATA = 3,       // No Positive Sequence Data and No Inductance and Resistance (LRC)
            /// <summary>
            /// TYPICAL_FLAG
            /// </summary>
            MFR_TYPICAL_DATA_WITH_PASSED_LRC_DATA = 4,  // Typical Data with Passed LRC rating data
            /// <summary>
            /// TYPICAL_FLAG
            /// </summary>
            MFR_TYPICAL_Z_DATA_WITH_PASSED_LRC_DATA = 5,//No positive sequence data and inductance and resistance (LRC)
            MOTOR_CALC = 6,
            SYNC_MOTOR = 7,
        }




        /// <summary>
        /// Defines the WM_COPYDATA
        /// </summary>
        private const int WM_COPYDATA = 74;

        /// <summary>
        /// Defines the WM_OTI_PDEIMPORT
        /// </summary>
        private const int WM_OTI_PDEIMPORT = 3166;//msg from PDE to ETAP

        /// <summary>
        /// Defines the WM_OTI_PDE_LAYOUT
        /// </summary>
        private const int WM_OTI_PDE_LAYOUT = 3267;

        /// <summary>
        /// Defines the m_WinHandle
        /// </summary>
        private IntPtr m_WinHandle;

        #endregion

        #region MR MR R1

        /// <summary>
        /// A HashSet used to store a collection of operators in a ZedGraph function.
        /// </summary>
        public static HashSet<string> OperatorsList = new HashSet<string>()
        {
            "+",
            "-",
            "*",
            "/",
            "text",
            "variable",
            "pow",
            "sq",
            "sqrt",
            "root",
            "abs",
            "acos",
            "asin",
            "atan",
            "cos",
            "exp",
            "hypot",
            "inverse",
            "real",
            "imaginary",
            "ln",
            "log",
            "log10",
            "round",
            "sin",
            "tan"
        };

        public static readonly XmlSerializer serializer = new XmlSerializer(typeof(PDE), new XmlRootAttribute("PDE"));
        #endregion

        #region Methods

        /// <summary>
        /// The SendMessage function sends the specified message to a window or windows. It
        /// calls the window procedure for the specified window and does not return 
        /// until the window procedure has processed the message.
        /// </summary>
        /// <param name="hWnd">A handle to the window whose window procedure will receive the message.</param>
        /// <param name="Msg">The message to be sent.</param>
        /// <param name="wParam">Additional message-specific information.</param>
        /// <param name="lParam">Additional message-specific information.</param>
        /// <returns>The return value specifies the result of the message processing; it depends on the message sent.</returns>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr SendMessage(
           IntPtr hWnd,        // handle to destination window
           int Msg,    // message
           IntPtr
           wParam,     // first message parameter
           IntPtr
           lParam      // second message parameter
          );



        /// <summary>
        /// Process arguments
        /// </summary>
        /// <param name="pdeFolder">Is pde exchange folder</param>
        /// <returns>Returns an object</returns>
        public static Utils.ArgsObj ProcessArgs(String pdeFolder)
        {
            String[] args = Environment.GetCommandLineArgs();
            Utils.ArgsObj oArgs = new ArgsObj();

            foreach (String s in args)
            {
                if (s.Length > 2)
                {


                    if ((s.IndexOf("-d") == 0) || (s.IndexOf("-D") == 0))
                    {
                        oArgs.ETAPProjectDir = s.Substring(2);
                    }
                    else if ((s.IndexOf("-n") == 0) || (s.IndexOf("-N") == 0))
                    {
                        oArgs.ProjectName = s.Substring(2);
                    }
                    else if ((s.IndexOf("-x") == 0) || (s.IndexOf("-X") == 0))
                    {
                        oArgs.XMLFromPS = s.Substring(2);
                    }
                    else if ((s.IndexOf("-h") == 0) || (s.IndexOf("-H") == 0))
                    {
                        oArgs.Handle = System.Int32.Parse(s.Substring(2));
                    }
                    else if ((s.IndexOf("-m") == 0) || (s.IndexOf("-M") == 0))
                    {
                        oArgs.ModuleName = s.Substring(2);
                    }
                }
            }
            oArgs.ETAPProjectName = oArgs.ProjectName;
            oArgs.ProjectName = oArgs.ProjectName + "_pde";
            oArgs.ProjectPath = oArgs.ETAPProjectDir + "\\" + pdeFolder;
            oArgs.ProjectPathAndName = oArgs.ProjectPath + "\\" + oArgs.ProjectName + ".xml";

            oArgs.IsNewProject = (File.Exists(oArgs.ProjectPathAndName)) == true ? false : true;

            if (false == oArgs.IsNewProject)
            {
                oArgs.previousFileName = oArgs.ProjectPathAndName;
            }

            return oArgs;
        }


        /// <summary>
        /// Only one instance of ETAPDataEx is allowed at one time.
        /// </summary>
        /// <returns>Returns an object</returns>
        public static bool PrevInstance()
        {
            if (Process.GetProcessesByName(
              Process.GetCurrentProcess().ProcessName).GetUpperBound(0) > 0)
            {
                MessageBox.Show("ETAP Data Exchange is already running!", "ETAP Data Exchange", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// SendDataToETAP Handle Property
        /// </summary>
        public int WinHandle
        {
            get
            {
                return (m_WinHandle.ToInt32());
            }

            set
            {
                m_WinHandle = new IntPtr(value);
            }
        }

        /// <summary>
        /// Send Data File Path to ETAP and Exchange
        /// </summary>
        /// <param name="showMsg">Contains the message that is displayed in the MessageBox.</param>
        /// <param name="dataPath">Is the data file path</param>
        /// <param name="etapHandle">message window handle</param>
        /// <param name="getAutoLayoutXML">false=import;true=layout</param>
        public void SendDataToEtap(Boolean showMsg, String dataPath, int etapHandle, Boolean getAutoLayoutXML = false)
        {
            this.WinHandle = etapHandle;
            this.SendDataToEtap(showMsg, dataPath, getAutoLayoutXML);
        }


        /// <summary>
        /// Send Data File Path to ETAP and Exchange
        /// </summary>
        /// <param name="showMsg">Contains the message that is displayed in the MessageBox.</param>
        /// <param name="dataPath">Is the data file path</param>
        /// <param name="getAutoLayoutXML">false=import;true=layout</param>
        /// <returns>returns the status</returns>
        public bool SendDataToEtap(Boolean showMsg, String dataPath, Boolean getAutoLayoutXML = false)
        {
            COPYDATASTRUCT copyData;
            IntPtr pCopyData;

            if (!File.Exists(dataPath))
            {
                return false;
            }

            String path;

            path = "\"" + dataPath + "\"\0";
            byte[] data = Encoding.Default.GetBytes(path);

            IntPtr
               pBuffer = Marshal.AllocHGlobal(data.Length);
            Marshal.Copy(data, 0, pBuffer, data.Length);

            if (getAutoLayoutXML == true)
            {
                copyData.dwData = new IntPtr(CalneTor.Utils.WM_OTI_PDE_LAYOUT);
            }
            else
            {
                copyData.dwData = new IntPtr(CalneTor.Utils.WM_OTI_PDEIMPORT);
            }

            copyData.cbData = data.Length;
            copyData.lpData = new IntPtr(pBuffer.ToInt64());

            pCopyData = Marshal.AllocHGlobal(Marshal.SizeOf(copyData));

            Marshal.StructureToPtr(copyData, pCopyData, false);

            IntPtr iResult;

            iResult = CalneTor.Utils.SendMessage(this
              .m_WinHandle, CalneTor.Utils.WM_COPYDATA,
               (IntPtr)0, pCopyData);
            if (iResult.ToInt32() == 1)
            {
                if (showMsg)
                {
                    MessageBox.Show("Exchange successful.", "ETAP Data Exchange", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            return (iResult.ToInt32() == 1);
        }

        /// <summary>
        /// Check if the file exists. If yes, deserialize the file and populate the CalneTor.MultiSpeak field etapMapping.
        /// </summary>
        /// <param name="startupPath">Is the startup path</param>
        /// <param name="etapMapping">Contains the file MultiSpeak.xml.</param>
        /// <returns>Returns true if the file exists.</returns>
        public static bool IsMultiSpeakMapped(string startupPath, ref ETAPMapping etapMapping)
        {

            string pathString = startupPath + "\\DataExRes\\UniversalMapping\\MultiSPeak.xml";

            if (File.Exists(pathString))
            {
                XmlSerializer ser = new XmlSerializer(typeof(ETAPMapping));
                StreamReader mapReader = new StreamReader(pathString);

                etapMapping = (ETAPMapping)ser.Deserialize(mapReader);

            }
            else
            {
                etapMapping = null;
                return false;
            }


            return true;
        }

        /// <summary>
        /// Gets the default mapping.
        /// </summary>
        /// <param name="dbName">Is the db Name</param>
        /// <returns>returns the dictionary</returns>
        public static Dictionary<string, string> GetDefaultMappingDictionary(string dbName)
        {
            switch (dbName.ToLower())
            {
                case "smartplant": //this is lowercase
                    SmartPlantDefaultMapping smDM = new SmartPlantDefaultMapping();
                    return smDM.DefaultMappingDictionary();
                default:
                    return new Dictionary<string, string>();
            }
        }

        /// <summary>
        /// Load XML file from string path
        /// </summary>
        /// <param name="path">Is the path to the file.</param>
        /// <returns>Returns an Etap Object</returns>
        public static PDE LoadEtapXml(string path)
        {
            PDE oEtapPde = null;
            StreamReader sr = null;

            try
            {
                sr = new StreamReader(path);
                oEtapPde = (PDE)serializer.Deserialize(sr);
                if (oEtapPde.Flat == 1)
                {
                    oEtapPde.LayOut = oEtapPde.Components;
                }
                sr.Close();
                sr = null;
            }
            catch
            {
                MessageBox.Show("Read PDE XML file fails");
            }
            finally
            {
                if (null != sr)
                {
                    sr.Close();
                }
            }
            return oEtapPde;
        }

        /// <summary>
        /// Create an XML file from an object
        /// </summary>
        /// <param name="path">Is the path to the file.</param>
        /// <param name="pde">Is the PDE object</param>
        /// <returns>Returns true or false</returns>
        public static bool CreateEtapXml(string path, PDE pde)
        {


            try
            {
                path = Path.ChangeExtension(path, ".xml");
                var sw = new StreamWriter(path);
                var ns = new XmlSerializerNamespaces();
                ns.Add("", "");
                serializer.Serialize(sw, pde, ns);
                sw.Close();
                sw = null;
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Change the Flag for Typical Motor Data. PDE data typically has a flag of NULL
        /// </summary>
        /// <param name="pdeObj">Input E-tap PDE object</param>
        /// <param name="typicalFlag">Set the specified Flag for motors</param>
        public static void SetTypicalFlag(LayOut pdeObj, TYPICAL_FLAG typicalFlag)
        {

            foreach (var motorObj in pdeObj.IndMotorList)
            {
                motorObj.TypicalDataFlag = ((int)typicalFlag).ToString();
            }

            foreach (var motorObjSync in pdeObj.SyncMotorList)
            {
                motorObjSync.TypicalDataFlag = ((int)typicalFlag).ToString();
            }
        }

        /// <summary>
        /// Helper function for SetTypicalFlag.
        /// </summary>
        /// <param name="motors">Initial input motor</param>
        /// <param name="guid">unique GUID of motor</param>
        /// <returns>If matching motor is found, return the InductionMotor object,else returns null</returns>
        private static InductionMotor GetMotor(HashSet<InductionMotor> motors, String guid)
        {
            foreach (InductionMotor im in motors)
            {
                if (im.OtiGUID.Equals(guid))
                {
                    return im;
                }
            }
            return null;
        }

        /// <summary>
        /// Helper function for SetTypicalFlag.
        /// </summary>
        /// <param name="motors">Initial input motor</param>
        /// <param name="guid">unique GUID of motor</param>
        /// <returns>If matching motor is found, return the SynchronousMotor object,else returns null.</returns>
        private static SynchronousMotor GetMotor(HashSet<SynchronousMotor> motors, String guid)
        {
            foreach (SynchronousMotor im in motors)
            {
                if (im.OtiGUID.Equals(guid))
                {
                    return im;
                }
            }
            return null;
        }

        /// <summary>
        /// Helper function for SetTypicalFlag.
        /// </summary>
        /// <param name="motors">Initial input motor</param>
        /// <param name="guid">unique GUID of motor</param>
        /// <returns>If matching load is found, return the StaticLoad object,else returns null.</returns>
        private static StaticLoad GetMotor(HashSet<StaticLoad> motors, String guid)
        {
            foreach (StaticLoad im in motors)
            {
                if (im.OtiGUID.Equals(guid))
                {
                    return im;
                }
            }
            return null;
        }
        /// <summary>
        /// Gets the Motor
        /// </summary>
        /// <param name="motors">the motor variable</param>
        /// <param name="guid">a guid number</param>
        /// <returns>a Motor</returns>
        private static LumpedLoad GetMotor(HashSet<LumpedLoad> motors, String guid)
        {
            foreach (LumpedLoad im in motors)
            {
                if (im.OtiGUID.Equals(guid))
                {
                    return im;
                }
            }
            return null;
        }

        /// <summary>
        /// Sets the typical flag
        /// </summary>
        /// <param name="pdeObj">PDE object to be set</param>
        /// <param name="etapPDE">Etap's base knowledge</param>
        /// <param name="typicalFlag">Degree of transformation</param>
        /// <param name="connectDictionary">Information concerning connections</param>
        /// <param name="guidDict">Information concerning unique IDs</param>
        /// <param name="iidDictionary">Location information</param>
        public static void SetTypicalFlag(LayOut pdeObj, LayOut etapPDE, TYPICAL_FLAG typicalFlag, Dictionary<string, HashSet<Connect>> connectDictionary, SortedList<string, string> guidDict, SortedList<string, string> iidDictionary)
        {
            List<Device> r = ReflectionUtils.GtormeLiaOfTypeFromLayout(pdeObj, typeof(InductionMotor));
            int n = r.Count;
            for (int i = 0; i < n; i++)
            {
                InductionMotor mot = r[i] as InductionMotor;
                String guid = mot.OtiGUID;
                InductionMotor matMot = GetMotor(etapPDE.IndMotorList, guid);
                PELLATRAIndMtrCalc calc = new PELLATRAIndMtrCalc(ref mot);

                //get kv:1. guid->iid 2. connection info 3. guid and iid of bus 4. kv of bus
                string guidOfConnectedBus = GetGuidOfUpstreamBusKV(guid, connectDictionary, guidDict, iidDictionary);
                double kv = 0;
                if (!guidOfConnectedBus.Equals(""))
                {
                    kv = pdeObj.GetBusVoltage(guidOfConnectedBus);
                }
                if (null != matMot)
                {
                    calc.PerformMtrCalcRoundTrip(ref mot, matMot.HP,
                    matMot.KV, matMot.PF100, matMot.EFF100, matMot.IFL,
                    matMot.PF75, matMot.PF50, matMot.EFF75, matMot.EFF50, matMot.MVA);
                }
                else
                {
                    calc.PerformMtrCalc(kv);
                }
            }

            List<Device> s = ReflectionUtils.GtormeLiaOfTypeFromLayout(pdeObj, typeof(SynchronousMotor));
            n = s.Count;
            for (int i = 0; i < n; i++)
            {
                SynchronousMotor mot = s[i] as SynchronousMotor;
                String guid = mot.OtiGUID;
                SynchronousMotor matMot = GetMotor(etapPDE.SyncMotorList, guid);
                SyncMtrCalc calc = new SyncMtrCalc(ref mot);

                //get kv:1. guid->iid 2. connection info 3. guid and iid of bus 4. kv of bus
                string guidOfConnectedBus = GetGuidOfUpstreamBusKV(guid, connectDictionary, guidDict, iidDictionary);
                double kv = 0;
                if (!guidOfConnectedBus.Equals(""))
                {
                    kv = pdeObj.GetBusVoltage(guidOfConnectedBus);
                }
                if (null != matMot)
                {
                    calc.PerformMtrCalcRoundTrip(ref mot, matMot.HP,
                    matMot.KV, matMot.PF100, matMot.EFF100, matMot.IFL,
                    matMot.PFRated, matMot.PF75, matMot.PF50, matMot.EFF75, matMot.EFF50, matMot.MVA);
                }
                else
                {
                    calc.PerformMtrCalc(kv);
                }
            }

            List<Device> t = ReflectionUtils.GtormeLiaOfTypeFromLayout(pdeObj, typeof(StaticLoad));
            n = t.Count;
            for (int i = 0; i < n; i++)
            {
                StaticLoad mot = t[i] as StaticLoad;
                String guid = mot.OtiGUID;
                StaticLoad matMot = GetMotor(etapPDE.StaticLoadList, guid);
                StaticLoadCalc calc = new StaticLoadCalc(ref mot);

                //get kv:1. guid->iid 2. connection info 3. guid and iid of bus 4. kv of bus
                string guidOfConnectedBus = GetGuidOfUpstreamBusKV(guid, connectDictionary, guidDict, iidDictionary);
                double kv = 0;
                if (!guidOfConnectedBus.Equals(""))
                {
                    kv = pdeObj.GetBusVoltage(guidOfConnectedBus);
                }
                if (null != matMot)
                {
                    calc.PerformMtrCalcRoundTrip(ref mot, matMot.KV, matMot.KVA, matMot.KW, matMot.PF, matMot.Kvar, matMot.Amps);
                }
                else
                {
                    calc.PerformMtrCalc(kv);
                }
            }
            List<LumpedLoad> q = pdeObj.LumpedLoadList.ToList();
            n = q.Count;
            for (int i = 0; i < n; i++)
            {
                LumpedLoad mot = q[i] as LumpedLoad;
                String guid = mot.OtiGUID;
                LumpedLoad matMot = GetMotor(etapPDE.LumpedLoadList, guid);
                LumpedLoadCalc calc = new LumpedLoadCalc(ref mot);

                //get kv:1. guid->iid 2. connection info 3. guid and iid of bus 4. kv of bus
                string guidOfConnectedBus = GetGuidOfUpstreamBusKV(guid, connectDictionary, guidDict, iidDictionary);
                double kv = 0;
                if (!guidOfConnectedBus.Equals(""))
                {
                    kv = pdeObj.GetBusVoltage(guidOfConnectedBus);
                }
                if (null != matMot)
                {
                    calc.PerformMtrCalcRoundTrip(ref mot, matMot.KV, matMot.MVA, matMot.MW, matMot.PF, matMot.IFL);
                }
                else
                {
                    calc.PerformMtrCalc(kv);
                }
            }
        }

        /// <summary>
        /// Helper function for SetTypicalFlag. Follows the connections of a device to the upstream bus.
        /// </summary>
        /// <param name="mtrGuid">Ran by pdeObj and etapPDE during SetTypicalFlag. Contains the GUID of a specific motor.</param>
        /// <param name="connectDictionary">derived from GetONELineConnections</param>
        /// <param name="guidDict">gathered from ReflectionUtils.GetGUIDDict </param>
        /// <param name="iidDictionary">gathered from ReflectionUtils.GetIIDDict</param>
        /// <returns>Returns a string containing the GUIDs of the upstream bus. If unsucessful, returns an empty string.</returns>
        private static string GetGuidOfUpstreamBusKV(string mtrGuid, Dictionary<string, HashSet<Connect>> connectDictionary, SortedList<string, string> guidDict, SortedList<string, string> iidDictionary)
        {
            long startingIID = 0;
            if (!iidDictionary.ContainsKey(mtrGuid))
            {
                return "";
            }
            long.TryParse(iidDictionary[mtrGuid], out startingIID);

            if (connectDictionary.Count == 0)
            {
                return "";
            }
            HashSet<Connect> connectInfoList;
            int iterCount = 0;
            if (connectDictionary.TryGetValue(mtrGuid, out connectInfoList))
            {
                if (connectInfoList.Count == 1)
                {
                    Connect conInfo = connectInfoList.ToList()[0];
                    bool connHasBeenFound = false;
                    string selectedGUID = mtrGuid;
                    while (!connHasBeenFound && iterCount < 10)
                    {
                        iterCount++;
                        long startingPointIID = 0;
                        if (conInfo.FromIID != startingIID)
                        {
                            startingPointIID = conInfo.FromIID;
                            if (conInfo.FromElement == "BUS")
                            {
                                connHasBeenFound = true;
                            }
                            else
                            {
                                if (!guidDict.TryGetValue(conInfo.FromIID.ToString(), out selectedGUID))
                                {
                                    return "";
                                }
                            }
                        }
                        else if (conInfo.ToIID != startingIID)
                        {
                            startingPointIID = conInfo.ToIID;
                            if (conInfo.ToElement == "BUS")
                            {
                                connHasBeenFound = true;
                            }
                            else
                            {
                                if (!guidDict.TryGetValue(conInfo.ToIID.ToString(), out selectedGUID))
                                {
                                    return "";
                                }
                            }
                        }
                        if (connHasBeenFound && startingPointIID != 0)
                        {
                            return guidDict[startingPointIID.ToString()];
                        }
                        else if (connHasBeenFound)
                        {
                            return "";
                        }
                        if (connectDictionary.ContainsKey(selectedGUID))
                        {
                            connectInfoList = connectDictionary[selectedGUID];
                        }

                        if (connectInfoList.Count > 0)
                        {
                            conInfo = connectInfoList.ToList()[0];
                            startingIID = startingPointIID;
                        }
                        else
                        {
                            connHasBeenFound = true;
                        }
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// Match mapped To/From bus guids between a port layout and an ALA layout to the original To/From pin numbers
        /// </summary>
        /// <param name="fromFile">Output file with correct bus pin numbers from original file (LayOut)</param>
        /// <param name="toFile">Port/ALA with paired bus ID but incorrect To/From pin numbers (Components)</param>
        public static void FixToBusPinNumbers(ref PDE fromFile, ref PDE toFile)
        {
            if (null == fromFile)
            {
                return;
            }

            if (null == toFile)
            {
                return;
            }
            Dictionary<string, string> guidsToEtapIDs = ReflectionUtils.GetGUIDDict(fromFile, 0);
            Dictionary<string, string> ofGuidsToEtapIDs = ReflectionUtils.GetGUIDDict(toFile, 0);
            List<Connect> toBusInfos, fromBusInfos;
            try
            {
                toBusInfos = fromFile.Connections.ConnectList.Where(x => x.ToElement.ToLower().Equals("bus")).ToList();
                fromBusInfos = toFile.Connections.ConnectList.Where(x => x.ToElement.ToLower().Equals("bus")).ToList();
            }
            catch
            {
                return;
            }
            if (null != fromBusInfos && null != toBusInfos)
            {
                ReflectionUtils.GtormeLiaOfTypeFromLayout(toFile.LayOut, typeof(Bus));

                foreach (Connect conInfo in fromBusInfos)
                {
                    try
                    {
                        string bus = toFile.LayOut.BusList.Single(x => x.ID.Trim().Equals(conInfo.ToID.Trim())).OtiGUID;
                        string elem = ofGuidsToEtapIDs.Single(x => x.Key.Trim().Equals(conInfo.FromID.Trim())).Value;
                        bus = fromFile.LayOut.BusList.Single(x => x.OtiGUID.Trim().Equals(bus.Trim())).ID;
                        elem = guidsToEtapIDs.Single(x => x.Value.TrimEnd().Equals(elem.Trim())).Key;
                        var temp = fromFile.Connections.ConnectList.Single(x => x.FromID.Equals(elem) && x.ToID.Equals(bus));
                        if (null != temp)
                        {
                            conInfo.ToPin = temp.ToPin;
                        }
                    }
                    catch
                    {
                        continue;
                    }
                }
            }
        }

        /// <summary>
        /// Copy Mapping file to ETAP installed folder
        /// </summary>
        /// <param name="module">Module name</param>
        /// <param name="projectMappingFile">The path to where the mapping file will be placed.</param>
        /// <param name="etapDir">Is the ETAP directory</param>
        /// <returns>Returns true if successful. Returns false if there is an exception.</returns>
        public static bool CopyMappingFileToProjectFolder(string module, string projectMappingFile, string etapDir)
        {
            String mappingFileLoc = (AppDomain.CurrentDomain.BaseDirectory + string.Format("{0}{1}.xml", UMMAPPINGFOLDER, module));
            try
            {
                if (!Directory.Exists(Path.GetDirectoryName(projectMappingFile)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(projectMappingFile));
                }
                if (File.Exists(mappingFileLoc))
                {
                    System.IO.File.Copy(mappingFileLoc, projectMappingFile);
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
            return true;
        }


        /// <summary>
        /// Calls ETAP help
        /// </summary>
        /// <param name="hwnd">Help handle</param>
        /// <param name="dwData">Topic ID</param> 
        public static void ETAPHelp(IntPtr hwnd, ulong dwData)
        {
            String path = System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName;
            int index = path.LastIndexOf('\\');
            path = path.Substring(0, index + 1);
            string file = "DalviVan.chm";
            file = path + file;
            uint uCommand = (uint)15;
            uint hDataEx = (uint)dwData;
            HtmlHelp((int)hwnd, file, uCommand, hDataEx);

        }

        /// <summary>
        /// Call ETAP's UNC Help from Data Exchange
        /// </summary>
        /// <param name="hwnd">Window handle</param>
        /// <param name="file">File path</param>
        /// <param name="uCommand">Data structure/Command to be passed</param>
        /// <param name="dwData">Holder for any other info related to uCommand</param>
        /// <returns>Returns int</returns>
        [DllImport("hhctrl.ocx", EntryPoint = "HtmlHelpW", CharSet = CharSet.Unicode)]
        protected static extern int HtmlHelp(
         int hwnd,
         [MarshalAs(UnmanagedType.LPWStr)]
      String file,
         uint uCommand,
         uint dwData
         );

        #endregion

    }
    /// <summary>
    /// Specifies the base information necessary to map Data Exchange-paired symbols to 
    /// </summary>
    public class DefaultDBMapping
    {
        /// <summary>
        /// The dictionary holding the mapping between DataEx device's reflection and paired database's string literal for field names.
        /// </summary>
        protected Dictionary<string, string> dict;

        /// <summary>
        /// Default DefaultDBMapping constructor
        /// </summary>
        public DefaultDBMapping()
        {
            dict = new Dictionary<string, string>();
        }


        /// <summary>
        /// Getter for the dictionary of the default mapping between a reflection attribute to 
        /// </summary>
        /// <returns>Dictionary of mapped attribute names</returns>
        public Dictionary<string, string> DefaultMappingDictionary() { return dict; }

        /// <summary>
        /// Lets user add a standard mapping to his/her project.
        /// </summary>
        /// <param name="kvp">The default value we wish to add to our mapping mapping </param>
        public void AddMapping(KeyValuePair<string, string> kvp)
        {
            if (!dict.ContainsKey(kvp.Key))
            {
                dict.Add(kvp.Key, kvp.Value);
            }
        }
    }

    /// <summary>
    /// Default mapping for a project based upon 
    /// </summary>
    public class SmartPlantDefaultMapping : DefaultDBMapping
    {
        //default values for SP
        /// <summary>
        /// Initializes a new instance of the <see cref="SmartPlantDefaultMapping"/> class
        /// </summary>
        public SmartPlantDefaultMapping()
        {
            this.dict = new Dictionary<string, string>()
            {
                {"LocY","Y1"},
                {"LocX","X1"},
                {"GUID_SPEL","UID"},
                {"ID","ItemTag"},
                {"Cable Access","SP_CableAccess"},
                {"CabSize","ConductorSize"}
            };
        }
    }
}


[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0", IncludeInSchema=false)]
public enum ItemsChoiceType {
    fromNodeID,
    parentSectionID,
    sectionID,
    toNodeID,
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0", IncludeInSchema=false)]
public enum ItemsChoiceType1 {
    cut,
    elbow,
    jumper,
    mspOverCurrentDevice,
    mspSwitchingDevice,
    @switch,
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0", IncludeInSchema=false)]
public enum ItemsChoiceType2 {
    fromNodeID,
    parentSectionID,
    sectionID,
    toNodeID,
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0", IncludeInSchema=false)]
public enum ItemsChoiceType3 {
    fromNodeID,
    parentSectionID,
    sectionID,
    toNodeID,
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0", IncludeInSchema=false)]
public enum ItemsChoiceType4 {
    DSTinEffect,
    clockBackward,
    clockForward,
    configChanged,
    invalid,
    longInterval,
    manuallyEntered,
    manuallyModified,
    overflow,
    partialInterval,
    recorderStopped,
    testData,
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public enum OEStatus {
    VerifiedOpen,
    VerifiedBreak,
    VerifiedClosedNoPower,
    VerifiedClosedWithPower,
    TempOpen,
    TempBreak,
    TempClosed,
    NormalOrRestored,
    NoChange,
    Other,
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public enum RCDState
{
    Opened,
    Closed,
    Armed,
    Unknown,
    Enabled,
    Disabled,
}
