/*
 * Builds one fixed-width text record per transformer whose IID is a key of Transformers: all
 * two-winding units first, then all three-winding units. The shared dictionary seq holds one
 * formatted field per key. InitializeDictionarySeq sets which keys exist and in what order, and
 * PSSETransformerListSeq fills every key for a unit and joins the values into one string. Each
 * field string carries its own padding and trailing comma, so the join adds no separators.
 * Impedances are split into resistive and reactive parts from a magnitude and an X/R ratio,
 * rescaled by the unit's rating, and then combined with grounding impedance over a kV-squared
 * base, depending on each winding's connection and grounding type.
 */
using System;
using System.Collections.Generic;

using TalviRix;

namespace CalveZo
{
    /// <summary>
    /// Reads transformer and bus lists from PDE.LayOut and per-unit bus values from Transformers.
    /// Its own state is seq and the two key layouts. One instance serves every unit, so each record
    /// is a snapshot of seq taken right after that unit's keys are written.
    /// </summary>
    class PSSETransformerImpedanceSeq : PSSETransformerRaw
    {
        /// <summary>
        /// Maps each output field key to its formatted text for the unit being written. Values
        /// start as null, and adding a null string in C# adds nothing, so a key no case assigns
        /// contributes no text. Values are not reset between units, so a field that no branch
        /// assigns keeps the previous unit's text.
        /// </summary>
        private Dictionary<string, string> seq;

        /// <summary>
        /// Field keys, in output order, for two-winding units, eleven in all. In this layout K gets
        /// a fixed zero, and R2 and X2 are written as empty strings.
        /// </summary>
        private readonly List<string> seq2WOD = new List<string>() { "I", "J", "K", "ICKT", "CC", "RG", "XG", "R1", "X1", "R2", "X2" };

        /// <summary>
        /// The three-winding layout: the same eleven keys plus R3 and X3, thirteen in all. Here K
        /// comes from the bus data, and R1 through X3 carry impedances for the three windings.
        /// </summary>
        private readonly List<string> seq3W = new List<string>() { "I", "J", "K", "ICKT", "CC", "RG", "XG", "R1", "X1", "R2", "X2", "R3", "X3" };

        /// <summary>
        /// The base constructor runs first with the three arguments. Then seq is created and loaded
        /// with the two-winding layout, which the first pass of PSSETransformerListSeq takes its
        /// keys from.
        /// </summary>
        public PSSETransformerImpedanceSeq(PDE pde, int v, PSSEConnection psse) : base(pde, v, psse) {
            this.seq = new Dictionary<string, string>();

            InitializeDictionarySeq("PSSET2WOD");
        }

        /// <summary>
        /// Replaces the contents of seq with the keys of the named layout, each mapped to null. The
        /// field order of every record is the order in which seq.Values enumerates, so the keys are
        /// added here in list order.
        /// </summary>
        public void InitializeDictionarySeq(string xFormType)
        {
            // Clearing first lets this method be called again without Add throwing on a key that
            // is already present.
            seq.Clear();

            // Exact, case-sensitive match. Any name other than the two handled here leaves seq
            // empty, so a following pass would write no fields and each record would be an empty
            // string.
            if (xFormType.Equals("PSSET2WOD"))
            {
                foreach (string s in seq2WOD)
                {
                    // Null placeholder. The loop in PSSETransformerListSeq assigns the real text
                    // per unit.
                    seq.Add(s, null);
                }
            }
            else if (xFormType.Equals("PSSET3W"))
            {
                foreach (string s in seq3W)
                {
                    seq.Add(s, null);
                }
            }
        }

