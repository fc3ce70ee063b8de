using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Configuration;
using TalvaNor;

namespace ZentaRa
{
	/// <summary>
	/// This class contains one "change" to the project
	/// </summary>
	public class ProjectState : System.IComparable, System.ICloneable
	{
		private string m_ElementID;
		private uint m_GID;
		private string m_Action = "Mod";
		private string m_Module = "UNK";
		private object m_UpdateTS;
		private string m_Content;
		private bool m_Valid;

		#region constructors
		public ProjectState()
		{
		}

		public ProjectState( string _ElementID, uint _GID, string _Action, string _Module, string _Content )
		{
			m_ElementID = _ElementID;
			m_GID = _GID;
			m_Action = _Action;
			m_Module = _Module;
			m_Content = _Content;
		}

		/// <summary>
		/// When the source state is null, every field keeps its default and Valid stays false.
		/// </summary>
		public ProjectState( ProjectState _Other, uint _GID, string _Action, string _Module, string _Content )
		{
			if (_Other != null)
			{
				m_ElementID = _Other.m_ElementID;
				m_GID = _GID;
				m_Action = _Action;
				m_Module = _Module;
				m_Content = _Content;
				m_Valid = true;
			}
		}

		/// <summary>
		/// Reading a column that is absent from the row throws; UpdateTS is kept as the raw
		/// database value so it can be passed back unchanged in the update's WHERE clause.
		/// </summary>
		public ProjectState( DataRow Data )
		{
			m_ElementID = SafeGet.String(Data["ElementID"]).Trim();
			m_GID = SafeGet.UInt32(Data["GID"]);
			m_Action = SafeGet.String(Data["Action"]);
			m_Module = SafeGet.String(Data["Module"]);
			m_UpdateTS = Data["UpdateTS"];
			m_Content = Schedule.SafeGetString(Data["Content"]);
			m_Valid = true;
		}
		#endregion

		#region static sql methods
		/// <summary>
		/// Return update SQL command for this ProjcetState
		/// </summary>
		/// <param name="cs">connection string to use for the query</param>
		private DbCommand GetUpdateSQLCommand( ConnectionStringSettings cs )
		{
			StringBuilder SQL = new StringBuilder();
			// The UpdateTS condition makes this an optimistic update: if the row changed since it
			// was read, no row matches and 0 is returned.
			SQL.Append("UPDATE [RalmeRix].[dbo].[ProjectState] SET [Content]=@Content, [Module]=@Module WHERE [UpdateTS]=@TSUpdate AND [ElementID]=@ElementID AND [GID]=@GID AND [Action]=@Action");

			DbProviderFactory dbProviderFactory = DbProviderFactories.GetFactory(cs.ProviderName);
            String dbCmd = SQL.ToString();
            DbCommand dbCommand = dbProviderFactory.CreateCommand();

			dbCommand.CommandText = dbCmd;
			// Content must not be null here, because its length sets the parameter size; an empty
			// string gives size 0.
			SqlParameter pContent = new SqlParameter("@Content", SqlDbType.NVarChar, this.Content.Length);
			pContent.Value = m_Content;
			dbCommand.Parameters.Add(pContent);

			SqlParameter pModule = new SqlParameter("@Module", SqlDbType.NChar, 3);
			pModule.Value = m_Module;
			dbCommand.Parameters.Add(pModule);

			// The timestamp is null for states that were never read from the database, so such an
			// update matches no row.
			SqlParameter pTsUpdate = new SqlParameter("@TSUpdate", SqlDbType.Timestamp);
			pTsUpdate.Value = m_UpdateTS;
			dbCommand.Parameters.Add(pTsUpdate);

			SqlParameter pElementID = new SqlParameter("@ElementID", SqlDbType.NChar, this.m_ElementID.Length);
			pElementID.Value = m_ElementID;
			dbCommand.Parameters.Add(pElementID);

			// GID is sent as a signed Int, so values above int.MaxValue reach the database as
			// negative numbers.
			SqlParameter pGid = new SqlParameter("@GID", SqlDbType.Int);
			pGid.Value = unchecked((int)this.m_GID);
			dbCommand.Parameters.Add(pGid);

			SqlParameter pAction = new SqlParameter("@Action", SqlDbType.NChar, 3);
			// The action is always written as "Mod", whatever m_Action holds, so rows with any
			// other action are never updated.
			pAction.Value = "Mod";
			dbCommand.Parameters.Add(pAction);

			return dbCommand;
		}

