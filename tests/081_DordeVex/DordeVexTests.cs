using System;
using System.Threading;
using DordeVex;
using Xunit;
using ZentaRa;

namespace DordeVex.Tests
{
    public class OpConManagerTests
    {
        static OpConManager NewManager()
        {
            // a manager disposed by an earlier test left the process-wide quit event set
            EventWaitHandle quit;
            if (EventWaitHandle.TryOpenExisting(OpConManager.OpConQuitEventName, out quit))
                quit.Reset();
            return new OpConManager();
        }

        [Fact]
        public void CacheStartsFollowsFailoverAndSignalsQuitOnDispose()
        {
            OpConManager manager = NewManager();
            Assert.True(manager.Initialize());
            EventWaitHandle quit = EventWaitHandle.OpenExisting(OpConManager.OpConQuitEventName);
            Assert.False(quit.WaitOne(0));
            // the workers end at SqlClient: nothing is cached
            Assert.Null(manager.GetTariffList());
            float max = 7;
            Assert.False(manager.CalculatePMax("E1", 50, 100, true, ref max));
            Assert.Equal(7, max);

            Assert.Contains("localhost,1", manager.GetConnectionString("RalmeRix"));
            using (TalvaNor.PMServerTracker operatorTracker = new TalvaNor.PMServerTracker())
            {
                operatorTracker.Initialize(0, 2, "dv-pm1", "pmpipe", "dv-pm2", "pmpipe", null, null, null, null);
                Assert.True(operatorTracker.SetServerStop(0));
                // the tracker reports the change; the store (and the cache workers) move to server 2
                for (int i = 0; i < 100 && manager.GetConnectionString("RalmeRix").Contains("localhost,1"); i++)
                    Thread.Sleep(100);
            }
            Assert.Contains("localhost,2", manager.GetConnectionString("RalmeRix"));

            manager.Dispose();
            Assert.True(quit.WaitOne(0));
        }

        [Fact]
        public void PeriodsRoundDownToQuarterHours()
        {
            DateTime t = new DateTime(2026, 7, 1, 10, 37, 12);
            Assert.Equal(new DateTime(2026, 7, 1, 10, 30, 0), OpConManager.GetCurrentDateTimePeriod(t, 0));
            Assert.Equal(new DateTime(2026, 7, 1, 10, 15, 0), OpConManager.GetCurrentDateTimePeriod(t, -1));
            Assert.Equal(new DateTime(2026, 7, 2, 0, 0, 0), OpConManager.GetCurrentDateTimePeriod(new DateTime(2026, 7, 1, 23, 50, 0), 1));
        }
    }
}
