using System;
using System.Collections.Generic;
using System.Linq;
using TalviRix;

namespace CalveZo
{
    /// <summary>
    /// Writes FIXED SHUNT DATA records (version 32 only) for three phase capacitors.
    /// </summary>
    class PSSEFixedBusShuntRaw : PSSEFixedBusShunt
    {
        private PSSEConnection psseConnection;

        private readonly List<String> PSSE32 = new List<string>() { "I", "ID", "STATUS", "GL", "BL" };

        /// <summary>
        /// Only version 32 fills this map; version 30 keeps its shunts in the bus record.
        /// </summary>
        private Dictionary<String, String> psse = new Dictionary<string, string>();

        public PSSEFixedBusShuntRaw(PDE pde, int v, PSSEConnection psseConnection) : base(pde, v)
        {
            this.psseConnection = psseConnection;
            if (PSSEVer == 32)
            {
                foreach (string s in PSSE32)
                {
                    psse.Add(s, null);
                }
            }
        }

        public List<string> PSSEFixedBusShuntList()
        {
            List<string> lines = new List<string>();
            Dictionary<string, int> busCounter = new Dictionary<string, int>();
            foreach (Capacitor capacitor in PDE.LayOut.CapacitorList)
            {
                if (capacitor.Phase != null && !capacitor.Phase.Trim().Equals("0"))
                {
                    psseConnection.Log.Add(string.Format("Not Supported Element - Capacitor with ID: '{0}'", capacitor.ID));
                    continue;
                }
                HashSet<string> fromSet = psseConnection.fromBus(capacitor.IID.ToString(), 1);
                if (fromSet.Count == 0)
                {
                    psseConnection.Log.Add(string.Format("Disconnected Element - Capacitor with ID: '{0}'", capacitor.ID));
                    continue;
                }
                string bus = fromSet.ElementAt(0);
                busCounter[bus] = busCounter.ContainsKey(bus) ? busCounter[bus] + 1 : 1;
                // Rated Mvar of all banks, scaled from the capacitor's rated kV to the bus kV.
                double bl = psseConnection.ToDouble(capacitor.KvarPerBank) / 1000 * psseConnection.ToDouble(capacitor.NumBanks)
                    * Math.Pow(psseConnection.GetKVforBus(bus) / psseConnection.ToDouble(capacitor.KV), 2);
                foreach (string key in psse.Keys.ToList())
                {
                    switch (key)
                    {
                        case "I": psse[key] = bus.PadLeft(6) + ","; break;
                        case "ID": psse[key] = psseConnection.FormatID(busCounter[bus].ToString()) + ","; break;
                        case "STATUS": psse[key] = (capacitor.InService.ToLower().Equals(true.ToString().ToLower()) ? " 1" : " 0") + ","; break;
                        case "GL": psse[key] = "    0.0000,"; break;
                        case "BL": psse[key] = psseConnection.formatNumber(bl).PadLeft(10); break;
                    }
                }
                psseConnection.Log.Add(string.Format("Exported Element to FIXED SHUNT DATA - ETAP Capacitor: '{0}' with ID: {1} and Bus number: {2}", capacitor.ID, busCounter[bus], bus));
                lines.Add(string.Concat(psse.Values));
            }
            return lines;
        }
    }
}
