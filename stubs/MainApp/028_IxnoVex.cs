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
        /// import (Import), libmap (Lib Map; its dialog then takes the map: calls), map:tab=N, map:row=N (select the
        /// device row of the open tab), map:save, map:ok, map:cancel, cancel (Cancel), help (Help), show (open the form).
        /// Without calls the form opens. The mapping dialog closes with Cancel when no map:ok/map:cancel is given.
        /// </summary>
        public static int ixnovex(string[] args)
        {
            if (args.Length < 4)
            {
                Console.WriteLine("usage: MainApp ixnovex <projDir> <projName> <xmlFromHost> <version> [file:<dez>|tcc|autolayout|import|libmap|map:tab=N|map:row=N|map:save|map:ok|map:cancel|cancel|help|show]...");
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
            var mapCalls = new System.Collections.Generic.Queue<string>();
            for (int i = 4; i < args.Length; i++)
                if (args[i].StartsWith("map:")) mapCalls.Enqueue(args[i].Substring(4));
            for (int i = 4; i < args.Length; i++)
            {
                string call = args[i];
                if (call.StartsWith("map:")) continue;
                try
                {
                    if (call.StartsWith("file:")) Find<TextBox>(uc, "txtProjectFileDez").Text = Path.GetFullPath(call.Substring(5));
                    else if (call == "tcc") Find<CheckBox>(uc, "chkImportTCC").Checked = true;
                    else if (call == "autolayout") Find<CheckBox>(uc, "chkAutoLayout").Checked = true;
                    else if (call == "import") Find<Button>(uc, "btnImportProject").PerformClick();
                    else if (call == "libmap") { RunLibMapDialog(mapCalls); Find<Button>(uc, "btnLibMap").PerformClick(); }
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

        /// <summary>Runs the queued map: calls on the library mapping dialog once it is open, then closes it (Cancel unless a call did).</summary>
        static void RunLibMapDialog(System.Collections.Generic.Queue<string> calls)
        {
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                ProtectiveDevices dlg = null;
                foreach (Form f in Application.OpenForms)
                    if (f is ProtectiveDevices && f.Visible) dlg = (ProtectiveDevices)f;
                if (dlg == null) return;
                timer.Stop();
                timer.Dispose();
                Func<string, Button> button = text => System.Linq.Enumerable.First(System.Linq.Enumerable.OfType<Button>(AllControls(dlg)), b => b.Text == text);
                var tabs = System.Linq.Enumerable.First(System.Linq.Enumerable.OfType<TabControl>(AllControls(dlg)));
                bool closed = false;
                while (calls.Count > 0 && !closed)
                {
                    string call = calls.Dequeue();
                    try
                    {
                        if (call == "save") button("Save").PerformClick();
                        else if (call.StartsWith("tab=")) tabs.SelectedIndex = int.Parse(call.Substring(4));
                        else if (call.StartsWith("row="))
                        {
                            // The device list of the open tab (its dgv...EZ grid), as a click on the row selects it.
                            var grid = System.Linq.Enumerable.First(System.Linq.Enumerable.OfType<DataGridView>(AllControls(tabs.SelectedTab)), g => g.Name.EndsWith("EZ"));
                            int row = int.Parse(call.Substring(4));
                            grid.ClearSelection();
                            grid.CurrentCell = grid.Rows[row].Cells[0];
                            grid.Rows[row].Selected = true;
                        }
                        else if (call == "ok") { button("OK").PerformClick(); closed = true; }
                        else if (call == "cancel") { button("Cancel").PerformClick(); closed = true; }
                        else Console.WriteLine("unknown call map:" + call);
                        Application.DoEvents();
                    }
                    catch (Exception ex)
                    {
                        Exception inner = ex is System.Reflection.TargetInvocationException && ex.InnerException != null ? ex.InnerException : ex;
                        Console.WriteLine("map:" + call + ": " + inner.GetType().Name + ": " + inner.Message);
                        if (Environment.GetEnvironmentVariable("MAINAPP_TRACE") != null) Console.WriteLine(inner.StackTrace);
                    }
                }
                if (!closed) button("Cancel").PerformClick();
            };
            timer.Start();
        }
    }
}