		/// <summary>
		/// Return delete SQL command for this ProjectState
		/// </summary>
		/// <param name="cs">connection string to use for the query</param>
		/// <returns>SQL command</returns>
		private DbCommand GetDeleteSQLCommand(ConnectionStringSettings cs)
		{
			StringBuilder SQL = new StringBuilder();
			// Removes every row for this element, across all GIDs, modules and actions.
			SQL.Append("DELETE FROM [RalmeRix].[dbo].[ProjectState] WHERE [ElementID]=@ElementID ");

			DbProviderFactory dbProviderFactory = DbProviderFactories.GetFactory(cs.ProviderName);
			string dbCmd = SQL.ToString();
			DbCommand dbCommand = dbProviderFactory.CreateCommand();

			dbCommand.CommandText = dbCmd;

			SqlParameter pElementID = new SqlParameter("@ElementID", SqlDbType.NChar, this.m_ElementID.Length);
			pElementID.Value = m_ElementID;
			dbCommand.Parameters.Add(pElementID);

			return dbCommand;
		}

		/// <summary>
		/// Return insert SQL command for this ProjectState
		/// </summary>
		/// <param name="cs">connection string to use for the query</param>
		/// <returns>SQL command</returns>
		private DbCommand GetInsertSQLCommand( ConnectionStringSettings cs )
		{
			StringBuilder SQL = new StringBuilder();
			// The insert always stores "Mod" as the action and leaves UpdateTS to the database.
			SQL.Append("INSERT INTO [RalmeRix].[dbo].[ProjectState] ([ElementID], [GID], [Action],[Module],[Content]) VALUES(@ElementID, @GID, 'Mod', @Module, @Content)");

			DbProviderFactory dbProviderFactory = DbProviderFactories.GetFactory(cs.ProviderName);
			string dbCmd = SQL.ToString();
			DbCommand dbCommand = dbProviderFactory.CreateCommand();

			dbCommand.CommandText = dbCmd;

			SqlParameter pElementID = new SqlParameter("@ElementID", SqlDbType.NChar, this.m_ElementID.Length);
			pElementID.Value = m_ElementID;
			dbCommand.Parameters.Add(pElementID);

			SqlParameter pGid = new SqlParameter("@GID", SqlDbType.Int);
			pGid.Value = unchecked((int)this.m_GID);
			dbCommand.Parameters.Add(pGid);

			SqlParameter pModule = new SqlParameter("@Module", SqlDbType.NChar, 3);
			pModule.Value = m_Module;
			dbCommand.Parameters.Add(pModule);

			SqlParameter pContent = new SqlParameter("@Content", SqlDbType.NVarChar, this.Content.Length);
			pContent.Value = m_Content;
			dbCommand.Parameters.Add(pContent);

			return dbCommand;
		}

		/// <summary>
		/// Double single quotes so the text can be placed inside an SQL string literal
		/// </summary>
		/// <param name="text">text to escape</param>
		/// <returns>escaped text</returns>
		private static string EscapeSqlText( string text )
		{
			// Doubling quotes keeps an element ID such as O'Neil from ending the literal early;
			// null passes through as null.
			return text == null ? null : text.Replace("'", "''");
		}

