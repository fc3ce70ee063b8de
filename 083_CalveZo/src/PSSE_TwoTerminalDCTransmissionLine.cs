/*
 * Builds the two-terminal DC line records for a PSSE raw export from the HVDC links in the PDE
 * layout. The base class only carries the PDE and a format version. The derived class uses that
 * version, at construction, to pick one of two column lists (30 or 32) and builds a name-keyed
 * dictionary from it. PSSETwoTerminalDCTransmissionLineList then fills that dictionary once per
 * connected link and joins its values into three text lines per link. The PSSEConnection passed in
 * supplies the bus lookup, generated names, number conversion and formatting, and the shared log.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TalviRix;

namespace CalveZo
{
    class PSSETwoTerminalDCTransmissionLine
    {
        /// <summary>
        /// Read only by initializeDictionary during construction. Any value other than 30 or 32
        /// leaves the column dictionary empty.
        /// </summary>
        private int psseVersion;
        private PDE pde;
        public PSSETwoTerminalDCTransmissionLine(PDE pde, int psseVersion)
        {
            this.pde = pde;
            this.psseVersion = psseVersion;
        }

        public int PSSEVer
        {
            get { return psseVersion; }
            // Changing the version after construction does not rebuild the derived class's column
            // dictionary, so the columns stay those of the version passed to the constructor.
            set { psseVersion = value; }
        }

        public PDE PDE
        {
            get { return pde; }
            set { pde = value; }
        }
    }

    class PSSETwoTerminalDCTransmissionLineRaw : PSSETwoTerminalDCTransmissionLine
    {
        private PSSEConnection psseConnection;
        /// <summary>
        /// Column order for version 32. The NEWLINE and NEWLINE2 entries mark where an output line
        /// ends, so each record spans three lines. A name's position in this list sets where its
        /// value lands in the line.
        /// </summary>
        private readonly List<String> PSSE32 = new List<String>
                                         {
                                             "NAME",
                                             "MDC",
                                             "RDC",
                                             "SETVL",
                                             "VSCHD",
                                             "VCMOD",
                                             "RCOMP",
                                             "DELTI",
                                             "METER",
                                             "DCVMIN",
                                             "CCCITMX",
                                             "CCCACC",
                                             "NEWLINE",
                                             "IPR",
                                             "NBR",
                                             "ANMXR",
                                             "ANMNR",
                                             "RCR",
                                             "XCR",
                                             "EBASR",
                                             "TRR",
                                             "TAPR",
                                             "TMXR",
                                             "TMNR",
                                             "STPR",
                                             "ICR",
                                             "IFR",
                                             "ITR",
                                             "IDR",
                                             "XCAPR",
                                             "NEWLINE2",
                                             "IPI",
                                             "NBI",
                                             "ANMXI",
                                             "ANMNI",
                                             "RCI",
                                             "XCI",
                                             "EBASI",
                                             "TRI",
                                             "TAPI",
                                             "TMXI",
                                             "TMNI",
                                             "STPI",
                                             "ICI",
                                             "IFI",
                                             "ITI",
                                             "IDI",
                                             "XCAPI"
                                         };

        private readonly List<String> PSSE30 = new List<String>
                                         {
                                             "I",
                                             "MDC",
                                             "RDC",
                                             "SETVL",
                                             "VSCHD",
                                             "VCMOD",
                                             "RCOMP",
                                             "DELTI",
                                             "METER",
                                             "DCVMIN",
                                             "CCCITMX",
                                             "CCCACC",
                                             "NEWLINE",
                                             "IPR",
                                             "NBR",
                                             "ALFMX",
                                             "ALFMN",
                                             "RCR",
                                             "XCR",
                                             "EBASR",
                                             "TRR",
                                             "TAPR",
                                             "TMXR",
                                             "TMNR",
                                             "STPR",
                                             "ICR",
                                             "IFR",
                                             "ITR",
                                             "IDR",
                                             "XCAPR",
                                             "NEWLINE2",
                                             "IPI",
                                             "NBI",
                                             "GAMMX",
                                             "GAMMN",
                                             "RCI",
                                             "XCI",
                                             "EBASI",
                                             "TRI",
                                             "TAPI",
                                             "TMXI",
                                             "TMNI",
                                             "STPI",
                                             "ICI",
                                             "IFI",
                                             "ITI",
                                             "IDI",
                                             "XCAPI"
                                         };

        /// <summary>
        /// One slot per column, reused for every link. Each record overwrites the values left by
        /// the previous link, so the keys stay fixed and only the values change.
        /// </summary>
        private Dictionary<String, String> psse = new Dictionary<String, String>();

        public PSSETwoTerminalDCTransmissionLineRaw(PDE pde, int v, PSSEConnection psseConnection)
            : base(pde, v)
        {
            // Runs once per instance. A second call to initializeDictionary would throw, because
            // Dictionary.Add rejects a key that is already present.
            initializeDictionary();
            this.psseConnection = psseConnection;
        }

        /// <summary>
        /// Initializes the dictionary
        /// </summary>
        public void initializeDictionary()
        {
            // Only versions 32 and 30 are handled. For any other version the dictionary stays
            // empty, and each connected link then contributes a single empty string to the output.
            if (PSSEVer == 32)
            {
                foreach (string s in PSSE32)
                {
                    // Null placeholders. Every one is overwritten before output, because the
                    // switch in PSSETwoTerminalDCTransmissionLineList has a case for every name in
                    // both lists.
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
        /// Returns three strings per connected HVDC link, in link-list order. A link whose bus
        /// lookup does not give exactly two buses is logged and produces no lines.
        /// </summary>
        public List<String> PSSETwoTerminalDCTransmissionLineList()
        {
            List<String> dclines = new List<String>();
            List<String> keys = new List<String>();
            string from, to;
            string line;

            // The keys are copied first so that the loop writing through psse's indexer never
            // enumerates the dictionary it is changing.
            foreach (String s in psse.Keys)
            {
                keys.Add(s);
            }
            int n = 1;
            foreach (HVDCLink dc in PDE.LayOut.HVDC_LinkList)
            {
                from = "";
                to = "";
                // The result is a set, so duplicates collapse. The link is exported only when
                // exactly two distinct bus strings come back.
                HashSet<string> buses = psseConnection.fromBus(dc.IID.ToString(), 2);

                if (buses.Count != 2)
                {
                    psseConnection.Log.Add(string.Format("Disconnected Element - Etap High Voltage DC Link with ID: '{0}'", dc.ID));
                }
                else
                {
                    if (buses.Count == 2)
                    {
                        // The first bus in the set's enumeration goes to IPR and the second to
                        // IPI, so set order decides which bus is written at which end.
                        from = buses.ElementAt(0);
                        to = buses.ElementAt(1);
                    }
                    
                    foreach (string s in keys)
                    {
                        switch (s)
                        {
                            case "NAME":
                                // Version 32 identifies the line by a name generated from the link
                                // ID; version 30 uses the counter instead (case I).
                                psse["NAME"] = psseConnection.GenerateID(dc.ID) + ",";
                                break;

                            case "I":
                                // Six-character right-aligned field, then a comma: n = 1 gives "
                                // 1,".
                                psse["I"] = n.ToString().PadLeft(6) + ",";
                                break;

                            case "MDC":
                                // Case-insensitive match against "true": "True" or "TRUE" gives "
                                // 1,", and any other text gives " 0,".
                                psse["MDC"] = dc.InService.ToLower().Equals(true.ToString().ToLower()) ? " 1," : " 0,";
                                break;

                            case "RDC":
                                psse["RDC"] = psseConnection.formatNumber(psseConnection.ToDouble(dc.DCResistance)).PadLeft(9) + ",";
                                break;

                            case "SETVL":
                                psse["SETVL"] = psseConnection.formatNumber(psseConnection.ToDouble(dc.Pdc)).PadLeft(9) + ",";
                                break;

                            case "VSCHD":
                                psse["VSCHD"] = psseConnection.formatNumber(psseConnection.ToDouble(dc.Vdc)).PadLeft(9) + ",";
                                break;

                            case "VCMOD":
                                // Fixed constants. "0.0," padded to five characters gives " 0.0,",
                                // keeping the column width of the numeric fields.
                                psse["VCMOD"] = "0.0,".PadLeft(5);
                                break;

                            case "RCOMP":
                                psse["RCOMP"] = "0.0,".PadLeft(5);
                                break;

                            case "DELTI":
                                psse["DELTI"] = "0.0,".PadLeft(5);
                                break;

                            case "METER":
                                psse["METER"] = "'I',".PadLeft(5);
                                break;

                            case "DCVMIN":
                                psse["DCVMIN"] = "0.0,".PadLeft(5);
                                break;

                            case "CCCITMX":
                                psse["CCCITMX"] = "20,".PadLeft(4);
                                break;

                            case "CCCACC":
                                // No trailing comma, because CCCACC is the last field before the
                                // NEWLINE marker and so ends the first line.
                                psse["CCCACC"] = "1.0".PadLeft(4);
                                break;

                            case "IPR":
                                psse["IPR"] = from.PadLeft(6) + ",";
                                break;

                            case "NBR":
                                // The same bridge count is written for both ends (NBI uses the
                                // same expression).
                                psse["NBR"] = Convert.ToInt32(dc.NumOfBridges).ToString().PadLeft(8) + ",";
                                break;

                            case "ALFMX":
                                psse["ALFMX"] = psseConnection.formatNumber(psseConnection.ToDouble(dc.MaxAlpha)).PadLeft(8) + ",";
                                break;

                            case "ALFMN":
                                psse["ALFMN"] = psseConnection.formatNumber(psseConnection.ToDouble(dc.MinAlpha)).PadLeft(8) + ",";
                                break;

                            case "ANMXR":
                                // These version 32 columns take the same MaxAlpha/MinAlpha values
                                // as the version 30 ALFMX/ALFMN columns.
                                psse["ANMXR"] = psseConnection.formatNumber(psseConnection.ToDouble(dc.MaxAlpha)).PadLeft(8) + ",";
                                break;

                            case "ANMNR":
                                psse["ANMNR"] = psseConnection.formatNumber(psseConnection.ToDouble(dc.MinAlpha)).PadLeft(8) + ",";
                                break;

                            case "RCR":
                                psse["RCR"] = "0.0,".PadLeft(5);
                                break;

                            case "XCR":
                                // Converts percent reactance to ohms on the transformer base: Xc%
                                // × kV² / MVA / 100, with MVA = kVA / 1000. Example: Xc 10,
                                // InputkV 230 and 100000 kVA give 10 × 52900 / 100 / 100 = 52.9.
                                psse["XCR"] = psseConnection.formatNumber(psseConnection.ToDouble(dc.RectifierXfmrXc) * (Math.Pow(psseConnection.ToDouble(dc.InputkV), 2) / (psseConnection.ToDouble(dc.RectifierXfmrkVA) / 1000))/100).PadLeft(8) + ",";
                                break;

                            case "EBASR":
                                psse["EBASR"] = psseConnection.formatNumber(psseConnection.ToDouble(dc.RectifierXfmrPrimkV)).PadLeft(8) + ",";
                                break;

                            case "TRR":
                                // Ratio of secondary to primary kV: 115 over 230 gives 0.5.
                                psse["TRR"] = psseConnection.formatNumber(psseConnection.ToDouble(dc.RectifierXfmrSeckV) / psseConnection.ToDouble(dc.RectifierXfmrPrimkV)).PadLeft(8) + ",";
                                break;

                            case "TAPR":
                                // Converts a percent tap to a per-unit ratio: 2.5 gives 1.025.
                                // TMXR and TMNR work the same way, so 10 gives 1.1 and -10 gives
                                // 0.9.
                                psse["TAPR"] = psseConnection.formatNumber((psseConnection.ToDouble(dc.RectifierXfmrTap) / 100) + 1).PadLeft(8) + ",";
                                break;

                            case "TMXR":
                                psse["TMXR"] = psseConnection.formatNumber((psseConnection.ToDouble(dc.RectifierXfmrTapMax) / 100) + 1).PadLeft(8) + ",";
                                break;

                            case "TMNR":
                                psse["TMNR"] = psseConnection.formatNumber((psseConnection.ToDouble(dc.RectifierXfmrTapMin) / 100) + 1).PadLeft(8) + ",";
                                break;

                            case "STPR":
                                // The step has no +1 because it is an increment rather than a
                                // ratio: 0.625 percent gives 0.00625.
                                psse["STPR"] = psseConnection.formatNumber(psseConnection.ToDouble(dc.RectifierXfmrTapStep)/100).PadLeft(8) + ",";
                                break;

                            case "ICR":
                                // "0," padded to three characters gives " 0,". ICR, IFR and ITR
                                // are fixed at 0 and IDR at 1, on both ends.
                                psse["ICR"] = "0,".PadLeft(3);
                                break;

                            case "IFR":
                                psse["IFR"] = "0,".PadLeft(3);
                                break;

                            case "ITR":
                                psse["ITR"] = "0,".PadLeft(3);
                                break;

                            case "IDR":
                                psse["IDR"] = "1,".PadLeft(3);
                                break;

                            case "XCAPR":
                                // Like CCCACC, this field has no comma because it ends the second
                                // line.
                                psse["XCAPR"] = "0.0".PadLeft(4);
                                break;

                            case "IPI":
                                // The second bus from the lookup, written as the IPI end.
                                psse["IPI"] = to.PadLeft(6) + ",";
                                break;

                            case "NBI":
                                psse["NBI"] = Convert.ToInt32(dc.NumOfBridges).ToString().PadLeft(8) + ",";
                                break;

                            case "GAMMX":
                                psse["GAMMX"] = psseConnection.formatNumber(psseConnection.ToDouble(dc.MaxGamma)).PadLeft(8) + ",";
                                break;

                            case "GAMMN":
                                psse["GAMMN"] = psseConnection.formatNumber(psseConnection.ToDouble(dc.MinGamma)).PadLeft(8) + ",";
                                break;

                            case "ANMXI":
                                // Version 32 inverter angle limits reuse MaxGamma/MinGamma, just
                                // as GAMMX/GAMMN do for version 30.
                                psse["ANMXI"] = psseConnection.formatNumber(psseConnection.ToDouble(dc.MaxGamma)).PadLeft(8) + ",";
                                break;

                            case "ANMNI":
                                psse["ANMNI"] = psseConnection.formatNumber(psseConnection.ToDouble(dc.MinGamma)).PadLeft(8) + ",";
                                break;

                            case "RCI":
                                psse["RCI"] = "0.0,".PadLeft(5);
                                break;

                            case "XCI":
                                // Same ohm conversion as XCR, using OutputkV and the inverter
                                // transformer rating and reactance.
                                psse["XCI"] = psseConnection.formatNumber(psseConnection.ToDouble(dc.InverterXfmrXc) * (Math.Pow(psseConnection.ToDouble(dc.OutputkV), 2) / (psseConnection.ToDouble(dc.InverterXfmrkVA) / 1000))/100).PadLeft(8) + ",";
                                break;

                            case "EBASI":
                                psse["EBASI"] = psseConnection.formatNumber(psseConnection.ToDouble(dc.InverterXfmrPrimkV)).PadLeft(8) + ",";
                                break;

                            case "TRI":
                                psse["TRI"] = psseConnection.formatNumber(psseConnection.ToDouble(dc.InverterXfmrSeckV) / psseConnection.ToDouble(dc.InverterXfmrPrimkV)).PadLeft(8) + ",";

                                break;

                            case "TAPI":
                                psse["TAPI"] = psseConnection.formatNumber((psseConnection.ToDouble(dc.InverterXfmrTap) / 100) + 1).PadLeft(8) + ",";
                                break;

                            case "TMXI":
                                psse["TMXI"] = psseConnection.formatNumber((psseConnection.ToDouble(dc.InverterXfmrTapMax) / 100) + 1).PadLeft(8) + ",";
                                break;

                            case "TMNI":
                                psse["TMNI"] = psseConnection.formatNumber((psseConnection.ToDouble(dc.InverterXfmrTapMin) / 100) + 1).PadLeft(8) + ",";
                                break;

                            case "STPI":
                                psse["STPI"] = psseConnection.formatNumber(psseConnection.ToDouble(dc.InverterXfmrTapStep)/100).PadLeft(8) + ",";
                                break;

                            case "ICI":
                                psse["ICI"] = "0,".PadLeft(3);
                                break;

                            case "IFI":
                                psse["IFI"] = "0,".PadLeft(3);
                                break;

                            case "ITI":
                                psse["ITI"] = "0,".PadLeft(3);
                                break;

                            case "IDI":
                                psse["IDI"] = "1,".PadLeft(3);
                                break;

                            case "XCAPI":
                                // The last field of the record; its line is closed by the final
                                // Add after the join loop, not by a marker.
                                psse["XCAPI"] = "0.0".PadLeft(4);
                                break;

                            case "NEWLINE":
                                // Marker values are never written out; the join loop below only
                                // uses them to end a line.
                                psse["NEWLINE"] = "NEWLINE";
                                break;

                            case "NEWLINE2":
                                psse["NEWLINE2"] = "NEWLINE";
                                break;
                        }
                    }
                    // Logs every exported link with its number n and both bus strings, so the
                    // output rows can be matched back to their source links.
                    psseConnection.Log.Add(string.Format("Exported Element to TWO-TERMINAL DATA - ETAP High Voltage DC Link: '{0}' with ID: {1} and Bus numbers: {2}, {3}", dc.ID, n, from, to));
                    line = "";
                    // Values are appended in the order psse.Values yields them, so the column
                    // lists set the field order. For version 32, NAME through CCCACC form the
                    // first line, IPR through XCAPR the second, and IPI through XCAPI the third.
                    foreach (string lne in psse.Values)
                    {
                        if (lne.Equals("NEWLINE"))
                        {
                            dclines.Add(line);
                            line = "";
                        }
                        else
                        {
                            line += lne;
                        }
                    }
                    // Adds the third line, which has no NEWLINE marker after it.
                    dclines.Add(line);
                    n++;
                }
            }


            return dclines;
        }
    }
}
