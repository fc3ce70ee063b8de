using System;
using System.Windows.Forms;
using CalneTor;

namespace Universal_DataX_Mapping
{
    static class Program
    {
        /// <summary>
        /// Start: Universal_DataX_Mapping.exe -m&lt;module&gt; -d&lt;project dir&gt; -n&lt;project name&gt;
        /// (as 043 runs it); the exit code is 0 when the editor closed with OK.
        /// </summary>
        [STAThread]
        static int Main()
        {
            Application.EnableVisualStyles();
            Utils.ArgsObj argsObj = Utils.ProcessArgs(string.Empty);
            Container container = new Container(argsObj);
            Application.Run(container);
            return container.OkToContinue ? 0 : 1;
        }
    }
}
