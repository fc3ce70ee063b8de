using System;
using System.Collections.Generic;
using CalneTor;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System.IO;
namespace Universal_DataX_Mapping
{
    class MSAccessDatabase : AccessDatabase
    {
        public virtual string TableMapNameToNorritixXMLName(string norritixTable)
        {
            return norritixTable;
        }

        static string ConnectionString(string filePath)
        {
            string connectionString = String.Empty;
            // The Jet provider is used in a 32-bit process; a 64-bit process uses the ACE provider.
            if (Environment.Is64BitProcess)
            {
                connectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + filePath;
            }
            else
            {
                connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + filePath;
            }
            return connectionString;
        }

        /// <summary>
        /// Probes by opening and closing a connection; any exception, including an empty connection
        /// string, reports unsupported.
        /// </summary>
        static public bool IsSupported(string filePath)
        {
            try
            {
                OleDbConnection conn = new OleDbConnection(ConnectionString(filePath));
                conn.Open();
                conn.Close();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public MSAccessDatabase(string filePath)
            : base()
        {
            this.filePath = filePath;
        }

        public override string ConnectionString()
        {
            return ConnectionString(filePath);
        }

        public override System.Data.DataTable GetTableList()
        {
            OleDbConnection conn = new OleDbConnection(ConnectionString(filePath));
            conn.Open();
            DataTable schemaTable = conn.GetSchema("Tables");
            conn.Close();
            return schemaTable;
        }

        public override System.Data.DataTable GetTableData(string tableName)
        {
            // The name is bracketed and any "]" doubled so a table name containing spaces or
            // brackets stays one identifier; null becomes an empty name.
            string sql = "SELECT * FROM [" + (tableName ?? string.Empty).Replace("]", "]]") + "]";
            OleDbDataAdapter adapter = new OleDbDataAdapter(sql, this.ConnectionString());
            DataTable data = new DataTable();
            try
            {
                // On failure the error is shown and an empty or partly filled table is still
                // returned, so callers must check columns and rows.
                adapter.Fill(data);
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message);
            }
            finally
            {
                adapter.Dispose();
            }
            return data;
        }

        /// <summary>
        /// Returns false both when the source is missing and when the copy fails; an existing
        /// target is overwritten.
        /// </summary>
        public bool CopyFile(string pathFrom, string pathTo)
        {
            if (File.Exists(pathFrom))
            {
                try
                {
                    File.Copy(pathFrom, pathTo, true);
                }
                catch (Exception e)
                {
                    MessageBox.Show("Cannot Save File at the location");
                    string s = e.Message;
                    return false;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Builds one Element per TableMap row whose Table3P and NORRITIXTable are both non-blank and
        /// whose NORRITIXTable is a key of the dictionary; other rows are dropped silently.
        /// </summary>
        public List<Element> CreateElementList(DataTable table, Dictionary<string, string> talviRixNamesDict)
        {
            HashSet<string> tpElementSet = new HashSet<string>();
            List<Element> elements = new List<Element>();
            if (table.Columns.Contains("Table3P") && table.Columns.Contains("NORRITIXTable"))
            {
                foreach (DataRow row in table.Rows)
                {
                    string spel_tableName = row["Table3P"].ToString().Trim();
                    string norritix_tableName = row["NORRITIXTable"].ToString().Trim();
                    if (!String.IsNullOrEmpty(spel_tableName))
                    {
                        if (!String.IsNullOrEmpty(norritix_tableName))
                        {
                            // CreateTable in Table Map will be the original
                            // NORRITIX Device name (may not visible if norritix eeng devices has alias)
                            string norritixDevice = string.Empty;

                            // talviRixNamesDict (eXML, NorritixDevice)
                            if (talviRixNamesDict.ContainsKey(norritix_tableName))
                            {
                                norritixDevice = talviRixNamesDict[norritix_tableName];
                                Element el = new Element();
                                el.EtapElement = norritixDevice;
                                el.ThirdPartyElement = spel_tableName;
                                // The Alias keeps the table-map name while NorritixElement takes the
                                // dictionary's mapped device name.
                                el.Alias = norritix_tableName;
                                el.EtapType = Helper.GetBaseType(norritixDevice);
                                elements.Add(el);
                            }
                        }
                    }
                }
            }
            return elements;
        }
    }
}