		/// <summary>
		/// Return SELECT statement, where selected against ProjectState.ElementId
		/// </summary>
		/// <param name="elementId">ElementId value to match in the DB</param>
		/// <returns>SQL statement</returns>
		private static string GetSelectElementSQL( string elementId )
		{
			StringBuilder SQL = new StringBuilder();
			SQL.Append("SELECT * FROM [RalmeRix].[dbo].[ProjectState] WHERE [ElementID]='");
			SQL.Append(EscapeSqlText(elementId));
			SQL.Append("'");
			return SQL.ToString();
		}

		/// <summary>
		/// Return SELECT statement, where selected against ProjectState.GID
		/// </summary>
		/// <param name="gid">GID value to match in the DB</param>
		/// <returns>SQL statement</returns>
		private static string GetSelectGIDSQL( uint gid )
		{
			StringBuilder SQL = new StringBuilder();
			SQL.Append("SELECT * FROM [RalmeRix].[dbo].[ProjectState] WHERE [GID]=");
			SQL.Append(unchecked((int)gid));
			return SQL.ToString();
		}

		/// <summary>
		/// Return SELECT statement, where selected against ElementId, GId and Module: ProjectState.ElementId, ProjectState.GID and ProjectState.Module
		/// </summary>
		/// <param name="ElementId">ElementId value to match in the DB</param>
		/// <param name="GID">GID value to match in the DB</param>
		/// <param name="Module">Module(SSM, ITS) value to match in the DB</param>
		/// <returns>SQL statement</returns>
		private static string GetSelectProjectStateSQL( string ElementId, uint GID, string Module )
		{
			StringBuilder SQL = new StringBuilder();
			SQL.Append("SELECT * FROM [RalmeRix].[dbo].[ProjectState] WHERE [ElementID]='");
			SQL.Append(EscapeSqlText(ElementId));
			SQL.Append("' and [Module]='");
			// Module must not be null here, since ToString is called on it.
			SQL.Append(EscapeSqlText(Module.ToString()));
			SQL.Append("' and [GID]=");
			// GID is written in decimal and unquoted, so the comparison is numeric.
			SQL.Append(unchecked((int)GID).ToString());
			return SQL.ToString();
		}

		/// <summary>
		/// Return SELECT statement, where selected against ElementId, the meter pseudo GID and the module
		/// </summary>
		/// <param name="ElementId">ElementId value to match in the DB</param>
		/// <param name="modType">Project change module type</param>
		/// <returns>SQL statement</returns>
		protected static string GetSelectMeterSQL( string ElementId, ProjectChangeModuleTypes modType )
		{
			string SQL

				= GetSelectProjectStateSQL(ElementId, 2183266305u,
											modType.ToString());
			return SQL;
		}

		/// <summary>
		/// Return SELECT statement, where selected against ProjectState.Module
		/// </summary>
		/// <param name="modType">Project change module type</param>
		/// <returns>SQL statement</returns>
		private static string GetSelectModuleSQL(ProjectChangeModuleTypes modType)
		{
			StringBuilder SQL = new StringBuilder();
			SQL.Append("SELECT * FROM [RalmeRix].[dbo].[ProjectState] WHERE [Module]='");
			// The enum name is written without escaping; this is only the case for enum values.
			SQL.Append(modType.ToString());
			SQL.Append("'");

			return SQL.ToString();
		}

		#endregion

		#region other private methods

		/// <summary>
		/// Execute the given SQL without any results
		/// </summary>
		/// <param name="c">SQL command</param>
		/// <param name="cs">connection string</param>
		/// <returns>revised number of rows in the databse</returns>
		private int ExecuteNonQuery( DbCommand c, ConnectionStringSettings cs )
		{
			int rows = 0;

			if (cs != null)
			{
				DbCommand dbCommand = c;

				DbProviderFactory dbProviderFactory = DbProviderFactories.GetFactory(cs.ProviderName);
				using (DbConnection dbConn = dbProviderFactory.CreateConnection())
				{
					dbConn.ConnectionString = cs.ConnectionString;
					dbCommand.Connection = dbConn;
					dbConn.Open();

					rows = dbCommand.ExecuteNonQuery();
				}
			}

			return rows;
		}

