using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Text;
using System.Configuration;
using TalvaNor;
namespace ZentaRa
{
    /// <summary>
    /// This class represents an ITCalendar record.
    /// </summary>
    public class Calendar : IComparable
    {
        private Object m_UpdateTS;
        private string m_CalendarID = "DefCal1";
        private String m_Content;

        private bool m_Valid = false;

        /// <summary>
        /// Gets the calendar's unique identifier.
        /// </summary>
        public string ID { get { return m_CalendarID; } }

        /// <summary>
        /// Gets the record's update timestamp.
        /// </summary>
        public Object UpdateTS { get { return m_UpdateTS; } }

        /// <summary>
        /// Gets or sets this calendar's content.  There is an implicit assumption that this
        /// content string is in XML format.
        /// </summary>
        public string Content { get { return m_Content; } set { m_Content = value; } }

        public bool Valid { get { return m_Valid; } }

        public Calendar() { }

        public Calendar(string _Content) {
            this.m_Content = _Content;
        }

        public Calendar(string calId, Object updateTS, string content) {
            m_CalendarID = calId;
            m_UpdateTS = updateTS;
            m_Content = content;
            m_Valid = true;
        }

        public Calendar(DataRow Data) {
            m_CalendarID = Schedule.SafeGetString(Data["ElementID"]);
            m_UpdateTS = Data["UpdateTS"];
            m_Content = Schedule.SafeGetString(Data["Content"]);
            m_Valid = true;
        }

        /// <summary>
        /// This method generates the SQL string to update this record.
        /// </summary>
        /// <returns>SQL string.</returns>
        public string GetUpdateSQL() {
            StringBuilder SQL = new StringBuilder();
            // The content is inlined with single quotes doubled. The row is matched by its
            // timestamp, not by ElementID, so the update only lands while the stored row still has
            // the timestamp that was read.
            SQL.Append("UPDATE [RalmeRix].[dbo].[ITCalendar] SET [Content]='");
            SQL.Append(m_Content == null ? null : m_Content.Replace("'", "''"));
            SQL.Append("' WHERE [UpdateTS]=");
            // Throws when the calendar was built without a timestamp, as with the parameterless or
            // content-only constructors.
            byte[] tsBytes = m_UpdateTS as byte[];
            SQL.Append(tsBytes != null ? "0x" + BitConverter.ToString(tsBytes).Replace("-", "") : "'" + m_UpdateTS.ToString().Replace("'", "''") + "'");
            return SQL.ToString();
        }

        private DbCommand GetUpdateSQLCommand(ConnectionStringSettings cs) {
            StringBuilder SQL = new StringBuilder();
            // Matching on the rowversion value means an update made by someone else after the read
            // changes the timestamp, and this one then affects 0 rows.
            SQL.Append("UPDATE [RalmeRix].[dbo].[ITCalendar] SET [Content]=@Content WHERE [UpdateTS]=@TSUpdate");
            DbProviderFactory factory = DbProviderFactories.GetFactory(cs.ProviderName);
            string commandStr = SQL.ToString();
            DbCommand outDbCmd = factory.CreateCommand();
            outDbCmd.CommandText = commandStr;
            
            // Parameters are always SqlParameter, whatever provider the factory returns, so this
            // command only suits the SQL Server client. Size is the content length and throws when
            // Content is null.
            SqlParameter paramContent = new SqlParameter("@Content", SqlDbType.NVarChar, this.Content.Length);
            paramContent.Value = this.Content;
            outDbCmd.Parameters.Add(paramContent);

            SqlParameter paramTS = new SqlParameter("@TSUpdate", SqlDbType.Timestamp);
            paramTS.Value = this.m_UpdateTS;
            outDbCmd.Parameters.Add(paramTS);
            return outDbCmd;
        }

