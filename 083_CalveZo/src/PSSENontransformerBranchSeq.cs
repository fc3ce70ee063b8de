/*
 * Builds one zero-sequence branch record for each cable, transmission line, reactor and impedance
 * whose IID is a key of the inherited Branches table, handling the element kinds in that order.
 * Bus and circuit text is copied from Branches. R, X and B are converted to per unit on a 100 MVA
 * base, using a bus kV from PsseConnection.GetKVforBus or, for reactors, the element's own kV.
 * Each record is written into the shared seq dictionary one field at a time and then joined from
 * its values. The order of seq's keys therefore sets both the record layout and which steps can
 * reuse values set by earlier ones.
 */
namespace CalveZo
{
    using TalviRix;
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Reads Branches, PDE and PsseConnection from PSSENontransformerBranchRaw. A Branches entry is
    /// found by element IID and must hold I, J and CKT, or the dictionary indexer throws
    /// KeyNotFoundException.
    /// </summary>
    internal class PSSENontransformerBranchSeq : PSSENontransformerBranchRaw
    {
        /// <summary>
        /// Field template in record order. It is a single instance field reused for every element
        /// and every call, so an entry that a branch does not assign, such as RLINZ when
        /// ImpedanceUnits is neither 0 nor 1, keeps the text from the previous record.
        /// </summary>
        private Dictionary<string, string> seq = new Dictionary<string, string>() { 
            { "I", "" }, { "J", "" }, { "ICKT", "" }, { "RLINZ", "" }, { "XLINZ", "" }, { "BCHZ", "" }, { "GI", "" }, { "BI", "" }, { "GJ", "" }, { "BJ", "" }
         };

        /// <summary>
        /// Passes all three arguments to the base constructor. The only state this class adds is
        /// seq.
        /// </summary>
        public PSSENontransformerBranchSeq(PDE pde, int psseVersion, PSSEConnection PsseConnection) : base(pde, psseVersion, PsseConnection)
        {
        }

