using System;
using System.Collections.Generic;
using System.Linq;
using TalviRix;

namespace CalveZo
{
    /// <summary>
    /// Writes GENERATOR DATA records for utilities, synchronous generators, wind turbines,
    /// induction motors and synchronous motors, and keeps each machine's bus number and id in
    /// Generators so the sequence and dynamics writers can reuse them.
    /// </summary>
    class PSSEGeneratorRaw : PSSEGenerator
    {
        /// <summary>
        /// Field order for version 30. Dictionary insertion order decides the output column order.
        /// </summary>
        private readonly List<String> PSSE30 = new List<string>() { "I", "ID", "PG", "QG", "QT", "QB", "VS", "IREG", "MBASE",
                                                               "ZR", "ZX", "RT", "XT", "GTAP", "STAT", "RMPCT", "PT", "PB", "O1", "F1" };

        private readonly List<String> PSSE32 = new List<string>() { "I", "ID", "PG", "QG", "QT", "QB", "VS", "IREG", "MBASE",
                                                               "ZR", "ZX", "RT", "XT", "GTAP", "STAT", "RMPCT", "PT", "PB", "O1", "F1", "WMOD", "WPF" };

        public PSSEGeneratorRaw(PDE pde, int v, PSSEConnection psse) : base(pde, v, psse)
        {
        }

        /// <summary>
        /// Returns one record per connected, three phase machine; motors are written with negative
        /// power. Generators is refilled on every call.
        /// </summary>
        public List<string> PSSEGeneratorList()
        {
            List<string> lines = new List<string>();
            Generators.Clear();
            Dictionary<string, int> busCounter = new Dictionary<string, int>();

            foreach (Utility util in PDE.LayOut.UtilityList)
            {
                double mva = util.TypeOfUtility != null && util.TypeOfUtility.Trim().Equals("0") ? 100 :
                    Math.Sqrt(Math.Pow(PsseConnection.ToDouble(util.MW), 2) + Math.Pow(PsseConnection.ToDouble(util.Mvar), 2)) / 1000;
                AddMachine(lines, busCounter, util, "Power Grid", util.Phase, PsseConnection.ToDouble(util.MW) / 1000, PsseConnection.ToDouble(util.Mvar) / 1000,
                    9999, -9999, PsseConnection.ToDouble(util.VoltageMagnitude) / 100, mva,
                    (PsseConnection.ToDouble(util.PosR) / 100) * (mva / 100), (PsseConnection.ToDouble(util.PosX) / 100) * (mva / 100));
            }
            foreach (SynchronousGenerator syncG in PDE.LayOut.SyncGenList)
            {
                AddMachine(lines, busCounter, syncG, "Synchronous Generator", syncG.Phase, PsseConnection.ToDouble(syncG.RealPower), PsseConnection.ToDouble(syncG.ReactivePower),
                    PsseConnection.ToDouble(syncG.MaxQ), PsseConnection.ToDouble(syncG.MinQ), PsseConnection.ToDouble(syncG.VoltageMagnitude) / 100, PsseConnection.ToDouble(syncG.MVA),
                    (PsseConnection.ToDouble(syncG.XdDoublePrime) / PsseConnection.ToDouble(syncG.XOverR)) / 100, PsseConnection.ToDouble(syncG.XdDoublePrime) / 100);
            }
            foreach (WindTurbineGenerator wtg in PDE.LayOut.WindTurbineGeneratorList)
            {
                AddMachine(lines, busCounter, wtg, "Wind Turbine Generator", wtg.Phase, PsseConnection.ToDouble(wtg.MW), 0, 0, 0, 1, PsseConnection.ToDouble(wtg.MVA),
                    (PsseConnection.ToDouble(wtg.XPP) / PsseConnection.ToDouble(wtg.X_R)) / 100, PsseConnection.ToDouble(wtg.XPP) / 100);
            }
            foreach (InductionMotor im in PDE.LayOut.IndMotorList)
            {
                AddMachine(lines, busCounter, im, "Induction Motor", im.Phase, -PsseConnection.ToDouble(im.MW), 0, 0, 0, 1, PsseConnection.ToDouble(im.MVA),
                    (PsseConnection.ToDouble(im.XPP) / PsseConnection.ToDouble(im.X_R)) / 100, PsseConnection.ToDouble(im.XPP) / 100);
            }
            foreach (SynchronousMotor syncM in PDE.LayOut.SyncMotorList)
            {
                AddMachine(lines, busCounter, syncM, "Synchronous Motor", syncM.Phase, -PsseConnection.ToDouble(syncM.MW), 0, 0, 0, 1, PsseConnection.ToDouble(syncM.MVA),
                    (PsseConnection.ToDouble(syncM.XdPP) / PsseConnection.ToDouble(syncM.X_R)) / 100, PsseConnection.ToDouble(syncM.XdPP) / 100);
            }
            return lines;
        }