        /// <summary>
        /// Reads all calendar records from the interchange database of the given server.
        /// Returns null when no connection is configured.
        /// </summary>
        /// <param name="serverNo">Number of the server to read from.</param>
        public static System.Data.DataTable GetCalendarData(uint serverNo) {
            System.Data.DataTable rval = null;
            // Get the interchange server
            System.Configuration.ConnectionStringSettings connSet = TalvaNor.DataConsistencyAccess.GetConnectionStringSettings(
                serverNo, TalvaNor.DATABASE_ENTITIES.RALMERIX, "RalmeRix");
            if (connSet != null) {
                // Execute this SQL.
                string sqlStr = "SELECT ElementID, UpdateTS, Content FROM ITCalendar";
                rval = TalvaNor.DataConsistencyAccess.GetDataTable(connSet, sqlStr);
            }
            return rval;
        }

        public static System.Data.DataTable GetCalendarNames(uint serverNo) {
            System.Data.DataTable rval = null;
            // Get the interchange server
            System.Configuration.ConnectionStringSettings connSet = TalvaNor.DataConsistencyAccess.GetConnectionStringSettings(
                serverNo, TalvaNor.DATABASE_ENTITIES.RALMERIX, "RalmeRix");
            if (connSet != null) {
                // Execute this SQL.
                string sqlStr = "SELECT ElementID FROM ITCalendar";
                rval = TalvaNor.DataConsistencyAccess.GetDataTable(connSet, sqlStr);
            }
            return rval;
        }

        public static Calendar GetCalendar(ConnectionStringSettings cs, string CalendarId) {
            Calendar result = null;
            if (cs != null) {
                // Quotes in the id are doubled before it is inlined. When several rows share the
                // id, only the first is used.
                string mySQL = "SELECT [ElementID], [UpdateTS], [Content] FROM [ITCalendar] where [ElementID]='" + (CalendarId == null ? null : CalendarId.Replace("'", "''")) + "'";
                DataTable rows = TalvaNor.DataConsistencyAccess.GetDataTable(cs, mySQL);
                if (rows != null && rows.Rows.Count > 0) {
                    // No rows, or no connection settings, gives null and not an empty Calendar.
                    result = new Calendar(rows.Rows[0]);
                }
            }
            return result;
        }


        /// <summary>
        /// Returns the number of rows changed: 0 when cs is null, when the timestamp no longer
        /// matches, or when anything throws.
        /// </summary>
        public int Update(System.Configuration.ConnectionStringSettings cs) {
            int rval = 0;
            if (cs != null) {
                try {
                    using (DbCommand updCmd = this.GetUpdateSQLCommand(cs)) {
                    
                    DbProviderFactory factory = DbProviderFactories.GetFactory(cs.ProviderName);
                    using (DbConnection myConection = factory.CreateConnection()) {
                    myConection.ConnectionString = cs.ConnectionString;
                    updCmd.Connection = myConection;

                    myConection.Open();
                    rval =  updCmd.ExecuteNonQuery();
                    }
                    }
                }
                catch (Exception ex) {
                    // The message is built but never shown or rethrown, so a failure only shows as
                    // a 0 return value. The connection is closed when its using block ends.
                    string msgCaption = "There's an error when updating Calendar record to SQL server. Please check the <connectionStrings> section in your ETAP.exe.config file, and make sure the SQL server is in service.\n\nError message: ";
                    msgCaption += ex.Message; 
                }
            }
            return rval;
        }
        #region IComparable Members

        int IComparable.CompareTo(object obj) {
            if (!(obj is Calendar)) {
                throw new ArgumentException("CompareTo() argument is not a Calendar", "obj");
            }

            // Calendars are ordered by their identifier.
            return string.Compare(m_CalendarID, ((Calendar)obj).m_CalendarID, StringComparison.Ordinal);
        }
        #endregion

        public void OnCacheRefreshedEvent(object sender, OpConCacheTypeEnum ty) {
            if (ty == OpConCacheTypeEnum.CacheTypeCalender) {
                // Only a calendar cache refresh makes the record invalid; other cache types leave it
                // as it is.
                this.m_Valid = false;
            }
        }
    }        
}
