using System;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Text;
using System.Windows.Forms;
using TELTERIX;

namespace ETAccess
{
	/// <summary>
	/// The program class of the MS Access data exchange (format 3). Main reads the host's -d -n -h
	/// arguments and hands the project to a Format3Processor: a new project when the project
	/// database (project dir\DataEx\name.mdb, copied from the default database) does not exist yet,
	/// else a re-sync of the existing one. The base keeps the project details, the project database
	/// (Jet OleDb, TableMap and FieldMap tables), the common field definitions and the log, and
	/// writes the parsed equipment tables as exchange XML through the field map.
	/// </summary>
	public class DataEx
	{
		protected NortaNo m_GU = new NortaNo();
		protected System.Resources.ResourceManager m_RM = new System.Resources.ResourceManager("ETAccess.ETAccess", typeof(DataEx).Assembly);
		protected string m_AppName = "NORRITIX MS Access DataX";
		protected stPDet m_Details;
		protected bool m_IsNewProject;
		protected string m_ProjectPathAndName = string.Empty;
		protected string m_DefaultDB = string.Empty;
		protected string m_XMLFromPS = string.Empty;
		protected DataSet m_dsPD = new DataSet();
		protected OleDbConnection m_conPD;
		protected string m_sTableMap = "TableMap";
		protected string m_sFieldMap = "FieldMap";
		protected int m_NumOfComFields = (int)CFNs.NumOfComFields;
		protected stComField[] m_CFs = new stComField[(int)CFNs.NumOfComFields];
		protected int m_NumOfTables;
		protected string[] m_TableNames = new string[0];
		protected string[] m_DefaultTableNames = new string[0];
		protected string m_sFieldNames = string.Empty;
		protected string m_ItemNum = string.Empty;
		protected StreamWriter m_swLog = StreamWriter.Null;

		[STAThread]
		private static int Main(string[] args)
		{
			DataEx DE = new DataEx();
			try
			{
				DE.ProcessArgs(args);
				Format3Processor fp = new Format3Processor(DE, DE.m_GU.WinHandle);
				bool ok = DE.IsNewProject ? fp.StartNewProject() : fp.OpenProject();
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
		/// Reads -d (project folder), -n (project name), -h (host window) and -x (XML from the host).
		/// The project database is projectdir\DataEx\name.mdb; it is new when that file is absent.
		/// </summary>
		public void ProcessArgs(string[] args)
		{
			m_GU.ProcessArgs(args);
			m_Details.ProjectName = m_GU.ProjectName;
			m_Details.ProjectPath = string.Format("{0}\\DataEx", m_GU.NORRITIXProjectDir);
			m_Details.Delimeter = ",";
			m_ProjectPathAndName = string.Format("{0}\\{1}.mdb", m_Details.ProjectPath, m_Details.ProjectName);
			m_IsNewProject = !File.Exists(m_ProjectPathAndName);
			m_DefaultDB = string.Format("{0}\\DataExRes\\TDB_MSAccess.mdb", Application.StartupPath);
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
		/// New project: asks for the equipment database, copies the default database to the
		/// project database and opens it.
		/// </summary>
		protected void InitNewProject()
		{
			m_GU.HideProgress();
			NewProject f = new NewProject(m_Details);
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
		/// Existing project: opens the project database.
		/// </summary>
		protected void InitExistingProject()
		{
			m_IsNewProject = false;
			OpenProjectDB();
		}

		/// <summary>
		/// Opens the log beside the project database, sets the common fields from m_sFieldNames and
		/// loads the table and field maps of the project database.
		/// </summary>
		private void OpenProjectDB()
		{
			m_swLog = new StreamWriter(Path.ChangeExtension(m_ProjectPathAndName, ".log"), false);
			SetComFields();
			m_conPD = new OleDbConnection(string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0}", m_ProjectPathAndName));
			m_conPD.Open();
			try
			{
				foreach (string table in new string[] { m_sTableMap, m_sFieldMap })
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
		/// m_sFieldNames lists the equipment table's column names in CFNs order, separated by commas.
		/// </summary>
		protected void SetComFields()
		{
			string[] names = m_sFieldNames.Split(',');
			for (int i = 0; i < m_NumOfComFields; i++)
			{
				m_CFs[i].FieldDes = ((CFNs)i).ToString();
				m_CFs[i].ExactName = i < names.Length ? names[i].Trim() : string.Empty;
				m_CFs[i].Index = -1;
				m_CFs[i].Val = string.Empty;
			}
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
		/// Adds a table map row (third-party table, NORRITIX table) to the project database.
		/// </summary>
		protected void Add3PTableInfo(string Table3P, string NORRITIXTable)
		{
			InsertRow(m_sTableMap, new string[] { "Table3P", "NORRITIXTable" }, new string[] { Table3P, NORRITIXTable });
		}

		/// <summary>
		/// Adds a field map row (third-party table, field) to the project database.
		/// </summary>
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
		/// Cable IDs of the devices of one row, by position. A single cable ID for several devices
		/// is numbered per device (ID-1, ID-2...); a blank field gives no cable IDs.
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
		/// Running/intermittent/spare code: R gives "Continuous", I "Intermittent", S "Spare",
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
		/// Writes every parsed row as a component of the exchange XML (projectdir\DataEx\name_PDC.XML):
		/// the table map names the NORRITIX element of each parsed table, the field map the NORRITIX
		/// property of each field. Then hands the data and its filter to the host.
		/// </summary>
		protected void PerformImport()
		{
			WriteExchangeFiles();
			m_GU.SendDataToNORRITIX();
		}

		/// <summary>
		/// The exchange XML of PerformImport and its filter file.
		/// </summary>
		protected void WriteExchangeFiles()
		{
			m_GU.InputFile = m_ProjectPathAndName;
			StringBuilder sb = new StringBuilder();
			DataTable dtTables = m_dsPD.Tables[m_sTableMap];
			DataTable dtFields = m_dsPD.Tables[m_sFieldMap];
			foreach (string TableName in m_TableNames)
			{
				DataTable dt = m_dsPD.Tables[TableName];
				if (dt == null || dt.Rows.Count == 0)
					continue;
				string element = string.Empty;
				foreach (DataRow tr in dtTables.Rows)
					if (Convert.ToString(tr["Table3P"]) == TableName)
						element = Convert.ToString(tr["NORRITIXTable"]).Trim();
				if (element.Length == 0)
				{
					m_swLog.WriteLine(GetMsg(string.Format("MSG_UnmappedTable;{0}", TableName)));
					continue;
				}
				string tag = m_GU.DevXMLTag(element);
				foreach (DataRow dr in dt.Rows)
				{
					sb.AppendFormat("<{0} ID=\"{1}\"", tag, m_GU.CXML(Convert.ToString(dr[m_CFs[0].ExactName])));
					foreach (DataRow fr in dtFields.Rows)
					{
						string field = Convert.ToString(fr["Field3P"]);
						string prop = Convert.ToString(fr["NORRITIXField"]).Trim();
						if (Convert.ToString(fr["WSorTable3P"]) != TableName || prop.Length == 0 || prop == "ID" || !dt.Columns.Contains(field))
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
