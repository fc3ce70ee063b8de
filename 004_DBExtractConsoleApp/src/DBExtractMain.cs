/*
 * Checks the command-line arguments and, on the first failure, shows an error dialog with usage
 * text and stops; otherwise passes the input path, output path and an open-after flag to
 * DBExtractInfo.DoExtractInfo. Server, database and type values are set on that object first only
 * when at least six arguments are given.
 */
using System;
using System.Windows.Forms;
namespace DBExtractConsoleApp
{
    class DBExtractMain
    {
        [STAThreadAttribute()]
        static void Main(string[] args)
        {
            if (args.Length < 2)
            {
                ShowUsageMessage(args, "Insufficient arguments");
                return;
            }
            string msg;
            if ((args[0] == null) || (string.Empty == args[0]))
            {
                msg = string.Format("Input file '{0}' not found", args[0]);
                ShowUsageMessage(args, msg);
                return;
            }
            // Existence is checked only for paths containing ".MDB" in any letter case; other
            // inputs go through unchecked.
            if ((args[0].ToString().ToUpper().Contains(".MDB")) && (!System.IO.File.Exists(args[0])))
            {
                msg = string.Format("Input file '{0}' not found", args[0]);
                ShowUsageMessage(args, msg);
                return;
            }
            if ((args[1] == null) || (string.Empty == args[1]))
            {
                ShowUsageMessage(args, "Output file not validly specified");
                return;
            }
            // Only an exact, case-sensitive "OpenXLS" as the third argument sets the flag.
            bool openXLS = (args.Length > 2) && (args[2] == "OpenXLS");
            DBExtractInfo locDB = new DBExtractInfo();
            // With four or five arguments, the fourth and fifth are ignored.
            if (args.Length > 5)
            {
                locDB.m_ServerName = args[3];
                locDB.m_Database = args[4];
                locDB.m_DBType = args[5];
            }

            locDB.DoExtractInfo(args[0], args[1], openXLS);

        }

        [STAThreadAttribute()]
        static void ShowUsageMessage(string[] args, string msg)
        {
            // Each given argument is then listed on its own indented line.
            msg += "\nUsage: PDLibExport <input DB file> <output XLS file> [OpenXLS]\n" +
                "Arguments given:";
            foreach (string arg in args)
            {
                msg += "\n    " + arg;
            }
            MessageBox.Show(msg, "PDLibExport", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
