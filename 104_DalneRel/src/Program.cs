using System;
using System.Windows.Forms;

namespace DalneRel
{
    static class Program
    {
        /// <summary>
        /// PSREPT.exe "rpt" "db" "PowerStation" "log dir" "font %" "typeface" "zoom %" "format"
        /// ["DSN=..;UID=..;PWD=..;"] ["project path"]: the arguments the result viewer passes.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            var form = new MainForm(args);
            // Without arguments the constructor shows its message and closes (disposes) the form: nothing to run.
            if (!form.IsDisposed)
                Application.Run(form);
        }
    }
}