        /// <summary>
        /// Returns all records: one string per two-winding unit, then one per three-winding unit,
        /// each only if its IID is a key of Transformers. Between the two passes it switches seq to
        /// the three-winding layout and leaves it that way on return. The two-winding pass
        /// therefore takes its keys from whatever layout seq holds on entry.
        /// </summary>
        public List<string> PSSETransformerListSeq()
        {
            List<string> seqList = new List<string>();

            // Snapshot of the keys in seq. The switch loops walk this copy and write seq by key,
            // rather than walking seq.Keys while changing the same dictionary, which can throw.
            List<string> keys = new List<string>();

            foreach (string s in seq.Keys)
            {
                keys.Add(s);
            }

            // Units whose IID has no entry in Transformers are skipped and produce no record.
            // Record order follows list order.
            foreach (var xForm in PDE.LayOut.Transformer2WList)
            {
                uint iid = xForm.IID;
                if (Transformers.ContainsKey(iid))
                {
                    // Bus-side values for this unit, read by key: I, J and CKT here, plus K in the
                    // three-winding pass. If one of those keys were absent, the indexer would
                    // throw KeyNotFoundException.
                    Dictionary<string, string> xFormBuses = Transformers[iid];
                    double impedance;
                    double xOverR;

                    // Text that fails to parse leaves the out value at 0 rather than throwing, so
                    // blank or bad inputs flow through as zeros.
                    double.TryParse(xForm.AnsiZeroZ, out impedance);
                    double.TryParse(xForm.AnsiZeroXR, out xOverR);

                    // Splits magnitude Z into its resistive part using X/R: R = Z/√(1+(X/R)²).
                    // Example: Z = 8 and X/R = 10 give 8/√101 ≈ 0.796, and /100 gives ≈ 0.00796.
                    // An X/R of 0, which is also what a parse failure yields, gives R = Z/100.
                    double UZ = impedance / Math.Sqrt(1 + Math.Pow(xOverR, 2)) / 100.0; // per unit
                    // Reactive part, X = Z/√(1+1/(X/R)²). Same example: 8/√1.01 ≈ 7.96, and /100
                    // gives ≈ 0.0796. With X/R = 0, 1/0 is infinity in double arithmetic, so X
                    // comes out as 0 and the unit is purely resistive.
                    double UX = impedance / Math.Sqrt(1 + (1 / Math.Pow(xOverR, 2))) / 100.0;

                    // The impedance variable is reused for AnsiMVA. This works only because UZ and
                    // UX are already computed; moving this line above them would feed the rating
                    // into the split.
                    double.TryParse(xForm.AnsiMVA, out impedance);

                    // Rescales the per-unit parts by the rating: R = UZ × 100 / (rating/1000).
                    // Continuing with AnsiMVA = 10000: 0.00796 × 100 / 10 ≈ 0.0796, and X = 0.0796
                    // × 100 / 10 ≈ 0.796. A zero rating divides by zero, giving infinity, or NaN
                    // when the numerator is also zero.
                    double R = (UZ * 100.0 / (impedance / 1000.0));
                    double X = (UX * 100.0 / (impedance / 1000.0));
                    double primVN;
                    double secVN;
                    double ohmpr;
                    double ohmse;
                    double ohmprZBase;
                    double ohmseZBase;

                    double.TryParse(xForm.PrimkV, out primVN);
                    double.TryParse(xForm.PrimGroundingAmpers1, out ohmpr);
                    // Turns grounding current into ohms as line-to-neutral volts over amps: kV ×
                    // 1000 / (A × √3). Example: 13.8 kV and 400 A give 13800 / 692.8 ≈ 19.92 Ω.
                    // Zero or unparsed amps give infinity, or NaN if kV is also zero. The amps
                    // variable is overwritten with the result.
                    ohmpr = primVN * 1000.0 / (ohmpr * Math.Sqrt(3));

                    double.TryParse(xForm.SeckV, out secVN);
                    double.TryParse(xForm.SecGroundingAmpers1, out ohmse);
                    // Same conversion for the secondary. Example: 4.16 kV and 200 A give 4160 /
                    // 346.4 ≈ 12.01 Ω.
                    ohmse = secVN * 1000.0 / (ohmse * Math.Sqrt(3));

                    // Base impedance as kV² / 100, used to turn grounding ohms into per-unit
                    // terms. Examples: 13.8² / 100 ≈ 1.904 gives 19.92 / 1.904 ≈ 10.46 for the
                    // primary. 4.16² / 100 ≈ 0.173 gives 12.01 / 0.173 ≈ 69.4 for the secondary.
                    ohmprZBase = Math.Pow(primVN, 2) / 100.0;
                    ohmseZBase = Math.Pow(secVN, 2) / 100.0;

                    // Writes each key for this unit. Most cases assign only under listed winding
                    // combinations. When none matches, the key keeps the previous unit's text, or
                    // null for the first unit after the layout was set.
                    foreach (var s in keys)
                    {
                        switch (s)
                        {
                            case "I":
                                // Bus values are copied unchanged. The join adds no separators, so
                                // any delimiter between fields must already be in this text.
                                seq["I"] = xFormBuses["I"];
                                break;

                            case "J":
                                seq["J"] = xFormBuses["J"];
                                break;

                            case "K":
                                // The two-winding record has no third bus, so K is a fixed zero
                                // field.
                                seq["K"] = "  0,";
                                break;

                            case "ICKT":
                                // The circuit field is taken from the bus data's CKT entry,
                                // because that dictionary has no key named ICKT.
                                seq["ICKT"] = xFormBuses["CKT"];
                                break;

                            case "CC":
                                // Connection code from the primary and secondary settings,
                                // compared as trimmed text. For primary 1: secondary 1, or
                                // secondary 0 with grounding 0, gives 4. Secondary 0 with
                                // grounding 1, 2 or 3 gives 3. Any other secondary value writes
                                // nothing.
                                if (xForm.PrimConnectionButton != null && xForm.PrimConnectionButton.Trim().Equals("1"))
                                {
                                    if (xForm.SecConnectionButton != null)
                                    {
                                        if (xForm.SecConnectionButton.Trim().Equals("1"))
                                        {
                                            // PadLeft(6) widens the four-character "  4," to "
                                            // 4,", right-aligning the code in six columns.
                                            seq["CC"] = "  4,".PadLeft(6);
                                        }
                                        else if (xForm.SecConnectionButton.Trim().Equals("0") && xForm.SecGroundingType != null)
                                        {
                                            if (xForm.SecGroundingType.Trim().Equals("0"))
                                            {
                                                seq["CC"] = "  4,".PadLeft(6);
                                            }
                                            else if (xForm.SecGroundingType.Trim().Equals("1"))
                                            {
                                                // Primary 1 with a grounded secondary (types 1 to 3)
                                                // is the only combination that gives code 3.
                                                seq["CC"] = "  3,".PadLeft(6);
                                            }
                                            else if (xForm.SecGroundingType.Trim().Equals("2"))
                                            {
                                                seq["CC"] = "  3,".PadLeft(6);
                                            }
                                            else if (xForm.SecGroundingType.Trim().Equals("3"))
                                            {
                                                seq["CC"] = "  3,".PadLeft(6);
                                            }
                                        }
                                    }
                                }
                                else if (xForm.PrimConnectionButton != null && xForm.PrimConnectionButton.Trim().Equals("0") && (xForm.PrimGroundingType == null || xForm.PrimGroundingType.Trim().Equals("0")))
                                {
                                    // Primary 0 with no grounding type, or with grounding 0, gives
                                    // 4 for every secondary combination handled.
                                    if (xForm.SecConnectionButton != null)
                                    {
                                        if (xForm.SecConnectionButton.Trim().Equals("1"))
                                        {
                                            seq["CC"] = "  4,".PadLeft(6);
                                        }
                                        else if (xForm.SecConnectionButton.Trim().Equals("0") && xForm.SecGroundingType != null)
                                        {
                                            if (xForm.SecGroundingType.Trim().Equals("0"))
                                            {
                                                seq["CC"] = "  4,".PadLeft(6);
                                            }
                                            else if (xForm.SecGroundingType.Trim().Equals("1"))
                                            {
                                                seq["CC"] = "  4,".PadLeft(6);
                                            }
                                            else if (xForm.SecGroundingType.Trim().Equals("2"))
                                            {
                                                seq["CC"] = "  4,".PadLeft(6);
                                            }
                                            else if (xForm.SecGroundingType.Trim().Equals("3"))
                                            {
                                                seq["CC"] = "  4,".PadLeft(6);
                                            }
                                        }
                                    }
                                }
                                else if (xForm.PrimConnectionButton != null && xForm.PrimConnectionButton.Trim().Equals("0") && xForm.PrimGroundingType.Trim().Equals("1"))
                                {
                                    // Primary 0 with grounding 1: secondary 1 gives 2, secondary 0
                                    // ungrounded (type 0) gives 4, and secondary grounding 1, 2 or
                                    // 3 gives 1. Primary grounding 2 and 3 below follow the same
                                    // table.
                                    if (xForm.SecConnectionButton != null)
                                    {
                                        if (xForm.SecConnectionButton.Trim().Equals("1"))
                                        {
                                            // Code 2 arises only when a grounded primary (button
                                            // 0, types 1 to 3) meets secondary 1.
                                            seq["CC"] = "  2,".PadLeft(6);
                                        }
                                        else if (xForm.SecConnectionButton.Trim().Equals("0") && xForm.SecGroundingType != null)
                                        {
                                            if (xForm.SecGroundingType.Trim().Equals("0"))
                                            {
                                                seq["CC"] = "  4,".PadLeft(6);
                                            }
                                            else if (xForm.SecGroundingType.Trim().Equals("1"))
                                            {
                                                // Code 1 arises only when both windings are button 0
                                                // with grounding 1, 2 or 3.
                                                seq["CC"] = "  1,".PadLeft(6);
                                            }
                                            else if (xForm.SecGroundingType.Trim().Equals("2"))
                                            {
                                                seq["CC"] = "  1,".PadLeft(6);
                                            }
                                            else if (xForm.SecGroundingType.Trim().Equals("3"))
                                            {
                                                seq["CC"] = "  1,".PadLeft(6);
                                            }
                                        }
                                    }
                                }
                                else if (xForm.PrimConnectionButton != null && xForm.PrimConnectionButton.Trim().Equals("0") && xForm.PrimGroundingType.Trim().Equals("2"))
                                {
                                    if (xForm.SecConnectionButton != null)
                                    {
                                        if (xForm.SecConnectionButton.Trim().Equals("1"))
                                        {
                                            seq["CC"] = "  2,".PadLeft(6);
                                        }
                                        else if (xForm.SecConnectionButton.Trim().Equals("0") && xForm.SecGroundingType != null)
                                        {
                                            if (xForm.SecGroundingType.Trim().Equals("0"))
                                            {
                                                seq["CC"] = "  4,".PadLeft(6);
                                            }
                                            else if (xForm.SecGroundingType.Trim().Equals("1"))
                                            {
                                                seq["CC"] = "  1,".PadLeft(6);
                                            }
                                            else if (xForm.SecGroundingType.Trim().Equals("2"))
                                            {
                                                seq["CC"] = "  1,".PadLeft(6);
                                            }
                                            else if (xForm.SecGroundingType.Trim().Equals("3"))
                                            {
                                                seq["CC"] = "  1,".PadLeft(6);
                                            }
                                        }
                                    }
                                }
                                else if (xForm.PrimConnectionButton != null && xForm.PrimConnectionButton.Trim().Equals("0") && xForm.PrimGroundingType.Trim().Equals("3"))
                                {
                                    if (xForm.SecConnectionButton != null)
                                    {
                                        if (xForm.SecConnectionButton.Trim().Equals("1"))
                                        {
                                            seq["CC"] = "  2,".PadLeft(6);
                                        }
                                        else if (xForm.SecConnectionButton.Trim().Equals("0") && xForm.SecGroundingType != null)
                                        {
                                            if (xForm.SecGroundingType.Trim().Equals("0"))
                                            {
                                                seq["CC"] = "  4,".PadLeft(6);
                                            }
                                            else if (xForm.SecGroundingType.Trim().Equals("1"))
                                            {
                                                seq["CC"] = "  1,".PadLeft(6);
                                            }
                                            else if (xForm.SecGroundingType.Trim().Equals("2"))
                                            {
                                                seq["CC"] = "  1,".PadLeft(6);
                                            }
                                            else if (xForm.SecGroundingType.Trim().Equals("3"))
                                            {
                                                seq["CC"] = "  1,".PadLeft(6);
                                            }
                                        }
                                    }
                                }
                                // A primary setting other than those handled, such as grounding
                                // type 4 or a button that is neither 0 nor 1, reaches here with CC
                                // unchanged.
                                break;

                            case "RG":
                                if (PsseConnection.ToDouble(xForm.PrimConnectionButton) == 1)
                                {
                                    if (PsseConnection.ToDouble(xForm.SecConnectionButton) == 1)
                                    {
                                        // "  0.0," is already six characters long, so PadLeft(6)
                                        // leaves it unchanged.
                                        seq["RG"] = "  0.0,".PadLeft(6);
                                    }
                                    else if (PsseConnection.ToDouble(xForm.SecConnectionButton) == 0 && PsseConnection.ToDouble(xForm.SecGroundingType) == 0)
                                    {
                                        seq["RG"] = "  0.0,".PadLeft(6);
                                    }
                                    else if (PsseConnection.ToDouble(xForm.SecConnectionButton) == 0 && PsseConnection.ToDouble(xForm.SecGroundingType) == 1)
                                    {
                                        seq["RG"] = "  0.0,".PadLeft(6);
                                    }
                                    else if (PsseConnection.ToDouble(xForm.SecConnectionButton) == 0 && PsseConnection.ToDouble(xForm.SecGroundingType) == 2)
                                    {
                                        // Computed fields are padded to at least eight characters
                                        // and followed by a comma. PadLeft never truncates, so
                                        // longer text widens the record. With the secondary
                                        // example, the value is 12.01 / 0.173 ≈ 69.4.
                                        seq["RG"] = PsseConnection.formatNumber(ohmse / ohmseZBase).PadLeft(8) + ",";
                                    }
                                    else if (PsseConnection.ToDouble(xForm.SecConnectionButton) == 0 && PsseConnection.ToDouble(xForm.SecGroundingType) == 3)
                                    {
                                        seq["RG"] = "  0.0,".PadLeft(6);
                                    }
                                }
                                else if (PsseConnection.ToDouble(xForm.PrimConnectionButton) == 0 && PsseConnection.ToDouble(xForm.PrimGroundingType) == 0)
                                {
                                    if (PsseConnection.ToDouble(xForm.SecConnectionButton) == 1)
                                    {
                                        seq["RG"] = "  0.0,".PadLeft(6);
                                    }
                                    else if (PsseConnection.ToDouble(xForm.SecConnectionButton) == 0 && PsseConnection.ToDouble(xForm.SecGroundingType) == 0)
                                    {
                                        seq["RG"] = "  0.0,".PadLeft(6);
                                    }
                                    else if (PsseConnection.ToDouble(xForm.SecConnectionButton) == 0 && PsseConnection.ToDouble(xForm.SecGroundingType) == 1)
                                    {
                                        seq["RG"] = "  0.0,".PadLeft(6);
                                    }
                                    else if (PsseConnection.ToDouble(xForm.SecConnectionButton) == 0 && PsseConnection.ToDouble(xForm.SecGroundingType) == 2)
                                    {
                                        seq["RG"] = PsseConnection.formatNumber(ohmse / ohmseZBase).PadLeft(8) + ",";
                                    }
                                    else if (PsseConnection.ToDouble(xForm.SecConnectionButton) == 0 && PsseConnection.ToDouble(xForm.SecGroundingType) == 3)
                                    {
                                        seq["RG"] = "  0.0,".PadLeft(6);
                                    }
                                }
                                else if (PsseConnection.ToDouble(xForm.PrimConnectionButton) == 0 && PsseConnection.ToDouble(xForm.PrimGroundingType) == 1)
                                {
                                    if (PsseConnection.ToDouble(xForm.SecConnectionButton) == 1)
                                    {
                                        seq["RG"] = "  0.0,".PadLeft(6);
                                    }
                                    else if (PsseConnection.ToDouble(xForm.SecConnectionButton) == 0 && PsseConnection.ToDouble(xForm.SecGroundingType) == 0)
                                    {
                                        seq["RG"] = "  0.0,".PadLeft(6);
                                    }
                                    else if (PsseConnection.ToDouble(xForm.SecConnectionButton) == 0 && PsseConnection.ToDouble(xForm.SecGroundingType) == 1)
                                    {
                                        seq["RG"] = "  0.0,".PadLeft(6);
                                    }
                                    else if (PsseConnection.ToDouble(xForm.SecConnectionButton) == 0 && PsseConnection.ToDouble(xForm.SecGroundingType) == 2)
                                    {
                                        seq["RG"] = PsseConnection.formatNumber(ohmse / ohmseZBase).PadLeft(8) + ",";
                                    }
                                    else if (PsseConnection.ToDouble(xForm.SecConnectionButton) == 0 && PsseConnection.ToDouble(xForm.SecGroundingType) == 3)
                                    {
                                        seq["RG"] = "  0.0,".PadLeft(6);
                                    }
                                }
                                else if (PsseConnection.ToDouble(xForm.PrimConnectionButton) == 0 && PsseConnection.ToDouble(xForm.PrimGroundingType) == 2)
                                {
                                    if (PsseConnection.ToDouble(xForm.SecConnectionButton) == 1)
                                    {
                                        // Primary type 2 wins: the primary term is written
                                        // whatever the secondary grounding, including secondary
                                        // type 2, so RG never sums the two windings.
                                        seq["RG"] = PsseConnection.formatNumber(ohmpr / ohmprZBase).PadLeft(8) + ",";
                                    }
                                    else if (PsseConnection.ToDouble(xForm.SecConnectionButton) == 0 && PsseConnection.ToDouble(xForm.SecGroundingType) == 0)
                                    {
                                        seq["RG"] = PsseConnection.formatNumber(ohmpr / ohmprZBase).PadLeft(8) + ",";
                                    }
                                    else if (PsseConnection.ToDouble(xForm.SecConnectionButton) == 0 && PsseConnection.ToDouble(xForm.SecGroundingType) == 1)
                                    {
                                        seq["RG"] = PsseConnection.formatNumber(ohmpr / ohmprZBase).PadLeft(8) + ",";
                                    }
                                    else if (PsseConnection.ToDouble(xForm.SecConnectionButton) == 0 && PsseConnection.ToDouble(xForm.SecGroundingType) == 2)
                                    {
                                        seq["RG"] = PsseConnection.formatNumber(ohmpr / ohmprZBase).PadLeft(8) + ",";
                                    }
                                    else if (PsseConnection.ToDouble(xForm.SecConnectionButton) == 0 && PsseConnection.ToDouble(xForm.SecGroundingType) == 3)
                                    {
                                        seq["RG"] = PsseConnection.formatNumber(ohmpr / ohmprZBase).PadLeft(8) + ",";
                                    }
                                }
                                else if (PsseConnection.ToDouble(xForm.PrimConnectionButton) == 0 && PsseConnection.ToDouble(xForm.PrimGroundingType) == 3)
                                {
                                    if (PsseConnection.ToDouble(xForm.SecConnectionButton) == 1)
                                    {
                                        seq["RG"] = "  0.0,".PadLeft(6);
                                    }
                                    else if (PsseConnection.ToDouble(xForm.SecConnectionButton) == 0 && PsseConnection.ToDouble(xForm.SecGroundingType) == 0)
                                    {
                                        seq["RG"] = "  0.0,".PadLeft(6);
                                    }
                                    else if (PsseConnection.ToDouble(xForm.SecConnectionButton) == 0 && PsseConnection.ToDouble(xForm.SecGroundingType) == 1)
                                    {
                                        seq["RG"] = "  0.0,".PadLeft(6);
                                    }
                                    else if (PsseConnection.ToDouble(xForm.SecConnectionButton) == 0 && PsseConnection.ToDouble(xForm.SecGroundingType) == 2)
                                    {
                                        seq["RG"] = PsseConnection.formatNumber(ohmse / ohmseZBase).PadLeft(8) + ",";
                                    }
                                    else if (PsseConnection.ToDouble(xForm.SecConnectionButton) == 0 && PsseConnection.ToDouble(xForm.SecGroundingType) == 3)
                                    {
                                        seq["RG"] = "  0.0,".PadLeft(6);
                                    }
                                }
                                break;

                            case "XG":
                                // Grounding reactance mirrors RG, with grounding type 3 in place
                                // of type 2. Secondary 0 with type 3 gives the secondary term, and
                                // primary 0 with type 3 gives the primary term. Every other
                                // handled case gives 0.0.
                                if (PsseConnection.ToDouble(xForm.PrimConnectionButton) == 1)
                                {
                                    if (PsseConnection.ToDouble(xForm.SecConnectionButton) == 1)
                                    {
                                        seq["XG"] = "  0.0,".PadLeft(6);
                                    }
                                    else if (PsseConnection.ToDouble(xForm.SecConnectionButton) == 0 && PsseConnection.ToDouble(xForm.SecGroundingType) == 0)
                                    {
                                        seq["XG"] = "  0.0,".PadLeft(6);
                                    }
                                    else if (PsseConnection.ToDouble(xForm.SecConnectionButton) == 0 && PsseConnection.ToDouble(xForm.SecGroundingType) == 1)
                                    {
                                        seq["XG"] = "  0.0,".PadLeft(6);
                                    }
                                    else if (PsseConnection.ToDouble(xForm.SecConnectionButton) == 0 && PsseConnection.ToDouble(xForm.SecGroundingType) == 2)
                                    {
                                        seq["XG"] = "  0.0,".PadLeft(6);
                                    }
                                    else if (PsseConnection.ToDouble(xForm.SecConnectionButton) == 0 && PsseConnection.ToDouble(xForm.SecGroundingType) == 3)
                                    {
                                        // Secondary type-3 term alone, because the primary here is
                                        // not grounded through type 3. With the example figures, ≈
                                        // 69.4.
                                        seq["XG"] = PsseConnection.formatNumber(ohmse / ohmseZBase).PadLeft(8) + ",";
                                    }
                                }
                                else if (PsseConnection.ToDouble(xForm.PrimConnectionButton) == 0 && PsseConnection.ToDouble(xForm.PrimGroundingType) == 0)
                                {
                                    if (PsseConnection.ToDouble(xForm.SecConnectionButton) == 1)
                                    {
                                        seq["XG"] = "  0.0,".PadLeft(6);
                                    }
                                    else if (PsseConnection.ToDouble(xForm.SecConnectionButton) == 0 && PsseConnection.ToDouble(xForm.SecGroundingType) == 0)
                                    {
                                        seq["XG"] = "  0.0,".PadLeft(6);
                                    }
                                    else if (PsseConnection.ToDouble(xForm.SecConnectionButton) == 0 && PsseConnection.ToDouble(xForm.SecGroundingType) == 1)
                                    {
                                        seq["XG"] = "  0.0,".PadLeft(6);
                                    }
                                    else if (PsseConnection.ToDouble(xForm.SecConnectionButton) == 0 && PsseConnection.ToDouble(xForm.SecGroundingType) == 2)
                                    {
                                        seq["XG"] = "  0.0,".PadLeft(6);
                                    }
                                    else if (PsseConnection.ToDouble(xForm.SecConnectionButton) == 0 && PsseConnection.ToDouble(xForm.SecGroundingType) == 3)
                                    {
                                        seq["XG"] = PsseConnection.formatNumber(ohmse / ohmseZBase).PadLeft(8) + ",";
                                    }
                                }
                                else if (PsseConnection.ToDouble(xForm.PrimConnectionButton) == 0 && PsseConnection.ToDouble(xForm.PrimGroundingType) == 1)
                                {
                                    if (PsseConnection.ToDouble(xForm.SecConnectionButton) == 1)
                                    {
                                        seq["XG"] = "  0.0,".PadLeft(6);
                                    }
                                    else if (PsseConnection.ToDouble(xForm.SecConnectionButton) == 0 && PsseConnection.ToDouble(xForm.SecGroundingType) == 0)
                                    {
                                        seq["XG"] = "  0.0,".PadLeft(6);
                                    }
                                    else if (PsseConnection.ToDouble(xForm.SecConnectionButton) == 0 && PsseConnection.ToDouble(xForm.SecGroundingType) == 1)
                                    {
                                        seq["XG"] = "  0.0,".PadLeft(6);
                                    }
                                    else if (PsseConnection.ToDouble(xForm.SecConnectionButton) == 0 && PsseConnection.ToDouble(xForm.SecGroundingType) == 2)
                                    {
                                        seq["XG"] = "  0.0,".PadLeft(6);
                                    }
                                    else if (PsseConnection.ToDouble(xForm.SecConnectionButton) == 0 && PsseConnection.ToDouble(xForm.SecGroundingType) == 3)
                                    {
                                        seq["XG"] = PsseConnection.formatNumber(ohmse / ohmseZBase).PadLeft(8) + ",";
                                    }
                                }
                                else if (PsseConnection.ToDouble(xForm.PrimConnectionButton) == 0 && PsseConnection.ToDouble(xForm.PrimGroundingType) == 2)
                                {
                                    if (PsseConnection.ToDouble(xForm.SecConnectionButton) == 1)
                                    {
                                        seq["XG"] = "  0.0,".PadLeft(6);
                                    }
                                    else if (PsseConnection.ToDouble(xForm.SecConnectionButton) == 0 && PsseConnection.ToDouble(xForm.SecGroundingType) == 0)
                                    {
                                        seq["XG"] = "  0.0,".PadLeft(6);
                                    }
                                    else if (PsseConnection.ToDouble(xForm.SecConnectionButton) == 0 && PsseConnection.ToDouble(xForm.SecGroundingType) == 1)
                                    {
                                        seq["XG"] = "  0.0,".PadLeft(6);
                                    }
                                    else if (PsseConnection.ToDouble(xForm.SecConnectionButton) == 0 && PsseConnection.ToDouble(xForm.SecGroundingType) == 2)
                                    {
                                        seq["XG"] = "  0.0,".PadLeft(6);
                                    }
                                    else if (PsseConnection.ToDouble(xForm.SecConnectionButton) == 0 && PsseConnection.ToDouble(xForm.SecGroundingType) == 3)
                                    {
                                        seq["XG"] = PsseConnection.formatNumber(ohmse / ohmseZBase).PadLeft(8) + ",";
                                    }
                                }
                                else if (PsseConnection.ToDouble(xForm.PrimConnectionButton) == 0 && PsseConnection.ToDouble(xForm.PrimGroundingType) == 3)
                                {
                                    if (PsseConnection.ToDouble(xForm.SecConnectionButton) == 1)
                                    {
                                        seq["XG"] = PsseConnection.formatNumber(ohmpr / ohmprZBase).PadLeft(8) + ",";
                                    }
                                    else if (PsseConnection.ToDouble(xForm.SecConnectionButton) == 0 && PsseConnection.ToDouble(xForm.SecGroundingType) == 0)
                                    {
                                        seq["XG"] = PsseConnection.formatNumber(ohmpr / ohmprZBase).PadLeft(8) + ",";
                                    }
                                    else if (PsseConnection.ToDouble(xForm.SecConnectionButton) == 0 && PsseConnection.ToDouble(xForm.SecGroundingType) == 1)
                                    {
                                        seq["XG"] = PsseConnection.formatNumber(ohmpr / ohmprZBase).PadLeft(8) + ",";
                                    }
                                    else if (PsseConnection.ToDouble(xForm.SecConnectionButton) == 0 && PsseConnection.ToDouble(xForm.SecGroundingType) == 2)
                                    {
                                        seq["XG"] = PsseConnection.formatNumber(ohmpr / ohmprZBase).PadLeft(8) + ",";
                                    }
                                    else if (PsseConnection.ToDouble(xForm.SecConnectionButton) == 0 && PsseConnection.ToDouble(xForm.SecGroundingType) == 3)
                                    {
                                        // Unlike RG, both type-3 windings are summed here. With
                                        // the examples above, 10.46 + 69.4 ≈ 79.9.
                                        seq["XG"] = PsseConnection.formatNumber((ohmpr / ohmprZBase) + (ohmse / ohmseZBase)).PadLeft(8) + ",";
                                    }
                                }
                                break;

                            case "R1":
                                // Resistance field: the rated R, plus grounding terms in some
                                // combinations. Primary 1, or primary 0 with type 0, always gives
                                // R alone. Primary 0 with type 1 or 3 adds the secondary term only
                                // when the secondary is button 0 with type 2. Primary 0 with type
                                // 2 adds the primary term for secondary grounding 1, 2 or 3, and
                                // also the secondary term when that type is 2.
                                if (PsseConnection.ToDouble(xForm.PrimConnectionButton) == 1)
                                {
                                    if (PsseConnection.ToDouble(xForm.SecConnectionButton) == 1)
                                    {
                                        seq["R1"] = PsseConnection.formatNumber(R).PadLeft(8) + ",";
                                    }
                                    else if (PsseConnection.ToDouble(xForm.SecConnectionButton) == 0 && PsseConnection.ToDouble(xForm.SecGroundingType) == 0)
                                    {
                                        seq["R1"] = PsseConnection.formatNumber(R).PadLeft(8) + ",";
                                    }
                                    else if (PsseConnection.ToDouble(xForm.SecConnectionButton) == 0 && PsseConnection.ToDouble(xForm.SecGroundingType) == 1)
                                    {
                                        seq["R1"] = PsseConnection.formatNumber(R).PadLeft(8) + ",";
                                    }
                                    else if (PsseConnection.ToDouble(xForm.SecConnectionButton) == 0 && PsseConnection.ToDouble(xForm.SecGroundingType) == 2)
                                    {
                                        seq["R1"] = PsseConnection.formatNumber(R).PadLeft(8) + ",";
                                    }
                                    else if (PsseConnection.ToDouble(xForm.SecConnectionButton) == 0 && PsseConnection.ToDouble(xForm.SecGroundingType) == 3)
                                    {
                                        seq["R1"] = PsseConnection.formatNumber(R).PadLeft(8) + ",";
                                    }
                                }
                                else if (PsseConnection.ToDouble(xForm.PrimConnectionButton) == 0 && PsseConnection.ToDouble(xForm.PrimGroundingType) == 0)
                                {
                                    if (PsseConnection.ToDouble(xForm.SecConnectionButton) == 1)
                                    {
                                        seq["R1"] = PsseConnection.formatNumber(R).PadLeft(8) + ",";
                                    }
                                    else if (PsseConnection.ToDouble(xForm.SecConnectionButton) == 0 && PsseConnection.ToDouble(xForm.SecGroundingType) == 0)
                                    {
                                        seq["R1"] = PsseConnection.formatNumber(R).PadLeft(8) + ",";
                                    }
                                    else if (PsseConnection.ToDouble(xForm.SecConnectionButton) == 0 && PsseConnection.ToDouble(xForm.SecGroundingType) == 1)
                                    {
                                        seq["R1"] = PsseConnection.formatNumber(R).PadLeft(8) + ",";
                                    }
                                    else if (PsseConnection.ToDouble(xForm.SecConnectionButton) == 0 && PsseConnection.ToDouble(xForm.SecGroundingType) == 2)
                                    {
                                        seq["R1"] = PsseConnection.formatNumber(R).PadLeft(8) + ",";
                                    }
                                    else if (PsseConnection.ToDouble(xForm.SecConnectionButton) == 0 && PsseConnection.ToDouble(xForm.SecGroundingType) == 3)
                                    {
                                        seq["R1"] = PsseConnection.formatNumber(R).PadLeft(8) + ",";
                                    }
                                }
                                else if (PsseConnection.ToDouble(xForm.PrimConnectionButton) == 0 && PsseConnection.ToDouble(xForm.PrimGroundingType) == 1)
                                {
                                    if (PsseConnection.ToDouble(xForm.SecConnectionButton) == 1)
                                    {
                                        seq["R1"] = PsseConnection.formatNumber(R).PadLeft(8) + ",";
                                    }
                                    else if (PsseConnection.ToDouble(xForm.SecConnectionButton) == 0 && PsseConnection.ToDouble(xForm.SecGroundingType) == 0)
                                    {
                                        seq["R1"] = PsseConnection.formatNumber(R).PadLeft(8) + ",";
                                    }
                                    else if (PsseConnection.ToDouble(xForm.SecConnectionButton) == 0 && PsseConnection.ToDouble(xForm.SecGroundingType) == 1)
                                    {
                                        seq["R1"] = PsseConnection.formatNumber(R).PadLeft(8) + ",";
                                    }
                                    else if (PsseConnection.ToDouble(xForm.SecConnectionButton) == 0 && PsseConnection.ToDouble(xForm.SecGroundingType) == 2)
                                    {
                                        // Example with the figures above: 0.0796 + 69.4 ≈ 69.5.
                                        seq["R1"] = PsseConnection.formatNumber(R + (ohmse / ohmseZBase)).PadLeft(8) + ",";
                                    }
                                    else if (PsseConnection.ToDouble(xForm.SecConnectionButton) == 0 && PsseConnection.ToDouble(xForm.SecGroundingType) == 3)
                                    {
                                        seq["R1"] = PsseConnection.formatNumber(R).PadLeft(8) + ",";
                                    }
                                }
                                else if (PsseConnection.ToDouble(xForm.PrimConnectionButton) == 0 && PsseConnection.ToDouble(xForm.PrimGroundingType) == 2)
                                {
                                    if (PsseConnection.ToDouble(xForm.SecConnectionButton) == 1)
                                    {
                                        seq["R1"] = PsseConnection.formatNumber(R).PadLeft(8) + ",";
                                    }
                                    else if (PsseConnection.ToDouble(xForm.SecConnectionButton) == 0 && PsseConnection.ToDouble(xForm.SecGroundingType) == 0)
                                    {
                                        seq["R1"] = PsseConnection.formatNumber(R).PadLeft(8) + ",";
                                    }
                                    else if (PsseConnection.ToDouble(xForm.SecConnectionButton) == 0 && PsseConnection.ToDouble(xForm.SecGroundingType) == 1)
                                    {
                                        seq["R1"] = PsseConnection.formatNumber(R + (ohmpr / ohmprZBase)).PadLeft(8) + ",";
                                    }
                                    else if (PsseConnection.ToDouble(xForm.SecConnectionButton) == 0 && PsseConnection.ToDouble(xForm.SecGroundingType) == 2)
                                    {
                                        // Both windings grounded through type 2. With the
                                        // examples, 0.0796 + 10.46 + 69.4 ≈ 79.9.
                                        seq["R1"] = PsseConnection.formatNumber(R + (ohmpr / ohmprZBase) + (ohmse / ohmseZBase)).PadLeft(8) + ",";
                                    }
                                    else if (PsseConnection.ToDouble(xForm.SecConnectionButton) == 0 && PsseConnection.ToDouble(xForm.SecGroundingType) == 3)
                                    {
                                        seq["R1"] = PsseConnection.formatNumber(R + (ohmpr / ohmprZBase)).PadLeft(8) + ",";
                                    }
                                }
                                else if (PsseConnection.ToDouble(xForm.PrimConnectionButton) == 0 && PsseConnection.ToDouble(xForm.PrimGroundingType) == 3)
                                {
                                    if (PsseConnection.ToDouble(xForm.SecConnectionButton) == 1)
                                    {
                                        seq["R1"] = PsseConnection.formatNumber(R).PadLeft(8) + ",";
                                    }
                                    else if (PsseConnection.ToDouble(xForm.SecConnectionButton) == 0 && PsseConnection.ToDouble(xForm.SecGroundingType) == 0)
                                    {
                                        seq["R1"] = PsseConnection.formatNumber(R).PadLeft(8) + ",";
                                    }
                                    else if (PsseConnection.ToDouble(xForm.SecConnectionButton) == 0 && PsseConnection.ToDouble(xForm.SecGroundingType) == 1)
                                    {
                                        seq["R1"] = PsseConnection.formatNumber(R).PadLeft(8) + ",";
                                    }
                                    else if (PsseConnection.ToDouble(xForm.SecConnectionButton) == 0 && PsseConnection.ToDouble(xForm.SecGroundingType) == 2)
                                    {
                                        seq["R1"] = PsseConnection.formatNumber(R + (ohmse / ohmseZBase)).PadLeft(8) + ",";
                                    }
                                    else if (PsseConnection.ToDouble(xForm.SecConnectionButton) == 0 && PsseConnection.ToDouble(xForm.SecGroundingType) == 3)
                                    {
                                        seq["R1"] = PsseConnection.formatNumber(R).PadLeft(8) + ",";
                                    }
                                }
                                break;

                            case "X1":
                                // Reactance field. It gets a trailing comma only when primary 0
                                // (grounding 0 to 3) meets secondary 1; every other path writes it
                                // without one. R2 and X2 are empty, so this is the last text of
                                // the two-winding record. Primary 1, or primary 0 with type 0,
                                // gives X alone.
                                if (PsseConnection.ToDouble(xForm.PrimConnectionButton) == 1)
                                {
                                    if (PsseConnection.ToDouble(xForm.SecConnectionButton) == 1)
                                    {
                                        seq["X1"] = PsseConnection.formatNumber(X).PadLeft(8);
                                    }
                                    else if (PsseConnection.ToDouble(xForm.SecConnectionButton) == 0 && PsseConnection.ToDouble(xForm.SecGroundingType) == 0)
                                    {
                                        seq["X1"] = PsseConnection.formatNumber(X).PadLeft(8);
                                    }
                                    else if (PsseConnection.ToDouble(xForm.SecConnectionButton) == 0 && PsseConnection.ToDouble(xForm.SecGroundingType) == 1)
                                    {
                                        seq["X1"] = PsseConnection.formatNumber(X).PadLeft(8);
                                    }
                                    else if (PsseConnection.ToDouble(xForm.SecConnectionButton) == 0 && PsseConnection.ToDouble(xForm.SecGroundingType) == 2)
                                    {
                                        seq["X1"] = PsseConnection.formatNumber(X).PadLeft(8);
                                    }
                                    else if (PsseConnection.ToDouble(xForm.SecConnectionButton) == 0 && PsseConnection.ToDouble(xForm.SecGroundingType) == 3)
                                    {
                                        seq["X1"] = PsseConnection.formatNumber(X).PadLeft(8);
                                    }
                                }
                                else if (PsseConnection.ToDouble(xForm.PrimConnectionButton) == 0 && PsseConnection.ToDouble(xForm.PrimGroundingType) == 0)
                                {
                                    if (PsseConnection.ToDouble(xForm.SecConnectionButton) == 1)
                                    {
                                        seq["X1"] = PsseConnection.formatNumber(X).PadLeft(8) + ",";
                                    }
                                    else if (PsseConnection.ToDouble(xForm.SecConnectionButton) == 0 && PsseConnection.ToDouble(xForm.SecGroundingType) == 0)
                                    {
                                        seq["X1"] = PsseConnection.formatNumber(X).PadLeft(8);
                                    }
                                    else if (PsseConnection.ToDouble(xForm.SecConnectionButton) == 0 && PsseConnection.ToDouble(xForm.SecGroundingType) == 1)
                                    {
                                        seq["X1"] = PsseConnection.formatNumber(X).PadLeft(8);
                                    }
                                    else if (PsseConnection.ToDouble(xForm.SecConnectionButton) == 0 && PsseConnection.ToDouble(xForm.SecGroundingType) == 2)
                                    {
                                        seq["X1"] = PsseConnection.formatNumber(X).PadLeft(8);
                                    }
                                    else if (PsseConnection.ToDouble(xForm.SecConnectionButton) == 0 && PsseConnection.ToDouble(xForm.SecGroundingType) == 3)
                                    {
                                        seq["X1"] = PsseConnection.formatNumber(X).PadLeft(8);
                                    }
                                }
                                else if (PsseConnection.ToDouble(xForm.PrimConnectionButton) == 0 && PsseConnection.ToDouble(xForm.PrimGroundingType) == 1)
                                {
                                    if (PsseConnection.ToDouble(xForm.SecConnectionButton) == 1)
                                    {
                                        // Primary 0 with type 1 or type 2 shares this table: X
                                        // alone, plus the secondary term only for secondary 0 with
                                        // type 3.
                                        seq["X1"] = PsseConnection.formatNumber(X).PadLeft(8) + ",";
                                    }
                                    else if (PsseConnection.ToDouble(xForm.SecConnectionButton) == 0 && PsseConnection.ToDouble(xForm.SecGroundingType) == 0)
                                    {
                                        seq["X1"] = PsseConnection.formatNumber(X).PadLeft(8);
                                    }
                                    else if (PsseConnection.ToDouble(xForm.SecConnectionButton) == 0 && PsseConnection.ToDouble(xForm.SecGroundingType) == 1)
                                    {
                                        seq["X1"] = PsseConnection.formatNumber(X).PadLeft(8);
                                    }
                                    else if (PsseConnection.ToDouble(xForm.SecConnectionButton) == 0 && PsseConnection.ToDouble(xForm.SecGroundingType) == 2)
                                    {
                                        seq["X1"] = PsseConnection.formatNumber(X).PadLeft(8);
                                    }
                                    else if (PsseConnection.ToDouble(xForm.SecConnectionButton) == 0 && PsseConnection.ToDouble(xForm.SecGroundingType) == 3)
                                    {
                                        // Only secondary grounding type 3 adds reactance here,
                                        // with no change for other primary types 1 and 2. Under
                                        // primary type 3, the branches further down add the
                                        // primary value alone or both values.
                                        seq["X1"] = PsseConnection.formatNumber(X + (ohmse / ohmseZBase)).PadLeft(8);
                                    }
                                }
                                else if (PsseConnection.ToDouble(xForm.PrimConnectionButton) == 0 && PsseConnection.ToDouble(xForm.PrimGroundingType) == 2)
                                {
                                    if (PsseConnection.ToDouble(xForm.SecConnectionButton) == 1)
                                    {
                                        seq["X1"] = PsseConnection.formatNumber(X).PadLeft(8) + ",";
                                    }
                                    else if (PsseConnection.ToDouble(xForm.SecConnectionButton) == 0 && PsseConnection.ToDouble(xForm.SecGroundingType) == 0)
                                    {
                                        seq["X1"] = PsseConnection.formatNumber(X).PadLeft(8);
                                    }
                                    else if (PsseConnection.ToDouble(xForm.SecConnectionButton) == 0 && PsseConnection.ToDouble(xForm.SecGroundingType) == 1)
                                    {
                                        seq["X1"] = PsseConnection.formatNumber(X).PadLeft(8);
                                    }
                                    else if (PsseConnection.ToDouble(xForm.SecConnectionButton) == 0 && PsseConnection.ToDouble(xForm.SecGroundingType) == 2)
                                    {
                                        seq["X1"] = PsseConnection.formatNumber(X).PadLeft(8);
                                    }
                                    else if (PsseConnection.ToDouble(xForm.SecConnectionButton) == 0 && PsseConnection.ToDouble(xForm.SecGroundingType) == 3)
                                    {
                                        seq["X1"] = PsseConnection.formatNumber(X + (ohmse / ohmseZBase)).PadLeft(8);
                                    }
                                }
                                else if (PsseConnection.ToDouble(xForm.PrimConnectionButton) == 0 && PsseConnection.ToDouble(xForm.PrimGroundingType) == 3)
                                {
                                    if (PsseConnection.ToDouble(xForm.SecConnectionButton) == 1)
                                    {
                                        seq["X1"] = PsseConnection.formatNumber(X).PadLeft(8) + ",";
                                    }
                                    else if (PsseConnection.ToDouble(xForm.SecConnectionButton) == 0 && PsseConnection.ToDouble(xForm.SecGroundingType) == 0)
                                    {
                                        seq["X1"] = PsseConnection.formatNumber(X).PadLeft(8);
                                    }
                                    else if (PsseConnection.ToDouble(xForm.SecConnectionButton) == 0 && PsseConnection.ToDouble(xForm.SecGroundingType) == 1)
                                    {
                                        // Under primary type 3, the primary term is added for
                                        // secondary grounding 1 and 2 but not for 0. Example:
                                        // 0.796 + 10.46 ≈ 11.26.
                                        seq["X1"] = PsseConnection.formatNumber(X + (ohmpr / ohmprZBase)).PadLeft(8);
                                    }
                                    else if (PsseConnection.ToDouble(xForm.SecConnectionButton) == 0 && PsseConnection.ToDouble(xForm.SecGroundingType) == 2)
                                    {
                                        seq["X1"] = PsseConnection.formatNumber(X + (ohmpr / ohmprZBase)).PadLeft(8);
                                    }
                                    else if (PsseConnection.ToDouble(xForm.SecConnectionButton) == 0 && PsseConnection.ToDouble(xForm.SecGroundingType) == 3)
                                    {
                                        // Both windings grounded through type 3. With the
                                        // examples, 0.796 + 10.46 + 69.4 ≈ 80.6.
                                        seq["X1"] = PsseConnection.formatNumber(X + (ohmpr / ohmprZBase) + (ohmse / ohmseZBase)).PadLeft(8);
                                    }
                                }
                                break;

                            case "R2":
                                // R2 and X2 are written as empty strings, so the two-winding
                                // record carries no text for them.
                                seq["R2"] = "";
                                break;

                            case "X2":
                                seq["X2"] = "";
                                break;
                        }
                    }

                    // Joins the field texts with no separator, so each field's own padding and
                    // commas shape the line. Example: CC "    4," followed by RG "  0.0," appears
                    // as "    4,  0.0,".
                    string seqString = "";

                    foreach (string s in seq.Values)
                    {
                        seqString += s;
                    }

                    // Each matching unit adds exactly one string, even if some of its fields were
                    // left unassigned.
                    seqList.Add(seqString);
                }
            }

            // Switches seq to the thirteen-key layout and refreshes the key snapshot. The
            // three-winding switch relies on these keys, and seq stays in this layout when the
            // method returns.
            InitializeDictionarySeq("PSSET3W");
            keys.Clear();

            foreach (string s in seq.Keys)
            {
                keys.Add(s);
            }

            // Same filtering and ordering as the two-winding pass.
            foreach (var xForm in PDE.LayOut.Transformer3WList)
            {
                uint iid = xForm.IID;
                if (Transformers.ContainsKey(iid))
                {
                    Dictionary<string, string> xFormBuses = Transformers[iid];

                    string regBusP = GetRegBusIID(xForm.PrimaryRegBusID);
                    string regBusS = GetRegBusIID(xForm.SecondaryRegBusID);
                    string regBusT = GetRegBusIID(xForm.TertiaryRegBusID);

                    double ohmpr = PsseConnection.ToDouble(xForm.PrimkV) * 1000.0 / (PsseConnection.ToDouble(xForm.PrimGroundingAmpers1) * Math.Sqrt(3));
                    double ohmse = PsseConnection.ToDouble(xForm.SeckV) * 1000.0 / (PsseConnection.ToDouble(xForm.SecGroundingAmpers1) * Math.Sqrt(3));
                    double ohmter = PsseConnection.ToDouble(xForm.TerkV) * 1000.0 / (PsseConnection.ToDouble(xForm.TerGroundingAmpers1) * Math.Sqrt(3));
                    // kV² / 100 bases for each winding. The R1 through X3 cases divide the
                    // matching grounding ohms by these. Example: 13.8 kV gives ≈ 1.904.
                    double ohmprZBase = Math.Pow(PsseConnection.ToDouble(xForm.PrimkV), 2) / 100.0;
                    double ohmseZBase = Math.Pow(PsseConnection.ToDouble(xForm.SeckV), 2) / 100.0;
                    double ohmterZBase = Math.Pow(PsseConnection.ToDouble(xForm.TerkV), 2) / 100.0;

                    // Reset for every unit. They are filled only inside the CC case and read by
                    // the R1–X3 cases, so CC must stay ahead of R1 in the key order. Otherwise the
                    // grounding terms would read zero. Grounding type 2 goes to the R value and
                    // type 3 to the X value. These values are in ohms; the R1–X3 cases divide
                    // them by the ZBase values.
                    double ohms_R_PrimGround = 0.0;
                    double ohms_X_PrimGround = 0.0;
                    double ohms_R_SecGround = 0.0;
                    double ohms_X_SecGround = 0.0;
                    double ohms_R_TerGround = 0.0;
                    double ohms_X_TerGround = 0.0;

                    foreach (var s in keys)
                    {
                        switch (s)
                        {
                            case "I":
                                seq["I"] = xFormBuses["I"];
                                break;

                            case "J":
                                seq["J"] = xFormBuses["J"];
                                break;

                            case "K":
                                // Unlike the two-winding record, K is the third bus taken from the
                                // bus data.
                                seq["K"] = xFormBuses["K"];
                                break;

                            case "ICKT":
                                seq["ICKT"] = xFormBuses["CKT"];
                                break;

                            case "CC":
                                // CC is built by appending, so it is reset to empty first;
                                // otherwise the previous unit's code would be extended.
                                seq["CC"] = string.Empty;

                                // Each winding appends one digit. The digit is 3 when the button
                                // is 1, or when the button is 0 with grounding 0. It is 1 when the
                                // button is 0 with any other grounding. A button that is neither 0
                                // nor 1 appends no digit for that winding. The primary digit is
                                // preceded by three spaces.
                                if (PsseConnection.ToDouble(xForm.PrimConnectionButton) == 1)
                                {
                                    seq["CC"] += "   3";
                                }
                                else if (PsseConnection.ToDouble(xForm.PrimConnectionButton) == 0)
                                {
                                    if (PsseConnection.ToDouble(xForm.PrimGroundingType) == 0)
                                    {
                                        seq["CC"] += "   3";
                                    }
                                    else
                                    {
                                        // Grounded primary: the digit is 1, and types 2 and 3 also
                                        // record the grounding ohms. Any other nonzero type sets
                                        // only the digit, so no grounding term reaches R1 or X1.
                                        seq["CC"] += "   1";

                                        if (PsseConnection.ToDouble(xForm.PrimGroundingType) == 2)
                                        {
                                            ohms_R_PrimGround = ohmpr;
                                        }
                                        else if (PsseConnection.ToDouble(xForm.PrimGroundingType) == 3)
                                        {
                                            ohms_X_PrimGround = ohmpr;
                                        }
                                    }
                                }

                                if (PsseConnection.ToDouble(xForm.SecConnectionButton) == 1)
                                {
                                    seq["CC"] += "3";
                                }
                                else if (PsseConnection.ToDouble(xForm.SecConnectionButton) == 0)
                                {
                                    if (PsseConnection.ToDouble(xForm.SecGroundingType) == 0)
                                    {
                                        seq["CC"] += "3";
                                    }
                                    else
                                    {
                                        seq["CC"] += "1";

                                        if (PsseConnection.ToDouble(xForm.SecGroundingType) == 2)
                                        {
                                            ohms_R_SecGround = ohmse;
                                        }

                                        if (PsseConnection.ToDouble(xForm.SecGroundingType) == 3)
                                        {
                                            ohms_X_SecGround = ohmse;
                                        }
                                    }
                                }

                                if (PsseConnection.ToDouble(xForm.TerConnectionButton) == 1)
                                {
                                    // The tertiary digit carries the field's comma. Example:
                                    // primary button 1, secondary 0 with type 2 and tertiary 0
                                    // with type 0 give "   3" + "1" + "3," = "   313,", and only
                                    // ohms_R_SecGround is set.
                                    seq["CC"] += "3,";
                                }
                                else if (PsseConnection.ToDouble(xForm.TerConnectionButton) == 0)
                                {
                                    if (PsseConnection.ToDouble(xForm.TerGroundingType) == 0)
                                    {
                                        seq["CC"] += "3,";
                                    }
                                    else
                                    {
                                        seq["CC"] += "1,";

                                        if (PsseConnection.ToDouble(xForm.TerGroundingType) == 2)
                                        {
                                            ohms_R_TerGround = ohmter;
                                        }

                                        if (PsseConnection.ToDouble(xForm.TerGroundingType) == 3)
                                        {
                                            ohms_X_TerGround = ohmter;
                                        }
                                    }
                                }
                                break;

                            case "RG":
                                // RG and XG are fixed zeros in the three-winding record. Grounding
                                // goes into the winding fields instead, through the ohms_
                                // variables set in CC.
                                seq["RG"] = "   0.0,";
                                break;

                            case "XG":
                                seq["XG"] = "   0.0,";
                                break;

                            case "R1":
                                // Same split as the two-winding case, scaled by 1000/kVA. Example:
                                // Z = 8, X/R = 10 and PrimkVA = 10000 give 0.796 × 0.1 ≈ 0.0796.
                                // The primary's type-2 grounding ohms, over its ZBase, are added on top.
                                double R_PosSeq = (PsseConnection.ToDouble(xForm.PSZeroZ) / Math.Sqrt(1 + Math.Pow(PsseConnection.ToDouble(xForm.PSZeroXoverR),2))) * (1000 / PsseConnection.ToDouble(xForm.PrimkVA));
                                seq["R1"] = PsseConnection.formatNumber(R_PosSeq + ohms_R_PrimGround / ohmprZBase).PadLeft(8) + ",";
                                break;

                            case "X1":
                                // Reactive part from the same inputs as R1. Example: Z = 8, X/R =
                                // 10 and PrimkVA = 10000 give 7.96 × 0.1 ≈ 0.796. Adding a type-3
                                // primary grounding of 19.92 Ω over a 1.904 base gives ≈ 11.26.
                                double X_PosSeq = (PsseConnection.ToDouble(xForm.PSZeroZ) / Math.Sqrt(1 + (1 / Math.Pow(PsseConnection.ToDouble(xForm.PSZeroXoverR), 2)))) * (1000 / PsseConnection.ToDouble(xForm.PrimkVA));
                                seq["X1"] = PsseConnection.formatNumber(X_PosSeq + ohms_X_PrimGround / ohmprZBase).PadLeft(8) + ",";
                                break;

                            case "R2":
                                // Secondary winding values come from the ST impedance and SeckVA,
                                // and add the secondary grounding ohms over its ZBase.
                                double R_NegSeq = PsseConnection.ToDouble(xForm.STZeroZ) / Math.Sqrt(1 + Math.Pow(PsseConnection.ToDouble(xForm.STZeroXoverR), 2)) * (1000 / PsseConnection.ToDouble(xForm.SeckVA));
                                seq["R2"] = PsseConnection.formatNumber(R_NegSeq + ohms_R_SecGround / ohmseZBase).PadLeft(8) + ",";
                                break;

                            case "X2":
                                // Secondary reactive part plus the secondary type-3 grounding
                                // term. As in the two-winding split, an X/R of 0 makes the first
                                // term 0.
                                double X_NegSeq = PsseConnection.ToDouble(xForm.STZeroZ) / Math.Sqrt(1 + (1 / Math.Pow(PsseConnection.ToDouble(xForm.STZeroXoverR),2))) * (1000 / PsseConnection.ToDouble(xForm.SeckVA));
                                seq["X2"] = PsseConnection.formatNumber(X_NegSeq + ohms_X_SecGround / ohmseZBase).PadLeft(8) + ",";
                                break;

                            case "R3":
                                // Tertiary winding values come from the PT impedance and TerkVA,
                                // and add the tertiary grounding ohms over its ZBase.
                                double R_ZeroSeq = (PsseConnection.ToDouble(xForm.PTZeroZ) / (Math.Sqrt(1 + Math.Pow(PsseConnection.ToDouble(xForm.PTZeroXoverR),2)))) * (1000 / PsseConnection.ToDouble(xForm.TerkVA));
                                // Example: a tertiary grounded through type 2 at 12.01 Ω on 4.16
                                // kV adds 12.01 / 0.173 ≈ 69.4 to the tertiary resistance.
                                seq["R3"] = PsseConnection.formatNumber(R_ZeroSeq + ohms_R_TerGround / ohmterZBase).PadLeft(8) + ",";
                                break;

                            case "X3":
                                double X_ZeroSeq = PsseConnection.ToDouble(xForm.PTZeroZ) / Math.Sqrt(1 + (1 / Math.Pow(PsseConnection.ToDouble(xForm.PTZeroXoverR), 2))) * (1000 / PsseConnection.ToDouble(xForm.TerkVA));
                                // This last field has no trailing comma, so the three-winding
                                // record ends with the tertiary reactance text.
                                seq["X3"] = PsseConnection.formatNumber(X_ZeroSeq + ohms_X_TerGround / ohmterZBase).PadLeft(8);
                                break;
                        }
                    }

                    // Joined in key order with no separators, as in the two-winding pass.
                    string seqString = "";

                    foreach (string s in seq.Values)
                    {
                        seqString += s;
                    }

                    seqList.Add(seqString);
                }
            }
            
            // Two-winding records come first, then three-winding ones, each group in list order.
            // The list is empty when no unit matches.
            return seqList;
        }

        /// <summary>
        /// Looks up a bus by its ID in PDE.LayOut.BusList and returns that bus's IID as text.
        /// </summary>
        public string GetRegBusIID(string bID)
        {
            string regBusFID = "";

            foreach (var xForm in PDE.LayOut.BusList)
            {
                // The first bus whose ID equals bID wins, and the loop stops there.
                if (xForm.ID.Equals(bID))
                {
                    regBusFID = xForm.IID.ToString();
                    break;
                }
            }
            // Returns an empty string when no bus matches.
            return regBusFID;
        }
    }
}
