/*
 * Turns the layout's cables, transmission lines, reactors, impedances and HVDC links into
 * comma-separated branch records, one string per exported element, and then adds records for
 * protective-device branches that the connection supplies. The field order comes from the PSSE30
 * or PSSE32 key list, which the constructor loads into the shared psse dictionary according to
 * PSSEVer. Each exported element overwrites the values in that one dictionary. Those values are
 * concatenated into the record, and a copy of the dictionary is stored in Branches under the
 * element's IID. Most per-unit values divide by kV squared over 100, with kV looked up for the
 * from bus in a table built at the start of PSSENontransformerBranchList. Elements that are
 * unsupported, or whose bus set does not hold exactly two buses, are only logged, and the
 * remaining element types are logged as not supported.
 */
using TalviRix;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CalveZo
{
    /// <summary>
    /// Uses the inherited PDE, PSSEVer, PsseConnection and Branches members. It holds no per-call
    /// state except the psse dictionary, which every exported element overwrites in turn.
    /// </summary>
    class PSSENontransformerBranchRaw : PSSENontransformerBranch
    {

        /// <summary>
        /// Column order for version 30, 23 names in all. It is the same as PSSE32 but without MET,
        /// so the MET case in each switch never runs for this version.
        /// </summary>
        private readonly List<string> PSSE30 = new List<string> { "I", "J", "CKT", "R", "X","B","RATEA",
                                                                  "RATEB","RATEC","GI","BI","GJ","BJ",
                                                                  "ST","LEN","O1","F1","O2","F2","O3","F3",
                                                                  "O4","F4"};

        /// <summary>
        /// Column order for version 32, 24 names, with MET placed between ST and LEN. The order of
        /// this list becomes the order of the fields in every emitted record.
        /// </summary>
        private readonly List<string> PSSE32 = new List<string> { "I", "J", "CKT", "R", "X","B","RATEA",
                                                                  "RATEB","RATEC","GI","BI","GJ","BJ",
                                                                  "ST","MET","LEN","O1","F1","O2","F2","O3","F3",
                                                                  "O4","F4"};

        /// <summary>
        /// One working record per instance, keyed by column name and filled by
        /// initializeDictionary. The values are concatenated in the dictionary's enumeration order,
        /// so the record layout relies on that order following the order in which the keys were
        /// added.
        /// </summary>
        private Dictionary<string, string> psse = new Dictionary<string, string>();
        /// <summary>
        /// The base constructor runs first, so PSSEVer is already set when initializeDictionary
        /// chooses a key list.
        /// </summary>
        public PSSENontransformerBranchRaw(PDE pde, int v, PSSEConnection PsseConnection)
            : base(pde, v, PsseConnection)
        {
            initializeDictionary();
        }

        /// <summary>
        /// Adds each column name with a null value. A PSSEVer other than 30 or 32 leaves psse
        /// empty, so every record becomes an empty string. Calling this method a second time throws
        /// ArgumentException, because Dictionary.Add rejects keys that already exist.
        /// </summary>
        public void initializeDictionary()
        {
            if (PSSEVer == 32)
            {
                foreach (string identifier in PSSE32)
                {
                    psse.Add(identifier, null);
                }
            }
            else if (PSSEVer == 30)
            {
                foreach (string identifier in PSSE30)
                {
                    psse.Add(identifier, null);
                }
            }

        }

        /// <summary>
        /// Handles the element kinds in a fixed order (cables, lines, reactors, impedances, HVDC
        /// links, the unsupported lists, then protective-device branches), so the returned list
        /// follows that order. Each exported element also calls SetCkt and adds an entry to
        /// Branches.
        /// </summary>
        public List<string> PSSENontransformerBranchList()
        {

            // Shared by both TryParse calls in the transmission-line loop. A failed parse sets it
            // to 0.
            double lengthValue;

            // Maps each bus IID, as a string, to the kV that GetKVforBus returns for it. The
            // element loops look up this table by the bus strings that fromBus returns, so a bus
            // missing from it leaves kV at 0.
            Dictionary<string, double> kvDictionary = new Dictionary<string, double>();
            foreach (Bus bus in PDE.LayOut.BusList)
            {
                // The guard keeps Add from throwing when two buses share an IID. Only the first kV
                // found for that IID is kept.
                if (!kvDictionary.ContainsKey(bus.IID.ToString()))
                {
                    kvDictionary.Add(bus.IID.ToString(), PsseConnection.GetKVforBus(bus.IID.ToString()));
                }
            }
            // The records returned to the caller, one string per exported element or
            // protective-device branch.
            List<string> PSSENontransformerBranchList = new List<string>();

            // Counts elements per from+to bus pair for the export log message.
            Dictionary<string, int> cableDictionary = new Dictionary<string, int>();
            // A separate copy of the column names. The switches loop over this list while writing
            // psse values, so they never enumerate psse itself.
            List<string> setKeysToList = new List<string>();
            foreach (String identifier in psse.Keys)
            {
                setKeysToList.Add(identifier);
            }
            // Cable export. Each cable that has two distinct buses produces one record.
            foreach (var cable in PDE.LayOut.CableList)
            {
                // The dictionary is recreated for every element, so the count that the log line
                // reports is 1 for each exported element.
                cableDictionary = new Dictionary<string, int>();
                // Because && binds tighter than ||, a cable is skipped when its Phase is non-null
                // and not "0", or when DCCable is "1". A null Phase alone does not skip the cable.
                if ((cable.Phase != null && !cable.Phase.Trim().Equals("0") || cable.DCCable.Trim().Equals("1")))
                {
                    PsseConnection.Log.Add(String.Format("Not Supported Element - ETAP Cable: '{0}'", cable.ID));
                    continue;
                }
                String fromBus = "";
                String toBus = "";
                // The buses come back as a HashSet. If both ends report the same bus, the set
                // holds one entry, and the cable is logged as disconnected.
                HashSet<string> cableBuses = PsseConnection.fromBus(cable.IID.ToString(), 2);
                if (cableBuses.Count != 2)
                {
                    PsseConnection.Log.Add(
                        string.Format("Disconnected Element - ETAP Cable: '{0}'", cable.ID));
                    continue;
                }
                else
                {
                    fromBus = cableBuses.ElementAt(0);
                    toBus = cableBuses.ElementAt(1);
                }
                if (cableDictionary.ContainsKey(fromBus + toBus))
                {
                    cableDictionary[fromBus + toBus] += 1;
                }
                else
                {
                    cableDictionary.Add(fromBus + toBus, 1);
                }
                // Called once per exported cable, before the CKT case reads GetCkt for the same
                // from bus. Skipped cables never reach this call.
                PsseConnection.SetCkt(fromBus);
                double kV = 0;
                // If the from bus is missing from kvDictionary, kV stays 0. baseVoltage then
                // becomes 0, and the divisions below produce infinity or NaN, which is what
                // formatNumber receives.
                if (kvDictionary.ContainsKey(fromBus))
                {
                    kV = kvDictionary[fromBus];
                }
                double distanceInMiles = 0;
                double distanceConvert = 0;
                // kV squared over 100, the ohm base for a 100 MVA base. For example, 13.8 kV gives
                // 190.44 / 100 = 1.9044.
                double baseVoltage = Math.Pow(kV, 2) / 100;
                double dist = 0;
                // An unparsable length is treated as 0, which makes R, X and B zero in ohm mode
                // and makes LEN 0.
                if (!Double.TryParse(cable.LengthValue, out dist))
                {
                    dist = 0;
                }
                // Code 1 multiplies the parsed length by 5280, code 2 divides it by 0.3048, code 3
                // divides it by 0.0003048, and any other code leaves it unchanged. The per-length
                // value below uses the same table, so matching codes cancel in the ratio: 500 over
                // 1000, both with code 2, gives 0.5.
                if (cable.CableLengthUnit.Trim().Equals("1")) // ft
                {
                    distanceInMiles = dist * 5280;
                }
                else if (cable.CableLengthUnit.Trim().Equals("2")) // m
                {
                    distanceInMiles = dist / .3048;
                }
                else if (cable.CableLengthUnit.Trim().Equals("3")) // cm
                {
                    distanceInMiles = dist / .0003048;
                }
                else
                {
                    distanceInMiles = dist;
                }

                if (cable.OhmsPerLengthUnit.Trim().Equals("1")) // ft
                {
                    distanceConvert = PsseConnection.ToDouble(cable.OhmsPerLengthValue) * 5280;
                }
                else if (cable.OhmsPerLengthUnit.Trim().Equals("2")) // m
                {
                    distanceConvert = PsseConnection.ToDouble(cable.OhmsPerLengthValue) / .3048;

                }
                else if (cable.OhmsPerLengthUnit.Trim().Equals("3")) // cm
                {
                    distanceConvert = PsseConnection.ToDouble(cable.OhmsPerLengthValue) / .0003048;
                }
                else
                {
                    distanceConvert = PsseConnection.ToDouble(cable.OhmsPerLengthValue);
                }
                // This is more of a check of the PSSE32 list to the psse dictionary.
                // The PSSE dictionary needs to have all of the data filled out.
                foreach (var identifier in setKeysToList)
                {
                    // The switch matches only keys that exist in psse, so the fields written
                    // depend on the version's list.
                    switch (identifier) //PSSE 32
                    {
                        //Row 1
                        case "I":
                            // Right-aligns the bus number and adds the separator. For example,
                            // "101" becomes "   101,". J uses a width of 7.
                            psse["I"] = fromBus.PadLeft(6) + ",";
                            break;
                        case "J":
                            psse["J"] = toBus.PadLeft(7) + ",";
                            break;
                        case "CKT":
                            // FormatID receives whatever GetCkt returns for the from bus after the
                            // SetCkt call above.
                            psse["CKT"] = PsseConnection.FormatID(PsseConnection.GetCkt(fromBus).ToString()) + ",";
                            break;
                        case "R":
                            // ImpedanceUnits selects ohms (0) or per unit (1), and PosOpt selects
                            // the library value (0) or the entered value (1). If no combination
                            // matches, psse["R"] keeps the previous element's text, or null for
                            // the first element. The same holds for X and B.
                            if (PsseConnection.ToDouble(cable.ImpedanceUnits) == 0) //Ohms
                            {
                                if (PsseConnection.ToDouble(cable.PosOpt) == 0) //Typical Value
                                {
                                    // Ohm mode scales the per-length resistance by the length
                                    // ratio and divides by the ohm base. For example, 0.1 with a
                                    // ratio of 0.5 at 13.8 kV gives 0.05 / 1.9044 ≈ 0.0263.
                                    psse["R"] = PsseConnection.formatNumber((PsseConnection.ToDouble(cable.RLibPosValue) * (distanceInMiles / distanceConvert)) / baseVoltage).PadLeft(10) + ",";
                                }
                                else if (PsseConnection.ToDouble(cable.PosOpt) == 1)
                                {
                                    psse["R"] = PsseConnection.formatNumber((PsseConnection.ToDouble(cable.RPosValue) * (distanceInMiles / distanceConvert)) / baseVoltage).PadLeft(10) + ",";
                                }
                            }
                            else if (PsseConnection.ToDouble(cable.ImpedanceUnits) == 1) //per Unit
                            {
                                if (PsseConnection.ToDouble(cable.PosOpt) == 0) //Typical Value
                                {
                                    // In per-unit mode the value is divided by the ohm base only.
                                    // The cable length does not enter R, X or B here.
                                    psse["R"] = PsseConnection.formatNumber((PsseConnection.ToDouble(cable.RLibPosValue) / baseVoltage)).PadLeft(10) + ",";
                                }
                                else if (PsseConnection.ToDouble(cable.PosOpt) == 1)
                                {
                                    psse["R"] = PsseConnection.formatNumber(PsseConnection.ToDouble(cable.RPosValue) / baseVoltage).PadLeft(10) + ",";
                                }
                            }

                            break;
                        case "X":
                            // Same selection and scaling as R, using the library or entered
                            // reactance values.
                            if (PsseConnection.ToDouble(cable.ImpedanceUnits) == 0) //Ohms
                            {
                                if (PsseConnection.ToDouble(cable.PosOpt) == 0) //Typical Value
                                {
                                    psse["X"] = PsseConnection.formatNumber((PsseConnection.ToDouble(cable.XLibPosValue) * (distanceInMiles / distanceConvert)) / baseVoltage).PadLeft(10) + ",";
                                }
                                else if (PsseConnection.ToDouble(cable.PosOpt) == 1)
                                {
                                    psse["X"] = PsseConnection.formatNumber((PsseConnection.ToDouble(cable.XPosValue) * (distanceInMiles / distanceConvert)) / baseVoltage).PadLeft(10) + ",";
                                }
                            }
                            else if (PsseConnection.ToDouble(cable.ImpedanceUnits) == 1) //per Unit
                            {
                                if (PsseConnection.ToDouble(cable.PosOpt) == 0) //Typical Value
                                {
                                    psse["X"] = PsseConnection.formatNumber(PsseConnection.ToDouble(cable.XLibPosValue) / baseVoltage).PadLeft(10) + ",";
                                }
                                else if (PsseConnection.ToDouble(cable.PosOpt) == 1)
                                {
                                    psse["X"] = PsseConnection.formatNumber(PsseConnection.ToDouble(cable.XPosValue) / baseVoltage).PadLeft(10) + ",";
                                }
                            }
                            break;
                        case "B":
                            if (PsseConnection.ToDouble(cable.ImpedanceUnits) == 0) //Ohms
                            {
                                if (PsseConnection.ToDouble(cable.PosOpt) == 0) //Typical Value
                                {
                                    // Susceptance is an admittance, so it is multiplied by the ohm
                                    // base rather than divided. In ohm mode it is also scaled by
                                    // the length ratio.
                                    psse["B"] = PsseConnection.formatNumber((PsseConnection.ToDouble(cable.YLibPosValue) * (distanceInMiles / distanceConvert)) * baseVoltage).PadLeft(10) + ",";
                                }
                                else if (PsseConnection.ToDouble(cable.PosOpt) == 1)
                                {
                                    psse["B"] = PsseConnection.formatNumber((PsseConnection.ToDouble(cable.YPosValue) * (distanceInMiles / distanceConvert)) * baseVoltage).PadLeft(10) + ",";
                                }
                            }
                            else if (PsseConnection.ToDouble(cable.ImpedanceUnits) == 1) //per Unit
                            {
                                if (PsseConnection.ToDouble(cable.PosOpt) == 0) //Typical Value
                                {
                                    psse["B"] = PsseConnection.formatNumber(PsseConnection.ToDouble(cable.YLibPosValue) * baseVoltage).PadLeft(10) + ",";
                                }
                                else if (PsseConnection.ToDouble(cable.PosOpt) == 1)
                                {
                                    psse["B"] = PsseConnection.formatNumber(PsseConnection.ToDouble(cable.YPosValue) * baseVoltage).PadLeft(10) + ",";
                                }
                            }
                            break;
                        //Row 2          
                        case "RATEA":
                            // Three-phase MVA from ampacity: sqrt(3) × kV × amps / 1000. For
                            // example, 400 A at 13.8 kV gives 1.732 × 13.8 × 0.4 ≈ 9.56. RATEA,
                            // RATEB and RATEC all hold the same value.
                            psse["RATEA"] = PsseConnection.formatNumber((Math.Sqrt(3) * kV * (PsseConnection.ToDouble(cable.AmpacityAllowable) / 1000))).PadLeft(8) + ",";
                            break;
                        case "RATEB":
                            psse["RATEB"] = PsseConnection.formatNumber((Math.Sqrt(3) * kV * (PsseConnection.ToDouble(cable.AmpacityAllowable) / 1000))).PadLeft(8) + ",";
                            break;
                        case "RATEC":
                            psse["RATEC"] = PsseConnection.formatNumber((Math.Sqrt(3) * kV * (PsseConnection.ToDouble(cable.AmpacityAllowable) / 1000))).PadLeft(8) + ",";
                            break;
                        case "GI":
                            // The line shunt fields GI, BI, GJ and BJ are always written as zero,
                            // padded to a width of 6.
                            psse["GI"] = "0.00".PadLeft(6) + ",";
                            break;
                        case "BI":
                            psse["BI"] = "0.00".PadLeft(6) + ",";
                            break;
                        case "GJ":
                            psse["GJ"] = "0.00".PadLeft(6) + ",";
                            break;
                        case "BJ":
                            psse["BJ"] = "0.00".PadLeft(6) + ",";
                            break;
                        //Row 3
                        case "ST":
                            // Compares the lowercased InService text with "true", which is
                            // true.ToString() lowercased. The status field carries its own
                            // separator.
                            String InService = cable.InService.ToLower().Equals(true.ToString().ToLower()) ? "1," : "0,";
                            if (PsseConnection.ToDouble(cable.EquipmentCable) == 1)
                            {
                                // For an equipment cable the status follows whether toBus appears
                                // in elementsInService, replacing the value computed from
                                // InService.
                                InService = PsseConnection.elementsInService.Contains(toBus) ? "1," : "0,";
                            }
                            psse["ST"] = InService;
                            break;
                        case "MET":
                            // Only reached with the PSSE32 list, which is the only list that
                            // contains MET.
                            psse["MET"] = "1".PadLeft(2) + ",";
                            break;
                        case "LEN":
                            // Writes the scaled distanceInMiles, not the raw length. For example,
                            // 500 with unit code 2 becomes 500 / 0.3048 ≈ 1640.4.
                            psse["LEN"] = PsseConnection.formatNumber(distanceInMiles).PadLeft(10) + ",";
                            break;
                        case "O1":
                            psse["O1"] = "1".PadLeft(4) + ",";
                            break;
                        case "F1":
                            // F1 has no trailing comma and O2 through F4 are empty strings, so the
                            // concatenated record ends at F1.
                            psse["F1"] = "1.0".PadLeft(6);
                            break;
                        case "O2":
                            psse["O2"] = "";
                            break;
                        case "F2":
                            psse["F2"] = "";
                            break;
                        case "O3":
                            psse["O3"] = "";
                            break;
                        case "F3":
                            psse["F3"] = "";
                            break;
                        case "O4":
                            psse["O4"] = "";
                            break;
                        case "F4":
                            psse["F4"] = "";
                            break;
                    }
                }
                // The CKT shown here is the pair count from cableDictionary, not the value written
                // into the record's CKT field.
                PsseConnection.Log.Add(
                    String.Format("Exported Element to BRANCH DATA - ETAP Cable: '{0}' with CKT: {1} and Bus numbers: {2}, {3}",
                    cable.ID, cableDictionary[fromBus + toBus], fromBus, toBus));
                string branch = "";
                // Concatenates the values in psse enumeration order. A field that was never set is
                // null, and null adds nothing to the string.
                foreach (var val in psse.Values)
                {
                    branch += val;
                }
                PSSENontransformerBranchList.Add(branch);
                // A copy is needed because psse is overwritten by the next element. Storing psse
                // itself would leave every entry in Branches showing the last element's values.
                Dictionary<string, string> testBranch = new Dictionary<string, string>();
                foreach (var v in psse)
                {
                    testBranch.Add(v.Key, v.Value);
                }
                // Stores the copy under the cable's IID.
                Branches.Add(cable.IID, testBranch);
            }

            // Transmission lines follow the same steps as cables, but their impedance is either
            // per unit length or total ohms, with no PosOpt choice.
            foreach (var transmissionLine in PDE.LayOut.TransLineList)
            {
                cableDictionary = new Dictionary<string, int>();
                // Only the Phase test applies here. There is no DC check like the one for cables.
                if (transmissionLine.Phase != null && !transmissionLine.Phase.Trim().Equals("0"))
                {
                    PsseConnection.Log.Add(
                        String.Format("Not Supported Element - ETAP Transmission Line: '{0}'",
                        transmissionLine.ID));
                    continue;
                }
                String fromBus = "";
                String toBus = "";
                // Note that the second argument here is 1, while the other element kinds pass 2.
                HashSet<string> transLineBuses = PsseConnection.fromBus(transmissionLine.IID.ToString(), 1);
                if (transLineBuses.Count != 2)
                {
                    PsseConnection.Log.Add(
                        string.Format("Disconnected Element - ETAP Transmission Line: '{0}'", transmissionLine.ID));
                    continue;
                }
                else
                {
                    fromBus = transLineBuses.ElementAt(0);
                    toBus = transLineBuses.ElementAt(1);
                }

                if (cableDictionary.ContainsKey(fromBus + toBus))
                {
                    cableDictionary[fromBus + toBus] += 1;
                }
                else
                {
                    cableDictionary.Add(fromBus + toBus, 1);
                }
                PsseConnection.SetCkt(fromBus);
                double kV = 0;
                if (kvDictionary.ContainsKey(fromBus))
                {
                    kV = kvDictionary[fromBus];
                }
                double distanceInMiles = 0;
                double distanceConvert = 0;
                double baseVoltage = Math.Pow(kV, 2) / 100;
                
                // The return value is ignored. On failure TryParse sets lengthValue to 0, so the
                // length becomes 0.
                double.TryParse(transmissionLine.Length, out lengthValue);
                if (transmissionLine.LengthUnit.Trim().Equals("1")) // ft
                {
                    distanceInMiles = lengthValue * 5280;
                }
                else if (transmissionLine.LengthUnit.Trim().Equals("2")) // m
                {
                    distanceInMiles = lengthValue / .3048;
                }
                else if (transmissionLine.LengthUnit.Trim().Equals("3")) // cm
                {
                    distanceInMiles = lengthValue / .0003048;
                }
                else
                {
                    distanceInMiles = lengthValue;
                }
                // Reuses lengthValue for the per-length value. distanceInMiles has already been
                // computed, so overwriting it here does no harm.
                double.TryParse(transmissionLine.PerLength, out lengthValue);
                if (transmissionLine.PerLengthUnit.Trim().Equals("1")) // ft
                {
                    distanceConvert = lengthValue * 5280;
                }
                else if (transmissionLine.PerLengthUnit.Trim().Equals("2")) // m
                {
                    distanceConvert = lengthValue / .3048;
                }
                else if (transmissionLine.PerLengthUnit.Trim().Equals("3")) // cm
                {
                    distanceConvert = lengthValue / .0003048;
                }
                else
                {
                    distanceConvert = lengthValue;
                }

                foreach (var identifier in setKeysToList)
                {
                    switch (identifier) //PSSE 32
                    {
                        //Row 1
                        case "I":
                            psse["I"] = fromBus.PadLeft(6) + ",";
                            break;
                        case "J":
                            psse["J"] = toBus.PadLeft(7) + ",";
                            break;
                        case "CKT":
                            // When the from bus is "0", CKT is written as a fixed "'1 '," and
                            // GetCkt is not called.
                            if (!fromBus.Equals("0"))
                            {
                                psse["CKT"] = PsseConnection.FormatID(PsseConnection.GetCkt(fromBus).ToString()) + ",";
                            }
                            else
                            {
                                psse["CKT"] = "'1 ',";
                            }
                            break;
                        case "R":
                            // UnitSystem 0 means per-length ohms, scaled by the length ratio.
                            // UnitSystem 1 means total ohms. Any other value leaves R, X and B
                            // unchanged from the previous element.
                            if (PsseConnection.ToDouble(transmissionLine.UnitSystem) == 0) //Ohms/Unit Length
                            {
                                psse["R"] = PsseConnection.formatNumber((PsseConnection.ToDouble(transmissionLine.RPos) * (distanceInMiles / distanceConvert)) / (baseVoltage)).PadLeft(10) + ",";
                            }
                            else if (PsseConnection.ToDouble(transmissionLine.UnitSystem) == 1) //ohms
                            {
                                psse["R"] = PsseConnection.formatNumber(PsseConnection.ToDouble(transmissionLine.RPos) / (baseVoltage)).PadLeft(10) + ",";
                            }
                            break;
                        case "X":
                            if (PsseConnection.ToDouble(transmissionLine.UnitSystem) == 0) //Ohms/Unit Length
                            {
                                psse["X"] = PsseConnection.formatNumber((PsseConnection.ToDouble(transmissionLine.XPos) * (distanceInMiles / distanceConvert)) / (baseVoltage)).PadLeft(10) + ",";
                            }
                            else if (PsseConnection.ToDouble(transmissionLine.UnitSystem) == 1) //ohms
                            {
                                psse["X"] = PsseConnection.formatNumber(PsseConnection.ToDouble(transmissionLine.XPos) / (baseVoltage)).PadLeft(10) + ",";
                            }
                            break;
                        case "B":
                            if (PsseConnection.ToDouble(transmissionLine.UnitSystem) == 0) //uS/Unit Length
                            {
                                // Susceptance is given in microsiemens, so it is multiplied by the
                                // ohm base and divided by 1,000,000. For example, 3 with a ratio
                                // of 1 at 13.8 kV gives 3 × 1.9044 / 1e6 ≈ 5.7e-6.
                                psse["B"] = PsseConnection.formatNumber((PsseConnection.ToDouble(transmissionLine.YPos) * (distanceInMiles / distanceConvert) * (baseVoltage)) / (1000000)).PadLeft(10) + ",";
                            }
                            else if (PsseConnection.ToDouble(transmissionLine.UnitSystem) == 1) //uS
                            {
                                psse["B"] = PsseConnection.formatNumber((PsseConnection.ToDouble(transmissionLine.YPos) * baseVoltage) / (1000000)).PadLeft(10) + ",";
                            }
                            break;
                        //Row 2
                        case "RATEA":
                            // Same three-phase MVA formula as for cables, using AllowableAmp.
                            psse["RATEA"] = PsseConnection.formatNumber(Math.Sqrt(3) * kV * (PsseConnection.ToDouble(transmissionLine.AllowableAmp) / 1000)).PadLeft(8) + ",";
                            break;
                        case "RATEB":
                            psse["RATEB"] = PsseConnection.formatNumber(Math.Sqrt(3) * kV * (PsseConnection.ToDouble(transmissionLine.AllowableAmp) / 1000)).PadLeft(8) + ",";
                            break;
                        case "RATEC":
                            psse["RATEC"] = PsseConnection.formatNumber(Math.Sqrt(3) * kV * (PsseConnection.ToDouble(transmissionLine.AllowableAmp) / 1000)).PadLeft(8) + ",";
                            break;
                        case "GI":
                            psse["GI"] = "0.00".PadLeft(6) + ",";
                            break;
                        case "BI":
                            psse["BI"] = "0.00".PadLeft(6) + ",";
                            break;
                        case "GJ":
                            psse["GJ"] = "0.00".PadLeft(6) + ",";
                            break;
                        case "BJ":
                            psse["BJ"] = "0.00".PadLeft(6) + ",";
                            break;
                        //Row 3
                        case "ST":
                            // Lines take their status from InService only. There is no equipment
                            // override as there is for cables.
                            psse["ST"] = transmissionLine.InService.ToLower().Equals(true.ToString().ToLower()) ? "1," : "0,";
                            break;
                        case "MET":
                            psse["MET"] = "1".PadLeft(2) + ",";
                            break;
                        case "LEN":
                            psse["LEN"] = PsseConnection.formatNumber(distanceInMiles).PadLeft(10) + ",";
                            break;
                        case "O1":
                            psse["O1"] = "1".PadLeft(4) + ",";
                            break;
                        case "F1":
                            psse["F1"] = "1.0".PadLeft(6);
                            break;
                        case "O2":
                            psse["O2"] = "";
                            break;
                        case "F2":
                            psse["F2"] = "";
                            break;
                        case "O3":
                            psse["O3"] = "";
                            break;
                        case "F3":
                            psse["F3"] = "";
                            break;
                        case "O4":
                            psse["O4"] = "";
                            break;
                        case "F4":
                            psse["F4"] = "";
                            break;
                    }
                }
                PsseConnection.Log.Add(
                    String.Format("Exported Element to BRANCH DATA - ETAP Transmission Line: '{0}' with CKT: {1} and Bus numbers: {2}, {3}",
                    transmissionLine.ID, cableDictionary[fromBus + toBus], fromBus, toBus));
                string branch = "";
                foreach (var val in psse.Values)
                {
                    branch += val;
                }
                PSSENontransformerBranchList.Add(branch);
                Dictionary<string, string> testBranch = new Dictionary<string, string>();
                foreach (var v in psse)
                {
                    testBranch.Add(v.Key, v.Value);
                }
                Branches.Add(transmissionLine.IID, testBranch);
            }

            // Reactors become zero-length branches. Their impedance is split into R and X using
            // the X/R ratio.
            foreach (var reactor in PDE.LayOut.ReactorList)
            {
                cableDictionary = new Dictionary<string, int>();
                if (reactor.Phase != null && !reactor.Phase.Trim().Equals("0"))
                {
                    PsseConnection.Log.Add(
                        String.Format("Not Supported Element - ETAP Reactor: '{0}'",
                        reactor.ID));
                    continue;
                }
                String fromBus = "";
                String toBus = "";
                HashSet<string> reactorBuses = PsseConnection.fromBus(reactor.IID.ToString(), 2);
                if (reactorBuses.Count != 2)
                {
                    PsseConnection.Log.Add(
                        string.Format("Disconnected Element - ETAP Reactor: '{0}'", reactor.ID));
                    continue;
                }
                else
                {
                    fromBus = reactorBuses.ElementAt(0);
                    toBus = reactorBuses.ElementAt(1);
                }

                if (cableDictionary.ContainsKey(fromBus + toBus))
                {
                    cableDictionary[fromBus + toBus] += 1;
                }
                else
                {
                    cableDictionary.Add(fromBus + toBus, 1);
                }
                PsseConnection.SetCkt(fromBus);

                double kV = 0;
                // Unlike the other kinds, the kV comes from the reactor's own KV text and not from
                // the bus table. An unparsable value gives 0.
                Double.TryParse(reactor.KV, out kV);
                double baseVoltage = Math.Pow(kV, 2) / 100;
                // Despite its name, this is the reactor impedance ZPos in per unit, obtained by
                // dividing by the ohm base.
                double zBase = PsseConnection.ToDouble(reactor.ZPos) / baseVoltage;

                foreach (string identifier in setKeysToList)
                {
                    switch (identifier) //PSSE 32
                    {
                        //Row 1
                        case "I":
                            psse["I"] = fromBus.PadLeft(6) + ",";
                            break;
                        case "J":
                            psse["J"] = toBus.PadLeft(7) + ",";
                            break;
                        case "CKT":
                            psse["CKT"] = PsseConnection.FormatID(PsseConnection.GetCkt(fromBus).ToString()) + ",";
                            break;
                        case "R":
                            // R = Z / sqrt(1 + (X/R)²). For example, Z = 1 with X/R = 10 gives 1 /
                            // sqrt(101) ≈ 0.0995.
                            psse["R"] = PsseConnection.formatNumber(zBase / Math.Sqrt(1 + Math.Pow(PsseConnection.ToDouble(reactor.XRPos), 2))).PadLeft(10) + ",";
                            break;
                        case "X":
                            // X = Z / sqrt(1 + 1/(X/R)²). With X/R = 10 this gives 1 / sqrt(1.01)
                            // ≈ 0.995. With X/R = 0, the term 1/0 is infinite, so X becomes 0 and
                            // R equals Z.
                            psse["X"] = PsseConnection.formatNumber((zBase / Math.Sqrt(1 + 1 / (Math.Pow(PsseConnection.ToDouble(reactor.XRPos), 2))))).PadLeft(10) + ",";
                            break;
                        case "B":
                            // "0.00" is already 4 characters, so PadLeft(4) adds no spaces. The B
                            // field is narrower than in the other kinds.
                            psse["B"] = "0.00".PadLeft(4) + ",";
                            break;
                        //Row 2
                        case "RATEA":
                            // The same MVA formula as for cables, but padded to width 10 instead
                            // of 8.
                            psse["RATEA"] = PsseConnection.formatNumber((Math.Sqrt(3) * PsseConnection.ToDouble(reactor.Amp) * kV) / 1000).PadLeft(10) + ",";
                            break;
                        case "RATEB":
                            psse["RATEB"] = PsseConnection.formatNumber((Math.Sqrt(3) * PsseConnection.ToDouble(reactor.Amp) * kV) / 1000).PadLeft(10) + ",";
                            break;
                        case "RATEC":
                            psse["RATEC"] = PsseConnection.formatNumber((Math.Sqrt(3) * PsseConnection.ToDouble(reactor.Amp) * kV) / 1000).PadLeft(10) + ",";
                            break;
                        case "GI":
                            psse["GI"] = "0.00".PadLeft(6) + ",";
                            break;
                        case "BI":
                            psse["BI"] = "0.00".PadLeft(6) + ",";
                            break;
                        case "GJ":
                            psse["GJ"] = "0.00".PadLeft(6) + ",";
                            break;
                        case "BJ":
                            psse["BJ"] = "0.00".PadLeft(6) + ",";
                            break;
                        //Row 3
                        case "ST":
                            psse["ST"] = reactor.InService.ToLower().Equals(true.ToString().ToLower()) ? "1," : "0,";
                            break;
                        case "MET":
                            psse["MET"] = "1".PadLeft(2) + ",";
                            break;
                        case "LEN":
                            // Reactors have no length, so LEN is always written as zero.
                            psse["LEN"] = PsseConnection.formatNumber(0.0).PadLeft(10) + ",";
                            break;
                        case "O1":
                            psse["O1"] = "1".PadLeft(4) + ",";
                            break;
                        case "F1":
                            psse["F1"] = "1.0".PadLeft(6);
                            break;
                        case "O2":
                            psse["O2"] = "";
                            break;
                        case "F2":
                            psse["F2"] = "";
                            break;
                        case "O3":
                            psse["O3"] = "";
                            break;
                        case "F3":
                            psse["F3"] = "";
                            break;
                        case "O4":
                            psse["O4"] = "";
                            break;
                        case "F4":
                            psse["F4"] = "";
                            break;
                    }
                }
                PsseConnection.Log.Add(
                    String.Format("Exported Element to BRANCH DATA - ETAP Reactor: '{0}' with CKT: {1} and Bus numbers: {2}, {3}",
                    reactor.ID, cableDictionary[fromBus + toBus], fromBus, toBus));
                string branch = "";
                foreach (var val in psse.Values)
                {
                    branch += val;
                }
                PSSENontransformerBranchList.Add(branch);
                Dictionary<string, string> testBranch = new Dictionary<string, string>();
                foreach (var v in psse)
                {
                    testBranch.Add(v.Key, v.Value);
                }
                Branches.Add(reactor.IID, testBranch);
            }

            // Impedance elements use their own kV and MVA base for their input values and the bus
            // kV for the output base.
            foreach (var impedance in PDE.LayOut.ImpedanceList)
            {
                cableDictionary = new Dictionary<string, int>();
                if (impedance.Phase != null && !impedance.Phase.Trim().Equals("0"))
                {
                    PsseConnection.Log.Add(
                        String.Format("Not Supported Element - ETAP Impedance: '{0}'",
                        impedance.ID));
                    continue;
                }
                String fromBus = "";
                String toBus = "";
                HashSet<string> impedanceBuses = PsseConnection.fromBus(impedance.IID.ToString(), 2);
                if (impedanceBuses.Count != 2)
                {
                    PsseConnection.Log.Add(
                        string.Format("Disconnected Element - Impedance with: '{0}'", impedance.ID));
                    continue;
                }
                else
                {
                    fromBus = impedanceBuses.ElementAt(0);
                    toBus = impedanceBuses.ElementAt(1);
                }

                if (cableDictionary.ContainsKey(fromBus + toBus))
                {
                    cableDictionary[fromBus + toBus] += 1;
                }
                else
                {
                    cableDictionary.Add(fromBus + toBus, 1);
                }
                PsseConnection.SetCkt(fromBus);
                double kV = 0;
                if (kvDictionary.ContainsKey(fromBus))
                {
                    kV = kvDictionary[fromBus];
                }
                // baseVoltage is the element's own ohm base, KVbase² / MVAbase. totKV is the
                // system ohm base taken from the from-bus kV over 100.
                double baseVoltage = Math.Pow(PsseConnection.ToDouble(impedance.KVbase), 2) / PsseConnection.ToDouble(impedance.MVAbase);
                double totKV = Math.Pow(kV, 2) / 100;

                foreach (string identifier in setKeysToList)
                {
                    switch (identifier) //PSSE 32
                    {
                        //Row 1
                        case "I":
                            psse["I"] = fromBus.PadLeft(6) + ",";
                            break;
                        case "J":
                            psse["J"] = toBus.PadLeft(7) + ",";
                            break;
                        case "CKT":
                            if (!fromBus.Equals("0"))
                            {
                                psse["CKT"] = PsseConnection.FormatID(PsseConnection.GetCkt(fromBus).ToString()) + ",";
                            }
                            else
                            {
                                psse["CKT"] = "'1 ',";
                            }
                            break;
                        case "R":
                            if (PsseConnection.ToDouble(impedance.UnitSystem) == 0) //Pu (MVA Base)
                            {
                                // Per-unit input is moved from the element base to the system base
                                // and divided by 100. For example, with both bases at 13.8 kV and
                                // 100 MVA, RPos 5 gives 5 × 1.9044 / (1.9044 × 100) = 0.05.
                                psse["R"] = PsseConnection.formatNumber((PsseConnection.ToDouble(impedance.RPos) * baseVoltage) / (totKV * 100)).PadLeft(10) + ",";                               
                            }
                            else if (PsseConnection.ToDouble(impedance.UnitSystem) == 1) //ohms
                            {
                                // Ohm input is divided by the system ohm base only. For example,
                                // 0.5 at 13.8 kV gives 0.5 / 1.9044 ≈ 0.263.
                                psse["R"] = PsseConnection.formatNumber(PsseConnection.ToDouble(impedance.RPos) / totKV).PadLeft(10) + ",";                               
                            }                            
                            break;
                        case "X":
                            if (PsseConnection.ToDouble(impedance.UnitSystem) == 0) //Pu (MVA Base)
                            {
                                psse["X"] = PsseConnection.formatNumber((PsseConnection.ToDouble(impedance.XPos) * baseVoltage) / (totKV * 100)).PadLeft(10) + ",";                               
                            }
                            else if (PsseConnection.ToDouble(impedance.UnitSystem) == 1) //ohms
                            {
                                psse["X"] = PsseConnection.formatNumber(PsseConnection.ToDouble(impedance.XPos) / totKV).PadLeft(10) + ",";                               
                            }                           
                            break;
                        case "B":
                            if (PsseConnection.ToDouble(impedance.UnitSystem) == 0) //Pu (MVA Base)
                            {
                                // Susceptance uses the inverse base ratio, so the system base is
                                // in the numerator. With matching bases, YPos 2 gives 0.02.
                                psse["B"] = PsseConnection.formatNumber((PsseConnection.ToDouble(impedance.YPos) * totKV) / (baseVoltage * 100)).PadLeft(10) + ",";                               
                            }
                            else if (PsseConnection.ToDouble(impedance.UnitSystem) == 1) //ohms
                            {
                                psse["B"] = PsseConnection.formatNumber(PsseConnection.ToDouble(impedance.YPos) * totKV).PadLeft(10) + ",";
                            }                            
                            break;
                        //Row 2
                        case "RATEA":
                            // The rating fields hold the element's MVAbase unchanged, not a value
                            // computed from current.
                            psse["RATEA"] = PsseConnection.formatNumber(PsseConnection.ToDouble(impedance.MVAbase)).PadLeft(10) + ",";
                           
                            break;
                        case "RATEB":
                            psse["RATEB"] = PsseConnection.formatNumber(PsseConnection.ToDouble(impedance.MVAbase)).PadLeft(10) + ",";                            
                            break;
                        case "RATEC":
                            psse["RATEC"] = PsseConnection.formatNumber(PsseConnection.ToDouble(impedance.MVAbase)).PadLeft(10) + ",";                                                        
                            break;
                        case "GI":
                            psse["GI"] = "0.00".PadLeft(6) + ",";
                            break;
                        case "BI":
                            psse["BI"] = "0.00".PadLeft(6) + ",";
                            break;
                        case "GJ":
                            psse["GJ"] = "0.00".PadLeft(6) + ",";
                            break;
                        case "BJ":
                            psse["BJ"] = "0.00".PadLeft(6) + ",";
                            break;
                        //Row 3
                        case "ST":
                            psse["ST"] = impedance.InService.ToLower().Equals(true.ToString().ToLower()) ? "1," : "0,";
                            break;
                        case "MET":
                            psse["MET"] = "1".PadLeft(2) + ",";
                            break;
                        case "LEN":
                            psse["LEN"] = PsseConnection.formatNumber(0.0).PadLeft(10) + ",";
                            break;
                        case "O1":
                            psse["O1"] = "1".PadLeft(4) + ",";
                            break;
                        case "F1":
                            psse["F1"] = "1.0".PadLeft(6);
                            break;
                        case "O2":
                            psse["O2"] = "";
                            break;
                        case "F2":
                            psse["F2"] = "";
                            break;
                        case "O3":
                            psse["O3"] = "";
                            break;
                        case "F3":
                            psse["F3"] = "";
                            break;
                        case "O4":
                            psse["O4"] = "";
                            break;
                        case "F4":
                            psse["F4"] = "";
                            break;
                    }
                }
                PsseConnection.Log.Add(
                    String.Format("Exported Element to BRANCH DATA - ETAP Impedance: '{0}' with CKT: {1} and Bus numbers: {2}, {3}",
                    impedance.ID, cableDictionary[fromBus + toBus], fromBus, toBus));
                string branch = "";
                foreach (var val in psse.Values)
                {
                    branch += val;
                }
                PSSENontransformerBranchList.Add(branch);
                Dictionary<string, string> testBranch = new Dictionary<string, string>();
                foreach (var v in psse)
                {
                    testBranch.Add(v.Key, v.Value);
                }
                Branches.Add(impedance.IID, testBranch);
            }

            // HVDC links become branches from their DC resistance, with the other electrical
            // fields set to zero.
            foreach (var hvdcLink in PDE.LayOut.HVDC_LinkList)
            {
                cableDictionary = new Dictionary<string, int>();
                // A link with no FromBus is logged as not supported before its buses are looked
                // up.
                if (hvdcLink.FromBus == null)
                {
                    PsseConnection.Log.Add(String.Format("Not Supported Element - ETAP HVDC Link: '{0}'", hvdcLink.ID));
                    continue;
                }
                String fromBus = "";
                String toBus = "";
                HashSet<string> hvdcBuses = PsseConnection.fromBus(hvdcLink.IID.ToString(), 2);
                if (hvdcBuses.Count != 2)
                {
                    PsseConnection.Log.Add(
                        string.Format("Disconnected Element - ETAP HVDC Link: '{0}'", hvdcLink.ID));
                    continue;
                }
                else
                {
                    fromBus = hvdcBuses.ElementAt(0);
                    toBus = hvdcBuses.ElementAt(1);
                }

                if (cableDictionary.ContainsKey(fromBus + toBus))
                {
                    cableDictionary[fromBus + toBus] += 1;
                }
                else
                {
                    cableDictionary.Add(fromBus + toBus, 1);
                }
                PsseConnection.SetCkt(fromBus);
                double kV = 0;
                if (kvDictionary.ContainsKey(fromBus))
                {
                    kV = kvDictionary[fromBus];
                }
                double baseVoltage = Math.Pow(kV, 2) / 100;

                // The link fills the record from its own buses and DC resistance; it has no
                // reactance, charging, rating or length of its own, so those fields are zero.
                foreach (string identifier in setKeysToList)
                {
                    switch (identifier) //PSSE 32
                    {
                        case "I":
                            psse["I"] = fromBus.PadLeft(6) + ",";
                            break;
                        case "J":
                            psse["J"] = toBus.PadLeft(7) + ",";
                            break;
                        case "CKT":
                            psse["CKT"] = PsseConnection.FormatID(PsseConnection.GetCkt(fromBus).ToString()) + ",";
                            break;
                        case "R":
                            // DC resistance divided by the ohm base of the from-bus kV. A kV of 0
                            // makes this infinite.
                            psse["R"] = PsseConnection.formatNumber(PsseConnection.ToDouble(hvdcLink.DCResistance) / baseVoltage).PadLeft(10) + ",";
                            break;
                        case "X":
                        case "B":
                        case "LEN":
                            psse[identifier] = PsseConnection.formatNumber(0.0).PadLeft(10) + ",";
                            break;
                        case "RATEA":
                        case "RATEB":
                        case "RATEC":
                            psse[identifier] = PsseConnection.formatNumber(0.0).PadLeft(8) + ",";
                            break;
                        case "GI":
                        case "BI":
                        case "GJ":
                        case "BJ":
                            psse[identifier] = "0.00".PadLeft(6) + ",";
                            break;
                        case "ST":
                            psse["ST"] = hvdcLink.InService.ToLower().Equals(true.ToString().ToLower()) ? "1," : "0,";
                            break;
                        case "MET":
                            psse["MET"] = "1".PadLeft(2) + ",";
                            break;
                        case "O1":
                            psse["O1"] = "1".PadLeft(4) + ",";
                            break;
                        case "F1":
                            psse["F1"] = "1.0".PadLeft(6);
                            break;
                        // Covers O2 through F4, which are left empty exactly as in the other
                        // element kinds.
                        default:
                            psse[identifier] = "";
                            break;
                    }
                }
                PsseConnection.Log.Add(
                        String.Format("Exported Element to BRANCH DATA - ETAP HVDC Link: '{0}' with CKT: {1} and Bus numbers: {2}, {3}", hvdcLink.ID, cableDictionary[fromBus + toBus], fromBus, toBus));

                string branch = "";
                foreach (var val in psse.Values)
                {
                    branch += val;
                }
                PSSENontransformerBranchList.Add(branch);
                Dictionary<string, string> testBranch = new Dictionary<string, string>();
                foreach (var v in psse)
                {
                    testBranch.Add(v.Key, v.Value);
                }
                Branches.Add(hvdcLink.IID, testBranch);
            }

            // These element kinds are never exported. Each one only adds a "Not Supported" log
            // line, and none of them calls SetCkt or touches psse.
            foreach (var battery in PDE.LayOut.BatteryList)
            {
                PsseConnection.Log.Add(String.Format("Not Supported Element - ETAP Battery: '{0}'", battery.ID));
                continue;
            }
            foreach (var charger in PDE.LayOut.ChargerList)
            {
                PsseConnection.Log.Add(String.Format("Not Supported Element - ETAP Charger: '{0}'", charger.ID));
                continue;
            }
            foreach (var contactor in PDE.LayOut.ContactorList)
            {
                PsseConnection.Log.Add(String.Format("Not Supported Element - ETAP Contactor: '{0}'", contactor.ID));
                continue;
            }
            foreach (var harmonicfilter in PDE.LayOut.HarmonicFilterList)
            {
                PsseConnection.Log.Add(String.Format("Not Supported Element - ETAP Harmonic Filter: '{0}'", harmonicfilter.ID));
                continue;
            }
            foreach (var inverter in PDE.LayOut.InverterList)
            {
                PsseConnection.Log.Add(String.Format("Not Supported Element - ETAP Inverter: '{0}'", inverter.ID));
                continue;
            }
            foreach (var panel in PDE.LayOut.PanelList)
            {
                PsseConnection.Log.Add(String.Format("Not Supported Element - ETAP Panel: '{0}'", panel.ID));
                continue;
            }
            foreach (var pvarray in PDE.LayOut.PVArrayList)
            {
                PsseConnection.Log.Add(String.Format("Not Supported Element - ETAP PV Array: '{0}'", pvarray.ID));
                continue;
            }
            foreach (var reg in PDE.LayOut.VoltageRegulatorList)
            {
                PsseConnection.Log.Add(String.Format("Not Supported Element - ETAP VoltageRegulator: '{0}'", reg.ID));
                continue;
            }
            foreach (var zigzagxfmr in PDE.LayOut.ZigZagXFMRList)
            {
                PsseConnection.Log.Add(String.Format("Not Supported Element - ETAP ZigZag Transformer: '{0}'", zigzagxfmr.ID));
                continue;
            }
            foreach (var vfd in PDE.LayOut.VFDList)
            {
                PsseConnection.Log.Add(String.Format("Not Supported Element - ETAP VFD: '{0}'", vfd.ID));
                continue;
            }
            foreach (var ups in PDE.LayOut.UpsList)
            {
                PsseConnection.Log.Add(String.Format("Not Supported Element - ETAP UPS: '{0}'", ups.ID));
                continue;
            }
            foreach (var dccb in PDE.LayOut.DCCircuitBreakerList)
            {
                PsseConnection.Log.Add(String.Format("Not Supported Element - ETAP DCCircuitBreaker: '{0}'", dccb.ID));
                continue;
            }
            foreach (var dcconverter in PDE.LayOut.DcConverterList)
            {
                PsseConnection.Log.Add(String.Format("Not Supported Element - ETAP DCConverter: '{0}'", dcconverter.ID));
                continue;
            }
            foreach (var dcswitch in PDE.LayOut.DCDoubleSwitchList)
            {
                PsseConnection.Log.Add(String.Format("Not Supported Element - ETAP DCDSwitch: '{0}'", dcswitch.ID));
                continue;
            }
            foreach (var dcfuse in PDE.LayOut.DCFuseList)
            {
                PsseConnection.Log.Add(String.Format("Not Supported Element - ETAP DCFuse: '{0}'", dcfuse.ID));
                continue;
            }
            foreach (var dcimpedance in PDE.LayOut.DCImpedanceList)
            {
                PsseConnection.Log.Add(String.Format("Not Supported Element - ETAP DCImpedance: '{0}'", dcimpedance.ID));
                continue;
            }
            foreach (var dc in PDE.LayOut.DCSingleSwitchList)
            {
                PsseConnection.Log.Add(String.Format("Not Supported Element - ETAP DCSingleSwitch: '{0}'", dc.ID));
            }

            // Protective-device branches supplied by the connection. Each key is split on commas
            // into two bus numbers, and each value list holds the remaining fields.
            List<KeyValuePair<string, List<string>>> PDPDList = PsseConnection.GetPDNontransformerBranch();
            if (PDPDList.Count > 0)
            {
                foreach (KeyValuePair<string, List<string>> PDPD in PDPDList)
                {
                    var pdKey = PDPD.Key;
                    string PDBranch = pdKey;
                    // Index 0 and index 1 of the split key are used as the two bus numbers. A key
                    // with fewer than two parts throws IndexOutOfRangeException.
                    var pdName = pdKey.Split(',');
                    // Each bus number is turned back into its key in getBuses() by the reverse
                    // lookup below. An unknown number logs an empty string.
                    string bus1Name = lookup(pdName[0].Trim(), PsseConnection.getBuses());
                    string bus2Name = lookup(pdName[1].Trim(), PsseConnection.getBuses());
                    // The log reads Value[0] as the CKT before any field is removed.
                    PsseConnection.Log.Add(String.Format("Created Non-Transformer Branch for protective device(s) between bus '{0}' and '{1}' with CKT: {2} and Bus numbers: {3}, {4}",
                        bus1Name, bus2Name, PDPD.Value[0], pdName[0], pdName[1]));
                    var PDPDValues = PDPD.Value;
                    // Counting from CKT at index 0, as this log message does, index 12 falls where
                    // PSSE32 puts MET, the one column that PSSE30 lacks. RemoveAt changes the
                    // returned list in place.
                    if (PSSEVer == 30)
                    {
                        PDPDValues.RemoveAt(12);
                    }
                    // These fields are joined with plain commas and no padding, so these records
                    // are not laid out like the padded element records above.
                    foreach (var pdValues in PDPDValues)
                    {
                        PDBranch = PDBranch + "," + pdValues;
                    }
                    PSSENontransformerBranchList.Add(PDBranch);
                }
            }

            // Returns the element records first, then the protective-device records. It is empty
            // only when there is nothing to export.
            return PSSENontransformerBranchList;
        }

        /// <summary>
        /// Reverse lookup that returns the first key whose value equals the given string. It scans
        /// every entry, so the cost grows with the number of buses.
        /// </summary>
        public string lookup(string value, Dictionary<string, string> buses)
        {
            foreach (KeyValuePair<string, string> keyVal in buses)
            {
                // String == compares the contents ordinally, so "7" and "07" do not match.
                if (keyVal.Value == value)
                {
                    return keyVal.Key;
                }
            }
            // An empty string signals that no entry matched.
            return "";
        }
    }
}
