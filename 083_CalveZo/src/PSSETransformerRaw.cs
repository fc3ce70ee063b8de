/*
 * Turns the layout's two-winding and three-winding transformers into text lines of transformer
 * data records. PSSETransformerList first reads each bus's kV base, then walks the two-winding
 * list and the three-winding list, filling the shared psse dictionary one field at a time and
 * joining its values into lines wherever a "NEWLINE" marker value appears. The constructor must
 * load the two-winding key layout before that method runs, and the method switches psse to the
 * three-winding layout halfway through. Circuit numbers come from a per-bus counter that both
 * passes share. Every exported transformer also leaves a copy of its field values in Transformers
 * and an entry in PsseConnection.Log.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace CalveZo
{
    class PSSETransformerRaw : PSSETransformer
    {
        /// <summary>
        /// Field order for a two-winding record. Each "NEWLINE" entry marks where the record
        /// continues on a new output line, so the record spans four lines.
        /// </summary>
        private readonly List<string> PSSET2WOD = new List<string> { "I", "J", "K", "CKT", "CW", "CZ", "CM", "MAG1", "MAG2", "NMETR", "NAME", "STAT", "O1", "F1", "O2", "F2", "O3", "F3", "O4", "F4"
                                                        , "NEWLINE", "R1-2", "X1-2", "SBASE1-2"
                                                        , "NEWLINE2", "WINDV1", "NOMV1", "ANG1", "RATA1", "RATB1", "RATC1", "COD1", "CONT1", "RMA1", "RMI1", "VMA1", "VMI1", "NTP1", "TAB1", "CR1", "CX1", "NEWLINE3", "WINDV2", "NOMV2" };

        /// <summary>
        /// Field order for a three-winding record, spread over five lines by the four "NEWLINE"
        /// entries. It adds the 2-3 and 3-1 impedance pairs, the star-point values, and a block for
        /// windings 2 and 3.
        /// </summary>
        private readonly List<string> PSSET3W = new List<string> { "I", "J", "K", "CKT", "CW", "CZ", "CM", "MAG1", "MAG2", "NMETR", "NAME", "STAT", "O1", "F1", "O2", "F2", "O3", "F3", "O4", "F4"
                                                        , "NEWLINE", "R1-2", "X1-2", "SBASE1-2", "R2-3", "X2-3", "SBASE2-3", "R3-1", "X3-1", "SBASE3-1", "VMSTAR", "ANSTAR"
                                                        , "NEWLINE2", "WINDV1", "NOMV1", "ANG1", "RATA1", "RATB1", "RATC1", "COD1", "CONT1", "RMA1", "RMI1", "VMA1", "VMI1", "NTP1", "TAB1", "CR1", "CX1", "NEWLINE3", "WINDV2", "NOMV2",
                                                        "ANG2", "RATA2", "RATB2", "RATC2", "COD2", "CONT2", "RMA2", "RMI2", "VMA2", "VMI2", "NTP2", "TAB2", "CR2", "CX2", "NEWLINE4", "WINDV3", "NOMV3",
                                                        "ANG3", "RATA3", "RATB3", "RATC3", "COD3", "CONT3", "RMA3", "RMI3", "VMA3", "VMI3", "NTP3", "TAB3", "CR3", "CX3" };

        /// <summary>
        /// Working row that every transformer reuses: the keys are loaded by initializeDictionary,
        /// and the values are overwritten for each transformer before they are joined into lines.
        /// The joining loops enumerate psse.Values and rely on the dictionary returning entries in
        /// the order the keys were added.
        /// </summary>
        private Dictionary<string, string> psse = new Dictionary<string, string>();

        /// <summary>
        /// Leaves psse holding the two-winding layout, which the first pass of PSSETransformerList
        /// depends on.
        /// </summary>
        public PSSETransformerRaw(TalviRix.PDE pde, int v, PSSEConnection PsseConnection) : base(pde, v, PsseConnection)
        {
            initializeDictionary("PSSET2WOD");
        }

        /// <summary>
        /// Adds every key of the chosen layout with a null value. Dictionary.Add throws
        /// ArgumentException on a key that is already present, so psse has to be cleared before it
        /// is switched to the other layout, as PSSETransformerList does. Any other xFormType leaves
        /// psse unchanged.
        /// </summary>
        public void initializeDictionary(String xFormType)
        {
            if (xFormType.Equals("PSSET2WOD"))
            {
                foreach (var c in PSSET2WOD)
                {
                    this.psse.Add(c, null);
                }
            }
            else if(xFormType.Equals("PSSET3W"))
            {
                foreach (var c in PSSET3W)
                {
                    this.psse.Add(c, null);
                }
            }
        }

        /// <summary>
        /// Returns all record lines, the two-winding ones first and then the three-winding ones. A
        /// skipped transformer adds no lines, and each exported one adds four lines (two-winding)
        /// or five lines (three-winding). When it returns, psse holds the three-winding layout.
        /// </summary>
        public List<string> PSSETransformerList()
        {
            List<string> toWrite = new List<string>();
            // Counts, per bus string, how many exported transformers have touched that bus so far.
            // It is never reset between the two passes, so three-winding circuit numbers continue
            // from the two-winding counts.
            Dictionary<string, int> BusToCKTNo = new Dictionary<string, int>();
            List<string> keys;
            Dictionary<string, double> busKV = new Dictionary<string, double>();

            string vBus;
            string xBus;
            string zBus;
            HashSet<string> temp;
            double vLVBase;
            double xLVBase;
            string LVBus;
            string strRow;
            

            // Builds the bus to kV-base map once. It is keyed by the IID string, and if an IID
            // repeats, the first bus's kV is kept.
            foreach (TalviRix.Bus ebus in PDE.LayOut.BusList)
            {
                if (!busKV.ContainsKey(ebus.IID.ToString()))
                {
                    busKV.Add(ebus.IID.ToString(), PsseConnection.GetKVforBus(ebus.IID.ToString()));
                }
            }

            foreach (TalviRix.Transformer2W etaXformer in PDE.LayOut.Transformer2WList)
            {
                // A null Phase counts as supported. Any other value except "0" (after trimming)
                // skips the transformer with a log entry.
                if (etaXformer.Phase != null && !etaXformer.Phase.Trim().Equals("0"))
                {
                    PsseConnection.Log.Add(string.Format("Not Supported Element - ETAP 2W Transformer: '{0}'", etaXformer.ID));
                    continue;
                }

                vBus = "";
                xBus = "";

                // fromBus returns a set, so both terminals on the same bus give one entry instead
                // of two. That case, or any count other than two, is logged as disconnected and
                // skipped.
                temp = PsseConnection.fromBus(etaXformer.IID.ToString(), 2);
                if (temp.Count != 2)
                {
                    PsseConnection.Log.Add(string.Format("Disconnected Element - ETAP 2W Transformer: '{0}'", etaXformer.ID));
                    continue;
                }

                // vBus and xBus take the set's enumeration order. That order decides which bus is
                // the primary side unless the secondary checkbox swaps them below.
                vBus = temp.ElementAt(0);
                xBus = temp.ElementAt(1);
                vLVBase = 0;
                xLVBase = 0;

                // A bus string missing from busKV leaves its base at 0. The double division in
                // WINDV1/WINDV2 then gives infinity or NaN instead of throwing.
                if (busKV.ContainsKey(vBus))
                {
                    vLVBase = busKV[vBus];
                }
                if (busKV.ContainsKey(xBus))
                {
                    xLVBase = busKV[xBus];
                }
                

                // Both terminal buses are counted. For example, a first transformer on buses
                // 101–102 sets both counts to 1, and a second on 101–103 raises bus 101 to 2.
                if (BusToCKTNo.ContainsKey(vBus))
                {
                    BusToCKTNo[vBus] += 1;
                }
                else
                {
                    BusToCKTNo.Add(vBus, 1);
                }

                if (BusToCKTNo.ContainsKey(xBus))
                {
                    BusToCKTNo[xBus] += 1;
                }
                else
                {
                    BusToCKTNo.Add(xBus, 1);
                }

                
                // The keys are copied into a separate list, so the switch below writes into psse
                // without enumerating the dictionary it is changing.
                keys = new List<string>();

                foreach (string key in psse.Keys)
                {
                    keys.Add(key);
                }

                foreach (string cell in keys)
                {
                    switch (cell)
                    {
                        case "I":
                            if (PsseConnection.ToDouble(etaXformer.SecCheckBox) == 1)
                            {
                                psse["I"] = xBus.ToString().PadLeft(6) + ",";
                            }
                            else
                            {
                                psse["I"] = vBus.ToString().PadLeft(6) + ",";
                            }
                            break;

                        case "J":
                            if (PsseConnection.ToDouble(etaXformer.SecCheckBox) == 1)
                            {
                                psse["J"] = vBus.ToString().PadLeft(6) + ",";
                            }
                            else
                            {
                                psse["J"] = xBus.ToString().PadLeft(6) + ",";
                            }
                            break;

                        case "K":
                            psse["K"] = " 0" + ",";
                            break;

                        case "CKT":
                            // Uses the counter at vBus after this transformer's increment. In the
                            // 101–102 then 101–103 example, the second transformer gets
                            // FormatID("2").
                            psse["CKT"] = PsseConnection.FormatID(BusToCKTNo[vBus].ToString()) + ",";
                            break;

                        case "CW":
                            psse["CW"] = " 1" + ",";
                            break;

                        case "CZ":
                            psse["CZ"] = " 2" + ",";
                            break;

                        case "CM":
                            psse["CM"] = " 1" + ",";
                            break;

                        case "MAG1":
                            // Divides the percent values by 100, so a NoLoadRc of 0.5 becomes
                            // 0.005.
                            psse["MAG1"] = PsseConnection.formatNumber(PsseConnection.ToDouble(etaXformer.NoLoadRc) / 100).PadLeft(7) + ",";
                            break;

                        case "MAG2":
                            psse["MAG2"] = PsseConnection.formatNumber(PsseConnection.ToDouble(etaXformer.NoLoadXm) / 100).PadLeft(7) + ",";
                            break;

                        case "NMETR":
                            psse["NMETR"] = " 2" + ",";
                            break;

                        case "NAME":
                            psse["NAME"] = PsseConnection.GenerateID(etaXformer.ID) + ",";
                            break;

                        case "STAT":
                            // true.ToString() is "True", so after lowercasing both sides any
                            // casing of "true" gives 1. Any other text gives 0.
                            psse["STAT"] = etaXformer.InService.ToLower().Equals(true.ToString().ToLower()) ? "1,": "0,";
                            break;

                        case "O1":
                            // Only the first owner/fraction pair is filled in. F1 has no trailing
                            // comma because it is the last non-empty field on line one.
                            psse["O1"] = "1".PadLeft(4) + ",";
                            break;

                        case "F1":                            
                            psse["F1"] = (" 1.0").PadLeft(6);
                            break;

                        case "O2":
                            // O2 through F4 are set to "" rather than left null. An empty string
                            // adds nothing to the row, while a null value would add an empty
                            // comma-terminated field.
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

                        case "R1-2":
                            // Splits the percent impedance magnitude into resistance using X/R: R
                            // = Z/√(1+(X/R)²)/100. For example, Z = 6 and X/R = 10 give
                            // 6/10.05/100 ≈ 0.00597.
                            psse["R1-2"] = this.PsseConnection.formatNumber( this.PsseConnection.ToDouble(etaXformer.AnsiPosZ) / Math.Sqrt(1 + Math.Pow(this.PsseConnection.ToDouble(etaXformer.AnsiPosXR), 2)) / 100).PadLeft(11) + ",";
                            break;

                        case "X1-2":
                            // X = Z/√(1+1/(X/R)²)/100. With Z = 6 and X/R = 10 this gives ≈
                            // 0.0597. An X/R of 0 makes 1/0 infinite, so X comes out as 0 and R1-2
                            // equals Z/100.
                            psse["X1-2"] = this.PsseConnection.formatNumber( this.PsseConnection.ToDouble(etaXformer.AnsiPosZ) / Math.Sqrt(1 + 1 / Math.Pow(this.PsseConnection.ToDouble(etaXformer.AnsiPosXR), 2)) / 100).PadLeft(10) + ",";
                            break;

                        case "SBASE1-2":
                            // Divides by 1000, so a value of 25000 becomes 25. This field has no
                            // trailing comma because it ends line two.
                            psse["SBASE1-2"] = this.PsseConnection.formatNumber( this.PsseConnection.ToDouble(etaXformer.AnsiMVA) / 1000).PadLeft(10);
                            break;

                        case "WINDV1":
                            if (etaXformer.SecCheckBox.Trim().Equals("1"))
                            {
                                // Ratio = (1 + (tap% + LTC operating tap)/100) × winding kV / bus
                                // kV base. For example, a 2.5% tap on a 13.8 kV winding at a 13.8
                                // kV bus gives 1.025, and no tap with a 13.2 kV winding on a 13.8
                                // kV bus gives ≈ 0.9565.
                                psse["WINDV1"] = this.PsseConnection.formatNumber((1 + (this.PsseConnection.ToDouble(etaXformer.SecPercentTap) + this.PsseConnection.ToDouble(etaXformer.SecondaryLTCOpTap)) / 100) * this.PsseConnection.ToDouble(etaXformer.SeckV) / xLVBase) + ",";
                            }
                            else
                            {
                                psse["WINDV1"] = this.PsseConnection.formatNumber((1 + (this.PsseConnection.ToDouble(etaXformer.PrimPercentTap) + this.PsseConnection.ToDouble(etaXformer.PrimaryLTCOpTap)) / 100) * this.PsseConnection.ToDouble(etaXformer.PrimkV) / vLVBase) + ",";
                            }
                            break;

                        case "NOMV1":
                            // Writes the winding's own rated kV, taken from the side chosen as
                            // winding 1.
                            if (PsseConnection.ToDouble(etaXformer.SecCheckBox) == 1)
                            {
                                psse["NOMV1"] = this.PsseConnection.formatNumber(PsseConnection.ToDouble(etaXformer.SeckV)).PadLeft(10) + ",";
                            }
                            else
                            {
                                psse["NOMV1"] = this.PsseConnection.formatNumber(PsseConnection.ToDouble(etaXformer.PrimkV)).PadLeft(10) + ",";
                            }
                            break;

                        case "ANG1":
                            psse["ANG1"] = " 0.0" + ",";
                            break;

                        case "RATA1":
                            // The three ratings are divided by 1000, as SBASE1-2 is.
                            psse["RATA1"] = PsseConnection.formatNumber(PsseConnection.ToDouble(etaXformer.Class1MVA) / 1000).PadLeft(10) + ",";
                            break;

                        case "RATB1":
                            psse["RATB1"] = PsseConnection.formatNumber(PsseConnection.ToDouble(etaXformer.Class2MVA) / 1000).PadLeft(10) + ",";
                            break;

                        case "RATC1":
                            psse["RATC1"] = PsseConnection.formatNumber(PsseConnection.ToDouble(etaXformer.Class3MVA) / 1000).PadLeft(10) + ",";
                            break;

                        case "COD1":
                            // Writes 1 if either side's checkbox reads as 1, and 0 otherwise.
                            if (PsseConnection.ToDouble(etaXformer.PrimCheckBox) == 1 || PsseConnection.ToDouble(etaXformer.SecCheckBox) == 1)
                            {
                                psse["COD1"] = " 1" + ",";
                            }
                            else
                            {
                                psse["COD1"] = " 0" + ",";
                            }
                            break;

                        case "CONT1":
                            // Maps the regulated bus ID to the number it was exported under
                            // through ExportedBuses. An empty ID, or one that was not exported,
                            // writes 0.
                            LVBus = etaXformer.PrimaryRegBusID;
                            if (PsseConnection.ToDouble(etaXformer.SecCheckBox) == 1)
                            {
                                LVBus = etaXformer.SecondaryRegBusID;
                            }

                            if (String.IsNullOrEmpty(LVBus))
                            {
                                psse["CONT1"] = "0".PadLeft(6) + ",";
                            }
                            else if(PsseConnection.ExportedBuses.ContainsKey(LVBus))
                            {
                                psse["CONT1"] = PsseConnection.ExportedBuses[LVBus].PadLeft(6) + ",";
                            }
                            else
                            {
                                psse["CONT1"] = "0".PadLeft(6) + ",";
                            }
                            
                            break;

                        case "RMA1":
                            // The max tap percent becomes a ratio limit: 1 + 10/100 = 1.10.
                            if (PsseConnection.ToDouble(etaXformer.SecCheckBox) == 1)
                            {
                                psse["RMA1"] = this.PsseConnection.formatNumber(1 + PsseConnection.ToDouble(etaXformer.SecondaryMaxPercentTap) / 100).PadLeft(10) + ",";
                            }
                            else
                            {
                                psse["RMA1"] = this.PsseConnection.formatNumber(1 + PsseConnection.ToDouble(etaXformer.PrimaryMaxPercentTap) / 100).PadLeft(10) + ",";
                            }
                            break;

                        case "RMI1":
                            // The min tap percent is added, not subtracted, so a min of −10 gives
                            // 0.90.
                            if (PsseConnection.ToDouble(etaXformer.SecCheckBox) == 1)
                            {
                                psse["RMI1"] = this.PsseConnection.formatNumber(1 + PsseConnection.ToDouble(etaXformer.SecondaryMinPercentTap) / 100).PadLeft(10) + ",";
                            }
                            else
                            {
                                psse["RMI1"] = this.PsseConnection.formatNumber(1 + PsseConnection.ToDouble(etaXformer.PrimaryMinPercentTap) / 100).PadLeft(10) + ",";
                            }
                            break;

                        case "VMA1":
                            // The upper voltage band is added to 1: 5 gives 1.05.
                            if (PsseConnection.ToDouble(etaXformer.SecCheckBox) == 1)
                            {
                                psse["VMA1"] = this.PsseConnection.formatNumber(1 + PsseConnection.ToDouble(etaXformer.SecLTCVUpper) / 100).PadLeft(10) + ",";
                            }
                            else
                            {
                                psse["VMA1"] = this.PsseConnection.formatNumber(1 + PsseConnection.ToDouble(etaXformer.PrimLTCVUpper) / 100).PadLeft(10) + ",";
                            }
                            break;

                        case "VMI1":
                            // The lower band is subtracted from 1, so a positive 5 gives 0.95.
                            if (PsseConnection.ToDouble(etaXformer.SecCheckBox) == 1)
                            {
                                psse["VMI1"] = this.PsseConnection.formatNumber(1 - PsseConnection.ToDouble(etaXformer.SecLTCVLower) / 100).PadLeft(10) + ",";
                            }
                            else
                            {
                                psse["VMI1"] = this.PsseConnection.formatNumber(1 - PsseConnection.ToDouble(etaXformer.PrimLTCVLower) / 100).PadLeft(10) + ",";
                            }
                            break;

                        case "NTP1":
                            if (PsseConnection.ToDouble(etaXformer.SecCheckBox) == 1)
                            {
                                // The number of tap positions is 1 + (max − min) / step, rounded.
                                // For example, (10 − (−10)) / 0.625 + 1 = 33. A step of 0 means
                                // a single fixed position, so 1 is written.
                                psse["NTP1"] = TapPositions(PsseConnection.ToDouble(etaXformer.SecondaryMaxPercentTap), PsseConnection.ToDouble(etaXformer.SecondaryMinPercentTap), PsseConnection.ToDouble(etaXformer.SecondaryStepPercentTap)).ToString().PadLeft(6) + ",";
                            }
                            else
                            {
                                psse["NTP1"] = TapPositions(PsseConnection.ToDouble(etaXformer.PrimaryMaxPercentTap), PsseConnection.ToDouble(etaXformer.PrimaryMinPercentTap), PsseConnection.ToDouble(etaXformer.PrimaryStepPercentTap)).ToString().PadLeft(6) + ",";
                            }
                            break;

                        case "TAB1":
                            // TAB1, CR1 and CX1 are fixed values. CX1 has no trailing comma
                            // because it ends line three.
                            psse["TAB1"] = " 0" + ",";
                            break;

                        case "CR1":
                            psse["CR1"] = " 0.0" + ",";
                            break;

                        case "CX1":
                            psse["CX1"] = " 0.0";
                            break;

                        case "WINDV2":
                            // The opposite side to WINDV1, using the same ratio formula with that
                            // side's tap, kV and bus base.
                            if (PsseConnection.ToDouble(etaXformer.SecCheckBox) == 1)
                            {
                                psse["WINDV2"] = this.PsseConnection.formatNumber((1 + (this.PsseConnection.ToDouble(etaXformer.PrimPercentTap) + this.PsseConnection.ToDouble(etaXformer.PrimaryLTCOpTap)) / 100) * this.PsseConnection.ToDouble(etaXformer.PrimkV) / vLVBase) + ",";
                            }
                            else
                            {
                                psse["WINDV2"] = this.PsseConnection.formatNumber((1 + (this.PsseConnection.ToDouble(etaXformer.SecPercentTap) + this.PsseConnection.ToDouble(etaXformer.SecondaryLTCOpTap)) / 100) * this.PsseConnection.ToDouble(etaXformer.SeckV) / xLVBase) + ",";
                            }
                            break;

                        case "NOMV2":
                            if (PsseConnection.ToDouble(etaXformer.SecCheckBox) == 1)
                            {
                                psse["NOMV2"] = this.PsseConnection.formatNumber(PsseConnection.ToDouble(etaXformer.PrimkV)).PadLeft(10) + ",";
                            }
                            else
                            {
                                psse["NOMV2"] = this.PsseConnection.formatNumber(PsseConnection.ToDouble(etaXformer.SeckV)).PadLeft(10) + ",";
                            }
                            break;

                        case "NEWLINE":
                            // Only the text "NEWLINE" matters here. The joining loop below tests
                            // for it to start a new output line and writes no field for it.
                            psse["NEWLINE"] = "NEWLINE";
                            break;

                        case "NEWLINE2":
                            psse["NEWLINE2"] = "NEWLINE";
                            break;

                        case "NEWLINE3":
                            psse["NEWLINE3"] = "NEWLINE";
                            break;

                        case "NEWLINE4":
                            psse["NEWLINE4"] = "NEWLINE";
                            break;

                    }
                }

                // The log reports the smaller of the two buses' counts, which can differ from the
                // CKT field. In the 101–103 example the field is 2, but the log shows min(2, 1) =
                // 1.
                var minCkt = Math.Min(BusToCKTNo[vBus], BusToCKTNo[xBus]);
                string ckt = minCkt.ToString();
                PsseConnection.Log.Add(string.Format("Exported Element to TRANSFORMER DATA - ETAP 2W Transformer: '{0}' with CKT: {1} and Bus numbers: {2}, {3}", etaXformer.ID, ckt, vBus, xBus));

                // Concatenates the values in key order, and each "NEWLINE" value flushes the
                // current line to toWrite.
                strRow = "";
                foreach (var item in psse.Values)
                {
                    // A value that is still null adds an empty field with its comma, which keeps
                    // the later fields in position.
                    if (item == null)
                    {
                        strRow += String.Empty + ",";
                    }
                    else if (item.Equals("NEWLINE"))
                    {
                        toWrite.Add(strRow);
                        strRow = "";
                    }
                    else
                    {
                        strRow += item;
                    }

                }
                // Flushes the last line, which ends with NOMV2, because no "NEWLINE" value follows
                // it.
                toWrite.Add(strRow);

                // Stores a copy because psse is overwritten for the next transformer. Storing psse
                // itself would leave every entry sharing one dictionary.
                var tmpTransformerRow = new Dictionary<string, string>();
                foreach (var nVal in psse)
                {
                    tmpTransformerRow.Add(nVal.Key, nVal.Value);
                }
                Transformers.Add(etaXformer.IID, tmpTransformerRow);
            }



            // Clearing first is required: initializeDictionary uses Add, and several keys appear
            // in both layouts.
            psse.Clear();
            initializeDictionary("PSSET3W");
            // The three-winding key list is built once, since the layout stays the same for every
            // transformer in this pass.
            keys = new List<string>();

            foreach (string key in psse.Keys)
            {
                keys.Add(key);
            }

            double vBusLVBase;
            double xBusLVBase;
            double zBusLVBase;

            foreach (TalviRix.Transformer3W etaXformer in PDE.LayOut.Transformer3WList)
            {
                if (etaXformer.Phase != null && !etaXformer.Phase.Trim().Equals("0"))
                {
                    PsseConnection.Log.Add(string.Format("Not Supported Element - 3W Transformer with ID: '{0}'", etaXformer.ID));
                    continue;
                }

                // Requires three distinct buses. Fewer, for example when two terminals share a
                // bus, logs the transformer as disconnected.
                temp = this.PsseConnection.fromBus(etaXformer.IID.ToString(), 3);
                if (temp.Count != 3)
                {
                    PsseConnection.Log.Add(string.Format("Disconnected Element - 3W Transformer with ID: '{0}'", etaXformer.ID));
                    continue;
                }

                vBus = temp.ElementAt(0);
                xBus = temp.ElementAt(1);
                zBus = temp.ElementAt(2);
                vBusLVBase = 0;
                xBusLVBase = 0;
                zBusLVBase = 0;


                // As in the two-winding pass, a missing base stays 0 and makes the matching WINDV
                // ratio infinite or NaN.
                if (busKV.ContainsKey(vBus))
                {
                    vBusLVBase = busKV[vBus];
                }
                if (busKV.ContainsKey(xBus))
                {
                    xBusLVBase = busKV[xBus];
                }
                if (busKV.ContainsKey(zBus))
                {
                    zBusLVBase = busKV[zBus];
                }

                var PrimaryIID = GetBusIID(etaXformer.PrimaryRegBusID);
                var SecondaryIID = GetBusIID(etaXformer.SecondaryRegBusID);
                var TertiaryIID = GetBusIID(etaXformer.TertiaryRegBusID);

                    // These counters continue from the two-winding pass. A bus already used by two
                    // two-winding transformers gives its next three-winding transformer a count of
                    // 3.
                    if (BusToCKTNo.ContainsKey(vBus))
                {
                    BusToCKTNo[vBus] += 1;
                }
                else
                {
                    BusToCKTNo.Add(vBus, 1);
                }

                if (BusToCKTNo.ContainsKey(xBus))
                {
                    BusToCKTNo[xBus] += 1;
                }
                else
                {
                    BusToCKTNo.Add(xBus, 1);
                }

                if (BusToCKTNo.ContainsKey(zBus))
                {
                    BusToCKTNo[zBus] += 1;
                }
                else
                {
                    BusToCKTNo.Add(zBus, 1);
                }

                foreach (string cell in keys)
                {
                    switch (cell)
                    {
                        case "I":
                            psse["I"] = vBus.ToString().PadLeft(6) + ",";
                            break;

                        case "J":
                            psse["J"] = xBus.ToString().PadLeft(7) + ",";
                            break;

                        case "K":
                            psse["K"] = zBus.ToString().PadLeft(7) + ",";
                            break;

                        case "CKT":
                            psse["CKT"] = PsseConnection.FormatID(BusToCKTNo[vBus].ToString()) + ",";
                            break;

                        case "CW":
                            psse["CW"] = " 1" + ",";
                            break;

                        case "CZ":
                            psse["CZ"] = " 2" + ",";
                            break;

                        case "CM":
                            psse["CM"] = " 1" + ",";
                            break;

                        case "MAG1":
                            psse["MAG1"] = PsseConnection.formatNumber(PsseConnection.ToDouble(etaXformer.NoLoadRc) / 100).PadLeft(7) + ",";
                            break;

                        case "MAG2":
                            // The magnetizing value is negated here, unlike in the two-winding
                            // record, so 2 becomes −0.02.
                            psse["MAG2"] = PsseConnection.formatNumber(-1 * PsseConnection.ToDouble(etaXformer.NoLoadXm) / 100).PadLeft(7) + ",";
                            break;

                        case "NMETR":
                            psse["NMETR"] = " 2" + ",";
                            break;

                        case "NAME":
                            psse["NAME"] = PsseConnection.GenerateID(etaXformer.ID) + ",";
                            break;

                        case "STAT":
                            psse["STAT"] = etaXformer.InService.ToLower().Equals(true.ToString().ToLower()) ? "1," : "0,";
                            break;

                        case "O1":
                            // Line one of this record ends with F1 and its trailing comma, because
                            // O2 through F4 are empty.
                            psse["O1"] = " 1" + ",";
                            break;

                        case "F1":
                            psse["F1"] = " 1.0" + ",";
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

                        case "R1-2":
                            // Same R/X split as the two-winding record, using the
                            // primary–secondary impedance and X/R, with no base scaling.
                            psse["R1-2"] = this.PsseConnection.formatNumber( this.PsseConnection.ToDouble(etaXformer.PSPosZ) / Math.Sqrt(1 + Math.Pow(this.PsseConnection.ToDouble(etaXformer.PSPosXoverR), 2)) / 100).PadLeft(11) + ",";
                            break;

                        case "X1-2":
                            psse["X1-2"] = this.PsseConnection.formatNumber( this.PsseConnection.ToDouble(etaXformer.PSPosZ) / Math.Sqrt(1 + 1 / Math.Pow(this.PsseConnection.ToDouble(etaXformer.PSPosXoverR), 2)) / 100).PadLeft(10) + ",";
                            break;

                        case "SBASE1-2":
                            // The primary kVA divided by 1000 is the base for the 1-2 impedance.
                            psse["SBASE1-2"] = this.PsseConnection.formatNumber( this.PsseConnection.ToDouble(etaXformer.PrimkVA) / 1000).PadLeft(10) + ",";
                            break;

                        case "R2-3":
                            // After the R/X split and the percent-to-fraction step, the value is
                            // multiplied by SeckVA/PrimkVA. For example, Z = 8 and X/R = 10 with
                            // SeckVA 10000 and PrimkVA 20000 give 8/10.05 × 0.01 × 0.5 ≈ 0.00398.
                            // A PrimkVA of 0 makes the result infinite or NaN.
                            psse["R2-3"] = this.PsseConnection.formatNumber(this.PsseConnection.ToDouble(etaXformer.STPosZ) / Math.Sqrt(1 + Math.Pow(this.PsseConnection.ToDouble(etaXformer.STPosXoverR), 2)) * 0.01 * PsseConnection.ToDouble(etaXformer.SeckVA) / PsseConnection.ToDouble(etaXformer.PrimkVA)).PadLeft(10) + ",";
                            break;

                        case "X2-3":
                            psse["X2-3"] = this.PsseConnection.formatNumber(this.PsseConnection.ToDouble(etaXformer.STPosZ) / Math.Sqrt(1 + 1 / Math.Pow(this.PsseConnection.ToDouble(etaXformer.STPosXoverR), 2)) * 0.01 * PsseConnection.ToDouble(etaXformer.SeckVA) / PsseConnection.ToDouble(etaXformer.PrimkVA)).PadLeft(10) + ",";
                            break;

                        case "SBASE2-3":
                            // The secondary kVA divided by 1000, written next to the 2-3
                            // impedance.
                            psse["SBASE2-3"] = this.PsseConnection.formatNumber(PsseConnection.ToDouble(etaXformer.SeckVA) / 1000).PadLeft(10) + ",";
                            break;

                        case "R3-1":
                            // Uses the primary–tertiary impedance and X/R, scaled by
                            // TerkVA/PrimkVA in the same way as the 2-3 pair.
                            psse["R3-1"] = this.PsseConnection.formatNumber(PsseConnection.ToDouble(etaXformer.PTPosZ) / Math.Sqrt(1 + Math.Pow(this.PsseConnection.ToDouble(etaXformer.PTPosXoverR), 2)) * 0.01 * PsseConnection.ToDouble(etaXformer.TerkVA) / PsseConnection.ToDouble(etaXformer.PrimkVA)).PadLeft(10) + ",";
                            break;

                        case "X3-1":
                            psse["X3-1"] = this.PsseConnection.formatNumber(PsseConnection.ToDouble(etaXformer.PTPosZ) / Math.Sqrt(1 + 1 / Math.Pow(PsseConnection.ToDouble(etaXformer.PTPosXoverR), 2)) * 0.01 * PsseConnection.ToDouble(etaXformer.TerkVA) / PsseConnection.ToDouble(etaXformer.PrimkVA)).PadLeft(10) + ",";
                            break;

                        case "SBASE3-1":
                            psse["SBASE3-1"] = this.PsseConnection.formatNumber(PsseConnection.ToDouble(etaXformer.TerkVA) / 1000).PadLeft(10) + ",";
                            break;

                        case "VMSTAR":
                            // The star-point voltage and angle are fixed. ANSTAR has no comma
                            // because it ends line two.
                            psse["VMSTAR"] = " 1.0" + ",";
                            break;

                        case "ANSTAR":
                            psse["ANSTAR"] = " 0.0";
                            break;

                        case "WINDV1":
                            // Winding 1 is always the primary here, and its ratio is divided by
                            // the base of the first bus in set order.
                            psse["WINDV1"] = this.PsseConnection.formatNumber((1 + (this.PsseConnection.ToDouble(etaXformer.PrimPercentTap) + this.PsseConnection.ToDouble(etaXformer.PrimaryLTCOpTap)) / 100) * this.PsseConnection.ToDouble(etaXformer.PrimkV) / vBusLVBase) + ",";
                            break;

                        case "NOMV1":
                            psse["NOMV1"] = this.PsseConnection.formatNumber(PsseConnection.ToDouble(etaXformer.PrimkV)).PadLeft(10) + ",";
                            break;

                        case "ANG1":
                            psse["ANG1"] = " 0.0" + ",";
                            break;

                        case "RATA1":
                            // RATA uses the maximum kVA and RATB the rated kVA, each divided by
                            // 1000. RATC is fixed at 0.0.
                            psse["RATA1"] = this.PsseConnection.formatNumber(PsseConnection.ToDouble(etaXformer.PrimMaxkVA) / 1000).PadLeft(10) + ",";
                            break;

                        case "RATB1":
                            psse["RATB1"] = this.PsseConnection.formatNumber(PsseConnection.ToDouble(etaXformer.PrimkVA) / 1000).PadLeft(10) + ",";
                            break;

                        case "RATC1":
                            psse["RATC1"] = " 0.0" + ",";
                            break;

                        case "COD1":
                            // Writes the checkbox text as given, left-padded to two characters,
                            // rather than a value converted to 0 or 1.
                            psse["COD1"] = etaXformer.PrimCheckBox.ToString().PadLeft(2) + ",";
                            break;

                        case "CONT1":
                            // Same lookup as the two-winding CONT1: a regulated bus ID that is
                            // empty or was not exported writes 0.
                            var Primary = etaXformer.PrimaryRegBusID;
                            
                            if(Primary.Equals(""))
                            {
                                psse["CONT1"] = "0".PadLeft(6) + ",";
                            }
                            else if(PsseConnection.ExportedBuses.ContainsKey(Primary))
                            {
                                psse["CONT1"] = PsseConnection.ExportedBuses[Primary].PadLeft(6) + ",";
                            }
                            else
                            {
                                psse["CONT1"] = "0".PadLeft(6) + ",";
                            }

                            break;

                        case "RMA1":
                            psse["RMA1"] = this.PsseConnection.formatNumber(1 + PsseConnection.ToDouble(etaXformer.PrimaryMaxPercentTap) / 100).PadLeft(10) + ",";
                            break;

                        case "RMI1":
                            psse["RMI1"] = this.PsseConnection.formatNumber(1 + PsseConnection.ToDouble(etaXformer.PrimaryMinPercentTap) / 100).PadLeft(10) + ",";
                            break;

                        case "VMA1":
                            psse["VMA1"] = this.PsseConnection.formatNumber(1 + PsseConnection.ToDouble(etaXformer.PrimLTCVUpper) / 100).PadLeft(10) + ",";
                            break;

                        case "VMI1":
                            psse["VMI1"] = this.PsseConnection.formatNumber(1 - PsseConnection.ToDouble(etaXformer.PrimLTCVLower) / 100).PadLeft(10) + ",";
                            break;

                        case "NTP1":
                            // Tap positions for the primary winding come from TapPositions, using
                            // the same formula as the two-winding NTP1.
                            psse["NTP1"] = TapPositions(PsseConnection.ToDouble(etaXformer.PrimaryMaxPercentTap), PsseConnection.ToDouble(etaXformer.PrimaryMinPercentTap), PsseConnection.ToDouble(etaXformer.PrimaryStepPercentTap)).ToString().PadLeft(6) + ",";
                            break;

                        case "TAB1":
                            psse["TAB1"] = " 0" + ",";
                            break;

                        case "CR1":
                            psse["CR1"] = " 0.0" + ",";
                            break;

                        case "CX1":
                            psse["CX1"] = " 0.0";
                            break;

                        case "WINDV2":
                            // Winding 2 always uses the secondary tap, kV and the second bus's
                            // base.
                            psse["WINDV2"] = this.PsseConnection.formatNumber((1 + (this.PsseConnection.ToDouble(etaXformer.SecPercentTap) + this.PsseConnection.ToDouble(etaXformer.SecondaryLTCOpTap)) / 100) * this.PsseConnection.ToDouble(etaXformer.SeckV) / xBusLVBase) + ",";
                            break;

                        case "NOMV2":
                            psse["NOMV2"] = this.PsseConnection.formatNumber(PsseConnection.ToDouble(etaXformer.SeckV)).PadLeft(10) + ",";
                            break;

                        case "ANG2":
                            psse["ANG2"] = " 0.0" + ",";
                            break;

                        case "RATA2":
                            psse["RATA2"] = this.PsseConnection.formatNumber(PsseConnection.ToDouble(etaXformer.SecMaxkVA) / 1000).PadLeft(10) + ",";
                            break;

                        case "RATB2":
                            psse["RATB2"] = this.PsseConnection.formatNumber(PsseConnection.ToDouble(etaXformer.SeckVA) / 1000).PadLeft(10) + ",";
                            break;

                        case "RATC2":
                            psse["RATC2"] = " 0.0" + ",";
                            break;

                        case "COD2":
                            // As with COD1, the secondary checkbox text is written as given.
                            psse["COD2"] = etaXformer.SecCheckBox.ToString().PadLeft(2) + ",";
                            break;

                        case "CONT2":
                            // The secondary regulated bus maps to its exported number, or to 0
                            // when it is empty or not exported.
                            var Secondary = etaXformer.SecondaryRegBusID;
                            
                            if (Secondary.Equals(""))
                            {
                                psse["CONT2"] = "0".PadLeft(6) + ",";
                            }
                            else if (PsseConnection.ExportedBuses.ContainsKey(Secondary))
                            {
                                psse["CONT2"] = PsseConnection.ExportedBuses[Secondary].PadLeft(6) + ",";
                            }
                            else
                            {
                                psse["CONT2"] = "0".PadLeft(6) + ",";
                            }

                            break;

                        case "RMA2":
                            psse["RMA2"] = this.PsseConnection.formatNumber(1 + PsseConnection.ToDouble(etaXformer.SecondaryMaxPercentTap) / 100).PadLeft(10) + ",";
                            break;

                        case "RMI2":
                            psse["RMI2"] = this.PsseConnection.formatNumber(1 + PsseConnection.ToDouble(etaXformer.SecondaryMinPercentTap) / 100).PadLeft(10) + ",";
                            break;

                        case "VMA2":
                            psse["VMA2"] = this.PsseConnection.formatNumber(1 + PsseConnection.ToDouble(etaXformer.SecLTCVUpper) / 100).PadLeft(10) + ",";
                            break;

                        case "VMI2":
                            psse["VMI2"] = this.PsseConnection.formatNumber(1 - PsseConnection.ToDouble(etaXformer.SecLTCVLower) / 100).PadLeft(10) + ",";
                            break;

                        case "NTP2":
                            psse["NTP2"] = TapPositions(PsseConnection.ToDouble(etaXformer.SecondaryMaxPercentTap), PsseConnection.ToDouble(etaXformer.SecondaryMinPercentTap), PsseConnection.ToDouble(etaXformer.SecondaryStepPercentTap)).ToString().PadLeft(6) + ",";
                            break;

                        case "TAB2":
                            psse["TAB2"] = " 0" + ",";
                            break;

                        case "CR2":
                            psse["CR2"] = " 0.0" + ",";
                            break;

                        case "CX2":
                            psse["CX2"] = " 0.0";
                            break;

                        case "WINDV3":
                            // Winding 3 uses the tertiary tap and kV divided by the third bus's
                            // base.
                            psse["WINDV3"] = this.PsseConnection.formatNumber((1 + (this.PsseConnection.ToDouble(etaXformer.TerPercentTap) + this.PsseConnection.ToDouble(etaXformer.TertiaryLTCOpTap)) / 100) * this.PsseConnection.ToDouble(etaXformer.TerkV) / zBusLVBase) + ",";
                            break;

                        case "NOMV3":
                            psse["NOMV3"] = this.PsseConnection.formatNumber(PsseConnection.ToDouble(etaXformer.TerkV)).PadLeft(10) + ",";
                            break;

                        case "ANG3":
                            psse["ANG3"] = " 0.0" + ",";
                            break;

                        case "RATA3":
                            psse["RATA3"] = this.PsseConnection.formatNumber(PsseConnection.ToDouble(etaXformer.TerMaxkVA) / 1000).PadLeft(10) + ",";
                            break;

                        case "RATB3":
                            psse["RATB3"] = this.PsseConnection.formatNumber(PsseConnection.ToDouble(etaXformer.TerkVA) / 1000).PadLeft(10) + ",";
                            break;

                        case "RATC3":
                            psse["RATC3"] = " 0.0" + ",";
                            break;

                        case "COD3":
                            // The tertiary checkbox text is written as given, and CONT3 below
                            // applies the same exported-bus lookup.
                            psse["COD3"] = etaXformer.TerCheckBox.ToString().PadLeft(2) + ",";
                            break;

                        case "CONT3":
                            var Tertiary = etaXformer.TertiaryRegBusID;

                            if (Tertiary.Equals(""))
                            {
                                psse["CONT3"] = "0".PadLeft(6) + ",";
                            }
                            else if (PsseConnection.ExportedBuses.ContainsKey(Tertiary))
                            {
                                psse["CONT3"] = PsseConnection.ExportedBuses[Tertiary].PadLeft(6) + ",";
                            }
                            else
                            {
                                psse["CONT3"] = "0".PadLeft(6) + ",";
                            }

                            break;

                        case "RMA3":
                            psse["RMA3"] = this.PsseConnection.formatNumber(1 + PsseConnection.ToDouble(etaXformer.TertiaryMaxPercentTap) / 100).PadLeft(10) + ",";
                            break;

                        case "RMI3":
                            psse["RMI3"] = this.PsseConnection.formatNumber(1 + PsseConnection.ToDouble(etaXformer.TertiaryMinPercentTap) / 100).PadLeft(10) + ",";
                            break;

                        case "VMA3":
                            psse["VMA3"] = this.PsseConnection.formatNumber(1 + PsseConnection.ToDouble(etaXformer.TerLTCVUpper) / 100).PadLeft(10) + ",";
                            break;

                        case "VMI3":
                            psse["VMI3"] = this.PsseConnection.formatNumber(1 - PsseConnection.ToDouble(etaXformer.TerLTCVLower) / 100).PadLeft(10) + ",";
                            break;

                        case "NTP3":
                            psse["NTP3"] = TapPositions(PsseConnection.ToDouble(etaXformer.TertiaryMaxPercentTap), PsseConnection.ToDouble(etaXformer.TertiaryMinPercentTap), PsseConnection.ToDouble(etaXformer.TertiaryStepPercentTap)).ToString().PadLeft(6) + ",";
                            break;

                        case "TAB3":
                            psse["TAB3"] = " 0" + ",";
                            break;

                        case "CR3":
                            psse["CR3"] = " 0.0" + ",";
                            break;

                        case "CX3":
                            psse["CX3"] = " 0.0";
                            break;

                        case "NEWLINE":
                            psse["NEWLINE"] = "NEWLINE";
                            break;

                        case "NEWLINE2":
                            psse["NEWLINE2"] = "NEWLINE";
                            break;

                        case "NEWLINE3":
                            psse["NEWLINE3"] = "NEWLINE";
                            break;

                        case "NEWLINE4":
                            psse["NEWLINE4"] = "NEWLINE";
                            break;

                    }

                }

                // The log shows the smallest count among the three buses, while the CKT field uses
                // vBus's count.
                var minCkt = Math.Min(BusToCKTNo[vBus], Math.Min(BusToCKTNo[xBus], BusToCKTNo[zBus]));
                var ckt = minCkt.ToString();
                PsseConnection.Log.Add(string.Format("Exported Element to TRANSFORMER DATA - ETAP 3W Transformer: '{0}' with CKT: {1} and Bus numbers: {2}, {3}, {4}", etaXformer.ID, ckt, vBus, xBus, zBus));

                strRow = "";
                // Each key of PSSET3W is assigned by a case above, so no value is null here.
                // "NEWLINE" values split the record into five lines.
                foreach (var item in psse.Values)
                {
                    if (item.Equals("NEWLINE"))
                    {
                        toWrite.Add(strRow);
                        strRow = "";
                    }
                    else
                    {
                        strRow += item;
                    }
                    
                }
                // Flushes the last line, which ends with CX3.
                toWrite.Add(strRow);

                // A snapshot copy, for the same reason as in the two-winding pass.
                var tmpTransformerRow = new Dictionary<string, string>();
                foreach (var nVal in psse)
                {
                    tmpTransformerRow.Add(nVal.Key, nVal.Value);
                }
                Transformers.Add(etaXformer.IID, tmpTransformerRow);
            }

            // Holds the two-winding lines in list order, then the three-winding lines.
            return toWrite;
        }

        /// <summary>
        /// Searches linearly for the first bus whose ID equals bID and returns its IID as a string.
        /// No match, including a null bID, returns "".
        /// </summary>
        public string GetBusIID(string bID)
        {
            foreach (TalviRix.Bus ebus in PDE.LayOut.BusList)
            {
                if (ebus.ID.Equals(bID))
                {
                    return ebus.IID.ToString();
                }
            }
            return "";
        }

        /// <summary>
        /// Number of tap positions, 1 + (max − min) / step, rounded. A step of 0 or NaN gives 1.
        /// </summary>
        private int TapPositions(double max, double min, double step)
        {
            if (step == 0 || double.IsNaN(step))
            {
                return 1;
            }
            // Math.Round rounds halves to even, so max 1.5, min 0, step 1 gives 2.5, which rounds
            // to 2. Convert.ToInt32 throws OverflowException when the quotient is beyond int
            // range, for example with a tiny step.
            return Convert.ToInt32(Math.Round(1 + (max - min) / step, 0));
        }
    }
}
