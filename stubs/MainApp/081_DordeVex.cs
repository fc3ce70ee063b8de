// MainApp verbs of 081_DordeVex: the host's use of the OpCon cache.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using DordeVex;
using ZentaRa;

namespace MainApp
{
    public static partial class Verbs
    {
        /// <summary>
        /// opcache &lt;cmd&gt; [args]: starts the OpCon cache (OpConManager.Initialize), runs one call
        /// and disposes the manager. cmd: init | calendar | tariffs | schedules &lt;UTC time&gt; |
        /// changes &lt;elementId&gt; | easummaries | pmax &lt;elementId&gt; &lt;minMW&gt; &lt;lineCapacityMW&gt;.
        /// </summary>
        public static int opcache(string[] args)
        {
            string cmd = args.Length > 0 ? args[0] : "init";
            using (OpConManager manager = new OpConManager())
            {
                bool init = manager.Initialize();
                Console.WriteLine("Initialize: {0}", init);
                if (!init)
                    return 2;
                switch (cmd)
                {
                    case "init":
                        return 0;
                    case "calendar":
                        ManagedCalendar cal = manager.GetManagedCalendar();
                        Console.WriteLine(cal == null ? "no calendar" : "calendar valid: " + cal.Valid());
                        return cal == null ? 3 : 0;
                    case "tariffs":
                        List<string> tariffs = manager.GetTariffList();
                        Console.WriteLine("tariffs: {0}", tariffs == null ? "none" : string.Join(", ", tariffs));
                        return 0;
                    case "schedules":
                        DateTime at = args.Length > 1 ? DateTime.Parse(args[1], CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal) : DateTime.UtcNow;
                        Dictionary<string, List<Schedule>> schedules = manager.GetSchedulesFor(at, true);
                        Console.WriteLine("schedules: {0}", schedules == null ? "none" : schedules.Count.ToString());
                        return 0;
                    case "changes":
                        List<ProjectChange> changes = manager.GetElementProjectChanges(args.Length > 1 ? args[1] : "");
                        Console.WriteLine("project changes: {0}", changes == null ? "none" : changes.Count.ToString());
                        return 0;
                    case "easummaries":
                        Dictionary<string, List<EASummary>> sums = manager.GetEASummaries(true);
                        Console.WriteLine("EA summaries: {0}", sums == null ? "none" : sums.Count.ToString());
                        return 0;
                    case "pmax":
                        if (args.Length < 4)
                            break;
                        float max = 0;
                        bool valid = manager.CalculatePMax(args[1], float.Parse(args[2], CultureInfo.InvariantCulture), float.Parse(args[3], CultureInfo.InvariantCulture), true, ref max);
                        Console.WriteLine("CalculatePMax: {0}, MaxMW {1}", valid, max.ToString(CultureInfo.InvariantCulture));
                        return 0;
                }
            }
            Console.WriteLine("usage: opcache init|calendar|tariffs|schedules <time>|changes <elementId>|easummaries|pmax <elementId> <minMW> <lineCapacityMW>");
            return 1;
        }
    }
}
