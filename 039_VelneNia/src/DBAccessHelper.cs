/*
 * Wraps one shared Jet OLE DB connection to an Access database that holds the protective device
 * tables. GetInstance must run first: it builds the static connection, adapter and select command
 * once and opens the connection, and every other method here reads sm_Conn without creating it.
 * Each read or write first asks TableExist whether the connection is open and the named table
 * exists, and returns an empty, null or zero result when it is not. Errors from the reads and
 * writes are shown in a message box instead of being thrown.
 */
using dataBase = System.Data;
using OLEdb = System.Data.OleDb;
using collections = System.Collections;
using system = System;
using text = System.Text;
using globalization = System.Globalization;
using sysForm = System.Windows.Forms;
using resource = System.Resources;
using drawing = System.Drawing;

namespace VelneNia
{
    class DBAccessHelper
    {
        OLEdb::OleDbConnection m_Conn = null;

        /// <summary>
        /// Only the starting command text of the shared select command; GetDataSet replaces it with
        /// a table name before each fill.
        /// </summary>
        internal static string selectString = "SELECT * FROM SkmToNorritixDb.mdb";
        /// <summary>
        /// Created by the first GetInstance call and used by every method here, static or not; it
        /// is null until that call.
        /// </summary>
        internal static OLEdb::OleDbConnection sm_Conn = null;
        /// <summary>
        /// Built once together with sm_Conn and selectCommand; GetDataSet reuses this pair, so the
        /// command text always holds the last table that was read.
        /// </summary>
        internal static OLEdb::OleDbDataAdapter sm_oleAdapter = null;
        internal static OLEdb::OleDbCommand selectCommand = null;

        /// <summary>
        /// datapath is used only on the first call, while sm_Conn is still null; later calls return
        /// the same connection even when given a different path. Only a Closed connection is
        /// reopened, so a connection in any other state is returned as it is, and the returned
        /// state shows the caller which case applied.
        /// </summary>
        public static dataBase::ConnectionState GetInstance(string datapath, out OLEdb::OleDbConnection conn)
        {
            if (sm_Conn == null)
            {
                sm_Conn = new OLEdb::OleDbConnection();
                string connstr = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + datapath;
                sm_Conn.ConnectionString = connstr;

                sm_oleAdapter = new OLEdb::OleDbDataAdapter();
                selectCommand = new OLEdb::OleDbCommand(selectString, sm_Conn);
                // TableDirect makes the command text a bare table name, which is why the callers
                // put nothing but tableName into CommandText.
                selectCommand.CommandType = dataBase::CommandType.TableDirect;
                sm_oleAdapter.SelectCommand = selectCommand;
            }
            if (sm_Conn.State == dataBase::ConnectionState.Closed)
            {
                sm_Conn.Open();
            }
            conn = sm_Conn;
            return sm_Conn.State;
        }
        public DBAccessHelper()
        {
            m_Conn = new OLEdb::OleDbConnection();
        }
        /// <summary>
        /// Returns an empty DataSet, never null, when the table is missing or the connection is not
        /// open; after an error has been shown, the set is returned as it stands.
        /// </summary>
        public static dataBase::DataSet GetDataSet(string tableName)
        {
            dataBase::DataSet ds = new dataBase::DataSet();
            if (TableExist(tableName))
            {
                if (sm_Conn.State == dataBase::ConnectionState.Open)
                {
                    try
                    {
                        // Overwrites the text of the shared static command, so the adapter reads
                        // whichever table name was set last.
                        selectCommand.CommandText = tableName;
                        sm_oleAdapter.Fill(ds, tableName);
                    }
                    catch (system::Exception ex)
                    {
                        sysForm.MessageBox.Show(ex.Message);
                    }
                }
            }
            return ds;
        }

        public int SaveTableData(dataBase::DataTable dataTable, string tableName)
        {
            OLEdb::OleDbCommand cmd = new OLEdb::OleDbCommand();
            cmd.Connection = DBAccessHelper.sm_Conn;
            cmd.CommandType = dataBase::CommandType.TableDirect;
            if (TableExist(tableName))
            {
                if (sm_Conn.State == dataBase::ConnectionState.Open)
                {
                    cmd.CommandText = tableName;
                    OLEdb::OleDbDataAdapter da = new OLEdb::OleDbDataAdapter(cmd);
                }
            }
            return 0;
        }
        /// <summary>
        /// Unlike GetDataSet, this builds its own command and adapter and leaves the shared ones
        /// untouched. It returns null rather than an empty set when the table is missing or sm_Conn
        /// is not open. After an error it still returns the DataSet, possibly with no table, and
        /// GetHashtableData allows for that.
        /// </summary>
        public static dataBase::DataSet GetTableData(string tableName)
        {
            dataBase::DataSet ds = new dataBase::DataSet();
            OLEdb::OleDbCommand cmd = new OLEdb::OleDbCommand();
            cmd.Connection = DBAccessHelper.sm_Conn;
            cmd.CommandType = dataBase::CommandType.TableDirect;
            if (TableExist(tableName))
            {
                if (sm_Conn.State == dataBase::ConnectionState.Open)
                {
                    try
                    {
                        cmd.CommandText = tableName;
                        OLEdb::OleDbDataAdapter da = new OLEdb::OleDbDataAdapter(cmd);

                        da.Fill(ds, tableName);
                    }
                    catch (system::Exception ex)
                    {
                        sysForm.MessageBox.Show(ex.Message);
                    }
                }
                return ds;
            }
            return null;
        }

