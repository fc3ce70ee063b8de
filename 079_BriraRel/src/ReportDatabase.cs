/*
 * Wraps two kinds of single-file report database, SQL Server Compact (.sdf) and Jet/Access (.mdb),
 * behind one base type so callers can list tables and load a whole table into a DataTable by file
 * path. Each subclass builds its connection string from the stored filePath. Both subclasses keep
 * one lazily created connection and command pair: Cmd() binds the shared command to whatever
 * GetCon() returns, and GetCon() hands back the current connection while it stays open. The other
 * queries use short-lived adapters or connections of their own. Static IsSupported checks let a
 * caller test a path before constructing a wrapper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlServerCe;

namespace BriraRel
{
    /// <summary>
    /// Base type whose defaults return an empty connection string and null tables, so real data
    /// comes only through a subclass, whose constructor stores filePath.
    /// </summary>
    public class ReportDatabase
    {
        protected string filePath;

        public virtual string ConnectionString()
        {
            return "";
        }

        public virtual DataTable GetTableList()
        {
            return null;
        }

        public virtual DataTable GetTableData(string tableName)
        {
            return null;
        }
    }


    public class SqlCeReportDatabase : ReportDatabase
    {
        /// <summary>
        /// Lists the names of base tables only, since views are excluded by the TABLE_TYPE filter.
        /// </summary>
        static string sql_enumTables = @"select table_name from information_schema.tables where TABLE_TYPE <> 'VIEW'";
        static string sql_primaryKeyColumnName = @"SELECT COLUMN_NAME FROM INFORMATION_SCHEMA.INDEXES WHERE PRIMARY_KEY = 1 AND TABLE_NAME = @tableName";


        /// <summary>
        /// Shared by Cmd() and GetCon(), so every caller of Cmd() reuses one command object on one
        /// open connection.
        /// </summary>
        SqlCeConnection con;
        SqlCeCommand cmd;

        private static string ConnectionString(string filePath)
        {
            string connectionString = "Data Source=" + filePath + ";Max Database Size = 4000;";
            return connectionString;
        }

        /// <summary>
        /// Goes through its own adapter and connection string rather than the shared connection.
        /// The HashSet drops repeated column names, and the result is empty for a table with no
        /// primary key.
        /// </summary>
        public HashSet<string> GetKeys(string tableName)
        {
            HashSet<string> keys = new HashSet<string>();

            DataTable keysTable = new DataTable();
            string command = SqlCeReportDatabase.sql_primaryKeyColumnName;
            SqlCeDataAdapter ad = new SqlCeDataAdapter(command, ConnectionString());
            ad.SelectCommand.Parameters.AddWithValue("@tableName", tableName);


            ad.Fill(keysTable);

            ad.Dispose();

            foreach (DataRow dr in keysTable.Rows)
            {
                keys.Add(dr["COLUMN_NAME"].ToString()); //retrieve the primary key column name
            }
            return keys;
        }

        /// <summary>
        /// Returns the same command instance on every call, so CommandText and Parameters set
        /// through one call are still there on the next. Only its Connection is refreshed.
        /// </summary>
        public  SqlCeCommand  Cmd()
        {
            if (cmd == null)
            {
                cmd = new SqlCeCommand();
            }

            cmd.Connection = GetCon();
            return cmd;
        }

        /// <summary>
        /// True only if the file opens as SQL CE and has at least one base table. A valid but empty
        /// database returns false, and so does any exception, such as a missing or foreign file.
        /// </summary>
        public static bool IsSupported(string filePath)
        {
            try
            {
                DataTable tableList = new DataTable();

                SqlCeDataAdapter adapter = new SqlCeDataAdapter(sql_enumTables, ConnectionString(filePath));
                adapter.Fill(tableList);

                adapter.Dispose();
                if (tableList.Rows.Count > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        public SqlCeConnection GetCon()
        {
            if (con == null)
            {
                con = new SqlCeConnection(ConnectionString());
            }

            // An open connection is reused as is. Otherwise a new one replaces it, including on
            // the very first call, when the connection built just above has not yet been opened.
            if (con.State == ConnectionState.Open)
                return con;
            else
            {
                if (cmd == null)
                {
                    cmd = new SqlCeCommand();
                }
                con = new SqlCeConnection(ConnectionString());
                con.Open();
                return con;
            }
        }
        public SqlCeReportDatabase(string filePath)
        {
            this.filePath = filePath;
        }

        public override string ConnectionString()
        {
            return ConnectionString(filePath);
        }

        public override DataTable GetTableList()
        {
            DataTable tableList = new DataTable();

            SqlCeDataAdapter adapter = new SqlCeDataAdapter(sql_enumTables, ConnectionString());
            adapter.Fill(tableList);

            adapter.Dispose();
            return tableList;
        }

        public override DataTable GetTableData(string tableName)
        {
            // The table name is bracketed, so a name containing spaces or a reserved word works. Errors show
            // a message box and return whatever rows were filled.
            string selectcmd = "SELECT * FROM [" + tableName + "]";
            SqlCeDataAdapter dataAdapter = new SqlCeDataAdapter(selectcmd, this.ConnectionString());

            DataTable tableData = new DataTable();

            // Fill the DataTable.
            try
            {
                dataAdapter.Fill(tableData);
            }
            catch (Exception ex)
            { System.Windows.Forms.MessageBox.Show(ex.Message); }


            dataAdapter.Dispose();
            return tableData;
        }
    }





    /// <summary>
    /// Access counterpart using the Jet OLE DB provider, with the same lazy connection and command
    /// pattern as the SQL CE class.
    /// </summary>
    public class MSAccessReportDatabase : ReportDatabase
    {
        OleDbConnection con;
        OleDbCommand cmd;

        private static string ConnectionString(string filePath)
        {
            string connectionString = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + filePath;
            return connectionString;
        }




        /// <summary>
        /// Succeeds as soon as the provider can open the file. Unlike the SQL CE check, a database
        /// with no tables still counts as supported.
        /// </summary>
        public static bool IsSupported(string filePath)
        {
            try
            {
                OleDbConnection con = new OleDbConnection(ConnectionString(filePath));
                con.Open();
                con.Close();

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Same shared-command contract as the SQL CE Cmd(): one instance whose connection is
        /// rebound on each call.
        /// </summary>
        public OleDbCommand Cmd()
        {
            if (cmd == null)
            {
                cmd = new OleDbCommand();
            }

            cmd.Connection = GetCon();
            return cmd;
        }
        /// <summary>
        /// Reuses the connection while it is open and otherwise opens a fresh one from the stored
        /// path.
        /// </summary>
        public OleDbConnection GetCon()
        {
            if (con == null)
            {
                con = new OleDbConnection(ConnectionString());
            }

            if (con.State == ConnectionState.Open)
                return con;
            else
            {
                if (cmd == null)
                {
                    cmd = new OleDbCommand();
                }
                con = new OleDbConnection(ConnectionString());
                con.Open();
                return con;
            }


        }

        /// <summary>
        /// Replaces the target path with a copy of the Libs.mdb template from the Tables folder
        /// next to the executable, so the new database starts with whatever tables that template
        /// holds.
        /// </summary>
        public void CreateMSAccessFile()
        {
            string oldFilePath = System.Windows.Forms.Application.StartupPath + "\\Tables\\Libs.mdb";

            // File.Copy without the overwrite flag throws when the destination exists, so an
            // existing file is deleted first.
            if (System.IO.File.Exists(filePath))
            {
                System.IO.File.Delete(filePath);
            }

            System.IO.File.Copy(oldFilePath, filePath);
        }

        public MSAccessReportDatabase(string filePath)
        {
            this.filePath = filePath;
        }

        public override string ConnectionString()
        {
            return ConnectionString(filePath);
        }


        /// <summary>
        /// Opens and closes a separate connection for the schema query instead of using the shared
        /// one.
        /// </summary>
        public override DataTable GetTableList()
        {
            OleDbConnection mdbConn = new OleDbConnection(ConnectionString(filePath));
            mdbConn.Open();

            DataTable tables = mdbConn.GetSchema("Tables");

            mdbConn.Close();

            return tables;
        }

        /// <summary>
        /// Uses the same bracketed SELECT and message-box error handling as the SQL CE version,
        /// returning whatever rows were filled before an error.
        /// </summary>
        public override DataTable GetTableData(string tableName)
        {
            string selectcmd = "SELECT * FROM ["+tableName+"]";
            OleDbDataAdapter dataAdapter = new OleDbDataAdapter(selectcmd, this.ConnectionString());

            DataTable tableData = new DataTable();

            // Fill the DataTable.
            try
            {
                dataAdapter.Fill(tableData);
            }
            catch (Exception ex)
            { System.Windows.Forms.MessageBox.Show(ex.Message); }

            return tableData;
        }
    }
}
