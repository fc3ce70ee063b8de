// Stand-in of the SQL Server Compact client classes (SqlCeConnection, SqlCeCommand,
// SqlCeDataReader, SqlCeDataAdapter, SqlCeEngine, SqlCeException), handed on to Mono's SQLite
// provider: a .sdf here is a SQLite file. Only the connection string's Data Source is taken (a
// missing file is an error, as with SQL Server Compact), and the SQL Server Compact dialect the
// callers use is rewritten to SQLite: INFORMATION_SCHEMA.TABLES/INDEXES, N'..' and 0x.. literals.
using System.Collections;
using System.Data.Common;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    internal static class SqlCeDialect
    {
        const string Tables = "(SELECT NULL AS TABLE_CATALOG, NULL AS TABLE_SCHEMA, name AS TABLE_NAME, " +
            "CASE type WHEN 'view' THEN 'VIEW' ELSE 'TABLE' END AS TABLE_TYPE FROM sqlite_master " +
            "WHERE type IN ('table','view') AND name NOT LIKE 'sqlite_%')";
        const string Indexes = "(SELECT m.name AS TABLE_NAME, p.name AS COLUMN_NAME, " +
            "CASE WHEN p.pk > 0 THEN 1 ELSE 0 END AS PRIMARY_KEY FROM sqlite_master m, pragma_table_info(m.name) p " +
            "WHERE m.type = 'table' AND p.pk > 0)";

        public static string DataSource(string connectionString)
        {
            var b = new DbConnectionStringBuilder();
            b.ConnectionString = connectionString ?? "";
            foreach (string key in new[] { "Data Source", "DataSource" })
                if (b.ContainsKey(key))
                {
                    // the file is opened by native SQLite, so Windows separators are mapped here
                    string path = Convert.ToString(b[key]).Trim().Trim('"');
                    return Path.DirectorySeparatorChar == '/' ? path.Replace('\\', '/') : path;
                }
            return "";
        }

        public static string ToSqlite(string connectionString)
        {
            return "Data Source=" + DataSource(connectionString) + ";Version=3;";
        }

        public static string Translate(string sql)
        {
            if (sql == null)
                return null;
            var sb = new StringBuilder(sql.Length);
            bool inQuote = false;
            for (int i = 0; i < sql.Length; i++)
            {
                char c = sql[i];
                if (inQuote)
                {
                    sb.Append(c);
                    if (c == '\'')
                        inQuote = false;
                    continue;
                }
                bool atWordStart = i == 0 || !(char.IsLetterOrDigit(sql[i - 1]) || sql[i - 1] == '_');
                if (c == '\'')
                    inQuote = true;
                else if ((c == 'N' || c == 'n') && atWordStart && i + 1 < sql.Length && sql[i + 1] == '\'')
                    continue; // N'text' -> 'text'
                else if (c == '0' && atWordStart && i + 1 < sql.Length && (sql[i + 1] == 'x' || sql[i + 1] == 'X'))
                {
                    int j = i + 2;
                    while (j < sql.Length && Uri.IsHexDigit(sql[j]))
                        j++;
                    sb.Append("X'").Append(sql, i + 2, j - i - 2).Append('\'');
                    i = j - 1;
                    continue;
                }
                sb.Append(c);
            }
            string s = Regex.Replace(sb.ToString(), @"\binformation_schema\.tables\b", Tables, RegexOptions.IgnoreCase);
            return SqlCeDateLiterals.ToIso(Regex.Replace(s, @"\binformation_schema\.indexes\b", Indexes, RegexOptions.IgnoreCase));
        }
    }

    public class SqlCeException : DbException
    {
        public SqlCeException(string message) : base(message) { }
        public SqlCeException(string message, Exception inner) : base(message, inner) { }
    }

    public sealed class SqlCeEngine : IDisposable
    {
        public SqlCeEngine() { }
        public SqlCeEngine(string connectionString) { LocalConnectionString = connectionString; }

        public string LocalConnectionString { get; set; }

        public void CreateDatabase()
        {
            string path = SqlCeDialect.DataSource(LocalConnectionString);
            if (File.Exists(path))
                throw new SqlCeException("The database file already exists: " + path);
            SqliteConnection.CreateFile(path);
        }

        public void Dispose() { }
    }

    public sealed partial class SqlCeConnection : DbConnection
    {
        internal readonly SqliteConnection Inner = new SqliteConnection();
        string connectionString = "";

        public SqlCeConnection() { }
        public SqlCeConnection(string connectionString) { ConnectionString = connectionString; }

        public override string ConnectionString
        {
            get { return connectionString; }
            set { connectionString = value ?? ""; Inner.ConnectionString = SqlCeDialect.ToSqlite(connectionString) + ExclusiveOptions(); }
        }

        public override string Database { get { return ""; } }
        public override string DataSource { get { return SqlCeDialect.DataSource(connectionString); } }
        public override string ServerVersion { get { return Inner.ServerVersion; } }
        public override ConnectionState State { get { return Inner.State; } }

        public override void Open()
        {
            if (!File.Exists(DataSource))
                throw new SqlCeException("The database file cannot be found. [ Data Source = " + DataSource + " ]");
            try
            {
                Inner.Open();
                TakeExclusive();
            }
            catch (SqliteException ex)
            {
                throw new SqlCeException(ex.Message, ex);
            }
        }

        public override void Close() { ReleaseStatements(); Inner.Close(); }
        public override void ChangeDatabase(string databaseName) { }
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) { return Inner.BeginTransaction(isolationLevel); }
        public new SqlCeCommand CreateCommand() { return new SqlCeCommand(null, this); }
        protected override DbCommand CreateDbCommand() { return CreateCommand(); }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Inner.Dispose();
            base.Dispose(disposing);
        }
    }

    public sealed class SqlCeCommand : DbCommand
    {
        internal readonly SqliteCommand Inner = new SqliteCommand();
        SqlCeConnection connection;
        readonly SqlCeParameterCollection parameters;

        public SqlCeCommand() { parameters = new SqlCeParameterCollection(Inner.Parameters); }
        public SqlCeCommand(string commandText) : this() { CommandText = commandText; }
        public SqlCeCommand(string commandText, SqlCeConnection connection) : this(commandText) { Connection = connection; }

        public override string CommandText { get; set; }
        public override int CommandTimeout { get { return Inner.CommandTimeout; } set { Inner.CommandTimeout = value; } }
        public override CommandType CommandType { get; set; }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }

        public new SqlCeConnection Connection
        {
            get { return connection; }
            set { connection = value; Inner.Connection = value == null ? null : value.Inner; if (value != null) value.Track(Inner); }
        }

        protected override DbConnection DbConnection
        {
            get { return Connection; }
            set { Connection = (SqlCeConnection)value; }
        }

        protected override DbTransaction DbTransaction
        {
            get { return Inner.Transaction; }
            set { Inner.Transaction = (SqliteTransaction)value; }
        }

        public new SqlCeParameterCollection Parameters { get { return parameters; } }
        protected override DbParameterCollection DbParameterCollection { get { return parameters; } }

        T Run<T>(Func<T> run)
        {
            Inner.CommandText = SqlCeDialect.Translate(CommandText);
            try
            {
                return run();
            }
            catch (SqliteException ex)
            {
                throw new SqlCeException(ex.Message, ex);
            }
        }

        public override int ExecuteNonQuery() { return Run(() => Inner.ExecuteNonQuery()); }
        public override object ExecuteScalar() { return Run(() => Inner.ExecuteScalar()); }
        public new SqlCeDataReader ExecuteReader() { return ExecuteReader(CommandBehavior.Default); }
        public new SqlCeDataReader ExecuteReader(CommandBehavior behavior) { return Run(() => new SqlCeDataReader(Inner.ExecuteReader(behavior))); }
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) { return ExecuteReader(behavior); }
        public override void Cancel() { Inner.Cancel(); }
        public override void Prepare() { }
        protected override DbParameter CreateDbParameter() { return new SqliteParameter(); }
    }

    public sealed partial class SqlCeParameterCollection : DbParameterCollection
    {
        readonly SqliteParameterCollection inner;

        internal SqlCeParameterCollection(SqliteParameterCollection inner) { this.inner = inner; }

        public DbParameter AddWithValue(string parameterName, object value)
        {
            var p = new SqliteParameter(parameterName, value);
            inner.Add(p);
            return p;
        }

        public new DbParameter this[int index] { get { return inner[index]; } set { inner[index] = (SqliteParameter)value; } }
        public new DbParameter this[string name] { get { return inner[name]; } set { inner[name] = (SqliteParameter)value; } }

        public override int Count { get { return inner.Count; } }
        public override object SyncRoot { get { return inner.SyncRoot; } }
        public override int Add(object value) { return inner.Add(value); }
        public override void AddRange(Array values) { inner.AddRange(values); }
        public override void Clear() { inner.Clear(); }
        public override bool Contains(object value) { return inner.Contains(value); }
        public override bool Contains(string value) { return inner.Contains(value); }
        public override void CopyTo(Array array, int index) { inner.CopyTo(array, index); }
        public override IEnumerator GetEnumerator() { return inner.GetEnumerator(); }
        public override int IndexOf(object value) { return inner.IndexOf(value); }
        public override int IndexOf(string parameterName) { return inner.IndexOf(parameterName); }
        public override void Insert(int index, object value) { inner.Insert(index, value); }
        public override void Remove(object value) { inner.Remove(value); }
        public override void RemoveAt(int index) { inner.RemoveAt(index); }
        public override void RemoveAt(string parameterName) { inner.RemoveAt(parameterName); }
        protected override DbParameter GetParameter(int index) { return inner[index]; }
        protected override DbParameter GetParameter(string parameterName) { return inner[parameterName]; }
        protected override void SetParameter(int index, DbParameter value) { inner[index] = (SqliteParameter)value; }
        protected override void SetParameter(string parameterName, DbParameter value) { inner[parameterName] = (SqliteParameter)value; }
    }

    public sealed class SqlCeDataReader : DbDataReader
    {
        readonly SqliteDataReader inner;

        internal SqlCeDataReader(SqliteDataReader inner) { this.inner = inner; }

        /// <summary>Declared column types under the SQL Server Compact type names (nvarchar(50) gives NVarChar).</summary>
        public override string GetDataTypeName(int ordinal)
        {
            string decl = inner.GetDataTypeName(ordinal) ?? "";
            string word = decl.Split('(')[0].Trim().ToLowerInvariant();
            switch (word)
            {
                case "nvarchar": return "NVarChar";
                case "nchar": return "NChar";
                case "ntext": case "text": return "NText";
                case "int": case "integer": return "Int";
                case "float": case "double": return "Float";
                case "real": return "Real";
                case "bit": return "Bit";
                case "image": return "Image";
                case "varbinary": return "VarBinary";
                case "datetime": return "DateTime";
                default: return decl;
            }
        }

        public override object this[int ordinal] { get { return inner[ordinal]; } }
        public override object this[string name] { get { return inner[name]; } }
        public override int Depth { get { return inner.Depth; } }
        public override int FieldCount { get { return inner.FieldCount; } }
        public override bool HasRows { get { return inner.HasRows; } }
        public override bool IsClosed { get { return inner.IsClosed; } }
        public override int RecordsAffected { get { return inner.RecordsAffected; } }
        public override int VisibleFieldCount { get { return inner.VisibleFieldCount; } }
        public override bool GetBoolean(int ordinal) { return inner.GetBoolean(ordinal); }
        public override byte GetByte(int ordinal) { return inner.GetByte(ordinal); }
        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) { return inner.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length); }
        public override char GetChar(int ordinal) { return inner.GetChar(ordinal); }
        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) { return inner.GetChars(ordinal, dataOffset, buffer, bufferOffset, length); }
        public override DateTime GetDateTime(int ordinal) { return inner.GetDateTime(ordinal); }
        public override decimal GetDecimal(int ordinal) { return inner.GetDecimal(ordinal); }
        public override double GetDouble(int ordinal) { return inner.GetDouble(ordinal); }
        public override IEnumerator GetEnumerator() { return inner.GetEnumerator(); }
        public override Type GetFieldType(int ordinal) { return inner.GetFieldType(ordinal); }
        public override float GetFloat(int ordinal) { return inner.GetFloat(ordinal); }
        public override Guid GetGuid(int ordinal) { return inner.GetGuid(ordinal); }
        public override short GetInt16(int ordinal) { return inner.GetInt16(ordinal); }
        public override int GetInt32(int ordinal) { return inner.GetInt32(ordinal); }
        public override long GetInt64(int ordinal) { return inner.GetInt64(ordinal); }
        public override string GetName(int ordinal) { return inner.GetName(ordinal); }
        public override int GetOrdinal(string name) { return inner.GetOrdinal(name); }
        public override DataTable GetSchemaTable() { return inner.GetSchemaTable(); }
        public override string GetString(int ordinal) { return inner.GetString(ordinal); }
        public override object GetValue(int ordinal) { return inner.GetValue(ordinal); }
        public override int GetValues(object[] values) { return inner.GetValues(values); }
        public override bool IsDBNull(int ordinal) { return inner.IsDBNull(ordinal); }
        public override bool NextResult() { return inner.NextResult(); }
        public override bool Read() { return inner.Read(); }
        public override void Close() { inner.Close(); }
    }

    public sealed class SqlCeDataAdapter : DbDataAdapter
    {
        public SqlCeDataAdapter() { }
        public SqlCeDataAdapter(SqlCeCommand selectCommand) { SelectCommand = selectCommand; }
        public SqlCeDataAdapter(string selectCommandText, SqlCeConnection connection) : this(new SqlCeCommand(selectCommandText, connection)) { }
        public SqlCeDataAdapter(string selectCommandText, string connectionString) : this(selectCommandText, new SqlCeConnection(connectionString)) { }

        public new SqlCeCommand SelectCommand
        {
            get { return (SqlCeCommand)base.SelectCommand; }
            set { base.SelectCommand = value; }
        }
    }
}
