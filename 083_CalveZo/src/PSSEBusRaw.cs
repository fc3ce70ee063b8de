/*
 * Turns the layout's AC buses, plus the dummy buses that the connection object reports, into
 * comma-separated PSSE bus data rows for version 30 or 32. The constructor seeds the psse
 * dictionary with that version's field names. PSSEBusList refills the same dictionary for each bus
 * and joins its values into one row. For version 30 it first runs CalculateBLValues, which totals
 * capacitor susceptance per bus into blValue for the BL field. Each IDE code comes from
 * GeneratorAttached, which scans the connected loads, capacitors, machines and utilities. Along
 * the way the code appends to the connection's Log, elementsInService and ExportedBuses, and DC
 * buses are only logged.
 */
using TalviRix;
using CalneTor;
using System;
using System.Collections.Generic;
using System.Linq;


/// <summary>
/// Read ETAP Bus attributes and write into PSSE File
/// </summary>
namespace CalveZo
{
    /// <summary>
    /// Class to export Bus data
    /// </summary>
    class PSSEBusRaw : PSSEBus
    {

        /// <summary>
        /// Maps each field name to its formatted text for the current row; the keys are fixed once,
        /// and every value is overwritten for each bus before the row is joined.
        /// </summary>
        private Dictionary<string, string> psse;
        /// <summary>
        /// Received from the caller. It supplies bus kV, connected buses, names, number formatting
        /// and dummy buses, and it collects the Log, elementsInService and ExportedBuses entries.
        /// </summary>
        PSSEConnection psseConnection;

        public PSSEBusRaw(PDE pde,int v, PSSEConnection psseConnection) : base(pde,v)
        {
            psse = new Dictionary<string, string>();
            this.psseConnection = psseConnection;
            // PSSEVer is available only after base(pde, v) has run, so the field list is chosen
            // here; a version other than 30 or 32 leaves psse empty, and every bus row then
            // becomes an empty string.
            initializeDictionary();
        }

        /// <summary>
        /// Version 30 field order; OWNER comes last, so it is the only value this version writes
        /// without a trailing comma.
        /// </summary>
        readonly List<string> PSSE30 = new List<string>() {
            "I",
            "NAME",
            "BASKV",
            "IDE",
            "GL",
            "BL",
            "AREA",
            "ZONE",
            "VM" ,
            "VA",
            "OWNER"
        };

        /// <summary>
        /// Version 32 drops GL and BL and moves OWNER before VM, which leaves VA last and written
        /// without a trailing comma.
        /// </summary>
        readonly List<string> PSSE32 = new List<string>() {

            "I",
            "NAME",
            "BASKV",
            "IDE",
            "AREA",
            "ZONE",
            "OWNER",
            "VM" ,
            "VA"
        };

        /// <summary>
        /// Initialize the dictionary with defined values according to PSSE Version selected
        /// </summary>
        public void initializeDictionary()
        {
            // Dictionary.Add throws ArgumentException on a duplicate key, so this must run only
            // once per instance.
            if (PSSEVer == 32)
            {
                foreach (string psseDict in PSSE32)
                {
                    psse.Add(psseDict, null);
                }
            }
            else if (PSSEVer == 30)
            {
                foreach (string psseDict in PSSE30)
                {
                    psse.Add(psseDict, null);
                }
            }
        }

        /// <summary>
        /// Per-bus total of capacitor susceptance, keyed by bus IID string; it stays null until
        /// CalculateBLValues runs, which only version 30 needs because only PSSE30 has a BL field.
        /// </summary>
        private Dictionary<string, double> blValue;

