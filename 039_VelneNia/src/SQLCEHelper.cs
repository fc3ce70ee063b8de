/*
 * Static helpers for a SQL Server Compact database: a fixed connection string and a call that
 * opens a connection to it and then closes it again. It also holds one Random instance that every
 * caller shares.
 */
using system = System;
using data = System.Data;
using sqlCE = System.Data.SqlServerCe;
using collections = System.Collections;
using globalization = System.Globalization;
using sysForm = System.Windows.Forms;
using resource = System.Resources;
using drawing = System.Drawing;


namespace VelneNia
{


	public static class SQLCEHelper
	{
		public static string GetDataBaseConnStr()
		{
            // The database path is fixed here in code, and nothing in this class changes it.
            string conStrOrig = @"DataSource = D:/WS/ROWrap/PDE/SkmDataParserAndMapping/Data/NorriTixPTWMappingDB.sdf";

            return conStrOrig;
        }
        public static void WriteData()
        {
            // The connection string comes from GetDataBaseConnStr, so Open has a database to open.
            using (sqlCE::SqlCeConnection conn = new sqlCE::SqlCeConnection(GetDataBaseConnStr()))
            {
                conn.Open();
            }
        }
		public static system::Random random = new system::Random();
	}
}
