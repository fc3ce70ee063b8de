/*
 * Imports a selected project file: the file is copied under a ".cab" extension, expanded into a
 * DataEx_EZParser folder, turned by DataEx into an XML file, and that XML is handed to NortaNo.
 * One NortaNo instance (m_GU) is shared with DataEx and with ExcelReader. It carries the project
 * name and folder, progress display and mapping tables. btnBrowse_Click must run before an import,
 * because StartImport builds its extract folder from the directory that browsing stores in m_GU.
 * Both Import Project and Lib Map end in StartImport, which posts WM_CLOSE to the top-level window
 * on success.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using TormeLia;
using TELTERIX;
using System.Runtime.InteropServices;
using System.Linq;
using System.IO.Compression;
using System.IO;

namespace IxnoVex
{
    public partial class EZPowerUC : UserControl, IDisposable
    {
        #region Fields
        /// <summary>
        /// Shared with DataEx and ExcelReader; holds the project name and folder, shows progress
        /// and receives the finished XML.
        /// </summary>
        private NortaNo m_GU;
        /// <summary>
        /// Win32 message id posted to the outermost ancestor window by OnWindowClose.
        /// </summary>
        private const int WM_CLOSE = 0x0010;
        /// <summary>
        /// Mirrors chkImportTCC; StartImport sets the TCC mapping file only while this is true.
        /// </summary>
        private bool m_bImportTCC;
        /// <summary>
        /// True for a Lib Map run and reset to false by btnImportProject_Click before a plain
        /// import.
        /// </summary>
        private bool m_bIsLibMap;
        /// <summary>
        /// Filled by ProcessArgs from arguments 6 and 7; remains null when fewer arguments are
        /// passed.
        /// </summary>
        public string EtapDocXValue;
        public string EtapDocYValue;
        /// <summary>
        /// Set by SetVersion from argument 5 and copied into DataEx.
        /// </summary>
        public EZPVersion EZPVersionNum;
        #endregion
        #region Properties
        /// <summary>
        /// returns true if we need to import the project TCCs. Else returns as false
        /// </summary>
        public bool bImportTCC
        {
            get { return m_bImportTCC; }
        }

        public bool bIsLibMap
        {
            get { return m_bIsLibMap; }
        }
        #endregion
        #region Constructor
        /// <summary>
        /// Import engine built around the same m_GU, so both see the same project state.
        /// </summary>
        private DataEx m_DataEx;
        public EZPowerUC()
        {
            InitializeComponent();
            // m_GU must exist before DataEx is constructed, since DataEx receives it.
            m_GU = new NortaNo();
            m_DataEx = new DataEx(m_GU);
        }
        #endregion
        #region Destructor
        /// <summary>
        /// Clears the DataEx reference and suppresses the finalizer below.
        /// </summary>
        void IDisposable.Dispose()
        {
            m_DataEx = null;
            GC.SuppressFinalize(this);
        }
        ~EZPowerUC()
        {
            m_DataEx = null;
        }
        #endregion
        #region Event Handlers

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            DialogResult dlgResult;
            dlgResult = SetOpenDialogbox(BrowseOption.PRJ);
            if (dlgResult == DialogResult.OK)
            {
                // For "C:\p\Plant.dez" this sets ProjectName to "Plant.xml" and NORRITIXProjectDir
                // to "C:\p".
                txtProjectFileDez.Text = openfiledlgBrowseFile.FileName;
                m_GU.ProjectName = Path.GetFileNameWithoutExtension(openfiledlgBrowseFile.FileName) + ".xml";
                m_GU.NORRITIXProjectDir = Path.GetDirectoryName(openfiledlgBrowseFile.FileName);
                
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes the whole top-level window, not only this control.
            OnWindowClose();
        }

        /// <summary>
        /// To handle the SKM interface accessibility in ETAP
        /// </summary>
        /// <param name="m_ArgsList"></param>
        public void ProcessArgs(string[] m_ArgsList)
        {
            // With more than five arguments, index 5 is the version, with every "-c" removed, so
            // "-c2" becomes "2".
            if (m_ArgsList.Count() > 5)
            {
                string strVer = m_ArgsList[5].Replace("-c", "");
                try
                {
                    // With fewer than eight arguments the index throws and the empty catch
                    // swallows it, so X may be set while Y is not.
                    EtapDocXValue = m_ArgsList[6].Replace("-z", "");
                    EtapDocYValue = m_ArgsList[7].Replace("-y", "");
                }
                catch
                { }
                // Runs after the coordinates so the group caption shows the newly set version
                // name.
                SetVersion(strVer);
                grpBrareTecConversion.Text = "Input File For " + m_EZPVersionProp;
            }
            // Every argument list is forwarded whatever its length.
            m_GU.ProcessArgs(m_ArgsList);
        }

        private void SetVersion(string ver)
        {
            short verNum = 0;
            // A failed parse leaves 0, so non-numeric text becomes (EZPVersion)0.
            Int16.TryParse(ver, out verNum);
            EZPVersionNum = (EZPVersion)verNum;
            // Keeps DataEx on the same version as this control.
            m_DataEx.m_EZPVersion = EZPVersionNum;
            m_EZPVersionProp = Helper.EZPVersionDict[(EZPVersion)verNum];
        }
        public string EZPVersionProp
        {
            get
            {
                return m_EZPVersionProp;
            }
        }
        string m_EZPVersionProp { get; set; }
        private void btnImportProject_Click(object sender, EventArgs e)
        {
            m_bIsLibMap = false;
            StartImport(m_bIsLibMap);
        }

        //To save ETAP SKM dialog's HWND
        private int m_SKMImportWinHandle;
        public int SKMImportWinHandle
        {
            set { m_SKMImportWinHandle = value; }
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            // The Tag string is parsed as base 16, so a non-hex Tag throws FormatException.
            string sHelpID = this.Tag.ToString();
            NortaNo.NORRITIXHelp(this.Handle, Convert.ToUInt64(sHelpID, 16));
        }

        private void chkImportTCC_CheckedChanged(object sender, EventArgs e)
        {
            m_bImportTCC = chkImportTCC.Checked;
        }
        #endregion
        #region Methods
        /// <summary>
        /// To set the Open File dialog filter
        /// </summary>
        /// <param name="browseoption"> to which browse button you click?</param>
        /// <returns></returns>
        private DialogResult SetOpenDialogbox(BrowseOption browseoption)
        {
            // RestoreDirectory puts the process's current directory back after the dialog closes;
            // the dialog is modal and owned by this control.
            openfiledlgBrowseFile.Filter = Helper.GetFilterString(browseoption);
            openfiledlgBrowseFile.AddExtension = true;
            openfiledlgBrowseFile.RestoreDirectory = true;
            DialogResult result = openfiledlgBrowseFile.ShowDialog(this);
            return result;
        }
        
        /// <summary>
        /// Copy the project file under a new name to manipulate it.
        /// </summary>
        /// <param name="source">path of the project file</param>
        /// <param name="dest">path of the copy</param>
        private void CopyFileAndRename(string source, string dest)
        {
            // The destination is created empty if missing, then overwritten by the copy.
            if (!System.IO.File.Exists(dest))
            {
                //file not exist create a new empty file
                System.IO.File.Create(dest).Close();
            }

            System.IO.File.Copy(source, dest, true);
            // File.Copy carries a read-only attribute over, and overwriting a read-only file
            // fails, so clearing it lets the next import overwrite this copy.
            System.IO.File.SetAttributes(dest, FileAttributes.Normal);
        }

        /// <summary>
        /// To check the project file is selected or not
        /// </summary>
        /// <returns></returns>
        private bool CheckInput()
        {
            // Whitespace-only text counts as empty; the file's existence is not checked here.
            if (txtProjectFileDez.Text.Trim() == string.Empty)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// To close the Etap SKM interface
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "PostMessageA", CharSet = CharSet.Auto)]
        static extern int PostMessage(int hwnd, int wMsg, ushort wparam, uint lparam);
        [DllImport("user32.dll", EntryPoint = "GetParent", CharSet = CharSet.Auto)]
        static extern IntPtr GetParent(IntPtr hWnd);
        /// <summary>
        /// Climbs GetParent until it returns zero to reach the outermost window, then posts
        /// WM_CLOSE to it.
        /// </summary>
        private void OnWindowClose()
        {
            System.Runtime.InteropServices.Marshal.AllocHGlobal(4);
            IntPtr hWnd = this.Handle;

            IntPtr hNext;
            IntPtr hChild = hWnd;

            while (true)
            {
                hNext = GetParent(hChild);
                if (hNext == IntPtr.Zero)
                    break;
                else
                    hChild = hNext;
            }
            // PostMessage queues the close, so it takes effect after the current handler returns.
            PostMessage(hChild.ToInt32(), WM_CLOSE, 0, 0);
        }

        private void StartImport(bool isLibMap)
        {
            // Without a path the method does nothing.
            if (CheckInput())
            {
                // For "D:\jobs\Plant.dez" this gives "D:\jobs\Plant.cab".
                string destZip = Path.ChangeExtension(txtProjectFileDez.Text, ".cab");
                string filenamewithoutext = Path.GetFileNameWithoutExtension(destZip);

                // Built from m_GU.NORRITIXProjectDir, which btnBrowse_Click sets.
                string extractfolderName = m_GU.NORRITIXProjectDir + @"\DataEx_EZParser";
                string EZPLookUpFileName = string.Format(@"{0}\DataExRes\BrareTecToEtapLookupTables.xlsx", Application.StartupPath);
                string destFolder = extractfolderName;
                if (!System.IO.Directory.Exists(destFolder))
                    System.IO.Directory.CreateDirectory(destFolder);

                // The copy comes first because ExpandFolder reads the ".cab" path.
                CopyFileAndRename(txtProjectFileDez.Text, destZip);

                BrareTecPrjUnZip ezp = new BrareTecPrjUnZip();
                // A false result skips the import and shows a message box instead.
                bool bResult = ezp.ExpandFolder(destZip, destFolder);

                if (bResult == true)
                {
                    string Devicefilepath = destFolder + @"\EZP.d";
                    string TCCFilePath = destFolder + @"\EZP.t";
                    m_DataEx.DbPropMappingFile = Devicefilepath;
                    // When unchecked, DbTCCMappingFile is not assigned here and keeps any earlier
                    // value.
                    if (m_bImportTCC)
                    {
                        m_DataEx.DbTCCMappingFile = TCCFilePath;
                    }
                    m_DataEx.IsAutoLayout = chkAutoLayout.Checked;
                    if (isLibMap)
                    {
                        m_DataEx.PerformImportLib(EZPLookUpFileName);
                    }
                    else
                    {
                        m_DataEx.PerformImport();
                    }
                    // A plain import always writes the XML; a Lib Map run writes it only when
                    // DataEx reports OK.
                    if (m_DataEx.Result == OKCancel.OK || isLibMap == false)
                    {
                        string etapProjPath = destFolder + @"\etapprj.xml";
                        m_DataEx.CreateEtapXml(etapProjPath, isLibMap);
                        // The XML is passed on only if it was written, but the window closes
                        // either way.
                        if (File.Exists(etapProjPath))
                        {
                            m_GU.SendDataToNORRITIX(true, etapProjPath);
                        }
                        OnWindowClose();
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Please close folder and File.");
                }
            }
        }

        /// <summary>
        /// Returns the folder of a file path, so "C:\a\b.xml" gives "C:\a".
        /// </summary>
        private string GetDictInfo(string path)
        {
            string infoData;
            System.IO.FileInfo mDbFileInfo = new System.IO.FileInfo(path);
            infoData = mDbFileInfo.Directory.FullName;
            return infoData;
        }
        #endregion

        /// <summary>
        /// Loads the BrareTec_Mapping.xlsx workbook from DataExRes under the startup folder into
        /// m_GU. Any exception is swallowed after hiding progress, so the control still opens
        /// without that data.
        /// </summary>
        private void EZPowerUC_Load(object sender, EventArgs e)
        {
            try
            {
                m_GU.ShowProgress("Looking for Database");
                Helper.StopWatchStart();
                string etapFolderPath = m_GU.NORRITIXProjectDir;
                string EZPResourceFileName = string.Format(@"{0}\DataExRes\BrareTec_Mapping.xlsx", Application.StartupPath);
                string EZPResource = string.Format(@"{0}\DataExRes\BrareTec_Mapping.xlsx", Application.StartupPath);
                ExcelReader excelReader = new ExcelReader();
                m_GU.ShowProgress("Reading DataBase");
                excelReader.ReadExcelToHash(EZPResource, m_GU);
                m_GU.HideProgress();
                // Elapsed stopwatch time is kept only in this local.
                long count = Helper.GetStopWatchTime();
            }
            catch
            {
                m_GU.HideProgress();
            }
        }
        private void ReadLookUpTable(object sender, DoWorkEventArgs e)
        {
        }
        /// <summary>
        /// Reads a separate library-mapping workbook into m_GU, then runs StartImport with the
        /// lib-map flag set. Unlike the Load handler, this has no try/catch.
        /// </summary>
        private void btnLibMap_Click(object sender, EventArgs e)
        {
            Helper.StopWatchStart();
            string EZPResource = string.Format(@"{0}\DataExRes\BrareTec_Lib_Mapping.xlsx", Application.StartupPath);
            ExcelReader excelReader = new ExcelReader();
            m_GU.ShowProgress("Reading DataBase");
            excelReader.ReadExcelToLibMapSmart(EZPResource, m_GU);
            m_GU.HideProgress();
            long count = Helper.GetStopWatchTime();
            m_bIsLibMap = true;
            StartImport(m_bIsLibMap);
        }

        private void rbBrareTecVer8_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = (RadioButton)sender;
            bool check = rb.Checked;
        }

        private void rbBrareTecVer9_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = (RadioButton)sender;
            bool check = rb.Checked;
        }
    }
}
