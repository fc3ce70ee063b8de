using System;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ZalsaZo
{
    public partial class CPatternLibrary_data_CLR
    {
        /// <summary>
        /// Reads, once, the widths of the name and description columns of the Patterns2 table;
        /// a library that can't be opened keeps the defaults (25 and 250).
        /// </summary>
        private void GetColumnWidths()
        {
            if (m_haveGottenFieldSizesFromTable || string.IsNullOrEmpty(m_libraryFilename))
                return;
            m_haveGottenFieldSizesFromTable = true;
            try
            {
                using (OleDbConnection conn = new OleDbConnection(ConnectionString()))
                {
                    conn.Open();
                    DataTable columns = conn.GetOleDbSchemaTable(OleDbSchemaGuid.Columns, new object[] { null, null, "Patterns2", null });
                    foreach (DataRow col in columns.Rows)
                    {
                        if (col["CHARACTER_MAXIMUM_LENGTH"] == DBNull.Value)
                            continue;
                        int width = Convert.ToInt32(col["CHARACTER_MAXIMUM_LENGTH"]);
                        string name = col["COLUMN_NAME"].ToString();
                        if (string.Equals(name, "PAT_NAME", StringComparison.OrdinalIgnoreCase))
                            m_PatternNameFieldSize = width;
                        else if (string.Equals(name, "PAT_DESC", StringComparison.OrdinalIgnoreCase))
                            m_PatternDescFieldSize = width;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// An Access (.mdb) library is taken in its SQL Server Compact (.sdf) form; the
        /// conversion itself is the host's database tools', so an .mdb without its .sdf beside it
        /// is refused. Any other name passes.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        private bool ConvertDatabase(string fileName)
        {
            if (fileName.IndexOf(".mdb") > 0)
                return File.Exists(fileName.Replace(".mdb", ".sdf"));
            return true;
        }

        /// <summary>
        /// Databases older than the given schema version are upgraded by the host's database
        /// tools, not by the library; such a database is refused.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        private bool ConvertDatabase(OleDbConnection conn, int version)
        {
            Console.Error.WriteLine("Pattern library {0} has a schema older than version {1}", m_libraryFilename, version);
            return false;
        }
    }
}
