/*
 * Opens a Crystal report named on the command line against a database file and then exports it to
 * disk or shows it in a viewer. The constructor reads positional arguments, parses an optional
 * ODBC-style connection string, sniffs the database file's type and clamps the font and zoom
 * percentages. The Load event runs FillCrystalReport, which picks a connection mode from the
 * report's folder and the database type. It either reads the tables of an SQL Server Compact or
 * Jet file into one DataSet bound to the report and its subreports, or hands logon details to
 * every report table. Font changes are applied to text and field objects along the way. Messages
 * gathered in errors are written to CrytalErrors.txt in the project folder when the run ends.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlServerCe;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace DalneRel
{
    public class MainForm : Form
    {
        /// <summary>
        /// m_Database holds the path used for connections and may be blanked by the constructor or
        /// rewritten in FillCrystalReport, while m_DatabaseCpy keeps the path as passed so SetTitle
        /// and SetExportOptions can still derive the database's base name.
        /// </summary>
        string m_RptName, m_Database, m_DatabaseCpy, m_LogFileLoc, m_FontScaleFactor, m_FontTypeFace, m_DefaultZoomFactor, m_ReportFormat, m_DSN, m_Server,m_User, m_Password, m_connectString, m_Extra, m_ProjectPath;
        /// <summary>
        /// Both flags come from IsJetDb in the constructor; a file with the Excel signature sets
        /// m_bIsExcelDB and also makes IsJetDb return true, so an Excel file has both flags set.
        /// </summary>
        bool m_bIsJetDB, m_bIsExcelDB;
        DataSet sqlCEDataSet;
        /// <summary>
        /// The one report document for the run: FillCrystalReport loads it, binds data or logon
        /// details to it and its subreports, then exports it or hands it to the viewer; the
        /// finalizer closes and disposes it.
        /// </summary>
        ReportDocument cryRpt = new ReportDocument();

        /// <summary>
        /// Set in the constructor; SetDBLogonForReport and SetDBLogonForReportDataTable read the
        /// size and typeface flags to decide whether subreports get font changes, and SetFontName
        /// reads m_ChangeFontSize before scaling.
        /// </summary>
        bool m_ChangeTypeFace, m_ChangeFontSize, m_ChangeDefaultZoom;
        NotifyIcon trayIcon;
        ContextMenu trayMenu;
        /// <summary>
        /// Set in FillCrystalReport from the report's folder before any logon method runs; when
        /// true, SetDBLogonForReport sets the first data source connection instead of per-table
        /// logon, and SetDBLogonForSubreports walks the Subreports collection instead of the
        /// sections.
        /// </summary>
        bool isDeviceSettingsReport = false;

        /// <summary>
        /// A set, so an identical message reported twice is written once; FillCrystalReport's
        /// finally block writes whatever it holds to CrytalErrors.txt, one message per line.
        /// </summary>
        HashSet<string> errors = new HashSet<string>();

        /// <summary>The report, database and folder names are cut at either separator ('/' under Mono).</summary>
        static readonly char[] PathSeparators = { '\\', '/' };
        /// <summary>
        /// SetFont runs one task per report object, so SetFontName holds this lock while it reads
        /// and applies each object's font.
        /// </summary>
        object lockObj = new object();

        private System.ComponentModel.IContainer components = null;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;

        /// <summary>
        /// Compares the first count bytes of both arrays through the C runtime and returns 0 when
        /// they match; IsJetDb uses it for its two file-signature checks.
        /// </summary>
        [DllImport("msvcrt.dll", EntryPoint = "memcmp", CallingConvention = CallingConvention.Cdecl)]
        static extern int memcmp(byte[] b1, byte[] b2, long count);


        /// <summary>
        /// Positional arguments: 0 report path, 1 database path, 2 a mode word, 3 log location, 4
        /// font scale percent, 5 typeface, 6 zoom percent, 7 output format, then optional 8
        /// connection string and 9 project folder. Any exception in the body, such as an index
        /// error from too few arguments or a FormatException from a non-numeric percent, is caught
        /// and only recorded in errors.
        /// </summary>
        public MainForm(string[] args)
        {
            try
            {
                // With no arguments a message is shown and the constructor returns before
                // InitializeComponent, so none of the fields below are set.
                if(args.Length == 0)
                {
                    MessageBox.Show("Proper Arguments not provided");
                    Close();
                    return;
                }

                InitializeComponent();
                m_DSN = "";
                m_Server = string.Empty;
                m_Password = string.Empty;
                m_connectString = string.Empty;
                trayMenu = new ContextMenu();
                sqlCEDataSet = new DataSet();

                // The tray balloon signals the report run; FillCrystalReport's finally block
                // disposes this icon.
                trayIcon = new NotifyIcon();
                trayIcon.Icon = new System.Drawing.Icon(DalneRel.Properties.Resources.NORRITIX, 40,40);

                trayIcon.Visible = false;
                trayIcon.BalloonTipText = "Generating Report";
                trayIcon.BalloonTipIcon = ToolTipIcon.None;
                trayIcon.ContextMenu = trayMenu;
                trayIcon.Visible = true;
                trayIcon.ShowBalloonTip(3000);


                m_RptName = args[0];
                m_Database = args[1];
                // The path is copied before it can be blanked below or rewritten in
                // FillCrystalReport.
                m_DatabaseCpy = m_Database;
                // Unless the third argument is exactly "PowerStation", the report and database
                // paths are blanked, so IsJetDb finds no file and returns false.
                if (args[2] != "PowerStation")
                {
                    m_RptName = "";
                    m_Database = "";
                }
                m_LogFileLoc = args[3];
                m_FontScaleFactor = args[4];
                m_FontTypeFace = args[5];
                m_DefaultZoomFactor = args[6];
                m_ReportFormat = args[7];
                if (args.Length > 8 && args[8] != null)
                {
                    m_Extra = args[8];
                    // Each index points just past its key, so a missing key yields -1 + 4 = 3,
                    // which the test below checks for. Example: "DSN=otiaccess;UID=admin;PWD=abc;"
                    // gives m_DSN "otiaccess", m_User "admin" and m_Password "abc".
                    int indexOfDSNUser = m_Extra.IndexOf("DSN=") + 4;
                    int indexOfUIDUser = m_Extra.IndexOf("UID=") + 4;
                    int indexOfPWDUser = m_Extra.IndexOf("PWD=") + 4;

                    if (indexOfUIDUser != -1+4 && indexOfPWDUser != -1 + 4) //if(UID)
                    {
                        int indexDSN = m_Extra.IndexOf(";", indexOfDSNUser);
                        int indexOfUIDUserEnd = m_Extra.IndexOf(";", indexOfUIDUser);
                        int indexOfPWDUserEnd = m_Extra.IndexOf(";", indexOfPWDUser);

                        // Values are taken only when both UID and PWD end in a semicolon;
                        // otherwise m_DSN stays empty and m_User stays unset.
                        if (indexOfUIDUserEnd != -1 && indexOfPWDUserEnd != -1)
                        {
                            m_DSN = m_Extra.Substring(indexOfDSNUser, indexDSN - indexOfDSNUser);
                            m_User = m_Extra.Substring(indexOfUIDUser, indexOfUIDUserEnd - indexOfUIDUser);
                            m_Password = m_Extra.Substring(indexOfPWDUser, indexOfPWDUserEnd - indexOfPWDUser);
                            m_connectString = m_Extra;
                        }
                    }
                    // A CrytalErrors.txt left from an earlier run is removed here, so after this
                    // run the file exists only if this run recorded errors.
                    if(args.Length > 9 && args[9] != null)
                    {
                        m_ProjectPath = args[9];
                        if(System.IO.File.Exists(m_ProjectPath + "\\CrytalErrors.txt"))
                        {
                            System.IO.File.Delete(m_ProjectPath + "\\CrytalErrors.txt");
                        }

                    }

                }

                // Runs after the connection string is parsed because IsJetDb checks m_DSN when the
                // file cannot be opened.
                m_bIsJetDB = IsJetDb(m_Database);

                m_ChangeFontSize = false;
                // A typeface argument that is empty or starts with '*' means each object keeps its
                // own typeface.
                m_ChangeTypeFace = ((m_FontTypeFace.Length > 0) && (m_FontTypeFace[0] != '*'));
                m_ChangeDefaultZoom = false;
                // Clamped to 50..150 percent, with zero or less meaning no change. Examples: "30"
                // becomes 50, "200" becomes 150, "-1" becomes 100 and leaves m_ChangeFontSize
                // false.
                int fsf = Convert.ToInt32(m_FontScaleFactor);
                if (fsf <= 0)
                    fsf = 100; // default is no change to font size
                else if (fsf < 50)
                    fsf = 50;
                else if (fsf > 150)
                    fsf = 150;
               
                m_ChangeFontSize = (((fsf > 0) && (fsf != 100)) ? true : false);

                // The zoom percent is clamped the same way: below 50 rises to 50, above 150 drops
                // to 150, zero or less becomes 100.
                int dzf = Convert.ToInt32(m_DefaultZoomFactor);
                if (dzf <= 0)
                    dzf = 100; // O.K.: default
                else if (dzf < 50)
                    dzf = 50;
                else if (dzf > 150)
                    dzf = 150;
                m_ChangeDefaultZoom = (((dzf > 0) && (dzf != 150)) ? true : false);
            }catch(Exception e)
            {
                // Errors are only recorded here, for FillCrystalReport's finally block to write
                // out.
                errors.Add("Exception : " + e.Message);
            }

        }

        /// <summary>
        /// Runs on the finalizer thread; disposes each table of the report, then closes and
        /// disposes the report and the viewer.
        /// </summary>
        ~MainForm() // Destructor
        {
            foreach (Table tbl in cryRpt.Database.Tables)
            {
                tbl.Dispose();
            }
            cryRpt.Close();
            cryRpt.Dispose();
            crystalReportViewer1.Dispose();
        }

        /// <summary>
        /// Wired to Load in InitializeComponent; the whole report run happens here.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            FillCrystalReport();
        }

        /// <summary>
        /// Points every table of the given report or subreport at the same DataSet that
        /// FillCrystalReport filled, then applies the font rule below.
        /// </summary>
        private void SetDBLogonForReportDataTable(DataSet ds, ReportDocument myReportDoc)
        {

            CrystalDecisions.CrystalReports.Engine.Tables ocrystaltables = myReportDoc.Database.Tables;
            
            foreach (CrystalDecisions.CrystalReports.Engine.Table ocrystaltable in ocrystaltables)
            {
                ocrystaltable.SetDataSource(ds);
            }

            // The main report goes through SetFont in every case; a subreport only when a size or
            // typeface change was requested.
            if (!myReportDoc.IsSubreport || (myReportDoc.IsSubreport && (m_ChangeFontSize || m_ChangeTypeFace)))
            {
                CrystalDecisions.CrystalReports.Engine.Sections sections = myReportDoc.ReportDefinition.Sections;

                SetFont(sections);
               
            }
        }

        /// <summary>
        /// Opens each subreport placed directly in the main report's sections by its name and binds
        /// it to the same DataSet through SetDBLogonForReportDataTable; objects of other kinds are
        /// skipped.
        /// </summary>
        private void SetDBLogonForSubreportsDatatable(DataSet ds, ReportDocument myReportDocument)
        {
            CrystalDecisions.CrystalReports.Engine.Sections mySections = myReportDocument.ReportDefinition.Sections;
            foreach (CrystalDecisions.CrystalReports.Engine.Section mySection in mySections)
            {
                CrystalDecisions.CrystalReports.Engine.ReportObjects myReportObjects = mySection.ReportObjects;

                foreach (CrystalDecisions.CrystalReports.Engine.ReportObject myReportObject in myReportObjects)
                {
                    if (myReportObject.Kind == CrystalDecisions.Shared.ReportObjectKind.SubreportObject)
                    {
                        CrystalDecisions.CrystalReports.Engine.SubreportObject
                          mySubreportObject = (CrystalDecisions.CrystalReports.Engine.SubreportObject)myReportObject;
                        ReportDocument mySubReportDocument = mySubreportObject.OpenSubreport(mySubreportObject.SubreportName);
                        SetDBLogonForReportDataTable(ds,mySubReportDocument);
                    }
                }
            }
        }


        /// <summary>
        /// Gives each subreport the same ConnectionInfo. A device settings report takes its
        /// subreports from the Subreports collection; any other report opens each subreport object
        /// found in its sections by name, as SetDBLogonForSubreportsDatatable does.
        /// </summary>
        private void SetDBLogonForSubreports(ConnectionInfo myConnectionInfo, ReportDocument myReportDocument)
        {
            if (isDeviceSettingsReport)
            {
                foreach (ReportDocument myReportDocumenttemp in myReportDocument.Subreports)
                {
                    SetDBLogonForReport(myConnectionInfo, myReportDocumenttemp);
                }
            }
            else
            {
                CrystalDecisions.CrystalReports.Engine.Sections mySections = myReportDocument.ReportDefinition.Sections;
                foreach (CrystalDecisions.CrystalReports.Engine.Section mySection in mySections)
                {
                    CrystalDecisions.CrystalReports.Engine.ReportObjects myReportObjects = mySection.ReportObjects;

                    foreach (CrystalDecisions.CrystalReports.Engine.ReportObject myReportObject in myReportObjects)
                    {
                        if (myReportObject.Kind == CrystalDecisions.Shared.ReportObjectKind.SubreportObject)
                        {
                            CrystalDecisions.CrystalReports.Engine.SubreportObject
                              mySubreportObject = (CrystalDecisions.CrystalReports.Engine.SubreportObject)myReportObject;
                            ReportDocument mySubReportDocument = mySubreportObject.OpenSubreport(mySubreportObject.SubreportName);
                            SetDBLogonForReport(myConnectionInfo, mySubReportDocument);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Applies logon details to one report or subreport, then the same font rule as
        /// SetDBLogonForReportDataTable.
        /// </summary>
        private void SetDBLogonForReport(ConnectionInfo myConnectionInfo, ReportDocument myReportDoc)
        {
            if (isDeviceSettingsReport)
            {
               // Only the first data source connection of a device settings report is set, from
               // the server, database, user and password FillCrystalReport put into
               // myConnectionInfo.
               myReportDoc.DataSourceConnections[0].SetConnection(myConnectionInfo.ServerName, myConnectionInfo.DatabaseName,myConnectionInfo.UserID, myConnectionInfo.Password);
            }
            else
            {

                CrystalDecisions.CrystalReports.Engine.Tables myTables = myReportDoc.Database.Tables;
                foreach (CrystalDecisions.CrystalReports.Engine.Table myTable in myTables)
                {
                    // Each table's own logon info is read, given the shared ConnectionInfo and
                    // applied back with ApplyLogOnInfo; AllowCustomConnection is then set on the
                    // table's current info.
                    CrystalDecisions.Shared.TableLogOnInfo myTableLogonInfo = myTable.LogOnInfo;
                    myTableLogonInfo.ConnectionInfo = myConnectionInfo;
                    myTable.ApplyLogOnInfo(myTableLogonInfo);
                    myTable.LogOnInfo.ConnectionInfo.AllowCustomConnection = true;
                }
            }
            if (!myReportDoc.IsSubreport || (myReportDoc.IsSubreport && (m_ChangeFontSize || m_ChangeTypeFace)))
            {
                CrystalDecisions.CrystalReports.Engine.Sections sections = myReportDoc.ReportDefinition.Sections;               
                SetFont(sections);
            }
        }


        /// <summary>
        /// Changes the font of one text or field object: the typeface first, then the size, both
        /// starting from origFont so that a typeface change is kept when the size is scaled. Other
        /// object kinds leave origFont null and are untouched.
        /// </summary>
        private void SetFontName(ReportObject repObject)
        {
            lock (lockObj)
            {
                Font origFont = null;
                if (repObject.Kind == ReportObjectKind.TextObject)
                {
                    TextObject txtObject = repObject as TextObject;
                    origFont = txtObject.Font;
                }
                else if (repObject.Kind == ReportObjectKind.FieldObject)
                {
                    FieldObject fieldObject = repObject as FieldObject;
                    origFont = fieldObject.Font;
                }
                if (origFont != null)
                {
                    string origTypeFaceName = origFont.Name;
                    // The typeface decision is computed for each object and kept local to it.
                    bool changeTypeFace = (((m_FontTypeFace.Length > 0) && (m_FontTypeFace[0] != '*') && (origTypeFaceName != "Symbol") && (origTypeFaceName != m_FontTypeFace)) ? true : false);
                    // Objects in Symbol or already in the requested face keep their typeface,
                    // though their size may still be scaled below.
                    if (changeTypeFace)
                    {
                        Font newFont = new Font(m_FontTypeFace, origFont.Size, origFont.Style);
                        // origFont now refers to the new font, so the size step below builds on
                        // the requested face rather than the old one.
                        origFont = newFont;
                        if (repObject.Kind == ReportObjectKind.TextObject)
                        {
                            TextObject txtObject = repObject as TextObject;
                            txtObject.ApplyFont(newFont);
                        }
                        else if (repObject.Kind == ReportObjectKind.FieldObject)
                        {
                            FieldObject fieldObject = repObject as FieldObject;
                            fieldObject.ApplyFont(newFont);
                        }
                    }
                    if (m_ChangeFontSize)
                    {
                        // Scales by the percent argument: a 10 pt font with factor 120 becomes 10
                        // * 120 / 100 = 12 pt, and the style is kept.
                        float newFontSize = (origFont.Size * (Convert.ToInt32(m_FontScaleFactor))) / 100.0F;
                        if (repObject.Kind == ReportObjectKind.TextObject)
                        {
                            TextObject txtObject = repObject as TextObject;
                            txtObject.ApplyFont(new Font(origFont.Name, newFontSize, origFont.Style));
                        }
                        else if (repObject.Kind == ReportObjectKind.FieldObject)
                        {
                            FieldObject fieldObject = repObject as FieldObject;
                            fieldObject.ApplyFont(new Font(origFont.Name, newFontSize, origFont.Style));
                        }
                    }
                }

            }

        }

        /// <summary>
        /// Works one section at a time: starts a task for each report object in the section and
        /// waits for all of them before moving to the next section. SetFontName holds lockObj for
        /// its whole body, so the font work of these tasks runs one object at a time.
        /// </summary>
        private void SetFont(CrystalDecisions.CrystalReports.Engine.Sections sections)
        {
            
            foreach (CrystalDecisions.CrystalReports.Engine.Section sec in sections)
            {
                // Sized to the section's object count so each task gets a slot; an empty section
                // waits on an empty array and moves on.
                Task[] subreportTasks = new Task[sec.ReportObjects.Count];
                int i = 0;
                foreach (CrystalDecisions.CrystalReports.Engine.ReportObject repObject in sec.ReportObjects)
                {
                   
                    subreportTasks[i]=Task.Factory.StartNew(() => SetFontParallel(repObject));
                    i++;
                }
                Task.WaitAll(subreportTasks);
            }

        }

        /// <summary>
        /// Passes field and text objects to SetFontName and ignores every other kind; if a cast
        /// with as yields null, that object is skipped.
        /// </summary>
        private void SetFontParallel(ReportObject repObject)
        {

            if (repObject.Kind == ReportObjectKind.FieldObject)
            {
                FieldObject txtObject = repObject as FieldObject;
                if (txtObject == null)
                {
                    return;
                }
                SetFontName(txtObject);
                return;
            }
            if (repObject.Kind == ReportObjectKind.TextObject)
            {
                TextObject txtObject = repObject as TextObject;
                if (txtObject == null)
                {
                    return;
                }
                SetFontName(txtObject);
            }

        }
        /// <summary>
        /// Decides from the file's first 20 bytes whether the database is a Jet file, setting
        /// m_bIsExcelDB as a side effect. A missing file, one shorter than 20 bytes or an unmatched
        /// signature gives false; an IOException on open gives true only when m_DSN is "otiaccess".
        /// </summary>
        private bool IsJetDb(string strDbPath)
        {

            string strStandardJetDB = @"Standard Jet DB";
            // Reset first so that a false result cannot leave the Excel flag from an earlier call.
            m_bIsExcelDB = false;

            // http://support.microsoft.com/kb/238369
            // Using reverse engineering, we've determined that Excel 97 thru 2003 
            // and Access 97 thru 2003 use a very similar Jet database structure.
            // In all cases, the first 20 bytes of the database files are exactly the same
            // except for one byte.  That byte is used to identify the ISAM type.  See
            // http://support.microsoft.com/kb/238369 for more info.  Anyway, instead of
            // trying to determine the ISAM from the 21st byte, we'll simply look for the
            // 20 byte string for equality.  MS Access 95 uses a different first 20 bytes
            // so you can use this method to determine if an MDB file is either an MS Access
            // or Excel file.

            byte[] Jet20ByteTag = new byte[20] {
            0x00,0x01,0x00,0x00,
            0x53,0x74,0x61,0x6E,0x64,0x61,0x72,0x64,0x20,
            0x4A,0x65,0x74,0x20,0x44,0x42,0x00};

            // Writes the 15 characters of strStandardJetDB into positions 4 through 18 of the tag,
            // leaving the first four bytes and the last byte as initialised.
            int i = 4; // starting index within Jet20ByteTag
            foreach (char c in strStandardJetDB)
            {
                Jet20ByteTag[i++] = Convert.ToByte(c);
            }

            // Only the first four bytes are compared for this second signature, which marks the
            // file as Excel.
            byte[] ExcelTag = { 0xD0, 0xCF, 0x11, 0xE0 };

            if (!System.IO.File.Exists(strDbPath))
                return false;
            else
            {
                FileStream fs = null;

                // Open the file and check
                try
                {
                    FileInfo fi = new FileInfo(strDbPath);
                    fs = fi.Open(FileMode.Open, FileAccess.Read, FileShare.Read);
                }
                catch (IOException) // file open error
                {
                    // A file that exists but cannot be opened for shared reading still counts as
                    // Jet when the parsed DSN is "otiaccess".
                    if(m_DSN == "otiaccess")//ACCESS is open
                    {
                        return true;
                    }
                    return false;
                }

                // if file exists but has no or insufficient content, it isn't Jet db
                if (fs.Length < Jet20ByteTag.Length)
                {
                    fs.Close();
                    return false;
                }

                byte[] dbtag = new byte[20];

                if (fs.Read(dbtag, 0, 20) < 0)
                {
                    fs.Close();
                    return false;
                }
                else
                {
                    // The full 20-byte tag is checked first; a match here leaves m_bIsExcelDB
                    // false.
                    if (memcmp(Jet20ByteTag, dbtag, Jet20ByteTag.Length) == 0)
                    {
                        // it's a Jet 4 mdb...either Access or Excel
                        fs.Close();
                        return true;
                    }
                    else if (memcmp(ExcelTag, dbtag, ExcelTag.Length) == 0)
                    {
                        m_bIsExcelDB = true;
                        fs.Close();
                        return true;
                    }
                    else
                    {
                        fs.Close();
                        return false;
                    }
                }
            }
        }

        /// <summary>
        /// Loads the report, chooses a data path from its folder and the database type, binds data
        /// or logon details, then exports or shows the result. Exceptions are recorded in errors,
        /// and the finally block writes them to the project folder.
        /// </summary>
        private void FillCrystalReport()
        {
            try
            {
                //Read the Report
                cryRpt.Load(m_RptName, OpenReportMethod.OpenReportByTempCopy);

                bool bIsSDF = false;
                bool bIsMS = false;

                string rLower = m_RptName.ToLower();
                string otisd = "otilocalsql";
                string otiaccess = "otiaccess";
                string otisql = "otireportaccess";
                string reportsd = "otireportsql";
                string reportaccess = "otireportldb";
                string otisd2 = "otilocaldb";

                // By default the server name is the database path; the branches below replace it,
                // and the folder tests match lower-cased paths with backslash separators.
                m_Server = m_Database;

                isDeviceSettingsReport = rLower.Contains("\\device settings\\");

                  // Reports in these folders log on through a DSN: each known DSN is swapped for
                  // its report counterpart. Example: m_DSN "otilocalsql" with database
                  // "C:\p\a.sdf" gives m_Server "otireportsql;Database=C:\p\a.sdf" and an empty
                  // m_Database. An unlisted DSN leaves m_Server as the database path.
                  if (rLower.Contains("\\schedule\\") || rLower.Contains("\\device coordination\\") || isDeviceSettingsReport)
                {
                    if (m_DSN.Equals(otiaccess)) //changing database copy ACCESS to REPORTACCESS
                    {
                        m_Server = otisql + ";dbq=" + m_Database;
                        m_Database = string.Empty;
                        m_User = "admin";
                    }else if (m_DSN.Equals(otisd2)) //changing database copy SQL LDB to REPORTLDB
                    {
                        m_DSN = reportaccess;
                        m_Server = m_DSN;
                    }
                    else if (m_DSN.Equals(otisd))//changing database copy SQLCE to REPORTSQL
                    {
                        m_DSN = reportsd;
                        m_Server = m_DSN + ";Database=" + m_Database;
                        m_Database = string.Empty;
                    }
                    

                }else if (rLower.Contains("\\energy report\\"))
                {
                    // Energy reports connect through the psmssql DSN with a fixed user and
                    // password, the database path carried in the server string.
                    m_Server = "psmssql;Database=" + m_Database;
                    m_Database = string.Empty;
                    m_User = "psms";
                    m_Password = "<password>";
                }
                else if (m_bIsJetDB || m_bIsExcelDB)
                {
                    if (m_bIsExcelDB)
                        m_User = "admin";

                    m_connectString = string.Format("{0};Database={1};Uid=admin;Pwd={2};", m_DSN, m_Database, m_Password);
                    bIsMS = true;
                }
                else
                {
                    bIsMS = true;
                    bIsSDF = true;
                    m_Server = string.Empty;

                    string tempPath = System.IO.Path.GetTempPath();
                    m_connectString = String.Format("Provider=Microsoft.SQLSERVER.CE.OLEDB.3.5;Data Source={0};Max Database Size =4091;Persist Security Info=False;SSCE:Temp File Directory={1}", m_Database, tempPath);
                }

                // Runs after m_Database may have been emptied above, which is why SetTitle reads
                // m_DatabaseCpy.
                SetTitle();

                //Fill CrystalDecisions.DataSet with Type System.Data.Dataset
                ConnectionInfo myConnectionInfo = new ConnectionInfo();

                var ds = new DataSet();
                // Only this path reads the tables itself; the folder-matched and Excel cases go to
                // the else branch with logon details.
                if (bIsMS && !m_bIsExcelDB)
                {
                    if(bIsSDF)
                    {
                        using (var sqlCeConnection = new SqlCeConnection("Data Source =" +  m_Database + ";Max Database Size =4091;File Mode=Read Write"))
                        {
                            sqlCeConnection.Open();

                            // Every table in the file's schema is read in full into ds under its
                            // own name; the name is bracketed with ']' doubled so that names with
                            // spaces or brackets still form valid SQL.
                            HashSet<string> allTables = GetAllTables(sqlCeConnection);

                            foreach (string tableName in allTables)
                            {
                                using(SqlCeDataAdapter dataAdapter = new SqlCeDataAdapter($"SELECT * FROM [{tableName.Replace("]", "]]")}]", sqlCeConnection))
                                {
                                    try
                                    {
                                         dataAdapter.Fill(ds, tableName);
                                    }
                                    catch(Exception)
                                    {
                                        // If filling under the plain name fails, the same query is
                                        // retried with the DataTable named "[name]"; a second
                                        // failure is recorded and that table is left out.
                                        try
                                        {
                                            var bracketTable = "[" + tableName + "]";
                                            dataAdapter.Fill(ds, bracketTable);
                                        }
                                        catch(Exception ex1)
                                        {
                                            errors.Add(string.Format("Table {0} has error \n{1}", tableName, ex1.Message));
                                        }
                                    }
                                   
                                }
                            }

                            sqlCeConnection.Close();
                        }

                    }
                    else
                    {
                        // Jet files are opened read-only through the Jet OLE DB provider; a table
                        // that fails to load is skipped with no entry in errors.
                        using (var sqlCeConnection = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Mode=Read;Data Source=" + m_Database))
                        {
                            sqlCeConnection.Open();

                            HashSet<string> allTables = GetAllTables(sqlCeConnection);

                            foreach (string tableName in allTables)
                            {
                                try
                                {
                                    using (OleDbDataAdapter dataAdapter = new OleDbDataAdapter(string.Format("SELECT * FROM [{0}]", tableName.Replace("]", "]]")), sqlCeConnection))
                                        dataAdapter.Fill(ds, tableName);
                                }
                                catch (Exception)//some tables cannot be read by the Access driver; they are skipped
                                {
                                }
                            }

                            sqlCeConnection.Close();
                        }
                    }


                    // The DataSet goes to the main report, its tables and each subreport. "The
                    // report has no tables." is ignored; any other failure is recorded and the
                    // binding is tried once more outside this try, so a second failure lands in
                    // the outer catch.
                    try
                    {
                        cryRpt.SetDataSource(ds);
                        SetDBLogonForReportDataTable(ds, cryRpt);
                        SetDBLogonForSubreportsDatatable(ds, cryRpt);
                    }
                    catch (Exception ex)
                    {
                        if(!ex.Message.Equals("The report has no tables."))
                        {
                            errors.Add(ex.Message);
                            cryRpt.SetDataSource(ds);
                            SetDBLogonForReportDataTable(ds, cryRpt);
                            SetDBLogonForSubreportsDatatable(ds, cryRpt);
                        }


                    }

                }
                else
                {
                    // The same ConnectionInfo, built from the fields set above, goes to the main
                    // report and then to its subreports.
                    myConnectionInfo.DatabaseName = m_Database;
                    myConnectionInfo.UserID = m_User;
                    myConnectionInfo.Password = m_Password;
                    myConnectionInfo.ServerName = m_Server;
                    SetDBLogonForReport(myConnectionInfo, cryRpt);
                    SetDBLogonForSubreports(myConnectionInfo, cryRpt);
                }

                // Any format other than "viewer" is exported and the form closes; SetExportOptions
                // returns false for an unknown format, and the report is then shown in the viewer
                // instead.
                if (m_ReportFormat != "viewer" && SetExportOptions())
                {
                    Close();
                }
                else
                {
                    crystalReportViewer1.ReportSource = cryRpt;
                    // The zoom argument is converted here; a non-numeric value throws, and the
                    // catch below records it.
                    crystalReportViewer1.Zoom(Convert.ToInt32(m_DefaultZoomFactor));
                    crystalReportViewer1.Refresh();
                    crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
                }
            }
            catch (Exception ex)
            {
                errors.Add("Exception : " + ex.Message);
            }finally
            {
                // Recorded errors, from here or from the constructor, replace CrytalErrors.txt in
                // the project folder, one message per line; then the tray icon is disposed.
                if(errors.Count > 0)
                {
                    StringBuilder sb = new StringBuilder();
                    foreach (string line in errors)
                    {
                        sb.Append(line+"\n");
                    }

                    if (System.IO.File.Exists(m_ProjectPath + "\\CrytalErrors.txt"))
                    {
                        System.IO.File.Delete(m_ProjectPath + "\\CrytalErrors.txt");
                    }

                    System.IO.File.WriteAllText(m_ProjectPath + "\\CrytalErrors.txt", sb.ToString());
                }
                trayIcon.Dispose();
            }

          
              
        }

        /// <summary>
        /// Lists user tables from the OLE DB schema, restricted to type "TABLE". The column loop
        /// only confirms that a TABLE_NAME column exists; the name itself is read from position 2
        /// of each row, and the set keeps it once.
        /// </summary>
        private HashSet<string> GetAllTables(OleDbConnection accessCon)
        {
            HashSet<string> allTables = new HashSet<string>();

            DataTable tblSchema = null;

            tblSchema = accessCon.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] { null, null, null, "TABLE" });

            for (int i = 0; i < tblSchema.Rows.Count; i++)
                for (int j = 0; j < tblSchema.Columns.Count; j++)
                    if (tblSchema.Columns[j].ToString() == "TABLE_NAME")
                    {
                        allTables.Add(tblSchema.Rows[i].ItemArray[2].ToString());
                    }

            return allTables;
        }

        /// <summary>
        /// Reads the third column of every row of information_schema.tables and returns the names
        /// as a set.
        /// </summary>
        private HashSet<string> GetAllTables(SqlCeConnection sqlCECon)
        {
            HashSet<string> allTables = new HashSet<string>();
            using (SqlCeCommand com = new SqlCeCommand("SELECT * from information_schema.tables", sqlCECon))
            {
                SqlCeDataReader reader = com.ExecuteReader();
                while (reader.Read())
                {
                    allTables.Add(reader.GetString(2));
                }
            }

            return allTables;
        }


        /// <summary>
        /// Builds the output path and format from m_ReportFormat, exports the report to disk and
        /// opens the result. Returns false only for an unrecognised format, after setting
        /// m_ReportFormat to "viewer"; export and open failures are recorded and still return true,
        /// so the caller closes the form.
        /// </summary>
        private bool SetExportOptions()
        {
            string strFileNameOut = m_RptName;
            int indx = strFileNameOut.LastIndexOfAny(PathSeparators) + 1;
            strFileNameOut = strFileNameOut.Substring(indx);

            string strFileNameIn = m_DatabaseCpy;
            indx = strFileNameIn.LastIndexOfAny(PathSeparators) + 1;
            strFileNameIn = strFileNameIn.Substring(indx);
            // Drops the last four characters as the database extension. Example: database
            // "C:\Proj\Study.sdf" and report "C:\Reports\Load Flow.rpt" give "Study - Load
            // Flow.rpt".
            strFileNameIn = strFileNameIn.Substring(0, strFileNameIn.Length - 4);

            strFileNameOut = strFileNameIn + " - " + strFileNameOut;
            int indys = 0;
            string dPath;
            // Output goes beside the database when m_Database still holds a path; when
            // FillCrystalReport or the constructor emptied it, the project folder is used instead.
            // Example: "C:\Proj\Study - Load Flow.rpt".
            if(m_Database != string.Empty)
            {
                dPath = m_Database;
                indys = dPath.LastIndexOfAny(PathSeparators);
                dPath = dPath.Substring(0, indys + 1);
            }
            else
            {
                dPath = m_ProjectPath + "\\";

            }

            strFileNameOut = dPath + strFileNameOut;

            cryRpt.ExportOptions.ExportDestinationType = ExportDestinationType.DiskFile;
            if (m_ReportFormat == "pdf")
            {
                cryRpt.ExportOptions.ExportFormatType = ExportFormatType.PortableDocFormat;
                // Replace works on the whole path, so "C:\Proj\Study - Load Flow.rpt" becomes
                // "C:\Proj\Study - Load Flow.pdf"; the other formats below swap the extension the
                // same way.
                strFileNameOut = strFileNameOut.Replace(".rpt", ".pdf");
            }
            else if (m_ReportFormat == "word")
            {
                cryRpt.ExportOptions.ExportFormatType = ExportFormatType.WordForWindows;
                strFileNameOut = strFileNameOut.Replace(".rpt", ".doc");
            }
            else if (m_ReportFormat == "excel")
            {
                cryRpt.ExportOptions.ExportFormatType = ExportFormatType.Excel;
                strFileNameOut = strFileNameOut.Replace(".rpt", ".xls");
            }
            else if (m_ReportFormat == "rtf")
            {
                cryRpt.ExportOptions.ExportFormatType = ExportFormatType.RichText;
                strFileNameOut = strFileNameOut.Replace(".rpt", ".rtf");
            }
            else
            {
                // With an unknown format name nothing is exported and the caller falls back to the
                // viewer.
                m_ReportFormat = "viewer";
                return false;
            }

            // The disk file name is attached to the report's export options, and Export writes to
            // that path.
            CrystalDecisions.Shared.ExportOptions opts = cryRpt.ExportOptions;
            DiskFileDestinationOptions diskOpts = new DiskFileDestinationOptions();
            diskOpts.DiskFileName = strFileNameOut;
            opts.ExportDestinationType = ExportDestinationType.DiskFile;
            opts.ExportDestinationOptions = diskOpts;

         
              
            try
            {
                cryRpt.Export();
            }
            catch (Exception respEx)
            {
                // The recorded message carries the format and the full path, so the failing
                // destination can be seen in CrytalErrors.txt.
                errors.Add("Report Type = " + m_ReportFormat + "\n File Destination = " + strFileNameOut + "\n" + respEx.Message);
            }

            // Opens the exported file with the application registered for its extension. Where that fails (here under
            // Mono it always does), it is logged like a failed export, and the run still closes.
            System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo(strFileNameOut);
            try
            {
                System.Diagnostics.Process.Start(startInfo);
            }
            catch (Exception openEx)
            {
                errors.Add("File Destination = " + strFileNameOut + "\n" + openEx.Message);
            }

            return true;

        }

        /// <summary>
        /// Title is "&lt;database name&gt; / &lt;report name&gt;" without extensions, for example
        /// "Study / Load Flow". A database name with no dot is used whole; the report name must
        /// contain a dot after its last separator.
        /// </summary>
        private void SetTitle()
        {
            string Title = string.Empty;
            int indx = m_DatabaseCpy.LastIndexOfAny(PathSeparators) + 1;
            int len = m_DatabaseCpy.LastIndexOf(".");
            // len is below indx when the last dot sits in a folder name or is missing (-1); the
            // name after the last separator is then taken whole, so "C:\a.b\Study" gives "Study".
            if (len < indx)
                len = m_DatabaseCpy.Length;
            Title += m_DatabaseCpy.Substring(indx, len - indx);
            Title += " / ";
            indx = m_RptName.LastIndexOfAny(PathSeparators) + 1;
            len = m_RptName.LastIndexOf(".");
            Title += m_RptName.Substring(indx, len - indx);
            this.Text = Title;
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Disposes the designer container; the report document is closed in the finalizer instead.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Docks the viewer over the whole 900 x 499 client area with the close, copy and group
        /// tree buttons hidden, and wires Load to Form1_Load, which starts the report run.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.crystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.SuspendLayout();
            // 
            // crystalReportViewer1
            // 
            this.crystalReportViewer1.ActiveViewIndex = -1;
            this.crystalReportViewer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.crystalReportViewer1.Cursor = System.Windows.Forms.Cursors.Default;
            this.crystalReportViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.crystalReportViewer1.Location = new System.Drawing.Point(0, 0);
            this.crystalReportViewer1.Name = "crystalReportViewer1";
            this.crystalReportViewer1.ShowCloseButton = false;
            this.crystalReportViewer1.ShowCopyButton = false;
            this.crystalReportViewer1.ShowGroupTreeButton = false;
            this.crystalReportViewer1.ShowLogo = false;
            this.crystalReportViewer1.Size = new System.Drawing.Size(900, 499);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 499);
            this.Controls.Add(this.crystalReportViewer1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainForm";
            this.Text = "Form1";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.ResumeLayout(false);
        }
    }
}
