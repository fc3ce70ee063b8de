using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using TELTERIX;
using Excel = Microsoft.Office.Interop.Excel;

namespace ETDataXExcel
{
	/// <summary>
	/// The program class of the Excel data exchange of fixed equipment lists. Main reads the host's
	/// -d -n -h arguments (-o: the open format 2, multi-row records; else format 1, one record per
	/// three rows) and hands the project to Format1Processor or Format2Processor: a new project when
	/// the project database (project dir\DataEx\name.mdb, copied from the default database) does
	/// not exist yet, else a re-sync. The base keeps the project details, the project database (Jet
	/// OleDb: TableMap, FieldMap, ProjectDetails and the exchange tables), the workbook (Excel
	/// interop), the common fields and the log, and writes the exchange tables as exchange XML
	/// through the field map.
	/// </summary>
	public class DataEx
	{
		public static stPDet m_Details;
		public static bool m_IsNewProject;

		protected NortaNo m_GU = new NortaNo();
		protected System.Resources.ResourceManager m_RM = new System.Resources.ResourceManager("ETDataXExcel.ETDataXExcel", typeof(DataEx).Assembly);
		protected string m_AppName = "NORRITIX MS Excel DataX";
		protected string m_ProjectPathAndName = string.Empty;
		protected string m_DefaultDB = string.Empty;
		protected string m_XMLFromPS = string.Empty;
		protected bool m_OpenFormat;
		protected DataSet m_dsPD = new DataSet();
		protected OleDbConnection m_conPD;
		protected string m_sTableMap = "TableMap";
		protected string m_sFieldMap = "FieldMap";
		protected string m_sPDet = "ProjectDetails";
		protected int m_NumOfComFields = (int)FieldsStruct.NumOfComFields;
		protected stComField[] m_CFs = new stComField[(int)FieldsStruct.NumOfComFields];
		protected int m_NumOfTables;
		protected string[] m_TableNames = new string[0];
		protected string[] m_DefaultTableNames = new string[0];
		protected string m_sFieldNames = string.Empty;
		protected string m_ItemNum = string.Empty;
		protected StreamWriter m_swLog = StreamWriter.Null;
		protected Excel.Application m_XLApp;
		protected Excel.Workbooks m_XLWBs;
		protected Excel.Workbook m_XLWB;
		protected Excel.Sheets m_XLSheets;
		protected Excel.Worksheet m_ws;
		protected CultureInfo m_EnglishCI;
		protected CultureInfo m_MachineCI = CultureInfo.CurrentCulture;
		/// <summary>IDs of the host project's elements by their LordelinGUID (from the -x XML).</summary>
		protected Hashtable m_htExistingIDsByLordelinGUID = new Hashtable();
		/// <summary>LordelinGUID of each imported item ID, written into the exchange XML.</summary>
		protected Hashtable m_htLordelinGUIDByID = new Hashtable();

