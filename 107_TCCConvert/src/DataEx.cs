/*
 * Converts a source project's CSV reports and plot XML into a PDE command file, then hands that
 * file on through m_GU.SendDataToNORRITIX. CreateElements drives each run in a fixed order: read
 * the report tables, prepare columns and the mapping database, open the PDE writer, run each
 * Import step, build the TCC views, close the PDE file, write the logs, then send. The three
 * StringBuilders m_LayoutCmds, m_ChangeCmds and m_StarCmds collect the PDE sections and are
 * written out only at the end. CreateTCCs reads the device lookup tables (m_htppIDList,
 * m_htUserCurves and the two ground LVSST lists), so it must run after the import steps.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using System.Data.OleDb;
using System.Resources;
using System.Xml;
using TormeLia;
using DraleLix;
using TELTERIX;

namespace TCCConvert
{
    public partial class DataEx
    {
        /// <summary>
        /// Used as the caption prefix in every error box, e.g. "Import PowerPlot Project:
        /// CreateTCCs".
        /// </summary>
        protected const string m_AppName = "Import PowerPlot Project";

        protected string m_RepPath;
        protected string m_ProjectFile;

        /// <summary>
        /// Report tables are looked up by PPElements names; ImportLVSolid treats a missing table as
        /// nothing to import rather than as an error.
        /// </summary>
        private DataSet m_dsPPReps;

        /// <summary>
        /// Taken from m_GU.DataSW in InitPDEFile, written only by WriteClosingPDEInfo and closed in
        /// AddCommandsToPDEFile, so no PDE text can be written after that call.
        /// </summary>
        protected StreamWriter m_swPDE;
        /// <summary>
        /// Starts empty in InitPDEFile; WriteClosingPDEInfo checks its length to decide whether a
        /// network-wrapped layout or an empty LAYOUT element is written.
        /// </summary>
        protected StringBuilder m_LayoutCmds;
        protected StringBuilder m_StarCmds;
        protected StringBuilder m_ChangeCmds;

        /// <summary>
        /// Opening element of the new network built by AddCNetForNewDevs; it is placed in front of
        /// the layout commands so the layout devices sit inside it.
        /// </summary>
        protected string m_CNetCmd;

        protected NortaNo m_GU;
        protected ETXmlLog m_XmlLog;
        protected Msg[] m_RootMsgs;
        protected Msg[] m_3PMsgs;

        protected OleDbConnection m_conMap;
        protected DataSet m_dsMap;

        protected XmlDocument m_PLTFile;
        protected XmlDocument m_XmlFromPS;

        protected ETDevLocator m_DevLoc;

        /// <summary>
        /// Keyed by device name from the plot file, plus name + "_OL" for overload entries; values
        /// are ID list strings used as SelectList entries in CreateTCCs.
        /// </summary>
        protected Hashtable m_htppIDList;

        protected float m_Epsilon;

        protected bool m_UpdateTo5Lib;
        protected bool m_UpdateCTRatio;

        protected int m_Frequency = 0;

        protected Hashtable m_htAccTimes;

        protected ListDictionary m_ldCableIns;

        protected Hashtable m_htXformGroundingMap;

        protected string[] m_DontCompareAttribs;


        protected Hashtable m_htDiffList;

        protected ResourceManager m_RM;

        protected bool m_ShowLabelSetting;

        /// <summary>
        /// Parallel to m_LVSSTsWithGrdChecked: the index of a name in this list is the index of its
        /// ID in the other, so both must keep the same length and order.
        /// </summary>
        protected ArrayList m_GroundLVSSTsNotCreated;

        protected ArrayList m_LVSSTsWithGrdChecked;

        protected ArrayList m_namesWithComma;

        protected bool m_MismatchRep;
        protected StringBuilder m_sbMLog;
        /// <summary>
        /// These three stay null until something creates them; SaveMismatchLog skips null ones and
        /// writes the mismatch header only if at least one exists.
        /// </summary>
        protected StringBuilder m_sbMFuseLogCase1;
        protected StringBuilder m_sbMLVCBLogCase2;
        protected StringBuilder m_sbMLVCBLogCase3;

        /// <summary>
        /// Keyed by ID list string; CreateTCCs adds matching entries as user curves instead of
        /// device table rows.
        /// </summary>
        protected Hashtable m_htUserCurves;

        public DataEx(string RepPath, string ProjectFile, ResourceManager RM)
        {
             //Instantiate Class level objects
            m_GU = new NortaNo();

            m_RepPath = RepPath;
            m_ProjectFile = ProjectFile;
            m_DevLoc = new ETDevLocator();
            m_htppIDList = new Hashtable();
            m_Epsilon = .001f;
            // Must be set before AddMsgNodes below, which reads every message description from
            // m_RM.
            this.ResMgr = RM;
            m_GroundLVSSTsNotCreated=new ArrayList();
            m_LVSSTsWithGrdChecked = new ArrayList();
            m_htUserCurves = new Hashtable();
            //Set up Logging
            InitLog();
            // Runs after InitLog because it hands the root messages to m_XmlLog, which InitLog
            // creates.
            AddMsgNodes();
        }

        //------------------------------------------------------------------------------------
        //  TELTERIX Support Functions
        //------------------------------------------------------------------------------------
        public bool UpdateTo5Lib
        {
            get { return m_UpdateTo5Lib; }
            set { m_UpdateTo5Lib = value; }
        }

        public bool UpdateCTRatio
        {
            get { return m_UpdateCTRatio; }
            set { m_UpdateCTRatio = value; }
        }

        public ResourceManager ResMgr
        {
            get { return m_RM; }
            set { m_RM = value; }
        }

        public int Frequency
        {
            get { return m_Frequency; }
            set { m_Frequency = value; }
        }

        public bool ShowLabelSetting
        {
            get { return m_ShowLabelSetting; }
            set { m_ShowLabelSetting = value; }
        }

        public bool MismatchRep
        {
            get { return m_MismatchRep; }
            set { m_MismatchRep = value; }
        }

        private void InitLog()
        {
            m_XmlLog = new ETXmlLog();
            m_XmlLog.LogPath = m_RepPath;
            m_XmlLog.LogName = "TCCConvert_Log.XML";
            // Derives the text log name from the XML one: with m_RepPath "C:\R" the name
            // "TCCConvert_Log.XML" is uppercased to "TCCCONVERT_LOG.XML" and becomes
            // "C:\R\TCCCONVERT_LOG.TXT".
            m_GU.XmlLogName = string.Format("{0}\\{1}", m_RepPath, m_XmlLog.LogName.ToUpper().Replace(".XML", ".TXT"));
        }

        private void AddMsgNodes()
        {
            //Create Main Message List
            int nTotRootMsgs = 6;
            m_RootMsgs = new Msg[nTotRootMsgs];
            string strDesKey;
            // Index k gives both the enum name and the resource key, e.g. k = 2 gives the name of
            // RMsg value 2 and key "RMSG_2". The counts 6 and 65 must match the enums; an index
            // with no enum member gives only its digits as a name. GetString returns null for a
            // missing key.
            for (int k = 0; k < nTotRootMsgs; k++)
            {
                m_RootMsgs[k].Name = ((RMsg)k).ToString();
                strDesKey = string.Format("RMSG_{0}", k);
                m_RootMsgs[k].Des = m_RM.GetString(strDesKey);
            }
            // Only the root messages go to the log here; the 65 project-type messages stay in
            // m_3PMsgs.
            m_XmlLog.InitRootMsgNodes(m_RootMsgs);

            //Create Project Type Messages
            int nTotMsgs3P = 65;
            m_3PMsgs = new Msg[nTotMsgs3P];
            for (int k = 0; k < nTotMsgs3P; k++)
            {
                m_3PMsgs[k].Name = ((Msg3P)k).ToString();
                m_3PMsgs[k].Des = m_RM.GetString(string.Format("MSG3P_{0}", k));
            }
        }

        private void SaveLog()
        {
            //Cleanup Log and Save
            m_XmlLog.CleanupBlankNodes();
            // The XML log is cleaned and saved before its text form is appended, so m_sbMLog must
            // already exist from InitMismatchLog.
            m_XmlLog.SaveLog();
            m_sbMLog.Append(m_XmlLog.ConvertToTextLog());

        }

        //------------------------------------------------------------------------------------
        //  PDE File Functions
        //------------------------------------------------------------------------------------
        private void InitPDEFile()
        {
            // Configures m_GU's output: the PDE data file goes in the report folder and the filter
            // file is read from the application's startup folder. The writer is taken only after
            // these are set.
            m_GU.ThirdPartyName = "PowerPlot STAR Conversion";
            m_GU.IsDataEx = true;
            m_GU.Layout = 1; //True for this product because it does support layout
            m_GU.Flat = 0;
            m_GU.DataName = m_RepPath + "\\" + "TCCConvert_PDE.XML";
            m_GU.FilterName = Application.StartupPath + "\\" + "Filter.XML";
            m_swPDE = m_GU.DataSW;

            m_LayoutCmds = new StringBuilder();
            // The change and star sections start with their opening tags here; WriteClosingPDEInfo
            // appends the matching closing tags.
            m_ChangeCmds = new StringBuilder("<CHANGES>");

            // Sets m_CNetCmd only and does not use m_StarCmds, so creating m_StarCmds after this
            // call has no effect on the output.
            AddCNetForNewDevs();
            m_StarCmds = new StringBuilder("<STAR>");

        }

        private void WriteClosingPDEInfo()
        {
            // The output order is layout, then changes, then star. If there are layout commands,
            // they are wrapped between the network opening tag from m_CNetCmd and its closing tag
            // from DevXMLTag. Otherwise an empty LAYOUT element is written.
            if (m_LayoutCmds.Length > 0)
            {
                m_LayoutCmds = new StringBuilder("</COMPONENTS><LAYOUT>" + m_CNetCmd + m_LayoutCmds.ToString());
                m_LayoutCmds.Append("</" + m_GU.DevXMLTag(E_Num.norritixCXNETWORK) + "></LAYOUT>");
            }
            else
                m_LayoutCmds.Append("</COMPONENTS><LAYOUT></LAYOUT>");

            m_swPDE.WriteLine(m_LayoutCmds.ToString());

            m_ChangeCmds.Append("</CHANGES>");
            m_swPDE.WriteLine(m_ChangeCmds.ToString());

            // Closes the STAR section, writes an empty CONNECTIONS element and ends the PDE root,
            // so this must be the last text written.
            m_StarCmds.Append("</STAR><CONNECTIONS></CONNECTIONS></PDE>");
            m_swPDE.WriteLine(m_StarCmds.ToString());
        }

        private void AddCNetForNewDevs()
        {
            ETCXNETWORK objCNet = new ETCXNETWORK();

            // The same unique number serves as both IID and ExtRef.
            objCNet.IID = XmlConvert.ToString(m_GU.UniqueNum);

            objCNet.ExtRef = objCNet.IID;
            objCNet.LocX = XmlConvert.ToString(m_DevLoc.MainCNetLoc.X);
            objCNet.LocY = XmlConvert.ToString(m_DevLoc.MainCNetLoc.Y);

            // The ID carries the current short date and time, so runs in different minutes give
            // different network IDs. Its format follows the current culture.
            objCNet.ID = string.Format("PP_Star_{0}_{1}", DateTime.Now.ToShortDateString(), DateTime.Now.ToShortTimeString());

            string strCmd = objCNet.PDERow;

            //Have this cnet update our existing CNet case
            strCmd = objCNet.PDERow;
            // Drops the last two characters of the row and appends ">"; for a row ending in "/>"
            // this gives an opening tag, which WriteClosingPDEInfo later closes.
            strCmd = strCmd.Substring(0, strCmd.Length - 2);
            strCmd = strCmd + ">";
            m_CNetCmd = strCmd;

        }

        private void AddCommandsToPDEFile()
        {
            //Complete the PDE File with Final Commands          
            WriteClosingPDEInfo();
            // Flushes and closes the writer, so it must come after every command has been
            // collected.
            m_swPDE.Flush();
            m_swPDE.Close();
        }


        //------------------------------------------------------------------------------------
        //  Main
        //------------------------------------------------------------------------------------
        // The main entry point for the application.
        [STAThread]
        static void Main(string[] args)
        {

        }

        /// <summary>
        /// For each child of the TCCS node, one view is built and written to m_StarCmds twice:
        /// first with the VShapes action, then, after its properties and devices are set, with the
        /// Overwrite action. Any exception shows a box and returns false, which makes
        /// CreateElements stop before the PDE file is closed.
        /// </summary>
        private bool CreateTCCs()
        {
            try
            {
                string strElement;

                string strIDList;

                string strShft;

                // If the plot file has no TCCS element, nd is null and the foreach throws, which
                // lands in the catch below.
                XmlNode nd = m_PLTFile.SelectSingleNode("//TCCS");
                m_XmlLog.Type3P_ID = PPElements.TCC.ToString();

                XmlNode ndDev;

                XmlNode ndName;

                string strSchDevID;
                string strSchDevDes;

                bool IsIDUnique;

                XmlNode ndLegend;

                XmlNode ndScale;

                //formation of TCC start here
                SolviRa objStarView;

                XmlNode ndSHIFT;

                ArrayList alLVSST = null;
                XmlNodeList nlCINS;
                XmlNode ndTCCCrv;

                foreach (XmlNode ndnew in nd)
                {

                    objStarView = new SolviRa();

                    ndName = ndnew.SelectSingleNode("NAME");
                    // Looks the view up by its NAME text; the out ID feeds DupIDChecker on the
                    // next line.
                    ElementExistsInNORRITIX(objStarView.MyXmlTag, ndName.InnerText, out ndDev, out strSchDevID, out strSchDevDes);
                    IsIDUnique = false;

                    // IsIDUnique is reset before each call because DupIDChecker takes it by ref.
                    objStarView.ID = DupIDChecker(strSchDevID, PPElements.TCC, ndnew, false, ref IsIDUnique);

                    objStarView.PdeAction = PdeActionType.VShapes.ToString();

                    m_StarCmds.Append(objStarView.PDERow);

                    objStarView.GraphProps.Props[(int)CGraphPropertiesPNum.AutoScale_Num] = bool.FalseString;

                    ndLegend = null;
                    ndLegend = ndnew.SelectSingleNode("LEGEND");

                    if (ndLegend != null)
                    {
                        // Each legend child must exist; a missing one makes InnerText throw, and
                        // the catch then aborts the whole TCC step, not only this view.
                        objStarView.MyLegend.Props[(int)LegendPNum.LeftTitle_Num] = ndLegend.SelectSingleNode("LEGEND_COMPANY").InnerText;
                        objStarView.MyLegend.Props[(int)LegendPNum.RightTitleType_Num] = TitleType.StarViewID.ToString();
                        objStarView.MyLegend.Props[(int)LegendPNum.ShowLeftTitle_Num] = bool.TrueString;
                        objStarView.MyLegend.Props[(int)LegendPNum.Circuit_Num] = ndLegend.SelectSingleNode("LEGEND_CIRCUIT").InnerText;
                        objStarView.MyLegend.Props[(int)LegendPNum.ShowCircuit_Num] = bool.TrueString;
                        StringBuilder sbTemp = new StringBuilder(String.Empty);
                        // The remarks are five labelled lines, each ended by
                        // ETCommonProps.NEW_LINE_SEP.
                        sbTemp.AppendFormat("Project : {0}{1}", ndLegend.SelectSingleNode("LEGEND_PROJECT").InnerText, ETCommonProps.NEW_LINE_SEP);
                        sbTemp.AppendFormat("Facility: {0}{1}", ndLegend.SelectSingleNode("LEGEND_FACILITY").InnerText, ETCommonProps.NEW_LINE_SEP);
                        sbTemp.AppendFormat("Fault   : {0}{1}", ndLegend.SelectSingleNode("LEGEND_FAULT").InnerText, ETCommonProps.NEW_LINE_SEP);
                        sbTemp.AppendFormat("Date    : {0}{1}", ndLegend.SelectSingleNode("LEGEND_DATE").InnerText, ETCommonProps.NEW_LINE_SEP);
                        sbTemp.AppendFormat("Engineer: {0}{1}", ndLegend.SelectSingleNode("LEGEND_ENGINEER").InnerText, ETCommonProps.NEW_LINE_SEP);
                        objStarView.MyLegend.Props[(int)LegendPNum.StudyRemarks_Num] = sbTemp.ToString();
                        objStarView.MyLegend.Props[(int)LegendPNum.ShowStudyRemarks_Num] = bool.TrueString;
                    }

                    ndScale = null;
                    ndScale = ndnew.SelectSingleNode("SCALE");

                    if (ndScale != null)
                    {
                        // SCALE_CURRENT becomes the X-axis scale factor and SCALE_VOLTAGE its base
                        // value, both as raw text.
                        objStarView.MyXAxis.Props[(int)XAxisPNum.ScaleFactor_Num] = ndScale.SelectSingleNode("SCALE_CURRENT").InnerText;
                        objStarView.MyXAxis.Props[(int)XAxisPNum.BaseValue_Num] = ndScale.SelectSingleNode("SCALE_VOLTAGE").InnerText;
                    }

                    alLVSST = new ArrayList();

                    nlCINS = ndnew.SelectNodes("ITEMS/TCCCURVE");

                    foreach (XmlNode elm in nlCINS)
                    {
                        strElement = elm.SelectSingleNode("DEVID").InnerText;

                        ndTCCCrv = GetPLTDevice(strElement);
                        if (ndTCCCrv != null)
                        {
                            // Each curve takes one of three paths: a name mapped to a user-curve
                            // ID is added as a user curve, other mapped names get a device row,
                            // and unmapped names are queued for the LVSST pass below.
                            if (m_htppIDList[strElement] != null)
                            {
                                strIDList = m_htppIDList[strElement].ToString();

                                if (m_htUserCurves.ContainsKey(strIDList) == true)
                                {
                                    //Add check for UserCurve and right PowerPlot ID is being extracted
                                    objStarView.AddUserCurve(m_htUserCurves[strIDList]);
                                    // The continue also skips the overload check at the end of
                                    // this loop body.
                                    continue;
                                }

                                objStarView.SelectList = strIDList;

                                ndSHIFT = ndTCCCrv.SelectSingleNode("SHIFT");
                                if (ndSHIFT != null)
                                {
                                    // Converts the plot file's shift code through GetShiftFactor
                                    // before adding the row.
                                    strShft = GetShiftFactor(ndSHIFT.InnerText.Trim());
                                    objStarView.AddDevicesTableRow(strIDList, strShft, true, true, this.ShowLabelSetting);
                                }
                                else
                                {
                                    // With no SHIFT node, TRANS devices get shift "1" plus the
                                    // two-winding transformer type; all others get shift "1" only.
                                    if (ndTCCCrv.Name == PLTDevNodes.TRANS.ToString())
                                        objStarView.AddDevicesTableRow(strIDList, "1", true, true, this.ShowLabelSetting,false,E_Num.norritixXFORM2W);
                                    else
                                        objStarView.AddDevicesTableRow(strIDList, "1", true, true, this.ShowLabelSetting);
                                }
                            }
                            else
                            {
                                //setup a list for LVSST to process later
                                alLVSST.Add(ndTCCCrv);
                            }

                            //Add OLTime's Device if exists
                            if (HasOLH(ndTCCCrv) == true)
                            {
                                // The "_OL" entry is only added to SelectList; no device table row
                                // is created for it.
                                if (m_htppIDList[strElement + "_OL"] != null)
                                {
                                    objStarView.SelectList = m_htppIDList[strElement + "_OL"].ToString();
                                }
                            }
                        }
                    }
                    alLVSST.TrimToSize();

                    foreach (object o in alLVSST)
                    {
                        //Add LVSST device, if OLTIME Exists make sure it uses it from the ListTable
                        //see if it has a device name and ExtRef Name 

                        XmlNode ndLVSST = (XmlNode)o;

                        // The ID is returned only for LVTRIP nodes whose name is in the ground
                        // list. SelectList is searched as text, so an ID already contained in it
                        // counts as present and is not added again.
                        strSchDevID = ValidGroundLVSST(ndLVSST);
                        if ((strSchDevID.Length > 0) && (objStarView.SelectList.IndexOf(strSchDevID) == -1))
                        {
                            objStarView.SelectList = strSchDevID;
                            objStarView.AddDevicesTableRow(strSchDevID, "1", true, true, this.ShowLabelSetting);

                        }


                    }

                    // The second row uses the Overwrite action and is written after every device
                    // and property has been set.
                    objStarView.SetGraphProps();
                    objStarView.PdeAction = PdeActionType.Overwrite.ToString();
                    m_StarCmds.Append(objStarView.PDERow);
                }

                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("Unexpected error message: {0}\r\n\r\nData transfer failed.", ex.Message),
                                string.Format("{0}: CreateTCCs", m_AppName), MessageBoxButtons.OK, MessageBoxIcon.Error);
                
                return false;
            }

        }

        private string ValidGroundLVSST(XmlNode DevNode)
        {
            // The node name is compared in upper case, so "lvtrip" also matches.
            if (DevNode.Name.ToUpper() != PLTDevNodes.LVTRIP.ToString())
                return string.Empty;

            // A node without a NAME child throws here; the exception reaches CreateTCCs's catch.
            string strName = DevNode.SelectSingleNode("./NAME").InnerText;

            int iIndex = m_GroundLVSSTsNotCreated.IndexOf(strName);

            // Uses the same index in the parallel list, e.g. a name at index 3 returns the fourth
            // ID in m_LVSSTsWithGrdChecked.
            if (iIndex>=0)
                return m_LVSSTsWithGrdChecked[iIndex].ToString();

            return string.Empty;
        }

        private string GetShiftFactor(string ppval)
        {
            // Maps the plot file's code to a factor: empty, "1" and any unknown value give "1",
            // "0" gives "0.87" and "2" gives "1.73".
            if (ppval.Length == 0)
                return "1";

            if (ppval == "1")
                return "1";

            if (ppval == "0")
                return "0.87";

            if (ppval == "2")
                return "1.73";

            return "1";
        }

        //------------------------------------------------------------------------------------
        //  Import Functions
        //------------------------------------------------------------------------------------
        public bool CreateElements()
        {
            //Read the PPReps CSV Files into m_dsPPReps; all subsequent functions will use this data
            if (!ReadPPRepsAsCSVFiles())
            {
                // Fails before anything else is set up, so no PDE file is opened on this path.
                MessageBox.Show(string.Format("Unable to read CSV Reports generated by PowerPlot in the folder {0}",m_RepPath),
                                       string.Format("{0}: CreateElements", m_AppName), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // The locator gets m_XmlFromPS before any device placement starts.
            m_DevLoc.XmlFromPS = m_XmlFromPS;
            SetColNames();
            //Update Report columns for devices that require custom conversion
            CleanupPPRepTables();
            //Create DevID Mapping Table
            InitMapDB();
            //Create the Starting T-commands
            InitPDEFile();

            //Reinit a couple of strings in XMLLog to correctly format Comparison Msg
            m_XmlLog.Add3PItemNode(RMsg.ExistingDevPropsNotModified.ToString(), "GeneralMessage");

            //Add message to report TM and MCP devices that does exist as LVSST
            m_XmlLog.Add3PItemNode(RMsg.TMAndMCPModeledAsLVSST.ToString(), "GeneralMessage");

            //Initialize Mismatch Logging Strim Vars
            InitMismatchLog();

            //If Return is false, user cancelled Import
            if (!ImportFuse())
                return false;

            // Each import returns false on cancel or error, and the run stops at the first false,
            // so later steps and the PDE closing are skipped.
            if (!ImportLVSolid())
                return false;

            if (!ImportRelay())
                return false;

            if (!ImportMtrRelay())
                return false;

            if (!ImportMVSST())
                return false;

            if (!ImportEM())
                return false;

            if (!ImportMCP_OLH())
                return false;

            if (!ImportMSC_OLH())
                return false;

            if (!ImportMSC())
                return false;

            if (!ImportCable())
                return false;

            if (!ImportTransformer())
                return false;

            if (!ImportMCP())
                return false;

            if (!ImportTM())
                return false;

            if (!ImportUserCurve())
                return false;
            
            // Runs after every import because it only reads the lookup tables and ground lists
            // that the earlier steps leave behind.
            if (!CreateTCCs())
                return false;

            // The PDE file is closed before the logs are saved and before the data is sent, so it
            // is complete on disk when it is handed on.
            AddCommandsToPDEFile();
            SaveMismatchLog();

            //Start ETAP, open the project and write the data
            m_GU.SendDataToNORRITIX();

            return true;

        }

        private void InitMismatchLog()
        {
            m_sbMLog = new StringBuilder();

            // The header is 100 dashes, the title right-aligned in 68 columns, and 100 more
            // dashes.
            m_sbMLog.Append('-', 100);
            m_sbMLog.AppendFormat("\r\n{0}\r\n", m_RM.GetString("LogTitle").PadLeft(68));
            m_sbMLog.Append('-', 100);
            m_sbMLog.Append("\r\n\r\n");

            string strSummHeader = "Creation Date/Time";
            // Each label is padded to 25 columns before its colon; e.g. the 18-character "Creation
            // Date/Time" gets 7 spaces.
            m_sbMLog.Append(strSummHeader.PadRight(25));
            m_sbMLog.AppendFormat(":{0} {1}\r\n", DateTime.Now.ToShortDateString(), DateTime.Now.ToShortTimeString());

            strSummHeader = "ETAP Project";
            m_sbMLog.Append(strSummHeader.PadRight(25));
            m_sbMLog.AppendFormat(":{0}\\{1}\r\n", m_GU.NORRITIXProjectDir, m_GU.ProjectName);

            strSummHeader = "PowerPlot Project";
            m_sbMLog.Append(strSummHeader.PadRight(25));
            m_sbMLog.AppendFormat(":{0}\r\n\r\n", m_ProjectFile);
        }

        private void SaveMismatchLog()
        {
            // Appends the XML log's text first, so the mismatch sections follow it in the file.
            SaveLog();

            if (this.MismatchRep)
            {
                // The header, with 17 asterisks on each side of the title, appears only if at
                // least one mismatch section exists.
                if (m_sbMFuseLogCase1 != null || m_sbMLVCBLogCase2 != null || m_sbMLVCBLogCase3 != null)
                {
                    m_sbMLog.Append("\r\n\r\n");
                    m_sbMLog.Append('*', 17);
                    m_sbMLog.AppendFormat(" {0} ", m_RM.GetString("MismatchHeader"));
                    m_sbMLog.Append('*', 17);
                    m_sbMLog.Append("\r\n\r\n");
                }

                if (m_sbMFuseLogCase1 != null)
                {
                    m_sbMLog.Append(m_sbMFuseLogCase1.ToString());
                }

                if (m_sbMLVCBLogCase2 != null)
                {
                    m_sbMLog.Append(m_sbMLVCBLogCase2.ToString());
                }

                if (m_sbMLVCBLogCase3 != null)
                {
                    m_sbMLog.Append(m_sbMLVCBLogCase3.ToString());
                }


            }

            string strPath = string.Format("{0}\\TCCConvert_Log.txt", m_RepPath);

            // Opened with append false, so each run overwrites the previous text log.
            StreamWriter logWR = new StreamWriter(strPath, false);
            logWR.WriteLine(m_sbMLog.ToString());
            logWR.Flush();
            logWR.Close();
            logWR = null;
        }

        private bool ImportLVSolid()
        {
            try
            {

                // A report with no LVSolid table is not an error; the step reports success and the
                // import goes on.
                if (!m_dsPPReps.Tables.Contains(PPElements.LVSolid.ToString()))
                    return true;

                m_XmlLog.Type3P_ID = PPElements.LVSolid.ToString();

                DataTable dt = m_dsPPReps.Tables[PPElements.LVSolid.ToString()];

                //Only reinitialize the Device Locations if there is at least one good swith in the project
                if (dt.Rows.Count > 0)
                    m_DevLoc.ResetDevLocators();

                // The ground LVSST lists are built before any row is created, and a failure here
                // aborts the import.
                if (!CreateGroundLVSSTList())
                    return false;

                foreach (DataRow dr in dt.Rows)
                {
                    // Rows with a custom label are skipped without calling CreateLVSST. Because of
                    // the short-circuit &&, this returns false only when a row has no custom label
                    // and its creation fails.
                    if ((!HasCustomLabel(PPElements.LVSolid, dr[0].ToString()) && !CreateLVSST(dr, PPElements.LVSolid)))
                        return false;
                }

                // RestoreY runs even when the table had no rows and no reset was done.
                m_DevLoc.RestoreY();

                return true;



            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("Unexpected error message: {0}\r\n\r\nData transfer failed.", ex.Message),
                                string.Format("{0}: ImportLVSolid", m_AppName), MessageBoxButtons.OK, MessageBoxIcon.Error);
                
                return false;
            }
        }
    }
}
