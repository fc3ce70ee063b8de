/*
 * Represents one row of the `ITRates` table in the `RalmeRix` catalog (`ElementID`, `UpdateTS`,
 * `Content`) and holds the SQL that reads and writes it. Instances come from a `DataRow` or from a
 * content string. The text builders (`GetUpdateSQL`, `GetInsertSQL`, `GetDeleteSQL`) return SQL
 * strings with quoted values. The command builders pass `Content` as an `@Content` parameter and
 * hand the command to `ExecuteNonQuery`, which opens a new connection for each call. `Update`,
 * `Insert` and `Delete` return the affected row count, or 0 when the settings are null or the call
 * throws. Static readers take a server number or connection settings and return names, the whole
 * table, or one tariff.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Data.Common;
using TalvaNor;

namespace ZentaRa
{
    /// <summary>
    /// This class encapsulates tariff charge rate, transformer rate and fuel cost usage rate.
    /// </summary>
    public class Tariff : IComparable
    {
        #region Private Data
        /// <summary>
        /// Also the `ElementID` written by the insert and update builders for a tariff made without
        /// a row.
        /// </summary>
        private string m_TariffID = "Tariff";
        /// <summary>
        /// Raw `UpdateTS` cell exactly as read from the row; `GetUpdateSQL` writes it as a hex
        /// literal when it is a `byte[]` and as a quoted string otherwise.
        /// </summary>
        private object m_UpdateTS;
        string m_Content;
        bool m_Valid = true;

        public string ID
        {
            get { return m_TariffID; }
            set { m_TariffID = value; }
        }
        public object UpdateTS
        {
            get { return m_UpdateTS; }
        }
        public string Content
        {
            get { return m_Content; }
            set { m_Content = value; }
        }
        public bool Valid
        {
            get { return m_Valid; }
        }
        #endregion Private Data

        #region Object Creation
        public Tariff()
        {
           
        }
        public Tariff(string _Content)
        {
            m_Content = _Content;
        }
        public Tariff(DataRow Data)
        {
            m_TariffID = Schedule.SafeGetString(Data["ElementID"]);
            m_UpdateTS = Data["UpdateTS"];
            m_Content = Schedule.SafeGetString(Data["Content"]);
        }
        #endregion Object Creation

        #region Database Access

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal: O'Neil
        /// becomes O''Neil. Null comes back unchanged.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return null == value ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// The WHERE clause needs both the stored timestamp and the ID, so the update changes no
        /// row once the row's `UpdateTS` differs from the value this object read. Bytes {0x00,
        /// 0x1A} give "00-1A" from `BitConverter`, written as 0x001A.
        /// </summary>
        public string GetUpdateSQL()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("UPDATE [RalmeRix].[dbo].[ITRates] SET [Content]='");
            sb.Append(EscapeSql(m_Content));
            sb.Append("' WHERE [UpdateTS]=");
            byte[] ts = m_UpdateTS as byte[];
            if (null != ts)
            {
                sb.Append("0x");
                sb.Append(BitConverter.ToString(ts).Replace("-", ""));
            }
            else
            {
                sb.Append("'");
                sb.Append(m_UpdateTS.ToString());
                sb.Append("'");
            }
            sb.Append(" AND [ElementID]='");
            sb.Append(EscapeSql(m_TariffID));
            sb.Append("'");

            return sb.ToString();
        }
        public string GetInsertSQL()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("INSERT INTO [RalmeRix].[dbo].[ITRates] ([ElementID],[Content]) ");
            sb.Append("VALUES('");
            sb.Append(EscapeSql(m_TariffID));
            sb.Append("', '");
            sb.Append(EscapeSql(m_Content));
            sb.Append("')");

            return sb.ToString();
        }
        public static string GetDeleteSQL(string tariffId)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("DELETE FROM [RalmeRix].[dbo].[ITRates] WHERE [ElementID]='");
            sb.Append(EscapeSql(tariffId));
            sb.Append("'");

            return sb.ToString();
        }

        /// <summary>
        /// Unlike `GetUpdateSQL`, this matches on `ElementID` alone and passes `Content` as an
        /// NVarChar parameter sized to its current length.
        /// </summary>
        DbCommand GetUpdateSQLCommand(ConnectionStringSettings cs)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("UPDATE [RalmeRix].[dbo].[ITRates] SET [Content]=@Content WHERE [ElementID]='");
            sb.Append(EscapeSql(m_TariffID));
            sb.Append("'");

            // Create the DbProviderFactory and DbCommand.
            DbProviderFactory factory = DbProviderFactories.GetFactory(cs.ProviderName);
            DbCommand command = factory.CreateCommand();
            SqlParameter sqp = new SqlParameter("@Content", SqlDbType.NVarChar, Content.Length);
            sqp.Value = m_Content;
            command.Parameters.Add(sqp);

            string updateCommandString = sb.ToString();
            command.CommandText = updateCommandString;
            return command;
        }
        /// <summary>
        /// Returns 0 when `cs` is null or any exception is thrown; otherwise returns the count from
        /// `ExecuteNonQuery`.
        /// </summary>
        public int Update(ConnectionStringSettings cs)
        {
            int iRowsAffected = 0;
            if (null != cs)
            {
                try
                {
                    iRowsAffected = ExecuteNonQuery(GetUpdateSQLCommand(cs), cs);
                }
                catch (Exception problem)
                {
                    string sMessage = "There's an error when updating Tariff record to SQL server. Please check the <connectionStrings> section in your NORRITIX.exe.config file, and make sure the SQL server is in service.\n\nError message: ";
                    sMessage += problem.Message;
                }
            }
            return iRowsAffected;
        }

        public DbCommand GetInsertSQLCommand(ConnectionStringSettings cs)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("INSERT INTO [RalmeRix].[dbo].[ITRates] ([ElementID],[Content]) ");
            sb.Append("VALUES('");
            sb.Append(EscapeSql(m_TariffID));
            sb.Append("', @Content)");

            DbProviderFactory factory = DbProviderFactories.GetFactory(cs.ProviderName);
            string insertCommandString = sb.ToString();

            DbCommand inserted = factory.CreateCommand();
            inserted.CommandText = insertCommandString;
            SqlParameter sqp = new SqlParameter("@Content", SqlDbType.NVarChar, Content.Length);
            sqp.Value = m_Content;
            inserted.Parameters.Add(sqp);
            return inserted;
        }
        /// <summary>
        /// Same result rule as `Update`: the affected row count, or 0 when `cs` is null or the call
        /// throws.
        /// </summary>
        public int Insert(ConnectionStringSettings cs)
        {
            int iRowsAffected = 0;
            if (null != cs)
            {
                try
                {
                    iRowsAffected = ExecuteNonQuery(GetInsertSQLCommand(cs), cs);
                }
                catch (Exception problem)
                {
                    string sMessage = "There's an error when updating Tariff record to SQL server. Please check the <connectionStrings> section in your NORRITIX.exe.config file, and make sure the SQL server is in service.\n\nError message: ";
                    sMessage += problem.Message;
                }
             }
            return iRowsAffected;
        }
        /// <summary>
        /// Wraps the escaped text from `GetDeleteSQL` in a provider command with no parameters.
        /// </summary>
        public static DbCommand GetDeleteSQLCommand(ConnectionStringSettings cs, string tariffId)
        {
            string deleteCommandString = Tariff.GetDeleteSQL(tariffId);

            DbProviderFactory factory = DbProviderFactories.GetFactory(cs.ProviderName);
            DbCommand deleted = factory.CreateCommand();
            deleted.CommandText = deleteCommandString;
            return deleted;
        }
        /// <summary>
        /// Deletes by ID alone; returns 0 when `cs` is null or the call throws.
        /// </summary>
        public static int Delete(ConnectionStringSettings cs, string tariffId)
        {
            int iRowsAffected = 0;
            if (null != cs)
            {
                try
                {
                    iRowsAffected = ExecuteNonQuery(GetDeleteSQLCommand(cs, tariffId), cs);
                }
                catch (Exception problem)
                {
                    string sMessage = "There's an error when updating Tariff record to SQL server. Please check the <connectionStrings> section in your NORRITIX.exe.config file, and make sure the SQL server is in service.\n\nError message: ";
                    sMessage += problem.Message;
                }
            }
            return iRowsAffected;
        }

        /// <summary>
        /// Shared runner for Update, Insert and Delete: opens a connection for cs, runs the command
        /// and disposes both. Errors are left to the caller's catch.
        /// </summary>
        private static int ExecuteNonQuery(DbCommand command, ConnectionStringSettings cs)
        {
            // Disposes both the command and a new connection made from `cs`, so each call opens
            // and releases its own connection.
            using (command)
            {
                DbProviderFactory factory = DbProviderFactories.GetFactory(cs.ProviderName);
                using (DbConnection connection = factory.CreateConnection())
                {
                    connection.ConnectionString = cs.ConnectionString;
                    command.Connection = connection;

                    connection.Open();
                    return command.ExecuteNonQuery();
                }
            }
        }

        #endregion Database Access

        #region Compare private data
        /// <summary>
        /// Compares timestamps byte by byte, and the first unequal byte decides: {0,5} against
        /// {0,7} gives -1. A non-byte timestamp on this side gives -1; only the other side non-byte
        /// gives 1. The other array must be at least as long as this one.
        /// </summary>
        public int CompareTimestamp(Tariff Other)
        {
            Byte[] thisObj = m_UpdateTS as byte[];
            Byte[] otherObj = Other.m_UpdateTS as byte[];
            if (null != thisObj)
            {
                if (null != otherObj)
                {
                    for (int i = 0; i < thisObj.Length; ++i)
                    {
                        if (thisObj[i] != otherObj[i])
                        {
                            return thisObj[i].CompareTo(otherObj[i]);
                        }
                    }
                    return 0;
                }
                else return 1;
            }
            return -1;
        }

        /// <summary>
        /// Compares the other item's ID against this one's, then the contents, so
        /// `List&lt;Tariff&gt;.Sort` orders by ID descending, then by content descending.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj is Tariff == false)
            {
                throw new System.ArgumentException(
                    "CompareTo() argument is not a Tariff", "obj");
            }
            Tariff item = obj as Tariff;
            if (null != item)
            {
                int res = item.m_TariffID.CompareTo(m_TariffID);
                if (0 != res)
                    return res;
                res = item.m_Content.CompareTo(m_Content);
                return res;
            }
            return -1;
        }
        #endregion Compare private data

        #region Static Membership
        /// <summary>
        /// Trims each `ElementID`; an empty list comes back when the query returns no table.
        /// </summary>
        public static List<string> GetTariffNameList(uint serverNo)
        {
            List<string> tariffList = new List<string>();
            DataTable table = GetTariffNames(serverNo);
            if (null != table)
            {
                foreach (DataRow dataRow in table.Rows)
                {
                    tariffList.Add(dataRow[0].ToString().Trim());
                }
            }
            return tariffList;
        }
        public static DataTable GetTariffData(uint serverNo)
        {
            DataTable Data = null;
            // Tariff records come from the RalmeRix catalog on the journal database of the
            // given server.
            System.Configuration.ConnectionStringSettings cs = TalvaNor.DataConsistencyAccess.GetConnectionStringSettings(serverNo, TalvaNor.DATABASE_ENTITIES.RALMERIX, "RalmeRix");
            if (cs != null)
            {
                string sql = "SELECT ElementID, UpdateTS, Content FROM ITRates";
                Data = TalvaNor.DataConsistencyAccess.GetDataTable(cs, sql);
            }
            return Data;
        }
        public static DataTable GetTariffNames(uint serverNo)
        {
            DataTable Data = null;
            // Uses the same `RALMERIX` settings as `GetTariffData` but selects only the ID column.
            System.Configuration.ConnectionStringSettings cs = TalvaNor.DataConsistencyAccess.GetConnectionStringSettings(serverNo, TalvaNor.DATABASE_ENTITIES.RALMERIX, "RalmeRix");
            if (cs != null)
            {
                string sql = "SELECT ElementID FROM ITRates";
                Data = TalvaNor.DataConsistencyAccess.GetDataTable(cs, sql);
            }
            return Data;
        }
        #endregion Static Membership

        #region Server reading
        /// <summary>
        /// Returns a tariff built from the first matching row, or null when `cs` is null or no row
        /// matches.
        /// </summary>
        public static Tariff GetTariff(ConnectionStringSettings cs, string TariffId)
        {
            Tariff item = null;
            if (null != cs)
            {
                string sql = string.Format("SELECT [ElementID], [UpdateTS], [Content] FROM [ITRates] where [ElementID]='{0}'", EscapeSql(TariffId));
                DataTable Data = DataConsistencyAccess.GetDataTable(cs, sql);
                if (null != Data && 0 < Data.Rows.Count)
                {
                    item = new Tariff(Data.Rows[0]);
                }
            }
            return item;
        }
        #endregion Server reading

        #region Events
        public void OnCacheRefreshedEvent(object sender, OpConCacheTypeEnum ty)
        {
        }
        #endregion Events
    }
}
