/*
 * Copies the user tables of a Jet database, schema and rows, into a new target: a SQL Server CE
 * file, a database reached through the otilocaldb ODBC source, or a server reached through
 * SQLOLEDB. ConvertProject splits the raw command line on commas and either hands off to SDFtoMDB
 * or DBVersionCheck, or stores the settings in fields for the later steps. ConvertDatabase opens
 * the source, and ConvertFromTo records each table's columns and usable key columns.
 * CreateTablesInNewDB then creates each table and copies its rows one INSERT at a time. Caught
 * failures set Environment.ExitCode to -1 and return rather than throw.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Data.SqlServerCe;
using System.Data.Odbc;
using System.Linq;
using System.Text.RegularExpressions;

namespace BriraRel
{
    class LordelinConvert
    {
        /// <summary>
        /// Set from the command-line fields in ConvertProject. m_PWD serves as the Jet database
        /// password and as the server password, and m_DBName is the path of the source file.
        /// </summary>
        String m_UID;
        String m_PWD;
        String m_DBName;

        /// <summary>
        /// AccessConn is the source for both schema and rows. Of the three target connections,
        /// CreateTablesInNewDB opens only the one picked by bSQLCE and m_DSN.
        /// </summary>
        OleDbConnection AccessConn;
        OleDbConnection SQLConn;
        OdbcConnection LocalSQLConn;
        SqlCeConnection SQLCEConn;

        /// <summary>
        /// True when the sixth field is "1". It selects the SQL CE target and changes how
        /// GetFieldType maps long text columns.
        /// </summary>
        Boolean bSQLCE;
        /// <summary>
        /// m_Database is the target database name, or the .sdf file path for SQL CE. An m_DSN equal
        /// to otilocaldb selects the ODBC target.
        /// </summary>
        String m_ServerName;
        String m_DSN;
        String m_Database;

        // table name and its info 
        Dictionary<String, HashSet<fieldData>> tableInfo;
        /// <summary>
        /// Holds the key columns for each table that passed the size and binary filter in
        /// ConvertFromTo. GetSqlCreateCommand removes further entries from these same sets.
        /// </summary>
        Dictionary<String, HashSet<String>> tableAndPrimaryKeys;
        HashSet<String> Errors;

        // generate all the extensions available. 
        HashSet<String> Extensions;
        /// <summary>
        /// Describes one source column: its name, its type as mapped by GetOleDbType, and its
        /// ColumnSize. GetFieldType turns the type and size into the column text of the CREATE
        /// statement.
        /// </summary>
        public struct fieldData
        {
            public String fieldName;
            public OleDbType fieldType;
            public int fieldSize;
        };

        /// <summary>
        /// Lists the accepted source-file extensions in upper case, because ConvertProject
        /// upper-cases the extension before testing it against this set.
        /// </summary>
        private void InitializeExtensions()
        {
            Extensions = new HashSet<String>();
            Extensions.Add(".LORDELIN");
            Extensions.Add(".MDB");
            Extensions.Add(".MDB");
            Extensions.Add(".CPX");
            Extensions.Add(".GRD");
            Extensions.Add(".AAF");
            Extensions.Add(".AAF1");
            Extensions.Add(".IAF");
            Extensions.Add(".IAF1");
            Extensions.Add(".UAF");
            Extensions.Add(".DA1");
            Extensions.Add(".LF1");
            Extensions.Add(".SA1");
            Extensions.Add(".SA4");
            Extensions.Add(".SI1");
            Extensions.Add(".SI4");
            Extensions.Add(".SQ1");
            Extensions.Add(".SQ2");
        }

        /// <summary>
        /// Set from the eighth field. It is read only after the ODBC transaction commits, to decide
        /// whether to shrink the log file.
        /// </summary>
        bool bShrinkDBlog;

        /// <summary>
        /// The args parameter is replaced by a fresh split of Environment.CommandLine, so fields
        /// are separated by commas rather than spaces. For example, prog.exe
        /// "srv","db","sa","NONE","c:\p.mdb" yields five fields.
        /// </summary>
        public void ConvertProject(String[] args)
        {
            // Command line arguments:
            // "SERVERNAME" "DATABASENAME" "USERNAME" "PASSWORD" "MDBFILETOCONVERT"
            Extensions = null;
            InitializeExtensions();

            // Each match takes an optional leading comma and then either a quoted field, which may
            // hold doubled quotes, or a run of non-commas. Group 1 keeps the surrounding quotes,
            // which each later Replace strips. For example, "a b",c gives "a b" and c. An empty
            // remainder still gives one empty match.
            System.Text.RegularExpressions.Regex splitter = new Regex("(?:^|,)(\"(?:[^\"]+|\"\")*\"|[^,]*)", RegexOptions.Compiled);
            // The command line begins with the program's own path (quoted when it holds a space); the fields follow it.
            System.Text.RegularExpressions.MatchCollection match =  splitter.Matches(Regex.Replace(System.Environment.CommandLine, "^(\"[^\"]*\"|\\S+)\\s*", ""));
            String[] tempArgs = new String[match.Count];
            for (int i = 0; i < match.Count; ++i)
            {
                // A trailing comma on the command line produces one extra empty field.
                tempArgs[i] = match[i].Groups[1].Value;
            }
            args = tempArgs;
             

            // A single field means an .sdf file to convert back; the output name swaps the
            // extension for .mdb.
            if (args.Count() == 1)
            {
                // On this path only SDFtoMDB is constructed; the extension check and the server
                // fields are skipped.
                String sdfFileName = args[0];
                String lordelinFilename = System.IO.Path.ChangeExtension(sdfFileName, ".mdb");
                SDFtoMDB mysdftomdb = new SDFtoMDB(sdfFileName, lordelinFilename);
                return;
            }

            // dbversion check across .otis` .arrs .irrs eta database for current DBVersion
            DBVersionCheck version = new DBVersionCheck();
            // Exactly three fields, the first being DBVersion: the second is the database path and
            // the third is parsed as an integer. A third field that is not an integer throws here,
            // before the version check runs.
            if (args.Count() == 3 && args[0].Replace("\"", "").Equals("DBVersion"))
            {
                version.GetDBVersion(args[1].Replace("\"", ""), args[0].Replace("\"", ""), Convert.ToInt32(args[2].Replace("\"", "")));
                return;
            }
           
            // Fields 0 to 4 are server, database, user, password and source file. At least five
            // fields are needed on this path, or the indexing throws.
            m_ServerName = args[0].Replace("\"", "");
            m_Database = args[1].Replace("\"", "");
            m_UID = args[2].Replace("\"", "");
            m_PWD = args[3].Replace("\"", "");
            // Any password whose upper-cased text contains NONE, such as none or MyNoneKey, is
            // treated as no password.
            if (m_PWD.ToUpper() == "NONE" || m_PWD.ToUpper().Contains("NONE"))
                m_PWD = "";
            m_DBName = args[4].Replace("\"", "");
            // The optional fields are: the sixth, "1" for SQL CE; the seventh, the DSN; and the
            // eighth, "1" to shrink the log.
            if (args.Length > 5)
            {
                String temp = args[5].Replace("\"", "");
                if (temp == "1")
                    bSQLCE = true;
            }
            if (args.Length > 6)
            {
                m_DSN = args[6].Replace("\"", "");
            }

            if (args.Length > 7)
            {
                String temp = args[7].Replace("\"", "");
                if (temp == "1")
                    bShrinkDBlog = true;
                else
                    bShrinkDBlog = false;
            }

            // GetExtension keeps the dot, so a.mdb gives .MDB and matches the set. An unknown
            // extension ends the run with -1 before any connection is made.
            String ext = Path.GetExtension(m_DBName).ToUpper();
            if (Extensions.Contains(ext))
            {
                // A .LORDELIN file is opened as its .MDB sibling; upper-casing the whole path is
                // harmless on a case-insensitive file system.
                if (String.Compare(".LORDELIN", ext, true) == 0)
                {
                    // if extenion is .LORDELIN, change it to .mdb
                    m_DBName = m_DBName.ToUpper().Replace(".LORDELIN", ".MDB");
                }
            }
            else
            {
                System.Environment.ExitCode = -1;
                return;
            }


            // These collections are created fresh on each call, because ConvertFromTo fills them
            // with Add, which throws on a table name already present.
            tableInfo = new Dictionary<string, HashSet<fieldData>>();
            tableAndPrimaryKeys = new Dictionary<String, HashSet<String>>();
            Errors = new HashSet<String>();

            // convert the database. 
            ConvertDatabase();              
        }

        /// <summary>
        /// Builds all four connection strings, but opens only the Jet source here. The source stays
        /// open until CreateTablesInNewDB has finished reading rows through AccessConn, and the
        /// finally block closes it afterwards.
        /// </summary>
        private void ConvertDatabase()
        {
            // no check for ARR or IRR. 
            String accessConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + m_DBName + ";Jet OLEDB:Database Password=" + m_PWD;
            var strConn = "Provider=SQLOLEDB;Data Source=" + m_ServerName + ";Initial Catalog=" + m_Database + ";Integrated Security=SSPI;User Id=" + m_UID + ";Password=" + m_PWD + ";";
            var SQLceConnectionString = String.Format("Data Source=\"{0}\";", m_Database);
            var localSqlConnectionString = String.Format("ODBC;DATABASE=\"{0}\";DSN=otilocaldb;Integrated Security=True", m_Database);
            
            try
            {
                AccessConn = new OleDbConnection(accessConnectionString);
                SQLConn = new OleDbConnection(strConn);
                SQLCEConn = new SqlCeConnection(SQLceConnectionString);
                LocalSQLConn = new OdbcConnection(localSqlConnectionString);


                // The SQL CE target file is deleted and then recreated empty, so any data already
                // at m_Database is lost before copying starts.
                if (bSQLCE)
                {
                    if (File.Exists(m_Database))
                        File.Delete(m_Database);
                    SqlCeEngine engine = new SqlCeEngine(String.Format("Data Source =\"{0}\"", m_Database));
                    engine.CreateDatabase();
                }

            }
            catch (Exception e)
            {
                Debug.WriteLine(e.Message);
                System.Environment.ExitCode = -1;
                return;
            }

            // An exception from the table listing or the copy lands in the inner catch. The
            // finally block still closes the source connection.
            try
            {
                try
                {
                    AccessConn.Open();
                    // get all the tables from the selected database.
                    HashSet<String> alltables = GetAllTables(AccessConn);
                    // convert all the data from the  tables from old db to the new db.
                    ConvertFromTo(alltables, AccessConn, SQLConn, strConn, accessConnectionString);
                }
                catch (Exception e)
                {
                    Console.WriteLine(e.Message);
                    System.Environment.ExitCode = -1;
                }
            }
            finally
            {
                AccessConn.Close();
            }
        }

        /// <summary>
        /// The restriction array holds catalog, schema and table, so only this table's key rows are
        /// returned. In the OLE DB Primary_Keys rowset, the fourth column is COLUMN_NAME. A
        /// composite key gives several rows, and a table with no key gives an empty set.
        /// </summary>
        private HashSet<String> GetKey(OleDbConnection con, String tableName)
        {
            DataTable schemaTable = con.GetOleDbSchemaTable(OleDbSchemaGuid.Primary_Keys, new Object[] { null, null, tableName });
            HashSet<String> primarykey = new HashSet<string>();
            foreach (DataRow row in schemaTable.Rows)
            {
                primarykey.Add(row.ItemArray[3].ToString());
            }
            return primarykey;
        }   

        /// <summary>
        /// For each table, records the column schema and key columns, then hands off to
        /// CreateTablesInNewDB. A failure while reading a schema returns before any target table is
        /// created.
        /// </summary>
        private void ConvertFromTo(HashSet<String> fromTables, OleDbConnection fromConn, OleDbConnection toConn , String  toConString , String  fromConString )
        {
            var cmd = new OleDbCommand();
            cmd.Connection = fromConn;
           

            foreach (String table in fromTables)
            {

                HashSet<String> primaryKeys = GetKey(fromConn,table);

                // The condition 1=2 matches no rows, so the reader carries only the column schema.
                // An error in ExecuteReader is outside the try below and reaches the catch in
                // ConvertDatabase.
                cmd.CommandText = "SELECT * FROM [" + table + "] WHERE 1=2";
                OleDbDataReader reader = cmd.ExecuteReader();
                try
                {
                    DataTable tableSchema = reader.GetSchemaTable();
                    HashSet<fieldData> data = new HashSet<fieldData>();

                    foreach (DataRow columns in tableSchema.Rows)
                    {
                        fieldData fdata = new fieldData();
                        // Only three schema-table columns are used. DataType holds a CLR Type,
                        // which GetOleDbType maps; for example, a string column becomes VarChar.
                        foreach (DataColumn schemas in tableSchema.Columns)
                        {
                            if (schemas.ToString() == "ColumnName")
                            {
                                fdata.fieldName = columns.Field<String>("ColumnName");
                            }
                            else if (schemas.ToString() == "DataType")
                            {
                                OleDbType fieldType = GetOleDbType(columns[schemas.Ordinal] as Type);
                                fdata.fieldType = fieldType;
                            }
                            else if (schemas.ToString() == "ColumnSize")
                            {
                                fdata.fieldSize = columns.Field<int>("ColumnSize");
                            }
                        }
                        data.Add(fdata);

                        // A key column with a ColumnSize above 900, or of Binary type, is dropped
                        // from the key. The column itself is still created and copied.
                        if (primaryKeys.Contains(fdata.fieldName))
                        {
                            if (fdata.fieldSize > 900)
                            {                                
                                primaryKeys.Remove(fdata.fieldName);
                            }
                            else if (OleDbType.Binary == fdata.fieldType)
                            {
                                primaryKeys.Remove(fdata.fieldName);
                            }
                        }

                    }
                    // Table names come from a HashSet, so each Add here sees a new key.
                    tableInfo.Add(table, data);
                    tableAndPrimaryKeys.Add(table, primaryKeys);
                }
                catch (Exception e)
                {
                    Debug.WriteLine(e.Message);
                    System.Environment.ExitCode = -1;
                    return;
                }
                reader.Close();
            }
            // create the schema for the new DB
            CreateTablesInNewDB();
        }

        /// <summary>
        /// Picks the target in this order: SQL CE when bSQLCE is set, otherwise ODBC when m_DSN is
        /// otilocaldb, otherwise SQLOLEDB. The same target command runs the CREATE statement and
        /// then every INSERT for that table. Only the ODBC path wraps the work in a transaction; on
        /// the other targets, tables and rows already written remain when a later step fails.
        /// </summary>
        private void CreateTablesInNewDB()
        {
            // A null DSN is turned into an empty string so that the Equals call below cannot
            // throw.
            if (m_DSN == null)
                m_DSN = String.Empty;
            bool isLocalSql = m_DSN.Equals("otilocaldb") ? true : false;
            try
            {
                if (bSQLCE)
                {
                    SQLCEConn.Open();
                }
                else
                {
                    if (isLocalSql)
                    {
                        LocalSQLConn.Open();
                        // Moves the ODBC connection onto the target database, so the unqualified
                        // table names in CREATE and INSERT resolve there.
                        LocalSQLConn.ChangeDatabase(m_Database);
                    }
                    else
					{
						SQLConn.Open();
					}

                }

            }
            catch (Exception e)
            {
                Debug.WriteLine(e.Message);
                System.Environment.ExitCode = -1;
                return;
            }

            var createCmd = new OleDbCommand();
            SqlCeCommand ceSQLCmd = new SqlCeCommand();

            var insertCmd = new OleDbCommand();
            OdbcCommand insertLocalSqlCmd = new OdbcCommand();
            OdbcTransaction odbcTrans = null;


            if (bSQLCE)
                ceSQLCmd.Connection = SQLCEConn;
            else
            {
                if (isLocalSql)
                {
                    // One transaction covers every table. ODBC commands on a connection with an
                    // open transaction must carry it, which is why it is assigned to the command.
                    odbcTrans = LocalSQLConn.BeginTransaction();
                    insertLocalSqlCmd.Connection = LocalSQLConn;
                    insertLocalSqlCmd.Transaction = odbcTrans;

                }
                else
                {
                    createCmd.Connection = SQLConn;
                    
                }

            }
            // This command only reads source rows from AccessConn; the inserts go through the
            // target command.
            insertCmd.Connection = AccessConn;

            // The reader is shared across tables. The previous table's reader is closed before the
            // next SELECT runs on the same connection.
            OleDbDataReader reader = null;
            StringBuilder baseSQL = new StringBuilder();
            StringBuilder valuesSQL = new StringBuilder();
            DateTime startTime = DateTime.Now;

            foreach (KeyValuePair<String, HashSet<fieldData>> table in this.tableInfo)
            {
                // DBHistory is neither created nor copied.
                if (table.Key.Equals("DBHistory"))
                    continue; // table to be avoided. 
                baseSQL.AppendFormat("INSERT INTO [{0}] (", table.Key);
                valuesSQL.AppendFormat("VALUES (");

                // create the schema
                String createSQL = GetSqlCreateCommand(table.Value, table.Key, tableAndPrimaryKeys[table.Key]);

                // The CREATE statement goes into the same command that the row loop later refills
                // with INSERT text.
                if (bSQLCE)
                    ceSQLCmd.CommandText = createSQL;
                else
                {
                    if (isLocalSql)
                    {
                        insertLocalSqlCmd.CommandText = createSQL;
                    }
                    else
					{
						createCmd.CommandText = createSQL;
					}

                }
                

                try
                {
                    if (reader != null && !reader.IsClosed)
                        reader.Close();
                    if (bSQLCE)
                        ceSQLCmd.ExecuteNonQuery();
                    else
                    {
                        if (isLocalSql)
                        {
                            insertLocalSqlCmd.ExecuteNonQuery();
                        }
                        else
                        {
                            createCmd.ExecuteNonQuery();
                        }

                    }


                    // Reads every row of the source table; each row becomes one INSERT on the
                    // target.
                    String selectSQL = String.Format("SELECT * FROM [{0}]", table.Key);
                    insertCmd.CommandText = selectSQL;
                    reader = insertCmd.ExecuteReader();

                    while (reader.Read())
                    {
                        baseSQL.Clear();
                        valuesSQL.Clear();

                        baseSQL.AppendFormat("INSERT INTO [{0}] (", table.Key);
                        valuesSQL.AppendFormat("VALUES (");

                        // The command is reused for every row, so the previous row's parameters
                        // are cleared. Otherwise they would pile up and no longer line up with the
                        // ? placeholders.
                        if (bSQLCE)
                            ceSQLCmd.Parameters.Clear();
                        else
						{
							if (isLocalSql)
							{
								insertLocalSqlCmd.Parameters.Clear();
							}
							else
							{

								createCmd.Parameters.Clear();
							}
						}

                        for (int ictr = 0; ictr < reader.VisibleFieldCount; ictr++)
                        {
                            String colName = reader.GetName(ictr);
                            String colType = reader.GetDataTypeName(ictr);

                            baseSQL.AppendFormat("[{0}],", colName);

                            // Text is inlined as an N'...' literal after trimming trailing
                            // whitespace, removing NUL characters and doubling apostrophes. For
                            // example, "O'Neil  " becomes N'O''Neil'. A DBNull turns into N''.
                            if (colType == "DBTYPE_WVARCHAR" || colType == "DBTYPE_WCHAR" || colType == "DBTYPE_WLONGVARCHAR")
                            {
                                String _val = reader[ictr].ToString().TrimEnd();
                                _val = _val.Replace("\0", "");
                                _val = _val.Replace("'", "''");
                                valuesSQL.AppendFormat("N'{0}',", _val);
                            }
                            else if (colType == "DBTYPE_BINARY" || colType == "DBTYPE_VARBINARY" || colType == "DBTYPE_LONGVARBINARY")
                            {
                                // SQL CE gets binary data inlined as a hex literal. For example,
                                // bytes 01 AB give 0X01AB, and a DBNull gives a bare 0X.
                                if (bSQLCE)
                                {
                                    StringBuilder sb = new StringBuilder();
                                    sb.Append("0X");
                                    if (reader[ictr] != DBNull.Value)
                                    {
                                        Byte[] _val = (Byte[])reader[ictr];
                                        int buflen = _val.Length;
                                        for (int j = 0; j < buflen; j++)
                                        {
                                            sb.Append(string.Format("{0:X2}", _val[j]));
                                        }
                                    }
                                    valuesSQL.AppendFormat("{0},", sb.ToString());
                                }
                                else
                                {
                                    if (isLocalSql)
                                    {                                        
                                        // The ? placeholders bind by position, so parameters must
                                        // be added in the same order as the columns. The name
                                        // passed is not used for matching.
                                        valuesSQL.Append("?,");
                                        var tempParamCount = insertLocalSqlCmd.Parameters.Count;
                                        // The DbType.Binary argument is taken as the initial
                                        // value, which .Value replaces at once. The next line sets
                                        // the real DbType through the index saved before the add.
                                        insertLocalSqlCmd.Parameters.AddWithValue(
                                          String.Format("@{0}", colName),
                                          DbType.Binary).Value = reader[ictr];
                                        insertLocalSqlCmd.Parameters[tempParamCount].DbType = DbType.Binary;
                                    }
                                    else
									{
										valuesSQL.Append("?,");
										createCmd.Parameters.Add(
										  String.Format("@{0}", colName),
										  OleDbType.Binary).Value = reader[ictr];
									}

                                }                                
                            }
                            else if (colType == "DBTYPE_R8" || colType == "DBTYPE_R4") // float and double
                            {
                                // Floating-point values are bound as double parameters, again
                                // positionally. tempParamCount records where the new parameter
                                // will sit, so its DbType can be set after the add.
                                valuesSQL.Append("?,");
                                int tempParamCount = 0;
                                if(isLocalSql)
                                    tempParamCount = insertLocalSqlCmd.Parameters.Count;
                                else if (bSQLCE)
                                {
                                    tempParamCount = ceSQLCmd.Parameters.Count;
                                }
                                else
                                    tempParamCount = createCmd.Parameters.Count;
                                String aString = reader[ictr].ToString();
                                double aDouble = 0.0;
                                // This parse uses the current culture. A DBNull reads as an empty
                                // string and becomes 0.0, and text equal to NaN or Infinity is
                                // also forced to 0.0.
                                if (!Double.TryParse(aString, out aDouble))
                                   aDouble = 0.0;
                                if ((aString.Equals("")) || (aString.Equals("NaN")) || (aString.Equals("Infinity")))
                                        aDouble = 0.0;
                                if (isLocalSql)
                                {
                                    insertLocalSqlCmd.Parameters.AddWithValue(
                                    String.Format("@{0}", colName),
                                    DbType.Double).Value = aDouble;
                                    insertLocalSqlCmd.Parameters[tempParamCount].DbType = DbType.Double;
                                }
                                else if (bSQLCE)
                                {                                    
                                    ceSQLCmd.Parameters.AddWithValue(
                                    String.Format("@{0}", colName),
                                    DbType.Double).Value = aDouble;
                                    ceSQLCmd.Parameters[tempParamCount].DbType = DbType.Double;    
                                }
                                else
                                {
                                    createCmd.Parameters.AddWithValue(
                                    String.Format("@{0}", colName),
                                    DbType.Double).Value = aDouble;
                                    createCmd.Parameters[tempParamCount].DbType = DbType.Double;                                    
                                }
                                
                            }
                            else
                            {
                                // Other types are inlined without quotes, using their
                                // invariant-culture text. For example, Int32 42 is written as 42.
                                String aString = Convert.ToString(reader[ictr], System.Globalization.CultureInfo.InvariantCulture);
								// remove NUL characters
								aString = aString.Replace("\0", "");									

								aString = aString.Replace("'", "''"); // single apostrophe to double apostrophe                                                                       
								double aDouble = 0.0;
								// Text that does not parse as an invariant float is replaced by 0.
								// For example, a DBNull gives an empty string, fails the parse,
								// and is written as 0.
								if (!Double.TryParse(aString, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out aDouble))
									aString = "0";
                                // Invariant parsing accepts NaN and Infinity, so those pass the
                                // check above and are caught here to be written as 0.
                                if ((aString.Equals("")) || (aString.Equals("NaN")) || (aString.Equals("Infinity")))
                                    valuesSQL.AppendFormat("{0},", 0);
                                else
                                {
                                    valuesSQL.AppendFormat("{0},", aString);
                                }
                            }
                            
                        }


                        // have a ValuesSQL to base SQL
                        baseSQL.Length -= 1; // remove the , 
                        // After the trailing commas are cut, the pieces join as "INSERT INTO [T]
                        // ([a],[b])VALUES (1,N'x')".
                        valuesSQL.Length -= 1; // remove the ,  
                        baseSQL.EnsureCapacity(baseSQL.Length + valuesSQL.Length + 2);
                        baseSQL.Append(')');
                        for (int i = 0; i < valuesSQL.Length; ++i)
                            baseSQL.Append(valuesSQL[i]);
                        baseSQL.Append(')');

                        if (bSQLCE)
                            ceSQLCmd.CommandText = baseSQL.ToString();
                        else
                        {
                            if (isLocalSql)
                                insertLocalSqlCmd.CommandText = baseSQL.ToString();
                            else
								createCmd.CommandText = baseSQL.ToString();
                        }

                        // A failure on any single row aborts the whole run: the exit code becomes
                        // -1, the ODBC transaction is rolled back, and the remaining tables are
                        // skipped.
                        try
                        {
                            if (bSQLCE)
                                ceSQLCmd.ExecuteNonQuery();
                            else
                            {
                                if (isLocalSql)
                                    insertLocalSqlCmd.ExecuteNonQuery();
                                else
                                    createCmd.ExecuteNonQuery();
                            }
                        }
                        catch (Exception e)
                        {
                            Debug.WriteLine(e.Message);
                            System.Environment.ExitCode = -1;
                            if (odbcTrans != null)
                            {
                                if (isLocalSql)
                                    odbcTrans.Rollback();
                            }
                            return;
                        }
                    }
                }
                catch (Exception e)
                {
                    Debug.WriteLine(e.Message);
                    System.Environment.ExitCode = -1;
                    if (odbcTrans != null)
                    {
                        if (isLocalSql)
                            odbcTrans.Rollback();
                    }
                    return;
                }


            }

            // The commit happens only after every table has been copied without error.
            if (odbcTrans != null)
            {
                if (isLocalSql)
                {
                    odbcTrans.Commit();
                    if (bShrinkDBlog)
                    {

                        /* update the log size  */
                        var shrinkLog = m_Database + "_log";
                        // The log is addressed by the logical name database + "_log", with
                        // apostrophes doubled; for example, Proj gives DBCC
                        // SHRINKFILE('Proj_log').
                        insertLocalSqlCmd.CommandText = String.Format("DBCC SHRINKFILE('{0}')", shrinkLog.Replace("'", "''"));
                        insertLocalSqlCmd.ExecuteNonQuery();
                    }
                }

            }

            // Elapsed time is written only to debug output.
            DateTime endTime = DateTime.Now;
            TimeSpan timeDuration = endTime.Subtract(startTime);
            Debug.WriteLine("Time Taken To COmplete This Operation " + timeDuration.TotalSeconds);

        }

        /// <summary>
        /// A linear, case-sensitive search by column name. On a match it copies the entry into
        /// fdata and returns true; otherwise fdata is left untouched.
        /// </summary>
        bool GetFieldDataForColumn(HashSet<fieldData> data, string columnName, ref fieldData fdata)
        {
            foreach (fieldData aFData in data)
            {
                if (aFData.fieldName.Equals(columnName))
                {
                    fdata = aFData;
                    return true;
                }
            }
            return false;
        }

        // return sql commands to create the table
        private String GetSqlCreateCommand(HashSet<fieldData> schema, String tableName, HashSet<String> primaryKeys)
        {
            // Produces "CREATE TABLE [T] ([c] type,...,PRIMARY KEY (...))". GetOleDbType maps
            // every string column to VarChar, so text key columns are removed from primaryKeys,
            // including the shared set, and left out of the constraint. Char keys longer than 900
            // are also left out of the statement but stay in the set. For example, keys ID
            // (Integer) and Code (VarChar) give "( [ID],", then ")" turns it into "( [ID],)", and
            // the Replace gives "( [ID])".
            String result = "CREATE TABLE [" + tableName + "] (";
            String primaryKeyStatement = "( ";

            if (primaryKeys.Count > 0) { 
                Boolean Redo = false;
                HashSet<String> toremove = new HashSet<string>(); 

                foreach (String key in primaryKeys)
                {
                    fieldData fdata = new fieldData();
                    if (GetFieldDataForColumn(schema, key, ref fdata))
                    {
                        string fieldType = GetFieldType(fdata.fieldType, fdata.fieldSize);
                        if (OleDbType.VarChar == fdata.fieldType)
                        {
                            toremove.Add(key);
                            continue;
                        }
                        else if(OleDbType.Char == fdata.fieldType)
                        {
                            if (fdata.fieldSize > 900)
                            {
                                continue;
                            }
                        }
                        primaryKeyStatement += String.Format("[{0}],", fdata.fieldName);
                        Redo = true;
                    }
                }
                if (Redo)
                {
                    primaryKeyStatement += ")";
                    primaryKeyStatement = primaryKeyStatement.Replace(",)", ")");
                }
                
                foreach (String data in toremove)
                {
                    primaryKeys.Remove(data);
                }
            }

            foreach (fieldData data in schema)
            {
                String fieldType = GetFieldType(data.fieldType, data.fieldSize);

                result += String.Format("[{0}] {1},",data.fieldName, fieldType);            
            }

            // With more than one key column, a named constraint is used; spaces in the table name
            // become underscores, as in My_Table_Const.
            if (primaryKeys.Count > 1)
            {
                result += String.Format("CONSTRAINT {0}_Const PRIMARY KEY {1}", tableName.Replace(' ', '_'), primaryKeyStatement);
                
            }
            else if (primaryKeys.Count == 1)
            {
                result += String.Format("PRIMARY KEY {0}", primaryKeyStatement);              
            }
            // Removes the comma left after the last column when no key clause was added.
            result = result.TrimEnd(new[] { ',', ' ' }); // remove any ending , or whitespaces
            return result + ")";            
        }

        /// <summary>
        /// Maps a source type to target column text. For text, a length of 50 gives nvarchar(50),
        /// while a length of 300 gives nvarchar(max) on a server and nchar(100) on SQL CE. IUnknown
        /// gives Integer. Other unlisted types, such as Guid, give Integer on SQL CE and float
        /// elsewhere.
        /// </summary>
        private String GetFieldType(OleDbType type , int length)
        {
            if (type == OleDbType.Double)
                return "float"; 
            else if (type == OleDbType.Integer)
                return "Integer";
            else if (type == OleDbType.Single)
                return "real";
            else if (type == OleDbType.Char || type == OleDbType.VarChar)
            {
                if((!bSQLCE) && length > 254)
                    return "nvarchar(max)";
                else if ((bSQLCE) && length > 254)
                    return "nchar(100)";
                else
                    return "nvarchar(" + length.ToString() + ")";
            }
            else if (type == OleDbType.Binary)
                return "image";
            else if (type == OleDbType.Date)
                return "datetime";
            else if (OleDbType.Decimal == type)
            {
                return "decimal(10, 0)";
            }
            if (OleDbType.Date == type)
            {
                return "date";
            }   
            if (OleDbType.DBDate == type)
            {
                return "datetime";
            }
            if (OleDbType.Boolean == type)
                return "bit";
            if (OleDbType.IUnknown == type)
                return "Integer";

            if (bSQLCE)
                return "Integer";
            else
                return "float";
        }

        /// <summary>
        /// Compares by reference, which works because typeof yields the single runtime Type object
        /// for each type. Types not listed, such as Int16 or Int64, return IUnknown, which
        /// GetFieldType turns into Integer.
        /// </summary>
        public OleDbType GetOleDbType(object type)
        {
            if (object.ReferenceEquals(type, typeof(string)))
            {
                return OleDbType.VarChar;
            }
            if (object.ReferenceEquals(type, typeof(int)))
            {
                return OleDbType.Integer;
            }
            if (object.ReferenceEquals(type, typeof(bool)))
            {
                return OleDbType.Boolean;
            }
            if (object.ReferenceEquals(type, typeof(DateTime)))
            {
                return OleDbType.Date;
            }
            if (object.ReferenceEquals(type, typeof(char)))
            {
                return OleDbType.Char;
            }
            if (object.ReferenceEquals(type, typeof(decimal)))
            {
                return OleDbType.Decimal;
            }
            if (object.ReferenceEquals(type, typeof(double)))
            {
                return OleDbType.Double;
            }
            if (object.ReferenceEquals(type, typeof(float)))
            {
                return OleDbType.Single;
            }
            if (object.ReferenceEquals(type, typeof(byte[])))
            {
                return OleDbType.Binary;
            }
            if (object.ReferenceEquals(type, typeof(Guid)))
            {
                return OleDbType.Guid;
            }
            return OleDbType.IUnknown;
        }
       
        // GIVEN A DATABASE, return all the tables in it
        private HashSet<String> GetAllTables(OleDbConnection accessCon)
        {
            // The fourth restriction, "TABLE", limits the rowset to user tables, leaving out views
            // and system tables. In the OLE DB Tables rowset, the third column is TABLE_NAME. A
            // name is added only once the TABLE_NAME column is found.
            HashSet<String> tables = new HashSet<string>();
            DataTable schemaTable = null;
            schemaTable = accessCon.GetOleDbSchemaTable(
                OleDbSchemaGuid.Tables, 
                new object[] { null, null, null, "TABLE" });

            for (int i = 0; i < schemaTable.Rows.Count; ++i)
            {                
                for (int x = 0; x < schemaTable.Columns.Count; ++x)
                {
                    if (schemaTable.Columns[x].ToString() == "TABLE_NAME")
                    {
                        tables.Add(schemaTable.Rows[i].ItemArray[2].ToString());
                    }
                }
            }
            return tables;
        }
    }
}
