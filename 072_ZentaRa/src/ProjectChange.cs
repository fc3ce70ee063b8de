using System;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Text;

namespace ZentaRa
{
    /// <summary>
    /// This class is the equivalent of OpConData.ProjectChange but retrieves its data internally from the Interchange database.
    /// </summary>
    public class ProjectChange : IComparable, ICloneable
    {
        #region Public Members

        /// <summary>
        /// Overwrites every field, including Valid and UpdateTS, with those of Other. A null Other
        /// throws.
        /// </summary>
        public virtual void Copy(ProjectChange Other)
        {
            m_ElementID = Other.m_ElementID;
            m_GID = Other.m_GID;
            m_Action = Other.m_Action;
            m_Module = Other.m_Module;
            m_UpdateTS = Other.m_UpdateTS;
            m_Content = Other.m_Content;
            m_Valid = Other.m_Valid;
        }

        /// <summary>
        /// Retrieves the element ID of the Project Change (well, the ID of the element in the PRC)
        /// </summary>
        public string ID
        {
            get
            {
                return m_ElementID;
            }
        }

        /// <summary>
        /// Retrieves the Global ID of the project change... this, along with the ID, will unique identify this change, so that it
        /// can be distinguished from a change of the same element in a different module.
        /// </summary>
        public long GID
        {
            get
            {
                return m_GID;
            }
        }

        /// <summary>
        /// Retrieves the Action code of this project change.  
        /// </summary>
        public string Action
        {
            get
            {
                return m_Action;
            }
        }

        /// <summary>
        /// Retrieves the file name of the project change
        /// </summary>
        public string Module
        {
            get
            {
                return m_Module;
            }
            set
            {
                m_Module = value;
            }
        }

        /// <summary>
        /// Retrieves time that this changed was last updated or inserted
        /// </summary>
        public object UpdateTS
        {
            get
            {
                return m_UpdateTS;
            }
        }

        /// <summary>
        /// Retrieves the content of the change that is the action code(either Mod or Del was chosen).
        /// </summary>
        public string Content
        {
            get
            {
                return m_Content;
            }
            set
            {
                m_Content = value;
            }
        }

        /// <summary>
        /// Retrieves the module type
        /// </summary>
        public ProjectChangeModuleTypes ModuleType
        {
            get
            {
                // Codes match exactly and case-sensitively. Any other text, including padded or
                // lower-case codes, maps to UNK.
                if (m_Module == "ITS")
                    return ProjectChangeModuleTypes.ITS;
                else if (m_Module == "SSM")
                    return ProjectChangeModuleTypes.SSM;
                else if (m_Module == "ILS")
                    return ProjectChangeModuleTypes.ILS;
                else if (m_Module == "AGC")
                    return ProjectChangeModuleTypes.AGC;
                else if (m_Module == "SLF")
                    return ProjectChangeModuleTypes.SLF;
                else if (m_Module == "PRI")
                    return ProjectChangeModuleTypes.PRI;

                return ProjectChangeModuleTypes.UNK;
            }
        }

        /// <summary>
        /// Retrieves the action type
        /// </summary>
        public ProjectChangeActionTypes ActionType
        {
            get
            {
                // Only the exact code "DEL" counts as deleted. Everything else, including "Del" or
                // an unset action, is treated as modified.
                if (m_Action == "DEL")
                {
                    return ProjectChangeActionTypes.Deleted;
                }
                return ProjectChangeActionTypes.Modified;
            }
        }

        /// <summary>
        /// Tells the caller whether this object is valid or whether it needs to be refreshed.
        /// </summary>
        public bool Valid
        {
            get
            {
                return m_Valid;
            }
        }

        #endregion Public Members

        #region Nonpublic Members

        private string m_ElementID;
        private long m_GID;
        private object m_UpdateTS;
        protected string m_Content;
        private bool m_Valid;
        /// <summary>
        /// Defaults for a change built with no arguments. Valid stays false until a constructor
        /// sets it.
        /// </summary>
        private string m_Action = "Mod";
        private string m_Module = "UNK";

