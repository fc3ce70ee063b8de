/*
 * Copies every table of a SQL CE database into a new Access file, doing all of the work inside the
 * constructor. It first checks the source, copies the Access template over the target and collects
 * the source table names. CreateTablesWithSchema then records each table's column names, types,
 * sizes and primary keys in two dictionaries with matching keys. ConvertData walks those
 * dictionaries, empties each destination table and inserts the source rows one at a time through
 * the shared Access command. Finally both shared connections are closed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using System.Data.OleDb;
using System.Globalization;

namespace BriraRel
{
    class SDFtoMDB
    {
        SqlCeReportDatabase SDF;
        MSAccessReportDatabase MDB;
        HashSet<string> tableNames;
        /// <summary>
        /// Keyed by table name, with one field set per table. This dictionary and
        /// tableAndPrimaryKeys are filled together, so each has the same keys.
        /// </summary>
        Dictionary<string, HashSet<LordelinConvert.fieldData>> tableInfo;
        Dictionary<string, HashSet<string>> tableAndPrimaryKeys;
        /// <summary>
        /// The always-false WHERE returns no rows, so the reader supplies only the column schema.
        /// </summary>
        string schemaString = "SELECT * FROM [{0}] WHERE 1=2";

        public SDFtoMDB(string fromDB, string toDB)
        {
            tableNames = new HashSet<string>();
            tableInfo = new Dictionary<string, HashSet<LordelinConvert.fieldData>>();
            tableAndPrimaryKeys = new Dictionary<string, HashSet<string>>();

            SDF = new SqlCeReportDatabase(fromDB);

            // When the source is unusable the constructor stops here: MDB stays null and the
            // target file is left untouched.
            if (!SqlCeReportDatabase.IsSupported(fromDB))
                return;

            MDB = new MSAccessReportDatabase(toDB);

            MDB.CreateMSAccessFile();

            DataTable tables = SDF.GetTableList();
            foreach (DataRow dr in tables.Rows)
            {
                string name = dr["TABLE_NAME"].ToString();

                // Table names starting with "MSys" are not copied.
                if (!name.StartsWith("MSys"))
                {
                    tableNames.Add(name);
                }
            }
            tables.Dispose();

            // Must run before ConvertData, which copies only tables that made it into tableInfo.
            CreateTablesWithSchema();

            ConvertData();

            SDF.GetCon().Close();
            MDB.GetCon().Close();
            
        }

        /// <summary>
        /// For each recorded table, inserts the source rows one INSERT at a time. Text and numbers
        /// are written into the SQL as literals, and binary values are passed as positional
        /// parameters.
        /// </summary>
        void ConvertData()
        {
            foreach (var table in tableInfo)
            {
                //New sql command for each table
                string start_into_statement = String.Format("INSERT INTO [{0}] (", table.Key);
                string start_values_statement = String.Format("VALUES (");

                //Clean the destination table before inserts
                string createCommand = GetSqlCreateCommand(table.Value, table.Key, tableAndPrimaryKeys[table.Key]);
                // Clears rows that came with the template copy. If the table does not exist in the
                // destination file, this throws and the exception leaves the constructor.
                MDB.Cmd().CommandText = "DELETE * FROM [" + table.Key + "]";
                MDB.Cmd().ExecuteNonQuery();

                MDB.Cmd().CommandText = createCommand;

                
                string selectCommand = String.Format("SELECT * FROM [{0}]", table.Key);
                // The reader runs on the shared SDF command, while inserts go through the separate
                // shared MDB command and connection.
                SDF.Cmd().CommandText = selectCommand;
                SqlCeDataReader reader = SDF.Cmd().ExecuteReader();

                while (reader.Read())
                {
                    //Start building the insert command
                    start_into_statement = String.Format("INSERT INTO [{0}] (", table.Key);
                    start_values_statement = String.Format("VALUES (");
                    // The MDB command is reused for every row, so the binary parameters from the
                    // previous row must be removed before this row adds its own.
                    MDB.Cmd().Parameters.Clear();

                    for (int i = 0; i < reader.VisibleFieldCount; i++)
                    {
                        //get field name and type
                        string fieldName = reader.GetName(i);
                        string fieldType = reader.GetDataTypeName(i);


                        //Prep the insert command
                        start_into_statement += String.Format("[{0}], ", fieldName);


                        //if name or string, normal sql string, just put the value in ''
                        if (fieldType == "DBTYPE_WVARCHAR" || fieldType == "DBTYPE_WCHAR" || fieldType == "DBTYPE_WLONGVARCHAR" || fieldType == "NVarChar" || fieldType == "NChar")
                        {
                            // Whitespace is trimmed, NUL characters are removed and quotes are
                            // doubled. For example, " O'Neil " becomes 'O''Neil', and a DBNull
                            // becomes ''.
                            string value = reader[i].ToString().Trim();

                            //if escape sequence characters ', then fix, because real sequence is '', not '
                            value = value.Replace("\0", "");
                            value = value.Replace("'", "''");
                            start_values_statement += String.Format("'{0}',", value);
                        }
                        //Binary values
                        else if (fieldType == "DBTYPE_BINARY" || fieldType == "DBTYPE_VARBINARY" || fieldType == "DBTYPE_LONGVARBINARY")
                        {
                            // OleDb binds "?" placeholders by position, so the parameters must be
                            // added in column order. The parameter name does not affect binding.
                            start_values_statement += "?,";
                            int index = MDB.Cmd().Parameters.Count;
                            MDB.Cmd().Parameters.AddWithValue(String.Format("@{0}", fieldName), System.Data.DbType.Binary).Value = reader[i];
                            MDB.Cmd().Parameters[index].DbType = System.Data.DbType.Binary;
                        }
                        //Others, floats, int etc.
                        else
                        {
                            // Everything else is rendered in the invariant culture and must parse
                            // as a double. Anything that does not parse is written as 0, including
                            // DBNull (rendered as "") and a bool's "True".
                            string value = Convert.ToString(reader[i], CultureInfo.InvariantCulture);



                            //if escape sequence characters ', then fix, because real sequence is '', not '
                            value = value.Replace("\0", "");
                            value = value.Replace("'", "''");

                            //clean dirty values
                            double n = 0;
                            // Values are formatted and parsed in the invariant culture, so the
                            // decimal separator is always a point and never breaks the
                            // comma-separated VALUES list.
                            bool isNumeric = double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out n);
                            if (!isNumeric)
                            {
                                value = "0";
                            }

                            //if value is empty (" ") or NaN, set 0 sql-> normal value
                            if (value.Equals("") || value.Equals("NaN") || value.Equals("Infinity"))
                            {
                                start_values_statement += String.Format("{0},", 0);
                            }
                            else
                            {
                                start_values_statement += String.Format("{0},", value);
                            }
                        }
                    }
                    //fix the sql statement, trim of ', ' and add close parenthesis
                    start_into_statement = start_into_statement.TrimEnd(new Char[] { ',', ' ' });
                    start_values_statement = start_values_statement.TrimEnd(new Char[] { ',', ' ' });

                    MDB.Cmd().CommandText = start_into_statement + ")" + start_values_statement + ")";

                    try
                    {
                        MDB.Cmd().ExecuteNonQuery();
                    }
                    catch (Exception)
                    {
                        // A single failed insert ends the whole copy: the remaining rows and
                        // tables are skipped, the constructor still closes both connections, and
                        // the process exit code is set to -1.
                        Environment.ExitCode = -1;
                        return;
                    }
                }
            }
        }


        /// <summary>
        /// Builds Access CREATE TABLE text. For example, [Order Line] with Id Integer, Name
        /// VarChar(50) and key {Id} gives CREATE TABLE [Order Line] ([Id] Integer,[Name]
        /// nchar(50),PRIMARY KEY ( [Id])).
        /// </summary>
        string GetSqlCreateCommand(HashSet<LordelinConvert.fieldData> schema, string tableName, HashSet<string> primaryKeys)
        {
            string command = "CREATE TABLE [" + tableName + "] (";

            //if we have a primary key, create a constraint
            string pkString = "( ";
            // Key columns not found in the schema are left out of the key list. If none are found,
            // the list is just "( )".
            if (primaryKeys.Count > 0)
            {
                foreach (string column in primaryKeys)
                {

                    LordelinConvert.fieldData fd = new LordelinConvert.fieldData();
                    bool success = GetFieldDataForColumn(schema, column, ref fd);
                    if (success)
                    {
                        string fieldType = GetFieldType(fd.fieldType, fd.fieldSize);
                        pkString += String.Format("[{0}],", fd.fieldName);
                    }


                }
                pkString += ")";
                // Removes the comma left after the last key column, so "( [A],[B],)" becomes "(
                // [A],[B])".
                pkString = pkString.Replace(",)", ")");
            }

            foreach (LordelinConvert.fieldData field in schema)
            {
                string fieldType = GetFieldType(field.fieldType, field.fieldSize);
                command += String.Format("[{0}] {1},", field.fieldName, fieldType);

            }
            //Several key columns get a named constraint, a single one the plain PRIMARY KEY (col) syntax
            if (primaryKeys.Count > 1)
            {
                // Spaces in the table name become underscores in the constraint name, so keys A
                // and B on [Order Line] give CONSTRAINT Order_Line_Const PRIMARY KEY ( [A],[B]).
                command += String.Format("CONSTRAINT {0}_Const PRIMARY KEY {1}", tableName.Replace(' ', '_'), pkString);
            }
            else if (primaryKeys.Count == 1)
            {
                command += String.Format("PRIMARY KEY {0}", pkString);
            }

            command = command.TrimEnd(new Char[] { ',', ' ' });

            return command + ")";
        }

        /// <summary>
        /// Searches the fields in order and returns the first whose name matches exactly, including
        /// case. On no match it returns false and leaves fdata as it was.
        /// </summary>
        bool GetFieldDataForColumn(HashSet<LordelinConvert.fieldData> data, string columnName, ref LordelinConvert.fieldData fdata)
        {
            foreach (LordelinConvert.fieldData fd in data)
            {
                if (fd.fieldName.Equals(columnName))
                {
                    fdata = fd;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Reads the column layout of each table through a single command on the shared SDF
        /// connection. The primary keys come from GetKeys, which uses its own connection.
        /// </summary>
        void CreateTablesWithSchema()
        {
            //For each table, describe its schema
            SqlCeCommand cmd = new SqlCeCommand();
            cmd.Connection = SDF.GetCon();

            foreach (string name in tableNames)
            {
                //get the table's primary keys
                HashSet<string> primaryKeys = SDF.GetKeys(name);

                //Get the table's schema
                cmd.CommandText = string.Format(schemaString, name);

                // ExecuteReader is outside the try, so only errors raised while reading the schema
                // table are swallowed below.
                SqlCeDataReader rd = cmd.ExecuteReader();
                try
                {
                    DataTable dt = rd.GetSchemaTable();

                    HashSet<LordelinConvert.fieldData> data = new HashSet<LordelinConvert.fieldData>();

                    foreach (DataRow dataRow in dt.Rows)
                    {
                        LordelinConvert.fieldData fd = new LordelinConvert.fieldData();
                        foreach (DataColumn columns in dt.Columns)
                        {

                            if (columns.ToString() == "ColumnName")
                            {
                                fd.fieldName = dataRow.Field<string>(columns.ColumnName);
                            }
                            else if (columns.ToString() == "DataType")
                            {
                                // The DataType cell holds a System.Type, which GetOleDbType maps
                                // to an OleDbType.
                                OleDbType type = GetOleDbType(dataRow[columns.Ordinal]);
                                fd.fieldType = type;
                            }
                            else if (columns.ToString() == "ColumnSize")
                            {
                                fd.fieldSize = dataRow.Field<int>(columns.ColumnName);
                            }
                        }
                        data.Add(fd);
                    }

                    //add it to the dictionary
                    tableInfo.Add(name, data);
                    // Both Adds happen only after the schema has been read, so a table that raised
                    // SqlCeException is missing from both dictionaries. ConvertData relies on this
                    // when it looks up tableAndPrimaryKeys by a tableInfo key.
                    tableAndPrimaryKeys.Add(name, primaryKeys);
                }
                catch (SqlCeException)
                {
                    //do nothing
                }

                rd.Close();
            }


        }

        /// <summary>
        /// Compares the given Type object against each listed CLR type. Unlisted types such as
        /// Int16 or Int64 map to IUnknown, which GetFieldType turns into "float".
        /// </summary>
        public OleDbType GetOleDbType(object type)
        {
            if (type.Equals(typeof(string)))
            {
                return System.Data.OleDb.OleDbType.VarChar;
            }
            else if (type.Equals(typeof(Int32)))
            {
                return System.Data.OleDb.OleDbType.Integer;
            }
            else if (type.Equals(typeof(Boolean)))
            {
                return System.Data.OleDb.OleDbType.Boolean;
            }
            else if (type.Equals(typeof(DateTime)))
            {
                return System.Data.OleDb.OleDbType.Date;
            }
            else if (type.Equals(typeof(char)))
            {
                return System.Data.OleDb.OleDbType.Char;
            }
            else if (type.Equals(typeof(decimal)))
            {
                return System.Data.OleDb.OleDbType.Decimal;
            }
            else if (type.Equals(typeof(double)))
            {
                return System.Data.OleDb.OleDbType.Double;
            }
            else if (type.Equals(typeof(float)))
            {
                return System.Data.OleDb.OleDbType.Single;
            }
            else if (type.Equals(typeof(byte[])))
            {
                return System.Data.OleDb.OleDbType.Binary;
            }
            else if (type.Equals(typeof(Guid)))
            {
                return System.Data.OleDb.OleDbType.Guid;
            }
            else
            {
                return System.Data.OleDb.OleDbType.IUnknown;
            }

        }


        /// <summary>
        /// Maps an OleDbType to an Access column type name. Boolean, Decimal, Guid and IUnknown are
        /// not matched here and fall through to "float".
        /// </summary>
        private string GetFieldType(OleDbType type, int length)
        {
            if (type == OleDbType.Double)
            {
                return "float";
            }
            else if (type == OleDbType.Integer)
            {
                return "Integer";
            }
            else if (type == OleDbType.Single)
            {
                return "float";
            }
            else if (type == OleDbType.Char || type == OleDbType.VarChar)
            {
                // Sizes above 255 become text, so a 300-character column becomes text and a
                // 50-character one becomes nchar(50).
                if (length > 255)
                {
                    return "text";
                }
                else
                {
                    return "nchar(" + length.ToString() + ")";
               
                }
            }
            else if (type == OleDbType.Binary)
            {
                return "image";
            }
            else if (type == OleDbType.Date)
            {
                return "datetime";
            }

            return "float";
        }
    }
}
