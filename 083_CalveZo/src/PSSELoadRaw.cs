using System;
using System.Collections.Generic;
using System.Linq;
using TalviRix;

namespace CalveZo
{
    /// <summary>
    /// Writes LOAD DATA records: static loads as constant admittance, lumped loads split into
    /// constant power (motor part) and constant admittance (static part).
    /// </summary>
    class PSSELoadRaw
    {
        private readonly List<String> PSSE30 = new List<string>() { "I", "ID", "STATUS", "AREA", "ZONE", "PL", "QL", "IP", "IQ", "YP", "YQ", "OWNER" };
        private readonly List<String> PSSE32 = new List<string>() { "I", "ID", "STATUS", "AREA", "ZONE", "PL", "QL", "IP", "IQ", "YP", "YQ", "OWNER", "SCALE" };

        private PDE pde;
        private int psseVersion;
        private PSSEConnection psseConnection;

        public PSSELoadRaw(PDE pde, int v, PSSEConnection psseConnection)
        {
            this.pde = pde;
            this.psseVersion = v;
            this.psseConnection = psseConnection;
        }

        public List<string> PSSELoadList()
        {
            List<string> lines = new List<string>();
            Dictionary<string, int> busCounter = new Dictionary<string, int>();
            foreach (StaticLoad sl in pde.LayOut.StaticLoadList)
            {
                AddLoad(lines, busCounter, sl, "Static Load", 0, 0,
                    psseConnection.ToDouble(sl.KW) / 1000, psseConnection.ToDouble(sl.Kvar) / 1000);
            }
            foreach (LumpedLoad ll in pde.LayOut.LumpedLoadList)
            {
                // MVA is held in kVA and PF in percent.
                double s = psseConnection.ToDouble(ll.MVA) / 1000;
                double pf = psseConnection.ToDouble(ll.PF) / 100;
                double p = s * pf;
                double q = s * Math.Sqrt(Math.Max(0, 1 - pf * pf));
                double motor = psseConnection.ToDouble(ll.MotorLoadPercent) / 100;
                double stat = psseConnection.ToDouble(ll.StaticLoadPercent) / 100;
                AddLoad(lines, busCounter, ll, "Lumped Load", p * motor, q * motor, p * stat, q * stat);
            }
            return lines;
        }

        private void AddLoad(List<string> lines, Dictionary<string, int> busCounter, LoadElement d, string kind,
            double pl, double ql, double yp, double yq)
        {
            if (d.Phase != null && !d.Phase.Trim().Equals("0"))
            {
                psseConnection.Log.Add(string.Format("Not Supported Element - ETAP {0} with ID: {1}", kind, d.ID));
                return;
            }
            HashSet<string> fromSet = psseConnection.fromBus(d.IID.ToString(), 1);
            if (fromSet.Count == 0)
            {
                psseConnection.Log.Add(string.Format("Disconnected Element - ETAP {0} with ID: {1}", kind, d.ID));
                return;
            }
            string bus = fromSet.ElementAt(0);
            busCounter[bus] = busCounter.ContainsKey(bus) ? busCounter[bus] + 1 : 1;
            bool inService = d.InService != null && d.InService.ToLower().Equals(true.ToString().ToLower());
            string tmp = "";
            foreach (string key in (psseVersion == 32 ? PSSE32 : psseVersion == 30 ? PSSE30 : new List<string>()))
            {
                switch (key)
                {
                    case "I": tmp += bus.PadLeft(6) + ","; break;
                    case "ID": tmp += psseConnection.FormatID(busCounter[bus].ToString()) + ","; break;
                    case "STATUS": tmp += (inService ? " 1" : " 0") + ","; break;
                    case "AREA": tmp += "   1,"; break;
                    case "ZONE": tmp += "   1,"; break;
                    case "PL": tmp += psseConnection.formatNumber(pl).PadLeft(10) + ","; break;
                    case "QL": tmp += psseConnection.formatNumber(ql).PadLeft(10) + ","; break;
                    case "IP": tmp += "    0.0000,"; break;
                    case "IQ": tmp += "    0.0000,"; break;
                    case "YP": tmp += psseConnection.formatNumber(yp).PadLeft(10) + ","; break;
                    // Reactive constant-admittance load is entered as negative susceptance.
                    case "YQ": tmp += psseConnection.formatNumber(-yq).PadLeft(10) + ","; break;
                    case "OWNER": tmp += psseVersion == 32 ? "   1," : "   1"; break;
                    case "SCALE": tmp += " 1"; break;
                }
            }
            psseConnection.Log.Add(string.Format("Exported Element to LOAD DATA - ETAP {0}: '{1}' with ID: {2} and Bus number {3}",
                kind, d.ID, busCounter[bus], bus));
            lines.Add(tmp);
        }
    }
}
