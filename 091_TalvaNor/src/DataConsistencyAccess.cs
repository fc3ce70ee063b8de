using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Configuration;
using System.Text;
using System.Text.RegularExpressions;

namespace TalvaNor
{
    public enum DATABASE_ENTITIES
    {
        NONE = 0,
        ETSNAPSHOT,
        RALMERIX,
        ETCUSTOM
    }

    /// <summary>
    /// This class will provide all data bases/tables information for different configurations of ETS
    /// The data base connection information (from web config setting file)
    /// </summary>
    public class DataConsistencyAccess
    {
        #region Static Member

        /// <summary>
        /// Valid server numbers are 1 through 4 inclusive; GetConnectionStringName returns null for
        /// any number outside this range.
        /// </summary>
        public static UInt32 MIN_SERVER = (UInt32)1;
        public static UInt32 MAX_SERVER = (UInt32)4;

        #endregion

        #region Privat Methods

        // Get the ConnectionStringSettings by using the connection string name property
        private static ConnectionStringSettings GetConnectionStringSettingsByConnectionStringName(string connStrName)
        {
            ConnectionStringSettings setting = null;

            if (connStrName != null)
            {
                ConnectionStringSettingsCollection connStrCollection = ConfigurationManager.ConnectionStrings;

                if (connStrCollection != null)
                {
                    // Get the connection string value now.
                    foreach (ConnectionStringSettings connStr in connStrCollection)
                    {
                        // The name comparison is exact and case-sensitive, and the first entry
                        // with that name wins; when nothing matches, the method returns null.
                        if (connStr.Name == connStrName)
                        {
                            setting = connStr;
                            break;
                        }
                    }
                }
            }

            // if we found the conection string we will return it
            return setting;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Get the DbProviderFactories from the config file
        /// </summary>
        public static DataTable GetProviderFactoryClasses()
        {
            return DbProviderFactories.GetFactoryClasses();
        }

        public static string GetConnectionStringName(UInt32 serverNo, DATABASE_ENTITIES db)
        {
            string connStrName = null;

            // Outside 1..4, or with DATABASE_ENTITIES.NONE, the name stays null, and callers treat
            // null as "no configuration".
            if (serverNo >= MIN_SERVER && serverNo <= MAX_SERVER)
            {
                // Server 2 with ETSNAPSHOT gives the name "Snapshot2".
                if (db == DATABASE_ENTITIES.ETSNAPSHOT) {   // Snapshot
                    StringBuilder snapShotStr = new StringBuilder();
                    snapShotStr.Append("Snapshot");
                    snapShotStr.Append(serverNo.ToString());
                    connStrName = snapShotStr.ToString();
                }
                else if (db == DATABASE_ENTITIES.RALMERIX || db == DATABASE_ENTITIES.ETCUSTOM) {
                    // We dont know how to choose custom right now, so just use interchange.
                    StringBuilder interchangeStr = new StringBuilder();
                    // ETCUSTOM deliberately resolves to the same "InterchangeN" entry as
                    // RALMERIX; only the database name inside it is swapped later.
                    interchangeStr.Append("Interchange");
                    interchangeStr.Append(serverNo.ToString());
                    connStrName = interchangeStr.ToString();
                }
            }

            return connStrName;
        }

        /// <summary>
        /// This method will create the db connection by using the connection information and provider info
        /// from the web.config or the app.config.  Callers will have to call Open() on the connection object
        /// when they want to use the connection to hit the database.
        /// </summary>
        public static DbConnection CreateDbConnection(ConnectionStringSettings csSetting, ref string ErrorMessage)
        {
            DbConnection conn = null;
            DbProviderFactory factory = null;
            Exception e = null;
            // ErrorMessage is reset on every call, so an empty message together with a null return
            // means csSetting was null rather than a provider failure.
            ErrorMessage = String.Empty;

            if (csSetting != null)
            {
                try
                {
                    // A provider name that isn't registered, or a malformed connection string,
                    // throws here; the exception is turned into a null return plus ErrorMessage.
                    factory = DbProviderFactories.GetFactory(csSetting.ProviderName);
                    conn = factory.CreateConnection();
                    conn.ConnectionString = csSetting.ConnectionString;
                }
                catch (Exception ex)
                {
                    e = ex;
                    if (conn != null)
                    {
                        conn = null;
                    }
                    ErrorMessage = e.Message;
                }
            }

            return conn;
        }

        /// <summary>
         /// This method will create the ConnectionStringSettings based on the connection string name
         /// in the web.config or app.config file.  The ETS database connection info. is stored in
         /// the web.config or app.config file.
         /// </summary>
        public static ConnectionStringSettings GetConnectionStringSettings(UInt32 serverNo, DATABASE_ENTITIES db, string dbToUse)
        {
            ConnectionStringSettings setting = null;

            // Try to get the connection string name first
            string connStrName = GetConnectionStringName(serverNo, db);

            if (null != connStrName)
            {
                setting = GetConnectionStringSettingsByConnectionStringName(connStrName);
            }

            if (null != setting)
            {
                // Check if the database to use is custom
                if (db == DATABASE_ENTITIES.ETCUSTOM)
                {
                    // A custom database with no name cannot be built, so the whole lookup fails
                    // with null.
                    if (null == dbToUse)
                        setting = null;
                    else
                    {
                        // The connection string is edited on a copy: the configured entry is
                        // shared by every lookup (and under Mono it is not read-only, so editing
                        // it in place would move every later lookup to this database).
                        ConnectionStringSettings setting2 = new ConnectionStringSettings(setting.Name, setting.ConnectionString, setting.ProviderName);

                        string connstr = setting.ConnectionString;
                        // setting is cleared first, so a null connection string makes the method
                        // return null instead of the unmodified entry.
                        setting = null;

                        if (null != connstr)
                        {
                            StringBuilder repl = new StringBuilder("database=");
                            repl.Append(dbToUse);
                            repl.Append(";");

                            // Only a lowercase "database=" followed by alphanumerics and ending in
                            // ";" is replaced. For example, "server=x;database=ets1;" with dbToUse
                            // "hist" becomes "server=x;database=hist;". If there is no match, the
                            // string is kept unchanged and still returned.
                            setting2.ConnectionString = Regex.Replace(connstr, "database=[0-9a-zA-Z]+;", repl.ToString());
                            setting = setting2;
                        }
                    }
                }
            }

            return setting;
        }

        /// <summary>
        /// Returns null when either argument is null or the query fails; any exception is
        /// swallowed. Fill opens and closes the connection itself.
        /// </summary>
        public static DataTable GetDataTable(ConnectionStringSettings csSetting, string sqlSelectString, ref SqlDependency depends)
        {
            DataTable retTable = null;

            if (null != csSetting && null != sqlSelectString)
            {
                try
                {
                    DbProviderFactory factory = DbProviderFactories.GetFactory(csSetting.ProviderName);

                    using (DbConnection conn = factory.CreateConnection())
                    {
                        conn.ConnectionString = csSetting.ConnectionString;
                        DbCommand cmd = factory.CreateCommand();
                        cmd.CommandText = sqlSelectString;
                        cmd.Connection = conn;

                        // Create a dependency and associate it with the SqlCommand.
                        // this is used to wait for the sql data to change.
                        depends = new SqlDependency((SqlCommand)cmd);

                        using (DbDataAdapter dataAdapter = factory.CreateDataAdapter())
                        {
                            dataAdapter.SelectCommand = cmd;
                            retTable = new DataTable();
                            dataAdapter.Fill(retTable);
                        }
                    }
                }
                catch (Exception) { }
            }

            return retTable;
        }

        /// <summary>
        /// Same as the overload above but without change notification; returns null on null input
        /// or any failure.
        /// </summary>
        public static DataTable GetDataTable(ConnectionStringSettings csSetting, string sqlSelectString)
        {
            DataTable retTable = null;

            if (null != csSetting && null != sqlSelectString)
            {
                try
                {
                    DbProviderFactory factory = DbProviderFactories.GetFactory(csSetting.ProviderName);

                    using (DbConnection conn = factory.CreateConnection())
                    {
                        conn.ConnectionString = csSetting.ConnectionString;
                        DbCommand cmd = factory.CreateCommand();
                        cmd.CommandText = sqlSelectString;
                        cmd.Connection = conn;

                        using (DbDataAdapter dataAdapter = factory.CreateDataAdapter())
                        {
                            dataAdapter.SelectCommand = cmd;
                            retTable = new DataTable();
                            dataAdapter.Fill(retTable);
                        }
                    }
                }
                catch (Exception) { }
            }

            return retTable;
        }

        /// <summary>
        /// Returns the affected-row count, or 0 on null input or any failure, so 0 cannot tell
        /// failure apart from no rows affected.
        /// </summary>
        public static int ExecuteNonQuery(ConnectionStringSettings cs, string sqlCommand)
        {
            int loaded = 0;

            if (null != cs && null != sqlCommand)
            {
                try
                {
                    DbProviderFactory factory  = DbProviderFactories.GetFactory(cs.ProviderName);
                    using (DbConnection conn   = factory.CreateConnection())
                    {
                        conn.ConnectionString  = cs.ConnectionString;   

                        DbCommand cmd          = factory.CreateCommand();
                        cmd.CommandText        = sqlCommand;
                        cmd.Connection         = conn;
                        // Open is called explicitly because ExecuteNonQuery, unlike a data adapter's
                        // Fill, needs an already open connection.
                        cmd.Connection.Open();
                        loaded                 = cmd.ExecuteNonQuery();
                    }
                }
                catch (Exception) { }
            }

            return loaded;
        }

        #endregion
    }
}