        /// <summary>
        /// Calculate BL (Shunt susceptance at the bus) value for all Buses
        /// </summary>
        public void CalculateBLValues()
        {
            blValue = new Dictionary<string, double>();
            double capkvar, Vkv;
            int NumBanks;
            Dictionary<string, double> kvDict = new Dictionary<string, double>();

            // Fetches each distinct bus's kV once, so each capacitor can look up its bus voltage
            // without calling GetKVforBus again.
            foreach (Bus bus in PDE.LayOut.BusList)
            {
                if (!kvDict.ContainsKey(bus.IID.ToString()))
                {
                    kvDict.Add(bus.IID.ToString(), psseConnection.GetKVforBus(bus.IID.ToString()));
                }
            }
            // Counts capacitors per connected bus in the order they are met; the log line below
            // prints this running count in its ID slot.
            Dictionary<string, int> capacitorBusCount = new Dictionary<string, int>();
            foreach (Capacitor capacitor in PDE.LayOut.CapacitorList)
            {

                // A null Phase or a Phase of "0" counts as three-phase; any other capacitor is
                // logged and skipped, and so is one with no connected bus.
                if (capacitor.Phase != null && !capacitor.Phase.Trim().Equals("0"))
                {
                    //Not a three phase element
                    psseConnection.Log.Add(string.Format("Not Supported Element - Capacitor with ID: '{0}'", capacitor.ID));
                    continue;
                }
                string connBus = "";

                HashSet<string> fromBusCap = psseConnection.fromBus(capacitor.IID.ToString(), 1);
                if (fromBusCap.Count == 0)
                {
                    //disconnected branch
                    psseConnection.Log.Add(string.Format("Disconnected Element - Capacitor with ID: '{0}'", capacitor.ID));
                    continue;
                }

                // If fromBus returns several buses, only the first one the set enumerates receives
                // the capacitor.
                connBus = fromBusCap.ElementAt(0);

                if (capacitorBusCount.ContainsKey(connBus))
                {
                    capacitorBusCount[connBus] = capacitorBusCount[connBus] + 1;
                }
                else
                {
                    capacitorBusCount.Add(connBus, 1);
                }
                // A bus with no kV entry leaves kv1 at 0, which makes this capacitor's term 0.
                double kv1 = 0;
                if (kvDict.ContainsKey(connBus))
                {
                    kv1 = kvDict[connBus];

                }
                // An out-of-service capacitor is still counted and logged but adds nothing to BL;
                // the check compares the lowercased text with "true".
                if (capacitor.InService.ToLower().Equals(true.ToString().ToLower()))
                {
                    // TryParse leaves 0 when parsing fails, so an unreadable kvar or bank count
                    // gives a zero term, while a capacitor kV of 0 divides by zero and yields
                    // Infinity or NaN in double arithmetic.
                    double.TryParse(capacitor.KvarPerBank, out capkvar);
                    int.TryParse(capacitor.NumBanks, out NumBanks);
                    // Example of the term: 600 kvar per bank, 2 banks, rated 13.8 kV on a 12 kV
                    // bus gives 0.6 × 2 × (12/13.8)² ≈ 1.2 × 0.756 ≈ 0.907; at equal voltages the
                    // term stays 1.2.
                    double.TryParse(capacitor.KV, out Vkv);

                    //Calculate Bl value
                    double bl = (capkvar / 1000) * NumBanks * Math.Pow(kv1 / (Vkv), 2);

                    //Add or Update BL value dictionary
                    if (!blValue.ContainsKey(connBus))
                    {
                        blValue.Add(connBus, bl);
                    }
                    else
                    {
                        // Several capacitors on one bus add up, so that bus's BL is their total.
                        blValue[connBus] += bl;
                    }

                }

                psseConnection.Log.Add(string.Format("Exported Element to FIXED SHUNT DATA - ETAP Capacitor: '{0}' with ID: {1} and Bus number: {2}", capacitor.ID, capacitorBusCount[connBus], connBus));
            }
        }

