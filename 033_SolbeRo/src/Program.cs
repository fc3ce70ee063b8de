/*
 * Entry point that returns at once when CalneTor.Utils.PrevInstance reports another running
 * instance, and otherwise runs MainFrm with visual styles enabled.
 */
using System;
using System.Windows.Forms;

namespace SolbeRo
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            if (CalneTor.Utils.PrevInstance())
            {
                return;
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainFrm());
        }
    }
}
