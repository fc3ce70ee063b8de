/*
 * Holds the project and path settings and drives the setup of the project's mapping database.
 * GetDataMapping copies a template Access file into the project folder when none exists yet, then
 * copies the default device table into it through DBAccessHelper's shared connection.
 * GetDataTables loads the fuse and LVCB tables through a fresh DataLayer, and SaveChanges writes
 * edits back through that same DataLayer, so GetDataTables has to run before SaveChanges.
 */
using dataBase = System.Data;
using Oleb = System.Data.OleDb;
using globalization = System.Globalization;

using collections = System.Collections;
using system = System;
using resource = System.Resources;
using io = System.IO;
using drawing = System.Drawing;
using text = System.Text;

using sysForm = System.Windows.Forms;
using sysWin = System.Windows;



namespace VelneNia
{
	public class DataEx
	{
		public string dataBaseName;
		public string default_DataTableName;
		public string DataTableName;
		public string prjDataBasePath;
		public string sPath;
		public string dPath;
		public string m_AppName;
		public string m_TemplateDBName;
		public static bool m_IsNewproject = false;
		public string m_NORRITIXProjectDir;
        public string m_ProjectPathAndName;
        public int m_WinHandle;
		public collections::Hashtable m_HashTable;
		public TELTERIX.NortaNo m_GU;

        // Skm specific
        public string m_SkmProjectIDXFile;
        public string m_SkmProjectFilePath;
        public string m_SkmProjectName;
        public string m_SkmProjectNameNoExt;
        public string m_SkmMainDrawFilePath;

        public string m_ProjectName;
        public string m_ProjectPath;
        public string m_ProjectPathAndNameStar;
        public string m_ApplicationName;
        public TELTERIX.ETXmlLog m_XmlLog;
        public collections.ArrayList m_ConList;
        public text.StringBuilder m_sbComponentCmds;
        public string m_SkmVersionStr;
        public SKMVERSION m_SkmVersionEnum;
        public bool m_IsComposite;
        public string m_LibFilePath;
        public string[] m_Args;
		

		public Oleb::OleDbConnection m_ConPD;
		public dataBase::ConnectionState ConnState;

		// ProtDevTable : SklordeLinProtDev_Default
		//				  SklordeLinProtDev
		public dataBase::DataSet dataSet;
		public dataBase::DataTable fuseDataTable;
		public DataLayer dataLayer;


		public DataEx()
		{
			m_GU = new TELTERIX.NortaNo();
			ConnState = dataBase::ConnectionState.Closed;
			dataBaseName = "TDB_SkmToNorritix.mdb";
			default_DataTableName = "SklordeLinProtDev_Default";
			DataTableName = "SklordeLinProtDev";
			// Folder of the template database under the program's startup folder; GetDataMapping
			// appends the database file name to it.
			sPath = string.Format("{0}\\{1}", sysForm::Application.StartupPath, "DataExRes");
			dataSet = new dataBase::DataSet();
		}

