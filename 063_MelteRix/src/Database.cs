/*
 * Wraps one connection to an output database file that may be either SQL Server Compact or Jet
 * through OLE DB. OpenConnection tries the Compact provider first, falls back to OLE DB, and
 * records which one succeeded. GetCommand hands out commands on that connection, and Close
 * releases it, so the next OpenConnection starts over with both attempts.
 */
using System.Data.Common;
using System.Data.OleDb;
using System.Data.SqlServerCe;


namespace MelteRix
{
    public class Database
    {
        #region Variables

        private bool m_Open = false;

        private bool m_IsOleDb = true; // The default is that we are connected in "OldDb" mode. We assume this to be the most common success until we fail different strings.

        private DbConnection m_Connection;

        private string m_OutputFileName = string.Empty;
        #endregion

        public Database()
        {
        }
        internal string OleDbConnectionString(string fileName)
        {
            // Jet provider string for the same file, used only after the Compact attempt has
            // failed.
            string s = string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};User Id=admin;Password=;Mode=12;", fileName);
            return s;
        }

        internal string SqlCeConnectionString(string fileName)
        {
            string s = string.Format("DataSource={0};Max Database Size = 4000;",fileName);
            return s;
        }

        public Database(string OutputFileName)
        {
            m_OutputFileName = OutputFileName;
        }

        #region Properties
        public bool IsOpen
        {
            get { return m_Open; }
        }

        public bool IsOleDb
        {
            get { return m_IsOleDb; }
        }

        public string DatabaseName
        {
            get { return m_OutputFileName; }
        }

        #endregion

        #region Methods
        public bool OpenConnection()
        {

            // Repeated calls while open return at once, which lets one caller open the connection
            // and several tables then read through it.
            if (m_Open) 
            { 
                return true; 
            }

            // Try first to access the output database using SQL Server Compact.
            string ConnectionString = SqlCeConnectionString(m_OutputFileName);

            try
            {
                // Open Database connection
                m_Connection = new SqlCeConnection(ConnectionString);
                m_Connection.Open();
                m_Open = true;
                m_IsOleDb = false;
            }
            catch
            {
                m_Connection = null;
                m_Open = false;
            }

            // A file that Compact cannot open is retried with OLE DB. If both fail, m_Connection
            // is null, false is returned and m_IsOleDb keeps its previous value.
            if (!m_Open)
            {
                // Try to connect with the other OleDb driver...
                ConnectionString = OleDbConnectionString(m_OutputFileName);
                try
                {
                    // Open Database connection
                    m_Connection = new OleDbConnection(ConnectionString);
                    m_Connection.Open();
                    m_Open = true;
                    m_IsOleDb = true;
                }
                catch
                {
                    m_Connection = null;
                    m_Open = false;
                }
            }

            return m_Open;
        }

        /// <summary>
        /// Returns null when there is no connection or creating the command throws, so callers must
        /// check the result before use.
        /// </summary>
        public DbCommand GetCommand()
        {
            DbCommand command = null;
            try
            {
                if (m_Connection != null)
                {
                    command = m_Connection.CreateCommand();
                }
            }
            catch
            {
                command = null;
            }
            return command;
        }

        /// <summary>
        /// Close file
        /// </summary>
        public bool Close()
        {
            // If closing throws, the method returns false and leaves the fields as they were.
            // Otherwise it drops the connection and marks the database closed; with no connection
            // it only resets those fields.
            try
            {
                if (m_Connection != null)
                {
                    m_Connection.Close();
                }
            }
            catch
            {
                return false;
            }

            m_Connection = null;
            m_Open = false;
            return true;
        }

        /// <summary>
        /// True when the value at the given ordinal is not a database null.
        /// </summary>
        public static bool ValidData(DbDataReader Reader, int column)
        {
            return !(Reader.IsDBNull(column));
        }
        #endregion
    }
}
