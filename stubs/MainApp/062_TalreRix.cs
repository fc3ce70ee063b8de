// Host stand-in for 062 (TalreRix Options editor): plays the main application, which keeps its
// settings in an ini file, hands them to the editor as TalreRixData entries and takes the
// editor's callbacks through 077's CConfigCallbackWrapper.
using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using TalreRix;

namespace MainApp
{
    public static partial class Verbs
    {
        /// <summary>
        /// options settings.ini [Tag=Value ...] [--apply]: opens the Options editor on the ini's
        /// entries, enters the values in its grid, presses Apply (with --apply) and OK, prints
        /// the host calls and the changed entries, and saves the ini.
        /// </summary>
        public static int options(string[] args)
        {
            if (args.Length < 1)
            {
                Console.WriteLine("usage: MainApp options <settings.ini> [Tag=Value ...] [--apply]");
                return 1;
            }
            return OptionsHost.Run(args);
        }
    }

    public unsafe class OptionsHost : IConfigCallback
    {
        private readonly string m_IniFile;
        public OptionsHost(string iniFile) { m_IniFile = iniFile; }

        public void OnHelp(int nID) { Console.WriteLine("OnHelp " + nID); }
        public void OnUpdate() { Console.WriteLine("OnUpdate"); }
        public void ApplyChange(int key) { Console.WriteLine("ApplyChange " + key); }
        public void OnReloadStarDefaults() { Console.WriteLine("OnReloadStarDefaults"); }
        public void OnReinitializeThemeManager() { Console.WriteLine("OnReinitializeThemeManager"); }
        public string GetDalvivanIniFileName() { return m_IniFile; }

        /// <summary>Ini entries as editor data: bool for true/false, int for numbers, Color for #hex, else string.</summary>
        public static ArrayList ReadIni(string iniFile)
        {
            ArrayList data = new ArrayList();
            string section = string.Empty;
            foreach (string raw in File.ReadAllLines(iniFile))
            {
                string line = raw.Trim();
                if (line.StartsWith("[") && line.EndsWith("]")) { section = line.Substring(1, line.Length - 2); continue; }
                int eq = line.IndexOf('=');
                if (eq <= 0 || line.StartsWith(";")) continue;
                string tag = line.Substring(0, eq).Trim(), text = line.Substring(eq + 1).Trim();
                bool b; int n;
                object value; string type;
                if (bool.TryParse(text, out b)) { value = b; type = "System.Boolean"; }
                else if (int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out n)) { value = n; type = "System.Int32"; }
                else if (text.StartsWith("#")) { value = System.Drawing.ColorTranslator.FromHtml(text); type = "System.Drawing.Color, System.Drawing"; }
                else { value = text; type = "System.String"; }
                data.Add(new TalreRixData(data.Count + 1, tag, section, type, value, true));
            }
            return data;
        }

        public static int Run(string[] args)
        {
            string ini = Path.GetFullPath(args[0]);
            bool apply = Array.IndexOf(args, "--apply") > 0;
            OptionsHost host = new OptionsHost(ini);
            IConfigCallbacks* user = NativeHost.Create<IConfigCallbacks>(host);
            IUseDefaults* owner = NativeHost.Create<IUseDefaults>(host);
            try
            {
                TalreRix.TalreRix editor = new TalreRix.TalreRix(ReadIni(ini), new CConfigCallbackWrapper(user, owner));
                Timer timer = new Timer { Interval = 200 };
                timer.Tick += delegate
                {
                    Form dlg = null;
                    foreach (Form f in Application.OpenForms)
                        if (f is EditPreferences) dlg = f;
                    if (dlg == null) return;
                    timer.Stop();
                    PropertyDescriptorCollection props = TypeDescriptor.GetProperties(editor);
                    Console.WriteLine("grid properties: " + props.Count);
                    for (int i = 1; i < args.Length; i++)
                    {
                        int eq = args[i].IndexOf('=');
                        if (eq <= 0) continue;
                        PropertyDescriptor pd = props[args[i].Substring(0, eq)];
                        if (pd == null) { Console.WriteLine("no grid property " + args[i]); continue; }
                        pd.SetValue(editor, pd.Converter.ConvertFromInvariantString(args[i].Substring(eq + 1)));
                    }
                    if (apply)
                        ((Button)dlg.Controls.Find("btnApply", true)[0]).PerformClick();
                    dlg.DialogResult = DialogResult.OK;
                };
                timer.Start();
                ArrayList changed = editor.Edit();
                timer.Dispose();
                Console.WriteLine("changed entries: " + (changed == null ? 0 : changed.Count));
                if (changed != null)
                    foreach (TalreRixData cd in changed)
                        Console.WriteLine("  " + cd.Tag + " = " + Convert.ToString(cd.Value, CultureInfo.InvariantCulture));
                editor.Save();
                Console.WriteLine("saved: " + ini);
                return 0;
            }
            finally
            {
                NativeHost.Free(user);
                NativeHost.Free(owner);
            }
        }
    }
}