		/// <summary>
		/// Build a list of ProjectStates from a table of result rows
		/// </summary>
		/// <param name="dt">Table of result rows</param>
		/// <returns>List of found project states</returns>
		private static List<ProjectState> DataTableToProjectStateList( DataTable dt )
		{
			List<ProjectState> list = null;

			if (dt != null)
			{
				list = new List<ProjectState>();

				foreach (DataRow row in dt.Rows)
				{
					list.Add(new ProjectState(row));
				}
			}

			return list;
		}

			#endregion

		#region static public methods

		/// <summary>
		/// Return record in ZentaRa::ProjectState for element with given ElementId
		/// </summary>
		/// <param name="cs">connection string</param>
		/// <param name="ElementId">name of element</param>
		/// <param name="GID">GID the ElementId was added to the project with</param>
		/// <param name="Module">Module name</param>
		/// <returns>Data from the matching row in the database</returns>
		static public ProjectState GetElementProjectState( ConnectionStringSettings cs, string ElementId, uint GID, string Module )
		{
			ProjectState projectState = null;

			if (cs != null)
			{
				String SQL = GetSelectProjectStateSQL(ElementId, GID, Module);
				DataTable dt = DataConsistencyAccess.GetDataTable(cs, SQL);
				List<ProjectState> projectStates = DataTableToProjectStateList(dt);

				if ((projectStates != null) && 0 < projectStates.Count)
				{
					// When several rows match, the first one returned by the query wins.
					projectState = projectStates[0]; //only one row to return
				}

				if (null == projectState)
					projectState = new ProjectState(ElementId, GID, "MOD", Module, string.Empty);
			}
			return projectState;
		}

		/// <summary>
		/// Return a list of all database changes where selected against ProjectState.GID
		/// </summary>
		/// <param name="cs">connection string</param>
		/// <param name="elementGID">GID value to match in the DB</param>
		/// <returns>List of found related changes</returns>
		static public List<ProjectState> GetGIDProjectChanges( ConnectionStringSettings cs, uint elementGID )
		{
			String SQL = GetSelectGIDSQL(elementGID);
			DataTable dt = DataConsistencyAccess.GetDataTable(cs, SQL);

			return DataTableToProjectStateList(dt);
		}

		/// <summary>
		/// Return a list of all database changes made to the given module
		/// </summary>
		/// <param name="cs">connection string</param>
		/// <param name="modType">Project change module type</param>
		/// <returns>List of found related changes</returns>
		static public List<ProjectState> GetModuleProjectChanges( ConnectionStringSettings cs,
																ProjectChangeModuleTypes modType )
		{
			String SQL = GetSelectModuleSQL(modType);
			DataTable dt = DataConsistencyAccess.GetDataTable(cs, SQL);

			return DataTableToProjectStateList(dt);
		}

		#endregion

		#region public methods

		/// <summary>
		/// Execute command to update this ProjectState row into the database
		/// </summary>
		/// <param name="cs">database connection</param>
		/// <returns>revised number of rows in the databse</returns>
		public int UpdateToDB(ConnectionStringSettings cs)
		{
			int rows = 0;

			if (cs != null)
			{
				DbCommand dbCommand = GetUpdateSQLCommand(cs);
				rows = ExecuteNonQuery(dbCommand, cs);
			}

			return rows;
		}

		/// <summary>
		/// Execute command to remove this ProjectState row from the database
		/// </summary>
		/// <param name="cs">database connection</param>
		/// <returns>revised number of rows in the databse</returns>
		public int DeleteFromDB( ConnectionStringSettings cs )
		{
			int rows = 0;

			if (cs != null)
			{
				DbCommand dbCommand = GetDeleteSQLCommand(cs);
				rows = ExecuteNonQuery(dbCommand, cs);
			}

			return rows;
		}

