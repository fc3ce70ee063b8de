/*
 * Windows Forms dialog and import driver for a raw data file. The dialog collects the file path, a
 * comma or blank-space delimiter and an impedance tolerance, and Main runs PerformImport only when
 * the dialog returns OK. PerformImport lays out XML log nodes, then ReadRawDataFile loads the raw
 * file, plus any .seq or .dyr file with the same base name, and calls one reader per section in a
 * version-dependent order. A reader that returns false becomes an exception that stops the
 * remaining sections. Only a full success hands the _PDE.xml path to the PDE object, while logs
 * are saved either way.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using System.IO;
using System.Text;
using System.Resources;
using System.Runtime.InteropServices;
using TELTERIX;
using TalviRix;
using TormeLia;
using System.Linq;
using System.Data;
using System.Globalization;

namespace ObmeVio
{
	/// <summary>
	/// Summary description for DataEx.
	/// </summary>
	public partial class DataEx : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cboVersion;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton rbSpace;
		private System.Windows.Forms.RadioButton rbComma;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtFile;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnBrowse;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Source of the number format cloned in the constructor; InstalledUICulture is the culture
		/// installed with the operating system, not the current thread's culture.
		/// </summary>
		CultureInfo currentCulture = CultureInfo.InstalledUICulture;
		/// <summary>
		/// Helper used for progress display, for converting the tolerance text and for the text log
		/// name; PerformImport sets it to null in its finally block, after SaveLog has used it.
		/// </summary>
		private NortaNo m_GU;
		/// <summary>
		/// Supplies the RMSG_n and MSG3P_n strings that AddMsgNodes attaches to the log messages.
		/// </summary>
		private ResourceManager m_RM;

		// XML formatted log info
		private ETXmlLog m_XmlLog;
		/// <summary>
		/// Root log messages, one per RMsg index below RMsg.NODECNT, filled by AddMsgNodes and
		/// registered with the log right away.
		/// </summary>
		private Msg[] m_RootMsgs;
		/// <summary>
		/// Per-section messages, one per Msg3P index; readers pick an entry by casting a Msg3P
		/// member, as in m_3PMsgs[(int)Msg3P.Exception].
		/// </summary>
		private Msg[] m_3PMsgs;
		/// <summary>
		/// Rebuilt from scratch on each CreateTextLog call.
		/// </summary>
		private StringBuilder m_sbTextLog;

		// members
		private string m_ApplicationName;
		/// <summary>
		/// True for comma, false for blank space; copied from rbComma when OK is clicked.
		/// </summary>
		private bool m_UseCommaDel;
		/// <summary>
		/// Delimiter setting for the .seq lines, copied from m_UseCommaDel just before ProcessSeq
		/// runs.
		/// </summary>
		private bool m_CommaSeq;
		/// <summary>
		/// Delimiter setting for the .dyr lines, assigned only when a .dyr file exists.
		/// </summary>
		private bool m_CommaDyr;
		/// <summary>
		/// Raw file path until ReadRawDataFile succeeds, then the _PDE.xml output path in the same
		/// folder; the log code uses only its folder, so logs land beside the raw file in both
		/// cases.
		/// </summary>
		private string m_FilePathAndName;
		private string m_RDFVersion;
		/// <summary>
		/// Impedance tolerance in per unit, converted from txtTHRSHZ by m_GU.CXmlSingle when OK is
		/// clicked.
		/// </summary>
		private float m_THRSHZ;
		private float m_SBASE;
		private int[] m_ExpAttribs;
		private DataTable m_dtBus;
		private ArrayList m_ConList;
		private TextBox txtTHRSHZ;
		private Label label3;
		private ToolTip toolTip1;
		StringBuilder m_sbComponentCmds;
		/// <summary>
		/// Raw file lines after CRLF is reduced to LF and the text is split on LF; a trailing
		/// newline leaves one empty last element.
		/// </summary>
		string[] m_DataLines;
		/// <summary>
		/// The .seq file's lines, split the same way; stays null when no .seq file exists.
		/// </summary>
		string[] m_DataLinesSeq;
		/// <summary>
		/// The .dyr file's lines, split the same way; stays null when no .dyr file exists.
		/// </summary>
		string[] m_DataLinesDyr;
		private ArrayList m_GenPos;
		private ArrayList m_GenNeg;
		private ArrayList m_GenZero;
		private ArrayList m_ShuntNeg;
		private ArrayList m_ShuntZero;
		private ArrayList m_BranchZero;
		private ArrayList m_BranchMZero;
		private ArrayList m_XFMRZero;
		private ArrayList m_SwitchedZero;
		private Button btnHelp;
        private string EtapFreq = string.Empty;

        private long m_LineNum = 0;
        private int m_LineNumSeq = 0;
        private int m_LineNumPos = 0;
        private int m_LineNumNeg = 0;
        private int m_LineNumZero = 0;
        private int m_LineNumDyr = 0;
        // HotFix Activation
        private PDE pde;
        private string m_FrmBus;
        private string m_ToBus;
        private string m_Branch;
        private int m_TheEnd = 0;
        /// <summary>
        /// Bus lookup tables keyed by string, each created empty in the constructor.
        /// </summary>
        private Dictionary<String, List<double>> m_BusProp;
        private Dictionary<String, String> m_Bus;
        private Dictionary<String, String> m_BusIID;
        private Dictionary<String, short> m_BusPins;

        /// <summary>
        /// Writable copy of the installed culture's number format with its decimal separator forced
        /// to ".".
        /// </summary>
        NumberFormatInfo numberFormat;

        /// <summary>
        /// Set to UTF-8 in ReadRawDataFile and used for the raw, .seq and .dyr readers alike.
        /// </summary>
        Encoding m_Encoding;
        /// <summary>
        /// Chooses which section nodes AddSectionNodes lays out and which reader sequence
        /// ReadRawDataFile runs; both act only on V29, V30 and V32.
        /// </summary>
        PSSEVersionEnum versionEnum;
        public DataEx()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            // Clone is needed because a culture's own NumberFormat can be read-only and would
            // throw when its separator is changed; with the copy, "." is the decimal mark whatever
            // the installed culture uses.
            numberFormat = (NumberFormatInfo)currentCulture.NumberFormat.Clone();
            numberFormat.NumberDecimalSeparator = ".";

            m_GU = new NortaNo();
			// Must be created before AddMsgNodes, which reads the RMSG_ and MSG3P_ strings through
			// it.
			m_RM = new System.Resources.ResourceManager("ObmeVio.ObmeVio", typeof(DataEx).Assembly);
			m_ApplicationName = "ETAP Raw Data File Converter";

			// The log has to exist before AddMsgNodes registers the root message nodes with it.
			m_XmlLog = new ETXmlLog(); // XML log info
			AddMsgNodes();

			// Defaults are comma delimiter and version text 29; ProcessArgs runs after these
			// lines, so anything it assigns overrides them.
			rbComma.Checked = true;	
			cboVersion.Text = "29";	

			// process any cmd line args
			ProcessArgs();
			m_dtBus = null;
			m_ConList = new ArrayList();
			m_sbComponentCmds = new StringBuilder();
			m_LineNum = 0;
            m_LineNum = 0;

            //HotFix Activation
            pde = new PDE();
            pde.Flat = 1;
            pde.Layout = 1;
            m_BusProp = new Dictionary<string, List<double>>();
            m_Bus = new Dictionary<string, string>();
            m_BusIID = new Dictionary<string, string>();
            m_BusPins = new Dictionary<string, short>();
		}

		~DataEx()
		{
		}

		public bool UseCommaDel
		{
			get {	return m_UseCommaDel; }
			set {	m_UseCommaDel = value; }
		}

		public string RDFVersion
		{
			get { return m_RDFVersion; }
			set { m_RDFVersion = value; }
		}

		public PSSEVersionEnum VersionEnum
		{
			get { return versionEnum; }
			set { versionEnum = value; }
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataEx));
			this.label1 = new System.Windows.Forms.Label();
			this.cboVersion = new System.Windows.Forms.ComboBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.rbComma = new System.Windows.Forms.RadioButton();
			this.rbSpace = new System.Windows.Forms.RadioButton();
			this.label2 = new System.Windows.Forms.Label();
			this.txtFile = new System.Windows.Forms.TextBox();
			this.btnBrowse = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.txtTHRSHZ = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.btnHelp = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(8, 76);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(181, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "For Raw Data File Version 29 and 30";
			this.label1.Visible = false;
			// 
			// cboVersion
			// 
			this.cboVersion.Items.AddRange(new object[] {
            "29"});
			this.cboVersion.Location = new System.Drawing.Point(208, 80);
			this.cboVersion.Name = "cboVersion";
			this.cboVersion.Size = new System.Drawing.Size(48, 21);
			this.cboVersion.TabIndex = 1;
			this.cboVersion.Text = "29";
			this.cboVersion.Visible = false;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.rbComma);
			this.groupBox1.Controls.Add(this.rbSpace);
			this.groupBox1.Location = new System.Drawing.Point(280, 42);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(176, 48);
			this.groupBox1.TabIndex = 2;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Delimiter";
			// 
			// rbComma
			// 
			this.rbComma.Location = new System.Drawing.Point(8, 16);
			this.rbComma.Name = "rbComma";
			this.rbComma.Size = new System.Drawing.Size(64, 24);
			this.rbComma.TabIndex = 1;
			this.rbComma.Text = "Comma";
			this.toolTip1.SetToolTip(this.rbComma, "Delimiter format type is going to be Comma");
			// 
			// rbSpace
			// 
			this.rbSpace.Location = new System.Drawing.Point(80, 16);
			this.rbSpace.Name = "rbSpace";
			this.rbSpace.Size = new System.Drawing.Size(88, 24);
			this.rbSpace.TabIndex = 0;
			this.rbSpace.Text = "Blank Space";
			this.toolTip1.SetToolTip(this.rbSpace, "Delimiter format type is going to be Blank Space");
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(8, 16);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(107, 13);
			this.label2.TabIndex = 3;
			this.label2.Text = "Select Raw Data File";
			// 
			// txtFile
			// 
			this.txtFile.Location = new System.Drawing.Point(152, 16);
			this.txtFile.Name = "txtFile";
			this.txtFile.ReadOnly = true;
			this.txtFile.Size = new System.Drawing.Size(280, 20);
			this.txtFile.TabIndex = 4;
			this.toolTip1.SetToolTip(this.txtFile, "Select the path of the Raw data file (.raw)");
			// 
			// btnBrowse
			// 
			this.btnBrowse.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnBrowse.Location = new System.Drawing.Point(432, 16);
			this.btnBrowse.Name = "btnBrowse";
			this.btnBrowse.Size = new System.Drawing.Size(24, 20);
			this.btnBrowse.TabIndex = 5;
			this.btnBrowse.Text = "...";
			this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(196, 112);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(64, 24);
			this.btnOK.TabIndex = 6;
			this.btnOK.Text = "&OK";
			this.toolTip1.SetToolTip(this.btnOK, "Click to proceed importing Raw file");
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(284, 112);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(64, 24);
			this.btnCancel.TabIndex = 7;
			this.btnCancel.Text = "&Cancel";
			this.toolTip1.SetToolTip(this.btnCancel, "Click to cancel importing");
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// txtTHRSHZ
			// 
			this.txtTHRSHZ.Location = new System.Drawing.Point(152, 46);
			this.txtTHRSHZ.Name = "txtTHRSHZ";
			this.txtTHRSHZ.Size = new System.Drawing.Size(88, 20);
			this.txtTHRSHZ.TabIndex = 9;
			this.toolTip1.SetToolTip(this.txtTHRSHZ, "Specify tolerance in p.u. to determine creating  impedance/switch");
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(8, 48);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(138, 13);
			this.label3.TabIndex = 8;
			this.label3.Text = "Impedance Tolerance (p.u.)";
			// 
			// btnHelp
			// 
			this.btnHelp.Location = new System.Drawing.Point(116, 112);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new System.Drawing.Size(64, 24);
			this.btnHelp.TabIndex = 20;
			this.btnHelp.Text = "&Help";
			this.toolTip1.SetToolTip(this.btnHelp, "Click to activate the help file");
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// DataEx
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(464, 142);
			this.Controls.Add(this.btnHelp);
			this.Controls.Add(this.txtTHRSHZ);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.txtFile);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnBrowse);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.cboVersion);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DataEx";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Tag = "0x77001";
			this.Text = "ETAP Raw Data Converter";
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

//--------------------------------------------------------------
// Function: Main
//  Main entry for called from cmd line
//
//  In:
//   args -- command line arguments
//
//  Returns:
//    void
//--------------------------------------------------------------
		[STAThread]
		static void Main(string[] args) 
		{
			DialogResult res;
			// The STAThread attribute on Main gives the UI thread the single-threaded apartment
			// that the modal dialog and OpenFileDialog need.
			DataEx dlg = new DataEx();

			res = dlg.ShowDialog();
			// Cancel, or closing the window, returns something other than OK, so no import runs;
			// btnOK_Click sets OK only after its file check passes.
			if (res == DialogResult.OK)
			{
				// The OK handler has already disposed the form, so the path, delimiter and
				// tolerance that PerformImport needs come from fields copied out of the controls
				// beforehand.
				dlg.PerformImport();
			}
		}
//--------------------------------------------------------------
// Function: btnBrowse_Click
//  Handle Browse button clicked
//
//  In:
//    sender
//    e
//
//  Returns:
//    VOID
//--------------------------------------------------------------
		private void btnBrowse_Click(object sender, System.EventArgs e) 
		{
			// The filter limits the picker to .raw files.
			OpenFileDialog dlg = new OpenFileDialog();
			dlg.Title = "Select Raw Data File";
			dlg.Filter = "Raw Data File (*.raw)|*.raw;";

			if (dlg.ShowDialog() == DialogResult.OK)
			{
				// txtFile is read-only, so this is the only place the user sets the path;
				// cancelling the picker leaves the previous text unchanged.
				txtFile.Text = dlg.FileName;
			}

			dlg.Dispose();
		}

//--------------------------------------------------------------
// Function: btnOK_Click
//  User clicked OK
//
//  In:
//   sender
//   e
//
//  Returns:
//   VOID
//--------------------------------------------------------------
		private void btnOK_Click(object sender, System.EventArgs e) 
		{
			// Set all the parameters
			m_FilePathAndName = txtFile.Text;
			// Any path that File.Exists rejects, whether blank or missing, keeps the dialog open
			// with this message; File.Exists returns false rather than throwing for an empty
			// string.
			if (File.Exists(m_FilePathAndName) == false)
			{
				MessageBox.Show("Data path cannot be blank", "Invalid Path"); 
				return;
			}
			
			// The result and the control values are stored before Dispose, because Main reads the
			// result and PerformImport reads the fields after the form is gone.
			this.DialogResult = DialogResult.OK;
			UseCommaDel = rbComma.Checked;
			m_THRSHZ = m_GU.CXmlSingle(txtTHRSHZ.Text);
			this.Dispose();
			this.Close();
		}

//--------------------------------------------------------------
// Function: btnCancel_Click
//  User clicked Cancel
//
//  In:
//   sender
//   e
//
//  Returns:
//   VOID
//--------------------------------------------------------------
		private void btnCancel_Click(object sender, System.EventArgs e) 
		{
			// Main sees Cancel and skips PerformImport.
			this.DialogResult = DialogResult.Cancel;
			this.Dispose();
			this.Close();
		}

//--------------------------------------------------------------
// Function: PerformImport
//  WE have valid perameters so perform the import
//--------------------------------------------------------------
		public void PerformImport()
		{
			try
			{
				// Section log nodes are laid out first, so the readers find their section already
				// in place when they set Type3P_ID and add item nodes.
				AddSectionNodes();	// Layout section nodes
				
				// HotFix Create the expected array
				SetExpectedAttribs();

                // Read the file, write the file
                if (ReadRawDataFile())
                {
                    // ReadRawDataFile has already replaced m_FilePathAndName with the "_PDE.xml"
                    // path, so both pde calls get that name, not the raw file. They run only when
                    // every section reader succeeded.
                    pde.CreateNorritixXml(m_FilePathAndName);
                    pde.WinHandle = m_GU.WinHandle;
                    pde.SendDataToNorritix(false, m_FilePathAndName);
                }
			}
			catch(Exception e)
			{
				// Catches anything that escapes the node setup or the PDE calls; ReadRawDataFile
				// handles its own errors and returns false.
				MessageBox.Show(String.Format("Unexpected error message: {0}", e.Message), 
					String.Format("{0} - PerformImport", m_ApplicationName ), 
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				// Logs are saved on both success and failure; SaveLog uses m_GU, so it must run
				// before m_GU is cleared on the next line.
				SaveLog();
				m_GU = null;
			}
		}

//--------------------------------------------------------------
// Function: CreateTextLog
//  Create the text Log
//
//  In:
//    
//  Returns:
//    void
//--------------------------------------------------------------
		private void CreateTextLog()
		{
			// Layout is two 100-dash rules around the application title, then each label padded to
			// 25 characters followed by ":" and its value, then the XML log converted to text.
			m_sbTextLog = new StringBuilder();
			m_sbTextLog.Append('-' , 100);
			m_sbTextLog.AppendFormat("\r\n{0} Log\r\n", m_ApplicationName);
			m_sbTextLog.Append('-' , 100);
			m_sbTextLog.Append("\r\n\r\n");

			string strTemp = "Creation Date/Time";
			m_sbTextLog.Append(strTemp.PadRight(25));
			m_sbTextLog.AppendFormat(":{0} {1}\r\n", DateTime.Now.ToShortDateString() ,
				DateTime.Now.ToShortTimeString());

			strTemp = "PSSE Raw Data File";
			m_sbTextLog.Append(strTemp.PadRight(25));
			// Runs after ReadRawDataFile, so on success this line shows the _PDE.xml path rather
			// than the raw file.
			m_sbTextLog.AppendFormat(":{0}\r\n\r\n", m_FilePathAndName);

			// Append the log msgs
			m_sbTextLog.Append(m_XmlLog.ConvertToTextLog());

			// write the log
			string strLogFile=String.Format("{0}\\RawDataImport_Log.txt", Path.GetDirectoryName(m_FilePathAndName));
			// Passing false overwrites any earlier RawDataImport_Log.txt in that folder; this is
			// the file SaveLog names in m_GU.XmlLogName, differing only in letter case.
			StreamWriter swLog= new StreamWriter(strLogFile, false);
			swLog.WriteLine(m_sbTextLog.ToString());
			swLog.Flush();
			swLog.Close();
			swLog = null;
		}

//--------------------------------------------------------------
// Function: Add MsgNodes
//  Add msgs to the m_XmlLog
//
//  In:
//    VOID
//
//  Returns:
//    void
//--------------------------------------------------------------
		private void AddMsgNodes()
		{
			// Each index from 0 to NODECNT - 1 becomes one message whose Name is the enum member's
			// name and whose Des is the resource string for that index, so index 2 reads RMSG_2;
			// an index with no enum member keeps its number as its Name.
			int iRootMsgCnt = (int)RMsg.NODECNT;
			m_RootMsgs = new Msg[iRootMsgCnt];
			string strMsgName; 
            for(int iLoop=0; iLoop<iRootMsgCnt; iLoop++)
            {
                strMsgName = ((RMsg)iLoop).ToString();
                m_RootMsgs[iLoop].Name = strMsgName;
                string strResource = String.Format("RMSG_{0}", iLoop);
                m_RootMsgs[iLoop].Des = m_RM.GetString(strResource);
            }
			
			// Root nodes are registered now, while the Msg3P set built below is handed to the log
			// only later, by AddSectionNodes, after the section nodes exist.
			m_XmlLog.InitRootMsgNodes(m_RootMsgs);

            int iMsgCnt = (int)Msg3P.NODECNT;
            m_3PMsgs = new Msg[iMsgCnt];

            for (int iLoop = 0; iLoop < iMsgCnt; iLoop++)
            {
                strMsgName = ((Msg3P)iLoop).ToString();
                m_3PMsgs[iLoop].Name = strMsgName;
                // Same pattern with MSG3P_ keys, so index 0 reads MSG3P_0.
                m_3PMsgs[iLoop].Des = m_RM.GetString(String.Format("MSG3P_{0}", iLoop));
            }
		}
//--------------------------------------------------------------
// Function: AddSectionNodes
//  Add a node for each Raw Data section
//
//  In:
//    VOID
//
//  Returns:
//    void
//--------------------------------------------------------------
		private void AddSectionNodes()
		{
			int iMsgCnt;
		    int iLoop;
			// Add all the child XML Log nodes
			if (VersionEnum == PSSEVersionEnum.V29 || VersionEnum == PSSEVersionEnum.V30)
			{
				iMsgCnt = (int)RDFSects29.NODECNT;
                for (iLoop = 0; iLoop < iMsgCnt; iLoop++)
                {
                    // Indices 6 to 9 get no log node, so for V29 or V30 only sections 0 to 5 and
                    // 10 onward appear in the log.
                    if (iLoop <= 5 || iLoop >= 10)
                    {
                        m_XmlLog.Add3PTypeNode(((RDFSects29)iLoop).ToString());
                    }
                }
			}
			else if (VersionEnum == PSSEVersionEnum.V32)
			{
				iMsgCnt = (int)RDFSects32.NODECNT;
                for (iLoop = 0; iLoop < iMsgCnt; iLoop++)
                {
                    // For V32 the gap shifts up by one: indices 7 to 10 are left out.
                    if (iLoop <= 6 || iLoop >= 11)
                    {
                        m_XmlLog.Add3PTypeNode(((RDFSects32)iLoop).ToString());
                    }
                }
			}

			// Runs for any version, including one that matches neither branch, in which case no
			// section nodes were added before it.
			m_XmlLog.Init3PTypeMsgNodes(m_3PMsgs);
		}

//--------------------------------------------------------------
// Function: SaveLog
//  Write the Log file out for the import
//
//  In:
//    VOID
//
//  Returns:
//    void
//--------------------------------------------------------------
		private void SaveLog()
		{
			// Only the folder of m_FilePathAndName is used, so the logs go beside the raw file
			// whether or not the path was already renamed to _PDE.xml.
			m_XmlLog.LogPath = Path.GetDirectoryName(m_FilePathAndName);
			m_XmlLog.LogName = "RawDataImport_Log.XML";
			// Traced: "RawDataImport_Log.XML" upper-cased is "RAWDATAIMPORT_LOG.XML", and
			// replacing ".XML" gives "RAWDATAIMPORT_LOG.TXT", the name of the text log that
			// CreateTextLog writes.
			m_GU.XmlLogName = m_XmlLog.LogPath + "\\" + m_XmlLog.LogName.ToUpper().Replace(".XML", ".TXT");

            // clean out all non active nodes
            m_XmlLog.CleanupBlankNodes();
			
            // Save log to disk
			m_XmlLog.SaveLog();
			
            // Create a text log
			CreateTextLog();
		}

//--------------------------------------------------------------
// Function: ReadRawDataFile
//  Read the raw file and populate our internal file data lists
//
//  In:
//   VOID
//
//  Returns:
//    bool
//--------------------------------------------------------------          
		bool ReadRawDataFile()
		{
			bool bRetVal=true;
			StreamReader sr = null;

            try
            {
                // One UTF-8 encoding is used for the raw, .seq and .dyr files.
                m_Encoding = Encoding.GetEncoding("UTF-8");
                // This progress display is hidden only at the end of the successful path.
                m_GU.ShowProgress("Reading Raw Data File...", m_ApplicationName);
                sr = new StreamReader(m_FilePathAndName, m_Encoding);
                // The whole file is read at once, and CRLF becomes LF before splitting so no line
                // keeps a trailing carriage return; "a\r\nb\r\n" gives "a", "b" and a final empty
                // string.
                m_DataLines = sr.ReadToEnd().Replace("\r\n", "\n").Split('\n');
                sr.Close();
                sr = null;

                // Only the extension changes, e.g. "C:\Net\Case.RAW" gives "C:\Net\Case.seq".
                string strSeq = Path.ChangeExtension(m_FilePathAndName, ".seq");
                if (File.Exists(strSeq))
                {
                    sr = new StreamReader(strSeq, m_Encoding);
                    m_DataLinesSeq = sr.ReadToEnd().Replace("\r\n", "\n").Split('\n');
                    sr.Close();
                    sr = null;
                    // The .seq file inherits the delimiter chosen for the raw file and is
                    // processed immediately, before any raw section is read.
                    m_CommaSeq = m_UseCommaDel;
                    ProcessSeq();
                }

                // Read in from the dyr file if it exists
                string strDyr = Path.ChangeExtension(m_FilePathAndName, ".dyr");
                if (File.Exists(strDyr))
                {
                    sr = new StreamReader(strDyr, m_Encoding);
                    m_DataLinesDyr = sr.ReadToEnd().Replace("\r\n", "\n").Split('\n');
                    sr.Close();
                    sr = null;
                    // The .dyr lines are stored with the raw delimiter setting; this method does
                    // nothing further with them.
                    m_CommaDyr = m_UseCommaDel;
                }

                // Read the file into our memory structure one section at a time
                if (ReadCaseIdentificationData() == false)
                {
                    // Each reader returns false on its own failure; turning that into an exception
                    // jumps to the catch, so no later section is read once one fails.
                    throw new System.Exception("Error in reading Case Identification data.");
                }

				// Readers run in a fixed sequence that depends on version: V32 adds a Shunt
				// section after Load and reads Switched Shunt last.
				if (FixedReadBusData() == false)
				{
				    throw new System.Exception("Error in reading Bus data.");
				}


				if (FixedReadLoadData() == false)
				{
					throw new System.Exception("Error in reading Load data.");
				}

				// Only V32 has a separate Shunt section at this point.
				if (versionEnum == PSSEVersionEnum.V32)
				{
					if (FixedReadShuntData() == false)
					{
						throw new System.Exception("Error in reading Shunt data.");
					}
				}

				// V29 and V30 share this sequence; only V30 adds the Voltage Source Converter DC
				// Line section, and Switched Shunt comes right after the DC line sections.
				if (VersionEnum == PSSEVersionEnum.V29 || VersionEnum == PSSEVersionEnum.V30)
				{
					if (FixedReadGeneratorData() == false)
					{
						throw new System.Exception("Error in reading Generator data.");
					}
										
					if (FixedReadNontransformerBranchData() == false)
					{
						throw new System.Exception("Error in reading Nontransformer Branch data.");
					}

					if (FixedReadTransformerData() == false)
					{
						throw new System.Exception("Error in reading Transformer data.");
					}

					if (ReadAreaInterchangeData() == false)
					{
						throw new System.Exception("Error in reading AreaInterchange data.");
					}

					if (ReadTwoTerminalDCLineData() == false)
					{
						throw new System.Exception("Error in reading Two Terminal DC Line data.");
					}

					if (VersionEnum == PSSEVersionEnum.V30)
					{
						if (ReadVoltageSourceConverterDCLineData() == false)
						{
							throw new System.Exception("Error in reading Voltage Source Converter DC Line data.");
						}
					}

					if (FixedReadSwitchedShuntData() == false)
					{
						throw new System.Exception("Error in reading Switched Shunt data.");
					}
					
					if (ReadTransformerImpedanceCorrectionTablesData() == false)
					{
						throw new System.Exception("Error in reading Transformer Impedance Correction Tables data.");
					}

					if (ReadMultiTerminalDCLineData() == false)
					{
						throw new System.Exception("Error in reading Multi Terminal DC Line data.");
					}

					if (ReadMultiSectionLineGroupingData() == false)
					{
						throw new System.Exception("Error in reading Multi Section Line Grouping data.");
					}

					if (ReadZoneData() == false)
					{
						throw new System.Exception("Error in reading Zone data.");
					}

					if (ReadInterareaTransferData() == false)
					{
						throw new System.Exception("Error in reading Interarea Transfer data.");
					}

					if (ReadOwnerData() == false)
					{
						throw new System.Exception("Error in reading Owner data.");
					}

					if (ReadFACTSControlDeviceData() == false)
					{
						throw new System.Exception("Error in reading FACTS Control Device data.");
					}
				}

				// In the V32 sequence the Voltage Source Converter DC Line section is always read,
				// and Switched Shunt moves to the end, after the FACTS devices.
				if (VersionEnum ==PSSEVersionEnum.V32)
				{
					if(FixedReadGeneratorData() == false)
					{
						throw new System.Exception("Error in reading Generator data.");
					}
										
					if (FixedReadNontransformerBranchData() == false)
					{
						throw new System.Exception("Error in reading Nontransformer Branch data.");
					}

					if (FixedReadTransformerData() == false)
					{
						throw new System.Exception("Error in reading Transformer data.");
					}

					if (ReadAreaInterchangeData() == false)
					{
						throw new System.Exception("Error in reading AreaInterchange data.");
					}

					if (ReadTwoTerminalDCLineData() == false)
					{
						throw new System.Exception("Error in reading Two Terminal DC Line data.");
					}

					if (ReadVoltageSourceConverterDCLineData() == false)
					{
						throw new System.Exception("Error in reading Voltage Source Converter DC Line data.");
					}

					if (ReadTransformerImpedanceCorrectionTablesData() == false)
					{
						throw new System.Exception("Error in reading Transformer Impedance Correction Tables data.");
					}

					if (ReadMultiTerminalDCLineData() == false)
					{
						throw new System.Exception("Error in reading Multi Terminal DC Line data.");
					}

					if (ReadMultiSectionLineGroupingData() == false)
					{
						throw new System.Exception("Error in reading Multi Section Line Grouping data.");
					}

					if (ReadZoneData() == false)
					{
						throw new System.Exception("Error in reading Zone data.");
					}

					if (ReadInterareaTransferData() == false)
					{
						throw new System.Exception("Error in reading Interarea Transfer data.");
					}

					if (ReadOwnerData() == false)
					{
						throw new System.Exception("Error in reading Owner data.");
					}

					if (ReadFACTSControlDeviceData() == false)
					{
						throw new System.Exception("Error in reading FACTS Control Device data.");
					}

					if (FixedReadSwitchedShuntData() == false)
					{
						throw new System.Exception("Error in reading Switched Shunt data.");
					}
				}


                string strFileName = Path.GetFileNameWithoutExtension(m_FilePathAndName);
                string strFilePath = Path.GetDirectoryName(m_FilePathAndName);
                // On success the path field is rewritten to the output name, e.g.
                // "C:\Net\Case.raw" becomes "C:\Net\Case_PDE.xml", the extension CreateNorritixXml writes. PerformImport passes this field
                // to CreateNorritixXml and SendDataToNorritix, so the rename must stay after every section
                // read and before the return.
                m_FilePathAndName = strFilePath + "\\" + strFileName + "_PDE.xml";

                // Reached only when every section reader succeeded.
                m_GU.HideProgress();
            }
            catch (Exception ex)
            {
                MessageBox.Show(String.Format("Unexpected error message: {0}", ex.Message),
                    String.Format("{0} - ReadRawDataFile", m_ApplicationName),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);

                // False makes PerformImport skip the PDE calls, and m_FilePathAndName keeps the
                // raw file path.
                bRetVal = false;
            }
            finally
            {
                // Closes a reader left open when an exception hit between opening and closing one
                // of the three files.
                if (sr != null)
                {
                    sr.Close();
                    sr = null;
                }
            }

			return bRetVal;
		}

//--------------------------------------------------------------
// Function: ReadFACTSControlDeviceData
//  Skip over the FACTS Control Device data
//  Currently not processed
//
//  In:
//    
//  Returns:
//    bool
//
//  VERSION: 29, 18.
//--------------------------------------------------------------
		bool ReadFACTSControlDeviceData()
		{
			try
			{
				// Progress text and the current log section are set first, so the entries below
				// are filed under the FACTSControlDevice section.
				m_GU.ProgressMsg = "Processing FACTS Control Device Data...";
				m_XmlLog.Type3P_ID=RDFSects29.FACTSControlDevice.ToString();
				bool bEOF=false;
				int iRet = 0;
				string strDataLine;
				string strDummy;

				// "/" indicates end of this group of data
				while(GetDataArray(FileNum.Positive, 20, out bEOF,
					out strDataLine, out strDummy) != null)
				{
					// Counts the records that GetDataArray returns until it returns null at the
					// section's end; the record contents are discarded.
					iRet++;
				}
				if(iRet > 0)
				{
					m_XmlLog.AddItemNode(m_3PMsgs[(int)Msg3P.DataNotApplicable].Name, 
						"Data NotApplicable",
						string.Format("RAW File Line {0}", iRet),
						string.Format("{0}", strDataLine));
				}

				return true;
			}
			catch(Exception e)
			{
				MessageBox.Show(string.Format("Unexpected error message: {0}", e.Message), 
					string.Format("{0} - ReadFACTSControlDeviceData",
					m_ApplicationName), 
					MessageBoxButtons.OK, MessageBoxIcon.Error);
				// The error is both shown and logged under this section; returning false then
				// makes ReadRawDataFile throw and report it again in its own message box.
				m_XmlLog.AddItemNode(m_3PMsgs[(int)Msg3P.Exception].Name,
					"NotApplicable",
					"Description",
					e.Message	
					);

				return false;
			}

		}

//--------------------------------------------------------------
// Function: ReadOwnerData
//  Skip over the Owner data
//  Currently not processed
//
//  In:
//    
//  Returns:
//    bool
//
//  VERSION: 29, 17.
//--------------------------------------------------------------
		bool ReadOwnerData()
		{
			try
			{
				// Logging goes under the Owner section from here on.
				m_GU.ProgressMsg = "Processing Owner Data...";
				m_XmlLog.Type3P_ID=RDFSects29.Owner.ToString();
				bool bEOF=false;
				int iRet = 0;
				string strDataLine;
				string strDummy;

				// "/" indicates end of this group of data
				while(GetDataArray(FileNum.Positive, 19, out bEOF,
					out strDataLine, out strDummy) != null)
				{
					// Same count-and-discard pass as ReadFACTSControlDeviceData; the bEOF output
					// is not checked, and only a null return ends the loop.
					iRet++;
				}
				if(iRet > 0)
				{
					// The logged count is a number of records, not a position in the file.
					m_XmlLog.AddItemNode(m_3PMsgs[(int)Msg3P.DataNotApplicable].Name, 
						"Data NotApplicable",
						string.Format("RAW File Line {0}", iRet),
						string.Format("{0}", strDataLine));
				}

				return true;
			}
			catch(Exception e)
			{
				MessageBox.Show(string.Format("Unexpected error message: {0}", e.Message), 
					string.Format("{0} - ReadOwnerData",
					m_ApplicationName), 
					MessageBoxButtons.OK, MessageBoxIcon.Error);
				m_XmlLog.AddItemNode(m_3PMsgs[(int)Msg3P.Exception].Name,
					"NotApplicable",
					"Description",
					e.Message	
					);

				return false;
			}

		}

//--------------------------------------------------------------
// Function: ReadInterareaTransferData
//  Skip over the InterareaTransfer data
//  Currently not processed
//
//  In:
//    
//  Returns:
//    bool
//
//  VERSION: 29, 16.
//--------------------------------------------------------------
		bool ReadInterareaTransferData()
		{
			try
			{
				m_GU.ProgressMsg = "Processing Interarea Transfer Data...";
				// Switches the current log section to InterareaTransfer before any item is added.
				m_XmlLog.Type3P_ID=RDFSects29.InterareaTransfer.ToString();
				bool bEOF=false;
				int iRet = 0;
				string strDataLine;
				string strDummy;

				// "/" indicates end of this group of data
				while(GetDataArray(FileNum.Positive, 18, out bEOF,
					out strDataLine, out strDummy) != null)
				{
					// Each non-null record only increments the count.
					iRet++;
				}

				if(iRet > 0)
				{
					m_XmlLog.AddItemNode(m_3PMsgs[(int)Msg3P.DataNotApplicable].Name, 
						"Data NotApplicable",
						string.Format("RAW File Line {0}", iRet),
						string.Format("{0}", strDataLine));
				}

				return true;
			}
			catch(Exception e)
			{
				MessageBox.Show(string.Format("Unexpected error message: {0}", e.Message), 
					string.Format("{0} - ReadInterareaTransferData",
					m_ApplicationName), 
					MessageBoxButtons.OK, MessageBoxIcon.Error);
				// Logs the exception text under the InterareaTransfer section before returning
				// false.
				m_XmlLog.AddItemNode(m_3PMsgs[(int)Msg3P.Exception].Name,
					"NotApplicable",
					"Description",
					e.Message	
					);

				return false;
			}

		}

//--------------------------------------------------------------
// Function: ReadZoneData
//  Skip over the Zone data
//  Currently not processed
//
//  In:
//    
//  Returns:
//    bool
//
//  VERSION: 29, 15.
//--------------------------------------------------------------
		bool ReadZoneData()
		{
			try
			{
				m_GU.ProgressMsg = "Processing Zone Data...";
				// Entries below are filed under the Zone section.
				m_XmlLog.Type3P_ID=RDFSects29.Zone.ToString();
				bool bEOF=false;
				int iRet = 0;
				string strDataLine;
				string strDummy;

				// "/" indicates end of this group of data
				while(GetDataArray(FileNum.Positive, 17, out bEOF,
					out strDataLine, out strDummy) != null)
				{
					// Zone records are counted and discarded.
					iRet++;
				}
				if(iRet > 0)
				{
					m_XmlLog.AddItemNode(m_3PMsgs[(int)Msg3P.DataNotApplicable].Name, 
						"Data NotApplicable",
						string.Format("RAW File Line {0}", iRet),
						string.Format("{0}", strDataLine));
				}

				return true;
			}
			catch(Exception e)
			{
				MessageBox.Show(string.Format("Unexpected error message: {0}", e.Message), 
					string.Format("{0} - ReadZoneData",
					m_ApplicationName), 
					MessageBoxButtons.OK, MessageBoxIcon.Error);
				// The logged description is the exception message alone.
				m_XmlLog.AddItemNode(m_3PMsgs[(int)Msg3P.Exception].Name,
					"NotApplicable",
					"Description",
					e.Message	
					);

				return false;
			}

		}

//--------------------------------------------------------------
// Function: ReadMultiSectionLineGroupingData
//  Skip over the MultiSectionLineGrouping data
//  Currently not processed
//
//  In:
//    
//  Returns:
//    bool
//
//  VERSION: 29, 14.
//--------------------------------------------------------------
		bool ReadMultiSectionLineGroupingData()
		{
			try
			{
				m_GU.ProgressMsg = "Processing Multi Section Line Grouping Data...";
				// Entries below are filed under the MultiSectionLineGrouping section.
				m_XmlLog.Type3P_ID=RDFSects29.MultiSectionLineGrouping.ToString();
				bool bEOF=false;
				int iRet = 0;
				string strDataLine;
				string strDummy;

				// "/" indicates end of this group of data
				while(GetDataArray(FileNum.Positive, 16, out bEOF,
					out strDataLine, out strDummy) != null)
				{
					// Grouping records are counted and discarded.
					iRet++;
				}
				if(iRet > 0)
				{
					m_XmlLog.AddItemNode(m_3PMsgs[(int)Msg3P.DataNotApplicable].Name, 
						"Data NotApplicable",
						string.Format("RAW File Line {0}", iRet),
						string.Format("{0}", strDataLine));
				}

				return true;
			}
			catch(Exception e)
			{
				MessageBox.Show(string.Format("Unexpected error message: {0}", e.Message), 
					string.Format("{0} - ReadMultiSectionLineGroupingData",
					m_ApplicationName), 
					MessageBoxButtons.OK, MessageBoxIcon.Error);
				// The failure is logged under MultiSectionLineGrouping, then false stops all later
				// sections.
				m_XmlLog.AddItemNode(m_3PMsgs[(int)Msg3P.Exception].Name,
					"NotApplicable",
					"Description",
					e.Message	
					);

				return false;
			}

		}

//--------------------------------------------------------------
// Function: ReadMultiTerminalDCLineData
//  Skip over the MultiTerminalDCLine data
//  Currently not processed
//
//  In:
//    
//  Returns:
//    bool
//
//  VERSION: 29, 13.
//--------------------------------------------------------------
		bool ReadMultiTerminalDCLineData()
		{
			try
			{
				m_GU.ProgressMsg = "Processing MultiTerminal DC Line Data...";
				// Entries below are filed under the MultiTerminalDCLine section.
				m_XmlLog.Type3P_ID=RDFSects29.MultiTerminalDCLine.ToString();
				bool bEOF=false;
				int iRet = 0;
				string strDataLine;
				string strDummy;

				// "Q" indicates end of this group of data
				while(GetDataArray(FileNum.Positive, 15, out bEOF,
					out strDataLine, out strDummy) != null)
				{
					// Each record GetDataArray returns is counted and discarded; a null return
					// ends the pass.
					iRet++;
				}
				if(iRet > 0)
				{
					// A single summary item covers the whole section, whatever the record count.
					m_XmlLog.AddItemNode(m_3PMsgs[(int)Msg3P.DataNotApplicable].Name, 
						"Data NotApplicable",
						string.Format("RAW File Line {0}", iRet),
						string.Format("{0}", strDataLine));
				}

				return true;
			}
			catch(Exception e)
			{
				MessageBox.Show(string.Format("Unexpected error message: {0}", e.Message), 
					string.Format("{0} - ReadMultiTerminalDCLineData",
					m_ApplicationName), 
					MessageBoxButtons.OK, MessageBoxIcon.Error);
				// The exception is shown and logged here, and the false return makes
				// ReadRawDataFile report it again.
				m_XmlLog.AddItemNode(m_3PMsgs[(int)Msg3P.Exception].Name,
					"NotApplicable",
					"Description",
					e.Message	
					);

				return false;
			}

		}
	}
}
