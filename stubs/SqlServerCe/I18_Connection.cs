// Stand-in of SQL Server Compact 3.5: SqlCeConnection and SqlCeDataReader handed on to Mono's
// SQLite provider (the connection opens the database file as SQLite; the reader passes every
// call to the SQLite reader). Called members only.
using System.Collections;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeConnection : DbConnection
    {
        private readonly SqliteConnection m_conn;

        public SqlCeConnection() : this(string.Empty) { }
        public SqlCeConnection(string connectionString) { m_conn = new SqliteConnection(connectionString); }

        public override string ConnectionString { get { return m_conn.ConnectionString; } set { m_conn.ConnectionString = value; } }
        public override string Database { get { return m_conn.Database; } }
        public override string DataSource { get { return m_conn.DataSource; } }
        public override string ServerVersion { get { return m_conn.ServerVersion; } }
        public override ConnectionState State { get { return m_conn.State; } }
        public override void ChangeDatabase(string databaseName) { m_conn.ChangeDatabase(databaseName); }
        public override void Close() { m_conn.Close(); }
        public override void Open() { m_conn.Open(); }
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) { return m_conn.BeginTransaction(isolationLevel); }
        protected override DbCommand CreateDbCommand() { return m_conn.CreateCommand(); }
        protected override void Dispose(bool disposing) { if (disposing) m_conn.Dispose(); base.Dispose(disposing); }
    }

    public sealed class SqlCeDataReader : DbDataReader
    {
        private readonly DbDataReader m_reader;

        public SqlCeDataReader(DbDataReader reader) { m_reader = reader; }

        public override object this[int ordinal] { get { return m_reader[ordinal]; } }
        public override object this[string name] { get { return m_reader[name]; } }
        public override int Depth { get { return m_reader.Depth; } }
        public override int FieldCount { get { return m_reader.FieldCount; } }
        public override bool HasRows { get { return m_reader.HasRows; } }
        public override bool IsClosed { get { return m_reader.IsClosed; } }
        public override int RecordsAffected { get { return m_reader.RecordsAffected; } }
        public override bool GetBoolean(int ordinal) { return m_reader.GetBoolean(ordinal); }
        public override byte GetByte(int ordinal) { return m_reader.GetByte(ordinal); }
        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) { return m_reader.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length); }
        public override char GetChar(int ordinal) { return m_reader.GetChar(ordinal); }
        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) { return m_reader.GetChars(ordinal, dataOffset, buffer, bufferOffset, length); }
        public override string GetDataTypeName(int ordinal) { return m_reader.GetDataTypeName(ordinal); }
        public override DateTime GetDateTime(int ordinal) { return m_reader.GetDateTime(ordinal); }
        public override decimal GetDecimal(int ordinal) { return m_reader.GetDecimal(ordinal); }
        public override double GetDouble(int ordinal) { return m_reader.GetDouble(ordinal); }
        public override IEnumerator GetEnumerator() { return m_reader.GetEnumerator(); }
        public override Type GetFieldType(int ordinal) { return m_reader.GetFieldType(ordinal); }
        public override float GetFloat(int ordinal) { return m_reader.GetFloat(ordinal); }
        public override Guid GetGuid(int ordinal) { return m_reader.GetGuid(ordinal); }
        public override short GetInt16(int ordinal) { return m_reader.GetInt16(ordinal); }
        public override int GetInt32(int ordinal) { return m_reader.GetInt32(ordinal); }
        public override long GetInt64(int ordinal) { return m_reader.GetInt64(ordinal); }
        public override string GetName(int ordinal) { return m_reader.GetName(ordinal); }
        public override int GetOrdinal(string name) { return m_reader.GetOrdinal(name); }
        public override string GetString(int ordinal) { return m_reader.GetString(ordinal); }
        public override object GetValue(int ordinal) { return m_reader.GetValue(ordinal); }
        public override int GetValues(object[] values) { return m_reader.GetValues(values); }
        public override bool IsDBNull(int ordinal) { return m_reader.IsDBNull(ordinal); }
        public override bool NextResult() { return m_reader.NextResult(); }
        public override bool Read() { return m_reader.Read(); }
        public override void Close() { m_reader.Close(); }
    }
}
