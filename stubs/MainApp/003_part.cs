extern alias afra;
// Host stand-in for 003 (arc-flash result analyzer support module): the report DB version read.
using System;

namespace MainApp
{
    public static partial class Verbs
    {
        /// <summary>afra_dbversion &lt;report .sdf&gt;: ReadAFRADBVersionNew, as the native analyzer calls it.</summary>
        public static unsafe int afra_dbversion(string[] args)
        {
            if (args.Length < 1)
            {
                Console.WriteLine("usage: MainApp afra_dbversion <report .sdf>");
                return 1;
            }
            int version = 0;
            fixed (char* dbn = args[0])
                afra::Module1.ReadAFRADBVersionNew(dbn, &version);
            Console.WriteLine("DB version: " + version);
            return 0;
        }
    }
}
