using System;
using System.Linq;

namespace CalneTor
{
    /// <summary>
    /// A collection of functions that are to be used in the Capacitors class.
    /// </summary>
    public class CapacitorFunctions : BaseFunctions
    {

        #region Calculate

        /// <summary>
        /// A function to return the CalckvarPerBank.
        /// </summary>
        [FunctionsInfo("CalckvarPerBank", "CalckvarPerBank( BankNumber, Mvar, kV, B,  Xc, C, freq )",
            "Return the capacitor kvar value (per bank) with the following parameter combinations.\r\n\r\n[BankNumber,Mvar, , , , , ]\r\n[BankNumber, ,kV,B, , , ]\r\n[BankNumber, ,kV, ,Xc, , ]\r\n[BankNumber, ,kV, , ,C,freq]\r\n\r\nGiven reactive power (Mvar), rated voltage (kV), admittance (B) in Siemens, reactance (Xc) in ohms, capacitance (C) in microfarads, or frequency (freq) in Hz.\r\n\r\nBankNumber is always required. Only one of the above combinations is required at a time.\r\n\r\nIf parameters are not known or are not used in the calculation, leave the parameter field blank or set as 0."
            )]
        public double CalckvarPerBank(double[] args)
        {
            // At least two values are needed: the bank number and Mvar. Fewer than two
            // gives 0. The first input that is not zero, taken in the order Mvar, B, Xc, C,
            // decides the formula.
            if (args.Count() > 1)
            {
                // Mvar is turned into kvar and shared between the banks: 1.2 Mvar over 2 banks
                // gives 600.
                if (args[1] != 0) //If MVar !=0
                    return args[1] * 1000 / args[0];
                // V^2*B with kV and S gives Mvar; times 1000 gives kvar. 13.8 kV, 0.01 S and 1
                // bank give about 1904.
                if (args.Count() >= 4 && args[3] != 0) //if B != 0
                    return Math.Pow(args[2], 2) * args[3] * 1000 / args[0]; //Math.Pow(V,2) * B
                // V^2/Xc: 13.8 kV and 100 ohm on 1 bank give about 1904 kvar.
                if (args.Count() >= 5 && args[4] != 0) //If Xc != 0
                    return Math.Pow(args[2], 2) * 1000 / (args[4] * args[0]); // Math.Pow(V,2) / Xc
                // This needs exactly seven values so that freq is present. C is in microfarads, so
                // dividing by 1000 gives kvar: 60 Hz, 10 uF, 13.8 kV and 1 bank give about 718.
                if (args.Count() == 7 && args[5] != 0) //If C != 0
                    return 2 * Math.PI * args[6] * args[5] * Math.Pow(args[2], 2) / (args[0] * 1000); // (2 * Math.PI * Freq) * C * Math.Pow(V,2)
            }
            // This zero is also returned when all inputs are zero or only the bank number is
            // given.
            return 0.0;
        }
        #endregion Calculate
    }
}