        private void AddMachine(List<string> lines, Dictionary<string, int> busCounter, Device d, string kind, string phase,
            double pg, double qg, double qt, double qb, double vs, double mbase, double zr, double zx)
        {
            if (phase != null && !phase.Trim().Equals("0"))
            {
                PsseConnection.Log.Add(string.Format("Not Supported Element - ETAP {0} with ID: {1}", kind, d.ID));
                return;
            }
            HashSet<string> fromSet = PsseConnection.fromBus(d.IID.ToString(), 1);
            if (fromSet.Count == 0)
            {
                PsseConnection.Log.Add(string.Format("Disconnected Element - ETAP {0} with ID: {1}", kind, d.ID));
                return;
            }
            string bus = fromSet.ElementAt(0);
            busCounter[bus] = busCounter.ContainsKey(bus) ? busCounter[bus] + 1 : 1;
            bool inService = d.InService != null && d.InService.ToLower().Equals(true.ToString().ToLower());

            Dictionary<string, string> psse = new Dictionary<string, string>();
            foreach (string key in (PSSEVer == 32 ? PSSE32 : PSSEVer == 30 ? PSSE30 : new List<string>()))
            {
                psse.Add(key, null);
            }
            foreach (string key in psse.Keys.ToList())
            {
                switch (key)
                {
                    case "I": psse[key] = bus.PadLeft(6) + ","; break;
                    case "ID": psse[key] = PsseConnection.FormatID(busCounter[bus].ToString()) + ","; break;
                    case "PG": psse[key] = PsseConnection.formatNumber(pg).PadLeft(10) + ","; break;
                    case "QG": psse[key] = PsseConnection.formatNumber(qg).PadLeft(10) + ","; break;
                    case "QT": psse[key] = PsseConnection.formatNumber(qt).PadLeft(10) + ","; break;
                    case "QB": psse[key] = PsseConnection.formatNumber(qb).PadLeft(10) + ","; break;
                    case "VS": psse[key] = PsseConnection.formatNumber(vs).PadLeft(7) + ","; break;
                    case "IREG": psse[key] = " 0,"; break;
                    case "MBASE": psse[key] = PsseConnection.formatNumber(mbase).PadLeft(10) + ","; break;
                    case "ZR": psse[key] = PsseConnection.formatNumber(zr).PadLeft(10) + ","; break;
                    case "ZX": psse[key] = PsseConnection.formatNumber(zx).PadLeft(10) + ","; break;
                    case "RT": psse[key] = " 0.0000,"; break;
                    case "XT": psse[key] = " 0.0000,"; break;
                    case "GTAP": psse[key] = " 1.0000,"; break;
                    case "STAT": psse[key] = (inService ? " 1" : " 0") + ","; break;
                    case "RMPCT": psse[key] = " 100.0,"; break;
                    case "PT": psse[key] = " 9999.0,"; break;
                    case "PB": psse[key] = " -9999.0,"; break;
                    case "O1": psse[key] = " 1,"; break;
                    // F1 ends the version 30 record, WPF the version 32 one.
                    case "F1": psse[key] = PSSEVer == 32 ? " 1.0000," : " 1.0000"; break;
                    case "WMOD": psse[key] = " 0,"; break;
                    case "WPF": psse[key] = " 1.0000"; break;
                }
            }
            Generators[d.IID] = new Dictionary<string, string> { { "I", psse.ContainsKey("I") ? psse["I"] : bus }, { "ID", psse.ContainsKey("ID") ? psse["ID"] : "" } };
            PsseConnection.Log.Add(string.Format("Exported Element to GENERATOR DATA - ETAP {0}: '{1}' with ID: {2} and Bus number {3}",
                kind, d.ID, busCounter[bus], bus));
            lines.Add(string.Concat(psse.Values));
        }
    }
}
