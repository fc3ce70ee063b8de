// Host stand-in for 085 (PelleDex real-time display dialogs): plays the real-time host, which
// keeps the online viewer template library in an XML file, lists its meters for the meter
// definition editor and opens online displays with a tag resolver of its own (here: tag values
// from a text file).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using PelleDex;

namespace MainApp
{
    public static partial class Verbs
    {
        /// <summary>
        /// rtdisplay editor &lt;library.xml&gt; [gid] | meters &lt;meters.txt&gt; [--hide-area A] [--its] |
        /// picker &lt;library.xml&gt; &lt;template&gt; &lt;typeIndex&gt; | online &lt;library.xml&gt; &lt;template&gt; [tags.txt]
        /// </summary>
        public static int rtdisplay(string[] args)
        {
            if (args.Length >= 2 && args[0] == "editor")
                return RtDisplayHost.Editor(Path.GetFullPath(args[1]), args.Length > 2 ? uint.Parse(args[2], CultureInfo.InvariantCulture) : 0U);
            if (args.Length >= 2 && args[0] == "meters")
                return RtDisplayHost.Meters(args);
            if (args.Length >= 4 && args[0] == "picker")
                return RtDisplayHost.Picker(Path.GetFullPath(args[1]), args[2], int.Parse(args[3], CultureInfo.InvariantCulture));
            if (args.Length >= 3 && args[0] == "online")
                return RtDisplayHost.Online(Path.GetFullPath(args[1]), args[2], args.Length > 3 ? args[3] : null);
            Console.WriteLine("usage: MainApp rtdisplay editor <library.xml> [gid] | meters <meters.txt> [--hide-area A] [--its] | picker <library.xml> <template> <typeIndex> | online <library.xml> <template> [tags.txt]");
            return 1;
        }
    }

    public static class RtDisplayHost
    {
        /// <summary>Prints each template of the library file as LoadFromFile reads it.</summary>
        public static void PrintLibrary(string library)
        {
            ElementTemplateSet set = new CTemplateLibrary_CLR(library).GetTemplateSet();
            if (set == null) { Console.WriteLine("no library: " + library); return; }
            foreach (ElementTemplate t in set.Items)
            {
                List<string> tags = new List<string>();
                foreach (TagTemplate tag in t.Tags) tags.Add(tag.varName + "=" + tag.testValue);
                Console.WriteLine("template {0} ({1}, gid {2}): {3} [{4}]", t.templateName, t.elementType, t.elementTypeGid, t.xamlFile, string.Join(", ", tags));
            }
        }

        /// <summary>
        /// Reads the library (a new one if the file is missing), opens the template editor on it,
        /// copies the first template and presses OK; on OK the library is written and read back.
        /// </summary>
        public static int Editor(string library, uint gid)
        {
            CTemplateLibrary_data_CLR data = new CTemplateLibrary_data_CLR();
            data.SetTemplateLibraryName(library);
            Console.WriteLine("read: " + data.ReadTemplates(true));
            int rc;
            try
            {
                rc = RunEditor(data, gid);
            }
            catch (Exception x) when (x is TypeLoadException || x is FileNotFoundException)
            {
                // The editor is an ITagResolver, whose alarm colour is a WPF brush (PresentationCore).
                Console.WriteLine("the template editor needs WPF: " + x.Message);
                return 3;
            }
            PrintLibrary(library);
            return rc;
        }

        private static int RunEditor(CTemplateLibrary_data_CLR data, uint gid)
        {
            RTDisplayTemplateEditor dlg = data.GetEditorDialog(true, gid);
            dlg.SetConfirmChanges(false);
            Timer timer = new Timer { Interval = 300 };
            timer.Tick += delegate
            {
                timer.Stop();
                ((Button)dlg.Controls.Find("buttonCopyTemplate", true)[0]).PerformClick();
                ((Button)dlg.Controls.Find("buttonOK", true)[0]).PerformClick();
            };
            dlg.Shown += delegate { timer.Start(); };
            DialogResult result = dlg.ShowDialog();
            timer.Dispose();
            Console.WriteLine("editor: " + result + ", altered: " + dlg.HaveAlteredSomething());
            if (result == DialogResult.OK && dlg.HaveAlteredSomething())
                Console.WriteLine("written: " + data.WriteTemplates());
            return 0;
        }

        /// <summary>Meters from a text file, one a line: name,type,area,zone,region,template[,source].</summary>
        public static List<meterData_clr> ReadMeters(string file)
        {
            List<meterData_clr> meters = new List<meterData_clr>();
            foreach (string line in File.ReadAllLines(file))
            {
                string[] f = line.Split(',');
                if (f.Length < 6) continue;
                meters.Add(new meterData_clr { meterName = f[0], meterType = f[1], area = f[2], zone = f[3], region = f[4], Template = f[5], isSourceMeter = f.Length > 6 && f[6] == "source" });
            }
            return meters;
        }

