// Host side of 098_QuadeVex (display themes): the verb "themes" and the callbacks the theme
// library makes into the main program, answered plainly from the command line.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using QuadeVex;

namespace MainApp
{
    /// <summary>
    /// The host's theme callbacks: themes live in the folder given; the project is open
    /// exclusively; there is no key for editing the default theme; presentations are the names
    /// given. What the theme code tells the host is printed.
    /// </summary>
    public class ThemeHost : IThemeCallback
    {
        private readonly string m_folder;
        public List<string> Presentations = new List<string> { "OLV1", "OLV2" };
        public List<string> Log = new List<string>();

        public ThemeHost(string folder) { m_folder = Path.GetFullPath(folder); }

        private void Say(string text) { Log.Add(text); Console.WriteLine(text); }

        public void GetPresentations(ArrayList presentations) { presentations.AddRange(Presentations); }
        public void SetTheme(string selectedTheme) { Say("SetTheme " + selectedTheme); }
        public void SetThemeGlobal(string selectedTheme, ArrayList presentations)
        {
            Say("SetThemeGlobal " + selectedTheme + " on " + string.Join(",", presentations.ToArray()));
        }
        public void UpdateKeys() { Say("UpdateKeys"); }
        public void GetThemeFolder(ref string folder) { folder = m_folder; }
        public void OnCommandHelp(uint helpID) { Say("Help " + helpID); }
        public void CloseHelpWnd(int editorHandle) { }
        public bool IsLORDELINKey() { return false; }
        public bool IsProjectOpenedExclusively() { return true; }
        public void GetCurrentProjectBusAreaData(ArrayList busAreaID, ArrayList busAreaName) { }
        public void GetCurrentProjectFeederData(List<BELMEREXProjectSpecificFeederInfo> listFeeders) { }
        public void SetCurrentProjectFeederData(List<BELMEREXProjectSpecificFeederInfo> listFeeders) { Say("SetCurrentProjectFeederData " + listFeeders.Count); }
        public void UpdateToolbarThemes(string oldTheme, string newTheme) { Say("UpdateToolbarThemes " + oldTheme + " -> " + newTheme); }
        public void UpdateStatusText(string text) { Say("Status " + text); }
    }

    public static partial class Verbs
    {
        /// <summary>themes &lt;dir&gt; [theme]: loads the .oth themes of dir and opens the theme editor on theme.</summary>
        public static int themes(string[] args)
        {
            if (args.Length < 1)
            {
                Console.WriteLine("usage: MainApp themes <dir> [theme]");
                return 1;
            }
            ThemeHost host = new ThemeHost(args[0]);
            ThemeManager manager = new ThemeManager(host);
            manager.Load();
            Console.WriteLine("themes: " + string.Join(", ", ThemeNames(manager)));
            ArrayList colors = new ArrayList();
            string theme = args.Length > 1 ? args[1] : "NORRITIX (Default)";
            bool saved = manager.Edit(theme, false, true, ref colors);
            Console.WriteLine("changes saved: " + saved);
            Console.WriteLine("themes: " + string.Join(", ", ThemeNames(manager)));
            return 0;
        }

        internal static List<string> ThemeNames(ThemeManager manager)
        {
            List<string> names = new List<string>();
            IEnumerator e = manager.ThemeNames;
            while (e.MoveNext()) names.Add(e.Current.ToString());
            names.Sort();
            return names;
        }
    }
}
