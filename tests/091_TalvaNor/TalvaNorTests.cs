using System.Configuration;
using System.Threading;
using TalvaNor;
using Xunit;

namespace TalvaNor.Tests
{
    public class ConnectionLookupTests
    {
        [Fact]
        public void NamesFollowServerAndDatabase()
        {
            Assert.Equal("Snapshot2", DataConsistencyAccess.GetConnectionStringName(2, DATABASE_ENTITIES.ETSNAPSHOT));
            Assert.Equal("Interchange1", DataConsistencyAccess.GetConnectionStringName(1, DATABASE_ENTITIES.RALMERIX));
            Assert.Equal("Interchange3", DataConsistencyAccess.GetConnectionStringName(3, DATABASE_ENTITIES.ETCUSTOM));
            Assert.Null(DataConsistencyAccess.GetConnectionStringName(5, DATABASE_ENTITIES.ETSNAPSHOT));
            Assert.Null(DataConsistencyAccess.GetConnectionStringName(1, DATABASE_ENTITIES.NONE));
        }

        [Fact]
        public void SettingsComeFromConfigAndCustomSwapsTheDatabase()
        {
            ConnectionStringSettings snap = DataConsistencyAccess.GetConnectionStringSettings(2, DATABASE_ENTITIES.ETSNAPSHOT, null);
            Assert.Contains("server=pm2", snap.ConnectionString);
            ConnectionStringSettings custom = DataConsistencyAccess.GetConnectionStringSettings(1, DATABASE_ENTITIES.ETCUSTOM, "ETMonthAvg20261");
            Assert.Contains("database=ETMonthAvg20261;", custom.ConnectionString);
            // the configured entry itself stays as it was
            Assert.Contains("database=RalmeRix;", DataConsistencyAccess.GetConnectionStringSettings(1, DATABASE_ENTITIES.RALMERIX, "x").ConnectionString);
            Assert.Null(DataConsistencyAccess.GetConnectionStringSettings(1, DATABASE_ENTITIES.ETCUSTOM, null));
            Assert.Null(DataConsistencyAccess.GetConnectionStringSettings(2, DATABASE_ENTITIES.RALMERIX, "x"));
        }

        [Fact]
        public void QueriesOnAnUnreachableServerGiveEmptyResults()
        {
            ConnectionStringSettings cs = new ConnectionStringSettings("x", "server=localhost,1;database=ETSnapshot;Connect Timeout=1;Integrated Security=SSPI;", "System.Data.SqlClient");
            Assert.Equal(0, DataConsistencyAccess.GetDataTable(cs, "SELECT 1").Rows.Count);
            Assert.Equal(0, DataConsistencyAccess.ExecuteNonQuery(cs, "DELETE FROM Tags"));
            Assert.Null(DataConsistencyAccess.GetDataTable(null, "SELECT 1"));
        }
    }

    public class PMServerTrackerTests
    {
        [Fact]
        public void StoppedServerIsReportedDownAndTheActiveMoves()
        {
            using (PMServerTracker tracker = new PMServerTracker())
            using (PMServerTracker other = new PMServerTracker())
            {
                tracker.Initialize(0, 2, "trk-a", "pipe", "trk-b", "pipe", null, null, null, null);
                other.Initialize(0, 2, "trk-a", "pipe", "trk-b", "pipe", null, null, null, null);
                tracker.SetLoop(20);
                SERVER_STATUS first = SERVER_STATUS.STATE_UNKNOWN;
                uint changedTo = 0;
                ManualResetEvent changed = new ManualResetEvent(false);
                tracker.OnServer1StateChanged += (s, leader) => first = s;
                tracker.OnServerChanged += n => { changedTo = n; changed.Set(); };
                Assert.True(tracker.Run());
                Assert.Equal(1u, tracker.GetActiveServer());
                Assert.Equal(2u, tracker.GetNumberOfServers());

                Assert.True(other.SetServerStop(0));
                Assert.True(changed.WaitOne(5000));
                Assert.Equal(2u, changedTo);
                Assert.Equal(SERVER_STATUS.DOWN, first);
                Assert.False(tracker.IsServerAlive(1));
                Assert.True(tracker.IsServerLeader(1));
            }
        }

        [Fact]
        public void DisposedTrackerFallsBack()
        {
            PMServerTracker tracker = new PMServerTracker();
            tracker.Dispose();
            Assert.Equal(0u, tracker.GetActiveServer());
            Assert.Equal((uint)SERVER_STATUS.DOWN, tracker.GetServerStatus(0));
            Assert.False(tracker.Run());
            tracker.Dispose();
        }
    }
}
