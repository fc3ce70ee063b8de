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
            Application.Run(new MainForm(args));
        }
    }
}
