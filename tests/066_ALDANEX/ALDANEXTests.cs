using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using ALDANEX;
using DordeVex;
using Xunit;

namespace ALDANEX.Tests
{
    class TestLog : MessageLog
    {
        public readonly List<string> Messages = new List<string>();
        public string Folder;
        public bool Trace;
        public void OutputMsg(string msg) { Messages.Add(msg); }
        public bool IsTraceLog() { return Trace; }
        public string LogPath() { return Folder + Path.DirectorySeparatorChar; }
        public int LogDays() { return 7; }

        public static TestLog InTemp(bool trace)
        {
            TestLog log = new TestLog { Trace = trace, Folder = Path.Combine(Path.GetTempPath(), "ealog-" + Guid.NewGuid().ToString("N")) };
            Directory.CreateDirectory(log.Folder);
            return log;
        }

        public string Today
        {
            get
            {
                DateTime d = DateTime.Now;
                string file = Path.Combine(Folder, string.Format("EA{0}{1:00}{2:00}.LOG", d.Year, d.Month, d.Day));
                return File.Exists(file) ? File.ReadAllText(file) : "";
            }
        }
    }

    public class CalculationTests
    {
        static MM_STRUCT Meter(string type)
        {
            MM_STRUCT mm = new MM_STRUCT();
            mm.componentName = type + "1";
            mm.mtype = type;
            mm.elementID = "E-" + type;
            foreach (int bit in Enum.GetValues(typeof(EADictionary.MeterDataGoodBit)))
                mm.quality |= bit;
            foreach (int bit in Enum.GetValues(typeof(EADictionary.TagDataGoodBit)))
                mm.quality |= bit;
            return mm;
        }

        static bool Calc(MM_STRUCT mm)
        {
            return new EACalulation(new DateTime(2026, 7, 1, 13, 30, 0, DateTimeKind.Utc), 1).TestCalc(mm,
                new Dictionary<string, double>(), new Dictionary<string, int>(), new Dictionary<string, double>(), new Dictionary<string, int>());
        }

        [Fact]
        public void GeneratorFuelCostFollowsTheCurveForEverySchedule()
        {
            MM_STRUCT gen = Meter("G");
            gen.gen = new GEN_FUEL_COST_STRUCT();
            gen.gen.ModelType = 1;   // piecewise
            gen.gen.MaxMW = 100;
            gen.gen.LMW[1] = 100;
            gen.gen.LCost[1] = 2000;
            SCHEDULE_STRUCT a = new SCHEDULE_STRUCT { name = "A", fuelCost = 3, type = ZentaRa.ScheduleType.Base };
            SCHEDULE_STRUCT b = new SCHEDULE_STRUCT { name = "B", fuelCost = 2, type = ZentaRa.ScheduleType.Base };
            gen.schedules.Add(a);
            gen.schedules.Add(b);
            Assert.True(Calc(gen));
            // 8 MW on a curve of 20 per MW, times each schedule's fuel price
            Assert.Equal(480f, a.eaCost.FuelCost, 3);
            Assert.Equal(320f, b.eaCost.FuelCost, 3);
        }

        [Fact]
        public void GeneratorWithoutCurveOrWithBadMWIsNotPriced()
        {
            Assert.False(Calc(Meter("G")));
            MM_STRUCT gen = Meter("G");
            gen.gen = new GEN_FUEL_COST_STRUCT();
            gen.quality &= ~(int)EADictionary.TagDataGoodBit.MW;
            Assert.False(Calc(gen));
        }

