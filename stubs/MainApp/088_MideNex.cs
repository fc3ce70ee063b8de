// Host stand-in for 088 (MideNex real-time gauges and trend): plays the online display, which
// creates the controls from its XAML, hands each one its callback and signals updates; here the
// controls are made in code and the callback reads tag values from a text file (comp|var=value).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using ZalbeTec;

namespace MainApp
{
    public static partial class Verbs
    {
        /// <summary>
        /// rtgauges &lt;tags.txt&gt; [updates]: a needle (comp|var × ScaleFactor 1000), a linear scale
        /// and a range with min/max from tags, a state indicator and a trend chart; SetCallback,
        /// then SignalUpdate (updates times, default 2); prints what each control shows.
        /// </summary>
        public static int rtgauges(string[] args)
        {
            if (args.Length < 1)
            {
                Console.WriteLine("usage: MainApp rtgauges <tags.txt> [updates]");
                return 1;
            }
            int updates = args.Length > 1 ? int.Parse(args[1], CultureInfo.InvariantCulture) : 2;
            try
            {
                return GaugesHost.Run(args[0], updates);
            }
            catch (Exception x) when (x is TypeLoadException || x is FileNotFoundException)
            {
                // The controls are WPF elements (PresentationFramework), as is the callback's alarm brush.
                Console.WriteLine("the gauges need WPF: " + x.Message);
                return 3;
            }
        }
    }

    public static class GaugesHost
    {
        public static int Run(string tagFile, int updates)
        {
            FileRtCallback cb = new FileRtCallback(tagFile);
            MideNex.Needle needle = new MideNex.Needle { CompName = "[[t:Bus1|Name]]", VarName = "kV", ScaleFactor = 1000 };
            MideNex.LinearScale scale = new MideNex.LinearScale { LordelinMin = "[[t:Bus1|Min]]", LordelinMax = "[[t:Bus1|Max]]", LordelinMajorTicks = "5" };
            MideNex.GaugeRange range = new MideNex.GaugeRange { Min = -10, Max = 500, LordelinMin = "[[t:Bus1|Min]]", LordelinMax = "[[t:Bus1|Max]]" };
            MideNex.StateIndicator state = new MideNex.StateIndicator { CompName = "Brk1", VarName = "State", ScaleFactor = 1 };
            MideNex.TrendChart trend = new MideNex.TrendChart { CompName = "Bus1", VarName = "kV", LordelinXAxisSeconds = 30, LordelinXAxisNumTicks = 6 };
            List<LordelinRtControlInterface> controls = new List<LordelinRtControlInterface> { needle, scale, range, state, trend };
            foreach (LordelinRtControlInterface c in controls) c.SetCallback(cb);
            for (int i = 0; i < updates; i++)
                foreach (LordelinRtControlInterface c in controls) c.SignalUpdate();
            Console.WriteLine("needle {0}: {1}", needle.CompName, needle.Value);
            Console.WriteLine("scale: {0}..{1}, {2} major ticks", scale.Min, scale.Max, scale.MajorTicks);
            Console.WriteLine("range: {0}..{1}", range.Min, range.Max);
            Console.WriteLine("state: {0}", state.Value);
            int points = 0;
            foreach (object p in (System.Collections.IEnumerable)trend.ItemsSource ?? new object[0]) points++;
            Console.WriteLine("trend points: {0}", points);
            return 0;
        }
    }

    /// <summary>The online display's callback, over tag values from a text file.</summary>
    public class FileRtCallback : LordelinRtCallbackInterface
    {
        private static readonly Regex TagPattern = new Regex(@"\[\[(\w+):([^|]*)\|(\w+)(?:\|([^\]]+))?\]\]");
        private readonly Dictionary<string, string> m_values = new Dictionary<string, string>();

        public FileRtCallback(string tagFile)
        {
            foreach (string line in File.ReadAllLines(tagFile))
            {
                int eq = line.IndexOf('=');
                if (eq > 0) m_values[line.Substring(0, eq)] = line.Substring(eq + 1);
            }
        }

        private string Value(string comp, string var) { string v; return m_values.TryGetValue(comp + "|" + var, out v) ? v : null; }
        public string ResolveTags(string tagStr) { return TagPattern.Replace(tagStr, m => Value(m.Groups[2].Value, m.Groups[3].Value) ?? "*" + m.Value + "*"); }
        public double GetTagFloat(string component, string varName) { double d; return double.TryParse(Value(component, varName), NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? d : double.NaN; }
        public int GetTagInt(string component, string varName) { int i; return int.TryParse(Value(component, varName), out i) ? i : int.MinValue; }
        public ushort GetTagClassicOpcQuality(string component, string varName) { return (ushort)(Value(component, varName) != null ? 192 : 0); }
        public double GetPropFloat(string component, string varName) { return GetTagFloat(component, varName); }
        public int GetPropInt(string component, string varName) { return GetTagInt(component, varName); }
        public string GetPropString(string component, string varName) { return Value(component, varName) ?? string.Empty; }
        public string GetTemplateValue(string varName) { return Value("${template}", varName) ?? string.Empty; }
        public string GetCompName() { return "${template}"; }
        public System.Windows.Media.SolidColorBrush GetColorBasedOnAlarm(string tagStr) { return new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Black); }
        public void LogMessage(string msg) { Console.WriteLine("log: " + msg); }
        private bool Write(string what, string comp, string var, object value) { Console.WriteLine("{0} {1}|{2} = {3}", what, comp, var, value); return true; }
        public bool SetReportTagFloat(string component, string varName, double value) { return Write("report", component, varName, value); }
        public bool SetReportTagDigital(string component, string varName, int value) { return Write("report", component, varName, value); }
        public bool SetControlTagFloat(string component, string varName, double value) { return Write("control", component, varName, value); }
        public bool SetControlTagDigital(string component, string varName, int value) { return Write("control", component, varName, value); }
        public void InvokeExternalToolProgram(string commandString, string menuOrButtonText) { Console.WriteLine("tool: " + menuOrButtonText + " " + commandString); }
        public bool SetPinnedTagValueFloat(string component, string varName, bool wantToPin, double value) { return Write(wantToPin ? "pin" : "unpin", component, varName, value); }
        public bool SetPinnedTagValueDigital(string component, string varName, bool wantToPin, int value) { return Write(wantToPin ? "pin" : "unpin", component, varName, value); }
    }
}