		/// <summary>
		/// Execute command to add this ProjectState row into the database
		/// </summary>
		/// <param name="cs">database connection</param>
		/// <returns>revised number of rows in the databse</returns>
		public int AddToDB( ConnectionStringSettings cs )
		{
			int rows = 0;

			if (cs != null)
			{
				DbCommand dbCommand = GetInsertSQLCommand(cs);
				rows = ExecuteNonQuery(dbCommand, cs);
			}

			return rows;
		}

		#endregion

		#region properties
		public string ID
		{
			get { return m_ElementID; }
		}
		public uint GID
		{
			get { return m_GID; }
		}
		public string Action
		{
			get { return m_Action; }
		}
		public string Module
		{
			get { return m_Module; }
		}
		public object UpdateTS
		{
			get { return m_UpdateTS; }
		}
		public string Content
		{
			get { return m_Content; }
		}
		public ProjectChangeModuleTypes ModuleType
		{
			get
			{
				// Compares the stored text exactly, so a padded or differently cased module
				// becomes UNK.
				if (m_Module == ProjectChangeModuleTypes.ITS.ToString())
					return ProjectChangeModuleTypes.ITS;
				else if (m_Module == ProjectChangeModuleTypes.SSM.ToString())
					return ProjectChangeModuleTypes.SSM;
				else if (m_Module == ProjectChangeModuleTypes.ILS.ToString())
					return ProjectChangeModuleTypes.ILS;
				else if (m_Module == ProjectChangeModuleTypes.AGC.ToString())
					return ProjectChangeModuleTypes.AGC;
				else if (m_Module == ProjectChangeModuleTypes.SLF.ToString())
					return ProjectChangeModuleTypes.SLF;
				else if (m_Module == ProjectChangeModuleTypes.PRI.ToString())
					return ProjectChangeModuleTypes.PRI;
				return ProjectChangeModuleTypes.UNK;
			}
		}
		public ProjectChangeActionTypes ActionType
		{
			get
			{
				// Only the exact text "DEL" counts as deleted; "Mod", "MOD" and anything else
				// count as modified.
				if (m_Action == "DEL")
					return ProjectChangeActionTypes.Deleted;
				return ProjectChangeActionTypes.Modified;
			}
		}
		public bool Valid { get { return m_Valid; } }
		#endregion

		#region event listeners

		/// <summary>
		/// Marks this state invalid when the schedule cache is refreshed
		/// </summary>
		/// <param name="sender">Cache that was changed</param>
		/// <param name="ty">Type of the cache</param>
		public void OnCacheRefreshedEvent( object sender, OpConCacheTypeEnum ty )
		{
			if (ty == OpConCacheTypeEnum.CacheTypeSchedule)
			{
				m_Valid = false;
			}
		}
		#endregion

		#region CompareTo and Clone

		/// <summary>
		/// Compare this ProjectState to another object, which must be a ProjectChange
		/// </summary>
		/// <param name="obj">Other object</param>
		/// <returns>always less than 0</returns>
		int System.IComparable.CompareTo( object obj )
		{
			// Returns -1 for any ProjectChange, so a ProjectState always sorts before it.
			if (!(obj is ProjectChange))
				throw new ArgumentException("CompareTo() argument is not a ProjectChange", "obj");

			int res = -1;
			return res;
		}

		/// <summary>
		/// Make a copy of this ProjectState (for database update)
		/// </summary>
		/// <returns>Copy of this</returns>
		public object Clone()
		{
			ProjectState ps = new ProjectState();

			ps.m_ElementID = this.m_ElementID;
			ps.m_GID = this.m_GID;
			ps.m_Module = this.m_Module;
			ps.m_Action = this.m_Action;
			ps.m_UpdateTS = this.m_UpdateTS;
			ps.m_Content = this.m_Content;

			return ps;
		}
		#endregion
	}
}
