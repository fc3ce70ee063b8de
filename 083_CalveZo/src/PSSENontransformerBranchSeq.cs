namespace CalveZo
{
    using TalviRix;
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Builds the zero-sequence records for non-transformer branches; each record is one line of
    /// text made of the fields in seq, taken in insertion order.
    /// </summary>
    internal class PSSENontransformerBranchSeq : PSSENontransformerBranchRaw
    {
        /// <summary>
        /// Key order here fixes the order of fields in every output record. Only BJ carries no
        /// trailing comma, so it must stay last. The values are overwritten for each element, and
        /// nothing clears them between elements.
        /// </summary>
        private Dictionary<string, string> seq = new Dictionary<string, string>() { 
            { "I", "" }, { "J", "" }, { "ICKT", "" }, { "RLINZ", "" }, { "XLINZ", "" }, { "BCHZ", "" }, { "GI", "" }, { "BI", "" }, { "GJ", "" }, { "BJ", "" }
         };

        public PSSENontransformerBranchSeq(PDE pde, int psseVersion, PSSEConnection PsseConnection) : base(pde, psseVersion, PsseConnection)
        {
        }

        /// <summary>
        /// Emits cables, then lines, then reactors, then impedances. An element is written only
        /// when base.Branches holds an entry for its IID, and that entry must have "I", "J" and
        /// "CKT" keys or the indexer throws.
        /// </summary>
        public List<string> PSSENontransformerBranchListSeq()
        {
            List<string> list = new List<string>();
            List<string> list2 = new List<string>();
            foreach (string str3 in this.seq.Keys)
            {
                list2.Add(str3);
            }
            // Maps each bus IID string to its kV. A duplicate IID keeps the first value, so the
            // lookups below get the first bus's kV.
            Dictionary<string, double> dictionary = new Dictionary<string, double>();
            foreach (Bus bus in base.PDE.LayOut.BusList)
            {
                if (!dictionary.ContainsKey(bus.IID.ToString()))
                {
                    dictionary.Add(bus.IID.ToString(), base.PsseConnection.GetKVforBus(bus.IID.ToString()));
                }
            }
            foreach (Cable cable in base.PDE.LayOut.CableList)
            {
                if (base.Branches.ContainsKey(cable.IID))
                {
                    Dictionary<string, string> dictionary2 = base.Branches[cable.IID];
                    double num = 0.0;
                    double num2 = 0.0;
                    double num3 = 0.0;
                    double num4 = 0.0;
                    foreach (string str2 in list2)
                    {
                        string str = str2;
                        if (str != null)
                        {
                            if (!(str == "I"))
                            {
                                if (str == "J")
                                {
                                    this.seq["J"] = dictionary2["J"];
                                }
                                else if (str == "ICKT")
                                {
                                    this.seq["ICKT"] = dictionary2["CKT"];
                                }
                                else if (str == "RLINZ")
                                {
                                    // Drops the last character of the trimmed "I" field so it
                                    // matches a bus key, for example "12," becomes "12". If the
                                    // field is empty, Substring throws.
                                    string key = dictionary2["I"].Trim();
                                    key = key.Substring(0, key.Length - 1);
                                    if (dictionary.ContainsKey(key))
                                    {
                                        // When the bus is not found, num3 keeps its 0.0 start
                                        // value, so num4 becomes 0 and the divisions by num4 below
                                        // yield Infinity or NaN.
                                        num3 = dictionary[key];
                                    }
                                    // Base impedance in ohms on a 100 MVA base is kV squared over
                                    // 100. For example, 13.8 kV gives 190.44 / 100 = 1.9044.
                                    num4 = Math.Pow((double) num3, 2.0) / 100.0;
                                    double num5 = 0.0;
                                    // An unparsable length is treated as 0, which makes num / num2
                                    // zero and gives a zero impedance.
                                    if (!double.TryParse(cable.LengthValue, out num5))
                                    {
                                        num5 = 0.0;
                                    }
                                    // Converts the length to feet. Code "1" is treated as miles (1
                                    // mi = 5280 ft) and "2" as metres (1 m = 1/0.3048 ft); any
                                    // other code is taken as already in feet.
                                    if (cable.CableLengthUnit.Trim().Equals("1"))
                                    {
                                        num = num5 * 5280.0;
                                    }
                                    else if (cable.CableLengthUnit.Trim().Equals("2"))
                                    {
                                        num = num5 / 0.3048;
                                    }
                                    else if (cable.CableLengthUnit.Trim().Equals("3"))
                                    {
                                        num = num5 / 0.0003048;
                                    }
                                    else
                                    {
                                        num = num5;
                                    }
                                    // Uses the same unit codes for the per-length basis, so num /
                                    // num2 is the number of basis lengths. For example, 1000 ft at
                                    // ohms per 1000 ft gives 1.
                                    if (cable.OhmsPerLengthUnit.Trim().Equals("1"))
                                    {
                                        num2 = base.PsseConnection.ToDouble(cable.OhmsPerLengthValue) * 5280.0;
                                    }
                                    else if (cable.OhmsPerLengthUnit.Trim().Equals("2"))
                                    {
                                        num2 = base.PsseConnection.ToDouble(cable.OhmsPerLengthValue) / 0.3048;
                                    }
                                    else if (cable.OhmsPerLengthUnit.Trim().Equals("3"))
                                    {
                                        num2 = base.PsseConnection.ToDouble(cable.OhmsPerLengthValue) / 0.0003048;
                                    }
                                    else
                                    {
                                        num2 = base.PsseConnection.ToDouble(cable.OhmsPerLengthValue);
                                    }
                                    // When ImpedanceUnits is "0", the per-length value is scaled
                                    // by length before conversion to per unit; when it is "1", the
                                    // value is divided straight by the base. If ImpedanceUnits or
                                    // ZeroOpt is any other code, RLINZ keeps the previous
                                    // element's value.
                                    if (cable.ImpedanceUnits.Trim().Equals("0"))
                                    {
                                        // ZeroOpt "0" reads the library zero-sequence value, and
                                        // "1" reads the element's own value.
                                        if (cable.ZeroOpt.Trim().Equals("0"))
                                        {
                                            this.seq["RLINZ"] = base.PsseConnection.formatNumber((double) ((base.PsseConnection.ToDouble(cable.RLibZeroValue) * (num / num2)) / num4)).PadLeft(10) + ",";
                                        }
                                        else if (cable.ZeroOpt.Trim().Equals("1"))
                                        {
                                            this.seq["RLINZ"] = base.PsseConnection.formatNumber((double) ((base.PsseConnection.ToDouble(cable.RZeroValue) * (num / num2)) / num4)).PadLeft(10) + ",";
                                        }
                                    }
                                    else if (cable.ImpedanceUnits.Trim().Equals("1"))
                                    {
                                        if (cable.ZeroOpt.Trim().Equals("0"))
                                        {
                                            this.seq["RLINZ"] = base.PsseConnection.formatNumber(base.PsseConnection.ToDouble(cable.RLibZeroValue) / num4).PadLeft(10) + ",";
                                        }
                                        else if (cable.ZeroOpt.Trim().Equals("1"))
                                        {
                                            this.seq["RLINZ"] = base.PsseConnection.formatNumber(base.PsseConnection.ToDouble(cable.RZeroValue) / num4).PadLeft(10) + ",";
                                        }
                                    }
                                }
                                else if (str == "XLINZ")
                                {
                                    // Relies on num, num2 and num4 having been set in the RLINZ
                                    // step. This only holds because RLINZ comes before XLINZ and
                                    // BCHZ in seq.
                                    if (cable.ImpedanceUnits.Trim().Equals("0"))
                                    {
                                        if (cable.ZeroOpt.Trim().Equals("0"))
                                        {
                                            this.seq["XLINZ"] = base.PsseConnection.formatNumber((double) ((base.PsseConnection.ToDouble(cable.XLibZeroValue) * (num / num2)) / num4)).PadLeft(10) + ",";
                                        }
                                        else if (cable.ZeroOpt.Trim().Equals("1"))
                                        {
                                            this.seq["XLINZ"] = base.PsseConnection.formatNumber((double) ((base.PsseConnection.ToDouble(cable.XZeroValue) * (num / num2)) / num4)).PadLeft(10) + ",";
                                        }
                                    }
                                    else if (cable.ImpedanceUnits.Trim().Equals("1"))
                                    {
                                        if (cable.ZeroOpt.Trim().Equals("0"))
                                        {
                                            this.seq["XLINZ"] = base.PsseConnection.formatNumber(base.PsseConnection.ToDouble(cable.XLibZeroValue) / num4).PadLeft(10) + ",";
                                        }
                                        else if (cable.ZeroOpt.Trim().Equals("1"))
                                        {
                                            this.seq["XLINZ"] = base.PsseConnection.formatNumber(base.PsseConnection.ToDouble(cable.XZeroValue) / num4).PadLeft(10) + ",";
                                        }
                                    }
                                }
                                else if (str == "BCHZ")
                                {
                                    if (base.PsseConnection.ToDouble(cable.ImpedanceUnits) == 0.0)
                                    {
                                        if (base.PsseConnection.ToDouble(cable.ZeroOpt) == 0.0)
                                        {
                                            // Admittance is multiplied by the base impedance to
                                            // get per unit, where impedance is divided by it.
                                            this.seq["BCHZ"] = base.PsseConnection.formatNumber((double) ((base.PsseConnection.ToDouble(cable.YLibZeroValue) * (num / num2)) * num4)).PadLeft(10) + ",";
                                        }
                                        else if (base.PsseConnection.ToDouble(cable.ZeroOpt) == 1.0)
                                        {
                                            this.seq["BCHZ"] = base.PsseConnection.formatNumber((double) ((base.PsseConnection.ToDouble(cable.YZeroValue) * (num / num2)) * num4)).PadLeft(10) + ",";
                                        }
                                    }
                                    else if (base.PsseConnection.ToDouble(cable.ImpedanceUnits) == 1.0)
                                    {
                                        if (base.PsseConnection.ToDouble(cable.ZeroOpt) == 0.0)
                                        {
                                            this.seq["BCHZ"] = base.PsseConnection.formatNumber((double) (base.PsseConnection.ToDouble(cable.YLibZeroValue) * num4)).PadLeft(10) + ",";
                                        }
                                        else if (base.PsseConnection.ToDouble(cable.ZeroOpt) == 1.0)
                                        {
                                            this.seq["BCHZ"] = base.PsseConnection.formatNumber((double) (base.PsseConnection.ToDouble(cable.YZeroValue) * num4)).PadLeft(10) + ",";
                                        }
                                    }
                                }
                                else if (str == "GI")
                                {
                                    // The end shunt admittances GI, BI, GJ and BJ are always
                                    // written as zero.
                                    this.seq["GI"] = "  0.0,";
                                }
                                else if (str == "BI")
                                {
                                    this.seq["BI"] = "  0.0,";
                                }
                                else if (str == "GJ")
                                {
                                    this.seq["GJ"] = "  0.0,";
                                }
                                else if (str == "BJ")
                                {
                                    this.seq["BJ"] = "  0.0";
                                }
                                continue;
                            }
                            // Copies the "I" field as it stands, including any trailing separator
                            // it already has.
                            this.seq["I"] = dictionary2["I"];
                            continue;
                        }
                    }
                    string str4 = "";
                    foreach (string str5 in this.seq.Values)
                    {
                        str4 = str4 + str5;
                    }
                    list.Add(str4);
                }
            }
            // Transmission lines follow the same steps as cables but read different fields. A
            // failed parse leaves 0 for the length and per-length values.
            foreach (TransmissionLine line in base.PDE.LayOut.TransLineList)
            {
                if (base.Branches.ContainsKey(line.IID))
                {
                    Dictionary<string, string> dictionary3 = base.Branches[line.IID];
                    double num6 = 0.0;
                    double num7 = 0.0;
                    double num8 = 0.0;
                    double num9 = 0.0;
                    foreach (string str7 in list2)
                    {
                        string str6 = str7;
                        if (str6 != null)
                        {
                            if (!(str6 == "I"))
                            {
                                if (str6 == "J")
                                {
                                    this.seq["J"] = dictionary3["J"];
                                }
                                else if (str6 == "ICKT")
                                {
                                    this.seq["ICKT"] = dictionary3["CKT"];
                                }
                                else if (str6 == "RLINZ")
                                {
                                    // Bus key is found by the same last-character strip as for
                                    // cables, and an empty field throws the same way.
                                    string str8 = dictionary3["I"].Trim();
                                    str8 = str8.Substring(0, str8.Length - 1);
                                    if (dictionary.ContainsKey(str8))
                                    {
                                        num8 = dictionary[str8];
                                    }
                                    num9 = Math.Pow((double) num8, 2.0) / 100.0;
                                    // If parsing fails, num12 is 0. It is reused below for
                                    // PerLength, and a per-length value of 0 makes num6 / num7
                                    // divide by zero.
                                    double.TryParse(line.Length, out double num12);
                                    if (line.LengthUnit.Trim().Equals("1"))
                                    {
                                        num6 = num12 * 5280.0;
                                    }
                                    else if (line.LengthUnit.Trim().Equals("2"))
                                    {
                                        num6 = num12 / 0.3048;
                                    }
                                    else if (line.LengthUnit.Trim().Equals("3"))
                                    {
                                        num6 = num12 / 0.0003048;
                                    }
                                    else
                                    {
                                        num6 = num12;
                                    }
                                    double.TryParse(line.PerLength, out num12);
                                    if (line.PerLengthUnit.Trim().Equals("1"))
                                    {
                                        num7 = num12 * 5280.0;
                                    }
                                    else if (line.PerLengthUnit.Trim().Equals("2"))
                                    {
                                        num7 = num12 / 0.3048;
                                    }
                                    else if (line.PerLengthUnit.Trim().Equals("3"))
                                    {
                                        num7 = num12 / 0.0003048;
                                    }
                                    else
                                    {
                                        num7 = num12;
                                    }
                                    // UnitSystem 0 means per-length values scaled by length; 1
                                    // means absolute ohms. Any other code leaves the previous
                                    // element's value.
                                    if (base.PsseConnection.ToDouble(line.UnitSystem) == 0.0)
                                    {
                                        this.seq["RLINZ"] = base.PsseConnection.formatNumber((double) ((base.PsseConnection.ToDouble(line.RZero) * (num6 / num7)) / num9)).PadLeft(10) + ",";
                                    }
                                    else if (base.PsseConnection.ToDouble(line.UnitSystem) == 1.0)
                                    {
                                        this.seq["RLINZ"] = base.PsseConnection.formatNumber(base.PsseConnection.ToDouble(line.RZero) / num9).PadLeft(10) + ",";
                                    }
                                }
                                else if (str6 == "XLINZ")
                                {
                                    if (base.PsseConnection.ToDouble(line.UnitSystem) == 0.0)
                                    {
                                        this.seq["XLINZ"] = base.PsseConnection.formatNumber((double) ((base.PsseConnection.ToDouble(line.XZero) * (num6 / num7)) / num9)).PadLeft(10) + ",";
                                    }
                                    else if (base.PsseConnection.ToDouble(line.UnitSystem) == 1.0)
                                    {
                                        this.seq["XLINZ"] = base.PsseConnection.formatNumber(base.PsseConnection.ToDouble(line.XZero) / num9).PadLeft(10) + ",";
                                    }
                                }
                                else if (str6 == "BCHZ")
                                {
                                    if (base.PsseConnection.ToDouble(line.UnitSystem) == 0.0)
                                    {
                                        // Divides by 1e6, so YZero is taken here as micro-siemens,
                                        // unlike the cable admittance.
                                        this.seq["BCHZ"] = base.PsseConnection.formatNumber((double) (((base.PsseConnection.ToDouble(line.YZero) * (num6 / num7)) * num9) / 1000000.0)).PadLeft(10) + ",";
                                    }
                                    else if (base.PsseConnection.ToDouble(line.UnitSystem) == 1.0)
                                    {
                                        this.seq["BCHZ"] = base.PsseConnection.formatNumber((double) ((base.PsseConnection.ToDouble(line.YZero) * num9) / 1000000.0)).PadLeft(10) + ",";
                                    }
                                }
                                else if (str6 == "GI")
                                {
                                    this.seq["GI"] = "  0.0,";
                                }
                                else if (str6 == "BI")
                                {
                                    this.seq["BI"] = "  0.0,";
                                }
                                else if (str6 == "GJ")
                                {
                                    this.seq["GJ"] = "  0.0,";
                                }
                                else if (str6 == "BJ")
                                {
                                    this.seq["BJ"] = "  0.0";
                                }
                                continue;
                            }
                            this.seq["I"] = dictionary3["I"];
                            continue;
                        }
                    }
                    string str9 = "";
                    foreach (string str10 in this.seq.Values)
                    {
                        str9 = str9 + str10;
                    }
                    list.Add(str9);
                }
            }
            // Reactors use their own kV rather than the bus kV. An unparsable kV gives 0 and a
            // division by zero.
            foreach (Reactor reactor in base.PDE.LayOut.ReactorList)
            {
                if (base.Branches.ContainsKey(reactor.IID))
                {
                    Dictionary<string, string> dictionary4 = base.Branches[reactor.IID];
                    double num13 = 0.0;
                    double.TryParse(reactor.KV, out num13);
                    double num14 = (double) (Math.Pow(num13, 2.0) / 100.0);
                    // num15 is the zero-sequence impedance magnitude in per unit.
                    double num15 = base.PsseConnection.ToDouble(reactor.ZZero) / num14;
                    foreach (string str11 in list2)
                    {
                        string str = str11;
                        if (str != null)
                        {
                            if (str == "I")
                            {
                                this.seq["I"] = dictionary4["I"];
                            }
                            else if (str == "J")
                            {
                                this.seq["J"] = dictionary4["J"];
                            }
                            else if (str == "ICKT")
                            {
                                this.seq["ICKT"] = dictionary4["CKT"];
                            }
                            else if (str == "RLINZ")
                            {
                                // Splits |Z| into R and X using the X/R ratio k: R = |Z| / sqrt(1
                                // + k^2) and X = |Z| / sqrt(1 + 1/k^2). For example, with |Z| = 1
                                // and k = 1, R = X = 0.7071. When k = 0, X comes out as 0 and R as
                                // |Z|.
                                this.seq["RLINZ"] = base.PsseConnection.formatNumber(num15 / Math.Sqrt(1.0 + Math.Pow(base.PsseConnection.ToDouble(reactor.XRZero), 2.0))).PadLeft(10) + ",";
                            }
                            else if (str == "XLINZ")
                            {
                                this.seq["XLINZ"] = base.PsseConnection.formatNumber(num15 / Math.Sqrt(1.0 + (1.0 / Math.Pow(base.PsseConnection.ToDouble(reactor.XRZero), 2.0)))).PadLeft(10) + ",";
                            }
                            else if (str == "BCHZ")
                            {
                                this.seq["BCHZ"] = "  0.0,";
                            }
                            else if (str == "GI")
                            {
                                this.seq["GI"] = "  0.0,";
                            }
                            else if (str == "BI")
                            {
                                this.seq["BI"] = "  0.0,";
                            }
                            else if (str == "GJ")
                            {
                                this.seq["GJ"] = "  0.0,";
                            }
                            else if (str == "BJ")
                            {
                                this.seq["BJ"] = "  0.0";
                            }
                        }
                    }
                    string str12 = "";
                    foreach (string str13 in this.seq.Values)
                    {
                        str12 = str12 + str13;
                    }
                    list.Add(str12);
                }
            }
            // Unlike the other branch types, the bus key is found by replacing commas with spaces
            // and trimming.
            foreach (Impedance impedance in base.PDE.LayOut.ImpedanceList)
            {
                if (base.Branches.ContainsKey(impedance.IID))
                {
                    Dictionary<string, string> dictionary5 = base.Branches[impedance.IID];
                    double num16 = 0.0;
                    string key = dictionary5["I"].Replace(',', ' ').Trim();
                    if (dictionary.ContainsKey(key))
                    {
                        num16 = dictionary[key];
                    }
                    // num17 is the element's own base impedance, kVbase squared over MVAbase. An
                    // MVAbase of 0 gives Infinity.
                    double num17 = Math.Pow(base.PsseConnection.ToDouble(impedance.KVbase), 2.0) / base.PsseConnection.ToDouble(impedance.MVAbase);
                    double num18 = Math.Pow((double) num16, 2.0) / 100.0;
                    foreach (string str15 in list2)
                    {
                        string str = str15;
                        if (str != null)
                        {
                            if (!(str == "I"))
                            {
                                if (str == "J")
                                {
                                    this.seq["J"] = dictionary5["J"];
                                }
                                else if (str == "ICKT")
                                {
                                    this.seq["ICKT"] = dictionary5["CKT"];
                                }
                                else if (str == "RLINZ")
                                {
                                    if (base.PsseConnection.ToDouble(impedance.UnitSystem) == 0.0)
                                    {
                                        // Converts from the element's own base to the system base,
                                        // dividing by num18 * 100, which is bus kV squared.
                                        this.seq["RLINZ"] = base.PsseConnection.formatNumber((double) ((base.PsseConnection.ToDouble(impedance.RZero) * num17) / (num18 * 100.0))).PadLeft(10) + ",";
                                    }
                                    else if (base.PsseConnection.ToDouble(impedance.UnitSystem) == 1.0)
                                    {
                                        this.seq["RLINZ"] = base.PsseConnection.formatNumber(base.PsseConnection.ToDouble(impedance.RZero) / num18).PadLeft(10) + ",";
                                    }
                                }
                                else if (str == "XLINZ")
                                {
                                    if (base.PsseConnection.ToDouble(impedance.UnitSystem) == 0.0)
                                    {
                                        this.seq["XLINZ"] = base.PsseConnection.formatNumber((double) ((base.PsseConnection.ToDouble(impedance.XZero) * num17) / (num18 * 100.0))).PadLeft(10) + ",";
                                    }
                                    else if (base.PsseConnection.ToDouble(impedance.UnitSystem) == 1.0)
                                    {
                                        this.seq["XLINZ"] = base.PsseConnection.formatNumber(base.PsseConnection.ToDouble(impedance.XZero) / num18).PadLeft(10) + ",";
                                    }
                                }
                                else if (str == "BCHZ")
                                {
                                    if (base.PsseConnection.ToDouble(impedance.UnitSystem) == 0.0)
                                    {
                                        // Admittance converts in the inverse direction,
                                        // multiplying by the system base and dividing by the
                                        // element's own base.
                                        this.seq["BCHZ"] = base.PsseConnection.formatNumber((double) ((base.PsseConnection.ToDouble(impedance.YZero) * num18) / (num17 * 100.0))).PadLeft(10) + ",";
                                    }
                                    else if (base.PsseConnection.ToDouble(impedance.UnitSystem) == 1.0)
                                    {
                                        this.seq["BCHZ"] = base.PsseConnection.formatNumber(base.PsseConnection.ToDouble(impedance.YZero) * num18).PadLeft(10) + ",";
                                    }
                                }
                                else if (str == "GI")
                                {
                                    this.seq["GI"] = "  0.0,";
                                }
                                else if (str == "BI")
                                {
                                    this.seq["BI"] = "  0.0,";
                                }
                                else if (str == "GJ")
                                {
                                    this.seq["GJ"] = "  0.0,";
                                }
                                else if (str == "BJ")
                                {
                                    this.seq["BJ"] = "  0.0";
                                }
                                continue;
                            }
                            this.seq["I"] = dictionary5["I"];
                            continue;
                        }
                    }
                    string str16 = "";
                    foreach (string str17 in this.seq.Values)
                    {
                        str16 = str16 + str17;
                    }
                    list.Add(str16);
                }
            }
            return list;
        }
    }
}
