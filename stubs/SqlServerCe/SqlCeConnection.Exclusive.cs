// Stand-in of SQL Server Compact's exclusive mode ("Mode=Exclusive" in the connection string):
// the connection takes SQLite's exclusive lock when it opens and keeps it until it closes, so no
// other connection, in this process or another, can open the file meanwhile. Opening a file held
// so fails after a second, as SQL Server Compact refuses a file opened exclusively elsewhere.
// Close first finalizes the statements of the connection's commands, so that SQLite really
// closes the file and lets the lock go.
using System.Collections.Generic;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public sealed partial class SqlCeConnection
    {
        readonly List<WeakReference> commands = new List<WeakReference>();

        bool Exclusive
        {
            get
            {
                var b = new DbConnectionStringBuilder();
                b.ConnectionString = connectionString;
                foreach (string key in new[] { "Mode", "File Mode" })
                    if (b.ContainsKey(key) && string.Equals(Convert.ToString(b[key]).Trim().Trim('\''), "Exclusive", StringComparison.OrdinalIgnoreCase))
                        return true;
                return false;
            }
        }

        string ExclusiveOptions()
        {
            return Exclusive ? "Default Timeout=1;" : "";
        }

        void TakeExclusive()
        {
            if (!Exclusive)
                return;
            try
            {
                using (SqliteCommand take = Inner.CreateCommand())
                {
                    take.CommandText = "PRAGMA locking_mode=EXCLUSIVE; BEGIN EXCLUSIVE; COMMIT;";
                    take.ExecuteNonQuery();
                }
            }
            catch (SqliteException)
            {
                Inner.Close();
                throw;
            }
        }

        internal void Track(SqliteCommand command)
        {
            commands.RemoveAll(w => !w.IsAlive);
            commands.Add(new WeakReference(command));
        }

        void ReleaseStatements()
        {
            foreach (WeakReference w in commands)
            {
                SqliteCommand command = w.Target as SqliteCommand;
                if (command == null)
                    continue;
                try
                {
                    command.CommandText = null; // finalizes its prepared statements
                }
                catch (InvalidOperationException)
                {
                    // a reader still open keeps its statement
                }
            }
        }
    }
}
