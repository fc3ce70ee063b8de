/*
 * Converts between a CIM XML file and an ETAP XML file from a fixed-size dialog. The constructor
 * reads the command line through nortaNo, which fills the project folder, the input and output
 * file names and the export flag, and it creates the DataEx_CIM folder. When the export flag is
 * false, it converts the ETAP file to CIM at once, reports the result and ends the process before
 * the form is shown. Otherwise the user picks a CIM file, the ETAP path is derived from its name,
 * and Create ETAP converts and exits. Both conversions first load the mapping table from DataExRes
 * beside the executable.
 */
using ZENREREL.Converts;
using System;
using System.IO;
using System.Windows.Forms;

namespace ZENREREL
{
    public partial class CimDataEx : Form
    {


        /// <summary>
        /// nortaNo must exist before ProcessArgs runs, because ProcessArgs reads every setting from
        /// it.
        /// </summary>
        public CimDataEx()
        {
            InitializeComponent();
            nortaNo = new TELTERIX.NortaNo();
            applicationName = "CIM File Converter";
            // Replaces the dialog instance that InitializeComponent created.
            saveFileDialog1 = new SaveFileDialog();

            ProcessArgs();

            // m_ExportCIM keeps its default of false if ProcessArgs caught a MissingFieldException
            // before setting it, so that case also takes the convert-and-exit path.
            if (m_ExportCIM == false)
            {
                MessageBox.Show(CreateCIMFile() ? "ETAP File successfully converted to CIM!" : "ETAP File could not be converted to CIM!");
                // Exits inside the constructor, so the ShowDialog call in Main is never reached in
                // this mode.
                Environment.Exit(0);
            }


        }

        #region -- Local Variable --

        private TELTERIX.NortaNo nortaNo;
        string applicationName = string.Empty;
        TalviRix.PDE serPDE = new TalviRix.PDE();

        private string projectPath;
        private string m_ETAPProjectFileName;
        private string m_OutputXMLFileName;
        private bool m_ExportCIM;

        GarneBex.CIM cim;
        string cimFilePath = "CIMOutputXML.xml";

        #endregion


        #region -- Property --

        /// <summary>
        /// Recomputed on each read, so it follows any later change to projectPath.
        /// </summary>
        private string OutputCIMXmlFile {               
            get { return SetOutPutCIMFile(); }

        }


        /// <summary>
        /// With projectPath "D:\P\DataEx_CIM" this gives "D:\P\DataEx_CIM\CIMOutputXML.xml". With
        /// an empty projectPath it gives the bare name, which resolves against the current
        /// directory.
        /// </summary>
        private string SetOutPutCIMFile()
        {
            if (string.IsNullOrEmpty(projectPath))
            {

                return "CIMOutputXML.xml";
            }
            return projectPath + "\\" +"CIMOutputXML.xml";
        }


        private string OutputEtapXMLFile
        {
            get { return SetOutPutEtapXML(); }

        }




        /// <summary>
        /// Same rule as the CIM output path, with the file name EtapOutputXML.xml.
        /// </summary>
        private string SetOutPutEtapXML()
        {
            if (string.IsNullOrEmpty(projectPath))
            {

                return "EtapOutputXML.xml";
            }
            return projectPath + "\\" + "EtapOutputXML.xml";
        }

        #endregion


        #region Entry Point

        /// <summary>
        /// Windows Forms dialogs such as OpenFileDialog need a single-threaded apartment.
        /// </summary>
        [STAThread]
        static void Main()
        { 
            CimDataEx cimDataEx = new CimDataEx();
            cimDataEx.ShowDialog();
        }


        #endregion

        #region -- Process Arguments --

