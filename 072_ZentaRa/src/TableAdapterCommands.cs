using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace ZentaRa
{
    /// <summary>
    /// Builds the insert and update commands of the EA table adapters from their typed tables. The
    /// parameters follow the column order, the order in which Insert and Update set them: insert
    /// and update take one parameter a column; the update's WHERE then takes @Original_X for a
    /// required column and the pair @IsNull_X, @Original_X for a column that may hold NULL.
    /// </summary>
    internal static class TableAdapterCommands
    {
        internal static SqlDbType SqlType(Type type)
        {
            if (type == typeof(short)) return SqlDbType.SmallInt;
            if (type == typeof(int)) return SqlDbType.Int;
            if (type == typeof(float)) return SqlDbType.Real;
            if (type == typeof(double)) return SqlDbType.Float;
            if (type == typeof(DateTime)) return SqlDbType.SmallDateTime;
            return SqlDbType.NVarChar;
        }

        private static SqlParameter Parameter(string name, SqlDbType type, string column, DataRowVersion version, bool nullMapping)
        {
            return new SqlParameter(name, type, 0, ParameterDirection.Input, 0, 0, column, version, nullMapping, null, "", "", "");
        }

        internal static SqlDataAdapter CreateAdapter(DataTable table, string tableName, SqlConnection connection, params string[] required)
        {
            SqlDataAdapter adapter = new SqlDataAdapter();
            StringBuilder names = new StringBuilder(), values = new StringBuilder(), sets = new StringBuilder(), where = new StringBuilder();
            SqlCommand insert = new SqlCommand();
            SqlCommand update = new SqlCommand();
            foreach (DataColumn column in table.Columns)
            {
                string c = column.ColumnName;
                SqlDbType type = SqlType(column.DataType);
                string sep = names.Length == 0 ? "" : ", ";
                names.Append(sep).Append('[').Append(c).Append(']');
                values.Append(sep).Append('@').Append(c);
                sets.Append(sep).AppendFormat("[{0}] = @{0}", c);
                insert.Parameters.Add(Parameter("@" + c, type, c, DataRowVersion.Current, false));
                update.Parameters.Add(Parameter("@" + c, type, c, DataRowVersion.Current, false));
            }
            foreach (DataColumn column in table.Columns)
            {
                string c = column.ColumnName;
                if (where.Length != 0)
                    where.Append(" AND ");
                if (Array.IndexOf(required, c) >= 0)
                {
                    where.AppendFormat("([{0}] = @Original_{0})", c);
                }
                else
                {
                    where.AppendFormat("((@IsNull_{0} = 1 AND [{0}] IS NULL) OR ([{0}] = @Original_{0}))", c);
                    update.Parameters.Add(Parameter("@IsNull_" + c, SqlDbType.Int, c, DataRowVersion.Original, true));
                }
                update.Parameters.Add(Parameter("@Original_" + c, SqlType(column.DataType), c, DataRowVersion.Original, false));
            }
            insert.Connection = connection;
            insert.CommandText = String.Format("INSERT INTO {0} ({1}) VALUES ({2})", tableName, names, values);
            update.Connection = connection;
            update.CommandText = String.Format("UPDATE {0} SET {1} WHERE ({2})", tableName, sets, where);
            adapter.InsertCommand = insert;
            adapter.UpdateCommand = update;
            return adapter;
        }

        /// <summary>
        /// Select list that sums a summary table's energy and cost columns per schedule and meter;
        /// totals, demands, accumulators, quality, DailyBaseCost and AtTime take the maximum.
        /// </summary>
        internal static string AggregateColumns(string selectColumns, string groupColumns)
        {
            StringBuilder sb = new StringBuilder();
            foreach (string part in selectColumns.Split(','))
            {
                string c = part.Trim();
                if (sb.Length != 0)
                    sb.Append(", ");
                if (Array.IndexOf(groupColumns.Split(new[] { ", " }, StringSplitOptions.None), c) >= 0)
                    sb.Append(c);
                else if (c == "AtTime" || c == "Quality" || c.EndsWith("Total") || c.Contains("MWD") || c == "MVarD" || c.EndsWith("_ACCUM") || c == "DailyBaseCost")
                    sb.AppendFormat("max({0}) as {0}", c);
                else
                    sb.AppendFormat("sum({0}) as {0}", c);
            }
            return sb.ToString();
        }
    }
}
