extern alias stlf;
// Host stand-in for 106 (STLF support module): the forecasting engine's look-ups of a pattern's
// hourly value, a meter's hourly profile value and the effective temperature.
using System;
using System.Globalization;

namespace MainApp
{
    public static partial class Verbs
    {
        /// <summary>
        /// stlf-lookup pattern &lt;name&gt; &lt;hour&gt; | profile &lt;name&gt; &lt;meter&gt; &lt;hour&gt; [temp|humid] |
        /// dze &lt;temp&gt; &lt;humidity&gt; &lt;windSpeed&gt; [C|F]
        /// </summary>
        public static unsafe int stlf_lookup(string[] args)
        {
            double value = 0.0;
            CultureInfo inv = CultureInfo.InvariantCulture;
            int rc = -1;
            if (args.Length >= 3 && args[0] == "pattern")
                rc = stlf::Module1.dhp(args[1], double.Parse(args[2], inv), &value);
            else if (args.Length >= 4 && args[0] == "profile")
                rc = stlf::Module1.GetDailyLoadProfileVarriable(args[1], args[2], 0, double.Parse(args[3], inv), args.Length > 4 && args[4] == "temp", &value);
            else if (args.Length >= 4 && args[0] == "dze")
            {
                value = stlf::Module1.dze(null, double.Parse(args[1], inv), double.Parse(args[2], inv), double.Parse(args[3], inv), args.Length > 4 && args[4] == "C" ? 1 : 0);
                rc = 0;
            }
            else
            {
                Console.WriteLine("usage: MainApp stlf_lookup pattern <name> <hour> | profile <name> <meter> <hour> [temp|humid] | dze <temp> <humidity> <windSpeed> [C|F]");
                return 1;
            }
            Console.WriteLine(rc == 0 ? "value: " + value.ToString("R", inv) : "not found");
            return rc == 0 ? 0 : 2;
        }
    }
}
