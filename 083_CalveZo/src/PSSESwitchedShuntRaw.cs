/*
 * Turns each static var compensator in the PDE layout into one switched shunt text record. The
 * field names for version 30 or 32 become psse's keys, in order, when the object is built. For
 * each compensator whose Phase is null or "0", psseConnection.fromBus supplies the connected bus,
 * a per-bus count is kept, the fields are filled, and psse.Values are joined into one line.
 * Skipped, disconnected and exported compensators are each written to psseConnection.Log.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TalviRix;
namespace CalveZo
{
    internal class PSSESwitchedShuntRaw : PSSESwitchedShunt
    {
        private PSSEConnection psseConnection;

        /// <summary>
        /// Record layout for version 30. The list order becomes the field order, because psse is
        /// filled from it.
        /// </summary>
        private readonly List<String> PSSE30 = new List<string>() { "I"      , "MODSW" , "VSWHI" , "VSWLO",
                                                               "SWREM"  , "RMPCT" , "RMIDNT", "BINIT",
                                                               "N1"     , "B1"    , "N2"    , "B2"   ,
                                                               "N3"     , "B3"    , "N4"    , "B4"   ,
                                                               "N5"     , "B5"    , "N6"    , "B6"   ,
                                                               "N7"     , "B7"    , "N8"    , "B8"};

        /// <summary>
        /// Record layout for version 32, which adds ADJM and STAT after MODSW.
        /// </summary>
        private readonly List<String> PSSE32 = new List<string>() { "I"  ,    "MODSW" ,      "ADJM"  ,    "STAT" ,
                                                               "VSWHI"    ,"VSWLO" ,      "SWREM"   ,   "RMPCT" ,
                                                               "RMIDNT"   , "BINIT" ,     "N1"      ,   "B1" ,
                                                               "N2"       , "B2" ,        "N3"      ,   "B3" ,
                                                               "N4"       , "B4" ,        "N5"      ,   "B5" ,
                                                               "N6"       , "B6" ,        "N7"      ,   "B7" ,
                                                               "N8"       , "B8" };

        /// <summary>
        /// Keys are fixed when the object is built. Values are overwritten for every compensator,
        /// so any value not reassigned carries over into the next record.
        /// </summary>
        private Dictionary<String, String> psse = new Dictionary<string, string>();

        /// <summary>
        /// initializeDictionary reads PSSEVer, which the base constructor has already set. It does
        /// not use psseConnection, so assigning that afterwards is fine.
        /// </summary>
        public PSSESwitchedShuntRaw(PDE pde, int v, PSSEConnection psseConnection) : base(pde, v)
        {
            initializeDictionary();
            this.psseConnection = psseConnection;
        }

        /// <summary>
        /// Any version other than 30 or 32 leaves psse empty, so every record is an empty string. A
        /// second call throws ArgumentException, because Add rejects existing keys.
        /// </summary>
        public void initializeDictionary()
        {
            if (PSSEVer == 32)
            {
                foreach (string s in PSSE32)
                {
                    psse.Add(s, null);
                }
            }
            else if (PSSEVer == 30)
            {
                foreach (string s in PSSE30)
                {
                    psse.Add(s, null);
                }
            }
        }

        /// <summary>
        /// Returns one line per exported compensator. Line order follows StaticVarList, minus those
        /// skipped for Phase or for having no bus.
        /// </summary>
        public List<string> PSSESwitchedShuntList()
        {
            List<string> lines = new List<string>();
            // Counts compensators per bus. Only the log message reads it.
            Dictionary<string, int> busCounter = new Dictionary<string, int>();
            List<string> pList = new List<string>();
            foreach (string p in psse.Keys)
            {
                pList.Add(p);
            }
            foreach (StaticVar sv in PDE.LayOut.StaticVarList)
            {
                // A Phase that is present and not "0" marks the compensator as unsupported. It is
                // logged and skipped before any bus lookup.
                if (sv.Phase != null && !sv.Phase.Trim().Equals("0"))
                {
                    psseConnection.Log.Add(string.Format("Not Supported Element - Etap Static Var Compensator with ID: {0}",
                        ((LoadElement)sv).ID));
                    continue;
                }
                String etapFromBus = "";
                // An empty set means no connected bus, so the compensator is logged as
                // disconnected. Otherwise the first element of the set is used as the bus.
                HashSet<String> fromSet = psseConnection.fromBus(sv.IID.ToString(), 1);
                if (fromSet.Count == 0)
                {
                    psseConnection.Log.Add(string.Format("Disconnected Element - Etap Static Var Compensator with ID: {0}",
                        ((LoadElement)sv).ID));
                    continue;
                }
                etapFromBus = fromSet.ElementAt(0);
                // Example: the second compensator on the same bus raises its count to 2.
                if (busCounter.ContainsKey(etapFromBus))
                {
                    busCounter[etapFromBus] = busCounter[etapFromBus] + 1;
                }
                else
                {
                    busCounter.Add(etapFromBus, 1);
                }
                foreach (string p in pList)
                {
                    string s = p;
                    if (s != null)
                    {
                        if (!(s == "I"))
                        {
                            if (s == "MODSW")
                            {
                                // MODSW, ADJM, SWREM, RMPCT and RMIDNT are fixed text, the same
                                // for every compensator.
                                psse["MODSW"] = " 2,";
                            }
                            else if (s == "ADJM")
                            {
                                psse["ADJM"] = " 0,";
                            }
                            else if (s == "STAT")
                            {
                                // true.ToString() lower-cased is "true", so InService "True" or
                                // "TRUE" gives "1,", and any other text gives "0,".
                                psse["STAT"] = "" + ((sv.InService.ToLower().Equals(true.ToString().ToLower())) ? "1," : "0,");
                            }
                            else if (s == "VSWHI")
                            {
                                // Percent to per unit: 105 becomes 1.05.
                                psse["VSWHI"] = psseConnection.formatNumber(psseConnection.ToDouble(sv.VMaxPercent)
                                    / 100).PadLeft(10) + ",";
                            }
                            else if (s == "VSWLO")
                            {
                                psse["VSWLO"] = psseConnection.formatNumber(psseConnection.ToDouble(sv.VMinPercent)
                                    / 100).PadLeft(10) + ",";
                            }
                            else if (s == "SWREM")
                            {
                                psse["SWREM"] = " 0,";
                            }
                            else if (s == "RMPCT")
                            {
                                psse["RMPCT"] = " 100.0,";
                            }
                            else if (s == "RMIDNT")
                            {
                                psse["RMIDNT"] = "'  ',";
                            }
                            else if (s == "BINIT")
                            {
                                // Initial susceptance is the negated sum of QC and QL, padded to 6
                                // characters. Example: QC 20 and QL 5 give -25.
                                psse["BINIT"] = psseConnection.formatNumber((psseConnection.ToDouble(sv.QC)
                                    + psseConnection.ToDouble(sv.QL)) * -1).PadLeft(6) + ",";
                            }
                            else if (s == "N1")
                            {
                                psse["N1"] = "1,";
                            }
                            else if (s == "B1")
                            {
                                // When both QC and QL are nonzero, block 1 holds -QL and block 2
                                // holds -QC. When only one is nonzero, B1 holds it with no
                                // trailing comma, because it ends the record. When both are zero,
                                // B1 holds zero.
                                if (psseConnection.ToDouble(sv.QC) != 0 && psseConnection.ToDouble(sv.QL) != 0)
                                {
                                    psse["B1"] = psseConnection.formatNumber(psseConnection.ToDouble(sv.QL) * -1).PadLeft(6) + ",";
                                }
                                else
                                {
                                    if (psseConnection.ToDouble(sv.QC) != 0)
                                    {
                                        psse["B1"] = psseConnection.formatNumber(psseConnection.ToDouble(sv.QC) * -1).PadLeft(6);
                                        continue;
                                    }
                                    else
                                    {
                                        psse["B1"] = psseConnection.formatNumber(psseConnection.ToDouble(sv.QL) * -1).PadLeft(6);
                                        continue;
                                    }
                                }
                            }
                            else if (s == "N2")
                            {
                                // Block 2 exists only when both QC and QL are nonzero; otherwise
                                // N2 and B2 add no text.
                                if (psseConnection.ToDouble(sv.QC) != 0 && psseConnection.ToDouble(sv.QL) != 0)
                                {
                                    psse["N2"] = " 1,";
                                }
                                else
                                {
                                    psse["N2"] = "";
                                }
                            }
                            else if (s == "B2")
                            {
                                if (psseConnection.ToDouble(sv.QC) != 0 && psseConnection.ToDouble(sv.QL) != 0)
                                {
                                    // B2 has no trailing comma because, when present, it ends the
                                    // record.
                                    psse["B2"] = psseConnection.formatNumber(psseConnection.ToDouble(sv.QC) * -1).PadLeft(6) + "";
                                }
                                else
                                {
                                    psse["B2"] = "";
                                }
                            }
                            else if (s == "N3")
                            {
                                // From N3 on, each entry holds empty text or stays null. String
                                // concatenation treats null as empty, so the record ends after
                                // block 1 or block 2.
                                psse["N3"] = "";
                            }
                            else if (s == "B3")
                            {
                                psse["N3"] = "";
                            }
                            else if (s == "N4")
                            {
                                psse["N4"] = "";
                            }
                            else if (s == "B4")
                            {
                                psse["B4"] = "";
                            }
                            else if (s == "N5")
                            {
                                psse["N5"] = "";
                            }
                            else if (s == "B5")
                            {
                                psse["N5"] = "";
                            }
                            else if (s == "N6")
                            {
                                psse["N6"] = "";
                            }
                            else if (s == "B6")
                            {
                                psse["B6"] = "";
                            }
                            else if (s == "N7")
                            {
                                psse["N7"] = "";
                            }
                            else if (s == "B7")
                            {
                                psse["N7"] = "";
                            }
                            else if (s == "N8")
                            {
                                psse["N8"] = "";
                            }
                            else
                            {
                                // Any key not matched above is left as it is.
                                if (!(s == "B8"))
                                {
                                    continue;
                                }
                                psse["N8"] = "";
                            }
                            continue;
                        }
                        // Bus number right-aligned in 6 characters, followed by a comma.
                        psse["I"] = etapFromBus.PadLeft(6) + ",";
                        continue;
                    }
                }
                // The ID comes from the LoadElement cast. busCounter[etapFromBus] is this
                // compensator's running count on its bus.
                psseConnection.Log.Add(string.Format("Exported Element to SWITCHED SHUNT DATA - " +
                    "ETAP Static Var Compensator: '{0}' with ID: {1} and Bus number {2}",
                            ((LoadElement)sv).ID, busCounter[etapFromBus], etapFromBus));
                String tmp = "";
                // Joins the values in key order with nothing added between them, so each field's
                // own text supplies the commas.
                foreach (string p in psse.Values)
                {
                    tmp = tmp + p;
                }
                lines.Add(tmp);
            }
            return lines;
        }
    }
}
