// Stand-in of SQL Server Compact 3.5: the provider factory that DbProviderFactories hands out
// for "System.Data.SqlServerCe.3.5". Database files are SQLite files opened through
// Mono.Data.Sqlite, which takes the SQL Server Compact connection string as it is and ignores
// the keys it does not know ("SSCE:Max Database Size", "Persist Security Info").
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeProviderFactory : DbProviderFactory
    {
        public static readonly SqlCeProviderFactory Instance = new SqlCeProviderFactory();

        public override DbConnection CreateConnection() { return new SqliteConnection(); }
        public override DbCommand CreateCommand() { return new SqliteCommand(); }
        public override DbParameter CreateParameter() { return new SqliteParameter(); }
    }
}
