// Host side of 080_ZalleTor: the SCADA programs open the project database with
// ScadaIntegrationLibrary.InitializeConnection; this verb does the same on the MongoDB stand-in
// and runs one command on it.
using System;
using System.Linq;
using MongoDB.Bson;
using SelriRel;
using ZalleTor;

namespace MainApp
{
    public static partial class Verbs
    {
        /// <summary>
        /// scada conn connect | versions name | tags protocol elementType | log projectPath |
        /// dict key value: connects (InitializeConnection) and prints its result, then runs the
        /// command: save/list/commit/delete a version; the default tags of a device per protocol;
        /// a project open/log/close through NorritixProjectLogger; a dictionary round trip.
        /// </summary>
        public static int scada(string[] args)
        {
            var lib = new ScadaIntegrationLibrary();
            string err = lib.InitializeConnection(args[0], "scadaTest");
            Console.WriteLine("connect: \"{0}\"", err);
            if (!string.IsNullOrEmpty(err))
                return 1;
            string cmd = args.Length > 1 ? args[1] : "connect";
            switch (cmd)
            {
                case "connect":
                    Console.WriteLine("committed: \"{0}\", alarm manager: {1}", lib.GetCommittedVersionName(), lib.AlarmManager != null);
                    return 0;
                case "versions":
                {
                    string name = args[2];
                    Console.WriteLine("save: \"{0}\"", lib.SaveDocumentsForVersion(name, new ScadaVersionData(), "made by scada verb"));
                    Console.WriteLine("versions: {0}", string.Join(",", lib.GetVersionNames()));
                    Console.WriteLine("last edited: {0}", lib.GetLastEditedVersionName());
                    Console.WriteLine("commit: \"{0}\"", lib.CommitVersionToServer(name, string.Empty, "commit by scada verb"));
                    Console.WriteLine("committed: {0}", lib.GetCommittedVersionName());
                    Console.WriteLine("delete: \"{0}\"", lib.DeleteVersion(name));
                    Console.WriteLine("versions: {0}", string.Join(",", lib.GetVersionNames()));
                    return 0;
                }
                case "tags":
                {
                    var set = new DefaultMeasurementSet(args[3], DefaultMeasurementSet.ProtocolFromString(args[2]));
                    foreach (var m in set.measurements)
                        Console.WriteLine("{0}: {1} {2}/{3} {4}", m.Key, m.Value.tagType, m.Value.tagName_input, m.Value.tagEnum_input,
                            string.Join(";", m.Value.defaultProperties.Select(p => p.Key + "=" + p.Value)));
                    Console.WriteLine("outputs: {0}", string.Join(",", set.outputs.Keys));
                    return 0;
                }
                case "log":
                {
                    var logger = new NorritixProjectLogger();
                    Console.WriteLine("logger: \"{0}\"", logger.InitializeConnection(args[0], "scadaTestLog"));
                    Console.WriteLine("open: \"{0}\"", logger.OpenProject(args[2], "engineer", "admin"));
                    Console.WriteLine("log: \"{0}\"", logger.LogProject());
                    Console.WriteLine("close: \"{0}\"", logger.CloseProject());
                    var events = new MongoDB.Driver.MongoClient(args[0]).GetServer().GetDatabase(logger.DatabaseName).GetCollection(logger.CollectionName).FindAll();
                    foreach (BsonDocument e in events)
                        Console.WriteLine("{0}/{1}: {2}", e["Cat"], e["SubCat"], e["Msg"]);
                    return 0;
                }
                case "dict":
                    Console.WriteLine("add: {0}", lib.AddToDictionary(args[2], args[3]));
                    Console.WriteLine("get: {0}", lib.GetFromDictionary(args[2]));
                    Console.WriteLine("delete: {0}", lib.DeleteFromDictionary(args[2]));
                    return 0;
            }
            Console.WriteLine("unknown command {0}", cmd);
            return 2;
        }
    }
}