        /// <summary>
        /// Returns all cable records first, then lines, reactors and impedances. Elements with no
        /// Branches entry produce nothing, and the list is empty when none match.
        /// </summary>
        public List<string> PSSENontransformerBranchListSeq()
        {
            List<string> list = new List<string>();
            // Copies the keys first, so the loops below can assign seq entries without enumerating
            // seq while it changes.
            List<string> fieldNames = new List<string>();
            foreach (string fieldName in this.seq.Keys)
            {
                fieldNames.Add(fieldName);
            }
            // Maps each bus IID, as text, to its kV. GetKVforBus runs once per distinct IID, and a
            // repeated IID keeps the first value.
            Dictionary<string, double> busKVs = new Dictionary<string, double>();
            foreach (Bus bus in base.PDE.LayOut.BusList)
            {
                if (!busKVs.ContainsKey(bus.IID.ToString()))
                {
                    busKVs.Add(bus.IID.ToString(), base.PsseConnection.GetKVforBus(bus.IID.ToString()));
                }
            }
            foreach (Cable cable in base.PDE.LayOut.CableList)
            {
                // Cables with no Branches entry are skipped without a log entry.
                if (base.Branches.ContainsKey(cable.IID))
                {
                    Dictionary<string, string> branch = base.Branches[cable.IID];
                    // Reset to zero for each cable, so no length, base or kV carries over from the
                    // previous cable.
                    double length = 0.0;
                    double basisLength = 0.0;
                    double busKV = 0.0;
                    double baseImpedance = 0.0;
                    foreach (string field in fieldNames)
                    {
                        if (field != null)
                        {
                            if (!(field == "I"))
                            {
                                if (field == "J")
                                {
                                    this.seq["J"] = branch["J"];
                                }
                                else if (field == "ICKT")
                                {
                                    this.seq["ICKT"] = branch["CKT"];
                                }
                                else if (field == "RLINZ")
                                {
                                    string key = branch["I"].Trim();
                                    key = key.Substring(0, key.Length - 1);
                                    if (busKVs.ContainsKey(key))
                                    {
                                        // When the bus is not found, busKV keeps its 0.0 start
                                        // value, so baseImpedance becomes 0 and the divisions by baseImpedance below
                                        // yield Infinity or NaN.
                                        busKV = busKVs[key];
                                    }
                                    // System base impedance in ohms, kV squared over 100 MVA.
                                    // Example: 13.8 kV gives 190.44 / 100 = 1.9044 ohms.
                                    baseImpedance = Math.Pow(busKV, 2.0) / 100.0;
                                    double lengthValue = 0.0;
                                    // An unparsable length is treated as 0, which makes length / basisLength
                                    // zero and gives a zero impedance.
                                    if (!double.TryParse(cable.LengthValue, out lengthValue))
                                    {
                                        lengthValue = 0.0;
                                    }
                                    // Converts the length to feet. Code 1 multiplies by 5280 feet
                                    // per mile, code 2 divides metres by 0.3048, and code 3
                                    // divides kilometres by 0.0003048. Any other code, including
                                    // empty text, leaves the value unchanged. Example: 2 under
                                    // code 3 gives about 6561.7.
                                    if (cable.CableLengthUnit.Trim().Equals("1"))
                                    {
                                        length = lengthValue * 5280.0;
                                    }
                                    else if (cable.CableLengthUnit.Trim().Equals("2"))
                                    {
                                        length = lengthValue / 0.3048;
                                    }
                                    else if (cable.CableLengthUnit.Trim().Equals("3"))
                                    {
                                        length = lengthValue / 0.0003048;
                                    }
                                    else
                                    {
                                        length = lengthValue;
                                    }
                                    // Uses the same unit codes for the per-length basis, so length /
                                    // basisLength is the number of basis lengths. For example, 1000 ft at
                                    // ohms per 1000 ft gives 1.
                                    if (cable.OhmsPerLengthUnit.Trim().Equals("1"))
                                    {
                                        basisLength = base.PsseConnection.ToDouble(cable.OhmsPerLengthValue) * 5280.0;
                                    }
                                    else if (cable.OhmsPerLengthUnit.Trim().Equals("2"))
                                    {
                                        basisLength = base.PsseConnection.ToDouble(cable.OhmsPerLengthValue) / 0.3048;
                                    }
                                    else if (cable.OhmsPerLengthUnit.Trim().Equals("3"))
                                    {
                                        basisLength = base.PsseConnection.ToDouble(cable.OhmsPerLengthValue) / 0.0003048;
                                    }
                                    else
                                    {
                                        basisLength = base.PsseConnection.ToDouble(cable.OhmsPerLengthValue);
                                    }
                                    // ImpedanceUnits 0 scales the per-length value by length /
                                    // basisLength before dividing by baseImpedance. ImpedanceUnits
                                    // 1 divides the value directly, with no length scaling.
                                    // ZeroOpt 0 reads RLibZeroValue and ZeroOpt 1 reads
                                    // RZeroValue. Example: 0.5 per 1000 ft over 2000 ft at 13.8 kV
                                    // gives 0.5 x 2 / 1.9044, about 0.5250.
                                    if (cable.ImpedanceUnits.Trim().Equals("0"))
                                    {
                                        if (cable.ZeroOpt.Trim().Equals("0"))
                                        {
                                            // formatNumber's text is right-aligned in 10
                                            // characters and followed by a comma, the layout
                                            // shared by every computed field except BJ.
                                            this.seq["RLINZ"] = base.PsseConnection.formatNumber((base.PsseConnection.ToDouble(cable.RLibZeroValue) * (length / basisLength)) / baseImpedance).PadLeft(10) + ",";
                                        }
                                        else if (cable.ZeroOpt.Trim().Equals("1"))
                                        {
                                            this.seq["RLINZ"] = base.PsseConnection.formatNumber((base.PsseConnection.ToDouble(cable.RZeroValue) * (length / basisLength)) / baseImpedance).PadLeft(10) + ",";
                                        }
                                    }
                                    else if (cable.ImpedanceUnits.Trim().Equals("1"))
                                    {
                                        if (cable.ZeroOpt.Trim().Equals("0"))
                                        {
                                            this.seq["RLINZ"] = base.PsseConnection.formatNumber(base.PsseConnection.ToDouble(cable.RLibZeroValue) / baseImpedance).PadLeft(10) + ",";
                                        }
                                        else if (cable.ZeroOpt.Trim().Equals("1"))
                                        {
                                            this.seq["RLINZ"] = base.PsseConnection.formatNumber(base.PsseConnection.ToDouble(cable.RZeroValue) / baseImpedance).PadLeft(10) + ",";
                                        }
                                    }
                                }
                                else if (field == "XLINZ")
                                {
                                    // Relies on length, basisLength and baseImpedance having been set in the RLINZ
                                    // step. This only holds because RLINZ comes before XLINZ and
                                    // BCHZ in seq.
                                    if (cable.ImpedanceUnits.Trim().Equals("0"))
                                    {
                                        // Same branches as RLINZ, using XLibZeroValue or
                                        // XZeroValue. With the RLINZ example's length and kV, 1.5
                                        // per 1000 ft gives 1.5 x 2 / 1.9044, about 1.5753.
                                        if (cable.ZeroOpt.Trim().Equals("0"))
                                        {
                                            this.seq["XLINZ"] = base.PsseConnection.formatNumber((base.PsseConnection.ToDouble(cable.XLibZeroValue) * (length / basisLength)) / baseImpedance).PadLeft(10) + ",";
                                        }
                                        else if (cable.ZeroOpt.Trim().Equals("1"))
                                        {
                                            this.seq["XLINZ"] = base.PsseConnection.formatNumber((base.PsseConnection.ToDouble(cable.XZeroValue) * (length / basisLength)) / baseImpedance).PadLeft(10) + ",";
                                        }
                                    }
                                    else if (cable.ImpedanceUnits.Trim().Equals("1"))
                                    {
                                        if (cable.ZeroOpt.Trim().Equals("0"))
                                        {
                                            this.seq["XLINZ"] = base.PsseConnection.formatNumber(base.PsseConnection.ToDouble(cable.XLibZeroValue) / baseImpedance).PadLeft(10) + ",";
                                        }
                                        else if (cable.ZeroOpt.Trim().Equals("1"))
                                        {
                                            this.seq["XLINZ"] = base.PsseConnection.formatNumber(base.PsseConnection.ToDouble(cable.XZeroValue) / baseImpedance).PadLeft(10) + ",";
                                        }
                                    }
                                }
                                else if (field == "BCHZ")
                                {
                                    if (base.PsseConnection.ToDouble(cable.ImpedanceUnits) == 0.0)
                                    {
                                        if (base.PsseConnection.ToDouble(cable.ZeroOpt) == 0.0)
                                        {
                                            this.seq["BCHZ"] = base.PsseConnection.formatNumber((base.PsseConnection.ToDouble(cable.YLibZeroValue) * (length / basisLength)) * baseImpedance).PadLeft(10) + ",";
                                        }
                                        else if (base.PsseConnection.ToDouble(cable.ZeroOpt) == 1.0)
                                        {
                                            this.seq["BCHZ"] = base.PsseConnection.formatNumber((base.PsseConnection.ToDouble(cable.YZeroValue) * (length / basisLength)) * baseImpedance).PadLeft(10) + ",";
                                        }
                                    }
                                    else if (base.PsseConnection.ToDouble(cable.ImpedanceUnits) == 1.0)
                                    {
                                        if (base.PsseConnection.ToDouble(cable.ZeroOpt) == 0.0)
                                        {
                                            this.seq["BCHZ"] = base.PsseConnection.formatNumber(base.PsseConnection.ToDouble(cable.YLibZeroValue) * baseImpedance).PadLeft(10) + ",";
                                        }
                                        else if (base.PsseConnection.ToDouble(cable.ZeroOpt) == 1.0)
                                        {
                                            this.seq["BCHZ"] = base.PsseConnection.formatNumber(base.PsseConnection.ToDouble(cable.YZeroValue) * baseImpedance).PadLeft(10) + ",";
                                        }
                                    }
                                }
                                else if (field == "GI")
                                {
                                    // Zero shunt values at both ends. BJ has no trailing comma
                                    // because it is the last field of the record.
                                    this.seq["GI"] = "  0.0,";
                                }
                                else if (field == "BI")
                                {
                                    this.seq["BI"] = "  0.0,";
                                }
                                else if (field == "GJ")
                                {
                                    this.seq["GJ"] = "  0.0,";
                                }
                                else if (field == "BJ")
                                {
                                    this.seq["BJ"] = "  0.0";
                                }
                                continue;
                            }
                            this.seq["I"] = branch["I"];
                            continue;
                        }
                    }
                    // Joins the values in seq's enumeration order, which is the key order of its
                    // initializer, with no separator between them.
                    string record = "";
                    foreach (string fieldText in this.seq.Values)
                    {
                        record = record + fieldText;
                    }
                    list.Add(record);
                }
            }
            // Transmission lines repeat the cable steps, using the line's own unit fields and with
            // no ZeroOpt choice.
            foreach (TransmissionLine line in base.PDE.LayOut.TransLineList)
            {
                if (base.Branches.ContainsKey(line.IID))
                {
                    Dictionary<string, string> branch = base.Branches[line.IID];
                    double length = 0.0;
                    double basisLength = 0.0;
                    double busKV = 0.0;
                    double baseImpedance = 0.0;
                    foreach (string field in fieldNames)
                    {
                        if (field != null)
                        {
                            if (!(field == "I"))
                            {
                                if (field == "J")
                                {
                                    this.seq["J"] = branch["J"];
                                }
                                else if (field == "ICKT")
                                {
                                    this.seq["ICKT"] = branch["CKT"];
                                }
                                else if (field == "RLINZ")
                                {
                                    string key = branch["I"].Trim();
                                    key = key.Substring(0, key.Length - 1);
                                    if (busKVs.ContainsKey(key))
                                    {
                                        busKV = busKVs[key];
                                    }
                                    baseImpedance = Math.Pow(busKV, 2.0) / 100.0;
                                    // If parsing fails, parsedValue is 0. It is reused below for
                                    // PerLength, and a per-length value of 0 makes length / basisLength
                                    // divide by zero.
                                    double.TryParse(line.Length, out double parsedValue);
                                    // Same unit codes as for cables: 1 multiplies by 5280, 2
                                    // divides by 0.3048, 3 divides by 0.0003048, and anything else
                                    // is left unchanged.
                                    if (line.LengthUnit.Trim().Equals("1"))
                                    {
                                        length = parsedValue * 5280.0;
                                    }
                                    else if (line.LengthUnit.Trim().Equals("2"))
                                    {
                                        length = parsedValue / 0.3048;
                                    }
                                    else if (line.LengthUnit.Trim().Equals("3"))
                                    {
                                        length = parsedValue / 0.0003048;
                                    }
                                    else
                                    {
                                        length = parsedValue;
                                    }
                                    // Overwrites parsedValue with PerLength. The basis length uses
                                    // the same unit codes as the length.
                                    double.TryParse(line.PerLength, out parsedValue);
                                    if (line.PerLengthUnit.Trim().Equals("1"))
                                    {
                                        basisLength = parsedValue * 5280.0;
                                    }
                                    else if (line.PerLengthUnit.Trim().Equals("2"))
                                    {
                                        basisLength = parsedValue / 0.3048;
                                    }
                                    else if (line.PerLengthUnit.Trim().Equals("3"))
                                    {
                                        basisLength = parsedValue / 0.0003048;
                                    }
                                    else
                                    {
                                        basisLength = parsedValue;
                                    }
                                    // UnitSystem 0 scales the per-length RZero by length /
                                    // basisLength before converting to per unit. UnitSystem 1 uses
                                    // RZero as the whole-line value.
                                    if (base.PsseConnection.ToDouble(line.UnitSystem) == 0.0)
                                    {
                                        this.seq["RLINZ"] = base.PsseConnection.formatNumber((base.PsseConnection.ToDouble(line.RZero) * (length / basisLength)) / baseImpedance).PadLeft(10) + ",";
                                    }
                                    else if (base.PsseConnection.ToDouble(line.UnitSystem) == 1.0)
                                    {
                                        this.seq["RLINZ"] = base.PsseConnection.formatNumber(base.PsseConnection.ToDouble(line.RZero) / baseImpedance).PadLeft(10) + ",";
                                    }
                                }
                                else if (field == "XLINZ")
                                {
                                    // XZero follows the same UnitSystem split as RZero.
                                    if (base.PsseConnection.ToDouble(line.UnitSystem) == 0.0)
                                    {
                                        this.seq["XLINZ"] = base.PsseConnection.formatNumber((base.PsseConnection.ToDouble(line.XZero) * (length / basisLength)) / baseImpedance).PadLeft(10) + ",";
                                    }
                                    else if (base.PsseConnection.ToDouble(line.UnitSystem) == 1.0)
                                    {
                                        this.seq["XLINZ"] = base.PsseConnection.formatNumber(base.PsseConnection.ToDouble(line.XZero) / baseImpedance).PadLeft(10) + ",";
                                    }
                                }
                                else if (field == "BCHZ")
                                {
                                    if (base.PsseConnection.ToDouble(line.UnitSystem) == 0.0)
                                    {
                                        // Per-unit admittance is YZero times baseImpedance,
                                        // divided by 1,000,000, a factor the cable path does not
                                        // apply. Example: 50 per basis length over 2 basis lengths
                                        // at 1.9044 ohms gives 50 x 2 x 1.9044 / 1e6 = 0.00019044.
                                        this.seq["BCHZ"] = base.PsseConnection.formatNumber(((base.PsseConnection.ToDouble(line.YZero) * (length / basisLength)) * baseImpedance) / 1000000.0).PadLeft(10) + ",";
                                    }
                                    else if (base.PsseConnection.ToDouble(line.UnitSystem) == 1.0)
                                    {
                                        this.seq["BCHZ"] = base.PsseConnection.formatNumber((base.PsseConnection.ToDouble(line.YZero) * baseImpedance) / 1000000.0).PadLeft(10) + ",";
                                    }
                                }
                                else if (field == "GI")
                                {
                                    this.seq["GI"] = "  0.0,";
                                }
                                else if (field == "BI")
                                {
                                    this.seq["BI"] = "  0.0,";
                                }
                                else if (field == "GJ")
                                {
                                    this.seq["GJ"] = "  0.0,";
                                }
                                else if (field == "BJ")
                                {
                                    this.seq["BJ"] = "  0.0";
                                }
                                continue;
                            }
                            this.seq["I"] = branch["I"];
                            continue;
                        }
                    }
                    string record = "";
                    foreach (string fieldText in this.seq.Values)
                    {
                        record = record + fieldText;
                    }
                    list.Add(record);
                }
            }
            foreach (Reactor reactor in base.PDE.LayOut.ReactorList)
            {
                if (base.Branches.ContainsKey(reactor.IID))
                {
                    Dictionary<string, string> branch = base.Branches[reactor.IID];
                    double kV = 0.0;
                    // An unparsable KV leaves kV at 0. That makes baseImpedance 0 and
                    // zeroImpedance Infinity, or NaN when ZZero is also 0.
                    double.TryParse(reactor.KV, out kV);
                    double baseImpedance = Math.Pow(kV, 2.0) / 100.0;
                    // zeroImpedance is the zero-sequence impedance magnitude in per unit.
                    double zeroImpedance = base.PsseConnection.ToDouble(reactor.ZZero) / baseImpedance;
                    foreach (string field in fieldNames)
                    {
                        if (field != null)
                        {
                            if (field == "I")
                            {
                                this.seq["I"] = branch["I"];
                            }
                            else if (field == "J")
                            {
                                this.seq["J"] = branch["J"];
                            }
                            else if (field == "ICKT")
                            {
                                this.seq["ICKT"] = branch["CKT"];
                            }
                            else if (field == "RLINZ")
                            {
                                // Splits the magnitude by the X/R ratio: R = Z / sqrt(1 +
                                // (X/R)^2). Example: Z = 1 and X/R = 10 give R = 1 / sqrt(101),
                                // about 0.0995.
                                this.seq["RLINZ"] = base.PsseConnection.formatNumber(zeroImpedance / Math.Sqrt(1.0 + Math.Pow(base.PsseConnection.ToDouble(reactor.XRZero), 2.0))).PadLeft(10) + ",";
                            }
                            else if (field == "XLINZ")
                            {
                                // X = Z / sqrt(1 + 1 / (X/R)^2), so R^2 + X^2 = Z^2. With Z = 1
                                // and X/R = 10, X = 1 / sqrt(1.01), about 0.9950. An X/R of 0
                                // makes 1/0 Infinity in double arithmetic, so X becomes 0 and R
                                // equals Z.
                                this.seq["XLINZ"] = base.PsseConnection.formatNumber(zeroImpedance / Math.Sqrt(1.0 + (1.0 / Math.Pow(base.PsseConnection.ToDouble(reactor.XRZero), 2.0)))).PadLeft(10) + ",";
                            }
                            else if (field == "BCHZ")
                            {
                                // BCHZ is fixed at zero for every reactor.
                                this.seq["BCHZ"] = "  0.0,";
                            }
                            else if (field == "GI")
                            {
                                this.seq["GI"] = "  0.0,";
                            }
                            else if (field == "BI")
                            {
                                this.seq["BI"] = "  0.0,";
                            }
                            else if (field == "GJ")
                            {
                                this.seq["GJ"] = "  0.0,";
                            }
                            else if (field == "BJ")
                            {
                                this.seq["BJ"] = "  0.0";
                            }
                        }
                    }
                    string record = "";
                    foreach (string fieldText in this.seq.Values)
                    {
                        record = record + fieldText;
                    }
                    list.Add(record);
                }
            }
            // Impedances use two bases: their own, from KVbase and MVAbase, and the system base,
            // from the bus kV.
            foreach (Impedance impedance in base.PDE.LayOut.ImpedanceList)
            {
                if (base.Branches.ContainsKey(impedance.IID))
                {
                    Dictionary<string, string> branch = base.Branches[impedance.IID];
                    double busKV = 0.0;
                    string key = branch["I"].Replace(',', ' ').Trim();
                    if (busKVs.ContainsKey(key))
                    {
                        busKV = busKVs[key];
                    }
                    // ownBaseImpedance is the element's own base impedance, kVbase squared over MVAbase. An
                    // MVAbase of 0 gives Infinity.
                    double ownBaseImpedance = Math.Pow(base.PsseConnection.ToDouble(impedance.KVbase), 2.0) / base.PsseConnection.ToDouble(impedance.MVAbase);
                    // Same kV squared over 100 form as for cables and lines. It is 0 when the bus
                    // is not in busKVs.
                    double systemBaseImpedance = Math.Pow(busKV, 2.0) / 100.0;
                    foreach (string field in fieldNames)
                    {
                        if (field != null)
                        {
                            if (!(field == "I"))
                            {
                                if (field == "J")
                                {
                                    this.seq["J"] = branch["J"];
                                }
                                else if (field == "ICKT")
                                {
                                    this.seq["ICKT"] = branch["CKT"];
                                }
                                else if (field == "RLINZ")
                                {
                                    // Example for UnitSystem 0: RZero 5, KVbase 13.8 and MVAbase
                                    // 10 give ownBaseImpedance 19.044. With a 13.8 kV bus, 5 x
                                    // 19.044 / 190.44 = 0.5. UnitSystem 1 divides RZero directly
                                    // by systemBaseImpedance.
                                    if (base.PsseConnection.ToDouble(impedance.UnitSystem) == 0.0)
                                    {
                                        // Converts from the element's own base to the system base,
                                        // dividing by systemBaseImpedance * 100, which is bus kV squared.
                                        this.seq["RLINZ"] = base.PsseConnection.formatNumber((base.PsseConnection.ToDouble(impedance.RZero) * ownBaseImpedance) / (systemBaseImpedance * 100.0)).PadLeft(10) + ",";
                                    }
                                    else if (base.PsseConnection.ToDouble(impedance.UnitSystem) == 1.0)
                                    {
                                        this.seq["RLINZ"] = base.PsseConnection.formatNumber(base.PsseConnection.ToDouble(impedance.RZero) / systemBaseImpedance).PadLeft(10) + ",";
                                    }
                                }
                                else if (field == "XLINZ")
                                {
                                    if (base.PsseConnection.ToDouble(impedance.UnitSystem) == 0.0)
                                    {
                                        // XZero follows the same conversion as RZero.
                                        this.seq["XLINZ"] = base.PsseConnection.formatNumber((base.PsseConnection.ToDouble(impedance.XZero) * ownBaseImpedance) / (systemBaseImpedance * 100.0)).PadLeft(10) + ",";
                                    }
                                    else if (base.PsseConnection.ToDouble(impedance.UnitSystem) == 1.0)
                                    {
                                        this.seq["XLINZ"] = base.PsseConnection.formatNumber(base.PsseConnection.ToDouble(impedance.XZero) / systemBaseImpedance).PadLeft(10) + ",";
                                    }
                                }
                                else if (field == "BCHZ")
                                {
                                    // The admittance conversion inverts the impedance ratio: YZero
                                    // times systemBaseImpedance over ownBaseImpedance x 100. With
                                    // the bases above and YZero 2, 2 x 1.9044 / 1904.4 = 0.002.
                                    // UnitSystem 1 multiplies by systemBaseImpedance only.
                                    if (base.PsseConnection.ToDouble(impedance.UnitSystem) == 0.0)
                                    {
                                        this.seq["BCHZ"] = base.PsseConnection.formatNumber((base.PsseConnection.ToDouble(impedance.YZero) * systemBaseImpedance) / (ownBaseImpedance * 100.0)).PadLeft(10) + ",";
                                    }
                                    else if (base.PsseConnection.ToDouble(impedance.UnitSystem) == 1.0)
                                    {
                                        this.seq["BCHZ"] = base.PsseConnection.formatNumber(base.PsseConnection.ToDouble(impedance.YZero) * systemBaseImpedance).PadLeft(10) + ",";
                                    }
                                }
                                else if (field == "GI")
                                {
                                    this.seq["GI"] = "  0.0,";
                                }
                                else if (field == "BI")
                                {
                                    this.seq["BI"] = "  0.0,";
                                }
                                else if (field == "GJ")
                                {
                                    this.seq["GJ"] = "  0.0,";
                                }
                                else if (field == "BJ")
                                {
                                    this.seq["BJ"] = "  0.0";
                                }
                                continue;
                            }
                            this.seq["I"] = branch["I"];
                            continue;
                        }
                    }
                    string record = "";
                    foreach (string fieldText in this.seq.Values)
                    {
                        record = record + fieldText;
                    }
                    list.Add(record);
                }
            }
            return list;
        }
    }
}
