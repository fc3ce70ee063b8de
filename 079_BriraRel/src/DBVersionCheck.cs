/*
 * Reads the largest Version value from the DBVersion table of a Jet database and returns it as the
 * process exit code. A wrong marker argument or any failure gives -1 instead.
 */
using System;
using System.Data.OleDb;
using System.Data;

using System.Windows;

namespace BriraRel
{
    public class DBVersionCheck
    {
        public const String DBVERSION = "DBVersion";

        /// <summary>
        /// The marker must match DBVERSION exactly, including case, before reportPath is opened.
        /// </summary>
        public void GetDBVersion(String reportPath, String dbversion, Int32 etapHandle)
        {
            if (!dbversion.Equals(DBVERSION))
            {
                Environment.ExitCode = -1;
                return;
            }
            // Starts at 0.0, so an empty table, or one holding only nulls or negative values,
            // reports 0.
            Double maxDBVersion = 0.0;
            try
            {
                String strConn = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + reportPath;
                OleDbConnection DBConn = new OleDbConnection(strConn);
                DBConn.Open();
                using (OleDbCommand cmd = DBConn.CreateCommand())
                {
                    cmd.CommandText = "SELECT Version FROM DBVersion";
                    cmd.CommandType = CommandType.Text;
                    using (OleDbDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            if (!reader.IsDBNull(0))
                            {
                                // GetDouble throws on a column that is not a double; the catch
                                // below then turns that into -1.
                                Double val = (Double)reader.GetDouble(0);
                                if (val > maxDBVersion)
                                    maxDBVersion = val;
                            }
                        }
                    }
                }
                DBConn.Close();

                // Convert.ToInt32 rounds to the nearest whole number, with ties going to the even
                // one: 3.6 gives 4, 2.5 gives 2 and 3.5 gives 4.
                System.Environment.ExitCode = Convert.ToInt32(maxDBVersion);
                return;
            }
            catch (Exception)
            {
                System.Environment.ExitCode = -1;
                return;
            }            
        }
    }
}
