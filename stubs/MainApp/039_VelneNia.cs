// Host side of 039_VelneNia (the .idx project converter): the verb "velnenia" creates the plug-in as the main
// program's import does (DoConversion) and hosts its control in a form; calls given on the command line stand in
// for the user's input in the control and in its protective-device mapping dialog.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using VelneNia;

namespace MainApp
{
    public static partial class Verbs
    {
        /// <summary>
        /// velnenia &lt;projDir&gt; &lt;projName&gt; &lt;xmlFromHost&gt; &lt;version&gt; [call...]: the converter for the project in projDir.
        /// Calls, in order: lib:&lt;library xml&gt; (the library file whose setting elements are listed), project:&lt;project file&gt; (the project chosen in the browse dialog: OBJECTS.IDX and the
        /// drawings of its folder, the largest the main one), tcc (tick TCC to star), autolayout, composite, import
        /// (Import), libmap (Lib Mapping; the dialog then takes the map: calls), map:save, map:copy, map:paste,
        /// map:next (next device row of the open tab), map:tab=N, map:ok, map:cancel, cancel, help, show.
        /// Without calls the form opens. The dialog closes with Cancel when no map:ok/map:cancel is given.
        /// </summary>
        public static int velnenia(string[] args)
        {
            if (args.Length < 4)
            {
                Console.WriteLine("usage: MainApp velnenia <projDir> <projName> <xmlFromHost> <version> [lib:<xml>|project:<file>|tcc|autolayout|composite|import|libmap|map:save|map:copy|map:paste|map:next|map:tab=N|map:ok|map:cancel|cancel|help|show]...");
                return 1;
            }
            // The main program reports an exception that escapes a window's event and goes on.
            Application.ThreadException += (s, e) =>
            {
                Console.WriteLine("event: " + e.Exception.GetType().Name + ": " + e.Exception.Message);
                if (Environment.GetEnvironmentVariable("MAINAPP_TRACE") != null) Console.WriteLine(e.Exception.StackTrace);
            };
            var answerer = AnswerMessageBoxes();
            var conv = new DoConversion(Path.GetFullPath(args[0]), args[1], args[2], "0", "0", "", args[3], "");
            conv.Convert();
            if (conv.PrevInstant)
            {
                Console.WriteLine("version check refused (another instance runs)");
                return 2;
            }
            var uc = Control.FromHandle(conv.MyHandle) as frmPTWETAPDataXchange;
            if (uc == null) return 2;
            var host = new Form { Text = "Import", ClientSize = uc.Size };
            uc.Dock = DockStyle.Fill;
            host.Controls.Add(uc);
            host.Show();
            Application.DoEvents();
            int rc = 0;
            bool show = args.Length == 4;
            var mapCalls = new Queue<string>();
            for (int i = 4; i < args.Length; i++)
                if (args[i].StartsWith("map:")) mapCalls.Enqueue(args[i].Substring(4));
            for (int i = 4; i < args.Length; i++)
            {
                string call = args[i];
                if (call.StartsWith("map:")) continue;
                try
                {
                    if (call.StartsWith("project:")) ChooseProject(uc, Path.GetFullPath(call.Substring(8)));
                    else if (call.StartsWith("lib:")) uc.LibFilePath = Path.GetFullPath(call.Substring(4));
                    else if (call == "tcc") Find<CheckBox>(uc, "chkTccToStar").Checked = true;
                    else if (call == "autolayout") Find<CheckBox>(uc, "chkAutoLayout").Checked = true;
                    else if (call == "composite") Find<CheckBox>(uc, "chkCompositeNetwork").Checked = true;
                    else if (call == "import") Find<Button>(uc, "btnImport").PerformClick();
                    else if (call == "libmap") { RunMappingDialog(mapCalls); Find<Button>(uc, "btnLibMapping").PerformClick(); }
                    else if (call == "cancel") Find<Button>(uc, "btnCancel").PerformClick();
                    else if (call == "help") Find<Button>(uc, "btnHelp").PerformClick();
                    else if (call == "show") show = true;
                    else { Console.WriteLine("unknown call " + call); rc = 1; }
                }
                catch (Exception ex)
                {
                    // The plug-in's calls into the main window (WM_COPYDATA, WM_CLOSE, HtmlHelp) are Win32 calls.
                    Exception inner = ex is TargetInvocationException && ex.InnerException != null ? ex.InnerException : ex;
                    Console.WriteLine(call + ": " + inner.GetType().Name + ": " + inner.Message);
                    if (Environment.GetEnvironmentVariable("MAINAPP_TRACE") != null) Console.WriteLine(inner.StackTrace);
                }
            }
            foreach (string name in new[] { uc.SkmProjectNameNoExt + "_NORRITIX.xml", uc.SkmProjectNameNoExt + "Star.xml", "ptwprot.xml", "SaveMappingData.xml", "LogFile.txt" })
            {
                string dir = uc.SkmProjectFilePath == null ? Path.GetFullPath(args[0]) : Path.GetDirectoryName(uc.SkmProjectFilePath);
                if (uc.SkmProjectNameNoExt != null && File.Exists(Path.Combine(dir, name))) Console.WriteLine("written " + Path.Combine(dir, name));
            }
            if (show) Application.Run(host);
            else host.Close();
            answerer.Dispose();
            return rc;
        }