        /// <summary>
        /// Default constructor.
        /// </summary>
        public ProjectChange()
        {
        }

        /// <summary>
        /// Create a project change that isn't tied to the PRC.
        /// </summary>
        /// <param name="_ElementID">Element ID of the thing that has changed.</param>
        /// <param name="_GID">Global ID of the thing that has changed.</param>
        /// <param name="_Action">Action that was performed on the element.</param>
        /// <param name="_Module">Module in which the action was performed</param>
        /// <param name="_Content">Data content of the thing that was changed.</param>
        public ProjectChange(string _ElementID, uint _GID, string _Action, string _Module, string _Content)
        {
            m_ElementID = _ElementID;
            // uint widens to long without loss, so GID holds 0 through 4294967295 here. This
            // constructor leaves Valid false.
            m_GID = _GID;
            m_Action = _Action;
            m_Module = _Module;
            m_Content = _Content;
        }

        /// <summary>
        /// Create a project change object from another object.  If for instance you were changing the value
        /// of ITS element, you might find that ProjectChange already holds the GID and ElementID of the element in question.  
        /// So long as you know what you're doing, you can simply copy everything from the other object and change only those
        /// values that are different from it.
        /// </summary>
        /// <param name="_Other">Another project change object to copy</param>
        /// <param name="_GID">Global ID for this new change.</param>
        /// <param name="_Action">Action performed in this module.</param>
        /// <param name="_Module">Name of the module in which the action was performed.</param>
        /// <param name="_Content">Content of the new change.</param>
        public ProjectChange(ProjectChange _Other, uint _GID, string _Action, string _Module, string _Content)
        {
            // A null _Other leaves every field at its default, including Valid false, and the
            // passed GID, action, module and content are ignored. Only ElementID is taken from
            // _Other.
            if (null != _Other)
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
        /// This creates a copy of the project change object stored in the NORRITIX datbase as retrieved from the 
        /// Interchange database.
        /// </summary>
        /// <param name="Data">Row of data from the data table adapter for a ProjectChange element.</param>
        public ProjectChange(DataRow Data)
        {
            // ElementID is trimmed, which removes the padding of fixed-width NChar columns. Action
            // and Module are not trimmed, so their codes compare against the exact stored text.
            m_ElementID = SafeGet.String(Data["ElementID"]).Trim();
            m_GID = SafeGet.Int64(Data["GID"]);
            m_Action = SafeGet.String(Data["Action"]);
            m_Module = SafeGet.String(Data["Module"]);
            // Kept as the raw column object, so it may be DBNull or a byte array depending on the
            // column.
            m_UpdateTS = Data["UpdateTS"];
            m_Content = SafeGet.String(Data["Content"]);
            m_Valid = true;
        }

        /// <summary>
        /// Build an SQL Command object that will update a ProjectChange object in the Interchange database.
        /// </summary>
        /// <param name="cs">Connection string described in the OpCon configuration file.</param>
        /// <returns> DbCommand that will perform an update on a row in the ProjectChange table.</returns>
        private DbCommand GetUpdateSQLCommand(ConnectionStringSettings cs)
        {
            StringBuilder sq = new StringBuilder();
            // The WHERE clause matches on ElementID, GID and Action. Only Content and Module are
            // changed. Because the Action parameter is fixed to "Mod", deleted entries are never
            // updated here.
            sq.Append("UPDATE [RalmeRix].[dbo].[ProjectChanges] SET [Content]=@Content, [Module]=@Module WHERE [ElementID]=@ElementID AND [GID]=@GID AND [Action]=@Action");

            // The factory comes from the configured provider, but the parameters added are
            // SqlParameter. This only works when the provider is the SQL Server client.
            DbProviderFactory factory = DbProviderFactories.GetFactory(cs.ProviderName);
            string strSQL = sq.ToString();

            DbCommand cmd = factory.CreateCommand();
            cmd.CommandText = strSQL;

            // The parameter size is taken from Content.Length, so Content must be non-null before
            // the command is built.
            SqlParameter paramContent = new SqlParameter("@Content", SqlDbType.NVarChar, Content.Length);
            paramContent.Value = m_Content;
            cmd.Parameters.Add(paramContent);

            // Module codes are three characters; anything longer is cut to the size.
            SqlParameter paramModule = new SqlParameter("@Module", SqlDbType.NChar, 3);
            paramModule.Value = m_Module;
            cmd.Parameters.Add(paramModule);

            // This parameter is added to the command but is not referenced in the command text.
            SqlParameter paramUpdate = new SqlParameter("@TSUpdate", SqlDbType.Timestamp);
            paramUpdate.Value = m_UpdateTS;
            cmd.Parameters.Add(paramUpdate);

            // The size equals the current ElementID length, so ElementID must be non-null.
            SqlParameter paramID = new SqlParameter("@ElementID", SqlDbType.NChar, m_ElementID.Length);
            paramID.Value = m_ElementID;
            cmd.Parameters.Add(paramID);

            SqlParameter paramGID = new SqlParameter("@GID", SqlDbType.BigInt);
            paramGID.Value = m_GID;
            cmd.Parameters.Add(paramGID);

            SqlParameter paramAction = new SqlParameter("@Action", SqlDbType.NChar, 3);
            // Always matches the "Mod" action, whatever this object's own action is.
            paramAction.Value = "Mod";
            cmd.Parameters.Add(paramAction);

            return cmd;
        }

        /// <summary>
        /// Update a project change object in the Interchange database.
        /// </summary>
        /// <param name="cs">Connection string passed in the configuration file.</param>
        /// <returns> 1 if successful, 0 or less if unsuccessful.</returns>
        public int Update(ConnectionStringSettings cs)
        {
            // Any failure, including connection, open or execute errors, is caught and gives 0. A
            // null cs also gives 0. Callers cannot tell a failure from a statement that matched no
            // rows.
            int result = 0;
            if (null != cs)
            {
                try
                {
                    // ExecuteNonQuery catches connection, open and execute errors; this catch only
                    // sees errors from building the command.
                    result = ExecuteNonQuery(GetUpdateSQLCommand(cs), cs);
                }
                catch (System.Exception ex)
                {
                    string message = "There's error when update record to SQL server. Please check the <connectionStrings> section in your NORRITIX.exe.config file, and make sure the SQL server is in service.\n\nError message: ";
                    message = message + ex.Message;
                }
            }
            return result;
        }

        /// <summary>
        /// Builds an SQL command that will delete a given project change from the Interchange project changes table.
        /// </summary>
        /// <param name="cs">Connection string from the configuration file.</param>
        /// <returns>DbCommand that will delete the rows of this element from the ProjectChange table.</returns>
        private DbCommand GetDeleteSQLCommand(ConnectionStringSettings cs)
        {
            StringBuilder sq = new StringBuilder();
            // Removes every row with this ElementID across all modules, GIDs and actions, not only
            // this change.
            sq.Append("DELETE FROM [RalmeRix].[dbo].[ProjectChanges] WHERE [ElementID]=@ElementID ");

            DbProviderFactory factory = DbProviderFactories.GetFactory(cs.ProviderName);
            string strSQL = sq.ToString();

            DbCommand cmd = factory.CreateCommand();
            cmd.CommandText = strSQL;

            SqlParameter paramID = new SqlParameter("@ElementID", SqlDbType.NChar, m_ElementID.Length);
            paramID.Value = m_ElementID;
            cmd.Parameters.Add(paramID);

            return cmd;
        }

        /// <summary>
        /// Delete a project change from the Interchange database.
        /// </summary>
        /// <param name="cs">Connection string from the configuration file.</param>
        /// <returns>1 if successful, 0 or less if not.</returns>
        public int Delete(ConnectionStringSettings cs)
        {
            int result = 0;
            if (null != cs)
            {
                try
                {
                    result = ExecuteNonQuery(GetDeleteSQLCommand(cs), cs);
                }
                catch (System.Exception ex)
                {
                    string message = "There's error when Delete record in SQL server. Please check the <connectionStrings> section in your NORRITIX.exe.config file, and make sure the SQL server is in service.\n\nError message: ";
                    message = message + ex.Message;
                }
            }
            return result;
        }

        /// <summary>
        /// Builds an SQL command that will insert a new project change into the Interchange project
        /// changes table.
        /// </summary>
        /// <param name="cs">Connection string from the configuration file.</param>
        /// <returns>DbCommand that will insert this change into the ProjectChange table.</returns>
        private DbCommand GetInsertSQLCommand(ConnectionStringSettings cs)
        {
            StringBuilder sq = new StringBuilder();
            // Action is always stored as 'Mod', whatever m_Action holds. UpdateTS is not supplied,
            // so any value it gets comes from the database.
            sq.Append("INSERT INTO [RalmeRix].[dbo].[ProjectChanges] ([ElementID], [GID], [Action],[Module],[Content]) VALUES(@ElementID, @GID, 'Mod', @Module, @Content)");

            DbProviderFactory factory = DbProviderFactories.GetFactory(cs.ProviderName);
            string strSQL = sq.ToString();

            DbCommand cmd = factory.CreateCommand();
            cmd.CommandText = strSQL;

            SqlParameter paramID = new SqlParameter("@ElementID", SqlDbType.NChar, m_ElementID.Length);
            paramID.Value = m_ElementID;
            cmd.Parameters.Add(paramID);

            SqlParameter paramGID = new SqlParameter("@GID", SqlDbType.BigInt);
            paramGID.Value = m_GID;
            cmd.Parameters.Add(paramGID);

            SqlParameter paramModule = new SqlParameter("@Module", SqlDbType.NChar, 3);
            paramModule.Value = m_Module;
            cmd.Parameters.Add(paramModule);

            // Content must be non-null, because its length sets the parameter size.
            SqlParameter paramContent = new SqlParameter("@Content", SqlDbType.NVarChar, Content.Length);
            paramContent.Value = m_Content;
            cmd.Parameters.Add(paramContent);

            return cmd;
        }

        /// <summary>
        /// Insert a project change into the Interchange database.
        /// </summary>
        /// <param name="cs">Connection string from the configuration file.</param>
        /// <returns>1 if successful, 0 or less if not.</returns>
        public int Insert(ConnectionStringSettings cs)
        {
            // Same contract as Update: 0 on a null cs or any caught error, otherwise the affected
            // row count.
            int result = 0;
            if (null != cs)
            {
                try
                {
                    result = ExecuteNonQuery(GetInsertSQLCommand(cs), cs);
                }
                catch (System.Exception ex)
                {
                    string message = "There's error when Insert record to SQL server. Please check the <connectionStrings> section in your NORRITIX.exe.config file, and make sure the SQL server is in service.\n\nError message: ";
                    message = message + ex.Message;
                }
            }

            return result;
        }

        /// <summary>
        /// Doubles single quotes so that a value can be placed inside an SQL string literal.
        /// </summary>
        /// <param name="value">Value to be placed in the SQL statement.</param>
        /// <returns>The escaped value, or null if the value was null.</returns>
        private static string EscapeSqlLiteral(string value)
        {
            // Doubling quotes keeps the value inside one SQL string literal. For example, O'Hara
            // becomes O''Hara.
            if (null == value)
            {
                return null;
            }
            return value.Replace("'", "''");
        }

        /// <summary>
        /// Construct an SQL statement that will retrieve all project changes the belong to a certain element.
        /// </summary>
        /// <param name="elementId">Element ID of the changes to be retrieved.</param>
        /// <returns>SQL select statement that will retrive the project changes.</returns>
        private static string GetSelectElementSQL(string elementId)
        {
            StringBuilder sq = new StringBuilder();
            // The element ID is escaped and quoted because it is placed into the text rather than
            // passed as a parameter.
            sq.Append("SELECT * FROM [RalmeRix].[dbo].[ProjectChanges] WHERE [ElementID]='");
            sq.Append(EscapeSqlLiteral(elementId));
            sq.Append("'");
            return sq.ToString();
        }

        /// <summary>
        /// Construct an SQL statement that will retrieve all project changes the belong to a certain global ID.
        /// </summary>
        /// <param name="gid">Global ID of the changes to be retrieved.</param>
        /// <returns>SQL select statement that will retrive the project changes.</returns>
        private static string GetSelectGIDSQL(uint gid)
        {
            StringBuilder sq = new StringBuilder();
            // A uint is formatted as digits only, so it needs no quoting or escaping.
            sq.Append("SELECT * FROM [RalmeRix].[dbo].[ProjectChanges] WHERE [GID]=");
            sq.Append(gid);
            return sq.ToString();
        }

        /// <summary>
        /// Retrieve that particular generator with a specific element ID
        /// </summary>
        /// <param name="elementId">string containing the element ID of the generator for which you would like the</param>
        /// <returns>string that is a SQL statememt detailing the SQL request to retrieve that particular element</returns>
        protected static string GetSelectGeneratorSQL(string elementId)
        {
            StringBuilder sq = new StringBuilder();
            sq.Append("SELECT * FROM [RalmeRix].[dbo].[ProjectChanges] WHERE [ElementID]='");
            sq.Append(EscapeSqlLiteral(elementId));
            // Restricts the search to AGC rows with one fixed GID.
            sq.Append("' and [Module]='AGC' and [GID]=2182283265");
            return sq.ToString();
        }

        /// <summary>
        /// get SQL statement for select the project change from an element with specific element id and module
        /// </summary>
        /// <param name="ElementId">string containig the element id of the element to get the changes</param>
        /// <param name="GID">Controled Object Class</param>
        /// <param name="Module">module enumerated type</param>
        /// <returns>string that is a SQL statememt detailing the SQL request to retrieve that particular element</returns>
        protected static string GetSelectProjectChangeSQL(string ElementId, uint GID, string Module)
        {
            StringBuilder sq = new StringBuilder();
            sq.Append("SELECT * FROM [RalmeRix].[dbo].[ProjectChanges] WHERE [ElementID]='");
            sq.Append(EscapeSqlLiteral(ElementId));
            sq.Append("' and [Module]='");
            // Module must be non-null, because ToString is called on it.
            sq.Append(EscapeSqlLiteral(Module.ToString()));
            sq.Append("' and [GID]=");
            sq.Append(GID.ToString());
            return sq.ToString();
        }

        /// <summary>
        /// Construct an SQL statement that will restrict our search to a particular module.
        /// </summary>
        /// <param name="modType">Module type on which we will restrict the search.</param>
        /// <returns>SQL select statement that will retrieve the project changes of the module.</returns>
        private static string GetSelectModuleSQL(ProjectChangeModuleTypes modType)
        {
            StringBuilder sq = new StringBuilder();
            // Enum values without a case, including UNK, select rows whose Module is "UNK".
            string strModuleType = "UNK";
            switch (modType)
            {
                case ProjectChangeModuleTypes.AGC:
                    strModuleType = "AGC";
                    break;
                case ProjectChangeModuleTypes.ILS:
                    strModuleType = "ILS";
                    break;
                case ProjectChangeModuleTypes.ITS:
                    strModuleType = "ITS";
                    break;
                case ProjectChangeModuleTypes.PRI:
                    strModuleType = "PRI";
                    break;
                case ProjectChangeModuleTypes.SLF:
                    strModuleType = "SLF";
                    break;
                case ProjectChangeModuleTypes.SSM:
                    strModuleType = "SSM";
                    break;
            }
            sq.Append("SELECT * FROM [RalmeRix].[dbo].[ProjectChanges] WHERE [Module]='");
            sq.Append(strModuleType);
            sq.Append("'");
            return sq.ToString();
        }

        /// <summary>
        /// Execute a non query on the Interchange database.
        /// </summary>
        /// <param name="c">Query to be executed (does not contain a connection).</param>
        /// <param name="cs">Connection string from the configuration file.</param>
        /// <returns>The number of rows affected in the query.</returns>
        private int ExecuteNonQuery(DbCommand c, ConnectionStringSettings cs)
        {
            // Shared runner for Update, Delete, Insert and the *ToDB methods: 0 on a null cs or any
            // caught error, and the connection is disposed when the call ends.
            int result = 0;
            if (null != cs)
            {
                try
                {
                    DbCommand retCommand = c;

                    DbProviderFactory factory = DbProviderFactories.GetFactory(cs.ProviderName);
                    using (DbConnection conn = factory.CreateConnection())
                    {
                        conn.ConnectionString = cs.ConnectionString;
                        retCommand.Connection = conn;
                        conn.Open();

                        result = retCommand.ExecuteNonQuery();
                    }
                }
                catch (System.Exception ex)
                {
                    string message = "There's error when execute command on SQL server. Please check the <connectionStrings> section in your NORRITIX.exe.config file, and make sure the SQL server is in service.\n\nError message: ";
                    message = message + ex.Message;
                }
            }

            return result;
        }

        /// <summary>
        /// Convert a data table of project changes into a list of project change objects.
        /// </summary>
        /// <param name="dt">A data table gathered from the Intechange database.</param>
        /// <returns>A list of ProjectChange objects</returns>
        private static List<ProjectChange> DataTableToProjectChangeList(DataTable dt)
        {
            // A null table gives null; a table with no rows gives an empty list. Every row gets
            // Valid true.
            List<ProjectChange> list = null;
            if (null != dt)
            {
                list = new List<ProjectChange>();
                foreach (DataRow row in dt.Rows)
                {
                    list.Add(new ProjectChange(row));
                }
            }
            return list;
        }

        /// <summary>
        /// Alias for Update, so that C# code doesn't need to pass as many parameters.
        /// </summary>
        /// <param name="cs">Connection string from configuration file.</param>
        /// <returns>The number of rows affected in the update.</returns>
        public int UpdateToDB(ConnectionStringSettings cs)
        {
            int result = 0;
            if (null != cs)
            {
                // Builds the same command as Update, so the same preconditions apply: Content and
                // ElementID must be non-null.
                DbCommand retCommand = GetUpdateSQLCommand(cs);
                result = ExecuteNonQuery(retCommand, cs);
            }

            return result;
        }

        /// <summary>
        /// Alias for Delete, so that C# code needs to pass fewer pramaters.
        /// </summary>
        /// <param name="cs">Connection string from the configuration file.</param>
        /// <returns>The number of rows affected in the delete.</returns>
        public int DeleteFromDB(ConnectionStringSettings cs)
        {
            int result = 0;
            if (null != cs)
            {
                // Same scope as Delete: all rows for this ElementID are removed.
                DbCommand retCommand = GetDeleteSQLCommand(cs);
                result = ExecuteNonQuery(retCommand, cs);
            }
            return result;
        }

        /// <summary>
        /// Alias for Insert, so that C# doesn't have to pass so many parameters
        /// </summary>
        /// <param name="cs">Connection string from the configuration file.</param>
        /// <returns>The number of rows inserted,</returns>
        public int AddToDB(ConnectionStringSettings cs)
        {
            int result = 0;
            if (null != cs)
            {
                DbCommand retCommand = GetInsertSQLCommand(cs);
                result = ExecuteNonQuery(retCommand, cs);
            }
            return result;
        }

        /// <summary>
        /// Static method to retrieve the project changes that belong to a specific element.
        /// </summary>
        /// <param name="cs">Connection string from the configuration file.</param>
        /// <param name="elementId">ElementID of the project changes to be obtained.</param>
        /// <returns>A list of all project changes belonging to the element.</returns>
        public static List<ProjectChange> GetElementProjectChanges(ConnectionStringSettings cs, string elementId)
        {
            List<ProjectChange> list = null;
            if (null != cs)
            {
                string sqlStr = GetSelectElementSQL(elementId);
                // cs is checked for null above, so a null cs gives null rather than a query.
                DataTable dtbl = TalvaNor.DataConsistencyAccess.GetDataTable(cs, sqlStr);
                list = DataTableToProjectChangeList(dtbl);
                if (null == list)
                {
                    list = new List<ProjectChange>();
                }
                // The list is never empty when cs is set. If no rows are found, it holds one
                // placeholder change with only the ElementID set, no Content, Action "Mod", Module
                // "UNK" and Valid false. Callers can tell it apart by Valid or by the null
                // Content.
                if (0 == list.Count)
                {
                    // Object hasn't been added to interchange yet, so return an empty change for it.
                    ProjectChange elmChange = new ProjectChange();
                    elmChange.m_ElementID = elementId;
                    list.Add(elmChange);
                }
            }
            return list;
        }

        /// <summary>
        /// Return the project changes that have the given GID.
        /// </summary>
        /// <param name="cs">Connection string from the configuration file.</param>
        /// <param name="elementGID">Global ID of the project changes to be obtained.</param>
        /// <returns>A list of project changes with the given GID.</returns>
        public static List<ProjectChange> GetGIDProjectChanges(ConnectionStringSettings cs, uint elementGID)
        {
            // Unlike GetElementProjectChanges, there is no null check on cs here, and no
            // placeholder is added when no rows are found.
            string sqlStr = GetSelectGIDSQL(elementGID);
            DataTable dtbl = TalvaNor.DataConsistencyAccess.GetDataTable(cs, sqlStr);
            return DataTableToProjectChangeList(dtbl);
        }

        /// <summary>
        /// Get all project changes from a specific module.
        /// </summary>
        /// <param name="cs">Connection string from the configuration file.</param>
        /// <param name="modType">The module type that we need to get project changes from.</param>
        /// <returns>A list of project changes from a given module</returns>
        public static List<ProjectChange> GetModuleProjectChanges(ConnectionStringSettings cs, ProjectChangeModuleTypes modType)
        {
            string sqlStr = GetSelectModuleSQL(modType);
            DataTable dtbl = TalvaNor.DataConsistencyAccess.GetDataTable(cs, sqlStr);
            return DataTableToProjectChangeList(dtbl);
        }
        #endregion Nonpublic Members

        #region IComparable Members

        int IComparable.CompareTo(object obj)
        {
            if (obj is ProjectChange)
            {
                ProjectChange other = (ProjectChange)obj;
                int c = String.CompareOrdinal(m_ElementID, other.m_ElementID);
                if (0 == c)
                    c = m_GID.CompareTo(other.m_GID);
                if (0 == c)
                    c = String.CompareOrdinal(m_Module, other.m_Module);
                return c;
            }
            throw new ArgumentException("CompareTo() argument is not a ProjectChange", "obj");
        }

        #endregion

        #region ICloneable Members

        public object Clone()
        {
            ProjectChange clone = new ProjectChange();
            // String.Copy throws on null, so ElementID, Module, Action and Content must all be
            // non-null to clone. This means the placeholder from GetElementProjectChanges cannot
            // be cloned, since its Content is null.
            clone.m_ElementID = String.Copy(m_ElementID);
            clone.m_GID = this.m_GID;
            clone.m_Module = String.Copy(m_Module);
            clone.m_Action = String.Copy(m_Action);
            // UpdateTS is shared, not copied; a byte array here is the same instance in both
            // objects.
            clone.m_UpdateTS = this.m_UpdateTS;
            clone.m_Content = String.Copy(m_Content);
            return clone;
        }

        #endregion
    }
}
