using System;
using System.Collections.Generic;

namespace TDUpdate
{
    /// <summary>
    /// Start of TDUpdate.exe as the ArcGIS exchange launches it: -p&lt;project path&gt; -n&lt;project name&gt;
    /// -i&lt;project mdb&gt;. Forms the bus clusters from the project's GIS database and lists them.
    /// </summary>
    static class Program
    {
        static int Main(string[] args)
        {
            string path = "", name = "", mdb = "";
            foreach (string a in args)
            {
                if (a.StartsWith("-p")) path = a.Substring(2);
                else if (a.StartsWith("-n")) name = a.Substring(2);
                else if (a.StartsWith("-i")) mdb = a.Substring(2);
            }
            if (name == "")
            {
                Console.Error.WriteLine("usage: TDUpdate -p<path> -n<name> -i<mdb>");
                return 1;
            }
            TDUpdateMongoDB mongo = new TDUpdateMongoDB(path, name);
            WalkerClass walker = new WalkerClass();
            List<string> ids = new List<string>(mongo.GetElementIDs());
            int n = 0;
            foreach (string id in ids)
                n += Report("bus bars", walker.CreateBusClusterFromBusBars(mongo, id));
            walker.ClearProcessed();
            foreach (string id in ids)
                n += Report("switch yard", walker.CreateBusClusterFromSwitchYards(mongo, id));
            Console.WriteLine("{0} clusters in {1} ({2})", n, name, mdb);
            return 0;
        }

        static int Report(string kind, HashSet<string> cluster)
        {
            if (cluster.Count == 0)
                return 0;
            Console.WriteLine("cluster from {0}: {1}", kind, string.Join(" ", cluster));
            return 1;
        }
    }
}

// Imported by WalkerClass.cs; none of their types is used there.
namespace TELTERIX_Lib { }
namespace ETGV9_VB_6_TELTERIXNetAPI { }