        // Get complete hash table
        public collections::Hashtable GetHashtableData(string tableName)
        {
            // Keys are PtwMfr values, and the indexer assignment lets a later row with the same
            // manufacturer replace an earlier one: rows (A, m1) then (A, m2) leave only the m2
            // row's values under "A". Each value is the row's ItemArray, an object array taken
            // apart from the DataRow.
            collections::Hashtable ht = new collections::Hashtable();
            dataBase::DataSet ds = GetTableData(tableName);
            if (ds == null || ds.Tables.Count == 0)
                return ht;
            foreach (dataBase::DataRow dr in ds.Tables[0].Rows)
            {
                string mfr = dr["PtwMfr"].ToString();
                ht[mfr] = dr.ItemArray;
            }
            return ht;
        }
        /// <summary>
        /// Index 2 of the OLE DB Tables restrictions is the table name, and the null catalog,
        /// schema and type entries match anything, so a table of any type with that name counts.
        /// Returns false without querying when sm_Conn is not open. A null sm_Conn throws here,
        /// which is why GetInstance has to run first.
        /// </summary>
        public static bool TableExist(string tableName)
        {
            if (sm_Conn.State == dataBase::ConnectionState.Open)
            {
                string[] restrictions = new string[3];
                restrictions[2] = tableName;
                System.Data.DataTable userTables = sm_Conn.GetSchema("Tables", restrictions);
                if (userTables.Rows.Count > 0)
                    return true;
                else
                    return false;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Update fuse data
        /// </summary>
        public int UpdateFuseData(string tableName, SklordeLinProtDev fusedata)
        {
            // Number of rows changed; it stays 0 when the table is missing, the connection is not
            // open or the command fails.
            int retval = 0;
            string strSqlQuery = "UPDATE " + tableName +
                " SET " + tableName + ".LibHeaderData = @libheaderdata " +
                " WHERE " + tableName + ".PtwDevName = @ptwdevname " +
                " AND " + tableName + ".PtwFunction = @ptwfunction " +
                " AND " + tableName + ".PtwMfr = @ptwmfr " +
                " AND " + tableName + ".PtwModel = @ptwmodel ";
            OLEdb::OleDbCommand cmd = new OLEdb::OleDbCommand(strSqlQuery, sm_Conn);
            // OLE DB binds parameters by position and ignores their names, so these calls must
            // follow the order in which the placeholders appear in the SQL: the SET value first,
            // then the four WHERE values.
            cmd.Parameters.AddWithValue("@libheaderdata", fusedata.LibHeaderData);
            cmd.Parameters.AddWithValue("@ptwdevname", fusedata.PtwDevName);
            cmd.Parameters.AddWithValue("@ptwfunction", fusedata.PtwFunction);
            cmd.Parameters.AddWithValue("@ptwmfr", fusedata.PtwMfr);
            cmd.Parameters.AddWithValue("@ptwmodel", fusedata.PtwModel);

            if (TableExist(tableName))
            {
                if (sm_Conn.State == dataBase::ConnectionState.Open)
                {
                    try
                    {
                        retval = cmd.ExecuteNonQuery();
                    }
                    catch (system::Exception ex)
                    {
                        System.Windows.Forms.MessageBox.Show(ex.Message);
                        return retval;
                    }
                }
                return retval;
            }
            return retval;
        }
        /// <summary>
        /// Returns the number of rows inserted, 1 for a successful insert, or 0 when the table is
        /// missing, the connection is not open or the insert fails.
        /// </summary>
        public int InsertFuseData(string tableName, SklordeLinProtDev fusedata)
        {
            string strcolumns = "(PtwDevName,PtwFunction,PtwMfr,PtwModel,PtwDesc,PtwVoltage," +
                "PtwTccNo,PtwFuseSize,PtwRelayCTPrim,PtwRelayCTSec,PtwSettings,LibHeaderData)";

            string strSqlQuery = "INSERT INTO " + tableName + strcolumns +
                " VALUES(@ptwdevname,@ptwfunction,@ptwmfr,@ptwmodel,@ptwdesc,@ptwvoltage," +
                "@ptwtccno,@ptwfusesize,@ptwrelayctprim,@ptwrelayctsec,@ptwsettings,@libheaderdata)";

            OLEdb::OleDbCommand cmd = new OLEdb::OleDbCommand();
            cmd.Connection = DBAccessHelper.sm_Conn;
            cmd.CommandType = dataBase::CommandType.Text;
            // Null fields are sent as empty strings. The twelve parameters follow the order of the
            // column list, as positional OLE DB binding requires.
            cmd.Parameters.AddWithValue("@ptwdevname", fusedata.PtwDevName ?? string.Empty);
            cmd.Parameters.AddWithValue("@ptwfunction", fusedata.PtwFunction ?? string.Empty);
            cmd.Parameters.AddWithValue("@ptwmfr", fusedata.PtwMfr ?? string.Empty);
            cmd.Parameters.AddWithValue("@ptwmodel", fusedata.PtwModel ?? string.Empty);
            cmd.Parameters.AddWithValue("@ptwdesc", fusedata.PtwDesc ?? string.Empty);
            cmd.Parameters.AddWithValue("@ptwvoltage", fusedata.PtwVoltage ?? string.Empty);
            cmd.Parameters.AddWithValue("@ptwtccno", fusedata.PtwTccNo ?? string.Empty);
            cmd.Parameters.AddWithValue("@ptwfusesize", fusedata.PtwFuseSize ?? string.Empty);
            cmd.Parameters.AddWithValue("@ptwrelayctprim", fusedata.PtwrelayCTPrim ?? string.Empty);
            cmd.Parameters.AddWithValue("@ptwrelayctsec", fusedata.PtwRelayCTSec ?? string.Empty);
            cmd.Parameters.AddWithValue("@ptwsettings", fusedata.PtwSettings ?? string.Empty);
            cmd.Parameters.AddWithValue("@libheaderdata", fusedata.LibHeaderData ?? string.Empty);
            if (TableExist(tableName))
            {
                if (sm_Conn.State == dataBase::ConnectionState.Open)
                {
                    cmd.CommandText = strSqlQuery;
                    try
                    {
                        return cmd.ExecuteNonQuery();
                    }
                    catch (system::Exception ex)
                    {
                        System.Windows.Forms.MessageBox.Show(ex.Message);
                        return 0;
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Copies LibHeaderData from the first matching row into the caller's own object and
        /// returns that same object. Returns null when nothing matches, the table is missing, the
        /// connection is not open or the query fails.
        /// </summary>
        public SklordeLinProtDev SearchData(string tableName, SklordeLinProtDev rowdata)
        {
            string strSqlQuery = " SELECT * FROM " + tableName +
                    " WHERE " + tableName + ".PTWDevName LIKE @ptwdevname" +
                    " AND " + tableName + ".PtwFunction LIKE @ptwfunction" +
                    " AND " + tableName + ".PtwMfr LIKE @ptwmfr" +
                    " AND " + tableName + ".PtwModel LIKE @ptwmodel";
            OLEdb::OleDbCommand cmd = new OLEdb::OleDbCommand();
            cmd.Connection = DBAccessHelper.sm_Conn;
            cmd.CommandType = dataBase::CommandType.Text;
            // When the values hold no wildcard characters, each LIKE acts as an equality test; a
            // null field becomes an empty string, which matches only empty column values.
            cmd.Parameters.AddWithValue("@ptwdevname", rowdata.PtwDevName ?? string.Empty);
            cmd.Parameters.AddWithValue("@ptwfunction", rowdata.PtwFunction ?? string.Empty);
            cmd.Parameters.AddWithValue("@ptwmfr", rowdata.PtwMfr ?? string.Empty);
            cmd.Parameters.AddWithValue("@ptwmodel", rowdata.PtwModel ?? string.Empty);
            if (TableExist(tableName))
            {
                if (sm_Conn.State == dataBase::ConnectionState.Open)
                {
                    cmd.CommandText = strSqlQuery;
                    try
                    {
                        OLEdb::OleDbDataReader reader = cmd.ExecuteReader();
                        if (reader != null && reader.HasRows)
                        {
                            while (reader.Read())
                            {
                                rowdata.LibHeaderData = reader["LibHeaderData"].ToString();
                                // Returning inside the loop means only the first matching row is
                                // read.
                                return rowdata;
                            }
                        }
                        else
                        {
                            return null;
                        }
                    }
                    catch (system::Exception ex)
                    {
                        System.Windows.Forms.MessageBox.Show(ex.Message);
                    }
                }
            }
            return null;
        }

    }
}
