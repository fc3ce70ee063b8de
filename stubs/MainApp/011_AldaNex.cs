// Host side of 011_AldaNex: the exchange program (absent) opens the one-way data sync dialog on
// the project details and the field table; this verb does the same from the command line.
using System;
using System.Linq;
using AldaNex;

namespace MainApp
{
    public static partial class Verbs
    {
        /// <summary>
        /// onewaysync dataFilePath dataFileName projectPath projectName fieldTable [step...]: opens
        /// OneWayDataSync on those project details and runs the steps (btnMap, btnSetDefaults then
        /// DefOptions.* steps for the defaults dialog, btnSync, btnClose, btnHelp); prints the dialog
        /// result, whether defaults were set and the details it hands back.
        /// </summary>
        public static int onewaysync(string[] args)
        {
            stPDet det = new stPDet
            {
                DataFilePath = args[0], DataFileName = args[1], ProjectPath = args[2], ProjectName = args[3],
                GlobalAdd = bool.TrueString, GlobalDelete = bool.TrueString, GlobalModify = bool.TrueString, GlobalRename = bool.TrueString,
                Delimiter = ",", MinMotorsForCXMot = "2", MinCompsForCXNet = "2", AllBusToNode = bool.FalseString, ShowLog = bool.TrueString
            };
            int failures;
            using (OneWayDataSync form = new OneWayDataSync(det, args[4]))
            {
                failures = FormDriver.Run(form, args.Skip(5).ToList(), null);
                det = form.ProjectDetails;
                Console.WriteLine("result: {0}, defaults: {1}", form.DialogResult, form.SetDefaults);
            }
            Console.WriteLine("add {0}, delete {1}, modify {2}, rename {3}, delimiter '{4}', motors {5}, network {6}, buses to nodes {7}, log {8}",
                det.GlobalAdd, det.GlobalDelete, det.GlobalModify, det.GlobalRename, det.Delimiter, det.MinMotorsForCXMot, det.MinCompsForCXNet, det.AllBusToNode, det.ShowLog);
            return failures == 0 ? 0 : 2;
        }
    }
}