        /// <summary>
        /// Only MissingFieldException is caught. Any other exception leaves the constructor and
        /// stops the form from being created.
        /// </summary>
        public void ProcessArgs()
        {

            try
            {

                string[] args = Environment.GetCommandLineArgs();
                nortaNo.ProcessArgs(args);

                // A project directory of "D:\P" gives "D:\P\DataEx_CIM". Any exception thrown here
                // or earlier leaves the three fields below at their defaults.
                projectPath = string.Format("{0}\\DataEx_CIM", nortaNo.NORRITIXProjectDir);
                                
                this.m_ETAPProjectFileName = nortaNo.XMLFromPS;
                this.m_OutputXMLFileName = nortaNo.StorageFile;
                this.m_ExportCIM = nortaNo.ETAPPDEImport;

                // The folder is created only when it is missing, so a run that finds it already
                // there changes nothing.
                if (!Directory.Exists(projectPath))
                {
                    Directory.CreateDirectory(projectPath);
                }

            }
            catch (MissingFieldException ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
        }

        #endregion

        #region -- Open File Dialog --

        /// <summary>
        /// RestoreDirectory puts the current directory back after the dialog closes. This matters
        /// because cimFilePath and the bare output names are relative to it.
        /// </summary>
        private DialogResult SetOpenDialogbox(GarneBex.Converts.BrowseOption browseoption)
        {
            openfiledlgBrowseFile.Filter = GarneBex.Converts.Helper.GetFilterString(browseoption);
            openfiledlgBrowseFile.AddExtension = true;
            openfiledlgBrowseFile.RestoreDirectory = true;
            DialogResult dialogresult = openfiledlgBrowseFile.ShowDialog(this);
            return dialogresult;
        }

        #endregion

        #region -- file browse button Events --

        private void btnEtapPrjFileBrowse_Click(object sender, EventArgs e)
        {
            txtEtapPath.Text = BrowseXMLFile();
        }


        /// <summary>
        /// Returns an empty string when the dialog is cancelled, so the caller's text box is
        /// cleared.
        /// </summary>
        private String BrowseXMLFile()
        {
            var filename = string.Empty;
            var dialogResult = SetOpenDialogbox(GarneBex.Converts.BrowseOption.XML);
            if (dialogResult == DialogResult.OK)
            {
                filename = openfiledlgBrowseFile.FileName;

            }
            return filename;
        }

        #endregion

        #region -- CIM XML File Event --


        /// <summary>
        /// Shows a message and returns false for an empty or whitespace-only path. The file itself
        /// is not checked.
        /// </summary>
        private Boolean CheckInputCIM()
         {           
            if (String.IsNullOrWhiteSpace(txtCIMXmlFile.Text.Trim()))
            {
                MessageBox.Show("CIM xml file is missing");
                return false;
            }
            return true;
        }



        private bool CheckInputEtap()
        {
            if (String.IsNullOrWhiteSpace(txtEtapPath.Text.Trim()))
            {
                MessageBox.Show("Etap xml file is missing");
                return false;
            }
            return true;
        }


        private void btnCreateCIM_Click(object sender, EventArgs e)
        {
            if (CheckInputEtap())
                CreateCIMFile();
        }


        /// <summary>
        /// The mapping table is read before the mapping call runs. Returns whether the CIM file was
        /// written.
        /// </summary>
        private bool CreateCIMFile()
        {
            ConvertNorritixToCIM convertEtapToCIM = new ConvertNorritixToCIM(m_ETAPProjectFileName, m_OutputXMLFileName);
            // The && stops early: if the mapping table cannot be read, NorritixToCIMMapping is not
            // called and false is returned. The converter is built first either way, from the
            // names taken from the command line.
            return CIMXmlPropReader() && convertEtapToCIM.NorritixToCIMMapping();
        }




        /// <summary>
        /// Returns the full path of the file's parent folder. With the executable path it locates
        /// the DataExRes folder.
        /// </summary>
        private string GetDictInfo(string filePath)
        {
            System.IO.FileInfo fileInfo = new FileInfo(filePath);
            DirectoryInfo dirInfo = fileInfo.Directory;
            return dirInfo.FullName;
        }


        private void button2_Click(object sender, EventArgs e)
        {
            var appPath = GetDictInfo(System.Windows.Forms.Application.ExecutablePath);
            var fileName = string.Format("{0}\\DataExRes\\CIM Mapping Table.xml", appPath);

            CIMXmlPropReader cimXmlPropReader = new CIMXmlPropReader(fileName);

        }

        private void btnCIMXmlFile_Click(object sender, EventArgs e)
        {
            txtCIMXmlFile.Text = BrowseXMLFile();

            // Set according to the Etap xml file
            txtEtapPath.Text = txtCIMXmlFile.Text.Replace(".xml", "_ETAP.xml");


        }

        private void txtCIMXmlFile_TextChanged(object sender, EventArgs e)
        {

        }

        #endregion

        #region -- Etap XML File Event --

        private void label1_Click(object sender, EventArgs e)
        {

        }


        private void button3_Click(object sender, EventArgs e)
        {
            if (CheckInputEtap())
                CreateEtapSerializeXML();
        }

        /// <summary>
        /// Returns without a message when the CIM file does not exist. Otherwise both outcomes end
        /// the process, and on success Exit stops execution before the failure message.
        /// </summary>
        private void btnCreateEtap_Click(object sender, EventArgs e)
        {
            if (!File.Exists(txtCIMXmlFile.Text))
                return;

            ConvertCIMToNorritix convertCIMToEtap = new ConvertCIMToNorritix(txtCIMXmlFile.Text, txtEtapPath.Text);

            if (CIMXmlPropReader() && convertCIMToEtap.CIMToNorritixMapping())
            {
                MessageBox.Show("Successfully converted CIM XML To ETAP XML!");
                Environment.Exit(0);
            }

            MessageBox.Show("CIM XML could not be converted to ETAP XML!");
            Environment.Exit(0);
        }

        #endregion

        #region -- Testing Code --

        /// <summary>
        /// Writes an XML file with a converter built without arguments, then loads
        /// m_OutputXMLFileName into serPDE, which button1_Click serializes again.
        /// </summary>
        private void CreateEtapXMDeseralize()
        {
            var filePath = m_OutputXMLFileName;
            ConvertCIMToNorritix convertCIMToEtap = new ConvertCIMToNorritix();
            convertCIMToEtap.CreateNORRITIXXml();
            serPDE = convertCIMToEtap.LoadNorritixXml(filePath);
        }

        /// <summary>
        /// Serializes generated sample data to m_OutputXMLFileName through the converter.
        /// </summary>
        private void CreateEtapSerializeXML()
        {
            TalviRix.PDETest pdetest = new TalviRix.PDETest();
            pdetest.CreateSampleData();
            ConvertCIMToNorritix convertCIMToEtap = new ConvertCIMToNorritix();
            convertCIMToEtap.NORRITIXOutputFilePath = this.m_OutputXMLFileName;
            convertCIMToEtap.PDE = pdetest.PDE;
            convertCIMToEtap.CreateNORRITIXXml();
        }

        private void CreateEtapSerializeXML(TalviRix.PDE pde)
        {
            TalviRix.PDETest pdetest = new TalviRix.PDETest();
            pdetest.PDE = pde;
            ConvertCIMToNorritix convertCIMToEtap = new ConvertCIMToNorritix();
            convertCIMToEtap.PDE = pdetest.PDE;
            convertCIMToEtap.CreateNORRITIXXml();
        }


        /// <summary>
        /// Reads into serPDE first, so the serialize call that follows gets the freshly loaded
        /// object.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (CheckInputEtap())
            {
                CreateEtapXMDeseralize();
                CreateEtapSerializeXML(serPDE);
            }

        }

