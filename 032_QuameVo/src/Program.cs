using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace QuameVo
{
    static class Program
    {
        /// <summary>
        /// QuameVo.exe -d"dir" -n"name" -f"merge.xml" -h"hwnd" [-t"std"] [-HideTCCButton] [-SpelImport]:
        /// the two flags are taken out before NortaNo reads the rest (it would read them as -h and -s).
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            List<string> rest = new List<string>(args);
            bool hideTCC = rest.RemoveAll(a => string.Equals(a, "-HideTCCButton", StringComparison.OrdinalIgnoreCase)) > 0;
            bool spel = rest.RemoveAll(a => string.Equals(a, "-SpelImport", StringComparison.OrdinalIgnoreCase)) > 0;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            MergeSync ms = new MergeSync(rest.ToArray(), !hideTCC, spel);
            Application.Run(new MergeSyncWizard(ms));
            if (ms.Completed && !ms.Aborted)
                ms.SendToHost();
        }
    }
}
