/*
 * Exports device library data from a database into an Excel workbook, one worksheet per device
 * family and pass. DoExtractInfo builds an OLE DB connection string from the file extension or
 * m_DBType, opens two connections to the same source, checks the schema version, prepares the
 * output workbook, then calls the Extract methods twice: first for base tables, then for their
 * revision (_R) tables. Each extractor claims the next worksheet by incrementing numWorkSheets,
 * writes a header row, then writes one row per record through WriteToCell at the shared curRow.
 * Revision passes first load the "IID_Revision" keys of a revision table into ValidIIDs
 * (RelayTypes for relays) and keep only rows found there, while per-row lookups run on the second
 * connection and hand results back through shared fields.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.Globalization;
using System.IO;
using System.Threading;

using Excel=Microsoft.Office.Interop.Excel;

using System.Xml;

namespace DBExtractConsoleApp
{
	/// <summary>
	/// A Windows Forms Form whose designer method only creates the data objects. The Extract
	/// methods need the connections, workbook and revision names that DoExtractInfo prepares, so
	/// they are called from it after that setup.
	/// </summary>
	public class DBExtractInfo : System.Windows.Forms.Form
	{
		/// <summary>
		/// Exact text GetOLHType returns for overload type 0; ExtractOLHH1 compares against it to
		/// decide whether to read an ambient value from the HeaterUnit column.
		/// </summary>
		protected const string OLHInlineStr = "In-Line";
		/// <summary>
		/// The three recloser labels are returned by GetRecloserType for RecloserType 0, 1 and any
		/// other value; ExtractRecloserH1 compares with recloserElectronicStr to decide whether
		/// controller fields are parsed from the header.
		/// </summary>
		protected const string recloserHVCBStr = "Recloser-HVCB";
		protected const string recloserElectronicStr = "Recloser-Electronic";
		protected const string recloserHydraulicStr = "Recloser-Hydraulic";

		/// <summary>
		/// Main connection: the table scans in the extractors run their readers on it one after
		/// another, closing each reader before the next scan starts on it.
		/// </summary>
		private System.Data.OleDb.OleDbConnection oleDbConnection1;
		/// <summary>
		/// One command per device family. Each extractor rewrites the CommandText and Connection
		/// before every ExecuteReader, so any text set in InitializeComponent is replaced at run
		/// time.
		/// </summary>
		private System.Data.OleDb.OleDbCommand oleDbCommandFuse;
		private System.Data.OleDb.OleDbCommand oleDbCommandHVCB;
		private System.Data.OleDb.OleDbCommand oleDbCommandLVCB;
		private System.Data.OleDb.OleDbCommand oleDbCommandRelay;
		private System.Data.OleDb.OleDbCommand oleDbCommandMVSST;
		private System.Data.OleDb.OleDbCommand oleDbCommandOLH;
		private System.Data.OleDb.OleDbCommand oleDbCommandDCFuse;
		private System.Data.OleDb.OleDbCommand oleDbCommandDCCB;
		private System.Data.OleDb.OleDbCommand oleDbCommandRevision;
		private System.Data.OleDb.OleDbCommand oleDbCommandDBVersion;
		/// <summary>
		/// Second connection with the same connection string, used by GetCBTripDeviceInfo,
		/// GetOLHType and GetRecloserType, which query while an extractor's row loop still holds a
		/// reader open on oleDbConnection1.
		/// </summary>
		private System.Data.OleDb.OleDbConnection oleDbConnection2;
		/// <summary>
		/// Shared by the three per-row lookup methods; each call overwrites CommandText and, on the
		/// normal path, closes its reader before returning, so the next lookup can reuse the
		/// command.
		/// </summary>
		private System.Data.OleDb.OleDbCommand oleDbCommandCBTripDevice;
		private System.Data.OleDb.OleDbCommand oleDbCommandRecloser;
		private System.Data.OleDb.OleDbCommand oldDbCommandPanels;

		/// <summary>
		/// The Excel application and the workbook reopened from the output path; DoExtractInfo sets
		/// both and Dispose releases the worksheets reachable through ExcelObj.
		/// </summary>
		protected Excel.Application ExcelObj;
		protected Excel.Workbook ExcelWrkBk;
		/// <summary>
		/// Worksheet handles per device family, assigned as each extractor claims its tab; the _R
		/// fields hold the revision tabs.
		/// </summary>
		protected Excel.Worksheet ExcelWrkShtFuse;
		protected Excel.Worksheet ExcelWrkShtHVCB;
		protected Excel.Worksheet ExcelWrkShtLVCB;
		protected Excel.Worksheet ExcelWrkShtRelay;
		protected Excel.Worksheet ExcelWrkShtOLH;
		protected Excel.Worksheet ExcelWrkShtMVSST;
		protected Excel.Worksheet ExcelWrkShtDCFuse;
		protected Excel.Worksheet ExcelWrkShtDCCB;
		protected Excel.Worksheet ExcelWrkShtFuse_R;
		protected Excel.Worksheet ExcelWrkShtHVCB_R;
		protected Excel.Worksheet ExcelWrkShtLVCB_R;
		protected Excel.Worksheet ExcelWrkShtRelay_R;
		protected Excel.Worksheet ExcelWrkShtOLH_R;
		protected Excel.Worksheet ExcelWrkShtMVSST_R;
		protected Excel.Worksheet ExcelWrkShtDCFuse_R;
		protected Excel.Worksheet ExcelWrkShtDCCB_R;
		protected Excel.Worksheet ExcelWrkShtRecloser;
		protected Excel.Worksheet ExcelWrkShtRecloser_R;
		protected Excel.Worksheet ExcelWrkShtPanel;
		/// <summary>
		/// The tab the current extractor writes to; each extractor points it at its own worksheet
		/// before passing it to WriteToCell and SetColumnWidth.
		/// </summary>
		protected Excel.Worksheet localWorkSheet;

		/// <summary>
		/// Worksheet count of the reopened workbook, read before and after DoExtractInfo adds tabs.
		/// </summary>
		protected int maxWorkSheets;
		/// <summary>
		/// Index of the last worksheet claimed. It starts at 0 and each extractor increments it
		/// before indexing Worksheets, so the first tab used is index 1, matching Excel's 1-based
		/// collection.
		/// </summary>
		protected int numWorkSheets;		//excludes summary worksheet

		/// <summary>
		/// Results of GetCBTripDeviceInfo, reset to empty strings on every call and read straight
		/// after it by ExtractLVCBH1 and ExtractDCCBH1.
		/// </summary>
		protected string CBTripDeviceType;
		protected string CBTripDeviceMFR;
		protected string CBTripModel;

		/// <summary>
		/// Written by GetCBTripDeviceInfo and GetRecloserType; their callers read it right after
		/// the call, treating 0 as ANSI and any other value as IEC, before the next lookup
		/// overwrites it.
		/// </summary>
		protected int ElectricalStandard;
		/// <summary>
		/// Set true by IsFIGDatabase when DBVersion is at least 10604; DoExtractInfo runs the
		/// recloser extract in both passes only when it is true.
		/// </summary>
		protected bool isFICUSDatabase;

		//newly added Mar 2011
		public string m_ServerName;
		/// <summary>
		/// Used only when the source path does not contain .MDB: m_DBType "6" selects a LocalDB
		/// connection to m_Database, "7" a SQL Server connection to m_Database on m_ServerName, and
		/// any other value leaves the connection string empty.
		/// </summary>
		public string m_Database;
		public string m_DBType;
		//end of newly added

		protected double maxVoltage;

		//structure to store revision name
		protected System.Collections.Hashtable RevControlIIDs;
		/// <summary>
		/// RelayTypes maps "IID_Revision" keys from UR or UR_R to RelayTypeStr; ExtractURH1 refills
		/// it on each pass, and it serves both as the relay revision filter and as the source of
		/// the Type column. RevControlIIDs above maps revision IIDs to their names.
		/// </summary>
		protected System.Collections.Hashtable RelayTypes;

		//valid iids
		protected System.Collections.Hashtable ValidIIDs;

		/// <summary>
		/// Set to en-US only when parsing the Excel version with the current thread culture fails.
		/// </summary>
		private CultureInfo m_EnglishCI;

		/// <summary>
		/// Designer container; Dispose disposes it when it is not null, and InitializeComponent
		/// does not assign it.
		/// </summary>
		private System.ComponentModel.Container components;

		//new culture stuff
		protected int curRow = 1;
		/// <summary>
		/// Tab target used when DoExtractInfo adds worksheets: 16, raised to 18 by IsFIGDatabase
		/// for databases with recloser tables. When the adding loop runs it brings the total to
		/// this value plus one, which fits the 17 tabs written without reclosers (9 base including
		/// Panels, 8 revision) or 19 with them.
		/// </summary>
		protected int wkrSheetTABCount = 16;	//excludes summary worksheet

		/// <summary>
		/// Culture of the thread when the form is created, captured before CheckExcelVersion may
		/// switch the thread to en-US.
		/// </summary>
		private System.Globalization.CultureInfo m_MachineCI = System.Threading.Thread.CurrentThread.CurrentCulture;


		/// <summary>
		/// Let's outright check if the database is FIG database, and read other useful information here.
		/// </summary>
		/// <returns></returns>
		private bool IsFIGDatabase()
		{
			// Reads the DBVersion row with GID=1 through oleDbConnection1, which must already be
			// open. Version 10574 or higher makes the result true; 10604 or higher also sets
			// isFICUSDatabase and raises wkrSheetTABCount to 18. For example 10600 returns true
			// with no recloser tabs, while 10573 returns false. A query failure shows a message
			// and returns false, as does an empty table.
			bool bIsFIG = false;
			int iDBVersion = 0;
			string sCommandText = "SELECT Version FROM DBVersion WHERE GID=1";

			//clear previously used info
			this.oleDbCommandDBVersion.CommandText = sCommandText;
			OleDbDataReader localReader=null;

			this.oleDbCommandDBVersion.Connection = this.oleDbConnection1;		
			
			try
			{
				localReader = this.oleDbCommandDBVersion.ExecuteReader();

				if (localReader.Read())
				{
					// The version is read as a double and truncated to int; a column that
					// GetDouble cannot read throws and lands in the catch below.
					iDBVersion = (int)localReader.GetDouble(0);
					if( iDBVersion >= 10574 )		//NORRITIX 5.5.5 FIG Database
					{
						bIsFIG = true;

						//let's check if there is Recloser information
                        if (iDBVersion >= 10604)
                        {
                            isFICUSDatabase = true;
                            wkrSheetTABCount = 18;
                        }
                       
					}
				}

			}
			catch(Exception ex)
			{
				string stxtMsg = string.Format("Exception: Failed to read data from DBVersion, error={0}",
					ex.Message);
				System.Windows.Forms.MessageBox.Show(stxtMsg, "PDLibExport", System.Windows.Forms.MessageBoxButtons.OK,
					System.Windows.Forms.MessageBoxIcon.Information);
			}

			// Closed after the try so a reader opened before a failure in Read or GetDouble is
			// still released.
			if (localReader != null) localReader.Close();

			return bIsFIG;
		}

		/// <summary>
		/// Builds an A1-style address, e.g. column "E" and row 12 give "E12".
		/// </summary>
		private string GetXLCell(string col, int row)
		{
			return (col + row.ToString());
		}

		/// <summary>
		/// Writes text into column col at the shared curRow; it never moves curRow, so each
		/// extractor sets curRow for the header, then advances it after every written data row.
		/// </summary>
		private void WriteToCell(Excel.Worksheet whichWkSheet, string col, string data)
		{
			Excel.Range writeRange;
			writeRange = (Excel.Range)whichWkSheet.get_Range(GetXLCell(col,curRow), Type.Missing);
			writeRange.Value2 = data;
		}

		/// <summary>
		/// Sets the width of the whole column col in Excel's character-width units; the extractors
		/// call it once per tab right after writing the headers.
		/// </summary>
		private void SetColumnWidth(Excel.Worksheet whichWkSheet, string col, int width)
		{
			Excel.Range oWorksheetRng1;
			oWorksheetRng1 = (Excel.Range)whichWkSheet.Cells[Type.Missing,col];
			oWorksheetRng1.Cells.ColumnWidth = width;
		}

		/// <summary>
		/// Loads every RevisionControl row into RevControlIIDs as revision IID to name, for
		/// GetRevisionName. It runs once per export before any extractor. A query failure shows a
		/// message and leaves the table empty; a repeated IID makes Hashtable.Add throw, and since
		/// DoExtractInfo calls this outside its try, that exception leaves DoExtractInfo.
		/// </summary>
		private void GetAllRevisionNames()
		{
			string sCommandText = "SELECT IID, ID FROM RevisionControl";

			//clear previously used info
			this.oleDbCommandRevision.CommandText = sCommandText;
			OleDbDataReader localReader=null;

			this.oleDbCommandRevision.Connection = this.oleDbConnection1;		
			
			try
			{
				localReader = this.oleDbCommandRevision.ExecuteReader();
			}
			catch(Exception ex)
			{
				string stxtMsg = string.Format("Exception: Failed to read data from RevisionControl, error={0}",
					ex.Message);
				System.Windows.Forms.MessageBox.Show(stxtMsg, "PDLibExport", System.Windows.Forms.MessageBoxButtons.OK,
					System.Windows.Forms.MessageBoxIcon.Information);
				return;
			}

			//local variable
			int iID;
			string sName;

			//save the data
			while (localReader.Read())
			{
				// IIDs are stored as doubles and truncated to int, so the keys match the int
				// revisions passed to GetRevisionName.
				iID = (int)localReader.GetDouble(0);
				sName = localReader.GetString(1);
				RevControlIIDs.Add(iID, sName);
			}

			localReader.Close();
		}

		/// <summary>
		/// Returns the name for a revision IID, falling back to the entry stored under 32 when the
		/// IID is absent or its name is empty; if 32 is also absent the Hashtable indexer yields
		/// null and that is returned. Every base pass passes 32, so base tabs show that entry's
		/// name in column B.
		/// </summary>
		private string GetRevisionName(int revision)
		{
			string ret = "";
			if (RevControlIIDs.Contains(revision))
			{
				ret = (string)RevControlIIDs[revision];
			}

			//confirm that something is returned
			if (ret.Length < 1)
			{
				ret = (string)RevControlIIDs[32];
			}

			return ret;
		}

		/// <summary>
		/// Looks up the relay type text using the "IID_Revision" key format ExtractURH1 fills, e.g.
		/// IID 105 and revision 7 give "105_7"; an unknown pair gives an empty string.
		/// </summary>
		private string GetRelayTypeStr(int iIID, int iRevision)
		{
			string stxtHashKey;

			string schrIID = iIID.ToString();
			string schrRev = iRevision.ToString();
			stxtHashKey = string.Format("{0}_{1}", schrIID, schrRev);

			if (RelayTypes.Contains(stxtHashKey))
			{
				string ret = (string)RelayTypes[stxtHashKey];
				return ret;
			}

			return string.Empty;
		}

		/// <summary>
		/// True when the same key exists in RelayTypes. In the relay revision pass RelayTypes holds
		/// UR_R keys, so this keeps URH1_R rows that have a matching UR_R row.
		/// </summary>
		private bool IsValidRelayRevision(int iIID, int iRevision)
		{
			string stxtHashKey;
			string schrIID = iIID.ToString();
			string schrRev = iRevision.ToString();
			stxtHashKey = string.Format("{0}_{1}", schrIID, schrRev);

			if (RelayTypes.Contains(stxtHashKey))
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// True when the "IID_Revision" key is in ValidIIDs. ValidIIDs holds only the keys of the
		/// revision table most recently loaded by an extractor, so the answer is tied to the
		/// extractor currently running its revision pass.
		/// </summary>
		private bool IsValidRevision(int iIID, int iRevision)
		{
			string stxtHashKey;
			string schrIID = iIID.ToString();
			string schrRev = iRevision.ToString();
			stxtHashKey = string.Format("{0}_{1}", schrIID, schrRev);

			if (ValidIIDs.Contains(stxtHashKey))
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Reads electrical standard and trip device type, manufacturer and model for one breaker
		/// from whichTable by IID and revision, on oleDbConnection2 because the caller's reader on
		/// the first connection is still open. Results go into the shared CBTrip fields and
		/// ElectricalStandard. It returns false only when the query cannot run; with no matching
		/// row it still returns true with ElectricalStandard 0 and empty strings, which callers
		/// show as ANSI with blank trip fields.
		/// </summary>
		private bool GetCBTripDeviceInfo(string whichTable, int iIID, int iRevision)
		{
			string interCmd;
			string schrIID = iIID.ToString();
			string schrRev = iRevision.ToString();

			// The table name and integer ids are formatted into the SQL text, e.g. table LVCB_R,
			// IID 105 and revision 7 give "... FROM LVCB_R WHERE IID=105 AND Revision=7".
			interCmd = string.Format("SELECT ID, ElectricalStandard, TripDeviceTypeName, TripDeviceMFR, TripDeviceModel " +
				"FROM {0} WHERE IID={1} AND Revision={2}", whichTable, schrIID, schrRev);
			this.oleDbCommandCBTripDevice.CommandText = interCmd;
			OleDbDataReader localReader = null;

			this.oleDbCommandCBTripDevice.Connection = this.oleDbConnection2;
			
			try
			{
				localReader = this.oleDbCommandCBTripDevice.ExecuteReader();
			}
			catch(Exception ex)
			{
				string stxtMsg = string.Format("Exception: Failed to read trip device data from table {0}, error={1}",
					whichTable, ex.Message);
				System.Windows.Forms.MessageBox.Show(stxtMsg, "PDLibExport", System.Windows.Forms.MessageBoxButtons.OK,
					System.Windows.Forms.MessageBoxIcon.Information);
				return false;
			}

			// Reset before reading so a missing row leaves no values from the previous breaker in
			// the shared fields.
			ElectricalStandard = 0;
			CBTripDeviceType = string.Empty;
			CBTripDeviceMFR = string.Empty;
			CBTripModel = string.Empty;
			if (localReader.Read())
			{
				string ID;
				if (!localReader.IsDBNull(0))
				{
					ID = localReader.GetString(0);
				}
				
				// ElectricalStandard is read with GetDouble and no null check, so a null in that
				// column throws out of this method to the extractor and on to DoExtractInfo's
				// catch.
				ElectricalStandard = (int)localReader.GetDouble(1);
				if (!localReader.IsDBNull(2))
				{
					CBTripDeviceType = localReader.GetString(2);
				}

				if (!localReader.IsDBNull(3))
				{
					CBTripDeviceMFR = localReader.GetString(3);
				}

				if (!localReader.IsDBNull(4))
				{
					CBTripModel = localReader.GetString(4);
				}
			}

			localReader.Close();

			return true;
		}

		/// <summary>
		/// InitializeComponent must run first: it creates the connections, the commands and the
		/// three Hashtables that DoExtractInfo and the extractors use.
		/// </summary>
		public DBExtractInfo()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Caption prefix for the Excel start-up messages shown by CheckExcelVersion.
		/// </summary>
		string m_AppName = "NORRITIX PD Export";

		/// <summary>
		/// Confirms Excel started and reports version 10.0 or later, e.g. "9.0" fails and "16.0"
		/// passes. On a null application or an old version it shows a message and throws
		/// ApplicationException("InvalidExcelVersion") instead of returning false, so whenever it
		/// returns the result is true.
		/// </summary>
		private bool CheckExcelVersion()
		{
			bool wrongVersion = false;
			if(this.ExcelObj == null)
			{
				wrongVersion = true;
			}
			else
			{
				string OfficePVersion = string.Empty;
				try
				{
					// float.Parse uses the thread culture, so a version string with a dot fails in
					// cultures whose decimal separator is a comma and drops into the catch.
					OfficePVersion = ExcelObj.Version;
					float fOfficePVersion = float.Parse(OfficePVersion);
					if( fOfficePVersion < (float)10.0 )
					{
						wrongVersion = true;
					}
				}
				catch
				{
					try
					{
						//Office will not allow us to start the new instance if not use en-us
						this.m_EnglishCI = new CultureInfo("en-US");
						// The thread culture is switched to en-US and this method does not restore
						// it, so later number formatting in the extractors, such as ToString on
						// doubles written to cells, also uses en-US.
						System.Threading.Thread.CurrentThread.CurrentCulture = this.m_EnglishCI;

						OfficePVersion = ExcelObj.Version;
						// XmlConvert.ToSingle parses with invariant rules, independent of the
						// culture just set.
						float fOfficePVersion = System.Xml.XmlConvert.ToSingle(OfficePVersion);
						if( fOfficePVersion < (float)10.0 )
						{
							wrongVersion = true;
						}
					}
					catch
					{
						// A second parse failure ends the export with the same exception as a
						// version that is too old.
						MessageBox.Show("Unable to start Microsoft Excel. NORRITIX Fixed Format " +
							"requires Microsoft Office XP or higher version.",
							m_AppName + ": StartExcel", MessageBoxButtons.OK, MessageBoxIcon.Information);
						ApplicationException appex = new ApplicationException("InvalidExcelVersion");
						throw appex;
					}
				}
			}

			if(wrongVersion)
			{
				MessageBox.Show("Unable to start Microsoft Excel. NORRITIX " +
					"Data Exchange requires Microsoft Office XP or higher version.",
					m_AppName + ": StartExcel", MessageBoxButtons.OK, MessageBoxIcon.Information);
				ApplicationException appex = new ApplicationException("InvalidExcelVersion");
				throw appex;
			}

			return ! wrongVersion;
		}

		/// <summary>
		/// Runs one complete export in a fixed order: build the connection string, open both
		/// connections, check the version (which also sets isFICUSDatabase and the tab target),
		/// settle the output file name, start Excel and check its version, create and reopen the
		/// workbook, add tabs, load revision names, then run the base and revision extracts and
		/// save. Failures opening connections or in the version check only show messages and
		/// execution continues; a cancelled rename or an Excel start failure returns early.
		/// </summary>
		public void DoExtractInfo(string SourcedDBFQFileName, string OutputFQFileName, bool bOpenXLS)
		{
			string sDataSource;

			sDataSource = "";
			// The .MDB test comes first and is case-insensitive via ToUpper, so an Access file
			// path wins over m_DBType; e.g. "lib.mdb" uses the Jet provider opened with Mode=Read.
			if (SourcedDBFQFileName.ToUpper().Contains(".MDB"))
			{
				sDataSource = string.Format("Jet OLEDB:Global Partial Bulk Ops=2;" + 
					"Jet OLEDB:Registry Path=;" +
					"Jet OLEDB:Database Locking Mode=0;" +
					"Data Source=\"{0}\";" +
					"Mode=Read;" +
					"Jet OLEDB:Engine Type=5;" +
					"Provider=\"Microsoft.Jet.OLEDB.4.0\";" +
					"Jet OLEDB:System database=;" +
					"Jet OLEDB:SFP=False;" +
					"persist security info=False;" +
					"Extended Properties=;" +
					"Jet OLEDB:Compact Without Replica Repair=False;" +
					"Jet OLEDB:Encrypt Database=False;" +
					"Jet OLEDB:Create System Database=False;" +
					"Jet OLEDB:Don't Copy Locale on Compact=False;" +
					"User ID=Admin;" +
					"Jet OLEDB:Global Bulk Transactions=1", SourcedDBFQFileName);
			}
			else if (this.m_DBType == "6")
			{
				// For the LocalDB and SQL Server cases SourcedDBFQFileName is not part of the
				// connection string; it only appears in the error messages below.
				sDataSource = String.Format("Provider=SQLNCLI11;Server=(localdb)\\v11.0;Trusted_Connection=yes;timeout=30;Database=" + this.m_Database + ";Integrated Security=SSPI;User Id=;Password=;");
			}
			else if (this.m_DBType == "7")
			{
				sDataSource = String.Format("Provider=SQLOLEDB;Data Source=" + this.m_ServerName + ";Initial Catalog=" + this.m_Database + ";Integrated Security=SSPI;User Id=;Password=;");
			}

			// Both connections get the same string, replacing the Jet default set in
			// InitializeComponent.
			this.oleDbConnection1.ConnectionString = sDataSource;

			//Open DB connection #1
			try
			{
				this.oleDbConnection1.Open();
			}
			catch(Exception ex)
			{
				string stxtMsg = string.Format("Exception: Failed to open the database file {0}, error={1}",
					SourcedDBFQFileName, ex.Message);
				System.Windows.Forms.MessageBox.Show(stxtMsg, "PDLibExport", System.Windows.Forms.MessageBoxButtons.OK,
					System.Windows.Forms.MessageBoxIcon.Information);
			}

			this.oleDbConnection2.ConnectionString = sDataSource;
			//Open DB connection #2
			try
			{
				this.oleDbConnection2.Open();
			}
			catch(Exception ex)
			{
				string stxtMsg = string.Format("Exception: Failed to open the database file {0}, error={1}",
					SourcedDBFQFileName, ex.Message);
				System.Windows.Forms.MessageBox.Show(stxtMsg, "PDLibExport", System.Windows.Forms.MessageBoxButtons.OK,
					System.Windows.Forms.MessageBoxIcon.Information);
			}

			// Runs after the connections are opened because it queries oleDbConnection1. A false
			// result only shows a message; the export continues with isFICUSDatabase and
			// wkrSheetTABCount as IsFIGDatabase left them.
			if( !this.IsFIGDatabase() )
			{
				string stxtMsg = string.Format("Error: The version of the input database {0} is not from NORRITIX 5.5.5 or later",
					SourcedDBFQFileName);
				System.Windows.Forms.MessageBox.Show(stxtMsg, "PDLibExport", System.Windows.Forms.MessageBoxButtons.OK,
					System.Windows.Forms.MessageBoxIcon.Information);
			}

			// An existing output file is deleted first; if the delete fails, for example while the
			// file is open in Excel, a numbered alternative name is offered instead.
			if (File.Exists(OutputFQFileName))
			{
				try
				{
					File.Delete(OutputFQFileName);
				}
				catch(Exception)
				{
					int i = 0;
					// The last four characters are taken as the extension and dropped, then a
					// counter starting at 0 is appended with .XLS; e.g. report.xls gives
					// report0.XLS, or report1.XLS if that exists, and so on until a free name is
					// found.
					string prefix = OutputFQFileName.Substring(0, OutputFQFileName.Length-4);
					string newName = string.Format("{0}{1}.XLS", prefix, i.ToString());
					while (File.Exists(newName))
					{
						i++;
						newName = string.Format("{0}{1}.XLS", prefix, i.ToString());
					}
					string stxtMsg = string.Format("{0} failed to open. The file is already open or locked.\nPress OK to proceed with the output name {1} or press Cancel to quit.",
						OutputFQFileName, newName);
					DialogResult result = System.Windows.Forms.MessageBox.Show(stxtMsg, "PDLibExport", System.Windows.Forms.MessageBoxButtons.OKCancel,
						System.Windows.Forms.MessageBoxIcon.Information);
					// Cancel ends the export before Excel is started; OK continues with the new
					// name for everything below.
					if (DialogResult.Cancel == result)
					{
						return;
					}

					OutputFQFileName = newName;
				}
			}

			try
			{
				// Creating the Application starts Excel through COM interop; a failure shows a
				// message and returns.
				ExcelObj = new Excel.Application();
			}
			catch (Exception)
			{
				MessageBox.Show("Could not load Excel for writing data.\nEnsure Excel is installed and user has rights to run Excel");
				return;
			};
			//check excel version
			this.CheckExcelVersion();

			if (this.ExcelObj == null)
			{
				System.Windows.Forms.MessageBox.Show("ERROR: EXCEL couldn't be started!");
				System.Console.WriteLine("ERROR: EXCEL couldn't be started!");
				return;
			}

			// A new workbook is saved to the output path in the xlWorkbookNormal format and
			// closed, then opened again from that path, so the workbook being filled is bound to
			// OutputFQFileName and the later Save writes there.
			this.ExcelWrkBk = this.ExcelObj.Workbooks.Add(Type.Missing);
			this.ExcelObj.ActiveWorkbook.SaveAs(OutputFQFileName,Excel.XlFileFormat.xlWorkbookNormal,Type.Missing,
				Type.Missing,Type.Missing,Type.Missing,Excel.XlSaveAsAccessMode.xlNoChange,Type.Missing,
				Type.Missing,Type.Missing,Type.Missing,Type.Missing);
			this.ExcelWrkBk.Close(true, Type.Missing, Type.Missing);

			//re-open as excel file
			this.ExcelWrkBk = this.ExcelObj.Workbooks.Open(OutputFQFileName, 1, false, 5, Type.Missing, Type.Missing, 
				false, Excel.XlPlatform.xlWindows, ",", true, true, 1, false, true, Excel.XlCorruptLoad.xlNormalLoad);


			//let's adjust the page count
			this.maxWorkSheets = this.ExcelWrkBk.Worksheets.Count;
			// Tabs are added only when the workbook has fewer than wkrSheetTABCount; the loop then
			// runs from the current count up to wkrSheetTABCount inclusive. E.g. 3 sheets and a
			// target of 16 run i = 3..16, adding 14 and giving 17, one per base and revision tab
			// when there are no reclosers.
			if (this.maxWorkSheets < this.wkrSheetTABCount)
			{
				for(int i=maxWorkSheets; i < wkrSheetTABCount+1; i++)
				{
					this.ExcelWrkBk.Worksheets.Add(Type.Missing, Type.Missing, Type.Missing, Type.Missing);
				}
			}
			// Re-read after adding so maxWorkSheets holds the final count.
			this.maxWorkSheets = this.ExcelWrkBk.Worksheets.Count;

			//get all revision name
			this.GetAllRevisionNames();

			// Revision names are loaded before this block because every extractor fills column B
			// through GetRevisionName. Base tabs come first, then revision tabs, and each call
			// claims the next worksheet index, so tab order follows call order. An exception from
			// any extractor lands in the catch below; a false return from one does not stop the
			// rest.
			try
			{
				//export base data
				this.ExtractFuseH1(true);
				this.ExtractHVCB(true);
				this.ExtractLVCBH1(true);
				this.ExtractURH1(true);
				this.ExtractMVSSTH1(true);
				this.ExtractOLHH1(true);
				if (this.isFICUSDatabase)
				{
					this.ExtractRecloserH1(true);
				}
				this.ExtractDCFuseH1(true);
				this.ExtractDCCBH1(true);
				this.ExtractPanels(true);

				//let's extract the revision data
				this.ExtractFuseH1(false);
				this.ExtractHVCB(false);
				this.ExtractLVCBH1(false);
				this.ExtractURH1(false);
				this.ExtractMVSSTH1(false);
				this.ExtractOLHH1(false);
				if (this.isFICUSDatabase)
				{
					this.ExtractRecloserH1(false);
				}
				this.ExtractDCFuseH1(false);
				this.ExtractDCCBH1(false);

				// Saves into the file reopened from OutputFQFileName.
				this.ExcelWrkBk.Save();

				// When bOpenXLS is true Excel is made visible and the workbook stays open for the
				// user; otherwise the workbook is closed with changes saved.
				if (bOpenXLS)
				{
					this.ExcelObj.Visible = true;
				}

				if(!bOpenXLS)
				{
					this.ExcelWrkBk.Close(true, Type.Missing, Type.Missing);
				}
				else
				{
					this.ExcelObj.Visible = true;
				}
			}
			catch(Exception ex)
			{
				// On an export error the message is shown and the workbook is closed with
				// SaveChanges true, so tabs written before the error stay in the file.
				string stxtMsg = string.Format("Exception: Failed to export data to {0}, error={1}",
					OutputFQFileName, ex.Message);
				System.Windows.Forms.MessageBox.Show(stxtMsg, "PDLibExport", System.Windows.Forms.MessageBoxButtons.OK,
					System.Windows.Forms.MessageBoxIcon.Information);
				//let's close the file
				this.ExcelWrkBk.Close(true, Type.Missing, Type.Missing);
					
				return;
			}
		}

		/// <summary>
		/// Writes the Fuse tab from FuseH1 or, in the revision pass, the Fuse (Rev) tab from
		/// FuseH1_R. Standard, manufacturer, model, kV, speed and size come from the pipe-separated
		/// LibHeaderData, parsed only when SizeID is non-blank. It returns false if a query cannot
		/// run, without claiming a worksheet; other exceptions, such as a header with too few
		/// fields, propagate to DoExtractInfo.
		/// </summary>
		protected bool ExtractFuseH1(bool bIsBaseData)
		{
			string txtCommand, txtCmdTable;

			OleDbDataReader localReader=null;

			//import revision first for optimal performance
			if (!bIsBaseData)
			{
				//get all valid IIDs
                txtCommand = "SELECT IID, Revision, ID FROM {0}";
				// Revision pass only: ValidIIDs is cleared and refilled with "IID_Revision" keys
				// from Fuse_R, and FuseH1_R rows are written only if their key is found. Ids are
				// read as doubles and truncated, e.g. IID 105 and revision 7.0 give "105_7". A
				// repeated key in Fuse_R makes Hashtable.Add throw out of this method.
				txtCmdTable = "Fuse_R";
				txtCommand = String.Format(txtCommand, txtCmdTable);
				this.oleDbCommandFuse.CommandText = txtCommand;
				this.oleDbCommandFuse.Connection = this.oleDbConnection1;
				try
				{
					localReader = this.oleDbCommandFuse.ExecuteReader();
				}
				catch(Exception ex)
				{
					string stxtMsg = string.Format("Exception: Failed to read data from the table {0}, error={1}",
						txtCmdTable, ex.Message);
					System.Windows.Forms.MessageBox.Show(stxtMsg, "PDLibExport", System.Windows.Forms.MessageBoxButtons.OK,
						System.Windows.Forms.MessageBoxIcon.Information);
					return false;
				}

				//local variable to store the data
				int iIID, iRevsion;
				string strID;

				this.ValidIIDs.Clear();

				while (localReader.Read())
				{
					iIID = (int)localReader.GetDouble(0);
					iRevsion = (int)localReader.GetDouble(1);
					if (!localReader.IsDBNull(2))
					{
						strID = localReader.GetString(2);
					}
					else
					{
						strID = " ";
					}
					
					string stxtHashKey = string.Format("{0}_{1}", iIID, iRevsion);
					ValidIIDs.Add(stxtHashKey, strID);
				}
				localReader.Close();
			}

			//generate sql query for FuseH1 base data
			txtCommand = "SELECT IID, ID, Revision, SizeID, LibHeaderData FROM {0}";
			if (bIsBaseData)
			{
				txtCmdTable = "FuseH1";
			}
			else
			{
				txtCmdTable = "FuseH1_R";
			}
			txtCommand = String.Format(txtCommand, txtCmdTable);
			this.oleDbCommandFuse.CommandText = txtCommand;
			this.oleDbCommandFuse.Connection = this.oleDbConnection1;
			try
			{
				localReader = this.oleDbCommandFuse.ExecuteReader();
			}
			catch(Exception ex)
			{
				string stxtMsg = string.Format("Exception: Failed to read data from the table {0}, error={1}",
					txtCmdTable, ex.Message);
				System.Windows.Forms.MessageBox.Show(stxtMsg, "PDLibExport", System.Windows.Forms.MessageBoxButtons.OK,
					System.Windows.Forms.MessageBoxIcon.Information);
				return false;
			}

			//now process worksheet creation
			this.numWorkSheets++;
			if (bIsBaseData)
			{
				this.ExcelWrkShtFuse = (Excel.Worksheet)this.ExcelWrkBk.Worksheets[this.numWorkSheets];
				((Excel._Worksheet)this.ExcelWrkShtFuse).Name = "Fuse";
				this.localWorkSheet = this.ExcelWrkShtFuse;
			}
			else
			{
				this.ExcelWrkShtFuse_R = (Excel.Worksheet)this.ExcelWrkBk.Worksheets[this.numWorkSheets];
				((Excel._Worksheet)this.ExcelWrkShtFuse_R).Name = "Fuse (Rev)";
				this.localWorkSheet = this.ExcelWrkShtFuse_R;
			}
			string sSplitter = "|";
			char[] delimiter = sSplitter.ToCharArray();
			string[] localSplit;

			//processing data here
			string IID;
			string rev, mfr, model, size, maxkV, speed;
			string ID = " ";
			int intIID = 0, intRev = 0;
			// curRow restarts at 1 for the header row; data rows begin at 2.
			curRow = 1;

			//now save the data as excel
			this.WriteToCell(localWorkSheet, "A", "ID");
			this.WriteToCell(localWorkSheet, "B", "Revision Data");
			this.WriteToCell(localWorkSheet, "C", "Standard");
			this.WriteToCell(localWorkSheet, "D", "Type");
			this.WriteToCell(localWorkSheet, "E", "Manufacturer");
			this.WriteToCell(localWorkSheet, "F", "Model");
			this.WriteToCell(localWorkSheet, "G", "Size");
			this.WriteToCell(localWorkSheet, "H", "MaxkV");
			this.WriteToCell(localWorkSheet, "I", "Speed");
			this.SetColumnWidth(localWorkSheet, "E", 20);
			this.SetColumnWidth(localWorkSheet, "F", 20);

			curRow++;
			while(localReader.Read())
			{
				intIID = (int) localReader.GetDouble(0);
				if (!localReader.IsDBNull(1))
				{
					ID = localReader.GetString(1);
				}
				else
				{
					ID = " ";
				}
				intRev = (int) localReader.GetDouble(2);
				// Every field defaults to a single space, so rows with no SizeID or header still
				// produce a row with blank-looking cells.
				rev = " "; mfr = " "; model = " "; size = " "; maxkV = " "; speed = " ";

				if (!localReader.IsDBNull(3))
				{
					string strData = localReader.GetString(3);
					strData = strData.Trim();
					if(strData.Length > 0)
					{
						if(!localReader.IsDBNull(4))
						{
							IID = localReader.GetString(4);
						}
						else
						{
							IID = " ";
						}
						// The header is split only when longer than one character and then needs
						// at least seven fields, since indexes 0 and 2 to 6 are read directly and
						// index 1 is skipped. E.g. "ANSI|a|Maker|M1|15|Fast|100E" gives Standard
						// ANSI, Manufacturer Maker, Model M1, MaxkV 15, Speed Fast and Size 100E.
						// The limit of 200 keeps text past a 199th separator in the last field.
						if(IID.Length > 1)
						{
							localSplit = IID.Split(delimiter, 200);
							int iCount = localSplit.GetLength(0);
							rev = localSplit[0];
							mfr = localSplit[2];
							model = localSplit[3];
							maxkV = localSplit[4];
							speed = localSplit[5];
							size = localSplit[6];
						}
					}
				}

				//now write to the excel tab
				if (bIsBaseData || this.IsValidRevision(intIID, intRev))
				{
					// Base rows are all written; revision rows only when their key came from
					// Fuse_R. Skipped rows do not advance curRow, so the sheet has no gaps.
					this.WriteToCell(localWorkSheet, "A", ID);
                    if (bIsBaseData)
                    { 
						this.WriteToCell(localWorkSheet, "B", this.GetRevisionName(32));
					}
					else
					{
						this.WriteToCell(localWorkSheet, "B", this.GetRevisionName(intRev));
					}
					this.WriteToCell(localWorkSheet, "C", rev);
					// Rows with IID 32 are labelled Default in the Type column; other rows are
					// labelled Fuse.
					if(intIID == 32)
					{
						this.WriteToCell(localWorkSheet, "D", "Default");
					}
					else
					{
						this.WriteToCell(localWorkSheet, "D", "Fuse");
					};
					this.WriteToCell(localWorkSheet, "E", mfr);
					this.WriteToCell(localWorkSheet, "F", model);
					this.WriteToCell(localWorkSheet, "G", size);
					this.WriteToCell(localWorkSheet, "H", maxkV);
					this.WriteToCell(localWorkSheet, "I", speed);

					this.curRow++;
				}
			}
			localReader.Close();

			return true;
		}

		/// <summary>
		/// Writes the HVCB tab from HVCB or HVCB_R. Unlike the other revision passes it loads no
		/// revision keys and writes every row of HVCB_R. Each row carries ANSI and IEC versions of
		/// manufacturer, type class, continuous and rated values, and ElectricalStandard chooses
		/// which set is shown.
		/// </summary>
		protected bool ExtractHVCB(bool bIsBaseData)
		{
			string txtCommand, txtCmdTable;

			OleDbDataReader localReader=null;

			//generate sql query for base data
			txtCommand = "SELECT IID, ID, Revision, ElectricalStandard, ansiMFR, " +
				" ansiTypeClass, Contin, MaxkV, iecMFR, iecTypeClass, Normal, Rated FROM {0}";
			if (bIsBaseData)
			{
				txtCmdTable = "HVCB";
			}
			else
			{
				txtCmdTable = "HVCB_R";
			}
			txtCommand = String.Format(txtCommand, txtCmdTable);
			this.oleDbCommandHVCB.CommandText = txtCommand;
			this.oleDbCommandHVCB.Connection = this.oleDbConnection1;
			try
			{
				localReader = this.oleDbCommandHVCB.ExecuteReader();
			}
			catch(Exception ex)
			{
				string stxtMsg = string.Format("Exception: Failed to read data from the table {0}, error={1}",
					txtCmdTable, ex.Message);
				System.Windows.Forms.MessageBox.Show(stxtMsg, "PDLibExport", System.Windows.Forms.MessageBoxButtons.OK,
					System.Windows.Forms.MessageBoxIcon.Information);
				return false;
			}

			this.numWorkSheets++;
			if (bIsBaseData)
			{
				this.ExcelWrkShtHVCB = (Excel.Worksheet)this.ExcelWrkBk.Worksheets[this.numWorkSheets];
				((Excel._Worksheet)this.ExcelWrkShtHVCB).Name = "HVCB";
				this.localWorkSheet = this.ExcelWrkShtHVCB;
			}
			else
			{
				this.ExcelWrkShtHVCB_R = (Excel.Worksheet)this.ExcelWrkBk.Worksheets[this.numWorkSheets];
				((Excel._Worksheet)this.ExcelWrkShtHVCB_R).Name = "HVCB (Rev)";
				this.localWorkSheet = this.ExcelWrkShtHVCB_R;
			}

			//processing data here
			string feet = "|";
			char[] delimiter = feet.ToCharArray();

			string ID, mfr, stdTypeClass;
			string std;
            double rated;
            double contin;
			int intIID = 0;
			int rev = 0;
			int electricalStd = 0;

			this.curRow = 1;
			this.WriteToCell(localWorkSheet, "A", "ID");
			this.WriteToCell(localWorkSheet, "B", "Revision Data");
			this.WriteToCell(localWorkSheet, "C", "Standard");
			this.WriteToCell(localWorkSheet, "D", "Type");
			this.WriteToCell(localWorkSheet, "E", "Manufacturer");
			this.WriteToCell(localWorkSheet, "F", "TypeClass");
			this.WriteToCell(localWorkSheet, "G", "MaxkV");
			this.WriteToCell(localWorkSheet, "H", "Cont. Amps");
			this.SetColumnWidth(localWorkSheet, "E", 20);
			this.SetColumnWidth(localWorkSheet, "F", 20);

			this.curRow++;
			while(localReader.Read())
			{
				// Manufacturer, type class and the two numbers are first read from the ANSI
				// columns 4 to 7 and replaced by the IEC columns 8 to 11 when ElectricalStandard
				// is 1.
				std = string.Empty;
				mfr = string.Empty;
				stdTypeClass = string.Empty;

				intIID = (int) localReader.GetDouble(0);
				if (!localReader.IsDBNull(1))
				{
					ID = localReader.GetString(1);
				}
				else
				{
					ID = string.Empty;
				}
				rev = (int) localReader.GetDouble(2);
				electricalStd = (int) localReader.GetDouble(3);

				if(!localReader.IsDBNull(4))
				{
					mfr = localReader.GetString(4);
				}
				else
				{
					mfr = string.Empty;
				}

				if(!localReader.IsDBNull(5))
				{
					stdTypeClass = localReader.GetString(5);
				}
				else
				{
					stdTypeClass = string.Empty;
				}

				// contin passes through an int cast, so the Cont. Amps column drops the fraction,
				// e.g. 1200.8 is written as 1200, while rated keeps the full double. Both are read
				// with GetDouble without a null check.
				contin = (int)localReader.GetDouble(6);
                rated = (double)localReader.GetDouble(7);

				//now write to the excel tab
				this.WriteToCell(localWorkSheet, "A", ID);
				if (bIsBaseData)
				{
					this.WriteToCell(localWorkSheet, "B", this.GetRevisionName(32));
				}
				else
				{
					this.WriteToCell(localWorkSheet, "B", this.GetRevisionName(rev));
				}

				if(electricalStd == 1)		//IEC = 1, ANSI = 0
				{
					std = "IEC";
					if(!localReader.IsDBNull(8))
					{
						mfr = localReader.GetString(8);
					}
					else
					{
						mfr = string.Empty;
					}
					if(!localReader.IsDBNull(9))
					{
						stdTypeClass = localReader.GetString(9);
					}
					else
					{
                        stdTypeClass = string.Empty;
                    }

                    contin = (int)localReader.GetDouble(10);
                    rated = (double)localReader.GetDouble(11);
                }
				else
				{
					// Any ElectricalStandard other than 1, not only 0, ends up here as ANSI with
					// the ANSI column values.
					std = "ANSI";
				}
				this.WriteToCell(localWorkSheet, "C", std);

				if(intIID == 32)
				{
					this.WriteToCell(localWorkSheet, "D", "Default");
				}
				else
				{
					this.WriteToCell(localWorkSheet, "D", "HVCB");
				} 
				this.WriteToCell(localWorkSheet, "E", mfr);
				this.WriteToCell(localWorkSheet, "F", stdTypeClass);
                // Rated goes to the MaxkV column and continuous amps to Cont. Amps, both formatted
                // with the current thread culture.
                this.WriteToCell(localWorkSheet, "G", rated.ToString());
				this.WriteToCell(localWorkSheet, "H", contin.ToString());

				this.curRow++;
			}
			localReader.Close();

			return true;
		}

		/// <summary>
		/// Writes the LVCB tab from LVCBH1 or, in the revision pass, LVCBH1_R filtered by LVCB_R
		/// keys. Most fields come from the pipe-separated LibHeaderData; trip device fields come
		/// from the header when CBTripDeviceState is non-zero, and a lookup in LVCB or LVCB_R can
		/// then replace the standard and all three trip fields.
		/// </summary>
		protected bool ExtractLVCBH1(bool bIsBaseData)
		{
			string txtCommand, txtCmdTable;

			OleDbDataReader localReader=null;

			//import revision first for optimal performance
			if (!bIsBaseData)
			{
				//get all valid IIDs
                txtCommand = "SELECT IID, Revision, ID FROM {0}";
				// Same revision-key load as in ExtractFuseH1, read from LVCB_R into ValidIIDs.
				txtCmdTable = "LVCB_R";
				txtCommand = String.Format(txtCommand, txtCmdTable);
				this.oleDbCommandLVCB.CommandText = txtCommand;
				this.oleDbCommandLVCB.Connection = this.oleDbConnection1;
				try
				{
					localReader = this.oleDbCommandLVCB.ExecuteReader();
				}
				catch(Exception ex)
				{
					string stxtMsg = string.Format("Exception: Failed to read data from the table {0}, error={1}",
						txtCmdTable, ex.Message);
					System.Windows.Forms.MessageBox.Show(stxtMsg, "PDLibExport", System.Windows.Forms.MessageBoxButtons.OK,
						System.Windows.Forms.MessageBoxIcon.Information);
					return false;
				}

				//local variable to store the data
				int iIID, iRevsion;
				string strID;

				this.ValidIIDs.Clear();

				while (localReader.Read())
				{
					iIID = (int)localReader.GetDouble(0);
					iRevsion = (int)localReader.GetDouble(1);
					if (!localReader.IsDBNull(2))
					{
						strID = localReader.GetString(2);
					}
					else
					{
						strID = " ";
					}
					
					string stxtHashKey = string.Format("{0}_{1}", iIID, iRevsion);
					ValidIIDs.Add(stxtHashKey, strID);
				}
				localReader.Close();
			}

			//generate sql query for base data
			txtCommand = "SELECT IID, ID, Revision, LibHeaderData, CBTripDeviceState FROM {0}"; 
			if (bIsBaseData)
			{
				txtCmdTable = "LVCBH1";
			}
			else
			{
				txtCmdTable = "LVCBH1_R";
			}
			txtCommand = String.Format(txtCommand, txtCmdTable);
			this.oleDbCommandLVCB.CommandText = txtCommand;
			this.oleDbCommandLVCB.Connection = this.oleDbConnection1;
			try
			{
				localReader = this.oleDbCommandLVCB.ExecuteReader();
			}
			catch(Exception ex)
			{
				string stxtMsg = string.Format("Exception: Failed to read data from the table {0}, error={1}",
					txtCmdTable, ex.Message);
				System.Windows.Forms.MessageBox.Show(stxtMsg, "PDLibExport", System.Windows.Forms.MessageBoxButtons.OK,
					System.Windows.Forms.MessageBoxIcon.Information);
				return false;
			}

			//now process worksheet creation
			this.numWorkSheets++;
			if (bIsBaseData)
			{
				this.ExcelWrkShtLVCB = (Excel.Worksheet)this.ExcelWrkBk.Worksheets[this.numWorkSheets];
				((Excel._Worksheet)this.ExcelWrkShtLVCB).Name = "LVCB";
				this.localWorkSheet = this.ExcelWrkShtLVCB;
			}
			else
			{
				this.ExcelWrkShtLVCB_R = (Excel.Worksheet)this.ExcelWrkBk.Worksheets[this.numWorkSheets];
				((Excel._Worksheet)this.ExcelWrkShtLVCB_R).Name = "LVCB (Rev)";
				this.localWorkSheet = this.ExcelWrkShtLVCB_R;
			}
			string sSplitter = "|";
			char[] delimiter = sSplitter.ToCharArray();
			string[] localSplit;

			//processing data here
			string IID;
			string rev, std, mfr, model, maxkV, poles, size, tripDeviceType, tripDeviceMFR, tripModel;
			string ID = " ";
			int intIID = 0, intRev = 0;
			// Declared outside the loop and set only for non-null values, so a row whose
			// CBTripDeviceState is null reuses the value from the previous row.
			float CBTripDeviceState = 0f;
			curRow = 1;

			//now save the data as excel
			this.WriteToCell(localWorkSheet, "A", "ID");
			this.WriteToCell(localWorkSheet, "B", "Revision Data");
			this.WriteToCell(localWorkSheet, "C", "Standard");
			this.WriteToCell(localWorkSheet, "D", "Type");
			this.WriteToCell(localWorkSheet, "E", "CBType");
			this.WriteToCell(localWorkSheet, "F", "Manufacturer");
			this.WriteToCell(localWorkSheet, "G", "Model");
			this.WriteToCell(localWorkSheet, "H", "MaxkV");
			this.WriteToCell(localWorkSheet, "I", "Poles");
			this.WriteToCell(localWorkSheet, "J", "Size");
			this.WriteToCell(localWorkSheet, "K", "TripDeviceType");
			this.WriteToCell(localWorkSheet, "L", "TripDeviceMFR");
			this.WriteToCell(localWorkSheet, "M", "TripModel");
			this.SetColumnWidth(localWorkSheet, "E", 12);
			this.SetColumnWidth(localWorkSheet, "F", 20);
			this.SetColumnWidth(localWorkSheet, "G", 20);
			this.SetColumnWidth(localWorkSheet, "K", 20);
			this.SetColumnWidth(localWorkSheet, "L", 20);
			this.SetColumnWidth(localWorkSheet, "M", 20);

			curRow++;
			while(localReader.Read())
			{
				intIID = (int) localReader.GetDouble(0);	
				if (!localReader.IsDBNull(1))
				{
					ID = localReader.GetString(1);
				}
				else
				{
					ID = " ";
				}
				intRev = (int) localReader.GetDouble(2);

				if (!localReader.IsDBNull(3))
				{
					IID = localReader.GetString(3);
				}
				else
				{
					IID = " ";
				}

				//just read it and check if it's not null later
				if (!localReader.IsDBNull(4))
				{
					// Stored as float; only zero versus non-zero matters in the parsing below.
					CBTripDeviceState = (float)localReader.GetDouble(4);
				}

				rev = " "; mfr = " "; std = " "; model = " "; maxkV = " "; poles = " "; size = " "; tripDeviceType = " "; 
				tripDeviceMFR = " "; tripModel = " ";
				// With at least five fields, index 0 is the standard, 2 goes to column E (headed
				// CBType), 3 to column F (headed Manufacturer) and 4 to Model; fewer than five
				// throws. Fields 5 and 6 need at least seven fields, and size falls back to a
				// space when there are exactly seven.
				if (IID.Length > 1)
				{
					localSplit = IID.Split(delimiter, 200);
					int iCount = localSplit.GetLength(0);
					rev = localSplit[0];
					mfr = localSplit[2];
					std = localSplit[3];
					model = localSplit[4];
                    //GID4.7 record
					if (localSplit.Length > 6)
                    {
                        maxkV = localSplit[5];
                        poles = localSplit[6];
                        size = localSplit.Length > 7 ? localSplit[7] : " ";
                    }
                    //GID4.8 record
                    if (CBTripDeviceState != 0f && localSplit.Length > 9)
                    {
                        // Trip fields need a non-zero state and at least ten fields; each of
                        // indexes 9, 10 and 11 is taken only if present and not empty, otherwise
                        // the space default stays. E.g. with eleven fields, type and manufacturer
                        // are filled and model stays blank.
                        if (localSplit[9] != string.Empty)
                        {
                            tripDeviceType = localSplit[9];
                        }
                        if (localSplit.Length > 10 && localSplit[10] != string.Empty)
                        { 
                            tripDeviceMFR = localSplit[10];
                        }
                        if (localSplit.Length > 11 && localSplit[11] != string.Empty)
                        { 
                            tripModel = localSplit[11];
                        }
                    }
				}

				//now write to the excel tab
				if (bIsBaseData || this.IsValidRevision(intIID, intRev))
				{
					this.WriteToCell(localWorkSheet, "A", ID);
					if (bIsBaseData)
					{
						this.WriteToCell(localWorkSheet, "B", this.GetRevisionName(32));
					}
					else
					{
						this.WriteToCell(localWorkSheet, "B", this.GetRevisionName(intRev));
					}

					// The comparison is exact: a header standard of "ANSI" or "IEC " with its
					// trailing space skips the lookup, and any other text, including "IEC" without
					// the space, runs it.
					if(rev != "ANSI" && rev != "IEC ")
					{
						string whichTable;
						// The lookup table matches the pass, LVCB for base rows and LVCB_R for
						// revision rows, and runs on the second connection while this reader stays
						// open.
						if (bIsBaseData)
						{
							whichTable = "LVCB";
						}
						else
						{
							whichTable = "LVCB_R";
						}
						//need to get the tripdevice info anyway
						if(this.GetCBTripDeviceInfo(whichTable, intIID, intRev))
						{
							//update electrical std name
							if(this.ElectricalStandard == 0)
							{
								// After a successful lookup the standard comes from the database
								// field, 0 as ANSI and any other value as IEC, and the header's
								// trip fields are replaced even when no row matched and the shared
								// fields are empty.
								rev = "ANSI";
							}
							else
							{
								rev = "IEC";
							}

							//finally update other data
							tripDeviceType = this.CBTripDeviceType;
							tripDeviceMFR = this.CBTripDeviceMFR;
							tripModel = this.CBTripModel;
						}
							
					}
					// Column C shows the header standard when the lookup was skipped, otherwise
					// the looked-up one.
					this.WriteToCell(localWorkSheet, "C", rev);

					if(intIID == 32)
					{
						this.WriteToCell(localWorkSheet, "D", "Default");
					}
					else
					{
						this.WriteToCell(localWorkSheet, "D", "LVCB");
					} 
					this.WriteToCell(localWorkSheet, "E", mfr);
					this.WriteToCell(localWorkSheet, "F", std);
					this.WriteToCell(localWorkSheet, "G", model);
					this.WriteToCell(localWorkSheet, "H", maxkV);
					this.WriteToCell(localWorkSheet, "I", poles);
					this.WriteToCell(localWorkSheet, "J", size);
					this.WriteToCell(localWorkSheet, "K", tripDeviceType);
					this.WriteToCell(localWorkSheet, "L", tripDeviceMFR);
					this.WriteToCell(localWorkSheet, "M", tripModel);
					this.curRow++;
				}
			}
			localReader.Close();

			return true;
		}

		/// <summary>
		/// Writes the Relay tab. It first reloads RelayTypes from UR or UR_R on both passes, then
		/// reads manufacturer and model from URH1 or URH1_R. In the revision pass rows are kept
		/// only when the UR_R key exists, and the Type column comes from RelayTypeStr for that key.
		/// </summary>
		protected bool ExtractURH1(bool bIsBaseData)
		{
			string txtCommand, txtCmdTable;
			OleDbDataReader localReader=null;

			//generate sql query to get relay type from UR
			txtCommand = "SELECT IID, Revision, RelayTypeStr FROM {0}";
			if (bIsBaseData)
			{
				txtCmdTable = "UR";
			}
			else
			{
				txtCmdTable = "UR_R";
			}
			txtCommand = String.Format(txtCommand, txtCmdTable);
			this.oleDbCommandRelay.CommandText = txtCommand;
			this.oleDbCommandRelay.Connection = this.oleDbConnection1;
			try
			{
				localReader = this.oleDbCommandRelay.ExecuteReader();
			}
			catch(Exception ex)
			{
				string stxtMsg = string.Format("Exception: Failed to read data from the table {0}, error={1}",
					txtCmdTable, ex.Message);
				System.Windows.Forms.MessageBox.Show(stxtMsg, "PDLibExport", System.Windows.Forms.MessageBoxButtons.OK,
					System.Windows.Forms.MessageBoxIcon.Information);
				return false;
			}

			//local variable to store the data
			int iIID, iRevsion;
			string strType;

			// Cleared so the base pass's UR keys do not carry into the revision pass; a repeated
			// key in UR or UR_R makes Add throw out of the method.
			this.RelayTypes.Clear();

			while (localReader.Read())
			{
				iIID = (int)localReader.GetDouble(0);
				iRevsion = (int)localReader.GetDouble(1);
				if (!localReader.IsDBNull(2))
				{
					strType = localReader.GetString(2);
				}
				else
				{
					// A null RelayTypeStr is stored as a space, so the key still counts for the
					// revision filter.
					strType = " ";
				}
				
				string stxtHashKey = string.Format("{0}_{1}", iIID, iRevsion);
				this.RelayTypes.Add(stxtHashKey, strType);
			}
			localReader.Close();

			//generate sql query for base data
			txtCommand = "SELECT IID, ID, Revision, Manufacturer, Model FROM {0}";
			if (bIsBaseData)
			{
				txtCmdTable = "URH1";
			}
			else
			{
				txtCmdTable = "URH1_R";
			}
			txtCommand = String.Format(txtCommand, txtCmdTable);
			this.oleDbCommandRelay.CommandText = txtCommand;
			this.oleDbCommandRelay.Connection = this.oleDbConnection1;
			try
			{
				localReader = this.oleDbCommandRelay.ExecuteReader();
			}
			catch(Exception ex)
			{
				string stxtMsg = string.Format("Exception: Failed to read data from the table {0}, error={1}",
					txtCmdTable, ex.Message);
				System.Windows.Forms.MessageBox.Show(stxtMsg, "PDLibExport", System.Windows.Forms.MessageBoxButtons.OK,
					System.Windows.Forms.MessageBoxIcon.Information);
				return false;
			}

			//now process worksheet creation
			this.numWorkSheets++;
			if (bIsBaseData)
			{
				this.ExcelWrkShtRelay = (Excel.Worksheet)this.ExcelWrkBk.Worksheets[this.numWorkSheets];
				((Excel._Worksheet)this.ExcelWrkShtRelay).Name = "Relay";
				this.localWorkSheet = this.ExcelWrkShtRelay;
			}
			else
			{
				this.ExcelWrkShtRelay_R = (Excel.Worksheet)this.ExcelWrkBk.Worksheets[this.numWorkSheets];
				((Excel._Worksheet)this.ExcelWrkShtRelay_R).Name = "Relay (Rev)";
				this.localWorkSheet = this.ExcelWrkShtRelay_R;
			}

			//processing data here
			int intIID, intRev;
			string ID, mfr, model;
			string rev;
			intIID = 0;
			intRev = 0;

			this.curRow = 1;
			this.WriteToCell(localWorkSheet, "A", "ID");
			this.WriteToCell(localWorkSheet, "B", "Revision Data");
			this.WriteToCell(localWorkSheet, "C", "Type");
			this.WriteToCell(localWorkSheet, "D", "Manufacturer");
			this.WriteToCell(localWorkSheet, "E", "Model");
			this.SetColumnWidth(localWorkSheet, "C", 12);
			this.SetColumnWidth(localWorkSheet, "D", 20);
			this.SetColumnWidth(localWorkSheet, "E", 20);

			this.curRow++;
			while(localReader.Read())
			{
				intIID = (int) localReader.GetDouble(0);
				if (!localReader.IsDBNull(1))
				{
					ID = localReader.GetString(1);
				}
				else
				{
					ID = " ";
				}
				intRev = (int) localReader.GetDouble(2);

				if (!localReader.IsDBNull(3))
				{
					mfr = localReader.GetString(3);
				}
				else
				{
					mfr = " ";
				}

				if (!localReader.IsDBNull(4))
				{
					model = localReader.GetString(4);
				}
				else
				{
					model = " ";
				}

				// Revision rows are checked against RelayTypes rather than ValidIIDs, so this
				// filter does not depend on what the previous extractor left in ValidIIDs.
				if (bIsBaseData || this.IsValidRelayRevision(intIID, intRev))
				{
					this.WriteToCell(localWorkSheet, "A", ID);
					if (bIsBaseData)
					{
						this.WriteToCell(localWorkSheet, "B", this.GetRevisionName(32));
					}
					else
					{
						this.WriteToCell(localWorkSheet, "B", this.GetRevisionName(intRev));
					}

					if(intIID == 32)
					{
						rev = "Default";
					}
					else
					{
						// In the base pass the lookup uses the UR keys loaded above; a URH1 row
						// with no UR row gets an empty type.
						rev = this.GetRelayTypeStr(intIID, intRev);
					} 
					//change "UR" to "Multi-Function Relay"
					if (rev == "UR ")
					{
						// The match is exact, so only "UR " with its trailing space is renamed;
						// other type text is written unchanged.
						rev = "Multi-Function Relay";
					}
					this.WriteToCell(localWorkSheet, "C", rev);
					this.WriteToCell(localWorkSheet, "D", mfr);
					this.WriteToCell(localWorkSheet, "E", model);

					this.curRow++;
				}
			}
			localReader.Close();

			return true;
		}
		
		/// <summary>
		/// Writes the MVSST tab from MVSSTH1 or MVSSTH1_R, with manufacturer and model read
		/// straight from columns rather than a header string. The revision pass filters by keys
		/// from MVSST_R, loaded into ValidIIDs the same way as in the fuse extract.
		/// </summary>
		protected bool ExtractMVSSTH1(bool bIsBaseData)
		{
			string txtCommand, txtCmdTable;

			OleDbDataReader localReader=null;

			//import revision first for optimal performance
			if (!bIsBaseData)
			{
				//get all valid IIDs
                txtCommand = "SELECT IID, Revision, ID FROM {0}";
				txtCmdTable = "MVSST_R";
				txtCommand = String.Format(txtCommand, txtCmdTable);
				this.oleDbCommandMVSST.CommandText = txtCommand;
				this.oleDbCommandMVSST.Connection = this.oleDbConnection1;
				try
				{
					localReader = this.oleDbCommandMVSST.ExecuteReader();
				}
				catch(Exception ex)
				{
					string stxtMsg = string.Format("Exception: Failed to read data from the table {0}, error={1}",
						txtCmdTable, ex.Message);
					System.Windows.Forms.MessageBox.Show(stxtMsg, "PDLibExport", System.Windows.Forms.MessageBoxButtons.OK,
						System.Windows.Forms.MessageBoxIcon.Information);
					return false;
				}

				//local variable to store the data
				int iIID, iRevsion;
				string strID;

				this.ValidIIDs.Clear();

				while (localReader.Read())
				{
					iIID = (int)localReader.GetDouble(0);
					iRevsion = (int)localReader.GetDouble(1);
					if (!localReader.IsDBNull(2))
					{
						strID = localReader.GetString(2);
					}
					else
                    {
                        strID = " ";
                    }

                    string stxtHashKey = string.Format("{0}_{1}", iIID, iRevsion);
                    ValidIIDs.Add(stxtHashKey, strID);
                }
                localReader.Close();
            }

            //generate sql query for base data
            txtCommand = "SELECT IID, ID, Revision, Manufacturer, Model FROM {0}";
            if (bIsBaseData)
            {
                txtCmdTable = "MVSSTH1";
            }
            else
            {
                txtCmdTable = "MVSSTH1_R";
            }
            txtCommand = String.Format(txtCommand, txtCmdTable);
            this.oleDbCommandMVSST.CommandText = txtCommand;
            this.oleDbCommandMVSST.Connection = this.oleDbConnection1;
            try
            {
                localReader = this.oleDbCommandMVSST.ExecuteReader();
            }
            catch (Exception ex)
            {
                string stxtMsg = string.Format("Exception: Failed to read data from the table {0}, error={1}",
                    txtCmdTable, ex.Message);
                System.Windows.Forms.MessageBox.Show(stxtMsg, "PDLibExport", System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Information);
                return false;
            }

            //now process worksheet creation
            this.numWorkSheets++;
            if (bIsBaseData)
            {
                this.ExcelWrkShtMVSST = (Excel.Worksheet)this.ExcelWrkBk.Worksheets[this.numWorkSheets];
                ((Excel._Worksheet)this.ExcelWrkShtMVSST).Name = "MVSST";
                this.localWorkSheet = this.ExcelWrkShtMVSST;
            }
            else
            {
                this.ExcelWrkShtMVSST_R = (Excel.Worksheet)this.ExcelWrkBk.Worksheets[this.numWorkSheets];
                ((Excel._Worksheet)this.ExcelWrkShtMVSST_R).Name = "MVSST (Rev)";
                this.localWorkSheet = this.ExcelWrkShtMVSST_R;
            }

            //processing data here
            int intIID, intRev;
            string ID, mfr, model;
            string rev;
            intIID = 0;
            intRev = 0;

            this.curRow = 1;
            this.WriteToCell(localWorkSheet, "A", "ID");
            this.WriteToCell(localWorkSheet, "B", "Revision Data");
            this.WriteToCell(localWorkSheet, "C", "Type");
            this.WriteToCell(localWorkSheet, "D", "Manufacturer");
            this.WriteToCell(localWorkSheet, "E", "Model");
            this.SetColumnWidth(localWorkSheet, "C", 10);
            this.SetColumnWidth(localWorkSheet, "D", 20);
            this.SetColumnWidth(localWorkSheet, "E", 20);

            this.curRow++;
            while (localReader.Read())
            {
                intIID = (int)localReader.GetDouble(0);
                if (!localReader.IsDBNull(1))
                {
                    ID = localReader.GetString(1);
                }
                else
                {
                    ID = " ";
                }
                intRev = (int)localReader.GetDouble(2);

                if (!localReader.IsDBNull(3))
                {
                    mfr = localReader.GetString(3);
                }
                else
                {
                    mfr = " ";
                }

                if (!localReader.IsDBNull(4))
                {
                    model = localReader.GetString(4);
                }
                else
                {
                    model = " ";
                }

                if (bIsBaseData || this.IsValidRevision(intIID, intRev))
                {
                    this.WriteToCell(localWorkSheet, "A", ID);
                    if (bIsBaseData)
                    {
                        this.WriteToCell(localWorkSheet, "B", this.GetRevisionName(32));
                    }
                    else
                    {
                        this.WriteToCell(localWorkSheet, "B", this.GetRevisionName(intRev));
                    }

                    // IID 32 rows are labelled Default and all other rows MVSST.
                    if (intIID == 32)
                    {
                        rev = "Default";
                    }
                    else
                    {
                        rev = "MVSST";
                    }
                    this.WriteToCell(localWorkSheet, "C", rev);
                    this.WriteToCell(localWorkSheet, "D", mfr);
                    this.WriteToCell(localWorkSheet, "E", model);

                    this.curRow++;
                }
            }
            localReader.Close();

            return true;
        }

		/// <summary>
		/// Looks up OverloadType for one overload row in whichTable on oleDbConnection2, since
		/// ExtractOLHH1 holds a reader open on the first connection. 0 maps to OLHInlineStr and any
		/// other value to Heater; no matching row, or a failure, which also shows a message, gives
		/// an empty string, which ExtractOLHH1 treats like Heater when deciding whether to read the
		/// ambient value.
		/// </summary>
		private string GetOLHType(string whichTable, int iIID, int iRevision)
		{
			string sTypeStr = string.Empty;
			string interCmd;
			string schrIID = iIID.ToString();
			string schrRev = iRevision.ToString();

			interCmd = string.Format("SELECT ID, OverloadType FROM {0} WHERE IID={1} AND Revision={2}", 
				whichTable, schrIID, schrRev);
			this.oleDbCommandCBTripDevice.CommandText = interCmd;
			OleDbDataReader localReader = null;
			
			this.oleDbCommandCBTripDevice.Connection = this.oleDbConnection2;
			try
			{
				localReader = this.oleDbCommandCBTripDevice.ExecuteReader();
				if (localReader.Read())
				{
					string ID = string.Empty;
					if (!localReader.IsDBNull(0))
					{
						ID = localReader.GetString(0);
					}
					
					// The value is held in a local that hides the ElectricalStandard field, so
					// this lookup leaves the shared field unchanged.
					int ElectricalStandard = (int)localReader.GetDouble(1);
					if(ElectricalStandard == 0)
					{
						sTypeStr = OLHInlineStr;
					}
					else
					{
						sTypeStr = "Heater";
					};
				}
				localReader.Close();
			}
			catch(Exception ex)
			{
				string stxtMsg = string.Format("Exception: Failed to read overload heater type from table {0}, error={1}",
					whichTable, ex.Message);
				System.Windows.Forms.MessageBox.Show(stxtMsg, "PDLibExport", System.Windows.Forms.MessageBoxButtons.OK,
					System.Windows.Forms.MessageBoxIcon.Information);
			}		
			return sTypeStr;
		}
		
		/// <summary>
		/// Writes the OL tab from OLHH1 or OLHH1_R, skipping IID 32 in both passes. For each kept
		/// row it calls GetOLHType against OLH or OLH_R, and only when the type is not In-Line
		/// takes the ambient value from HeaterUnit. Unlike the other revision loaders, a failure
		/// while reading OLH_R shows a message and the method carries on to the main query instead
		/// of returning false.
		/// </summary>
		protected bool ExtractOLHH1(bool bIsBaseData)
		{
			string txtCommand, txtCmdTable, whichTable;
			OleDbDataReader localReader=null;

			//import revision first for optimal performance
			if (!bIsBaseData)
			{
				//get all valid IIDs
                txtCommand = "SELECT IID, Revision, ID FROM {0}";
				txtCmdTable = "OLH_R";
				txtCommand = String.Format(txtCommand, txtCmdTable);
				this.oleDbCommandOLH.CommandText = txtCommand;
				this.oleDbCommandOLH.Connection = this.oleDbConnection1;
				try
				{
					localReader = this.oleDbCommandOLH.ExecuteReader();

					//local variable to store the data
					int iIID, iRevsion;
					string strID;

					this.ValidIIDs.Clear();

					while (localReader.Read())
					{
						iIID = (int)localReader.GetDouble(0);
						iRevsion = (int)localReader.GetDouble(1);
						if (!localReader.IsDBNull(2))
						{
							strID = localReader.GetString(2);
						}
						else
						{
							strID = " ";
						}
						
						string stxtHashKey = string.Format("{0}_{1}", iIID, iRevsion);
						ValidIIDs.Add(stxtHashKey, strID);
					}
					localReader.Close();
				}
				catch(Exception ex)
				{
					string stxtMsg = string.Format("Exception: Failed to read data from the table {0}, error={1}",
						txtCmdTable, ex.Message);
					System.Windows.Forms.MessageBox.Show(stxtMsg, "PDLibExport", System.Windows.Forms.MessageBoxButtons.OK,
						System.Windows.Forms.MessageBoxIcon.Information);
				}

				
			}

			//generate sql query for base data
			txtCommand = "SELECT IID, ID, Revision, HeaterUnit, Manufacturer, Model " +
				"FROM {0}";

			if (bIsBaseData)
			{
				txtCmdTable = "OLHH1";
				// whichTable names the table GetOLHType queries, the non-H1 table of the same
				// pass.
				whichTable = "OLH";
			}
			else
			{
				txtCmdTable = "OLHH1_R";
				whichTable = "OLH_R";
			}
			txtCommand = String.Format(txtCommand, txtCmdTable);
			this.oleDbCommandOLH.CommandText = txtCommand;
			this.oleDbCommandOLH.Connection = this.oleDbConnection1;
			try
			{
				localReader = this.oleDbCommandOLH.ExecuteReader();
			}
			catch(Exception ex)
			{
				string stxtMsg = string.Format("Exception: Failed to read data from the table {0}, error={1}",
					txtCmdTable, ex.Message);
				System.Windows.Forms.MessageBox.Show(stxtMsg, "PDLibExport", System.Windows.Forms.MessageBoxButtons.OK,
					System.Windows.Forms.MessageBoxIcon.Information);
				return false;
			}

			//now process worksheet creation
			this.numWorkSheets++;
			if (bIsBaseData)
			{
				this.ExcelWrkShtOLH = (Excel.Worksheet)this.ExcelWrkBk.Worksheets[this.numWorkSheets];
				((Excel._Worksheet)this.ExcelWrkShtOLH).Name = "OL";
				this.localWorkSheet = this.ExcelWrkShtOLH;
			}
			else
			{
				this.ExcelWrkShtOLH_R = (Excel.Worksheet)this.ExcelWrkBk.Worksheets[this.numWorkSheets];
				((Excel._Worksheet)this.ExcelWrkShtOLH_R).Name = "OL (Rev)";
				this.localWorkSheet = this.ExcelWrkShtOLH_R;
			}

			// HeaterUnit is split on semicolons, not the pipes used for LibHeaderData elsewhere.
			string sSplitter = ";";
			char[] delimiter = sSplitter.ToCharArray();
			string[] localSplit;

			//processing data here
			string ID, mfr, model, header;
			string rev;
			int intIID = 0, intRev = 0;
			curRow = 1;

			this.WriteToCell(localWorkSheet, "A", "ID");
			this.WriteToCell(localWorkSheet, "B", "Revision Data");
			this.WriteToCell(localWorkSheet, "C", "Type");
			this.WriteToCell(localWorkSheet, "D", "Manufacturer");
			this.WriteToCell(localWorkSheet, "E", "Model");
			this.WriteToCell(localWorkSheet, "F", "HeaterUnit");
			this.SetColumnWidth(localWorkSheet, "C", 10);
			this.SetColumnWidth(localWorkSheet, "D", 20);
			this.SetColumnWidth(localWorkSheet, "E", 20);
			
			curRow++;
			while(localReader.Read())
			{
				intIID = (int) localReader.GetDouble(0);
				if (intIID != 32)		//ignore default for now
				{
				
					if (!localReader.IsDBNull(1))
					{
						ID = localReader.GetString(1);
					}
					else
					{
						ID = " ";
					}
					intRev = (int) localReader.GetDouble(2);

					// The filter and the type lookup run only for rows that pass the IID 32 test,
					// so skipped rows cause no query on the second connection and do not advance
					// curRow.
					if (bIsBaseData || this.IsValidRevision(intIID, intRev))
					{
						//need to find if the type is inline
						rev = GetOLHType(whichTable, intIID, intRev);
						// Ambient defaults to a space; HeaterUnit is parsed only for non-In-Line
						// types, when longer than one character and with at least two fields, and
						// field 1 is used. E.g. "x;40" gives 40, while "40" alone stays blank.
						string ambient = " ";
						if (OLHInlineStr != rev)
						{
							if (!localReader.IsDBNull(3))
							{
								header = localReader.GetString(3);
								if(header.Length > 1)
								{
									localSplit = header.Split(delimiter, 200);
									int iCount = localSplit.GetLength(0);
									if(localSplit.Length > 1)
									{
										ambient = localSplit[1];
									}
								}							
							}
						}

						if (!localReader.IsDBNull(4))
						{
							mfr = localReader.GetString(4);
						}
						else
						{
							mfr = " ";
						}

						if (!localReader.IsDBNull(5))
						{
							model = localReader.GetString(5);
						}
						else
						{
							model = " ";
						}

						this.WriteToCell(localWorkSheet, "A", ID);
						if (bIsBaseData)
						{
							this.WriteToCell(localWorkSheet, "B", this.GetRevisionName(32));
						}
						else
						{
							this.WriteToCell(localWorkSheet, "B", this.GetRevisionName(intRev));
						}
						this.WriteToCell(localWorkSheet, "C", rev);
						this.WriteToCell(localWorkSheet, "D", mfr); 
						this.WriteToCell(localWorkSheet, "E", model);
						this.WriteToCell(localWorkSheet, "F", ambient);

						this.curRow++;
					}
				}
			}
			localReader.Close();

			return true;
		}

		/// <summary>
		/// Queries one recloser row from whichTable on oleDbConnection2 and returns its type label,
		/// while also setting the shared ElectricalStandard and maxVoltage fields that
		/// ExtractRecloserH1 reads right after the call. Both fields are zeroed first, so a missing
		/// row yields ANSI, a voltage of 0 and an empty type.
		/// </summary>
		private string GetRecloserType(string whichTable, int iIID, int iRevision)
		{
			string sTypeStr = string.Empty;
			maxVoltage = 0;
			ElectricalStandard = 0;

			string interCmd;
			string schrIID = iIID.ToString();
			string schrRev = iRevision.ToString();

			interCmd = string.Format("SELECT ID, RecloserType, ElectricalStandard, ansiVoltage, iecVoltage FROM {0} " + 
				"WHERE IID={1} AND Revision={2}",  whichTable, schrIID, schrRev);
			this.oleDbCommandCBTripDevice.CommandText = interCmd;
			OleDbDataReader localReader = null;
			
			this.oleDbCommandCBTripDevice.Connection = this.oleDbConnection2;
			try
			{
				localReader = this.oleDbCommandCBTripDevice.ExecuteReader();
				if (localReader.Read())
				{
					string ID = string.Empty;
					if (!localReader.IsDBNull(0))
					{
						ID = localReader.GetString(0);
					}
					
					int RecloserTypeID = (int)localReader.GetDouble(1);
					if( RecloserTypeID == 0 )		//0 = HVCB, 1 = Electronic, others = Hydraulic
					{
						sTypeStr = recloserHVCBStr;
					}
					else if( 1 == RecloserTypeID )
					{
						sTypeStr = recloserElectronicStr;
					}
					else
					{
						sTypeStr = recloserHydraulicStr;
					}

					// The voltage column follows the standard: 0 reads ansiVoltage, any other
					// value iecVoltage.
					this.ElectricalStandard = (int)localReader.GetDouble(2);
					if( this.ElectricalStandard == 0 )		//IEC = 1, ANSI = 0
					{
						this.maxVoltage = localReader.GetDouble(3);
					}
					else
					{
						this.maxVoltage = localReader.GetDouble(4);
					}
				}
				localReader.Close();
			}
			catch(Exception ex)
			{
				string stxtMsg = string.Format("Exception: Failed to read recloser type from table {0}, error={1}",
					whichTable, ex.Message);
				System.Windows.Forms.MessageBox.Show(stxtMsg, "PDLibExport", System.Windows.Forms.MessageBoxButtons.OK,
					System.Windows.Forms.MessageBoxIcon.Information);
			}		
			return sTypeStr;
		}
		
		/// <summary>
		/// Writes the Recloser tab from RecloserH1 or RecloserH1_R; DoExtractInfo calls it only
		/// when isFICUSDatabase is set. IID 32 rows are skipped; each kept row gets its type,
		/// standard and maximum voltage from GetRecloserType, and manufacturer, model and, for
		/// electronic reclosers, controller details from the pipe-separated LibHeaderData.
		/// </summary>
		protected bool ExtractRecloserH1(bool bIsBaseData)
		{
			string txtCommand, txtCmdTable, whichTable;
			OleDbDataReader localReader=null;

			//import revision first for optimal performance
			if (!bIsBaseData)
			{
				//get all valid IIDs
                txtCommand = "SELECT IID, Revision, ID FROM {0}";
				// Same revision-key load as the other extractors, read from Recloser_R into
				// ValidIIDs.
				txtCmdTable = "Recloser_R";
				txtCommand = String.Format(txtCommand, txtCmdTable);
				this.oleDbCommandRecloser.CommandText = txtCommand;
				this.oleDbCommandRecloser.Connection = this.oleDbConnection1;
				try
				{
					localReader = this.oleDbCommandRecloser.ExecuteReader();
				}
				catch(Exception ex)
				{
					string stxtMsg = string.Format("Exception: Failed to read data from the table {0}, error={1}",
						txtCmdTable, ex.Message);
					System.Windows.Forms.MessageBox.Show(stxtMsg, "PDLibExport", System.Windows.Forms.MessageBoxButtons.OK,
						System.Windows.Forms.MessageBoxIcon.Information);
					return false;
				}

				//local variable to store the data
				int iIID, iRevsion;
				string strID;

				this.ValidIIDs.Clear();

				while (localReader.Read())
				{
					iIID = (int)localReader.GetDouble(0);
					iRevsion = (int)localReader.GetDouble(1);
					if (!localReader.IsDBNull(2))
					{
						strID = localReader.GetString(2);
					}
					else
					{
						strID = " ";
					}
					
					string stxtHashKey = string.Format("{0}_{1}", iIID, iRevsion);
					ValidIIDs.Add(stxtHashKey, strID);
				}
				localReader.Close();
			}

			//generate sql query for base data
			txtCommand = "SELECT IID, ID, Revision, LibHeaderData " +
				"FROM {0}";

			if (bIsBaseData)
			{
				txtCmdTable = "RecloserH1";
				whichTable = "Recloser";
			}
			else
			{
				txtCmdTable = "RecloserH1_R";
				whichTable = "Recloser_R";
			}
			txtCommand = String.Format(txtCommand, txtCmdTable);
			this.oleDbCommandRecloser.CommandText = txtCommand;
			this.oleDbCommandRecloser.Connection = this.oleDbConnection1;
			try
			{
				localReader = this.oleDbCommandRecloser.ExecuteReader();
			}
			catch(Exception ex)
			{
				string stxtMsg = string.Format("Exception: Failed to read data from the table {0}, error={1}",
					txtCmdTable, ex.Message);
				System.Windows.Forms.MessageBox.Show(stxtMsg, "PDLibExport", System.Windows.Forms.MessageBoxButtons.OK,
					System.Windows.Forms.MessageBoxIcon.Information);
				return false;
			}

			//now process worksheet creation
			this.numWorkSheets++;
			if (bIsBaseData)
			{
				this.ExcelWrkShtRecloser = (Excel.Worksheet)this.ExcelWrkBk.Worksheets[this.numWorkSheets];
				((Excel._Worksheet)this.ExcelWrkShtRecloser).Name = "Recloser";
				this.localWorkSheet = this.ExcelWrkShtRecloser;
			}
			else
			{
				this.ExcelWrkShtRecloser_R = (Excel.Worksheet)this.ExcelWrkBk.Worksheets[this.numWorkSheets];
				((Excel._Worksheet)this.ExcelWrkShtRecloser_R).Name = "Recloser (Rev)";
				this.localWorkSheet = this.ExcelWrkShtRecloser_R;
			}

			string sSplitter = "|";
			char[] delimiter = sSplitter.ToCharArray();
			string[] localSplit;

			//processing data here
			string type, std, mfr, model, controllerType, controllerMFR, controllerModel;
			string ID = " ";
			string IID = " ";

			int intIID = 0, intRev = 0;

			curRow = 1;

			this.WriteToCell(localWorkSheet, "A", "ID");
			this.WriteToCell(localWorkSheet, "B", "Revision Data");
			this.WriteToCell(localWorkSheet, "C", "Standard");
			this.WriteToCell(localWorkSheet, "D", "Type");
			this.WriteToCell(localWorkSheet, "E", "Manufacturer");
			this.WriteToCell(localWorkSheet, "F", "Model");
			this.WriteToCell(localWorkSheet, "G", "MaxkV");
			this.WriteToCell(localWorkSheet, "H", "ControllerType");
			this.WriteToCell(localWorkSheet, "I", "ControllerMFR");
			this.WriteToCell(localWorkSheet, "J", "ControllerModel");
			this.SetColumnWidth(localWorkSheet, "D", 20);
			this.SetColumnWidth(localWorkSheet, "E", 20);
			this.SetColumnWidth(localWorkSheet, "F", 20);
			this.SetColumnWidth(localWorkSheet, "H", 12);
			this.SetColumnWidth(localWorkSheet, "I", 20);
			this.SetColumnWidth(localWorkSheet, "J", 20);
			
			curRow++;
			while(localReader.Read())
			{
				intIID = (int) localReader.GetDouble(0);
				if (intIID != 32)		//ignore default for now
				{
				
					intRev = (int) localReader.GetDouble(2);

					if (bIsBaseData || this.IsValidRevision(intIID, intRev))
					{
						//need to find the recloser type
						type = GetRecloserType(whichTable, intIID, intRev);
						// Reads the ElectricalStandard that GetRecloserType just set, so that call
						// must stay before this test.
						if(ElectricalStandard == 0)
						{
							std = "ANSI";
						}
						else
						{
							std = "IEC";
						}

						if (!localReader.IsDBNull(1))
						{
							ID = localReader.GetString(1);
						}
						else
						{
							ID = " ";
						}

						if (!localReader.IsDBNull(3))
						{
							IID = localReader.GetString(3);
						}
						else
						{
							IID = " ";
						}

						mfr = " "; model = " "; controllerType = " "; controllerMFR = " ";
						controllerModel = " ";
						// The header needs at least four fields since indexes 1 and 3 are read
						// directly; controller fields are guarded by length. For electronic
						// reclosers field 6 is the controller manufacturer, 7 the controller type
						// and 8 the controller model, e.g. with eight fields only the controller
						// model stays blank.
						if (IID.Length > 1)
						{
							localSplit = IID.Split(delimiter, 200);
							int iCount = localSplit.GetLength(0);
							mfr = localSplit[1];
							model = localSplit[3];
							if (recloserElectronicStr == type)
							{
								if (localSplit.Length > 7)
								{
									controllerType = localSplit[7];
								}
								if (localSplit.Length > 6)
								{
									controllerMFR = localSplit[6];
								}
								if (localSplit.Length > 8)
								{
									controllerModel = localSplit[8];
								}
							}
						}

						this.WriteToCell(localWorkSheet, "A", ID);
						if (bIsBaseData)
						{
							this.WriteToCell(localWorkSheet, "B", this.GetRevisionName(32));
						}
						else
						{
							this.WriteToCell(localWorkSheet, "B", this.GetRevisionName(intRev));
						}
						this.WriteToCell(localWorkSheet, "C", std);
						this.WriteToCell(localWorkSheet, "D", type); 
						this.WriteToCell(localWorkSheet, "E", mfr);
						this.WriteToCell(localWorkSheet, "F", model);
						// maxVoltage is the value GetRecloserType set for this row, formatted with
						// the thread culture.
						this.WriteToCell(localWorkSheet, "G", maxVoltage.ToString());
						this.WriteToCell(localWorkSheet, "H", controllerType);
						this.WriteToCell(localWorkSheet, "I", controllerMFR);
						this.WriteToCell(localWorkSheet, "J", controllerModel);

						this.curRow++;
					}
				}
			}
			localReader.Close();

			return true;
		}
				
		/// <summary>
		/// Writes the DC Fuse tab from DCFuseH1 or DCFuseH1_R, filtered in the revision pass by
		/// DCFuse_R keys. MaxV, Speed and SizeID are read with GetString, so a numeric column there
		/// makes the reader throw out of the method.
		/// </summary>
		protected bool ExtractDCFuseH1(bool bIsBaseData)
		{
			string txtCommand, txtCmdTable;

			OleDbDataReader localReader=null;

			//import revision first for optimal performance
			if (!bIsBaseData)
			{
				//get all valid IIDs
                txtCommand = "SELECT IID, Revision, ID FROM {0}";
				txtCmdTable = "DCFuse_R";
				txtCommand = String.Format(txtCommand, txtCmdTable);
				this.oleDbCommandDCFuse.CommandText = txtCommand;
				this.oleDbCommandDCFuse.Connection = this.oleDbConnection1;
				try
				{
					localReader = this.oleDbCommandDCFuse.ExecuteReader();
				}
				catch(Exception ex)
				{
					string stxtMsg = string.Format("Exception: Failed to read data from the table {0}, error={1}",
						txtCmdTable, ex.Message);
					System.Windows.Forms.MessageBox.Show(stxtMsg, "PDLibExport", System.Windows.Forms.MessageBoxButtons.OK,
						System.Windows.Forms.MessageBoxIcon.Information);
					return false;
				}

				//local variable to store the data
				int iIID, iRevsion;
				string strID;

				this.ValidIIDs.Clear();

				while (localReader.Read())
				{
					iIID = (int)localReader.GetDouble(0);
					iRevsion = (int)localReader.GetDouble(1);
					if (!localReader.IsDBNull(2))
					{
						strID = localReader.GetString(2);
					}
					else
					{
						strID = " ";
					}
					
					string stxtHashKey = string.Format("{0}_{1}", iIID, iRevsion);
					ValidIIDs.Add(stxtHashKey, strID);
				}
				localReader.Close();
			}

			//generate sql query for base data
			txtCommand = "SELECT IID, ID, Revision, Manufacturer, Model, MaxV, Speed, SizeID FROM {0}";
			if (bIsBaseData)
			{
				txtCmdTable = "DCFuseH1";
			}
			else
			{
				txtCmdTable = "DCFuseH1_R";
			}
			txtCommand = String.Format(txtCommand, txtCmdTable);
			this.oleDbCommandDCFuse.CommandText = txtCommand;
			this.oleDbCommandDCFuse.Connection = this.oleDbConnection1;
			try
			{
				localReader = this.oleDbCommandDCFuse.ExecuteReader();
			}
			catch(Exception ex)
			{
				string stxtMsg = string.Format("Exception: Failed to read data from the table {0}, error={1}",
					txtCmdTable, ex.Message);
				System.Windows.Forms.MessageBox.Show(stxtMsg, "PDLibExport", System.Windows.Forms.MessageBoxButtons.OK,
					System.Windows.Forms.MessageBoxIcon.Information);
				return false;
			}

			//now process worksheet creation
			this.numWorkSheets++;
			if (bIsBaseData)
			{
				this.ExcelWrkShtDCFuse = (Excel.Worksheet)this.ExcelWrkBk.Worksheets[this.numWorkSheets];
				((Excel._Worksheet)this.ExcelWrkShtDCFuse).Name = "DC Fuse";
				this.localWorkSheet = this.ExcelWrkShtDCFuse;
			}
			else
			{
				this.ExcelWrkShtDCFuse_R = (Excel.Worksheet)this.ExcelWrkBk.Worksheets[this.numWorkSheets];
				((Excel._Worksheet)this.ExcelWrkShtDCFuse_R).Name = "DC Fuse (Rev)";
				this.localWorkSheet = this.ExcelWrkShtDCFuse_R;
			}

			//processing data here
			string ID, mfr, model, speed, size, voltage;
			int intIID = 0, intRev = 0;
			curRow = 1;

			//now save the data as excel
			this.WriteToCell(localWorkSheet, "A", "ID");
			this.WriteToCell(localWorkSheet, "B", "Revision Data");
			this.WriteToCell(localWorkSheet, "C", "Type");
			this.WriteToCell(localWorkSheet, "D", "Manufacturer");
			this.WriteToCell(localWorkSheet, "E", "Model");
            this.WriteToCell(localWorkSheet, "F", "MaxV");
            this.WriteToCell(localWorkSheet, "G", "Speed");
            this.WriteToCell(localWorkSheet, "H", "Size");
            this.SetColumnWidth(localWorkSheet, "D", 20);
            this.SetColumnWidth(localWorkSheet, "E", 20);

			curRow++;
			while(localReader.Read())
			{
				intIID = (int) localReader.GetDouble(0);
				if (!localReader.IsDBNull(1))
				{
					ID = localReader.GetString(1);
				}
				else
				{
					ID = " ";
				}
				intRev = (int) localReader.GetDouble(2);

				if (!localReader.IsDBNull(3))
				{
					mfr = localReader.GetString(3);
				}
				else
				{
					mfr = " ";
				}

				if (!localReader.IsDBNull(4))
				{
					model = localReader.GetString(4);
				}
				else
				{
					model = " ";
				}

				if (!localReader.IsDBNull(5))
				{
					voltage = localReader.GetString(5);
				}
				else
				{
					voltage = " ";
				}
				if (!localReader.IsDBNull(6))
				{
					speed = localReader.GetString(6);
				}
				else
				{
					speed = " ";
				}

				if (!localReader.IsDBNull(7))
				{
					size = localReader.GetString(7);
				}
				else
				{
					size = " ";
				}

				if (bIsBaseData || this.IsValidRevision(intIID, intRev))
				{
					this.WriteToCell(localWorkSheet, "A", ID);
					if (bIsBaseData)
					{
						this.WriteToCell(localWorkSheet, "B", this.GetRevisionName(32));
					}
					else
					{
						this.WriteToCell(localWorkSheet, "B", this.GetRevisionName(intRev));
					}

					// The Type column is C on this tab, since it has no Standard column; IID 32
					// rows are labelled Default.
					if(intIID == 32)
					{
						this.WriteToCell(localWorkSheet, "C", "Default");
					}
					else
					{
						this.WriteToCell(localWorkSheet, "C", "DC Fuse");
					} 
					this.WriteToCell(localWorkSheet, "D", mfr);
					this.WriteToCell(localWorkSheet, "E", model);
					this.WriteToCell(localWorkSheet, "F", voltage);
					this.WriteToCell(localWorkSheet, "G", speed);
					this.WriteToCell(localWorkSheet, "H", size);

					this.curRow++;
				}
			}
			localReader.Close();

			return true;
		}
				
		/// <summary>
		/// Writes the Panels tab from all rows of PanelDeviceSettings; DoExtractInfo calls it only
		/// in the base pass and the argument does not change the query. The 41 selected columns map
		/// in order to sheet columns: column 0 (IID) is read into intID but not written, and
		/// columns 1 to 40 go to A through AN.
		/// </summary>
		protected bool ExtractPanels(bool bIsBaseData)
		{
			//only extract base data for panels
			string txtCommand, txtCmdTable;

			OleDbDataReader localReader=null;

			//generate sql query for base data
			txtCommand = "SELECT IID, ID, phase, subPhase, pole, loadName, link, state, loadtype, status, " +
				"description, va, w, kv, a, ld_va, ld_w, ld_a, ld_var, pPF, pDF, lock, devType," +
				"pdMFR, pdVoltage, pdCurrent, pdBIAC, pdPFTRVMD, pdMaking, pdAccess, cabFDR, cabSize, " +
				"cabPhase, cabLength, impTemp,impOhmsLength, impOhmsType, impOhmsUnit, gndWire, conduit, note" +
				" FROM {0}";
			txtCmdTable = "PanelDeviceSettings";
			txtCommand = String.Format(txtCommand, txtCmdTable);
			this.oldDbCommandPanels.CommandText = txtCommand;
			this.oldDbCommandPanels.Connection = this.oleDbConnection1;
			try
			{
				localReader = this.oldDbCommandPanels.ExecuteReader();
			}
			catch(Exception ex)
			{
				string stxtMsg = string.Format("Exception: Failed to read data from the table {0}, error={1}",
					txtCmdTable, ex.Message);
				System.Windows.Forms.MessageBox.Show(stxtMsg, "PDLibExport", System.Windows.Forms.MessageBoxButtons.OK,
					System.Windows.Forms.MessageBoxIcon.Information);
				return false;
			}

			//now process worksheet creation
			this.numWorkSheets++;
			this.ExcelWrkShtPanel = (Excel.Worksheet)this.ExcelWrkBk.Worksheets[this.numWorkSheets];
			((Excel._Worksheet)this.ExcelWrkShtPanel).Name = "Panels";
            this.localWorkSheet = this.ExcelWrkShtPanel;

			//processing data here
			int intID = 0;
			
			string ID, phase, subphase, pole, loadName, description, pdMfr, pdAccess,
				cabFDR, cabSize, impOhmsUnit, gndWire, conduit, note;
			
			// The numeric panel values are declared outside the loop and reset to 0 for each row,
			// so a null cell is written as 0.
			double link = 0, state = 0, loadType = 0, status = 0, va = 0, watts = 0, kv = 0, amps = 0, ldVa = 0, ldW = 0, ldA = 0, ldVar = 0, pPF = 0, pDF = 0;
			double lockState = 0, devType = 0, pdVoltage = 0, pdCurrent = 0, pdBIAC = 0, pdPFTRVMD = 0, pdMaking = 0,
				cabPhase = 0, cabLength = 0, impTemp = 0, impOhmsLength = 0, impOhmsType = 0;

			curRow = 1;

			this.WriteToCell(localWorkSheet, "A", "ID");
			this.WriteToCell(localWorkSheet, "B", "Phase");
			this.WriteToCell(localWorkSheet, "C", "Subphase");
			this.WriteToCell(localWorkSheet, "D", "Pole");
			this.WriteToCell(localWorkSheet, "E", "LoadName");
			this.WriteToCell(localWorkSheet, "F", "Link");
			this.WriteToCell(localWorkSheet, "G", "State");
			this.WriteToCell(localWorkSheet, "H", "LoadType");
			this.WriteToCell(localWorkSheet, "I", "Status");
			this.WriteToCell(localWorkSheet, "J", "Description");
			this.WriteToCell(localWorkSheet, "K", "VA");
			this.WriteToCell(localWorkSheet, "L", "W");
			this.WriteToCell(localWorkSheet, "M", "KV");
			this.WriteToCell(localWorkSheet, "N", "A");
			this.WriteToCell(localWorkSheet, "O", "Load_VA");
			this.WriteToCell(localWorkSheet, "P", "Load_W");
			this.WriteToCell(localWorkSheet, "Q", "Load_A");
			this.WriteToCell(localWorkSheet, "R", "Load_Var");
			this.WriteToCell(localWorkSheet, "S", "pPF");
			this.WriteToCell(localWorkSheet, "T", "pDF");
			this.WriteToCell(localWorkSheet, "U", "Lock");
			this.WriteToCell(localWorkSheet, "V", "DevType");
			this.WriteToCell(localWorkSheet, "W", "pdMFR");
			this.WriteToCell(localWorkSheet, "X", "pdVolatge");
			this.WriteToCell(localWorkSheet, "Y", "pdCurrent");
			this.WriteToCell(localWorkSheet, "Z", "pdBIAC");
			this.WriteToCell(localWorkSheet, "AA", "pdPFTRVMD");
			this.WriteToCell(localWorkSheet, "AB", "Making");
			this.WriteToCell(localWorkSheet, "AC", "Access");
			this.WriteToCell(localWorkSheet, "AD", "cabFDR");
			this.WriteToCell(localWorkSheet, "AE", "cabSize");
			this.WriteToCell(localWorkSheet, "AF", "cabPhase");
			this.WriteToCell(localWorkSheet, "AG", "cabLength");
			this.WriteToCell(localWorkSheet, "AH", "impTemp");
			this.WriteToCell(localWorkSheet, "AI", "impOhmsLength");
			this.WriteToCell(localWorkSheet, "AJ", "impOhmsType");
			this.WriteToCell(localWorkSheet, "AK", "impOhmsUnit");
			this.WriteToCell(localWorkSheet, "AL", "gndWire");
			this.WriteToCell(localWorkSheet, "AM", "Conduit");
			this.WriteToCell(localWorkSheet, "AN", "Note");
			this.SetColumnWidth(localWorkSheet, "D", 20);
			this.SetColumnWidth(localWorkSheet, "E", 20);

			curRow++;
			while(localReader.Read())
			{
				link = state = loadType = status = va = watts = kv = amps = ldVa = ldW = ldA = ldVar = pPF = pDF = 0;
				lockState = devType = pdVoltage = pdCurrent = pdBIAC = pdPFTRVMD = pdMaking = 0;
				cabPhase = cabLength = impTemp = impOhmsLength = impOhmsType = 0;
				intID = (int) localReader.GetDouble(0);
				if (!localReader.IsDBNull(1))
				{
					ID = localReader.GetString(1);
				}
				else
				{
					ID = " ";
				}
				if (!localReader.IsDBNull(2))
				{
					phase = localReader.GetString(2);
				}
				else
				{
					phase = " ";
				}
				if (!localReader.IsDBNull(3))
				{
					subphase = localReader.GetString(3);
				}
				else
				{
					subphase = " ";
				}
				if (!localReader.IsDBNull(4))
				{
					pole = localReader.GetString(4);
				}
				else
				{
					pole = " ";
				}
				if (!localReader.IsDBNull(5))
				{
					loadName = localReader.GetString(5);
				}
				else
				{
					loadName = " ";
				}
				if (!localReader.IsDBNull(6))
				{
					link = localReader.GetDouble(6);
				}
				if (!localReader.IsDBNull(7))
				{
					state = localReader.GetDouble(7);
				}
				if (!localReader.IsDBNull(8))
				{
					loadType = localReader.GetDouble(8);
				}
				if (!localReader.IsDBNull(9))
				{
					status = localReader.GetDouble(9);
				}
				if (!localReader.IsDBNull(10))
				{
					description = localReader.GetString(10);
				}
				else
				{
					description = " ";
				}
				if (!localReader.IsDBNull(11))
				{
					va = localReader.GetDouble(11);
				}
				if (!localReader.IsDBNull(12))
				{
					watts = localReader.GetDouble(12);
				}
				if (!localReader.IsDBNull(13))
				{
					kv = localReader.GetDouble(13);
				}
				if (!localReader.IsDBNull(14))
				{
					amps = localReader.GetDouble(14);
				}
				if (!localReader.IsDBNull(15))
				{
					ldVa = localReader.GetDouble(15);
				}
				if (!localReader.IsDBNull(16))
				{
					ldW = localReader.GetDouble(16);
				}
				if (!localReader.IsDBNull(17))
				{
					ldA = localReader.GetDouble(17);
				}
				if (!localReader.IsDBNull(18))
				{
					ldVar = localReader.GetDouble(18);
				}
				if (!localReader.IsDBNull(19))
				{
					pPF = localReader.GetDouble(19);
				}
				if (!localReader.IsDBNull(20))
				{
					pDF = localReader.GetDouble(20);
				}
				if (!localReader.IsDBNull(21))
				{
					lockState = localReader.GetDouble(21);
				}
				if (!localReader.IsDBNull(22))
				{
					devType = localReader.GetDouble(22);
				}
				if (!localReader.IsDBNull(23))
				{
					pdMfr = localReader.GetString(23);
				}
				else
				{
					pdMfr = " ";
				}
				if (!localReader.IsDBNull(24))
				{
					pdVoltage = localReader.GetDouble(24);
				} 
				if (!localReader.IsDBNull(25))
				{
					pdCurrent = localReader.GetDouble(25);
				}
				if (!localReader.IsDBNull(26))
				{
					pdBIAC = localReader.GetDouble(26);
				}
				if (!localReader.IsDBNull(27))
				{
					pdPFTRVMD = localReader.GetDouble(27);
				}
				if (!localReader.IsDBNull(28))
				{
					pdMaking = localReader.GetDouble(28);
				}
				if (!localReader.IsDBNull(29))
				{
					pdAccess = localReader.GetString(29);
				}
				else
				{
					pdAccess = " ";
				}
				if (!localReader.IsDBNull(30))
				{
					cabFDR = localReader.GetString(30);
				}
				else
				{
					cabFDR = " ";
				}
				if (!localReader.IsDBNull(31))
				{
					cabSize = localReader.GetString(31);
				}
				else
				{
					cabSize = " ";
				}
				if (!localReader.IsDBNull(32))
				{
					cabPhase = localReader.GetDouble(32);
				}
				if (!localReader.IsDBNull(33))
				{
					cabLength = localReader.GetDouble(33);
				}
				if (!localReader.IsDBNull(34))
				{
					impTemp = localReader.GetDouble(34);
				}
				if (!localReader.IsDBNull(35))
				{
					impOhmsLength = localReader.GetDouble(35);
				}
				if (!localReader.IsDBNull(36))
				{
					impOhmsType = localReader.GetDouble(36);
				}
				if (!localReader.IsDBNull(37))
				{
					impOhmsUnit = localReader.GetString(37);
				}
				else
				{
					impOhmsUnit = " ";
				}
				if (!localReader.IsDBNull(38))
				{
					gndWire = localReader.GetString(38);
				}
				else
				{
					gndWire = " ";
				}
				if (!localReader.IsDBNull(39))
				{
					conduit = localReader.GetString(39);
				}
				else
				{
					conduit = " ";
				}
				if (!localReader.IsDBNull(40))
				{
					note = localReader.GetString(40);
				}
				else
				{
					note = " ";
				}

				this.WriteToCell(localWorkSheet, "A", ID);
				this.WriteToCell(localWorkSheet, "B", phase);
				this.WriteToCell(localWorkSheet, "C", subphase);
				this.WriteToCell(localWorkSheet, "D", pole);
				this.WriteToCell(localWorkSheet, "E", loadName); 
				// Numbers are turned into text with the thread culture before writing, so decimal
				// separators follow whatever culture CheckExcelVersion left on the thread.
				this.WriteToCell(localWorkSheet, "F", link.ToString());
				this.WriteToCell(localWorkSheet, "G", state.ToString());
				this.WriteToCell(localWorkSheet, "H", loadType.ToString());
				this.WriteToCell(localWorkSheet, "I", status.ToString());
				this.WriteToCell(localWorkSheet, "J", description);
				this.WriteToCell(localWorkSheet, "K", va.ToString());
				this.WriteToCell(localWorkSheet, "L", watts.ToString());
				this.WriteToCell(localWorkSheet, "M", kv.ToString());
				this.WriteToCell(localWorkSheet, "N", amps.ToString());
				this.WriteToCell(localWorkSheet, "O", ldVa.ToString());
				this.WriteToCell(localWorkSheet, "P", ldW.ToString());
				this.WriteToCell(localWorkSheet, "Q", ldA.ToString());
				this.WriteToCell(localWorkSheet, "R", ldVar.ToString());
				this.WriteToCell(localWorkSheet, "S", pPF.ToString());
				this.WriteToCell(localWorkSheet, "T", pDF.ToString());
				this.WriteToCell(localWorkSheet, "U", lockState.ToString());
				this.WriteToCell(localWorkSheet, "V", devType.ToString());
				this.WriteToCell(localWorkSheet, "W", pdMfr);
				this.WriteToCell(localWorkSheet, "X", pdVoltage.ToString());
				this.WriteToCell(localWorkSheet, "Y", pdCurrent.ToString());
				this.WriteToCell(localWorkSheet, "Z", pdBIAC.ToString());
				this.WriteToCell(localWorkSheet, "AA", pdPFTRVMD.ToString());
				this.WriteToCell(localWorkSheet, "AB", pdMaking.ToString());
				this.WriteToCell(localWorkSheet, "AC", pdAccess);
				this.WriteToCell(localWorkSheet, "AD", cabFDR);
				this.WriteToCell(localWorkSheet, "AE", cabSize);
				this.WriteToCell(localWorkSheet, "AF", cabPhase.ToString());
				this.WriteToCell(localWorkSheet, "AG", cabLength.ToString());
				this.WriteToCell(localWorkSheet, "AH", impTemp.ToString());
				this.WriteToCell(localWorkSheet, "AI", impOhmsLength.ToString());
				this.WriteToCell(localWorkSheet, "AJ", impOhmsType.ToString());
				this.WriteToCell(localWorkSheet, "AK", impOhmsUnit);
				this.WriteToCell(localWorkSheet, "AL", gndWire);
				this.WriteToCell(localWorkSheet, "AM", conduit);
				this.WriteToCell(localWorkSheet, "AN", note);

				this.curRow++;
			}
			localReader.Close();

			return true;
		}

		/// <summary>
		/// Writes the DC CB tab from DCCBH1 or DCCBH1_R with the same layout and lookup as
		/// ExtractLVCBH1, using DCCB or DCCB_R for trip device data and a MaxV column in place of
		/// MaxkV. Its header parsing differs: the split limit is 256, and trip fields are read only
		/// when there are at least twelve fields.
		/// </summary>
		protected bool ExtractDCCBH1(bool bIsBaseData)
		{
			string txtCommand, txtCmdTable;

			OleDbDataReader localReader=null;

			//import revision first for optimal performance
			if (!bIsBaseData)
			{
				//get all valid IIDs
                txtCommand = "SELECT IID, Revision, ID FROM {0}";
				// Same revision-key load as in ExtractLVCBH1, read from DCCB_R into ValidIIDs.
				txtCmdTable = "DCCB_R";
				txtCommand = String.Format(txtCommand, txtCmdTable);
				this.oleDbCommandDCCB.CommandText = txtCommand;
				this.oleDbCommandDCCB.Connection = this.oleDbConnection1;
				try
				{
					localReader = this.oleDbCommandDCCB.ExecuteReader();
				}
				catch(Exception ex)
				{
					string stxtMsg = string.Format("Exception: Failed to read data from the table {0}, error={1}",
						txtCmdTable, ex.Message);
					System.Windows.Forms.MessageBox.Show(stxtMsg, "PDLibExport", System.Windows.Forms.MessageBoxButtons.OK,
						System.Windows.Forms.MessageBoxIcon.Information);
					return false;
				}

				//local variable to store the data
				int iIID, iRevsion;
				string strID;

				this.ValidIIDs.Clear();

				while (localReader.Read())
				{
					iIID = (int)localReader.GetDouble(0);
					iRevsion = (int)localReader.GetDouble(1);
					if (!localReader.IsDBNull(2))
					{
						strID = localReader.GetString(2);
					}
					else
					{
						strID = " ";
					}
					
					string stxtHashKey = string.Format("{0}_{1}", iIID, iRevsion);
					ValidIIDs.Add(stxtHashKey, strID);
				}
				localReader.Close();
			}

			//generate sql query for base data
			txtCommand = "SELECT IID, ID, Revision, LibHeaderData, CBTripDeviceState FROM {0}"; 
			if (bIsBaseData)
			{
				txtCmdTable = "DCCBH1";
			}
			else
			{
				txtCmdTable = "DCCBH1_R";
			}
			txtCommand = String.Format(txtCommand, txtCmdTable);
			this.oleDbCommandDCCB.CommandText = txtCommand;
			this.oleDbCommandDCCB.Connection = this.oleDbConnection1;
			try
			{
				localReader = this.oleDbCommandDCCB.ExecuteReader();
			}
			catch(Exception ex)
			{
				string stxtMsg = string.Format("Exception: Failed to read data from the database table {0}, error={1}",
					txtCmdTable, ex.Message);
				System.Windows.Forms.MessageBox.Show(stxtMsg, "PDLibExport", System.Windows.Forms.MessageBoxButtons.OK,
					System.Windows.Forms.MessageBoxIcon.Information);
				return false;
			}

			//now process worksheet creation
			this.numWorkSheets++;
			if (bIsBaseData)
			{
				this.ExcelWrkShtDCCB = (Excel.Worksheet)this.ExcelWrkBk.Worksheets[this.numWorkSheets];
				((Excel._Worksheet)this.ExcelWrkShtDCCB).Name = "DC CB";
				this.localWorkSheet = this.ExcelWrkShtDCCB;
			}
			else
			{
				this.ExcelWrkShtDCCB_R = (Excel.Worksheet)this.ExcelWrkBk.Worksheets[this.numWorkSheets];
				((Excel._Worksheet)this.ExcelWrkShtDCCB_R).Name = "DC CB (Rev)";
				this.localWorkSheet = this.ExcelWrkShtDCCB_R;
			}

			//processing data here
			string sSplitter = "|";
			char[] delimiter = sSplitter.ToCharArray();
			string[] localSplit;

			string IID;
			string rev, std, mfr, model, maxV, poles, size, tripDeviceType, tripDeviceMFR, tripModel;
			string ID = " ";
			int intIID = 0, intRev = 0;
			// As in the LVCB extract, a null state keeps the previous row's value.
			float CBTripDeviceState = 0f;
			curRow = 1;

			//now save the data as excel
			this.WriteToCell(localWorkSheet, "A", "ID");
			this.WriteToCell(localWorkSheet, "B", "Revision Data");
			this.WriteToCell(localWorkSheet, "C", "Standard");
			this.WriteToCell(localWorkSheet, "D", "Type");
			this.WriteToCell(localWorkSheet, "E", "CBType");
			this.WriteToCell(localWorkSheet, "F", "Manufacturer");
			this.WriteToCell(localWorkSheet, "G", "Model");
			this.WriteToCell(localWorkSheet, "H", "MaxV");
			this.WriteToCell(localWorkSheet, "I", "Poles");
			this.WriteToCell(localWorkSheet, "J", "Size");
			this.WriteToCell(localWorkSheet, "K", "TripDeviceType");
			this.WriteToCell(localWorkSheet, "L", "TripDeviceMFR");
			this.WriteToCell(localWorkSheet, "M", "TripModel");
			this.SetColumnWidth(localWorkSheet, "E", 12);
			this.SetColumnWidth(localWorkSheet, "F", 20);
			this.SetColumnWidth(localWorkSheet, "G", 20);
			this.SetColumnWidth(localWorkSheet, "K", 20);
			this.SetColumnWidth(localWorkSheet, "L", 20);
			this.SetColumnWidth(localWorkSheet, "M", 20);

			curRow++;
			while(localReader.Read())
			{
				intIID = (int) localReader.GetDouble(0);	
				if (!localReader.IsDBNull(1))
				{
					ID = localReader.GetString(1);
				}
				else
				{
					ID = " ";
				}
				intRev = (int) localReader.GetDouble(2);

				if (!localReader.IsDBNull(3))
				{
					IID = localReader.GetString(3);
				}
				else
				{
					IID = " ";
				}

				//just read it and check if it's not null later
				if (!localReader.IsDBNull(4))
				{
					CBTripDeviceState = (float)localReader.GetDouble(4);
				}

				rev = " "; mfr = " "; std = " "; model = " "; maxV = " "; poles = " "; size = " "; tripDeviceType = " "; 
				tripDeviceMFR = " "; tripModel = " ";
				if (IID.Length > 1)
				{
					// A limit of 256 instead of 200; it only changes results for headers with more
					// than 255 separators.
					localSplit = IID.Split(delimiter, 256);
					int iCount = localSplit.GetLength(0);
					rev = localSplit[0];
					mfr = localSplit[2];
					std = localSplit[3];
					model = localSplit[4];
					if (localSplit.Length > 6)
					{
						maxV = localSplit[5];
						poles = localSplit[6];
						size = localSplit.Length > 7 ? localSplit[7] : " ";
					}
					//trip device data is only present when CBTripDeviceState is set
					if (CBTripDeviceState != 0 && localSplit.Length > 11)
					{
						// Indexes 9 to 11 are copied even when empty, so an empty field writes an
						// empty cell rather than the space default.
						tripDeviceType = localSplit[9];
						tripDeviceMFR = localSplit[10];
						tripModel = localSplit[11];
					}
				}

				//now write to the excel tab
				if (bIsBaseData || this.IsValidRevision(intIID, intRev))
				{
					this.WriteToCell(localWorkSheet, "A", ID);
					if (bIsBaseData)
					{
						this.WriteToCell(localWorkSheet, "B", this.GetRevisionName(32));
					}
					else
					{
						this.WriteToCell(localWorkSheet, "B", this.GetRevisionName(intRev));
					}

					// Same exact comparison as in ExtractLVCBH1; any standard text other than
					// "ANSI" or "IEC " runs the lookup in DCCB or DCCB_R.
					if(rev != "ANSI" && rev != "IEC ")
					{
						string whichTable;
						if (bIsBaseData)
						{
							whichTable = "DCCB";
						}
						else
						{
							whichTable = "DCCB_R";
						}
						//need to get the tripdevice info anyway
						if(this.GetCBTripDeviceInfo(whichTable, intIID, intRev))
						{
							//update electrical std name
							if(this.ElectricalStandard == 0)
							{
								rev = "ANSI";
							}
							else
							{
								rev = "IEC";
							}

							//finally update other data
							tripDeviceType = this.CBTripDeviceType;
							tripDeviceMFR = this.CBTripDeviceMFR;
							tripModel = this.CBTripModel;
						}
					}
					this.WriteToCell(localWorkSheet, "C", rev);
					if(intIID == 32)
					{
						this.WriteToCell(localWorkSheet, "D", "Default");
					}
					else
					{
						this.WriteToCell(localWorkSheet, "D", "DCCB");
					} 
					this.WriteToCell(localWorkSheet, "E", mfr);
					this.WriteToCell(localWorkSheet, "F", std);
					this.WriteToCell(localWorkSheet, "G", model);
					this.WriteToCell(localWorkSheet, "H", maxV);
					this.WriteToCell(localWorkSheet, "I", poles);
					this.WriteToCell(localWorkSheet, "J", size);
					this.WriteToCell(localWorkSheet, "K", tripDeviceType);
					this.WriteToCell(localWorkSheet, "L", tripDeviceMFR);
					this.WriteToCell(localWorkSheet, "M", tripModel);
					this.curRow++;
				}
			}
			localReader.Close();

			return true;
		}
		/// <summary>
		/// Releases the COM worksheet wrappers reachable through ExcelObj.Worksheets, which belong
		/// to the active workbook, then drops the application reference; any exception during the
		/// release is ignored and the reference is still cleared. This part runs for both disposing
		/// and finalizer calls, before the usual component cleanup.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (ExcelObj!=null)
			{
				try{
					foreach (Excel.Worksheet wks in ExcelObj.Worksheets)
						System.Runtime.InteropServices.Marshal.ReleaseComObject(wks);
					ExcelObj=null;
				}catch{
					ExcelObj=null;
				}
			}
			if( disposing )
			{
				if(components != null)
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
			this.oleDbConnection1 = new System.Data.OleDb.OleDbConnection();
			this.oleDbCommandFuse = new System.Data.OleDb.OleDbCommand();
			this.oleDbCommandHVCB = new System.Data.OleDb.OleDbCommand();
			this.oleDbCommandLVCB = new System.Data.OleDb.OleDbCommand();
			this.oleDbCommandRelay = new System.Data.OleDb.OleDbCommand();
			this.oleDbCommandMVSST = new System.Data.OleDb.OleDbCommand();
			this.oleDbCommandOLH = new System.Data.OleDb.OleDbCommand();
			this.oleDbCommandRecloser = new System.Data.OleDb.OleDbCommand();
			this.oleDbCommandDCFuse = new System.Data.OleDb.OleDbCommand();
			this.oleDbCommandDCCB = new System.Data.OleDb.OleDbCommand();
			this.oleDbCommandRevision = new System.Data.OleDb.OleDbCommand();
			this.oleDbCommandDBVersion = new System.Data.OleDb.OleDbCommand();
			this.oleDbConnection2 = new System.Data.OleDb.OleDbConnection();
			this.oleDbCommandCBTripDevice = new System.Data.OleDb.OleDbCommand();
			this.oldDbCommandPanels = new System.Data.OleDb.OleDbCommand();
			this.RevControlIIDs = new System.Collections.Hashtable();
			this.RelayTypes = new System.Collections.Hashtable();
			this.ValidIIDs = new System.Collections.Hashtable();
			// 
			// oleDbConnection1
			// 
			this.oleDbConnection1.ConnectionString = @"Jet OLEDB:Global Partial Bulk Ops=2;Jet OLEDB:Registry Path=;Jet OLEDB:Database Locking Mode=0;Data Source="""";Mode=""Read|Share Deny Read|Share Deny Write"";Jet OLEDB:Engine Type=5;Provider=""Microsoft.Jet.OLEDB.4.0"";Jet OLEDB:System database=;Jet OLEDB:SFP=False;persist security info=False;Extended Properties=;Jet OLEDB:Compact Without Replica Repair=False;Jet OLEDB:Encrypt Database=False;Jet OLEDB:Create System Database=False;Jet OLEDB:Don't Copy Locale on Compact=False;User ID=Admin;Jet OLEDB:Global Bulk Transactions=1";
			// 
			// oleDbCommandFuse
			// 
			this.oleDbCommandFuse.CommandText = "SELECT ID, LibHeaderData, Manufacturer, MaxkV, Model, Revision, SizeID, Speed, Standard FROM" +
				" FuseH1";
			this.oleDbCommandFuse.Connection = this.oleDbConnection1;
			// 
			// DBExtractInfo
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(292, 273);
			this.Name = "PDLibExport";
			this.Text = "PDLibExport";

		}
		#endregion

		//structure to store iIID and iRevision of relay type
		class RelayRevStruct
		{
			/// <summary>
			/// Pairs a relay IID with a revision; IfEqual is true only when both parts match, e.g.
			/// (105, 7) matches 105 and 7 but not 105 and 8.
			/// </summary>
			public int iIID;
			public int iRevision;

			public RelayRevStruct()
			{
			}

			public RelayRevStruct(int i, int j)
			{
				iIID = i;
				iRevision = j;
			}

			public bool IfEqual(int iPart1, int iPart2)
			{
				return ((iPart1 == this.iIID) && (iPart2 == this.iRevision));
			}
		}
	}
}
