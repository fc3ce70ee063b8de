using System;
using System.Windows.Forms;

namespace GarneBex
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Enables visual styles before any window is created; styles chosen after a form
            // exists do not apply to it.
            Application.EnableVisualStyles();
            // Must run before the first window is created, otherwise Windows Forms throws an
            // InvalidOperationException. Main returns right after this, so the process exits
            // without running a form.
            Application.SetCompatibleTextRenderingDefault(false);
        }
    }
}