        /// <summary>
        /// Opens the meter definition editor on the meters (areas, zones and regions from them),
        /// unchecks an area (--hide-area), selects the rows left visible and sets their ITS flag
        /// (--its), presses OK and prints what GetDataList returns.
        /// </summary>
        public static int Meters(string[] args)
        {
            List<meterData_clr> meters = ReadMeters(args[1]);
            int hide = Array.IndexOf(args, "--hide-area");
            string hideArea = hide > 0 && hide + 1 < args.Length ? args[hide + 1] : null;
            bool its = Array.IndexOf(args, "--its") > 0;
            MeterDefinitionEditor dlg = new MeterDefinitionEditor();
            foreach (meterData_clr m in meters)
            {
                if (!dlg.AreaList.Contains(m.area)) dlg.AreaList.Add(m.area);
                if (!dlg.ZoneList.Contains(m.zone)) dlg.ZoneList.Add(m.zone);
                if (!dlg.RegionList.Contains(m.region)) dlg.RegionList.Add(m.region);
            }
            dlg.SetDataList(meters);
            Syncfusion.Windows.Forms.Grid.GridControl grid = (Syncfusion.Windows.Forms.Grid.GridControl)dlg.Controls.Find("gridControl", true)[0];
            int step = 0;
            Timer timer = new Timer { Interval = 300 };
            timer.Tick += delegate
            {
                step++;
                if (step == 1 && hideArea != null)
                {
                    CheckedListBox areas = (CheckedListBox)dlg.Controls.Find("listBoxAreas", true)[0];
                    areas.SetItemChecked(areas.Items.IndexOf(hideArea), false);
                }
                else if (step == 2)
                {
                    List<string> shown = new List<string>();
                    for (int r = 1; r <= grid.RowCount; r++)
                    {
                        if (grid.HideRows[r]) continue;
                        shown.Add(grid[r, 1].Text);
                        if (its) grid.Selections.Add(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(r, 0, r, 0));
                    }
                    Console.WriteLine("shown: " + string.Join(", ", shown));
                    if (its)
                    {
                        CheckBox box = (CheckBox)dlg.Controls.Find("checkBoxITS", true)[0];
                        box.GetType().GetMethod("OnClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(box, new object[] { EventArgs.Empty });
                    }
                }
                else if (step >= 3)
                {
                    timer.Stop();
                    ((Button)dlg.Controls.Find("buttonOK", true)[0]).PerformClick();
                }
            };
            dlg.Shown += delegate { timer.Start(); };
            DialogResult result = dlg.ShowDialog();
            timer.Dispose();
            Console.WriteLine("meters: " + result);
            foreach (meterData_clr m in dlg.GetDataList())
                Console.WriteLine("  {0} {1} {2}/{3}/{4} template {5} ITS {6}", m.meterName, m.meterType, m.area, m.zone, m.region, m.Template, m.isITS);
            return result == DialogResult.OK ? 0 : 2;
        }

        /// <summary>
        /// Offers the element types of the library for a template, picks the one at typeIndex and
        /// presses OK; prints the template's type.
        /// </summary>
        public static int Picker(string library, string templateName, int typeIndex)
        {
            CTemplateLibrary_CLR lib = new CTemplateLibrary_CLR(library);
            ElementTemplate template = lib.GetTemplateGivenName(templateName);
            if (template == null) { Console.WriteLine("no template " + templateName); return 2; }
            List<ElementGidEntry> types = new List<ElementGidEntry>();
            foreach (ElementTemplate t in lib.GetTemplateSet().Items)
                if (!string.IsNullOrEmpty(t.elementType) && !types.Exists(e => e.name == t.elementType))
                    types.Add(new ElementGidEntry { name = t.elementType, gid = t.elementTypeGid });
            TemplateTypePicker picker = new TemplateTypePicker { elementTypes = types.ToArray(), elemTemplate = template };
            Timer timer = new Timer { Interval = 300 };
            timer.Tick += delegate
            {
                timer.Stop();
                ((ComboBox)picker.Controls.Find("comboBox1", true)[0]).SelectedIndex = typeIndex;
                ((Button)picker.Controls.Find("buttonOK", true)[0]).PerformClick();
            };
            picker.Shown += delegate { timer.Start(); };
            picker.ShowDialog();
            timer.Dispose();
            Console.WriteLine("template {0}: type {1}, gid {2}", template.templateName, template.elementType, template.elementTypeGid);
            return 0;
        }

        /// <summary>Opens the online display of a template, its tags resolved from the tag file.</summary>
        public static int Online(string library, string templateName, string tagFile)
        {
            CTemplateLibrary_CLR lib = new CTemplateLibrary_CLR(library);
            ElementTemplate template = lib.GetTemplateGivenName(templateName);
            if (template == null) { Console.WriteLine("no template " + templateName); return 2; }
            try
            {
                return RunOnline(lib.GetXamlPathForTemplate(template), template, tagFile);
            }
            catch (Exception x) when (x is TypeLoadException || x is FileNotFoundException)
            {
                // The online form hosts its XAML in a WPF ElementHost (WindowsFormsIntegration).
                Console.WriteLine("the online display needs WPF: " + x.Message);
                return 3;
            }
        }

        private static int RunOnline(string xamlPath, ElementTemplate template, string tagFile)
        {
            OnlineForm form = new OnlineForm();
            form.xamlFilePath = xamlPath;
            form.titleFormatText = template.onlineFormTitle;
            form.additionalAssemblies = template.referencedAssemblies;
            form.resolver = new FileTagResolver(tagFile);
            Timer timer = new Timer { Interval = 500 };
            timer.Tick += delegate { timer.Stop(); form.SignalUpdate(); Console.WriteLine("title: " + form.Text); form.Close(); };
            form.Shown += delegate { timer.Start(); };
            form.ShowDialog();
            timer.Dispose();
            return 0;
        }
    }

