using System;
using System.Windows.Forms;

namespace LorraNex
{
    static class Program
    {
        /// <summary>
        /// LorraNex.exe [database file]: opens the report-database viewer on the file given, or
        /// empty when none is.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.Run(new SqlCeViewer(args.Length > 0 ? args[0] : ""));
        }
    }
}
