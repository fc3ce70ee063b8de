/*
 * Converts a parsed one-line power-system model file into component objects, connection records
 * and XML output. Assigning DbPropMappingFile makes m_EZPReader read the file and sets FBaseMVA.
 * PerformImport or PerformImportLib then builds one wrapper object per record in
 * m_ComponentToClass, with buses built first. They then run layout and connection passes and read
 * the TCC file named by DbTCCMappingFile. CreateEtapXml or CreateEtapXmlPD then writes the
 * gathered lists and tables to XML. The library path also shows a modal dialog whose save button
 * can trigger the layout, connection and TCC steps before the dialog closes, and a flag keeps
 * those passes from running twice.
 */
#region

using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using TormeLia;

using TELTERIX;

#endregion

namespace IxnoVex
{
    public partial class DataEx
    {
        public EZPVersion m_EZPVersion;

        /// <summary>
        /// When true, UpdateBus skips reading graphic location data and CreateEtapXml writes with
        /// the auto-layout writer instead of the positioned one.
        /// </summary>
        private bool m_IsAutoLayout;
        /// <summary>
        /// Added to every X result in GetBrareTecXY after scaling and before the upper clamp, so it
        /// moves the whole drawing sideways.
        /// </summary>
        private int m_LocXLoShiftAmount;
        /// <summary>
        /// Added to every Y result in GetBrareTecXY after scaling and before the upper clamp, so it
        /// moves the whole drawing up or down.
        /// </summary>
        private int m_LocYLoShiftAmount;

        /// <summary>
        /// Shared helper used for progress display, the project directory, device XML tags and the
        /// XML writers; the finalizer drops this reference.
        /// </summary>
        protected NortaNo m_GU;

        /// <summary>
        /// Source of every table read here (compHT, compPropHT, compRelayPropHT, prjInfoHT); its
        /// tables are only filled when DbPropMappingFile is set to an existing file.
        /// </summary>
        private EZPowerReader m_EZPReader;
        private Hashtable m_TalviRixHash; // mapping between the col to TalviRix class
        /// <summary>
        /// Names checked by UpdateBus; a bus name already in this list is replaced with the result
        /// of CreateNewName.
        /// </summary>
        private ArrayList m_UniqueName;
        private Hashtable m_DevPinsDev; // mapping between devices pin to associated device property map (e.g. Name from BrareTec Name)
        private Random random = new Random();

        public bool IsAutoLayout
        {
            get
            {
                return m_IsAutoLayout;
            }

            set
            {
                m_IsAutoLayout = value;
            }
        }

        public int LocXLoShiftAmount
        {
            get
            {
                return m_LocXLoShiftAmount;
            }

            set
            {
                m_LocXLoShiftAmount = value;
            }
        }

        public int LocYLoShiftAmount
        {
            get
            {
                return m_LocYLoShiftAmount;
            }

            set
            {
                m_LocYLoShiftAmount = value;
            }
        }

        private string m_DbPropMappingFile
        {
            get; set;
        }

        private string m_DbTCCMappingFile
        {
            get; set;
        }

        /// <summary>
        /// Setting this is what loads the model: ReadEZPFile runs on every assignment, so it must
        /// be set before either import method runs.
        /// </summary>
        public string DbPropMappingFile
        {
            get
            {
                return m_DbPropMappingFile;
            }

            set
            {
                m_DbPropMappingFile = value;
                ReadEZPFile(value);
            }
        }
        /// <summary>
        /// Only stored here; SetTCCToStart reads it at the end of each import and after a library
        /// save.
        /// </summary>
        public string DbTCCMappingFile
        {
            get
            {
                return m_DbTCCMappingFile;
            }

            set
            {
                m_DbTCCMappingFile = value;
            }
        }

        /// <summary>
        /// Set false by PerformImport and true by PerformImportLib before components are built, so
        /// it tells later code which import path is running.
        /// </summary>
        private bool m_bLibMap;
        public bool bLibMap
        {
            get
            {
                return m_bLibMap;
            }
        }

        /// <summary>
        /// Stays 0 unless the project header holds an entry containing the FBASEMVA marker with a
        /// value after the separator.
        /// </summary>
        public float FBaseMVA;

        /// <summary>
        /// Filled in by PerformImportLib as the project directory plus a fixed relative XML path;
        /// SaveLibMapping writes the protective device XML there.
        /// </summary>
        public string LibMappingFile = string.Empty;

        /// <summary>
        /// Replaced by the text built from the TCC file whenever ReadEZPTCCFile succeeds;
        /// CreateEtapXml passes it to the writer unchanged.
        /// </summary>
        public StringBuilder tccStringBuiler = new StringBuilder();

        /// <summary>
        /// Source and target coordinate ranges used by GetBrareTecXY; with the defaults both run
        /// from 0 to 20000.
        /// </summary>
        public int X_Lo_Ezp;
        public int X_Hi_Ezp = 20000;
        public int X_Lo_Etap;
        public int X_Hi_Etap = 20000;
        public int Y_Lo_Ezp;
        public int Y_Hi_Ezp = 20000;
        public int Y_Lo_Etap;
        public int Y_Hi_Etap = 20000;
        public int MaxEzpX;
        public int MaxEzpY;
        /// <summary>
        /// Parent record number mapped to the keys of buses that name it as parent; UpdateBus only
        /// appends to it and ClearHashtables does not empty it.
        /// </summary>
        private Dictionary<uint, List<string>> m_ParentIDDict = new Dictionary<uint, List<string>>();
        private Hashtable m_IDToParentHash = new Hashtable();
        private ArrayList m_BusProp;
        private ArrayList m_InductionMotorProp;
        private List<string> m_ComponentList;
        /// <summary>
        /// Record id (second pipe field of the key) mapped to its wrapper object; Hashtable.Add
        /// throws on a repeated id, and this table feeds TCC conversion, the dialog and the XML
        /// writers.
        /// </summary>
        private Hashtable m_ComponentToClass;
        private Hashtable m_CTCompToClass;