    /// <summary>
    /// The host's tag resolver: tag values from a text file (comp|var=value a line); writes and
    /// messages are printed.
    /// </summary>
    public class FileTagResolver : ITagResolver
    {
        private readonly Dictionary<string, string> m_values = new Dictionary<string, string>();

        public FileTagResolver(string tagFile)
        {
            if (tagFile != null)
                foreach (string line in File.ReadAllLines(tagFile))
                {
                    int eq = line.IndexOf('=');
                    if (eq > 0) m_values[line.Substring(0, eq)] = line.Substring(eq + 1);
                }
        }

        private string Value(string comp, string var) { string v; return m_values.TryGetValue(comp + "|" + var, out v) ? v : null; }
        public string ResolveTag(string tagType, string compName, string varName, string formatStr) { return Value(compName, varName) ?? "*" + GlobalFunctions.GetTagStringWithContextInfo(tagType, compName, varName, formatStr) + "*"; }
        public double GetTagFloat(string component, string varName) { double d; return double.TryParse(Value(component, varName), NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? d : double.NaN; }
        public int GetTagInt(string component, string varName) { int i; return int.TryParse(Value(component, varName), out i) ? i : int.MinValue; }
        public ushort GetTagClassicOpcQuality(string component, string varName) { return (ushort)(Value(component, varName) != null ? 192 : 0); }
        public double GetPropFloat(string component, string varName) { return GetTagFloat(component, varName); }
        public int GetPropInt(string component, string varName) { return GetTagInt(component, varName); }
        public string GetPropString(string component, string varName) { return Value(component, varName) ?? string.Empty; }
        public string GetTemplateValue(string varName, string contextStr) { return Value(ElementTemplate.templateComponentName, varName) ?? string.Empty; }
        public string GetTemplateValue(string varName) { return GetTemplateValue(varName, null); }
        public void LogMessage(string message) { Console.WriteLine("log: " + message); }
        private bool Write(string what, string comp, string var, object value) { Console.WriteLine("{0} {1}|{2} = {3}", what, comp, var, value); m_values[comp + "|" + var] = Convert.ToString(value, CultureInfo.InvariantCulture); return true; }
        public bool SetReportTagFloat(string component, string varName, double value) { return Write("report", component, varName, value); }
        public bool SetReportTagDigital(string component, string varName, int value) { return Write("report", component, varName, value); }
        public bool SetControlTagFloat(string component, string varName, double value) { return Write("control", component, varName, value); }
        public bool SetControlTagDigital(string component, string varName, int value) { return Write("control", component, varName, value); }
        public bool SetPinnedTagValueFloat(string compName, string varName, bool wantToPin, double value) { return Write(wantToPin ? "pin" : "unpin", compName, varName, value); }
        public bool SetPinnedTagValueDigital(string compName, string varName, bool wantToPin, int value) { return Write(wantToPin ? "pin" : "unpin", compName, varName, value); }
        public string GetCompName() { return ElementTemplate.templateComponentName; }
        public System.Windows.Media.SolidColorBrush GetColorBasedOnAlarm(string compName, string varName) { return new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Black); }
        public void InvokeExternalToolProgram(string commandString, string menuOrButtonText) { Console.WriteLine("tool: " + menuOrButtonText + " " + commandString); }
        public void FormClosed(object obj) { Console.WriteLine("online form closed"); }
    }
}