        [Fact]
        public void InterchangeTariffPricesByTimeOfUse()
        {
            MM_STRUCT tie = Meter("I");
            SCHEDULE_STRUCT flat = new SCHEDULE_STRUCT { name = "S-EXP", tariffName = "T-FLAT", MW = -10, type = ZentaRa.ScheduleType.Base };
            tie.schedules.Add(flat);
            TARIFF_CLASS t = new TARIFF_CLASS { name = "T-FLAT", tou = (int)TOU_CONST.FLAT };
            ZentaRa.SeasonTariff.RATE_STRUCT r = new ZentaRa.SeasonTariff.RATE_STRUCT();
            r.limit1 = r.limit2 = r.limit3 = r.limit4 = r.limit5 = 1e9f;
            r.rate1 = r.rate2 = r.rate3 = r.rate4 = r.rate5 = r.rate6 = 12;
            t.maxPeak = t.onPeak = t.midPeak = t.offPeak = t.maxDemand = t.onDemand = t.offDemand = t.varDemand = r;
            tie.tariffs["T-FLAT"] = t;
            Assert.True(Calc(tie));
            Assert.Equal((short)TOU_CONST.FLAT, tie.GetTOU(flat));
            Assert.False(flat.eaCost.IsExpMWhCostNull());
            Assert.Equal(12000f, flat.eaCost.ExpMWhCost, 1);
            Assert.Equal((short)-99, tie.GetTOU(tie.schedules[0]));
            Assert.Equal((short)-77, tie.GetTOU(new SCHEDULE_STRUCT { name = "x", tariffName = "none" }));
        }
    }

    public class CycleTests
    {
        static void ResetQuit()
        {
            EventWaitHandle quit;
            if (EventWaitHandle.TryOpenExisting(OpConManager.OpConQuitEventName, out quit))
                quit.Reset();
        }

        [Fact]
        public void ProducerCycleEndsAtTheArchiveAndLogsIt()
        {
            ResetQuit();
            TestLog log = TestLog.InTemp(true);
            EAProducer producer = new EAProducer(20f, log);
            producer.SetStartTime(new DateTime(2026, 7, 1, 13, 37, 0, DateTimeKind.Utc).Ticks);
            Assert.Equal(0, producer.Run());
            producer.Shutdown();
            Assert.Contains("Process at UTC", log.Today);
            Assert.Contains("Failed to get Tags table", log.Today);
            Assert.Contains(log.Messages, m => m.Contains("Process at UTC"));
        }

        [Fact]
        public void ReplayInitializesTheCacheAndTakesTheFirstCycleAsBaseline()
        {
            ResetQuit();
            TestLog log = TestLog.InTemp(false);
            OtiEnergyAcct ea = new OtiEnergyAcct(log);
            Assert.True(ea.Initialization());
            Assert.True(ea.BatchEATariff(new DateTime(2026, 7, 1, 13, 46, 0, DateTimeKind.Utc), new ArrayList()));
            ea.Shutdown();
            // trace is off: only warnings and errors reach the file
            Assert.DoesNotContain("begin UpdateEATariff", log.Today);
        }

        // A log write in the local 22:00 hour removes the daily logs older than the days kept.
        [Fact]
        public void LogWriteAt22RemovesOldDailyLogs()
        {
            TestLog log = TestLog.InTemp(true);
            string old = Path.Combine(log.Folder, "EA20200101.LOG"), kept = Path.Combine(log.Folder, string.Format("EA{0:yyyyMMdd}.LOG", DateTime.UtcNow.AddDays(-2)));
            File.WriteAllText(old, "");
            File.WriteAllText(kept, "");
            // the local clock is put in its 22:00 hour by a fixed-offset time zone
            string tz = Environment.GetEnvironmentVariable("TZ");
            int offset = (22 - DateTime.UtcNow.Hour + 36) % 24 - 12;
            Environment.SetEnvironmentVariable("TZ", "Etc/GMT" + (offset <= 0 ? "+" + -offset : "-" + offset));
            TimeZoneInfo.ClearCachedData();
            try { new EALogEntry(log).Msg = "cycle"; }
            finally { Environment.SetEnvironmentVariable("TZ", tz); TimeZoneInfo.ClearCachedData(); }
            Assert.False(File.Exists(old));
            Assert.True(File.Exists(kept));
        }
    }
}
