/*
 * Produces one text line for each generating element in a chosen sequence network, holding the bus
 * and ID fields followed by a resistance value and a reactance value. A get method first loads the
 * seq dictionary with the four keys of the positive, negative or zero set.
 * SequenceGeneratorImpedance then walks utilities, synchronous generators, wind turbine
 * generators, induction motors and synchronous motors, in that order. For each element that has an
 * entry in the inherited Generators table, it overwrites every key of the active set and joins the
 * values in key order. Because seq is instance state, the set loaded last decides which fields a
 * pass writes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CalneTor;
using TalviRix;

namespace CalveZo
{
    class PSSEGeneratorSeq : PSSEGeneratorRaw
    {
        /// <summary>
        /// Holds the active key set and, during a pass, the current element's formatted values.
        /// InitializeDictionary rebuilds it.
        /// </summary>
        private Dictionary<String, String> seq;
        private readonly List<String> positiveSeq = new List<String>() { "I", "ID", "ZRPOS", "ZXPOS" };
        private readonly List<String> negativeSeq = new List<String>() { "I", "ID", "ZRNEG", "ZXNEG" };
        private readonly List<String> zeroSeq = new List<String>() { "I", "ID", "RZERO", "XZERO" };

        public PSSEGeneratorSeq(PDE pde, int v, PSSEConnection psse) :base(pde , v, psse)
        {
            seq = new Dictionary<string, string>();
        }

        /// <summary>
        /// Clears seq first, so a new set never mixes with the previous one. Any dataType other
        /// than 1, -1 or 0 leaves seq empty, and each element then yields an empty string.
        /// </summary>
        public void InitializeDictionary(int dataType)
        {
            seq.Clear();

            // Positive sequence
            if (dataType == 1)
            {
                foreach (String key in positiveSeq)
                {
                    seq.Add(key, null);
                }
            } // Negative sequence
            else if (dataType == -1)
            {
                foreach (String key in negativeSeq)
                {
                    seq.Add(key, null);
                }
            } // Zero sequence
            else if (dataType == 0)
            {
                foreach (String key in zeroSeq)
                {
                    seq.Add(key, null);
                }
            }
        }

        public List<String> SequenceGeneratorImpedance()
        {
            List<string> temp = new List<string>();
            // The keys are copied into a list so that seq can be assigned inside the loops without
            // enumerating the dictionary being changed.
            List<string> keys = new List<string>();
            foreach (string key in seq.Keys)
            {
                keys.Add(key);
            }

            foreach (Utility util in PDE.LayOut.UtilityList)
            {
                if (Generators.ContainsKey(util.IID))
                {
                    Dictionary<String, String> temp2 = Generators[util.IID];
                    // mva stays 0 for any TypeOfUtility other than 0 to 3, which makes that
                    // utility's R and X values zero.
                    double mva = 0.0;
                    // TypeOfUtility is compared as trimmed text, so it must not be null.
                    String key = util.TypeOfUtility;

                    if (key.Trim().Equals("0"))
                    {
                        // With type 0, the scale factor mva / 100 used below is exactly 1.
                        mva = 100;
                    }
                    else
                        if (key.Trim().Equals("1"))
                        { mva = PsseConnection.ToDouble(util.MW) / 1000; }
                    else
                        if (key.Trim().Equals("2") || key.Trim().Equals("3"))
                        {
                            // Type 1 uses MW / 1000 alone. Types 2 and 3 take the magnitude of MW
                            // and Mvar divided by 1000, so 3000 and 4000 give sqrt(25,000,000) /
                            // 1000 = 5.
                            mva = Math.Sqrt(Math.Pow(PsseConnection.ToDouble(util.MW), 2) + Math.Pow(PsseConnection.ToDouble(util.Mvar), 2)) / 1000;
                        }

                    foreach (String value in keys)
                    {
                        // I
                        switch (value)
                        {
                            case "I":
                                seq["I"] = temp2["I"];
                                break;
                            case "ID":
                                seq["ID"] = temp2["ID"];
                                break;
                            // ZRPOS
                            case "ZRPOS":
                                // Utility values are divided by 100 and scaled by mva / 100, so
                                // PosR 10 with mva 5 gives 0.1 * 0.05 = 0.005. Every R value gets
                                // a trailing comma, and every R and X value is left-padded to 10
                                // characters.
                                seq["ZRPOS"] = PsseConnection.formatNumber((PsseConnection.ToDouble(util.PosR) / 100) * (mva / 100)).PadLeft(10) + ",";
                                break;
                            // ZXPOS
                            case "ZXPOS":
                                seq["ZXPOS"] = PsseConnection.formatNumber((PsseConnection.ToDouble(util.PosX) / 100) * (mva / 100)).PadLeft(10);
                                break;
                            // ZRNEG
                            case "ZRNEG":
                                seq["ZRNEG"] = PsseConnection.formatNumber((PsseConnection.ToDouble(util.NegR) / 100) * (mva / 100)).PadLeft(10) + ",";
                                break;
                            // ZXNEG
                            case "ZXNEG":
                                seq["ZXNEG"] = PsseConnection.formatNumber((PsseConnection.ToDouble(util.NegX) / 100) * (mva / 100)).PadLeft(10);
                                break;
                            // RZERO
                            case "RZERO":
                                seq["RZERO"] = PsseConnection.formatNumber((PsseConnection.ToDouble(util.ZeroR) / 100) * (mva / 100)).PadLeft(10) + ",";
                                break;
                            // XZERO
                            case "XZERO":
                                seq["XZERO"] = PsseConnection.formatNumber((PsseConnection.ToDouble(util.ZeroX) / 100) * (mva / 100)).PadLeft(10);
                                break;
                        }
                    }
                    String tempValue = "";
                    foreach (String temp3 in seq.Values)
                    {
                        tempValue += temp3;
                    }
                    temp.Add(tempValue);
                }
            }

            // Synchronous generators get R as a reactance divided by its ratio: XdDoublePrime by
            // XOverR, X2 by XOverR2 and X0 by XOverR0.
            foreach (SynchronousGenerator syncG in PDE.LayOut.SyncGenList)
            {
                if (Generators.ContainsKey(syncG.IID))
                {
                    Dictionary<String, String> temp2 = Generators[syncG.IID];

                    foreach (String value in keys)
                    {
                        // I
                        switch (value)
                        {
                            case "I":
                                seq["I"] = temp2["I"];
                                break;
                            case "ID":
                                seq["ID"] = temp2["ID"];
                                break;
                            // ZRPOS
                            case "ZRPOS":
                                // XdDoublePrime 20 and XOverR 40 give 0.5 / 100 = 0.005, with
                                // ZXPOS at 0.2. A ratio of 0 makes the double division infinite or
                                // NaN rather than throwing.
                                seq["ZRPOS"] = PsseConnection.formatNumber((PsseConnection.ToDouble(syncG.XdDoublePrime) / PsseConnection.ToDouble(syncG.XOverR)) / 100).PadLeft(10) + ",";
                                break;
                            // ZXPOS
                            case "ZXPOS":
                                seq["ZXPOS"] = PsseConnection.formatNumber(PsseConnection.ToDouble(syncG.XdDoublePrime) / 100).PadLeft(10);
                                break;
                            // ZRNEG
                            case "ZRNEG":
                                seq["ZRNEG"] = PsseConnection.formatNumber((PsseConnection.ToDouble(syncG.X2) / PsseConnection.ToDouble(syncG.XOverR2)) / 100).PadLeft(10) + ",";
                                break;
                            // ZXNEG
                            case "ZXNEG":
                                seq["ZXNEG"] = PsseConnection.formatNumber(PsseConnection.ToDouble(syncG.X2) / 100).PadLeft(10);
                                break;
                            // RZERO
                            case "RZERO":
                                seq["RZERO"] = PsseConnection.formatNumber((PsseConnection.ToDouble(syncG.X0) / PsseConnection.ToDouble(syncG.XOverR0)) / 100).PadLeft(10) + ",";
                                break;
                            // XZERO
                            case "XZERO":
                                seq["XZERO"] = PsseConnection.formatNumber(PsseConnection.ToDouble(syncG.X0) / 100).PadLeft(10);
                                break;
                        }
                    }
                    String tempValue = "";
                    foreach (String temp3 in seq.Values)
                    {
                        tempValue += temp3;
                    }
                    temp.Add(tempValue);
                }
            }

            // Wind turbine generators use the single X_R ratio for all three sequences.
            foreach (WindTurbineGenerator wtg in PDE.LayOut.WindTurbineGeneratorList)
            {
                if (Generators.ContainsKey(wtg.IID))
                {
                    Dictionary<String, String> temp2 = Generators[wtg.IID];

                    foreach (String value in keys)
                    {
                        // I
                        switch (value)
                        {
                            case "I":
                                seq["I"] = temp2["I"];
                                break;
                            case "ID":
                                seq["ID"] = temp2["ID"];
                                break;
                            // ZRPOS
                            case "ZRPOS":
                                // XPP 15 with X_R 30 gives 0.5 / 100 = 0.005, and ZXPOS is 0.15.
                                seq["ZRPOS"] = PsseConnection.formatNumber((PsseConnection.ToDouble(wtg.XPP) / PsseConnection.ToDouble(wtg.X_R)) / 100).PadLeft(10) + ",";
                                break;
                            // ZXPOS
                            case "ZXPOS":
                                seq["ZXPOS"] = PsseConnection.formatNumber(PsseConnection.ToDouble(wtg.XPP) / 100).PadLeft(10);
                                break;
                            // ZRNEG
                            case "ZRNEG":
                                seq["ZRNEG"] = PsseConnection.formatNumber((PsseConnection.ToDouble(wtg.X2) / PsseConnection.ToDouble(wtg.X_R)) / 100).PadLeft(10) + ",";
                                break;
                            // ZXNEG
                            case "ZXNEG":
                                seq["ZXNEG"] = PsseConnection.formatNumber(PsseConnection.ToDouble(wtg.X2) / 100).PadLeft(10);
                                break;
                            // RZERO
                            case "RZERO":
                                seq["RZERO"] = PsseConnection.formatNumber((PsseConnection.ToDouble(wtg.X0) / PsseConnection.ToDouble(wtg.X_R)) / 100).PadLeft(10) + ",";
                                break;
                            // XZERO
                            case "XZERO":
                                seq["XZERO"] = PsseConnection.formatNumber(PsseConnection.ToDouble(wtg.X0) / 100).PadLeft(10);
                                break;
                        }
                    }
                    String tempValue = "";
                    foreach (String temp3 in seq.Values)
                    {
                        tempValue += temp3;
                    }
                    temp.Add(tempValue);
                }
            }

            foreach (InductionMotor IM in PDE.LayOut.IndMotorList)
            {
                if (Generators.ContainsKey(IM.IID))
                {
                    Dictionary<String, String> temp2 = Generators[IM.IID];
                    // xs is 100 * cos(asin(PFlr / 100)), which equals 100 * sqrt(1 - p^2), divided
                    // by LRC / 100. PFlr 20 and LRC 600 give 97.98 / 6 = 16.33, so ZXPOS is
                    // 0.1633. A PFlr above 100 makes Math.Asin return NaN, and an LRC of 0 makes
                    // xs infinite.
                    double xs = (100 * Math.Cos(Math.Asin(PsseConnection.ToDouble(IM.PFlr) / 100))) / (PsseConnection.ToDouble(IM.LRC) / 100);

                    foreach (String value in keys)
                    {
                        // I
                        switch (value)
                        {
                            case "I":
                                seq["I"] = temp2["I"];
                                break;
                            case "ID":
                                seq["ID"] = temp2["ID"];
                                break;
                            // ZRPOS
                            case "ZRPOS":
                                // Only the positive sequence uses xs. The negative and zero
                                // sequences use X2 and X0 with the same X_R.
                                seq["ZRPOS"] = PsseConnection.formatNumber((xs / PsseConnection.ToDouble(IM.X_R)) / 100).PadLeft(10) + ",";
                                break;
                            // ZXPOS
                            case "ZXPOS":
                                seq["ZXPOS"] = PsseConnection.formatNumber(xs / 100).PadLeft(10);
                                break;
                            // ZRNEG
                            case "ZRNEG":
                                seq["ZRNEG"] = PsseConnection.formatNumber((PsseConnection.ToDouble(IM.X2) / PsseConnection.ToDouble(IM.X_R)) / 100).PadLeft(10) + ",";
                                break;
                            // ZXNEG
                            case "ZXNEG":
                                seq["ZXNEG"] = PsseConnection.formatNumber(PsseConnection.ToDouble(IM.X2) / 100).PadLeft(10);
                                break;
                            // RZERO
                            case "RZERO":
                                seq["RZERO"] = PsseConnection.formatNumber((PsseConnection.ToDouble(IM.X0) / PsseConnection.ToDouble(IM.X_R)) / 100).PadLeft(10) + ",";
                                break;
                            // XZERO
                            case "XZERO":
                                seq["XZERO"] = PsseConnection.formatNumber(PsseConnection.ToDouble(IM.X0) / 100).PadLeft(10);
                                break;
                        }
                    }

                    string tempValue = "";
                    foreach (String temp3 in seq.Values)
                    {
                        tempValue += temp3;
                    }
                    temp.Add(tempValue);
                }
            }

            // Synchronous motors pair XdPP with X_R, X2 with X_R2 and X0 with X_R0.
            foreach (SynchronousMotor syncM in PDE.LayOut.SyncMotorList)
            {
                if (Generators.ContainsKey(syncM.IID))
                {
                    Dictionary<String, String> temp2 = Generators[syncM.IID];

                    foreach (String value in keys)
                    {
                        // I
                        switch (value)
                        {
                            case "I":
                                seq["I"] = temp2["I"];
                                break;
                            case "ID":
                                seq["ID"] = temp2["ID"];
                                break;
                            // ZRPOS
                            case "ZRPOS":
                                seq["ZRPOS"] = PsseConnection.formatNumber((PsseConnection.ToDouble(syncM.XdPP) / PsseConnection.ToDouble(syncM.X_R)) / 100).PadLeft(10) + ",";
                                break;
                            // ZXPOS
                            case "ZXPOS":
                                seq["ZXPOS"] = PsseConnection.formatNumber(PsseConnection.ToDouble(syncM.XdPP) / 100).PadLeft(10);
                                break;
                            // ZRNEG
                            case "ZRNEG":
                                seq["ZRNEG"] = PsseConnection.formatNumber((PsseConnection.ToDouble(syncM.X2) / PsseConnection.ToDouble(syncM.X_R2)) / 100).PadLeft(10) + ",";
                                break;
                            // ZXNEG
                            case "ZXNEG":
                                seq["ZXNEG"] = PsseConnection.formatNumber(PsseConnection.ToDouble(syncM.X2) / 100).PadLeft(10);
                                break;
                            // RZERO
                            case "RZERO":
                                seq["RZERO"] = PsseConnection.formatNumber((PsseConnection.ToDouble(syncM.X0) / PsseConnection.ToDouble(syncM.X_R0)) / 100).PadLeft(10) + ",";
                                break;
                            // XZERO
                            case "XZERO":
                                seq["XZERO"] = PsseConnection.formatNumber(PsseConnection.ToDouble(syncM.X0) / 100).PadLeft(10);
                                break;
                        }
                    }
                    String tempValue = "";
                    foreach (String temp3 in seq.Values)
                    {
                        tempValue += temp3;
                    }
                    temp.Add(tempValue);
                }
            }
            // An element kind with no Generators entries adds nothing, so the list can be shorter
            // than the layout or empty.
            return temp;
        }

        /// <summary>
        /// Each getter loads its key set just before the pass. Afterwards seq holds the last
        /// matched element's values for that set.
        /// </summary>
        public List<String> getNegativeSequenceGeneratorImpedanceList()
        {
            this.InitializeDictionary(-1);
            return this.SequenceGeneratorImpedance();
        }

        /// <summary>
        /// A dataType of 1 selects the ZRPOS and ZXPOS keys.
        /// </summary>
        public List<String> getPositiveSequenceGeneratorImpedanceList()
        {
            this.InitializeDictionary(1);
            return this.SequenceGeneratorImpedance();
        }

        /// <summary>
        /// Here 0 selects the zero set, RZERO and XZERO, and is not a default value.
        /// </summary>
        public List<String> getZeroSequenceGeneratorImpedanceList()
        {
            this.InitializeDictionary(0);
            return this.SequenceGeneratorImpedance();
        }
    }
}