        /// <summary>
        /// These three tables are filled only by ReadProtDevs and are handed to the
        /// ProtectiveDevices dialog.
        /// </summary>
        private Hashtable m_Fuses;
        private Hashtable m_LVCBs;
        private Hashtable m_Relays;

        private StringBuilder m_Componentsb;
        /// <summary>
        /// Receives one ETConnect per bus from UpdateBus so the connection passes have a record for
        /// each bus.
        /// </summary>
        private ArrayList m_ConnectionList;
        private List<string> m_ConnectionXmlList;
        private Hashtable m_CompPins;
        private List<EZPTcc> ezpTCCs = new List<EZPTcc>();
        // Stores the bus and bus EtapDevice
        private SortedDictionary<string, ETBUS> busList = new SortedDictionary<string, ETBUS>();
        // User result Decision
        public OKCancel Result = OKCancel.CANCEL;
        // Stores FuseNumber and location map
        private Hashtable commonCTLoc = new Hashtable();

        private Dictionary<string, int> ItemsOnBus = new Dictionary<string, int>();
        protected ETDevLocator m_DevLoc;
        /// <summary>
        /// Only being called when PerformImportLibrary is called
        /// </summary>
        private bool connectionsHandled;
        /// <summary>
        /// Holds all the Common CT information
        /// </summary>
        private List<object> orderCommonCT = new List<object>();
        /// <summary>
        /// Holds all the search needs to be do for the Common CT
        /// </summary>
        private Dictionary<object, Dictionary<object, List<string>>> commonCT = new Dictionary<object, Dictionary<object, List<string>>>();

