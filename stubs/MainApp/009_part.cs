extern alias lfra;
// Host stand-in for 009 (load-flow result analyzer support module): its power-factor and loading formulas.
using System;
using System.Globalization;

namespace MainApp
{
    public static partial class Verbs
    {
        /// <summary>lfra_calc &lt;MW&gt; &lt;Mvar&gt; [MVA rating]</summary>
        public static int lfra_calc(string[] args)
        {
            CultureInfo inv = CultureInfo.InvariantCulture;
            if (args.Length < 2)
            {
                Console.WriteLine("usage: MainApp lfra_calc <MW> <Mvar> [MVA rating]");
                return 1;
            }
            float mw = float.Parse(args[0], inv), mvar = float.Parse(args[1], inv);
            Console.WriteLine("PF %: " + lfra::Module1.ComputePowerFactorPercent(mw, mvar).ToString("R", inv));
            if (args.Length > 2)
                Console.WriteLine("loading %: " + lfra::Module1.ComputeLoadingPercent(mw, mvar, float.Parse(args[2], inv)).ToString("R", inv));
            return 0;
        }
    }
}