        /// <summary>The user's OK to each message box the plug-in shows (the run is not interactive): its text is printed.</summary>
        static Timer AnswerMessageBoxes()
        {
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in new List<Form>(Application.OpenForms.Cast<Form>()))
                {
                    if (f.GetType().Name != "MessageBoxForm" || !f.Visible) continue;
                    FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    Console.WriteLine("message: " + (text != null ? text.GetValue(f) : f.Text));
                    f.Close();
                }
            };
            timer.Start();
            return timer;
        }

        /// <summary>What the project browse does once the user picked the file (the dialog itself is left out).</summary>
        static void ChooseProject(frmPTWETAPDataXchange uc, string projectFile)
        {
            const BindingFlags any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
            Type t = typeof(frmPTWETAPDataXchange);
            var lv = Find<ListView>(uc, "lvDrawFile");
            lv.Items.Clear();
            uc.SkmProjectIDXFile = (string)t.GetMethod("GetIdxFile", any).Invoke(uc, new object[] { projectFile });
            uc.SkmProjectFilePath = projectFile;
            uc.GU.ProjectName = Path.GetFileNameWithoutExtension(projectFile) + ".xml";
            uc.GU.NORRITIXProjectDir = Path.GetDirectoryName(projectFile);
            t.GetField("m_ProjectPath", any).SetValue(uc, uc.GU.NORRITIXProjectDir);
            var drawings = (List<string>)t.GetMethod("GetDRWFile", any).Invoke(uc, new object[] { projectFile });
            if (drawings.Count == 0) Find<CheckBox>(uc, "chkAutoLayout").Checked = true;
            foreach (string drw in drawings)
            {
                var item = new ListViewItem();
                item.SubItems.Add(drw);
                lv.Items.Add(item);
            }
            if (lv.Items.Count > 0)
            {
                lv.Items[0].SubItems[0] = new ListViewItem.ListViewSubItem(lv.Items[0], "*");
                uc.SkmMainDrawFilePath = lv.Items[0].SubItems[1].Text;
            }
        }

        /// <summary>Runs the queued map: calls on the mapping dialog once it is open, then closes it (Cancel unless a call did).</summary>
        static void RunMappingDialog(Queue<string> calls)
        {
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                ProtDeviceMapping dlg = null;
                foreach (Form f in Application.OpenForms)
                    if (f is ProtDeviceMapping && f.Visible) dlg = (ProtDeviceMapping)f;
                if (dlg == null) return;
                timer.Stop();
                timer.Dispose();
                // Closing validates only the field that has the focus on Windows, and the verb's clicks move no focus;
                // Mono's close validates every field of every tab, so the fields are left out of it.
                foreach (Control c in AllControls(dlg)) c.CausesValidation = false;
                bool closed = false;
                while (calls.Count > 0 && !closed)
                {
                    string call = calls.Dequeue();
                    try
                    {
                        if (call == "save") Find<Button>(dlg, "btnSave").PerformClick();
                        else if (call == "copy") Find<Button>(dlg, "btnCopyElement").PerformClick();
                        else if (call == "paste") Find<Button>(dlg, "btnPasteElement").PerformClick();
                        else if (call.StartsWith("tab=")) Find<TabControl>(dlg, "tbcProtDeviceMapping").SelectedIndex = int.Parse(call.Substring(4));
                        else if (call == "next") NextDevice(dlg);
                        else if (call == "ok") { Find<Button>(dlg, "btnOK").PerformClick(); closed = true; }
                        else if (call == "cancel") { Find<Button>(dlg, "btnCancel").PerformClick(); closed = true; }
                        else Console.WriteLine("unknown call map:" + call);
                        Application.DoEvents();
                    }
                    catch (Exception ex)
                    {
                        Exception inner = ex is TargetInvocationException && ex.InnerException != null ? ex.InnerException : ex;
                        Console.WriteLine("map:" + call + ": " + inner.GetType().Name + ": " + inner.Message);
                        if (Environment.GetEnvironmentVariable("MAINAPP_TRACE") != null) Console.WriteLine(inner.StackTrace);
                    }
                }
                if (!closed) Find<Button>(dlg, "btnCancel").PerformClick();
            };
            timer.Start();
        }

        /// <summary>Selects the next row of the imported-device list on the open tab, as a click on it would.</summary>
        static void NextDevice(ProtDeviceMapping dlg)
        {
            TabPage tab = Find<TabControl>(dlg, "tbcProtDeviceMapping").SelectedTab;
            foreach (Control c in tab.Controls.Find("dgvFusePTW", true).Length > 0 ? tab.Controls.Find("dgvFusePTW", true)
                     : tab.Controls.Find("dgvLVCBPTW", true).Length > 0 ? tab.Controls.Find("dgvLVCBPTW", true) : tab.Controls.Find("dgvRelayPTW", true))
            {
                var grid = (DataGridView)c;
                if (grid.Rows.Count == 0) return;
                int row = grid.SelectedRows.Count > 0 ? (grid.SelectedRows[0].Index + 1) % grid.Rows.Count : 0;
                grid.ClearSelection();
                grid.CurrentCell = grid.Rows[row].Cells[grid.Columns.Count > 1 ? 1 : 0];
                grid.Rows[row].Selected = true;
                return;
            }
        }
    }
}
