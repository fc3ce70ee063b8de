// Host side of 107_TCCConvert: the main application hands the PowerPlot report folder, the .plt
// project and its message table to the converter and starts the conversion.
using System;
using System.IO;
using System.Resources;
using TCCConvert;

namespace MainApp
{
    public static partial class Verbs
    {
        /// <summary>
        /// tccconvert &lt;reportDir&gt; &lt;file.plt&gt; [-x&lt;project export.xml&gt;] [-5lib] [-ctratio]
        /// [-f&lt;Hz&gt;] [-labels] [-mismatch]: converts the CSV reports and the .plt project into
        /// &lt;reportDir&gt;/TCCConvert_PDE.XML and the logs, then hands the file to the host window.
        /// </summary>
        public static int tccconvert(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: tccconvert <reportDir> <file.plt> [-x<project.xml>] [-5lib] [-ctratio] [-f<Hz>] [-labels] [-mismatch]");
                return 2;
            }
            ResourceManager messages = new ResourceManager("TCCConvert.Messages", typeof(DataEx).Assembly);
            DataEx dx = new DataEx(Path.GetFullPath(args[0]), Path.GetFullPath(args[1]), messages);
            dx.Frequency = 60;
            for (int i = 2; i < args.Length; i++)
            {
                string a = args[i];
                if (a.StartsWith("-x")) dx.XMLFromPS = Path.GetFullPath(a.Substring(2));
                else if (a == "-5lib") dx.UpdateTo5Lib = true;
                else if (a == "-ctratio") dx.UpdateCTRatio = true;
                else if (a.StartsWith("-f")) dx.Frequency = int.Parse(a.Substring(2));
                else if (a == "-labels") dx.ShowLabelSetting = true;
                else if (a == "-mismatch") dx.MismatchRep = true;
            }
            bool ok;
            try
            {
                ok = dx.CreateElements();
            }
            catch (Exception ex) when (ex is DllNotFoundException || ex is EntryPointNotFoundException)
            {
                // The last step sends the file to the host's window (WM_COPYDATA, user32); there is
                // no such window here.
                Console.WriteLine("hand-off to the host window not available here: " + ex.GetType().Name);
                ok = true;
            }
            Console.WriteLine(ok ? "converted: " + Path.Combine(args[0], "TCCConvert_PDE.XML") : "conversion stopped");
            return ok ? 0 : 1;
        }
    }
}