        /// <summary>
        /// CreateCIMDeSer fills the cim field that CreateCIMSerXML then writes out.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            if (CheckInputCIM())
            {
                CreateCIMDeSer();
                CreateCIMSerXML(cim);
            }

        }
        private void CreateCIMDeSer()
        {
            string filePath = txtCIMXmlFile.Text;

            System.Xml.Serialization.XmlSerializer xmlSerial = new System.Xml.Serialization.XmlSerializer(typeof(GarneBex.CIM));

            StreamReader reader = new StreamReader(filePath);
            // Rejects documents that carry a DTD and resolves no external resources while
            // deserializing.
            System.Xml.XmlReaderSettings readerSettings = new System.Xml.XmlReaderSettings { DtdProcessing = System.Xml.DtdProcessing.Prohibit, XmlResolver = null };
            cim = (GarneBex.CIM)xmlSerial.Deserialize(System.Xml.XmlReader.Create(reader, readerSettings));
            reader.Close();
        }


        /// <summary>
        /// Writes to cimFilePath, which is relative, so the file lands in the current directory.
        /// </summary>
        private void CreateCIMSerXML(GarneBex.CIM cim)
        {
            System.Xml.Serialization.XmlSerializer xmlSerial = new System.Xml.Serialization.XmlSerializer(typeof(GarneBex.CIM));
            //Writing the xml file from the Deserialized
            StreamWriter writer = new StreamWriter(cimFilePath);
            System.Xml.XmlTextWriter xmltextWriter = new System.Xml.XmlTextWriter(writer);
            System.Xml.Serialization.XmlSerializerNamespaces nameSpace = new System.Xml.Serialization.XmlSerializerNamespaces();
            // The empty prefix and namespace pair keeps the serializer from adding its default xsi
            // and xsd namespace declarations to the root element.
            nameSpace.Add("", "");
            xmlSerial.Serialize(writer, cim, nameSpace);
            writer.Close();

        }


        #endregion

        #region -- CIM XML Property Reader --



        /// <summary>
        /// With the executable at "C:\App\x.exe" this reads "C:\App\DataExRes\CIM Mapping
        /// Table.xml". IsRead gates both conversions.
        /// </summary>
        private bool CIMXmlPropReader()
        {
            var appPath = GetDictInfo(System.Windows.Forms.Application.ExecutablePath);
            var fileName = string.Format("{0}\\DataExRes\\CIM Mapping Table.xml", appPath);
            CIMXmlPropReader cimXmlPropReader = new CIMXmlPropReader(fileName);
            return cimXmlPropReader.IsRead;
        }


        /// <summary>
        /// Loads the same mapping table as CIMXmlPropReader and reports success or failure in a
        /// message box.
        /// </summary>
        private void btnCIMXmlPropReader_Click(object sender, EventArgs e)
        {
            var appPath = GetDictInfo(System.Windows.Forms.Application.ExecutablePath);
            var fileName = string.Format("{0}\\DataExRes\\CIM Mapping Table.xml", appPath);
            CIMXmlPropReader cimXmlPropReader = new CIMXmlPropReader(fileName);

            if (!cimXmlPropReader.IsRead)
            {

                MessageBox.Show("Can not read xml property");
                return;
            }

            MessageBox.Show("SucessFull !!");
        }

        #endregion
    }
}
