using System;

namespace CalneTor
{
    /// <summary>
    /// A collection of functions that are to be used in the Loads class.
    /// </summary>
    public class LoadFunctions : BaseFunctions
    {
        #region Calculation

        /// <summary>
        /// A function to calculate the Full Load Current.
        /// </summary>
        /// <param name="kv">A double value of the database Voltage(V) measured in kV.</param>
        /// <param name="kw">A double value of Real Power(W).</param>
        /// <param name="kvar">A double value of Reactive Power(var).</param>
        /// <returns>The Load Full Load Current.</returns>
        [FunctionsInfo("CalcFullLoadCurrent", "CalcFullLoadCurrent( kV, kW, kvar )",
            "Return the full load current in amps (A) when given voltage (kV), real power (kW), and reactive power (kvar)")]
        public double CalcFullLoadCurrent (double kv, double kw, double kvar)
        {
            // kVA / (sqrt(3) * kV) gives amps: 80 kW and 60 kvar at 0.48 kV give 100/0.831, about
            // 120 A. A kv of 0 gives infinity.
            return (Math.Sqrt(Math.Pow(kw, 2) + Math.Pow(kvar, 2)) / (Math.Sqrt(3.0) * kv));
        }

        /// <summary>
        /// A function to return the Synchronous Load ANSI Short-Circuit subtransient reactance percentage (1/2 cycle).
        /// </summary>
        /// <param name="kv">A double value of the database Voltage(V) measured in kV.</param>
        /// <param name="lrc">A double value of the database locked-rotor current (LRC) in % of full load current.</param>
        /// <param name="mFactor">An enumerator mutlipler High(0), Medium(1), Low(2)</param>
        /// <returns>The Load Synchronous Load ANSI Short-Circuit subtransient reactance (Xsc) as a percentage.</returns>
        [FunctionsInfo("CalcLoadXscSubtrans", "CalcLoadXscSubtrans( kV, LRC, MFactor )",
            "Return the load ANSI Short-Circuit subtransient reactance (1/2 cy) in %, given rated voltage (kV), and locked rotor current (LRC) in % of full load current. Optional to specify ANSI multiplication factor (MFactor) as High (0), Medium (1), or Low (2); default is High."
            )]
        public double CalcLoadXscSubtrans(double kv, double lrc, double mFactor)
        {
            // mFactor picks the ANSI multiplier set, and a value of 1 kV or less picks the
            // low-voltage constant. For example 12000 divided by an LRC of 600% gives 20%.
            if (mFactor == 0)
            {
                // At 1 kV or below with the High factor, 12000/LRC is used.
                if (kv <= 1) //High
                    return (12000 / lrc);
                // Above 1 kV with the High factor, 10000/LRC is used. Because kv is either at most
                // 1 or above 1, the final return 0 is reached only for a NaN kv.
                if (kv > 1) //Low
                    return (10000 / lrc);
            }
            else if (mFactor == 1)
            {
                // The Medium factor below 1 kV uses 14350.
                if (kv <= 1) //High
                    return (14350 / lrc);
                // The Medium factor above 1 kV uses 11100.
                if (kv > 1) //Low
                    return (11100 / lrc);
            }
            else if (mFactor == 2)
            {
                // The Low factor below 1 kV uses 16700.
                if (kv <= 1) //High
                    return (16700 / lrc);
                // The Low factor above 1 kV uses 12000.
                if (kv > 1) //Low
                    return (12000 / lrc);
            }
            else //High
            {
                // Any other mFactor value is treated as High.
                if (kv <= 1) //High
                    return (12000 / lrc);
                // These are the same High constants as for mFactor 0.
                if (kv > 1) //Low
                    return (10000 / lrc);
            }
            // Reached only when kv is NaN.
            return 0.0;
        }

        /// <summary>
        /// A function to return the Load ANSI Short-Circuit transient reactance percentage (1.5 to 4 cycle).
        /// </summary>
        /// <param name="kv">A double value of the database Voltage(V) measured in kV.</param>
        /// <param name="lrc">A double value of the database locked-rotor current (LRC) in % of full load current.</param>
        /// <param name="mFactor">An enumerator mutlipler High(0), Medium(1), Low(2)</param>
        /// <returns>The Load ANSI Short-Circuit transient reactance (Xsc) as a percentage.</returns>
        [FunctionsInfo("CalcLoadXscTrans", "CalcLoadXscTrans( kV, LRC, MFactor )",
            "Return the load ANSI Short-Circuit transient reactance (1.5 to 4 cy) in %, given rated voltage (kV) and locked rotor current (LRC) in % of full load current. Optional to specify ANSI multiplication factor (MFactor) as High (0), Medium (1), or Low (2); default is High."
            )]
        public double CalcLoadXscTrans(double kv, double lrc, double mFactor)
        {
            // This is the transient set of constants. For example an LRC of 600% with High below 1
            // kV gives 30000/600 = 50%.
            if (mFactor == 0)
            {
                // High below 1 kV uses 30000/LRC.
                if (kv <= 1) //High
                    return (30000 / lrc);
                // High above 1 kV uses 15000/LRC.
                if (kv > 1) //Low
                    return (15000 / lrc);
            }
            else if (mFactor == 1)
            {
                // Medium below 1 kV returns the fixed 9999 whatever the LRC.
                if (kv <= 1) //High
                    return (9999);
                // Medium above 1 kV uses 22500/LRC.
                if (kv > 1) //Low
                    return (22500 / lrc);
            }
            else if (mFactor == 2)
            {
                // Low below 1 kV also returns the fixed 9999.
                if (kv <= 1) //High
                    return (9999);
                // Low above 1 kV uses 30000/LRC.
                if (kv > 1) //Low
                    return (30000 / lrc);
            }
            else //High
            {
                // Any other mFactor value falls back to the High constants.
                if (kv <= 1) //High
                    return (30000 / lrc);
                // These are the same as mFactor 0 above 1 kV.
                if (kv > 1) //Low
                    return (15000 / lrc);
            }
            // Reached only when kv is NaN.
            return 0.0;
        }
        #endregion Calculation
    }
}