		[STAThread]
		private static int Main(string[] args)
		{
			DataEx DE = new DataEx();
			try
			{
				DE.ProcessArgs(args);
				bool ok = true;
				if (DE.m_OpenFormat)
				{
					Format2Processor fp = new Format2Processor(DE, DE.m_GU.WinHandle);
					if (DE.IsNewProject) fp.StartNewProject(); else ok = fp.OpenProject();
				}
				else
				{
					Format1Processor fp = new Format1Processor(DE, DE.m_GU.WinHandle);
					if (DE.IsNewProject) fp.StartNewProject(); else fp.OpenProject();
				}
				return ok ? 0 : 1;
			}
			catch (ApplicationException aex)
			{
				if (aex.Message == "ProcessAborted")
					return 1;
				MessageBox.Show(aex.Message, DE.m_AppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return 2;
			}
		}

		/// <summary>
		/// Reads -d (project folder), -n (project name), -h (host window), -x (XML from the host) and
		/// -o (open format). The project database is projectdir\DataEx\name.mdb; it is new when that
		/// file is absent.
		/// </summary>
		public void ProcessArgs(string[] args)
		{
			m_GU.ProcessArgs(args);
			m_OpenFormat = Array.Exists(args, a => a.ToLower() == "-o");
			m_Details.ProjectName = m_GU.ProjectName;
			m_Details.ProjectPath = string.Format("{0}\\DataEx", m_GU.NORRITIXProjectDir);
			m_Details.Delimeter = ",";
			m_ProjectPathAndName = string.Format("{0}\\{1}.mdb", m_Details.ProjectPath, m_Details.ProjectName);
			m_IsNewProject = !File.Exists(m_ProjectPathAndName);
			m_DefaultDB = string.Format("{0}\\DataExRes\\TDB_MSExcel.mdb", Application.StartupPath);
			m_XMLFromPS = m_GU.XMLFromPS;
		}

		public stPDet ProDetails { get { return m_Details; } set { m_Details = value; } }
		public bool IsNewProject { get { return m_IsNewProject; } }
		public string NORRITIXProjectDir { get { return m_GU.NORRITIXProjectDir; } set { m_GU.NORRITIXProjectDir = value; } }
		public string ProjectPathAndName { get { return m_ProjectPathAndName; } }
		public string XMLFromPS { get { return m_XMLFromPS; } set { m_XMLFromPS = value; } }
		public string DefaultDB { get { return m_DefaultDB; } set { m_DefaultDB = value; } }
		public NortaNo.ElectricalStandards NORRITIXProjectStandard { get { return m_GU.NORRITIXProjectStandard; } }

		/// <summary>
		/// A message of the resources; "Name;a,b" formats the message with the arguments a and b.
		/// </summary>
		public string GetMsg(string Msg)
		{
			return NortaNo.GetRes(m_RM, Msg);
		}

		/// <summary>
		/// New project: asks for the workbook, copies the default database to the project database
		/// and opens it.
		/// </summary>
		protected void InitNewProject()
		{
			m_GU.HideProgress();
			NewProject f = new NewProject(m_Details, m_GU);
			DialogResult r = f.ShowDialog();
			m_Details = f.Details;
			m_DefaultDB = f.DefDB;
			f.Dispose();
			if (r != DialogResult.OK)
				throw new ApplicationException("ProcessAborted");
			m_GU.ShowProgress();
			m_GU.ProgressMsg = "Initializing New Project...";
			m_GU.CreateProjectFile(m_DefaultDB);
			m_IsNewProject = true;
			OpenProjectDB();
		}

		/// <summary>
		/// Existing project: opens the project database and reads the stored details.
		/// </summary>
		protected void InitExistingProject()
		{
			m_IsNewProject = false;
			OpenProjectDB();
			DataTable dt = m_dsPD.Tables[m_sPDet];
			if (dt != null && dt.Rows.Count > 0)
			{
				DataRow row = dt.Rows[0];
				m_Details.DataFilePath = Convert.ToString(row["DataFilePath"]);
				m_Details.DataFileName = Convert.ToString(row["DataFileName"]);
				m_Details.MotorRatingUnit = Convert.ToString(row["MotorRatingUnit"]);
			}
		}

		/// <summary>
		/// Opens the log beside the project database, sets the common fields from m_sFieldNames,
		/// reads the host's element GUIDs and loads the maps and details of the project database.
		/// </summary>
		private void OpenProjectDB()
		{
			m_swLog = new StreamWriter(Path.ChangeExtension(m_ProjectPathAndName, ".log"), false);
			SetComFields();
			ReadExistingGUIDs();
			m_conPD = new OleDbConnection(string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0}", m_ProjectPathAndName));
			m_conPD.Open();
			try
			{
				foreach (string table in new string[] { m_sTableMap, m_sFieldMap, m_sPDet })
				{
					OleDbCommand cmd = new OleDbCommand(table, m_conPD);
					cmd.CommandType = CommandType.TableDirect;
					OleDbDataAdapter ad = new OleDbDataAdapter(cmd);
					ad.Fill(m_dsPD, table);
					ad.Dispose();
					cmd.Dispose();
				}
			}
			finally
			{
				m_conPD.Close();
			}
		}

		/// <summary>
		/// m_sFieldNames lists the column captions of the common fields in FieldsStruct order,
		/// separated by commas.
		/// </summary>
		protected void SetComFields()
		{
			string[] names = m_sFieldNames.Split(',');
			for (int i = 0; i < m_NumOfComFields; i++)
			{
				m_CFs[i].FieldDes = ((FieldsStruct)i).ToString();
				m_CFs[i].ExactName = i < names.Length ? names[i].Trim() : string.Empty;
				m_CFs[i].Index = -1;
				m_CFs[i].Val = string.Empty;
			}
		}

		/// <summary>
		/// The IDs of the host project's elements by LordelinGUID, from the XML the host hands over.
		/// </summary>
		protected void ReadExistingGUIDs()
		{
			m_htExistingIDsByLordelinGUID = new Hashtable();
			if (string.IsNullOrEmpty(m_XMLFromPS) || !File.Exists(m_XMLFromPS))
				return;
			XmlDocument x = new XmlDocument();
			x.XmlResolver = null;
			x.Load(m_XMLFromPS);
			foreach (XmlElement e in x.SelectNodes("//COMPONENTS/*[@LordelinGUID and @ID]"))
				m_htExistingIDsByLordelinGUID[e.GetAttribute("LordelinGUID")] = e.GetAttribute("ID");
		}

		protected void ExecuteQuery(string sQry)
		{
			m_conPD.Open();
			try
			{
				OleDbCommand cmd = new OleDbCommand(sQry, m_conPD);
				cmd.ExecuteNonQuery();
				cmd.Dispose();
			}
			finally
			{
				m_conPD.Close();
			}
		}

		protected void CloseProject()
		{
			if (m_conPD != null)
				m_conPD.Close();
			m_conPD = null;
			m_swLog.Flush();
			if (m_swLog != StreamWriter.Null)
				m_swLog.Close();
			m_swLog = StreamWriter.Null;
		}

		/// <summary>
		/// Writes the changed rows of a project database table back (insert, update or delete).
		/// </summary>
		protected void WriteToDB(string Table, WriteTypes Type)
		{
			OleDbDataAdapter ad = new OleDbDataAdapter(string.Format("SELECT * FROM [{0}]", Table), m_conPD);
			OleDbCommandBuilder cb = new OleDbCommandBuilder(ad);
			if (Type == WriteTypes.Insert) ad.InsertCommand = cb.GetInsertCommand();
			else if (Type == WriteTypes.Update) ad.UpdateCommand = cb.GetUpdateCommand();
			else ad.DeleteCommand = cb.GetDeleteCommand();
			ad.Update(m_dsPD, Table);
			m_dsPD.Tables[Table].AcceptChanges();
			cb.Dispose();
			ad.Dispose();
		}

		/// <summary>
		/// Existing project: empties the exchange tables of the project database before a re-read.
		/// </summary>
		protected void ClearExistingData()
		{
			foreach (string table in m_TableNames)
				ExecuteQuery(string.Format("DELETE FROM [{0}]", table));
		}

		/// <summary>
		/// Loads the exchange tables of the project database into the DataSet.
		/// </summary>
		protected void UpdateDataSet()
		{
			m_conPD.Open();
			try
			{
				foreach (string table in m_TableNames)
				{
					if (m_dsPD.Tables.Contains(table))
						m_dsPD.Tables.Remove(table);
					OleDbDataAdapter ad = new OleDbDataAdapter(string.Format("SELECT * FROM [{0}]", table), m_conPD);
					ad.Fill(m_dsPD, table);
					ad.Dispose();
				}
			}
			finally
			{
				m_conPD.Close();
			}
		}

		protected void Add3PTableInfo(string Table3P, string NORRITIXTable)
		{
			InsertRow(m_sTableMap, new string[] { "Table3P", "NORRITIXTable" }, new string[] { Table3P, NORRITIXTable });
		}

		protected void Add3PInfo(string WSorTable3P, string Field3P)
		{
			InsertRow(m_sFieldMap, new string[] { "WSorTable3P", "Field3P" }, new string[] { WSorTable3P, Field3P });
		}

		private void InsertRow(string table, string[] cols, string[] vals)
		{
			m_conPD.Open();
			try
			{
				OleDbCommand cmd = new OleDbCommand(string.Format("INSERT INTO [{0}] ([{1}]) VALUES (?, ?)", table, string.Join("], [", cols)), m_conPD);
				foreach (string v in vals)
					cmd.Parameters.AddWithValue("?", v);
				cmd.ExecuteNonQuery();
				cmd.Dispose();
			}
			finally
			{
				m_conPD.Close();
			}
		}

		// ---- workbook

		/// <summary>
		/// True when the Excel application is version 10 (XP) or later.
		/// </summary>
		protected bool CheckExcelVersion()
		{
			if (m_XLApp == null)
				return false;
			double ver;
			return double.TryParse(m_XLApp.Version, NumberStyles.Float, CultureInfo.InvariantCulture, out ver) && ver >= 10;
		}

		/// <summary>
		/// The text of a cell of the current worksheet, trimmed ("" when blank).
		/// </summary>
		protected string Cell(int Row, int Col)
		{
			object v = ((Excel.Range)m_ws.Cells[Row, Col]).Value2;
			return v == null ? string.Empty : Convert.ToString(v, CultureInfo.CurrentCulture).Trim();
		}

		/// <summary>
		/// True when the cell's font is struck through (the item is deleted).
		/// </summary>
		protected bool StruckThru(int Row, int Col)
		{
			return Convert.ToBoolean(((Excel.Range)m_ws.Cells[Row, Col]).Font.Strikethrough);
		}

		/// <summary>
		/// True when the cell's row or column is hidden.
		/// </summary>
		protected bool Hidden(int Row, int Col)
		{
			Excel.Range cell = (Excel.Range)m_ws.Cells[Row, Col];
			return Convert.ToBoolean(cell.EntireRow.Hidden) || Convert.ToBoolean(cell.EntireColumn.Hidden);
		}

		protected void ReleaseMem(object o)
		{
			if (o != null && Marshal.IsComObject(o))
				Marshal.ReleaseComObject(o);
		}

		/// <summary>
		/// The first character of a value, upper case ("" when blank).
		/// </summary>
		protected string FirstChar(string Val)
		{
			Val = (Val ?? string.Empty).Trim();
			return Val.Length == 0 ? string.Empty : Val.Substring(0, 1).ToUpper();
		}

		/// <summary>
		/// True when a column caption is the given field name, ignoring case, blanks and dots.
		/// </summary>
		protected bool FieldExists(string FieldName, string Caption)
		{
			Func<string, string> norm = s => (s ?? string.Empty).Replace(" ", "").Replace(".", "").ToUpper();
			return norm(FieldName).Length > 0 && norm(FieldName) == norm(Caption);
		}

		/// <summary>
		/// Static loads (non-motor loads and heaters) need a load rating.
		/// </summary>
		protected bool IsLoad(ElementType EType)
		{
			return EType == ElementType.NonMotorLoad || EType == ElementType.Heater;
		}

		/// <summary>
		/// Keeps the LordelinGUID of each imported item for the exchange XML; a GUID given to two
		/// items is logged.
		/// </summary>
		protected void SaveLordelinGUIDs(Hashtable GUIDByID, Hashtable IDByGUID)
		{
			m_htLordelinGUIDByID = new Hashtable();
			foreach (DictionaryEntry de in GUIDByID)
			{
				string guid = Convert.ToString(de.Value);
				if (guid.Length == 0)
					continue;
				if (!de.Key.Equals(IDByGUID[guid]))
					m_swLog.WriteLine(GetMsg(string.Format("MSG_DupGUID;{0},{1}", guid, de.Key)));
				m_htLordelinGUIDByID[de.Key] = guid;
			}
		}

		// ---- items

		/// <summary>
		/// Shows the one-way sync dialog; on Transfer the defaults chosen there are kept.
		/// </summary>
		protected DialogResult ShowDataSync()
		{
			OneWayDataSync f = new OneWayDataSync(m_Details, m_sFieldMap);
			DialogResult r = f.ShowDialog();
			if (r == DialogResult.OK && f.SetDefaults == DialogResult.OK)
				m_Details = f.ProjectDetails;
			f.Dispose();
			return r;
		}

		/// <summary>
		/// Item numbers of one row: several items are separated by the delimiter. With a quantity
		/// above zero the count must match it; a blank item or a mismatch is logged and gives "-1".
		/// </summary>
		protected string[] ItemNums(string ItemNum, int Quantity)
		{
			string delim = string.IsNullOrEmpty(m_Details.Delimeter) ? "," : m_Details.Delimeter;
			string[] items = (ItemNum ?? string.Empty).Split(new string[] { delim }, StringSplitOptions.None);
			for (int i = 0; i < items.Length; i++)
			{
				items[i] = items[i].Trim();
				if (items[i].Length == 0 || (Quantity > 0 && items.Length != Quantity))
				{
					m_swLog.WriteLine(GetMsg(string.Format("MSG_InvalidItemNum;{0},{1}", ItemNum, Quantity)));
					return new string[] { "-1" };
				}
			}
			return items;
		}

		/// <summary>
		/// Cable IDs of the items of one row, by position. A single cable ID for several items is
		/// numbered per item (ID-1, ID-2...); a blank field gives no cable IDs.
		/// </summary>
		protected string[] GetCableIDs(string[] DeviceIDs, string CableIDs)
		{
			string[] ids = ItemNums(CableIDs, -1);
			if (ids.Length == 1 && ids[0] == "-1")
				return null;
			if (ids.Length == DeviceIDs.Length)
				return ids;
			string[] res = new string[DeviceIDs.Length];
			for (int i = 0; i < res.Length; i++)
				res[i] = DeviceIDs.Length == 1 ? ids[0] : string.Format("{0}-{1}", ids[0], i + 1);
			return res;
		}

		/// <summary>
		/// Estimated/actual code: E gives "Estimated", A "Actual", anything else "Normal".
		/// </summary>
		protected string GetPriority(string Code)
		{
			string c = (Code ?? string.Empty).Trim().ToUpper();
			return c.StartsWith("E") ? "Estimated" : c.StartsWith("A") ? "Actual" : "Normal";
		}

		/// <summary>
		/// Running/intermittent/spare code: R or C gives "Continuous", I "Intermittent", S "Spare",
		/// anything else "In-Existence".
		/// </summary>
		protected string GetStatus(string Code)
		{
			string c = (Code ?? string.Empty).Trim().ToUpper();
			return c.StartsWith("R") || c.StartsWith("C") ? "Continuous" : c.StartsWith("I") ? "Intermittent" : c.StartsWith("S") ? "Spare" : "In-Existence";
		}

		/// <summary>
		/// True when at least one of the ratings is above zero.
		/// </summary>
		protected bool HasOneLoadRating(double Rating, double kW, double kVA)
		{
			if (Rating > 0 || kW > 0 || kVA > 0)
				return true;
			m_swLog.WriteLine(GetMsg(string.Format("MSG_NoLoadRating;{0}", m_ItemNum)));
			return false;
		}

		/// <summary>
		/// Writes the exchange XML and filter, then hands them to the host window.
		/// </summary>
		protected void PerformImport()
		{
			WriteExchangeFiles();
			m_GU.SendDataToNORRITIX();
		}

		/// <summary>
		/// Every row of the exchange tables as a component of the exchange XML
		/// (projectdir\DataEx\name_PDC.XML): the table map names the NORRITIX element of each table,
		/// the field map the NORRITIX property of each field; rows flagged deleted are left out and
		/// items with a LordelinGUID carry it. Then the filter file.
		/// </summary>
		protected void WriteExchangeFiles()
		{
			m_GU.InputFile = m_ProjectPathAndName;
			StringBuilder sb = new StringBuilder();
			DataTable dtTables = m_dsPD.Tables[m_sTableMap];
			DataTable dtFields = m_dsPD.Tables[m_sFieldMap];
			string idCol = m_CFs[(int)FieldsStruct.ItemNo].ExactName;
			string delCol = m_CFs[(int)FieldsStruct.Elem3PID].FieldDes;
			foreach (string TableName in m_TableNames)
			{
				DataTable dt = m_dsPD.Tables[TableName];
				if (dt == null || dt.Rows.Count == 0)
					continue;
				string element = string.Empty;
				foreach (DataRow tr in dtTables.Rows)
					if (string.Compare(Convert.ToString(tr["Table3P"]), TableName, true) == 0)
						element = Convert.ToString(tr["NORRITIXTable"]).Trim();
				if (element.Length == 0)
				{
					m_swLog.WriteLine(GetMsg(string.Format("MSG_UnmappedTable;{0}", TableName)));
					continue;
				}
				string tag = m_GU.DevXMLTag(element);
				foreach (DataRow dr in dt.Rows)
				{
					if (dt.Columns.Contains(delCol) && Convert.ToString(dr[delCol]) == bool.TrueString)
						continue;
					string id = Convert.ToString(dr[idCol]);
					sb.AppendFormat("<{0} ID=\"{1}\"", tag, m_GU.CXML(id));
					if (m_htLordelinGUIDByID.ContainsKey(id))
						sb.AppendFormat(" LordelinGUID=\"{0}\"", m_GU.CXML(Convert.ToString(m_htLordelinGUIDByID[id])));
					foreach (DataRow fr in dtFields.Rows)
					{
						string field = Convert.ToString(fr["Field3P"]);
						string prop = Convert.ToString(fr["NORRITIXField"]).Trim();
						if (string.Compare(Convert.ToString(fr["WSorTable3P"]), TableName, true) != 0 || prop.Length == 0 || prop == "ID" || !dt.Columns.Contains(field))
							continue;
						sb.AppendFormat(" {0}=\"{1}\"", prop, m_GU.CXML(Convert.ToString(dr[field])));
					}
					sb.Append("/>");
				}
			}
			sb.Append("</COMPONENTS><LAYOUT></LAYOUT>");
			StreamWriter oSW = m_GU.DataSW;
			oSW.WriteLine(sb.ToString());
			oSW.WriteLine("</PDE>");
			oSW.Close();
			ETFilterUtils oFU = new ETFilterUtils();
			oFU.DataFilePath = m_GU.DataName;
			oFU.FilterFilePath = m_GU.FilterName;
			oFU.GenerateFilterFile();
		}
	}
}