        /// <summary>
        /// Creates every per-import table empty; m_EZPReader has no data until DbPropMappingFile is
        /// assigned.
        /// </summary>
        public DataEx(NortaNo m_ETGenUtil)
        {
            m_GU = m_ETGenUtil;

            m_EZPReader = new EZPowerReader();
            m_TalviRixHash = new Hashtable();
            m_UniqueName = new ArrayList();

            m_BusProp = new ArrayList();
            m_InductionMotorProp = new ArrayList();
            m_ComponentList = new List<string>();
            m_ConnectionList = new ArrayList();

            m_Componentsb = new StringBuilder();

            m_ConnectionXmlList = new List<string>();
            m_CompPins = new Hashtable();

            m_DevPinsDev = new Hashtable();
            m_ComponentToClass = new Hashtable();
            m_CTCompToClass = new Hashtable();

            m_Fuses = new Hashtable();
            m_LVCBs = new Hashtable();
            m_Relays = new Hashtable();
            connectionsHandled = false;
        }
        /// <summary>
        /// Runs on the finalizer thread, so the reader is disposed only when this object is
        /// collected, not when an import ends.
        /// </summary>
        ~DataEx()
        {
            m_EZPReader.Dispose();
            m_GU = null;
        }
        /// <summary>
        /// Reads EZP File.
        /// </summary>
        /// <param name="filePath">EZP File Path</param>
        private void ReadEZPFile(string filePath)
        {
            // A null or empty path leaves the reader and FBaseMVA as they were, and so does a path
            // that does not exist.
            if (filePath == null)
            {
                return;
            }
            if (filePath == string.Empty)
            {
                return;
            }
            if (CheckFileExist(filePath))
            {
                m_EZPReader.ReadFile(filePath);
                // The header is only read right after a successful file read, so FBaseMVA reflects
                // the most recently loaded file.
                SetPrjHeader();
            }
        }
        /// <summary>
        /// Provides the FBaseMVA value for reference.
        /// </summary>
        private void SetPrjHeader()
        {
            // Scans the header entries for the first value containing the FBASEMVA marker; for a
            // value such as "FBASEMVA=x" the split yields two parts and the second is converted.
            if (m_EZPReader.prjInfoHT.Count > 0)
            {
                foreach (DictionaryEntry item in m_EZPReader.prjInfoHT)
                {
                    if (item.Value != null && item.Value.ToString().ContainsCaseInsensitive(IxnoVex.Helper.FBASEMVA))
                    {
                        // Split on the equals separator; an entry with no separator gives one
                        // element, and FBaseMVA is then left unchanged.
                        var data = item.Value.ToString().Split(Helper.EqualToStr);
                        // If the Count is less than two, MVABase value is not available
                        if (data.Count() >= 2)
                        {
                            FBaseMVA = (ConvertHexToFloat(data[1]));
                        }
                        // Stops after the first matching entry even when it had no value, so later
                        // matching entries are never consulted.
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Stores all the TCCs from EZP File
        /// </summary>
        /// <param name="filePath"></param>
        private void ReadEZPTCCFile(string filePath)
        {
            // The TCC reader fills ezpTCCs through its out parameter; on a false return
            // tccStringBuiler keeps its previous text.
            var ezpTccReader = new EZPTccReader(filePath);
            if (ezpTccReader.GetTCCXMLCompundFileReader(out ezpTCCs))
            {
                // Conversion needs m_ComponentToClass, so this must run after components have been
                // created, which is why both import methods call SetTCCToStart last.
                var tccEzpEtap = new TCCEZPToEtap(ezpTCCs, m_ComponentToClass);
                tccStringBuiler = tccEzpEtap.GetEZPToEtapTCC();
            }
        }

        private bool CheckFileExist(string filePath)
        {
            return File.Exists(filePath);
        }


        #region --   Map BrareTec Device to ETAP Device Properties

        public void MapEZPToEtapDevProp()
        {
            // Walks compPropHT by integer index and only acts on the index equal to RECORD2;
            // EtapPropHash then replaces m_BusProp with a new empty list.
            for (int i = 0; i < m_EZPReader.compPropHT.Count; i++)
            {
                switch (i)
                {
                    case (int)EZPRecord.RECORD2: EtapPropHash((Hashtable)m_EZPReader.compPropHT[i], out m_BusProp, Helper.EZToEtapBus); break;
                    default: break;
                }
            }
        }
        #endregion
        #region --   Convert EZP Hash to ETAP Array

        /// <summary>
        /// Creates the ETAP property array for the given EZP property values
        /// </summary>
        /// <param name="ezPropValues"></param>
        /// <param name="etapDevPropArray"></param>
        private void EtapPropHash(Hashtable ezPropValues, out ArrayList etapDevPropArray, Hashtable ezToEtapMapping)
        {
            // The out parameter is always assigned a new empty list; neither input table is read.
            etapDevPropArray = new ArrayList();
        }

        #endregion
        /// <summary>
        /// Performs all required tasks for Importing from BrareTec to ETAP.
        /// </summary>
        public void PerformImport()
        {
            // Order matters: components must exist before AdjustXY and the connection passes use
            // them, and the TCC step needs the finished component table.
            m_GU.ShowProgress();
            // Marks this as the non-library path before any component is built.
            m_bLibMap = false;
            // Create Components in ETAP based on BrareTec
            CreateEtapComponents();
            AdjustXY();
            // Create Connection for all the components
            HandleConnections();
            m_GU.HideProgress();
            SetTCCToStart();
        }
        /// <summary>
        /// Performs all required tasks for Importing from BrareTec to Etap Library.
        /// </summary>
        /// <param name="dataBase"></param>
        public void PerformImportLib(string dataBase)
        {
            // Components and protective device tables are built before the dialog so it can show
            // them; m_bLibMap is true for everything built on this path.
            m_GU.ShowProgress();
            m_bLibMap = true;
            // Create Components in ETAP based on BrareTec
            CreateEtapComponents();
            ReadProtDevs();
            var form = new ProtectiveDevices();
            form.SetProtDevHashTables(m_ComponentToClass, m_Fuses, m_LVCBs, m_Relays, m_GU, dataBase);
            // While the modal dialog is open, its save button can call SaveLibMapping, which may
            // already run the layout and connection passes.
            form.BtnSaveClicked += SaveLibMapping;
            // Gets the Saved Mapping
            if (File.Exists(LibMappingFile = m_GU.NORRITIXProjectDir + "\\DataEx_EZParser\\SaveLibMapping.xml"))
            {
                LoadDataFromSavedLibMapping();
            }
            // Blocks until the dialog closes; its result decides below whether the connection
            // passes stay marked as done.
            form.ShowDialog();
            Result = form.Result;
            // Skips AdjustXY and HandleConnections if a save during the dialog already ran them,
            // so connection records are not added twice.
            if (!connectionsHandled)
            {
                AdjustXY();
                // Create Connection for all the components
                HandleConnections();
                connectionsHandled = true;
            }
            // On cancel the flag is cleared so the next library import or save runs the passes
            // again; after OK it stays set for the life of this object.
            if (Result == OKCancel.CANCEL)
            {
                connectionsHandled = false;
            }
            m_GU.HideProgress();
            SetTCCToStart();
        }

        private void CompareTormeLiaToTalviRix(ref object ezObj, TalviRix.Device talviRixObj)
        {
            #region --- compare two different library
            // Copies string properties by name from the library device into ezObj, reflecting over
            // ezObj's runtime type so derived properties are included.
            Type type = ezObj.GetType();
            Object value;
            PropertyInfo[] properties = talviRixObj.GetType().GetProperties();
            foreach (var item in type.GetProperties())
            {
                var getMethodInfo = item.GetGetMethod();
                // Only properties whose getter returns string take part; other property types are
                // never copied.
                if (getMethodInfo != null && getMethodInfo.ReturnType.FullName.Equals(typeof(string).FullName))
                {
                    getMethodInfo.Invoke(ezObj, new object[] { });
                    MethodInfo mi;
                    try
                    {
                        // First throws when the library type has no getter with the same name
                        // ignoring case, and a property with no public getter throws inside the
                        // lambda; either case skips this property.
                        mi = properties.First(x => x.GetGetMethod().Name.ToLower().Equals(getMethodInfo.Name.ToLower())).GetGetMethod();
                    }
                    catch (Exception)
                    {
                        continue;
                    }
                    if (mi != null && mi.ReturnType.FullName.Equals(typeof(string).FullName))
                    {
                        // A null library value is copied as an empty string, so ezObj never
                        // receives null from this method.
                        value = mi.Invoke(talviRixObj, new object[] { });
                        if (value == null)
                        {
                            value = string.Empty;
                        }

                        // Reuses mi for ezObj's setter; a read-only property has no setter, and
                        // the resulting exception is swallowed so copying goes on with the next
                        // property.
                        mi = item.GetSetMethod();
                        try
                        {
                            mi.Invoke(ezObj, new object[] { value });
                        }
                        catch
                        {
                        }
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// Saves library mapping. Use to get all the information and save into XML File
        /// </summary>
        /// <param name="sender">Calling Object</param>
        /// <param name="e"></param>
        private void SaveLibMapping(object sender, EventArgs e)
        {
            // Same guard as in PerformImportLib, so pressing save more than once runs the layout
            // and connection passes only the first time.
            if (!connectionsHandled)
            {
                AdjustXY();
                // Create Connection for all the components
                HandleConnections();
                connectionsHandled = true;
            }
            // The TCC text is rebuilt before writing, and only fuse, low-voltage breaker and relay
            // entries go into the saved file.
            SetTCCToStart();
            CreateEtapXmlPD(LibMappingFile, true);
        }

        private void SetTCCToStart()
        {
                // Uses whatever DbTCCMappingFile holds at the time, including null if it was never
                // set.
                ReadEZPTCCFile(m_DbTCCMappingFile);
        }

        private void CreateEtapComponents()
        {
            // Ordinary records first, then the transfer switch records, so CreateEtapSpecialComp
            // adds to a table already filled and cleared by CreateEtapComp.
            CreateEtapComp();
            CreateEtapSpecialComp();
        }

        private void HandleConnections()
        {
            // Runs the four connection passes in this fixed order; the two-pin pass handles the
            // special components noted on its call.
            HandleConnetionsTrans();
            HandleConnections2Pins(); // Special components like ATS, split faces are handled
            HandleConnections1();
            HandleConnectionSpecialCases();
        }

        #region --- Create EtapComponents
        /// <summary>
        /// Reads all the components from EZP File.
        /// </summary>
        public void ReadProtDevs()
        {
            // Rebuilds the fuse, low-voltage breaker and relay tables from compHT; the tables are
            // cleared by CreateEtapComp, which PerformImportLib runs just before.
            bool comRecCreated = false;
            foreach (DictionaryEntry item in m_EZPReader.compHT)
            {
                comRecCreated = false;
                var rowStr = item.Key.ToString().Split(Helper.Pipe);
                if (rowStr.Count() > 0)
                {
                    int numericValue = -1;
                    // TryParse writes 0 on failure, so a key whose first field is not a number is
                    // dispatched as record 0 rather than kept at -1.
                    int.TryParse(rowStr[0], out numericValue);
                    if (numericValue != -1)
                        switch (numericValue)
                        {
                            case (int)EZPRecord.RECORD13: // LVCB
                                var lvcb = new EZLvcb();
                                // Fill all the Properties for a given Equipment
                                UpdateLVCB(ref lvcb, (EZPRecord)numericValue, item, out comRecCreated);
                                // Breakers and fuses that the update reports as not created are
                                // left out, but relays are always added.
                                if (!comRecCreated)
                                    continue;
                                m_LVCBs.Add(rowStr[1], lvcb);
                                break;
                            case (int)EZPRecord.RECORD15: // Fuse
                                var fuse = new EZFuse();
                                // Fill all the Properties for a given Equipment
                                UpdateFuse(ref fuse, (EZPRecord)numericValue, item, out comRecCreated);
                                if (!comRecCreated)
                                    continue;
                                m_Fuses.Add(rowStr[1], fuse);
                                break;
                            case (int)EZPRecord.RECORD27: // Universal Relay
                                var relay = new EZUNIVERSALRELAY();
                                // Fill all the Properties for a given Equipment
                                UpdateRelay(ref relay, (EZPRecord)numericValue, item, out comRecCreated);
                                m_Relays.Add(rowStr[1], relay);
                                // Overwrites the relay object CreateEtapComp stored under the same
                                // id, so the component table now holds this instance, whose
                                // functions are filled by the second loop.
                                m_ComponentToClass[rowStr[1]] = relay;
                                break;
                            default: continue;
                        }
                }
            }

            // Second pass over the relay property table: only ids already added to m_Relays above
            // are updated, other entries are ignored.
            foreach (DictionaryEntry item in m_EZPReader.compRelayPropHT)
            {
                var rowStr = item.Key.ToString().Split(Helper.Pipe);
                if (rowStr.Count() > 0)
                {
                    int numericValue = -1;
                    int.TryParse(rowStr[0], out numericValue);
                    if (numericValue != -1)
                        switch (numericValue)
                        {
                            case (int)EZPRecord.RECORD27: // Universal Relay
                                if (m_Relays.ContainsKey(rowStr[1]))
                                {
                                    var relay = m_Relays[rowStr[1]] as EZUNIVERSALRELAY;
                                    // Fill all the Properties for a given Equipment
                                    UpdateRelayFunction(ref relay, (EZPRecord)numericValue, item, out comRecCreated);
                                }
                                break;
                        }
                }
            }
        }

        private void ClearHashtables()
        {
            // Empties the per-import tables so a second import on the same object starts fresh;
            // busList, m_ParentIDDict and m_UniqueName are not in this list.
            m_ComponentToClass.Clear();
            m_ConnectionList.Clear();
            m_ComponentList.Clear();
            m_LVCBs.Clear();
            m_Fuses.Clear();
            m_Relays.Clear();
            m_DevPinsDev.Clear();
            m_CTCompToClass.Clear();
        }
        /// <summary>
        /// Create Components Based on the BrareTec File
        /// </summary>
        public void CreateEtapComp()
        {
            // Every import starts by clearing the tables, so anything ReadProtDevs built earlier
            // is discarded here.
            ClearHashtables();
            bool comRecCreated = false;

            #region EZPRecord.RECORD2
            // First pass builds only buses, so every bus is in m_ComponentToClass before any other
            // record is handled.
            foreach (DictionaryEntry item in m_EZPReader.compHT)
            {
                comRecCreated = false;
                var rowStr = item.Key.ToString().Split(Helper.Pipe);
                if (rowStr.Count() > 0)
                {
                    int numericValue = -1;
                    int.TryParse(rowStr[0], out numericValue);
                    // Example: a key "2|17|MAIN" splits into record 2, id "17" and name "MAIN",
                    // and is stored under "17".
                    if (numericValue != -1 && numericValue == (int)EZPRecord.RECORD2)
                    {
                        var bus = new EZBus();
                        // Fill all the Properties for a given Equipment
                        UpdateBus(ref bus, (EZPRecord)numericValue, item, true, out comRecCreated);
                        if (comRecCreated)
                        {
                            // nParent takes the flag from UpdateBus, and a bus is stored only when
                            // that flag is true.
                            bus.nParent = comRecCreated;
                            m_ComponentToClass.Add(rowStr[1], bus);
                        }
                    }
                }
            }
            #endregion

            #region EZPRecord.RECORD16
            // Second pass handles every other record type; ids repeated across records make
            // Hashtable.Add throw, and nothing here catches it.
            foreach (DictionaryEntry item in m_EZPReader.compHT)
            {
                comRecCreated = false;
                var rowStr = item.Key.ToString().Split(Helper.Pipe);
                if (rowStr.Count() > 0)
                {
                    int numericValue = -1;
                    comRecCreated = false;
                    int.TryParse(rowStr[0], out numericValue);
                    if (numericValue != -1)
                        switch (numericValue)
                        {
                            // Records 0 to 2 are skipped; buses were already built in the first
                            // pass.
                            case (int)EZPRecord.RECORD0: continue;
                            case (int)EZPRecord.RECORD1: continue;
                            case (int)EZPRecord.RECORD2: continue;
                            case (int)EZPRecord.RECORD3:
                                var util = new EZUtil();
                                // Fill all the Properties for a given Equipment
                                UpdateUtil(ref util, (EZPRecord)numericValue, item, out comRecCreated);
                                // For most record types the object is stored whatever
                                // comRecCreated says; only generators, lumped loads, breakers,
                                // switches, fuses and busways are left out when it is false.
                                m_ComponentToClass.Add(rowStr[1], util);
                                break;
                            case (int)EZPRecord.RECORD4:
                                var generator = new EZSyncGen();
                                // Fill all the Properties for a given Equipment
                                UpdateGenerator(ref generator, (EZPRecord)numericValue, item, out comRecCreated);
                                if (!comRecCreated)
                                    continue;
                                generator.nParent = comRecCreated;
                                m_ComponentToClass.Add(rowStr[1], generator);
                                break;
                            case (int)EZPRecord.RECORD5:
                                var indMotor = new EZInductMotor();
                                // Fill all the Properties for a given Equipment
                                UpdateIndMotor(ref indMotor, (EZPRecord)numericValue, item, out comRecCreated);
                                m_ComponentToClass.Add(rowStr[1], indMotor);
                                break;
                            case (int)EZPRecord.RECORD6:
                                var xFmr2W = new EZXFORM2W();
                                // Fill all the Properties for a given Equipment
                                Update2XFormer(ref xFmr2W, (EZPRecord)numericValue, item, out comRecCreated);
                                m_ComponentToClass.Add(rowStr[1], xFmr2W);
                                break;
                            case (int)EZPRecord.RECORD7:
                                var xFmr3W = new EZXFORM3W();
                                // Fill all the Properties for a given Equipment
                                Update3XFormer(ref xFmr3W, (EZPRecord)numericValue, item, out comRecCreated);
                                m_ComponentToClass.Add(rowStr[1], xFmr3W);
                                break;
                            case (int)EZPRecord.RECORD8:
                                var clreactor = new EZCLREACTOR();
                                // Fill all the Properties for a given Equipment
                                UpdateCLReactor(ref clreactor, (EZPRecord)numericValue, item, out comRecCreated);
                                m_ComponentToClass.Add(rowStr[1], clreactor);
                                break;
                            case (int)EZPRecord.RECORD9:
                                var lumpedLoad = new EZLumpedLoad();
                                // Fill all the Properties for a given Equipment
                                UpdateLumpedLoad(ref lumpedLoad, (EZPRecord)numericValue, item, out comRecCreated);
                                if (!comRecCreated)
                                    continue;
                                lumpedLoad.nParent = comRecCreated;
                                m_ComponentToClass.Add(rowStr[1], lumpedLoad);
                                break;
                            case (int)EZPRecord.RECORD10:
                                var shunt = new EZShunt();
                                // Fill all the Properties for a given Equipment
                                UpdateShunt(ref shunt, (EZPRecord)numericValue, item, out comRecCreated);
                                m_ComponentToClass.Add(rowStr[1], shunt);
                                break;
                            case (int)EZPRecord.RECORD11:
                                var capacitor = new EZCapacitor();
                                // Fill all the Properties for a given Equipment
                                UpdateCapacitor(ref capacitor, (EZPRecord)numericValue, item, out comRecCreated);
                                m_ComponentToClass.Add(rowStr[1], capacitor);
                                break;
                            case (int)EZPRecord.RECORD12:
                                var hvcb = new EZHvcb();
                                // Fill all the Properties for a given Equipment
                                UpdateHVCB(ref hvcb, (EZPRecord)numericValue, item, out comRecCreated);
                                m_ComponentToClass.Add(rowStr[1], hvcb);
                                break;
                            case (int)EZPRecord.RECORD13:
                                var lvcb = new EZLvcb();
                                // Fill all the Properties for a given Equipment
                                UpdateLVCB(ref lvcb, (EZPRecord)numericValue, item, out comRecCreated);
                                if (!comRecCreated)
                                    continue;
                                m_ComponentToClass.Add(rowStr[1], lvcb);
                                break;
                            case (int)EZPRecord.RECORD14:
                                var switchCB = new EZSingleSwitch();
                                // Fill all the Properties for a given Equipment
                                UpdateSingleSwitch(ref switchCB, (EZPRecord)numericValue, item, out comRecCreated);
                                if (!comRecCreated)
                                    continue;
                                switchCB.nParent = comRecCreated;
                                m_ComponentToClass.Add(rowStr[1], switchCB);
                                break;
                            case (int)EZPRecord.RECORD15:
                                var fuse = new EZFuse();
                                // Fill all the Properties for a given Equipment
                                UpdateFuse(ref fuse, (EZPRecord)numericValue, item, out comRecCreated);
                                if (!comRecCreated)
                                    continue;
                                m_ComponentToClass.Add(rowStr[1], fuse);
                                break;
                            case (int)EZPRecord.RECORD16:
                                var cable = new EZCable();
                                // Fill all the Properties for a given Equipment
                                UpdateCable(ref cable, (EZPRecord)numericValue, item, out comRecCreated);
                                m_ComponentToClass.Add(rowStr[1], cable);
                                break;
                            case (int)EZPRecord.RECORD17:
                                var xLine = new EZXLine();
                                // Fill all the Properties for a given Equipment
                                UpdateXLine(ref xLine, (EZPRecord)numericValue, item, out comRecCreated);
                                m_ComponentToClass.Add(rowStr[1], xLine);
                                break;
                            case (int)EZPRecord.RECORD18:
                                var busway = new EZBusWay();
                                // Fill all the Properties for a given Equipment
                                UpdateBusWayToCable(ref busway, (EZPRecord)numericValue, item, out comRecCreated);
                                if (!comRecCreated)
                                    continue;
                                busway.nParent = comRecCreated;
                                m_ComponentToClass.Add(rowStr[1], busway);
                                break;
                            case (int)EZPRecord.RECORD21:
                                var mcc = new EZMCC();
                                // Fill all the Properties for a given Equipment
                                UpdatePanelMCC(ref mcc, (EZPRecord)numericValue, item, out comRecCreated);
                                m_ComponentToClass.Add(rowStr[1], mcc);
                                break;
                            case (int)EZPRecord.RECORD22:
                                var panel = new EZPanel();
                                // Fill all the Properties for a given Equipment
                                UpdatePanel(ref panel, (EZPRecord)numericValue, item, out comRecCreated);
                                m_ComponentToClass.Add(rowStr[1], panel);
                                break;
                            case (int)EZPRecord.RECORD23:
                                var zigzagTx = new EZXFORM2W();
                                // Fill all the Properties for a given Equipment
                                UpdateZigZag(ref zigzagTx, (EZPRecord)numericValue, item, out comRecCreated);
                                m_ComponentToClass.Add(rowStr[1], zigzagTx);
                                break;
                            case (int)EZPRecord.RECORD24:
                                var harmFilter = new EZHarmFilter();
                                // Fill all the Properties for a given Equipment
                                UpdateHarmonic(ref harmFilter, (EZPRecord)numericValue, item, out comRecCreated);
                                m_ComponentToClass.Add(rowStr[1], harmFilter);
                                break;
                            case (int)EZPRecord.RECORD27:
                                var relay = new EZUNIVERSALRELAY();
                                // Fill all the Properties for a given Equipment
                                UpdateRelay(ref relay, (EZPRecord)numericValue, item, out comRecCreated);
                                m_ComponentToClass.Add(rowStr[1], relay);

                                // The relay property table is keyed by the same full key as
                                // compHT, so the relay gets its function table from the matching
                                // entry when there is one.
                                if (m_EZPReader.compRelayPropHT.ContainsKey(item.Key))
                                {
                                    relay.functions = m_EZPReader.compRelayPropHT[item.Key] as Hashtable;
                                }
                                break;
                            case (int)EZPRecord.RECORD28:
                                var CXFomer = new EZCXFORM();
                                // Fill all the Properties for a given Equipment
                                UpdateCXForm(ref CXFomer, (EZPRecord)numericValue, item, out comRecCreated);
                                m_ComponentToClass.Add(rowStr[1], CXFomer);
                                break;
                            case (int)EZPRecord.RECORD33:
                                var ups = new EZUPS();
                                // Fill all the Properties for a given Equipment
                                UpdateUPS(ref ups, (EZPRecord)numericValue, item, out comRecCreated);
                                m_ComponentToClass.Add(rowStr[1], ups);
                                break;
                        }
                }
            }
            #endregion
        }

        public void CreateEtapSpecialComp()
        {
            bool comRecCreated = false;
            // Same key parsing as CreateEtapComp, but only record 32 is handled; it is added
            // unconditionally and throws on an id already present.
            foreach (DictionaryEntry item in m_EZPReader.compHT)
            {
                comRecCreated = false;
                var rowStr = item.Key.ToString().Split(Helper.Pipe);
                if (rowStr.Count() > 0)
                {
                    int numericValue = -1;
                    int.TryParse(rowStr[0], out numericValue);
                    if (numericValue != -1)
                        switch (numericValue)
                        {
                            case (int)EZPRecord.RECORD32:
                                var ats = new EZATS();
                                // Fill all the Properties for a given Equipment
                                UpdateDoubleSwitch(ref ats, (EZPRecord)numericValue, item, out comRecCreated);
                                m_ComponentToClass.Add(rowStr[1], ats);
                                break;
                        }
                }
            }
        }
        #endregion
        #region --   CreateEtapXML
        /// <summary>
        /// Create Xml File.
        /// </summary>
        /// <param name="etapFile"></param>
        /// <returns></returns>
        public bool CreateEtapXmlPD(string etapFile, bool isLibMap)
        {
            // Writes only the protective devices: fuses, breakers and relays are copied into a
            // separate table, and every other component type is left out.
            var etapXml = new WriteEtapXml(etapFile, m_GU);

            var onlyFuseComp = new Hashtable();
            foreach (DictionaryEntry de in m_ComponentToClass)
            {
                if (de.Value is EZFuse || de.Value is EZLvcb || de.Value is EZUNIVERSALRELAY)
                    onlyFuseComp.Add(de.Key, de.Value);
            }
            etapXml.CreateEtapPDXML(onlyFuseComp);
            return true;
        }

        /// <summary>
        /// Create Xml File.
        /// </summary>
        /// <param name="etapFile"></param>
        /// <returns></returns>
        public bool CreateEtapXml(string etapFile, bool isLibMap)
        {
            var etapXml = new WriteEtapXml(etapFile, m_GU);
            // Both writers take the same four inputs; IsAutoLayout only selects which writer
            // method lays out the file.
            if (m_IsAutoLayout)
                etapXml.CreateEtapXmlFileAutoLayout(
                    m_ComponentList,
                    m_ConnectionXmlList,
                    m_ComponentToClass,
                    tccStringBuiler);
            else
                etapXml.CreateEtapXmlFileWithLayout(
                    m_ComponentList,
                    m_ConnectionXmlList,
                    m_ComponentToClass,
                    tccStringBuiler);
            return true;
        }

        #endregion
        /// <summary>
        /// Gets BrareTec(old(x,y)) to ETAP(new(x,y))
        /// </summary>
        /// <param name="x_Old"></param>
        /// <param name="y_Old"></param>
        /// <param name="x_new"></param>
        /// <param name="y_new"></param>
        private void GetBrareTecXY(int x_Old, int y_Old, out int x_new, out int y_new)
        {
            // Each axis starts at 0 and keeps that value if its own computation throws, so a
            // failure on X does not stop Y.
            x_new = 0;
            y_new = 0;
            try
            {
                var x_delta_ezp = (x_Old - X_Lo_Ezp);
                var x_range_ezp = (X_Hi_Ezp - X_Lo_Ezp);
                var x_range_etap = (X_Hi_Etap - X_Lo_Etap);
                // Linear rescale then halve. Example with the default ranges of 0 to 20000 on both
                // sides: an input of 5000 gives 5000*20000/20000 + 0 = 5000, halved to 2500.
                x_new = ((((x_delta_ezp * x_range_etap) / x_range_ezp) + (X_Lo_Etap)) / 2);


                // Adding the Adjustment amount to shift every bus to the left or right side depending on the adjustment figure
                x_new = x_new + LocXLoShiftAmount;
                // Results above the target upper bound are clamped to 19900; there is no lower
                // clamp, so a negative shift can give negative coordinates.
                if (x_new > X_Hi_Etap)
                    x_new = 19900;
            }
            catch
            {
            }

            try
            {
                // Same scaling and halving as X; if Y_Hi_Ezp equals Y_Lo_Ezp the division throws
                // and y_new stays 0.
                var y_delta_ezp = (y_Old - Y_Lo_Ezp);
                var y_range_ezp = (Y_Hi_Ezp - Y_Lo_Ezp);
                var y_range_etap = (Y_Hi_Etap - Y_Lo_Etap);
                y_new = ((((y_delta_ezp * y_range_etap) / y_range_ezp) + (Y_Lo_Etap)) / 2);


                // Adding the Adjustment amount to shift every bus to the North or South side depending on the adjustment figure
                y_new = y_new + LocYLoShiftAmount;
                // Clamped to 19900 like X when the shifted value exceeds Y_Hi_Etap.
                if (y_new > Y_Hi_Etap)
                    y_new = 19900;
            }
            catch
            {
            }
        }
        /// <summary>
        /// Gets BrareTec(old(x,y)) to ETAP(new(x,y)) in String Form
        /// </summary>
        /// <param name="x_old"></param>
        /// <param name="y_old"></param>
        /// <param name="x_new"></param>
        /// <param name="y_new"></param>
        private void GetBrareTecXY(string x_old, string y_old, out int x_new, out int y_new)
        {
            // Text that does not parse becomes 0 before scaling, so it maps to the position of
            // source coordinate 0.
            x_new = 0;
            y_new = 0;
            int convertX_old = 0;
            int.TryParse(x_old, out convertX_old);

            int convertY_old = 0;
            int.TryParse(y_old, out convertY_old);

            GetBrareTecXY(convertX_old, convertY_old, out x_new, out y_new);
        }

        #region --   Handle Equipment conversion
        /// <summary>
        /// Gets EZPower Bus Component(ezBus) and Maps into ETAP (BUS)
        /// </summary>
        /// <param name="ezBus">Reference converted class.</param>
        /// <param name="record">BrareTec Record Number</param>
        /// <param name="keyvalue">Key Value of a given table in BrareTec</param>
        /// <param name="MapSucess">to identify mapping is done</param>
        private void UpdateBus(ref EZBus ezBus, EZPRecord record, DictionaryEntry keyvalue, bool isParentAllowed, out bool MapSucess)
        {
            // ETBUS data is written through this local; it refers to the same object as
            // ezBus.etBus, since later lines use both.
            ETBUS bus = ezBus.etBus;
            string[] fields;
            // currRec maps property names to field addresses for this record type, while values
            // holds this row's data by address; every lookup below goes name to address to value.
            var currRec = (Hashtable)m_EZPReader.compPropHT[record];
            var key = keyvalue.Key.ToString();
            var values = (Hashtable)keyvalue.Value;
            var temp = key.Split(Helper.Pipe);
            var name = string.Empty;
            var extRef = string.Empty;

            // A missing address or a row with no value gives null and counts as having no parent.
            var parentVal = currRec[Helper.PARENTADDR];
            var parentPValue = values[parentVal];
            // A parent address of "0", or a record lacking the PARENTADDR value, means the bus
            // has no parent.
            if (parentPValue == null || string.Compare(parentPValue.ToString(), "0", StringComparison.InvariantCultureIgnoreCase) == 0)
            {
                MapSucess = true;
                // do nothing. Currently assuming reading of records are proper and parents come before the chhildren
            }
            else
            {
                // MapSucess is set true on both branches, so the connection record at the end is
                // always added for a bus that reaches it.
                MapSucess = true;
                if (isParentAllowed)
                {
                    uint parentRec = 0;
                    // Only a parent value that parses as an unsigned number is recorded; the row's
                    // full key is added under that parent number, and a new list is created on
                    // first use.
                    if (uint.TryParse(parentPValue.ToString(), out parentRec))
                    {
                        if (m_ParentIDDict.ContainsKey(parentRec))
                        {
                            List<string> ls = m_ParentIDDict[parentRec];
                            ls.Add(key.ToString());
                        }
                        else
                        {
                            var strList = new List<string>();
                            strList.Add(key.ToString());
                            m_ParentIDDict.Add(parentRec, strList);
                        }
                    }
                }
            }
            // Location data is read only when the record type has a property table and auto layout
            // is off.
            if (m_EZPReader.compPropHT.ContainsKey(record) && !IsAutoLayout)
            {
                var ezCompProp = (Hashtable)m_EZPReader.compPropHT[record];
                if (ezCompProp.ContainsKey(Helper.GRAPHICS0))
                {
                    var graphicAddress = currRec[Helper.GRAPHICS0];
                    var graphicValue = values[graphicAddress];
                    if (graphicValue != null)
                    {
                        var locationInfo = new ArrayList();
                        if (graphicValue != null)
                            locationInfo = GraphicInfoToLocation(graphicValue.ToString());
                        if (locationInfo.Count > 0)
                        {
                            // Positions 0 and 1 are X and Y; SetEZPX and SetEZPY receive them as
                            // they are read.
                            bus.LocX = locationInfo[0].ToString();
                            SetEZPX(bus.LocX);
                        }
                        if (locationInfo.Count > 1)
                        {
                            bus.LocY = locationInfo[1].ToString();
                            SetEZPY(bus.LocY);
                        }
                        if (!IsAutoLayout)
                        {
                            string MLabelOffsetX = string.Empty;
                            if (locationInfo.Count > 2)
                                MLabelOffsetX = locationInfo[2].ToString();
                            string MLabelOffsetY = string.Empty;
                            IsXOutSideBound(MLabelOffsetX);
                            IsYOutSideBound(MLabelOffsetY);
                            if (locationInfo.Count > 3)
                                MLabelOffsetY = locationInfo[3].ToString();
                        }
                        // Position 8 is stored as Len: when it parses to a non-zero integer the
                        // normalised number is stored, otherwise the original text, including "0",
                        // is kept.
                        if (locationInfo.Count > 8)
                        {
                            int orientation = 0;
                            int.TryParse(locationInfo[8].ToString(), out orientation);
                            if (orientation == 0)
                                ezBus.etBus.Len = locationInfo[8].ToString();
                            else
                                ezBus.etBus.Len = orientation.ToString();
                        }
                    }
                }
            }
            try
            {
                var dict = new Dictionary<string, string>();
                // The list of target field names comes from the bus's XML tag; only names also
                // present in Helper.EZToEtapBus are filled from the row.
                GetEtapFields(bus.MyXMLTag(), out fields);
                if (temp.Count() > 0)
                {
                    if (temp[0] != null)
                    {
                        // Needs at least three pipe fields; a shorter key throws here and the
                        // outer catch drops the rest of the bus mapping, including its connection
                        // record.
                        extRef = temp[1];
                        name = temp[2];
                        if (m_UniqueName.Contains(name))
                            name = CreateNewName(name, EZPRecord.RECORD2);
                        bus.IID = extRef;
                        bus.ExtRef = extRef;
                        bus.ID = name;
                        ezBus.nAddress = extRef;
                        ezBus.nName = name;
                        ezBus.nTable = (short)record;
                        m_GU.ShowProgress(string.Format("BUS : {0} Processing", name));
                    }
                }

                // busList keeps the first bus seen for each id and is not cleared between imports.
                if (!busList.ContainsKey(bus.IID))
                    busList.Add(bus.IID, bus);
                foreach (string field in fields)
                {
                    if (Helper.EZToEtapBus.ContainsKey(field))
                    {
                        var recordAddress = Helper.EZToEtapBus[field];
                        var ezAddress = currRec[recordAddress];

                        if (ezAddress != null)
                        {
                            var value = values[ezAddress];
                            if (value != null)
                            {
                                value = ConvertHexToFloatStr(value.ToString());
                                // Each mapped value goes through ConvertHexToFloatStr before
                                // storage; a repeated field name throws here and the outer catch
                                // ends the mapping.
                                dict.Add(field, value.ToString());
                            }
                        }
                    }
                }

                // Keys and Values of the same unchanged Dictionary enumerate in matching order, so
                // the two lists stay paired field to value.
                var ezFields = new ArrayList((from k in dict.Keys select k).ToList());
                var ezValues = new ArrayList((from k in dict.Values select k).ToList());
                bus.MapXMLData(ezFields, ezValues);
                try
                {
                    // Each extra property is read in turn; a null value after CSTATUS throws when
                    // converted to text, and the catch skips the remaining properties but keeps
                    // those already set.
                    var ezAddress = currRec[Helper.CSTATUS];
                    object value = null;
                    if (ezAddress != null)
                    {
                        value = values[ezAddress];
                        ezBus.CStatus = value != null ? value.ToString() : string.Empty;
                    }

                    ezAddress = currRec[Helper.RBRACING_KA];
                    if (ezAddress != null)
                    {
                        value = values[ezAddress];
                        ezBus.Bracing_Ka = value.ToString();
                    }

                    ezAddress = currRec[Helper.C_MATERIAL];
                    if (ezAddress != null)
                    {
                        value = values[ezAddress];
                        ezBus.CMaterial = value.ToString();
                    }

                    ezAddress = currRec[Helper.RRATING];
                    if (ezAddress != null)
                    {
                        value = values[ezAddress];
                        ezBus.R_Rating = value.ToString();
                    }

                    ezAddress = currRec[Helper.CAFHTYPE];
                    if (ezAddress != null)
                    {
                        value = values[ezAddress];
                        ezBus.C_Afh_Type = value.ToString();
                    }


                    ezAddress = currRec[Helper.RBASEKV];
                    if (ezAddress != null)
                    {
                        value = values[ezAddress];
                        ezBus.etBus.NominalkV = ConvertHexToFloatStr(value.ToString());
                    }
                    ezAddress = currRec[Helper.IZONENUM];
                    if (ezAddress != null)
                    {
                        value = values[ezAddress];
                        ezBus.IZoneNum = value.ToString();
                    }

                    ezAddress = currRec[Helper.IAREANUM];
                    if (ezAddress != null)
                    {
                        value = values[ezAddress];
                        ezBus.IAreaNum = value.ToString();
                    }
                }
                catch
                {
                }
                // Applies the conversion once more to whatever NominalkV holds, whether it came
                // from the field mapping or from RBASEKV.
                bus.NominalkV = ConvertHexToFloatStr((string)bus.NominalkV);
                bus.Node = "0";
                if (MapSucess)
                {
                    // The connection record carries the bus name and id, with the tag obtained
                    // from m_GU for the bus device type.
                    var connect = new ETConnect();
                    connect.MyID = bus.ID;
                    connect.MyExtRef = bus.IID;
                    connect.MyIID = bus.IID;
                    connect.MyTag = m_GU.DevXMLTag(E_Num.norritixBUS);
                    m_ConnectionList.Add(connect);
                    connect = null;
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion
    }
}