        /// <summary>
        /// Prints all Buses in PSSE format
        /// </summary>
        /// <returns>List of Bus entries </returns>
        public List<string> PSSEBusList()
        {
            // Only version 30 carries BL, so blValue is filled for that version alone, before the
            // BL case reads it.
            if (PSSEVer == 30)
            {
                CalculateBLValues();
            }
            List<string> buses = new List<string>();

            // The loop below writes into psse, so it walks a separate copy of the keys rather than
            // the live Keys collection.
            List<string> keys = new List<string>();
            foreach (string x in psse.Keys)
            {
                keys.Add(x);
            }

            foreach (Bus bus in PDE.LayOut.BusList)
            {
                // Buses that are not three-phase are only logged; they get no row and are not
                // added to ExportedBuses.
                if (bus.Phase != null && !bus.Phase.Trim().Equals("0"))
                {
                    //Not a three phase element
                    psseConnection.Log.Add(string.Format("Not Supported Element - ETAP Bus: '{0}'", bus.ID));
                    continue;
                }
                foreach (string key in keys)
                {
                    double tmpdouble;

                    switch (key)
                    {
                        case "I":
                            // The bus number is the IID right-aligned in 6 characters, so 12
                            // becomes "    12,".
                            psse["I"] = string.Format(bus.IID.ToString().PadLeft(6)) + ",";
                            break;
                        case "NAME":
                            psse["NAME"] = psseConnection.GenerateID(bus.ID) + ",";
                            break;
                        case "BASKV":
                            // TryParse leaves 0 when the nominal kV is not a number.
                            double.TryParse(bus.NominalkV, out tmpdouble);
                            psse["BASKV"] = string.Format(psseConnection.formatNumber(tmpdouble).PadLeft(9)) + ",";
                            break;
                        case "IDE":
                            // An out-of-service bus gets IDE 4 and never reaches
                            // elementsInService; the continue just moves on to the next key,
                            // because nothing follows the switch.
                            if (!bus.InService.ToLower().Equals(true.ToString().ToLower()))
                            {
                                psse["IDE"] = "4" + ",";
                                continue;
                            }
                            // An in-service bus takes its code from GeneratorAttached and is added
                            // to elementsInService unless that code is 4.
                            int typexist = GeneratorAttached(bus.IID.ToString(), false);
                            psse["IDE"] = typexist + ",";
                            if (typexist == 4) continue;
                            psseConnection.elementsInService.Add(bus.IID.ToString());
                            break;
                        case "GL":
                            // GL is always written as zero.
                            psse["GL"] = string.Format("0.0000".PadLeft(9)) + ",";
                            break;
                        case "BL":
                            // A bus with no in-service three-phase capacitor has no blValue entry
                            // and gets 0.0000.
                            if (blValue.ContainsKey(bus.IID.ToString()))
                            {
                                psse["BL"] = psseConnection.formatNumber(blValue[bus.IID.ToString()]).PadLeft(9) + ",";

                            }
                            else
                            {
                                psse["BL"] = "0.0000".PadLeft(9) + ",";
                            }
                            break;
                        case "AREA":
                            psse["AREA"] = bus.Area.PadLeft(4) + ",";
                            break;
                        case "ZONE":
                            psse["ZONE"] = bus.Zone.PadLeft(4) + ",";
                            break;
                        case "VM":
                            // VMag is divided by 100, so 102.5 reaches formatNumber as 1.025.
                            double.TryParse(bus.VMag, out tmpdouble);
                            psse["VM"] = psseConnection.formatNumber(tmpdouble / 100).PadLeft(7) + ",";
                            break;
                        case "VA":
                            double.TryParse(bus.VAng, out tmpdouble);
                            // Version 30 puts OWNER after VA, so VA keeps its comma there; in
                            // version 32 VA is the last field and has none.
                            if (PSSEVer == 30)
                            {
                                psse["VA"] = psseConnection.formatNumber(tmpdouble).PadLeft(9) + ",";
                            }
                            if (PSSEVer == 32)
                            {
                                psse["VA"] = psseConnection.formatNumber(tmpdouble).PadLeft(9);
                            }
                            break;
                        case "OWNER":
                            if (PSSEVer == 30)
                            {
                                // OWNER is fixed at 1; it ends the version 30 row without a comma
                                // and sits mid-row with one in version 32.
                                psse["OWNER"] = "1".PadLeft(4);
                            }
                            if (PSSEVer == 32)
                            {
                                psse["OWNER"] = "1".PadLeft(4) + ",";
                            }

                            break;
                    }

                }
                psseConnection.Log.Add(string.Format("Exported Element to BUS DATA - ETAP Bus: '{0}' with Bus number: {1}", bus.ID, bus.IID));
                psseConnection.ExportedBuses.Add(bus.ID, bus.IID.ToString());
                string busString = "";

                // The row is a plain concatenation of the values, so the field order relies on the
                // dictionary enumerating values in the order the keys were added from PSSE30 or
                // PSSE32.
                foreach (string str in psse.Values)
                {
                    busString += str;
                }
                buses.Add(busString);
            }

            // Each dummy bus entry is keyed by bus number and holds its remaining fields as text;
            // position 2 is the IDE code, and position 0 is the name, which has its single quotes
            // stripped for the log.
            Dictionary<string, List<string>> dummyBuses = psseConnection.GetDBuses();
            if (dummyBuses.Count > 0)
            {
                foreach (string bus in dummyBuses.Keys)
                {
                    // An IDE that is already "4" is kept; any other code is recomputed with
                    // IsDummyBus true, which can also give 4, and is stored with a leading space.
                    if (!dummyBuses[bus].ElementAt(2).Equals("4"))
                    {
                        string type = GeneratorAttached(bus, true).ToString();
                        dummyBuses[bus].RemoveAt(2);
                        dummyBuses[bus].Insert(2, " " + type);
                        if (!type.Trim().Equals("4")) psseConnection.elementsInService.Add(bus);
                    }

                    string busString = bus;
                    if (PSSEVer == 32)
                    {
                        // For version 32, entries 3 and 4 are dropped and the last entry moves to
                        // position 3, so [e0..e9] becomes [e0, e1, e2, e9, e5, e6, e7, e8]; the
                        // list needs at least five entries.
                        dummyBuses[bus].RemoveAt(3);
                        dummyBuses[bus].RemoveAt(3);
                        int lastIndex = dummyBuses[bus].Count();
                        string angle = dummyBuses[bus].Last();
                        dummyBuses[bus].Insert(3, angle);
                        dummyBuses[bus].RemoveAt(lastIndex);

                    }
                    // The row is the bus number followed by each entry, each one prefixed by a
                    // comma.
                    foreach (string val in dummyBuses[bus])
                    {
                        busString = busString + "," + val;
                    }
                    psseConnection.Log.Add(string.Format("Exported Element to BUS DATA - ETAP Dummy Bus: '{0}' with Bus number: {1}", dummyBuses[bus].ElementAt(0).Replace("'", "").Trim(), bus));
                    buses.Add(busString);
                }
            }

            // DC buses produce no row, only a log line.
            foreach (DCBus dcbus in PDE.LayOut.DCBusList)
            {
                //DC Bus is not supported in PSSE
                psseConnection.Log.Add(string.Format("Not Supported Element - ETAP DC Bus: '{0}'", dcbus.ID));
            }
            return buses;
        }

       
        /// <summary>
        /// Finds if Generator is attached to an an Bus
        /// </summary>
        /// <param name="BusIID">ETAP Bus IID in which the Generator is connected</param>
        /// <param name="IsDummyBus">Is the BUS a Dummy Bus in ETAP</param>
        /// <returns></returns>

