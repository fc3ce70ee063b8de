// Host side of 028_IxnoVex (the .dez project converter): the verb "ixnovex" creates the plug-in as the main
// program's import does (DoConversion) and hosts its control in a form; calls given on the command line stand in
// for the user's input in the control.
using System;
using System.IO;
using System.Windows.Forms;
using IxnoVex;

namespace MainApp
{
    public static partial class Verbs
    {
        /// <summary>
        /// ixnovex &lt;projDir&gt; &lt;projName&gt; &lt;xmlFromHost&gt; &lt;version&gt; [call...]: the converter for the project in projDir.
        /// Calls, in order: file:&lt;.dez&gt; (the file box), tcc (tick Import TCC), autolayout (tick Auto Layout),
        /// import (Import), libmap (Lib Map), cancel (Cancel), help (Help), show (open the form). Without calls the form opens.
        /// </summary>
        public static int ixnovex(string[] args)
        {
            if (args.Length < 4)
            {
                Console.WriteLine("usage: MainApp ixnovex <projDir> <projName> <xmlFromHost> <version> [file:<dez>|tcc|autolayout|import|libmap|cancel|help|show]...");
                return 1;
            }
            // expand.exe (the cabinet tool the plug-in starts) is found on the path, as in the system folder.
            Environment.SetEnvironmentVariable("PATH", AppDomain.CurrentDomain.BaseDirectory + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
            var conv = new DoConversion(Path.GetFullPath(args[0]), args[1], args[2], "0", "0", "", args[3], "0", "0");
            conv.Convert();
            var uc = Control.FromHandle(conv.MyHandle) as EZPowerUC;
            if (uc == null) return 2;
            var host = new Form { Text = "Import", ClientSize = uc.Size };
            uc.Dock = DockStyle.Fill;
            host.Controls.Add(uc);
            host.Show();
            Application.DoEvents();
            int rc = 0;
            bool show = args.Length == 4;
            for (int i = 4; i < args.Length; i++)
            {
                string call = args[i];
                try
                {
                    if (call.StartsWith("file:")) Find<TextBox>(uc, "txtProjectFileDez").Text = Path.GetFullPath(call.Substring(5));
                    else if (call == "tcc") Find<CheckBox>(uc, "chkImportTCC").Checked = true;
                    else if (call == "autolayout") Find<CheckBox>(uc, "chkAutoLayout").Checked = true;
                    else if (call == "import") Find<Button>(uc, "btnImportProject").PerformClick();
                    else if (call == "libmap") Find<Button>(uc, "btnLibMap").PerformClick();
                    else if (call == "cancel") Find<Button>(uc, "btnCancel").PerformClick();
                    else if (call == "help") Find<Button>(uc, "btnHelp").PerformClick();
                    else if (call == "show") show = true;
                    else { Console.WriteLine("unknown call " + call); rc = 1; }
                }
                catch (Exception ex)
                {
                    // The plug-in's calls into the main window (WM_COPYDATA, WM_CLOSE, HtmlHelp) are Win32 calls.
                    Exception inner = ex is System.Reflection.TargetInvocationException && ex.InnerException != null ? ex.InnerException : ex;
                    Console.WriteLine(call + ": " + inner.GetType().Name + ": " + inner.Message);
                    if (Environment.GetEnvironmentVariable("MAINAPP_TRACE") != null) Console.WriteLine(inner.StackTrace);
                }
            }
            string xml = Path.Combine(Path.GetFullPath(args[0]), "DataEx_EZParser", "etapprj.xml");
            if (File.Exists(xml)) Console.WriteLine("written " + xml);
            if (show) Application.Run(host);
            else host.Close();
            return rc;
        }
    }
}