		/// <summary>
		/// dataLayer is set only by GetDataTables, so that must run first. Fuse rows are saved from
		/// ds, while LVCB rows are saved from the DataLayer's own dataSet.
		/// </summary>
		public void SaveChanges(ref dataBase::DataSet ds)
		{
			dataLayer.SaveFuseData(ref ds);
			dataLayer.SaveLVCBData();
		}
		/// <summary>
		/// Also stores the built path in prjDataBasePath.
		/// </summary>
		private string GetPrjDataBase()
		{
			// Example: project path C:\P with project name X gives C:\P\TDB_X_SkmToNorritix.mdb.
			prjDataBasePath = string.Format("{0}\\TDB_{1}_SkmToNorritix.mdb", m_ProjectPath, m_GU.ProjectName);
			return prjDataBasePath;
		}
		/// <summary>
		/// Performs the same table-name lookup as DBAccessHelper.TableExist, but on the given
		/// connection and without checking its state; GetSchema on a connection that is not open
		/// throws, and the caller catches that.
		/// </summary>
		private bool TableExist(Oleb::OleDbConnection conPD, string TableName)
		{
			string[] restrictions = new string[3];
			restrictions[2] = TableName;
			dataBase::DataTable userTables = conPD.GetSchema("Tables", restrictions);
			if (userTables.Rows.Count > 0)
				return true;
			else
				return false;
		}
		/// <summary>
		/// Returns true only when the project database was absent, the template was copied and the
		/// default table was copied; an existing project database gives false. The path is held in
		/// a local, so the prjDataBasePath field is not updated here.
		/// </summary>
		public bool GetDataMapping()
		{
			string prjDataBasePath = string.Format("{0}\\TDB_{1}_SkmToNorritix.mdb", m_ProjectPath, m_GU.ProjectName);
			// The shared connection is set up before the file check; if GetInstance has already
			// run, the connection to its earlier path is kept.
			ConnState = DBAccessHelper.GetInstance(prjDataBasePath, out m_ConPD);
			if (!m_GU.FileExists(prjDataBasePath))
			{
				// copy default data base to project
				sPath = string.Format("{0}\\{1}", sPath, dataBaseName);
				io::File.Copy(sPath, prjDataBasePath);

				// copy tables from default to project data base		
				string tableName = default_DataTableName; // "SklordeLinProtDev_Default";
				bool ret = CopyTableFromDefault(tableName);
				return ret;
			}
			return false;
		}
		/// <summary>
		/// Relies on the shared connection opened by GetInstance and returns null when the table is
		/// missing.
		/// </summary>
		public dataBase::DataSet GetDataTable()
		{
			return DBAccessHelper.GetTableData(DataTableName);
		}
		/// <summary>
		/// Each call builds a new DataLayer on the project database, replacing the one that
		/// SaveChanges uses, and returns that layer's dataSet.
		/// </summary>
		public dataBase::DataSet GetDataTables()
		{
			dataLayer = new DataLayer(GetPrjDataBase());
			dataLayer.GetFuseDataTable();
			dataLayer.GetLVCBDataTable();
			dataSet = dataLayer.dataSet;
			return dataSet;
		}
		/// <summary>
		/// Each key joins manufacturer and model with a bar, so PtwMfr "M" and PtwModel "X" give
		/// "M|X". Add throws ArgumentException on a repeated pair. The values are the DataRow
		/// objects themselves, so edits made through the table show up through this map.
		/// </summary>
		public collections::Hashtable GetHashTable(dataBase::DataTable dt)
		{
			collections::Hashtable ht = new collections::Hashtable();
			foreach (dataBase::DataRow dr in dt.Rows)
			{
				string mfr = dr["PtwMfr"].ToString();
				string model = dr["PtwModel"].ToString();
				string key = string.Format("{0}|{1}", mfr, model);
				ht.Add(key, dr);
			}
			return ht;
		}
		/// <summary>
		/// The connection comes from DBAccessHelper.GetInstance, so dPath counts only when no
		/// shared connection exists yet. Any failure, including a missing source table, gives
		/// false.
		/// </summary>
		public bool CopyTableFromDefault(string TableName)
		{
			DBAccessHelper.GetInstance(dPath, out m_ConPD);
			// copy tables from source to destination
			try
			{
				string schemaName = string.Format("TDB_{0}_SkmToNorritix.mdb", m_GU.ProjectName);

				Oleb::OleDbCommand cmd;
				cmd = new Oleb::OleDbCommand();
				cmd.Connection = m_ConPD;

				//Insert all data to the new table from source table

				if (TableExist(m_ConPD, TableName))
				{
					// Only placeholders 1 and 2 are used. With the constructor's names this
					// becomes SELECT * INTO [SklordeLinProtDev] FROM SklordeLinProtDev_Default,
					// which creates the project table as a copy of the default table.
					string strSqlQuery = string.Format(
					  "SELECT * INTO [{1}] FROM {2}",
					   schemaName, DataTableName, default_DataTableName);
					cmd.Connection = m_ConPD;
					cmd.CommandType = dataBase::CommandType.Text;
					cmd.CommandText = strSqlQuery;
					try
					{
						cmd.ExecuteNonQuery();
					}
					catch (system::Exception ex)
					{
						sysForm::MessageBox.Show(ex.Message);
						return false;
					}
				}
				else
				{
					return false;
				}
			}
			catch (system::Exception)
			{
				return false;
			}
			return true;
		}

	}
}
