/*
 * Starts the Windows Forms application unless Utils.PrevInstance reports an earlier instance, then
 * runs Form1 with the command-line arguments on an STA thread.
 */
using TalviRix;
using CalneTor;
using System;
using System.Windows.Forms;

namespace CalveZo
{
    static class CalveZo
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            if (Utils.PrevInstance())
                return;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1(args));
        }
    }
}
