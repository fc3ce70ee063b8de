/*
 * Reads rows from one table of a SQL Server Compact database file into a DataTable, building the
 * connection string from the file path and reporting failure through the ref flag instead of
 * throwing.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlServerCe;

namespace ZalvaDor
{
    public class EvvoNo
    {
        private static string ConnectionString(string filePath)
        {
            //filePathの中に'があったときのエラー回避
            filePath = filePath.Replace("'", "''");

            //IIS環境では以下のオプションは必須
            var connString = string.Format("Data Source='{0}';Max Database Size=4091;Temp Path='{1}'",
                filePath, System.IO.Path.GetTempPath());

            return connString;
        }

        public static DataTable GetTableDataFromSQLCE(string rptName, string tblName, string condition, string deviceType, ref bool bError)
        {
            bError = false;

            // 指定のテーブルから演算対象項目名を取得したDataTableの取得
            string selectTableSql = "SELECT * FROM [" + (tblName ?? string.Empty).Replace("]", "]]") + "] " + condition;
            // rptName is used as the database file path.
            var da = new SqlCeDataAdapter(selectTableSql, ConnectionString(rptName));
            
            DataTable retTable = new DataTable();
            try {
                da.Fill(retTable);
            }
            catch (Exception) {
                // The table is still returned after a failure, empty or partly filled, so callers
                // must check bError.
                bError = true;
            }

            da.Dispose();
            return retTable;
        }
    }
}
