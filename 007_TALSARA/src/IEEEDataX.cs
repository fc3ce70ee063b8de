/*
 * Converts a fixed-column IEEE-format power-flow text file into a component data file, a filter
 * file and import logs. A modal dialog collects the input path, and Main then runs ProcessArgs and
 * PerformImport. The whole file is read into m_DataLines. A single cursor, m_LineNum, walks it
 * through the title line, then the bus section, then the branch section, and each section ends at
 * a line starting with "-9". Each bus line yields a bus plus an optional load, generator and
 * shunt; each branch line yields an impedance or a two-winding transformer, whose ends are found
 * through the bus table m_dtBus filled during the bus pass. Every component appends its row to
 * m_sbComponentCmds and an ETConnect entry to m_ConList. Findings are logged in m_XmlLog under the
 * current section, and the log is saved as XML and text even when the import fails.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Diagnostics;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;
using System.IO;
using System.Data;

using System.Xml;
using TELTERIX;
using TormeLia;

namespace TALSARA
{
    /// <summary>
    /// Summary description for Converter.
    /// </summary>
    public class IEEEDataX : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label lblSelect;
        private System.Windows.Forms.TextBox txtFile;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.ToolTip toolTip1;

        /// <summary>
        /// Helper used for progress display, unique numbers, numeric and string conversions, the
        /// output streams and the final data transfer; PerformImport sets it to null at its end, so
        /// a second PerformImport call on the same form finds it null.
        /// </summary>
        private NortaNo m_GU;
        /// <summary>
        /// Resource manager for the "TALSARA.TALSARA" resources; AddMsgNodes reads the message
        /// descriptions "RMSG_n" and "MSG3P_n" from it.
        /// </summary>
        private System.Resources.ResourceManager m_RM;
        private String m_ApplicationName;

        private string m_FilePathAndName;	//The path of the delimited IEEE data file

        private ETXmlLog m_XmlLog;		//The log node with children store log items.
        private Msg[] m_RootMsgs;		//Root messages (none for this import)
        private Msg[] m_3PMsgs;			//Default message based on command in the IEEE file
        private StringBuilder m_sbTextLog;

        private String[] m_DataLines;	//Holds the data lines read from the datafile
        private long m_LineNum;			//keeps track of the number of line read from the datafile
        /// <summary>
        /// System base in MVA, taken from field 2 of the title line, or 100 when that field is
        /// blank or not numeric; it scales shunt power, fills the impedance MVA base and replaces a
        /// zero transformer rating.
        /// </summary>
        private float m_BaseMVA;
        /// <summary>
        /// Collects the PDERow text of every bus, load, generator, shunt, impedance and transformer
        /// in creation order; WriteXmlDataFile appends the closing components and layout tags to it
        /// before writing.
        /// </summary>
        private StringBuilder m_sbComponentCmds;

        // Maintain a connection control list for bus and branches used in 3P
        private ArrayList m_ConList;
        private Button btnHelp;
        private IContainer components;

        // Create a bus table to hold busnumber and ID
        private DataTable m_dtBus;

        /// <summary>
        /// Builds the controls and prepares the log message arrays; the bus table stays null until
        /// AddToBusTable sees the first bus.
        /// </summary>
        public IEEEDataX()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            m_GU = new NortaNo();
            m_RM = new System.Resources.ResourceManager("TALSARA.TALSARA", typeof(IEEEDataX).Assembly);
            m_ApplicationName = @"NORRITIX IEEE Data File Converter";

            m_XmlLog = new ETXmlLog();
            // Must run before any import step, because AddSectionNodes and every AddItemNode call
            // index m_3PMsgs.
            AddMsgNodes();
            m_LineNum = 0;
            m_sbComponentCmds = new StringBuilder();
            m_dtBus=null;
            m_ConList = new ArrayList();
        }

        ~IEEEDataX()
        {
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IEEEDataX));
            this.lblSelect = new System.Windows.Forms.Label();
            this.txtFile = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnHelp = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblSelect
            // 
            this.lblSelect.AutoSize = true;
            this.lblSelect.Location = new System.Drawing.Point(20, 18);
            this.lblSelect.Name = "lblSelect";
            this.lblSelect.Size = new System.Drawing.Size(135, 13);
            this.lblSelect.TabIndex = 0;
            this.lblSelect.Text = "Select IEEE Data File (text)";
            this.toolTip1.SetToolTip(this.lblSelect, "IEEE Format Data Files are text files with space delimited data");
            // 
            // txtFile
            // 
            this.txtFile.Location = new System.Drawing.Point(164, 16);
            this.txtFile.Name = "txtFile";
            this.txtFile.Size = new System.Drawing.Size(280, 20);
            this.txtFile.TabIndex = 6;
            this.toolTip1.SetToolTip(this.txtFile, "Select the path of the IEEE data file (.txt format)");
            // 
            // btnBrowse
            // 
            this.btnBrowse.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBrowse.Location = new System.Drawing.Point(444, 16);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(24, 20);
            this.btnBrowse.TabIndex = 7;
            this.btnBrowse.Text = "...";
            this.toolTip1.SetToolTip(this.btnBrowse, "Click to browse for the IEEE data file");
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(312, 64);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(64, 24);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "&Cancel";
            this.toolTip1.SetToolTip(this.btnCancel, "Click to cancel importing");
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(224, 64);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(64, 24);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "&OK";
            this.toolTip1.SetToolTip(this.btnOK, "Click to proceed importing IEEE file");
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.Location = new System.Drawing.Point(136, 64);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(64, 24);
            this.btnHelp.TabIndex = 20;
            this.btnHelp.Text = "&Help";
            this.toolTip1.SetToolTip(this.btnHelp, "Click to activate the help file");
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // IEEEDataX
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(488, 94);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtFile);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.lblSelect);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "IEEEDataX";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "0x76001";
            this.Text = "NORRITIX IEEE Data Converter";
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Entry point: the dialog runs modally and only an OK result continues, so Cancel or
		/// closing the window ends the program with nothing read or written.
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
            IEEEDataX oFrm = new IEEEDataX();
            // Show the dialog to get the file from user
            DialogResult oRes = oFrm.ShowDialog();

            // Process the file if the user has clicked OK
            if (oRes == DialogResult.OK)
            {
                // ProcessArgs runs first, so the helper has received the command-line arguments
                // before any import step uses it.
                oFrm.ProcessArgs(); 
                oFrm.PerformImport();
            }
            return;
		}

        /// <summary>
        ///  Shows the dialog to browse for the file. If OK is clicked then the name of the filepath is added to the TextBox txtFile
        /// </summary>
        private void btnBrowse_Click(object sender, System.EventArgs e)
        {
            // Offers .txt files first with an all-files fallback; the text box changes only when
            // the user confirms a file, so cancelling keeps any path typed by hand.
            OpenFileDialog oDlg = new OpenFileDialog();
            oDlg.Title = "Select IEEE Format Data File";
            oDlg.Filter = @"IEEE Data File - TEXT (*.txt)|*.txt|All (*.*)|*.*";
            DialogResult oRes = oDlg.ShowDialog();
            if (oRes == DialogResult.OK)
            {
                txtFile.Text = oDlg.FileName;
            }
            oDlg.Dispose();
        }

        /// <summary>
        /// Sets the form result to OK and stores the IEEE filepath from txtFile field.
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // The path is copied into a field because the form is disposed right after; no check
            // is made here, so an unreadable path is reported by the error handler in
            // ReadIEEEDataFile.
            m_FilePathAndName = txtFile.Text;
            // Setting DialogResult is what makes ShowDialog in Main return OK.
            DialogResult = DialogResult.OK;
            Dispose();
            Close();
        }

        /// <summary>
        /// Sets the form result to cancel and cleans up the form.
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // A Cancel result makes Main skip the import entirely.
            DialogResult = DialogResult.Cancel;
            Dispose();
            Close();
        }

        /// <summary>
        /// Main function that performs the import and logging
        /// </summary>
        public void PerformImport()
        {
            // Section log nodes are created before reading so items logged while reading have a
            // section to fall under; the data is sent only when reading and both output files
            // completed without error.
            try
            {
                // Create dummy nodes for each section (Title, Bus, Branch)
                AddSectionNodes();

                // Read the file and send the data to NORRITIX if no error is encountered
                if (ReadIEEEDataFile())
                {
                    // Reached only when ReadIEEEDataFile returned true, meaning title, bus and
                    // branch reading and both file writes finished.
                    m_GU.SendDataToNORRITIX();
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(string.Format("Unexpected error message: {0}", ex.Message), string.Format("{0} - PerformImport", m_ApplicationName),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                try
                {
                    // Logs are saved in finally, so a failed or partial import still leaves XML
                    // and text logs next to the input file; the inner try keeps a logging failure
                    // from escaping PerformImport.
                    SaveLog();
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show(string.Format("Unexpected error message: {0}", ex.Message), string.Format("{0} - SaveLog", m_ApplicationName),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // Released only after SaveLog, which still sets XmlLogName on it.
                m_GU = null;
            }
        }

        #region Reading IEEE Data File

        // Read the IEEE data file and build the xml data file
        private bool ReadIEEEDataFile()
        {
            // Returns true only if every step succeeds; a section reader returning false is turned
            // into an exception, and that exception or any other is shown in a message box and
            // reported as false.
            System.IO.StreamReader oSR = null;
            bool bRes = true;

            try
            {
                m_GU.ShowProgress("Reading IEEE Data File...", m_ApplicationName);

                //Read the line data into array
                oSR = new StreamReader(m_FilePathAndName);
                // Windows line endings are reduced to "\n" before splitting, so each element is
                // one line without a trailing carriage return; a file ending in a newline gives a
                // final empty element.
                m_DataLines = oSR.ReadToEnd().Replace("\r\n", "\n").Split('\n');
                oSR.Close();
                oSR = null;

                // Process the data read from the file
                if (ReadTitleData() == false)
                {
                    throw new System.Exception("Error in reading Title data.");
                }

                // The readers share the m_LineNum cursor and must run in this order, each starting
                // just after the "-9" terminator the previous section consumed.
                if (ReadBusData() == false)
                {
                    throw new System.Exception("Error in reading Bus data.");
                }

                if (ReadBranchData() == false)
                {
                    throw new System.Exception("Error in reading Branch data.");
                }

                // Output is written only after all sections were parsed; the data file is written
                // and closed before the filter file is generated from the helper's file names.
                WriteXmlDataFile();
                WriteFilterFile();

                m_GU.HideProgress();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(string.Format("Unexpected error message: {0}", ex.Message), string.Format("{0} - ReadIEEEDataFile", m_ApplicationName),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                bRes = false;
            }
            finally
            {
                // Only non-null when an exception struck between opening the reader and closing it
                // after ReadToEnd.
                if (oSR != null)
                {
                    oSR.Close();
                    oSR = null;
                }
            }
            return bRes;
        }

        // Reads the title data from the IEEE file
        private bool ReadTitleData()
        {
            // The title is the first line of the file and only its field 2, the base MVA, is used;
            // a missing line or one starting with "-9" makes the method return false.
            string[] DataArray;
            string dataline;
            
            try
            {
                // Selects the Title section for the log entries that follow; AddSectionNodes
                // created a node named after each section.
                m_XmlLog.Type3P_ID = IDFSects.Title.ToString();
                m_GU.ProgressMsg = "Reading Title Data...";
                DataArray = GetDataArray(IDFSects.Title, out dataline);
                if (DataArray == null)
                {
                    return false;
                }

                String dBaseMVA = (String)DataArray[2];
                if (dBaseMVA.Length == 0 || m_GU.IsXmlNumber(dBaseMVA) == false)
                {
                    m_XmlLog.AddItemNode(m_3PMsgs[(int)Msg3P.InvalidBaseMVA].Name, "NotApplicable", "BaseMVAInIEEEDataFile", dBaseMVA);
                    // Example: a base MVA field reading "abc" yields m_BaseMVA = 100 and one
                    // InvalidBaseMVA log item carrying "abc"; the import continues.
                    m_BaseMVA = (Single)100;
                }
                else
                {
                    m_BaseMVA = XmlConvert.ToSingle(dBaseMVA);
                }
                return true;

            }
            catch (System.Exception ex)
            {
                MessageBox.Show(string.Format("Unexpected error message: {0}", ex.Message), string.Format("{0} - ReadTitleData", m_ApplicationName),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                m_XmlLog.AddItemNode(m_3PMsgs[(int)Msg3P.UnexpectedError].Name, "NotApplicable", "Description", ex.Message);
                return false;
            }
        }

        // Reads the Bus Date from the IEEE data file
        private bool ReadBusData()
        {
            // Reads bus lines until a "-9" line or end of file. Each line becomes a bus component
            // recorded in m_dtBus for the branch pass, followed by its optional load, generator
            // and shunt and a connection entry. If any of the three creators fails, the bus pass
            // stops with false.
            string[] DataArray;
            string dataline;
            try
            {
                m_XmlLog.Type3P_ID = IDFSects.Bus.ToString();
                m_GU.ProgressMsg = "Reading Bus Data...";
                // Consumes and discards the line after the title, so the loop below starts on the
                // first bus record.
                DataArray = GetDataArray(IDFSects.Bus, out dataline);

                // Create the bus for each line in the data file that has a bus
                while ((DataArray = GetDataArray(IDFSects.Bus, out dataline)) != null)
                {
                    ETBUS oBus = new ETBUS();
                    oBus.ValidateProps = true;
                    // A fresh number from the helper becomes the IID, which also serves as the
                    // external reference and as the suffix for a duplicate bus ID.
                    oBus.IID = XmlConvert.ToString(m_GU.UniqueNum);
                    oBus.ExtRef = oBus.IID;
                    oBus.AddComment(dataline);
                    // The ID joins field 1 and field 0 with an underscore, so fields "Bus A" and
                    // "12" give "Bus A_12"; CheckForDupBusID then appends the IID if that ID was
                    // already used.
                    oBus.ID = string.Format("{0}_{1}", DataArray[1], DataArray[0]);
                    oBus.ID = CheckForDupBusID(oBus.ID, oBus.IID);

                    m_XmlLog.ItemID = oBus.ID;
                    oBus.Area = DataArray[2];
                    oBus.Zone = DataArray[3];
                    // Field 5 is scaled by 100, so 1.045 becomes 104.5; a blank or non-numeric
                    // value makes XmlConvert.ToSingle throw and ends the bus pass through the
                    // catch.
                    oBus.VMag = m_GU.CXmlString(XmlConvert.ToSingle(DataArray[5]) * 100);
                    oBus.VAng = DataArray[6];
                    // A zero base kV would make the current calculations in the load, generator
                    // and shunt creators divide by zero, so it is replaced by 1 and logged as
                    // BasekVIsZero; AddToBusTable applies the same replacement.
                    if (m_GU.CXmlSingle(DataArray[11]) == 0)
                    {
                        oBus.NominalkV = "1";
                        m_XmlLog.AddItemNode(m_3PMsgs[(int)Msg3P.BasekVIsZero].Name, oBus.ID, string.Empty, string.Empty);
                    }
                    else
                    {
                        oBus.NominalkV = DataArray[11];
                    }
                    // The same MsgList check follows every component built in this file, logging
                    // any non-blank text as InternalErrors against the component ID.
                    if (oBus.MsgList.Trim().Length > 0)
                    {
                        m_XmlLog.AddItemNode(m_3PMsgs[(int)Msg3P.InternalErrors].Name, oBus.ID, "Description", oBus.MsgList);
                    }
                    // The bus row is appended before its load, generator and shunt rows, so each
                    // bus precedes the devices attached to it in the output.
                    m_sbComponentCmds.Append(oBus.PDERow);

                    // Added after CheckForDupBusID ran, so the duplicate check compares only
                    // against earlier buses; the kV passed on is the already substituted nominal
                    // kV.
                    AddToBusTable(DataArray, oBus.ID);
                    if (CreateLoad(DataArray, dataline, oBus.ID, oBus.NominalkV) == false)
                    {
                        return false;
                    }
                    if (CreateGenerator(DataArray, dataline, oBus.ID, oBus.NominalkV) == false)
                    {
                        return false;
                    }
                    if (CreateBusShunt(DataArray, dataline, oBus.ID, oBus.NominalkV) == false)
                    {
                        return false;
                    }

                    // Bus entries carry no FromID or To1ID; loads, generators, shunts and branches
                    // point to a bus through CXML of its ID.
                    ETConnect oCon = new ETConnect();

                    oCon.MyID = m_GU.CXML(oBus.ID);
                    oCon.MyExtRef = oBus.IID;
                    oCon.MyIID = oBus.IID;
                    oCon.MyTag = m_GU.DevXMLTag(E_Num.norritixBUS);

                    m_ConList.Add(oCon);

                    oCon = null;
                    oBus = null;
                }

                return true;

            }
            catch (System.Exception ex)
            {
                MessageBox.Show(string.Format("Unexpected error message: {0}", ex.Message), string.Format("{0} - ReadBusData", m_ApplicationName),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                m_XmlLog.AddItemNode(m_3PMsgs[(int)Msg3P.UnexpectedError].Name, "NotApplicable", "Description", ex.Message);
                return false;
            }
        }

        
        // Gets the new ID if the ID already exists
        private String CheckForDupBusID(String busID, String IID)
        {
            // With no table yet, at the first bus, there is nothing to clash with. Quotes are
            // doubled so the ID can sit inside the filter literal. A match yields "ID_IID": "Bus
            // A_12" with IID 57 becomes "Bus A_12_57", and a DupBusID log item records both IDs.
            if (m_dtBus==null)
            {
                return busID;
            }

            String filter = String.Format("ID = '{0}'", busID.Replace("'", "''"));
            DataRow[] rows = m_dtBus.Select(filter);

            if (rows.Length > 0) 
            {
                String newBusID = String.Format("{0}_{1}", busID, IID);
                m_XmlLog.AddItemNode(m_3PMsgs[(int)Msg3P.DupBusID].Name, "NotApplicable", "Description", String.Format("Existing ID = '{0}' New ID =  = '{1}'", busID, newBusID));
                return newBusID;
            }

            return busID;
        }

        // Adds the bus number and kV to the bus table. This information is used to link the branch data.
        private void AddToBusTable(string[] dataArray, String ID)
        {
            // Creates the table on first use with five string columns named after Bus enum
            // members, then stores one row per bus: the final ID, the bus number, the name without
            // apostrophes, the base kV (zero replaced by 1) and the bus type. GetBusID later
            // searches it by bus number. Errors are shown and logged but not returned, so the bus
            // pass continues without the row.
            try
            {
                if (m_dtBus==null)
                {
                    m_dtBus = new DataTable("BusData");					
                    m_dtBus.Columns.Add("ID", Type.GetType("System.String"));
                    m_dtBus.Columns.Add(Bus.BusNum_0_4.ToString(), Type.GetType("System.String"));
                    m_dtBus.Columns.Add(Bus.Name_5_11.ToString(), Type.GetType("System.String"));
                    m_dtBus.Columns.Add(Bus.BasekV_76_7.ToString(), Type.GetType("System.String"));
                    m_dtBus.Columns.Add(Bus.Type_24_2.ToString(), Type.GetType("System.String"));
                    m_dtBus.AcceptChanges();
                }

                // The row is attached and accepted before its values are set; EndEdit and the
                // accepts that follow leave it holding the filled values in unchanged state.
                DataRow oDR = m_dtBus.NewRow();
                m_dtBus.Rows.Add(oDR);
                m_dtBus.AcceptChanges();

                oDR.BeginEdit();
                oDR["ID"] = ID;
                oDR[Bus.BusNum_0_4.ToString()] = dataArray[(int)Bus.BusNum_0_4];
                oDR[Bus.Name_5_11.ToString()] = ((string)dataArray[(int)Bus.Name_5_11]).Replace("'", "");
                if (m_GU.CXmlSingle(dataArray[(int)Bus.BasekV_76_7]) == 0)
                {
                    oDR[Bus.BasekV_76_7.ToString()] = "1";
                }
                else
                {
                    oDR[Bus.BasekV_76_7.ToString()] = dataArray[(int)Bus.BasekV_76_7];
                }
                oDR[Bus.Type_24_2.ToString()] = dataArray[(int)Bus.Type_24_2];
                oDR.EndEdit();
                oDR.AcceptChanges();
                m_dtBus.AcceptChanges();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(string.Format("Unexpected error message: {0}", ex.Message), string.Format("{0} - AddToBusTable", m_ApplicationName),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                m_XmlLog.AddItemNode(m_3PMsgs[(int)Msg3P.UnexpectedError].Name, ID, "Description", ex.Message);
            }
        }

        // Creates the load connected to bus and adds the corresponding NORRITIX Lumped load component command
        private bool CreateLoad(string[] dataArray, string dataline, string busID, String buskV)
        {
            // Builds a lumped load from the MW and Mvar fields; a bus with both zero gets no load
            // and still returns true. S is sqrt(P²+Q²), and PF is P/S in percent carrying the sign
            // of Q. Example: P=3 and Q=-4 give S=5 and PF=-60, and on a 138 kV bus the current is
            // 5000/(1.732·138) ≈ 20.9.
            double dP;  // Real Load (MW)
            double dQ;  // Reactive Load (Mvar)

            double dS;  // Load Apparent power (MVA)
            double dPF; // Load power factor (%)
            double dAmp;// Load Current Amp
            double dkV; // Bus kV 

            ETLUMPEDLOAD oLoad;
            String loadID=string.Empty;
            try
            {
                //Read the data from file into the appropriate variables
                dP = m_GU.CXmlDouble(dataArray[(int)Bus.LoadMW_40_10]);
                dQ = m_GU.CXmlDouble(dataArray[(int)Bus.LoadMvar_49_10]);
                dkV = m_GU.CXmlDouble(buskV);

                // Check if the load is zero
                if (dP == 0 && dQ == 0)
                {
                    return true;
                }

                //Calculate the other load variables
                dS = Math.Sqrt(dP * dP + dQ * dQ);
                dPF = (dP / dS) * 100;
                // With P zero and Q negative, PF would be 0, so it becomes 0.01 and the sign step
                // below turns it into -0.01; a zero P with positive Q keeps PF 0.
                if (dP == 0 && dQ < 0)
                {
                    dPF = 0.01;
                }
                if (dQ < 0)
                {
                    dPF = -1 * dPF;
                }
                // S is in MVA, so the 1e3 factor gives kVA over √3·kV; dkV is never zero because a
                // zero base kV was replaced by 1.
                dAmp = (dS * 1e3) / (Math.Sqrt(3) * dkV);
                
                //Build the Load Detail
                oLoad = new ETLUMPEDLOAD();
                oLoad.ValidateProps = true;
                oLoad.IID = XmlConvert.ToString(m_GU.UniqueNum);
                oLoad.ExtRef = oLoad.IID;
                oLoad.AddComment(dataline);
                // Named from the bus number field, so load IDs are distinct only as long as bus
                // numbers are.
                oLoad.ID = loadID = string.Format("Load_{0}", dataArray[(int)Bus.BusNum_0_4]);
                oLoad.Bus = busID;
                oLoad.KV = buskV;
                oLoad.MVA = m_GU.CXmlString(dS * 1e3);
                oLoad.MVAButton = XmlConvert.ToString(0);
                oLoad.PF = m_GU.CXmlString(dPF);
                oLoad.MTLoadPercent = "100";
                oLoad.IFL = m_GU.CXmlString(dAmp);

                if (oLoad.MsgList.Trim().Length > 0)
                {
                    m_XmlLog.AddItemNode(m_3PMsgs[(int)Msg3P.InternalErrors].Name, loadID, "Description", oLoad.MsgList);
                }
                m_sbComponentCmds.Append(oLoad.PDERow);

                ETConnect oCon = new ETConnect();

                oCon.MyID = m_GU.CXML(oLoad.ID);
                oCon.MyExtRef = oLoad.ExtRef;
                oCon.MyIID = oLoad.IID;
                oCon.MyTag = m_GU.DevXMLTag(E_Num.norritixLUMPEDLOAD);
                // FromID ties the load to its bus in the connection list.
                oCon.FromID = m_GU.CXML(busID);
                m_ConList.Add(oCon);

                oCon = null;
                oLoad = null;
                return true;
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(string.Format("Unexpected error message: {0}", ex.Message), string.Format("{0} - CreateLoad", m_ApplicationName),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                m_XmlLog.AddItemNode(m_3PMsgs[(int)Msg3P.UnexpectedError].Name, loadID, "Description", ex.Message);
                return false;
            }
        }

        // Adds a generator as the load data if available and the corresponding NORRITIX Synchronous Generator component command. 
        private bool CreateGenerator(string[] dataArray, string dataline, string busID, String buskV)
        {
            // Builds a synchronous generator from fields 9 (MW) and 10 (Mvar), using the S, power
            // factor and current rules of CreateLoad; a bus with both zero gets none. The voltage
            // setpoint in field 12 is scaled by 100, and the Q limits in fields 13 and 14 by 1000.
            double dPg; //Real power generation (MW)
            double dQg; //Reactive Power generation (Mvar)

            double dS; // Generator apparent power (MVA)
            double dpf; // Generator Power factor (%)
            double dAmp; //Generator Amp
            double dkV; // Bus kV

            ETSYNGEN oGen;
            String genId=string.Empty;


            try
            {
                //Read the data into the variables
                dPg = m_GU.CXmlDouble(dataArray[9]);
                dQg = m_GU.CXmlDouble(dataArray[10]);
                dkV = m_GU.CXmlDouble(buskV);

                // Check if the generator p and q is zero
                if (dPg == 0 && dQg == 0)
                {
                    return true;
                }
                
                //calculate the other generator variables
                dS = Math.Sqrt(dPg * dPg + dQg * dQg);
                dpf = (dPg / dS) * 100;
                if (dPg == 0 && dQg < 0)
                {
                    dpf = 0.01;
                }
                if (dQg < 0)
                {
                    dpf = -1 * dpf;
                }
                dAmp = (dS * 1e3) / (Math.Sqrt(3) * dkV);

                //Build the Generator records
                oGen = new ETSYNGEN();
                oGen.ValidateProps = true;
                oGen.IID = XmlConvert.ToString(m_GU.UniqueNum);
                oGen.ExtRef = oGen.IID;
                oGen.AddComment(dataline);
                oGen.ID = genId = string.Format("Gen_{0}", dataArray[(int)Bus.BusNum_0_4]);
                oGen.Bus = busID;
                oGen.KV = buskV;
                oGen.MVA = m_GU.CXmlString(dS*1e3);
                oGen.MW = m_GU.CXmlString(dPg * 1e3);
                oGen.MWButton = XmlConvert.ToString(0);
                oGen.PowerFactor = m_GU.CXmlString(dpf);
                oGen.Amp = m_GU.CXmlString(dAmp);
                oGen.RealPower = oGen.MW;
                oGen.ReactivePower = m_GU.CXmlString(dQg * 1e3);
                oGen.VoltageMagnitude = m_GU.CXmlString(m_GU.CXmlDouble(dataArray[12]) * 100);
                oGen.MaxQ = m_GU.CXmlString(m_GU.CXmlDouble(dataArray[13]) * 1e3);
                oGen.MinQ = m_GU.CXmlString(m_GU.CXmlDouble(dataArray[14]) * 1e3);

                // Bus type chooses the generator mode value: "3" gives 0, "2" gives 1, and "0" or
                // "1" give 2; any other text also gives 2 and is logged as InvalidGenOpMode with
                // field 17 as the value.
                switch (dataArray[(int)Bus.Type_24_2])
                {
                    case "2": //PV type bus
                        oGen.TypeOfGenerator = XmlConvert.ToString(1);
                        break;

                    case "3": //Swing bus
                        oGen.TypeOfGenerator = XmlConvert.ToString(0);
                        break;

                    case "0": // Unregulated transmission bus
                        oGen.TypeOfGenerator = XmlConvert.ToString(2);
                        break;

                    case "1": //Regulated distribution bus
                        oGen.TypeOfGenerator = XmlConvert.ToString(2);
                        break;

                    default: //Undefined
                        oGen.TypeOfGenerator = XmlConvert.ToString(2);
                        m_XmlLog.AddItemNode(m_3PMsgs[(int)Msg3P.InvalidGenOpMode].Name, oGen.ID, "GenRemoteCtrlBus", dataArray[17]);
                        break;
                }

                // A nonzero field 17 is only logged as ValidRemCtrlBusExists; no remote control
                // bus is assigned to the generator.
                if (m_GU.CInt(dataArray[17]) != 0)
                {
                    m_XmlLog.AddItemNode(m_3PMsgs[(int)Msg3P.ValidRemCtrlBusExists].Name, oGen.ID, "GenRemoteCtrlBus", dataArray[17]);
                }

                if (oGen.MsgList.Trim().Length > 0)
                {
                    m_XmlLog.AddItemNode(m_3PMsgs[(int)Msg3P.InternalErrors].Name, oGen.ID, "Description", oGen.MsgList);
                }
                m_sbComponentCmds.Append(oGen.PDERow);

                ETConnect oCon = new ETConnect();

                oCon.MyID = m_GU.CXML(oGen.ID);
                oCon.MyExtRef = oGen.ExtRef;
                oCon.MyIID = oGen.IID;
                oCon.MyTag = m_GU.DevXMLTag(E_Num.norritixSYNGEN);
                oCon.FromID = m_GU.CXML(busID);
                m_ConList.Add(oCon);

                oCon = null;
                oGen = null;

                return true;
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(string.Format("Unexpected error message: {0}", ex.Message), string.Format("{0} - CreateGenerator", m_ApplicationName),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                m_XmlLog.AddItemNode(m_3PMsgs[(int)Msg3P.UnexpectedError].Name, genId, "Description", ex.Message);
                return false;
            }
        }

        // Adds the bus shunt data bus and the corresponding NORRITIX component command.
        private bool CreateBusShunt(string[] dataArray, string dataline, string busID, String buskV)
        {
            // Turns the shunt G and B fields into a static load; both zero means no shunt. Example
            // with B=0.19, G=0 and a base of 100: B becomes -0.19, MVA 0.19, the first PF 0, KVA
            // 19, KW 0, KVAR 19 turned to -19, and the final PF -0.01; KVA is stored as 19000.
            double dGs; //Shunt Conductance (pu)
            double dBs; //Shunt Susceptance (pu)

            double dMVA; // Shunt MVA
            double dKVA; // Shunt Apparent power
            double dKW; // Shunt Real power
            double dKVAR; // Shunt Reactive power
            double dPF; // Shunt power factor
            double dAmps; // Shunt Amps
            double dkV; // Bus kV

            ETSTLOAD oLoad;
            string loadID = string.Empty;

            try
            {
                dGs = m_GU.CXmlDouble(dataArray[(int)Bus.G_106_8]);
                dBs = m_GU.CXmlDouble(dataArray[(int)Bus.B_114_9]);

                // Check if KW and KVAR are NonZero
                if (dGs == 0 && dBs == 0)
                {
                    return true;
                }

                // B is negated before the calculations, so a positive susceptance in the file ends
                // up as negative kvar and a negative power factor.
                dBs = -1*dBs;
                
                // Calculate the other shunt variables
                dMVA = Math.Sqrt(dGs * dGs + dBs * dBs);
                dkV = m_GU.CXmlDouble(buskV);
                if (dGs > 0)
                {
                    // Only a positive G gives a nonzero factor here; with G zero or negative the
                    // shunt is treated as purely reactive and KW is 0.
                    dPF = Math.Cos(Math.Atan(dBs / dGs)) * 100;
                }
                else
                {
                    dPF = 0;
                }

                // Per-unit magnitude times the base MVA, so dKVA, dKW and dKVAR hold MVA-scale
                // values until the 1e3 factor applied when they are stored.
                dKVA = dMVA*m_BaseMVA;
                dKW = dKVA * dPF / 100;
                dKVAR = Math.Sqrt(dKVA * dKVA - dKW * dKW);

                if (dBs < 0) // Check that the var has the correct sign
                {
                    dKVAR = -1 * dKVAR;
                    dPF = -1 * dPF;
                }

                // Check if the power factor is 0%, gexp will not allow 0
                dPF = (dKW / dKVA) * 100;
                // The factor set before the sign check has just been replaced by KW/KVA; here a
                // negative-kvar shunt with zero KW gets 0.01, and the sign then follows KVAR, as
                // for loads and generators.
                if (dKW == 0 && dKVAR < 0)
                {
                    dPF = 0.01;
                }
                if (dKVAR < 0)
                {
                    dPF = -1 * dPF;
                }
                // Uses the bus kV, which is at least not zero because a zero base kV was replaced
                // by 1.
                dAmps = (dKVA * 1e3) / (Math.Sqrt(3) * dkV);

                // Build the shunt detail
                oLoad = new ETSTLOAD();
                oLoad.ValidateProps = true;
                oLoad.IID = XmlConvert.ToString(m_GU.UniqueNum);
                oLoad.ExtRef = oLoad.IID;

                oLoad.AddComment(dataline);
                oLoad.ID = loadID = string.Format("BusShunt_{0}", dataArray[(int)Bus.BusNum_0_4]);
                oLoad.Bus = busID;
                oLoad.KV = buskV;
                oLoad.KVA = m_GU.CXmlString(dKVA * 1e3);
                oLoad.KW = m_GU.CXmlString(dKW * 1e3);
                oLoad.KVAButton = XmlConvert.ToString(0);
                oLoad.PF = m_GU.CXmlString(dPF);
                oLoad.Amps = m_GU.CXmlString(dAmps);

                if (oLoad.MsgList.Trim().Length > 0)
                {
                    m_XmlLog.AddItemNode(m_3PMsgs[(int)Msg3P.InternalErrors].Name, oLoad.ID, "Description", oLoad.MsgList);
                }
                m_sbComponentCmds.Append(oLoad.PDERow);

                ETConnect oCon = new ETConnect();

                oCon.MyID = m_GU.CXML(oLoad.ID);
                oCon.MyExtRef = oLoad.ExtRef;
                oCon.MyIID = oLoad.IID;
                oCon.MyTag = m_GU.DevXMLTag(E_Num.norritixSTLOAD);
                oCon.FromID = m_GU.CXML(busID);
                m_ConList.Add(oCon);
                oCon = null;
                oLoad = null;
                return true;
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(string.Format("Unexpected error message: {0}", ex.Message), string.Format("{0} - CreateBusShunt", m_ApplicationName),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                m_XmlLog.AddItemNode(m_3PMsgs[(int)Msg3P.UnexpectedError].Name, loadID, "Description", ex.Message);
                return false;
            }
        }

        // Reads the branch data from the file.
        private bool ReadBranchData()
        {
            // Like the bus pass, the first call discards the section header line and the loop runs
            // until a "-9" line or end of file; any creator returning false stops the branch pass
            // with false.
            string[] DataArray;
            string dataline;
            try
            {
                m_XmlLog.Type3P_ID = IDFSects.Branch.ToString();
                m_GU.ProgressMsg = "Reading Branch Data...";
                DataArray = GetDataArray(IDFSects.Branch, out dataline);

                // Create the 2W impedance or 2W transformer for each line in the data file
                while ((DataArray = GetDataArray(IDFSects.Branch, out dataline)) != null)
                {
                    // Field 5 is compared as trimmed text, so only exactly "0" makes an impedance,
                    // and every other value, blank included, goes to CreateXform2W.
                    if (DataArray[5]=="0")
                    {
                        if (CreateImpedance(DataArray, dataline) == false)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        if (CreateXform2W(DataArray, dataline) == false)
                        {
                            return false;
                        }
                    }
                }

                return true;
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(string.Format("Unexpected error message: {0}", ex.Message), string.Format("{0} - ReadBranchData", m_ApplicationName),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                m_XmlLog.AddItemNode(m_3PMsgs[(int)Msg3P.UnexpectedError].Name, "NotApplicable", "Description",  ex.Message);
                return false;
            }
        }

        // Gets the BusID
        public string GetBusID(string BusNum, out String kV)
        {
            // Finds the first m_dtBus row whose bus number column equals BusNum (quotes doubled
            // for the filter) and returns its final bus ID, so branches follow any duplicate-ID
            // renaming; kV receives the stored base kV. An unknown number returns empty strings
            // for both. The table is created only when a bus line is read.
            kV = string.Empty;
            DataRow[] drArray;
            string filter = string.Format("{0} = '{1}'", Bus.BusNum_0_4.ToString(), BusNum.Replace("'", "''"));
            drArray = m_dtBus.Select(filter);
            if (drArray.Length == 0)
            {
                return string.Empty; 
            }
            kV = drArray[0][Bus.BasekV_76_7.ToString()].ToString();
            return drArray[0]["ID"].ToString();
        }
        /// <summary>
        /// Overload for callers that need only the ID.
        /// </summary>
        public string GetBusID(string BusNum)
        {
            string kV;
            return GetBusID(BusNum, out kV);
        }

        // Creates NORRITIX 2W impedance device.
        private bool CreateImpedance(string[] dataArray, string dataline)
        {
            // The ID "from_to" comes from the two bus number fields, and both ends are resolved
            // through GetBusID, with the from-bus supplying the kV base. R, X and B are multiplied
            // by 100 and used for both positive and zero sequence, so an R of 0.01938 becomes
            // 1.938. A negative R or X is logged as NegImp and takes the branch out of service.
            ETIMPEDANCE oImp;
            double dR;
            double dX;
            double dB;
            ETConnect oCon;
            String busKV;

            try
            {
                //Create Impedance
                oImp = new ETIMPEDANCE();
                oImp.ValidateProps = true;
                oImp.IID = XmlConvert.ToString(m_GU.UniqueNum);
                oImp.ExtRef = oImp.IID;
                oImp.ID = string.Format("{0}_{1}", dataArray[0], dataArray[1]);
                oImp.AddComment(dataline);
                oImp.FromBus = GetBusID(dataArray[0], out busKV);
                oImp.ToBus = GetBusID(dataArray[1]);
                dR = m_GU.CXmlDouble(dataArray[6]) * 100;
                dX = m_GU.CXmlDouble(dataArray[7]) * 100;
                dB = m_GU.CXmlDouble(dataArray[8]) * 100;

                oImp.UnitSystem = "0";
                oImp.MVAbase = m_GU.CXmlString(m_BaseMVA);
                oImp.KVbase = busKV;
                oImp.RPos = oImp.RZero = m_GU.CXmlString(dR);
                oImp.XPos = oImp.XZero = m_GU.CXmlString(dX);
                oImp.YPos = oImp.YZero = m_GU.CXmlString(dB);

                if (dR < 0 || dX < 0)
                {
                    m_XmlLog.AddItemNode(m_3PMsgs[(int)Msg3P.NegImp].Name, oImp.ID, "Description", string.Format("R(%) = {0} and X(%) = {1}", dR, dX));
                    oImp.InService = XmlConvert.ToString(0);
                }

                if (oImp.MsgList.Trim().Length > 0)
                {
                    m_XmlLog.AddItemNode(m_3PMsgs[(int)Msg3P.InternalErrors].Name, oImp.ID, "Description", oImp.MsgList);
                }
                m_sbComponentCmds.Append(oImp.PDERow);

                oCon = new ETConnect();

                oCon.MyID = m_GU.CXML(oImp.ID);
                oCon.MyExtRef = oImp.ExtRef;
                oCon.MyIID = oImp.IID;
                oCon.MyTag = m_GU.DevXMLTag(E_Num.norritixIMPEDANCE);
                oCon.FromID = m_GU.CXML(oImp.FromBus);
                oCon.To1ID = m_GU.CXML(oImp.ToBus);
                m_ConList.Add(oCon);
                
                oCon = null;
                oImp = null;

                return true;
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(string.Format("Unexpected error message: {0}", ex.Message), string.Format("{0} - CreateImpedance", m_ApplicationName),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                m_XmlLog.AddItemNode(m_3PMsgs[(int)Msg3P.UnexpectedError].Name, "NotApplicable", "Description", ex.Message);
                return false;
            }
        }

        // Creates NORRITIX 2W transformer and the corresponding component command.
        private bool CreateXform2W(string[] dataArray, string dataline)
        {
            // Builds a two-winding transformer. The rating is field 9 times 1000, or the base MVA
            // times 1000 when that is zero; the maximum is the largest of fields 10 and 11 times
            // 1000 and the rating. The impedance is given as Z and X/R in percent, and the tap
            // data depends on the type in field 5.
            ETXFORM2W oXfr;
            // x and kVA are copies from the IEEE file
            double dR; // Xfmr Resistance (0.1000 pu)
            double dX; // Xfmr Reactance (0.1000 pu)
            double dkVA; // Xfmr MVA
            double dMVA; // MaxMVA

            double dZ; // Xfmr impedance (%)
            double dXR; // Xfmr X/R ratio
            double dTap; // Xfmr fixed tap
            double dTapMax; // Max tap
            double dTapMin; // Min tap 
            double dTapStep; // Step size for the tap

            ETConnect oCon;	//The connection node


            try
            {
                // Build NORRITIX Xform_2W
                oXfr = new ETXFORM2W();
                oXfr.ValidateProps = true;
                oXfr.IID = XmlConvert.ToString(m_GU.UniqueNum);
                oXfr.ExtRef = oXfr.IID;
                oXfr.ID = string.Format("{0}_{1}", dataArray[0], dataArray[1]);
                oXfr.AddComment(dataline);
                oXfr.FromBus = GetBusID(dataArray[0]);
                oXfr.ToBus = GetBusID(dataArray[1]);
                oXfr.MVAButton = XmlConvert.ToString(0);

                // Set the MVA from data file
                dkVA = m_GU.CXmlDouble(dataArray[9]) * 1000;

                // Take the MVA from the Sbase of the file
                // This was a special case for an IEEE data file
                if (dkVA == 0) 
                {
                    m_XmlLog.AddItemNode(m_3PMsgs[(int)Msg3P.RatedkVAIsZero].Name, oXfr.ID, string.Empty, string.Empty);
                    dkVA = m_BaseMVA * 1000;
                }

                oXfr.AnsiMVA = m_GU.CXmlString(dkVA);

                // Example: field 9 of 0 with a base of 100 gives a rating of 100000; fields 10 and
                // 11 of 120 and 150 give 120000, raised to 150000 by field 11, which is kept
                // because it exceeds 100000.
                dMVA = m_GU.CXmlDouble(dataArray[10]) * 1000; // Get Max MVA
                dMVA = m_GU.CXmlDouble(dataArray[11]) * 1000 > dMVA ? m_GU.CXmlDouble(dataArray[11]) * 1000 : dMVA; // Get profile MVA and compare with Max MVA
                dMVA = (dMVA > dkVA) ? dMVA : dkVA; // Compare Maximum MVA and the proflile MVA with MVABase and set the Max MVA.

                oXfr.AnsiMaxMVA = m_GU.CXmlString(dMVA);

                dR = m_GU.CXmlDouble(dataArray[6]) * 100; // Get resistance in (%)
                dX = m_GU.CXmlDouble(dataArray[7]) * 100; // Get reactance in (%)
                m_GU.CXmlDouble(dataArray[8]);
                // Example: R 0.01 and X 0.1 become 1 and 10, giving Z ≈ 10.05 and X/R = 10.
                dZ = Math.Sqrt(dR * dR + dX * dX);

                // A zero or negative R gives no usable ratio, so 999 is used and RIsZero is
                // logged.
                if (dR > 0)
                {
                    dXR = dX / dR;
                }
                else
                {
                    dXR = 999;
                    m_XmlLog.AddItemNode(m_3PMsgs[(int)Msg3P.RIsZero].Name, oXfr.ID, string.Empty, string.Empty);
                }

                oXfr.AnsiPosXR = oXfr.AnsiZeroXoverR = m_GU.CXmlString(dXR); 
                oXfr.AnsiPosZ = oXfr.AnsiZeroZ = m_GU.CXmlString(dZ); 

                // Only a zero Z takes the unit out of service; Z below 4 or above 20 is only
                // logged. Negative R or X is handled separately below.
                if (dZ == 0)
                {
                    m_XmlLog.AddItemNode(m_3PMsgs[(int)Msg3P.ZIsZero].Name, oXfr.ID, string.Empty, string.Empty);
                    oXfr.InService = XmlConvert.ToString(0);
                }
                else if (dZ < 4)
                {
                    m_XmlLog.AddItemNode(m_3PMsgs[(int)Msg3P.ZIsLessThan4].Name, oXfr.ID, "Description", string.Format("Z = {0}", dZ));
                }
                else if (dZ > 20)
                {
                    m_XmlLog.AddItemNode(m_3PMsgs[(int)Msg3P.ZIsMoreThan20].Name, oXfr.ID, "Description", string.Format("Z = {0}", dZ));
                }

                if (dR < 0 || dX < 0)
                {
                    m_XmlLog.AddItemNode(m_3PMsgs[(int)Msg3P.NegImp].Name, oXfr.ID, "Description", string.Format("R(%) = {0} and X(%) = {1}", dR, dX));
                    oXfr.InService = XmlConvert.ToString(0);
                }

                // Type "1" has a fixed tap: the field 14 ratio becomes a percent offset, so 1.05
                // gives about 5 and 0.978 about -2.2, while 0 stays 0 rather than -100. Offsets
                // beyond ±40 are logged and clamped, so 1.5 becomes 40.
                if (dataArray[5] == "1")
                {
                    dTap = m_GU.CXmlDouble(dataArray[14]);
                    if (dTap != 0)
                    {
                        dTap = dTap * 100 - 100;
                    }
                    if (Math.Abs(dTap) > 40)
                    {
                        m_XmlLog.AddItemNode(m_3PMsgs[(int)Msg3P.FixedTapOutOfRange].Name, oXfr.ID, "Description", string.Format("Tap = {0}", dTap));
                        if (dTap < 0)
                        {
                            dTap = -40;
                        }
                        else
                        {
                            dTap = 40;
                        }
                    }
                    oXfr.PrimPercentTap = m_GU.CXmlString(dTap);
                }

                // Type "2" has an adjustable tap: fields 17 and 16 become max and min offsets, so
                // 1.1 and 0.9 give about 10 and -10, and field 18 gives the step, 0.00625 becoming
                // 0.625. The regulated bus comes from the bus number in field 12, and zero values
                // leave their property unset.
                if (dataArray[5] == "2")
                {
                    dTapMax = (m_GU.CXmlDouble(dataArray[17]) - 1) * 100;
                    dTapMin = (1 - m_GU.CXmlDouble(dataArray[16])) * 100 * -1;
                    dTapStep = m_GU.CXmlDouble(dataArray[18]) * 100;

                    oXfr.PrimaryRegBusID = GetBusID(dataArray[12]);

                    if (Math.Abs(dTapMax) > 0)
                    {
                        oXfr.PrimMaxPercentFixedTap = m_GU.CXmlString(dTapMax);
                    }

                    if (Math.Abs(dTapMin) > 0)
                    {
                        oXfr.PrimMinPercentFixedTap = m_GU.CXmlString(dTapMin);
                    }
                    if (Math.Abs(dTapStep) > 0)
                    {
                        oXfr.PrimaryStepPercentTap = m_GU.CXmlString(dTapStep);
                    }
                }

                // Types "3" and "4" get no tap settings and are only logged as MvarOrPhaseControl.
                if (dataArray[5] == "3" || dataArray[5] == "4")
                {
                    m_XmlLog.AddItemNode(m_3PMsgs[(int)Msg3P.MvarOrPhaseControl].Name, oXfr.ID, "Descriptiong", string.Format("Type = {0}", dataArray[5]));
                }

                if (oXfr.MsgList.Trim().Length > 0)
                {
                    m_XmlLog.AddItemNode(m_3PMsgs[(int)Msg3P.InternalErrors].Name, oXfr.ID, "Description", oXfr.MsgList);
                }
                m_sbComponentCmds.Append(oXfr.PDERow);

                oCon = new ETConnect();

                oCon.MyID = m_GU.CXML(oXfr.ID);
                oCon.MyExtRef = oXfr.ExtRef;
                oCon.MyIID = oXfr.IID;
                oCon.MyTag = m_GU.DevXMLTag(E_Num.norritixXFORM2W);
                oCon.FromID = m_GU.CXML(oXfr.FromBus);
                oCon.To1ID = m_GU.CXML(oXfr.ToBus);
                m_ConList.Add(oCon);

                oCon = null;
                oXfr = null;
                return true;
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(string.Format("Unexpected error message: {0}", ex.Message), string.Format("{0} - CreateXform2W", m_ApplicationName),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                m_XmlLog.AddItemNode(m_3PMsgs[(int)Msg3P.UnexpectedError].Name, "NotApplicable", "Description", ex.Message);
                return false;
            }
        }

        // Returns the tap control
        private int GetTapSide(String PrimBusID, String SecBusID, String CtrlBusNum)
        {
            // Reports which side a control bus number refers to: -1 for "0", 0 when its ID equals
            // the primary bus ID, 1 for the secondary, and 2 otherwise. An unknown number yields
            // an empty ID from GetBusID, which matches only an empty bus ID.
            if (CtrlBusNum == "0")
            {
                return -1;
            }

            String CtrlBusID = GetBusID(CtrlBusNum);
            
            if (PrimBusID == CtrlBusID)
            {
                return 0;
            }
            
            if (SecBusID == CtrlBusID)
            {
                return 1;
            }

            return 2;
        }

        /// <summary>
        ///  This method reads the next line from the file. It will split it with the delimited data. Then it will perform
        ///  some cleanup and rename the attributes for a more meaningful name that can be added to the node 
        /// </summary>
        private string[] GetDataArray(IDFSects SectionNum, out string dataline)
        {
            // Reads the next line; end of data, or a line whose trimmed text starts with "-9",
            // returns null, and that terminator is consumed. Field positions come from enum member
            // names of the form "Name_start_length", so BusNum_0_4 takes 4 characters from column
            // 0. The out parameter is replaced by "name = value" text that callers attach as the
            // component comment.
            string[] DataArray = null;
            dataline = ReadLine();
            if (dataline == null)
            {
                return null;
            }
            if (dataline.Trim().StartsWith("-9"))
            {
                return null;
            }

            // Padding to 128 lets short or blank lines give empty fields rather than a Substring
            // range error, provided start plus length stays within 128.
            dataline = dataline.PadRight(128, ' ');

            // The array size fixes how many enum members of the section are read: 6 for the title,
            // 18 for a bus and 21 for a branch; an unknown section gives an empty array and an
            // empty description.
            switch (SectionNum)
            {
                case IDFSects.Title:
                    DataArray = new string[6];
                    break;

                case IDFSects.Bus:
                    DataArray = new string[18];
                    break;

                case IDFSects.Branch:
                    DataArray = new string[21];
                    break;

                default:
                    DataArray = new string[0];
                    break;
            }

            // Read the data into an array
            for (int AttrIdx = 0; AttrIdx < DataArray.Length; AttrIdx++)
            {
                string _Name;
                string[] _Parts;

                _Name = AttribName(SectionNum, AttrIdx);
                _Parts = _Name.Split(new[] { '_' });
                // Values are trimmed, so callers compare plain text such as "0" or "2".
                DataArray[AttrIdx] = dataline.Substring(int.Parse(_Parts[1]), int.Parse(_Parts[2])).Trim();
            }

            StringBuilder oSB = new StringBuilder();
            for (int AttrIdx = 0; AttrIdx < DataArray.Length; AttrIdx++)
            {
                string _Name;
                string _Value;
                string[] _Parts;

                _Name = AttribName(SectionNum, AttrIdx);
                _Parts = _Name.Split(new[] { '_' });
                _Name = _Parts[0];
                _Value = DataArray[AttrIdx].Trim();
                DataArray[AttrIdx] = _Value;
                if (_Name == string.Empty)
                {
                    break;
                }

                // Entries are separated by ETCommonProps.NEW_LINE_SEP.
                oSB.AppendFormat("{0} = {1}{2}", _Name, _Value, ETCommonProps.NEW_LINE_SEP);
            }

            dataline = oSB.ToString();
            return DataArray;
        }

        // Gets the name of the attribute from the appropriate IEEE_Format enum
        private string AttribName(IDFSects SectionNum, int AttribNum)
        {
            // Casting the index to the section's enum and calling ToString gives the member name
            // that GetDataArray splits into name, start and length.
            switch (SectionNum)
            {
                case IDFSects.Title:
                    return ((Title)AttribNum).ToString();
                case IDFSects.Bus:
                    return ((Bus)AttribNum).ToString();
                case IDFSects.Branch:
                    return ((Branch)AttribNum).ToString();
                default:
                    return string.Empty;
            }
        }

        // Read a single data line from data file
        private string ReadLine()
        {
            // Returns lines in order through the shared cursor and null once past the last;
            // m_LineNum is never reset, so the title, bus and branch readers continue one another.
            if (m_LineNum >= m_DataLines.Length)
            {
                return null;
            }

            return m_DataLines[m_LineNum++]; 
        }

        // Writes the xml data file from the stored strings.
        private void WriteXmlDataFile()
        {
            // Writes to the helper's data stream: the collected component rows, then
            // "</COMPONENTS><LAYOUT></LAYOUT>", then ETConnect.MakeConnections is called with the
            // connection list and the helper, then "</PDE>" is written. The writer is closed here,
            // so this runs once per import.
            m_GU.InputFile = m_FilePathAndName;
            StreamWriter oSW = m_GU.DataSW;

            m_sbComponentCmds = new StringBuilder(string.Format("{0}</COMPONENTS><LAYOUT></LAYOUT>", m_sbComponentCmds));
            oSW.WriteLine(m_sbComponentCmds.ToString());

            //connect all of the devices
            ETConnect.MakeConnections(ref m_ConList, ref m_GU);

            oSW.WriteLine(@"</PDE>");
            oSW.Flush();
            oSW.Close();
            oSW = null;
        }

        private void WriteFilterFile()
        {
            // Generates the filter file from the data and filter file names held by the helper; it
            // runs after WriteXmlDataFile has closed the data stream.
            ETFilterUtils oFU = new ETFilterUtils();
            oFU.DataFilePath = m_GU.DataName;
            oFU.FilterFilePath = m_GU.FilterName;
            oFU.GenerateFilterFile();
            oFU = null;
        }

        private void CreateTextLog()
        {
            String filePath;
            StreamWriter oSW;

            // Builds a plain-text log: a 100-dash banner with the application name, the creation
            // date and time, the input path, and the text form of the XML log. It writes this to
            // IEEEDataImport_Log.txt in the input file's folder, replacing any earlier file.
            m_sbTextLog = new StringBuilder();

            m_sbTextLog.Append('-',100);
            m_sbTextLog.AppendFormat("\r\n{0} Log\r\n",m_ApplicationName);
            m_sbTextLog.Append('-',100);
            m_sbTextLog.Append("\r\n\r\n");

            string header = @"Creation Date/Time";
            m_sbTextLog.Append(header.PadRight(25));
            // Date and time use the current culture's short formats.
            m_sbTextLog.AppendFormat(":{0} {1}\r\n", DateTime.Now.ToShortDateString(), DateTime.Now.ToShortTimeString());
            header = @"IEEE Raw Data File";
            m_sbTextLog.Append(header.PadRight(25));            
            m_sbTextLog.AppendFormat(":{0}\r\n\r\n", m_FilePathAndName);
            m_sbTextLog.Append(m_XmlLog.ConvertToTextLog());

            // The same folder SaveLog gives the XML log.
            filePath = String.Format("{0}\\IEEEDataImport_Log.txt",Path.GetDirectoryName(m_FilePathAndName));
            oSW = new StreamWriter(filePath, false);
            oSW.WriteLine(m_sbTextLog.ToString());
            oSW.Flush();
            oSW.Close();
            oSW = null;
        }

        #endregion

        #region XML Log Functions
        /// <summary>
        /// The root list is sized zero, so its loop does not run and an empty array is registered
        /// with the log. The 3P list gets one entry per Msg3P value below NumOfMsg3PNodes, named
        /// after the enum member and described by the resource "MSG3P_n". Indexing m_3PMsgs by
        /// (int)Msg3P elsewhere depends on this order.
        /// </summary>
        private void AddMsgNodes()
        {
            int i;
            string _RMsgName;
            RMsg tRMsg;
            int iNum;

            {
                string _RMsgDes;
                iNum = 0; //do not save no ROOT message for IEEE bus import
                m_RootMsgs = new Msg[iNum];
                for (i = 0; i < iNum; i++)
                {
                    tRMsg = (RMsg)i;
                    _RMsgName = tRMsg.ToString();
                    m_RootMsgs[i].Name = _RMsgName;
                    _RMsgDes = string.Format("RMSG_{0}", i);
                    m_RootMsgs[i].Des = m_RM.GetString(_RMsgDes);
                }
            }

            m_XmlLog.InitRootMsgNodes(m_RootMsgs);

            {
                Msg3P t3PMsg;

                iNum = (int)Msg3P.NumOfMsg3PNodes;
                m_3PMsgs = new Msg[iNum];
                for (i = 0; i < iNum; i++)
                {
                    t3PMsg = (Msg3P)i;
                    _RMsgName = t3PMsg.ToString();
                    m_3PMsgs[i].Name = _RMsgName;
                    m_3PMsgs[i].Des = m_RM.GetString(string.Format("MSG3P_{0}", i));
                }
            }
        }

        /// <summary>
        /// Adds a log node for IDFSects values 0, 1 and 2, whose names the readers later assign to
        /// Type3P_ID, then attaches the 3P message definitions built by AddMsgNodes.
        /// </summary>
        private void AddSectionNodes()
        {
            int i;
            for (i = 0; i < 3; i++)
            {
                m_XmlLog.Add3PTypeNode(((IDFSects)i).ToString());
            }
            m_XmlLog.Init3PTypeMsgNodes(m_3PMsgs);
        }

        private void SaveLog()
        {
            // Both logs go to the input file's folder; blank nodes are removed before the XML log
            // is written, and the text log is then built from it.
            m_XmlLog.LogPath = Path.GetDirectoryName(m_FilePathAndName);
            m_XmlLog.LogName = @"IEEEDataImport_Log.XML";
            // The uppercased XML name with ".XML" replaced gives "IEEEDATAIMPORT_LOG.TXT"; on
            // Windows file names ignore case, so this names the same file CreateTextLog writes.
            m_GU.XmlLogName = m_XmlLog.LogPath + @"\" + m_XmlLog.LogName.ToUpper().Replace(@".XML", @".TXT");
            m_XmlLog.CleanupBlankNodes();
            m_XmlLog.SaveLog();
            CreateTextLog();
        }

        #endregion

        /// <summary>
        /// This function processes the command line arguments for this program.
        /// </summary>
        public void ProcessArgs()
        {
            try
            {
                // GetCommandLineArgs includes the program path as its first element, so the helper
                // receives it too; only MissingFieldException is caught, and any other exception
                // propagates to Main.
                string[] args = Environment.GetCommandLineArgs();
                m_GU.ProcessArgs(args);
            }
            catch (MissingFieldException e)
            {
                MessageBox.Show(e.Message);
            }
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            // The Tag set in InitializeComponent is parsed as hexadecimal (base 16 accepts the 0x
            // prefix) and passed with the window handle as the help topic number.
            string strTag;
            strTag = this.Tag.ToString();
            TELTERIX.NortaNo.NORRITIXHelp(this.Handle, Convert.ToUInt64(strTag, 16));
        }

    }

}
