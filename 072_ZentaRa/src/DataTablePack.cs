using System;
using System.Configuration;
using System.Data;
using System.Data.Common;

namespace ZentaRa
{
    /// <summary>
    /// A table read through the provider factory that the connection settings name, with the
    /// adapter that writes its changes back (insert, update and delete commands are built from the
    /// select when update commands are asked for).
    /// </summary>
    public class DataTablePack
    {
        public ConnectionStringSettings css;
        public string sql;
        public DataTable dt;
        public DbDataAdapter adapter;
        private readonly bool updateCommands;
        private readonly string keyColumn;

        public DataTablePack(ConnectionStringSettings cs, string selectSql, bool UpdateCommands)
        {
            css = cs;
            sql = selectSql;
            updateCommands = UpdateCommands;
        }

        /// <summary>
        /// A table that is written back, keyed by the named column.
        /// </summary>
        public DataTablePack(ConnectionStringSettings cs, string selectSql, string KeyColumn)
            : this(cs, selectSql, true)
        {
            keyColumn = KeyColumn;
        }

        /// <summary>
        /// Reads the table; false when there is no connection setting or the query fails.
        /// </summary>
        public bool Fill()
        {
            if (null == css || null == sql)
                return false;
            try
            {
                DbProviderFactory factory = DbProviderFactories.GetFactory(css.ProviderName);
                DbConnection conn = factory.CreateConnection();
                conn.ConnectionString = css.ConnectionString;
                DbCommand cmd = factory.CreateCommand();
                cmd.CommandText = sql;
                cmd.Connection = conn;
                DbDataAdapter da = factory.CreateDataAdapter();
                da.SelectCommand = cmd;
                if (updateCommands)
                {
                    DbCommandBuilder builder = factory.CreateCommandBuilder();
                    builder.DataAdapter = da;
                    da.InsertCommand = builder.GetInsertCommand();
                    da.UpdateCommand = builder.GetUpdateCommand();
                    da.DeleteCommand = builder.GetDeleteCommand();
                }
                DataTable table = new DataTable();
                da.Fill(table);
                if (null != keyColumn && table.Columns.Contains(keyColumn))
                    table.PrimaryKey = new DataColumn[] { table.Columns[keyColumn] };
                dt = table;
                adapter = da;
                return true;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Number of rows added, changed or deleted since the table was read or written.
        /// </summary>
        public int GetChangeCount()
        {
            DataTable changes = null == dt ? null : dt.GetChanges();
            return null == changes ? 0 : changes.Rows.Count;
        }

        /// <summary>
        /// Writes every change back; returns the number of rows written, 0 on failure.
        /// </summary>
        public int BatchUpdateTable()
        {
            if (null == adapter || null == dt)
                return 0;
            try
            {
                return adapter.Update(dt);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.Message);
                return 0;
            }
        }

        /// <summary>
        /// Writes one row back; returns the number of rows written, 0 on failure.
        /// </summary>
        public int UpdateTableRow(DataRow row)
        {
            if (null == adapter || null == row)
                return 0;
            try
            {
                return adapter.Update(new DataRow[] { row });
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.Message);
                return 0;
            }
        }

        /// <summary>
        /// Marks the row deleted; the next BatchUpdateTable removes it from the database.
        /// </summary>
        public void DeleteTableRow(DataRow row)
        {
            if (null != row && row.RowState != DataRowState.Deleted)
                row.Delete();
        }
    }
}