        public int GeneratorAttached(string BusIID, bool IsDummyBus = false)
        {
            // Returns 1 by default and 2 when any matched machine or utility is connected. It
            // returns 3 at once for an in-service utility or synchronous generator whose type text
            // is "0". It returns 4 only on a dummy bus whose matched element is out of service. An
            // element matches when the set that fromBus returns for it contains BusIID.
            int type = 1;
            // On a dummy bus, the first matching three-phase static load, lumped load or capacitor
            // decides the result alone (1 if in service, 4 otherwise), so machines are never
            // checked for such a bus.
            if (IsDummyBus)
            {
                foreach (StaticLoad static_load in PDE.LayOut.StaticLoadList)
                {
                    if (static_load.Phase != null && !static_load.Phase.Trim().Equals("0")) continue; //not three phase value
                    HashSet<string> hashLoad = psseConnection.fromBus(static_load.IID.ToString(), 1);
                    if (hashLoad != null && hashLoad.Contains(BusIID))
                    {
                        return static_load.InService.ToLower().Equals(true.ToString().ToLower()) ? 1 : 4;
                    }
                }

                foreach (LumpedLoad lumpedL in PDE.LayOut.LumpedLoadList)
                {
                    if (lumpedL.Phase != null && !lumpedL.Phase.Trim().Equals("0")) continue;//not three phase value
                    HashSet<string> hashLoad = psseConnection.fromBus(lumpedL.IID.ToString(), 1);
                    if (hashLoad != null && hashLoad.Contains(BusIID))
                    {
                        return lumpedL.InService.ToLower().Equals(true.ToString().ToLower()) ? 1 : 4;
                    }
                }

                foreach (Capacitor capacitor in PDE.LayOut.CapacitorList)
                {
                    if (capacitor.Phase != null && !capacitor.Phase.Trim().Equals("0")) continue;//not three phase value
                    HashSet<string> hashCap = psseConnection.fromBus(capacitor.IID.ToString(), 1);
                    if (hashCap != null && hashCap.Contains(BusIID))
                    {
                        return capacitor.InService.ToLower().Equals(true.ToString().ToLower()) ? 1 : 4;
                    }
                }
            }
           

            // The machine loops run in a fixed order and only set type to 2, but a later utility
            // or synchronous generator can still return 3, so reordering the loops changes
            // results; on an ordinary bus an out-of-service machine still yields 2.
            foreach (WindTurbineGenerator wt in PDE.LayOut.WindTurbineGeneratorList)
            {
                if (wt.Phase != null && !wt.Phase.Trim().Equals("0")) continue;
                HashSet<string> hashWT = psseConnection.fromBus(wt.IID.ToString(), 1);
                if (hashWT != null && hashWT.Contains(BusIID))
                {
                    if (IsDummyBus)
                    {
                        if (!wt.InService.ToLower().Equals(true.ToString().ToLower()))
                        {
                            return 4;
                        }
                    }
                    type = 2;
                }
            }

            foreach (InductionMotor indMotor in PDE.LayOut.IndMotorList)
            {
                if (indMotor.Phase != null && !indMotor.Phase.Trim().Equals("0")) continue;
                HashSet<string> hashInd = psseConnection.fromBus(indMotor.IID.ToString(), 1);
                if (hashInd != null && hashInd.Contains(BusIID))
                {
                    if (IsDummyBus)
                    {
                        if (!indMotor.InService.ToLower().Equals(true.ToString().ToLower()))
                        {
                            return 4;
                        }
                    }

                    type = 2;
                }
            }

            foreach (SynchronousMotor syMotor in PDE.LayOut.SyncMotorList)
            {
                if (syMotor.Phase != null && !syMotor.Phase.Trim().Equals("0")) continue;
                HashSet<string> hashMotor = psseConnection.fromBus(syMotor.IID.ToString(), 1);
                if (hashMotor != null && hashMotor.Contains(BusIID))
                {
                    if (IsDummyBus)
                    {
                        if (!syMotor.InService.ToLower().Equals(true.ToString().ToLower()))
                        {
                            return 4;
                        }
                    }
                    type = 2;
                }
            }

            foreach (Utility util in PDE.LayOut.UtilityList)
            {
                if (util.Phase != null && !util.Phase.Trim().Equals("0")) continue;
                HashSet<string> hashUtil = psseConnection.fromBus(util.IID.ToString(), 1);
                if (hashUtil != null && hashUtil.Contains(BusIID))
                {
                    if (IsDummyBus)
                    {
                        if (!util.InService.ToLower().Equals(true.ToString().ToLower()))
                        {
                            return 4;
                        }
                    }
                    // Type "0" returns 3 only when the utility is in service; an out-of-service
                    // utility of that type on an ordinary bus falls through to 2.
                    if (util.TypeOfUtility.Trim().Equals("0"))
                    {
                        if (util.InService.ToLower().Equals(true.ToString().ToLower())) return 3;
                    }
                    type = 2;
                }
            }

            // Synchronous generators are matched without the phase filter the other loops use, and
            // their type check trims only trailing spaces.
            foreach (SynchronousGenerator syncGn in PDE.LayOut.SyncGenList)
            {
                HashSet<string> hashGn = psseConnection.fromBus(syncGn.IID.ToString(), 1);
                if (hashGn != null && hashGn.Contains(BusIID))
                {
                    if (IsDummyBus)
                    {
                        if (!syncGn.InService.ToLower().Equals(true.ToString().ToLower()))
                        {
                            return 4;
                        }
                    }
                    if (syncGn.TypeOfGenerator.TrimEnd().Equals("0"))
                    {
                        if (syncGn.InService.ToLower().Equals(true.ToString().ToLower())) return 3;
                    }
                    type = 2;
                }
            }

            return type;

        }
    }


}
