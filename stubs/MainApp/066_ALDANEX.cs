// MainApp verbs of 066_ALDANEX: the host's job runner for energy accounting. It hands the engine
// a plain message log (console, log folder, days to keep) and runs one job.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using ALDANEX;

namespace MainApp
{
    /// <summary>The host's message log: prints each message and names the folder of the daily EA logs.</summary>
    public class ConsoleMessageLog : MessageLog
    {
        private readonly string path;
        private readonly int days;
        private readonly bool trace;

        public ConsoleMessageLog(string logPath, int logDays, bool traceLog)
        {
            path = logPath.EndsWith(Path.DirectorySeparatorChar.ToString()) ? logPath : logPath + Path.DirectorySeparatorChar;
            days = logDays;
            trace = traceLog;
        }

        public void OutputMsg(string msg) { Console.WriteLine(msg); }
        public bool IsTraceLog() { return trace; }
        public string LogPath() { return path; }
        public int LogDays() { return days; }
    }

    public static partial class Verbs
    {
        /// <summary>
        /// energyacct &lt;UTC time&gt; [replay|testcalc]: the 15-minute cycle of EAProducer from that
        /// time; replay runs OtiEnergyAcct's calculation for that time; testcalc prices synthetic
        /// meters. The EA log goes to the folder in EA_LOG_DIR (else the current one), kept 7 days.
        /// </summary>
        public static int energyacct(string[] args)
        {
            if (args.Length < 1)
            {
                Console.WriteLine("usage: energyacct <UTC time, e.g. 2026-07-01T13:30> [replay|testcalc]");
                return 1;
            }
            DateTime time = DateTime.Parse(args[0], CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal);
            string mode = args.Length > 1 ? args[1] : "";
            MessageLog log = new ConsoleMessageLog(Environment.GetEnvironmentVariable("EA_LOG_DIR") ?? Directory.GetCurrentDirectory(), 7, true);
            if (mode == "testcalc")
                return EnergyTestCalc(time);
            if (mode == "replay")
            {
                OtiEnergyAcct ea = new OtiEnergyAcct(log);
                bool init = ea.Initialization();
                Console.WriteLine("Initialization: {0}", init);
                bool done = ea.BatchEATariff(time, new ArrayList());
                Console.WriteLine("BatchEATariff {0:s}: {1}", time, done);
                ea.Shutdown();
                return done ? 0 : 2;
            }
            EAProducer producer = new EAProducer(20f, log);
            producer.SetStartTime(time.Ticks);
            long next = producer.Run();
            Console.WriteLine(next == 0 ? "cycle not completed" : string.Format("next cycle at {0:s}", new DateTime(next, DateTimeKind.Utc)));
            producer.Shutdown();
            return next == 0 ? 2 : 0;
        }

