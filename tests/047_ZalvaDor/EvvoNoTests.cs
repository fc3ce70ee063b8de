using System;
using System.Data;
using System.IO;
using Mono.Data.Sqlite;
using Xunit;
using ZalvaDor;

namespace ZalvaDor.Tests
{
    public class EvvoNoTests
    {
        [Fact]
        public void ReadsTheTableRowsThatMeetTheCondition()
        {
            string dir = Path.Combine(Path.GetTempPath(), "zalvador" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                string sdf = Path.Combine(dir, "it's a report.sdf");
                using (SqliteConnection c = new SqliteConnection("Data Source=" + sdf + ";Version=3;"))
                {
                    c.Open();
                    using (SqliteCommand cmd = c.CreateCommand())
                    {
                        cmd.CommandText = "CREATE TABLE [HV CB] (ID TEXT, kA REAL); INSERT INTO [HV CB] VALUES ('CB1', 12.5), ('CB2', 40.0);";
                        cmd.ExecuteNonQuery();
                    }
                }
                bool error = true;
                DataTable t = EvvoNo.GetTableDataFromSQLCE(sdf, "HV CB", "WHERE kA > 20", "HVCB", ref error);
                Assert.False(error);
                Assert.Equal(1, t.Rows.Count);
                Assert.Equal("CB2", t.Rows[0]["ID"]);

                t = EvvoNo.GetTableDataFromSQLCE(sdf, "Missing", "", "HVCB", ref error);
                Assert.True(error);
                Assert.Equal(0, t.Rows.Count);
            }
            finally
            {
                SqliteConnection.ClearAllPools();
                Directory.Delete(dir, true);
            }
        }
    }
}