        /// <summary>
        /// Prices an interchange meter with two schedules (on-peak import, flat export) for the
        /// quarter hour of time, and sums the schedules.
        /// </summary>
        private static int EnergyTestCalc(DateTime time)
        {
            MM_STRUCT mm = new MM_STRUCT();
            mm.componentName = "TIE1";
            mm.mtype = "I";
            mm.elementID = "E-TIE1";
            // every reading current and good
            foreach (int bit in Enum.GetValues(typeof(EADictionary.MeterDataGoodBit)))
                mm.quality |= bit;
            foreach (int bit in Enum.GetValues(typeof(EADictionary.TagDataGoodBit)))
                mm.quality |= bit;
            mm.schedules.Add(Schedule("S-IMP", "T-ON", 40f));
            mm.schedules.Add(Schedule("S-EXP", "T-FLAT", -10f));
            mm.tariffs["T-ON"] = Tariff("T-ON", (int)TOU_CONST.ON_PEAK, 30f);
            mm.tariffs["T-FLAT"] = Tariff("T-FLAT", (int)TOU_CONST.FLAT, 12f);

            EACalulation calc = new EACalulation(time, 1);
            bool ok = calc.TestCalc(mm, new Dictionary<string, double>(), new Dictionary<string, int>(), new Dictionary<string, double>(), new Dictionary<string, int>());
            Console.WriteLine("TestCalc: {0}", ok);
            foreach (SCHEDULE_STRUCT s in mm.schedules)
            {
                if (s.name == "__NoScheduleID")
                    continue;
                CALC_STRUCT c = s.eaCost;
                Console.WriteLine("{0} TOU {1}: import {2} MWh cost {3}, export {4} MWh cost {5}, demand cost {6}",
                    s.name, mm.GetTOU(s), Show(c.IsImpMWhNull(), () => c.ImpMWh), Show(c.IsImpMWhCostNull(), () => c.ImpMWhCost),
                    Show(c.IsExpMWhNull(), () => c.ExpMWh), Show(c.IsExpMWhCostNull(), () => c.ExpMWhCost), Show(c.IsOnDemandCostNull(), () => c.OnDemandCost));
            }

            // a generator priced from its piecewise fuel curve: 0 MW costs 0, 100 MW costs 2000 at fuel price 1
            MM_STRUCT gen = new MM_STRUCT();
            gen.componentName = "GEN1";
            gen.mtype = "G";
            gen.elementID = "E-GEN1";
            gen.quality = mm.quality;
            gen.gen = new GEN_FUEL_COST_STRUCT();
            gen.gen.ModelType = 1;
            gen.gen.MinMW = 0;
            gen.gen.MaxMW = 100;
            gen.gen.LMW[0] = 0; gen.gen.LCost[0] = 0;
            gen.gen.LMW[1] = 100; gen.gen.LCost[1] = 2000;
            SCHEDULE_STRUCT fuel = Schedule("S-FUEL", "", 0f);
            fuel.content = ZentaRa.ScheduleContentType.Fuel;
            fuel.fuelCost = 3f;
            gen.schedules.Add(fuel);
            bool genOk = new EACalulation(time, 1).TestCalc(gen, new Dictionary<string, double>(), new Dictionary<string, int>(), new Dictionary<string, double>(), new Dictionary<string, int>());
            Console.WriteLine("generator TestCalc: {0}, {1} MW, fuel cost {2}", genOk, gen.mw, Show(fuel.eaCost.IsFuelCostNull(), () => fuel.eaCost.FuelCost));
            return ok && genOk ? 0 : 2;
        }

        private static string Show(bool isNull, Func<float> value)
        {
            return isNull ? "-" : value().ToString("0.###", CultureInfo.InvariantCulture);
        }

        private static SCHEDULE_STRUCT Schedule(string name, string tariff, float mw)
        {
            SCHEDULE_STRUCT s = new SCHEDULE_STRUCT();
            s.name = name;
            s.tariffName = tariff;
            s.MW = mw;
            s.type = ZentaRa.ScheduleType.Base;
            s.model = mw >= 0 ? ZentaRa.ScheduleModel.Buy : ZentaRa.ScheduleModel.Sell;
            s.content = ZentaRa.ScheduleContentType.Meter;
            return s;
        }

        private static TARIFF_CLASS Tariff(string name, int tou, float rate)
        {
            TARIFF_CLASS t = new TARIFF_CLASS();
            t.name = name;
            t.tou = tou;
            ZentaRa.SeasonTariff.RATE_STRUCT r = new ZentaRa.SeasonTariff.RATE_STRUCT();
            r.limit1 = r.limit2 = r.limit3 = r.limit4 = r.limit5 = 1e9f;
            r.rate1 = r.rate2 = r.rate3 = r.rate4 = r.rate5 = r.rate6 = rate;
            t.maxPeak = t.onPeak = t.midPeak = t.offPeak = t.maxDemand = t.onDemand = t.offDemand = t.varDemand = r;
            return t;
        }
    }
}
